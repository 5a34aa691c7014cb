namespace BraroVan.Easy.Tabs
{
	partial class gsm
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
			this.groupGSM = new System.Windows.Forms.GroupBox();
			this.labelCaption1 = new System.Windows.Forms.Label();
			this.labelGSMEnabled = new System.Windows.Forms.Label();
			this.labelGSMAdditional = new System.Windows.Forms.Label();
			this.labelCaption2 = new System.Windows.Forms.Label();
			this.labelGPRSEnabled = new System.Windows.Forms.Label();
			this.labelGPRSAdditional = new System.Windows.Forms.Label();
			this.buttonEditGSM = new System.Windows.Forms.Button();
			this.panelWrapper.SuspendLayout();
			this.groupGSM.SuspendLayout();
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
			this.sectionTitle.Text = "SIM (Gsm/Gprs/Credit)";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.groupGSM);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(724, 221);
			this.panelWrapper.TabIndex = 12;
			// 
			// groupGSM
			// 
			this.groupGSM.Controls.Add(this.labelCaption1);
			this.groupGSM.Controls.Add(this.labelGSMEnabled);
			this.groupGSM.Controls.Add(this.labelGSMAdditional);
			this.groupGSM.Controls.Add(this.labelCaption2);
			this.groupGSM.Controls.Add(this.labelGPRSEnabled);
			this.groupGSM.Controls.Add(this.labelGPRSAdditional);
			this.groupGSM.Controls.Add(this.buttonEditGSM);
			this.groupGSM.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupGSM.Location = new System.Drawing.Point(10, 10);
			this.groupGSM.Name = "groupGSM";
			this.groupGSM.Size = new System.Drawing.Size(704, 106);
			this.groupGSM.TabIndex = 6;
			this.groupGSM.TabStop = false;
			// 
			// labelCaption1
			// 
			this.labelCaption1.AutoSize = true;
			this.labelCaption1.Location = new System.Drawing.Point(13, 16);
			this.labelCaption1.Name = "labelCaption1";
			this.labelCaption1.Size = new System.Drawing.Size(64, 13);
			this.labelCaption1.TabIndex = 2;
			this.labelCaption1.Text = "GSM:";
			// 
			// labelGSMEnabled
			// 
			this.labelGSMEnabled.AutoSize = true;
			this.labelGSMEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelGSMEnabled.Location = new System.Drawing.Point(102, 16);
			this.labelGSMEnabled.Name = "labelGSMEnabled";
			this.labelGSMEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelGSMEnabled.TabIndex = 3;
			this.labelGSMEnabled.Text = "NO";
			// 
			// labelGSMAdditional
			// 
			this.labelGSMAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelGSMAdditional.BackColor = System.Drawing.Color.White;
			this.labelGSMAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGSMAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelGSMAdditional.Location = new System.Drawing.Point(148, 16);
			this.labelGSMAdditional.Name = "labelGSMAdditional";
			this.labelGSMAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelGSMAdditional.TabIndex = 4;
			this.labelGSMAdditional.Text = "-";
			this.labelGSMAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCaption2
			// 
			this.labelCaption2.AutoSize = true;
			this.labelCaption2.Location = new System.Drawing.Point(13, 41);
			this.labelCaption2.Name = "labelCaption2";
			this.labelCaption2.Size = new System.Drawing.Size(64, 13);
			this.labelCaption2.TabIndex = 5;
			this.labelCaption2.Text = "GPRS:";
			// 
			// labelGPRSEnabled
			// 
			this.labelGPRSEnabled.AutoSize = true;
			this.labelGPRSEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelGPRSEnabled.Location = new System.Drawing.Point(102, 41);
			this.labelGPRSEnabled.Name = "labelGPRSEnabled";
			this.labelGPRSEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelGPRSEnabled.TabIndex = 6;
			this.labelGPRSEnabled.Text = "NO";
			// 
			// labelGPRSAdditional
			// 
			this.labelGPRSAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelGPRSAdditional.BackColor = System.Drawing.Color.White;
			this.labelGPRSAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGPRSAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelGPRSAdditional.Location = new System.Drawing.Point(148, 41);
			this.labelGPRSAdditional.Name = "labelGPRSAdditional";
			this.labelGPRSAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelGPRSAdditional.TabIndex = 7;
			this.labelGPRSAdditional.Text = "-";
			this.labelGPRSAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonEditGSM
			// 
			this.buttonEditGSM.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonEditGSM.Location = new System.Drawing.Point(12, 75);
			this.buttonEditGSM.Name = "buttonEditGSM";
			this.buttonEditGSM.Size = new System.Drawing.Size(129, 23);
			this.buttonEditGSM.TabIndex = 1;
			this.buttonEditGSM.Text = "Edit parameters";
			this.buttonEditGSM.UseVisualStyleBackColor = true;
			this.buttonEditGSM.Click += new System.EventHandler(this.buttonEditGSM_Click);
			// 
			// gsm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "gsm";
			this.Size = new System.Drawing.Size(724, 253);
			this.panelWrapper.ResumeLayout(false);
			this.groupGSM.ResumeLayout(false);
			this.groupGSM.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.GroupBox groupGSM;
		private System.Windows.Forms.Label labelCaption1;
		private System.Windows.Forms.Label labelGSMEnabled;
		private System.Windows.Forms.Label labelGSMAdditional;
		private System.Windows.Forms.Label labelCaption2;
		private System.Windows.Forms.Label labelGPRSEnabled;
		private System.Windows.Forms.Label labelGPRSAdditional;
		private System.Windows.Forms.Button buttonEditGSM;
	}
}
