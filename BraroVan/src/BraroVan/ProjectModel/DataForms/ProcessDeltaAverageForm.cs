/*
 * Lets the user edit one process node's settings, held in the _data.Params key/value store,
 * through a fixed dialog. The constructor builds the controls and, when data is given, readData
 * copies the label, input count, data type and threshold into them and scans the connected input
 * variables for decimal places and a shared unit. Change handlers keep _inputs and
 * _selectedDataType in step with the controls. Apply marks the project modified, calls DoCommand,
 * then writeData stores everything back and the form closes. Cancel closes without writing, and
 * FormClosed drops every reference the form holds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Points;
using BraroVan.Properties;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class ProcessDeltaAverageForm : Form
    {
        private ProjectManager _project;
        private GraphNodeProcessControlData _data;
        private PointDataType _selectedDataType;
        private List<PointVariable> _variables;

        /// <summary>
        /// Starts at 2, the minimum and default of numericUpDownInputs, and is replaced by the
        /// stored "IN.PADS" value when present.
        /// </summary>
        private int _inputs = 2;
        /// <summary>
        /// Stays true until at least one input slot returns a variable; while true the threshold
        /// group is disabled and writeData stores the UNDEF state.
        /// </summary>
        private bool _inputUndef = true;
        /// <summary>
        /// Set when any input slot below _inputs has no variable, even if other slots have one.
        /// </summary>
        private bool _inputError;
        /// <summary>
        /// Set when two inputs carry different non-empty units; the threshold unit label then falls
        /// back to Resources.DefaultUnit.
        /// </summary>
        private bool _inputUnitError;

        /// <summary>
        /// Swallows the first SelectedIndexChanged, raised when readData forces index 0, so that
        /// default pick does not overwrite the type read from the params.
        /// </summary>
        private bool _ignoreTypeChange = true;

        public ProcessDeltaAverageForm(ProjectManager project, GraphNodeProcessControlData data)
        {
            this.InitializeComponent();

            this._variables = new List<PointVariable>();

            this._project = project;
            this._data = data;

            if (this._data != null)
            {
                this.readData();
            }
        }

        private void readData()
        {
            int decPlaces = 0;
            int activeInputs = 0;
            string unit = null;

            this.textBoxLabel.Text = this._data.Label;
            this.Text = this._data.Label + " " + this._data.ShortDescription;

            // populate the combo
            this._data.Function.PopulateInterfacesCombo(this.comboBoxDataType);

            // retreive the variable type
            if (this._data.Params.ContainsValue("PROCESS.PRM.TYPE")) this._selectedDataType = this._project.PointModel.GetPointType(this._data.Params.GetValue("PROCESS.PRM.TYPE"));
            else this._selectedDataType = this._project.PointModel.GetPointType("F32");
            // This raises SelectedIndexChanged while _ignoreTypeChange is still true, so the
            // handler only clears the flag and returns.
            this.comboBoxDataType.SelectedIndex = 0;

            // The stored count must lie within 2 to 16, the range of numericUpDownInputs, or
            // setting Value throws.
            if (this._data.Params.ContainsValue("IN.PADS"))
            {
                this._inputs = this._data.Params.GetValueS32("IN.PADS");
                this.numericUpDownInputs.Value = this._inputs;
            }

            // set the unit to be the first input
            if (this._inputs > 0)
            {
                // Example: three inputs with units "V", "" and "V" and decimal places 1, 3 and 2
                // give unit "V", decPlaces 3 and no unit error; units "V" and "mV" would set
                // _inputUnitError.
                for (int i = 0; i < this._inputs; i++)
                {
                    PointVariable pv = this._data.Node.GetInputNodeVariable(i);
                    if (pv != null)
                    {
                        this._inputUndef = false;
                        this._variables.Add(pv);

                        if (decPlaces < pv.ValueDecimalPlaces)
                        {
                            decPlaces = pv.ValueDecimalPlaces;
                        }

                        if ((pv.ValueUnit != null) && (pv.ValueUnit != String.Empty))
                        {
                            if (unit == null)
                            {
                                unit = pv.ValueUnit;
                            }
                            else
                            {
                                if (unit != pv.ValueUnit)
                                {
                                    this._inputUnitError = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        this._inputError = true;
                    }
                }
            }

            this.groupBoxValue.Enabled = !this._inputUndef;

            // get the variable type
            if (this._selectedDataType != null)
            {
                // With the ignore flag already cleared, this selection goes through the handler
                // and sets _selectedDataType to the selected item.
                this.comboBoxDataType.SelectedItem = this._selectedDataType;

                // adjust decimals
                if (this._selectedDataType.IsFloating)
                {
                    this.numericUpDownThreshold.DecimalPlaces = 5;
                }
                else
                {
                    // Integer types show the largest decimal count found among the inputs, or 0 if
                    // none was found; floating types always get 5.
                    this.numericUpDownThreshold.DecimalPlaces = decPlaces;
                }
            }
            else
            {
                // No stored or default type resolved, so the next selection the user makes must be
                // taken rather than ignored.
                this._ignoreTypeChange = false;

                if (!this._inputError && !this._inputUndef)
                {
                    this.errorProviderValidate.SetError(this.comboBoxDataType, Resources.SelectTypeError);
                }
            }

            // Loaded after DecimalPlaces is set, so the value is shown with the precision chosen
            // above.
            if (this._data.Params.ContainsValue("PROCESS.PRM.VAL", 0))
            {
                this.numericUpDownThreshold.Value = this._data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);
            }

            // set the unit
            if (this._inputUnitError)
            {
                this.labelUnitThreshold.Text = Resources.DefaultUnit;
            }
            else
            {
                this.labelUnitThreshold.Text = unit;
            }
        }

        /// <summary>
        /// Always writes the pad count and label, then one of three states: UNDEF or ERR clear all
        /// three flags, while the valid state enables the node and also saves type and threshold.
        /// In the UNDEF and ERR states the previous type and threshold params are left as they
        /// were.
        /// </summary>
        private void writeData()
        {
            this._data.SetViewerControlPads(this._inputs, 1);
            this._data.Params.SetValueS32("IN.PADS", this._inputs);

            this._data.SetViewerLabel(this.textBoxLabel.Text);

            // write the data to the data block
            if (this._inputUndef)
            {
                this._data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                this._data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", false);
                this._data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);
                this._data.SetViewerControlLine2("UNDEF");
            }
            else
            {
                if (this._inputError)
                {
                    this._data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                    this._data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", false);
                    this._data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);
                    this._data.SetViewerControlLine2("ERR");
                }
                else
                {
                    this._data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                    this._data.Params.SetValueBoolean("PROCESS.FLG.IN.RANGE", true);
                    this._data.Params.SetValueBoolean("PROCESS.FLG.OUT.RANGE", false);
                    // The second viewer line shows ">" followed by the threshold, matching what
                    // the function label shows.
                    this._data.SetViewerControlLine2(">" + this.numericUpDownThreshold.Value.ToString());

                    // save the type and threshold
                    if (this._selectedDataType != null)
                    {
                        this._data.Params.SetValue("PROCESS.PRM.TYPE", this._selectedDataType.Label);
                    }
                    else
                    {
                        this._data.Params.SetValue("PROCESS.PRM.TYPE", (string)null);
                    }

                    this._data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, this.numericUpDownThreshold.Value);
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this._data = null;
            this.Close();
        }

        /// <summary>
        /// _data is cleared after writing, so any later click on Apply only closes the form.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (this._data != null)
            {
                // modify
                this._project.IsModified = true;
                this._project.DoCommand(Resources.EditConfiguration + " " + this._data.Label);

                this.writeData();
                this._data = null;
            }

            this.Close();
        }

        /// <summary>
        /// Releases the project, node data, type and variable list once the dialog is closed; no
        /// handler that uses these fields can run afterwards.
        /// </summary>
        private void ProcessDeltaAverageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this._project != null)
            {
                this._project = null;
            }

            this._data = null;
            this._selectedDataType = null;
            this._variables.Clear();
            this._variables = null;
        }

        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            this.updateFunctionLabel();
        }

        private void numericUpDownSlope_ValueChanged(object sender, EventArgs e)
        {
            this.updateFunctionLabel();
        }

        /// <summary>
        /// Builds " &gt; " plus the threshold plus a space and the unit label text, so a threshold
        /// of 3 with unit "V" reads " &gt; 3 V". It runs only when the threshold value changes.
        /// </summary>
        private void updateFunctionLabel()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" > " + this.numericUpDownThreshold.Value.ToString());

            if (this.labelUnitThreshold.Text != null)
            {
                sb.Append(" " + this.labelUnitThreshold.Text);
            }

            this.labelFunction.Text = sb.ToString();
        }

        /// <summary>
        /// After the first ignored call, index -1 clears the type, and writeData then stores a null
        /// "PROCESS.PRM.TYPE".
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // quick fix to ignore first data type setting
            if (this._ignoreTypeChange)
            {
                this._ignoreTypeChange = false;
                return;
            }

            ComboBox cb = (ComboBox)sender;

            if (cb.SelectedIndex == -1)
            {
                this._selectedDataType = null;
            }
            else
            {
                this._selectedDataType = (PointDataType)cb.SelectedItem;
            }
        }

        private void numericUpDownInputs_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = (NumericUpDown)sender;
            this._inputs = (int)this.numericUpDownInputs.Value;
        }

        /// <summary>
        /// The typed label is first passed through DataHelper.SafeXMLString. It is kept only if the
        /// project reports it as unassigned; otherwise the node's current label is put back.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string safetext = DataHelper.SafeXMLString(tb.Text);

            if (this._project.IsNotAssignedDataLabel(safetext))
            {
                tb.Text = safetext;
            }
            else
            {
                tb.Text = this._data.Label;
            }
        }

        /// <summary>
        /// Nothing happens when the project has no help file path; otherwise the fixed topic id
        /// "1408" is opened.
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (this._project.HelpFilePath != null)
            {
                Help.ShowHelp(this, this._project.HelpFilePath, HelpNavigator.TopicId, "1408");
            }
        }

    }
}
