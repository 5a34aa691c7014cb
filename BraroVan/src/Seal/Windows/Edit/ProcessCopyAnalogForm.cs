/*
 * Edits one copy-type process block that combines up to four input variables into one output
 * variable, lets the user choose the data type the copy works in, and writes the result back to
 * the block. The constructor fills the controls through readData, which reads the label, the
 * stored type parameter and the linked input and output variables, and decides once whether the
 * block is undefined or in error. The data type combo's change handler and updateDataType keep
 * _selectedDataType and the error icon in step with the user's choice. Apply saves a workspace
 * context and then calls writeData, which stores the label, the enable flag, the type and the
 * second viewer line. Cancel closes without writing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Seal.Document;
using Seal.Document.Variables;
using Seal.Document.Data;
using Seal.Rtu;
using Seal.Workspace;

namespace Seal.Windows.Edit
{
    /// <summary>
    /// A null block leaves the designer defaults in place, and Apply then only closes the form; a
    /// non-null block also needs a non-null document, since readData and textBoxLabel_Leave use it.
    /// </summary>
    public class ProcessCopyAnalogForm : Form
    {
        ProjectDocument _document;
        BlockProcessControlData _data;
        /// <summary>
        /// A null value means no type is chosen; writeData then treats the block as an error and
        /// leaves the stored type unchanged.
        /// </summary>
        PointDataType _selectedDataType = null;
        /// <summary>
        /// Inputs 0 to 3 of the block's node go in _variable1 to _variable4, and output 0 goes in
        /// _variable5. They are read once in readData and are not refreshed while the form is open.
        /// </summary>
        VariableReference _variable1 = null;
        VariableReference _variable2 = null;
        VariableReference _variable3 = null;
        VariableReference _variable4 = null;
        VariableReference _variable5 = null;

        /// <summary>
        /// Both flags are set only in readData. With a null block they keep these defaults, so the
        /// block would count as undefined.
        /// </summary>
        bool _functionUndef = true;
        bool _functionError = false;
        /// <summary>
        /// A one-shot flag that lets readData set the combo index without the handler overwriting
        /// the stored type.
        /// </summary>
        bool _ignoreTypeChange = false;

        private IContainer components = null;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonShowHelp;
        private TextBox textBoxLabel;
        private Label labelDescription;
        private GroupBox groupBoxValue;
        private ComboBox comboBoxDataType;
        private Label labelDataType;
        private ErrorProvider errorProviderValidate;
        private PictureBox pictureBoxState;
        private RichTextBox richTextBoxFunctionDescription;

        /// <summary>
        /// InitializeComponent must run before readData, because readData writes into the controls
        /// and relies on the combo's change handler being attached.
        /// </summary>
        public ProcessCopyAnalogForm(ProjectDocument doc, BlockProcessControlData data)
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
        /// Loads the block into the controls and sets the undefined and error flags that writeData
        /// uses later.
        /// </summary>
        private void readData()
        {
            //Set the default text
            int inputNumber = 0;
            textBoxLabel.Text = _data.Label;
            this.Text = _data.ShortDescription;
            _document.Variables.PopulateProcessFunctionDataTypeCombo(comboBoxDataType, _data.Function);
            // A null result from GetDataType is handled as "no stored type".
            _selectedDataType = _document.Variables.GetDataType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            // Setting the index fires comboBoxDataType_SelectedIndexChanged; with a stored type
            // _ignoreTypeChange is set, so that handler skips the event and keeps the stored type.
            // Without one, the handler takes the first listed type.
            _ignoreTypeChange = _selectedDataType != null;
            // The populated list must hold at least one type, or setting index 0 fails. When the
            // handler does run here, the variables are still null, so updateDataType finds no
            // mismatch and clears the error icon.
            comboBoxDataType.SelectedIndex = 0;

            //Read the variables
            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);
            _variable3 = _data.Node.GetInputNodeVariable(2);
            _variable4 = _data.Node.GetInputNodeVariable(3);
            _variable5 = _data.Node.GetOutputNodeVariable(0);

            // Each linked input clears the undefined flag and adds to the count. Example: if
            // inputs 0 and 2 and the output are linked, inputNumber is 2 and both flags end up
            // false.
            if (_variable1 != null)
            {
                _functionUndef = false;
                inputNumber++;
            }

            if (_variable2 != null)
            {
                _functionUndef = false;
                inputNumber++;
            }

            if (_variable3 != null)
            {
                _functionUndef = false;
                inputNumber++;
            }

            if (_variable4 != null)
            {
                _functionUndef = false;
                inputNumber++;
            }

            // Undefined (no input linked) always also counts as an error here, because inputNumber
            // is then 0; writeData checks undefined first so the block shows UNDEF, not ERROR.
            if (_variable5 == null || inputNumber == 0)
            {
                _functionError = true;
            }

            // The data type cannot be chosen until at least one input is linked.
            groupBoxValue.Enabled = !_functionUndef;

            if (_selectedDataType != null)
            {
                comboBoxDataType.SelectedItem = _selectedDataType;
                // A null SelectedItem after the assignment means the type is not in the list built
                // for this function, so the combo is flagged.
                if (comboBoxDataType.SelectedItem == null)
                {
                    _ignoreTypeChange = false;
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
            }
            else
            {
                _ignoreTypeChange = false;
                // _variable5 is only dereferenced here when there is no error, which guarantees an
                // output and at least one input.
                if (!_functionError && !_functionUndef)
                {
                    // With no stored type, the output variable's type becomes the default choice.
                    comboBoxDataType.SelectedItem = _variable5.DataType;
                }
            }
            
            // The formula text is built last, so it shows the variables just read.
            updateFunctiondescription();
        }

        /// <summary>
        /// Checks each linked input against the chosen type. Inputs without a type, or whose type
        /// has no label, are skipped rather than flagged. The output is not checked. A mismatch
        /// only sets the error icon; _selectedDataType keeps the chosen type.
        /// </summary>
        private void updateDataType()
        {
            if (_selectedDataType != null)
            {
                bool error = false;

                // Every input is tested even after a mismatch has been found. Example: if input
                // 2's type cannot convert to the chosen type, the error stays set whatever inputs
                // 3 and 4 hold.
                if (_variable1 != null && _variable1.DataType != null && _variable1.DataType.Label != null && !_variable1.DataType.IsConvertibleTo(_selectedDataType)) error = true;
                if (_variable2 != null && _variable2.DataType != null && _variable2.DataType.Label != null && !_variable2.DataType.IsConvertibleTo(_selectedDataType)) error = true;
                if (_variable3 != null && _variable3.DataType != null && _variable3.DataType.Label != null && !_variable3.DataType.IsConvertibleTo(_selectedDataType)) error = true;
                if (_variable4 != null && _variable4.DataType != null && _variable4.DataType.Label != null && !_variable4.DataType.IsConvertibleTo(_selectedDataType)) error = true;

                if (error)
                {
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                    return;
                }
                // A null message removes the error icon from the combo.
                errorProviderValidate.SetError(comboBoxDataType, null);
            }
        }

        /// <summary>
        /// The label is written first in every case. PROCESS.PRM.TYPE is written only when the
        /// block is enabled, so an UNDEF or ERROR block keeps whatever type it stored before.
        /// </summary>
        private void writeData()
        {           
            // The label call gets the same two conditions that the branches below test, so the
            // label and the second viewer line agree.
            _data.SetViewerLabel(_functionUndef, _functionError || _selectedDataType == null, textBoxLabel.Text);
            // Undefined is tested before error because an unlinked block has both flags set.
            // Example: with no inputs linked, inputNumber is 0, so the line shows UNDEF, not
            // ERROR.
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

            // The block is enabled only when it has an output, at least one input and a chosen
            // type.
            _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
            _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
            _data.SetViewerControlLine2(_selectedDataType.Label);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // With _data cleared, nothing is written to the block.
            _data = null;
            // Closing raises FormClosed, which also clears the remaining references.
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // Called before writeData, so the saved context comes before the block's
                // parameters change.
                WorkspaceManager.Windows.SaveContext(String.Format(Properties.Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                // Clearing _data makes a repeated Apply only close the form.
                _data = null;
            }
            Close();
        }

        /// <summary>
        /// Drops references to the document, the block and the variables once the form is closed.
        /// </summary>
        private void ProcessCopyAnalogForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_document != null)
            {
                _document = null;
            }
            _data = null;
            _variable1 = _variable2 = _variable3 = _variable4 = _variable5 = null;
            _selectedDataType = null;
        }

        /// <summary>
        /// Both value handlers only rebuild the formula text.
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
        /// Rebuilds the formula text from scratch. Each SelectionColor applies to the text appended
        /// after it: variable labels are drawn in HotTrack, operators and commas in WindowText.
        /// </summary>
        void updateFunctiondescription()
        {
            bool isFirst = true;
            // Layout is suspended while several appends and color changes run, then resumed at the
            // end.
            richTextBoxFunctionDescription.SuspendLayout();
            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            richTextBoxFunctionDescription.Text = "";

            //Output
            richTextBoxFunctionDescription.AppendText(String.Format(Properties.Resources.FormatOutPadShortDescription, 1));
            if (_variable5 != null)
            {
                richTextBoxFunctionDescription.AppendText(" ");
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable5.Label);
            }
            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);

            // Unknown function keys fall back to a bare "= (".
            if (_data.Function.FunctionKeyCode == ProcessFunctionKey.CPY_AMPX) richTextBoxFunctionDescription.AppendText(" = SELECT [MPX] ("); 
            else if (_data.Function.FunctionKeyCode == ProcessFunctionKey.CPY_MAX) richTextBoxFunctionDescription.AppendText("= MAX (");
            else if (_data.Function.FunctionKeyCode == ProcessFunctionKey.CPY_MIN) richTextBoxFunctionDescription.AppendText("= MIN (");
            else richTextBoxFunctionDescription.AppendText("= (");

            //Inputs
            if (_variable1 != null)
            {
                // isFirst puts a comma before every linked input label except the first, whichever
                // input slots are empty.
                if (!isFirst)
                {
                    // Write ','
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else
                {
                    isFirst = false;
                }

                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable1.Label);
            }

            if (_variable2 != null)
            {
                if (!isFirst)
                {   
                    // Write ','
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else
                {
                    isFirst = false;
                }

                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable2.Label);
            }

            if (_variable3 != null)
            {
                if (!isFirst)
                {   
                    // Write ','
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else
                {
                    isFirst = false;
                }

                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable3.Label);
            }

            if (_variable4 != null)
            {
                if (!isFirst)
                {   
                    // Write ','
                    richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                    richTextBoxFunctionDescription.AppendText(", ");
                }
                else
                {
                    isFirst = false;
                }

                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable4.Label);
            }

            // Placeholder shown when no input is linked, so the parentheses are never empty.
            if (_variable1 == null && _variable2 == null && _variable3 == null && _variable4 == null)
            {
                // The placeholder takes the WindowText color that is still active after the
                // opening parenthesis.
                richTextBoxFunctionDescription.AppendText(" inputs ");
            }

            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText(")");

            richTextBoxFunctionDescription.ResumeLayout();
        }

       /// <summary>
       /// While _ignoreTypeChange is true, exactly one change event is skipped and the flag is
       /// cleared, so _selectedDataType and the error icon keep their previous state.
       /// </summary>
       private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }

            ComboBox combo = (ComboBox)sender;
            // Index -1 clears the choice. Because the combo is a drop-down list, only code can
            // cause this, and writeData then reports ERROR.
            if (combo.SelectedIndex == -1)
            {
                _selectedDataType = null;
            }
            else
            {
                // This cast assumes the document filled the combo with PointDataType items.
                _selectedDataType = (PointDataType)combo.SelectedItem;
            }
            updateDataType();
        }

        /// <summary>
        /// The sanitized label is kept only if the document reports it as not assigned; otherwise
        /// the stored label is restored.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            string val = DataHelper.SafeXMLString(box.Text);
            // Example: if the cleaned text is already used by another data label, the box goes
            // back to the block's stored label and the edit is dropped.
            if (_document.IsNotAssignedDataLabel(val))
            {
                box.Text = val;
            }
            else
            {
                // This uses _data, so it applies only while a block is loaded.
                box.Text = _data.Label;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Prints the help ID derived from the form name, only in assert mode.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());

            // Help opens a topic specific to the function key. A key with no case shows nothing.
            // When online help is disabled or there is no function, the general topic opens.
            if (_data != null && _data.Function != null && Properties.Settings.Default.IsHelpOnLineEnabled)
            {
                switch (_data.Function.FunctionKeyCode)
                {
                    case ProcessFunctionKey.CPY_AMPX:
                        WorkspaceManager.ShowHelp(this, "14151");
                        break;

                    case ProcessFunctionKey.CPY_MAX:
                        WorkspaceManager.ShowHelp(this, "14152");
                        break;

                    case ProcessFunctionKey.CPY_MIN:
                        WorkspaceManager.ShowHelp(this, "14153");
                        break;

                    default:
                        break;
                }
            }
            else
            {
                WorkspaceManager.ShowHelp(this, "1415");
            }
        }

        /// <summary>
        /// components owns the error provider created in InitializeComponent, so disposing it
        /// releases that provider as well.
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
        /// Builds and wires the controls. The label box accepts at most 7 characters. The data type
        /// combo is a drop-down list, so the user can only pick listed types. The change, click,
        /// leave and FormClosed handlers are attached here, which is why readData can run only
        /// after this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProcessCopyAnalogForm));
            this.buttonCancel = new Button();
            this.buttonApply = new Button();
            this.buttonShowHelp = new Button();
            this.textBoxLabel = new TextBox();
            this.labelDescription = new Label();
            this.groupBoxValue = new GroupBox();
            this.comboBoxDataType = new ComboBox();
            this.labelDataType = new Label();
            this.errorProviderValidate = new ErrorProvider(this.components);
            this.pictureBoxState = new PictureBox();
            this.richTextBoxFunctionDescription = new RichTextBox();
            this.groupBoxValue.SuspendLayout();
            ((ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxState)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Location = new Point(397, 193);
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
            this.buttonApply.Location = new Point(316, 193);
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
            this.buttonShowHelp.Image = Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new Point(12, 193);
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
            this.labelDescription.Location = new Point(391, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(81, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Select Function";
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxValue.Controls.Add(this.comboBoxDataType);
            this.groupBoxValue.Controls.Add(this.labelDataType);
            this.groupBoxValue.Location = new Point(12, 124);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new Size(460, 62);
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
            this.pictureBoxState.Image = Properties.Resources.ImageButtonNext;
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
            // ProcessCopyAnalogForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(484, 228);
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
            this.Name = "ProcessCopyAnalogForm";
            this.Text = "ProcessCopyAnalogForm";
            this.FormClosed += new FormClosedEventHandler(this.ProcessCopyAnalogForm_FormClosed);
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            ((ISupportInitialize)(this.errorProviderValidate)).EndInit();
            ((ISupportInitialize)(this.pictureBoxState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
