using BraroVan.ProjectModel.DataForms.DataControls;
namespace BraroVan.ProjectModel.DataForms
{
    partial class RtcCalendarDataForm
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
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxInfo = new System.Windows.Forms.GroupBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.textBoxLabelLine1 = new System.Windows.Forms.TextBox();
            this.textBoxLabelLine2 = new System.Windows.Forms.TextBox();
            this.groupBoxSchedule = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableSchedule = new System.Windows.Forms.CheckBox();
            this.labelStopSchedule = new System.Windows.Forms.Label();
            this.labelStartSchedule = new System.Windows.Forms.Label();
            this.dateTimePickerStopSchedule = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartSchedule = new System.Windows.Forms.DateTimePicker();
            this.groupBoxCounterTyper = new System.Windows.Forms.GroupBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.tabPageProgram = new System.Windows.Forms.TabPage();
            this.panelWeekProgram = new System.Windows.Forms.Panel();
            this.weekDayBarControl6 = new BraroVan.ProjectModel.DataForms.DataControls.WeekDayBarControl();
            this.weekDayBarControl5 = new BraroVan.ProjectModel.DataForms.DataControls.WeekDayBarControl();
            this.weekDayBarControl4 = new BraroVan.ProjectModel.DataForms.DataControls.WeekDayBarControl();
            this.weekDayBarControl7 = new BraroVan.ProjectModel.DataForms.DataControls.WeekDayBarControl();
            this.weekDayBarControl3 = new BraroVan.ProjectModel.DataForms.DataControls.WeekDayBarControl();
            this.weekDayBarControl2 = new BraroVan.ProjectModel.DataForms.DataControls.WeekDayBarControl();
            this.weekDayBarControl1 = new BraroVan.ProjectModel.DataForms.DataControls.WeekDayBarControl();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxInfo.SuspendLayout();
            this.groupBoxSchedule.SuspendLayout();
            this.groupBoxCounterTyper.SuspendLayout();
            this.tabPageProgram.SuspendLayout();
            this.panelWeekProgram.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                0);
            this.textBoxLabel.Location = new System.Drawing.Point(17, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 159;
            this.textBoxLabel.Text = "CAL";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(356, 368);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 158;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(250, 368);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 157;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                    | System.Windows.Forms.AnchorStyles.Left)
                                                                                   | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageProgram);
            this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(444, 309);
            this.tabControlOptions.TabIndex = 156;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxInfo);
            this.tabPageGeneral.Controls.Add(this.groupBoxSchedule);
            this.tabPageGeneral.Controls.Add(this.groupBoxCounterTyper);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(436, 280);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxInfo
            // 
            this.groupBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                               | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInfo.Controls.Add(this.labelInfo);
            this.groupBoxInfo.Controls.Add(this.textBoxLabelLine1);
            this.groupBoxInfo.Controls.Add(this.textBoxLabelLine2);
            this.groupBoxInfo.Location = new System.Drawing.Point(6, 176);
            this.groupBoxInfo.Name = "groupBoxInfo";
            this.groupBoxInfo.Size = new System.Drawing.Size(423, 98);
            this.groupBoxInfo.TabIndex = 177;
            this.groupBoxInfo.TabStop = false;
            this.groupBoxInfo.Text = "Block Info";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(28, 22);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(134, 13);
            this.labelInfo.TabIndex = 163;
            this.labelInfo.Text = "Block Function Description";
            // 
            // textBoxLabelLine1
            // 
            this.textBoxLabelLine1.Location = new System.Drawing.Point(168, 19);
            this.textBoxLabelLine1.MaxLength = 16;
            this.textBoxLabelLine1.Name = "textBoxLabelLine1";
            this.textBoxLabelLine1.Size = new System.Drawing.Size(111, 20);
            this.textBoxLabelLine1.TabIndex = 162;
            // 
            // textBoxLabelLine2
            // 
            this.textBoxLabelLine2.Location = new System.Drawing.Point(285, 19);
            this.textBoxLabelLine2.MaxLength = 16;
            this.textBoxLabelLine2.Name = "textBoxLabelLine2";
            this.textBoxLabelLine2.Size = new System.Drawing.Size(111, 20);
            this.textBoxLabelLine2.TabIndex = 164;
            // 
            // groupBoxSchedule
            // 
            this.groupBoxSchedule.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                                  | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSchedule.Controls.Add(this.checkBoxEnableSchedule);
            this.groupBoxSchedule.Controls.Add(this.labelStopSchedule);
            this.groupBoxSchedule.Controls.Add(this.labelStartSchedule);
            this.groupBoxSchedule.Controls.Add(this.dateTimePickerStopSchedule);
            this.groupBoxSchedule.Controls.Add(this.dateTimePickerStartSchedule);
            this.groupBoxSchedule.Location = new System.Drawing.Point(6, 75);
            this.groupBoxSchedule.Name = "groupBoxSchedule";
            this.groupBoxSchedule.Size = new System.Drawing.Size(426, 95);
            this.groupBoxSchedule.TabIndex = 176;
            this.groupBoxSchedule.TabStop = false;
            this.groupBoxSchedule.Text = "Calendar Schedule";
            // 
            // checkBoxEnableSchedule
            // 
            this.checkBoxEnableSchedule.AutoSize = true;
            this.checkBoxEnableSchedule.Location = new System.Drawing.Point(20, 34);
            this.checkBoxEnableSchedule.Name = "checkBoxEnableSchedule";
            this.checkBoxEnableSchedule.Size = new System.Drawing.Size(106, 17);
            this.checkBoxEnableSchedule.TabIndex = 114;
            this.checkBoxEnableSchedule.Text = "Activation Period";
            this.checkBoxEnableSchedule.UseVisualStyleBackColor = true;
            this.checkBoxEnableSchedule.CheckedChanged += new System.EventHandler(this.checkBoxEnableSchedule_CheckedChanged);
            // 
            // labelStopSchedule
            // 
            this.labelStopSchedule.AutoSize = true;
            this.labelStopSchedule.Enabled = false;
            this.labelStopSchedule.Location = new System.Drawing.Point(162, 61);
            this.labelStopSchedule.Name = "labelStopSchedule";
            this.labelStopSchedule.Size = new System.Drawing.Size(29, 13);
            this.labelStopSchedule.TabIndex = 113;
            this.labelStopSchedule.Text = "Stop";
            // 
            // labelStartSchedule
            // 
            this.labelStartSchedule.AutoSize = true;
            this.labelStartSchedule.Enabled = false;
            this.labelStartSchedule.Location = new System.Drawing.Point(162, 34);
            this.labelStartSchedule.Name = "labelStartSchedule";
            this.labelStartSchedule.Size = new System.Drawing.Size(29, 13);
            this.labelStartSchedule.TabIndex = 112;
            this.labelStartSchedule.Text = "Start";
            // 
            // dateTimePickerStopSchedule
            // 
            this.dateTimePickerStopSchedule.CustomFormat = "ddd dd/MM/yyyy HH:mm:ss";
            this.dateTimePickerStopSchedule.Enabled = false;
            this.dateTimePickerStopSchedule.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStopSchedule.Location = new System.Drawing.Point(197, 55);
            this.dateTimePickerStopSchedule.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerStopSchedule.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerStopSchedule.Name = "dateTimePickerStopSchedule";
            this.dateTimePickerStopSchedule.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerStopSchedule.TabIndex = 111;
            // 
            // dateTimePickerStartSchedule
            // 
            this.dateTimePickerStartSchedule.CustomFormat = "ddd dd/MM/yyyy HH:mm:ss";
            this.dateTimePickerStartSchedule.Enabled = false;
            this.dateTimePickerStartSchedule.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartSchedule.Location = new System.Drawing.Point(197, 29);
            this.dateTimePickerStartSchedule.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerStartSchedule.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerStartSchedule.Name = "dateTimePickerStartSchedule";
            this.dateTimePickerStartSchedule.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerStartSchedule.TabIndex = 110;
            // 
            // groupBoxCounterTyper
            // 
            this.groupBoxCounterTyper.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCounterTyper.Controls.Add(this.labelMode);
            this.groupBoxCounterTyper.Controls.Add(this.comboBoxMode);
            this.groupBoxCounterTyper.Location = new System.Drawing.Point(6, 6);
            this.groupBoxCounterTyper.Name = "groupBoxCounterTyper";
            this.groupBoxCounterTyper.Size = new System.Drawing.Size(424, 63);
            this.groupBoxCounterTyper.TabIndex = 175;
            this.groupBoxCounterTyper.TabStop = false;
            this.groupBoxCounterTyper.Text = "Calendar Function";
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Enabled = false;
            this.labelMode.Location = new System.Drawing.Point(17, 27);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(89, 13);
            this.labelMode.TabIndex = 175;
            this.labelMode.Text = "Application Mode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Enabled = false;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Location = new System.Drawing.Point(197, 24);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(199, 21);
            this.comboBoxMode.TabIndex = 174;
            // 
            // tabPageProgram
            // 
            this.tabPageProgram.Controls.Add(this.panelWeekProgram);
            this.tabPageProgram.Location = new System.Drawing.Point(4, 25);
            this.tabPageProgram.Name = "tabPageProgram";
            this.tabPageProgram.Size = new System.Drawing.Size(436, 280);
            this.tabPageProgram.TabIndex = 1;
            this.tabPageProgram.Text = "Week Program";
            this.tabPageProgram.UseVisualStyleBackColor = true;
            // 
            // panelWeekProgram
            // 
            this.panelWeekProgram.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                   | System.Windows.Forms.AnchorStyles.Left)
                                                                                  | System.Windows.Forms.AnchorStyles.Right)));
            this.panelWeekProgram.AutoScroll = true;
            this.panelWeekProgram.BackColor = System.Drawing.SystemColors.Control;
            this.panelWeekProgram.Controls.Add(this.weekDayBarControl6);
            this.panelWeekProgram.Controls.Add(this.weekDayBarControl5);
            this.panelWeekProgram.Controls.Add(this.weekDayBarControl4);
            this.panelWeekProgram.Controls.Add(this.weekDayBarControl7);
            this.panelWeekProgram.Controls.Add(this.weekDayBarControl3);
            this.panelWeekProgram.Controls.Add(this.weekDayBarControl2);
            this.panelWeekProgram.Controls.Add(this.weekDayBarControl1);
            this.panelWeekProgram.Location = new System.Drawing.Point(3, 3);
            this.panelWeekProgram.Name = "panelWeekProgram";
            this.panelWeekProgram.Size = new System.Drawing.Size(430, 274);
            this.panelWeekProgram.TabIndex = 0;
            // 
            // weekDayBarControl6
            // 
            this.weekDayBarControl6.BackColor = System.Drawing.SystemColors.Control;
            this.weekDayBarControl6.Location = new System.Drawing.Point(433, 3);
            this.weekDayBarControl6.Name = "weekDayBarControl6";
            this.weekDayBarControl6.Size = new System.Drawing.Size(80, 246);
            this.weekDayBarControl6.TabIndex = 19;
            // 
            // weekDayBarControl5
            // 
            this.weekDayBarControl5.BackColor = System.Drawing.SystemColors.Control;
            this.weekDayBarControl5.Location = new System.Drawing.Point(347, 3);
            this.weekDayBarControl5.Name = "weekDayBarControl5";
            this.weekDayBarControl5.Size = new System.Drawing.Size(80, 246);
            this.weekDayBarControl5.TabIndex = 18;
            // 
            // weekDayBarControl4
            // 
            this.weekDayBarControl4.BackColor = System.Drawing.SystemColors.Control;
            this.weekDayBarControl4.Location = new System.Drawing.Point(261, 3);
            this.weekDayBarControl4.Name = "weekDayBarControl4";
            this.weekDayBarControl4.Size = new System.Drawing.Size(80, 246);
            this.weekDayBarControl4.TabIndex = 17;
            // 
            // weekDayBarControl7
            // 
            this.weekDayBarControl7.BackColor = System.Drawing.SystemColors.Control;
            this.weekDayBarControl7.Location = new System.Drawing.Point(519, 3);
            this.weekDayBarControl7.Name = "weekDayBarControl7";
            this.weekDayBarControl7.Size = new System.Drawing.Size(80, 246);
            this.weekDayBarControl7.TabIndex = 20;
            // 
            // weekDayBarControl3
            // 
            this.weekDayBarControl3.BackColor = System.Drawing.SystemColors.Control;
            this.weekDayBarControl3.Location = new System.Drawing.Point(175, 3);
            this.weekDayBarControl3.Name = "weekDayBarControl3";
            this.weekDayBarControl3.Size = new System.Drawing.Size(80, 246);
            this.weekDayBarControl3.TabIndex = 16;
            // 
            // weekDayBarControl2
            // 
            this.weekDayBarControl2.BackColor = System.Drawing.SystemColors.Control;
            this.weekDayBarControl2.Location = new System.Drawing.Point(89, 3);
            this.weekDayBarControl2.Name = "weekDayBarControl2";
            this.weekDayBarControl2.Size = new System.Drawing.Size(80, 246);
            this.weekDayBarControl2.TabIndex = 15;
            // 
            // weekDayBarControl1
            // 
            this.weekDayBarControl1.BackColor = System.Drawing.SystemColors.Control;
            this.weekDayBarControl1.Location = new System.Drawing.Point(3, 3);
            this.weekDayBarControl1.Name = "weekDayBarControl1";
            this.weekDayBarControl1.Size = new System.Drawing.Size(80, 246);
            this.weekDayBarControl1.TabIndex = 14;
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 368);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 180;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(286, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(166, 13);
            this.labelDescription.TabIndex = 184;
            this.labelDescription.Text = "Configure Weekly Action Program";
            // 
            // RtcCalendarDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 403);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RtcCalendarDataForm";
            this.Text = "RtcCalendarDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RtcCalendarDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxInfo.ResumeLayout(false);
            this.groupBoxInfo.PerformLayout();
            this.groupBoxSchedule.ResumeLayout(false);
            this.groupBoxSchedule.PerformLayout();
            this.groupBoxCounterTyper.ResumeLayout(false);
            this.groupBoxCounterTyper.PerformLayout();
            this.tabPageProgram.ResumeLayout(false);
            this.panelWeekProgram.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.TabPage tabPageProgram;
        private System.Windows.Forms.Panel panelWeekProgram;
        private WeekDayBarControl weekDayBarControl6;
        private WeekDayBarControl weekDayBarControl5;
        private WeekDayBarControl weekDayBarControl4;
        private WeekDayBarControl weekDayBarControl7;
        private WeekDayBarControl weekDayBarControl3;
        private WeekDayBarControl weekDayBarControl2;
        private WeekDayBarControl weekDayBarControl1;
        private System.Windows.Forms.GroupBox groupBoxInfo;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.TextBox textBoxLabelLine1;
        private System.Windows.Forms.TextBox textBoxLabelLine2;
        private System.Windows.Forms.GroupBox groupBoxSchedule;
        private System.Windows.Forms.CheckBox checkBoxEnableSchedule;
        private System.Windows.Forms.Label labelStopSchedule;
        private System.Windows.Forms.Label labelStartSchedule;
        private System.Windows.Forms.DateTimePicker dateTimePickerStopSchedule;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartSchedule;
        private System.Windows.Forms.GroupBox groupBoxCounterTyper;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.Label labelDescription;
    }
}
