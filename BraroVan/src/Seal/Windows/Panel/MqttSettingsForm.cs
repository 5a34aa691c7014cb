/*
 * Edits the MQTT client settings held in the project document's cloud admin settings and previews
 * the client ID and topics they produce. The constructor copies the stored values into the
 * controls, and Apply validates the path fields and writes the values back before closing. The
 * topic checkboxes and path boxes route their events to handlers that keep the RTU-name option
 * exclusive of the IMEI and MACID options and then rebuild the preview labels. The preview
 * builders read the checkboxes, the path boxes, the document's application and device names and,
 * when a device is connected over the serial link, its live IMEI or MAC ID.
 */
using Seal.Model;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Seal.Stream1;
using Seal.Stream2;
using Seal.Document;
using Seal.Renderer;
using Seal.Workspace;
using Seal.Forms;

namespace Seal.Windows.Panel
{
    public partial class MqttSettingsForm : Form
    {
        /// <summary>
        /// Set in the constructor and cleared in the FormClosed handler, so code that dereferences
        /// it must run before the form closes.
        /// </summary>
        Seal.Document.ProjectDocument _document;
        bool _ignoreDevIdChange = true;
        bool _ignoreDevNameChange = true;

        public MqttSettingsForm(ProjectDocument doc)
        {
            // Controls must exist before readData fills them, and filling them fires the
            // CheckedChanged handlers that rebuild the previews.
            InitializeComponent();
            _document = doc;
            // Without a document that has cloud settings, the controls keep their designer
            // defaults and the preview labels keep "DISABLED".
            if (_document != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null)
            {
                readData();
            }
        }

