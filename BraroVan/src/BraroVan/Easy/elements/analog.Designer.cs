using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BraroVan.Easy.elements
{
	public partial class analog : TElement
	{
		private IContainer components = null;
		private TabControl tabAlarms;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private AlarmRearm alarmMin;
		private CheckBox minEnabled;
		private CheckBox lowEnabled;
		private AlarmRearm alarmLow;
		private CheckBox highEnabled;
		private AlarmRearm alarmHigh;
		private CheckBox maxEnabled;
		private AlarmRearm alarmMax;
		private NumericUpDown numericUpDownMaxThreshold;
		private NumericUpDown numericUpDownHighThreshold;
		private NumericUpDown numericUpDownLowThreshold;
		private NumericUpDown numericUpDownMinThreshold;
		private Label labelUnitMin;
		private Label labelUnitLow;
		private Label labelUnitHigh;
		private Label labelUnitMax;
		private Button buttonModifyMin;
		private Button buttonModifyLow;
		private Button buttonModifyHigh;
		private Button buttonModifyMax;
		private NumericUpDown numericUpDownAlarmDelay;
		private Label labelAlarmDelay;
		private Label labelHysteresis;
		private NumericUpDown numericUpDownDelta;
		private Panel panelFilter;
		private Panel panelWrapper;
		private Label labelAlarmFilterUnit;
		private Label labelHighLowDeltaUnit;
		private GroupBox groupAnalog;

		private BraroVan.Easy.Project.EasyDocument Document;
		
		private string CFG;
		private string AIN;
		
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				components.Dispose();
			
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(analog));
			this.tabAlarms = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.buttonModifyMin = new System.Windows.Forms.Button();
			this.labelUnitMin = new System.Windows.Forms.Label();
			this.numericUpDownMinThreshold = new System.Windows.Forms.NumericUpDown();
			this.minEnabled = new System.Windows.Forms.CheckBox();
			this.alarmMin = new BraroVan.Easy.AlarmRearm();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.buttonModifyLow = new System.Windows.Forms.Button();
			this.labelUnitLow = new System.Windows.Forms.Label();
			this.numericUpDownLowThreshold = new System.Windows.Forms.NumericUpDown();
			this.lowEnabled = new System.Windows.Forms.CheckBox();
			this.alarmLow = new BraroVan.Easy.AlarmRearm();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.buttonModifyHigh = new System.Windows.Forms.Button();
			this.labelUnitHigh = new System.Windows.Forms.Label();
			this.numericUpDownHighThreshold = new System.Windows.Forms.NumericUpDown();
			this.highEnabled = new System.Windows.Forms.CheckBox();
			this.alarmHigh = new BraroVan.Easy.AlarmRearm();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.buttonModifyMax = new System.Windows.Forms.Button();
			this.labelUnitMax = new System.Windows.Forms.Label();
			this.numericUpDownMaxThreshold = new System.Windows.Forms.NumericUpDown();
			this.maxEnabled = new System.Windows.Forms.CheckBox();
			this.alarmMax = new BraroVan.Easy.AlarmRearm();
			this.labelHysteresis = new System.Windows.Forms.Label();
			this.numericUpDownDelta = new System.Windows.Forms.NumericUpDown();
			this.labelAlarmDelay = new System.Windows.Forms.Label();
			this.numericUpDownAlarmDelay = new System.Windows.Forms.NumericUpDown();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.groupAnalog = new System.Windows.Forms.GroupBox();
			this.labelHighLowDeltaUnit = new System.Windows.Forms.Label();
			this.labelAlarmFilterUnit = new System.Windows.Forms.Label();
			this.panelWrapper = new System.Windows.Forms.Panel();
			this.tabAlarms.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinThreshold)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowThreshold)).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighThreshold)).BeginInit();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmDelay)).BeginInit();
			this.panelFilter.SuspendLayout();
			this.groupAnalog.SuspendLayout();
			this.panelWrapper.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabAlarms
			// 
			this.tabAlarms.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabAlarms.Controls.Add(this.tabPage1);
			this.tabAlarms.Controls.Add(this.tabPage2);
			this.tabAlarms.Controls.Add(this.tabPage3);
			this.tabAlarms.Controls.Add(this.tabPage4);
			this.tabAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabAlarms.Location = new System.Drawing.Point(0, 0);
			this.tabAlarms.Name = "tabAlarms";
			this.tabAlarms.SelectedIndex = 0;
			this.tabAlarms.Size = new System.Drawing.Size(1073, 716);
			this.tabAlarms.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Controls.Add(this.buttonModifyMin);
			this.tabPage1.Controls.Add(this.labelUnitMin);
			this.tabPage1.Controls.Add(this.numericUpDownMinThreshold);
			this.tabPage1.Controls.Add(this.minEnabled);
			this.tabPage1.Controls.Add(this.alarmMin);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(1065, 687);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Min";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// buttonModifyMin
			// 
			this.buttonModifyMin.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonModifyMin.Image = ((Image)(resources.GetObject("buttonModifyMin.Image")));
			this.buttonModifyMin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonModifyMin.Location = new System.Drawing.Point(940, 10);
			this.buttonModifyMin.Name = "buttonModifyMin";
			this.buttonModifyMin.Size = new System.Drawing.Size(120, 23);
			this.buttonModifyMin.TabIndex = 194;
			this.buttonModifyMin.Text = "Edit parameters";
			this.buttonModifyMin.UseVisualStyleBackColor = true;
			this.buttonModifyMin.Click += new System.EventHandler(this.labelUnitMin_Click);
			// 
			// labelUnitMin
			// 
			this.labelUnitMin.AutoSize = true;
			this.labelUnitMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelUnitMin.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelUnitMin.Location = new System.Drawing.Point(257, 10);
			this.labelUnitMin.Name = "labelUnitMin";
			this.labelUnitMin.Size = new System.Drawing.Size(10, 13);
			this.labelUnitMin.TabIndex = 193;
			this.labelUnitMin.Text = "-";
			this.labelUnitMin.Click += new System.EventHandler(this.labelUnitMin_Click);
			// 
			// numericUpDownMinThreshold
			// 
			this.numericUpDownMinThreshold.Location = new System.Drawing.Point(160, 6);
			this.numericUpDownMinThreshold.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numericUpDownMinThreshold.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
			this.numericUpDownMinThreshold.Name = "numericUpDownMinThreshold";
			this.numericUpDownMinThreshold.Size = new System.Drawing.Size(90, 20);
			this.numericUpDownMinThreshold.TabIndex = 128;
			this.numericUpDownMinThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// minEnabled
			// 
			this.minEnabled.AutoSize = true;
			this.minEnabled.Location = new System.Drawing.Point(2, 9);
			this.minEnabled.Name = "minEnabled";
			this.minEnabled.Size = new System.Drawing.Size(158, 17);
			this.minEnabled.TabIndex = 2;
			this.minEnabled.Text = "Enable Alarm on threshold <";
			this.minEnabled.UseVisualStyleBackColor = true;
			this.minEnabled.CheckedChanged += new System.EventHandler(this.minEnabled_CheckedChanged);
			// 
			// alarmMin
			// 
			this.alarmMin.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.alarmMin.Location = new System.Drawing.Point(-1, 34);
			this.alarmMin.Name = "alarmMin";
			this.alarmMin.Size = new System.Drawing.Size(1060, 626);
			this.alarmMin.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.AutoScroll = true;
			this.tabPage2.Controls.Add(this.buttonModifyLow);
			this.tabPage2.Controls.Add(this.labelUnitLow);
			this.tabPage2.Controls.Add(this.numericUpDownLowThreshold);
			this.tabPage2.Controls.Add(this.lowEnabled);
			this.tabPage2.Controls.Add(this.alarmLow);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(1065, 687);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Low";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// buttonModifyLow
			// 
			this.buttonModifyLow.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonModifyLow.Image = ((Image)(resources.GetObject("buttonModifyLow.Image")));
			this.buttonModifyLow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonModifyLow.Location = new System.Drawing.Point(940, 10);
			this.buttonModifyLow.Name = "buttonModifyLow";
			this.buttonModifyLow.Size = new System.Drawing.Size(120, 23);
			this.buttonModifyLow.TabIndex = 195;
			this.buttonModifyLow.Text = "Edit parameters";
			this.buttonModifyLow.UseVisualStyleBackColor = true;
			this.buttonModifyLow.Click += new System.EventHandler(this.labelUnitMin_Click);
			// 
			// labelUnitLow
			// 
			this.labelUnitLow.AutoSize = true;
			this.labelUnitLow.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelUnitLow.Location = new System.Drawing.Point(257, 10);
			this.labelUnitLow.Name = "labelUnitLow";
			this.labelUnitLow.Size = new System.Drawing.Size(10, 13);
			this.labelUnitLow.TabIndex = 194;
			this.labelUnitLow.Text = "-";
			this.labelUnitLow.Click += new System.EventHandler(this.labelUnitMin_Click);
			// 
			// numericUpDownLowThreshold
			// 
			this.numericUpDownLowThreshold.Location = new System.Drawing.Point(160, 6);
			this.numericUpDownLowThreshold.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numericUpDownLowThreshold.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
			this.numericUpDownLowThreshold.Name = "numericUpDownLowThreshold";
			this.numericUpDownLowThreshold.Size = new System.Drawing.Size(90, 20);
			this.numericUpDownLowThreshold.TabIndex = 128;
			this.numericUpDownLowThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lowEnabled
			// 
			this.lowEnabled.AutoSize = true;
			this.lowEnabled.Location = new System.Drawing.Point(2, 9);
			this.lowEnabled.Name = "lowEnabled";
			this.lowEnabled.Size = new System.Drawing.Size(158, 17);
			this.lowEnabled.TabIndex = 4;
			this.lowEnabled.Text = "Enable Alarm on threshold <";
			this.lowEnabled.UseVisualStyleBackColor = true;
			this.lowEnabled.Click += new System.EventHandler(this.minEnabled_CheckedChanged);
			// 
			// alarmLow
			// 
			this.alarmLow.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.alarmLow.Location = new System.Drawing.Point(-1, 34);
			this.alarmLow.Name = "alarmLow";
			this.alarmLow.Size = new System.Drawing.Size(1060, 626);
			this.alarmLow.TabIndex = 3;
			// 
			// tabPage3
			// 
			this.tabPage3.AutoScroll = true;
			this.tabPage3.Controls.Add(this.buttonModifyHigh);
			this.tabPage3.Controls.Add(this.labelUnitHigh);
			this.tabPage3.Controls.Add(this.numericUpDownHighThreshold);
			this.tabPage3.Controls.Add(this.highEnabled);
			this.tabPage3.Controls.Add(this.alarmHigh);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(1065, 687);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "High";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// buttonModifyHigh
			// 
			this.buttonModifyHigh.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonModifyHigh.Image = ((Image)(resources.GetObject("buttonModifyHigh.Image")));
			this.buttonModifyHigh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonModifyHigh.Location = new System.Drawing.Point(940, 10);
			this.buttonModifyHigh.Name = "buttonModifyHigh";
			this.buttonModifyHigh.Size = new System.Drawing.Size(120, 23);
			this.buttonModifyHigh.TabIndex = 196;
			this.buttonModifyHigh.Text = "Edit parameters";
			this.buttonModifyHigh.UseVisualStyleBackColor = true;
			this.buttonModifyHigh.Click += new System.EventHandler(this.labelUnitMin_Click);
			// 
			// labelUnitHigh
			// 
			this.labelUnitHigh.AutoSize = true;
			this.labelUnitHigh.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelUnitHigh.Location = new System.Drawing.Point(257, 10);
			this.labelUnitHigh.Name = "labelUnitHigh";
			this.labelUnitHigh.Size = new System.Drawing.Size(10, 13);
			this.labelUnitHigh.TabIndex = 195;
			this.labelUnitHigh.Text = "-";
			this.labelUnitHigh.Click += new System.EventHandler(this.labelUnitMin_Click);
			// 
			// numericUpDownHighThreshold
			// 
			this.numericUpDownHighThreshold.Location = new System.Drawing.Point(160, 6);
			this.numericUpDownHighThreshold.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numericUpDownHighThreshold.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
			this.numericUpDownHighThreshold.Name = "numericUpDownHighThreshold";
			this.numericUpDownHighThreshold.Size = new System.Drawing.Size(90, 20);
			this.numericUpDownHighThreshold.TabIndex = 128;
			this.numericUpDownHighThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// highEnabled
			// 
			this.highEnabled.AutoSize = true;
			this.highEnabled.Location = new System.Drawing.Point(2, 9);
			this.highEnabled.Name = "highEnabled";
			this.highEnabled.Size = new System.Drawing.Size(158, 17);
			this.highEnabled.TabIndex = 6;
			this.highEnabled.Text = "Enable Alarm on threshold >";
			this.highEnabled.UseVisualStyleBackColor = true;
			this.highEnabled.Click += new System.EventHandler(this.minEnabled_CheckedChanged);
			// 
			// alarmHigh
			// 
			this.alarmHigh.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.alarmHigh.Location = new System.Drawing.Point(-1, 34);
			this.alarmHigh.Name = "alarmHigh";
			this.alarmHigh.Size = new System.Drawing.Size(1060, 626);
			this.alarmHigh.TabIndex = 5;
			// 
			// tabPage4
			// 
			this.tabPage4.AutoScroll = true;
			this.tabPage4.Controls.Add(this.buttonModifyMax);
			this.tabPage4.Controls.Add(this.labelUnitMax);
			this.tabPage4.Controls.Add(this.numericUpDownMaxThreshold);
			this.tabPage4.Controls.Add(this.maxEnabled);
			this.tabPage4.Controls.Add(this.alarmMax);
			this.tabPage4.Location = new System.Drawing.Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(1065, 687);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Max";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// buttonModifyMax
			// 
			this.buttonModifyMax.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonModifyMax.Image = ((Image)(resources.GetObject("buttonModifyMax.Image")));
			this.buttonModifyMax.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonModifyMax.Location = new System.Drawing.Point(940, 10);
			this.buttonModifyMax.Name = "buttonModifyMax";
			this.buttonModifyMax.Size = new System.Drawing.Size(120, 23);
			this.buttonModifyMax.TabIndex = 197;
			this.buttonModifyMax.Text = "Edit parameters";
			this.buttonModifyMax.UseVisualStyleBackColor = true;
			this.buttonModifyMax.Click += new System.EventHandler(this.labelUnitMin_Click);
			// 
			// labelUnitMax
			// 
			this.labelUnitMax.AutoSize = true;
			this.labelUnitMax.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelUnitMax.Location = new System.Drawing.Point(257, 10);
			this.labelUnitMax.Name = "labelUnitMax";
			this.labelUnitMax.Size = new System.Drawing.Size(10, 13);
			this.labelUnitMax.TabIndex = 196;
			this.labelUnitMax.Text = "-";
			this.labelUnitMax.Click += new System.EventHandler(this.labelUnitMin_Click);
			// 
			// numericUpDownMaxThreshold
			// 
			this.numericUpDownMaxThreshold.Location = new System.Drawing.Point(160, 6);
			this.numericUpDownMaxThreshold.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numericUpDownMaxThreshold.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
			this.numericUpDownMaxThreshold.Name = "numericUpDownMaxThreshold";
			this.numericUpDownMaxThreshold.Size = new System.Drawing.Size(90, 20);
			this.numericUpDownMaxThreshold.TabIndex = 129;
			this.numericUpDownMaxThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// maxEnabled
			// 
			this.maxEnabled.AutoSize = true;
			this.maxEnabled.Location = new System.Drawing.Point(2, 9);
			this.maxEnabled.Name = "maxEnabled";
			this.maxEnabled.Size = new System.Drawing.Size(158, 17);
			this.maxEnabled.TabIndex = 8;
			this.maxEnabled.Text = "Enable Alarm on threshold >";
			this.maxEnabled.UseVisualStyleBackColor = true;
			this.maxEnabled.Click += new System.EventHandler(this.minEnabled_CheckedChanged);
			// 
			// alarmMax
			// 
			this.alarmMax.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.alarmMax.Location = new System.Drawing.Point(-1, 34);
			this.alarmMax.Name = "alarmMax";
			this.alarmMax.Size = new System.Drawing.Size(1060, 626);
			this.alarmMax.TabIndex = 7;
			// 
			// labelHysteresis
			// 
			this.labelHysteresis.AutoSize = true;
			this.labelHysteresis.Location = new System.Drawing.Point(242, 28);
			this.labelHysteresis.Name = "labelHysteresis";
			this.labelHysteresis.Size = new System.Drawing.Size(110, 13);
			this.labelHysteresis.TabIndex = 197;
			this.labelHysteresis.Text = "Thresholds Hysteresis";
			// 
			// numericUpDownDelta
			// 
			this.numericUpDownDelta.Location = new System.Drawing.Point(358, 24);
			this.numericUpDownDelta.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numericUpDownDelta.Name = "numericUpDownDelta";
			this.numericUpDownDelta.Size = new System.Drawing.Size(90, 20);
			this.numericUpDownDelta.TabIndex = 198;
			this.numericUpDownDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelAlarmDelay
			// 
			this.labelAlarmDelay.AutoSize = true;
			this.labelAlarmDelay.Location = new System.Drawing.Point(20, 28);
			this.labelAlarmDelay.Name = "labelAlarmDelay";
			this.labelAlarmDelay.Size = new System.Drawing.Size(83, 13);
			this.labelAlarmDelay.TabIndex = 196;
			this.labelAlarmDelay.Text = "Alert Filter Delay";
			// 
			// numericUpDownAlarmDelay
			// 
			this.numericUpDownAlarmDelay.DecimalPlaces = 1;
			this.numericUpDownAlarmDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownAlarmDelay.Location = new System.Drawing.Point(110, 24);
			this.numericUpDownAlarmDelay.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
			this.numericUpDownAlarmDelay.Name = "numericUpDownAlarmDelay";
			this.numericUpDownAlarmDelay.Size = new System.Drawing.Size(90, 20);
			this.numericUpDownAlarmDelay.TabIndex = 195;
			this.numericUpDownAlarmDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// panelFilter
			// 
			this.panelFilter.Controls.Add(this.groupAnalog);
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFilter.Location = new System.Drawing.Point(0, 0);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this.panelFilter.Size = new System.Drawing.Size(1073, 75);
			this.panelFilter.TabIndex = 199;
			// 
			// groupAnalog
			// 
			this.groupAnalog.Controls.Add(this.labelAlarmDelay);
			this.groupAnalog.Controls.Add(this.labelHighLowDeltaUnit);
			this.groupAnalog.Controls.Add(this.numericUpDownDelta);
			this.groupAnalog.Controls.Add(this.labelAlarmFilterUnit);
			this.groupAnalog.Controls.Add(this.numericUpDownAlarmDelay);
			this.groupAnalog.Controls.Add(this.labelHysteresis);
			this.groupAnalog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupAnalog.Location = new System.Drawing.Point(0, 0);
			this.groupAnalog.Name = "groupAnalog";
			this.groupAnalog.Size = new System.Drawing.Size(1073, 65);
			this.groupAnalog.TabIndex = 198;
			this.groupAnalog.TabStop = false;
			// 
			// labelHighLowDeltaUnit
			// 
			this.labelHighLowDeltaUnit.AutoSize = true;
			this.labelHighLowDeltaUnit.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelHighLowDeltaUnit.Location = new System.Drawing.Point(454, 28);
			this.labelHighLowDeltaUnit.Name = "labelHighLowDeltaUnit";
			this.labelHighLowDeltaUnit.Size = new System.Drawing.Size(22, 13);
			this.labelHighLowDeltaUnit.TabIndex = 200;
			this.labelHighLowDeltaUnit.Text = "mA";
			// 
			// labelAlarmFilterUnit
			// 
			this.labelAlarmFilterUnit.AutoSize = true;
			this.labelAlarmFilterUnit.Location = new System.Drawing.Point(203, 28);
			this.labelAlarmFilterUnit.Name = "labelAlarmFilterUnit";
			this.labelAlarmFilterUnit.Size = new System.Drawing.Size(18, 13);
			this.labelAlarmFilterUnit.TabIndex = 199;
			this.labelAlarmFilterUnit.Text = "(s)";
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.tabAlarms);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 75);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Size = new System.Drawing.Size(1073, 716);
			this.panelWrapper.TabIndex = 200;
			// 
			// analog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.panelFilter);
			this.Name = "analog";
			this.Size = new System.Drawing.Size(1073, 791);
			this.Load += new System.EventHandler(this.analog_Load);
			this.tabAlarms.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinThreshold)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowThreshold)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighThreshold)).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmDelay)).EndInit();
			this.panelFilter.ResumeLayout(false);
			this.groupAnalog.ResumeLayout(false);
			this.groupAnalog.PerformLayout();
			this.panelWrapper.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
