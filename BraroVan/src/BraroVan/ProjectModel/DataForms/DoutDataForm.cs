/*
 * A dialog that edits one digital output's settings, held in the data object's Params under string
 * keys. The constructor builds the controls, picks the starting tab, keeps the project and data,
 * then calls readData to load the params into the controls. APPLY marks the project modified,
 * passes an edit description to DoCommand, then calls writeData to store the control values back.
 * CANCEL drops both references and closes without writing anything. The three work-time radio
 * buttons share one handler that turns the threshold inputs on or off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms
{
    public class DoutDataForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelDoutLogic;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.TabPage tabPagePWM;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Label labelDoutPulseTimeSeconds;
        private System.Windows.Forms.Label labelDoutPulseTime;
        private System.Windows.Forms.NumericUpDown numericUpDownDoutPulseTime;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Label labelPwmPeriod;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelPWMDutyCycle;
        private System.Windows.Forms.NumericUpDown numericUpDownPWMDutyCycle;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TabPage tabPageWorktime;
        private System.Windows.Forms.Label labelReportMonthlyOffsetDay;
        private System.Windows.Forms.Label labelReportMonthlyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkDays;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkHours;
        private System.Windows.Forms.Label labelWorkCondition;
        private System.Windows.Forms.RadioButton radioButtonWorkCounter;
        private System.Windows.Forms.RadioButton radioButtonWorkTimeout;
        private System.Windows.Forms.Label labelWorkCounterThreshold;
        private System.Windows.Forms.RadioButton radioButtonNC;
        private System.Windows.Forms.RadioButton radioButtonNO;
        private System.Windows.Forms.CheckBox checkBoxPwmEnable;
        private System.Windows.Forms.Label labelReportPeriodicOffsetSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownPeriodSeconds;
        private System.Windows.Forms.RadioButton radioButtonWorkNone;
        /// <summary>
        /// Set to null by both buttons, so after APPLY or CANCEL the form cannot write to the
        /// project again.
        /// </summary>
        private ProjectManager _project;
        private ShelfConfigDoutData _data;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoutDataForm));
            this.labelDoutLogic = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.tabPagePWM = new System.Windows.Forms.TabPage();
            this.checkBoxPwmEnable = new System.Windows.Forms.CheckBox();
            this.labelReportPeriodicOffsetSeconds = new System.Windows.Forms.Label();
            this.numericUpDownPeriodSeconds = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.labelPWMDutyCycle = new System.Windows.Forms.Label();
            this.numericUpDownPWMDutyCycle = new System.Windows.Forms.NumericUpDown();
            this.labelPwmPeriod = new System.Windows.Forms.Label();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.radioButtonNC = new System.Windows.Forms.RadioButton();
            this.radioButtonNO = new System.Windows.Forms.RadioButton();
            this.labelDoutPulseTimeSeconds = new System.Windows.Forms.Label();
            this.labelDoutPulseTime = new System.Windows.Forms.Label();
            this.numericUpDownDoutPulseTime = new System.Windows.Forms.NumericUpDown();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageWorktime = new System.Windows.Forms.TabPage();
            this.radioButtonWorkNone = new System.Windows.Forms.RadioButton();
            this.labelReportMonthlyOffsetDay = new System.Windows.Forms.Label();
            this.labelReportMonthlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownWorkDays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWorkSeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWorkMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWorkHours = new System.Windows.Forms.NumericUpDown();
            this.labelWorkCondition = new System.Windows.Forms.Label();
            this.radioButtonWorkCounter = new System.Windows.Forms.RadioButton();
            this.radioButtonWorkTimeout = new System.Windows.Forms.RadioButton();
            this.labelWorkCounterThreshold = new System.Windows.Forms.Label();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabPagePWM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriodSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPWMDutyCycle)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDoutPulseTime)).BeginInit();
            this.tabControlOptions.SuspendLayout();
            this.tabPageWorktime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDoutLogic
            // 
            this.labelDoutLogic.AutoSize = true;
            this.labelDoutLogic.Location = new System.Drawing.Point(17, 23);
            this.labelDoutLogic.Name = "labelDoutLogic";
            this.labelDoutLogic.Size = new System.Drawing.Size(100, 13);
            this.labelDoutLogic.TabIndex = 144;
            this.labelDoutLogic.Text = "Digital Output Logic";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(328, 186);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 139;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(222, 186);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 138;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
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
            this.textBoxLabel.TabIndex = 147;
            this.textBoxLabel.Text = "DOUT";
            // 
            // tabPagePWM
            // 
            this.tabPagePWM.Controls.Add(this.checkBoxPwmEnable);
            this.tabPagePWM.Controls.Add(this.labelReportPeriodicOffsetSeconds);
            this.tabPagePWM.Controls.Add(this.numericUpDownPeriodSeconds);
            this.tabPagePWM.Controls.Add(this.label2);
            this.tabPagePWM.Controls.Add(this.labelPWMDutyCycle);
            this.tabPagePWM.Controls.Add(this.numericUpDownPWMDutyCycle);
            this.tabPagePWM.Controls.Add(this.labelPwmPeriod);
            this.tabPagePWM.Location = new System.Drawing.Point(4, 25);
            this.tabPagePWM.Name = "tabPagePWM";
            this.tabPagePWM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePWM.Size = new System.Drawing.Size(412, 98);
            this.tabPagePWM.TabIndex = 1;
            this.tabPagePWM.Text = "PWM";
            this.tabPagePWM.UseVisualStyleBackColor = true;
            // 
            // checkBoxPwmEnable
            // 
            this.checkBoxPwmEnable.AutoSize = true;
            this.checkBoxPwmEnable.Enabled = false;
            this.checkBoxPwmEnable.Location = new System.Drawing.Point(17, 23);
            this.checkBoxPwmEnable.Name = "checkBoxPwmEnable";
            this.checkBoxPwmEnable.Size = new System.Drawing.Size(89, 17);
            this.checkBoxPwmEnable.TabIndex = 220;
            this.checkBoxPwmEnable.Text = "Enable PWM";
            this.checkBoxPwmEnable.UseVisualStyleBackColor = true;
            // 
            // labelReportPeriodicOffsetSeconds
            // 
            this.labelReportPeriodicOffsetSeconds.AutoSize = true;
            this.labelReportPeriodicOffsetSeconds.Enabled = false;
            this.labelReportPeriodicOffsetSeconds.Location = new System.Drawing.Point(328, 24);
            this.labelReportPeriodicOffsetSeconds.Name = "labelReportPeriodicOffsetSeconds";
            this.labelReportPeriodicOffsetSeconds.Size = new System.Drawing.Size(49, 13);
            this.labelReportPeriodicOffsetSeconds.TabIndex = 219;
            this.labelReportPeriodicOffsetSeconds.Text = "Seconds";
            // 
            // numericUpDownPeriodSeconds
            // 
            this.numericUpDownPeriodSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownPeriodSeconds.Enabled = false;
            this.numericUpDownPeriodSeconds.Location = new System.Drawing.Point(259, 22);
            this.numericUpDownPeriodSeconds.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numericUpDownPeriodSeconds.Name = "numericUpDownPeriodSeconds";
            this.numericUpDownPeriodSeconds.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownPeriodSeconds.TabIndex = 218;
            this.numericUpDownPeriodSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(328, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 158;
            this.label2.Text = "%";
            // 
            // labelPWMDutyCycle
            // 
            this.labelPWMDutyCycle.AutoSize = true;
            this.labelPWMDutyCycle.Enabled = false;
            this.labelPWMDutyCycle.Location = new System.Drawing.Point(135, 60);
            this.labelPWMDutyCycle.Name = "labelPWMDutyCycle";
            this.labelPWMDutyCycle.Size = new System.Drawing.Size(82, 13);
            this.labelPWMDutyCycle.TabIndex = 157;
            this.labelPWMDutyCycle.Text = "Start Duty cycle";
            // 
            // numericUpDownPWMDutyCycle
            // 
            this.numericUpDownPWMDutyCycle.DecimalPlaces = 1;
            this.numericUpDownPWMDutyCycle.Enabled = false;
            this.numericUpDownPWMDutyCycle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownPWMDutyCycle.Location = new System.Drawing.Point(259, 58);
            this.numericUpDownPWMDutyCycle.Name = "numericUpDownPWMDutyCycle";
            this.numericUpDownPWMDutyCycle.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownPWMDutyCycle.TabIndex = 156;
            this.numericUpDownPWMDutyCycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPwmPeriod
            // 
            this.labelPwmPeriod.AutoSize = true;
            this.labelPwmPeriod.Enabled = false;
            this.labelPwmPeriod.Location = new System.Drawing.Point(135, 24);
            this.labelPwmPeriod.Name = "labelPwmPeriod";
            this.labelPwmPeriod.Size = new System.Drawing.Size(67, 13);
            this.labelPwmPeriod.TabIndex = 148;
            this.labelPwmPeriod.Text = "PWM Period";
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.radioButtonNC);
            this.tabPageGeneral.Controls.Add(this.radioButtonNO);
            this.tabPageGeneral.Controls.Add(this.labelDoutPulseTimeSeconds);
            this.tabPageGeneral.Controls.Add(this.labelDoutPulseTime);
            this.tabPageGeneral.Controls.Add(this.numericUpDownDoutPulseTime);
            this.tabPageGeneral.Controls.Add(this.labelDoutLogic);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(412, 98);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // radioButtonNC
            // 
            this.radioButtonNC.AutoSize = true;
            this.radioButtonNC.Location = new System.Drawing.Point(284, 21);
            this.radioButtonNC.Name = "radioButtonNC";
            this.radioButtonNC.Size = new System.Drawing.Size(103, 17);
            this.radioButtonNC.TabIndex = 158;
            this.radioButtonNC.Text = "Normally CLOSE";
            this.radioButtonNC.UseVisualStyleBackColor = true;
            // 
            // radioButtonNO
            // 
            this.radioButtonNO.AutoSize = true;
            this.radioButtonNO.Checked = true;
            this.radioButtonNO.Location = new System.Drawing.Point(173, 21);
            this.radioButtonNO.Name = "radioButtonNO";
            this.radioButtonNO.Size = new System.Drawing.Size(98, 17);
            this.radioButtonNO.TabIndex = 157;
            this.radioButtonNO.TabStop = true;
            this.radioButtonNO.Text = "Normally OPEN";
            this.radioButtonNO.UseVisualStyleBackColor = true;
            // 
            // labelDoutPulseTimeSeconds
            // 
            this.labelDoutPulseTimeSeconds.AutoSize = true;
            this.labelDoutPulseTimeSeconds.Location = new System.Drawing.Point(319, 60);
            this.labelDoutPulseTimeSeconds.Name = "labelDoutPulseTimeSeconds";
            this.labelDoutPulseTimeSeconds.Size = new System.Drawing.Size(49, 13);
            this.labelDoutPulseTimeSeconds.TabIndex = 156;
            this.labelDoutPulseTimeSeconds.Text = "Seconds";
            // 
            // labelDoutPulseTime
            // 
            this.labelDoutPulseTime.AutoSize = true;
            this.labelDoutPulseTime.Location = new System.Drawing.Point(17, 60);
            this.labelDoutPulseTime.Name = "labelDoutPulseTime";
            this.labelDoutPulseTime.Size = new System.Drawing.Size(59, 13);
            this.labelDoutPulseTime.TabIndex = 155;
            this.labelDoutPulseTime.Text = "Pulse Time";
            // 
            // numericUpDownDoutPulseTime
            // 
            this.numericUpDownDoutPulseTime.Location = new System.Drawing.Point(223, 58);
            this.numericUpDownDoutPulseTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDoutPulseTime.Name = "numericUpDownDoutPulseTime";
            this.numericUpDownDoutPulseTime.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownDoutPulseTime.TabIndex = 154;
            this.numericUpDownDoutPulseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDoutPulseTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPagePWM);
            this.tabControlOptions.Controls.Add(this.tabPageWorktime);
            this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(420, 127);
            this.tabControlOptions.TabIndex = 118;
            // 
            // tabPageWorktime
            // 
            this.tabPageWorktime.Controls.Add(this.radioButtonWorkNone);
            this.tabPageWorktime.Controls.Add(this.labelReportMonthlyOffsetDay);
            this.tabPageWorktime.Controls.Add(this.labelReportMonthlyOffsetTime);
            this.tabPageWorktime.Controls.Add(this.numericUpDownWorkDays);
            this.tabPageWorktime.Controls.Add(this.numericUpDownWorkSeconds);
            this.tabPageWorktime.Controls.Add(this.numericUpDownWorkMinutes);
            this.tabPageWorktime.Controls.Add(this.numericUpDownWorkHours);
            this.tabPageWorktime.Controls.Add(this.labelWorkCondition);
            this.tabPageWorktime.Controls.Add(this.radioButtonWorkCounter);
            this.tabPageWorktime.Controls.Add(this.radioButtonWorkTimeout);
            this.tabPageWorktime.Controls.Add(this.labelWorkCounterThreshold);
            this.tabPageWorktime.Location = new System.Drawing.Point(4, 25);
            this.tabPageWorktime.Name = "tabPageWorktime";
            this.tabPageWorktime.Size = new System.Drawing.Size(412, 98);
            this.tabPageWorktime.TabIndex = 2;
            this.tabPageWorktime.Text = "Work Time";
            this.tabPageWorktime.UseVisualStyleBackColor = true;
            // 
            // radioButtonWorkNone
            // 
            this.radioButtonWorkNone.AutoSize = true;
            this.radioButtonWorkNone.Checked = true;
            this.radioButtonWorkNone.Location = new System.Drawing.Point(172, 21);
            this.radioButtonWorkNone.Name = "radioButtonWorkNone";
            this.radioButtonWorkNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonWorkNone.TabIndex = 231;
            this.radioButtonWorkNone.TabStop = true;
            this.radioButtonWorkNone.Text = "None";
            this.radioButtonWorkNone.UseVisualStyleBackColor = true;
            this.radioButtonWorkNone.CheckedChanged += new System.EventHandler(this.radioButtonWorkCounter_CheckedChanged);
            // 
            // labelReportMonthlyOffsetDay
            // 
            this.labelReportMonthlyOffsetDay.AutoSize = true;
            this.labelReportMonthlyOffsetDay.Enabled = false;
            this.labelReportMonthlyOffsetDay.Location = new System.Drawing.Point(192, 60);
            this.labelReportMonthlyOffsetDay.Name = "labelReportMonthlyOffsetDay";
            this.labelReportMonthlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelReportMonthlyOffsetDay.TabIndex = 230;
            this.labelReportMonthlyOffsetDay.Text = "Days";
            // 
            // labelReportMonthlyOffsetTime
            // 
            this.labelReportMonthlyOffsetTime.AutoSize = true;
            this.labelReportMonthlyOffsetTime.Enabled = false;
            this.labelReportMonthlyOffsetTime.Location = new System.Drawing.Point(367, 60);
            this.labelReportMonthlyOffsetTime.Name = "labelReportMonthlyOffsetTime";
            this.labelReportMonthlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportMonthlyOffsetTime.TabIndex = 229;
            this.labelReportMonthlyOffsetTime.Text = "Time";
            // 
            // numericUpDownWorkDays
            // 
            this.numericUpDownWorkDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkDays.Enabled = false;
            this.numericUpDownWorkDays.Location = new System.Drawing.Point(137, 58);
            this.numericUpDownWorkDays.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
            this.numericUpDownWorkDays.Name = "numericUpDownWorkDays";
            this.numericUpDownWorkDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownWorkDays.TabIndex = 228;
            this.numericUpDownWorkDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownWorkSeconds
            // 
            this.numericUpDownWorkSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkSeconds.Enabled = false;
            this.numericUpDownWorkSeconds.Location = new System.Drawing.Point(321, 58);
            this.numericUpDownWorkSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWorkSeconds.Name = "numericUpDownWorkSeconds";
            this.numericUpDownWorkSeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWorkSeconds.TabIndex = 227;
            this.numericUpDownWorkSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownWorkMinutes
            // 
            this.numericUpDownWorkMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkMinutes.Enabled = false;
            this.numericUpDownWorkMinutes.Location = new System.Drawing.Point(275, 58);
            this.numericUpDownWorkMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWorkMinutes.Name = "numericUpDownWorkMinutes";
            this.numericUpDownWorkMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWorkMinutes.TabIndex = 226;
            this.numericUpDownWorkMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownWorkHours
            // 
            this.numericUpDownWorkHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkHours.Enabled = false;
            this.numericUpDownWorkHours.Location = new System.Drawing.Point(229, 58);
            this.numericUpDownWorkHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownWorkHours.Name = "numericUpDownWorkHours";
            this.numericUpDownWorkHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWorkHours.TabIndex = 225;
            this.numericUpDownWorkHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelWorkCondition
            // 
            this.labelWorkCondition.AutoSize = true;
            this.labelWorkCondition.Location = new System.Drawing.Point(17, 23);
            this.labelWorkCondition.Name = "labelWorkCondition";
            this.labelWorkCondition.Size = new System.Drawing.Size(71, 13);
            this.labelWorkCondition.TabIndex = 224;
            this.labelWorkCondition.Text = "Counter Type";
            // 
            // radioButtonWorkCounter
            // 
            this.radioButtonWorkCounter.AutoSize = true;
            this.radioButtonWorkCounter.Location = new System.Drawing.Point(234, 21);
            this.radioButtonWorkCounter.Name = "radioButtonWorkCounter";
            this.radioButtonWorkCounter.Size = new System.Drawing.Size(77, 17);
            this.radioButtonWorkCounter.TabIndex = 223;
            this.radioButtonWorkCounter.Text = "Work Time";
            this.radioButtonWorkCounter.UseVisualStyleBackColor = true;
            this.radioButtonWorkCounter.CheckedChanged += new System.EventHandler(this.radioButtonWorkCounter_CheckedChanged);
            // 
            // radioButtonWorkTimeout
            // 
            this.radioButtonWorkTimeout.AutoSize = true;
            this.radioButtonWorkTimeout.Location = new System.Drawing.Point(324, 21);
            this.radioButtonWorkTimeout.Name = "radioButtonWorkTimeout";
            this.radioButtonWorkTimeout.Size = new System.Drawing.Size(63, 17);
            this.radioButtonWorkTimeout.TabIndex = 222;
            this.radioButtonWorkTimeout.Text = "Timeout";
            this.radioButtonWorkTimeout.UseVisualStyleBackColor = true;
            this.radioButtonWorkTimeout.CheckedChanged += new System.EventHandler(this.radioButtonWorkCounter_CheckedChanged);
            // 
            // labelWorkCounterThreshold
            // 
            this.labelWorkCounterThreshold.AutoSize = true;
            this.labelWorkCounterThreshold.Enabled = false;
            this.labelWorkCounterThreshold.Location = new System.Drawing.Point(17, 60);
            this.labelWorkCounterThreshold.Name = "labelWorkCounterThreshold";
            this.labelWorkCounterThreshold.Size = new System.Drawing.Size(83, 13);
            this.labelWorkCounterThreshold.TabIndex = 221;
            this.labelWorkCounterThreshold.Text = "Alarm Threshold";
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 186);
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
            this.labelDescription.Location = new System.Drawing.Point(308, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(124, 13);
            this.labelDescription.TabIndex = 188;
            this.labelDescription.Text = "Configure Digital Outputs";
            // 
            // DoutDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 221);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DoutDataForm";
            this.tabPagePWM.ResumeLayout(false);
            this.tabPagePWM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriodSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPWMDutyCycle)).EndInit();
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDoutPulseTime)).EndInit();
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageWorktime.ResumeLayout(false);
            this.tabPageWorktime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// idx chooses the starting tab (0 General, 1 PWM, 2 Work Time); any value out of range
        /// leaves the designer's choice, General. readData has to run after InitializeComponent and
        /// after _data is set, because it fills those controls from that data.
        /// </summary>
        public DoutDataForm(ProjectManager project, ShelfConfigDoutData data, int idx)
        {
            InitializeComponent();

            if (idx >= 0 && idx < tabControlOptions.TabPages.Count)
            {
                tabControlOptions.SelectedIndex = idx;
            }

            _project = project;
            _data = data;

            readData();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _data = null;
            _project = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if( _data != null && _project != null )
            {
                _project.IsModified = true;
                // DoCommand receives the edit description before writeData changes any param.
                _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);
                writeData();
                // With both references cleared, a second APPLY only closes the form.
                _data = null;
                _project = null;
            }
            Close();
        }

        private void readData()
        {
            textBoxLabel.Text = _data.Label;
            Text = _data.Label + " " + _data.ShortDescription;
            // NO starts checked from the designer, so a false flag leaves NO selected, since both
            // buttons sit in the same container.
            radioButtonNC.Checked = _data.Params.GetValueBoolean("DOUT.FLG.NC");
            numericUpDownDoutPulseTime.Value = _data.Params.GetValueU32("DOUT.PULSE.TIME");
            // The duty is stored in tenths of a percent: a raw 255 shows as 25.5.
            numericUpDownPWMDutyCycle.Value = (decimal)_data.Params.GetValueU32("DOUT.PWM.DUTY") / 10;

            bool enabled = _data.Params.GetValueBoolean("DOUT.WORK.ENABLE");
            if (enabled)
            {
                if (_data.Params.GetValueBoolean("DOUT.FLG.TOUT"))
                {
                    radioButtonWorkTimeout.Checked = true;
                }
                else
                {
                    radioButtonWorkCounter.Checked = true;
                }

                // One signed count of seconds is split into four fields, e.g. 93784 gives 1 day, 2
                // h, 3 min, 4 s.
                int m_raw = _data.Params.GetValueS32("DOUT.WORK.TOUT");
                numericUpDownWorkSeconds.Value = m_raw % 60;
                numericUpDownWorkMinutes.Value = m_raw / 60 % 60;
                numericUpDownWorkHours.Value = m_raw / 3600 % 24;
                numericUpDownWorkDays.Value = m_raw / 86400;
            }
            else
            {
                // None is already checked from the designer, so no CheckedChanged fires here and
                // the threshold inputs stay in their disabled designer state.
                radioButtonWorkNone.Checked = true;
            }
        }

        private void writeData()
        {
            _data.Params.SetValueBoolean("DOUT.FLG.NC", radioButtonNC.Checked);
            _data.Params.SetValueU32("DOUT.PULSE.TIME", (uint)numericUpDownDoutPulseTime.Value);
            // This is the inverse of the load scaling: 25.5 becomes 255, and the cast to uint
            // drops any fraction.
            _data.Params.SetValueU32("DOUT.PWM.DUTY", (uint)(numericUpDownPWMDutyCycle.Value * 10));

            if (radioButtonWorkNone.Checked)
            {
                _data.Params.SetValueBoolean("DOUT.WORK.ENABLE", false);
                // With None selected the timeout is stored as 0 and DOUT.FLG.TOUT keeps its
                // earlier value.
                _data.Params.SetValueS32("DOUT.WORK.TOUT", 0);
            }
            else
            {
                _data.Params.SetValueBoolean("DOUT.WORK.ENABLE", true);
                _data.Params.SetValueBoolean("DOUT.FLG.TOUT", radioButtonWorkTimeout.Checked);
                // This joins the fields back into seconds, the inverse of readData: 1 day, 2 h, 3
                // min, 4 s gives 86400 + 7200 + 180 + 4 = 93784.
                _data.Params.SetValueS32("DOUT.WORK.TOUT", (int)numericUpDownWorkDays.Value * 86400 + (int)numericUpDownWorkHours.Value * 3600 + (int)numericUpDownWorkMinutes.Value * 60 + (int)numericUpDownWorkSeconds.Value);
            }
        }

        /// <summary>
        /// All three work-time radio buttons call this, on both check and uncheck. The state
        /// depends only on whether None is checked, so the order of the two events in a switch does
        /// not matter.
        /// </summary>
        private void radioButtonWorkCounter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonWorkNone.Checked)
            {
                labelWorkCounterThreshold.Enabled = false;
                labelReportMonthlyOffsetTime.Enabled = false;
                numericUpDownWorkSeconds.Enabled = false;
                numericUpDownWorkMinutes.Enabled = false;
                numericUpDownWorkHours.Enabled = false;
                numericUpDownWorkDays.Enabled = false;
            }
            else
            {
                labelWorkCounterThreshold.Enabled = true;
                labelReportMonthlyOffsetTime.Enabled = true;
                numericUpDownWorkSeconds.Enabled = true;
                numericUpDownWorkMinutes.Enabled = true;
                numericUpDownWorkHours.Enabled = true;
                numericUpDownWorkDays.Enabled = true;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Without a help file path, clicking the button does nothing. Otherwise the help topic
            // with ID 1209 opens.
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1209");
            }
        }
    }
}
