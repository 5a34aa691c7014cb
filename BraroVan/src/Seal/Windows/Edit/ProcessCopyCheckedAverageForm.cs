/*
 * Edits a process block's settings in a WinForms dialog. The block's output pad is described as
 * the average of up to four input pads, plus a pass/fail range check between a lower and a higher
 * threshold. The constructor fills the start-condition combo, then readData loads stored
 * parameters and the connected pad variables into controls and the cached _variable1.._variable5
 * fields. Those fields are shared by updateDataType, updateFunctiondescription and writeData.
 * Picking a data type triggers validation and decimal-place updates, and threshold edits refresh
 * the preview text. Apply saves a context and writes back through writeData, while Cancel clears
 * _data so nothing is written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Seal.Document;
using Seal.Document.Data;
using Seal.Document.Variables;
using Seal.Rtu;
using Seal.Workspace;

namespace Seal.Windows.Edit
{
    public partial class ProcessCopyCheckedAverageForm : Form
    {
        /// <summary>
        /// Stays true until readData finds at least one connected input pad; while true, writeData
        /// marks the block UNDEF and disabled.
        /// </summary>
        private bool _inputUndef = true;
        /// <summary>
        /// Starts true so the one SelectedIndexChanged raised when readData assigns SelectedItem is
        /// swallowed instead of re-validating; readData clears it on paths where no type gets
        /// selected.
        /// </summary>
        private bool _ignoreTypeChange = true;
        private ProjectDocument _document;
        private Seal.Document.Data.BlockProcessControlData _data;
        /// <summary>
        /// Null means no usable type is chosen, which writeData treats as an error state.
        /// </summary>
        private PointDataType _selectedDataType = null;
        /// <summary>
        /// Fields 1 to 4 hold the variables on input pads 0 to 3, field 5 the variable on output
        /// pad index 1; each is null when that pad has no variable.
        /// </summary>
        private VariableReference _variable1 = null;
        private VariableReference _variable2 = null;
        private VariableReference _variable3 = null;
        private VariableReference _variable4 = null;
        private VariableReference _variable5 = null;

        /// <summary>
        /// Set by readData when fewer than two input pads are connected.
        /// </summary>
        private bool _inputError = false;
        /// <summary>
        /// Set once two connected inputs report different units; later pads are then no longer
        /// compared.
        /// </summary>
        private bool _inputUnitError = false;

        /// <summary>
        /// data may be null, in which case controls keep their designer defaults and Apply writes
        /// nothing.
        /// </summary>
        public ProcessCopyCheckedAverageForm(ProjectDocument doc, Seal.Document.Data.BlockProcessControlData data)
        {
            InitializeComponent();
            _document = doc;
            _data = data;

            // The combo must be filled before readData assigns its SelectedIndex.
            _document.Target.PopulateStartConditionCombo(comboBoxStartCondition);
            if (_data != null) readData();
        }

        private void readData()
        {
            // Largest ValueDecimalPlaces among connected inputs, applied to the thresholds for
            // non-floating types.
            int maxDecimalPlaces = 0;
            int cptinput = 0;
            textBoxLabel.Text = _data.Label;
            this.Text = _data.ShortDescription;

            // Common unit of all connected inputs, or null if none is connected or the units
            // disagree.
            string inputUnit = null;

            //function
            if (_data.Params.ContainsValue("PROCESS.CONDITION")) comboBoxStartCondition.SelectedIndex = _data.Params.GetValueS32("PROCESS.CONDITION");
            else comboBoxStartCondition.SelectedIndex = 3;

            //populate data type
            _document.Variables.PopulateProcessFunctionDataTypeCombo(comboBoxDataType, _data.Function);

            // The type is stored by its label (see writeData) and resolved back to a PointDataType
            // here.
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE")) _selectedDataType = _document.Variables.GetDataType(_data.Params.GetValue("PROCESS.PRM.TYPE"));

            //input pads
            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);
            _variable3 = _data.Node.GetInputNodeVariable(2);
            _variable4 = _data.Node.GetInputNodeVariable(3);

            //output pad
            _variable5 = _data.Node.GetOutputNodeVariable(1);

            //check the variables
            if (_variable1 != null)
            {
                // Same steps repeat for each pad. Example: units "V", "V", "mA" on pads 0 to 2
                // give "V", then a match, then a mismatch that resets inputUnit to null and sets
                // _inputUnitError.
                _inputUndef = false;
                cptinput++;
                if (maxDecimalPlaces < _variable1.ValueDecimalPlaces) maxDecimalPlaces = _variable1.ValueDecimalPlaces;
                if (!_inputUnitError)
                {
                    if (inputUnit == null) inputUnit = _variable1.ValueUnit;
                    else if (inputUnit != _variable1.ValueUnit)
                    {
                        inputUnit = null;
                        _inputUnitError = true;
                    }
                }
            }
            if (_variable2 != null)
            {
                _inputUndef = false;
                cptinput++;
                if (maxDecimalPlaces < _variable2.ValueDecimalPlaces) maxDecimalPlaces = _variable2.ValueDecimalPlaces;
                if (!_inputUnitError)
                {
                    if (inputUnit == null) inputUnit = _variable2.ValueUnit;
                    else if (inputUnit != _variable2.ValueUnit)
                    {
                        inputUnit = null;
                        _inputUnitError = true;
                    }
                }
            }
            if (_variable3 != null)
            {
                _inputUndef = false;
                cptinput++;
                if (maxDecimalPlaces < _variable3.ValueDecimalPlaces) maxDecimalPlaces = _variable3.ValueDecimalPlaces;
                if (!_inputUnitError)
                {
                    if (inputUnit == null) inputUnit = _variable3.ValueUnit;
                    else if (inputUnit != _variable3.ValueUnit)
                    {
                        inputUnit = null;
                        _inputUnitError = true;
                    }
                }
            }
            if (_variable4 != null)
            {
                _inputUndef = false;
                cptinput++;
                if (maxDecimalPlaces < _variable4.ValueDecimalPlaces) maxDecimalPlaces = _variable4.ValueDecimalPlaces;
                if (!_inputUnitError)
                {
                    if (inputUnit == null) inputUnit = _variable4.ValueUnit;
                    else if (inputUnit != _variable4.ValueUnit)
                    {
                        inputUnit = null;
                        _inputUnitError = true;
                    }
                }
            }
            // Example: only pads 0 and 2 wired gives cptinput 2, which is accepted; a single wired
            // pad is an error.
            if (cptinput < 2) _inputError = true;

            // Thresholds cannot be edited while no input is connected.
            groupBoxValue.Enabled = !_inputUndef;
            // On a unit mismatch both unit labels are left empty.
            labelLowerInputUnit.Text = inputUnit;
            labelHigherInputUnit.Text = inputUnit;

            if (_selectedDataType != null)
            {
                comboBoxDataType.SelectedItem = _selectedDataType; //_selectedDataType is a reference, this automatically sets to the right type!
                // SelectedItem stays null when the stored type is not among the combo items; the
                // flag is cleared so the user's next choice is handled.
                if (comboBoxDataType.SelectedItem == null)
                {
                    _ignoreTypeChange = false;
                    errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                }
                else
                {
                    //update decimal places
                    if (_selectedDataType.IsFloating)
                    {
                        //double, float
                        numericUpDownLowerThreshold.DecimalPlaces = 5;
                        // Floating types get 5 decimals; other types use the inputs' maximum, e.g.
                        // inputs with 1 and 2 decimals give 2.
                        numericUpDownHigherThreshold.DecimalPlaces = 5;
                    }
                    else
                    {
                        numericUpDownLowerThreshold.DecimalPlaces = maxDecimalPlaces;
                        numericUpDownHigherThreshold.DecimalPlaces = maxDecimalPlaces;
                    }
                }
            }
            else
            {
                _ignoreTypeChange = false;
                // The type error is only shown when the wiring is otherwise valid, so an undefined
                // or under-wired block is not flagged twice.
                if (!_inputError && !_inputUndef) errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
            }

            //parameters
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0)) numericUpDownLowerThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            // Thresholds are loaded after DecimalPlaces is set; a stored value outside the
            // control's Minimum..Maximum range would make the Value setter throw.
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 1)) numericUpDownHigherThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
            // Builds the preview from the values just loaded.
            updateFunctiondescription();
        }

        /// <summary>
        /// For unsigned types, negative thresholds are made positive, e.g. -3.5 becomes 3.5.
        /// Changing Value raises ValueChanged, which calls this again through
        /// updateFunctiondescription, but the second pass finds non-negative values and stops.
        /// </summary>
        private void checkParams()
        {
            //limit
            if (_selectedDataType != null && _selectedDataType.IsUnsigned)
            {
                if (numericUpDownLowerThreshold.Value < 0) numericUpDownLowerThreshold.Value = -numericUpDownLowerThreshold.Value;
                if (numericUpDownHigherThreshold.Value < 0) numericUpDownHigherThreshold.Value = -numericUpDownHigherThreshold.Value;
            }
        }

        /// <summary>
        /// Runs after the user picks a type. It checks that every connected input converts to the
        /// chosen type and that the chosen type converts to the output variable's type, then sets
        /// threshold precision.
        /// </summary>
        private void updateDataType()
        {
            //check input variable types
            if (_selectedDataType != null)
            {
                // Stays true only when no input pad is connected; the error indicator is then left
                // as it is.
                bool convert = true;
                bool convertError = false;
                int maxDecimalPlaces = 0;
                if (_variable1 != null)
                {
                    convert = false;
                    if (_variable1.ValueDecimalPlaces > maxDecimalPlaces) maxDecimalPlaces = _variable1.ValueDecimalPlaces;
                    if (!_variable1.DataType.IsConvertibleTo(_selectedDataType)) convertError = true;
                }

                if (_variable2 != null)
                {
                    convert = false;
                    if (_variable2.ValueDecimalPlaces > maxDecimalPlaces) maxDecimalPlaces = _variable2.ValueDecimalPlaces;
                    if (!_variable2.DataType.IsConvertibleTo(_selectedDataType)) convertError = true;
                }

                if (_variable3 != null)
                {
                    convert = false;
                    if (_variable3.ValueDecimalPlaces > maxDecimalPlaces) maxDecimalPlaces = _variable3.ValueDecimalPlaces;
                    if (!_variable3.DataType.IsConvertibleTo(_selectedDataType)) convertError = true;
                }

                if (_variable4 != null)
                {
                    convert = false;
                    if (_variable4.ValueDecimalPlaces > maxDecimalPlaces) maxDecimalPlaces = _variable4.ValueDecimalPlaces;
                    if (!_variable4.DataType.IsConvertibleTo(_selectedDataType)) convertError = true;
                }

                if (!convert)
                {
                    if (_variable5 != null)
                    {
                        // The output's decimal places also count toward the threshold precision.
                        if (_variable5.ValueDecimalPlaces > maxDecimalPlaces) maxDecimalPlaces = _variable5.ValueDecimalPlaces;
                        if (!_selectedDataType.IsConvertibleTo(_variable5.DataType)) convertError = true;
                    }
                    if (convertError) errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                    else errorProviderValidate.SetError(comboBoxDataType, null);
                }

                //update decimal places
                if (_selectedDataType.IsFloating)
                {
                    //double, float
                    numericUpDownLowerThreshold.DecimalPlaces = 5;
                    numericUpDownHigherThreshold.DecimalPlaces = 5;
                }
                else
                {
                    //all other cases
                    numericUpDownLowerThreshold.DecimalPlaces = maxDecimalPlaces;
                    numericUpDownHigherThreshold.DecimalPlaces = maxDecimalPlaces;
                }

                // Re-applies the unsigned rule, since the new type may be unsigned while the
                // thresholds are negative.
                checkParams();
            }
        }

        /// <summary>
        /// The start condition is always written, while the type and thresholds are written only in
        /// the OK state. In the UNDEF and ERROR states the earlier type and threshold values remain
        /// in Params, and only the enable flag is cleared.
        /// </summary>
        private void writeData()
        {
            // A missing type counts as an error for the viewer label, just as it does in the
            // branch below.
            _data.SetViewerLabel(_inputUndef, _inputError || _selectedDataType == null, textBoxLabel.Text);
            _data.Params.SetValueS32("PROCESS.CONDITION", comboBoxStartCondition.SelectedIndex);
            if (_inputUndef) //undefined
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
            }
            else if (_inputError || _selectedDataType == null) //error
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("ERROR");
            }
            else //OK
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                // Stored by label so readData can resolve it with GetDataType.
                _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
                _data.SetViewerControlLine2(_selectedDataType.Label);
                _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownLowerThreshold.Value);
                _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 1, numericUpDownHigherThreshold.Value);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing without writeData leaves the block's parameters as they were.
            _data = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // The context is saved before writeData changes the parameters.
                WorkspaceManager.Windows.SaveContext(String.Format(Seal.Properties.Resources.FormatCaptionEditConfiguration, _data.Label));

                writeData();
                // Cleared so that a repeated Apply click cannot write again.
                _data = null;
            }
            Close();
        }

        /// <summary>
        /// Drops every reference held by the form once it has closed.
        /// </summary>
        private void ProcessCopy420AverageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_document != null) _document = null;
            _data = null;
            _variable1 = null;
            _variable2 = null;
            _variable3 = null;
            _variable4 = null;
            _variable5 = null;
            _selectedDataType = null;
        }


        /// <summary>
        /// Both threshold controls share this handler so the preview follows each edit.
        /// </summary>
        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        private void numericUpDownOutput_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        /// <summary>
        /// Rebuilds the preview text from scratch. Output pad 1 gets the range rule, and output pad
        /// 2 gets AVERAGE of the connected input labels, with labels in HotTrack color and
        /// punctuation in WindowText. Example: pads 0 and 3 labelled A and D, and output Avg in V,
        /// give "... Avg = AVERAGE(A, D) V".
        /// </summary>
        private void updateFunctiondescription()
        {
            // Ensures the first connected label gets no leading comma.
            bool first = true;
            richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);
            richTextBoxFunctionDescription.Text = "";

            // Unsigned corrections are applied before the thresholds are printed, so the preview
            // shows the corrected values.
            checkParams();
            richTextBoxFunctionDescription.AppendText(String.Format(Seal.Properties.Resources.FormatOutPadShortDescription, 1));
            richTextBoxFunctionDescription.AppendText(String.Format(" = FAIL if NOT ({0} < input < {1})\r\n\r\n", numericUpDownLowerThreshold.Value.ToString(), numericUpDownHigherThreshold.Value.ToString()));
            
            richTextBoxFunctionDescription.AppendText(String.Format(Seal.Properties.Resources.FormatOutPadShortDescription, 2));
            if (_variable5 != null)
            {
                richTextBoxFunctionDescription.AppendText(" ");
                richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable5.Label);
            }
            richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText(" = AVERAGE(");

            if (_variable1 != null)
            {
                if (!first)
                {
                    richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else first = false;
                richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable1.Label);
            }

            if (_variable2 != null)
            {
                if (!first)
                {
                    richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else first = false;
                richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable2.Label);
            }

            if (_variable3 != null)
            {
                if (!first)
                {
                    richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else first = false;
                richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable3.Label);
            }

            if (_variable4 != null)
            {
                if (!first)
                {
                    richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else first = false;
                richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable4.Label);
            }

            // Shows a placeholder when no input pad is connected.
            if (_variable1 == null && _variable2 == null && _variable3 == null && _variable4 == null)
            {
                richTextBoxFunctionDescription.AppendText(" inputs ");
            }

            richTextBoxFunctionDescription.SelectionColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText(")");

            // The output variable's unit wins; otherwise the common input unit is shown, if any.
            if (_variable5 != null) richTextBoxFunctionDescription.AppendText(String.Format(" {0}", _variable5.ValueUnit));
            else if (labelLowerInputUnit.Text != null) richTextBoxFunctionDescription.AppendText(String.Format(" {0}", labelLowerInputUnit.Text));

            richTextBoxFunctionDescription.ResumeLayout();
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Swallows the event caused by readData's own selection, then resumes normal handling.
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }

            ComboBox c = (ComboBox)sender;
            // SelectedIndex -1 means nothing is selected, which leaves the block in the error
            // state.
            if (c.SelectedIndex == -1) _selectedDataType = null;
            else _selectedDataType = (PointDataType)(c.SelectedItem);
            updateDataType();
        }

        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            // The typed label is passed through DataHelper.SafeXMLString before checking whether
            // another element already uses it; if it is taken, the field reverts to the block's
            // current label.
            string label = DataHelper.SafeXMLString(t.Text);
            if (!_document.IsNotAssignedDataLabel(label))
            {
                //Duplicate label, set back the previous
                t.Text = _data.Label;
            }
            else
            {
                t.Text = label;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the help topic key derived from the form name is printed to the
            // console.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1414");
        }
    }
}
