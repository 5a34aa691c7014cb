/*
 * Lets a user edit one extended remote variable tag and its Modbus settings, and writes the result
 * back to the tag on Apply. The constructor copies the tag into the controls. The change handlers
 * keep dependent controls in step: write-single, bit commands, input filter, start value range,
 * no-answer function and the MQTT boxes. The _selected* fields mirror the table, address,
 * convention, mode and data type controls, and each handler acts only when its control differs
 * from its field, so code that sets the field before the control keeps that handler quiet.
 * updateEntityNumber builds the entity number text from convention, table and address, and
 * parseEntityNumber reads that text back into them. Apply runs validateForm, copies every control
 * into the tag, refreshes the outliner and closes, while Cancel and FormClosed drop the document
 * and tag references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Seal.Document;
using Seal.Document.ExtendedVariables;
using IxvaBex;
using Seal.Properties;
using Seal.Rtu;
using Seal.Workspace;
using Seal.Workspace.DratefenDevices;

namespace Seal.Windows.Panel
{
    //Editor for an extended remote variable read or written over Modbus
    public class XVarsTagRemoteForm : Form
    {
        //Flag set by the entity number parser when the text cannot be read
        private const int InvalidConventionFlag = int.MinValue;
        //Bits holding the number convention itself
        private const int ConventionMask = 63;

        /// <summary>
        /// Project that fills the combos and supplies the option flags (OPTION_FAIL, OPTION_FLT,
        /// OPTION_RETAIN, OPTION_MQTT_PUBSUB) and the MQTT client and syslog state. It is set to
        /// null when the form closes.
        /// </summary>
        private ProjectDocument _document;
        /// <summary>
        /// Tag being edited. Only buttonApply_Click writes to it, so closing without Apply leaves
        /// it as loaded.
        /// </summary>
        private XVarTag _tag;
        /// <summary>
        /// One-shot skip for the tag type handler. Code sets it just before it changes the
        /// selection, and the handler clears it on its next run.
        /// </summary>
        private bool _ignoreTagTypeChange;
        /// <summary>
        /// Each of these flags works like _ignoreTagTypeChange: its handler returns once and clears
        /// the flag.
        /// </summary>
        private bool _ignoreRegisterTableChange;
        private bool _ignoreDataTypeChange;
        private bool _ignoreMasterControlChange;
        /// <summary>
        /// Read once in the constructor. It decides whether short poll times get the syslog
        /// warning.
        /// </summary>
        private bool _isModbusSyslogEnabled;
        /// <summary>
        /// Mode from the control mode combo, kept by its handler. checkWriteSingle and the MQTT
        /// handler read it, and Apply saves it. It keeps the enum default until the combo first
        /// gets a selection.
        /// </summary>
        private ModbusControlMode _selectedControlMode;
        /// <summary>
        /// May carry InvalidConventionFlag after a failed parse. Comparisons with the combo mask it
        /// with ConventionMask first.
        /// </summary>
        private ModbusNumberConvention _selectedNumberConvention;
        /// <summary>
        /// Last entity number text built or parsed. Leave and Return compare the box with it so the
        /// same text is not parsed twice.
        /// </summary>
        private string _selectedEntityNumber;
        /// <summary>
        /// Type last taken by the data type handler. The register table handler passes it to
        /// checkWriteSingle instead of reading the combo.
        /// </summary>
        private PointDataType _selectedDataType;
        /// <summary>
        /// None until a table is loaded, chosen or parsed.
        /// </summary>
        private ModbusEntityTable _selectedEntityTable = ModbusEntityTable.None;
        /// <summary>
        /// -1 until an address is loaded, and it follows the address box after every change.
        /// </summary>
        private int _selectedAddress = -1;

        /// <summary>
        /// Owns the error provider and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Button buttonShowHelp;
        private Button buttonCancel;
        private Button buttonApply;
        private GroupBox groupBoxOptions;
        private ComboBox comboBoxTagType;
        private ErrorProvider errorProviderValidate;
        private Label labelTagType;
        private Label labelSampleTimeUnit;
        private CheckBox checkBoxEnable;
        private Label labelSampleTime;
        private NumericUpDown numericUpDownSampleTime;
        private TextBox textBoxDescription;
        private Label labelDeviceDescription;
        private Label labelEntityNumber;
        private NumericUpDown numericUpDownAddress;
        private Label labelDataType;
        private ComboBox comboBoxDataType;
        private Label labelRegisterTable;
        private ComboBox comboBoxRegisterTable;
        private Label labelMasterControl;
        private ComboBox comboBoxMasterControlMode;
        private CheckBox checkBoxMSWfirst;
        private CheckBox checkBoxLSBfirst;
        private Label labelDecimalPlaces;
        private NumericUpDown numericUpDownDecimalPlaces;
        private TextBox textBoxUnit;
        private TextBox textBoxLabel;
        private Label labelRegisterLabel;
        private Label labelLogUnit;
        private Label labelFilter;
        private ComboBox comboBoxFilter;
        private Button buttonEditFilter;
        private Label labelFailFunction;
        private ComboBox comboBoxFailFunction;
        private CheckBox checkBoxBitCommands;
        private CheckBox checkBoxIgnoreSort;
        private CheckBox checkBoxWriteSingle;
        private CheckBox checkBoxInitValue;
        private NumericUpDown numericUpDownInitValue;
        private CheckBox checkBoxLogEnable;
        private CheckBox checkBoxIgnore;
        private CheckBox checkBoxMqttPublish;
        private CheckBox checkBoxMqttSubscribe;
        private CheckBox checkBoxMqttMasterTopic;
        private CheckBox checkBoxMqttApplicationNamespace;
        private CheckBox checkBoxMqttGetSetSuffix;
        private CheckBox checkBoxRetentivity;
        private Label labelAddress;
        private TextBox textBoxEntityNumber;
        private Label labelEntityNumberConvention;
        private ComboBox comboBoxNumberConvention;

        public XVarsTagRemoteForm(ProjectDocument doc, XVarTag tag)
        {
            // Controls must exist before anything below reads or fills them.
            InitializeComponent();
            _document = doc;
            _tag = tag;
            // Apply stays off until a label is loaded or the tag type handler runs.
            buttonApply.Enabled = false;
            _isModbusSyslogEnabled = _document.IsModbusSyslogEnabled;
            // With no tag or no variable reference, the form keeps its designer defaults and Apply
            // stays disabled.
            if (_tag != null && _tag.VariableReference != null)
            {
                if (_tag.ValueLabel != null)
                {
                    // A loaded label is enough to allow Apply at once.
                    this.Text = _tag.ValueLabel;
                    buttonApply.Enabled = true;
                }
                if (_tag.IsNew)
                {
                    // A new tag shows the new-configuration caption and can't be cancelled from
                    // the button.
                    this.Text = Resources.NewConfiguration;
                    buttonCancel.Enabled = false;
                }
                // Every combo is filled before any selection below, because a SelectedItem that is
                // not in the list can't be chosen.
                _tag.Host.PopulateRegisterTypeCombo(comboBoxTagType);
                _document.Variables.PopulateDataTypeCombo(comboBoxDataType);
                _document.ExtendedVariables.PopulateModbusEntityTableCombo(comboBoxRegisterTable);
                _document.ExtendedVariables.PopulateModbusNumberConventionCombo(comboBoxNumberConvention);
                _document.ExtendedVariables.PopulateModbusControlModeCombo(comboBoxMasterControlMode);
                // The no-answer list is filled only with the option on, so with it off the combo
                // stays empty and Apply keeps the stored function.
                if (_document.ExtendedVariables.OPTION_FAIL)
                {
                    labelFailFunction.Enabled = true;
                    comboBoxFailFunction.Enabled = true;
                    populateFailFunctionCombo(comboBoxFailFunction);
                }
                else
                {
                    labelFailFunction.Enabled = false;
                    comboBoxFailFunction.Enabled = false;
                }
                textBoxLabel.Text = _tag.ValueLabel;
                textBoxDescription.Text = _tag.Description;
                // The designer starts this box ticked, so loading a disabled tag runs
                // checkBoxEnable_CheckedChanged and locks the options group and Skip.
                checkBoxEnable.Checked = _tag.IsEnabled;
                checkBoxIgnore.Enabled = _tag.IsEnabled;
                // Ticking Skip runs its handler, which disables the options group even when the
                // request is enabled.
                checkBoxIgnore.Checked = _tag.IsIgnored;
                // With no request reference, the tag type combo is set from the custom state
                // alone.
                if (_tag.RequestReference == null)
                {
                    if (_tag.IsCustom)
                    {
                        // The flag makes the tag type handler skip exactly one event and clear
                        // itself. This stops the custom entry from replacing the loaded
                        // description and enabling Apply.
                        _ignoreTagTypeChange = true;
                        comboBoxTagType.SelectedIndex = 0;
                    }
                    else if (_tag.Host.IsCustom || _tag.Host.BusChannel.BusProtocol == ModbusComProtocol.Generic)
                    {
                        // No skip flag is set here, so the tag type handler runs. It writes the
                        // custom default description over the one set above and enables Apply.
                        comboBoxTagType.SelectedIndex = 0;
                    }
                    else
                    {
                        // A non-custom tag on a non-generic host with no request shows no tag
                        // type. Apply then saves it as custom.
                        comboBoxTagType.SelectedIndex = -1;
                    }
                }
                else
                {
                    // Selecting the tag's own request must not copy the request's address, table,
                    // type and byte order over the tag's saved values, so that handler pass is
                    // skipped.
                    _ignoreTagTypeChange = true;
                    // The combo handler clears the flag and returns, so the request's settings are
                    // not copied.
                    comboBoxTagType.SelectedItem = _tag.RequestReference;
                }
                // With the retain option off, the box stays disabled as in the designer and Apply
                // leaves IsRetainEnabled alone.
                if (_document.ExtendedVariables.OPTION_RETAIN)
                {
                    checkBoxRetentivity.Enabled = true;
                    checkBoxRetentivity.Checked = _tag.IsRetainEnabled;
                }
                if (_tag.VariableReference.DataType != null)
                {
                    // This runs the data type handler before mode and table are loaded. The mode
                    // combo has no selection yet, so bit commands are switched off, and the table
                    // is still None, so write-single is cleared. Both are set again further down
                    // once mode and table are known.
                    comboBoxDataType.SelectedItem = _tag.VariableReference.DataType;
                    if (_document.ExtendedVariables.OPTION_FLT)
                    {
                        // The filter list is filled here so the stored filter can be selected
                        // further down.
                        _tag.Host.BusChannel.Manager.PopulateFilterCombo(comboBoxFilter, _tag.VariableReference.DataType);
                    }
                    // Ticking the box runs its handler, which enables the start value box.
                    checkBoxInitValue.Checked = _tag.IsVariableInitialized;
                    if (_tag.IsVariableInitialized)
                    {
                        // The range was set by the data type handler, so the stored value is
                        // clamped into the range of this type.
                        updateInitValue(_tag.VariableInitValue);
                    }
                }
                // Setting this combo runs the control mode handler. That handler sets
                // _selectedControlMode, which checkWriteSingle reads below.
                comboBoxMasterControlMode.SelectedItem = _document.ExtendedVariables.GetModbusControlModeComboItem(_tag.SelectedMode);
                // A change to any of these boxes runs checkBoxMqttTopic_CheckedChanged, which
                // already sees the loaded mode. The stored values set here replace whatever the
                // control mode handler ticked a moment earlier.
                checkBoxMqttPublish.Checked = _tag.IsVariablePublishEnabled;
                checkBoxMqttSubscribe.Checked = _tag.IsVariableSubscribeEnabled;
                checkBoxMqttApplicationNamespace.Checked = _tag.IsVariableApplicatioNamespace;
                checkBoxMqttMasterTopic.Checked = _tag.IsVariableMasterTopic;
                checkBoxMqttGetSetSuffix.Checked = _tag.IsVariableGetSetSuffix;
                // With the MQTT client off, every MQTT box keeps the designer's disabled state but
                // still shows the stored values.
                if (_document.IsMqttClientEnabled)
                {
                    // With the publish/subscribe option, both directions are free in every mode.
                    if (_document.ExtendedVariables.OPTION_MQTT_PUBSUB)
                    {
                        checkBoxMqttPublish.Enabled = true;
                        checkBoxMqttSubscribe.Enabled = true;
                    }
                    else if (_tag.SelectedMode == ModbusControlMode.Read)
                    {
                        // Read mode publishes only.
                        checkBoxMqttPublish.Enabled = true;
                        checkBoxMqttSubscribe.Enabled = false;
                    }
                    else if (_tag.SelectedMode == ModbusControlMode.Write)
                    {
                        // Write mode subscribes only.
                        checkBoxMqttPublish.Enabled = false;
                        checkBoxMqttSubscribe.Enabled = true;
                    }
                    else
                    {
                        // Other modes without the option: subscribe is locked and follows publish,
                        // the same rule the control mode handler applies.
                        checkBoxMqttPublish.Enabled = true;
                        checkBoxMqttSubscribe.Enabled = false;
                        checkBoxMqttSubscribe.Checked = checkBoxMqttPublish.Checked;
                    }
                    // These three topic options are offered whenever the MQTT client is on,
                    // whatever the mode.
                    checkBoxMqttApplicationNamespace.Enabled = true;
                    checkBoxMqttMasterTopic.Enabled = true;
                    checkBoxMqttGetSetSuffix.Enabled = true;
                }
                // A negative stored address leaves _selectedAddress at -1 and the box at its
                // minimum of 0, so the entity number is built from -1.
                if (_tag.SelectedDecimalEntityAddress >= 0)
                {
                    // The field is set before the control, so numericUpDownAddress_ValueChanged
                    // sees no change and the entity number is built only once, at the end of the
                    // constructor.
                    _selectedAddress = (int)_tag.SelectedDecimalEntityAddress;
                    numericUpDownAddress.Value = _tag.SelectedDecimalEntityAddress;
                }
                // With None stored, the table combo stays unselected and validateForm asks for a
                // table.
                if (_tag.SelectedEntityTable != ModbusEntityTable.None)
                {
                    // The field is set before the combo, so the register table handler finds no
                    // change and does not rebuild the entity number early.
                    _selectedEntityTable = _tag.SelectedEntityTable;
                    comboBoxRegisterTable.SelectedItem = _document.ExtendedVariables.GetModbusEntityTableComboItem(_tag.SelectedEntityTable);
                }
                // The filter is selected from the list filled when the data type was loaded.
                if (_document.ExtendedVariables.OPTION_FLT)
                {
                    comboBoxFilter.SelectedItem = _tag.SelectedFilter;
                }
                else
                {
                    labelFilter.Enabled = false;
                }
                // The stored function is selected by value from the enum items that
                // populateFailFunctionCombo added.
                if (_document.ExtendedVariables.OPTION_FAIL)
                {
                    comboBoxFailFunction.SelectedItem = _tag.SelectedNoAnswerFunction;
                }
                // For example, a stored 35.5 s is shown as 20.0 s, and Apply then saves 20.0.
                if (_tag.SelectedDecimalSampleTime > 0)
                {
                    // NumericUpDown rejects a Value outside Minimum..Maximum, so longer stored
                    // times are clamped to the maximum (20.0 s). Zero or negative times leave the
                    // designer default of 0.1 s.
                    if (_tag.SelectedDecimalSampleTime > numericUpDownSampleTime.Maximum)
                    {
                        numericUpDownSampleTime.Value = numericUpDownSampleTime.Maximum;
                    }
                    else
                    {
                        numericUpDownSampleTime.Value = _tag.SelectedDecimalSampleTime;
                    }
                }
                // The warning is shown at load time, because ValueChanged fires only if the value
                // actually changes. For example, the default 0.1 s triggers it when Modbus syslog
                // is on.
                if (_isModbusSyslogEnabled && numericUpDownSampleTime.Value < 1.0m)
                {
                    errorProviderValidate.SetError(labelSampleTime, Resources.WarningModbusSyslog);
                }
                // The box means "swap bytes", so it is the inverse of IsMSBfirst.
                checkBoxLSBfirst.Checked = !_tag.IsMSBfirst;
                checkBoxMSWfirst.Checked = _tag.IsMSWfirst;
                checkBoxWriteSingle.Checked = _tag.IsWriteSingle;
                checkBoxBitCommands.Checked = _tag.IsVariableBitCommandEnabled;
                // Mapped tags are always kept in address order, so the box is cleared and locked
                // for them.
                checkBoxIgnoreSort.Checked = !_tag.IsSortedByAddress && !_tag.IsMapped;
                checkBoxIgnoreSort.Enabled = !_tag.IsMapped;
                checkBoxLogEnable.Checked = _tag.VariableReference.IsLogEnabled;
                // Bit commands need a type and a mode other than Read. enableBitCommands still
                // keeps the stored tick only if the type converts to a 16- or 32-bit bitfield.
                if (_tag.VariableReference.DataType != null && _tag.SelectedMode != ModbusControlMode.Read)
                {
                    enableBitCommands(_tag.VariableReference.DataType);
                }
                else
                {
                    disableBitCommands();
                }
                textBoxUnit.Text = _tag.VariableReference.ValueUnit;
                // Mode and table are loaded now, so the stored write-single tick survives only if
                // type, table and mode allow it. A null type clears and locks the box.
                checkWriteSingle(_tag.VariableReference.DataType);
                // The convention is stored before the combo is set, so the convention handler
                // finds no change. The single updateEntityNumber below then shows the loaded
                // table, address and convention together.
                _selectedNumberConvention = _tag.SelectedNumberConvention;
                comboBoxNumberConvention.SelectedItem = _document.ExtendedVariables.GetModbusNumberConventionComboItem(_selectedNumberConvention);
                updateEntityNumber();
            }
        }

        /// <summary>
        /// The filter list is rebuilt for the selected data type before the given filter is
        /// selected. With no data type selected, nothing changes.
        /// </summary>
        public void UpdateSelectedFilter(XVarInputFilter filter)
        {
            if (comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
            {
                PointDataType dataType = (PointDataType)comboBoxDataType.SelectedItem;
                _tag.Host.BusChannel.Manager.PopulateFilterCombo(comboBoxFilter, dataType);
                comboBoxFilter.SelectedItem = filter;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // References are dropped so the closed form holds neither the document nor the tag.
            // FormClosed does the same.
            _document = null;
            _tag = null;
            Close();
        }

        /// <summary>
        /// If validation fails, the form stays open with its markers and the tag is unchanged.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // validateForm runs first and marks every bad field. An empty label blocks the save
            // with no marker.
            if (validateForm() && textBoxLabel.Text != null && textBoxLabel.Text != string.Empty)
            {
                // The context is saved with the old label before any field of the tag changes.
                WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration, _tag.ValueLabel));
                // From here on, every control is copied into the tag in turn.
                _tag.IsEnabled = checkBoxEnable.Checked;
                _tag.IsIgnored = checkBoxIgnore.Checked;
                // When the MQTT client is off, the tag keeps its previous MQTT settings instead of
                // taking the disabled boxes' values.
                if (_document.IsMqttClientEnabled)
                {
                    _tag.IsVariablePublishEnabled = checkBoxMqttPublish.Checked;
                    _tag.IsVariableSubscribeEnabled = checkBoxMqttSubscribe.Checked;
                    _tag.IsVariableApplicatioNamespace = checkBoxMqttApplicationNamespace.Checked;
                    _tag.IsVariableMasterTopic = checkBoxMqttMasterTopic.Checked;
                    _tag.IsVariableGetSetSuffix = checkBoxMqttGetSetSuffix.Checked;
                }
                // The label passed IsSafeXMLString in validateForm and is stored in its safe XML
                // form.
                _tag.ValueLabel = DataHelper.SafeXMLString(textBoxLabel.Text);
                // The flag and the value are saved together, so a start value is used only while
                // the flag is set.
                _tag.IsVariableInitialized = checkBoxInitValue.Checked;
                // With the retain option off, the disabled box is ignored and the stored flag
                // stays.
                if (_document.ExtendedVariables.OPTION_RETAIN)
                {
                    _tag.IsRetainEnabled = checkBoxRetentivity.Checked;
                }
                if (checkBoxInitValue.Checked)
                {
                    // The value is already inside the range that updateInitValueType set for the
                    // chosen type.
                    _tag.VariableInitValue = numericUpDownInitValue.Value;
                }
                else
                {
                    // An unchecked start value is stored as 0, not as the number left in the box.
                    _tag.VariableInitValue = 0;
                }
                // The description is stored in safe XML form like the label.
                if (textBoxDescription.Text != null && textBoxDescription.Text != string.Empty)
                {
                    _tag.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
                }
                else
                {
                    // An empty description is stored as null. The unit below follows the same
                    // rule.
                    _tag.Description = null;
                }
                // The variable's log flag, type and unit are saved only when the tag has a
                // variable.
                if (_tag.VariableReference != null)
                {
                    _tag.VariableReference.IsLogEnabled = checkBoxLogEnable.Checked;
                    // validateForm has ensured that a data type is selected, so this cast gets a
                    // real type.
                    _tag.VariableReference.DataType = (PointDataType)comboBoxDataType.SelectedItem;
                    if (textBoxUnit.Text != null && textBoxUnit.Text != string.Empty)
                    {
                        _tag.VariableReference.ValueUnit = textBoxUnit.Text;
                    }
                    else
                    {
                        _tag.VariableReference.ValueUnit = null;
                    }
                }
                // Index 0 is the custom entry. Index 0 and no selection (-1) both save the tag as
                // custom.
                if (comboBoxTagType.SelectedIndex > 0)
                {
                    // Any real request is stored as the tag's reference. IsCustom is not written
                    // in this branch.
                    _tag.RequestReference = (ModbusDeviceRequest)comboBoxTagType.SelectedItem;
                }
                else
                {
                    // The request reference is left as it was here.
                    _tag.IsCustom = true;
                }
                // Filter index 0 counts as no filter. The filter's tag lists are kept in step: the
                // same instance only refreshes, a new one takes the tag from the old, and no
                // filter removes it.
                if (_document.ExtendedVariables.OPTION_FLT && comboBoxDataType.SelectedIndex != -1 && comboBoxFilter.SelectedIndex > 0)
                {
                    // Index 0 and no selection have been excluded above, so this is a real filter.
                    XVarInputFilter selectedFilter = (XVarInputFilter)comboBoxFilter.SelectedItem;
                    if (_tag.SelectedFilter != null)
                    {
                        // Identity, not equality, decides whether the tag stays with its filter or
                        // moves.
                        if (ReferenceEquals(_tag.SelectedFilter, selectedFilter))
                        {
                            // The same filter only refreshes its view of its tags.
                            _tag.SelectedFilter.UpdateTags();
                        }
                        else
                        {
                            // The tag leaves the old filter before it joins the new one, so it
                            // never sits in both.
                            _tag.SelectedFilter.RemoveTag(_tag);
                            selectedFilter.AddTag(_tag);
                        }
                    }
                    else
                    {
                        // A tag with no filter just joins the chosen one.
                        selectedFilter.AddTag(_tag);
                    }
                }
                else if (_tag.SelectedFilter != null)
                {
                    // Filter off, no type or index 0 all detach the tag from its old filter.
                    _tag.SelectedFilter.RemoveTag(_tag);
                }
                // Next time the form opens for this tag, it shows the label caption and allows
                // Cancel.
                _tag.IsNew = false;
                // validateForm refused a flagged convention, so this value carries no
                // InvalidConventionFlag.
                _tag.SelectedNumberConvention = _selectedNumberConvention;
                // With the no-answer option off, the combo is empty and the tag keeps its stored
                // function.
                if (comboBoxFailFunction.SelectedItem != null)
                {
                    _tag.SelectedNoAnswerFunction = (ModbusNoAnswerFunction)comboBoxFailFunction.SelectedItem;
                }
                // Mode and table come from the tracked fields, which follow their combos.
                _tag.SelectedMode = _selectedControlMode;
                _tag.SelectedEntityTable = _selectedEntityTable;
                // Saved in seconds, between 0.0 and 20.0 in 0.1 steps as the box allows.
                _tag.SelectedDecimalSampleTime = numericUpDownSampleTime.Value;
                // The byte-swap box is stored inverted, matching how the constructor loaded it.
                _tag.IsMSBfirst = !checkBoxLSBfirst.Checked;
                _tag.IsMSWfirst = checkBoxMSWfirst.Checked;
                _tag.IsWriteSingle = checkBoxWriteSingle.Checked;
                // Without a variable reference, bit commands and address sorting are saved as off.
                _tag.IsVariableBitCommandEnabled = checkBoxBitCommands.Checked && _tag.VariableReference != null;
                _tag.IsSortedByAddress = !checkBoxIgnoreSort.Checked && _tag.VariableReference != null;
                // The box limits the address to 0..65535.
                _tag.SelectedDecimalEntityAddress = numericUpDownAddress.Value;
                // The extended number is derived from the table and _selectedAddress.
                // _selectedAddress tracks the address box, so it matches the decimal address saved
                // above.
                _tag.SelectedEntityExtendedNumber = ModbusHelper.GetExtendedEntityNumber(_selectedEntityTable, _selectedAddress);
                // A tag under a host refreshes the host's node. A tag without one refreshes its
                // own.
                if (_tag.Host != null)
                {
                    _tag.Host.UpdateOutlinerTreeNode();
                }
                else
                {
                    _tag.UpdateOutlinerTreeNode();
                }
                // The variable group in the outliner is refreshed after the tag node.
                _document.UpdateOutlinerGroup("BLK.VAR.GRP");
                // Closing runs BusModbusRegisterForm_FormClosed, which drops the references.
                Close();
            }
        }

        /// <summary>
        /// Every check runs, with no early return, so all bad fields get a marker at once. Each
        /// passing check clears its own marker. The result is true only if all checks pass.
        /// </summary>
        private bool validateForm()
        {
            // Starts true, and any failing check sets it false.
            bool valid = true;
            // InvalidConventionFlag is int.MinValue, so this tests the sign bit that the parser
            // sets when the entity number text cannot be read. The low six bits (ConventionMask,
            // 63) still hold the convention itself.
            if (((int)_selectedNumberConvention & InvalidConventionFlag) == InvalidConventionFlag)
            {
                // The marker sits on the entity number box, where the bad text was typed.
                errorProviderValidate.SetError(textBoxEntityNumber, Resources.SelectEntityNumber);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxEntityNumber, string.Empty);
            }
            // The description below gets the same XML check. An empty label is stopped later in
            // buttonApply_Click, not here.
            if (!DataHelper.IsSafeXMLString(textBoxLabel.Text))
            {
                errorProviderValidate.SetError(textBoxLabel, Resources.InvalidFormatError);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxLabel, string.Empty);
            }
            if (!DataHelper.IsSafeXMLString(textBoxDescription.Text))
            {
                errorProviderValidate.SetError(textBoxDescription, Resources.InvalidFormatError);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxDescription, string.Empty);
            }
            // No data type means the table compatibility check below is skipped.
            if (comboBoxDataType.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxDataType, Resources.SelectDataType);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(comboBoxDataType, string.Empty);
            }
            // With no table, the data type compatibility check is skipped as well.
            if (comboBoxRegisterTable.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxRegisterTable, Resources.SelectEntityTable);
                valid = false;
            }
            else if (comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
            {
                // For example, index 0 with a Boolean type fails with the word access error, and
                // index 2 with a scalar type fails with the bit access error.
                int tableIndex = comboBoxRegisterTable.SelectedIndex;
                PointDataType dataType = (PointDataType)comboBoxDataType.SelectedItem;
                // This relies on the table combo order: indexes 0 and 1 are register tables and
                // need a word type, the rest are bit tables and refuse scalar types.
                if (tableIndex < 2)
                {
                    //Register tables need word access
                    if (dataType.IsBitfield || dataType.IsBoolean)
                    {
                        // Bitfield and Boolean types can't sit in a word table.
                        errorProviderValidate.SetError(comboBoxRegisterTable, Resources.ModbusWordAccessError);
                        valid = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxRegisterTable, string.Empty);
                    }
                }
                else if (dataType.IsScalar)
                {
                    //Bit tables need bit access
                    errorProviderValidate.SetError(comboBoxRegisterTable, Resources.ModbusBitAccessError);
                    // A scalar type can't sit in a bit table.
                    valid = false;
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxRegisterTable, string.Empty);
                }
            }
            // Mode index 0 is accepted with any table.
            if (comboBoxMasterControlMode.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxMasterControlMode, Resources.SelectMasterControl);
                valid = false;
            }
            else if (comboBoxMasterControlMode.SelectedIndex != 0)
            {
                // The read-only test needs a table. With none, the mode marker is cleared.
                if (comboBoxRegisterTable.SelectedIndex != -1)
                {
                    int tableIndex = comboBoxRegisterTable.SelectedIndex;
                    //Input registers and discrete inputs are read only
                    if (tableIndex == 1 || tableIndex == 3)
                    {
                        // For example, any mode other than index 0 with table index 1 fails here.
                        errorProviderValidate.SetError(comboBoxMasterControlMode, Resources.ModbusReadOnlyError);
                        valid = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(comboBoxMasterControlMode, string.Empty);
                    }
                }
                else
                {
                    errorProviderValidate.SetError(comboBoxMasterControlMode, string.Empty);
                }
            }
            // Apply saves only when this is true and the label is not empty.
            return valid;
        }

        /// <summary>
        /// Runs on every close, whether through Apply, Cancel or the window frame.
        /// </summary>
        private void BusModbusRegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _tag = null;
            _document = null;
            // The cached type and text go as well, so the closed form holds no project objects.
            _selectedDataType = null;
            _selectedEntityNumber = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, the help topic name is written to the console before help opens.
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                // The form's Name is "XVarsTagRemoteForm", so this prints
                // "IDH_XVARSTAGREMOTEFORM".
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            }
            // The topic is passed as a fixed string id.
            WorkspaceManager.ShowHelp(this, "1112");
        }

        /// <summary>
        /// The options group is enabled only while the request is enabled and not skipped. Skip can
        /// be changed only while the request is enabled.
        /// </summary>
        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            // For example, Enable on with Skip off enables the group. Enable on with Skip on keeps
            // it disabled.
            if (((CheckBox)sender).Checked)
            {
                groupBoxOptions.Enabled = !checkBoxIgnore.Checked;
                checkBoxIgnore.Enabled = true;
                return;
            }
            // Enable off disables the group and locks Skip, but Skip keeps its tick.
            groupBoxOptions.Enabled = false;
            checkBoxIgnore.Enabled = false;
        }

        private void checkBoxIgnore_CheckedChanged(object sender, EventArgs e)
        {
            // Skip on always disables the group.
            if (((CheckBox)sender).Checked)
            {
                groupBoxOptions.Enabled = false;
                return;
            }
            // Skip off restores the group only while Enable is on.
            groupBoxOptions.Enabled = checkBoxEnable.Checked;
        }

        /// <summary>
        /// Index -1 or 0 starts a custom register with a default description. Any other entry
        /// copies its settings only when its extended entity number is above zero.
        /// </summary>
        private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A skipped pass does nothing at all, not even enabling Apply.
            if (_ignoreTagTypeChange)
            {
                _ignoreTagTypeChange = false;
                return;
            }
            // Any selection that is not skipped enables Apply, even before a label is typed.
            // buttonApply_Click still refuses an empty label.
            buttonApply.Enabled = true;
            ComboBox combo = (ComboBox)sender;
            // Both no selection and the first entry mean a custom register.
            if (combo.SelectedIndex == -1 || combo.SelectedIndex == 0)
            {
                // The description is overwritten with a fixed English text.
                textBoxDescription.Text = "New Custom Register";
            }
            else
            {
                // Every entry after index 0 is a ModbusDeviceRequest.
                ModbusDeviceRequest request = (ModbusDeviceRequest)combo.SelectedItem;
                // A request with an extended number of zero or less changes no field. Only Apply
                // and the entity number text are touched.
                if (request.ExtendedEntityNumber > 0)
                {
                    // The address and table fields are set before their controls, so their
                    // handlers stay quiet. The entity number is rebuilt once at the end.
                    _selectedAddress = request.RequestAddress;
                    numericUpDownAddress.Value = request.RequestAddress;
                    // The description becomes the request label and description joined by one
                    // space.
                    textBoxDescription.Text = string.Format("{0} {1}", request.Label, request.Description);
                    // The request's byte and word order are copied with the same inversion used
                    // for the swap box everywhere else.
                    checkBoxLSBfirst.Checked = !request.IsMSBfirst;
                    checkBoxMSWfirst.Checked = request.IsMSWfirst;
                    _selectedEntityTable = request.RequestEntityTable;
                    // The table handler finds _selectedEntityTable already equal, so it neither
                    // rebuilds the text nor rechecks write-single here.
                    comboBoxRegisterTable.SelectedItem = _document.ExtendedVariables.GetModbusEntityTableComboItem(request.RequestEntityTable);
                    if (request.TypeName != null)
                    {
                        // Setting the type runs the data type handler, which rechecks
                        // write-single, filter, start value range and bit commands for it.
                        PointDataType dataType = _document.Variables.GetDataType(request.TypeName);
                        comboBoxDataType.SelectedItem = dataType;
                    }
                    else
                    {
                        // Clearing the type makes its handler drop the cached type and lock the
                        // dependent options.
                        comboBoxDataType.SelectedIndex = -1;
                    }
                    // The mode changes only for polling-write and default-write requests.
                    // Otherwise the current mode stays.
                    if (request.IsPollingWrite)
                    {
                        // Setting the mode runs the control mode handler, which updates MQTT,
                        // filter, write-single and bit commands.
                        comboBoxMasterControlMode.SelectedItem = _document.ExtendedVariables.GetModbusControlModeComboItem(ModbusControlMode.PollingWrite);
                    }
                    else if (request.IsDefaultWrite)
                    {
                        comboBoxMasterControlMode.SelectedItem = _document.ExtendedVariables.GetModbusControlModeComboItem(ModbusControlMode.Write);
                    }
                }
            }
            // The text is rebuilt on every pass, custom entries included.
            updateEntityNumber();
        }

        private void comboBoxRegisterTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A skipped pass leaves the table field and the text untouched.
            if (_ignoreRegisterTableChange)
            {
                _ignoreRegisterTableChange = false;
                return;
            }
            if (comboBoxRegisterTable.SelectedIndex != -1 && comboBoxRegisterTable.SelectedItem != null)
            {
                // Each table combo item wraps the enum value in a ComboU32Item.
                ModbusEntityTable table = (ModbusEntityTable)((ComboU32Item)comboBoxRegisterTable.SelectedItem).Value;
                // Selecting the table already held does nothing.
                if (_selectedEntityTable != table)
                {
                    _selectedEntityTable = table;
                    // Write-single depends on the table being a holding register, so it is checked
                    // again when the table changes.
                    checkWriteSingle(_selectedDataType);
                    // The new table shows at once in the entity number text.
                    updateEntityNumber();
                    return;
                }
            }
            else if (_selectedEntityTable != ModbusEntityTable.None)
            {
                // A cleared selection resets the field to None without rebuilding the text.
                _selectedEntityTable = ModbusEntityTable.None;
                checkWriteSingle(_selectedDataType);
            }
        }

        private void comboBoxNumberConvention_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection leaves the convention and the text unchanged.
            if (comboBoxNumberConvention.SelectedItem != null)
            {
                // Each convention combo item wraps the enum value in a ComboU32Item.
                ModbusNumberConvention convention = (ModbusNumberConvention)((ComboU32Item)comboBoxNumberConvention.SelectedItem).Value;
                // The mask drops the invalid flag before comparing, so only the convention bits
                // count. Picking the convention already held causes no update.
                if ((int)convention != ((int)_selectedNumberConvention & ConventionMask))
                {
                    _selectedNumberConvention = convention;
                    updateEntityNumber();
                }
            }
        }

        private void textBoxEntityNumber_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // The text is parsed only when it differs from the last text shown or parsed. Leaving
            // the box unchanged keeps the current values.
            if (_selectedEntityNumber != textBox.Text)
            {
                // The text is remembered first, so a second event with the same text returns
                // early.
                _selectedEntityNumber = textBox.Text;
                // A successful parse rewrites the box in its normalised form, and a failed one
                // turns it red.
                parseEntityNumber();
            }
        }

        private void textBoxEntityNumber_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Return parses at once without leaving the box. The same change test avoids a second
            // parse on Leave.
            if (e.KeyCode == Keys.Return && _selectedEntityNumber != textBox.Text)
            {
                _selectedEntityNumber = textBox.Text;
                parseEntityNumber();
            }
        }

        private void numericUpDownAddress_ValueChanged(object sender, EventArgs e)
        {
            // The box is limited to 0..65535, so the cast to int cannot overflow.
            int address = (int)((NumericUpDown)sender).Value;
            // Assigning the field before setting the control, as the constructor and
            // parseEntityNumber do, makes this test fail, so nothing is rebuilt.
            if (_selectedAddress != address)
            {
                _selectedAddress = address;
                updateEntityNumber();
            }
        }

        private void comboBoxMasterControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A skipped pass leaves the mode field and every dependent control unchanged.
            if (_ignoreMasterControlChange)
            {
                _ignoreMasterControlChange = false;
                return;
            }
            // A cleared selection keeps the previous mode.
            if (comboBoxMasterControlMode.SelectedItem != null)
            {
                // Each mode combo item wraps the enum value in a ComboU32Item.
                ModbusControlMode mode = (ModbusControlMode)((ComboU32Item)comboBoxMasterControlMode.SelectedItem).Value;
                // Selecting the mode already held does nothing.
                if (_selectedControlMode != mode)
                {
                    // The new mode is stored before the checks below, because checkWriteSingle
                    // reads _selectedControlMode.
                    _selectedControlMode = mode;
                    // Without the separate publish/subscribe option, the MQTT direction follows
                    // the mode. Read publishes only, Write subscribes only, and other modes mirror
                    // subscribe from publish. A box being switched off passes its tick to the one
                    // that stays.
                    if (_document.IsMqttClientEnabled && !_document.ExtendedVariables.OPTION_MQTT_PUBSUB)
                    {
                        // For example, switching to Read with subscribe ticked ticks publish, then
                        // clears and locks subscribe.
                        if (mode == ModbusControlMode.Read)
                        {
                            if (checkBoxMqttSubscribe.Checked)
                            {
                                checkBoxMqttPublish.Checked = true;
                            }
                            checkBoxMqttPublish.Enabled = true;
                            checkBoxMqttSubscribe.Enabled = false;
                            checkBoxMqttSubscribe.Checked = false;
                            // A single direction can't clash, so the topic warning is cleared.
                            updateMqttTopicWarning(false);
                        }
                        else if (mode == ModbusControlMode.Write)
                        {
                            // For example, switching to Write with publish ticked ticks subscribe,
                            // then clears and locks publish.
                            if (checkBoxMqttPublish.Checked)
                            {
                                checkBoxMqttSubscribe.Checked = true;
                            }
                            checkBoxMqttPublish.Enabled = false;
                            checkBoxMqttPublish.Checked = false;
                            checkBoxMqttSubscribe.Enabled = true;
                            updateMqttTopicWarning(false);
                        }
                        else
                        {
                            checkBoxMqttPublish.Enabled = true;
                            checkBoxMqttSubscribe.Enabled = false;
                            // Subscribe follows publish here, and that change runs the MQTT
                            // handler again.
                            checkBoxMqttSubscribe.Checked = checkBoxMqttPublish.Checked;
                            // The warning is shown only when both are on and the get/set suffix is
                            // off.
                            if (checkBoxMqttSubscribe.Checked && checkBoxMqttPublish.Checked)
                            {
                                updateMqttTopicWarning(!checkBoxMqttGetSetSuffix.Checked);
                            }
                        }
                    }
                    // With the no-answer option off, the fail function controls stay disabled as
                    // set in the constructor.
                    if (_document.ExtendedVariables.OPTION_FAIL)
                    {
                        // The no-answer function applies only to modes other than Write, and only
                        // once a data type is chosen.
                        if (mode != ModbusControlMode.Write && comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
                        {
                            enableFailFunction(true);
                        }
                        else
                        {
                            // Write mode or no type locks the no-answer function.
                            enableFailFunction(false);
                        }
                    }
                    // In Read mode, an input filter is allowed and bit commands are off. In other
                    // modes, the filter is cleared and bit commands depend on the type.
                    if (mode == ModbusControlMode.Read && comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
                    {
                        PointDataType readType = (PointDataType)comboBoxDataType.SelectedItem;
                        // Read mode always clears write-single, because checkWriteSingle refuses
                        // Read.
                        checkWriteSingle(readType);
                        enableFilter(readType);
                        disableBitCommands();
                        // Read mode stops here, leaving the filter enabled for scalar types.
                        return;
                    }
                    // Every other mode clears and empties the filter list.
                    disableFilter();
                    if (comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
                    {
                        PointDataType writeType = (PointDataType)comboBoxDataType.SelectedItem;
                        checkWriteSingle(writeType);
                        // Bit commands are offered if the type converts to a bitfield.
                        enableBitCommands(writeType);
                        return;
                    }
                    // With no type, write-single and bit commands are cleared and locked.
                    checkWriteSingle(null);
                    disableBitCommands();
                }
            }
        }

        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A skipped pass leaves the cached type and the dependent controls unchanged.
            if (_ignoreDataTypeChange)
            {
                _ignoreDataTypeChange = false;
                return;
            }
            ComboBox combo = (ComboBox)sender;
            // A null item means the selection was cleared. It is handled in the else branch.
            if (combo.SelectedItem != null)
            {
                PointDataType dataType = (PointDataType)combo.SelectedItem;
                // Types are compared by reference, so choosing the same type again does nothing.
                if (dataType != _selectedDataType)
                {
                    // The field is updated first, because the register table handler passes
                    // _selectedDataType to checkWriteSingle.
                    _selectedDataType = dataType;
                    // Word order matters only for long types, and byte swap only for scalar types.
                    checkBoxMSWfirst.Enabled = dataType.IsLong;
                    checkBoxLSBfirst.Enabled = dataType.IsScalar;
                    checkWriteSingle(dataType);
                    // The filter is offered for scalar types here whatever the mode.
                    enableFilter(dataType);
                    // The start value box takes the new type's range and precision, and its
                    // current value is clamped into that range.
                    updateInitValueType(dataType);
                    // Index 0 is the mode in which bit commands stay off.
                    if (comboBoxMasterControlMode.SelectedIndex > 0)
                    {
                        // Bit commands are offered if the new type converts to a bitfield.
                        enableBitCommands(dataType);
                        return;
                    }
                    disableBitCommands();
                    return;
                }
            }
            else if (_selectedDataType != null)
            {
                // Dropping the type locks write-single, the filter and bit commands together.
                _selectedDataType = null;
                checkWriteSingle(null);
                disableFilter();
                disableBitCommands();
            }
        }

        private void buttonEditFilter_Click(object sender, EventArgs e)
        {
            // Index 0 is the no-filter entry, so there is nothing to edit.
            if (comboBoxFilter.SelectedIndex > 0 && comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null)
            {
                PointDataType dataType = (PointDataType)comboBoxDataType.SelectedItem;
                XVarInputFilter filter = (XVarInputFilter)comboBoxFilter.SelectedItem;
                if (dataType != null && filter != null)
                {
                    // The filter form gets the document reached through the host's bus channel
                    // manager, not _document.
                    WorkspaceManager.Windows.ShowXVarsTagFilterForm(_tag.Host.BusChannel.Manager.Document, filter, dataType);
                }
            }
        }

        private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxInitValue_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking only locks the box. Apply then stores 0 whatever value the box still
            // holds.
            if (((CheckBox)sender).Checked)
            {
                numericUpDownInitValue.Enabled = true;
                return;
            }
            numericUpDownInitValue.Enabled = false;
        }

        /// <summary>
        /// NumericUpDown rejects a Value outside its range, so the stored start value is clamped
        /// first.
        /// </summary>
        private void updateInitValue(decimal value)
        {
            // For example, with the designer range of ±999999999, a stored 1e10 shows as
            // 999999999.
            if (value > numericUpDownInitValue.Maximum)
            {
                numericUpDownInitValue.Value = numericUpDownInitValue.Maximum;
                return;
            }
            if (value < numericUpDownInitValue.Minimum)
            {
                numericUpDownInitValue.Value = numericUpDownInitValue.Minimum;
                return;
            }
            // Values in range are shown unchanged. The box's DecimalPlaces setting decides how
            // many digits appear.
            numericUpDownInitValue.Value = value;
        }

        private void updateInitValueType(PointDataType datatype)
        {
            // The old value is kept, the range and precision are set for the new type, and the
            // value is restored clamped into the new range. For example, 300 becomes 255 under a
            // MaxValue of 255.
            decimal previousValue = numericUpDownInitValue.Value;
            // The old value was saved above, so the box can be reset before the range and
            // precision change.
            numericUpDownInitValue.Value = 0;
            // Every type steps by one, including the floating ones.
            numericUpDownInitValue.Increment = 1;
            // Floating types get five decimal places. All other types take whole numbers.
            if (datatype.IsFloating)
            {
                // Five places are shown for floating types.
                numericUpDownInitValue.DecimalPlaces = 5;
            }
            else
            {
                numericUpDownInitValue.DecimalPlaces = 0;
            }
            // The range comes from the type. The designer's ±999999999 applies only until the
            // first type is chosen.
            numericUpDownInitValue.Maximum = datatype.MaxValue;
            numericUpDownInitValue.Minimum = datatype.MinValue;
            if (previousValue > datatype.MaxValue)
            {
                numericUpDownInitValue.Value = datatype.MaxValue;
                return;
            }
            if (previousValue < datatype.MinValue)
            {
                numericUpDownInitValue.Value = datatype.MinValue;
                return;
            }
            // A value already in range comes back unchanged.
            numericUpDownInitValue.Value = previousValue;
        }

        /// <summary>
        /// The text is built from convention, table and address. It also resets the red colour left
        /// by a failed parse.
        /// </summary>
        private void updateEntityNumber()
        {
            // The field is set first, so Leave and Return treat the rebuilt text as already
            // parsed.
            _selectedEntityNumber = ModbusHelper.StringModbusEntityNumber(_selectedNumberConvention, _selectedEntityTable, _selectedAddress);
            // Writing Text raises no Leave or KeyDown, so no parse follows.
            textBoxEntityNumber.Text = _selectedEntityNumber;
            // Any red left by a failed parse is cleared here.
            textBoxEntityNumber.ForeColor = SystemColors.WindowText;
        }

        private void parseEntityNumber()
        {
            // Empty text is ignored and leaves every field as it was.
            if (!string.IsNullOrEmpty(textBoxEntityNumber.Text))
            {
                // These starting values are overwritten by the parser's out arguments.
                int address = -1;
                ModbusEntityTable table = ModbusEntityTable.HoldingRegister;
                // The parser returns the convention it read, with InvalidConventionFlag set on
                // failure. The returned value is stored either way, so validateForm can refuse to
                // save until a readable number is entered.
                _selectedNumberConvention = ModbusHelper.ParseModbusEntityNumber(_selectedNumberConvention, textBoxEntityNumber.Text, out address, out table);
                // For example, unreadable text leaves table, address and convention controls as
                // they were, while validateForm refuses to save.
                if (((int)_selectedNumberConvention & InvalidConventionFlag) == InvalidConventionFlag)
                {
                    // On a failed parse, the text turns red and address, table and convention
                    // controls keep their values. updateEntityNumber restores the normal colour
                    // later.
                    textBoxEntityNumber.ForeColor = Color.Red;
                    return;
                }
                if (address != _selectedAddress)
                {
                    // The field is assigned before the control, so
                    // numericUpDownAddress_ValueChanged sees no change and does not rebuild the
                    // text halfway through.
                    _selectedAddress = address;
                    // The box allows 0..65535, so this assumes the parser returned an address in
                    // that range.
                    numericUpDownAddress.Value = address;
                }
                // The new table shows in the table combo.
                if (table != _selectedEntityTable)
                {
                    // The same applies here: the field is set first, so the table combo handler
                    // finds the table unchanged and returns without another update.
                    _selectedEntityTable = table;
                    // The table combo selects by item, using the combo item that matches the
                    // parsed table.
                    comboBoxRegisterTable.SelectedItem = _document.ExtendedVariables.GetModbusEntityTableComboItem(table);
                }
                // The field already holds the parsed convention, so the convention handler's
                // masked compare finds no change.
                comboBoxNumberConvention.SelectedItem = _document.ExtendedVariables.GetModbusNumberConventionComboItem(_selectedNumberConvention);
                // A successful parse is rewritten in the form produced from convention, table and
                // address, so the box always shows that form.
                updateEntityNumber();
            }
        }

        /// <summary>
        /// Label and combo are switched together. The selected function is kept either way.
        /// </summary>
        private void enableFailFunction(bool enable)
        {
            if (enable)
            {
                labelFailFunction.Enabled = true;
                comboBoxFailFunction.Enabled = true;
                return;
            }
            labelFailFunction.Enabled = false;
            comboBoxFailFunction.Enabled = false;
        }

        /// <summary>
        /// Only the data type handler, the control mode handler in Read mode and the constructor's
        /// load decide when this is called.
        /// </summary>
        private void enableFilter(PointDataType datatype)
        {
            // A filter is offered only for scalar types, and only when the filter option is on.
            // Otherwise the list is emptied, so nothing stale can be saved.
            if (datatype.IsScalar && _document.ExtendedVariables.OPTION_FLT)
            {
                comboBoxFilter.Enabled = true;
                buttonEditFilter.Enabled = true;
                // The list is rebuilt for the type, which drops any previous selection.
                _tag.Host.BusChannel.Manager.PopulateFilterCombo(comboBoxFilter, datatype);
                return;
            }
            // This branch clears the list the same way disableFilter does.
            comboBoxFilter.Enabled = false;
            buttonEditFilter.Enabled = false;
            comboBoxFilter.SelectedIndex = -1;
            comboBoxFilter.Items.Clear();
        }

        /// <summary>
        /// Clearing both the selection and the items means Apply finds no filter above index 0 and
        /// detaches the tag.
        /// </summary>
        private void disableFilter()
        {
            comboBoxFilter.Enabled = false;
            buttonEditFilter.Enabled = false;
            comboBoxFilter.SelectedIndex = -1;
            comboBoxFilter.Items.Clear();
        }

        /// <summary>
        /// A type that converts keeps the box's current tick.
        /// </summary>
        private void enableBitCommands(PointDataType datatype)
        {
            // Bit commands need a type convertible to a 16- or 32-bit bitfield. Otherwise the box
            // is also cleared, so a disabled tick is never saved.
            if (datatype.IsConvertibleToU16Bitfield || datatype.IsConvertibleToU32Bitfield)
            {
                checkBoxBitCommands.Enabled = true;
                return;
            }
            // The tick is cleared before the box locks, so a hidden tick can't be saved.
            checkBoxBitCommands.Checked = false;
            checkBoxBitCommands.Enabled = false;
        }

        private void disableBitCommands()
        {
            checkBoxBitCommands.Checked = false;
            checkBoxBitCommands.Enabled = false;
        }

        /// <summary>
        /// For example, a one-word scalar type on a holding register in a mode other than Read is
        /// allowed. A two-word type in the same place clears the box.
        /// </summary>
        private void checkWriteSingle(PointDataType datatype)
        {
            // Starts false, so a null type or any unmet condition locks the box.
            bool canWriteSingle = false;
            // Write-single is allowed only on a holding register, outside Read mode, for a scalar
            // type one word wide. In every other case the box is cleared and locked.
            if (datatype != null && _selectedEntityTable == ModbusEntityTable.HoldingRegister && _selectedControlMode != ModbusControlMode.Read && datatype.IsScalar && datatype.Words == 1)
            {
                canWriteSingle = true;
            }
            // When allowed, the box is only enabled and its tick is left alone.
            if (canWriteSingle)
            {
                checkBoxWriteSingle.Enabled = true;
                return;
            }
            // The tick is cleared before the box locks, so Apply can't save write-single where it
            // is not allowed.
            checkBoxWriteSingle.Checked = false;
            checkBoxWriteSingle.Enabled = false;
        }

        /// <summary>
        /// Items are boxed enum values, so a stored function is selected by value and Apply casts
        /// the item straight back.
        /// </summary>
        private void populateFailFunctionCombo(ComboBox ctrl)
        {
            // Every enum value is listed in declaration order.
            foreach (ModbusNoAnswerFunction function in Enum.GetValues(typeof(ModbusNoAnswerFunction)))
            {
                ctrl.Items.Add(function);
            }
        }

        private void comboBoxFailFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler is shared by publish, subscribe and the get/set suffix. Setting subscribe
        /// from here runs it again with the new state.
        /// </summary>
        private void checkBoxMqttTopic_CheckedChanged(object sender, EventArgs e)
        {
            // Without the option, the rules depend on the mode.
            if (!_document.ExtendedVariables.OPTION_MQTT_PUBSUB)
            {
                // In PollingWrite and ReadWrite without the option, subscribe follows publish. The
                // topic warning shows when both are on without the get/set suffix.
                if (_selectedControlMode == ModbusControlMode.PollingWrite || _selectedControlMode == ModbusControlMode.ReadWrite)
                {
                    // Both on reaches here after publish ticks subscribe, so the warning follows
                    // the get/set suffix.
                    if (checkBoxMqttSubscribe.Checked && checkBoxMqttPublish.Checked)
                    {
                        updateMqttTopicWarning(!checkBoxMqttGetSetSuffix.Checked);
                        return;
                    }
                    // For example, ticking publish in ReadWrite ticks subscribe, which runs this
                    // handler again with both on.
                    if (checkBoxMqttPublish.Checked)
                    {
                        checkBoxMqttSubscribe.Checked = true;
                        return;
                    }
                    // Unticking publish clears subscribe too, and the warning goes.
                    checkBoxMqttSubscribe.Checked = false;
                    updateMqttTopicWarning(false);
                    return;
                }
                // In Read and Write, the mode handler has locked one direction, so no warning is
                // shown.
                updateMqttTopicWarning(false);
                return;
            }
            // With the option, the directions are independent. Both on without the suffix shows
            // the warning.
            if (checkBoxMqttSubscribe.Checked && checkBoxMqttPublish.Checked)
            {
                updateMqttTopicWarning(!checkBoxMqttGetSetSuffix.Checked);
                return;
            }
            updateMqttTopicWarning(false);
        }

        private void updateMqttTopicWarning(bool on)
        {
            // The same warning text marks both boxes together.
            if (on)
            {
                // The markers are only warnings. validateForm doesn't read them, so Apply still
                // saves.
                errorProviderValidate.SetError(checkBoxMqttPublish, Resources.WarningMqttTopic);
                errorProviderValidate.SetError(checkBoxMqttSubscribe, Resources.WarningMqttTopic);
                return;
            }
            // Passing null clears the marker on both boxes.
            errorProviderValidate.SetError(checkBoxMqttPublish, null);
            errorProviderValidate.SetError(checkBoxMqttSubscribe, null);
        }

        private void numericUpDownSampleTime_ValueChanged(object sender, EventArgs e)
        {
            // With Modbus syslog on, poll times below 1 s get a warning but are still accepted.
            if (_isModbusSyslogEnabled && numericUpDownSampleTime.Value < 1.0m)
            {
                errorProviderValidate.SetError(labelSampleTime, Resources.WarningModbusSyslog);
                return;
            }
            // Passing null clears the sample time marker once the value reaches 1 s or syslog is
            // off.
            errorProviderValidate.SetError(labelSampleTime, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the error provider, which was created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form then disposes its controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires each handler. The ranges set here bind the
        /// rest of the form: address 0..65535, poll time 0.0..20.0 s in 0.1 steps starting at 0.1,
        /// start value ±999999999 with five places, and label, description, unit and entity number
        /// text at most 15, 64, 7 and 64 characters. Enable Request starts ticked. The no-answer,
        /// filter, retain and MQTT controls start disabled, so the constructor and handlers must
        /// enable them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XVarsTagRemoteForm));
            buttonShowHelp = new Button();
            buttonCancel = new Button();
            buttonApply = new Button();
            groupBoxOptions = new GroupBox();
            textBoxEntityNumber = new TextBox();
            labelEntityNumberConvention = new Label();
            comboBoxNumberConvention = new ComboBox();
            labelAddress = new Label();
            checkBoxRetentivity = new CheckBox();
            checkBoxMqttGetSetSuffix = new CheckBox();
            checkBoxMqttMasterTopic = new CheckBox();
            checkBoxMqttApplicationNamespace = new CheckBox();
            checkBoxMqttSubscribe = new CheckBox();
            checkBoxMqttPublish = new CheckBox();
            checkBoxLogEnable = new CheckBox();
            numericUpDownInitValue = new NumericUpDown();
            checkBoxInitValue = new CheckBox();
            checkBoxWriteSingle = new CheckBox();
            checkBoxIgnoreSort = new CheckBox();
            checkBoxBitCommands = new CheckBox();
            labelFailFunction = new Label();
            comboBoxFailFunction = new ComboBox();
            buttonEditFilter = new Button();
            labelFilter = new Label();
            comboBoxFilter = new ComboBox();
            labelLogUnit = new Label();
            labelDecimalPlaces = new Label();
            numericUpDownDecimalPlaces = new NumericUpDown();
            textBoxUnit = new TextBox();
            checkBoxMSWfirst = new CheckBox();
            checkBoxLSBfirst = new CheckBox();
            labelMasterControl = new Label();
            comboBoxMasterControlMode = new ComboBox();
            labelDataType = new Label();
            comboBoxDataType = new ComboBox();
            labelRegisterTable = new Label();
            comboBoxRegisterTable = new ComboBox();
            labelEntityNumber = new Label();
            numericUpDownAddress = new NumericUpDown();
            textBoxDescription = new TextBox();
            labelDeviceDescription = new Label();
            textBoxLabel = new TextBox();
            labelSampleTime = new Label();
            labelRegisterLabel = new Label();
            numericUpDownSampleTime = new NumericUpDown();
            labelSampleTimeUnit = new Label();
            labelTagType = new Label();
            comboBoxTagType = new ComboBox();
            checkBoxEnable = new CheckBox();
            errorProviderValidate = new ErrorProvider(components);
            checkBoxIgnore = new CheckBox();
            groupBoxOptions.SuspendLayout();
            ((ISupportInitialize)numericUpDownInitValue).BeginInit();
            ((ISupportInitialize)numericUpDownDecimalPlaces).BeginInit();
            ((ISupportInitialize)numericUpDownAddress).BeginInit();
            ((ISupportInitialize)numericUpDownSampleTime).BeginInit();
            ((ISupportInitialize)errorProviderValidate).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            buttonShowHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonShowHelp.Image = Resources.ImageButtonHelp;
            buttonShowHelp.Location = new Point(12, 657);
            buttonShowHelp.Name = "buttonShowHelp";
            buttonShowHelp.Size = new Size(32, 23);
            buttonShowHelp.TabIndex = 181;
            buttonShowHelp.UseVisualStyleBackColor = true;
            buttonShowHelp.Click += new EventHandler(buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new Point(332, 657);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 23);
            buttonCancel.TabIndex = 183;
            buttonCancel.Text = "CANCEL";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // buttonApply
            // 
            buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonApply.Location = new Point(226, 657);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(100, 23);
            buttonApply.TabIndex = 182;
            buttonApply.Text = "APPLY";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += new EventHandler(buttonApply_Click);
            // 
            // groupBoxOptions
            // 
            groupBoxOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxOptions.Controls.Add(textBoxEntityNumber);
            groupBoxOptions.Controls.Add(labelEntityNumberConvention);
            groupBoxOptions.Controls.Add(comboBoxNumberConvention);
            groupBoxOptions.Controls.Add(labelAddress);
            groupBoxOptions.Controls.Add(checkBoxRetentivity);
            groupBoxOptions.Controls.Add(checkBoxMqttGetSetSuffix);
            groupBoxOptions.Controls.Add(checkBoxMqttMasterTopic);
            groupBoxOptions.Controls.Add(checkBoxMqttApplicationNamespace);
            groupBoxOptions.Controls.Add(checkBoxMqttSubscribe);
            groupBoxOptions.Controls.Add(checkBoxMqttPublish);
            groupBoxOptions.Controls.Add(checkBoxLogEnable);
            groupBoxOptions.Controls.Add(numericUpDownInitValue);
            groupBoxOptions.Controls.Add(checkBoxInitValue);
            groupBoxOptions.Controls.Add(checkBoxWriteSingle);
            groupBoxOptions.Controls.Add(checkBoxIgnoreSort);
            groupBoxOptions.Controls.Add(checkBoxBitCommands);
            groupBoxOptions.Controls.Add(labelFailFunction);
            groupBoxOptions.Controls.Add(comboBoxFailFunction);
            groupBoxOptions.Controls.Add(buttonEditFilter);
            groupBoxOptions.Controls.Add(labelFilter);
            groupBoxOptions.Controls.Add(comboBoxFilter);
            groupBoxOptions.Controls.Add(labelLogUnit);
            groupBoxOptions.Controls.Add(labelDecimalPlaces);
            groupBoxOptions.Controls.Add(numericUpDownDecimalPlaces);
            groupBoxOptions.Controls.Add(textBoxUnit);
            groupBoxOptions.Controls.Add(checkBoxMSWfirst);
            groupBoxOptions.Controls.Add(checkBoxLSBfirst);
            groupBoxOptions.Controls.Add(labelMasterControl);
            groupBoxOptions.Controls.Add(comboBoxMasterControlMode);
            groupBoxOptions.Controls.Add(labelDataType);
            groupBoxOptions.Controls.Add(comboBoxDataType);
            groupBoxOptions.Controls.Add(labelRegisterTable);
            groupBoxOptions.Controls.Add(comboBoxRegisterTable);
            groupBoxOptions.Controls.Add(labelEntityNumber);
            groupBoxOptions.Controls.Add(numericUpDownAddress);
            groupBoxOptions.Controls.Add(textBoxDescription);
            groupBoxOptions.Controls.Add(labelDeviceDescription);
            groupBoxOptions.Controls.Add(textBoxLabel);
            groupBoxOptions.Controls.Add(labelSampleTime);
            groupBoxOptions.Controls.Add(labelRegisterLabel);
            groupBoxOptions.Controls.Add(numericUpDownSampleTime);
            groupBoxOptions.Controls.Add(labelSampleTimeUnit);
            groupBoxOptions.Controls.Add(labelTagType);
            groupBoxOptions.Controls.Add(comboBoxTagType);
            groupBoxOptions.Location = new Point(12, 41);
            groupBoxOptions.Name = "groupBoxOptions";
            groupBoxOptions.Size = new Size(420, 610);
            groupBoxOptions.TabIndex = 189;
            groupBoxOptions.TabStop = false;
            groupBoxOptions.Text = "Modbus Remote Variable";
            // 
            // textBoxEntityNumber
            // 
            textBoxEntityNumber.Location = new Point(157, 145);
            textBoxEntityNumber.MaxLength = 64;
            textBoxEntityNumber.Name = "textBoxEntityNumber";
            textBoxEntityNumber.Size = new Size(120, 20);
            textBoxEntityNumber.TabIndex = 285;
            textBoxEntityNumber.TextAlign = HorizontalAlignment.Right;
            textBoxEntityNumber.KeyDown += new KeyEventHandler(textBoxEntityNumber_KeyDown);
            textBoxEntityNumber.Leave += new EventHandler(textBoxEntityNumber_Leave);
            // 
            // labelEntityNumberConvention
            // 
            labelEntityNumberConvention.AutoSize = true;
            labelEntityNumberConvention.ImeMode = ImeMode.NoControl;
            labelEntityNumberConvention.Location = new Point(35, 129);
            labelEntityNumberConvention.Name = "labelEntityNumberConvention";
            labelEntityNumberConvention.Size = new Size(101, 13);
            labelEntityNumberConvention.TabIndex = 284;
            labelEntityNumberConvention.Text = "Number Convention";
            // 
            // comboBoxNumberConvention
            // 
            comboBoxNumberConvention.BackColor = SystemColors.Control;
            comboBoxNumberConvention.FormattingEnabled = true;
            comboBoxNumberConvention.Location = new Point(38, 144);
            comboBoxNumberConvention.Name = "comboBoxNumberConvention";
            comboBoxNumberConvention.Size = new Size(113, 21);
            comboBoxNumberConvention.TabIndex = 283;
            comboBoxNumberConvention.SelectedIndexChanged += new EventHandler(comboBoxNumberConvention_SelectedIndexChanged);
            // 
            // labelAddress
            // 
            labelAddress.AutoSize = true;
            labelAddress.ImeMode = ImeMode.NoControl;
            labelAddress.Location = new Point(280, 129);
            labelAddress.Name = "labelAddress";
            labelAddress.Size = new Size(129, 13);
            labelAddress.TabIndex = 279;
            labelAddress.Text = "Entity Address (zero base)";
            // 
            // checkBoxRetentivity
            // 
            checkBoxRetentivity.AutoSize = true;
            checkBoxRetentivity.Enabled = false;
            checkBoxRetentivity.Location = new Point(38, 354);
            checkBoxRetentivity.Name = "checkBoxRetentivity";
            checkBoxRetentivity.Size = new Size(112, 17);
            checkBoxRetentivity.TabIndex = 278;
            checkBoxRetentivity.Text = "Enable Retentivity";
            checkBoxRetentivity.UseVisualStyleBackColor = true;
            // 
            // checkBoxMqttGetSetSuffix
            // 
            checkBoxMqttGetSetSuffix.AutoSize = true;
            checkBoxMqttGetSetSuffix.Enabled = false;
            checkBoxMqttGetSetSuffix.Location = new Point(268, 446);
            checkBoxMqttGetSetSuffix.Name = "checkBoxMqttGetSetSuffix";
            checkBoxMqttGetSetSuffix.Size = new Size(97, 17);
            checkBoxMqttGetSetSuffix.TabIndex = 277;
            checkBoxMqttGetSetSuffix.Text = "Suffix /get /set";
            checkBoxMqttGetSetSuffix.UseVisualStyleBackColor = true;
            checkBoxMqttGetSetSuffix.CheckedChanged += new EventHandler(checkBoxMqttTopic_CheckedChanged);
            // 
            // checkBoxMqttMasterTopic
            // 
            checkBoxMqttMasterTopic.AutoSize = true;
            checkBoxMqttMasterTopic.Enabled = false;
            checkBoxMqttMasterTopic.Location = new Point(157, 446);
            checkBoxMqttMasterTopic.Name = "checkBoxMqttMasterTopic";
            checkBoxMqttMasterTopic.Size = new Size(88, 17);
            checkBoxMqttMasterTopic.TabIndex = 276;
            checkBoxMqttMasterTopic.Text = "Master Topic";
            checkBoxMqttMasterTopic.UseVisualStyleBackColor = true;
            // 
            // checkBoxMqttApplicationNamespace
            // 
            checkBoxMqttApplicationNamespace.AutoSize = true;
            checkBoxMqttApplicationNamespace.Enabled = false;
            checkBoxMqttApplicationNamespace.Location = new Point(157, 423);
            checkBoxMqttApplicationNamespace.Name = "checkBoxMqttApplicationNamespace";
            checkBoxMqttApplicationNamespace.Size = new Size(138, 17);
            checkBoxMqttApplicationNamespace.TabIndex = 275;
            checkBoxMqttApplicationNamespace.Text = "Application Namespace";
            checkBoxMqttApplicationNamespace.UseVisualStyleBackColor = true;
            // 
            // checkBoxMqttSubscribe
            // 
            checkBoxMqttSubscribe.AutoSize = true;
            checkBoxMqttSubscribe.Enabled = false;
            checkBoxMqttSubscribe.Location = new Point(268, 400);
            checkBoxMqttSubscribe.Name = "checkBoxMqttSubscribe";
            checkBoxMqttSubscribe.Size = new Size(70, 17);
            checkBoxMqttSubscribe.TabIndex = 274;
            checkBoxMqttSubscribe.Text = "Subscibe";
            checkBoxMqttSubscribe.UseVisualStyleBackColor = true;
            checkBoxMqttSubscribe.CheckedChanged += new EventHandler(checkBoxMqttTopic_CheckedChanged);
            // 
            // checkBoxMqttPublish
            // 
            checkBoxMqttPublish.AutoSize = true;
            checkBoxMqttPublish.Enabled = false;
            checkBoxMqttPublish.Location = new Point(157, 400);
            checkBoxMqttPublish.Name = "checkBoxMqttPublish";
            checkBoxMqttPublish.Size = new Size(60, 17);
            checkBoxMqttPublish.TabIndex = 273;
            checkBoxMqttPublish.Text = "Publish";
            checkBoxMqttPublish.UseVisualStyleBackColor = true;
            checkBoxMqttPublish.CheckedChanged += new EventHandler(checkBoxMqttTopic_CheckedChanged);
            // 
            // checkBoxLogEnable
            // 
            checkBoxLogEnable.AutoSize = true;
            checkBoxLogEnable.Location = new Point(157, 377);
            checkBoxLogEnable.Name = "checkBoxLogEnable";
            checkBoxLogEnable.Size = new Size(80, 17);
            checkBoxLogEnable.TabIndex = 272;
            checkBoxLogEnable.Text = "Log Enable";
            checkBoxLogEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDownInitValue
            // 
            numericUpDownInitValue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            numericUpDownInitValue.DecimalPlaces = 5;
            numericUpDownInitValue.Enabled = false;
            numericUpDownInitValue.Location = new Point(157, 290);
            numericUpDownInitValue.Maximum = 999999999m;
            numericUpDownInitValue.Minimum = -999999999m;
            numericUpDownInitValue.Name = "numericUpDownInitValue";
            numericUpDownInitValue.Size = new Size(120, 20);
            numericUpDownInitValue.TabIndex = 264;
            numericUpDownInitValue.TextAlign = HorizontalAlignment.Right;
            // 
            // checkBoxInitValue
            // 
            checkBoxInitValue.AutoSize = true;
            checkBoxInitValue.Location = new Point(38, 293);
            checkBoxInitValue.Name = "checkBoxInitValue";
            checkBoxInitValue.Size = new Size(92, 17);
            checkBoxInitValue.TabIndex = 263;
            checkBoxInitValue.Text = "Starting Value";
            checkBoxInitValue.UseVisualStyleBackColor = true;
            checkBoxInitValue.CheckedChanged += new EventHandler(checkBoxInitValue_CheckedChanged);
            // 
            // checkBoxWriteSingle
            // 
            checkBoxWriteSingle.AutoSize = true;
            checkBoxWriteSingle.Location = new Point(157, 255);
            checkBoxWriteSingle.Name = "checkBoxWriteSingle";
            checkBoxWriteSingle.Size = new Size(125, 17);
            checkBoxWriteSingle.TabIndex = 259;
            checkBoxWriteSingle.Text = "Write Single Register";
            checkBoxWriteSingle.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoreSort
            // 
            checkBoxIgnoreSort.AutoSize = true;
            checkBoxIgnoreSort.Location = new Point(268, 377);
            checkBoxIgnoreSort.Name = "checkBoxIgnoreSort";
            checkBoxIgnoreSort.Size = new Size(78, 17);
            checkBoxIgnoreSort.TabIndex = 258;
            checkBoxIgnoreSort.Text = "Ignore Sort";
            checkBoxIgnoreSort.UseVisualStyleBackColor = false;
            // 
            // checkBoxBitCommands
            // 
            checkBoxBitCommands.AutoSize = true;
            checkBoxBitCommands.Location = new Point(157, 354);
            checkBoxBitCommands.Name = "checkBoxBitCommands";
            checkBoxBitCommands.Size = new Size(203, 17);
            checkBoxBitCommands.TabIndex = 256;
            checkBoxBitCommands.Text = "Add Bit Functions To Fast Commands";
            checkBoxBitCommands.UseVisualStyleBackColor = true;
            // 
            // labelFailFunction
            // 
            labelFailFunction.AutoSize = true;
            labelFailFunction.Enabled = false;
            labelFailFunction.Location = new Point(35, 571);
            labelFailFunction.Name = "labelFailFunction";
            labelFailFunction.Size = new Size(103, 13);
            labelFailFunction.TabIndex = 255;
            labelFailFunction.Text = "No-Answer Function";
            // 
            // comboBoxFailFunction
            // 
            comboBoxFailFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFailFunction.Enabled = false;
            comboBoxFailFunction.FormattingEnabled = true;
            comboBoxFailFunction.Location = new Point(157, 568);
            comboBoxFailFunction.Name = "comboBoxFailFunction";
            comboBoxFailFunction.Size = new Size(218, 21);
            comboBoxFailFunction.TabIndex = 254;
            comboBoxFailFunction.SelectedIndexChanged += new EventHandler(comboBoxFailFunction_SelectedIndexChanged);
            // 
            // buttonEditFilter
            // 
            buttonEditFilter.Enabled = false;
            buttonEditFilter.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonEditFilter.Image = Resources.ImageButtonShortcut;
            buttonEditFilter.Location = new Point(381, 505);
            buttonEditFilter.Name = "buttonEditFilter";
            buttonEditFilter.Size = new Size(22, 22);
            buttonEditFilter.TabIndex = 253;
            buttonEditFilter.UseVisualStyleBackColor = true;
            buttonEditFilter.Click += new EventHandler(buttonEditFilter_Click);
            // 
            // labelFilter
            // 
            labelFilter.AutoSize = true;
            labelFilter.Location = new Point(35, 508);
            labelFilter.Name = "labelFilter";
            labelFilter.Size = new Size(58, 13);
            labelFilter.TabIndex = 224;
            labelFilter.Text = "Apply Filter";
            // 
            // comboBoxFilter
            // 
            comboBoxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFilter.Enabled = false;
            comboBoxFilter.FormattingEnabled = true;
            comboBoxFilter.Location = new Point(157, 505);
            comboBoxFilter.Name = "comboBoxFilter";
            comboBoxFilter.Size = new Size(218, 21);
            comboBoxFilter.TabIndex = 223;
            comboBoxFilter.SelectedIndexChanged += new EventHandler(comboBoxFilter_SelectedIndexChanged);
            // 
            // labelLogUnit
            // 
            labelLogUnit.AutoSize = true;
            labelLogUnit.Location = new Point(35, 320);
            labelLogUnit.Name = "labelLogUnit";
            labelLogUnit.Size = new Size(61, 13);
            labelLogUnit.TabIndex = 222;
            labelLogUnit.Text = "Value Units";
            // 
            // labelDecimalPlaces
            // 
            labelDecimalPlaces.AutoSize = true;
            labelDecimalPlaces.Enabled = false;
            labelDecimalPlaces.Location = new Point(257, 323);
            labelDecimalPlaces.Name = "labelDecimalPlaces";
            labelDecimalPlaces.Size = new Size(80, 13);
            labelDecimalPlaces.TabIndex = 220;
            labelDecimalPlaces.Text = "Decimal Places";
            // 
            // numericUpDownDecimalPlaces
            // 
            numericUpDownDecimalPlaces.Enabled = false;
            numericUpDownDecimalPlaces.Location = new Point(342, 321);
            numericUpDownDecimalPlaces.Maximum = 3m;
            numericUpDownDecimalPlaces.Name = "numericUpDownDecimalPlaces";
            numericUpDownDecimalPlaces.Size = new Size(33, 20);
            numericUpDownDecimalPlaces.TabIndex = 221;
            numericUpDownDecimalPlaces.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxUnit
            // 
            textBoxUnit.Location = new Point(157, 317);
            textBoxUnit.MaxLength = 7;
            textBoxUnit.Name = "textBoxUnit";
            textBoxUnit.Size = new Size(94, 20);
            textBoxUnit.TabIndex = 219;
            // 
            // checkBoxMSWfirst
            // 
            checkBoxMSWfirst.AutoSize = true;
            checkBoxMSWfirst.Location = new Point(157, 209);
            checkBoxMSWfirst.Name = "checkBoxMSWfirst";
            checkBoxMSWfirst.Size = new Size(152, 17);
            checkBoxMSWfirst.TabIndex = 218;
            checkBoxMSWfirst.Text = "Most Significant Word First";
            checkBoxMSWfirst.UseVisualStyleBackColor = true;
            // 
            // checkBoxLSBfirst
            // 
            checkBoxLSBfirst.AutoSize = true;
            checkBoxLSBfirst.Location = new Point(157, 232);
            checkBoxLSBfirst.Name = "checkBoxLSBfirst";
            checkBoxLSBfirst.Size = new Size(165, 17);
            checkBoxLSBfirst.TabIndex = 217;
            checkBoxLSBfirst.Text = "Swap Modbus Register Bytes";
            checkBoxLSBfirst.UseVisualStyleBackColor = true;
            // 
            // labelMasterControl
            // 
            labelMasterControl.AutoSize = true;
            labelMasterControl.Location = new Point(35, 481);
            labelMasterControl.Name = "labelMasterControl";
            labelMasterControl.Size = new Size(73, 13);
            labelMasterControl.TabIndex = 216;
            labelMasterControl.Text = "Control Action";
            // 
            // comboBoxMasterControlMode
            // 
            comboBoxMasterControlMode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxMasterControlMode.FormattingEnabled = true;
            comboBoxMasterControlMode.Location = new Point(157, 478);
            comboBoxMasterControlMode.Name = "comboBoxMasterControlMode";
            comboBoxMasterControlMode.Size = new Size(218, 21);
            comboBoxMasterControlMode.TabIndex = 215;
            comboBoxMasterControlMode.SelectedIndexChanged += new EventHandler(comboBoxMasterControl_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            labelDataType.AutoSize = true;
            labelDataType.Location = new Point(35, 183);
            labelDataType.Name = "labelDataType";
            labelDataType.Size = new Size(57, 13);
            labelDataType.TabIndex = 214;
            labelDataType.Text = "Data Type";
            // 
            // comboBoxDataType
            // 
            comboBoxDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDataType.FormattingEnabled = true;
            comboBoxDataType.Location = new Point(157, 180);
            comboBoxDataType.Name = "comboBoxDataType";
            comboBoxDataType.Size = new Size(218, 21);
            comboBoxDataType.TabIndex = 213;
            comboBoxDataType.SelectedIndexChanged += new EventHandler(comboBoxDataType_SelectedIndexChanged);
            // 
            // labelRegisterTable
            // 
            labelRegisterTable.AutoSize = true;
            labelRegisterTable.Location = new Point(35, 103);
            labelRegisterTable.Name = "labelRegisterTable";
            labelRegisterTable.Size = new Size(60, 13);
            labelRegisterTable.TabIndex = 212;
            labelRegisterTable.Text = "Entity Type";
            // 
            // comboBoxRegisterTable
            // 
            comboBoxRegisterTable.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRegisterTable.FormattingEnabled = true;
            comboBoxRegisterTable.Location = new Point(157, 100);
            comboBoxRegisterTable.Name = "comboBoxRegisterTable";
            comboBoxRegisterTable.Size = new Size(218, 21);
            comboBoxRegisterTable.TabIndex = 211;
            comboBoxRegisterTable.SelectedIndexChanged += new EventHandler(comboBoxRegisterTable_SelectedIndexChanged);
            // 
            // labelEntityNumber
            // 
            labelEntityNumber.AutoSize = true;
            labelEntityNumber.Location = new Point(157, 129);
            labelEntityNumber.Name = "labelEntityNumber";
            labelEntityNumber.Size = new Size(73, 13);
            labelEntityNumber.TabIndex = 210;
            labelEntityNumber.Text = "Entity Number";
            // 
            // numericUpDownAddress
            // 
            numericUpDownAddress.BackColor = SystemColors.Control;
            numericUpDownAddress.ForeColor = SystemColors.MenuHighlight;
            numericUpDownAddress.Location = new Point(283, 145);
            numericUpDownAddress.Maximum = 65535m;
            numericUpDownAddress.Name = "numericUpDownAddress";
            numericUpDownAddress.Size = new Size(92, 20);
            numericUpDownAddress.TabIndex = 209;
            numericUpDownAddress.TextAlign = HorizontalAlignment.Right;
            numericUpDownAddress.UpDownAlign = LeftRightAlignment.Left;
            numericUpDownAddress.ValueChanged += new EventHandler(numericUpDownAddress_ValueChanged);
            // 
            // textBoxDescription
            // 
            textBoxDescription.Location = new Point(157, 74);
            textBoxDescription.MaxLength = 64;
            textBoxDescription.Name = "textBoxDescription";
            textBoxDescription.Size = new Size(218, 20);
            textBoxDescription.TabIndex = 208;
            // 
            // labelDeviceDescription
            // 
            labelDeviceDescription.AutoSize = true;
            labelDeviceDescription.Location = new Point(35, 77);
            labelDeviceDescription.Name = "labelDeviceDescription";
            labelDeviceDescription.Size = new Size(60, 13);
            labelDeviceDescription.TabIndex = 207;
            labelDeviceDescription.Text = "Description";
            // 
            // textBoxLabel
            // 
            textBoxLabel.Location = new Point(157, 48);
            textBoxLabel.MaxLength = 15;
            textBoxLabel.Name = "textBoxLabel";
            textBoxLabel.Size = new Size(218, 20);
            textBoxLabel.TabIndex = 206;
            // 
            // labelSampleTime
            // 
            labelSampleTime.AutoSize = true;
            labelSampleTime.Location = new Point(35, 539);
            labelSampleTime.Name = "labelSampleTime";
            labelSampleTime.Size = new Size(94, 13);
            labelSampleTime.TabIndex = 204;
            labelSampleTime.Text = "Minimum Poll Time";
            // 
            // labelRegisterLabel
            // 
            labelRegisterLabel.AutoSize = true;
            labelRegisterLabel.Location = new Point(35, 51);
            labelRegisterLabel.Name = "labelRegisterLabel";
            labelRegisterLabel.Size = new Size(33, 13);
            labelRegisterLabel.TabIndex = 205;
            labelRegisterLabel.Text = "Label";
            // 
            // numericUpDownSampleTime
            // 
            numericUpDownSampleTime.DecimalPlaces = 1;
            numericUpDownSampleTime.Increment = 0.1m;
            numericUpDownSampleTime.Location = new Point(220, 537);
            numericUpDownSampleTime.Maximum = 20.0m;
            numericUpDownSampleTime.Name = "numericUpDownSampleTime";
            numericUpDownSampleTime.Size = new Size(100, 20);
            numericUpDownSampleTime.TabIndex = 203;
            numericUpDownSampleTime.TextAlign = HorizontalAlignment.Right;
            numericUpDownSampleTime.Value = 0.1m;
            numericUpDownSampleTime.ValueChanged += new EventHandler(numericUpDownSampleTime_ValueChanged);
            // 
            // labelSampleTimeUnit
            // 
            labelSampleTimeUnit.AutoSize = true;
            labelSampleTimeUnit.Location = new Point(326, 539);
            labelSampleTimeUnit.Name = "labelSampleTimeUnit";
            labelSampleTimeUnit.Size = new Size(49, 13);
            labelSampleTimeUnit.TabIndex = 199;
            labelSampleTimeUnit.Text = "Seconds";
            // 
            // labelTagType
            // 
            labelTagType.AutoSize = true;
            labelTagType.Location = new Point(35, 24);
            labelTagType.Name = "labelTagType";
            labelTagType.Size = new Size(46, 13);
            labelTagType.TabIndex = 191;
            labelTagType.Text = "Register";
            // 
            // comboBoxTagType
            // 
            comboBoxTagType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTagType.FormattingEnabled = true;
            comboBoxTagType.Location = new Point(157, 21);
            comboBoxTagType.Name = "comboBoxTagType";
            comboBoxTagType.Size = new Size(218, 21);
            comboBoxTagType.TabIndex = 189;
            comboBoxTagType.SelectedIndexChanged += new EventHandler(comboBoxDeviceType_SelectedIndexChanged);
            // 
            // checkBoxEnable
            // 
            checkBoxEnable.AutoSize = true;
            checkBoxEnable.Checked = true;
            checkBoxEnable.CheckState = CheckState.Checked;
            checkBoxEnable.Location = new Point(18, 18);
            checkBoxEnable.Name = "checkBoxEnable";
            checkBoxEnable.Size = new Size(102, 17);
            checkBoxEnable.TabIndex = 202;
            checkBoxEnable.Text = "Enable Request";
            checkBoxEnable.UseVisualStyleBackColor = true;
            checkBoxEnable.CheckedChanged += new EventHandler(checkBoxEnable_CheckedChanged);
            // 
            // errorProviderValidate
            // 
            errorProviderValidate.ContainerControl = this;
            // 
            // checkBoxIgnore
            // 
            checkBoxIgnore.AutoSize = true;
            checkBoxIgnore.Location = new Point(325, 18);
            checkBoxIgnore.Name = "checkBoxIgnore";
            checkBoxIgnore.Size = new Size(90, 17);
            checkBoxIgnore.TabIndex = 203;
            checkBoxIgnore.Text = "Skip Request";
            checkBoxIgnore.UseVisualStyleBackColor = true;
            checkBoxIgnore.CheckedChanged += new EventHandler(checkBoxIgnore_CheckedChanged);
            // 
            // XVarsTagRemoteForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 692);
            this.Controls.Add(checkBoxIgnore);
            this.Controls.Add(groupBoxOptions);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonApply);
            this.Controls.Add(buttonShowHelp);
            this.Controls.Add(checkBoxEnable);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "XVarsTagRemoteForm";
            this.Text = "Extended Remote Variable ";
            this.FormClosed += new FormClosedEventHandler(BusModbusRegisterForm_FormClosed);
            groupBoxOptions.ResumeLayout(false);
            groupBoxOptions.PerformLayout();
            ((ISupportInitialize)numericUpDownInitValue).EndInit();
            ((ISupportInitialize)numericUpDownDecimalPlaces).EndInit();
            ((ISupportInitialize)numericUpDownAddress).EndInit();
            ((ISupportInitialize)numericUpDownSampleTime).EndInit();
            ((ISupportInitialize)errorProviderValidate).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
