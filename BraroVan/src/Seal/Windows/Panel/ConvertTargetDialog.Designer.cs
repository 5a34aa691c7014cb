namespace Seal.Windows.Panel
{
    partial class ConvertTargetDialog
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.ComboBox comboBoxTarget;
        private System.Windows.Forms.PictureBox pictureBoxTarget;
        private System.Windows.Forms.ImageList imageListTargets;
        private System.Windows.Forms.Label labelFromTarget;
        private System.Windows.Forms.Label labelTargetDescription;
        private System.Windows.Forms.Label labelToTarget;
        private System.Windows.Forms.CheckBox checkBoxShowAll;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.comboBoxTarget = new System.Windows.Forms.ComboBox();
            this.pictureBoxTarget = new System.Windows.Forms.PictureBox();
            this.imageListTargets = new System.Windows.Forms.ImageList(this.components);
            this.labelFromTarget = new System.Windows.Forms.Label();
            this.labelTargetDescription = new System.Windows.Forms.Label();
            this.labelToTarget = new System.Windows.Forms.Label();
            this.checkBoxShowAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTarget)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(284, 84);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 186;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonApply.Location = new System.Drawing.Point(178, 84);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 185;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 84);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 184;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // comboBoxTarget
            // 
            this.comboBoxTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTarget.FormattingEnabled = true;
            this.comboBoxTarget.Location = new System.Drawing.Point(124, 31);
            this.comboBoxTarget.Name = "comboBoxTarget";
            this.comboBoxTarget.Size = new System.Drawing.Size(260, 21);
            this.comboBoxTarget.TabIndex = 187;
            this.comboBoxTarget.SelectedIndexChanged += new System.EventHandler(this.comboBoxTarget_SelectedIndexChanged);
            // 
            // pictureBoxTarget
            // 
            this.pictureBoxTarget.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxTarget.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxTarget.Name = "pictureBoxTarget";
            this.pictureBoxTarget.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxTarget.TabIndex = 188;
            this.pictureBoxTarget.TabStop = false;
            // 
            // imageListTargets
            // 
            this.imageListTargets.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListTargets.ImageSize = new System.Drawing.Size(64, 64);
            this.imageListTargets.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // labelFromTarget
            // 
            this.labelFromTarget.AutoSize = true;
            this.labelFromTarget.Location = new System.Drawing.Point(91, 15);
            this.labelFromTarget.Name = "labelFromTarget";
            this.labelFromTarget.Size = new System.Drawing.Size(30, 13);
            this.labelFromTarget.TabIndex = 200;
            this.labelFromTarget.Text = "From";
            this.labelFromTarget.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTargetDescription
            // 
            this.labelTargetDescription.AutoSize = true;
            this.labelTargetDescription.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelTargetDescription.Location = new System.Drawing.Point(121, 15);
            this.labelTargetDescription.Name = "labelTargetDescription";
            this.labelTargetDescription.Size = new System.Drawing.Size(44, 13);
            this.labelTargetDescription.TabIndex = 199;
            this.labelTargetDescription.Text = "UNDEF";
            this.labelTargetDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelToTarget
            // 
            this.labelToTarget.AutoSize = true;
            this.labelToTarget.Location = new System.Drawing.Point(91, 34);
            this.labelToTarget.Name = "labelToTarget";
            this.labelToTarget.Size = new System.Drawing.Size(20, 13);
            this.labelToTarget.TabIndex = 201;
            this.labelToTarget.Text = "To";
            this.labelToTarget.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxShowAll
            // 
            this.checkBoxShowAll.AutoSize = true;
            this.checkBoxShowAll.Location = new System.Drawing.Point(94, 58);
            this.checkBoxShowAll.Name = "checkBoxShowAll";
            this.checkBoxShowAll.Size = new System.Drawing.Size(106, 17);
            this.checkBoxShowAll.TabIndex = 202;
            this.checkBoxShowAll.Text = "Show All Targets";
            this.checkBoxShowAll.UseVisualStyleBackColor = true;
            this.checkBoxShowAll.CheckedChanged += new System.EventHandler(this.checkBoxShowAll_CheckedChanged);
            // 
            // ConvertTargetDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(396, 119);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxShowAll);
            this.Controls.Add(this.labelToTarget);
            this.Controls.Add(this.labelFromTarget);
            this.Controls.Add(this.labelTargetDescription);
            this.Controls.Add(this.pictureBoxTarget);
            this.Controls.Add(this.comboBoxTarget);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertTargetDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select Import Target ";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConvertTargetDialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTarget)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
