namespace BraroVan.ProjectModel.DataForms
{
    partial class DinDataWorkTimeCounter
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
            this.groupBoxHourCounter = new System.Windows.Forms.GroupBox();
            this.radioButtonWorkNone = new System.Windows.Forms.RadioButton();
            this.labelReportMonthlyOffsetDay = new System.Windows.Forms.Label();
            this.labelReportMonthlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownWorkDays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWorkSeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWorkMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWorkHours = new System.Windows.Forms.NumericUpDown();
            this.labelWorkCondition = new System.Windows.Forms.Label();
            this.radioButtonWorkCounter = new System.Windows.Forms.RadioButton();
            this.radioButtonWorkTimeout = new System.Windows.Forms.RadioButton();
            this.labelWorkCounterThreshold = new System.Windows.Forms.Label();
            this.groupBoxHourCounter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxHourCounter
            // 
            this.groupBoxHourCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxHourCounter.Controls.Add(this.radioButtonWorkNone);
            this.groupBoxHourCounter.Controls.Add(this.labelReportMonthlyOffsetDay);
            this.groupBoxHourCounter.Controls.Add(this.labelReportMonthlyOffsetTime);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownWorkDays);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownWorkSeconds);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownWorkMinutes);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownWorkHours);
            this.groupBoxHourCounter.Controls.Add(this.labelWorkCondition);
            this.groupBoxHourCounter.Controls.Add(this.radioButtonWorkCounter);
            this.groupBoxHourCounter.Controls.Add(this.radioButtonWorkTimeout);
            this.groupBoxHourCounter.Controls.Add(this.labelWorkCounterThreshold);
            this.groupBoxHourCounter.Location = new System.Drawing.Point(3, 3);
            this.groupBoxHourCounter.Name = "groupBoxHourCounter";
            this.groupBoxHourCounter.Size = new System.Drawing.Size(400, 92);
            this.groupBoxHourCounter.TabIndex = 109;
            this.groupBoxHourCounter.TabStop = false;
            this.groupBoxHourCounter.Text = "Work Time Counter";
            // 
            // radioButtonWorkNone
            // 
            this.radioButtonWorkNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonWorkNone.AutoSize = true;
            this.radioButtonWorkNone.Checked = true;
            this.radioButtonWorkNone.Location = new System.Drawing.Point(157, 26);
            this.radioButtonWorkNone.Name = "radioButtonWorkNone";
            this.radioButtonWorkNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonWorkNone.TabIndex = 221;
            this.radioButtonWorkNone.TabStop = true;
            this.radioButtonWorkNone.Text = "None";
            this.radioButtonWorkNone.UseVisualStyleBackColor = true;
            this.radioButtonWorkNone.CheckedChanged += new System.EventHandler(this.radioButtonWorkCounter_CheckedChanged);
            // 
            // labelReportMonthlyOffsetDay
            // 
            this.labelReportMonthlyOffsetDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReportMonthlyOffsetDay.AutoSize = true;
            this.labelReportMonthlyOffsetDay.Enabled = false;
            this.labelReportMonthlyOffsetDay.Location = new System.Drawing.Point(177, 58);
            this.labelReportMonthlyOffsetDay.Name = "labelReportMonthlyOffsetDay";
            this.labelReportMonthlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelReportMonthlyOffsetDay.TabIndex = 220;
            this.labelReportMonthlyOffsetDay.Text = "Days";
            // 
            // labelReportMonthlyOffsetTime
            // 
            this.labelReportMonthlyOffsetTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReportMonthlyOffsetTime.AutoSize = true;
            this.labelReportMonthlyOffsetTime.Enabled = false;
            this.labelReportMonthlyOffsetTime.Location = new System.Drawing.Point(352, 58);
            this.labelReportMonthlyOffsetTime.Name = "labelReportMonthlyOffsetTime";
            this.labelReportMonthlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportMonthlyOffsetTime.TabIndex = 219;
            this.labelReportMonthlyOffsetTime.Text = "Time";
            // 
            // numericUpDownWorkDays
            // 
            this.numericUpDownWorkDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkDays.Enabled = false;
            this.numericUpDownWorkDays.Location = new System.Drawing.Point(122, 56);
            this.numericUpDownWorkDays.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
            this.numericUpDownWorkDays.Name = "numericUpDownWorkDays";
            this.numericUpDownWorkDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownWorkDays.TabIndex = 218;
            this.numericUpDownWorkDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWorkDays.ValueChanged += new System.EventHandler(this.numericUpDownWorkDays_ValueChanged);
            // 
            // numericUpDownWorkSeconds
            // 
            this.numericUpDownWorkSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkSeconds.Enabled = false;
            this.numericUpDownWorkSeconds.Location = new System.Drawing.Point(306, 56);
            this.numericUpDownWorkSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWorkSeconds.Name = "numericUpDownWorkSeconds";
            this.numericUpDownWorkSeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWorkSeconds.TabIndex = 217;
            this.numericUpDownWorkSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWorkSeconds.ValueChanged += new System.EventHandler(this.numericUpDownWorkSeconds_ValueChanged);
            // 
            // numericUpDownWorkMinutes
            // 
            this.numericUpDownWorkMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkMinutes.Enabled = false;
            this.numericUpDownWorkMinutes.Location = new System.Drawing.Point(260, 56);
            this.numericUpDownWorkMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWorkMinutes.Name = "numericUpDownWorkMinutes";
            this.numericUpDownWorkMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWorkMinutes.TabIndex = 216;
            this.numericUpDownWorkMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWorkMinutes.ValueChanged += new System.EventHandler(this.numericUpDownWorkMinutes_ValueChanged);
            // 
            // numericUpDownWorkHours
            // 
            this.numericUpDownWorkHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkHours.Enabled = false;
            this.numericUpDownWorkHours.Location = new System.Drawing.Point(214, 56);
            this.numericUpDownWorkHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownWorkHours.Name = "numericUpDownWorkHours";
            this.numericUpDownWorkHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWorkHours.TabIndex = 215;
            this.numericUpDownWorkHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWorkHours.ValueChanged += new System.EventHandler(this.numericUpDownWorkHours_ValueChanged);
            // 
            // labelWorkCondition
            // 
            this.labelWorkCondition.AutoSize = true;
            this.labelWorkCondition.Location = new System.Drawing.Point(18, 28);
            this.labelWorkCondition.Name = "labelWorkCondition";
            this.labelWorkCondition.Size = new System.Drawing.Size(71, 13);
            this.labelWorkCondition.TabIndex = 161;
            this.labelWorkCondition.Text = "Counter Type";
            // 
            // radioButtonWorkCounter
            // 
            this.radioButtonWorkCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonWorkCounter.AutoSize = true;
            this.radioButtonWorkCounter.Location = new System.Drawing.Point(219, 26);
            this.radioButtonWorkCounter.Name = "radioButtonWorkCounter";
            this.radioButtonWorkCounter.Size = new System.Drawing.Size(77, 17);
            this.radioButtonWorkCounter.TabIndex = 160;
            this.radioButtonWorkCounter.Text = "Work Time";
            this.radioButtonWorkCounter.UseVisualStyleBackColor = true;
            this.radioButtonWorkCounter.CheckedChanged += new System.EventHandler(this.radioButtonWorkCounter_CheckedChanged);
            // 
            // radioButtonWorkTimeout
            // 
            this.radioButtonWorkTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonWorkTimeout.AutoSize = true;
            this.radioButtonWorkTimeout.Location = new System.Drawing.Point(309, 26);
            this.radioButtonWorkTimeout.Name = "radioButtonWorkTimeout";
            this.radioButtonWorkTimeout.Size = new System.Drawing.Size(63, 17);
            this.radioButtonWorkTimeout.TabIndex = 159;
            this.radioButtonWorkTimeout.Text = "Timeout";
            this.radioButtonWorkTimeout.UseVisualStyleBackColor = true;
            this.radioButtonWorkTimeout.CheckedChanged += new System.EventHandler(this.radioButtonWorkCounter_CheckedChanged);
            // 
            // labelWorkCounterThreshold
            // 
            this.labelWorkCounterThreshold.AutoSize = true;
            this.labelWorkCounterThreshold.Enabled = false;
            this.labelWorkCounterThreshold.Location = new System.Drawing.Point(18, 58);
            this.labelWorkCounterThreshold.Name = "labelWorkCounterThreshold";
            this.labelWorkCounterThreshold.Size = new System.Drawing.Size(83, 13);
            this.labelWorkCounterThreshold.TabIndex = 12;
            this.labelWorkCounterThreshold.Text = "Alarm Threshold";
            // 
            // DinDataWorkTimeCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxHourCounter);
            this.Name = "DinDataWorkTimeCounter";
            this.Size = new System.Drawing.Size(409, 102);
            this.groupBoxHourCounter.ResumeLayout(false);
            this.groupBoxHourCounter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxHourCounter;
        private System.Windows.Forms.RadioButton radioButtonWorkNone;
        private System.Windows.Forms.Label labelReportMonthlyOffsetDay;
        private System.Windows.Forms.Label labelReportMonthlyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkDays;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkHours;
        private System.Windows.Forms.Label labelWorkCondition;
        private System.Windows.Forms.RadioButton radioButtonWorkCounter;
        private System.Windows.Forms.RadioButton radioButtonWorkTimeout;
        private System.Windows.Forms.Label labelWorkCounterThreshold;
    }
}
