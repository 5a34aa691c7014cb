namespace BraroVan.ProjectModel.DataForms
{
    using System;
    using System.Windows.Forms;

    partial class AinDataForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxInputScaling;
        private System.Windows.Forms.Label labelDecimalPlaces;
        private System.Windows.Forms.NumericUpDown numericUpDownDecimalPlaces;
        private System.Windows.Forms.Label labelScaledP2;
        private System.Windows.Forms.Label labelScaledP1;
        private System.Windows.Forms.NumericUpDown numericUpDownScaledP2;
        private System.Windows.Forms.NumericUpDown numericUpDownScaledP1;
        private System.Windows.Forms.Label labelInputP2Unit;
        private System.Windows.Forms.Label labelP2;
        private System.Windows.Forms.NumericUpDown numericUpDownInputP2;
        private System.Windows.Forms.Label labelInputP1Unit;
        private System.Windows.Forms.Label labelMeasureFilterUnit;
        private System.Windows.Forms.Label labelMeasureFilter;
        private System.Windows.Forms.Label labelP1;
        private System.Windows.Forms.NumericUpDown numericUpDownInputP1;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageAlerts;
        private System.Windows.Forms.Label labelAinType;
        private System.Windows.Forms.NumericUpDown numericUpDownMeasureFilter;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label labelScaledP2Unit;
        private System.Windows.Forms.Label labelScaledP1Unit;
        private System.Windows.Forms.Label labelScalingDesc;
        
        private System.Windows.Forms.Label labelHighThresholdUnit;
        private System.Windows.Forms.Label labelHighThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownHighThreshold;
        private System.Windows.Forms.Label labelMaxThresholdUnit;
        private System.Windows.Forms.Label labelMaxThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxThreshold;
        private System.Windows.Forms.Label labelLowThresholdUnit;
        private System.Windows.Forms.Label labelLowThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownLowThreshold;
        private System.Windows.Forms.GroupBox groupBoxMIN;
        private System.Windows.Forms.Label labelMinThresholdUnit;
        private System.Windows.Forms.Label labelMinThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownMinThreshold;
        private System.Windows.Forms.Label labelHysteresis;
        private System.Windows.Forms.NumericUpDown numericUpDownDelta;
        private System.Windows.Forms.Label labelAlarmFilterUnit;
        private System.Windows.Forms.Label labelAlarmDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownAlarmDelay;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.GroupBox groupBoxInputLoguic;
        private System.Windows.Forms.Label labelHighLowDeltaUnit;
        
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.TextBox textBoxUnit;

        private CheckBox checkBoxEnableUT;
        private RadioButton radioButtonTension;
        private RadioButton radioButtonCurrent;
        private Label labelScaled;
        private Label labelInput;
		private Label labelDescription;
		private ComboBox comboBoxStartCondition;
		private Label labelStartCondition;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BraroVan.ProjectModel.DataForms.AinDataForm));
            this.groupBoxInputScaling = new System.Windows.Forms.GroupBox();
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.labelScaled = new System.Windows.Forms.Label();
            this.labelInput = new System.Windows.Forms.Label();
            this.checkBoxEnableUT = new System.Windows.Forms.CheckBox();
            this.labelScaledP2Unit = new System.Windows.Forms.Label();
            this.labelScaledP1Unit = new System.Windows.Forms.Label();
            this.labelScalingDesc = new System.Windows.Forms.Label();
            this.labelDecimalPlaces = new System.Windows.Forms.Label();
            this.labelScaledP2 = new System.Windows.Forms.Label();
            this.labelScaledP1 = new System.Windows.Forms.Label();
            this.numericUpDownDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownScaledP2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownScaledP1 = new System.Windows.Forms.NumericUpDown();
            this.labelInputP2Unit = new System.Windows.Forms.Label();
            this.labelP2 = new System.Windows.Forms.Label();
            this.numericUpDownInputP2 = new System.Windows.Forms.NumericUpDown();
            this.labelInputP1Unit = new System.Windows.Forms.Label();
            this.labelP1 = new System.Windows.Forms.Label();
            this.numericUpDownInputP1 = new System.Windows.Forms.NumericUpDown();
            this.labelMeasureFilterUnit = new System.Windows.Forms.Label();
            this.labelMeasureFilter = new System.Windows.Forms.Label();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxInputLoguic = new System.Windows.Forms.GroupBox();
            this.radioButtonTension = new System.Windows.Forms.RadioButton();
            this.radioButtonCurrent = new System.Windows.Forms.RadioButton();
            this.numericUpDownMeasureFilter = new System.Windows.Forms.NumericUpDown();
            this.labelAinType = new System.Windows.Forms.Label();
            this.tabPageAlerts = new System.Windows.Forms.TabPage();
            this.groupBoxMIN = new System.Windows.Forms.GroupBox();
            this.comboBoxStartCondition = new System.Windows.Forms.ComboBox();
            this.labelStartCondition = new System.Windows.Forms.Label();
            this.labelMaxThresholdUnit = new System.Windows.Forms.Label();
            this.labelHighLowDeltaUnit = new System.Windows.Forms.Label();
            this.labelHighThresholdUnit = new System.Windows.Forms.Label();
            this.labelMaxThreshold = new System.Windows.Forms.Label();
            this.labelHysteresis = new System.Windows.Forms.Label();
            this.labelLowThresholdUnit = new System.Windows.Forms.Label();
            this.numericUpDownDelta = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaxThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelAlarmFilterUnit = new System.Windows.Forms.Label();
            this.labelHighThreshold = new System.Windows.Forms.Label();
            this.labelAlarmDelay = new System.Windows.Forms.Label();
            this.numericUpDownHighThreshold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAlarmDelay = new System.Windows.Forms.NumericUpDown();
            this.labelMinThresholdUnit = new System.Windows.Forms.Label();
            this.labelLowThreshold = new System.Windows.Forms.Label();
            this.numericUpDownLowThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelMinThreshold = new System.Windows.Forms.Label();
            this.numericUpDownMinThreshold = new System.Windows.Forms.NumericUpDown();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.groupBoxInputScaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP1)).BeginInit();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxInputLoguic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMeasureFilter)).BeginInit();
            this.tabPageAlerts.SuspendLayout();
            this.groupBoxMIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxInputScaling
            // 
            this.groupBoxInputScaling.Controls.Add(this.textBoxUnit);
            this.groupBoxInputScaling.Controls.Add(this.labelScaled);
            this.groupBoxInputScaling.Controls.Add(this.labelInput);
            this.groupBoxInputScaling.Controls.Add(this.checkBoxEnableUT);
            this.groupBoxInputScaling.Controls.Add(this.labelScaledP2Unit);
            this.groupBoxInputScaling.Controls.Add(this.labelScaledP1Unit);
            this.groupBoxInputScaling.Controls.Add(this.labelScalingDesc);
            this.groupBoxInputScaling.Controls.Add(this.labelDecimalPlaces);
            this.groupBoxInputScaling.Controls.Add(this.labelScaledP2);
            this.groupBoxInputScaling.Controls.Add(this.labelScaledP1);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownDecimalPlaces);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownScaledP2);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownScaledP1);
            this.groupBoxInputScaling.Controls.Add(this.labelInputP2Unit);
            this.groupBoxInputScaling.Controls.Add(this.labelP2);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownInputP2);
            this.groupBoxInputScaling.Controls.Add(this.labelInputP1Unit);
            this.groupBoxInputScaling.Controls.Add(this.labelP1);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownInputP1);
            this.groupBoxInputScaling.Location = new System.Drawing.Point(6, 97);
            this.groupBoxInputScaling.Name = "groupBoxInputScaling";
            this.groupBoxInputScaling.Size = new System.Drawing.Size(400, 175);
            this.groupBoxInputScaling.TabIndex = 117;
            this.groupBoxInputScaling.TabStop = false;
            this.groupBoxInputScaling.Text = "Input Scaling";
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.Enabled = false;
            this.textBoxUnit.Location = new System.Drawing.Point(124, 27);
            this.textBoxUnit.MaxLength = 7;
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new System.Drawing.Size(100, 20);
            this.textBoxUnit.TabIndex = 156;
            this.textBoxUnit.Text = "Unit";
            this.textBoxUnit.Leave += new System.EventHandler(this.textBoxUnit_Leave);
            // 
            // labelScaled
            // 
            this.labelScaled.AutoSize = true;
            this.labelScaled.Enabled = false;
            this.labelScaled.Location = new System.Drawing.Point(263, 89);
            this.labelScaled.Name = "labelScaled";
            this.labelScaled.Size = new System.Drawing.Size(70, 13);
            this.labelScaled.TabIndex = 156;
            this.labelScaled.Text = "Scaled Value";
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.Enabled = false;
            this.labelInput.Location = new System.Drawing.Point(48, 89);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(67, 13);
            this.labelInput.TabIndex = 155;
            this.labelInput.Text = "Analog Input";
            // 
            // checkBoxEnableUT
            // 
            this.checkBoxEnableUT.AutoSize = true;
            this.checkBoxEnableUT.Location = new System.Drawing.Point(12, 29);
            this.checkBoxEnableUT.Name = "checkBoxEnableUT";
            this.checkBoxEnableUT.Size = new System.Drawing.Size(106, 17);
            this.checkBoxEnableUT.TabIndex = 155;
            this.checkBoxEnableUT.Text = "Convert Input To";
            this.checkBoxEnableUT.UseVisualStyleBackColor = true;
            this.checkBoxEnableUT.CheckedChanged += new System.EventHandler(this.checkBoxEnableUT_CheckedChanged);
            // 
            // labelScaledP2Unit
            // 
            this.labelScaledP2Unit.AutoSize = true;
            this.labelScaledP2Unit.Enabled = false;
            this.labelScaledP2Unit.Location = new System.Drawing.Point(344, 140);
            this.labelScaledP2Unit.Name = "labelScaledP2Unit";
            this.labelScaledP2Unit.Size = new System.Drawing.Size(26, 13);
            this.labelScaledP2Unit.TabIndex = 154;
            this.labelScaledP2Unit.Text = "Unit";
            // 
            // labelScaledP1Unit
            // 
            this.labelScaledP1Unit.AutoSize = true;
            this.labelScaledP1Unit.Enabled = false;
            this.labelScaledP1Unit.Location = new System.Drawing.Point(344, 114);
            this.labelScaledP1Unit.Name = "labelScaledP1Unit";
            this.labelScaledP1Unit.Size = new System.Drawing.Size(26, 13);
            this.labelScaledP1Unit.TabIndex = 153;
            this.labelScaledP1Unit.Text = "Unit";
            // 
            // labelScalingDesc
            // 
            this.labelScalingDesc.AutoSize = true;
            this.labelScalingDesc.Enabled = false;
            this.labelScalingDesc.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelScalingDesc.Location = new System.Drawing.Point(71, 64);
            this.labelScalingDesc.Name = "labelScalingDesc";
            this.labelScalingDesc.Size = new System.Drawing.Size(243, 13);
            this.labelScalingDesc.TabIndex = 136;
            this.labelScalingDesc.Text = "Linear behaviour between input values P1 and P2";
            // 
            // labelDecimalPlaces
            // 
            this.labelDecimalPlaces.AutoSize = true;
            this.labelDecimalPlaces.Enabled = false;
            this.labelDecimalPlaces.Location = new System.Drawing.Point(252, 30);
            this.labelDecimalPlaces.Name = "labelDecimalPlaces";
            this.labelDecimalPlaces.Size = new System.Drawing.Size(80, 13);
            this.labelDecimalPlaces.TabIndex = 134;
            this.labelDecimalPlaces.Text = "Decimal Places";
            // 
            // labelScaledP2
            // 
            this.labelScaledP2.AutoSize = true;
            this.labelScaledP2.Enabled = false;
            this.labelScaledP2.Location = new System.Drawing.Point(187, 140);
            this.labelScaledP2.Name = "labelScaledP2";
            this.labelScaledP2.Size = new System.Drawing.Size(72, 13);
            this.labelScaledP2.TabIndex = 133;
            this.labelScaledP2.Text = "Converted To";
            // 
            // labelScaledP1
            // 
            this.labelScaledP1.AutoSize = true;
            this.labelScaledP1.Enabled = false;
            this.labelScaledP1.Location = new System.Drawing.Point(187, 114);
            this.labelScaledP1.Name = "labelScaledP1";
            this.labelScaledP1.Size = new System.Drawing.Size(72, 13);
            this.labelScaledP1.TabIndex = 132;
            this.labelScaledP1.Text = "Converted To";
            // 
            // numericUpDownDecimalPlaces
            // 
            this.numericUpDownDecimalPlaces.Enabled = false;
            this.numericUpDownDecimalPlaces.Location = new System.Drawing.Point(337, 28);
            this.numericUpDownDecimalPlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownDecimalPlaces.Name = "numericUpDownDecimalPlaces";
            this.numericUpDownDecimalPlaces.Size = new System.Drawing.Size(33, 20);
            this.numericUpDownDecimalPlaces.TabIndex = 135;
            this.numericUpDownDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDecimalPlaces.ValueChanged += new System.EventHandler(this.numericUpDownDecimalNum_ValueChanged);
            // 
            // numericUpDownScaledP2
            // 
            this.numericUpDownScaledP2.Enabled = false;
            this.numericUpDownScaledP2.Location = new System.Drawing.Point(264, 138);
            this.numericUpDownScaledP2.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownScaledP2.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.numericUpDownScaledP2.Name = "numericUpDownScaledP2";
            this.numericUpDownScaledP2.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownScaledP2.TabIndex = 130;
            this.numericUpDownScaledP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownScaledP2.Value = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            // 
            // numericUpDownScaledP1
            // 
            this.numericUpDownScaledP1.Enabled = false;
            this.numericUpDownScaledP1.Location = new System.Drawing.Point(264, 112);
            this.numericUpDownScaledP1.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownScaledP1.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.numericUpDownScaledP1.Name = "numericUpDownScaledP1";
            this.numericUpDownScaledP1.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownScaledP1.TabIndex = 127;
            this.numericUpDownScaledP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownScaledP1.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // labelInputP2Unit
            // 
            this.labelInputP2Unit.AutoSize = true;
            this.labelInputP2Unit.Enabled = false;
            this.labelInputP2Unit.Location = new System.Drawing.Point(126, 140);
            this.labelInputP2Unit.Name = "labelInputP2Unit";
            this.labelInputP2Unit.Size = new System.Drawing.Size(20, 13);
            this.labelInputP2Unit.TabIndex = 125;
            this.labelInputP2Unit.Text = "µA";
            // 
            // labelP2
            // 
            this.labelP2.AutoSize = true;
            this.labelP2.Enabled = false;
            this.labelP2.Location = new System.Drawing.Point(9, 140);
            this.labelP2.Name = "labelP2";
            this.labelP2.Size = new System.Drawing.Size(20, 13);
            this.labelP2.TabIndex = 123;
            this.labelP2.Text = "P2";
            // 
            // numericUpDownInputP2
            // 
            this.numericUpDownInputP2.Enabled = false;
            this.numericUpDownInputP2.Location = new System.Drawing.Point(46, 138);
            this.numericUpDownInputP2.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownInputP2.Name = "numericUpDownInputP2";
            this.numericUpDownInputP2.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownInputP2.TabIndex = 124;
            this.numericUpDownInputP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownInputP2.Value = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            // 
            // labelInputP1Unit
            // 
            this.labelInputP1Unit.AutoSize = true;
            this.labelInputP1Unit.Enabled = false;
            this.labelInputP1Unit.Location = new System.Drawing.Point(126, 114);
            this.labelInputP1Unit.Name = "labelInputP1Unit";
            this.labelInputP1Unit.Size = new System.Drawing.Size(20, 13);
            this.labelInputP1Unit.TabIndex = 122;
            this.labelInputP1Unit.Text = "µA";
            // 
            // labelP1
            // 
            this.labelP1.AutoSize = true;
            this.labelP1.Enabled = false;
            this.labelP1.Location = new System.Drawing.Point(9, 114);
            this.labelP1.Name = "labelP1";
            this.labelP1.Size = new System.Drawing.Size(20, 13);
            this.labelP1.TabIndex = 117;
            this.labelP1.Text = "P1";
            // 
            // numericUpDownInputP1
            // 
            this.numericUpDownInputP1.Enabled = false;
            this.numericUpDownInputP1.Location = new System.Drawing.Point(46, 112);
            this.numericUpDownInputP1.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownInputP1.Name = "numericUpDownInputP1";
            this.numericUpDownInputP1.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownInputP1.TabIndex = 118;
            this.numericUpDownInputP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownInputP1.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // labelMeasureFilterUnit
            // 
            this.labelMeasureFilterUnit.AutoSize = true;
            this.labelMeasureFilterUnit.Location = new System.Drawing.Point(304, 51);
            this.labelMeasureFilterUnit.Name = "labelMeasureFilterUnit";
            this.labelMeasureFilterUnit.Size = new System.Drawing.Size(49, 13);
            this.labelMeasureFilterUnit.TabIndex = 121;
            this.labelMeasureFilterUnit.Text = "Seconds";
            // 
            // labelMeasureFilter
            // 
            this.labelMeasureFilter.AutoSize = true;
            this.labelMeasureFilter.Location = new System.Drawing.Point(43, 51);
            this.labelMeasureFilter.Name = "labelMeasureFilter";
            this.labelMeasureFilter.Size = new System.Drawing.Size(116, 13);
            this.labelMeasureFilter.TabIndex = 120;
            this.labelMeasureFilter.Text = "Measure Average Filter";
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageAlerts);
            this.tabControlOptions.Location = new System.Drawing.Point(13, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(420, 307);
            this.tabControlOptions.TabIndex = 118;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxInputLoguic);
            this.tabPageGeneral.Controls.Add(this.groupBoxInputScaling);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(412, 278);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxInputLoguic
            // 
            this.groupBoxInputLoguic.Controls.Add(this.radioButtonTension);
            this.groupBoxInputLoguic.Controls.Add(this.radioButtonCurrent);
            this.groupBoxInputLoguic.Controls.Add(this.numericUpDownMeasureFilter);
            this.groupBoxInputLoguic.Controls.Add(this.labelAinType);
            this.groupBoxInputLoguic.Controls.Add(this.labelMeasureFilter);
            this.groupBoxInputLoguic.Controls.Add(this.labelMeasureFilterUnit);
            this.groupBoxInputLoguic.Location = new System.Drawing.Point(6, 12);
            this.groupBoxInputLoguic.Name = "groupBoxInputLoguic";
            this.groupBoxInputLoguic.Size = new System.Drawing.Size(400, 79);
            this.groupBoxInputLoguic.TabIndex = 147;
            this.groupBoxInputLoguic.TabStop = false;
            this.groupBoxInputLoguic.Text = "Input Logic";
            // 
            // radioButtonTension
            // 
            this.radioButtonTension.AutoSize = true;
            this.radioButtonTension.Location = new System.Drawing.Point(264, 22);
            this.radioButtonTension.Name = "radioButtonTension";
            this.radioButtonTension.Size = new System.Drawing.Size(85, 17);
            this.radioButtonTension.TabIndex = 147;
            this.radioButtonTension.Text = "Voltage (mV)";
            this.radioButtonTension.UseVisualStyleBackColor = true;
            this.radioButtonTension.CheckedChanged += new System.EventHandler(this.radioButtonInputType_CheckedChanged);
            // 
            // radioButtonCurrent
            // 
            this.radioButtonCurrent.AutoSize = true;
            this.radioButtonCurrent.Checked = true;
            this.radioButtonCurrent.Location = new System.Drawing.Point(156, 22);
            this.radioButtonCurrent.Name = "radioButtonCurrent";
            this.radioButtonCurrent.Size = new System.Drawing.Size(81, 17);
            this.radioButtonCurrent.TabIndex = 146;
            this.radioButtonCurrent.TabStop = true;
            this.radioButtonCurrent.Text = "Current (µA)";
            this.radioButtonCurrent.UseVisualStyleBackColor = true;
            this.radioButtonCurrent.CheckedChanged += new System.EventHandler(this.radioButtonInputType_CheckedChanged);
            // 
            // numericUpDownMeasureFilter
            // 
            this.numericUpDownMeasureFilter.Location = new System.Drawing.Point(224, 48);
            this.numericUpDownMeasureFilter.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownMeasureFilter.Name = "numericUpDownMeasureFilter";
            this.numericUpDownMeasureFilter.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownMeasureFilter.TabIndex = 145;
            this.numericUpDownMeasureFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAinType
            // 
            this.labelAinType.AutoSize = true;
            this.labelAinType.Location = new System.Drawing.Point(43, 24);
            this.labelAinType.Name = "labelAinType";
            this.labelAinType.Size = new System.Drawing.Size(90, 13);
            this.labelAinType.TabIndex = 144;
            this.labelAinType.Text = "Analog Input type";
            // 
            // tabPageAlerts
            // 
            this.tabPageAlerts.Controls.Add(this.groupBoxMIN);
            this.tabPageAlerts.Location = new System.Drawing.Point(4, 25);
            this.tabPageAlerts.Name = "tabPageAlerts";
            this.tabPageAlerts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlerts.Size = new System.Drawing.Size(412, 278);
            this.tabPageAlerts.TabIndex = 1;
            this.tabPageAlerts.Text = "Alerts";
            this.tabPageAlerts.UseVisualStyleBackColor = true;
            // 
            // groupBoxMIN
            // 
            this.groupBoxMIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMIN.Controls.Add(this.comboBoxStartCondition);
            this.groupBoxMIN.Controls.Add(this.labelStartCondition);
            this.groupBoxMIN.Controls.Add(this.labelMaxThresholdUnit);
            this.groupBoxMIN.Controls.Add(this.labelHighLowDeltaUnit);
            this.groupBoxMIN.Controls.Add(this.labelHighThresholdUnit);
            this.groupBoxMIN.Controls.Add(this.labelMaxThreshold);
            this.groupBoxMIN.Controls.Add(this.labelHysteresis);
            this.groupBoxMIN.Controls.Add(this.labelLowThresholdUnit);
            this.groupBoxMIN.Controls.Add(this.numericUpDownDelta);
            this.groupBoxMIN.Controls.Add(this.numericUpDownMaxThreshold);
            this.groupBoxMIN.Controls.Add(this.labelAlarmFilterUnit);
            this.groupBoxMIN.Controls.Add(this.labelHighThreshold);
            this.groupBoxMIN.Controls.Add(this.labelAlarmDelay);
            this.groupBoxMIN.Controls.Add(this.numericUpDownHighThreshold);
            this.groupBoxMIN.Controls.Add(this.numericUpDownAlarmDelay);
            this.groupBoxMIN.Controls.Add(this.labelMinThresholdUnit);
            this.groupBoxMIN.Controls.Add(this.labelLowThreshold);
            this.groupBoxMIN.Controls.Add(this.numericUpDownLowThreshold);
            this.groupBoxMIN.Controls.Add(this.labelMinThreshold);
            this.groupBoxMIN.Controls.Add(this.numericUpDownMinThreshold);
            this.groupBoxMIN.Location = new System.Drawing.Point(6, 12);
            this.groupBoxMIN.Name = "groupBoxMIN";
            this.groupBoxMIN.Size = new System.Drawing.Size(400, 260);
            this.groupBoxMIN.TabIndex = 160;
            this.groupBoxMIN.TabStop = false;
            this.groupBoxMIN.Text = "Level Alerts";
            // 
            // comboBoxStartCondition
            // 
            this.comboBoxStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartCondition.FormattingEnabled = true;
            this.comboBoxStartCondition.Location = new System.Drawing.Point(238, 167);
            this.comboBoxStartCondition.Name = "comboBoxStartCondition";
            this.comboBoxStartCondition.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStartCondition.TabIndex = 165;
            // 
            // labelStartCondition
            // 
            this.labelStartCondition.AutoSize = true;
            this.labelStartCondition.Location = new System.Drawing.Point(18, 170);
            this.labelStartCondition.Name = "labelStartCondition";
            this.labelStartCondition.Size = new System.Drawing.Size(76, 13);
            this.labelStartCondition.TabIndex = 164;
            this.labelStartCondition.Text = "Start Condition";
            // 
            // labelMaxThresholdUnit
            // 
            this.labelMaxThresholdUnit.AutoSize = true;
            this.labelMaxThresholdUnit.Location = new System.Drawing.Point(333, 24);
            this.labelMaxThresholdUnit.Name = "labelMaxThresholdUnit";
            this.labelMaxThresholdUnit.Size = new System.Drawing.Size(20, 13);
            this.labelMaxThresholdUnit.TabIndex = 153;
            this.labelMaxThresholdUnit.Text = "µA";
            // 
            // labelHighLowDeltaUnit
            // 
            this.labelHighLowDeltaUnit.AutoSize = true;
            this.labelHighLowDeltaUnit.Location = new System.Drawing.Point(333, 222);
            this.labelHighLowDeltaUnit.Name = "labelHighLowDeltaUnit";
            this.labelHighLowDeltaUnit.Size = new System.Drawing.Size(20, 13);
            this.labelHighLowDeltaUnit.TabIndex = 163;
            this.labelHighLowDeltaUnit.Text = "µA";
            // 
            // labelHighThresholdUnit
            // 
            this.labelHighThresholdUnit.AutoSize = true;
            this.labelHighThresholdUnit.Location = new System.Drawing.Point(333, 60);
            this.labelHighThresholdUnit.Name = "labelHighThresholdUnit";
            this.labelHighThresholdUnit.Size = new System.Drawing.Size(20, 13);
            this.labelHighThresholdUnit.TabIndex = 153;
            this.labelHighThresholdUnit.Text = "µA";
            // 
            // labelMaxThreshold
            // 
            this.labelMaxThreshold.AutoSize = true;
            this.labelMaxThreshold.Location = new System.Drawing.Point(18, 24);
            this.labelMaxThreshold.Name = "labelMaxThreshold";
            this.labelMaxThreshold.Size = new System.Drawing.Size(148, 13);
            this.labelMaxThreshold.TabIndex = 132;
            this.labelMaxThreshold.Text = "MAX Level Alert Threshold (>)";
            // 
            // labelHysteresis
            // 
            this.labelHysteresis.AutoSize = true;
            this.labelHysteresis.Location = new System.Drawing.Point(18, 222);
            this.labelHysteresis.Name = "labelHysteresis";
            this.labelHysteresis.Size = new System.Drawing.Size(110, 13);
            this.labelHysteresis.TabIndex = 156;
            this.labelHysteresis.Text = "Thresholds Hysteresis";
            // 
            // labelLowThresholdUnit
            // 
            this.labelLowThresholdUnit.AutoSize = true;
            this.labelLowThresholdUnit.Location = new System.Drawing.Point(333, 86);
            this.labelLowThresholdUnit.Name = "labelLowThresholdUnit";
            this.labelLowThresholdUnit.Size = new System.Drawing.Size(20, 13);
            this.labelLowThresholdUnit.TabIndex = 153;
            this.labelLowThresholdUnit.Text = "µA";
            // 
            // numericUpDownDelta
            // 
            this.numericUpDownDelta.Location = new System.Drawing.Point(238, 220);
            this.numericUpDownDelta.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownDelta.Name = "numericUpDownDelta";
            this.numericUpDownDelta.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownDelta.TabIndex = 157;
            this.numericUpDownDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownMaxThreshold
            // 
            this.numericUpDownMaxThreshold.Location = new System.Drawing.Point(238, 22);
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
            this.numericUpDownMaxThreshold.TabIndex = 127;
            this.numericUpDownMaxThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAlarmFilterUnit
            // 
            this.labelAlarmFilterUnit.AutoSize = true;
            this.labelAlarmFilterUnit.Location = new System.Drawing.Point(333, 196);
            this.labelAlarmFilterUnit.Name = "labelAlarmFilterUnit";
            this.labelAlarmFilterUnit.Size = new System.Drawing.Size(49, 13);
            this.labelAlarmFilterUnit.TabIndex = 155;
            this.labelAlarmFilterUnit.Text = "Seconds";
            // 
            // labelHighThreshold
            // 
            this.labelHighThreshold.AutoSize = true;
            this.labelHighThreshold.Location = new System.Drawing.Point(18, 60);
            this.labelHighThreshold.Name = "labelHighThreshold";
            this.labelHighThreshold.Size = new System.Drawing.Size(152, 13);
            this.labelHighThreshold.TabIndex = 132;
            this.labelHighThreshold.Text = "HIGH Level Alert Threshold (>)";
            // 
            // labelAlarmDelay
            // 
            this.labelAlarmDelay.AutoSize = true;
            this.labelAlarmDelay.Location = new System.Drawing.Point(18, 196);
            this.labelAlarmDelay.Name = "labelAlarmDelay";
            this.labelAlarmDelay.Size = new System.Drawing.Size(83, 13);
            this.labelAlarmDelay.TabIndex = 153;
            this.labelAlarmDelay.Text = "Alert Filter Delay";
            // 
            // numericUpDownHighThreshold
            // 
            this.numericUpDownHighThreshold.Location = new System.Drawing.Point(238, 58);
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
            this.numericUpDownHighThreshold.TabIndex = 127;
            this.numericUpDownHighThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownAlarmDelay
            // 
            this.numericUpDownAlarmDelay.DecimalPlaces = 1;
            this.numericUpDownAlarmDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAlarmDelay.Location = new System.Drawing.Point(238, 194);
            this.numericUpDownAlarmDelay.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numericUpDownAlarmDelay.Name = "numericUpDownAlarmDelay";
            this.numericUpDownAlarmDelay.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownAlarmDelay.TabIndex = 154;
            this.numericUpDownAlarmDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelMinThresholdUnit
            // 
            this.labelMinThresholdUnit.AutoSize = true;
            this.labelMinThresholdUnit.Location = new System.Drawing.Point(333, 122);
            this.labelMinThresholdUnit.Name = "labelMinThresholdUnit";
            this.labelMinThresholdUnit.Size = new System.Drawing.Size(20, 13);
            this.labelMinThresholdUnit.TabIndex = 153;
            this.labelMinThresholdUnit.Text = "µA";
            // 
            // labelLowThreshold
            // 
            this.labelLowThreshold.AutoSize = true;
            this.labelLowThreshold.Location = new System.Drawing.Point(18, 86);
            this.labelLowThreshold.Name = "labelLowThreshold";
            this.labelLowThreshold.Size = new System.Drawing.Size(150, 13);
            this.labelLowThreshold.TabIndex = 132;
            this.labelLowThreshold.Text = "LOW Level Alert Threshold (<)";
            // 
            // numericUpDownLowThreshold
            // 
            this.numericUpDownLowThreshold.Location = new System.Drawing.Point(238, 84);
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
            this.numericUpDownLowThreshold.TabIndex = 127;
            this.numericUpDownLowThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelMinThreshold
            // 
            this.labelMinThreshold.AutoSize = true;
            this.labelMinThreshold.Location = new System.Drawing.Point(18, 122);
            this.labelMinThreshold.Name = "labelMinThreshold";
            this.labelMinThreshold.Size = new System.Drawing.Size(141, 13);
            this.labelMinThreshold.TabIndex = 132;
            this.labelMinThreshold.Text = "MIN Level Alert threshold (<)";
            // 
            // numericUpDownMinThreshold
            // 
            this.numericUpDownMinThreshold.Location = new System.Drawing.Point(238, 120);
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
            this.numericUpDownMinThreshold.TabIndex = 127;
            this.numericUpDownMinThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(332, 373);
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
            this.buttonApply.Location = new System.Drawing.Point(226, 373);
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
            this.textBoxLabel.Text = "AIN";
            this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 373);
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
            this.labelDescription.Size = new System.Drawing.Size(120, 13);
            this.labelDescription.TabIndex = 188;
            this.labelDescription.Text = "Configure Analog Inputs";
            // 
            // AinDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 408);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AinDataForm";
            this.groupBoxInputScaling.ResumeLayout(false);
            this.groupBoxInputScaling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP1)).EndInit();
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxInputLoguic.ResumeLayout(false);
            this.groupBoxInputLoguic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMeasureFilter)).EndInit();
            this.tabPageAlerts.ResumeLayout(false);
            this.groupBoxMIN.ResumeLayout(false);
            this.groupBoxMIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
