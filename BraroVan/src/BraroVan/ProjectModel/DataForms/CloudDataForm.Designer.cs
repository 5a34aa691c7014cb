namespace BraroVan.ProjectModel.DataForms
{
    partial class CloudDataForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudDataForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions = new BraroVan.Easy.helper.TabControlWithoutHeader();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.labelConnection = new System.Windows.Forms.Label();
            this.labelTransferSizeUnit = new System.Windows.Forms.Label();
            this.labelTransferSize = new System.Windows.Forms.Label();
            this.numericUpDownTransferSize = new System.Windows.Forms.NumericUpDown();
            this.labelTransferFolder = new System.Windows.Forms.Label();
            this.textBoxTransferFolder = new System.Windows.Forms.TextBox();
            this.radioButtonBackup = new System.Windows.Forms.RadioButton();
            this.radioButtonGSM = new System.Windows.Forms.RadioButton();
            this.labelRtuName = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.radioButtonETH = new System.Windows.Forms.RadioButton();
            this.tabPageEmail = new System.Windows.Forms.TabPage();
            this.checkBoxEnableEmail = new System.Windows.Forms.CheckBox();
            this.textBoxEmailSender = new System.Windows.Forms.TextBox();
            this.labelEmailSender = new System.Windows.Forms.Label();
            this.groupBoxEthernetEmail = new System.Windows.Forms.GroupBox();
            this.checkBoxSmtpSslEth = new System.Windows.Forms.CheckBox();
            this.checkBoxSmtpAuthEth = new System.Windows.Forms.CheckBox();
            this.labelSmtpServerEth = new System.Windows.Forms.Label();
            this.textBoxSmtpUserEth = new System.Windows.Forms.TextBox();
            this.labelSmtpUserEth = new System.Windows.Forms.Label();
            this.textBoxSmtpPassEth = new System.Windows.Forms.TextBox();
            this.labelSmtpPassEth = new System.Windows.Forms.Label();
            this.labelPortSmtpEth = new System.Windows.Forms.Label();
            this.numericUpDownPortSmtpEth = new System.Windows.Forms.NumericUpDown();
            this.textBoxSmtpServerRemote = new System.Windows.Forms.TextBox();
            this.groupBoxGPRSEmail = new System.Windows.Forms.GroupBox();
            this.checkBoxSmtpSslMobile = new System.Windows.Forms.CheckBox();
            this.checkBoxSmtpAuthMobile = new System.Windows.Forms.CheckBox();
            this.labelSmtpPassGsm = new System.Windows.Forms.Label();
            this.labelSmtpUserGsm = new System.Windows.Forms.Label();
            this.textBoxSmtpPassMobile = new System.Windows.Forms.TextBox();
            this.textBoxSmtpUserMobile = new System.Windows.Forms.TextBox();
            this.labelPortEmailGPRS = new System.Windows.Forms.Label();
            this.numericUpDownPortSmtpMobile = new System.Windows.Forms.NumericUpDown();
            this.labelSMTPServerGPRS = new System.Windows.Forms.Label();
            this.textBoxSmtpServerMobile = new System.Windows.Forms.TextBox();
            this.tabPageFtp = new System.Windows.Forms.TabPage();
            this.labelFtpEth = new System.Windows.Forms.Label();
            this.groupBoxFTPClient = new System.Windows.Forms.GroupBox();
            this.labelDownloadPreview = new System.Windows.Forms.Label();
            this.labelUploadPreview = new System.Windows.Forms.Label();
            this.checkBoxEnableFtpDownload = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableFtpUpload = new System.Windows.Forms.CheckBox();
            this.checkBoxFolderRTU = new System.Windows.Forms.CheckBox();
            this.checkBoxFolderMAC = new System.Windows.Forms.CheckBox();
            this.checkBoxFolderIMEI = new System.Windows.Forms.CheckBox();
            this.textBoxFtpDownloadFolder = new System.Windows.Forms.TextBox();
            this.textBoxFtpUploadFolder = new System.Windows.Forms.TextBox();
            this.groupBoxFTPServer = new System.Windows.Forms.GroupBox();
            this.textBoxFtpUser = new System.Windows.Forms.TextBox();
            this.textBoxFtpAddress = new System.Windows.Forms.TextBox();
            this.labelFtpAddress = new System.Windows.Forms.Label();
            this.numericUpDownFtpPort = new System.Windows.Forms.NumericUpDown();
            this.labelFtpPort = new System.Windows.Forms.Label();
            this.textBoxFtpPass = new System.Windows.Forms.TextBox();
            this.labelFtpUser = new System.Windows.Forms.Label();
            this.labelFtpPass = new System.Windows.Forms.Label();
            this.checkBoxFtpAuth = new System.Windows.Forms.CheckBox();
            this.tabPageCloud = new System.Windows.Forms.TabPage();
            this.groupBoxDratefenCloud = new System.Windows.Forms.GroupBox();
            this.labelBeta = new System.Windows.Forms.Label();
            this.checkBoxEnableHttpSSL = new System.Windows.Forms.CheckBox();
            this.labelDratefenCloudPort = new System.Windows.Forms.Label();
            this.numericUpDownDratefenCloudPort = new System.Windows.Forms.NumericUpDown();
            this.labelDratefenCloudServerAddress = new System.Windows.Forms.Label();
            this.textBoxHttpServer = new System.Windows.Forms.TextBox();
            this.checkBoxEnableHttp = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransferSize)).BeginInit();
            this.tabPageEmail.SuspendLayout();
            this.groupBoxEthernetEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPortSmtpEth)).BeginInit();
            this.groupBoxGPRSEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPortSmtpMobile)).BeginInit();
            this.tabPageFtp.SuspendLayout();
            this.groupBoxFTPClient.SuspendLayout();
            this.groupBoxFTPServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).BeginInit();
            this.tabPageCloud.SuspendLayout();
            this.groupBoxDratefenCloud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDratefenCloudPort)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(393, 398);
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
            this.buttonApply.Location = new System.Drawing.Point(287, 398);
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
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 398);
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
            this.labelDescription.Location = new System.Drawing.Point(324, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(175, 13);
            this.labelDescription.TabIndex = 186;
            this.labelDescription.Text = "Configure Notifications and Triggers";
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
            this.tabControlOptions.Controls.Add(this.tabPageCloud);
            this.tabControlOptions.HeaderVisible = true;
            this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(490, 339);
            this.tabControlOptions.TabIndex = 175;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.labelConnection);
            this.tabPageGeneral.Controls.Add(this.labelTransferSizeUnit);
            this.tabPageGeneral.Controls.Add(this.labelTransferSize);
            this.tabPageGeneral.Controls.Add(this.numericUpDownTransferSize);
            this.tabPageGeneral.Controls.Add(this.labelTransferFolder);
            this.tabPageGeneral.Controls.Add(this.textBoxTransferFolder);
            this.tabPageGeneral.Controls.Add(this.radioButtonBackup);
            this.tabPageGeneral.Controls.Add(this.radioButtonGSM);
            this.tabPageGeneral.Controls.Add(this.labelRtuName);
            this.tabPageGeneral.Controls.Add(this.textBoxDeviceName);
            this.tabPageGeneral.Controls.Add(this.radioButtonETH);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(482, 310);
            this.tabPageGeneral.TabIndex = 3;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // labelConnection
            // 
            this.labelConnection.AutoSize = true;
            this.labelConnection.Location = new System.Drawing.Point(17, 60);
            this.labelConnection.Name = "labelConnection";
            this.labelConnection.Size = new System.Drawing.Size(100, 13);
            this.labelConnection.TabIndex = 188;
            this.labelConnection.Text = "Internet Connection";
            // 
            // labelTransferSizeUnit
            // 
            this.labelTransferSizeUnit.AutoSize = true;
            this.labelTransferSizeUnit.Location = new System.Drawing.Point(242, 166);
            this.labelTransferSizeUnit.Name = "labelTransferSizeUnit";
            this.labelTransferSizeUnit.Size = new System.Drawing.Size(40, 13);
            this.labelTransferSizeUnit.TabIndex = 187;
            this.labelTransferSizeUnit.Text = "KBytes";
            // 
            // labelTransferSize
            // 
            this.labelTransferSize.AutoSize = true;
            this.labelTransferSize.Location = new System.Drawing.Point(17, 166);
            this.labelTransferSize.Name = "labelTransferSize";
            this.labelTransferSize.Size = new System.Drawing.Size(121, 26);
            this.labelTransferSize.TabIndex = 186;
            this.labelTransferSize.Text = "IP-Camera File Max Size\r\n\r\n";
            // 
            // numericUpDownTransferSize
            // 
            this.numericUpDownTransferSize.Location = new System.Drawing.Point(172, 164);
            this.numericUpDownTransferSize.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownTransferSize.Name = "numericUpDownTransferSize";
            this.numericUpDownTransferSize.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownTransferSize.TabIndex = 185;
            this.numericUpDownTransferSize.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // labelTransferFolder
            // 
            this.labelTransferFolder.AutoSize = true;
            this.labelTransferFolder.Location = new System.Drawing.Point(17, 132);
            this.labelTransferFolder.Name = "labelTransferFolder";
            this.labelTransferFolder.Size = new System.Drawing.Size(88, 13);
            this.labelTransferFolder.TabIndex = 183;
            this.labelTransferFolder.Text = "IP-Camera Folder";
            // 
            // textBoxTransferFolder
            // 
            this.textBoxTransferFolder.Location = new System.Drawing.Point(172, 129);
            this.textBoxTransferFolder.MaxLength = 47;
            this.textBoxTransferFolder.Name = "textBoxTransferFolder";
            this.textBoxTransferFolder.Size = new System.Drawing.Size(278, 20);
            this.textBoxTransferFolder.TabIndex = 184;
            // 
            // radioButtonBackup
            // 
            this.radioButtonBackup.AutoSize = true;
            this.radioButtonBackup.Checked = true;
            this.radioButtonBackup.Location = new System.Drawing.Point(330, 87);
            this.radioButtonBackup.Name = "radioButtonBackup";
            this.radioButtonBackup.Size = new System.Drawing.Size(124, 17);
            this.radioButtonBackup.TabIndex = 182;
            this.radioButtonBackup.TabStop = true;
            this.radioButtonBackup.Text = "GSM/GPRS Backup";
            this.radioButtonBackup.UseVisualStyleBackColor = true;
            this.radioButtonBackup.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonGSM
            // 
            this.radioButtonGSM.AutoSize = true;
            this.radioButtonGSM.Location = new System.Drawing.Point(175, 87);
            this.radioButtonGSM.Name = "radioButtonGSM";
            this.radioButtonGSM.Size = new System.Drawing.Size(108, 17);
            this.radioButtonGSM.TabIndex = 181;
            this.radioButtonGSM.Text = "GSM/GPRS Only";
            this.radioButtonGSM.UseVisualStyleBackColor = true;
            this.radioButtonGSM.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelRtuName
            // 
            this.labelRtuName.AutoSize = true;
            this.labelRtuName.Location = new System.Drawing.Point(17, 29);
            this.labelRtuName.Name = "labelRtuName";
            this.labelRtuName.Size = new System.Drawing.Size(61, 13);
            this.labelRtuName.TabIndex = 166;
            this.labelRtuName.Text = "RTU Name";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(172, 26);
            this.textBoxDeviceName.MaxLength = 15;
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(283, 20);
            this.textBoxDeviceName.TabIndex = 167;
            // 
            // radioButtonETH
            // 
            this.radioButtonETH.AutoSize = true;
            this.radioButtonETH.Location = new System.Drawing.Point(20, 87);
            this.radioButtonETH.Name = "radioButtonETH";
            this.radioButtonETH.Size = new System.Drawing.Size(108, 17);
            this.radioButtonETH.TabIndex = 180;
            this.radioButtonETH.Text = "ETH TCP-IP Only";
            this.radioButtonETH.UseVisualStyleBackColor = true;
            this.radioButtonETH.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // tabPageEmail
            // 
            this.tabPageEmail.Controls.Add(this.checkBoxEnableEmail);
            this.tabPageEmail.Controls.Add(this.textBoxEmailSender);
            this.tabPageEmail.Controls.Add(this.labelEmailSender);
            this.tabPageEmail.Controls.Add(this.groupBoxEthernetEmail);
            this.tabPageEmail.Controls.Add(this.groupBoxGPRSEmail);
            this.tabPageEmail.Location = new System.Drawing.Point(4, 25);
            this.tabPageEmail.Name = "tabPageEmail";
            this.tabPageEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEmail.Size = new System.Drawing.Size(482, 310);
            this.tabPageEmail.TabIndex = 1;
            this.tabPageEmail.Text = "SMTP";
            this.tabPageEmail.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableEmail
            // 
            this.checkBoxEnableEmail.AutoSize = true;
            this.checkBoxEnableEmail.Location = new System.Drawing.Point(15, 10);
            this.checkBoxEnableEmail.Name = "checkBoxEnableEmail";
            this.checkBoxEnableEmail.Size = new System.Drawing.Size(186, 17);
            this.checkBoxEnableEmail.TabIndex = 163;
            this.checkBoxEnableEmail.Text = "Enable E-Mail Notification (SMTP)";
            this.checkBoxEnableEmail.UseVisualStyleBackColor = true;
            this.checkBoxEnableEmail.CheckedChanged += new System.EventHandler(this.checkBoxEnableEmail_CheckedChanged);
            // 
            // textBoxEmailSender
            // 
            this.textBoxEmailSender.Enabled = false;
            this.textBoxEmailSender.Location = new System.Drawing.Point(193, 35);
            this.textBoxEmailSender.MaxLength = 47;
            this.textBoxEmailSender.Name = "textBoxEmailSender";
            this.textBoxEmailSender.Size = new System.Drawing.Size(283, 20);
            this.textBoxEmailSender.TabIndex = 162;
            // 
            // labelEmailSender
            // 
            this.labelEmailSender.AutoSize = true;
            this.labelEmailSender.Enabled = false;
            this.labelEmailSender.Location = new System.Drawing.Point(84, 38);
            this.labelEmailSender.Name = "labelEmailSender";
            this.labelEmailSender.Size = new System.Drawing.Size(103, 13);
            this.labelEmailSender.TabIndex = 161;
            this.labelEmailSender.Text = "RTU E-Mail Address";
            // 
            // groupBoxEthernetEmail
            // 
            this.groupBoxEthernetEmail.Controls.Add(this.checkBoxSmtpSslEth);
            this.groupBoxEthernetEmail.Controls.Add(this.checkBoxSmtpAuthEth);
            this.groupBoxEthernetEmail.Controls.Add(this.labelSmtpServerEth);
            this.groupBoxEthernetEmail.Controls.Add(this.textBoxSmtpUserEth);
            this.groupBoxEthernetEmail.Controls.Add(this.labelSmtpUserEth);
            this.groupBoxEthernetEmail.Controls.Add(this.textBoxSmtpPassEth);
            this.groupBoxEthernetEmail.Controls.Add(this.labelSmtpPassEth);
            this.groupBoxEthernetEmail.Controls.Add(this.labelPortSmtpEth);
            this.groupBoxEthernetEmail.Controls.Add(this.numericUpDownPortSmtpEth);
            this.groupBoxEthernetEmail.Controls.Add(this.textBoxSmtpServerRemote);
            this.groupBoxEthernetEmail.Enabled = false;
            this.groupBoxEthernetEmail.Location = new System.Drawing.Point(6, 188);
            this.groupBoxEthernetEmail.Name = "groupBoxEthernetEmail";
            this.groupBoxEthernetEmail.Size = new System.Drawing.Size(470, 118);
            this.groupBoxEthernetEmail.TabIndex = 160;
            this.groupBoxEthernetEmail.TabStop = false;
            this.groupBoxEthernetEmail.Text = "Internet (ETH TCP-IP)";
            // 
            // checkBoxSmtpSslEth
            // 
            this.checkBoxSmtpSslEth.AutoSize = true;
            this.checkBoxSmtpSslEth.Enabled = false;
            this.checkBoxSmtpSslEth.Location = new System.Drawing.Point(32, 87);
            this.checkBoxSmtpSslEth.Name = "checkBoxSmtpSslEth";
            this.checkBoxSmtpSslEth.Size = new System.Drawing.Size(146, 17);
            this.checkBoxSmtpSslEth.TabIndex = 174;
            this.checkBoxSmtpSslEth.Text = "Protect Connection (SSL)";
            this.checkBoxSmtpSslEth.UseVisualStyleBackColor = true;
            // 
            // checkBoxSmtpAuthEth
            // 
            this.checkBoxSmtpAuthEth.AutoSize = true;
            this.checkBoxSmtpAuthEth.Location = new System.Drawing.Point(32, 61);
            this.checkBoxSmtpAuthEth.Name = "checkBoxSmtpAuthEth";
            this.checkBoxSmtpAuthEth.Size = new System.Drawing.Size(140, 17);
            this.checkBoxSmtpAuthEth.TabIndex = 173;
            this.checkBoxSmtpAuthEth.Text = "Authentication Required";
            this.checkBoxSmtpAuthEth.UseVisualStyleBackColor = true;
            this.checkBoxSmtpAuthEth.CheckedChanged += new System.EventHandler(this.checkBoxSmtpAuthEth_CheckedChanged);
            // 
            // labelSmtpServerEth
            // 
            this.labelSmtpServerEth.AutoSize = true;
            this.labelSmtpServerEth.Location = new System.Drawing.Point(9, 27);
            this.labelSmtpServerEth.Name = "labelSmtpServerEth";
            this.labelSmtpServerEth.Size = new System.Drawing.Size(157, 13);
            this.labelSmtpServerEth.TabIndex = 172;
            this.labelSmtpServerEth.Text = "Outgoing E-Mail Server Address";
            // 
            // textBoxSmtpUserEth
            // 
            this.textBoxSmtpUserEth.Enabled = false;
            this.textBoxSmtpUserEth.Location = new System.Drawing.Point(310, 59);
            this.textBoxSmtpUserEth.Name = "textBoxSmtpUserEth";
            this.textBoxSmtpUserEth.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpUserEth.TabIndex = 168;
            // 
            // labelSmtpUserEth
            // 
            this.labelSmtpUserEth.AutoSize = true;
            this.labelSmtpUserEth.Enabled = false;
            this.labelSmtpUserEth.Location = new System.Drawing.Point(244, 62);
            this.labelSmtpUserEth.Name = "labelSmtpUserEth";
            this.labelSmtpUserEth.Size = new System.Drawing.Size(60, 13);
            this.labelSmtpUserEth.TabIndex = 167;
            this.labelSmtpUserEth.Text = "User Name";
            // 
            // textBoxSmtpPassEth
            // 
            this.textBoxSmtpPassEth.Enabled = false;
            this.textBoxSmtpPassEth.Location = new System.Drawing.Point(309, 85);
            this.textBoxSmtpPassEth.Name = "textBoxSmtpPassEth";
            this.textBoxSmtpPassEth.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpPassEth.TabIndex = 170;
            // 
            // labelSmtpPassEth
            // 
            this.labelSmtpPassEth.AutoSize = true;
            this.labelSmtpPassEth.Enabled = false;
            this.labelSmtpPassEth.Location = new System.Drawing.Point(250, 88);
            this.labelSmtpPassEth.Name = "labelSmtpPassEth";
            this.labelSmtpPassEth.Size = new System.Drawing.Size(53, 13);
            this.labelSmtpPassEth.TabIndex = 169;
            this.labelSmtpPassEth.Text = "Password";
            // 
            // labelPortSmtpEth
            // 
            this.labelPortSmtpEth.AutoSize = true;
            this.labelPortSmtpEth.Location = new System.Drawing.Point(355, 27);
            this.labelPortSmtpEth.Name = "labelPortSmtpEth";
            this.labelPortSmtpEth.Size = new System.Drawing.Size(26, 13);
            this.labelPortSmtpEth.TabIndex = 162;
            this.labelPortSmtpEth.Text = "Port";
            // 
            // numericUpDownPortSmtpEth
            // 
            this.numericUpDownPortSmtpEth.Location = new System.Drawing.Point(387, 25);
            this.numericUpDownPortSmtpEth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPortSmtpEth.Name = "numericUpDownPortSmtpEth";
            this.numericUpDownPortSmtpEth.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownPortSmtpEth.TabIndex = 161;
            this.numericUpDownPortSmtpEth.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // textBoxSmtpServerRemote
            // 
            this.textBoxSmtpServerRemote.Location = new System.Drawing.Point(172, 24);
            this.textBoxSmtpServerRemote.MaxLength = 47;
            this.textBoxSmtpServerRemote.Name = "textBoxSmtpServerRemote";
            this.textBoxSmtpServerRemote.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpServerRemote.TabIndex = 160;
            // 
            // groupBoxGPRSEmail
            // 
            this.groupBoxGPRSEmail.Controls.Add(this.checkBoxSmtpSslMobile);
            this.groupBoxGPRSEmail.Controls.Add(this.checkBoxSmtpAuthMobile);
            this.groupBoxGPRSEmail.Controls.Add(this.labelSmtpPassGsm);
            this.groupBoxGPRSEmail.Controls.Add(this.labelSmtpUserGsm);
            this.groupBoxGPRSEmail.Controls.Add(this.textBoxSmtpPassMobile);
            this.groupBoxGPRSEmail.Controls.Add(this.textBoxSmtpUserMobile);
            this.groupBoxGPRSEmail.Controls.Add(this.labelPortEmailGPRS);
            this.groupBoxGPRSEmail.Controls.Add(this.numericUpDownPortSmtpMobile);
            this.groupBoxGPRSEmail.Controls.Add(this.labelSMTPServerGPRS);
            this.groupBoxGPRSEmail.Controls.Add(this.textBoxSmtpServerMobile);
            this.groupBoxGPRSEmail.Enabled = false;
            this.groupBoxGPRSEmail.Location = new System.Drawing.Point(6, 61);
            this.groupBoxGPRSEmail.Name = "groupBoxGPRSEmail";
            this.groupBoxGPRSEmail.Size = new System.Drawing.Size(470, 121);
            this.groupBoxGPRSEmail.TabIndex = 159;
            this.groupBoxGPRSEmail.TabStop = false;
            this.groupBoxGPRSEmail.Text = "Mobile (GSM-GPRS)";
            // 
            // checkBoxSmtpSslMobile
            // 
            this.checkBoxSmtpSslMobile.AutoSize = true;
            this.checkBoxSmtpSslMobile.Location = new System.Drawing.Point(30, 87);
            this.checkBoxSmtpSslMobile.Name = "checkBoxSmtpSslMobile";
            this.checkBoxSmtpSslMobile.Size = new System.Drawing.Size(146, 17);
            this.checkBoxSmtpSslMobile.TabIndex = 171;
            this.checkBoxSmtpSslMobile.Text = "Protect Connection (SSL)";
            this.checkBoxSmtpSslMobile.UseVisualStyleBackColor = true;
            // 
            // checkBoxSmtpAuthMobile
            // 
            this.checkBoxSmtpAuthMobile.AutoSize = true;
            this.checkBoxSmtpAuthMobile.Location = new System.Drawing.Point(30, 61);
            this.checkBoxSmtpAuthMobile.Name = "checkBoxSmtpAuthMobile";
            this.checkBoxSmtpAuthMobile.Size = new System.Drawing.Size(140, 17);
            this.checkBoxSmtpAuthMobile.TabIndex = 161;
            this.checkBoxSmtpAuthMobile.Text = "Authentication Required";
            this.checkBoxSmtpAuthMobile.UseVisualStyleBackColor = true;
            this.checkBoxSmtpAuthMobile.CheckedChanged += new System.EventHandler(this.checkBoxSmtpAuthGsm_CheckedChanged);
            // 
            // labelSmtpPassGsm
            // 
            this.labelSmtpPassGsm.AutoSize = true;
            this.labelSmtpPassGsm.Enabled = false;
            this.labelSmtpPassGsm.Location = new System.Drawing.Point(245, 88);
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
            // textBoxSmtpPassMobile
            // 
            this.textBoxSmtpPassMobile.Enabled = false;
            this.textBoxSmtpPassMobile.Location = new System.Drawing.Point(304, 85);
            this.textBoxSmtpPassMobile.MaxLength = 47;
            this.textBoxSmtpPassMobile.Name = "textBoxSmtpPassMobile";
            this.textBoxSmtpPassMobile.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpPassMobile.TabIndex = 170;
            // 
            // textBoxSmtpUserMobile
            // 
            this.textBoxSmtpUserMobile.Enabled = false;
            this.textBoxSmtpUserMobile.Location = new System.Drawing.Point(304, 59);
            this.textBoxSmtpUserMobile.MaxLength = 47;
            this.textBoxSmtpUserMobile.Name = "textBoxSmtpUserMobile";
            this.textBoxSmtpUserMobile.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpUserMobile.TabIndex = 168;
            // 
            // labelPortEmailGPRS
            // 
            this.labelPortEmailGPRS.AutoSize = true;
            this.labelPortEmailGPRS.Location = new System.Drawing.Point(349, 26);
            this.labelPortEmailGPRS.Name = "labelPortEmailGPRS";
            this.labelPortEmailGPRS.Size = new System.Drawing.Size(26, 13);
            this.labelPortEmailGPRS.TabIndex = 162;
            this.labelPortEmailGPRS.Text = "Port";
            // 
            // numericUpDownPortSmtpMobile
            // 
            this.numericUpDownPortSmtpMobile.Location = new System.Drawing.Point(381, 24);
            this.numericUpDownPortSmtpMobile.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPortSmtpMobile.Name = "numericUpDownPortSmtpMobile";
            this.numericUpDownPortSmtpMobile.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownPortSmtpMobile.TabIndex = 161;
            this.numericUpDownPortSmtpMobile.Value = new decimal(new int[] {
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
            this.labelSMTPServerGPRS.Size = new System.Drawing.Size(157, 13);
            this.labelSMTPServerGPRS.TabIndex = 159;
            this.labelSMTPServerGPRS.Text = "Outgoing E-Mail Server Address";
            // 
            // textBoxSmtpServerMobile
            // 
            this.textBoxSmtpServerMobile.Location = new System.Drawing.Point(169, 23);
            this.textBoxSmtpServerMobile.MaxLength = 47;
            this.textBoxSmtpServerMobile.Name = "textBoxSmtpServerMobile";
            this.textBoxSmtpServerMobile.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpServerMobile.TabIndex = 160;
            // 
            // tabPageFtp
            // 
            this.tabPageFtp.Controls.Add(this.labelFtpEth);
            this.tabPageFtp.Controls.Add(this.groupBoxFTPClient);
            this.tabPageFtp.Controls.Add(this.groupBoxFTPServer);
            this.tabPageFtp.Location = new System.Drawing.Point(4, 25);
            this.tabPageFtp.Name = "tabPageFtp";
            this.tabPageFtp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFtp.Size = new System.Drawing.Size(482, 310);
            this.tabPageFtp.TabIndex = 2;
            this.tabPageFtp.Text = "FTP";
            this.tabPageFtp.UseVisualStyleBackColor = true;
            // 
            // labelFtpEth
            // 
            this.labelFtpEth.AutoSize = true;
            this.labelFtpEth.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelFtpEth.Location = new System.Drawing.Point(215, 293);
            this.labelFtpEth.Name = "labelFtpEth";
            this.labelFtpEth.Size = new System.Drawing.Size(256, 13);
            this.labelFtpEth.TabIndex = 185;
            this.labelFtpEth.Text = "You need a SD card to use this features on ethernet.";
            // 
            // groupBoxFTPClient
            // 
            this.groupBoxFTPClient.Controls.Add(this.labelDownloadPreview);
            this.groupBoxFTPClient.Controls.Add(this.labelUploadPreview);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxEnableFtpDownload);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxEnableFtpUpload);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxFolderRTU);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxFolderMAC);
            this.groupBoxFTPClient.Controls.Add(this.checkBoxFolderIMEI);
            this.groupBoxFTPClient.Controls.Add(this.textBoxFtpDownloadFolder);
            this.groupBoxFTPClient.Controls.Add(this.textBoxFtpUploadFolder);
            this.groupBoxFTPClient.Location = new System.Drawing.Point(7, 128);
            this.groupBoxFTPClient.Name = "groupBoxFTPClient";
            this.groupBoxFTPClient.Size = new System.Drawing.Size(464, 162);
            this.groupBoxFTPClient.TabIndex = 124;
            this.groupBoxFTPClient.TabStop = false;
            this.groupBoxFTPClient.Text = "FTP Client";
            // 
            // labelDownloadPreview
            // 
            this.labelDownloadPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDownloadPreview.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDownloadPreview.Location = new System.Drawing.Point(24, 106);
            this.labelDownloadPreview.Name = "labelDownloadPreview";
            this.labelDownloadPreview.Size = new System.Drawing.Size(277, 13);
            this.labelDownloadPreview.TabIndex = 183;
            this.labelDownloadPreview.Text = "-";
            this.labelDownloadPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUploadPreview
            // 
            this.labelUploadPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUploadPreview.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelUploadPreview.Location = new System.Drawing.Point(23, 41);
            this.labelUploadPreview.Name = "labelUploadPreview";
            this.labelUploadPreview.Size = new System.Drawing.Size(277, 13);
            this.labelUploadPreview.TabIndex = 182;
            this.labelUploadPreview.Text = "-";
            this.labelUploadPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxEnableFtpDownload
            // 
            this.checkBoxEnableFtpDownload.AutoSize = true;
            this.checkBoxEnableFtpDownload.Location = new System.Drawing.Point(6, 88);
            this.checkBoxEnableFtpDownload.Name = "checkBoxEnableFtpDownload";
            this.checkBoxEnableFtpDownload.Size = new System.Drawing.Size(294, 17);
            this.checkBoxEnableFtpDownload.TabIndex = 181;
            this.checkBoxEnableFtpDownload.Text = "Enable Remote FTP Firmware/Config directory download";
            this.checkBoxEnableFtpDownload.UseVisualStyleBackColor = true;
            this.checkBoxEnableFtpDownload.CheckedChanged += new System.EventHandler(this.checkBoxEnableFtp_CheckedChanged);
            // 
            // checkBoxEnableFtpUpload
            // 
            this.checkBoxEnableFtpUpload.AutoSize = true;
            this.checkBoxEnableFtpUpload.Location = new System.Drawing.Point(6, 25);
            this.checkBoxEnableFtpUpload.Name = "checkBoxEnableFtpUpload";
            this.checkBoxEnableFtpUpload.Size = new System.Drawing.Size(225, 17);
            this.checkBoxEnableFtpUpload.TabIndex = 180;
            this.checkBoxEnableFtpUpload.Text = "Enable Remote FTP LOG directory upload";
            this.checkBoxEnableFtpUpload.UseVisualStyleBackColor = true;
            this.checkBoxEnableFtpUpload.CheckedChanged += new System.EventHandler(this.checkBoxEnableFtp_CheckedChanged);
            // 
            // checkBoxFolderRTU
            // 
            this.checkBoxFolderRTU.AutoSize = true;
            this.checkBoxFolderRTU.Enabled = false;
            this.checkBoxFolderRTU.Location = new System.Drawing.Point(313, 59);
            this.checkBoxFolderRTU.Name = "checkBoxFolderRTU";
            this.checkBoxFolderRTU.Size = new System.Drawing.Size(151, 17);
            this.checkBoxFolderRTU.TabIndex = 179;
            this.checkBoxFolderRTU.Text = "Add RTU Name to Folders";
            this.checkBoxFolderRTU.UseVisualStyleBackColor = true;
            this.checkBoxFolderRTU.CheckedChanged += new System.EventHandler(this.checkBoxFolderRTU_CheckedChanged);
            // 
            // checkBoxFolderMAC
            // 
            this.checkBoxFolderMAC.AutoSize = true;
            this.checkBoxFolderMAC.Enabled = false;
            this.checkBoxFolderMAC.Location = new System.Drawing.Point(313, 90);
            this.checkBoxFolderMAC.Name = "checkBoxFolderMAC";
            this.checkBoxFolderMAC.Size = new System.Drawing.Size(120, 17);
            this.checkBoxFolderMAC.TabIndex = 178;
            this.checkBoxFolderMAC.Text = "Add MAC to Folders";
            this.checkBoxFolderMAC.UseVisualStyleBackColor = true;
            this.checkBoxFolderMAC.CheckedChanged += new System.EventHandler(this.checkBoxFolderMAC_CheckedChanged);
            // 
            // checkBoxFolderIMEI
            // 
            this.checkBoxFolderIMEI.AutoSize = true;
            this.checkBoxFolderIMEI.Enabled = false;
            this.checkBoxFolderIMEI.Location = new System.Drawing.Point(313, 124);
            this.checkBoxFolderIMEI.Name = "checkBoxFolderIMEI";
            this.checkBoxFolderIMEI.Size = new System.Drawing.Size(119, 17);
            this.checkBoxFolderIMEI.TabIndex = 177;
            this.checkBoxFolderIMEI.Text = "Add IMEI to Folders";
            this.checkBoxFolderIMEI.UseVisualStyleBackColor = true;
            this.checkBoxFolderIMEI.CheckedChanged += new System.EventHandler(this.checkBoxFolderIMEI_CheckedChanged);
            // 
            // textBoxFtpDownloadFolder
            // 
            this.textBoxFtpDownloadFolder.Enabled = false;
            this.textBoxFtpDownloadFolder.Location = new System.Drawing.Point(23, 122);
            this.textBoxFtpDownloadFolder.MaxLength = 47;
            this.textBoxFtpDownloadFolder.Name = "textBoxFtpDownloadFolder";
            this.textBoxFtpDownloadFolder.Size = new System.Drawing.Size(278, 20);
            this.textBoxFtpDownloadFolder.TabIndex = 176;
            this.textBoxFtpDownloadFolder.Leave += new System.EventHandler(this.textBoxFtpDownloadFolder_Leave);
            // 
            // textBoxFtpUploadFolder
            // 
            this.textBoxFtpUploadFolder.Enabled = false;
            this.textBoxFtpUploadFolder.Location = new System.Drawing.Point(23, 57);
            this.textBoxFtpUploadFolder.MaxLength = 47;
            this.textBoxFtpUploadFolder.Name = "textBoxFtpUploadFolder";
            this.textBoxFtpUploadFolder.Size = new System.Drawing.Size(278, 20);
            this.textBoxFtpUploadFolder.TabIndex = 164;
            this.textBoxFtpUploadFolder.Leave += new System.EventHandler(this.textBoxFtpUploadFolder_Leave);
            // 
            // groupBoxFTPServer
            // 
            this.groupBoxFTPServer.Controls.Add(this.textBoxFtpUser);
            this.groupBoxFTPServer.Controls.Add(this.textBoxFtpAddress);
            this.groupBoxFTPServer.Controls.Add(this.labelFtpAddress);
            this.groupBoxFTPServer.Controls.Add(this.numericUpDownFtpPort);
            this.groupBoxFTPServer.Controls.Add(this.labelFtpPort);
            this.groupBoxFTPServer.Controls.Add(this.textBoxFtpPass);
            this.groupBoxFTPServer.Controls.Add(this.labelFtpUser);
            this.groupBoxFTPServer.Controls.Add(this.labelFtpPass);
            this.groupBoxFTPServer.Controls.Add(this.checkBoxFtpAuth);
            this.groupBoxFTPServer.Enabled = false;
            this.groupBoxFTPServer.Location = new System.Drawing.Point(6, 6);
            this.groupBoxFTPServer.Name = "groupBoxFTPServer";
            this.groupBoxFTPServer.Size = new System.Drawing.Size(465, 116);
            this.groupBoxFTPServer.TabIndex = 184;
            this.groupBoxFTPServer.TabStop = false;
            this.groupBoxFTPServer.Text = "Remote FTP Sever";
            // 
            // textBoxFtpUser
            // 
            this.textBoxFtpUser.Location = new System.Drawing.Point(84, 55);
            this.textBoxFtpUser.MaxLength = 47;
            this.textBoxFtpUser.Name = "textBoxFtpUser";
            this.textBoxFtpUser.Size = new System.Drawing.Size(217, 20);
            this.textBoxFtpUser.TabIndex = 168;
            // 
            // textBoxFtpAddress
            // 
            this.textBoxFtpAddress.Location = new System.Drawing.Point(84, 19);
            this.textBoxFtpAddress.MaxLength = 47;
            this.textBoxFtpAddress.Name = "textBoxFtpAddress";
            this.textBoxFtpAddress.Size = new System.Drawing.Size(218, 20);
            this.textBoxFtpAddress.TabIndex = 162;
            // 
            // labelFtpAddress
            // 
            this.labelFtpAddress.AutoSize = true;
            this.labelFtpAddress.Location = new System.Drawing.Point(33, 22);
            this.labelFtpAddress.Name = "labelFtpAddress";
            this.labelFtpAddress.Size = new System.Drawing.Size(45, 13);
            this.labelFtpAddress.TabIndex = 161;
            this.labelFtpAddress.Text = "Address";
            // 
            // numericUpDownFtpPort
            // 
            this.numericUpDownFtpPort.Location = new System.Drawing.Point(343, 20);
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
            // 
            // labelFtpPort
            // 
            this.labelFtpPort.AutoSize = true;
            this.labelFtpPort.Location = new System.Drawing.Point(311, 22);
            this.labelFtpPort.Name = "labelFtpPort";
            this.labelFtpPort.Size = new System.Drawing.Size(26, 13);
            this.labelFtpPort.TabIndex = 166;
            this.labelFtpPort.Text = "Port";
            // 
            // textBoxFtpPass
            // 
            this.textBoxFtpPass.Location = new System.Drawing.Point(84, 84);
            this.textBoxFtpPass.MaxLength = 47;
            this.textBoxFtpPass.Name = "textBoxFtpPass";
            this.textBoxFtpPass.Size = new System.Drawing.Size(217, 20);
            this.textBoxFtpPass.TabIndex = 170;
            // 
            // labelFtpUser
            // 
            this.labelFtpUser.AutoSize = true;
            this.labelFtpUser.Location = new System.Drawing.Point(18, 58);
            this.labelFtpUser.Name = "labelFtpUser";
            this.labelFtpUser.Size = new System.Drawing.Size(60, 13);
            this.labelFtpUser.TabIndex = 172;
            this.labelFtpUser.Text = "User Name";
            // 
            // labelFtpPass
            // 
            this.labelFtpPass.AutoSize = true;
            this.labelFtpPass.Location = new System.Drawing.Point(25, 84);
            this.labelFtpPass.Name = "labelFtpPass";
            this.labelFtpPass.Size = new System.Drawing.Size(53, 13);
            this.labelFtpPass.TabIndex = 174;
            this.labelFtpPass.Text = "Password";
            // 
            // checkBoxFtpAuth
            // 
            this.checkBoxFtpAuth.AutoSize = true;
            this.checkBoxFtpAuth.Location = new System.Drawing.Point(314, 58);
            this.checkBoxFtpAuth.Name = "checkBoxFtpAuth";
            this.checkBoxFtpAuth.Size = new System.Drawing.Size(140, 17);
            this.checkBoxFtpAuth.TabIndex = 171;
            this.checkBoxFtpAuth.Text = "Authentication Required";
            this.checkBoxFtpAuth.UseVisualStyleBackColor = true;
            // 
            // tabPageCloud
            // 
            this.tabPageCloud.Controls.Add(this.groupBoxDratefenCloud);
            this.tabPageCloud.Controls.Add(this.checkBoxEnableHttp);
            this.tabPageCloud.Location = new System.Drawing.Point(4, 25);
            this.tabPageCloud.Name = "tabPageCloud";
            this.tabPageCloud.Size = new System.Drawing.Size(482, 310);
            this.tabPageCloud.TabIndex = 4;
            this.tabPageCloud.Text = "HTTP";
            this.tabPageCloud.UseVisualStyleBackColor = true;
            // 
            // groupBoxDratefenCloud
            // 
            this.groupBoxDratefenCloud.Controls.Add(this.labelBeta);
            this.groupBoxDratefenCloud.Controls.Add(this.checkBoxEnableHttpSSL);
            this.groupBoxDratefenCloud.Controls.Add(this.labelDratefenCloudPort);
            this.groupBoxDratefenCloud.Controls.Add(this.numericUpDownDratefenCloudPort);
            this.groupBoxDratefenCloud.Controls.Add(this.labelDratefenCloudServerAddress);
            this.groupBoxDratefenCloud.Controls.Add(this.textBoxHttpServer);
            this.groupBoxDratefenCloud.Enabled = false;
            this.groupBoxDratefenCloud.Location = new System.Drawing.Point(3, 44);
            this.groupBoxDratefenCloud.Name = "groupBoxDratefenCloud";
            this.groupBoxDratefenCloud.Size = new System.Drawing.Size(470, 127);
            this.groupBoxDratefenCloud.TabIndex = 127;
            this.groupBoxDratefenCloud.TabStop = false;
            this.groupBoxDratefenCloud.Text = "HTTP Server";
            // 
            // labelBeta
            // 
            this.labelBeta.AutoSize = true;
            this.labelBeta.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelBeta.Location = new System.Drawing.Point(429, 16);
            this.labelBeta.Name = "labelBeta";
            this.labelBeta.Size = new System.Drawing.Size(35, 13);
            this.labelBeta.TabIndex = 198;
            this.labelBeta.Text = "BETA";
            // 
            // checkBoxEnableHttpSSL
            // 
            this.checkBoxEnableHttpSSL.AutoSize = true;
            this.checkBoxEnableHttpSSL.Location = new System.Drawing.Point(109, 83);
            this.checkBoxEnableHttpSSL.Name = "checkBoxEnableHttpSSL";
            this.checkBoxEnableHttpSSL.Size = new System.Drawing.Size(46, 17);
            this.checkBoxEnableHttpSSL.TabIndex = 189;
            this.checkBoxEnableHttpSSL.Text = "SSL";
            this.checkBoxEnableHttpSSL.UseVisualStyleBackColor = true;
            this.checkBoxEnableHttpSSL.Visible = false;
            // 
            // labelDratefenCloudPort
            // 
            this.labelDratefenCloudPort.AutoSize = true;
            this.labelDratefenCloudPort.Enabled = false;
            this.labelDratefenCloudPort.Location = new System.Drawing.Point(368, 60);
            this.labelDratefenCloudPort.Name = "labelDratefenCloudPort";
            this.labelDratefenCloudPort.Size = new System.Drawing.Size(26, 13);
            this.labelDratefenCloudPort.TabIndex = 168;
            this.labelDratefenCloudPort.Text = "Port";
            // 
            // numericUpDownDratefenCloudPort
            // 
            this.numericUpDownDratefenCloudPort.Enabled = false;
            this.numericUpDownDratefenCloudPort.Location = new System.Drawing.Point(400, 58);
            this.numericUpDownDratefenCloudPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDratefenCloudPort.Name = "numericUpDownDratefenCloudPort";
            this.numericUpDownDratefenCloudPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownDratefenCloudPort.TabIndex = 167;
            this.numericUpDownDratefenCloudPort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labelDratefenCloudServerAddress
            // 
            this.labelDratefenCloudServerAddress.AutoSize = true;
            this.labelDratefenCloudServerAddress.Location = new System.Drawing.Point(24, 57);
            this.labelDratefenCloudServerAddress.Name = "labelDratefenCloudServerAddress";
            this.labelDratefenCloudServerAddress.Size = new System.Drawing.Size(79, 13);
            this.labelDratefenCloudServerAddress.TabIndex = 163;
            this.labelDratefenCloudServerAddress.Text = "Server Address";
            // 
            // textBoxHttpServer
            // 
            this.textBoxHttpServer.Location = new System.Drawing.Point(109, 57);
            this.textBoxHttpServer.MaxLength = 47;
            this.textBoxHttpServer.Name = "textBoxHttpServer";
            this.textBoxHttpServer.Size = new System.Drawing.Size(253, 20);
            this.textBoxHttpServer.TabIndex = 164;
            // 
            // checkBoxEnableHttp
            // 
            this.checkBoxEnableHttp.AutoSize = true;
            this.checkBoxEnableHttp.Location = new System.Drawing.Point(3, 12);
            this.checkBoxEnableHttp.Name = "checkBoxEnableHttp";
            this.checkBoxEnableHttp.Size = new System.Drawing.Size(115, 17);
            this.checkBoxEnableHttp.TabIndex = 190;
            this.checkBoxEnableHttp.Text = "Enable HTTP Post";
            this.checkBoxEnableHttp.UseVisualStyleBackColor = true;
            this.checkBoxEnableHttp.CheckedChanged += new System.EventHandler(this.checkBoxEnableHttp_CheckedChanged);
            // 
            // CloudDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 433);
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
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransferSize)).EndInit();
            this.tabPageEmail.ResumeLayout(false);
            this.tabPageEmail.PerformLayout();
            this.groupBoxEthernetEmail.ResumeLayout(false);
            this.groupBoxEthernetEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPortSmtpEth)).EndInit();
            this.groupBoxGPRSEmail.ResumeLayout(false);
            this.groupBoxGPRSEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPortSmtpMobile)).EndInit();
            this.tabPageFtp.ResumeLayout(false);
            this.tabPageFtp.PerformLayout();
            this.groupBoxFTPClient.ResumeLayout(false);
            this.groupBoxFTPClient.PerformLayout();
            this.groupBoxFTPServer.ResumeLayout(false);
            this.groupBoxFTPServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).EndInit();
            this.tabPageCloud.ResumeLayout(false);
            this.tabPageCloud.PerformLayout();
            this.groupBoxDratefenCloud.ResumeLayout(false);
            this.groupBoxDratefenCloud.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDratefenCloudPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BraroVan.Easy.helper.TabControlWithoutHeader tabControlOptions;
        private System.Windows.Forms.TabPage tabPageEmail;
        private System.Windows.Forms.GroupBox groupBoxGPRSEmail;
        private System.Windows.Forms.Label labelSmtpPassGsm;
        private System.Windows.Forms.TextBox textBoxSmtpPassMobile;
        private System.Windows.Forms.Label labelSmtpUserGsm;
        private System.Windows.Forms.TextBox textBoxSmtpUserMobile;
        private System.Windows.Forms.Label labelPortEmailGPRS;
        private System.Windows.Forms.NumericUpDown numericUpDownPortSmtpMobile;
        private System.Windows.Forms.Label labelSMTPServerGPRS;
        private System.Windows.Forms.TextBox textBoxSmtpServerMobile;
        private System.Windows.Forms.TabPage tabPageFtp;
        private System.Windows.Forms.GroupBox groupBoxFTPClient;
        private System.Windows.Forms.TextBox textBoxFtpUploadFolder;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxDratefenCloud;
        private System.Windows.Forms.Label labelDratefenCloudServerAddress;
        private System.Windows.Forms.TextBox textBoxHttpServer;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.CheckBox checkBoxSmtpSslMobile;
        private System.Windows.Forms.CheckBox checkBoxSmtpAuthMobile;
        private System.Windows.Forms.GroupBox groupBoxEthernetEmail;
        private System.Windows.Forms.TextBox textBoxSmtpUserEth;
        private System.Windows.Forms.Label labelSmtpUserEth;
        private System.Windows.Forms.TextBox textBoxSmtpPassEth;
        private System.Windows.Forms.Label labelSmtpPassEth;
        private System.Windows.Forms.Label labelPortSmtpEth;
        private System.Windows.Forms.NumericUpDown numericUpDownPortSmtpEth;
        private System.Windows.Forms.TextBox textBoxSmtpServerRemote;
        private System.Windows.Forms.Label labelSmtpServerEth;
        private System.Windows.Forms.CheckBox checkBoxSmtpSslEth;
        private System.Windows.Forms.CheckBox checkBoxSmtpAuthEth;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelRtuName;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxFtpDownloadFolder;
        private System.Windows.Forms.CheckBox checkBoxFolderRTU;
        private System.Windows.Forms.CheckBox checkBoxFolderMAC;
        private System.Windows.Forms.CheckBox checkBoxFolderIMEI;
        private System.Windows.Forms.RadioButton radioButtonBackup;
        private System.Windows.Forms.RadioButton radioButtonGSM;
        private System.Windows.Forms.RadioButton radioButtonETH;
        private System.Windows.Forms.Label labelTransferFolder;
        private System.Windows.Forms.TextBox textBoxTransferFolder;
        private System.Windows.Forms.TabPage tabPageCloud;
        private System.Windows.Forms.Label labelTransferSizeUnit;
        private System.Windows.Forms.Label labelTransferSize;
        private System.Windows.Forms.NumericUpDown numericUpDownTransferSize;
        private System.Windows.Forms.Label labelDratefenCloudPort;
        private System.Windows.Forms.NumericUpDown numericUpDownDratefenCloudPort;
        private System.Windows.Forms.CheckBox checkBoxEnableHttpSSL;
        private System.Windows.Forms.Label labelConnection;
        private System.Windows.Forms.TextBox textBoxEmailSender;
        private System.Windows.Forms.Label labelEmailSender;
        private System.Windows.Forms.CheckBox checkBoxEnableEmail;
        private System.Windows.Forms.Label labelFtpEth;
        private System.Windows.Forms.GroupBox groupBoxFTPServer;
        private System.Windows.Forms.TextBox textBoxFtpUser;
        private System.Windows.Forms.TextBox textBoxFtpAddress;
        private System.Windows.Forms.Label labelFtpAddress;
        private System.Windows.Forms.NumericUpDown numericUpDownFtpPort;
        private System.Windows.Forms.Label labelFtpPort;
        private System.Windows.Forms.TextBox textBoxFtpPass;
        private System.Windows.Forms.Label labelFtpUser;
        private System.Windows.Forms.Label labelFtpPass;
        private System.Windows.Forms.CheckBox checkBoxFtpAuth;
        private System.Windows.Forms.CheckBox checkBoxEnableFtpDownload;
        private System.Windows.Forms.CheckBox checkBoxEnableFtpUpload;
        private System.Windows.Forms.CheckBox checkBoxEnableHttp;
        private System.Windows.Forms.Label labelBeta;
        private System.Windows.Forms.Label labelDownloadPreview;
        private System.Windows.Forms.Label labelUploadPreview;
    }
}
