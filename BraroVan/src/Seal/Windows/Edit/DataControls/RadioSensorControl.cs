/*
 * Edits one radio sensor's settings in a Windows Forms panel and keeps its outliner tree node in
 * step with them. BindTo stores the document and sensor and fills the start-condition combos.
 * readData then copies the sensor into the controls, dividing stored integers by powers of ten and
 * stacking the group boxes for a counter or analog input. writeData multiplies the control values
 * back and writes the unit and decimal places to the RTU point variables. Changing decimal places
 * rescales the dependent NumericUpDowns through updateDecimals, and the Enable checkbox handler
 * enables the visible groups, refreshes the node icon and raises DataUpdateEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Seal.Document;
using Seal.Document.Variables;
using Seal.Document.Radio;

namespace Seal.Windows.Edit.DataControls
{
    /// <summary>
    /// Edits one RadioSensor. readData fills the controls from the sensor and writeData stores them
    /// back as scaled integers. The layout switches between counter and analog input sections.
    /// </summary>
    public class RadioSensorControl : UserControl
    {
        /// <summary>
        /// Set by BindTo and cleared by Remove. readData reads ApplicationSettings from it, and
        /// BindTo uses its Target to fill both start-condition combos.
        /// </summary>
        ProjectDocument _document;
        /// <summary>
        /// Each flag, when set, swallows exactly one ValueChanged event of its control; the handler
        /// clears it again.
        /// </summary>
        bool _ignoreDecimalPlacesChanges = false;
        bool _ignorePulseWeightChanges = false;

        /// <summary>
        /// Assigning a non-null sensor immediately loads its values into the controls. Assigning
        /// null only drops the reference and leaves the controls as they were.
        /// </summary>
        private RadioSensor _sensor;
        public RadioSensor Sensor
        {
            get { return _sensor; }
            set
            {
                // The setter calls readData without going through BindTo, so for a sensor with the
                // kit enabled _document must already be set, or readData throws on
                // ApplicationSettings.
                if (value != null)
                {
                    _sensor = value;
                    readData();
                }
                else _sensor = null;
            }
        }

        /// <summary>
        /// Raised only when the Enable checkbox changes while a sensor is bound.
        /// </summary>
        public event DocumentUpdateEventHandler DataUpdateEvent;

        /// <summary>
        /// This reflects the checkbox, not the sensor. Setting it runs the Enable checkbox handler
        /// when the state changes.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return checkBoxEnable.Checked;
            }
            set
            {
                // Assigning the value the box already holds raises no CheckedChanged, so neither
                // the tree node nor DataUpdateEvent is touched in that case.
                checkBoxEnable.Checked = value;
            }
        }

        public RadioSensorControl()
        {
            // The alert, pulse weight, scaling and level groups start disabled and become enabled
            // only once checkBoxEnable is checked while a sensor is bound.
            InitializeComponent();
        }

        protected virtual void OnDataUpdate(EventArgs e)
        {
            // With no subscriber nothing happens; otherwise each handler receives this control as
            // the sender.
            if (DataUpdateEvent != null) DataUpdateEvent(this, e);
        }

        /// <summary>
        /// Binding fills the start-condition combos but does not read the sensor; ReadData or the
        /// Sensor setter must follow.
        /// </summary>
        public void BindTo(ProjectDocument doc, RadioSensor sensor)
        {
            _document = doc;
            _sensor = sensor;
            // The same Target call fills both combos, and it must run before readData assigns
            // stored indexes into them.
            _document.Target.PopulateStartConditionCombo(comboBoxAlarmStartCondition);
            _document.Target.PopulateStartConditionCombo(comboBoxTemperatureStartCondition);
        }

        TreeNode _outlinerNode = null;
        /// <summary>
        /// The node is built once and cached. Later text and icon changes go through
        /// UpdateOutlinerTreeNode. Tag points back to this control so a selected tree node leads to
        /// its panel.
        /// </summary>
        public TreeNode GetOutlinerTreeNode()
        {
            // Only the first call builds the node. Later calls return the same instance even if
            // the sensor has since changed, and Remove clears the cache so the next call builds a
            // new one.
            if (_outlinerNode == null)
            {
                if (_sensor != null)
                {
                    // Label and Description are joined by one space, so label S1 with description
                    // Pump gives "S1 Pump". With no label the text is UNDEF, even when a
                    // description exists.
                    if (_sensor.Label != null && _sensor.Description != null) _outlinerNode = new TreeNode(string.Format("{0} {1}", _sensor.Label, _sensor.Description));
                    else if (_sensor.Label != null) _outlinerNode = new TreeNode(_sensor.Label);
                    else _outlinerNode = new TreeNode("UNDEF");

                    // The icon follows the Enable checkbox rather than the sensor's stored
                    // IsEnabled, so it reflects edits that have not been written yet.
                    if (checkBoxEnable.Checked)
                    {
                        _outlinerNode.SelectedImageKey = "SENSOR";
                        _outlinerNode.ImageKey = "SENSOR";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "SENSOR.DISABLE";
                        _outlinerNode.ImageKey = "SENSOR.DISABLE";
                    }
                }
                else
                {
                    // Without a bound sensor the node is still created, showing UNDEF with the
                    // disabled icon.
                    _outlinerNode = new TreeNode("UNDEF");
                    _outlinerNode.SelectedImageKey = "SENSOR.DISABLE";
                    _outlinerNode.ImageKey = "SENSOR.DISABLE";
                }
                _outlinerNode.Tag = this;
            }
            return _outlinerNode;
        }

        public void UpdateOutlinerTreeNode()
        {
            // Before GetOutlinerTreeNode has built a node, or after Remove, this does nothing.
            if (_outlinerNode != null)
            {
                if (_sensor != null)
                {
                    // Unlike the first build, a null label leaves the current node text unchanged.
                    if (_sensor.Label != null && _sensor.Description != null) _outlinerNode.Text = string.Format("{0} {1}", _sensor.Label, _sensor.Description);
                    else if (_sensor.Label != null) _outlinerNode.Text = _sensor.Label;
                    // As in the first build, the icon comes from the checkbox state, so it changes
                    // as soon as checkBoxEnable_CheckedChanged calls here.
                    if (checkBoxEnable.Checked)
                    {
                        _outlinerNode.SelectedImageKey = "SENSOR";
                        _outlinerNode.ImageKey = "SENSOR";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "SENSOR.DISABLE";
                        _outlinerNode.ImageKey = "SENSOR.DISABLE";
                    }
                }
                else
                {
                    // Losing the sensor resets the text to UNDEF and the icon to disabled.
                    _outlinerNode.Text = "UNDEF";
                    _outlinerNode.SelectedImageKey = "SENSOR.DISABLE";
                    _outlinerNode.ImageKey = "SENSOR.DISABLE";
                }
            }
        }

        public void ReadData()
        {
            // Without a sensor nothing is read, and the controls keep whatever they showed.
            if (_sensor != null)
                readData();
        }

        public void WriteData()
        {
            // Without a sensor nothing is written, and the edited control values are kept only in
            // the controls.
            if (_sensor != null)
                writeData();
        }

        /// <summary>
        /// This only drops references. The tree node is not removed from any tree, and the control
        /// is not disposed.
        /// </summary>
        public void Remove()
        {
            // After this, readData and writeData do nothing, and GetOutlinerTreeNode builds a
            // fresh UNDEF node. BindTo must run again before the control is reused.
            _document = null;
            _sensor = null;
            _outlinerNode = null;
        }

        /// <summary>
        /// Requires BindTo to have run first: _document is dereferenced here, and the
        /// start-condition combos must already be filled before SelectedIndex is assigned. When the
        /// kit is not enabled, every settings group is hidden.
        /// </summary>
        private void readData()
        {
            // The controls are filled only when there is a sensor and its kit is enabled.
            // Otherwise the else branch just hides groups.
            if (_sensor != null && _sensor.IsKitEnabled)
            {
                // textBoxLabel is read-only, and writeData stores neither the label nor the
                // description.
                textBoxLabel.Text = _sensor.Label;
                textBoxDescription.Text = _sensor.Description;

                // Reading also writes IsTemperatureFahrenheit on the sensor from the application
                // setting. The unit labels follow that setting, and no stored value is converted
                // here.
                if (_document.ApplicationSettings.IsFahrenheit)
                {
                    labelTemperatureOnUnit.Text = "°F";
                    labelTemperatureOffUnit.Text = "°F";
                    _sensor.IsTemperatureFahrenheit = true;
                }
                else
                {
                    labelTemperatureOnUnit.Text = "°C";
                    labelTemperatureOffUnit.Text = "°C";
                    _sensor.IsTemperatureFahrenheit = false;
                }

                // Only the input alert group is made visible here. The temperature alert group
                // keeps its visibility in every branch.
                groupBoxInputAlert.Visible = true;

                // The three alarm flags are copied for every sensor type, and writeData stores
                // them back the same way.
                checkBoxAlarmFailEnabled.Checked = _sensor.IsAlarmFailEnabled;
                checkBoxAlarmTamper.Checked = _sensor.IsAlarmTamperEnabled;
                checkBoxAlarmLowbat.Checked = _sensor.IsAlarmLowbatEnabled;

                // Sensors without temperature leave the two temperature values and the temperature
                // start-condition combo untouched.
                if (_sensor.IsVisibleTemperature)
                {
                    // Only the temperature checkbox is re-enabled here. HVAC and the temperature
                    // alert are enabled by checkBoxEnableTemperature_CheckedChanged when the line
                    // below changes the checked state to true.
                    checkBoxEnableTemperature.Enabled = true;
                    // HVAC is set before the temperature box. If the temperature box then flips to
                    // unchecked, its handler clears HVAC, so a disabled temperature overrides a
                    // stored HVAC flag.
                    checkBoxEnableHvac.Checked = _sensor.IsHvacEnabled;
                    checkBoxEnableTemperature.Checked = _sensor.IsTemperatureEnabled;

                    // The alert flag is set after the temperature box, so that box's handler does
                    // not clear it here.
                    checkBoxEnableTemperatureAlert.Checked = _sensor.IsAlarmTemperatureEnabled;
                    // Temperatures are stored in tenths of a degree, so 215 reads as 21.5. The
                    // value is clamped into the control range, which the designer sets to
                    // -40.0..400.0.
                    decimal temperatureOff = (decimal)_sensor.TemperatureOff / 10;
                    if (temperatureOff > numericUpDownTemperatureOff.Maximum)
                        numericUpDownTemperatureOff.Value = numericUpDownTemperatureOff.Maximum;
                    else if (temperatureOff < numericUpDownTemperatureOff.Minimum)
                        numericUpDownTemperatureOff.Value = numericUpDownTemperatureOff.Minimum;
                    else
                        numericUpDownTemperatureOff.Value = temperatureOff;

                    decimal temperatureOn = (decimal)_sensor.TemperatureOn / 10;
                    if (temperatureOn > numericUpDownTemperatureOn.Maximum)
                        numericUpDownTemperatureOn.Value = numericUpDownTemperatureOn.Maximum;
                    else if (temperatureOn < numericUpDownTemperatureOn.Minimum)
                        numericUpDownTemperatureOn.Value = numericUpDownTemperatureOn.Minimum;
                    else
                        numericUpDownTemperatureOn.Value = temperatureOn;

                    // An index of -1 means nothing was chosen, and entry 1 is selected instead.
                    // Any other value must lie within the combo's items, or SelectedIndex throws.
                    if (_sensor.TemperatureStartConditionIndex > -1)
                        comboBoxTemperatureStartCondition.SelectedIndex = _sensor.TemperatureStartConditionIndex;
                    else
                        comboBoxTemperatureStartCondition.SelectedIndex = 1;
                }
                else
                {
                    // Unchecking checkBoxEnableTemperature also runs its handler if it was checked
                    // before, and that handler disables the temperature alert group.
                    checkBoxEnableTemperature.Enabled = false;
                    checkBoxEnableHvac.Enabled = false;
                    checkBoxEnableTemperatureAlert.Enabled = false;

                    checkBoxEnableTemperature.Checked = false;
                    checkBoxEnableHvac.Checked = false;
                    checkBoxEnableTemperatureAlert.Checked = false;
                }

                if (_sensor.IsVisibleCNT)
                {
                    Padding padding;
                    // decimals is the stored place count, and iTod is 10 raised to it, for example
                    // 100 for 2 decimals.
                    int decimals = _sensor.SelectedDecimals;
                    decimal iTod = (decimal)Math.Pow(10, decimals);

                    // If this flips the box, its handler enables or disables the unit controls.
                    // Unchecking also resets the decimals control to 0, which the assignment below
                    // then overwrites with the stored count.
                    checkBoxEnableCntUT.Checked = _sensor.IsUTEnabled;

                    // The decimals label and control are enabled from the stored flag directly, on
                    // top of whatever the handler did.
                    labelCntDecimalPlaces.Enabled = _sensor.IsUTEnabled;
                    numericUpDownCntDecimalPlaces.Enabled = _sensor.IsUTEnabled;

                    // Assigning a different value here raises ValueChanged, which runs
                    // updateDecimals and updateCounterRange, so the pulse weight and threshold
                    // controls filled below already carry the new decimals.
                    numericUpDownCntDecimalPlaces.Value = decimals;

                    // The stored weight is value * 10^decimals * 10000. For example,
                    // SelectedWeight 25000 with 1 decimal reads as 25000 / 10 / 10000 = 0.25. The
                    // value is clamped into the control's current range rather than letting Value
                    // throw.
                    decimal pulseWeight = (decimal)_sensor.SelectedWeight / iTod / 10000;
                    if (pulseWeight > numericUpDownPulseWeight.Maximum)
                        numericUpDownPulseWeight.Value = numericUpDownPulseWeight.Maximum;
                    else if (pulseWeight < numericUpDownPulseWeight.Minimum)
                        numericUpDownPulseWeight.Value = numericUpDownPulseWeight.Minimum;
                    else
                        numericUpDownPulseWeight.Value = pulseWeight;

                    // Thresholds carry only the 10^decimals factor, so MaxThreshold 1500 with 2
                    // decimals reads as 15.00. Clamping uses the current bounds, which are
                    // 0..9999999.99 once updateDecimals has moved the control to 2 places.
                    decimal maxThreshold = (decimal)_sensor.MaxThreshold / iTod;
                    if (maxThreshold > numericUpDownMaxThreshold.Maximum)
                        numericUpDownMaxThreshold.Value = numericUpDownMaxThreshold.Maximum;
                    else if (maxThreshold < numericUpDownMaxThreshold.Minimum)
                        numericUpDownMaxThreshold.Value = numericUpDownMaxThreshold.Minimum;
                    else
                        numericUpDownMaxThreshold.Value = maxThreshold;

                    // A counter has only a maximum level alert. Minimum and hysteresis are
                    // disabled here, and writeData always stores them as 0 for counters.
                    numericUpDownMinThreshold.Enabled = false;
                    labelMinThreshold.Enabled = false;
                    labelMinThresholdUnit.Enabled = false;
                    numericUpDownDeltaThreshold.Enabled = false;
                    labelDeltaThreshold.Enabled = false;
                    labelDeltaThresholdUnit.Enabled = false;

                    // padding holds the temperature group's Margin. Its Vertical is the top plus
                    // bottom margin, 6 with the default 3-pixel control margin.
                    padding = groupBoxTemperatureAlert.Margin;
                    
                    // The optional group boxes are stacked under the temperature box with each
                    // Margin.Vertical as the gap. Pulse weight and input scaling take the same
                    // slot, and only one of them is visible.
                    groupBoxPulseWeight.Top = groupBoxTemperatureAlert.Top + groupBoxTemperatureAlert.Height + padding.Vertical;
                    // With the temperature group at top 172, height 134 and a vertical margin of
                    // 6, the pulse weight group lands at 312, the same position it has in
                    // InitializeComponent.
                    groupBoxPulseWeight.Visible = true;

                    groupBoxInputScaling.Visible = false;

                    padding = groupBoxPulseWeight.Margin;

                    // Continuing the example, the level group goes to 312 + 105 + 6 = 423.
                    groupBoxLevel.Top = groupBoxPulseWeight.Top + groupBoxPulseWeight.Height + padding.Vertical;
                    groupBoxLevel.Visible = true;

                    // The unit shown comes from the "VAR" point variable. Without one it falls
                    // back to "Pulses" for counters and "Unit" for analog inputs.
                    VariableReference reference = _sensor.Rtu.GetPointVariable("VAR");
                    // VAR's ValueUnit is the one writeUnits stores, so a unit saved by writeData
                    // comes back here on the next read.
                    if (reference != null && reference.ValueUnit != null)
                    {
                        textBoxCntUnit.Text = reference.ValueUnit;
                        // updateUnits sets every shared unit label, including the scaled-point
                        // labels of the hidden analog group.
                        updateUnits(reference.ValueUnit);
                    }
                    else
                    {
                        // The text box and the labels both get Pulses, the same unit writeData
                        // stores when conversion is off.
                        textBoxCntUnit.Text = "Pulses";
                        updateUnits("Pulses");
                    }

                    // The alarm start index is restored the same way as the temperature one, with
                    // -1 becoming entry 1.
                    if (_sensor.AlarmStartConditionIndex > -1)
                        comboBoxAlarmStartCondition.SelectedIndex = _sensor.AlarmStartConditionIndex;
                    else
                        comboBoxAlarmStartCondition.SelectedIndex = 1;
                }
                else if (_sensor.IsVisibleAIN)
                {
                    // When the stored flag is off, this branch leaves the analog conversion
                    // checkbox and decimals control as they are.
                    if (_sensor.IsUTEnabled)
                    {
                        int decimals = _sensor.SelectedDecimals;

                        // If the box was unchecked, checking it runs
                        // checkBoxEnableAinUT_CheckedChanged, which enables every scaling control
                        // and refreshes the unit labels.
                        checkBoxEnableAinUT.Checked = true;

                        labelAinDecimalPlaces.Enabled = true;
                        numericUpDownAinDecimalPlaces.Enabled = true;
                        // A new value raises ValueChanged, and updateDecimals moves the
                        // scaled-point and threshold controls to these places before they are
                        // filled below.
                        numericUpDownAinDecimalPlaces.Value = decimals;
                    }

                    // Decimals are set first so the values below land in the rescaled controls.
                    // Scaled values and thresholds are divided by 10^decimals like the counter
                    // branch, and every value is clamped into the control range.
                    decimal iTod = (decimal)Math.Pow(10, _sensor.SelectedDecimals);
                    // Input points are not divided, so InputP1 of 2500 shows 2500, while ScaledP1
                    // of 1234 with 2 decimals shows 12.34.
                    setClampedValue(numericUpDownInputP1, _sensor.SelectedInputP1);
                    setClampedValue(numericUpDownScaledP1, (decimal)_sensor.SelectedScaledP1 / iTod);
                    setClampedValue(numericUpDownInputP2, _sensor.SelectedInputP2);
                    setClampedValue(numericUpDownScaledP2, (decimal)_sensor.SelectedScaledP2 / iTod);
                    setClampedValue(numericUpDownMaxThreshold, (decimal)_sensor.MaxThreshold / iTod);
                    setClampedValue(numericUpDownMinThreshold, (decimal)_sensor.MinThreshold / iTod);
                    setClampedValue(numericUpDownDeltaThreshold, (decimal)_sensor.DeltaThreshold / iTod);
                    // Pulse weight is hidden because the scaling group takes its slot.
                    groupBoxPulseWeight.Visible = false;

                    Padding padding = groupBoxTemperatureAlert.Margin;

                    // With the same numbers as the counter case, the scaling group goes to 312. At
                    // height 163 the level group below it goes to 312 + 163 + 6 = 481.
                    groupBoxInputScaling.Top = groupBoxTemperatureAlert.Top + groupBoxTemperatureAlert.Height + padding.Vertical;
                    groupBoxInputScaling.Visible = true;

                    padding = groupBoxInputScaling.Margin;

                    groupBoxLevel.Top = groupBoxInputScaling.Top + groupBoxInputScaling.Height + padding.Vertical;
                    groupBoxLevel.Visible = true;

                    VariableReference reference = _sensor.Rtu.GetPointVariable("VAR");
                    if (reference != null && reference.ValueUnit != null)
                    {
                        textBoxAinUnit.Text = reference.ValueUnit;
                        updateUnits(reference.ValueUnit);
                    }
                    else
                    {
                        textBoxAinUnit.Text = "Unit";
                        updateUnits("Unit");
                    }

                    if (_sensor.AlarmStartConditionIndex > -1)
                        comboBoxAlarmStartCondition.SelectedIndex = _sensor.AlarmStartConditionIndex;
                    else
                        comboBoxAlarmStartCondition.SelectedIndex = 1;
                }
                else
                {
                    // A sensor that is neither a counter nor an analog input shows only the input
                    // alert and temperature groups.
                    groupBoxLevel.Visible = false;
                    groupBoxInputScaling.Visible = false;
                    groupBoxPulseWeight.Visible = false;
                }

                // This is set last so its CheckedChanged handler enables groups that the branches
                // above have just made visible. The handler runs only if the checked state
                // actually changes.
                checkBoxEnable.Checked = _sensor.IsEnabled;
            }
            else
            {
                // With the kit off, the four settings groups are hidden, but neither the control
                // values nor the Enable checkbox are changed.
                groupBoxInputAlert.Visible = false;
                groupBoxInputScaling.Visible = false;
                groupBoxPulseWeight.Visible = false;
                groupBoxLevel.Visible = false;
            }
        }

        private void writeData()
        {
            // writeData only copies control state. It neither refreshes the tree node nor raises
            // DataUpdateEvent.
            if (_sensor != null)
            {
                if (_sensor.IsKitEnabled)
                {
                    // IsEnabled comes from the checkbox, which readData set last and which this
                    // control's IsEnabled property also exposes.
                    _sensor.IsEnabled = checkBoxEnable.Checked;
                    _sensor.IsAlarmFailEnabled = checkBoxAlarmFailEnabled.Checked;
                    _sensor.IsAlarmTamperEnabled = checkBoxAlarmTamper.Checked;
                    _sensor.IsAlarmLowbatEnabled = checkBoxAlarmLowbat.Checked;

                    // Temperature values are written only for temperature-capable sensors. Other
                    // sensors keep their stored temperatures.
                    if (_sensor.IsVisibleTemperature)
                    {
                        _sensor.IsTemperatureEnabled = checkBoxEnableTemperature.Checked;
                        _sensor.IsHvacEnabled = checkBoxEnableHvac.Checked;

                        _sensor.IsAlarmTemperatureEnabled = checkBoxEnableTemperatureAlert.Checked;

                        // This is the inverse of the tenths conversion in readData, and the cast
                        // truncates. 21.5 is stored as 215.
                        _sensor.TemperatureOff = (int)(numericUpDownTemperatureOff.Value * 10);
                        // TemperatureOn truncates the same way, so -12.5 becomes -125.
                        _sensor.TemperatureOn = (int)(numericUpDownTemperatureOn.Value * 10);
                        // SelectedIndex is -1 when nothing is selected, and readData later maps
                        // that back to entry 1.
                        _sensor.TemperatureStartConditionIndex = comboBoxTemperatureStartCondition.SelectedIndex;
                    }

                    if (_sensor.IsVisibleCNT)
                    {
                        // The alarm start index is written for both counter and analog sensors,
                        // outside the conversion branches.
                        _sensor.AlarmStartConditionIndex = comboBoxAlarmStartCondition.SelectedIndex;

                        if (checkBoxEnableCntUT.Checked)
                        {
                            // The decimals control is limited to 0..3, so iTod is at most 1000.
                            int selectedDecimals = (int)numericUpDownCntDecimalPlaces.Value;
                            decimal iTod = (decimal)Math.Pow(10, selectedDecimals);

                            _sensor.IsUTEnabled = true;
                            _sensor.SelectedDecimals = selectedDecimals;
                            // This is the inverse of the read in readData, and the cast truncates.
                            // For example, 0.25 with 1 decimal gives 0.25 * 10000 * 10 = 25000.
                            _sensor.SelectedWeight = (int)(numericUpDownPulseWeight.Value * 10000 * iTod);
                            // For example, 15.00 at 2 decimals is stored as 1500, undoing the
                            // division in readData.
                            _sensor.MaxThreshold = (int)(numericUpDownMaxThreshold.Value * iTod);
                            _sensor.MinThreshold = 0;
                            _sensor.DeltaThreshold = 0;

                            // An empty unit text is stored as "Unit".
                            if (textBoxCntUnit.Text != null && textBoxCntUnit.Text != string.Empty) writeUnits(selectedDecimals, textBoxCntUnit.Text);
                            else writeUnits(selectedDecimals, "Unit");
                        }
                        else
                        {
                            // Without conversion, decimals are forced to 0, but the weight keeps
                            // its 10000 factor. The unit becomes "Pulses".
                            _sensor.IsUTEnabled = false;
                            _sensor.SelectedDecimals = 0;
                            // Turning conversion off reset the decimals control to 0, so the
                            // weight shows 4 places here and 0.2500 is stored as 2500.
                            _sensor.SelectedWeight = (int)(numericUpDownPulseWeight.Value * 10000);
                            // At 0 decimals the threshold is a whole count, and the cast drops any
                            // fraction.
                            _sensor.MaxThreshold = (int)numericUpDownMaxThreshold.Value;
                            _sensor.MinThreshold = 0;
                            _sensor.DeltaThreshold = 0;

                            // Both point variables get 0 places and the unit Pulses, the same
                            // fallback readData shows.
                            writeUnits(0, "Pulses");
                        }
                    }
                    else if (_sensor.IsVisibleAIN)
                    {
                        _sensor.AlarmStartConditionIndex = comboBoxAlarmStartCondition.SelectedIndex;

                        if (checkBoxEnableAinUT.Checked)
                        {
                            // This uses the same 0..3 range as the counter decimals.
                            int selectedDecimals = (int)numericUpDownAinDecimalPlaces.Value;
                            decimal iTod = (decimal)Math.Pow(10, selectedDecimals);

                            _sensor.IsUTEnabled = true;
                            _sensor.SelectedDecimals = selectedDecimals;
                            // Input points P1 and P2 are stored as entered (0..3000 in the
                            // designer); only the scaled points and thresholds are multiplied. For
                            // example, scaled 12.34 with 2 decimals is stored as 1234.
                            _sensor.SelectedInputP1 = (int)numericUpDownInputP1.Value;
                            _sensor.SelectedScaledP1 = (int)(numericUpDownScaledP1.Value * iTod);
                            _sensor.SelectedInputP2 = (int)numericUpDownInputP2.Value;
                            _sensor.SelectedScaledP2 = (int)(numericUpDownScaledP2.Value * iTod);
                            _sensor.MaxThreshold = (int)(numericUpDownMaxThreshold.Value * iTod);
                            _sensor.MinThreshold = (int)(numericUpDownMinThreshold.Value * iTod);
                            // Hysteresis is scaled like the thresholds, so 0.5 at 1 decimal is
                            // stored as 5.
                            _sensor.DeltaThreshold = (int)(numericUpDownDeltaThreshold.Value * iTod);

                            if (textBoxAinUnit.Text != null && textBoxAinUnit.Text != string.Empty) writeUnits(selectedDecimals, textBoxAinUnit.Text);
                            else writeUnits(selectedDecimals, "Unit");
                        }
                        else
                        {
                            // Turning analog conversion off does not reset its decimals control,
                            // but 0 decimals is stored and every value below is truncated to an
                            // integer.
                            _sensor.IsUTEnabled = false;
                            _sensor.SelectedDecimals = 0;
                            _sensor.SelectedInputP1 = (int)numericUpDownInputP1.Value;
                            _sensor.SelectedScaledP1 = (int)numericUpDownScaledP1.Value;
                            _sensor.SelectedInputP2 = (int)numericUpDownInputP2.Value;
                            _sensor.SelectedScaledP2 = (int)numericUpDownScaledP2.Value;
                            _sensor.MaxThreshold = (int)numericUpDownMaxThreshold.Value;
                            _sensor.MinThreshold = (int)numericUpDownMinThreshold.Value;
                            _sensor.DeltaThreshold = (int)numericUpDownDeltaThreshold.Value;

                            // Without conversion, analog values are stored as entered with the
                            // unit "mV".
                            writeUnits(0, "mV");
                        }
                    }
                }
                else
                {
                    // With the kit disabled, every setting is cleared to false or 0, whatever the
                    // controls show. FailRetries is written only here.
                    _sensor.IsEnabled = false;
                    _sensor.IsAlarmFailEnabled = false;
                    _sensor.IsAlarmTamperEnabled = false;
                    _sensor.IsAlarmLowbatEnabled = false;
                    _sensor.IsTemperatureEnabled = false;
                    _sensor.IsHvacEnabled = false;
                    _sensor.IsAlarmTemperatureEnabled = false;
                    _sensor.IsUTEnabled = false;

                    _sensor.FailRetries = 0;
                    _sensor.SelectedDecimals = 0;
                    _sensor.SelectedWeight = 0;
                    _sensor.SelectedInputP1 = 0;
                    _sensor.SelectedScaledP1 = 0;
                    _sensor.SelectedInputP2 = 0;
                    _sensor.SelectedScaledP2 = 0;
                    _sensor.MaxThreshold = 0;
                    _sensor.MinThreshold = 0;
                    _sensor.DeltaThreshold = 0;
                    _sensor.TemperatureOff = 0;
                    _sensor.TemperatureOn = 0;
                }
            }
        }

        /// <summary>
        /// The same unit and decimal places go to both the "IN0" and "VAR" point variables. Nothing
        /// happens without an Rtu, and a missing variable is skipped.
        /// </summary>
        private void writeUnits(int decimals, string unit)
        {
            // The unit and places are stored on the RTU's point variables, not on the sensor
            // itself.
            if (_sensor.Rtu != null)
            {
                writeVariablesUnits(_sensor.Rtu.GetPointVariable("IN0"), decimals, unit);
                // readData looks up the unit on VAR, so writing it here keeps the shown unit and
                // the stored one in step.
                writeVariablesUnits(_sensor.Rtu.GetPointVariable("VAR"), decimals, unit);
            }
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so an
        /// out-of-range value is pinned to the nearer bound instead. For example, 50000 into a
        /// control with Maximum 32767 shows 32767.
        /// </summary>
        private void setClampedValue(NumericUpDown ctrl, decimal value)
        {
            if (value > ctrl.Maximum) ctrl.Value = ctrl.Maximum;
            else if (value < ctrl.Minimum) ctrl.Value = ctrl.Minimum;
            else ctrl.Value = value;
        }

        private void writeVariablesUnits(VariableReference variable, int decimals, string unit)
        {
            if (variable != null)
            {
                // Unit and places are set together on each call, so both come from the same
                // writeData pass.
                variable.ValueUnit = unit;
                variable.ValueDecimalPlaces = decimals;
            }
        }

        /// <summary>
        /// Ignored while no sensor is bound. Only the groups belonging to the current input type
        /// follow the checkbox. The tree node icon is refreshed and DataUpdateEvent is raised.
        /// </summary>
        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Without a bound sensor, toggling Enable changes no group, node or event. readData
            // assigns the checkbox only after a sensor is set.
            if (_sensor != null)
            {
                // The sender is checkBoxEnable, the only control wired to this handler.
                CheckBox checkbox = (CheckBox)sender;
                // The input alert group follows the checkbox for every sensor type, and the
                // temperature alert group is not touched here.
                groupBoxInputAlert.Enabled = checkbox.Checked;

                if (_sensor.IsVisibleCNT)
                {
                    groupBoxPulseWeight.Enabled = checkbox.Checked;
                    groupBoxLevel.Enabled = checkbox.Checked;
                }
                else if (_sensor.IsVisibleAIN)
                {
                    groupBoxInputScaling.Enabled = checkbox.Checked;
                    groupBoxLevel.Enabled = checkbox.Checked;
                }

                // The node icon is updated before listeners are notified, so they see the new
                // icon.
                UpdateOutlinerTreeNode();
                // The event is raised even though the sensor itself is not changed until WriteData
                // runs.
                OnDataUpdate(EventArgs.Empty);
            }
        }
        
        private void checkBoxEnableTemperature_CheckedChanged(object sender, EventArgs e)
        {
            // Only checkBoxEnableTemperature is wired to this handler.
            CheckBox checkbox = (CheckBox)sender;

            if (checkbox.Checked)
            {
                // Checking restores availability only. HVAC and the alert stay unchecked until the
                // user or readData sets them.
                checkBoxEnableHvac.Enabled = true;
                checkBoxEnableTemperatureAlert.Enabled = true;
                groupBoxTemperatureAlert.Enabled = true;
            }
            else
            {
                // HVAC and the temperature alert are unchecked along with being disabled, so
                // writeData stores them as false.
                checkBoxEnableHvac.Enabled = false;
                checkBoxEnableHvac.Checked = false;

                checkBoxEnableTemperatureAlert.Enabled = false;
                checkBoxEnableTemperatureAlert.Checked = false;

                groupBoxTemperatureAlert.Enabled = false;
            }
        }

        private void checkBoxEnableCntUT_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = (CheckBox)sender;

            if (checkbox.Checked)
            {
                // Turning conversion on enables the unit text, the decimals and the pulse weight
                // controls.
                textBoxCntUnit.Enabled = true;
                labelCntDecimalPlaces.Enabled = true;
                numericUpDownCntDecimalPlaces.Enabled = true;
                labelPulseWeight.Enabled = true;
                numericUpDownPulseWeight.Enabled = true;
                labelPulseUnit.Enabled = true;

                // A non-empty unit goes to the shared unit labels at once, without waiting for the
                // text box's Leave event.
                if (textBoxCntUnit.Text != null && textBoxCntUnit.Text != string.Empty)
                    updateUnits(textBoxCntUnit.Text);
            }
            else
            {
                textBoxCntUnit.Enabled = false;
                labelCntDecimalPlaces.Enabled = false;
                // Resetting decimals to 0 raises ValueChanged and rescales the dependent controls
                // back to whole units.
                numericUpDownCntDecimalPlaces.Value = 0;
                numericUpDownCntDecimalPlaces.Enabled = false;
                labelPulseWeight.Enabled = false;
                numericUpDownPulseWeight.Enabled = false;
                labelPulseUnit.Enabled = false;

                // An empty unit text is restored to "Unit" so the box never stays blank.
                if (textBoxCntUnit.Text == null || textBoxCntUnit.Text == string.Empty)
                    textBoxCntUnit.Text = "Unit";
            }
        }

        /// <summary>
        /// This follows the same pattern as the counter handler, but unchecking leaves the analog
        /// decimals control at its value instead of resetting it.
        /// </summary>
        private void checkBoxEnableAinUT_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = (CheckBox)sender;

            if (checkbox.Checked)
            {
                // Every label and field of the scaling group follows the checkbox, including the
                // two input points, which are never rescaled.
                textBoxAinUnit.Enabled = true;
                labelAinDecimalPlaces.Enabled = true;
                numericUpDownAinDecimalPlaces.Enabled = true;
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

                if (textBoxAinUnit.Text != null && textBoxAinUnit.Text != string.Empty)
                    updateUnits(textBoxAinUnit.Text);
            }
            else
            {
                textBoxAinUnit.Enabled = false;
                labelAinDecimalPlaces.Enabled = false;
                numericUpDownAinDecimalPlaces.Enabled = false;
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

                if (textBoxAinUnit.Text == null || textBoxAinUnit.Text == string.Empty)
                    textBoxAinUnit.Text = "Unit";
            }
        }

        /// <summary>
        /// The counter handler also refreshes the counter range text, which the analog handler does
        /// not.
        /// </summary>
        private void numericUpDownCntDecimalPlaces_ValueChanged(object sender, EventArgs e)
        {
            if (_ignoreDecimalPlacesChanges)
            {
                _ignoreDecimalPlacesChanges = false;
                return;
            }

            // Counter decimals rescale every dependent control first, and then the range is
            // recomputed from the rescaled pulse weight.
            updateDecimals((int)numericUpDownCntDecimalPlaces.Value);
            updateCounterRange();
        }
        
        private void numericUpDownAinDecimalPlaces_ValueChanged(object sender, EventArgs e)
        {
            if (_ignoreDecimalPlacesChanges)
            {
                _ignoreDecimalPlacesChanges = false;
                return;
            }

            // Analog decimals rescale the same set of controls, including the pulse weight, which
            // is hidden for analog sensors.
            updateDecimals((int)numericUpDownAinDecimalPlaces.Value);
        }

        private void numericUpDownPulseWeight_ValueChanged(object sender, EventArgs e)
        {
            if (_ignorePulseWeightChanges)
            {
                _ignorePulseWeightChanges = false;
                return;
            }

            // Only the range text depends on the pulse weight here, and nothing is written to the
            // sensor.
            updateCounterRange();
        }

        /// <summary>
        /// This handler is shared by the counter and analog unit boxes. The unit labels update when
        /// focus leaves the box, not on every keystroke.
        /// </summary>
        private void textBoxUnit_Leave(object sender, EventArgs e)
        {
            // Both textBoxCntUnit and textBoxAinUnit route here, so the labels show whichever box
            // focus left last.
            TextBox textbox = (TextBox)sender;
            if (textbox.Text != null)
            {
                // An empty text is passed through and blanks the unit labels. Only the stored unit
                // falls back to Unit, in writeData.
                updateUnits(textbox.Text);
            }
        }

        private void updateWeightUpDownDecimals(NumericUpDown ctrl, int decimals)
        {
            // An unchanged place count leaves Value, the bounds and the increment exactly as they
            // are.
            if (decimals != ctrl.DecimalPlaces)
            {
                // The scale factor keeps the underlying integer digits while the decimal point
                // moves. For example, 1.2345 at 4 places becomes 0.12345 at 5 places, and both
                // read as 12345 once multiplied by 10^DecimalPlaces.
                decimal initialValue = ctrl.Value * (decimal)Math.Pow(10, ctrl.DecimalPlaces - decimals);
                // Value is parked at 1 before the range changes. 1 lies inside both the old and
                // new Minimum..Maximum, so NumericUpDown does not clamp Value while the bounds are
                // swapped. initialValue is captured first, so nothing is lost.
                ctrl.Value = 1;

                // The bounds keep Value * 10^decimals within 1..999999999. At 4 places the maximum
                // is 99999.9999 and the minimum is 0.0001.
                decimal max = 999999999 / (decimal)Math.Pow(10, decimals);
                // min and inc are both one step in the last shown place, which is 0.00001 at 5
                // places.
                decimal min = 1 / (decimal)Math.Pow(10, decimals);
                decimal inc = 1 / (decimal)Math.Pow(10, decimals);

                // Raising the places from 4 to 5 shrinks the range to 0.00001..9999.99999, while
                // Value still holds the parked 1.
                ctrl.DecimalPlaces = decimals;
                ctrl.Maximum = max;
                ctrl.Minimum = min;
                // Continuing 1.2345 from 4 to 5 places, initialValue 0.12345 lies within
                // 0.00001..9999.99999 and is kept as it is.
                if (initialValue > max)
                    ctrl.Value = max;
                else if (initialValue < min)
                    ctrl.Value = min;
                else
                    ctrl.Value = initialValue;
                // The increment is set last, to one step in the new last place.
                ctrl.Increment = inc;
            }
        }

        /// <summary>
        /// This applies the same rescaling as the weight version and keeps the raw integer Value *
        /// 10^DecimalPlaces. Only the lower bound differs.
        /// </summary>
        private void updateThresholdUpDownDecimals(NumericUpDown ctrl, int decimals)
        {
            if (decimals != ctrl.DecimalPlaces)
            {
                // A threshold of 1500 at 0 places becomes 15.00 at 2 places: 1500 * 10^(0 - 2).
                decimal initialValue = ctrl.Value * (decimal)Math.Pow(10, ctrl.DecimalPlaces - decimals);
                // 1 lies inside the designer range -32767..32767 and inside every
                // 0..999999999/10^d range for d up to 3.
                ctrl.Value = 1;

                decimal max = 999999999 / (decimal)Math.Pow(10, decimals);
                // Once rescaled, threshold-style controls go down to 0, not to the designer's
                // negative minimum. The maximum also follows 999999999 / 10^decimals rather than
                // 32767.
                decimal min = 0 / (decimal)Math.Pow(10, decimals);
                decimal inc = 1 / (decimal)Math.Pow(10, decimals);

                ctrl.DecimalPlaces = decimals;
                ctrl.Maximum = max;
                ctrl.Minimum = min;
                // A negative value falls below the new minimum 0 and is pinned to 0. For example,
                // -25 moving to 2 places gives -0.25, which becomes 0.00.
                if (initialValue > max)
                    ctrl.Value = max;
                else if (initialValue < min)
                    ctrl.Value = min;
                else
                    ctrl.Value = initialValue;
                ctrl.Increment = inc;
            }
        }

        private void updateDecimals(int decimals)
        {
            // The pulse weight always shows four more places than the chosen decimals, because its
            // stored integer carries an extra factor of 10000. With 2 decimals it shows 6 places.
            updateWeightUpDownDecimals(numericUpDownPulseWeight, decimals + 4);
            // The max, min and hysteresis thresholds and both scaled points all share the chosen
            // places, for counter and analog sensors alike.
            updateThresholdUpDownDecimals(numericUpDownMaxThreshold, decimals);
            updateThresholdUpDownDecimals(numericUpDownMinThreshold, decimals);
            updateThresholdUpDownDecimals(numericUpDownScaledP1, decimals);
            updateThresholdUpDownDecimals(numericUpDownScaledP2, decimals);
            updateThresholdUpDownDecimals(numericUpDownDeltaThreshold, decimals);
        }

        /// <summary>
        /// Builds the counter range text from the pulse weight and decimals currently shown, not
        /// from the sensor.
        /// </summary>
        private void updateCounterRange()
        {
            // The decimals come from the counter control even while conversion is off, when that
            // control has been reset to 0.
            int selectedDecimals = (int)numericUpDownCntDecimalPlaces.Value;
            decimal iTod = (decimal)Math.Pow(10, selectedDecimals);

            // This is the same raw weight formula writeData stores, so the range shown matches
            // what will be written. 10000 means exactly one unit per pulse.
            int selectedWeight = (int)(numericUpDownPulseWeight.Value * iTod * 10000);

            // Above 10000 a pulse is worth more than one unit. The upper counter limit then comes
            // from DataHelper.UnitToCounter for 999999999 units, and "OVR." is prefixed when that
            // limit falls below 999999999.
            if (selectedWeight > 10000)
            {
                // For example, 0.25 at 1 decimal gives 0.25 * 10 * 10000 = 25000, which is above
                // 10000 and takes this branch, keeping 1 as the low end.
                int min = 1;
                int max = DataHelper.UnitToCounter(999999999, selectedWeight);
                if (max < 999999999) labelCounterRangeMessage.Text = "OVR. " + min.ToString() + "-" + max.ToString();
                else labelCounterRangeMessage.Text = min.ToString() + "-" + max.ToString();
            }
            else if (selectedWeight < 10000)
            {
                // Below 10000, for example 0.5000 at 0 decimals giving 5000, the high end stays
                // 999999999 and the low end comes from UnitToCounter for 1 unit. UND. marks a low
                // end above 1.
                int min = DataHelper.UnitToCounter(1, selectedWeight);
                int max = 999999999;
                if (min > 1) labelCounterRangeMessage.Text = "UND. " + min.ToString() + "-" + max.ToString();
                else labelCounterRangeMessage.Text = min.ToString() + "-" + max.ToString();
            }
            else
            {
                // Exactly 10000, such as 1.0000 at 0 decimals, shows the full 1-999999999 span
                // without any prefix.
                int min = 1;
                int max = 999999999;
                labelCounterRangeMessage.Text = min.ToString() + "-" + max.ToString();
            }
        }

        /// <summary>
        /// The counter and analog layouts share these labels, so one unit applies to every
        /// threshold and scaled value shown.
        /// </summary>
        private void updateUnits(string unit)
        {
            // labelInputP1Unit and labelInputP2Unit are not set here and keep their initial text.
            labelPulseUnit.Text = unit;
            labelMaxThresholdUnit.Text = unit;
            labelMinThresholdUnit.Text = unit;
            labelDeltaThresholdUnit.Text = unit;
            labelScaledP1Unit.Text = unit;
            labelScaledP2Unit.Text = unit;
        }

        #region designer

        /// <summary>
        /// Stays null unless components are added to it, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The base UserControl disposes the child controls, and this override only adds the
        /// components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires every child control. CheckedChanged and ValueChanged handlers
        /// are subscribed after Checked or Value is first set, so those initial values run no
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPulseWeight = new System.Windows.Forms.GroupBox();
            this.labelCounterRange = new System.Windows.Forms.Label();
            this.labelCounterRangeMessage = new System.Windows.Forms.Label();
            this.labelCntDecimalPlaces = new System.Windows.Forms.Label();
            this.labelPulseUnit = new System.Windows.Forms.Label();
            this.numericUpDownPulseWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCntDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.labelPulseWeight = new System.Windows.Forms.Label();
            this.textBoxCntUnit = new System.Windows.Forms.TextBox();
            this.checkBoxEnableCntUT = new System.Windows.Forms.CheckBox();
            this.groupBoxInputScaling = new System.Windows.Forms.GroupBox();
            this.labelAinDecimalPlaces = new System.Windows.Forms.Label();
            this.labelScaled = new System.Windows.Forms.Label();
            this.numericUpDownAinDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.labelInput = new System.Windows.Forms.Label();
            this.textBoxAinUnit = new System.Windows.Forms.TextBox();
            this.labelScaledP2Unit = new System.Windows.Forms.Label();
            this.checkBoxEnableAinUT = new System.Windows.Forms.CheckBox();
            this.labelScaledP1Unit = new System.Windows.Forms.Label();
            this.labelScalingDesc = new System.Windows.Forms.Label();
            this.labelScaledP2 = new System.Windows.Forms.Label();
            this.labelScaledP1 = new System.Windows.Forms.Label();
            this.numericUpDownScaledP2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownScaledP1 = new System.Windows.Forms.NumericUpDown();
            this.labelInputP2Unit = new System.Windows.Forms.Label();
            this.labelP2 = new System.Windows.Forms.Label();
            this.numericUpDownInputP2 = new System.Windows.Forms.NumericUpDown();
            this.labelInputP1Unit = new System.Windows.Forms.Label();
            this.labelP1 = new System.Windows.Forms.Label();
            this.numericUpDownInputP1 = new System.Windows.Forms.NumericUpDown();
            this.groupBoxLevel = new System.Windows.Forms.GroupBox();
            this.comboBoxAlarmStartCondition = new System.Windows.Forms.ComboBox();
            this.labelAlarmStartCondition = new System.Windows.Forms.Label();
            this.labelMaxThresholdUnit = new System.Windows.Forms.Label();
            this.labelDeltaThresholdUnit = new System.Windows.Forms.Label();
            this.labelMaxThreshold = new System.Windows.Forms.Label();
            this.labelDeltaThreshold = new System.Windows.Forms.Label();
            this.numericUpDownDeltaThreshold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaxThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelMinThresholdUnit = new System.Windows.Forms.Label();
            this.labelMinThreshold = new System.Windows.Forms.Label();
            this.numericUpDownMinThreshold = new System.Windows.Forms.NumericUpDown();
            this.groupBoxInputAlert = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableTemperatureAlert = new System.Windows.Forms.CheckBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDeviceDescription = new System.Windows.Forms.Label();
            this.labelFailRetries = new System.Windows.Forms.Label();
            this.numericUpDownFailRetries = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAlarmFailEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmLowbat = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmTamper = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableHvac = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableTemperature = new System.Windows.Forms.CheckBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.groupBoxTemperatureAlert = new System.Windows.Forms.GroupBox();
            this.comboBoxTemperatureStartCondition = new System.Windows.Forms.ComboBox();
            this.labelTemperatureStartCondition = new System.Windows.Forms.Label();
            this.labelTemperatureOnUnit = new System.Windows.Forms.Label();
            this.labelTemperatureOn = new System.Windows.Forms.Label();
            this.numericUpDownTemperatureOn = new System.Windows.Forms.NumericUpDown();
            this.labelTemperatureOffUnit = new System.Windows.Forms.Label();
            this.labelTemperatureOff = new System.Windows.Forms.Label();
            this.numericUpDownTemperatureOff = new System.Windows.Forms.NumericUpDown();
            this.groupBoxPulseWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCntDecimalPlaces)).BeginInit();
            this.groupBoxInputScaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAinDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP1)).BeginInit();
            this.groupBoxLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeltaThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinThreshold)).BeginInit();
            this.groupBoxInputAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFailRetries)).BeginInit();
            this.groupBoxTemperatureAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTemperatureOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTemperatureOff)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPulseWeight
            // 
            this.groupBoxPulseWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPulseWeight.Controls.Add(this.labelCounterRange);
            this.groupBoxPulseWeight.Controls.Add(this.labelCounterRangeMessage);
            this.groupBoxPulseWeight.Controls.Add(this.labelCntDecimalPlaces);
            this.groupBoxPulseWeight.Controls.Add(this.labelPulseUnit);
            this.groupBoxPulseWeight.Controls.Add(this.numericUpDownPulseWeight);
            this.groupBoxPulseWeight.Controls.Add(this.numericUpDownCntDecimalPlaces);
            this.groupBoxPulseWeight.Controls.Add(this.labelPulseWeight);
            this.groupBoxPulseWeight.Controls.Add(this.textBoxCntUnit);
            this.groupBoxPulseWeight.Controls.Add(this.checkBoxEnableCntUT);
            this.groupBoxPulseWeight.Enabled = false;
            this.groupBoxPulseWeight.Location = new System.Drawing.Point(3, 312);
            this.groupBoxPulseWeight.Name = "groupBoxPulseWeight";
            this.groupBoxPulseWeight.Size = new System.Drawing.Size(386, 105);
            this.groupBoxPulseWeight.TabIndex = 242;
            this.groupBoxPulseWeight.TabStop = false;
            this.groupBoxPulseWeight.Text = "Pulse Weight";
            // 
            // labelCounterRange
            // 
            this.labelCounterRange.AutoSize = true;
            this.labelCounterRange.Enabled = false;
            this.labelCounterRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCounterRange.Location = new System.Drawing.Point(18, 81);
            this.labelCounterRange.Name = "labelCounterRange";
            this.labelCounterRange.Size = new System.Drawing.Size(79, 13);
            this.labelCounterRange.TabIndex = 189;
            this.labelCounterRange.Text = "Counter Range";
            // 
            // labelCounterRangeMessage
            // 
            this.labelCounterRangeMessage.BackColor = System.Drawing.SystemColors.Control;
            this.labelCounterRangeMessage.Enabled = false;
            this.labelCounterRangeMessage.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelCounterRangeMessage.Location = new System.Drawing.Point(152, 77);
            this.labelCounterRangeMessage.Name = "labelCounterRangeMessage";
            this.labelCounterRangeMessage.Size = new System.Drawing.Size(176, 20);
            this.labelCounterRangeMessage.TabIndex = 188;
            this.labelCounterRangeMessage.Text = "1 - 999999999";
            this.labelCounterRangeMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCntDecimalPlaces
            // 
            this.labelCntDecimalPlaces.AutoSize = true;
            this.labelCntDecimalPlaces.Enabled = false;
            this.labelCntDecimalPlaces.Location = new System.Drawing.Point(250, 21);
            this.labelCntDecimalPlaces.Name = "labelCntDecimalPlaces";
            this.labelCntDecimalPlaces.Size = new System.Drawing.Size(80, 13);
            this.labelCntDecimalPlaces.TabIndex = 158;
            this.labelCntDecimalPlaces.Text = "Decimal Places";
            // 
            // labelPulseUnit
            // 
            this.labelPulseUnit.AutoSize = true;
            this.labelPulseUnit.Enabled = false;
            this.labelPulseUnit.Location = new System.Drawing.Point(334, 56);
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
            this.numericUpDownPulseWeight.Location = new System.Drawing.Point(208, 54);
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
            // numericUpDownCntDecimalPlaces
            // 
            this.numericUpDownCntDecimalPlaces.Enabled = false;
            this.numericUpDownCntDecimalPlaces.Location = new System.Drawing.Point(335, 19);
            this.numericUpDownCntDecimalPlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownCntDecimalPlaces.Name = "numericUpDownCntDecimalPlaces";
            this.numericUpDownCntDecimalPlaces.Size = new System.Drawing.Size(33, 20);
            this.numericUpDownCntDecimalPlaces.TabIndex = 159;
            this.numericUpDownCntDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownCntDecimalPlaces.ValueChanged += new System.EventHandler(this.numericUpDownCntDecimalPlaces_ValueChanged);
            // 
            // labelPulseWeight
            // 
            this.labelPulseWeight.AutoSize = true;
            this.labelPulseWeight.Enabled = false;
            this.labelPulseWeight.Location = new System.Drawing.Point(18, 56);
            this.labelPulseWeight.Name = "labelPulseWeight";
            this.labelPulseWeight.Size = new System.Drawing.Size(70, 13);
            this.labelPulseWeight.TabIndex = 7;
            this.labelPulseWeight.Text = "Pulse Weight";
            // 
            // textBoxCntUnit
            // 
            this.textBoxCntUnit.Enabled = false;
            this.textBoxCntUnit.Location = new System.Drawing.Point(134, 18);
            this.textBoxCntUnit.MaxLength = 7;
            this.textBoxCntUnit.Name = "textBoxCntUnit";
            this.textBoxCntUnit.Size = new System.Drawing.Size(100, 20);
            this.textBoxCntUnit.TabIndex = 157;
            this.textBoxCntUnit.Text = "Unit";
            this.textBoxCntUnit.Leave += new System.EventHandler(this.textBoxUnit_Leave);
            // 
            // checkBoxEnableCntUT
            // 
            this.checkBoxEnableCntUT.AutoSize = true;
            this.checkBoxEnableCntUT.Location = new System.Drawing.Point(19, 19);
            this.checkBoxEnableCntUT.Name = "checkBoxEnableCntUT";
            this.checkBoxEnableCntUT.Size = new System.Drawing.Size(106, 17);
            this.checkBoxEnableCntUT.TabIndex = 156;
            this.checkBoxEnableCntUT.Text = "Convert Input To";
            this.checkBoxEnableCntUT.UseVisualStyleBackColor = true;
            this.checkBoxEnableCntUT.CheckedChanged += new System.EventHandler(this.checkBoxEnableCntUT_CheckedChanged);
            // 
            // groupBoxInputScaling
            // 
            this.groupBoxInputScaling.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInputScaling.Controls.Add(this.labelAinDecimalPlaces);
            this.groupBoxInputScaling.Controls.Add(this.labelScaled);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownAinDecimalPlaces);
            this.groupBoxInputScaling.Controls.Add(this.labelInput);
            this.groupBoxInputScaling.Controls.Add(this.textBoxAinUnit);
            this.groupBoxInputScaling.Controls.Add(this.labelScaledP2Unit);
            this.groupBoxInputScaling.Controls.Add(this.checkBoxEnableAinUT);
            this.groupBoxInputScaling.Controls.Add(this.labelScaledP1Unit);
            this.groupBoxInputScaling.Controls.Add(this.labelScalingDesc);
            this.groupBoxInputScaling.Controls.Add(this.labelScaledP2);
            this.groupBoxInputScaling.Controls.Add(this.labelScaledP1);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownScaledP2);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownScaledP1);
            this.groupBoxInputScaling.Controls.Add(this.labelInputP2Unit);
            this.groupBoxInputScaling.Controls.Add(this.labelP2);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownInputP2);
            this.groupBoxInputScaling.Controls.Add(this.labelInputP1Unit);
            this.groupBoxInputScaling.Controls.Add(this.labelP1);
            this.groupBoxInputScaling.Controls.Add(this.numericUpDownInputP1);
            this.groupBoxInputScaling.Enabled = false;
            this.groupBoxInputScaling.Location = new System.Drawing.Point(3, 423);
            this.groupBoxInputScaling.Name = "groupBoxInputScaling";
            this.groupBoxInputScaling.Size = new System.Drawing.Size(386, 163);
            this.groupBoxInputScaling.TabIndex = 243;
            this.groupBoxInputScaling.TabStop = false;
            this.groupBoxInputScaling.Text = "Input Scaling";
            // 
            // labelAinDecimalPlaces
            // 
            this.labelAinDecimalPlaces.AutoSize = true;
            this.labelAinDecimalPlaces.Enabled = false;
            this.labelAinDecimalPlaces.Location = new System.Drawing.Point(242, 21);
            this.labelAinDecimalPlaces.Name = "labelAinDecimalPlaces";
            this.labelAinDecimalPlaces.Size = new System.Drawing.Size(80, 13);
            this.labelAinDecimalPlaces.TabIndex = 233;
            this.labelAinDecimalPlaces.Text = "Decimal Places";
            // 
            // labelScaled
            // 
            this.labelScaled.AutoSize = true;
            this.labelScaled.Enabled = false;
            this.labelScaled.Location = new System.Drawing.Point(263, 79);
            this.labelScaled.Name = "labelScaled";
            this.labelScaled.Size = new System.Drawing.Size(70, 13);
            this.labelScaled.TabIndex = 156;
            this.labelScaled.Text = "Scaled Value";
            // 
            // numericUpDownAinDecimalPlaces
            // 
            this.numericUpDownAinDecimalPlaces.Enabled = false;
            this.numericUpDownAinDecimalPlaces.Location = new System.Drawing.Point(327, 19);
            this.numericUpDownAinDecimalPlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownAinDecimalPlaces.Name = "numericUpDownAinDecimalPlaces";
            this.numericUpDownAinDecimalPlaces.Size = new System.Drawing.Size(33, 20);
            this.numericUpDownAinDecimalPlaces.TabIndex = 234;
            this.numericUpDownAinDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAinDecimalPlaces.ValueChanged += new System.EventHandler(this.numericUpDownAinDecimalPlaces_ValueChanged);
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.Enabled = false;
            this.labelInput.Location = new System.Drawing.Point(48, 79);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(67, 13);
            this.labelInput.TabIndex = 155;
            this.labelInput.Text = "Analog Input";
            // 
            // textBoxAinUnit
            // 
            this.textBoxAinUnit.Enabled = false;
            this.textBoxAinUnit.Location = new System.Drawing.Point(126, 18);
            this.textBoxAinUnit.MaxLength = 7;
            this.textBoxAinUnit.Name = "textBoxAinUnit";
            this.textBoxAinUnit.Size = new System.Drawing.Size(100, 20);
            this.textBoxAinUnit.TabIndex = 232;
            this.textBoxAinUnit.Text = "Unit";
            this.textBoxAinUnit.Leave += new System.EventHandler(this.textBoxUnit_Leave);
            // 
            // labelScaledP2Unit
            // 
            this.labelScaledP2Unit.AutoSize = true;
            this.labelScaledP2Unit.Enabled = false;
            this.labelScaledP2Unit.Location = new System.Drawing.Point(344, 130);
            this.labelScaledP2Unit.Name = "labelScaledP2Unit";
            this.labelScaledP2Unit.Size = new System.Drawing.Size(26, 13);
            this.labelScaledP2Unit.TabIndex = 154;
            this.labelScaledP2Unit.Text = "Unit";
            // 
            // checkBoxEnableAinUT
            // 
            this.checkBoxEnableAinUT.AutoSize = true;
            this.checkBoxEnableAinUT.Location = new System.Drawing.Point(11, 19);
            this.checkBoxEnableAinUT.Name = "checkBoxEnableAinUT";
            this.checkBoxEnableAinUT.Size = new System.Drawing.Size(106, 17);
            this.checkBoxEnableAinUT.TabIndex = 231;
            this.checkBoxEnableAinUT.Text = "Convert Input To";
            this.checkBoxEnableAinUT.UseVisualStyleBackColor = true;
            this.checkBoxEnableAinUT.CheckedChanged += new System.EventHandler(this.checkBoxEnableAinUT_CheckedChanged);
            // 
            // labelScaledP1Unit
            // 
            this.labelScaledP1Unit.AutoSize = true;
            this.labelScaledP1Unit.Enabled = false;
            this.labelScaledP1Unit.Location = new System.Drawing.Point(344, 104);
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
            this.labelScalingDesc.Location = new System.Drawing.Point(71, 56);
            this.labelScalingDesc.Name = "labelScalingDesc";
            this.labelScalingDesc.Size = new System.Drawing.Size(243, 13);
            this.labelScalingDesc.TabIndex = 136;
            this.labelScalingDesc.Text = "Linear behaviour between input values P1 and P2";
            // 
            // labelScaledP2
            // 
            this.labelScaledP2.AutoSize = true;
            this.labelScaledP2.Enabled = false;
            this.labelScaledP2.Location = new System.Drawing.Point(187, 130);
            this.labelScaledP2.Name = "labelScaledP2";
            this.labelScaledP2.Size = new System.Drawing.Size(72, 13);
            this.labelScaledP2.TabIndex = 133;
            this.labelScaledP2.Text = "Converted To";
            // 
            // labelScaledP1
            // 
            this.labelScaledP1.AutoSize = true;
            this.labelScaledP1.Enabled = false;
            this.labelScaledP1.Location = new System.Drawing.Point(187, 104);
            this.labelScaledP1.Name = "labelScaledP1";
            this.labelScaledP1.Size = new System.Drawing.Size(72, 13);
            this.labelScaledP1.TabIndex = 132;
            this.labelScaledP1.Text = "Converted To";
            // 
            // numericUpDownScaledP2
            // 
            this.numericUpDownScaledP2.Enabled = false;
            this.numericUpDownScaledP2.Location = new System.Drawing.Point(264, 128);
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
            3000,
            0,
            0,
            0});
            // 
            // numericUpDownScaledP1
            // 
            this.numericUpDownScaledP1.Enabled = false;
            this.numericUpDownScaledP1.Location = new System.Drawing.Point(264, 102);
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
            // 
            // labelInputP2Unit
            // 
            this.labelInputP2Unit.AutoSize = true;
            this.labelInputP2Unit.Enabled = false;
            this.labelInputP2Unit.Location = new System.Drawing.Point(126, 130);
            this.labelInputP2Unit.Name = "labelInputP2Unit";
            this.labelInputP2Unit.Size = new System.Drawing.Size(26, 13);
            this.labelInputP2Unit.TabIndex = 125;
            this.labelInputP2Unit.Text = "Unit";
            // 
            // labelP2
            // 
            this.labelP2.AutoSize = true;
            this.labelP2.Enabled = false;
            this.labelP2.Location = new System.Drawing.Point(18, 130);
            this.labelP2.Name = "labelP2";
            this.labelP2.Size = new System.Drawing.Size(20, 13);
            this.labelP2.TabIndex = 123;
            this.labelP2.Text = "P2";
            // 
            // numericUpDownInputP2
            // 
            this.numericUpDownInputP2.Enabled = false;
            this.numericUpDownInputP2.Location = new System.Drawing.Point(46, 128);
            this.numericUpDownInputP2.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownInputP2.Name = "numericUpDownInputP2";
            this.numericUpDownInputP2.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownInputP2.TabIndex = 124;
            this.numericUpDownInputP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownInputP2.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            // 
            // labelInputP1Unit
            // 
            this.labelInputP1Unit.AutoSize = true;
            this.labelInputP1Unit.Enabled = false;
            this.labelInputP1Unit.Location = new System.Drawing.Point(126, 104);
            this.labelInputP1Unit.Name = "labelInputP1Unit";
            this.labelInputP1Unit.Size = new System.Drawing.Size(26, 13);
            this.labelInputP1Unit.TabIndex = 122;
            this.labelInputP1Unit.Text = "Unit";
            // 
            // labelP1
            // 
            this.labelP1.AutoSize = true;
            this.labelP1.Enabled = false;
            this.labelP1.Location = new System.Drawing.Point(18, 104);
            this.labelP1.Name = "labelP1";
            this.labelP1.Size = new System.Drawing.Size(20, 13);
            this.labelP1.TabIndex = 117;
            this.labelP1.Text = "P1";
            // 
            // numericUpDownInputP1
            // 
            this.numericUpDownInputP1.Enabled = false;
            this.numericUpDownInputP1.Location = new System.Drawing.Point(46, 102);
            this.numericUpDownInputP1.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownInputP1.Name = "numericUpDownInputP1";
            this.numericUpDownInputP1.Size = new System.Drawing.Size(74, 20);
            this.numericUpDownInputP1.TabIndex = 118;
            this.numericUpDownInputP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBoxLevel
            // 
            this.groupBoxLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLevel.Controls.Add(this.comboBoxAlarmStartCondition);
            this.groupBoxLevel.Controls.Add(this.labelAlarmStartCondition);
            this.groupBoxLevel.Controls.Add(this.labelMaxThresholdUnit);
            this.groupBoxLevel.Controls.Add(this.labelDeltaThresholdUnit);
            this.groupBoxLevel.Controls.Add(this.labelMaxThreshold);
            this.groupBoxLevel.Controls.Add(this.labelDeltaThreshold);
            this.groupBoxLevel.Controls.Add(this.numericUpDownDeltaThreshold);
            this.groupBoxLevel.Controls.Add(this.numericUpDownMaxThreshold);
            this.groupBoxLevel.Controls.Add(this.labelMinThresholdUnit);
            this.groupBoxLevel.Controls.Add(this.labelMinThreshold);
            this.groupBoxLevel.Controls.Add(this.numericUpDownMinThreshold);
            this.groupBoxLevel.Enabled = false;
            this.groupBoxLevel.Location = new System.Drawing.Point(3, 592);
            this.groupBoxLevel.Name = "groupBoxLevel";
            this.groupBoxLevel.Size = new System.Drawing.Size(386, 152);
            this.groupBoxLevel.TabIndex = 244;
            this.groupBoxLevel.TabStop = false;
            this.groupBoxLevel.Text = "Level Alerts";
            // 
            // comboBoxAlarmStartCondition
            // 
            this.comboBoxAlarmStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmStartCondition.FormattingEnabled = true;
            this.comboBoxAlarmStartCondition.Location = new System.Drawing.Point(238, 118);
            this.comboBoxAlarmStartCondition.Name = "comboBoxAlarmStartCondition";
            this.comboBoxAlarmStartCondition.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAlarmStartCondition.TabIndex = 165;
            // 
            // labelAlarmStartCondition
            // 
            this.labelAlarmStartCondition.AutoSize = true;
            this.labelAlarmStartCondition.Location = new System.Drawing.Point(18, 121);
            this.labelAlarmStartCondition.Name = "labelAlarmStartCondition";
            this.labelAlarmStartCondition.Size = new System.Drawing.Size(76, 13);
            this.labelAlarmStartCondition.TabIndex = 164;
            this.labelAlarmStartCondition.Text = "Start Condition";
            // 
            // labelMaxThresholdUnit
            // 
            this.labelMaxThresholdUnit.AutoSize = true;
            this.labelMaxThresholdUnit.Location = new System.Drawing.Point(342, 37);
            this.labelMaxThresholdUnit.Name = "labelMaxThresholdUnit";
            this.labelMaxThresholdUnit.Size = new System.Drawing.Size(26, 13);
            this.labelMaxThresholdUnit.TabIndex = 153;
            this.labelMaxThresholdUnit.Text = "Unit";
            // 
            // labelDeltaThresholdUnit
            // 
            this.labelDeltaThresholdUnit.AutoSize = true;
            this.labelDeltaThresholdUnit.Location = new System.Drawing.Point(342, 89);
            this.labelDeltaThresholdUnit.Name = "labelDeltaThresholdUnit";
            this.labelDeltaThresholdUnit.Size = new System.Drawing.Size(26, 13);
            this.labelDeltaThresholdUnit.TabIndex = 163;
            this.labelDeltaThresholdUnit.Text = "Unit";
            // 
            // labelMaxThreshold
            // 
            this.labelMaxThreshold.AutoSize = true;
            this.labelMaxThreshold.Location = new System.Drawing.Point(18, 37);
            this.labelMaxThreshold.Name = "labelMaxThreshold";
            this.labelMaxThreshold.Size = new System.Drawing.Size(148, 13);
            this.labelMaxThreshold.TabIndex = 132;
            this.labelMaxThreshold.Text = "MAX Level Alert Threshold (>)";
            // 
            // labelDeltaThreshold
            // 
            this.labelDeltaThreshold.AutoSize = true;
            this.labelDeltaThreshold.Location = new System.Drawing.Point(18, 89);
            this.labelDeltaThreshold.Name = "labelDeltaThreshold";
            this.labelDeltaThreshold.Size = new System.Drawing.Size(110, 13);
            this.labelDeltaThreshold.TabIndex = 156;
            this.labelDeltaThreshold.Text = "Thresholds Hysteresis";
            // 
            // numericUpDownDeltaThreshold
            // 
            this.numericUpDownDeltaThreshold.Location = new System.Drawing.Point(248, 87);
            this.numericUpDownDeltaThreshold.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownDeltaThreshold.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.numericUpDownDeltaThreshold.Name = "numericUpDownDeltaThreshold";
            this.numericUpDownDeltaThreshold.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownDeltaThreshold.TabIndex = 157;
            this.numericUpDownDeltaThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownMaxThreshold
            // 
            this.numericUpDownMaxThreshold.Location = new System.Drawing.Point(248, 35);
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
            // labelMinThresholdUnit
            // 
            this.labelMinThresholdUnit.AutoSize = true;
            this.labelMinThresholdUnit.Location = new System.Drawing.Point(342, 63);
            this.labelMinThresholdUnit.Name = "labelMinThresholdUnit";
            this.labelMinThresholdUnit.Size = new System.Drawing.Size(26, 13);
            this.labelMinThresholdUnit.TabIndex = 153;
            this.labelMinThresholdUnit.Text = "Unit";
            // 
            // labelMinThreshold
            // 
            this.labelMinThreshold.AutoSize = true;
            this.labelMinThreshold.Location = new System.Drawing.Point(18, 63);
            this.labelMinThreshold.Name = "labelMinThreshold";
            this.labelMinThreshold.Size = new System.Drawing.Size(145, 13);
            this.labelMinThreshold.TabIndex = 132;
            this.labelMinThreshold.Text = "MIN Level Alert Threshold (<)";
            // 
            // numericUpDownMinThreshold
            // 
            this.numericUpDownMinThreshold.Location = new System.Drawing.Point(248, 61);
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
            // groupBoxInputAlert
            // 
            this.groupBoxInputAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInputAlert.Controls.Add(this.checkBoxEnableTemperatureAlert);
            this.groupBoxInputAlert.Controls.Add(this.textBoxDescription);
            this.groupBoxInputAlert.Controls.Add(this.labelDeviceDescription);
            this.groupBoxInputAlert.Controls.Add(this.labelFailRetries);
            this.groupBoxInputAlert.Controls.Add(this.numericUpDownFailRetries);
            this.groupBoxInputAlert.Controls.Add(this.checkBoxAlarmFailEnabled);
            this.groupBoxInputAlert.Controls.Add(this.checkBoxAlarmLowbat);
            this.groupBoxInputAlert.Controls.Add(this.checkBoxAlarmTamper);
            this.groupBoxInputAlert.Controls.Add(this.checkBoxEnableHvac);
            this.groupBoxInputAlert.Controls.Add(this.checkBoxEnableTemperature);
            this.groupBoxInputAlert.Enabled = false;
            this.groupBoxInputAlert.Location = new System.Drawing.Point(3, 37);
            this.groupBoxInputAlert.Name = "groupBoxInputAlert";
            this.groupBoxInputAlert.Size = new System.Drawing.Size(386, 129);
            this.groupBoxInputAlert.TabIndex = 245;
            this.groupBoxInputAlert.TabStop = false;
            this.groupBoxInputAlert.Text = "Input Alert";
            // 
            // checkBoxEnableTemperatureAlert
            // 
            this.checkBoxEnableTemperatureAlert.AutoSize = true;
            this.checkBoxEnableTemperatureAlert.Location = new System.Drawing.Point(264, 72);
            this.checkBoxEnableTemperatureAlert.Name = "checkBoxEnableTemperatureAlert";
            this.checkBoxEnableTemperatureAlert.Size = new System.Drawing.Size(115, 17);
            this.checkBoxEnableTemperatureAlert.TabIndex = 231;
            this.checkBoxEnableTemperatureAlert.Text = "Alarm Temperature";
            this.checkBoxEnableTemperatureAlert.UseVisualStyleBackColor = true;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.Enabled = false;
            this.textBoxDescription.Location = new System.Drawing.Point(142, 23);
            this.textBoxDescription.MaxLength = 64;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(218, 20);
            this.textBoxDescription.TabIndex = 230;
            // 
            // labelDeviceDescription
            // 
            this.labelDeviceDescription.AutoSize = true;
            this.labelDeviceDescription.Enabled = false;
            this.labelDeviceDescription.Location = new System.Drawing.Point(20, 26);
            this.labelDeviceDescription.Name = "labelDeviceDescription";
            this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDeviceDescription.TabIndex = 229;
            this.labelDeviceDescription.Text = "Description";
            // 
            // labelFailRetries
            // 
            this.labelFailRetries.AutoSize = true;
            this.labelFailRetries.Enabled = false;
            this.labelFailRetries.Location = new System.Drawing.Point(239, 96);
            this.labelFailRetries.Name = "labelFailRetries";
            this.labelFailRetries.Size = new System.Drawing.Size(59, 13);
            this.labelFailRetries.TabIndex = 226;
            this.labelFailRetries.Text = "Fail Retries";
            // 
            // numericUpDownFailRetries
            // 
            this.numericUpDownFailRetries.Enabled = false;
            this.numericUpDownFailRetries.Location = new System.Drawing.Point(187, 94);
            this.numericUpDownFailRetries.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownFailRetries.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFailRetries.Name = "numericUpDownFailRetries";
            this.numericUpDownFailRetries.Size = new System.Drawing.Size(46, 20);
            this.numericUpDownFailRetries.TabIndex = 225;
            this.numericUpDownFailRetries.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownFailRetries.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // checkBoxAlarmFailEnabled
            // 
            this.checkBoxAlarmFailEnabled.AutoSize = true;
            this.checkBoxAlarmFailEnabled.Location = new System.Drawing.Point(53, 95);
            this.checkBoxAlarmFailEnabled.Name = "checkBoxAlarmFailEnabled";
            this.checkBoxAlarmFailEnabled.Size = new System.Drawing.Size(71, 17);
            this.checkBoxAlarmFailEnabled.TabIndex = 208;
            this.checkBoxAlarmFailEnabled.Text = "Alarm Fail";
            this.checkBoxAlarmFailEnabled.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmLowbat
            // 
            this.checkBoxAlarmLowbat.AutoSize = true;
            this.checkBoxAlarmLowbat.Location = new System.Drawing.Point(148, 72);
            this.checkBoxAlarmLowbat.Name = "checkBoxAlarmLowbat";
            this.checkBoxAlarmLowbat.Size = new System.Drawing.Size(111, 17);
            this.checkBoxAlarmLowbat.TabIndex = 207;
            this.checkBoxAlarmLowbat.Text = "Alarm Low Battery";
            this.checkBoxAlarmLowbat.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmTamper
            // 
            this.checkBoxAlarmTamper.AutoSize = true;
            this.checkBoxAlarmTamper.Location = new System.Drawing.Point(53, 72);
            this.checkBoxAlarmTamper.Name = "checkBoxAlarmTamper";
            this.checkBoxAlarmTamper.Size = new System.Drawing.Size(91, 17);
            this.checkBoxAlarmTamper.TabIndex = 206;
            this.checkBoxAlarmTamper.Text = "Alarm Tamper";
            this.checkBoxAlarmTamper.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableHvac
            // 
            this.checkBoxEnableHvac.AutoSize = true;
            this.checkBoxEnableHvac.Location = new System.Drawing.Point(187, 49);
            this.checkBoxEnableHvac.Name = "checkBoxEnableHvac";
            this.checkBoxEnableHvac.Size = new System.Drawing.Size(55, 17);
            this.checkBoxEnableHvac.TabIndex = 205;
            this.checkBoxEnableHvac.Text = "HVAC";
            this.checkBoxEnableHvac.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableTemperature
            // 
            this.checkBoxEnableTemperature.AutoSize = true;
            this.checkBoxEnableTemperature.Checked = true;
            this.checkBoxEnableTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableTemperature.Location = new System.Drawing.Point(54, 49);
            this.checkBoxEnableTemperature.Name = "checkBoxEnableTemperature";
            this.checkBoxEnableTemperature.Size = new System.Drawing.Size(122, 17);
            this.checkBoxEnableTemperature.TabIndex = 204;
            this.checkBoxEnableTemperature.Text = "Enable Temperature";
            this.checkBoxEnableTemperature.UseVisualStyleBackColor = true;
            this.checkBoxEnableTemperature.CheckedChanged += new System.EventHandler(this.checkBoxEnableTemperature_CheckedChanged);
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(330, 11);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnable.TabIndex = 203;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(205, 12);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(119, 13);
            this.labelDescription.TabIndex = 247;
            this.labelDescription.Text = "Configure Radio Sensor";
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(3, 0);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(61, 31);
            this.textBoxLabel.TabIndex = 246;
            this.textBoxLabel.Text = "S";
            // 
            // groupBoxTemperatureAlert
            // 
            this.groupBoxTemperatureAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTemperatureAlert.Controls.Add(this.comboBoxTemperatureStartCondition);
            this.groupBoxTemperatureAlert.Controls.Add(this.labelTemperatureStartCondition);
            this.groupBoxTemperatureAlert.Controls.Add(this.labelTemperatureOnUnit);
            this.groupBoxTemperatureAlert.Controls.Add(this.labelTemperatureOn);
            this.groupBoxTemperatureAlert.Controls.Add(this.numericUpDownTemperatureOn);
            this.groupBoxTemperatureAlert.Controls.Add(this.labelTemperatureOffUnit);
            this.groupBoxTemperatureAlert.Controls.Add(this.labelTemperatureOff);
            this.groupBoxTemperatureAlert.Controls.Add(this.numericUpDownTemperatureOff);
            this.groupBoxTemperatureAlert.Location = new System.Drawing.Point(3, 172);
            this.groupBoxTemperatureAlert.Name = "groupBoxTemperatureAlert";
            this.groupBoxTemperatureAlert.Size = new System.Drawing.Size(386, 134);
            this.groupBoxTemperatureAlert.TabIndex = 248;
            this.groupBoxTemperatureAlert.TabStop = false;
            this.groupBoxTemperatureAlert.Text = "Temperature Alert";
            // 
            // comboBoxTemperatureStartCondition
            // 
            this.comboBoxTemperatureStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemperatureStartCondition.FormattingEnabled = true;
            this.comboBoxTemperatureStartCondition.Location = new System.Drawing.Point(238, 95);
            this.comboBoxTemperatureStartCondition.Name = "comboBoxTemperatureStartCondition";
            this.comboBoxTemperatureStartCondition.Size = new System.Drawing.Size(121, 21);
            this.comboBoxTemperatureStartCondition.TabIndex = 165;
            // 
            // labelTemperatureStartCondition
            // 
            this.labelTemperatureStartCondition.AutoSize = true;
            this.labelTemperatureStartCondition.Location = new System.Drawing.Point(18, 98);
            this.labelTemperatureStartCondition.Name = "labelTemperatureStartCondition";
            this.labelTemperatureStartCondition.Size = new System.Drawing.Size(76, 13);
            this.labelTemperatureStartCondition.TabIndex = 164;
            this.labelTemperatureStartCondition.Text = "Start Condition";
            // 
            // labelTemperatureOnUnit
            // 
            this.labelTemperatureOnUnit.AutoSize = true;
            this.labelTemperatureOnUnit.Location = new System.Drawing.Point(342, 37);
            this.labelTemperatureOnUnit.Name = "labelTemperatureOnUnit";
            this.labelTemperatureOnUnit.Size = new System.Drawing.Size(18, 13);
            this.labelTemperatureOnUnit.TabIndex = 153;
            this.labelTemperatureOnUnit.Text = "°C";
            // 
            // labelTemperatureOn
            // 
            this.labelTemperatureOn.AutoSize = true;
            this.labelTemperatureOn.Location = new System.Drawing.Point(18, 37);
            this.labelTemperatureOn.Name = "labelTemperatureOn";
            this.labelTemperatureOn.Size = new System.Drawing.Size(135, 13);
            this.labelTemperatureOn.TabIndex = 132;
            this.labelTemperatureOn.Text = "Rising Alert Threshold (ON)";
            // 
            // numericUpDownTemperatureOn
            // 
            this.numericUpDownTemperatureOn.DecimalPlaces = 1;
            this.numericUpDownTemperatureOn.Location = new System.Drawing.Point(248, 35);
            this.numericUpDownTemperatureOn.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDownTemperatureOn.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numericUpDownTemperatureOn.Name = "numericUpDownTemperatureOn";
            this.numericUpDownTemperatureOn.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownTemperatureOn.TabIndex = 127;
            this.numericUpDownTemperatureOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTemperatureOffUnit
            // 
            this.labelTemperatureOffUnit.AutoSize = true;
            this.labelTemperatureOffUnit.Location = new System.Drawing.Point(342, 63);
            this.labelTemperatureOffUnit.Name = "labelTemperatureOffUnit";
            this.labelTemperatureOffUnit.Size = new System.Drawing.Size(18, 13);
            this.labelTemperatureOffUnit.TabIndex = 153;
            this.labelTemperatureOffUnit.Text = "°C";
            // 
            // labelTemperatureOff
            // 
            this.labelTemperatureOff.AutoSize = true;
            this.labelTemperatureOff.Location = new System.Drawing.Point(18, 63);
            this.labelTemperatureOff.Name = "labelTemperatureOff";
            this.labelTemperatureOff.Size = new System.Drawing.Size(143, 13);
            this.labelTemperatureOff.TabIndex = 132;
            this.labelTemperatureOff.Text = "Falling Alert Threshold (OFF) ";
            // 
            // numericUpDownTemperatureOff
            // 
            this.numericUpDownTemperatureOff.DecimalPlaces = 1;
            this.numericUpDownTemperatureOff.Location = new System.Drawing.Point(248, 61);
            this.numericUpDownTemperatureOff.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDownTemperatureOff.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numericUpDownTemperatureOff.Name = "numericUpDownTemperatureOff";
            this.numericUpDownTemperatureOff.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownTemperatureOff.TabIndex = 127;
            this.numericUpDownTemperatureOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RadioSensorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBoxTemperatureAlert);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.groupBoxInputAlert);
            this.Controls.Add(this.groupBoxLevel);
            this.Controls.Add(this.groupBoxInputScaling);
            this.Controls.Add(this.groupBoxPulseWeight);
            this.Controls.Add(this.checkBoxEnable);
            this.Name = "RadioSensorControl";
            this.Size = new System.Drawing.Size(392, 748);
            this.groupBoxPulseWeight.ResumeLayout(false);
            this.groupBoxPulseWeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCntDecimalPlaces)).EndInit();
            this.groupBoxInputScaling.ResumeLayout(false);
            this.groupBoxInputScaling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAinDecimalPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaledP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputP1)).EndInit();
            this.groupBoxLevel.ResumeLayout(false);
            this.groupBoxLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeltaThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinThreshold)).EndInit();
            this.groupBoxInputAlert.ResumeLayout(false);
            this.groupBoxInputAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFailRetries)).EndInit();
            this.groupBoxTemperatureAlert.ResumeLayout(false);
            this.groupBoxTemperatureAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTemperatureOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTemperatureOff)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// For counter sensors, readData stacks this group below the temperature group.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxPulseWeight;
        private System.Windows.Forms.Label labelCounterRange;
        /// <summary>
        /// Receives the range text from updateCounterRange. Its initial text has spaces around the
        /// dash, unlike the computed text.
        /// </summary>
        private System.Windows.Forms.Label labelCounterRangeMessage;
        private System.Windows.Forms.Label labelCntDecimalPlaces;
        /// <summary>
        /// Counter decimals, 0..3. Its ValueChanged rescales the dependent controls and the counter
        /// range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownCntDecimalPlaces;
        private System.Windows.Forms.TextBox textBoxCntUnit;
        private System.Windows.Forms.CheckBox checkBoxEnableCntUT;
        private System.Windows.Forms.Label labelPulseUnit;
        /// <summary>
        /// Shows decimals + 4 places and starts at 4 places, which matches 0 decimals.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownPulseWeight;
        private System.Windows.Forms.Label labelPulseWeight;
        /// <summary>
        /// The analog scaling group shares the slot below the temperature group with the pulse
        /// weight group.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxInputScaling;
        private System.Windows.Forms.Label labelScaled;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Label labelScaledP2Unit;
        private System.Windows.Forms.Label labelScaledP1Unit;
        private System.Windows.Forms.Label labelScalingDesc;
        private System.Windows.Forms.Label labelScaledP2;
        private System.Windows.Forms.Label labelScaledP1;
        private System.Windows.Forms.NumericUpDown numericUpDownScaledP2;
        private System.Windows.Forms.NumericUpDown numericUpDownScaledP1;
        private System.Windows.Forms.Label labelInputP2Unit;
        private System.Windows.Forms.Label labelP2;
        private System.Windows.Forms.NumericUpDown numericUpDownInputP2;
        private System.Windows.Forms.Label labelInputP1Unit;
        private System.Windows.Forms.Label labelP1;
        private System.Windows.Forms.NumericUpDown numericUpDownInputP1;
        /// <summary>
        /// The level group is placed under whichever of pulse weight or scaling is visible.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxLevel;
        private System.Windows.Forms.ComboBox comboBoxAlarmStartCondition;
        private System.Windows.Forms.Label labelAlarmStartCondition;
        private System.Windows.Forms.Label labelMaxThresholdUnit;
        private System.Windows.Forms.Label labelDeltaThresholdUnit;
        private System.Windows.Forms.Label labelMaxThreshold;
        private System.Windows.Forms.Label labelDeltaThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownDeltaThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxThreshold;
        private System.Windows.Forms.Label labelMinThresholdUnit;
        private System.Windows.Forms.Label labelMinThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownMinThreshold;
        private System.Windows.Forms.GroupBox groupBoxInputAlert;
        /// <summary>
        /// Its Checked state drives IsEnabled, the node icon and the Enabled state of the settings
        /// groups.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.CheckBox checkBoxAlarmTamper;
        private System.Windows.Forms.CheckBox checkBoxEnableHvac;
        private System.Windows.Forms.CheckBox checkBoxEnableTemperature;
        private System.Windows.Forms.CheckBox checkBoxAlarmLowbat;
        private System.Windows.Forms.CheckBox checkBoxAlarmFailEnabled;
        private System.Windows.Forms.Label labelFailRetries;
        private System.Windows.Forms.NumericUpDown numericUpDownFailRetries;
        private System.Windows.Forms.Label labelDescription;
        /// <summary>
        /// Read-only and limited to 7 characters, it shows the sensor label.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDeviceDescription;
        private System.Windows.Forms.Label labelAinDecimalPlaces;
        private System.Windows.Forms.NumericUpDown numericUpDownAinDecimalPlaces;
        private System.Windows.Forms.TextBox textBoxAinUnit;
        private System.Windows.Forms.CheckBox checkBoxEnableAinUT;
        private System.Windows.Forms.CheckBox checkBoxEnableTemperatureAlert;
        /// <summary>
        /// The layout anchor: its Top and Height position the groups stacked below it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxTemperatureAlert;
        private System.Windows.Forms.ComboBox comboBoxTemperatureStartCondition;
        private System.Windows.Forms.Label labelTemperatureStartCondition;
        private System.Windows.Forms.Label labelTemperatureOnUnit;
        private System.Windows.Forms.Label labelTemperatureOn;
        private System.Windows.Forms.NumericUpDown numericUpDownTemperatureOn;
        private System.Windows.Forms.Label labelTemperatureOffUnit;
        private System.Windows.Forms.Label labelTemperatureOff;
        private System.Windows.Forms.NumericUpDown numericUpDownTemperatureOff;
    }
}