        /// <summary>
        /// Public hook for changing the QoS state while the form is open. It applies the same
        /// enable and zero rule that readData applies from the stored QoS 1 flag.
        /// </summary>
        public void SetQOS(bool qos1)
        {
            if (qos1)
            {
                labelMqttRetryTimeout.Enabled = true;
                numericUpDownMqttRetryTimeout.Enabled = true;
                labelMqttPRetryTimeoutUnit.Enabled = true;
            }
            else
            {
                labelMqttRetryTimeout.Enabled = false;
                numericUpDownMqttRetryTimeout.Enabled = false;
                labelMqttPRetryTimeoutUnit.Enabled = false;
                // With QoS 1 off the timeout is forced to 0, so a later Apply stores 0 rather than
                // the old value.
                numericUpDownMqttRetryTimeout.Value = 0;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // For the CLOUDBOX platform, or when the cloud settings are missing, Apply closes
            // without validating or saving anything.
            if (_document != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null
                && _document.AdminSettings.Cloud.Platform != CloudPlatform.CLOUDBOX)
            {
                // On a validation failure the form stays open and the error provider marks the
                // offending text boxes.
                if (validateForm()) 
                {
                    if (_document != null && _document.AdminSettings != null) writeData();
                    // Close raises FormClosed, which nulls _document, so writeData has to run
                    // before it.
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Disables identity options that the current link setup cannot supply, then loads the
        /// stored values into the controls.
        /// </summary>
        private void readData()
        {
            // When neither GSM nor Ethernet is enabled, no option is disabled. With both enabled,
            // IMEI is disabled only when the target supports PPP and PPP is switched on.
            if (_document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Net.IsEnabled) //GSM + Ethernet
            {
                if (_document.Target.OPTION_PPP && _document.AdminSettings.Net.IsPPPEnabled)
                {
                    checkBoxMqttIMEI.Enabled = false;
                }
            }
            else if (_document.AdminSettings.Gsm.IsEnabled && !_document.AdminSettings.Net.IsEnabled) //GSM only
            {
                checkBoxMqttMACID.Enabled = false;
            }
            else if (!_document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Net.IsEnabled) //Ethernet only
            {
                checkBoxMqttIMEI.Enabled = false;
            }

            textBoxMqttGetPath.Text = _document.AdminSettings.Cloud.MQTTClientGetPath;
            textBoxMqttSetPath.Text = _document.AdminSettings.Cloud.MQTTClientSetPath;

            // These assignments run in a fixed order and can fire the mutual-exclusion handlers.
            // If RTU and IMEI are both stored as true, RTU is checked first, then checking IMEI
            // clears RTU, so IMEI or MACID wins on load. Checking any box also refreshes the
            // previews.
            checkBoxMqttAPP.Checked = _document.AdminSettings.Cloud.IsMQTTClientTopicPrefixAPP;
            checkBoxMqttRTU.Checked = _document.AdminSettings.Cloud.IsMQTTClientTopicPrefixRTU;
            checkBoxMqttIMEI.Checked = _document.AdminSettings.Cloud.IsMQTTClientTopicPrefixIMEI;
            checkBoxMqttMACID.Checked = _document.AdminSettings.Cloud.IsMQTTClientTopicPrefixMACID;
            checkBoxMqttGetSet.Checked = _document.AdminSettings.Cloud.IsMQTTClientTopicGETSET;
            checkBoxMqttLabel.Checked = _document.AdminSettings.Cloud.IsMQTTClientTopicVARLABEL;
            checkBoxMqttJson.Checked = _document.AdminSettings.Cloud.IsMQTTClientJsonEnabled;
            // Assigning a value outside the control's Minimum..Maximum range throws
            // ArgumentOutOfRangeException, so the stored value must fit the designer range.
            numericUpDownMqttRetryTimeout.Value = _document.AdminSettings.Cloud.MQTTClientRetryTimeout100ms;
            if (_document.AdminSettings.Cloud.IsMQTTClientQos1Enabled)
            {
                labelMqttRetryTimeout.Enabled = true;
                numericUpDownMqttRetryTimeout.Enabled = true;
                labelMqttPRetryTimeoutUnit.Enabled = true;
            }
            else
            {
                labelMqttRetryTimeout.Enabled = false;
                numericUpDownMqttRetryTimeout.Enabled = false;
                labelMqttPRetryTimeoutUnit.Enabled = false;
                numericUpDownMqttRetryTimeout.Value = 0;
            }
        }

        /// <summary>
        /// Both paths are checked without short-circuiting, so both error marks can appear at once.
        /// Passing an empty string clears a mark left by an earlier failed Apply.
        /// </summary>
        private bool validateForm()
        {
            bool ret = true;

            if (!DataHelper.IsSafeXMLString(textBoxMqttGetPath.Text))
            {
                errorProviderValidate.SetError(textBoxMqttGetPath, Seal.Properties.Resources.InvalidFormatError);
                ret = false;
            }
            else errorProviderValidate.SetError(textBoxMqttGetPath, string.Empty);

            if (!DataHelper.IsSafeXMLString(textBoxMqttSetPath.Text))
            {
                errorProviderValidate.SetError(textBoxMqttSetPath, Seal.Properties.Resources.InvalidFormatError);
                ret = false;
            }
            else errorProviderValidate.SetError(textBoxMqttSetPath, string.Empty);

            return ret;
        }

        /// <summary>
        /// Saves every visible option except the hidden ICCID box. The topic-prefix master flag is
        /// always set to true here.
        /// </summary>
        private void writeData()
        {
            _document.AdminSettings.Cloud.IsMQTTClientTopicPrefix = true;

            _document.AdminSettings.Cloud.IsMQTTClientTopicPrefixAPP = checkBoxMqttAPP.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientTopicPrefixRTU = checkBoxMqttRTU.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientTopicPrefixIMEI = checkBoxMqttIMEI.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientTopicPrefixMACID = checkBoxMqttMACID.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientTopicGETSET = checkBoxMqttGetSet.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientTopicVARLABEL = checkBoxMqttLabel.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientJsonEnabled = checkBoxMqttJson.Checked;
            _document.AdminSettings.Cloud.MQTTClientGetPath = textBoxMqttGetPath.Text;
            _document.AdminSettings.Cloud.MQTTClientSetPath = textBoxMqttSetPath.Text;
            // The control's decimal value is stored as it is, with no unit conversion.
            _document.AdminSettings.Cloud.MQTTClientRetryTimeout100ms = numericUpDownMqttRetryTimeout.Value;
        }

        /// <summary>
        /// Shared by the APP, GetSet and Label checkboxes and by the Leave events of both path
        /// boxes, so typing in a path updates the previews only when focus leaves the box.
        /// </summary>
        private void checkBoxMqttTopic_CheckedChanged(object sender, EventArgs e)
        {
            updateTopicLabels();
        }

        /// <summary>
        /// When a change clears RTU, the RTU handler fires again with RTU unchecked and refreshes
        /// the labels, so the labels are refreshed once without a direct call here.
        /// </summary>
        private void checkBoxMqttMACID_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMqttMACID.Checked && checkBoxMqttRTU.Checked)
            {
                checkBoxMqttRTU.Checked = false;
            }
            else
            {
                updateTopicLabels();
            }
        }

        private void checkBoxMqttIMEI_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMqttIMEI.Checked && checkBoxMqttRTU.Checked)
            {
                checkBoxMqttRTU.Checked = false;
            }
            else
            {
                updateTopicLabels();
            }
        }

