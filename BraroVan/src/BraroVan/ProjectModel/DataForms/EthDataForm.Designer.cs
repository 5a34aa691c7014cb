namespace BraroVan.ProjectModel.DataForms
{
    partial class EthDataForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthDataForm));
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControlOptions = new BraroVan.Easy.helper.TabControlWithoutHeader();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxGatewayAddress = new System.Windows.Forms.TextBox();
            this.labelGateway = new System.Windows.Forms.Label();
            this.textBoxDnsAddress = new System.Windows.Forms.TextBox();
            this.labelDNS = new System.Windows.Forms.Label();
            this.labelDNSInfo = new System.Windows.Forms.Label();
            this.groupBoxTcpIp = new System.Windows.Forms.GroupBox();
            this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.checkBoxDHCP = new System.Windows.Forms.CheckBox();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.tabPageFtpWeb = new System.Windows.Forms.TabPage();
            this.groupBoxFtpWebAuth = new System.Windows.Forms.GroupBox();
            this.checkBoxServerAuth = new System.Windows.Forms.CheckBox();
            this.textBoxServerPass = new System.Windows.Forms.TextBox();
            this.labelFTPWEBPassword = new System.Windows.Forms.Label();
            this.textBoxServerUser = new System.Windows.Forms.TextBox();
            this.labelFTPWEBUserName = new System.Windows.Forms.Label();
            this.groupBoxWebServer = new System.Windows.Forms.GroupBox();
            this.checkBoxWebServerSD = new System.Windows.Forms.CheckBox();
            this.numericUpDownWebPort = new System.Windows.Forms.NumericUpDown();
            this.labelWebPort = new System.Windows.Forms.Label();
            this.checkBoxWebServer = new System.Windows.Forms.CheckBox();
            this.groupBoxFtp = new System.Windows.Forms.GroupBox();
            this.numericUpDownFtpPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxFtpServer = new System.Windows.Forms.CheckBox();
            this.labelFtpPort = new System.Windows.Forms.Label();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.groupBoxModbusServer = new System.Windows.Forms.GroupBox();
            this.numericUpDownModbusPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxModbusServer = new System.Windows.Forms.CheckBox();
            this.labelModbusPort = new System.Windows.Forms.Label();
            this.tabPageClients = new System.Windows.Forms.TabPage();
            this.groupBoxNTP = new System.Windows.Forms.GroupBox();
            this.checkBoxNtpClient = new System.Windows.Forms.CheckBox();
            this.textBoxNtpAddress2 = new System.Windows.Forms.TextBox();
            this.labelNTP2 = new System.Windows.Forms.Label();
            this.textBoxNtpAddress1 = new System.Windows.Forms.TextBox();
            this.labelNTP1 = new System.Windows.Forms.Label();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.checkBoxEnableETH = new System.Windows.Forms.CheckBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxTcpIp.SuspendLayout();
            this.tabPageFtpWeb.SuspendLayout();
            this.groupBoxFtpWebAuth.SuspendLayout();
            this.groupBoxWebServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWebPort)).BeginInit();
            this.groupBoxFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).BeginInit();
            this.tabPageModbus.SuspendLayout();
            this.groupBoxModbusServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusPort)).BeginInit();
            this.tabPageClients.SuspendLayout();
            this.groupBoxNTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(13, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 154;
            this.textBoxLabel.Text = "ETH";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(332, 303);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 153;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(226, 303);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 152;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageFtpWeb);
            this.tabControlOptions.Controls.Add(this.tabPageModbus);
            this.tabControlOptions.Controls.Add(this.tabPageClients);
            this.tabControlOptions.Enabled = false;
            this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(420, 244);
            this.tabControlOptions.TabIndex = 151;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            this.tabPageGeneral.Controls.Add(this.groupBoxTcpIp);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(412, 215);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxGatewayAddress);
            this.groupBox1.Controls.Add(this.labelGateway);
            this.groupBox1.Controls.Add(this.textBoxDnsAddress);
            this.groupBox1.Controls.Add(this.labelDNS);
            this.groupBox1.Controls.Add(this.labelDNSInfo);
            this.groupBox1.Location = new System.Drawing.Point(6, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 92);
            this.groupBox1.TabIndex = 194;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gateway";
            // 
            // textBoxGatewayAddress
            // 
            this.textBoxGatewayAddress.Location = new System.Drawing.Point(274, 13);
            this.textBoxGatewayAddress.Name = "textBoxGatewayAddress";
            this.textBoxGatewayAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxGatewayAddress.TabIndex = 188;
            this.textBoxGatewayAddress.Text = "0.0.0.0";
            // 
            // labelGateway
            // 
            this.labelGateway.AutoSize = true;
            this.labelGateway.Location = new System.Drawing.Point(165, 16);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(103, 13);
            this.labelGateway.TabIndex = 177;
            this.labelGateway.Text = "Gateway IP Address";
            // 
            // textBoxDnsAddress
            // 
            this.textBoxDnsAddress.Location = new System.Drawing.Point(274, 39);
            this.textBoxDnsAddress.Name = "textBoxDnsAddress";
            this.textBoxDnsAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxDnsAddress.TabIndex = 189;
            this.textBoxDnsAddress.Text = "0.0.0.0";
            // 
            // labelDNS
            // 
            this.labelDNS.AutoSize = true;
            this.labelDNS.Location = new System.Drawing.Point(184, 42);
            this.labelDNS.Name = "labelDNS";
            this.labelDNS.Size = new System.Drawing.Size(84, 13);
            this.labelDNS.TabIndex = 178;
            this.labelDNS.Text = "DNS IP Address";
            // 
            // labelDNSInfo
            // 
            this.labelDNSInfo.AutoSize = true;
            this.labelDNSInfo.Location = new System.Drawing.Point(99, 69);
            this.labelDNSInfo.Name = "labelDNSInfo";
            this.labelDNSInfo.Size = new System.Drawing.Size(227, 13);
            this.labelDNSInfo.TabIndex = 179;
            this.labelDNSInfo.Text = "DNS: use 0.0.0.0 for takes DNS from Gateway";
            // 
            // groupBoxTcpIp
            // 
            this.groupBoxTcpIp.Controls.Add(this.textBoxSubnetMask);
            this.groupBoxTcpIp.Controls.Add(this.labelIPAddress);
            this.groupBoxTcpIp.Controls.Add(this.labelSubnetMask);
            this.groupBoxTcpIp.Controls.Add(this.checkBoxDHCP);
            this.groupBoxTcpIp.Controls.Add(this.textBoxIpAddress);
            this.groupBoxTcpIp.Location = new System.Drawing.Point(6, 12);
            this.groupBoxTcpIp.Name = "groupBoxTcpIp";
            this.groupBoxTcpIp.Size = new System.Drawing.Size(400, 78);
            this.groupBoxTcpIp.TabIndex = 193;
            this.groupBoxTcpIp.TabStop = false;
            this.groupBoxTcpIp.Text = "TCP-IP";
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Location = new System.Drawing.Point(274, 45);
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new System.Drawing.Size(100, 20);
            this.textBoxSubnetMask.TabIndex = 187;
            this.textBoxSubnetMask.Text = "255.255.255.0";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(211, 22);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(57, 13);
            this.labelIPAddress.TabIndex = 175;
            this.labelIPAddress.Text = "IP address";
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoSize = true;
            this.labelSubnetMask.Location = new System.Drawing.Point(199, 48);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(69, 13);
            this.labelSubnetMask.TabIndex = 176;
            this.labelSubnetMask.Text = "Subnet mask";
            // 
            // checkBoxDHCP
            // 
            this.checkBoxDHCP.AutoSize = true;
            this.checkBoxDHCP.Location = new System.Drawing.Point(6, 30);
            this.checkBoxDHCP.Name = "checkBoxDHCP";
            this.checkBoxDHCP.Size = new System.Drawing.Size(92, 17);
            this.checkBoxDHCP.TabIndex = 185;
            this.checkBoxDHCP.Text = "Enable DHCP";
            this.checkBoxDHCP.UseVisualStyleBackColor = true;
            this.checkBoxDHCP.CheckedChanged += new System.EventHandler(this.checkBoxDHCP_CheckedChanged);
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(274, 19);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxIpAddress.TabIndex = 186;
            this.textBoxIpAddress.Text = "0.0.0.0";
            // 
            // tabPageFtpWeb
            // 
            this.tabPageFtpWeb.Controls.Add(this.groupBoxFtpWebAuth);
            this.tabPageFtpWeb.Controls.Add(this.groupBoxWebServer);
            this.tabPageFtpWeb.Controls.Add(this.groupBoxFtp);
            this.tabPageFtpWeb.Location = new System.Drawing.Point(4, 25);
            this.tabPageFtpWeb.Name = "tabPageFtpWeb";
            this.tabPageFtpWeb.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFtpWeb.Size = new System.Drawing.Size(412, 215);
            this.tabPageFtpWeb.TabIndex = 1;
            this.tabPageFtpWeb.Text = "Web/FTP Server";
            this.tabPageFtpWeb.UseVisualStyleBackColor = true;
            // 
            // groupBoxFtpWebAuth
            // 
            this.groupBoxFtpWebAuth.Controls.Add(this.checkBoxServerAuth);
            this.groupBoxFtpWebAuth.Controls.Add(this.textBoxServerPass);
            this.groupBoxFtpWebAuth.Controls.Add(this.labelFTPWEBPassword);
            this.groupBoxFtpWebAuth.Controls.Add(this.textBoxServerUser);
            this.groupBoxFtpWebAuth.Controls.Add(this.labelFTPWEBUserName);
            this.groupBoxFtpWebAuth.Location = new System.Drawing.Point(6, 132);
            this.groupBoxFtpWebAuth.Name = "groupBoxFtpWebAuth";
            this.groupBoxFtpWebAuth.Size = new System.Drawing.Size(400, 78);
            this.groupBoxFtpWebAuth.TabIndex = 183;
            this.groupBoxFtpWebAuth.TabStop = false;
            this.groupBoxFtpWebAuth.Text = "FTP/Web Server Authentication";
            // 
            // checkBoxServerAuth
            // 
            this.checkBoxServerAuth.AutoSize = true;
            this.checkBoxServerAuth.Location = new System.Drawing.Point(6, 33);
            this.checkBoxServerAuth.Name = "checkBoxServerAuth";
            this.checkBoxServerAuth.Size = new System.Drawing.Size(130, 17);
            this.checkBoxServerAuth.TabIndex = 193;
            this.checkBoxServerAuth.Text = "Enable Authentication";
            this.checkBoxServerAuth.UseVisualStyleBackColor = true;
            this.checkBoxServerAuth.CheckedChanged += new System.EventHandler(this.checkBoxFtpWebAuth_CheckedChanged);
            // 
            // textBoxServerPass
            // 
            this.textBoxServerPass.Enabled = false;
            this.textBoxServerPass.Location = new System.Drawing.Point(274, 45);
            this.textBoxServerPass.MaxLength = 7;
            this.textBoxServerPass.Name = "textBoxServerPass";
            this.textBoxServerPass.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerPass.TabIndex = 156;
            this.textBoxServerPass.Text = "admin";
            // 
            // labelFTPWEBPassword
            // 
            this.labelFTPWEBPassword.AutoSize = true;
            this.labelFTPWEBPassword.Enabled = false;
            this.labelFTPWEBPassword.Location = new System.Drawing.Point(215, 48);
            this.labelFTPWEBPassword.Name = "labelFTPWEBPassword";
            this.labelFTPWEBPassword.Size = new System.Drawing.Size(53, 13);
            this.labelFTPWEBPassword.TabIndex = 155;
            this.labelFTPWEBPassword.Text = "Password";
            // 
            // textBoxServerUser
            // 
            this.textBoxServerUser.Enabled = false;
            this.textBoxServerUser.Location = new System.Drawing.Point(274, 19);
            this.textBoxServerUser.MaxLength = 7;
            this.textBoxServerUser.Name = "textBoxServerUser";
            this.textBoxServerUser.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerUser.TabIndex = 154;
            this.textBoxServerUser.Text = "admin";
            // 
            // labelFTPWEBUserName
            // 
            this.labelFTPWEBUserName.AutoSize = true;
            this.labelFTPWEBUserName.Enabled = false;
            this.labelFTPWEBUserName.Location = new System.Drawing.Point(208, 22);
            this.labelFTPWEBUserName.Name = "labelFTPWEBUserName";
            this.labelFTPWEBUserName.Size = new System.Drawing.Size(60, 13);
            this.labelFTPWEBUserName.TabIndex = 153;
            this.labelFTPWEBUserName.Text = "User Name";
            // 
            // groupBoxWebServer
            // 
            this.groupBoxWebServer.Controls.Add(this.checkBoxWebServerSD);
            this.groupBoxWebServer.Controls.Add(this.numericUpDownWebPort);
            this.groupBoxWebServer.Controls.Add(this.labelWebPort);
            this.groupBoxWebServer.Controls.Add(this.checkBoxWebServer);
            this.groupBoxWebServer.Location = new System.Drawing.Point(6, 72);
            this.groupBoxWebServer.Name = "groupBoxWebServer";
            this.groupBoxWebServer.Size = new System.Drawing.Size(400, 54);
            this.groupBoxWebServer.TabIndex = 193;
            this.groupBoxWebServer.TabStop = false;
            this.groupBoxWebServer.Text = "Web Server";
            // 
            // checkBoxWebServerSD
            // 
            this.checkBoxWebServerSD.AutoSize = true;
            this.checkBoxWebServerSD.Location = new System.Drawing.Point(135, 20);
            this.checkBoxWebServerSD.Name = "checkBoxWebServerSD";
            this.checkBoxWebServerSD.Size = new System.Drawing.Size(129, 17);
            this.checkBoxWebServerSD.TabIndex = 193;
            this.checkBoxWebServerSD.Text = "httpdocs in SD-CARD";
            this.checkBoxWebServerSD.UseVisualStyleBackColor = true;
            // 
            // numericUpDownWebPort
            // 
            this.numericUpDownWebPort.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownWebPort.Enabled = false;
            this.numericUpDownWebPort.Location = new System.Drawing.Point(310, 19);
            this.numericUpDownWebPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownWebPort.Name = "numericUpDownWebPort";
            this.numericUpDownWebPort.ReadOnly = true;
            this.numericUpDownWebPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownWebPort.TabIndex = 192;
            this.numericUpDownWebPort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labelWebPort
            // 
            this.labelWebPort.AutoSize = true;
            this.labelWebPort.Enabled = false;
            this.labelWebPort.Location = new System.Drawing.Point(278, 21);
            this.labelWebPort.Name = "labelWebPort";
            this.labelWebPort.Size = new System.Drawing.Size(26, 13);
            this.labelWebPort.TabIndex = 187;
            this.labelWebPort.Text = "Port";
            // 
            // checkBoxWebServer
            // 
            this.checkBoxWebServer.AutoSize = true;
            this.checkBoxWebServer.Location = new System.Drawing.Point(6, 20);
            this.checkBoxWebServer.Name = "checkBoxWebServer";
            this.checkBoxWebServer.Size = new System.Drawing.Size(119, 17);
            this.checkBoxWebServer.TabIndex = 191;
            this.checkBoxWebServer.Text = "Enable Web Server";
            this.checkBoxWebServer.UseVisualStyleBackColor = true;
            this.checkBoxWebServer.CheckedChanged += new System.EventHandler(this.checkBoxWebServer_CheckedChanged);
            // 
            // groupBoxFtp
            // 
            this.groupBoxFtp.Controls.Add(this.numericUpDownFtpPort);
            this.groupBoxFtp.Controls.Add(this.checkBoxFtpServer);
            this.groupBoxFtp.Controls.Add(this.labelFtpPort);
            this.groupBoxFtp.Location = new System.Drawing.Point(6, 12);
            this.groupBoxFtp.Name = "groupBoxFtp";
            this.groupBoxFtp.Size = new System.Drawing.Size(400, 54);
            this.groupBoxFtp.TabIndex = 192;
            this.groupBoxFtp.TabStop = false;
            this.groupBoxFtp.Text = "FTP Server";
            // 
            // numericUpDownFtpPort
            // 
            this.numericUpDownFtpPort.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownFtpPort.Enabled = false;
            this.numericUpDownFtpPort.Location = new System.Drawing.Point(310, 19);
            this.numericUpDownFtpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownFtpPort.Name = "numericUpDownFtpPort";
            this.numericUpDownFtpPort.ReadOnly = true;
            this.numericUpDownFtpPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownFtpPort.TabIndex = 191;
            this.numericUpDownFtpPort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            // 
            // checkBoxFtpServer
            // 
            this.checkBoxFtpServer.AutoSize = true;
            this.checkBoxFtpServer.Location = new System.Drawing.Point(6, 20);
            this.checkBoxFtpServer.Name = "checkBoxFtpServer";
            this.checkBoxFtpServer.Size = new System.Drawing.Size(116, 17);
            this.checkBoxFtpServer.TabIndex = 190;
            this.checkBoxFtpServer.Text = "Enable FTP Server";
            this.checkBoxFtpServer.UseVisualStyleBackColor = true;
            this.checkBoxFtpServer.CheckedChanged += new System.EventHandler(this.checkBoxFtpServer_CheckedChanged);
            // 
            // labelFtpPort
            // 
            this.labelFtpPort.AutoSize = true;
            this.labelFtpPort.Enabled = false;
            this.labelFtpPort.Location = new System.Drawing.Point(278, 21);
            this.labelFtpPort.Name = "labelFtpPort";
            this.labelFtpPort.Size = new System.Drawing.Size(26, 13);
            this.labelFtpPort.TabIndex = 185;
            this.labelFtpPort.Text = "Port";
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.groupBoxModbusServer);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 25);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(412, 215);
            this.tabPageModbus.TabIndex = 3;
            this.tabPageModbus.Text = "ModbusServer";
            this.tabPageModbus.UseVisualStyleBackColor = true;
            // 
            // groupBoxModbusServer
            // 
            this.groupBoxModbusServer.Controls.Add(this.numericUpDownModbusPort);
            this.groupBoxModbusServer.Controls.Add(this.checkBoxModbusServer);
            this.groupBoxModbusServer.Controls.Add(this.labelModbusPort);
            this.groupBoxModbusServer.Location = new System.Drawing.Point(6, 12);
            this.groupBoxModbusServer.Name = "groupBoxModbusServer";
            this.groupBoxModbusServer.Size = new System.Drawing.Size(400, 58);
            this.groupBoxModbusServer.TabIndex = 194;
            this.groupBoxModbusServer.TabStop = false;
            this.groupBoxModbusServer.Text = "TCP-IP Modbus Server";
            // 
            // numericUpDownModbusPort
            // 
            this.numericUpDownModbusPort.Enabled = false;
            this.numericUpDownModbusPort.Location = new System.Drawing.Point(310, 19);
            this.numericUpDownModbusPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownModbusPort.Name = "numericUpDownModbusPort";
            this.numericUpDownModbusPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownModbusPort.TabIndex = 192;
            this.numericUpDownModbusPort.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
            // 
            // checkBoxModbusServer
            // 
            this.checkBoxModbusServer.AutoSize = true;
            this.checkBoxModbusServer.Location = new System.Drawing.Point(6, 20);
            this.checkBoxModbusServer.Name = "checkBoxModbusServer";
            this.checkBoxModbusServer.Size = new System.Drawing.Size(171, 17);
            this.checkBoxModbusServer.TabIndex = 189;
            this.checkBoxModbusServer.Text = "Enable Modbus TCP-IP Server";
            this.checkBoxModbusServer.UseVisualStyleBackColor = true;
            this.checkBoxModbusServer.CheckedChanged += new System.EventHandler(this.checkBoxModbusServer_CheckedChanged);
            // 
            // labelModbusPort
            // 
            this.labelModbusPort.AutoSize = true;
            this.labelModbusPort.Enabled = false;
            this.labelModbusPort.Location = new System.Drawing.Point(278, 21);
            this.labelModbusPort.Name = "labelModbusPort";
            this.labelModbusPort.Size = new System.Drawing.Size(26, 13);
            this.labelModbusPort.TabIndex = 174;
            this.labelModbusPort.Text = "Port";
            // 
            // tabPageClients
            // 
            this.tabPageClients.Controls.Add(this.groupBoxNTP);
            this.tabPageClients.Location = new System.Drawing.Point(4, 25);
            this.tabPageClients.Name = "tabPageClients";
            this.tabPageClients.Size = new System.Drawing.Size(412, 215);
            this.tabPageClients.TabIndex = 2;
            this.tabPageClients.Text = "Client Services";
            this.tabPageClients.UseVisualStyleBackColor = true;
            // 
            // groupBoxNTP
            // 
            this.groupBoxNTP.Controls.Add(this.checkBoxNtpClient);
            this.groupBoxNTP.Controls.Add(this.textBoxNtpAddress2);
            this.groupBoxNTP.Controls.Add(this.labelNTP2);
            this.groupBoxNTP.Controls.Add(this.textBoxNtpAddress1);
            this.groupBoxNTP.Controls.Add(this.labelNTP1);
            this.groupBoxNTP.Location = new System.Drawing.Point(6, 12);
            this.groupBoxNTP.Name = "groupBoxNTP";
            this.groupBoxNTP.Size = new System.Drawing.Size(400, 78);
            this.groupBoxNTP.TabIndex = 184;
            this.groupBoxNTP.TabStop = false;
            this.groupBoxNTP.Text = "NTP Client";
            // 
            // checkBoxNtpClient
            // 
            this.checkBoxNtpClient.AutoSize = true;
            this.checkBoxNtpClient.Location = new System.Drawing.Point(6, 33);
            this.checkBoxNtpClient.Name = "checkBoxNtpClient";
            this.checkBoxNtpClient.Size = new System.Drawing.Size(113, 17);
            this.checkBoxNtpClient.TabIndex = 192;
            this.checkBoxNtpClient.Text = "Enable NTP Client";
            this.checkBoxNtpClient.UseVisualStyleBackColor = true;
            this.checkBoxNtpClient.CheckedChanged += new System.EventHandler(this.checkBoxNtpClient_CheckedChanged);
            // 
            // textBoxNtpAddress2
            // 
            this.textBoxNtpAddress2.Enabled = false;
            this.textBoxNtpAddress2.Location = new System.Drawing.Point(274, 45);
            this.textBoxNtpAddress2.Name = "textBoxNtpAddress2";
            this.textBoxNtpAddress2.Size = new System.Drawing.Size(100, 20);
            this.textBoxNtpAddress2.TabIndex = 173;
            this.textBoxNtpAddress2.Text = "193.204.114.233";
            // 
            // labelNTP2
            // 
            this.labelNTP2.AutoSize = true;
            this.labelNTP2.Enabled = false;
            this.labelNTP2.Location = new System.Drawing.Point(179, 48);
            this.labelNTP2.Name = "labelNTP2";
            this.labelNTP2.Size = new System.Drawing.Size(89, 13);
            this.labelNTP2.TabIndex = 169;
            this.labelNTP2.Text = "NTP2 IP Address";
            // 
            // textBoxNtpAddress1
            // 
            this.textBoxNtpAddress1.Enabled = false;
            this.textBoxNtpAddress1.Location = new System.Drawing.Point(274, 19);
            this.textBoxNtpAddress1.Name = "textBoxNtpAddress1";
            this.textBoxNtpAddress1.Size = new System.Drawing.Size(100, 20);
            this.textBoxNtpAddress1.TabIndex = 172;
            this.textBoxNtpAddress1.Text = "193.204.114.232";
            // 
            // labelNTP1
            // 
            this.labelNTP1.AutoSize = true;
            this.labelNTP1.Enabled = false;
            this.labelNTP1.Location = new System.Drawing.Point(179, 22);
            this.labelNTP1.Name = "labelNTP1";
            this.labelNTP1.Size = new System.Drawing.Size(89, 13);
            this.labelNTP1.TabIndex = 168;
            this.labelNTP1.Text = "NTP1 IP Address";
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonShowHelp.Image")));
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 303);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 180;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // checkBoxEnableETH
            // 
            this.checkBoxEnableETH.AutoSize = true;
            this.checkBoxEnableETH.Location = new System.Drawing.Point(369, 23);
            this.checkBoxEnableETH.Name = "checkBoxEnableETH";
            this.checkBoxEnableETH.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnableETH.TabIndex = 184;
            this.checkBoxEnableETH.Text = "Enable";
            this.checkBoxEnableETH.UseVisualStyleBackColor = true;
            this.checkBoxEnableETH.CheckedChanged += new System.EventHandler(this.checkBoxEnableETH_CheckedChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(230, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(133, 13);
            this.labelDescription.TabIndex = 185;
            this.labelDescription.Text = "Configure TCP-IP Services";
            // 
            // EthDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 338);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.checkBoxEnableETH);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EthDataForm";
            this.Text = "EthernetDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EthernetDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxTcpIp.ResumeLayout(false);
            this.groupBoxTcpIp.PerformLayout();
            this.tabPageFtpWeb.ResumeLayout(false);
            this.groupBoxFtpWebAuth.ResumeLayout(false);
            this.groupBoxFtpWebAuth.PerformLayout();
            this.groupBoxWebServer.ResumeLayout(false);
            this.groupBoxWebServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWebPort)).EndInit();
            this.groupBoxFtp.ResumeLayout(false);
            this.groupBoxFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).EndInit();
            this.tabPageModbus.ResumeLayout(false);
            this.groupBoxModbusServer.ResumeLayout(false);
            this.groupBoxModbusServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusPort)).EndInit();
            this.tabPageClients.ResumeLayout(false);
            this.groupBoxNTP.ResumeLayout(false);
            this.groupBoxNTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private BraroVan.Easy.helper.TabControlWithoutHeader tabControlOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Label labelDNSInfo;
        private System.Windows.Forms.Label labelDNS;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.TabPage tabPageFtpWeb;
        private System.Windows.Forms.Label labelWebPort;
        private System.Windows.Forms.Label labelFtpPort;
        private System.Windows.Forms.Label labelModbusPort;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.CheckBox checkBoxEnableETH;
        private System.Windows.Forms.CheckBox checkBoxDHCP;
        private System.Windows.Forms.TabPage tabPageClients;
        private System.Windows.Forms.Label labelNTP1;
        private System.Windows.Forms.Label labelNTP2;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.TextBox textBoxDnsAddress;
        private System.Windows.Forms.TextBox textBoxGatewayAddress;
        private System.Windows.Forms.TextBox textBoxSubnetMask;
        private System.Windows.Forms.TextBox textBoxIpAddress;
        private System.Windows.Forms.CheckBox checkBoxFtpServer;
        private System.Windows.Forms.CheckBox checkBoxModbusServer;
        private System.Windows.Forms.TabPage tabPageModbus;
        private System.Windows.Forms.CheckBox checkBoxWebServer;
        private System.Windows.Forms.GroupBox groupBoxNTP;
        private System.Windows.Forms.TextBox textBoxNtpAddress2;
        private System.Windows.Forms.TextBox textBoxNtpAddress1;
        private System.Windows.Forms.GroupBox groupBoxFtpWebAuth;
        private System.Windows.Forms.TextBox textBoxServerPass;
        private System.Windows.Forms.Label labelFTPWEBPassword;
        private System.Windows.Forms.TextBox textBoxServerUser;
        private System.Windows.Forms.Label labelFTPWEBUserName;
        private System.Windows.Forms.GroupBox groupBoxModbusServer;
        private System.Windows.Forms.GroupBox groupBoxWebServer;
        private System.Windows.Forms.GroupBox groupBoxFtp;
        private System.Windows.Forms.CheckBox checkBoxNtpClient;
        private System.Windows.Forms.CheckBox checkBoxServerAuth;
        private System.Windows.Forms.GroupBox groupBoxTcpIp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownModbusPort;
        private System.Windows.Forms.NumericUpDown numericUpDownWebPort;
        private System.Windows.Forms.NumericUpDown numericUpDownFtpPort;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.CheckBox checkBoxWebServerSD;
    }
}
