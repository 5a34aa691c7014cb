namespace BraroVan.ProjectModel.DataForms {
    partial class RtcTriggerDataForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxInfo = new System.Windows.Forms.GroupBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.textBoxLabelLine1 = new System.Windows.Forms.TextBox();
            this.textBoxLabelLine2 = new System.Windows.Forms.TextBox();
            this.groupBoxSchedule = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableSchedule = new System.Windows.Forms.CheckBox();
            this.labelStopSchedule = new System.Windows.Forms.Label();
            this.labelStartSchedule = new System.Windows.Forms.Label();
            this.dateTimePickerStopSchedule = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartSchedule = new System.Windows.Forms.DateTimePicker();
            this.groupBoxCounterTyper = new System.Windows.Forms.GroupBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.labelSlotTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDownSlotSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelSlotTime = new System.Windows.Forms.Label();
            this.tabPageCycle = new System.Windows.Forms.TabPage();
            this.groupBoxCycleTrigger = new System.Windows.Forms.GroupBox();
            this.labelTriggerDailyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownDailySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDailyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDailyHours = new System.Windows.Forms.NumericUpDown();
            this.labelTriggerDailyOffset = new System.Windows.Forms.Label();
            this.radioButtonTriggerDaily = new System.Windows.Forms.RadioButton();
            this.labelTriggerWeeklyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownWeeklySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWeeklyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWeeklyHours = new System.Windows.Forms.NumericUpDown();
            this.labelTriggerWeeklyOffset = new System.Windows.Forms.Label();
            this.labelTriggerPeriodicOffset = new System.Windows.Forms.Label();
            this.labelTriggerPeriodicOffsetSeconds = new System.Windows.Forms.Label();
            this.numericUpDownPeriodicOffsetSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelTriggerYearlyOffsetDay = new System.Windows.Forms.Label();
            this.labelTriggerMonthlyOffsetDay = new System.Windows.Forms.Label();
            this.labelTriggerYearlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownYearlyDays = new System.Windows.Forms.NumericUpDown();
            this.labelTriggerMonthlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownMonthlyDays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYearlySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYearlyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYearlyHours = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMonthlySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMonthlyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMonthlyHours = new System.Windows.Forms.NumericUpDown();
            this.labelTriggerWeekly = new System.Windows.Forms.Label();
            this.labelTriggerMonthlyOffset = new System.Windows.Forms.Label();
            this.radioButtonTriggerYearly = new System.Windows.Forms.RadioButton();
            this.labelTriggerYearlyOffset = new System.Windows.Forms.Label();
            this.radioButtonTriggerMonthly = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerWeekly6 = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerWeekly5 = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerWeekly4 = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerWeekly3 = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerWeekly2 = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerWeekly1 = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerWeekly0 = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggerPeriod = new System.Windows.Forms.RadioButton();
            this.numericUpDownCycleSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelPeriodicUnit = new System.Windows.Forms.Label();
            this.labelTriggerPeriodic = new System.Windows.Forms.Label();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxInfo.SuspendLayout();
            this.groupBoxSchedule.SuspendLayout();
            this.groupBoxCounterTyper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlotSeconds)).BeginInit();
            this.tabPageCycle.SuspendLayout();
            this.groupBoxCycleTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDailySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDailyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDailyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeeklySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeeklyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeeklyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriodicOffsetSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlyDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCycleSeconds)).BeginInit();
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
            this.textBoxLabel.Text = "TRG";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(399, 324);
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
            this.buttonApply.Location = new System.Drawing.Point(293, 324);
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
            this.tabControlOptions.Controls.Add(this.tabPageCycle);
            this.tabControlOptions.Location = new System.Drawing.Point(7, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(497, 265);
            this.tabControlOptions.TabIndex = 156;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxInfo);
            this.tabPageGeneral.Controls.Add(this.groupBoxSchedule);
            this.tabPageGeneral.Controls.Add(this.groupBoxCounterTyper);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(489, 236);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxInfo
            // 
            this.groupBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInfo.Controls.Add(this.labelInfo);
            this.groupBoxInfo.Controls.Add(this.textBoxLabelLine1);
            this.groupBoxInfo.Controls.Add(this.textBoxLabelLine2);
            this.groupBoxInfo.Location = new System.Drawing.Point(6, 179);
            this.groupBoxInfo.Name = "groupBoxInfo";
            this.groupBoxInfo.Size = new System.Drawing.Size(476, 51);
            this.groupBoxInfo.TabIndex = 174;
            this.groupBoxInfo.TabStop = false;
            this.groupBoxInfo.Text = "Block Info";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(79, 22);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(134, 13);
            this.labelInfo.TabIndex = 163;
            this.labelInfo.Text = "Block Function Description";
            // 
            // textBoxLabelLine1
            // 
            this.textBoxLabelLine1.Location = new System.Drawing.Point(219, 19);
            this.textBoxLabelLine1.MaxLength = 16;
            this.textBoxLabelLine1.Name = "textBoxLabelLine1";
            this.textBoxLabelLine1.Size = new System.Drawing.Size(111, 20);
            this.textBoxLabelLine1.TabIndex = 162;
            // 
            // textBoxLabelLine2
            // 
            this.textBoxLabelLine2.Location = new System.Drawing.Point(336, 19);
            this.textBoxLabelLine2.MaxLength = 16;
            this.textBoxLabelLine2.Name = "textBoxLabelLine2";
            this.textBoxLabelLine2.Size = new System.Drawing.Size(111, 20);
            this.textBoxLabelLine2.TabIndex = 164;
            // 
            // groupBoxSchedule
            // 
            this.groupBoxSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSchedule.Controls.Add(this.checkBoxEnableSchedule);
            this.groupBoxSchedule.Controls.Add(this.labelStopSchedule);
            this.groupBoxSchedule.Controls.Add(this.labelStartSchedule);
            this.groupBoxSchedule.Controls.Add(this.dateTimePickerStopSchedule);
            this.groupBoxSchedule.Controls.Add(this.dateTimePickerStartSchedule);
            this.groupBoxSchedule.Location = new System.Drawing.Point(7, 98);
            this.groupBoxSchedule.Name = "groupBoxSchedule";
            this.groupBoxSchedule.Size = new System.Drawing.Size(476, 75);
            this.groupBoxSchedule.TabIndex = 173;
            this.groupBoxSchedule.TabStop = false;
            this.groupBoxSchedule.Text = "Trigger Schedule ";
            // 
            // checkBoxEnableSchedule
            // 
            this.checkBoxEnableSchedule.AutoSize = true;
            this.checkBoxEnableSchedule.Location = new System.Drawing.Point(21, 24);
            this.checkBoxEnableSchedule.Name = "checkBoxEnableSchedule";
            this.checkBoxEnableSchedule.Size = new System.Drawing.Size(106, 17);
            this.checkBoxEnableSchedule.TabIndex = 114;
            this.checkBoxEnableSchedule.Text = "Activation Period";
            this.checkBoxEnableSchedule.UseVisualStyleBackColor = true;
            this.checkBoxEnableSchedule.CheckedChanged += new System.EventHandler(this.checkBoxEnableSchedule_CheckedChanged);
            // 
            // labelStopSchedule
            // 
            this.labelStopSchedule.AutoSize = true;
            this.labelStopSchedule.Enabled = false;
            this.labelStopSchedule.Location = new System.Drawing.Point(206, 50);
            this.labelStopSchedule.Name = "labelStopSchedule";
            this.labelStopSchedule.Size = new System.Drawing.Size(29, 13);
            this.labelStopSchedule.TabIndex = 113;
            this.labelStopSchedule.Text = "Stop";
            // 
            // labelStartSchedule
            // 
            this.labelStartSchedule.AutoSize = true;
            this.labelStartSchedule.Enabled = false;
            this.labelStartSchedule.Location = new System.Drawing.Point(206, 23);
            this.labelStartSchedule.Name = "labelStartSchedule";
            this.labelStartSchedule.Size = new System.Drawing.Size(29, 13);
            this.labelStartSchedule.TabIndex = 112;
            this.labelStartSchedule.Text = "Start";
            // 
            // dateTimePickerStopSchedule
            // 
            this.dateTimePickerStopSchedule.CustomFormat = "ddd dd/MM/yyyy HH:mm:ss";
            this.dateTimePickerStopSchedule.Enabled = false;
            this.dateTimePickerStopSchedule.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStopSchedule.Location = new System.Drawing.Point(247, 44);
            this.dateTimePickerStopSchedule.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerStopSchedule.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerStopSchedule.Name = "dateTimePickerStopSchedule";
            this.dateTimePickerStopSchedule.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerStopSchedule.TabIndex = 111;
            // 
            // dateTimePickerStartSchedule
            // 
            this.dateTimePickerStartSchedule.CustomFormat = "ddd dd/MM/yyyy HH:mm:ss";
            this.dateTimePickerStartSchedule.Enabled = false;
            this.dateTimePickerStartSchedule.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartSchedule.Location = new System.Drawing.Point(247, 18);
            this.dateTimePickerStartSchedule.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerStartSchedule.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerStartSchedule.Name = "dateTimePickerStartSchedule";
            this.dateTimePickerStartSchedule.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerStartSchedule.TabIndex = 110;
            // 
            // groupBoxCounterTyper
            // 
            this.groupBoxCounterTyper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCounterTyper.Controls.Add(this.labelMode);
            this.groupBoxCounterTyper.Controls.Add(this.comboBoxMode);
            this.groupBoxCounterTyper.Controls.Add(this.labelSlotTimeUnit);
            this.groupBoxCounterTyper.Controls.Add(this.numericUpDownSlotSeconds);
            this.groupBoxCounterTyper.Controls.Add(this.labelSlotTime);
            this.groupBoxCounterTyper.Location = new System.Drawing.Point(6, 6);
            this.groupBoxCounterTyper.Name = "groupBoxCounterTyper";
            this.groupBoxCounterTyper.Size = new System.Drawing.Size(476, 86);
            this.groupBoxCounterTyper.TabIndex = 110;
            this.groupBoxCounterTyper.TabStop = false;
            this.groupBoxCounterTyper.Text = "Trigger Function";
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Enabled = false;
            this.labelMode.Location = new System.Drawing.Point(19, 53);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(89, 13);
            this.labelMode.TabIndex = 174;
            this.labelMode.Text = "Application Mode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Enabled = false;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Location = new System.Drawing.Point(252, 50);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(195, 21);
            this.comboBoxMode.TabIndex = 173;
            // 
            // labelSlotTimeUnit
            // 
            this.labelSlotTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSlotTimeUnit.AutoSize = true;
            this.labelSlotTimeUnit.Location = new System.Drawing.Point(379, 26);
            this.labelSlotTimeUnit.Name = "labelSlotTimeUnit";
            this.labelSlotTimeUnit.Size = new System.Drawing.Size(49, 13);
            this.labelSlotTimeUnit.TabIndex = 172;
            this.labelSlotTimeUnit.Text = "Seconds";
            // 
            // numericUpDownSlotSeconds
            // 
            this.numericUpDownSlotSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownSlotSeconds.Location = new System.Drawing.Point(253, 24);
            this.numericUpDownSlotSeconds.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.numericUpDownSlotSeconds.Name = "numericUpDownSlotSeconds";
            this.numericUpDownSlotSeconds.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownSlotSeconds.TabIndex = 171;
            this.numericUpDownSlotSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSlotSeconds.Leave += new System.EventHandler(this.numericUpDownSlotMinutes_Leave);
            // 
            // labelSlotTime
            // 
            this.labelSlotTime.AutoSize = true;
            this.labelSlotTime.Location = new System.Drawing.Point(19, 26);
            this.labelSlotTime.Name = "labelSlotTime";
            this.labelSlotTime.Size = new System.Drawing.Size(73, 13);
            this.labelSlotTime.TabIndex = 170;
            this.labelSlotTime.Text = "Trigger Period";
            // 
            // tabPageCycle
            // 
            this.tabPageCycle.Controls.Add(this.groupBoxCycleTrigger);
            this.tabPageCycle.Location = new System.Drawing.Point(4, 25);
            this.tabPageCycle.Name = "tabPageCycle";
            this.tabPageCycle.Size = new System.Drawing.Size(489, 236);
            this.tabPageCycle.TabIndex = 1;
            this.tabPageCycle.Text = "Cycle Trigger";
            this.tabPageCycle.UseVisualStyleBackColor = true;
            // 
            // groupBoxCycleTrigger
            // 
            this.groupBoxCycleTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerDailyOffsetTime);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownDailySeconds);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownDailyMinutes);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownDailyHours);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerDailyOffset);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerDaily);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerWeeklyOffsetTime);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownWeeklySeconds);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownWeeklyMinutes);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownWeeklyHours);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerWeeklyOffset);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerPeriodicOffset);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerPeriodicOffsetSeconds);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownPeriodicOffsetSeconds);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerYearlyOffsetDay);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerMonthlyOffsetDay);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerYearlyOffsetTime);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownYearlyDays);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerMonthlyOffsetTime);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownMonthlyDays);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownYearlySeconds);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownYearlyMinutes);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownYearlyHours);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownMonthlySeconds);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownMonthlyMinutes);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownMonthlyHours);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerWeekly);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerMonthlyOffset);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerYearly);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerYearlyOffset);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerMonthly);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerWeekly6);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerWeekly5);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerWeekly4);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerWeekly3);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerWeekly2);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerWeekly1);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerWeekly0);
            this.groupBoxCycleTrigger.Controls.Add(this.radioButtonTriggerPeriod);
            this.groupBoxCycleTrigger.Controls.Add(this.numericUpDownCycleSeconds);
            this.groupBoxCycleTrigger.Controls.Add(this.labelPeriodicUnit);
            this.groupBoxCycleTrigger.Controls.Add(this.labelTriggerPeriodic);
            this.groupBoxCycleTrigger.Location = new System.Drawing.Point(6, 6);
            this.groupBoxCycleTrigger.Name = "groupBoxCycleTrigger";
            this.groupBoxCycleTrigger.Size = new System.Drawing.Size(476, 227);
            this.groupBoxCycleTrigger.TabIndex = 129;
            this.groupBoxCycleTrigger.TabStop = false;
            this.groupBoxCycleTrigger.Text = "Period Cycle Trigger";
            // 
            // labelTriggerDailyOffsetTime
            // 
            this.labelTriggerDailyOffsetTime.AutoSize = true;
            this.labelTriggerDailyOffsetTime.Enabled = false;
            this.labelTriggerDailyOffsetTime.Location = new System.Drawing.Point(424, 61);
            this.labelTriggerDailyOffsetTime.Name = "labelTriggerDailyOffsetTime";
            this.labelTriggerDailyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelTriggerDailyOffsetTime.TabIndex = 229;
            this.labelTriggerDailyOffsetTime.Text = "Time";
            // 
            // numericUpDownDailySeconds
            // 
            this.numericUpDownDailySeconds.Enabled = false;
            this.numericUpDownDailySeconds.Location = new System.Drawing.Point(378, 59);
            this.numericUpDownDailySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDailySeconds.Name = "numericUpDownDailySeconds";
            this.numericUpDownDailySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDailySeconds.TabIndex = 228;
            this.numericUpDownDailySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDailyMinutes
            // 
            this.numericUpDownDailyMinutes.Enabled = false;
            this.numericUpDownDailyMinutes.Location = new System.Drawing.Point(332, 59);
            this.numericUpDownDailyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDailyMinutes.Name = "numericUpDownDailyMinutes";
            this.numericUpDownDailyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDailyMinutes.TabIndex = 227;
            this.numericUpDownDailyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDailyHours
            // 
            this.numericUpDownDailyHours.Enabled = false;
            this.numericUpDownDailyHours.Location = new System.Drawing.Point(286, 59);
            this.numericUpDownDailyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownDailyHours.Name = "numericUpDownDailyHours";
            this.numericUpDownDailyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDailyHours.TabIndex = 226;
            this.numericUpDownDailyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTriggerDailyOffset
            // 
            this.labelTriggerDailyOffset.AutoSize = true;
            this.labelTriggerDailyOffset.Enabled = false;
            this.labelTriggerDailyOffset.Location = new System.Drawing.Point(79, 61);
            this.labelTriggerDailyOffset.Name = "labelTriggerDailyOffset";
            this.labelTriggerDailyOffset.Size = new System.Drawing.Size(93, 13);
            this.labelTriggerDailyOffset.TabIndex = 225;
            this.labelTriggerDailyOffset.Text = "Send Trigger After";
            // 
            // radioButtonTriggerDaily
            // 
            this.radioButtonTriggerDaily.AutoSize = true;
            this.radioButtonTriggerDaily.Location = new System.Drawing.Point(14, 59);
            this.radioButtonTriggerDaily.Name = "radioButtonTriggerDaily";
            this.radioButtonTriggerDaily.Size = new System.Drawing.Size(48, 17);
            this.radioButtonTriggerDaily.TabIndex = 224;
            this.radioButtonTriggerDaily.Text = "Daily";
            this.radioButtonTriggerDaily.UseVisualStyleBackColor = true;
            this.radioButtonTriggerDaily.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // labelTriggerWeeklyOffsetTime
            // 
            this.labelTriggerWeeklyOffsetTime.AutoSize = true;
            this.labelTriggerWeeklyOffsetTime.Enabled = false;
            this.labelTriggerWeeklyOffsetTime.Location = new System.Drawing.Point(423, 118);
            this.labelTriggerWeeklyOffsetTime.Name = "labelTriggerWeeklyOffsetTime";
            this.labelTriggerWeeklyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelTriggerWeeklyOffsetTime.TabIndex = 223;
            this.labelTriggerWeeklyOffsetTime.Text = "Time";
            // 
            // numericUpDownWeeklySeconds
            // 
            this.numericUpDownWeeklySeconds.Enabled = false;
            this.numericUpDownWeeklySeconds.Location = new System.Drawing.Point(377, 116);
            this.numericUpDownWeeklySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWeeklySeconds.Name = "numericUpDownWeeklySeconds";
            this.numericUpDownWeeklySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWeeklySeconds.TabIndex = 222;
            this.numericUpDownWeeklySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownWeeklyMinutes
            // 
            this.numericUpDownWeeklyMinutes.Enabled = false;
            this.numericUpDownWeeklyMinutes.Location = new System.Drawing.Point(331, 116);
            this.numericUpDownWeeklyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWeeklyMinutes.Name = "numericUpDownWeeklyMinutes";
            this.numericUpDownWeeklyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWeeklyMinutes.TabIndex = 221;
            this.numericUpDownWeeklyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownWeeklyHours
            // 
            this.numericUpDownWeeklyHours.Enabled = false;
            this.numericUpDownWeeklyHours.Location = new System.Drawing.Point(285, 116);
            this.numericUpDownWeeklyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownWeeklyHours.Name = "numericUpDownWeeklyHours";
            this.numericUpDownWeeklyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWeeklyHours.TabIndex = 220;
            this.numericUpDownWeeklyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTriggerWeeklyOffset
            // 
            this.labelTriggerWeeklyOffset.AutoSize = true;
            this.labelTriggerWeeklyOffset.Enabled = false;
            this.labelTriggerWeeklyOffset.Location = new System.Drawing.Point(78, 118);
            this.labelTriggerWeeklyOffset.Name = "labelTriggerWeeklyOffset";
            this.labelTriggerWeeklyOffset.Size = new System.Drawing.Size(93, 13);
            this.labelTriggerWeeklyOffset.TabIndex = 219;
            this.labelTriggerWeeklyOffset.Text = "Send Trigger After";
            // 
            // labelTriggerPeriodicOffset
            // 
            this.labelTriggerPeriodicOffset.AutoSize = true;
            this.labelTriggerPeriodicOffset.Location = new System.Drawing.Point(310, 27);
            this.labelTriggerPeriodicOffset.Name = "labelTriggerPeriodicOffset";
            this.labelTriggerPeriodicOffset.Size = new System.Drawing.Size(38, 13);
            this.labelTriggerPeriodicOffset.TabIndex = 218;
            this.labelTriggerPeriodicOffset.Text = " Offset";
            // 
            // labelTriggerPeriodicOffsetSeconds
            // 
            this.labelTriggerPeriodicOffsetSeconds.AutoSize = true;
            this.labelTriggerPeriodicOffsetSeconds.Location = new System.Drawing.Point(423, 27);
            this.labelTriggerPeriodicOffsetSeconds.Name = "labelTriggerPeriodicOffsetSeconds";
            this.labelTriggerPeriodicOffsetSeconds.Size = new System.Drawing.Size(49, 13);
            this.labelTriggerPeriodicOffsetSeconds.TabIndex = 217;
            this.labelTriggerPeriodicOffsetSeconds.Text = "Seconds";
            // 
            // numericUpDownPeriodicOffsetSeconds
            // 
            this.numericUpDownPeriodicOffsetSeconds.Location = new System.Drawing.Point(354, 25);
            this.numericUpDownPeriodicOffsetSeconds.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numericUpDownPeriodicOffsetSeconds.Name = "numericUpDownPeriodicOffsetSeconds";
            this.numericUpDownPeriodicOffsetSeconds.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownPeriodicOffsetSeconds.TabIndex = 216;
            this.numericUpDownPeriodicOffsetSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTriggerYearlyOffsetDay
            // 
            this.labelTriggerYearlyOffsetDay.AutoSize = true;
            this.labelTriggerYearlyOffsetDay.Enabled = false;
            this.labelTriggerYearlyOffsetDay.Location = new System.Drawing.Point(238, 189);
            this.labelTriggerYearlyOffsetDay.Name = "labelTriggerYearlyOffsetDay";
            this.labelTriggerYearlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelTriggerYearlyOffsetDay.TabIndex = 215;
            this.labelTriggerYearlyOffsetDay.Text = "Days";
            // 
            // labelTriggerMonthlyOffsetDay
            // 
            this.labelTriggerMonthlyOffsetDay.AutoSize = true;
            this.labelTriggerMonthlyOffsetDay.Enabled = false;
            this.labelTriggerMonthlyOffsetDay.Location = new System.Drawing.Point(238, 154);
            this.labelTriggerMonthlyOffsetDay.Name = "labelTriggerMonthlyOffsetDay";
            this.labelTriggerMonthlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelTriggerMonthlyOffsetDay.TabIndex = 214;
            this.labelTriggerMonthlyOffsetDay.Text = "Days";
            // 
            // labelTriggerYearlyOffsetTime
            // 
            this.labelTriggerYearlyOffsetTime.AutoSize = true;
            this.labelTriggerYearlyOffsetTime.Enabled = false;
            this.labelTriggerYearlyOffsetTime.Location = new System.Drawing.Point(423, 189);
            this.labelTriggerYearlyOffsetTime.Name = "labelTriggerYearlyOffsetTime";
            this.labelTriggerYearlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelTriggerYearlyOffsetTime.TabIndex = 212;
            this.labelTriggerYearlyOffsetTime.Text = "Time";
            // 
            // numericUpDownYearlyDays
            // 
            this.numericUpDownYearlyDays.Enabled = false;
            this.numericUpDownYearlyDays.Location = new System.Drawing.Point(182, 187);
            this.numericUpDownYearlyDays.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
            this.numericUpDownYearlyDays.Name = "numericUpDownYearlyDays";
            this.numericUpDownYearlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownYearlyDays.TabIndex = 211;
            this.numericUpDownYearlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTriggerMonthlyOffsetTime
            // 
            this.labelTriggerMonthlyOffsetTime.AutoSize = true;
            this.labelTriggerMonthlyOffsetTime.Enabled = false;
            this.labelTriggerMonthlyOffsetTime.Location = new System.Drawing.Point(423, 154);
            this.labelTriggerMonthlyOffsetTime.Name = "labelTriggerMonthlyOffsetTime";
            this.labelTriggerMonthlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelTriggerMonthlyOffsetTime.TabIndex = 210;
            this.labelTriggerMonthlyOffsetTime.Text = "Time";
            // 
            // numericUpDownMonthlyDays
            // 
            this.numericUpDownMonthlyDays.Enabled = false;
            this.numericUpDownMonthlyDays.Location = new System.Drawing.Point(182, 152);
            this.numericUpDownMonthlyDays.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownMonthlyDays.Name = "numericUpDownMonthlyDays";
            this.numericUpDownMonthlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownMonthlyDays.TabIndex = 209;
            this.numericUpDownMonthlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownYearlySeconds
            // 
            this.numericUpDownYearlySeconds.Enabled = false;
            this.numericUpDownYearlySeconds.Location = new System.Drawing.Point(377, 187);
            this.numericUpDownYearlySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownYearlySeconds.Name = "numericUpDownYearlySeconds";
            this.numericUpDownYearlySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownYearlySeconds.TabIndex = 208;
            this.numericUpDownYearlySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownYearlyMinutes
            // 
            this.numericUpDownYearlyMinutes.Enabled = false;
            this.numericUpDownYearlyMinutes.Location = new System.Drawing.Point(331, 187);
            this.numericUpDownYearlyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownYearlyMinutes.Name = "numericUpDownYearlyMinutes";
            this.numericUpDownYearlyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownYearlyMinutes.TabIndex = 207;
            this.numericUpDownYearlyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownYearlyHours
            // 
            this.numericUpDownYearlyHours.Enabled = false;
            this.numericUpDownYearlyHours.Location = new System.Drawing.Point(285, 187);
            this.numericUpDownYearlyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownYearlyHours.Name = "numericUpDownYearlyHours";
            this.numericUpDownYearlyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownYearlyHours.TabIndex = 206;
            this.numericUpDownYearlyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownMonthlySeconds
            // 
            this.numericUpDownMonthlySeconds.Enabled = false;
            this.numericUpDownMonthlySeconds.Location = new System.Drawing.Point(377, 152);
            this.numericUpDownMonthlySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownMonthlySeconds.Name = "numericUpDownMonthlySeconds";
            this.numericUpDownMonthlySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownMonthlySeconds.TabIndex = 205;
            this.numericUpDownMonthlySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownMonthlyMinutes
            // 
            this.numericUpDownMonthlyMinutes.Enabled = false;
            this.numericUpDownMonthlyMinutes.Location = new System.Drawing.Point(331, 152);
            this.numericUpDownMonthlyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownMonthlyMinutes.Name = "numericUpDownMonthlyMinutes";
            this.numericUpDownMonthlyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownMonthlyMinutes.TabIndex = 204;
            this.numericUpDownMonthlyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownMonthlyHours
            // 
            this.numericUpDownMonthlyHours.Enabled = false;
            this.numericUpDownMonthlyHours.Location = new System.Drawing.Point(285, 152);
            this.numericUpDownMonthlyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownMonthlyHours.Name = "numericUpDownMonthlyHours";
            this.numericUpDownMonthlyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownMonthlyHours.TabIndex = 203;
            this.numericUpDownMonthlyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTriggerWeekly
            // 
            this.labelTriggerWeekly.AutoSize = true;
            this.labelTriggerWeekly.Location = new System.Drawing.Point(11, 95);
            this.labelTriggerWeekly.Name = "labelTriggerWeekly";
            this.labelTriggerWeekly.Size = new System.Drawing.Size(43, 13);
            this.labelTriggerWeekly.TabIndex = 199;
            this.labelTriggerWeekly.Text = "Weekly";
            // 
            // labelTriggerMonthlyOffset
            // 
            this.labelTriggerMonthlyOffset.AutoSize = true;
            this.labelTriggerMonthlyOffset.Enabled = false;
            this.labelTriggerMonthlyOffset.Location = new System.Drawing.Point(78, 154);
            this.labelTriggerMonthlyOffset.Name = "labelTriggerMonthlyOffset";
            this.labelTriggerMonthlyOffset.Size = new System.Drawing.Size(93, 13);
            this.labelTriggerMonthlyOffset.TabIndex = 197;
            this.labelTriggerMonthlyOffset.Text = "Send Trigger After";
            // 
            // radioButtonTriggerYearly
            // 
            this.radioButtonTriggerYearly.AutoSize = true;
            this.radioButtonTriggerYearly.Location = new System.Drawing.Point(14, 187);
            this.radioButtonTriggerYearly.Name = "radioButtonTriggerYearly";
            this.radioButtonTriggerYearly.Size = new System.Drawing.Size(54, 17);
            this.radioButtonTriggerYearly.TabIndex = 183;
            this.radioButtonTriggerYearly.Text = "Yearly";
            this.radioButtonTriggerYearly.UseVisualStyleBackColor = true;
            this.radioButtonTriggerYearly.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // labelTriggerYearlyOffset
            // 
            this.labelTriggerYearlyOffset.AutoSize = true;
            this.labelTriggerYearlyOffset.Enabled = false;
            this.labelTriggerYearlyOffset.Location = new System.Drawing.Point(78, 189);
            this.labelTriggerYearlyOffset.Name = "labelTriggerYearlyOffset";
            this.labelTriggerYearlyOffset.Size = new System.Drawing.Size(93, 13);
            this.labelTriggerYearlyOffset.TabIndex = 170;
            this.labelTriggerYearlyOffset.Text = "Send Trigger After";
            // 
            // radioButtonTriggerMonthly
            // 
            this.radioButtonTriggerMonthly.AutoSize = true;
            this.radioButtonTriggerMonthly.Location = new System.Drawing.Point(15, 152);
            this.radioButtonTriggerMonthly.Name = "radioButtonTriggerMonthly";
            this.radioButtonTriggerMonthly.Size = new System.Drawing.Size(62, 17);
            this.radioButtonTriggerMonthly.TabIndex = 182;
            this.radioButtonTriggerMonthly.Text = "Monthly";
            this.radioButtonTriggerMonthly.UseVisualStyleBackColor = true;
            this.radioButtonTriggerMonthly.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // radioButtonTriggerWeekly6
            // 
            this.radioButtonTriggerWeekly6.AutoSize = true;
            this.radioButtonTriggerWeekly6.Location = new System.Drawing.Point(409, 93);
            this.radioButtonTriggerWeekly6.Name = "radioButtonTriggerWeekly6";
            this.radioButtonTriggerWeekly6.Size = new System.Drawing.Size(46, 17);
            this.radioButtonTriggerWeekly6.TabIndex = 181;
            this.radioButtonTriggerWeekly6.Text = "SAT";
            this.radioButtonTriggerWeekly6.UseVisualStyleBackColor = true;
            this.radioButtonTriggerWeekly6.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // radioButtonTriggerWeekly5
            // 
            this.radioButtonTriggerWeekly5.AutoSize = true;
            this.radioButtonTriggerWeekly5.Location = new System.Drawing.Point(359, 93);
            this.radioButtonTriggerWeekly5.Name = "radioButtonTriggerWeekly5";
            this.radioButtonTriggerWeekly5.Size = new System.Drawing.Size(42, 17);
            this.radioButtonTriggerWeekly5.TabIndex = 180;
            this.radioButtonTriggerWeekly5.Text = "FRI";
            this.radioButtonTriggerWeekly5.UseVisualStyleBackColor = true;
            this.radioButtonTriggerWeekly5.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // radioButtonTriggerWeekly4
            // 
            this.radioButtonTriggerWeekly4.AutoSize = true;
            this.radioButtonTriggerWeekly4.Location = new System.Drawing.Point(303, 93);
            this.radioButtonTriggerWeekly4.Name = "radioButtonTriggerWeekly4";
            this.radioButtonTriggerWeekly4.Size = new System.Drawing.Size(48, 17);
            this.radioButtonTriggerWeekly4.TabIndex = 179;
            this.radioButtonTriggerWeekly4.Text = "THU";
            this.radioButtonTriggerWeekly4.UseVisualStyleBackColor = true;
            this.radioButtonTriggerWeekly4.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // radioButtonTriggerWeekly3
            // 
            this.radioButtonTriggerWeekly3.AutoSize = true;
            this.radioButtonTriggerWeekly3.Location = new System.Drawing.Point(244, 93);
            this.radioButtonTriggerWeekly3.Name = "radioButtonTriggerWeekly3";
            this.radioButtonTriggerWeekly3.Size = new System.Drawing.Size(51, 17);
            this.radioButtonTriggerWeekly3.TabIndex = 178;
            this.radioButtonTriggerWeekly3.Text = "WED";
            this.radioButtonTriggerWeekly3.UseVisualStyleBackColor = true;
            this.radioButtonTriggerWeekly3.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // radioButtonTriggerWeekly2
            // 
            this.radioButtonTriggerWeekly2.AutoSize = true;
            this.radioButtonTriggerWeekly2.Location = new System.Drawing.Point(189, 93);
            this.radioButtonTriggerWeekly2.Name = "radioButtonTriggerWeekly2";
            this.radioButtonTriggerWeekly2.Size = new System.Drawing.Size(47, 17);
            this.radioButtonTriggerWeekly2.TabIndex = 177;
            this.radioButtonTriggerWeekly2.Text = "TUE";
            this.radioButtonTriggerWeekly2.UseVisualStyleBackColor = true;
            this.radioButtonTriggerWeekly2.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // radioButtonTriggerWeekly1
            // 
            this.radioButtonTriggerWeekly1.AutoSize = true;
            this.radioButtonTriggerWeekly1.Location = new System.Drawing.Point(131, 93);
            this.radioButtonTriggerWeekly1.Name = "radioButtonTriggerWeekly1";
            this.radioButtonTriggerWeekly1.Size = new System.Drawing.Size(50, 17);
            this.radioButtonTriggerWeekly1.TabIndex = 176;
            this.radioButtonTriggerWeekly1.Text = "MON";
            this.radioButtonTriggerWeekly1.UseVisualStyleBackColor = true;
            this.radioButtonTriggerWeekly1.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // radioButtonTriggerWeekly0
            // 
            this.radioButtonTriggerWeekly0.AutoSize = true;
            this.radioButtonTriggerWeekly0.Location = new System.Drawing.Point(75, 93);
            this.radioButtonTriggerWeekly0.Name = "radioButtonTriggerWeekly0";
            this.radioButtonTriggerWeekly0.Size = new System.Drawing.Size(48, 17);
            this.radioButtonTriggerWeekly0.TabIndex = 175;
            this.radioButtonTriggerWeekly0.Text = "SUN";
            this.radioButtonTriggerWeekly0.UseVisualStyleBackColor = true;
            this.radioButtonTriggerWeekly0.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // radioButtonTriggerPeriod
            // 
            this.radioButtonTriggerPeriod.AutoSize = true;
            this.radioButtonTriggerPeriod.Checked = true;
            this.radioButtonTriggerPeriod.Location = new System.Drawing.Point(14, 25);
            this.radioButtonTriggerPeriod.Name = "radioButtonTriggerPeriod";
            this.radioButtonTriggerPeriod.Size = new System.Drawing.Size(63, 17);
            this.radioButtonTriggerPeriod.TabIndex = 174;
            this.radioButtonTriggerPeriod.TabStop = true;
            this.radioButtonTriggerPeriod.Text = "Periodic";
            this.radioButtonTriggerPeriod.UseVisualStyleBackColor = true;
            this.radioButtonTriggerPeriod.CheckedChanged += new System.EventHandler(this.radioButtonTriggerPeriod_CheckedChanged);
            // 
            // numericUpDownCycleSeconds
            // 
            this.numericUpDownCycleSeconds.Location = new System.Drawing.Point(162, 25);
            this.numericUpDownCycleSeconds.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.numericUpDownCycleSeconds.Name = "numericUpDownCycleSeconds";
            this.numericUpDownCycleSeconds.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownCycleSeconds.TabIndex = 172;
            this.numericUpDownCycleSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownCycleSeconds.Leave += new System.EventHandler(this.numericUpDownPeriodicMinutes_Leave);
            // 
            // labelPeriodicUnit
            // 
            this.labelPeriodicUnit.AutoSize = true;
            this.labelPeriodicUnit.Location = new System.Drawing.Point(242, 27);
            this.labelPeriodicUnit.Name = "labelPeriodicUnit";
            this.labelPeriodicUnit.Size = new System.Drawing.Size(49, 13);
            this.labelPeriodicUnit.TabIndex = 171;
            this.labelPeriodicUnit.Text = "Seconds";
            // 
            // labelTriggerPeriodic
            // 
            this.labelTriggerPeriodic.AutoSize = true;
            this.labelTriggerPeriodic.Location = new System.Drawing.Point(79, 27);
            this.labelTriggerPeriodic.Name = "labelTriggerPeriodic";
            this.labelTriggerPeriodic.Size = new System.Drawing.Size(73, 13);
            this.labelTriggerPeriodic.TabIndex = 170;
            this.labelTriggerPeriodic.Text = "Trigger Period";
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 324);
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
            this.labelDescription.Location = new System.Drawing.Point(317, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(183, 13);
            this.labelDescription.TabIndex = 183;
            this.labelDescription.Text = "Configure Periodic and Cyclic Actions";
            // 
            // RtcTriggerDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 359);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RtcTriggerDataForm";
            this.Text = "RtcTriggerDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RtcTriggerDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxInfo.ResumeLayout(false);
            this.groupBoxInfo.PerformLayout();
            this.groupBoxSchedule.ResumeLayout(false);
            this.groupBoxSchedule.PerformLayout();
            this.groupBoxCounterTyper.ResumeLayout(false);
            this.groupBoxCounterTyper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlotSeconds)).EndInit();
            this.tabPageCycle.ResumeLayout(false);
            this.groupBoxCycleTrigger.ResumeLayout(false);
            this.groupBoxCycleTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDailySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDailyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDailyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeeklySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeeklyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeeklyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriodicOffsetSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlyDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCycleSeconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.GroupBox groupBoxCounterTyper;
        private System.Windows.Forms.TextBox textBoxLabelLine2;
        private System.Windows.Forms.TextBox textBoxLabelLine1;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelSlotTimeUnit;
        private System.Windows.Forms.NumericUpDown numericUpDownSlotSeconds;
        private System.Windows.Forms.Label labelSlotTime;
        private System.Windows.Forms.TabPage tabPageCycle;
        private System.Windows.Forms.GroupBox groupBoxCycleTrigger;
        private System.Windows.Forms.Label labelTriggerDailyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownDailySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownDailyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownDailyHours;
        private System.Windows.Forms.Label labelTriggerDailyOffset;
        private System.Windows.Forms.RadioButton radioButtonTriggerDaily;
        private System.Windows.Forms.Label labelTriggerWeeklyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownWeeklySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownWeeklyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownWeeklyHours;
        private System.Windows.Forms.Label labelTriggerWeeklyOffset;
        private System.Windows.Forms.Label labelTriggerPeriodicOffset;
        private System.Windows.Forms.Label labelTriggerPeriodicOffsetSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownPeriodicOffsetSeconds;
        private System.Windows.Forms.Label labelTriggerYearlyOffsetDay;
        private System.Windows.Forms.Label labelTriggerMonthlyOffsetDay;
        private System.Windows.Forms.Label labelTriggerYearlyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlyDays;
        private System.Windows.Forms.Label labelTriggerMonthlyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthlyDays;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlyHours;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthlySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthlyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthlyHours;
        private System.Windows.Forms.Label labelTriggerWeekly;
        private System.Windows.Forms.Label labelTriggerMonthlyOffset;
        private System.Windows.Forms.RadioButton radioButtonTriggerYearly;
        private System.Windows.Forms.Label labelTriggerYearlyOffset;
        private System.Windows.Forms.RadioButton radioButtonTriggerMonthly;
        private System.Windows.Forms.RadioButton radioButtonTriggerWeekly6;
        private System.Windows.Forms.RadioButton radioButtonTriggerWeekly5;
        private System.Windows.Forms.RadioButton radioButtonTriggerWeekly4;
        private System.Windows.Forms.RadioButton radioButtonTriggerWeekly3;
        private System.Windows.Forms.RadioButton radioButtonTriggerWeekly2;
        private System.Windows.Forms.RadioButton radioButtonTriggerWeekly1;
        private System.Windows.Forms.RadioButton radioButtonTriggerWeekly0;
        private System.Windows.Forms.RadioButton radioButtonTriggerPeriod;
        private System.Windows.Forms.NumericUpDown numericUpDownCycleSeconds;
        private System.Windows.Forms.Label labelPeriodicUnit;
        private System.Windows.Forms.Label labelTriggerPeriodic;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.GroupBox groupBoxSchedule;
        private System.Windows.Forms.GroupBox groupBoxInfo;
        private System.Windows.Forms.Label labelStopSchedule;
        private System.Windows.Forms.Label labelStartSchedule;
        private System.Windows.Forms.DateTimePicker dateTimePickerStopSchedule;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartSchedule;
        private System.Windows.Forms.CheckBox checkBoxEnableSchedule;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label labelMode;
    }
}
