/*
 * Edits the MQTT client part of a ProjectDocument's cloud settings. BindTo stores the document and
 * context. readData then picks the mobile (GSM) or network (ETH/PPP) client from the links the
 * admin settings enable, turns on the controls and copies the stored values in. validateData
 * checks the server name, and writeData copies the controls back into AdminSettings.Cloud and
 * AdminSettings.Net. The CheckedChanged handlers keep dependent controls in step: the client
 * choice gates SSL, authentication gates user and password, and the CloudBox option gates the
 * button that opens the MQTT settings form.
 */
using System;
using System.Windows.Forms;
using Seal.Model;
using Seal.Helpers;
using Seal.Forms;
using Seal.Properties;
using Seal.Document;
using IxvaBex;
using Seal.Workspace;

namespace Seal.Windows.Edit.DataControls
{
    public partial class CloudMqttControl : UserControl
    {
        /// <summary>
        /// Null until BindTo runs, so readData, writeData and the radio handler throw
        /// NullReferenceException if they run before binding.
        /// </summary>
        private ProjectDocument _document;
        private UIContext _ctx;
        private TreeNode _outlinerNode;

        public bool IsEnabled { get { return _isEnabled; } }
        private bool _isEnabled;
        
        public CloudMqttControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the references; nothing is loaded into the controls until readData runs.
        /// </summary>
        public void BindTo(ProjectDocument doc, UIContext ctx)
        {
            _document = doc;
            _ctx = ctx;
        }

        public TreeNode GetOutlinerTreeNode()
        {
            return _outlinerNode;
        }

