/*
 * Shows a device's connection state and memory use in a small WinForms panel. The host passes in a
 * ProjectManager through setEnv. Clicking the button asks the manager to open the device
 * connection, then calls setStatus with 1 or 0 from IsConnected. setStatus updates the labels and
 * Connected, then raises OnConnect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BraroVan.Easy.Menu
{
    public class DeviceStatus : UserControl
    {
        public event EventHandler OnConnect;
        public bool Connected { get; set; }
        public DeviceStatus()
        {
            InitializeComponent();
        }
        private void btnBarRicerca_Click(object sender, EventArgs e)

        {
            // This goes through _projectMngr, so setEnv has to run before the button is clicked or
            // a NullReferenceException follows.
            _projectMngr.OpenConnectionToDevice();
            setStatus(_projectMngr.RtuModel.Comm.IsConnected ? 1 : 0);
        }
        ProjectManager _projectMngr = null;

        /// <summary>
        /// Only 0 and 1 change the labels. Any other value leaves them as they are, yet OnConnect
        /// is still raised, with null event args.
        /// </summary>
        public void setStatus(int status)
        {
            switch (status)
            {
                case 0:
                    Connected = false;
                    labelDevice.Text = "";
                    labelStatus.Text = "Not connected";
                    labelStatus.ForeColor = Color.Red;
                    setMemory(0);
                    
                    break;
                case 1:
                    Connected = true;
                    // The device's description label has "Z-GPRS2" replaced by the configured
                    // device name.
                    labelDevice.Text = _projectMngr.RtuModel.Comm.Device.GetDescriptionLabel().Replace("Z-GPRS2", SectionsConfig.Device.Name);
                    labelStatus.Text = "Connected to:";
                    labelStatus.ForeColor = Color.Green;
                    break;
            }
            if (OnConnect != null)
                OnConnect(this, null);
            
           
        }
        public void setEnv(ProjectManager Project)
        {
            _projectMngr = Project;
        }
        public void setMemory(int used)
        {
            // The checks run in order and later ones overwrite the colour: 95 passes the 80 and 90
            // checks and ends DarkOrange, while 101 ends Red.
            if (used <= 80)
                labelMemory.ForeColor = SystemColors.ControlDarkDark;
            if (used > 80)
                labelMemory.ForeColor = Color.Goldenrod;
            if (used > 90)
                labelMemory.ForeColor = Color.DarkOrange;

            if (used > 100)
                labelMemory.ForeColor = Color.Red;
           

            labelMemory.Text = string.Format("Used {0}%",used);
        }

        #region Component Designer generated code

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceStatus));
            this.btnBarRicerca = new System.Windows.Forms.Button();
            this.labelMemory = new System.Windows.Forms.Label();
            this.labelDevice = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnBarRicerca
            // 
            this.btnBarRicerca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBarRicerca.BackColor = System.Drawing.Color.Transparent;
            this.btnBarRicerca.FlatAppearance.BorderSize = 0;
            this.btnBarRicerca.Image = ((System.Drawing.Image)(resources.GetObject("btnBarRicerca.Image")));
            this.btnBarRicerca.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBarRicerca.Location = new System.Drawing.Point(122, 4);
            this.btnBarRicerca.Name = "btnBarRicerca";
            this.btnBarRicerca.Size = new System.Drawing.Size(32, 24);
            this.btnBarRicerca.TabIndex = 6;
            this.btnBarRicerca.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBarRicerca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBarRicerca.UseVisualStyleBackColor = false;
            this.btnBarRicerca.Click += new System.EventHandler(this.btnBarRicerca_Click);
            // 
            // labelMemory
            // 
            this.labelMemory.BackColor = System.Drawing.Color.Transparent;
            this.labelMemory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelMemory.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelMemory.Location = new System.Drawing.Point(0, 52);
            this.labelMemory.Name = "labelMemory";
            this.labelMemory.Size = new System.Drawing.Size(159, 16);
            this.labelMemory.TabIndex = 13;
            this.labelMemory.Text = "Memory used 0%";
            this.labelMemory.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(7, 30);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(74, 13);
            this.labelDevice.TabIndex = 14;
            this.labelDevice.Text = "Device Status";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(7, 10);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(79, 13);
            this.labelStatus.TabIndex = 15;
            this.labelStatus.Text = "Not Connected";
            // 
            // DeviceStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelDevice);
            this.Controls.Add(this.labelMemory);
            this.Controls.Add(this.btnBarRicerca);
            this.Name = "DeviceStatus";
            this.Size = new System.Drawing.Size(159, 68);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnBarRicerca;
        private System.Windows.Forms.Label labelMemory;
        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.Label labelStatus;

        #endregion
    }
}
