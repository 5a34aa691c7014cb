namespace BraroVan.Easy.elements
{
    partial class rearm : TElement
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelWarning = new System.Windows.Forms.Label();
            this.comboUnit = new System.Windows.Forms.ComboBox();
            this.delay = new System.Windows.Forms.NumericUpDown();
            this.labelWait = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.rearmType = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delay)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelWarning);
            this.groupBox1.Controls.Add(this.comboUnit);
            this.groupBox1.Controls.Add(this.delay);
            this.groupBox1.Controls.Add(this.labelWait);
            this.groupBox1.Controls.Add(this.labelType);
            this.groupBox1.Controls.Add(this.rearmType);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 153);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rearm";
            // 
            // labelWarning
            // 
            this.labelWarning.AutoSize = true;
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Location = new System.Drawing.Point(15, 124);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(240, 13);
            this.labelWarning.TabIndex = 12;
            this.labelWarning.Text = "WARNING: can send many messages if enabled.";
            this.labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboUnit
            // 
            this.comboUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboUnit.FormattingEnabled = true;
            this.comboUnit.Items.AddRange(new object[] {
            "sec",
            "min"});
            this.comboUnit.Location = new System.Drawing.Point(278, 90);
            this.comboUnit.Name = "comboUnit";
            this.comboUnit.Size = new System.Drawing.Size(54, 21);
            this.comboUnit.TabIndex = 11;
            this.comboUnit.SelectedIndexChanged += new System.EventHandler(this.comboUnit_SelectedIndexChanged);
            // 
            // delay
            // 
            this.delay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.delay.Enabled = false;
            this.delay.Location = new System.Drawing.Point(202, 90);
            this.delay.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.delay.Name = "delay";
            this.delay.Size = new System.Drawing.Size(70, 20);
            this.delay.TabIndex = 9;
            this.delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.delay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelWait
            // 
            this.labelWait.AutoSize = true;
            this.labelWait.Location = new System.Drawing.Point(15, 92);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(84, 13);
            this.labelWait.TabIndex = 10;
            this.labelWait.Text = "Wait (s) to rearm";
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(15, 25);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(31, 13);
            this.labelType.TabIndex = 1;
            this.labelType.Text = "Type";
            // 
            // rearmType
            // 
            this.rearmType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rearmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rearmType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rearmType.FormattingEnabled = true;
            this.rearmType.Items.AddRange(new object[] {
            "Automaric",
            "Manual",
            "Time based"});
            this.rearmType.Location = new System.Drawing.Point(18, 41);
            this.rearmType.Name = "rearmType";
            this.rearmType.Size = new System.Drawing.Size(314, 21);
            this.rearmType.TabIndex = 0;
            this.rearmType.SelectedIndexChanged += new System.EventHandler(this.rearmType_SelectedIndexChanged);
            // 
            // rearm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "rearm";
            this.Size = new System.Drawing.Size(350, 153);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delay)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.ComboBox rearmType;
        private System.Windows.Forms.NumericUpDown delay;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.ComboBox comboUnit;
        private System.Windows.Forms.Label labelWarning;
    }
}
