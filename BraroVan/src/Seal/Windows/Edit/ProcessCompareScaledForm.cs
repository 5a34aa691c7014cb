/*
 * Edits a weighted compare process block. readData copies the block's label, start condition, data
 * type, threshold and two weights from its Params into the controls, and writeData copies them
 * back when Apply is pressed. The block node's input slots 0 and 1 supply the two variables. Those
 * variables decide whether the value group is enabled, the threshold's decimal places and unit,
 * and the error mark on the data type combo. _inputUndef and _inputError are set once in readData
 * and later decide whether writeData enables the block; updateFunctiondescription rebuilds the
 * colored formula text whenever the threshold or a weight changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Seal.Document;
using Seal.Document.Data;
using Seal.Document.Variables;
using Seal.Helpers;
using Seal.Properties;
using Seal.Workspace;

using Modbus.Logger;
using Seal.Rtu;

namespace Seal.Windows.Edit
{
    public partial class ProcessCompareScaledForm : Form
    {
        /// <summary>
        /// Must be non-null: the constructor calls _document.Target, and the label check needs it
        /// too.
        /// </summary>
        private ProjectDocument _document = null;
        /// <summary>
        /// Null when the form was opened without a block, and again after Cancel or Apply;
        /// writeData and updateFunctiondescription dereference it without a check.
        /// </summary>
        private BlockProcessControlData _data = null;
        /// <summary>
        /// Type the inputs are converted to; null means no valid type is chosen, and updateDataType
        /// then leaves the error mark as it was.
        /// </summary>
        private PointDataType _selectedDataType;
        // The input variables
        private VariableReference _variable1;
        private VariableReference _variable2;
        // To avoid overlapping of checking, if there's no input and there's an invalid input, show a red mark for
        // undefined input, and show red when connecting an invalid input and there's no connection before.
        private bool _inputUndef = true;
        /// <summary>
        /// True when either input slot is empty, so with one variable connected _inputUndef is
        /// false but this is true; with none connected, both are true.
        /// </summary>
        private bool _inputError = false;
        /// <summary>
        /// Swallows the first SelectedIndexChanged, the one raised by readData's own SelectedIndex
        /// = 0, so that programmatic selection does not overwrite _selectedDataType.
        /// </summary>
        private bool _ignoreTypeChange = true;
        
        /// <summary>
        /// doc is required, while data may be null; in that case the controls keep their designer
        /// defaults and only the start condition list is filled.
        /// </summary>
        public ProcessCompareScaledForm(ProjectDocument doc, BlockProcessControlData data)
        {
            InitializeComponent();

            _document = doc;
            _data = data;

            _document.Target.PopulateStartConditionCombo(comboBoxStartCondition);

            // Read the data from the block process.
            if (_data != null) readData();
        }

        /// <summary>
        /// Reads everything before the description is built, because updateFunctiondescription
        /// reads the variables, the weights and the unit label set here.
        /// </summary>
        private void readData()
        {
            // Max decimal
            int decimal_ = 0;

            // Initialize the normal features of a form.
            textBoxLabel.Text = _data.Label;
            this.Text = _data.ShortDescription;
            if (_data.Params.ContainsValue("PROCESS.CONDITION"))
            {
                // The stored index must lie within the populated list, since assigning an
                // out-of-range SelectedIndex throws ArgumentOutOfRangeException.
                comboBoxStartCondition.SelectedIndex = _data.Params.GetValueS32("PROCESS.CONDITION");
            }
            else
            {
                // With no stored condition, the fourth entry of the list is selected.
                comboBoxStartCondition.SelectedIndex = 3;
            }

            // Initialize the DataType combobox
            _document.Variables.PopulateProcessFunctionDataTypeCombo(comboBoxDataType, _data.Function);
            _selectedDataType = _document.Variables.GetDataType("F32");
            // The stored type label replaces the F32 default; if the lookup returns null, the null
            // branch further down flags the missing type.
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE")) _selectedDataType = _document.Variables.GetDataType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            // Assumes the populated combo holds at least one item. The change event raised here is
            // consumed by _ignoreTypeChange.
            comboBoxDataType.SelectedIndex = 0;

            #region ValueOfObject

            // Set the input variable text,numericUpDown enabled
            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);

            // Undef is not set when we got at least one variable.
            if (_variable1 != null)
            {
                _inputUndef = false;
                // decimal_ ends as the larger decimal count of the connected inputs; for example,
                // 2 and 3 give 3. It is later used for the threshold when the type is not
                // floating.
                if (_variable1.ValueDecimalPlaces > decimal_)
                {
                    decimal_ = _variable1.ValueDecimalPlaces;
                }
                numericUpDownWeight1.Enabled = true;
            }
            else
            {
                _inputError = true;
                numericUpDownWeight1.Enabled = false;
            }

            if (_variable2 != null)
            {
                _inputUndef = false;
                if (_variable2.ValueDecimalPlaces > decimal_)
                {
                    decimal_ = _variable2.ValueDecimalPlaces;
                }
                numericUpDownWeight2.Enabled = true;
            }
            else
            {
                _inputError = true;
                numericUpDownWeight2.Enabled = false;
            }

            // The group stays usable as long as at least one input is connected, even though
            // writeData will still mark the block ERROR.
            groupBoxValue.Enabled = (!_inputUndef);

            if (_variable1 != null && _variable2 != null)
            {
                // Plain string equality, so two null units also match and give a null label.
                // Different non-empty units are joined with a space: "V" and "A" give "V A".
                if (_variable1.ValueUnit == _variable2.ValueUnit)
                {
                    // Both have the same unit
                    labelUnitThreshold.Text = _variable1.ValueUnit;
                }
                else if (_variable1.ValueUnit != null && _variable1.ValueUnit != String.Empty && _variable2.ValueUnit != null && _variable2.ValueUnit != String.Empty)
                {
                    // Both have a unit but they're not the same
                    labelUnitThreshold.Text = String.Format("{0} {1}", _variable1.ValueUnit, _variable2.ValueUnit);
                }
                else if (_variable1.ValueUnit  != null && _variable1.ValueUnit != String.Empty)
                {
                    // Variable 1 has a unit but Variable 2 has not
                    labelUnitThreshold.Text = _variable1.ValueUnit;
                }
                else if (_variable2.ValueUnit != null && _variable2.ValueUnit != String.Empty)
                {
                    // Variable 2 has a unit but Variable 1 has not
                    labelUnitThreshold.Text = _variable2.ValueUnit;
                }
                else
                {
                    // None of the variables have a unit
                    labelUnitThreshold.Text = String.Empty;
                }
            }
            else
            {
                // With a single input its unit is used as is; with no input the designer text
                // "Unit" stays.
                if (_variable1 != null) labelUnitThreshold.Text = _variable1.ValueUnit;
                if (_variable2 != null) labelUnitThreshold.Text = _variable2.ValueUnit;
            }

            #endregion

            #region DataType And Others

            // Set the DataType to the data. In case of a data type conversion, the errorProvider will show an  error.
            if (_selectedDataType != null)
            {
                comboBoxDataType.SelectedItem = _selectedDataType;
                // When the combo ends with no selected item, the stored type is not offered for
                // this function, so it is flagged as an error.
                if (comboBoxDataType.SelectedItem == null)
                {
                    // Cleared here so that the user's next pick is processed even if no earlier
                    // selection event consumed the flag.
                    _ignoreTypeChange = false;

                    errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                }
                else
                {
                    if (_selectedDataType.IsFloating)
                    {
                        // Floating types get 5 decimals; other types use the input precision found
                        // above.
                        numericUpDownThreshold.DecimalPlaces = 5;
                    }
                    else
                    {
                        numericUpDownThreshold.DecimalPlaces = decimal_;
                    }
                }
            }
            else
            {
                _ignoreTypeChange = false;
                // The type error is shown only when both inputs are connected; otherwise the UNDEF
                // or ERROR state already covers the block.
                if (!_inputError && !_inputUndef) errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
            }

            // Threshold
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
            {
                // Indices 0, 1 and 2 of PROCESS.PRM.VAL hold the threshold and the two weights.
                // Values outside ±999999999 throw, and each assignment fires ValueChanged, which
                // redraws the description.
                numericUpDownThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }
            // Weight1
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 1))
            {
                numericUpDownWeight1.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
            }
            // Weight2
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 2))
            {
                numericUpDownWeight2.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 2);
            }

            #endregion

            updateFunctiondescription();
        }

        /// <summary>
        /// Runs after the user changes the type. It rechecks that every connected input converts to
        /// _selectedDataType and resets the threshold's decimal places, doing nothing when the type
        /// is null.
        /// </summary>
        private void updateDataType()
        {
            if (_selectedDataType != null)
            {
                int maxDecimal = 0;

                if (_variable1 != null && _variable2 != null)
                {
                    if (_variable1.ValueDecimalPlaces > maxDecimal) maxDecimal = _variable1.ValueDecimalPlaces;
                    if (_variable2.ValueDecimalPlaces > maxDecimal) maxDecimal = _variable2.ValueDecimalPlaces;

                    // Both inputs must convert; one failing is enough to show the error.
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType) && _variable2.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                    }
                }
                else if (_variable1 != null)
                {
                    maxDecimal = _variable1.ValueDecimalPlaces;
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                    }
                }
                else if (_variable2 != null)
                {
                    maxDecimal = _variable2.ValueDecimalPlaces;
                    if (_variable2.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                    }
                }
                else
                {
                    // With no input connected, any type is marked as an error and maxDecimal stays
                    // 0.
                    errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                }

                if (_selectedDataType.IsFloating)
                {
                    numericUpDownThreshold.DecimalPlaces = 5;
                }
                else
                {
                    numericUpDownThreshold.DecimalPlaces = maxDecimal;
                }
            }
        }

        /// <summary>
        /// Label and start condition are always written, but the type, threshold and weights are
        /// saved only when both inputs are connected. The early returns keep the previously stored
        /// values.
        /// </summary>
        private void writeData()
        {
            // Set the label
            _data.SetViewerLabel(_inputUndef, _inputError, textBoxLabel.Text);

            // Write start condition
            _data.Params.SetValueS32("PROCESS.CONDITION", comboBoxStartCondition.SelectedIndex);

            // Enabled state and line2
            if (_inputUndef)
            {
                // Only the two input flags decide the enable flag; the type error mark on the
                // combo does not take part.
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
                return;
            }

            if (_inputError)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("ERROR");
                return;
            }

            _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);

            if (_data.Function.FunctionKeyCode == ProcessFunctionKey.CMP_GRT)
            {
                _data.SetViewerControlLine2(String.Format(">{0}", numericUpDownThreshold.Value.ToString()));
            }
            else if (_data.Function.FunctionKeyCode == ProcessFunctionKey.CMP_LST)
            {
                _data.SetViewerControlLine2(String.Format("<{0}", numericUpDownThreshold.Value.ToString()));
            }

            // Save the DataType
            if (_selectedDataType != null)
            {
                // Stores the type's Label, the same key readData passes to GetDataType.
                _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
            }
            else
            {
                _data.Params.SetValue("PROCESS.PRM.TYPE", null);
            }

            // Save the threshold and the two weights
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownThreshold.Value);
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 1, numericUpDownWeight1.Value);
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 2, numericUpDownWeight2.Value);
        }

        /// <summary>
        /// Dropping _data before Close means nothing is written back.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _data = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // The edit context is saved under the current label before writeData changes the
                // block.
                WorkspaceManager.Windows.SaveContext(string.Format(Seal.Properties.Resources.FormatCaptionEditConfiguration, _data.Label));

                // Write the data back
                writeData();
                // Cleared so that a later call finds no block to write.
                _data = null;
            }
            Close();
        }

        /// <summary>
        /// Releases every reference held by the form; event handlers that touch _data must not run
        /// after this.
        /// </summary>
        private void ProcessCompareScaledForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_document != null) _document = null;
            _data = null;
            _variable1 = null;
            _variable2 = null;
            _selectedDataType = null;
        }

        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        /// <summary>
        /// Shared by both weight controls.
        /// </summary>
        private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        /// <summary>
        /// Builds text such as "&lt;out pad 1&gt; TRUE if ((1 x A) + (2 x B) &gt; 10 V)". Each
        /// SelectionColor set before AppendText colors the text appended after it: connected
        /// variable labels use HotTrack and the rest uses WindowText.
        /// </summary>
        private void updateFunctiondescription()
        {
            this.richTextBoxFunctionDescription.SuspendLayout();
            this.richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
            this.richTextBoxFunctionDescription.Text = "";
            this.richTextBoxFunctionDescription.AppendText(String.Format(Seal.Properties.Resources.FormatOutPadShortDescription, 1));
            this.richTextBoxFunctionDescription.AppendText(String.Format(" TRUE if (({0} x ", numericUpDownWeight1.Value.ToString()));
            if (_variable1 != null)
            {
                this.richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(KnownColor.HotTrack);
                this.richTextBoxFunctionDescription.AppendText(_variable1.Label);
            }
            else
            {
                this.richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
                // An empty slot is shown by its pad number, 1 here and 2 below, using
                // FormatInPadShortDescription.
                this.richTextBoxFunctionDescription.AppendText(String.Format(Seal.Properties.Resources.FormatInPadShortDescription, 1));
            }
            this.richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
            this.richTextBoxFunctionDescription.AppendText(String.Format(") + ({0} x ", numericUpDownWeight2.Value.ToString()));
            if (_variable2 != null)
            {
                this.richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(KnownColor.HotTrack);
                this.richTextBoxFunctionDescription.AppendText(_variable2.Label);
            }
            else
            {
                this.richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
                this.richTextBoxFunctionDescription.AppendText(String.Format(Seal.Properties.Resources.FormatInPadShortDescription, 2));
            }
            this.richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
            // Only CMP_GRT and CMP_LST add a comparison sign; for other codes the threshold
            // follows the closing bracket directly.
            if (_data.Function.FunctionKeyCode == ProcessFunctionKey.CMP_GRT)
            {
                this.richTextBoxFunctionDescription.AppendText(") > ");
            }
            else if (_data.Function.FunctionKeyCode == ProcessFunctionKey.CMP_LST)
            {
                this.richTextBoxFunctionDescription.AppendText(") < ");
            }
            this.richTextBoxFunctionDescription.AppendText(numericUpDownThreshold.Value.ToString());
            this.richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
            if(labelUnitThreshold.Text != null) this.richTextBoxFunctionDescription.AppendText(String.Format(" {0}", labelUnitThreshold.Text));
            this.richTextBoxFunctionDescription.AppendText(")");
            this.richTextBoxFunctionDescription.ResumeLayout();
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Consumes the single programmatic change from readData; later calls come from user
            // picks or from readData's SelectedItem assignment.
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }
            ComboBox mc = (ComboBox)sender;
            // A cleared selection sets the type to null, which leaves the current error mark
            // unchanged.
            if (mc.SelectedIndex == -1)
            {
                _selectedDataType = null;
            }
            else
            {
                _selectedDataType = (PointDataType)mc.SelectedItem;
            }
            updateDataType();
        }

        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string label = DataHelper.SafeXMLString(tb.Text);
            // The designer limits input to 7 characters. A label already in use in the document
            // reverts to the block's stored label; otherwise the XML-safe text is kept.
            if (_document.IsNotAssignedDataLabel(label) == false)
            {
                tb.Text = _data.Label;
                return;
            }
            tb.Text = label;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the form's help identifier, "IDH_" plus the upper-cased form name, is
            // printed to the console.
            if (WorkspaceManager.DEF_ASSERT_MODE)
                System.Console.WriteLine("IDH_" + this.Name.ToUpper());
            // With online help enabled and a known function, CMP_GRT and CMP_LST each pass their
            // own key; any other function code opens no help.
            if (_data != null && _data.Function != null && Seal.Properties.Settings.Default.IsHelpOnLineEnabled)
            {
                switch (_data.Function.FunctionKeyCode)
                {
                    case ProcessFunctionKey.CMP_GRT:
                        WorkspaceManager.ShowHelp(this, "14182");
                        break;
                    case ProcessFunctionKey.CMP_LST:
                        WorkspaceManager.ShowHelp(this, "14181");
                        break;
                }
            }
            else
            {
                // Used when online help is off or when no block or function is set.
                WorkspaceManager.ShowHelp(this, "1418");
            }
        }
    }
}
