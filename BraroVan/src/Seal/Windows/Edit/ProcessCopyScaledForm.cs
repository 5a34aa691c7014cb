/*
 * Edits one process block whose output is computed as (gain × input) + offset. The constructor
 * loads the block's stored parameters and its linked input and output variables into the controls
 * through readData. The user then picks a data type, gain and offset, and APPLY writes them back
 * through writeData. The data type is worked out from the stored type parameter and from the
 * variables' types, and conversion checks set an error on the type combo when they fail. Each gain
 * or offset change redraws a colored formula preview. CANCEL and closing both drop the block
 * reference, so the block is written only by APPLY.
 */
using System;
using System.Windows.Forms;

using Seal.Rtu;
using Seal.Model;
using Seal.Document;
using Seal.Document.Data;
using Seal.Document.Pads;
using Seal.Workspace;
using Seal.Document.Variables;
using System.Drawing;

namespace Seal.Windows.Edit
{
    /// <summary>
    /// Configure PROCESS type
    /// </summary>
    public partial class ProcessCopyScaledForm : Form
    {
        /// <summary>
        /// Stays true until readData finds an input variable; while true, the value group is
        /// disabled and writeData marks the block UNDEF.
        /// </summary>
        bool _functionUndef = true;

        ProjectDocument _document;
        Seal.Document.Data.BlockProcessControlData _data;

        /// <summary>
        /// Null means no usable type, and writeData then marks the block ERROR instead of storing
        /// values.
        /// </summary>
        PointDataType _selectedDataType;
        VariableReference _variable1;
        VariableReference _variable2;
        /// <summary>
        /// Set when no input variable is linked.
        /// </summary>
        bool _functionError;
        /// <summary>
        /// Swallows one SelectedIndexChanged: the one raised when readData assigns the stored type
        /// to the combo. readData clears it on paths where that assignment does not happen, so the
        /// user's first pick still counts.
        /// </summary>
        bool _ignoreTypeChange = true;

        public ProcessCopyScaledForm(ProjectDocument doc, Seal.Document.Data.BlockProcessControlData data)
        {
            InitializeComponent();
            _document = doc;
            _data = data;
            if (_data != null)
            {
                readData();
            }
        }

        #region Edit Data

        private void readData()
        {
            int decimalPlaces = 0;
            textBoxLabel.Text = _data.Label;
            this.Text = _data.ShortDescription;

            _document.Variables.PopulateProcessFunctionDataTypeCombo(this.comboBoxDataType, _data.Function);
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                _selectedDataType = _document.Variables.GetDataType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            }

            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetOutputNodeVariable(0);

            if (_variable1 != null)
            {
                _functionUndef = false;
                if (decimalPlaces < _variable1.ValueDecimalPlaces) decimalPlaces = _variable1.ValueDecimalPlaces;

                // With no stored type, the input's type is used. If the stored type differs and
                // the input cannot convert to it, the input's type is used when the stored type
                // converts to it; otherwise the type becomes null.
                if (_selectedDataType == null) _selectedDataType = _variable1.DataType;
                else if (_selectedDataType != _variable1.DataType && !_variable1.DataType.IsConvertibleTo(_selectedDataType))
                {
                    if (_selectedDataType.IsConvertibleTo(_variable1.DataType)) _selectedDataType = _variable1.DataType;
                    else _selectedDataType = null;
                }
            }
            else _functionError = true;

            if (_variable2 != null)
            {
                if (decimalPlaces < _variable2.ValueDecimalPlaces) decimalPlaces = _variable2.ValueDecimalPlaces;

                // The output supplies a type only when there is no input at all; otherwise it can
                // only confirm the type, replace it or clear it.
                if (_selectedDataType == null) { if (_variable1 == null) _selectedDataType = _variable2.DataType; }
                else if (_selectedDataType != _variable2.DataType && !_variable2.DataType.IsConvertibleTo(_selectedDataType))
                {
                    if (_selectedDataType.IsConvertibleTo(_variable2.DataType)) _selectedDataType = _variable2.DataType;
                    else _selectedDataType = null;
                }
            }

            groupBoxValue.Enabled = (!_functionUndef);
            if (_variable1 != null)
            {
                labelUnitOffset.Text = _variable1.ValueUnit;
            }

            // A floating type gives the offset 5 decimals. Other types use the larger of the two
            // variables' decimal places, for example 0 and 2 give 2.
            if (_selectedDataType != null)
            {
                this.comboBoxDataType.SelectedItem = _selectedDataType;
                // The combo rejects a type that is not in its list, leaving SelectedItem null, so
                // the type is cleared and flagged.
                if (comboBoxDataType.SelectedItem == null)
                {
                    _ignoreTypeChange = false;
                    _selectedDataType = null;
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);

                }
                else if (_selectedDataType.IsFloating) numericUpDownOffset.DecimalPlaces = 5;
                else numericUpDownOffset.DecimalPlaces = decimalPlaces;
            }
            else
            {
                _ignoreTypeChange = false;
                numericUpDownOffset.DecimalPlaces = decimalPlaces;
                if (!_functionError && !_functionUndef) errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
            }

