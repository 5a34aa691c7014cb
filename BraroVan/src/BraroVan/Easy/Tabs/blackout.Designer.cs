namespace BraroVan.Easy.Tabs
{
    partial class blackout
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBlackout = new System.Windows.Forms.TabPage();
            this.labelPowerBack1 = new System.Windows.Forms.Label();
            this.numericUpDownPowerBack = new System.Windows.Forms.NumericUpDown();
            this.labelPowerBack = new System.Windows.Forms.Label();
            this.labelBlackoutTime1 = new System.Windows.Forms.Label();
            this.numericUpDownBlackoutTime = new System.Windows.Forms.NumericUpDown();
            this.labelBlackoutTime = new System.Windows.Forms.Label();
            this.alarmBlackout = new BraroVan.Easy.AlarmRearm();
            this.EnabledNB = new System.Windows.Forms.CheckBox();
            this.tabLowBattery = new System.Windows.Forms.TabPage();
            this.EnabledBB = new System.Windows.Forms.CheckBox();
            this.alarmBattery = new BraroVan.Easy.AlarmRearm();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabBlackout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPowerBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBlackoutTime)).BeginInit();
            this.tabLowBattery.SuspendLayout();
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
            this.sectionTitle.Size = new System.Drawing.Size(1433, 32);
            this.sectionTitle.TabIndex = 5;
            this.sectionTitle.Text = "Blackout";
            this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(1433, 796);
            this.panel1.TabIndex = 6;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabBlackout);
            this.tabControl1.Controls.Add(this.tabLowBattery);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1413, 776);
            this.tabControl1.TabIndex = 197;
            // 
            // tabBlackout
            // 
            this.tabBlackout.AutoScroll = true;
            this.tabBlackout.BackColor = System.Drawing.SystemColors.Control;
            this.tabBlackout.Controls.Add(this.labelPowerBack1);
            this.tabBlackout.Controls.Add(this.numericUpDownPowerBack);
            this.tabBlackout.Controls.Add(this.labelPowerBack);
            this.tabBlackout.Controls.Add(this.labelBlackoutTime1);
            this.tabBlackout.Controls.Add(this.numericUpDownBlackoutTime);
            this.tabBlackout.Controls.Add(this.labelBlackoutTime);
            this.tabBlackout.Controls.Add(this.alarmBlackout);
            this.tabBlackout.Controls.Add(this.EnabledNB);
            this.tabBlackout.Location = new System.Drawing.Point(4, 22);
            this.tabBlackout.Name = "tabBlackout";
            this.tabBlackout.Padding = new System.Windows.Forms.Padding(10);
            this.tabBlackout.Size = new System.Drawing.Size(1405, 750);
            this.tabBlackout.TabIndex = 0;
            this.tabBlackout.Text = "Network Blackout";
            // 
            // labelPowerBack1
            // 
            this.labelPowerBack1.AutoSize = true;
            this.labelPowerBack1.Location = new System.Drawing.Point(483, 39);
            this.labelPowerBack1.Name = "labelPowerBack1";
            this.labelPowerBack1.Size = new System.Drawing.Size(18, 13);
            this.labelPowerBack1.TabIndex = 203;
            this.labelPowerBack1.Text = "(s)";
            // 
            // numericUpDownPowerBack
            // 
            this.numericUpDownPowerBack.DecimalPlaces = 1;
            this.numericUpDownPowerBack.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownPowerBack.Location = new System.Drawing.Point(345, 37);
            this.numericUpDownPowerBack.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numericUpDownPowerBack.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownPowerBack.Name = "numericUpDownPowerBack";
            this.numericUpDownPowerBack.Size = new System.Drawing.Size(132, 20);
            this.numericUpDownPowerBack.TabIndex = 202;
            this.numericUpDownPowerBack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPowerBack.Value = new decimal(new int[] {
            600,
            0,
            0,
            65536});
            // 
            // labelPowerBack
            // 
            this.labelPowerBack.AutoSize = true;
            this.labelPowerBack.Location = new System.Drawing.Point(342, 21);
            this.labelPowerBack.Name = "labelPowerBack";
            this.labelPowerBack.Size = new System.Drawing.Size(159, 13);
            this.labelPowerBack.TabIndex = 201;
            this.labelPowerBack.Text = "Alarm recovery if power back for";
            // 
            // labelBlackoutTime1
            // 
            this.labelBlackoutTime1.AutoSize = true;
            this.labelBlackoutTime1.Location = new System.Drawing.Point(276, 37);
            this.labelBlackoutTime1.Name = "labelBlackoutTime1";
            this.labelBlackoutTime1.Size = new System.Drawing.Size(18, 13);
            this.labelBlackoutTime1.TabIndex = 200;
            this.labelBlackoutTime1.Text = "(s)";
            // 
            // numericUpDownBlackoutTime
            // 
            this.numericUpDownBlackoutTime.DecimalPlaces = 1;
            this.numericUpDownBlackoutTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownBlackoutTime.Location = new System.Drawing.Point(138, 35);
            this.numericUpDownBlackoutTime.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numericUpDownBlackoutTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownBlackoutTime.Name = "numericUpDownBlackoutTime";
            this.numericUpDownBlackoutTime.Size = new System.Drawing.Size(132, 20);
            this.numericUpDownBlackoutTime.TabIndex = 199;
            this.numericUpDownBlackoutTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBlackoutTime.Value = new decimal(new int[] {
            1200,
            0,
            0,
            65536});
            // 
            // labelBlackoutTime
            // 
            this.labelBlackoutTime.AutoSize = true;
            this.labelBlackoutTime.Location = new System.Drawing.Point(135, 19);
            this.labelBlackoutTime.Name = "labelBlackoutTime";
            this.labelBlackoutTime.Size = new System.Drawing.Size(104, 13);
            this.labelBlackoutTime.TabIndex = 198;
            this.labelBlackoutTime.Text = "Alert if blackout lasts";
            this.labelBlackoutTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // alarmBlackout
            // 
            this.alarmBlackout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alarmBlackout.Enabled = false;
            this.alarmBlackout.Location = new System.Drawing.Point(5, 69);
            this.alarmBlackout.Name = "alarmBlackout";
            this.alarmBlackout.Size = new System.Drawing.Size(1387, 607);
            this.alarmBlackout.TabIndex = 197;
            // 
            // EnabledNB
            // 
            this.EnabledNB.AutoSize = true;
            this.EnabledNB.Location = new System.Drawing.Point(9, 18);
            this.EnabledNB.Name = "EnabledNB";
            this.EnabledNB.Size = new System.Drawing.Size(88, 17);
            this.EnabledNB.TabIndex = 194;
            this.EnabledNB.Text = "Enable Alarm";
            this.EnabledNB.UseVisualStyleBackColor = true;
            this.EnabledNB.CheckedChanged += new System.EventHandler(this.Enabled_CheckedChanged);
            // 
            // tabLowBattery
            // 
            this.tabLowBattery.AutoScroll = true;
            this.tabLowBattery.BackColor = System.Drawing.SystemColors.Control;
            this.tabLowBattery.Controls.Add(this.EnabledBB);
            this.tabLowBattery.Controls.Add(this.alarmBattery);
            this.tabLowBattery.Location = new System.Drawing.Point(4, 22);
            this.tabLowBattery.Name = "tabLowBattery";
            this.tabLowBattery.Padding = new System.Windows.Forms.Padding(10);
            this.tabLowBattery.Size = new System.Drawing.Size(1405, 750);
            this.tabLowBattery.TabIndex = 1;
            this.tabLowBattery.Text = "Low Battery";
            // 
            // EnabledBB
            // 
            this.EnabledBB.AutoSize = true;
            this.EnabledBB.Location = new System.Drawing.Point(9, 18);
            this.EnabledBB.Name = "EnabledBB";
            this.EnabledBB.Size = new System.Drawing.Size(88, 17);
            this.EnabledBB.TabIndex = 195;
            this.EnabledBB.Text = "Enable Alarm";
            this.EnabledBB.UseVisualStyleBackColor = true;
            this.EnabledBB.CheckedChanged += new System.EventHandler(this.EnabledBB_CheckedChanged);
            // 
            // alarmBattery
            // 
            this.alarmBattery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alarmBattery.Location = new System.Drawing.Point(6, 47);
            this.alarmBattery.Name = "alarmBattery";
            this.alarmBattery.Size = new System.Drawing.Size(1386, 607);
            this.alarmBattery.TabIndex = 0;
            // 
            // blackout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sectionTitle);
            this.Name = "blackout";
            this.Size = new System.Drawing.Size(1433, 828);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabBlackout.ResumeLayout(false);
            this.tabBlackout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPowerBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBlackoutTime)).EndInit();
            this.tabLowBattery.ResumeLayout(false);
            this.tabLowBattery.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label sectionTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox EnabledNB;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabBlackout;
        private System.Windows.Forms.TabPage tabLowBattery;
        private AlarmRearm alarmBlackout;
        private AlarmRearm alarmBattery;
        private System.Windows.Forms.CheckBox EnabledBB;
        private System.Windows.Forms.Label labelPowerBack1;
        private System.Windows.Forms.NumericUpDown numericUpDownPowerBack;
        private System.Windows.Forms.Label labelPowerBack;
        private System.Windows.Forms.Label labelBlackoutTime1;
        private System.Windows.Forms.NumericUpDown numericUpDownBlackoutTime;
        private System.Windows.Forms.Label labelBlackoutTime;
    }
}
