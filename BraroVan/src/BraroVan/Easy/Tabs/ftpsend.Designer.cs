namespace BraroVan.Easy.Tabs
{
	partial class ftpsend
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
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panelWrapper = new System.Windows.Forms.Panel();
			this.groupFTP = new System.Windows.Forms.GroupBox();
			this.labelCaption1 = new System.Windows.Forms.Label();
			this.labelFTPEnabled = new System.Windows.Forms.Label();
			this.labelFTPAdditional = new System.Windows.Forms.Label();
			this.buttonEditFTP = new System.Windows.Forms.Button();
			this.panelWrapper.SuspendLayout();
			this.groupFTP.SuspendLayout();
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
			this.sectionTitle.Text = "FTP Send/Receive";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.groupFTP);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(724, 221);
			this.panelWrapper.TabIndex = 12;
			// 
			// groupFTP
			// 
			this.groupFTP.Controls.Add(this.labelCaption1);
			this.groupFTP.Controls.Add(this.labelFTPEnabled);
			this.groupFTP.Controls.Add(this.labelFTPAdditional);
			this.groupFTP.Controls.Add(this.buttonEditFTP);
			this.groupFTP.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupFTP.Location = new System.Drawing.Point(10, 10);
			this.groupFTP.Name = "groupFTP";
			this.groupFTP.Size = new System.Drawing.Size(704, 81);
			this.groupFTP.TabIndex = 6;
			this.groupFTP.TabStop = false;
			// 
			// labelCaption1
			// 
			this.labelCaption1.AutoSize = true;
			this.labelCaption1.Location = new System.Drawing.Point(13, 16);
			this.labelCaption1.Name = "labelCaption1";
			this.labelCaption1.Size = new System.Drawing.Size(64, 13);
			this.labelCaption1.TabIndex = 2;
			this.labelCaption1.Text = "FTP Client:";
			// 
			// labelFTPEnabled
			// 
			this.labelFTPEnabled.AutoSize = true;
			this.labelFTPEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelFTPEnabled.Location = new System.Drawing.Point(102, 16);
			this.labelFTPEnabled.Name = "labelFTPEnabled";
			this.labelFTPEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelFTPEnabled.TabIndex = 3;
			this.labelFTPEnabled.Text = "NO";
			// 
			// labelFTPAdditional
			// 
			this.labelFTPAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelFTPAdditional.BackColor = System.Drawing.Color.White;
			this.labelFTPAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFTPAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelFTPAdditional.Location = new System.Drawing.Point(148, 16);
			this.labelFTPAdditional.Name = "labelFTPAdditional";
			this.labelFTPAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelFTPAdditional.TabIndex = 4;
			this.labelFTPAdditional.Text = "-";
			this.labelFTPAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonEditFTP
			// 
			this.buttonEditFTP.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonEditFTP.Location = new System.Drawing.Point(12, 50);
			this.buttonEditFTP.Name = "buttonEditFTP";
			this.buttonEditFTP.Size = new System.Drawing.Size(129, 23);
			this.buttonEditFTP.TabIndex = 1;
			this.buttonEditFTP.Text = "Edit parameters";
			this.buttonEditFTP.UseVisualStyleBackColor = true;
			this.buttonEditFTP.Click += new System.EventHandler(this.buttonEditFTP_Click);
			// 
			// ftpsend
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "ftpsend";
			this.Size = new System.Drawing.Size(724, 253);
			this.panelWrapper.ResumeLayout(false);
			this.groupFTP.ResumeLayout(false);
			this.groupFTP.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.GroupBox groupFTP;
		private System.Windows.Forms.Label labelCaption1;
		private System.Windows.Forms.Label labelFTPEnabled;
		private System.Windows.Forms.Label labelFTPAdditional;
		private System.Windows.Forms.Button buttonEditFTP;
	}
}
