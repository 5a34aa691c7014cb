/*
 * Edits the parameters of a process block that combines two input variables with an arithmetic
 * operator, scales the result by a gain and adds an offset, with a data type chosen for the
 * result. The constructor loads the block's stored parameters and linked variables through
 * readData. Changes to the type combo, gain and offset go through updateDataType, checkParams and
 * updateFunctiondescription, which keep the unit label, decimal places and formula preview in
 * step. Apply saves a workspace context, then writeData stores the values and the viewer lines.
 * Cancel closes without writing anything.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Seal.Document;
using Seal.Document.Data;
using Seal.Document.Variables;
using Seal.Rtu;
using Seal.Rtu.Data;
using Seal.Rtu.History;
using Seal.Properties;
using Seal.Workspace;

namespace Seal.Windows.Edit
{
    /// <summary>
    /// Modal editor for one BlockProcessControlData. Every method that reads the block first checks
    /// that _data is not null, because Apply, Cancel and FormClosed all set it to null.
    /// </summary>
    public class ProcessCopyArithmeticForm : Form
    {
        /// <summary>
        /// Document that fills the type combo, resolves stored type labels and checks whether a
        /// label is already taken.
        /// </summary>
        private ProjectDocument _document;
        /// <summary>
        /// Block being edited. It is null after Apply, Cancel or close, which stops further writes
        /// and preview updates.
        /// </summary>
        private BlockProcessControlData _data;
        /// <summary>
        /// Result type for the function. A null value makes writeData store the ERROR state.
        /// </summary>
        private PointDataType _selectedDataType = null;
        /// <summary>
        /// Stays true only when neither input node has a variable linked. It then leads to the
        /// UNDEF state and a disabled value group.
        /// </summary>
        private bool _functionUndef = true;
        /// <summary>
        /// Variables linked to input node 0, input node 1 and output node 0 respectively.
        /// </summary>
        private VariableReference _variable1 = null;
        private VariableReference _variable2 = null;
        private VariableReference _variable3 = null;
        /// <summary>
        /// Set when either input is missing. Unlike _functionUndef, it is set even when the other
        /// input is present.
        /// </summary>
        private bool _functionError = false;
        /// <summary>
        /// Starts true so that the SelectedIndexChanged raised when readData restores the stored
        /// type is swallowed once. readData clears it on the paths where no such event will occur.
        /// </summary>
        private bool _ignoreTypeChange = true;

        private IContainer components = null;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonShowHelp;
        private TextBox textBoxLabel;
        private Label labelDescription;
        private Label labelGain;
        private NumericUpDown numericUpDownOffset;
        private NumericUpDown numericUpDownWeight;
        private Label labelUnitOffset;
        private Label labelOffset;
        private GroupBox groupBoxValue;
        private ComboBox comboBoxDataType;
        private Label labelDataType;
        private ErrorProvider errorProviderValidate;
        private PictureBox pictureBoxState;
        private RichTextBox richTextBoxFunctionDescription;

        /// <summary>
        /// _data may be null, and then the controls keep their designer defaults. The document must
        /// be given whenever data is, because readData and the label check use it.
        /// </summary>
        public ProcessCopyArithmeticForm(ProjectDocument doc, BlockProcessControlData data)
        {
            InitializeComponent();
            _document = doc;
            _data = data;

            if (_data != null)
            {
                readData();
            }
        }

        #region Read Write Data

        /// <summary>
        /// Loads the form from the block in a fixed order. The combo is populated before the stored
        /// type is selected into it, and the variables are read before the unit and decimal places
        /// are derived from them. The offset and gain come last, so that their ValueChanged
        /// previews see the final type and unit.
        /// </summary>
        private void readData()
        {
            int decimalPlaces = 0;
            textBoxLabel.Text = _data.Label;
            this.Text = _data.ShortDescription;

            // The combo content depends on the block's function. The stored type can only be
            // selected if it is among these items.
            _document.Variables.PopulateProcessFunctionDataTypeCombo(comboBoxDataType, _data.Function);
                      
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                _selectedDataType = _document.Variables.GetDataType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            }

            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);
            _variable3 = _data.Node.GetOutputNodeVariable(0);

            // The decimal places become the larger of the two inputs' values. For example, 1 and 3
            // give 3, which integer types use for the offset.
            if (_variable1 != null)
            {
                _functionUndef = false;
                if (decimalPlaces < _variable1.ValueDecimalPlaces)
                {
                    decimalPlaces = _variable1.ValueDecimalPlaces;
                }
                numericUpDownWeight.Enabled = true;
            }
            else
            {
                _functionError = true;
            }

            if (_variable2 != null)
            {
                _functionUndef = false;
                if (decimalPlaces < _variable2.ValueDecimalPlaces)
                {
                    decimalPlaces = _variable2.ValueDecimalPlaces;
                }
            }
            else
            {
                _functionError = true;
            }    
            // The value group is disabled only when neither input is linked. With just one input
            // linked, the group stays editable but _functionError is set.
            groupBoxValue.Enabled = !(_functionUndef);

            // The unit label shows the common unit when both inputs agree, both units joined by a
            // space when they differ and both are non-empty (for example "V A"), otherwise
            // whichever is non-empty. It is left at the designer text when no input is linked.
            if (_variable1 != null && _variable2 != null)
            {
                if (_variable1.ValueUnit == _variable2.ValueUnit)
                {
                    labelUnitOffset.Text = _variable1.ValueUnit;
                }
                else if (_variable1.ValueUnit != null && _variable1.ValueUnit != string.Empty &&
                         _variable2.ValueUnit != null && _variable2.ValueUnit != string.Empty)
                {
                    labelUnitOffset.Text = string.Format("{0} {1}", _variable1.ValueUnit, _variable2.ValueUnit);
                }
                else if (_variable1.ValueUnit != null && _variable1.ValueUnit != string.Empty)
                {
                    labelUnitOffset.Text = _variable1.ValueUnit;
                }
                else if (_variable2.ValueUnit != null && _variable2.ValueUnit != string.Empty)
                {
                    labelUnitOffset.Text = _variable2.ValueUnit;
                }
                else
                {
                    labelUnitOffset.Text = string.Empty;
                }
            }
            else if (_variable1 != null)
            {
                labelUnitOffset.Text = _variable1.ValueUnit;
            }
            else if (_variable2 != null)
            {
                labelUnitOffset.Text = _variable2.ValueUnit;
            }           

            // The stored type wins over the inputs' type. Floating types get 5 decimal places on
            // the offset, and others get the inputs' precision.
            if (_selectedDataType != null)
            {
                comboBoxDataType.SelectedItem = _selectedDataType;
                // The stored type is not among the combo items. Here the error is shown, the type
                // is dropped, and the flag is cleared because no selection event will consume it.
                if (comboBoxDataType.SelectedItem == null)
                {
                    _ignoreTypeChange = false;
                    _selectedDataType = null;
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
                else if (_selectedDataType.IsFloating)
                {
                    numericUpDownOffset.DecimalPlaces = 5;
                }
                else
                {
                    numericUpDownOffset.DecimalPlaces = decimalPlaces;
                }
            }
            else
            {
                // Without a stored type, the event from the selection below must reach the
                // handler. The handler then sets _selectedDataType to input 1's type and validates
                // it through updateDataType.
                _ignoreTypeChange = false;
                if (!(_functionError) && !(_functionUndef))
                {
                    comboBoxDataType.SelectedItem = _variable1.DataType;
                }
            }

            // Each value is restored only if its index exists in the parameters, and the designer
            // defaults remain otherwise. A stored value outside the control's Minimum/Maximum
            // would make the Value setter throw.
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
            {
                numericUpDownOffset.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 1))
            {
                numericUpDownWeight.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
            }
            updateFunctiondescription();
        }

        /// <summary>
        /// Enforces that unsigned result types never carry a negative offset or gain by flipping
        /// the sign, so -2.5 becomes 2.5. Setting Value raises ValueChanged, which calls
        /// updateFunctiondescription and this method again. That nested call finds the value
        /// non-negative and stops.
        /// </summary>
        private void checkParams()
        {
            if (_selectedDataType != null && _selectedDataType.IsUnsigned)
            {
                if (numericUpDownOffset.Value < (decimal)0)
                {
                    numericUpDownOffset.Value = -numericUpDownOffset.Value;
                }
                if (numericUpDownWeight.Value < (decimal)0)
                {
                    numericUpDownWeight.Value = -numericUpDownWeight.Value;
                }
            }
        }

        /// <summary>
        /// Runs after the user picks a type. It shows an error on the combo unless every linked
        /// input's type converts to the chosen type, and it shows one when no input is linked at
        /// all. It then resets the offset's decimal places and re-applies the unsigned rule. A null
        /// type leaves everything unchanged.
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
                        errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                    }
                }
                else if (_variable1 != null)
                {
                    decimalPlaces = _variable1.ValueDecimalPlaces;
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
                    decimalPlaces = _variable2.ValueDecimalPlaces;
                    if (_variable2.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                    }
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
                if (_selectedDataType.IsFloating)
                {
                    numericUpDownOffset.DecimalPlaces = 5;
                }
                else
                {
                    numericUpDownOffset.DecimalPlaces = decimalPlaces;
                }

                checkParams();
            }
        }

        /// <summary>
        /// Writes the viewer label first, in every case. An undefined or erroneous function only
        /// clears the enable flag and sets the viewer line, so the stored type and values keep
        /// their previous contents. Only a fully valid configuration stores the type label and both
        /// values.
        /// </summary>
        private void writeData()
        {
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

            _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
            _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
            _data.SetViewerControlLine2(_selectedDataType.Label);

            // Applied again just before storing, so that values saved for an unsigned type are
            // never negative.
            checkParams();
            
            // Index 0 holds the offset and index 1 holds the gain, matching the indexes read in
            // readData.
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownOffset.Value);
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 1, numericUpDownWeight.Value);
        }

        #endregion
        

        #region Events
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing _data before closing makes sure nothing is written and that later preview
            // updates are skipped.
            _data = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // The context is saved before writeData changes the parameters. _data is then
                // cleared so that the block cannot be written twice.
                WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                _data = null;
            }
            Close();
        }

        /// <summary>
        /// Drops every reference to the document, block and variables once the form is closed.
        /// </summary>
        private void ProcessCopyArithmeticForm_FormClosed(object sender, FormClosedEventArgs e)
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
        /// Both value controls only refresh the preview, and checkParams runs inside that refresh.
        /// </summary>
        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();            
        }

        private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
        {
            updateFunctiondescription();            
        }

        /// <summary>
        /// Rebuilds the preview as " out = ((gain x (in1 op in2)) + offset) unit". With gain 2,
        /// offset 1, SUB and variables A, B and C, it reads " C = ((2 x (A - B)) + 1) V". Linked
        /// variable labels get the HotTrack colour and unlinked nodes get numbered placeholders in
        /// WindowText. Each SelectionColor set before AppendText colours the text that follows it.
        /// </summary>
        private void updateFunctiondescription()
        {
            if (_data != null)
            {
                checkParams();
                richTextBoxFunctionDescription.SuspendLayout();
                //Default
                richTextBoxFunctionDescription.Text = "";
                richTextBoxFunctionDescription.AppendText(" ");
                //Out
                if (_variable3 != null)
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                    richTextBoxFunctionDescription.AppendText(_variable3.Label);
                }
                else
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(string.Format(Resources.FormatOutPadShortDescription, 1));
                }
                //Separator
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                richTextBoxFunctionDescription.AppendText(string.Format(" = (({0} x (", numericUpDownWeight.Value.ToString()));
                //In 1
                if (_variable1 != null)
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                    richTextBoxFunctionDescription.AppendText(_variable1.Label);
                }
                else
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(string.Format(Resources.FormatInPadShortDescription, 1));
                }
                //Separator
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                // Function codes other than these four add no operator, so the two inputs appear
                // side by side.
                if (_data.Function.FunctionKeyCode == ProcessFunctionKey.SUB)
                {
                    richTextBoxFunctionDescription.AppendText(" - ");
                }
                else if (_data.Function.FunctionKeyCode == ProcessFunctionKey.ADD)
                {
                    richTextBoxFunctionDescription.AppendText(" + ");
                }
                else if (_data.Function.FunctionKeyCode == ProcessFunctionKey.MUL)
                {
                    richTextBoxFunctionDescription.AppendText(" x ");
                }
                else if (_data.Function.FunctionKeyCode == ProcessFunctionKey.DIV)
                {
                    richTextBoxFunctionDescription.AppendText(" ÷ ");
                }
                //In 2
                if (_variable2 != null)
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                    richTextBoxFunctionDescription.AppendText(_variable2.Label);
                }
                else
                {
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(string.Format(Resources.FormatInPadShortDescription, 2));
                }
                //Separator
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                richTextBoxFunctionDescription.AppendText(")) + ");
                richTextBoxFunctionDescription.AppendText(numericUpDownOffset.Value.ToString());
                richTextBoxFunctionDescription.AppendText(")");
                if (labelUnitOffset.Text != null)
                {
                    richTextBoxFunctionDescription.AppendText(string.Format(" {0}", labelUnitOffset.Text));
                }

                richTextBoxFunctionDescription.ResumeLayout();
            }
        }

        /// <summary>
        /// The first event after construction is skipped while _ignoreTypeChange is set. A cleared
        /// selection (-1) leaves the type null, which updateDataType ignores and writeData stores
        /// as ERROR.
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }
            ComboBox comboBoxCurrent = (ComboBox)sender;
            if (comboBoxCurrent.SelectedIndex == -1)
            {
                _selectedDataType = null;
            }
            else
            {
                _selectedDataType = (PointDataType)comboBoxCurrent.SelectedItem;
            }
            updateDataType();
        }

        /// <summary>
        /// Accepts the sanitized label only if the document reports it as not yet assigned.
        /// Otherwise the text reverts to the block's current label, and after Apply or Cancel the
        /// text stays as typed.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox currentText = (TextBox)sender;
            string newLabel = DataHelper.SafeXMLString(currentText.Text);
            if (_document.IsNotAssignedDataLabel(newLabel))
            {
                currentText.Text = newLabel;
            }
            else if (_data != null)
            {
                currentText.Text = _data.Label;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, prints the form's help identifier to the console.
            if (WorkspaceManager.DEF_ASSERT_MODE)
                System.Console.WriteLine("IDH_" + this.Name.ToUpper());

            // Each of the four operators opens its own topic when online help is enabled. Any
            // other function code opens nothing. A missing block or function, or disabled online
            // help, falls back to the general topic.
            if (_data != null && _data.Function != null && Seal.Properties.Settings.Default.IsHelpOnLineEnabled)
            {
                switch (_data.Function.FunctionKeyCode)
                {
                    case ProcessFunctionKey.SUB:
                        WorkspaceManager.ShowHelp(this, "14061");
                        break;
                    case ProcessFunctionKey.ADD:
                        WorkspaceManager.ShowHelp(this, "14062");
                        break;
                    case ProcessFunctionKey.MUL:
                        WorkspaceManager.ShowHelp(this, "14063");
                        break;
                    case ProcessFunctionKey.DIV:
                        WorkspaceManager.ShowHelp(this, "14064");
                        break;
                }
            }
            else
            {
                WorkspaceManager.ShowHelp(this, "1406");
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the component container that owns the ErrorProvider, then lets the base form
        /// release its controls.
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
        /// Builds the controls and wires their events. The label box allows at most 7 characters,
        /// and both value controls have a maximum of 999999999. The offset starts with 3 decimal
        /// places, and the gain starts at 1 with 5 decimal places. The combo is a drop-down list,
        /// so only populated types can be chosen. FormClosed is hooked here so that the references
        /// are released on any close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProcessCopyArithmeticForm));
            this.buttonCancel = new Button();
            this.buttonApply = new Button();
            this.buttonShowHelp = new Button();
            this.textBoxLabel = new TextBox();
            this.labelDescription = new Label();
            this.labelGain = new Label();
            this.numericUpDownOffset = new NumericUpDown();
            this.numericUpDownWeight = new NumericUpDown();
            this.labelUnitOffset = new Label();
            this.labelOffset = new Label();
            this.groupBoxValue = new GroupBox();
            this.comboBoxDataType = new ComboBox();
            this.labelDataType = new Label();
            this.errorProviderValidate = new ErrorProvider(this.components);
            this.pictureBoxState = new PictureBox();
            this.richTextBoxFunctionDescription = new RichTextBox();
            ((ISupportInitialize)(this.numericUpDownOffset)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownWeight)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            ((ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxState)).BeginInit();
            this.SuspendLayout();
            //
            // buttonCancel
            //
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Location = new Point(397, 241);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            //
            // buttonApply
            //
            this.buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonApply.Location = new Point(316, 241);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(75, 23);
            this.buttonApply.TabIndex = 4;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.buttonApply_Click);
            //
            // buttonShowHelp
            //
            this.buttonShowHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonShowHelp.Image = Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new Point(12, 241);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new Size(32, 23);
            this.buttonShowHelp.TabIndex = 5;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new EventHandler(this.buttonShowHelp_Click);
            //
            // textBoxLabel
            //
            this.textBoxLabel.BackColor = SystemColors.Control;
            this.textBoxLabel.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new Point(16, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new Size(108, 31);
            this.textBoxLabel.TabIndex = 181;
            this.textBoxLabel.Text = "PC";
            this.textBoxLabel.Leave += new EventHandler(this.textBoxLabel_Leave);
            //
            // labelDescription
            //
            this.labelDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = SystemColors.Highlight;
            this.labelDescription.Location = new Point(375, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(97, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Arithmetic Function";
            //
            // labelGain
            //
            this.labelGain.AutoSize = true;
            this.labelGain.Location = new Point(32, 78);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new Size(29, 13);
            this.labelGain.TabIndex = 189;
            this.labelGain.Text = "Gain";
            //
            // numericUpDownOffset
            //
            this.numericUpDownOffset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.numericUpDownOffset.DecimalPlaces = 3;
            this.numericUpDownOffset.Location = new Point(262, 50);
            this.numericUpDownOffset.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownOffset.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
            this.numericUpDownOffset.Name = "numericUpDownOffset";
            this.numericUpDownOffset.Size = new Size(120, 20);
            this.numericUpDownOffset.TabIndex = 188;
            this.numericUpDownOffset.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownOffset.ValueChanged += new EventHandler(this.numericUpDownThreshold_ValueChanged);
            //
            // numericUpDownWeight
            //
            this.numericUpDownWeight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.numericUpDownWeight.DecimalPlaces = 5;
            this.numericUpDownWeight.Location = new Point(262, 76);
            this.numericUpDownWeight.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownWeight.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
            this.numericUpDownWeight.Name = "numericUpDownWeight";
            this.numericUpDownWeight.Size = new Size(120, 20);
            this.numericUpDownWeight.TabIndex = 191;
            this.numericUpDownWeight.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownWeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownWeight.ValueChanged += new EventHandler(this.numericUpDownSlope_ValueChanged);
            //
            // labelUnitOffset
            //
            this.labelUnitOffset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelUnitOffset.AutoSize = true;
            this.labelUnitOffset.Location = new Point(388, 52);
            this.labelUnitOffset.Name = "labelUnitOffset";
            this.labelUnitOffset.Size = new Size(26, 13);
            this.labelUnitOffset.TabIndex = 187;
            this.labelUnitOffset.Text = "Unit";
            //
            // labelOffset
            //
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new Point(32, 52);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new Size(35, 13);
            this.labelOffset.TabIndex = 185;
            this.labelOffset.Text = "Offset";
            //
            // groupBoxValue
            //
            this.groupBoxValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxValue.Controls.Add(this.comboBoxDataType);
            this.groupBoxValue.Controls.Add(this.labelDataType);
            this.groupBoxValue.Controls.Add(this.labelOffset);
            this.groupBoxValue.Controls.Add(this.labelUnitOffset);
            this.groupBoxValue.Controls.Add(this.numericUpDownWeight);
            this.groupBoxValue.Controls.Add(this.numericUpDownOffset);
            this.groupBoxValue.Controls.Add(this.labelGain);
            this.groupBoxValue.Location = new Point(12, 124);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new Size(460, 110);
            this.groupBoxValue.TabIndex = 192;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "Copy Function";
            //
            // comboBoxDataType
            //
            this.comboBoxDataType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.comboBoxDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new Point(262, 23);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new Size(150, 21);
            this.comboBoxDataType.TabIndex = 198;
            this.comboBoxDataType.SelectedIndexChanged += new EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            //
            // labelDataType
            //
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new Point(32, 26);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new Size(57, 13);
            this.labelDataType.TabIndex = 197;
            this.labelDataType.Text = "Data Type";
            //
            // errorProviderValidate
            //
            this.errorProviderValidate.ContainerControl = this;
            //
            // pictureBoxState
            //
            this.pictureBoxState.Image = Resources.ImageButtonNext;
            this.pictureBoxState.InitialImage = null;
            this.pictureBoxState.Location = new Point(16, 49);
            this.pictureBoxState.Name = "pictureBoxState";
            this.pictureBoxState.Size = new Size(16, 16);
            this.pictureBoxState.TabIndex = 246;
            this.pictureBoxState.TabStop = false;
            //
            // richTextBoxFunctionDescription
            //
            this.richTextBoxFunctionDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBoxFunctionDescription.BackColor = SystemColors.ControlLight;
            this.richTextBoxFunctionDescription.BorderStyle = BorderStyle.None;
            this.richTextBoxFunctionDescription.Location = new Point(38, 49);
            this.richTextBoxFunctionDescription.Name = "richTextBoxFunctionDescription";
            this.richTextBoxFunctionDescription.ReadOnly = true;
            this.richTextBoxFunctionDescription.Size = new Size(434, 69);
            this.richTextBoxFunctionDescription.TabIndex = 247;
            this.richTextBoxFunctionDescription.Text = "";
            this.richTextBoxFunctionDescription.WordWrap = false;
            //
            // ProcessCopyArithmeticForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(484, 276);
            this.Controls.Add(this.richTextBoxFunctionDescription);
            this.Controls.Add(this.pictureBoxState);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProcessCopyArithmeticForm";
            this.Text = "ProcessCopyArithmeticForm";
            this.FormClosed += new FormClosedEventHandler(this.ProcessCopyArithmeticForm_FormClosed);
            ((ISupportInitialize)(this.numericUpDownOffset)).EndInit();
            ((ISupportInitialize)(this.numericUpDownWeight)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            ((ISupportInitialize)(this.errorProviderValidate)).EndInit();
            ((ISupportInitialize)(this.pictureBoxState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
