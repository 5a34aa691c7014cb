namespace BraroVan.ProjectModel.DataForms
{
    partial class ApplicationDataForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationDataForm));
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxCommand = new System.Windows.Forms.GroupBox();
            this.labelCommandAck = new System.Windows.Forms.Label();
            this.comboBoxSmsAck = new System.Windows.Forms.ComboBox();
            this.groupBoxLocale = new System.Windows.Forms.GroupBox();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.labelTimeSeparator = new System.Windows.Forms.Label();
            this.textBoxTimeSeparator = new System.Windows.Forms.TextBox();
            this.labelDateSeparator = new System.Windows.Forms.Label();
            this.textBoxDateSeparator = new System.Windows.Forms.TextBox();
            this.labelDecimalSeparator = new System.Windows.Forms.Label();
            this.textBoxDecimalSeparator = new System.Windows.Forms.TextBox();
            this.labelCsvSeparator = new System.Windows.Forms.Label();
            this.textBoxCsvSeparator = new System.Windows.Forms.TextBox();
            this.groupBoxRing = new System.Windows.Forms.GroupBox();
            this.labelRingAction2 = new System.Windows.Forms.Label();
            this.comboBoxRingAction2 = new System.Windows.Forms.ComboBox();
            this.labelRingAck = new System.Windows.Forms.Label();
            this.comboBoxRingAck = new System.Windows.Forms.ComboBox();
            this.labelRingAction1 = new System.Windows.Forms.Label();
            this.comboBoxRingAction1 = new System.Windows.Forms.ComboBox();
            this.groupBoxApplication = new System.Windows.Forms.GroupBox();
            this.labelRtuName = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.checkBoxNotifyTimestamp = new System.Windows.Forms.CheckBox();
            this.checkNotifyDeviceName = new System.Windows.Forms.CheckBox();
            this.labelProgramType = new System.Windows.Forms.Label();
            this.comboBoxProgramType = new System.Windows.Forms.ComboBox();
            this.labelApplicationName = new System.Windows.Forms.Label();
            this.textBoxApplicationName = new System.Windows.Forms.TextBox();
            this.tabPageFastCommands = new System.Windows.Forms.TabPage();
            this.dataGridViewFastCommands = new System.Windows.Forms.DataGridView();
            this.ColumnCommand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPlus = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnMinus = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEnable = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tabPagePrograms = new System.Windows.Forms.TabPage();
            this.groupBoxStateCommand3 = new System.Windows.Forms.GroupBox();
            this.applicationStateCommandControl3 = new BraroVan.ProjectModel.DataForms.DataControls.ApplicationStateCommandControl();
            this.groupBoxStateCommand4 = new System.Windows.Forms.GroupBox();
            this.applicationStateCommandControl4 = new BraroVan.ProjectModel.DataForms.DataControls.ApplicationStateCommandControl();
            this.groupBoxStateCommand2 = new System.Windows.Forms.GroupBox();
            this.applicationStateCommandControl2 = new BraroVan.ProjectModel.DataForms.DataControls.ApplicationStateCommandControl();
            this.groupBoxStateCommand1 = new System.Windows.Forms.GroupBox();
            this.applicationStateCommandControl1 = new BraroVan.ProjectModel.DataForms.DataControls.ApplicationStateCommandControl();
            this.tabPageRunGroups = new System.Windows.Forms.TabPage();
            this.listViewRunGroups = new System.Windows.Forms.ListView();
            this.imageListRunGroupItemState = new System.Windows.Forms.ImageList(this.components);
            this.tabPageCustom1 = new System.Windows.Forms.TabPage();
            this.labelCustom1 = new System.Windows.Forms.Label();
            this.listViewCustom1 = new System.Windows.Forms.ListView();
            this.columnHeaderGroup = new System.Windows.Forms.ColumnHeader();
            this.tabPageCustom2 = new System.Windows.Forms.TabPage();
            this.labelCustom2 = new System.Windows.Forms.Label();
            this.listViewCustom2 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tabPageCustom3 = new System.Windows.Forms.TabPage();
            this.labelCustom3 = new System.Windows.Forms.Label();
            this.listViewCustom3 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tabPageCustom4 = new System.Windows.Forms.TabPage();
            this.labelCustom4 = new System.Windows.Forms.Label();
            this.listViewCustom4 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tabPageDebug = new System.Windows.Forms.TabPage();
            this.labelDebugMessages = new System.Windows.Forms.Label();
            this.listViewDebug = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelPreset = new System.Windows.Forms.Label();
            this.comboPreset = new System.Windows.Forms.ComboBox();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxCommand.SuspendLayout();
            this.groupBoxLocale.SuspendLayout();
            this.groupBoxRing.SuspendLayout();
            this.groupBoxApplication.SuspendLayout();
            this.tabPageFastCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFastCommands)).BeginInit();
            this.tabPagePrograms.SuspendLayout();
            this.groupBoxStateCommand3.SuspendLayout();
            this.groupBoxStateCommand4.SuspendLayout();
            this.groupBoxStateCommand2.SuspendLayout();
            this.groupBoxStateCommand1.SuspendLayout();
            this.tabPageRunGroups.SuspendLayout();
            this.tabPageCustom1.SuspendLayout();
            this.tabPageCustom2.SuspendLayout();
            this.tabPageCustom3.SuspendLayout();
            this.tabPageCustom4.SuspendLayout();
            this.tabPageDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageFastCommands);
            this.tabControlOptions.Controls.Add(this.tabPagePrograms);
            this.tabControlOptions.Controls.Add(this.tabPageRunGroups);
            this.tabControlOptions.Controls.Add(this.tabPageCustom1);
            this.tabControlOptions.Controls.Add(this.tabPageCustom2);
            this.tabControlOptions.Controls.Add(this.tabPageCustom3);
            this.tabControlOptions.Controls.Add(this.tabPageCustom4);
            this.tabControlOptions.Controls.Add(this.tabPageDebug);
            this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(491, 425);
            this.tabControlOptions.TabIndex = 175;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxCommand);
            this.tabPageGeneral.Controls.Add(this.groupBoxLocale);
            this.tabPageGeneral.Controls.Add(this.groupBoxRing);
            this.tabPageGeneral.Controls.Add(this.groupBoxApplication);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(483, 396);
            this.tabPageGeneral.TabIndex = 3;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxCommand
            // 
            this.groupBoxCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCommand.Controls.Add(this.labelCommandAck);
            this.groupBoxCommand.Controls.Add(this.comboBoxSmsAck);
            this.groupBoxCommand.Enabled = false;
            this.groupBoxCommand.Location = new System.Drawing.Point(6, 154);
            this.groupBoxCommand.Name = "groupBoxCommand";
            this.groupBoxCommand.Size = new System.Drawing.Size(470, 59);
            this.groupBoxCommand.TabIndex = 172;
            this.groupBoxCommand.TabStop = false;
            this.groupBoxCommand.Text = "SMS Command";
            // 
            // labelCommandAck
            // 
            this.labelCommandAck.AutoSize = true;
            this.labelCommandAck.Location = new System.Drawing.Point(16, 26);
            this.labelCommandAck.Name = "labelCommandAck";
            this.labelCommandAck.Size = new System.Drawing.Size(100, 13);
            this.labelCommandAck.TabIndex = 169;
            this.labelCommandAck.Text = "Send Acknowledge";
            // 
            // comboBoxSmsAck
            // 
            this.comboBoxSmsAck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSmsAck.FormattingEnabled = true;
            this.comboBoxSmsAck.Items.AddRange(new object[] {
            "Disabled",
            "Ring",
            "SMS"});
            this.comboBoxSmsAck.Location = new System.Drawing.Point(214, 23);
            this.comboBoxSmsAck.Name = "comboBoxSmsAck";
            this.comboBoxSmsAck.Size = new System.Drawing.Size(230, 21);
            this.comboBoxSmsAck.TabIndex = 168;
            // 
            // groupBoxLocale
            // 
            this.groupBoxLocale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLocale.Controls.Add(this.labelSeparator);
            this.groupBoxLocale.Controls.Add(this.labelTimeSeparator);
            this.groupBoxLocale.Controls.Add(this.textBoxTimeSeparator);
            this.groupBoxLocale.Controls.Add(this.labelDateSeparator);
            this.groupBoxLocale.Controls.Add(this.textBoxDateSeparator);
            this.groupBoxLocale.Controls.Add(this.labelDecimalSeparator);
            this.groupBoxLocale.Controls.Add(this.textBoxDecimalSeparator);
            this.groupBoxLocale.Controls.Add(this.labelCsvSeparator);
            this.groupBoxLocale.Controls.Add(this.textBoxCsvSeparator);
            this.groupBoxLocale.Location = new System.Drawing.Point(7, 335);
            this.groupBoxLocale.Name = "groupBoxLocale";
            this.groupBoxLocale.Size = new System.Drawing.Size(470, 55);
            this.groupBoxLocale.TabIndex = 165;
            this.groupBoxLocale.TabStop = false;
            this.groupBoxLocale.Text = "Locale Support";
            // 
            // labelSeparator
            // 
            this.labelSeparator.AutoSize = true;
            this.labelSeparator.Location = new System.Drawing.Point(16, 26);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(58, 13);
            this.labelSeparator.TabIndex = 171;
            this.labelSeparator.Text = "Separators";
            // 
            // labelTimeSeparator
            // 
            this.labelTimeSeparator.AutoSize = true;
            this.labelTimeSeparator.Location = new System.Drawing.Point(386, 26);
            this.labelTimeSeparator.Name = "labelTimeSeparator";
            this.labelTimeSeparator.Size = new System.Drawing.Size(30, 13);
            this.labelTimeSeparator.TabIndex = 169;
            this.labelTimeSeparator.Text = "Time";
            // 
            // textBoxTimeSeparator
            // 
            this.textBoxTimeSeparator.Location = new System.Drawing.Point(422, 23);
            this.textBoxTimeSeparator.MaxLength = 1;
            this.textBoxTimeSeparator.Name = "textBoxTimeSeparator";
            this.textBoxTimeSeparator.Size = new System.Drawing.Size(18, 20);
            this.textBoxTimeSeparator.TabIndex = 170;
            this.textBoxTimeSeparator.Text = ":";
            this.textBoxTimeSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDateSeparator
            // 
            this.labelDateSeparator.AutoSize = true;
            this.labelDateSeparator.Location = new System.Drawing.Point(326, 26);
            this.labelDateSeparator.Name = "labelDateSeparator";
            this.labelDateSeparator.Size = new System.Drawing.Size(30, 13);
            this.labelDateSeparator.TabIndex = 167;
            this.labelDateSeparator.Text = "Date";
            // 
            // textBoxDateSeparator
            // 
            this.textBoxDateSeparator.Location = new System.Drawing.Point(362, 23);
            this.textBoxDateSeparator.MaxLength = 1;
            this.textBoxDateSeparator.Name = "textBoxDateSeparator";
            this.textBoxDateSeparator.Size = new System.Drawing.Size(18, 20);
            this.textBoxDateSeparator.TabIndex = 168;
            this.textBoxDateSeparator.Text = "/";
            this.textBoxDateSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDecimalSeparator
            // 
            this.labelDecimalSeparator.AutoSize = true;
            this.labelDecimalSeparator.Location = new System.Drawing.Point(230, 26);
            this.labelDecimalSeparator.Name = "labelDecimalSeparator";
            this.labelDecimalSeparator.Size = new System.Drawing.Size(45, 13);
            this.labelDecimalSeparator.TabIndex = 165;
            this.labelDecimalSeparator.Text = "Decimal";
            // 
            // textBoxDecimalSeparator
            // 
            this.textBoxDecimalSeparator.Location = new System.Drawing.Point(281, 23);
            this.textBoxDecimalSeparator.MaxLength = 1;
            this.textBoxDecimalSeparator.Name = "textBoxDecimalSeparator";
            this.textBoxDecimalSeparator.Size = new System.Drawing.Size(18, 20);
            this.textBoxDecimalSeparator.TabIndex = 166;
            this.textBoxDecimalSeparator.Text = ",";
            this.textBoxDecimalSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelCsvSeparator
            // 
            this.labelCsvSeparator.AutoSize = true;
            this.labelCsvSeparator.Location = new System.Drawing.Point(148, 26);
            this.labelCsvSeparator.Name = "labelCsvSeparator";
            this.labelCsvSeparator.Size = new System.Drawing.Size(28, 13);
            this.labelCsvSeparator.TabIndex = 163;
            this.labelCsvSeparator.Text = "CSV";
            // 
            // textBoxCsvSeparator
            // 
            this.textBoxCsvSeparator.Location = new System.Drawing.Point(182, 23);
            this.textBoxCsvSeparator.MaxLength = 1;
            this.textBoxCsvSeparator.Name = "textBoxCsvSeparator";
            this.textBoxCsvSeparator.Size = new System.Drawing.Size(18, 20);
            this.textBoxCsvSeparator.TabIndex = 164;
            this.textBoxCsvSeparator.Text = ";";
            this.textBoxCsvSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxRing
            // 
            this.groupBoxRing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRing.Controls.Add(this.labelRingAction2);
            this.groupBoxRing.Controls.Add(this.comboBoxRingAction2);
            this.groupBoxRing.Controls.Add(this.labelRingAck);
            this.groupBoxRing.Controls.Add(this.comboBoxRingAck);
            this.groupBoxRing.Controls.Add(this.labelRingAction1);
            this.groupBoxRing.Controls.Add(this.comboBoxRingAction1);
            this.groupBoxRing.Enabled = false;
            this.groupBoxRing.Location = new System.Drawing.Point(6, 219);
            this.groupBoxRing.Name = "groupBoxRing";
            this.groupBoxRing.Size = new System.Drawing.Size(470, 110);
            this.groupBoxRing.TabIndex = 133;
            this.groupBoxRing.TabStop = false;
            this.groupBoxRing.Text = "Ring Action";
            // 
            // labelRingAction2
            // 
            this.labelRingAction2.AutoSize = true;
            this.labelRingAction2.Location = new System.Drawing.Point(16, 53);
            this.labelRingAction2.Name = "labelRingAction2";
            this.labelRingAction2.Size = new System.Drawing.Size(72, 13);
            this.labelRingAction2.TabIndex = 171;
            this.labelRingAction2.Text = "PRG2  Action";
            // 
            // comboBoxRingAction2
            // 
            this.comboBoxRingAction2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRingAction2.FormattingEnabled = true;
            this.comboBoxRingAction2.Location = new System.Drawing.Point(214, 50);
            this.comboBoxRingAction2.Name = "comboBoxRingAction2";
            this.comboBoxRingAction2.Size = new System.Drawing.Size(230, 21);
            this.comboBoxRingAction2.TabIndex = 170;
            // 
            // labelRingAck
            // 
            this.labelRingAck.AutoSize = true;
            this.labelRingAck.Location = new System.Drawing.Point(16, 84);
            this.labelRingAck.Name = "labelRingAck";
            this.labelRingAck.Size = new System.Drawing.Size(100, 13);
            this.labelRingAck.TabIndex = 169;
            this.labelRingAck.Text = "Send Acknowledge";
            // 
            // comboBoxRingAck
            // 
            this.comboBoxRingAck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRingAck.FormattingEnabled = true;
            this.comboBoxRingAck.Items.AddRange(new object[] {
            "Disabled",
            "Ring",
            "SMS"});
            this.comboBoxRingAck.Location = new System.Drawing.Point(214, 81);
            this.comboBoxRingAck.Name = "comboBoxRingAck";
            this.comboBoxRingAck.Size = new System.Drawing.Size(230, 21);
            this.comboBoxRingAck.TabIndex = 168;
            // 
            // labelRingAction1
            // 
            this.labelRingAction1.AutoSize = true;
            this.labelRingAction1.Location = new System.Drawing.Point(16, 26);
            this.labelRingAction1.Name = "labelRingAction1";
            this.labelRingAction1.Size = new System.Drawing.Size(69, 13);
            this.labelRingAction1.TabIndex = 167;
            this.labelRingAction1.Text = "PRG1 Action";
            // 
            // comboBoxRingAction1
            // 
            this.comboBoxRingAction1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRingAction1.FormattingEnabled = true;
            this.comboBoxRingAction1.Location = new System.Drawing.Point(214, 23);
            this.comboBoxRingAction1.Name = "comboBoxRingAction1";
            this.comboBoxRingAction1.Size = new System.Drawing.Size(230, 21);
            this.comboBoxRingAction1.TabIndex = 166;
            // 
            // groupBoxApplication
            // 
            this.groupBoxApplication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxApplication.Controls.Add(this.labelRtuName);
            this.groupBoxApplication.Controls.Add(this.textBoxDeviceName);
            this.groupBoxApplication.Controls.Add(this.checkBoxNotifyTimestamp);
            this.groupBoxApplication.Controls.Add(this.checkNotifyDeviceName);
            this.groupBoxApplication.Controls.Add(this.labelProgramType);
            this.groupBoxApplication.Controls.Add(this.comboBoxProgramType);
            this.groupBoxApplication.Controls.Add(this.labelApplicationName);
            this.groupBoxApplication.Controls.Add(this.textBoxApplicationName);
            this.groupBoxApplication.Location = new System.Drawing.Point(6, 6);
            this.groupBoxApplication.Name = "groupBoxApplication";
            this.groupBoxApplication.Size = new System.Drawing.Size(470, 142);
            this.groupBoxApplication.TabIndex = 127;
            this.groupBoxApplication.TabStop = false;
            this.groupBoxApplication.Text = "SeAL Application";
            // 
            // labelRtuName
            // 
            this.labelRtuName.AutoSize = true;
            this.labelRtuName.Location = new System.Drawing.Point(16, 26);
            this.labelRtuName.Name = "labelRtuName";
            this.labelRtuName.Size = new System.Drawing.Size(61, 13);
            this.labelRtuName.TabIndex = 169;
            this.labelRtuName.Text = "RTU Name";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(214, 23);
            this.textBoxDeviceName.MaxLength = 15;
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(230, 20);
            this.textBoxDeviceName.TabIndex = 170;
            this.textBoxDeviceName.Text = "Rtu";
            // 
            // checkBoxNotifyTimestamp
            // 
            this.checkBoxNotifyTimestamp.AutoSize = true;
            this.checkBoxNotifyTimestamp.Location = new System.Drawing.Point(19, 116);
            this.checkBoxNotifyTimestamp.Name = "checkBoxNotifyTimestamp";
            this.checkBoxNotifyTimestamp.Size = new System.Drawing.Size(202, 17);
            this.checkBoxNotifyTimestamp.TabIndex = 168;
            this.checkBoxNotifyTimestamp.Text = "Add <Send-Timestamp> to Messages";
            this.checkBoxNotifyTimestamp.UseVisualStyleBackColor = true;
            // 
            // checkNotifyDeviceName
            // 
            this.checkNotifyDeviceName.AutoSize = true;
            this.checkNotifyDeviceName.Location = new System.Drawing.Point(252, 116);
            this.checkNotifyDeviceName.Name = "checkNotifyDeviceName";
            this.checkNotifyDeviceName.Size = new System.Drawing.Size(177, 17);
            this.checkNotifyDeviceName.TabIndex = 167;
            this.checkNotifyDeviceName.Text = "Add <RTU-Name> to Messages";
            this.checkNotifyDeviceName.UseVisualStyleBackColor = true;
            // 
            // labelProgramType
            // 
            this.labelProgramType.AutoSize = true;
            this.labelProgramType.Enabled = false;
            this.labelProgramType.Location = new System.Drawing.Point(16, 78);
            this.labelProgramType.Name = "labelProgramType";
            this.labelProgramType.Size = new System.Drawing.Size(70, 13);
            this.labelProgramType.TabIndex = 166;
            this.labelProgramType.Text = "ProgramType";
            // 
            // comboBoxProgramType
            // 
            this.comboBoxProgramType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProgramType.Enabled = false;
            this.comboBoxProgramType.FormattingEnabled = true;
            this.comboBoxProgramType.Location = new System.Drawing.Point(214, 75);
            this.comboBoxProgramType.Name = "comboBoxProgramType";
            this.comboBoxProgramType.Size = new System.Drawing.Size(230, 21);
            this.comboBoxProgramType.TabIndex = 165;
            // 
            // labelApplicationName
            // 
            this.labelApplicationName.AutoSize = true;
            this.labelApplicationName.Location = new System.Drawing.Point(16, 52);
            this.labelApplicationName.Name = "labelApplicationName";
            this.labelApplicationName.Size = new System.Drawing.Size(90, 13);
            this.labelApplicationName.TabIndex = 163;
            this.labelApplicationName.Text = "Application Name";
            // 
            // textBoxApplicationName
            // 
            this.textBoxApplicationName.Location = new System.Drawing.Point(214, 49);
            this.textBoxApplicationName.Name = "textBoxApplicationName";
            this.textBoxApplicationName.Size = new System.Drawing.Size(230, 20);
            this.textBoxApplicationName.TabIndex = 164;
            // 
            // tabPageFastCommands
            // 
            this.tabPageFastCommands.Controls.Add(this.dataGridViewFastCommands);
            this.tabPageFastCommands.Location = new System.Drawing.Point(4, 25);
            this.tabPageFastCommands.Name = "tabPageFastCommands";
            this.tabPageFastCommands.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFastCommands.Size = new System.Drawing.Size(483, 396);
            this.tabPageFastCommands.TabIndex = 2;
            this.tabPageFastCommands.Text = "Fast Commands";
            this.tabPageFastCommands.UseVisualStyleBackColor = true;
            // 
            // dataGridViewFastCommands
            // 
            this.dataGridViewFastCommands.AllowUserToAddRows = false;
            this.dataGridViewFastCommands.AllowUserToDeleteRows = false;
            this.dataGridViewFastCommands.AllowUserToResizeColumns = false;
            this.dataGridViewFastCommands.AllowUserToResizeRows = false;
            this.dataGridViewFastCommands.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFastCommands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFastCommands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCommand,
            this.ColumnPlus,
            this.ColumnMinus,
            this.ColumnLabel,
            this.ColumnEnable});
            this.dataGridViewFastCommands.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewFastCommands.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewFastCommands.MultiSelect = false;
            this.dataGridViewFastCommands.Name = "dataGridViewFastCommands";
            this.dataGridViewFastCommands.ReadOnly = true;
            this.dataGridViewFastCommands.RowHeadersVisible = false;
            this.dataGridViewFastCommands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFastCommands.ShowCellErrors = false;
            this.dataGridViewFastCommands.ShowCellToolTips = false;
            this.dataGridViewFastCommands.ShowEditingIcon = false;
            this.dataGridViewFastCommands.Size = new System.Drawing.Size(471, 384);
            this.dataGridViewFastCommands.TabIndex = 0;
            this.dataGridViewFastCommands.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFastCommands_CellContentClick);
            // 
            // ColumnCommand
            // 
            this.ColumnCommand.HeaderText = "Command";
            this.ColumnCommand.Name = "ColumnCommand";
            this.ColumnCommand.ReadOnly = true;
            this.ColumnCommand.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnCommand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnCommand.Width = 60;
            // 
            // ColumnPlus
            // 
            this.ColumnPlus.HeaderText = "";
            this.ColumnPlus.Name = "ColumnPlus";
            this.ColumnPlus.ReadOnly = true;
            this.ColumnPlus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPlus.Text = "";
            this.ColumnPlus.Width = 24;
            // 
            // ColumnMinus
            // 
            this.ColumnMinus.HeaderText = "";
            this.ColumnMinus.Name = "ColumnMinus";
            this.ColumnMinus.ReadOnly = true;
            this.ColumnMinus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnMinus.Text = "";
            this.ColumnMinus.Width = 24;
            // 
            // ColumnLabel
            // 
            this.ColumnLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnLabel.HeaderText = "Action";
            this.ColumnLabel.Name = "ColumnLabel";
            this.ColumnLabel.ReadOnly = true;
            this.ColumnLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnEnable
            // 
            this.ColumnEnable.HeaderText = "";
            this.ColumnEnable.Name = "ColumnEnable";
            this.ColumnEnable.ReadOnly = true;
            this.ColumnEnable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnEnable.Text = "";
            this.ColumnEnable.Width = 60;
            // 
            // tabPagePrograms
            // 
            this.tabPagePrograms.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePrograms.Controls.Add(this.groupBoxStateCommand3);
            this.tabPagePrograms.Controls.Add(this.groupBoxStateCommand4);
            this.tabPagePrograms.Controls.Add(this.groupBoxStateCommand2);
            this.tabPagePrograms.Controls.Add(this.groupBoxStateCommand1);
            this.tabPagePrograms.Location = new System.Drawing.Point(4, 25);
            this.tabPagePrograms.Name = "tabPagePrograms";
            this.tabPagePrograms.Size = new System.Drawing.Size(483, 396);
            this.tabPagePrograms.TabIndex = 4;
            this.tabPagePrograms.Text = "State Commands";
            // 
            // groupBoxStateCommand3
            // 
            this.groupBoxStateCommand3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStateCommand3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxStateCommand3.Controls.Add(this.applicationStateCommandControl3);
            this.groupBoxStateCommand3.Location = new System.Drawing.Point(6, 202);
            this.groupBoxStateCommand3.Name = "groupBoxStateCommand3";
            this.groupBoxStateCommand3.Size = new System.Drawing.Size(471, 92);
            this.groupBoxStateCommand3.TabIndex = 131;
            this.groupBoxStateCommand3.TabStop = false;
            this.groupBoxStateCommand3.Text = "State Command 3";
            // 
            // applicationStateCommandControl3
            // 
            this.applicationStateCommandControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.applicationStateCommandControl3.AutoScroll = true;
            this.applicationStateCommandControl3.BackColor = System.Drawing.SystemColors.Control;
            this.applicationStateCommandControl3.Location = new System.Drawing.Point(6, 19);
            this.applicationStateCommandControl3.Name = "applicationStateCommandControl3";
            this.applicationStateCommandControl3.Size = new System.Drawing.Size(459, 67);
            this.applicationStateCommandControl3.TabIndex = 0;
            // 
            // groupBoxStateCommand4
            // 
            this.groupBoxStateCommand4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStateCommand4.Controls.Add(this.applicationStateCommandControl4);
            this.groupBoxStateCommand4.Location = new System.Drawing.Point(6, 300);
            this.groupBoxStateCommand4.Name = "groupBoxStateCommand4";
            this.groupBoxStateCommand4.Size = new System.Drawing.Size(471, 92);
            this.groupBoxStateCommand4.TabIndex = 130;
            this.groupBoxStateCommand4.TabStop = false;
            this.groupBoxStateCommand4.Text = "State Command 4";
            // 
            // applicationStateCommandControl4
            // 
            this.applicationStateCommandControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.applicationStateCommandControl4.AutoScroll = true;
            this.applicationStateCommandControl4.BackColor = System.Drawing.SystemColors.Control;
            this.applicationStateCommandControl4.Location = new System.Drawing.Point(6, 19);
            this.applicationStateCommandControl4.Name = "applicationStateCommandControl4";
            this.applicationStateCommandControl4.Size = new System.Drawing.Size(459, 67);
            this.applicationStateCommandControl4.TabIndex = 0;
            // 
            // groupBoxStateCommand2
            // 
            this.groupBoxStateCommand2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStateCommand2.Controls.Add(this.applicationStateCommandControl2);
            this.groupBoxStateCommand2.Location = new System.Drawing.Point(6, 104);
            this.groupBoxStateCommand2.Name = "groupBoxStateCommand2";
            this.groupBoxStateCommand2.Size = new System.Drawing.Size(471, 92);
            this.groupBoxStateCommand2.TabIndex = 129;
            this.groupBoxStateCommand2.TabStop = false;
            this.groupBoxStateCommand2.Text = "State Command 2";
            // 
            // applicationStateCommandControl2
            // 
            this.applicationStateCommandControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.applicationStateCommandControl2.AutoScroll = true;
            this.applicationStateCommandControl2.BackColor = System.Drawing.SystemColors.Control;
            this.applicationStateCommandControl2.Location = new System.Drawing.Point(6, 19);
            this.applicationStateCommandControl2.Name = "applicationStateCommandControl2";
            this.applicationStateCommandControl2.Size = new System.Drawing.Size(459, 67);
            this.applicationStateCommandControl2.TabIndex = 0;
            // 
            // groupBoxStateCommand1
            // 
            this.groupBoxStateCommand1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStateCommand1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxStateCommand1.Controls.Add(this.applicationStateCommandControl1);
            this.groupBoxStateCommand1.Location = new System.Drawing.Point(6, 6);
            this.groupBoxStateCommand1.Name = "groupBoxStateCommand1";
            this.groupBoxStateCommand1.Size = new System.Drawing.Size(471, 92);
            this.groupBoxStateCommand1.TabIndex = 128;
            this.groupBoxStateCommand1.TabStop = false;
            this.groupBoxStateCommand1.Text = "State Command 1";
            // 
            // applicationStateCommandControl1
            // 
            this.applicationStateCommandControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.applicationStateCommandControl1.AutoScroll = true;
            this.applicationStateCommandControl1.BackColor = System.Drawing.SystemColors.Control;
            this.applicationStateCommandControl1.Location = new System.Drawing.Point(6, 19);
            this.applicationStateCommandControl1.Name = "applicationStateCommandControl1";
            this.applicationStateCommandControl1.Size = new System.Drawing.Size(459, 67);
            this.applicationStateCommandControl1.TabIndex = 0;
            // 
            // tabPageRunGroups
            // 
            this.tabPageRunGroups.Controls.Add(this.listViewRunGroups);
            this.tabPageRunGroups.Location = new System.Drawing.Point(4, 25);
            this.tabPageRunGroups.Name = "tabPageRunGroups";
            this.tabPageRunGroups.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRunGroups.Size = new System.Drawing.Size(483, 396);
            this.tabPageRunGroups.TabIndex = 1;
            this.tabPageRunGroups.Text = "Run Groups";
            this.tabPageRunGroups.UseVisualStyleBackColor = true;
            // 
            // listViewRunGroups
            // 
            this.listViewRunGroups.AllowDrop = true;
            this.listViewRunGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewRunGroups.Location = new System.Drawing.Point(6, 6);
            this.listViewRunGroups.Name = "listViewRunGroups";
            this.listViewRunGroups.Size = new System.Drawing.Size(471, 384);
            this.listViewRunGroups.SmallImageList = this.imageListRunGroupItemState;
            this.listViewRunGroups.TabIndex = 0;
            this.listViewRunGroups.UseCompatibleStateImageBehavior = false;
            this.listViewRunGroups.View = System.Windows.Forms.View.SmallIcon;
            this.listViewRunGroups.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewRunGroups_ItemDrag);
            this.listViewRunGroups.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewRunGroups_DragDrop);
            this.listViewRunGroups.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewRunGroups_DragEnter);
            this.listViewRunGroups.DragOver += new System.Windows.Forms.DragEventHandler(this.listViewRunGroups_DragOver);
            // 
            // imageListRunGroupItemState
            // 
            this.imageListRunGroupItemState.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListRunGroupItemState.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListRunGroupItemState.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // tabPageCustom1
            // 
            this.tabPageCustom1.Controls.Add(this.labelCustom1);
            this.tabPageCustom1.Controls.Add(this.listViewCustom1);
            this.tabPageCustom1.Location = new System.Drawing.Point(4, 25);
            this.tabPageCustom1.Name = "tabPageCustom1";
            this.tabPageCustom1.Size = new System.Drawing.Size(483, 396);
            this.tabPageCustom1.TabIndex = 5;
            this.tabPageCustom1.Text = "Status Message";
            this.tabPageCustom1.UseVisualStyleBackColor = true;
            // 
            // labelCustom1
            // 
            this.labelCustom1.AutoSize = true;
            this.labelCustom1.Location = new System.Drawing.Point(16, 26);
            this.labelCustom1.Name = "labelCustom1";
            this.labelCustom1.Size = new System.Drawing.Size(83, 13);
            this.labelCustom1.TabIndex = 247;
            this.labelCustom1.Text = "Status Message";
            // 
            // listViewCustom1
            // 
            this.listViewCustom1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCustom1.CheckBoxes = true;
            this.listViewCustom1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderGroup});
            this.listViewCustom1.FullRowSelect = true;
            this.listViewCustom1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewCustom1.LabelWrap = false;
            this.listViewCustom1.Location = new System.Drawing.Point(186, 26);
            this.listViewCustom1.MultiSelect = false;
            this.listViewCustom1.Name = "listViewCustom1";
            this.listViewCustom1.Size = new System.Drawing.Size(275, 350);
            this.listViewCustom1.TabIndex = 248;
            this.listViewCustom1.UseCompatibleStateImageBehavior = false;
            this.listViewCustom1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderGroup
            // 
            this.columnHeaderGroup.Width = 150;
            // 
            // tabPageCustom2
            // 
            this.tabPageCustom2.Controls.Add(this.labelCustom2);
            this.tabPageCustom2.Controls.Add(this.listViewCustom2);
            this.tabPageCustom2.Location = new System.Drawing.Point(4, 25);
            this.tabPageCustom2.Name = "tabPageCustom2";
            this.tabPageCustom2.Size = new System.Drawing.Size(483, 396);
            this.tabPageCustom2.TabIndex = 6;
            this.tabPageCustom2.Text = "Custom Message 1";
            this.tabPageCustom2.UseVisualStyleBackColor = true;
            // 
            // labelCustom2
            // 
            this.labelCustom2.AutoSize = true;
            this.labelCustom2.Location = new System.Drawing.Point(16, 26);
            this.labelCustom2.Name = "labelCustom2";
            this.labelCustom2.Size = new System.Drawing.Size(130, 13);
            this.labelCustom2.TabIndex = 249;
            this.labelCustom2.Text = "Custom Status Message 1";
            // 
            // listViewCustom2
            // 
            this.listViewCustom2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCustom2.CheckBoxes = true;
            this.listViewCustom2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewCustom2.FullRowSelect = true;
            this.listViewCustom2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewCustom2.LabelWrap = false;
            this.listViewCustom2.Location = new System.Drawing.Point(186, 26);
            this.listViewCustom2.MultiSelect = false;
            this.listViewCustom2.Name = "listViewCustom2";
            this.listViewCustom2.Size = new System.Drawing.Size(275, 350);
            this.listViewCustom2.TabIndex = 250;
            this.listViewCustom2.UseCompatibleStateImageBehavior = false;
            this.listViewCustom2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 150;
            // 
            // tabPageCustom3
            // 
            this.tabPageCustom3.Controls.Add(this.labelCustom3);
            this.tabPageCustom3.Controls.Add(this.listViewCustom3);
            this.tabPageCustom3.Location = new System.Drawing.Point(4, 25);
            this.tabPageCustom3.Name = "tabPageCustom3";
            this.tabPageCustom3.Size = new System.Drawing.Size(483, 396);
            this.tabPageCustom3.TabIndex = 7;
            this.tabPageCustom3.Text = "Custom Message 2";
            this.tabPageCustom3.UseVisualStyleBackColor = true;
            // 
            // labelCustom3
            // 
            this.labelCustom3.AutoSize = true;
            this.labelCustom3.Location = new System.Drawing.Point(16, 26);
            this.labelCustom3.Name = "labelCustom3";
            this.labelCustom3.Size = new System.Drawing.Size(130, 13);
            this.labelCustom3.TabIndex = 249;
            this.labelCustom3.Text = "Custom Status Message 2";
            // 
            // listViewCustom3
            // 
            this.listViewCustom3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCustom3.CheckBoxes = true;
            this.listViewCustom3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewCustom3.FullRowSelect = true;
            this.listViewCustom3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewCustom3.LabelWrap = false;
            this.listViewCustom3.Location = new System.Drawing.Point(186, 26);
            this.listViewCustom3.MultiSelect = false;
            this.listViewCustom3.Name = "listViewCustom3";
            this.listViewCustom3.Size = new System.Drawing.Size(275, 350);
            this.listViewCustom3.TabIndex = 250;
            this.listViewCustom3.UseCompatibleStateImageBehavior = false;
            this.listViewCustom3.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 150;
            // 
            // tabPageCustom4
            // 
            this.tabPageCustom4.Controls.Add(this.labelCustom4);
            this.tabPageCustom4.Controls.Add(this.listViewCustom4);
            this.tabPageCustom4.Location = new System.Drawing.Point(4, 25);
            this.tabPageCustom4.Name = "tabPageCustom4";
            this.tabPageCustom4.Size = new System.Drawing.Size(483, 396);
            this.tabPageCustom4.TabIndex = 8;
            this.tabPageCustom4.Text = "Custom Message 3";
            this.tabPageCustom4.UseVisualStyleBackColor = true;
            // 
            // labelCustom4
            // 
            this.labelCustom4.AutoSize = true;
            this.labelCustom4.Location = new System.Drawing.Point(16, 26);
            this.labelCustom4.Name = "labelCustom4";
            this.labelCustom4.Size = new System.Drawing.Size(130, 13);
            this.labelCustom4.TabIndex = 249;
            this.labelCustom4.Text = "Custom Status Message 3";
            // 
            // listViewCustom4
            // 
            this.listViewCustom4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCustom4.CheckBoxes = true;
            this.listViewCustom4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.listViewCustom4.FullRowSelect = true;
            this.listViewCustom4.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewCustom4.LabelWrap = false;
            this.listViewCustom4.Location = new System.Drawing.Point(186, 26);
            this.listViewCustom4.MultiSelect = false;
            this.listViewCustom4.Name = "listViewCustom4";
            this.listViewCustom4.Size = new System.Drawing.Size(275, 350);
            this.listViewCustom4.TabIndex = 250;
            this.listViewCustom4.UseCompatibleStateImageBehavior = false;
            this.listViewCustom4.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 150;
            // 
            // tabPageDebug
            // 
            this.tabPageDebug.Controls.Add(this.labelPreset);
            this.tabPageDebug.Controls.Add(this.comboPreset);
            this.tabPageDebug.Controls.Add(this.labelDebugMessages);
            this.tabPageDebug.Controls.Add(this.listViewDebug);
            this.tabPageDebug.Location = new System.Drawing.Point(4, 25);
            this.tabPageDebug.Name = "tabPageDebug";
            this.tabPageDebug.Size = new System.Drawing.Size(483, 396);
            this.tabPageDebug.TabIndex = 9;
            this.tabPageDebug.Text = "Advanced";
            this.tabPageDebug.UseVisualStyleBackColor = true;
            // 
            // labelDebugMessages
            // 
            this.labelDebugMessages.AutoSize = true;
            this.labelDebugMessages.Location = new System.Drawing.Point(16, 26);
            this.labelDebugMessages.Name = "labelDebugMessages";
            this.labelDebugMessages.Size = new System.Drawing.Size(126, 13);
            this.labelDebugMessages.TabIndex = 247;
            this.labelDebugMessages.Text = "Enable Debug Messages";
            // 
            // listViewDebug
            // 
            this.listViewDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDebug.CheckBoxes = true;
            this.listViewDebug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.listViewDebug.FullRowSelect = true;
            this.listViewDebug.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewDebug.LabelWrap = false;
            this.listViewDebug.Location = new System.Drawing.Point(186, 26);
            this.listViewDebug.MultiSelect = false;
            this.listViewDebug.Name = "listViewDebug";
            this.listViewDebug.Size = new System.Drawing.Size(275, 350);
            this.listViewDebug.TabIndex = 248;
            this.listViewDebug.UseCompatibleStateImageBehavior = false;
            this.listViewDebug.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 150;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(394, 484);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 177;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(288, 484);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 176;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(17, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 179;
            this.textBoxLabel.Text = "APP";
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 484);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 180;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(347, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(152, 13);
            this.labelDescription.TabIndex = 186;
            this.labelDescription.Text = "Configure Application Manager";
            // 
            // labelPreset
            // 
            this.labelPreset.AutoSize = true;
            this.labelPreset.Location = new System.Drawing.Point(16, 339);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(78, 13);
            this.labelPreset.TabIndex = 258;
            this.labelPreset.Text = "Select a preset";
            // 
            // comboPreset
            // 
            this.comboPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreset.FormattingEnabled = true;
            this.comboPreset.Location = new System.Drawing.Point(19, 355);
            this.comboPreset.Name = "comboPreset";
            this.comboPreset.Size = new System.Drawing.Size(145, 21);
            this.comboPreset.TabIndex = 257;
            this.comboPreset.SelectedIndexChanged += new System.EventHandler(this.comboPreset_SelectedIndexChanged);
            // 
            // ApplicationDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 519);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ApplicationDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ApplicationDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxCommand.ResumeLayout(false);
            this.groupBoxCommand.PerformLayout();
            this.groupBoxLocale.ResumeLayout(false);
            this.groupBoxLocale.PerformLayout();
            this.groupBoxRing.ResumeLayout(false);
            this.groupBoxRing.PerformLayout();
            this.groupBoxApplication.ResumeLayout(false);
            this.groupBoxApplication.PerformLayout();
            this.tabPageFastCommands.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFastCommands)).EndInit();
            this.tabPagePrograms.ResumeLayout(false);
            this.groupBoxStateCommand3.ResumeLayout(false);
            this.groupBoxStateCommand4.ResumeLayout(false);
            this.groupBoxStateCommand2.ResumeLayout(false);
            this.groupBoxStateCommand1.ResumeLayout(false);
            this.tabPageRunGroups.ResumeLayout(false);
            this.tabPageCustom1.ResumeLayout(false);
            this.tabPageCustom1.PerformLayout();
            this.tabPageCustom2.ResumeLayout(false);
            this.tabPageCustom2.PerformLayout();
            this.tabPageCustom3.ResumeLayout(false);
            this.tabPageCustom3.PerformLayout();
            this.tabPageCustom4.ResumeLayout(false);
            this.tabPageCustom4.PerformLayout();
            this.tabPageDebug.ResumeLayout(false);
            this.tabPageDebug.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageRunGroups;
        private System.Windows.Forms.TabPage tabPageFastCommands;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ListView listViewRunGroups;
        private System.Windows.Forms.ImageList imageListRunGroupItemState;
        private System.Windows.Forms.GroupBox groupBoxLocale;
        private System.Windows.Forms.Label labelCsvSeparator;
        private System.Windows.Forms.TextBox textBoxCsvSeparator;
        private System.Windows.Forms.DataGridView dataGridViewFastCommands;
        private System.Windows.Forms.Label labelTimeSeparator;
        private System.Windows.Forms.TextBox textBoxTimeSeparator;
        private System.Windows.Forms.Label labelDateSeparator;
        private System.Windows.Forms.TextBox textBoxDateSeparator;
        private System.Windows.Forms.Label labelDecimalSeparator;
        private System.Windows.Forms.TextBox textBoxDecimalSeparator;
        private System.Windows.Forms.Label labelSeparator;
        private System.Windows.Forms.GroupBox groupBoxApplication;
        private System.Windows.Forms.Label labelProgramType;
        private System.Windows.Forms.ComboBox comboBoxProgramType;
        private System.Windows.Forms.Label labelApplicationName;
        private System.Windows.Forms.TextBox textBoxApplicationName;
        private System.Windows.Forms.TabPage tabPagePrograms;
        private System.Windows.Forms.GroupBox groupBoxStateCommand1;
        private BraroVan.ProjectModel.DataForms.DataControls.ApplicationStateCommandControl applicationStateCommandControl1;
        private System.Windows.Forms.GroupBox groupBoxStateCommand2;
        private BraroVan.ProjectModel.DataForms.DataControls.ApplicationStateCommandControl applicationStateCommandControl2;
        private System.Windows.Forms.GroupBox groupBoxStateCommand3;
        private BraroVan.ProjectModel.DataForms.DataControls.ApplicationStateCommandControl applicationStateCommandControl3;
        private System.Windows.Forms.GroupBox groupBoxStateCommand4;
        private BraroVan.ProjectModel.DataForms.DataControls.ApplicationStateCommandControl applicationStateCommandControl4;
        private System.Windows.Forms.TabPage tabPageCustom1;
        private System.Windows.Forms.TabPage tabPageCustom2;
        private System.Windows.Forms.TabPage tabPageCustom3;
        private System.Windows.Forms.TabPage tabPageCustom4;
        private System.Windows.Forms.GroupBox groupBoxRing;
        private System.Windows.Forms.Label labelCustom1;
        private System.Windows.Forms.ListView listViewCustom1;
        private System.Windows.Forms.ColumnHeader columnHeaderGroup;
        private System.Windows.Forms.Label labelCustom2;
        private System.Windows.Forms.ListView listViewCustom2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label labelCustom3;
        private System.Windows.Forms.ListView listViewCustom3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label labelCustom4;
        private System.Windows.Forms.ListView listViewCustom4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label labelRingAction1;
        private System.Windows.Forms.ComboBox comboBoxRingAction1;
        private System.Windows.Forms.Label labelRingAck;
        private System.Windows.Forms.ComboBox comboBoxRingAck;
        private System.Windows.Forms.Label labelRingAction2;
        private System.Windows.Forms.ComboBox comboBoxRingAction2;
        private System.Windows.Forms.CheckBox checkNotifyDeviceName;
        private System.Windows.Forms.CheckBox checkBoxNotifyTimestamp;
        private System.Windows.Forms.Label labelRtuName;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCommand;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnPlus;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnMinus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLabel;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnEnable;
        private System.Windows.Forms.TabPage tabPageDebug;
        private System.Windows.Forms.Label labelDebugMessages;
        private System.Windows.Forms.ListView listViewDebug;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox groupBoxCommand;
        private System.Windows.Forms.Label labelCommandAck;
        private System.Windows.Forms.ComboBox comboBoxSmsAck;
        private System.Windows.Forms.Label labelPreset;
        private System.Windows.Forms.ComboBox comboPreset;
    }
}
