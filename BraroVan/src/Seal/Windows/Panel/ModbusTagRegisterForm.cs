/*
 * Edits one Modbus master tag in a dialog: the constructor fills the combos and copies the tag's
 * settings into the controls, the change handlers keep dependent controls consistent while the
 * user edits, and buttonApply_Click runs validateForm and then writes every control back into the
 * tag. Setting a control from code raises the same events as a user edit, so the constructor sets
 * the tag-type combo behind a one-shot ignore flag to stop its handler from overwriting fields it
 * has just loaded. Several index checks assume the combo order produced by the populate helpers:
 * register tables 0 and 1 are word tables and 2 and 3 are bit tables, 1 and 3 are read-only, and
 * master control 0 is Disabled.
 */
using System;
using System.Windows.Forms;
using Seal.Document.ModbusMaster;
using Seal.Workspace;
using Seal.Document;
using Seal.Properties;
using Seal.Rtu;
using Seal.Workspace.DratefenDevices;

namespace Seal.Windows.Panel
{
    public partial class ModbusTagRegisterForm : Form
    {
        /// <summary>
        /// Project that owns the tag; read for variable types and for the master-wide failure
        /// setting. Cleared on cancel and on close.
        /// </summary>
        private Seal.Document.ProjectDocument _document;
        /// <summary>
        /// Tag being edited. The controls change it only in buttonApply_Click.
        /// </summary>
        private Seal.Document.ModbusMaster.ModbusTag _tag;
        /// <summary>
        /// Last data-type index the handler acted on. Starts at -1, so the first real selection
        /// always runs the handler, and a repeated event for the same index is skipped.
        /// </summary>
        private int _lastDataTypeIndex = -1;
        /// <summary>
        /// Same role as _lastDataTypeIndex, for the master-control combo.
        /// </summary>
        private int _lastMasterControlIndex = -1;
        /// <summary>
        /// One-shot flag: when true, the next tag-type change event is swallowed and the flag is
        /// cleared, so a selection made from code does not load the request defaults into the
        /// label, description and address.
        /// </summary>
        private bool _ignoreTagTypeChange;
        /// <summary>
        /// One-shot flag for the register-table handler; when set, that handler skips one event and
        /// clears the flag.
        /// </summary>
        private bool _ignoreRegisterTableChange;
        /// <summary>
        /// One-shot flag for the data-type handler; when set, that handler skips one event and
        /// clears the flag.
        /// </summary>
        private bool _ignoreDataTypeChange;
        /// <summary>
        /// One-shot flag for the master-control handler; when set, that handler skips one event and
        /// clears the flag.
        /// </summary>
        private bool _ignoreMasterControlChange;

