namespace Seal.Windows.Panel
{
	partial class TestCounterEditForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCounterEditForm));
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupBoxCounters = new System.Windows.Forms.GroupBox();
			this.buttonResetPartial = new System.Windows.Forms.Button();
			this.buttonResetTotal = new System.Windows.Forms.Button();
			this.labelPartialUnit = new System.Windows.Forms.Label();
			this.labelTotalUnit = new System.Windows.Forms.Label();
			this.labelPartial = new System.Windows.Forms.Label();
			this.labelTotal = new System.Windows.Forms.Label();
			this.numericUpDownPartial = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownTotal = new System.Windows.Forms.NumericUpDown();
			this.labelWorkDay = new System.Windows.Forms.Label();
			this.labelWorkTime = new System.Windows.Forms.Label();
			this.numericUpDownWorkDays = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWorkSeconds = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWorkMinutes = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWorkHours = new System.Windows.Forms.NumericUpDown();
			this.labelWorkCounter = new System.Windows.Forms.Label();
			this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
			this.buttonReset = new System.Windows.Forms.Button();
			this.groupBoxWorktime = new System.Windows.Forms.GroupBox();
			this.groupBoxCounters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPartial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
			this.groupBoxWorktime.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
			this.buttonShowHelp.Location = new System.Drawing.Point(12, 103);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
			this.buttonShowHelp.TabIndex = 181;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(690, 103);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 23);
			this.buttonCancel.TabIndex = 183;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApply.Location = new System.Drawing.Point(584, 103);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(100, 23);
			this.buttonApply.TabIndex = 182;
			this.buttonApply.Text = "APPLY";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// groupBoxCounters
			// 
			this.groupBoxCounters.Controls.Add(this.buttonResetPartial);
			this.groupBoxCounters.Controls.Add(this.buttonResetTotal);
			this.groupBoxCounters.Controls.Add(this.labelPartialUnit);
			this.groupBoxCounters.Controls.Add(this.labelTotalUnit);
			this.groupBoxCounters.Controls.Add(this.labelPartial);
			this.groupBoxCounters.Controls.Add(this.labelTotal);
			this.groupBoxCounters.Controls.Add(this.numericUpDownPartial);
			this.groupBoxCounters.Controls.Add(this.numericUpDownTotal);
			this.groupBoxCounters.Location = new System.Drawing.Point(12, 13);
			this.groupBoxCounters.Name = "groupBoxCounters";
			this.groupBoxCounters.Size = new System.Drawing.Size(387, 84);
			this.groupBoxCounters.TabIndex = 189;
			this.groupBoxCounters.TabStop = false;
			this.groupBoxCounters.Text = "Update Values";
			// 
			// buttonResetPartial
			// 
			this.buttonResetPartial.Location = new System.Drawing.Point(314, 49);
			this.buttonResetPartial.Name = "buttonResetPartial";
			this.buttonResetPartial.Size = new System.Drawing.Size(53, 23);
			this.buttonResetPartial.TabIndex = 195;
			this.buttonResetPartial.Text = "RESET";
			this.buttonResetPartial.UseVisualStyleBackColor = true;
			this.buttonResetPartial.Click += new System.EventHandler(this.buttonResetPartial_Click);
			// 
			// buttonResetTotal
			// 
			this.buttonResetTotal.Location = new System.Drawing.Point(314, 26);
			this.buttonResetTotal.Name = "buttonResetTotal";
			this.buttonResetTotal.Size = new System.Drawing.Size(53, 23);
			this.buttonResetTotal.TabIndex = 194;
			this.buttonResetTotal.Text = "RESET";
			this.buttonResetTotal.UseVisualStyleBackColor = true;
			this.buttonResetTotal.Click += new System.EventHandler(this.buttonResetTotal_Click);
			// 
			// labelPartialUnit
			// 
			this.labelPartialUnit.AutoSize = true;
			this.labelPartialUnit.Location = new System.Drawing.Point(246, 54);
			this.labelPartialUnit.Name = "labelPartialUnit";
			this.labelPartialUnit.Size = new System.Drawing.Size(26, 13);
			this.labelPartialUnit.TabIndex = 193;
			this.labelPartialUnit.Text = "Unit";
			// 
			// labelTotalUnit
			// 
			this.labelTotalUnit.AutoSize = true;
			this.labelTotalUnit.Location = new System.Drawing.Point(245, 28);
			this.labelTotalUnit.Name = "labelTotalUnit";
			this.labelTotalUnit.Size = new System.Drawing.Size(26, 13);
			this.labelTotalUnit.TabIndex = 192;
			this.labelTotalUnit.Text = "Unit";
			// 
			// labelPartial
			// 
			this.labelPartial.AutoSize = true;
			this.labelPartial.Location = new System.Drawing.Point(7, 54);
			this.labelPartial.Name = "labelPartial";
			this.labelPartial.Size = new System.Drawing.Size(76, 13);
			this.labelPartial.TabIndex = 191;
			this.labelPartial.Text = "Partial Counter";
			// 
			// labelTotal
			// 
			this.labelTotal.AutoSize = true;
			this.labelTotal.Location = new System.Drawing.Point(7, 28);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Size = new System.Drawing.Size(71, 13);
			this.labelTotal.TabIndex = 190;
			this.labelTotal.Text = "Total Counter";
			// 
			// numericUpDownPartial
			// 
			this.numericUpDownPartial.DecimalPlaces = 5;
			this.numericUpDownPartial.Location = new System.Drawing.Point(120, 52);
			this.numericUpDownPartial.Maximum = new decimal(new int[] {
			999999999,
			0,
			0,
			0});
			this.numericUpDownPartial.Name = "numericUpDownPartial";
			this.numericUpDownPartial.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownPartial.TabIndex = 188;
			this.numericUpDownPartial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownPartial.ValueChanged += new System.EventHandler(this.numericUpDownPartial_ValueChanged);
			// 
			// numericUpDownTotal
			// 
			this.numericUpDownTotal.DecimalPlaces = 5;
			this.numericUpDownTotal.Location = new System.Drawing.Point(119, 26);
			this.numericUpDownTotal.Maximum = new decimal(new int[] {
			999999999,
			0,
			0,
			0});
			this.numericUpDownTotal.Name = "numericUpDownTotal";
			this.numericUpDownTotal.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownTotal.TabIndex = 187;
			this.numericUpDownTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownTotal.ValueChanged += new System.EventHandler(this.numericUpDownTotal_ValueChanged);
			// 
			// labelWorkDay
			// 
			this.labelWorkDay.AutoSize = true;
			this.labelWorkDay.Location = new System.Drawing.Point(173, 28);
			this.labelWorkDay.Name = "labelWorkDay";
			this.labelWorkDay.Size = new System.Drawing.Size(31, 13);
			this.labelWorkDay.TabIndex = 227;
			this.labelWorkDay.Text = "Days";
			// 
			// labelWorkTime
			// 
			this.labelWorkTime.AutoSize = true;
			this.labelWorkTime.Location = new System.Drawing.Point(348, 28);
			this.labelWorkTime.Name = "labelWorkTime";
			this.labelWorkTime.Size = new System.Drawing.Size(30, 13);
			this.labelWorkTime.TabIndex = 226;
			this.labelWorkTime.Text = "Time";
			// 
			// numericUpDownWorkDays
			// 
			this.numericUpDownWorkDays.Location = new System.Drawing.Point(118, 26);
			this.numericUpDownWorkDays.Maximum = new decimal(new int[] {
			366,
			0,
			0,
			0});
			this.numericUpDownWorkDays.Name = "numericUpDownWorkDays";
			this.numericUpDownWorkDays.Size = new System.Drawing.Size(49, 20);
			this.numericUpDownWorkDays.TabIndex = 225;
			this.numericUpDownWorkDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownWorkDays.ValueChanged += new System.EventHandler(this.numericUpDownWorktime_ValueChanged);
			// 
			// numericUpDownWorkSeconds
			// 
			this.numericUpDownWorkSeconds.Location = new System.Drawing.Point(302, 26);
			this.numericUpDownWorkSeconds.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDownWorkSeconds.Name = "numericUpDownWorkSeconds";
			this.numericUpDownWorkSeconds.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownWorkSeconds.TabIndex = 224;
			this.numericUpDownWorkSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownWorkMinutes
			// 
			this.numericUpDownWorkMinutes.Location = new System.Drawing.Point(256, 26);
			this.numericUpDownWorkMinutes.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDownWorkMinutes.Name = "numericUpDownWorkMinutes";
			this.numericUpDownWorkMinutes.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownWorkMinutes.TabIndex = 223;
			this.numericUpDownWorkMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownWorkHours
			// 
			this.numericUpDownWorkHours.Location = new System.Drawing.Point(210, 26);
			this.numericUpDownWorkHours.Maximum = new decimal(new int[] {
			23,
			0,
			0,
			0});
			this.numericUpDownWorkHours.Name = "numericUpDownWorkHours";
			this.numericUpDownWorkHours.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownWorkHours.TabIndex = 222;
			this.numericUpDownWorkHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelWorkCounter
			// 
			this.labelWorkCounter.AutoSize = true;
			this.labelWorkCounter.Location = new System.Drawing.Point(6, 28);
			this.labelWorkCounter.Name = "labelWorkCounter";
			this.labelWorkCounter.Size = new System.Drawing.Size(99, 13);
			this.labelWorkCounter.TabIndex = 221;
			this.labelWorkCounter.Text = "Work Time Counter";
			// 
			// errorProviderValidate
			// 
			this.errorProviderValidate.ContainerControl = this;
			// 
			// buttonReset
			// 
			this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonReset.Location = new System.Drawing.Point(478, 103);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(100, 23);
			this.buttonReset.TabIndex = 190;
			this.buttonReset.Text = "RESET";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// groupBoxWorktime
			// 
			this.groupBoxWorktime.Controls.Add(this.labelWorkDay);
			this.groupBoxWorktime.Controls.Add(this.labelWorkCounter);
			this.groupBoxWorktime.Controls.Add(this.labelWorkTime);
			this.groupBoxWorktime.Controls.Add(this.numericUpDownWorkHours);
			this.groupBoxWorktime.Controls.Add(this.numericUpDownWorkDays);
			this.groupBoxWorktime.Controls.Add(this.numericUpDownWorkMinutes);
			this.groupBoxWorktime.Controls.Add(this.numericUpDownWorkSeconds);
			this.groupBoxWorktime.Location = new System.Drawing.Point(405, 13);
			this.groupBoxWorktime.Name = "groupBoxWorktime";
			this.groupBoxWorktime.Size = new System.Drawing.Size(387, 57);
			this.groupBoxWorktime.TabIndex = 228;
			this.groupBoxWorktime.TabStop = false;
			this.groupBoxWorktime.Text = "Update Values";
			// 
			// TestCounterEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(802, 138);
			this.Controls.Add(this.groupBoxWorktime);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.groupBoxCounters);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonShowHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TestCounterEditForm";
			this.Text = "RTU Counters";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TestCounterEditForm_FormClosed);
			this.groupBoxCounters.ResumeLayout(false);
			this.groupBoxCounters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPartial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
			this.groupBoxWorktime.ResumeLayout(false);
			this.groupBoxWorktime.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button buttonShowHelp;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.GroupBox groupBoxCounters;
		private System.Windows.Forms.ErrorProvider errorProviderValidate;
		private System.Windows.Forms.Label labelPartial;
		private System.Windows.Forms.Label labelTotal;
		private System.Windows.Forms.NumericUpDown numericUpDownPartial;
		private System.Windows.Forms.NumericUpDown numericUpDownTotal;
		private System.Windows.Forms.Label labelPartialUnit;
		private System.Windows.Forms.Label labelTotalUnit;
		private System.Windows.Forms.Button buttonResetPartial;
		private System.Windows.Forms.Button buttonResetTotal;
		private System.Windows.Forms.Label labelWorkDay;
		private System.Windows.Forms.Label labelWorkTime;
		private System.Windows.Forms.NumericUpDown numericUpDownWorkDays;
		private System.Windows.Forms.NumericUpDown numericUpDownWorkSeconds;
		private System.Windows.Forms.NumericUpDown numericUpDownWorkMinutes;
		private System.Windows.Forms.NumericUpDown numericUpDownWorkHours;
		private System.Windows.Forms.Label labelWorkCounter;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.GroupBox groupBoxWorktime;
	}
}
