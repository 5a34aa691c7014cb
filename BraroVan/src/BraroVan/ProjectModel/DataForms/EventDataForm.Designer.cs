using BraroVan.ProjectModel.DataForms.DataControls;
namespace BraroVan.ProjectModel.DataForms
{
    partial class EventDataForm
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
            this.labelFilterType1 = new System.Windows.Forms.Label();
            this.comboBoxFilter1 = new System.Windows.Forms.ComboBox();
            this.operatorConnectionControl1 = new BraroVan.ProjectModel.DataForms.DataControls.OperatorConnectionControl();
            this.checkBoxEnable1 = new System.Windows.Forms.CheckBox();
            this.tabPageOperator2 = new System.Windows.Forms.TabPage();
            this.labelFilterType2 = new System.Windows.Forms.Label();
            this.comboBoxFilter2 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable2 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl2 = new BraroVan.ProjectModel.DataForms.DataControls.OperatorConnectionControl();
            this.tabPageOperator3 = new System.Windows.Forms.TabPage();
            this.labelFilterType3 = new System.Windows.Forms.Label();
            this.comboBoxFilter3 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable3 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl3 = new BraroVan.ProjectModel.DataForms.DataControls.OperatorConnectionControl();
            this.tabPageOperator4 = new System.Windows.Forms.TabPage();
            this.labelFilterType4 = new System.Windows.Forms.Label();
            this.comboBoxFilter4 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable4 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl4 = new BraroVan.ProjectModel.DataForms.DataControls.OperatorConnectionControl();
            this.tabPageOperator5 = new System.Windows.Forms.TabPage();
            this.labelFilterType5 = new System.Windows.Forms.Label();
            this.comboBoxFilter5 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable5 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl5 = new BraroVan.ProjectModel.DataForms.DataControls.OperatorConnectionControl();
            this.tabPageOperator6 = new System.Windows.Forms.TabPage();
            this.labelFilterType6 = new System.Windows.Forms.Label();
            this.comboBoxFilter6 = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable6 = new System.Windows.Forms.CheckBox();
            this.operatorConnectionControl6 = new BraroVan.ProjectModel.DataForms.DataControls.OperatorConnectionControl();
            this.buttonRemoveOutput = new System.Windows.Forms.Button();
            this.buttonAddOutput = new System.Windows.Forms.Button();
            this.buttonRemoveInput = new System.Windows.Forms.Button();
            this.buttonAddInput = new System.Windows.Forms.Button();
            this.textBoxLabelLine1 = new System.Windows.Forms.TextBox();
            this.buttonPrevPage = new System.Windows.Forms.Button();
            this.buttonNextPage = new System.Windows.Forms.Button();
            this.groupBoxOperator = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.comboBoxRunGroup = new System.Windows.Forms.ComboBox();
            this.labelRunGroup = new System.Windows.Forms.Label();
            this.comboBoxNotification = new System.Windows.Forms.ComboBox();
            this.labelNotification = new System.Windows.Forms.Label();
            this.comboBoxNotificationProfile = new System.Windows.Forms.ComboBox();
            this.labelNotificationProfile = new System.Windows.Forms.Label();
            this.numericUpDownHoldoffTime = new System.Windows.Forms.NumericUpDown();
            this.labelHoldoffTime = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelIn = new System.Windows.Forms.Label();
            this.labelOut = new System.Windows.Forms.Label();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageNotify = new System.Windows.Forms.TabPage();
            this.checkBoxAck = new System.Windows.Forms.CheckBox();
            this.labelHoldOffUnit = new System.Windows.Forms.Label();
            this.tabPageRun = new System.Windows.Forms.TabPage();
            this.checkBoxRetentivity = new System.Windows.Forms.CheckBox();
            this.checkBoxSyslog = new System.Windows.Forms.CheckBox();
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.labelLogLevel = new System.Windows.Forms.Label();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.textBoxLabelLine2 = new System.Windows.Forms.TextBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldoffTime)).BeginInit();
            this.tabControlOptions.SuspendLayout();
            this.tabPageNotify.SuspendLayout();
            this.tabPageRun.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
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
            this.tabControlOperators.Size = new System.Drawing.Size(270, 287);
            this.tabControlOperators.TabIndex = 26;
            this.tabControlOperators.SelectedIndexChanged += new System.EventHandler(this.tabControlOperators_SelectedIndexChanged);
            // 
            // tabPageOperator1
            // 
            this.tabPageOperator1.Controls.Add(this.labelFilterType1);
            this.tabPageOperator1.Controls.Add(this.comboBoxFilter1);
            this.tabPageOperator1.Controls.Add(this.operatorConnectionControl1);
            this.tabPageOperator1.Controls.Add(this.checkBoxEnable1);
            this.tabPageOperator1.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator1.Name = "tabPageOperator1";
            this.tabPageOperator1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOperator1.Size = new System.Drawing.Size(262, 258);
            this.tabPageOperator1.TabIndex = 0;
            this.tabPageOperator1.Text = "X";
            this.tabPageOperator1.UseVisualStyleBackColor = true;
            // 
            // labelFilterType1
            // 
            this.labelFilterType1.AutoSize = true;
            this.labelFilterType1.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType1.Name = "labelFilterType1";
            this.labelFilterType1.Size = new System.Drawing.Size(81, 13);
            this.labelFilterType1.TabIndex = 3;
            this.labelFilterType1.Text = "State Transition";
            // 
            // comboBoxFilter1
            // 
            this.comboBoxFilter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter1.FormattingEnabled = true;
            this.comboBoxFilter1.Location = new System.Drawing.Point(87, 10);
            this.comboBoxFilter1.Name = "comboBoxFilter1";
            this.comboBoxFilter1.Size = new System.Drawing.Size(121, 21);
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
            this.tabPageOperator2.Controls.Add(this.labelFilterType2);
            this.tabPageOperator2.Controls.Add(this.comboBoxFilter2);
            this.tabPageOperator2.Controls.Add(this.checkBoxEnable2);
            this.tabPageOperator2.Controls.Add(this.operatorConnectionControl2);
            this.tabPageOperator2.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator2.Name = "tabPageOperator2";
            this.tabPageOperator2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOperator2.Size = new System.Drawing.Size(262, 258);
            this.tabPageOperator2.TabIndex = 1;
            this.tabPageOperator2.Text = "X";
            this.tabPageOperator2.UseVisualStyleBackColor = true;
            // 
            // labelFilterType2
            // 
            this.labelFilterType2.AutoSize = true;
            this.labelFilterType2.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType2.Name = "labelFilterType2";
            this.labelFilterType2.Size = new System.Drawing.Size(81, 13);
            this.labelFilterType2.TabIndex = 6;
            this.labelFilterType2.Text = "State Transition";
            // 
            // comboBoxFilter2
            // 
            this.comboBoxFilter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter2.FormattingEnabled = true;
            this.comboBoxFilter2.Location = new System.Drawing.Point(87, 10);
            this.comboBoxFilter2.Name = "comboBoxFilter2";
            this.comboBoxFilter2.Size = new System.Drawing.Size(121, 21);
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
            // 
            // tabPageOperator3
            // 
            this.tabPageOperator3.Controls.Add(this.labelFilterType3);
            this.tabPageOperator3.Controls.Add(this.comboBoxFilter3);
            this.tabPageOperator3.Controls.Add(this.checkBoxEnable3);
            this.tabPageOperator3.Controls.Add(this.operatorConnectionControl3);
            this.tabPageOperator3.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator3.Name = "tabPageOperator3";
            this.tabPageOperator3.Size = new System.Drawing.Size(262, 258);
            this.tabPageOperator3.TabIndex = 2;
            this.tabPageOperator3.Text = "X";
            this.tabPageOperator3.UseVisualStyleBackColor = true;
            // 
            // labelFilterType3
            // 
            this.labelFilterType3.AutoSize = true;
            this.labelFilterType3.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType3.Name = "labelFilterType3";
            this.labelFilterType3.Size = new System.Drawing.Size(81, 13);
            this.labelFilterType3.TabIndex = 6;
            this.labelFilterType3.Text = "State Transition";
            // 
            // comboBoxFilter3
            // 
            this.comboBoxFilter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter3.FormattingEnabled = true;
            this.comboBoxFilter3.Location = new System.Drawing.Point(87, 10);
            this.comboBoxFilter3.Name = "comboBoxFilter3";
            this.comboBoxFilter3.Size = new System.Drawing.Size(121, 21);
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
            // 
            // tabPageOperator4
            // 
            this.tabPageOperator4.Controls.Add(this.labelFilterType4);
            this.tabPageOperator4.Controls.Add(this.comboBoxFilter4);
            this.tabPageOperator4.Controls.Add(this.checkBoxEnable4);
            this.tabPageOperator4.Controls.Add(this.operatorConnectionControl4);
            this.tabPageOperator4.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator4.Name = "tabPageOperator4";
            this.tabPageOperator4.Size = new System.Drawing.Size(262, 258);
            this.tabPageOperator4.TabIndex = 3;
            this.tabPageOperator4.Text = "X";
            this.tabPageOperator4.UseVisualStyleBackColor = true;
            // 
            // labelFilterType4
            // 
            this.labelFilterType4.AutoSize = true;
            this.labelFilterType4.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType4.Name = "labelFilterType4";
            this.labelFilterType4.Size = new System.Drawing.Size(81, 13);
            this.labelFilterType4.TabIndex = 6;
            this.labelFilterType4.Text = "State Transition";
            // 
            // comboBoxFilter4
            // 
            this.comboBoxFilter4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter4.FormattingEnabled = true;
            this.comboBoxFilter4.Location = new System.Drawing.Point(87, 10);
            this.comboBoxFilter4.Name = "comboBoxFilter4";
            this.comboBoxFilter4.Size = new System.Drawing.Size(121, 21);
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
            // 
            // tabPageOperator5
            // 
            this.tabPageOperator5.Controls.Add(this.labelFilterType5);
            this.tabPageOperator5.Controls.Add(this.comboBoxFilter5);
            this.tabPageOperator5.Controls.Add(this.checkBoxEnable5);
            this.tabPageOperator5.Controls.Add(this.operatorConnectionControl5);
            this.tabPageOperator5.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator5.Name = "tabPageOperator5";
            this.tabPageOperator5.Size = new System.Drawing.Size(262, 258);
            this.tabPageOperator5.TabIndex = 4;
            this.tabPageOperator5.Text = "X";
            this.tabPageOperator5.UseVisualStyleBackColor = true;
            // 
            // labelFilterType5
            // 
            this.labelFilterType5.AutoSize = true;
            this.labelFilterType5.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType5.Name = "labelFilterType5";
            this.labelFilterType5.Size = new System.Drawing.Size(81, 13);
            this.labelFilterType5.TabIndex = 7;
            this.labelFilterType5.Text = "State Transition";
            // 
            // comboBoxFilter5
            // 
            this.comboBoxFilter5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter5.FormattingEnabled = true;
            this.comboBoxFilter5.Location = new System.Drawing.Point(87, 10);
            this.comboBoxFilter5.Name = "comboBoxFilter5";
            this.comboBoxFilter5.Size = new System.Drawing.Size(121, 21);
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
            // 
            // tabPageOperator6
            // 
            this.tabPageOperator6.Controls.Add(this.labelFilterType6);
            this.tabPageOperator6.Controls.Add(this.comboBoxFilter6);
            this.tabPageOperator6.Controls.Add(this.checkBoxEnable6);
            this.tabPageOperator6.Controls.Add(this.operatorConnectionControl6);
            this.tabPageOperator6.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator6.Name = "tabPageOperator6";
            this.tabPageOperator6.Size = new System.Drawing.Size(262, 258);
            this.tabPageOperator6.TabIndex = 5;
            this.tabPageOperator6.Text = "X";
            this.tabPageOperator6.UseVisualStyleBackColor = true;
            // 
            // labelFilterType6
            // 
            this.labelFilterType6.AutoSize = true;
            this.labelFilterType6.Location = new System.Drawing.Point(3, 13);
            this.labelFilterType6.Name = "labelFilterType6";
            this.labelFilterType6.Size = new System.Drawing.Size(81, 13);
            this.labelFilterType6.TabIndex = 7;
            this.labelFilterType6.Text = "State Transition";
            // 
            // comboBoxFilter6
            // 
            this.comboBoxFilter6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxFilter6.FormattingEnabled = true;
            this.comboBoxFilter6.Location = new System.Drawing.Point(87, 10);
            this.comboBoxFilter6.Name = "comboBoxFilter6";
            this.comboBoxFilter6.Size = new System.Drawing.Size(121, 21);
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
            // 
            // buttonRemoveOutput
            // 
            this.buttonRemoveOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonRemoveOutput.Location = new System.Drawing.Point(446, 366);
            this.buttonRemoveOutput.Name = "buttonRemoveOutput";
            this.buttonRemoveOutput.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveOutput.TabIndex = 30;
            this.buttonRemoveOutput.UseVisualStyleBackColor = true;
            this.buttonRemoveOutput.Click += new System.EventHandler(this.buttonRemoveOutput_Click);
            // 
            // buttonAddOutput
            // 
            this.buttonAddOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonAddOutput.Location = new System.Drawing.Point(379, 367);
            this.buttonAddOutput.Name = "buttonAddOutput";
            this.buttonAddOutput.Size = new System.Drawing.Size(32, 32);
            this.buttonAddOutput.TabIndex = 29;
            this.buttonAddOutput.UseVisualStyleBackColor = true;
            this.buttonAddOutput.Click += new System.EventHandler(this.buttonAddOutput_Click);
            // 
            // buttonRemoveInput
            // 
            this.buttonRemoveInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonRemoveInput.Location = new System.Drawing.Point(81, 366);
            this.buttonRemoveInput.Name = "buttonRemoveInput";
            this.buttonRemoveInput.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveInput.TabIndex = 28;
            this.buttonRemoveInput.UseVisualStyleBackColor = true;
            this.buttonRemoveInput.Click += new System.EventHandler(this.buttonRemoveInput_Click);
            // 
            // buttonAddInput
            // 
            this.buttonAddInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddInput.Location = new System.Drawing.Point(21, 366);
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
            this.buttonPrevPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonPrevPage.Location = new System.Drawing.Point(216, 366);
            this.buttonPrevPage.Name = "buttonPrevPage";
            this.buttonPrevPage.Size = new System.Drawing.Size(32, 32);
            this.buttonPrevPage.TabIndex = 132;
            this.buttonPrevPage.UseVisualStyleBackColor = true;
            this.buttonPrevPage.Click += new System.EventHandler(this.buttonPrevPage_Click);
            // 
            // buttonNextPage
            // 
            this.buttonNextPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonNextPage.Location = new System.Drawing.Point(253, 366);
            this.buttonNextPage.Name = "buttonNextPage";
            this.buttonNextPage.Size = new System.Drawing.Size(32, 32);
            this.buttonNextPage.TabIndex = 131;
            this.buttonNextPage.UseVisualStyleBackColor = true;
            this.buttonNextPage.Click += new System.EventHandler(this.buttonNextPage_Click);
            // 
            // groupBoxOperator
            // 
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
            this.groupBoxOperator.Size = new System.Drawing.Size(466, 308);
            this.groupBoxOperator.TabIndex = 133;
            this.groupBoxOperator.TabStop = false;
            this.groupBoxOperator.Text = "Event Control States";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(382, 537);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 135;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(276, 537);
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
            // numericUpDownHoldoffTime
            // 
            this.numericUpDownHoldoffTime.Location = new System.Drawing.Point(310, 16);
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
            // labelHoldoffTime
            // 
            this.labelHoldoffTime.AutoSize = true;
            this.labelHoldoffTime.Location = new System.Drawing.Point(232, 19);
            this.labelHoldoffTime.Name = "labelHoldoffTime";
            this.labelHoldoffTime.Size = new System.Drawing.Size(72, 13);
            this.labelHoldoffTime.TabIndex = 142;
            this.labelHoldoffTime.Text = "Hold Off Time";
            this.labelHoldoffTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.labelIn.AutoSize = true;
            this.labelIn.Location = new System.Drawing.Point(59, 377);
            this.labelIn.Name = "labelIn";
            this.labelIn.Size = new System.Drawing.Size(18, 13);
            this.labelIn.TabIndex = 147;
            this.labelIn.Text = "IN";
            // 
            // labelOut
            // 
            this.labelOut.AutoSize = true;
            this.labelOut.Location = new System.Drawing.Point(414, 377);
            this.labelOut.Name = "labelOut";
            this.labelOut.Size = new System.Drawing.Size(30, 13);
            this.labelOut.TabIndex = 148;
            this.labelOut.Text = "OUT";
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Controls.Add(this.tabPageNotify);
            this.tabControlOptions.Controls.Add(this.tabPageRun);
            this.tabControlOptions.Controls.Add(this.tabPageInfo);
            this.tabControlOptions.Location = new System.Drawing.Point(16, 417);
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
            this.checkBoxAck.Location = new System.Drawing.Point(232, 45);
            this.checkBoxAck.Name = "checkBoxAck";
            this.checkBoxAck.Size = new System.Drawing.Size(220, 17);
            this.checkBoxAck.TabIndex = 143;
            this.checkBoxAck.Text = "State Waits for Notification Acknowledge";
            this.checkBoxAck.UseVisualStyleBackColor = true;
            // 
            // labelHoldOffUnit
            // 
            this.labelHoldOffUnit.AutoSize = true;
            this.labelHoldOffUnit.Location = new System.Drawing.Point(402, 19);
            this.labelHoldOffUnit.Name = "labelHoldOffUnit";
            this.labelHoldOffUnit.Size = new System.Drawing.Size(47, 13);
            this.labelHoldOffUnit.TabIndex = 146;
            this.labelHoldOffUnit.Text = "seconds";
            this.labelHoldOffUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPageRun
            // 
            this.tabPageRun.BackColor = System.Drawing.Color.Transparent;
            this.tabPageRun.Controls.Add(this.checkBoxRetentivity);
            this.tabPageRun.Controls.Add(this.checkBoxSyslog);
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
            // checkBoxRetentivity
            // 
            this.checkBoxRetentivity.AutoSize = true;
            this.checkBoxRetentivity.Enabled = false;
            this.checkBoxRetentivity.Location = new System.Drawing.Point(273, 45);
            this.checkBoxRetentivity.Name = "checkBoxRetentivity";
            this.checkBoxRetentivity.Size = new System.Drawing.Size(140, 17);
            this.checkBoxRetentivity.TabIndex = 147;
            this.checkBoxRetentivity.Text = "Enable State Retentivity";
            this.checkBoxRetentivity.UseVisualStyleBackColor = true;
            // 
            // checkBoxSyslog
            // 
            this.checkBoxSyslog.AutoSize = true;
            this.checkBoxSyslog.Location = new System.Drawing.Point(273, 18);
            this.checkBoxSyslog.Name = "checkBoxSyslog";
            this.checkBoxSyslog.Size = new System.Drawing.Size(169, 17);
            this.checkBoxSyslog.TabIndex = 142;
            this.checkBoxSyslog.Text = "Append Notification to SysLog";
            this.checkBoxSyslog.UseVisualStyleBackColor = true;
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
            this.comboBoxLogLevel.Enabled = false;
            this.comboBoxLogLevel.FormattingEnabled = true;
            this.comboBoxLogLevel.Items.AddRange(new object[] {
            "Group 0",
            "Group 1",
            "Group 2",
            "Group 3",
            "Group 4",
            "Group 5",
            "Group 6",
            "Group 7"});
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
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 537);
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
            this.labelDescription.Location = new System.Drawing.Point(325, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(157, 13);
            this.labelDescription.TabIndex = 182;
            this.labelDescription.Text = "Configure Event Control Actions";
            // 
            // EventDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 572);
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldoffTime)).EndInit();
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageNotify.ResumeLayout(false);
            this.tabPageNotify.PerformLayout();
            this.tabPageRun.ResumeLayout(false);
            this.tabPageRun.PerformLayout();
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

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
        private System.Windows.Forms.TabPage tabPageOperator1;
        private System.Windows.Forms.CheckBox checkBoxEnable1;
        private ProjectModel.DataForms.DataControls.OperatorConnectionControl operatorConnectionControl1;
        private System.Windows.Forms.TabPage tabPageOperator2;
        private System.Windows.Forms.CheckBox checkBoxEnable2;
        private ProjectModel.DataForms.DataControls.OperatorConnectionControl operatorConnectionControl2;
        private System.Windows.Forms.TabPage tabPageOperator3;
        private System.Windows.Forms.CheckBox checkBoxEnable3;
        private ProjectModel.DataForms.DataControls.OperatorConnectionControl operatorConnectionControl3;
        private System.Windows.Forms.TabPage tabPageOperator4;
        private System.Windows.Forms.CheckBox checkBoxEnable4;
        private ProjectModel.DataForms.DataControls.OperatorConnectionControl operatorConnectionControl4;
        private System.Windows.Forms.TabPage tabPageOperator5;
        private System.Windows.Forms.CheckBox checkBoxEnable5;
        private ProjectModel.DataForms.DataControls.OperatorConnectionControl operatorConnectionControl5;
        private System.Windows.Forms.TabPage tabPageOperator6;
        private System.Windows.Forms.CheckBox checkBoxEnable6;
        private ProjectModel.DataForms.DataControls.OperatorConnectionControl operatorConnectionControl6;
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
        private System.Windows.Forms.NumericUpDown numericUpDownHoldoffTime;
        private System.Windows.Forms.Label labelHoldoffTime;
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
        private System.Windows.Forms.CheckBox checkBoxSyslog;
        private System.Windows.Forms.CheckBox checkBoxAck;
        private System.Windows.Forms.ComboBox comboBoxLogLevel;
        private System.Windows.Forms.Label labelLogLevel;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.TextBox textBoxLabelLine2;
        private System.Windows.Forms.Label labelFilterType1;
        private System.Windows.Forms.ComboBox comboBoxFilter1;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Label labelHoldOffUnit;
        private System.Windows.Forms.CheckBox checkBoxRetentivity;
        private System.Windows.Forms.Label labelDescription;
    }
}
