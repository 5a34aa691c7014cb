/*
 * Edits a node that compares two input variables against a threshold. The constructor copies the
 * node's label, stored data type, inputs, units and stored threshold into the controls through
 * readData. A user change of data type goes through comboBoxDataType_SelectedIndexChanged into
 * updateDataType, which rechecks the type against the inputs and resets the decimal places. Apply
 * records a project command, then writeData stores the result into the node's parameters; Cancel
 * drops the reference so nothing is written.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class ProcessCompareForm : Form
    {
        private ProjectManager _project;
        /// <summary>
        /// Node being edited; set to null by Cancel, after Apply and on close, so Apply writes at
        /// most once.
        /// </summary>
        private GraphNodeProcessControlData _data;
        /// <summary>
        /// Type the comparison uses; null means the inputs have no common type or none has been
        /// chosen yet.
        /// </summary>
        private PointDataType _selectedDataType;
        private PointVariable _variable1;
        private PointVariable _variable2;
        /// <summary>
        /// _inputUndef stays true only while neither input exists; _inputError becomes true when
        /// either input is missing, so one connected input gives undef false and error true.
        /// </summary>
        private bool _inputUndef = true;
        private bool _inputError = false;
        /// <summary>
        /// While true, the next SelectedIndexChanged is swallowed once, so a selection made from
        /// code does not overwrite _selectedDataType or rerun validation.
        /// </summary>
        private bool _ignoreTypeChange = true;

        public ProcessCompareForm(ProjectManager project, GraphNodeProcessControlData data)
        {
            InitializeComponent();
            _project = project;
            _data = data;
            // With null data the controls keep their designer defaults and Apply only closes the
            // form.
            if (_data != null)
            {
                readData();
            }
        }

        private void readData()
        {
            int defaultDecimalPlaces = 0;

            textBoxLabel.Text = _data.Label;
            this.Text = _data.Label + " " + _data.ShortDescription;

            _data.Function.PopulateInterfacesCombo(comboBoxDataType);

            // The type is stored by its label and resolved back to a point type through the
            // project's point model.
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                _selectedDataType = _project.PointModel.GetPointType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            }

            // Inputs are read by position, 0 and 1; either may be null when not connected.
            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);

            if (_variable1 != null)
            {
                _inputUndef = false;
                labelFunctionVariable1.Text = _variable1.Label;

                // Decimal places take the larger of the two inputs, never below 0; inputs with 2
                // and 3 places give 3.
                if (defaultDecimalPlaces < _variable1.ValueDecimalPlaces)
                {
                    defaultDecimalPlaces = _variable1.ValueDecimalPlaces;
                }
                
                // Reconciliation keeps the stored type if the input converts to it, switches to
                // the input's type if only the stored type converts that way, and otherwise clears
                // it. For example, stored A and input B: if B converts to A, A stays; if only A
                // converts to B, B is used.
                if (_selectedDataType == null)
                {
                    _selectedDataType = _variable1.DataType;
                }
                else if (_selectedDataType != _variable1.DataType)
                {
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType) == false)
                    {
                        if (_selectedDataType.IsConvertibleTo(_variable1.DataType))
                        {
                            _selectedDataType = _variable1.DataType;
                        }
                        else
                        {
                            _selectedDataType = null;
                        }
                    }
                }
            }
            else
            {
                _inputError = true;
            }

            if (_variable2 != null)
            {
                _inputUndef = false;
                labelFunctionVariable2.Text = _variable2.Label;

                if (defaultDecimalPlaces < _variable2.ValueDecimalPlaces)
                {
                    defaultDecimalPlaces = _variable2.ValueDecimalPlaces;
                }

                if (_selectedDataType == null)
                {
                    // A null type here with input 1 present means input 1 already produced a
                    // conflict, so input 2's type is not adopted and the conflict stays visible.
                    if (_variable1 == null)
                    {
                        _selectedDataType = _variable2.DataType;
                    }
                }
                else if (_selectedDataType != _variable2.DataType)
                {
                    if (_variable2.DataType.IsConvertibleTo(_selectedDataType) == false)
                    {
                        if (_selectedDataType.IsConvertibleTo(_variable2.DataType))
                        {
                            _selectedDataType = _variable2.DataType;
                        }
                        else
                        {
                            _selectedDataType = null;
                        }
                    }
                }
            }
            else
            {
                _inputError = true;
            }
            // With no input at all the threshold and type controls are disabled.
            groupBoxValue.Enabled = !_inputUndef;

            if ((_variable1 != null) && (_variable2 != null))
            {
                if (_variable1.ValueUnit == _variable2.ValueUnit)
                {
                    labelDeltaUnit.Text = _variable1.ValueUnit;
                }
                else
                {
                    // Different units are joined, so V and A show as "V÷A".
                    labelDeltaUnit.Text = _variable1.ValueUnit + "÷" + _variable2.ValueUnit;
                }
            }
            else if (_variable1 != null)
            {
                labelDeltaUnit.Text = _variable1.ValueUnit;
            }
            else if (_variable2 != null)
            {
                labelDeltaUnit.Text = _variable2.ValueUnit;
            }

            if (_selectedDataType != null)
            {
                // Setting the selection from code fires the change event, which _ignoreTypeChange
                // swallows; a floating type forces 5 decimal places.
                comboBoxDataType.SelectedItem = _selectedDataType;
                if (_selectedDataType.IsFloating)
                {
                    numericUpDownDelta.DecimalPlaces = 5;
                }
                else
                {
                    numericUpDownDelta.DecimalPlaces = defaultDecimalPlaces;
                }
            }
            else
            {
                // No type was resolved, so the user's first selection must be handled rather than
                // skipped.
                _ignoreTypeChange = false;
                numericUpDownDelta.DecimalPlaces = defaultDecimalPlaces;

                // The missing-type error is shown only when both inputs exist.
                if ((_inputError == false) && (_inputUndef == false))
                {
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
            }
            // Decimal places are set before the stored threshold is loaded; NumericUpDown throws
            // if the value lies outside ±999999999.
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
            {
                numericUpDownDelta.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }
            // Called directly because ValueChanged does not fire when the loaded value equals the
            // current one, and the unit text has changed.
            updateFunctionLabel();
        }

        /// <summary>
        /// Checks that every connected input converts to the chosen type and flags the combo
        /// otherwise. A single input uses its own decimal places, two inputs use the larger of the
        /// two, and a floating type forces 5. Does nothing when no type is selected.
        /// </summary>
        private void updateDataType()
        {
            if (_selectedDataType != null)
            {
                int defaultDecimalPlaces = 0;

                if ((_variable1 != null) && (_variable2 != null))
                {
                    if (_variable1.ValueDecimalPlaces > defaultDecimalPlaces)
                    {
                        defaultDecimalPlaces = _variable1.ValueDecimalPlaces;
                    }
                    if (_variable2.ValueDecimalPlaces > defaultDecimalPlaces)
                    {
                        defaultDecimalPlaces = _variable2.ValueDecimalPlaces;
                    }
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType) && _variable2.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                    }
                }
                else if (_variable1 != null)
                {
                    defaultDecimalPlaces = _variable1.ValueDecimalPlaces;
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                    }
                }
                else if (_variable2 != null)
                {
                    defaultDecimalPlaces = _variable2.ValueDecimalPlaces;
                    if (_variable2.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                    }
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }

                if (_selectedDataType.IsFloating)
                {
                    numericUpDownDelta.DecimalPlaces = 5;
                }
                else
                {
                    numericUpDownDelta.DecimalPlaces = defaultDecimalPlaces;
                }
            }
        }

        /// <summary>
        /// The label is always saved; the type and threshold are saved only when both inputs exist,
        /// and otherwise the node is disabled and marked UNDEF or ERROR.
        /// </summary>
        private void writeData()
        {
            _data.SetViewerLabel(textBoxLabel.Text);

            if (_inputUndef)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
            }
            else if (_inputError)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("ERROR");
            }
            else
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                _data.SetViewerControlLine2(">" + numericUpDownDelta.Value.ToString());

                // The type is stored by label so readData can resolve it through GetPointType.
                if (_selectedDataType != null)
                {
                    _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
                }
                else
                {
                    _data.Params.SetValue("PROCESS.PRM.TYPE", null);
                }
                _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownDelta.Value);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _data = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                _project.IsModified = true;
                // The command is recorded before writeData changes the parameters.
                _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);

                writeData();
                _data = null;
            }
            Close();
        }

        /// <summary>
        /// Drops every reference to project data once the form has closed.
        /// </summary>
        private void ProcessCompareForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_project != null)
            {
                _project = null;
            }
            _data = null;
            _variable1 = null;
            _variable2 = null;
            _selectedDataType = null;
        }

        private void numericUpDownDelta_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionLabel();
        }

        /// <summary>
        /// Builds the summary from the threshold and unit; threshold text "2" with unit "V" gives
        /// "&gt; 2 V".
        /// </summary>
        private void updateFunctionLabel()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("> " + numericUpDownDelta.Value.ToString());
            if (labelDeltaUnit.Text != null)
            {
                sb.Append(" " + labelDeltaUnit.Text);
            }
            labelFunction.Text = sb.ToString();
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Consumes the one pending skip set up by the constructor and readData.
            if (_ignoreTypeChange == true)
            {
                _ignoreTypeChange = false;
                return;
            }
            ComboBox cb = (ComboBox)sender;

            // Index -1 means nothing is selected, which updateDataType treats as having no type to
            // check.
            if (cb.SelectedIndex == -1)
            {
                _selectedDataType = null;
            }
            else
            {
                _selectedDataType = (PointDataType)cb.SelectedItem;
            }
            updateDataType();
        }

        /// <summary>
        /// Removes XML-unsafe characters, then reverts to the node's current label if the project
        /// reports the new label as already assigned.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string validLabel = DataHelper.SafeXMLString(tb.Text);

            if (_project.IsNotAssignedDataLabel(validLabel) == false)
            {
                tb.Text = _data.Label;
            }
            else
            {
                tb.Text = validLabel;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help opens only when the project has a help file path; it opens a fixed topic id.
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1403");
            }
        }
    }
}
