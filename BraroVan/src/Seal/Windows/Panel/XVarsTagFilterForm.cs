/*
 * Edits one XVarInputFilter. The user picks a filter function from a combo box that the project
 * document fills. Up to two numeric parameters are shown, and their labels, ranges, decimal places
 * and defaults depend on the chosen function's key code and the base point data type. Picking a
 * function also builds a label and description from the filter index, the data type and the
 * function. Apply saves a workspace context, copies the values into the filter, hands the filter
 * to the register form through the workspace manager, and closes; Cancel and closing only drop the
 * references.
 */
using System;
using System.Windows.Forms;
using Seal.Properties;

namespace Seal.Windows.Panel
{
    public partial class XVarsTagFilterForm : Form
    {
        /// <summary>
        /// Stores the index handled by the last SelectedIndexChanged run. It starts at -1, the same
        /// value as an empty selection, so events that leave the index unchanged are ignored.
        /// </summary>
        private int _lastFunctionIndex = -1;
        private Document.ProjectDocument _document;
        private Document.ExtendedVariables.XVarInputFilter _filter;
        /// <summary>
        /// Filled from the filter or rebuilt when a function is picked. Apply writes nothing while
        /// this is null or empty.
        /// </summary>
        private string _selectedLabel;
        private string _selectedDescription;
        private Rtu.PointDataType _selectedDataType;

        public XVarsTagFilterForm(Document.ProjectDocument doc, Document.ExtendedVariables.XVarInputFilter filter, Rtu.PointDataType basetype)
        {
            InitializeComponent();
            _document = doc;
            _filter = filter;
            _selectedDataType = basetype;
            // With a null filter the combo is never filled and _selectedLabel stays null, so Apply
            // does nothing.
            if (_filter != null)
            {
                _document.ExtendedVariables.PopulateFilterFunctionCombo(comboBoxFilterFunction);

                _selectedLabel = _filter.Label;
                if (_filter.Label != null)
                    Text = _filter.Label;
                else
                    Text = Resources.NewUser;
                _selectedDescription = _filter.Description;
               
                // If the item is found, this raises comboBoxFilter_SelectedIndexChanged. That
                // replaces _selectedLabel and _selectedDescription with generated text and resets
                // the parameter ranges and defaults, which is why the stored parameters are
                // assigned only afterwards.
                comboBoxFilterFunction.SelectedItem = _filter.SelectedFunction;

                // NumericUpDown throws if the stored value falls outside its current Minimum and
                // Maximum. These come from the selected function, or from the designer when none
                // is selected: 0 to 999999999 for the first parameter and 0 to 100 for the second.
                numericUpDownParam1.Value = _filter.SelectedParam1;
                numericUpDownParam2.Value = _filter.SelectedParam2;

                // if no filter selected then minimize the form
                if (comboBoxFilterFunction.SelectedIndex == -1)
                    Height = 156;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _document = null;
            _filter = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // validateForm always returns true, so this check never stops Apply.
            if (validateForm() == false)
                return;

            if (_selectedLabel != null && _selectedLabel != string.Empty)
            {
                // The context is captured with the filter's previous label, before any field is
                // overwritten.
                Workspace.WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration, _filter.Label));
                _filter.Label = DataHelper.SafeXMLString(_selectedLabel);
                // An empty description keeps the filter's old one. Likewise, no selected function
                // keeps the old SelectedFunction, while the parameters and type are still
                // overwritten.
                if (_selectedDescription != null && _selectedDescription != string.Empty)
                    _filter.Description = DataHelper.SafeXMLString(_selectedDescription);
                if (comboBoxFilterFunction.SelectedItem != null)
                    _filter.SelectedFunction = (Document.RtuWrappers.BaseFilterFunctionWrapper)comboBoxFilterFunction.SelectedItem;
                _filter.SelectedParam1 = numericUpDownParam1.Value;
                _filter.SelectedParam2 = numericUpDownParam2.Value;
                _filter.SelectedType = _selectedDataType;

                Workspace.WorkspaceManager.Windows.UpdateXVarsTagRegisterFormSelectedFilter(_filter);

                Close();
            }
        }
        private bool validateForm()
        {
            return true;
        }

