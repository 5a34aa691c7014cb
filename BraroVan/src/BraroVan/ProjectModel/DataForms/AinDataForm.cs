/*
 * Edits one analog input's configuration, which is kept as named flags and integers in a parameter
 * set, and writes the results to the variables of the referenced object. The constructor picks a
 * tab and calls readData to fill the controls. While the user edits, the event handlers keep the
 * enabled state, the unit labels and the decimal places consistent. Apply records a project
 * command and then calls writeData, which converts the controls back into parameters and units.
 * Scaled values and thresholds are stored as integers and shown with decimals, and updateDecimals
 * rescales the shown values so the stored integer stays the same. Both buttons null _project and
 * _data before closing, so a second click writes nothing.
 */
namespace BraroVan.ProjectModel.DataForms
{
	#region Using Directives

	using System;
	using System.Windows.Forms;

	#endregion

	/// <summary>
	/// Analog input configuration form.
	/// </summary>
	public partial class AinDataForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owning project; used for the modified flag, the command name, the label uniqueness
		/// check, the start condition list and the help path. Apply and Cancel set it to null.
		/// </summary>
		private ProjectManager								_project;
		// Configuration data object currently edited
		private ProjectModel.Data.ShelfConfigAinData			_data;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="project">Working project</param>
		/// <param name="data">Analog input configuration data</param>
		/// <param name="idx">Selected index</param>
		public AinDataForm(ProjectManager project, ProjectModel.Data.ShelfConfigAinData data, int idx)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// MIN Thresholds are selected on the second tab page
			switch (idx)
			{
				// Indexes 0 to 3 open the Alerts page; any other index, including a negative one,
				// opens General.
				case 0:
				case 1:
				case 2:
				case 3:
					this.tabControlOptions.SelectedIndex = 1;
					break;
				default:
					this.tabControlOptions.SelectedIndex = 0;
					break;
			}

