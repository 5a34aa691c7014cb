namespace Seal.Windows.Edit
{
	partial class GpsDataForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GpsDataForm));
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.textBoxLabel = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.tabControlOptions = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
			this.checkBoxLock = new System.Windows.Forms.CheckBox();
			this.checkBoxSecureEnable = new System.Windows.Forms.CheckBox();
			this.checkBoxExternalAntenna = new System.Windows.Forms.CheckBox();
			this.labelBlackoutTime1 = new System.Windows.Forms.Label();
			this.numericUpDownRefreshDelay = new System.Windows.Forms.NumericUpDown();
			this.labelRefreshDelay = new System.Windows.Forms.Label();
			this.tabPageAlert = new System.Windows.Forms.TabPage();
			this.groupBoxAlerts = new System.Windows.Forms.GroupBox();
			this.checkBoxAlertSpeed = new System.Windows.Forms.CheckBox();
			this.checkBoxAlertRadius = new System.Windows.Forms.CheckBox();
			this.labelAlertDelay = new System.Windows.Forms.Label();
			this.labelAlertDelayUnit = new System.Windows.Forms.Label();
			this.numericUpDownAlertDelay = new System.Windows.Forms.NumericUpDown();
			this.labelAlertSpeedUnit = new System.Windows.Forms.Label();
			this.numericUpDownAlertSpeed = new System.Windows.Forms.NumericUpDown();
			this.labelAlertRadiusUnit = new System.Windows.Forms.Label();
			this.numericUpDownAlertRadius = new System.Windows.Forms.NumericUpDown();
			this.tabPageTrack = new System.Windows.Forms.TabPage();
			this.groupBoxTrack = new System.Windows.Forms.GroupBox();
			this.checkBoxTrackAlert = new System.Windows.Forms.CheckBox();
			this.comboBoxTrack = new System.Windows.Forms.ComboBox();
			this.labelTrack = new System.Windows.Forms.Label();
			this.labelTrackTimeUnit = new System.Windows.Forms.Label();
			this.numericUpDownTrackDelay = new System.Windows.Forms.NumericUpDown();
			this.labelTrackTime = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.checkBoxEnableGPS = new System.Windows.Forms.CheckBox();
			this.tabControlOptions.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshDelay)).BeginInit();
			this.tabPageAlert.SuspendLayout();
			this.groupBoxAlerts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlertDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlertSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlertRadius)).BeginInit();
			this.tabPageTrack.SuspendLayout();
			this.groupBoxTrack.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrackDelay)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
			this.buttonShowHelp.Location = new System.Drawing.Point(7, 203);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
			this.buttonShowHelp.TabIndex = 184;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
			// 
			// textBoxLabel
			// 
			this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxLabel.Location = new System.Drawing.Point(8, 7);
			this.textBoxLabel.MaxLength = 7;
			this.textBoxLabel.Name = "textBoxLabel";
			this.textBoxLabel.ReadOnly = true;
			this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
			this.textBoxLabel.TabIndex = 183;
			this.textBoxLabel.Text = "GPS";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(327, 203);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 23);
			this.buttonCancel.TabIndex = 182;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApply.Location = new System.Drawing.Point(221, 203);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(100, 23);
			this.buttonApply.TabIndex = 181;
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
			this.tabControlOptions.Controls.Add(this.tabPageAlert);
			this.tabControlOptions.Controls.Add(this.tabPageTrack);
			this.tabControlOptions.Enabled = false;
			this.tabControlOptions.ItemSize = new System.Drawing.Size(49, 21);
			this.tabControlOptions.Location = new System.Drawing.Point(8, 48);
			this.tabControlOptions.Name = "tabControlOptions";
			this.tabControlOptions.SelectedIndex = 0;
			this.tabControlOptions.Size = new System.Drawing.Size(420, 149);
			this.tabControlOptions.TabIndex = 180;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.groupBoxGeneral);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(412, 120);
			this.tabPageGeneral.TabIndex = 3;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// groupBoxGeneral
			// 
			this.groupBoxGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxGeneral.Controls.Add(this.checkBoxLock);
			this.groupBoxGeneral.Controls.Add(this.checkBoxSecureEnable);
			this.groupBoxGeneral.Controls.Add(this.checkBoxExternalAntenna);
			this.groupBoxGeneral.Controls.Add(this.labelBlackoutTime1);
			this.groupBoxGeneral.Controls.Add(this.numericUpDownRefreshDelay);
			this.groupBoxGeneral.Controls.Add(this.labelRefreshDelay);
			this.groupBoxGeneral.Location = new System.Drawing.Point(6, 12);
			this.groupBoxGeneral.Name = "groupBoxGeneral";
			this.groupBoxGeneral.Size = new System.Drawing.Size(400, 103);
			this.groupBoxGeneral.TabIndex = 107;
			this.groupBoxGeneral.TabStop = false;
			this.groupBoxGeneral.Text = "GPS Options";
			// 
			// checkBoxLock
			// 
			this.checkBoxLock.AutoSize = true;
			this.checkBoxLock.Enabled = false;
			this.checkBoxLock.Location = new System.Drawing.Point(40, 77);
			this.checkBoxLock.Name = "checkBoxLock";
			this.checkBoxLock.Size = new System.Drawing.Size(136, 17);
			this.checkBoxLock.TabIndex = 190;
			this.checkBoxLock.Text = "Lock Geo-Fence Origin";
			this.checkBoxLock.UseVisualStyleBackColor = true;
			// 
			// checkBoxSecureEnable
			// 
			this.checkBoxSecureEnable.AutoSize = true;
			this.checkBoxSecureEnable.Location = new System.Drawing.Point(40, 54);
			this.checkBoxSecureEnable.Name = "checkBoxSecureEnable";
			this.checkBoxSecureEnable.Size = new System.Drawing.Size(88, 17);
			this.checkBoxSecureEnable.TabIndex = 189;
			this.checkBoxSecureEnable.Text = "Enable Alerts";
			this.checkBoxSecureEnable.UseVisualStyleBackColor = true;
			this.checkBoxSecureEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnableAlert_CheckedChanged);
			// 
			// checkBoxExternalAntenna
			// 
			this.checkBoxExternalAntenna.AutoSize = true;
			this.checkBoxExternalAntenna.Location = new System.Drawing.Point(215, 54);
			this.checkBoxExternalAntenna.Name = "checkBoxExternalAntenna";
			this.checkBoxExternalAntenna.Size = new System.Drawing.Size(129, 17);
			this.checkBoxExternalAntenna.TabIndex = 187;
			this.checkBoxExternalAntenna.Text = "Use External Antenna";
			this.checkBoxExternalAntenna.UseVisualStyleBackColor = true;
			// 
			// labelBlackoutTime1
			// 
			this.labelBlackoutTime1.AutoSize = true;
			this.labelBlackoutTime1.Location = new System.Drawing.Point(334, 24);
			this.labelBlackoutTime1.Name = "labelBlackoutTime1";
			this.labelBlackoutTime1.Size = new System.Drawing.Size(49, 13);
			this.labelBlackoutTime1.TabIndex = 155;
			this.labelBlackoutTime1.Text = "Seconds";
			// 
			// numericUpDownRefreshDelay
			// 
			this.numericUpDownRefreshDelay.DecimalPlaces = 1;
			this.numericUpDownRefreshDelay.Location = new System.Drawing.Point(243, 20);
			this.numericUpDownRefreshDelay.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.numericUpDownRefreshDelay.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
			this.numericUpDownRefreshDelay.Name = "numericUpDownRefreshDelay";
			this.numericUpDownRefreshDelay.Size = new System.Drawing.Size(85, 20);
			this.numericUpDownRefreshDelay.TabIndex = 13;
			this.numericUpDownRefreshDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownRefreshDelay.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
			// 
			// labelRefreshDelay
			// 
			this.labelRefreshDelay.AutoSize = true;
			this.labelRefreshDelay.Location = new System.Drawing.Point(18, 24);
			this.labelRefreshDelay.Name = "labelRefreshDelay";
			this.labelRefreshDelay.Size = new System.Drawing.Size(70, 13);
			this.labelRefreshDelay.TabIndex = 12;
			this.labelRefreshDelay.Text = "Refresh Time";
			// 
			// tabPageAlert
			// 
			this.tabPageAlert.Controls.Add(this.groupBoxAlerts);
			this.tabPageAlert.Location = new System.Drawing.Point(4, 25);
			this.tabPageAlert.Name = "tabPageAlert";
			this.tabPageAlert.Size = new System.Drawing.Size(412, 120);
			this.tabPageAlert.TabIndex = 4;
			this.tabPageAlert.Text = "Alerts";
			this.tabPageAlert.UseVisualStyleBackColor = true;
			// 
			// groupBoxAlerts
			// 
			this.groupBoxAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAlerts.Controls.Add(this.checkBoxAlertSpeed);
			this.groupBoxAlerts.Controls.Add(this.checkBoxAlertRadius);
			this.groupBoxAlerts.Controls.Add(this.labelAlertDelay);
			this.groupBoxAlerts.Controls.Add(this.labelAlertDelayUnit);
			this.groupBoxAlerts.Controls.Add(this.numericUpDownAlertDelay);
			this.groupBoxAlerts.Controls.Add(this.labelAlertSpeedUnit);
			this.groupBoxAlerts.Controls.Add(this.numericUpDownAlertSpeed);
			this.groupBoxAlerts.Controls.Add(this.labelAlertRadiusUnit);
			this.groupBoxAlerts.Controls.Add(this.numericUpDownAlertRadius);
			this.groupBoxAlerts.Enabled = false;
			this.groupBoxAlerts.Location = new System.Drawing.Point(6, 12);
			this.groupBoxAlerts.Name = "groupBoxAlerts";
			this.groupBoxAlerts.Size = new System.Drawing.Size(400, 103);
			this.groupBoxAlerts.TabIndex = 108;
			this.groupBoxAlerts.TabStop = false;
			this.groupBoxAlerts.Text = "GPS Alerts";
			// 
			// checkBoxAlertSpeed
			// 
			this.checkBoxAlertSpeed.AutoSize = true;
			this.checkBoxAlertSpeed.Location = new System.Drawing.Point(21, 49);
			this.checkBoxAlertSpeed.Name = "checkBoxAlertSpeed";
			this.checkBoxAlertSpeed.Size = new System.Drawing.Size(107, 17);
			this.checkBoxAlertSpeed.TabIndex = 191;
			this.checkBoxAlertSpeed.Text = "Speed Threshold";
			this.checkBoxAlertSpeed.UseVisualStyleBackColor = true;
			this.checkBoxAlertSpeed.CheckedChanged += new System.EventHandler(this.checkBoxAlertSpeed_CheckedChanged);
			// 
			// checkBoxAlertRadius
			// 
			this.checkBoxAlertRadius.AutoSize = true;
			this.checkBoxAlertRadius.Checked = true;
			this.checkBoxAlertRadius.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAlertRadius.Location = new System.Drawing.Point(21, 23);
			this.checkBoxAlertRadius.Name = "checkBoxAlertRadius";
			this.checkBoxAlertRadius.Size = new System.Drawing.Size(115, 17);
			this.checkBoxAlertRadius.TabIndex = 190;
			this.checkBoxAlertRadius.Text = "Geo-Fence Radius";
			this.checkBoxAlertRadius.UseVisualStyleBackColor = true;
			this.checkBoxAlertRadius.CheckedChanged += new System.EventHandler(this.checkBoxAlertRadius_CheckedChanged);
			// 
			// labelAlertDelay
			// 
			this.labelAlertDelay.AutoSize = true;
			this.labelAlertDelay.Location = new System.Drawing.Point(18, 74);
			this.labelAlertDelay.Name = "labelAlertDelay";
			this.labelAlertDelay.Size = new System.Drawing.Size(55, 13);
			this.labelAlertDelay.TabIndex = 171;
			this.labelAlertDelay.Text = "AlertDelay";
			// 
			// labelAlertDelayUnit
			// 
			this.labelAlertDelayUnit.AutoSize = true;
			this.labelAlertDelayUnit.Location = new System.Drawing.Point(337, 74);
			this.labelAlertDelayUnit.Name = "labelAlertDelayUnit";
			this.labelAlertDelayUnit.Size = new System.Drawing.Size(49, 13);
			this.labelAlertDelayUnit.TabIndex = 169;
			this.labelAlertDelayUnit.Text = "Seconds";
			// 
			// numericUpDownAlertDelay
			// 
			this.numericUpDownAlertDelay.DecimalPlaces = 1;
			this.numericUpDownAlertDelay.Location = new System.Drawing.Point(243, 72);
			this.numericUpDownAlertDelay.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.numericUpDownAlertDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownAlertDelay.Name = "numericUpDownAlertDelay";
			this.numericUpDownAlertDelay.Size = new System.Drawing.Size(85, 20);
			this.numericUpDownAlertDelay.TabIndex = 168;
			this.numericUpDownAlertDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownAlertDelay.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			// 
			// labelAlertSpeedUnit
			// 
			this.labelAlertSpeedUnit.AutoSize = true;
			this.labelAlertSpeedUnit.Enabled = false;
			this.labelAlertSpeedUnit.Location = new System.Drawing.Point(334, 50);
			this.labelAlertSpeedUnit.Name = "labelAlertSpeedUnit";
			this.labelAlertSpeedUnit.Size = new System.Drawing.Size(33, 13);
			this.labelAlertSpeedUnit.TabIndex = 157;
			this.labelAlertSpeedUnit.Text = "Km/h";
			// 
			// numericUpDownAlertSpeed
			// 
			this.numericUpDownAlertSpeed.DecimalPlaces = 1;
			this.numericUpDownAlertSpeed.Enabled = false;
			this.numericUpDownAlertSpeed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownAlertSpeed.Location = new System.Drawing.Point(243, 46);
			this.numericUpDownAlertSpeed.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.numericUpDownAlertSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownAlertSpeed.Name = "numericUpDownAlertSpeed";
			this.numericUpDownAlertSpeed.Size = new System.Drawing.Size(85, 20);
			this.numericUpDownAlertSpeed.TabIndex = 156;
			this.numericUpDownAlertSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownAlertSpeed.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			// 
			// labelAlertRadiusUnit
			// 
			this.labelAlertRadiusUnit.AutoSize = true;
			this.labelAlertRadiusUnit.Location = new System.Drawing.Point(334, 24);
			this.labelAlertRadiusUnit.Name = "labelAlertRadiusUnit";
			this.labelAlertRadiusUnit.Size = new System.Drawing.Size(22, 13);
			this.labelAlertRadiusUnit.TabIndex = 155;
			this.labelAlertRadiusUnit.Text = "Km";
			// 
			// numericUpDownAlertRadius
			// 
			this.numericUpDownAlertRadius.DecimalPlaces = 1;
			this.numericUpDownAlertRadius.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownAlertRadius.Location = new System.Drawing.Point(243, 20);
			this.numericUpDownAlertRadius.Maximum = new decimal(new int[] {
            40000,
            0,
            0,
            0});
			this.numericUpDownAlertRadius.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownAlertRadius.Name = "numericUpDownAlertRadius";
			this.numericUpDownAlertRadius.Size = new System.Drawing.Size(85, 20);
			this.numericUpDownAlertRadius.TabIndex = 13;
			this.numericUpDownAlertRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownAlertRadius.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			// 
			// tabPageTrack
			// 
			this.tabPageTrack.Controls.Add(this.groupBoxTrack);
			this.tabPageTrack.Location = new System.Drawing.Point(4, 25);
			this.tabPageTrack.Name = "tabPageTrack";
			this.tabPageTrack.Size = new System.Drawing.Size(412, 120);
			this.tabPageTrack.TabIndex = 5;
			this.tabPageTrack.Text = "Tracking";
			this.tabPageTrack.UseVisualStyleBackColor = true;
			// 
			// groupBoxTrack
			// 
			this.groupBoxTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxTrack.Controls.Add(this.checkBoxTrackAlert);
			this.groupBoxTrack.Controls.Add(this.comboBoxTrack);
			this.groupBoxTrack.Controls.Add(this.labelTrack);
			this.groupBoxTrack.Controls.Add(this.labelTrackTimeUnit);
			this.groupBoxTrack.Controls.Add(this.numericUpDownTrackDelay);
			this.groupBoxTrack.Controls.Add(this.labelTrackTime);
			this.groupBoxTrack.Location = new System.Drawing.Point(6, 12);
			this.groupBoxTrack.Name = "groupBoxTrack";
			this.groupBoxTrack.Size = new System.Drawing.Size(400, 103);
			this.groupBoxTrack.TabIndex = 108;
			this.groupBoxTrack.TabStop = false;
			this.groupBoxTrack.Text = "Position Tracking";
			// 
			// checkBoxTrackAlert
			// 
			this.checkBoxTrackAlert.AutoSize = true;
			this.checkBoxTrackAlert.Enabled = false;
			this.checkBoxTrackAlert.Location = new System.Drawing.Point(243, 74);
			this.checkBoxTrackAlert.Name = "checkBoxTrackAlert";
			this.checkBoxTrackAlert.Size = new System.Drawing.Size(134, 17);
			this.checkBoxTrackAlert.TabIndex = 193;
			this.checkBoxTrackAlert.Text = "Start Tracking On Alert";
			this.checkBoxTrackAlert.UseVisualStyleBackColor = true;
			this.checkBoxTrackAlert.CheckedChanged += new System.EventHandler(this.checkBoxTrackAlert_CheckedChanged);
			// 
			// comboBoxTrack
			// 
			this.comboBoxTrack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTrack.FormattingEnabled = true;
			this.comboBoxTrack.Location = new System.Drawing.Point(243, 19);
			this.comboBoxTrack.Name = "comboBoxTrack";
			this.comboBoxTrack.Size = new System.Drawing.Size(121, 21);
			this.comboBoxTrack.TabIndex = 192;
			this.comboBoxTrack.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrack_SelectedIndexChanged);
			// 
			// labelTrack
			// 
			this.labelTrack.AutoSize = true;
			this.labelTrack.Location = new System.Drawing.Point(18, 22);
			this.labelTrack.Name = "labelTrack";
			this.labelTrack.Size = new System.Drawing.Size(95, 13);
			this.labelTrack.TabIndex = 191;
			this.labelTrack.Text = "Tracking Message";
			// 
			// labelTrackTimeUnit
			// 
			this.labelTrackTimeUnit.AutoSize = true;
			this.labelTrackTimeUnit.Location = new System.Drawing.Point(334, 50);
			this.labelTrackTimeUnit.Name = "labelTrackTimeUnit";
			this.labelTrackTimeUnit.Size = new System.Drawing.Size(49, 13);
			this.labelTrackTimeUnit.TabIndex = 157;
			this.labelTrackTimeUnit.Text = "Seconds";
			// 
			// numericUpDownTrackDelay
			// 
			this.numericUpDownTrackDelay.DecimalPlaces = 1;
			this.numericUpDownTrackDelay.Location = new System.Drawing.Point(243, 46);
			this.numericUpDownTrackDelay.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.numericUpDownTrackDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownTrackDelay.Name = "numericUpDownTrackDelay";
			this.numericUpDownTrackDelay.Size = new System.Drawing.Size(85, 20);
			this.numericUpDownTrackDelay.TabIndex = 156;
			this.numericUpDownTrackDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownTrackDelay.Value = new decimal(new int[] {
            300,
            0,
            0,
            65536});
			// 
			// labelTrackTime
			// 
			this.labelTrackTime.AutoSize = true;
			this.labelTrackTime.Location = new System.Drawing.Point(18, 50);
			this.labelTrackTime.Name = "labelTrackTime";
			this.labelTrackTime.Size = new System.Drawing.Size(91, 13);
			this.labelTrackTime.TabIndex = 109;
			this.labelTrackTime.Text = "Track Notify Time";
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelDescription.Location = new System.Drawing.Point(239, 25);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(114, 13);
			this.labelDescription.TabIndex = 185;
			this.labelDescription.Text = "Configure GPS module";
			// 
			// checkBoxEnableGPS
			// 
			this.checkBoxEnableGPS.AutoSize = true;
			this.checkBoxEnableGPS.Location = new System.Drawing.Point(359, 24);
			this.checkBoxEnableGPS.Name = "checkBoxEnableGPS";
			this.checkBoxEnableGPS.Size = new System.Drawing.Size(59, 17);
			this.checkBoxEnableGPS.TabIndex = 186;
			this.checkBoxEnableGPS.Text = "Enable";
			this.checkBoxEnableGPS.UseVisualStyleBackColor = true;
			this.checkBoxEnableGPS.CheckedChanged += new System.EventHandler(this.checkBoxEnableGPS_CheckedChanged);
			// 
			// GpsDataForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(434, 233);
			this.Controls.Add(this.checkBoxEnableGPS);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.buttonShowHelp);
			this.Controls.Add(this.textBoxLabel);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.tabControlOptions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "GpsDataForm";
			this.tabControlOptions.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxGeneral.ResumeLayout(false);
			this.groupBoxGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshDelay)).EndInit();
			this.tabPageAlert.ResumeLayout(false);
			this.groupBoxAlerts.ResumeLayout(false);
			this.groupBoxAlerts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlertDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlertSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlertRadius)).EndInit();
			this.tabPageTrack.ResumeLayout(false);
			this.groupBoxTrack.ResumeLayout(false);
			this.groupBoxTrack.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrackDelay)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Button buttonShowHelp;
		private System.Windows.Forms.TextBox textBoxLabel;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.TabControl tabControlOptions;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.GroupBox groupBoxGeneral;
		private System.Windows.Forms.Label labelBlackoutTime1;
		private System.Windows.Forms.NumericUpDown numericUpDownRefreshDelay;
		private System.Windows.Forms.Label labelRefreshDelay;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.CheckBox checkBoxEnableGPS;
		private System.Windows.Forms.CheckBox checkBoxExternalAntenna;
		private System.Windows.Forms.TabPage tabPageAlert;
		private System.Windows.Forms.GroupBox groupBoxAlerts;
		private System.Windows.Forms.Label labelAlertDelay;
		private System.Windows.Forms.Label labelAlertDelayUnit;
		private System.Windows.Forms.NumericUpDown numericUpDownAlertDelay;
		private System.Windows.Forms.Label labelAlertSpeedUnit;
		private System.Windows.Forms.NumericUpDown numericUpDownAlertSpeed;
		private System.Windows.Forms.Label labelAlertRadiusUnit;
		private System.Windows.Forms.NumericUpDown numericUpDownAlertRadius;
		private System.Windows.Forms.TabPage tabPageTrack;
		private System.Windows.Forms.GroupBox groupBoxTrack;
		private System.Windows.Forms.Label labelTrackTimeUnit;
		private System.Windows.Forms.NumericUpDown numericUpDownTrackDelay;
		private System.Windows.Forms.Label labelTrackTime;
		private System.Windows.Forms.ComboBox comboBoxTrack;
		private System.Windows.Forms.Label labelTrack;
		private System.Windows.Forms.CheckBox checkBoxTrackAlert;
		private System.Windows.Forms.CheckBox checkBoxSecureEnable;
		private System.Windows.Forms.CheckBox checkBoxLock;
		private System.Windows.Forms.CheckBox checkBoxAlertSpeed;
		private System.Windows.Forms.CheckBox checkBoxAlertRadius;
	}
}
