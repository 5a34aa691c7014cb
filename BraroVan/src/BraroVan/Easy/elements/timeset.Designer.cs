namespace BraroVan.Easy.elements {
	public class timeset : System.Windows.Forms.UserControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelReportMonthlyOffsetDay;
		private System.Windows.Forms.NumericUpDown numericUpDownWorkDays;
		private System.Windows.Forms.NumericUpDown numericUpDownWorkSeconds;
		private System.Windows.Forms.NumericUpDown numericUpDownWorkMinutes;
		private System.Windows.Forms.NumericUpDown numericUpDownWorkHours;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		public timeset() {
			InitializeComponent();
		}
		public int Days {
			get { return (int)numericUpDownWorkDays.Value; }
			set { numericUpDownWorkDays.Value = (decimal)value; }
		}

		public int Hours {
			get { return (int)numericUpDownWorkHours.Value; }
			set { numericUpDownWorkHours.Value = (decimal)value; }
		}

		public int Minutes {
			get { return (int)numericUpDownWorkMinutes.Value; }
			set { numericUpDownWorkMinutes.Value = (decimal)value; }
		}

		public int Seconds {
			get { return (int)numericUpDownWorkSeconds.Value; }
			set { numericUpDownWorkSeconds.Value = (decimal)value; }
		}

		public bool Enable {
			set {
				numericUpDownWorkDays.Enabled = value;
				numericUpDownWorkHours.Enabled = value;
				numericUpDownWorkMinutes.Enabled = value;
				numericUpDownWorkSeconds.Enabled = value;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.labelReportMonthlyOffsetDay = new System.Windows.Forms.Label();
			this.numericUpDownWorkDays = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWorkSeconds = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWorkMinutes = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWorkHours = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).BeginInit();
			this.SuspendLayout();
			// 
			// labelReportMonthlyOffsetDay
			// 
			this.labelReportMonthlyOffsetDay.AutoSize = true;
			this.labelReportMonthlyOffsetDay.Location = new System.Drawing.Point(55, 2);
			this.labelReportMonthlyOffsetDay.Name = "labelReportMonthlyOffsetDay";
			this.labelReportMonthlyOffsetDay.Size = new System.Drawing.Size(31, 13);
			this.labelReportMonthlyOffsetDay.TabIndex = 232;
			this.labelReportMonthlyOffsetDay.Text = "Days";
			// 
			// numericUpDownWorkDays
			// 
			this.numericUpDownWorkDays.Enabled = false;
			this.numericUpDownWorkDays.Location = new System.Drawing.Point(0, 0);
			this.numericUpDownWorkDays.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
			this.numericUpDownWorkDays.Name = "numericUpDownWorkDays";
			this.numericUpDownWorkDays.Size = new System.Drawing.Size(49, 20);
			this.numericUpDownWorkDays.TabIndex = 231;
			this.numericUpDownWorkDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownWorkSeconds
			// 
			this.numericUpDownWorkSeconds.Enabled = false;
			this.numericUpDownWorkSeconds.Location = new System.Drawing.Point(254, 0);
			this.numericUpDownWorkSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDownWorkSeconds.Name = "numericUpDownWorkSeconds";
			this.numericUpDownWorkSeconds.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownWorkSeconds.TabIndex = 230;
			this.numericUpDownWorkSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownWorkMinutes
			// 
			this.numericUpDownWorkMinutes.Enabled = false;
			this.numericUpDownWorkMinutes.Location = new System.Drawing.Point(179, 0);
			this.numericUpDownWorkMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDownWorkMinutes.Name = "numericUpDownWorkMinutes";
			this.numericUpDownWorkMinutes.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownWorkMinutes.TabIndex = 229;
			this.numericUpDownWorkMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownWorkHours
			// 
			this.numericUpDownWorkHours.Enabled = false;
			this.numericUpDownWorkHours.Location = new System.Drawing.Point(92, 0);
			this.numericUpDownWorkHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDownWorkHours.Name = "numericUpDownWorkHours";
			this.numericUpDownWorkHours.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownWorkHours.TabIndex = 228;
			this.numericUpDownWorkHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(138, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 233;
			this.label1.Text = "hours";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(225, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 13);
			this.label2.TabIndex = 234;
			this.label2.Text = "min";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(300, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 13);
			this.label3.TabIndex = 235;
			this.label3.Text = "s";
			// 
			// timeset
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelReportMonthlyOffsetDay);
			this.Controls.Add(this.numericUpDownWorkDays);
			this.Controls.Add(this.numericUpDownWorkSeconds);
			this.Controls.Add(this.numericUpDownWorkMinutes);
			this.Controls.Add(this.numericUpDownWorkHours);
			this.Name = "timeset";
			this.Size = new System.Drawing.Size(432, 150);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
