namespace BraroVan.Easy.Tabs
{
	partial class app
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
			this.groupApp = new System.Windows.Forms.GroupBox();
			this.labelDeviceName = new System.Windows.Forms.Label();
			this.textBoxDeviceName = new System.Windows.Forms.TextBox();
			this.labelProjectName = new System.Windows.Forms.Label();
			this.textBoxProjectName = new System.Windows.Forms.TextBox();
			this.panelWrapper.SuspendLayout();
			this.groupApp.SuspendLayout();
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
			this.sectionTitle.Text = "Device Name";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.groupApp);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(724, 221);
			this.panelWrapper.TabIndex = 12;
			// 
			// groupApp
			// 
			this.groupApp.Controls.Add(this.labelDeviceName);
			this.groupApp.Controls.Add(this.textBoxDeviceName);
			this.groupApp.Controls.Add(this.labelProjectName);
			this.groupApp.Controls.Add(this.textBoxProjectName);
			this.groupApp.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupApp.Location = new System.Drawing.Point(10, 10);
			this.groupApp.Name = "groupApp";
			this.groupApp.Size = new System.Drawing.Size(704, 80);
			this.groupApp.TabIndex = 6;
			this.groupApp.TabStop = false;
			// 
			// labelDeviceName
			// 
			this.labelDeviceName.AutoSize = true;
			this.labelDeviceName.Location = new System.Drawing.Point(13, 22);
			this.labelDeviceName.Name = "labelDeviceName";
			this.labelDeviceName.Size = new System.Drawing.Size(75, 13);
			this.labelDeviceName.TabIndex = 2;
			this.labelDeviceName.Text = "Device name:";
			// 
			// textBoxDeviceName
			// 
			this.textBoxDeviceName.Location = new System.Drawing.Point(148, 19);
			this.textBoxDeviceName.Name = "textBoxDeviceName";
			this.textBoxDeviceName.Size = new System.Drawing.Size(250, 20);
			this.textBoxDeviceName.TabIndex = 3;
			this.textBoxDeviceName.TextChanged += new System.EventHandler(this.textBoxDeviceName_TextChanged);
			// 
			// labelProjectName
			// 
			this.labelProjectName.AutoSize = true;
			this.labelProjectName.Location = new System.Drawing.Point(13, 48);
			this.labelProjectName.Name = "labelProjectName";
			this.labelProjectName.Size = new System.Drawing.Size(93, 13);
			this.labelProjectName.TabIndex = 4;
			this.labelProjectName.Text = "Application name:";
			// 
			// textBoxProjectName
			// 
			this.textBoxProjectName.Location = new System.Drawing.Point(148, 45);
			this.textBoxProjectName.Name = "textBoxProjectName";
			this.textBoxProjectName.Size = new System.Drawing.Size(250, 20);
			this.textBoxProjectName.TabIndex = 5;
			this.textBoxProjectName.TextChanged += new System.EventHandler(this.textBoxProjectName_TextChanged);
			// 
			// app
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "app";
			this.Size = new System.Drawing.Size(724, 253);
			this.panelWrapper.ResumeLayout(false);
			this.groupApp.ResumeLayout(false);
			this.groupApp.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.GroupBox groupApp;
		private System.Windows.Forms.Label labelDeviceName;
		private System.Windows.Forms.TextBox textBoxDeviceName;
		private System.Windows.Forms.Label labelProjectName;
		private System.Windows.Forms.TextBox textBoxProjectName;
	}
}
