using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Seal.Forms;
using System.Linq;

namespace Seal.Windows.Edit
{
    /// <summary>
    /// Summary description for CloudDataForm.
    /// </summary>
    public partial class CloudDataForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the dialog layout; every client group box starts disabled, so the enable
        /// checkboxes' handlers must turn them on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudDataForm));
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.checkBoxEnableFtpUpload = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableFtpDownload = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableHttpGet = new System.Windows.Forms.CheckBox();
            this.labelApplicationName = new System.Windows.Forms.Label();
            this.textBoxApplicationName = new System.Windows.Forms.TextBox();
            this.checkBoxEnableMqtt = new System.Windows.Forms.CheckBox();
            this.radioButtonPPP = new System.Windows.Forms.RadioButton();
            this.labelConnection = new System.Windows.Forms.Label();
            this.radioButtonBackup = new System.Windows.Forms.RadioButton();
            this.radioButtonGSM = new System.Windows.Forms.RadioButton();
            this.labelRtuName = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.radioButtonETH = new System.Windows.Forms.RadioButton();
            this.checkBoxEnableHttpPost = new System.Windows.Forms.CheckBox();
            this.tabPageEmail = new System.Windows.Forms.TabPage();
            this.comboBoxDebugEmail = new System.Windows.Forms.ComboBox();
            this.textBoxEmailSender = new System.Windows.Forms.TextBox();
            this.labelEmailSender = new System.Windows.Forms.Label();
            this.groupBoxNetSMTP = new System.Windows.Forms.GroupBox();
            this.checkBoxSmtpSSLNet = new System.Windows.Forms.CheckBox();
            this.checkBoxSmtpAuthNet = new System.Windows.Forms.CheckBox();
            this.labelSmtpServerNet = new System.Windows.Forms.Label();
            this.textBoxSmtpUserNet = new System.Windows.Forms.TextBox();
            this.labelSmtpUserNet = new System.Windows.Forms.Label();
            this.textBoxSmtpPassNet = new System.Windows.Forms.TextBox();
            this.labelSmtpPassNet = new System.Windows.Forms.Label();
            this.labelSmtpPortNet = new System.Windows.Forms.Label();
            this.numericUpDownSmtpPortNet = new System.Windows.Forms.NumericUpDown();
            this.textBoxSmtpServerNet = new System.Windows.Forms.TextBox();
            this.groupBoxMobileSMTP = new System.Windows.Forms.GroupBox();
            this.checkBoxSmtpSSLGsm = new System.Windows.Forms.CheckBox();
            this.checkBoxSmtpAuthGsm = new System.Windows.Forms.CheckBox();
            this.labelSmtpPassGsm = new System.Windows.Forms.Label();
            this.labelSmtpUserGsm = new System.Windows.Forms.Label();
            this.textBoxSmtpPassGsm = new System.Windows.Forms.TextBox();
            this.textBoxSmtpUserGsm = new System.Windows.Forms.TextBox();
            this.labelSmptPortGsm = new System.Windows.Forms.Label();
            this.numericUpDownPortSmtpGsm = new System.Windows.Forms.NumericUpDown();
            this.labelSMTPServerGPRS = new System.Windows.Forms.Label();
            this.textBoxSmtpServerGsm = new System.Windows.Forms.TextBox();
            this.tabPageFtp = new System.Windows.Forms.TabPage();
            this.groupBoxFTPClient = new System.Windows.Forms.GroupBox();
            this.comboBoxDebugFtpServer = new System.Windows.Forms.ComboBox();
            this.buttonRefreshFtpDownloadFolder = new System.Windows.Forms.Button();
            this.buttonRefreshFtpUploadFolder = new System.Windows.Forms.Button();
            this.labelFtpAddToPath = new System.Windows.Forms.Label();
            this.checkBoxFtpFolderAPPNAME = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpPassive = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableFtpSSL = new System.Windows.Forms.CheckBox();
            this.labelWarningFtp = new System.Windows.Forms.Label();
            this.labelFtpDownloadPath = new System.Windows.Forms.Label();
            this.labelFtpUploadPath = new System.Windows.Forms.Label();
            this.checkBoxFtpFolderRTU = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpFolderMAC = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpFolderIMEI = new System.Windows.Forms.CheckBox();
            this.labelFtpDownloadFolder = new System.Windows.Forms.Label();
            this.textBoxFtpDownloadFolder = new System.Windows.Forms.TextBox();
            this.checkBoxFtpAuth = new System.Windows.Forms.CheckBox();
            this.labelFtpPass = new System.Windows.Forms.Label();
            this.labelFtpUser = new System.Windows.Forms.Label();
            this.textBoxFtpPass = new System.Windows.Forms.TextBox();
            this.textBoxFtpUser = new System.Windows.Forms.TextBox();
            this.labelFtpPort = new System.Windows.Forms.Label();
            this.numericUpDownFtpPort = new System.Windows.Forms.NumericUpDown();
            this.labelFtpUploadFolder = new System.Windows.Forms.Label();
            this.textBoxFtpUploadFolder = new System.Windows.Forms.TextBox();
            this.labelFtpServer = new System.Windows.Forms.Label();
            this.textBoxFtpServer = new System.Windows.Forms.TextBox();
            this.tabPageHttp = new System.Windows.Forms.TabPage();
            this.groupBoxHttpClient = new System.Windows.Forms.GroupBox();
            this.comboBoxDebugHttpServer = new System.Windows.Forms.ComboBox();
            this.checkBoxEnableHttpTLSCertificate = new System.Windows.Forms.CheckBox();
            this.buttonRefreshGetFilePath = new System.Windows.Forms.Button();
            this.buttonRefreshPostCgiPath = new System.Windows.Forms.Button();
            this.labelWarningHttp = new System.Windows.Forms.Label();
            this.labelHttpAddToPath = new System.Windows.Forms.Label();
            this.checkBoxHttpPathAPPNAME = new System.Windows.Forms.CheckBox();
            this.checkBoxHttpPathRTU = new System.Windows.Forms.CheckBox();
            this.checkBoxHttpPathMAC = new System.Windows.Forms.CheckBox();
            this.checkBoxHttpPathIMEI = new System.Windows.Forms.CheckBox();
            this.checkBoxReadICCID = new System.Windows.Forms.CheckBox();
            this.checkBoxHttpCloudbox = new System.Windows.Forms.CheckBox();
            this.labelHttpGetUri = new System.Windows.Forms.Label();
            this.labelHttpPostCgiUri = new System.Windows.Forms.Label();
            this.labelHttpGet = new System.Windows.Forms.Label();
            this.textBoxHttpGetFilePath = new System.Windows.Forms.TextBox();
            this.checkBoxHttpAuth = new System.Windows.Forms.CheckBox();
            this.labelHttpPass = new System.Windows.Forms.Label();
            this.labelHttpUser = new System.Windows.Forms.Label();
            this.textBoxHttpPass = new System.Windows.Forms.TextBox();
            this.textBoxHttpUser = new System.Windows.Forms.TextBox();
            this.labelHttpPostCgi = new System.Windows.Forms.Label();
            this.textBoxHttpPostCgiPath = new System.Windows.Forms.TextBox();
            this.checkBoxEnableHttpSSL = new System.Windows.Forms.CheckBox();
            this.labelHttpPort = new System.Windows.Forms.Label();
            this.numericUpDownHttpPort = new System.Windows.Forms.NumericUpDown();
            this.labelHttpServer = new System.Windows.Forms.Label();
            this.textBoxHttpServer = new System.Windows.Forms.TextBox();
            this.tabPageMqtt = new System.Windows.Forms.TabPage();
            this.groupBoxMqttClient = new System.Windows.Forms.GroupBox();
            this.comboBoxDebugMqttServer = new System.Windows.Forms.ComboBox();
            this.checkBoxEnableMqttTLSCertificate = new System.Windows.Forms.CheckBox();
            this.buttonMqttSettings = new System.Windows.Forms.Button();
            this.labelMqttPublishDelayUnit = new System.Windows.Forms.Label();
            this.labelMqttPublishDelay = new System.Windows.Forms.Label();
            this.numericUpDownMqttPublishDelay = new System.Windows.Forms.NumericUpDown();
            this.labellMqttSelectClient = new System.Windows.Forms.Label();
            this.radioButtonMqttGSM = new System.Windows.Forms.RadioButton();
            this.radioButtonMqttETH = new System.Windows.Forms.RadioButton();
            this.labelMqttKeepAliveUnit = new System.Windows.Forms.Label();
            this.labelMqttKeepAlive = new System.Windows.Forms.Label();
            this.numericUpDownMqttKeepAlive = new System.Windows.Forms.NumericUpDown();
            this.checkBoxMqttQos1 = new System.Windows.Forms.CheckBox();
            this.checkBoxMqttRetain = new System.Windows.Forms.CheckBox();
            this.checkBoxMqttClean = new System.Windows.Forms.CheckBox();
            this.checkBoxMqttCloudbox = new System.Windows.Forms.CheckBox();
            this.checkBoxMqttAuth = new System.Windows.Forms.CheckBox();
            this.labelMqttPass = new System.Windows.Forms.Label();
            this.labelMqttUser = new System.Windows.Forms.Label();
            this.textBoxMqttPass = new System.Windows.Forms.TextBox();
            this.textBoxMqttUser = new System.Windows.Forms.TextBox();
            this.checkBoxEnableMqttSSL = new System.Windows.Forms.CheckBox();
            this.labelMqttPort = new System.Windows.Forms.Label();
            this.numericUpDownMqttPort = new System.Windows.Forms.NumericUpDown();
            this.labelMqttServer = new System.Windows.Forms.Label();
            this.textBoxMqttServer = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelDescription = new System.Windows.Forms.Label();
            this.lblEMAILunsecure = new System.Windows.Forms.Label();
            this.lblFTPupUnsecure = new System.Windows.Forms.Label();
            this.lblFTPdownUnsecure = new System.Windows.Forms.Label();
            this.lblHTTPgetUnsecure = new System.Windows.Forms.Label();
            this.lblHTTPUnsecure = new System.Windows.Forms.Label();
            this.lblMQTTUnsecure = new System.Windows.Forms.Label();
            this.lblMQTT_PPP_Unsecure = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageEmail.SuspendLayout();
            this.groupBoxNetSMTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPortNet)).BeginInit();
            this.groupBoxMobileSMTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPortSmtpGsm)).BeginInit();
            this.tabPageFtp.SuspendLayout();
            this.groupBoxFTPClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).BeginInit();
            this.tabPageHttp.SuspendLayout();
            this.groupBoxHttpClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
            this.tabPageMqtt.SuspendLayout();
            this.groupBoxMqttClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttPublishDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttKeepAlive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageEmail);
            this.tabControlOptions.Controls.Add(this.tabPageFtp);
            this.tabControlOptions.Controls.Add(this.tabPageHttp);
            this.tabControlOptions.Controls.Add(this.tabPageMqtt);
            this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(490, 342);
            this.tabControlOptions.TabIndex = 175;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.lblMQTTUnsecure);
            this.tabPageGeneral.Controls.Add(this.lblHTTPUnsecure);
            this.tabPageGeneral.Controls.Add(this.lblHTTPgetUnsecure);
            this.tabPageGeneral.Controls.Add(this.lblFTPdownUnsecure);
            this.tabPageGeneral.Controls.Add(this.lblFTPupUnsecure);
            this.tabPageGeneral.Controls.Add(this.lblEMAILunsecure);
            this.tabPageGeneral.Controls.Add(this.checkBoxEnableFtpUpload);
            this.tabPageGeneral.Controls.Add(this.checkBoxEnableEmail);
            this.tabPageGeneral.Controls.Add(this.checkBoxEnableFtpDownload);
            this.tabPageGeneral.Controls.Add(this.checkBoxEnableHttpGet);
            this.tabPageGeneral.Controls.Add(this.labelApplicationName);
            this.tabPageGeneral.Controls.Add(this.textBoxApplicationName);
            this.tabPageGeneral.Controls.Add(this.checkBoxEnableMqtt);
            this.tabPageGeneral.Controls.Add(this.radioButtonPPP);
            this.tabPageGeneral.Controls.Add(this.labelConnection);
            this.tabPageGeneral.Controls.Add(this.radioButtonBackup);
            this.tabPageGeneral.Controls.Add(this.radioButtonGSM);
            this.tabPageGeneral.Controls.Add(this.labelRtuName);
            this.tabPageGeneral.Controls.Add(this.textBoxDeviceName);
            this.tabPageGeneral.Controls.Add(this.radioButtonETH);
            this.tabPageGeneral.Controls.Add(this.checkBoxEnableHttpPost);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(482, 313);
            this.tabPageGeneral.TabIndex = 3;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableFtpUpload
            // 
            this.checkBoxEnableFtpUpload.AutoSize = true;
            this.checkBoxEnableFtpUpload.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.checkBoxEnableFtpUpload.Location = new System.Drawing.Point(189, 164);
            this.checkBoxEnableFtpUpload.Name = "checkBoxEnableFtpUpload";
            this.checkBoxEnableFtpUpload.Size = new System.Drawing.Size(165, 17);
            this.checkBoxEnableFtpUpload.TabIndex = 160;
            this.checkBoxEnableFtpUpload.Text = "Enable FTP Upload to Server";
            this.checkBoxEnableFtpUpload.UseVisualStyleBackColor = true;
            this.checkBoxEnableFtpUpload.CheckedChanged += new System.EventHandler(this.checkBoxEnableFtp_CheckedChanged);
            // 
            // checkBoxEnableEmail
            // 
            this.checkBoxEnableEmail.AutoSize = true;
            this.checkBoxEnableEmail.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.checkBoxEnableEmail.Location = new System.Drawing.Point(189, 139);
            this.checkBoxEnableEmail.Name = "checkBoxEnableEmail";
            this.checkBoxEnableEmail.Size = new System.Drawing.Size(186, 17);
            this.checkBoxEnableEmail.TabIndex = 159;
            this.checkBoxEnableEmail.Text = "Enable E-Mail Notification (SMTP)";
            this.checkBoxEnableEmail.UseVisualStyleBackColor = true;
            this.checkBoxEnableEmail.CheckedChanged += new System.EventHandler(this.checkBoxEnableEmail_CheckedChanged);
            // 
            // checkBoxEnableFtpDownload
            // 
            this.checkBoxEnableFtpDownload.AutoSize = true;
            this.checkBoxEnableFtpDownload.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.checkBoxEnableFtpDownload.Location = new System.Drawing.Point(189, 190);
            this.checkBoxEnableFtpDownload.Name = "checkBoxEnableFtpDownload";
            this.checkBoxEnableFtpDownload.Size = new System.Drawing.Size(190, 17);
            this.checkBoxEnableFtpDownload.TabIndex = 168;
            this.checkBoxEnableFtpDownload.Text = "Enable FTP Download from Server";
            this.checkBoxEnableFtpDownload.UseVisualStyleBackColor = true;
            this.checkBoxEnableFtpDownload.CheckedChanged += new System.EventHandler(this.checkBoxEnableFtp_CheckedChanged);
            // 
            // checkBoxEnableHttpGet
            // 
            this.checkBoxEnableHttpGet.AutoSize = true;
            this.checkBoxEnableHttpGet.Enabled = false;
            this.checkBoxEnableHttpGet.Location = new System.Drawing.Point(189, 216);
            this.checkBoxEnableHttpGet.Name = "checkBoxEnableHttpGet";
            this.checkBoxEnableHttpGet.Size = new System.Drawing.Size(145, 17);
            this.checkBoxEnableHttpGet.TabIndex = 195;
            this.checkBoxEnableHttpGet.Text = "Enable HTTP Client GET";
            this.checkBoxEnableHttpGet.UseVisualStyleBackColor = true;
            this.checkBoxEnableHttpGet.CheckedChanged += new System.EventHandler(this.checkBoxEnableHttp_CheckedChanged);
            // 
            // labelApplicationName
            // 
            this.labelApplicationName.AutoSize = true;
            this.labelApplicationName.Location = new System.Drawing.Point(17, 18);
            this.labelApplicationName.Name = "labelApplicationName";
            this.labelApplicationName.Size = new System.Drawing.Size(59, 13);
            this.labelApplicationName.TabIndex = 193;
            this.labelApplicationName.Text = "APP Name";
            // 
            // textBoxApplicationName
            // 
            this.textBoxApplicationName.Location = new System.Drawing.Point(172, 15);
            this.textBoxApplicationName.MaxLength = 15;
            this.textBoxApplicationName.Name = "textBoxApplicationName";
            this.textBoxApplicationName.Size = new System.Drawing.Size(283, 20);
            this.textBoxApplicationName.TabIndex = 194;
            // 
            // checkBoxEnableMqtt
            // 
            this.checkBoxEnableMqtt.AutoSize = true;
            this.checkBoxEnableMqtt.Enabled = false;
            this.checkBoxEnableMqtt.Location = new System.Drawing.Point(189, 270);
            this.checkBoxEnableMqtt.Name = "checkBoxEnableMqtt";
            this.checkBoxEnableMqtt.Size = new System.Drawing.Size(122, 17);
            this.checkBoxEnableMqtt.TabIndex = 191;
            this.checkBoxEnableMqtt.Text = "Enable MQTT Client";
            this.checkBoxEnableMqtt.UseVisualStyleBackColor = true;
            this.checkBoxEnableMqtt.CheckedChanged += new System.EventHandler(this.checkBoxEnableMqtt_CheckedChanged);
            // 
            // radioButtonPPP
            // 
            this.radioButtonPPP.AutoSize = true;
            this.radioButtonPPP.Location = new System.Drawing.Point(331, 94);
            this.radioButtonPPP.Name = "radioButtonPPP";
            this.radioButtonPPP.Size = new System.Drawing.Size(115, 17);
            this.radioButtonPPP.TabIndex = 190;
            this.radioButtonPPP.Text = "PPP/Ethernet LAN";
            this.radioButtonPPP.UseVisualStyleBackColor = true;
            this.radioButtonPPP.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelConnection
            // 
            this.labelConnection.AutoSize = true;
            this.labelConnection.Location = new System.Drawing.Point(17, 74);
            this.labelConnection.Name = "labelConnection";
            this.labelConnection.Size = new System.Drawing.Size(100, 13);
            this.labelConnection.TabIndex = 188;
            this.labelConnection.Text = "Internet Connection";
            // 
            // radioButtonBackup
            // 
            this.radioButtonBackup.AutoSize = true;
            this.radioButtonBackup.Checked = true;
            this.radioButtonBackup.Location = new System.Drawing.Point(225, 94);
            this.radioButtonBackup.Name = "radioButtonBackup";
            this.radioButtonBackup.Size = new System.Drawing.Size(96, 17);
            this.radioButtonBackup.TabIndex = 182;
            this.radioButtonBackup.TabStop = true;
            this.radioButtonBackup.Text = "Mobile Backup";
            this.radioButtonBackup.UseVisualStyleBackColor = true;
            this.radioButtonBackup.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonGSM
            // 
            this.radioButtonGSM.AutoSize = true;
            this.radioButtonGSM.Location = new System.Drawing.Point(139, 94);
            this.radioButtonGSM.Name = "radioButtonGSM";
            this.radioButtonGSM.Size = new System.Drawing.Size(80, 17);
            this.radioButtonGSM.TabIndex = 181;
            this.radioButtonGSM.Text = "Mobile Only";
            this.radioButtonGSM.UseVisualStyleBackColor = true;
            this.radioButtonGSM.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelRtuName
            // 
            this.labelRtuName.AutoSize = true;
            this.labelRtuName.Location = new System.Drawing.Point(17, 44);
            this.labelRtuName.Name = "labelRtuName";
            this.labelRtuName.Size = new System.Drawing.Size(61, 13);
            this.labelRtuName.TabIndex = 166;
            this.labelRtuName.Text = "RTU Name";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(172, 41);
            this.textBoxDeviceName.MaxLength = 15;
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(283, 20);
            this.textBoxDeviceName.TabIndex = 167;
            this.textBoxDeviceName.Leave += new System.EventHandler(this.textBoxDeviceName_Leave);
            // 
            // radioButtonETH
            // 
            this.radioButtonETH.AutoSize = true;
            this.radioButtonETH.Location = new System.Drawing.Point(20, 94);
            this.radioButtonETH.Name = "radioButtonETH";
            this.radioButtonETH.Size = new System.Drawing.Size(113, 17);
            this.radioButtonETH.TabIndex = 180;
            this.radioButtonETH.Text = "Ethernet LAN Only";
            this.radioButtonETH.UseVisualStyleBackColor = true;
            this.radioButtonETH.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // checkBoxEnableHttpPost
            // 
            this.checkBoxEnableHttpPost.AutoSize = true;
            this.checkBoxEnableHttpPost.Enabled = false;
            this.checkBoxEnableHttpPost.Location = new System.Drawing.Point(189, 244);
            this.checkBoxEnableHttpPost.Name = "checkBoxEnableHttpPost";
            this.checkBoxEnableHttpPost.Size = new System.Drawing.Size(120, 17);
            this.checkBoxEnableHttpPost.TabIndex = 165;
            this.checkBoxEnableHttpPost.Text = "Enable HTTP Client";
            this.checkBoxEnableHttpPost.UseVisualStyleBackColor = true;
            this.checkBoxEnableHttpPost.CheckedChanged += new System.EventHandler(this.checkBoxEnableHttp_CheckedChanged);
            // 
            // tabPageEmail
            // 
            this.tabPageEmail.Controls.Add(this.comboBoxDebugEmail);
            this.tabPageEmail.Controls.Add(this.textBoxEmailSender);
            this.tabPageEmail.Controls.Add(this.labelEmailSender);
            this.tabPageEmail.Controls.Add(this.groupBoxNetSMTP);
            this.tabPageEmail.Controls.Add(this.groupBoxMobileSMTP);
            this.tabPageEmail.Location = new System.Drawing.Point(4, 25);
            this.tabPageEmail.Name = "tabPageEmail";
            this.tabPageEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEmail.Size = new System.Drawing.Size(482, 313);
            this.tabPageEmail.TabIndex = 1;
            this.tabPageEmail.Text = "SMTP Client";
            this.tabPageEmail.UseVisualStyleBackColor = true;
            // 
            // comboBoxDebugEmail
            // 
            this.comboBoxDebugEmail.DropDownWidth = 170;
            this.comboBoxDebugEmail.FormattingEnabled = true;
            this.comboBoxDebugEmail.Items.AddRange(new object[] {
            "Lampone HTTP",
            "Lampone HTTPS",
            "Lampone HTTPS + Certificati",
            "ec2-dratefen HTTPS"});
            this.comboBoxDebugEmail.Location = new System.Drawing.Point(453, 15);
            this.comboBoxDebugEmail.Name = "comboBoxDebugEmail";
            this.comboBoxDebugEmail.Size = new System.Drawing.Size(20, 21);
            this.comboBoxDebugEmail.TabIndex = 258;
            this.comboBoxDebugEmail.Visible = false;
            this.comboBoxDebugEmail.SelectedIndexChanged += new System.EventHandler(this.comboBoxDebugEmail_SelectedIndexChanged);
            // 
            // textBoxEmailSender
            // 
            this.textBoxEmailSender.Enabled = false;
            this.textBoxEmailSender.Location = new System.Drawing.Point(126, 15);
            this.textBoxEmailSender.MaxLength = 47;
            this.textBoxEmailSender.Name = "textBoxEmailSender";
            this.textBoxEmailSender.Size = new System.Drawing.Size(321, 20);
            this.textBoxEmailSender.TabIndex = 162;
            // 
            // labelEmailSender
            // 
            this.labelEmailSender.AutoSize = true;
            this.labelEmailSender.Enabled = false;
            this.labelEmailSender.Location = new System.Drawing.Point(14, 18);
            this.labelEmailSender.Name = "labelEmailSender";
            this.labelEmailSender.Size = new System.Drawing.Size(103, 13);
            this.labelEmailSender.TabIndex = 161;
            this.labelEmailSender.Text = "RTU E-Mail Address";
            // 
            // groupBoxNetSMTP
            // 
            this.groupBoxNetSMTP.Controls.Add(this.checkBoxSmtpSSLNet);
            this.groupBoxNetSMTP.Controls.Add(this.checkBoxSmtpAuthNet);
            this.groupBoxNetSMTP.Controls.Add(this.labelSmtpServerNet);
            this.groupBoxNetSMTP.Controls.Add(this.textBoxSmtpUserNet);
            this.groupBoxNetSMTP.Controls.Add(this.labelSmtpUserNet);
            this.groupBoxNetSMTP.Controls.Add(this.textBoxSmtpPassNet);
            this.groupBoxNetSMTP.Controls.Add(this.labelSmtpPassNet);
            this.groupBoxNetSMTP.Controls.Add(this.labelSmtpPortNet);
            this.groupBoxNetSMTP.Controls.Add(this.numericUpDownSmtpPortNet);
            this.groupBoxNetSMTP.Controls.Add(this.textBoxSmtpServerNet);
            this.groupBoxNetSMTP.Enabled = false;
            this.groupBoxNetSMTP.Location = new System.Drawing.Point(3, 170);
            this.groupBoxNetSMTP.Name = "groupBoxNetSMTP";
            this.groupBoxNetSMTP.Size = new System.Drawing.Size(470, 115);
            this.groupBoxNetSMTP.TabIndex = 160;
            this.groupBoxNetSMTP.TabStop = false;
            this.groupBoxNetSMTP.Text = "Internet";
            // 
            // checkBoxSmtpSSLNet
            // 
            this.checkBoxSmtpSSLNet.AutoSize = true;
            this.checkBoxSmtpSSLNet.Enabled = false;
            this.checkBoxSmtpSSLNet.Location = new System.Drawing.Point(270, 26);
            this.checkBoxSmtpSSLNet.Name = "checkBoxSmtpSSLNet";
            this.checkBoxSmtpSSLNet.Size = new System.Drawing.Size(71, 17);
            this.checkBoxSmtpSSLNet.TabIndex = 174;
            this.checkBoxSmtpSSLNet.Text = "SSL/TLS";
            this.checkBoxSmtpSSLNet.UseVisualStyleBackColor = true;
            // 
            // checkBoxSmtpAuthNet
            // 
            this.checkBoxSmtpAuthNet.AutoSize = true;
            this.checkBoxSmtpAuthNet.Location = new System.Drawing.Point(32, 71);
            this.checkBoxSmtpAuthNet.Name = "checkBoxSmtpAuthNet";
            this.checkBoxSmtpAuthNet.Size = new System.Drawing.Size(140, 17);
            this.checkBoxSmtpAuthNet.TabIndex = 173;
            this.checkBoxSmtpAuthNet.Text = "Authentication Required";
            this.checkBoxSmtpAuthNet.UseVisualStyleBackColor = true;
            this.checkBoxSmtpAuthNet.CheckedChanged += new System.EventHandler(this.checkBoxSmtpAuthEth_CheckedChanged);
            // 
            // labelSmtpServerNet
            // 
            this.labelSmtpServerNet.AutoSize = true;
            this.labelSmtpServerNet.Location = new System.Drawing.Point(9, 27);
            this.labelSmtpServerNet.Name = "labelSmtpServerNet";
            this.labelSmtpServerNet.Size = new System.Drawing.Size(109, 13);
            this.labelSmtpServerNet.TabIndex = 172;
            this.labelSmtpServerNet.Text = "Remote Server Name";
            // 
            // textBoxSmtpUserNet
            // 
            this.textBoxSmtpUserNet.Enabled = false;
            this.textBoxSmtpUserNet.Location = new System.Drawing.Point(310, 59);
            this.textBoxSmtpUserNet.Name = "textBoxSmtpUserNet";
            this.textBoxSmtpUserNet.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpUserNet.TabIndex = 168;
            // 
            // labelSmtpUserNet
            // 
            this.labelSmtpUserNet.AutoSize = true;
            this.labelSmtpUserNet.Enabled = false;
            this.labelSmtpUserNet.Location = new System.Drawing.Point(244, 62);
            this.labelSmtpUserNet.Name = "labelSmtpUserNet";
            this.labelSmtpUserNet.Size = new System.Drawing.Size(60, 13);
            this.labelSmtpUserNet.TabIndex = 167;
            this.labelSmtpUserNet.Text = "User Name";
            // 
            // textBoxSmtpPassNet
            // 
            this.textBoxSmtpPassNet.Enabled = false;
            this.textBoxSmtpPassNet.Location = new System.Drawing.Point(309, 85);
            this.textBoxSmtpPassNet.Name = "textBoxSmtpPassNet";
            this.textBoxSmtpPassNet.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpPassNet.TabIndex = 170;
            // 
            // labelSmtpPassNet
            // 
            this.labelSmtpPassNet.AutoSize = true;
            this.labelSmtpPassNet.Enabled = false;
            this.labelSmtpPassNet.Location = new System.Drawing.Point(244, 88);
            this.labelSmtpPassNet.Name = "labelSmtpPassNet";
            this.labelSmtpPassNet.Size = new System.Drawing.Size(53, 13);
            this.labelSmtpPassNet.TabIndex = 169;
            this.labelSmtpPassNet.Text = "Password";
            // 
            // labelSmtpPortNet
            // 
            this.labelSmtpPortNet.AutoSize = true;
            this.labelSmtpPortNet.Location = new System.Drawing.Point(355, 27);
            this.labelSmtpPortNet.Name = "labelSmtpPortNet";
            this.labelSmtpPortNet.Size = new System.Drawing.Size(26, 13);
            this.labelSmtpPortNet.TabIndex = 162;
            this.labelSmtpPortNet.Text = "Port";
            // 
            // numericUpDownSmtpPortNet
            // 
            this.numericUpDownSmtpPortNet.Location = new System.Drawing.Point(387, 25);
            this.numericUpDownSmtpPortNet.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownSmtpPortNet.Name = "numericUpDownSmtpPortNet";
            this.numericUpDownSmtpPortNet.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownSmtpPortNet.TabIndex = 161;
            this.numericUpDownSmtpPortNet.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // textBoxSmtpServerNet
            // 
            this.textBoxSmtpServerNet.Location = new System.Drawing.Point(124, 24);
            this.textBoxSmtpServerNet.MaxLength = 47;
            this.textBoxSmtpServerNet.Name = "textBoxSmtpServerNet";
            this.textBoxSmtpServerNet.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpServerNet.TabIndex = 160;
            // 
            // groupBoxMobileSMTP
            // 
            this.groupBoxMobileSMTP.Controls.Add(this.checkBoxSmtpSSLGsm);
            this.groupBoxMobileSMTP.Controls.Add(this.checkBoxSmtpAuthGsm);
            this.groupBoxMobileSMTP.Controls.Add(this.labelSmtpPassGsm);
            this.groupBoxMobileSMTP.Controls.Add(this.labelSmtpUserGsm);
            this.groupBoxMobileSMTP.Controls.Add(this.textBoxSmtpPassGsm);
            this.groupBoxMobileSMTP.Controls.Add(this.textBoxSmtpUserGsm);
            this.groupBoxMobileSMTP.Controls.Add(this.labelSmptPortGsm);
            this.groupBoxMobileSMTP.Controls.Add(this.numericUpDownPortSmtpGsm);
            this.groupBoxMobileSMTP.Controls.Add(this.labelSMTPServerGPRS);
            this.groupBoxMobileSMTP.Controls.Add(this.textBoxSmtpServerGsm);
            this.groupBoxMobileSMTP.Enabled = false;
            this.groupBoxMobileSMTP.Location = new System.Drawing.Point(3, 49);
            this.groupBoxMobileSMTP.Name = "groupBoxMobileSMTP";
            this.groupBoxMobileSMTP.Size = new System.Drawing.Size(470, 115);
            this.groupBoxMobileSMTP.TabIndex = 159;
            this.groupBoxMobileSMTP.TabStop = false;
            this.groupBoxMobileSMTP.Text = "Mobile";
            // 
            // checkBoxSmtpSSLGsm
            // 
            this.checkBoxSmtpSSLGsm.AutoSize = true;
            this.checkBoxSmtpSSLGsm.Location = new System.Drawing.Point(272, 25);
            this.checkBoxSmtpSSLGsm.Name = "checkBoxSmtpSSLGsm";
            this.checkBoxSmtpSSLGsm.Size = new System.Drawing.Size(71, 17);
            this.checkBoxSmtpSSLGsm.TabIndex = 171;
            this.checkBoxSmtpSSLGsm.Text = "SSL/TLS";
            this.checkBoxSmtpSSLGsm.UseVisualStyleBackColor = true;
            this.checkBoxSmtpSSLGsm.CheckedChanged += new System.EventHandler(this.checkBoxSmtpSslGsm_CheckedChanged);
            // 
            // checkBoxSmtpAuthGsm
            // 
            this.checkBoxSmtpAuthGsm.AutoSize = true;
            this.checkBoxSmtpAuthGsm.Location = new System.Drawing.Point(32, 73);
            this.checkBoxSmtpAuthGsm.Name = "checkBoxSmtpAuthGsm";
            this.checkBoxSmtpAuthGsm.Size = new System.Drawing.Size(140, 17);
            this.checkBoxSmtpAuthGsm.TabIndex = 161;
            this.checkBoxSmtpAuthGsm.Text = "Authentication Required";
            this.checkBoxSmtpAuthGsm.UseVisualStyleBackColor = true;
            this.checkBoxSmtpAuthGsm.CheckedChanged += new System.EventHandler(this.checkBoxSmtpAuthGsm_CheckedChanged);
            // 
            // labelSmtpPassGsm
            // 
            this.labelSmtpPassGsm.AutoSize = true;
            this.labelSmtpPassGsm.Enabled = false;
            this.labelSmtpPassGsm.Location = new System.Drawing.Point(238, 88);
            this.labelSmtpPassGsm.Name = "labelSmtpPassGsm";
            this.labelSmtpPassGsm.Size = new System.Drawing.Size(53, 13);
            this.labelSmtpPassGsm.TabIndex = 169;
            this.labelSmtpPassGsm.Text = "Password";
            // 
            // labelSmtpUserGsm
            // 
            this.labelSmtpUserGsm.AutoSize = true;
            this.labelSmtpUserGsm.Enabled = false;
            this.labelSmtpUserGsm.Location = new System.Drawing.Point(238, 62);
            this.labelSmtpUserGsm.Name = "labelSmtpUserGsm";
            this.labelSmtpUserGsm.Size = new System.Drawing.Size(60, 13);
            this.labelSmtpUserGsm.TabIndex = 167;
            this.labelSmtpUserGsm.Text = "User Name";
            // 
            // textBoxSmtpPassGsm
            // 
            this.textBoxSmtpPassGsm.Enabled = false;
            this.textBoxSmtpPassGsm.Location = new System.Drawing.Point(304, 85);
            this.textBoxSmtpPassGsm.MaxLength = 47;
            this.textBoxSmtpPassGsm.Name = "textBoxSmtpPassGsm";
            this.textBoxSmtpPassGsm.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpPassGsm.TabIndex = 170;
            // 
            // textBoxSmtpUserGsm
            // 
            this.textBoxSmtpUserGsm.Enabled = false;
            this.textBoxSmtpUserGsm.Location = new System.Drawing.Point(304, 59);
            this.textBoxSmtpUserGsm.MaxLength = 47;
            this.textBoxSmtpUserGsm.Name = "textBoxSmtpUserGsm";
            this.textBoxSmtpUserGsm.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpUserGsm.TabIndex = 168;
            // 
            // labelSmptPortGsm
            // 
            this.labelSmptPortGsm.AutoSize = true;
            this.labelSmptPortGsm.Location = new System.Drawing.Point(349, 26);
            this.labelSmptPortGsm.Name = "labelSmptPortGsm";
            this.labelSmptPortGsm.Size = new System.Drawing.Size(26, 13);
            this.labelSmptPortGsm.TabIndex = 162;
            this.labelSmptPortGsm.Text = "Port";
            // 
            // numericUpDownPortSmtpGsm
            // 
            this.numericUpDownPortSmtpGsm.Location = new System.Drawing.Point(381, 24);
            this.numericUpDownPortSmtpGsm.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPortSmtpGsm.Name = "numericUpDownPortSmtpGsm";
            this.numericUpDownPortSmtpGsm.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownPortSmtpGsm.TabIndex = 161;
            this.numericUpDownPortSmtpGsm.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // labelSMTPServerGPRS
            // 
            this.labelSMTPServerGPRS.AutoSize = true;
            this.labelSMTPServerGPRS.Location = new System.Drawing.Point(6, 27);
            this.labelSMTPServerGPRS.Name = "labelSMTPServerGPRS";
            this.labelSMTPServerGPRS.Size = new System.Drawing.Size(109, 13);
            this.labelSMTPServerGPRS.TabIndex = 159;
            this.labelSMTPServerGPRS.Text = "Remote Server Name";
            // 
            // textBoxSmtpServerGsm
            // 
            this.textBoxSmtpServerGsm.Location = new System.Drawing.Point(124, 24);
            this.textBoxSmtpServerGsm.MaxLength = 47;
            this.textBoxSmtpServerGsm.Name = "textBoxSmtpServerGsm";
            this.textBoxSmtpServerGsm.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpServerGsm.TabIndex = 160;
            // 
            // tabPageFtp
            // 
            this.tabPageFtp.Controls.Add(this.groupBoxFTPClient);
            this.tabPageFtp.Location = new System.Drawing.Point(4, 25);
            this.tabPageFtp.Name = "tabPageFtp";
            this.tabPageFtp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFtp.Size = new System.Drawing.Size(482, 313);
            this.tabPageFtp.TabIndex = 2;
            this.tabPageFtp.Text = "FTP Client";
            this.tabPageFtp.UseVisualStyleBackColor = true;
            // 
            // groupBoxFTPClient
            // 
            this.groupBoxFTPClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFTPClient.Controls.Add(this.comboBoxDebugFtpServer);
            this.groupBoxFTPClient.Controls.Add(this.buttonRefreshFtpDownloadFolder);
            this.groupBoxFTPClient.Controls.Add(this.buttonRefreshFtpUploadFolder);
            this.groupBoxFTPClient.Controls.Add(this.labelFtpAddToPath);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxFtpFolderAPPNAME);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxFtpPassive);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxEnableFtpSSL);
            this.groupBoxFTPClient.Controls.Add(this.labelWarningFtp);
            this.groupBoxFTPClient.Controls.Add(this.labelFtpDownloadPath);
            this.groupBoxFTPClient.Controls.Add(this.labelFtpUploadPath);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxFtpFolderRTU);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxFtpFolderMAC);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxFtpFolderIMEI);
            this.groupBoxFTPClient.Controls.Add(this.labelFtpDownloadFolder);
            this.groupBoxFTPClient.Controls.Add(this.textBoxFtpDownloadFolder);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxFtpAuth);
            this.groupBoxFTPClient.Controls.Add(this.labelFtpPass);
            this.groupBoxFTPClient.Controls.Add(this.labelFtpUser);
            this.groupBoxFTPClient.Controls.Add(this.textBoxFtpPass);
            this.groupBoxFTPClient.Controls.Add(this.textBoxFtpUser);
            this.groupBoxFTPClient.Controls.Add(this.labelFtpPort);
            this.groupBoxFTPClient.Controls.Add(this.numericUpDownFtpPort);
            this.groupBoxFTPClient.Controls.Add(this.labelFtpUploadFolder);
            this.groupBoxFTPClient.Controls.Add(this.textBoxFtpUploadFolder);
            this.groupBoxFTPClient.Controls.Add(this.labelFtpServer);
            this.groupBoxFTPClient.Controls.Add(this.textBoxFtpServer);
            this.groupBoxFTPClient.Enabled = false;
            this.groupBoxFTPClient.Location = new System.Drawing.Point(6, 6);
            this.groupBoxFTPClient.Name = "groupBoxFTPClient";
            this.groupBoxFTPClient.Size = new System.Drawing.Size(470, 304);
            this.groupBoxFTPClient.TabIndex = 124;
            this.groupBoxFTPClient.TabStop = false;
            this.groupBoxFTPClient.Text = "FTP Client";
            // 
            // comboBoxDebugFtpServer
            // 
            this.comboBoxDebugFtpServer.DropDownWidth = 170;
            this.comboBoxDebugFtpServer.FormattingEnabled = true;
            this.comboBoxDebugFtpServer.Items.AddRange(new object[] {
            "FTP Lampone",
            "FTP Scambio",
            "FTP Telecontrollo",
            "FTP ec2 - dratefen",
            "FTPS ec2 - dratefen"});
            this.comboBoxDebugFtpServer.Location = new System.Drawing.Point(444, 24);
            this.comboBoxDebugFtpServer.Name = "comboBoxDebugFtpServer";
            this.comboBoxDebugFtpServer.Size = new System.Drawing.Size(20, 21);
            this.comboBoxDebugFtpServer.TabIndex = 257;
            this.comboBoxDebugFtpServer.Visible = false;
            this.comboBoxDebugFtpServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxDebugFtpServer_SelectedIndexChanged);
            // 
            // buttonRefreshFtpDownloadFolder
            // 
            this.buttonRefreshFtpDownloadFolder.Enabled = false;
            this.buttonRefreshFtpDownloadFolder.Image = Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonRefreshFtpDownloadFolder.Location = new System.Drawing.Point(412, 223);
            this.buttonRefreshFtpDownloadFolder.Name = "buttonRefreshFtpDownloadFolder";
            this.buttonRefreshFtpDownloadFolder.Size = new System.Drawing.Size(32, 23);
            this.buttonRefreshFtpDownloadFolder.TabIndex = 211;
            this.buttonRefreshFtpDownloadFolder.UseVisualStyleBackColor = true;
            this.buttonRefreshFtpDownloadFolder.Click += new System.EventHandler(this.buttonRefreshFtpDownloadFolder_Click);
            // 
            // buttonRefreshFtpUploadFolder
            // 
            this.buttonRefreshFtpUploadFolder.Enabled = false;
            this.buttonRefreshFtpUploadFolder.Image = Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonRefreshFtpUploadFolder.Location = new System.Drawing.Point(412, 180);
            this.buttonRefreshFtpUploadFolder.Name = "buttonRefreshFtpUploadFolder";
            this.buttonRefreshFtpUploadFolder.Size = new System.Drawing.Size(32, 23);
            this.buttonRefreshFtpUploadFolder.TabIndex = 210;
            this.buttonRefreshFtpUploadFolder.UseVisualStyleBackColor = true;
            this.buttonRefreshFtpUploadFolder.Click += new System.EventHandler(this.buttonRefreshFtpUploadFolder_Click);
            // 
            // labelFtpAddToPath
            // 
            this.labelFtpAddToPath.AutoSize = true;
            this.labelFtpAddToPath.Location = new System.Drawing.Point(63, 257);
            this.labelFtpAddToPath.Name = "labelFtpAddToPath";
            this.labelFtpAddToPath.Size = new System.Drawing.Size(63, 13);
            this.labelFtpAddToPath.TabIndex = 209;
            this.labelFtpAddToPath.Text = "Add to Path";
            // 
            // checkBoxFtpFolderAPPNAME
            // 
            this.checkBoxFtpFolderAPPNAME.AutoSize = true;
            this.checkBoxFtpFolderAPPNAME.Enabled = false;
            this.checkBoxFtpFolderAPPNAME.Location = new System.Drawing.Point(163, 256);
            this.checkBoxFtpFolderAPPNAME.Name = "checkBoxFtpFolderAPPNAME";
            this.checkBoxFtpFolderAPPNAME.Size = new System.Drawing.Size(78, 17);
            this.checkBoxFtpFolderAPPNAME.TabIndex = 208;
            this.checkBoxFtpFolderAPPNAME.Text = "APP Name";
            this.checkBoxFtpFolderAPPNAME.UseVisualStyleBackColor = true;
            this.checkBoxFtpFolderAPPNAME.CheckedChanged += new System.EventHandler(this.checkBoxFtpFolderAPPNAME_CheckedChanged);
            // 
            // checkBoxFtpPassive
            // 
            this.checkBoxFtpPassive.AutoSize = true;
            this.checkBoxFtpPassive.Location = new System.Drawing.Point(241, 53);
            this.checkBoxFtpPassive.Name = "checkBoxFtpPassive";
            this.checkBoxFtpPassive.Size = new System.Drawing.Size(93, 17);
            this.checkBoxFtpPassive.TabIndex = 191;
            this.checkBoxFtpPassive.Text = "Passive Mode";
            this.checkBoxFtpPassive.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableFtpSSL
            // 
            this.checkBoxEnableFtpSSL.AutoSize = true;
            this.checkBoxEnableFtpSSL.Enabled = false;
            this.checkBoxEnableFtpSSL.Location = new System.Drawing.Point(23, 51);
            this.checkBoxEnableFtpSSL.Name = "checkBoxEnableFtpSSL";
            this.checkBoxEnableFtpSSL.Size = new System.Drawing.Size(71, 17);
            this.checkBoxEnableFtpSSL.TabIndex = 190;
            this.checkBoxEnableFtpSSL.Text = "SSL/TLS";
            this.checkBoxEnableFtpSSL.UseVisualStyleBackColor = true;
            this.checkBoxEnableFtpSSL.CheckedChanged += new System.EventHandler(this.checkBoxEnableFtpSSL_CheckedChanged);
            // 
            // labelWarningFtp
            // 
            this.labelWarningFtp.AutoSize = true;
            this.labelWarningFtp.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelWarningFtp.Location = new System.Drawing.Point(12, 143);
            this.labelWarningFtp.Name = "labelWarningFtp";
            this.labelWarningFtp.Size = new System.Drawing.Size(452, 13);
            this.labelWarningFtp.TabIndex = 189;
            this.labelWarningFtp.Text = "Connect Target RTU to retrieve IMEI/MAC: creation of Remote Server folders is NOT " +
                "allowed.";
            this.labelWarningFtp.UseMnemonic = false;
            this.labelWarningFtp.Visible = false;
            // 
            // labelFtpDownloadPath
            // 
            this.labelFtpDownloadPath.AutoSize = true;
            this.labelFtpDownloadPath.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelFtpDownloadPath.Location = new System.Drawing.Point(14, 205);
            this.labelFtpDownloadPath.Name = "labelFtpDownloadPath";
            this.labelFtpDownloadPath.Size = new System.Drawing.Size(48, 13);
            this.labelFtpDownloadPath.TabIndex = 188;
            this.labelFtpDownloadPath.Text = "Disabled";
            this.labelFtpDownloadPath.UseMnemonic = false;
            // 
            // labelFtpUploadPath
            // 
            this.labelFtpUploadPath.AutoSize = true;
            this.labelFtpUploadPath.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelFtpUploadPath.Location = new System.Drawing.Point(14, 163);
            this.labelFtpUploadPath.Name = "labelFtpUploadPath";
            this.labelFtpUploadPath.Size = new System.Drawing.Size(48, 13);
            this.labelFtpUploadPath.TabIndex = 187;
            this.labelFtpUploadPath.Text = "Disabled";
            this.labelFtpUploadPath.UseMnemonic = false;
            // 
            // checkBoxFtpFolderRTU
            // 
            this.checkBoxFtpFolderRTU.AutoSize = true;
            this.checkBoxFtpFolderRTU.Location = new System.Drawing.Point(367, 256);
            this.checkBoxFtpFolderRTU.Name = "checkBoxFtpFolderRTU";
            this.checkBoxFtpFolderRTU.Size = new System.Drawing.Size(80, 17);
            this.checkBoxFtpFolderRTU.TabIndex = 179;
            this.checkBoxFtpFolderRTU.Text = "RTU Name";
            this.checkBoxFtpFolderRTU.UseVisualStyleBackColor = true;
            this.checkBoxFtpFolderRTU.CheckedChanged += new System.EventHandler(this.checkBoxFtpFolderRTU_CheckedChanged);
            // 
            // checkBoxFtpFolderMAC
            // 
            this.checkBoxFtpFolderMAC.AutoSize = true;
            this.checkBoxFtpFolderMAC.Enabled = false;
            this.checkBoxFtpFolderMAC.Location = new System.Drawing.Point(301, 256);
            this.checkBoxFtpFolderMAC.Name = "checkBoxFtpFolderMAC";
            this.checkBoxFtpFolderMAC.Size = new System.Drawing.Size(60, 17);
            this.checkBoxFtpFolderMAC.TabIndex = 178;
            this.checkBoxFtpFolderMAC.Text = "MACID";
            this.checkBoxFtpFolderMAC.UseVisualStyleBackColor = true;
            this.checkBoxFtpFolderMAC.CheckedChanged += new System.EventHandler(this.checkBoxFtpFolderMAC_CheckedChanged);
            // 
            // checkBoxFtpFolderIMEI
            // 
            this.checkBoxFtpFolderIMEI.AutoSize = true;
            this.checkBoxFtpFolderIMEI.Enabled = false;
            this.checkBoxFtpFolderIMEI.Location = new System.Drawing.Point(247, 256);
            this.checkBoxFtpFolderIMEI.Name = "checkBoxFtpFolderIMEI";
            this.checkBoxFtpFolderIMEI.Size = new System.Drawing.Size(48, 17);
            this.checkBoxFtpFolderIMEI.TabIndex = 177;
            this.checkBoxFtpFolderIMEI.Text = "IMEI";
            this.checkBoxFtpFolderIMEI.UseVisualStyleBackColor = true;
            this.checkBoxFtpFolderIMEI.CheckedChanged += new System.EventHandler(this.checkBoxFtpFolderIMEI_CheckedChanged);
            // 
            // labelFtpDownloadFolder
            // 
            this.labelFtpDownloadFolder.AutoSize = true;
            this.labelFtpDownloadFolder.Enabled = false;
            this.labelFtpDownloadFolder.Location = new System.Drawing.Point(14, 228);
            this.labelFtpDownloadFolder.Name = "labelFtpDownloadFolder";
            this.labelFtpDownloadFolder.Size = new System.Drawing.Size(87, 13);
            this.labelFtpDownloadFolder.TabIndex = 175;
            this.labelFtpDownloadFolder.Text = "Download Folder";
            // 
            // textBoxFtpDownloadFolder
            // 
            this.textBoxFtpDownloadFolder.Enabled = false;
            this.textBoxFtpDownloadFolder.Location = new System.Drawing.Point(128, 225);
            this.textBoxFtpDownloadFolder.MaxLength = 47;
            this.textBoxFtpDownloadFolder.Name = "textBoxFtpDownloadFolder";
            this.textBoxFtpDownloadFolder.Size = new System.Drawing.Size(278, 20);
            this.textBoxFtpDownloadFolder.TabIndex = 176;
            this.textBoxFtpDownloadFolder.Leave += new System.EventHandler(this.textBoxFtpDownloadFolder_Leave);
            // 
            // checkBoxFtpAuth
            // 
            this.checkBoxFtpAuth.AutoSize = true;
            this.checkBoxFtpAuth.Location = new System.Drawing.Point(23, 97);
            this.checkBoxFtpAuth.Name = "checkBoxFtpAuth";
            this.checkBoxFtpAuth.Size = new System.Drawing.Size(140, 17);
            this.checkBoxFtpAuth.TabIndex = 171;
            this.checkBoxFtpAuth.Text = "Authentication Required";
            this.checkBoxFtpAuth.UseVisualStyleBackColor = true;
            this.checkBoxFtpAuth.CheckedChanged += new System.EventHandler(this.checkBoxFtpAuth_CheckedChanged);
            // 
            // labelFtpPass
            // 
            this.labelFtpPass.AutoSize = true;
            this.labelFtpPass.Enabled = false;
            this.labelFtpPass.Location = new System.Drawing.Point(238, 111);
            this.labelFtpPass.Name = "labelFtpPass";
            this.labelFtpPass.Size = new System.Drawing.Size(53, 13);
            this.labelFtpPass.TabIndex = 174;
            this.labelFtpPass.Text = "Password";
            // 
            // labelFtpUser
            // 
            this.labelFtpUser.AutoSize = true;
            this.labelFtpUser.Enabled = false;
            this.labelFtpUser.Location = new System.Drawing.Point(238, 85);
            this.labelFtpUser.Name = "labelFtpUser";
            this.labelFtpUser.Size = new System.Drawing.Size(60, 13);
            this.labelFtpUser.TabIndex = 172;
            this.labelFtpUser.Text = "User Name";
            // 
            // textBoxFtpPass
            // 
            this.textBoxFtpPass.Enabled = false;
            this.textBoxFtpPass.Location = new System.Drawing.Point(304, 108);
            this.textBoxFtpPass.MaxLength = 47;
            this.textBoxFtpPass.Name = "textBoxFtpPass";
            this.textBoxFtpPass.Size = new System.Drawing.Size(134, 20);
            this.textBoxFtpPass.TabIndex = 170;
            // 
            // textBoxFtpUser
            // 
            this.textBoxFtpUser.Enabled = false;
            this.textBoxFtpUser.Location = new System.Drawing.Point(304, 82);
            this.textBoxFtpUser.MaxLength = 47;
            this.textBoxFtpUser.Name = "textBoxFtpUser";
            this.textBoxFtpUser.Size = new System.Drawing.Size(134, 20);
            this.textBoxFtpUser.TabIndex = 168;
            // 
            // labelFtpPort
            // 
            this.labelFtpPort.AutoSize = true;
            this.labelFtpPort.Location = new System.Drawing.Point(342, 52);
            this.labelFtpPort.Name = "labelFtpPort";
            this.labelFtpPort.Size = new System.Drawing.Size(26, 13);
            this.labelFtpPort.TabIndex = 166;
            this.labelFtpPort.Text = "Port";
            // 
            // numericUpDownFtpPort
            // 
            this.numericUpDownFtpPort.Location = new System.Drawing.Point(374, 50);
            this.numericUpDownFtpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownFtpPort.Name = "numericUpDownFtpPort";
            this.numericUpDownFtpPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownFtpPort.TabIndex = 165;
            this.numericUpDownFtpPort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.numericUpDownFtpPort.ValueChanged += new System.EventHandler(this.numericUpDownFtpPort_ValueChanged);
            // 
            // labelFtpUploadFolder
            // 
            this.labelFtpUploadFolder.AutoSize = true;
            this.labelFtpUploadFolder.Enabled = false;
            this.labelFtpUploadFolder.Location = new System.Drawing.Point(14, 185);
            this.labelFtpUploadFolder.Name = "labelFtpUploadFolder";
            this.labelFtpUploadFolder.Size = new System.Drawing.Size(73, 13);
            this.labelFtpUploadFolder.TabIndex = 163;
            this.labelFtpUploadFolder.Text = "Upload Folder";
            // 
            // textBoxFtpUploadFolder
            // 
            this.textBoxFtpUploadFolder.Enabled = false;
            this.textBoxFtpUploadFolder.Location = new System.Drawing.Point(128, 182);
            this.textBoxFtpUploadFolder.MaxLength = 47;
            this.textBoxFtpUploadFolder.Name = "textBoxFtpUploadFolder";
            this.textBoxFtpUploadFolder.Size = new System.Drawing.Size(278, 20);
            this.textBoxFtpUploadFolder.TabIndex = 164;
            this.textBoxFtpUploadFolder.Leave += new System.EventHandler(this.textBoxFtpUploadFolder_Leave);
            // 
            // labelFtpServer
            // 
            this.labelFtpServer.AutoSize = true;
            this.labelFtpServer.Location = new System.Drawing.Point(14, 27);
            this.labelFtpServer.Name = "labelFtpServer";
            this.labelFtpServer.Size = new System.Drawing.Size(109, 13);
            this.labelFtpServer.TabIndex = 161;
            this.labelFtpServer.Text = "Remote Server Name";
            // 
            // textBoxFtpServer
            // 
            this.textBoxFtpServer.Location = new System.Drawing.Point(126, 24);
            this.textBoxFtpServer.MaxLength = 47;
            this.textBoxFtpServer.Name = "textBoxFtpServer";
            this.textBoxFtpServer.Size = new System.Drawing.Size(312, 20);
            this.textBoxFtpServer.TabIndex = 162;
            this.textBoxFtpServer.Leave += new System.EventHandler(this.textBoxFtpAddress_Leave);
            // 
            // tabPageHttp
            // 
            this.tabPageHttp.Controls.Add(this.groupBoxHttpClient);
            this.tabPageHttp.Location = new System.Drawing.Point(4, 25);
            this.tabPageHttp.Name = "tabPageHttp";
            this.tabPageHttp.Size = new System.Drawing.Size(482, 313);
            this.tabPageHttp.TabIndex = 4;
            this.tabPageHttp.Text = "HTTP Client";
            this.tabPageHttp.UseVisualStyleBackColor = true;
            // 
            // groupBoxHttpClient
            // 
            this.groupBoxHttpClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxHttpClient.Controls.Add(this.comboBoxDebugHttpServer);
            this.groupBoxHttpClient.Controls.Add(this.checkBoxEnableHttpTLSCertificate);
            this.groupBoxHttpClient.Controls.Add(this.buttonRefreshGetFilePath);
            this.groupBoxHttpClient.Controls.Add(this.buttonRefreshPostCgiPath);
            this.groupBoxHttpClient.Controls.Add(this.labelWarningHttp);
            this.groupBoxHttpClient.Controls.Add(this.labelHttpAddToPath);
            this.groupBoxHttpClient.Controls.Add(this.checkBoxHttpPathAPPNAME);
            this.groupBoxHttpClient.Controls.Add(this.checkBoxHttpPathRTU);
            this.groupBoxHttpClient.Controls.Add(this.checkBoxHttpPathMAC);
            this.groupBoxHttpClient.Controls.Add(this.checkBoxHttpPathIMEI);
            this.groupBoxHttpClient.Controls.Add(this.checkBoxReadICCID);
            this.groupBoxHttpClient.Controls.Add(this.checkBoxHttpCloudbox);
            this.groupBoxHttpClient.Controls.Add(this.labelHttpGetUri);
            this.groupBoxHttpClient.Controls.Add(this.labelHttpPostCgiUri);
            this.groupBoxHttpClient.Controls.Add(this.labelHttpGet);
            this.groupBoxHttpClient.Controls.Add(this.textBoxHttpGetFilePath);
            this.groupBoxHttpClient.Controls.Add(this.checkBoxHttpAuth);
            this.groupBoxHttpClient.Controls.Add(this.labelHttpPass);
            this.groupBoxHttpClient.Controls.Add(this.labelHttpUser);
            this.groupBoxHttpClient.Controls.Add(this.textBoxHttpPass);
            this.groupBoxHttpClient.Controls.Add(this.textBoxHttpUser);
            this.groupBoxHttpClient.Controls.Add(this.labelHttpPostCgi);
            this.groupBoxHttpClient.Controls.Add(this.textBoxHttpPostCgiPath);
            this.groupBoxHttpClient.Controls.Add(this.checkBoxEnableHttpSSL);
            this.groupBoxHttpClient.Controls.Add(this.labelHttpPort);
            this.groupBoxHttpClient.Controls.Add(this.numericUpDownHttpPort);
            this.groupBoxHttpClient.Controls.Add(this.labelHttpServer);
            this.groupBoxHttpClient.Controls.Add(this.textBoxHttpServer);
            this.groupBoxHttpClient.Enabled = false;
            this.groupBoxHttpClient.Location = new System.Drawing.Point(6, 6);
            this.groupBoxHttpClient.Name = "groupBoxHttpClient";
            this.groupBoxHttpClient.Size = new System.Drawing.Size(470, 304);
            this.groupBoxHttpClient.TabIndex = 127;
            this.groupBoxHttpClient.TabStop = false;
            this.groupBoxHttpClient.Text = "HTTP Client";
            // 
            // comboBoxDebugHttpServer
            // 
            this.comboBoxDebugHttpServer.DropDownWidth = 170;
            this.comboBoxDebugHttpServer.FormattingEnabled = true;
            this.comboBoxDebugHttpServer.Items.AddRange(new object[] {
            "HTTP lab.dratefen.example Lampone",
            "HTTPS lab.dratefen Lampone",
            "HTTPS lab.dratefen Lampone + Certificati",
            "HTTPS test.dratefen.example ec2-aws-dratefen"});
            this.comboBoxDebugHttpServer.Location = new System.Drawing.Point(444, 24);
            this.comboBoxDebugHttpServer.Name = "comboBoxDebugHttpServer";
            this.comboBoxDebugHttpServer.Size = new System.Drawing.Size(20, 21);
            this.comboBoxDebugHttpServer.TabIndex = 214;
            this.comboBoxDebugHttpServer.Visible = false;
            this.comboBoxDebugHttpServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxDebugHttpServer_SelectedIndexChanged);
            // 
            // checkBoxEnableHttpTLSCertificate
            // 
            this.checkBoxEnableHttpTLSCertificate.AutoSize = true;
            this.checkBoxEnableHttpTLSCertificate.Enabled = false;
            this.checkBoxEnableHttpTLSCertificate.Location = new System.Drawing.Point(126, 51);
            this.checkBoxEnableHttpTLSCertificate.Name = "checkBoxEnableHttpTLSCertificate";
            this.checkBoxEnableHttpTLSCertificate.Size = new System.Drawing.Size(211, 17);
            this.checkBoxEnableHttpTLSCertificate.TabIndex = 213;
            this.checkBoxEnableHttpTLSCertificate.Text = "Search for Self Signed Client Certificate";
            this.checkBoxEnableHttpTLSCertificate.UseVisualStyleBackColor = true;
            // 
            // buttonRefreshGetFilePath
            // 
            this.buttonRefreshGetFilePath.Enabled = false;
            this.buttonRefreshGetFilePath.Image = Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonRefreshGetFilePath.Location = new System.Drawing.Point(412, 223);
            this.buttonRefreshGetFilePath.Name = "buttonRefreshGetFilePath";
            this.buttonRefreshGetFilePath.Size = new System.Drawing.Size(32, 23);
            this.buttonRefreshGetFilePath.TabIndex = 212;
            this.buttonRefreshGetFilePath.UseVisualStyleBackColor = true;
            this.buttonRefreshGetFilePath.Click += new System.EventHandler(this.buttonRefreshGetFilePath_Click);
            // 
            // buttonRefreshPostCgiPath
            // 
            this.buttonRefreshPostCgiPath.Enabled = false;
            this.buttonRefreshPostCgiPath.Image = Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonRefreshPostCgiPath.Location = new System.Drawing.Point(412, 180);
            this.buttonRefreshPostCgiPath.Name = "buttonRefreshPostCgiPath";
            this.buttonRefreshPostCgiPath.Size = new System.Drawing.Size(32, 23);
            this.buttonRefreshPostCgiPath.TabIndex = 211;
            this.buttonRefreshPostCgiPath.UseVisualStyleBackColor = true;
            this.buttonRefreshPostCgiPath.Click += new System.EventHandler(this.buttonRefreshPostCgiPath_Click);
            // 
            // labelWarningHttp
            // 
            this.labelWarningHttp.AutoSize = true;
            this.labelWarningHttp.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelWarningHttp.Location = new System.Drawing.Point(12, 143);
            this.labelWarningHttp.Name = "labelWarningHttp";
            this.labelWarningHttp.Size = new System.Drawing.Size(452, 13);
            this.labelWarningHttp.TabIndex = 208;
            this.labelWarningHttp.Text = "Connect Target RTU to retrieve IMEI/MAC: creation of Remote Server folders is NOT " +
                "allowed.";
            this.labelWarningHttp.UseMnemonic = false;
            this.labelWarningHttp.Visible = false;
            // 
            // labelHttpAddToPath
            // 
            this.labelHttpAddToPath.AutoSize = true;
            this.labelHttpAddToPath.Location = new System.Drawing.Point(63, 257);
            this.labelHttpAddToPath.Name = "labelHttpAddToPath";
            this.labelHttpAddToPath.Size = new System.Drawing.Size(63, 13);
            this.labelHttpAddToPath.TabIndex = 207;
            this.labelHttpAddToPath.Text = "Add to Path";
            // 
            // checkBoxHttpPathAPPNAME
            // 
            this.checkBoxHttpPathAPPNAME.AutoSize = true;
            this.checkBoxHttpPathAPPNAME.Enabled = false;
            this.checkBoxHttpPathAPPNAME.Location = new System.Drawing.Point(163, 256);
            this.checkBoxHttpPathAPPNAME.Name = "checkBoxHttpPathAPPNAME";
            this.checkBoxHttpPathAPPNAME.Size = new System.Drawing.Size(78, 17);
            this.checkBoxHttpPathAPPNAME.TabIndex = 206;
            this.checkBoxHttpPathAPPNAME.Text = "APP Name";
            this.checkBoxHttpPathAPPNAME.UseVisualStyleBackColor = true;
            this.checkBoxHttpPathAPPNAME.CheckedChanged += new System.EventHandler(this.checkBoxHttpPathAPPNAME_CheckedChanged);
            // 
            // checkBoxHttpPathRTU
            // 
            this.checkBoxHttpPathRTU.AutoSize = true;
            this.checkBoxHttpPathRTU.Location = new System.Drawing.Point(367, 256);
            this.checkBoxHttpPathRTU.Name = "checkBoxHttpPathRTU";
            this.checkBoxHttpPathRTU.Size = new System.Drawing.Size(80, 17);
            this.checkBoxHttpPathRTU.TabIndex = 205;
            this.checkBoxHttpPathRTU.Text = "RTU Name";
            this.checkBoxHttpPathRTU.UseVisualStyleBackColor = true;
            this.checkBoxHttpPathRTU.CheckedChanged += new System.EventHandler(this.checkBoxHttpPathRTU_CheckedChanged);
            // 
            // checkBoxHttpPathMAC
            // 
            this.checkBoxHttpPathMAC.AutoSize = true;
            this.checkBoxHttpPathMAC.Enabled = false;
            this.checkBoxHttpPathMAC.Location = new System.Drawing.Point(301, 256);
            this.checkBoxHttpPathMAC.Name = "checkBoxHttpPathMAC";
            this.checkBoxHttpPathMAC.Size = new System.Drawing.Size(60, 17);
            this.checkBoxHttpPathMAC.TabIndex = 204;
            this.checkBoxHttpPathMAC.Text = "MACID";
            this.checkBoxHttpPathMAC.UseVisualStyleBackColor = true;
            this.checkBoxHttpPathMAC.CheckedChanged += new System.EventHandler(this.checkBoxHttpPathMAC_CheckedChanged);
            // 
            // checkBoxHttpPathIMEI
            // 
            this.checkBoxHttpPathIMEI.AutoSize = true;
            this.checkBoxHttpPathIMEI.Enabled = false;
            this.checkBoxHttpPathIMEI.Location = new System.Drawing.Point(247, 256);
            this.checkBoxHttpPathIMEI.Name = "checkBoxHttpPathIMEI";
            this.checkBoxHttpPathIMEI.Size = new System.Drawing.Size(48, 17);
            this.checkBoxHttpPathIMEI.TabIndex = 203;
            this.checkBoxHttpPathIMEI.Text = "IMEI";
            this.checkBoxHttpPathIMEI.UseVisualStyleBackColor = true;
            this.checkBoxHttpPathIMEI.CheckedChanged += new System.EventHandler(this.checkBoxHttpPathIMEI_CheckedChanged);
            // 
            // checkBoxReadICCID
            // 
            this.checkBoxReadICCID.AutoSize = true;
            this.checkBoxReadICCID.Enabled = false;
            this.checkBoxReadICCID.Location = new System.Drawing.Point(346, 281);
            this.checkBoxReadICCID.Name = "checkBoxReadICCID";
            this.checkBoxReadICCID.Size = new System.Drawing.Size(83, 17);
            this.checkBoxReadICCID.TabIndex = 202;
            this.checkBoxReadICCID.Text = "Read ICCID";
            this.checkBoxReadICCID.UseVisualStyleBackColor = true;
            // 
            // checkBoxHttpCloudbox
            // 
            this.checkBoxHttpCloudbox.AutoSize = true;
            this.checkBoxHttpCloudbox.Enabled = false;
            this.checkBoxHttpCloudbox.Location = new System.Drawing.Point(23, 281);
            this.checkBoxHttpCloudbox.Name = "checkBoxHttpCloudbox";
            this.checkBoxHttpCloudbox.Size = new System.Drawing.Size(215, 17);
            this.checkBoxHttpCloudbox.TabIndex = 201;
            this.checkBoxHttpCloudbox.Text = "Connect To CloudBOX or IXNOMEX";
            this.checkBoxHttpCloudbox.UseVisualStyleBackColor = true;
            // 
            // labelHttpGetUri
            // 
            this.labelHttpGetUri.AutoSize = true;
            this.labelHttpGetUri.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelHttpGetUri.Location = new System.Drawing.Point(14, 205);
            this.labelHttpGetUri.Name = "labelHttpGetUri";
            this.labelHttpGetUri.Size = new System.Drawing.Size(48, 13);
            this.labelHttpGetUri.TabIndex = 200;
            this.labelHttpGetUri.Text = "Disabled";
            this.labelHttpGetUri.UseMnemonic = false;
            // 
            // labelHttpPostCgiUri
            // 
            this.labelHttpPostCgiUri.AutoSize = true;
            this.labelHttpPostCgiUri.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelHttpPostCgiUri.Location = new System.Drawing.Point(14, 163);
            this.labelHttpPostCgiUri.Name = "labelHttpPostCgiUri";
            this.labelHttpPostCgiUri.Size = new System.Drawing.Size(48, 13);
            this.labelHttpPostCgiUri.TabIndex = 199;
            this.labelHttpPostCgiUri.Text = "Disabled";
            this.labelHttpPostCgiUri.UseMnemonic = false;
            // 
            // labelHttpGet
            // 
            this.labelHttpGet.AutoSize = true;
            this.labelHttpGet.Enabled = false;
            this.labelHttpGet.Location = new System.Drawing.Point(14, 228);
            this.labelHttpGet.Name = "labelHttpGet";
            this.labelHttpGet.Size = new System.Drawing.Size(73, 13);
            this.labelHttpGet.TabIndex = 197;
            this.labelHttpGet.Text = "GET File Path";
            // 
            // textBoxHttpGetFilePath
            // 
            this.textBoxHttpGetFilePath.Enabled = false;
            this.textBoxHttpGetFilePath.Location = new System.Drawing.Point(128, 225);
            this.textBoxHttpGetFilePath.MaxLength = 47;
            this.textBoxHttpGetFilePath.Name = "textBoxHttpGetFilePath";
            this.textBoxHttpGetFilePath.Size = new System.Drawing.Size(278, 20);
            this.textBoxHttpGetFilePath.TabIndex = 198;
            this.textBoxHttpGetFilePath.Leave += new System.EventHandler(this.textBoxHttpGetPath_Leave);
            // 
            // checkBoxHttpAuth
            // 
            this.checkBoxHttpAuth.AutoSize = true;
            this.checkBoxHttpAuth.Enabled = false;
            this.checkBoxHttpAuth.Location = new System.Drawing.Point(23, 97);
            this.checkBoxHttpAuth.Name = "checkBoxHttpAuth";
            this.checkBoxHttpAuth.Size = new System.Drawing.Size(140, 17);
            this.checkBoxHttpAuth.TabIndex = 194;
            this.checkBoxHttpAuth.Text = "Authentication Required";
            this.checkBoxHttpAuth.UseVisualStyleBackColor = true;
            this.checkBoxHttpAuth.CheckedChanged += new System.EventHandler(this.checkBoxHttpAuth_CheckedChanged);
            // 
            // labelHttpPass
            // 
            this.labelHttpPass.AutoSize = true;
            this.labelHttpPass.Enabled = false;
            this.labelHttpPass.Location = new System.Drawing.Point(238, 111);
            this.labelHttpPass.Name = "labelHttpPass";
            this.labelHttpPass.Size = new System.Drawing.Size(53, 13);
            this.labelHttpPass.TabIndex = 196;
            this.labelHttpPass.Text = "Password";
            // 
            // labelHttpUser
            // 
            this.labelHttpUser.AutoSize = true;
            this.labelHttpUser.Enabled = false;
            this.labelHttpUser.Location = new System.Drawing.Point(238, 85);
            this.labelHttpUser.Name = "labelHttpUser";
            this.labelHttpUser.Size = new System.Drawing.Size(60, 13);
            this.labelHttpUser.TabIndex = 195;
            this.labelHttpUser.Text = "User Name";
            // 
            // textBoxHttpPass
            // 
            this.textBoxHttpPass.Enabled = false;
            this.textBoxHttpPass.Location = new System.Drawing.Point(304, 108);
            this.textBoxHttpPass.MaxLength = 47;
            this.textBoxHttpPass.Name = "textBoxHttpPass";
            this.textBoxHttpPass.Size = new System.Drawing.Size(134, 20);
            this.textBoxHttpPass.TabIndex = 193;
            // 
            // textBoxHttpUser
            // 
            this.textBoxHttpUser.Enabled = false;
            this.textBoxHttpUser.Location = new System.Drawing.Point(304, 82);
            this.textBoxHttpUser.MaxLength = 47;
            this.textBoxHttpUser.Name = "textBoxHttpUser";
            this.textBoxHttpUser.Size = new System.Drawing.Size(134, 20);
            this.textBoxHttpUser.TabIndex = 192;
            // 
            // labelHttpPostCgi
            // 
            this.labelHttpPostCgi.AutoSize = true;
            this.labelHttpPostCgi.Enabled = false;
            this.labelHttpPostCgi.Location = new System.Drawing.Point(14, 185);
            this.labelHttpPostCgi.Name = "labelHttpPostCgi";
            this.labelHttpPostCgi.Size = new System.Drawing.Size(82, 13);
            this.labelHttpPostCgi.TabIndex = 190;
            this.labelHttpPostCgi.Text = "POST CGI Path";
            // 
            // textBoxHttpPostCgiPath
            // 
            this.textBoxHttpPostCgiPath.Enabled = false;
            this.textBoxHttpPostCgiPath.Location = new System.Drawing.Point(128, 182);
            this.textBoxHttpPostCgiPath.MaxLength = 47;
            this.textBoxHttpPostCgiPath.Name = "textBoxHttpPostCgiPath";
            this.textBoxHttpPostCgiPath.Size = new System.Drawing.Size(278, 20);
            this.textBoxHttpPostCgiPath.TabIndex = 191;
            this.textBoxHttpPostCgiPath.Leave += new System.EventHandler(this.textBoxHttpPostPath_Leave);
            // 
            // checkBoxEnableHttpSSL
            // 
            this.checkBoxEnableHttpSSL.AutoSize = true;
            this.checkBoxEnableHttpSSL.Enabled = false;
            this.checkBoxEnableHttpSSL.Location = new System.Drawing.Point(23, 51);
            this.checkBoxEnableHttpSSL.Name = "checkBoxEnableHttpSSL";
            this.checkBoxEnableHttpSSL.Size = new System.Drawing.Size(71, 17);
            this.checkBoxEnableHttpSSL.TabIndex = 189;
            this.checkBoxEnableHttpSSL.Text = "SSL/TLS";
            this.checkBoxEnableHttpSSL.UseVisualStyleBackColor = true;
            this.checkBoxEnableHttpSSL.CheckedChanged += new System.EventHandler(this.checkBoxEnableHttpSSL_CheckedChanged);
            // 
            // labelHttpPort
            // 
            this.labelHttpPort.AutoSize = true;
            this.labelHttpPort.Enabled = false;
            this.labelHttpPort.Location = new System.Drawing.Point(342, 52);
            this.labelHttpPort.Name = "labelHttpPort";
            this.labelHttpPort.Size = new System.Drawing.Size(26, 13);
            this.labelHttpPort.TabIndex = 168;
            this.labelHttpPort.Text = "Port";
            // 
            // numericUpDownHttpPort
            // 
            this.numericUpDownHttpPort.Enabled = false;
            this.numericUpDownHttpPort.Location = new System.Drawing.Point(374, 50);
            this.numericUpDownHttpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownHttpPort.Name = "numericUpDownHttpPort";
            this.numericUpDownHttpPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownHttpPort.TabIndex = 167;
            this.numericUpDownHttpPort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDownHttpPort.ValueChanged += new System.EventHandler(this.numericUpDownHttpPort_ValueChanged);
            // 
            // labelHttpServer
            // 
            this.labelHttpServer.AutoSize = true;
            this.labelHttpServer.Enabled = false;
            this.labelHttpServer.Location = new System.Drawing.Point(14, 27);
            this.labelHttpServer.Name = "labelHttpServer";
            this.labelHttpServer.Size = new System.Drawing.Size(109, 13);
            this.labelHttpServer.TabIndex = 163;
            this.labelHttpServer.Text = "Remote Server Name";
            // 
            // textBoxHttpServer
            // 
            this.textBoxHttpServer.Enabled = false;
            this.textBoxHttpServer.Location = new System.Drawing.Point(126, 24);
            this.textBoxHttpServer.MaxLength = 47;
            this.textBoxHttpServer.Name = "textBoxHttpServer";
            this.textBoxHttpServer.Size = new System.Drawing.Size(312, 20);
            this.textBoxHttpServer.TabIndex = 164;
            this.textBoxHttpServer.Leave += new System.EventHandler(this.textBoxHttpServer_Leave);
            // 
            // tabPageMqtt
            // 
            this.tabPageMqtt.Controls.Add(this.groupBoxMqttClient);
            this.tabPageMqtt.Location = new System.Drawing.Point(4, 25);
            this.tabPageMqtt.Name = "tabPageMqtt";
            this.tabPageMqtt.Size = new System.Drawing.Size(482, 313);
            this.tabPageMqtt.TabIndex = 5;
            this.tabPageMqtt.Text = "MQTT Client";
            this.tabPageMqtt.UseVisualStyleBackColor = true;
            // 
            // groupBoxMqttClient
            // 
            this.groupBoxMqttClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMqttClient.Controls.Add(this.lblMQTT_PPP_Unsecure);
            this.groupBoxMqttClient.Controls.Add(this.comboBoxDebugMqttServer);
            this.groupBoxMqttClient.Controls.Add(this.checkBoxEnableMqttTLSCertificate);
            this.groupBoxMqttClient.Controls.Add(this.buttonMqttSettings);
            this.groupBoxMqttClient.Controls.Add(this.labelMqttPublishDelayUnit);
            this.groupBoxMqttClient.Controls.Add(this.labelMqttPublishDelay);
            this.groupBoxMqttClient.Controls.Add(this.numericUpDownMqttPublishDelay);
            this.groupBoxMqttClient.Controls.Add(this.labellMqttSelectClient);
            this.groupBoxMqttClient.Controls.Add(this.radioButtonMqttGSM);
            this.groupBoxMqttClient.Controls.Add(this.radioButtonMqttETH);
            this.groupBoxMqttClient.Controls.Add(this.labelMqttKeepAliveUnit);
            this.groupBoxMqttClient.Controls.Add(this.labelMqttKeepAlive);
            this.groupBoxMqttClient.Controls.Add(this.numericUpDownMqttKeepAlive);
            this.groupBoxMqttClient.Controls.Add(this.checkBoxMqttQos1);
            this.groupBoxMqttClient.Controls.Add(this.checkBoxMqttRetain);
            this.groupBoxMqttClient.Controls.Add(this.checkBoxMqttClean);
            this.groupBoxMqttClient.Controls.Add(this.checkBoxMqttCloudbox);
            this.groupBoxMqttClient.Controls.Add(this.checkBoxMqttAuth);
            this.groupBoxMqttClient.Controls.Add(this.labelMqttPass);
            this.groupBoxMqttClient.Controls.Add(this.labelMqttUser);
            this.groupBoxMqttClient.Controls.Add(this.textBoxMqttPass);
            this.groupBoxMqttClient.Controls.Add(this.textBoxMqttUser);
            this.groupBoxMqttClient.Controls.Add(this.checkBoxEnableMqttSSL);
            this.groupBoxMqttClient.Controls.Add(this.labelMqttPort);
            this.groupBoxMqttClient.Controls.Add(this.numericUpDownMqttPort);
            this.groupBoxMqttClient.Controls.Add(this.labelMqttServer);
            this.groupBoxMqttClient.Controls.Add(this.textBoxMqttServer);
            this.groupBoxMqttClient.Enabled = false;
            this.groupBoxMqttClient.Location = new System.Drawing.Point(6, 6);
            this.groupBoxMqttClient.Name = "groupBoxMqttClient";
            this.groupBoxMqttClient.Size = new System.Drawing.Size(470, 304);
            this.groupBoxMqttClient.TabIndex = 128;
            this.groupBoxMqttClient.TabStop = false;
            this.groupBoxMqttClient.Text = "MQTT Client";
            // 
            // comboBoxDebugMqttServer
            // 
            this.comboBoxDebugMqttServer.DropDownWidth = 170;
            this.comboBoxDebugMqttServer.FormattingEnabled = true;
            this.comboBoxDebugMqttServer.Items.AddRange(new object[] {
            "lab.dratefen.example1883 (lampone)",
            "lab.dratefen.example 8883 (lampone)",
            "lab.dratefen.example 8883 + Certificati",
            "test.dratefen.example 8883 (AWS)"});
            this.comboBoxDebugMqttServer.Location = new System.Drawing.Point(444, 24);
            this.comboBoxDebugMqttServer.Name = "comboBoxDebugMqttServer";
            this.comboBoxDebugMqttServer.Size = new System.Drawing.Size(20, 21);
            this.comboBoxDebugMqttServer.TabIndex = 256;
            this.comboBoxDebugMqttServer.Visible = false;
            this.comboBoxDebugMqttServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxDebugMqttServer_SelectedIndexChanged);
            // 
            // checkBoxEnableMqttTLSCertificate
            // 
            this.checkBoxEnableMqttTLSCertificate.AutoSize = true;
            this.checkBoxEnableMqttTLSCertificate.Enabled = false;
            this.checkBoxEnableMqttTLSCertificate.Location = new System.Drawing.Point(126, 51);
            this.checkBoxEnableMqttTLSCertificate.Name = "checkBoxEnableMqttTLSCertificate";
            this.checkBoxEnableMqttTLSCertificate.Size = new System.Drawing.Size(211, 17);
            this.checkBoxEnableMqttTLSCertificate.TabIndex = 255;
            this.checkBoxEnableMqttTLSCertificate.Text = "Search for Self Signed Client Certificate";
            this.checkBoxEnableMqttTLSCertificate.UseVisualStyleBackColor = true;
            // 
            // buttonMqttSettings
            // 
            this.buttonMqttSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMqttSettings.Image = Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonMqttSettings.Location = new System.Drawing.Point(413, 247);
            this.buttonMqttSettings.Name = "buttonMqttSettings";
            this.buttonMqttSettings.Size = new System.Drawing.Size(22, 22);
            this.buttonMqttSettings.TabIndex = 254;
            this.buttonMqttSettings.UseVisualStyleBackColor = true;
            this.buttonMqttSettings.Click += new System.EventHandler(this.buttonMqttSettings_Click);
            // 
            // labelMqttPublishDelayUnit
            // 
            this.labelMqttPublishDelayUnit.AutoSize = true;
            this.labelMqttPublishDelayUnit.Location = new System.Drawing.Point(386, 212);
            this.labelMqttPublishDelayUnit.Name = "labelMqttPublishDelayUnit";
            this.labelMqttPublishDelayUnit.Size = new System.Drawing.Size(49, 13);
            this.labelMqttPublishDelayUnit.TabIndex = 228;
            this.labelMqttPublishDelayUnit.Text = "Seconds";
            // 
            // labelMqttPublishDelay
            // 
            this.labelMqttPublishDelay.AutoSize = true;
            this.labelMqttPublishDelay.Location = new System.Drawing.Point(14, 212);
            this.labelMqttPublishDelay.Name = "labelMqttPublishDelay";
            this.labelMqttPublishDelay.Size = new System.Drawing.Size(123, 13);
            this.labelMqttPublishDelay.TabIndex = 227;
            this.labelMqttPublishDelay.Text = "Analog Deadband Delay";
            // 
            // numericUpDownMqttPublishDelay
            // 
            this.numericUpDownMqttPublishDelay.Cursor = System.Windows.Forms.Cursors.Default;
            this.numericUpDownMqttPublishDelay.DecimalPlaces = 1;
            this.numericUpDownMqttPublishDelay.Location = new System.Drawing.Point(311, 210);
            this.numericUpDownMqttPublishDelay.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.numericUpDownMqttPublishDelay.Name = "numericUpDownMqttPublishDelay";
            this.numericUpDownMqttPublishDelay.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownMqttPublishDelay.TabIndex = 226;
            // 
            // labellMqttSelectClient
            // 
            this.labellMqttSelectClient.AutoSize = true;
            this.labellMqttSelectClient.Enabled = false;
            this.labellMqttSelectClient.Location = new System.Drawing.Point(16, 148);
            this.labellMqttSelectClient.Name = "labellMqttSelectClient";
            this.labellMqttSelectClient.Size = new System.Drawing.Size(100, 13);
            this.labellMqttSelectClient.TabIndex = 225;
            this.labellMqttSelectClient.Text = "Internet Connection";
            // 
            // radioButtonMqttGSM
            // 
            this.radioButtonMqttGSM.AutoSize = true;
            this.radioButtonMqttGSM.Location = new System.Drawing.Point(156, 146);
            this.radioButtonMqttGSM.Name = "radioButtonMqttGSM";
            this.radioButtonMqttGSM.Size = new System.Drawing.Size(56, 17);
            this.radioButtonMqttGSM.TabIndex = 224;
            this.radioButtonMqttGSM.Text = "Mobile";
            this.radioButtonMqttGSM.UseVisualStyleBackColor = true;
            this.radioButtonMqttGSM.CheckedChanged += new System.EventHandler(this.radioButtonMqtt_CheckedChanged);
            // 
            // radioButtonMqttETH
            // 
            this.radioButtonMqttETH.AutoSize = true;
            this.radioButtonMqttETH.Location = new System.Drawing.Point(254, 146);
            this.radioButtonMqttETH.Name = "radioButtonMqttETH";
            this.radioButtonMqttETH.Size = new System.Drawing.Size(115, 17);
            this.radioButtonMqttETH.TabIndex = 223;
            this.radioButtonMqttETH.Text = "PPP/Ethernet LAN";
            this.radioButtonMqttETH.UseVisualStyleBackColor = true;
            this.radioButtonMqttETH.CheckedChanged += new System.EventHandler(this.radioButtonMqtt_CheckedChanged);
            // 
            // labelMqttKeepAliveUnit
            // 
            this.labelMqttKeepAliveUnit.AutoSize = true;
            this.labelMqttKeepAliveUnit.Location = new System.Drawing.Point(386, 186);
            this.labelMqttKeepAliveUnit.Name = "labelMqttKeepAliveUnit";
            this.labelMqttKeepAliveUnit.Size = new System.Drawing.Size(49, 13);
            this.labelMqttKeepAliveUnit.TabIndex = 221;
            this.labelMqttKeepAliveUnit.Text = "Seconds";
            // 
            // labelMqttKeepAlive
            // 
            this.labelMqttKeepAlive.AutoSize = true;
            this.labelMqttKeepAlive.Location = new System.Drawing.Point(16, 186);
            this.labelMqttKeepAlive.Name = "labelMqttKeepAlive";
            this.labelMqttKeepAlive.Size = new System.Drawing.Size(58, 13);
            this.labelMqttKeepAlive.TabIndex = 220;
            this.labelMqttKeepAlive.Text = "Keep Alive";
            // 
            // numericUpDownMqttKeepAlive
            // 
            this.numericUpDownMqttKeepAlive.Location = new System.Drawing.Point(311, 184);
            this.numericUpDownMqttKeepAlive.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMqttKeepAlive.Name = "numericUpDownMqttKeepAlive";
            this.numericUpDownMqttKeepAlive.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownMqttKeepAlive.TabIndex = 219;
            // 
            // checkBoxMqttQos1
            // 
            this.checkBoxMqttQos1.AutoSize = true;
            this.checkBoxMqttQos1.Enabled = false;
            this.checkBoxMqttQos1.Location = new System.Drawing.Point(123, 278);
            this.checkBoxMqttQos1.Name = "checkBoxMqttQos1";
            this.checkBoxMqttQos1.Size = new System.Drawing.Size(55, 17);
            this.checkBoxMqttQos1.TabIndex = 204;
            this.checkBoxMqttQos1.Text = "QOS1";
            this.checkBoxMqttQos1.UseVisualStyleBackColor = true;
            this.checkBoxMqttQos1.CheckedChanged += new System.EventHandler(this.checkBoxMqttQos1_CheckedChanged);
            // 
            // checkBoxMqttRetain
            // 
            this.checkBoxMqttRetain.AutoSize = true;
            this.checkBoxMqttRetain.Enabled = false;
            this.checkBoxMqttRetain.Location = new System.Drawing.Point(123, 249);
            this.checkBoxMqttRetain.Name = "checkBoxMqttRetain";
            this.checkBoxMqttRetain.Size = new System.Drawing.Size(108, 17);
            this.checkBoxMqttRetain.TabIndex = 203;
            this.checkBoxMqttRetain.Text = "Retain Messages";
            this.checkBoxMqttRetain.UseVisualStyleBackColor = true;
            this.checkBoxMqttRetain.CheckedChanged += new System.EventHandler(this.checkBoxMqttRetain_CheckedChanged);
            // 
            // checkBoxMqttClean
            // 
            this.checkBoxMqttClean.AutoSize = true;
            this.checkBoxMqttClean.Checked = true;
            this.checkBoxMqttClean.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMqttClean.Enabled = false;
            this.checkBoxMqttClean.Location = new System.Drawing.Point(24, 249);
            this.checkBoxMqttClean.Name = "checkBoxMqttClean";
            this.checkBoxMqttClean.Size = new System.Drawing.Size(93, 17);
            this.checkBoxMqttClean.TabIndex = 202;
            this.checkBoxMqttClean.Text = "Clean Session";
            this.checkBoxMqttClean.UseVisualStyleBackColor = true;
            // 
            // checkBoxMqttCloudbox
            // 
            this.checkBoxMqttCloudbox.AutoSize = true;
            this.checkBoxMqttCloudbox.Enabled = false;
            this.checkBoxMqttCloudbox.Location = new System.Drawing.Point(241, 249);
            this.checkBoxMqttCloudbox.Name = "checkBoxMqttCloudbox";
            this.checkBoxMqttCloudbox.Size = new System.Drawing.Size(151, 17);
            this.checkBoxMqttCloudbox.TabIndex = 201;
            this.checkBoxMqttCloudbox.Text = "Connect To IXNOMEX";
            this.checkBoxMqttCloudbox.UseVisualStyleBackColor = true;
            this.checkBoxMqttCloudbox.CheckedChanged += new System.EventHandler(this.checkBoxMqttCloudbox_CheckedChanged);
            // 
            // checkBoxMqttAuth
            // 
            this.checkBoxMqttAuth.AutoSize = true;
            this.checkBoxMqttAuth.Location = new System.Drawing.Point(23, 97);
            this.checkBoxMqttAuth.Name = "checkBoxMqttAuth";
            this.checkBoxMqttAuth.Size = new System.Drawing.Size(140, 17);
            this.checkBoxMqttAuth.TabIndex = 194;
            this.checkBoxMqttAuth.Text = "Authentication Required";
            this.checkBoxMqttAuth.UseVisualStyleBackColor = true;
            this.checkBoxMqttAuth.CheckedChanged += new System.EventHandler(this.checkBoxMqttAuth_CheckedChanged);
            // 
            // labelMqttPass
            // 
            this.labelMqttPass.AutoSize = true;
            this.labelMqttPass.Enabled = false;
            this.labelMqttPass.Location = new System.Drawing.Point(238, 111);
            this.labelMqttPass.Name = "labelMqttPass";
            this.labelMqttPass.Size = new System.Drawing.Size(53, 13);
            this.labelMqttPass.TabIndex = 196;
            this.labelMqttPass.Text = "Password";
            // 
            // labelMqttUser
            // 
            this.labelMqttUser.AutoSize = true;
            this.labelMqttUser.Enabled = false;
            this.labelMqttUser.Location = new System.Drawing.Point(238, 85);
            this.labelMqttUser.Name = "labelMqttUser";
            this.labelMqttUser.Size = new System.Drawing.Size(60, 13);
            this.labelMqttUser.TabIndex = 195;
            this.labelMqttUser.Text = "User Name";
            // 
            // textBoxMqttPass
            // 
            this.textBoxMqttPass.Enabled = false;
            this.textBoxMqttPass.Location = new System.Drawing.Point(304, 108);
            this.textBoxMqttPass.MaxLength = 47;
            this.textBoxMqttPass.Name = "textBoxMqttPass";
            this.textBoxMqttPass.Size = new System.Drawing.Size(134, 20);
            this.textBoxMqttPass.TabIndex = 193;
            // 
            // textBoxMqttUser
            // 
            this.textBoxMqttUser.Enabled = false;
            this.textBoxMqttUser.Location = new System.Drawing.Point(304, 82);
            this.textBoxMqttUser.MaxLength = 47;
            this.textBoxMqttUser.Name = "textBoxMqttUser";
            this.textBoxMqttUser.Size = new System.Drawing.Size(134, 20);
            this.textBoxMqttUser.TabIndex = 192;
            // 
            // checkBoxEnableMqttSSL
            // 
            this.checkBoxEnableMqttSSL.AutoSize = true;
            this.checkBoxEnableMqttSSL.Enabled = false;
            this.checkBoxEnableMqttSSL.Location = new System.Drawing.Point(23, 51);
            this.checkBoxEnableMqttSSL.Name = "checkBoxEnableMqttSSL";
            this.checkBoxEnableMqttSSL.Size = new System.Drawing.Size(71, 17);
            this.checkBoxEnableMqttSSL.TabIndex = 189;
            this.checkBoxEnableMqttSSL.Text = "SSL/TLS";
            this.checkBoxEnableMqttSSL.UseVisualStyleBackColor = true;
            this.checkBoxEnableMqttSSL.CheckedChanged += new System.EventHandler(this.checkBoxEnableMqttSSL_CheckedChanged);
            // 
            // labelMqttPort
            // 
            this.labelMqttPort.AutoSize = true;
            this.labelMqttPort.Enabled = false;
            this.labelMqttPort.Location = new System.Drawing.Point(342, 52);
            this.labelMqttPort.Name = "labelMqttPort";
            this.labelMqttPort.Size = new System.Drawing.Size(26, 13);
            this.labelMqttPort.TabIndex = 168;
            this.labelMqttPort.Text = "Port";
            // 
            // numericUpDownMqttPort
            // 
            this.numericUpDownMqttPort.Enabled = false;
            this.numericUpDownMqttPort.Location = new System.Drawing.Point(374, 50);
            this.numericUpDownMqttPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMqttPort.Name = "numericUpDownMqttPort";
            this.numericUpDownMqttPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownMqttPort.TabIndex = 167;
            this.numericUpDownMqttPort.Value = new decimal(new int[] {
            1883,
            0,
            0,
            0});
            this.numericUpDownMqttPort.ValueChanged += new System.EventHandler(this.numericUpDownMqttPort_ValueChanged);
            // 
            // labelMqttServer
            // 
            this.labelMqttServer.AutoSize = true;
            this.labelMqttServer.Enabled = false;
            this.labelMqttServer.Location = new System.Drawing.Point(11, 27);
            this.labelMqttServer.Name = "labelMqttServer";
            this.labelMqttServer.Size = new System.Drawing.Size(109, 13);
            this.labelMqttServer.TabIndex = 163;
            this.labelMqttServer.Text = "Remote Server Name";
            // 
            // textBoxMqttServer
            // 
            this.textBoxMqttServer.Enabled = false;
            this.textBoxMqttServer.Location = new System.Drawing.Point(126, 24);
            this.textBoxMqttServer.MaxLength = 47;
            this.textBoxMqttServer.Name = "textBoxMqttServer";
            this.textBoxMqttServer.Size = new System.Drawing.Size(312, 20);
            this.textBoxMqttServer.TabIndex = 164;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(393, 401);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 177;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(287, 401);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 176;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(17, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 179;
            this.textBoxLabel.Text = "CLOUD";
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 401);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 180;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(354, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(144, 13);
            this.labelDescription.TabIndex = 186;
            this.labelDescription.Text = "Configure Cloud Connections";
            // 
            // lblEMAILunsecure
            // 
            this.lblEMAILunsecure.AutoSize = true;
            this.lblEMAILunsecure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEMAILunsecure.ForeColor = System.Drawing.Color.Red;
            this.lblEMAILunsecure.Location = new System.Drawing.Point(101, 140);
            this.lblEMAILunsecure.Name = "lblEMAILunsecure";
            this.lblEMAILunsecure.Size = new System.Drawing.Size(75, 13);
            this.lblEMAILunsecure.TabIndex = 196;
            this.lblEMAILunsecure.Text = "UNSECURE";
            // 
            // lblFTPupUnsecure
            // 
            this.lblFTPupUnsecure.AutoSize = true;
            this.lblFTPupUnsecure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFTPupUnsecure.ForeColor = System.Drawing.Color.Red;
            this.lblFTPupUnsecure.Location = new System.Drawing.Point(101, 165);
            this.lblFTPupUnsecure.Name = "lblFTPupUnsecure";
            this.lblFTPupUnsecure.Size = new System.Drawing.Size(75, 13);
            this.lblFTPupUnsecure.TabIndex = 197;
            this.lblFTPupUnsecure.Text = "UNSECURE";
            // 
            // lblFTPdownUnsecure
            // 
            this.lblFTPdownUnsecure.AutoSize = true;
            this.lblFTPdownUnsecure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFTPdownUnsecure.ForeColor = System.Drawing.Color.Red;
            this.lblFTPdownUnsecure.Location = new System.Drawing.Point(101, 190);
            this.lblFTPdownUnsecure.Name = "lblFTPdownUnsecure";
            this.lblFTPdownUnsecure.Size = new System.Drawing.Size(75, 13);
            this.lblFTPdownUnsecure.TabIndex = 198;
            this.lblFTPdownUnsecure.Text = "UNSECURE";
            // 
            // lblHTTPgetUnsecure
            // 
            this.lblHTTPgetUnsecure.AutoSize = true;
            this.lblHTTPgetUnsecure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHTTPgetUnsecure.ForeColor = System.Drawing.Color.Red;
            this.lblHTTPgetUnsecure.Location = new System.Drawing.Point(101, 216);
            this.lblHTTPgetUnsecure.Name = "lblHTTPgetUnsecure";
            this.lblHTTPgetUnsecure.Size = new System.Drawing.Size(75, 13);
            this.lblHTTPgetUnsecure.TabIndex = 199;
            this.lblHTTPgetUnsecure.Text = "UNSECURE";
            // 
            // lblHTTPUnsecure
            // 
            this.lblHTTPUnsecure.AutoSize = true;
            this.lblHTTPUnsecure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHTTPUnsecure.ForeColor = System.Drawing.Color.Red;
            this.lblHTTPUnsecure.Location = new System.Drawing.Point(101, 244);
            this.lblHTTPUnsecure.Name = "lblHTTPUnsecure";
            this.lblHTTPUnsecure.Size = new System.Drawing.Size(75, 13);
            this.lblHTTPUnsecure.TabIndex = 200;
            this.lblHTTPUnsecure.Text = "UNSECURE";
            // 
            // lblMQTTUnsecure
            // 
            this.lblMQTTUnsecure.AutoSize = true;
            this.lblMQTTUnsecure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMQTTUnsecure.ForeColor = System.Drawing.Color.Red;
            this.lblMQTTUnsecure.Location = new System.Drawing.Point(101, 271);
            this.lblMQTTUnsecure.Name = "lblMQTTUnsecure";
            this.lblMQTTUnsecure.Size = new System.Drawing.Size(75, 13);
            this.lblMQTTUnsecure.TabIndex = 201;
            this.lblMQTTUnsecure.Text = "UNSECURE";
            // 
            // lblMQTT_PPP_Unsecure
            // 
            this.lblMQTT_PPP_Unsecure.AutoSize = true;
            this.lblMQTT_PPP_Unsecure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMQTT_PPP_Unsecure.ForeColor = System.Drawing.Color.Red;
            this.lblMQTT_PPP_Unsecure.Location = new System.Drawing.Point(368, 148);
            this.lblMQTT_PPP_Unsecure.Name = "lblMQTT_PPP_Unsecure";
            this.lblMQTT_PPP_Unsecure.Size = new System.Drawing.Size(75, 13);
            this.lblMQTT_PPP_Unsecure.TabIndex = 257;
            this.lblMQTT_PPP_Unsecure.Text = "UNSECURE";
            // 
            // CloudDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 436);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CloudDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CloudDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageEmail.ResumeLayout(false);
            this.tabPageEmail.PerformLayout();
            this.groupBoxNetSMTP.ResumeLayout(false);
            this.groupBoxNetSMTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPortNet)).EndInit();
            this.groupBoxMobileSMTP.ResumeLayout(false);
            this.groupBoxMobileSMTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPortSmtpGsm)).EndInit();
            this.tabPageFtp.ResumeLayout(false);
            this.groupBoxFTPClient.ResumeLayout(false);
            this.groupBoxFTPClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).EndInit();
            this.tabPageHttp.ResumeLayout(false);
            this.groupBoxHttpClient.ResumeLayout(false);
            this.groupBoxHttpClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).EndInit();
            this.tabPageMqtt.ResumeLayout(false);
            this.groupBoxMqttClient.ResumeLayout(false);
            this.groupBoxMqttClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttPublishDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttKeepAlive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
