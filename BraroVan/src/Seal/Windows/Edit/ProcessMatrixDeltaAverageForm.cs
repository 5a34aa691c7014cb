/*
 * A dialog that edits the settings of one process block: its label, start condition, pad count,
 * data type and a threshold that is shown as a bound on the absolute difference between an input
 * and the average of the inputs. The constructor fills the start-condition combo, then readData
 * loads the block's stored parameters and its connected input variables into the controls and into
 * shared fields. Handlers keep _inputs, _outputs and _selectedDataType in step with the user's
 * edits. Apply saves a workspace context and then runs writeData, which copies those fields and
 * controls back into the block. Cancel closes without writing, and FormClosed drops every
 * reference.
 */
namespace Seal.Windows.Edit {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Text;

    using Seal;
    using Seal.Utils;
    using Seal.Document;
    using Seal.Document.Data;
    using Seal.Document.Variables;
    using Seal.Rtu;
    using Seal.Properties;
    using Seal.Workspace;

    /// <summary>
    /// Form for ProcessMatrix Delta/AvgDelta Block.
    /// </summary>
    public class ProcessMatrixDeltaAverageForm : Form {
        
        #region Members

        /// <summary>
        /// Both counts start at 2, the minimum of numericUpDownInputs, and are written to IN.PADS
        /// and OUT.PADS in writeData.
        /// </summary>
        private int _inputs = 2;
        private int _outputs = 2;
        /// <summary>
        /// Starts true and is cleared only when readData finds a connected input. While it stays
        /// true, the value group is disabled and writeData marks the block UNDEF.
        /// </summary>
        private bool _inputUndef = true;

        private ProjectDocument _document;
        private BlockProcessControlData _data;
        /// <summary>
        /// Comes from PROCESS.PRM.TYPE in readData and follows the data-type combo afterwards. It
        /// may be null, and writeData then stores a null type.
        /// </summary>
        private PointDataType _selectedDataType;
        /// <summary>
        /// Swallows the first SelectedIndexChanged, raised when readData selects index 0, so that
        /// selection does not overwrite the type chosen in readData. It is cleared after one event,
        /// or in readData when no type is found.
        /// </summary>
        private bool _ignoreTypeChange = true;

        /// <summary>
        /// Holds the connected input variables found by readData, in pad order, skipping
        /// unconnected pads.
        /// </summary>
        private List<PointVariable> _variables;
        /// <summary>
        /// Set when any input pad up to _inputs has no variable. writeData then disables the block
        /// and shows ERR, unless _inputUndef applies first.
        /// </summary>
        private bool _inputError;
        private bool _inputUnitError;

        private System.ComponentModel.IContainer components;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonShowHelp;
        private TextBox textBoxLabel;
        private Label labelDescription;
        private Label labelFunction;
        private NumericUpDown numericUpDownThreshold;
        private Label labelUnitThreshold;
        private Label labelThreshold;
        private GroupBox groupBoxValue;
        private PictureBox pictureBoxTrue;
        private ComboBox comboBoxDataType;
        private Label labelDataType;
        private ErrorProvider errorProviderValidate;
        private Label labelFunctionAverage;
        private NumericUpDown numericUpDownInputs;
        private Label labelInputs;
        private GroupBox groupBoxInput;
        private ComboBox comboBoxStartCondition;
        private Label labelStartCondition;

        #endregion

        /// <summary>
        /// Matrix delta average form constructor.
        /// </summary>
        /// <param name="doc">The project document.</param>
        /// <param name="data">The process control data to update.</param>
        public ProcessMatrixDeltaAverageForm(ProjectDocument doc, BlockProcessControlData data) {
            // Controls must exist before anything below touches them.
            InitializeComponent();

            _variables = new List<PointVariable>();

            _document = doc;
            _data = data;
            // The combo must be filled before readData sets SelectedIndex. An index past its item
            // count throws.
            _document.Target.PopulateStartConditionCombo(comboBoxStartCondition);
            // With null data the form keeps its designer defaults, and Apply writes nothing.
            if (_data != null) {
                readData();
            }
        }

