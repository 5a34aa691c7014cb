namespace Seal.Windows.Edit
{
    partial class EventDataForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventDataForm));
            this.labelOperator = new System.Windows.Forms.Label();
            this.groupBoxOutput6 = new System.Windows.Forms.GroupBox();
            this.buttonOutput6 = new System.Windows.Forms.Button();
            this.labelOutput6 = new System.Windows.Forms.Label();
            this.groupBoxOutput5 = new System.Windows.Forms.GroupBox();
            this.buttonOutput5 = new System.Windows.Forms.Button();
            this.labelOutput5 = new System.Windows.Forms.Label();
            this.groupBoxOutput4 = new System.Windows.Forms.GroupBox();
            this.buttonOutput4 = new System.Windows.Forms.Button();
            this.labelOutput4 = new System.Windows.Forms.Label();
            this.groupBoxOutput3 = new System.Windows.Forms.GroupBox();
            this.buttonOutput3 = new System.Windows.Forms.Button();
            this.labelOutput3 = new System.Windows.Forms.Label();
            this.groupBoxOutput2 = new System.Windows.Forms.GroupBox();
            this.buttonOutput2 = new System.Windows.Forms.Button();
            this.labelOutput2 = new System.Windows.Forms.Label();
            this.groupBoxOutput1 = new System.Windows.Forms.GroupBox();
            this.buttonOutput1 = new System.Windows.Forms.Button();
            this.labelOutput1 = new System.Windows.Forms.Label();
            this.groupBoxInput4 = new System.Windows.Forms.GroupBox();
            this.labelInput4 = new System.Windows.Forms.Label();
            this.buttonInput4 = new System.Windows.Forms.Button();
            this.groupBoxInput3 = new System.Windows.Forms.GroupBox();
            this.labelInput3 = new System.Windows.Forms.Label();
            this.buttonInput3 = new System.Windows.Forms.Button();
            this.groupBoxInput2 = new System.Windows.Forms.GroupBox();
            this.labelInput2 = new System.Windows.Forms.Label();
            this.buttonInput2 = new System.Windows.Forms.Button();
            this.groupBoxInput1 = new System.Windows.Forms.GroupBox();
            this.labelInput1 = new System.Windows.Forms.Label();
            this.buttonInput1 = new System.Windows.Forms.Button();
            this.tabControlOperators = new System.Windows.Forms.TabControl();
            this.tabPageOperator1 = new System.Windows.Forms.TabPage();
            this.checkBoxDisableState1 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmState1 = new System.Windows.Forms.CheckBox();
            this.labelFilterType1 = new System.Windows.Forms.Label();
            this.comboBoxFilter1 = new System.Windows.Forms.ComboBox();
            this.operatorConnectionControl1 = new Seal.Windows.Edit.DataControls.OperatorConnectionControl();
            this.checkBoxEnable1 = new System.Windows.Forms.CheckBox();
            this.tabPageOperator2 = new System.Windows.Forms.TabPage();
            this.checkBoxDisableState2 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmState2 = new System.Windows.Forms.CheckBox();
            this.labelFilterType2 = new System.Windows.Forms.Label();
            this.comboBoxFilter2 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable2 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl2 = new Seal.Windows.Edit.DataControls.OperatorConnectionControl();
            this.tabPageOperator3 = new System.Windows.Forms.TabPage();
            this.checkBoxDisableState3 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmState3 = new System.Windows.Forms.CheckBox();
            this.labelFilterType3 = new System.Windows.Forms.Label();
            this.comboBoxFilter3 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable3 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl3 = new Seal.Windows.Edit.DataControls.OperatorConnectionControl();
            this.tabPageOperator4 = new System.Windows.Forms.TabPage();
            this.checkBoxDisableState4 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmState4 = new System.Windows.Forms.CheckBox();
            this.labelFilterType4 = new System.Windows.Forms.Label();
            this.comboBoxFilter4 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable4 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl4 = new Seal.Windows.Edit.DataControls.OperatorConnectionControl();
            this.tabPageOperator5 = new System.Windows.Forms.TabPage();
            this.checkBoxDisableState5 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmState5 = new System.Windows.Forms.CheckBox();
            this.labelFilterType5 = new System.Windows.Forms.Label();
            this.comboBoxFilter5 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable5 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl5 = new Seal.Windows.Edit.DataControls.OperatorConnectionControl();
            this.tabPageOperator6 = new System.Windows.Forms.TabPage();
            this.checkBoxDisableState6 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmState6 = new System.Windows.Forms.CheckBox();
            this.labelFilterType6 = new System.Windows.Forms.Label();
            this.comboBoxFilter6 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable6 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl6 = new Seal.Windows.Edit.DataControls.OperatorConnectionControl();
            this.buttonRemoveOutput = new System.Windows.Forms.Button();
            this.buttonAddOutput = new System.Windows.Forms.Button();
            this.buttonRemoveInput = new System.Windows.Forms.Button();
            this.buttonAddInput = new System.Windows.Forms.Button();
            this.textBoxLabelLine1 = new System.Windows.Forms.TextBox();
            this.buttonPrevPage = new System.Windows.Forms.Button();
            this.buttonNextPage = new System.Windows.Forms.Button();
            this.groupBoxOperator = new System.Windows.Forms.GroupBox();
            this.checkBoxPublishState = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.comboBoxRunGroup = new System.Windows.Forms.ComboBox();
            this.labelRunGroup = new System.Windows.Forms.Label();
            this.comboBoxNotification = new System.Windows.Forms.ComboBox();
            this.labelNotification = new System.Windows.Forms.Label();
            this.comboBoxNotificationProfile = new System.Windows.Forms.ComboBox();
            this.labelNotificationProfile = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelIn = new System.Windows.Forms.Label();
            this.labelOut = new System.Windows.Forms.Label();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageNotify = new System.Windows.Forms.TabPage();
            this.checkBoxAck = new System.Windows.Forms.CheckBox();
            this.labelHoldOffUnit = new System.Windows.Forms.Label();
            this.labelHoldoffTime = new System.Windows.Forms.Label();
            this.numericUpDownHoldoffTime = new System.Windows.Forms.NumericUpDown();
            this.tabPageRun = new System.Windows.Forms.TabPage();
            this.checkBoxSysLog = new System.Windows.Forms.CheckBox();
            this.checkBoxRetentivity = new System.Windows.Forms.CheckBox();
            this.checkBoxLogEvent = new System.Windows.Forms.CheckBox();
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.labelLogLevel = new System.Windows.Forms.Label();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.textBoxLabelLine2 = new System.Windows.Forms.TextBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.tabPageEnable = new System.Windows.Forms.TabPage();
            this.buttonEditEnableMessage = new System.Windows.Forms.Button();
            this.comboBoxEnableMessage = new System.Windows.Forms.ComboBox();
            this.comboBoxEnableAction = new System.Windows.Forms.ComboBox();
            this.checkBoxSendEnableMessage = new System.Windows.Forms.CheckBox();
            this.tabPageDisable = new System.Windows.Forms.TabPage();
            this.buttonEditDisableMessage = new System.Windows.Forms.Button();
            this.comboBoxDisableMessage = new System.Windows.Forms.ComboBox();
            this.comboBoxDisableAction = new System.Windows.Forms.ComboBox();
            this.checkBoxSendDisableMessage = new System.Windows.Forms.CheckBox();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.contextMenuOption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.simpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxOutput6.SuspendLayout();
            this.groupBoxOutput5.SuspendLayout();
            this.groupBoxOutput4.SuspendLayout();
            this.groupBoxOutput3.SuspendLayout();
            this.groupBoxOutput2.SuspendLayout();
            this.groupBoxOutput1.SuspendLayout();
            this.groupBoxInput4.SuspendLayout();
            this.groupBoxInput3.SuspendLayout();
            this.groupBoxInput2.SuspendLayout();
            this.groupBoxInput1.SuspendLayout();
            this.tabControlOperators.SuspendLayout();
            this.tabPageOperator1.SuspendLayout();
            this.tabPageOperator2.SuspendLayout();
            this.tabPageOperator3.SuspendLayout();
            this.tabPageOperator4.SuspendLayout();
            this.tabPageOperator5.SuspendLayout();
            this.tabPageOperator6.SuspendLayout();
            this.groupBoxOperator.SuspendLayout();
            this.tabControlOptions.SuspendLayout();
            this.tabPageNotify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldoffTime)).BeginInit();
            this.tabPageRun.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageEnable.SuspendLayout();
            this.tabPageDisable.SuspendLayout();
            this.contextMenuOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOperator
            // 
            this.labelOperator.BackColor = System.Drawing.SystemColors.ControlLight;
            this.labelOperator.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOperator.Location = new System.Drawing.Point(15, 81);
            this.labelOperator.Name = "labelOperator";
            this.labelOperator.Size = new System.Drawing.Size(82, 20);
            this.labelOperator.TabIndex = 3;
            // 
            // groupBoxOutput6
            // 
            this.groupBoxOutput6.Controls.Add(this.buttonOutput6);
            this.groupBoxOutput6.Controls.Add(this.labelOutput6);
            this.groupBoxOutput6.Location = new System.Drawing.Point(366, 269);
            this.groupBoxOutput6.Name = "groupBoxOutput6";
            this.groupBoxOutput6.Size = new System.Drawing.Size(87, 34);
            this.groupBoxOutput6.TabIndex = 40;
            this.groupBoxOutput6.TabStop = false;
            // 
            // buttonOutput6
            // 
            this.buttonOutput6.Location = new System.Drawing.Point(3, 8);
            this.buttonOutput6.Name = "buttonOutput6";
            this.buttonOutput6.Size = new System.Drawing.Size(32, 23);
            this.buttonOutput6.TabIndex = 18;
            this.buttonOutput6.UseVisualStyleBackColor = true;
            this.buttonOutput6.Click += new System.EventHandler(this.buttonOutput6_Click);
            // 
            // labelOutput6
            // 
            this.labelOutput6.AutoSize = true;
            this.labelOutput6.Location = new System.Drawing.Point(43, 13);
            this.labelOutput6.Name = "labelOutput6";
            this.labelOutput6.Size = new System.Drawing.Size(39, 13);
            this.labelOutput6.TabIndex = 17;
            this.labelOutput6.Text = "OUT 6";
            // 
            // groupBoxOutput5
            // 
            this.groupBoxOutput5.Controls.Add(this.buttonOutput5);
            this.groupBoxOutput5.Controls.Add(this.labelOutput5);
            this.groupBoxOutput5.Location = new System.Drawing.Point(366, 229);
            this.groupBoxOutput5.Name = "groupBoxOutput5";
            this.groupBoxOutput5.Size = new System.Drawing.Size(87, 34);
            this.groupBoxOutput5.TabIndex = 39;
            this.groupBoxOutput5.TabStop = false;
            // 
            // buttonOutput5
            // 
            this.buttonOutput5.Location = new System.Drawing.Point(3, 8);
            this.buttonOutput5.Name = "buttonOutput5";
            this.buttonOutput5.Size = new System.Drawing.Size(32, 23);
            this.buttonOutput5.TabIndex = 18;
            this.buttonOutput5.UseVisualStyleBackColor = true;
            this.buttonOutput5.Click += new System.EventHandler(this.buttonOutput5_Click);
            // 
            // labelOutput5
            // 
            this.labelOutput5.AutoSize = true;
            this.labelOutput5.Location = new System.Drawing.Point(43, 13);
            this.labelOutput5.Name = "labelOutput5";
            this.labelOutput5.Size = new System.Drawing.Size(39, 13);
            this.labelOutput5.TabIndex = 17;
            this.labelOutput5.Text = "OUT 5";
            // 
            // groupBoxOutput4
            // 
            this.groupBoxOutput4.Controls.Add(this.buttonOutput4);
            this.groupBoxOutput4.Controls.Add(this.labelOutput4);
            this.groupBoxOutput4.Location = new System.Drawing.Point(366, 189);
            this.groupBoxOutput4.Name = "groupBoxOutput4";
            this.groupBoxOutput4.Size = new System.Drawing.Size(87, 34);
            this.groupBoxOutput4.TabIndex = 37;
            this.groupBoxOutput4.TabStop = false;
            // 
            // buttonOutput4
            // 
            this.buttonOutput4.Location = new System.Drawing.Point(3, 8);
            this.buttonOutput4.Name = "buttonOutput4";
            this.buttonOutput4.Size = new System.Drawing.Size(32, 23);
            this.buttonOutput4.TabIndex = 18;
            this.buttonOutput4.UseVisualStyleBackColor = true;
            this.buttonOutput4.Click += new System.EventHandler(this.buttonOutput4_Click);
            // 
            // labelOutput4
            // 
            this.labelOutput4.AutoSize = true;
            this.labelOutput4.Location = new System.Drawing.Point(42, 13);
            this.labelOutput4.Name = "labelOutput4";
            this.labelOutput4.Size = new System.Drawing.Size(39, 13);
            this.labelOutput4.TabIndex = 17;
            this.labelOutput4.Text = "OUT 4";
            // 
            // groupBoxOutput3
            // 
            this.groupBoxOutput3.Controls.Add(this.buttonOutput3);
            this.groupBoxOutput3.Controls.Add(this.labelOutput3);
            this.groupBoxOutput3.Location = new System.Drawing.Point(366, 152);
            this.groupBoxOutput3.Name = "groupBoxOutput3";
            this.groupBoxOutput3.Size = new System.Drawing.Size(87, 34);
            this.groupBoxOutput3.TabIndex = 38;
            this.groupBoxOutput3.TabStop = false;
            // 
            // buttonOutput3
            // 
            this.buttonOutput3.Location = new System.Drawing.Point(3, 8);
            this.buttonOutput3.Name = "buttonOutput3";
            this.buttonOutput3.Size = new System.Drawing.Size(32, 23);
            this.buttonOutput3.TabIndex = 18;
            this.buttonOutput3.UseVisualStyleBackColor = true;
            this.buttonOutput3.Click += new System.EventHandler(this.buttonOutput3_Click);
            // 
            // labelOutput3
            // 
            this.labelOutput3.AutoSize = true;
            this.labelOutput3.Location = new System.Drawing.Point(43, 13);
            this.labelOutput3.Name = "labelOutput3";
            this.labelOutput3.Size = new System.Drawing.Size(39, 13);
            this.labelOutput3.TabIndex = 17;
            this.labelOutput3.Text = "OUT 3";
            // 
            // groupBoxOutput2
            // 
            this.groupBoxOutput2.Controls.Add(this.buttonOutput2);
            this.groupBoxOutput2.Controls.Add(this.labelOutput2);
            this.groupBoxOutput2.Location = new System.Drawing.Point(366, 112);
            this.groupBoxOutput2.Name = "groupBoxOutput2";
            this.groupBoxOutput2.Size = new System.Drawing.Size(87, 34);
            this.groupBoxOutput2.TabIndex = 36;
            this.groupBoxOutput2.TabStop = false;
            // 
            // buttonOutput2
            // 
            this.buttonOutput2.Location = new System.Drawing.Point(3, 9);
            this.buttonOutput2.Name = "buttonOutput2";
            this.buttonOutput2.Size = new System.Drawing.Size(32, 23);
            this.buttonOutput2.TabIndex = 18;
            this.buttonOutput2.UseVisualStyleBackColor = true;
            this.buttonOutput2.Click += new System.EventHandler(this.buttonOutput2_Click);
            // 
            // labelOutput2
            // 
            this.labelOutput2.AutoSize = true;
            this.labelOutput2.Location = new System.Drawing.Point(41, 14);
            this.labelOutput2.Name = "labelOutput2";
            this.labelOutput2.Size = new System.Drawing.Size(39, 13);
            this.labelOutput2.TabIndex = 17;
            this.labelOutput2.Text = "OUT 2";
            // 
            // groupBoxOutput1
            // 
            this.groupBoxOutput1.Controls.Add(this.buttonOutput1);
            this.groupBoxOutput1.Controls.Add(this.labelOutput1);
            this.groupBoxOutput1.Location = new System.Drawing.Point(366, 74);
            this.groupBoxOutput1.Name = "groupBoxOutput1";
            this.groupBoxOutput1.Size = new System.Drawing.Size(87, 34);
            this.groupBoxOutput1.TabIndex = 35;
            this.groupBoxOutput1.TabStop = false;
            // 
            // buttonOutput1
            // 
            this.buttonOutput1.Location = new System.Drawing.Point(3, 8);
            this.buttonOutput1.Name = "buttonOutput1";
            this.buttonOutput1.Size = new System.Drawing.Size(32, 23);
            this.buttonOutput1.TabIndex = 16;
            this.buttonOutput1.UseVisualStyleBackColor = true;
            this.buttonOutput1.Click += new System.EventHandler(this.buttonOutput1_Click);
            // 
            // labelOutput1
            // 
            this.labelOutput1.AutoSize = true;
            this.labelOutput1.Location = new System.Drawing.Point(43, 13);
            this.labelOutput1.Name = "labelOutput1";
            this.labelOutput1.Size = new System.Drawing.Size(39, 13);
            this.labelOutput1.TabIndex = 15;
            this.labelOutput1.Text = "OUT 1";
            // 
            // groupBoxInput4
            // 
            this.groupBoxInput4.Controls.Add(this.labelInput4);
            this.groupBoxInput4.Controls.Add(this.buttonInput4);
            this.groupBoxInput4.Location = new System.Drawing.Point(10, 263);
            this.groupBoxInput4.Name = "groupBoxInput4";
            this.groupBoxInput4.Size = new System.Drawing.Size(87, 34);
            this.groupBoxInput4.TabIndex = 34;
            this.groupBoxInput4.TabStop = false;
            // 
            // labelInput4
            // 
            this.labelInput4.AutoSize = true;
            this.labelInput4.Location = new System.Drawing.Point(6, 13);
            this.labelInput4.Name = "labelInput4";
            this.labelInput4.Size = new System.Drawing.Size(27, 13);
            this.labelInput4.TabIndex = 0;
            this.labelInput4.Text = "IN 4";
            // 
            // buttonInput4
            // 
            this.buttonInput4.Location = new System.Drawing.Point(51, 8);
            this.buttonInput4.Name = "buttonInput4";
            this.buttonInput4.Size = new System.Drawing.Size(32, 23);
            this.buttonInput4.TabIndex = 17;
            this.buttonInput4.UseVisualStyleBackColor = true;
            this.buttonInput4.Click += new System.EventHandler(this.buttonInput4_Click);
            // 
            // groupBoxInput3
            // 
            this.groupBoxInput3.Controls.Add(this.labelInput3);
            this.groupBoxInput3.Controls.Add(this.buttonInput3);
            this.groupBoxInput3.Location = new System.Drawing.Point(10, 223);
            this.groupBoxInput3.Name = "groupBoxInput3";
            this.groupBoxInput3.Size = new System.Drawing.Size(87, 34);
            this.groupBoxInput3.TabIndex = 33;
            this.groupBoxInput3.TabStop = false;
            // 
            // labelInput3
            // 
            this.labelInput3.AutoSize = true;
            this.labelInput3.Location = new System.Drawing.Point(6, 13);
            this.labelInput3.Name = "labelInput3";
            this.labelInput3.Size = new System.Drawing.Size(27, 13);
            this.labelInput3.TabIndex = 0;
            this.labelInput3.Text = "IN 3";
            // 
            // buttonInput3
            // 
            this.buttonInput3.Location = new System.Drawing.Point(51, 8);
            this.buttonInput3.Name = "buttonInput3";
            this.buttonInput3.Size = new System.Drawing.Size(32, 23);
            this.buttonInput3.TabIndex = 16;
            this.buttonInput3.UseVisualStyleBackColor = true;
            this.buttonInput3.Click += new System.EventHandler(this.buttonInput3_Click);
            // 
            // groupBoxInput2
            // 
            this.groupBoxInput2.Controls.Add(this.labelInput2);
            this.groupBoxInput2.Controls.Add(this.buttonInput2);
            this.groupBoxInput2.Location = new System.Drawing.Point(10, 183);
            this.groupBoxInput2.Name = "groupBoxInput2";
            this.groupBoxInput2.Size = new System.Drawing.Size(87, 34);
            this.groupBoxInput2.TabIndex = 32;
            this.groupBoxInput2.TabStop = false;
            // 
            // labelInput2
            // 
            this.labelInput2.AutoSize = true;
            this.labelInput2.Location = new System.Drawing.Point(6, 13);
            this.labelInput2.Name = "labelInput2";
            this.labelInput2.Size = new System.Drawing.Size(27, 13);
            this.labelInput2.TabIndex = 0;
            this.labelInput2.Text = "IN 2";
            // 
            // buttonInput2
            // 
            this.buttonInput2.Location = new System.Drawing.Point(51, 8);
            this.buttonInput2.Name = "buttonInput2";
            this.buttonInput2.Size = new System.Drawing.Size(32, 23);
            this.buttonInput2.TabIndex = 15;
            this.buttonInput2.UseVisualStyleBackColor = true;
            this.buttonInput2.Click += new System.EventHandler(this.buttonInput2_Click);
            // 
            // groupBoxInput1
            // 
            this.groupBoxInput1.Controls.Add(this.labelInput1);
            this.groupBoxInput1.Controls.Add(this.buttonInput1);
            this.groupBoxInput1.Location = new System.Drawing.Point(10, 146);
            this.groupBoxInput1.Name = "groupBoxInput1";
            this.groupBoxInput1.Size = new System.Drawing.Size(87, 34);
            this.groupBoxInput1.TabIndex = 31;
            this.groupBoxInput1.TabStop = false;
            // 
            // labelInput1
            // 
            this.labelInput1.AutoSize = true;
            this.labelInput1.Location = new System.Drawing.Point(6, 13);
            this.labelInput1.Name = "labelInput1";
            this.labelInput1.Size = new System.Drawing.Size(27, 13);
            this.labelInput1.TabIndex = 0;
            this.labelInput1.Text = "IN 1";
            // 
            // buttonInput1
            // 
            this.buttonInput1.Location = new System.Drawing.Point(51, 8);
            this.buttonInput1.Name = "buttonInput1";
            this.buttonInput1.Size = new System.Drawing.Size(32, 23);
            this.buttonInput1.TabIndex = 14;
            this.buttonInput1.UseVisualStyleBackColor = true;
            this.buttonInput1.Click += new System.EventHandler(this.buttonInput1_Click);
            // 
            // tabControlOperators
            // 
            this.tabControlOperators.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlOperators.Controls.Add(this.tabPageOperator1);
            this.tabControlOperators.Controls.Add(this.tabPageOperator2);
            this.tabControlOperators.Controls.Add(this.tabPageOperator3);
            this.tabControlOperators.Controls.Add(this.tabPageOperator4);
            this.tabControlOperators.Controls.Add(this.tabPageOperator5);
            this.tabControlOperators.Controls.Add(this.tabPageOperator6);
            this.tabControlOperators.Location = new System.Drawing.Point(96, 19);
            this.tabControlOperators.Multiline = true;
            this.tabControlOperators.Name = "tabControlOperators";
            this.tabControlOperators.SelectedIndex = 0;
            this.tabControlOperators.Size = new System.Drawing.Size(270, 312);
            this.tabControlOperators.TabIndex = 26;
            this.tabControlOperators.SelectedIndexChanged += new System.EventHandler(this.tabControlOperators_SelectedIndexChanged);
            this.tabControlOperators.DoubleClick += new System.EventHandler(this.operatorConnectionControl_DoubleClick);
            // 
            // tabPageOperator1
            // 
            this.tabPageOperator1.Controls.Add(this.checkBoxDisableState1);
            this.tabPageOperator1.Controls.Add(this.checkBoxAlarmState1);
            this.tabPageOperator1.Controls.Add(this.labelFilterType1);
            this.tabPageOperator1.Controls.Add(this.comboBoxFilter1);
            this.tabPageOperator1.Controls.Add(this.operatorConnectionControl1);
            this.tabPageOperator1.Controls.Add(this.checkBoxEnable1);
            this.tabPageOperator1.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator1.Name = "tabPageOperator1";
            this.tabPageOperator1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOperator1.Size = new System.Drawing.Size(262, 283);
            this.tabPageOperator1.TabIndex = 0;
            this.tabPageOperator1.Text = "X";
            this.tabPageOperator1.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableState1
            // 
            this.checkBoxDisableState1.AutoSize = true;
            this.checkBoxDisableState1.Enabled = false;
            this.checkBoxDisableState1.Location = new System.Drawing.Point(101, 260);
            this.checkBoxDisableState1.Name = "checkBoxDisableState1";
            this.checkBoxDisableState1.Size = new System.Drawing.Size(95, 17);
            this.checkBoxDisableState1.TabIndex = 149;
            this.checkBoxDisableState1.Text = "Disabled State";
            this.checkBoxDisableState1.UseVisualStyleBackColor = true;
            this.checkBoxDisableState1.CheckedChanged += new System.EventHandler(this.checkBoxDisableState1_CheckedChanged);
            // 
            // checkBoxAlarmState1
            // 
            this.checkBoxAlarmState1.AutoSize = true;
            this.checkBoxAlarmState1.Enabled = false;
            this.checkBoxAlarmState1.Location = new System.Drawing.Point(6, 260);
            this.checkBoxAlarmState1.Name = "checkBoxAlarmState1";
            this.checkBoxAlarmState1.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAlarmState1.TabIndex = 148;
            this.checkBoxAlarmState1.Text = "Alarm State";
            this.checkBoxAlarmState1.UseVisualStyleBackColor = true;
            this.checkBoxAlarmState1.CheckedChanged += new System.EventHandler(this.checkBoxAlarmState1_CheckedChanged);
            // 
            // labelFilterType1
            // 
            this.labelFilterType1.AutoSize = true;
            this.labelFilterType1.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType1.Name = "labelFilterType1";
            this.labelFilterType1.Size = new System.Drawing.Size(48, 13);
            this.labelFilterType1.TabIndex = 3;
            this.labelFilterType1.Text = "Operator";
            this.labelFilterType1.DoubleClick += new System.EventHandler(this.labelFilterType1_DoubleClick);
            // 
            // comboBoxFilter1
            // 
            this.comboBoxFilter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter1.FormattingEnabled = true;
            this.comboBoxFilter1.Location = new System.Drawing.Point(57, 10);
            this.comboBoxFilter1.Name = "comboBoxFilter1";
            this.comboBoxFilter1.Size = new System.Drawing.Size(172, 21);
            this.comboBoxFilter1.TabIndex = 2;
            // 
            // operatorConnectionControl1
            // 
            this.operatorConnectionControl1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.operatorConnectionControl1.Location = new System.Drawing.Point(3, 37);
            this.operatorConnectionControl1.Margin = new System.Windows.Forms.Padding(4);
            this.operatorConnectionControl1.Name = "operatorConnectionControl1";
            this.operatorConnectionControl1.Size = new System.Drawing.Size(257, 216);
            this.operatorConnectionControl1.TabIndex = 2;
            this.operatorConnectionControl1.DoubleClick += new System.EventHandler(this.operatorConnectionControl_DoubleClick);
            // 
            // checkBoxEnable1
            // 
            this.checkBoxEnable1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEnable1.Location = new System.Drawing.Point(235, 7);
            this.checkBoxEnable1.Name = "checkBoxEnable1";
            this.checkBoxEnable1.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEnable1.TabIndex = 1;
            this.checkBoxEnable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEnable1.UseVisualStyleBackColor = true;
            this.checkBoxEnable1.CheckedChanged += new System.EventHandler(this.checkBoxEnable1_CheckedChanged);
            // 
            // tabPageOperator2
            // 
            this.tabPageOperator2.Controls.Add(this.checkBoxDisableState2);
            this.tabPageOperator2.Controls.Add(this.checkBoxAlarmState2);
            this.tabPageOperator2.Controls.Add(this.labelFilterType2);
            this.tabPageOperator2.Controls.Add(this.comboBoxFilter2);
            this.tabPageOperator2.Controls.Add(this.checkBoxEnable2);
            this.tabPageOperator2.Controls.Add(this.operatorConnectionControl2);
            this.tabPageOperator2.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator2.Name = "tabPageOperator2";
            this.tabPageOperator2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOperator2.Size = new System.Drawing.Size(262, 283);
            this.tabPageOperator2.TabIndex = 1;
            this.tabPageOperator2.Text = "X";
            this.tabPageOperator2.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableState2
            // 
            this.checkBoxDisableState2.AutoSize = true;
            this.checkBoxDisableState2.Enabled = false;
            this.checkBoxDisableState2.Location = new System.Drawing.Point(101, 260);
            this.checkBoxDisableState2.Name = "checkBoxDisableState2";
            this.checkBoxDisableState2.Size = new System.Drawing.Size(95, 17);
            this.checkBoxDisableState2.TabIndex = 151;
            this.checkBoxDisableState2.Text = "Disabled State";
            this.checkBoxDisableState2.UseVisualStyleBackColor = true;
            this.checkBoxDisableState2.CheckedChanged += new System.EventHandler(this.checkBoxDisableState2_CheckedChanged);
            // 
            // checkBoxAlarmState2
            // 
            this.checkBoxAlarmState2.AutoSize = true;
            this.checkBoxAlarmState2.Enabled = false;
            this.checkBoxAlarmState2.Location = new System.Drawing.Point(6, 260);
            this.checkBoxAlarmState2.Name = "checkBoxAlarmState2";
            this.checkBoxAlarmState2.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAlarmState2.TabIndex = 150;
            this.checkBoxAlarmState2.Text = "Alarm State";
            this.checkBoxAlarmState2.UseVisualStyleBackColor = true;
            this.checkBoxAlarmState2.CheckedChanged += new System.EventHandler(this.checkBoxAlarmState2_CheckedChanged);
            // 
            // labelFilterType2
            // 
            this.labelFilterType2.AutoSize = true;
            this.labelFilterType2.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType2.Name = "labelFilterType2";
            this.labelFilterType2.Size = new System.Drawing.Size(48, 13);
            this.labelFilterType2.TabIndex = 6;
            this.labelFilterType2.Text = "Operator";
            this.labelFilterType2.DoubleClick += new System.EventHandler(this.labelFilterType2_DoubleClick);
            // 
            // comboBoxFilter2
            // 
            this.comboBoxFilter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter2.FormattingEnabled = true;
            this.comboBoxFilter2.Location = new System.Drawing.Point(57, 10);
            this.comboBoxFilter2.Name = "comboBoxFilter2";
            this.comboBoxFilter2.Size = new System.Drawing.Size(172, 21);
            this.comboBoxFilter2.TabIndex = 5;
            // 
            // checkBoxEnable2
            // 
            this.checkBoxEnable2.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEnable2.Location = new System.Drawing.Point(235, 7);
            this.checkBoxEnable2.Name = "checkBoxEnable2";
            this.checkBoxEnable2.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEnable2.TabIndex = 4;
            this.checkBoxEnable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEnable2.UseVisualStyleBackColor = true;
            this.checkBoxEnable2.CheckedChanged += new System.EventHandler(this.checkBoxEnable2_CheckedChanged);
            // 
            // operatorConnectionControl2
            // 
            this.operatorConnectionControl2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.operatorConnectionControl2.Location = new System.Drawing.Point(3, 37);
            this.operatorConnectionControl2.Margin = new System.Windows.Forms.Padding(4);
            this.operatorConnectionControl2.Name = "operatorConnectionControl2";
            this.operatorConnectionControl2.Size = new System.Drawing.Size(257, 216);
            this.operatorConnectionControl2.TabIndex = 3;
            this.operatorConnectionControl2.DoubleClick += new System.EventHandler(this.operatorConnectionControl_DoubleClick);
            // 
            // tabPageOperator3
            // 
            this.tabPageOperator3.Controls.Add(this.checkBoxDisableState3);
            this.tabPageOperator3.Controls.Add(this.checkBoxAlarmState3);
            this.tabPageOperator3.Controls.Add(this.labelFilterType3);
            this.tabPageOperator3.Controls.Add(this.comboBoxFilter3);
            this.tabPageOperator3.Controls.Add(this.checkBoxEnable3);
            this.tabPageOperator3.Controls.Add(this.operatorConnectionControl3);
            this.tabPageOperator3.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator3.Name = "tabPageOperator3";
            this.tabPageOperator3.Size = new System.Drawing.Size(262, 283);
            this.tabPageOperator3.TabIndex = 2;
            this.tabPageOperator3.Text = "X";
            this.tabPageOperator3.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableState3
            // 
            this.checkBoxDisableState3.AutoSize = true;
            this.checkBoxDisableState3.Enabled = false;
            this.checkBoxDisableState3.Location = new System.Drawing.Point(101, 260);
            this.checkBoxDisableState3.Name = "checkBoxDisableState3";
            this.checkBoxDisableState3.Size = new System.Drawing.Size(95, 17);
            this.checkBoxDisableState3.TabIndex = 151;
            this.checkBoxDisableState3.Text = "Disabled State";
            this.checkBoxDisableState3.UseVisualStyleBackColor = true;
            this.checkBoxDisableState3.CheckedChanged += new System.EventHandler(this.checkBoxDisableState3_CheckedChanged);
            // 
            // checkBoxAlarmState3
            // 
            this.checkBoxAlarmState3.AutoSize = true;
            this.checkBoxAlarmState3.Enabled = false;
            this.checkBoxAlarmState3.Location = new System.Drawing.Point(6, 260);
            this.checkBoxAlarmState3.Name = "checkBoxAlarmState3";
            this.checkBoxAlarmState3.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAlarmState3.TabIndex = 150;
            this.checkBoxAlarmState3.Text = "Alarm State";
            this.checkBoxAlarmState3.UseVisualStyleBackColor = true;
            this.checkBoxAlarmState3.CheckedChanged += new System.EventHandler(this.checkBoxAlarmState3_CheckedChanged);
            // 
            // labelFilterType3
            // 
            this.labelFilterType3.AutoSize = true;
            this.labelFilterType3.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType3.Name = "labelFilterType3";
            this.labelFilterType3.Size = new System.Drawing.Size(48, 13);
            this.labelFilterType3.TabIndex = 6;
            this.labelFilterType3.Text = "Operator";
            this.labelFilterType3.DoubleClick += new System.EventHandler(this.labelFilterType3_DoubleClick);
            // 
            // comboBoxFilter3
            // 
            this.comboBoxFilter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter3.FormattingEnabled = true;
            this.comboBoxFilter3.Location = new System.Drawing.Point(57, 10);
            this.comboBoxFilter3.Name = "comboBoxFilter3";
            this.comboBoxFilter3.Size = new System.Drawing.Size(172, 21);
            this.comboBoxFilter3.TabIndex = 5;
            // 
            // checkBoxEnable3
            // 
            this.checkBoxEnable3.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEnable3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEnable3.Location = new System.Drawing.Point(235, 7);
            this.checkBoxEnable3.Name = "checkBoxEnable3";
            this.checkBoxEnable3.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEnable3.TabIndex = 4;
            this.checkBoxEnable3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEnable3.UseVisualStyleBackColor = true;
            this.checkBoxEnable3.CheckedChanged += new System.EventHandler(this.checkBoxEnable3_CheckedChanged);
            // 
            // operatorConnectionControl3
            // 
            this.operatorConnectionControl3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.operatorConnectionControl3.Location = new System.Drawing.Point(3, 37);
            this.operatorConnectionControl3.Margin = new System.Windows.Forms.Padding(4);
            this.operatorConnectionControl3.Name = "operatorConnectionControl3";
            this.operatorConnectionControl3.Size = new System.Drawing.Size(257, 216);
            this.operatorConnectionControl3.TabIndex = 3;
            this.operatorConnectionControl3.DoubleClick += new System.EventHandler(this.operatorConnectionControl_DoubleClick);
            // 
            // tabPageOperator4
            // 
            this.tabPageOperator4.Controls.Add(this.checkBoxDisableState4);
            this.tabPageOperator4.Controls.Add(this.checkBoxAlarmState4);
            this.tabPageOperator4.Controls.Add(this.labelFilterType4);
            this.tabPageOperator4.Controls.Add(this.comboBoxFilter4);
            this.tabPageOperator4.Controls.Add(this.checkBoxEnable4);
            this.tabPageOperator4.Controls.Add(this.operatorConnectionControl4);
            this.tabPageOperator4.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator4.Name = "tabPageOperator4";
            this.tabPageOperator4.Size = new System.Drawing.Size(262, 283);
            this.tabPageOperator4.TabIndex = 3;
            this.tabPageOperator4.Text = "X";
            this.tabPageOperator4.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableState4
            // 
            this.checkBoxDisableState4.AutoSize = true;
            this.checkBoxDisableState4.Enabled = false;
            this.checkBoxDisableState4.Location = new System.Drawing.Point(101, 260);
            this.checkBoxDisableState4.Name = "checkBoxDisableState4";
            this.checkBoxDisableState4.Size = new System.Drawing.Size(95, 17);
            this.checkBoxDisableState4.TabIndex = 151;
            this.checkBoxDisableState4.Text = "Disabled State";
            this.checkBoxDisableState4.UseVisualStyleBackColor = true;
            this.checkBoxDisableState4.CheckedChanged += new System.EventHandler(this.checkBoxDisableState4_CheckedChanged);
            // 
            // checkBoxAlarmState4
            // 
            this.checkBoxAlarmState4.AutoSize = true;
            this.checkBoxAlarmState4.Enabled = false;
            this.checkBoxAlarmState4.Location = new System.Drawing.Point(6, 260);
            this.checkBoxAlarmState4.Name = "checkBoxAlarmState4";
            this.checkBoxAlarmState4.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAlarmState4.TabIndex = 150;
            this.checkBoxAlarmState4.Text = "Alarm State";
            this.checkBoxAlarmState4.UseVisualStyleBackColor = true;
            this.checkBoxAlarmState4.CheckedChanged += new System.EventHandler(this.checkBoxAlarmState4_CheckedChanged);
            // 
            // labelFilterType4
            // 
            this.labelFilterType4.AutoSize = true;
            this.labelFilterType4.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType4.Name = "labelFilterType4";
            this.labelFilterType4.Size = new System.Drawing.Size(48, 13);
            this.labelFilterType4.TabIndex = 6;
            this.labelFilterType4.Text = "Operator";
            this.labelFilterType4.DoubleClick += new System.EventHandler(this.labelFilterType4_DoubleClick);
            // 
            // comboBoxFilter4
            // 
            this.comboBoxFilter4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter4.FormattingEnabled = true;
            this.comboBoxFilter4.Location = new System.Drawing.Point(57, 10);
            this.comboBoxFilter4.Name = "comboBoxFilter4";
            this.comboBoxFilter4.Size = new System.Drawing.Size(172, 21);
            this.comboBoxFilter4.TabIndex = 5;
            // 
            // checkBoxEnable4
            // 
            this.checkBoxEnable4.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEnable4.Location = new System.Drawing.Point(235, 7);
            this.checkBoxEnable4.Name = "checkBoxEnable4";
            this.checkBoxEnable4.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEnable4.TabIndex = 4;
            this.checkBoxEnable4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEnable4.UseVisualStyleBackColor = true;
            this.checkBoxEnable4.CheckedChanged += new System.EventHandler(this.checkBoxEnable4_CheckedChanged);
            // 
            // operatorConnectionControl4
            // 
            this.operatorConnectionControl4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.operatorConnectionControl4.Location = new System.Drawing.Point(3, 37);
            this.operatorConnectionControl4.Margin = new System.Windows.Forms.Padding(4);
            this.operatorConnectionControl4.Name = "operatorConnectionControl4";
            this.operatorConnectionControl4.Size = new System.Drawing.Size(257, 216);
            this.operatorConnectionControl4.TabIndex = 3;
            this.operatorConnectionControl4.DoubleClick += new System.EventHandler(this.operatorConnectionControl_DoubleClick);
            // 
            // tabPageOperator5
            // 
            this.tabPageOperator5.Controls.Add(this.checkBoxDisableState5);
            this.tabPageOperator5.Controls.Add(this.checkBoxAlarmState5);
            this.tabPageOperator5.Controls.Add(this.labelFilterType5);
            this.tabPageOperator5.Controls.Add(this.comboBoxFilter5);
            this.tabPageOperator5.Controls.Add(this.checkBoxEnable5);
            this.tabPageOperator5.Controls.Add(this.operatorConnectionControl5);
            this.tabPageOperator5.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator5.Name = "tabPageOperator5";
            this.tabPageOperator5.Size = new System.Drawing.Size(262, 283);
            this.tabPageOperator5.TabIndex = 4;
            this.tabPageOperator5.Text = "X";
            this.tabPageOperator5.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableState5
            // 
            this.checkBoxDisableState5.AutoSize = true;
            this.checkBoxDisableState5.Enabled = false;
            this.checkBoxDisableState5.Location = new System.Drawing.Point(101, 260);
            this.checkBoxDisableState5.Name = "checkBoxDisableState5";
            this.checkBoxDisableState5.Size = new System.Drawing.Size(95, 17);
            this.checkBoxDisableState5.TabIndex = 151;
            this.checkBoxDisableState5.Text = "Disabled State";
            this.checkBoxDisableState5.UseVisualStyleBackColor = true;
            this.checkBoxDisableState5.CheckedChanged += new System.EventHandler(this.checkBoxDisableState5_CheckedChanged);
            // 
            // checkBoxAlarmState5
            // 
            this.checkBoxAlarmState5.AutoSize = true;
            this.checkBoxAlarmState5.Enabled = false;
            this.checkBoxAlarmState5.Location = new System.Drawing.Point(6, 260);
            this.checkBoxAlarmState5.Name = "checkBoxAlarmState5";
            this.checkBoxAlarmState5.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAlarmState5.TabIndex = 150;
            this.checkBoxAlarmState5.Text = "Alarm State";
            this.checkBoxAlarmState5.UseVisualStyleBackColor = true;
            this.checkBoxAlarmState5.CheckedChanged += new System.EventHandler(this.checkBoxAlarmState5_CheckedChanged);
            // 
            // labelFilterType5
            // 
            this.labelFilterType5.AutoSize = true;
            this.labelFilterType5.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType5.Name = "labelFilterType5";
            this.labelFilterType5.Size = new System.Drawing.Size(48, 13);
            this.labelFilterType5.TabIndex = 7;
            this.labelFilterType5.Text = "Operator";
            this.labelFilterType5.DoubleClick += new System.EventHandler(this.labelFilterType5_DoubleClick);
            // 
            // comboBoxFilter5
            // 
            this.comboBoxFilter5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter5.FormattingEnabled = true;
            this.comboBoxFilter5.Location = new System.Drawing.Point(57, 10);
            this.comboBoxFilter5.Name = "comboBoxFilter5";
            this.comboBoxFilter5.Size = new System.Drawing.Size(172, 21);
            this.comboBoxFilter5.TabIndex = 6;
            // 
            // checkBoxEnable5
            // 
            this.checkBoxEnable5.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEnable5.Location = new System.Drawing.Point(235, 7);
            this.checkBoxEnable5.Name = "checkBoxEnable5";
            this.checkBoxEnable5.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEnable5.TabIndex = 5;
            this.checkBoxEnable5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEnable5.UseVisualStyleBackColor = true;
            this.checkBoxEnable5.CheckedChanged += new System.EventHandler(this.checkBoxEnable5_CheckedChanged);
            // 
            // operatorConnectionControl5
            // 
            this.operatorConnectionControl5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.operatorConnectionControl5.Location = new System.Drawing.Point(3, 37);
            this.operatorConnectionControl5.Margin = new System.Windows.Forms.Padding(4);
            this.operatorConnectionControl5.Name = "operatorConnectionControl5";
            this.operatorConnectionControl5.Size = new System.Drawing.Size(257, 216);
            this.operatorConnectionControl5.TabIndex = 3;
            this.operatorConnectionControl5.DoubleClick += new System.EventHandler(this.operatorConnectionControl_DoubleClick);
            // 
            // tabPageOperator6
            // 
            this.tabPageOperator6.Controls.Add(this.checkBoxDisableState6);
            this.tabPageOperator6.Controls.Add(this.checkBoxAlarmState6);
            this.tabPageOperator6.Controls.Add(this.labelFilterType6);
            this.tabPageOperator6.Controls.Add(this.comboBoxFilter6);
            this.tabPageOperator6.Controls.Add(this.checkBoxEnable6);
            this.tabPageOperator6.Controls.Add(this.operatorConnectionControl6);
            this.tabPageOperator6.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator6.Name = "tabPageOperator6";
            this.tabPageOperator6.Size = new System.Drawing.Size(262, 283);
            this.tabPageOperator6.TabIndex = 5;
            this.tabPageOperator6.Text = "X";
            this.tabPageOperator6.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableState6
            // 
            this.checkBoxDisableState6.AutoSize = true;
            this.checkBoxDisableState6.Enabled = false;
            this.checkBoxDisableState6.Location = new System.Drawing.Point(101, 260);
            this.checkBoxDisableState6.Name = "checkBoxDisableState6";
            this.checkBoxDisableState6.Size = new System.Drawing.Size(95, 17);
            this.checkBoxDisableState6.TabIndex = 151;
            this.checkBoxDisableState6.Text = "Disabled State";
            this.checkBoxDisableState6.UseVisualStyleBackColor = true;
            this.checkBoxDisableState6.CheckedChanged += new System.EventHandler(this.checkBoxDisableState6_CheckedChanged);
            // 
            // checkBoxAlarmState6
            // 
            this.checkBoxAlarmState6.AutoSize = true;
            this.checkBoxAlarmState6.Enabled = false;
            this.checkBoxAlarmState6.Location = new System.Drawing.Point(6, 260);
            this.checkBoxAlarmState6.Name = "checkBoxAlarmState6";
            this.checkBoxAlarmState6.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAlarmState6.TabIndex = 150;
            this.checkBoxAlarmState6.Text = "Alarm State";
            this.checkBoxAlarmState6.UseVisualStyleBackColor = true;
            this.checkBoxAlarmState6.CheckedChanged += new System.EventHandler(this.checkBoxAlarmState6_CheckedChanged);
            // 
            // labelFilterType6
            // 
            this.labelFilterType6.AutoSize = true;
            this.labelFilterType6.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType6.Name = "labelFilterType6";
            this.labelFilterType6.Size = new System.Drawing.Size(48, 13);
            this.labelFilterType6.TabIndex = 7;
            this.labelFilterType6.Text = "Operator";
            this.labelFilterType6.DoubleClick += new System.EventHandler(this.labelFilterType6_DoubleClick);
            // 
            // comboBoxFilter6
            // 
            this.comboBoxFilter6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter6.FormattingEnabled = true;
            this.comboBoxFilter6.Location = new System.Drawing.Point(57, 10);
            this.comboBoxFilter6.Name = "comboBoxFilter6";
            this.comboBoxFilter6.Size = new System.Drawing.Size(172, 21);
            this.comboBoxFilter6.TabIndex = 6;
            // 
            // checkBoxEnable6
            // 
            this.checkBoxEnable6.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEnable6.Location = new System.Drawing.Point(235, 7);
            this.checkBoxEnable6.Name = "checkBoxEnable6";
            this.checkBoxEnable6.Size = new System.Drawing.Size(24, 24);
            this.checkBoxEnable6.TabIndex = 5;
            this.checkBoxEnable6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEnable6.UseVisualStyleBackColor = true;
            this.checkBoxEnable6.CheckedChanged += new System.EventHandler(this.checkBoxEnable6_CheckedChanged);
            // 
            // operatorConnectionControl6
            // 
            this.operatorConnectionControl6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.operatorConnectionControl6.Location = new System.Drawing.Point(3, 37);
            this.operatorConnectionControl6.Margin = new System.Windows.Forms.Padding(4);
            this.operatorConnectionControl6.Name = "operatorConnectionControl6";
            this.operatorConnectionControl6.Size = new System.Drawing.Size(257, 216);
            this.operatorConnectionControl6.TabIndex = 3;
            this.operatorConnectionControl6.DoubleClick += new System.EventHandler(this.operatorConnectionControl_DoubleClick);
            // 
            // buttonRemoveOutput
            // 
            this.buttonRemoveOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonRemoveOutput.Location = new System.Drawing.Point(446, 410);
            this.buttonRemoveOutput.Name = "buttonRemoveOutput";
            this.buttonRemoveOutput.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveOutput.TabIndex = 30;
            this.buttonRemoveOutput.UseVisualStyleBackColor = true;
            this.buttonRemoveOutput.Click += new System.EventHandler(this.buttonRemoveOutput_Click);
            // 
            // buttonAddOutput
            // 
            this.buttonAddOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonAddOutput.Location = new System.Drawing.Point(379, 410);
            this.buttonAddOutput.Name = "buttonAddOutput";
            this.buttonAddOutput.Size = new System.Drawing.Size(32, 32);
            this.buttonAddOutput.TabIndex = 29;
            this.buttonAddOutput.UseVisualStyleBackColor = true;
            this.buttonAddOutput.Click += new System.EventHandler(this.buttonAddOutput_Click);
            // 
            // buttonRemoveInput
            // 
            this.buttonRemoveInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemoveInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonRemoveInput.Location = new System.Drawing.Point(81, 410);
            this.buttonRemoveInput.Name = "buttonRemoveInput";
            this.buttonRemoveInput.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveInput.TabIndex = 28;
            this.buttonRemoveInput.UseVisualStyleBackColor = true;
            this.buttonRemoveInput.Click += new System.EventHandler(this.buttonRemoveInput_Click);
            // 
            // buttonAddInput
            // 
            this.buttonAddInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddInput.Location = new System.Drawing.Point(21, 410);
            this.buttonAddInput.Name = "buttonAddInput";
            this.buttonAddInput.Size = new System.Drawing.Size(32, 32);
            this.buttonAddInput.TabIndex = 27;
            this.buttonAddInput.UseVisualStyleBackColor = true;
            this.buttonAddInput.Click += new System.EventHandler(this.buttonAddInput_Click);
            // 
            // textBoxLabelLine1
            // 
            this.textBoxLabelLine1.Location = new System.Drawing.Point(193, 28);
            this.textBoxLabelLine1.MaxLength = 16;
            this.textBoxLabelLine1.Name = "textBoxLabelLine1";
            this.textBoxLabelLine1.Size = new System.Drawing.Size(111, 20);
            this.textBoxLabelLine1.TabIndex = 128;
            this.textBoxLabelLine1.Leave += new System.EventHandler(this.textBoxLabelLine_Leave);
            // 
            // buttonPrevPage
            // 
            this.buttonPrevPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrevPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonPrevPage.Location = new System.Drawing.Point(216, 410);
            this.buttonPrevPage.Name = "buttonPrevPage";
            this.buttonPrevPage.Size = new System.Drawing.Size(32, 32);
            this.buttonPrevPage.TabIndex = 132;
            this.buttonPrevPage.UseVisualStyleBackColor = true;
            this.buttonPrevPage.Click += new System.EventHandler(this.buttonPrevPage_Click);
            // 
            // buttonNextPage
            // 
            this.buttonNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNextPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonNextPage.Location = new System.Drawing.Point(253, 410);
            this.buttonNextPage.Name = "buttonNextPage";
            this.buttonNextPage.Size = new System.Drawing.Size(32, 32);
            this.buttonNextPage.TabIndex = 131;
            this.buttonNextPage.UseVisualStyleBackColor = true;
            this.buttonNextPage.Click += new System.EventHandler(this.buttonNextPage_Click);
            // 
            // groupBoxOperator
            // 
            this.groupBoxOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOperator.Controls.Add(this.labelOperator);
            this.groupBoxOperator.Controls.Add(this.tabControlOperators);
            this.groupBoxOperator.Controls.Add(this.groupBoxOutput6);
            this.groupBoxOperator.Controls.Add(this.groupBoxInput1);
            this.groupBoxOperator.Controls.Add(this.groupBoxOutput5);
            this.groupBoxOperator.Controls.Add(this.groupBoxInput2);
            this.groupBoxOperator.Controls.Add(this.groupBoxOutput4);
            this.groupBoxOperator.Controls.Add(this.groupBoxInput3);
            this.groupBoxOperator.Controls.Add(this.groupBoxOutput3);
            this.groupBoxOperator.Controls.Add(this.groupBoxInput4);
            this.groupBoxOperator.Controls.Add(this.groupBoxOutput2);
            this.groupBoxOperator.Controls.Add(this.groupBoxOutput1);
            this.groupBoxOperator.Location = new System.Drawing.Point(16, 53);
            this.groupBoxOperator.Name = "groupBoxOperator";
            this.groupBoxOperator.Size = new System.Drawing.Size(466, 351);
            this.groupBoxOperator.TabIndex = 133;
            this.groupBoxOperator.TabStop = false;
            this.groupBoxOperator.Text = "Event Control Operators";
            // 
            // checkBoxPublishState
            // 
            this.checkBoxPublishState.AutoSize = true;
            this.checkBoxPublishState.Enabled = false;
            this.checkBoxPublishState.Location = new System.Drawing.Point(349, 45);
            this.checkBoxPublishState.Name = "checkBoxPublishState";
            this.checkBoxPublishState.Size = new System.Drawing.Size(93, 17);
            this.checkBoxPublishState.TabIndex = 147;
            this.checkBoxPublishState.Text = "Publish States";
            this.checkBoxPublishState.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(382, 567);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 135;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(276, 567);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 134;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // comboBoxRunGroup
            // 
            this.comboBoxRunGroup.AutoCompleteCustomSource.AddRange(new string[] {
            "GRP0",
            "GRP1",
            "GRP2",
            "GRP3",
            "GRP4"});
            this.comboBoxRunGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRunGroup.FormattingEnabled = true;
            this.comboBoxRunGroup.Location = new System.Drawing.Point(85, 16);
            this.comboBoxRunGroup.Name = "comboBoxRunGroup";
            this.comboBoxRunGroup.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRunGroup.TabIndex = 137;
            this.comboBoxRunGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxRunGroup_SelectedIndexChanged);
            // 
            // labelRunGroup
            // 
            this.labelRunGroup.AutoSize = true;
            this.labelRunGroup.Location = new System.Drawing.Point(16, 19);
            this.labelRunGroup.Name = "labelRunGroup";
            this.labelRunGroup.Size = new System.Drawing.Size(59, 13);
            this.labelRunGroup.TabIndex = 136;
            this.labelRunGroup.Text = "Run Group";
            // 
            // comboBoxNotification
            // 
            this.comboBoxNotification.AutoCompleteCustomSource.AddRange(new string[] {
            "None",
            "Send SMS",
            "Send Email",
            "Send SMS + Email"});
            this.comboBoxNotification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNotification.FormattingEnabled = true;
            this.comboBoxNotification.Location = new System.Drawing.Point(85, 16);
            this.comboBoxNotification.Name = "comboBoxNotification";
            this.comboBoxNotification.Size = new System.Drawing.Size(121, 21);
            this.comboBoxNotification.TabIndex = 139;
            this.comboBoxNotification.SelectedIndexChanged += new System.EventHandler(this.comboBoxNotification_SelectedIndexChanged);
            // 
            // labelNotification
            // 
            this.labelNotification.AutoSize = true;
            this.labelNotification.Location = new System.Drawing.Point(16, 19);
            this.labelNotification.Name = "labelNotification";
            this.labelNotification.Size = new System.Drawing.Size(32, 13);
            this.labelNotification.TabIndex = 138;
            this.labelNotification.Text = "Send";
            // 
            // comboBoxNotificationProfile
            // 
            this.comboBoxNotificationProfile.AutoCompleteCustomSource.AddRange(new string[] {
            "GRP0",
            "GRP1",
            "GRP2",
            "GRP3",
            "GRP4"});
            this.comboBoxNotificationProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNotificationProfile.FormattingEnabled = true;
            this.comboBoxNotificationProfile.Location = new System.Drawing.Point(85, 43);
            this.comboBoxNotificationProfile.Name = "comboBoxNotificationProfile";
            this.comboBoxNotificationProfile.Size = new System.Drawing.Size(121, 21);
            this.comboBoxNotificationProfile.TabIndex = 141;
            this.comboBoxNotificationProfile.SelectedIndexChanged += new System.EventHandler(this.comboBoxNotificationProfile_SelectedIndexChanged);
            // 
            // labelNotificationProfile
            // 
            this.labelNotificationProfile.AutoSize = true;
            this.labelNotificationProfile.Location = new System.Drawing.Point(16, 46);
            this.labelNotificationProfile.Name = "labelNotificationProfile";
            this.labelNotificationProfile.Size = new System.Drawing.Size(52, 13);
            this.labelNotificationProfile.TabIndex = 140;
            this.labelNotificationProfile.Text = "To Profile";
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(16, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 145;
            this.textBoxLabel.Text = "EC";
            this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
            // 
            // labelIn
            // 
            this.labelIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelIn.AutoSize = true;
            this.labelIn.Location = new System.Drawing.Point(59, 421);
            this.labelIn.Name = "labelIn";
            this.labelIn.Size = new System.Drawing.Size(18, 13);
            this.labelIn.TabIndex = 147;
            this.labelIn.Text = "IN";
            // 
            // labelOut
            // 
            this.labelOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOut.AutoSize = true;
            this.labelOut.Location = new System.Drawing.Point(414, 421);
            this.labelOut.Name = "labelOut";
            this.labelOut.Size = new System.Drawing.Size(30, 13);
            this.labelOut.TabIndex = 148;
            this.labelOut.Text = "OUT";
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Controls.Add(this.tabPageNotify);
            this.tabControlOptions.Controls.Add(this.tabPageRun);
            this.tabControlOptions.Controls.Add(this.tabPageInfo);
            this.tabControlOptions.Controls.Add(this.tabPageEnable);
            this.tabControlOptions.Controls.Add(this.tabPageDisable);
            this.tabControlOptions.Location = new System.Drawing.Point(16, 461);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(466, 100);
            this.tabControlOptions.TabIndex = 150;
            // 
            // tabPageNotify
            // 
            this.tabPageNotify.BackColor = System.Drawing.Color.Transparent;
            this.tabPageNotify.Controls.Add(this.checkBoxAck);
            this.tabPageNotify.Controls.Add(this.comboBoxNotification);
            this.tabPageNotify.Controls.Add(this.labelHoldOffUnit);
            this.tabPageNotify.Controls.Add(this.labelNotificationProfile);
            this.tabPageNotify.Controls.Add(this.labelNotification);
            this.tabPageNotify.Controls.Add(this.comboBoxNotificationProfile);
            this.tabPageNotify.Controls.Add(this.labelHoldoffTime);
            this.tabPageNotify.Controls.Add(this.numericUpDownHoldoffTime);
            this.tabPageNotify.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotify.Name = "tabPageNotify";
            this.tabPageNotify.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNotify.Size = new System.Drawing.Size(458, 74);
            this.tabPageNotify.TabIndex = 1;
            this.tabPageNotify.Text = "Notification";
            // 
            // checkBoxAck
            // 
            this.checkBoxAck.AutoSize = true;
            this.checkBoxAck.Enabled = false;
            this.checkBoxAck.Location = new System.Drawing.Point(230, 45);
            this.checkBoxAck.Name = "checkBoxAck";
            this.checkBoxAck.Size = new System.Drawing.Size(124, 17);
            this.checkBoxAck.TabIndex = 143;
            this.checkBoxAck.Text = "Waits for Notification";
            this.checkBoxAck.UseVisualStyleBackColor = true;
            // 
            // labelHoldOffUnit
            // 
            this.labelHoldOffUnit.AutoSize = true;
            this.labelHoldOffUnit.Location = new System.Drawing.Point(397, 19);
            this.labelHoldOffUnit.Name = "labelHoldOffUnit";
            this.labelHoldOffUnit.Size = new System.Drawing.Size(47, 13);
            this.labelHoldOffUnit.TabIndex = 146;
            this.labelHoldOffUnit.Text = "seconds";
            this.labelHoldOffUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelHoldoffTime
            // 
            this.labelHoldoffTime.AutoSize = true;
            this.labelHoldoffTime.Location = new System.Drawing.Point(227, 19);
            this.labelHoldoffTime.Name = "labelHoldoffTime";
            this.labelHoldoffTime.Size = new System.Drawing.Size(72, 13);
            this.labelHoldoffTime.TabIndex = 142;
            this.labelHoldoffTime.Text = "Hold Off Time";
            this.labelHoldoffTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // numericUpDownHoldoffTime
            // 
            this.numericUpDownHoldoffTime.Location = new System.Drawing.Point(305, 16);
            this.numericUpDownHoldoffTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownHoldoffTime.Name = "numericUpDownHoldoffTime";
            this.numericUpDownHoldoffTime.Size = new System.Drawing.Size(87, 20);
            this.numericUpDownHoldoffTime.TabIndex = 143;
            this.numericUpDownHoldoffTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPageRun
            // 
            this.tabPageRun.BackColor = System.Drawing.Color.Transparent;
            this.tabPageRun.Controls.Add(this.checkBoxPublishState);
            this.tabPageRun.Controls.Add(this.checkBoxSysLog);
            this.tabPageRun.Controls.Add(this.checkBoxRetentivity);
            this.tabPageRun.Controls.Add(this.checkBoxLogEvent);
            this.tabPageRun.Controls.Add(this.comboBoxLogLevel);
            this.tabPageRun.Controls.Add(this.labelLogLevel);
            this.tabPageRun.Controls.Add(this.comboBoxRunGroup);
            this.tabPageRun.Controls.Add(this.labelRunGroup);
            this.tabPageRun.Location = new System.Drawing.Point(4, 22);
            this.tabPageRun.Name = "tabPageRun";
            this.tabPageRun.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRun.Size = new System.Drawing.Size(458, 74);
            this.tabPageRun.TabIndex = 0;
            this.tabPageRun.Text = "Run Mode";
            // 
            // checkBoxSysLog
            // 
            this.checkBoxSysLog.AutoSize = true;
            this.checkBoxSysLog.Location = new System.Drawing.Point(230, 18);
            this.checkBoxSysLog.Name = "checkBoxSysLog";
            this.checkBoxSysLog.Size = new System.Drawing.Size(98, 17);
            this.checkBoxSysLog.TabIndex = 148;
            this.checkBoxSysLog.Text = "Log in SD-Card";
            this.checkBoxSysLog.UseVisualStyleBackColor = true;
            // 
            // checkBoxRetentivity
            // 
            this.checkBoxRetentivity.AutoSize = true;
            this.checkBoxRetentivity.Location = new System.Drawing.Point(230, 45);
            this.checkBoxRetentivity.Name = "checkBoxRetentivity";
            this.checkBoxRetentivity.Size = new System.Drawing.Size(85, 17);
            this.checkBoxRetentivity.TabIndex = 147;
            this.checkBoxRetentivity.Text = "Retain State";
            this.checkBoxRetentivity.UseVisualStyleBackColor = true;
            // 
            // checkBoxLogEvent
            // 
            this.checkBoxLogEvent.AutoSize = true;
            this.checkBoxLogEvent.Location = new System.Drawing.Point(230, 18);
            this.checkBoxLogEvent.Name = "checkBoxLogEvent";
            this.checkBoxLogEvent.Size = new System.Drawing.Size(122, 17);
            this.checkBoxLogEvent.TabIndex = 142;
            this.checkBoxLogEvent.Text = "Append to Info Logs";
            this.checkBoxLogEvent.UseVisualStyleBackColor = true;
            // 
            // comboBoxLogLevel
            // 
            this.comboBoxLogLevel.AutoCompleteCustomSource.AddRange(new string[] {
            "GRP0",
            "GRP1",
            "GRP2",
            "GRP3",
            "GRP4"});
            this.comboBoxLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogLevel.FormattingEnabled = true;
            this.comboBoxLogLevel.Location = new System.Drawing.Point(85, 43);
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            this.comboBoxLogLevel.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLogLevel.TabIndex = 145;
            // 
            // labelLogLevel
            // 
            this.labelLogLevel.AutoSize = true;
            this.labelLogLevel.Location = new System.Drawing.Point(16, 46);
            this.labelLogLevel.Name = "labelLogLevel";
            this.labelLogLevel.Size = new System.Drawing.Size(54, 13);
            this.labelLogLevel.TabIndex = 144;
            this.labelLogLevel.Text = "Log Level";
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.textBoxLabelLine2);
            this.tabPageInfo.Controls.Add(this.textBoxLabelLine1);
            this.tabPageInfo.Controls.Add(this.labelInfo);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(458, 74);
            this.tabPageInfo.TabIndex = 2;
            this.tabPageInfo.Text = "Block Info";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            // 
            // textBoxLabelLine2
            // 
            this.textBoxLabelLine2.Location = new System.Drawing.Point(310, 28);
            this.textBoxLabelLine2.MaxLength = 16;
            this.textBoxLabelLine2.Name = "textBoxLabelLine2";
            this.textBoxLabelLine2.Size = new System.Drawing.Size(111, 20);
            this.textBoxLabelLine2.TabIndex = 153;
            this.textBoxLabelLine2.Leave += new System.EventHandler(this.textBoxLabelLine_Leave);
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelInfo.Location = new System.Drawing.Point(25, 31);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(134, 13);
            this.labelInfo.TabIndex = 152;
            this.labelInfo.Text = "Block Function Description";
            // 
            // tabPageEnable
            // 
            this.tabPageEnable.Controls.Add(this.buttonEditEnableMessage);
            this.tabPageEnable.Controls.Add(this.comboBoxEnableMessage);
            this.tabPageEnable.Controls.Add(this.comboBoxEnableAction);
            this.tabPageEnable.Controls.Add(this.checkBoxSendEnableMessage);
            this.tabPageEnable.Location = new System.Drawing.Point(4, 22);
            this.tabPageEnable.Name = "tabPageEnable";
            this.tabPageEnable.Size = new System.Drawing.Size(458, 74);
            this.tabPageEnable.TabIndex = 3;
            this.tabPageEnable.Text = "On Enable";
            this.tabPageEnable.UseVisualStyleBackColor = true;
            // 
            // buttonEditEnableMessage
            // 
            this.buttonEditEnableMessage.Enabled = false;
            this.buttonEditEnableMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditEnableMessage.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditEnableMessage.Location = new System.Drawing.Point(427, 43);
            this.buttonEditEnableMessage.Name = "buttonEditEnableMessage";
            this.buttonEditEnableMessage.Size = new System.Drawing.Size(22, 22);
            this.buttonEditEnableMessage.TabIndex = 254;
            this.buttonEditEnableMessage.UseVisualStyleBackColor = true;
            this.buttonEditEnableMessage.Click += new System.EventHandler(this.buttonEditEnableMessage_Click);
            // 
            // comboBoxEnableMessage
            // 
            this.comboBoxEnableMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEnableMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnableMessage.Enabled = false;
            this.comboBoxEnableMessage.FormattingEnabled = true;
            this.comboBoxEnableMessage.Location = new System.Drawing.Point(63, 43);
            this.comboBoxEnableMessage.Name = "comboBoxEnableMessage";
            this.comboBoxEnableMessage.Size = new System.Drawing.Size(358, 21);
            this.comboBoxEnableMessage.TabIndex = 172;
            // 
            // comboBoxEnableAction
            // 
            this.comboBoxEnableAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEnableAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnableAction.Enabled = false;
            this.comboBoxEnableAction.FormattingEnabled = true;
            this.comboBoxEnableAction.Location = new System.Drawing.Point(63, 16);
            this.comboBoxEnableAction.Name = "comboBoxEnableAction";
            this.comboBoxEnableAction.Size = new System.Drawing.Size(358, 21);
            this.comboBoxEnableAction.TabIndex = 171;
            // 
            // checkBoxSendEnableMessage
            // 
            this.checkBoxSendEnableMessage.AutoSize = true;
            this.checkBoxSendEnableMessage.Enabled = false;
            this.checkBoxSendEnableMessage.Location = new System.Drawing.Point(6, 45);
            this.checkBoxSendEnableMessage.Name = "checkBoxSendEnableMessage";
            this.checkBoxSendEnableMessage.Size = new System.Drawing.Size(51, 17);
            this.checkBoxSendEnableMessage.TabIndex = 144;
            this.checkBoxSendEnableMessage.Text = "Send";
            this.checkBoxSendEnableMessage.UseVisualStyleBackColor = true;
            this.checkBoxSendEnableMessage.CheckedChanged += new System.EventHandler(this.checkBoxSendEnableMessage_CheckedChanged);
            // 
            // tabPageDisable
            // 
            this.tabPageDisable.Controls.Add(this.buttonEditDisableMessage);
            this.tabPageDisable.Controls.Add(this.comboBoxDisableMessage);
            this.tabPageDisable.Controls.Add(this.comboBoxDisableAction);
            this.tabPageDisable.Controls.Add(this.checkBoxSendDisableMessage);
            this.tabPageDisable.Location = new System.Drawing.Point(4, 22);
            this.tabPageDisable.Name = "tabPageDisable";
            this.tabPageDisable.Size = new System.Drawing.Size(458, 74);
            this.tabPageDisable.TabIndex = 4;
            this.tabPageDisable.Text = "On Disable";
            this.tabPageDisable.UseVisualStyleBackColor = true;
            // 
            // buttonEditDisableMessage
            // 
            this.buttonEditDisableMessage.Enabled = false;
            this.buttonEditDisableMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditDisableMessage.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditDisableMessage.Location = new System.Drawing.Point(427, 43);
            this.buttonEditDisableMessage.Name = "buttonEditDisableMessage";
            this.buttonEditDisableMessage.Size = new System.Drawing.Size(22, 22);
            this.buttonEditDisableMessage.TabIndex = 255;
            this.buttonEditDisableMessage.UseVisualStyleBackColor = true;
            this.buttonEditDisableMessage.Click += new System.EventHandler(this.buttonEditDisableMessage_Click);
            // 
            // comboBoxDisableMessage
            // 
            this.comboBoxDisableMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDisableMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisableMessage.Enabled = false;
            this.comboBoxDisableMessage.FormattingEnabled = true;
            this.comboBoxDisableMessage.Location = new System.Drawing.Point(63, 43);
            this.comboBoxDisableMessage.Name = "comboBoxDisableMessage";
            this.comboBoxDisableMessage.Size = new System.Drawing.Size(358, 21);
            this.comboBoxDisableMessage.TabIndex = 174;
            // 
            // comboBoxDisableAction
            // 
            this.comboBoxDisableAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDisableAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisableAction.Enabled = false;
            this.comboBoxDisableAction.FormattingEnabled = true;
            this.comboBoxDisableAction.Location = new System.Drawing.Point(63, 16);
            this.comboBoxDisableAction.Name = "comboBoxDisableAction";
            this.comboBoxDisableAction.Size = new System.Drawing.Size(358, 21);
            this.comboBoxDisableAction.TabIndex = 173;
            // 
            // checkBoxSendDisableMessage
            // 
            this.checkBoxSendDisableMessage.AutoSize = true;
            this.checkBoxSendDisableMessage.Enabled = false;
            this.checkBoxSendDisableMessage.Location = new System.Drawing.Point(6, 45);
            this.checkBoxSendDisableMessage.Name = "checkBoxSendDisableMessage";
            this.checkBoxSendDisableMessage.Size = new System.Drawing.Size(51, 17);
            this.checkBoxSendDisableMessage.TabIndex = 145;
            this.checkBoxSendDisableMessage.Text = "Send";
            this.checkBoxSendDisableMessage.UseVisualStyleBackColor = true;
            this.checkBoxSendDisableMessage.CheckedChanged += new System.EventHandler(this.checkBoxSendDisableMessage_CheckedChanged);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 567);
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
            this.labelDescription.Location = new System.Drawing.Point(311, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(171, 13);
            this.labelDescription.TabIndex = 182;
            this.labelDescription.Text = "Configure Advanced Event Control";
            // 
            // contextMenuOption
            // 
            this.contextMenuOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simpleToolStripMenuItem,
            this.alarmToolStripMenuItem});
            this.contextMenuOption.Name = "contextMenuOption";
            this.contextMenuOption.ShowImageMargin = false;
            this.contextMenuOption.ShowItemToolTips = false;
            this.contextMenuOption.Size = new System.Drawing.Size(242, 48);
            // 
            // simpleToolStripMenuItem
            // 
            this.simpleToolStripMenuItem.Name = "simpleToolStripMenuItem";
            this.simpleToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.simpleToolStripMenuItem.Text = "Close and change to Simple Options";
            this.simpleToolStripMenuItem.Click += new System.EventHandler(this.simpleToolStripMenuItem_Click);
            // 
            // alarmToolStripMenuItem
            // 
            this.alarmToolStripMenuItem.Name = "alarmToolStripMenuItem";
            this.alarmToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.alarmToolStripMenuItem.Text = "Close and change to Alarm Option";
            this.alarmToolStripMenuItem.Click += new System.EventHandler(this.alarmToolStripMenuItem_Click);
            // 
            // EventDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 602);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.tabControlOptions);
            this.Controls.Add(this.labelOut);
            this.Controls.Add(this.labelIn);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonPrevPage);
            this.Controls.Add(this.groupBoxOperator);
            this.Controls.Add(this.buttonAddOutput);
            this.Controls.Add(this.buttonNextPage);
            this.Controls.Add(this.buttonRemoveInput);
            this.Controls.Add(this.buttonAddInput);
            this.Controls.Add(this.buttonRemoveOutput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EventDataForm";
            this.Text = "EventDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EventDataForm_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventDataForm_MouseDown);
            this.groupBoxOutput6.ResumeLayout(false);
            this.groupBoxOutput6.PerformLayout();
            this.groupBoxOutput5.ResumeLayout(false);
            this.groupBoxOutput5.PerformLayout();
            this.groupBoxOutput4.ResumeLayout(false);
            this.groupBoxOutput4.PerformLayout();
            this.groupBoxOutput3.ResumeLayout(false);
            this.groupBoxOutput3.PerformLayout();
            this.groupBoxOutput2.ResumeLayout(false);
            this.groupBoxOutput2.PerformLayout();
            this.groupBoxOutput1.ResumeLayout(false);
            this.groupBoxOutput1.PerformLayout();
            this.groupBoxInput4.ResumeLayout(false);
            this.groupBoxInput4.PerformLayout();
            this.groupBoxInput3.ResumeLayout(false);
            this.groupBoxInput3.PerformLayout();
            this.groupBoxInput2.ResumeLayout(false);
            this.groupBoxInput2.PerformLayout();
            this.groupBoxInput1.ResumeLayout(false);
            this.groupBoxInput1.PerformLayout();
            this.tabControlOperators.ResumeLayout(false);
            this.tabPageOperator1.ResumeLayout(false);
            this.tabPageOperator1.PerformLayout();
            this.tabPageOperator2.ResumeLayout(false);
            this.tabPageOperator2.PerformLayout();
            this.tabPageOperator3.ResumeLayout(false);
            this.tabPageOperator3.PerformLayout();
            this.tabPageOperator4.ResumeLayout(false);
            this.tabPageOperator4.PerformLayout();
            this.tabPageOperator5.ResumeLayout(false);
            this.tabPageOperator5.PerformLayout();
            this.tabPageOperator6.ResumeLayout(false);
            this.tabPageOperator6.PerformLayout();
            this.groupBoxOperator.ResumeLayout(false);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageNotify.ResumeLayout(false);
            this.tabPageNotify.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldoffTime)).EndInit();
            this.tabPageRun.ResumeLayout(false);
            this.tabPageRun.PerformLayout();
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.tabPageEnable.ResumeLayout(false);
            this.tabPageEnable.PerformLayout();
            this.tabPageDisable.ResumeLayout(false);
            this.tabPageDisable.PerformLayout();
            this.contextMenuOption.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxOutput6;
        private System.Windows.Forms.Button buttonOutput6;
        private System.Windows.Forms.Label labelOutput6;
        private System.Windows.Forms.GroupBox groupBoxOutput5;
        private System.Windows.Forms.Button buttonOutput5;
        private System.Windows.Forms.Label labelOutput5;
        private System.Windows.Forms.GroupBox groupBoxOutput4;
        private System.Windows.Forms.Button buttonOutput4;
        private System.Windows.Forms.Label labelOutput4;
        private System.Windows.Forms.GroupBox groupBoxOutput3;
        private System.Windows.Forms.Button buttonOutput3;
        private System.Windows.Forms.Label labelOutput3;
        private System.Windows.Forms.GroupBox groupBoxOutput2;
        private System.Windows.Forms.Button buttonOutput2;
        private System.Windows.Forms.Label labelOutput2;
        private System.Windows.Forms.GroupBox groupBoxOutput1;
        private System.Windows.Forms.Button buttonOutput1;
        private System.Windows.Forms.Label labelOutput1;
        private System.Windows.Forms.GroupBox groupBoxInput4;
        private System.Windows.Forms.Label labelInput4;
        private System.Windows.Forms.Button buttonInput4;
        private System.Windows.Forms.GroupBox groupBoxInput3;
        private System.Windows.Forms.Label labelInput3;
        private System.Windows.Forms.Button buttonInput3;
        private System.Windows.Forms.GroupBox groupBoxInput2;
        private System.Windows.Forms.Label labelInput2;
        private System.Windows.Forms.Button buttonInput2;
        private System.Windows.Forms.GroupBox groupBoxInput1;
        private System.Windows.Forms.Label labelInput1;
        private System.Windows.Forms.Button buttonInput1;
        private System.Windows.Forms.Button buttonRemoveOutput;
        private System.Windows.Forms.Button buttonAddOutput;
        private System.Windows.Forms.Button buttonRemoveInput;
        private System.Windows.Forms.Button buttonAddInput;
        private System.Windows.Forms.TabControl tabControlOperators;
        private System.Windows.Forms.TabPage tabPageOperator2;
        private System.Windows.Forms.CheckBox checkBoxEnable2;
        private Seal.Windows.Edit.DataControls.OperatorConnectionControl operatorConnectionControl2;
        private System.Windows.Forms.TabPage tabPageOperator3;
        private System.Windows.Forms.CheckBox checkBoxEnable3;
        private Seal.Windows.Edit.DataControls.OperatorConnectionControl operatorConnectionControl3;
        private System.Windows.Forms.TabPage tabPageOperator4;
        private System.Windows.Forms.CheckBox checkBoxEnable4;
        private Seal.Windows.Edit.DataControls.OperatorConnectionControl operatorConnectionControl4;
        private System.Windows.Forms.TabPage tabPageOperator5;
        private System.Windows.Forms.CheckBox checkBoxEnable5;
        private Seal.Windows.Edit.DataControls.OperatorConnectionControl operatorConnectionControl5;
        private System.Windows.Forms.TabPage tabPageOperator6;
        private System.Windows.Forms.CheckBox checkBoxEnable6;
        private Seal.Windows.Edit.DataControls.OperatorConnectionControl operatorConnectionControl6;
        private System.Windows.Forms.Label labelOperator;
        private System.Windows.Forms.TextBox textBoxLabelLine1;
        private System.Windows.Forms.Button buttonPrevPage;
        private System.Windows.Forms.Button buttonNextPage;
        private System.Windows.Forms.GroupBox groupBoxOperator;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.ComboBox comboBoxRunGroup;
        private System.Windows.Forms.Label labelRunGroup;
        private System.Windows.Forms.ComboBox comboBoxNotification;
        private System.Windows.Forms.Label labelNotification;
        private System.Windows.Forms.ComboBox comboBoxNotificationProfile;
        private System.Windows.Forms.Label labelNotificationProfile;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelFilterType2;
        private System.Windows.Forms.ComboBox comboBoxFilter2;
        private System.Windows.Forms.Label labelFilterType3;
        private System.Windows.Forms.ComboBox comboBoxFilter3;
        private System.Windows.Forms.Label labelFilterType4;
        private System.Windows.Forms.ComboBox comboBoxFilter4;
        private System.Windows.Forms.Label labelFilterType5;
        private System.Windows.Forms.ComboBox comboBoxFilter5;
        private System.Windows.Forms.Label labelFilterType6;
        private System.Windows.Forms.ComboBox comboBoxFilter6;
        private System.Windows.Forms.Label labelIn;
        private System.Windows.Forms.Label labelOut;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageRun;
        private System.Windows.Forms.TabPage tabPageNotify;
        private System.Windows.Forms.CheckBox checkBoxLogEvent;
        private System.Windows.Forms.ComboBox comboBoxLogLevel;
        private System.Windows.Forms.Label labelLogLevel;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.TextBox textBoxLabelLine2;
        private System.Windows.Forms.TabPage tabPageOperator1;
        private System.Windows.Forms.Label labelFilterType1;
        private System.Windows.Forms.ComboBox comboBoxFilter1;
        private Seal.Windows.Edit.DataControls.OperatorConnectionControl operatorConnectionControl1;
        private System.Windows.Forms.CheckBox checkBoxEnable1;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.CheckBox checkBoxRetentivity;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.CheckBox checkBoxSysLog;
        private System.Windows.Forms.ContextMenuStrip contextMenuOption;
        private System.Windows.Forms.ToolStripMenuItem simpleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxDisableState1;
        private System.Windows.Forms.CheckBox checkBoxAlarmState1;
        private System.Windows.Forms.CheckBox checkBoxDisableState2;
        private System.Windows.Forms.CheckBox checkBoxAlarmState2;
        private System.Windows.Forms.CheckBox checkBoxDisableState3;
        private System.Windows.Forms.CheckBox checkBoxAlarmState3;
        private System.Windows.Forms.CheckBox checkBoxDisableState4;
        private System.Windows.Forms.CheckBox checkBoxAlarmState4;
        private System.Windows.Forms.CheckBox checkBoxDisableState5;
        private System.Windows.Forms.CheckBox checkBoxAlarmState5;
        private System.Windows.Forms.CheckBox checkBoxDisableState6;
        private System.Windows.Forms.CheckBox checkBoxAlarmState6;
        private System.Windows.Forms.TabPage tabPageEnable;
        private System.Windows.Forms.CheckBox checkBoxSendDisableMessage;
        private System.Windows.Forms.CheckBox checkBoxSendEnableMessage;
        private System.Windows.Forms.ComboBox comboBoxEnableAction;
        private System.Windows.Forms.ComboBox comboBoxEnableMessage;
        private System.Windows.Forms.TabPage tabPageDisable;
        private System.Windows.Forms.ComboBox comboBoxDisableMessage;
        private System.Windows.Forms.ComboBox comboBoxDisableAction;
        private System.Windows.Forms.Button buttonEditEnableMessage;
        private System.Windows.Forms.Button buttonEditDisableMessage;
        private System.Windows.Forms.CheckBox checkBoxPublishState;
        private System.Windows.Forms.CheckBox checkBoxAck;
        private System.Windows.Forms.Label labelHoldOffUnit;
        private System.Windows.Forms.Label labelHoldoffTime;
        private System.Windows.Forms.NumericUpDown numericUpDownHoldoffTime;
    }
}
