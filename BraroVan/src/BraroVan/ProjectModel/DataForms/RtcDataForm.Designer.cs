namespace BraroVan.ProjectModel.DataForms
{
    partial class RtcDataForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RtcDataForm));
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxDST = new System.Windows.Forms.GroupBox();
            this.labelRtuDst = new System.Windows.Forms.Label();
            this.checkBoxDST = new System.Windows.Forms.CheckBox();
            this.groupBoxTimezone = new System.Windows.Forms.GroupBox();
            this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
            this.checkBoxIgnoreTimezone = new System.Windows.Forms.CheckBox();
            this.labelGMTOffsetUnit = new System.Windows.Forms.Label();
            this.numericUpDownGMTOffset = new System.Windows.Forms.NumericUpDown();
            this.labelTimezone = new System.Windows.Forms.Label();
            this.tabPageClockSync = new System.Windows.Forms.TabPage();
            this.groupBoxManualSync = new System.Windows.Forms.GroupBox();
            this.radioButtonSyncDatetime = new System.Windows.Forms.RadioButton();
            this.radioButtonSyncPC = new System.Windows.Forms.RadioButton();
            this.dateTimePickerRtc = new System.Windows.Forms.DateTimePicker();
            this.buttonSyncClock = new System.Windows.Forms.Button();
            this.groupBoxAutoSync = new System.Windows.Forms.GroupBox();
            this.radioButtonSyncMonthly = new System.Windows.Forms.RadioButton();
            this.radioButtonSyncWeekly = new System.Windows.Forms.RadioButton();
            this.radioButtonSyncDaily = new System.Windows.Forms.RadioButton();
            this.radioButtonSyncNone = new System.Windows.Forms.RadioButton();
            this.tabPageDayLight = new System.Windows.Forms.TabPage();
            this.groupBoxDaylight = new System.Windows.Forms.GroupBox();
            this.checkBoxGSMLocate = new System.Windows.Forms.CheckBox();
            this.labelSunsetUnit = new System.Windows.Forms.Label();
            this.labelLonUnit = new System.Windows.Forms.Label();
            this.labelSunriseUnit = new System.Windows.Forms.Label();
            this.labelLatUnit = new System.Windows.Forms.Label();
            this.numericUpDownSunriseOffset = new System.Windows.Forms.NumericUpDown();
            this.labelSunset = new System.Windows.Forms.Label();
            this.radioButtonDaylightCalculate = new System.Windows.Forms.RadioButton();
            this.labelSunrise = new System.Windows.Forms.Label();
            this.labelLongitude = new System.Windows.Forms.Label();
            this.numericUpDownSunsetOffset = new System.Windows.Forms.NumericUpDown();
            this.radioButtonDaylightManual = new System.Windows.Forms.RadioButton();
            this.numericUpDownLongitude = new System.Windows.Forms.NumericUpDown();
            this.labelLatitude = new System.Windows.Forms.Label();
            this.radioButtonDaylightDisabled = new System.Windows.Forms.RadioButton();
            this.numericUpDownLatitude = new System.Windows.Forms.NumericUpDown();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxDST.SuspendLayout();
            this.groupBoxTimezone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGMTOffset)).BeginInit();
            this.tabPageClockSync.SuspendLayout();
            this.groupBoxManualSync.SuspendLayout();
            this.groupBoxAutoSync.SuspendLayout();
            this.tabPageDayLight.SuspendLayout();
            this.groupBoxDaylight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSunriseOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSunsetOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLongitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLatitude)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(17, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 159;
            this.textBoxLabel.Text = "RTC";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(364, 302);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 158;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(258, 302);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 157;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageClockSync);
            this.tabControlOptions.Controls.Add(this.tabPageDayLight);
            this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(452, 243);
            this.tabControlOptions.TabIndex = 156;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxDST);
            this.tabPageGeneral.Controls.Add(this.groupBoxTimezone);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(444, 214);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxDST
            // 
            this.groupBoxDST.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDST.Controls.Add(this.labelRtuDst);
            this.groupBoxDST.Controls.Add(this.checkBoxDST);
            this.groupBoxDST.Location = new System.Drawing.Point(6, 122);
            this.groupBoxDST.Name = "groupBoxDST";
            this.groupBoxDST.Size = new System.Drawing.Size(432, 86);
            this.groupBoxDST.TabIndex = 183;
            this.groupBoxDST.TabStop = false;
            this.groupBoxDST.Text = "Daylight Saving Time";
            // 
            // labelRtuDst
            // 
            this.labelRtuDst.AutoSize = true;
            this.labelRtuDst.Enabled = false;
            this.labelRtuDst.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelRtuDst.Location = new System.Drawing.Point(233, 43);
            this.labelRtuDst.Name = "labelRtuDst";
            this.labelRtuDst.Size = new System.Drawing.Size(172, 13);
            this.labelRtuDst.TabIndex = 182;
            this.labelRtuDst.Text = "                           Not Synchronized";
            // 
            // checkBoxDST
            // 
            this.checkBoxDST.AutoSize = true;
            this.checkBoxDST.Location = new System.Drawing.Point(12, 42);
            this.checkBoxDST.Name = "checkBoxDST";
            this.checkBoxDST.Size = new System.Drawing.Size(217, 17);
            this.checkBoxDST.TabIndex = 176;
            this.checkBoxDST.Text = "Enable Daylight Saving Time Calculation";
            this.checkBoxDST.UseVisualStyleBackColor = true;
            // 
            // groupBoxTimezone
            // 
            this.groupBoxTimezone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTimezone.Controls.Add(this.comboBoxTimeZone);
            this.groupBoxTimezone.Controls.Add(this.checkBoxIgnoreTimezone);
            this.groupBoxTimezone.Controls.Add(this.labelGMTOffsetUnit);
            this.groupBoxTimezone.Controls.Add(this.numericUpDownGMTOffset);
            this.groupBoxTimezone.Controls.Add(this.labelTimezone);
            this.groupBoxTimezone.Location = new System.Drawing.Point(6, 12);
            this.groupBoxTimezone.Name = "groupBoxTimezone";
            this.groupBoxTimezone.Size = new System.Drawing.Size(432, 102);
            this.groupBoxTimezone.TabIndex = 182;
            this.groupBoxTimezone.TabStop = false;
            this.groupBoxTimezone.Text = "Time Zone";
            // 
            // comboBoxTimeZone
            // 
            this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeZone.FormattingEnabled = true;
            this.comboBoxTimeZone.Location = new System.Drawing.Point(6, 61);
            this.comboBoxTimeZone.Name = "comboBoxTimeZone";
            this.comboBoxTimeZone.Size = new System.Drawing.Size(420, 21);
            this.comboBoxTimeZone.TabIndex = 177;
            this.comboBoxTimeZone.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeZone_SelectedIndexChanged);
            // 
            // checkBoxIgnoreTimezone
            // 
            this.checkBoxIgnoreTimezone.AutoSize = true;
            this.checkBoxIgnoreTimezone.Location = new System.Drawing.Point(12, 31);
            this.checkBoxIgnoreTimezone.Name = "checkBoxIgnoreTimezone";
            this.checkBoxIgnoreTimezone.Size = new System.Drawing.Size(110, 17);
            this.checkBoxIgnoreTimezone.TabIndex = 176;
            this.checkBoxIgnoreTimezone.Text = "Ignore Time Zone";
            this.checkBoxIgnoreTimezone.UseVisualStyleBackColor = true;
            this.checkBoxIgnoreTimezone.CheckedChanged += new System.EventHandler(this.checkBoxGMTOffset_CheckedChanged);
            // 
            // labelGMTOffsetUnit
            // 
            this.labelGMTOffsetUnit.AutoSize = true;
            this.labelGMTOffsetUnit.Location = new System.Drawing.Point(334, 32);
            this.labelGMTOffsetUnit.Name = "labelGMTOffsetUnit";
            this.labelGMTOffsetUnit.Size = new System.Drawing.Size(50, 13);
            this.labelGMTOffsetUnit.TabIndex = 175;
            this.labelGMTOffsetUnit.Text = "1/4 Hour";
            // 
            // numericUpDownGMTOffset
            // 
            this.numericUpDownGMTOffset.Location = new System.Drawing.Point(258, 30);
            this.numericUpDownGMTOffset.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.numericUpDownGMTOffset.Minimum = new decimal(new int[] {
            47,
            0,
            0,
            -2147483648});
            this.numericUpDownGMTOffset.Name = "numericUpDownGMTOffset";
            this.numericUpDownGMTOffset.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownGMTOffset.TabIndex = 0;
            this.numericUpDownGMTOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTimezone
            // 
            this.labelTimezone.AutoSize = true;
            this.labelTimezone.Location = new System.Drawing.Point(195, 32);
            this.labelTimezone.Name = "labelTimezone";
            this.labelTimezone.Size = new System.Drawing.Size(57, 13);
            this.labelTimezone.TabIndex = 174;
            this.labelTimezone.Text = "Add Offset";
            // 
            // tabPageClockSync
            // 
            this.tabPageClockSync.Controls.Add(this.groupBoxManualSync);
            this.tabPageClockSync.Controls.Add(this.groupBoxAutoSync);
            this.tabPageClockSync.Location = new System.Drawing.Point(4, 25);
            this.tabPageClockSync.Name = "tabPageClockSync";
            this.tabPageClockSync.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageClockSync.Size = new System.Drawing.Size(444, 214);
            this.tabPageClockSync.TabIndex = 1;
            this.tabPageClockSync.Text = "Clock Synchronization";
            this.tabPageClockSync.UseVisualStyleBackColor = true;
            // 
            // groupBoxManualSync
            // 
            this.groupBoxManualSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxManualSync.Controls.Add(this.radioButtonSyncDatetime);
            this.groupBoxManualSync.Controls.Add(this.radioButtonSyncPC);
            this.groupBoxManualSync.Controls.Add(this.dateTimePickerRtc);
            this.groupBoxManualSync.Controls.Add(this.buttonSyncClock);
            this.groupBoxManualSync.Enabled = false;
            this.groupBoxManualSync.Location = new System.Drawing.Point(6, 93);
            this.groupBoxManualSync.Name = "groupBoxManualSync";
            this.groupBoxManualSync.Size = new System.Drawing.Size(432, 115);
            this.groupBoxManualSync.TabIndex = 185;
            this.groupBoxManualSync.TabStop = false;
            this.groupBoxManualSync.Text = "Manual Synchronization";
            // 
            // radioButtonSyncDatetime
            // 
            this.radioButtonSyncDatetime.AutoSize = true;
            this.radioButtonSyncDatetime.Location = new System.Drawing.Point(18, 70);
            this.radioButtonSyncDatetime.Name = "radioButtonSyncDatetime";
            this.radioButtonSyncDatetime.Size = new System.Drawing.Size(99, 17);
            this.radioButtonSyncDatetime.TabIndex = 189;
            this.radioButtonSyncDatetime.Text = "Synchronize To";
            this.radioButtonSyncDatetime.UseVisualStyleBackColor = true;
            // 
            // radioButtonSyncPC
            // 
            this.radioButtonSyncPC.AutoSize = true;
            this.radioButtonSyncPC.Checked = true;
            this.radioButtonSyncPC.Location = new System.Drawing.Point(18, 41);
            this.radioButtonSyncPC.Name = "radioButtonSyncPC";
            this.radioButtonSyncPC.Size = new System.Drawing.Size(152, 17);
            this.radioButtonSyncPC.TabIndex = 188;
            this.radioButtonSyncPC.TabStop = true;
            this.radioButtonSyncPC.Text = "Synchronize with PC Clock";
            this.radioButtonSyncPC.UseVisualStyleBackColor = true;
            this.radioButtonSyncPC.CheckedChanged += new System.EventHandler(this.radioButtonSyncPC_CheckedChanged);
            // 
            // dateTimePickerRtc
            // 
            this.dateTimePickerRtc.CustomFormat = "ddd dd/MM/yyyy HH:mm:ss";
            this.dateTimePickerRtc.Enabled = false;
            this.dateTimePickerRtc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerRtc.Location = new System.Drawing.Point(123, 67);
            this.dateTimePickerRtc.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerRtc.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerRtc.Name = "dateTimePickerRtc";
            this.dateTimePickerRtc.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerRtc.TabIndex = 172;
            // 
            // buttonSyncClock
            // 
            this.buttonSyncClock.Location = new System.Drawing.Point(342, 53);
            this.buttonSyncClock.Name = "buttonSyncClock";
            this.buttonSyncClock.Size = new System.Drawing.Size(75, 23);
            this.buttonSyncClock.TabIndex = 182;
            this.buttonSyncClock.Text = "SYNC";
            this.buttonSyncClock.UseVisualStyleBackColor = true;
            this.buttonSyncClock.Click += new System.EventHandler(this.buttonSyncClock_Click);
            // 
            // groupBoxAutoSync
            // 
            this.groupBoxAutoSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAutoSync.Controls.Add(this.radioButtonSyncMonthly);
            this.groupBoxAutoSync.Controls.Add(this.radioButtonSyncWeekly);
            this.groupBoxAutoSync.Controls.Add(this.radioButtonSyncDaily);
            this.groupBoxAutoSync.Controls.Add(this.radioButtonSyncNone);
            this.groupBoxAutoSync.Location = new System.Drawing.Point(6, 12);
            this.groupBoxAutoSync.Name = "groupBoxAutoSync";
            this.groupBoxAutoSync.Size = new System.Drawing.Size(432, 75);
            this.groupBoxAutoSync.TabIndex = 184;
            this.groupBoxAutoSync.TabStop = false;
            this.groupBoxAutoSync.Text = "Periodic Synchronization";
            // 
            // radioButtonSyncMonthly
            // 
            this.radioButtonSyncMonthly.AutoSize = true;
            this.radioButtonSyncMonthly.Location = new System.Drawing.Point(303, 33);
            this.radioButtonSyncMonthly.Name = "radioButtonSyncMonthly";
            this.radioButtonSyncMonthly.Size = new System.Drawing.Size(62, 17);
            this.radioButtonSyncMonthly.TabIndex = 3;
            this.radioButtonSyncMonthly.TabStop = true;
            this.radioButtonSyncMonthly.Text = "Monthly";
            this.radioButtonSyncMonthly.UseVisualStyleBackColor = true;
            this.radioButtonSyncMonthly.CheckedChanged += new System.EventHandler(this.radioButtonSyncMonthly_CheckedChanged);
            // 
            // radioButtonSyncWeekly
            // 
            this.radioButtonSyncWeekly.AutoSize = true;
            this.radioButtonSyncWeekly.Location = new System.Drawing.Point(236, 33);
            this.radioButtonSyncWeekly.Name = "radioButtonSyncWeekly";
            this.radioButtonSyncWeekly.Size = new System.Drawing.Size(61, 17);
            this.radioButtonSyncWeekly.TabIndex = 2;
            this.radioButtonSyncWeekly.TabStop = true;
            this.radioButtonSyncWeekly.Text = "Weekly";
            this.radioButtonSyncWeekly.UseVisualStyleBackColor = true;
            this.radioButtonSyncWeekly.CheckedChanged += new System.EventHandler(this.radioButtonSyncWeekly_CheckedChanged);
            // 
            // radioButtonSyncDaily
            // 
            this.radioButtonSyncDaily.AutoSize = true;
            this.radioButtonSyncDaily.Location = new System.Drawing.Point(182, 33);
            this.radioButtonSyncDaily.Name = "radioButtonSyncDaily";
            this.radioButtonSyncDaily.Size = new System.Drawing.Size(48, 17);
            this.radioButtonSyncDaily.TabIndex = 1;
            this.radioButtonSyncDaily.TabStop = true;
            this.radioButtonSyncDaily.Text = "Daily";
            this.radioButtonSyncDaily.UseVisualStyleBackColor = true;
            this.radioButtonSyncDaily.CheckedChanged += new System.EventHandler(this.radioButtonSyncDaily_CheckedChanged);
            // 
            // radioButtonSyncNone
            // 
            this.radioButtonSyncNone.AutoSize = true;
            this.radioButtonSyncNone.Location = new System.Drawing.Point(122, 33);
            this.radioButtonSyncNone.Name = "radioButtonSyncNone";
            this.radioButtonSyncNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonSyncNone.TabIndex = 0;
            this.radioButtonSyncNone.TabStop = true;
            this.radioButtonSyncNone.Text = "None";
            this.radioButtonSyncNone.UseVisualStyleBackColor = true;
            // 
            // tabPageDayLight
            // 
            this.tabPageDayLight.Controls.Add(this.groupBoxDaylight);
            this.tabPageDayLight.Location = new System.Drawing.Point(4, 25);
            this.tabPageDayLight.Name = "tabPageDayLight";
            this.tabPageDayLight.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDayLight.Size = new System.Drawing.Size(444, 214);
            this.tabPageDayLight.TabIndex = 2;
            this.tabPageDayLight.Text = "Sunrise/Sunset";
            this.tabPageDayLight.UseVisualStyleBackColor = true;
            // 
            // groupBoxDaylight
            // 
            this.groupBoxDaylight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDaylight.Controls.Add(this.checkBoxGSMLocate);
            this.groupBoxDaylight.Controls.Add(this.labelSunsetUnit);
            this.groupBoxDaylight.Controls.Add(this.labelLonUnit);
            this.groupBoxDaylight.Controls.Add(this.labelSunriseUnit);
            this.groupBoxDaylight.Controls.Add(this.labelLatUnit);
            this.groupBoxDaylight.Controls.Add(this.numericUpDownSunriseOffset);
            this.groupBoxDaylight.Controls.Add(this.labelSunset);
            this.groupBoxDaylight.Controls.Add(this.radioButtonDaylightCalculate);
            this.groupBoxDaylight.Controls.Add(this.labelSunrise);
            this.groupBoxDaylight.Controls.Add(this.labelLongitude);
            this.groupBoxDaylight.Controls.Add(this.numericUpDownSunsetOffset);
            this.groupBoxDaylight.Controls.Add(this.radioButtonDaylightManual);
            this.groupBoxDaylight.Controls.Add(this.numericUpDownLongitude);
            this.groupBoxDaylight.Controls.Add(this.labelLatitude);
            this.groupBoxDaylight.Controls.Add(this.radioButtonDaylightDisabled);
            this.groupBoxDaylight.Controls.Add(this.numericUpDownLatitude);
            this.groupBoxDaylight.Location = new System.Drawing.Point(6, 12);
            this.groupBoxDaylight.Name = "groupBoxDaylight";
            this.groupBoxDaylight.Size = new System.Drawing.Size(432, 195);
            this.groupBoxDaylight.TabIndex = 185;
            this.groupBoxDaylight.TabStop = false;
            this.groupBoxDaylight.Text = "Sunrise/Sunset Events";
            // 
            // checkBoxGSMLocate
            // 
            this.checkBoxGSMLocate.AutoSize = true;
            this.checkBoxGSMLocate.Enabled = false;
            this.checkBoxGSMLocate.Location = new System.Drawing.Point(10, 83);
            this.checkBoxGSMLocate.Name = "checkBoxGSMLocate";
            this.checkBoxGSMLocate.Size = new System.Drawing.Size(115, 17);
            this.checkBoxGSMLocate.TabIndex = 182;
            this.checkBoxGSMLocate.Text = "Locate from GPRS";
            this.checkBoxGSMLocate.UseVisualStyleBackColor = true;
            this.checkBoxGSMLocate.CheckedChanged += new System.EventHandler(this.checkBoxGSMLocate_CheckedChanged);
            // 
            // labelSunsetUnit
            // 
            this.labelSunsetUnit.AutoSize = true;
            this.labelSunsetUnit.Enabled = false;
            this.labelSunsetUnit.Location = new System.Drawing.Point(329, 163);
            this.labelSunsetUnit.Name = "labelSunsetUnit";
            this.labelSunsetUnit.Size = new System.Drawing.Size(44, 13);
            this.labelSunsetUnit.TabIndex = 181;
            this.labelSunsetUnit.Text = "Minutes";
            // 
            // labelLonUnit
            // 
            this.labelLonUnit.AutoSize = true;
            this.labelLonUnit.Enabled = false;
            this.labelLonUnit.Location = new System.Drawing.Point(329, 101);
            this.labelLonUnit.Name = "labelLonUnit";
            this.labelLonUnit.Size = new System.Drawing.Size(88, 13);
            this.labelLonUnit.TabIndex = 175;
            this.labelLonUnit.Text = "Decimal Degrees";
            // 
            // labelSunriseUnit
            // 
            this.labelSunriseUnit.AutoSize = true;
            this.labelSunriseUnit.Enabled = false;
            this.labelSunriseUnit.Location = new System.Drawing.Point(329, 136);
            this.labelSunriseUnit.Name = "labelSunriseUnit";
            this.labelSunriseUnit.Size = new System.Drawing.Size(44, 13);
            this.labelSunriseUnit.TabIndex = 180;
            this.labelSunriseUnit.Text = "Minutes";
            // 
            // labelLatUnit
            // 
            this.labelLatUnit.AutoSize = true;
            this.labelLatUnit.Enabled = false;
            this.labelLatUnit.Location = new System.Drawing.Point(329, 72);
            this.labelLatUnit.Name = "labelLatUnit";
            this.labelLatUnit.Size = new System.Drawing.Size(88, 13);
            this.labelLatUnit.TabIndex = 174;
            this.labelLatUnit.Text = "Decimal Degrees";
            // 
            // numericUpDownSunriseOffset
            // 
            this.numericUpDownSunriseOffset.Enabled = false;
            this.numericUpDownSunriseOffset.Location = new System.Drawing.Point(225, 134);
            this.numericUpDownSunriseOffset.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numericUpDownSunriseOffset.Minimum = new decimal(new int[] {
            1440,
            0,
            0,
            -2147483648});
            this.numericUpDownSunriseOffset.Name = "numericUpDownSunriseOffset";
            this.numericUpDownSunriseOffset.Size = new System.Drawing.Size(98, 20);
            this.numericUpDownSunriseOffset.TabIndex = 176;
            this.numericUpDownSunriseOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSunset
            // 
            this.labelSunset.AutoSize = true;
            this.labelSunset.Enabled = false;
            this.labelSunset.Location = new System.Drawing.Point(98, 163);
            this.labelSunset.Name = "labelSunset";
            this.labelSunset.Size = new System.Drawing.Size(102, 13);
            this.labelSunset.TabIndex = 179;
            this.labelSunset.Text = "Sunset Event Offset";
            // 
            // radioButtonDaylightCalculate
            // 
            this.radioButtonDaylightCalculate.AutoSize = true;
            this.radioButtonDaylightCalculate.Location = new System.Drawing.Point(252, 33);
            this.radioButtonDaylightCalculate.Name = "radioButtonDaylightCalculate";
            this.radioButtonDaylightCalculate.Size = new System.Drawing.Size(142, 17);
            this.radioButtonDaylightCalculate.TabIndex = 3;
            this.radioButtonDaylightCalculate.TabStop = true;
            this.radioButtonDaylightCalculate.Text = "Calculated from Location";
            this.radioButtonDaylightCalculate.UseVisualStyleBackColor = true;
            this.radioButtonDaylightCalculate.CheckedChanged += new System.EventHandler(this.radioButtonDaylightCalculate_CheckedChanged);
            // 
            // labelSunrise
            // 
            this.labelSunrise.AutoSize = true;
            this.labelSunrise.Enabled = false;
            this.labelSunrise.Location = new System.Drawing.Point(98, 136);
            this.labelSunrise.Name = "labelSunrise";
            this.labelSunrise.Size = new System.Drawing.Size(104, 13);
            this.labelSunrise.TabIndex = 177;
            this.labelSunrise.Text = "Sunrise Event Offset";
            // 
            // labelLongitude
            // 
            this.labelLongitude.AutoSize = true;
            this.labelLongitude.Enabled = false;
            this.labelLongitude.Location = new System.Drawing.Point(155, 101);
            this.labelLongitude.Name = "labelLongitude";
            this.labelLongitude.Size = new System.Drawing.Size(54, 13);
            this.labelLongitude.TabIndex = 168;
            this.labelLongitude.Text = "Longitude";
            // 
            // numericUpDownSunsetOffset
            // 
            this.numericUpDownSunsetOffset.Enabled = false;
            this.numericUpDownSunsetOffset.Location = new System.Drawing.Point(225, 163);
            this.numericUpDownSunsetOffset.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numericUpDownSunsetOffset.Minimum = new decimal(new int[] {
            1440,
            0,
            0,
            -2147483648});
            this.numericUpDownSunsetOffset.Name = "numericUpDownSunsetOffset";
            this.numericUpDownSunsetOffset.Size = new System.Drawing.Size(98, 20);
            this.numericUpDownSunsetOffset.TabIndex = 178;
            this.numericUpDownSunsetOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radioButtonDaylightManual
            // 
            this.radioButtonDaylightManual.AutoSize = true;
            this.radioButtonDaylightManual.Location = new System.Drawing.Point(96, 33);
            this.radioButtonDaylightManual.Name = "radioButtonDaylightManual";
            this.radioButtonDaylightManual.Size = new System.Drawing.Size(150, 17);
            this.radioButtonDaylightManual.TabIndex = 2;
            this.radioButtonDaylightManual.TabStop = true;
            this.radioButtonDaylightManual.Text = "Fixed (offset from midnight)";
            this.radioButtonDaylightManual.UseVisualStyleBackColor = true;
            this.radioButtonDaylightManual.CheckedChanged += new System.EventHandler(this.radioButtonDaylightManual_CheckedChanged);
            // 
            // numericUpDownLongitude
            // 
            this.numericUpDownLongitude.DecimalPlaces = 5;
            this.numericUpDownLongitude.Enabled = false;
            this.numericUpDownLongitude.Location = new System.Drawing.Point(225, 99);
            this.numericUpDownLongitude.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDownLongitude.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDownLongitude.Name = "numericUpDownLongitude";
            this.numericUpDownLongitude.Size = new System.Drawing.Size(98, 20);
            this.numericUpDownLongitude.TabIndex = 167;
            this.numericUpDownLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelLatitude
            // 
            this.labelLatitude.AutoSize = true;
            this.labelLatitude.Enabled = false;
            this.labelLatitude.Location = new System.Drawing.Point(155, 72);
            this.labelLatitude.Name = "labelLatitude";
            this.labelLatitude.Size = new System.Drawing.Size(45, 13);
            this.labelLatitude.TabIndex = 166;
            this.labelLatitude.Text = "Latitude";
            // 
            // radioButtonDaylightDisabled
            // 
            this.radioButtonDaylightDisabled.AutoSize = true;
            this.radioButtonDaylightDisabled.Location = new System.Drawing.Point(10, 33);
            this.radioButtonDaylightDisabled.Name = "radioButtonDaylightDisabled";
            this.radioButtonDaylightDisabled.Size = new System.Drawing.Size(66, 17);
            this.radioButtonDaylightDisabled.TabIndex = 1;
            this.radioButtonDaylightDisabled.TabStop = true;
            this.radioButtonDaylightDisabled.Text = "Disabled";
            this.radioButtonDaylightDisabled.UseVisualStyleBackColor = true;
            this.radioButtonDaylightDisabled.CheckedChanged += new System.EventHandler(this.radioButtonDaylightDisabled_CheckedChanged);
            // 
            // numericUpDownLatitude
            // 
            this.numericUpDownLatitude.DecimalPlaces = 5;
            this.numericUpDownLatitude.Enabled = false;
            this.numericUpDownLatitude.Location = new System.Drawing.Point(225, 70);
            this.numericUpDownLatitude.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDownLatitude.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDownLatitude.Name = "numericUpDownLatitude";
            this.numericUpDownLatitude.Size = new System.Drawing.Size(98, 20);
            this.numericUpDownLatitude.TabIndex = 165;
            this.numericUpDownLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 302);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 180;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(327, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(133, 13);
            this.labelDescription.TabIndex = 181;
            this.labelDescription.Text = "Configure Real Time Clock";
            // 
            // RtcDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 337);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RtcDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RtcDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxDST.ResumeLayout(false);
            this.groupBoxDST.PerformLayout();
            this.groupBoxTimezone.ResumeLayout(false);
            this.groupBoxTimezone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGMTOffset)).EndInit();
            this.tabPageClockSync.ResumeLayout(false);
            this.groupBoxManualSync.ResumeLayout(false);
            this.groupBoxManualSync.PerformLayout();
            this.groupBoxAutoSync.ResumeLayout(false);
            this.groupBoxAutoSync.PerformLayout();
            this.tabPageDayLight.ResumeLayout(false);
            this.groupBoxDaylight.ResumeLayout(false);
            this.groupBoxDaylight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSunriseOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSunsetOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLongitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLatitude)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.Button buttonSyncClock;
        private System.Windows.Forms.DateTimePicker dateTimePickerRtc;
        private System.Windows.Forms.TabPage tabPageClockSync;
        private System.Windows.Forms.TabPage tabPageDayLight;
        private System.Windows.Forms.Label labelLongitude;
        private System.Windows.Forms.NumericUpDown numericUpDownLongitude;
        private System.Windows.Forms.Label labelLatitude;
        private System.Windows.Forms.NumericUpDown numericUpDownLatitude;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.GroupBox groupBoxManualSync;
        private System.Windows.Forms.GroupBox groupBoxAutoSync;
        private System.Windows.Forms.RadioButton radioButtonSyncMonthly;
        private System.Windows.Forms.RadioButton radioButtonSyncWeekly;
        private System.Windows.Forms.RadioButton radioButtonSyncDaily;
        private System.Windows.Forms.RadioButton radioButtonSyncNone;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxTimezone;
        private System.Windows.Forms.CheckBox checkBoxIgnoreTimezone;
        private System.Windows.Forms.Label labelGMTOffsetUnit;
        private System.Windows.Forms.NumericUpDown numericUpDownGMTOffset;
        private System.Windows.Forms.Label labelTimezone;
        private System.Windows.Forms.GroupBox groupBoxDaylight;
        private System.Windows.Forms.CheckBox checkBoxGSMLocate;
        private System.Windows.Forms.Label labelSunsetUnit;
        private System.Windows.Forms.Label labelLonUnit;
        private System.Windows.Forms.Label labelSunriseUnit;
        private System.Windows.Forms.Label labelLatUnit;
        private System.Windows.Forms.NumericUpDown numericUpDownSunriseOffset;
        private System.Windows.Forms.Label labelSunset;
        private System.Windows.Forms.RadioButton radioButtonDaylightCalculate;
        private System.Windows.Forms.Label labelSunrise;
        private System.Windows.Forms.NumericUpDown numericUpDownSunsetOffset;
        private System.Windows.Forms.RadioButton radioButtonDaylightManual;
        private System.Windows.Forms.RadioButton radioButtonDaylightDisabled;
        private System.Windows.Forms.ComboBox comboBoxTimeZone;
        private System.Windows.Forms.GroupBox groupBoxDST;
        private System.Windows.Forms.CheckBox checkBoxDST;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.RadioButton radioButtonSyncDatetime;
        private System.Windows.Forms.RadioButton radioButtonSyncPC;
        private System.Windows.Forms.Label labelRtuDst;
    }
}
