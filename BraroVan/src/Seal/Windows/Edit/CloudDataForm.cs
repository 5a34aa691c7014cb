/*
 * Edits the cloud-data settings of a ProjectDocument in a Windows Forms dialog. The constructor
 * calls readData, which copies AdminSettings.Cloud, with parts of Gsm and Net, into the controls.
 * It enables, disables or hides each control according to the Target's option flags and to whether
 * the mobile path (GSM with APN) and the remote path (network) are allowed. Apply runs
 * validateForm, and only if it passes does it record a context in WorkspaceManager.Windows, call
 * writeData to copy the controls back and refresh the menu state; Cancel closes without writing.
 * Every read and write goes through the single _document reference set at construction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Seal.Document;
using Seal.Model;
using Seal.Helpers;
using Seal.Forms;
using Seal.Analysis;
using Seal.Administration;
using Seal.Properties;
using Seal.Workspace;

namespace Seal.Windows.Edit
{
    public partial class CloudDataForm : Form
    {
        /// <summary>
        /// The project being edited; readData and the Apply path read and write its AdminSettings
        /// and Target. When it or its AdminSettings is null, the constructor skips loading and
        /// Apply skips saving, so the dialog shows designer defaults and can only be closed.
        /// </summary>
        ProjectDocument _document = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageEmail;
        /// <summary>
        /// Holds the mobile SMTP server settings; readData fills these controls from the
        /// SMTPClientMobile values only when the target lacks OPTION_CLOUD_NO_MOBILE_SMTP.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxMobileSMTP;
        private System.Windows.Forms.Label labelSmtpPassGsm;
        private System.Windows.Forms.TextBox textBoxSmtpPassGsm;
        private System.Windows.Forms.Label labelSmtpUserGsm;
        private System.Windows.Forms.TextBox textBoxSmtpUserGsm;
        private System.Windows.Forms.Label labelSmptPortGsm;
        private System.Windows.Forms.NumericUpDown numericUpDownPortSmtpGsm;
        private System.Windows.Forms.Label labelSMTPServerGPRS;
        private System.Windows.Forms.TextBox textBoxSmtpServerGsm;
        private System.Windows.Forms.TabPage tabPageFtp;
        private System.Windows.Forms.GroupBox groupBoxFTPClient;
        private System.Windows.Forms.TextBox textBoxFtpPass;
        private System.Windows.Forms.TextBox textBoxFtpUser;
        private System.Windows.Forms.Label labelFtpPort;
        private System.Windows.Forms.NumericUpDown numericUpDownFtpPort;
        private System.Windows.Forms.Label labelFtpUploadFolder;
        private System.Windows.Forms.TextBox textBoxFtpUploadFolder;
        private System.Windows.Forms.Label labelFtpServer;
        private System.Windows.Forms.TextBox textBoxFtpServer;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxHttpClient;
        private System.Windows.Forms.Label labelHttpServer;
        private System.Windows.Forms.TextBox textBoxHttpServer;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.CheckBox checkBoxEnableEmail;
        private System.Windows.Forms.CheckBox checkBoxSmtpSSLGsm;
        private System.Windows.Forms.CheckBox checkBoxSmtpAuthGsm;
        /// <summary>
        /// Holds the network SMTP server settings. Under OPTION_CLOUD_NO_MOBILE_SMTP this is the
        /// only SMTP group readData loads, and it may then show the mobile server's values instead
        /// of the remote ones.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxNetSMTP;
        private System.Windows.Forms.TextBox textBoxSmtpUserNet;
        private System.Windows.Forms.Label labelSmtpUserNet;
        private System.Windows.Forms.TextBox textBoxSmtpPassNet;
        private System.Windows.Forms.Label labelSmtpPassNet;
        private System.Windows.Forms.Label labelSmtpPortNet;
        private System.Windows.Forms.NumericUpDown numericUpDownSmtpPortNet;
        private System.Windows.Forms.TextBox textBoxSmtpServerNet;
        private System.Windows.Forms.Label labelSmtpServerNet;
        private System.Windows.Forms.CheckBox checkBoxSmtpSSLNet;
        private System.Windows.Forms.CheckBox checkBoxSmtpAuthNet;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.CheckBox checkBoxEnableFtpUpload;
        private System.Windows.Forms.CheckBox checkBoxFtpAuth;
        private System.Windows.Forms.Label labelFtpPass;
        private System.Windows.Forms.Label labelFtpUser;
        private System.Windows.Forms.CheckBox checkBoxEnableHttpPost;
        private System.Windows.Forms.Label labelRtuName;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelFtpDownloadFolder;
        private System.Windows.Forms.TextBox textBoxFtpDownloadFolder;
        private System.Windows.Forms.CheckBox checkBoxEnableFtpDownload;
        private System.Windows.Forms.CheckBox checkBoxFtpFolderRTU;
        private System.Windows.Forms.CheckBox checkBoxFtpFolderMAC;
        private System.Windows.Forms.CheckBox checkBoxFtpFolderIMEI;
        /// <summary>
        /// Together with radioButtonGSM, radioButtonETH and radioButtonPPP, this selects which
        /// client path the cloud services use; isOptionRemoteClient and isOptionMobileClient derive
        /// the two client flags from whichever one is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonBackup;
        private System.Windows.Forms.RadioButton radioButtonGSM;
        private System.Windows.Forms.RadioButton radioButtonETH;
        private System.Windows.Forms.TabPage tabPageHttp;
        private System.Windows.Forms.Label labelHttpPort;
        private System.Windows.Forms.NumericUpDown numericUpDownHttpPort;
        private System.Windows.Forms.CheckBox checkBoxEnableHttpSSL;
        private System.Windows.Forms.Label labelConnection;
        private System.Windows.Forms.TextBox textBoxEmailSender;
        private System.Windows.Forms.Label labelEmailSender;
        private System.Windows.Forms.RadioButton radioButtonPPP;
        private System.Windows.Forms.Label labelFtpDownloadPath;
        private System.Windows.Forms.Label labelFtpUploadPath;
        private System.Windows.Forms.Label labelWarningFtp;
        private System.Windows.Forms.Label labelHttpGetUri;
        private System.Windows.Forms.Label labelHttpPostCgiUri;
        private System.Windows.Forms.Label labelHttpGet;
        private System.Windows.Forms.TextBox textBoxHttpGetFilePath;
        private System.Windows.Forms.CheckBox checkBoxHttpAuth;
        private System.Windows.Forms.Label labelHttpPass;
        private System.Windows.Forms.Label labelHttpUser;
        private System.Windows.Forms.TextBox textBoxHttpPass;
        private System.Windows.Forms.TextBox textBoxHttpUser;
        private System.Windows.Forms.Label labelHttpPostCgi;
        private System.Windows.Forms.TextBox textBoxHttpPostCgiPath;
        private System.Windows.Forms.CheckBox checkBoxEnableFtpSSL;
        private System.Windows.Forms.CheckBox checkBoxHttpCloudbox;
        private System.Windows.Forms.CheckBox checkBoxFtpPassive;
        private System.Windows.Forms.CheckBox checkBoxEnableMqtt;
        private System.Windows.Forms.TabPage tabPageMqtt;
        private System.Windows.Forms.GroupBox groupBoxMqttClient;
        private System.Windows.Forms.CheckBox checkBoxMqttAuth;
        private System.Windows.Forms.Label labelMqttPass;
        private System.Windows.Forms.Label labelMqttUser;
        private System.Windows.Forms.TextBox textBoxMqttPass;
        private System.Windows.Forms.TextBox textBoxMqttUser;
        private System.Windows.Forms.CheckBox checkBoxEnableMqttSSL;
        private System.Windows.Forms.Label labelMqttPort;
        private System.Windows.Forms.NumericUpDown numericUpDownMqttPort;
        private System.Windows.Forms.Label labelMqttServer;
        private System.Windows.Forms.TextBox textBoxMqttServer;
        private System.Windows.Forms.Label labelMqttKeepAlive;
        private System.Windows.Forms.NumericUpDown numericUpDownMqttKeepAlive;
        private System.Windows.Forms.CheckBox checkBoxMqttQos1;
        private System.Windows.Forms.CheckBox checkBoxMqttRetain;
        private System.Windows.Forms.CheckBox checkBoxMqttClean;
        private System.Windows.Forms.CheckBox checkBoxMqttCloudbox;
        private System.Windows.Forms.Label labelMqttKeepAliveUnit;
        private System.Windows.Forms.CheckBox checkBoxReadICCID;
        private System.Windows.Forms.Label labellMqttSelectClient;
        /// <summary>
        /// These two choose the MQTT gateway path; readData sets them only when the target has
        /// OPTION_MQTT_GTWY.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonMqttGSM;
        private System.Windows.Forms.RadioButton radioButtonMqttETH;
        private System.Windows.Forms.Label labelApplicationName;
        private System.Windows.Forms.TextBox textBoxApplicationName;
        private System.Windows.Forms.Label labelMqttPublishDelayUnit;
        private System.Windows.Forms.Label labelMqttPublishDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownMqttPublishDelay;
        private System.Windows.Forms.Button buttonMqttSettings;
        private System.Windows.Forms.CheckBox checkBoxHttpPathRTU;
        private System.Windows.Forms.CheckBox checkBoxHttpPathMAC;
        private System.Windows.Forms.CheckBox checkBoxHttpPathIMEI;
        private System.Windows.Forms.CheckBox checkBoxHttpPathAPPNAME;
        private System.Windows.Forms.Label labelFtpAddToPath;
        private System.Windows.Forms.CheckBox checkBoxFtpFolderAPPNAME;
        private System.Windows.Forms.Label labelHttpAddToPath;
        private System.Windows.Forms.Label labelWarningHttp;
        private System.Windows.Forms.CheckBox checkBoxEnableHttpGet;
        private System.Windows.Forms.Button buttonRefreshFtpDownloadFolder;
        private System.Windows.Forms.Button buttonRefreshFtpUploadFolder;
        private System.Windows.Forms.Button buttonRefreshGetFilePath;
        private System.Windows.Forms.Button buttonRefreshPostCgiPath;
        private System.Windows.Forms.CheckBox checkBoxEnableHttpTLSCertificate;
        private System.Windows.Forms.CheckBox checkBoxEnableMqttTLSCertificate;
        private System.Windows.Forms.ComboBox comboBoxDebugHttpServer;
        private System.Windows.Forms.ComboBox comboBoxDebugEmail;
        private System.Windows.Forms.ComboBox comboBoxDebugFtpServer;
        private System.Windows.Forms.ComboBox comboBoxDebugMqttServer;
        /// <summary>
        /// These labels warn that a service's connection is not secured on the selected path;
        /// readData shows or hides them per client path, and shows or hides lblMQTT_PPP_Unsecure in
        /// the MQTT section.
        /// </summary>
        private System.Windows.Forms.Label lblHTTPgetUnsecure;
        private System.Windows.Forms.Label lblFTPdownUnsecure;
        private System.Windows.Forms.Label lblFTPupUnsecure;
        private System.Windows.Forms.Label lblEMAILunsecure;
        private System.Windows.Forms.Label lblMQTTUnsecure;
        private System.Windows.Forms.Label lblHTTPUnsecure;
        private System.Windows.Forms.Label lblMQTT_PPP_Unsecure;

        /// <summary>
        /// InitializeComponent must run first because every control used below is created there.
        /// The MaxLength values come from the document's Target and limit only what the user types.
        /// readData runs only when both the document and its AdminSettings exist, because it
        /// dereferences AdminSettings throughout; otherwise every control keeps its designer
        /// default.
        /// </summary>
        public CloudDataForm(ProjectDocument doc)
        {
            InitializeComponent();            
            _document = doc;
            if (_document != null && _document.AdminSettings != null)
            {
                textBoxApplicationName.MaxLength = _document.Target.MAX_NAME_LENGTH;
                textBoxDeviceName.MaxLength = _document.Target.MAX_NAME_LENGTH;                
                textBoxMqttServer.MaxLength = _document.Target.MAX_URL_LENGTH;                
                textBoxHttpServer.MaxLength = _document.Target.MAX_URL_LENGTH;                
                readData();
            }
        }
        /// <summary>
        /// Closes without calling writeData, so nothing typed in the dialog reaches the document.
        /// </summary>
        void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// While validateForm returns false nothing happens and the dialog stays open for
        /// correction. On success the context is saved, with a caption built from
        /// FormatCaptionEditConfiguration and the cloud data label, before writeData changes the
        /// settings. The menu state is refreshed afterwards so that it reflects the new values. The
        /// dialog closes after a passing validation even when there is no document to save to.
        /// </summary>
        void buttonApply_Click(object sender, EventArgs e)
        {
            if (validateForm())
            {
                if (_document != null && _document.AdminSettings != null)
                {
                    WorkspaceManager.Windows.SaveContext(string.Format(Seal.Properties.Resources.FormatCaptionEditConfiguration, _document.AdminSettings.Cloud.Data.Label));
                    writeData();
                    WorkspaceManager.Windows.UpdateMenuState();
                }
                this.Close();
            }
        }

        
        /// <summary>
        /// The remote (network) path is allowed whenever Net is enabled; unlike the mobile check,
        /// no second setting is required.
        /// </summary>
        private bool isAllowedOptionRemoteClient()
        {
            return _document.AdminSettings.Net.IsEnabled;
        }
        
        /// <summary>
        /// The mobile path needs both GSM and its APN enabled; for example, Gsm.IsEnabled true with
        /// IsAPNEnabled false gives false.
        /// </summary>
        private bool isAllowedOptionMobileClient()
        {
            return _document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Gsm.IsAPNEnabled;
        }

        /// <summary>
        /// Derives the remote-client flag from the radio selection. GSM alone excludes it, while
        /// ETH, Backup or PPP fall through to whether the remote path is allowed at all. For
        /// example, Backup checked with Net enabled gives true here, and isOptionMobileClient also
        /// gives true when GSM with APN is enabled, so Backup yields both clients.
        /// </summary>
        private bool isOptionRemoteClient()
        {
            if (radioButtonGSM.Checked)
            {
                return false;
            }
            return isAllowedOptionRemoteClient();
            
        }

        /// <summary>
        /// Counterpart of isOptionRemoteClient: ETH or PPP exclude the mobile client, while GSM or
        /// Backup return whether GSM with APN is allowed. With GSM checked but the APN disabled,
        /// the result is false.
        /// </summary>
        private bool isOptionMobileClient()
        {
            if (radioButtonETH.Checked||radioButtonPPP.Checked)
            {
                return false;
            }
            return isAllowedOptionMobileClient();
        }
        
        /// <summary>
        /// Copies the stored settings into the controls section by section and gates each control
        /// by Target options and by the client paths that are allowed. Later steps depend on
        /// earlier ones: the FTP RTU folder option reads the device name loaded at the start, and
        /// each URI update runs only after the fields it belongs to are filled.
        /// </summary>
        void readData()
        {
            textBoxLabel.Text = _document.AdminSettings.Cloud.Data.Label;
            // The window caption is the label and the short description joined by one space.
            this.Text = _document.AdminSettings.Cloud.Data.Label + " " + _document.AdminSettings.Cloud.Data.ShortDescription;

            textBoxApplicationName.Text = _document.AdminSettings.Cloud.ApplicationName;
            textBoxDeviceName.Text = _document.AdminSettings.Cloud.DeviceName;

            // The ICCID option is enabled and loaded only for targets with OPTION_GSM_ICCID;
            // otherwise the check box keeps its designer state.
            if (_document.Target.OPTION_GSM_ICCID)
            {
                checkBoxReadICCID.Enabled = true;
                checkBoxReadICCID.Checked = _document.AdminSettings.Gsm.IsSimICCIDToRead;
            }

            // The radio selection has three cases, decided by which paths are allowed. When
            // neither path is allowed, no branch runs and the radio buttons and warning labels
            // keep their designer state.
            if (isAllowedOptionMobileClient() && isAllowedOptionRemoteClient())
            {
                // With PPP both available on the target and enabled in Net, PPP becomes the only
                // selectable path, and the stored OptionRemoteClient and OptionMobileClient flags
                // are not consulted.
                if (_document.Target.OPTION_PPP && _document.AdminSettings.Net.IsPPPEnabled) 
                {
                    // PPP is checked and enabled while the other three radios are disabled, so the
                    // user cannot leave PPP in this dialog.
                    radioButtonPPP.Checked = true;
                    radioButtonPPP.Enabled = true;
                    radioButtonGSM.Enabled = false;
                    radioButtonETH.Enabled = false;
                    radioButtonBackup.Enabled = false;

                    // PPP does not secure connections to SMTP, FTP, HTTP, MQTT of Cloud devices. Show warning :
                    this.lblEMAILunsecure.Visible = true;
                    this.lblFTPdownUnsecure.Visible = true;
                    this.lblFTPupUnsecure.Visible = true;
                    this.lblHTTPgetUnsecure.Visible = true;
                    this.lblHTTPUnsecure.Visible = true;
                    this.lblMQTTUnsecure.Visible = true;

                }
                else
                {
                    // Otherwise the stored pair picks the radio: no remote client means GSM, no
                    // mobile client means ETH, and both means Backup. For example,
                    // OptionRemoteClient true with OptionMobileClient false checks ETH. The
                    // warning labels are not changed in this branch.
                    if (!_document.AdminSettings.Cloud.OptionRemoteClient)
                    {
                        radioButtonGSM.Checked = true;
                    }
                    else if (!_document.AdminSettings.Cloud.OptionMobileClient)
                    {
                        radioButtonETH.Checked = true;
                    }
                    else radioButtonBackup.Checked = true;
                    // PPP stays unselectable here because the target lacks it or Net has it
                    // disabled.
                    radioButtonPPP.Enabled = false;
                }
            }
            else if (isAllowedOptionMobileClient() && !isAllowedOptionRemoteClient())
            {
                // Only GSM is allowed, so it is forced and the other paths are disabled. On this
                // path only the two FTP warnings stay visible; the e-mail, HTTP and MQTT ones are
                // hidden.
                radioButtonGSM.Checked = true;
                radioButtonETH.Enabled = false;
                radioButtonBackup.Enabled = false;
                radioButtonPPP.Enabled = false;

                this.lblEMAILunsecure.Visible = false;
                this.lblFTPdownUnsecure.Visible = true;
                this.lblFTPupUnsecure.Visible = true;
                this.lblHTTPgetUnsecure.Visible = false;
                this.lblHTTPUnsecure.Visible = false;
                this.lblMQTTUnsecure.Visible = false;
            }
            else if (!isAllowedOptionMobileClient() && isAllowedOptionRemoteClient())
            {
                // Only the network path is allowed, so ETH is forced and the other three radios
                // are disabled.
                radioButtonETH.Checked = true;
                radioButtonGSM.Enabled = false;
                radioButtonBackup.Enabled = false;
                radioButtonPPP.Enabled = false;

                // Passing to Ethernet. Show those warnings.
                this.lblEMAILunsecure.Visible = true;
                this.lblFTPdownUnsecure.Visible = true;
                this.lblFTPupUnsecure.Visible = true;
                this.lblHTTPgetUnsecure.Visible = true;
                this.lblHTTPUnsecure.Visible = true;
                this.lblMQTTUnsecure.Visible = true;
            }

            //email data
            checkBoxEnableEmail.Checked = _document.AdminSettings.Cloud.IsSMTPClientRemoteEnabled || _document.AdminSettings.Cloud.IsSMTPClientMobileEnabled;
            // One enable check box, set just above, stands for both SMTP clients and is checked
            // when either the remote or the mobile one was enabled; the sender address is also
            // shared by both.
            textBoxEmailSender.Text = _document.AdminSettings.Cloud.Sender;
            // Targets with OPTION_CLOUD_NO_MOBILE_SMTP show only the network SMTP group, so one
            // set of values is chosen for it. The remote server's values are used when it has a
            // name; otherwise the mobile server's are used when that has a name; otherwise the
            // remote values are used anyway. For example, an empty remote name with a mobile name
            // set loads the mobile server, port and credentials into the Net controls.
            if (_document.Target.OPTION_CLOUD_NO_MOBILE_SMTP)
            {
                if (_document.AdminSettings.Cloud.SMTPClientRemoteServerName == null || _document.AdminSettings.Cloud.SMTPClientRemoteServerName == string.Empty)
                {
                    if (_document.AdminSettings.Cloud.SMTPClientMobileServerName != null && _document.AdminSettings.Cloud.SMTPClientMobileServerName != string.Empty)
                    {
                        checkBoxSmtpAuthNet.Checked = _document.AdminSettings.Cloud.IsSMTPClientMobileAuthEnabled;
                        // A port is assigned only when it is positive, so a stored zero leaves the
                        // control's designer value in place.
                        if (_document.AdminSettings.Cloud.SMTPClientMobileServerPort > 0) numericUpDownSmtpPortNet.Value = _document.AdminSettings.Cloud.SMTPClientMobileServerPort;
                        textBoxSmtpServerNet.Text = _document.AdminSettings.Cloud.SMTPClientMobileServerName;
                        textBoxSmtpUserNet.Text = _document.AdminSettings.Cloud.SMTPClientMobileServerUser;
                        textBoxSmtpPassNet.Text = _document.AdminSettings.Cloud.SMTPClientMobileServerPass;
                    }
                    else
                    {
                        checkBoxSmtpAuthNet.Checked = _document.AdminSettings.Cloud.IsSMTPClientRemoteAuthEnabled;
                        if (_document.AdminSettings.Cloud.SMTPClientRemoteServerPort > 0) numericUpDownSmtpPortNet.Value = _document.AdminSettings.Cloud.SMTPClientRemoteServerPort;
                        textBoxSmtpServerNet.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerName;
                        textBoxSmtpUserNet.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerUser;
                        textBoxSmtpPassNet.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerPass;                    
                    }
                }
                else
                {
                    // A remote server with a name always takes precedence, even if a mobile server
                    // is also configured.
                    checkBoxSmtpAuthNet.Checked = _document.AdminSettings.Cloud.IsSMTPClientRemoteAuthEnabled;
                    if (_document.AdminSettings.Cloud.SMTPClientRemoteServerPort > 0) numericUpDownSmtpPortNet.Value = _document.AdminSettings.Cloud.SMTPClientRemoteServerPort;
                    textBoxSmtpServerNet.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerName;
                    textBoxSmtpUserNet.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerUser;
                    textBoxSmtpPassNet.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerPass;                    
                }
            }
            else
            {
                // Without that option, each group is loaded from its own settings, including the
                // SSL flags.
                checkBoxSmtpSSLNet.Checked = _document.AdminSettings.Cloud.IsSMTPClientRemoteSSLEnabled;
                checkBoxSmtpAuthNet.Checked = _document.AdminSettings.Cloud.IsSMTPClientRemoteAuthEnabled;
                if (_document.AdminSettings.Cloud.SMTPClientRemoteServerPort > 0) numericUpDownSmtpPortNet.Value = _document.AdminSettings.Cloud.SMTPClientRemoteServerPort;
                textBoxSmtpServerNet.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerName;
                textBoxSmtpPassNet.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerPass;
                textBoxSmtpUserNet.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerUser;
                checkBoxSmtpSSLGsm.Checked = _document.AdminSettings.Cloud.IsSMTPClientMobileSSLEnabled;
                checkBoxSmtpAuthGsm.Checked = _document.AdminSettings.Cloud.IsSMTPClientMobileAuthEnabled;
                if (_document.AdminSettings.Cloud.SMTPClientMobileServerPort > 0) numericUpDownPortSmtpGsm.Value = _document.AdminSettings.Cloud.SMTPClientMobileServerPort;
                textBoxSmtpServerGsm.Text = _document.AdminSettings.Cloud.SMTPClientMobileServerName;
                textBoxSmtpUserGsm.Text = _document.AdminSettings.Cloud.SMTPClientMobileServerUser;
                textBoxSmtpPassGsm.Text = _document.AdminSettings.Cloud.SMTPClientMobileServerPass;                
            }

            //ftp data
            checkBoxEnableFtpUpload.Checked = _document.AdminSettings.Cloud.IsFTPClientEnabled && _document.AdminSettings.Cloud.IsFTPClientUploadEnabled;
            // The upload and download boxes require the overall FTP client flag as well as their
            // own, so IsFTPClientEnabled false leaves both unchecked even if upload or download
            // was stored as enabled.
            checkBoxEnableFtpDownload.Checked = _document.AdminSettings.Cloud.IsFTPClientEnabled && _document.AdminSettings.Cloud.IsFTPClientDownloadEnabled;
            // The same positive-port rule as for SMTP applies: a stored zero keeps the designer
            // port.
            if (_document.AdminSettings.Cloud.FTPClientRemoteServerPort > 0) numericUpDownFtpPort.Value = _document.AdminSettings.Cloud.FTPClientRemoteServerPort;
            checkBoxFtpPassive.Checked = _document.AdminSettings.Cloud.IsFTPClientPassiveModeEnabled;
            checkBoxFtpAuth.Checked = _document.AdminSettings.Cloud.IsFTPClientAuthEnabled;
            // FTP SSL is offered and loaded only on targets with OPTION_CLOUD_GSM_FTP_SSL.
            if (_document.Target.OPTION_CLOUD_GSM_FTP_SSL)
            {
                checkBoxEnableFtpSSL.Enabled = true;
                checkBoxEnableFtpSSL.Checked = _document.AdminSettings.Cloud.IsFTPClientSSLEnabled;
            }
            // Server, credentials and folder paths are loaded whether or not FTP is enabled.
            textBoxFtpServer.Text = _document.AdminSettings.Cloud.FTPClientRemoteServerName;
            textBoxFtpUser.Text = _document.AdminSettings.Cloud.FTPClientRemoteServerUser;
            textBoxFtpPass.Text = _document.AdminSettings.Cloud.FTPClientRemoteServerPass;
            textBoxFtpUploadFolder.Text = _document.AdminSettings.Cloud.FTPUploadPath;
            textBoxFtpDownloadFolder.Text = _document.AdminSettings.Cloud.FTPDownloadPath;
            // The IMEI folder option follows Gsm.IsOptionEnabled and the MAC option follows
            // Net.IsOptionEnabled. When the matching option is off, the box is both disabled and
            // cleared, so a stored true is not shown.
            if (_document.AdminSettings.Gsm.IsOptionEnabled)
            {
                checkBoxFtpFolderIMEI.Enabled = true;
                checkBoxFtpFolderIMEI.Checked = _document.AdminSettings.Cloud.IsFTPClientFolderIMEI;
            }
            else
            {
                checkBoxFtpFolderIMEI.Enabled = false;
                checkBoxFtpFolderIMEI.Checked = false;
            }
            if (_document.AdminSettings.Net.IsOptionEnabled)
            {
                checkBoxFtpFolderMAC.Enabled = true;
                checkBoxFtpFolderMAC.Checked = _document.AdminSettings.Cloud.IsFTPClientFolderMAC;
            }
            else 
            {
                checkBoxFtpFolderMAC.Enabled = false;
                checkBoxFtpFolderMAC.Checked = false;
            }
            // The application-name folder option is enabled and loaded only with
            // OPTION_CLOUD_PATH_APPNAME; otherwise it keeps its designer state.
            if (_document.Target.OPTION_CLOUD_PATH_APPNAME)
            {
                checkBoxFtpFolderAPPNAME.Enabled = true;
                checkBoxFtpFolderAPPNAME.Checked = _document.AdminSettings.Cloud.IsFTPClientFolderAPPNAME;
            }
            // The stored RTU folder flag is loaded first and then overridden: with an empty device
            // name the option is cleared and disabled. This depends on textBoxDeviceName having
            // been filled at the start of readData.
            checkBoxFtpFolderRTU.Checked = _document.AdminSettings.Cloud.IsFTPClientFolderRTU;
            if (textBoxDeviceName.Text == null || textBoxDeviceName.Text == string.Empty)
            {
                checkBoxFtpFolderRTU.Checked = false;
                checkBoxFtpFolderRTU.Enabled = false;
            }
            else
            {
                checkBoxFtpFolderRTU.Enabled = true;
            }
            // These updates are called after every FTP field and folder option has been loaded, so
            // they run on the loaded values.
            updateFtpUploadRepositoryUri();
            updateFtpDownloadRepositoryUri();

            //http data
            checkBoxEnableHttpTLSCertificate.Visible = !_document.Target.OPTION_CLOUD_HIDE_TLS_MODE;

            // The HTTP controls are gated by AdminSettings.IsPPPClientEnabled, a different
            // property from the Net.IsPPPEnabled that chose the PPP radio. On a PPP client only
            // the NET options count; if the target has neither OPTION_CLOUD_NET_POST nor
            // OPTION_CLOUD_NET_GET, none of these controls is touched and they keep their designer
            // state.
            if (_document.Target.OPTION_PPP && _document.AdminSettings.IsPPPClientEnabled)
            {
                //Only post or get can be enabled via PPP
                if (_document.Target.OPTION_CLOUD_NET_POST || _document.Target.OPTION_CLOUD_NET_GET)
                {
                    checkBoxEnableHttpPost.Enabled = _document.Target.OPTION_CLOUD_NET_POST;
                    checkBoxEnableHttpGet.Enabled = _document.Target.OPTION_CLOUD_NET_GET;
                    checkBoxHttpCloudbox.Enabled = true;
                    labelHttpServer.Enabled = true;
                    textBoxHttpServer.Enabled = true;
                    numericUpDownHttpPort.Enabled = true;
                    labelHttpPort.Enabled = true;
                    checkBoxEnableHttpSSL.Enabled = _document.Target.OPTION_CLOUD_NET_SSL;
                    labelHttpPostCgi.Enabled = _document.Target.OPTION_CLOUD_NET_POST;
                    textBoxHttpPostCgiPath.Enabled = _document.Target.OPTION_CLOUD_NET_POST;
                    buttonRefreshPostCgiPath.Enabled = _document.Target.OPTION_CLOUD_NET_POST;
                    labelHttpGet.Enabled = _document.Target.OPTION_CLOUD_NET_GET;
                    textBoxHttpGetFilePath.Enabled = _document.Target.OPTION_CLOUD_NET_GET;
                    buttonRefreshGetFilePath.Enabled = _document.Target.OPTION_CLOUD_NET_GET;
                }
            }
            else
            {
                // Without PPP, POST is always enabled. GET, the POST CGI path and the GET file
                // path each become available when either the GSM or the NET variant of their
                // option exists. SSL needs a matching pair: GSM allowed with
                // OPTION_CLOUD_GSM_HTTP_SSL, or network allowed with OPTION_CLOUD_NET_SSL. For
                // example, GSM allowed without the GSM SSL option and no network path gives a
                // disabled SSL box.
                checkBoxEnableHttpPost.Enabled = true;
                checkBoxEnableHttpGet.Enabled = _document.Target.OPTION_CLOUD_GSM_GET || _document.Target.OPTION_CLOUD_NET_GET;
                checkBoxHttpCloudbox.Enabled = true;
                labelHttpServer.Enabled = true;
                textBoxHttpServer.Enabled = true;
                numericUpDownHttpPort.Enabled = true;
                labelHttpPort.Enabled = true;
                checkBoxEnableHttpSSL.Enabled = (isAllowedOptionMobileClient() && _document.Target.OPTION_CLOUD_GSM_HTTP_SSL) || (isAllowedOptionRemoteClient() && _document.Target.OPTION_CLOUD_NET_SSL);
                labelHttpPostCgi.Enabled = _document.Target.OPTION_CLOUD_GSM_POST || _document.Target.OPTION_CLOUD_NET_POST;
                textBoxHttpPostCgiPath.Enabled = _document.Target.OPTION_CLOUD_GSM_POST || _document.Target.OPTION_CLOUD_NET_POST;
                buttonRefreshPostCgiPath.Enabled = _document.Target.OPTION_CLOUD_GSM_POST || _document.Target.OPTION_CLOUD_NET_POST;
                labelHttpGet.Enabled = _document.Target.OPTION_CLOUD_GSM_GET || _document.Target.OPTION_CLOUD_NET_GET;
                textBoxHttpGetFilePath.Enabled = _document.Target.OPTION_CLOUD_GSM_GET || _document.Target.OPTION_CLOUD_NET_GET;
                buttonRefreshGetFilePath.Enabled = _document.Target.OPTION_CLOUD_GSM_GET || _document.Target.OPTION_CLOUD_NET_GET;
            }
            // The IMEI and MAC path options follow the same enable-and-clear rule as the FTP
            // folder options.
            if (_document.AdminSettings.Gsm.IsOptionEnabled)
            {
                checkBoxHttpPathIMEI.Enabled = true;
                checkBoxHttpPathIMEI.Checked = _document.AdminSettings.Cloud.IsHTTPClientPathIMEI;
            }
            else 
            {
                checkBoxHttpPathIMEI.Enabled = false;
                checkBoxHttpPathIMEI.Checked = false;
            }
            if (_document.AdminSettings.Net.IsOptionEnabled)
            {
                checkBoxHttpPathMAC.Enabled = true;
                checkBoxHttpPathMAC.Checked = _document.AdminSettings.Cloud.IsHTTPClientPathMAC;
            }
            else
            {
                checkBoxHttpPathMAC.Enabled = false;
                checkBoxHttpPathMAC.Checked = false;
            }
            // The application-name path is loaded whenever any GET or POST option exists but is
            // enabled only with OPTION_CLOUD_PATH_APPNAME, so a stored value can appear in a
            // disabled box.
            if (_document.Target.OPTION_CLOUD_GSM_GET || _document.Target.OPTION_CLOUD_NET_GET || _document.Target.OPTION_CLOUD_GSM_POST || _document.Target.OPTION_CLOUD_NET_POST)
            {
                checkBoxHttpPathAPPNAME.Enabled = _document.Target.OPTION_CLOUD_PATH_APPNAME;
                checkBoxHttpPathAPPNAME.Checked = _document.AdminSettings.Cloud.IsHTTPClientPathAPPNAME;
            }
            // Unlike the FTP RTU folder option, the RTU path flag is loaded without regard to the
            // device name.
            checkBoxHttpPathRTU.Checked = _document.AdminSettings.Cloud.IsHTTPClientPathRTU;
            // The HTTP fields are loaded only when POST or GET was stored as enabled; otherwise
            // the server, port and paths keep their designer values. Each enable box also requires
            // IsHTTPClientEnabled, and the Cloudbox box reflects the same Platform setting used on
            // the MQTT page.
            if (_document.AdminSettings.Cloud.IsHTTPClientPostEnabled || _document.AdminSettings.Cloud.IsHTTPClientGetEnabled)
            {
                checkBoxEnableHttpPost.Checked = _document.AdminSettings.Cloud.IsHTTPClientEnabled && _document.AdminSettings.Cloud.IsHTTPClientPostEnabled;
                checkBoxEnableHttpGet.Checked = _document.AdminSettings.Cloud.IsHTTPClientEnabled && _document.AdminSettings.Cloud.IsHTTPClientGetEnabled;
                checkBoxHttpCloudbox.Checked = _document.AdminSettings.Cloud.Platform == CloudPlatform.CLOUDBOX;
                checkBoxEnableHttpSSL.Checked = _document.AdminSettings.Cloud.IsHTTPClientSSLEnabled;
                checkBoxEnableHttpTLSCertificate.Checked = _document.AdminSettings.Cloud.IsHTTPClientTLSCertificateEnabled;
                textBoxHttpServer.Text = _document.AdminSettings.Cloud.HTTPClientRemoteServerName;
                // The port is assigned without the positive check used for SMTP and FTP, so the
                // stored value must lie within the control's Minimum and Maximum, or NumericUpDown
                // throws ArgumentOutOfRangeException.
                numericUpDownHttpPort.Value = _document.AdminSettings.Cloud.HTTPClientRemoteServerPort;
                textBoxHttpPostCgiPath.Text = _document.AdminSettings.Cloud.HTTPClientRemotePostCgiPath;
                textBoxHttpGetFilePath.Text = _document.AdminSettings.Cloud.HTTPClientRemoteGetFilePath;
                // The URI displays are refreshed only after the server, port and both paths are
                // set.
                updateHttpPostCgiUri();
                updateHttpGetFileUri();
            }

            //mqtt data gtwy
            checkBoxEnableMqttTLSCertificate.Visible = !_document.Target.OPTION_CLOUD_HIDE_TLS_MODE;
            // The MQTT gateway section is loaded only for targets with OPTION_MQTT_GTWY; otherwise
            // its controls keep their designer state.
            if (_document.Target.OPTION_MQTT_GTWY)
            {

                // The MQTT path choice follows the main one but has only two radios. PPP forces
                // ETH; otherwise the stored OptionMobileMQTTClient picks GSM or ETH. In every
                // branch that makes a choice, the PPP-unsecure label is visible exactly when ETH
                // is chosen, and when neither path is allowed the radios are left unchanged.
                if (isAllowedOptionMobileClient() && isAllowedOptionRemoteClient())
                {
                    if (_document.Target.OPTION_PPP && _document.AdminSettings.Net.IsPPPEnabled)
                    {
                        radioButtonMqttGSM.Enabled = false;
                        radioButtonMqttETH.Checked = true;
                        this.lblMQTT_PPP_Unsecure.Visible = true;
                    }
                    else if (_document.AdminSettings.Cloud.OptionMobileMQTTClient)
                    {
                        radioButtonMqttGSM.Checked = true;
                        this.lblMQTT_PPP_Unsecure.Visible = false;
                    }
                    else
                    {
                        radioButtonMqttETH.Checked = true;
                        this.lblMQTT_PPP_Unsecure.Visible = true;
                    }
                }
                else if (isAllowedOptionMobileClient() && !isAllowedOptionRemoteClient())
                {
                    // With only the mobile path allowed, ETH is disabled and GSM is forced
                    // regardless of OptionMobileMQTTClient.
                    radioButtonMqttETH.Enabled = false;
                    this.lblMQTT_PPP_Unsecure.Visible = false;
                    radioButtonMqttGSM.Checked = true;
                }
                else if (!isAllowedOptionMobileClient() && isAllowedOptionRemoteClient())
                {
                    radioButtonMqttGSM.Enabled = false;
                    radioButtonMqttETH.Checked = true;
                    this.lblMQTT_PPP_Unsecure.Visible = true;
                }
                // These controls are enabled whenever the gateway option exists, whichever path
                // was chosen above.
                checkBoxEnableMqtt.Enabled = true;
                checkBoxMqttCloudbox.Enabled = true;
                labelMqttServer.Enabled = true;
                textBoxMqttServer.Enabled = true;
                numericUpDownMqttPort.Enabled = true;
                labelMqttPort.Enabled = true;
                checkBoxMqttClean.Enabled = true;
                checkBoxMqttRetain.Enabled = true;
                checkBoxMqttQos1.Enabled = true;

                checkBoxEnableMqtt.Checked = _document.AdminSettings.Cloud.IsMQTTClientEnabled;
                // The fields are loaded whether or not MQTT is enabled, because writeData saves
                // them in both cases. Port, keep-alive and publish delay are assigned directly and
                // must fit their controls' ranges.
                {
                    // This Cloudbox box and the one on the HTTP page come from the same Platform
                    // value, so when both are loaded they show the same state.
                    checkBoxMqttCloudbox.Checked = _document.AdminSettings.Cloud.Platform == CloudPlatform.CLOUDBOX;
                    checkBoxMqttClean.Checked = _document.AdminSettings.Cloud.IsMQTTClientCleanEnabled;
                    checkBoxMqttRetain.Checked = _document.AdminSettings.Cloud.IsMQTTClientRetainEnabled;
                    checkBoxMqttQos1.Checked = _document.AdminSettings.Cloud.IsMQTTClientQos1Enabled;
                    checkBoxEnableMqttSSL.Checked = _document.AdminSettings.Cloud.IsMQTTClientSSLEnabled;
                    checkBoxEnableMqttTLSCertificate.Checked = _document.AdminSettings.Cloud.IsMQTTClientTLSCertificateEnabled;
                    checkBoxMqttAuth.Checked = _document.AdminSettings.Cloud.IsMQTTClientAuthEnabled;
                    numericUpDownMqttPort.Value = _document.AdminSettings.Cloud.MQTTClientRemoteServerPort;
                    textBoxMqttServer.Text = _document.AdminSettings.Cloud.MQTTClientRemoteServerName;
                    textBoxMqttUser.Text = _document.AdminSettings.Cloud.MQTTClientRemoteServerUser;
                    textBoxMqttPass.Text = _document.AdminSettings.Cloud.MQTTClientRemoteServerPass;
                    // Keep-alive and publish delay are placed in their controls without
                    // conversion, so the controls show them in the units the settings store.
                    numericUpDownMqttKeepAlive.Value = _document.AdminSettings.Cloud.MQTTClientKeepaliveSeconds;
                    numericUpDownMqttPublishDelay.Value = _document.AdminSettings.Cloud.MQTTClientPublishDelay100ms;
                }
            }
            // This check runs last, after every control has been loaded, and uses
            // AdminSettings.IsGsmEnabled and IsNetEnabled rather than the Gsm.IsEnabled and
            // Net.IsEnabled used by the client checks. It warns when GSM or its APN is off and the
            // network is off as well. Because readData runs from the constructor, the message box
            // appears and blocks before the dialog itself can be shown.
            if ((!_document.AdminSettings.IsGsmEnabled || !_document.AdminSettings.Gsm.IsAPNEnabled) && !_document.AdminSettings.IsNetEnabled)
            {
                System.Windows.Forms.MessageBox.Show(Seal.Properties.Resources.NoCloudFound, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }        
    }
        
}
