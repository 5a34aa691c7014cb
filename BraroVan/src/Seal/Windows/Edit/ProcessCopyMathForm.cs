/*
 * Edits one process block's parameters in a dialog. readData fills the controls from the block's
 * stored parameters and from its node's variables: the first two inputs and the first output.
 * While the dialog is open, the event handlers keep type validation, offset decimal places and a
 * coloured formula preview in step with the controls. writeData stores the result, and only Apply
 * calls it. The flags _ignoreTypeChange and _ignoreOperatorChange let a combo selection made in
 * code pass without being applied. Cancel, Apply and FormClosed each drop the block reference, so
 * nothing can be written once the dialog is done.
 */
using System;
using System.Windows.Forms;
using Seal.Model;
using Seal.Forms;
using Seal.Helpers;
using Seal.Converter;
using Seal.Document.Data;
using Seal.Rtu;
using Seal.Document.Variables;
using Seal.Document;
using Seal.Workspace;
using System.Xml.Serialization;
using IxvaBex;
using Seal.Properties;
using System.Drawing;

namespace Seal.Windows.Edit
{
   public partial class ProcessCopyMathForm : Form
    {
       /// <summary>
       /// Document that supplies the data type list and the label check; it is released in
       /// FormClosed.
       /// </summary>
       ProjectDocument _document;
       /// <summary>
       /// Block being edited. It is set to null on Cancel, Apply and close, which stops later
       /// preview updates and writes.
       /// </summary>
       BlockProcessControlData _data;
       /// <summary>
       /// Type chosen for the computation. Null means there is no usable type: updateDataType then
       /// does nothing and writeData reports ERROR.
       /// </summary>
       PointDataType _selectedDataType = null;
       /// <summary>
       /// Stays true unless the node has a first input variable. While it is true the value group
       /// is disabled and writeData stores UNDEF.
       /// </summary>
       bool _functionUndef = true;
       /// <summary>
       /// Starts true so that the first SelectedIndexChanged of the type combo is swallowed and
       /// only clears the flag.
       /// </summary>
       bool _ignoreTypeChange = true;
       /// <summary>
       /// First and second input variables and first output variable of the block's node; any of
       /// them may be null.
       /// </summary>
       VariableReference _variable1 = null, _variable2 = null, _variable3 = null;
       /// <summary>
       /// Set only when the first input is missing. _functionUndef also stays true in that case, so
       /// writeData reports UNDEF before this flag is reached.
       /// </summary>
       bool _functionError;
       /// <summary>
       /// Set when both inputs exist.
       /// </summary>
       bool _functionOperator;
       /// <summary>
       /// Index into the three-item operator combo; in the preview 0 is +, 1 is - and 2 is x.
       /// </summary>
       int _selectedOperatorIndex = -1;
       /// <summary>
       /// When set, the next operator SelectedIndexChanged only clears this flag and is not applied.
       /// _selectedOperatorIndex holds the stored operator, or -1, until the operator is changed.
       /// </summary>
       bool _ignoreOperatorChange = false;

        /// <summary>
        /// Controls are built before readData fills them. With a null block the form shows the
        /// designer defaults and Apply writes nothing.
        /// </summary>
        public ProcessCopyMathForm(ProjectDocument doc, BlockProcessControlData data)
        {
            InitializeComponent();
            _document = doc;
            _data = data;
            if (_data != null)
            {
                readData();
            }
        }

        #region Widget Events
        /// <summary>
        /// Loads the block in a fixed order: type list and candidate type, node variables and
        /// flags, unit label, type selection, stored values and operator, then the preview. The
        /// decimals variable takes the largest ValueDecimalPlaces among the inputs considered.
        /// </summary>
        private void readData()
        {
            int decimals = 0;
            textBoxLabel.Text = _data.Label;
            Text = _data.ShortDescription;

            _document.Variables.PopulateProcessFunctionDataTypeCombo(comboBoxDataType, _data.Function);
            // F32 is the default type, replaced by the stored one. It is null when the document
            // has no type with that label, and the else branch below then handles it.
            _selectedDataType = _document.Variables.GetDataType("F32");
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE")) _selectedDataType = _document.Variables.GetDataType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            // If this changes the index, the raised event only clears _ignoreTypeChange and the
            // selection is not applied. If the index does not change, the flag stays set and
            // swallows the next type selection below.
            comboBoxDataType.SelectedIndex = 0;
           
            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);
            _variable3 = _data.Node.GetOutputNodeVariable(0);

