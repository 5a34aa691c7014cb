namespace Seal.Windows.Edit.DataControls
{
    partial class CloudSmtpControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxSmtpSender = new System.Windows.Forms.TextBox();
            this.labelSmtpSender = new System.Windows.Forms.Label();
            this.checkBoxSmtpSSL = new System.Windows.Forms.CheckBox();
            this.checkBoxSmtpAuth = new System.Windows.Forms.CheckBox();
            this.labelSmtpServer = new System.Windows.Forms.Label();
            this.textBoxSmtpUser = new System.Windows.Forms.TextBox();
            this.labelSmtpUser = new System.Windows.Forms.Label();
            this.textBoxSmtpPass = new System.Windows.Forms.TextBox();
            this.labelSmtpPass = new System.Windows.Forms.Label();
            this.labelSmtpPortNet = new System.Windows.Forms.Label();
            this.numericUpDownSmtpPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxSmtpServer = new System.Windows.Forms.TextBox();
            this.groupBoxSmtpClient = new System.Windows.Forms.GroupBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).BeginInit();
            this.groupBoxSmtpClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxSmtpSender
            // 
            this.textBoxSmtpSender.Enabled = false;
            this.textBoxSmtpSender.Location = new System.Drawing.Point(161, 24);
            this.textBoxSmtpSender.MaxLength = 47;
            this.textBoxSmtpSender.Name = "textBoxSmtpSender";
            this.textBoxSmtpSender.Size = new System.Drawing.Size(282, 20);
            this.textBoxSmtpSender.TabIndex = 164;
            // 
            // labelSmtpSender
            // 
            this.labelSmtpSender.AutoSize = true;
            this.labelSmtpSender.Enabled = false;
            this.labelSmtpSender.Location = new System.Drawing.Point(14, 27);
            this.labelSmtpSender.Name = "labelSmtpSender";
            this.labelSmtpSender.Size = new System.Drawing.Size(103, 13);
            this.labelSmtpSender.TabIndex = 163;
            this.labelSmtpSender.Text = "RTU E-Mail Address";
            // 
            // checkBoxSmtpSSL
            // 
            this.checkBoxSmtpSSL.AutoSize = true;
            this.checkBoxSmtpSSL.Enabled = false;
            this.checkBoxSmtpSSL.Location = new System.Drawing.Point(37, 132);
            this.checkBoxSmtpSSL.Name = "checkBoxSmtpSSL";
            this.checkBoxSmtpSSL.Size = new System.Drawing.Size(146, 17);
            this.checkBoxSmtpSSL.TabIndex = 184;
            this.checkBoxSmtpSSL.Text = "Protect Connection (SSL)";
            this.checkBoxSmtpSSL.UseVisualStyleBackColor = true;
            // 
            // checkBoxSmtpAuth
            // 
            this.checkBoxSmtpAuth.AutoSize = true;
            this.checkBoxSmtpAuth.Location = new System.Drawing.Point(37, 106);
            this.checkBoxSmtpAuth.Name = "checkBoxSmtpAuth";
            this.checkBoxSmtpAuth.Size = new System.Drawing.Size(140, 17);
            this.checkBoxSmtpAuth.TabIndex = 183;
            this.checkBoxSmtpAuth.Text = "Authentication Required";
            this.checkBoxSmtpAuth.UseVisualStyleBackColor = true;
            this.checkBoxSmtpAuth.CheckedChanged += new System.EventHandler(this.checkBoxSmtpAuth_CheckedChanged);
            // 
            // labelSmtpServer
            // 
            this.labelSmtpServer.AutoSize = true;
            this.labelSmtpServer.Location = new System.Drawing.Point(14, 72);
            this.labelSmtpServer.Name = "labelSmtpServer";
            this.labelSmtpServer.Size = new System.Drawing.Size(147, 13);
            this.labelSmtpServer.TabIndex = 182;
            this.labelSmtpServer.Text = "Outgoing E-Mail Server Name";
            // 
            // textBoxSmtpUser
            // 
            this.textBoxSmtpUser.Enabled = false;
            this.textBoxSmtpUser.Location = new System.Drawing.Point(304, 104);
            this.textBoxSmtpUser.Name = "textBoxSmtpUser";
            this.textBoxSmtpUser.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpUser.TabIndex = 179;
            // 
            // labelSmtpUser
            // 
            this.labelSmtpUser.AutoSize = true;
            this.labelSmtpUser.Enabled = false;
            this.labelSmtpUser.Location = new System.Drawing.Point(238, 107);
            this.labelSmtpUser.Name = "labelSmtpUser";
            this.labelSmtpUser.Size = new System.Drawing.Size(60, 13);
            this.labelSmtpUser.TabIndex = 178;
            this.labelSmtpUser.Text = "User Name";
            // 
            // textBoxSmtpPass
            // 
            this.textBoxSmtpPass.Enabled = false;
            this.textBoxSmtpPass.Location = new System.Drawing.Point(303, 130);
            this.textBoxSmtpPass.Name = "textBoxSmtpPass";
            this.textBoxSmtpPass.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpPass.TabIndex = 181;
            // 
            // labelSmtpPass
            // 
            this.labelSmtpPass.AutoSize = true;
            this.labelSmtpPass.Enabled = false;
            this.labelSmtpPass.Location = new System.Drawing.Point(244, 133);
            this.labelSmtpPass.Name = "labelSmtpPass";
            this.labelSmtpPass.Size = new System.Drawing.Size(53, 13);
            this.labelSmtpPass.TabIndex = 180;
            this.labelSmtpPass.Text = "Password";
            // 
            // labelSmtpPortNet
            // 
            this.labelSmtpPortNet.AutoSize = true;
            this.labelSmtpPortNet.Location = new System.Drawing.Point(347, 72);
            this.labelSmtpPortNet.Name = "labelSmtpPortNet";
            this.labelSmtpPortNet.Size = new System.Drawing.Size(26, 13);
            this.labelSmtpPortNet.TabIndex = 177;
            this.labelSmtpPortNet.Text = "Port";
            // 
            // numericUpDownSmtpPort
            // 
            this.numericUpDownSmtpPort.Location = new System.Drawing.Point(379, 70);
            this.numericUpDownSmtpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownSmtpPort.Name = "numericUpDownSmtpPort";
            this.numericUpDownSmtpPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownSmtpPort.TabIndex = 176;
            this.numericUpDownSmtpPort.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // textBoxSmtpServer
            // 
            this.textBoxSmtpServer.Location = new System.Drawing.Point(174, 69);
            this.textBoxSmtpServer.MaxLength = 47;
            this.textBoxSmtpServer.Name = "textBoxSmtpServer";
            this.textBoxSmtpServer.Size = new System.Drawing.Size(140, 20);
            this.textBoxSmtpServer.TabIndex = 175;
            // 
            // groupBoxSmtpClient
            // 
            this.groupBoxSmtpClient.Controls.Add(this.labelSmtpSender);
            this.groupBoxSmtpClient.Controls.Add(this.checkBoxSmtpSSL);
            this.groupBoxSmtpClient.Controls.Add(this.textBoxSmtpSender);
            this.groupBoxSmtpClient.Controls.Add(this.checkBoxSmtpAuth);
            this.groupBoxSmtpClient.Controls.Add(this.textBoxSmtpServer);
            this.groupBoxSmtpClient.Controls.Add(this.labelSmtpServer);
            this.groupBoxSmtpClient.Controls.Add(this.numericUpDownSmtpPort);
            this.groupBoxSmtpClient.Controls.Add(this.textBoxSmtpUser);
            this.groupBoxSmtpClient.Controls.Add(this.labelSmtpPortNet);
            this.groupBoxSmtpClient.Controls.Add(this.labelSmtpUser);
            this.groupBoxSmtpClient.Controls.Add(this.labelSmtpPass);
            this.groupBoxSmtpClient.Controls.Add(this.textBoxSmtpPass);
            this.groupBoxSmtpClient.Location = new System.Drawing.Point(6, 6);
            this.groupBoxSmtpClient.Name = "groupBoxSmtpClient";
            this.groupBoxSmtpClient.Size = new System.Drawing.Size(470, 280);
            this.groupBoxSmtpClient.TabIndex = 185;
            this.groupBoxSmtpClient.TabStop = false;
            this.groupBoxSmtpClient.Text = "SMTP Client";
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // CloudSmtpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSmtpClient);
            this.Name = "CloudSmtpControl";
            this.Size = new System.Drawing.Size(482, 289);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).EndInit();
            this.groupBoxSmtpClient.ResumeLayout(false);
            this.groupBoxSmtpClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textBoxSmtpSender;
        private System.Windows.Forms.Label labelSmtpSender;
        private System.Windows.Forms.CheckBox checkBoxSmtpSSL;
        private System.Windows.Forms.CheckBox checkBoxSmtpAuth;
        private System.Windows.Forms.Label labelSmtpServer;
        private System.Windows.Forms.TextBox textBoxSmtpUser;
        private System.Windows.Forms.Label labelSmtpUser;
        private System.Windows.Forms.TextBox textBoxSmtpPass;
        private System.Windows.Forms.Label labelSmtpPass;
        private System.Windows.Forms.Label labelSmtpPortNet;
        private System.Windows.Forms.NumericUpDown numericUpDownSmtpPort;
        private System.Windows.Forms.TextBox textBoxSmtpServer;
        private System.Windows.Forms.GroupBox groupBoxSmtpClient;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
    }
}
