/*
 * Checks the cloud-settings form fields and copies them into the document's admin settings.
 * validateForm runs every field check, marks each control through the error provider and switches
 * the tab control to a page with a failing field. writeData does no checks of its own: it copies
 * texts, check states and numeric values into AdminSettings.Cloud and AdminSettings.Net, deriving
 * several enable flags from the chosen client options and whether a server name was typed. The
 * event handlers enable or disable dependent controls and keep email, HTTP POST and MQTT apart.
 * The two StringBuilder helpers build an example FTP path from the current FTP and device-name
 * fields.
 */
using System;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using Seal.Helpers;
using Seal.Model;
using Seal.Workspace;
using System.Runtime.InteropServices;

namespace Seal.Windows.Edit
{
    //---------------------------------------------------------------------
    public partial class CloudDataForm : Form
    {

        /// <summary>
        /// Returns true only when no check fails, and every check runs even after a failure, so
        /// each control's error icon is set or cleared on every call. Each failing check sets the
        /// tab index, so the page left showing is that of the last failing check in order. For
        /// example, a bad application name and a bad MQTT server leave tab 4 selected, not tab 0.
        /// </summary>
        bool validateForm()
        {
            // Starts true and is only ever cleared, so one failure anywhere makes the whole form
            // invalid.
            bool result =true;

            // The application name is checked every time, whatever protocols are enabled.
            if (!DataHelper.IsValidNameASCII(textBoxApplicationName.Text))
            {
                tabControlOptions.SelectedIndex = 0;
                errorProviderValidate.SetError(this.textBoxApplicationName, Properties.Resources.InvalidFormatError);
                result = false;
            }
            else
            {
                // Passing an empty string to SetError removes a marker left by an earlier failed
                // call.
                errorProviderValidate.SetError(this.textBoxApplicationName, string.Empty);
            }

            // When HTTP POST or GET is enabled, the device name is rejected if it is null or fails
            // the ASCII name check.
            if (checkBoxEnableHttpPost.Checked || checkBoxEnableHttpGet.Checked)
            {
                //Http used for deviceName
                if (textBoxDeviceName.Text==null || !DataHelper.IsValidNameASCII(textBoxDeviceName.Text))
                {
                    // Tab 0 is the page holding the application and device names.
                    tabControlOptions.SelectedIndex = 0;                              
                    errorProviderValidate.SetError(this.textBoxDeviceName, Properties.Resources.InvalidFormatError);
                    result = false;
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxDeviceName, string.Empty);
                }
            }
            else if (!DataHelper.IsValidNameASCII(textBoxDeviceName.Text))
            {
                tabControlOptions.SelectedIndex = 0;                              
                errorProviderValidate.SetError(this.textBoxDeviceName, Properties.Resources.InvalidFormatError);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxDeviceName, string.Empty);
            }