        /// <summary>
        /// Checking RTU clears IMEI and MACID. Each of those boxes that actually changes fires its
        /// own handler, which sees itself unchecked and refreshes the labels.
        /// </summary>
        private void checkBoxMqttRTU_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMqttRTU.Checked && (checkBoxMqttIMEI.Checked || checkBoxMqttMACID.Checked))
            {
                checkBoxMqttIMEI.Checked = false;
                checkBoxMqttMACID.Checked = false;
            }
            else
            {
                updateTopicLabels();
            }
        }

        private void checkBoxMqttICCID_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Previews always use the master direction with no variable, so the last segment shows
        /// "&lt;VID&gt;" or "&lt;LABEL&gt;". For example, with APP on, application name "plant",
        /// GET path "data", get/set suffix on and labels off, the application SUB preview reads
        /// "plant/data/&lt;VID&gt;/get".
        /// </summary>
        private void updateTopicLabels()
        {
            labelPreviewClientID.Text = buildClientId();
            labelPreviewDevGetTopic.Text = buildSubscribeTopic(false, true, checkBoxMqttGetSet.Checked, -1, null);
            labelPreviewDevSetTopic.Text = buildPublishTopic(false, true, checkBoxMqttGetSet.Checked, -1, null);
            labelPreviewAppGetTopic.Text = buildSubscribeTopic(true, true, checkBoxMqttGetSet.Checked, -1, null);
            labelPreviewAppSetTopic.Text = buildPublishTopic(true, true, checkBoxMqttGetSet.Checked, -1, null);
        }

        /// <summary>
        /// Picks one identity in the order IMEI, MACID, ICCID, RTU name. With none checked it
        /// returns an empty string. Real device IDs appear only while a serial device is connected
        /// and reports a non-null value; otherwise a bracketed placeholder is used.
        /// </summary>
        private string buildClientId()
        {
            StringBuilder sb = new StringBuilder();

            if (checkBoxMqttIMEI.Checked)
            {
                if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.IMEI_ID != null)
                    sb.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
                else
                    sb.Append("<RTU_IMEI>");
            }
            else if (checkBoxMqttMACID.Checked)
            {
                if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.MAC_ID != null)
                    sb.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
                else
                    sb.Append("<RTU_MAC_ID>");
            }
            else if (checkBoxMqttICCID.Checked)
            {
                sb.Append("<SIM_ICCID>");
            }
            else if (checkBoxMqttRTU.Checked)
            {
                if (_document.AdminSettings.Cloud.DeviceName != null && _document.AdminSettings.Cloud.DeviceName != string.Empty)
                    sb.Append(_document.AdminSettings.Cloud.DeviceName);
                else
                    sb.Append("<DEVICE_NAME>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the topic from an optional application prefix, then either an application path
        /// (appspace) or a device identity, then the variable segment, then an optional direction
        /// suffix. master selects the SET path and "/set"; non-master selects the GET path and
        /// "/get".
        /// </summary>
        private string buildPublishTopic(bool appspace, bool master, bool getset, int vid, string label)
        {
            StringBuilder sb = new StringBuilder();

            if (checkBoxMqttAPP.Checked)
            {
                if (_document.AdminSettings.Cloud.ApplicationName != null && _document.AdminSettings.Cloud.ApplicationName != string.Empty)
                    sb.Append(_document.AdminSettings.Cloud.ApplicationName);
                else
                    sb.Append("<APP_NAME>");
                sb.Append("/");
            }

            if (appspace)
            {
                if (master)
                {
                    if (textBoxMqttSetPath.Text != null && textBoxMqttSetPath.Text != string.Empty)
                        sb.Append(textBoxMqttSetPath.Text);
                    else
                        sb.Append("<SET_PATH>");
                }
                else
                {
                    if (textBoxMqttGetPath.Text != null && textBoxMqttGetPath.Text != string.Empty)
                        sb.Append(textBoxMqttGetPath.Text);
                    else
                        sb.Append("<GET_PATH>");
                }

                sb.Append("/");
            }
            else
            {
                // Device identity follows the same priority as buildClientId, and with nothing
                // checked no identity segment is added.
                if (checkBoxMqttIMEI.Checked)
                {
                    if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.IMEI_ID != null)
                        sb.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
                    else
                        sb.Append("<RTU_IMEI>");

                    sb.Append("/");
                }
                else if (checkBoxMqttMACID.Checked)
                {
                    if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.MAC_ID != null)
                        sb.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
                    else
                        sb.Append("<RTU_MAC_ID>");

                    sb.Append("/");
                }
                else if (checkBoxMqttICCID.Checked)
                {
                    sb.Append("<SIM_ICCID>");
                    sb.Append("/");
                }
                else if (checkBoxMqttRTU.Checked)
                {
                    if (_document.AdminSettings.Cloud.DeviceName != null && _document.AdminSettings.Cloud.DeviceName != string.Empty)
                        sb.Append(_document.AdminSettings.Cloud.DeviceName);
                    else
                        sb.Append("<DEVICE_NAME>");

                    sb.Append("/");
                }
            }

            // The label option takes precedence over the variable number. With labels off, vid 12
            // gives "V12", and any negative vid gives "<VID>".
            if (checkBoxMqttLabel.Checked)
            {
                if (label != null && label != string.Empty)
                    sb.Append(label);
                else
                    sb.Append("<LABEL>");
            }
            else if (vid >= 0)
            {
                sb.Append("V");
                sb.Append(vid);
            }
            else
                sb.Append("<VID>");

            if (getset)
            {
                if (master)
                    sb.Append("/set");
                else
                    sb.Append("/get");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Mirrors buildPublishTopic with the direction reversed: master uses the GET path and
        /// "/get", non-master the SET path and "/set". A master subscribe topic therefore pairs
        /// with the non-master publish topic.
        /// </summary>
        private string buildSubscribeTopic(bool appspace, bool master, bool getset, int vid, string label)
        {
            StringBuilder sb = new StringBuilder();

            if (checkBoxMqttAPP.Checked)
            {
                if (_document.AdminSettings.Cloud.ApplicationName != null && _document.AdminSettings.Cloud.ApplicationName != string.Empty)
                    sb.Append(_document.AdminSettings.Cloud.ApplicationName);
                else
                    sb.Append("<APP_NAME>");
                sb.Append("/");
            }

            if (appspace)
            {
                if (master)
                {
                    if (textBoxMqttGetPath.Text != null && textBoxMqttGetPath.Text != string.Empty)
                        sb.Append(textBoxMqttGetPath.Text);
                    else
                        sb.Append("<GET_PATH>");
                }
                else
                {
                    if (textBoxMqttSetPath.Text != null && textBoxMqttSetPath.Text != string.Empty)
                        sb.Append(textBoxMqttSetPath.Text);
                    else
                        sb.Append("<SET_PATH>");
                }

                // The application path segment always ends with a separator, so the variable
                // segment follows directly.
                sb.Append("/");
            }
            else
            {
                if (checkBoxMqttIMEI.Checked)
                {
                    if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.IMEI_ID != null)
                        sb.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
                    else
                        sb.Append("<RTU_IMEI>");

                    sb.Append("/");
                }
                else if (checkBoxMqttMACID.Checked)
                {
                    if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.MAC_ID != null)
                        sb.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
                    else
                        sb.Append("<RTU_MAC_ID>");

                    sb.Append("/");
                }
                else if (checkBoxMqttICCID.Checked)
                {
                    sb.Append("<SIM_ICCID>");
                    sb.Append("/");
                }
                else if (checkBoxMqttRTU.Checked)
                {
                    if (_document.AdminSettings.Cloud.DeviceName != null && _document.AdminSettings.Cloud.DeviceName != string.Empty)
                        sb.Append(_document.AdminSettings.Cloud.DeviceName);
                    else
                        sb.Append("<DEVICE_NAME>");

                    sb.Append("/");
                }
            }
            // Same precedence as the publish builder: a non-empty label, then "<LABEL>" when
            // labels are on, otherwise "V" plus vid or "<VID>".
            if (checkBoxMqttLabel.Checked)
            {
                if (label != null && label != string.Empty)
                    sb.Append(label);
                else
                    sb.Append("<LABEL>");
            }
            else if (vid >= 0)
            {
                sb.Append("V");
                sb.Append(vid);
            }
            else
                sb.Append("<VID>");

            if (getset)
            {
                if (master)
                    sb.Append("/get");
                else
                    sb.Append("/set");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Drops the document reference on close; builders and readData dereference _document, so
        /// they must not run after this.
        /// </summary>
        private void CloudSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _document = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the help ID derived from the form's Name is printed, for example
            // "IDH_MQTTSETTINGSFORM" for the designer name.
            if (WorkspaceManager.DEF_ASSERT_MODE)
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            
            WorkspaceManager.ShowHelp(this, "1118"); 
        }
    }
}
