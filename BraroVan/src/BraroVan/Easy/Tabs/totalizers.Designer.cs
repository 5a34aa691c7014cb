namespace BraroVan.Easy.Tabs
{
	partial class totalizers
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(totalizers));
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.TabTotalizers = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.buttonModifyParams1 = new System.Windows.Forms.Button();
			this.labelUnit1 = new System.Windows.Forms.Label();
			this.Threshold1 = new System.Windows.Forms.NumericUpDown();
			this.EnabledTot1 = new System.Windows.Forms.CheckBox();
			this.alarmTot1 = new BraroVan.Easy.AlarmRearm();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.buttonModifyParams2 = new System.Windows.Forms.Button();
			this.labelUnit2 = new System.Windows.Forms.Label();
			this.Threshold2 = new System.Windows.Forms.NumericUpDown();
			this.EnabledTot2 = new System.Windows.Forms.CheckBox();
			this.alarmTot2 = new BraroVan.Easy.AlarmRearm();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.buttonModifyParams3 = new System.Windows.Forms.Button();
			this.labelUnit3 = new System.Windows.Forms.Label();
			this.Threshold3 = new System.Windows.Forms.NumericUpDown();
			this.EnabledTot3 = new System.Windows.Forms.CheckBox();
			this.alarmTot3 = new BraroVan.Easy.AlarmRearm();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.buttonModifyParams4 = new System.Windows.Forms.Button();
			this.labelUnit4 = new System.Windows.Forms.Label();
			this.Threshold4 = new System.Windows.Forms.NumericUpDown();
			this.EnabledTot4 = new System.Windows.Forms.CheckBox();
			this.alarmTot4 = new BraroVan.Easy.AlarmRearm();
			this.panel1.SuspendLayout();
			this.TabTotalizers.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Threshold1).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Threshold2).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Threshold3).BeginInit();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Threshold4).BeginInit();
			this.SuspendLayout();
			this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.sectionTitle.Location = new System.Drawing.Point(0, 0);
			this.sectionTitle.Name = "sectionTitle";
			this.sectionTitle.Size = new System.Drawing.Size(916, 32);
			this.sectionTitle.TabIndex = 7;
			this.sectionTitle.Text = "Totalizers";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.panel1.Controls.Add(this.TabTotalizers);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 32);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(10);
			this.panel1.Size = new System.Drawing.Size(916, 599);
			this.panel1.TabIndex = 8;
			this.TabTotalizers.Controls.Add(this.tabPage1);
			this.TabTotalizers.Controls.Add(this.tabPage2);
			this.TabTotalizers.Controls.Add(this.tabPage3);
			this.TabTotalizers.Controls.Add(this.tabPage4);
			this.TabTotalizers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabTotalizers.Location = new System.Drawing.Point(10, 10);
			this.TabTotalizers.Name = "TabTotalizers";
			this.TabTotalizers.Padding = new System.Drawing.Point(3, 3);
			this.TabTotalizers.SelectedIndex = 0;
			this.TabTotalizers.Size = new System.Drawing.Size(896, 579);
			this.TabTotalizers.TabIndex = 1;
			this.tabPage1.AutoScroll = true;
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.buttonModifyParams1);
			this.tabPage1.Controls.Add(this.labelUnit1);
			this.tabPage1.Controls.Add(this.Threshold1);
			this.tabPage1.Controls.Add(this.EnabledTot1);
			this.tabPage1.Controls.Add(this.alarmTot1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage1.Size = new System.Drawing.Size(888, 553);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Totalizer 1";
			this.buttonModifyParams1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonModifyParams1.Image = (System.Drawing.Image)componentResourceManager.GetObject("buttonModifyParams1.Image");
			this.buttonModifyParams1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonModifyParams1.Location = new System.Drawing.Point(755, 15);
			this.buttonModifyParams1.Name = "buttonModifyParams1";
			this.buttonModifyParams1.Size = new System.Drawing.Size(120, 23);
			this.buttonModifyParams1.TabIndex = 237;
			this.buttonModifyParams1.Text = "Edit parameters";
			this.buttonModifyParams1.UseVisualStyleBackColor = true;
			this.buttonModifyParams1.Click += new System.EventHandler(this.buttonModifyParams1_Click);
			this.labelUnit1.AutoSize = true;
			this.labelUnit1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelUnit1.Location = new System.Drawing.Point(275, 15);
			this.labelUnit1.Name = "labelUnit1";
			this.labelUnit1.Size = new System.Drawing.Size(10, 13);
			this.labelUnit1.TabIndex = 236;
			this.labelUnit1.Text = "-";
			this.Threshold1.Location = new System.Drawing.Point(179, 12);
			this.Threshold1.Maximum = new decimal(new int[]
			{
				999999999,
				0,
				0,
				0
			});
			this.Threshold1.Name = "Threshold1";
			this.Threshold1.Size = new System.Drawing.Size(90, 20);
			this.Threshold1.TabIndex = 229;
			this.Threshold1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Threshold1.Value = new decimal(new int[]
			{
				1000,
				0,
				0,
				0
			});
			this.EnabledTot1.AutoSize = true;
			this.EnabledTot1.Location = new System.Drawing.Point(16, 14);
			this.EnabledTot1.Name = "EnabledTot1";
			this.EnabledTot1.Size = new System.Drawing.Size(164, 17);
			this.EnabledTot1.TabIndex = 228;
			this.EnabledTot1.Text = "Enable Alarm on threshold >=";
			this.EnabledTot1.UseVisualStyleBackColor = true;
			this.EnabledTot1.CheckedChanged += new System.EventHandler(this.EnabledTot1_CheckedChanged);
			this.alarmTot1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.alarmTot1.Location = new System.Drawing.Point(13, 47);
			this.alarmTot1.Name = "alarmTot1";
			this.alarmTot1.Size = new System.Drawing.Size(862, 411);
			this.alarmTot1.TabIndex = 0;
			this.tabPage2.AutoScroll = true;
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.buttonModifyParams2);
			this.tabPage2.Controls.Add(this.labelUnit2);
			this.tabPage2.Controls.Add(this.Threshold2);
			this.tabPage2.Controls.Add(this.EnabledTot2);
			this.tabPage2.Controls.Add(this.alarmTot2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage2.Size = new System.Drawing.Size(888, 553);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Totalizer 2";
			this.buttonModifyParams2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonModifyParams2.Image = (System.Drawing.Image)componentResourceManager.GetObject("buttonModifyParams2.Image");
			this.buttonModifyParams2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonModifyParams2.Location = new System.Drawing.Point(755, 15);
			this.buttonModifyParams2.Name = "buttonModifyParams2";
			this.buttonModifyParams2.Size = new System.Drawing.Size(120, 23);
			this.buttonModifyParams2.TabIndex = 237;
			this.buttonModifyParams2.Text = "Edit parameters";
			this.buttonModifyParams2.UseVisualStyleBackColor = true;
			this.buttonModifyParams2.Click += new System.EventHandler(this.buttonModifyParams2_Click);
			this.labelUnit2.AutoSize = true;
			this.labelUnit2.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelUnit2.Location = new System.Drawing.Point(275, 15);
			this.labelUnit2.Name = "labelUnit2";
			this.labelUnit2.Size = new System.Drawing.Size(10, 13);
			this.labelUnit2.TabIndex = 236;
			this.labelUnit2.Text = "-";
			this.Threshold2.Location = new System.Drawing.Point(179, 12);
			this.Threshold2.Maximum = new decimal(new int[]
			{
				999999999,
				0,
				0,
				0
			});
			this.Threshold2.Name = "Threshold2";
			this.Threshold2.Size = new System.Drawing.Size(90, 20);
			this.Threshold2.TabIndex = 233;
			this.Threshold2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Threshold2.Value = new decimal(new int[]
			{
				1000,
				0,
				0,
				0
			});
			this.EnabledTot2.AutoSize = true;
			this.EnabledTot2.Location = new System.Drawing.Point(16, 14);
			this.EnabledTot2.Name = "EnabledTot2";
			this.EnabledTot2.Size = new System.Drawing.Size(164, 17);
			this.EnabledTot2.TabIndex = 232;
			this.EnabledTot2.Text = "Enable Alarm on threshold >=";
			this.EnabledTot2.UseVisualStyleBackColor = true;
			this.EnabledTot2.Click += new System.EventHandler(this.EnabledTot1_CheckedChanged);
			this.alarmTot2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.alarmTot2.Location = new System.Drawing.Point(13, 47);
			this.alarmTot2.Name = "alarmTot2";
			this.alarmTot2.Size = new System.Drawing.Size(862, 411);
			this.alarmTot2.TabIndex = 231;
			this.tabPage3.AutoScroll = true;
			this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage3.Controls.Add(this.buttonModifyParams3);
			this.tabPage3.Controls.Add(this.labelUnit3);
			this.tabPage3.Controls.Add(this.Threshold3);
			this.tabPage3.Controls.Add(this.EnabledTot3);
			this.tabPage3.Controls.Add(this.alarmTot3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage3.Size = new System.Drawing.Size(888, 553);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Totalizer 3";
			this.buttonModifyParams3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonModifyParams3.Image = (System.Drawing.Image)componentResourceManager.GetObject("buttonModifyParams3.Image");
			this.buttonModifyParams3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonModifyParams3.Location = new System.Drawing.Point(755, 15);
			this.buttonModifyParams3.Name = "buttonModifyParams3";
			this.buttonModifyParams3.Size = new System.Drawing.Size(120, 23);
			this.buttonModifyParams3.TabIndex = 239;
			this.buttonModifyParams3.Text = "Edit parameters";
			this.buttonModifyParams3.UseVisualStyleBackColor = true;
			this.buttonModifyParams3.Click += new System.EventHandler(this.buttonModifyParams3_Click);
			this.labelUnit3.AutoSize = true;
			this.labelUnit3.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelUnit3.Location = new System.Drawing.Point(275, 15);
			this.labelUnit3.Name = "labelUnit3";
			this.labelUnit3.Size = new System.Drawing.Size(10, 13);
			this.labelUnit3.TabIndex = 238;
			this.labelUnit3.Text = "-";
			this.Threshold3.Location = new System.Drawing.Point(179, 12);
			this.Threshold3.Maximum = new decimal(new int[]
			{
				999999999,
				0,
				0,
				0
			});
			this.Threshold3.Name = "Threshold3";
			this.Threshold3.Size = new System.Drawing.Size(90, 20);
			this.Threshold3.TabIndex = 236;
			this.Threshold3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Threshold3.Value = new decimal(new int[]
			{
				1000,
				0,
				0,
				0
			});
			this.EnabledTot3.AutoSize = true;
			this.EnabledTot3.Location = new System.Drawing.Point(16, 14);
			this.EnabledTot3.Name = "EnabledTot3";
			this.EnabledTot3.Size = new System.Drawing.Size(164, 17);
			this.EnabledTot3.TabIndex = 235;
			this.EnabledTot3.Text = "Enable Alarm on threshold >=";
			this.EnabledTot3.UseVisualStyleBackColor = true;
			this.EnabledTot3.Click += new System.EventHandler(this.EnabledTot1_CheckedChanged);
			this.alarmTot3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.alarmTot3.Location = new System.Drawing.Point(13, 47);
			this.alarmTot3.Name = "alarmTot3";
			this.alarmTot3.Size = new System.Drawing.Size(862, 411);
			this.alarmTot3.TabIndex = 234;
			this.tabPage4.AutoScroll = true;
			this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage4.Controls.Add(this.buttonModifyParams4);
			this.tabPage4.Controls.Add(this.labelUnit4);
			this.tabPage4.Controls.Add(this.Threshold4);
			this.tabPage4.Controls.Add(this.EnabledTot4);
			this.tabPage4.Controls.Add(this.alarmTot4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage4.Size = new System.Drawing.Size(888, 553);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Totalizer 4";
			this.buttonModifyParams4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonModifyParams4.Image = (System.Drawing.Image)componentResourceManager.GetObject("buttonModifyParams4.Image");
			this.buttonModifyParams4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonModifyParams4.Location = new System.Drawing.Point(755, 15);
			this.buttonModifyParams4.Name = "buttonModifyParams4";
			this.buttonModifyParams4.Size = new System.Drawing.Size(120, 23);
			this.buttonModifyParams4.TabIndex = 239;
			this.buttonModifyParams4.Text = "Edit parameters";
			this.buttonModifyParams4.UseVisualStyleBackColor = true;
			this.buttonModifyParams4.Click += new System.EventHandler(this.buttonModifyParams4_Click);
			this.labelUnit4.AutoSize = true;
			this.labelUnit4.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelUnit4.Location = new System.Drawing.Point(275, 15);
			this.labelUnit4.Name = "labelUnit4";
			this.labelUnit4.Size = new System.Drawing.Size(10, 13);
			this.labelUnit4.TabIndex = 238;
			this.labelUnit4.Text = "-";
			this.Threshold4.Location = new System.Drawing.Point(179, 12);
			this.Threshold4.Maximum = new decimal(new int[]
			{
				999999999,
				0,
				0,
				0
			});
			this.Threshold4.Name = "Threshold4";
			this.Threshold4.Size = new System.Drawing.Size(90, 20);
			this.Threshold4.TabIndex = 236;
			this.Threshold4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Threshold4.Value = new decimal(new int[]
			{
				1000,
				0,
				0,
				0
			});
			this.EnabledTot4.AutoSize = true;
			this.EnabledTot4.Location = new System.Drawing.Point(16, 14);
			this.EnabledTot4.Name = "EnabledTot4";
			this.EnabledTot4.Size = new System.Drawing.Size(164, 17);
			this.EnabledTot4.TabIndex = 235;
			this.EnabledTot4.Text = "Enable Alarm on threshold >=";
			this.EnabledTot4.UseVisualStyleBackColor = true;
			this.EnabledTot4.Click += new System.EventHandler(this.EnabledTot1_CheckedChanged);
			this.alarmTot4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.alarmTot4.Location = new System.Drawing.Point(13, 47);
			this.alarmTot4.Name = "alarmTot4";
			this.alarmTot4.Size = new System.Drawing.Size(862, 411);
			this.alarmTot4.TabIndex = 234;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.sectionTitle);
			base.Name = "totalizers";
			base.Size = new System.Drawing.Size(916, 631);
			this.panel1.ResumeLayout(false);
			this.TabTotalizers.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.Threshold1).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.Threshold2).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.Threshold3).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.Threshold4).EndInit();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label sectionTitle;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.TabControl TabTotalizers;

		private System.Windows.Forms.TabPage tabPage1;

		private System.Windows.Forms.CheckBox EnabledTot1;

		private BraroVan.Easy.AlarmRearm alarmTot1;

		private System.Windows.Forms.TabPage tabPage2;

		private System.Windows.Forms.CheckBox EnabledTot2;

		private BraroVan.Easy.AlarmRearm alarmTot2;

		private System.Windows.Forms.TabPage tabPage3;

		private System.Windows.Forms.CheckBox EnabledTot3;

		private BraroVan.Easy.AlarmRearm alarmTot3;

		private System.Windows.Forms.TabPage tabPage4;

		private System.Windows.Forms.CheckBox EnabledTot4;

		private BraroVan.Easy.AlarmRearm alarmTot4;

		private System.Windows.Forms.NumericUpDown Threshold1;

		private System.Windows.Forms.NumericUpDown Threshold2;

		private System.Windows.Forms.NumericUpDown Threshold3;

		private System.Windows.Forms.NumericUpDown Threshold4;

		private System.Windows.Forms.Label labelUnit1;

		private System.Windows.Forms.Label labelUnit2;

		private System.Windows.Forms.Label labelUnit3;

		private System.Windows.Forms.Label labelUnit4;

		private System.Windows.Forms.Button buttonModifyParams1;

		private System.Windows.Forms.Button buttonModifyParams2;

		private System.Windows.Forms.Button buttonModifyParams3;

		private System.Windows.Forms.Button buttonModifyParams4;
	}
}
