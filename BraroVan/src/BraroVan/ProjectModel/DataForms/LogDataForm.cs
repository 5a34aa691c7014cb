/*
 * Edits one data-logger configuration held in a ShelfConfigLogData parameter set. The constructor
 * builds the controls, then readData copies stored flags, sample time, slot count, report offset
 * and schedule into them. Apply records a command on the project, then writeData turns the
 * controls back into parameter values in seconds. While the dialog is open, the Leave and
 * CheckedChanged handlers keep the sample time, report period and the shared _slots count
 * consistent. Periodic reports use a period that is a whole number of sample slots, and calendar
 * reports use a sample time that divides a day. Closing clears the grid and drops both references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.DataForms
{
    /// <summary>
    /// Keeps no settings of its own beyond the controls and _slots; values reach _data only through
    /// writeData, which only buttonApply_Click calls.
    /// </summary>
    public class LogDataForm : Form
    {
        private IContainer components;
        private Button buttonShowHelp;
        private Button buttonCancel;
        private Button buttonApply;
        private TextBox textBoxLabel;
        /// <summary>
        /// Starts disabled in the designer; only checkBoxEnableLOG_CheckedChanged changes Enabled,
        /// so all three tabs stay inert until logging is enabled.
        /// </summary>
        private TabControl tabControlOptions;
        private TabPage tabPageGeneral;
        private Label labelSlotTime;
        private GroupBox groupBoxLogTime;
        private TabPage tabPageVariables;
        private DataGridView dataGridViewVariables;
        private Label labelSlotTimeUnit;
        /// <summary>
        /// Sample time in whole minutes (designer default 10, maximum 500000); writeData multiplies
        /// it by 60 to store seconds, and readData divides stored seconds by 60.
        /// </summary>
        private NumericUpDown numericUpDownSlotMinutes;
        private GroupBox groupBoxReport;
        /// <summary>
        /// Report period in minutes for Periodic mode (designer default 60); updatePeriodicTime
        /// keeps it a multiple of the sample time and sets its Increment to the sample time.
        /// </summary>
        private NumericUpDown numericUpDownPeriodicMinutes;
        private Label labelPeriodicUnit;
        private Label labelReportPeriodic;
        /// <summary>
        /// All eleven report radio buttons sit directly in groupBoxReport, so WinForms keeps
        /// exactly one of them checked; each maps to one RTC.TRG.FLG key in readData and writeData,
        /// and Periodic is the mode stored when none of those keys is set.
        /// </summary>
        private RadioButton radioButtonReportYearly;
        private RadioButton radioButtonReportMonthly;
        private RadioButton radioButtonReportWeekly6;
        private RadioButton radioButtonReportWeekly5;
        private RadioButton radioButtonReportWeekly4;
        private RadioButton radioButtonReportWeekly3;
        private RadioButton radioButtonReportWeekly2;
        private RadioButton radioButtonReportWeekly1;
        /// <summary>
        /// The digit in each weekly name follows its text, 0 for SUN through 6 for SAT, and matches
        /// the WDAY0 to WDAY6 keys.
        /// </summary>
        private RadioButton radioButtonReportWeekly0;
        private RadioButton radioButtonReportPeriod;
        private Label labelReportYearlyOffset;
        private Label labelReportNotify;
        private CheckBox checkBoxReportSd;
        private CheckBox checkBoxReportFtp;
        private CheckBox checkBoxReportEmail;
        private CheckBox checkBoxReportSms;
        private Label labelLogNotify;
        private CheckBox checkBoxLogCloud;
        private TabPage tabPageDiagnostic;
        /// <summary>
        /// Master switch: writeData saves its state under both LOG.FLG.ENABLE and
        /// RTC.TRG.FLG.ENABLE, and its handler enables or disables the tab control.
        /// </summary>
        private CheckBox checkBoxEnableLOG;
        private Label labelReportMonthlyOffset;
        private NumericUpDown numericUpDownMonthlyDays;
        private NumericUpDown numericUpDownYearlySeconds;
        private NumericUpDown numericUpDownYearlyMinutes;
        private NumericUpDown numericUpDownYearlyHours;
        private NumericUpDown numericUpDownMonthlySeconds;
        private NumericUpDown numericUpDownMonthlyMinutes;
        private NumericUpDown numericUpDownMonthlyHours;
        private Label labelReportWeekly;
        private NumericUpDown numericUpDownYearlyDays;
        private Label labelReportMonthlyOffsetTime;
        private Label labelReportYearlyOffsetTime;
        private Label labelReportYearlyOffsetDay;
        private Label labelReportMonthlyOffsetDay;
        private Label labelReportPeriodicOffset;
        private Label labelReportPeriodicOffsetSeconds;
        /// <summary>
        /// Its designer maximum is 86400; readData and updatePeriodicTime reset it to the period in
        /// seconds, so the allowed offset follows the chosen period.
        /// </summary>
        private NumericUpDown numericUpDownPeriodicOffsetSeconds;
        private Label labelReportWeeklyOffsetTime;
        private NumericUpDown numericUpDownWeeklySeconds;
        private NumericUpDown numericUpDownWeeklyMinutes;
        private NumericUpDown numericUpDownWeeklyHours;
        private Label labelReportWeeklyOffset;
        private Label labelReportDailyOffsetTime;
        private NumericUpDown numericUpDownDailySeconds;
        private NumericUpDown numericUpDownDailyMinutes;
        private NumericUpDown numericUpDownDailyHours;
        private Label labelReportDailyOffset;
        private RadioButton radioButtonReportDaily;
        private DataGridViewTextBoxColumn ColumnIndex;
        private DataGridViewTextBoxColumn ColumnVariable;
        private DataGridViewTextBoxColumn ColumnType;
        private DataGridViewTextBoxColumn ColumnLabel;
        private DataGridViewTextBoxColumn ColumnUnit;
        /// <summary>
        /// Checkbox column at index 5, which the Select All and Select none handlers address by
        /// position.
        /// </summary>
        private DataGridViewCheckBoxColumn ColumnEnable;
        private Label labelDescription;
        private GroupBox groupBoxSchedule;
        private CheckBox checkBoxEnableSchedule;
        private Label labelStopSchedule;
        private Label labelStartSchedule;
        private DateTimePicker dateTimePickerStopSchedule;
        /// <summary>
        /// Range 1970 to 2100 with second resolution; writeData converts both pickers to int
        /// timestamps even when the schedule checkbox is clear.
        /// </summary>
        private DateTimePicker dateTimePickerStartSchedule;
        private GroupBox groupBox1;
        private CheckBox checkBoxDiagnosticEmail;
        private CheckBox checkBoxDiagnosticCloud;
        private CheckBox checkBoxDiagnosticSms;
        private CheckBox checkBoxDiagnostic;
        private CheckBox checkBoxDiagnosticSd;
        private GroupBox groupBoxInfoLogs;
        private CheckBox checkBoxInfoSd;
        private CheckBox checkBoxInfoCloud;
        private CheckBox checkBoxInfo;
        private Label label1;
        private Label labelDiagnosticDescription;
        private Button buttonSelectNoneVars;
        private Button buttonSelectAllvars;
        private Label label2;

        /// <summary>
        /// Supplies the point model, document name, help path, admin settings and command history;
        /// FormClosed sets it to null.
        /// </summary>
        private ProjectManager _project;
        
        /// <summary>
        /// The parameter set being edited; when null, readData is skipped and Apply only closes the
        /// form.
        /// </summary>
        private ShelfConfigLogData _data;
        /// <summary>
        /// Sample slots per periodic report, shared by updateSlotTime, updateSlots,
        /// updatePeriodicTime and readData; writeData does not read it and computes its own stored
        /// count.
        /// </summary>
        private uint _slots;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers are attached after the designer values are set, for example
        /// radioButtonReportPeriod.Checked and the spinner Values, so those defaults raise no
        /// events during construction; only later changes from readData or the user run the
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BraroVan.ProjectModel.DataForms.LogDataForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxReport = new System.Windows.Forms.GroupBox();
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
            this.groupBoxLogTime = new System.Windows.Forms.GroupBox();
            this.labelLogNotify = new System.Windows.Forms.Label();
            this.checkBoxLogCloud = new System.Windows.Forms.CheckBox();
            this.labelSlotTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDownSlotMinutes = new System.Windows.Forms.NumericUpDown();
            this.labelSlotTime = new System.Windows.Forms.Label();
            this.tabPageVariables = new System.Windows.Forms.TabPage();
            this.buttonSelectNoneVars = new System.Windows.Forms.Button();
            this.buttonSelectAllvars = new System.Windows.Forms.Button();
            this.dataGridViewVariables = new System.Windows.Forms.DataGridView();
            this.ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPageDiagnostic = new System.Windows.Forms.TabPage();
            this.groupBoxInfoLogs = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxInfoSd = new System.Windows.Forms.CheckBox();
            this.checkBoxInfoCloud = new System.Windows.Forms.CheckBox();
            this.checkBoxInfo = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.checkBoxEnableLOG = new System.Windows.Forms.CheckBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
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
            this.groupBoxLogTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlotMinutes)).BeginInit();
            this.tabPageVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).BeginInit();
            this.tabPageDiagnostic.SuspendLayout();
            this.groupBoxInfoLogs.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxSchedule.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 463);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 183;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(438, 463);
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
            this.buttonApply.Location = new System.Drawing.Point(332, 463);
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
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageVariables);
            this.tabControlOptions.Controls.Add(this.tabPageDiagnostic);
            this.tabControlOptions.Enabled = false;
            this.tabControlOptions.Location = new System.Drawing.Point(7, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(536, 404);
            this.tabControlOptions.TabIndex = 187;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxReport);
            this.tabPageGeneral.Controls.Add(this.groupBoxLogTime);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(528, 375);
            this.tabPageGeneral.TabIndex = 3;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxReport
            // 
            this.groupBoxReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBoxReport.Location = new System.Drawing.Point(6, 115);
            this.groupBoxReport.Name = "groupBoxReport";
            this.groupBoxReport.Size = new System.Drawing.Size(515, 254);
            this.groupBoxReport.TabIndex = 128;
            this.groupBoxReport.TabStop = false;
            this.groupBoxReport.Text = "Report";
            // 
            // labelReportDailyOffsetTime
            // 
            this.labelReportDailyOffsetTime.AutoSize = true;
            this.labelReportDailyOffsetTime.Enabled = false;
            this.labelReportDailyOffsetTime.Location = new System.Drawing.Point(455, 60);
            this.labelReportDailyOffsetTime.Name = "labelReportDailyOffsetTime";
            this.labelReportDailyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportDailyOffsetTime.TabIndex = 229;
            this.labelReportDailyOffsetTime.Text = "Time";
            // 
            // numericUpDownDailySeconds
            // 
            this.numericUpDownDailySeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDailySeconds.Enabled = false;
            this.numericUpDownDailySeconds.Location = new System.Drawing.Point(409, 58);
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
            this.numericUpDownDailyMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDailyMinutes.Enabled = false;
            this.numericUpDownDailyMinutes.Location = new System.Drawing.Point(363, 58);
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
            this.numericUpDownDailyHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDailyHours.Enabled = false;
            this.numericUpDownDailyHours.Location = new System.Drawing.Point(317, 58);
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
            this.labelReportWeeklyOffsetTime.AutoSize = true;
            this.labelReportWeeklyOffsetTime.Enabled = false;
            this.labelReportWeeklyOffsetTime.Location = new System.Drawing.Point(454, 117);
            this.labelReportWeeklyOffsetTime.Name = "labelReportWeeklyOffsetTime";
            this.labelReportWeeklyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportWeeklyOffsetTime.TabIndex = 223;
            this.labelReportWeeklyOffsetTime.Text = "Time";
            // 
            // numericUpDownWeeklySeconds
            // 
            this.numericUpDownWeeklySeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWeeklySeconds.Enabled = false;
            this.numericUpDownWeeklySeconds.Location = new System.Drawing.Point(408, 115);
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
            this.numericUpDownWeeklyMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWeeklyMinutes.Enabled = false;
            this.numericUpDownWeeklyMinutes.Location = new System.Drawing.Point(362, 115);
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
            this.numericUpDownWeeklyHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWeeklyHours.Enabled = false;
            this.numericUpDownWeeklyHours.Location = new System.Drawing.Point(316, 115);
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
            this.numericUpDownPeriodicOffsetSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownPeriodicOffsetSeconds.Location = new System.Drawing.Point(207, 24);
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
            // labelReportYearlyOffsetDay
            // 
            this.labelReportYearlyOffsetDay.AutoSize = true;
            this.labelReportYearlyOffsetDay.Enabled = false;
            this.labelReportYearlyOffsetDay.Location = new System.Drawing.Point(269, 188);
            this.labelReportYearlyOffsetDay.Name = "labelReportYearlyOffsetDay";
            this.labelReportYearlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelReportYearlyOffsetDay.TabIndex = 215;
            this.labelReportYearlyOffsetDay.Text = "Days";
            // 
            // labelReportMonthlyOffsetDay
            // 
            this.labelReportMonthlyOffsetDay.AutoSize = true;
            this.labelReportMonthlyOffsetDay.Enabled = false;
            this.labelReportMonthlyOffsetDay.Location = new System.Drawing.Point(269, 153);
            this.labelReportMonthlyOffsetDay.Name = "labelReportMonthlyOffsetDay";
            this.labelReportMonthlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelReportMonthlyOffsetDay.TabIndex = 214;
            this.labelReportMonthlyOffsetDay.Text = "Days";
            // 
            // labelReportYearlyOffsetTime
            // 
            this.labelReportYearlyOffsetTime.AutoSize = true;
            this.labelReportYearlyOffsetTime.Enabled = false;
            this.labelReportYearlyOffsetTime.Location = new System.Drawing.Point(454, 188);
            this.labelReportYearlyOffsetTime.Name = "labelReportYearlyOffsetTime";
            this.labelReportYearlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportYearlyOffsetTime.TabIndex = 212;
            this.labelReportYearlyOffsetTime.Text = "Time";
            // 
            // numericUpDownYearlyDays
            // 
            this.numericUpDownYearlyDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownYearlyDays.Enabled = false;
            this.numericUpDownYearlyDays.Location = new System.Drawing.Point(213, 186);
            this.numericUpDownYearlyDays.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
            this.numericUpDownYearlyDays.Name = "numericUpDownYearlyDays";
            this.numericUpDownYearlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownYearlyDays.TabIndex = 211;
            this.numericUpDownYearlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownYearlyDays.ValueChanged += new System.EventHandler(this.numericUpDownYearlyDay_ValueChanged);
            // 
            // labelReportMonthlyOffsetTime
            // 
            this.labelReportMonthlyOffsetTime.AutoSize = true;
            this.labelReportMonthlyOffsetTime.Enabled = false;
            this.labelReportMonthlyOffsetTime.Location = new System.Drawing.Point(454, 153);
            this.labelReportMonthlyOffsetTime.Name = "labelReportMonthlyOffsetTime";
            this.labelReportMonthlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportMonthlyOffsetTime.TabIndex = 210;
            this.labelReportMonthlyOffsetTime.Text = "Time";
            // 
            // numericUpDownMonthlyDays
            // 
            this.numericUpDownMonthlyDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMonthlyDays.Enabled = false;
            this.numericUpDownMonthlyDays.Location = new System.Drawing.Point(213, 151);
            this.numericUpDownMonthlyDays.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownMonthlyDays.Name = "numericUpDownMonthlyDays";
            this.numericUpDownMonthlyDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownMonthlyDays.TabIndex = 209;
            this.numericUpDownMonthlyDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMonthlyDays.ValueChanged += new System.EventHandler(this.numericUpDownMonthlyDay_ValueChanged);
            // 
            // numericUpDownYearlySeconds
            // 
            this.numericUpDownYearlySeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownYearlySeconds.Enabled = false;
            this.numericUpDownYearlySeconds.Location = new System.Drawing.Point(408, 186);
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
            this.numericUpDownYearlyMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownYearlyMinutes.Enabled = false;
            this.numericUpDownYearlyMinutes.Location = new System.Drawing.Point(362, 186);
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
            this.numericUpDownYearlyHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownYearlyHours.Enabled = false;
            this.numericUpDownYearlyHours.Location = new System.Drawing.Point(316, 186);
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
            this.numericUpDownMonthlySeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMonthlySeconds.Enabled = false;
            this.numericUpDownMonthlySeconds.Location = new System.Drawing.Point(408, 151);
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
            this.numericUpDownMonthlyMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMonthlyMinutes.Enabled = false;
            this.numericUpDownMonthlyMinutes.Location = new System.Drawing.Point(362, 151);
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
            this.numericUpDownMonthlyHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownMonthlyHours.Enabled = false;
            this.numericUpDownMonthlyHours.Location = new System.Drawing.Point(316, 151);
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
            this.checkBoxReportSd.Location = new System.Drawing.Point(386, 226);
            this.checkBoxReportSd.Name = "checkBoxReportSd";
            this.checkBoxReportSd.Size = new System.Drawing.Size(105, 17);
            this.checkBoxReportSd.TabIndex = 187;
            this.checkBoxReportSd.Text = "Save in SD Card";
            this.checkBoxReportSd.UseVisualStyleBackColor = true;
            this.checkBoxReportSd.CheckedChanged += new System.EventHandler(this.checkBoxReportSd_CheckedChanged);
            // 
            // checkBoxReportFtp
            // 
            this.checkBoxReportFtp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxReportFtp.AutoSize = true;
            this.checkBoxReportFtp.Location = new System.Drawing.Point(292, 226);
            this.checkBoxReportFtp.Name = "checkBoxReportFtp";
            this.checkBoxReportFtp.Size = new System.Drawing.Size(86, 17);
            this.checkBoxReportFtp.TabIndex = 186;
            this.checkBoxReportFtp.Text = "Send to FTP";
            this.checkBoxReportFtp.UseVisualStyleBackColor = true;
            // 
            // checkBoxReportEmail
            // 
            this.checkBoxReportEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxReportEmail.AutoSize = true;
            this.checkBoxReportEmail.Location = new System.Drawing.Point(208, 226);
            this.checkBoxReportEmail.Name = "checkBoxReportEmail";
            this.checkBoxReportEmail.Size = new System.Drawing.Size(79, 17);
            this.checkBoxReportEmail.TabIndex = 185;
            this.checkBoxReportEmail.Text = "Send Email";
            this.checkBoxReportEmail.UseVisualStyleBackColor = true;
            // 
            // checkBoxReportSms
            // 
            this.checkBoxReportSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxReportSms.AutoSize = true;
            this.checkBoxReportSms.Location = new System.Drawing.Point(125, 226);
            this.checkBoxReportSms.Name = "checkBoxReportSms";
            this.checkBoxReportSms.Size = new System.Drawing.Size(77, 17);
            this.checkBoxReportSms.TabIndex = 184;
            this.checkBoxReportSms.Text = "Send SMS";
            this.checkBoxReportSms.UseVisualStyleBackColor = true;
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
            this.radioButtonReportWeekly6.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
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
            this.radioButtonReportWeekly5.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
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
            this.radioButtonReportWeekly4.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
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
            this.radioButtonReportWeekly3.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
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
            this.radioButtonReportWeekly2.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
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
            this.radioButtonReportWeekly1.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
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
            this.radioButtonReportWeekly0.CheckedChanged += new System.EventHandler(this.radioButtonReportPeriod_CheckedChanged);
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
            this.numericUpDownPeriodicMinutes.Location = new System.Drawing.Point(374, 24);
            this.numericUpDownPeriodicMinutes.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.numericUpDownPeriodicMinutes.Name = "numericUpDownPeriodicMinutes";
            this.numericUpDownPeriodicMinutes.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownPeriodicMinutes.TabIndex = 172;
            this.numericUpDownPeriodicMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPeriodicMinutes.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownPeriodicMinutes.ValueChanged += new System.EventHandler(this.numericUpDownPeriodicMinutes_ValueChanged);
            this.numericUpDownPeriodicMinutes.Leave += new System.EventHandler(this.numericUpDownPeriodicMinutes_Leave);
            // 
            // labelPeriodicUnit
            // 
            this.labelPeriodicUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPeriodicUnit.AutoSize = true;
            this.labelPeriodicUnit.Location = new System.Drawing.Point(454, 26);
            this.labelPeriodicUnit.Name = "labelPeriodicUnit";
            this.labelPeriodicUnit.Size = new System.Drawing.Size(44, 13);
            this.labelPeriodicUnit.TabIndex = 171;
            this.labelPeriodicUnit.Text = "Minutes";
            // 
            // labelReportPeriodic
            // 
            this.labelReportPeriodic.AutoSize = true;
            this.labelReportPeriodic.Location = new System.Drawing.Point(334, 26);
            this.labelReportPeriodic.Name = "labelReportPeriodic";
            this.labelReportPeriodic.Size = new System.Drawing.Size(34, 13);
            this.labelReportPeriodic.TabIndex = 170;
            this.labelReportPeriodic.Text = "Every";
            // 
            // groupBoxLogTime
            // 
            this.groupBoxLogTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLogTime.Controls.Add(this.labelLogNotify);
            this.groupBoxLogTime.Controls.Add(this.checkBoxLogCloud);
            this.groupBoxLogTime.Controls.Add(this.labelSlotTimeUnit);
            this.groupBoxLogTime.Controls.Add(this.numericUpDownSlotMinutes);
            this.groupBoxLogTime.Controls.Add(this.labelSlotTime);
            this.groupBoxLogTime.Location = new System.Drawing.Point(6, 6);
            this.groupBoxLogTime.Name = "groupBoxLogTime";
            this.groupBoxLogTime.Size = new System.Drawing.Size(515, 103);
            this.groupBoxLogTime.TabIndex = 127;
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
            // checkBoxLogCloud
            // 
            this.checkBoxLogCloud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogCloud.AutoSize = true;
            this.checkBoxLogCloud.Location = new System.Drawing.Point(282, 64);
            this.checkBoxLogCloud.Name = "checkBoxLogCloud";
            this.checkBoxLogCloud.Size = new System.Drawing.Size(91, 17);
            this.checkBoxLogCloud.TabIndex = 187;
            this.checkBoxLogCloud.Text = "Post to HTTP";
            this.checkBoxLogCloud.UseVisualStyleBackColor = true;
            // 
            // labelSlotTimeUnit
            // 
            this.labelSlotTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSlotTimeUnit.AutoSize = true;
            this.labelSlotTimeUnit.Location = new System.Drawing.Point(408, 28);
            this.labelSlotTimeUnit.Name = "labelSlotTimeUnit";
            this.labelSlotTimeUnit.Size = new System.Drawing.Size(44, 13);
            this.labelSlotTimeUnit.TabIndex = 169;
            this.labelSlotTimeUnit.Text = "Minutes";
            // 
            // numericUpDownSlotMinutes
            // 
            this.numericUpDownSlotMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownSlotMinutes.Location = new System.Drawing.Point(282, 26);
            this.numericUpDownSlotMinutes.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.numericUpDownSlotMinutes.Name = "numericUpDownSlotMinutes";
            this.numericUpDownSlotMinutes.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownSlotMinutes.TabIndex = 168;
            this.numericUpDownSlotMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSlotMinutes.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSlotMinutes.ValueChanged += new System.EventHandler(this.numericUpDownSlotMinutes_ValueChanged);
            this.numericUpDownSlotMinutes.Leave += new System.EventHandler(this.numericUpDownSlotMinutes_Leave);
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
            // tabPageVariables
            // 
            this.tabPageVariables.Controls.Add(this.buttonSelectNoneVars);
            this.tabPageVariables.Controls.Add(this.buttonSelectAllvars);
            this.tabPageVariables.Controls.Add(this.dataGridViewVariables);
            this.tabPageVariables.Location = new System.Drawing.Point(4, 25);
            this.tabPageVariables.Name = "tabPageVariables";
            this.tabPageVariables.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVariables.Size = new System.Drawing.Size(528, 375);
            this.tabPageVariables.TabIndex = 1;
            this.tabPageVariables.Text = "Variables";
            this.tabPageVariables.UseVisualStyleBackColor = true;
            // 
            // buttonSelectNoneVars
            // 
            this.buttonSelectNoneVars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectNoneVars.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectNoneVars.Image")));
            this.buttonSelectNoneVars.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSelectNoneVars.Location = new System.Drawing.Point(106, 346);
            this.buttonSelectNoneVars.Name = "buttonSelectNoneVars";
            this.buttonSelectNoneVars.Size = new System.Drawing.Size(100, 23);
            this.buttonSelectNoneVars.TabIndex = 194;
            this.buttonSelectNoneVars.Text = "Select none";
            this.buttonSelectNoneVars.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSelectNoneVars.UseVisualStyleBackColor = true;
            this.buttonSelectNoneVars.Click += new System.EventHandler(this.buttonSelectNoneVars_Click);
            // 
            // buttonSelectAllvars
            // 
            this.buttonSelectAllvars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectAllvars.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectAllvars.Image")));
            this.buttonSelectAllvars.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSelectAllvars.Location = new System.Drawing.Point(0, 346);
            this.buttonSelectAllvars.Name = "buttonSelectAllvars";
            this.buttonSelectAllvars.Size = new System.Drawing.Size(100, 23);
            this.buttonSelectAllvars.TabIndex = 193;
            this.buttonSelectAllvars.Text = "Select All";
            this.buttonSelectAllvars.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSelectAllvars.UseVisualStyleBackColor = true;
            this.buttonSelectAllvars.Click += new System.EventHandler(this.buttonSelectAllvars_Click);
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
            this.dataGridViewVariables.Size = new System.Drawing.Size(527, 337);
            this.dataGridViewVariables.TabIndex = 2;
            this.dataGridViewVariables.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVariables_CellEndEdit);
            // 
            // ColumnIndex
            // 
            this.ColumnIndex.HeaderText = "#";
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
            // 
            // ColumnUnit
            // 
            this.ColumnUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnUnit.FillWeight = 20.45614F;
            this.ColumnUnit.HeaderText = "Unit";
            this.ColumnUnit.Name = "ColumnUnit";
            // 
            // ColumnEnable
            // 
            this.ColumnEnable.HeaderText = "Log";
            this.ColumnEnable.Name = "ColumnEnable";
            this.ColumnEnable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnEnable.Width = 50;
            // 
            // tabPageDiagnostic
            // 
            this.tabPageDiagnostic.Controls.Add(this.groupBoxInfoLogs);
            this.tabPageDiagnostic.Controls.Add(this.groupBox1);
            this.tabPageDiagnostic.Controls.Add(this.groupBoxSchedule);
            this.tabPageDiagnostic.Location = new System.Drawing.Point(4, 25);
            this.tabPageDiagnostic.Name = "tabPageDiagnostic";
            this.tabPageDiagnostic.Size = new System.Drawing.Size(528, 375);
            this.tabPageDiagnostic.TabIndex = 4;
            this.tabPageDiagnostic.Text = "Advanced";
            this.tabPageDiagnostic.UseVisualStyleBackColor = true;
            // 
            // groupBoxInfoLogs
            // 
            this.groupBoxInfoLogs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInfoLogs.Controls.Add(this.label1);
            this.groupBoxInfoLogs.Controls.Add(this.checkBoxInfoSd);
            this.groupBoxInfoLogs.Controls.Add(this.checkBoxInfoCloud);
            this.groupBoxInfoLogs.Controls.Add(this.checkBoxInfo);
            this.groupBoxInfoLogs.Location = new System.Drawing.Point(6, 211);
            this.groupBoxInfoLogs.Name = "groupBoxInfoLogs";
            this.groupBoxInfoLogs.Size = new System.Drawing.Size(515, 77);
            this.groupBoxInfoLogs.TabIndex = 196;
            this.groupBoxInfoLogs.TabStop = false;
            this.groupBoxInfoLogs.Text = "Info Logs";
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
            this.checkBoxInfoSd.Location = new System.Drawing.Point(278, 48);
            this.checkBoxInfoSd.Name = "checkBoxInfoSd";
            this.checkBoxInfoSd.Size = new System.Drawing.Size(105, 17);
            this.checkBoxInfoSd.TabIndex = 195;
            this.checkBoxInfoSd.Text = "Save in SD Card";
            this.checkBoxInfoSd.UseVisualStyleBackColor = true;
            // 
            // checkBoxInfoCloud
            // 
            this.checkBoxInfoCloud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxInfoCloud.AutoSize = true;
            this.checkBoxInfoCloud.Enabled = false;
            this.checkBoxInfoCloud.Location = new System.Drawing.Point(391, 48);
            this.checkBoxInfoCloud.Name = "checkBoxInfoCloud";
            this.checkBoxInfoCloud.Size = new System.Drawing.Size(91, 17);
            this.checkBoxInfoCloud.TabIndex = 191;
            this.checkBoxInfoCloud.Text = "Post to HTTP";
            this.checkBoxInfoCloud.UseVisualStyleBackColor = true;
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
            this.checkBoxInfo.CheckedChanged += new System.EventHandler(this.checkBoxInfo_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.labelDiagnosticDescription);
            this.groupBox1.Controls.Add(this.checkBoxDiagnosticSd);
            this.groupBox1.Controls.Add(this.checkBoxDiagnosticEmail);
            this.groupBox1.Controls.Add(this.checkBoxDiagnosticCloud);
            this.groupBox1.Controls.Add(this.checkBoxDiagnosticSms);
            this.groupBox1.Controls.Add(this.checkBoxDiagnostic);
            this.groupBox1.Location = new System.Drawing.Point(6, 87);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 118);
            this.groupBox1.TabIndex = 175;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Diagnostic Logs";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(18, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(224, 13);
            this.label2.TabIndex = 233;
            this.label2.Text = "Can be sent a log of SMS (use for debug only)";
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
            this.checkBoxDiagnosticSd.Location = new System.Drawing.Point(279, 71);
            this.checkBoxDiagnosticSd.Name = "checkBoxDiagnosticSd";
            this.checkBoxDiagnosticSd.Size = new System.Drawing.Size(105, 17);
            this.checkBoxDiagnosticSd.TabIndex = 195;
            this.checkBoxDiagnosticSd.Text = "Save in SD Card";
            this.checkBoxDiagnosticSd.UseVisualStyleBackColor = true;
            // 
            // checkBoxDiagnosticEmail
            // 
            this.checkBoxDiagnosticEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDiagnosticEmail.AutoSize = true;
            this.checkBoxDiagnosticEmail.Enabled = false;
            this.checkBoxDiagnosticEmail.Location = new System.Drawing.Point(390, 48);
            this.checkBoxDiagnosticEmail.Name = "checkBoxDiagnosticEmail";
            this.checkBoxDiagnosticEmail.Size = new System.Drawing.Size(79, 17);
            this.checkBoxDiagnosticEmail.TabIndex = 193;
            this.checkBoxDiagnosticEmail.Text = "Send Email";
            this.checkBoxDiagnosticEmail.UseVisualStyleBackColor = true;
            // 
            // checkBoxDiagnosticCloud
            // 
            this.checkBoxDiagnosticCloud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDiagnosticCloud.AutoSize = true;
            this.checkBoxDiagnosticCloud.Enabled = false;
            this.checkBoxDiagnosticCloud.Location = new System.Drawing.Point(392, 71);
            this.checkBoxDiagnosticCloud.Name = "checkBoxDiagnosticCloud";
            this.checkBoxDiagnosticCloud.Size = new System.Drawing.Size(91, 17);
            this.checkBoxDiagnosticCloud.TabIndex = 191;
            this.checkBoxDiagnosticCloud.Text = "Post to HTTP";
            this.checkBoxDiagnosticCloud.UseVisualStyleBackColor = true;
            // 
            // checkBoxDiagnosticSms
            // 
            this.checkBoxDiagnosticSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDiagnosticSms.AutoSize = true;
            this.checkBoxDiagnosticSms.Enabled = false;
            this.checkBoxDiagnosticSms.Location = new System.Drawing.Point(279, 48);
            this.checkBoxDiagnosticSms.Name = "checkBoxDiagnosticSms";
            this.checkBoxDiagnosticSms.Size = new System.Drawing.Size(77, 17);
            this.checkBoxDiagnosticSms.TabIndex = 192;
            this.checkBoxDiagnosticSms.Text = "Send SMS";
            this.checkBoxDiagnosticSms.UseVisualStyleBackColor = true;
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
            this.groupBoxSchedule.Location = new System.Drawing.Point(6, 6);
            this.groupBoxSchedule.Name = "groupBoxSchedule";
            this.groupBoxSchedule.Size = new System.Drawing.Size(515, 75);
            this.groupBoxSchedule.TabIndex = 174;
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
            // checkBoxEnableLOG
            // 
            this.checkBoxEnableLOG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEnableLOG.AutoSize = true;
            this.checkBoxEnableLOG.Location = new System.Drawing.Point(475, 23);
            this.checkBoxEnableLOG.Name = "checkBoxEnableLOG";
            this.checkBoxEnableLOG.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnableLOG.TabIndex = 189;
            this.checkBoxEnableLOG.Text = "Enable";
            this.checkBoxEnableLOG.UseVisualStyleBackColor = true;
            this.checkBoxEnableLOG.CheckedChanged += new System.EventHandler(this.checkBoxEnableLOG_CheckedChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(349, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(114, 13);
            this.labelDescription.TabIndex = 190;
            this.labelDescription.Text = "Configure Data Logger";
            // 
            // LogDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 498);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.checkBoxEnableLOG);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.tabControlOptions);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogDataForm";
            this.Text = "Data Logger";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LogDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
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
            this.groupBoxLogTime.ResumeLayout(false);
            this.groupBoxLogTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlotMinutes)).EndInit();
            this.tabPageVariables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).EndInit();
            this.tabPageDiagnostic.ResumeLayout(false);
            this.groupBoxInfoLogs.ResumeLayout(false);
            this.groupBoxInfoLogs.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxSchedule.ResumeLayout(false);
            this.groupBoxSchedule.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // --------------------------------------------------------------------
        public LogDataForm(ProjectManager project, ShelfConfigLogData data)
            : base()
        {
            // Controls must exist before readData writes into them, because those writes raise the
            // CheckedChanged handlers that enable groups of controls.
            InitializeComponent();
            _project = project;
            _data = data;
            // Without data the form keeps its designer defaults: Periodic, 10-minute samples,
            // 60-minute period and logging disabled.
            if (_data != null)
            {
                readData();
            }
        }

        // --------------------------------------------------------------------
        private void updateSlotTime()
        {
            // Reads both spinners as minutes; the casts drop any fractional part, though the
            // controls are configured without decimal places.
            uint t = (uint)numericUpDownSlotMinutes.Value;
            // Only the periodic branch needs p; the calendar branch checks the sample time alone.
            uint p = (uint)numericUpDownPeriodicMinutes.Value;

            // In calendar modes _slots keeps whatever value it had, because writeData computes the
            // stored slot count itself.
            if (radioButtonReportPeriod.Checked == false)
            {
                // Only calendar-based reports (daily, weekly, monthly, yearly) require the sample
                // time to divide a whole day; a zero sample time is left alone so the modulo never
                // divides by zero.
                if (t != 0 && (1440 % t) != 0)
                {
                    // The warning appears before the value is changed, so the user sees the
                    // adjusted number only after dismissing it.
                    MessageBox.Show(Properties.Resources.ReportDayError, _project.DocumentName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Rounds the sample time down until it divides a day: 1440 % t is the
                    // remainder, so t = 7 gives 7 - 5 = 2 minutes. The subtraction repeats until
                    // the remainder is zero, but the new t is not the nearest divisor, just the
                    // first one this subtraction reaches.
                    while ((1440 % t) != 0) t -= 1440 % t;
                    // numericUpDownSlotMinutes_ValueChanged is empty, so this programmatic write
                    // triggers no second round of checks.
                    numericUpDownSlotMinutes.Value = t;
                }
            }
            else if (radioButtonReportPeriod.Checked && t != 0 && p != 0)
            {
                // This repeats the rounding in updateSlots, so leaving the sample-time spinner in
                // Periodic mode refreshes _slots before updatePeriodicTime runs.
                if (p > t)
                {
                    // Slots per report period, rounded to the nearest whole number: a 60-minute
                    // period with 7-minute samples gives (60 + 3) / 7 = 9 slots.
                    _slots = (p + t / 2) / t;
                }
                else
                {
                    // A period no longer than the sample time still yields one slot, so a report
                    // never has zero samples.
                    _slots = 1;
                }
            }

        }

        // --------------------------------------------------------------------
        private void updateSlots()
        {
            uint t = (uint)numericUpDownSlotMinutes.Value;
            uint p = (uint)numericUpDownPeriodicMinutes.Value;

            // Unlike updateSlotTime, this applies no divide-a-day rule, and it resets the count
            // whenever the mode or the inputs do not allow a periodic count.
            if (radioButtonReportPeriod.Checked && t != 0 && p != 0)
            {
                if (p > t)
                {
                    _slots = (p + t / 2) / t;
                }
                else
                {
                    // A period shorter than the sample time, for example 5 minutes with 10-minute
                    // samples, gives one slot, and updatePeriodicTime then raises the period to
                    // 10.
                    _slots = 1;
                }
            }
            else
            {
                // A zero count in Periodic mode makes the next updatePeriodicTime compute 0 ×
                // sample time, so a zero sample time pulls the period to 0 with a warning.
                _slots = 0;
            }

        }

        // --------------------------------------------------------------------
        private void updatePeriodicTime()
        {
            // In calendar modes the period spinner, its Increment and the offset maximum are left
            // untouched.
            if (radioButtonReportPeriod.Checked)
            {
                // The period is rebuilt as a whole number of slots, so it snaps to a multiple of
                // the sample time: 10-minute samples with 7 slots give 70 minutes even if 65 was
                // typed.
                decimal p = numericUpDownSlotMinutes.Value * _slots;

                // The warning appears only when snapping actually changed the value; setting it
                // afterwards keeps the spinner and the stored slot count consistent.
                if (p != numericUpDownPeriodicMinutes.Value)
                {
                    MessageBox.Show(Properties.Resources.ReportTimeError, _project.DocumentName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Writing the period does not rerun updateSlots because the period's
                    // ValueChanged handler is empty; _slots already matches the new value.
                    numericUpDownPeriodicMinutes.Value = p;
                }
                // Stepping the period spinner by the sample time keeps arrow-key changes on slot
                // boundaries.
                numericUpDownPeriodicMinutes.Increment = numericUpDownSlotMinutes.Value;
                if (numericUpDownPeriodicMinutes.Value != 0)
                {
                    // The offset may be at most one full period, expressed in seconds (60 minutes
                    // allow 3600 s). This is skipped for a zero period so the maximum never drops
                    // to zero.
                    numericUpDownPeriodicOffsetSeconds.Maximum = (numericUpDownPeriodicMinutes.Value * 60);
                }

            }
        }

        // --------------------------------------------------------------------
        private void readData()
        {
            // Raw stored values, all in seconds; the mode branches below convert them into minutes
            // or into day/hour/minute/second parts.
            UInt32 period = 0;
            UInt32 slotTime = 0;
            UInt32 slots = 0;
            UInt32 offset = 0;

            // The variable grid is filled first so its rows carry the PointVariable tags that
            // writeData later reads back.
            _project.PointModel.PopulateVariablesGridView(this.dataGridViewVariables);

            // The label fills the read-only box, and together with the short description it forms
            // the window title.
            textBoxLabel.Text = _data.Label;
            this.Text = _data.Label + " " + _data.ShortDescription;

            // Read before the other flags so the tab control's enabled state is settled first.
            bool isEnabled = _data.Params.GetValueBoolean("LOG.FLG.ENABLE");
            // Setting this checkbox raises its CheckedChanged handler, which enables or disables
            // the whole tab control.
            this.checkBoxEnableLOG.Checked = isEnabled;
            

            // Each notification checkbox mirrors one key, and writeData writes the same keys back.
            checkBoxLogCloud.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.POST");
            checkBoxReportSms.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SMS");
            checkBoxReportEmail.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL");
            checkBoxReportFtp.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.FTP");
            // Checking this box raises checkBoxReportSd_CheckedChanged, so a stored SD flag
            // combined with an enabled FTP server shows the message during loading and is cleared.
            checkBoxReportSd.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SD");

            // Only the first set flag wins, in this order; if none is set, the Periodic radio
            // button keeps the checked state it has from the designer. Checking a button here also
            // runs radioButtonReportPeriod_CheckedChanged, which may show warnings while the form
            // is still loading.
            if (_data.Params.GetValueBoolean("RTC.TRG.FLG.DAY")) radioButtonReportDaily.Checked = true;
            else if (_data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY0")) radioButtonReportWeekly0.Checked = true;
            else if (_data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY1")) radioButtonReportWeekly1.Checked = true;
            else if (_data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY2")) radioButtonReportWeekly2.Checked = true;
            else if (_data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY3")) radioButtonReportWeekly3.Checked = true;
            else if (_data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY4")) radioButtonReportWeekly4.Checked = true;
            else if (_data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY5")) radioButtonReportWeekly5.Checked = true;
            else if (_data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY6")) radioButtonReportWeekly6.Checked = true;
            else if (_data.Params.GetValueBoolean("RTC.TRG.FLG.MONTHLY")) radioButtonReportMonthly.Checked = true;
            else if (_data.Params.GetValueBoolean("RTC.TRG.FLG.YEARLY")) radioButtonReportYearly.Checked = true;


            // In seconds: a stored 600 becomes 10 in the minute spinner, and a stored 90 becomes
            // 1, because uint division truncates.
            slotTime = _data.Params.GetValueU32("RTC.TRG.SLOT.TIME");
            slots = _data.Params.GetValueU32("RTC.TRG.SLOTS");
            // The offset's meaning depends on the mode: plain seconds for Periodic, seconds from
            // the day start for Daily and Weekly, and days packed above the time of day for
            // Monthly and Yearly.
            offset = _data.Params.GetValueU32("RTC.TRG.OFFSET");
            // The stored period is never saved directly; it is derived as slots times slot time,
            // both in seconds.
            period = slots * slotTime;

            // Stored as signed 32-bit timestamps that DataHelper converts to and from DateTime;
            // writeData saves 0 for both when no valid window is set.
            int scheduleStart = _data.Params.GetValueS32("SCHEDULE.START");
            int scheduleStop = _data.Params.GetValueS32("SCHEDULE.STOP");
            
            // The schedule is restored only for a positive, ordered window (stop after start). An
            // unset or zero pair leaves the checkbox clear.
            if (scheduleStart>0 && scheduleStart>0 && scheduleStop>scheduleStart)
            {
                this.dateTimePickerStartSchedule.Value = DataHelper.CovertTimestampToDatetime(scheduleStart);
                this.dateTimePickerStopSchedule.Value = DataHelper.CovertTimestampToDatetime(scheduleStop);
                // Checking the box raises checkBoxEnableSchedule_CheckedChanged, which enables the
                // two pickers and their labels.
                this.checkBoxEnableSchedule.Checked = true;
            }


            // The radio buttons were set just above and the group is exclusive, so exactly one of
            // these branches runs.
            if (radioButtonReportPeriod.Checked)
            {
                // The stored count is taken as is rather than recomputed from the spinners.
                _slots = slots;
                
                // The maximum is raised first for a period longer than the designer's 86400; a
                // stored offset above the current Maximum would make NumericUpDown throw.
                if (period > numericUpDownPeriodicOffsetSeconds.Maximum) numericUpDownPeriodicOffsetSeconds.Maximum = period;
                // Example: slots 6 and slot time 600 give period 3600, which is below 86400, so
                // the maximum stays and an offset of up to 86400 is accepted here.
                numericUpDownPeriodicOffsetSeconds.Value = offset;

                if (slotTime != 0)
                {
                    // A stored slot time of 600 s shows as 10 minutes; the period's arrow step
                    // then follows that sample time.
                    numericUpDownSlotMinutes.Value = slotTime / 60;
                    numericUpDownPeriodicMinutes.Increment = numericUpDownSlotMinutes.Value;
                }
                if (period != 0)
                {
                    // Period 3600 s shows as 60 minutes, and the offset maximum then narrows from
                    // 86400 to 3600.
                    numericUpDownPeriodicMinutes.Value = period / 60;
                    // The maximum is set from the period in seconds, matching the minutes × 60
                    // used by updatePeriodicTime.
                    numericUpDownPeriodicOffsetSeconds.Maximum = period;
                }
            }
            else if (radioButtonReportDaily.Checked)
            {
                // The daily count is kept in _slots, but updateSlots recomputes it as soon as
                // Periodic is selected.
                _slots = slots;

                if (slotTime != 0)
                {
                    // Applies the same divide-a-day rounding as the editor, in seconds: a 420 s
                    // slot becomes 420 - 86400 % 420 = 420 - 300 = 120 s.
                    slotTime -= 86400 % slotTime;
                    // The rounded slot time is shown truncated to minutes: 120 s shows as 2
                    // minutes, and a divisor such as 90 s shows as 1.
                    numericUpDownSlotMinutes.Value = slotTime / 60;
                }
                // Example: offset 3725 s splits into 5 seconds, 62 % 60 = 2 minutes and 1 hour.
                numericUpDownDailySeconds.Value = (offset % 60);
                numericUpDownDailyMinutes.Value = (offset / 60) % 60;
                // The daily offset is split into h/m/s; an offset of 86400 s or more gives hours
                // above the spinner's maximum of 23.
                numericUpDownDailyHours.Value = (offset / 3600);
            }
            else if (radioButtonReportWeekly0.Checked
                || radioButtonReportWeekly1.Checked
                || radioButtonReportWeekly2.Checked
                || radioButtonReportWeekly3.Checked
                || radioButtonReportWeekly4.Checked
                || radioButtonReportWeekly5.Checked
                || radioButtonReportWeekly6.Checked)
            {
                // Weekly uses the same rounding and time-of-day split as Daily, but leaves _slots
                // unchanged.
                if (slotTime != 0)
                {
                    slotTime -= 86400 % slotTime;
                    numericUpDownSlotMinutes.Value = slotTime / 60;
                }
                numericUpDownWeeklySeconds.Value = (offset % 60);
                numericUpDownWeeklyMinutes.Value = (offset / 60) % 60;
                numericUpDownWeeklyHours.Value = (offset / 3600);
            }
            else if (radioButtonReportMonthly.Checked)
            {
                if (slotTime != 0)
                {
                    slotTime -= 86400 % slotTime;
                    numericUpDownSlotMinutes.Value = slotTime / 60;
                }
                // The hours are wrapped with % 24 here because whole days go to their own spinner.
                numericUpDownMonthlySeconds.Value = (offset % 60);
                numericUpDownMonthlyMinutes.Value = (offset / 60) % 60;
                numericUpDownMonthlyHours.Value = (offset / 3600) % 24;
                // Monthly and yearly offsets carry whole days above the time of day: 90061 s is 1
                // day, 1 h, 1 min, 1 s.
                numericUpDownMonthlyDays.Value = (offset / 86400);
            }
            else if (radioButtonReportYearly.Checked)
            {
                if (slotTime != 0)
                {
                    slotTime -= 86400 % slotTime;
                    numericUpDownSlotMinutes.Value = slotTime / 60;
                }
                // Same layout as Monthly; the days spinner allows up to 366 instead of 31.
                numericUpDownYearlySeconds.Value = (offset % 60);
                numericUpDownYearlyMinutes.Value = (offset / 60) % 60;
                numericUpDownYearlyHours.Value = (offset / 3600) % 24;
                numericUpDownYearlyDays.Value = (offset / 86400);
            }


            // Setting the master box first raises its handler, which enables or disables the four
            // channel boxes; their Checked values are set whether or not they are enabled.
            checkBoxDiagnostic.Checked = _data.Params.GetValueBoolean("LOG.FLG.DIAG.ENABLE");
            checkBoxDiagnosticSms.Checked = _data.Params.GetValueBoolean("LOG.FLG.DIAG.LOG.SMS");
            checkBoxDiagnosticEmail.Checked = _data.Params.GetValueBoolean("LOG.FLG.DIAG.LOG.EMAIL");
            checkBoxDiagnosticSd.Checked = _data.Params.GetValueBoolean("LOG.FLG.DIAG.LOG.SD");
            checkBoxDiagnosticCloud.Checked = _data.Params.GetValueBoolean("LOG.FLG.DIAG.LOG.POST");

            // Same pattern as the diagnostic group: the master box toggles the SD and HTTP boxes
            // through checkBoxInfo_CheckedChanged.
            checkBoxInfo.Checked = _data.Params.GetValueBoolean("LOG.FLG.INFO.ENABLE");
            checkBoxInfoSd.Checked = _data.Params.GetValueBoolean("LOG.FLG.INFO.LOG.SD");
            checkBoxInfoCloud.Checked = _data.Params.GetValueBoolean("LOG.FLG.INFO.LOG.POST");
            
            
        }

        // --------------------------------------------------------------------
        private void writeData()
        {
            // Minutes to seconds: 10 minutes gives 600, and 0 gives 0, which the data-enable flag
            // below uses.
            var slotTime = (uint)(numericUpDownSlotMinutes.Value * 60);
            // The count stays 0 except in Periodic mode with a non-zero sample time and period, or
            // in Daily mode with a non-zero sample time.
            uint slots = 0;
            UInt32 offset = 0;
            
            _data.Params.SetValueBoolean("LOG.FLG.ENABLE", checkBoxEnableLOG.Checked);
            // Data logging counts as enabled only when a non-zero sample time is set, separately
            // from the master enable flag.
            _data.Params.SetValueBoolean("LOG.FLG.DATA.ENABLE", (slotTime != 0));
            _data.Params.SetValueBoolean("LOG.FLG.DATA.LOG.POST", checkBoxLogCloud.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.SMS", checkBoxReportSms.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL", checkBoxReportEmail.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.FTP", checkBoxReportFtp.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.SD", checkBoxReportSd.Checked);

            // Every trigger flag is written each time, so selecting another mode clears the flag
            // of the previous one; in Periodic mode all of them are false.
            _data.Params.SetValueBoolean("RTC.TRG.FLG.DAY", radioButtonReportDaily.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY0", radioButtonReportWeekly0.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY1", radioButtonReportWeekly1.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY2", radioButtonReportWeekly2.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY3", radioButtonReportWeekly3.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY4", radioButtonReportWeekly4.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY5", radioButtonReportWeekly5.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY6", radioButtonReportWeekly6.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.MONTHLY", radioButtonReportMonthly.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.YEARLY", radioButtonReportYearly.Checked);

            // The RTC trigger follows the master enable checkbox rather than a control of its own.
            _data.Params.SetValueBoolean("RTC.TRG.FLG.ENABLE", checkBoxEnableLOG.Checked);

            // --- schedule --- //
            int start = (int)DataHelper.CovertDatetimeToTimestamp(this.dateTimePickerStartSchedule.Value);
            int stop = (int)DataHelper.CovertDatetimeToTimestamp(this.dateTimePickerStopSchedule.Value);

            // An invalid or disabled window is saved as 0/0, which readData treats as "no
            // schedule".
            if (this.checkBoxEnableSchedule.Checked && start>0 && stop>0 && stop>start)
            {
                _data.Params.SetValueS32("SCHEDULE.START", start);
                _data.Params.SetValueS32("SCHEDULE.STOP", stop);
            }
            else
            {
                _data.Params.SetValueS32("SCHEDULE.START", 0);
                _data.Params.SetValueS32("SCHEDULE.STOP", 0);
            }

            // In Periodic mode the slot time is saved unrounded, because the period already snaps
            // to a multiple of it.
            if (radioButtonReportPeriod.Checked)
            {
                var period = (uint)(numericUpDownPeriodicMinutes.Value * 60);
                if (slotTime != 0 && period != 0)
                {
                    // Example: a 60-minute period with 10-minute samples gives (3600 + 300) / 600
                    // = 6 slots.
                    if (period > slotTime)
                    {
                        // Same rounding as updateSlots, but in seconds; the result matches the
                        // minutes-based count because both values were multiplied by 60.
                        slots = (period + slotTime / 2) / slotTime;
                    }
                    else
                    {
                        slots = 1;
                    }
                    // The offset is stored only when a slot count was computed, so zero sample
                    // time or zero period saves an offset of 0.
                    offset = (uint)numericUpDownPeriodicOffsetSeconds.Value;
                }

            }
            else if (radioButtonReportDaily.Checked)
            {
                if (slotTime != 0)
                {
                    // Example: 25 minutes is 1500 s; 86400 % 1500 = 900, so the slot becomes 600 s
                    // and the count becomes 86400 / 600 = 144.
                    slotTime -= 86400 % slotTime;
                    // Only daily reports store a slot count, the number of slots in a day (86400 /
                    // 600 = 144 for 10-minute slots). Weekly, monthly and yearly modes leave slots
                    // at 0.
                    slots = 86400 / slotTime;
                }
                // The offset is at most 23:59:59, which is 86399 s, given the spinner maxima.
                offset = (UInt32)numericUpDownDailyHours.Value * 3600
                            + (UInt32)numericUpDownDailyMinutes.Value * 60
                            + (UInt32)numericUpDownDailySeconds.Value;

            }
            else if (radioButtonReportWeekly0.Checked
                || radioButtonReportWeekly1.Checked
                || radioButtonReportWeekly2.Checked
                || radioButtonReportWeekly3.Checked
                || radioButtonReportWeekly4.Checked
                || radioButtonReportWeekly5.Checked
                || radioButtonReportWeekly6.Checked)
            {
                // The slot time is rounded to divide a day as in Daily mode, but no count is
                // stored.
                if (slotTime != 0)
                {
                    slotTime -= 86400 % slotTime;
                }
                // Packed like the daily offset, so readData splits it back with % 60, / 60 and /
                // 3600.
                offset = (UInt32)numericUpDownWeeklyHours.Value * 3600
                            + (UInt32)numericUpDownWeeklyMinutes.Value * 60
                            + (UInt32)numericUpDownWeeklySeconds.Value;
            }
            else if (radioButtonReportMonthly.Checked)
            {
                if (slotTime != 0)
                {
                    slotTime -= 86400 % slotTime;
                }
                // Days multiply by 86400 so readData can split them back with / 86400; the yearly
                // spinner allows up to 366 days, about 31.6 million seconds, which still fits in a
                // uint.
                offset = (UInt32)numericUpDownMonthlyDays.Value * 86400
                            + (UInt32)numericUpDownMonthlyHours.Value * 3600
                            + (UInt32)numericUpDownMonthlyMinutes.Value * 60
                            + (UInt32)numericUpDownMonthlySeconds.Value;
            }
            else if (radioButtonReportYearly.Checked)
            {
                if (slotTime != 0)
                {
                    slotTime -= 86400 % slotTime;
                }
                offset = (UInt32)numericUpDownYearlyDays.Value * 86400
                            + (UInt32)numericUpDownYearlyHours.Value * 3600
                            + (UInt32)numericUpDownYearlyMinutes.Value * 60
                            + (UInt32)numericUpDownYearlySeconds.Value;
            }

            // In calendar modes the saved slot time is the rounded one, so it can differ from the
            // spinner value.
            _data.Params.SetValueU32("RTC.TRG.SLOT.TIME", slotTime);
            _data.Params.SetValueU32("RTC.TRG.SLOTS", slots);
            _data.Params.SetValueU32("RTC.TRG.OFFSET", offset);


            // Only rows tagged with a PointVariable are copied back; any untagged row is skipped.
            foreach (DataGridViewRow r in dataGridViewVariables.Rows)
            {
                if (r.Tag != null)
                {
                    // The cast throws InvalidCastException if a row's tag is not a PointVariable.
                    var variable = (PointVariable)r.Tag;
                    variable.UpdateFromGridView(r);
                }
            }

            // The channel flags are saved even while their boxes are disabled, so a disabled group
            // keeps its last checked states.
            _data.Params.SetValueBoolean("LOG.FLG.DIAG.ENABLE", checkBoxDiagnostic.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DIAG.LOG.SMS", checkBoxDiagnosticSms.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DIAG.LOG.EMAIL", checkBoxDiagnosticEmail.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DIAG.LOG.SD", checkBoxDiagnosticSd.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DIAG.LOG.POST", checkBoxDiagnosticCloud.Checked);

            _data.Params.SetValueBoolean("LOG.FLG.INFO.ENABLE", checkBoxInfo.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.INFO.LOG.SD", checkBoxInfoSd.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.INFO.LOG.POST", checkBoxInfoCloud.Checked);

        }


        #region --- GUI events ---

        // --------------------------------------------------------------------
        private void LogDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Rows are cleared and the references dropped on close so the form keeps no hold on
            // the project's grid data.
            dataGridViewVariables.Rows.Clear();

            // buttonApply_Click tests both references for null, so after this runs it only calls
            // Close.
            _project = null;
            _data = null;
        }


        // --------------------------------------------------------------------
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing without writeData leaves _data unchanged; LogDataForm_FormClosed still runs
            // and clears the grid.
            Close();
        }


        /// <summary>
        /// The only path that copies control values back into _data; without data or project it
        /// just closes.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // The edit is recorded through DoCommand before any values change, and Update is
            // called after writeData so dependents see the new parameters.
            if (_data != null && _project != null)
            {
                // The project is marked modified before the command is recorded, even if writeData
                // ends up storing the same values.
                _project.IsModified = true;
                _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);
                writeData();
                _data.Update();
            }
            // Runs in both cases, so Apply always ends the dialog.
            Close();
        }


        // --------------------------------------------------------------------
        private void checkBoxEnableLOG_CheckedChanged(object sender, EventArgs e)
        {
            // Only checkBoxEnableLOG is wired to this handler, so the cast always succeeds.
            CheckBox c = (CheckBox)sender;

            if (c.Checked)
            {
                tabControlOptions.Enabled = true;
                // Both branches return to the first tab so the dialog never reopens on a page of a
                // disabled control.
                tabControlOptions.SelectedIndex = 0;
            }
            else
            {
                tabControlOptions.Enabled = false;
                tabControlOptions.SelectedIndex = 0;
            }
        }

        // --------------------------------------------------------------------
        private void radioButtonReportPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to all eleven report radio buttons, so it runs once for the button that clears
            // and once for the one that sets; it reads the current states rather than the sender,
            // so it can repeat its work.
            if (radioButtonReportPeriod.Checked)
            {
                // Each branch enables the controls of one mode and disables those of the other
                // four; the two are kept in step so only one offset layout is editable.
                labelReportPeriodic.Enabled = true;
                labelPeriodicUnit.Enabled = true;
                labelReportPeriodicOffset.Enabled = true;
                labelReportPeriodicOffsetSeconds.Enabled = true;
                numericUpDownPeriodicMinutes.Enabled = true;
                numericUpDownPeriodicOffsetSeconds.Enabled = true;

                labelReportDailyOffset.Enabled = false;
                labelReportDailyOffsetTime.Enabled = false;
                numericUpDownDailyHours.Enabled = false;
                numericUpDownDailyMinutes.Enabled = false;
                numericUpDownDailySeconds.Enabled = false;

                labelReportWeeklyOffset.Enabled = false;
                labelReportWeeklyOffsetTime.Enabled = false;
                numericUpDownWeeklyHours.Enabled = false;
                numericUpDownWeeklyMinutes.Enabled = false;
                numericUpDownWeeklySeconds.Enabled = false;

                labelReportMonthlyOffset.Enabled = false;
                labelReportMonthlyOffsetDay.Enabled = false;
                labelReportMonthlyOffsetTime.Enabled = false;
                numericUpDownMonthlyHours.Enabled = false;
                numericUpDownMonthlyMinutes.Enabled = false;
                numericUpDownMonthlySeconds.Enabled = false;
                numericUpDownMonthlyDays.Enabled = false;

                labelReportYearlyOffset.Enabled = false;
                labelReportYearlyOffsetDay.Enabled = false;
                labelReportYearlyOffsetTime.Enabled = false;
                numericUpDownYearlyHours.Enabled = false;
                numericUpDownYearlyMinutes.Enabled = false;
                numericUpDownYearlySeconds.Enabled = false;
                numericUpDownYearlyDays.Enabled = false;

                // Slots must be recomputed before updatePeriodicTime snaps the period to slots ×
                // sample time.
                updateSlots();
                updatePeriodicTime();
            }
            else
            {
                // No branch runs while no button is checked, which can happen briefly as one
                // button clears before the next is set.
                if (radioButtonReportDaily.Checked)
                {
                    labelReportPeriodic.Enabled = false;
                    labelPeriodicUnit.Enabled = false;
                    labelReportPeriodicOffset.Enabled = false;
                    labelReportPeriodicOffsetSeconds.Enabled = false;
                    numericUpDownPeriodicMinutes.Enabled = false;
                    numericUpDownPeriodicOffsetSeconds.Enabled = false;

                    labelReportDailyOffset.Enabled = true;
                    labelReportDailyOffsetTime.Enabled = true;
                    numericUpDownDailyHours.Enabled = true;
                    numericUpDownDailyMinutes.Enabled = true;
                    numericUpDownDailySeconds.Enabled = true;

                    labelReportWeeklyOffset.Enabled = false;
                    labelReportWeeklyOffsetTime.Enabled = false;
                    numericUpDownWeeklyHours.Enabled = false;
                    numericUpDownWeeklyMinutes.Enabled = false;
                    numericUpDownWeeklySeconds.Enabled = false;

                    labelReportMonthlyOffset.Enabled = false;
                    labelReportMonthlyOffsetDay.Enabled = false;
                    labelReportMonthlyOffsetTime.Enabled = false;
                    numericUpDownMonthlyHours.Enabled = false;
                    numericUpDownMonthlyMinutes.Enabled = false;
                    numericUpDownMonthlySeconds.Enabled = false;
                    numericUpDownMonthlyDays.Enabled = false;

                    labelReportYearlyOffset.Enabled = false;
                    labelReportYearlyOffsetDay.Enabled = false;
                    labelReportYearlyOffsetTime.Enabled = false;
                    numericUpDownYearlyHours.Enabled = false;
                    numericUpDownYearlyMinutes.Enabled = false;
                    numericUpDownYearlySeconds.Enabled = false;
                    numericUpDownYearlyDays.Enabled = false;

                    // This applies the divide-a-day check to the current sample time and may show
                    // a warning and round it; _slots is not touched.
                    updateSlotTime();
                }
                else if (radioButtonReportWeekly0.Checked
                    || radioButtonReportWeekly1.Checked
                    || radioButtonReportWeekly2.Checked
                    || radioButtonReportWeekly3.Checked
                    || radioButtonReportWeekly4.Checked
                    || radioButtonReportWeekly5.Checked
                    || radioButtonReportWeekly6.Checked)
                {
                    // All seven weekdays share one set of offset controls, so switching between
                    // days keeps the entered time.
                    labelReportPeriodic.Enabled = false;
                    labelPeriodicUnit.Enabled = false;
                    labelReportPeriodicOffset.Enabled = false;
                    labelReportPeriodicOffsetSeconds.Enabled = false;
                    numericUpDownPeriodicMinutes.Enabled = false;
                    numericUpDownPeriodicOffsetSeconds.Enabled = false;

                    labelReportDailyOffset.Enabled = false;
                    labelReportDailyOffsetTime.Enabled = false;
                    numericUpDownDailyHours.Enabled = false;
                    numericUpDownDailyMinutes.Enabled = false;
                    numericUpDownDailySeconds.Enabled = false;

                    labelReportWeeklyOffset.Enabled = true;
                    labelReportWeeklyOffsetTime.Enabled = true;
                    numericUpDownWeeklyHours.Enabled = true;
                    numericUpDownWeeklyMinutes.Enabled = true;
                    numericUpDownWeeklySeconds.Enabled = true;

                    labelReportMonthlyOffset.Enabled = false;
                    labelReportMonthlyOffsetDay.Enabled = false;
                    labelReportMonthlyOffsetTime.Enabled = false;
                    numericUpDownMonthlyHours.Enabled = false;
                    numericUpDownMonthlyMinutes.Enabled = false;
                    numericUpDownMonthlySeconds.Enabled = false;
                    numericUpDownMonthlyDays.Enabled = false;

                    labelReportYearlyOffset.Enabled = false;
                    labelReportYearlyOffsetDay.Enabled = false;
                    labelReportYearlyOffsetTime.Enabled = false;
                    numericUpDownYearlyHours.Enabled = false;
                    numericUpDownYearlyMinutes.Enabled = false;
                    numericUpDownYearlySeconds.Enabled = false;
                    numericUpDownYearlyDays.Enabled = false;

                    // As in the daily branch, the sample time is rounded to divide a day.
                    updateSlotTime();
                }
                else if (radioButtonReportMonthly.Checked)
                {
                    labelReportPeriodic.Enabled = false;
                    labelPeriodicUnit.Enabled = false;
                    labelReportPeriodicOffset.Enabled = false;
                    labelReportPeriodicOffsetSeconds.Enabled = false;
                    numericUpDownPeriodicMinutes.Enabled = false;
                    numericUpDownPeriodicOffsetSeconds.Enabled = false;

                    labelReportDailyOffset.Enabled = false;
                    labelReportDailyOffsetTime.Enabled = false;
                    numericUpDownDailyHours.Enabled = false;
                    numericUpDownDailyMinutes.Enabled = false;
                    numericUpDownDailySeconds.Enabled = false;

                    labelReportWeeklyOffset.Enabled = false;
                    labelReportWeeklyOffsetTime.Enabled = false;
                    numericUpDownWeeklyHours.Enabled = false;
                    numericUpDownWeeklyMinutes.Enabled = false;
                    numericUpDownWeeklySeconds.Enabled = false;

                    labelReportMonthlyOffset.Enabled = true;
                    labelReportMonthlyOffsetDay.Enabled = true;
                    labelReportMonthlyOffsetTime.Enabled = true;
                    numericUpDownMonthlyHours.Enabled = true;
                    numericUpDownMonthlyMinutes.Enabled = true;
                    numericUpDownMonthlySeconds.Enabled = true;
                    numericUpDownMonthlyDays.Enabled = true;

                    labelReportYearlyOffset.Enabled = false;
                    labelReportYearlyOffsetDay.Enabled = false;
                    labelReportYearlyOffsetTime.Enabled = false;
                    numericUpDownYearlyHours.Enabled = false;
                    numericUpDownYearlyMinutes.Enabled = false;
                    numericUpDownYearlySeconds.Enabled = false;
                    numericUpDownYearlyDays.Enabled = false;

                    // Monthly enables its days spinner as well as the time of day.
                    updateSlotTime();
                }
                else if (radioButtonReportYearly.Checked)
                {
                    labelReportPeriodic.Enabled = false;
                    labelPeriodicUnit.Enabled = false;
                    labelReportPeriodicOffset.Enabled = false;
                    labelReportPeriodicOffsetSeconds.Enabled = false;
                    numericUpDownPeriodicMinutes.Enabled = false;
                    numericUpDownPeriodicOffsetSeconds.Enabled = false;

                    labelReportDailyOffset.Enabled = false;
                    labelReportDailyOffsetTime.Enabled = false;
                    numericUpDownDailyHours.Enabled = false;
                    numericUpDownDailyMinutes.Enabled = false;
                    numericUpDownDailySeconds.Enabled = false;

                    labelReportWeeklyOffset.Enabled = false;
                    labelReportWeeklyOffsetTime.Enabled = false;
                    numericUpDownWeeklyHours.Enabled = false;
                    numericUpDownWeeklyMinutes.Enabled = false;
                    numericUpDownWeeklySeconds.Enabled = false;

                    labelReportMonthlyOffset.Enabled = false;
                    labelReportMonthlyOffsetDay.Enabled = false;
                    labelReportMonthlyOffsetTime.Enabled = false;
                    numericUpDownMonthlyHours.Enabled = false;
                    numericUpDownMonthlyMinutes.Enabled = false;
                    numericUpDownMonthlySeconds.Enabled = false;
                    numericUpDownMonthlyDays.Enabled = false;

                    labelReportYearlyOffset.Enabled = true;
                    labelReportYearlyOffsetDay.Enabled = true;
                    labelReportYearlyOffsetTime.Enabled = true;
                    numericUpDownYearlyHours.Enabled = true;
                    numericUpDownYearlyMinutes.Enabled = true;
                    numericUpDownYearlySeconds.Enabled = true;
                    numericUpDownYearlyDays.Enabled = true;

                    // Yearly is checked with the same day rule; there is no separate check for a
                    // year.
                    updateSlotTime();
                }
            }
        }

        // --------------------------------------------------------------------
        private void numericUpDownMonthlyDay_ValueChanged(object sender, EventArgs e)
        {

        }

        // --------------------------------------------------------------------
        private void numericUpDownYearlyDay_ValueChanged(object sender, EventArgs e)
        {

        }

        // --------------------------------------------------------------------
        private void numericUpDownSlotMinutes_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Validation runs on Leave, not ValueChanged, so typing an intermediate number does not
        /// trigger warnings or rewrite the value mid-edit.
        /// </summary>
        private void numericUpDownSlotMinutes_Leave(object sender, EventArgs e)
        {
            // The sample time is corrected first so the period snaps to the corrected value; in
            // Periodic mode updateSlotTime also refreshes _slots.
            updateSlotTime();
            updatePeriodicTime();
        }

        /// <summary>
        /// Left empty so programmatic writes to the period spinner trigger no recalculation; checks
        /// run only on Leave.
        /// </summary>
        private void numericUpDownPeriodicMinutes_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownPeriodicMinutes_Leave(object sender, EventArgs e)
        {
            // Order matters: updateSlots sets the count that updatePeriodicTime multiplies by.
            updateSlots();
            updatePeriodicTime();
        }

        // --------------------------------------------------------------------
        private void checkBoxEnableSchedule_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the pickers keeps their values; writeData decides from this checkbox
            // whether to save them or 0/0.
            CheckBox c = (CheckBox)sender;

            if (c.Checked)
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
        }


        // --------------------------------------------------------------------
        private void checkBoxDiagnostic_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles only Enabled; the channel boxes keep their Checked values while disabled.
            CheckBox c = (CheckBox)sender;

            if (c.Checked)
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
        }

        // --------------------------------------------------------------------
        private void checkBoxInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the diagnostic group, applied to the two info-log channels.
            CheckBox c = (CheckBox)sender;

            if (c.Checked)
            {
                checkBoxInfoSd.Enabled = true;
                checkBoxInfoCloud.Enabled = true;
            }
            else
            {
                checkBoxInfoSd.Enabled = false;
                checkBoxInfoCloud.Enabled = false;
            }
        }

        // --------------------------------------------------------------------
        private void dataGridViewVariables_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView g = (DataGridView)sender;

            // The bounds check skips events whose row index is negative or past the last row.
            if (e.RowIndex >= 0 && e.RowIndex < g.Rows.Count)
            {
                // Column 3 is Log Label and column 4 is Unit, following the order in the
                // designer's AddRange; reordering the columns breaks these indexes.
                if (e.ColumnIndex == 3)
                {
                    // After an edit that leaves the cell empty the value may be null or DBNull;
                    // such a value is not a string and is left as it is.
                    string s = g.Rows[e.RowIndex].Cells[3].Value as string;
                    // Longer labels are cut to the maximum length silently, with no message.
                    if (s != null && s.Length > PointVariable.MAX_LABEL_LENGHT)
                    {
                        g.Rows[e.RowIndex].Cells[3].Value = s.Substring(0, PointVariable.MAX_LABEL_LENGHT);
                    }
                }
                else if (e.ColumnIndex == 4)
                {
                    string s = g.Rows[e.RowIndex].Cells[4].Value as string;
                    if (s != null && s.Length > PointVariable.MAX_UNIT_LENGHT)
                    {
                        g.Rows[e.RowIndex].Cells[4].Value = s.Substring(0, PointVariable.MAX_UNIT_LENGHT);
                    }

                }
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help is shown only when the project has a help file path; the topic is chosen by the
            // fixed id passed with HelpNavigator.TopicId.
            if (_project.HelpFilePath != null)
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1204");
        }

        private void buttonSelectAllvars_Click(object sender, EventArgs e)
        {
            // The checkbox cells are set directly, and writeData reads them back through
            // UpdateFromGridView.
            var dataGridView = this.dataGridViewVariables;

            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                // Cell 5 is the Log checkbox column; the cast fails if column order changes.
                DataGridViewCheckBoxCell flagCell = (DataGridViewCheckBoxCell)dataGridView.Rows[i].Cells[5];
                // The Value is set directly rather than through an edit, so CellEndEdit does not
                // run for these cells.
                flagCell.Value = true;
            }
        }

        private void buttonSelectNoneVars_Click(object sender, EventArgs e)
        {
            var dataGridView = this.dataGridViewVariables;

            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell flagCell = (DataGridViewCheckBoxCell)dataGridView.Rows[i].Cells[5];
                // Mirrors Select All with false.
                flagCell.Value = false;
            }
        }

        /// <summary>
        /// Also runs when readData restores the stored SD flag.
        /// </summary>
        private void checkBoxReportSd_CheckedChanged(object sender, EventArgs e)
        {
            // Saving reports to the SD card and the device's embedded FTP server are mutually
            // exclusive; the checkbox is cleared again after the message.
            if (checkBoxReportSd.Checked && _project.AdminModel.Eth.IsFTPServerEnabled)
            {
                MessageBox.Show("This cannot be active with the embed FTP server enabled!", _project.DocumentName);
                // Clearing the box raises this handler again, which then does nothing because the
                // box is unchecked.
                this.checkBoxReportSd.Checked = false;
            }
        }



        #endregion

    }
}
