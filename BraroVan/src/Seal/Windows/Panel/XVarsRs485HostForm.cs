/*
 * Edits one XVarHost of a ProjectDocument in a dialog. The constructor copies the host's values
 * into the controls and chooses the module combo entry. Changing the combo copies the chosen
 * ModbusDevice's label, description and register limit into the form. Apply validates the form,
 * writes the values back to the host, refreshes the outliner and closes. Cancel and FormClosed
 * drop the host and document references. _ignoreHostTypeChange lets the constructor's own combo
 * selection skip the handler once, so the host's stored text is not overwritten.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Seal.Properties;
using Seal.Document;
using Seal.Document.ExtendedVariables;
using Seal.Workspace;
using Seal.Workspace.DratefenDevices;
using IxvaBex;
using Seal.Forms;
using Seal;

namespace Seal.Windows.Panel
{
    public partial class XVarsRs485HostForm : Form
    {

        #region "Private Attributes"

        /// <summary>
        /// Seal.Document.ProjectDocument
        /// </summary>
        private ProjectDocument _document;
        /// <summary>
        /// The host being edited. Its fields change only in buttonApply_Click, and it is set to
        /// null on Cancel or close.
        /// </summary>
        private XVarHost _host;
        /// <summary>
        /// Last combo index the handler acted on. The constructor sets it at its end, so the
        /// handler reacts only when the user picks a different entry.
        /// </summary>
        private int _lastHostTypeIndex = -1;
        /// <summary>
        /// Set just before the constructor selects a combo entry. The SelectedIndexChanged event
        /// that follows clears it and returns without touching the label, description or register
        /// fields.
        /// </summary>
        private bool _ignoreHostTypeChange;

        #endregion

        # region "Forms Events"
        public XVarsRs485HostForm(ProjectDocument doc, XVarHost host)
        {
            InitializeComponent();
            _document = doc;
            this._host = host;

            // Apply stays disabled until the host is an existing one, a module is preselected, or
            // the user changes the combo.
            buttonApply.Enabled = false;

            if (_host != null )
            {
                // Treats a host as existing only if it has a label and is not flagged new. For a
                // new host Cancel is disabled, so the dialog is left through Apply or the window's
                // close box.
                if (_host.Label != null && !_host.IsNew)
                {
                    Text = _host.Label;
                    buttonApply.Enabled = true;
                    checkBoxEnable.Checked = _host.IsEnabled;
                }
                else
                {
                    Text = Resources.NewConfiguration;
                    buttonCancel.Enabled = false;
                    checkBoxEnable.Checked = true;
                }
                _host.BusChannel.PopulateHostTypeCombo(comboBoxHostType);

                textBoxLabel.Text = _host.Label;
                textBoxDescription.Text = _host.Description;
                // A negative SelectedUID keeps the designer default of 1; the control accepts 0 to
                // 255.
                if (host.SelectedUID >= 0) numericUpDownUID.Value = _host.SelectedUID;
                // Copied only when within 1 to 125. A stored 0 or 200 leaves the default of 125.
                if (_host.SelectedMaxRegisters >= numericUpDownMaxRegisters.Minimum && _host.SelectedMaxRegisters <= numericUpDownMaxRegisters.Maximum) numericUpDownMaxRegisters.Value = _host.SelectedMaxRegisters;

                if (_host.DeviceReference == null)
                {
                    if (_host.IsCustom)
                    {
                        // Selecting index 0 raises the change event, which this flag makes the
                        // handler skip.
                        _ignoreHostTypeChange = true;
                        comboBoxHostType.SelectedIndex = 0;
                        buttonApply.Enabled = (_host.Label != null);
                    }
                    else 
                    {
                        comboBoxHostType.SelectedIndex = -1;
                    }
                }
                else
                {
                    _ignoreHostTypeChange = true;
                    comboBoxHostType.SelectedItem = _host.DeviceReference;
                    buttonApply.Enabled = (_host.Label != null);
                    // Locks the module choice when IsNotTagEmpty is true, so the device reference
                    // cannot change afterwards.
                    if (_host.IsNotTagEmpty) comboBoxHostType.Enabled = false;
                }
                _lastHostTypeIndex = comboBoxHostType.SelectedIndex;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _document = null;
            _host = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {

            // If validation fails or the label is empty, nothing is saved; the error icons set by
            // validateForm stay visible and the dialog stays open.
            if (validateForm() && (textBoxLabel.Text != null) && (textBoxLabel.Text != string.Empty))
            {

                // Saves the context under the host's current label before any field is changed.
                WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration, _host.Label));
                _host.IsNew = false;
                _host.IsEnabled = checkBoxEnable.Checked;

                _host.SelectedUID = numericUpDownUID.Value;
                _host.SelectedMaxRegisters = numericUpDownMaxRegisters.Value;
                _host.Label = DataHelper.SafeXMLString(textBoxLabel.Text);
                if ((textBoxDescription.Text != null) && (textBoxDescription.Text != string.Empty))
                    _host.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
                else
                    _host.Description = null;

                // Index 0 or no selection marks the host as custom. That branch leaves any
                // existing DeviceReference in place.
                if (comboBoxHostType.SelectedIndex > 0)
                {
                    _host.DeviceReference = (ModbusDevice)comboBoxHostType.SelectedItem;
                }
                else 
                {
                    _host.IsCustom = true;
                }
                // Refreshes the parent channel's node when there is one, otherwise the host's own
                // node, and then the variable group.
                if (_host.BusChannel != null)
                    _host.BusChannel.UpdateOutlinerTreeNode();
                else
                    _host.UpdateOutlinerTreeNode();
                _document.UpdateOutlinerGroup("BLK.VAR.GRP");
                Close();
            }

        }

        #endregion

        # region "Methods"
        /// <summary>
        /// Validate form (station address, label and description)
        /// </summary>
        /// <returns>true if ok</returns>
        private bool validateForm()
        {
            // Runs all three checks even after one fails, and clears each control's error when it
            // passes so old icons disappear.
            bool ret = true;
            // broadcast and bridge addresses are reserved
            if ((numericUpDownUID.Value == (decimal)ModbusHelper.BROADCAST_UID) || (numericUpDownUID.Value == (decimal)ModbusHelper.BRIDGE_UID ))
            {
                errorProviderValidate.SetError(numericUpDownUID, Resources.SelectUIDError);
                ret = false;
            }
            else errorProviderValidate.SetError(numericUpDownUID, string.Empty);
            
            if (!DataHelper.IsSafeXMLString(textBoxLabel.Text))
            {
                errorProviderValidate.SetError(textBoxLabel, Resources.InvalidFormatError);
                ret = false;
            }
            else errorProviderValidate.SetError(textBoxLabel, string.Empty);

            if (!DataHelper.IsSafeXMLString(textBoxDescription.Text))
            {
                errorProviderValidate.SetError(textBoxDescription, Resources.InvalidFormatError);
                ret = false;
            }
            else errorProviderValidate.SetError(textBoxDescription, string.Empty);

            return ret;
        }

        #endregion

        private void BusRS485HostForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _host = null;
            _document = null;
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // Only enables or disables the address field; buttonApply_Click still saves its value
            // either way.
            numericUpDownUID.Enabled = checkBox.Checked;
        }

        private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Consumes the single event caused by the constructor's selection.
            if (_ignoreHostTypeChange) 
            {
                _ignoreHostTypeChange = false;
                return;
            }

            // Ignores events where the index has not changed since the last handled one.
            if (comboBoxHostType.SelectedIndex != _lastHostTypeIndex)
            {
                _lastHostTypeIndex = comboBoxHostType.SelectedIndex;
                buttonApply.Enabled = true;

                ComboBox comboxBox = (ComboBox)sender;
                if ((comboxBox.SelectedIndex == -1) || (comboxBox.SelectedIndex == 0)) 
                {
                    // For a custom host, switching to index 0 or to no selection keeps the text
                    // already typed.
                    if (!_host.IsCustom) 
                    {
                        textBoxLabel.Text = null;
                        textBoxDescription.Text = null;
                    }
                }
                else 
                {
                    ModbusDevice tmpDev = (ModbusDevice)comboxBox.SelectedItem;
                    textBoxLabel.Text = tmpDev.Label;
                    textBoxDescription.Text = tmpDev.Description;
                    
                    // Out-of-range device limits are clamped to the maximum; for example
                    // MaxRegisters 250 or 0 gives 125.
                    if ((decimal)tmpDev.MaxRegisters >= numericUpDownMaxRegisters.Minimum && (decimal)tmpDev.MaxRegisters <= numericUpDownMaxRegisters.Maximum) 
                        numericUpDownMaxRegisters.Value = (decimal)tmpDev.MaxRegisters;
                    else
                        numericUpDownMaxRegisters.Value = numericUpDownMaxRegisters.Maximum;
                }
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Uses a fixed help id. In assert mode the form name is also written to the console.
            string helpID = "1111";
            if (WorkspaceManager.DEF_ASSERT_MODE)
                Console.WriteLine("IDH_" + this.Name.ToUpper());

            WorkspaceManager.ShowHelp(this, helpID);
        }
    }
}