        /// <summary>
        /// Builds the dialog for a tag. Nothing is loaded unless the tag and its variable reference
        /// are both non-null. The combos must be filled before any SelectedItem assignment, because
        /// selecting an item that is not in the list selects nothing.
        /// </summary>
        public ModbusTagRegisterForm(Seal.Document.ProjectDocument doc, Seal.Document.ModbusMaster.ModbusTag tag)
        {
            InitializeComponent();

            _document = doc;
            _tag = tag;

            // Apply starts disabled, so a new tag cannot be saved until a register type is picked.
            // Picking a type runs comboBoxDeviceType_SelectedIndexChanged, which enables the
            // button.
            buttonApply.Enabled = false;

            if (_tag != null && _tag.VariableReference != null)
            {

                // form title
                if (_tag.Label != null && !_tag.IsNew)
                {
                    // For an existing tag, the window title shows its label and Apply is usable at
                    // once.
                    this.Text = _tag.Label;

                    // enable buttonApply
                    buttonApply.Enabled = true;
                }
                else
                {
                    this.Text = Resources.NewConfiguration;

                    // it makes no sense to cancel dialog box for a new tag
                    buttonCancel.Enabled = false;
                }

                // tag type list
                _tag.Host.PopulateRegisterTypeCombo(comboBoxTagType);

                // data type list
                _document.Variables.PopulateDataTypeCombo(comboBoxDataType);

                // Modbus tables
                populateModbusRegisterTableCombo(comboBoxRegisterTable);
                // The master-control combo is filled in enum order, so index 0 is Disabled.
                // validateForm and the handlers test for that index.
                populateModbusControlModeCombo(comboBoxMasterControl);

                // failures
                if (_document.ModbusMasterSettings.IsFailEnabled)
                {
                    // The no-answer function can be chosen only when failure handling is switched
                    // on in the project's Modbus master settings; otherwise its combo stays empty
                    // and disabled.
                    labelFailFunction.Enabled = true;
                    comboBoxFailFunction.Enabled = true;
                    populateFailFunctionCombo(comboBoxFailFunction);
                }
                else
                {
                    labelFailFunction.Enabled = false;
                    comboBoxFailFunction.Enabled = false;
                }

                // propagate data

                textBoxLabel.Text = _tag.Label;
                textBoxDescription.Text = _tag.Description;
                checkBoxEnable.Checked = _tag.IsEnabled;

                // Selecting the tag's own request from code would run the tag-type handler and
                // copy the request's defaults over the label and description loaded above, so the
                // ignore flag swallows that one event.
                if (_tag.RequestReference != null)
                {
                    _ignoreTagTypeChange = true;
                    comboBoxTagType.SelectedItem = _tag.RequestReference;
                }
                else if (_tag.IsCustom)
                {
                    _ignoreTagTypeChange = true;
                    // A custom tag shows entry 0 of the type list, which is the custom entry,
                    // again behind the ignore flag.
                    comboBoxTagType.SelectedIndex = 0;
                }
                else
                {
                    // this only happens for a new tag created as a child of a host that is not custom type
                    if (_tag.Host.IsCustom)
                    {
                        // Custom is always the first option of the combobox box
                        comboBoxTagType.SelectedIndex = 0;
                    }
                    else 
                    {
                         // No flag is set on these two paths. Selecting index 0 runs the handler,
                         // which puts the custom label and description into the text boxes. Index
                         // -1 raises no event when nothing was selected before.
                         comboBoxTagType.SelectedIndex = -1;
                    }
                }

                if (_tag.VariableReference.DataType != null)
                {
                    // Selecting the data type runs comboBoxDataType_SelectedIndexChanged, which
                    // sets the byte and word checkboxes and the filter combo. At this point no
                    // master control is selected, so that handler also disables bit commands.
                    comboBoxDataType.SelectedItem = _tag.VariableReference.DataType;
                    _tag.Host.BusChannel.Manager.PopulateFilterCombo(comboBoxFilter, _tag.VariableReference.DataType);
                }

                // This selection runs the master-control handler. Disabled (index 0) enables the
                // filter; any other mode disables the filter and clears its items, so the filter
                // selection made two lines later finds nothing to select.
                comboBoxMasterControl.SelectedItem = _tag.SelectedMasterControl;
                comboBoxRegisterTable.SelectedItem = _tag.SelectedTable;
                comboBoxFilter.SelectedItem = _tag.SelectedFilter;
         
                if (_document.ModbusMasterSettings.IsFailEnabled)
                {
                    comboBoxFailFunction.SelectedItem = _tag.SelectedNoAnswerFunction;
                }

                if (_tag.SelectedAddress > 0)
                {
                    // Zero is skipped because the address control only accepts 1 to 105536 and
                    // throws outside that range. A changed value also runs
                    // numericUpDownAddress_ValueChanged, which reselects the register table from
                    // the address, replacing the table chosen just above.
                    numericUpDownAddress.Value = _tag.SelectedAddress;
                }

                if (_tag.SelectedSampleTime > 0)
                {
                    // The poll-time control allows 0.0 to 6000.0 seconds in steps of 0.1. Zero
                    // keeps the 0.1 default.
                    numericUpDownSampleTime.Value = _tag.SelectedSampleTime;
                }

                // The checkbox means the opposite of the stored flag: checked swaps bytes, so
                // IsMSBfirst true shows as unchecked.
                checkBoxLSBfirst.Checked = !_tag.IsMSBfirst;
                checkBoxMSWfirst.Checked = _tag.IsMSWfirst;
                checkBoxWriteSingle.Checked = _tag.IsWriteSingle;
                checkBoxBitCommands.Checked = _tag.IsBitCommandEnabled;
                checkBoxOptimalMap.Checked = _tag.IsOptimalMap;
               
                if (_tag.VariableReference.DataType != null && _tag.SelectedMasterControl != ModbusControlMode.Disabled)
                {
                    // The bit-command checkbox is re-evaluated after its checked state was
                    // restored: it stays usable only for a control mode other than Disabled and a
                    // type convertible to a 16- or 32-bit bitfield.
                    enableBitCommands(_tag.VariableReference.DataType);
                }
                else
                {
                    disableBitCommands();
                }

                textBoxUnit.Text = _tag.VariableReference.ValueUnit;

                // Runs last so the write-single checkbox sees the final table and control mode. A
                // null data type simply disables it.
                checkWriteSingle(_tag.VariableReference.DataType);
                updatePduAddress();
            }
        }

