/*
 * Edits a delta-average process block: its label, number of input pads, data type, threshold and
 * start condition. The constructor fills the start-condition list, then readData loads the stored
 * parameters and checks each input node to work out the threshold precision, the unit and the
 * error flags. Apply saves the workspace context and calls writeData, which stores the values and
 * sets the enable flags and the viewer's second line from those flags. Cancel clears _data so
 * nothing is written. FormClosed then drops the references the form holds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Seal.Forms;
using Seal.Rtu;
using Seal.Document;
using Seal.Document.Variables;
using Seal.Document.Data;
using Seal.Workspace;

namespace Seal.Windows.Edit
{
    /// <summary>
    /// ProcessDeltaAverageForm: form to edit delta average blocs
    /// </summary>
    public class ProcessDeltaAverageForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used by the constructor to fill the start-condition list, by readData to resolve data
        /// types and by textBoxLabel_Leave to check labels.
        /// </summary>
        private Document.ProjectDocument _document;
        /// <summary>
        /// Block being edited. When it is null, readData is never called and Apply writes nothing.
        /// </summary>
        private BlockProcessControlData _data;
        /// <summary>
        /// Receives each connected input variable found by readData and is emptied when the form
        /// closes.
        /// </summary>
        private List<PointVariable> _variables;
        /// <summary>
        /// Type written to PROCESS.PRM.TYPE. readData sets it from the stored label, or from "F32"
        /// when none is stored. After the first guarded event, any change in the data type list
        /// replaces it.
        /// </summary>
        PointDataType _selectedDataType;
        /// <summary>
        /// _inputError is set by readData when any of the first _inputs pads has no variable. It is
        /// never cleared afterwards.
        /// </summary>
        bool _inputError, _inputTypeError = false;
        /// <summary>
        /// Set when connected inputs carry two different non-empty units. The unit label then shows
        /// the default unit text instead of a unit.
        /// </summary>
        bool _inputUnitError = false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelFunction;
        private System.Windows.Forms.NumericUpDown numericUpDownThreshold;
        private System.Windows.Forms.Label labelUnitThreshold;
        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.GroupBox groupBoxValue;
        private System.Windows.Forms.PictureBox pictureBoxTrue;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelFunctionAverage;
        private System.Windows.Forms.NumericUpDown numericUpDownInputs;
        private System.Windows.Forms.Label labelInputs;
        private System.Windows.Forms.GroupBox groupBoxInput;
        private System.Windows.Forms.ComboBox comboBoxStartCondition;
        private System.Windows.Forms.Label labelStartCondition;

        /// <summary>
        /// Number of input pads. It starts at 2, matching the spin box's minimum and initial value,
        /// and is replaced by IN.PADS when that value is stored.
        /// </summary>
        int _inputs = 2;
        /// <summary>
        /// Stays true until readData finds at least one connected input.
        /// </summary>
        bool _inputUndef = true;
        /// <summary>
        /// Swallows the first SelectedIndexChanged, which is raised while readData loads the data
        /// type list.
        /// </summary>
        bool _ignoreTypeChange = true;
        /// <summary>
        /// Create and initialize the form
        /// </summary>
        public ProcessDeltaAverageForm(ProjectDocument doc, BlockProcessControlData data)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            _variables = new List<PointVariable>();
            _document = doc;
            _data = data;

            // The start condition list must be filled before readData selects an index in it.
            _document.Target.PopulateStartConditionCombo(comboBoxStartCondition);
            
            // With null data nothing is loaded, and Apply writes nothing because it checks _data
            // first.
            if (_data != null) readData();
        }

        /// <summary>
        /// Loads the block's parameters into the controls and works out the error flags from the
        /// connected inputs. The caller must ensure _data is not null.
        /// </summary>
        private void readData()
        {
            int decimalPlaces = 0;
            string unit = null;

            this.textBoxLabel.Text = _data.Label;
            this.Text = _data.ShortDescription;

            // With no stored condition, the fourth entry is used. A stored index must exist in the
            // populated list.
            if (_data.Params.ContainsValue("PROCESS.CONDITION")) comboBoxStartCondition.SelectedIndex = _data.Params.GetValueS32("PROCESS.CONDITION");
            else comboBoxStartCondition.SelectedIndex = 3;

            // The list is filled for the block's function before index 0 is selected below, so the
            // list needs at least one entry.
            _document.Variables.PopulateProcessFunctionDataTypeCombo(this.comboBoxDataType, _data.Function);
            // A stored type label is resolved through the document's variables. The result can be
            // null for an unknown label, and the null branch further down handles that case.
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE")) _selectedDataType = _document.Variables.GetPointType(_data.Params.GetValue("PROCESS.PRM.TYPE") as string);
            else _selectedDataType = _document.Variables.GetPointType("F32");
            // This raises SelectedIndexChanged, which the _ignoreTypeChange guard consumes. Any
            // later change then updates _selectedDataType from the list.
            comboBoxDataType.SelectedIndex = 0; //default data type

            if (_data.Params.ContainsValue("IN.PADS"))
            {
                _inputs = _data.Params.GetValueS32("IN.PADS");
                // The stored count must lie within the control's range of 2 to 16, because
                // NumericUpDown rejects other values. Setting Value also raises ValueChanged,
                // which reads _inputs back.
                numericUpDownInputs.Value = _inputs;
            }

            //check variables
            if (_inputs > 0)
            {
                // Every unconnected pad sets _inputError. _inputUndef is cleared by the first
                // connected pad.
                for (int i = 0; i < _inputs; i++)
                {
                    // Asks the block's node for the variable connected to pad i. Null means that
                    // pad is unconnected.
                    PointVariable var = _data.Node.GetInputNodeVariable(i);
                    if (var != null)
                    {
                        _inputUndef = false;
                        _variables.Add(var);
                        // The threshold precision follows the most precise input. For example,
                        // inputs with 1 and 3 decimal places give 3.
                        if (decimalPlaces < var.ValueDecimalPlaces) decimalPlaces = var.ValueDecimalPlaces;

                        // Inputs without a unit are ignored. The first unit found becomes the
                        // reference. Units "m", "", "m" are consistent, while "m", "s" set
                        // _inputUnitError.
                        if (var.ValueUnit != null && var.ValueUnit != String.Empty)
                        {
                            //check for unit consistency
                            if (unit == null) unit = var.ValueUnit;
                            else if (unit != var.ValueUnit)
                            {
                                _inputUnitError = true;
                            }
                        }
                    }
                    else
                    {
                        _inputError = true;
                    }
                }
            }

            // The function settings can be edited only when at least one input is connected.
            groupBoxValue.Enabled = !_inputUndef;

            //set selected data type
            if (_selectedDataType != null)
            {
                // Selecting by item instead of by index lets the stored type be found wherever it
                // sits in the list.
                comboBoxDataType.SelectedItem = _selectedDataType;
                if (comboBoxDataType.SelectedItem == null)
                {
                    //unknown data type
                    _ignoreTypeChange = false;
                    // The guard is cleared before the error is shown, so the user's next selection
                    // in the list reaches _selectedDataType.
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
                else if (_selectedDataType.IsFloating)
                {
                    // Floating types always get 5 decimal places, whatever the inputs use.
                    numericUpDownThreshold.DecimalPlaces = 5;
                }
                else
                {
                    // Integer types use the widest input precision. With no connected input this
                    // is still 0.
                    numericUpDownThreshold.DecimalPlaces = decimalPlaces;
                }
            }
            else
            {
                //unknown data type
                _ignoreTypeChange = false;
                // This error is flagged only when every input is connected, so it does not add to
                // a missing-input state.
                if (!_inputError && !_inputUndef) errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
            }

            // The threshold is loaded after its decimal places are set. The stored value must lie
            // within ±999999999.
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
            {
                // Setting Value raises ValueChanged, which rebuilds labelFunction from the
                // threshold and the current unit label text.
                numericUpDownThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }

            //Default unit ?
            if (_inputUnitError) this.labelUnitThreshold.Text = Properties.Resources.DefaultUnit;
            else this.labelUnitThreshold.Text = unit;
        }

        /// <summary>
        /// Copies the control values into _data. The parameters written depend on _inputUndef and
        /// _inputError from readData.
        /// </summary>
        private void writeData()
        {
            // Sets the block's pads to _inputs inputs and one output.
            _data.SetViewerControlPads(_inputs, 1);

            // Stored so that readData restores the same count and spin box value next time.
            _data.Params.SetValueS32("IN.PADS", _inputs);

            // Sets the label shown on the block itself.
            _data.SetViewerLabel(this.textBoxLabel.Text);
            // The list position is stored as a number, and readData selects it back by that same
            // index.
            _data.Params.SetValueS32("PROCESS.CONDITION", comboBoxStartCondition.SelectedIndex);

            // _inputUndef and _inputError are set when the form opens. Changing the input count
            // here does not recompute them.
            if (_inputUndef)
            {
                // A block with no connected input is disabled and shown as UNDEF. In this branch
                // and the ERR branch, the stored type and threshold are left untouched.
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", false);
                _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);
                _data.SetViewerControlLine2("UNDEF");
            }
            else if (_inputError)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", false);
                _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);
                _data.SetViewerControlLine2("ERR");
            }
            else
            {
                // Only a block with every pad connected is enabled with its in-range flag set.
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", true);
                _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);

                // The viewer shows the threshold as ">" followed by its value.
                _data.SetViewerControlLine2(">" + numericUpDownThreshold.Value.ToString());

                if (_selectedDataType != null)
                {
                    // The type is stored by its label, which readData resolves back through
                    // GetPointType.
                    _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
                }
                else _data.Params.SetValue("PROCESS.PRM.TYPE", null);

                // Written at index 0 of PROCESS.PRM.VAL, the same slot readData loads from.
                _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownThreshold.Value);
            }
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Clearing _data here means nothing is written when the form closes.
            _data = null;
            // Closing raises FormClosed, which releases the remaining references.
            this.Close();
        }

        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            // _data is null when the form was opened without data or was already applied.
            if (_data != null)
            {
                // The context is saved before any parameter is written.
                WorkspaceManager.Windows.SaveContext(string.Format(Properties.Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                // Clearing _data means a second Apply cannot write again.
                _data = null;
            }
            
            // The form closes whether or not anything was written.
            this.Close();
        }

        private void ProcessDeltaAverageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the references held by the form once it closes.
            if (_variables != null)
            {
                _variables.Clear();
                _variables = null;
            }

            if (_document != null) _document = null;

            _data = null;
            _selectedDataType = null;
        }

        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionLabel();
        }

        private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionLabel();
        }

        /// <summary>
        /// Rebuilds the function text from the threshold and the unit label. For example, a
        /// threshold of 12 with unit text "m" gives " &gt; 12 m".
        /// </summary>
        private void updateFunctionLabel()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" > " + this.numericUpDownThreshold.Value.ToString());
            // The unit part is skipped when the unit label text is null, which happens when
            // readData found no unit on any input.
            if (this.labelUnitThreshold.Text != null) sb.Append(" " + this.labelUnitThreshold.Text);

            this.labelFunction.Text = sb.ToString();
        }

        /// <summary>
        /// Keeps _selectedDataType in step with the list, except for the one event swallowed by the
        /// guard.
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }

            ComboBox comboBox = (ComboBox)sender;

            // An index of -1 clears the type, and writeData then stores a null PROCESS.PRM.TYPE.
            if (comboBox.SelectedIndex == -1)
            {
                _selectedDataType = null;
            }
            else
            {
                _selectedDataType = (PointDataType)comboBox.SelectedItem;
            }
        }

        private void numericUpDownInputs_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown control = (NumericUpDown)sender;
            // The count is stored only when Apply writes the data.
            _inputs = (int)numericUpDownInputs.Value;
        }

        /// <summary>
        /// Cleans the typed label with SafeXMLString, then asks the document whether that label can
        /// be assigned.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox control = (TextBox)sender;
            string value = DataHelper.SafeXMLString(control.Text);
            // When the document rejects the cleaned label, the block's current label is restored.
            if (!_document.IsNotAssignedDataLabel(value))
            {
                // Reverts to the label stored on the block, so a rejected label never stays in the
                // box.
                control.Text = _data.Label;
            }
            else
            {
                control.Text = value;
            }
        }

        private void buttonShowHelp_Click(object sender, System.EventArgs e)
        {
            // In assert mode, this prints the help identifier built from the form name.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            // Help is shown only when a help file path is set.
            if (WorkspaceManager.HELP_FILE_PATH != null) Help.ShowHelp(this, WorkspaceManager.HELP_FILE_PATH, HelpNavigator.TopicId, "1408");
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The error provider was created inside components, so disposing components
                // disposes it as well.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessDeltaAverageForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelFunction = new System.Windows.Forms.Label();
            this.numericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelUnitThreshold = new System.Windows.Forms.Label();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.groupBoxValue = new System.Windows.Forms.GroupBox();
            this.comboBoxStartCondition = new System.Windows.Forms.ComboBox();
            this.labelStartCondition = new System.Windows.Forms.Label();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.pictureBoxTrue = new System.Windows.Forms.PictureBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.numericUpDownInputs = new System.Windows.Forms.NumericUpDown();
            this.labelFunctionAverage = new System.Windows.Forms.Label();
            this.labelInputs = new System.Windows.Forms.Label();
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputs)).BeginInit();
            this.groupBoxInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(357, 287);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(276, 287);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 4;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 287);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 5;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(16, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 181;
            this.textBoxLabel.Text = "PC";
            this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(313, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(119, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Absolute Average Delta";
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunction.Location = new System.Drawing.Point(165, 58);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(53, 13);
            this.labelFunction.TabIndex = 183;
            this.labelFunction.Text = "> UNDEF";
            // 
            // numericUpDownThreshold
            // 
            this.numericUpDownThreshold.DecimalPlaces = 5;
            this.numericUpDownThreshold.Location = new System.Drawing.Point(222, 53);
            this.numericUpDownThreshold.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownThreshold.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numericUpDownThreshold.Name = "numericUpDownThreshold";
            this.numericUpDownThreshold.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownThreshold.TabIndex = 188;
            this.numericUpDownThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownThreshold.ValueChanged += new System.EventHandler(this.numericUpDownThreshold_ValueChanged);
            // 
            // labelUnitThreshold
            // 
            this.labelUnitThreshold.AutoSize = true;
            this.labelUnitThreshold.Location = new System.Drawing.Point(348, 55);
            this.labelUnitThreshold.Name = "labelUnitThreshold";
            this.labelUnitThreshold.Size = new System.Drawing.Size(26, 13);
            this.labelUnitThreshold.TabIndex = 187;
            this.labelUnitThreshold.Text = "Unit";
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(32, 55);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(82, 13);
            this.labelThreshold.TabIndex = 185;
            this.labelThreshold.Text = "Delta Threshold";
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxValue.Controls.Add(this.comboBoxStartCondition);
            this.groupBoxValue.Controls.Add(this.labelStartCondition);
            this.groupBoxValue.Controls.Add(this.comboBoxDataType);
            this.groupBoxValue.Controls.Add(this.labelDataType);
            this.groupBoxValue.Controls.Add(this.labelThreshold);
            this.groupBoxValue.Controls.Add(this.labelUnitThreshold);
            this.groupBoxValue.Controls.Add(this.numericUpDownThreshold);
            this.groupBoxValue.Location = new System.Drawing.Point(12, 155);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(420, 115);
            this.groupBoxValue.TabIndex = 192;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "Average Function";
            // 
            // comboBoxStartCondition
            // 
            this.comboBoxStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartCondition.FormattingEnabled = true;
            this.comboBoxStartCondition.Location = new System.Drawing.Point(222, 79);
            this.comboBoxStartCondition.Name = "comboBoxStartCondition";
            this.comboBoxStartCondition.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStartCondition.TabIndex = 202;
            // 
            // labelStartCondition
            // 
            this.labelStartCondition.AutoSize = true;
            this.labelStartCondition.Location = new System.Drawing.Point(33, 82);
            this.labelStartCondition.Name = "labelStartCondition";
            this.labelStartCondition.Size = new System.Drawing.Size(76, 13);
            this.labelStartCondition.TabIndex = 201;
            this.labelStartCondition.Text = "Start Condition";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new System.Drawing.Point(222, 26);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxDataType.TabIndex = 198;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(32, 29);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(57, 13);
            this.labelDataType.TabIndex = 197;
            this.labelDataType.Text = "Data Type";
            // 
            // pictureBoxTrue
            // 
            this.pictureBoxTrue.Image = global::Seal.Properties.Resources.ImageButtonTrue;
            this.pictureBoxTrue.InitialImage = null;
            this.pictureBoxTrue.Location = new System.Drawing.Point(16, 55);
            this.pictureBoxTrue.Name = "pictureBoxTrue";
            this.pictureBoxTrue.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxTrue.TabIndex = 194;
            this.pictureBoxTrue.TabStop = false;
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // numericUpDownInputs
            // 
            this.numericUpDownInputs.Location = new System.Drawing.Point(305, 23);
            this.numericUpDownInputs.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownInputs.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownInputs.Name = "numericUpDownInputs";
            this.numericUpDownInputs.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownInputs.TabIndex = 200;
            this.numericUpDownInputs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownInputs.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownInputs.ValueChanged += new System.EventHandler(this.numericUpDownInputs_ValueChanged);
            // 
            // labelFunctionAverage
            // 
            this.labelFunctionAverage.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionAverage.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionAverage.Location = new System.Drawing.Point(38, 54);
            this.labelFunctionAverage.Name = "labelFunctionAverage";
            this.labelFunctionAverage.Size = new System.Drawing.Size(121, 21);
            this.labelFunctionAverage.TabIndex = 201;
            this.labelFunctionAverage.Text = "|  input - AVG[ inputs ]  |";
            this.labelFunctionAverage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelInputs
            // 
            this.labelInputs.AutoSize = true;
            this.labelInputs.Location = new System.Drawing.Point(36, 25);
            this.labelInputs.Name = "labelInputs";
            this.labelInputs.Size = new System.Drawing.Size(80, 13);
            this.labelInputs.TabIndex = 201;
            this.labelInputs.Text = "Function Inputs";
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInput.Controls.Add(this.labelInputs);
            this.groupBoxInput.Controls.Add(this.numericUpDownInputs);
            this.groupBoxInput.Location = new System.Drawing.Point(12, 89);
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.Size = new System.Drawing.Size(420, 60);
            this.groupBoxInput.TabIndex = 202;
            this.groupBoxInput.TabStop = false;
            this.groupBoxInput.Text = "Input Variables";
            // 
            // ProcessDeltaAverageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 322);
            this.Controls.Add(this.groupBoxInput);
            this.Controls.Add(this.labelFunctionAverage);
            this.Controls.Add(this.pictureBoxTrue);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.labelFunction);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProcessDeltaAverageForm";
            this.Text = "ProcessDeltaAverageForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessDeltaAverageForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputs)).EndInit();
            this.groupBoxInput.ResumeLayout(false);
            this.groupBoxInput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
