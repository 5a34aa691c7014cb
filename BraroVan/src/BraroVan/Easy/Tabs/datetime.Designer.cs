namespace BraroVan.Easy.Tabs
{
	partial class datetime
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
			this.groupRTC = new System.Windows.Forms.GroupBox();
			this.labelCaption1 = new System.Windows.Forms.Label();
			this.labelTimeAdditional = new System.Windows.Forms.Label();
			this.labelCaption2 = new System.Windows.Forms.Label();
			this.labelDaylightEnabled = new System.Windows.Forms.Label();
			this.labelDaylightAdditional = new System.Windows.Forms.Label();
			this.buttonEditRTC = new System.Windows.Forms.Button();
			this.panelWrapper.SuspendLayout();
			this.groupRTC.SuspendLayout();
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
			this.sectionTitle.Text = "Date/Time Dawn/Dusk";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.groupRTC);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(724, 221);
			this.panelWrapper.TabIndex = 12;
			// 
			// groupRTC
			// 
			this.groupRTC.Controls.Add(this.labelCaption1);
			this.groupRTC.Controls.Add(this.labelTimeAdditional);
			this.groupRTC.Controls.Add(this.labelCaption2);
			this.groupRTC.Controls.Add(this.labelDaylightEnabled);
			this.groupRTC.Controls.Add(this.labelDaylightAdditional);
			this.groupRTC.Controls.Add(this.buttonEditRTC);
			this.groupRTC.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupRTC.Location = new System.Drawing.Point(10, 10);
			this.groupRTC.Name = "groupRTC";
			this.groupRTC.Size = new System.Drawing.Size(704, 106);
			this.groupRTC.TabIndex = 6;
			this.groupRTC.TabStop = false;
			// 
			// labelCaption1
			// 
			this.labelCaption1.AutoSize = true;
			this.labelCaption1.Location = new System.Drawing.Point(13, 16);
			this.labelCaption1.Name = "labelCaption1";
			this.labelCaption1.Size = new System.Drawing.Size(64, 13);
			this.labelCaption1.TabIndex = 2;
			this.labelCaption1.Text = "Time:";
			// 
			// labelTimeAdditional
			// 
			this.labelTimeAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelTimeAdditional.BackColor = System.Drawing.Color.White;
			this.labelTimeAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTimeAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelTimeAdditional.Location = new System.Drawing.Point(148, 16);
			this.labelTimeAdditional.Name = "labelTimeAdditional";
			this.labelTimeAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelTimeAdditional.TabIndex = 3;
			this.labelTimeAdditional.Text = "-";
			this.labelTimeAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCaption2
			// 
			this.labelCaption2.AutoSize = true;
			this.labelCaption2.Location = new System.Drawing.Point(13, 41);
			this.labelCaption2.Name = "labelCaption2";
			this.labelCaption2.Size = new System.Drawing.Size(64, 13);
			this.labelCaption2.TabIndex = 4;
			this.labelCaption2.Text = "Dawn/Dusk:";
			// 
			// labelDaylightEnabled
			// 
			this.labelDaylightEnabled.AutoSize = true;
			this.labelDaylightEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelDaylightEnabled.Location = new System.Drawing.Point(102, 41);
			this.labelDaylightEnabled.Name = "labelDaylightEnabled";
			this.labelDaylightEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelDaylightEnabled.TabIndex = 5;
			this.labelDaylightEnabled.Text = "NO";
			// 
			// labelDaylightAdditional
			// 
			this.labelDaylightAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelDaylightAdditional.BackColor = System.Drawing.Color.White;
			this.labelDaylightAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDaylightAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelDaylightAdditional.Location = new System.Drawing.Point(148, 41);
			this.labelDaylightAdditional.Name = "labelDaylightAdditional";
			this.labelDaylightAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelDaylightAdditional.TabIndex = 6;
			this.labelDaylightAdditional.Text = "-";
			this.labelDaylightAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonEditRTC
			// 
			this.buttonEditRTC.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonEditRTC.Location = new System.Drawing.Point(12, 75);
			this.buttonEditRTC.Name = "buttonEditRTC";
			this.buttonEditRTC.Size = new System.Drawing.Size(129, 23);
			this.buttonEditRTC.TabIndex = 1;
			this.buttonEditRTC.Text = "Edit parameters";
			this.buttonEditRTC.UseVisualStyleBackColor = true;
			this.buttonEditRTC.Click += new System.EventHandler(this.buttonEditRTC_Click);
			// 
			// datetime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "datetime";
			this.Size = new System.Drawing.Size(724, 253);
			this.panelWrapper.ResumeLayout(false);
			this.groupRTC.ResumeLayout(false);
			this.groupRTC.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.GroupBox groupRTC;
		private System.Windows.Forms.Label labelCaption1;
		private System.Windows.Forms.Label labelTimeAdditional;
		private System.Windows.Forms.Label labelCaption2;
		private System.Windows.Forms.Label labelDaylightEnabled;
		private System.Windows.Forms.Label labelDaylightAdditional;
		private System.Windows.Forms.Button buttonEditRTC;
	}
}
