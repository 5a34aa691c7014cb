/*
 * Fills the cloud-data form's FTP and MQTT settings from built-in debug presets when a preset is
 * picked in a combo box, and also handles help, closing and disposal. Each preset handler first
 * names the application from the connection-type radio buttons and sets a fixed device name. Then,
 * for a known index, it overwrites the server, port, account and option controls. Nothing is saved
 * or sent here: the handlers only change control values, so the connection type has to be chosen
 * before a preset is picked.
 */
using System;
using System.Windows.Forms;

namespace Seal.Windows.Edit
{
    public partial class CloudDataForm : Form
    {
        /// <summary>
        /// Picking an FTP preset fills the FTP controls. The radio buttons are read only at this
        /// moment, so switching between GSM, PPP and the network option afterwards leaves the
        /// application name as it was.
        /// </summary>
        private void comboBoxDebugFtpServer_SelectedIndexChanged(
          object sender,
          EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // A negative index arrives when the selection is cleared, and returning here leaves
            // every field untouched.
            if (comboBox.SelectedIndex < 0)
                return;
            int selectedIndex = comboBox.SelectedIndex;
            if (this.radioButtonGSM.Checked)
                this.textBoxApplicationName.Text = "ut_gsm_ftp";
            else if (this.radioButtonPPP.Checked)
                this.textBoxApplicationName.Text = "ut_ppp_ftp";
            else
                this.textBoxApplicationName.Text = "ut_net_ftp";
            this.textBoxDeviceName.Text = "utdev";
            // Indices above 4 match no case, so only the application and device names change. For
            // example, index 2 sets port 21, active mode and authentication on, fills its own
            // server and account, and uses the shared download and upload folders.
            switch (selectedIndex)
            {
                case 0:
                    this.numericUpDownFtpPort.Value = new Decimal(21);
                    // Leaving passive unchecked means each preset uses active FTP mode.
                    this.checkBoxFtpPassive.Checked = false;
                    this.textBoxFtpServer.Text = "lab.vendor.example";
                    this.checkBoxFtpAuth.Checked = true;
                    this.textBoxFtpUser.Text = "testuser";
                    this.textBoxFtpPass.Text = "<PASSWORD_1>";
                    this.textBoxFtpDownloadFolder.Text = "/ut/download";
                    this.textBoxFtpUploadFolder.Text = "/ut/upload";
                    // Each preset clears the IMEI, MAC and application-name folder options, so a
                    // new pick does not carry them over from an earlier choice.
                    this.checkBoxFtpFolderIMEI.Checked = false;
                    this.checkBoxFtpFolderMAC.Checked = false;
                    this.checkBoxFtpFolderAPPNAME.Checked = false;
                    this.checkBoxFtpFolderRTU.Enabled = false;
                    break;
                case 1:
                    this.numericUpDownFtpPort.Value = new Decimal(21);
                    this.checkBoxFtpPassive.Checked = false;
                    this.textBoxFtpServer.Text = "203.0.113.10";
                    this.checkBoxFtpAuth.Checked = true;
                    this.textBoxFtpUser.Text = "exchangeuser";
                    this.textBoxFtpPass.Text = "<PASSWORD_2>";
                    this.textBoxFtpDownloadFolder.Text = "/ut/download";
                    this.textBoxFtpUploadFolder.Text = "/ut/upload";
                    this.checkBoxFtpFolderIMEI.Checked = false;
                    this.checkBoxFtpFolderMAC.Checked = false;
                    this.checkBoxFtpFolderAPPNAME.Checked = false;
                    this.checkBoxFtpFolderRTU.Enabled = false;
                    break;
                case 2:
                    this.numericUpDownFtpPort.Value = new Decimal(21);
                    this.checkBoxFtpPassive.Checked = false;
                    this.textBoxFtpServer.Text = "ftp.vendor.example";
                    this.checkBoxFtpAuth.Checked = true;
                    this.textBoxFtpUser.Text = "remoteuser";
                    this.textBoxFtpPass.Text = "<PASSWORD_3>";
                    this.textBoxFtpDownloadFolder.Text = "/ut/download";
                    this.textBoxFtpUploadFolder.Text = "/ut/upload";
                    this.checkBoxFtpFolderIMEI.Checked = false;
                    this.checkBoxFtpFolderMAC.Checked = false;
                    this.checkBoxFtpFolderAPPNAME.Checked = false;
                    this.checkBoxFtpFolderRTU.Enabled = false;
                    break;
                case 3:
                    this.numericUpDownFtpPort.Value = new Decimal(21);
                    this.checkBoxFtpPassive.Checked = false;
                    this.textBoxFtpServer.Text = "test.vendor.example";
                    this.checkBoxFtpAuth.Checked = true;
                    this.textBoxFtpUser.Text = "testuser";
                    this.textBoxFtpPass.Text = "<PASSWORD_4>";
                    this.textBoxFtpDownloadFolder.Text = "/ut/download";
                    this.textBoxFtpUploadFolder.Text = "/ut/upload";
                    this.checkBoxFtpFolderIMEI.Checked = false;
                    this.checkBoxFtpFolderMAC.Checked = false;
                    this.checkBoxFtpFolderAPPNAME.Checked = false;
                    this.checkBoxFtpFolderRTU.Enabled = false;
                    break;
                case 4:
                    this.numericUpDownFtpPort.Value = new Decimal(21);
                    this.checkBoxFtpPassive.Checked = false;
                    this.textBoxFtpServer.Text = "test.vendor.example";
                    this.checkBoxFtpAuth.Checked = true;
                    this.textBoxFtpUser.Text = "testuser";
                    this.textBoxFtpPass.Text = "<PASSWORD_4>";
                    this.textBoxFtpDownloadFolder.Text = "/ut/download";
                    this.textBoxFtpUploadFolder.Text = "/ut/upload";
                    this.checkBoxFtpFolderIMEI.Checked = false;
                    this.checkBoxFtpFolderMAC.Checked = false;
                    this.checkBoxFtpFolderAPPNAME.Checked = false;
                    this.checkBoxFtpFolderRTU.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Picking an MQTT preset follows the same steps as the FTP handler, but only one preset
        /// index carries values.
        /// </summary>
        private void comboBoxDebugMqttServer_SelectedIndexChanged(
          object sender,
          EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedIndex < 0)
                return;
            int selectedIndex = comboBox.SelectedIndex;
            if (this.radioButtonMqttGSM.Checked)
                this.textBoxApplicationName.Text = "ut_gsm_mqtt";
            else if (this.radioButtonMqttETH.Checked)
                this.textBoxApplicationName.Text = "ut_net_mqtt";
            else
                this.textBoxApplicationName.Text = "ut_net_mqtt";
            this.textBoxDeviceName.Text = "utdev";
            // Any index other than 0 stops here, after only the application and device names have
            // been set.
            if (selectedIndex != 0)
                return;
            this.checkBoxEnableMqtt.Checked = true;
            this.checkBoxEnableMqttSSL.Checked = false;
            this.checkBoxEnableMqttTLSCertificate.Checked = false;
            // 1883 is the usual unencrypted MQTT port, which matches SSL and the TLS certificate
            // being switched off just above.
            this.numericUpDownMqttPort.Value = new Decimal(1883);
            this.textBoxMqttServer.Text = "lab.vendor.example";
            this.checkBoxMqttAuth.Checked = true;
            this.textBoxMqttUser.Text = "deviceuser";
            this.textBoxMqttPass.Text = "<PASSWORD_1>";
            // The keep-alive is set to 60 in whatever unit the numeric control uses.
            this.numericUpDownMqttKeepAlive.Value = new Decimal(60);
            this.checkBoxMqttCloudbox.Checked = false;
            // Clean session and QoS 1 are set and retain is cleared, so every pick of this preset
            // resets these flags whatever they were before.
            this.checkBoxMqttClean.Checked = true;
            this.checkBoxMqttQos1.Checked = true;
            this.checkBoxMqttRetain.Checked = false;
        }

        /// <summary>
        /// Only the cleared-selection check runs here, and the handler changes no controls.
        /// </summary>
        private void comboBoxDebugEmail_SelectedIndexChanged(
          object sender,
          EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedIndex < 0)
                return;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, the help key is written to the console. It is built from the form's
            // name in upper case and shows which key the form would look up.
            if (Seal.Workspace.WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            }
            // Help opens for this form with the fixed topic identifier, whether or not assert mode
            // is on.
            Seal.Workspace.WorkspaceManager.ShowHelp(this, "1203");
        }

        private void CloudDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the document reference on close means the closed form no longer refers to
            // the document it was editing.
            this._document = null;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not when called from a
            // finalizer. The base call runs in both cases, so the base class still frees its own
            // resources.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
