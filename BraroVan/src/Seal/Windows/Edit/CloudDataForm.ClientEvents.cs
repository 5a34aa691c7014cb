/*
 * Keeps the cloud settings dialog consistent as the user edits it. Handlers for the FTP, HTTP,
 * email and MQTT controls enable or disable dependent controls, keep path options mutually
 * exclusive, and rebuild read-only preview labels that show the URI a device would use. The
 * preview builders share one pattern: a scheme, then a server or repository prefix, then a
 * normalized folder or path, then an example file name whose segments depend on the APPNAME, IMEI,
 * MAC and RTU checkboxes. Nearly every handler ends by calling the matching update method, so any
 * control that feeds a URI must be followed by such a call. Which options are available depends on
 * the document's target flags, the admin GSM setting and the connected serial device, and
 * disallowed choices raise warning message boxes.
 */
#region Using directives
using Seal;
using Seal.Workspace;
using Seal.Model;
using System;
using System.Text;
using System.Windows.Forms;
#endregion


namespace Seal.Windows.Edit
{
    public partial class CloudDataForm : System.Windows.Forms.Form
    {
        //FTP [ START ]
        // URI update functions
        private void updateFtpUploadRepositoryUri()
        {
            // When upload is off, the label shows the disabled resource text instead of a URI, so
            // an inactive function never displays a path.
            if (checkBoxEnableFtpUpload.Checked)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(System.Uri.UriSchemeFtp);
                sb.Append("://");
                appendFtpRepositoryPrefix(sb);
                // An empty upload folder adds nothing here, so the file name follows the prefix
                // directly; the download preview appends a "/" in this case instead.
                if (this.textBoxFtpUploadFolder.Text != null && this.textBoxFtpUploadFolder.Text != String.Empty)
                {
                    // Only one leading slash is removed, so "//x" still starts with one slash
                    // after this step.
                    if (this.textBoxFtpUploadFolder.Text.StartsWith("/"))
                        sb.Append(this.textBoxFtpUploadFolder.Text.Substring(1));
                    else
                        sb.Append(this.textBoxFtpUploadFolder.Text);

                    if (!this.textBoxFtpUploadFolder.Text.EndsWith("/"))
                        sb.Append("/");
                }
                // The file name part comes from a helper that the download preview also calls, so
                // both labels show the same example segments.
                appendFtpExampleFilename(sb);
                this.labelFtpUploadPath.Text = sb.ToString();
            }
            else
                this.labelFtpUploadPath.Text = Properties.Resources.FunctionDisabled;
        }


