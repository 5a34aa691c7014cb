namespace Seal.Windows.Edit.DataControls
{
    partial class RadioGatewayControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxGateway = new System.Windows.Forms.GroupBox();
            this.labelFailFunction = new System.Windows.Forms.Label();
            this.comboBoxFailFunction = new System.Windows.Forms.ComboBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDeviceDescription = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.groupBoxGateway.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxGateway
            // 
            this.groupBoxGateway.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGateway.Controls.Add(this.labelFailFunction);
            this.groupBoxGateway.Controls.Add(this.comboBoxFailFunction);
            this.groupBoxGateway.Controls.Add(this.textBoxDescription);
            this.groupBoxGateway.Controls.Add(this.labelDeviceDescription);
            this.groupBoxGateway.Location = new System.Drawing.Point(3, 37);
            this.groupBoxGateway.Name = "groupBoxGateway";
            this.groupBoxGateway.Size = new System.Drawing.Size(386, 88);
            this.groupBoxGateway.TabIndex = 245;
            this.groupBoxGateway.TabStop = false;
            this.groupBoxGateway.Text = "Radio Gateway";
            // 
            // labelFailFunction
            // 
            this.labelFailFunction.AutoSize = true;
            this.labelFailFunction.Location = new System.Drawing.Point(20, 56);
            this.labelFailFunction.Name = "labelFailFunction";
            this.labelFailFunction.Size = new System.Drawing.Size(67, 13);
            this.labelFailFunction.TabIndex = 257;
            this.labelFailFunction.Text = "Fail Function";
            // 
            // comboBoxFailFunction
            // 
            this.comboBoxFailFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFailFunction.FormattingEnabled = true;
            this.comboBoxFailFunction.Location = new System.Drawing.Point(142, 53);
            this.comboBoxFailFunction.Name = "comboBoxFailFunction";
            this.comboBoxFailFunction.Size = new System.Drawing.Size(218, 21);
            this.comboBoxFailFunction.TabIndex = 256;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.Enabled = false;
            this.textBoxDescription.Location = new System.Drawing.Point(142, 23);
            this.textBoxDescription.MaxLength = 64;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(218, 20);
            this.textBoxDescription.TabIndex = 230;
            // 
            // labelDeviceDescription
            // 
            this.labelDeviceDescription.AutoSize = true;
            this.labelDeviceDescription.Enabled = false;
            this.labelDeviceDescription.Location = new System.Drawing.Point(20, 26);
            this.labelDeviceDescription.Name = "labelDeviceDescription";
            this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDeviceDescription.TabIndex = 229;
            this.labelDeviceDescription.Text = "Description";
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(196, 11);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(128, 13);
            this.labelDescription.TabIndex = 247;
            this.labelDescription.Text = "Configure Radio Gateway";
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(3, 0);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(171, 31);
            this.textBoxLabel.TabIndex = 246;
            this.textBoxLabel.Text = "S";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Checked = true;
            this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnable.Enabled = false;
            this.checkBoxEnable.Location = new System.Drawing.Point(330, 11);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnable.TabIndex = 258;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // RadioGatewayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.groupBoxGateway);
            this.Name = "RadioGatewayControl";
            this.Size = new System.Drawing.Size(392, 127);
            this.groupBoxGateway.ResumeLayout(false);
            this.groupBoxGateway.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxGateway;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDeviceDescription;
        private System.Windows.Forms.Label labelFailFunction;
        private System.Windows.Forms.ComboBox comboBoxFailFunction;
        private System.Windows.Forms.CheckBox checkBoxEnable;
    }
}
