#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BraroVan.Easy.Tabs
{
	public partial class EditRoles
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
			this.buttonExit = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.checkBoxAdmin = new System.Windows.Forms.CheckBox();
			this.checkBoxCMD = new System.Windows.Forms.CheckBox();
			this.checkBoxAlerts = new System.Windows.Forms.CheckBox();
			this.checkBoxLogs = new System.Windows.Forms.CheckBox();
			this.labelEditGroup = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonExit
			// 
			this.buttonExit.Location = new System.Drawing.Point(114, 144);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 250;
			this.buttonExit.Text = "Close";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(33, 144);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 251;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// checkBoxAdmin
			// 
			this.checkBoxAdmin.AutoSize = true;
			this.checkBoxAdmin.Location = new System.Drawing.Point(33, 41);
			this.checkBoxAdmin.Name = "checkBoxAdmin";
			this.checkBoxAdmin.Size = new System.Drawing.Size(86, 17);
			this.checkBoxAdmin.TabIndex = 252;
			this.checkBoxAdmin.Text = "Administrator";
			this.checkBoxAdmin.UseVisualStyleBackColor = true;
			this.checkBoxAdmin.CheckedChanged += new System.EventHandler(this.checkBoxAdmin_CheckedChanged);
			// 
			// checkBoxCMD
			// 
			this.checkBoxCMD.AutoSize = true;
			this.checkBoxCMD.Location = new System.Drawing.Point(33, 64);
			this.checkBoxCMD.Name = "checkBoxCMD";
			this.checkBoxCMD.Size = new System.Drawing.Size(128, 17);
			this.checkBoxCMD.TabIndex = 253;
			this.checkBoxCMD.Text = "Can Send Commands";
			this.checkBoxCMD.UseVisualStyleBackColor = true;
			// 
			// checkBoxAlerts
			// 
			this.checkBoxAlerts.AutoSize = true;
			this.checkBoxAlerts.Location = new System.Drawing.Point(33, 110);
			this.checkBoxAlerts.Name = "checkBoxAlerts";
			this.checkBoxAlerts.Size = new System.Drawing.Size(95, 17);
			this.checkBoxAlerts.TabIndex = 254;
			this.checkBoxAlerts.Text = "Receive Alerts";
			this.checkBoxAlerts.UseVisualStyleBackColor = true;
			// 
			// checkBoxLogs
			// 
			this.checkBoxLogs.AutoSize = true;
			this.checkBoxLogs.Location = new System.Drawing.Point(33, 87);
			this.checkBoxLogs.Name = "checkBoxLogs";
			this.checkBoxLogs.Size = new System.Drawing.Size(92, 17);
			this.checkBoxLogs.TabIndex = 255;
			this.checkBoxLogs.Text = "Receive Logs";
			this.checkBoxLogs.UseVisualStyleBackColor = true;
			// 
			// labelEditGroup
			// 
			this.labelEditGroup.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelEditGroup.Location = new System.Drawing.Point(28, 9);
			this.labelEditGroup.Name = "labelEditGroup";
			this.labelEditGroup.Size = new System.Drawing.Size(222, 18);
			this.labelEditGroup.TabIndex = 256;
			this.labelEditGroup.Text = "User Roles";
			this.labelEditGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EditRoles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(236, 179);
			this.Controls.Add(this.labelEditGroup);
			this.Controls.Add(this.checkBoxLogs);
			this.Controls.Add(this.checkBoxAlerts);
			this.Controls.Add(this.checkBoxCMD);
			this.Controls.Add(this.checkBoxAdmin);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonExit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditRoles";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Roles";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		private System.Windows.Forms.Label labelEditGroup;
		private System.Windows.Forms.CheckBox checkBoxLogs;
		private System.Windows.Forms.CheckBox checkBoxAlerts;
		private System.Windows.Forms.CheckBox checkBoxCMD;
		private System.Windows.Forms.CheckBox checkBoxAdmin;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonExit;
	}
}
