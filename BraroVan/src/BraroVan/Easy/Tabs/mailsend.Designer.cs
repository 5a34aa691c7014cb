namespace BraroVan.Easy.Tabs
{
	partial class mailsend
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
			this.groupMail = new System.Windows.Forms.GroupBox();
			this.checkBoxMailEnabled = new System.Windows.Forms.CheckBox();
			this.labelCaption1 = new System.Windows.Forms.Label();
			this.labelMailEnabled = new System.Windows.Forms.Label();
			this.labelCaption2 = new System.Windows.Forms.Label();
			this.labelGSMMailAdditional = new System.Windows.Forms.Label();
			this.labelCaption3 = new System.Windows.Forms.Label();
			this.labelETHMailAdditional = new System.Windows.Forms.Label();
			this.labelCaption4 = new System.Windows.Forms.Label();
			this.labelSenderAdditional = new System.Windows.Forms.Label();
			this.buttonEditMail = new System.Windows.Forms.Button();
			this.panelWrapper.SuspendLayout();
			this.groupMail.SuspendLayout();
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
			this.sectionTitle.Text = "Email Send";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.groupMail);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(724, 221);
			this.panelWrapper.TabIndex = 12;
			// 
			// groupMail
			// 
			this.groupMail.Controls.Add(this.checkBoxMailEnabled);
			this.groupMail.Controls.Add(this.labelCaption1);
			this.groupMail.Controls.Add(this.labelMailEnabled);
			this.groupMail.Controls.Add(this.labelCaption2);
			this.groupMail.Controls.Add(this.labelGSMMailAdditional);
			this.groupMail.Controls.Add(this.labelCaption3);
			this.groupMail.Controls.Add(this.labelETHMailAdditional);
			this.groupMail.Controls.Add(this.labelCaption4);
			this.groupMail.Controls.Add(this.labelSenderAdditional);
			this.groupMail.Controls.Add(this.buttonEditMail);
			this.groupMail.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupMail.Location = new System.Drawing.Point(10, 10);
			this.groupMail.Name = "groupMail";
			this.groupMail.Size = new System.Drawing.Size(704, 181);
			this.groupMail.TabIndex = 6;
			this.groupMail.TabStop = false;
			// 
			// checkBoxMailEnabled
			// 
			this.checkBoxMailEnabled.AutoSize = true;
			this.checkBoxMailEnabled.Location = new System.Drawing.Point(16, 16);
			this.checkBoxMailEnabled.Name = "checkBoxMailEnabled";
			this.checkBoxMailEnabled.Size = new System.Drawing.Size(80, 17);
			this.checkBoxMailEnabled.TabIndex = 2;
			this.checkBoxMailEnabled.Text = "Send email";
			this.checkBoxMailEnabled.UseVisualStyleBackColor = true;
			this.checkBoxMailEnabled.CheckedChanged += new System.EventHandler(this.checkBoxMailEnabled_CheckedChanged);
			// 
			// labelCaption1
			// 
			this.labelCaption1.AutoSize = true;
			this.labelCaption1.Location = new System.Drawing.Point(13, 41);
			this.labelCaption1.Name = "labelCaption1";
			this.labelCaption1.Size = new System.Drawing.Size(64, 13);
			this.labelCaption1.TabIndex = 3;
			this.labelCaption1.Text = "Email:";
			// 
			// labelMailEnabled
			// 
			this.labelMailEnabled.AutoSize = true;
			this.labelMailEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelMailEnabled.Location = new System.Drawing.Point(102, 41);
			this.labelMailEnabled.Name = "labelMailEnabled";
			this.labelMailEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelMailEnabled.TabIndex = 4;
			this.labelMailEnabled.Text = "NO";
			// 
			// labelCaption2
			// 
			this.labelCaption2.AutoSize = true;
			this.labelCaption2.Location = new System.Drawing.Point(13, 66);
			this.labelCaption2.Name = "labelCaption2";
			this.labelCaption2.Size = new System.Drawing.Size(64, 13);
			this.labelCaption2.TabIndex = 5;
			this.labelCaption2.Text = "GSM SMTP:";
			// 
			// labelGSMMailAdditional
			// 
			this.labelGSMMailAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelGSMMailAdditional.BackColor = System.Drawing.Color.White;
			this.labelGSMMailAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGSMMailAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelGSMMailAdditional.Location = new System.Drawing.Point(148, 66);
			this.labelGSMMailAdditional.Name = "labelGSMMailAdditional";
			this.labelGSMMailAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelGSMMailAdditional.TabIndex = 6;
			this.labelGSMMailAdditional.Text = "-";
			this.labelGSMMailAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCaption3
			// 
			this.labelCaption3.AutoSize = true;
			this.labelCaption3.Location = new System.Drawing.Point(13, 91);
			this.labelCaption3.Name = "labelCaption3";
			this.labelCaption3.Size = new System.Drawing.Size(64, 13);
			this.labelCaption3.TabIndex = 7;
			this.labelCaption3.Text = "ETH SMTP:";
			// 
			// labelETHMailAdditional
			// 
			this.labelETHMailAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelETHMailAdditional.BackColor = System.Drawing.Color.White;
			this.labelETHMailAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelETHMailAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelETHMailAdditional.Location = new System.Drawing.Point(148, 91);
			this.labelETHMailAdditional.Name = "labelETHMailAdditional";
			this.labelETHMailAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelETHMailAdditional.TabIndex = 8;
			this.labelETHMailAdditional.Text = "-";
			this.labelETHMailAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCaption4
			// 
			this.labelCaption4.AutoSize = true;
			this.labelCaption4.Location = new System.Drawing.Point(13, 116);
			this.labelCaption4.Name = "labelCaption4";
			this.labelCaption4.Size = new System.Drawing.Size(64, 13);
			this.labelCaption4.TabIndex = 9;
			this.labelCaption4.Text = "Sender:";
			// 
			// labelSenderAdditional
			// 
			this.labelSenderAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelSenderAdditional.BackColor = System.Drawing.Color.White;
			this.labelSenderAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSenderAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelSenderAdditional.Location = new System.Drawing.Point(148, 116);
			this.labelSenderAdditional.Name = "labelSenderAdditional";
			this.labelSenderAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelSenderAdditional.TabIndex = 10;
			this.labelSenderAdditional.Text = "-";
			this.labelSenderAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonEditMail
			// 
			this.buttonEditMail.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonEditMail.Location = new System.Drawing.Point(12, 150);
			this.buttonEditMail.Name = "buttonEditMail";
			this.buttonEditMail.Size = new System.Drawing.Size(129, 23);
			this.buttonEditMail.TabIndex = 1;
			this.buttonEditMail.Text = "Edit parameters";
			this.buttonEditMail.UseVisualStyleBackColor = true;
			this.buttonEditMail.Click += new System.EventHandler(this.buttonEditMail_Click);
			// 
			// mailsend
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "mailsend";
			this.Size = new System.Drawing.Size(724, 253);
			this.panelWrapper.ResumeLayout(false);
			this.groupMail.ResumeLayout(false);
			this.groupMail.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.GroupBox groupMail;
		private System.Windows.Forms.CheckBox checkBoxMailEnabled;
		private System.Windows.Forms.Label labelCaption1;
		private System.Windows.Forms.Label labelMailEnabled;
		private System.Windows.Forms.Label labelCaption2;
		private System.Windows.Forms.Label labelGSMMailAdditional;
		private System.Windows.Forms.Label labelCaption3;
		private System.Windows.Forms.Label labelETHMailAdditional;
		private System.Windows.Forms.Label labelCaption4;
		private System.Windows.Forms.Label labelSenderAdditional;
		private System.Windows.Forms.Button buttonEditMail;
	}
}
