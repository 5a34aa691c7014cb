/*
 * A WinForms user control that edits the logging settings of the ShelfConfigLogData held in _Data:
 * a schedule window, the diagnostic log channels and the info log channels. ReadData copies
 * parameter values into the controls. The CheckedChanged handlers enable or disable dependent
 * controls and then call WriteData, which copies every control's state back into the parameters.
 * The _loading flag suppresses those write-backs while ReadData is still filling the controls. The
 * schedule is stored as two signed 32-bit timestamps, and zero in both means no schedule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BraroVan.ProjectModel.Data;


namespace BraroVan.ProjectModel.DataForms
{
    public class LodDataAdvanced : DataSnippet, IDataSnippet
    {
        public LodDataAdvanced()
        {
            InitializeComponent();
        }

        public void ReadData()
        {
            // Setting Checked below raises CheckedChanged, and those handlers call WriteData. With
            // this flag set, those calls return at once, so controls that are only half-loaded
            // cannot overwrite parameters that have not been read yet.
            _loading = true;
            ShelfConfigLogData data = (ShelfConfigLogData)_Data;

            UInt32 slotTime = 0;
            UInt32 slotCount = 0;

            // The master LOG.FLG.ENABLE flag only enables or disables the three groups and the two
            // warning labels. WriteData never writes it back.
            bool LogFlagEnable    = data.Params.GetValueBoolean("LOG.FLG.ENABLE");
            groupBoxSchedule.Enabled  = LogFlagEnable;
            groupDiagnostic.Enabled   = LogFlagEnable;
            groupBoxInfoLogs.Enabled  = LogFlagEnable;
            labelSMSWarning.Enabled   = LogFlagEnable;
            labelSDWarinig.Enabled    = LogFlagEnable;
 

            slotTime  = data.Params.GetValueU32("RTC.TRG.SLOT.TIME");
            slotCount = data.Params.GetValueU32("RTC.TRG.SLOTS");
            data.Params.GetValueU32("RTC.TRG.OFFSET");
  

            // Read schedule timestamps, convert to datetime and
            // populate the UI.
            Int32 startTimestamp = data.Params.GetValueS32("SCHEDULE.START");
            Int32 stopTimestamp  = data.Params.GetValueS32("SCHEDULE.STOP");
            // The schedule is shown only when start is positive and stop is later than start. For
            // example, start 1000 and stop 500 fails the check. In that case the pickers keep
            // their current values and checkBoxEnableSchedule is left as it was, not unchecked.
            if (startTimestamp > 0 && startTimestamp > 0 && stopTimestamp > startTimestamp)
            {
                dateTimePickerStartSchedule.Value = DataHelper.CovertTimestampToDatetime(startTimestamp);
                dateTimePickerStopSchedule.Value = DataHelper.CovertTimestampToDatetime(stopTimestamp);
                checkBoxEnableSchedule.Checked = true;
            }

            // Advanced Logs.
            checkBoxDiagnostic.Checked         = data.Params.GetValueBoolean("LOG.FLG.DIAG.ENABLE");
            checkBoxDiagnosticSms.Checked      = data.Params.GetValueBoolean("LOG.FLG.DIAG.LOG.SMS");
            checkBoxDiagnosticEmail.Checked    = data.Params.GetValueBoolean("LOG.FLG.DIAG.LOG.EMAIL");
            checkBoxDiagnosticSd.Checked       = data.Params.GetValueBoolean("LOG.FLG.DIAG.LOG.SD");
            checkBoxDiagnosticCloud.Checked    = data.Params.GetValueBoolean("LOG.FLG.DIAG.LOG.POST");

            // Info Logs.
            checkBoxInfo.Checked               = data.Params.GetValueBoolean("LOG.FLG.INFO.ENABLE");
            checkBoxInfoSd.Checked             = data.Params.GetValueBoolean("LOG.FLG.INFO.LOG.SD");
            checkBoxInfoCloud.Checked          = data.Params.GetValueBoolean("LOG.FLG.INFO.LOG.POST");

            // From here on, user changes in the handlers reach the parameters through WriteData.
            _loading = false;
        }


        public void WriteData()
        {
            if(_loading)
                return;

            ShelfConfigLogData data = (ShelfConfigLogData)_Data;

            // Write schedule timestamps.
            Int32 startTimestamp = (Int32)DataHelper.CovertDatetimeToTimestamp(dateTimePickerStartSchedule.Value);
            Int32 stopTimestamp = (Int32)DataHelper.CovertDatetimeToTimestamp(dateTimePickerStopSchedule.Value);
            // The picker values are stored only when the schedule box is checked and the range is
            // valid. Otherwise both keys are written as 0, which is the state ReadData treats as
            // no schedule. For example, two pickers set to the same instant give stop equal to
            // start, so both keys become 0.
            if (checkBoxEnableSchedule.Checked && startTimestamp > 0 && stopTimestamp > 0 && stopTimestamp > startTimestamp)
            {
                data.Params.SetValueS32("SCHEDULE.START", startTimestamp);
                data.Params.SetValueS32("SCHEDULE.STOP", stopTimestamp);
            }
            else
            {
                data.Params.SetValueS32("SCHEDULE.START", 0);
                data.Params.SetValueS32("SCHEDULE.STOP", 0);
            }

            // Every flag is written on each call, whatever control triggered it. Channel boxes
            // that are disabled still store their current check state.
            data.Params.SetValueBoolean("LOG.FLG.DIAG.ENABLE", checkBoxDiagnostic.Checked);
            data.Params.SetValueBoolean("LOG.FLG.DIAG.LOG.SMS", checkBoxDiagnosticSms.Checked);
            data.Params.SetValueBoolean("LOG.FLG.DIAG.LOG.EMAIL", checkBoxDiagnosticEmail.Checked);
            data.Params.SetValueBoolean("LOG.FLG.DIAG.LOG.SD", checkBoxDiagnosticSd.Checked);
            data.Params.SetValueBoolean("LOG.FLG.DIAG.LOG.POST", checkBoxDiagnosticCloud.Checked);
            data.Params.SetValueBoolean("LOG.FLG.INFO.ENABLE", checkBoxInfo.Checked);
            data.Params.SetValueBoolean("LOG.FLG.INFO.LOG.SD", checkBoxInfoSd.Checked);
            data.Params.SetValueBoolean("LOG.FLG.INFO.LOG.POST", checkBoxInfoCloud.Checked);
        }

 
        /// <summary>
        /// Enables or disables the start and stop labels and pickers to match the box. Unchecking
        /// it and calling WriteData stores 0 for both schedule keys.
        /// </summary>
        private void checkBoxEnableSchedule_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            if (checkBox.Checked)
            {
                labelStartSchedule.Enabled = true;
                dateTimePickerStartSchedule.Enabled = true;
                labelStopSchedule.Enabled = true;
                dateTimePickerStopSchedule.Enabled = true;
            }
            else
            {
                labelStartSchedule.Enabled = false;
                dateTimePickerStartSchedule.Enabled = false;
                labelStopSchedule.Enabled = false;
                dateTimePickerStopSchedule.Enabled = false;
            }

            WriteData();
        }

        #region Advanced Logs events.
 
        /// <summary>
        /// Enables or disables the four diagnostic channel boxes from the master box, without
        /// changing their check states, and then writes all values.
        /// </summary>
        private void checkBoxDiagnostic_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            if (checkBox.Checked)
            {
                checkBoxDiagnosticSms.Enabled = true;
                checkBoxDiagnosticEmail.Enabled = true;
                checkBoxDiagnosticSd.Enabled = true;
                checkBoxDiagnosticCloud.Enabled = true;
            }
            else
            {
                checkBoxDiagnosticSms.Enabled = false;
                checkBoxDiagnosticEmail.Enabled = false;
                checkBoxDiagnosticSd.Enabled = false;
                checkBoxDiagnosticCloud.Enabled = false;
            }

            WriteData();
        }


        /// <summary>
        /// This handler is wired to every channel checkbox and to checkBoxInfo. It ignores sender
        /// and always reads checkBoxInfo, so a change to any of those boxes re-applies the info
        /// master's state to the two info channel boxes, then writes all values.
        /// </summary>
        private void checkBoxDiagnosticSms_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = checkBoxInfo;
            if (checkBox.Checked)
            {
                checkBoxInfoSd.Enabled = true;
                checkBoxInfoCloud.Enabled = true;
            }
            else
            {
                checkBoxInfoSd.Enabled = false;
                checkBoxInfoCloud.Enabled = false;
            }

            WriteData();
        }
        
        #endregion


        #region Other.

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(
            bool disposing)
        {
            // components is created nowhere in this class, so it stays null and only the base
            // disposal runs.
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
            this.groupBoxInfoLogs = new System.Windows.Forms.GroupBox();
            this.labelMax500Files2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxInfoSd = new System.Windows.Forms.CheckBox();
            this.checkBoxInfoCloud = new System.Windows.Forms.CheckBox();
            this.checkBoxInfo = new System.Windows.Forms.CheckBox();
            this.groupDiagnostic = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelMax500Files = new System.Windows.Forms.Label();
            this.labelDiagnosticDescription = new System.Windows.Forms.Label();
            this.checkBoxDiagnosticSd = new System.Windows.Forms.CheckBox();
            this.checkBoxDiagnosticEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxDiagnosticCloud = new System.Windows.Forms.CheckBox();
            this.checkBoxDiagnosticSms = new System.Windows.Forms.CheckBox();
            this.checkBoxDiagnostic = new System.Windows.Forms.CheckBox();
            this.groupBoxSchedule = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableSchedule = new System.Windows.Forms.CheckBox();
            this.labelStopSchedule = new System.Windows.Forms.Label();
            this.labelStartSchedule = new System.Windows.Forms.Label();
            this.dateTimePickerStopSchedule = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartSchedule = new System.Windows.Forms.DateTimePicker();
            this.labelSDWarinig = new System.Windows.Forms.Label();
            this.labelSMSWarning = new System.Windows.Forms.Label();
            this.groupBoxInfoLogs.SuspendLayout();
            this.groupDiagnostic.SuspendLayout();
            this.groupBoxSchedule.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInfoLogs
            // 
            this.groupBoxInfoLogs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInfoLogs.Controls.Add(this.labelMax500Files2);
            this.groupBoxInfoLogs.Controls.Add(this.label1);
            this.groupBoxInfoLogs.Controls.Add(this.checkBoxInfoSd);
            this.groupBoxInfoLogs.Controls.Add(this.checkBoxInfoCloud);
            this.groupBoxInfoLogs.Controls.Add(this.checkBoxInfo);
            this.groupBoxInfoLogs.Location = new System.Drawing.Point(6, 192);
            this.groupBoxInfoLogs.Name = "groupBoxInfoLogs";
            this.groupBoxInfoLogs.Size = new System.Drawing.Size(504, 86);
            this.groupBoxInfoLogs.TabIndex = 199;
            this.groupBoxInfoLogs.TabStop = false;
            this.groupBoxInfoLogs.Text = "Info Logs";
            // 
            // labelMax500Files2
            // 
            this.labelMax500Files2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMax500Files2.AutoSize = true;
            this.labelMax500Files2.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelMax500Files2.Location = new System.Drawing.Point(356, 53);
            this.labelMax500Files2.Name = "labelMax500Files2";
            this.labelMax500Files2.Size = new System.Drawing.Size(15, 13);
            this.labelMax500Files2.TabIndex = 198;
            this.labelMax500Files2.Text = "**";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(18, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(263, 13);
            this.label1.TabIndex = 197;
            this.label1.Text = "Log of all Received Calls or SMS Command Messages";
            // 
            // checkBoxInfoSd
            // 
            this.checkBoxInfoSd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxInfoSd.AutoSize = true;
            this.checkBoxInfoSd.Checked = true;
            this.checkBoxInfoSd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxInfoSd.Enabled = false;
            this.checkBoxInfoSd.Location = new System.Drawing.Point(254, 48);
            this.checkBoxInfoSd.Name = "checkBoxInfoSd";
            this.checkBoxInfoSd.Size = new System.Drawing.Size(105, 17);
            this.checkBoxInfoSd.TabIndex = 195;
            this.checkBoxInfoSd.Text = "Save in SD Card";
            this.checkBoxInfoSd.UseVisualStyleBackColor = true;
            this.checkBoxInfoSd.CheckedChanged += new System.EventHandler(this.checkBoxDiagnosticSms_CheckedChanged);
            // 
            // checkBoxInfoCloud
            // 
            this.checkBoxInfoCloud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxInfoCloud.AutoSize = true;
            this.checkBoxInfoCloud.Enabled = false;
            this.checkBoxInfoCloud.Location = new System.Drawing.Point(380, 48);
            this.checkBoxInfoCloud.Name = "checkBoxInfoCloud";
            this.checkBoxInfoCloud.Size = new System.Drawing.Size(91, 17);
            this.checkBoxInfoCloud.TabIndex = 191;
            this.checkBoxInfoCloud.Text = "Post to HTTP";
            this.checkBoxInfoCloud.UseVisualStyleBackColor = true;
            this.checkBoxInfoCloud.CheckedChanged += new System.EventHandler(this.checkBoxDiagnosticSms_CheckedChanged);
            // 
            // checkBoxInfo
            // 
            this.checkBoxInfo.AutoSize = true;
            this.checkBoxInfo.Location = new System.Drawing.Point(21, 48);
            this.checkBoxInfo.Name = "checkBoxInfo";
            this.checkBoxInfo.Size = new System.Drawing.Size(106, 17);
            this.checkBoxInfo.TabIndex = 114;
            this.checkBoxInfo.Text = "Enable Info Logs";
            this.checkBoxInfo.UseVisualStyleBackColor = true;
            this.checkBoxInfo.CheckedChanged += new System.EventHandler(this.checkBoxDiagnosticSms_CheckedChanged);
            // 
            // groupDiagnostic
            // 
            this.groupDiagnostic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDiagnostic.Controls.Add(this.label3);
            this.groupDiagnostic.Controls.Add(this.labelMax500Files);
            this.groupDiagnostic.Controls.Add(this.labelDiagnosticDescription);
            this.groupDiagnostic.Controls.Add(this.checkBoxDiagnosticSd);
            this.groupDiagnostic.Controls.Add(this.checkBoxDiagnosticEmail);
            this.groupDiagnostic.Controls.Add(this.checkBoxDiagnosticCloud);
            this.groupDiagnostic.Controls.Add(this.checkBoxDiagnosticSms);
            this.groupDiagnostic.Controls.Add(this.checkBoxDiagnostic);
            this.groupDiagnostic.Location = new System.Drawing.Point(3, 84);
            this.groupDiagnostic.Name = "groupDiagnostic";
            this.groupDiagnostic.Size = new System.Drawing.Size(504, 102);
            this.groupDiagnostic.TabIndex = 198;
            this.groupDiagnostic.TabStop = false;
            this.groupDiagnostic.Text = "Diagnostic Logs";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.OrangeRed;
            this.label3.Location = new System.Drawing.Point(327, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 13);
            this.label3.TabIndex = 198;
            this.label3.Text = "*";
            // 
            // labelMax500Files
            // 
            this.labelMax500Files.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMax500Files.AutoSize = true;
            this.labelMax500Files.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelMax500Files.Location = new System.Drawing.Point(356, 75);
            this.labelMax500Files.Name = "labelMax500Files";
            this.labelMax500Files.Size = new System.Drawing.Size(15, 13);
            this.labelMax500Files.TabIndex = 197;
            this.labelMax500Files.Text = "**";
            // 
            // labelDiagnosticDescription
            // 
            this.labelDiagnosticDescription.AutoSize = true;
            this.labelDiagnosticDescription.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDiagnosticDescription.Location = new System.Drawing.Point(18, 25);
            this.labelDiagnosticDescription.Name = "labelDiagnosticDescription";
            this.labelDiagnosticDescription.Size = new System.Drawing.Size(362, 13);
            this.labelDiagnosticDescription.TabIndex = 196;
            this.labelDiagnosticDescription.Text = "Log of all System Alerts (RTC) or Communication Errors (GSM/GPRS/ETH) ";
            // 
            // checkBoxDiagnosticSd
            // 
            this.checkBoxDiagnosticSd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDiagnosticSd.AutoSize = true;
            this.checkBoxDiagnosticSd.Checked = true;
            this.checkBoxDiagnosticSd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDiagnosticSd.Enabled = false;
            this.checkBoxDiagnosticSd.Location = new System.Drawing.Point(254, 71);
            this.checkBoxDiagnosticSd.Name = "checkBoxDiagnosticSd";
            this.checkBoxDiagnosticSd.Size = new System.Drawing.Size(105, 17);
            this.checkBoxDiagnosticSd.TabIndex = 195;
            this.checkBoxDiagnosticSd.Text = "Save in SD Card";
            this.checkBoxDiagnosticSd.UseVisualStyleBackColor = true;
            this.checkBoxDiagnosticSd.CheckedChanged += new System.EventHandler(this.checkBoxDiagnosticSms_CheckedChanged);
            // 
            // checkBoxDiagnosticEmail
            // 
            this.checkBoxDiagnosticEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDiagnosticEmail.AutoSize = true;
            this.checkBoxDiagnosticEmail.Enabled = false;
            this.checkBoxDiagnosticEmail.Location = new System.Drawing.Point(381, 48);
            this.checkBoxDiagnosticEmail.Name = "checkBoxDiagnosticEmail";
            this.checkBoxDiagnosticEmail.Size = new System.Drawing.Size(79, 17);
            this.checkBoxDiagnosticEmail.TabIndex = 193;
            this.checkBoxDiagnosticEmail.Text = "Send Email";
            this.checkBoxDiagnosticEmail.UseVisualStyleBackColor = true;
            this.checkBoxDiagnosticEmail.CheckedChanged += new System.EventHandler(this.checkBoxDiagnosticSms_CheckedChanged);
            // 
            // checkBoxDiagnosticCloud
            // 
            this.checkBoxDiagnosticCloud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDiagnosticCloud.AutoSize = true;
            this.checkBoxDiagnosticCloud.Enabled = false;
            this.checkBoxDiagnosticCloud.Location = new System.Drawing.Point(381, 71);
            this.checkBoxDiagnosticCloud.Name = "checkBoxDiagnosticCloud";
            this.checkBoxDiagnosticCloud.Size = new System.Drawing.Size(91, 17);
            this.checkBoxDiagnosticCloud.TabIndex = 191;
            this.checkBoxDiagnosticCloud.Text = "Post to HTTP";
            this.checkBoxDiagnosticCloud.UseVisualStyleBackColor = true;
            this.checkBoxDiagnosticCloud.CheckedChanged += new System.EventHandler(this.checkBoxDiagnosticSms_CheckedChanged);
            // 
            // checkBoxDiagnosticSms
            // 
            this.checkBoxDiagnosticSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDiagnosticSms.AutoSize = true;
            this.checkBoxDiagnosticSms.Enabled = false;
            this.checkBoxDiagnosticSms.Location = new System.Drawing.Point(254, 48);
            this.checkBoxDiagnosticSms.Name = "checkBoxDiagnosticSms";
            this.checkBoxDiagnosticSms.Size = new System.Drawing.Size(77, 17);
            this.checkBoxDiagnosticSms.TabIndex = 192;
            this.checkBoxDiagnosticSms.Text = "Send SMS";
            this.checkBoxDiagnosticSms.UseVisualStyleBackColor = true;
            this.checkBoxDiagnosticSms.CheckedChanged += new System.EventHandler(this.checkBoxDiagnosticSms_CheckedChanged);
            // 
            // checkBoxDiagnostic
            // 
            this.checkBoxDiagnostic.AutoSize = true;
            this.checkBoxDiagnostic.Location = new System.Drawing.Point(21, 48);
            this.checkBoxDiagnostic.Name = "checkBoxDiagnostic";
            this.checkBoxDiagnostic.Size = new System.Drawing.Size(138, 17);
            this.checkBoxDiagnostic.TabIndex = 114;
            this.checkBoxDiagnostic.Text = "Enable Diagnostic Logs";
            this.checkBoxDiagnostic.UseVisualStyleBackColor = true;
            this.checkBoxDiagnostic.CheckedChanged += new System.EventHandler(this.checkBoxDiagnostic_CheckedChanged);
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
            this.groupBoxSchedule.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSchedule.Name = "groupBoxSchedule";
            this.groupBoxSchedule.Size = new System.Drawing.Size(504, 75);
            this.groupBoxSchedule.TabIndex = 197;
            this.groupBoxSchedule.TabStop = false;
            this.groupBoxSchedule.Text = "Log Schedule";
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
            this.labelStopSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStopSchedule.AutoSize = true;
            this.labelStopSchedule.Enabled = false;
            this.labelStopSchedule.Location = new System.Drawing.Point(236, 50);
            this.labelStopSchedule.Name = "labelStopSchedule";
            this.labelStopSchedule.Size = new System.Drawing.Size(29, 13);
            this.labelStopSchedule.TabIndex = 113;
            this.labelStopSchedule.Text = "Stop";
            // 
            // labelStartSchedule
            // 
            this.labelStartSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStartSchedule.AutoSize = true;
            this.labelStartSchedule.Enabled = false;
            this.labelStartSchedule.Location = new System.Drawing.Point(236, 23);
            this.labelStartSchedule.Name = "labelStartSchedule";
            this.labelStartSchedule.Size = new System.Drawing.Size(29, 13);
            this.labelStartSchedule.TabIndex = 112;
            this.labelStartSchedule.Text = "Start";
            // 
            // dateTimePickerStopSchedule
            // 
            this.dateTimePickerStopSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerStopSchedule.CustomFormat = "ddd dd/MM/yyyy HH:mm:ss";
            this.dateTimePickerStopSchedule.Enabled = false;
            this.dateTimePickerStopSchedule.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStopSchedule.Location = new System.Drawing.Point(277, 44);
            this.dateTimePickerStopSchedule.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerStopSchedule.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerStopSchedule.Name = "dateTimePickerStopSchedule";
            this.dateTimePickerStopSchedule.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerStopSchedule.TabIndex = 111;
            // 
            // dateTimePickerStartSchedule
            // 
            this.dateTimePickerStartSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerStartSchedule.CustomFormat = "ddd dd/MM/yyyy HH:mm:ss";
            this.dateTimePickerStartSchedule.Enabled = false;
            this.dateTimePickerStartSchedule.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartSchedule.Location = new System.Drawing.Point(277, 18);
            this.dateTimePickerStartSchedule.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerStartSchedule.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerStartSchedule.Name = "dateTimePickerStartSchedule";
            this.dateTimePickerStartSchedule.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerStartSchedule.TabIndex = 110;
            // 
            // labelSDWarinig
            // 
            this.labelSDWarinig.AutoSize = true;
            this.labelSDWarinig.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelSDWarinig.Location = new System.Drawing.Point(21, 307);
            this.labelSDWarinig.Name = "labelSDWarinig";
            this.labelSDWarinig.Size = new System.Drawing.Size(358, 13);
            this.labelSDWarinig.TabIndex = 199;
            this.labelSDWarinig.Text = "(**) WARNING: maintain less then 1000 files in the microSD LOG directory.";
            // 
            // labelSMSWarning
            // 
            this.labelSMSWarning.AutoSize = true;
            this.labelSMSWarning.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelSMSWarning.Location = new System.Drawing.Point(21, 284);
            this.labelSMSWarning.Name = "labelSMSWarning";
            this.labelSMSWarning.Size = new System.Drawing.Size(237, 13);
            this.labelSMSWarning.TabIndex = 233;
            this.labelSMSWarning.Text = "(*) Can be sent a log of SMS (use for debug only)";
            // 
            // LodDataAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelSMSWarning);
            this.Controls.Add(this.labelSDWarinig);
            this.Controls.Add(this.groupBoxInfoLogs);
            this.Controls.Add(this.groupDiagnostic);
            this.Controls.Add(this.groupBoxSchedule);
            this.Name = "LodDataAdvanced";
            this.Size = new System.Drawing.Size(510, 358);
            this.groupBoxInfoLogs.ResumeLayout(false);
            this.groupBoxInfoLogs.PerformLayout();
            this.groupDiagnostic.ResumeLayout(false);
            this.groupDiagnostic.PerformLayout();
            this.groupBoxSchedule.ResumeLayout(false);
            this.groupBoxSchedule.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion


        IContainer components = null;
        private GroupBox groupBoxInfoLogs;
        private Label label1;
        private CheckBox checkBoxInfoSd;
        private CheckBox checkBoxInfoCloud;
        private CheckBox checkBoxInfo;
        private GroupBox groupDiagnostic;
        private Label labelDiagnosticDescription;
        private CheckBox checkBoxDiagnosticSd;
        private CheckBox checkBoxDiagnosticEmail;
        private CheckBox checkBoxDiagnosticCloud;
        private CheckBox checkBoxDiagnosticSms;
        private CheckBox checkBoxDiagnostic;
        private GroupBox groupBoxSchedule;
        private CheckBox checkBoxEnableSchedule;
        private Label labelStopSchedule;
        private Label labelStartSchedule;
        private DateTimePicker dateTimePickerStopSchedule;
        private DateTimePicker dateTimePickerStartSchedule;
        private Label labelMax500Files2;
        private Label labelMax500Files;
        private Label labelSDWarinig;
        private Label labelSMSWarning;
        private Label label3;
        /// <summary>
        /// Starts as true, so any CheckedChanged raised before the first ReadData completes cannot
        /// write into _Data.
        /// </summary>
        private bool _loading = true;
    }
}
