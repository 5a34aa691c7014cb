namespace BraroVan.Panels
{
    partial class ConnectionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionForm));
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelConnection = new System.Windows.Forms.Label();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.labelAutoSearch = new System.Windows.Forms.Label();
            this.groupBoxConnection = new System.Windows.Forms.GroupBox();
            this.buttonRefreshCom = new System.Windows.Forms.Button();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.buttonFWUpdate = new System.Windows.Forms.Button();
            this.labelDeviceAppIDDesc = new System.Windows.Forms.Label();
            this.labelDeviceMACDesc = new System.Windows.Forms.Label();
            this.labelDeviceIMEIDesc = new System.Windows.Forms.Label();
            this.labelFWVersionDesc = new System.Windows.Forms.Label();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.labelDeviceAppID = new System.Windows.Forms.Label();
            this.labelDeviceMAC = new System.Windows.Forms.Label();
            this.labelFWVersion = new System.Windows.Forms.Label();
            this.labelDeviceIMEI = new System.Windows.Forms.Label();
            this.buttonRefreshRTU = new System.Windows.Forms.Button();
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelUpdatedFW = new System.Windows.Forms.Label();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.labelDeviceRemoreFWUpdate = new System.Windows.Forms.Label();
            this.labelDeviceRemoteUpdate = new System.Windows.Forms.Label();
            this.groupBoxConnection.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(132, 30);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPort.TabIndex = 0;
            // 
            // labelConnection
            // 
            this.labelConnection.AutoSize = true;
            this.labelConnection.Location = new System.Drawing.Point(7, 33);
            this.labelConnection.Name = "labelConnection";
            this.labelConnection.Size = new System.Drawing.Size(82, 13);
            this.labelConnection.TabIndex = 13;
            this.labelConnection.Text = "Connection port";
            // 
            // buttonConnect
            // 
            this.buttonConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConnect.Location = new System.Drawing.Point(104, 330);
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
            this.buttonCancel.Location = new System.Drawing.Point(210, 330);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 138;
            this.buttonCancel.Text = "CLOSE";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.AutoSize = true;
            this.checkBoxAuto.Checked = true;
            this.checkBoxAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAuto.Location = new System.Drawing.Point(132, 73);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAuto.TabIndex = 139;
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // labelAutoSearch
            // 
            this.labelAutoSearch.AutoSize = true;
            this.labelAutoSearch.Location = new System.Drawing.Point(7, 74);
            this.labelAutoSearch.Name = "labelAutoSearch";
            this.labelAutoSearch.Size = new System.Drawing.Size(118, 13);
            this.labelAutoSearch.TabIndex = 140;
            this.labelAutoSearch.Text = "Automatic COM Search";
            // 
            // groupBoxConnection
            // 
            this.groupBoxConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxConnection.Controls.Add(this.buttonRefreshCom);
            this.groupBoxConnection.Controls.Add(this.comboBoxPort);
            this.groupBoxConnection.Controls.Add(this.labelAutoSearch);
            this.groupBoxConnection.Controls.Add(this.labelConnection);
            this.groupBoxConnection.Controls.Add(this.checkBoxAuto);
            this.groupBoxConnection.Location = new System.Drawing.Point(12, 12);
            this.groupBoxConnection.Name = "groupBoxConnection";
            this.groupBoxConnection.Size = new System.Drawing.Size(298, 100);
            this.groupBoxConnection.TabIndex = 141;
            this.groupBoxConnection.TabStop = false;
            this.groupBoxConnection.Text = "Connection";
            // 
            // buttonRefreshCom
            // 
            this.buttonRefreshCom.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefreshCom.Image")));
            this.buttonRefreshCom.Location = new System.Drawing.Point(259, 30);
            this.buttonRefreshCom.Name = "buttonRefreshCom";
            this.buttonRefreshCom.Size = new System.Drawing.Size(32, 23);
            this.buttonRefreshCom.TabIndex = 141;
            this.buttonRefreshCom.UseVisualStyleBackColor = true;
            this.buttonRefreshCom.Click += new System.EventHandler(this.buttonRefreshCom_Click);
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStatus.Controls.Add(this.labelDeviceRemoteUpdate);
            this.groupBoxStatus.Controls.Add(this.labelDeviceRemoreFWUpdate);
            this.groupBoxStatus.Controls.Add(this.buttonFWUpdate);
            this.groupBoxStatus.Controls.Add(this.labelDeviceAppIDDesc);
            this.groupBoxStatus.Controls.Add(this.labelDeviceMACDesc);
            this.groupBoxStatus.Controls.Add(this.labelDeviceIMEIDesc);
            this.groupBoxStatus.Controls.Add(this.labelFWVersionDesc);
            this.groupBoxStatus.Controls.Add(this.buttonCopy);
            this.groupBoxStatus.Controls.Add(this.labelDeviceAppID);
            this.groupBoxStatus.Controls.Add(this.labelDeviceMAC);
            this.groupBoxStatus.Controls.Add(this.labelFWVersion);
            this.groupBoxStatus.Controls.Add(this.labelDeviceIMEI);
            this.groupBoxStatus.Controls.Add(this.buttonRefreshRTU);
            this.groupBoxStatus.Controls.Add(this.pictureBoxStatus);
            this.groupBoxStatus.Controls.Add(this.labelStatus);
            this.groupBoxStatus.Controls.Add(this.labelUpdatedFW);
            this.groupBoxStatus.Location = new System.Drawing.Point(12, 118);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(298, 206);
            this.groupBoxStatus.TabIndex = 142;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "RTU Info";
            // 
            // buttonFWUpdate
            // 
            this.buttonFWUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFWUpdate.Image = ((System.Drawing.Image)(resources.GetObject("buttonFWUpdate.Image")));
            this.buttonFWUpdate.Location = new System.Drawing.Point(259, 174);
            this.buttonFWUpdate.Name = "buttonFWUpdate";
            this.buttonFWUpdate.Size = new System.Drawing.Size(27, 23);
            this.buttonFWUpdate.TabIndex = 197;
            this.buttonFWUpdate.UseVisualStyleBackColor = true;
            this.buttonFWUpdate.Visible = false;
            this.buttonFWUpdate.Click += new System.EventHandler(this.buttonFWUpdate_Click);
            // 
            // labelDeviceAppIDDesc
            // 
            this.labelDeviceAppIDDesc.AutoSize = true;
            this.labelDeviceAppIDDesc.Location = new System.Drawing.Point(19, 122);
            this.labelDeviceAppIDDesc.Name = "labelDeviceAppIDDesc";
            this.labelDeviceAppIDDesc.Size = new System.Drawing.Size(42, 13);
            this.labelDeviceAppIDDesc.TabIndex = 195;
            this.labelDeviceAppIDDesc.Text = "APP ID";
            this.labelDeviceAppIDDesc.Visible = false;
            // 
            // labelDeviceMACDesc
            // 
            this.labelDeviceMACDesc.AutoSize = true;
            this.labelDeviceMACDesc.Location = new System.Drawing.Point(19, 98);
            this.labelDeviceMACDesc.Name = "labelDeviceMACDesc";
            this.labelDeviceMACDesc.Size = new System.Drawing.Size(30, 13);
            this.labelDeviceMACDesc.TabIndex = 194;
            this.labelDeviceMACDesc.Text = "MAC";
            this.labelDeviceMACDesc.Visible = false;
            // 
            // labelDeviceIMEIDesc
            // 
            this.labelDeviceIMEIDesc.AutoSize = true;
            this.labelDeviceIMEIDesc.Location = new System.Drawing.Point(19, 74);
            this.labelDeviceIMEIDesc.Name = "labelDeviceIMEIDesc";
            this.labelDeviceIMEIDesc.Size = new System.Drawing.Size(29, 13);
            this.labelDeviceIMEIDesc.TabIndex = 193;
            this.labelDeviceIMEIDesc.Text = "IMEI";
            this.labelDeviceIMEIDesc.Visible = false;
            // 
            // labelFWVersionDesc
            // 
            this.labelFWVersionDesc.AutoSize = true;
            this.labelFWVersionDesc.Location = new System.Drawing.Point(19, 50);
            this.labelFWVersionDesc.Name = "labelFWVersionDesc";
            this.labelFWVersionDesc.Size = new System.Drawing.Size(41, 13);
            this.labelFWVersionDesc.TabIndex = 192;
            this.labelFWVersionDesc.Text = "Device";
            this.labelFWVersionDesc.Visible = false;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopy.Image")));
            this.buttonCopy.Location = new System.Drawing.Point(226, 22);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(27, 23);
            this.buttonCopy.TabIndex = 191;
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Visible = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // labelDeviceAppID
            // 
            this.labelDeviceAppID.AutoSize = true;
            this.labelDeviceAppID.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceAppID.Location = new System.Drawing.Point(74, 122);
            this.labelDeviceAppID.Name = "labelDeviceAppID";
            this.labelDeviceAppID.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceAppID.TabIndex = 147;
            this.labelDeviceAppID.Text = "UNDEF";
            this.labelDeviceAppID.Visible = false;
            // 
            // labelDeviceMAC
            // 
            this.labelDeviceMAC.AutoSize = true;
            this.labelDeviceMAC.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceMAC.Location = new System.Drawing.Point(74, 98);
            this.labelDeviceMAC.Name = "labelDeviceMAC";
            this.labelDeviceMAC.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceMAC.TabIndex = 146;
            this.labelDeviceMAC.Text = "UNDEF";
            this.labelDeviceMAC.Visible = false;
            // 
            // labelFWVersion
            // 
            this.labelFWVersion.AutoSize = true;
            this.labelFWVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelFWVersion.Location = new System.Drawing.Point(74, 50);
            this.labelFWVersion.Name = "labelFWVersion";
            this.labelFWVersion.Size = new System.Drawing.Size(44, 13);
            this.labelFWVersion.TabIndex = 145;
            this.labelFWVersion.Text = "UNDEF";
            this.labelFWVersion.Visible = false;
            // 
            // labelDeviceIMEI
            // 
            this.labelDeviceIMEI.AutoSize = true;
            this.labelDeviceIMEI.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceIMEI.Location = new System.Drawing.Point(74, 74);
            this.labelDeviceIMEI.Name = "labelDeviceIMEI";
            this.labelDeviceIMEI.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceIMEI.TabIndex = 144;
            this.labelDeviceIMEI.Text = "UNDEF";
            this.labelDeviceIMEI.Visible = false;
            // 
            // buttonRefreshRTU
            // 
            this.buttonRefreshRTU.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefreshRTU.Image")));
            this.buttonRefreshRTU.Location = new System.Drawing.Point(259, 22);
            this.buttonRefreshRTU.Name = "buttonRefreshRTU";
            this.buttonRefreshRTU.Size = new System.Drawing.Size(32, 23);
            this.buttonRefreshRTU.TabIndex = 142;
            this.buttonRefreshRTU.UseVisualStyleBackColor = true;
            this.buttonRefreshRTU.Visible = false;
            this.buttonRefreshRTU.Click += new System.EventHandler(this.buttonRefreshRTU_Click);
            // 
            // pictureBoxStatus
            // 
            this.pictureBoxStatus.Location = new System.Drawing.Point(22, 25);
            this.pictureBoxStatus.Name = "pictureBoxStatus";
            this.pictureBoxStatus.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStatus.TabIndex = 142;
            this.pictureBoxStatus.TabStop = false;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(39, 27);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(79, 13);
            this.labelStatus.TabIndex = 141;
            this.labelStatus.Text = "Not Connected";
            // 
            // labelUpdatedFW
            // 
            this.labelUpdatedFW.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelUpdatedFW.Image = ((System.Drawing.Image)(resources.GetObject("labelUpdatedFW.Image")));
            this.labelUpdatedFW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelUpdatedFW.Location = new System.Drawing.Point(11, 171);
            this.labelUpdatedFW.Name = "labelUpdatedFW";
            this.labelUpdatedFW.Size = new System.Drawing.Size(281, 28);
            this.labelUpdatedFW.TabIndex = 196;
            this.labelUpdatedFW.Text = "WARNING: This Firmware is not up to date!";
            this.labelUpdatedFW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelUpdatedFW.Visible = false;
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
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 330);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 186;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // labelDeviceRemoreFWUpdate
            // 
            this.labelDeviceRemoreFWUpdate.AutoSize = true;
            this.labelDeviceRemoreFWUpdate.Location = new System.Drawing.Point(19, 145);
            this.labelDeviceRemoreFWUpdate.Name = "labelDeviceRemoreFWUpdate";
            this.labelDeviceRemoreFWUpdate.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceRemoreFWUpdate.TabIndex = 198;
            this.labelDeviceRemoreFWUpdate.Text = "Remote";
            this.labelDeviceRemoreFWUpdate.Visible = false;
            // 
            // labelDeviceRemoteUpdate
            // 
            this.labelDeviceRemoteUpdate.AutoSize = true;
            this.labelDeviceRemoteUpdate.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDeviceRemoteUpdate.Location = new System.Drawing.Point(74, 145);
            this.labelDeviceRemoteUpdate.Name = "labelDeviceRemoteUpdate";
            this.labelDeviceRemoteUpdate.Size = new System.Drawing.Size(44, 13);
            this.labelDeviceRemoteUpdate.TabIndex = 199;
            this.labelDeviceRemoteUpdate.Text = "UNDEF";
            this.labelDeviceRemoteUpdate.Visible = false;
            // 
            // ConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 361);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxConnection);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConnect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConnectionForm";
            this.Text = "USB RTU Connection";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConnectionForm_FormClosed);
            this.groupBoxConnection.ResumeLayout(false);
            this.groupBoxConnection.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label labelConnection;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxAuto;
        private System.Windows.Forms.Label labelAutoSearch;
        private System.Windows.Forms.GroupBox groupBoxConnection;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.Windows.Forms.Button buttonRefreshCom;
        private System.Windows.Forms.Button buttonRefreshRTU;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Label labelDeviceIMEI;
        private System.Windows.Forms.Label labelFWVersion;
        private System.Windows.Forms.Label labelDeviceMAC;
        private System.Windows.Forms.Label labelDeviceAppID;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Label labelDeviceAppIDDesc;
        private System.Windows.Forms.Label labelDeviceMACDesc;
        private System.Windows.Forms.Label labelDeviceIMEIDesc;
        private System.Windows.Forms.Label labelFWVersionDesc;
        private System.Windows.Forms.Label labelUpdatedFW;
        private System.Windows.Forms.Button buttonFWUpdate;
        private System.Windows.Forms.Label labelDeviceRemoteUpdate;
        private System.Windows.Forms.Label labelDeviceRemoreFWUpdate;
    }
}
