using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.DataForms {
    public class DinDataPulseWeight : DataSnippet, IDataSnippet {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBoxPulseWeight = new System.Windows.Forms.GroupBox();
            this.textBoxUnit = new System.Windows.Forms.ComboBox();
            this.labelCounterRange = new System.Windows.Forms.Label();
            this.labelCounterRangeMessage = new System.Windows.Forms.Label();
            this.labelDecimalPlaces = new System.Windows.Forms.Label();
            this.numericUpDownDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnableUT = new System.Windows.Forms.CheckBox();
            this.labelPulseUnit = new System.Windows.Forms.Label();
            this.numericUpDownPulseWeight = new System.Windows.Forms.NumericUpDown();
            this.labelPulseWeight = new System.Windows.Forms.Label();
            this.groupBoxPulseWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWeight)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPulseWeight
            // 
            this.groupBoxPulseWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxPulseWeight.Controls.Add(this.textBoxUnit);
            this.groupBoxPulseWeight.Controls.Add(this.labelCounterRange);
            this.groupBoxPulseWeight.Controls.Add(this.labelCounterRangeMessage);
            this.groupBoxPulseWeight.Controls.Add(this.labelDecimalPlaces);
            this.groupBoxPulseWeight.Controls.Add(this.numericUpDownDecimalPlaces);
            this.groupBoxPulseWeight.Controls.Add(this.checkBoxEnableUT);
            this.groupBoxPulseWeight.Controls.Add(this.labelPulseUnit);
            this.groupBoxPulseWeight.Controls.Add(this.numericUpDownPulseWeight);
            this.groupBoxPulseWeight.Controls.Add(this.labelPulseWeight);
            this.groupBoxPulseWeight.Location = new System.Drawing.Point(3, 3);
            this.groupBoxPulseWeight.Name = "groupBoxPulseWeight";
            this.groupBoxPulseWeight.Size = new System.Drawing.Size(399, 110);
            this.groupBoxPulseWeight.TabIndex = 18;
            this.groupBoxPulseWeight.TabStop = false;
            this.groupBoxPulseWeight.Text = "Pulse Weight";
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.FormattingEnabled = true;
            this.textBoxUnit.Items.AddRange(new object[] {
            "A",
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
            this.textBoxUnit.Location = new System.Drawing.Point(141, 26);
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new System.Drawing.Size(100, 21);
            this.textBoxUnit.TabIndex = 190;
            this.textBoxUnit.Text = "Unit";
            this.textBoxUnit.SelectedIndexChanged += new System.EventHandler(this.textBoxUnit_Leave);
            this.textBoxUnit.Leave += new System.EventHandler(this.textBoxUnit_Leave);
            // 
            // labelCounterRange
            // 
            this.labelCounterRange.AutoSize = true;
            this.labelCounterRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCounterRange.Location = new System.Drawing.Point(18, 87);
            this.labelCounterRange.Name = "labelCounterRange";
            this.labelCounterRange.Size = new System.Drawing.Size(79, 13);
            this.labelCounterRange.TabIndex = 189;
            this.labelCounterRange.Text = "Counter Range";
            // 
            // labelCounterRangeMessage
            // 
            this.labelCounterRangeMessage.BackColor = System.Drawing.SystemColors.Control;
            this.labelCounterRangeMessage.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelCounterRangeMessage.Location = new System.Drawing.Point(152, 83);
            this.labelCounterRangeMessage.Name = "labelCounterRangeMessage";
            this.labelCounterRangeMessage.Size = new System.Drawing.Size(176, 20);
            this.labelCounterRangeMessage.TabIndex = 188;
            this.labelCounterRangeMessage.Text = "1 - 999999999";
            this.labelCounterRangeMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDecimalPlaces
            // 
            this.labelDecimalPlaces.AutoSize = true;
            this.labelDecimalPlaces.Enabled = false;
            this.labelDecimalPlaces.Location = new System.Drawing.Point(268, 29);
            this.labelDecimalPlaces.Name = "labelDecimalPlaces";
            this.labelDecimalPlaces.Size = new System.Drawing.Size(80, 13);
            this.labelDecimalPlaces.TabIndex = 158;
            this.labelDecimalPlaces.Text = "Decimal Places";
            // 
            // numericUpDownDecimalPlaces
            // 
            this.numericUpDownDecimalPlaces.Enabled = false;
            this.numericUpDownDecimalPlaces.Location = new System.Drawing.Point(353, 27);
            this.numericUpDownDecimalPlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownDecimalPlaces.Name = "numericUpDownDecimalPlaces";
            this.numericUpDownDecimalPlaces.Size = new System.Drawing.Size(33, 20);
            this.numericUpDownDecimalPlaces.TabIndex = 159;
            this.numericUpDownDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDecimalPlaces.ValueChanged += new System.EventHandler(this.numericUpDownDecimalPlaces_ValueChanged_1);
            this.numericUpDownDecimalPlaces.VisibleChanged += new System.EventHandler(this.numericUpDownDecimalPlaces_ValueChanged);
            // 
            // checkBoxEnableUT
            // 
            this.checkBoxEnableUT.AutoSize = true;
            this.checkBoxEnableUT.Location = new System.Drawing.Point(21, 28);
            this.checkBoxEnableUT.Name = "checkBoxEnableUT";
            this.checkBoxEnableUT.Size = new System.Drawing.Size(108, 17);
            this.checkBoxEnableUT.TabIndex = 156;
            this.checkBoxEnableUT.Text = "Convert Pulse To";
            this.checkBoxEnableUT.UseVisualStyleBackColor = true;
            this.checkBoxEnableUT.CheckedChanged += new System.EventHandler(this.checkBoxEnableUT_CheckedChanged);
            // 
            // labelPulseUnit
            // 
            this.labelPulseUnit.AutoSize = true;
            this.labelPulseUnit.Enabled = false;
            this.labelPulseUnit.Location = new System.Drawing.Point(334, 62);
            this.labelPulseUnit.Name = "labelPulseUnit";
            this.labelPulseUnit.Size = new System.Drawing.Size(26, 13);
            this.labelPulseUnit.TabIndex = 155;
            this.labelPulseUnit.Text = "Unit";
            // 
            // numericUpDownPulseWeight
            // 
            this.numericUpDownPulseWeight.DecimalPlaces = 4;
            this.numericUpDownPulseWeight.Enabled = false;
            this.numericUpDownPulseWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numericUpDownPulseWeight.Location = new System.Drawing.Point(208, 60);
            this.numericUpDownPulseWeight.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            262144});
            this.numericUpDownPulseWeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numericUpDownPulseWeight.Name = "numericUpDownPulseWeight";
            this.numericUpDownPulseWeight.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPulseWeight.TabIndex = 6;
            this.numericUpDownPulseWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPulseWeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPulseWeight.ValueChanged += new System.EventHandler(this.numericUpDownPulseWeight_ValueChanged);
            // 
            // labelPulseWeight
            // 
            this.labelPulseWeight.AutoSize = true;
            this.labelPulseWeight.Enabled = false;
            this.labelPulseWeight.Location = new System.Drawing.Point(18, 62);
            this.labelPulseWeight.Name = "labelPulseWeight";
            this.labelPulseWeight.Size = new System.Drawing.Size(70, 13);
            this.labelPulseWeight.TabIndex = 7;
            this.labelPulseWeight.Text = "Pulse Weight";
            // 
            // DinDataPulseWeight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPulseWeight);
            this.Name = "DinDataPulseWeight";
            this.Size = new System.Drawing.Size(405, 122);
            this.groupBoxPulseWeight.ResumeLayout(false);
            this.groupBoxPulseWeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBoxPulseWeight;
        private Label labelCounterRange;
        private Label labelCounterRangeMessage;
        private Label labelDecimalPlaces;
        private NumericUpDown numericUpDownDecimalPlaces;
        private CheckBox checkBoxEnableUT;
        private Label labelPulseUnit;
        private NumericUpDown numericUpDownPulseWeight;
        private Label labelPulseWeight;
        private bool _ignoreDecimalPlacesChanges;
        private bool _ignorePulseWeightChanges;
        private ComboBox textBoxUnit;
        private bool _booted = false;
        private bool _loading = true;

        public DinDataPulseWeight() {
            InitializeComponent();
        }

        public void ReadData() {
            _loading = true;

            ShelfConfigDinData dataItem = (ShelfConfigDinData)_Data;
            int decimalPlaces = dataItem.Params.GetValueS32("DIN.CFG.UT.DIGITS");
            numericUpDownDecimalPlaces.Value = decimalPlaces;
            checkBoxEnableUT.Checked = dataItem.Params.GetValueBoolean("DIN.FLG.UT");

            decimal d = (decimal)Math.Pow(10, decimalPlaces);
            decimal n;

            if (dataItem.Params.ContainsValue("DIN.VALUE.M")) {
                n = (decimal)dataItem.Params.GetValueS32("DIN.VALUE.M") / d / SEAL.WEIGHT_MUL;
                if (n > numericUpDownPulseWeight.Maximum) {
                    numericUpDownPulseWeight.Value = numericUpDownPulseWeight.Maximum;
                } else if (n < numericUpDownPulseWeight.Minimum) {
                    numericUpDownPulseWeight.Value = numericUpDownPulseWeight.Minimum;
                } else {
                    numericUpDownPulseWeight.Value = n;
                }
            }
            Points.PointVariable tot = dataItem.ObjectReference.GetPointVariable("TOT");
            if ((tot != null) && (tot.ValueUnit != null)) {
                textBoxUnit.Text = tot.ValueUnit;
                updatePulseUnits(tot.ValueUnit);
            }
            if (!_booted) {
                textBoxUnit.Items.Clear();
                textBoxUnit.Items.AddRange(_ProjectManager.EasyProject.CurrentDocument.Units);
                _booted = true;
            }

            _loading = false;
        }

        public void WriteData() {
            if (_Data == null || _loading) return;
            ShelfConfigDinData dataItem = (ShelfConfigDinData)_Data;
            dataItem.Params.SetValueBoolean("DIN.FLG.UT", checkBoxEnableUT.Checked);
            dataItem.Params.SetValueU32("DIN.CFG.UT.DIGITS", (uint)numericUpDownDecimalPlaces.Value);
            int decimalPlaces = (int)numericUpDownDecimalPlaces.Value;
            decimal m = (decimal)Math.Pow(10, decimalPlaces);
            dataItem.Params.SetValueS32("DIN.VALUE.M", (int)(numericUpDownPulseWeight.Value * SEAL.WEIGHT_MUL * m));
            if (checkBoxEnableUT.Checked) {
                if ((textBoxUnit.Text != null) && (textBoxUnit.Text != string.Empty)) {
                    writeUnits(decimalPlaces, textBoxUnit.Text, dataItem);
                } else {
                    writeUnits(decimalPlaces, "Unit", dataItem);
                }
            } else {
                writeUnits(0, "Pulses", dataItem);
            }
        }

        private void writeUnits(int decimals, string unit, ShelfConfigDinData _data) {
            RtuObject parent = _data.ObjectReference;
            if (parent != null) {
                writeVariablesUnits(parent.GetPointVariable("TOT"), decimals, unit);
                writeVariablesUnits(parent.GetPointVariable("CNT"), decimals, unit);
                writeVariablesUnits(parent.GetPointVariable("DELTA"), decimals, unit);
            }
        }

        private void writeVariablesUnits(Points.PointVariable variable, int decimals, string unit) {
            variable.ValueUnit = unit;
            variable.ValueDecimalPlaces = decimals;
        }

        private void textBoxUnit_Leave(object sender, EventArgs e) {
            ComboBox textBox = (ComboBox)sender;
            if (textBox.Text != null) {
                updatePulseUnits(textBox.Text);
            }
            WriteData();
        }

        private void updatePulseUnits(string unit) {
            labelPulseUnit.Text = unit;
        }

        private void numericUpDownDecimalPlaces_ValueChanged(object sender, EventArgs e) {
            if (_ignoreDecimalPlacesChanges) {
                _ignoreDecimalPlacesChanges = false;
            } else {
                updateDecimals((int)numericUpDownDecimalPlaces.Value);
                updateCounterRange();
            }
            WriteData();
        }

        private void updateDecimals(int decimals) {
            updateWeightUpDownDecimals(numericUpDownPulseWeight, decimals + 4);
        }

        private void updateWeightUpDownDecimals(NumericUpDown ctrl, int decimals) {
            if (decimals != ctrl.DecimalPlaces) {
                decimal value = ctrl.Value * (decimal)Math.Pow(10, ctrl.DecimalPlaces - decimals);
                ctrl.Value = 1;
                decimal max = 999999999 / (decimal)Math.Pow(10, decimals);
                decimal min = 1 / (decimal)Math.Pow(10, decimals);
                decimal increment = 1 / (decimal)Math.Pow(10, decimals);
                ctrl.DecimalPlaces = decimals;
                ctrl.Maximum = max;
                ctrl.Minimum = min;
                if (value > max) {
                    ctrl.Value = max;
                } else if (value < min) {
                    ctrl.Value = min;
                } else {
                    ctrl.Value = value;
                }
                ctrl.Increment = increment;
            }
        }

        private void updateCounterRange() {
            int decimalPlaces = (int)numericUpDownDecimalPlaces.Value;
            decimal d = (decimal)Math.Pow(10, decimalPlaces);
            int m = (int)(numericUpDownPulseWeight.Value * d * SEAL.WEIGHT_MUL);
            int low, high;
            if (m > SEAL.WEIGHT_MUL) {
                low = 1;
                high = unitToCounter(SEAL.MAX_CNT_VALUE, m);
                if (high < SEAL.MAX_CNT_VALUE) {
                    labelCounterRangeMessage.Text = "OVR. " + low.ToString() + "-" + high.ToString();
                } else {
                    labelCounterRangeMessage.Text = low.ToString() + "-" + high.ToString();
                }
            } else if (m < SEAL.WEIGHT_MUL) {
                low = unitToCounter(1, m);
                high = SEAL.MAX_CNT_VALUE;
                if (low > 1) {
                    labelCounterRangeMessage.Text = "UND. " + low.ToString() + "-" + high.ToString();
                } else {
                    labelCounterRangeMessage.Text = low.ToString() + "-" + high.ToString();
                }
            } else {
                low = 1;
                high = SEAL.MAX_CNT_VALUE;
                labelCounterRangeMessage.Text = low.ToString() + "-" + high.ToString();
            }
        }
        
        private int unitToCounter(int unit, int m) {
            long counter = unit * 10000L;
            counter = counter + (m / 2);
            counter = counter / m;
            return (int)counter;
        }

        private void numericUpDownPulseWeight_ValueChanged(object sender, EventArgs e) {
            if (_ignorePulseWeightChanges) {
                _ignorePulseWeightChanges = false;
            } else {
                updateCounterRange();
            }
            WriteData();
        }

        private void checkBoxEnableUT_CheckedChanged(object sender, EventArgs e) {
            CheckBox checkBox = (CheckBox)sender;
            if (checkBox.Checked) {
                textBoxUnit.Enabled = true;
                labelDecimalPlaces.Enabled = true;
                numericUpDownDecimalPlaces.Enabled = true;
                labelPulseWeight.Enabled = true;
                numericUpDownPulseWeight.Enabled = true;
                labelPulseUnit.Enabled = true;
                if ((textBoxUnit.Text != null) && (textBoxUnit.Text != string.Empty)) {
                    updatePulseUnits(textBoxUnit.Text);
                }
            } else {
                textBoxUnit.Enabled = false;
                labelDecimalPlaces.Enabled = false;
                numericUpDownDecimalPlaces.Value = 0;
                numericUpDownDecimalPlaces.Enabled = false;
                labelPulseWeight.Enabled = false;
                numericUpDownPulseWeight.Enabled = false;
                labelPulseUnit.Enabled = false;
                if ((textBoxUnit.Text == null) || (textBoxUnit.Text == string.Empty)) {
                    textBoxUnit.Text = "Unit";
                }
            }
            WriteData();
        }

        private void numericUpDownDecimalPlaces_ValueChanged_1(object sender, EventArgs e) {
            if (_ignoreDecimalPlacesChanges) {
                _ignoreDecimalPlacesChanges = false;
            } else {
                updateDecimals((int)numericUpDownDecimalPlaces.Value);
                updateCounterRange();
            }
            WriteData();
        }
    }
}