        /// <summary>
        /// Builds the download preview the same way as the upload one, but reads the download
        /// folder and writes the download label.
        /// </summary>
        private void updateFtpDownloadRepositoryUri()
        {
            if (checkBoxEnableFtpDownload.Checked)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(System.Uri.UriSchemeFtp);
                sb.Append("://");
                appendFtpRepositoryPrefix(sb);
                // Unlike the upload preview, an empty download folder still appends a single "/"
                // before the example file name.
                if (this.textBoxFtpDownloadFolder.Text != null && this.textBoxFtpDownloadFolder.Text != String.Empty)
                {
                    if (this.textBoxFtpDownloadFolder.Text.StartsWith("/"))
                        sb.Append(this.textBoxFtpDownloadFolder.Text.Substring(1));
                    else
                        sb.Append(this.textBoxFtpDownloadFolder.Text);

                    if (!this.textBoxFtpDownloadFolder.Text.EndsWith("/"))
                        sb.Append("/");
                }
                else
                    sb.Append("/");

                appendFtpExampleFilename(sb);
                this.labelFtpDownloadPath.Text = sb.ToString();
            }
            else
                this.labelFtpDownloadPath.Text = Properties.Resources.FunctionDisabled;
        }



        // property sender functions
        private void textBoxFtpUploadFolder_Leave(Object sender, EventArgs e)
        {
            // The preview is refreshed when focus leaves the field, not on each keystroke; the
            // refresh buttons below give the same result without moving focus.
            updateFtpUploadRepositoryUri();
        }

        private void textBoxFtpDownloadFolder_Leave(Object sender, EventArgs e)
        {
            updateFtpDownloadRepositoryUri();
        }


        // refresh button functions
        private void buttonRefreshFtpUploadFolder_Click(Object sender, EventArgs e) 
        {
            updateFtpUploadRepositoryUri();
        }

        private void buttonRefreshFtpDownloadFolder_Click(Object sender, EventArgs e) 
        {
            updateFtpDownloadRepositoryUri();
        }


        // path option functions
        private void textBoxDeviceName_Leave(Object sender, EventArgs e)
        {
            // An empty device name cannot form an RTU folder segment, so the FTP RTU option is
            // unchecked and locked. A non-empty name is rewritten through the ASCII sanitizer,
            // limited to the text box's MaxLength, before the option is unlocked.
            if (this.textBoxDeviceName.Text == null || this.textBoxDeviceName.Text == String.Empty)
            {
                this.checkBoxFtpFolderRTU.Checked = false;
                this.checkBoxFtpFolderRTU.Enabled = false;
            }
            else
            {
                this.textBoxDeviceName.Text = DataHelper.SafeDeviceNameASCII(this.textBoxDeviceName.Text,
                                                                             this.textBoxDeviceName.MaxLength);
                this.checkBoxFtpFolderRTU.Enabled = true;
            }

            // The previews are rebuilt after the sanitizing step, so they show the name as it is
            // stored rather than as it was typed.
            updateFtpUploadRepositoryUri();
            updateFtpDownloadRepositoryUri();
        }


        // authentication functions
        private void checkBoxFtpAuth_CheckedChanged(Object sender, EventArgs e)
        {
            // The credential fields and their labels are enabled only while authentication is
            // checked; their contents are kept when they are disabled.
            if (((CheckBox)sender).Checked == true )
            {
                this.labelFtpPass.Enabled = true;
                this.labelFtpUser.Enabled = true;
                this.textBoxFtpPass.Enabled = true;
                this.textBoxFtpUser.Enabled = true;
            }
            else
            {
                this.labelFtpPass.Enabled = false;
                this.labelFtpUser.Enabled = false;
                this.textBoxFtpPass.Enabled = false;
                this.textBoxFtpUser.Enabled = false;
            }
        }


        // general ftp functions
        private void checkBoxEnableFtp_CheckedChanged(Object sender, EventArgs e)
        {
            //check is allowed target
            if (checkBoxEnableFtpUpload.Checked || checkBoxEnableFtpDownload.Checked)
            {
                // This is a warning only. The message box does not undo the checkbox; the next
                // block is what keeps the FTP group disabled when neither client option is
                // allowed.
                if (!isAllowedOptionMobileClient() && !isAllowedOptionRemoteClient())
                {
                    MessageBox.Show(Properties.Resources.NoCloudFound,
                                    _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (checkBoxEnableFtpUpload.Checked || checkBoxEnableFtpDownload.Checked)
            {
                // With an allowed client the group is enabled, and each folder's label, text box
                // and refresh button follow their own enable checkbox, so upload and download are
                // configured independently.
                if (isAllowedOptionMobileClient() || isAllowedOptionRemoteClient())
                {
                    this.groupBoxFTPClient.Enabled = true;
                    this.labelFtpUploadFolder.Enabled = checkBoxEnableFtpUpload.Checked;
                    this.textBoxFtpUploadFolder.Enabled = checkBoxEnableFtpUpload.Checked;
                    this.buttonRefreshFtpUploadFolder.Enabled = checkBoxEnableFtpUpload.Checked;
                    this.labelFtpDownloadFolder.Enabled = checkBoxEnableFtpDownload.Checked;
                    this.buttonRefreshFtpDownloadFolder.Enabled = checkBoxEnableFtpDownload.Checked;
                    this.textBoxFtpDownloadFolder.Enabled = checkBoxEnableFtpDownload.Checked;
                }
                else
                {
                    this.groupBoxFTPClient.Enabled = false;
                }
            }
            else
            {
                this.groupBoxFTPClient.Enabled = false;
            }

            // The previews are refreshed in every branch, so a function that was just disabled
            // shows the disabled text at once.
            updateFtpUploadRepositoryUri();
            updateFtpDownloadRepositoryUri();
        }

        private void textBoxFtpAddress_Leave(Object sender, EventArgs e)
        {
            updateFtpUploadRepositoryUri();
            updateFtpDownloadRepositoryUri();
        }

        private void numericUpDownFtpPort_ValueChanged(Object sender, EventArgs e)
        {
            updateFtpUploadRepositoryUri();
            updateFtpDownloadRepositoryUri();
        }

        private void checkBoxEnableFtpSSL_CheckedChanged(Object sender, EventArgs e)
        {
        }
        //FTP [ END ]



        // FTP path [ START ]
        private void checkBoxFtpFolderAPPNAME_CheckedChanged(Object sender, EventArgs e)
        {
            // An application-name folder needs a name. Checking this option while the name is
            // empty reverts the check; the revert raises this event again with Checked false, and
            // that call only refreshes the previews.
            CheckBox cb = (CheckBox)sender;

            if (cb.Checked)
            {
                if (this.textBoxApplicationName.Text == null || this.textBoxApplicationName.Text == String.Empty)
                {
                    cb.Checked = false;
                }
            }

            updateFtpUploadRepositoryUri();
            updateFtpDownloadRepositoryUri();
        }


        private void checkBoxFtpFolderIMEI_CheckedChanged(Object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                // The warning label is visible while no device is connected over the serial link.
                labelWarningFtp.Visible = !WorkspaceManager.SerialComm.IsDeviceConnected;

                // The IMEI and MAC folders are mutually exclusive. Unchecking MAC raises its
                // handler, which with Checked false only refreshes the previews.
                this.checkBoxFtpFolderMAC.Checked = false;

                // An IMEI folder relies on the GSM setting in the admin settings. Without that
                // setting the user is warned, but the option stays checked.
                if (!_document.AdminSettings.Gsm.IsEnabled)
                {
                    MessageBox.Show(Properties.Resources.NoGprsFound,
                                    _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            updateFtpUploadRepositoryUri();
            updateFtpDownloadRepositoryUri();
        }


        private void checkBoxFtpFolderMAC_CheckedChanged(Object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                labelWarningFtp.Visible = !WorkspaceManager.SerialComm.IsDeviceConnected;

                // This is the mirror of the IMEI handler: checking MAC unchecks IMEI, which raises
                // the IMEI handler with Checked false.
                this.checkBoxFtpFolderIMEI.Checked = false;

                // A MAC folder needs the remote-client option. The warning does not revert the
                // checkbox.
                if (!isAllowedOptionRemoteClient())
                {
                    MessageBox.Show(Properties.Resources.NoEthFound,
                                    _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            updateFtpUploadRepositoryUri();
            updateFtpDownloadRepositoryUri();
        }


        private void checkBoxFtpFolderRTU_CheckedChanged(Object sender, EventArgs e)
        {
            // Applies the application-name rule to the device name: checking this with an empty
            // name reverts the check.
            CheckBox cb = (CheckBox)sender;

            if (cb.Checked)
            {
                if (this.textBoxDeviceName.Text == null || this.textBoxDeviceName.Text == String.Empty)
                {
                    cb.Checked = false;
                }
            }

            updateFtpUploadRepositoryUri();
            updateFtpDownloadRepositoryUri();
        }
        // FTP path [ END ]


        // Email / SMTP / HTTP / MQTT common functions
        private void radioButton_CheckedChanged(Object sender, EventArgs e)
        {
            // Sets email, SMTP, passive FTP, HTTPS and the unsecure labels for the selected link,
            // in three cases: ETH, GSM, or neither. The handler reads the radio states rather than
            // the sender, so the result is the same whichever radio raised it.
            if (radioButtonETH.Checked)
            {
                // Over ETH both outcomes of this target flag give the same state: email can be
                // enabled, network SMTP follows the email checkbox, and mobile SMTP stays off.
                if (_document.Target.OPTION_CLOUD_NO_MOBILE_SMTP)
                {
                    this.checkBoxEnableEmail.Enabled = true;
                    this.groupBoxNetSMTP.Enabled = checkBoxEnableEmail.Checked;
                    this.groupBoxMobileSMTP.Enabled = false;
                }
                else // no gsm client
                {
                    this.checkBoxEnableEmail.Enabled = true;
                    this.groupBoxNetSMTP.Enabled = checkBoxEnableEmail.Checked;
                    this.groupBoxMobileSMTP.Enabled = false;
                }

                // Passive FTP availability follows the target's network flag on ETH and its GSM
                // flag on GSM; when neither radio is selected, either flag is enough.
                this.checkBoxFtpPassive.Enabled = _document.Target.OPTION_CLOUD_NET_FTP_PASV;

                if (radioButtonGSM.Checked)
                    this.checkBoxEnableHttpSSL.Enabled = true;
                else
                    this.checkBoxEnableHttpSSL.Enabled = false;

                // Over ETH every protocol shows its unsecure label.
                lblEMAILunsecure.Visible = true;
                lblFTPdownUnsecure.Visible = true;
                lblFTPupUnsecure.Visible = true;
                lblHTTPgetUnsecure.Visible = true;
                lblHTTPUnsecure.Visible = true;
                lblMQTTUnsecure.Visible = true;
            }
            else if (radioButtonGSM.Checked)
            {
                // On GSM with this flag set, email goes through network SMTP only if the target
                // also allows GSM SMTP; otherwise email and both SMTP groups are locked. Without
                // the flag, mobile SMTP follows the email checkbox and network SMTP is locked.
                if (_document.Target.OPTION_CLOUD_NO_MOBILE_SMTP)
                {
                    if (_document.Target.OPTION_CLOUD_GSM_SMTP)
                    {
                        this.checkBoxEnableEmail.Enabled = true;
                        this.checkBoxSmtpSSLNet.Enabled = true;
                        this.groupBoxNetSMTP.Enabled = checkBoxEnableEmail.Checked;
                        this.groupBoxMobileSMTP.Enabled = false;
                    }
                    else
                    {
                        this.checkBoxEnableEmail.Enabled = false;
                        this.checkBoxSmtpSSLNet.Enabled = false;
                        this.groupBoxNetSMTP.Enabled = false;
                        this.groupBoxMobileSMTP.Enabled = false;
                    }
                }
                else
                {
                    this.checkBoxSmtpSSLNet.Enabled = false;
                    this.groupBoxNetSMTP.Enabled = false;
                    this.groupBoxMobileSMTP.Enabled = checkBoxEnableEmail.Checked;
                }


                // On GSM, passive FTP depends only on the target's GSM passive flag.
                this.checkBoxFtpPassive.Enabled = _document.Target.OPTION_CLOUD_GSM_FTP_PASV;

                if (radioButtonGSM.Checked)
                    this.checkBoxEnableHttpSSL.Enabled = true;
                else
                    this.checkBoxEnableHttpSSL.Enabled = false;

                // On GSM only the two FTP unsecure labels stay visible; the email, HTTP and MQTT
                // labels are hidden.
                lblEMAILunsecure.Visible = false;
                lblFTPdownUnsecure.Visible = true;
                lblFTPupUnsecure.Visible = true;
                lblHTTPgetUnsecure.Visible = false;
                lblHTTPUnsecure.Visible = false;
                lblMQTTUnsecure.Visible = false;
            }
            else
            {
                // With neither radio selected the unsecure labels keep their previous visibility.
                // Without the no-mobile flag, both SMTP groups follow the email checkbox.
                if (_document.Target.OPTION_CLOUD_NO_MOBILE_SMTP)
                {
                    this.checkBoxEnableEmail.Enabled = true;
                    this.groupBoxNetSMTP.Enabled = checkBoxEnableEmail.Checked;
                    this.groupBoxMobileSMTP.Enabled = false;
                }
                else
                {
                    this.checkBoxEnableEmail.Enabled = true;
                    this.groupBoxNetSMTP.Enabled = checkBoxEnableEmail.Checked;
                    this.groupBoxMobileSMTP.Enabled = checkBoxEnableEmail.Checked;
                }

                this.checkBoxFtpPassive.Enabled = (_document.Target.OPTION_CLOUD_GSM_FTP_PASV || _document.Target.OPTION_CLOUD_NET_FTP_PASV);
            }
        }


        // HTTP [ START ]
        private void appendHttpServer(StringBuilder sb)
        {
            if (sb != null)
            {
                if (this.checkBoxEnableHttpSSL.Checked)
                    sb.Append(System.Uri.UriSchemeHttps);
                else
                    sb.Append(System.Uri.UriSchemeHttp);

                sb.Append("://");

                if (this.textBoxHttpServer.Text != null && this.textBoxHttpServer.Text != String.Empty)
                    sb.Append(this.textBoxHttpServer.Text);
                else
                    sb.Append("<SRV>");


                if (this.numericUpDownHttpPort.Value != 0)
                {
                    sb.Append(":");
                    sb.Append(this.numericUpDownHttpPort.Value.ToString());
                }

                sb.Append("/");
            }
        }


        /// <summary>
        /// Builds the example path below the GET folder. For example, APPNAME on with "app", IMEI
        /// on with no device connected, and RTU on with name "dev" give
        /// "app/&lt;RTU-IMEI&gt;_dev/filename.ext". With none of IMEI, MAC or RTU checked and name
        /// "dev", the result is "dev_filename.ext".
        /// </summary>
        private void appendHttpExampleFilename(StringBuilder sb)
        {
            if (sb != null)
            {
                if (checkBoxHttpPathAPPNAME.Checked && 
                    this.textBoxApplicationName.Text != null && this.textBoxApplicationName.Text != String.Empty)
                {
                    sb.Append(this.textBoxApplicationName.Text);
                    sb.Append("/");
                }

                // IMEI takes precedence over MAC, and RTU alone comes last, so at most one device
                // folder is written. The real IMEI is used only when a device is connected and
                // reports one.
                if (checkBoxHttpPathIMEI.Checked)
                {
                    if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.IMEI_ID != null)
                        sb.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
                    else
                        sb.Append("<RTU-IMEI>");

                    if (checkBoxHttpPathRTU.Checked && 
                        this.textBoxDeviceName.Text != null && this.textBoxDeviceName.Text != String.Empty)
                    {
                        sb.Append("_");
                        sb.Append(this.textBoxDeviceName.Text);
                    }

                    sb.Append("/");
                }
                else if (checkBoxHttpPathMAC.Checked)
                {
                    // The MAC is taken from the device only when it is connected and the value is
                    // present; otherwise the "<RTU-MACID>" placeholder is written.
                    if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.MAC_ID != null)
                        sb.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
                    else
                        sb.Append("<RTU-MACID>");

                    if (checkBoxHttpPathRTU.Checked && 
                        this.textBoxDeviceName.Text != null && this.textBoxDeviceName.Text != String.Empty)
                    {
                        sb.Append("_");
                        sb.Append(this.textBoxDeviceName.Text);
                    }

                    sb.Append("/");
                }
                else if (checkBoxHttpPathRTU.Checked && 
                         this.textBoxDeviceName.Text != null && this.textBoxDeviceName.Text != String.Empty)
                {
                    sb.Append(this.textBoxDeviceName.Text);
                    sb.Append("/");
                }

                // The name becomes a file prefix only when no device folder option is checked. If
                // RTU is checked but the name is empty, neither the folder nor the prefix is
                // written.
                if (!checkBoxHttpPathIMEI.Checked && !checkBoxHttpPathMAC.Checked && !checkBoxHttpPathRTU.Checked &&
                    this.textBoxDeviceName.Text != null && this.textBoxDeviceName.Text != String.Empty)
                {
                        sb.Append(this.textBoxDeviceName.Text);
                        sb.Append("_");
                }

                sb.Append("filename.ext");
            }
        }


        private void updateHttpPostCgiUri()
        {
            // The POST preview needs both the enable checkbox and a non-empty server; otherwise it
            // shows the disabled text. The CGI path loses one leading slash but, unlike the GET
            // path, gets no trailing slash and no example file name.
            if (checkBoxEnableHttpPost.Checked && this.textBoxHttpServer.Text != null && this.textBoxHttpServer.Text != String.Empty)
            {
                StringBuilder sb = new StringBuilder();

                appendHttpServer(sb);

                if (this.textBoxHttpPostCgiPath.Text != null && this.textBoxHttpPostCgiPath.Text != String.Empty)
                {
                    if (this.textBoxHttpPostCgiPath.Text.StartsWith("/"))
                        sb.Append(this.textBoxHttpPostCgiPath.Text.Substring(1));
                    else
                        sb.Append(this.textBoxHttpPostCgiPath.Text);
                }

                this.labelHttpPostCgiUri.Text = sb.ToString();
            }
            else
                this.labelHttpPostCgiUri.Text = Properties.Resources.FunctionDisabled;
        }


        private void updateHttpGetFileUri()
        {
            // Uses the same gate as the POST preview. The file path is given one trailing slash
            // before the example file name, so "dl" gives server + "dl/" + file name.
            if (checkBoxEnableHttpGet.Checked && this.textBoxHttpServer.Text != null && this.textBoxHttpServer.Text != String.Empty)
            {
                StringBuilder sb = new StringBuilder();

                appendHttpServer(sb);

                if (this.textBoxHttpGetFilePath.Text != null && this.textBoxHttpGetFilePath.Text != String.Empty)
                {
                    if (this.textBoxHttpGetFilePath.Text.StartsWith("/"))
                        sb.Append(this.textBoxHttpGetFilePath.Text.Substring(1));
                    else
                        sb.Append(this.textBoxHttpGetFilePath.Text);

                    if (!this.textBoxHttpGetFilePath.Text.EndsWith("/"))
                        sb.Append("/");
                }

                appendHttpExampleFilename(sb);

                this.labelHttpGetUri.Text = sb.ToString();
            }
            else
                this.labelHttpGetUri.Text = Properties.Resources.FunctionDisabled;
        }


        private void checkBoxEnableHttp_CheckedChanged(Object sender, EventArgs e)
        {
            //check is allowed target
            if (checkBoxEnableHttpPost.Checked || checkBoxEnableHttpGet.Checked)
            {
                // This is a warning only, as in the FTP handler; the next block disables the HTTP
                // group when no client option is allowed.
                if (!isAllowedOptionMobileClient() && !isAllowedOptionRemoteClient())
                {
                    MessageBox.Show(Properties.Resources.NoCloudFound,
                                    _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (checkBoxEnableHttpPost.Checked || checkBoxEnableHttpGet.Checked)
            {
                if (isAllowedOptionMobileClient() || isAllowedOptionRemoteClient())
                {
                    // Turning HTTP on with an allowed client unchecks email.
                    this.checkBoxEnableEmail.Checked = false;

                    this.labelHttpPostCgi.Enabled = checkBoxEnableHttpPost.Checked;
                    this.textBoxHttpPostCgiPath.Enabled = checkBoxEnableHttpPost.Checked;
                    this.buttonRefreshPostCgiPath.Enabled = checkBoxEnableHttpPost.Checked;

                    this.labelHttpGet.Enabled = checkBoxEnableHttpGet.Checked;
                    this.textBoxHttpGetFilePath.Enabled = checkBoxEnableHttpGet.Checked;
                    this.buttonRefreshGetFilePath.Enabled = checkBoxEnableHttpGet.Checked;

                    // HTTPS can be chosen only on the GSM link, which matches the rule in the link
                    // radio handler.
                    if (radioButtonGSM.Checked)
                        this.checkBoxEnableHttpSSL.Enabled = true;
                    else
                        this.checkBoxEnableHttpSSL.Enabled = false;

                    this.groupBoxHttpClient.Enabled = true;


                    // A missing device name is filled from the project name through the ASCII
                    // sanitizer, limited to the text box's MaxLength.
                    if (this.textBoxDeviceName.Text == null)
                        this.textBoxDeviceName.Text = DataHelper.SafeDeviceNameASCII(_document.ProjectName,
                                                                                     this.textBoxDeviceName.MaxLength);
                }
                else
                {
                    this.groupBoxHttpClient.Enabled = false;
                }
            }
            else
            {
                this.groupBoxHttpClient.Enabled = false;
            }

            // Both previews are rebuilt last, so they reflect the enable state set above.
            updateHttpPostCgiUri();
            updateHttpGetFileUri();
        }


        // HTTP authentication functions
        private void checkBoxHttpAuth_CheckedChanged(Object sender, EventArgs e)
        {
            // The HTTP credential fields and their labels are enabled only while HTTP
            // authentication is checked.
            if (((CheckBox)sender).Checked == true )
            {
                this.labelHttpPass.Enabled = true;
                this.labelHttpUser.Enabled = true;
                this.textBoxHttpPass.Enabled = true;
                this.textBoxHttpUser.Enabled = true;
            }
            else
            {
                this.labelHttpPass.Enabled = false;
                this.labelHttpUser.Enabled = false;
                this.textBoxHttpPass.Enabled = false;
                this.textBoxHttpUser.Enabled = false;
            }
        }


        //HTTP GET [ START ]
        private void checkBoxHttpPathAPPNAME_CheckedChanged(Object sender, EventArgs e)
        {
            // Checking this option with an empty application name reverts it; the revert raises
            // this handler again with Checked false.
            CheckBox cb = (CheckBox)sender;

            if (cb.Checked)
            {
                if (this.textBoxApplicationName.Text == null || this.textBoxApplicationName.Text == String.Empty)
                {
                    cb.Checked = false;
                }
            }

            updateHttpGetFileUri();
        }


        private void checkBoxHttpPathIMEI_CheckedChanged(Object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                // The HTTP warning label is visible while no device is connected.
                labelWarningHttp.Visible = !WorkspaceManager.SerialComm.IsDeviceConnected;

                // The IMEI and MAC path options are mutually exclusive. Unchecking MAC raises its
                // handler, which then only refreshes the GET preview.
                this.checkBoxHttpPathMAC.Checked = false;

                // The user is warned when GSM is off in the admin settings, but the option stays
                // checked.
                if (!_document.AdminSettings.Gsm.IsEnabled)
                {
                    MessageBox.Show(Properties.Resources.NoGprsFound,
                                    _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            updateHttpGetFileUri();
        }


        private void checkBoxHttpPathMAC_CheckedChanged(Object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                labelWarningHttp.Visible = !WorkspaceManager.SerialComm.IsDeviceConnected;

                // Checking MAC unchecks IMEI, and the warning below does not revert MAC.
                this.checkBoxHttpPathIMEI.Checked = false;

                if (!isAllowedOptionRemoteClient())
                {
                    MessageBox.Show(Properties.Resources.NoEthFound,
                                    _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            updateHttpGetFileUri();
        }


        private void checkBoxHttpPathRTU_CheckedChanged(Object sender, EventArgs e)
        {
            // Checking this option with an empty device name reverts the check.
            CheckBox cb = (CheckBox)sender;

            if (cb.Checked)
            {
                if (this.textBoxDeviceName.Text == null || this.textBoxDeviceName.Text == String.Empty)
                {
                    cb.Checked = false;
                }
            }

            updateHttpGetFileUri();
        }
        //HTTP GET [ END ]


        // HTTP properties sender functions
        private void textBoxHttpServer_Leave(Object sender, EventArgs e)
        {
            // The server is part of both HTTP previews and decides whether they show a URI at all.
            updateHttpPostCgiUri();
            updateHttpGetFileUri();
        }


        private void checkBoxEnableHttpSSL_CheckedChanged(Object sender, EventArgs e)
        {
            // Turning HTTPS on always sets the port to 443 and allows the TLS certificate option
            // only if the target supports TLS mode. Turning it off resets 443 to 80 and keeps any
            // other port. A port change raises ValueChanged, which also refreshes the previews, so
            // they can be rebuilt twice.
            if (checkBoxEnableHttpSSL.Checked)
            {
                this.checkBoxEnableHttpTLSCertificate.Enabled = _document.Target.OPTION_CLOUD_TLS_MODE;
                this.numericUpDownHttpPort.Value = 443;
            }
            else
            {
                this.checkBoxEnableHttpTLSCertificate.Enabled = false;
                if (this.numericUpDownHttpPort.Value == 443)
                    this.numericUpDownHttpPort.Value = 80;
            }

            updateHttpPostCgiUri();
            updateHttpGetFileUri();
        }


        private void numericUpDownHttpPort_ValueChanged(Object sender, EventArgs e)
        {
            updateHttpPostCgiUri();
            updateHttpGetFileUri();
        }



        private void textBoxHttpPostPath_Leave(Object sender, EventArgs e)
        {
            updateHttpPostCgiUri();
        }

        private void textBoxHttpGetPath_Leave(Object sender, EventArgs e)
        {
            updateHttpGetFileUri();
        }


        // HTTP refresh button functions
        private void buttonRefreshGetFilePath_Click(Object sender, EventArgs e) 
        {
            updateHttpGetFileUri();
        }

        private void buttonRefreshPostCgiPath_Click(Object sender, EventArgs e) 
        {
            updateHttpPostCgiUri();
        }
        // HTTP [ END ]


        // MQTT functions
        private void radioButtonMqtt_CheckedChanged(Object sender, EventArgs e)
        {
            // MQTT SSL is locked over ETH. On the other link it needs both the mobile-client
            // option and the target's GSM MQTT SSL flag.
            if (radioButtonMqttETH.Checked)
            {
                this.checkBoxEnableMqttSSL.Enabled = false;
                lblMQTT_PPP_Unsecure.Visible = true;
            }
            else
            {
                this.checkBoxEnableMqttSSL.Enabled = isAllowedOptionMobileClient() && _document.Target.OPTION_CLOUD_GSM_MQTT_SSL;
                lblMQTT_PPP_Unsecure.Visible = false;
            }
        }

        private void checkBoxEnableMqtt_CheckedChanged(Object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                // Enabling MQTT unchecks email, as enabling HTTP does.
                this.checkBoxEnableEmail.Checked = false;

                this.groupBoxMqttClient.Enabled = true;
            }
            else
            {
                this.groupBoxMqttClient.Enabled = false;
            }
        }


        // MQTT authentication functions
        private void checkBoxMqttAuth_CheckedChanged(Object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == true )
            {
                this.labelMqttPass.Enabled = true;
                this.labelMqttUser.Enabled = true;
                this.textBoxMqttPass.Enabled = true;
                this.textBoxMqttUser.Enabled = true;
            }
            else
            {
                this.labelMqttPass.Enabled = false;
                this.labelMqttUser.Enabled = false;
                this.textBoxMqttPass.Enabled = false;
                this.textBoxMqttUser.Enabled = false;
            }
        }


        // settings functions
        private void checkBoxMqttCloudbox_CheckedChanged(Object sender, EventArgs e)
        {
            // The settings button can be used only while this option is unchecked.
            if (((CheckBox)sender).Checked)
                this.buttonMqttSettings.Enabled = false;
            else
                this.buttonMqttSettings.Enabled = true;
        }


        // QOS functions
        private void checkBoxMqttQos1_CheckedChanged(Object sender, EventArgs e)
        {
        }


        // retain functions
        private void checkBoxMqttRetain_CheckedChanged(Object sender, EventArgs e)
        {
        }


        // properties sender functions
        private void numericUpDownMqttPort_ValueChanged(Object sender, EventArgs e)
        {
        }

        private void checkBoxEnableMqttSSL_CheckedChanged(Object sender, EventArgs e)
        {
            // The port is swapped only between the standard defaults: 1883 becomes 8883 when SSL
            // is turned on and goes back when SSL is turned off. A custom port such as 1884 is
            // left alone.
            if (checkBoxEnableMqttSSL.Checked)
            {
                // The TLS certificate option is available only when the target supports TLS mode.
                this.checkBoxEnableMqttTLSCertificate.Enabled = _document.Target.OPTION_CLOUD_TLS_MODE;

                if (this.numericUpDownMqttPort.Value == 1883)
                    this.numericUpDownMqttPort.Value = 8883;
            }
            else
            {
                this.checkBoxEnableMqttTLSCertificate.Enabled = false;
                if (this.numericUpDownMqttPort.Value == 8883)
                    this.numericUpDownMqttPort.Value = 1883;
            }
        }



        // settings functions
        private void buttonMqttSettings_Click(Object sender, EventArgs e)
        {
            // Opens the MQTT settings window with the document and the current QoS 1 state.
            WorkspaceManager.Windows.ShowMqttSettingsForm(_document, checkBoxMqttQos1.Checked);
        }



        //debug auxiliary functions
        private void comboBoxDebugHttpServer_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Debug presets for the HTTP client. Each case unchecks Cloudbox, IMEI, MAC and
            // APPNAME, checks RTU, enables POST and GET, and fills the server, port and paths. An
            // index outside 0 to 3 matches no case but still sets the application and device names
            // below.
            ComboBox cb = (ComboBox)sender;

            if (cb.SelectedIndex >= 0)
            {
                switch (cb.SelectedIndex)
                {
                    case 0://http no ssl tls and cert
                        {
                            checkBoxHttpCloudbox.Checked = false;
                            checkBoxHttpPathIMEI.Checked = false;
                            checkBoxHttpPathMAC.Checked = false;
                            checkBoxHttpPathAPPNAME.Checked = false;
                            // This check runs before the device name is set at the end, so if the
                            // name is empty at this point, the RTU handler reverts it.
                            checkBoxHttpPathRTU.Checked = true;
                            //checkboxes
                            checkBoxEnableHttpPost.Checked = true;
                            checkBoxEnableHttpGet.Checked = true;
                            // Preset 0 forces plain HTTP; its handler then resets port 443 to 80
                            // before the port is set explicitly.
                            checkBoxEnableHttpSSL.Checked = false;
                            checkBoxEnableHttpTLSCertificate.Checked = false;
                            //textboxes
                            textBoxHttpServer.Text = "lab.example";
                            numericUpDownHttpPort.Value = 80;
                            textBoxHttpPostCgiPath.Text = "ut/collector_ok.php";
                            textBoxHttpGetFilePath.Text = "ut/download";
                        }
                        break;
                    case 1://http ssl no tls and cert
                        {
                            checkBoxHttpCloudbox.Checked = false;
                            checkBoxHttpPathIMEI.Checked = false;
                            checkBoxHttpPathMAC.Checked = false;
                            checkBoxHttpPathAPPNAME.Checked = false;
                            checkBoxHttpPathRTU.Checked = true;
                            //checkboxes
                            checkBoxEnableHttpPost.Checked = true;
                            checkBoxEnableHttpGet.Checked = true;
                            // These settings are guarded because HTTPS is enabled only on the GSM
                            // link; on other links the preset keeps the current SSL state and
                            // port.
                            if (checkBoxEnableHttpSSL.Enabled) checkBoxEnableHttpSSL.Checked = true;
                            if (checkBoxEnableHttpSSL.Enabled) checkBoxEnableHttpTLSCertificate.Checked = false;
                            //textboxes
                            textBoxHttpServer.Text = "lab.example";
                            if (checkBoxEnableHttpSSL.Enabled) numericUpDownHttpPort.Value = 443;
                            textBoxHttpPostCgiPath.Text = "ut/collector_ok.php";
                            textBoxHttpGetFilePath.Text = "ut/download";
                        }
                        break;
                    case 2://http ssl and tls and cert
                        {
                            checkBoxHttpCloudbox.Checked = false;
                            checkBoxHttpPathIMEI.Checked = false;
                            checkBoxHttpPathMAC.Checked = false;
                            checkBoxHttpPathAPPNAME.Checked = false;
                            checkBoxHttpPathRTU.Checked = true;
                            //checkboxes
                            checkBoxEnableHttpPost.Checked = true;
                            checkBoxEnableHttpGet.Checked = true;
                            if (checkBoxEnableHttpSSL.Enabled) checkBoxEnableHttpSSL.Checked = true;
                            // Preset 2 also checks the TLS certificate option, but only when SSL
                            // is enabled.
                            if (checkBoxEnableHttpSSL.Enabled) checkBoxEnableHttpTLSCertificate.Checked = true;
                            //textboxes
                            textBoxHttpServer.Text = "lab.example";
                            if (checkBoxEnableHttpSSL.Enabled) numericUpDownHttpPort.Value = 443;
                            textBoxHttpPostCgiPath.Text = "ut/collector_ok.php";
                            textBoxHttpGetFilePath.Text = "ut/download";
                        }
                        break;
                    case 3://http ssl and no tls and cert
                        {
                            checkBoxHttpCloudbox.Checked = false;
                            checkBoxHttpPathIMEI.Checked = false;
                            checkBoxHttpPathMAC.Checked = false;
                            checkBoxHttpPathAPPNAME.Checked = false;
                            checkBoxHttpPathRTU.Checked = true;
                            //checkboxes
                            checkBoxEnableHttpPost.Checked = true;
                            checkBoxEnableHttpGet.Checked = true;
                            if (checkBoxEnableHttpSSL.Enabled) checkBoxEnableHttpSSL.Checked = true;
                            if (checkBoxEnableHttpSSL.Enabled) checkBoxEnableHttpTLSCertificate.Checked = false;
                            //textboxes
                            textBoxHttpServer.Text = "test.example";
                            if (checkBoxEnableHttpSSL.Enabled) numericUpDownHttpPort.Value = 443;
                            textBoxHttpPostCgiPath.Text = "ut/collector_ok.php";
                            textBoxHttpGetFilePath.Text = "ut/download";
                        }
                        break;
                }

                //update textbox according to device
                if (checkBoxEnableHttpSSL.Checked)
                {
                    if (radioButtonGSM.Checked)
                    {
                        if(checkBoxEnableHttpSSL.Enabled)
                            textBoxApplicationName.Text = "ut_gsm_https";
                    }
                    else // GSM_ETH NET_ETH
                        textBoxApplicationName.Text = "ut_net_https";
                }
                else
                {
                    if (radioButtonGSM.Checked)
                        textBoxApplicationName.Text = "ut_gsm_http";
                    else if (radioButtonPPP.Checked)
                        textBoxApplicationName.Text = "ut_ppp_http";
                    else // NET_ETH
                        textBoxApplicationName.Text = "ut_net_http";
                }
                // The device name is set after all the checkboxes, so the handlers that ran above
                // saw the previous name.
                textBoxDeviceName.Text = "utdev";
            }
        }

    }
}
