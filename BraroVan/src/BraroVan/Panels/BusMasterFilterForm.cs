/*
 * Dialog that edits one BusMasterInputFilter for a point of a given PointDataType. The constructor
 * fills the function combo from the project's RtuModel and loads the filter's stored values.
 * Choosing a function rebuilds the pending label and description and sets which parameter fields
 * show, with their ranges and defaults. Nothing reaches the filter until Apply, which marks the
 * project modified, writes the pending values back, passes the filter to the WindowManager and
 * closes. Cancel and FormClosed both drop the references to the project, filter and data type.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;

namespace BraroVan.Panels
{
    public class BusMasterFilterForm : Form
    {
        #region Declarations
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxFilter;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelParam2;
        private System.Windows.Forms.Label labelParam1;
        private System.Windows.Forms.Label labelFunction;
        private System.Windows.Forms.NumericUpDown numericUpDownParam2;
        private System.Windows.Forms.NumericUpDown numericUpDownParam1;
        private System.Windows.Forms.ComboBox comboBoxFilter;
        private ProjectManager _project;
        private BusMasterInputFilter _filter;
        /// <summary>
        /// Pending label and description, built by the combo handler and copied to the filter only
        /// on Apply.
        /// </summary>
        private string _selectLabel;
        private string _selectDescription;
        private PointDataType _selectDataType;
        /// <summary>
        /// Index last handled by the combo handler. It starts at -1 so the first real selection is
        /// always processed, and a repeated event for the same index is ignored, so parameters
        /// already typed are not reset.
        /// </summary>
        private int _lastFunctionIndex = -1;
        private IContainer components;
        #endregion

        #region Constructors
        public BusMasterFilterForm(ProjectManager project, BusMasterInputFilter filter, PointDataType datatyp)
          : base()
        {
            InitializeComponent();
            _project = project;
            _filter = filter;
            _selectDataType = datatyp;

            // With a null filter nothing is loaded: the combo stays empty and _selectLabel stays
            // null, so Apply never gets past its label check.
            if (_filter != null)
            {
                _project.RtuModel.PopulateProcessFilterCombo(comboBoxFilter);

                _selectLabel = _filter.Label;

                if (_filter.Label != null)
                    Text = _filter.Label;
                else
                    Text = Properties.Resources.NewUser;
                _selectDescription = _filter.Description;

                // Setting SelectedItem raises SelectedIndexChanged when the index changes, so the
                // handler runs here. It replaces _selectLabel and _selectDescription with
                // generated text and resets both parameters to the function's ranges and defaults.
                comboBoxFilter.SelectedItem = _filter.SelectedFunction;
                
                // The stored parameters are written after that reset so they survive it.
                // NumericUpDown throws if a value lies outside the Minimum/Maximum the handler
                // just set.
                numericUpDownParam1.Value = _filter.SelectedParam1;
                numericUpDownParam2.Value = _filter.SelectedParam2;

                // No matching function: keep the compact 156 px height with the parameter rows
                // hidden.
                if (comboBoxFilter.SelectedIndex == -1)
                    Height = 156;
            } //if (_filter != null)
        }
        #endregion
        #region Events
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            _project = null;
            _filter = null;
            Close();
        }

        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            

            // validateForm returns true, so the label check alone decides Apply; a null or empty
            // pending label leaves the form open.
            if (validateForm() && _selectLabel != null && _selectLabel != String.Empty)
            {
                _project.IsModified = true;
                // Runs before any field changes and uses the label the filter had before this
                // edit.
                _project.DoCommand(Properties.Resources.EditConfiguration + " " + _filter.Label);
                //save variables
                // Store the text in the panel elements
                _filter.Label = DataHelper.SafeXMLString(_selectLabel);
                // A null or empty pending description keeps the filter's existing one.
                if (_selectDescription != null && _selectDescription != String.Empty)
                    _filter.Description = DataHelper.SafeXMLString(_selectDescription);

                if (comboBoxFilter.SelectedItem != null)
                    _filter.SelectedFunction = (RtuProcessFilter)comboBoxFilter.SelectedItem;

                _filter.SelectedParam1 = numericUpDownParam1.Value;
                _filter.SelectedParam2 = numericUpDownParam2.Value;

                // The constructor's data type is written back even when no function changed.
                _filter.DataType = _selectDataType;

                _project.WindowManager.UpdateModbusRegisterFormSelectedFilter(_filter);
                Close();
            }
        }
        #endregion

        #region Validation
        private bool validateForm()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Runs on every close, after Apply, Cancel or the window's close box, so the form keeps no
        /// reference to project data afterwards.
        /// </summary>
        private void BusMasterFilterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _filter = null;
            _selectDataType = null;
            _project = null;
        }


        #region Filter functions

        private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A data type is needed to build the label, and an unchanged index has nothing to
            // rebuild.
            if (_selectDataType != null && comboBoxFilter.SelectedIndex != _lastFunctionIndex)
            {
                _lastFunctionIndex = comboBoxFilter.SelectedIndex;
                if (comboBoxFilter.SelectedItem != null)
                {
                    RtuProcessFilter filt = (RtuProcessFilter)comboBoxFilter.SelectedItem;
                    // Example: filter Id 3, data type label "T" and function label "F" give "03 T
                    // F"; D2 pads to at least two digits.
                    _selectLabel = _filter.Id.ToString("D2")
                                + " "
                                + _selectDataType.Label
                                + " "
                                + filt.Label;
                    _selectDescription = _selectDataType.Description + " " + filt.Description;
                    switch (filt.Id)
                    {
                        // Two parameters: gain defaults to 1 and offset to 0, both limited to the
                        // data type's range. The offset takes no decimals for non-floating types.
                        case RtuProcessFilterId.SCL:
                            labelParam1.Text = Properties.Resources.FunctionGain;
                            labelParam2.Text = Properties.Resources.FunctionOffset;
                            
                            labelParam1.Visible = true;
                            labelParam2.Visible = true;
                            numericUpDownParam1.DecimalPlaces = 5;
                            if (_selectDataType.IsFloating)
                                numericUpDownParam2.DecimalPlaces = 5;
                            else
                                numericUpDownParam2.DecimalPlaces = 0;
                            numericUpDownParam1.Visible = true;
                            numericUpDownParam2.Visible = true;

                            numericUpDownParam1.Maximum = _selectDataType.MaxValue;
                            numericUpDownParam1.Minimum = _selectDataType.MinValue;
                            numericUpDownParam2.Maximum = _selectDataType.MaxValue;
                            numericUpDownParam2.Minimum = _selectDataType.MinValue;
                            numericUpDownParam1.Value = 1;
                            numericUpDownParam2.Value = 0;


                            // Heights step by 25 px per visible parameter row: 156 with none, 181
                            // with one, 206 with two.
                            Height = 206;

                            break;
                        // Single sample-count parameter, from 2 to 65535 with a default of 8; the
                        // hidden second value is zeroed.
                        case RtuProcessFilterId.AVG:
                            labelParam1.Text = Properties.Resources.FunctionSamples;

                            labelParam1.Visible = true;
                            labelParam2.Visible = false;
                            numericUpDownParam1.DecimalPlaces = 0;
                            numericUpDownParam2.DecimalPlaces = 0;
                            numericUpDownParam1.Visible = true;
                            numericUpDownParam2.Visible = false;
                            numericUpDownParam1.Maximum = 65535;
                            numericUpDownParam1.Minimum = 2;
                            numericUpDownParam1.Value = 8;
                            numericUpDownParam2.Value = 0;
                            Height = 181;

                            break;
                        // No parameters: both fields are hidden, their range is set to 0..65535
                        // and both are zeroed, so Apply writes 0 for each.
                        case RtuProcessFilterId.DLT:
                            labelParam1.Visible = false;
                            labelParam2.Visible = false;
                            numericUpDownParam1.Visible = false;
                            numericUpDownParam2.Visible = false;

                            numericUpDownParam1.Maximum = 65535;
                            numericUpDownParam1.Minimum = 0;
                            numericUpDownParam2.Maximum = 65535;
                            numericUpDownParam2.Minimum = 0;
                            numericUpDownParam1.Value = 0;
                            numericUpDownParam2.Value = 0;
                            Height = 156;

                            break;

                        // Other functions only hide the fields. Their values, their ranges and the
                        // form height stay as the previous function left them.
                        default:
                            labelParam1.Visible = false;
                            labelParam2.Visible = false;
                            numericUpDownParam1.Visible = false;
                            numericUpDownParam2.Visible = false;

                            break;
                    }
                }
                else
                {
                    // No function selected: the parameters are hidden and the pending label falls
                    // back to the filter's stored one. The pending description is left unchanged.
                    labelParam1.Visible = false;
                    labelParam2.Visible = false;
                    numericUpDownParam1.Visible = false;
                    numericUpDownParam2.Visible = false;

                    _selectLabel = _filter.Label;
                }
            }
        }

        #endregion

        private void buttonShowHelp_Click(object sender, System.EventArgs e)
        {
            // Does nothing when the project has no help file path; otherwise it opens the help
            // topic by its id.
            if (_project.HelpFilePath != null) Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1113");
        }
		#region NON RESHARPER
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusMasterFilterForm));
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupBoxFilter = new System.Windows.Forms.GroupBox();
			this.labelParam2 = new System.Windows.Forms.Label();
			this.labelParam1 = new System.Windows.Forms.Label();
			this.labelFunction = new System.Windows.Forms.Label();
			this.numericUpDownParam2 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownParam1 = new System.Windows.Forms.NumericUpDown();
			this.comboBoxFilter = new System.Windows.Forms.ComboBox();
			this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBoxFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownParam2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownParam1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
			this.buttonShowHelp.Location = new System.Drawing.Point(12, 143);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
			this.buttonShowHelp.TabIndex = 181;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(172, 143);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 23);
			this.buttonCancel.TabIndex = 183;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApply.Location = new System.Drawing.Point(66, 143);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(100, 23);
			this.buttonApply.TabIndex = 182;
			this.buttonApply.Text = "APPLY";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// groupBoxFilter
			// 
			this.groupBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxFilter.Controls.Add(this.labelParam2);
			this.groupBoxFilter.Controls.Add(this.labelParam1);
			this.groupBoxFilter.Controls.Add(this.labelFunction);
			this.groupBoxFilter.Controls.Add(this.numericUpDownParam2);
			this.groupBoxFilter.Controls.Add(this.numericUpDownParam1);
			this.groupBoxFilter.Controls.Add(this.comboBoxFilter);
			this.groupBoxFilter.Location = new System.Drawing.Point(12, 13);
			this.groupBoxFilter.Name = "groupBoxFilter";
			this.groupBoxFilter.Size = new System.Drawing.Size(260, 124);
			this.groupBoxFilter.TabIndex = 189;
			this.groupBoxFilter.TabStop = false;
			this.groupBoxFilter.Text = "Apply Filter";
			// 
			// labelParam2
			// 
			this.labelParam2.AutoSize = true;
			this.labelParam2.Location = new System.Drawing.Point(7, 91);
			this.labelParam2.Name = "labelParam2";
			this.labelParam2.Size = new System.Drawing.Size(20, 13);
			this.labelParam2.TabIndex = 191;
			this.labelParam2.Text = "P2";
			this.labelParam2.Visible = false;
			// 
			// labelParam1
			// 
			this.labelParam1.AutoSize = true;
			this.labelParam1.Location = new System.Drawing.Point(7, 65);
			this.labelParam1.Name = "labelParam1";
			this.labelParam1.Size = new System.Drawing.Size(20, 13);
			this.labelParam1.TabIndex = 190;
			this.labelParam1.Text = "P1";
			this.labelParam1.Visible = false;
			// 
			// labelFunction
			// 
			this.labelFunction.AutoSize = true;
			this.labelFunction.Location = new System.Drawing.Point(7, 36);
			this.labelFunction.Name = "labelFunction";
			this.labelFunction.Size = new System.Drawing.Size(48, 13);
			this.labelFunction.TabIndex = 189;
			this.labelFunction.Text = "Function";
			// 
			// numericUpDownParam2
			// 
			this.numericUpDownParam2.DecimalPlaces = 5;
			this.numericUpDownParam2.Location = new System.Drawing.Point(120, 89);
			this.numericUpDownParam2.Name = "numericUpDownParam2";
			this.numericUpDownParam2.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownParam2.TabIndex = 188;
			this.numericUpDownParam2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownParam2.Visible = false;
			// 
			// numericUpDownParam1
			// 
			this.numericUpDownParam1.DecimalPlaces = 5;
			this.numericUpDownParam1.Location = new System.Drawing.Point(119, 63);
			this.numericUpDownParam1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numericUpDownParam1.Name = "numericUpDownParam1";
			this.numericUpDownParam1.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownParam1.TabIndex = 187;
			this.numericUpDownParam1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownParam1.Visible = false;
			// 
			// comboBoxFilter
			// 
			this.comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFilter.FormattingEnabled = true;
			this.comboBoxFilter.Location = new System.Drawing.Point(119, 33);
			this.comboBoxFilter.Name = "comboBoxFilter";
			this.comboBoxFilter.Size = new System.Drawing.Size(121, 21);
			this.comboBoxFilter.TabIndex = 186;
			this.comboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter_SelectedIndexChanged);
			// 
			// errorProviderValidate
			// 
			this.errorProviderValidate.ContainerControl = this;
			// 
			// BusMasterFilterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 178);
			this.Controls.Add(this.groupBoxFilter);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonShowHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BusMasterFilterForm";
			this.Text = "Read Request Filter";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusMasterFilterForm_FormClosed);
			this.groupBoxFilter.ResumeLayout(false);
			this.groupBoxFilter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownParam2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownParam1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
			this.ResumeLayout(false);
		}

        #endregion

        #endregion
    }
}