        /// <summary>
        /// Rebuilds the filter list for the current data type and selects the given filter, so a
        /// filter edited elsewhere appears in this dialog. With no data type chosen it does
        /// nothing.
        /// </summary>
        public void UpdateSelectedFilter(ModbusInputFilter filter)
        {
            if (comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
            {
                PointDataType type = (PointDataType)comboBoxDataType.SelectedItem;

                _tag.Host.BusChannel.Manager.PopulateFilterCombo(comboBoxFilter, type);
                comboBoxFilter.SelectedItem = filter;
            }
        }

        /// <summary>
        /// Drops the references and closes without writing anything to the tag.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _document = null;
            _tag = null;
            this.Close();
        }

        /// <summary>
        /// Saves only when validateForm passes and the label is non-empty. The workspace context is
        /// saved under the tag's old label before any field of the tag is changed.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // form validation
            if (validateForm() && textBoxLabel.Text != null && textBoxLabel.Text != string.Empty)
            {
                // This call comes before every change to the tag, so the saved context holds the
                // tag as it was.
                WorkspaceManager.Windows.SaveContext(String.Format(Resources.FormatCaptionEditConfiguration, _tag.Label));

                // settings

                _tag.IsEnabled = checkBoxEnable.Checked;

                // The address is stored as the decimal shown; validateForm has already checked
                // that it agrees with the chosen table.
                _tag.SelectedAddress = numericUpDownAddress.Value;

                _tag.Label = DataHelper.SafeXMLString(textBoxLabel.Text);
                if (textBoxDescription.Text != null && textBoxDescription.Text != string.Empty)
                {
                    // An empty description box leaves the old description in place rather than
                    // clearing it.
                    _tag.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
                }

                if (_tag.VariableReference != null)
                {
                    // validateForm rejects index -1, so this cast gets a real data type.
                    _tag.VariableReference.DataType = (PointDataType)comboBoxDataType.SelectedItem;

                    if (textBoxUnit.Text != null && textBoxUnit.Text != String.Empty)
                    {
                        _tag.VariableReference.ValueUnit = textBoxUnit.Text;
                    }
                    else
                    {
                        // An empty unit box is stored as null, not as an empty string.
                        _tag.VariableReference.ValueUnit = null;
                    }
                }

                // Index 0 is the custom entry. Choosing it marks the tag custom but leaves any
                // previous RequestReference in place.
                if (comboBoxTagType.SelectedIndex > 0)
                {
                    // a standard Dratefen type
                    _tag.RequestReference = (DeviceRequest)comboBoxTagType.SelectedItem;
                }
                else
                {
                    _tag.IsCustom = true;
                }

                // Index 0 of the filter list counts as no filter. A filter is attached only when
                // a data type is chosen and the filter combo is past its first entry; otherwise
                // the tag leaves its old filter.
                if (comboBoxDataType.SelectedIndex >= 0 && comboBoxFilter.SelectedIndex > 0)
                {
                    // If the same filter is chosen again, its tags are refreshed. If a different
                    // one is chosen, the tag leaves the old filter before joining the new one, so
                    // it never sits in two filters.
                    if (_tag.SelectedFilter != null)
                    {
                        if (_tag.SelectedFilter == (ModbusInputFilter)comboBoxFilter.SelectedItem)
                        {
                            _tag.SelectedFilter.UpdateTags();
                        }
                        else
                        {
                            _tag.SelectedFilter.RemoveTag(_tag);
                            ((ModbusInputFilter)comboBoxFilter.SelectedItem).AddTag(_tag);
                        }
                    }
                    else
                    {
                        ((ModbusInputFilter)comboBoxFilter.SelectedItem).AddTag(_tag);
                    }
                }
                else
                {
                    // remove filter, if any
                    if (_tag.SelectedFilter != null)
                    {
                        // Clearing the data type or choosing entry 0 of the filter list detaches
                        // the tag from its filter.
                        _tag.SelectedFilter.RemoveTag(_tag);
                    }
                }
                
                // Once applied, the tag is no longer new, so reopening the dialog shows its label
                // as the title and keeps Cancel enabled.
                _tag.IsNew = false;
               
                // The no-answer combo has a selection only when failures are enabled, so otherwise
                // the stored function is kept.
                if (comboBoxFailFunction.SelectedItem != null)
                {
                    _tag.SelectedNoAnswerFunction = (ModbusNoAnswerFunction)comboBoxFailFunction.SelectedItem;
                }
                // Both unboxing casts depend on validateForm having rejected index -1 for these
                // combos.
                _tag.SelectedMasterControl = (ModbusControlMode)comboBoxMasterControl.SelectedItem;
                _tag.SelectedTable = (ModbusRegisterTable)comboBoxRegisterTable.SelectedItem;
                _tag.SelectedSampleTime = numericUpDownSampleTime.Value;

                _tag.IsMSBfirst = !checkBoxLSBfirst.Checked;
                _tag.IsMSWfirst = checkBoxMSWfirst.Checked;
                _tag.IsWriteSingle = checkBoxWriteSingle.Checked;
                // Bit commands and optimal mapping are saved as off when the tag has no variable
                // reference.
                _tag.IsBitCommandEnabled = (checkBoxBitCommands.Checked && _tag.VariableReference != null);
                _tag.IsOptimalMap = (checkBoxOptimalMap.Checked && _tag.VariableReference != null);

                // refresh explorer node
                if (_tag.Host != null)
                {
                    // The outliner node is refreshed through the host when there is one, otherwise
                    // through the tag itself.
                    _tag.Host.UpdateOutlinerTreeNode();
                }
                else
                {
                    _tag.UpdateOutlinerTreeNode();
                }

                // The variables group of the outliner is refreshed as well, since the data type
                // and unit may have changed.
                _document.UpdateOutlinerGroup("BLK.VAR.GRP");

                this.Close();
            }
         }

