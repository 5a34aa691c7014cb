namespace Seal.Windows.Panel
{
    using Seal.Properties;
    partial class ModbusTagVariableForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusTagVariableForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxOptimalMap = new System.Windows.Forms.CheckBox();
            this.checkBoxBitCommands = new System.Windows.Forms.CheckBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDeviceDescription = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelRegisterLabel = new System.Windows.Forms.Label();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            
            // buttonShowHelp
            
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = ((System.Drawing.Image)(Resources.ImageButtonHelp));
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 221);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            
            // buttonCancel
            
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(332, 221);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 183;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            
            // buttonApply
            
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(226, 221);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 182;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            
            // groupBoxOptions
            
            this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOptions.Controls.Add(this.checkBoxOptimalMap);
            this.groupBoxOptions.Controls.Add(this.checkBoxBitCommands);
            this.groupBoxOptions.Controls.Add(this.labelDataType);
            this.groupBoxOptions.Controls.Add(this.comboBoxDataType);
            this.groupBoxOptions.Controls.Add(this.textBoxDescription);
            this.groupBoxOptions.Controls.Add(this.labelDeviceDescription);
            this.groupBoxOptions.Controls.Add(this.textBoxLabel);
            this.groupBoxOptions.Controls.Add(this.labelRegisterLabel);
            this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
            this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(420, 202);
            this.groupBoxOptions.TabIndex = 189;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Variable Register";
            
            // checkBoxOptimalMap
            
            this.checkBoxOptimalMap.AutoSize = true;
            this.checkBoxOptimalMap.Location = new System.Drawing.Point(157, 169);
            this.checkBoxOptimalMap.Name = "checkBoxOptimalMap";
            this.checkBoxOptimalMap.Size = new System.Drawing.Size(149, 17);
            this.checkBoxOptimalMap.TabIndex = 259;
            this.checkBoxOptimalMap.Text = "Optimize SCADA Mapping";
            this.checkBoxOptimalMap.UseVisualStyleBackColor = true;
            
            // checkBoxBitCommands
            
            this.checkBoxBitCommands.AutoSize = true;
            this.checkBoxBitCommands.Location = new System.Drawing.Point(157, 146);
            this.checkBoxBitCommands.Name = "checkBoxBitCommands";
            this.checkBoxBitCommands.Size = new System.Drawing.Size(203, 17);
            this.checkBoxBitCommands.TabIndex = 257;
            this.checkBoxBitCommands.Text = "Add Bit Functions To Fast Commands";
            this.checkBoxBitCommands.UseVisualStyleBackColor = true;
            
            // labelDataType
            
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(35, 115);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(57, 13);
            this.labelDataType.TabIndex = 214;
            this.labelDataType.Text = "Data Type";
            
            // comboBoxDataType
            
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new System.Drawing.Point(157, 112);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(218, 21);
            this.comboBoxDataType.TabIndex = 213;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            
            // textBoxDescription
            
            this.textBoxDescription.Location = new System.Drawing.Point(157, 86);
            this.textBoxDescription.MaxLength = 16;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(218, 20);
            this.textBoxDescription.TabIndex = 208;
            
            // labelDeviceDescription
            
            this.labelDeviceDescription.AutoSize = true;
            this.labelDeviceDescription.Location = new System.Drawing.Point(35, 89);
            this.labelDeviceDescription.Name = "labelDeviceDescription";
            this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDeviceDescription.TabIndex = 207;
            this.labelDeviceDescription.Text = "Description";
            
            // textBoxLabel
            
            this.textBoxLabel.Location = new System.Drawing.Point(157, 60);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(218, 20);
            this.textBoxLabel.TabIndex = 206;
            this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
            
            // labelRegisterLabel
            
            this.labelRegisterLabel.AutoSize = true;
            this.labelRegisterLabel.Location = new System.Drawing.Point(35, 63);
            this.labelRegisterLabel.Name = "labelRegisterLabel";
            this.labelRegisterLabel.Size = new System.Drawing.Size(33, 13);
            this.labelRegisterLabel.TabIndex = 205;
            this.labelRegisterLabel.Text = "Label";
            
            // checkBoxEnable
            
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Checked = true;
            this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnable.Location = new System.Drawing.Point(16, 26);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(100, 17);
            this.checkBoxEnable.TabIndex = 202;
            this.checkBoxEnable.Text = "Enable Variable";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            
            // errorProviderValidate
            
            this.errorProviderValidate.ContainerControl = this;
            
            // ModbusTagVariableForm
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 256);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ModbusTagVariableForm";
            this.Text = "Process Variable";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusModbusRegisterForm_FormClosed);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDeviceDescription;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelRegisterLabel;
        private System.Windows.Forms.CheckBox checkBoxBitCommands;
        private System.Windows.Forms.CheckBox checkBoxOptimalMap;

    }
}
