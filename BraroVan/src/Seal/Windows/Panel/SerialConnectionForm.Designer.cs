namespace Seal.Windows.Panel
{
    partial class SerialConnectionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialConnectionForm));
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelConnection = new System.Windows.Forms.Label();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.groupBoxConnection = new System.Windows.Forms.GroupBox();
            this.buttonRefreshCom = new System.Windows.Forms.Button();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.labelGsm = new System.Windows.Forms.Label();
            this.labelDeviceGsmRevision = new System.Windows.Forms.Label();
            this.labelTarget = new System.Windows.Forms.Label();
            this.labelDeviceModel = new System.Windows.Forms.Label();
            this.pictureBoxTarget = new System.Windows.Forms.PictureBox();
            this.labelAppID = new System.Windows.Forms.Label();
            this.labelMAC = new System.Windows.Forms.Label();
            this.labelIMEI = new System.Windows.Forms.Label();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.labelDeviceAppID = new System.Windows.Forms.Label();
            this.labelDeviceMAC = new System.Windows.Forms.Label();
            this.labelDeviceFW = new System.Windows.Forms.Label();
            this.labelDeviceIMEI = new System.Windows.Forms.Label();
            this.buttonRefreshRTU = new System.Windows.Forms.Button();
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.imageListTargets = new System.Windows.Forms.ImageList(this.components);
            this.buttonResetOption = new System.Windows.Forms.Button();
            this.groupBoxConnection.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(155, 30);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPort.TabIndex = 0;
            // 
            // labelConnection
            // 
            this.labelConnection.AutoSize = true;
            this.labelConnection.Location = new System.Drawing.Point(7, 33);
            this.labelConnection.Name = "labelConnection";
            this.labelConnection.Size = new System.Drawing.Size(83, 13);
            this.labelConnection.TabIndex = 13;
            this.labelConnection.Text = "Connection Port";
            // 
            // buttonConnect
            // 
            this.buttonConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConnect.Location = new System.Drawing.Point(127, 341);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(100, 23);
            this.buttonConnect.TabIndex = 137;
            this.buttonConnect.Text = "CONNECT";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(233, 341);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 138;
            this.buttonCancel.Text = "CLOSE";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAuto.AutoSize = true;
            this.checkBoxAuto.Checked = true;
            this.checkBoxAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAuto.Location = new System.Drawing.Point(155, 62);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new System.Drawing.Size(137, 17);
            this.checkBoxAuto.TabIndex = 139;
            this.checkBoxAuto.Text = "Automatic COM Search";
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // groupBoxConnection
            // 
            this.groupBoxConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxConnection.Controls.Add(this.buttonRefreshCom);
            this.groupBoxConnection.Controls.Add(this.comboBoxPort);
            this.groupBoxConnection.Controls.Add(this.labelConnection);
            this.groupBoxConnection.Controls.Add(this.checkBoxAuto);
            this.groupBoxConnection.Location = new System.Drawing.Point(12, 12);
            this.groupBoxConnection.Name = "groupBoxConnection";
            this.groupBoxConnection.Size = new System.Drawing.Size(321, 100);
            this.groupBoxConnection.TabIndex = 141;
            this.groupBoxConnection.TabStop = false;
            this.groupBoxConnection.Text = "Connection";
            // 
            // buttonRefreshCom
            // 
            this.buttonRefreshCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefreshCom.Image = global::Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonRefreshCom.Location = new System.Drawing.Point(282, 30);
            this.buttonRefreshCom.Name = "buttonRefreshCom";
            this.buttonRefreshCom.Size = new System.Drawing.Size(32, 23);
            this.buttonRefreshCom.TabIndex = 141;
            this.buttonRefreshCom.UseVisualStyleBackColor = true;
            this.buttonRefreshCom.Click += new System.EventHandler(this.buttonRefreshCom_Click);
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStatus.Controls.Add(this.buttonResetOption);
            this.groupBoxStatus.Controls.Add(this.labelGsm);
            this.groupBoxStatus.Controls.Add(this.labelDeviceGsmRevision);
            this.groupBoxStatus.Controls.Add(this.labelTarget);
            this.groupBoxStatus.Controls.Add(this.labelDeviceModel);
            this.groupBoxStatus.Controls.Add(this.pictureBoxTarget);
            this.groupBoxStatus.Controls.Add(this.labelAppID);
            this.groupBoxStatus.Controls.Add(this.labelMAC);
            this.groupBoxStatus.Controls.Add(this.labelIMEI);
            this.groupBoxStatus.Controls.Add(this.labelFirmware);
            this.groupBoxStatus.Controls.Add(this.buttonCopy);
            this.groupBoxStatus.Controls.Add(this.labelDeviceAppID);
            this.groupBoxStatus.Controls.Add(this.labelDeviceMAC);
            this.groupBoxStatus.Controls.Add(this.labelDeviceFW);
            this.groupBoxStatus.Controls.Add(this.labelDeviceIMEI);
            this.groupBoxStatus.Controls.Add(this.buttonRefreshRTU);
            this.groupBoxStatus.Controls.Add(this.pictureBoxStatus);
            this.groupBoxStatus.Controls.Add(this.labelStatus);
            this.groupBoxStatus.Location = new System.Drawing.Point(12, 118);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(321, 209);
            this.groupBoxStatus.TabIndex = 142;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "RTU Info";
            // 
            // labelGsm
            // 
            this.labelGsm.AutoSize = true;
            this.labelGsm.Location = new System.Drawing.Point(75, 186);
            this.labelGsm.Name = "labelGsm";
            this.labelGsm.Size = new System.Drawing.Size(31, 13);
            this.labelGsm.TabIndex = 200;
            this.labelGsm.Text = "GSM";
            this.labelGsm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelGsm.Visible = false;
            // 
            // labelDeviceGsmRevision
            // 
            this.labelDeviceGsmRevision.AutoSize = true;
            this.labelDeviceGsmRevision.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceGsmRevision.Location = new System.Drawing.Point(103, 186);
            this.labelDeviceGsmRevision.Name = "labelDeviceGsmRevision";
            this.labelDeviceGsmRevision.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceGsmRevision.TabIndex = 199;
            this.labelDeviceGsmRevision.Text = "UNDEF";
            this.labelDeviceGsmRevision.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDeviceGsmRevision.Visible = false;
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Location = new System.Drawing.Point(75, 66);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Size = new System.Drawing.Size(30, 13);
            this.labelTarget.TabIndex = 198;
            this.labelTarget.Text = "RTU";
            this.labelTarget.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelTarget.Visible = false;
            // 
            // labelDeviceModel
            // 
            this.labelDeviceModel.AutoSize = true;
            this.labelDeviceModel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceModel.Location = new System.Drawing.Point(103, 66);
            this.labelDeviceModel.Name = "labelDeviceModel";
            this.labelDeviceModel.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceModel.TabIndex = 197;
            this.labelDeviceModel.Text = "UNDEF";
            this.labelDeviceModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDeviceModel.Visible = false;
            // 
            // pictureBoxTarget
            // 
            this.pictureBoxTarget.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxTarget.Location = new System.Drawing.Point(6, 19);
            this.pictureBoxTarget.Name = "pictureBoxTarget";
            this.pictureBoxTarget.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxTarget.TabIndex = 196;
            this.pictureBoxTarget.TabStop = false;
            // 
            // labelAppID
            // 
            this.labelAppID.AutoSize = true;
            this.labelAppID.Location = new System.Drawing.Point(75, 114);
            this.labelAppID.Name = "labelAppID";
            this.labelAppID.Size = new System.Drawing.Size(28, 13);
            this.labelAppID.TabIndex = 195;
            this.labelAppID.Text = "APP";
            this.labelAppID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelAppID.Visible = false;
            // 
            // labelMAC
            // 
            this.labelMAC.AutoSize = true;
            this.labelMAC.Location = new System.Drawing.Point(75, 162);
            this.labelMAC.Name = "labelMAC";
            this.labelMAC.Size = new System.Drawing.Size(30, 13);
            this.labelMAC.TabIndex = 194;
            this.labelMAC.Text = "MAC";
            this.labelMAC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelMAC.Visible = false;
            // 
            // labelIMEI
            // 
            this.labelIMEI.AutoSize = true;
            this.labelIMEI.Location = new System.Drawing.Point(75, 138);
            this.labelIMEI.Name = "labelIMEI";
            this.labelIMEI.Size = new System.Drawing.Size(29, 13);
            this.labelIMEI.TabIndex = 193;
            this.labelIMEI.Text = "IMEI";
            this.labelIMEI.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelIMEI.Visible = false;
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoSize = true;
            this.labelFirmware.Location = new System.Drawing.Point(75, 90);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(24, 13);
            this.labelFirmware.TabIndex = 192;
            this.labelFirmware.Text = "FW";
            this.labelFirmware.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelFirmware.Visible = false;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Image = global::Seal.Properties.Resources.ImageButtonCut;
            this.buttonCopy.Location = new System.Drawing.Point(11, 179);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(32, 23);
            this.buttonCopy.TabIndex = 191;
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Visible = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // labelDeviceAppID
            // 
            this.labelDeviceAppID.AutoSize = true;
            this.labelDeviceAppID.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceAppID.Location = new System.Drawing.Point(103, 114);
            this.labelDeviceAppID.Name = "labelDeviceAppID";
            this.labelDeviceAppID.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceAppID.TabIndex = 147;
            this.labelDeviceAppID.Text = "UNDEF";
            this.labelDeviceAppID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDeviceAppID.Visible = false;
            // 
            // labelDeviceMAC
            // 
            this.labelDeviceMAC.AutoSize = true;
            this.labelDeviceMAC.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceMAC.Location = new System.Drawing.Point(103, 162);
            this.labelDeviceMAC.Name = "labelDeviceMAC";
            this.labelDeviceMAC.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceMAC.TabIndex = 146;
            this.labelDeviceMAC.Text = "UNDEF";
            this.labelDeviceMAC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDeviceMAC.Visible = false;
            // 
            // labelDeviceFW
            // 
            this.labelDeviceFW.AutoSize = true;
            this.labelDeviceFW.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceFW.Location = new System.Drawing.Point(103, 90);
            this.labelDeviceFW.Name = "labelDeviceFW";
            this.labelDeviceFW.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceFW.TabIndex = 145;
            this.labelDeviceFW.Text = "UNDEF";
            this.labelDeviceFW.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDeviceFW.Visible = false;
            // 
            // labelDeviceIMEI
            // 
            this.labelDeviceIMEI.AutoSize = true;
            this.labelDeviceIMEI.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceIMEI.Location = new System.Drawing.Point(103, 138);
            this.labelDeviceIMEI.Name = "labelDeviceIMEI";
            this.labelDeviceIMEI.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceIMEI.TabIndex = 144;
            this.labelDeviceIMEI.Text = "UNDEF";
            this.labelDeviceIMEI.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDeviceIMEI.Visible = false;
            // 
            // buttonRefreshRTU
            // 
            this.buttonRefreshRTU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefreshRTU.Image = global::Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonRefreshRTU.Location = new System.Drawing.Point(282, 22);
            this.buttonRefreshRTU.Name = "buttonRefreshRTU";
            this.buttonRefreshRTU.Size = new System.Drawing.Size(32, 23);
            this.buttonRefreshRTU.TabIndex = 142;
            this.buttonRefreshRTU.UseVisualStyleBackColor = true;
            this.buttonRefreshRTU.Visible = false;
            this.buttonRefreshRTU.Click += new System.EventHandler(this.buttonRefreshRTU_Click);
            // 
            // pictureBoxStatus
            // 
            this.pictureBoxStatus.Location = new System.Drawing.Point(85, 25);
            this.pictureBoxStatus.Name = "pictureBoxStatus";
            this.pictureBoxStatus.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStatus.TabIndex = 142;
            this.pictureBoxStatus.TabStop = false;
            this.pictureBoxStatus.DoubleClick += new System.EventHandler(this.pictureBoxStatus_DoubleClick);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(102, 27);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(79, 13);
            this.labelStatus.TabIndex = 141;
            this.labelStatus.Text = "Not Connected";
            // 
            // imageListStatus
            // 
            this.imageListStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 341);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 186;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // imageListTargets
            // 
            this.imageListTargets.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListTargets.ImageSize = new System.Drawing.Size(64, 64);
            this.imageListTargets.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonResetOption
            // 
            this.buttonResetOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetOption.Image = global::Seal.Properties.Resources.ImageButtonAll;
            this.buttonResetOption.Location = new System.Drawing.Point(244, 22);
            this.buttonResetOption.Name = "buttonResetOption";
            this.buttonResetOption.Size = new System.Drawing.Size(32, 23);
            this.buttonResetOption.TabIndex = 201;
            this.buttonResetOption.UseVisualStyleBackColor = true;
            this.buttonResetOption.Visible = false;
            this.buttonResetOption.Click += new System.EventHandler(this.buttonResetOption_Click);
            // 
            // SerialConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 376);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxConnection);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConnect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SerialConnectionForm";
            this.Text = "USB RTU Connection";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConnectionForm_FormClosed);
            this.groupBoxConnection.ResumeLayout(false);
            this.groupBoxConnection.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label labelConnection;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxAuto;
        private System.Windows.Forms.GroupBox groupBoxConnection;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.Windows.Forms.Button buttonRefreshCom;
        private System.Windows.Forms.Button buttonRefreshRTU;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Label labelDeviceIMEI;
        private System.Windows.Forms.Label labelDeviceFW;
        private System.Windows.Forms.Label labelDeviceMAC;
        private System.Windows.Forms.Label labelDeviceAppID;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Label labelAppID;
        private System.Windows.Forms.Label labelMAC;
        private System.Windows.Forms.Label labelIMEI;
        private System.Windows.Forms.Label labelFirmware;
        private System.Windows.Forms.PictureBox pictureBoxTarget;
        private System.Windows.Forms.ImageList imageListTargets;
        private System.Windows.Forms.Label labelTarget;
        private System.Windows.Forms.Label labelDeviceModel;
        private System.Windows.Forms.Label labelGsm;
        private System.Windows.Forms.Label labelDeviceGsmRevision;
        private System.Windows.Forms.Button buttonResetOption;
    }
}
