using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using BraroVan.Properties;

namespace BraroVan.ProjectModel.DataForms
{
    /// <summary>
    /// Edits a state bits test: the condition is true when the input, masked with the bit mask
    /// (PROCESS.PRM.VAL.0), equals the bit value (PROCESS.PRM.VAL.1). The data type
    /// (PROCESS.PRM.TYPE) picks the interface the RTU uses and bounds both numbers.
    /// </summary>
    public partial class ProcessBitTestDataForm : Form
    {
        private ProjectManager _project;
        private GraphNodeProcessControlData _data;
        private PointDataType _selectedDataType;
        private PointVariable _variable1;
        private bool _inputUndef = true;
        /// <summary>
        /// Starts true so that the SelectedItem assignment in readData does not run updateDataType
        /// during load; the first event is consumed.
        /// </summary>
        private bool _ignoreTypeChange = true;

        /// <summary>
        /// The variable is given when the condition has no graph node (the Easy Modbus alarms);
        /// otherwise the block's first input is used.
        /// </summary>
        public ProcessBitTestDataForm(ProjectManager project, GraphNodeProcessControlData data, PointVariable variable = null)
        {
            InitializeComponent();
            _project = project;
            _data = data;
            _variable1 = variable;
            if (_data != null)
            {
                readData();
            }
        }

        private void readData()
        {
            textBoxLabel.Text = _data.Label;
            this.Text = _data.Label + " " + _data.ShortDescription;

            _data.Function.PopulateInterfacesCombo(comboBoxDataType);

            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                _selectedDataType = _project.PointModel.GetPointType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            }

            if (_data.Node != null)
            {
                _variable1 = _data.Node.GetInputNodeVariable(0);
            }

            if (_variable1 != null)
            {
                _inputUndef = false;
                labelFunctionVariable.Text = _variable1.Label;

                // A stored type the input cannot convert to is dropped, and the input's own type is
                // taken when none is stored.
                if (_selectedDataType == null)
                {
                    _selectedDataType = _variable1.DataType;
                }
                else if (!_variable1.DataType.IsConvertibleTo(_selectedDataType))
                {
                    _selectedDataType = null;
                }
            }
            groupBoxValue.Enabled = !_inputUndef;

            if (_selectedDataType != null)
            {
                comboBoxDataType.SelectedItem = _selectedDataType;
                // A type missing from the combo raises no event, so the flag is cleared here.
                if (comboBoxDataType.SelectedIndex == -1)
                {
                    _ignoreTypeChange = false;
                }
                updateRange();
            }
            else
            {
                _ignoreTypeChange = false;
                if (!_inputUndef)
                {
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
            }

            // Values beyond the range of the type are cut to it.
            numericUpDownMask.Value = Math.Min(numericUpDownMask.Maximum, _data.Params.GetValueU32("PROCESS.PRM.VAL", 0));
            numericUpDownValue.Value = Math.Min(numericUpDownValue.Maximum, _data.Params.GetValueU32("PROCESS.PRM.VAL", 1));

            updateFunctionLabel();
        }

        /// <summary>
        /// Bounds mask and value to the bytes of the selected type, for example 0xFFFF for U16.
        /// </summary>
        private void updateRange()
        {
            decimal max = 0xFFFFFFFFu;
            if (_selectedDataType != null && _selectedDataType.Bytes > 0 && _selectedDataType.Bytes < 4)
            {
                max = (1u << (int)(_selectedDataType.Bytes * 8)) - 1;
            }
            numericUpDownMask.Maximum = max;
            numericUpDownValue.Maximum = max;
        }

        private void updateDataType()
        {
            if (_selectedDataType != null)
            {
                if (_variable1 != null && _variable1.DataType.IsConvertibleTo(_selectedDataType))
                {
                    errorProviderValidate.SetError(comboBoxDataType, null);
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
                updateRange();
            }
        }

        /// <summary>
        /// Without an input only the enable flag and the viewer text are written, and the stored
        /// type, mask and value stay as they were.
        /// </summary>
        private void writeData()
        {
            _data.SetViewerLabel(textBoxLabel.Text);

            if (_inputUndef)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
            }
            else
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                // The viewer line shows mask and value in hex, for example "&3=1".
                _data.SetViewerControlLine2("&" + ((uint)numericUpDownMask.Value).ToString("X") + "=" + ((uint)numericUpDownValue.Value).ToString("X"));

                if (_selectedDataType != null)
                {
                    _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
                }
                else
                {
                    _data.Params.SetValue("PROCESS.PRM.TYPE", (string)null);
                }
                _data.Params.SetValueU32Hex("PROCESS.PRM.VAL", 0, (uint)numericUpDownMask.Value);
                _data.Params.SetValueU32Hex("PROCESS.PRM.VAL", 1, (uint)numericUpDownValue.Value);
            }
        }

        private void updateFunctionLabel()
        {
            string name = (_variable1 != null) ? _variable1.Label : "UNDEF";
            labelFunction.Text = "(" + name + " & 0x" + ((uint)numericUpDownMask.Value).ToString("X") + ") == 0x" + ((uint)numericUpDownValue.Value).ToString("X");
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing _data before closing means nothing is written on cancel.
            _data = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // The command is recorded under the node's current label before writeData may
                // rename it.
                _project.IsModified = true;
                _project.DoCommand(Resources.EditConfiguration + " " + _data.Label);

                writeData();
                // Cleared so a second Apply cannot write again.
                _data = null;
            }
            Close();
        }

        private void ProcessBitTestDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _project = null;
            _data = null;
            _variable1 = null;
            _selectedDataType = null;
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionLabel();
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Consumes only one event and then lets later selections through.
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }
            ComboBox cb = (ComboBox)sender;
            _selectedDataType = (cb.SelectedIndex == -1) ? null : (PointDataType)cb.SelectedItem;
            updateDataType();
        }

        /// <summary>
        /// The label is converted with SafeXMLString. If the result is already used by another data
        /// item, the node's current label is restored instead.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string validLabel = DataHelper.SafeXMLString(tb.Text);

            if (_data != null && _project.IsNotAssignedDataLabel(validLabel) == false)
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
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1400");
            }
        }
    }
}
