namespace Seal.Windows.Panel
{
    public partial class SettingsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxDratefenCloud = new System.Windows.Forms.GroupBox();
            this.labelPageSizeUnit = new System.Windows.Forms.Label();
            this.numericUpDownDocumentHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDocumentWidth = new System.Windows.Forms.NumericUpDown();
            this.labelPageSize = new System.Windows.Forms.Label();
            this.labelDocumentBuildText = new System.Windows.Forms.Label();
            this.labelDocumentBuild = new System.Windows.Forms.Label();
            this.labelCreationText = new System.Windows.Forms.Label();
            this.labelCreation = new System.Windows.Forms.Label();
            this.labelDocumentNameText = new System.Windows.Forms.Label();
            this.labelDocumentName = new System.Windows.Forms.Label();
            this.tabPageBuild = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelCloudServerAddress = new System.Windows.Forms.Label();
            this.textBoxCloudServerAddress = new System.Windows.Forms.TextBox();
            this.groupBoxGeneration = new System.Windows.Forms.GroupBox();
            this.checkBoxBuildFillUnused = new System.Windows.Forms.CheckBox();
            this.checkBoxBuildTraceTags = new System.Windows.Forms.CheckBox();
            this.checkBoxBuildDebugFiles = new System.Windows.Forms.CheckBox();
            this.comboBoxPublishOptions = new System.Windows.Forms.ComboBox();
            this.labelPublishOption = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxDratefenCloud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDocumentHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDocumentWidth)).BeginInit();
            this.tabPageBuild.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxGeneration.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(7, 234);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 190;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(327, 234);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 188;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(221, 234);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 187;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageBuild);
            this.tabControlOptions.ItemSize = new System.Drawing.Size(49, 21);
            this.tabControlOptions.Location = new System.Drawing.Point(8, 12);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(420, 216);
            this.tabControlOptions.TabIndex = 186;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxDratefenCloud);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(412, 187);
            this.tabPageGeneral.TabIndex = 3;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxDratefenCloud
            // 
            this.groupBoxDratefenCloud.Controls.Add(this.labelPageSizeUnit);
            this.groupBoxDratefenCloud.Controls.Add(this.numericUpDownDocumentHeight);
            this.groupBoxDratefenCloud.Controls.Add(this.numericUpDownDocumentWidth);
            this.groupBoxDratefenCloud.Controls.Add(this.labelPageSize);
            this.groupBoxDratefenCloud.Controls.Add(this.labelDocumentBuildText);
            this.groupBoxDratefenCloud.Controls.Add(this.labelDocumentBuild);
            this.groupBoxDratefenCloud.Controls.Add(this.labelCreationText);
            this.groupBoxDratefenCloud.Controls.Add(this.labelCreation);
            this.groupBoxDratefenCloud.Controls.Add(this.labelDocumentNameText);
            this.groupBoxDratefenCloud.Controls.Add(this.labelDocumentName);
            this.groupBoxDratefenCloud.Location = new System.Drawing.Point(6, 12);
            this.groupBoxDratefenCloud.Name = "groupBoxDratefenCloud";
            this.groupBoxDratefenCloud.Size = new System.Drawing.Size(400, 169);
            this.groupBoxDratefenCloud.TabIndex = 128;
            this.groupBoxDratefenCloud.TabStop = false;
            this.groupBoxDratefenCloud.Text = "SeAL Document";
            // 
            // labelPageSizeUnit
            // 
            this.labelPageSizeUnit.AutoSize = true;
            this.labelPageSizeUnit.Location = new System.Drawing.Point(261, 131);
            this.labelPageSizeUnit.Name = "labelPageSizeUnit";
            this.labelPageSizeUnit.Size = new System.Drawing.Size(29, 13);
            this.labelPageSizeUnit.TabIndex = 176;
            this.labelPageSizeUnit.Text = "Pixel";
            // 
            // numericUpDownDocumentHeight
            // 
            this.numericUpDownDocumentHeight.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownDocumentHeight.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownDocumentHeight.Location = new System.Drawing.Point(206, 129);
            this.numericUpDownDocumentHeight.Maximum = new decimal(new int[] {
            9600,
            0,
            0,
            0});
            this.numericUpDownDocumentHeight.Minimum = new decimal(new int[] {
            3200,
            0,
            0,
            0});
            this.numericUpDownDocumentHeight.Name = "numericUpDownDocumentHeight";
            this.numericUpDownDocumentHeight.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownDocumentHeight.TabIndex = 175;
            this.numericUpDownDocumentHeight.Value = new decimal(new int[] {
            3200,
            0,
            0,
            0});
            // 
            // numericUpDownDocumentWidth
            // 
            this.numericUpDownDocumentWidth.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownDocumentWidth.Location = new System.Drawing.Point(151, 129);
            this.numericUpDownDocumentWidth.Maximum = new decimal(new int[] {
            9600,
            0,
            0,
            0});
            this.numericUpDownDocumentWidth.Minimum = new decimal(new int[] {
            3200,
            0,
            0,
            0});
            this.numericUpDownDocumentWidth.Name = "numericUpDownDocumentWidth";
            this.numericUpDownDocumentWidth.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownDocumentWidth.TabIndex = 174;
            this.numericUpDownDocumentWidth.Value = new decimal(new int[] {
            3200,
            0,
            0,
            0});
            // 
            // labelPageSize
            // 
            this.labelPageSize.AutoSize = true;
            this.labelPageSize.Location = new System.Drawing.Point(16, 131);
            this.labelPageSize.Name = "labelPageSize";
            this.labelPageSize.Size = new System.Drawing.Size(55, 13);
            this.labelPageSize.TabIndex = 173;
            this.labelPageSize.Text = "Page Size";
            // 
            // labelDocumentBuildText
            // 
            this.labelDocumentBuildText.BackColor = System.Drawing.SystemColors.Window;
            this.labelDocumentBuildText.Location = new System.Drawing.Point(148, 82);
            this.labelDocumentBuildText.Name = "labelDocumentBuildText";
            this.labelDocumentBuildText.Size = new System.Drawing.Size(230, 20);
            this.labelDocumentBuildText.TabIndex = 172;
            this.labelDocumentBuildText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDocumentBuild
            // 
            this.labelDocumentBuild.AutoSize = true;
            this.labelDocumentBuild.Location = new System.Drawing.Point(16, 86);
            this.labelDocumentBuild.Name = "labelDocumentBuild";
            this.labelDocumentBuild.Size = new System.Drawing.Size(58, 13);
            this.labelDocumentBuild.TabIndex = 171;
            this.labelDocumentBuild.Text = "Build Code";
            // 
            // labelCreationText
            // 
            this.labelCreationText.BackColor = System.Drawing.SystemColors.Window;
            this.labelCreationText.Location = new System.Drawing.Point(148, 52);
            this.labelCreationText.Name = "labelCreationText";
            this.labelCreationText.Size = new System.Drawing.Size(230, 20);
            this.labelCreationText.TabIndex = 170;
            this.labelCreationText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCreation
            // 
            this.labelCreation.AutoSize = true;
            this.labelCreation.Location = new System.Drawing.Point(16, 56);
            this.labelCreation.Name = "labelCreation";
            this.labelCreation.Size = new System.Drawing.Size(72, 13);
            this.labelCreation.TabIndex = 169;
            this.labelCreation.Text = "Creation Time";
            // 
            // labelDocumentNameText
            // 
            this.labelDocumentNameText.BackColor = System.Drawing.SystemColors.Window;
            this.labelDocumentNameText.Location = new System.Drawing.Point(148, 22);
            this.labelDocumentNameText.Name = "labelDocumentNameText";
            this.labelDocumentNameText.Size = new System.Drawing.Size(230, 20);
            this.labelDocumentNameText.TabIndex = 168;
            this.labelDocumentNameText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDocumentName
            // 
            this.labelDocumentName.AutoSize = true;
            this.labelDocumentName.Location = new System.Drawing.Point(16, 26);
            this.labelDocumentName.Name = "labelDocumentName";
            this.labelDocumentName.Size = new System.Drawing.Size(87, 13);
            this.labelDocumentName.TabIndex = 167;
            this.labelDocumentName.Text = "Document Name";
            // 
            // tabPageBuild
            // 
            this.tabPageBuild.Controls.Add(this.groupBox1);
            this.tabPageBuild.Controls.Add(this.groupBoxGeneration);
            this.tabPageBuild.Location = new System.Drawing.Point(4, 25);
            this.tabPageBuild.Name = "tabPageBuild";
            this.tabPageBuild.Size = new System.Drawing.Size(412, 187);
            this.tabPageBuild.TabIndex = 4;
            this.tabPageBuild.Text = "Build";
            this.tabPageBuild.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.labelCloudServerAddress);
            this.groupBox1.Controls.Add(this.textBoxCloudServerAddress);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(6, 109);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 75);
            this.groupBox1.TabIndex = 161;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dratefen Cloudbox";
            // 
            // labelCloudServerAddress
            // 
            this.labelCloudServerAddress.AutoSize = true;
            this.labelCloudServerAddress.Location = new System.Drawing.Point(18, 34);
            this.labelCloudServerAddress.Name = "labelCloudServerAddress";
            this.labelCloudServerAddress.Size = new System.Drawing.Size(116, 13);
            this.labelCloudServerAddress.TabIndex = 165;
            this.labelCloudServerAddress.Text = "Upload Server Address";
            // 
            // textBoxCloudServerAddress
            // 
            this.textBoxCloudServerAddress.Location = new System.Drawing.Point(148, 31);
            this.textBoxCloudServerAddress.Name = "textBoxCloudServerAddress";
            this.textBoxCloudServerAddress.Size = new System.Drawing.Size(230, 20);
            this.textBoxCloudServerAddress.TabIndex = 166;
            // 
            // groupBoxGeneration
            // 
            this.groupBoxGeneration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGeneration.Controls.Add(this.checkBoxBuildFillUnused);
            this.groupBoxGeneration.Controls.Add(this.checkBoxBuildTraceTags);
            this.groupBoxGeneration.Controls.Add(this.checkBoxBuildDebugFiles);
            this.groupBoxGeneration.Controls.Add(this.comboBoxPublishOptions);
            this.groupBoxGeneration.Controls.Add(this.labelPublishOption);
            this.groupBoxGeneration.Location = new System.Drawing.Point(6, 12);
            this.groupBoxGeneration.Name = "groupBoxGeneration";
            this.groupBoxGeneration.Size = new System.Drawing.Size(400, 91);
            this.groupBoxGeneration.TabIndex = 108;
            this.groupBoxGeneration.TabStop = false;
            this.groupBoxGeneration.Text = "Tags Generation";
            // 
            // checkBoxBuildFillUnused
            // 
            this.checkBoxBuildFillUnused.AutoSize = true;
            this.checkBoxBuildFillUnused.Checked = true;
            this.checkBoxBuildFillUnused.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBuildFillUnused.Location = new System.Drawing.Point(136, 51);
            this.checkBoxBuildFillUnused.Name = "checkBoxBuildFillUnused";
            this.checkBoxBuildFillUnused.Size = new System.Drawing.Size(78, 17);
            this.checkBoxBuildFillUnused.TabIndex = 163;
            this.checkBoxBuildFillUnused.Text = "Fill Unused";
            this.checkBoxBuildFillUnused.UseVisualStyleBackColor = true;
            // 
            // checkBoxBuildTraceTags
            // 
            this.checkBoxBuildTraceTags.AutoSize = true;
            this.checkBoxBuildTraceTags.Checked = true;
            this.checkBoxBuildTraceTags.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBuildTraceTags.Location = new System.Drawing.Point(21, 51);
            this.checkBoxBuildTraceTags.Name = "checkBoxBuildTraceTags";
            this.checkBoxBuildTraceTags.Size = new System.Drawing.Size(81, 17);
            this.checkBoxBuildTraceTags.TabIndex = 162;
            this.checkBoxBuildTraceTags.Text = "Trace Tags";
            this.checkBoxBuildTraceTags.UseVisualStyleBackColor = true;
            // 
            // checkBoxBuildDebugFiles
            // 
            this.checkBoxBuildDebugFiles.AutoSize = true;
            this.checkBoxBuildDebugFiles.Location = new System.Drawing.Point(249, 51);
            this.checkBoxBuildDebugFiles.Name = "checkBoxBuildDebugFiles";
            this.checkBoxBuildDebugFiles.Size = new System.Drawing.Size(58, 17);
            this.checkBoxBuildDebugFiles.TabIndex = 161;
            this.checkBoxBuildDebugFiles.Text = "Debug";
            this.checkBoxBuildDebugFiles.UseVisualStyleBackColor = true;
            // 
            // comboBoxPublishOptions
            // 
            this.comboBoxPublishOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPublishOptions.FormattingEnabled = true;
            this.comboBoxPublishOptions.Items.AddRange(new object[] {
            "(default)"});
            this.comboBoxPublishOptions.Location = new System.Drawing.Point(148, 23);
            this.comboBoxPublishOptions.Name = "comboBoxPublishOptions";
            this.comboBoxPublishOptions.Size = new System.Drawing.Size(230, 21);
            this.comboBoxPublishOptions.TabIndex = 160;
            this.comboBoxPublishOptions.SelectedIndexChanged += new System.EventHandler(this.comboBoxPublishOptions_SelectedIndexChanged);
            // 
            // labelPublishOption
            // 
            this.labelPublishOption.AutoSize = true;
            this.labelPublishOption.Location = new System.Drawing.Point(18, 26);
            this.labelPublishOption.Name = "labelPublishOption";
            this.labelPublishOption.Size = new System.Drawing.Size(80, 13);
            this.labelPublishOption.TabIndex = 159;
            this.labelPublishOption.Text = "Publish Options";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 264);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SettingsForm";
            this.Text = "Project Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingsForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxDratefenCloud.ResumeLayout(false);
            this.groupBoxDratefenCloud.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDocumentHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDocumentWidth)).EndInit();
            this.tabPageBuild.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxGeneration.ResumeLayout(false);
            this.groupBoxGeneration.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageBuild;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxGeneration;
        private System.Windows.Forms.ComboBox comboBoxPublishOptions;
        private System.Windows.Forms.Label labelPublishOption;
        private System.Windows.Forms.Label labelCloudServerAddress;
        private System.Windows.Forms.TextBox textBoxCloudServerAddress;
        private System.Windows.Forms.CheckBox checkBoxBuildDebugFiles;
        private System.Windows.Forms.CheckBox checkBoxBuildTraceTags;
        private System.Windows.Forms.GroupBox groupBoxDratefenCloud;
        private System.Windows.Forms.Label labelDocumentNameText;
        private System.Windows.Forms.Label labelDocumentName;
        private System.Windows.Forms.Label labelDocumentBuildText;
        private System.Windows.Forms.Label labelDocumentBuild;
        private System.Windows.Forms.Label labelCreationText;
        private System.Windows.Forms.Label labelCreation;
        private System.Windows.Forms.CheckBox checkBoxBuildFillUnused;
        private System.Windows.Forms.NumericUpDown numericUpDownDocumentHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownDocumentWidth;
        private System.Windows.Forms.Label labelPageSize;
        private System.Windows.Forms.Label labelPageSizeUnit;
    }
}
