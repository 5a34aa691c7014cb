/*
 * Edits one threshold-with-hysteresis process node in a dialog. The constructor calls readData,
 * which copies the node's label and its PROCESS.PRM.* parameters into the controls and picks the
 * input variable and data type. While the user edits, the event handlers call updateFunctionLabel
 * and updateDataType to refresh the on/off preview labels, the decimal places and the type error.
 * Apply calls DoCommand and then writeData, which stores the controls back into the same parameter
 * keys. Cancel writes nothing. The fields _variable1, _selectedDataType and the three flags are
 * the state shared by these methods.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using BraroVan.Properties;


#endregion

namespace BraroVan.ProjectModel.DataForms
{
	/// <summary>
	/// Summary description for ProcessThresholdForm.
	/// </summary>
    public class ProcessThresholdForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Owns the error provider created in InitializeComponent, so Dispose releases it through
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelFunctionOn;
        private System.Windows.Forms.Label labelDelta;
        private System.Windows.Forms.Label labelUnitDelta;
        private System.Windows.Forms.NumericUpDown numericUpDownThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownDelta;
        private System.Windows.Forms.Label labelUnitThreshold;
        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.GroupBox groupBoxValue;
        private System.Windows.Forms.CheckBox checkBoxLess;
        private System.Windows.Forms.Label labelFunctionOff;
        private System.Windows.Forms.PictureBox pictureBoxTrue;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelFunctionVariableOff;
        private System.Windows.Forms.Label labelFunctionVariableOn;

        /// <summary>
        /// The node being edited; null after Cancel, Apply or close, and every later use checks for
        /// it or runs before that point.
        /// </summary>
        private ProjectManager _project = null;
        private GraphNodeProcessControlData _data = null;
        private PointDataType _selectedDataType = null;
        /// <summary>
        /// The input variable whose label, unit, type and decimal places drive the preview labels
        /// and the type check; null means the input is undefined.
        /// </summary>
        private PointVariable _variable1 = null;
        /// <summary>
        /// Read together with _inputUndef by writeData to choose between the UNDEF, ERROR and
        /// enabled outcomes.
        /// </summary>
        private bool _inputError = false;
        /// <summary>
        /// Starts true and is cleared only when readData finds an input variable; while it is true,
        /// writeData disables the process and shows UNDEF.
        /// </summary>
        private bool _inputUndef = true;
        /// <summary>
        /// Starts true so that the first SelectedIndexChanged raised by the combo is swallowed and
        /// does not run updateDataType during loading.
        /// </summary>
        private bool _ignoreTypeChange = true;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelFunctionOn = new System.Windows.Forms.Label();
            this.labelDelta = new System.Windows.Forms.Label();
            this.labelUnitDelta = new System.Windows.Forms.Label();
            this.numericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDelta = new System.Windows.Forms.NumericUpDown();
            this.labelUnitThreshold = new System.Windows.Forms.Label();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.groupBoxValue = new System.Windows.Forms.GroupBox();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.checkBoxLess = new System.Windows.Forms.CheckBox();
            this.labelFunctionOff = new System.Windows.Forms.Label();
            this.pictureBoxTrue = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelFunctionVariableOff = new System.Windows.Forms.Label();
            this.labelFunctionVariableOn = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.Location = new System.Drawing.Point(357, 236);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonApply.Location = new System.Drawing.Point(276, 236);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 4;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 236);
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
            this.labelDescription.Location = new System.Drawing.Point(308, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(124, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Threshold with Hystersis ";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFunctionOn
            // 
            this.labelFunctionOn.AutoSize = true;
            this.labelFunctionOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionOn.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionOn.Location = new System.Drawing.Point(244, 56);
            this.labelFunctionOn.Name = "labelFunctionOn";
            this.labelFunctionOn.Size = new System.Drawing.Size(53, 13);
            this.labelFunctionOn.TabIndex = 183;
            this.labelFunctionOn.Text = "> UNDEF";
            // 
            // labelDelta
            // 
            this.labelDelta.AutoSize = true;
            this.labelDelta.Location = new System.Drawing.Point(32, 78);
            this.labelDelta.Name = "labelDelta";
            this.labelDelta.Size = new System.Drawing.Size(55, 13);
            this.labelDelta.TabIndex = 189;
            this.labelDelta.Text = "Hysteresis";
            // 
            // labelUnitDelta
            // 
            this.labelUnitDelta.AutoSize = true;
            this.labelUnitDelta.Location = new System.Drawing.Point(348, 78);
            this.labelUnitDelta.Name = "labelUnitDelta";
            this.labelUnitDelta.Size = new System.Drawing.Size(26, 13);
            this.labelUnitDelta.TabIndex = 190;
            this.labelUnitDelta.Text = "Unit";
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
            // numericUpDownDelta
            // 
            this.numericUpDownDelta.DecimalPlaces = 3;
            this.numericUpDownDelta.Location = new System.Drawing.Point(222, 76);
            this.numericUpDownDelta.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownDelta.Name = "numericUpDownDelta";
            this.numericUpDownDelta.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownDelta.TabIndex = 191;
            this.numericUpDownDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDelta.ValueChanged += new System.EventHandler(this.numericUpDownDelta_ValueChanged);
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
            this.groupBoxValue.Controls.Add(this.checkBoxLess);
            this.groupBoxValue.Controls.Add(this.labelThreshold);
            this.groupBoxValue.Controls.Add(this.labelUnitThreshold);
            this.groupBoxValue.Controls.Add(this.numericUpDownDelta);
            this.groupBoxValue.Controls.Add(this.numericUpDownThreshold);
            this.groupBoxValue.Controls.Add(this.labelUnitDelta);
            this.groupBoxValue.Controls.Add(this.labelDelta);
            this.groupBoxValue.Location = new System.Drawing.Point(12, 116);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(420, 114);
            this.groupBoxValue.TabIndex = 192;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "Threshold Function";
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
            // checkBoxLess
            // 
            this.checkBoxLess.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLess.AutoSize = true;
            this.checkBoxLess.Location = new System.Drawing.Point(144, 47);
            this.checkBoxLess.Name = "checkBoxLess";
            this.checkBoxLess.Size = new System.Drawing.Size(23, 23);
            this.checkBoxLess.TabIndex = 193;
            this.checkBoxLess.Text = ">";
            this.checkBoxLess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxLess.UseVisualStyleBackColor = true;
            this.checkBoxLess.CheckedChanged += new System.EventHandler(this.checkBoxLess_CheckedChanged);
            // 
            // labelFunctionOff
            // 
            this.labelFunctionOff.AutoSize = true;
            this.labelFunctionOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionOff.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionOff.Location = new System.Drawing.Point(244, 82);
            this.labelFunctionOff.Name = "labelFunctionOff";
            this.labelFunctionOff.Size = new System.Drawing.Size(53, 13);
            this.labelFunctionOff.TabIndex = 193;
            this.labelFunctionOff.Text = "< UNDEF";
            // 
            // pictureBoxTrue
            // 
            this.pictureBoxTrue.Image = global::BraroVan.Properties.Resources.ButtonTrueIcon;
            this.pictureBoxTrue.InitialImage = null;
            this.pictureBoxTrue.Location = new System.Drawing.Point(16, 56);
            this.pictureBoxTrue.Name = "pictureBoxTrue";
            this.pictureBoxTrue.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxTrue.TabIndex = 194;
            this.pictureBoxTrue.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BraroVan.Properties.Resources.ButtonFalseIcon;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(16, 82);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 195;
            this.pictureBox1.TabStop = false;
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelFunctionVariableOff
            // 
            this.labelFunctionVariableOff.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariableOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionVariableOff.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariableOff.Location = new System.Drawing.Point(38, 78);
            this.labelFunctionVariableOff.Name = "labelFunctionVariableOff";
            this.labelFunctionVariableOff.Size = new System.Drawing.Size(200, 21);
            this.labelFunctionVariableOff.TabIndex = 199;
            this.labelFunctionVariableOff.Text = "UNDEF";
            this.labelFunctionVariableOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFunctionVariableOn
            // 
            this.labelFunctionVariableOn.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariableOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionVariableOn.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariableOn.Location = new System.Drawing.Point(38, 52);
            this.labelFunctionVariableOn.Name = "labelFunctionVariableOn";
            this.labelFunctionVariableOn.Size = new System.Drawing.Size(200, 21);
            this.labelFunctionVariableOn.TabIndex = 198;
            this.labelFunctionVariableOn.Text = "UNDEF";
            this.labelFunctionVariableOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProcessThresholdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 271);
            this.Controls.Add(this.labelFunctionVariableOff);
            this.Controls.Add(this.labelFunctionVariableOn);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBoxTrue);
            this.Controls.Add(this.labelFunctionOff);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.labelFunctionOn);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProcessThresholdForm";
            this.Text = "ProcessThresholdForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessThresholdForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Public methods
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessThresholdForm"/> class.
        /// </summary>
        public ProcessThresholdForm(ProjectManager project, GraphNodeProcessControlData data, PointVariable variable = null)
		{
			// Must run before readData, which writes into the controls it creates.
			InitializeComponent();
			_project = project;
			_data = data;
            // The passed variable is only a fallback: readData overwrites _variable1 whenever the
            // node is attached, even with null.
            if (variable != null)
            {
                _variable1 = variable;
            }

			// Without data, the controls keep their designer defaults and Apply writes nothing.
			if (_data != null) readData();
		}
        #endregion

		#region Private methods
        /// <summary>
        /// Reads the data.
        /// </summary>
		private void readData() 
		{
			textBoxLabel.Text = _data.Label;
			this.Text = _data.Label+" "+_data.ShortDescription;

            // The combo must be filled before SelectedItem is set further down, or the stored type
            // could not be selected.
            _data.Function.PopulateInterfacesCombo(comboBoxDataType);

            // select data type from param
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                // A type stored in the params takes precedence over the variable's own type, but
                // only while it passes the convertibility check below.
                _selectedDataType = _project.PointModel.GetPointType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            }

            // look for input variable
            if (_data.Node != null) _variable1 = _data.Node.GetInputNodeVariable(0);

            // process variables
            if (_variable1 != null)
            {
                groupBoxValue.Enabled = true;
                labelFunctionVariableOff.Text = _variable1.Label;
                labelFunctionVariableOn.Text = _variable1.Label;

                _inputUndef = false;
                labelUnitThreshold.Text = _variable1.ValueUnit;
                labelUnitDelta.Text = _variable1.ValueUnit;

                // select type from param or from variable
                if (_selectedDataType == null)
                {
                    _selectedDataType = _variable1.DataType;
                }
                else
                {
                    // Example: if the stored type cannot be converted from the variable's type, it
                    // is dropped, the combo stays unselected and the type error is shown.
                    if (!_variable1.DataType.IsConvertibleTo(_selectedDataType))
                    {
                        _selectedDataType = null;
                    }
                }
            }
            else
            {
                groupBoxValue.Enabled = false;
            }

            // set selected type
            if(_selectedDataType!=null)
            {
                // Setting the item raises SelectedIndexChanged, which _ignoreTypeChange absorbs so
                // this load-time change is not treated as a user choice.
                comboBoxDataType.SelectedItem = _selectedDataType;

                // Floating types always get 5 decimals; other types take the variable's places,
                // and without a variable the designer's 3 are kept.
                if (_selectedDataType.IsFloating)
                {
                    numericUpDownThreshold.DecimalPlaces = 5;
                    numericUpDownDelta.DecimalPlaces = 5;
                }
                else
                {
                    if (_variable1 != null)
                    {
                        numericUpDownThreshold.DecimalPlaces = _variable1.ValueDecimalPlaces;
                        numericUpDownDelta.DecimalPlaces = _variable1.ValueDecimalPlaces;
                    }
                }
            }
            else
            {
                // No selection event will be raised here, so the flag is cleared and the user's
                // first real choice is handled by updateDataType.
                _ignoreTypeChange = false;
                if (!_inputError && !_inputUndef)
                {
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
            }
            
            // set option
            if (_data.Params.ContainsValue("PROCESS.PRM.OPT"))
            {
                // OPT 1 means the "<" direction; changing Checked renames the button and refreshes
                // the preview through checkBoxLess_CheckedChanged.
                checkBoxLess.Checked = (_data.Params.GetValueU32("PROCESS.PRM.OPT") == 1);
            }

            // set threshold
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
            {
                // Index 0 of PROCESS.PRM.VAL is the threshold. NumericUpDown throws
                // ArgumentOutOfRangeException for a value outside Minimum..Maximum, and the delta
                // control below keeps the default Minimum of 0.
                numericUpDownThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }

            // set delta
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 1))
            {
                numericUpDownDelta.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 1);
            }

            // Refreshes the preview in case none of the settings above raised a change event.
            updateFunctionLabel();
		}

        /// <summary>
        /// Runs after a user type choice. It recomputes the type error and the decimal places. A
        /// null type changes nothing, so any earlier error stays visible.
        /// </summary>
        private void updateDataType()
        {
            if (_selectedDataType != null)
            {
                int decimalPlaces = 0;

                if (_variable1 != null)
                {
                    // decimalPlaces starts at 0 and takes the variable's count when that is
                    // larger. Example: an integral type with a 2-place variable gives 2, and with
                    // no variable it gives 0.
                    if (_variable1.ValueDecimalPlaces > decimalPlaces) decimalPlaces = _variable1.ValueDecimalPlaces;

                    // update error provider
                    if (_variable1.DataType.IsConvertibleTo(_selectedDataType))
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
                    // Without an input variable, any type the user chooses is flagged.
                    errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
                }
                
                if (_selectedDataType.IsFloating)
                {
                    numericUpDownThreshold.DecimalPlaces = 5;
                    numericUpDownDelta.DecimalPlaces = 5;
                }
                else
                {
                    numericUpDownThreshold.DecimalPlaces = decimalPlaces;
                    numericUpDownDelta.DecimalPlaces = decimalPlaces;
                }
            }
        }

        /// <summary>
        /// Saves the data.
        /// </summary>
        private void writeData()
        {
            // The label is written in every state, even when the process ends up disabled.
            _data.SetViewerLabel(textBoxLabel.Text);

            // Exactly one of three outcomes is written. UNDEF and ERROR disable the process and
            // leave the stored type, option and values unchanged. Only the valid case enables it
            // and saves them.
            if (_inputUndef)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
            }
            else
            {
                if (_inputError)
                {
                    _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                    _data.SetViewerControlLine2("ERROR");
                }
                else
                {
                    _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);

                    if (checkBoxLess.Checked)
                    {
                        // Example: in "<" mode with threshold 10 and delta 2, the node's second
                        // line reads "<10 ↑ 2" and OPT is stored as 1.
                        _data.SetViewerControlLine2("<" + numericUpDownThreshold.Value.ToString() + " ↑ " + numericUpDownDelta.Value.ToString());
                        _data.Params.SetValueU32("PROCESS.PRM.OPT", 1);
                    }
                    else
                    {
                        _data.SetViewerControlLine2(">" + numericUpDownThreshold.Value.ToString() + " ↓ " + numericUpDownDelta.Value.ToString());
                        _data.Params.SetValueU32("PROCESS.PRM.OPT", 0);
                    }

                    // data type
                    if (_selectedDataType != null)
                    {
                        // The type is saved by its Label, which readData resolves back through
                        // GetPointType.
                        _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
                    }
                    else
                    {
                        _data.Params.SetValue("PROCESS.PRM.TYPE", (string)null);
                    }

                    // threshold
                    _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownThreshold.Value);

                    // delta
                    _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 1, numericUpDownDelta.Value);
                }
            }
        }
		#endregion

        #region Event handlers
        /// <summary>
        /// Handles the Click event of the buttonCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The e.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing _data before closing guarantees that nothing is written back.
            _data = null;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the buttonApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The e.</param>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // The project is marked modified and DoCommand is given the current label before
                // writeData changes the node; _data is then cleared so the write happens once.
                _project.IsModified = true;
                _project.DoCommand(Resources.EditConfiguration + " " + _data.Label);
                writeData();
                _data = null;
            }
            this.Close();
        }

        /// <summary>
        /// Handles the Leave event of the textBoxLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The e.</param>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tmpTextBox = (TextBox)sender;
            // The typed label is passed through SafeXMLString; if the project reports it as
            // already assigned, the box reverts to the node's current label.
            string InputValue = DataHelper.SafeXMLString(tmpTextBox.Text);
            if (!_project.IsNotAssignedDataLabel(InputValue))
            {
                tmpTextBox.Text = _data.Label;
            }
            else
            {
                tmpTextBox.Text = InputValue;
            }
        }
        
        /// <summary>
        /// Handles the Click event of the buttonShowHelp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The e.</param>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Opens the fixed help topic only when the project has a help file path.
            if (_project.HelpFilePath != null) Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1404");
        }

        /// <summary>
        /// Handles the FormClosed event of the ProcessThresholdForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The e.</param>
        private void ProcessThresholdForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops every reference the form holds once it is closed, whichever button closed it.
            if (_project != null)
            {
                _project = null;
            }

            _data = null;
            _variable1 = null;
            _selectedDataType = null;
        }

        /// <summary>
        /// Handles the ValueChanged event of the numericUpDownThreshold control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Any threshold change redraws the on/off preview.
            updateFunctionLabel();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numericUpDownDelta control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numericUpDownDelta_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionLabel();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the checkBoxLess control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void checkBoxLess_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            if (tmpCheckBox.Checked)
            {
                // The button text mirrors the direction that writeData stores: "<" when checked
                // and ">" otherwise.
                tmpCheckBox.Text = "<";
            }
            else
            {
                tmpCheckBox.Text = ">";
            }

            updateFunctionLabel();
        }

        /// <summary>
        /// Updates the function label.
        /// </summary>
        private void updateFunctionLabel()
        {
            if (_variable1 != null)
            {
                if (checkBoxLess.Checked)
                {
                    // In "<" mode the output turns on below the threshold and off above threshold
                    // plus delta. Example: threshold 50 and delta 5 give "< 50" on and "> 55" off.
                    Decimal On = numericUpDownThreshold.Value;
                    Decimal Off = numericUpDownThreshold.Value + numericUpDownDelta.Value;

                    labelFunctionOn.Text = "< "+On.ToString() + " " + _variable1.ValueUnit;
                    labelFunctionOff.Text = "> " + Off.ToString() + " " + _variable1.ValueUnit;
                }
                else
                {
                    Decimal On = numericUpDownThreshold.Value;
                    // In ">" mode the off point lies below. Example: threshold 50 and delta 5 give
                    // "> 50" on and "< 45" off.
                    Decimal Off = numericUpDownThreshold.Value - numericUpDownDelta.Value;

                    labelFunctionOn.Text = "> " + On.ToString() + " " + _variable1.ValueUnit;
                    labelFunctionOff.Text = "< " + Off.ToString() + " " + _variable1.ValueUnit;
                }
            }
            else
            {
                // With no input variable there is no unit or value to show, so both labels read
                // UNDEF.
                labelFunctionOn.Text = "UNDEF";
                labelFunctionOff.Text = "UNDEF";
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxDataType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Swallows exactly one event, the load-time selection made in readData, and then lets
            // later user choices through.
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
            }
            else
            {
                ComboBox tmpCombo = (ComboBox)sender;

                // SelectedIndex is -1 when nothing is selected, which becomes a null type that
                // updateDataType ignores.
                if (tmpCombo.SelectedIndex == -1)
                {
                    _selectedDataType = null;
                }
                else
                {
                    _selectedDataType = (PointDataType)tmpCombo.SelectedItem;
                }

                updateDataType();
            }
        }
        #endregion
	}
}