        /// <summary>
        /// Runs after every close, including one from the title bar, and writes nothing back to the
        /// filter.
        /// </summary>
        private void XVarsTagFilterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _filter = null;
            _selectedDataType = null;
            _document = null;
        }

        private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stops when there is no base data type, because the label and ranges come from it,
            // and when the index is the same as last time.
            if (_selectedDataType == null || comboBoxFilterFunction.SelectedIndex == _lastFunctionIndex)
                return;

            _lastFunctionIndex = comboBoxFilterFunction.SelectedIndex;

            if (comboBoxFilterFunction.SelectedItem != null)
            {
                var filter = (Document.RtuWrappers.BaseFilterFunctionWrapper)comboBoxFilterFunction.SelectedItem;

                // D2 pads the index to at least two digits. For example, index 3 with type label T
                // and function label F gives "03 T F".
                _selectedLabel = string.Format("{0} {1} {2}", _filter.Index.ToString("D2"), _selectedDataType.Label, filter.Label);
                _selectedDescription = string.Format("{0} {1}", _selectedDataType.Description, filter.Description);

                switch (filter.KeyCode)
                {
                    case ModbusFilterKey.SCL:
                        {
                            labelParam1.Text = Resources.FunctionGain;

                            labelParam2.Text = Resources.FunctionOffset;

                            labelParam1.Visible = true;
                            labelParam2.Visible = true;

                            // The gain always takes five decimals. The offset takes five only for
                            // floating types and whole numbers otherwise. Both ranges come from
                            // the data type's MinValue and MaxValue.
                            numericUpDownParam1.DecimalPlaces = 5;
                            if (_selectedDataType.IsFloating)
                                numericUpDownParam2.DecimalPlaces = 5;
                            else
                                numericUpDownParam2.DecimalPlaces = 0;

                            numericUpDownParam1.Visible = true;
                            numericUpDownParam2.Visible = true;

                            numericUpDownParam1.Maximum = _selectedDataType.MaxValue;
                            numericUpDownParam1.Minimum = _selectedDataType.MinValue;

                            numericUpDownParam2.Maximum = _selectedDataType.MaxValue;
                            numericUpDownParam2.Minimum = _selectedDataType.MinValue;

                            numericUpDownParam1.Value = 1;
                            numericUpDownParam2.Value = 0;

                            // The form height grows by 25 for each visible parameter row: 156 with
                            // none, 181 with one (AVG) and 206 with two (SCL).
                            Height = 206;




                            break;
                        }
                    case ModbusFilterKey.AVG:
                        {
                            labelParam1.Text = Resources.FunctionSamples;

                            labelParam1.Visible = true;
                            labelParam2.Visible = false;

                            // The sample count is limited to 2 to 65535 and defaults to 8. The
                            // second parameter is hidden but zeroed, so Apply stores 0 for it.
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
                        }
                    case ModbusFilterKey.DLT:
                        {
                            // No parameters are shown, and both are set to 0 within 0 to 65535 so
                            // Apply stores zeros.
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
                        }
                    default:
                        {
                            // Any other key code only hides the parameter rows. Ranges, values and
                            // height stay as the previous function left them.
                            labelParam1.Visible = false;
                            labelParam2.Visible = false;

                            numericUpDownParam1.Visible = false;
                            numericUpDownParam2.Visible = false;

                            break;
                        }
                }
            }
            else
            {
                // With nothing selected, the label falls back to the filter's stored one and the
                // description stays as last built.
                labelParam1.Visible = false;
                labelParam2.Visible = false;

                numericUpDownParam1.Visible = false;
                numericUpDownParam2.Visible = false;

                _selectedLabel = _filter.Label;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, a help id built from the upper-cased form name is printed to the
            // console before the fixed help topic opens.
            if (Workspace.WorkspaceManager.DEF_ASSERT_MODE)
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            
            Workspace.WorkspaceManager.ShowHelp(this, "1113");
        }// buttonShowHelp_Click(object sender, EventArgs e)
    }// public partial class XVarsTagFilterForm : Form
}// namespace Seal.Windows.Panel
