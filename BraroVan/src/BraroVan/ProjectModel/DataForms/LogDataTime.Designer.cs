namespace BraroVan.ProjectModel.DataForms {
    partial class LogDataTime {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.groupBoxLogTime = new System.Windows.Forms.GroupBox();
            this.labelLogNotify = new System.Windows.Forms.Label();
            this.checkBoxLogEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxLogCloud = new System.Windows.Forms.CheckBox();
            this.checkBoxLogSms = new System.Windows.Forms.CheckBox();
            this.labelSlotTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDownSlotMinutes = new System.Windows.Forms.NumericUpDown();
            this.labelSlotTime = new System.Windows.Forms.Label();
            this.groupBoxReport = new System.Windows.Forms.GroupBox();
            this.labelMax500Files = new System.Windows.Forms.Label();
            this.labelReportDailyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownDailySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDailyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDailyHours = new System.Windows.Forms.NumericUpDown();
            this.labelReportDailyOffset = new System.Windows.Forms.Label();
            this.radioButtonReportDaily = new System.Windows.Forms.RadioButton();
            this.labelReportWeeklyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownWeeklySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWeeklyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWeeklyHours = new System.Windows.Forms.NumericUpDown();
            this.labelReportWeeklyOffset = new System.Windows.Forms.Label();
            this.labelReportPeriodicOffset = new System.Windows.Forms.Label();
            this.labelReportPeriodicOffsetSeconds = new System.Windows.Forms.Label();
            this.numericUpDownPeriodicOffsetSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelReportYearlyOffsetDay = new System.Windows.Forms.Label();
            this.labelReportMonthlyOffsetDay = new System.Windows.Forms.Label();
            this.labelReportYearlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownYearlyDays = new System.Windows.Forms.NumericUpDown();
            this.labelReportMonthlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownMonthlyDays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYearlySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYearlyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYearlyHours = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMonthlySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMonthlyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMonthlyHours = new System.Windows.Forms.NumericUpDown();
            this.labelReportWeekly = new System.Windows.Forms.Label();
            this.labelReportMonthlyOffset = new System.Windows.Forms.Label();
            this.labelReportNotify = new System.Windows.Forms.Label();
            this.checkBoxReportSd = new System.Windows.Forms.CheckBox();
            this.checkBoxReportFtp = new System.Windows.Forms.CheckBox();
            this.checkBoxReportEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxReportSms = new System.Windows.Forms.CheckBox();
            this.radioButtonReportYearly = new System.Windows.Forms.RadioButton();
            this.labelReportYearlyOffset = new System.Windows.Forms.Label();
            this.radioButtonReportMonthly = new System.Windows.Forms.RadioButton();
            this.radioButtonReportWeekly6 = new System.Windows.Forms.RadioButton();
            this.radioButtonReportWeekly5 = new System.Windows.Forms.RadioButton();
            this.radioButtonReportWeekly4 = new System.Windows.Forms.RadioButton();
            this.radioButtonReportWeekly3 = new System.Windows.Forms.RadioButton();
            this.radioButtonReportWeekly2 = new System.Windows.Forms.RadioButton();
            this.radioButtonReportWeekly1 = new System.Windows.Forms.RadioButton();
            this.radioButtonReportWeekly0 = new System.Windows.Forms.RadioButton();
            this.radioButtonReportPeriod = new System.Windows.Forms.RadioButton();
            this.numericUpDownPeriodicMinutes = new System.Windows.Forms.NumericUpDown();
            this.labelPeriodicUnit = new System.Windows.Forms.Label();
            this.labelReportPeriodic = new System.Windows.Forms.Label();
            this.checkBoxEnableLOG = new System.Windows.Forms.CheckBox();
            this.labelSDWarning = new System.Windows.Forms.Label();
            this.groupBoxLogTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlotMinutes)).BeginInit();
            this.groupBoxReport.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriodicMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxLogTime
            // 
            this.groupBoxLogTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLogTime.Controls.Add(this.labelLogNotify);
            this.groupBoxLogTime.Controls.Add(this.checkBoxLogEmail);
            this.groupBoxLogTime.Controls.Add(this.checkBoxLogCloud);
            this.groupBoxLogTime.Controls.Add(this.checkBoxLogSms);
            this.groupBoxLogTime.Controls.Add(this.labelSlotTimeUnit);
            this.groupBoxLogTime.Controls.Add(this.numericUpDownSlotMinutes);
            this.groupBoxLogTime.Controls.Add(this.labelSlotTime);
            this.groupBoxLogTime.Location = new System.Drawing.Point(3, 35);
            this.groupBoxLogTime.Name = "groupBoxLogTime";
            this.groupBoxLogTime.Size = new System.Drawing.Size(520, 103);
            this.groupBoxLogTime.TabIndex = 128;
            this.groupBoxLogTime.TabStop = false;
            this.groupBoxLogTime.Text = "Log Time";
            // 
            // labelLogNotify
            // 
            this.labelLogNotify.AutoSize = true;
            this.labelLogNotify.Location = new System.Drawing.Point(25, 65);
            this.labelLogNotify.Name = "labelLogNotify";
            this.labelLogNotify.Size = new System.Drawing.Size(60, 13);
            this.labelLogNotify.TabIndex = 190;
            this.labelLogNotify.Text = "Notification";
            // 
            // checkBoxLogEmail
            // 
            this.checkBoxLogEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogEmail.AutoSize = true;
            this.checkBoxLogEmail.Enabled = false;
            this.checkBoxLogEmail.Location = new System.Drawing.Point(441, 83);
            this.checkBoxLogEmail.Name = "checkBoxLogEmail";
            this.checkBoxLogEmail.Size = new System.Drawing.Size(79, 17);
            this.checkBoxLogEmail.TabIndex = 189;
            this.checkBoxLogEmail.Text = "Send Email";
            this.checkBoxLogEmail.UseVisualStyleBackColor = true;
            this.checkBoxLogEmail.Visible = false;
            // 
            // checkBoxLogCloud
            // 
            this.checkBoxLogCloud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogCloud.AutoSize = true;
            this.checkBoxLogCloud.Location = new System.Drawing.Point(331, 61);
            this.checkBoxLogCloud.Name = "checkBoxLogCloud";
            this.checkBoxLogCloud.Size = new System.Drawing.Size(91, 17);
            this.checkBoxLogCloud.TabIndex = 187;
            this.checkBoxLogCloud.Text = "Post to HTTP";
            this.checkBoxLogCloud.UseVisualStyleBackColor = true;
            this.checkBoxLogCloud.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // checkBoxLogSms
            // 
            this.checkBoxLogSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogSms.AutoSize = true;
            this.checkBoxLogSms.Enabled = false;
            this.checkBoxLogSms.Location = new System.Drawing.Point(441, 61);
            this.checkBoxLogSms.Name = "checkBoxLogSms";
            this.checkBoxLogSms.Size = new System.Drawing.Size(77, 17);
            this.checkBoxLogSms.TabIndex = 188;
            this.checkBoxLogSms.Text = "Send SMS";
            this.checkBoxLogSms.UseVisualStyleBackColor = true;
            this.checkBoxLogSms.Visible = false;
            // 
            // labelSlotTimeUnit
            // 
            this.labelSlotTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSlotTimeUnit.AutoSize = true;
            this.labelSlotTimeUnit.Location = new System.Drawing.Point(457, 28);
            this.labelSlotTimeUnit.Name = "labelSlotTimeUnit";
            this.labelSlotTimeUnit.Size = new System.Drawing.Size(44, 13);
            this.labelSlotTimeUnit.TabIndex = 169;
            this.labelSlotTimeUnit.Text = "Minutes";
            // 
            // numericUpDownSlotMinutes
            // 
            this.numericUpDownSlotMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownSlotMinutes.Location = new System.Drawing.Point(331, 26);
            this.numericUpDownSlotMinutes.Maximum = new decimal(new int[] { 500000, 0, 0, 0 });
            this.numericUpDownSlotMinutes.Name = "numericUpDownSlotMinutes";
            this.numericUpDownSlotMinutes.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownSlotMinutes.TabIndex = 168;
            this.numericUpDownSlotMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSlotMinutes.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownSlotMinutes.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // labelSlotTime
            // 
            this.labelSlotTime.AutoSize = true;
            this.labelSlotTime.Location = new System.Drawing.Point(25, 28);
            this.labelSlotTime.Name = "labelSlotTime";
            this.labelSlotTime.Size = new System.Drawing.Size(68, 13);
            this.labelSlotTime.TabIndex = 166;
            this.labelSlotTime.Text = "Sample Time";
            // 
            // groupBoxReport
            // 
            this.groupBoxReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxReport.Controls.Add(this.labelMax500Files);
            this.groupBoxReport.Controls.Add(this.labelReportDailyOffsetTime);
            this.groupBoxReport.Controls.Add(this.numericUpDownDailySeconds);
            this.groupBoxReport.Controls.Add(this.numericUpDownDailyMinutes);
            this.groupBoxReport.Controls.Add(this.numericUpDownDailyHours);
            this.groupBoxReport.Controls.Add(this.labelReportDailyOffset);
            this.groupBoxReport.Controls.Add(this.radioButtonReportDaily);
            this.groupBoxReport.Controls.Add(this.labelReportWeeklyOffsetTime);
            this.groupBoxReport.Controls.Add(this.numericUpDownWeeklySeconds);
            this.groupBoxReport.Controls.Add(this.numericUpDownWeeklyMinutes);
            this.groupBoxReport.Controls.Add(this.numericUpDownWeeklyHours);
            this.groupBoxReport.Controls.Add(this.labelReportWeeklyOffset);
            this.groupBoxReport.Controls.Add(this.labelReportPeriodicOffset);
            this.groupBoxReport.Controls.Add(this.labelReportPeriodicOffsetSeconds);
            this.groupBoxReport.Controls.Add(this.numericUpDownPeriodicOffsetSeconds);
            this.groupBoxReport.Controls.Add(this.labelReportYearlyOffsetDay);
            this.groupBoxReport.Controls.Add(this.labelReportMonthlyOffsetDay);
            this.groupBoxReport.Controls.Add(this.labelReportYearlyOffsetTime);
            this.groupBoxReport.Controls.Add(this.numericUpDownYearlyDays);
            this.groupBoxReport.Controls.Add(this.labelReportMonthlyOffsetTime);
            this.groupBoxReport.Controls.Add(this.numericUpDownMonthlyDays);
            this.groupBoxReport.Controls.Add(this.numericUpDownYearlySeconds);
            this.groupBoxReport.Controls.Add(this.numericUpDownYearlyMinutes);
            this.groupBoxReport.Controls.Add(this.numericUpDownYearlyHours);
            this.groupBoxReport.Controls.Add(this.numericUpDownMonthlySeconds);
            this.groupBoxReport.Controls.Add(this.numericUpDownMonthlyMinutes);
            this.groupBoxReport.Controls.Add(this.numericUpDownMonthlyHours);
            this.groupBoxReport.Controls.Add(this.labelReportWeekly);
            this.groupBoxReport.Controls.Add(this.labelReportMonthlyOffset);
            this.groupBoxReport.Controls.Add(this.labelReportNotify);
            this.groupBoxReport.Controls.Add(this.checkBoxReportSd);
            this.groupBoxReport.Controls.Add(this.checkBoxReportFtp);
            this.groupBoxReport.Controls.Add(this.checkBoxReportEmail);
            this.groupBoxReport.Controls.Add(this.checkBoxReportSms);
            this.groupBoxReport.Controls.Add(this.radioButtonReportYearly);
            this.groupBoxReport.Controls.Add(this.labelReportYearlyOffset);
            this.groupBoxReport.Controls.Add(this.radioButtonReportMonthly);
            this.groupBoxReport.Controls.Add(this.radioButtonReportWeekly6);
            this.groupBoxReport.Controls.Add(this.radioButtonReportWeekly5);
            this.groupBoxReport.Controls.Add(this.radioButtonReportWeekly4);
            this.groupBoxReport.Controls.Add(this.radioButtonReportWeekly3);
            this.groupBoxReport.Controls.Add(this.radioButtonReportWeekly2);
            this.groupBoxReport.Controls.Add(this.radioButtonReportWeekly1);
            this.groupBoxReport.Controls.Add(this.radioButtonReportWeekly0);
            this.groupBoxReport.Controls.Add(this.radioButtonReportPeriod);
            this.groupBoxReport.Controls.Add(this.numericUpDownPeriodicMinutes);
            this.groupBoxReport.Controls.Add(this.labelPeriodicUnit);
            this.groupBoxReport.Controls.Add(this.labelReportPeriodic);
            this.groupBoxReport.Location = new System.Drawing.Point(0, 144);
            this.groupBoxReport.Name = "groupBoxReport";
            this.groupBoxReport.Size = new System.Drawing.Size(523, 267);
            this.groupBoxReport.TabIndex = 129;
            this.groupBoxReport.TabStop = false;
            this.groupBoxReport.Text = "Report";
            // 
            // labelMax500Files
            // 
            this.labelMax500Files.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMax500Files.AutoSize = true;
            this.labelMax500Files.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelMax500Files.Location = new System.Drawing.Point(495, 230);
            this.labelMax500Files.Name = "labelMax500Files";
            this.labelMax500Files.Size = new System.Drawing.Size(11, 13);
            this.labelMax500Files.TabIndex = 230;
            this.labelMax500Files.Text = "*";
            // 
            // labelReportDailyOffsetTime
            // 
            this.labelReportDailyOffsetTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReportDailyOffsetTime.AutoSize = true;
            this.labelReportDailyOffsetTime.Enabled = false;
            this.labelReportDailyOffsetTime.Location = new System.Drawing.Point(462, 60);
            this.labelReportDailyOffsetTime.Name = "labelReportDailyOffsetTime";
            this.labelReportDailyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportDailyOffsetTime.TabIndex = 229;
            this.labelReportDailyOffsetTime.Text = "Time";
            // 
            // numericUpDownDailySeconds
            // 
            this.numericUpDownDailySeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDailySeconds.Enabled = false;
            this.numericUpDownDailySeconds.Location = new System.Drawing.Point(417, 58);
            this.numericUpDownDailySeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownDailySeconds.Name = "numericUpDownDailySeconds";
            this.numericUpDownDailySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDailySeconds.TabIndex = 228;
            this.numericUpDownDailySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDailySeconds.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownDailyMinutes
            // 
            this.numericUpDownDailyMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDailyMinutes.Enabled = false;
            this.numericUpDownDailyMinutes.Location = new System.Drawing.Point(371, 58);
            this.numericUpDownDailyMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownDailyMinutes.Name = "numericUpDownDailyMinutes";
            this.numericUpDownDailyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDailyMinutes.TabIndex = 227;
            this.numericUpDownDailyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDailyMinutes.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownDailyHours
            // 
            this.numericUpDownDailyHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDailyHours.Enabled = false;
            this.numericUpDownDailyHours.Location = new System.Drawing.Point(325, 58);
            this.numericUpDownDailyHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDownDailyHours.Name = "numericUpDownDailyHours";
            this.numericUpDownDailyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDailyHours.TabIndex = 226;
            this.numericUpDownDailyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDailyHours.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // labelReportDailyOffset
            // 
            this.labelReportDailyOffset.AutoSize = true;
            this.labelReportDailyOffset.Enabled = false;
            this.labelReportDailyOffset.Location = new System.Drawing.Point(110, 60);
            this.labelReportDailyOffset.Name = "labelReportDailyOffset";
            this.labelReportDailyOffset.Size = new System.Drawing.Size(92, 13);
            this.labelReportDailyOffset.TabIndex = 225;
            this.labelReportDailyOffset.Text = "Send Report After";
            // 
            // radioButtonReportDaily
            // 
            this.radioButtonReportDaily.AutoSize = true;
            this.radioButtonReportDaily.Location = new System.Drawing.Point(30, 58);
            this.radioButtonReportDaily.Name = "radioButtonReportDaily";
            this.radioButtonReportDaily.Size = new System.Drawing.Size(48, 17);
            this.radioButtonReportDaily.TabIndex = 224;
            this.radioButtonReportDaily.Text = "Daily";
            this.radioButtonReportDaily.UseVisualStyleBackColor = true;
            this.radioButtonReportDaily.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
            // 
            // labelReportWeeklyOffsetTime
            // 
            this.labelReportWeeklyOffsetTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReportWeeklyOffsetTime.AutoSize = true;
            this.labelReportWeeklyOffsetTime.Enabled = false;
            this.labelReportWeeklyOffsetTime.Location = new System.Drawing.Point(461, 117);
            this.labelReportWeeklyOffsetTime.Name = "labelReportWeeklyOffsetTime";
            this.labelReportWeeklyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportWeeklyOffsetTime.TabIndex = 223;
            this.labelReportWeeklyOffsetTime.Text = "Time";
            // 
            // numericUpDownWeeklySeconds
            // 
            this.numericUpDownWeeklySeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWeeklySeconds.Enabled = false;
            this.numericUpDownWeeklySeconds.Location = new System.Drawing.Point(416, 115);
            this.numericUpDownWeeklySeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownWeeklySeconds.Name = "numericUpDownWeeklySeconds";
            this.numericUpDownWeeklySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWeeklySeconds.TabIndex = 222;
            this.numericUpDownWeeklySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWeeklySeconds.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownWeeklyMinutes
            // 
            this.numericUpDownWeeklyMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWeeklyMinutes.Enabled = false;
            this.numericUpDownWeeklyMinutes.Location = new System.Drawing.Point(370, 115);
            this.numericUpDownWeeklyMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownWeeklyMinutes.Name = "numericUpDownWeeklyMinutes";
            this.numericUpDownWeeklyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWeeklyMinutes.TabIndex = 221;
            this.numericUpDownWeeklyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWeeklyMinutes.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownWeeklyHours
            // 
            this.numericUpDownWeeklyHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWeeklyHours.Enabled = false;
            this.numericUpDownWeeklyHours.Location = new System.Drawing.Point(324, 115);
            this.numericUpDownWeeklyHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDownWeeklyHours.Name = "numericUpDownWeeklyHours";
            this.numericUpDownWeeklyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWeeklyHours.TabIndex = 220;
            this.numericUpDownWeeklyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWeeklyHours.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // labelReportWeeklyOffset
            // 
            this.labelReportWeeklyOffset.AutoSize = true;
            this.labelReportWeeklyOffset.Enabled = false;
            this.labelReportWeeklyOffset.Location = new System.Drawing.Point(109, 117);
            this.labelReportWeeklyOffset.Name = "labelReportWeeklyOffset";
            this.labelReportWeeklyOffset.Size = new System.Drawing.Size(92, 13);
            this.labelReportWeeklyOffset.TabIndex = 219;
            this.labelReportWeeklyOffset.Text = "Send Report After";
            // 
            // labelReportPeriodicOffset
            // 
            this.labelReportPeriodicOffset.AutoSize = true;
            this.labelReportPeriodicOffset.Location = new System.Drawing.Point(110, 26);
            this.labelReportPeriodicOffset.Name = "labelReportPeriodicOffset";
            this.labelReportPeriodicOffset.Size = new System.Drawing.Size(92, 13);
            this.labelReportPeriodicOffset.TabIndex = 218;
            this.labelReportPeriodicOffset.Text = "Send Report After";
            // 
            // labelReportPeriodicOffsetSeconds
            // 
            this.labelReportPeriodicOffsetSeconds.AutoSize = true;
            this.labelReportPeriodicOffsetSeconds.Location = new System.Drawing.Point(276, 26);
            this.labelReportPeriodicOffsetSeconds.Name = "labelReportPeriodicOffsetSeconds";
            this.labelReportPeriodicOffsetSeconds.Size = new System.Drawing.Size(49, 13);
            this.labelReportPeriodicOffsetSeconds.TabIndex = 217;
            this.labelReportPeriodicOffsetSeconds.Text = "Seconds";
            // 
            // numericUpDownPeriodicOffsetSeconds
            // 
            this.numericUpDownPeriodicOffsetSeconds.Location = new System.Drawing.Point(207, 24);
            this.numericUpDownPeriodicOffsetSeconds.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownPeriodicOffsetSeconds.Name = "numericUpDownPeriodicOffsetSeconds";
            this.numericUpDownPeriodicOffsetSeconds.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownPeriodicOffsetSeconds.TabIndex = 216;
            this.numericUpDownPeriodicOffsetSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelReportYearlyOffsetDay
            // 
            this.labelReportYearlyOffsetDay.AutoSize = true;
            this.labelReportYearlyOffsetDay.Enabled = false;
            this.labelReportYearlyOffsetDay.Location = new System.Drawing.Point(267, 188);
            this.labelReportYearlyOffsetDay.Name = "labelReportYearlyOffsetDay";
            this.labelReportYearlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelReportYearlyOffsetDay.TabIndex = 215;
            this.labelReportYearlyOffsetDay.Text = "Days";
            // 
            // labelReportMonthlyOffsetDay
            // 
            this.labelReportMonthlyOffsetDay.AutoSize = true;
            this.labelReportMonthlyOffsetDay.Enabled = false;
            this.labelReportMonthlyOffsetDay.Location = new System.Drawing.Point(267, 153);
            this.labelReportMonthlyOffsetDay.Name = "labelReportMonthlyOffsetDay";
            this.labelReportMonthlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelReportMonthlyOffsetDay.TabIndex = 214;
            this.labelReportMonthlyOffsetDay.Text = "Days";
            // 
            // labelReportYearlyOffsetTime
            // 
            this.labelReportYearlyOffsetTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReportYearlyOffsetTime.AutoSize = true;
            this.labelReportYearlyOffsetTime.Enabled = false;
            this.labelReportYearlyOffsetTime.Location = new System.Drawing.Point(461, 188);
            this.labelReportYearlyOffsetTime.Name = "labelReportYearlyOffsetTime";
            this.labelReportYearlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportYearlyOffsetTime.TabIndex = 212;
            this.labelReportYearlyOffsetTime.Text = "Time";
            // 
            // numericUpDownYearlyDays
            // 
            this.numericUpDownYearlyDays.Enabled = false;
            this.numericUpDownYearlyDays.Location = new System.Drawing.Point(212, 186);
            this.numericUpDownYearlyDays.Maximum = new decimal(new int[] { 366, 0, 0, 0 });
            this.numericUpDownYearlyDays.Name = "numericUpDownYearlyDays";
            this.numericUpDownYearlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownYearlyDays.TabIndex = 211;
            this.numericUpDownYearlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownYearlyDays.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // labelReportMonthlyOffsetTime
            // 
            this.labelReportMonthlyOffsetTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReportMonthlyOffsetTime.AutoSize = true;
            this.labelReportMonthlyOffsetTime.Enabled = false;
            this.labelReportMonthlyOffsetTime.Location = new System.Drawing.Point(461, 153);
            this.labelReportMonthlyOffsetTime.Name = "labelReportMonthlyOffsetTime";
            this.labelReportMonthlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportMonthlyOffsetTime.TabIndex = 210;
            this.labelReportMonthlyOffsetTime.Text = "Time";
            // 
            // numericUpDownMonthlyDays
            // 
            this.numericUpDownMonthlyDays.Enabled = false;
            this.numericUpDownMonthlyDays.Location = new System.Drawing.Point(212, 151);
            this.numericUpDownMonthlyDays.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDownMonthlyDays.Name = "numericUpDownMonthlyDays";
            this.numericUpDownMonthlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownMonthlyDays.TabIndex = 209;
            this.numericUpDownMonthlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMonthlyDays.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownYearlySeconds
            // 
            this.numericUpDownYearlySeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownYearlySeconds.Enabled = false;
            this.numericUpDownYearlySeconds.Location = new System.Drawing.Point(416, 186);
            this.numericUpDownYearlySeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownYearlySeconds.Name = "numericUpDownYearlySeconds";
            this.numericUpDownYearlySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownYearlySeconds.TabIndex = 208;
            this.numericUpDownYearlySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownYearlySeconds.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownYearlyMinutes
            // 
            this.numericUpDownYearlyMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownYearlyMinutes.Enabled = false;
            this.numericUpDownYearlyMinutes.Location = new System.Drawing.Point(370, 186);
            this.numericUpDownYearlyMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownYearlyMinutes.Name = "numericUpDownYearlyMinutes";
            this.numericUpDownYearlyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownYearlyMinutes.TabIndex = 207;
            this.numericUpDownYearlyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownYearlyMinutes.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownYearlyHours
            // 
            this.numericUpDownYearlyHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownYearlyHours.Enabled = false;
            this.numericUpDownYearlyHours.Location = new System.Drawing.Point(324, 186);
            this.numericUpDownYearlyHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDownYearlyHours.Name = "numericUpDownYearlyHours";
            this.numericUpDownYearlyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownYearlyHours.TabIndex = 206;
            this.numericUpDownYearlyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownYearlyHours.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownMonthlySeconds
            // 
            this.numericUpDownMonthlySeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMonthlySeconds.Enabled = false;
            this.numericUpDownMonthlySeconds.Location = new System.Drawing.Point(416, 151);
            this.numericUpDownMonthlySeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownMonthlySeconds.Name = "numericUpDownMonthlySeconds";
            this.numericUpDownMonthlySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownMonthlySeconds.TabIndex = 205;
            this.numericUpDownMonthlySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMonthlySeconds.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownMonthlyMinutes
            // 
            this.numericUpDownMonthlyMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMonthlyMinutes.Enabled = false;
            this.numericUpDownMonthlyMinutes.Location = new System.Drawing.Point(370, 151);
            this.numericUpDownMonthlyMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownMonthlyMinutes.Name = "numericUpDownMonthlyMinutes";
            this.numericUpDownMonthlyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownMonthlyMinutes.TabIndex = 204;
            this.numericUpDownMonthlyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMonthlyMinutes.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // numericUpDownMonthlyHours
            // 
            this.numericUpDownMonthlyHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMonthlyHours.Enabled = false;
            this.numericUpDownMonthlyHours.Location = new System.Drawing.Point(324, 151);
            this.numericUpDownMonthlyHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDownMonthlyHours.Name = "numericUpDownMonthlyHours";
            this.numericUpDownMonthlyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownMonthlyHours.TabIndex = 203;
            this.numericUpDownMonthlyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMonthlyHours.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // labelReportWeekly
            // 
            this.labelReportWeekly.AutoSize = true;
            this.labelReportWeekly.Location = new System.Drawing.Point(27, 94);
            this.labelReportWeekly.Name = "labelReportWeekly";
            this.labelReportWeekly.Size = new System.Drawing.Size(43, 13);
            this.labelReportWeekly.TabIndex = 199;
            this.labelReportWeekly.Text = "Weekly";
            // 
            // labelReportMonthlyOffset
            // 
            this.labelReportMonthlyOffset.AutoSize = true;
            this.labelReportMonthlyOffset.Enabled = false;
            this.labelReportMonthlyOffset.Location = new System.Drawing.Point(109, 153);
            this.labelReportMonthlyOffset.Name = "labelReportMonthlyOffset";
            this.labelReportMonthlyOffset.Size = new System.Drawing.Size(92, 13);
            this.labelReportMonthlyOffset.TabIndex = 197;
            this.labelReportMonthlyOffset.Text = "Send Report After";
            // 
            // labelReportNotify
            // 
            this.labelReportNotify.AutoSize = true;
            this.labelReportNotify.Location = new System.Drawing.Point(24, 227);
            this.labelReportNotify.Name = "labelReportNotify";
            this.labelReportNotify.Size = new System.Drawing.Size(60, 13);
            this.labelReportNotify.TabIndex = 191;
            this.labelReportNotify.Text = "Notification";
            // 
            // checkBoxReportSd
            // 
            this.checkBoxReportSd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxReportSd.AutoSize = true;
            this.checkBoxReportSd.Location = new System.Drawing.Point(394, 226);
            this.checkBoxReportSd.Name = "checkBoxReportSd";
            this.checkBoxReportSd.Size = new System.Drawing.Size(105, 17);
            this.checkBoxReportSd.TabIndex = 187;
            this.checkBoxReportSd.Text = "Save in SD Card";
            this.checkBoxReportSd.UseVisualStyleBackColor = true;
            this.checkBoxReportSd.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // checkBoxReportFtp
            // 
            this.checkBoxReportFtp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxReportFtp.AutoSize = true;
            this.checkBoxReportFtp.Location = new System.Drawing.Point(300, 226);
            this.checkBoxReportFtp.Name = "checkBoxReportFtp";
            this.checkBoxReportFtp.Size = new System.Drawing.Size(86, 17);
            this.checkBoxReportFtp.TabIndex = 186;
            this.checkBoxReportFtp.Text = "Send to FTP";
            this.checkBoxReportFtp.UseVisualStyleBackColor = true;
            this.checkBoxReportFtp.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // checkBoxReportEmail
            // 
            this.checkBoxReportEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxReportEmail.AutoSize = true;
            this.checkBoxReportEmail.Location = new System.Drawing.Point(216, 226);
            this.checkBoxReportEmail.Name = "checkBoxReportEmail";
            this.checkBoxReportEmail.Size = new System.Drawing.Size(79, 17);
            this.checkBoxReportEmail.TabIndex = 185;
            this.checkBoxReportEmail.Text = "Send Email";
            this.checkBoxReportEmail.UseVisualStyleBackColor = true;
            this.checkBoxReportEmail.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // checkBoxReportSms
            // 
            this.checkBoxReportSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxReportSms.AutoSize = true;
            this.checkBoxReportSms.Location = new System.Drawing.Point(133, 226);
            this.checkBoxReportSms.Name = "checkBoxReportSms";
            this.checkBoxReportSms.Size = new System.Drawing.Size(77, 17);
            this.checkBoxReportSms.TabIndex = 184;
            this.checkBoxReportSms.Text = "Send SMS";
            this.checkBoxReportSms.UseVisualStyleBackColor = true;
            this.checkBoxReportSms.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // radioButtonReportYearly
            // 
            this.radioButtonReportYearly.AutoSize = true;
            this.radioButtonReportYearly.Location = new System.Drawing.Point(30, 186);
            this.radioButtonReportYearly.Name = "radioButtonReportYearly";
            this.radioButtonReportYearly.Size = new System.Drawing.Size(54, 17);
            this.radioButtonReportYearly.TabIndex = 183;
            this.radioButtonReportYearly.Text = "Yearly";
            this.radioButtonReportYearly.UseVisualStyleBackColor = true;
            this.radioButtonReportYearly.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
            // 
            // labelReportYearlyOffset
            // 
            this.labelReportYearlyOffset.AutoSize = true;
            this.labelReportYearlyOffset.Enabled = false;
            this.labelReportYearlyOffset.Location = new System.Drawing.Point(109, 188);
            this.labelReportYearlyOffset.Name = "labelReportYearlyOffset";
            this.labelReportYearlyOffset.Size = new System.Drawing.Size(92, 13);
            this.labelReportYearlyOffset.TabIndex = 170;
            this.labelReportYearlyOffset.Text = "Send Report After";
            // 
            // radioButtonReportMonthly
            // 
            this.radioButtonReportMonthly.AutoSize = true;
            this.radioButtonReportMonthly.Location = new System.Drawing.Point(30, 151);
            this.radioButtonReportMonthly.Name = "radioButtonReportMonthly";
            this.radioButtonReportMonthly.Size = new System.Drawing.Size(62, 17);
            this.radioButtonReportMonthly.TabIndex = 182;
            this.radioButtonReportMonthly.Text = "Monthly";
            this.radioButtonReportMonthly.UseVisualStyleBackColor = true;
            this.radioButtonReportMonthly.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
            // 
            // radioButtonReportWeekly6
            // 
            this.radioButtonReportWeekly6.AutoSize = true;
            this.radioButtonReportWeekly6.Location = new System.Drawing.Point(440, 92);
            this.radioButtonReportWeekly6.Name = "radioButtonReportWeekly6";
            this.radioButtonReportWeekly6.Size = new System.Drawing.Size(46, 17);
            this.radioButtonReportWeekly6.TabIndex = 181;
            this.radioButtonReportWeekly6.Text = "SAT";
            this.radioButtonReportWeekly6.UseVisualStyleBackColor = true;
            this.radioButtonReportWeekly6.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // radioButtonReportWeekly5
            // 
            this.radioButtonReportWeekly5.AutoSize = true;
            this.radioButtonReportWeekly5.Location = new System.Drawing.Point(390, 92);
            this.radioButtonReportWeekly5.Name = "radioButtonReportWeekly5";
            this.radioButtonReportWeekly5.Size = new System.Drawing.Size(42, 17);
            this.radioButtonReportWeekly5.TabIndex = 180;
            this.radioButtonReportWeekly5.Text = "FRI";
            this.radioButtonReportWeekly5.UseVisualStyleBackColor = true;
            this.radioButtonReportWeekly5.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // radioButtonReportWeekly4
            // 
            this.radioButtonReportWeekly4.AutoSize = true;
            this.radioButtonReportWeekly4.Location = new System.Drawing.Point(334, 92);
            this.radioButtonReportWeekly4.Name = "radioButtonReportWeekly4";
            this.radioButtonReportWeekly4.Size = new System.Drawing.Size(48, 17);
            this.radioButtonReportWeekly4.TabIndex = 179;
            this.radioButtonReportWeekly4.Text = "THU";
            this.radioButtonReportWeekly4.UseVisualStyleBackColor = true;
            this.radioButtonReportWeekly4.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // radioButtonReportWeekly3
            // 
            this.radioButtonReportWeekly3.AutoSize = true;
            this.radioButtonReportWeekly3.Location = new System.Drawing.Point(275, 92);
            this.radioButtonReportWeekly3.Name = "radioButtonReportWeekly3";
            this.radioButtonReportWeekly3.Size = new System.Drawing.Size(51, 17);
            this.radioButtonReportWeekly3.TabIndex = 178;
            this.radioButtonReportWeekly3.Text = "WED";
            this.radioButtonReportWeekly3.UseVisualStyleBackColor = true;
            this.radioButtonReportWeekly3.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // radioButtonReportWeekly2
            // 
            this.radioButtonReportWeekly2.AutoSize = true;
            this.radioButtonReportWeekly2.Location = new System.Drawing.Point(220, 92);
            this.radioButtonReportWeekly2.Name = "radioButtonReportWeekly2";
            this.radioButtonReportWeekly2.Size = new System.Drawing.Size(47, 17);
            this.radioButtonReportWeekly2.TabIndex = 177;
            this.radioButtonReportWeekly2.Text = "TUE";
            this.radioButtonReportWeekly2.UseVisualStyleBackColor = true;
            this.radioButtonReportWeekly2.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // radioButtonReportWeekly1
            // 
            this.radioButtonReportWeekly1.AutoSize = true;
            this.radioButtonReportWeekly1.Location = new System.Drawing.Point(162, 92);
            this.radioButtonReportWeekly1.Name = "radioButtonReportWeekly1";
            this.radioButtonReportWeekly1.Size = new System.Drawing.Size(50, 17);
            this.radioButtonReportWeekly1.TabIndex = 176;
            this.radioButtonReportWeekly1.Text = "MON";
            this.radioButtonReportWeekly1.UseVisualStyleBackColor = true;
            this.radioButtonReportWeekly1.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // radioButtonReportWeekly0
            // 
            this.radioButtonReportWeekly0.AutoSize = true;
            this.radioButtonReportWeekly0.Location = new System.Drawing.Point(106, 92);
            this.radioButtonReportWeekly0.Name = "radioButtonReportWeekly0";
            this.radioButtonReportWeekly0.Size = new System.Drawing.Size(48, 17);
            this.radioButtonReportWeekly0.TabIndex = 175;
            this.radioButtonReportWeekly0.Text = "SUN";
            this.radioButtonReportWeekly0.UseVisualStyleBackColor = true;
            this.radioButtonReportWeekly0.CheckedChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // radioButtonReportPeriod
            // 
            this.radioButtonReportPeriod.AutoSize = true;
            this.radioButtonReportPeriod.Checked = true;
            this.radioButtonReportPeriod.Location = new System.Drawing.Point(30, 24);
            this.radioButtonReportPeriod.Name = "radioButtonReportPeriod";
            this.radioButtonReportPeriod.Size = new System.Drawing.Size(63, 17);
            this.radioButtonReportPeriod.TabIndex = 174;
            this.radioButtonReportPeriod.TabStop = true;
            this.radioButtonReportPeriod.Text = "Periodic";
            this.radioButtonReportPeriod.UseVisualStyleBackColor = true;
            this.radioButtonReportPeriod.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
            // 
            // numericUpDownPeriodicMinutes
            // 
            this.numericUpDownPeriodicMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownPeriodicMinutes.Location = new System.Drawing.Point(382, 24);
            this.numericUpDownPeriodicMinutes.Maximum = new decimal(new int[] { 500000, 0, 0, 0 });
            this.numericUpDownPeriodicMinutes.Name = "numericUpDownPeriodicMinutes";
            this.numericUpDownPeriodicMinutes.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownPeriodicMinutes.TabIndex = 172;
            this.numericUpDownPeriodicMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPeriodicMinutes.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDownPeriodicMinutes.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            // 
            // labelPeriodicUnit
            // 
            this.labelPeriodicUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPeriodicUnit.AutoSize = true;
            this.labelPeriodicUnit.Location = new System.Drawing.Point(462, 26);
            this.labelPeriodicUnit.Name = "labelPeriodicUnit";
            this.labelPeriodicUnit.Size = new System.Drawing.Size(44, 13);
            this.labelPeriodicUnit.TabIndex = 171;
            this.labelPeriodicUnit.Text = "Minutes";
            // 
            // labelReportPeriodic
            // 
            this.labelReportPeriodic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReportPeriodic.AutoSize = true;
            this.labelReportPeriodic.Location = new System.Drawing.Point(342, 26);
            this.labelReportPeriodic.Name = "labelReportPeriodic";
            this.labelReportPeriodic.Size = new System.Drawing.Size(34, 13);
            this.labelReportPeriodic.TabIndex = 170;
            this.labelReportPeriodic.Text = "Every";
            // 
            // checkBoxEnableLOG
            // 
            this.checkBoxEnableLOG.AutoSize = true;
            this.checkBoxEnableLOG.Location = new System.Drawing.Point(11, 10);
            this.checkBoxEnableLOG.Name = "checkBoxEnableLOG";
            this.checkBoxEnableLOG.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnableLOG.TabIndex = 190;
            this.checkBoxEnableLOG.Text = "Enable";
            this.checkBoxEnableLOG.UseVisualStyleBackColor = true;
            this.checkBoxEnableLOG.CheckedChanged += new System.EventHandler(this.checkBoxEnableLOG_CheckedChanged);
            // 
            // labelSDWarning
            // 
            this.labelSDWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSDWarning.AutoSize = true;
            this.labelSDWarning.Enabled = false;
            this.labelSDWarning.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelSDWarning.Location = new System.Drawing.Point(150, 420);
            this.labelSDWarning.Name = "labelSDWarning";
            this.labelSDWarning.Size = new System.Drawing.Size(354, 13);
            this.labelSDWarning.TabIndex = 231;
            this.labelSDWarning.Text = "(*) WARNING: maintain less then 1000 files in the microSD LOG directory.";
            // 
            // LogDataTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelSDWarning);
            this.Controls.Add(this.checkBoxEnableLOG);
            this.Controls.Add(this.groupBoxReport);
            this.Controls.Add(this.groupBoxLogTime);
            this.Name = "LogDataTime";
            this.Size = new System.Drawing.Size(526, 448);
            this.groupBoxLogTime.ResumeLayout(false);
            this.groupBoxLogTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlotMinutes)).EndInit();
            this.groupBoxReport.ResumeLayout(false);
            this.groupBoxReport.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriodicMinutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxLogTime;
        private System.Windows.Forms.Label labelLogNotify;
        private System.Windows.Forms.CheckBox checkBoxLogEmail;
        private System.Windows.Forms.CheckBox checkBoxLogCloud;
        private System.Windows.Forms.CheckBox checkBoxLogSms;
        private System.Windows.Forms.Label labelSlotTimeUnit;
        private System.Windows.Forms.NumericUpDown numericUpDownSlotMinutes;
        private System.Windows.Forms.Label labelSlotTime;
        private System.Windows.Forms.GroupBox groupBoxReport;
        private System.Windows.Forms.Label labelReportDailyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownDailySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownDailyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownDailyHours;
        private System.Windows.Forms.Label labelReportDailyOffset;
        private System.Windows.Forms.RadioButton radioButtonReportDaily;
        private System.Windows.Forms.Label labelReportWeeklyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownWeeklySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownWeeklyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownWeeklyHours;
        private System.Windows.Forms.Label labelReportWeeklyOffset;
        private System.Windows.Forms.Label labelReportPeriodicOffset;
        private System.Windows.Forms.Label labelReportPeriodicOffsetSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownPeriodicOffsetSeconds;
        private System.Windows.Forms.Label labelReportYearlyOffsetDay;
        private System.Windows.Forms.Label labelReportMonthlyOffsetDay;
        private System.Windows.Forms.Label labelReportYearlyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlyDays;
        private System.Windows.Forms.Label labelReportMonthlyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthlyDays;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlyHours;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthlySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthlyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthlyHours;
        private System.Windows.Forms.Label labelReportWeekly;
        private System.Windows.Forms.Label labelReportMonthlyOffset;
        private System.Windows.Forms.Label labelReportNotify;
        private System.Windows.Forms.CheckBox checkBoxReportSd;
        private System.Windows.Forms.CheckBox checkBoxReportFtp;
        private System.Windows.Forms.CheckBox checkBoxReportEmail;
        private System.Windows.Forms.CheckBox checkBoxReportSms;
        private System.Windows.Forms.RadioButton radioButtonReportYearly;
        private System.Windows.Forms.Label labelReportYearlyOffset;
        private System.Windows.Forms.RadioButton radioButtonReportMonthly;
        private System.Windows.Forms.RadioButton radioButtonReportWeekly6;
        private System.Windows.Forms.RadioButton radioButtonReportWeekly5;
        private System.Windows.Forms.RadioButton radioButtonReportWeekly4;
        private System.Windows.Forms.RadioButton radioButtonReportWeekly3;
        private System.Windows.Forms.RadioButton radioButtonReportWeekly2;
        private System.Windows.Forms.RadioButton radioButtonReportWeekly1;
        private System.Windows.Forms.RadioButton radioButtonReportWeekly0;
        private System.Windows.Forms.RadioButton radioButtonReportPeriod;
        private System.Windows.Forms.NumericUpDown numericUpDownPeriodicMinutes;
        private System.Windows.Forms.Label labelPeriodicUnit;
        private System.Windows.Forms.Label labelReportPeriodic;
        private System.Windows.Forms.CheckBox checkBoxEnableLOG;
        private System.Windows.Forms.Label labelMax500Files;
        private System.Windows.Forms.Label labelSDWarning;
    }
}