        /// <summary>
        /// Read block data and update the form.
        /// </summary>
        private void readData() {
            // The largest decimal-place count among the connected inputs, and 0 when none is
            // connected.
            int nMax = 0;
            // The first non-empty unit seen among the inputs; it stays null if no input has one.
            string unit = null;

            textBoxLabel.Text = _data.Label;
            this.Text = _data.ShortDescription;

            if (_data.Params.ContainsValue("PROCESS.CONDITION")) {
                comboBoxStartCondition.SelectedIndex = _data.Params.GetValueS32("PROCESS.CONDITION");
            }
            else {
                comboBoxStartCondition.SelectedIndex = 3; //Run Constanly
            }

            // Fills the type combo for this block's function. The SelectedIndex of 0 set below
            // needs at least one item here, or it throws.
            _document.Variables.PopulateProcessFunctionDataTypeCombo(comboBoxDataType, _data.Function);
            // The type is read from PROCESS.PRM.TYPE, and starts as F32 when none is stored.
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE")) {
                // The lookup result is not checked here. A null type takes the else branch further
                // down, which raises the type error.
                _selectedDataType = _document.Variables.GetPointType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            }
            else {
                _selectedDataType = _document.Variables.GetPointType("F32");
            }
            comboBoxDataType.SelectedIndex = 0;

            //Read of input overide
            if (_data.Params.ContainsValue("IN.PADS")) {
                _inputs = _data.Params.GetValueS32("IN.PADS");
                _outputs = _data.Params.GetValueS32("OUT.PADS");
                // Setting Value raises ValueChanged only when the value differs from the current
                // one. That handler then resets both _inputs and _outputs to this number. A stored
                // value outside 2..16 makes NumericUpDown throw.
                numericUpDownInputs.Value = _outputs;
            }
            // OUT.PADS is read on its own, so it also applies when IN.PADS is absent.
            if (_data.Params.ContainsValue("OUT.PADS")) {
                _outputs = _data.Params.GetValueS32("OUT.PADS");
            }

            //Check inputs
            if(_inputs > 0) {
                // Any connected pad clears _inputUndef, and any unconnected pad sets _inputError.
                // The two flags can both end up set.
                for (int ind = 0; ind < _inputs; ind++) {
                    // Asks the block's node for the variable wired to pad ind. Null means that pad
                    // is unconnected.
                    PointVariable pointVar = _data.Node.GetInputNodeVariable(ind);
                    if (pointVar != null) {
                        _inputUndef = false;
                        // Added in pad order, so the list index matches the pad only while no
                        // earlier pad is missing.
                        _variables.Add(pointVar);

                        // Keeps the largest decimal places among the inputs for non-floating
                        // types. For example, inputs with 1 and 3 places give the threshold 3
                        // decimals.
                        if (nMax < pointVar.ValueDecimalPlaces) { nMax = pointVar.ValueDecimalPlaces; }
                        // Only non-empty units are compared. Two different units set
                        // _inputUnitError, and the unit label then shows the default unit.
                        if (pointVar.ValueUnit != null && pointVar.ValueUnit != String.Empty) {
                            if (unit == null) {
                                unit = pointVar.ValueUnit;
                            }
                            else if (unit != pointVar.ValueUnit) {
                                //we have several units
                                _inputUnitError = true;
                            }
                        }
                    }
                    else _inputError = true;
                }
            }

            //Validate
            groupBoxValue.Enabled = !_inputUndef;

