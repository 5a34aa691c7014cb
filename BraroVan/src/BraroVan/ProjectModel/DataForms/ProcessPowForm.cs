/*
 * Edits one graph process node in a fixed-size dialog. The constructor builds the controls, then
 * readData copies into them the node's label, its two input variables, a preset data type and any
 * stored threshold. While the dialog is open, a new type selection is checked against the inputs,
 * a new threshold rebuilds the preview label, and leaving the label box checks the new name. Apply
 * issues a project command and then writeData stores the enable flag, type and threshold in the
 * node's params. Cancel drops the node without writing, and FormClosed releases the project, node
 * and variable references.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.DataForms
{
    public class ProcessPowForm : Form
    {
        private ProjectManager _project;
        /// <summary>
        /// Node being edited; it becomes null after Apply, Cancel or close, and is the object
        /// writeData changes.
        /// </summary>
        private GraphNodeProcessControlData _data;
        /// <summary>
        /// Type the inputs are checked against; it starts as the preset from readData and then
        /// follows the combo selection.
        /// </summary>
        private PointDataType _selectedDataType;
        /// <summary>
        /// Input variables 0 and 1 of the node; either is null when the node has no variable at
        /// that input.
        /// </summary>
        private PointVariable _variable1;
        private PointVariable _variable2;
        /// <summary>
        /// Set when at least one of the two inputs is missing.
        /// </summary>
        private Boolean _inputError;
        /// <summary>
        /// Stays true only when both inputs are missing; writeData tests it before _inputError, so
        /// two missing inputs write UNDEF and one missing input writes ERR.
        /// </summary>
        private Boolean _inputUndef = true;
        /// <summary>
        /// Makes the handler swallow one SelectedIndexChanged so that readData's own selection does
        /// not replace the preset type; the handler or readData clears it.
        /// </summary>
        private Boolean _ignoreTypeChange = true;

        private IContainer components;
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
        private Label labelFunctionVariable2;
        private Label labelFunctionVariable1;
        private Label labelFunctionComparer;

        /// <summary>
        /// With a null data object readData is skipped, the controls keep their designer defaults
        /// and Apply only closes the dialog.
        /// </summary>
        public ProcessPowForm(ProjectManager project, GraphNodeProcessControlData data)
        {
            InitializeComponent();
            _project = project;
            _data = data;
            if (_data != null)
            {
                this.readData();
            }
        }

        // Read data
        // 
        private void readData()
        {
            // Becomes the larger of the inputs' ValueDecimalPlaces, e.g. 2 and 3 give 3; it is
            // used only for non-floating types.
            int decimalPlaces = 0;

            textBoxLabel.Text = _data.Label;
            this.Text = _data.Label + " " + _data.ShortDescription;

            _data.Function.PopulateInterfacesCombo(comboBoxDataType);
            // Preset type; it is null when the point model has no F32 type.
            _selectedDataType = _project.PointModel.GetPointType("F32");
            comboBoxDataType.SelectedIndex = 0;

            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);

            if (_variable1 != null)
            {
                _inputUndef = false;
                labelFunctionVariable1.Text = _variable1.Label;
                if (decimalPlaces < _variable1.ValueDecimalPlaces)
                    decimalPlaces = _variable1.ValueDecimalPlaces;
            }
            else
            {
                _inputError = true;
            }

            if (_variable2 != null)
            {
                _inputUndef = false;
                labelFunctionVariable2.Text = _variable2.Label;
                if (decimalPlaces < _variable2.ValueDecimalPlaces)
                    decimalPlaces = _variable2.ValueDecimalPlaces;
            }
            else
            {
                _inputError = true;
            }

            // The value group is disabled only when both inputs are missing.
            groupBoxValue.Enabled = !_inputUndef;

            // Equal units show once, e.g. kW and kW give kW; different units are joined, e.g. V
            // and A give V÷A.
            if (_variable1 != null && _variable2 != null)
            {
                if (_variable1.ValueUnit == _variable2.ValueUnit)
                {
                    labelUnitThreshold.Text = _variable1.ValueUnit;
                }
                else
                {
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

            if (_selectedDataType != null)
            {
                comboBoxDataType.SelectedItem = _selectedDataType;
                if (_selectedDataType.IsFloating)
                    numericUpDownThreshold.DecimalPlaces = 5;
                else
                    numericUpDownThreshold.DecimalPlaces = decimalPlaces;
            }
            else
            {
                // With no preset type, the next selection must count, and the type error is shown
                // only if the inputs are not already in error.
                _ignoreTypeChange = false;
                if (!_inputError && !_inputUndef)
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
            }

            // The stored threshold is loaded only if present, and it must lie within the designer
            // range of ±999,999,999.
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
            {
                this.numericUpDownThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }

            // Called explicitly because ValueChanged does not fire when no threshold was loaded or
            // the value did not change.
            this.updateFunctionLabel();
        }

        // Update data type and its limits
        //
        private void updateDataType()
        {
            // Clears the combo error only when every present input's DataType IsConvertibleTo the
            // selected type, and with no inputs the error always shows. Unlike readData, a single
            // present input's decimal places are taken directly. A null selection changes nothing.
            if (_selectedDataType != null)
            {
                int decimalPlaces = 0;

                if (_variable1 != null && _variable2 != null)
                {
                    if (_variable1.ValueDecimalPlaces > decimalPlaces)
                        decimalPlaces = _variable1.ValueDecimalPlaces;
                    if (_variable2.ValueDecimalPlaces > decimalPlaces)
                        decimalPlaces = _variable2.ValueDecimalPlaces;

                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType) && _variable2.DataType.IsConvertibleTo(_selectedDataType))
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    else
                        errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
                else if (_variable1 != null)
                {
                    decimalPlaces = _variable1.ValueDecimalPlaces;

                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType))
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    else
                        errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
                else if (_variable2 != null)
                {
                    decimalPlaces = _variable2.ValueDecimalPlaces;

                    if (_variable2.DataType.IsConvertibleTo(_selectedDataType))
                        errorProviderValidate.SetError(comboBoxDataType, null);
                    else
                        errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }

                // Floating types always get 5 decimals, whatever the inputs use.
                if (_selectedDataType.IsFloating)
                    numericUpDownThreshold.DecimalPlaces = 5;
                else
                    numericUpDownThreshold.DecimalPlaces = decimalPlaces;
            }
        }

        // Write data
        // 
        private void writeData()
        {
            // The label is saved even when the node ends up disabled.
            _data.SetViewerLabel(textBoxLabel.Text);

            // An UNDEF or ERR node is disabled and returns early, so the type and threshold params
            // keep their old values.
            if (_inputUndef)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
                return;
            }

            if (_inputError)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("ERR");
                return;
            }

            _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
            _data.SetViewerControlLine2(">" + numericUpDownThreshold.Value.ToString());

            // A null type is written explicitly so that the param no longer holds an earlier type
            // label.
            if (_selectedDataType != null)
                _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
            else
                _data.Params.SetValue("PROCESS.PRM.TYPE", (String)null);

            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, this.numericUpDownThreshold.Value);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing _data first means no write can reach the node after Cancel.
            _data = null;
            this.Close();
        }

        /// <summary>
        /// The project is marked modified and the command is issued before writeData changes the
        /// node; _data is then cleared so the node is not touched again.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                _project.IsModified = true;
                _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);
                this.writeData();
                _data = null;
            }
            this.Close();
        }

        private void ProcessPowForm_FormClosed(object sender, FormClosedEventArgs e)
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
            this.updateFunctionLabel();
        }

        // Update string shown by function label
        private void updateFunctionLabel()
        {
            // Builds the preview text, e.g. "> 12.5 kW" when the threshold is 12.5 and the unit
            // label reads kW.
            StringBuilder labelBuilder = new StringBuilder();
            labelBuilder.Append("> " + this.numericUpDownThreshold.Value.ToString());
            if (this.labelUnitThreshold.Text != null)
            {
                labelBuilder.Append(" " + this.labelUnitThreshold.Text);
            }
            this.labelFunction.Text = labelBuilder.ToString();
        }

        /// <summary>
        /// Stores the selected type, or null when nothing is selected, and revalidates it through
        /// updateDataType.
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }
            
            ComboBox ctrl = (ComboBox)sender;
            if (ctrl.SelectedIndex == -1)
                _selectedDataType = null;
            else
                _selectedDataType = (PointDataType)ctrl.SelectedItem;
            this.updateDataType();
        }

        /// <summary>
        /// Sanitizes the typed label with SafeXMLString. If the project reports the label as
        /// already assigned, the node's current label is restored. Nothing reaches the node until
        /// Apply.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox ctrl = (TextBox)sender;
            String s = DataHelper.SafeXMLString(ctrl.Text);
            if (!_project.IsNotAssignedDataLabel(s))
            {
                ctrl.Text = _data.Label;
                return;
            }
            ctrl.Text = s;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help is shown only when the project has a help file path.
            if (_project.HelpFilePath != null)
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1410");
        }

        /// <summary>
        /// Disposes the designer container, which holds the error provider.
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
        /// Designer layout. The threshold is bounded to ±999,999,999, with the minimum built from
        /// the decimal sign flag. The label box takes at most 7 characters, and the DropDownList
        /// style means only listed types can be chosen. The event handlers used above are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.pictureBoxTrue = new System.Windows.Forms.PictureBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelFunctionVariable2 = new System.Windows.Forms.Label();
            this.labelFunctionVariable1 = new System.Windows.Forms.Label();
            this.labelFunctionComparer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(357, 179);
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
            this.buttonApply.Location = new System.Drawing.Point(276, 179);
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
            this.buttonShowHelp.Image = Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 179);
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
            this.textBoxLabel.Text = "FC";
            this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(214, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(202, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Configure Power Compare function Event";
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunction.Location = new System.Drawing.Point(310, 59);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(53, 13);
            this.labelFunction.TabIndex = 183;
            this.labelFunction.Text = "> UNDEF";
            // 
            // numericUpDownThreshold
            // 
            this.numericUpDownThreshold.DecimalPlaces = 3;
            this.numericUpDownThreshold.Location = new System.Drawing.Point(222, 50);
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
            this.labelUnitThreshold.Location = new System.Drawing.Point(348, 52);
            this.labelUnitThreshold.Name = "labelUnitThreshold";
            this.labelUnitThreshold.Size = new System.Drawing.Size(26, 13);
            this.labelUnitThreshold.TabIndex = 187;
            this.labelUnitThreshold.Text = "Unit";
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(32, 52);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(85, 13);
            this.labelThreshold.TabIndex = 185;
            this.labelThreshold.Text = "Event Threshold";
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Controls.Add(this.comboBoxDataType);
            this.groupBoxValue.Controls.Add(this.labelDataType);
            this.groupBoxValue.Controls.Add(this.labelThreshold);
            this.groupBoxValue.Controls.Add(this.labelUnitThreshold);
            this.groupBoxValue.Controls.Add(this.numericUpDownThreshold);
            this.groupBoxValue.Location = new System.Drawing.Point(12, 89);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(420, 84);
            this.groupBoxValue.TabIndex = 192;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "Compare Function";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new System.Drawing.Point(222, 23);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxDataType.TabIndex = 198;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(32, 26);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(57, 13);
            this.labelDataType.TabIndex = 197;
            this.labelDataType.Text = "Data Type";
            // 
            // pictureBoxTrue
            // 
            this.pictureBoxTrue.Image = Properties.Resources.ButtonTrueIcon;
            this.pictureBoxTrue.InitialImage = null;
            this.pictureBoxTrue.Location = new System.Drawing.Point(16, 57);
            this.pictureBoxTrue.Name = "pictureBoxTrue";
            this.pictureBoxTrue.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxTrue.TabIndex = 194;
            this.pictureBoxTrue.TabStop = false;
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelFunctionVariable2
            // 
            this.labelFunctionVariable2.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionVariable2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariable2.Location = new System.Drawing.Point(183, 55);
            this.labelFunctionVariable2.Name = "labelFunctionVariable2";
            this.labelFunctionVariable2.Size = new System.Drawing.Size(121, 21);
            this.labelFunctionVariable2.TabIndex = 200;
            this.labelFunctionVariable2.Text = "UNDEF";
            this.labelFunctionVariable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFunctionVariable1
            // 
            this.labelFunctionVariable1.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionVariable1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariable1.Location = new System.Drawing.Point(38, 55);
            this.labelFunctionVariable1.Name = "labelFunctionVariable1";
            this.labelFunctionVariable1.Size = new System.Drawing.Size(121, 21);
            this.labelFunctionVariable1.TabIndex = 199;
            this.labelFunctionVariable1.Text = "UNDEF";
            this.labelFunctionVariable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFunctionComparer
            // 
            this.labelFunctionComparer.AutoSize = true;
            this.labelFunctionComparer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionComparer.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionComparer.Location = new System.Drawing.Point(165, 59);
            this.labelFunctionComparer.Name = "labelFunctionComparer";
            this.labelFunctionComparer.Size = new System.Drawing.Size(12, 13);
            this.labelFunctionComparer.TabIndex = 202;
            this.labelFunctionComparer.Text = "x";
            // 
            // ProcessPowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 214);
            this.Controls.Add(this.labelFunctionComparer);
            this.Controls.Add(this.labelFunctionVariable2);
            this.Controls.Add(this.labelFunctionVariable1);
            this.Controls.Add(this.pictureBoxTrue);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.labelFunction);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProcessPowForm";
            this.Text = "ProcessPowForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessPowForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
