#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BraroVan.Easy.Tabs
{
	public partial class EditGroups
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
			this.buttonRename = new System.Windows.Forms.Button();
			this.checkedListGroups = new System.Windows.Forms.CheckedListBox();
			this.labelEditGroup = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonExit
			// 
			this.buttonExit.Location = new System.Drawing.Point(165, 326);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 250;
			this.buttonExit.Text = "Close";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(84, 326);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 251;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonRename
			// 
			this.buttonRename.Location = new System.Drawing.Point(3, 326);
			this.buttonRename.Name = "buttonRename";
			this.buttonRename.Size = new System.Drawing.Size(75, 23);
			this.buttonRename.TabIndex = 252;
			this.buttonRename.Text = "Rename";
			this.buttonRename.UseVisualStyleBackColor = true;
			this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
			// 
			// checkedListGroups
			// 
			this.checkedListGroups.CheckOnClick = true;
			this.checkedListGroups.FormattingEnabled = true;
			this.checkedListGroups.Location = new System.Drawing.Point(12, 33);
			this.checkedListGroups.Name = "checkedListGroups";
			this.checkedListGroups.Size = new System.Drawing.Size(219, 274);
			this.checkedListGroups.TabIndex = 253;
			// 
			// labelEditGroup
			// 
			this.labelEditGroup.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelEditGroup.Location = new System.Drawing.Point(9, 9);
			this.labelEditGroup.Name = "labelEditGroup";
			this.labelEditGroup.Size = new System.Drawing.Size(222, 18);
			this.labelEditGroup.TabIndex = 256;
			this.labelEditGroup.Text = "User Groups";
			this.labelEditGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EditGroups
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(243, 361);
			this.Controls.Add(this.labelEditGroup);
			this.Controls.Add(this.checkedListGroups);
			this.Controls.Add(this.buttonRename);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonExit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditGroups";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Groups";
			this.ResumeLayout(false);

		}
		
		private System.Windows.Forms.Label labelEditGroup;
		private System.Windows.Forms.CheckedListBox checkedListGroups;
		private System.Windows.Forms.Button buttonRename;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonExit;
	}
}
