/*
 * Edits one Modbus master tag in a dialog. The constructor copies the tag's label, description,
 * flags and data type into the controls, and Apply validates them and writes them back to the tag.
 * The chosen data type decides whether the bit-commands checkbox can be used, both on load and on
 * each later selection. Apply starts enabled only for an existing tag; otherwise leaving a
 * non-empty label box turns it on. Cancel and FormClosed drop the references to document and tag.
 */
using System;
using System.Windows.Forms;
using Seal.Helpers;
using Seal.Rtu;
using Seal.Workspace;

namespace Seal.Windows.Panel
{
    public partial class ModbusTagVariableForm : Form
    {
        /// <summary>
        /// The document and tag being edited. Cancel and FormClosed both set them to null, so no
        /// code may use them after the form closes.
        /// </summary>
        Seal.Document.ProjectDocument _document = null;
        Seal.Document.ModbusMaster.ModbusTag _tag = null;

        /// <summary>
        /// Starts at -1 so the first real selection (index 0 or more) counts as a change in
        /// comboBoxDataType_SelectedIndexChanged.
        /// </summary>
        int _lastDataTypeIndex = -1;
        int _lastMasterControlIndex = -1;

        bool _ignoreTagTypeChange = false;
        bool _ignoreRegisterTableChange = false;
        /// <summary>
        /// When true, the data type handler skips one event and resets this flag to false.
        /// </summary>
        bool _ignoreDataTypeChange = false;
        bool _ignoreMasterControlChange = false;

        public ModbusTagVariableForm(
            Seal.Document.ProjectDocument doc,
            Seal.Document.ModbusMaster.ModbusTag tag)
        {
            InitializeComponent();

            _document = doc;

            _tag = tag;

            // Apply stays off until the form knows it has a label, either from an existing tag
            // here or from textBoxLabel_Leave.
            buttonApply.Enabled = false;

            // Only an existing tag is loaded; otherwise every field keeps its
            // designer default and Apply stays disabled until a label is entered.
            if (_tag != null)
            {
                // A labelled tag that is not new is an edit, so Apply is enabled at once. A new
                // tag gets the new-configuration title and has Cancel disabled.
                if (_tag.Label != null && !_tag.IsNew)
                {
                    this.Text = _tag.Label;
                    buttonApply.Enabled = true;
                }
                else
                {
                    this.Text = Properties.Resources.NewConfiguration;
                    buttonCancel.Enabled = false;
                }

                //bind data type combobox
                _document.Variables.PopulateDataTypeCombo(comboBoxDataType);

                //general
                textBoxLabel.Text = _tag.Label;
                textBoxDescription.Text = _tag.Description;
                checkBoxEnable.Checked = _tag.IsEnabled;
                checkBoxBitCommands.Checked = _tag.IsBitCommandEnabled;
                checkBoxOptimalMap.Checked = _tag.IsOptimalMap;

                if (_tag.VariableReference != null && _tag.VariableReference.DataType != null)
                {
                    // When the item is in the list, setting SelectedItem afterwards raises
                    // comboBoxDataType_SelectedIndexChanged, which stores the index and checks the
                    // type again.
                    enableBitCommands(_tag.VariableReference.DataType);

                    //select the item.
                    comboBoxDataType.SelectedItem = _tag.VariableReference.DataType;
                }
                else
                {
                    // Without a referenced data type, bit commands end up unchecked and disabled
                    // even if the tag had them on.
                    disableBitCommands();
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _document = null;
            _tag = null;

            this.Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // validateForm runs first, so its error markers appear even when the label is empty.
            if (validateForm() && textBoxLabel.Text != null && textBoxLabel.Text != string.Empty)
            {
                //save context
                WorkspaceManager.Windows.SaveContext(string.Format(Properties.Resources.FormatCaptionEditConfiguration, _tag.Label));

                //general
                _tag.IsEnabled = checkBoxEnable.Checked;
                _tag.Label = textBoxLabel.Text.SafeXMLString();

                // An empty description box leaves the tag's old description in place rather than
                // clearing it.
                if (textBoxDescription.Text != null && textBoxDescription.Text != string.Empty)
                {
                    _tag.Description = textBoxDescription.Text.SafeXMLString();
                }

                if (_tag.VariableReference != null)
                {
                    // The cast is reached only after validateForm has rejected index -1.
                    _tag.VariableReference.DataType = (PointDataType)comboBoxDataType.SelectedItem;
                    _tag.VariableReference.ValueUnit = null;
                }

                _tag.IsNew = false;

                // Both flags are stored as true only when the tag has a variable reference.
                _tag.IsBitCommandEnabled = checkBoxBitCommands.Checked && _tag.VariableReference != null;
                _tag.IsOptimalMap = checkBoxOptimalMap.Checked && _tag.VariableReference != null;

                // Runs after every field is written, so it sees the saved values.
                _tag.UpdateOutlinerTreeNode();

                this.Close();
            }
        }

        private bool validateForm()
        {
            // All three checks run without stopping early, so every bad control gets its marker in
            // one pass. Valid controls have their marker cleared with an empty string.
            bool status = true;

            if (!textBoxLabel.Text.IsSafeXMLString())
            {
                errorProviderValidate.SetError(textBoxLabel, Properties.Resources.StringXmlSafeError);
                status = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxLabel, string.Empty);
            }

            if (!textBoxDescription.Text.IsSafeXMLString())
            {
                errorProviderValidate.SetError(textBoxDescription, Properties.Resources.StringXmlSafeError);
                status = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxDescription, string.Empty);
            }


            if (comboBoxDataType.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectDataType);
                status = false;
            }
            else
            {
                errorProviderValidate.SetError(comboBoxDataType, string.Empty);
            }

