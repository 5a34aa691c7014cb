namespace BraroVan.ProjectModel.DataForms
{
    partial class GpsData
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ture se le risorse gestite devono essere eliminate; in caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEnabled = new System.Windows.Forms.CheckBox();
            this.label752 = new System.Windows.Forms.Label();
            this.checkBoxTrackerSD = new System.Windows.Forms.CheckBox();
            this.AcrtivateRefreshTime = new System.Windows.Forms.NumericUpDown();
            this.checkBoxTrackerSendSMS = new System.Windows.Forms.CheckBox();
            this.label751 = new System.Windows.Forms.Label();
            this.labelNote = new System.Windows.Forms.Label();
            this.checkExternaleGPS = new System.Windows.Forms.CheckBox();
            this.checkGPSNoSim = new System.Windows.Forms.CheckBox();
            this.checkLockGPS = new System.Windows.Forms.CheckBox();
            this.groupTracker = new System.Windows.Forms.GroupBox();
            this.checkEnableTrackerRefresh = new System.Windows.Forms.CheckBox();
            this.GpsRefresh = new System.Windows.Forms.NumericUpDown();
            this.labelGPSPosition = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.AcrtivateRefreshTime)).BeginInit();
            this.groupTracker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GpsRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEnabled
            // 
            this.checkEnabled.AutoSize = true;
            this.checkEnabled.Location = new System.Drawing.Point(17, 20);
            this.checkEnabled.Name = "checkEnabled";
            this.checkEnabled.Size = new System.Drawing.Size(65, 17);
            this.checkEnabled.TabIndex = 0;
            this.checkEnabled.Text = "Enabled";
            this.checkEnabled.UseVisualStyleBackColor = true;
            this.checkEnabled.CheckedChanged += new System.EventHandler(this.checkEnabled_CheckedChanged);
            // 
            // label752
            // 
            this.label752.AutoSize = true;
            this.label752.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label752.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label752.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label752.Location = new System.Drawing.Point(238, 26);
            this.label752.Name = "label752";
            this.label752.Size = new System.Drawing.Size(195, 13);
            this.label752.TabIndex = 533;
            this.label752.Text = "minutes, MyAlarm2 will do the following :";
            // 
            // checkBoxTrackerSD
            // 
            this.checkBoxTrackerSD.AutoSize = true;
            this.checkBoxTrackerSD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBoxTrackerSD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxTrackerSD.Location = new System.Drawing.Point(169, 63);
            this.checkBoxTrackerSD.Name = "checkBoxTrackerSD";
            this.checkBoxTrackerSD.Size = new System.Drawing.Size(224, 17);
            this.checkBoxTrackerSD.TabIndex = 532;
            this.checkBoxTrackerSD.Text = "Save position on microSD (SYSLOG.CSV)";
            this.checkBoxTrackerSD.UseVisualStyleBackColor = true;
            // 
            // AcrtivateRefreshTime
            // 
            this.AcrtivateRefreshTime.BackColor = System.Drawing.SystemColors.Window;
            this.AcrtivateRefreshTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.AcrtivateRefreshTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AcrtivateRefreshTime.Location = new System.Drawing.Point(137, 22);
            this.AcrtivateRefreshTime.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.AcrtivateRefreshTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AcrtivateRefreshTime.Name = "AcrtivateRefreshTime";
            this.AcrtivateRefreshTime.Size = new System.Drawing.Size(95, 22);
            this.AcrtivateRefreshTime.TabIndex = 527;
            this.AcrtivateRefreshTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AcrtivateRefreshTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxTrackerSendSMS
            // 
            this.checkBoxTrackerSendSMS.AutoSize = true;
            this.checkBoxTrackerSendSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBoxTrackerSendSMS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxTrackerSendSMS.Location = new System.Drawing.Point(19, 63);
            this.checkBoxTrackerSendSMS.Name = "checkBoxTrackerSendSMS";
            this.checkBoxTrackerSendSMS.Size = new System.Drawing.Size(130, 17);
            this.checkBoxTrackerSendSMS.TabIndex = 531;
            this.checkBoxTrackerSendSMS.Text = "Send position by SMS";
            this.checkBoxTrackerSendSMS.UseVisualStyleBackColor = true;
            // 
            // label751
            // 
            this.label751.AutoSize = true;
            this.label751.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label751.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label751.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label751.Location = new System.Drawing.Point(16, 26);
            this.label751.Name = "label751";
            this.label751.Size = new System.Drawing.Size(115, 13);
            this.label751.TabIndex = 526;
            this.label751.Text = "When activated, every";
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelNote.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNote.Location = new System.Drawing.Point(16, 100);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(343, 26);
            this.labelNote.TabIndex = 525;
            this.labelNote.Text = "Tracker can be activated or disactivated anytime by using the \r\nsms commands \"SET" +
    " GPS.TRACK ON\" AND \"SET GPS.TRACK OFF\"";
            this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkExternaleGPS
            // 
            this.checkExternaleGPS.AutoSize = true;
            this.checkExternaleGPS.Location = new System.Drawing.Point(17, 55);
            this.checkExternaleGPS.Name = "checkExternaleGPS";
            this.checkExternaleGPS.Size = new System.Drawing.Size(167, 17);
            this.checkExternaleGPS.TabIndex = 534;
            this.checkExternaleGPS.Text = "Use external antenna for GPS";
            this.checkExternaleGPS.UseVisualStyleBackColor = true;
            // 
            // checkGPSNoSim
            // 
            this.checkGPSNoSim.AutoSize = true;
            this.checkGPSNoSim.Location = new System.Drawing.Point(17, 86);
            this.checkGPSNoSim.Name = "checkGPSNoSim";
            this.checkGPSNoSim.Size = new System.Drawing.Size(304, 17);
            this.checkGPSNoSim.TabIndex = 535;
            this.checkGPSNoSim.Text = "Use GPS services without a SIM card inserted in MyAlarm2";
            this.checkGPSNoSim.UseVisualStyleBackColor = true;
            // 
            // checkLockGPS
            // 
            this.checkLockGPS.AutoSize = true;
            this.checkLockGPS.Location = new System.Drawing.Point(17, 117);
            this.checkLockGPS.Name = "checkLockGPS";
            this.checkLockGPS.Size = new System.Drawing.Size(316, 30);
            this.checkLockGPS.TabIndex = 536;
            this.checkLockGPS.Text = "Lock position manual editing\r\nPrevent the setting of new coordinates using device\'" +
    "s buttons";
            this.checkLockGPS.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkLockGPS.UseVisualStyleBackColor = true;
            // 
            // groupTracker
            // 
            this.groupTracker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTracker.Controls.Add(this.AcrtivateRefreshTime);
            this.groupTracker.Controls.Add(this.labelNote);
            this.groupTracker.Controls.Add(this.checkBoxTrackerSendSMS);
            this.groupTracker.Controls.Add(this.checkBoxTrackerSD);
            this.groupTracker.Controls.Add(this.label752);
            this.groupTracker.Controls.Add(this.label751);
            this.groupTracker.Location = new System.Drawing.Point(17, 222);
            this.groupTracker.Name = "groupTracker";
            this.groupTracker.Size = new System.Drawing.Size(498, 143);
            this.groupTracker.TabIndex = 538;
            this.groupTracker.TabStop = false;
            this.groupTracker.Text = "Tracker";
            // 
            // checkEnableTrackerRefresh
            // 
            this.checkEnableTrackerRefresh.AutoSize = true;
            this.checkEnableTrackerRefresh.Location = new System.Drawing.Point(17, 192);
            this.checkEnableTrackerRefresh.Name = "checkEnableTrackerRefresh";
            this.checkEnableTrackerRefresh.Size = new System.Drawing.Size(264, 17);
            this.checkEnableTrackerRefresh.TabIndex = 539;
            this.checkEnableTrackerRefresh.Text = "Enable tracker (timed comunication of the position)";
            this.checkEnableTrackerRefresh.UseVisualStyleBackColor = true;
            // 
            // GpsRefresh
            // 
            this.GpsRefresh.BackColor = System.Drawing.SystemColors.Window;
            this.GpsRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.GpsRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GpsRefresh.Location = new System.Drawing.Point(226, 160);
            this.GpsRefresh.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.GpsRefresh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.GpsRefresh.Name = "GpsRefresh";
            this.GpsRefresh.Size = new System.Drawing.Size(95, 22);
            this.GpsRefresh.TabIndex = 534;
            this.GpsRefresh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GpsRefresh.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // labelGPSPosition
            // 
            this.labelGPSPosition.AutoSize = true;
            this.labelGPSPosition.Location = new System.Drawing.Point(14, 164);
            this.labelGPSPosition.Name = "labelGPSPosition";
            this.labelGPSPosition.Size = new System.Drawing.Size(174, 13);
            this.labelGPSPosition.TabIndex = 540;
            this.labelGPSPosition.Text = "GPS position refresh time (seconds)";
            // 
            // GpsData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelGPSPosition);
            this.Controls.Add(this.GpsRefresh);
            this.Controls.Add(this.checkEnableTrackerRefresh);
            this.Controls.Add(this.groupTracker);
            this.Controls.Add(this.checkLockGPS);
            this.Controls.Add(this.checkGPSNoSim);
            this.Controls.Add(this.checkExternaleGPS);
            this.Controls.Add(this.checkEnabled);
            this.Name = "GpsData";
            this.Size = new System.Drawing.Size(523, 369);
            ((System.ComponentModel.ISupportInitialize)(this.AcrtivateRefreshTime)).EndInit();
            this.groupTracker.ResumeLayout(false);
            this.groupTracker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GpsRefresh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkEnabled;
        internal System.Windows.Forms.Label label752;
        internal System.Windows.Forms.CheckBox checkBoxTrackerSD;
        internal System.Windows.Forms.NumericUpDown AcrtivateRefreshTime;
        internal System.Windows.Forms.CheckBox checkBoxTrackerSendSMS;
        internal System.Windows.Forms.Label label751;
        internal System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.CheckBox checkExternaleGPS;
        private System.Windows.Forms.CheckBox checkGPSNoSim;
        private System.Windows.Forms.CheckBox checkLockGPS;
        private System.Windows.Forms.GroupBox groupTracker;
        private System.Windows.Forms.CheckBox checkEnableTrackerRefresh;
        internal System.Windows.Forms.NumericUpDown GpsRefresh;
        private System.Windows.Forms.Label labelGPSPosition;

    }
}
