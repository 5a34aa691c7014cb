/*
 * Edits a process block that compares two input variables against a threshold. The constructor
 * fills the start-condition combo, then readData copies the block's label, parameters, input
 * variables and units into the controls. The data-type combo and threshold events keep
 * _selectedDataType, the type error marker and the formula preview in step. Apply runs writeData
 * to store everything back into the block's Params, Cancel stores nothing; both clear _data and
 * close, and FormClosed drops the remaining references.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Seal;
using Seal.Controls;
using Seal.Model;
using Seal.Helpers;
using Seal.Rtu;
using Seal.Document;
using Seal.Workspace;

using Seal.Document.Data;
using Seal.Document.Variables;


namespace Seal.Windows.Edit
{
    public partial class ProcessComparePowForm : Form
    {
        #region objects 
        /// <summary>
        /// Owning document, used for the start-condition list, data types, label uniqueness and the
        /// workspace; FormClosed sets it to null.
        /// </summary>
        ProjectDocument _document;
        /// <summary>
        /// Block being edited. Apply and Cancel set it to null so nothing is written after the form
        /// has been dismissed.
        /// </summary>
        BlockProcessControlData _data;
        #endregion //objects


        #region variables
        /// <summary>
        /// Type chosen for the comparison; null when none is chosen or the stored one is not
        /// offered for this function.
        /// </summary>
        PointDataType _selectedDataType;
        VariableReference _variable1;
        VariableReference _variable2;
        /// <summary>
        /// Set when at least one of the two inputs has no variable.
        /// </summary>
        bool _inputError;
        /// <summary>
        /// Stays true only when neither input has a variable; this disables the whole value group.
        /// </summary>
        bool _inputUndef = true;
        /// <summary>
        /// Starts true so that the first SelectedIndexChanged after construction is skipped. This
        /// keeps _selectedDataType at the stored type, or F32 when none is stored, when readData
        /// sets index 0, instead of replacing it with the first item in the list.
        /// </summary>
        bool _ignoreTypeChange = true;
        #endregion //variables


        public ProcessComparePowForm(ProjectDocument doc, BlockProcessControlData data)
        {
            // The start-condition combo is filled before readData runs, because readData sets its
            // SelectedIndex.
            InitializeComponent();

            _document = doc;
            _data = data;

            // Property start condition
            _document.Target.PopulateStartConditionCombo(comboBoxStartCondition);

            // With null data, readData is skipped and the controls keep their designer defaults.
            if (_data != null)
            {
                readData();
            }
        }

		#region Read&Write Data
        /// <summary>
        /// Sets controls in a fixed order. Index 0 is selected while _ignoreTypeChange is still
        /// true, so that first change event only clears the flag. Later SelectedItem and
        /// SelectedIndex changes go through the handler.
        /// </summary>
        private void readData()
        {
            int maxDecimalPlaces = 0;

            textBoxLabel.Text = _data.Label;
            this.Text = _data.ShortDescription;

            // Falls back to index 3 when no condition is stored.
            if (_data.Params.ContainsValue("PROCESS.CONDITION")) comboBoxStartCondition.SelectedIndex = _data.Params.GetValueS32("PROCESS.CONDITION");
            else comboBoxStartCondition.SelectedIndex = 3;

            //Data source
            _document.Variables.PopulateProcessFunctionDataTypeCombo(comboBoxDataType, _data.Function);
            // F32 is the default type; a stored PROCESS.PRM.TYPE label replaces it.
            _selectedDataType = _document.Variables.GetDataType("F32");
            if (_data.Params.ContainsValue("PROCESS.PRM.TYPE")) _selectedDataType = _document.Variables.GetDataType(_data.Params.GetValue("PROCESS.PRM.TYPE"));
            comboBoxDataType.SelectedIndex = 0;

            _variable1 = _data.Node.GetInputNodeVariable(0);
            _variable2 = _data.Node.GetInputNodeVariable(1);

            if (_variable1 != null)
            {
                _inputUndef = false;
                // The larger decimal-place count of the two inputs is kept; for example, inputs
                // with 2 and 1 give 2.
                if (maxDecimalPlaces < _variable1.ValueDecimalPlaces) maxDecimalPlaces = _variable1.ValueDecimalPlaces;
            }
            else _inputError = true;

            if (_variable2 != null)
            {
                _inputUndef = false;
                if (maxDecimalPlaces < _variable2.ValueDecimalPlaces) maxDecimalPlaces = _variable2.ValueDecimalPlaces;
            }
            else _inputError = true;

            //Input state
            groupBoxValue.Enabled = !_inputUndef;

            //Input Unit
            if (_variable1 != null && _variable2 != null)
            {
                // Units are merged. Equal units are shown once; "V" and "A" give "V A"; "V" and an
                // empty unit give "V"; two empty units give an empty label.
                if (_variable1.ValueUnit == _variable2.ValueUnit)
                {
                    labelUnitThreshold.Text = _variable1.ValueUnit;
                }
                else
                {
                    if (_variable1.ValueUnit != null && _variable1.ValueUnit != string.Empty && _variable2.ValueUnit != null && _variable2.ValueUnit != string.Empty)
                    {
                        labelUnitThreshold.Text = string.Format("{0} {1}", _variable1.ValueUnit, _variable2.ValueUnit);
                    }
                    else if (_variable1.ValueUnit != null && _variable1.ValueUnit != string.Empty)
                    {
                        labelUnitThreshold.Text = _variable1.ValueUnit;
                    }
                    else if (_variable2.ValueUnit != null && _variable2.ValueUnit != string.Empty)
                    {
                        labelUnitThreshold.Text = _variable2.ValueUnit;
                    }
                    else
                    {
                        labelUnitThreshold.Text = string.Empty;
                    }
                }
            }
            else
            {
                // With one input missing, the other input's unit is used as is; with both missing,
                // the label keeps its designer text.
                if (_variable1 != null)
                {
                    labelUnitThreshold.Text = _variable1.ValueUnit;
                }
                else
                {
                    if (_variable2 != null)
                    {
                        labelUnitThreshold.Text = _variable2.ValueUnit;
                    }
                }
            }


            //Threshold control
            if (_selectedDataType != null)
            {
                // This may fire the change handler, which then sets _selectedDataType from the
                // list item and calls updateDataType.
                comboBoxDataType.SelectedItem = _selectedDataType;
                if (!comboBoxDataType.Items.Contains(_selectedDataType))
                {
                    // The type is not offered for this function, so the flag is cleared and the
                    // user's next pick is handled.
                    _ignoreTypeChange = false;
                    _selectedDataType = null;
                    comboBoxDataType.SelectedIndex = -1;
                    // The marker is set only after index -1, because that index change calls
                    // updateDataType, which does nothing while the type is null.
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
                else
                {
                    if (_selectedDataType.IsFloating) // F32, F64
                    {
                        numericUpDownThreshold.DecimalPlaces = 5;
                    }
                    else // S32, U32
                    {
                        // Integer types use the inputs' largest decimal-place count, while
                        // floating types always get 5.
                        numericUpDownThreshold.DecimalPlaces = maxDecimalPlaces;
                    }
                }
            }
            else
            {
                // No stored type resolved. The marker is shown only when both inputs exist, since
                // _inputError is set if either is missing.
                _ignoreTypeChange = false;
                if (!_inputError && !_inputUndef)
                {
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
            }

            //Threshold value
            if (_data.Params.ContainsValue("PROCESS.PRM.VAL", 0)) numericUpDownThreshold.Value = _data.Params.GetValueDecimal("PROCESS.PRM.VAL", 0);

            //Update function description
            updateFunctionDescription();
        }

        /// <summary>
        /// Re-checks a newly picked type against the inputs. The marker clears only when every
        /// present input's DataType converts to the type; with no inputs it always stays. It then
        /// sets the threshold's decimal places, and it does nothing for a null type.
        /// </summary>
        private void updateDataType()
        {
          if (_selectedDataType != null)
          {              
            int maxDecimalPlaces = 0;

            if (_variable1 != null && _variable2 != null)
            {
                //Update decimal limit
                if (_variable1.ValueDecimalPlaces > maxDecimalPlaces) maxDecimalPlaces = _variable1.ValueDecimalPlaces;
                if (_variable2.ValueDecimalPlaces > maxDecimalPlaces) maxDecimalPlaces = _variable2.ValueDecimalPlaces;

                //Update data type selection
                if (_variable1.DataType.IsConvertibleTo(_selectedDataType) && _variable2.DataType.IsConvertibleTo(_selectedDataType))
                {
                    errorProviderValidate.SetError(comboBoxDataType, null);
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
            }
            else if (_variable1!= null)
            {
                //Update decimal limit
                maxDecimalPlaces = _variable1.ValueDecimalPlaces;

                //Update data type selection
                if (_variable1.DataType.IsConvertibleTo(_selectedDataType))
                {
                    errorProviderValidate.SetError(comboBoxDataType, null);
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
            }
            else if (_variable2!= null)
            {
                //Update decimal limit
                maxDecimalPlaces = _variable2.ValueDecimalPlaces;

                //Update data type selection
                if (_variable2.DataType.IsConvertibleTo(_selectedDataType))
                {
                    errorProviderValidate.SetError(comboBoxDataType, null);
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
                }
            }
            else
            {
                errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectTypeError);
            }
            

            if (_selectedDataType.IsFloating) // F32, F64
            {
                numericUpDownThreshold.DecimalPlaces = 5;
            }
            else // S32, U32
            {
                numericUpDownThreshold.DecimalPlaces = maxDecimalPlaces;
            }

          }
        }

        /// <summary>
        /// Stores the label, then the start condition. UNDEF is checked before ERR, so one missing
        /// input writes ERR and two missing inputs write UNDEF. Type and threshold are written only
        /// in the enabled case, so earlier stored values remain otherwise.
        /// </summary>
        private void writeData()
        {
            _data.SetViewerLabel(_inputUndef, _inputError, textBoxLabel.Text);
            _data.Params.SetValueS32("PROCESS.CONDITION", comboBoxStartCondition.SelectedIndex);

            if (_inputUndef)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("UNDEF");
            }
            else if (_inputError)
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                _data.SetViewerControlLine2("ERR");
            }
            else
            {
                _data.Params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                // The second viewer line shows the threshold, for example ">1.500".
                _data.SetViewerControlLine2(">" + numericUpDownThreshold.Value.ToString());
                if (_selectedDataType != null) _data.Params.SetValue("PROCESS.PRM.TYPE", _selectedDataType.Label);
                else _data.Params.SetValue("PROCESS.PRM.TYPE", null);
                _data.Params.SetValueDecimal("PROCESS.PRM.VAL", 0, numericUpDownThreshold.Value);
            }
        }
		
		#endregion //Read&Write Data


		#region GUI management
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing _data prevents any later write.
            _data = null;
            this.Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                // Called before writeData, so the caption uses the label stored before this edit.
                WorkspaceManager.Windows.SaveContext(string.Format(Properties.Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                _data = null;
            }
            this.Close();
        }

        /// <summary>
        /// Releases references so the closed form holds none of the document's objects.
        /// </summary>
        private void ProcessPowForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_document != null)
            {
                _document = null;
            }
            _data = null;
            _variable1 = null;
            _variable2 = null;
            _selectedDataType = null;
        }

        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            updateFunctionDescription();
        }
     
        /// <summary>
        /// Rebuilds the preview from scratch. Each SelectionColor is set just before AppendText so
        /// that the appended run gets that colour. Inputs 'P1' and 'P2' with threshold 10 and unit
        /// 'kW' give 'TRUE if ((P1 x P2) &gt; 10 kW)'. Present variables appear in HotTrack colour;
        /// missing ones use the pad text for 1 or 2.
        /// </summary>
        private void updateFunctionDescription()
        {
            richTextBoxFunctionDescription.SuspendLayout();

            richTextBoxFunctionDescription.Text = "";
            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText("TRUE if ((");

            if (_variable1 != null)
            {
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable1.Label);
            }
            else
            {
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                richTextBoxFunctionDescription.AppendText(string.Format(Properties.Resources.FormatInPadShortDescription, 1));
            }

            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText(" x ");

            if (_variable2 != null)
            {
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.HotTrack);
                richTextBoxFunctionDescription.AppendText(_variable2.Label);
            }
            else
            {
                richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
                richTextBoxFunctionDescription.AppendText(string.Format(Properties.Resources.FormatInPadShortDescription, 2));
            }

            richTextBoxFunctionDescription.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            richTextBoxFunctionDescription.AppendText(") > ");
            richTextBoxFunctionDescription.AppendText(numericUpDownThreshold.Value.ToString());

            // An empty unit still adds a space before the closing bracket.
            if (labelUnitThreshold.Text != null)
            {
                richTextBoxFunctionDescription.AppendText(string.Format(" {0}", labelUnitThreshold.Text));
            }

            richTextBoxFunctionDescription.AppendText(")");

            richTextBoxFunctionDescription.ResumeLayout();

        }
        
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Consumes the single skip set at field initialisation; every later change is handled.
            if (_ignoreTypeChange)
            {
                _ignoreTypeChange = false;
                return;
            }

            ComboBox cb = (ComboBox)sender;

            // Index -1 clears the type, and updateDataType then leaves the controls unchanged.
            if (cb.SelectedIndex == -1)
            {
                _selectedDataType = null;
            }
            else
            {
                _selectedDataType = (PointDataType)cb.SelectedItem;
            }

            updateDataType();
        }

        /// <summary>
        /// Sanitises the typed label with SafeXMLString. If the result is already assigned in the
        /// document, the block's stored label is restored; otherwise the sanitised text is kept.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            String newLabel = DataHelper.SafeXMLString(tb.Text);
            if (!_document.IsNotAssignedDataLabel(newLabel))
            {
                tb.Text = _data.Label;
                return;
            }
            tb.Text = newLabel;
        }


        #endregion //GUI management

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode it writes the help id derived from the form name to the console
            // before showing help topic 1410.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1410");
        }
    }
}
