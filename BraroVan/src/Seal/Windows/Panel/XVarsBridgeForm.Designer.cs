namespace Seal.Windows.Panel
{
    partial class XVarsBridgeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XVarsBridgeForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.labelServerName = new System.Windows.Forms.Label();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.labelDevID = new System.Windows.Forms.Label();
            this.numericUpDownUID = new System.Windows.Forms.NumericUpDown();
            this.labelModuleType = new System.Windows.Forms.Label();
            this.comboBoxModuleType = new System.Windows.Forms.ComboBox();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.textBoxServerName = new System.Windows.Forms.TextBox();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.labelFtpPort = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDeviceDescription = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelDeviceLabel = new System.Windows.Forms.Label();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 271);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(337, 271);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 183;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(231, 271);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 182;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOptions.Controls.Add(this.labelServerName);
            this.groupBoxOptions.Controls.Add(this.buttonSettings);
            this.groupBoxOptions.Controls.Add(this.labelDevID);
            this.groupBoxOptions.Controls.Add(this.numericUpDownUID);
            this.groupBoxOptions.Controls.Add(this.labelModuleType);
            this.groupBoxOptions.Controls.Add(this.comboBoxModuleType);
            this.groupBoxOptions.Controls.Add(this.labelIpAddress);
            this.groupBoxOptions.Controls.Add(this.textBoxServerName);
            this.groupBoxOptions.Controls.Add(this.numericUpDownPort);
            this.groupBoxOptions.Controls.Add(this.labelFtpPort);
            this.groupBoxOptions.Controls.Add(this.textBoxDescription);
            this.groupBoxOptions.Controls.Add(this.labelDeviceDescription);
            this.groupBoxOptions.Controls.Add(this.textBoxLabel);
            this.groupBoxOptions.Controls.Add(this.labelDeviceLabel);
            this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
            this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(425, 252);
            this.groupBoxOptions.TabIndex = 189;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Modbus TCP-IP Bridge";
            // 
            // labelServerName
            // 
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new System.Drawing.Point(25, 221);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new System.Drawing.Size(69, 13);
            this.labelServerName.TabIndex = 255;
            this.labelServerName.Text = "Server Name";
            // 
            // buttonSettings
            // 
            this.buttonSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSettings.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonSettings.Location = new System.Drawing.Point(380, 25);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(22, 22);
            this.buttonSettings.TabIndex = 254;
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // labelDevID
            // 
            this.labelDevID.AutoSize = true;
            this.labelDevID.Enabled = false;
            this.labelDevID.Location = new System.Drawing.Point(25, 68);
            this.labelDevID.Name = "labelDevID";
            this.labelDevID.Size = new System.Drawing.Size(81, 13);
            this.labelDevID.TabIndex = 220;
            this.labelDevID.Text = "Station Address";
            // 
            // numericUpDownUID
            // 
            this.numericUpDownUID.Enabled = false;
            this.numericUpDownUID.Location = new System.Drawing.Point(157, 66);
            this.numericUpDownUID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownUID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownUID.Name = "numericUpDownUID";
            this.numericUpDownUID.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUID.TabIndex = 219;
            this.numericUpDownUID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownUID.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // labelModuleType
            // 
            this.labelModuleType.AutoSize = true;
            this.labelModuleType.Enabled = false;
            this.labelModuleType.Location = new System.Drawing.Point(25, 100);
            this.labelModuleType.Name = "labelModuleType";
            this.labelModuleType.Size = new System.Drawing.Size(42, 13);
            this.labelModuleType.TabIndex = 218;
            this.labelModuleType.Text = "Module";
            // 
            // comboBoxModuleType
            // 
            this.comboBoxModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModuleType.Enabled = false;
            this.comboBoxModuleType.FormattingEnabled = true;
            this.comboBoxModuleType.Location = new System.Drawing.Point(157, 97);
            this.comboBoxModuleType.Name = "comboBoxModuleType";
            this.comboBoxModuleType.Size = new System.Drawing.Size(245, 21);
            this.comboBoxModuleType.TabIndex = 217;
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoSize = true;
            this.labelIpAddress.Location = new System.Drawing.Point(28, 221);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Size = new System.Drawing.Size(57, 13);
            this.labelIpAddress.TabIndex = 215;
            this.labelIpAddress.Text = "IP address";
            // 
            // textBoxServerName
            // 
            this.textBoxServerName.Location = new System.Drawing.Point(157, 218);
            this.textBoxServerName.Name = "textBoxServerName";
            this.textBoxServerName.Size = new System.Drawing.Size(245, 20);
            this.textBoxServerName.TabIndex = 216;
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownPort.Location = new System.Drawing.Point(157, 192);
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownPort.TabIndex = 214;
            this.numericUpDownPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPort.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
            // 
            // labelFtpPort
            // 
            this.labelFtpPort.AutoSize = true;
            this.labelFtpPort.Location = new System.Drawing.Point(25, 194);
            this.labelFtpPort.Name = "labelFtpPort";
            this.labelFtpPort.Size = new System.Drawing.Size(26, 13);
            this.labelFtpPort.TabIndex = 213;
            this.labelFtpPort.Text = "Port";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(157, 157);
            this.textBoxDescription.MaxLength = 64;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(245, 20);
            this.textBoxDescription.TabIndex = 208;
            // 
            // labelDeviceDescription
            // 
            this.labelDeviceDescription.AutoSize = true;
            this.labelDeviceDescription.Location = new System.Drawing.Point(25, 160);
            this.labelDeviceDescription.Name = "labelDeviceDescription";
            this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDeviceDescription.TabIndex = 207;
            this.labelDeviceDescription.Text = "Description";
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.Location = new System.Drawing.Point(157, 131);
            this.textBoxLabel.MaxLength = 16;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(245, 20);
            this.textBoxLabel.TabIndex = 206;
            // 
            // labelDeviceLabel
            // 
            this.labelDeviceLabel.AutoSize = true;
            this.labelDeviceLabel.Location = new System.Drawing.Point(25, 134);
            this.labelDeviceLabel.Name = "labelDeviceLabel";
            this.labelDeviceLabel.Size = new System.Drawing.Size(33, 13);
            this.labelDeviceLabel.TabIndex = 205;
            this.labelDeviceLabel.Text = "Label";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Checked = true;
            this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnable.Location = new System.Drawing.Point(28, 30);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(180, 17);
            this.checkBoxEnable.TabIndex = 202;
            this.checkBoxEnable.Text = "Add to the Modbus Client Queue";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // XVarsBridgeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 306);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XVarsBridgeForm";
            this.Text = "Modbus TCP-IP Bridge";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusEthHostForm_FormClosed);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Windows Form Designer generated fields
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelDeviceLabel;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDeviceDescription;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private System.Windows.Forms.Label labelFtpPort;
        private System.Windows.Forms.Label labelIpAddress;
        private System.Windows.Forms.TextBox textBoxServerName;
        private System.Windows.Forms.Label labelDevID;
        private System.Windows.Forms.NumericUpDown numericUpDownUID;
        private System.Windows.Forms.Label labelModuleType;
        private System.Windows.Forms.ComboBox comboBoxModuleType;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Label labelServerName;
        #endregion
    }
}
