namespace BraroVan.Easy.Tabs
{
	partial class din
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabControlDins = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.dinpanel1 = new BraroVan.Easy.elements.dinpanel();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.dinpanel2 = new BraroVan.Easy.elements.dinpanel();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.dinpanel3 = new BraroVan.Easy.elements.dinpanel();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.dinpanel4 = new BraroVan.Easy.elements.dinpanel();
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.tabControlDins.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tabControlDins);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 32);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(10);
			this.panel1.Size = new System.Drawing.Size(1023, 351);
			this.panel1.TabIndex = 7;
			// 
			// tabControlDins
			// 
			this.tabControlDins.Controls.Add(this.tabPage1);
			this.tabControlDins.Controls.Add(this.tabPage2);
			this.tabControlDins.Controls.Add(this.tabPage3);
			this.tabControlDins.Controls.Add(this.tabPage4);
			this.tabControlDins.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlDins.Location = new System.Drawing.Point(10, 10);
			this.tabControlDins.Margin = new System.Windows.Forms.Padding(0);
			this.tabControlDins.Name = "tabControlDins";
			this.tabControlDins.SelectedIndex = 0;
			this.tabControlDins.Size = new System.Drawing.Size(1003, 331);
			this.tabControlDins.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.dinpanel1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage1.Size = new System.Drawing.Size(995, 305);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Digital IN 1";
			// 
			// dinpanel1
			// 
			this.dinpanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dinpanel1.Name = "dinpanel1";
			this.dinpanel1.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.AutoScroll = true;
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.dinpanel2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage2.Size = new System.Drawing.Size(995, 305);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Digital IN 2";
			// 
			// dinpanel2
			// 
			this.dinpanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dinpanel2.Name = "dinpanel2";
			this.dinpanel2.TabIndex = 0;
			// 
			// tabPage3
			// 
			this.tabPage3.AutoScroll = true;
			this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage3.Controls.Add(this.dinpanel3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage3.Size = new System.Drawing.Size(995, 305);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Digital IN 3";
			// 
			// dinpanel3
			// 
			this.dinpanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dinpanel3.Name = "dinpanel3";
			this.dinpanel3.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.AutoScroll = true;
			this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage4.Controls.Add(this.dinpanel4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage4.Size = new System.Drawing.Size(995, 305);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Digital IN 4";
			// 
			// dinpanel4
			// 
			this.dinpanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dinpanel4.Name = "dinpanel4";
			this.dinpanel4.TabIndex = 0;
			// 
			// sectionTitle
			// 
			this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.sectionTitle.Location = new System.Drawing.Point(0, 0);
			this.sectionTitle.Name = "sectionTitle";
			this.sectionTitle.Size = new System.Drawing.Size(1023, 32);
			this.sectionTitle.TabIndex = 6;
			this.sectionTitle.Text = "Digital Inputs";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// din
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.sectionTitle);
			this.Name = "din";
			this.Size = new System.Drawing.Size(1023, 383);
			this.panel1.ResumeLayout(false);
			this.tabControlDins.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl tabControlDins;
		private System.Windows.Forms.TabPage tabPage1;
		private BraroVan.Easy.elements.dinpanel dinpanel1;
		private System.Windows.Forms.TabPage tabPage2;
		private BraroVan.Easy.elements.dinpanel dinpanel2;
		private System.Windows.Forms.TabPage tabPage3;
		private BraroVan.Easy.elements.dinpanel dinpanel3;
		private System.Windows.Forms.TabPage tabPage4;
		private BraroVan.Easy.elements.dinpanel dinpanel4;
	}
}
