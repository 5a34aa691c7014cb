namespace BraroVan.Easy.Tabs
{
	partial class channel
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.GroupBox groupChannel;
		private System.Windows.Forms.RadioButton radioButtonBackup;
		private System.Windows.Forms.RadioButton radioButtonGSM;
		private System.Windows.Forms.RadioButton radioButtonETH;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panelWrapper = new System.Windows.Forms.Panel();
			this.groupChannel = new System.Windows.Forms.GroupBox();
			this.radioButtonBackup = new System.Windows.Forms.RadioButton();
			this.radioButtonGSM = new System.Windows.Forms.RadioButton();
			this.radioButtonETH = new System.Windows.Forms.RadioButton();
			this.panelWrapper.SuspendLayout();
			this.groupChannel.SuspendLayout();
			this.SuspendLayout();
			// 
			// sectionTitle
			// 
			this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.sectionTitle.Location = new System.Drawing.Point(0, 0);
			this.sectionTitle.Name = "sectionTitle";
			this.sectionTitle.Size = new System.Drawing.Size(747, 32);
			this.sectionTitle.TabIndex = 12;
			this.sectionTitle.Text = "Preferred Channel";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.groupChannel);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(747, 507);
			this.panelWrapper.TabIndex = 13;
			// 
			// groupChannel
			// 
			this.groupChannel.Controls.Add(this.radioButtonBackup);
			this.groupChannel.Controls.Add(this.radioButtonGSM);
			this.groupChannel.Controls.Add(this.radioButtonETH);
			this.groupChannel.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupChannel.Location = new System.Drawing.Point(10, 10);
			this.groupChannel.Name = "groupChannel";
			this.groupChannel.Size = new System.Drawing.Size(727, 152);
			this.groupChannel.TabIndex = 6;
			this.groupChannel.TabStop = false;
			this.groupChannel.Text = "Preferred Transmission Channel";
			// 
			// radioButtonBackup
			// 
			this.radioButtonBackup.AutoSize = true;
			this.radioButtonBackup.Checked = true;
			this.radioButtonBackup.Location = new System.Drawing.Point(16, 111);
			this.radioButtonBackup.Name = "radioButtonBackup";
			this.radioButtonBackup.Size = new System.Drawing.Size(457, 17);
			this.radioButtonBackup.TabIndex = 193;
			this.radioButtonBackup.TabStop = true;
			this.radioButtonBackup.Text = "GSM/GPRS Backup: use eth as main communication channel, GPRS if eth is not available.";
			this.radioButtonBackup.UseVisualStyleBackColor = true;
			this.radioButtonBackup.CheckedChanged += new System.EventHandler(this.radioButtonBackup_CheckedChanged);
			// 
			// radioButtonGSM
			// 
			this.radioButtonGSM.AutoSize = true;
			this.radioButtonGSM.Location = new System.Drawing.Point(16, 67);
			this.radioButtonGSM.Name = "radioButtonGSM";
			this.radioButtonGSM.Size = new System.Drawing.Size(418, 17);
			this.radioButtonGSM.TabIndex = 192;
			this.radioButtonGSM.Text = "GSM/GPRS: use the modem interface for all communications as SMS/EMAIL/FTP.";
			this.radioButtonGSM.UseVisualStyleBackColor = true;
			this.radioButtonGSM.CheckedChanged += new System.EventHandler(this.radioButtonGSM_CheckedChanged);
			// 
			// radioButtonETH
			// 
			this.radioButtonETH.AutoSize = true;
			this.radioButtonETH.Location = new System.Drawing.Point(16, 25);
			this.radioButtonETH.Name = "radioButtonETH";
			this.radioButtonETH.Size = new System.Drawing.Size(460, 17);
			this.radioButtonETH.TabIndex = 191;
			this.radioButtonETH.Text = "Ethernet: use eth interface for all communications as EMAIL/FTP/MODBUS/WEBSERVER.";
			this.radioButtonETH.UseVisualStyleBackColor = true;
			this.radioButtonETH.CheckedChanged += new System.EventHandler(this.radioButtonETH_CheckedChanged);
			// 
			// channel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "channel";
			this.Size = new System.Drawing.Size(747, 539);
			this.panelWrapper.ResumeLayout(false);
			this.groupChannel.ResumeLayout(false);
			this.groupChannel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