            // Only the first input decides whether the function is defined. A second input without
            // a first still counts as an error, and its decimals are not counted.
            if (_variable1 != null)
            {
                _functionUndef = false;

                if (decimals < _variable1.ValueDecimalPlaces) decimals = _variable1.ValueDecimalPlaces;
                numericUpDownWeight.Enabled = true;

                if (_variable2 != null)
                {
                    _functionOperator = true;
                    if (decimals < _variable2.ValueDecimalPlaces) decimals = _variable2.ValueDecimalPlaces;
                }

            }
            else
                { _functionError = true; }

            // The value controls are editable only when a first input exists.
            groupBoxValue.Enabled = !_functionUndef;
            
            // Units are merged as follows. Equal units show once; two different non-empty units
            // show both, so V and A give "V A"; otherwise the non-empty one shows.
            if (_variable1 != null && _variable2 != null)
            {                
                if (_variable1.ValueUnit == _variable2.ValueUnit)
                    labelUnitOffset.Text = _variable1.ValueUnit;
                else if (_variable1.ValueUnit != null && _variable1.ValueUnit != string.Empty && _variable2.ValueUnit != null && _variable2.ValueUnit != string.Empty)
                    labelUnitOffset.Text = String.Format("{0} {1}", _variable1.ValueUnit, _variable2.ValueUnit);
                else if (_variable1.ValueUnit != null && _variable1.ValueUnit != string.Empty)
                    labelUnitOffset.Text = _variable1.ValueUnit;
                else if (_variable2.ValueUnit != null && _variable2.ValueUnit != string.Empty)
                    labelUnitOffset.Text = _variable2.ValueUnit;
                else
                    labelUnitOffset.Text = string.Empty;
            }
            else if (_variable1 != null)
                labelUnitOffset.Text = _variable1.ValueUnit;
            else if (_variable2 != null)
                labelUnitOffset.Text = _variable2.ValueUnit;




            // Setting SelectedItem can raise the type handler, which sets _selectedDataType from
            // the combo and runs updateDataType before the lines below.
            if (_selectedDataType != null)
            {
                comboBoxDataType.SelectedItem = _selectedDataType;

                // The type is not in the combo list. The error marks it, and the flag is cleared
                // so the user's next pick is applied.
                if (comboBoxDataType.SelectedItem == null)
                {
                    _ignoreTypeChange = false;
                    errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                }
                else
                {
                    // Floating types give the offset 5 decimal places; other types take the
                    // inputs' largest, so inputs with 2 and 3 give 3.
                    if (_selectedDataType.IsFloating)
                        numericUpDownOffset.DecimalPlaces = 5;
                    else
                        numericUpDownOffset.DecimalPlaces = decimals;
                }
            }
            else
            {
                // With no type, the first input's type is selected instead. With the flag cleared,
                // an index change goes through the handler and becomes _selectedDataType.
                _ignoreTypeChange = false;
                if (!_functionError && !_functionUndef) { comboBoxDataType.SelectedItem = _variable1.DataType; }
            }
                        
