/*
 * A settings dialog for a project's cloud connection: network link choice, e-mail (SMTP), FTP
 * client and HTTP post. The constructor copies the project's AdminModel.Cloud values into the
 * controls through readData. Setting checkboxes and radio buttons there fires the same
 * CheckedChanged handlers a user would, and those handlers enable, disable or clear one another's
 * controls. Apply runs validateForm, and only if every check passes does writeData copy the
 * controls back into the model and close the form. Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;

using BraroVan.Properties;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class CloudDataForm : Form
    {
        #region Private Properties
        /// <summary>
        /// Project whose AdminModel is read and written. It is set once in the constructor, used by
        /// every handler and cleared when the form closes.
        /// </summary>
        private ProjectManager _project;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Tab selects the starting page by its index in the tab control: 0 General, 1 SMTP, 2 FTP,
        /// 3 HTTP, following the order the pages were added.
        /// </summary>
        public CloudDataForm(ProjectManager project, int Tab = 0)
        {
            // Must run first, because readData and the handlers it triggers work on the controls
            // created here.
            InitializeComponent();

            _project = project;

            // When there is no project or model, the controls keep their designer defaults, for
            // example a 1000 KByte transfer size and port 25 for both SMTP servers.
            if (_project != null && _project.AdminModel != null)
                readData();

            tabControlOptions.SelectedIndex = Tab;
            // Easy projects hide the tab headers, so the user sees only the page chosen by Tab.
            tabControlOptions.HeaderVisible = !_project.IsEasyProject;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Closes without calling writeData, so the model keeps its previous values.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// If validation fails, the form stays open and the error icons set by validateForm mark
        /// the fields that need fixing.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (validateForm())
            {
                if (_project != null && _project.AdminModel != null)
                {
                    _project.IsModified = true;
                    // Runs before writeData, while the model still holds the old values. The
                    // command text is the edit-configuration resource string followed by the cloud
                    // label.
                    _project.DoCommand(Resources.EditConfiguration + " " + _project.AdminModel.Cloud.Data.Label);

                    writeData();
                    // Refreshes the menu state after the model change.
                    _project.WindowManager.UpdateMenuState();
                }

                // Reached whenever validation passes, even with no project, so Apply then behaves
                // like Cancel.
                Close();
            }
        }
        /// <summary>
        /// Copies the model into the controls. The order matters because each assignment can fire a
        /// handler that reads controls set earlier. The radio buttons are set before the e-mail
        /// checkbox, and the device name before the RTU folder checkbox.
        /// </summary>
        private void readData()
        {
            textBoxLabel.Text = _project.AdminModel.Cloud.Data.Label;
            this.Text = _project.AdminModel.Cloud.Data.Label + " " + _project.AdminModel.Cloud.Data.ShortDescription;

            #region General

            // With both links enabled, the saved Cloud flags pick the radio button. With Eth off
            // the result is GSM only, with Gsm off it is ETH only, and with both on it is Backup.
            if (_project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Eth.IsEnabled)
            {
                if (!_project.AdminModel.Cloud.IsEthEnabled)
                    radioButtonGSM.Checked = true;
                else if (!_project.AdminModel.Cloud.IsGsmEnabled)
                    radioButtonETH.Checked = true;
                else
                    radioButtonBackup.Checked = true;
            }
            else
            if (_project.AdminModel.Gsm.IsEnabled && !_project.AdminModel.Eth.IsEnabled)
            {
                // With only one link available, that option is forced on and the other two radio
                // buttons are locked.
                radioButtonGSM.Checked = true;
                radioButtonETH.Enabled = false;
                radioButtonBackup.Enabled = false;
            }
            else
            if (!_project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Eth.IsEnabled)
            {
                radioButtonETH.Checked = true;
                radioButtonGSM.Enabled = false;
                radioButtonBackup.Enabled = false;
            }

            // A zero size is not loaded, so the designer default of 1000 stays. The control
            // accepts values from 0 to 65535.
            if (_project.AdminModel.Cloud.TransferMaxSize > 0)
            {
                numericUpDownTransferSize.Value = _project.AdminModel.Cloud.TransferMaxSize;
            }
            textBoxTransferFolder.Text = _project.AdminModel.Cloud.TransferPath;

            #endregion
            #region SMTP

            // E-mail counts as enabled if either the Ethernet or the mobile SMTP client is.
            // Setting it fires checkBoxEnableEmail_CheckedChanged, which enables the sender field
            // and server groups to match the radio buttons already set.
            checkBoxEnableEmail.Checked = _project.AdminModel.Cloud.IsSMTPClientRemoteEnabled || _project.AdminModel.Cloud.IsSMTPClientMobileEnabled;

            textBoxDeviceName.Text = _project.AdminModel.Cloud.DeviceName;
            textBoxEmailSender.Text = _project.AdminModel.Cloud.Sender;

            checkBoxSmtpSslEth.Checked = _project.AdminModel.Cloud.IsSMTPClientRemoteSSLEnabled;
            // Setting this fires checkBoxSmtpAuthEth_CheckedChanged, which enables the user and
            // password fields only when authentication is on.
            checkBoxSmtpAuthEth.Checked = _project.AdminModel.Cloud.IsSMTPClientRemoteAuthEnabled;
            // As with the transfer size, a zero port leaves the designer default in place.
            if (_project.AdminModel.Cloud.SMTPClientRemoteServerPort > 0)
            {
                numericUpDownPortSmtpEth.Value = _project.AdminModel.Cloud.SMTPClientRemoteServerPort;
            }
            textBoxSmtpServerRemote.Text = _project.AdminModel.Cloud.SMTPClientRemoteServerAddress;
            textBoxSmtpPassEth.Text = _project.AdminModel.Cloud.SMTPClientRemoteServerPass;
            textBoxSmtpUserEth.Text = _project.AdminModel.Cloud.SMTPClientRemoteServerUser;

            checkBoxSmtpSslMobile.Checked = _project.AdminModel.Cloud.IsSMTPClientMobileSSLEnabled;
            // Fires checkBoxSmtpAuthGsm_CheckedChanged, the mobile counterpart of the Ethernet
            // handler above.
            checkBoxSmtpAuthMobile.Checked = _project.AdminModel.Cloud.IsSMTPClientMobileAuthEnabled;
            if (_project.AdminModel.Cloud.SMTPClientMobileServerPort > 0)
            {
                numericUpDownPortSmtpMobile.Value = _project.AdminModel.Cloud.SMTPClientMobileServerPort;
            }
            textBoxSmtpServerMobile.Text = _project.AdminModel.Cloud.SMTPClientMobileServerAddress;
            textBoxSmtpUserMobile.Text = _project.AdminModel.Cloud.SMTPClientMobileServerUser;
            textBoxSmtpPassMobile.Text = _project.AdminModel.Cloud.SMTPClientMobileServerPass;


            #endregion
            #region FTP

            // Upload and download show as checked only while the overall FTP client flag is also
            // set. If writeData cleared that flag because the address was empty, both boxes load
            // unchecked even though their own flags were saved as true.
            checkBoxEnableFtpUpload.Checked = _project.AdminModel.Cloud.IsFTPClientEnabled && _project.AdminModel.Cloud.IsFTPClientUploadEnabled;
            checkBoxEnableFtpDownload.Checked = _project.AdminModel.Cloud.IsFTPClientEnabled && _project.AdminModel.Cloud.IsFTPClientDownloadEnabled;

            if (_project.AdminModel.Cloud.FTPClientRemoteServerPort > 0)
                numericUpDownFtpPort.Value = _project.AdminModel.Cloud.FTPClientRemoteServerPort;

            checkBoxFtpAuth.Checked = _project.AdminModel.Cloud.IsFTPClientAuthEnabled;
            textBoxFtpAddress.Text = _project.AdminModel.Cloud.FTPClientRemoteServerAddress;
            textBoxFtpUser.Text = _project.AdminModel.Cloud.FTPClientRemoteServerUser;
            textBoxFtpPass.Text = _project.AdminModel.Cloud.FTPClientRemoteServerPass;
            textBoxFtpUploadFolder.Text = _project.AdminModel.Cloud.FTPUploadPath;
            textBoxFtpDownloadFolder.Text = _project.AdminModel.Cloud.FTPDownloadPath;
            // IMEI is set before MAC. If both flags are saved as true, checking MAC unchecks IMEI
            // through checkBoxFolderMAC_CheckedChanged, so MAC is the one that stays checked.
            checkBoxFolderIMEI.Checked = _project.AdminModel.Cloud.IsFTPClientFolderIMEI;
            checkBoxFolderMAC.Checked = _project.AdminModel.Cloud.IsFTPClientFolderMAC;
            // If the device name loaded above is empty, checkBoxFolderRTU_CheckedChanged unchecks
            // this box straight away.
            checkBoxFolderRTU.Checked = _project.AdminModel.Cloud.IsFTPClientFolderRTU;


            #endregion
            #region HTTP

            // Set after the e-mail and FTP boxes. When this box is checked, its handler clears
            // e-mail and FTP upload, so a model with all three enabled loads with only HTTP and
            // FTP download still checked.
            checkBoxEnableHttp.Checked = _project.AdminModel.Cloud.IsHTTPClientEnabled;
            checkBoxEnableHttpSSL.Checked = _project.AdminModel.Cloud.IsHTTPClientSSLEnabled;
            textBoxHttpServer.Text = _project.AdminModel.Cloud.HTTPClientRemoteServerAddress;

            #endregion

            // Same rule used throughout: GSM is usable only with both Gsm.IsEnabled and
            // Gsm.IsAPNEnabled, and Ethernet only with Eth.IsEnabled. The warning appears when
            // neither is usable.
            if ((_project.AdminModel.Gsm.IsEnabled == false || _project.AdminModel.Gsm.IsAPNEnabled == false) &&
                _project.AdminModel.Eth.IsEnabled == false)
            {
                MessageBox.Show(Resources.NoCloudFound, _project.DocumentName,
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Fills the path previews from the final checkbox state, after the handlers above have
            // settled.
            UpdateFoldersPreview();
        }
        /// <summary>
        /// Runs every check without stopping early, so all invalid fields get an error icon at
        /// once. Each check either sets its field's message or clears it with an empty string. Each
        /// failing check also selects a tab, so the tab of the last failure in this order is the
        /// one left showing.
        /// </summary>
        private bool validateForm()
        {
            #region General
            bool valid = true;


            // The device name is always checked, whether or not any service is enabled.
            if (DataHelper.IsValidDeviceName(textBoxDeviceName.Text) == false)
            {
                errorProviderValidate.SetError(textBoxDeviceName, Resources.StringXmlSafeError);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxDeviceName, string.Empty);

            if (DataHelper.IsValidFolderName(textBoxTransferFolder.Text) == false)
            {
                errorProviderValidate.SetError(textBoxTransferFolder, Resources.InvalidFolderName);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxTransferFolder, string.Empty);

            #endregion
            #region SMTP


            // The sender address must be valid only while e-mail is enabled. This branch selects
            // index 0, the General tab.
            if (checkBoxEnableEmail.Checked && DataHelper.IsValidEmailAddress(textBoxEmailSender.Text) == false)
            {
                tabControlOptions.SelectedIndex = 0;
                errorProviderValidate.SetError(textBoxEmailSender, Resources.InvalidEmailAddress);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxEmailSender, string.Empty);

            // The Ethernet SMTP server is checked only when e-mail is on and both the saved Cloud
            // flag and the Eth link are enabled. Cloud.IsEthEnabled comes from the model, not from
            // the radio button currently selected.
            if (checkBoxEnableEmail.Checked && _project.AdminModel.Cloud.IsEthEnabled && _project.AdminModel.Eth.IsEnabled &&
                DataHelper.IsValidURL(textBoxSmtpServerRemote.Text, false) == false)
            {
                tabControlOptions.SelectedIndex = 1;
                errorProviderValidate.SetError(textBoxSmtpServerRemote, Resources.InvalidURLAddress);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxSmtpServerRemote, string.Empty);

            // Credential fields are checked for XML-safe text even when the feature using them is
            // off, so leftover text can still block Apply.
            if (DataHelper.IsSafeXMLString(textBoxSmtpPassEth.Text) == false)
            {
                tabControlOptions.SelectedIndex = 1;
                errorProviderValidate.SetError(textBoxSmtpPassEth, Resources.StringXmlSafeError);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxSmtpPassEth, string.Empty);

            if (DataHelper.IsSafeXMLString(textBoxSmtpUserEth.Text) == false)
            {
                tabControlOptions.SelectedIndex = 1;
                errorProviderValidate.SetError(textBoxSmtpUserEth, Resources.StringXmlSafeError);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxSmtpUserEth, string.Empty);

            // The mobile server is checked only when e-mail is on, the Cloud GSM flag is set and
            // the GSM link with APN is usable.
            if (checkBoxEnableEmail.Checked && _project.AdminModel.Cloud.IsGsmEnabled && _project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Gsm.IsAPNEnabled &&
                DataHelper.IsValidURL(textBoxSmtpServerMobile.Text, false) == false)
            {
                tabControlOptions.SelectedIndex = 1;
                errorProviderValidate.SetError(textBoxSmtpServerMobile, Resources.InvalidURLAddress);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxSmtpServerMobile, string.Empty);


            if (DataHelper.IsSafeXMLString(textBoxSmtpPassMobile.Text) == false)
            {
                tabControlOptions.SelectedIndex = 1;
                errorProviderValidate.SetError(textBoxSmtpPassMobile, Resources.StringXmlSafeError);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxSmtpPassMobile, string.Empty);

            if (DataHelper.IsSafeXMLString(textBoxSmtpUserMobile.Text) == false)
            {
                tabControlOptions.SelectedIndex = 1;
                errorProviderValidate.SetError(textBoxSmtpUserMobile, Resources.StringXmlSafeError);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxSmtpUserMobile, string.Empty);

            #endregion
            #region FTP


            // The FTP address needs a valid URL only if upload or download is checked and Ethernet
            // is enabled both on the link and in the Cloud flags.
            if ((checkBoxEnableFtpUpload.Checked || checkBoxEnableFtpDownload.Checked) && _project.AdminModel.Eth.IsEnabled && _project.AdminModel.Cloud.IsEthEnabled &&
                DataHelper.IsValidURL(textBoxFtpAddress.Text, false) == false)
            {
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(textBoxFtpAddress, Resources.InvalidURLAddress);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxFtpAddress, string.Empty);

            if (DataHelper.IsSafeXMLString(textBoxFtpPass.Text) == false)
            {
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(textBoxFtpPass, Resources.StringXmlSafeError);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxFtpPass, string.Empty);

            if (DataHelper.IsSafeXMLString(textBoxFtpUser.Text) == false)
            {
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(textBoxFtpUser, Resources.StringXmlSafeError);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxFtpUser, string.Empty);


            // Folder names get only the XML-safety check here, not the stricter folder-name check
            // used for the transfer folder.
            if (DataHelper.IsSafeXMLString(textBoxFtpUploadFolder.Text) == false)
            {
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(textBoxFtpUploadFolder, Resources.StringXmlSafeError);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxFtpUploadFolder, string.Empty);

            if (DataHelper.IsSafeXMLString(textBoxFtpDownloadFolder.Text) == false)
            {
                tabControlOptions.SelectedIndex = 2;
                errorProviderValidate.SetError(textBoxFtpDownloadFolder, Resources.StringXmlSafeError);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxFtpDownloadFolder, string.Empty);

            #endregion
            #region HTTP

            // The HTTP server is the only URL checked with true as the second argument.
            if (checkBoxEnableHttp.Checked && DataHelper.IsValidURL(textBoxHttpServer.Text, true) == false)
            {
                tabControlOptions.SelectedIndex = 3;
                errorProviderValidate.SetError(textBoxHttpServer, Resources.InvalidURLAddress);
                valid = false;
            }
            else
                errorProviderValidate.SetError(textBoxHttpServer, string.Empty);

            #endregion

            return valid;
        }
        /// <summary>
        /// Copies the controls into the model. The General region must run first, because the SMTP
        /// and FTP enable flags below read the Cloud.IsEthEnabled and IsGsmEnabled values it
        /// writes.
        /// </summary>
        private void writeData()
        {
            #region General

            _project.AdminModel.Cloud.DeviceName = textBoxDeviceName.Text;
            _project.AdminModel.Cloud.Sender = textBoxEmailSender.Text;

            // Backup, the remaining case, enables both links.
            if (radioButtonETH.Checked)
            {
                _project.AdminModel.Cloud.IsEthEnabled = true;
                _project.AdminModel.Cloud.IsGsmEnabled = false;
            }
            else
                if (radioButtonGSM.Checked)
                {
                    _project.AdminModel.Cloud.IsEthEnabled = false;
                    _project.AdminModel.Cloud.IsGsmEnabled = true;
                }
                else
                {
                    _project.AdminModel.Cloud.IsEthEnabled = true;
                    _project.AdminModel.Cloud.IsGsmEnabled = true;
                }

            // The control holds whole numbers between 0 and 65535, so the cast to uint keeps the
            // value as entered.
            _project.AdminModel.Cloud.TransferMaxSize = (uint)numericUpDownTransferSize.Value;
            _project.AdminModel.Cloud.TransferPath = textBoxTransferFolder.Text;
            #endregion
            #region Smtp


            // An empty server address turns off every remote SMTP flag, including
            // Eth.IsSMTPClientEnabled, whatever the e-mail checkbox says. The address and other
            // settings below are still saved.
            if (textBoxSmtpServerRemote.Text != null && textBoxSmtpServerRemote.Text != string.Empty)
            {
                // All four flags share one condition: e-mail checked, the Ethernet radio option
                // chosen (ETH or Backup) and the Eth link enabled.
                _project.AdminModel.Eth.IsSMTPClientEnabled = checkBoxEnableEmail.Checked && _project.AdminModel.Cloud.IsEthEnabled && _project.AdminModel.Eth.IsEnabled;
                _project.AdminModel.Cloud.IsSMTPClientRemoteEnabled = checkBoxEnableEmail.Checked && _project.AdminModel.Cloud.IsEthEnabled && _project.AdminModel.Eth.IsEnabled;
                _project.AdminModel.Cloud.IsSMTPClientRemoteMessageEnabled = checkBoxEnableEmail.Checked && _project.AdminModel.Cloud.IsEthEnabled && _project.AdminModel.Eth.IsEnabled;
                _project.AdminModel.Cloud.IsSMTPClientRemoteReportEnabled = checkBoxEnableEmail.Checked && _project.AdminModel.Cloud.IsEthEnabled && _project.AdminModel.Eth.IsEnabled;
            }
            else
            {
                _project.AdminModel.Eth.IsSMTPClientEnabled = false;
                _project.AdminModel.Cloud.IsSMTPClientRemoteEnabled = false;
                _project.AdminModel.Cloud.IsSMTPClientRemoteMessageEnabled = false;
                _project.AdminModel.Cloud.IsSMTPClientRemoteReportEnabled = false;
            }
            _project.AdminModel.Cloud.IsSMTPClientRemoteSSLEnabled = checkBoxSmtpSslEth.Checked;
            _project.AdminModel.Cloud.IsSMTPClientRemoteAuthEnabled = checkBoxSmtpAuthEth.Checked;
            // The port is stored straight from the control's decimal value, including when the
            // remote client is disabled.
            _project.AdminModel.Cloud.SMTPClientRemoteServerPort = numericUpDownPortSmtpEth.Value;
            _project.AdminModel.Cloud.SMTPClientRemoteServerAddress = textBoxSmtpServerRemote.Text;
            _project.AdminModel.Cloud.SMTPClientRemoteServerUser = textBoxSmtpUserEth.Text;
            _project.AdminModel.Cloud.SMTPClientRemoteServerPass = textBoxSmtpPassEth.Text;



            // Mobile counterpart of the block above. It also requires Gsm.IsAPNEnabled but, unlike
            // the Ethernet block, writes no Gsm-side client flag.
            if (textBoxSmtpServerMobile.Text != null && textBoxSmtpServerMobile.Text != String.Empty)
            {
                _project.AdminModel.Cloud.IsSMTPClientMobileEnabled = checkBoxEnableEmail.Checked && _project.AdminModel.Cloud.IsGsmEnabled && _project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Gsm.IsAPNEnabled;
                _project.AdminModel.Cloud.IsSMTPClientMobileMessageEnabled = checkBoxEnableEmail.Checked && _project.AdminModel.Cloud.IsGsmEnabled && _project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Gsm.IsAPNEnabled;
                _project.AdminModel.Cloud.IsSMTPClientMobileReportEnabled = checkBoxEnableEmail.Checked && _project.AdminModel.Cloud.IsGsmEnabled && _project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Gsm.IsAPNEnabled;
            }
            else
            {
                _project.AdminModel.Cloud.IsSMTPClientMobileEnabled = false;
                _project.AdminModel.Cloud.IsSMTPClientMobileMessageEnabled = false;
                _project.AdminModel.Cloud.IsSMTPClientMobileReportEnabled = false;
            }

            _project.AdminModel.Cloud.IsSMTPClientMobileSSLEnabled = checkBoxSmtpSslMobile.Checked;
            _project.AdminModel.Cloud.IsSMTPClientMobileAuthEnabled = checkBoxSmtpAuthMobile.Checked;
            _project.AdminModel.Cloud.SMTPClientMobileServerPort = numericUpDownPortSmtpMobile.Value;
            _project.AdminModel.Cloud.SMTPClientMobileServerAddress = textBoxSmtpServerMobile.Text;
            _project.AdminModel.Cloud.SMTPClientMobileServerUser = textBoxSmtpUserMobile.Text;
            _project.AdminModel.Cloud.SMTPClientMobileServerPass = textBoxSmtpPassMobile.Text;

            #endregion
            #region FTP


            // An empty FTP address turns off both enable flags. The upload and download flags
            // saved further down stay as checked, and readData hides them behind this flag.
            if (textBoxFtpAddress.Text != null && textBoxFtpAddress.Text != string.Empty)
            {
                // The Eth-side flag needs the Ethernet link and the Cloud Ethernet flag. The
                // Cloud-side flag depends on AdminModel.IsCloudEnabled().
                _project.AdminModel.Eth.IsFTPClientEnabled = (checkBoxEnableFtpUpload.Checked || checkBoxEnableFtpDownload.Checked) && _project.AdminModel.Eth.IsEnabled && _project.AdminModel.Cloud.IsEthEnabled;
                _project.AdminModel.Cloud.IsFTPClientEnabled = (checkBoxEnableFtpUpload.Checked || checkBoxEnableFtpDownload.Checked) && _project.AdminModel.IsCloudEnabled();
            }
            else
            {
                _project.AdminModel.Eth.IsFTPClientEnabled = false;
                _project.AdminModel.Cloud.IsFTPClientEnabled = false;
            }

            _project.AdminModel.Cloud.IsFTPClientAuthEnabled = checkBoxFtpAuth.Checked;
            _project.AdminModel.Cloud.FTPClientRemoteServerPort = numericUpDownFtpPort.Value;
            _project.AdminModel.Cloud.FTPClientRemoteServerAddress = textBoxFtpAddress.Text;
            _project.AdminModel.Cloud.FTPClientRemoteServerUser = textBoxFtpUser.Text;
            _project.AdminModel.Cloud.FTPClientRemoteServerPass = textBoxFtpPass.Text;

            _project.AdminModel.Cloud.IsFTPClientUploadEnabled = checkBoxEnableFtpUpload.Checked;
            _project.AdminModel.Cloud.FTPUploadPath = textBoxFtpUploadFolder.Text;

            _project.AdminModel.Cloud.IsFTPClientDownloadEnabled = checkBoxEnableFtpDownload.Checked;
            _project.AdminModel.Cloud.FTPDownloadPath = textBoxFtpDownloadFolder.Text;

            _project.AdminModel.Cloud.IsFTPClientFolderIMEI = checkBoxFolderIMEI.Checked;
            _project.AdminModel.Cloud.IsFTPClientFolderMAC = checkBoxFolderMAC.Checked;
            _project.AdminModel.Cloud.IsFTPClientFolderRTU = checkBoxFolderRTU.Checked;
            #endregion
            #region HTTP

            // A single checkbox drives both the HTTP client flag and the post flag.
            _project.AdminModel.Cloud.IsHTTPClientEnabled = checkBoxEnableHttp.Checked;
            _project.AdminModel.Cloud.IsHTTPClientPostEnabled = checkBoxEnableHttp.Checked;
            // The SSL checkbox is hidden, so this writes back whatever value readData loaded.
            _project.AdminModel.Cloud.IsHTTPClientSSLEnabled = checkBoxEnableHttpSSL.Checked;
            _project.AdminModel.Cloud.HTTPClientRemoteServerAddress = textBoxHttpServer.Text;

            #endregion
        }



        /// <summary>
        /// Warns when e-mail is turned on with no usable link, but still lets the box stay checked.
        /// The sender field is enabled only when a link is usable, and in that case HTTP is
        /// unchecked, which makes e-mail and HTTP post mutually exclusive.
        /// </summary>
        private void checkBoxEnableEmail_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = ((CheckBox)sender);
            if (checkBox.Checked)
            {
                if ((_project.AdminModel.Gsm.IsEnabled == false || _project.AdminModel.Gsm.IsAPNEnabled == false) &&
                     _project.AdminModel.Eth.IsEnabled == false)
                {
                    MessageBox.Show(Resources.NoCloudFound, _project.DocumentName,
                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            if (checkBox.Checked &&
                ((_project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Gsm.IsAPNEnabled) ||
                 (_project.AdminModel.Eth.IsEnabled)))
            {
                labelEmailSender.Enabled = true;
                textBoxEmailSender.Enabled = true;
                checkBoxEnableHttp.Checked = false;
            }
            else
            {
                labelEmailSender.Enabled = false;
                textBoxEmailSender.Enabled = false;
            }
            // The mobile server group is enabled unless ETH only is selected, and needs GSM with
            // APN. The Ethernet group is enabled unless GSM only is selected, and needs the Eth
            // link.
            if (checkBox.Checked && radioButtonETH.Checked == false &&
                _project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Gsm.IsAPNEnabled)
            {
                groupBoxGPRSEmail.Enabled = true;
            }
            else
            {
                groupBoxGPRSEmail.Enabled = false;
            }
            if (checkBox.Checked && radioButtonGSM.Checked == false &&
                 _project.AdminModel.Eth.IsEnabled)
            {
                groupBoxEthernetEmail.Enabled = true;
            }
            else
            {
                groupBoxEthernetEmail.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the mobile user and password fields only while authentication is checked. Their
        /// text is kept and still saved when they are disabled.
        /// </summary>
        private void checkBoxSmtpAuthGsm_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = ((CheckBox)sender);
            if (checkBox.Checked)
            {
                labelSmtpPassGsm.Enabled = true;
                labelSmtpUserGsm.Enabled = true;
                textBoxSmtpPassMobile.Enabled = true;
                textBoxSmtpUserMobile.Enabled = true;
            }
            else
            {
                labelSmtpPassGsm.Enabled = false;
                labelSmtpUserGsm.Enabled = false;
                textBoxSmtpPassMobile.Enabled = false;
                textBoxSmtpUserMobile.Enabled = false;
            }
        }
        /// <summary>
        /// Ethernet counterpart of checkBoxSmtpAuthGsm_CheckedChanged, acting on the Ethernet
        /// credential fields.
        /// </summary>
        private void checkBoxSmtpAuthEth_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = ((CheckBox)sender);
            if (checkBox.Checked)
            {
                labelSmtpPassEth.Enabled = true;
                labelSmtpUserEth.Enabled = true;
                textBoxSmtpPassEth.Enabled = true;
                textBoxSmtpUserEth.Enabled = true;
            }
            else
            {
                labelSmtpPassEth.Enabled = false;
                labelSmtpUserEth.Enabled = false;
                textBoxSmtpPassEth.Enabled = false;
                textBoxSmtpUserEth.Enabled = false;
            }
        }
        /// <summary>
        /// Enables or disables the FTP user and password labels and fields to match the
        /// authentication checkbox.
        /// </summary>
        private void checkBoxFtpAuth_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = ((CheckBox)sender);
            if (checkBox.Checked)
            {
                labelFtpPass.Enabled = true;
                labelFtpUser.Enabled = true;
                textBoxFtpPass.Enabled = true;
                textBoxFtpUser.Enabled = true;
            }
            else
            {
                labelFtpPass.Enabled = false;
                labelFtpUser.Enabled = false;
                textBoxFtpPass.Enabled = false;
                textBoxFtpUser.Enabled = false;
            }
        }
        /// <summary>
        /// Shared by the upload and download checkboxes. It warns if either is checked with no
        /// usable link, then enables or disables the FTP controls and refreshes the previews.
        /// </summary>
        private void checkBoxEnableFtp_CheckedChanged(object sender, EventArgs e)
        {
            if ((checkBoxEnableFtpUpload.Checked == true || checkBoxEnableFtpDownload.Checked == true) &&
                 (_project.AdminModel.Gsm.IsEnabled == false || _project.AdminModel.Gsm.IsAPNEnabled == false) &&
                 (_project.AdminModel.Eth.IsEnabled == false))
            {
                MessageBox.Show(Resources.NoCloudFound, _project.DocumentName,
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if ((checkBoxEnableFtpUpload.Checked == true || checkBoxEnableFtpDownload.Checked == true) &&
                 (_project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Gsm.IsAPNEnabled || _project.AdminModel.Eth.IsEnabled))
            {
                // Whichever branch runs, EnableFtpUI sets the controls from the checkbox states.
                // The warning above is the only place where link availability makes a difference.
                EnableFtpUI(true);
            }
            else
            {
                EnableFtpUI(false);
            }

            UpdateFoldersPreview();
        }
        /// <summary>
        /// Drops the project reference. Any handler that runs after close would find _project null.
        /// </summary>
        private void CloudDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _project = null;
        }
        /// <summary>
        /// Checking HTTP clears e-mail and FTP upload but leaves FTP download alone. Clearing
        /// e-mail fires its handler, which disables the e-mail groups.
        /// </summary>
        private void checkBoxEnableHttp_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = ((CheckBox)sender);
            if (checkBox.Checked)
            {
                checkBoxEnableEmail.Checked = false;
                checkBoxEnableFtpUpload.Checked = false;
                groupBoxDratefenCloud.Enabled = true;
            }
            else
            {
                groupBoxDratefenCloud.Enabled = false;
            }
        }
        /// <summary>
        /// IMEI and MAC folder suffixes exclude each other. Unchecking MAC here fires its handler,
        /// which refreshes the preview as well. The warning only flags a missing GSM link and does
        /// not undo the choice.
        /// </summary>
        private void checkBoxFolderIMEI_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = ((CheckBox)sender);
            if (checkBox.Checked)
            {
                checkBoxFolderMAC.Checked = false;
                if (_project.AdminModel.Gsm.IsEnabled == false)
                {
                    MessageBox.Show(Resources.NoGprsFound, _project.DocumentName,
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            UpdateFoldersPreview();
        }
        /// <summary>
        /// Mirror of checkBoxFolderIMEI_CheckedChanged. It unchecks IMEI and warns when the
        /// Ethernet link is disabled.
        /// </summary>
        private void checkBoxFolderMAC_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = ((CheckBox)sender);
            if (checkBox.Checked)
            {
                checkBoxFolderIMEI.Checked = false;
                if (_project.AdminModel.Eth.IsEnabled == false)
                {
                    MessageBox.Show(Resources.NoEthFound, _project.DocumentName,
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            UpdateFoldersPreview();
        }
        /// <summary>
        /// The RTU name suffix cannot be chosen while the device name is empty. Unchecking here
        /// re-enters this handler, which then only refreshes the preview.
        /// </summary>
        private void checkBoxFolderRTU_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = ((CheckBox)sender);
            if (checkBox.Checked)
            {
                if (textBoxDeviceName.Text == null || textBoxDeviceName.Text == String.Empty)
                {
                    checkBox.Checked = false;
                }
            }

            UpdateFoldersPreview();
        }
        /// <summary>
        /// Wired to all three radio buttons, so one switch runs it twice: once for the button
        /// losing its check and once for the one gaining it. The second run decides the result. The
        /// groups are set from the radio selection and the e-mail checkbox only.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnableEmail.Checked)
            {
                if (radioButtonETH.Checked)
                {
                    groupBoxEthernetEmail.Enabled = true;
                    groupBoxGPRSEmail.Enabled = false;
                }
                else
                    if (radioButtonGSM.Checked)
                    {
                        groupBoxEthernetEmail.Enabled = false;
                        groupBoxGPRSEmail.Enabled = true;
                    }
                    else
                    {
                        groupBoxEthernetEmail.Enabled = true;
                        groupBoxGPRSEmail.Enabled = true;
                    }
            }
            else
            {
                groupBoxEthernetEmail.Enabled = false;
                groupBoxGPRSEmail.Enabled = false;
            }
        }
        /// <summary>
        /// Opens help only when the project has a help file path. The topic id is passed as given.
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (_project.HelpFilePath != null)
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1203");
        }


        /// <summary>
        /// Each folder box follows its own checkbox. The server group and the three folder-suffix
        /// options need either box checked. The SD-card notice reads the saved Cloud flags rather
        /// than the radio buttons, and shows only when the saved configuration is Ethernet only
        /// with the Eth link enabled.
        /// </summary>
        private void EnableFtpUI(bool state)
        {
            textBoxFtpUploadFolder.Enabled = checkBoxEnableFtpUpload.Checked;
            textBoxFtpDownloadFolder.Enabled = checkBoxEnableFtpDownload.Checked;
            groupBoxFTPServer.Enabled = ((checkBoxEnableFtpUpload.Checked == true || checkBoxEnableFtpDownload.Checked == true));
            checkBoxFolderRTU.Enabled = ((checkBoxEnableFtpUpload.Checked == true || checkBoxEnableFtpDownload.Checked == true));
            checkBoxFolderMAC.Enabled = ((checkBoxEnableFtpUpload.Checked == true || checkBoxEnableFtpDownload.Checked == true));
            checkBoxFolderIMEI.Enabled = ((checkBoxEnableFtpUpload.Checked == true || checkBoxEnableFtpDownload.Checked == true));
            labelFtpEth.Visible = (_project.AdminModel.Eth.IsEnabled && _project.AdminModel.Cloud.IsEthEnabled && !_project.AdminModel.Cloud.IsGsmEnabled);
        }
        /// <summary>
        /// Builds the remote path shown under each FTP checkbox. With folder "logs", MAC checked
        /// and RTU checked with name "PUMP1", the result is "/logs/" + "DEVICEMAC" + "_" + "PUMP1",
        /// giving "/logs/DEVICEMAC_PUMP1". With an empty folder and no options the result is "/".
        /// </summary>
        private void UpdateFoldersPreview()
        {
            string uploadPath = "";
            string downloadPath = "";
            if (checkBoxEnableFtpUpload.Checked)
            {
                // The slash after the folder is added only when the folder text is not empty,
                // which avoids a doubled slash.
                uploadPath = string.Format("/{0}", textBoxFtpUploadFolder.Text + (textBoxFtpUploadFolder.Text == "" ? "" : "/"));
                uploadPath = uploadPath + (checkBoxFolderMAC.Checked ? "DEVICEMAC" : "");
                uploadPath = uploadPath + (checkBoxFolderIMEI.Checked ? "DEVICEIMEI" : "");
                // The underscore is added only when a MAC or IMEI suffix precedes a non-empty RTU
                // name. An RTU name on its own follows the folder directly.
                uploadPath = uploadPath + (((checkBoxFolderMAC.Checked || checkBoxFolderIMEI.Checked) && (checkBoxFolderRTU.Checked && (textBoxDeviceName.Text != "")) ? "_" : "")) + (checkBoxFolderRTU.Checked ? textBoxDeviceName.Text : "");
            }
            else
            {
                // A disabled direction shows an empty preview.
                uploadPath = "";
            }


            if (checkBoxEnableFtpDownload.Checked)
            {
                downloadPath = string.Format("/{0}", textBoxFtpDownloadFolder.Text + (textBoxFtpDownloadFolder.Text == "" ? "" : "/"));
                downloadPath = downloadPath + (checkBoxFolderMAC.Checked ? "DEVICEMAC" : "");
                downloadPath = downloadPath + (checkBoxFolderIMEI.Checked ? "DEVICEIMEI" : "");
                downloadPath = downloadPath + (((checkBoxFolderMAC.Checked || checkBoxFolderIMEI.Checked) && (checkBoxFolderRTU.Checked && (textBoxDeviceName.Text != "")) ? "_" : "")) + (checkBoxFolderRTU.Checked ? textBoxDeviceName.Text : "");
            }
            else
            {
                downloadPath = "";
            }

            // Previews are refreshed only by the FTP and folder checkboxes and by leaving the
            // folder boxes. Editing the device name does not update them.
            labelUploadPreview.Text = uploadPath;
            labelDownloadPreview.Text = downloadPath;
        }
        /// <summary>
        /// Refreshes the preview when focus leaves the box rather than on every keystroke.
        /// </summary>
        private void textBoxFtpUploadFolder_Leave(object sender, EventArgs e)
        {
            UpdateFoldersPreview();
        }
        private void textBoxFtpDownloadFolder_Leave(object sender, EventArgs e)
        {
            UpdateFoldersPreview();
        }
        #endregion
    }
}
