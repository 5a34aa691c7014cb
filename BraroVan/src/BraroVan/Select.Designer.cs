namespace BraroVan
{
    partial class Select
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ture se le risorse gestite devono essere eliminate; in caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BraroVan.Select));
            this.buttonSEAL = new System.Windows.Forms.Button();
            this.Images = new System.Windows.Forms.ImageList(this.components);
            this.buttonEASY = new System.Windows.Forms.Button();
            this.sectionTitle = new System.Windows.Forms.Label();
            this.loadBar = new System.Windows.Forms.ProgressBar();
            this.buttonCreateSeal = new System.Windows.Forms.Button();
            this.buttonCreateEasy = new System.Windows.Forms.Button();
            this.groupBoxSealStart = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxEasyStart = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelVerion = new System.Windows.Forms.Label();
            this.groupTarget = new System.Windows.Forms.GroupBox();
            this.Target = new System.Windows.Forms.ComboBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.groupBoxSealStart.SuspendLayout();
            this.groupBoxEasyStart.SuspendLayout();
            this.groupTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSEAL
            // 
            this.buttonSEAL.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSEAL.FlatAppearance.BorderSize = 0;
            this.buttonSEAL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSEAL.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSEAL.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonSEAL.ImageIndex = 1;
            this.buttonSEAL.ImageList = this.Images;
            this.buttonSEAL.Location = new System.Drawing.Point(6, 35);
            this.buttonSEAL.Name = "buttonSEAL";
            this.buttonSEAL.Size = new System.Drawing.Size(39, 41);
            this.buttonSEAL.TabIndex = 1;
            this.buttonSEAL.UseVisualStyleBackColor = false;
            this.buttonSEAL.Click += new System.EventHandler(this.buttonSEAL_Click);
            // 
            // Images
            // 
            this.Images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Images.ImageStream")));
            this.Images.TransparentColor = System.Drawing.Color.Transparent;
            this.Images.Images.SetKeyName(0, "icona.ico");
            this.Images.Images.SetKeyName(1, "SealWhiteMultisize.ico");
            this.Images.Images.SetKeyName(2, "SealBlueMultisize.ico");
            // 
            // buttonEASY
            // 
            this.buttonEASY.BackColor = System.Drawing.SystemColors.Control;
            this.buttonEASY.FlatAppearance.BorderSize = 0;
            this.buttonEASY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEASY.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEASY.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.buttonEASY.ImageIndex = 0;
            this.buttonEASY.ImageList = this.Images;
            this.buttonEASY.Location = new System.Drawing.Point(6, 38);
            this.buttonEASY.Name = "buttonEASY";
            this.buttonEASY.Size = new System.Drawing.Size(39, 41);
            this.buttonEASY.TabIndex = 2;
            this.buttonEASY.UseVisualStyleBackColor = false;
            this.buttonEASY.Click += new System.EventHandler(this.buttonEASY_Click);
            // 
            // sectionTitle
            // 
            this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.sectionTitle.Location = new System.Drawing.Point(0, 0);
            this.sectionTitle.Name = "sectionTitle";
            this.sectionTitle.Size = new System.Drawing.Size(503, 32);
            this.sectionTitle.TabIndex = 6;
            this.sectionTitle.Text = "Select Project Type";
            this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // loadBar
            // 
            this.loadBar.Location = new System.Drawing.Point(12, 355);
            this.loadBar.MarqueeAnimationSpeed = 10;
            this.loadBar.Name = "loadBar";
            this.loadBar.Size = new System.Drawing.Size(479, 23);
            this.loadBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.loadBar.TabIndex = 11;
            this.loadBar.Value = 100;
            this.loadBar.Visible = false;
            // 
            // buttonCreateSeal
            // 
            this.buttonCreateSeal.Location = new System.Drawing.Point(401, 35);
            this.buttonCreateSeal.Name = "buttonCreateSeal";
            this.buttonCreateSeal.Size = new System.Drawing.Size(78, 41);
            this.buttonCreateSeal.TabIndex = 14;
            this.buttonCreateSeal.Text = "Start";
            this.buttonCreateSeal.UseVisualStyleBackColor = true;
            this.buttonCreateSeal.Click += new System.EventHandler(this.buttonSEAL_Click);
            // 
            // buttonCreateEasy
            // 
            this.buttonCreateEasy.Location = new System.Drawing.Point(401, 38);
            this.buttonCreateEasy.Name = "buttonCreateEasy";
            this.buttonCreateEasy.Size = new System.Drawing.Size(78, 41);
            this.buttonCreateEasy.TabIndex = 15;
            this.buttonCreateEasy.Text = "Start";
            this.buttonCreateEasy.UseVisualStyleBackColor = true;
            this.buttonCreateEasy.Click += new System.EventHandler(this.buttonEASY_Click);
            // 
            // groupBoxSealStart
            // 
            this.groupBoxSealStart.Controls.Add(this.label1);
            this.groupBoxSealStart.Controls.Add(this.buttonCreateSeal);
            this.groupBoxSealStart.Controls.Add(this.buttonSEAL);
            this.groupBoxSealStart.Location = new System.Drawing.Point(4, 126);
            this.groupBoxSealStart.Name = "groupBoxSealStart";
            this.groupBoxSealStart.Size = new System.Drawing.Size(493, 100);
            this.groupBoxSealStart.TabIndex = 16;
            this.groupBoxSealStart.TabStop = false;
            this.groupBoxSealStart.Text = "BraroVan";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Create, graphically, advanced project based on linked blocks";
            // 
            // groupBoxEasyStart
            // 
            this.groupBoxEasyStart.Controls.Add(this.label2);
            this.groupBoxEasyStart.Controls.Add(this.buttonEASY);
            this.groupBoxEasyStart.Controls.Add(this.buttonCreateEasy);
            this.groupBoxEasyStart.Location = new System.Drawing.Point(4, 232);
            this.groupBoxEasyStart.Name = "groupBoxEasyStart";
            this.groupBoxEasyStart.Size = new System.Drawing.Size(493, 100);
            this.groupBoxEasyStart.TabIndex = 17;
            this.groupBoxEasyStart.TabStop = false;
            this.groupBoxEasyStart.Text = "Easy Wizard Editor";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(51, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(332, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Create alarm driven actions and notifications with a wizard style editor";
            // 
            // labelVerion
            // 
            this.labelVerion.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelVerion.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelVerion.Location = new System.Drawing.Point(0, 32);
            this.labelVerion.Name = "labelVerion";
            this.labelVerion.Size = new System.Drawing.Size(503, 20);
            this.labelVerion.TabIndex = 18;
            this.labelVerion.Text = "-";
            this.labelVerion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupTarget
            // 
            this.groupTarget.Controls.Add(this.Target);
            this.groupTarget.Location = new System.Drawing.Point(4, 55);
            this.groupTarget.Name = "groupTarget";
            this.groupTarget.Size = new System.Drawing.Size(493, 65);
            this.groupTarget.TabIndex = 19;
            this.groupTarget.TabStop = false;
            this.groupTarget.Text = "Target Device";
            // 
            // Target
            // 
            this.Target.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Target.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Target.FormattingEnabled = true;
            this.Target.Location = new System.Drawing.Point(8, 29);
            this.Target.Name = "Target";
            this.Target.Size = new System.Drawing.Size(471, 21);
            this.Target.TabIndex = 0;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 339);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(10, 13);
            this.labelStatus.TabIndex = 16;
            this.labelStatus.Text = "-";
            this.labelStatus.Visible = false;
            // 
            // Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 339);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.groupTarget);
            this.Controls.Add(this.labelVerion);
            this.Controls.Add(this.groupBoxEasyStart);
            this.Controls.Add(this.groupBoxSealStart);
            this.Controls.Add(this.loadBar);
            this.Controls.Add(this.sectionTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Select";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Mode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Select_FormClosing);
            this.groupBoxSealStart.ResumeLayout(false);
            this.groupBoxSealStart.PerformLayout();
            this.groupBoxEasyStart.ResumeLayout(false);
            this.groupBoxEasyStart.PerformLayout();
            this.groupTarget.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonSEAL;
        private System.Windows.Forms.Button buttonEASY;
        private System.Windows.Forms.ImageList Images;
        private System.Windows.Forms.Label sectionTitle;
        private System.Windows.Forms.ProgressBar loadBar;
        private System.Windows.Forms.Button buttonCreateSeal;
        private System.Windows.Forms.Button buttonCreateEasy;
        private System.Windows.Forms.GroupBox groupBoxSealStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxEasyStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelVerion;
        private System.Windows.Forms.GroupBox groupTarget;
        private System.Windows.Forms.ComboBox Target;
        private System.Windows.Forms.Label labelStatus;
    }
}