            // Values are read by index: 0 is the offset and 1 the weight, the same indexes
            // writeData uses. Setting either control raises ValueChanged, which refreshes the
            // preview.
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0)) numericUpDownOffset.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 1)) numericUpDownWeight.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
            // The stored operator is loaded, so writeData keeps it unless the user changes it.
            if (_data.Params.ContainsValue("PROCESS.PRM.OPT")) _selectedOperatorIndex = _data.Params.GetValueS32("PROCESS.PRM.OPT");
            // An out-of-range stored index leaves the combo unselected. For an in-range one, the
            // operator handler sees an index equal to _selectedOperatorIndex and does nothing.
            if (_selectedOperatorIndex >= 0 && _selectedOperatorIndex < comboBoxOperator.Items.Count) comboBoxOperator.SelectedIndex = _selectedOperatorIndex;

            updateFunctiondescription();
           
        }

        /// <summary>
        /// For unsigned types, a negative offset or weight is made positive, so -2.5 becomes 2.5.
        /// Setting Value raises ValueChanged, which calls updateFunctiondescription and this method
        /// again; the second pass finds no negative value and stops.
        /// </summary>
        private void checkParams()
        {
            if (_selectedDataType != null && _selectedDataType.IsUnsigned)
            {
                if (numericUpDownOffset.Value < 0) numericUpDownOffset.Value = -numericUpDownOffset.Value;
                if (numericUpDownWeight.Value < 0) numericUpDownWeight.Value = -numericUpDownWeight.Value;
            }
        }

      /// <summary>
      /// Revalidates after a type change. Every input that is present must be convertible to the
      /// chosen type, otherwise the combo shows the type error; with no input at all, the error is
      /// always shown.
      /// </summary>
      private void updateDataType()
        {
            if (_selectedDataType != null)
            {
                int decimals = 0;
                // With both inputs, the offset decimals are the larger of their places.
                if (_variable1 != null && _variable2 != null)
                {
                    if (_variable1.ValueDecimalPlaces > decimals) decimals = _variable1.ValueDecimalPlaces;
                    if (_variable2.ValueDecimalPlaces > decimals) decimals = _variable2.ValueDecimalPlaces;

                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType) && _variable2.DataType.IsConvertibleTo(_selectedDataType))
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    else
                        errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                }
                else if (_variable1 != null)
                {
                    decimals = _variable1.ValueDecimalPlaces;
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType))
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    else
                        errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                }

                else if (_variable2 != null)
                {
                    decimals = _variable2.ValueDecimalPlaces;
                    if (_variable2.DataType.IsConvertibleTo(_selectedDataType))
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    else
                        errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);
                }

                else
                    errorProviderValidate.SetError(comboBoxDataType, Seal.Properties.Resources.SelectTypeError);


                if (_selectedDataType.IsFloating)
                    numericUpDownOffset.DecimalPlaces = 5;
                else
                    numericUpDownOffset.DecimalPlaces = decimals;

                // Signs are checked again because the new type may be unsigned.
                checkParams();
            }
        }
        /// <summary>
        /// The viewer label always receives the undefined and error states. Type, operator and
        /// values are stored only when the block is valid.
        /// </summary>
        private void writeData()
        {
            _data.SetViewerLabel(_functionUndef, _functionError || _selectedDataType == null, textBoxLabel.Text);
            // Both early returns leave any previously stored type, operator and values as they
            // were.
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
                       

            _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
            // Stored as a label, which readData turns back into a type through GetDataType.
            _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);

            _data.SetViewerControlLine2(_selectedDataType.Label);           
            // Runs before the values are stored, so an unsigned type never saves a negative offset
            // or weight.
            checkParams();
            // Holds -1 when no operator was stored or chosen through the combo.
            _data.Params.SetValueS32("PROCESS.PRM.OPT", _selectedOperatorIndex);
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownOffset.Value);
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 1, numericUpDownWeight.Value);
        }

        #endregion

        #region Form widget events

        /// <summary>
        /// The block is dropped before closing, so nothing is written.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _data = null;
            Close();
        }

        /// <summary>
        /// A workspace context captioned with the block label is saved before writeData changes the
        /// parameters.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                WorkspaceManager.Windows.SaveContext(string.Format(Seal.Properties.Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                _data = null;
            }
            Close();
        }

        /// <summary>
        /// Releases the form's references whichever way it was closed.
        /// </summary>
        private void ProcessCopyMathForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _variable1 = null;
            _variable2 = null;
            _variable3 = null;
            _selectedDataType = null;

            if (_document != null)
            {
                _document = null;
            }
            _data = null;
        }

        /// <summary>
        /// Wired in the designer to the offset control's ValueChanged.
        /// </summary>
        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        /// <summary>
        /// Wired in the designer to the weight control's ValueChanged.
        /// </summary>
        private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();
        }

        /// <summary>
        /// Rebuilds the preview from scratch. With output Y, inputs A and B, operator index 1,
        /// weight 2, offset 0.5 and unit V, it reads " Y = ((2 x ( F (A - B))) + 0.5) V", where F
        /// is the function label. The values appear as decimal.ToString prints them.
        /// </summary>
        private void updateFunctiondescription()
        {
            if (_data != null)
            {
                // Runs first so the preview never shows a negative value for an unsigned type.
                checkParams();

                richTextBoxFunctionDescription.SuspendLayout();
                richTextBoxFunctionDescription.Text = "";
                richTextBoxFunctionDescription.AppendText(" ");
                if (_variable3 != null)
                {
                    // Setting SelectionColor before an AppendText colours the text appended next.
                    // Variable labels use HotTrack and the fixed text uses WindowText.
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                    richTextBoxFunctionDescription.AppendText(_variable3.Label);
                }
                else
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    // A missing output or first input shows the resource placeholder, formatted
                    // with 1.
                    richTextBoxFunctionDescription.AppendText(string.Format(Seal.Properties.Resources.FormatOutPadShortDescription, 1));
                }
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                richTextBoxFunctionDescription.AppendText(String.Format(" = (({0} x ( {1} (", numericUpDownWeight.Value.ToString(), _data.Function.Label));

                if (_variable1 != null)
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                    richTextBoxFunctionDescription.AppendText(_variable1.Label);
                }
                else
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(string.Format(Seal.Properties.Resources.FormatInPadShortDescription, 1));
                }
                if (_variable2 != null)
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    // For MATH_POW the two inputs are always joined by a comma. Otherwise operator
                    // index 0, 1 or 2 gives +, - or x, and any other index, including -1, gives a
                    // comma.
                    if (_data.Function.FunctionKeyCode == ProcessFunctionKey.MATH_POW)
                    {
                        richTextBoxFunctionDescription.AppendText(" , ");
                    }
                    else if (_selectedOperatorIndex == 0)
                    {
                        richTextBoxFunctionDescription.AppendText(" + ");
                    }
                    else if (_selectedOperatorIndex == 1)
                    {
                        richTextBoxFunctionDescription.AppendText(" - ");
                    }
                    else if (_selectedOperatorIndex == 2)
                    {
                        richTextBoxFunctionDescription.AppendText(" x ");
                    }
                    else
                    {
                        richTextBoxFunctionDescription.AppendText(" , ");
                    }
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                    richTextBoxFunctionDescription.AppendText(_variable2.Label);
                }
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                richTextBoxFunctionDescription.AppendText(")))"); richTextBoxFunctionDescription.AppendText(" + ");
                richTextBoxFunctionDescription.AppendText(numericUpDownOffset.Value.ToString());
                richTextBoxFunctionDescription.AppendText(")");
                if (labelUnitOffset.Text != null)  richTextBoxFunctionDescription.AppendText(string.Format(" {0}", labelUnitOffset.Text));
                richTextBoxFunctionDescription.ResumeLayout();
            }
        }

        /// <summary>
        /// Swallows the one pending event while _ignoreTypeChange is set; any later change updates
        /// _selectedDataType and revalidates.
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }

            ComboBox cb = (ComboBox)sender;

            // Index -1 leaves _selectedDataType null, so updateDataType does nothing and writeData
            // reports ERROR.
            if (cb.SelectedIndex == -1) { _selectedDataType = null; }
            else _selectedDataType = (PointDataType)cb.SelectedItem;

            updateDataType();
        }

        private void comboBoxOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreOperatorChange)
            {
                _ignoreOperatorChange = false;
                return;
            }

            ComboBox cb = (ComboBox)sender;

            // Only a real change is stored and redrawn, so readData's own selection of the stored
            // index has no effect.
            if (cb.SelectedIndex != _selectedOperatorIndex)
            {
                _selectedOperatorIndex = cb.SelectedIndex;
                updateFunctiondescription();
            }
        }

        #endregion

        /// <summary>
        /// The text is first cleaned with SafeXMLString; the designer also limits it to 7
        /// characters.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string lb = DataHelper.SafeXMLString(tb.Text);
            // If IsNotAssignedDataLabel is false for the cleaned text, the box reverts to the
            // block's current label; otherwise the cleaned text stays.
            if (!_document.IsNotAssignedDataLabel(lb))
            {
                tb.Text = _data.Label;
            }
            else
            {
                tb.Text = lb;
            }
        }

        #region Form general Events

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, prints the help id built from the form name,
            // IDH_PROCESSCOPYMATHFORM, before opening the help topic.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1423");
        }
        #endregion

    }
}
