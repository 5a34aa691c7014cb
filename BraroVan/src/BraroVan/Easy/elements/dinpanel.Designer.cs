using System.Collections.Generic;

namespace BraroVan.Easy.elements
{
    partial class dinpanel 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private notification notifications;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dinpanel));
            this.dinEnabled = new System.Windows.Forms.CheckBox();
            this.actionType = new System.Windows.Forms.ComboBox();
            this.labelDINStatus = new System.Windows.Forms.Label();
            this.filter = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.sendToSysLog = new System.Windows.Forms.CheckBox();
            this.caption = new System.Windows.Forms.Label();
            this.notifications = new BraroVan.Easy.elements.notification();
            this.rearm = new BraroVan.Easy.elements.rearm();
            this.actions = new BraroVan.Easy.elements.actions();
            this.comboUnit = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.filter)).BeginInit();
            this.SuspendLayout();
            // 
            // dinEnabled
            // 
            this.dinEnabled.AutoSize = true;
            this.dinEnabled.Location = new System.Drawing.Point(80, 10);
            this.dinEnabled.Name = "dinEnabled";
            this.dinEnabled.Size = new System.Drawing.Size(88, 17);
            this.dinEnabled.TabIndex = 1;
            this.dinEnabled.Text = "Enable Alarm";
            this.dinEnabled.UseVisualStyleBackColor = true;
            this.dinEnabled.CheckedChanged += new System.EventHandler(this.dinEnabled_CheckedChanged);
            // 
            // actionType
            // 
            this.actionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.actionType.FormattingEnabled = true;
            this.actionType.Items.AddRange(new object[] {
            "From Open to Closed",
            "From Closed to Open",
            "On Closed State",
            "On Open State",
            "Commutation"});
            this.actionType.Location = new System.Drawing.Point(80, 33);
            this.actionType.Name = "actionType";
            this.actionType.Size = new System.Drawing.Size(216, 21);
            this.actionType.TabIndex = 4;
            this.actionType.SelectedIndexChanged += new System.EventHandler(this.actionType_SelectedIndexChanged);
            // 
            // labelDINStatus
            // 
            this.labelDINStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDINStatus.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelDINStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDINStatus.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelDINStatus.Location = new System.Drawing.Point(566, 6);
            this.labelDINStatus.Name = "labelDINStatus";
            this.labelDINStatus.Size = new System.Drawing.Size(159, 23);
            this.labelDINStatus.TabIndex = 11;
            this.labelDINStatus.Text = "Status";
            this.labelDINStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDINStatus.Visible = false;
            // 
            // filter
            // 
            this.filter.DecimalPlaces = 1;
            this.filter.Enabled = false;
            this.filter.Location = new System.Drawing.Point(345, 34);
            this.filter.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.filter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.filter.Name = "filter";
            this.filter.Size = new System.Drawing.Size(68, 20);
            this.filter.TabIndex = 12;
            this.filter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.filter.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(310, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Filter";
            // 
            // sendToSysLog
            // 
            this.sendToSysLog.AutoSize = true;
            this.sendToSysLog.Location = new System.Drawing.Point(479, 36);
            this.sendToSysLog.Name = "sendToSysLog";
            this.sendToSysLog.Size = new System.Drawing.Size(116, 17);
            this.sendToSysLog.TabIndex = 14;
            this.sendToSysLog.Text = "Append to SystLog";
            this.sendToSysLog.UseVisualStyleBackColor = true;
            // 
            // caption
            // 
            this.caption.BackColor = System.Drawing.SystemColors.ControlLight;
            this.caption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.caption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.caption.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.caption.Location = new System.Drawing.Point(19, 10);
            this.caption.Name = "caption";
            this.caption.Size = new System.Drawing.Size(44, 44);
            this.caption.TabIndex = 15;
            this.caption.Text = "DIN";
            this.caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // notifications
            // 
            this.notifications.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notifications.Enabled = false;
            this.notifications.GroupList = ((System.Collections.Generic.List<int>)(resources.GetObject("notifications.GroupList")));
            this.notifications.Location = new System.Drawing.Point(3, 73);
            this.notifications.MaxCharacters = 40;
            this.notifications.Name = "notifications";
            this.notifications.Size = new System.Drawing.Size(728, 127);
            this.notifications.TabIndex = 0;
            // 
            // rearm
            // 
            this.rearm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rearm.AutoOnly = false;
            this.rearm.Location = new System.Drawing.Point(456, 210);
            this.rearm.Name = "rearm";
            this.rearm.Size = new System.Drawing.Size(275, 226);
            this.rearm.TabIndex = 10;
            // 
            // actions
            // 
            this.actions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.actions.isRecoveryEnabled = false;
            this.actions.Location = new System.Drawing.Point(0, 210);
            this.actions.Name = "actions";
            this.actions.Size = new System.Drawing.Size(447, 460);
            this.actions.TabIndex = 3;
            // 
            // comboUnit
            // 
            this.comboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboUnit.FormattingEnabled = true;
            this.comboUnit.Items.AddRange(new object[] {
            "sec",
            "min"});
            this.comboUnit.Location = new System.Drawing.Point(419, 34);
            this.comboUnit.Name = "comboUnit";
            this.comboUnit.Size = new System.Drawing.Size(54, 21);
            this.comboUnit.TabIndex = 16;
            // 
            // dinpanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.comboUnit);
            this.Controls.Add(this.caption);
            this.Controls.Add(this.sendToSysLog);
            this.Controls.Add(this.notifications);
            this.Controls.Add(this.labelDINStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.filter);
            this.Controls.Add(this.rearm);
            this.Controls.Add(this.actionType);
            this.Controls.Add(this.actions);
            this.Controls.Add(this.dinEnabled);
            this.DoubleBuffered = true;
            this.Name = "dinpanel";
            this.Size = new System.Drawing.Size(731, 769);
            ((System.ComponentModel.ISupportInitialize)(this.filter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox dinEnabled;
        private actions actions;
        private System.Windows.Forms.ComboBox actionType;
        private rearm rearm;
        private System.Windows.Forms.Label labelDINStatus;
        private System.Windows.Forms.NumericUpDown filter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox sendToSysLog;
        private System.Windows.Forms.Label caption;
        private System.Windows.Forms.ComboBox comboUnit;
    }
}
