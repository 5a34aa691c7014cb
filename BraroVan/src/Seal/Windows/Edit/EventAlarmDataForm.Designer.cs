namespace Seal.Windows.Edit
{
   partial class EventAlarmDataForm
   {
      private System.ComponentModel.IContainer components = null;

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventAlarmDataForm));
         this.textBoxLabelLine1 = new System.Windows.Forms.TextBox();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonApply = new System.Windows.Forms.Button();
         this.comboBoxNotification = new System.Windows.Forms.ComboBox();
         this.labelNotification = new System.Windows.Forms.Label();
         this.comboBoxNotificationProfile = new System.Windows.Forms.ComboBox();
         this.labelNotificationProfile = new System.Windows.Forms.Label();
         this.numericUpDownHoldoffTime = new System.Windows.Forms.NumericUpDown();
         this.textBoxLabel = new System.Windows.Forms.TextBox();
         this.checkBoxAck = new System.Windows.Forms.CheckBox();
         this.labelHoldOffUnit = new System.Windows.Forms.Label();
         this.checkBoxSysLog = new System.Windows.Forms.CheckBox();
         this.checkBoxLogEvent = new System.Windows.Forms.CheckBox();
         this.textBoxLabelLine2 = new System.Windows.Forms.TextBox();
         this.labelInfo = new System.Windows.Forms.Label();
         this.buttonShowHelp = new System.Windows.Forms.Button();
         this.labelDescription = new System.Windows.Forms.Label();
         this.groupBoxOperator = new System.Windows.Forms.GroupBox();
         this.pictureBoxFalse = new System.Windows.Forms.PictureBox();
         this.comboBoxInputLogic = new System.Windows.Forms.ComboBox();
         this.labelFalse = new System.Windows.Forms.Label();
         this.numericUpDownInputs = new System.Windows.Forms.NumericUpDown();
         this.pictureBoxTrue = new System.Windows.Forms.PictureBox();
         this.labelTrue = new System.Windows.Forms.Label();
         this.labelFilterType = new System.Windows.Forms.Label();
         this.labelInputs = new System.Windows.Forms.Label();
         this.comboBoxFilter = new System.Windows.Forms.ComboBox();
         this.labelInputLogic = new System.Windows.Forms.Label();
         this.groupBoxInfo = new System.Windows.Forms.GroupBox();
         this.contextMenuOption = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.simpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldoffTime)).BeginInit();
         this.groupBoxOperator.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFalse)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputs)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).BeginInit();
         this.groupBoxInfo.SuspendLayout();
         this.contextMenuOption.SuspendLayout();
         this.SuspendLayout();
         // 
         // textBoxLabelLine1
         // 
         this.textBoxLabelLine1.Location = new System.Drawing.Point(185, 28);
         this.textBoxLabelLine1.MaxLength = 16;
         this.textBoxLabelLine1.Name = "textBoxLabelLine1";
         this.textBoxLabelLine1.Size = new System.Drawing.Size(111, 20);
         this.textBoxLabelLine1.TabIndex = 128;
         this.textBoxLabelLine1.Leave +=new System.EventHandler(this.textBoxLabelLine_Leave);
         // 
         // buttonCancel
         // 
         this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonCancel.Location = new System.Drawing.Point(349, 312);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(100, 23);
         this.buttonCancel.TabIndex = 135;
         this.buttonCancel.Text = "CANCEL";
         this.buttonCancel.UseVisualStyleBackColor = true;
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
         // 
         // buttonApply
         // 
         this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonApply.Location = new System.Drawing.Point(243, 312);
         this.buttonApply.Name = "buttonApply";
         this.buttonApply.Size = new System.Drawing.Size(100, 23);
         this.buttonApply.TabIndex = 134;
         this.buttonApply.Text = "APPLY";
         this.buttonApply.UseVisualStyleBackColor = true;
         this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
         // 
         // comboBoxNotification
         // 
         this.comboBoxNotification.AutoCompleteCustomSource.AddRange(new string[] {
            "None",
            "Send SMS",
            "Send Email",
            "Send SMS + Email"});
         this.comboBoxNotification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxNotification.FormattingEnabled = true;
         this.comboBoxNotification.Location = new System.Drawing.Point(86, 117);
         this.comboBoxNotification.Name = "comboBoxNotification";
         this.comboBoxNotification.Size = new System.Drawing.Size(121, 21);
         this.comboBoxNotification.TabIndex = 139;
         this.comboBoxNotification.SelectedIndexChanged += new System.EventHandler(this.comboBoxNotification_SelectedIndexChanged);
         // 
         // labelNotification
         // 
         this.labelNotification.AutoSize = true;
         this.labelNotification.Location = new System.Drawing.Point(17, 120);
         this.labelNotification.Name = "labelNotification";
         this.labelNotification.Size = new System.Drawing.Size(32, 13);
         this.labelNotification.TabIndex = 138;
         this.labelNotification.Text = "Send";
         // 
         // comboBoxNotificationProfile
         // 
         this.comboBoxNotificationProfile.AutoCompleteCustomSource.AddRange(new string[] {
            "GRP0",
            "GRP1",
            "GRP2",
            "GRP3",
            "GRP4"});
         this.comboBoxNotificationProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxNotificationProfile.FormattingEnabled = true;
         this.comboBoxNotificationProfile.Location = new System.Drawing.Point(86, 144);
         this.comboBoxNotificationProfile.Name = "comboBoxNotificationProfile";
         this.comboBoxNotificationProfile.Size = new System.Drawing.Size(121, 21);
         this.comboBoxNotificationProfile.TabIndex = 141;
         // 
         // labelNotificationProfile
         // 
         this.labelNotificationProfile.AutoSize = true;
         this.labelNotificationProfile.Location = new System.Drawing.Point(17, 147);
         this.labelNotificationProfile.Name = "labelNotificationProfile";
         this.labelNotificationProfile.Size = new System.Drawing.Size(52, 13);
         this.labelNotificationProfile.TabIndex = 140;
         this.labelNotificationProfile.Text = "To Profile";
         // 
         // numericUpDownHoldoffTime
         // 
         this.numericUpDownHoldoffTime.Location = new System.Drawing.Point(233, 91);
         this.numericUpDownHoldoffTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
         this.numericUpDownHoldoffTime.Name = "numericUpDownHoldoffTime";
         this.numericUpDownHoldoffTime.Size = new System.Drawing.Size(87, 20);
         this.numericUpDownHoldoffTime.TabIndex = 143;
         this.numericUpDownHoldoffTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // textBoxLabel
         // 
         this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
         this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.textBoxLabel.Location = new System.Drawing.Point(16, 12);
         this.textBoxLabel.MaxLength = 7;
         this.textBoxLabel.Name = "textBoxLabel";
         this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
         this.textBoxLabel.TabIndex = 145;
         this.textBoxLabel.Text = "EC";
         this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
         // 
         // checkBoxAck
         // 
         this.checkBoxAck.AutoSize = true;
         this.checkBoxAck.Enabled = false;
         this.checkBoxAck.Location = new System.Drawing.Point(233, 119);
         this.checkBoxAck.Name = "checkBoxAck";
         this.checkBoxAck.Size = new System.Drawing.Size(119, 17);
         this.checkBoxAck.TabIndex = 143;
         this.checkBoxAck.Text = "Wait for Notification";
         this.checkBoxAck.UseVisualStyleBackColor = true;
         // 
         // labelHoldOffUnit
         // 
         this.labelHoldOffUnit.AutoSize = true;
         this.labelHoldOffUnit.Location = new System.Drawing.Point(325, 94);
         this.labelHoldOffUnit.Name = "labelHoldOffUnit";
         this.labelHoldOffUnit.Size = new System.Drawing.Size(47, 13);
         this.labelHoldOffUnit.TabIndex = 146;
         this.labelHoldOffUnit.Text = "seconds";
         this.labelHoldOffUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // checkBoxSysLog
         // 
         this.checkBoxSysLog.AutoSize = true;
         this.checkBoxSysLog.Location = new System.Drawing.Point(233, 146);
         this.checkBoxSysLog.Name = "checkBoxSysLog";
         this.checkBoxSysLog.Size = new System.Drawing.Size(98, 17);
         this.checkBoxSysLog.TabIndex = 148;
         this.checkBoxSysLog.Text = "Log in SD-Card";
         this.checkBoxSysLog.UseVisualStyleBackColor = true;
         // 
         // checkBoxLogEvent
         // 
         this.checkBoxLogEvent.AutoSize = true;
         this.checkBoxLogEvent.Location = new System.Drawing.Point(233, 146);
         this.checkBoxLogEvent.Name = "checkBoxLogEvent";
         this.checkBoxLogEvent.Size = new System.Drawing.Size(122, 17);
         this.checkBoxLogEvent.TabIndex = 142;
         this.checkBoxLogEvent.Text = "Append to Info Logs";
         this.checkBoxLogEvent.UseVisualStyleBackColor = true;
         // 
         // textBoxLabelLine2
         // 
         this.textBoxLabelLine2.Location = new System.Drawing.Point(302, 28);
         this.textBoxLabelLine2.MaxLength = 16;
         this.textBoxLabelLine2.Name = "textBoxLabelLine2";
         this.textBoxLabelLine2.Size = new System.Drawing.Size(111, 20);
         this.textBoxLabelLine2.TabIndex = 153;
         this.textBoxLabelLine2.Leave += new System.EventHandler(this.textBoxLabelLine_Leave);
         // 
         // labelInfo
         // 
         this.labelInfo.AutoSize = true;
         this.labelInfo.ForeColor = System.Drawing.SystemColors.Highlight;
         this.labelInfo.Location = new System.Drawing.Point(17, 31);
         this.labelInfo.Name = "labelInfo";
         this.labelInfo.Size = new System.Drawing.Size(134, 13);
         this.labelInfo.TabIndex = 152;
         this.labelInfo.Text = "Block Function Description";
         // 
         // buttonShowHelp
         // 
         this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
         this.buttonShowHelp.Location = new System.Drawing.Point(12, 312);
         this.buttonShowHelp.Name = "buttonShowHelp";
         this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
         this.buttonShowHelp.TabIndex = 180;
         this.buttonShowHelp.UseVisualStyleBackColor = true;
         this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
         // 
         // labelDescription
         // 
         this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.labelDescription.AutoSize = true;
         this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
         this.labelDescription.Location = new System.Drawing.Point(301, 24);
         this.labelDescription.Name = "labelDescription";
         this.labelDescription.Size = new System.Drawing.Size(148, 13);
         this.labelDescription.TabIndex = 182;
         this.labelDescription.Text = "Configure Alarm Event Control";
         // 
         // groupBoxOperator
         // 
         this.groupBoxOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBoxOperator.Controls.Add(this.pictureBoxFalse);
         this.groupBoxOperator.Controls.Add(this.comboBoxInputLogic);
         this.groupBoxOperator.Controls.Add(this.labelFalse);
         this.groupBoxOperator.Controls.Add(this.numericUpDownInputs);
         this.groupBoxOperator.Controls.Add(this.pictureBoxTrue);
         this.groupBoxOperator.Controls.Add(this.checkBoxSysLog);
         this.groupBoxOperator.Controls.Add(this.labelTrue);
         this.groupBoxOperator.Controls.Add(this.labelFilterType);
         this.groupBoxOperator.Controls.Add(this.labelInputs);
         this.groupBoxOperator.Controls.Add(this.comboBoxFilter);
         this.groupBoxOperator.Controls.Add(this.checkBoxLogEvent);
         this.groupBoxOperator.Controls.Add(this.checkBoxAck);
         this.groupBoxOperator.Controls.Add(this.labelInputLogic);
         this.groupBoxOperator.Controls.Add(this.comboBoxNotification);
         this.groupBoxOperator.Controls.Add(this.labelHoldOffUnit);
         this.groupBoxOperator.Controls.Add(this.labelNotificationProfile);
         this.groupBoxOperator.Controls.Add(this.labelNotification);
         this.groupBoxOperator.Controls.Add(this.comboBoxNotificationProfile);
         this.groupBoxOperator.Controls.Add(this.numericUpDownHoldoffTime);
         this.groupBoxOperator.Location = new System.Drawing.Point(16, 53);
         this.groupBoxOperator.Name = "groupBoxOperator";
         this.groupBoxOperator.Size = new System.Drawing.Size(433, 174);
         this.groupBoxOperator.TabIndex = 133;
         this.groupBoxOperator.TabStop = false;
         this.groupBoxOperator.Text = "Alarm Event Control";
         // 
         // pictureBoxFalse
         // 
         this.pictureBoxFalse.Image = global::Seal.Properties.Resources.ImageButtonFalse;
         this.pictureBoxFalse.InitialImage = null;
         this.pictureBoxFalse.Location = new System.Drawing.Point(237, 18);
         this.pictureBoxFalse.Name = "pictureBoxFalse";
         this.pictureBoxFalse.Size = new System.Drawing.Size(16, 16);
         this.pictureBoxFalse.TabIndex = 268;
         this.pictureBoxFalse.TabStop = false;
         // 
         // comboBoxInputLogic
         // 
         this.comboBoxInputLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxInputLogic.Enabled = false;
         this.comboBoxInputLogic.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.comboBoxInputLogic.FormattingEnabled = true;
         this.comboBoxInputLogic.Location = new System.Drawing.Point(86, 63);
         this.comboBoxInputLogic.Name = "comboBoxInputLogic";
         this.comboBoxInputLogic.Size = new System.Drawing.Size(121, 21);
         this.comboBoxInputLogic.TabIndex = 256;
         // 
         // labelFalse
         // 
         this.labelFalse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.labelFalse.AutoSize = true;
         this.labelFalse.ForeColor = System.Drawing.SystemColors.Highlight;
         this.labelFalse.Location = new System.Drawing.Point(260, 20);
         this.labelFalse.Name = "labelFalse";
         this.labelFalse.Size = new System.Drawing.Size(70, 13);
         this.labelFalse.TabIndex = 267;
         this.labelFalse.Text = "Output Pad 1";
         // 
         // numericUpDownInputs
         // 
         this.numericUpDownInputs.Location = new System.Drawing.Point(86, 26);
         this.numericUpDownInputs.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
         this.numericUpDownInputs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.numericUpDownInputs.Name = "numericUpDownInputs";
         this.numericUpDownInputs.Size = new System.Drawing.Size(121, 20);
         this.numericUpDownInputs.TabIndex = 255;
         this.numericUpDownInputs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.numericUpDownInputs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.numericUpDownInputs.ValueChanged += new System.EventHandler(this.numericUpDownInputs_ValueChanged);
         // 
         // pictureBoxTrue
         // 
         this.pictureBoxTrue.Image = global::Seal.Properties.Resources.ImageButtonTrue;
         this.pictureBoxTrue.InitialImage = null;
         this.pictureBoxTrue.Location = new System.Drawing.Point(237, 39);
         this.pictureBoxTrue.Name = "pictureBoxTrue";
         this.pictureBoxTrue.Size = new System.Drawing.Size(16, 16);
         this.pictureBoxTrue.TabIndex = 266;
         this.pictureBoxTrue.TabStop = false;
         // 
         // labelTrue
         // 
         this.labelTrue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.labelTrue.AutoSize = true;
         this.labelTrue.ForeColor = System.Drawing.SystemColors.Highlight;
         this.labelTrue.Location = new System.Drawing.Point(260, 41);
         this.labelTrue.Name = "labelTrue";
         this.labelTrue.Size = new System.Drawing.Size(70, 13);
         this.labelTrue.TabIndex = 265;
         this.labelTrue.Text = "Output Pad 2";
         // 
         // labelFilterType
         // 
         this.labelFilterType.AutoSize = true;
         this.labelFilterType.Location = new System.Drawing.Point(17, 93);
         this.labelFilterType.Name = "labelFilterType";
         this.labelFilterType.Size = new System.Drawing.Size(33, 13);
         this.labelFilterType.TabIndex = 254;
         this.labelFilterType.Text = "Alarm";
         // 
         // labelInputs
         // 
         this.labelInputs.AutoSize = true;
         this.labelInputs.Location = new System.Drawing.Point(17, 28);
         this.labelInputs.Name = "labelInputs";
         this.labelInputs.Size = new System.Drawing.Size(36, 13);
         this.labelInputs.TabIndex = 264;
         this.labelInputs.Text = "Inputs";
         // 
         // comboBoxFilter
         // 
         this.comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.comboBoxFilter.FormattingEnabled = true;
         this.comboBoxFilter.Location = new System.Drawing.Point(86, 90);
         this.comboBoxFilter.Name = "comboBoxFilter";
         this.comboBoxFilter.Size = new System.Drawing.Size(121, 21);
         this.comboBoxFilter.TabIndex = 253;
         this.comboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter_SelectedIndexChanged);
         // 
         // labelInputLogic
         // 
         this.labelInputLogic.AutoSize = true;
         this.labelInputLogic.Location = new System.Drawing.Point(17, 66);
         this.labelInputLogic.Name = "labelInputLogic";
         this.labelInputLogic.Size = new System.Drawing.Size(60, 13);
         this.labelInputLogic.TabIndex = 139;
         this.labelInputLogic.Text = "Input Logic";
         // 
         // groupBoxInfo
         // 
         this.groupBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBoxInfo.Controls.Add(this.textBoxLabelLine2);
         this.groupBoxInfo.Controls.Add(this.labelInfo);
         this.groupBoxInfo.Controls.Add(this.textBoxLabelLine1);
         this.groupBoxInfo.Location = new System.Drawing.Point(16, 233);
         this.groupBoxInfo.Name = "groupBoxInfo";
         this.groupBoxInfo.Size = new System.Drawing.Size(433, 70);
         this.groupBoxInfo.TabIndex = 183;
         this.groupBoxInfo.TabStop = false;
         this.groupBoxInfo.Text = "Block Info";
         // 
         // contextMenuOption
         // 
         this.contextMenuOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simpleToolStripMenuItem,
            this.advancedToolStripMenuItem});
         this.contextMenuOption.Name = "contextMenuOption";
         this.contextMenuOption.ShowImageMargin = false;
         this.contextMenuOption.ShowItemToolTips = false;
         this.contextMenuOption.Size = new System.Drawing.Size(261, 48);
         // 
         // simpleToolStripMenuItem
         // 
         this.simpleToolStripMenuItem.Name = "simpleToolStripMenuItem";
         this.simpleToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
         this.simpleToolStripMenuItem.Text = "Close and Change to Simple Options";
         this.simpleToolStripMenuItem.Click += new System.EventHandler(this.simpleToolStripMenuItem_Click);
         // 
         // advancedToolStripMenuItem
         // 
         this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
         this.advancedToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
         this.advancedToolStripMenuItem.Text = "Close and Change to Advanced Options";
         this.advancedToolStripMenuItem.Click += new System.EventHandler(this.advancedToolStripMenuItem_Click);
         // 
         // EventAlarmDataForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(461, 347);
         this.Controls.Add(this.groupBoxInfo);
         this.Controls.Add(this.labelDescription);
         this.Controls.Add(this.buttonShowHelp);
         this.Controls.Add(this.textBoxLabel);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonApply);
         this.Controls.Add(this.groupBoxOperator);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "EventAlarmDataForm";
         this.Text = "AlarmEventDataForm";
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(AlarmEventDataForm_FormClosed);
         this.MouseDown += new System.Windows.Forms.MouseEventHandler(AlarmEventDataForm_MouseDown);
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldoffTime)).EndInit();
         this.groupBoxOperator.ResumeLayout(false);
         this.groupBoxOperator.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFalse)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputs)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).EndInit();
         this.groupBoxInfo.ResumeLayout(false);
         this.groupBoxInfo.PerformLayout();
         this.contextMenuOption.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.TextBox textBoxLabelLine1;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button buttonApply;
      private System.Windows.Forms.ComboBox comboBoxNotification;
      private System.Windows.Forms.Label labelNotification;
      private System.Windows.Forms.ComboBox comboBoxNotificationProfile;
      private System.Windows.Forms.Label labelNotificationProfile;
      private System.Windows.Forms.NumericUpDown numericUpDownHoldoffTime;
      private System.Windows.Forms.TextBox textBoxLabel;
      private System.Windows.Forms.CheckBox checkBoxLogEvent;
      private System.Windows.Forms.CheckBox checkBoxAck;
      private System.Windows.Forms.Label labelInfo;
      private System.Windows.Forms.TextBox textBoxLabelLine2;
      private System.Windows.Forms.Button buttonShowHelp;
      private System.Windows.Forms.Label labelHoldOffUnit;
      private System.Windows.Forms.Label labelDescription;
      private System.Windows.Forms.CheckBox checkBoxSysLog;
      private System.Windows.Forms.GroupBox groupBoxOperator;
      private System.Windows.Forms.GroupBox groupBoxInfo;
      private System.Windows.Forms.Label labelInputLogic;
      private System.Windows.Forms.ContextMenuStrip contextMenuOption;
      private System.Windows.Forms.ToolStripMenuItem simpleToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
      private System.Windows.Forms.Label labelFilterType;
      private System.Windows.Forms.ComboBox comboBoxFilter;
      private System.Windows.Forms.NumericUpDown numericUpDownInputs;
      private System.Windows.Forms.ComboBox comboBoxInputLogic;
      private System.Windows.Forms.PictureBox pictureBoxFalse;
      private System.Windows.Forms.Label labelFalse;
      private System.Windows.Forms.PictureBox pictureBoxTrue;
      private System.Windows.Forms.Label labelTrue;
      private System.Windows.Forms.Label labelInputs;
   }
}