        void readData()
        {
            // All control setup runs only when the target has the MQTT gateway option; otherwise
            // the controls keep their disabled designer state and only the connectivity warning
            // below can appear.
            if (_document.Target.OPTION_MQTT_GTWY)
            {
                // Example: with GSM and Net both enabled, no PPP and OptionMobileMQTTClient false,
                // ETH is checked. If neither link is enabled, no radio is checked, and writeData
                // then stores the network client whenever the group is enabled.
                if (_document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Net.IsEnabled)
                {
                    if (_document.Target.OPTION_PPP && _document.AdminSettings.Net.IsPPPEnabled)
                    {
                        // Checking a radio raises radioButtonMqtt_CheckedChanged, which sets SSL
                        // availability from _document, so the control must already be bound here.
                        radioButtonMqttGSM.Enabled = false;
                        radioButtonMqttETH.Checked = true;
                    }
                    else if (_document.AdminSettings.Cloud.OptionMobileMQTTClient)
                    {
                        radioButtonMqttGSM.Checked = true;
                    }
                    else
                    {
                        radioButtonMqttETH.Checked = true;
                    }
                }
                else if (_document.AdminSettings.Gsm.IsEnabled && !_document.AdminSettings.Net.IsEnabled)
                {
                    radioButtonMqttETH.Enabled = false;
                    radioButtonMqttGSM.Checked = true;
                }
                else if (!_document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Net.IsEnabled)
                {
                    radioButtonMqttGSM.Enabled = false;
                    radioButtonMqttETH.Checked = true;
                }

                // These start disabled in the designer. The group box below still decides whether
                // the user can reach any of them.
                checkBoxMqttCloudbox.Enabled = true;
                labelMqttServer.Enabled = true;
                textBoxMqttServer.Enabled = true;
                numericUpDownMqttPort.Enabled = true;
                labelMqttPort.Enabled = true;
                checkBoxMqttClean.Enabled = true;
                checkBoxMqttRetain.Enabled = true;
                checkBoxMqttQos1.Enabled = true;

                // The values below are loaded even when this turns the group off, because
                // writeData saves them in both cases.
                groupBoxMqttClient.Enabled = _document.AdminSettings.Cloud.IsMQTTClientEnabled;
                // Values are loaded whether or not the client is enabled, because writeData
                // saves them in both cases.
                {
                    // The designer starts this box checked and the settings button disabled.
                    // Unchecking it here for a non-CloudBox platform raises
                    // checkBoxMqttCloudbox_CheckedChanged, which enables the button; keeping it
                    // checked raises nothing.
                    checkBoxMqttCloudbox.Checked = _document.AdminSettings.Cloud.Platform == CloudPlatform.CLOUDBOX;
                    checkBoxMqttClean.Checked = _document.AdminSettings.Cloud.IsMQTTClientCleanEnabled;
                    checkBoxMqttRetain.Checked = _document.AdminSettings.Cloud.IsMQTTClientRetainEnabled;
                    checkBoxMqttQos1.Checked = _document.AdminSettings.Cloud.IsMQTTClientQos1Enabled;
                    checkBoxEnableMqttSSL.Checked = _document.AdminSettings.Cloud.IsMQTTClientSSLEnabled;
                    // The handler only runs when the state changes. Unchecked matches the
                    // designer's disabled user and password fields.
                    checkBoxMqttAuth.Checked = _document.AdminSettings.Cloud.IsMQTTClientAuthEnabled;

                    // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored value
                    // lies outside Minimum and Maximum; for example, a port above 65535.
                    numericUpDownMqttPort.Value = _document.AdminSettings.Cloud.MQTTClientRemoteServerPort;
                    textBoxMqttServer.Text = _document.AdminSettings.Cloud.MQTTClientRemoteServerName;
                    textBoxMqttUser.Text = _document.AdminSettings.Cloud.MQTTClientRemoteServerUser;
                    textBoxMqttPass.Text = _document.AdminSettings.Cloud.MQTTClientRemoteServerPass;
                    numericUpDownMqttKeepAlive.Value = _document.AdminSettings.Cloud.MQTTClientKeepaliveSeconds;
                    // The stored value is assigned unchanged; no unit conversion happens here.
                    numericUpDownMqttPublishDelay.Value = _document.AdminSettings.Cloud.MQTTClientPublishDelay100ms;
                }

            }

            // Warns when there is no usable mobile link (GSM on with APN) and the network is also
            // off, whatever the target options. Example: GSM on, APN off, Net off shows the
            // warning.
            if (!_document.AdminSettings.IsGsmEnabled || !_document.AdminSettings.Gsm.IsAPNEnabled)
            {
                if (!_document.AdminSettings.IsNetEnabled)
                {
                    MessageBox.Show(Seal.Properties.Resources.NoCloudFound, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }

        

        bool validateData()
        {
            bool isValid = true;

            // The server name is checked only while the group is enabled, so a disabled client
            // passes even with an empty name. The else branch clears an error left over from an
            // earlier check.
            if (groupBoxMqttClient.Enabled && !DataHelper.IsValidServerName(this.textBoxMqttServer.Text, false))
            {
                errorProviderValidate.SetError(textBoxMqttServer, Seal.Properties.Resources.InvalidURLAddress);
                isValid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxMqttServer, string.Empty);
            }

            return isValid;

        }

        void writeData()
        {
            if (groupBoxMqttClient.Enabled)
            {
                _document.AdminSettings.Cloud.IsMQTTClientEnabled = true;
                // Only a checked GSM radio selects the mobile client. Any other state, including
                // no radio checked, selects the remote client and sets the Net MQTT flag.
                if (radioButtonMqttGSM.Checked)
                {
                    _document.AdminSettings.Cloud.OptionMobileMQTTClient = true;
                    _document.AdminSettings.Cloud.OptionRemoteMQTTClient = false;
                    _document.AdminSettings.Net.IsMQTTClientEnabled = false;
                }
                else
                {
                    _document.AdminSettings.Cloud.OptionMobileMQTTClient = false;
                    _document.AdminSettings.Cloud.OptionRemoteMQTTClient = true;
                    _document.AdminSettings.Net.IsMQTTClientEnabled = true;
                }
            }
            else
            {
                // Clears all three client flags, but the field values below are still written.
                _document.AdminSettings.Cloud.IsMQTTClientEnabled = false;
                _document.AdminSettings.Cloud.OptionMobileMQTTClient = false;
                _document.AdminSettings.Cloud.OptionRemoteMQTTClient = false;
                _document.AdminSettings.Net.IsMQTTClientEnabled = false;
            }
            
            // Platform becomes CLOUDBOX or CUSTOM; no other value is written here.
            if (checkBoxMqttCloudbox.Checked)
            {
                _document.AdminSettings.Cloud.Platform = CloudPlatform.CLOUDBOX;      
            }
            else
            {
                _document.AdminSettings.Cloud.Platform = CloudPlatform.CUSTOM;
            }
            _document.AdminSettings.Cloud.IsMQTTClientCleanEnabled = checkBoxMqttClean.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientRetainEnabled = checkBoxMqttRetain.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientQos1Enabled = checkBoxMqttQos1.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientSSLEnabled = checkBoxEnableMqttSSL.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientAuthEnabled = checkBoxMqttAuth.Checked;
            _document.AdminSettings.Cloud.MQTTClientRemoteServerName = this.textBoxMqttServer.Text;
            _document.AdminSettings.Cloud.MQTTClientRemoteServerPort = numericUpDownMqttPort.Value;
            _document.AdminSettings.Cloud.MQTTClientRemoteServerUser = textBoxMqttUser.Text;
            _document.AdminSettings.Cloud.MQTTClientRemoteServerPass = textBoxMqttPass.Text;
            _document.AdminSettings.Cloud.MQTTClientKeepaliveSeconds = numericUpDownMqttKeepAlive.Value;
            _document.AdminSettings.Cloud.MQTTClientPublishDelay100ms = numericUpDownMqttPublishDelay.Value;
        }

        private void radioButtonMqtt_CheckedChanged(object sender, EventArgs e)
        {
            // ETH always disables SSL. GSM enables it only when GSM, its APN and the target's GSM
            // MQTT SSL option are all on.
            if (radioButtonMqttETH.Checked)
            {
                checkBoxEnableMqttSSL.Enabled = false;
                return;   
            }
            else
            {
                //GSM
                checkBoxEnableMqttSSL.Enabled = _document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Gsm.IsAPNEnabled && _document.Target.OPTION_CLOUD_GSM_MQTT_SSL;
            }
        }

        private void checkBoxEnableMqtt_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                groupBoxMqttClient.Enabled = true;
            }
            else
            {
                groupBoxMqttClient.Enabled = false;
            }    
        }