        /// <summary>
        /// Runs every check, with no early return, so all invalid controls are marked at once. Each
        /// check either sets its error text or clears it, which removes markers left from an
        /// earlier attempt. Returns true only if no check failed.
        /// </summary>
        private bool validateForm()
        {
            bool valid = true;

            // Address (UID) must always be greater than zero
            if (numericUpDownAddress.Value == 0)
            {
                // The address control is checked again at the end of this method, and that later
                // SetError decides which marker is shown; valid stays false if either check fails.
                errorProviderValidate.SetError(numericUpDownAddress, Resources.SelectUIDError);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(numericUpDownAddress, String.Empty);
            }

            // label contains XML-unsafe characters
            if (!DataHelper.IsSafeXMLString(textBoxLabel.Text))
            {
                errorProviderValidate.SetError(textBoxLabel, Resources.StringXmlSafeError);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxLabel, String.Empty);
            }

            // description contains XML-unsafe characters
            if (!DataHelper.IsSafeXMLString(textBoxDescription.Text))
            {
                errorProviderValidate.SetError(textBoxDescription, Resources.StringXmlSafeError);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxDescription, String.Empty);
            }

            // data type must be always selected
            if (comboBoxDataType.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxDataType, Resources.SelectDataType);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(comboBoxDataType, String.Empty);
            }

            // Register table must not be disabled nor invalid
            if (comboBoxRegisterTable.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxRegisterTable, Resources.SelectRegisterTable);
                valid = false;
            }
            else if (comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
            {
                // for word tables (holding register, input register) register type
                // must be integer, and users must not choose boolean and/or bitfields
                // for bit tables (coil, discrete input) we must not choose any other
                // register type but boolean

                int modbus_table = comboBoxRegisterTable.SelectedIndex;
                PointDataType data_type = (PointDataType)comboBoxDataType.SelectedItem;

                // Indexes 0 and 1 are word tables and reject bitfield or boolean types. Indexes 2
                // and 3 are bit tables and reject scalars. For example, a boolean on table 0 fails
                // and a scalar on table 2 fails.
                if (modbus_table < 2)
                {
                    if (data_type.IsBitfield || data_type.IsBoolean)
                    {
                        errorProviderValidate.SetError(comboBoxRegisterTable, Resources.ModbusWordAccessError);
                        valid = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxRegisterTable, String.Empty);
                    }
                }
                else
                {
                    if (data_type.IsScalar)
                    {
                        errorProviderValidate.SetError(comboBoxRegisterTable, Resources.ModbusBitAccessError);
                        valid = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxRegisterTable, String.Empty);
                    }
                }
            }

            // Master control mode must be always selected
            if (comboBoxMasterControl.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxMasterControl, Resources.SelectMasterControl);
                valid = false;
            }
            else if (comboBoxMasterControl.SelectedIndex != 0)
            {
                // disabled master control mode always valid, otherwise select a register table
                // that allows write commands

                if (comboBoxRegisterTable.SelectedIndex != -1)
                {
                    int modbus_table = comboBoxRegisterTable.SelectedIndex;
                    // Any mode other than Disabled needs a writable table, so tables 1 and 3 are
                    // refused.
                    if (modbus_table == 1 || modbus_table == 3)
                    {
                        errorProviderValidate.SetError(comboBoxMasterControl, Resources.ModbusReadOnlyError);
                        valid = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxMasterControl, String.Empty);
                    }
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxMasterControl, String.Empty);
                }
            }

            // Address must be consistent with register table
            int addr = (int)numericUpDownAddress.Value;

            // The address decides which table it belongs to, and the combo position is compared
            // with that table's integer value, so the enum order and the combo order must match.
            if (comboBoxRegisterTable.SelectedIndex != (int)ModbusHelper.GetTableByAddress(addr))
            {
                errorProviderValidate.SetError(numericUpDownAddress, Resources.ModbusAddressError);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(numericUpDownAddress, String.Empty);
            }

            return valid;
        }

        /// <summary>
        /// Releases the document and tag references however the window closes.
        /// </summary>
        private void BusModbusRegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _tag = null;
            _document = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, the help topic name built from the form name is written to the
            // console.
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + Name.ToUpper());
            }

            if (WorkspaceManager.HELP_FILE_PATH != null)
            {
                // Opens the help file at a fixed topic, and only when a help path is configured.
                Help.ShowHelp(this, WorkspaceManager.HELP_FILE_PATH, HelpNavigator.TopicId, "1112");
            }
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
        }

        /// <summary>
        /// When the user picks a register type, the label, description, address, byte order, table
        /// and data type are filled from that request's defaults. Index -1 or 0 means custom: only
        /// the label and description get fixed placeholder text.
        /// </summary>
        private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreTagTypeChange)
            {
               // Any handled type change makes the tag savable, including the custom choice.
               buttonApply.Enabled = true;

                ComboBox cbox = (ComboBox)sender;
                if (cbox.SelectedIndex == -1 || cbox.SelectedIndex == 0)
                {
                    // custom type
                    textBoxLabel.Text = "CUSTOM";
                    textBoxDescription.Text = "New Custom Register";
                }
                else
                {
                    DeviceRequest req = (DeviceRequest)cbox.SelectedItem;

                    // A request whose address is not positive leaves every field as it was.
                    if (req.Address > 0)
                    {
                        // not custom type

                        numericUpDownAddress.Value = (decimal)req.Address;
                        // Setting the address just above runs numericUpDownAddress_ValueChanged,
                        // which picks a table from the address. The request's own table is then
                        // selected a few lines down, so that is the table that stays.
                        textBoxLabel.Text = req.Label;
                        textBoxDescription.Text = req.Description;

                        checkBoxLSBfirst.Checked = !req.IsMSBfirst;
                        checkBoxMSWfirst.Checked = req.IsMSWfirst;

                        // Note: physical table has already been configured
                        comboBoxRegisterTable.SelectedItem = req.Table;

                        if (req.TypeName != null)
                        {
                            // Selecting the request's data type runs the data-type handler, which
                            // sets the checkboxes and filter that depend on it.
                            PointDataType type = _document.Variables.GetPointType(req.TypeName);
                            comboBoxDataType.SelectedItem = type;
                        }
                        else
                        {
                            // A request without a type name clears the data-type selection, so
                            // validateForm will ask for one.
                            comboBoxDataType.SelectedIndex = -1;
                        }
                    }
                }

                updatePduAddress();
            }
            else
            {
                _ignoreTagTypeChange = false;
            }
        }

        /// <summary>
        /// Write-single depends on the table, so it is re-evaluated on every table change, and the
        /// PDU address label is refreshed.
        /// </summary>
        private void comboBoxRegisterTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreRegisterTableChange)
            {
                // update write single register function
                if (comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
                {
                    PointDataType type = (PointDataType)comboBoxDataType.SelectedItem;
                    checkWriteSingle(type);
                }
                else
                {
                    checkWriteSingle(null);
                }

                updatePduAddress();
            }
            else
            {
                _ignoreRegisterTableChange = false;
            }
        }

        /// <summary>
        /// Sets the controls that depend on the data type, but only when the index really changed
        /// from the last one handled.
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreDataTypeChange)
            {
                ComboBox cbox = (ComboBox)sender;

                if (_lastDataTypeIndex != cbox.SelectedIndex)
                {
                    _lastDataTypeIndex = cbox.SelectedIndex;

                    if (cbox.SelectedIndex != -1 && cbox.SelectedItem != null)
                    {
                        // MSW-first is only usable for long types, and byte swapping only for
                        // scalars. Disabling a checkbox does not uncheck it, so its old state is
                        // still saved on Apply.
                        PointDataType type = (PointDataType)cbox.SelectedItem;
                        
                        // long type requires MSW first bit
                        checkBoxMSWfirst.Enabled = type.IsLong;

                        // scalars can swap bytes
                        checkBoxLSBfirst.Enabled = type.IsScalar;

                        // update write single register function
                        checkWriteSingle(type);

                        // update filter and bit functions
                        enableFilter(type);

                        // Bit commands need a master control mode other than Disabled; with
                        // Disabled they are switched off.
                        if (comboBoxMasterControl.SelectedIndex > 0)
                        {
                            enableBitCommands(type);
                        }
                        else
                        {
                            disableBitCommands();
                        }
                    }
                    else
                    {
                        // update write single register function
                        checkWriteSingle(null);

                        // update filter
                        disableFilter();
                        // Clearing the type disables the filter, bit commands and write-single
                        // together, since each of them depends on a type.
                        disableBitCommands();
                    }
                }

            }
            else
            {
                _ignoreDataTypeChange = false;
            }
        }

        /// <summary>
        /// Moving the address selects the table that the address belongs to. That selection runs
        /// the table handler, which also refreshes the PDU label.
        /// </summary>
        private void numericUpDownAddress_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown ctrl = (NumericUpDown)sender;

            // update table
            int addr = (int)ctrl.Value;
            // Zero and below select no table; the control's minimum of 1 normally keeps the value
            // positive.
            if (addr > 0)
            {
                comboBoxRegisterTable.SelectedItem = ModbusHelper.GetTableByAddress(addr);
            }

            // update PDU address
            updatePduAddress();
        }

        /// <summary>
        /// Index 0 (Disabled) means poll-only use: the failure function and filter are offered and
        /// bit commands are turned off. Any other mode turns the failure function and filter off
        /// and offers bit commands and write-single when the type allows.
        /// </summary>
        private void comboBoxMasterControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_ignoreMasterControlChange)
            {
                ComboBox cbox = (ComboBox)sender;

                if (_lastMasterControlIndex != comboBoxMasterControl.SelectedIndex)
                {
                    _lastMasterControlIndex = comboBoxMasterControl.SelectedIndex;

                    // failure enabled only for normal operations
                    if (cbox.SelectedIndex == 0 &&
                        comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
                    {
                        PointDataType type = (PointDataType)comboBoxDataType.SelectedItem;

                        if (_document.ModbusMasterSettings.IsFailEnabled)
                        {
                            // enable failures
                            enableFailFunction(true);
                        }

                        // update write single register function
                        checkWriteSingle(type);

                        // enable filter and bit functions
                        enableFilter(type);
                        // Under Disabled, bit commands are always off, even for types that could
                        // use them.
                        disableBitCommands();
                    }
                    else
                    {
                        if (_document.ModbusMasterSettings.IsFailEnabled)
                        {
                            // disable failures
                            enableFailFunction(false);
                        }

                        // disable filter
                        disableFilter();

                        if (comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
                        {
                            PointDataType type = (PointDataType)comboBoxDataType.SelectedItem;

                            // enable existing commands
                            checkWriteSingle(type);
                            enableBitCommands(type);
                        }
                        else
                        {
                            // disable commands
                            checkWriteSingle(null);
                            disableBitCommands();
                        }
                    }

                }
            }
            else
            {
                _ignoreMasterControlChange = false;
            }
        }

        /// <summary>
        /// Opens the filter editor for the selected filter and data type. Entry 0 of the filter
        /// list counts as no filter, so it opens nothing.
        /// </summary>
        private void buttonEditFilter_Click(object sender, EventArgs e)
        {
            if (comboBoxFilter.SelectedIndex > 0)
            {
                if (comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
                {
                    PointDataType dataType = (PointDataType)comboBoxDataType.SelectedItem;
                    ModbusInputFilter filter = (ModbusInputFilter)comboBoxFilter.SelectedItem;

                    if (dataType != null && filter != null)
                    {
                        WorkspaceManager.Windows.ShowBusFilterForm(_tag.Host.BusChannel.Manager.Document, filter, dataType);
                    }
                }
            }
        }

        private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the request (PDU) address that ModbusHelper derives from the register address and
        /// the selected table. With no table selected, the Coil table is used to compute a base
        /// value.
        /// </summary>
        private void updatePduAddress()
        {
            int pdu_addr = 0;

            if (comboBoxRegisterTable.SelectedItem != null)
            {
                pdu_addr = (int)ModbusHelper.GetRequestAddressByTable((ModbusRegisterTable)comboBoxRegisterTable.SelectedItem, (int)(numericUpDownAddress.Value));
            }
            else
            {
                // just get the "base" address
                pdu_addr = (int)ModbusHelper.GetRequestAddressByTable(ModbusRegisterTable.Coil, (int)(numericUpDownAddress.Value));
            }

            labelPduAddress.Text = pdu_addr.ToString();
        }

        /// <summary>
        /// Enables or disables the no-answer label and combo together; the selection is kept either
        /// way.
        /// </summary>
        private void enableFailFunction(bool enable)
        {
            if (enable)
            {
                labelFailFunction.Enabled = true;
                comboBoxFailFunction.Enabled = true;
            }
            else
            {
                labelFailFunction.Enabled = false;
                comboBoxFailFunction.Enabled = false;
            }
        }

        /// <summary>
        /// Filters apply only to scalar types, and the list is built for that type. For other types
        /// the selection is reset before the items are cleared, so the combo is left empty with
        /// nothing selected.
        /// </summary>
        private void enableFilter(PointDataType datatype)
        {
            if (datatype.IsScalar)
            {
                comboBoxFilter.Enabled = true;
                buttonEditFilter.Enabled = true;

                _tag.Host.BusChannel.Manager.PopulateFilterCombo(comboBoxFilter, datatype);
            }
            else
            {
                comboBoxFilter.Enabled = false;
                buttonEditFilter.Enabled = false;

                comboBoxFilter.SelectedIndex = -1;
                comboBoxFilter.Items.Clear();
            }
        }

        /// <summary>
        /// Same reset as the non-scalar path of enableFilter, whatever the data type.
        /// </summary>
        private void disableFilter()
        {
            comboBoxFilter.Enabled = false;
            buttonEditFilter.Enabled = false;

            comboBoxFilter.SelectedIndex = -1;
            comboBoxFilter.Items.Clear();
        }

        // Note: scalar types and arrays are allowed
        private void enableBitCommands(PointDataType datatype)
        {
            // The checkbox is enabled but not checked for bitfield-convertible types. For other
            // types it is also unchecked, so Apply cannot save a value the user can no longer see.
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

        /// <summary>
        /// Write Single Register is offered only when all hold: a data type, table 0, a mode other
        /// than Disabled, and a one-word scalar. For example, a one-word scalar on table 0 in mode
        /// 1 enables it, while a two-word type or table 1 unchecks and disables it.
        /// </summary>
        private void checkWriteSingle(PointDataType datatype)
        {
            bool enable = false;

            // Write Single Register FC is enabled only if:
            // - Holding Register table;
            // - not disabled master control;
            // - scalar type (1 word).
            if (datatype != null && comboBoxRegisterTable.SelectedIndex != -1 &&
                comboBoxRegisterTable.SelectedItem != null &&
                (int)(ModbusRegisterTable)comboBoxRegisterTable.SelectedItem == 0 &&
                comboBoxMasterControl.SelectedIndex > 0 &&
                datatype.IsScalar && datatype.Words == 1)
            {
                enable = true;
            }

            if (enable)
            {
                checkBoxWriteSingle.Enabled = true;
            }
            else
            {
                checkBoxWriteSingle.Checked = false;
                checkBoxWriteSingle.Enabled = false;
            }
        }

        private void checkAccess()
        {
            if (comboBoxRegisterTable.SelectedIndex != -1 &&
                comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
            {
                int modbus_table = comboBoxRegisterTable.SelectedIndex;
                PointDataType data_type = (PointDataType)comboBoxDataType.SelectedItem;

                // for word tables (holding register, input register), register type
                // must be integer; for bit tables (coil, discrete input), bitfields and ints not allowed
                if (modbus_table < 2)
                {
                    if (data_type.IsBitfield || data_type.IsBoolean)
                    {
                    }
                }
                else
                {
                    if (data_type.IsScalar)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Adds the tables in the order Enum.GetValues returns them, ascending by value. That is
        /// the order the index tests in this form rely on.
        /// </summary>
        private void populateModbusRegisterTableCombo(ComboBox ctrl)
        {
            foreach (ModbusRegisterTable table in Enum.GetValues(typeof(ModbusRegisterTable)))
            {
                ctrl.Items.Add(table);
            }
        }

        /// <summary>
        /// Adds the control modes in ascending value order, which makes Disabled index 0 as the
        /// handlers assume.
        /// </summary>
        private void populateModbusControlModeCombo(ComboBox ctrl)
        {
            foreach (ModbusControlMode mode in Enum.GetValues(typeof(ModbusControlMode)))
            {
                ctrl.Items.Add(mode);
            }
        }

        /// <summary>
        /// Adds every no-answer function in ascending value order. It is called only when failures
        /// are enabled.
        /// </summary>
        private void populateFailFunctionCombo(ComboBox ctrl)
        {
            foreach (ModbusNoAnswerFunction function in Enum.GetValues(typeof(ModbusNoAnswerFunction)))
            {
                ctrl.Items.Add(function);
            }
        }
    }
}
