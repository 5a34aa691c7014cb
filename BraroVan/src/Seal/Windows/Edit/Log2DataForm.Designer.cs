namespace Seal.Windows.Edit
{
    partial class Log2DataForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Log2DataForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageEventLog = new System.Windows.Forms.TabPage();
            this.groupBoxEventReport = new System.Windows.Forms.GroupBox();
            this.labelEventReportDailyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownEventDailySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventDailyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventDailyHours = new System.Windows.Forms.NumericUpDown();
            this.labelEventReportDailyOffset = new System.Windows.Forms.Label();
            this.radioButtonEventReportDaily = new System.Windows.Forms.RadioButton();
            this.labelEventReportWeeklyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownEventWeeklySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventWeeklyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventWeeklyHours = new System.Windows.Forms.NumericUpDown();
            this.labelEventReportWeeklyOffset = new System.Windows.Forms.Label();
            this.labelEventReportYearlyOffsetDay = new System.Windows.Forms.Label();
            this.labelEventReportMonthlyOffsetDay = new System.Windows.Forms.Label();
            this.labelEventReportYearlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownEventYearlyDays = new System.Windows.Forms.NumericUpDown();
            this.labelEventReportMonthlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownEventMonthlyDays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventYearlySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventYearlyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventYearlyHours = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventMonthlySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventMonthlyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEventMonthlyHours = new System.Windows.Forms.NumericUpDown();
            this.labelEventReportWeekly = new System.Windows.Forms.Label();
            this.labelEventReportMonthlyOffset = new System.Windows.Forms.Label();
            this.labelEventReportNotify = new System.Windows.Forms.Label();
            this.checkBoxEventReportSd = new System.Windows.Forms.CheckBox();
            this.checkBoxEventReportFtp = new System.Windows.Forms.CheckBox();
            this.checkBoxEventReportEmail = new System.Windows.Forms.CheckBox();
            this.radioButtonEventReportYearly = new System.Windows.Forms.RadioButton();
            this.labelEventReportYearlyOffset = new System.Windows.Forms.Label();
            this.radioButtonEventReportMonthly = new System.Windows.Forms.RadioButton();
            this.radioButtonEventReportWeekly6 = new System.Windows.Forms.RadioButton();
            this.radioButtonEventReportWeekly5 = new System.Windows.Forms.RadioButton();
            this.radioButtonEventReportWeekly4 = new System.Windows.Forms.RadioButton();
            this.radioButtonEventReportWeekly3 = new System.Windows.Forms.RadioButton();
            this.radioButtonEventReportWeekly2 = new System.Windows.Forms.RadioButton();
            this.radioButtonEventReportWeekly1 = new System.Windows.Forms.RadioButton();
            this.radioButtonEventReportWeekly0 = new System.Windows.Forms.RadioButton();
            this.groupBoxEventLog = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxEventEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxEventLogEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxEventInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxEventLogPost = new System.Windows.Forms.CheckBox();
            this.checkBoxEventLogSms = new System.Windows.Forms.CheckBox();
            this.checkBoxEventDiagnostic = new System.Windows.Forms.CheckBox();
            this.tabPageDataLog = new System.Windows.Forms.TabPage();
            this.groupBoxDataReport = new System.Windows.Forms.GroupBox();
            this.checkBoxDataReportSync = new System.Windows.Forms.CheckBox();
            this.labelDataReportDailyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownDataDailySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataDailyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataDailyHours = new System.Windows.Forms.NumericUpDown();
            this.labelDataReportDailyOffset = new System.Windows.Forms.Label();
            this.radioButtonDataReportDaily = new System.Windows.Forms.RadioButton();
            this.labelDataReportWeeklyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownDataWeeklySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataWeeklyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataWeeklyHours = new System.Windows.Forms.NumericUpDown();
            this.labelDataReportWeeklyOffset = new System.Windows.Forms.Label();
            this.labelDataReportPeriodicOffset = new System.Windows.Forms.Label();
            this.labelDataReportPeriodicOffsetSeconds = new System.Windows.Forms.Label();
            this.numericUpDownDataTriggerOffset = new System.Windows.Forms.NumericUpDown();
            this.labelDataReportYearlyOffsetDay = new System.Windows.Forms.Label();
            this.labelDataReportMonthlyOffsetDay = new System.Windows.Forms.Label();
            this.labelDataReportYearlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownDataYearlyDays = new System.Windows.Forms.NumericUpDown();
            this.labelDataReportMonthlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownDataMonthlyDays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataYearlySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataYearlyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataYearlyHours = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataMonthlySeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataMonthlyMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDataMonthlyHours = new System.Windows.Forms.NumericUpDown();
            this.labelDataReportWeekly = new System.Windows.Forms.Label();
            this.labelDataReportMonthlyOffset = new System.Windows.Forms.Label();
            this.labelDataReportNotify = new System.Windows.Forms.Label();
            this.checkBoxDataReportSd = new System.Windows.Forms.CheckBox();
            this.checkBoxDataReportFtp = new System.Windows.Forms.CheckBox();
            this.checkBoxDataReportEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxDataReportSms = new System.Windows.Forms.CheckBox();
            this.radioButtonDataReportYearly = new System.Windows.Forms.RadioButton();
            this.labelDataReportYearlyOffset = new System.Windows.Forms.Label();
            this.radioButtonDataReportMonthly = new System.Windows.Forms.RadioButton();
            this.radioButtonDataReportWeekly6 = new System.Windows.Forms.RadioButton();
            this.radioButtonDataReportWeekly5 = new System.Windows.Forms.RadioButton();
            this.radioButtonDataReportWeekly4 = new System.Windows.Forms.RadioButton();
            this.radioButtonDataReportWeekly3 = new System.Windows.Forms.RadioButton();
            this.radioButtonDataReportWeekly2 = new System.Windows.Forms.RadioButton();
            this.radioButtonDataReportWeekly1 = new System.Windows.Forms.RadioButton();
            this.radioButtonDataReportWeekly0 = new System.Windows.Forms.RadioButton();
            this.radioButtonDataReportPeriod = new System.Windows.Forms.RadioButton();
            this.numericUpDownDataReportTime = new System.Windows.Forms.NumericUpDown();
            this.labelDataPeriodicUnit = new System.Windows.Forms.Label();
            this.labelDataReportPeriodic = new System.Windows.Forms.Label();
            this.groupBoxDataLog = new System.Windows.Forms.GroupBox();
            this.checkBoxAsync = new System.Windows.Forms.CheckBox();
            this.checkBoxDataEnable = new System.Windows.Forms.CheckBox();
            this.labelDataLogNotify = new System.Windows.Forms.Label();
            this.checkBoxDataLogPost = new System.Windows.Forms.CheckBox();
            this.checkBoxDataLogEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxDataLogSms = new System.Windows.Forms.CheckBox();
            this.labelDataTriggerTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDownDataTriggerTime = new System.Windows.Forms.NumericUpDown();
            this.tabPageVariables = new System.Windows.Forms.TabPage();
            this.buttonLogNone = new System.Windows.Forms.Button();
            this.buttonLogAll = new System.Windows.Forms.Button();
            this.dataGridViewVariables = new System.Windows.Forms.DataGridView();
            this.ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageEventLog.SuspendLayout();
            this.groupBoxEventReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventDailySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventDailyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventDailyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventWeeklySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventWeeklyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventWeeklyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventYearlyDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventMonthlyDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventYearlySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventYearlyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventYearlyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventMonthlySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventMonthlyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventMonthlyHours)).BeginInit();
            this.groupBoxEventLog.SuspendLayout();
            this.tabPageDataLog.SuspendLayout();
            this.groupBoxDataReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataDailySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataDailyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataDailyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataWeeklySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataWeeklyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataWeeklyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataTriggerOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataYearlyDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataMonthlyDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataYearlySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataYearlyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataYearlyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataMonthlySeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataMonthlyMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataMonthlyHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataReportTime)).BeginInit();
            this.groupBoxDataLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataTriggerTime)).BeginInit();
            this.tabPageVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 479);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 183;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(438, 479);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 185;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(332, 479);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 186;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(12, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 188;
            this.textBoxLabel.Text = "LOG";
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageEventLog);
            this.tabControlOptions.Controls.Add(this.tabPageDataLog);
            this.tabControlOptions.Controls.Add(this.tabPageVariables);
            this.tabControlOptions.Enabled = false;
            this.tabControlOptions.Location = new System.Drawing.Point(7, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(536, 420);
            this.tabControlOptions.TabIndex = 187;
            // 
            // tabPageEventLog
            // 
            this.tabPageEventLog.Controls.Add(this.groupBoxEventReport);
            this.tabPageEventLog.Controls.Add(this.groupBoxEventLog);
            this.tabPageEventLog.Location = new System.Drawing.Point(4, 25);
            this.tabPageEventLog.Name = "tabPageEventLog";
            this.tabPageEventLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEventLog.Size = new System.Drawing.Size(528, 391);
            this.tabPageEventLog.TabIndex = 5;
            this.tabPageEventLog.Text = "Event Logger";
            this.tabPageEventLog.UseVisualStyleBackColor = true;
            // 
            // groupBoxEventReport
            // 
            this.groupBoxEventReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEventReport.Controls.Add(this.labelEventReportDailyOffsetTime);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventDailySeconds);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventDailyMinutes);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventDailyHours);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportDailyOffset);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportDaily);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportWeeklyOffsetTime);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventWeeklySeconds);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventWeeklyMinutes);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventWeeklyHours);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportWeeklyOffset);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportYearlyOffsetDay);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportMonthlyOffsetDay);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportYearlyOffsetTime);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventYearlyDays);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportMonthlyOffsetTime);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventMonthlyDays);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventYearlySeconds);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventYearlyMinutes);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventYearlyHours);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventMonthlySeconds);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventMonthlyMinutes);
            this.groupBoxEventReport.Controls.Add(this.numericUpDownEventMonthlyHours);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportWeekly);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportMonthlyOffset);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportNotify);
            this.groupBoxEventReport.Controls.Add(this.checkBoxEventReportSd);
            this.groupBoxEventReport.Controls.Add(this.checkBoxEventReportFtp);
            this.groupBoxEventReport.Controls.Add(this.checkBoxEventReportEmail);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportYearly);
            this.groupBoxEventReport.Controls.Add(this.labelEventReportYearlyOffset);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportMonthly);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportWeekly6);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportWeekly5);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportWeekly4);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportWeekly3);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportWeekly2);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportWeekly1);
            this.groupBoxEventReport.Controls.Add(this.radioButtonEventReportWeekly0);
            this.groupBoxEventReport.Enabled = false;
            this.groupBoxEventReport.Location = new System.Drawing.Point(6, 96);
            this.groupBoxEventReport.Name = "groupBoxEventReport";
            this.groupBoxEventReport.Size = new System.Drawing.Size(515, 289);
            this.groupBoxEventReport.TabIndex = 129;
            this.groupBoxEventReport.TabStop = false;
            this.groupBoxEventReport.Text = "Report File";
            // 
            // labelEventReportDailyOffsetTime
            // 
            this.labelEventReportDailyOffsetTime.AutoSize = true;
            this.labelEventReportDailyOffsetTime.Location = new System.Drawing.Point(455, 26);
            this.labelEventReportDailyOffsetTime.Name = "labelEventReportDailyOffsetTime";
            this.labelEventReportDailyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelEventReportDailyOffsetTime.TabIndex = 229;
            this.labelEventReportDailyOffsetTime.Text = "Time";
            // 
            // numericUpDownEventDailySeconds
            // 
            this.numericUpDownEventDailySeconds.Location = new System.Drawing.Point(409, 24);
            this.numericUpDownEventDailySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownEventDailySeconds.Name = "numericUpDownEventDailySeconds";
            this.numericUpDownEventDailySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventDailySeconds.TabIndex = 228;
            this.numericUpDownEventDailySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventDailyMinutes
            // 
            this.numericUpDownEventDailyMinutes.Location = new System.Drawing.Point(363, 24);
            this.numericUpDownEventDailyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownEventDailyMinutes.Name = "numericUpDownEventDailyMinutes";
            this.numericUpDownEventDailyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventDailyMinutes.TabIndex = 227;
            this.numericUpDownEventDailyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventDailyHours
            // 
            this.numericUpDownEventDailyHours.Location = new System.Drawing.Point(317, 24);
            this.numericUpDownEventDailyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownEventDailyHours.Name = "numericUpDownEventDailyHours";
            this.numericUpDownEventDailyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventDailyHours.TabIndex = 226;
            this.numericUpDownEventDailyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelEventReportDailyOffset
            // 
            this.labelEventReportDailyOffset.AutoSize = true;
            this.labelEventReportDailyOffset.Location = new System.Drawing.Point(110, 26);
            this.labelEventReportDailyOffset.Name = "labelEventReportDailyOffset";
            this.labelEventReportDailyOffset.Size = new System.Drawing.Size(145, 13);
            this.labelEventReportDailyOffset.TabIndex = 225;
            this.labelEventReportDailyOffset.Text = "Send Report After (hh:mm:ss)";
            // 
            // radioButtonEventReportDaily
            // 
            this.radioButtonEventReportDaily.AutoSize = true;
            this.radioButtonEventReportDaily.Checked = true;
            this.radioButtonEventReportDaily.Location = new System.Drawing.Point(30, 24);
            this.radioButtonEventReportDaily.Name = "radioButtonEventReportDaily";
            this.radioButtonEventReportDaily.Size = new System.Drawing.Size(48, 17);
            this.radioButtonEventReportDaily.TabIndex = 224;
            this.radioButtonEventReportDaily.TabStop = true;
            this.radioButtonEventReportDaily.Text = "Daily";
            this.radioButtonEventReportDaily.UseVisualStyleBackColor = true;
            this.radioButtonEventReportDaily.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // labelEventReportWeeklyOffsetTime
            // 
            this.labelEventReportWeeklyOffsetTime.AutoSize = true;
            this.labelEventReportWeeklyOffsetTime.Enabled = false;
            this.labelEventReportWeeklyOffsetTime.Location = new System.Drawing.Point(454, 83);
            this.labelEventReportWeeklyOffsetTime.Name = "labelEventReportWeeklyOffsetTime";
            this.labelEventReportWeeklyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelEventReportWeeklyOffsetTime.TabIndex = 223;
            this.labelEventReportWeeklyOffsetTime.Text = "Time";
            // 
            // numericUpDownEventWeeklySeconds
            // 
            this.numericUpDownEventWeeklySeconds.Enabled = false;
            this.numericUpDownEventWeeklySeconds.Location = new System.Drawing.Point(408, 81);
            this.numericUpDownEventWeeklySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownEventWeeklySeconds.Name = "numericUpDownEventWeeklySeconds";
            this.numericUpDownEventWeeklySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventWeeklySeconds.TabIndex = 222;
            this.numericUpDownEventWeeklySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventWeeklyMinutes
            // 
            this.numericUpDownEventWeeklyMinutes.Enabled = false;
            this.numericUpDownEventWeeklyMinutes.Location = new System.Drawing.Point(362, 81);
            this.numericUpDownEventWeeklyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownEventWeeklyMinutes.Name = "numericUpDownEventWeeklyMinutes";
            this.numericUpDownEventWeeklyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventWeeklyMinutes.TabIndex = 221;
            this.numericUpDownEventWeeklyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventWeeklyHours
            // 
            this.numericUpDownEventWeeklyHours.Enabled = false;
            this.numericUpDownEventWeeklyHours.Location = new System.Drawing.Point(316, 81);
            this.numericUpDownEventWeeklyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownEventWeeklyHours.Name = "numericUpDownEventWeeklyHours";
            this.numericUpDownEventWeeklyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventWeeklyHours.TabIndex = 220;
            this.numericUpDownEventWeeklyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelEventReportWeeklyOffset
            // 
            this.labelEventReportWeeklyOffset.AutoSize = true;
            this.labelEventReportWeeklyOffset.Enabled = false;
            this.labelEventReportWeeklyOffset.Location = new System.Drawing.Point(109, 83);
            this.labelEventReportWeeklyOffset.Name = "labelEventReportWeeklyOffset";
            this.labelEventReportWeeklyOffset.Size = new System.Drawing.Size(145, 13);
            this.labelEventReportWeeklyOffset.TabIndex = 219;
            this.labelEventReportWeeklyOffset.Text = "Send Report After (hh:mm:ss)";
            // 
            // labelEventReportYearlyOffsetDay
            // 
            this.labelEventReportYearlyOffsetDay.AutoSize = true;
            this.labelEventReportYearlyOffsetDay.Enabled = false;
            this.labelEventReportYearlyOffsetDay.Location = new System.Drawing.Point(269, 154);
            this.labelEventReportYearlyOffsetDay.Name = "labelEventReportYearlyOffsetDay";
            this.labelEventReportYearlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelEventReportYearlyOffsetDay.TabIndex = 215;
            this.labelEventReportYearlyOffsetDay.Text = "Days";
            // 
            // labelEventReportMonthlyOffsetDay
            // 
            this.labelEventReportMonthlyOffsetDay.AutoSize = true;
            this.labelEventReportMonthlyOffsetDay.Enabled = false;
            this.labelEventReportMonthlyOffsetDay.Location = new System.Drawing.Point(269, 119);
            this.labelEventReportMonthlyOffsetDay.Name = "labelEventReportMonthlyOffsetDay";
            this.labelEventReportMonthlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelEventReportMonthlyOffsetDay.TabIndex = 214;
            this.labelEventReportMonthlyOffsetDay.Text = "Days";
            // 
            // labelEventReportYearlyOffsetTime
            // 
            this.labelEventReportYearlyOffsetTime.AutoSize = true;
            this.labelEventReportYearlyOffsetTime.Enabled = false;
            this.labelEventReportYearlyOffsetTime.Location = new System.Drawing.Point(454, 154);
            this.labelEventReportYearlyOffsetTime.Name = "labelEventReportYearlyOffsetTime";
            this.labelEventReportYearlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelEventReportYearlyOffsetTime.TabIndex = 212;
            this.labelEventReportYearlyOffsetTime.Text = "Time";
            // 
            // numericUpDownEventYearlyDays
            // 
            this.numericUpDownEventYearlyDays.Enabled = false;
            this.numericUpDownEventYearlyDays.Location = new System.Drawing.Point(213, 152);
            this.numericUpDownEventYearlyDays.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
            this.numericUpDownEventYearlyDays.Name = "numericUpDownEventYearlyDays";
            this.numericUpDownEventYearlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownEventYearlyDays.TabIndex = 211;
            this.numericUpDownEventYearlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelEventReportMonthlyOffsetTime
            // 
            this.labelEventReportMonthlyOffsetTime.AutoSize = true;
            this.labelEventReportMonthlyOffsetTime.Enabled = false;
            this.labelEventReportMonthlyOffsetTime.Location = new System.Drawing.Point(454, 119);
            this.labelEventReportMonthlyOffsetTime.Name = "labelEventReportMonthlyOffsetTime";
            this.labelEventReportMonthlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelEventReportMonthlyOffsetTime.TabIndex = 210;
            this.labelEventReportMonthlyOffsetTime.Text = "Time";
            // 
            // numericUpDownEventMonthlyDays
            // 
            this.numericUpDownEventMonthlyDays.Enabled = false;
            this.numericUpDownEventMonthlyDays.Location = new System.Drawing.Point(213, 117);
            this.numericUpDownEventMonthlyDays.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownEventMonthlyDays.Name = "numericUpDownEventMonthlyDays";
            this.numericUpDownEventMonthlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownEventMonthlyDays.TabIndex = 209;
            this.numericUpDownEventMonthlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventYearlySeconds
            // 
            this.numericUpDownEventYearlySeconds.Enabled = false;
            this.numericUpDownEventYearlySeconds.Location = new System.Drawing.Point(408, 152);
            this.numericUpDownEventYearlySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownEventYearlySeconds.Name = "numericUpDownEventYearlySeconds";
            this.numericUpDownEventYearlySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventYearlySeconds.TabIndex = 208;
            this.numericUpDownEventYearlySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventYearlyMinutes
            // 
            this.numericUpDownEventYearlyMinutes.Enabled = false;
            this.numericUpDownEventYearlyMinutes.Location = new System.Drawing.Point(362, 152);
            this.numericUpDownEventYearlyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownEventYearlyMinutes.Name = "numericUpDownEventYearlyMinutes";
            this.numericUpDownEventYearlyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventYearlyMinutes.TabIndex = 207;
            this.numericUpDownEventYearlyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventYearlyHours
            // 
            this.numericUpDownEventYearlyHours.Enabled = false;
            this.numericUpDownEventYearlyHours.Location = new System.Drawing.Point(316, 152);
            this.numericUpDownEventYearlyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownEventYearlyHours.Name = "numericUpDownEventYearlyHours";
            this.numericUpDownEventYearlyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventYearlyHours.TabIndex = 206;
            this.numericUpDownEventYearlyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventMonthlySeconds
            // 
            this.numericUpDownEventMonthlySeconds.Enabled = false;
            this.numericUpDownEventMonthlySeconds.Location = new System.Drawing.Point(408, 117);
            this.numericUpDownEventMonthlySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownEventMonthlySeconds.Name = "numericUpDownEventMonthlySeconds";
            this.numericUpDownEventMonthlySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventMonthlySeconds.TabIndex = 205;
            this.numericUpDownEventMonthlySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventMonthlyMinutes
            // 
            this.numericUpDownEventMonthlyMinutes.Enabled = false;
            this.numericUpDownEventMonthlyMinutes.Location = new System.Drawing.Point(362, 117);
            this.numericUpDownEventMonthlyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownEventMonthlyMinutes.Name = "numericUpDownEventMonthlyMinutes";
            this.numericUpDownEventMonthlyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventMonthlyMinutes.TabIndex = 204;
            this.numericUpDownEventMonthlyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownEventMonthlyHours
            // 
            this.numericUpDownEventMonthlyHours.Enabled = false;
            this.numericUpDownEventMonthlyHours.Location = new System.Drawing.Point(316, 117);
            this.numericUpDownEventMonthlyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownEventMonthlyHours.Name = "numericUpDownEventMonthlyHours";
            this.numericUpDownEventMonthlyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEventMonthlyHours.TabIndex = 203;
            this.numericUpDownEventMonthlyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelEventReportWeekly
            // 
            this.labelEventReportWeekly.AutoSize = true;
            this.labelEventReportWeekly.Location = new System.Drawing.Point(27, 60);
            this.labelEventReportWeekly.Name = "labelEventReportWeekly";
            this.labelEventReportWeekly.Size = new System.Drawing.Size(43, 13);
            this.labelEventReportWeekly.TabIndex = 199;
            this.labelEventReportWeekly.Text = "Weekly";
            // 
            // labelEventReportMonthlyOffset
            // 
            this.labelEventReportMonthlyOffset.AutoSize = true;
            this.labelEventReportMonthlyOffset.Enabled = false;
            this.labelEventReportMonthlyOffset.Location = new System.Drawing.Point(109, 119);
            this.labelEventReportMonthlyOffset.Name = "labelEventReportMonthlyOffset";
            this.labelEventReportMonthlyOffset.Size = new System.Drawing.Size(92, 13);
            this.labelEventReportMonthlyOffset.TabIndex = 197;
            this.labelEventReportMonthlyOffset.Text = "Send Report After";
            // 
            // labelEventReportNotify
            // 
            this.labelEventReportNotify.AutoSize = true;
            this.labelEventReportNotify.Location = new System.Drawing.Point(24, 210);
            this.labelEventReportNotify.Name = "labelEventReportNotify";
            this.labelEventReportNotify.Size = new System.Drawing.Size(60, 13);
            this.labelEventReportNotify.TabIndex = 191;
            this.labelEventReportNotify.Text = "Notification";
            // 
            // checkBoxEventReportSd
            // 
            this.checkBoxEventReportSd.AutoSize = true;
            this.checkBoxEventReportSd.Location = new System.Drawing.Point(386, 209);
            this.checkBoxEventReportSd.Name = "checkBoxEventReportSd";
            this.checkBoxEventReportSd.Size = new System.Drawing.Size(105, 17);
            this.checkBoxEventReportSd.TabIndex = 187;
            this.checkBoxEventReportSd.Text = "Save in SD Card";
            this.checkBoxEventReportSd.UseVisualStyleBackColor = true;
            // 
            // checkBoxEventReportFtp
            // 
            this.checkBoxEventReportFtp.AutoSize = true;
            this.checkBoxEventReportFtp.Enabled = false;
            this.checkBoxEventReportFtp.Location = new System.Drawing.Point(292, 209);
            this.checkBoxEventReportFtp.Name = "checkBoxEventReportFtp";
            this.checkBoxEventReportFtp.Size = new System.Drawing.Size(86, 17);
            this.checkBoxEventReportFtp.TabIndex = 186;
            this.checkBoxEventReportFtp.Text = "Send to FTP";
            this.checkBoxEventReportFtp.UseVisualStyleBackColor = true;
            this.checkBoxEventReportFtp.CheckedChanged += new System.EventHandler(this.checkBoxEventReportFtp_CheckedChanged);
            // 
            // checkBoxEventReportEmail
            // 
            this.checkBoxEventReportEmail.AutoSize = true;
            this.checkBoxEventReportEmail.Enabled = false;
            this.checkBoxEventReportEmail.Location = new System.Drawing.Point(208, 209);
            this.checkBoxEventReportEmail.Name = "checkBoxEventReportEmail";
            this.checkBoxEventReportEmail.Size = new System.Drawing.Size(79, 17);
            this.checkBoxEventReportEmail.TabIndex = 185;
            this.checkBoxEventReportEmail.Text = "Send Email";
            this.checkBoxEventReportEmail.UseVisualStyleBackColor = true;
            this.checkBoxEventReportEmail.CheckedChanged += new System.EventHandler(this.checkBoxEventReportEmail_CheckedChanged);
            // 
            // radioButtonEventReportYearly
            // 
            this.radioButtonEventReportYearly.AutoSize = true;
            this.radioButtonEventReportYearly.Location = new System.Drawing.Point(30, 152);
            this.radioButtonEventReportYearly.Name = "radioButtonEventReportYearly";
            this.radioButtonEventReportYearly.Size = new System.Drawing.Size(54, 17);
            this.radioButtonEventReportYearly.TabIndex = 183;
            this.radioButtonEventReportYearly.Text = "Yearly";
            this.radioButtonEventReportYearly.UseVisualStyleBackColor = true;
            this.radioButtonEventReportYearly.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // labelEventReportYearlyOffset
            // 
            this.labelEventReportYearlyOffset.AutoSize = true;
            this.labelEventReportYearlyOffset.Enabled = false;
            this.labelEventReportYearlyOffset.Location = new System.Drawing.Point(109, 154);
            this.labelEventReportYearlyOffset.Name = "labelEventReportYearlyOffset";
            this.labelEventReportYearlyOffset.Size = new System.Drawing.Size(92, 13);
            this.labelEventReportYearlyOffset.TabIndex = 170;
            this.labelEventReportYearlyOffset.Text = "Send Report After";
            // 
            // radioButtonEventReportMonthly
            // 
            this.radioButtonEventReportMonthly.AutoSize = true;
            this.radioButtonEventReportMonthly.Location = new System.Drawing.Point(30, 117);
            this.radioButtonEventReportMonthly.Name = "radioButtonEventReportMonthly";
            this.radioButtonEventReportMonthly.Size = new System.Drawing.Size(62, 17);
            this.radioButtonEventReportMonthly.TabIndex = 182;
            this.radioButtonEventReportMonthly.Text = "Monthly";
            this.radioButtonEventReportMonthly.UseVisualStyleBackColor = true;
            this.radioButtonEventReportMonthly.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // radioButtonEventReportWeekly6
            // 
            this.radioButtonEventReportWeekly6.AutoSize = true;
            this.radioButtonEventReportWeekly6.Location = new System.Drawing.Point(440, 58);
            this.radioButtonEventReportWeekly6.Name = "radioButtonEventReportWeekly6";
            this.radioButtonEventReportWeekly6.Size = new System.Drawing.Size(46, 17);
            this.radioButtonEventReportWeekly6.TabIndex = 181;
            this.radioButtonEventReportWeekly6.Text = "SAT";
            this.radioButtonEventReportWeekly6.UseVisualStyleBackColor = true;
            this.radioButtonEventReportWeekly6.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // radioButtonEventReportWeekly5
            // 
            this.radioButtonEventReportWeekly5.AutoSize = true;
            this.radioButtonEventReportWeekly5.Location = new System.Drawing.Point(390, 58);
            this.radioButtonEventReportWeekly5.Name = "radioButtonEventReportWeekly5";
            this.radioButtonEventReportWeekly5.Size = new System.Drawing.Size(42, 17);
            this.radioButtonEventReportWeekly5.TabIndex = 180;
            this.radioButtonEventReportWeekly5.Text = "FRI";
            this.radioButtonEventReportWeekly5.UseVisualStyleBackColor = true;
            this.radioButtonEventReportWeekly5.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // radioButtonEventReportWeekly4
            // 
            this.radioButtonEventReportWeekly4.AutoSize = true;
            this.radioButtonEventReportWeekly4.Location = new System.Drawing.Point(334, 58);
            this.radioButtonEventReportWeekly4.Name = "radioButtonEventReportWeekly4";
            this.radioButtonEventReportWeekly4.Size = new System.Drawing.Size(48, 17);
            this.radioButtonEventReportWeekly4.TabIndex = 179;
            this.radioButtonEventReportWeekly4.Text = "THU";
            this.radioButtonEventReportWeekly4.UseVisualStyleBackColor = true;
            this.radioButtonEventReportWeekly4.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // radioButtonEventReportWeekly3
            // 
            this.radioButtonEventReportWeekly3.AutoSize = true;
            this.radioButtonEventReportWeekly3.Location = new System.Drawing.Point(275, 58);
            this.radioButtonEventReportWeekly3.Name = "radioButtonEventReportWeekly3";
            this.radioButtonEventReportWeekly3.Size = new System.Drawing.Size(51, 17);
            this.radioButtonEventReportWeekly3.TabIndex = 178;
            this.radioButtonEventReportWeekly3.Text = "WED";
            this.radioButtonEventReportWeekly3.UseVisualStyleBackColor = true;
            this.radioButtonEventReportWeekly3.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // radioButtonEventReportWeekly2
            // 
            this.radioButtonEventReportWeekly2.AutoSize = true;
            this.radioButtonEventReportWeekly2.Location = new System.Drawing.Point(220, 58);
            this.radioButtonEventReportWeekly2.Name = "radioButtonEventReportWeekly2";
            this.radioButtonEventReportWeekly2.Size = new System.Drawing.Size(47, 17);
            this.radioButtonEventReportWeekly2.TabIndex = 177;
            this.radioButtonEventReportWeekly2.Text = "TUE";
            this.radioButtonEventReportWeekly2.UseVisualStyleBackColor = true;
            this.radioButtonEventReportWeekly2.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // radioButtonEventReportWeekly1
            // 
            this.radioButtonEventReportWeekly1.AutoSize = true;
            this.radioButtonEventReportWeekly1.Location = new System.Drawing.Point(162, 58);
            this.radioButtonEventReportWeekly1.Name = "radioButtonEventReportWeekly1";
            this.radioButtonEventReportWeekly1.Size = new System.Drawing.Size(50, 17);
            this.radioButtonEventReportWeekly1.TabIndex = 176;
            this.radioButtonEventReportWeekly1.Text = "MON";
            this.radioButtonEventReportWeekly1.UseVisualStyleBackColor = true;
            this.radioButtonEventReportWeekly1.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // radioButtonEventReportWeekly0
            // 
            this.radioButtonEventReportWeekly0.AutoSize = true;
            this.radioButtonEventReportWeekly0.Location = new System.Drawing.Point(106, 58);
            this.radioButtonEventReportWeekly0.Name = "radioButtonEventReportWeekly0";
            this.radioButtonEventReportWeekly0.Size = new System.Drawing.Size(48, 17);
            this.radioButtonEventReportWeekly0.TabIndex = 175;
            this.radioButtonEventReportWeekly0.Text = "SUN";
            this.radioButtonEventReportWeekly0.UseVisualStyleBackColor = true;
            this.radioButtonEventReportWeekly0.CheckedChanged += new System.EventHandler(this.radioButtonEventReport_CheckedChanged);
            // 
            // groupBoxEventLog
            // 
            this.groupBoxEventLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEventLog.Controls.Add(this.label1);
            this.groupBoxEventLog.Controls.Add(this.checkBoxEventEnable);
            this.groupBoxEventLog.Controls.Add(this.checkBoxEventLogEmail);
            this.groupBoxEventLog.Controls.Add(this.checkBoxEventInfo);
            this.groupBoxEventLog.Controls.Add(this.checkBoxEventLogPost);
            this.groupBoxEventLog.Controls.Add(this.checkBoxEventLogSms);
            this.groupBoxEventLog.Controls.Add(this.checkBoxEventDiagnostic);
            this.groupBoxEventLog.Location = new System.Drawing.Point(6, 6);
            this.groupBoxEventLog.Name = "groupBoxEventLog";
            this.groupBoxEventLog.Size = new System.Drawing.Size(515, 84);
            this.groupBoxEventLog.TabIndex = 175;
            this.groupBoxEventLog.TabStop = false;
            this.groupBoxEventLog.Text = "Syslog/Event Logs";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 198;
            this.label1.Text = "Notification";
            // 
            // checkBoxEventEnable
            // 
            this.checkBoxEventEnable.AutoSize = true;
            this.checkBoxEventEnable.Location = new System.Drawing.Point(27, 25);
            this.checkBoxEventEnable.Name = "checkBoxEventEnable";
            this.checkBoxEventEnable.Size = new System.Drawing.Size(125, 17);
            this.checkBoxEventEnable.TabIndex = 197;
            this.checkBoxEventEnable.Text = "Enable Event Report";
            this.checkBoxEventEnable.UseVisualStyleBackColor = true;
            this.checkBoxEventEnable.CheckedChanged += new System.EventHandler(this.checkBoxEventEnable_CheckedChanged);
            // 
            // checkBoxEventLogEmail
            // 
            this.checkBoxEventLogEmail.AutoSize = true;
            this.checkBoxEventLogEmail.Enabled = false;
            this.checkBoxEventLogEmail.Location = new System.Drawing.Point(390, 55);
            this.checkBoxEventLogEmail.Name = "checkBoxEventLogEmail";
            this.checkBoxEventLogEmail.Size = new System.Drawing.Size(79, 17);
            this.checkBoxEventLogEmail.TabIndex = 193;
            this.checkBoxEventLogEmail.Text = "Send Email";
            this.checkBoxEventLogEmail.UseVisualStyleBackColor = true;
            this.checkBoxEventLogEmail.CheckedChanged += new System.EventHandler(this.checkBoxEventLogEmail_CheckedChanged);
            // 
            // checkBoxEventInfo
            // 
            this.checkBoxEventInfo.AutoSize = true;
            this.checkBoxEventInfo.Location = new System.Drawing.Point(365, 25);
            this.checkBoxEventInfo.Name = "checkBoxEventInfo";
            this.checkBoxEventInfo.Size = new System.Drawing.Size(106, 17);
            this.checkBoxEventInfo.TabIndex = 114;
            this.checkBoxEventInfo.Text = "Enable Info Logs";
            this.checkBoxEventInfo.UseVisualStyleBackColor = true;
            this.checkBoxEventInfo.CheckedChanged += new System.EventHandler(this.checkBoxEventInfo_CheckedChanged);
            // 
            // checkBoxEventLogPost
            // 
            this.checkBoxEventLogPost.AutoSize = true;
            this.checkBoxEventLogPost.Enabled = false;
            this.checkBoxEventLogPost.Location = new System.Drawing.Point(176, 55);
            this.checkBoxEventLogPost.Name = "checkBoxEventLogPost";
            this.checkBoxEventLogPost.Size = new System.Drawing.Size(91, 17);
            this.checkBoxEventLogPost.TabIndex = 191;
            this.checkBoxEventLogPost.Text = "Post to HTTP";
            this.checkBoxEventLogPost.UseVisualStyleBackColor = true;
            // 
            // checkBoxEventLogSms
            // 
            this.checkBoxEventLogSms.AutoSize = true;
            this.checkBoxEventLogSms.Enabled = false;
            this.checkBoxEventLogSms.Location = new System.Drawing.Point(292, 55);
            this.checkBoxEventLogSms.Name = "checkBoxEventLogSms";
            this.checkBoxEventLogSms.Size = new System.Drawing.Size(77, 17);
            this.checkBoxEventLogSms.TabIndex = 192;
            this.checkBoxEventLogSms.Text = "Send SMS";
            this.checkBoxEventLogSms.UseVisualStyleBackColor = true;
            this.checkBoxEventLogSms.CheckedChanged += new System.EventHandler(this.checkBoxEventLogSms_CheckedChanged);
            // 
            // checkBoxEventDiagnostic
            // 
            this.checkBoxEventDiagnostic.AutoSize = true;
            this.checkBoxEventDiagnostic.Location = new System.Drawing.Point(176, 25);
            this.checkBoxEventDiagnostic.Name = "checkBoxEventDiagnostic";
            this.checkBoxEventDiagnostic.Size = new System.Drawing.Size(138, 17);
            this.checkBoxEventDiagnostic.TabIndex = 114;
            this.checkBoxEventDiagnostic.Text = "Enable Diagnostic Logs";
            this.checkBoxEventDiagnostic.UseVisualStyleBackColor = true;
            this.checkBoxEventDiagnostic.CheckedChanged += new System.EventHandler(this.checkBoxEventDiagnostic_CheckedChanged);
            // 
            // tabPageDataLog
            // 
            this.tabPageDataLog.Controls.Add(this.groupBoxDataReport);
            this.tabPageDataLog.Controls.Add(this.groupBoxDataLog);
            this.tabPageDataLog.Location = new System.Drawing.Point(4, 25);
            this.tabPageDataLog.Name = "tabPageDataLog";
            this.tabPageDataLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDataLog.Size = new System.Drawing.Size(528, 391);
            this.tabPageDataLog.TabIndex = 3;
            this.tabPageDataLog.Text = "Data Logger";
            this.tabPageDataLog.UseVisualStyleBackColor = true;
            // 
            // groupBoxDataReport
            // 
            this.groupBoxDataReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDataReport.Controls.Add(this.checkBoxDataReportSync);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportDailyOffsetTime);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataDailySeconds);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataDailyMinutes);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataDailyHours);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportDailyOffset);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportDaily);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportWeeklyOffsetTime);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataWeeklySeconds);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataWeeklyMinutes);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataWeeklyHours);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportWeeklyOffset);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportPeriodicOffset);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportPeriodicOffsetSeconds);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataTriggerOffset);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportYearlyOffsetDay);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportMonthlyOffsetDay);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportYearlyOffsetTime);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataYearlyDays);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportMonthlyOffsetTime);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataMonthlyDays);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataYearlySeconds);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataYearlyMinutes);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataYearlyHours);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataMonthlySeconds);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataMonthlyMinutes);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataMonthlyHours);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportWeekly);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportMonthlyOffset);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportNotify);
            this.groupBoxDataReport.Controls.Add(this.checkBoxDataReportSd);
            this.groupBoxDataReport.Controls.Add(this.checkBoxDataReportFtp);
            this.groupBoxDataReport.Controls.Add(this.checkBoxDataReportEmail);
            this.groupBoxDataReport.Controls.Add(this.checkBoxDataReportSms);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportYearly);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportYearlyOffset);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportMonthly);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportWeekly6);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportWeekly5);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportWeekly4);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportWeekly3);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportWeekly2);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportWeekly1);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportWeekly0);
            this.groupBoxDataReport.Controls.Add(this.radioButtonDataReportPeriod);
            this.groupBoxDataReport.Controls.Add(this.numericUpDownDataReportTime);
            this.groupBoxDataReport.Controls.Add(this.labelDataPeriodicUnit);
            this.groupBoxDataReport.Controls.Add(this.labelDataReportPeriodic);
            this.groupBoxDataReport.Enabled = false;
            this.groupBoxDataReport.Location = new System.Drawing.Point(6, 96);
            this.groupBoxDataReport.Name = "groupBoxDataReport";
            this.groupBoxDataReport.Size = new System.Drawing.Size(515, 289);
            this.groupBoxDataReport.TabIndex = 128;
            this.groupBoxDataReport.TabStop = false;
            this.groupBoxDataReport.Text = "Report File";
            // 
            // checkBoxDataReportSync
            // 
            this.checkBoxDataReportSync.AutoSize = true;
            this.checkBoxDataReportSync.Enabled = false;
            this.checkBoxDataReportSync.Location = new System.Drawing.Point(125, 261);
            this.checkBoxDataReportSync.Name = "checkBoxDataReportSync";
            this.checkBoxDataReportSync.Size = new System.Drawing.Size(199, 17);
            this.checkBoxDataReportSync.TabIndex = 114;
            this.checkBoxDataReportSync.Text = "Send Log Report On Stop Command";
            this.checkBoxDataReportSync.UseVisualStyleBackColor = true;
            // 
            // labelDataReportDailyOffsetTime
            // 
            this.labelDataReportDailyOffsetTime.AutoSize = true;
            this.labelDataReportDailyOffsetTime.Enabled = false;
            this.labelDataReportDailyOffsetTime.Location = new System.Drawing.Point(455, 60);
            this.labelDataReportDailyOffsetTime.Name = "labelDataReportDailyOffsetTime";
            this.labelDataReportDailyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelDataReportDailyOffsetTime.TabIndex = 229;
            this.labelDataReportDailyOffsetTime.Text = "Time";
            // 
            // numericUpDownDataDailySeconds
            // 
            this.numericUpDownDataDailySeconds.Enabled = false;
            this.numericUpDownDataDailySeconds.Location = new System.Drawing.Point(409, 58);
            this.numericUpDownDataDailySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDataDailySeconds.Name = "numericUpDownDataDailySeconds";
            this.numericUpDownDataDailySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataDailySeconds.TabIndex = 228;
            this.numericUpDownDataDailySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataDailyMinutes
            // 
            this.numericUpDownDataDailyMinutes.Enabled = false;
            this.numericUpDownDataDailyMinutes.Location = new System.Drawing.Point(363, 58);
            this.numericUpDownDataDailyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDataDailyMinutes.Name = "numericUpDownDataDailyMinutes";
            this.numericUpDownDataDailyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataDailyMinutes.TabIndex = 227;
            this.numericUpDownDataDailyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataDailyHours
            // 
            this.numericUpDownDataDailyHours.Enabled = false;
            this.numericUpDownDataDailyHours.Location = new System.Drawing.Point(317, 58);
            this.numericUpDownDataDailyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownDataDailyHours.Name = "numericUpDownDataDailyHours";
            this.numericUpDownDataDailyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataDailyHours.TabIndex = 226;
            this.numericUpDownDataDailyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDataReportDailyOffset
            // 
            this.labelDataReportDailyOffset.AutoSize = true;
            this.labelDataReportDailyOffset.Enabled = false;
            this.labelDataReportDailyOffset.Location = new System.Drawing.Point(110, 60);
            this.labelDataReportDailyOffset.Name = "labelDataReportDailyOffset";
            this.labelDataReportDailyOffset.Size = new System.Drawing.Size(145, 13);
            this.labelDataReportDailyOffset.TabIndex = 225;
            this.labelDataReportDailyOffset.Text = "Send Report After (hh:mm:ss)";
            // 
            // radioButtonDataReportDaily
            // 
            this.radioButtonDataReportDaily.AutoSize = true;
            this.radioButtonDataReportDaily.Location = new System.Drawing.Point(30, 58);
            this.radioButtonDataReportDaily.Name = "radioButtonDataReportDaily";
            this.radioButtonDataReportDaily.Size = new System.Drawing.Size(48, 17);
            this.radioButtonDataReportDaily.TabIndex = 224;
            this.radioButtonDataReportDaily.Text = "Daily";
            this.radioButtonDataReportDaily.UseVisualStyleBackColor = true;
            this.radioButtonDataReportDaily.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // labelDataReportWeeklyOffsetTime
            // 
            this.labelDataReportWeeklyOffsetTime.AutoSize = true;
            this.labelDataReportWeeklyOffsetTime.Enabled = false;
            this.labelDataReportWeeklyOffsetTime.Location = new System.Drawing.Point(454, 117);
            this.labelDataReportWeeklyOffsetTime.Name = "labelDataReportWeeklyOffsetTime";
            this.labelDataReportWeeklyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelDataReportWeeklyOffsetTime.TabIndex = 223;
            this.labelDataReportWeeklyOffsetTime.Text = "Time";
            // 
            // numericUpDownDataWeeklySeconds
            // 
            this.numericUpDownDataWeeklySeconds.Enabled = false;
            this.numericUpDownDataWeeklySeconds.Location = new System.Drawing.Point(408, 115);
            this.numericUpDownDataWeeklySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDataWeeklySeconds.Name = "numericUpDownDataWeeklySeconds";
            this.numericUpDownDataWeeklySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataWeeklySeconds.TabIndex = 222;
            this.numericUpDownDataWeeklySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataWeeklyMinutes
            // 
            this.numericUpDownDataWeeklyMinutes.Enabled = false;
            this.numericUpDownDataWeeklyMinutes.Location = new System.Drawing.Point(362, 115);
            this.numericUpDownDataWeeklyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDataWeeklyMinutes.Name = "numericUpDownDataWeeklyMinutes";
            this.numericUpDownDataWeeklyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataWeeklyMinutes.TabIndex = 221;
            this.numericUpDownDataWeeklyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataWeeklyHours
            // 
            this.numericUpDownDataWeeklyHours.Enabled = false;
            this.numericUpDownDataWeeklyHours.Location = new System.Drawing.Point(316, 115);
            this.numericUpDownDataWeeklyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownDataWeeklyHours.Name = "numericUpDownDataWeeklyHours";
            this.numericUpDownDataWeeklyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataWeeklyHours.TabIndex = 220;
            this.numericUpDownDataWeeklyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDataReportWeeklyOffset
            // 
            this.labelDataReportWeeklyOffset.AutoSize = true;
            this.labelDataReportWeeklyOffset.Enabled = false;
            this.labelDataReportWeeklyOffset.Location = new System.Drawing.Point(109, 117);
            this.labelDataReportWeeklyOffset.Name = "labelDataReportWeeklyOffset";
            this.labelDataReportWeeklyOffset.Size = new System.Drawing.Size(145, 13);
            this.labelDataReportWeeklyOffset.TabIndex = 219;
            this.labelDataReportWeeklyOffset.Text = "Send Report After (hh:mm:ss)";
            // 
            // labelDataReportPeriodicOffset
            // 
            this.labelDataReportPeriodicOffset.AutoSize = true;
            this.labelDataReportPeriodicOffset.Location = new System.Drawing.Point(110, 26);
            this.labelDataReportPeriodicOffset.Name = "labelDataReportPeriodicOffset";
            this.labelDataReportPeriodicOffset.Size = new System.Drawing.Size(92, 13);
            this.labelDataReportPeriodicOffset.TabIndex = 218;
            this.labelDataReportPeriodicOffset.Text = "Send Report After";
            // 
            // labelDataReportPeriodicOffsetSeconds
            // 
            this.labelDataReportPeriodicOffsetSeconds.AutoSize = true;
            this.labelDataReportPeriodicOffsetSeconds.Location = new System.Drawing.Point(276, 26);
            this.labelDataReportPeriodicOffsetSeconds.Name = "labelDataReportPeriodicOffsetSeconds";
            this.labelDataReportPeriodicOffsetSeconds.Size = new System.Drawing.Size(49, 13);
            this.labelDataReportPeriodicOffsetSeconds.TabIndex = 217;
            this.labelDataReportPeriodicOffsetSeconds.Text = "Seconds";
            // 
            // numericUpDownDataTriggerOffset
            // 
            this.numericUpDownDataTriggerOffset.Location = new System.Drawing.Point(207, 24);
            this.numericUpDownDataTriggerOffset.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numericUpDownDataTriggerOffset.Name = "numericUpDownDataTriggerOffset";
            this.numericUpDownDataTriggerOffset.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownDataTriggerOffset.TabIndex = 216;
            this.numericUpDownDataTriggerOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDataReportYearlyOffsetDay
            // 
            this.labelDataReportYearlyOffsetDay.AutoSize = true;
            this.labelDataReportYearlyOffsetDay.Enabled = false;
            this.labelDataReportYearlyOffsetDay.Location = new System.Drawing.Point(269, 188);
            this.labelDataReportYearlyOffsetDay.Name = "labelDataReportYearlyOffsetDay";
            this.labelDataReportYearlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelDataReportYearlyOffsetDay.TabIndex = 215;
            this.labelDataReportYearlyOffsetDay.Text = "Days";
            // 
            // labelDataReportMonthlyOffsetDay
            // 
            this.labelDataReportMonthlyOffsetDay.AutoSize = true;
            this.labelDataReportMonthlyOffsetDay.Enabled = false;
            this.labelDataReportMonthlyOffsetDay.Location = new System.Drawing.Point(269, 153);
            this.labelDataReportMonthlyOffsetDay.Name = "labelDataReportMonthlyOffsetDay";
            this.labelDataReportMonthlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelDataReportMonthlyOffsetDay.TabIndex = 214;
            this.labelDataReportMonthlyOffsetDay.Text = "Days";
            // 
            // labelDataReportYearlyOffsetTime
            // 
            this.labelDataReportYearlyOffsetTime.AutoSize = true;
            this.labelDataReportYearlyOffsetTime.Enabled = false;
            this.labelDataReportYearlyOffsetTime.Location = new System.Drawing.Point(454, 188);
            this.labelDataReportYearlyOffsetTime.Name = "labelDataReportYearlyOffsetTime";
            this.labelDataReportYearlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelDataReportYearlyOffsetTime.TabIndex = 212;
            this.labelDataReportYearlyOffsetTime.Text = "Time";
            // 
            // numericUpDownDataYearlyDays
            // 
            this.numericUpDownDataYearlyDays.Enabled = false;
            this.numericUpDownDataYearlyDays.Location = new System.Drawing.Point(213, 186);
            this.numericUpDownDataYearlyDays.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
            this.numericUpDownDataYearlyDays.Name = "numericUpDownDataYearlyDays";
            this.numericUpDownDataYearlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownDataYearlyDays.TabIndex = 211;
            this.numericUpDownDataYearlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDataReportMonthlyOffsetTime
            // 
            this.labelDataReportMonthlyOffsetTime.AutoSize = true;
            this.labelDataReportMonthlyOffsetTime.Enabled = false;
            this.labelDataReportMonthlyOffsetTime.Location = new System.Drawing.Point(454, 153);
            this.labelDataReportMonthlyOffsetTime.Name = "labelDataReportMonthlyOffsetTime";
            this.labelDataReportMonthlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelDataReportMonthlyOffsetTime.TabIndex = 210;
            this.labelDataReportMonthlyOffsetTime.Text = "Time";
            // 
            // numericUpDownDataMonthlyDays
            // 
            this.numericUpDownDataMonthlyDays.Enabled = false;
            this.numericUpDownDataMonthlyDays.Location = new System.Drawing.Point(213, 151);
            this.numericUpDownDataMonthlyDays.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownDataMonthlyDays.Name = "numericUpDownDataMonthlyDays";
            this.numericUpDownDataMonthlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownDataMonthlyDays.TabIndex = 209;
            this.numericUpDownDataMonthlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataYearlySeconds
            // 
            this.numericUpDownDataYearlySeconds.Enabled = false;
            this.numericUpDownDataYearlySeconds.Location = new System.Drawing.Point(408, 186);
            this.numericUpDownDataYearlySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDataYearlySeconds.Name = "numericUpDownDataYearlySeconds";
            this.numericUpDownDataYearlySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataYearlySeconds.TabIndex = 208;
            this.numericUpDownDataYearlySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataYearlyMinutes
            // 
            this.numericUpDownDataYearlyMinutes.Enabled = false;
            this.numericUpDownDataYearlyMinutes.Location = new System.Drawing.Point(362, 186);
            this.numericUpDownDataYearlyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDataYearlyMinutes.Name = "numericUpDownDataYearlyMinutes";
            this.numericUpDownDataYearlyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataYearlyMinutes.TabIndex = 207;
            this.numericUpDownDataYearlyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataYearlyHours
            // 
            this.numericUpDownDataYearlyHours.Enabled = false;
            this.numericUpDownDataYearlyHours.Location = new System.Drawing.Point(316, 186);
            this.numericUpDownDataYearlyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownDataYearlyHours.Name = "numericUpDownDataYearlyHours";
            this.numericUpDownDataYearlyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataYearlyHours.TabIndex = 206;
            this.numericUpDownDataYearlyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataMonthlySeconds
            // 
            this.numericUpDownDataMonthlySeconds.Enabled = false;
            this.numericUpDownDataMonthlySeconds.Location = new System.Drawing.Point(408, 151);
            this.numericUpDownDataMonthlySeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDataMonthlySeconds.Name = "numericUpDownDataMonthlySeconds";
            this.numericUpDownDataMonthlySeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataMonthlySeconds.TabIndex = 205;
            this.numericUpDownDataMonthlySeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataMonthlyMinutes
            // 
            this.numericUpDownDataMonthlyMinutes.Enabled = false;
            this.numericUpDownDataMonthlyMinutes.Location = new System.Drawing.Point(362, 151);
            this.numericUpDownDataMonthlyMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDataMonthlyMinutes.Name = "numericUpDownDataMonthlyMinutes";
            this.numericUpDownDataMonthlyMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataMonthlyMinutes.TabIndex = 204;
            this.numericUpDownDataMonthlyMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownDataMonthlyHours
            // 
            this.numericUpDownDataMonthlyHours.Enabled = false;
            this.numericUpDownDataMonthlyHours.Location = new System.Drawing.Point(316, 151);
            this.numericUpDownDataMonthlyHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownDataMonthlyHours.Name = "numericUpDownDataMonthlyHours";
            this.numericUpDownDataMonthlyHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDataMonthlyHours.TabIndex = 203;
            this.numericUpDownDataMonthlyHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDataReportWeekly
            // 
            this.labelDataReportWeekly.AutoSize = true;
            this.labelDataReportWeekly.Location = new System.Drawing.Point(27, 94);
            this.labelDataReportWeekly.Name = "labelDataReportWeekly";
            this.labelDataReportWeekly.Size = new System.Drawing.Size(43, 13);
            this.labelDataReportWeekly.TabIndex = 199;
            this.labelDataReportWeekly.Text = "Weekly";
            // 
            // labelDataReportMonthlyOffset
            // 
            this.labelDataReportMonthlyOffset.AutoSize = true;
            this.labelDataReportMonthlyOffset.Enabled = false;
            this.labelDataReportMonthlyOffset.Location = new System.Drawing.Point(109, 153);
            this.labelDataReportMonthlyOffset.Name = "labelDataReportMonthlyOffset";
            this.labelDataReportMonthlyOffset.Size = new System.Drawing.Size(92, 13);
            this.labelDataReportMonthlyOffset.TabIndex = 197;
            this.labelDataReportMonthlyOffset.Text = "Send Report After";
            // 
            // labelDataReportNotify
            // 
            this.labelDataReportNotify.AutoSize = true;
            this.labelDataReportNotify.Location = new System.Drawing.Point(24, 235);
            this.labelDataReportNotify.Name = "labelDataReportNotify";
            this.labelDataReportNotify.Size = new System.Drawing.Size(60, 13);
            this.labelDataReportNotify.TabIndex = 191;
            this.labelDataReportNotify.Text = "Notification";
            // 
            // checkBoxDataReportSd
            // 
            this.checkBoxDataReportSd.AutoSize = true;
            this.checkBoxDataReportSd.Location = new System.Drawing.Point(386, 234);
            this.checkBoxDataReportSd.Name = "checkBoxDataReportSd";
            this.checkBoxDataReportSd.Size = new System.Drawing.Size(105, 17);
            this.checkBoxDataReportSd.TabIndex = 187;
            this.checkBoxDataReportSd.Text = "Save in SD Card";
            this.checkBoxDataReportSd.UseVisualStyleBackColor = true;
            this.checkBoxDataReportSd.CheckedChanged += new System.EventHandler(this.checkBoxDataReportSd_CheckedChanged);
            // 
            // checkBoxDataReportFtp
            // 
            this.checkBoxDataReportFtp.AutoSize = true;
            this.checkBoxDataReportFtp.Enabled = false;
            this.checkBoxDataReportFtp.Location = new System.Drawing.Point(292, 234);
            this.checkBoxDataReportFtp.Name = "checkBoxDataReportFtp";
            this.checkBoxDataReportFtp.Size = new System.Drawing.Size(86, 17);
            this.checkBoxDataReportFtp.TabIndex = 186;
            this.checkBoxDataReportFtp.Text = "Send to FTP";
            this.checkBoxDataReportFtp.UseVisualStyleBackColor = true;
            this.checkBoxDataReportFtp.CheckedChanged += new System.EventHandler(this.checkBoxDataReportFtp_CheckedChanged);
            // 
            // checkBoxDataReportEmail
            // 
            this.checkBoxDataReportEmail.AutoSize = true;
            this.checkBoxDataReportEmail.Enabled = false;
            this.checkBoxDataReportEmail.Location = new System.Drawing.Point(208, 234);
            this.checkBoxDataReportEmail.Name = "checkBoxDataReportEmail";
            this.checkBoxDataReportEmail.Size = new System.Drawing.Size(79, 17);
            this.checkBoxDataReportEmail.TabIndex = 185;
            this.checkBoxDataReportEmail.Text = "Send Email";
            this.checkBoxDataReportEmail.UseVisualStyleBackColor = true;
            this.checkBoxDataReportEmail.CheckedChanged += new System.EventHandler(this.checkBoxDataReportEmail_CheckedChanged);
            // 
            // checkBoxDataReportSms
            // 
            this.checkBoxDataReportSms.AutoSize = true;
            this.checkBoxDataReportSms.Enabled = false;
            this.checkBoxDataReportSms.Location = new System.Drawing.Point(125, 234);
            this.checkBoxDataReportSms.Name = "checkBoxDataReportSms";
            this.checkBoxDataReportSms.Size = new System.Drawing.Size(77, 17);
            this.checkBoxDataReportSms.TabIndex = 184;
            this.checkBoxDataReportSms.Text = "Send SMS";
            this.checkBoxDataReportSms.UseVisualStyleBackColor = true;
            this.checkBoxDataReportSms.CheckedChanged += new System.EventHandler(this.checkBoxDataReportSms_CheckedChanged);
            // 
            // radioButtonDataReportYearly
            // 
            this.radioButtonDataReportYearly.AutoSize = true;
            this.radioButtonDataReportYearly.Location = new System.Drawing.Point(30, 186);
            this.radioButtonDataReportYearly.Name = "radioButtonDataReportYearly";
            this.radioButtonDataReportYearly.Size = new System.Drawing.Size(54, 17);
            this.radioButtonDataReportYearly.TabIndex = 183;
            this.radioButtonDataReportYearly.Text = "Yearly";
            this.radioButtonDataReportYearly.UseVisualStyleBackColor = true;
            this.radioButtonDataReportYearly.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // labelDataReportYearlyOffset
            // 
            this.labelDataReportYearlyOffset.AutoSize = true;
            this.labelDataReportYearlyOffset.Enabled = false;
            this.labelDataReportYearlyOffset.Location = new System.Drawing.Point(109, 188);
            this.labelDataReportYearlyOffset.Name = "labelDataReportYearlyOffset";
            this.labelDataReportYearlyOffset.Size = new System.Drawing.Size(92, 13);
            this.labelDataReportYearlyOffset.TabIndex = 170;
            this.labelDataReportYearlyOffset.Text = "Send Report After";
            // 
            // radioButtonDataReportMonthly
            // 
            this.radioButtonDataReportMonthly.AutoSize = true;
            this.radioButtonDataReportMonthly.Location = new System.Drawing.Point(30, 151);
            this.radioButtonDataReportMonthly.Name = "radioButtonDataReportMonthly";
            this.radioButtonDataReportMonthly.Size = new System.Drawing.Size(62, 17);
            this.radioButtonDataReportMonthly.TabIndex = 182;
            this.radioButtonDataReportMonthly.Text = "Monthly";
            this.radioButtonDataReportMonthly.UseVisualStyleBackColor = true;
            this.radioButtonDataReportMonthly.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // radioButtonDataReportWeekly6
            // 
            this.radioButtonDataReportWeekly6.AutoSize = true;
            this.radioButtonDataReportWeekly6.Location = new System.Drawing.Point(440, 92);
            this.radioButtonDataReportWeekly6.Name = "radioButtonDataReportWeekly6";
            this.radioButtonDataReportWeekly6.Size = new System.Drawing.Size(46, 17);
            this.radioButtonDataReportWeekly6.TabIndex = 181;
            this.radioButtonDataReportWeekly6.Text = "SAT";
            this.radioButtonDataReportWeekly6.UseVisualStyleBackColor = true;
            this.radioButtonDataReportWeekly6.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // radioButtonDataReportWeekly5
            // 
            this.radioButtonDataReportWeekly5.AutoSize = true;
            this.radioButtonDataReportWeekly5.Location = new System.Drawing.Point(390, 92);
            this.radioButtonDataReportWeekly5.Name = "radioButtonDataReportWeekly5";
            this.radioButtonDataReportWeekly5.Size = new System.Drawing.Size(42, 17);
            this.radioButtonDataReportWeekly5.TabIndex = 180;
            this.radioButtonDataReportWeekly5.Text = "FRI";
            this.radioButtonDataReportWeekly5.UseVisualStyleBackColor = true;
            this.radioButtonDataReportWeekly5.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // radioButtonDataReportWeekly4
            // 
            this.radioButtonDataReportWeekly4.AutoSize = true;
            this.radioButtonDataReportWeekly4.Location = new System.Drawing.Point(334, 92);
            this.radioButtonDataReportWeekly4.Name = "radioButtonDataReportWeekly4";
            this.radioButtonDataReportWeekly4.Size = new System.Drawing.Size(48, 17);
            this.radioButtonDataReportWeekly4.TabIndex = 179;
            this.radioButtonDataReportWeekly4.Text = "THU";
            this.radioButtonDataReportWeekly4.UseVisualStyleBackColor = true;
            this.radioButtonDataReportWeekly4.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // radioButtonDataReportWeekly3
            // 
            this.radioButtonDataReportWeekly3.AutoSize = true;
            this.radioButtonDataReportWeekly3.Location = new System.Drawing.Point(275, 92);
            this.radioButtonDataReportWeekly3.Name = "radioButtonDataReportWeekly3";
            this.radioButtonDataReportWeekly3.Size = new System.Drawing.Size(51, 17);
            this.radioButtonDataReportWeekly3.TabIndex = 178;
            this.radioButtonDataReportWeekly3.Text = "WED";
            this.radioButtonDataReportWeekly3.UseVisualStyleBackColor = true;
            this.radioButtonDataReportWeekly3.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // radioButtonDataReportWeekly2
            // 
            this.radioButtonDataReportWeekly2.AutoSize = true;
            this.radioButtonDataReportWeekly2.Location = new System.Drawing.Point(220, 92);
            this.radioButtonDataReportWeekly2.Name = "radioButtonDataReportWeekly2";
            this.radioButtonDataReportWeekly2.Size = new System.Drawing.Size(47, 17);
            this.radioButtonDataReportWeekly2.TabIndex = 177;
            this.radioButtonDataReportWeekly2.Text = "TUE";
            this.radioButtonDataReportWeekly2.UseVisualStyleBackColor = true;
            this.radioButtonDataReportWeekly2.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // radioButtonDataReportWeekly1
            // 
            this.radioButtonDataReportWeekly1.AutoSize = true;
            this.radioButtonDataReportWeekly1.Location = new System.Drawing.Point(162, 92);
            this.radioButtonDataReportWeekly1.Name = "radioButtonDataReportWeekly1";
            this.radioButtonDataReportWeekly1.Size = new System.Drawing.Size(50, 17);
            this.radioButtonDataReportWeekly1.TabIndex = 176;
            this.radioButtonDataReportWeekly1.Text = "MON";
            this.radioButtonDataReportWeekly1.UseVisualStyleBackColor = true;
            this.radioButtonDataReportWeekly1.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // radioButtonDataReportWeekly0
            // 
            this.radioButtonDataReportWeekly0.AutoSize = true;
            this.radioButtonDataReportWeekly0.Location = new System.Drawing.Point(106, 92);
            this.radioButtonDataReportWeekly0.Name = "radioButtonDataReportWeekly0";
            this.radioButtonDataReportWeekly0.Size = new System.Drawing.Size(48, 17);
            this.radioButtonDataReportWeekly0.TabIndex = 175;
            this.radioButtonDataReportWeekly0.Text = "SUN";
            this.radioButtonDataReportWeekly0.UseVisualStyleBackColor = true;
            this.radioButtonDataReportWeekly0.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // radioButtonDataReportPeriod
            // 
            this.radioButtonDataReportPeriod.AutoSize = true;
            this.radioButtonDataReportPeriod.Checked = true;
            this.radioButtonDataReportPeriod.Location = new System.Drawing.Point(30, 24);
            this.radioButtonDataReportPeriod.Name = "radioButtonDataReportPeriod";
            this.radioButtonDataReportPeriod.Size = new System.Drawing.Size(63, 17);
            this.radioButtonDataReportPeriod.TabIndex = 174;
            this.radioButtonDataReportPeriod.TabStop = true;
            this.radioButtonDataReportPeriod.Text = "Periodic";
            this.radioButtonDataReportPeriod.UseVisualStyleBackColor = true;
            this.radioButtonDataReportPeriod.CheckedChanged += new System.EventHandler(this.radioButtonDataReport_CheckedChanged);
            // 
            // numericUpDownDataReportTime
            // 
            this.numericUpDownDataReportTime.Location = new System.Drawing.Point(374, 24);
            this.numericUpDownDataReportTime.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.numericUpDownDataReportTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDataReportTime.Name = "numericUpDownDataReportTime";
            this.numericUpDownDataReportTime.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownDataReportTime.TabIndex = 172;
            this.numericUpDownDataReportTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDataReportTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownDataReportTime.Leave += new System.EventHandler(this.numericUpDownDataReportTime_Leave);
            // 
            // labelDataPeriodicUnit
            // 
            this.labelDataPeriodicUnit.AutoSize = true;
            this.labelDataPeriodicUnit.Location = new System.Drawing.Point(454, 26);
            this.labelDataPeriodicUnit.Name = "labelDataPeriodicUnit";
            this.labelDataPeriodicUnit.Size = new System.Drawing.Size(44, 13);
            this.labelDataPeriodicUnit.TabIndex = 171;
            this.labelDataPeriodicUnit.Text = "Minutes";
            // 
            // labelDataReportPeriodic
            // 
            this.labelDataReportPeriodic.AutoSize = true;
            this.labelDataReportPeriodic.Location = new System.Drawing.Point(334, 26);
            this.labelDataReportPeriodic.Name = "labelDataReportPeriodic";
            this.labelDataReportPeriodic.Size = new System.Drawing.Size(34, 13);
            this.labelDataReportPeriodic.TabIndex = 170;
            this.labelDataReportPeriodic.Text = "Every";
            // 
            // groupBoxDataLog
            // 
            this.groupBoxDataLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDataLog.Controls.Add(this.checkBoxAsync);
            this.groupBoxDataLog.Controls.Add(this.checkBoxDataEnable);
            this.groupBoxDataLog.Controls.Add(this.labelDataLogNotify);
            this.groupBoxDataLog.Controls.Add(this.checkBoxDataLogPost);
            this.groupBoxDataLog.Controls.Add(this.checkBoxDataLogEmail);
            this.groupBoxDataLog.Controls.Add(this.checkBoxDataLogSms);
            this.groupBoxDataLog.Controls.Add(this.labelDataTriggerTimeUnit);
            this.groupBoxDataLog.Controls.Add(this.numericUpDownDataTriggerTime);
            this.groupBoxDataLog.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDataLog.Name = "groupBoxDataLog";
            this.groupBoxDataLog.Size = new System.Drawing.Size(515, 84);
            this.groupBoxDataLog.TabIndex = 127;
            this.groupBoxDataLog.TabStop = false;
            this.groupBoxDataLog.Text = "Data Logs";
            // 
            // checkBoxAsync
            // 
            this.checkBoxAsync.AutoSize = true;
            this.checkBoxAsync.Enabled = false;
            this.checkBoxAsync.Location = new System.Drawing.Point(390, 25);
            this.checkBoxAsync.Name = "checkBoxAsync";
            this.checkBoxAsync.Size = new System.Drawing.Size(73, 17);
            this.checkBoxAsync.TabIndex = 192;
            this.checkBoxAsync.Text = "TRG Only";
            this.checkBoxAsync.UseVisualStyleBackColor = true;
            this.checkBoxAsync.CheckedChanged += new System.EventHandler(this.checkBoxAsync_CheckedChanged);
            // 
            // checkBoxDataEnable
            // 
            this.checkBoxDataEnable.AutoSize = true;
            this.checkBoxDataEnable.Location = new System.Drawing.Point(27, 25);
            this.checkBoxDataEnable.Name = "checkBoxDataEnable";
            this.checkBoxDataEnable.Size = new System.Drawing.Size(136, 17);
            this.checkBoxDataEnable.TabIndex = 191;
            this.checkBoxDataEnable.Text = "Enable Data Log Every";
            this.checkBoxDataEnable.UseVisualStyleBackColor = true;
            this.checkBoxDataEnable.CheckedChanged += new System.EventHandler(this.checkBoxDataEnable_CheckedChanged);
            // 
            // labelDataLogNotify
            // 
            this.labelDataLogNotify.AutoSize = true;
            this.labelDataLogNotify.Location = new System.Drawing.Point(24, 56);
            this.labelDataLogNotify.Name = "labelDataLogNotify";
            this.labelDataLogNotify.Size = new System.Drawing.Size(60, 13);
            this.labelDataLogNotify.TabIndex = 190;
            this.labelDataLogNotify.Text = "Notification";
            // 
            // checkBoxDataLogPost
            // 
            this.checkBoxDataLogPost.AutoSize = true;
            this.checkBoxDataLogPost.Enabled = false;
            this.checkBoxDataLogPost.Location = new System.Drawing.Point(176, 55);
            this.checkBoxDataLogPost.Name = "checkBoxDataLogPost";
            this.checkBoxDataLogPost.Size = new System.Drawing.Size(91, 17);
            this.checkBoxDataLogPost.TabIndex = 187;
            this.checkBoxDataLogPost.Text = "Post to HTTP";
            this.checkBoxDataLogPost.UseVisualStyleBackColor = true;
            this.checkBoxDataLogPost.CheckedChanged += new System.EventHandler(this.checkBoxDataLogPost_CheckedChanged);
            // 
            // checkBoxDataLogEmail
            // 
            this.checkBoxDataLogEmail.AutoSize = true;
            this.checkBoxDataLogEmail.Enabled = false;
            this.checkBoxDataLogEmail.Location = new System.Drawing.Point(390, 55);
            this.checkBoxDataLogEmail.Name = "checkBoxDataLogEmail";
            this.checkBoxDataLogEmail.Size = new System.Drawing.Size(79, 17);
            this.checkBoxDataLogEmail.TabIndex = 189;
            this.checkBoxDataLogEmail.Text = "Send Email";
            this.checkBoxDataLogEmail.UseVisualStyleBackColor = true;
            this.checkBoxDataLogEmail.CheckedChanged += new System.EventHandler(this.checkBoxDataLogEmail_CheckedChanged);
            // 
            // checkBoxDataLogSms
            // 
            this.checkBoxDataLogSms.AutoSize = true;
            this.checkBoxDataLogSms.Enabled = false;
            this.checkBoxDataLogSms.Location = new System.Drawing.Point(292, 55);
            this.checkBoxDataLogSms.Name = "checkBoxDataLogSms";
            this.checkBoxDataLogSms.Size = new System.Drawing.Size(77, 17);
            this.checkBoxDataLogSms.TabIndex = 188;
            this.checkBoxDataLogSms.Text = "Send SMS";
            this.checkBoxDataLogSms.UseVisualStyleBackColor = true;
            this.checkBoxDataLogSms.CheckedChanged += new System.EventHandler(this.checkBoxDataLogSms_CheckedChanged);
            // 
            // labelDataTriggerTimeUnit
            // 
            this.labelDataTriggerTimeUnit.AutoSize = true;
            this.labelDataTriggerTimeUnit.Enabled = false;
            this.labelDataTriggerTimeUnit.Location = new System.Drawing.Point(302, 26);
            this.labelDataTriggerTimeUnit.Name = "labelDataTriggerTimeUnit";
            this.labelDataTriggerTimeUnit.Size = new System.Drawing.Size(44, 13);
            this.labelDataTriggerTimeUnit.TabIndex = 169;
            this.labelDataTriggerTimeUnit.Text = "Minutes";
            // 
            // numericUpDownDataTriggerTime
            // 
            this.numericUpDownDataTriggerTime.Enabled = false;
            this.numericUpDownDataTriggerTime.Location = new System.Drawing.Point(176, 24);
            this.numericUpDownDataTriggerTime.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.numericUpDownDataTriggerTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDataTriggerTime.Name = "numericUpDownDataTriggerTime";
            this.numericUpDownDataTriggerTime.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownDataTriggerTime.TabIndex = 168;
            this.numericUpDownDataTriggerTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDataTriggerTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDataTriggerTime.Leave += new System.EventHandler(this.numericUpDownDataTriggerTime_Leave);
            // 
            // tabPageVariables
            // 
            this.tabPageVariables.Controls.Add(this.buttonLogNone);
            this.tabPageVariables.Controls.Add(this.buttonLogAll);
            this.tabPageVariables.Controls.Add(this.dataGridViewVariables);
            this.tabPageVariables.Location = new System.Drawing.Point(4, 25);
            this.tabPageVariables.Name = "tabPageVariables";
            this.tabPageVariables.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVariables.Size = new System.Drawing.Size(528, 391);
            this.tabPageVariables.TabIndex = 1;
            this.tabPageVariables.Text = "Variables";
            this.tabPageVariables.UseVisualStyleBackColor = true;
            // 
            // buttonLogNone
            // 
            this.buttonLogNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLogNone.Image = global::Seal.Properties.Resources.ImageButtonNone;
            this.buttonLogNone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLogNone.Location = new System.Drawing.Point(86, 362);
            this.buttonLogNone.Name = "buttonLogNone";
            this.buttonLogNone.Size = new System.Drawing.Size(80, 23);
            this.buttonLogNone.TabIndex = 194;
            this.buttonLogNone.Text = "Log None";
            this.buttonLogNone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonLogNone.UseVisualStyleBackColor = true;
            this.buttonLogNone.Click += new System.EventHandler(this.buttonLogNone_Click);
            // 
            // buttonLogAll
            // 
            this.buttonLogAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLogAll.Image = global::Seal.Properties.Resources.ImageButtonSelect;
            this.buttonLogAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLogAll.Location = new System.Drawing.Point(0, 362);
            this.buttonLogAll.Name = "buttonLogAll";
            this.buttonLogAll.Size = new System.Drawing.Size(80, 23);
            this.buttonLogAll.TabIndex = 193;
            this.buttonLogAll.Text = "Log All";
            this.buttonLogAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonLogAll.UseVisualStyleBackColor = true;
            this.buttonLogAll.Click += new System.EventHandler(this.buttonLogAll_Click);
            // 
            // dataGridViewVariables
            // 
            this.dataGridViewVariables.AllowUserToAddRows = false;
            this.dataGridViewVariables.AllowUserToDeleteRows = false;
            this.dataGridViewVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewVariables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIndex,
            this.ColumnVariable,
            this.ColumnType,
            this.ColumnLabel,
            this.ColumnUnit,
            this.ColumnEnable});
            this.dataGridViewVariables.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewVariables.Location = new System.Drawing.Point(0, 3);
            this.dataGridViewVariables.MultiSelect = false;
            this.dataGridViewVariables.Name = "dataGridViewVariables";
            this.dataGridViewVariables.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVariables.Size = new System.Drawing.Size(527, 353);
            this.dataGridViewVariables.TabIndex = 2;
            this.dataGridViewVariables.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVariables_CellEndEdit);
            // 
            // ColumnIndex
            // 
            this.ColumnIndex.HeaderText = "VID";
            this.ColumnIndex.Name = "ColumnIndex";
            this.ColumnIndex.ReadOnly = true;
            this.ColumnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnIndex.Width = 40;
            // 
            // ColumnVariable
            // 
            this.ColumnVariable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnVariable.FillWeight = 50F;
            this.ColumnVariable.HeaderText = "Variable";
            this.ColumnVariable.Name = "ColumnVariable";
            this.ColumnVariable.ReadOnly = true;
            this.ColumnVariable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnVariable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnType
            // 
            this.ColumnType.FillWeight = 12.54628F;
            this.ColumnType.HeaderText = "Type";
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            this.ColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnType.Width = 50;
            // 
            // ColumnLabel
            // 
            this.ColumnLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnLabel.FillWeight = 30F;
            this.ColumnLabel.HeaderText = "Log Label";
            this.ColumnLabel.Name = "ColumnLabel";
            this.ColumnLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnUnit
            // 
            this.ColumnUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnUnit.FillWeight = 20.45614F;
            this.ColumnUnit.HeaderText = "Unit";
            this.ColumnUnit.Name = "ColumnUnit";
            this.ColumnUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnEnable
            // 
            this.ColumnEnable.HeaderText = "Log";
            this.ColumnEnable.Name = "ColumnEnable";
            this.ColumnEnable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnEnable.Width = 50;
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(475, 23);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnable.TabIndex = 189;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(303, 23);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(166, 13);
            this.labelDescription.TabIndex = 190;
            this.labelDescription.Text = "Configure Event and Data Logger";
            // 
            // Log2DataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 510);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.tabControlOptions);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonShowHelp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(566, 536);
            this.Name = "Log2DataForm";
            this.Text = "Event and Data Logger";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Log2DataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageEventLog.ResumeLayout(false);
            this.groupBoxEventReport.ResumeLayout(false);
            this.groupBoxEventReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventDailySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventDailyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventDailyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventWeeklySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventWeeklyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventWeeklyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventYearlyDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventMonthlyDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventYearlySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventYearlyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventYearlyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventMonthlySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventMonthlyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventMonthlyHours)).EndInit();
            this.groupBoxEventLog.ResumeLayout(false);
            this.groupBoxEventLog.PerformLayout();
            this.tabPageDataLog.ResumeLayout(false);
            this.groupBoxDataReport.ResumeLayout(false);
            this.groupBoxDataReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataDailySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataDailyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataDailyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataWeeklySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataWeeklyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataWeeklyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataTriggerOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataYearlyDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataMonthlyDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataYearlySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataYearlyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataYearlyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataMonthlySeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataMonthlyMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataMonthlyHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataReportTime)).EndInit();
            this.groupBoxDataLog.ResumeLayout(false);
            this.groupBoxDataLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataTriggerTime)).EndInit();
            this.tabPageVariables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Data 
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageDataLog;
        private System.Windows.Forms.GroupBox groupBoxDataLog;
        private System.Windows.Forms.TabPage tabPageVariables;
        private System.Windows.Forms.DataGridView dataGridViewVariables;
        private System.Windows.Forms.Label labelDataTriggerTimeUnit;
        private System.Windows.Forms.NumericUpDown numericUpDownDataTriggerTime;
        private System.Windows.Forms.GroupBox groupBoxDataReport;
        private System.Windows.Forms.NumericUpDown numericUpDownDataReportTime;
        private System.Windows.Forms.Label labelDataPeriodicUnit;
        private System.Windows.Forms.Label labelDataReportPeriodic;
        private System.Windows.Forms.RadioButton radioButtonDataReportYearly;
        private System.Windows.Forms.RadioButton radioButtonDataReportMonthly;
        private System.Windows.Forms.RadioButton radioButtonDataReportWeekly6;
        private System.Windows.Forms.RadioButton radioButtonDataReportWeekly5;
        private System.Windows.Forms.RadioButton radioButtonDataReportWeekly4;
        private System.Windows.Forms.RadioButton radioButtonDataReportWeekly3;
        private System.Windows.Forms.RadioButton radioButtonDataReportWeekly2;
        private System.Windows.Forms.RadioButton radioButtonDataReportWeekly1;
        private System.Windows.Forms.RadioButton radioButtonDataReportWeekly0;
        private System.Windows.Forms.RadioButton radioButtonDataReportPeriod;
        private System.Windows.Forms.Label labelDataReportYearlyOffset;
        private System.Windows.Forms.Label labelDataReportNotify;
        private System.Windows.Forms.CheckBox checkBoxDataReportSd;
        private System.Windows.Forms.CheckBox checkBoxDataReportFtp;
        private System.Windows.Forms.CheckBox checkBoxDataReportEmail;
        private System.Windows.Forms.CheckBox checkBoxDataReportSms;
        private System.Windows.Forms.Label labelDataLogNotify;
        private System.Windows.Forms.CheckBox checkBoxDataLogEmail;
        private System.Windows.Forms.CheckBox checkBoxDataLogPost;
        private System.Windows.Forms.CheckBox checkBoxDataLogSms;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label labelDataReportMonthlyOffset;
        private System.Windows.Forms.NumericUpDown numericUpDownDataMonthlyDays;
        private System.Windows.Forms.NumericUpDown numericUpDownDataYearlySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownDataYearlyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownDataYearlyHours;
        private System.Windows.Forms.NumericUpDown numericUpDownDataMonthlySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownDataMonthlyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownDataMonthlyHours;
        private System.Windows.Forms.Label labelDataReportWeekly;
        private System.Windows.Forms.NumericUpDown numericUpDownDataYearlyDays;
        private System.Windows.Forms.Label labelDataReportMonthlyOffsetTime;
        private System.Windows.Forms.Label labelDataReportYearlyOffsetTime;
        private System.Windows.Forms.Label labelDataReportYearlyOffsetDay;
        private System.Windows.Forms.Label labelDataReportMonthlyOffsetDay;
        private System.Windows.Forms.Label labelDataReportPeriodicOffset;
        private System.Windows.Forms.Label labelDataReportPeriodicOffsetSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownDataTriggerOffset;
        private System.Windows.Forms.Label labelDataReportWeeklyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownDataWeeklySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownDataWeeklyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownDataWeeklyHours;
        private System.Windows.Forms.Label labelDataReportWeeklyOffset;
        private System.Windows.Forms.Label labelDataReportDailyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownDataDailySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownDataDailyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownDataDailyHours;
        private System.Windows.Forms.Label labelDataReportDailyOffset;
        private System.Windows.Forms.RadioButton radioButtonDataReportDaily;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.GroupBox groupBoxEventLog;
        private System.Windows.Forms.CheckBox checkBoxEventLogEmail;
        private System.Windows.Forms.CheckBox checkBoxEventLogPost;
        private System.Windows.Forms.CheckBox checkBoxEventLogSms;
        private System.Windows.Forms.CheckBox checkBoxEventDiagnostic;
        private System.Windows.Forms.CheckBox checkBoxEventInfo;
        private System.Windows.Forms.Button buttonLogNone;
        private System.Windows.Forms.Button buttonLogAll;
        private System.Windows.Forms.CheckBox checkBoxDataReportSync;
        private System.Windows.Forms.TabPage tabPageEventLog;
        private System.Windows.Forms.GroupBox groupBoxEventReport;
        private System.Windows.Forms.Label labelEventReportDailyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownEventDailySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownEventDailyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownEventDailyHours;
        private System.Windows.Forms.Label labelEventReportDailyOffset;
        private System.Windows.Forms.RadioButton radioButtonEventReportDaily;
        private System.Windows.Forms.Label labelEventReportWeeklyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownEventWeeklySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownEventWeeklyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownEventWeeklyHours;
        private System.Windows.Forms.Label labelEventReportWeeklyOffset;
        private System.Windows.Forms.Label labelEventReportYearlyOffsetDay;
        private System.Windows.Forms.Label labelEventReportMonthlyOffsetDay;
        private System.Windows.Forms.Label labelEventReportYearlyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownEventYearlyDays;
        private System.Windows.Forms.Label labelEventReportMonthlyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownEventMonthlyDays;
        private System.Windows.Forms.NumericUpDown numericUpDownEventYearlySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownEventYearlyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownEventYearlyHours;
        private System.Windows.Forms.NumericUpDown numericUpDownEventMonthlySeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownEventMonthlyMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownEventMonthlyHours;
        private System.Windows.Forms.Label labelEventReportWeekly;
        private System.Windows.Forms.Label labelEventReportMonthlyOffset;
        private System.Windows.Forms.Label labelEventReportNotify;
        private System.Windows.Forms.CheckBox checkBoxEventReportSd;
        private System.Windows.Forms.CheckBox checkBoxEventReportFtp;
        private System.Windows.Forms.CheckBox checkBoxEventReportEmail;
        private System.Windows.Forms.RadioButton radioButtonEventReportYearly;
        private System.Windows.Forms.Label labelEventReportYearlyOffset;
        private System.Windows.Forms.RadioButton radioButtonEventReportMonthly;
        private System.Windows.Forms.RadioButton radioButtonEventReportWeekly6;
        private System.Windows.Forms.RadioButton radioButtonEventReportWeekly5;
        private System.Windows.Forms.RadioButton radioButtonEventReportWeekly4;
        private System.Windows.Forms.RadioButton radioButtonEventReportWeekly3;
        private System.Windows.Forms.RadioButton radioButtonEventReportWeekly2;
        private System.Windows.Forms.RadioButton radioButtonEventReportWeekly1;
        private System.Windows.Forms.RadioButton radioButtonEventReportWeekly0;
        private System.Windows.Forms.CheckBox checkBoxDataEnable;
        private System.Windows.Forms.CheckBox checkBoxEventEnable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxAsync;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVariable;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUnit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnEnable;
        #endregion
    }
}
