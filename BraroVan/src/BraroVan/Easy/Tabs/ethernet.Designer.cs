namespace BraroVan.Easy.Tabs
{
	partial class ethernet : BraroVan.Easy.Tabs.TModule, BraroVan.Easy.Tabs.IModule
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ethernet));
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panelWrapper = new System.Windows.Forms.Panel();
			this.groupETH = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.labelModbusServerAdditional = new System.Windows.Forms.Label();
			this.labelFTPServerAdditional = new System.Windows.Forms.Label();
			this.labelModbusServerEnabled = new System.Windows.Forms.Label();
			this.labelFTPServerEnabled = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.labelWEBServerAdditional = new System.Windows.Forms.Label();
			this.labelWEBServerEnabled = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.buttonEditETH = new System.Windows.Forms.Button();
			this.panelWrapper.SuspendLayout();
			this.groupETH.SuspendLayout();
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
			this.sectionTitle.Size = new System.Drawing.Size(724, 32);
			this.sectionTitle.TabIndex = 11;
			this.sectionTitle.Text = "Ethernet Services";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.groupETH);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(724, 221);
			this.panelWrapper.TabIndex = 12;
			// 
			// groupETH
			// 
			this.groupETH.Controls.Add(this.label2);
			this.groupETH.Controls.Add(this.labelModbusServerAdditional);
			this.groupETH.Controls.Add(this.labelFTPServerAdditional);
			this.groupETH.Controls.Add(this.labelModbusServerEnabled);
			this.groupETH.Controls.Add(this.labelFTPServerEnabled);
			this.groupETH.Controls.Add(this.label8);
			this.groupETH.Controls.Add(this.label7);
			this.groupETH.Controls.Add(this.labelWEBServerAdditional);
			this.groupETH.Controls.Add(this.labelWEBServerEnabled);
			this.groupETH.Controls.Add(this.label4);
			this.groupETH.Controls.Add(this.buttonEditETH);
			this.groupETH.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupETH.Location = new System.Drawing.Point(10, 10);
			this.groupETH.Name = "groupETH";
			this.groupETH.Size = new System.Drawing.Size(704, 132);
			this.groupETH.TabIndex = 6;
			this.groupETH.TabStop = false;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.OrangeRed;
			this.label2.Location = new System.Drawing.Point(570, 105);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(115, 13);
			this.label2.TabIndex = 191;
			this.label2.Text = "Available with Ethernet";
			// 
			// labelModbusServerAdditional
			// 
			this.labelModbusServerAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelModbusServerAdditional.BackColor = System.Drawing.Color.White;
			this.labelModbusServerAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelModbusServerAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelModbusServerAdditional.Location = new System.Drawing.Point(148, 67);
			this.labelModbusServerAdditional.Name = "labelModbusServerAdditional";
			this.labelModbusServerAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelModbusServerAdditional.TabIndex = 16;
			this.labelModbusServerAdditional.Text = "-";
			this.labelModbusServerAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFTPServerAdditional
			// 
			this.labelFTPServerAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelFTPServerAdditional.BackColor = System.Drawing.Color.White;
			this.labelFTPServerAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFTPServerAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelFTPServerAdditional.Location = new System.Drawing.Point(148, 42);
			this.labelFTPServerAdditional.Name = "labelFTPServerAdditional";
			this.labelFTPServerAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelFTPServerAdditional.TabIndex = 15;
			this.labelFTPServerAdditional.Text = "-";
			this.labelFTPServerAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelModbusServerEnabled
			// 
			this.labelModbusServerEnabled.AutoSize = true;
			this.labelModbusServerEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelModbusServerEnabled.Location = new System.Drawing.Point(102, 67);
			this.labelModbusServerEnabled.Name = "labelModbusServerEnabled";
			this.labelModbusServerEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelModbusServerEnabled.TabIndex = 14;
			this.labelModbusServerEnabled.Text = "NO";
			// 
			// labelFTPServerEnabled
			// 
			this.labelFTPServerEnabled.AutoSize = true;
			this.labelFTPServerEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelFTPServerEnabled.Location = new System.Drawing.Point(102, 42);
			this.labelFTPServerEnabled.Name = "labelFTPServerEnabled";
			this.labelFTPServerEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelFTPServerEnabled.TabIndex = 13;
			this.labelFTPServerEnabled.Text = "NO";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(13, 67);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(81, 13);
			this.label8.TabIndex = 12;
			this.label8.Text = "MODBUServer:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(13, 42);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(61, 13);
			this.label7.TabIndex = 11;
			this.label7.Text = "FTPServer:";
			// 
			// labelWEBServerAdditional
			// 
			this.labelWEBServerAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelWEBServerAdditional.BackColor = System.Drawing.Color.White;
			this.labelWEBServerAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWEBServerAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelWEBServerAdditional.Location = new System.Drawing.Point(148, 16);
			this.labelWEBServerAdditional.Name = "labelWEBServerAdditional";
			this.labelWEBServerAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelWEBServerAdditional.TabIndex = 10;
			this.labelWEBServerAdditional.Text = "-";
			this.labelWEBServerAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelWEBServerEnabled
			// 
			this.labelWEBServerEnabled.AutoSize = true;
			this.labelWEBServerEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelWEBServerEnabled.Location = new System.Drawing.Point(102, 16);
			this.labelWEBServerEnabled.Name = "labelWEBServerEnabled";
			this.labelWEBServerEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelWEBServerEnabled.TabIndex = 9;
			this.labelWEBServerEnabled.Text = "NO";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "WebServer:";
			// 
			// buttonEditETH
			// 
			this.buttonEditETH.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonEditETH.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditETH.Image")));
			this.buttonEditETH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonEditETH.Location = new System.Drawing.Point(12, 100);
			this.buttonEditETH.Name = "buttonEditETH";
			this.buttonEditETH.Size = new System.Drawing.Size(129, 23);
			this.buttonEditETH.TabIndex = 1;
			this.buttonEditETH.Text = "Edit parameters";
			this.buttonEditETH.UseVisualStyleBackColor = true;
			this.buttonEditETH.Click += new System.EventHandler(this.buttonEditETH_Click);
			// 
			// ethernet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "ethernet";
			this.Size = new System.Drawing.Size(724, 253);
			this.panelWrapper.ResumeLayout(false);
			this.groupETH.ResumeLayout(false);
			this.groupETH.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.GroupBox groupETH;
		private System.Windows.Forms.Label labelModbusServerAdditional;
		private System.Windows.Forms.Label labelFTPServerAdditional;
		private System.Windows.Forms.Label labelModbusServerEnabled;
		private System.Windows.Forms.Label labelFTPServerEnabled;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label labelWEBServerAdditional;
		private System.Windows.Forms.Label labelWEBServerEnabled;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonEditETH;
		private System.Windows.Forms.Label label2;
	}
}
