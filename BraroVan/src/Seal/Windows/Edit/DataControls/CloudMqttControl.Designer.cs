namespace Seal.Windows.Edit.DataControls
{
    partial class CloudMqttControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxMqttClient = new System.Windows.Forms.GroupBox();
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
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxMqttClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttPublishDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttKeepAlive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxMqttClient
            // 
            this.groupBoxMqttClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBoxMqttClient.Size = new System.Drawing.Size(470, 280);
            this.groupBoxMqttClient.TabIndex = 129;
            this.groupBoxMqttClient.TabStop = false;
            this.groupBoxMqttClient.Text = "MQTT Client";
            // 
            // buttonMqttSettings
            // 
            this.buttonMqttSettings.Enabled = false;
            this.buttonMqttSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMqttSettings.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonMqttSettings.Location = new System.Drawing.Point(413, 213);
            this.buttonMqttSettings.Name = "buttonMqttSettings";
            this.buttonMqttSettings.Size = new System.Drawing.Size(22, 22);
            this.buttonMqttSettings.TabIndex = 254;
            this.buttonMqttSettings.UseVisualStyleBackColor = true;
            this.buttonMqttSettings.Click += new System.EventHandler(this.buttonMqttSettings_Click);
            // 
            // labelMqttPublishDelayUnit
            // 
            this.labelMqttPublishDelayUnit.AutoSize = true;
            this.labelMqttPublishDelayUnit.Location = new System.Drawing.Point(386, 178);
            this.labelMqttPublishDelayUnit.Name = "labelMqttPublishDelayUnit";
            this.labelMqttPublishDelayUnit.Size = new System.Drawing.Size(49, 13);
            this.labelMqttPublishDelayUnit.TabIndex = 228;
            this.labelMqttPublishDelayUnit.Text = "Seconds";
            // 
            // labelMqttPublishDelay
            // 
            this.labelMqttPublishDelay.AutoSize = true;
            this.labelMqttPublishDelay.Location = new System.Drawing.Point(14, 178);
            this.labelMqttPublishDelay.Name = "labelMqttPublishDelay";
            this.labelMqttPublishDelay.Size = new System.Drawing.Size(123, 13);
            this.labelMqttPublishDelay.TabIndex = 227;
            this.labelMqttPublishDelay.Text = "Analog Deadband Delay";
            // 
            // numericUpDownMqttPublishDelay
            // 
            this.numericUpDownMqttPublishDelay.Cursor = System.Windows.Forms.Cursors.Default;
            this.numericUpDownMqttPublishDelay.DecimalPlaces = 1;
            this.numericUpDownMqttPublishDelay.Location = new System.Drawing.Point(311, 176);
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
            this.labellMqttSelectClient.Location = new System.Drawing.Point(16, 116);
            this.labellMqttSelectClient.Name = "labellMqttSelectClient";
            this.labellMqttSelectClient.Size = new System.Drawing.Size(66, 13);
            this.labellMqttSelectClient.TabIndex = 225;
            this.labellMqttSelectClient.Text = "Select Client";
            // 
            // radioButtonMqttGSM
            // 
            this.radioButtonMqttGSM.AutoSize = true;
            this.radioButtonMqttGSM.Location = new System.Drawing.Point(242, 114);
            this.radioButtonMqttGSM.Name = "radioButtonMqttGSM";
            this.radioButtonMqttGSM.Size = new System.Drawing.Size(84, 17);
            this.radioButtonMqttGSM.TabIndex = 224;
            this.radioButtonMqttGSM.Text = "GSM/GPRS";
            this.radioButtonMqttGSM.UseVisualStyleBackColor = true;
            this.radioButtonMqttGSM.CheckedChanged += new System.EventHandler(this.radioButtonMqtt_CheckedChanged);
            // 
            // radioButtonMqttETH
            // 
            this.radioButtonMqttETH.AutoSize = true;
            this.radioButtonMqttETH.Location = new System.Drawing.Point(140, 114);
            this.radioButtonMqttETH.Name = "radioButtonMqttETH";
            this.radioButtonMqttETH.Size = new System.Drawing.Size(73, 17);
            this.radioButtonMqttETH.TabIndex = 223;
            this.radioButtonMqttETH.Text = "ETH/PPP";
            this.radioButtonMqttETH.UseVisualStyleBackColor = true;
            this.radioButtonMqttETH.CheckedChanged += new System.EventHandler(this.radioButtonMqtt_CheckedChanged);
            // 
            // labelMqttKeepAliveUnit
            // 
            this.labelMqttKeepAliveUnit.AutoSize = true;
            this.labelMqttKeepAliveUnit.Location = new System.Drawing.Point(386, 152);
            this.labelMqttKeepAliveUnit.Name = "labelMqttKeepAliveUnit";
            this.labelMqttKeepAliveUnit.Size = new System.Drawing.Size(49, 13);
            this.labelMqttKeepAliveUnit.TabIndex = 221;
            this.labelMqttKeepAliveUnit.Text = "Seconds";
            // 
            // labelMqttKeepAlive
            // 
            this.labelMqttKeepAlive.AutoSize = true;
            this.labelMqttKeepAlive.Location = new System.Drawing.Point(16, 152);
            this.labelMqttKeepAlive.Name = "labelMqttKeepAlive";
            this.labelMqttKeepAlive.Size = new System.Drawing.Size(58, 13);
            this.labelMqttKeepAlive.TabIndex = 220;
            this.labelMqttKeepAlive.Text = "Keep Alive";
            // 
            // numericUpDownMqttKeepAlive
            // 
            this.numericUpDownMqttKeepAlive.Location = new System.Drawing.Point(311, 150);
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
            this.checkBoxMqttQos1.Checked = true;
            this.checkBoxMqttQos1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMqttQos1.Enabled = false;
            this.checkBoxMqttQos1.Location = new System.Drawing.Point(123, 238);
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
            this.checkBoxMqttRetain.Checked = true;
            this.checkBoxMqttRetain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMqttRetain.Enabled = false;
            this.checkBoxMqttRetain.Location = new System.Drawing.Point(123, 215);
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
            this.checkBoxMqttClean.Enabled = false;
            this.checkBoxMqttClean.Location = new System.Drawing.Point(24, 215);
            this.checkBoxMqttClean.Name = "checkBoxMqttClean";
            this.checkBoxMqttClean.Size = new System.Drawing.Size(93, 17);
            this.checkBoxMqttClean.TabIndex = 202;
            this.checkBoxMqttClean.Text = "Clean Session";
            this.checkBoxMqttClean.UseVisualStyleBackColor = true;
            // 
            // checkBoxMqttCloudbox
            // 
            this.checkBoxMqttCloudbox.AutoSize = true;
            this.checkBoxMqttCloudbox.Checked = true;
            this.checkBoxMqttCloudbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMqttCloudbox.Enabled = false;
            this.checkBoxMqttCloudbox.Location = new System.Drawing.Point(277, 215);
            this.checkBoxMqttCloudbox.Name = "checkBoxMqttCloudbox";
            this.checkBoxMqttCloudbox.Size = new System.Drawing.Size(130, 17);
            this.checkBoxMqttCloudbox.TabIndex = 201;
            this.checkBoxMqttCloudbox.Text = "Connect To CloudBox";
            this.checkBoxMqttCloudbox.UseVisualStyleBackColor = true;
            this.checkBoxMqttCloudbox.CheckedChanged += new System.EventHandler(this.checkBoxMqttCloudbox_CheckedChanged);
            // 
            // checkBoxMqttAuth
            // 
            this.checkBoxMqttAuth.AutoSize = true;
            this.checkBoxMqttAuth.Location = new System.Drawing.Point(30, 61);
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
            this.labelMqttPass.Location = new System.Drawing.Point(245, 88);
            this.labelMqttPass.Name = "labelMqttPass";
            this.labelMqttPass.Size = new System.Drawing.Size(53, 13);
            this.labelMqttPass.TabIndex = 196;
            this.labelMqttPass.Text = "Password";
            // 
            // labelMqttUser
            // 
            this.labelMqttUser.AutoSize = true;
            this.labelMqttUser.Enabled = false;
            this.labelMqttUser.Location = new System.Drawing.Point(238, 62);
            this.labelMqttUser.Name = "labelMqttUser";
            this.labelMqttUser.Size = new System.Drawing.Size(60, 13);
            this.labelMqttUser.TabIndex = 195;
            this.labelMqttUser.Text = "User Name";
            // 
            // textBoxMqttPass
            // 
            this.textBoxMqttPass.Enabled = false;
            this.textBoxMqttPass.Location = new System.Drawing.Point(304, 85);
            this.textBoxMqttPass.MaxLength = 47;
            this.textBoxMqttPass.Name = "textBoxMqttPass";
            this.textBoxMqttPass.Size = new System.Drawing.Size(140, 20);
            this.textBoxMqttPass.TabIndex = 193;
            // 
            // textBoxMqttUser
            // 
            this.textBoxMqttUser.Enabled = false;
            this.textBoxMqttUser.Location = new System.Drawing.Point(304, 59);
            this.textBoxMqttUser.MaxLength = 47;
            this.textBoxMqttUser.Name = "textBoxMqttUser";
            this.textBoxMqttUser.Size = new System.Drawing.Size(140, 20);
            this.textBoxMqttUser.TabIndex = 192;
            // 
            // checkBoxEnableMqttSSL
            // 
            this.checkBoxEnableMqttSSL.AutoSize = true;
            this.checkBoxEnableMqttSSL.Enabled = false;
            this.checkBoxEnableMqttSSL.Location = new System.Drawing.Point(285, 26);
            this.checkBoxEnableMqttSSL.Name = "checkBoxEnableMqttSSL";
            this.checkBoxEnableMqttSSL.Size = new System.Drawing.Size(46, 17);
            this.checkBoxEnableMqttSSL.TabIndex = 189;
            this.checkBoxEnableMqttSSL.Text = "SSL";
            this.checkBoxEnableMqttSSL.UseVisualStyleBackColor = true;
            // 
            // labelMqttPort
            // 
            this.labelMqttPort.AutoSize = true;
            this.labelMqttPort.Enabled = false;
            this.labelMqttPort.Location = new System.Drawing.Point(349, 26);
            this.labelMqttPort.Name = "labelMqttPort";
            this.labelMqttPort.Size = new System.Drawing.Size(26, 13);
            this.labelMqttPort.TabIndex = 168;
            this.labelMqttPort.Text = "Port";
            // 
            // numericUpDownMqttPort
            // 
            this.numericUpDownMqttPort.Enabled = false;
            this.numericUpDownMqttPort.Location = new System.Drawing.Point(381, 24);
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
            // 
            // labelMqttServer
            // 
            this.labelMqttServer.AutoSize = true;
            this.labelMqttServer.Enabled = false;
            this.labelMqttServer.Location = new System.Drawing.Point(14, 27);
            this.labelMqttServer.Name = "labelMqttServer";
            this.labelMqttServer.Size = new System.Drawing.Size(109, 13);
            this.labelMqttServer.TabIndex = 163;
            this.labelMqttServer.Text = "Remote Server Name";
            // 
            // textBoxMqttServer
            // 
            this.textBoxMqttServer.Enabled = false;
            this.textBoxMqttServer.Location = new System.Drawing.Point(139, 24);
            this.textBoxMqttServer.MaxLength = 47;
            this.textBoxMqttServer.Name = "textBoxMqttServer";
            this.textBoxMqttServer.Size = new System.Drawing.Size(140, 20);
            this.textBoxMqttServer.TabIndex = 164;
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // CloudMqttControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxMqttClient);
            this.Name = "CloudMqttControl";
            this.Size = new System.Drawing.Size(482, 289);
            this.groupBoxMqttClient.ResumeLayout(false);
            this.groupBoxMqttClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttPublishDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttKeepAlive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);

        }
		
		#endregion
		
		private System.Windows.Forms.GroupBox groupBoxMqttClient;
        private System.Windows.Forms.Button buttonMqttSettings;
        private System.Windows.Forms.Label labelMqttPublishDelayUnit;
        private System.Windows.Forms.Label labelMqttPublishDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownMqttPublishDelay;
        private System.Windows.Forms.Label labellMqttSelectClient;
        private System.Windows.Forms.RadioButton radioButtonMqttGSM;
        private System.Windows.Forms.RadioButton radioButtonMqttETH;
        private System.Windows.Forms.Label labelMqttKeepAliveUnit;
        private System.Windows.Forms.Label labelMqttKeepAlive;
        private System.Windows.Forms.NumericUpDown numericUpDownMqttKeepAlive;
        private System.Windows.Forms.CheckBox checkBoxMqttQos1;
        private System.Windows.Forms.CheckBox checkBoxMqttRetain;
        private System.Windows.Forms.CheckBox checkBoxMqttClean;
        private System.Windows.Forms.CheckBox checkBoxMqttCloudbox;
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
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
    }
}
