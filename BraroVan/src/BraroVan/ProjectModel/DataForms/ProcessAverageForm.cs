/*
 * Edits an average-compare process node. The constructor calls readData, which loads the node's
 * label, input-pad count, connected input variables, data type and threshold into the controls and
 * the shared fields. The user then changes the input count, data type, threshold and label. Apply
 * marks the project modified, calls DoCommand, then runs writeData to store everything back. Apply
 * and Cancel both set _data to null so writeData runs at most once, and FormClosed drops the
 * remaining references.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using System.Collections.Generic;
using BraroVan.Properties;
using System.Text;

namespace BraroVan.ProjectModel.DataForms
{ 
	/// <summary>
	/// Dialog window for editing AVERAGE configuration.
	/// </summary>
	public class ProcessAverageForm : Form
	{
		#region Private fields

		/// <summary>
		/// Disposed in Dispose; the ErrorProvider is created with this container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private ProjectManager _project;
		private GraphNodeProcessControlData _data;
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
      private PictureBox pictureBoxTrue;
      private ComboBox comboBoxDataType;
      private Label labelDataType;
      private ErrorProvider errorProviderValidate;

      /// <summary>
      /// Null means no type is chosen; in that case writeData stores a null PROCESS.PRM.TYPE.
      /// </summary>
      PointDataType _selectedDataType;
      /// <summary>
      /// Filled by readData with each connected input variable; it is cleared and dropped when the
      /// form closes.
      /// </summary>
      List<PointVariable> _variables;

      /// <summary>
      /// Starts at 2, matching the spinner's minimum. It is replaced by a stored IN.PADS value and
      /// by every spinner change.
      /// </summary>
      int _inputs = 2;
      /// <summary>
      /// Set when any pad below _inputs has no connected variable; _inputUnitError is set when two
      /// inputs report different non-empty units.
      /// </summary>
      bool _inputError;
      bool _inputUnitError;
      /// <summary>
      /// Stays true only if no pad yields a variable. It disables the value group and makes
      /// writeData mark the node UNDEF.
      /// </summary>
      bool _inputUndef = true;

      /// <summary>
      /// The first SelectedIndexChanged after construction only clears this flag and is otherwise
      /// ignored. readData also clears it when no default type is found, so the next user change is
      /// not skipped.
      /// </summary>
      bool _ignoreTypeChange = true;

      private Label labelFunctionAverage;
      private NumericUpDown numericUpDownInputs;
      private Label labelInputs;
      private GroupBox groupBox1;

      #endregion

		#region Initialization

		/// <summary>
		/// Constructor.
		/// </summary>
      public ProcessAverageForm(ProjectManager project, GraphNodeProcessControlData data)
		{
			// readData writes into the controls, so they must exist before it runs.
			InitializeComponent();

         _variables = new List<PointVariable>();
			_project = project;
			_data = data;
         // With null data the controls keep their designer defaults, and Apply only closes the
         // form.
         if (_data != null) { readData(); }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         components = new System.ComponentModel.Container();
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
         this.numericUpDownInputs = new System.Windows.Forms.NumericUpDown();
         this.labelFunctionAverage = new System.Windows.Forms.Label();
         this.labelInputs = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
         this.groupBoxValue.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputs)).BeginInit();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // buttonCancel
         // 
         this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonCancel.Location = new System.Drawing.Point(357, 264);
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
         this.buttonApply.Location = new System.Drawing.Point(276, 264);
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
         this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
         this.buttonShowHelp.Location = new System.Drawing.Point(12, 264);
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
         this.labelDescription.Location = new System.Drawing.Point(340, 24);
         this.labelDescription.Name = "labelDescription";
         this.labelDescription.Size = new System.Drawing.Size(92, 13);
         this.labelDescription.TabIndex = 0;
         this.labelDescription.Text = "Average Compare";
         // 
         // labelFunction
         // 
         this.labelFunction.AutoSize = true;
         this.labelFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
         this.labelFunction.Location = new System.Drawing.Point(165, 61);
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
         this.labelThreshold.Size = new System.Drawing.Size(97, 13);
         this.labelThreshold.TabIndex = 185;
         this.labelThreshold.Text = "Average Threshold";
         // 
         // groupBoxValue
         // 
         this.groupBoxValue.Controls.Add(this.comboBoxDataType);
         this.groupBoxValue.Controls.Add(this.labelDataType);
         this.groupBoxValue.Controls.Add(this.labelThreshold);
         this.groupBoxValue.Controls.Add(this.labelUnitThreshold);
         this.groupBoxValue.Controls.Add(this.numericUpDownThreshold);
         this.groupBoxValue.Location = new System.Drawing.Point(12, 155);
         this.groupBoxValue.Name = "groupBoxValue";
         this.groupBoxValue.Size = new System.Drawing.Size(420, 92);
         this.groupBoxValue.TabIndex = 192;
         this.groupBoxValue.TabStop = false;
         this.groupBoxValue.Text = "Average Function";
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
         this.pictureBoxTrue.Image = global::BraroVan.Properties.Resources.ButtonTrueIcon;
         this.pictureBoxTrue.InitialImage = null;
         this.pictureBoxTrue.Location = new System.Drawing.Point(16, 58);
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
         this.labelFunctionAverage.Location = new System.Drawing.Point(38, 57);
         this.labelFunctionAverage.Name = "labelFunctionAverage";
         this.labelFunctionAverage.Size = new System.Drawing.Size(121, 21);
         this.labelFunctionAverage.TabIndex = 201;
         this.labelFunctionAverage.Text = "AVG[ inputs ]";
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
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.labelInputs);
         this.groupBox1.Controls.Add(this.numericUpDownInputs);
         this.groupBox1.Location = new System.Drawing.Point(12, 89);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(420, 60);
         this.groupBox1.TabIndex = 202;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Input Variables";
         // 
         // ProcessAverageForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(444, 299);
         this.Controls.Add(this.groupBox1);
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
         this.Name = "ProcessAverageForm";
         this.Text = "ProcessAverageForm";
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessAverageForm_FormClosed);
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
         this.groupBoxValue.ResumeLayout(false);
         this.groupBoxValue.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputs)).EndInit();
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

		}
      #endregion

      #region Data Management

      /// <summary>
      /// Internal method.
      /// Read all data from node data object.
      /// </summary>
      private void readData()
      {
         // Collects the largest decimal-place count among the inputs; it is used only for
         // non-floating types.
         int decimalPoints = 0;
         // Holds the first non-empty unit found; it stays null if no input has a unit.
         string variableUnit = null;

         // Read node data.
         textBoxLabel.Text = _data.Label;
         this.Text = _data.Label + " " + _data.ShortDescription;

         // The combo is filled by the node's function; the SelectedIndex = 0 below needs at least
         // one item.
         _data.Function.PopulateInterfacesCombo(comboBoxDataType);

         // The default type is looked up by the label F32 and may be null, which leads to the
         // error branch further down.
         _selectedDataType = _project.PointModel.GetPointType("F32");
         comboBoxDataType.SelectedIndex = 0;

         if (_data.Params.ContainsValue("IN.PADS")) 
         {
            // The stored count must lie within the spinner's 2..16 range. Setting the spinner
            // raises ValueChanged, which writes the same value back to _inputs.
            _inputs = _data.Params.GetValueS32("IN.PADS");
            numericUpDownInputs.Value = _inputs;
         }

         // Load input variables.
         if (_inputs > 0) 
         {
            // Example: with 3 pads and pad 1 unconnected, pads 0 and 2 are collected, _inputUndef
            // becomes false and _inputError becomes true.
            for (int i = 0; i < _inputs; i++) 
            {
               PointVariable variable = _data.Node.GetInputNodeVariable(i);
               if (variable != null) 
               {
                  _inputUndef = false;
                  _variables.Add(variable);
                  if (decimalPoints < variable.ValueDecimalPlaces) {
                     decimalPoints = variable.ValueDecimalPlaces;
                  }

                  // Example: units V, V and empty give V; units V and A set the unit error. Inputs
                  // without a unit never cause a conflict.
                  if (variable.ValueUnit != null && variable.ValueUnit != string.Empty)
                  {
                     if (variableUnit == null) {
                        variableUnit = variable.ValueUnit;
                     }
                     else if (variableUnit != variable.ValueUnit) {
                        _inputUnitError = true;
                     }
                  }
               }
               else {
                  _inputError = true;
               }
            }
         }

         groupBoxValue.Enabled = !_inputUndef;

         if (_selectedDataType != null) 
         {
            // Selecting the item raises SelectedIndexChanged, which re-reads _selectedDataType
            // from the combo.
            comboBoxDataType.SelectedItem = _selectedDataType;

            // Set floating point max precission or variables decimal digits.
            if (_selectedDataType.IsFloating) {
               numericUpDownThreshold.DecimalPlaces = 5;
            }
            else {
               numericUpDownThreshold.DecimalPlaces = decimalPoints;
            }
         }
         else 
         {
            _ignoreTypeChange = false;
            if (!_inputError && !_inputUndef) {
               // The missing-type error is shown only when every pad is connected, because
               // otherwise the node is already UNDEF or ERR.
               errorProviderValidate.SetError(comboBoxDataType, Resources.SelectTypeError);
            }
         }

         // Set number format thresholds.
         if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0)) {
            // Only index 0 of PROCESS.PRM.VAL is used. The value must fall inside the spinner's
            // ±999999999 range.
            numericUpDownThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
         }

         // Set actual unit.
         if (_inputUnitError) {
            // When units conflict, the default unit is shown instead of picking one of them.
            labelUnitThreshold.Text = Resources.DefaultUnit;
         }
         else {
            labelUnitThreshold.Text = variableUnit;
         }
      }


      /// <summary>
      /// Internal method.
      /// Write all selection into node data object.
      /// </summary>
      private void writeData()
      {
         // Setup inputs.
         _data.SetViewerControlPads(_inputs, 1); // Set viewer matrix
         // The pad count is stored even when the node ends up UNDEF or ERR.
         _data.Params.SetValueS32("IN.PADS", _inputs);

         // Set configuration label.
         _data.SetViewerLabel(textBoxLabel.Text);

         // UNDEF is tested first, so with no connected input the node reads UNDEF even though
         // _inputError is also set. In both disabled branches the type and threshold are left
         // unwritten, so earlier stored values remain.
         if (_inputUndef)
         {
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
            // Enable control.
            _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
            _data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", true);
            _data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);

            // Example: a threshold of 1.5 shows the second viewer line as >1.5.
            _data.SetViewerControlLine2(">" + numericUpDownThreshold.Value.ToString());

            // Write data type.
            if (_selectedDataType != null) {
               _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
            }
            else {
               _data.Params.SetValue("PROCESS.PRM.TYPE", (string)null);
            }

            // Write numeric value.
            _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownThreshold.Value);
         }
      }
      #endregion

      #region Event Handlers

      /// <summary>
      /// Internal event.
      /// Button cancel clicked.
      /// </summary>
      private void buttonCancel_Click(object sender, EventArgs e)
      {
         // With _data null, a later Apply skips writeData.
         _data = null; // No action
         this.Close();
      }


      /// <summary>
      /// Internal event.
      /// Button apply clicked.
      /// </summary>
      private void buttonApply_Click(object sender, EventArgs e)
      {
         if (_data != null)
         {
            // DoCommand runs before writeData, while the node still holds its previous values.
            _project.IsModified = true;
            _project.DoCommand(Resources.EditConfiguration + " " + _data.Label);
            writeData();
            // The form can still raise events after this, so the null here stops writeData from
            // running twice.
            _data = null; // Set to null to block second exit.
         }
         
         // Everything is OK,
         this.Close();
      }

      /// <summary>
      /// Internal event.
      /// Form closed.
      /// </summary>
      private void ProcessAverageForm_FormClosed(object sender, FormClosedEventArgs e)
      {
         if (_project != null)
         {
            _project = null;
         }

         // Drops references so the closed form keeps no project or node data alive.
         _data = null;
         _selectedDataType = null;
         _variables.Clear();
         _variables = null;
      }

      /// <summary>
      /// Internal event.
      /// Treshold value changed.
      /// </summary>
      private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
      {
         updateFunctionLabel();
      }

      /// <summary>
      /// Internal event.
      /// Slope value changed.
      /// </summary>
      private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
      {
         updateFunctionLabel();
      }


      /// <summary>
      /// Internal method.
      /// Update function label text.
      /// </summary>
      private void updateFunctionLabel()
      {
         StringBuilder funcLabel = new StringBuilder();

         // Example: threshold 12.5 with unit V gives " > 12.5 V".
         funcLabel.Append(" > " + numericUpDownThreshold.Value.ToString());
         if (labelUnitThreshold.Text != null) {
            funcLabel.Append(" " + labelUnitThreshold.Text);
         }

         labelFunction.Text = funcLabel.ToString();
      }

      /// <summary>
      /// Internal event.
      /// Selected datatype changed.
      /// </summary>
      private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_ignoreTypeChange == true)
         {
            _ignoreTypeChange = false;
            return;
         }

         ComboBox comboBox = sender as ComboBox;
         // -1 means no selection and clears the type.
         if (comboBox.SelectedIndex == -1) {
            _selectedDataType = null;
         }
         else
         {
            _selectedDataType = comboBox.SelectedItem as PointDataType;
         }
      }

      /// <summary>
      /// Internal event.
      /// Data array inputs changed.
      /// </summary>
      private void numericUpDownInputs_ValueChanged(object sender, EventArgs e)
      {
         _inputs = (int)numericUpDownInputs.Value;
      }

      /// <summary>
      /// Internal event.
      /// Name field has been updated.
      /// The name must be a safe XML name and
      /// have no conflicts with other data names.
      /// </summary>
      private void textBoxLabel_Leave(object sender, EventArgs e)
      {
         TextBox textbox = sender as TextBox;
         // The text is first made XML-safe and then checked against labels already used in the
         // project. A taken name reverts to the node's current label.
         string name = DataHelper.SafeXMLString(textbox.Text);
         if (_project.IsNotAssignedDataLabel(name) == true)
         {
            textbox.Text = name;
         }
         else {
            textbox.Text = _data.Label; // Restore due to conflict name.
         }
      }

      /// <summary>
      /// Internal event.
      /// Button show help clicked.
      /// </summary>
      private void buttonShowHelp_Click(object sender, EventArgs e)
      {
         if (_project.HelpFilePath != null) {
            // Topic 1407 opens only when the project has a help path set.
            Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1407");
         }
      }

      #endregion

	}
}
