/*
 * Dialog that finds and connects to an RTU over a serial port, then shows the connected device's
 * identity and firmware state. The constructor fills the image lists, then calls updateForm to
 * list ports before updateConnectionStatus, which depends on the _isPortSelectEnabled flag that
 * updateForm sets. Connect and refresh clicks run a serial search or test through
 * WorkspaceManager.SerialComm and pass the result to updateTargetStatus for compatibility checks
 * and messages. Its return code then drives updateConnectionStatus, which redraws the labels and
 * buttons. While a device is shown, the form may query a download page for newer firmware until
 * one query yields a parsable version.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Seal.Workspace;
using Seal.Helpers;
using System.IO.Ports;
using Seal.Document;
using System.Net;
using Seal.Logger;

namespace Seal.Windows.Panel
{
    public partial class SerialConnectionForm : Form
    {
        /// <summary>
        /// Project this dialog was opened for; getCaption prefers its name for message box titles,
        /// and it is cleared when the form closes.
        /// </summary>
        private ProjectDocument _document;
        /// <summary>
        /// Set by updateForm: true only when at least one COM port exists. updateConnectionStatus
        /// shows the connected layout only when this is also true.
        /// </summary>
        private Boolean _isPortSelectEnabled;
        /// <summary>
        /// Mirrors the layout last drawn by updateConnectionStatus. The connect button reads it to
        /// decide between connecting and disconnecting, and the reset actions require it.
        /// </summary>
        private Boolean _isConnect;

        public SerialConnectionForm(ProjectDocument doc)
        {
            InitializeComponent();

            this._document = doc;

            // These keys are looked up by updateConnectionStatus to set the status icon.
            this.imageListStatus.Images.Add("ON", Properties.Resources.ImageButtonEnable);
            this.imageListStatus.Images.Add("OFF", Properties.Resources.ImageButtonDisable);

            // Keys here must match the ImageKey values of machine models and the keys returned by
            // GetTargetDisabledImageKey. A key that is not in the list gives a null image, so the
            // picture box is left empty.
            this.imageListTargets.Images.Add("IMG_ZUMTS", Properties.Resources.ImageZumts);
            this.imageListTargets.Images.Add("IMG_ZUMTSQ", Properties.Resources.ImageZumtsQuectel);
            this.imageListTargets.Images.Add("IMG_ZGPRS3", Properties.Resources.ImageZgprs3);
            this.imageListTargets.Images.Add("IMG_ZGPRS2", Properties.Resources.ImageZgprs2);
            this.imageListTargets.Images.Add("IMG_MYALM2", Properties.Resources.ImageMyAlm2);
            this.imageListTargets.Images.Add("IMG_MYALM3", Properties.Resources.ImageMyAlm2);
            this.imageListTargets.Images.Add("IMG_ZUMTS_DISABLED", Properties.Resources.ImageZumts);
            this.imageListTargets.Images.Add("IMG_ZUMTSQ_DISABLED", Properties.Resources.ImageZumtsQuectelDisabled);
            this.imageListTargets.Images.Add("IMG_ZGPRS3_DISABLED", Properties.Resources.ImageZgprs3Disabled);
            this.imageListTargets.Images.Add("IMG_ZGPRS2_DISABLED", Properties.Resources.ImageZgprs2Disabled);
            this.imageListTargets.Images.Add("IMG_MYALM2_DISABLED", Properties.Resources.ImageMyalm2Disabled);
            this.imageListTargets.Images.Add("IMG_MYALM3_DISABLED", Properties.Resources.ImageMyalm2Disabled);
            this.imageListTargets.Images.Add("UNDEF", Properties.Resources.ImageTargetWarning);

            // Order matters: updateForm sets _isPortSelectEnabled, which updateConnectionStatus
            // reads on the next line. This call draws the state of a connection that may already
            // be open, without going through updateTargetStatus.
            updateForm();
            updateConnectionStatus(WorkspaceManager.SerialComm.IsDeviceConnected);
        }

        /// <summary>
        /// Checks a search or test result against the device state, shows the matching message, and
        /// opens or refuses the connection. Returns -1 when firmware must be upgraded, even though
        /// the connection is still opened in that case. Returns 1 when connected and 0 otherwise.
        /// Example: an Incompatible firmware state sets needsFwUpgrade, so the result is -1. A
        /// project option mismatch turns connect to false, so the result is 0.
        /// </summary>
        private int updateTargetStatus(Boolean connect)
        {
            Boolean needsFwUpgrade = false;
            if (connect)
            {
                if (WorkspaceManager.SerialComm.Device.FirmwareState == DeviceFirmwareState.Incompatible)
                {
                    needsFwUpgrade = true;
                    MessageBox.Show(Properties.Resources.TargetNeedsFirmwareUpgrade, getCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (WorkspaceManager.SerialComm.Device.FirmwareState == DeviceFirmwareState.ForceUpdate)
                {
                    needsFwUpgrade = true;
                    MessageBox.Show(Properties.Resources.TargetForceFirmwareUpgrade, getCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (WorkspaceManager.SerialComm.Device.ModelState == DeviceModelState.IncompatibleModel)
                {
                    // An incompatible model only warns. connect stays true, so the connection
                    // still opens and the result is 1.
                    MessageBox.Show(Properties.Resources.TargetNeedsSealUpgrade, getCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!WorkspaceManager.SerialComm.IsOptionUndef && !WorkspaceManager.CurrentWorkspace.CompareFamilyTargetOptions(WorkspaceManager.SerialComm.Device.MachineModel))
                {
                    connect = false;
                    MessageBox.Show(Properties.Resources.TargetProjectError, getCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else // !connect
            {
                // A failed search can still carry a model state, which separates a wrong machine
                // type (information) from a plain connection error.
                if (WorkspaceManager.SerialComm.Device.ModelState == DeviceModelState.IncompatibleMachine)
                {
                    MessageBox.Show(Properties.Resources.TargetMachineError, getCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.ErrorRtuConnection, getCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (connect)
            {
                WorkspaceManager.Windows.UpdateTitles();

                if (WorkspaceManager.SerialComm.Device.FirmwareState == DeviceFirmwareState.OlderRevision)
                {
                    MessageBox.Show(Properties.Resources.TargetFirmwareIsOlder, getCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (WorkspaceManager.SerialComm.Device.FirmwareState == DeviceFirmwareState.NewerRevision)
                {
                    MessageBox.Show(Properties.Resources.TargetFirmwareIsNewer, getCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Opened after the titles update and the firmware revision notices, so the user
                // sees them before the connection is active.
                WorkspaceManager.SerialComm.OpenConnection(true);

                if (WorkspaceManager.SerialComm.IsOptionUndef)
                {
                    // A device with undefined options starts the option definition sequence
                    // straight after the connection opens.
                    WorkspaceManager.SerialComm.StartDefineSet();
                }

            }
            else  // !connect
            {
                WorkspaceManager.SerialComm.OpenConnection(false);
            }

            if (needsFwUpgrade) return -1;
            if (connect) return 1;
            return 0;
        }

        /// <summary>
        /// Switches the dialog between the connected and disconnected layouts and fills the device
        /// fields from WorkspaceManager.SerialComm.Device. When connected, port selection is locked
        /// and the disconnect, refresh and copy controls are shown; the disconnected branch
        /// reverses all of this and hides the info labels.
        /// </summary>
        private void updateConnectionStatus(Boolean connect)
        {
            if (_isPortSelectEnabled & connect)
            {
                _isConnect = true;

                Boolean disableDueToFw = false;

                //com port
                if (WorkspaceManager.SerialComm.Port != null &&
                    WorkspaceManager.SerialComm.Port != String.Empty)
                {
                    // Remembering the port lets updateForm preselect it next time. Selecting it in
                    // the combo box also keeps buttonRefreshRTU, which tests the selected item,
                    // aimed at the port that an automatic search found.
                    Properties.Settings.Default.LastConnectionPort = WorkspaceManager.SerialComm.Port;
                    comboBoxPort.SelectedIndex = comboBoxPort.FindString(WorkspaceManager.SerialComm.Port);
                }

                if (WorkspaceManager.SerialComm.Device != null)
                {
                    //general info
                    labelDeviceFW.Text = WorkspaceManager.SerialComm.Device.GetFirmwareDescription();

                    //check update
                    if (this._isTocheckFwUpdate)
                    {
                        // Runs on each connected redraw until one check parses a remote version,
                        // because the method clears _isTocheckFwUpdate only at that point.
                        this.checkFwUpdateDratefenSite();
                    }
                    
                    if (WorkspaceManager.SerialComm.Device.MachineModel != null && WorkspaceManager.SerialComm.Device.MachineModel.ImageKey != null)
                    {
                        pictureBoxTarget.Image = imageListTargets.Images[WorkspaceManager.SerialComm.Device.MachineModel.ImageKey];
                    }
                    else
                    {
                        // Without a model image, an Incompatible firmware state still shows the
                        // machine's disabled image and marks the form as needing an update. This
                        // branch is reachable from the constructor, which passes IsDeviceConnected
                        // directly.
                        if (WorkspaceManager.SerialComm.Device.FirmwareState == DeviceFirmwareState.Incompatible)
                        {

                            disableDueToFw = true;
                            pictureBoxTarget.Image = imageListTargets.Images[WorkspaceManager.CurrentWorkspace.GetTargetDisabledImageKey(WorkspaceManager.SerialComm.Device.MACHINE_ID)];
                        }
                        else
                        {
                            pictureBoxTarget.Image = null;
                        }
                    }


                    // With unusable firmware only the firmware description is kept. The other
                    // fields are blanked but stay visible, and the reset button stays hidden.
                    if (disableDueToFw)
                    {
                        labelDeviceModel.Text = null;
                        labelDeviceIMEI.Text = null;
                        labelDeviceMAC.Text = null;
                        labelDeviceAppID.Text = null;
                        labelDeviceGsmRevision.Text = null;

                        setAllLabelsVisible(true);
                        this.buttonResetOption.Visible = false;
                    }
                    else
                    {
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
                        {
                            labelDeviceModel.Text = WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.TargetLabel;
                        }
                        else
                        {
                            labelDeviceModel.Text = "UNDEF";
                        }

                        labelDeviceIMEI.Text = WorkspaceManager.SerialComm.Device.IMEI_ID;
                        labelDeviceMAC.Text = WorkspaceManager.SerialComm.Device.MAC_ID;
                        labelDeviceAppID.Text = WorkspaceManager.SerialComm.Device.BUILD_GUID.ToString();
                        labelDeviceGsmRevision.Text = WorkspaceManager.SerialComm.Device.GSM_REV;
                        setAllLabelsVisible(true);
                        // The reset button is offered only when the firmware reports a custom
                        // option value above zero.
                        this.buttonResetOption.Visible = WorkspaceManager.SerialComm.Device.FW_CUSTOM_OPTION > 0;
                    }
                }
                else
                {
                    // No device object means nothing can be described, so every value label shows
                    // the placeholder.
                    setAllLabelText("UNDEF");
                    pictureBoxTarget.Image = null;
                    this.buttonResetOption.Visible = false;

                }

                //buttons and status
                if (disableDueToFw)
                {
                    labelStatus.Text = Properties.Resources.LabelConnectNeedsUpdate;
                }
                else
                {
                    labelStatus.Text = Properties.Resources.LabelConnected;
                }

                // From here on, a connected device turns the cancel button into OK and the connect
                // button into Disconnect. The connection group is locked so the port cannot change
                // while connected.
                pictureBoxStatus.Image = imageListStatus.Images["ON"];
                buttonConnect.Text = Properties.Resources.LabelDisconnect;
                buttonCancel.Text = Properties.Resources.LabelOk;
                buttonRefreshRTU.Visible = true;
                buttonCopy.Visible = true;
                groupBoxConnection.Enabled = false;
            }
            else //connection disabled
            {
                _isConnect = false;

                //disable info
                pictureBoxTarget.Image = null;

                //buttons and status
                pictureBoxStatus.Image = imageListStatus.Images["OFF"];
                // This branch also runs when ports exist but connect is false, and when connect is
                // true but no port was found.
                labelStatus.Text = Properties.Resources.TargetDisconnectedMessage;
                buttonConnect.Text = Properties.Resources.LabelConnect;
                buttonCancel.Text = Properties.Resources.LabelClose;
                buttonRefreshRTU.Visible = false;
                buttonCopy.Visible = false;
                this.buttonResetOption.Visible = false;
                groupBoxConnection.Enabled = true;

                setAllLabelsVisible(false);
            }
        }

        /// <summary>
        /// Rebuilds the port list from the ports the system reports, sorted by name. It preselects
        /// the port saved in the settings, or the first port when none is saved. If the saved port
        /// is no longer present, FindString returns -1 and the selection is cleared. With no ports
        /// at all, connecting is disabled and an error is shown.
        /// </summary>
        private void updateForm()
        {
            comboBoxPort.Items.Clear();
            String[] ar = SerialPort.GetPortNames();
            Array.Sort(ar);
            if (ar != null && ar.Length > 0)
            {
                this._isPortSelectEnabled = true;
                comboBoxPort.Enabled = true;
                checkBoxAuto.Enabled = true;
                // Setting Checked raises checkBoxAuto_CheckedChanged, which writes the same value
                // back to the settings and updates the combo box state.
                checkBoxAuto.Checked = Properties.Settings.Default.ConnectionAutoSearch;
                buttonConnect.Enabled = true;

                foreach (String s in ar) { comboBoxPort.Items.Add(s); }

                if (Properties.Settings.Default.LastConnectionPort != null &&
                    Properties.Settings.Default.LastConnectionPort != String.Empty)
                {
                    comboBoxPort.SelectedIndex = comboBoxPort.FindString(Properties.Settings.Default.LastConnectionPort);
                }
                else
                {
                    comboBoxPort.SelectedIndex = 0;
                }
            }
            else
            {
                this._isPortSelectEnabled = false;
                comboBoxPort.Enabled = false;
                checkBoxAuto.Enabled = false;
                buttonConnect.Enabled = false;
                MessageBox.Show(Properties.Resources.NoComFound, getCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs last so that it overrides the earlier enable: manual port choice is possible
            // only when automatic search is off.
            comboBoxPort.Enabled = !checkBoxAuto.Checked;
        }

        /// <summary>
        /// Builds message box titles: the project name first, then the connected model's label,
        /// then a fixed resource text.
        /// </summary>
        private string getCaption()
        {
            if (_document != null)
            {
                return _document.ProjectName;
            }
            
            if (WorkspaceManager.SerialComm.Device.MachineModel != null)
            {
                return WorkspaceManager.SerialComm.Device.MachineModel.Label;
            }

            return Properties.Resources.TargetConnection;
        }


        /// <summary>
        /// Toggles the value labels together with their caption labels, so a caption never shows
        /// without its value.
        /// </summary>
        private void setAllLabelsVisible(Boolean visible)
        {
            this.labelDeviceModel.Visible = visible;
            this.labelDeviceFW.Visible = visible;
            this.labelDeviceIMEI.Visible = visible;
            this.labelDeviceMAC.Visible = visible;
            this.labelDeviceAppID.Visible = visible;
            this.labelDeviceGsmRevision.Visible = visible;

            this.labelTarget.Visible = visible;
            this.labelFirmware.Visible = visible;
            this.labelIMEI.Visible = visible;
            this.labelMAC.Visible = visible;
            this.labelAppID.Visible = visible;
            this.labelGsm.Visible = visible;
        }

        /// <summary>
        /// Changes only the value labels; the caption texts stay fixed.
        /// </summary>
        private void setAllLabelText(String text)
        {
            labelDeviceModel.Text = text;

            labelDeviceFW.Text = text;
            labelDeviceIMEI.Text = text;
            labelDeviceMAC.Text = text;
            labelDeviceAppID.Text = text;
            labelDeviceGsmRevision.Text = text;
        }

        private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxPort.Enabled = !checkBoxAuto.Checked;
            Properties.Settings.Default.ConnectionAutoSearch = checkBoxAuto.Checked;
        }
        
        /// <summary>
        /// Acts as a toggle on _isConnect. When connected, it closes the link directly if the
        /// project window is visible, and otherwise removes the target through the workspace; the
        /// disconnected layout is drawn either way. When not connected, it searches or tests, then
        /// runs updateTargetStatus and updateConnectionStatus. A -1 result finally opens the
        /// firmware update dialog.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            if (_isConnect)
            {
                //push from target or document?
                if (WorkspaceManager.Windows.IsProjectVisible)
                {
                    WorkspaceManager.SerialComm.CloseConnection();
                }
                else
                {
                    //Force close document and connection via target list
                    WorkspaceManager.CurrentWorkspace.RemoveTarget();
                }

                updateConnectionStatus(false);
            }
            else
            {
                Boolean isConnected = false;

                labelStatus.Text = Properties.Resources.LabelSearching;
                setAllLabelText(String.Empty);
                // Forces a repaint so that the Searching text and blank labels appear before the
                // serial search or test blocks the UI thread.
                Update();



                //RTU search mode
                if (checkBoxAuto.Checked)
                {
                    isConnected = WorkspaceManager.SerialComm.SearchConnection();
                }
                else
                {
                    // With automatic search off and no port selected, isConnected stays false, so
                    // updateTargetStatus reports a connection error.
                    if (comboBoxPort.SelectedItem != null)
                    {
                        isConnected = WorkspaceManager.SerialComm.TestConnection(comboBoxPort.SelectedItem.ToString());
                    }
                }
                
                int retVal = updateTargetStatus(isConnected);
                updateConnectionStatus(retVal == 1);
                
                buttonCancel.Focus();
                if (retVal == -1)
                {
                    WorkspaceManager.Windows.FirmwareUpdateDialog(true);
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonRefreshCom_Click(object sender, EventArgs e)
        {
            updateForm();
        }

        /// <summary>
        /// Re-tests only the port currently selected and then applies the same result handling as a
        /// manual connect.
        /// </summary>
        private void buttonRefreshRTU_Click(object sender, EventArgs e)
        {
            if (comboBoxPort.SelectedItem != null)
            {
                labelStatus.Text = Properties.Resources.LabelSearching;
                
                Update();
                Boolean isConnected = WorkspaceManager.SerialComm.TestConnection(comboBoxPort.SelectedItem.ToString());

                int retVal = updateTargetStatus(isConnected);
                updateConnectionStatus(retVal == 1);

                buttonCancel.Focus();

                if (retVal == -1)
                {
                    WorkspaceManager.Windows.FirmwareUpdateDialog(true);
                }
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Copies the device's full text description, so it is meant for use while a device is
            // shown.
            Clipboard.SetText(WorkspaceManager.SerialComm.Device.GetFullDescription());
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the help topic identifier derived from the form name is written to
            // the console before the help page opens.
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            }

            WorkspaceManager.ShowHelp(this, "1003");
        }

        private void ConnectionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this._document = null;
        }

        /// <summary>
        /// Offers the same option reset as buttonResetOption, but works whenever _isConnect is
        /// true, whatever that button's visibility. After a Yes the reset sequence starts and the
        /// dialog closes; No and Cancel do nothing.
        /// </summary>
        private void pictureBoxStatus_DoubleClick(object sender, EventArgs e)
        {
            if (_isConnect &&
                MessageBox.Show(Properties.Resources.TargetResetOptionAsk,
                                getCaption(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                WorkspaceManager.SerialComm.StartDefineReset();
                this.Close();
            }
        }

        private void buttonResetOption_Click(object sender, EventArgs e)
        {
            if (_isConnect &&
                MessageBox.Show(Properties.Resources.TargetResetOptionAsk,
                                getCaption(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                WorkspaceManager.SerialComm.StartDefineReset();
                this.Close();
            }
        }

        /// <summary>
        /// Cleared only after a remote version has been parsed, so failed checks are retried on
        /// later connected redraws.
        /// </summary>
        private Boolean _isTocheckFwUpdate = true;
        /// <summary>
        /// Compares the device firmware with the latest release named in the headers of a HEAD
        /// request. The local version comes from FW_REVISION digits plus the build count, e.g. 312
        /// with build count 4 gives 3.1.2.4. Any request failure is caught, shown as an update
        /// error and logged as a warning.
        /// </summary>
        private void checkFwUpdateDratefenSite()
        {
            //parsing fw revision
            System.Version rtuFwNow = new System.Version(
                                WorkspaceManager.SerialComm.Device.FW_REVISION / 100,           //major
                                (WorkspaceManager.SerialComm.Device.FW_REVISION % 100) / 10,    //minor
                                (WorkspaceManager.SerialComm.Device.FW_REVISION % 10),          //build  
                                WorkspaceManager.SerialComm.Device.FirwareBuildCount );         //revision
            
            string url = "https://www.vendor.example/products/z-lte/latest_firmware";
            try
            {

                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "HEAD";

                string hdrs = request.GetResponse().Headers.ToString();
                // The release file name is found in the response header text by its fixed prefix,
                // and the digits between the prefix and the file extension hold the version.
                int fleIndex = hdrs.IndexOf("sw01265-");
                if (fleIndex != -1)
                {
                    //extracting fw revision
                    string s = hdrs.Substring(fleIndex);
                    int zipIndex = s.IndexOf(".zip");
                    if (zipIndex != -1)
                    {
                        s = s.Substring(8, zipIndex - 8 );
                        int currentMajor = 0, currentMinor = 0, currentBuild = 0, currentRevision = 0;
                        int.TryParse(s.Substring(0, 1), out currentMajor);
                        int.TryParse(s.Substring(1, 1), out currentMinor);
                        int.TryParse(s.Substring(2, 1), out currentBuild);
                        //revision one char or more
                        if (s.Length > 4)
                        {
                            int.TryParse(s.Substring(3, 2), out currentRevision);
                        }
                        else
                        {
                            int.TryParse(s.Substring(3, 1), out currentRevision);
                        }

                        _isTocheckFwUpdate = false;
                        System.Version latest = new System.Version(currentMajor, currentMinor, currentBuild, currentRevision);

                        bool isCurrentOlder = (rtuFwNow.CompareTo(latest) < 0);

                        if (latest != null && isCurrentOlder && url != null)
                        {
                            var result = MessageBox.Show(string.Format(Properties.Resources.FirmwareUpdateDownloadAsk,latest.ToString()) , 
                                                         Properties.Resources.FirmwareUpdateTitle,
                                                         MessageBoxButtons.YesNoCancel);

                            if (result == DialogResult.Yes)
                            {
                                try
                                {
                                    // Opens the download page with the shell's default handler; a
                                    // failure is only reported in a message box.
                                    System.Diagnostics.Process.Start(url);

                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, Properties.Resources.FirmwareUpdateTitle);
                                }
                            }
                            else if (result == DialogResult.No)
                            {
                                return;
                            }
                        }
                        else
                        {
                           MessageBox.Show(Properties.Resources.FirmwareUpdateOk, Properties.Resources.FirmwareUpdateTitle);
                        }

                        return;
                    }
                }

                // Reached when the prefix or the file extension is missing from the headers, so no
                // version could be read and the check will run again.
                MessageBox.Show(Properties.Resources.ApplicationUpdateError, Properties.Resources.FirmwareUpdateTitle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.ApplicationUpdateError, Properties.Resources.FirmwareUpdateTitle);
                LogHelper.Message.AddItem(LogLevel.WARNING, LogFacility.CLIENT, ex.Message);
            }
        }

    }
}
