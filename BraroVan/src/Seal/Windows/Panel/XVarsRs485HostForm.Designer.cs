namespace Seal.Windows.Panel
{
    partial class XVarsRs485HostForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XVarsRs485HostForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.labelMaxQuantity = new System.Windows.Forms.Label();
            this.numericUpDownMaxRegisters = new System.Windows.Forms.NumericUpDown();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDeviceDescription = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelDevID = new System.Windows.Forms.Label();
            this.labelDeviceLabel = new System.Windows.Forms.Label();
            this.numericUpDownUID = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelHostType = new System.Windows.Forms.Label();
            this.comboBoxHostType = new System.Windows.Forms.ComboBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRegisters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 212);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(337, 212);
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
            this.buttonApply.Location = new System.Drawing.Point(231, 212);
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
            this.groupBoxOptions.Controls.Add(this.labelMaxQuantity);
            this.groupBoxOptions.Controls.Add(this.numericUpDownMaxRegisters);
            this.groupBoxOptions.Controls.Add(this.textBoxDescription);
            this.groupBoxOptions.Controls.Add(this.labelDeviceDescription);
            this.groupBoxOptions.Controls.Add(this.textBoxLabel);
            this.groupBoxOptions.Controls.Add(this.labelDevID);
            this.groupBoxOptions.Controls.Add(this.labelDeviceLabel);
            this.groupBoxOptions.Controls.Add(this.numericUpDownUID);
            this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
            this.groupBoxOptions.Controls.Add(this.labelHostType);
            this.groupBoxOptions.Controls.Add(this.comboBoxHostType);
            this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(425, 193);
            this.groupBoxOptions.TabIndex = 189;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Modbus RS485/RS232 Module";
            // 
            // labelMaxQuantity
            // 
            this.labelMaxQuantity.AutoSize = true;
            this.labelMaxQuantity.Location = new System.Drawing.Point(216, 68);
            this.labelMaxQuantity.Name = "labelMaxQuantity";
            this.labelMaxQuantity.Size = new System.Drawing.Size(117, 13);
            this.labelMaxQuantity.TabIndex = 210;
            this.labelMaxQuantity.Text = "Request Max Registers";
            // 
            // numericUpDownMaxRegisters
            // 
            this.numericUpDownMaxRegisters.Location = new System.Drawing.Point(338, 66);
            this.numericUpDownMaxRegisters.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numericUpDownMaxRegisters.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxRegisters.Name = "numericUpDownMaxRegisters";
            this.numericUpDownMaxRegisters.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownMaxRegisters.TabIndex = 209;
            this.numericUpDownMaxRegisters.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMaxRegisters.Value = new decimal(new int[] {
            125,
            0,
            0,
            0});
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(152, 157);
            this.textBoxDescription.MaxLength = 64;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(244, 20);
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
            this.textBoxLabel.Location = new System.Drawing.Point(152, 131);
            this.textBoxLabel.MaxLength = 16;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(244, 20);
            this.textBoxLabel.TabIndex = 206;
            // 
            // labelDevID
            // 
            this.labelDevID.AutoSize = true;
            this.labelDevID.Location = new System.Drawing.Point(25, 68);
            this.labelDevID.Name = "labelDevID";
            this.labelDevID.Size = new System.Drawing.Size(81, 13);
            this.labelDevID.TabIndex = 204;
            this.labelDevID.Text = "Station Address";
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
            // numericUpDownUID
            // 
            this.numericUpDownUID.Location = new System.Drawing.Point(152, 66);
            this.numericUpDownUID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownUID.Name = "numericUpDownUID";
            this.numericUpDownUID.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUID.TabIndex = 203;
            this.numericUpDownUID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownUID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Checked = true;
            this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnable.Location = new System.Drawing.Point(28, 30);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(186, 17);
            this.checkBoxEnable.TabIndex = 202;
            this.checkBoxEnable.Text = "Add to the Modbus Master Queue";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // labelHostType
            // 
            this.labelHostType.AutoSize = true;
            this.labelHostType.Location = new System.Drawing.Point(25, 100);
            this.labelHostType.Name = "labelHostType";
            this.labelHostType.Size = new System.Drawing.Size(42, 13);
            this.labelHostType.TabIndex = 191;
            this.labelHostType.Text = "Module";
            // 
            // comboBoxHostType
            // 
            this.comboBoxHostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHostType.FormattingEnabled = true;
            this.comboBoxHostType.Location = new System.Drawing.Point(152, 97);
            this.comboBoxHostType.Name = "comboBoxHostType";
            this.comboBoxHostType.Size = new System.Drawing.Size(244, 21);
            this.comboBoxHostType.TabIndex = 189;
            this.comboBoxHostType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // XVarsRs485HostForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 247);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XVarsRs485HostForm";
            this.Text = "Modbus RTU  Module";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusRS485HostForm_FormClosed);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRegisters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.ComboBox comboBoxHostType;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelHostType;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label labelDevID;
        private System.Windows.Forms.NumericUpDown numericUpDownUID;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelDeviceLabel;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDeviceDescription;
        private System.Windows.Forms.Label labelMaxQuantity;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxRegisters;
    }
}
