namespace BraroVan.ProjectModel.DataForms {

	partial class RtcTimerDataForm {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.textBoxLabel = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.tabControlOptions = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.groupBoxCounterTyper = new System.Windows.Forms.GroupBox();
			this.comboBoxTimerMode = new System.Windows.Forms.ComboBox();
			this.checkBoxRetentivity = new System.Windows.Forms.CheckBox();
			this.textBoxLabelLine2 = new System.Windows.Forms.TextBox();
			this.textBoxLabelLine1 = new System.Windows.Forms.TextBox();
			this.labelInfo = new System.Windows.Forms.Label();
			this.labelWorkCondition = new System.Windows.Forms.Label();
			this.tabPageOn = new System.Windows.Forms.TabPage();
			this.groupBoxOnCounter = new System.Windows.Forms.GroupBox();
			this.comboBoxOnStartCondition = new System.Windows.Forms.ComboBox();
			this.labelOnStartCondition = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownOnDays = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownOnSeconds = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownOnMinutes = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownOnHours = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.tabPageOff = new System.Windows.Forms.TabPage();
			this.groupBoxOffCounter = new System.Windows.Forms.GroupBox();
			this.comboBoxOffStartCondition = new System.Windows.Forms.ComboBox();
			this.labelOffStartCondition = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownOffDays = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownOffSeconds = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownOffMinutes = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownOffHours = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.labelDescription = new System.Windows.Forms.Label();
			this.tabControlOptions.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxCounterTyper.SuspendLayout();
			this.tabPageOn.SuspendLayout();
			this.groupBoxOnCounter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnSeconds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnHours)).BeginInit();
			this.tabPageOff.SuspendLayout();
			this.groupBoxOffCounter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffSeconds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffHours)).BeginInit();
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
			this.textBoxLabel.Text = "TMR";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(332, 227);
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
			this.buttonApply.Location = new System.Drawing.Point(226, 227);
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
			this.tabControlOptions.Controls.Add(this.tabPageOn);
			this.tabControlOptions.Controls.Add(this.tabPageOff);
			this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
			this.tabControlOptions.Name = "tabControlOptions";
			this.tabControlOptions.SelectedIndex = 0;
			this.tabControlOptions.Size = new System.Drawing.Size(420, 168);
			this.tabControlOptions.TabIndex = 156;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.groupBoxCounterTyper);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(412, 139);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// groupBoxCounterTyper
			// 
			this.groupBoxCounterTyper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxCounterTyper.Controls.Add(this.comboBoxTimerMode);
			this.groupBoxCounterTyper.Controls.Add(this.checkBoxRetentivity);
			this.groupBoxCounterTyper.Controls.Add(this.textBoxLabelLine2);
			this.groupBoxCounterTyper.Controls.Add(this.textBoxLabelLine1);
			this.groupBoxCounterTyper.Controls.Add(this.labelInfo);
			this.groupBoxCounterTyper.Controls.Add(this.labelWorkCondition);
			this.groupBoxCounterTyper.Location = new System.Drawing.Point(6, 12);
			this.groupBoxCounterTyper.Name = "groupBoxCounterTyper";
			this.groupBoxCounterTyper.Size = new System.Drawing.Size(400, 121);
			this.groupBoxCounterTyper.TabIndex = 109;
			this.groupBoxCounterTyper.TabStop = false;
			this.groupBoxCounterTyper.Text = "Timer Function";
			// 
			// comboBoxTimerMode
			// 
			this.comboBoxTimerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTimerMode.FormattingEnabled = true;
			this.comboBoxTimerMode.Items.AddRange(new object[] {
			"ON Timeout Counter",
			"OFF Timeout Counter",
			"ON/OFF Timeout  Counter",
			"ON Work Time Counter",
			"OFF Work Time Counter",
			"ON/OFF Work Time Counter"});
			this.comboBoxTimerMode.Location = new System.Drawing.Point(145, 23);
			this.comboBoxTimerMode.Name = "comboBoxTimerMode";
			this.comboBoxTimerMode.Size = new System.Drawing.Size(227, 21);
			this.comboBoxTimerMode.TabIndex = 223;
			this.comboBoxTimerMode.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// checkBoxRetentivity
			// 
			this.checkBoxRetentivity.AutoSize = true;
			this.checkBoxRetentivity.Location = new System.Drawing.Point(21, 55);
			this.checkBoxRetentivity.Name = "checkBoxRetentivity";
			this.checkBoxRetentivity.Size = new System.Drawing.Size(112, 17);
			this.checkBoxRetentivity.TabIndex = 165;
			this.checkBoxRetentivity.Text = "Enable Retentivity";
			this.checkBoxRetentivity.UseVisualStyleBackColor = true;
			// 
			// textBoxLabelLine2
			// 
			this.textBoxLabelLine2.Location = new System.Drawing.Point(262, 85);
			this.textBoxLabelLine2.MaxLength = 16;
			this.textBoxLabelLine2.Name = "textBoxLabelLine2";
			this.textBoxLabelLine2.Size = new System.Drawing.Size(111, 20);
			this.textBoxLabelLine2.TabIndex = 164;
			// 
			// textBoxLabelLine1
			// 
			this.textBoxLabelLine1.Location = new System.Drawing.Point(145, 85);
			this.textBoxLabelLine1.MaxLength = 16;
			this.textBoxLabelLine1.Name = "textBoxLabelLine1";
			this.textBoxLabelLine1.Size = new System.Drawing.Size(111, 20);
			this.textBoxLabelLine1.TabIndex = 162;
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(19, 88);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(49, 13);
			this.labelInfo.TabIndex = 163;
			this.labelInfo.Text = "Info Text";
			// 
			// labelWorkCondition
			// 
			this.labelWorkCondition.AutoSize = true;
			this.labelWorkCondition.Location = new System.Drawing.Point(18, 26);
			this.labelWorkCondition.Name = "labelWorkCondition";
			this.labelWorkCondition.Size = new System.Drawing.Size(71, 13);
			this.labelWorkCondition.TabIndex = 161;
			this.labelWorkCondition.Text = "Counter Type";
			// 
			// tabPageOn
			// 
			this.tabPageOn.Controls.Add(this.groupBoxOnCounter);
			this.tabPageOn.Location = new System.Drawing.Point(4, 25);
			this.tabPageOn.Name = "tabPageOn";
			this.tabPageOn.Size = new System.Drawing.Size(412, 139);
			this.tabPageOn.TabIndex = 1;
			this.tabPageOn.Text = "ON Counter";
			this.tabPageOn.UseVisualStyleBackColor = true;
			// 
			// groupBoxOnCounter
			// 
			this.groupBoxOnCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxOnCounter.Controls.Add(this.comboBoxOnStartCondition);
			this.groupBoxOnCounter.Controls.Add(this.labelOnStartCondition);
			this.groupBoxOnCounter.Controls.Add(this.label1);
			this.groupBoxOnCounter.Controls.Add(this.label2);
			this.groupBoxOnCounter.Controls.Add(this.numericUpDownOnDays);
			this.groupBoxOnCounter.Controls.Add(this.numericUpDownOnSeconds);
			this.groupBoxOnCounter.Controls.Add(this.numericUpDownOnMinutes);
			this.groupBoxOnCounter.Controls.Add(this.numericUpDownOnHours);
			this.groupBoxOnCounter.Controls.Add(this.label4);
			this.groupBoxOnCounter.Enabled = false;
			this.groupBoxOnCounter.Location = new System.Drawing.Point(6, 12);
			this.groupBoxOnCounter.Name = "groupBoxOnCounter";
			this.groupBoxOnCounter.Size = new System.Drawing.Size(400, 124);
			this.groupBoxOnCounter.TabIndex = 110;
			this.groupBoxOnCounter.TabStop = false;
			this.groupBoxOnCounter.Text = "State ON Counter and Timeout";
			// 
			// comboBoxOnStartCondition
			// 
			this.comboBoxOnStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOnStartCondition.FormattingEnabled = true;
			this.comboBoxOnStartCondition.Items.AddRange(new object[] {
			"Ignore State",
			"FALSE",
			"TRUE",
			"Resume State"});
			this.comboBoxOnStartCondition.Location = new System.Drawing.Point(225, 31);
			this.comboBoxOnStartCondition.Name = "comboBoxOnStartCondition";
			this.comboBoxOnStartCondition.Size = new System.Drawing.Size(121, 21);
			this.comboBoxOnStartCondition.TabIndex = 222;
			// 
			// labelOnStartCondition
			// 
			this.labelOnStartCondition.AutoSize = true;
			this.labelOnStartCondition.Location = new System.Drawing.Point(18, 34);
			this.labelOnStartCondition.Name = "labelOnStartCondition";
			this.labelOnStartCondition.Size = new System.Drawing.Size(76, 13);
			this.labelOnStartCondition.TabIndex = 221;
			this.labelOnStartCondition.Text = "Start Condition";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(177, 81);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 220;
			this.label1.Text = "Days";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(352, 81);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 13);
			this.label2.TabIndex = 219;
			this.label2.Text = "Time";
			// 
			// numericUpDownOnDays
			// 
			this.numericUpDownOnDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownOnDays.Location = new System.Drawing.Point(122, 79);
			this.numericUpDownOnDays.Maximum = new decimal(new int[] {
			366,
			0,
			0,
			0});
			this.numericUpDownOnDays.Name = "numericUpDownOnDays";
			this.numericUpDownOnDays.Size = new System.Drawing.Size(49, 20);
			this.numericUpDownOnDays.TabIndex = 218;
			this.numericUpDownOnDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownOnSeconds
			// 
			this.numericUpDownOnSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownOnSeconds.Location = new System.Drawing.Point(306, 79);
			this.numericUpDownOnSeconds.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDownOnSeconds.Name = "numericUpDownOnSeconds";
			this.numericUpDownOnSeconds.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownOnSeconds.TabIndex = 217;
			this.numericUpDownOnSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownOnMinutes
			// 
			this.numericUpDownOnMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownOnMinutes.Location = new System.Drawing.Point(260, 79);
			this.numericUpDownOnMinutes.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDownOnMinutes.Name = "numericUpDownOnMinutes";
			this.numericUpDownOnMinutes.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownOnMinutes.TabIndex = 216;
			this.numericUpDownOnMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownOnHours
			// 
			this.numericUpDownOnHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownOnHours.Location = new System.Drawing.Point(214, 79);
			this.numericUpDownOnHours.Maximum = new decimal(new int[] {
			23,
			0,
			0,
			0});
			this.numericUpDownOnHours.Name = "numericUpDownOnHours";
			this.numericUpDownOnHours.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownOnHours.TabIndex = 215;
			this.numericUpDownOnHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 81);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(95, 13);
			this.label4.TabIndex = 12;
			this.label4.Text = "Timeout Threshold";
			// 
			// tabPageOff
			// 
			this.tabPageOff.Controls.Add(this.groupBoxOffCounter);
			this.tabPageOff.Location = new System.Drawing.Point(4, 25);
			this.tabPageOff.Name = "tabPageOff";
			this.tabPageOff.Size = new System.Drawing.Size(412, 139);
			this.tabPageOff.TabIndex = 2;
			this.tabPageOff.Text = "OFF Counter";
			this.tabPageOff.UseVisualStyleBackColor = true;
			// 
			// groupBoxOffCounter
			// 
			this.groupBoxOffCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxOffCounter.Controls.Add(this.comboBoxOffStartCondition);
			this.groupBoxOffCounter.Controls.Add(this.labelOffStartCondition);
			this.groupBoxOffCounter.Controls.Add(this.label5);
			this.groupBoxOffCounter.Controls.Add(this.label6);
			this.groupBoxOffCounter.Controls.Add(this.numericUpDownOffDays);
			this.groupBoxOffCounter.Controls.Add(this.numericUpDownOffSeconds);
			this.groupBoxOffCounter.Controls.Add(this.numericUpDownOffMinutes);
			this.groupBoxOffCounter.Controls.Add(this.numericUpDownOffHours);
			this.groupBoxOffCounter.Controls.Add(this.label8);
			this.groupBoxOffCounter.Enabled = false;
			this.groupBoxOffCounter.Location = new System.Drawing.Point(6, 12);
			this.groupBoxOffCounter.Name = "groupBoxOffCounter";
			this.groupBoxOffCounter.Size = new System.Drawing.Size(400, 124);
			this.groupBoxOffCounter.TabIndex = 110;
			this.groupBoxOffCounter.TabStop = false;
			this.groupBoxOffCounter.Text = "State OFF Counter and Timeout";
			// 
			// comboBoxOffStartCondition
			// 
			this.comboBoxOffStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOffStartCondition.FormattingEnabled = true;
			this.comboBoxOffStartCondition.Items.AddRange(new object[] {
			"Ignore State",
			"FALSE",
			"TRUE",
			"Resume State"});
			this.comboBoxOffStartCondition.Location = new System.Drawing.Point(225, 31);
			this.comboBoxOffStartCondition.Name = "comboBoxOffStartCondition";
			this.comboBoxOffStartCondition.Size = new System.Drawing.Size(121, 21);
			this.comboBoxOffStartCondition.TabIndex = 222;
			// 
			// labelOffStartCondition
			// 
			this.labelOffStartCondition.AutoSize = true;
			this.labelOffStartCondition.Location = new System.Drawing.Point(18, 34);
			this.labelOffStartCondition.Name = "labelOffStartCondition";
			this.labelOffStartCondition.Size = new System.Drawing.Size(76, 13);
			this.labelOffStartCondition.TabIndex = 221;
			this.labelOffStartCondition.Text = "Start Condition";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(177, 81);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 13);
			this.label5.TabIndex = 220;
			this.label5.Text = "Days";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(352, 81);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(30, 13);
			this.label6.TabIndex = 219;
			this.label6.Text = "Time";
			// 
			// numericUpDownOffDays
			// 
			this.numericUpDownOffDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownOffDays.Location = new System.Drawing.Point(122, 79);
			this.numericUpDownOffDays.Maximum = new decimal(new int[] {
			366,
			0,
			0,
			0});
			this.numericUpDownOffDays.Name = "numericUpDownOffDays";
			this.numericUpDownOffDays.Size = new System.Drawing.Size(49, 20);
			this.numericUpDownOffDays.TabIndex = 218;
			this.numericUpDownOffDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownOffSeconds
			// 
			this.numericUpDownOffSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownOffSeconds.Location = new System.Drawing.Point(306, 79);
			this.numericUpDownOffSeconds.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDownOffSeconds.Name = "numericUpDownOffSeconds";
			this.numericUpDownOffSeconds.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownOffSeconds.TabIndex = 217;
			this.numericUpDownOffSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownOffMinutes
			// 
			this.numericUpDownOffMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownOffMinutes.Location = new System.Drawing.Point(260, 79);
			this.numericUpDownOffMinutes.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDownOffMinutes.Name = "numericUpDownOffMinutes";
			this.numericUpDownOffMinutes.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownOffMinutes.TabIndex = 216;
			this.numericUpDownOffMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownOffHours
			// 
			this.numericUpDownOffHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownOffHours.Location = new System.Drawing.Point(214, 79);
			this.numericUpDownOffHours.Maximum = new decimal(new int[] {
			23,
			0,
			0,
			0});
			this.numericUpDownOffHours.Name = "numericUpDownOffHours";
			this.numericUpDownOffHours.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownOffHours.TabIndex = 215;
			this.numericUpDownOffHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(18, 81);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(95, 13);
			this.label8.TabIndex = 12;
			this.label8.Text = "Timeout Threshold";
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
			this.buttonShowHelp.Location = new System.Drawing.Point(12, 227);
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
			this.labelDescription.Location = new System.Drawing.Point(309, 24);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(119, 13);
			this.labelDescription.TabIndex = 182;
			this.labelDescription.Text = "Configure Flexible Timer";
			// 
			// RtcTimerDataForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 262);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.buttonShowHelp);
			this.Controls.Add(this.textBoxLabel);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.tabControlOptions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "RtcTimerDataForm";
			this.Text = "RtcTimerDataForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RtcTimerDataForm_FormClosed);
			this.tabControlOptions.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxCounterTyper.ResumeLayout(false);
			this.groupBoxCounterTyper.PerformLayout();
			this.tabPageOn.ResumeLayout(false);
			this.groupBoxOnCounter.ResumeLayout(false);
			this.groupBoxOnCounter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnSeconds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnHours)).EndInit();
			this.tabPageOff.ResumeLayout(false);
			this.groupBoxOffCounter.ResumeLayout(false);
			this.groupBoxOffCounter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffSeconds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffHours)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox textBoxLabel;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.TabControl tabControlOptions;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.Button buttonShowHelp;
		private System.Windows.Forms.TabPage tabPageOn;
		private System.Windows.Forms.TabPage tabPageOff;
		private System.Windows.Forms.GroupBox groupBoxCounterTyper;
		private System.Windows.Forms.Label labelWorkCondition;
		private System.Windows.Forms.GroupBox groupBoxOnCounter;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownOnDays;
		private System.Windows.Forms.NumericUpDown numericUpDownOnSeconds;
		private System.Windows.Forms.NumericUpDown numericUpDownOnMinutes;
		private System.Windows.Forms.NumericUpDown numericUpDownOnHours;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBoxOffCounter;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownOffDays;
		private System.Windows.Forms.NumericUpDown numericUpDownOffSeconds;
		private System.Windows.Forms.NumericUpDown numericUpDownOffMinutes;
		private System.Windows.Forms.NumericUpDown numericUpDownOffHours;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox comboBoxOffStartCondition;
		private System.Windows.Forms.Label labelOffStartCondition;
		private System.Windows.Forms.ComboBox comboBoxOnStartCondition;
		private System.Windows.Forms.Label labelOnStartCondition;
		private System.Windows.Forms.TextBox textBoxLabelLine2;
		private System.Windows.Forms.TextBox textBoxLabelLine1;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.ComboBox comboBoxTimerMode;
		private System.Windows.Forms.CheckBox checkBoxRetentivity;
		private System.Windows.Forms.Label labelDescription;
	}
}
