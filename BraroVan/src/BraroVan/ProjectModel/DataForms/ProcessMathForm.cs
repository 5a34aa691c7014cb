/*
 * Edits one process-control node that compares a weighted sum of its two input variables against a
 * threshold (greater-than or less-than, chosen by the node's function id). The constructor calls
 * readData, which copies the node's stored parameters and the input variables into the controls
 * and fills in the data type, units and decimal places. Value and selection change handlers then
 * keep the function preview and the type validation up to date. Apply calls writeData to store the
 * edits back into the node's parameters, Cancel leaves them untouched, and closing the form drops
 * every reference it holds.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class ProcessMathForm : Form
    {
        /// <summary>
        /// Project and node being edited; _data is set to null after Apply or Cancel, so the node
        /// is written at most once per form.
        /// </summary>
        private ProjectManager _project;
        private GraphNodeProcessControlData _data;

        /// <summary>
        /// Type chosen in the combo; null when nothing is selected, and writeData then stores a
        /// null PROCESS.PRM.TYPE.
        /// </summary>
        private PointDataType _selectedDataType;
        private PointVariable _variable1;
        private PointVariable _variable2;
        /// <summary>
        /// Stays true only when neither input variable is connected; readData clears it as soon as
        /// one input is found.
        /// </summary>
        private bool _inputUndef = true;
        /// <summary>
        /// Set when at least one of the two inputs is missing, so with both missing this flag and
        /// _inputUndef are both true.
        /// </summary>
        private bool _inputError;

        // Nuovi
        // Ignora cambio tipo durante caricamento form
        private bool _ignoreTypeChange = true;

        /// <summary>
        /// When data is null, no control is filled and Apply only closes the form.
        /// </summary>
        public ProcessMathForm(ProjectManager project, GraphNodeProcessControlData data)
        {
            InitializeComponent();

            _project = project;
            _data = data;

            if (_data != null)
            {
                readData();
            }
        }

        private void readData()
        {
            // Grows to the largest ValueDecimalPlaces of the connected inputs, e.g. inputs with 2
            // and 3 places give 3.
            int decimalPlaces = 0;

            textBoxLabel.Text = _data.Label;
            Text = _data.Label + " " + _data.ShortDescription;
            _data.Function.PopulateInterfacesCombo(comboBoxDataType);
            _selectedDataType = _project.PointModel.GetPointType("F32");
            // Selecting index 0 raises SelectedIndexChanged while _ignoreTypeChange is still true,
            // so the handler consumes the flag instead of validating.
            comboBoxDataType.SelectedIndex = 0;

            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);

            if (_variable1 != null)
            {
                _inputUndef = false;
                labelFunctionVariable1.Text = _variable1.Label;
                if (decimalPlaces < _variable1.ValueDecimalPlaces)
                {
                    decimalPlaces = _variable1.ValueDecimalPlaces;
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
                labelFunctionVariable2.Text = _variable2.Label;
                if (decimalPlaces < _variable2.ValueDecimalPlaces)
                {
                    decimalPlaces = _variable2.ValueDecimalPlaces;
                }
                numericUpDownWeight2.Enabled = true;
            }
            else
            {
                _inputError = true;
                numericUpDownWeight2.Enabled = false;
            }

            // The value group is disabled only when both inputs are missing; with one input it
            // stays editable, but the weight for the missing input is disabled.
            groupBoxValue.Enabled = !_inputUndef;

            if (_variable1 != null && _variable2 != null)
            {
                if (_variable1.ValueUnit == _variable2.ValueUnit)
                {
                    labelUnitThreshold.Text = _variable1.ValueUnit;
                }
                else
                {
                    // Different units are shown joined, e.g. "V" and "A" become "V÷A".
                    labelUnitThreshold.Text = _variable1.ValueUnit + "÷" + _variable2.ValueUnit;
                }
            }
            else if (_variable1 != null)
            {
                labelUnitThreshold.Text = _variable1.ValueUnit;
            }
            else if (_variable2 != null)
            {
                labelUnitThreshold.Text = _variable2.ValueUnit;
            }

            // Trova il tipo e setta i decimali in base al tipo
            if (_selectedDataType != null)
            {
                // Esiste
                comboBoxDataType.SelectedItem = _selectedDataType;
                // Floating types always get 5 threshold decimals; other types use the inputs'
                // largest decimal count computed above.
                if (_selectedDataType.IsFloating)
                {
                    numericUpDownThreshold.DecimalPlaces = 5;
                }
                else
                {
                    numericUpDownThreshold.DecimalPlaces = decimalPlaces;
                }
            }
            else
            {
                // Non esiste
                _ignoreTypeChange = false;

                // Visualizza errore se previsto, anche nuovo creato
                if (_inputError == false && _inputUndef == false)
                {
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }

            }

            // Index 0 of PROCESS.PRM.VAL is the threshold and indexes 1 and 2 are the two weights;
            // absent values keep the control defaults. Setting Value raises ValueChanged, and a
            // value outside ±999999999 would be rejected by NumericUpDown.
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
            {
                numericUpDownThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 1))
            {
                numericUpDownWeight1.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
            }
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 2))
            {
                numericUpDownWeight2.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 2);
            }
            updateFunctionLabel();
        }

        /// <summary>
        /// Called after the user picks a type: it recomputes the threshold decimals and shows the
        /// type error unless every connected input's type converts to the selected one, with no
        /// connected input counting as an error.
        /// </summary>
        private void updateDataType()
        {
            if (_selectedDataType != null)
            {
                int decimalPlaces = 0;

                if (_variable1 != null && _variable2 != null)
                {
                    if (_variable1.ValueDecimalPlaces > decimalPlaces)
                    {
                        decimalPlaces = _variable1.ValueDecimalPlaces;
                    }
                    if (_variable2.ValueDecimalPlaces > decimalPlaces)
                    {
                        decimalPlaces = _variable2.ValueDecimalPlaces;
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
                    // With a single input its own decimal count is taken directly, with no
                    // comparison against zero.
                    decimalPlaces = _variable1.ValueDecimalPlaces;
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
                    decimalPlaces = _variable2.ValueDecimalPlaces;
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
                    numericUpDownThreshold.DecimalPlaces = 5;
                }
                else
                {
                    numericUpDownThreshold.DecimalPlaces = decimalPlaces;
                }
            }
        }

        /// <summary>
        /// Stores the label first, so it is saved even when the early returns below skip the
        /// parameters.
        /// </summary>
        private void writeData()
        {
            _data.SetViewerLabel(textBoxLabel.Text);

            // With no inputs, or only one, the node is disabled and only the viewer text changes;
            // the type, threshold and weights are not written.
            if (_inputUndef)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
                return;
            }
            else if (_inputError)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("ERR");
                return;
            }
            else
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                // Function ids other than GRT and LST leave the second viewer line unchanged.
                if (_data.Function.Id == RtuProcessFunctionId.GRT)
                {
                    _data.SetViewerControlLine2(">" + numericUpDownThreshold.Value.ToString());
                }
                else if (_data.Function.Id == RtuProcessFunctionId.LST)
                {
                    _data.SetViewerControlLine2("<" + numericUpDownThreshold.Value.ToString());
                }
            }

            if (_selectedDataType != null)
            {
                _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
            }
            else
            {
                _data.Params.SetValue("PROCESS.PRM.TYPE", (string)null);
            }
            // Same index layout that readData loads: 0 threshold, 1 first weight, 2 second weight.
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownThreshold.Value);
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 1, numericUpDownWeight1.Value);
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 2, numericUpDownWeight2.Value);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing _data before closing means nothing is written back.
            _data = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // DoCommand is called with the edit description before writeData, so it comes
                // before the parameter changes.
                _project.IsModified = true;
                _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);
                writeData();

                _data = null;
            }

            Close();
        }

        /// <summary>
        /// Drops every reference so the closed form keeps neither the project nor the node alive.
        /// </summary>
        private void ProcessMathForm_FormClosed(object sender, FormClosedEventArgs e)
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

        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionLabel();
        }

        /// <summary>
        /// Shared by both weight controls, as both are wired to this handler.
        /// </summary>
        private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionLabel();
        }

        /// <summary>
        /// Rebuilds the preview, e.g. GRT with threshold 12.5 and unit "V" gives "&gt; 12.5 V"; the
        /// weight label of a missing input keeps its designer text.
        /// </summary>
        private void updateFunctionLabel()
        {
            StringBuilder sb = new StringBuilder();

            if (_variable1 != null)
            {
                labelFunctionWeight1.Text = numericUpDownWeight1.Value.ToString();
            }
            if (_variable2 != null)
            {
                labelFunctionWeight2.Text = numericUpDownWeight2.Value.ToString();
            }

            if (_data.Function.Id == RtuProcessFunctionId.GRT)
            {
                sb.Append("> " + numericUpDownThreshold.Value.ToString());
            }
            else if (_data.Function.Id == RtuProcessFunctionId.LST)
            {
                sb.Append("< " + numericUpDownThreshold.Value.ToString());
            }

            if (labelUnitThreshold.Text != null)
            {
                // Visualizzazione con unità di misura
                sb.Append(" " + labelUnitThreshold.Text);
            }

            labelFunction.Text = sb.ToString();
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Swallows only the first selection change, caused by readData setting index 0, and
            // then re-enables validation.
            if (_ignoreTypeChange)
            {
                // Ignora caricamento iniziale
                _ignoreTypeChange = false;
                return;
            }

            ComboBox combo = (ComboBox)sender;
            // An index of -1 means nothing is selected, which updateDataType skips entirely
            // because the type is null.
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

        #region Label

        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;
            // The typed text is passed through DataHelper.SafeXMLString; if the project reports
            // the result as already assigned, the node's stored label is put back.
            string safexml = DataHelper.SafeXMLString(text.Text);

            if (_project.IsNotAssignedDataLabel(safexml) == false)
            {
                text.Text = _data.Label;
                return;
            }
            text.Text = safexml;
        }

        #endregion

        #region Help

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help opens only when the project has a help file path; otherwise the button does
            // nothing.
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1406");
            }
        }

        #endregion
    }
}
