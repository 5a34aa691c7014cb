namespace BraroVan.ProjectModel.DataForms
{
    public partial class DinDataInputType : DataSnippet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxNPN;
        private System.Windows.Forms.RadioButton radioButtonPNP;
        private System.Windows.Forms.RadioButton radioButtonNPN;
        private System.Windows.Forms.Label labelInputType;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxNPN = new System.Windows.Forms.GroupBox();
            this.radioButtonPNP = new System.Windows.Forms.RadioButton();
            this.radioButtonNPN = new System.Windows.Forms.RadioButton();
            this.labelInputType = new System.Windows.Forms.Label();
            this.groupBoxNPN.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNPN
            // 
            this.groupBoxNPN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNPN.Controls.Add(this.radioButtonPNP);
            this.groupBoxNPN.Controls.Add(this.radioButtonNPN);
            this.groupBoxNPN.Controls.Add(this.labelInputType);
            this.groupBoxNPN.Location = new System.Drawing.Point(3, 3);
            this.groupBoxNPN.Name = "groupBoxNPN";
            this.groupBoxNPN.Size = new System.Drawing.Size(394, 53);
            this.groupBoxNPN.TabIndex = 19;
            this.groupBoxNPN.TabStop = false;
            this.groupBoxNPN.Text = "Inputs Type - Common For Every Digital Input";
            // 
            // radioButtonPNP
            // 
            this.radioButtonPNP.AutoSize = true;
            this.radioButtonPNP.Checked = true;
            this.radioButtonPNP.Location = new System.Drawing.Point(169, 24);
            this.radioButtonPNP.Name = "radioButtonPNP";
            this.radioButtonPNP.Size = new System.Drawing.Size(47, 17);
            this.radioButtonPNP.TabIndex = 16;
            this.radioButtonPNP.TabStop = true;
            this.radioButtonPNP.Text = "PNP";
            this.radioButtonPNP.UseVisualStyleBackColor = true;
            this.radioButtonPNP.CheckedChanged += new System.EventHandler(this.radioButtonPNP_CheckedChanged);
            // 
            // radioButtonNPN
            // 
            this.radioButtonNPN.AutoSize = true;
            this.radioButtonNPN.Location = new System.Drawing.Point(283, 24);
            this.radioButtonNPN.Name = "radioButtonNPN";
            this.radioButtonNPN.Size = new System.Drawing.Size(48, 17);
            this.radioButtonNPN.TabIndex = 15;
            this.radioButtonNPN.Text = "NPN";
            this.radioButtonNPN.UseVisualStyleBackColor = true;
            this.radioButtonNPN.CheckedChanged += new System.EventHandler(this.radioButtonNPN_CheckedChanged);
            // 
            // labelInputType
            // 
            this.labelInputType.AutoSize = true;
            this.labelInputType.Location = new System.Drawing.Point(18, 26);
            this.labelInputType.Name = "labelInputType";
            this.labelInputType.Size = new System.Drawing.Size(58, 13);
            this.labelInputType.TabIndex = 12;
            this.labelInputType.Text = "Input Type";
            // 
            // DinDataInputType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxNPN);
            this.Name = "DinDataInputType";
            this.Size = new System.Drawing.Size(400, 67);
            this.groupBoxNPN.ResumeLayout(false);
            this.groupBoxNPN.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
