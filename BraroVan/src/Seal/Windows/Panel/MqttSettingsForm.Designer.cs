using System;
namespace Seal.Windows.Panel
{
    partial class MqttSettingsForm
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MqttSettingsForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.labelMqttPRetryTimeoutUnit = new System.Windows.Forms.Label();
            this.labelMqttRetryTimeout = new System.Windows.Forms.Label();
            this.numericUpDownMqttRetryTimeout = new System.Windows.Forms.NumericUpDown();
            this.checkBoxMqttJson = new System.Windows.Forms.CheckBox();
            this.labelClientID = new System.Windows.Forms.Label();
            this.checkBoxMqttGetSet = new System.Windows.Forms.CheckBox();
            this.labelPreviewClientID = new System.Windows.Forms.Label();
            this.checkBoxMqttICCID = new System.Windows.Forms.CheckBox();
            this.checkBoxMqttLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxMqttAPP = new System.Windows.Forms.CheckBox();
            this.checkBoxMqttRTU = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelPUB = new System.Windows.Forms.Label();
            this.labelSUB = new System.Windows.Forms.Label();
            this.labelPreviewAppSetTopic = new System.Windows.Forms.Label();
            this.labelPreviewAppGetTopic = new System.Windows.Forms.Label();
            this.labelMqttSetPath = new System.Windows.Forms.Label();
            this.textBoxMqttSetPath = new System.Windows.Forms.TextBox();
            this.labelMqttGetPath = new System.Windows.Forms.Label();
            this.textBoxMqttGetPath = new System.Windows.Forms.TextBox();
            this.checkBoxMqttMACID = new System.Windows.Forms.CheckBox();
            this.checkBoxMqttIMEI = new System.Windows.Forms.CheckBox();
            this.labelPreviewDevSetTopic = new System.Windows.Forms.Label();
            this.labelPreviewDevGetTopic = new System.Windows.Forms.Label();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxDeviceNamespace = new System.Windows.Forms.GroupBox();
            this.groupBoxApplicationNamespace = new System.Windows.Forms.GroupBox();
            this.groupBoxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttRetryTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.groupBoxDeviceNamespace.SuspendLayout();
            this.groupBoxApplicationNamespace.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 288);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(675, 288);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 183;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(569, 288);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 182;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGeneral.Controls.Add(this.labelMqttPRetryTimeoutUnit);
            this.groupBoxGeneral.Controls.Add(this.labelMqttRetryTimeout);
            this.groupBoxGeneral.Controls.Add(this.numericUpDownMqttRetryTimeout);
            this.groupBoxGeneral.Controls.Add(this.checkBoxMqttJson);
            this.groupBoxGeneral.Controls.Add(this.labelClientID);
            this.groupBoxGeneral.Controls.Add(this.checkBoxMqttGetSet);
            this.groupBoxGeneral.Controls.Add(this.labelPreviewClientID);
            this.groupBoxGeneral.Controls.Add(this.checkBoxMqttICCID);
            this.groupBoxGeneral.Controls.Add(this.checkBoxMqttLabel);
            this.groupBoxGeneral.Controls.Add(this.checkBoxMqttAPP);
            this.groupBoxGeneral.Location = new System.Drawing.Point(12, 12);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(763, 131);
            this.groupBoxGeneral.TabIndex = 241;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "General Options";
            // 
            // labelMqttPRetryTimeoutUnit
            // 
            this.labelMqttPRetryTimeoutUnit.AutoSize = true;
            this.labelMqttPRetryTimeoutUnit.Location = new System.Drawing.Point(407, 100);
            this.labelMqttPRetryTimeoutUnit.Name = "labelMqttPRetryTimeoutUnit";
            this.labelMqttPRetryTimeoutUnit.Size = new System.Drawing.Size(49, 13);
            this.labelMqttPRetryTimeoutUnit.TabIndex = 289;
            this.labelMqttPRetryTimeoutUnit.Text = "Seconds";
            // 
            // labelMqttRetryTimeout
            // 
            this.labelMqttRetryTimeout.AutoSize = true;
            this.labelMqttRetryTimeout.Location = new System.Drawing.Point(27, 100);
            this.labelMqttRetryTimeout.Name = "labelMqttRetryTimeout";
            this.labelMqttRetryTimeout.Size = new System.Drawing.Size(243, 13);
            this.labelMqttRetryTimeout.TabIndex = 288;
            this.labelMqttRetryTimeout.Text = "Optional Redeliver Timeout (min 30s, 0 = disabled)";
            // 
            // numericUpDownMqttRetryTimeout
            // 
            this.numericUpDownMqttRetryTimeout.Cursor = System.Windows.Forms.Cursors.Default;
            this.numericUpDownMqttRetryTimeout.DecimalPlaces = 1;
            this.numericUpDownMqttRetryTimeout.Location = new System.Drawing.Point(332, 98);
            this.numericUpDownMqttRetryTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.numericUpDownMqttRetryTimeout.Name = "numericUpDownMqttRetryTimeout";
            this.numericUpDownMqttRetryTimeout.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownMqttRetryTimeout.TabIndex = 287;
            // 
            // checkBoxMqttJson
            // 
            this.checkBoxMqttJson.AutoSize = true;
            this.checkBoxMqttJson.Location = new System.Drawing.Point(332, 70);
            this.checkBoxMqttJson.Name = "checkBoxMqttJson";
            this.checkBoxMqttJson.Size = new System.Drawing.Size(95, 17);
            this.checkBoxMqttJson.TabIndex = 272;
            this.checkBoxMqttJson.Text = "JSON Payload";
            this.checkBoxMqttJson.UseVisualStyleBackColor = false;
            // 
            // labelClientID
            // 
            this.labelClientID.AutoSize = true;
            this.labelClientID.Location = new System.Drawing.Point(8, 21);
            this.labelClientID.Name = "labelClientID";
            this.labelClientID.Size = new System.Drawing.Size(47, 13);
            this.labelClientID.TabIndex = 280;
            this.labelClientID.Text = "Client ID";
            // 
            // checkBoxMqttGetSet
            // 
            this.checkBoxMqttGetSet.AutoSize = true;
            this.checkBoxMqttGetSet.Location = new System.Drawing.Point(30, 70);
            this.checkBoxMqttGetSet.Name = "checkBoxMqttGetSet";
            this.checkBoxMqttGetSet.Size = new System.Drawing.Size(194, 17);
            this.checkBoxMqttGetSet.TabIndex = 263;
            this.checkBoxMqttGetSet.Text = "Append /get or /set suffix to TOPIC";
            this.checkBoxMqttGetSet.UseVisualStyleBackColor = true;
            this.checkBoxMqttGetSet.CheckedChanged += new System.EventHandler(this.checkBoxMqttTopic_CheckedChanged);
            // 
            // labelPreviewClientID
            // 
            this.labelPreviewClientID.AutoSize = true;
            this.labelPreviewClientID.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelPreviewClientID.Location = new System.Drawing.Point(73, 21);
            this.labelPreviewClientID.Name = "labelPreviewClientID";
            this.labelPreviewClientID.Size = new System.Drawing.Size(60, 13);
            this.labelPreviewClientID.TabIndex = 279;
            this.labelPreviewClientID.Text = "DISABLED";
            this.labelPreviewClientID.UseMnemonic = false;
            // 
            // checkBoxMqttICCID
            // 
            this.checkBoxMqttICCID.AutoSize = true;
            this.checkBoxMqttICCID.Enabled = false;
            this.checkBoxMqttICCID.Location = new System.Drawing.Point(578, 47);
            this.checkBoxMqttICCID.Name = "checkBoxMqttICCID";
            this.checkBoxMqttICCID.Size = new System.Drawing.Size(163, 17);
            this.checkBoxMqttICCID.TabIndex = 265;
            this.checkBoxMqttICCID.Text = "Append SIM ICCID to TOPIC";
            this.checkBoxMqttICCID.UseVisualStyleBackColor = true;
            this.checkBoxMqttICCID.Visible = false;
            this.checkBoxMqttICCID.CheckedChanged += new System.EventHandler(this.checkBoxMqttICCID_CheckedChanged);
            // 
            // checkBoxMqttLabel
            // 
            this.checkBoxMqttLabel.AutoSize = true;
            this.checkBoxMqttLabel.Location = new System.Drawing.Point(332, 47);
            this.checkBoxMqttLabel.Name = "checkBoxMqttLabel";
            this.checkBoxMqttLabel.Size = new System.Drawing.Size(125, 17);
            this.checkBoxMqttLabel.TabIndex = 262;
            this.checkBoxMqttLabel.Text = "Use Labels in TOPIC";
            this.checkBoxMqttLabel.UseVisualStyleBackColor = true;
            this.checkBoxMqttLabel.CheckedChanged += new System.EventHandler(this.checkBoxMqttTopic_CheckedChanged);
            // 
            // checkBoxMqttAPP
            // 
            this.checkBoxMqttAPP.AutoSize = true;
            this.checkBoxMqttAPP.Location = new System.Drawing.Point(30, 47);
            this.checkBoxMqttAPP.Name = "checkBoxMqttAPP";
            this.checkBoxMqttAPP.Size = new System.Drawing.Size(212, 17);
            this.checkBoxMqttAPP.TabIndex = 267;
            this.checkBoxMqttAPP.Text = "Append APP Name Prefix to all TOPICs";
            this.checkBoxMqttAPP.UseVisualStyleBackColor = true;
            this.checkBoxMqttAPP.CheckedChanged += new System.EventHandler(this.checkBoxMqttTopic_CheckedChanged);
            // 
            // checkBoxMqttRTU
            // 
            this.checkBoxMqttRTU.AutoSize = true;
            this.checkBoxMqttRTU.Location = new System.Drawing.Point(30, 71);
            this.checkBoxMqttRTU.Name = "checkBoxMqttRTU";
            this.checkBoxMqttRTU.Size = new System.Drawing.Size(196, 17);
            this.checkBoxMqttRTU.TabIndex = 278;
            this.checkBoxMqttRTU.Text = "Append RTU Name Prefix to TOPIC";
            this.checkBoxMqttRTU.UseVisualStyleBackColor = true;
            this.checkBoxMqttRTU.CheckedChanged += new System.EventHandler(this.checkBoxMqttRTU_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 277;
            this.label1.Text = "PUB Topic";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 276;
            this.label2.Text = "SUB Topic";
            // 
            // labelPUB
            // 
            this.labelPUB.AutoSize = true;
            this.labelPUB.Location = new System.Drawing.Point(6, 39);
            this.labelPUB.Name = "labelPUB";
            this.labelPUB.Size = new System.Drawing.Size(59, 13);
            this.labelPUB.TabIndex = 275;
            this.labelPUB.Text = "PUB Topic";
            // 
            // labelSUB
            // 
            this.labelSUB.AutoSize = true;
            this.labelSUB.Location = new System.Drawing.Point(6, 21);
            this.labelSUB.Name = "labelSUB";
            this.labelSUB.Size = new System.Drawing.Size(59, 13);
            this.labelSUB.TabIndex = 274;
            this.labelSUB.Text = "SUB Topic";
            // 
            // labelPreviewAppSetTopic
            // 
            this.labelPreviewAppSetTopic.AutoSize = true;
            this.labelPreviewAppSetTopic.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelPreviewAppSetTopic.Location = new System.Drawing.Point(71, 39);
            this.labelPreviewAppSetTopic.Name = "labelPreviewAppSetTopic";
            this.labelPreviewAppSetTopic.Size = new System.Drawing.Size(60, 13);
            this.labelPreviewAppSetTopic.TabIndex = 273;
            this.labelPreviewAppSetTopic.Text = "DISABLED";
            this.labelPreviewAppSetTopic.UseMnemonic = false;
            // 
            // labelPreviewAppGetTopic
            // 
            this.labelPreviewAppGetTopic.AutoSize = true;
            this.labelPreviewAppGetTopic.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelPreviewAppGetTopic.Location = new System.Drawing.Point(71, 21);
            this.labelPreviewAppGetTopic.Name = "labelPreviewAppGetTopic";
            this.labelPreviewAppGetTopic.Size = new System.Drawing.Size(60, 13);
            this.labelPreviewAppGetTopic.TabIndex = 272;
            this.labelPreviewAppGetTopic.Text = "DISABLED";
            this.labelPreviewAppGetTopic.UseMnemonic = false;
            // 
            // labelMqttSetPath
            // 
            this.labelMqttSetPath.AutoSize = true;
            this.labelMqttSetPath.Location = new System.Drawing.Point(7, 97);
            this.labelMqttSetPath.Name = "labelMqttSetPath";
            this.labelMqttSetPath.Size = new System.Drawing.Size(113, 13);
            this.labelMqttSetPath.TabIndex = 270;
            this.labelMqttSetPath.Text = "SET Application Topic";
            // 
            // textBoxMqttSetPath
            // 
            this.textBoxMqttSetPath.Location = new System.Drawing.Point(138, 94);
            this.textBoxMqttSetPath.MaxLength = 47;
            this.textBoxMqttSetPath.Name = "textBoxMqttSetPath";
            this.textBoxMqttSetPath.Size = new System.Drawing.Size(218, 20);
            this.textBoxMqttSetPath.TabIndex = 271;
            this.textBoxMqttSetPath.Leave += new System.EventHandler(this.checkBoxMqttTopic_CheckedChanged);
            // 
            // labelMqttGetPath
            // 
            this.labelMqttGetPath.AutoSize = true;
            this.labelMqttGetPath.Location = new System.Drawing.Point(6, 71);
            this.labelMqttGetPath.Name = "labelMqttGetPath";
            this.labelMqttGetPath.Size = new System.Drawing.Size(114, 13);
            this.labelMqttGetPath.TabIndex = 268;
            this.labelMqttGetPath.Text = "GET Application Topic";
            // 
            // textBoxMqttGetPath
            // 
            this.textBoxMqttGetPath.Location = new System.Drawing.Point(138, 68);
            this.textBoxMqttGetPath.MaxLength = 47;
            this.textBoxMqttGetPath.Name = "textBoxMqttGetPath";
            this.textBoxMqttGetPath.Size = new System.Drawing.Size(218, 20);
            this.textBoxMqttGetPath.TabIndex = 269;
            this.textBoxMqttGetPath.Leave += new System.EventHandler(this.checkBoxMqttTopic_CheckedChanged);
            // 
            // checkBoxMqttMACID
            // 
            this.checkBoxMqttMACID.AutoSize = true;
            this.checkBoxMqttMACID.Location = new System.Drawing.Point(30, 94);
            this.checkBoxMqttMACID.Name = "checkBoxMqttMACID";
            this.checkBoxMqttMACID.Size = new System.Drawing.Size(147, 17);
            this.checkBoxMqttMACID.TabIndex = 266;
            this.checkBoxMqttMACID.Text = "Append MACID to TOPIC";
            this.checkBoxMqttMACID.UseVisualStyleBackColor = true;
            this.checkBoxMqttMACID.CheckedChanged += new System.EventHandler(this.checkBoxMqttMACID_CheckedChanged);
            // 
            // checkBoxMqttIMEI
            // 
            this.checkBoxMqttIMEI.AutoSize = true;
            this.checkBoxMqttIMEI.Location = new System.Drawing.Point(183, 94);
            this.checkBoxMqttIMEI.Name = "checkBoxMqttIMEI";
            this.checkBoxMqttIMEI.Size = new System.Drawing.Size(173, 17);
            this.checkBoxMqttIMEI.TabIndex = 264;
            this.checkBoxMqttIMEI.Text = "Append Modem IMEI to TOPIC";
            this.checkBoxMqttIMEI.UseVisualStyleBackColor = true;
            this.checkBoxMqttIMEI.CheckedChanged += new System.EventHandler(this.checkBoxMqttIMEI_CheckedChanged);
            // 
            // labelPreviewDevSetTopic
            // 
            this.labelPreviewDevSetTopic.AutoSize = true;
            this.labelPreviewDevSetTopic.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelPreviewDevSetTopic.Location = new System.Drawing.Point(71, 39);
            this.labelPreviewDevSetTopic.Name = "labelPreviewDevSetTopic";
            this.labelPreviewDevSetTopic.Size = new System.Drawing.Size(60, 13);
            this.labelPreviewDevSetTopic.TabIndex = 212;
            this.labelPreviewDevSetTopic.Text = "DISABLED";
            this.labelPreviewDevSetTopic.UseMnemonic = false;
            // 
            // labelPreviewDevGetTopic
            // 
            this.labelPreviewDevGetTopic.AutoSize = true;
            this.labelPreviewDevGetTopic.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelPreviewDevGetTopic.Location = new System.Drawing.Point(71, 21);
            this.labelPreviewDevGetTopic.Name = "labelPreviewDevGetTopic";
            this.labelPreviewDevGetTopic.Size = new System.Drawing.Size(60, 13);
            this.labelPreviewDevGetTopic.TabIndex = 207;
            this.labelPreviewDevGetTopic.Text = "DISABLED";
            this.labelPreviewDevGetTopic.UseMnemonic = false;
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // groupBoxDeviceNamespace
            // 
            this.groupBoxDeviceNamespace.Controls.Add(this.labelPreviewDevGetTopic);
            this.groupBoxDeviceNamespace.Controls.Add(this.checkBoxMqttRTU);
            this.groupBoxDeviceNamespace.Controls.Add(this.checkBoxMqttMACID);
            this.groupBoxDeviceNamespace.Controls.Add(this.labelPreviewDevSetTopic);
            this.groupBoxDeviceNamespace.Controls.Add(this.labelSUB);
            this.groupBoxDeviceNamespace.Controls.Add(this.checkBoxMqttIMEI);
            this.groupBoxDeviceNamespace.Controls.Add(this.labelPUB);
            this.groupBoxDeviceNamespace.Location = new System.Drawing.Point(397, 149);
            this.groupBoxDeviceNamespace.Name = "groupBoxDeviceNamespace";
            this.groupBoxDeviceNamespace.Size = new System.Drawing.Size(378, 133);
            this.groupBoxDeviceNamespace.TabIndex = 283;
            this.groupBoxDeviceNamespace.TabStop = false;
            this.groupBoxDeviceNamespace.Text = "Device Namespace Topic";
            // 
            // groupBoxApplicationNamespace
            // 
            this.groupBoxApplicationNamespace.Controls.Add(this.label2);
            this.groupBoxApplicationNamespace.Controls.Add(this.labelPreviewAppGetTopic);
            this.groupBoxApplicationNamespace.Controls.Add(this.labelPreviewAppSetTopic);
            this.groupBoxApplicationNamespace.Controls.Add(this.labelMqttSetPath);
            this.groupBoxApplicationNamespace.Controls.Add(this.label1);
            this.groupBoxApplicationNamespace.Controls.Add(this.textBoxMqttSetPath);
            this.groupBoxApplicationNamespace.Controls.Add(this.labelMqttGetPath);
            this.groupBoxApplicationNamespace.Controls.Add(this.textBoxMqttGetPath);
            this.groupBoxApplicationNamespace.Location = new System.Drawing.Point(13, 149);
            this.groupBoxApplicationNamespace.Name = "groupBoxApplicationNamespace";
            this.groupBoxApplicationNamespace.Size = new System.Drawing.Size(378, 133);
            this.groupBoxApplicationNamespace.TabIndex = 284;
            this.groupBoxApplicationNamespace.TabStop = false;
            this.groupBoxApplicationNamespace.Text = "Application Namespace Topic";
            // 
            // MqttSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 323);
            this.Controls.Add(this.groupBoxDeviceNamespace);
            this.Controls.Add(this.groupBoxApplicationNamespace);
            this.Controls.Add(this.groupBoxGeneral);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MqttSettingsForm";
            this.Text = "MQTT Custom Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CloudSettingsForm_FormClosed);
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMqttRetryTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.groupBoxDeviceNamespace.ResumeLayout(false);
            this.groupBoxDeviceNamespace.PerformLayout();
            this.groupBoxApplicationNamespace.ResumeLayout(false);
            this.groupBoxApplicationNamespace.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxGeneral;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.CheckBox checkBoxMqttAPP;
        private System.Windows.Forms.CheckBox checkBoxMqttMACID;
        private System.Windows.Forms.CheckBox checkBoxMqttICCID;
        private System.Windows.Forms.CheckBox checkBoxMqttIMEI;
        private System.Windows.Forms.CheckBox checkBoxMqttGetSet;
        private System.Windows.Forms.CheckBox checkBoxMqttLabel;
        private System.Windows.Forms.Label labelPreviewDevSetTopic;
        private System.Windows.Forms.Label labelPreviewDevGetTopic;
        private System.Windows.Forms.Label labelMqttSetPath;
        private System.Windows.Forms.TextBox textBoxMqttSetPath;
        private System.Windows.Forms.Label labelMqttGetPath;
        private System.Windows.Forms.TextBox textBoxMqttGetPath;
        private System.Windows.Forms.CheckBox checkBoxMqttJson;
        private System.Windows.Forms.Label labelPreviewAppSetTopic;
        private System.Windows.Forms.Label labelPreviewAppGetTopic;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelPUB;
        private System.Windows.Forms.Label labelSUB;
        private System.Windows.Forms.CheckBox checkBoxMqttRTU;
        private System.Windows.Forms.Label labelClientID;
        private System.Windows.Forms.Label labelPreviewClientID;
        private System.Windows.Forms.GroupBox groupBoxDeviceNamespace;
        private System.Windows.Forms.GroupBox groupBoxApplicationNamespace;
        private System.Windows.Forms.Label labelMqttPRetryTimeoutUnit;
        private System.Windows.Forms.Label labelMqttRetryTimeout;
        private System.Windows.Forms.NumericUpDown numericUpDownMqttRetryTimeout;
    }
}
