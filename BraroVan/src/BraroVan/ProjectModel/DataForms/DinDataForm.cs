/*
 * A dialog that edits one digital input's settings, held in a ShelfConfigDinData, together with
 * the NPN flag shared by every input in the CFG.SYS data. The constructor picks a starting tab and
 * calls readData, which loads the stored integers into the controls. APPLY marks the project
 * modified, calls DoCommand and then writeData, which scales the control values back into
 * integers. Counts and thresholds are stored multiplied by 10^decimals, and the pulse weight is
 * also multiplied by SEAL.WEIGHT_MUL. The event handlers enable or disable control groups, keep
 * the unit labels in step, and rescale the controls when the decimal count changes. CANCEL, APPLY
 * and FormClosed all drop the three references so the form holds nothing after closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BraroVan.RtuModel;
using BraroVan.ProjectModel.Points;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel;
using BraroVan.Properties;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class DinDataForm : Form
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Riferimento al progetto.
        /// </summary>
        private ProjectManager _project;

        /// <summary>
        /// Riferimento ai dati portati dalla maschera.
        /// </summary>
        private ShelfConfigDinData _data;

        /// <summary>
        /// Riferimento ai dati del datalogger (CFG.LOG).
        /// </summary>
        private IProjectData _dataLOG;

        /// <summary>
        /// Flag dichiara lo stato di abilitazione del datalogger.
        /// </summary>
        private Boolean _logEnabled;

        /// <summary>
        /// When set, the next ValueChanged of the decimal-places control is skipped once and the
        /// flag is cleared again.
        /// </summary>
        private Boolean _ignoreDecimalPlacesChanges;

        /// <summary>
        /// Same one-shot skip as the flag above, but for ValueChanged of the pulse-weight control.
        /// </summary>
        private Boolean _ignorePulseWeightChanges;
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Costruttore del form.
        /// </summary>
        /// <param name="data"></param>
        public DinDataForm(ProjectManager project, ShelfConfigDinData data, int idx)
        {
            // Must run first so the tab control exists before SelectedIndex is assigned below.
            InitializeComponent();

            // idx chooses the opening tab. 0, 1 and any unlisted value open General; 2, 3, 5, 6
            // and 7 open Alerts; 4 opens Flow & Work Time.
            switch (idx)
            {
                case 0:
                case 1: tabControlOptions.SelectedIndex = 0; break;
                case 2:
                case 3:
                case 5:
                case 6:
                case 7: tabControlOptions.SelectedIndex = 1; break;
                case 4: tabControlOptions.SelectedIndex = 2; break;
                default: tabControlOptions.SelectedIndex = 0; break;
            }


            //Inizializzo il riferimento al progetto
            _project = project;

            // Copia del riferimento ai dati passati dal TreeView
            _data = data;

            // Riferimento ai dati del datalogger
            _dataLOG = _project.GetData("CFG.LOG");

            //Visualizzo i dati con cui inizializzare la maschera
            if ((_data != null) && (_dataLOG != null))
            {
                // Runs only when both the input data and the CFG.LOG data were found; otherwise
                // the controls keep their designer defaults.
                readData();
            }
        }

        #endregion

        #region INTERNAL METHODS

        /// <summary>
        /// Converts a pulse count to units by multiplying by the scaled weight m in 64-bit
        /// arithmetic, so the product cannot overflow int. It then adds a fixed 5000 before the
        /// integer division by SEAL.WEIGHT_MUL.
        /// </summary>
        private int counterToUnit(int count, int m)
        {
            long unit = ((long)count) * ((long)m);

            unit = unit + 5000; // For rounding
            unit = unit / SEAL.WEIGHT_MUL;

            return (int)unit;
        }

        /// <summary>
        /// Inverse of counterToUnit: unit times SEAL.WEIGHT_MUL divided by m, rounded to nearest by
        /// adding m/2. With m = 2*WEIGHT_MUL and unit = 5, this gives (5W + W) / 2W = 3.
        /// </summary>
        private int unitToCounter(int unit, int m)
        {
            long v = (long)unit * SEAL.WEIGHT_MUL;

            v = v + m / 2; // For rounding
            v = v / m;

            return (int)v;
        }

        /// <summary>
        /// Rescales a weight control to a new decimal count while keeping its stored integer
        /// unchanged. Nothing happens when the count is already the same.
        /// </summary>
        private void updateWeightUpDownDecimals(NumericUpDown ctrl, int decimals)
        {
            if (decimals != ctrl.DecimalPlaces)
            {
                decimal maximum;
                decimal minimum;
                decimal increment;

                // The displayed value shifts by the change in decimals. At 4 places a value of 1.5
                // becomes 0.15 at 5 places, because writeData multiplies by a p that is ten times
                // larger.
                decimal v = ctrl.Value * (decimal)Math.Pow(10, ctrl.DecimalPlaces - decimals);

                // Parks the value at 1, which lies inside both the old and the new limits, so the
                // Maximum and Minimum assignments below do not clamp or move it. The rescaled v is
                // then clamped explicitly.
                ctrl.Value = 1;

                // For 4 decimals this gives a maximum of 99999.9999 and a minimum and step of
                // 0.0001.
                maximum = 999999999 / (decimal)Math.Pow(10, decimals);
                minimum = 1 / (decimal)Math.Pow(10, decimals);
                increment = 1 / (decimal)Math.Pow(10, decimals);

                ctrl.DecimalPlaces = decimals;
                ctrl.Maximum = maximum;
                ctrl.Minimum = minimum;

                // Clamps the rescaled value into the new limits instead of letting an out-of-range
                // assignment fail.
                if (v > maximum)
                {
                    ctrl.Value = maximum;
                }
                else if (v < minimum)
                {
                    ctrl.Value = minimum;
                }
                else
                {
                    ctrl.Value = v;
                }

                ctrl.Increment = increment;
            }
        }

        /// <summary>
        /// Same rescaling as for the weight control, but bounded by SEAL.MAX_CNT_VALUE and with
        /// zero allowed as the minimum.
        /// </summary>
        private void updateThresholdUpDownDecimals(NumericUpDown ctrl, int decimals)
        {
            if (decimals != ctrl.DecimalPlaces)
            {
                decimal maximum;
                decimal minimum;
                decimal increment;

                // Going from 0 to 2 decimals turns 250 into 2.50, so value times p stays 250 when
                // it is written.
                decimal v = ctrl.Value * (decimal)Math.Pow(10, ctrl.DecimalPlaces - decimals);

                ctrl.Value = 1;

                maximum = SEAL.MAX_CNT_VALUE / (decimal)Math.Pow(10, decimals);
                minimum = 0 / (decimal)Math.Pow(10, decimals);
                increment = 1 / (decimal)Math.Pow(10, decimals);

                ctrl.DecimalPlaces = decimals;
                ctrl.Maximum = maximum;
                ctrl.Minimum = minimum;

                if (v > maximum)
                {
                    ctrl.Value = maximum;
                }
                else if (v < minimum)
                {
                    ctrl.Value = minimum;
                }
                else
                {
                    ctrl.Value = v;
                }

                ctrl.Increment = increment;
            }
        }

        /// <summary>
        /// The weight control always carries four more decimals than the thresholds. This matches
        /// the designer default of 4 places when decimals is 0.
        /// </summary>
        private void updateDecimals(int decimals)
        {
            updateWeightUpDownDecimals(numericUpDownPulseWeight, decimals + 4);
            updateThresholdUpDownDecimals(numericUpDownTotalThreshold, decimals);
            updateThresholdUpDownDecimals(numericUpDownPartialThreshold, decimals);
            updateThresholdUpDownDecimals(numericUpDownDeltaThreshold, decimals);
        }

        /// <summary>
        /// Shows which raw pulse counts the current weight can represent. m is the same integer
        /// that writeData stores as DIN.VALUE.M.
        /// </summary>
        private void updateCounterRange()
        {
            int decimals = (int)numericUpDownDecimalPlaces.Value;
            decimal p = (decimal)Math.Pow(10, decimals);
            // m is compared with SEAL.WEIGHT_MUL, which amounts to checking whether
            // weight*10^decimals is above, below or equal to 1.
            int m = (int)(numericUpDownPulseWeight.Value * p * SEAL.WEIGHT_MUL);

            // Each pulse is worth more than one step, so the top of the count range shrinks. A
            // weight of 2 at 0 decimals gives about MAX_CNT_VALUE/2, and OVR. is prefixed.
            if (m > SEAL.WEIGHT_MUL)
            {
                int min = 1;
                int max = unitToCounter(SEAL.MAX_CNT_VALUE, m);

                if (max < SEAL.MAX_CNT_VALUE)
                {
                    labelCounterRangeMessage.Text = "OVR. " + min.ToString() + "-" + max.ToString();
                }
                else
                {
                    labelCounterRangeMessage.Text = min.ToString() + "-" + max.ToString();
                }
            }
            else if (m < SEAL.WEIGHT_MUL)
            {
                // Each pulse is worth less than one step, so several pulses are needed per unit. A
                // weight of 0.25 at 0 decimals gives a minimum of roughly 4 pulses, and UND. is
                // prefixed.
                int min = unitToCounter(1, m);
                int max = SEAL.MAX_CNT_VALUE;

                if (min > 1)
                {
                    labelCounterRangeMessage.Text = "UND. " + min.ToString() + "-" + max.ToString();
                }
                else
                {
                    labelCounterRangeMessage.Text = min.ToString() + "-" + max.ToString();
                }
            }
            else
            {
                // The weight is exactly one step, so the full range is shown with no prefix.
                int min = 1;
                int max = SEAL.MAX_CNT_VALUE;

                labelCounterRangeMessage.Text = min.ToString() + "-" + max.ToString();
            }
        }

        /// <summary>
        /// Puts the same unit text on the pulse, total, partial and delta labels.
        /// </summary>
        private void updatePulseUnits(string unit)
        {
            labelPulseUnit.Text = unit;
            labelTotalUnit.Text = unit;
            labelPartialUnit.Text = unit;
            labelDeltaUnit.Text = unit;
        }

        /// <summary>
        /// Shows the datalogger sampling period in minutes, and only while the logger is enabled.
        /// </summary>
        private void updateLogSampleTime()
        {
            if (_logEnabled)
            {
                // The slot time is divided by 60 for the minute display. The number of slots
                // multiplies it for leak control only.
                UInt32 slotTime = _dataLOG.Params.GetValueU32("RTC.TRG.SLOT.TIME") / 60;
                UInt32 slots = _dataLOG.Params.GetValueU32("RTC.TRG.SLOTS");
                UInt32 time = slotTime * slots;

                // Leak control uses the whole span of all slots; the other modes use a single
                // slot. For example, 900 with 4 slots shows 60 minutes for leak and 15 otherwise.
                // A zero result shows ERROR.
                if (radioButtonDeltaLeak.Checked)
                {
                    if (time == 0)
                    {
                        labelLogReport.Text = Resources.DeltaSamplingTime + " ERROR";
                    }
                    else if (time == 1)
                    {
                        labelLogReport.Text = Resources.DeltaSamplingTime + " 1 minute";
                    }
                    else
                    {
                        labelLogReport.Text = Resources.DeltaSamplingTime + time.ToString() + " minutes ";
                    }
                }
                else
                {
                    if (slotTime == 0)
                    {
                        labelLogReport.Text = Resources.DeltaSamplingTime + " ERROR";
                    }
                    else if (slotTime == 1)
                    {
                        labelLogReport.Text = Resources.DeltaSamplingTime + " 1 minute";
                    }
                    else
                    {
                        labelLogReport.Text = Resources.DeltaSamplingTime + slotTime.ToString() + " minutes";
                    }
                }
            }
        }

        /// <summary>
        /// Environment 3 (E3) Mutua proprietà del TreeView
        /// </summary>
        /// E3 - Visualizza i dati per mezzo dei membri dei controlli
        /// presenti sulla finestra. Nell'esempio visualizzo il testo
        /// della label del dato selezionato
        private void readData()
        {
            textBoxLabel.Text = _data.Label;                                          // Visualizzo l'etichetta
            this.Text = _data.Label + " " + _data.ShortDescription;

            // The combo must be filled before SelectedIndex is assigned further down.
            _project.RtuModel.PopulateStartConditionCombo(comboBoxStartCondition);

            // Must be set before any delta radio is checked, because
            // radioButtonDelta_CheckedChanged reads it to decide whether to enable the detail
            // controls.
            _logEnabled = _dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE");
            Boolean deltaEnabled = _data.Params.GetValueBoolean("DIN.DELTA.ENABLE");
            Boolean workEnabled = _data.Params.GetValueBoolean("DIN.WORK.ENABLE");

            // This flag lives in the system data, so it applies to every digital input and not
            // only this one.
            radioButtonNPN.Checked = ((ShelfConfigSysData)_project.ConfigShelfModel.GetItem("CFG.SYS").Data).Params.GetValueBoolean("IO.FLG.NPN");
            radioButtonNC.Checked = _data.Params.GetValueBoolean("DIN.FLG.EDGE");
            // Checking this box raises checkBoxPulseWeight_CheckedChanged, which enables the unit,
            // decimal and weight controls.
            checkBoxEnableUT.Checked = _data.Params.GetValueBoolean("DIN.FLG.UT");

            if (workEnabled)
            {
                // The stored timeout is a total in seconds. Setting a radio below raises
                // radioButtonWork_CheckedChanged, which enables the time fields.
                Boolean isTimeout = _data.Params.GetValueBoolean("DIN.FLG.TOUT");
                int timeout = _data.Params.GetValueS32("DIN.WORK.TOUT");

                if (isTimeout)
                {
                    radioButtonWorkTimeout.Checked = true;
                }
                else
                {
                    radioButtonWorkCounter.Checked = true;
                }

                // Splits the total into fields: 90061 gives 1 day, 1 hour, 1 minute and 1 second.
                numericUpDownWorkSeconds.Value = timeout % 60;
                numericUpDownWorkMinutes.Value = (timeout / 60) % 60;
                numericUpDownWorkHours.Value = (timeout / 3600) % 24;
                numericUpDownWorkDays.Value = timeout / 86400;
            }
            else
            {
                radioButtonWorkNone.Checked = true;
            }

            if (_logEnabled)
            {
                radioButtonDeltaNone.Enabled = true;
                radioButtonDeltaLesser.Enabled = true;
                radioButtonDeltaGreater.Enabled = true;
                radioButtonDeltaLeak.Enabled = true;
            }
            else
            {
                // With the logger off, the delta alert is forced off regardless of the stored
                // flag, and all four choices are locked.
                labelLogReport.Text = Resources.WarningEnableDataLogger;
                deltaEnabled = false;
                radioButtonDeltaNone.Enabled = false;
                radioButtonDeltaLesser.Enabled = false;
                radioButtonDeltaGreater.Enabled = false;
                radioButtonDeltaLeak.Enabled = false;
            }

            if (deltaEnabled)
            {
                Boolean isDelta;
                Boolean isGreat;

                // The raw integer is loaded while the control still has 0 decimals. The decimal
                // change at 1413 then rescales it, so 250 with 2 decimals ends up as 2.50.
                numericUpDownDeltaThreshold.Value = _data.Params.GetValueS32("DIN.DELTA.THRESHOLD");
                isDelta = _data.Params.GetValueBoolean("DIN.FLG.DELTA");
                isGreat = _data.Params.GetValueBoolean("DIN.FLG.DELTA.OVER");

                // DIN.FLG.DELTA with OVER selects Greater, DIN.FLG.DELTA without OVER selects
                // Lesser, and no DIN.FLG.DELTA selects Leak.
                if (isDelta)
                {
                    if (isGreat)
                    {
                        radioButtonDeltaGreater.Checked = true;
                    }
                    else
                    {
                        radioButtonDeltaLesser.Checked = true;
                    }
                }
                else
                {
                    radioButtonDeltaLeak.Checked = true;
                }
            }
            else
            {
                numericUpDownDeltaThreshold.Value = 0;
                radioButtonDeltaNone.Checked = true;
                labelDeltaLogic.Text = "";
            }

            // Called after the delta radio is set, so the leak or single-slot period is chosen
            // correctly.
            updateLogSampleTime();

            int decimals = _data.Params.GetValueS32("DIN.CFG.UT.DIGITS");

            // Raises ValueChanged when the value differs from 0. That rescales the weight and
            // every threshold control, so the values assigned below land on the right scale.
            numericUpDownDecimalPlaces.Value = decimals;

            decimal p = (decimal)Math.Pow(10, decimals);

            decimal v;

            if (_data.Params.ContainsValue("DIN.VALUE.M"))
            {
                // Undoes writeData's scaling: the stored M is divided by 10^decimals and by
                // SEAL.WEIGHT_MUL, then clamped to the control's limits. The value is left
                // unchanged when the key is absent.
                v = _data.Params.GetValueS32("DIN.VALUE.M") / p / SEAL.WEIGHT_MUL;

                if (v > numericUpDownPulseWeight.Maximum)
                {
                    numericUpDownPulseWeight.Value = numericUpDownPulseWeight.Maximum;
                }
                else if (v < numericUpDownPulseWeight.Minimum)
                {
                    numericUpDownPulseWeight.Value = numericUpDownPulseWeight.Minimum;
                }
                else
                {
                    numericUpDownPulseWeight.Value = v;
                }
            }

            // Index 0 holds the total threshold and index 1 the partial one. Each is divided by p,
            // so a raw 1500 with 2 decimals shows 15.00.
            decimal max = _data.Params.GetValueS32("DIN.THRESHOLD", 0) / p;

            if (max > numericUpDownTotalThreshold.Maximum)
            {
                numericUpDownTotalThreshold.Value = numericUpDownTotalThreshold.Maximum;
            }
            else if (max < numericUpDownTotalThreshold.Minimum)
            {
                numericUpDownTotalThreshold.Value = numericUpDownTotalThreshold.Minimum;
            }
            else
            {
                numericUpDownTotalThreshold.Value = max;
            }

            decimal min = _data.Params.GetValueS32("DIN.THRESHOLD", 1) / p;

            if (min > numericUpDownPartialThreshold.Maximum)
            {
                numericUpDownPartialThreshold.Value = numericUpDownPartialThreshold.Maximum;
            }
            else if (min < numericUpDownPartialThreshold.Minimum)
            {
                numericUpDownPartialThreshold.Value = numericUpDownPartialThreshold.Minimum;
            }
            else
            {
                numericUpDownPartialThreshold.Value = min;
            }

            // The delay is stored in tenths of a second, so 25 shows as 2.5. Zero keeps the
            // designer default of 0.1.
            UInt32 delay = _data.Params.GetValueU32("DIN.ALARM.DELAY");

            if (delay > 0)
            {
                numericUpDownAlarmDelay.Value = delay / (decimal)10;
            }

            if (_data.Params.ContainsValue("DIN.CONDITION"))
            {
                // The stored number is used directly as the combo index. Index 1 is the default
                // when the key is absent.
                comboBoxStartCondition.SelectedIndex = _data.Params.GetValueS32("DIN.CONDITION");
            }
            else
            {
                comboBoxStartCondition.SelectedIndex = 1;
            }

            if (_data.Params.ContainsValue("DIN.CNT.CONDITION"))
            {
                int condition = _data.Params.GetValueS32("DIN.CNT.CONDITION");

                // Only the value 3 checks the box; any other stored value unchecks it.
                checkBoxCounterAlertStartCondition.Checked = (condition == 3);
            }

            if (_data.Params.ContainsValue("DIN.DELTA.CONDITION"))
            {
                int condition = _data.Params.GetValueS32("DIN.DELTA.CONDITION");

                // Only 1 checks the box. When the key is absent, the designer default (checked)
                // stays.
                checkBoxDeltaCondition.Checked = (condition == 1);
            }

            // The unit text comes from the TOT variable. Without it, the text box and labels keep
            // "Unit".
            PointVariable var = _data.ObjectReference.GetPointVariable("TOT");

            if ((var != null) && (var.ValueUnit != null))
            {
                textBoxUnit.Text = var.ValueUnit;
                updatePulseUnits(var.ValueUnit);
            }
        }

        /// <summary>
        /// Sezione in cui vengono scritti i dati del form nel TreeView,
        /// il Selected Node.Tag è di tipo ProjectData
        /// </summary>
        private void writeData()
        {
            ((ShelfConfigSysData)_project.ConfigShelfModel.GetItem("CFG.SYS").Data).Params.SetValueBoolean("IO.FLG.NPN", radioButtonNPN.Checked);
            // An NC selection is stored as the DIN.FLG.EDGE flag, the same key readData maps back
            // to radioButtonNC.
            _data.Params.SetValueBoolean("DIN.FLG.EDGE", radioButtonNC.Checked);
            _data.Params.SetValueBoolean("DIN.FLG.UT", checkBoxEnableUT.Checked);
            _data.Params.SetValueU32("DIN.CFG.UT.DIGITS", (UInt32)numericUpDownDecimalPlaces.Value);

            int decimals = (int)numericUpDownDecimalPlaces.Value;
            decimal p = (decimal)Math.Pow(10, decimals);

            // The weight is stored as an integer scaled by SEAL.WEIGHT_MUL and 10^decimals and
            // truncated. A weight of 0.5 at 1 decimal stores 5 * WEIGHT_MUL.
            _data.Params.SetValueS32("DIN.VALUE.M", (int)(numericUpDownPulseWeight.Value * SEAL.WEIGHT_MUL * p));

            // Thresholds are stored multiplied by 10^decimals and truncated, the inverse of
            // readData.
            _data.Params.SetValueS32("DIN.THRESHOLD", 0, (int)(numericUpDownTotalThreshold.Value * p));
            _data.Params.SetValueS32("DIN.THRESHOLD", 1, (int)(numericUpDownPartialThreshold.Value * p));

            // The delay is written in tenths of a second, so 2.5 becomes 25.
            _data.Params.SetValueU32("DIN.ALARM.DELAY", (UInt32)(numericUpDownAlarmDelay.Value * (decimal)10));

            // None clears the enable flag and the timeout. DIN.FLG.TOUT keeps whatever it held
            // before.
            if (radioButtonWorkNone.Checked)
            {
                _data.Params.SetValueBoolean("DIN.WORK.ENABLE", false);
                _data.Params.SetValueS32("DIN.WORK.TOUT", 0);
            }
            else
            {
                _data.Params.SetValueBoolean("DIN.WORK.ENABLE", true);
                _data.Params.SetValueBoolean("DIN.FLG.TOUT", radioButtonWorkTimeout.Checked);
                // The days, hours, minutes and seconds are folded back into one total in seconds,
                // the inverse of the split in readData.
                _data.Params.SetValueS32("DIN.WORK.TOUT", (int)numericUpDownWorkDays.Value * 86400 +
                                                          (int)numericUpDownWorkHours.Value * 3600 +
                                                          (int)numericUpDownWorkMinutes.Value * 60 +
                                                          (int)numericUpDownWorkSeconds.Value);
            }

            // Turning delta off also clears its threshold and both mode flags.
            if (radioButtonDeltaNone.Checked)
            {
                _data.Params.SetValueBoolean("DIN.DELTA.ENABLE", false);
                _data.Params.SetValueS32("DIN.DELTA.THRESHOLD", 0);
                _data.Params.SetValueBoolean("DIN.FLG.DELTA", false);
                _data.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", false);
            }
            else
            {
                _data.Params.SetValueBoolean("DIN.DELTA.ENABLE", true);
                _data.Params.SetValueS32("DIN.DELTA.THRESHOLD", (int)(numericUpDownDeltaThreshold.Value * p));

                // Lesser writes DELTA=true/OVER=false, Greater writes true/true, and Leak writes
                // false/false, matching the decoding in readData.
                if (radioButtonDeltaLesser.Checked)
                {
                    _data.Params.SetValueBoolean("DIN.FLG.DELTA", true);
                    _data.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", false);
                }
                else if (radioButtonDeltaGreater.Checked)
                {
                    _data.Params.SetValueBoolean("DIN.FLG.DELTA", true);
                    _data.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", true);
                }
                else if (radioButtonDeltaLeak.Checked)
                {
                    _data.Params.SetValueBoolean("DIN.FLG.DELTA", false);
                    _data.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", false);
                }
            }

            // The selected index is stored as is; -1 is written when nothing is selected.
            _data.Params.SetValueS32("DIN.CONDITION", comboBoxStartCondition.SelectedIndex);

            // A checked box is stored as 3 and an unchecked one as 0; readData treats only 3 as
            // checked.
            if (checkBoxCounterAlertStartCondition.Checked)
            {
                _data.Params.SetValueS32("DIN.CNT.CONDITION", 3);
            }
            else
            {
                _data.Params.SetValueS32("DIN.CNT.CONDITION", 0);
            }

            // A checked box is stored as 1 and an unchecked one as 4; readData treats only 1 as
            // checked.
            if (checkBoxDeltaCondition.Checked)
            {
                _data.Params.SetValueS32("DIN.DELTA.CONDITION", 1);
            }
            else
            {
                _data.Params.SetValueS32("DIN.DELTA.CONDITION", 4);
            }

            // With conversion off, the variables get "Pulses" and 0 decimals. With conversion on
            // but an empty unit, "Unit" is used.
            if (checkBoxEnableUT.Checked)
            {
                if ((textBoxUnit.Text != null) && (textBoxUnit.Text != String.Empty))
                {
                    writeUnits(decimals, textBoxUnit.Text);
                }
                else
                {
                    writeUnits(decimals, "Unit");
                }
            }
            else
            {
                writeUnits(0, "Pulses");
            }
        }

        /// <summary>
        /// Applies the same unit and decimal count to the TOT, CNT and DELTA variables of the
        /// linked object. Nothing is written when there is no object.
        /// </summary>
        private void writeUnits(int decimals, string unit)
        {
            RtuObject obj = _data.ObjectReference;

            if (obj != null)
            {
                writeVariablesUnits(obj.GetPointVariable("TOT"), decimals, unit);
                writeVariablesUnits(obj.GetPointVariable("CNT"), decimals, unit);
                writeVariablesUnits(obj.GetPointVariable("DELTA"), decimals, unit);
            }
        }

        private void writeVariablesUnits(PointVariable variable, int decimals, string unit)
        {
            variable.ValueUnit = unit;
            variable.ValueDecimalPlaces = decimals;
        }

        /// <summary>
        /// Counts fractional digits by multiplying by 10 until no fraction is left. For 1.25 the
        /// steps are 12.5 and then 125, giving 2.
        /// </summary>
        private uint getWeightDecimalPlaces(decimal value)
        {
            UInt32 v = 0;

            while ((value - Math.Truncate(value)) > 0)
            {
                value = value * 10;
                ++v;
            }

            return v;
        }
        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Gestore evento del bottone CANCEL.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// E6 - Pulizia dei dati
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Leaves the data unchanged and releases the references before closing.
            _data = null;
            _dataLOG = null;
            _project = null;
            this.Close();
        }// buttonCancel_Click

        /// <summary>
        /// Gestore evento del bottone APPLY.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// E5 - Scrittura dei dati
        private void buttonApply_Click(object sender, EventArgs e)
        {
            //Solo se selezionato un elemento
            if ((_data != null) && (_project != null))
            {
                // The project is marked modified and DoCommand runs before writeData, so no
                // parameter has changed yet when DoCommand is called.
                _project.IsModified = true;                                                 // Informo il progetto delle modifiche
                _project.DoCommand(Resources.EditConfiguration + " " + _data.Label);
                writeData();                                                     // Riporto nel nodo i valori nel form
                // The references are cleared after writing. When the data is already null, the
                // form just closes without writing.
                _data = null;
                _dataLOG = null;
                _project = null;
            }

            this.Close();
        }// buttonApply_Click

        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // The text is passed through SafeXMLString. If the project reports the label as not
            // unique, the stored label is restored.
            string text = DataHelper.SafeXMLString(textBox.Text);

            if (!_project.IsLabelUnique(text))
            {
                textBox.Text = _data.Label;
            }
            else
            {
                textBox.Text = text;
            }
        }

        private void numericUpDownDecimalPlaces_ValueChanged(object sender, EventArgs e)
        {
            // One-shot suppression: the flag is cleared and this single change is ignored.
            if (_ignoreDecimalPlacesChanges)
            {
                _ignoreDecimalPlacesChanges = false;
                return;
            }


            // Rescaling must happen before the range is recomputed, because updateCounterRange
            // reads the rescaled weight.
            updateDecimals((int)numericUpDownDecimalPlaces.Value);
            updateCounterRange();
        }

        private void textBoxUnit_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;

            // Only the labels change here. An empty text is allowed at this point, and writeData
            // substitutes "Unit" for it.
            if (textBox.Text != null)
            {
                updatePulseUnits(textBox.Text);
            }
        }

        private void checkBoxPulseWeight_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;

            // Enables the unit, decimal and weight controls, and shows a non-empty unit on the
            // labels.
            if (checkBox.Checked)
            {
                textBoxUnit.Enabled = true;
                labelDecimalPlaces.Enabled = true;
                numericUpDownDecimalPlaces.Enabled = true;
                labelPulseWeight.Enabled = true;
                numericUpDownPulseWeight.Enabled = true;
                labelPulseUnit.Enabled = true;

                if ((textBoxUnit.Text != null) && (textBoxUnit.Text != String.Empty))
                {
                    updatePulseUnits(textBoxUnit.Text);
                }
            }
            else
            {
                textBoxUnit.Enabled = false;
                labelDecimalPlaces.Enabled = false;
                // Resetting decimals to 0 raises ValueChanged, which returns the weight and
                // thresholds to the integer scale before the controls are disabled.
                numericUpDownDecimalPlaces.Value = 0;
                numericUpDownDecimalPlaces.Enabled = false;
                labelPulseWeight.Enabled = false;
                numericUpDownPulseWeight.Enabled = false;
                labelPulseUnit.Enabled = false;

                // An empty unit is refilled with "Unit" so a later re-enable has text to show.
                if ((textBoxUnit.Text == null) || (textBoxUnit.Text == String.Empty))
                {
                    textBoxUnit.Text = "Unit";
                }
            }
        }

        /// <summary>
        /// Every delta radio raises this handler. None clears the threshold and the operator text.
        /// </summary>
        private void radioButtonDelta_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDeltaNone.Checked)
            {
                labelDeltaCondition.Enabled = false;
                labelDeltaThreshold.Enabled = false;
                labelDeltaLogic.Enabled = false;
                numericUpDownDeltaThreshold.Enabled = false;
                labelDeltaUnit.Enabled = false;
                checkBoxDeltaCondition.Enabled = false;
                numericUpDownDeltaThreshold.Value = 0;
                labelDeltaLogic.Text = "";
            }
            else
            {
                // The detail controls are enabled only while the datalogger is enabled, even when
                // a mode is selected.
                if (_logEnabled)
                {
                    labelDeltaCondition.Enabled = true;
                    labelDeltaThreshold.Enabled = true;
                    labelDeltaLogic.Enabled = true;
                    numericUpDownDeltaThreshold.Enabled = true;
                    labelDeltaUnit.Enabled = true;
                    checkBoxDeltaCondition.Enabled = true;
                }

                // Shows the comparison that applies to the threshold for the selected mode.
                if (radioButtonDeltaLesser.Checked)
                {
                    labelDeltaLogic.Text = "(<=)";
                }
                else if (radioButtonDeltaGreater.Checked)
                {
                    labelDeltaLogic.Text = "(>=)";
                }
                else if (radioButtonDeltaLeak.Checked)
                {
                    labelDeltaLogic.Text = "(MIN >=)";
                }
            }

            // Switching into or out of leak control changes the period shown, so the sampling
            // label is refreshed.
            updateLogSampleTime();
        }

        /// <summary>
        /// Any work-time mode other than None enables the threshold label, the time label and the
        /// four time fields.
        /// </summary>
        private void radioButtonWork_CheckedChanged(object sender, EventArgs e)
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

        private void DinDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Scopo di questo evento è il rilascio dei riferimenti
            _data = null;
            _dataLOG = null;
            _project = null;
        }

        private void numericUpDownPulseWeight_ValueChanged(object sender, EventArgs e)
        {
            // One-shot skip, as with the decimal-places flag.
            if (_ignorePulseWeightChanges)
            {
                _ignorePulseWeightChanges = false;
                return;
            }

            // Any change of weight can move the representable count range, so the range label is
            // rebuilt.
            updateCounterRange();
        }
        #endregion

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help opens only when the project has a help file path set.
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1208".ToString()); //DIN_CONFIG_TOPIC_ID
            }
        }
    }
}
