/*
 * Edits the delta-counter flow alert of a digital input's shelf configuration through a small
 * WinForms panel. ReadData copies the stored DIN.* parameters and the logger settings from
 * "CFG.LOG" into radio buttons, a threshold box and a checkbox. WriteData copies the control state
 * back into the same parameters. Every control event handler ends in WriteData, and the _loading
 * flag makes those calls do nothing while ReadData fills the controls. The threshold is shown in
 * display units but stored as an integer scaled by 10 to the power DIN.CFG.UT.DIGITS, and the
 * logger flag decides which controls unlock and what sampling time is reported.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.Properties;

namespace BraroVan.ProjectModel.DataForms
{
    /// <summary>
    /// Uses the inherited _Data, cast to ShelfConfigDinData in every method that reads it, and the
    /// inherited _ProjectManager to look up the logger configuration.
    /// </summary>
    public class DinDataFlowAlert : DataSnippet, IDataSnippet
    {
        /// <summary>
        /// Logger configuration fetched in both ReadData and WriteData; updateLogSampleTime reads
        /// its slot parameters.
        /// </summary>
        private IProjectData _dataLOG;
        /// <summary>
        /// Cached LOG.FLG.ENABLE, which decides whether the radio handler unlocks the inputs and
        /// whether a sampling time is reported.
        /// </summary>
        private bool _logEnabled;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private GroupBox groupBoxDelta;
        private RadioButton radioButtonDeltaNone;
        private CheckBox checkBoxDeltaCondition;
        private Label labelDeltaLogic;
        private RadioButton radioButtonDeltaLeak;
        private RadioButton radioButtonDeltaGreater;
        private RadioButton radioButtonDeltaLesser;
        private Label labelDeltaUnit;
        private Label labelLogReport;
        private Label labelDeltaCondition;
        private NumericUpDown numericUpDownDeltaThreshold;
        private Label labelDeltaThreshold;
        /// <summary>
        /// Starts true so events raised while the designer builds the controls never write to the
        /// parameters before ReadData has run.
        /// </summary>
        private bool _loading = true;

        /// <summary>
        /// Only builds the controls; until ReadData runs, _loading stays true and WriteData returns
        /// at once.
        /// </summary>
        public DinDataFlowAlert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked on a radio button here still runs radioButtonDelta_CheckedChanged, so
        /// labels and enablement update during the load; only the saving step inside it is skipped.
        /// </summary>
        public void ReadData()
        {
            // Set first so the CheckedChanged and ValueChanged handlers fired by the assignments
            // below reach WriteData and return without saving a half-loaded state back to the
            // parameters.
            _loading = true;
            // The cast throws InvalidCastException if _Data holds any other type.
            var shelfConfigDinData = (ShelfConfigDinData) _Data;
            var deltaEnabled = shelfConfigDinData.Params.GetValueBoolean("DIN.DELTA.ENABLE");
            var workEnabled = shelfConfigDinData.Params.GetValueBoolean("DIN.WORK.ENABLE");

            _dataLOG = _ProjectManager.GetData("CFG.LOG");
            _logEnabled = _dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE");
            if (_logEnabled)
            {
                radioButtonDeltaNone.Enabled = true;
                radioButtonDeltaLesser.Enabled = true;
                radioButtonDeltaGreater.Enabled = true;
                radioButtonDeltaLeak.Enabled = true;
            }
            else
            {
                labelLogReport.Text = Resources.WarningEnableDataLogger;
                // With logging off the alert is shown as None whatever is stored, and the
                // condition buttons are locked.
                deltaEnabled = false;
                radioButtonDeltaNone.Enabled = false;
                radioButtonDeltaLesser.Enabled = false;
                radioButtonDeltaGreater.Enabled = false;
                radioButtonDeltaLeak.Enabled = false;
            }

            if (deltaEnabled)
            {
                // Example: a stored 1234 with 2 digits shows as 12.34. A scaled value outside the
                // box's range of 0 to 999999999 makes the Value setter throw.
                numericUpDownDeltaThreshold.Value = shelfConfigDinData.Params.GetValueS32("DIN.DELTA.THRESHOLD") /
                    (decimal)Math.Pow(10.0, shelfConfigDinData.Params.GetValueS32("DIN.CFG.UT.DIGITS"));
                // DIN.FLG.DELTA false means leak control; when true, DIN.FLG.DELTA.OVER picks
                // Greater over Lesser. WriteData stores the same mapping.
                if (shelfConfigDinData.Params.GetValueBoolean("DIN.FLG.DELTA"))
                    if (shelfConfigDinData.Params.GetValueBoolean("DIN.FLG.DELTA.OVER"))
                        radioButtonDeltaGreater.Checked = true;
                    else
                        radioButtonDeltaLesser.Checked = true;
                else
                    radioButtonDeltaLeak.Checked = true;
            }
            else
            {
                // Checking None below runs the radio handler, which disables the threshold, unit
                // and condition inputs.
                numericUpDownDeltaThreshold.Value = 0;
                radioButtonDeltaNone.Checked = true;
                labelDeltaLogic.Text = "";
            }

            // Runs after the radio selection is restored, because the report depends on whether
            // Leak Control is checked.
            updateLogSampleTime();

            // If the key is absent the checkbox keeps its designer default, which is checked.
            if (shelfConfigDinData.Params.ContainsValue("DIN.DELTA.CONDITION"))
            {
                var condition = shelfConfigDinData.Params.GetValueS32("DIN.DELTA.CONDITION");
                // Only 1 counts as checked; WriteData stores 1 or 4.
                checkBoxDeltaCondition.Checked = condition == 1;
            }

            // From here on, each user edit is saved at once through the event handlers.
            _loading = false;
        }

        /// <summary>
        /// Writes the sampling-time text into labelLogReport; when logging is off it does nothing,
        /// so the warning set by ReadData stays visible.
        /// </summary>
        private void updateLogSampleTime()
        {
            if (_logEnabled)
            {
                // Slot length in seconds and number of slots, both unsigned, so the product below
                // cannot go negative.
                var slotSeconds = _dataLOG.Params.GetValueU32("RTC.TRG.SLOT.TIME");
                var slots = _dataLOG.Params.GetValueU32("RTC.TRG.SLOTS");
                // Integer division truncates to whole minutes, e.g. 900 gives 15 and anything
                // under 60 gives 0, which is reported as ERROR.
                var slotMinutes = slotSeconds / 60U;
                // Leak control reports the whole window: 15 minutes with 4 slots gives 60 minutes.
                var windowMinutes = slotMinutes * slots;
                // Lesser and Greater report a single slot, while Leak Control reports the whole
                // window.
                if (radioButtonDeltaLeak.Checked)
                {
                    if (windowMinutes == 0U)
                        labelLogReport.Text = Resources.DeltaSamplingTime + " ERROR";
                    else if (windowMinutes == 1U)
                        labelLogReport.Text = Resources.DeltaSamplingTime + " 1 minute";
                    else
                        labelLogReport.Text = Resources.DeltaSamplingTime + windowMinutes + " minutes ";
                }
                else if (slotMinutes == 0U)
                    labelLogReport.Text = Resources.DeltaSamplingTime + " ERROR";
                else if (slotMinutes == 1U)
                    labelLogReport.Text = Resources.DeltaSamplingTime + " 1 minute";
                else
                    labelLogReport.Text = Resources.DeltaSamplingTime + slotMinutes + " minutes";
            }
        }

        /// <summary>
        /// Rewrites the full set of delta keys on every call, along with DIN.CNT.CONDITION and
        /// DIN.DELTA.CONDITION, so a single control change saves the whole panel.
        /// </summary>
        public void WriteData()
        {
            // Writing is suppressed while ReadData fills the controls; otherwise each programmatic
            // Checked or Value change would overwrite stored settings.
            if (_loading) return;

            var shelfConfigDinData = (ShelfConfigDinData) _Data;
            var deltaEnabled = shelfConfigDinData.Params.GetValueBoolean("DIN.DELTA.ENABLE");
                var workEnabled = shelfConfigDinData.Params.GetValueBoolean("DIN.WORK.ENABLE");

            // Number of decimal digits of the stored threshold, also used by ReadData to divide it
            // back down.
            var decimals = shelfConfigDinData.Params.GetValueS32("DIN.CFG.UT.DIGITS");
            // Scale factor for the stored threshold: with 2 digits the factor is 100, so 12 in the
            // box is stored as 1200.
            var scale = (decimal)Math.Pow(10.0, decimals);

            // Logging state is read again here, since it may have changed since ReadData.
            _dataLOG = _ProjectManager.GetData("CFG.LOG");
            _logEnabled = _dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE");

            // All four keys are cleared, so a later ReadData shows None with a 0 threshold.
            if (radioButtonDeltaNone.Checked)
            {
                shelfConfigDinData.Params.SetValueBoolean("DIN.DELTA.ENABLE", false);
                shelfConfigDinData.Params.SetValueS32("DIN.DELTA.THRESHOLD", 0);
                shelfConfigDinData.Params.SetValueBoolean("DIN.FLG.DELTA", false);
                shelfConfigDinData.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", false);
            }
            else
            {
                shelfConfigDinData.Params.SetValueBoolean("DIN.DELTA.ENABLE", true);
                // The scaled value is capped at the int maximum before converting the decimal to int.
                shelfConfigDinData.Params.SetValueS32("DIN.DELTA.THRESHOLD",
                    (int)Math.Min(numericUpDownDeltaThreshold.Value * scale, int.MaxValue));
                // If none of the three condition buttons is checked, the two flags keep their
                // stored values.
                if (radioButtonDeltaLesser.Checked)
                {
                    shelfConfigDinData.Params.SetValueBoolean("DIN.FLG.DELTA", true);
                    shelfConfigDinData.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", false);
                }
                else if (radioButtonDeltaGreater.Checked)
                {
                    shelfConfigDinData.Params.SetValueBoolean("DIN.FLG.DELTA", true);
                    shelfConfigDinData.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", true);
                }
                else if (radioButtonDeltaLeak.Checked)
                {
                    shelfConfigDinData.Params.SetValueBoolean("DIN.FLG.DELTA", false);
                    shelfConfigDinData.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", false);
                }
            }

            // DIN.CNT.CONDITION keeps 3 if it was 3; any other value, or no value, is written as
            // 0.
            var counterStartCondition = false;
            if (shelfConfigDinData.Params.ContainsValue("DIN.CNT.CONDITION"))
            {
                var condition = shelfConfigDinData.Params.GetValueS32("DIN.CNT.CONDITION");
                counterStartCondition = condition == 3;
            }

            if (counterStartCondition)
                shelfConfigDinData.Params.SetValueS32("DIN.CNT.CONDITION", 3);
            else
                shelfConfigDinData.Params.SetValueS32("DIN.CNT.CONDITION", 0);

            // Checked stores 1, unchecked stores 4, matching the read in ReadData.
            if (checkBoxDeltaCondition.Checked)
                shelfConfigDinData.Params.SetValueS32("DIN.DELTA.CONDITION", 1);
            else
                shelfConfigDinData.Params.SetValueS32("DIN.DELTA.CONDITION", 4);

            // Refreshes the unit label after saving, matching the other handlers.
            UpdateUM();
        }

        /// <summary>
        /// Runs for both the button being unchecked and the one being checked, so a switch runs it
        /// twice. It reads each Checked state rather than the sender, so both runs give the same
        /// result.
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
                // This raises ValueChanged, whose handler calls WriteData before this handler's
                // own WriteData call.
                numericUpDownDeltaThreshold.Value = 0;
                labelDeltaLogic.Text = "";
            }
            else
            {
                // Inputs are enabled only when logging is on, so a stored condition can still be
                // shown while its controls remain locked.
                if (_logEnabled)
                {
                    labelDeltaCondition.Enabled = true;
                    labelDeltaThreshold.Enabled = true;
                    labelDeltaLogic.Enabled = true;
                    numericUpDownDeltaThreshold.Enabled = true;
                    labelDeltaUnit.Enabled = true;
                    checkBoxDeltaCondition.Enabled = true;
                }

                // Shows the comparison each mode applies; Leak Control reads as minimum
                // greater-or-equal.
                if (radioButtonDeltaLesser.Checked)
                    labelDeltaLogic.Text = "(<=)";
                else if (radioButtonDeltaGreater.Checked)
                    labelDeltaLogic.Text = "(>=)";
                else if (radioButtonDeltaLeak.Checked)
                    labelDeltaLogic.Text = "(MIN >=)";
            }

            // Order matters: labels are refreshed from the new selection before WriteData saves
            // it.
            UpdateUM();
            // Refreshed here because switching to or from Leak Control changes the reported
            // window.
            updateLogSampleTime();
            WriteData();
        }

        /// <summary>
        /// Also attached to the threshold's ValueChanged and to the None button's CheckedChanged,
        /// so edits to the threshold, the checkbox and None all save through here.
        /// </summary>
        private void checkBoxDeltaCondition_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUM();
            WriteData();
        }

        /// <summary>
        /// Refreshes the unit when the box gets focus, so a changed unit shows before the user
        /// types.
        /// </summary>
        private void numericUpDownDeltaThreshold_Enter(object sender, EventArgs e)
        {
            UpdateUM();
        }

        /// <summary>
        /// Reads the unit from the "TOT" point variable of the input's ObjectReference.
        /// </summary>
        private void UpdateUM()
        {
            var shelfConfigDinData = (ShelfConfigDinData)_Data;
            
            // The unit label is left unchanged when there is no TOT variable or it has no unit.
            var pointVariable = shelfConfigDinData.ObjectReference.GetPointVariable("TOT");
            if (pointVariable != null && pointVariable.ValueUnit != null)
                labelDeltaUnit.Text = pointVariable.ValueUnit;
        }

        /// <summary>
        /// Disposes the designer container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each default Checked value is set before its event handler is attached, so building the
        /// controls runs no handler. Every input starts disabled with None checked until ReadData
        /// and the radio handler change them.
        /// </summary>
        private void InitializeComponent()
        {
            groupBoxDelta = new GroupBox();
            radioButtonDeltaNone = new RadioButton();
            checkBoxDeltaCondition = new CheckBox();
            labelDeltaLogic = new Label();
            radioButtonDeltaLeak = new RadioButton();
            radioButtonDeltaGreater = new RadioButton();
            radioButtonDeltaLesser = new RadioButton();
            labelDeltaUnit = new Label();
            labelLogReport = new Label();
            labelDeltaCondition = new Label();
            numericUpDownDeltaThreshold = new NumericUpDown();
            labelDeltaThreshold = new Label();
            groupBoxDelta.SuspendLayout();
            ((ISupportInitialize)numericUpDownDeltaThreshold).BeginInit();
            SuspendLayout();

            groupBoxDelta.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxDelta.Controls.Add(radioButtonDeltaNone);
            groupBoxDelta.Controls.Add(checkBoxDeltaCondition);
            groupBoxDelta.Controls.Add(labelDeltaLogic);
            groupBoxDelta.Controls.Add(radioButtonDeltaLeak);
            groupBoxDelta.Controls.Add(radioButtonDeltaGreater);
            groupBoxDelta.Controls.Add(radioButtonDeltaLesser);
            groupBoxDelta.Controls.Add(labelDeltaUnit);
            groupBoxDelta.Controls.Add(labelLogReport);
            groupBoxDelta.Controls.Add(labelDeltaCondition);
            groupBoxDelta.Controls.Add(numericUpDownDeltaThreshold);
            groupBoxDelta.Controls.Add(labelDeltaThreshold);
            groupBoxDelta.Location = new Point(3, 3);
            groupBoxDelta.Name = "groupBoxDelta";
            groupBoxDelta.Size = new Size(582, 136);
            groupBoxDelta.TabIndex = 108;
            groupBoxDelta.TabStop = false;
            groupBoxDelta.Text = "Flow Alert (Delta Counter)";

            radioButtonDeltaNone.AutoSize = true;
            radioButtonDeltaNone.Checked = true;
            radioButtonDeltaNone.Enabled = false;
            radioButtonDeltaNone.Location = new Point(122, 47);
            radioButtonDeltaNone.Name = "radioButtonDeltaNone";
            radioButtonDeltaNone.Size = new Size(51, 17);
            radioButtonDeltaNone.TabIndex = 164;
            radioButtonDeltaNone.TabStop = true;
            radioButtonDeltaNone.Text = "None";
            radioButtonDeltaNone.UseVisualStyleBackColor = true;
            radioButtonDeltaNone.CheckedChanged += checkBoxDeltaCondition_CheckedChanged;

            checkBoxDeltaCondition.AutoSize = true;
            checkBoxDeltaCondition.Checked = true;
            checkBoxDeltaCondition.CheckState = CheckState.Checked;
            checkBoxDeltaCondition.Enabled = false;
            checkBoxDeltaCondition.Location = new Point(208, 104);
            checkBoxDeltaCondition.Name = "checkBoxDeltaCondition";
            checkBoxDeltaCondition.Size = new Size(150, 17);
            checkBoxDeltaCondition.TabIndex = 163;
            checkBoxDeltaCondition.Text = "Notify State Changes Only";
            checkBoxDeltaCondition.UseVisualStyleBackColor = true;
            checkBoxDeltaCondition.CheckedChanged += checkBoxDeltaCondition_CheckedChanged;

            labelDeltaLogic.AutoSize = true;
            labelDeltaLogic.Enabled = false;
            labelDeltaLogic.Location = new Point(103, 80);
            labelDeltaLogic.Name = "labelDeltaLogic";
            labelDeltaLogic.Size = new Size(44, 13);
            labelDeltaLogic.TabIndex = 162;
            labelDeltaLogic.Text = "UNDEF";

            radioButtonDeltaLeak.AutoSize = true;
            radioButtonDeltaLeak.Enabled = false;
            radioButtonDeltaLeak.Location = new Point(309, 47);
            radioButtonDeltaLeak.Name = "radioButtonDeltaLeak";
            radioButtonDeltaLeak.Size = new Size(85, 17);
            radioButtonDeltaLeak.TabIndex = 158;
            radioButtonDeltaLeak.Text = "Leak Control";
            radioButtonDeltaLeak.UseVisualStyleBackColor = true;
            radioButtonDeltaLeak.CheckedChanged += radioButtonDelta_CheckedChanged;

            radioButtonDeltaGreater.AutoSize = true;
            radioButtonDeltaGreater.Enabled = false;
            radioButtonDeltaGreater.Location = new Point(243, 47);
            radioButtonDeltaGreater.Name = "radioButtonDeltaGreater";
            radioButtonDeltaGreater.Size = new Size(60, 17);
            radioButtonDeltaGreater.TabIndex = 157;
            radioButtonDeltaGreater.Text = "Greater";
            radioButtonDeltaGreater.UseVisualStyleBackColor = true;
            radioButtonDeltaGreater.CheckedChanged += radioButtonDelta_CheckedChanged;

            radioButtonDeltaLesser.AutoSize = true;
            radioButtonDeltaLesser.Enabled = false;
            radioButtonDeltaLesser.Location = new Point(178, 47);
            radioButtonDeltaLesser.Name = "radioButtonDeltaLesser";
            radioButtonDeltaLesser.Size = new Size(56, 17);
            radioButtonDeltaLesser.TabIndex = 156;
            radioButtonDeltaLesser.Text = "Lesser";
            radioButtonDeltaLesser.UseVisualStyleBackColor = true;
            radioButtonDeltaLesser.CheckedChanged += radioButtonDelta_CheckedChanged;

            labelDeltaUnit.AutoSize = true;
            labelDeltaUnit.Enabled = false;
            labelDeltaUnit.Location = new Point(334, 80);
            labelDeltaUnit.Name = "labelDeltaUnit";
            labelDeltaUnit.Size = new Size(26, 13);
            labelDeltaUnit.TabIndex = 155;
            labelDeltaUnit.Text = "Unit";

            labelLogReport.AutoSize = true;
            labelLogReport.ForeColor = SystemColors.HotTrack;
            labelLogReport.Location = new Point(18, 25);
            labelLogReport.Name = "labelLogReport";
            labelLogReport.Size = new Size(38, 13);
            labelLogReport.TabIndex = 112;
            labelLogReport.Text = "Wait...";

            labelDeltaCondition.AutoSize = true;
            labelDeltaCondition.Enabled = false;
            labelDeltaCondition.Location = new Point(18, 49);
            labelDeltaCondition.Name = "labelDeltaCondition";
            labelDeltaCondition.Size = new Size(75, 13);
            labelDeltaCondition.TabIndex = 111;
            labelDeltaCondition.Text = "Alert Condition";

            numericUpDownDeltaThreshold.Enabled = false;
            numericUpDownDeltaThreshold.Location = new Point(208, 78);
            numericUpDownDeltaThreshold.Maximum = new decimal(new[] { 999999999, 0, 0, 0 });
            numericUpDownDeltaThreshold.Name = "numericUpDownDeltaThreshold";
            numericUpDownDeltaThreshold.Size = new Size(120, 20);
            numericUpDownDeltaThreshold.TabIndex = 110;
            numericUpDownDeltaThreshold.TextAlign = HorizontalAlignment.Right;
            numericUpDownDeltaThreshold.ValueChanged += checkBoxDeltaCondition_CheckedChanged;
            numericUpDownDeltaThreshold.Enter += numericUpDownDeltaThreshold_Enter;

            labelDeltaThreshold.AutoSize = true;
            labelDeltaThreshold.Enabled = false;
            labelDeltaThreshold.Location = new Point(18, 80);
            labelDeltaThreshold.Name = "labelDeltaThreshold";
            labelDeltaThreshold.Size = new Size(83, 13);
            labelDeltaThreshold.TabIndex = 12;
            labelDeltaThreshold.Text = "Alarm Threshold";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBoxDelta);
            Name = "DinDataFlowAlert";
            Size = new Size(588, 149);
            groupBoxDelta.ResumeLayout(false);
            groupBoxDelta.PerformLayout();
            ((ISupportInitialize)numericUpDownDeltaThreshold).EndInit();
            ResumeLayout(false);
        }
    }
}
