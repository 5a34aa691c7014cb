using System;
using System.Windows.Forms;

namespace Seal.Windows.Panel
{
    partial class AudioEditor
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

        private void InitializeComponent()
        {
        this.components = new System.ComponentModel.Container();
        this.comboBoxMessages = new System.Windows.Forms.ComboBox();
        this.groupBoxPackage = new System.Windows.Forms.GroupBox();
        this.buttonSavePackageName = new System.Windows.Forms.Button();
        this.buttonSaveMessageText = new System.Windows.Forms.Button();
        this.labelMessageDescription = new System.Windows.Forms.Label();
        this.labelPackage = new System.Windows.Forms.Label();
        this.textBoxPackage = new System.Windows.Forms.TextBox();
        this.labelText = new System.Windows.Forms.Label();
        this.comboBoxFolder = new System.Windows.Forms.ComboBox();
        this.textBoxMessageText = new System.Windows.Forms.TextBox();
        this.buttonAudioRecordStop = new System.Windows.Forms.Button();
        this.buttonRefreshMicrophone = new System.Windows.Forms.Button();
        this.labelMicrophone = new System.Windows.Forms.Label();
        this.comboBoxMicrophone = new System.Windows.Forms.ComboBox();
        this.buttonAudioRecordStart = new System.Windows.Forms.Button();
        this.progressBarRecorder = new System.Windows.Forms.ProgressBar();
        this.labelRecord = new System.Windows.Forms.Label();
        this.buttonAudioPlayStop = new System.Windows.Forms.Button();
        this.buttonAudioPlayStart = new System.Windows.Forms.Button();
        this.labelLanguage = new System.Windows.Forms.Label();
        this.labelMessage = new System.Windows.Forms.Label();
        this.toolStripMenu = new System.Windows.Forms.ToolStrip();
        this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonConvert = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
        this.buttonClose = new System.Windows.Forms.Button();
        this.buttonShowHelp = new System.Windows.Forms.Button();
        this.timerProgress = new System.Windows.Forms.Timer(this.components);
        this.labelDescription = new System.Windows.Forms.Label();

            this.groupBoxPackage.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxMessages
            // 
            this.comboBoxMessages.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.comboBoxMessages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMessages.FormattingEnabled = true;
            this.comboBoxMessages.Location = new System.Drawing.Point(157, 76);
            this.comboBoxMessages.Name = "comboBoxMessages";
            this.comboBoxMessages.Size = new System.Drawing.Size(213, 21);
            this.comboBoxMessages.TabIndex = 533;
            this.comboBoxMessages.SelectedIndexChanged += new System.EventHandler(this.comboBoxMessages_SelectedIndexChanged);
            // 
            // groupBoxPackage
            // 
            this.groupBoxPackage.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBoxPackage.Controls.Add(this.buttonSavePackageName);
            this.groupBoxPackage.Controls.Add(this.buttonSaveMessageText);
            this.groupBoxPackage.Controls.Add(this.labelMessageDescription);
            this.groupBoxPackage.Controls.Add(this.labelPackage);
            this.groupBoxPackage.Controls.Add(this.textBoxPackage);
            this.groupBoxPackage.Controls.Add(this.labelText);
            this.groupBoxPackage.Controls.Add(this.comboBoxFolder);
            this.groupBoxPackage.Controls.Add(this.textBoxMessageText);
            this.groupBoxPackage.Controls.Add(this.buttonAudioRecordStop);
            this.groupBoxPackage.Controls.Add(this.buttonRefreshMicrophone);
            this.groupBoxPackage.Controls.Add(this.labelMicrophone);
            this.groupBoxPackage.Controls.Add(this.comboBoxMicrophone);
            this.groupBoxPackage.Controls.Add(this.buttonAudioRecordStart);
            this.groupBoxPackage.Controls.Add(this.progressBarRecorder);
            this.groupBoxPackage.Controls.Add(this.labelRecord);
            this.groupBoxPackage.Controls.Add(this.buttonAudioPlayStop);
            this.groupBoxPackage.Controls.Add(this.buttonAudioPlayStart);
            this.groupBoxPackage.Controls.Add(this.labelLanguage);
            this.groupBoxPackage.Controls.Add(this.labelMessage);
            this.groupBoxPackage.Controls.Add(this.comboBoxMessages);
            this.groupBoxPackage.Location = new System.Drawing.Point(12, 57);
            this.groupBoxPackage.Name = "groupBoxPackage";
            this.groupBoxPackage.Size = new System.Drawing.Size(470, 223);
            this.groupBoxPackage.TabIndex = 538;
            this.groupBoxPackage.TabStop = false;
            this.groupBoxPackage.Text = "Audio Package";
            // 
            // buttonSavePackageName
            // 
            this.buttonSavePackageName.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonSavePackageName.Enabled = false;
            this.buttonSavePackageName.Location = new System.Drawing.Point(376, 21);
            this.buttonSavePackageName.Name = "buttonSavePackageName";
            this.buttonSavePackageName.Size = new System.Drawing.Size(67, 23);
            this.buttonSavePackageName.TabIndex = 557;
            this.buttonSavePackageName.Text = "APPLY";
            this.buttonSavePackageName.UseVisualStyleBackColor = true;
            this.buttonSavePackageName.Click += new System.EventHandler(this.buttonSavePackageName_Click);
            // 
            // buttonSaveMessageText
            // 
            this.buttonSaveMessageText.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonSaveMessageText.Enabled = false;
            this.buttonSaveMessageText.Location = new System.Drawing.Point(376, 161);
            this.buttonSaveMessageText.Name = "buttonSaveMessageText";
            this.buttonSaveMessageText.Size = new System.Drawing.Size(67, 23);
            this.buttonSaveMessageText.TabIndex = 548;
            this.buttonSaveMessageText.Text = "APPLY";
            this.buttonSaveMessageText.UseVisualStyleBackColor = true;
            this.buttonSaveMessageText.Click += new System.EventHandler(this.buttonSaveMessageText_Click);
            // 
            // labelMessageDescription
            // 
            this.labelMessageDescription.AutoSize = true;
            this.labelMessageDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelMessageDescription.Location = new System.Drawing.Point(154, 120);
            this.labelMessageDescription.Name = "labelMessageDescription";
            this.labelMessageDescription.Size = new System.Drawing.Size(114, 13);
            this.labelMessageDescription.TabIndex = 556;
            this.labelMessageDescription.Text = "NO Message Selected";
            this.labelMessageDescription.Visible = false;
            // 
            // labelPackage
            // 
            this.labelPackage.AutoSize = true;
            this.labelPackage.Location = new System.Drawing.Point(25, 26);
            this.labelPackage.Name = "labelPackage";
            this.labelPackage.Size = new System.Drawing.Size(50, 13);
            this.labelPackage.TabIndex = 555;
            this.labelPackage.Text = "Package";
            // 
            // textBoxPackage
            // 
            this.textBoxPackage.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBoxPackage.Location = new System.Drawing.Point(157, 23);
            this.textBoxPackage.MaxLength = 16;
            this.textBoxPackage.Name = "textBoxPackage";
            this.textBoxPackage.Size = new System.Drawing.Size(213, 20);
            this.textBoxPackage.TabIndex = 554;
            this.textBoxPackage.Text = "Default";
            this.textBoxPackage.Enter += new System.EventHandler(this.textBoxPackage_Enter);
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(25, 166);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(78, 13);
            this.labelText.TabIndex = 553;
            this.labelText.Text = "Recorded Text";
            // 
            // comboBoxFolder
            // 
            this.comboBoxFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFolder.FormattingEnabled = true;
            this.comboBoxFolder.Location = new System.Drawing.Point(157, 49);
            this.comboBoxFolder.Name = "comboBoxFolder";
            this.comboBoxFolder.Size = new System.Drawing.Size(213, 21);
            this.comboBoxFolder.TabIndex = 552;
            this.comboBoxFolder.SelectedIndexChanged += new System.EventHandler(this.comboBoxFolder_SelectedIndexChanged);
            // 
            // textBoxMessageText
            // 
            this.textBoxMessageText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBoxMessageText.Enabled = false;
            this.textBoxMessageText.Location = new System.Drawing.Point(157, 163);
            this.textBoxMessageText.MaxLength = 16;
            this.textBoxMessageText.Name = "textBoxMessageText";
            this.textBoxMessageText.Size = new System.Drawing.Size(213, 20);
            this.textBoxMessageText.TabIndex = 551;
            this.textBoxMessageText.Enter += new System.EventHandler(this.textBoxMessageText_Enter);
            // 
            // buttonAudioRecordStop
            // 
            this.buttonAudioRecordStop.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonAudioRecordStop.Enabled = false;
            this.buttonAudioRecordStop.Image = global::Seal.Properties.Resources.ImageButtonStop;
            this.buttonAudioRecordStop.Location = new System.Drawing.Point(411, 188);
            this.buttonAudioRecordStop.Name = "buttonAudioRecordStop";
            this.buttonAudioRecordStop.Size = new System.Drawing.Size(32, 23);
            this.buttonAudioRecordStop.TabIndex = 550;
            this.buttonAudioRecordStop.UseVisualStyleBackColor = true;
            this.buttonAudioRecordStop.Click += new System.EventHandler(this.buttonAudioRecordStop_Click);
            // 
            // buttonRefreshMicrophone
            // 
            this.buttonRefreshMicrophone.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonRefreshMicrophone.Image = global::Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonRefreshMicrophone.Location = new System.Drawing.Point(373, 134);
            this.buttonRefreshMicrophone.Name = "buttonRefreshMicrophone";
            this.buttonRefreshMicrophone.Size = new System.Drawing.Size(32, 23);
            this.buttonRefreshMicrophone.TabIndex = 549;
            this.buttonRefreshMicrophone.UseVisualStyleBackColor = true;
            this.buttonRefreshMicrophone.Click += new System.EventHandler(this.buttonRefreshMicrophone_Click);
            // 
            // labelMicrophone
            // 
            this.labelMicrophone.AutoSize = true;
            this.labelMicrophone.Location = new System.Drawing.Point(25, 139);
            this.labelMicrophone.Name = "labelMicrophone";
            this.labelMicrophone.Size = new System.Drawing.Size(96, 13);
            this.labelMicrophone.TabIndex = 548;
            this.labelMicrophone.Text = "Select Microphone";
            // 
            // comboBoxMicrophone
            // 
            this.comboBoxMicrophone.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.comboBoxMicrophone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMicrophone.FormattingEnabled = true;
            this.comboBoxMicrophone.Location = new System.Drawing.Point(157, 136);
            this.comboBoxMicrophone.Name = "comboBoxMicrophone";
            this.comboBoxMicrophone.Size = new System.Drawing.Size(213, 21);
            this.comboBoxMicrophone.TabIndex = 547;
            this.comboBoxMicrophone.SelectedIndexChanged += new System.EventHandler(this.comboBoxMicrophone_SelectedIndexChanged);
            // 
            // buttonAudioRecordStart
            // 
            this.buttonAudioRecordStart.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonAudioRecordStart.Enabled = false;
            this.buttonAudioRecordStart.Image = global::Seal.Properties.Resources.ImageButtonRecord;
            this.buttonAudioRecordStart.Location = new System.Drawing.Point(373, 188);
            this.buttonAudioRecordStart.Name = "buttonAudioRecordStart";
            this.buttonAudioRecordStart.Size = new System.Drawing.Size(32, 23);
            this.buttonAudioRecordStart.TabIndex = 546;
            this.buttonAudioRecordStart.UseVisualStyleBackColor = true;
            this.buttonAudioRecordStart.Click += new System.EventHandler(this.buttonAudioRecordStart_Click);
            // 
            // progressBarRecorder
            // 
            this.progressBarRecorder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.progressBarRecorder.Enabled = false;
            this.progressBarRecorder.Location = new System.Drawing.Point(157, 189);
            this.progressBarRecorder.Name = "progressBarRecorder";
            this.progressBarRecorder.Size = new System.Drawing.Size(213, 20);
            this.progressBarRecorder.Step = 1;
            this.progressBarRecorder.TabIndex = 545;
            // 
            // labelRecord
            // 
            this.labelRecord.AutoSize = true;
            this.labelRecord.Enabled = false;
            this.labelRecord.Location = new System.Drawing.Point(25, 193);
            this.labelRecord.Name = "labelRecord";
            this.labelRecord.Size = new System.Drawing.Size(113, 13);
            this.labelRecord.TabIndex = 544;
            this.labelRecord.Text = "Record New Message";
            // 
            // buttonAudioPlayStop
            // 
            this.buttonAudioPlayStop.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonAudioPlayStop.Enabled = false;
            this.buttonAudioPlayStop.Image = global::Seal.Properties.Resources.ImageButtonStop;
            this.buttonAudioPlayStop.Location = new System.Drawing.Point(411, 74);
            this.buttonAudioPlayStop.Name = "buttonAudioPlayStop";
            this.buttonAudioPlayStop.Size = new System.Drawing.Size(32, 23);
            this.buttonAudioPlayStop.TabIndex = 543;
            this.buttonAudioPlayStop.UseVisualStyleBackColor = true;
            this.buttonAudioPlayStop.Click += new System.EventHandler(this.buttonAudioStop_Click);
            // 
            // buttonAudioPlayStart
            // 
            this.buttonAudioPlayStart.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonAudioPlayStart.Enabled = false;
            this.buttonAudioPlayStart.Image = global::Seal.Properties.Resources.ImageButtonPlay;
            this.buttonAudioPlayStart.Location = new System.Drawing.Point(373, 74);
            this.buttonAudioPlayStart.Name = "buttonAudioPlayStart";
            this.buttonAudioPlayStart.Size = new System.Drawing.Size(32, 23);
            this.buttonAudioPlayStart.TabIndex = 542;
            this.buttonAudioPlayStart.UseVisualStyleBackColor = true;
            this.buttonAudioPlayStart.Click += new System.EventHandler(this.buttonAudioPlay_Click);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(25, 52);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(36, 13);
            this.labelLanguage.TabIndex = 539;
            this.labelLanguage.Text = "Folder";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(25, 79);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(83, 13);
            this.labelMessage.TabIndex = 540;
            this.labelMessage.Text = "Select Message";
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonReset,
            this.toolStripButtonImport,
            this.toolStripButtonConvert,
            this.toolStripButtonExport});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(494, 25);
            this.toolStripMenu.TabIndex = 543;
            this.toolStripMenu.Text = "toolStrip1";
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.Image = global::Seal.Properties.Resources.IconDefault;
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new System.Drawing.Size(110, 22);
            this.toolStripButtonReset.Text = "Reset to Default";
            this.toolStripButtonReset.ToolTipText = "Reset Audio Package to Default";
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonReset_Click);
            // 
            // toolStripButtonImport
            // 
            this.toolStripButtonImport.Image = global::Seal.Properties.Resources.IconImport;
            this.toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImport.Name = "toolStripButtonImport";
            this.toolStripButtonImport.Size = new System.Drawing.Size(63, 22);
            this.toolStripButtonImport.Text = "Import";
            this.toolStripButtonImport.ToolTipText = "Import Audio Package from SD";
            this.toolStripButtonImport.Click += new System.EventHandler(this.toolStripButtonImport_Click);
            // 
            // toolStripButtonConvert
            // 
            this.toolStripButtonConvert.Image = ((System.Drawing.Image)(Seal.Properties.Resources.IconShelfAudio));
            this.toolStripButtonConvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConvert.Name = "toolStripButtonConvert";
            this.toolStripButtonConvert.Size = new System.Drawing.Size(69, 22);
            this.toolStripButtonConvert.Text = "Convert";
            this.toolStripButtonConvert.ToolTipText = "Convert All Audio Package Waves to PCM";
            this.toolStripButtonConvert.Click += new System.EventHandler(this.toolStripButtonConvert_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Image = global::Seal.Properties.Resources.IconExport;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonExport.Text = "Export";
            this.toolStripButtonExport.ToolTipText = "Export Audio Package to SD";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(382, 288);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.TabIndex = 546;
            this.buttonClose.Text = "CLOSE";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 288);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 544;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // timerProgress
            // 
            this.timerProgress.Interval = 500;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // labelDescription
            // 
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(12, 25);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(246, 18);
            this.labelDescription.TabIndex = 547;
            this.labelDescription.Text = "Select Audio Package, Edit and Export to SD";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AudioEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 323);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.groupBoxPackage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AudioEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Audio Messages Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AudioEditor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AudioEditor_FormClosed);
            this.groupBoxPackage.ResumeLayout(false);
            this.groupBoxPackage.PerformLayout();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        private ToolStrip toolStripMenu;
        private ToolStripButton toolStripButtonReset;
        private ToolStripButton toolStripButtonImport;
        private ToolStripButton toolStripButtonExport;
        private ComboBox comboBoxMessages;
        private Button buttonClose;
        private Button buttonShowHelp;
        private GroupBox groupBoxPackage;
        private Label labelLanguage;
        private Label labelMessage;
        private Button buttonAudioPlayStop;
        private Button buttonAudioPlayStart;
        private Label labelRecord;
        private Button buttonAudioRecordStart;
        private ProgressBar progressBarRecorder;
        private Timer timerProgress;
        private Button buttonRefreshMicrophone;
        private Label labelMicrophone;
        private ComboBox comboBoxMicrophone;
        private Button buttonAudioRecordStop;
        private ToolStripButton toolStripButtonConvert;
        private TextBox textBoxMessageText;
        private ComboBox comboBoxFolder;
        private Label labelText;
        private Label labelPackage;
        private TextBox textBoxPackage;
        private Label labelDescription;
        private Label labelMessageDescription;
        private Button buttonSavePackageName;
        private Button buttonSaveMessageText;
        #endregion
    }
}