            // The sender address only has to be a valid email address while email is enabled;
            // otherwise any earlier error on it is cleared.
            if (checkBoxEnableEmail.Checked && !DataHelper.IsValidEmailAddress(textBoxEmailSender.Text))
            {
                // Tab 1 is the email page, shared by the sender, network SMTP and mobile SMTP
                // fields.
                tabControlOptions.SelectedIndex = 1;
                errorProviderValidate.SetError(this.textBoxEmailSender, Properties.Resources.InvalidEmailAddress);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxEmailSender, string.Empty);
            }

            // Targets with this option have only the network SMTP group. Its server is required
            // whenever email is on, whichever client option is chosen, and the mobile SMTP fields
            // are not checked at all.
            if (_document.Target.OPTION_CLOUD_NO_MOBILE_SMTP)
            {
                if (checkBoxEnableEmail.Checked && !DataHelper.IsValidServerName(textBoxSmtpServerNet.Text, false))
                {
                    tabControlOptions.SelectedIndex = 1;
                    errorProviderValidate.SetError(this.textBoxSmtpServerNet, Properties.Resources.InvalidURLAddress);
                    result = false;
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxSmtpServerNet, string.Empty);
                }
                // The user and password here must be XML-safe even with email off, so a stored
                // unsafe value blocks saving.
                if (!DataHelper.IsSafeXMLString(textBoxSmtpPassNet.Text))
                {
                    tabControlOptions.SelectedIndex = 1;
                    errorProviderValidate.SetError(this.textBoxSmtpPassNet, Properties.Resources.InvalidFormatError);
                    result = false;
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxSmtpPassNet, string.Empty);
                }
                if (!DataHelper.IsSafeXMLString(textBoxSmtpUserNet.Text))
                {
                    tabControlOptions.SelectedIndex = 1;
                    errorProviderValidate.SetError(this.textBoxSmtpUserNet, Properties.Resources.InvalidFormatError);
                    result = false;
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxSmtpUserNet, string.Empty);
                }
            }
            else
            {
                // The network SMTP server is required only when email is enabled and the remote
                // client option is active.
                if (checkBoxEnableEmail.Checked && isOptionRemoteClient() && !DataHelper.IsValidServerName(textBoxSmtpServerNet.Text, false))
                {
                    tabControlOptions.SelectedIndex = 1;
                    errorProviderValidate.SetError(this.textBoxSmtpServerNet, Properties.Resources.InvalidURLAddress);
                    result = false;
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxSmtpServerNet, string.Empty);
                }

                // An unsafe password fails validation only while network SMTP is in use. Otherwise
                // the field is emptied and passes, so an unused value cannot stop the form from
                // being saved.
                if (!DataHelper.IsSafeXMLString(textBoxSmtpPassNet.Text))
                {
                    if (checkBoxEnableEmail.Checked && isOptionRemoteClient())
                    {
                        tabControlOptions.SelectedIndex = 1;
                        errorProviderValidate.SetError(this.textBoxSmtpPassNet, Properties.Resources.InvalidFormatError);
                        result = false;
                    }
                    else
                    {
                        // Clearing the text means writeData later stores an empty value for this
                        // unused field instead of the unsafe one.
                        textBoxSmtpPassNet.Text = null;
                        errorProviderValidate.SetError(this.textBoxSmtpPassNet, string.Empty);
                    }
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxSmtpPassNet, string.Empty);
                }

                // Same rule as the password: an error only while network SMTP is in use, otherwise
                // the field is cleared silently.
                if (!DataHelper.IsSafeXMLString(textBoxSmtpUserNet.Text))
                {
                    if (checkBoxEnableEmail.Checked && isOptionRemoteClient())
                    {
                        tabControlOptions.SelectedIndex = 1;
                        errorProviderValidate.SetError(this.textBoxSmtpUserNet, Properties.Resources.InvalidFormatError);
                        result = false;
                    }
                    else
                    {
                        textBoxSmtpUserNet.Text = null;
                        errorProviderValidate.SetError(this.textBoxSmtpUserNet, string.Empty);
                    }
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxSmtpUserNet, string.Empty);
                }

                // The mobile SMTP server is required only when email is enabled and the mobile
                // client option is active.
                if (checkBoxEnableEmail.Checked && isOptionMobileClient() && !DataHelper.IsValidServerName(textBoxSmtpServerGsm.Text, false))
                {
                    tabControlOptions.SelectedIndex = 1;
                    errorProviderValidate.SetError(this.textBoxSmtpServerGsm, Properties.Resources.InvalidURLAddress);
                    result = false;
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxSmtpServerGsm, string.Empty);
                }
                // An unsafe mobile SMTP password fails only when mobile SMTP is in use; otherwise
                // it is wiped and accepted.
                if (!DataHelper.IsSafeXMLString(textBoxSmtpPassGsm.Text))
                {
                    if (checkBoxEnableEmail.Checked && isOptionMobileClient())
                    {
                        tabControlOptions.SelectedIndex = 1;
                        errorProviderValidate.SetError(this.textBoxSmtpPassGsm, Properties.Resources.InvalidFormatError);
                        result = false;
                    }
                    else
                    {
                        textBoxSmtpPassGsm.Text = null;
                        errorProviderValidate.SetError(this.textBoxSmtpPassGsm, string.Empty);
                    }
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxSmtpPassGsm, string.Empty);
                }
                // An unsafe mobile SMTP user follows the same rule: an error while in use, cleared
                // otherwise.
                if (!DataHelper.IsSafeXMLString(textBoxSmtpUserGsm.Text))
                {
                    if (checkBoxEnableEmail.Checked && isOptionMobileClient())
                    {
                        tabControlOptions.SelectedIndex = 1;
                        errorProviderValidate.SetError(this.textBoxSmtpUserGsm, Properties.Resources.InvalidFormatError);
                        result = false;
                    }
                    else
                    {
                        textBoxSmtpUserGsm.Text = null;
                        errorProviderValidate.SetError(this.textBoxSmtpUserGsm, string.Empty);
                    }
                }
                else
                {
                    errorProviderValidate.SetError(this.textBoxSmtpUserGsm, string.Empty);
                }
            }

            // The FTP server is required as soon as either upload or download is enabled.
            if ((checkBoxEnableFtpUpload.Checked || checkBoxEnableFtpDownload.Checked) && !DataHelper.IsValidServerName(textBoxFtpServer.Text, false))
            {
                // Tab 2 is the FTP page.
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(this.textBoxFtpServer, Properties.Resources.InvalidURLAddress);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxFtpServer, string.Empty);
            }
            // The FTP user, password and both folders must be XML-safe whether or not FTP is
            // enabled.
            if (!DataHelper.IsSafeXMLString(textBoxFtpPass.Text))
            {
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(this.textBoxFtpPass, Properties.Resources.InvalidFormatError);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxFtpPass, string.Empty);
            }
            if (!DataHelper.IsSafeXMLString(textBoxFtpUser.Text))
            {
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(this.textBoxFtpUser, Properties.Resources.InvalidFormatError);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxFtpUser, string.Empty);
            }
            if (!DataHelper.IsSafeXMLString(textBoxFtpUploadFolder.Text))
            {
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(this.textBoxFtpUploadFolder, Properties.Resources.InvalidFormatError);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxFtpUploadFolder, string.Empty);
            }
            if (!DataHelper.IsSafeXMLString(textBoxFtpDownloadFolder.Text))
            {
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(this.textBoxFtpDownloadFolder, Properties.Resources.InvalidFormatError);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxFtpDownloadFolder, string.Empty);
            }

            // The HTTP server is required when POST or GET is enabled. The POST and GET paths
            // below must be XML-safe either way.
            if ((checkBoxEnableHttpPost.Checked || checkBoxEnableHttpGet.Checked) && !DataHelper.IsValidServerName(textBoxHttpServer.Text, false))
            {
                // Tab 3 is the HTTP page.
                tabControlOptions.SelectedIndex = 3;
                errorProviderValidate.SetError(this.textBoxHttpServer, Properties.Resources.InvalidURLAddress);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxHttpServer, string.Empty);
            }
            if (!DataHelper.IsSafeXMLString(textBoxHttpPostCgiPath.Text))
            {
                tabControlOptions.SelectedIndex = 3;
                errorProviderValidate.SetError(this.textBoxHttpPostCgiPath, Properties.Resources.InvalidFormatError);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxHttpPostCgiPath, string.Empty);
            }
            if (!DataHelper.IsSafeXMLString(textBoxHttpGetFilePath.Text))
            {
                tabControlOptions.SelectedIndex = 3;
                errorProviderValidate.SetError(this.textBoxHttpGetFilePath, Properties.Resources.InvalidFormatError);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxHttpGetFilePath, string.Empty);
            }
            
            // Only the MQTT server is checked; the MQTT user and password are copied by writeData
            // without any check.
            if (checkBoxEnableMqtt.Checked && !DataHelper.IsValidServerName(textBoxMqttServer.Text, false))
            {
                // Tab 4 is the MQTT page.
                tabControlOptions.SelectedIndex = 4;
                errorProviderValidate.SetError(this.textBoxMqttServer, Properties.Resources.InvalidURLAddress);
                result = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxMqttServer, string.Empty);
            }

            // false means at least one control now shows an error marker.
            return result;
        }

        /// <summary>
        /// Copies the form into the document's admin settings. Many Cloud and Net flags are derived
        /// from several controls, not copied from one. The Platform value is written in the HTTP
        /// section and then again in the MQTT section, so when both are enabled the MQTT Cloudbox
        /// choice is what stays.
        /// </summary>
        void writeData()
        {
            //Admin settings
            _document.AdminSettings.Cloud.ApplicationName = textBoxApplicationName.Text;
            // The device name is stored even when no protocol that uses it is enabled.
            _document.AdminSettings.Cloud.DeviceName = textBoxDeviceName.Text;
            _document.AdminSettings.Cloud.Sender = textBoxEmailSender.Text;
            // The ICCID flag is written only on targets that support it; on other targets the
            // stored value is left as it was.
            if (_document.Target.OPTION_GSM_ICCID)
            {
                _document.AdminSettings.Gsm.IsSimICCIDToRead = checkBoxReadICCID.Checked;
            }

            // Both client options are recorded first, and the SMTP and FTP flags below are
            // combined with the same two methods.
            _document.AdminSettings.Cloud.OptionRemoteClient = isOptionRemoteClient();
            _document.AdminSettings.Cloud.OptionMobileClient = isOptionMobileClient();

            // On targets without mobile SMTP, every SMTP enable flag, mobile ones included,
            // depends on the network server field being filled in.
            if (_document.Target.OPTION_CLOUD_NO_MOBILE_SMTP)
            {
                //Net SMTP
                if (!string.IsNullOrEmpty(textBoxSmtpServerNet.Text))
                {
                    _document.AdminSettings.Net.IsSMTPClientEnabled = checkBoxEnableEmail.Checked && isOptionRemoteClient();
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteEnabled = checkBoxEnableEmail.Checked && isOptionRemoteClient();
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteMessageEnabled = checkBoxEnableEmail.Checked && isOptionRemoteClient();
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteReportEnabled = checkBoxEnableEmail.Checked && isOptionRemoteClient();
                    // The mobile flags are still derived from the mobile client option, so email
                    // on a mobile-only setup with a network server filled in turns only the mobile
                    // flags on.
                    _document.AdminSettings.Cloud.IsSMTPClientMobileEnabled = checkBoxEnableEmail.Checked && isOptionMobileClient();
                    _document.AdminSettings.Cloud.IsSMTPClientMobileMessageEnabled = checkBoxEnableEmail.Checked && isOptionMobileClient();
                    _document.AdminSettings.Cloud.IsSMTPClientMobileReportEnabled = checkBoxEnableEmail.Checked && isOptionMobileClient();
                }
                else
                {
                    _document.AdminSettings.Net.IsSMTPClientEnabled = false;
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteEnabled = false;
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteMessageEnabled = false;
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteReportEnabled = false;
                    _document.AdminSettings.Cloud.IsSMTPClientMobileEnabled = false;
                    _document.AdminSettings.Cloud.IsSMTPClientMobileMessageEnabled = false;
                    _document.AdminSettings.Cloud.IsSMTPClientMobileReportEnabled = false;
                }

                // SSL, auth, port and credentials are stored whatever the enable state, so a
                // disabled client keeps its server settings.
                _document.AdminSettings.Cloud.IsSMTPClientRemoteSSLEnabled = checkBoxSmtpSSLNet.Checked;
                _document.AdminSettings.Cloud.IsSMTPClientRemoteAuthEnabled = checkBoxSmtpAuthNet.Checked;
                // The numeric control's decimal Value is assigned straight to the setting.
                _document.AdminSettings.Cloud.SMTPClientRemoteServerPort = numericUpDownSmtpPortNet.Value;
                _document.AdminSettings.Cloud.SMTPClientRemoteServerName = textBoxSmtpServerNet.Text;
                _document.AdminSettings.Cloud.SMTPClientRemoteServerUser = textBoxSmtpUserNet.Text;
                _document.AdminSettings.Cloud.SMTPClientRemoteServerPass = textBoxSmtpPassNet.Text;
            }
            else
            {
                // Without that target option, network SMTP is enabled only with a server name,
                // email checked and the remote client option active.
                if (textBoxSmtpServerNet.Text != null && textBoxSmtpServerNet.Text != string.Empty)
                {
                    _document.AdminSettings.Net.IsSMTPClientEnabled = checkBoxEnableEmail.Checked && isOptionRemoteClient();
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteEnabled = checkBoxEnableEmail.Checked && isOptionRemoteClient();
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteMessageEnabled = checkBoxEnableEmail.Checked && isOptionRemoteClient();
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteReportEnabled = checkBoxEnableEmail.Checked && isOptionRemoteClient();
                }
                else
                {
                    _document.AdminSettings.Net.IsSMTPClientEnabled = false;
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteEnabled = false;
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteMessageEnabled = false;
                    _document.AdminSettings.Cloud.IsSMTPClientRemoteReportEnabled = false;
                }

                // The network server details are stored even when network SMTP is disabled.
                _document.AdminSettings.Cloud.IsSMTPClientRemoteSSLEnabled = checkBoxSmtpSSLNet.Checked;
                _document.AdminSettings.Cloud.IsSMTPClientRemoteAuthEnabled = checkBoxSmtpAuthNet.Checked;
                _document.AdminSettings.Cloud.SMTPClientRemoteServerPort = numericUpDownSmtpPortNet.Value;
                _document.AdminSettings.Cloud.SMTPClientRemoteServerName = textBoxSmtpServerNet.Text;
                _document.AdminSettings.Cloud.SMTPClientRemoteServerUser = textBoxSmtpUserNet.Text;
                _document.AdminSettings.Cloud.SMTPClientRemoteServerPass = textBoxSmtpPassNet.Text;

                //GSM SMTP
                 if (textBoxSmtpServerGsm.Text != null && textBoxSmtpServerGsm.Text != string.Empty)
                 {
                     _document.AdminSettings.Cloud.IsSMTPClientMobileEnabled = checkBoxEnableEmail.Checked && isOptionMobileClient();
                     _document.AdminSettings.Cloud.IsSMTPClientMobileMessageEnabled = checkBoxEnableEmail.Checked && isOptionMobileClient();
                     _document.AdminSettings.Cloud.IsSMTPClientMobileReportEnabled = checkBoxEnableEmail.Checked && isOptionMobileClient();
                 }
                 else
                 {
                     _document.AdminSettings.Cloud.IsSMTPClientMobileEnabled = false;
                     _document.AdminSettings.Cloud.IsSMTPClientMobileMessageEnabled = false;
                     _document.AdminSettings.Cloud.IsSMTPClientMobileReportEnabled = false;
                 }

                // The mobile SMTP connection settings are stored even when mobile SMTP ends up
                // disabled.
                _document.AdminSettings.Cloud.IsSMTPClientMobileSSLEnabled = checkBoxSmtpSSLGsm.Checked;
                _document.AdminSettings.Cloud.IsSMTPClientMobileAuthEnabled = checkBoxSmtpAuthGsm.Checked;
                _document.AdminSettings.Cloud.SMTPClientMobileServerPort = numericUpDownPortSmtpGsm.Value;
                _document.AdminSettings.Cloud.SMTPClientMobileServerName = textBoxSmtpServerGsm.Text;
                _document.AdminSettings.Cloud.SMTPClientMobileServerUser = textBoxSmtpUserGsm.Text;
                _document.AdminSettings.Cloud.SMTPClientMobileServerPass = textBoxSmtpPassGsm.Text;
            }

            //Net FTP
            if (textBoxFtpServer.Text != null && textBoxFtpServer.Text != string.Empty)
            {
                // The Net FTP flag also needs the remote client option, while the Cloud FTP flag
                // needs IsCloudEnabled on the admin settings. The two can differ for the same form
                // state.
                _document.AdminSettings.Net.IsFTPClientEnabled = (checkBoxEnableFtpUpload.Checked || checkBoxEnableFtpDownload.Checked) && isOptionRemoteClient();
                _document.AdminSettings.Cloud.IsFTPClientEnabled = (checkBoxEnableFtpUpload.Checked || checkBoxEnableFtpDownload.Checked) && _document.AdminSettings.IsCloudEnabled;
            }
            else
            {
                _document.AdminSettings.Net.IsFTPClientEnabled = false;
                _document.AdminSettings.Cloud.IsFTPClientEnabled = false;
            }
                        
            // Passive mode, auth, port, credentials and paths are stored regardless of whether FTP
            // ends up enabled.
            _document.AdminSettings.Cloud.IsFTPClientPassiveModeEnabled = checkBoxFtpPassive.Checked;
            _document.AdminSettings.Cloud.IsFTPClientAuthEnabled = checkBoxFtpAuth.Checked;
            // The FTP SSL flag is written only on targets that support it; elsewhere the stored
            // value is kept.
            if (_document.Target.OPTION_CLOUD_GSM_FTP_SSL)
            {
                _document.AdminSettings.Cloud.IsFTPClientSSLEnabled = checkBoxEnableFtpSSL.Checked;
            }
            _document.AdminSettings.Cloud.FTPClientRemoteServerPort = numericUpDownFtpPort.Value;
            _document.AdminSettings.Cloud.FTPClientRemoteServerName = textBoxFtpServer.Text;
            _document.AdminSettings.Cloud.FTPClientRemoteServerUser = textBoxFtpUser.Text;
            _document.AdminSettings.Cloud.FTPClientRemoteServerPass = textBoxFtpPass.Text;

            // These upload and download flags copy the checkboxes directly, unlike the
            // server-dependent enable flags above.
            _document.AdminSettings.Cloud.IsFTPClientUploadEnabled = checkBoxEnableFtpUpload.Checked;
            _document.AdminSettings.Cloud.FTPUploadPath = textBoxFtpUploadFolder.Text;

            _document.AdminSettings.Cloud.IsFTPClientDownloadEnabled = checkBoxEnableFtpDownload.Checked;
            _document.AdminSettings.Cloud.FTPDownloadPath = textBoxFtpDownloadFolder.Text;

            // The three folder flags are stored independently, though appendFtpExampleFilename
            // gives IMEI precedence over MAC when previewing.
            _document.AdminSettings.Cloud.IsFTPClientFolderIMEI = checkBoxFtpFolderIMEI.Checked;
            _document.AdminSettings.Cloud.IsFTPClientFolderMAC = checkBoxFtpFolderMAC.Checked;
            _document.AdminSettings.Cloud.IsFTPClientFolderRTU = checkBoxFtpFolderRTU.Checked;

            // The Cloud HTTP client is on when either POST or GET is checked, with no check on the
            // server name.
            _document.AdminSettings.Cloud.IsHTTPClientEnabled = checkBoxEnableHttpPost.Checked || checkBoxEnableHttpGet.Checked;
            // With the GSM radio button chosen, Net HTTP stays off. Otherwise it follows POST
            // alone, so GET by itself never enables it.
            if (radioButtonGSM.Checked)
            {
                _document.AdminSettings.Net.IsHTTPClientEnabled = false;
            }
            else
            {
                _document.AdminSettings.Net.IsHTTPClientEnabled = checkBoxEnableHttpPost.Checked;
            }
            // Platform is set here only when HTTP is enabled; otherwise the earlier value is kept
            // unless the MQTT section sets it.
            if (checkBoxEnableHttpPost.Checked || checkBoxEnableHttpGet.Checked)
            {
                if (checkBoxHttpCloudbox.Checked)
                {
                    _document.AdminSettings.Cloud.Platform = CloudPlatform.CLOUDBOX;
                }
                else
                {
                    _document.AdminSettings.Cloud.Platform = CloudPlatform.CUSTOM;
                }
            }
            _document.AdminSettings.Cloud.IsHTTPClientGetEnabled = checkBoxEnableHttpGet.Checked;
            _document.AdminSettings.Cloud.IsHTTPClientPostEnabled = checkBoxEnableHttpPost.Checked;
            // The Rnd flag copies the HTTP Cloudbox checkbox.
            _document.AdminSettings.Cloud.IsHTTPClientRndEnabled = checkBoxHttpCloudbox.Checked;

            _document.AdminSettings.Cloud.IsHTTPClientSSLEnabled = checkBoxEnableHttpSSL.Checked;
            _document.AdminSettings.Cloud.IsHTTPClientTLSCertificateEnabled = checkBoxEnableHttpTLSCertificate.Checked;
            _document.AdminSettings.Cloud.HTTPClientRemoteServerName = textBoxHttpServer.Text;
            _document.AdminSettings.Cloud.HTTPClientRemoteServerPort = numericUpDownHttpPort.Value;
            _document.AdminSettings.Cloud.HTTPClientRemotePostCgiPath = textBoxHttpPostCgiPath.Text;
            _document.AdminSettings.Cloud.HTTPClientRemoteGetFilePath = textBoxHttpGetFilePath.Text;

            // The four path flags are stored as checked, with no rule between them.
            _document.AdminSettings.Cloud.IsHTTPClientPathIMEI = checkBoxHttpPathIMEI.Checked;
            _document.AdminSettings.Cloud.IsHTTPClientPathMAC = checkBoxHttpPathMAC.Checked;
            _document.AdminSettings.Cloud.IsHTTPClientPathRTU = checkBoxHttpPathRTU.Checked;
            _document.AdminSettings.Cloud.IsHTTPClientPathAPPNAME = checkBoxHttpPathAPPNAME.Checked;

            // With MQTT enabled, exactly one of the mobile and remote MQTT options is set, chosen
            // by the GSM radio button. Net MQTT follows the remote choice.
            if (checkBoxEnableMqtt.Checked)
            {
                _document.AdminSettings.Cloud.IsMQTTClientEnabled = true;
                if (radioButtonMqttGSM.Checked)
                {
                    _document.AdminSettings.Cloud.OptionMobileMQTTClient = true;
                    _document.AdminSettings.Cloud.OptionRemoteMQTTClient = false;

                    // A mobile MQTT connection leaves the Net MQTT client off.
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
                // With MQTT off, every MQTT enable and option flag is cleared, though the
                // connection settings below are still stored.
                _document.AdminSettings.Cloud.IsMQTTClientEnabled = false;
                _document.AdminSettings.Cloud.OptionMobileMQTTClient = false;
                _document.AdminSettings.Cloud.OptionRemoteMQTTClient = false;
                _document.AdminSettings.Net.IsMQTTClientEnabled = false;
            }
            

            // Runs after the HTTP section, so with both HTTP and MQTT checked, the MQTT Cloudbox
            // box decides the platform.
            if (checkBoxEnableMqtt.Checked)
            {
                if (checkBoxMqttCloudbox.Checked)
                {
                    _document.AdminSettings.Cloud.Platform = CloudPlatform.CLOUDBOX;
                }
                else
                {
                    _document.AdminSettings.Cloud.Platform = CloudPlatform.CUSTOM;
                }
            }
            // The MQTT session and security flags are copied as checked, whether or not MQTT is
            // enabled.
            _document.AdminSettings.Cloud.IsMQTTClientCleanEnabled = checkBoxMqttClean.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientRetainEnabled = checkBoxMqttRetain.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientQos1Enabled = checkBoxMqttQos1.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientSSLEnabled = checkBoxEnableMqttSSL.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientTLSCertificateEnabled = checkBoxEnableMqttTLSCertificate.Checked;
            _document.AdminSettings.Cloud.IsMQTTClientAuthEnabled = checkBoxMqttAuth.Checked;

            _document.AdminSettings.Cloud.MQTTClientRemoteServerName = textBoxMqttServer.Text;
            _document.AdminSettings.Cloud.MQTTClientRemoteServerPort = numericUpDownMqttPort.Value;
            _document.AdminSettings.Cloud.MQTTClientRemoteServerUser = textBoxMqttUser.Text;
            _document.AdminSettings.Cloud.MQTTClientRemoteServerPass = textBoxMqttPass.Text;

            // The keepalive and publish delay values are copied raw from their numeric controls,
            // with no unit conversion here.
            _document.AdminSettings.Cloud.MQTTClientKeepaliveSeconds = numericUpDownMqttKeepAlive.Value;
            _document.AdminSettings.Cloud.MQTTClientPublishDelay100ms = numericUpDownMqttPublishDelay.Value;
        }

        //Events
        #region Events
        private void checkBoxEnableEmail_CheckedChanged(object sender, EventArgs e)
        {
            // The handler casts its sender to CheckBox, so it only works when wired to a checkbox.
            var check = (CheckBox)sender;
            // When neither the mobile nor the remote client option is allowed, ticking email shows
            // a warning. The box stays checked, but the sender controls are disabled in the else
            // branch below.
            if (check.Checked && !isAllowedOptionMobileClient() && !isAllowedOptionRemoteClient()) MessageBox.Show(Properties.Resources.NoCloudFound, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (check.Checked && (isAllowedOptionMobileClient() || isAllowedOptionRemoteClient()))
            {
                labelEmailSender.Enabled = true;
                textBoxEmailSender.Enabled = true;
				// Email excludes HTTP POST and MQTT. Setting their Checked property raises their
				// own CheckedChanged events.
				checkBoxEnableHttpPost.Checked = false;
                checkBoxEnableMqtt.Checked = false;
            }
            else
            {
                labelEmailSender.Enabled = false;
                textBoxEmailSender.Enabled = false;
            }

            // On targets without mobile SMTP, the mobile group is always disabled. The network
            // group serves both cases: it is enabled for a mobile-allowed setup on neither
            // Ethernet nor PPP, or for a remote-allowed setup not on GSM.
            if (_document.Target.OPTION_CLOUD_NO_MOBILE_SMTP)
            {
                bool isNet = false;
                groupBoxMobileSMTP.Enabled = false;
                if (check.Checked && !radioButtonETH.Checked && !radioButtonPPP.Checked && isAllowedOptionMobileClient())
                {
                    isNet = true;
                }
                if (check.Checked && !radioButtonGSM.Checked && isAllowedOptionRemoteClient())
                {
                    isNet = true;
                }
                groupBoxNetSMTP.Enabled = isNet;
            }
            else
            {
                // The mobile SMTP group is enabled only with email checked, neither Ethernet nor
                // PPP selected, and the mobile client option allowed.
                if (check.Checked && !radioButtonETH.Checked && !radioButtonPPP.Checked && isAllowedOptionMobileClient())
                {
                    groupBoxMobileSMTP.Enabled = true;
                }
                else
                {
                    groupBoxMobileSMTP.Enabled = false;
                }

                // The network SMTP group is enabled only with email checked, GSM not selected, and
                // the remote client option allowed.
                if (check.Checked && !radioButtonGSM.Checked && isAllowedOptionRemoteClient())
                {
                    groupBoxNetSMTP.Enabled = true;
                }
                else
                {
                    groupBoxNetSMTP.Enabled = false;
                }
            }
        }


        /// <summary>
        /// The mobile SMTP user and password controls, with their labels, follow the auth checkbox.
        /// Disabling them leaves their text in place, so writeData still stores it.
        /// </summary>
        private void checkBoxSmtpAuthGsm_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                labelSmtpPassGsm.Enabled = true;
                labelSmtpUserGsm.Enabled = true;
                textBoxSmtpPassGsm.Enabled = true;
                textBoxSmtpUserGsm.Enabled = true;
            }
            else
            {
                labelSmtpPassGsm.Enabled = false;
                labelSmtpUserGsm.Enabled = false;
                textBoxSmtpPassGsm.Enabled = false;
                textBoxSmtpUserGsm.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the mobile handler, for the network SMTP credential controls.
        /// </summary>
        private void checkBoxSmtpAuthEth_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                labelSmtpPassNet.Enabled = true;
                labelSmtpUserNet.Enabled = true;
                textBoxSmtpPassNet.Enabled = true;
                textBoxSmtpUserNet.Enabled = true;
            }
            else
            {
                labelSmtpPassNet.Enabled = false;
                labelSmtpUserNet.Enabled = false;
                textBoxSmtpPassNet.Enabled = false;
                textBoxSmtpUserNet.Enabled = false;
            }
        }

        private void checkBoxSmtpSslGsm_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion Events


        /// <summary>
        /// Appends "server:port/" for the FTP preview, or a placeholder server when the field is
        /// empty. For example, server "myserver" with port 21 gives "myserver:21/", and an empty
        /// server gives "&lt;SRV&gt;:21/". A null builder is ignored.
        /// </summary>
        private void appendFtpRepositoryPrefix(StringBuilder sb)
        {
            if (sb != null)
            {
                //Add server
                if (textBoxFtpServer.Text != null && textBoxFtpServer.Text != string.Empty)
                {
                    sb.Append(textBoxFtpServer.Text);
                }
                else sb.Append("<SRV>");
                // The port is always appended, even with the placeholder server.
                sb.Append(":" + numericUpDownFtpPort.Value.ToString());
                sb.Append("/");
            }

        }
        /// <summary>
        /// Appends an example folder and file name, using the device's IMEI or MAC when a device is
        /// connected and placeholders otherwise. IMEI takes precedence over MAC. For example, with
        /// IMEI and RTU checked, device name "Pump1" and no device connected, it appends
        /// "&lt;RTU-IMEI&gt;_Pump1/filename.ext".
        /// </summary>
        private void appendFtpExampleFilename(StringBuilder sb)
        {
            if (sb != null)
            {
                if (checkBoxFtpFolderIMEI.Checked)
                {
                    // The real IMEI is used only when a device is connected and reports one;
                    // otherwise a placeholder stands in.
                    if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.IMEI_ID!=null)
                        sb.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
                    else sb.Append("<RTU-IMEI>");
                    // The RTU box adds "_name" to the folder only when a device name is filled in;
                    // without one the folder is the bare identifier.
                    if (checkBoxFtpFolderRTU.Checked && textBoxDeviceName.Text != null && textBoxDeviceName.Text != string.Empty)
                    {
                        sb.Append("_");
                        sb.Append(textBoxDeviceName.Text);
                    }
                    sb.Append("/");
                }
                else if (checkBoxFtpFolderMAC.Checked)
                {
                    // The MAC branch is reached only when IMEI is unchecked. It mirrors the IMEI
                    // branch, with its own placeholder.
                    if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.MAC_ID!=null)
                        sb.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
                    else sb.Append("<RTU-MACID>");
                    if (checkBoxFtpFolderRTU.Checked && textBoxDeviceName.Text != null && textBoxDeviceName.Text != string.Empty)
                    {
                        sb.Append("_");
                        sb.Append(textBoxDeviceName.Text);
                    }
                    sb.Append("/");
                }
                else if (checkBoxFtpFolderRTU.Checked && textBoxDeviceName.Text != null && textBoxDeviceName.Text != string.Empty)
                {
                    sb.Append(textBoxDeviceName.Text);
                    sb.Append("/");
                }

                // With no folder option checked, the device name becomes a file-name prefix
                // instead of a folder, so "Pump1" gives "Pump1_filename.ext". With no name either,
                // only "filename.ext" is appended.
                if (!checkBoxFtpFolderIMEI.Checked && !checkBoxFtpFolderMAC.Checked && !checkBoxFtpFolderRTU.Checked && textBoxDeviceName.Text != null && textBoxDeviceName.Text != string.Empty)
                {
                    sb.Append(textBoxDeviceName.Text);
                    sb.Append("_");
                }
                sb.Append("filename.ext");
            }
        }
    }

}