        private void checkBoxMqttAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the fields keeps their text, and writeData still saves user and password
            // when authentication is off.
            if (((CheckBox)sender).Checked == true)
            {
                labelMqttPass.Enabled = true;
                labelMqttUser.Enabled = true;
                textBoxMqttPass.Enabled = true;
                textBoxMqttUser.Enabled = true;
            }
            else
            {
                labelMqttPass.Enabled = false;
                labelMqttUser.Enabled = false;
                textBoxMqttPass.Enabled = false;
                textBoxMqttUser.Enabled = false;
            }
        }

        private void checkBoxMqttCloudbox_CheckedChanged(object sender, EventArgs e)
        {
            // The settings button can be used only for a non-CloudBox platform, and only while the
            // group box is enabled.
            if (((CheckBox)sender).Checked)
            {
                buttonMqttSettings.Enabled = false;
            }
            else
            {
                buttonMqttSettings.Enabled = true;
            }
        }

        private void checkBoxMqttQos1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxMqttRetain_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void buttonMqttSettings_Click(object sender, EventArgs e)
        {
            // Passes the current QoS1 check state from the form, not the value stored in the
            // document.
            WorkspaceManager.Windows.ShowMqttSettingsForm(_document, this.checkBoxMqttQos1.Checked);
        }

    }
}
