namespace Seal.Windows.Panel
{
    partial class ModbusTagRegisterForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusTagRegisterForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxWriteSingle = new System.Windows.Forms.CheckBox();
            this.checkBoxOptimalMap = new System.Windows.Forms.CheckBox();
            this.labelPduAddress = new System.Windows.Forms.Label();
            this.checkBoxBitCommands = new System.Windows.Forms.CheckBox();
            this.labelFailFunction = new System.Windows.Forms.Label();
            this.comboBoxFailFunction = new System.Windows.Forms.ComboBox();
            this.buttonEditFilter = new System.Windows.Forms.Button();
            this.labelFilter = new System.Windows.Forms.Label();
            this.comboBoxFilter = new System.Windows.Forms.ComboBox();
            this.labelLogUnit = new System.Windows.Forms.Label();
            this.labelDecimalPlaces = new System.Windows.Forms.Label();
            this.numericUpDownDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.checkBoxMSWfirst = new System.Windows.Forms.CheckBox();
            this.checkBoxLSBfirst = new System.Windows.Forms.CheckBox();
            this.labelMasterControl = new System.Windows.Forms.Label();
            this.comboBoxMasterControl = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelRegisterTable = new System.Windows.Forms.Label();
            this.comboBoxRegisterTable = new System.Windows.Forms.ComboBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.numericUpDownAddress = new System.Windows.Forms.NumericUpDown();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDeviceDescription = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelSampleTime = new System.Windows.Forms.Label();
            this.labelRegisterLabel = new System.Windows.Forms.Label();
            this.numericUpDownSampleTime = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelSampleTimeUnit = new System.Windows.Forms.Label();
            this.labelTagType = new System.Windows.Forms.Label();
            this.comboBoxTagType = new System.Windows.Forms.ComboBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSampleTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 561);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(332, 561);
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
            this.buttonApply.Location = new System.Drawing.Point(226, 561);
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
            this.groupBoxOptions.Controls.Add(this.checkBoxWriteSingle);
            this.groupBoxOptions.Controls.Add(this.checkBoxOptimalMap);
            this.groupBoxOptions.Controls.Add(this.labelPduAddress);
            this.groupBoxOptions.Controls.Add(this.checkBoxBitCommands);
            this.groupBoxOptions.Controls.Add(this.labelFailFunction);
            this.groupBoxOptions.Controls.Add(this.comboBoxFailFunction);
            this.groupBoxOptions.Controls.Add(this.buttonEditFilter);
            this.groupBoxOptions.Controls.Add(this.labelFilter);
            this.groupBoxOptions.Controls.Add(this.comboBoxFilter);
            this.groupBoxOptions.Controls.Add(this.labelLogUnit);
            this.groupBoxOptions.Controls.Add(this.labelDecimalPlaces);
            this.groupBoxOptions.Controls.Add(this.numericUpDownDecimalPlaces);
            this.groupBoxOptions.Controls.Add(this.textBoxUnit);
            this.groupBoxOptions.Controls.Add(this.checkBoxMSWfirst);
            this.groupBoxOptions.Controls.Add(this.checkBoxLSBfirst);
            this.groupBoxOptions.Controls.Add(this.labelMasterControl);
            this.groupBoxOptions.Controls.Add(this.comboBoxMasterControl);
            this.groupBoxOptions.Controls.Add(this.labelDataType);
            this.groupBoxOptions.Controls.Add(this.comboBoxDataType);
            this.groupBoxOptions.Controls.Add(this.labelRegisterTable);
            this.groupBoxOptions.Controls.Add(this.comboBoxRegisterTable);
            this.groupBoxOptions.Controls.Add(this.labelAddress);
            this.groupBoxOptions.Controls.Add(this.numericUpDownAddress);
            this.groupBoxOptions.Controls.Add(this.textBoxDescription);
            this.groupBoxOptions.Controls.Add(this.labelDeviceDescription);
            this.groupBoxOptions.Controls.Add(this.textBoxLabel);
            this.groupBoxOptions.Controls.Add(this.labelSampleTime);
            this.groupBoxOptions.Controls.Add(this.labelRegisterLabel);
            this.groupBoxOptions.Controls.Add(this.numericUpDownSampleTime);
            this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
            this.groupBoxOptions.Controls.Add(this.labelSampleTimeUnit);
            this.groupBoxOptions.Controls.Add(this.labelTagType);
            this.groupBoxOptions.Controls.Add(this.comboBoxTagType);
            this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(420, 542);
            this.groupBoxOptions.TabIndex = 189;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Modbus Register";
            // 
            // checkBoxWriteSingle
            // 
            this.checkBoxWriteSingle.AutoSize = true;
            this.checkBoxWriteSingle.Location = new System.Drawing.Point(157, 284);
            this.checkBoxWriteSingle.Name = "checkBoxWriteSingle";
            this.checkBoxWriteSingle.Size = new System.Drawing.Size(125, 17);
            this.checkBoxWriteSingle.TabIndex = 259;
            this.checkBoxWriteSingle.Text = "Write Single Register";
            this.checkBoxWriteSingle.UseVisualStyleBackColor = true;
            // 
            // checkBoxOptimalMap
            // 
            this.checkBoxOptimalMap.AutoSize = true;
            this.checkBoxOptimalMap.Location = new System.Drawing.Point(157, 376);
            this.checkBoxOptimalMap.Name = "checkBoxOptimalMap";
            this.checkBoxOptimalMap.Size = new System.Drawing.Size(149, 17);
            this.checkBoxOptimalMap.TabIndex = 258;
            this.checkBoxOptimalMap.Text = "Optimize SCADA Mapping";
            this.checkBoxOptimalMap.UseVisualStyleBackColor = true;
            // 
            // labelPduAddress
            // 
            this.labelPduAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPduAddress.Location = new System.Drawing.Point(320, 174);
            this.labelPduAddress.Name = "labelPduAddress";
            this.labelPduAddress.Size = new System.Drawing.Size(52, 20);
            this.labelPduAddress.TabIndex = 257;
            this.labelPduAddress.Text = "---";
            this.labelPduAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxBitCommands
            // 
            this.checkBoxBitCommands.AutoSize = true;
            this.checkBoxBitCommands.Location = new System.Drawing.Point(157, 353);
            this.checkBoxBitCommands.Name = "checkBoxBitCommands";
            this.checkBoxBitCommands.Size = new System.Drawing.Size(203, 17);
            this.checkBoxBitCommands.TabIndex = 256;
            this.checkBoxBitCommands.Text = "Add Bit Functions To Fast Commands";
            this.checkBoxBitCommands.UseVisualStyleBackColor = true;
            // 
            // labelFailFunction
            // 
            this.labelFailFunction.AutoSize = true;
            this.labelFailFunction.Enabled = false;
            this.labelFailFunction.Location = new System.Drawing.Point(35, 511);
            this.labelFailFunction.Name = "labelFailFunction";
            this.labelFailFunction.Size = new System.Drawing.Size(103, 13);
            this.labelFailFunction.TabIndex = 255;
            this.labelFailFunction.Text = "No-Answer Function";
            // 
            // comboBoxFailFunction
            // 
            this.comboBoxFailFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFailFunction.Enabled = false;
            this.comboBoxFailFunction.FormattingEnabled = true;
            this.comboBoxFailFunction.Location = new System.Drawing.Point(157, 508);
            this.comboBoxFailFunction.Name = "comboBoxFailFunction";
            this.comboBoxFailFunction.Size = new System.Drawing.Size(218, 21);
            this.comboBoxFailFunction.TabIndex = 254;
            // 
            // buttonEditFilter
            // 
            this.buttonEditFilter.Enabled = false;
            this.buttonEditFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditFilter.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditFilter.Location = new System.Drawing.Point(381, 435);
            this.buttonEditFilter.Name = "buttonEditFilter";
            this.buttonEditFilter.Size = new System.Drawing.Size(22, 22);
            this.buttonEditFilter.TabIndex = 253;
            this.buttonEditFilter.UseVisualStyleBackColor = true;
            this.buttonEditFilter.Click += new System.EventHandler(this.buttonEditFilter_Click);
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Location = new System.Drawing.Point(35, 438);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(58, 13);
            this.labelFilter.TabIndex = 224;
            this.labelFilter.Text = "Apply Filter";
            // 
            // comboBoxFilter
            // 
            this.comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter.Enabled = false;
            this.comboBoxFilter.FormattingEnabled = true;
            this.comboBoxFilter.Location = new System.Drawing.Point(157, 435);
            this.comboBoxFilter.Name = "comboBoxFilter";
            this.comboBoxFilter.Size = new System.Drawing.Size(218, 21);
            this.comboBoxFilter.TabIndex = 223;
            this.comboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter_SelectedIndexChanged);
            // 
            // labelLogUnit
            // 
            this.labelLogUnit.AutoSize = true;
            this.labelLogUnit.Location = new System.Drawing.Point(35, 319);
            this.labelLogUnit.Name = "labelLogUnit";
            this.labelLogUnit.Size = new System.Drawing.Size(52, 13);
            this.labelLogUnit.TabIndex = 222;
            this.labelLogUnit.Text = "Log Units";
            // 
            // labelDecimalPlaces
            // 
            this.labelDecimalPlaces.AutoSize = true;
            this.labelDecimalPlaces.Enabled = false;
            this.labelDecimalPlaces.Location = new System.Drawing.Point(257, 319);
            this.labelDecimalPlaces.Name = "labelDecimalPlaces";
            this.labelDecimalPlaces.Size = new System.Drawing.Size(80, 13);
            this.labelDecimalPlaces.TabIndex = 220;
            this.labelDecimalPlaces.Text = "Decimal Places";
            // 
            // numericUpDownDecimalPlaces
            // 
            this.numericUpDownDecimalPlaces.Enabled = false;
            this.numericUpDownDecimalPlaces.Location = new System.Drawing.Point(342, 317);
            this.numericUpDownDecimalPlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownDecimalPlaces.Name = "numericUpDownDecimalPlaces";
            this.numericUpDownDecimalPlaces.Size = new System.Drawing.Size(33, 20);
            this.numericUpDownDecimalPlaces.TabIndex = 221;
            this.numericUpDownDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.Location = new System.Drawing.Point(157, 316);
            this.textBoxUnit.MaxLength = 7;
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new System.Drawing.Size(94, 20);
            this.textBoxUnit.TabIndex = 219;
            // 
            // checkBoxMSWfirst
            // 
            this.checkBoxMSWfirst.AutoSize = true;
            this.checkBoxMSWfirst.Location = new System.Drawing.Point(157, 238);
            this.checkBoxMSWfirst.Name = "checkBoxMSWfirst";
            this.checkBoxMSWfirst.Size = new System.Drawing.Size(160, 17);
            this.checkBoxMSWfirst.TabIndex = 218;
            this.checkBoxMSWfirst.Text = "Most Significative Word First";
            this.checkBoxMSWfirst.UseVisualStyleBackColor = true;
            // 
            // checkBoxLSBfirst
            // 
            this.checkBoxLSBfirst.AutoSize = true;
            this.checkBoxLSBfirst.Location = new System.Drawing.Point(157, 261);
            this.checkBoxLSBfirst.Name = "checkBoxLSBfirst";
            this.checkBoxLSBfirst.Size = new System.Drawing.Size(165, 17);
            this.checkBoxLSBfirst.TabIndex = 217;
            this.checkBoxLSBfirst.Text = "Swap Modbus Register Bytes";
            this.checkBoxLSBfirst.UseVisualStyleBackColor = true;
            // 
            // labelMasterControl
            // 
            this.labelMasterControl.AutoSize = true;
            this.labelMasterControl.Location = new System.Drawing.Point(35, 411);
            this.labelMasterControl.Name = "labelMasterControl";
            this.labelMasterControl.Size = new System.Drawing.Size(73, 13);
            this.labelMasterControl.TabIndex = 216;
            this.labelMasterControl.Text = "Control Action";
            // 
            // comboBoxMasterControl
            // 
            this.comboBoxMasterControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMasterControl.FormattingEnabled = true;
            this.comboBoxMasterControl.Location = new System.Drawing.Point(157, 408);
            this.comboBoxMasterControl.Name = "comboBoxMasterControl";
            this.comboBoxMasterControl.Size = new System.Drawing.Size(218, 21);
            this.comboBoxMasterControl.TabIndex = 215;
            this.comboBoxMasterControl.SelectedIndexChanged += new System.EventHandler(this.comboBoxMasterControl_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(35, 212);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(57, 13);
            this.labelDataType.TabIndex = 214;
            this.labelDataType.Text = "Data Type";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new System.Drawing.Point(157, 209);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(218, 21);
            this.comboBoxDataType.TabIndex = 213;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // labelRegisterTable
            // 
            this.labelRegisterTable.AutoSize = true;
            this.labelRegisterTable.Location = new System.Drawing.Point(35, 142);
            this.labelRegisterTable.Name = "labelRegisterTable";
            this.labelRegisterTable.Size = new System.Drawing.Size(83, 13);
            this.labelRegisterTable.TabIndex = 212;
            this.labelRegisterTable.Text = "Modbus Access";
            // 
            // comboBoxRegisterTable
            // 
            this.comboBoxRegisterTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegisterTable.FormattingEnabled = true;
            this.comboBoxRegisterTable.Location = new System.Drawing.Point(157, 139);
            this.comboBoxRegisterTable.Name = "comboBoxRegisterTable";
            this.comboBoxRegisterTable.Size = new System.Drawing.Size(218, 21);
            this.comboBoxRegisterTable.TabIndex = 211;
            this.comboBoxRegisterTable.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegisterTable_SelectedIndexChanged);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(35, 176);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(87, 13);
            this.labelAddress.TabIndex = 210;
            this.labelAddress.Text = "Register Address";
            // 
            // numericUpDownAddress
            // 
            this.numericUpDownAddress.Location = new System.Drawing.Point(214, 174);
            this.numericUpDownAddress.Maximum = new decimal(new int[] {
            105536,
            0,
            0,
            0});
            this.numericUpDownAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAddress.Name = "numericUpDownAddress";
            this.numericUpDownAddress.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownAddress.TabIndex = 209;
            this.numericUpDownAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAddress.ValueChanged += new System.EventHandler(this.numericUpDownAddress_ValueChanged);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(157, 113);
            this.textBoxDescription.MaxLength = 64;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(218, 20);
            this.textBoxDescription.TabIndex = 208;
            // 
            // labelDeviceDescription
            // 
            this.labelDeviceDescription.AutoSize = true;
            this.labelDeviceDescription.Location = new System.Drawing.Point(35, 116);
            this.labelDeviceDescription.Name = "labelDeviceDescription";
            this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDeviceDescription.TabIndex = 207;
            this.labelDeviceDescription.Text = "Description";
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.Location = new System.Drawing.Point(157, 87);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(218, 20);
            this.textBoxLabel.TabIndex = 206;
            // 
            // labelSampleTime
            // 
            this.labelSampleTime.AutoSize = true;
            this.labelSampleTime.Location = new System.Drawing.Point(35, 469);
            this.labelSampleTime.Name = "labelSampleTime";
            this.labelSampleTime.Size = new System.Drawing.Size(50, 13);
            this.labelSampleTime.TabIndex = 204;
            this.labelSampleTime.Text = "Poll Time";
            // 
            // labelRegisterLabel
            // 
            this.labelRegisterLabel.AutoSize = true;
            this.labelRegisterLabel.Location = new System.Drawing.Point(35, 90);
            this.labelRegisterLabel.Name = "labelRegisterLabel";
            this.labelRegisterLabel.Size = new System.Drawing.Size(33, 13);
            this.labelRegisterLabel.TabIndex = 205;
            this.labelRegisterLabel.Text = "Label";
            // 
            // numericUpDownSampleTime
            // 
            this.numericUpDownSampleTime.DecimalPlaces = 1;
            this.numericUpDownSampleTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSampleTime.Location = new System.Drawing.Point(220, 467);
            this.numericUpDownSampleTime.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownSampleTime.Name = "numericUpDownSampleTime";
            this.numericUpDownSampleTime.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownSampleTime.TabIndex = 203;
            this.numericUpDownSampleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSampleTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Checked = true;
            this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnable.Location = new System.Drawing.Point(16, 26);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(171, 17);
            this.checkBoxEnable.TabIndex = 202;
            this.checkBoxEnable.Text = "Enable Modbus Master Control";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // labelSampleTimeUnit
            // 
            this.labelSampleTimeUnit.AutoSize = true;
            this.labelSampleTimeUnit.Location = new System.Drawing.Point(326, 469);
            this.labelSampleTimeUnit.Name = "labelSampleTimeUnit";
            this.labelSampleTimeUnit.Size = new System.Drawing.Size(49, 13);
            this.labelSampleTimeUnit.TabIndex = 199;
            this.labelSampleTimeUnit.Text = "Seconds";
            // 
            // labelTagType
            // 
            this.labelTagType.AutoSize = true;
            this.labelTagType.Location = new System.Drawing.Point(35, 63);
            this.labelTagType.Name = "labelTagType";
            this.labelTagType.Size = new System.Drawing.Size(46, 13);
            this.labelTagType.TabIndex = 191;
            this.labelTagType.Text = "Register";
            // 
            // comboBoxTagType
            // 
            this.comboBoxTagType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTagType.FormattingEnabled = true;
            this.comboBoxTagType.Location = new System.Drawing.Point(157, 60);
            this.comboBoxTagType.Name = "comboBoxTagType";
            this.comboBoxTagType.Size = new System.Drawing.Size(218, 21);
            this.comboBoxTagType.TabIndex = 189;
            this.comboBoxTagType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // ModbusTagRegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 596);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ModbusTagRegisterForm";
            this.Text = "Modbus Register";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusModbusRegisterForm_FormClosed);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSampleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.ComboBox comboBoxTagType;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelTagType;
        private System.Windows.Forms.Label labelSampleTimeUnit;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label labelSampleTime;
        private System.Windows.Forms.NumericUpDown numericUpDownSampleTime;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDeviceDescription;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.NumericUpDown numericUpDownAddress;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.Label labelRegisterTable;
        private System.Windows.Forms.ComboBox comboBoxRegisterTable;
        private System.Windows.Forms.Label labelMasterControl;
        private System.Windows.Forms.ComboBox comboBoxMasterControl;
        private System.Windows.Forms.CheckBox checkBoxMSWfirst;
        private System.Windows.Forms.CheckBox checkBoxLSBfirst;
        private System.Windows.Forms.Label labelDecimalPlaces;
        private System.Windows.Forms.NumericUpDown numericUpDownDecimalPlaces;
        private System.Windows.Forms.TextBox textBoxUnit;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelRegisterLabel;
        private System.Windows.Forms.Label labelLogUnit;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.ComboBox comboBoxFilter;
        private System.Windows.Forms.Button buttonEditFilter;
        private System.Windows.Forms.Label labelFailFunction;
        private System.Windows.Forms.ComboBox comboBoxFailFunction;
        private System.Windows.Forms.Label labelPduAddress;
        private System.Windows.Forms.CheckBox checkBoxBitCommands;
        private System.Windows.Forms.CheckBox checkBoxOptimalMap;
        private System.Windows.Forms.CheckBox checkBoxWriteSingle;
    }
}