            return status;
        }

        private void enableBitCommands(Seal.Rtu.PointDataType datatype)
        {
            // A type that converts to a 16- or 32-bit bitfield allows bit commands. Any other type
            // unchecks the box as well as disabling it, so a stale tick cannot be saved.
            if (datatype.IsConvertibleToU16Bitfield ||
                datatype.IsConvertibleToU32Bitfield)
            {
                checkBoxBitCommands.Enabled = true;
            }
            else
            {
                checkBoxBitCommands.Checked = false;
                checkBoxBitCommands.Enabled = false;
            }
        }

        private void disableBitCommands()
        {
            checkBoxBitCommands.Checked = false;
            checkBoxBitCommands.Enabled = false;
        }

        #region EVENT HANDLERS

        #region MISC

        private void BusModbusRegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _tag = null;
            _document = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // For example, Name "ModbusTagVariableForm" prints "IDH_MODBUSTAGVARIABLEFORM".
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            }

            // Help opens only when a help file path is set.
            if (WorkspaceManager.HELP_FILE_PATH != null)
            {
                Help.ShowHelp(this, WorkspaceManager.HELP_FILE_PATH, HelpNavigator.TopicId, "1112");
            }

            return;
        }
        #endregion //MISC

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreDataTypeChange)
            {
                _ignoreDataTypeChange = false;
                return;
            }
            
            ComboBox c = (ComboBox)sender;            

            // Reselecting the index already stored does nothing.
            if (_lastDataTypeIndex != c.SelectedIndex)
            {
                _lastDataTypeIndex = c.SelectedIndex;

                // No selection (index -1) or a null item turns bit commands off.
                if (c.SelectedIndex != -1 && c.SelectedItem != null)
                {
                    PointDataType pdt = (PointDataType)c.SelectedItem;

                    enableBitCommands(pdt);
                }
                else
                {
                    disableBitCommands();
                }
            }
        }

        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;            

            // The label is rewritten in its XML-safe form. Leaving the box empty does not turn
            // Apply back off.
            if (t.Text != null && t.Text != string.Empty)
            {
                string safelabel = t.Text.SafeXMLString();
                t.Text = safelabel;

                buttonApply.Enabled = true;
            }
        }

        #endregion //EVENT HANDLERS
    }
}