            if (_selectedDataType != null) {
                //Float => (5)
                this.comboBoxDataType.SelectedItem = _selectedDataType;
                if (_selectedDataType.IsFloating) {
                    numericUpDownThreshold.DecimalPlaces = 5;
                }
                else {
                    // Example: an integer type with inputs showing 0 and 2 decimals gives the
                    // threshold 2 decimals. With no inputs connected it gets 0.
                    numericUpDownThreshold.DecimalPlaces = nMax;
                }
            }
            else {
                // No type was found, so stop ignoring changes and let the user's next pick be
                // taken.
                _ignoreTypeChange = false;
                if (!_inputError && !_inputUndef) {
                    // The missing-type error is shown only when every input is connected.
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
            }

            //Values overide
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0)) {
                // The stored value must lie within ±999999999, or NumericUpDown throws.
                // DecimalPlaces is set above so the value displays at that precision.
                numericUpDownThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }

            //the unit
            if (_inputUnitError) {
                // With mixed units, no single unit applies to the threshold, so the default unit
                // text is shown instead.
                labelUnitThreshold.Text = Resources.DefaultUnit;
            }
            else { labelUnitThreshold.Text = unit;}
        }

        /// <summary>
        /// Write Data from Form to the block data params.
        /// </summary>
        private void writeData() {
            // Pads are set first, from the counts last chosen in numericUpDownInputs or read in
            // readData. Inputs and outputs are equal after any edit.
            _data.SetViewerControlPads(_inputs, _outputs);

            // The start condition is stored as the combo's position, so it depends on
            // PopulateStartConditionCombo keeping the same order each time.
            _data.Params.SetValueS32("PROCESS.CONDITION", comboBoxStartCondition.SelectedIndex);
            _data.Params.SetValueS32("IN.PADS", _inputs);
            _data.Params.SetValueS32("OUT.PADS", _outputs);

            //Update Label (managed separately in the form)
            _data.SetViewerLabel(textBoxLabel.Text);

            // Undefined inputs take precedence over unconnected ones. In both cases the block is
            // disabled, and the type and threshold parameters are left as they were.
            if (_inputUndef) {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", false);
                _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);
                // The second display line tells the states apart: UNDEF here, ERR for an
                // unconnected pad, and the threshold otherwise.
                _data.SetViewerControlLine2("UNDEF");
            }
            else if (_inputError) {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", false);
                _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);
                _data.SetViewerControlLine2("ERR");
            }
            else {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", true);
                _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", true);

                // The second display line shows the threshold, for example ">10.5".
                _data.SetViewerControlLine2(">" + numericUpDownThreshold.Value.ToString());
                // The type is stored by its label, the same text readData passes to GetPointType
                // when the form next opens.
                if (_selectedDataType != null) { _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label); }
                else { _data.Params.SetValue("PROCESS.PRM.TYPE", (string)null); }
                // The threshold is stored at index 0 of PROCESS.PRM.VAL, the slot readData reads
                // back.
                _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownThreshold.Value);
            }
        }
        
        #region Event Handlers

        /// <summary>
        /// Cancel Changes to Block
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e) {
            // Clearing _data before Close keeps any later Apply path from writing, so the block
            // stays as it was.
            _data = null;
            this.Close();
        }

        /// <summary>
        /// Apply Changes to Block
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e) {
            // Guards against a form built with null data, or one already applied or cancelled.
            if (_data != null) {
                // Runs before writeData, so the saved context sees the block before this dialog's
                // changes.
                WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                // Clearing _data marks the edit as finished. Cancel clears it without writing
                // anything.
                _data = null;
            }
            this.Close();
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        private void ProcessMatrixDeltaAverageForm_FormClosed(object sender, FormClosedEventArgs e) {
            // Drops the references once the dialog closes. _variables is null afterwards, so
            // nothing may use it after FormClosed.
            if (_document != null) { _document = null; }
            _data = null;
            _selectedDataType = null;
            _variables.Clear();
            _variables = null;
        }

        /// <summary>
        /// Thershold change, update the function diagram
        /// </summary>
        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e) {
            // Keeps the footer text in step with each threshold change, including the one readData
            // makes when it loads a stored value.
            updateFunctionLabel();
        }

        /// <summary>
        /// Slope change, update the function diagram
        /// </summary>
        private void numericUpDownSlope_ValueChanged(object sender, EventArgs e) {
            updateFunctionLabel();
        }

        /// <summary>
        /// Update the foot label explaining the function.
        /// </summary>
        private void updateFunctionLabel() {
            // The footer is built from the threshold and whatever the unit label holds at the
            // time. Example: threshold 10.5 and unit bar give " > 10.5 bar".
            StringBuilder sb = new StringBuilder();
            sb.Append(" > " + numericUpDownThreshold.Value.ToString());
            if (labelUnitThreshold.Text != null) { sb.Append(" " + labelUnitThreshold.Text); }
            labelFunction.Text = sb.ToString();
        }

        /// <summary>
        /// Change the Data Type Combo Box
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e) {
            if (_ignoreTypeChange) {
                _ignoreTypeChange = false;
                return;
            }
            ComboBox cb = (ComboBox)sender;
            // An index of -1 means no item is selected. The type is then cleared, and writeData
            // stores it as null.
            if (cb.SelectedIndex == -1) {
                _selectedDataType = null;
                return;
            }
            // The combo's items are assumed to be PointDataType objects. Any other item type makes
            // this cast throw.
            _selectedDataType = (PointDataType)cb.SelectedItem;
        }

        /// <summary>
        /// Inputs change count change
        /// </summary>
        private void numericUpDownInputs_ValueChanged(object sender, EventArgs e) {
            NumericUpDown numeric = (NumericUpDown)sender;
            // Inputs and outputs are always kept equal here, within the designer range 2..16.
            _inputs = (int)numericUpDownInputs.Value;
            _outputs = _inputs;
        }

        /// <summary>
        /// Validate the block label
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e) {
            TextBox textBox = (TextBox)sender;

            // The label is made XML-safe before the uniqueness check. A label already in use
            // reverts to the block's stored label, and MaxLength keeps it to 7 characters.
            string safeXml = DataHelper.SafeXMLString(textBox.Text);
            // validate the new block label - must be unique
            if (!_document.IsNotAssignedDataLabel(safeXml)) {
                // Reverting to the stored label keeps the text box in line with the block when the
                // typed label is rejected.
                textBox.Text = _data.Label;
            }
            else {
                textBox.Text = safeXml;
            }
        }

        /// <summary>
        /// Show help file
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e) {
            // In assert mode, prints the help identifier built from the form name.
            if (WorkspaceManager.DEF_ASSERT_MODE) { Console.WriteLine("IDH_" + this.Name.ToUpper()); }
            // Help opens only when a help file path is set, and always at this form's fixed topic
            // id.
            if (WorkspaceManager.HELP_FILE_PATH != null) { Help.ShowHelp(this, WorkspaceManager.HELP_FILE_PATH, HelpNavigator.TopicId, "1409"); }
        }

        #endregion

        #region UI Designer Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components owns the ErrorProvider created in InitializeComponent, so disposing it
            // also releases that provider.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessMatrixDeltaAverageForm));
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
            this.buttonCancel.Location = new System.Drawing.Point(357, 290);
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
            this.buttonApply.Location = new System.Drawing.Point(276, 290);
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
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 290);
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
            this.labelDescription.Location = new System.Drawing.Point(282, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(150, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Absolute Average Delta Matrix";
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunction.Location = new System.Drawing.Point(165, 57);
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
            this.groupBoxValue.Size = new System.Drawing.Size(420, 118);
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
            this.pictureBoxTrue.Location = new System.Drawing.Point(16, 54);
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
            this.labelFunctionAverage.Location = new System.Drawing.Point(38, 53);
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
            this.labelInputs.Size = new System.Drawing.Size(128, 13);
            this.labelInputs.TabIndex = 201;
            this.labelInputs.Text = "Function Inputs / Outputs";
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
            // ProcessMatrixDeltaAverageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 325);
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
            this.Name = "ProcessMatrixDeltaAverageForm";
            this.Text = "ProcessMatrixDeltaAverageForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessMatrixDeltaAverageForm_FormClosed);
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
