/*
 * Dialog that lists the serial ports, connects the project's RTU link either by automatic search
 * or through the chosen port, and shows the connected device's details. The constructor fills the
 * port list with updateForm, which sets _isEnabled, then draws the current link state with
 * updateConnection; that order matters because updateConnection shows the disconnected view
 * whenever _isEnabled is false. The connect button toggles on _isConnect: it closes the link, or
 * it searches or tests a port, checks firmware-machine compatibility, opens the link and redraws.
 * Details of the last connected device are copied into application settings, and the copy button
 * reads one of them back.
 */
using System;
using System.Windows.Forms;

namespace BraroVan.Panels
{
    public partial class ConnectionForm : Form
    {

        #region Private members

        /// <summary>
        /// Set once by the constructor; every handler reaches the link and device data through its
        /// RtuModel.Comm.
        /// </summary>
        private ProjectManager _project = null;
        /// <summary>
        /// True only when the last updateForm found at least one serial port.
        /// </summary>
        private bool _isEnabled = false;
        /// <summary>
        /// Mirrors the state updateConnection last drew, so buttonConnect_Click knows whether a
        /// click means disconnect or connect.
        /// </summary>
        private bool _isConnect = false;

        #endregion


        #region Constructor

        /// <summary>
        /// Base ConnectionForm Constructor
        /// </summary>
        public ConnectionForm(ProjectManager project)
        {
            // Must run first, because it creates imageListStatus and every control used below.
            InitializeComponent();

            _project = project;
            // The "ON" and "OFF" keys are the ones updateConnection looks up for pictureBoxStatus.
            imageListStatus.Images.Add("ON", Properties.Resources.ButtonEnableIcon);
            imageListStatus.Images.Add("OFF", Properties.Resources.ButtonDisableIcon);
            updateForm();
            updateConnection(_project.RtuModel.Comm.IsConnected);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Updates the connection status on the controls
        /// </summary>
        /// <param name="connect"></param>
        private void updateConnection(bool connect)
        {
            // With no ports listed, the disconnected view is drawn even if connect is true.
            if (_isEnabled)
            {
                if (connect)
                {
                    _isConnect = true;

                    // Device is checked for null here before its name is read, so the
                    // Device-null branch further down can be reached.
                    if (_project.RtuModel.Comm.Device != null && _project.RtuModel.Comm.Device.Name != null)
                    {
                        if (_project.IsEasyProject)
                        {
                            // Easy projects show the name from Easy.SectionsConfig instead of the
                            // device's own name label.
                            labelStatus.Text = Properties.Resources.LabelConnectedTo + Easy.SectionsConfig.Device.Name;
                        }
                        else
                        {
                            labelStatus.Text = Properties.Resources.LabelConnectedTo + _project.RtuModel.Comm.Device.GetNameLabel();
                        }
                    }
                    else
                    {
                        labelStatus.Text = Properties.Resources.LabelConnected;
                    }

                    // FindString returns -1 when the port is not in the list, which leaves the
                    // combo with no selection.
                    if (_project.RtuModel.Comm.Port != null && _project.RtuModel.Comm.Port != string.Empty)
                    {
                        Properties.Settings.Default.LastConnectionPort = _project.RtuModel.Comm.Port;
                        comboBoxPort.SelectedIndex = comboBoxPort.FindString(_project.RtuModel.Comm.Port);
                    }
                    // These settings record the last connected device; buttonCopy_Click reads
                    // LastConnectionFwLabel back.
                    if (_project.RtuModel.Comm.Device != null)
                    {
                        Properties.Settings.Default.LastConnectionFwRevision = _project.RtuModel.Comm.Device.FW_REVISION;
                        Properties.Settings.Default.LastConnectionFwBuild = _project.RtuModel.Comm.Device.FW_BUILD;
                        Properties.Settings.Default.LastConnectionFwData = _project.RtuModel.Comm.Device.FW_MODEL;
                        Properties.Settings.Default.LastConnectionFwLabel = _project.RtuModel.Comm.Device.GetDescriptionLabel();
                        if (_project.IsEasyProject)
                        {
                            // For Easy projects, any "Z-GPRS2" inside the description label is
                            // replaced by the Easy device name.
                            labelFWVersion.Text = _project.RtuModel.Comm.Device.GetDescriptionLabel().Replace("Z-GPRS2", Easy.SectionsConfig.Device.Name) ;
                        }
                        else
                        {
                            labelFWVersion.Text = _project.RtuModel.Comm.Device.GetDescriptionLabel();
                        }
                        labelDeviceIMEI.Text = _project.RtuModel.Comm.Device.IMEI_ID;

                        // Splits the MAC into two-character groups joined by colons, e.g.
                        // "0011AABBCCDD" becomes "00:11:AA:BB:CC:DD". An odd-length MAC makes
                        // Substring throw on the last character, an empty one makes Substring(0,
                        // -1) throw, and a null one throws on Length; each case lands in the catch
                        // and shows the raw value.
                        try
                        {
                            string aux1 = _project.RtuModel.Comm.Device.MAC_ID;
                            string aux2 = "";
                            for (int i = 0; i < aux1.Length; i ++, i++)
                                aux2 = aux2 + aux1.Substring(i, 2) + ":";
                            labelDeviceMAC.Text = aux2.Substring(0, aux2.Length - 1);
                        }
                        catch
                        {
                            labelDeviceMAC.Text = _project.RtuModel.Comm.Device.MAC_ID;
                        }
                        labelDeviceAppID.Text = _project.RtuModel.Comm.Device.CFG_GUID.ToString();
                        // The warning appears when the device's FW_REVISION is lower than the
                        // model's, and buttonFWUpdate follows the warning's visibility.
                        labelUpdatedFW.Visible = (_project.RtuModel.Comm.Device.FW_REVISION < _project.RtuModel.FW_REVISION);
                        // The comparison is strict: a BOOT_CODE of exactly 2502 takes the red,
                        // config-only branch.
                        if (_project.RtuModel.Comm.Device.BOOT_CODE > 2502)
                        {
                            labelDeviceRemoteUpdate.ForeColor = System.Drawing.SystemColors.GrayText;
                            labelDeviceRemoteUpdate.Text = "Can update Firmware and config";
                        }
                        else
                        {
                            labelDeviceRemoteUpdate.ForeColor = System.Drawing.Color.Red;
                            labelDeviceRemoteUpdate.Text = "Can update config BUT NOT the Firmware";
                        }
                        buttonFWUpdate.Visible = labelUpdatedFW.Visible;
                        LabelsStatus(true);
                    }
                    else
                    {
                        // With no device object, only the four value labels are reset; their
                        // visibility stays as LabelsStatus last set it.
                        SetLabelText("UNDEF");
                    }
                    
                    pictureBoxStatus.Image = imageListStatus.Images["ON"];
                    buttonConnect.Text = Properties.Resources.LabelDisconnect;
                    buttonRefreshRTU.Visible = true;
                    buttonCopy.Visible = true;
                    // Port and auto-search choices stay locked while connected and are released
                    // only by the disconnected branches.
                    groupBoxConnection.Enabled = false;
                }
                else
                {
                    _isConnect = false;
                    pictureBoxStatus.Image = imageListStatus.Images["OFF"];
                    labelStatus.Text = Properties.Resources.RtuDisconnectedMessage;
                    buttonConnect.Text = Properties.Resources.LabelConnect;
                    buttonRefreshRTU.Visible = false;
                    buttonCopy.Visible = false;
                    groupBoxConnection.Enabled = true;
                    LabelsStatus(false);
                }
                
            }
            else
            {
                // Same reset as the disconnected branch above, used whenever no port was found.
                _isConnect = false;
                pictureBoxStatus.Image = imageListStatus.Images["OFF"];
                labelStatus.Text = Properties.Resources.RtuDisconnectedMessage;
                buttonConnect.Text = Properties.Resources.LabelConnect;
                buttonRefreshRTU.Visible = false;
                buttonCopy.Visible = false;
                groupBoxConnection.Enabled = true;
                LabelsStatus(false);
            }
        }

        /// <summary>
        /// Updates the list of available connection ports
        /// </summary>
        private void updateForm()
        {
            // Rebuilds the list from scratch, so a refresh also drops ports that have gone away.
            comboBoxPort.Items.Clear();
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            // Default string sorting puts "COM10" before "COM2", since it compares character by
            // character.
            System.Array.Sort(ports);
            if (ports != null && ports.Length > 0)
            {
                _isEnabled = true;
                comboBoxPort.Enabled = true;
                checkBoxAuto.Enabled = true;
                buttonConnect.Enabled = true;

                foreach (string port in ports)
                {
                    comboBoxPort.Items.Add(port);
                }

                // FindString matches by prefix, so a saved "COM1" can select "COM10" when COM1 is
                // gone, and it selects nothing when no item matches.
                if (Properties.Settings.Default.LastConnectionPort != null && Properties.Settings.Default.LastConnectionPort != string.Empty)
                {
                    comboBoxPort.SelectedIndex = comboBoxPort.FindString(Properties.Settings.Default.LastConnectionPort);
                }
                else
                {
                    // With no saved port, the first name in sorted order is chosen.
                    comboBoxPort.SelectedIndex = 0;
                }
            }
            else
            {
                _isEnabled = false;
                comboBoxPort.Enabled = false;
                checkBoxAuto.Enabled = false;
                buttonConnect.Enabled = false;

                // Shown on every call that finds no port, including each refresh.
                MessageBox.Show(Properties.Resources.NoComFound, _project.DocumentName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after both branches and overrides the Enabled value they set: with auto search
            // checked the list is disabled even when ports exist, and with it unchecked the list
            // is enabled even when empty.
            comboBoxPort.Enabled = !checkBoxAuto.Checked;
        }

        /// <summary>
        /// Automatic connection options checkbox CheckChanged event
        /// </summary>
        /// <param name="sender">sending control</param>
        /// <param name="e">event parameters</param>
        private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the end of updateForm: the port list is usable only when automatic
            // search is off.
            comboBoxPort.Enabled = !checkBoxAuto.Checked;
        }

        /// <summary>
        /// Connect control button Click event
        /// </summary>
        /// <param name="sender">sending control</param>
        /// <param name="e">event parameters</param>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            if (_isConnect)
            {
                // The firmware warning and update button are hidden here because the disconnected
                // branch of updateConnection does not touch them.
                buttonFWUpdate.Visible = false;
                labelUpdatedFW.Visible = false;
                _project.RtuModel.Comm.CloseConnection();
                updateConnection(false);
            }
            else
            {
                bool result = false;

                labelStatus.Text = Properties.Resources.LabelSearching;
                SetLabelText(string.Empty);
                // Forces a repaint so the searching text shows before the blocking search or test
                // call.
                this.Update();
                // If auto search is off and no port is selected, result stays false and the
                // connection error is shown.
                if (checkBoxAuto.Checked)
                {
                    result = _project.RtuModel.Comm.SearchConnection();
                }
                else if (comboBoxPort.SelectedItem != null)
                {
                    result = _project.RtuModel.Comm.TestConnection(comboBoxPort.SelectedItem.ToString());
                }

                if (result)
                {
                    // The connection is opened as usable only for an existing, compatible device.
                    if ((_project.RtuModel.Comm.Device != null) && (_project.RtuModel.Comm.Device.IsFirmwareMachineCompatible))
                    {
                        _project.RtuModel.Comm.OpenConnection(true);

                        // Read again after OpenConnection, so this message appears only if the
                        // flag changed during the open.
                        if (!_project.RtuModel.Comm.Device.IsFirmwareMachineCompatible)
                        {
                            MessageBox.Show(Properties.Resources.RtuFirmwareVersionError, _project.DocumentName, 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // Forcing result to false makes updateConnection draw the disconnected
                        // view even though the port answered.
                        result = false;
                        _project.RtuModel.Comm.OpenConnection(false);

                        MessageBox.Show(Properties.Resources.RtuFirmwareMachineError, _project.DocumentName,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.ErrorRtuConnection, _project.DocumentName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Every outcome of the connect attempt ends here, so the view always matches
                // result.
                updateConnection(result);
                buttonCancel.Focus();
            }
        }
        
        /// <summary>
        /// Cancel control button Click event
        /// </summary>
        /// <param name="sender">sending control</param>
        /// <param name="e">event parameters</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing in this form closes the RTU link when the form closes.
            this.Close();
        }

        /// <summary>
        /// Refreash ports control button Click event
        /// </summary>
        /// <param name="sender">sending control</param>
        /// <param name="e">event parameters</param>
        private void buttonRefreshCom_Click(object sender, EventArgs e)
        {
            // Also recomputes _isEnabled and the enabled state of the connection controls.
            updateForm();
        }

        /// <summary>
        /// Wired to FormClosed in the designer; it does nothing.
        /// </summary>
        private void ConnectionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Device status refresh control button Click event
        /// </summary>
        /// <param name="sender">sending control</param>
        /// <param name="e">event parameters</param>
        private void buttonRefreshRTU_Click(object sender, EventArgs e)
        {
            // Always tests the selected port, even when auto search is checked; after a
            // connection, updateConnection selects the connected port when it is in the list.
            if (comboBoxPort.SelectedItem != null)
            {
                bool result = false;

                labelStatus.Text = Properties.Resources.LabelSearching;
                this.Update();
                result = _project.RtuModel.Comm.TestConnection(comboBoxPort.SelectedItem.ToString());
                if (result)
                {
                    // Same compatibility handling as in buttonConnect_Click.
                    if ((_project.RtuModel.Comm.Device != null) && (_project.RtuModel.Comm.Device.IsFirmwareMachineCompatible))
                    {
                        _project.RtuModel.Comm.OpenConnection(true);

                        if (!_project.RtuModel.Comm.Device.IsFirmwareMachineCompatible)
                        {
                            MessageBox.Show(Properties.Resources.RtuFirmwareVersionError, _project.DocumentName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        result = false;
                        _project.RtuModel.Comm.OpenConnection(false);

                        MessageBox.Show(Properties.Resources.RtuFirmwareMachineError, _project.DocumentName,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.ErrorRtuConnection, _project.DocumentName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                updateConnection(result);
                buttonCancel.Focus();
            }
        }

        /// <summary>
        /// help control button Click event
        /// </summary>
        /// <param name="sender">sending control</param>
        /// <param name="e">event parameters</param>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (_project.HelpFilePath != null)
            {
                Control control = this;
                // Opens the project's help file at topic id "1003"; nothing happens when no help
                // path is set.
                Help.ShowHelp(control, _project.HelpFilePath, HelpNavigator.TopicId, "1003");
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // The button is visible only while connected. The text holds the saved firmware label,
            // the raw MAC without colons, the IMEI, and the configuration GUID, on three lines.
            string text = Properties.Settings.Default.LastConnectionFwLabel + "\n" +
                "MAC: " + _project.RtuModel.Comm.Device.MAC_ID + "  " + "IMEI: " + _project.RtuModel.Comm.Device.IMEI_ID + "\n" +
                "APP: " + _project.RtuModel.Comm.Device.CFG_GUID.ToString();
            Clipboard.SetText(text);
        }

        /// <summary>
        /// Shows or hides the value labels together with their captions; the firmware warning and
        /// update button are handled separately.
        /// </summary>
        private void LabelsStatus(bool status)
        {
            labelFWVersion.Visible = status;
            labelDeviceIMEI.Visible = status;
            labelDeviceMAC.Visible = status;
            labelDeviceAppID.Visible = status;
            labelFWVersionDesc.Visible = status;
            labelDeviceIMEIDesc.Visible = status;
            labelDeviceMACDesc.Visible = status;
            labelDeviceAppIDDesc.Visible = status;
            labelDeviceRemoreFWUpdate.Visible = status;
            labelDeviceRemoteUpdate.Visible = status;
        }

        /// <summary>
        /// Changes only the four value labels; the remote update label keeps its text.
        /// </summary>
        private void SetLabelText(string text)
        {
            labelFWVersion.Text = text;
            labelDeviceIMEI.Text = text;
            labelDeviceMAC.Text = text;
            labelDeviceAppID.Text = text;
        }

        /// <summary>
        /// Closes the form and marks its DialogResult as Retry; this form does not run the update
        /// itself.
        /// </summary>
        private void buttonFWUpdate_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Retry;
        }
        #endregion
    }
}
