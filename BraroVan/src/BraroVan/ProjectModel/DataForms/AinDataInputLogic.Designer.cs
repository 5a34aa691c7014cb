using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.DataForms
{
    public class AinDataInputLogic : BraroVan.ProjectModel.DataForms.DataSnippet, IDataSnippet
    {
        #region Disposing
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxInputScaling = new System.Windows.Forms.GroupBox();
            this.labelUnit = new System.Windows.Forms.Label();
            this.labelConv2 = new System.Windows.Forms.Label();
            this.labelConv1 = new System.Windows.Forms.Label();
            this.textBoxUnit = new System.Windows.Forms.ComboBox();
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
            this.groupBoxInputLoguic = new System.Windows.Forms.GroupBox();
            this.labelVRange = new System.Windows.Forms.Label();
            this.labelARange = new System.Windows.Forms.Label();
            this.radioButtonTension = new System.Windows.Forms.RadioButton();
            this.radioButtonCurrent = new System.Windows.Forms.RadioButton();
            this.numericUpDownMeasureFilter = new System.Windows.Forms.NumericUpDown();
            this.labelAinType = new System.Windows.Forms.Label();
            this.labelMeasureFilter = new System.Windows.Forms.Label();
            this.labelMeasureFilterUnit = new System.Windows.Forms.Label();
            this.labelSampleTime = new System.Windows.Forms.Label();
            this.groupBoxInputScaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP1)).BeginInit();
            this.groupBoxInputLoguic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMeasureFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxInputScaling
            // 
            this.groupBoxInputScaling.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInputScaling.Controls.Add(this.labelUnit);
            this.groupBoxInputScaling.Controls.Add(this.labelConv2);
            this.groupBoxInputScaling.Controls.Add(this.labelConv1);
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
            this.groupBoxInputScaling.Location = new System.Drawing.Point(2, 117);
            this.groupBoxInputScaling.Name = "groupBoxInputScaling";
            this.groupBoxInputScaling.Size = new System.Drawing.Size(601, 245);
            this.groupBoxInputScaling.TabIndex = 149;
            this.groupBoxInputScaling.TabStop = false;
            this.groupBoxInputScaling.Text = "Input Scaling";
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Location = new System.Drawing.Point(9, 29);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(62, 13);
            this.labelUnit.TabIndex = 151;
            this.labelUnit.Text = "Scaled Unit";
            // 
            // labelConv2
            // 
            this.labelConv2.AutoSize = true;
            this.labelConv2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelConv2.Location = new System.Drawing.Point(190, 142);
            this.labelConv2.Name = "labelConv2";
            this.labelConv2.Size = new System.Drawing.Size(10, 13);
            this.labelConv2.TabIndex = 193;
            this.labelConv2.Text = "-";
            // 
            // labelConv1
            // 
            this.labelConv1.AutoSize = true;
            this.labelConv1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelConv1.Location = new System.Drawing.Point(190, 114);
            this.labelConv1.Name = "labelConv1";
            this.labelConv1.Size = new System.Drawing.Size(10, 13);
            this.labelConv1.TabIndex = 192;
            this.labelConv1.Text = "-";
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.FormattingEnabled = true;
            this.textBoxUnit.Items.AddRange(new object[] {
            "A",
            "mA",
            "µA",
            "V",
            "W",
            "J",
            "m",
            "min",
            "m/s",
            "s",
            "g",
            "Hz",
            "C",
            "Pa",
            "cal",
            "m3",
            "m3/h",
            "rpm",
            "atm",
            "bar"});
            this.textBoxUnit.Location = new System.Drawing.Point(72, 27);
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new System.Drawing.Size(74, 21);
            this.textBoxUnit.TabIndex = 191;
            this.textBoxUnit.Text = "Unit";
            this.textBoxUnit.SelectedIndexChanged += new System.EventHandler(this.textBoxUnit_TextChanged);
            this.textBoxUnit.Leave += new System.EventHandler(this.textBoxUnit_Leave);
            // 
            // labelScaled
            // 
            this.labelScaled.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelScaled.AutoSize = true;
            this.labelScaled.Enabled = false;
            this.labelScaled.Location = new System.Drawing.Point(464, 89);
            this.labelScaled.Name = "labelScaled";
            this.labelScaled.Size = new System.Drawing.Size(70, 13);
            this.labelScaled.TabIndex = 156;
            this.labelScaled.Text = "Scaled Value";
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.Enabled = false;
            this.labelInput.Location = new System.Drawing.Point(69, 89);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(67, 13);
            this.labelInput.TabIndex = 155;
            this.labelInput.Text = "Analog Input";
            // 
            // checkBoxEnableUT
            // 
            this.checkBoxEnableUT.AutoSize = true;
            this.checkBoxEnableUT.Location = new System.Drawing.Point(234, 32);
            this.checkBoxEnableUT.Name = "checkBoxEnableUT";
            this.checkBoxEnableUT.Size = new System.Drawing.Size(106, 17);
            this.checkBoxEnableUT.TabIndex = 155;
            this.checkBoxEnableUT.Text = "Convert Input To";
            this.checkBoxEnableUT.UseVisualStyleBackColor = true;
            this.checkBoxEnableUT.CheckedChanged += new System.EventHandler(this.checkBoxEnableUT_CheckedChanged);
            // 
            // labelScaledP2Unit
            // 
            this.labelScaledP2Unit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelScaledP2Unit.AutoSize = true;
            this.labelScaledP2Unit.Enabled = false;
            this.labelScaledP2Unit.Location = new System.Drawing.Point(547, 140);
            this.labelScaledP2Unit.Name = "labelScaledP2Unit";
            this.labelScaledP2Unit.Size = new System.Drawing.Size(26, 13);
            this.labelScaledP2Unit.TabIndex = 154;
            this.labelScaledP2Unit.Text = "Unit";
            // 
            // labelScaledP1Unit
            // 
            this.labelScaledP1Unit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelScaledP1Unit.AutoSize = true;
            this.labelScaledP1Unit.Enabled = false;
            this.labelScaledP1Unit.Location = new System.Drawing.Point(547, 114);
            this.labelScaledP1Unit.Name = "labelScaledP1Unit";
            this.labelScaledP1Unit.Size = new System.Drawing.Size(26, 13);
            this.labelScaledP1Unit.TabIndex = 153;
            this.labelScaledP1Unit.Text = "Unit";
            // 
            // labelScalingDesc
            // 
            this.labelScalingDesc.AllowDrop = true;
            this.labelScalingDesc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelScalingDesc.Enabled = false;
            this.labelScalingDesc.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelScalingDesc.Location = new System.Drawing.Point(9, 59);
            this.labelScalingDesc.Name = "labelScalingDesc";
            this.labelScalingDesc.Size = new System.Drawing.Size(564, 24);
            this.labelScalingDesc.TabIndex = 136;
            this.labelScalingDesc.Text = "Linear behaviour between start scale and stop scale";
            this.labelScalingDesc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDecimalPlaces
            // 
            this.labelDecimalPlaces.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelDecimalPlaces.AutoSize = true;
            this.labelDecimalPlaces.Enabled = false;
            this.labelDecimalPlaces.Location = new System.Drawing.Point(420, 32);
            this.labelDecimalPlaces.Name = "labelDecimalPlaces";
            this.labelDecimalPlaces.Size = new System.Drawing.Size(80, 13);
            this.labelDecimalPlaces.TabIndex = 134;
            this.labelDecimalPlaces.Text = "Decimal Places";
            // 
            // labelScaledP2
            // 
            this.labelScaledP2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelScaledP2.AutoSize = true;
            this.labelScaledP2.Enabled = false;
            this.labelScaledP2.Location = new System.Drawing.Point(390, 140);
            this.labelScaledP2.Name = "labelScaledP2";
            this.labelScaledP2.Size = new System.Drawing.Size(72, 13);
            this.labelScaledP2.TabIndex = 133;
            this.labelScaledP2.Text = "Converted To";
            // 
            // labelScaledP1
            // 
            this.labelScaledP1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelScaledP1.AutoSize = true;
            this.labelScaledP1.Enabled = false;
            this.labelScaledP1.Location = new System.Drawing.Point(390, 114);
            this.labelScaledP1.Name = "labelScaledP1";
            this.labelScaledP1.Size = new System.Drawing.Size(72, 13);
            this.labelScaledP1.TabIndex = 132;
            this.labelScaledP1.Text = "Converted To";
            // 
            // numericUpDownDecimalPlaces
            // 
            this.numericUpDownDecimalPlaces.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.numericUpDownDecimalPlaces.Enabled = false;
            this.numericUpDownDecimalPlaces.Location = new System.Drawing.Point(508, 27);
            this.numericUpDownDecimalPlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownDecimalPlaces.Name = "numericUpDownDecimalPlaces";
            this.numericUpDownDecimalPlaces.Size = new System.Drawing.Size(33, 20);
            this.numericUpDownDecimalPlaces.TabIndex = 135;
            this.numericUpDownDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDecimalPlaces.ValueChanged += new System.EventHandler(this.numericUpDownDecimalPlaces_ValueChanged);
            // 
            // numericUpDownScaledP2
            // 
            this.numericUpDownScaledP2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.numericUpDownScaledP2.Enabled = false;
            this.numericUpDownScaledP2.Location = new System.Drawing.Point(467, 138);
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
            this.numericUpDownScaledP2.ValueChanged += new System.EventHandler(this.textBoxUnit_TextChanged);
            // 
            // numericUpDownScaledP1
            // 
            this.numericUpDownScaledP1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.numericUpDownScaledP1.Enabled = false;
            this.numericUpDownScaledP1.Location = new System.Drawing.Point(467, 112);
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
            130,
            0,
            0,
            0});
            this.numericUpDownScaledP1.ValueChanged += new System.EventHandler(this.textBoxUnit_TextChanged);
            // 
            // labelInputP2Unit
            // 
            this.labelInputP2Unit.AutoSize = true;
            this.labelInputP2Unit.Enabled = false;
            this.labelInputP2Unit.Location = new System.Drawing.Point(152, 140);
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
            this.labelP2.Size = new System.Drawing.Size(59, 13);
            this.labelP2.TabIndex = 123;
            this.labelP2.Text = "Stop Scale";
            // 
            // numericUpDownInputP2
            // 
            this.numericUpDownInputP2.Enabled = false;
            this.numericUpDownInputP2.Location = new System.Drawing.Point(72, 138);
            this.numericUpDownInputP2.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownInputP2.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.numericUpDownInputP2.Name = "numericUpDownInputP2";
            this.numericUpDownInputP2.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownInputP2.TabIndex = 124;
            this.numericUpDownInputP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownInputP2.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownInputP2.ValueChanged += new System.EventHandler(this.textBoxUnit_TextChanged);
            // 
            // labelInputP1Unit
            // 
            this.labelInputP1Unit.AutoSize = true;
            this.labelInputP1Unit.Enabled = false;
            this.labelInputP1Unit.Location = new System.Drawing.Point(152, 114);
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
            this.labelP1.Size = new System.Drawing.Size(59, 13);
            this.labelP1.TabIndex = 117;
            this.labelP1.Text = "Start Scale";
            // 
            // numericUpDownInputP1
            // 
            this.numericUpDownInputP1.Enabled = false;
            this.numericUpDownInputP1.Location = new System.Drawing.Point(72, 112);
            this.numericUpDownInputP1.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownInputP1.Name = "numericUpDownInputP1";
            this.numericUpDownInputP1.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownInputP1.TabIndex = 118;
            this.numericUpDownInputP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownInputP1.ValueChanged += new System.EventHandler(this.textBoxUnit_TextChanged);
            // 
            // groupBoxInputLoguic
            // 
            this.groupBoxInputLoguic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInputLoguic.Controls.Add(this.labelVRange);
            this.groupBoxInputLoguic.Controls.Add(this.labelARange);
            this.groupBoxInputLoguic.Controls.Add(this.radioButtonTension);
            this.groupBoxInputLoguic.Controls.Add(this.radioButtonCurrent);
            this.groupBoxInputLoguic.Controls.Add(this.numericUpDownMeasureFilter);
            this.groupBoxInputLoguic.Controls.Add(this.labelAinType);
            this.groupBoxInputLoguic.Controls.Add(this.labelMeasureFilter);
            this.groupBoxInputLoguic.Controls.Add(this.labelMeasureFilterUnit);
            this.groupBoxInputLoguic.Location = new System.Drawing.Point(3, 3);
            this.groupBoxInputLoguic.Name = "groupBoxInputLoguic";
            this.groupBoxInputLoguic.Size = new System.Drawing.Size(601, 108);
            this.groupBoxInputLoguic.TabIndex = 148;
            this.groupBoxInputLoguic.TabStop = false;
            this.groupBoxInputLoguic.Text = "Input Logic";
            // 
            // labelVRange
            // 
            this.labelVRange.AutoSize = true;
            this.labelVRange.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelVRange.Location = new System.Drawing.Point(230, 58);
            this.labelVRange.Name = "labelVRange";
            this.labelVRange.Size = new System.Drawing.Size(71, 13);
            this.labelVRange.TabIndex = 150;
            this.labelVRange.Text = "0..30 V range";
            // 
            // labelARange
            // 
            this.labelARange.AutoSize = true;
            this.labelARange.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelARange.Location = new System.Drawing.Point(230, 26);
            this.labelARange.Name = "labelARange";
            this.labelARange.Size = new System.Drawing.Size(79, 13);
            this.labelARange.TabIndex = 149;
            this.labelARange.Text = "0..20 mA range";
            // 
            // radioButtonTension
            // 
            this.radioButtonTension.AutoSize = true;
            this.radioButtonTension.Location = new System.Drawing.Point(117, 56);
            this.radioButtonTension.Name = "radioButtonTension";
            this.radioButtonTension.Size = new System.Drawing.Size(61, 17);
            this.radioButtonTension.TabIndex = 147;
            this.radioButtonTension.Text = "Voltage";
            this.radioButtonTension.UseVisualStyleBackColor = true;
            this.radioButtonTension.CheckedChanged += new System.EventHandler(this.radioButtonCurrent_CheckedChanged);
            // 
            // radioButtonCurrent
            // 
            this.radioButtonCurrent.AutoSize = true;
            this.radioButtonCurrent.Checked = true;
            this.radioButtonCurrent.Location = new System.Drawing.Point(117, 24);
            this.radioButtonCurrent.Name = "radioButtonCurrent";
            this.radioButtonCurrent.Size = new System.Drawing.Size(59, 17);
            this.radioButtonCurrent.TabIndex = 146;
            this.radioButtonCurrent.TabStop = true;
            this.radioButtonCurrent.Text = "Current";
            this.radioButtonCurrent.UseVisualStyleBackColor = true;
            this.radioButtonCurrent.CheckedChanged += new System.EventHandler(this.radioButtonCurrent_CheckedChanged);
            // 
            // numericUpDownMeasureFilter
            // 
            this.numericUpDownMeasureFilter.Location = new System.Drawing.Point(347, 56);
            this.numericUpDownMeasureFilter.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownMeasureFilter.Name = "numericUpDownMeasureFilter";
            this.numericUpDownMeasureFilter.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownMeasureFilter.TabIndex = 145;
            this.numericUpDownMeasureFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMeasureFilter.ValueChanged += new System.EventHandler(this.numericUpDownMeasureFilter_ValueChanged);
            // 
            // labelAinType
            // 
            this.labelAinType.AutoSize = true;
            this.labelAinType.Location = new System.Drawing.Point(12, 26);
            this.labelAinType.Name = "labelAinType";
            this.labelAinType.Size = new System.Drawing.Size(90, 13);
            this.labelAinType.TabIndex = 144;
            this.labelAinType.Text = "Analog Input type";
            // 
            // labelMeasureFilter
            // 
            this.labelMeasureFilter.AutoSize = true;
            this.labelMeasureFilter.Location = new System.Drawing.Point(344, 26);
            this.labelMeasureFilter.Name = "labelMeasureFilter";
            this.labelMeasureFilter.Size = new System.Drawing.Size(116, 13);
            this.labelMeasureFilter.TabIndex = 120;
            this.labelMeasureFilter.Text = "Measure Average Filter";
            // 
            // labelMeasureFilterUnit
            // 
            this.labelMeasureFilterUnit.AutoSize = true;
            this.labelMeasureFilterUnit.Location = new System.Drawing.Point(427, 58);
            this.labelMeasureFilterUnit.Name = "labelMeasureFilterUnit";
            this.labelMeasureFilterUnit.Size = new System.Drawing.Size(49, 13);
            this.labelMeasureFilterUnit.TabIndex = 121;
            this.labelMeasureFilterUnit.Text = "Seconds";
            // 
            // labelSampleTime
            // 
            this.labelSampleTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSampleTime.AutoSize = true;
            this.labelSampleTime.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelSampleTime.Location = new System.Drawing.Point(433, 369);
            this.labelSampleTime.Name = "labelSampleTime";
            this.labelSampleTime.Size = new System.Drawing.Size(171, 13);
            this.labelSampleTime.TabIndex = 148;
            this.labelSampleTime.Text = "The sample time is 50 milliseconds.";
            // 
            // AinDataInputLogic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxInputScaling);
            this.Controls.Add(this.groupBoxInputLoguic);
            this.Controls.Add(this.labelSampleTime);
            this.Name = "AinDataInputLogic";
            this.Size = new System.Drawing.Size(608, 388);
            this.groupBoxInputScaling.ResumeLayout(false);
            this.groupBoxInputScaling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP1)).EndInit();
            this.groupBoxInputLoguic.ResumeLayout(false);
            this.groupBoxInputLoguic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMeasureFilter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Variables declaration
        System.ComponentModel.IContainer components;
        private GroupBox groupBoxInputScaling;
        private GroupBox groupBoxInputLoguic;
        private RadioButton radioButtonTension;
        private RadioButton radioButtonCurrent;
        private NumericUpDown numericUpDownMeasureFilter;
        private Label labelAinType;
        private Label labelMeasureFilter;
        private Label labelMeasureFilterUnit;
        private Label labelScaled;
        private Label labelInput;
        private CheckBox checkBoxEnableUT;
        private Label labelScaledP2Unit;
        private Label labelScaledP1Unit;
        private Label labelScalingDesc;
        private Label labelDecimalPlaces;
        private Label labelScaledP2;
        private Label labelScaledP1;
        private NumericUpDown numericUpDownDecimalPlaces;
        private NumericUpDown numericUpDownScaledP2;
        private NumericUpDown numericUpDownScaledP1;
        private Label labelInputP2Unit;
        private Label labelP2;
        private NumericUpDown numericUpDownInputP2;
        private Label labelInputP1Unit;
        private Label labelP1;
        private NumericUpDown numericUpDownInputP1;
        private bool _loading = false;
        private bool _booted = false;
        private ComboBox textBoxUnit;
        private Label labelVRange;
        private Label labelARange;
        private Label labelSampleTime;
        private Label labelConv2;
        private Label labelConv1;
        private Label labelUnit;
        #endregion

        public AinDataInputLogic()
        {
            InitializeComponent();
        }

        public void ReadData()
        {
            this._loading = true;

            ShelfConfigAinData data = (ShelfConfigAinData)_Data;

            radioButtonTension.Checked = data.Params.GetValueBoolean("AIN.FLG.V");
            if (data.Params.GetValueBoolean("AIN.FLG.FILTER"))
            {
                uint v = 1;
                if (data.Params.GetValueBoolean("AIN.FLG.FILTER.0"))
                {
                    v++;
                }
                if (data.Params.GetValueBoolean("AIN.FLG.FILTER.1"))
                {
                    v += 2;
                }

                numericUpDownMeasureFilter.Value = v;
            }

            checkBoxEnableUT.Checked = data.Params.GetValueBoolean("AIN.FLG.UT");
            numericUpDownDecimalPlaces.Value = data.Params.GetValueU32("AIN.CFG.UT.DIGITS");
            int Decimals = (int)numericUpDownDecimalPlaces.Value;

            if (checkBoxEnableUT.Checked)
            {
                decimal adSp1 = (decimal)(int)data.Params.GetValueU32("AIN.SET.P1.VALUE");
                decimal adSp2 = (decimal)(int)data.Params.GetValueU32("AIN.SET.P2.VALUE");

                decimal adIp1 = (decimal)data.Params.GetValueS32("AIN.SET.P1.MEAS");
                decimal adIp2 = (decimal)data.Params.GetValueS32("AIN.SET.P2.MEAS");

                numericUpDownScaledP1.Value = adSp1 / (decimal)Math.Pow(10.0, (double)numericUpDownDecimalPlaces.Value);
                numericUpDownScaledP2.Value = adSp2 / (decimal)Math.Pow(10.0, (double)numericUpDownDecimalPlaces.Value);
                
                this.setScaled(0, adIp1);
                this.setScaled(1, adIp2);
            }

            PointVariable val = data.ObjectReference.GetPointVariable("VAL");
            if (val != null && val.ValueUnit != null)
            {
                textBoxUnit.Text = val.ValueUnit;
                updateScaledUnits(val.ValueUnit);
            }

            this._loading = false;
        }

        public void Defaults()
        {
            textBoxUnit.Items.Clear();
            textBoxUnit.Items.AddRange(_ProjectManager.EasyProject.CurrentDocument.Units);

            this.textBoxUnit.Text = "mA";
            this.numericUpDownDecimalPlaces.Value = 2;
            this.numericUpDownScaledP1.Value = 4;
            this.numericUpDownScaledP2.Value = 20;
            this.numericUpDownInputP1.Value = 4000;
            this.numericUpDownInputP2.Value = 20000;
            this.checkBoxEnableUT.Checked = true;
            this.checkBoxEnableUT.Visible = false;

            this._loading = false;
            this._booted = true;

            UpdateConvLabels();

            checkBoxEnableUT_CheckedChanged(this.checkBoxEnableUT, null);
        }

        public void WriteData()
        {
            if (this._loading)
            {
                return;
            }

            ShelfConfigAinData data = (ShelfConfigAinData)this._Data;

            data.Params.SetValueBoolean("AIN.FLG.V", this.radioButtonTension.Checked);
            switch ((int)numericUpDownMeasureFilter.Value)
            {
                case 0:
                    data.Params.SetValueBoolean("AIN.FLG.FILTER", false);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.0", false);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.1", false);
                    break;
                case 1:
                    data.Params.SetValueBoolean("AIN.FLG.FILTER", true);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.0", false);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.1", false);
                    break;
                case 2:
                    data.Params.SetValueBoolean("AIN.FLG.FILTER", true);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.0", true);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.1", false);
                    break;
                case 3:
                    data.Params.SetValueBoolean("AIN.FLG.FILTER", true);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.0", false);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.1", true);
                    break;
                case 4:
                    data.Params.SetValueBoolean("AIN.FLG.FILTER", true);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.0", true);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.1", true);
                    break;
                default:
                    data.Params.SetValueBoolean("AIN.FLG.FILTER", false);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.0", false);
                    data.Params.SetValueBoolean("AIN.FLG.FILTER.1", false);
                    break;
            }

            data.Params.SetValueBoolean("AIN.FLG.UT", this.checkBoxEnableUT.Checked);
            data.Params.SetValueU32("AIN.CFG.UT.DIGITS", (uint)this.numericUpDownDecimalPlaces.Value);
            int Decimals = (int)numericUpDownDecimalPlaces.Value;
            decimal Mult = (decimal)Math.Pow(10.0, (double)Decimals);
            data.Params.SetValueS32("AIN.SET.P1.MEAS", (int)this.getScaled(0));
            data.Params.SetValueS32("AIN.SET.P2.MEAS", (int)this.getScaled(1));
            data.Params.SetValueS32("AIN.SET.P1.VALUE", (int)(this.numericUpDownScaledP1.Value * Mult));
            data.Params.SetValueS32("AIN.SET.P2.VALUE", (int)(this.numericUpDownScaledP2.Value * Mult));

            if (checkBoxEnableUT.Checked)
            {
                if (textBoxUnit.Text != null && textBoxUnit.Text != String.Empty)
                {
                    writeUnits(Decimals, this.textBoxUnit.Text, data.ObjectReference);
                }
                else
                {
                    writeUnits(Decimals, "Unit", data.ObjectReference);
                }
            }
            else
            {
                if (this.radioButtonTension.Checked)
                {
                    writeUnits(0, "mV", data.ObjectReference);
                }
                else
                {
                    writeUnits(0, "µA", data.ObjectReference);
                }
            }
        }

        private decimal getScaled(int Val)
        {
            if (Val == 0)
            {
                return this.numericUpDownInputP1.Value * (decimal)(this.radioButtonCurrent.Checked ? 1 : 1);
            }
            else
            {
                return this.numericUpDownInputP2.Value * (decimal)(this.radioButtonCurrent.Checked ? 1 : 1);
            }
        }

        private void setScaled(int Val, decimal Value)
        {
            if (Val == 0)
            {
                this.numericUpDownInputP1.Value = Value / (decimal)(this.radioButtonCurrent.Checked ? 1 : 1);
            }
            else
            {
                this.numericUpDownInputP2.Value = Value / (decimal)(this.radioButtonCurrent.Checked ? 1 : 1);
            }
        }

        private void UpdateConvLabels()
        {
            if (this.radioButtonCurrent.Checked)
            {
                this.labelConv1.Text = String.Format("= {0} mA", this.getScaled(0) / 1000);
                this.labelConv2.Text = String.Format("= {0} mA", this.getScaled(1) / 1000);
            }
            else
            {
                this.labelConv1.Text = String.Format("= {0} V", this.getScaled(0) / 1000);
                this.labelConv2.Text = String.Format("= {0} V", this.getScaled(1) / 1000);
            }

        }

        private void writeUnits(int decimals, string unit, RtuObject obj)
        {
            if (obj != null)
            {
                PointVariable variable;

                variable = obj.GetPointVariable("VAL");
                writeVariablesUnits(variable, decimals, unit);

                variable = obj.GetPointVariable("AVG");
                writeVariablesUnits(variable, decimals, unit);

                variable = obj.GetPointVariable("MIN");
                writeVariablesUnits(variable, decimals, unit);

                variable = obj.GetPointVariable("MAX");
                writeVariablesUnits(variable, decimals, unit);
            }
        }

        private void writeVariablesUnits(PointVariable variable, int decimals, string unit)
        {
            variable.ValueUnit = unit;
            variable.ValueDecimalPlaces = decimals;
        }

        private void numericUpDownMeasureFilter_ValueChanged(object sender, EventArgs e)
        {
            this.WriteData();
        }

        private void radioButtonCurrent_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonTension.Checked)
            {
                this.updateInputUnits("mV");
                if (!checkBoxEnableUT.Checked)
                {
                    this.updateScaledUnits("mV");
                }
                this.numericUpDownDecimalPlaces.Value = 2;
                this.numericUpDownInputP1.Value = 0;
                this.numericUpDownInputP2.Value = 10000;
                this.numericUpDownScaledP1.Value = 0;
                this.numericUpDownScaledP2.Value = 10;
                this.textBoxUnit.Text = "V";
            }
            else
            {
                numericUpDownDecimalPlaces.Value = 2;
                this.updateInputUnits("µA");
                if (!checkBoxEnableUT.Checked)
                {
                    this.updateScaledUnits("µA");
                }
                this.numericUpDownInputP1.Value = 4000;
                this.numericUpDownInputP2.Value = 20000;
                this.numericUpDownScaledP1.Value = 4;
                this.numericUpDownScaledP2.Value = 20;
                this.textBoxUnit.Text = "mA";
            }

            this.WriteData();
        }

        private void radioButtonTension_CheckedChanged(object sender, EventArgs e)
        {
            this.WriteData();
        }

        private void updateScaledUnits(string unit)
        {
            this.labelScaledP1Unit.Text = unit;
            this.labelScaledP2Unit.Text = unit;
        }

        private void updateInputUnits(string unit)
        {
            this.labelInputP1Unit.Text = unit;
            this.labelInputP2Unit.Text = unit;
        }

        private void checkBoxEnableUT_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;

            if (cb.Checked)
            {
                labelP1.Enabled = true;
                numericUpDownInputP1.Enabled = true;
                labelInputP1Unit.Enabled = true;
                labelScaledP1.Enabled = true;
                numericUpDownScaledP1.Enabled = true;
                labelScaledP1Unit.Enabled = true;

                labelP2.Enabled = true;
                numericUpDownInputP2.Enabled = true;
                labelInputP2Unit.Enabled = true;
                labelScaledP2.Enabled = true;
                numericUpDownScaledP2.Enabled = true;
                labelScaledP2Unit.Enabled = true;

                labelScalingDesc.Enabled = true;
                labelInput.Enabled = true;
                labelScaled.Enabled = true;

                textBoxUnit.Enabled = true;
                labelDecimalPlaces.Enabled = true;
                numericUpDownDecimalPlaces.Enabled = true;
                if (textBoxUnit.Text != null && textBoxUnit.Text != String.Empty)
                {
                   this.updateScaledUnits(textBoxUnit.Text);
                }
            }
            else
            {
                labelP1.Enabled = false;
                numericUpDownInputP1.Enabled = false;
                labelInputP1Unit.Enabled = false;
                labelScaledP1.Enabled = false;
                numericUpDownScaledP1.Enabled = false;
                labelScaledP1Unit.Enabled = false;

                labelP2.Enabled = false;
                numericUpDownInputP2.Enabled = false;
                labelInputP2Unit.Enabled = false;
                labelScaledP2.Enabled = false;
                numericUpDownScaledP2.Enabled = false;
                labelScaledP2Unit.Enabled = false;

                labelScalingDesc.Enabled = false;
                labelInput.Enabled = false;
                labelScaled.Enabled = false;

                textBoxUnit.Enabled = false;
                labelDecimalPlaces.Enabled = false;
                numericUpDownDecimalPlaces.Value = 0;
                numericUpDownDecimalPlaces.Enabled = false;
                if (textBoxUnit.Text == null || textBoxUnit.Text == String.Empty)
                {
                    textBoxUnit.Text = "Unit";
                }
                if (this.radioButtonTension.Checked)
                {
                    this.numericUpDownInputP1.Value = 0;
                    this.numericUpDownScaledP1.Value = 0;
                    this.numericUpDownInputP2.Value = 20;
                    this.numericUpDownScaledP2.Value = 20;
                    this.updateScaledUnits("mV");
                }
                else
                {
                    this.numericUpDownInputP1.Value = 0;
                    this.numericUpDownScaledP1.Value = 0;
                    this.numericUpDownInputP2.Value = 20;
                    this.numericUpDownScaledP2.Value = 20;
                    this.updateScaledUnits("µA");
                }
            }

            this.WriteData();
        }

        private void updateNumericUpDownDecimals(NumericUpDown ctrl, int decimals, decimal max, decimal min)
        {
            if (decimals != ctrl.DecimalPlaces)
            {
                decimal nOldValue = ctrl.Value * (decimal)Math.Pow(10, ctrl.DecimalPlaces - decimals);
                ctrl.DecimalPlaces = decimals;
                ctrl.Maximum = max;
                ctrl.Minimum = min;
                if (nOldValue >= min && nOldValue <= max)
                {
                    ctrl.Value = nOldValue;
                }
            }
        }

        private void updateDecimals(int decimals)
        {
            decimal nMax = (decimal)SEAL.MAX_ADC_VALUE / (decimal)Math.Pow(10, (double)decimals);
            decimal nMin = (decimal)SEAL.MIN_ADC_VALUE / (decimal)Math.Pow(10, (double)decimals);

            updateNumericUpDownDecimals(this.numericUpDownScaledP1, decimals, nMax, nMin);
            updateNumericUpDownDecimals(this.numericUpDownScaledP2, decimals, nMax, nMin);
        }

        private void textBoxUnit_Leave(object sender, EventArgs e)
        {
            ComboBox text = ((ComboBox)sender);
            if (text.Text != null)
            {
                updateScaledUnits(text.Text);
            }

            this.WriteData();
        }

        private void numericUpDownDecimalPlaces_ValueChanged(object sender, EventArgs e)
        {
            updateDecimals((int)numericUpDownDecimalPlaces.Value);
            this.WriteData();
        }

        private void textBoxUnit_TextChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                var cmbBox = (ComboBox)sender;
                if (cmbBox.Text != null)
                {
                    updateScaledUnits(cmbBox.Text);
                }
            }
            UpdateConvLabels();

            this.WriteData();
        }
    }
}
