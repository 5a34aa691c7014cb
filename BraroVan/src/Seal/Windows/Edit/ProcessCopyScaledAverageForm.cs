/*
 * A dialog that edits a process block whose displayed formula is output = (weight x
 * AVERAGE(inputs)) + offset. The constructor hands the block to readData, which fills the controls
 * from the block's parameters and from up to four input variables and one output variable. While
 * doing so it works out a common data type, a shared unit and the number of decimal places. After
 * that, changing the type combo runs updateDataType, and changing either number redraws the
 * description text. Apply calls writeData to store the results, Cancel drops them, and FormClosed
 * releases every reference the form holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Seal.Document;
using Seal.Document.Data;
using Seal.Document.Variables;
using Seal.Workspace;

using Seal.Rtu;
using Seal.Logger;
using Seal.Helpers;
using Seal.Properties;

namespace Seal.Windows.Edit
{
    public partial class ProcessCopyScaledAverageForm : Form
    {
        /// <summary>
        /// Used to look up data types, to fill the type combo and to check labels; it must be
        /// non-null whenever a block is passed in, because readData and textBoxLabel_Leave
        /// dereference it.
        /// </summary>
        ProjectDocument _document = null;
        /// <summary>
        /// The block being edited. Apply and Cancel set it to null, so a second Apply writes
        /// nothing.
        /// </summary>
        BlockProcessControlData _data = null;

        /// <summary>
        /// Starts true so the first SelectedIndexChanged, raised when readData sets SelectedIndex
        /// to 0, is swallowed. Otherwise the handler would replace the seeded type with
        /// whatever item 0 holds before the inputs are examined.
        /// </summary>
        bool _ignoreTypeChange = true;

        /// <summary>
        /// Stays true until at least one input variable exists. It disables the value group and
        /// makes writeData mark the block UNDEF.
        /// </summary>
        bool _functionUndef = true;
        /// <summary>
        /// Set when there is no output variable or no input; writeData then marks the block ERROR.
        /// </summary>
        bool _functionError = false;
        /// <summary>
        /// Latched once two inputs disagree on unit, so later inputs cannot bring a unit back.
        /// </summary>
        bool _functionUnitError = false;

        /// <summary>
        /// The type the function will use; null means no common type was found, which writeData
        /// treats as an error.
        /// </summary>
        PointDataType _selectedDataType = null;

        /// <summary>
        /// Inputs 0 to 3 of the node are held in _variable1 to _variable4, and output 0 is held in
        /// _variable5.
        /// </summary>
        VariableReference _variable1 = null;
        VariableReference _variable2 = null;
        VariableReference _variable3 = null;
        VariableReference _variable4 = null;
        VariableReference _variable5 = null;

        /// <summary>
        /// InitializeComponent runs first so that readData finds every control already created.
        /// </summary>
        public ProcessCopyScaledAverageForm(Seal.Document.ProjectDocument doc, BlockProcessControlData data)
        {
            InitializeComponent();

            _document = doc;
            _data = data;

            if (_data != null)
            {
                readData();
            }
        }

        /// <summary>
        /// The order matters: the combo is filled and the type seeded before any input is examined,
        /// the output is merged last, and the stored values are loaded only after the decimal
        /// places are set.
        /// </summary>
        void readData()
        {
            int maxPlaces = 0;
            int inputCount = 0;

            //Data
            textBoxLabel.Text = _data.Label;

            this.Text = _data.ShortDescription;

            string unit = null;

            //Function Data Types
            _document.Variables.PopulateProcessFunctionDataTypeCombo(comboBoxDataType, _data.Function);

            // F32 is the default seed, and a stored PROCESS.PRM.TYPE replaces it. If the lookup
            // yields null, the first variable's type is adopted instead.
            _selectedDataType = _document.Variables.GetDataType("F32");
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE")) _selectedDataType = _document.Variables.GetDataType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            // This raises the SelectedIndexChanged event that _ignoreTypeChange swallows, so the
            // seeded type survives.
            comboBoxDataType.SelectedIndex = 0;

            // Unconnected pads give null, and each null variable is skipped below.
            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);
            _variable3 = _data.Node.GetInputNodeVariable(2);
            _variable4 = _data.Node.GetInputNodeVariable(3);
            _variable5 = _data.Node.GetOutputNodeVariable(0);

            // Merge rule: keep the current type if it equals the input's type or the input
            // converts to it. Otherwise move to the input's type if the current type converts to
            // it, and fall back to null if neither converts. Example: with current A and input B,
            // where only A converts to B, the result is B.
            if (_variable1 != null)
            {
                _functionUndef = false;
                inputCount++;
                // Keeps the largest decimal places over all inputs; it sets the offset's decimals
                // when the type is not floating.
                if (maxPlaces < _variable1.ValueDecimalPlaces) maxPlaces = _variable1.ValueDecimalPlaces;

                if (_selectedDataType == null)
                {
                    _selectedDataType = _variable1.DataType;
                }
                else if (_selectedDataType != _variable1.DataType && !_variable1.DataType.IsConvertibleTo(_selectedDataType))
                {
                    //Try reversed convertible
                    if (_selectedDataType.IsConvertibleTo(_variable1.DataType))
                    {
                        _selectedDataType = _variable1.DataType;
                    }
                    else
                    {
                        _selectedDataType = null;
                    }
                }

                // The first input sets the unit, and a mismatch clears it. Example: inputs in bar,
                // bar and kPa end with a null unit and the error latched.
                if (!_functionUnitError)
                {
                    if (unit == null)
                    {
                        unit = _variable1.ValueUnit;
                    }
                    else if (unit != _variable1.ValueUnit)
                    {
                        unit = null;
                        _functionUnitError = true;
                    }
                }
            }
            // The second input follows the same merge, starting from whatever the first left
            // behind.
            if (_variable2 != null)
            {
                _functionUndef = false;
                inputCount++;
                if (maxPlaces < _variable2.ValueDecimalPlaces) maxPlaces = _variable2.ValueDecimalPlaces;

                if (_selectedDataType == null)
                {
                    _selectedDataType = _variable2.DataType;
                }
                else if (_selectedDataType != _variable2.DataType && !_variable2.DataType.IsConvertibleTo(_selectedDataType))
                {
                    //Try reversed convertible
                    if (_selectedDataType.IsConvertibleTo(_variable2.DataType))
                    {
                        _selectedDataType = _variable2.DataType;
                    }
                    else
                    {
                        _selectedDataType = null;
                    }
                }

                if (!_functionUnitError)
                {
                    if (unit == null)
                    {
                        unit = _variable2.ValueUnit;
                    }
                    else if (unit != _variable2.ValueUnit)
                    {
                        unit = null;
                        _functionUnitError = true;
                    }
                }
            }

            // The third input is merged the same way; a null type left by an earlier conflict is
            // replaced by this input's type.
            if (_variable3 != null)
            {
                _functionUndef = false;
                inputCount++;
                if (maxPlaces < _variable3.ValueDecimalPlaces) maxPlaces = _variable3.ValueDecimalPlaces;

                if (_selectedDataType == null)
                {
                    _selectedDataType = _variable3.DataType;
                }
                else if (_selectedDataType != _variable3.DataType && !_variable3.DataType.IsConvertibleTo(_selectedDataType))
                {
                    //Try reversed convertible
                    if (_selectedDataType.IsConvertibleTo(_variable3.DataType))
                    {
                        _selectedDataType = _variable3.DataType;
                    }
                    else
                    {
                        _selectedDataType = null;
                    }
                }

                if (!_functionUnitError)
                {
                    if (unit == null)
                    {
                        unit = _variable3.ValueUnit;
                    }
                    else if (unit != _variable3.ValueUnit)
                    {
                        unit = null;
                        _functionUnitError = true;
                    }
                }
            }

            // The fourth input is merged the same way as the others.
            if (_variable4 != null)
            {
                _functionUndef = false;
                inputCount++;
                if (maxPlaces < _variable4.ValueDecimalPlaces) maxPlaces = _variable4.ValueDecimalPlaces;

                if (_selectedDataType == null)
                {
                    _selectedDataType = _variable4.DataType;
                }
                else if (_selectedDataType != _variable4.DataType && !_variable4.DataType.IsConvertibleTo(_selectedDataType))
                {
                    //Try reversed convertible
                    if (_selectedDataType.IsConvertibleTo(_variable4.DataType))
                    {
                        _selectedDataType = _variable4.DataType;
                    }
                    else
                    {
                        _selectedDataType = null;
                    }
                }

                if (!_functionUnitError)
                {
                    if (unit == null)
                    {
                        unit = _variable4.ValueUnit;
                    }
                    else if (unit != _variable4.ValueUnit)
                    {
                        unit = null;
                        _functionUnitError = true;
                    }
                }

            }

            // The output is merged only when the function has both an output and at least one
            // input.
            if (_variable5 == null || inputCount == 0)
            {
                _functionError = true;
            }
            else
            {
                if (_selectedDataType == null)
                {
                    _selectedDataType = _variable5.DataType;
                }
                else if (_selectedDataType != _variable5.DataType && !_variable5.DataType.IsConvertibleTo(_selectedDataType))
                {
                    //Try reversed convertible
                    if (_selectedDataType.IsConvertibleTo(_variable5.DataType))
                    {
                        _selectedDataType = _variable5.DataType;
                    }
                    else
                    {
                        _selectedDataType = null;
                    }
                }
            }

            //Enabled
            groupBoxValue.Enabled = !_functionUndef;
            // Here inputCount > 0 matches !_functionUndef, so the weight and the group box are
            // enabled under the same condition.
            numericUpDownWeight.Enabled = inputCount > 0;

            ////Unit and type
            labelUnitOffset.Text = unit;

            // Selecting the item can raise SelectedIndexChanged, which runs updateDataType with
            // the flag already cleared.
            if (_selectedDataType != null)
            {
                comboBoxDataType.SelectedItem = _selectedDataType;
                // The combo could not select the deduced type, so it is flagged for the user to
                // choose.
                if (comboBoxDataType.SelectedItem == null)
                {
                    // Clearing the flag makes the user's next selection take effect instead of
                    // being swallowed.
                    _ignoreTypeChange = false;
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
                else
                {
                    //update decimals!
                    if (_selectedDataType.IsFloating) numericUpDownOffset.DecimalPlaces = 5;
                    else numericUpDownOffset.DecimalPlaces = maxPlaces;
                }
            }
            else
            {
                // No common type: the flag is cleared so that the user's pick takes effect.
                _ignoreTypeChange = false;
                // Undefined or erroneous blocks already show UNDEF or ERROR, so the type error
                // marker is not added for them.
                if (!_functionError && !_functionUndef)
                {
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
            }

            //Parameters
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
            {
                // Value 0 is the offset and value 1 is the weight, the same indices writeData
                // uses. Each assignment raises ValueChanged, and a value outside the ±999999999
                // range set in the designer throws.
                numericUpDownOffset.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 1))
            {
                numericUpDownWeight.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
            }

            // Runs even when neither parameter exists, so the text always appears once.
            updateFunctiondescription();
        }


        /// <summary>
        /// For unsigned types a negative offset or weight is made positive, so -2.5 becomes 2.5.
        /// The assignment raises ValueChanged, which calls back here, but by then the value is no
        /// longer negative, so the chain stops.
        /// </summary>
        void checkParams()
        {
            if (_selectedDataType != null && _selectedDataType.IsUnsigned)
            {
                if (numericUpDownOffset.Value < 0) numericUpDownOffset.Value = -numericUpDownOffset.Value;
                if (numericUpDownWeight.Value < 0) numericUpDownWeight.Value = -numericUpDownWeight.Value;
            }
        }

        /// <summary>
        /// Checks the user's chosen type against the inputs. Inputs 1 and 2 set or clear the error
        /// first. When neither exists, the error depends on whether input 3 or 4 exists. Inputs 3
        /// and 4 can afterwards only add the error, never clear it.
        /// </summary>
        void updateDataType()
        {
            if (_selectedDataType != null)
            {
                int maxPlaces = 0;
                // With both inputs present, the type is valid only if both convert to it.
                if (_variable1 != null && _variable2 != null)
                {
                    if (_variable1.ValueDecimalPlaces > maxPlaces) maxPlaces = _variable1.ValueDecimalPlaces;
                    if (_variable2.ValueDecimalPlaces > maxPlaces) maxPlaces = _variable2.ValueDecimalPlaces;
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType) && _variable2.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                    }
                }
                else if (_variable1 != null)
                {
                    maxPlaces = _variable1.ValueDecimalPlaces;
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                    }
                }
                else if (_variable2 != null)
                {
                    maxPlaces = _variable2.ValueDecimalPlaces;
                    if (_variable2.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                    }
                }
                else if (_variable3 == null && _variable4 == null)
                {
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxDataType, null);
                }
                // Inputs 3 and 4 still count toward the decimal places even when inputs 1 and 2
                // exist.
                if (_variable3 != null)
                {
                    if (_variable3.ValueDecimalPlaces > maxPlaces) maxPlaces = _variable3.ValueDecimalPlaces;
                    if (!_variable3.DataType.IsConvertibleTo(_selectedDataType)) errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
                if (_variable4 != null)
                {
                    if (_variable4.ValueDecimalPlaces > maxPlaces) maxPlaces = _variable4.ValueDecimalPlaces;
                    if (!_variable4.DataType.IsConvertibleTo(_selectedDataType)) errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
                // Uses the same decimal rule as readData: 5 for floating types, otherwise the
                // largest input value.
                if (_selectedDataType.IsFloating) numericUpDownOffset.DecimalPlaces = 5;
                else numericUpDownOffset.DecimalPlaces = maxPlaces;

                // Switching to an unsigned type flips any negative value straight away.
                checkParams();
            }
        }

        /// <summary>
        /// The label is always written. In the UNDEF and ERROR cases the block is disabled and the
        /// function returns before the type and values are written.
        /// </summary>
        void writeData()
        {
            // The second flag combines a structural error with a missing type, matching the
            // else-if branch below.
            _data.SetViewerLabel(_functionUndef, _functionError || _selectedDataType == null, textBoxLabel.Text);
            if (_functionUndef)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
                return;
            }
            else if (_functionError || _selectedDataType == null)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("ERROR");
                return;
            }
            else
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                // The type's label is stored, and readData reads it back through GetDataType.
                _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
                _data.SetViewerControlLine2(_selectedDataType.Label);
            }

            // Index 0 holds the offset and index 1 the weight, as readData expects.
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownOffset.Value);
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 1, numericUpDownWeight.Value);
        }

        /// <summary>
        /// Clearing _data before Close means nothing is written back.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _data = null;
            Close();
        }

        /// <summary>
        /// SaveContext runs, with a caption naming the block, before writeData changes any
        /// parameter.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                _data = null;
            }
            Close();
        }

        /// <summary>
        /// Drops every reference held by the form, whether it was closed through Apply, Cancel or
        /// the window.
        /// </summary>
        private void ProcessCopyScaledAverageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_document != null)
            {
                _document = null;
            }
            _data = null;
            _variable1 = null;
            _variable2 = null;
            _variable3 = null;
            _variable4 = null;
            _variable5 = null;
            _selectedDataType = null;
        }

        /// <summary>
        /// Wired to numericUpDownOffset's ValueChanged event.
        /// </summary>
        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        /// <summary>
        /// Wired to numericUpDownWeight's ValueChanged event.
        /// </summary>
        private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        /// <summary>
        /// Rebuilds the formula text from scratch. Each SelectionColor set before AppendText
        /// colours the appended text, so variable labels appear in HotTrack and punctuation in
        /// WindowText. Example: weight 2, inputs A and B and offset 1.5 produce " = (2 x AVERAGE(A,
        /// B) + 1.5)".
        /// </summary>
        void updateFunctiondescription()
        {
            bool isFirst = true;
            richTextBoxFunctionDescription.SuspendLayout();
            // Runs first so that the text shows values already made non-negative; this may call
            // back into this method through ValueChanged.
            checkParams();

            //input descriptions
            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            // Clearing the text discards every earlier run of colour before the rebuild.
            richTextBoxFunctionDescription.Text = "";

            richTextBoxFunctionDescription.AppendText(string.Format(Resources.FormatOutPadShortDescription, (1)));
            if (_variable5 != null)
            {
                richTextBoxFunctionDescription.AppendText(" ");
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable5.Label);
            }

            //Input list
            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText(string.Format(" = ({0} x AVERAGE(", numericUpDownWeight.Value.ToString()));
            if (_variable1 != null)
            {
                // isFirst puts ", " only between labels, so one input yields no separator at all.
                if (!isFirst)
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else isFirst = false;
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable1.Label);
            }
            if (_variable2 != null)
            {
                if (!isFirst)
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else isFirst = false;
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable2.Label);
            }
            if (_variable3 != null)
            {
                if (!isFirst)
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else isFirst = false;
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable3.Label);
            }
            if (_variable4 != null)
            {
                if (!isFirst)
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else isFirst = false;
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable4.Label);
            }
            // A placeholder stands in when no input is connected, keeping the formula readable.
            if (_variable1 == null && _variable2 == null && _variable3 == null && _variable4 == null)
            {
                richTextBoxFunctionDescription.AppendText(" inputs ");
            }

            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText(") + ");
            richTextBoxFunctionDescription.AppendText(numericUpDownOffset.Value.ToString());
            richTextBoxFunctionDescription.AppendText(")");
            if (labelUnitOffset.Text != null) richTextBoxFunctionDescription.AppendText(string.Format(" {0}", labelUnitOffset.Text));
            richTextBoxFunctionDescription.ResumeLayout();
        }

        /// <summary>
        /// Swallows the event raised by readData, then adopts the chosen type, or null when nothing
        /// is selected, and checks it again.
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }
            ComboBox combo = (ComboBox)sender;
            if (combo.SelectedIndex == -1)
            {
                _selectedDataType = null;
            }
            else
            {
                _selectedDataType = (PointDataType)combo.SelectedItem;
            }
            updateDataType();
        }

        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            // The text is made safe with SafeXMLString before the label check. If the document's
            // IsNotAssignedDataLabel check fails, the box reverts to the block's current label.
            string s = DataHelper.SafeXMLString(box.Text);
            if (!_document.IsNotAssignedDataLabel(s))
            {
                box.Text = _data.Label;
                return;
            }
            box.Text = s;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the form's help key is printed to the console before the help topic
            // opens.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1413");
        }
    }
}
