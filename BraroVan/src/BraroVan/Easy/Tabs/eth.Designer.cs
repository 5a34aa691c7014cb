namespace BraroVan.Easy.Tabs
{
	partial class eth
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
			this.groupETH = new System.Windows.Forms.GroupBox();
			this.labelCaption1 = new System.Windows.Forms.Label();
			this.labelETHEnabled = new System.Windows.Forms.Label();
			this.labelETHAdditional = new System.Windows.Forms.Label();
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
			this.sectionTitle.Text = "Ethernet";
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
			this.groupETH.Controls.Add(this.labelCaption1);
			this.groupETH.Controls.Add(this.labelETHEnabled);
			this.groupETH.Controls.Add(this.labelETHAdditional);
			this.groupETH.Controls.Add(this.buttonEditETH);
			this.groupETH.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupETH.Location = new System.Drawing.Point(10, 10);
			this.groupETH.Name = "groupETH";
			this.groupETH.Size = new System.Drawing.Size(704, 81);
			this.groupETH.TabIndex = 6;
			this.groupETH.TabStop = false;
			// 
			// labelCaption1
			// 
			this.labelCaption1.AutoSize = true;
			this.labelCaption1.Location = new System.Drawing.Point(13, 16);
			this.labelCaption1.Name = "labelCaption1";
			this.labelCaption1.Size = new System.Drawing.Size(64, 13);
			this.labelCaption1.TabIndex = 2;
			this.labelCaption1.Text = "Ethernet:";
			// 
			// labelETHEnabled
			// 
			this.labelETHEnabled.AutoSize = true;
			this.labelETHEnabled.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelETHEnabled.Location = new System.Drawing.Point(102, 16);
			this.labelETHEnabled.Name = "labelETHEnabled";
			this.labelETHEnabled.Size = new System.Drawing.Size(23, 13);
			this.labelETHEnabled.TabIndex = 3;
			this.labelETHEnabled.Text = "NO";
			// 
			// labelETHAdditional
			// 
			this.labelETHAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.labelETHAdditional.BackColor = System.Drawing.Color.White;
			this.labelETHAdditional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelETHAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelETHAdditional.Location = new System.Drawing.Point(148, 16);
			this.labelETHAdditional.Name = "labelETHAdditional";
			this.labelETHAdditional.Size = new System.Drawing.Size(537, 16);
			this.labelETHAdditional.TabIndex = 4;
			this.labelETHAdditional.Text = "-";
			this.labelETHAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonEditETH
			// 
			this.buttonEditETH.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonEditETH.Location = new System.Drawing.Point(12, 50);
			this.buttonEditETH.Name = "buttonEditETH";
			this.buttonEditETH.Size = new System.Drawing.Size(129, 23);
			this.buttonEditETH.TabIndex = 1;
			this.buttonEditETH.Text = "Edit parameters";
			this.buttonEditETH.UseVisualStyleBackColor = true;
			this.buttonEditETH.Click += new System.EventHandler(this.buttonEditETH_Click);
			// 
			// eth
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "eth";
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
		private System.Windows.Forms.Label labelCaption1;
		private System.Windows.Forms.Label labelETHEnabled;
		private System.Windows.Forms.Label labelETHAdditional;
		private System.Windows.Forms.Button buttonEditETH;
	}
}