            // Index 0 holds the offset and index 1 the gain. Setting Value raises ValueChanged,
            // and NumericUpDown throws on values outside its ±999999999 range.
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
                numericUpDownOffset.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);

            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 1))
                numericUpDownWeight.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);

            updateFunctiondescription();
        }

        /// <summary>
        /// For unsigned types, negative values become their absolute value, so -2.5 becomes 2.5.
        /// The resulting ValueChanged re-enters here through updateFunctiondescription, but the
        /// second pass finds nothing negative and stops.
        /// </summary>
        private void checkParams()
        {
            if (_selectedDataType!=null && _selectedDataType.IsUnsigned)
            {
                if (numericUpDownOffset.Value < 0) numericUpDownOffset.Value = -numericUpDownOffset.Value;
                if (numericUpDownWeight.Value < 0) numericUpDownWeight.Value = -numericUpDownWeight.Value;
            }
        }

        /// <summary>
        /// The error clears only when an input exists and its type converts to the selection. A
        /// null selection changes nothing and leaves the earlier error in place.
        /// </summary>
        private void updateDataType()
        {
            if (_selectedDataType != null)
            {
                int decimalPlaces = 0;

                if (_variable1 != null)
                {
                    if (_variable1.ValueDecimalPlaces > decimalPlaces) decimalPlaces = _variable1.ValueDecimalPlaces;
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType)) errorProviderValidate.SetError(comboBoxDataType, null);
                    else errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
                else errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);

                if (_selectedDataType.IsFloating) numericUpDownOffset.DecimalPlaces = 5;
                else numericUpDownOffset.DecimalPlaces = decimalPlaces;

                checkParams();
            }
        }

        private void writeData()
        {
            // The label is written on every path, including UNDEF and ERROR, which return before
            // the type and values are stored.
            _data.SetViewerLabel(_functionUndef, _functionError || _selectedDataType == null, textBoxLabel.Text);

            if (_functionUndef)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
                return;
            }

            if (_functionError || _selectedDataType == null)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("ERROR");
                return;
            }

            _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
            _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
            _data.SetViewerControlLine2(_selectedDataType.Label);

            // Gain and offset are stored only on the valid path. UNDEF and ERROR leave the earlier
            // stored values as they were and only disable the block.
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownOffset.Value);
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 1, numericUpDownWeight.Value);
        }

        #endregion

        #region Control events

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written on cancel; clearing _data is all that is needed.
            _data = null;
            this.Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // A context captioned with the block's label is saved before any parameter
                // changes.
                WorkspaceManager.Windows.SaveContext(String.Format(Properties.Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                _data = null;
            }
            this.Close();
        }

        /// <summary>
        /// Drops the references to the document, block and variables when the form closes,
        /// whichever button closed it.
        /// </summary>
        private void ProcessCopyScaledForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_document != null)
                _document = null;
            _data = null;
            _variable1 = null;
            _variable2 = null;
            _selectedDataType = null;
        }

        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        /// <summary>
        /// Rebuilds the preview from scratch. With gain 2, offset 10, output OUT, input IN and unit
        /// V it reads " OUT = ((2 x IN) + 10) V". Missing variables show pad placeholders, index 0
        /// for the output and 1 for the input.
        /// </summary>
        private void updateFunctiondescription()
        {
            checkParams();
            richTextBoxFunctionDescription.SuspendLayout();

            //Function
            richTextBoxFunctionDescription.Text="";
            // Setting SelectionColor before each AppendText colors the text appended next, so
            // variable names show in HotTrack and the rest in WindowText.
            richTextBoxFunctionDescription.AppendText(" ");

            if (_variable2 != null)
            {
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable2.Label);
            }
            else
            {
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                richTextBoxFunctionDescription.AppendText(String.Format(Properties.Resources.FormatOutPadShortDescription, 0));
            }

            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText(String.Format(" = (({0} x ", this.numericUpDownWeight.Value.ToString()));

            if (_variable1 != null)
            {
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable1.Label);
            }
            else
            {
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                richTextBoxFunctionDescription.AppendText(String.Format(Properties.Resources.FormatInPadShortDescription, 1));
            }

            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText(") + ");
            richTextBoxFunctionDescription.AppendText(this.numericUpDownOffset.Value.ToString());
            richTextBoxFunctionDescription.AppendText(")");

            // The offset unit is the input variable's unit and is empty when there is no input.
            if (labelUnitOffset.Text!=null) richTextBoxFunctionDescription.AppendText(String.Format(" {0}", labelUnitOffset.Text));

            richTextBoxFunctionDescription.ResumeLayout();
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }

            ComboBox combo = (ComboBox)sender;
            // -1 means the combo has no selection, which clears the type.
            if (combo.SelectedIndex == -1) _selectedDataType = null;
            else _selectedDataType = (PointDataType)combo.SelectedItem;
            updateDataType();
        }


        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;
            // The entered label is sanitized first. If the document reports it as already
            // assigned, the block's stored label is restored.
            string label = DataHelper.SafeXMLString(text.Text);
            if (!_document.IsNotAssignedDataLabel(label))
            {
                text.Text = _data.Label;
                return;
            }
            text.Text = label;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the help ID key is printed to the console before the help topic
            // opens.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1419");
        }

        #endregion

    }
}