			// These fields must be set before readData, which reads every value through them.
			// InitializeComponent must already have created the controls it fills.
			_project = project;
			_data = data;
			readData();
		}

		/// <summary>
		/// Updates <b>NumericUpDown</b> control deciimal places count.
		/// </summary>
		/// <remarks>
		/// When decimal places count is increased (or decreased) NumericUpDown control value is
		/// respectively multiplied (or divided) by 10 in order to be coherent with new decimal
		/// places count.
		/// </remarks>
		/// <param name="ctrl">Control</param>
		/// <param name="decimals">Decimal places count</param>
		/// <param name="max">Maximum value</param>
		/// <param name="min">Minimum value</param>
		private void updateNumericUpDownDecimals(NumericUpDown ctrl, int decimals, decimal max, decimal min)
		{
			if (decimals != ctrl.DecimalPlaces)
			{
				// The new value is the old one times 10^(old - new decimals), so the value times
				// 10^decimals stays the same. For example, going from 0 to 2 places turns 1234
				// into 12.34, and going back turns it into 1234 again.
				decimal value = ctrl.Value * (decimal)Math.Pow(10.0, ctrl.DecimalPlaces - decimals);
				ctrl.DecimalPlaces = decimals;
				// The new limits are applied before Value is assigned so that the converted value
				// is checked against the range for the new decimal count.
				ctrl.Maximum = max;
				ctrl.Minimum = min;
				// A converted value outside the new range is not assigned.
				if ((value >= min) && (value <= max))
					ctrl.Value = value;
			}
		}

		/// <summary>
		/// Updates all <b>NumericUpDown</b> controls decimal places count concerning analog input
		/// scaling parameters.
		/// </summary>
		/// <remarks>
		/// When decimal places count is increased (or decreased) NumericUpDown control value is
		/// respectively multiplied (or divided) by 10 in order to be cohérent with new decimal
		/// places count.
		/// </remarks>
		/// <param name="decimals">Decimal places count</param>
		private void updateDecimals(int decimals)
		{
			// The ADC limits are divided by 10^decimals so that, once multiplied back in
			// writeData, they fit the stored integer range.
			decimal max = new decimal(SEAL.MAX_ADC_VALUE) / (decimal)Math.Pow(10.0, decimals);
			decimal min = new decimal(SEAL.MIN_ADC_VALUE) / (decimal)Math.Pow(10.0, decimals);
			// The scaled points and the hysteresis get a lower limit of 0, while the four
			// thresholds may go down to the scaled ADC minimum.
			updateNumericUpDownDecimals(numericUpDownScaledP1, decimals, max, 0);
			updateNumericUpDownDecimals(numericUpDownScaledP2, decimals, max, 0);
			updateNumericUpDownDecimals(numericUpDownMinThreshold, decimals, max, min);
			updateNumericUpDownDecimals(numericUpDownLowThreshold, decimals, max, min);
			updateNumericUpDownDecimals(numericUpDownHighThreshold, decimals, max, min);
			updateNumericUpDownDecimals(numericUpDownMaxThreshold, decimals, max, min);
			updateNumericUpDownDecimals(numericUpDownDelta, decimals, max, 0);
		}

		/// <summary>
		/// Update input units.
		/// </summary>
		/// <param name="unit">Unit</param>
		private void updateInputUnits(string unit)
		{
			labelInputP1Unit.Text = unit;
			labelInputP2Unit.Text = unit;
		}

		/// <summary>
		/// Update scaled units.
		/// </summary>
		/// <param name="unit">Unit</param>
		private void updateScaledUnits(string unit)
		{
			// Scaled values and every alert threshold share one unit, because writeData stores
			// them with the same 10^decimals factor.
			labelScaledP1Unit.Text = unit;
			labelScaledP2Unit.Text = unit;

			labelMinThresholdUnit.Text = unit;
			labelLowThresholdUnit.Text = unit;
			labelHighThresholdUnit.Text = unit;
			labelMaxThresholdUnit.Text = unit;
			labelHighLowDeltaUnit.Text = unit;
		}

		/// <summary>
		/// Read data into the form.
		/// </summary>
		private void readData()
		{
			textBoxLabel.Text = _data.Label;
			this.Text = _data.Label + " " + _data.ShortDescription;
			// The combo must be filled before a SelectedIndex is assigned further down.
			_project.RtuModel.PopulateStartConditionCombo(comboBoxStartCondition);

			// Checking the voltage button raises radioButtonInputType_CheckedChanged, which
			// switches the input unit labels to mV.
			if (_data.Params.GetValueBoolean("AIN.FLG.V"))
				radioButtonTension.Checked = true;

			if (_data.Params.GetValueBoolean("AIN.FLG.FILTER"))
			{
				// Decodes the filter setting into 0 to 4: the enable flag gives 1, bit 0 adds 1
				// and bit 1 adds 2. Both bits set gives 4, which writeData encodes back the same
				// way.
				int intFilter = 1;
				if (_data.Params.GetValueBoolean("AIN.FLG.FILTER.0"))
					intFilter += 1;
				if (_data.Params.GetValueBoolean("AIN.FLG.FILTER.1"))
					intFilter += 2;
				numericUpDownMeasureFilter.Value = intFilter;
			}
			else
				numericUpDownMeasureFilter.Value = 0;

			// Checking the box raises checkBoxEnableUT_CheckedChanged, which enables the scaling
			// controls before their values are loaded.
			if (_data.Params.GetValueBoolean("AIN.FLG.UT"))
				checkBoxEnableUT.Checked = true;

			// Raw stored integers are loaded while the controls still have 0 decimal places.
			// Setting AIN.CFG.UT.DIGITS later divides them, so this order must be kept.
			numericUpDownMinThreshold.Value = _data.Params.GetValueS32("AIN.VALUE.MIN");
			numericUpDownLowThreshold.Value = _data.Params.GetValueS32("AIN.VALUE.LOW");
			numericUpDownHighThreshold.Value = _data.Params.GetValueS32("AIN.VALUE.HIGH");
			numericUpDownMaxThreshold.Value = _data.Params.GetValueS32("AIN.VALUE.MAX");

			// The delay is stored in tenths of a second, so a stored 25 is shown as 2.5.
			numericUpDownAlarmDelay.Value = _data.Params.GetValueU32("AIN.ALARM.DELAY") / 10M;
			numericUpDownDelta.Value = _data.Params.GetValueS32("AIN.VALUE.MAXMIN.DELTA");

			// If the parameter set has no start condition, index 1 is selected.
			if (_data.Params.ContainsValue("AIN.CONDITION"))
				this.comboBoxStartCondition.SelectedIndex = _data.Params.GetValueS32("AIN.CONDITION");
			else
				this.comboBoxStartCondition.SelectedIndex = 1;

			if (checkBoxEnableUT.Checked)
			{
				numericUpDownInputP1.Value = _data.Params.GetValueS32("AIN.SET.P1.MEAS");
				numericUpDownScaledP1.Value = _data.Params.GetValueS32("AIN.SET.P1.VALUE");
				numericUpDownInputP2.Value = _data.Params.GetValueS32("AIN.SET.P2.MEAS");
				numericUpDownScaledP2.Value = _data.Params.GetValueS32("AIN.SET.P2.VALUE");
			}

			// A nonzero value raises numericUpDownDecimalNum_ValueChanged, which rescales the
			// scaled points, thresholds and hysteresis loaded above. For example, a stored 1234
			// with 2 digits is shown as 12.34.
			numericUpDownDecimalPlaces.Value = _data.Params.GetValueU32("AIN.CFG.UT.DIGITS");

			// Find the unit of the value
			ProjectModel.Points.PointVariable variable = _data.ObjectReference.GetPointVariable("VAL");
			// The unit text comes from the VAL variable only. If the variable or its unit is
			// missing, the designer defaults stay.
			if (variable != null)
			{
				if (variable.ValueUnit != null)
				{
					textBoxUnit.Text = variable.ValueUnit;
					updateScaledUnits(variable.ValueUnit);
				}
			}
		}

		/// <summary>
		/// Write data from the form.
		/// </summary>
		private void writeData()
		{
			// The filter value from 0 to 4 is encoded as the inverse of the decoding in readData.
			// Any other value clears all three flags.
			_data.Params.SetValueBoolean("AIN.FLG.V", radioButtonTension.Checked);
			switch ((int)numericUpDownMeasureFilter.Value)
			{
				case 0:
					_data.Params.SetValueBoolean("AIN.FLG.FILTER", false);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.0", false);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.1", false);
					break;											
				case 1:											
					_data.Params.SetValueBoolean("AIN.FLG.FILTER", true);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.0", false);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.1", false);
					break;											
				case 2:											
					_data.Params.SetValueBoolean("AIN.FLG.FILTER", true);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.0", true);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.1", false);
					break;											
				case 3:											
					_data.Params.SetValueBoolean("AIN.FLG.FILTER", true);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.0", false);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.1", true);
					break;											
				case 4:											
					_data.Params.SetValueBoolean("AIN.FLG.FILTER", true);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.0", true);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.1", true);
					break;											
				default:										
					_data.Params.SetValueBoolean("AIN.FLG.FILTER", false);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.0", false);
					_data.Params.SetValueBoolean("AIN.FLG.FILTER.1", false);
					break;
			}

			_data.Params.SetValueBoolean("AIN.FLG.UT", checkBoxEnableUT.Checked);
			_data.Params.SetValueU32("AIN.CFG.UT.DIGITS", (uint)numericUpDownDecimalPlaces.Value);
			int decimals = (int)numericUpDownDecimalPlaces.Value;
			// Each shown decimal is multiplied back to the stored integer, and the cast truncates.
			// For example, 12.34 with 2 decimals is stored as 1234.
			decimal increaseValue = (decimal)Math.Pow(10F, decimals);
			// Input measurements are stored as they are shown, without the decimal factor.
			_data.Params.SetValueS32("AIN.SET.P1.MEAS", (int)numericUpDownInputP1.Value);
			_data.Params.SetValueS32("AIN.SET.P1.VALUE", (int)(numericUpDownScaledP1.Value * increaseValue));
			_data.Params.SetValueS32("AIN.SET.P2.MEAS", (int)numericUpDownInputP2.Value);
			_data.Params.SetValueS32("AIN.SET.P2.VALUE", (int)(numericUpDownScaledP2.Value * increaseValue));
			_data.Params.SetValueS32("AIN.VALUE.MIN", (int)(numericUpDownMinThreshold.Value * increaseValue));
			_data.Params.SetValueS32("AIN.VALUE.LOW", (int)(numericUpDownLowThreshold.Value * increaseValue));
			_data.Params.SetValueS32("AIN.VALUE.HIGH", (int)(numericUpDownHighThreshold.Value * increaseValue));
			_data.Params.SetValueS32("AIN.VALUE.MAX", (int)(numericUpDownMaxThreshold.Value * increaseValue));
			// Both delta parameters are written from the single hysteresis control.
			_data.Params.SetValueS32("AIN.VALUE.MAXMIN.DELTA", (int)(numericUpDownDelta.Value * increaseValue));
			_data.Params.SetValueS32("AIN.VALUE.HIGHLOW.DELTA", (int)(numericUpDownDelta.Value * increaseValue));

			// Seconds are converted back to tenths, so 2.5 is stored as 25.
			_data.Params.SetValueU32("AIN.ALARM.DELAY", (uint)(numericUpDownAlarmDelay.Value * 10));
			_data.Params.SetValueS32("AIN.CONDITION", this.comboBoxStartCondition.SelectedIndex);

			// With scaling on, the user's unit and decimal count are written, and an empty unit
			// becomes "Unit". With scaling off, the raw input unit is written with 0 decimals.
			if (checkBoxEnableUT.Checked)
			{
				if ((textBoxUnit.Text != null) && (textBoxUnit.Text != String.Empty))
					writeUnits(decimals, textBoxUnit.Text);
				else
					writeUnits(decimals, "Unit");
			}
			else
			{
				if (radioButtonTension.Checked)
					writeUnits(0, "mV");
				else
					writeUnits(0, "µA");
			}
		}

		/// <summary>
		/// Write unit for all variables of referenced RtuObject.
		/// </summary>
		/// <remarks>
		/// RTU scaling unit transform may generate new process variables with different
		/// units. This procedure find all concerned process variables and write new
		/// units.
		/// </remarks>
		/// <param name="decimals">Output value decimal count</param>
		/// <param name="unit">Output value unit</param>
		private void writeUnits(int decimals, string unit)
		{
			RtuModel.RtuObject rtuObject = _data.ObjectReference;
			// With no referenced object, no variable units are written.
			if (rtuObject != null)
			{
				// The same unit and decimal count go to VAL, AVG, MIN and MAX. Any of these that
				// the object does not have is skipped by writeVariablesUnits.
				writeVariablesUnits(rtuObject.GetPointVariable("VAL"), decimals, unit);
				writeVariablesUnits(rtuObject.GetPointVariable("AVG"), decimals, unit);
				writeVariablesUnits(rtuObject.GetPointVariable("MIN"), decimals, unit);
				writeVariablesUnits(rtuObject.GetPointVariable("MAX"), decimals, unit);
			}
		}

		/// <summary>
		/// Write unit into variable.
		/// </summary>
		/// <param name="variable">Process variable(can be null)</param>
		/// <param name="decimals">Decimal count</param>
		/// <param name="unit">Unit</param>
		private void writeVariablesUnits(ProjectModel.Points.PointVariable variable, int decimals, string unit)
		{
			if (variable == null)
				return;
			variable.ValueUnit = unit;
			variable.ValueDecimalPlaces = decimals;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Clearing the references makes any later Apply skip writing, and the form closes
			// without changes.
			_project = null;
			_data = null;
			Close();
		}

		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			if (_data != null)
			{
				if (_project != null)
				{
					// The project command is recorded before writeData changes the parameters.
					_project.IsModified = true;
					_project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);
					writeData();
					// The references are cleared so that a repeated Apply cannot write again.
					_data = null;
					_project = null;
				}
			}
			Close();
		}

		private void numericUpDownDecimalNum_ValueChanged(object sender, System.EventArgs e)
		{
			// Rescales every decimal-dependent control to the new decimal count.
			updateDecimals((int)numericUpDownDecimalPlaces.Value);
		}

		private void textBoxLabel_Leave(object sender, System.EventArgs e)
		{
			TextBox textBox = (TextBox)sender;

			// The text is passed through SafeXMLString. If the resulting label is already used in
			// the project, the box reverts to the current label.
			string newLabel = DataHelper.SafeXMLString(textBox.Text);
			if (!_project.IsLabelUnique(newLabel))
				textBox.Text = _data.Label;
			else
				textBox.Text = newLabel;
		}

		private void textBoxUnit_Leave(object sender, System.EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// The unit typed here takes effect on the scaled and threshold unit labels only when
			// the focus leaves the box.
			if (textBox.Text != null)
				updateScaledUnits(textBox.Text);
		}

		private void checkBoxEnableUT_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			if (checkBox.Checked)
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

				// Re-applies a non-empty user unit to the labels, replacing the raw mV or µA shown
				// while scaling was off.
				if ((textBoxUnit.Text != null) && (textBoxUnit.Text != String.Empty))
					updateScaledUnits(textBoxUnit.Text);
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
				// Resetting to 0 decimal places before the P values below are assigned rescales
				// all dependent controls back to whole numbers.
				numericUpDownDecimalPlaces.Value = 0;
				numericUpDownDecimalPlaces.Enabled = false;

				// Restores the placeholder text so the unit box is never empty when scaling is
				// turned on again.
				if ((textBoxUnit.Text == null) || (textBoxUnit.Text == String.Empty))
					textBoxUnit.Text = "Unit";

				if (radioButtonTension.Checked)
				{
					// The input and scaled values are set equal, so conversion changes nothing
					// while scaling is off. The range is 30 to 30000 mV for voltage and 20 to
					// 20000 µA for current.
					numericUpDownInputP1.Value = 30;
					numericUpDownScaledP1.Value = 30;
					numericUpDownInputP2.Value = 30000;
					numericUpDownScaledP2.Value = 30000;
					updateScaledUnits("mV");
				}
				else
				{
					numericUpDownInputP1.Value = 20;
					numericUpDownScaledP1.Value = 20;
					numericUpDownInputP2.Value = 20000;
					numericUpDownScaledP2.Value = 20000;
					updateScaledUnits("µA");
				}
			}
		}


		private void radioButtonInputType_CheckedChanged(object sender, System.EventArgs e)
		{
			// This handler is attached to both radio buttons. It reads the current state rather
			// than the sender, so it gives the same result whichever button raised it.
			if (radioButtonTension.Checked)
			{
				updateInputUnits("mV");
				// A user unit set with scaling enabled is kept; the scaled labels follow the input
				// type only when scaling is off.
				if (!checkBoxEnableUT.Checked)
					updateScaledUnits("mV");
			}
			else
			{
				updateInputUnits("µA");
				if (!checkBoxEnableUT.Checked)
					updateScaledUnits("µA");
			}
		}

		private void buttonShowHelp_Click(object sender, System.EventArgs e)
		{
			// Help opens only when the project has a help file path.
			if (_project.HelpFilePath != null)
				Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1207");
		}
	}
}
