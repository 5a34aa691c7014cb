namespace BraroVan.Easy.Tabs
{
	partial class httppost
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
			this.groupHTTP = new System.Windows.Forms.GroupBox();
			this.labelCaption1 = new System.Windows.Forms.Label();
			this.labelCLOUDHTTPEnabled = new System.Windows.Forms.Label();
			this.labelCLOUDHTTPAdditional = new System.Windows.Forms.Label();
			this.labelNote = new System.Windows.Forms.Label();
			this.buttonEditHTTP = new System.Windows.Forms.Button();
			this.panelWrapper.SuspendLayout();
			this.groupHTTP.SuspendLayout();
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
			this.sectionTitle.Text = "HTTP Send";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.groupHTTP);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(724, 221);
			this.panelWrapper.TabIndex = 12;
			// 
			// groupHTTP
			// 
			this.groupHTTP.Controls.Add(this.labelCaption1);
			this.groupHTTP.Controls.Add(this.labelCLOUDHTTPEnabled);
			this.groupHTTP.Controls.Add(this.labelCLOUDHTTPAdditional);
			this.groupHTTP.Controls.Add(this.labelNote);
			this.groupHTTP.Controls.Add(this.buttonEditHTTP);
			this.groupHTTP.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupHTTP.Location = new System.Drawing.Point(10, 10);
			this.groupHTTP.Name = "groupHTTP";
			this.groupHTTP.Size = new System.Drawing.Size(704, 81);
			this.groupHTTP.TabIndex = 6;
			this.groupHTTP.TabStop = false;
			// 
			// labelCaption1
			// 
			this.labelCaption1.AutoSize = true;
			this.labelCaption1.Location = new System.Drawing.Point(13, 16);
			this.labelCaption1.Name = "labelCaption1";
			this.labelCaption1.Size = new System.Drawing.Size(64, 13);
			this.labelCaption1.TabIndex = 2;
			this.labelCaption1.Text = "HTTP Post:";
			// 
			// labelCLOUDHTTPEnabled
			// 
			this.labelCLOUDHTTPEnabled.AutoSize = true;
			this.labelCLOUDHTTPEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelCLOUDHTTPEnabled.Location = new System.Drawing.Point(102, 16);
			this.labelCLOUDHTTPEnabled.Name = "labelCLOUDHTTPEnabled";
			this.labelCLOUDHTTPEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelCLOUDHTTPEnabled.TabIndex = 3;
			this.labelCLOUDHTTPEnabled.Text = "NO";
			// 
			// labelCLOUDHTTPAdditional
			// 
			this.labelCLOUDHTTPAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelCLOUDHTTPAdditional.BackColor = System.Drawing.Color.White;
			this.labelCLOUDHTTPAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCLOUDHTTPAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelCLOUDHTTPAdditional.Location = new System.Drawing.Point(148, 16);
			this.labelCLOUDHTTPAdditional.Name = "labelCLOUDHTTPAdditional";
			this.labelCLOUDHTTPAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelCLOUDHTTPAdditional.TabIndex = 4;
			this.labelCLOUDHTTPAdditional.Text = "-";
			this.labelCLOUDHTTPAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNote
			// 
			this.labelNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelNote.AutoSize = true;
			this.labelNote.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelNote.Location = new System.Drawing.Point(530, 55);
			this.labelNote.Name = "labelNote";
			this.labelNote.Size = new System.Drawing.Size(155, 13);
			this.labelNote.TabIndex = 5;
			this.labelNote.Text = "Available with Ethernet or GPRS";
			// 
			// buttonEditHTTP
			// 
			this.buttonEditHTTP.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonEditHTTP.Location = new System.Drawing.Point(12, 50);
			this.buttonEditHTTP.Name = "buttonEditHTTP";
			this.buttonEditHTTP.Size = new System.Drawing.Size(129, 23);
			this.buttonEditHTTP.TabIndex = 1;
			this.buttonEditHTTP.Text = "Edit parameters";
			this.buttonEditHTTP.UseVisualStyleBackColor = true;
			this.buttonEditHTTP.Click += new System.EventHandler(this.buttonEditHTTP_Click);
			// 
			// httppost
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "httppost";
			this.Size = new System.Drawing.Size(724, 253);
			this.panelWrapper.ResumeLayout(false);
			this.groupHTTP.ResumeLayout(false);
			this.groupHTTP.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.GroupBox groupHTTP;
		private System.Windows.Forms.Label labelCaption1;
		private System.Windows.Forms.Label labelCLOUDHTTPEnabled;
		private System.Windows.Forms.Label labelCLOUDHTTPAdditional;
		private System.Windows.Forms.Label labelNote;
		private System.Windows.Forms.Button buttonEditHTTP;
	}
}
