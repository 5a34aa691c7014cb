namespace Seal.Windows.Panel
{
    partial class TestMonitorForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestMonitorForm));
            this.tabControlTest = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxRtcSync = new System.Windows.Forms.GroupBox();
            this.checkBoxDST = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButtonSyncPC = new System.Windows.Forms.RadioButton();
            this.dateTimePickerRtc = new System.Windows.Forms.DateTimePicker();
            this.buttonClockSync = new System.Windows.Forms.Button();
            this.groupBoxRtc = new System.Windows.Forms.GroupBox();
            this.labelUtclRtc = new System.Windows.Forms.Label();
            this.labelUtcDateTime = new System.Windows.Forms.Label();
            this.buttonClockUpdate = new System.Windows.Forms.Button();
            this.labelLocalRtc = new System.Windows.Forms.Label();
            this.labelLocalDateTime = new System.Windows.Forms.Label();
            this.groupBoxGsm = new System.Windows.Forms.GroupBox();
            this.buttonGsmUpdate = new System.Windows.Forms.Button();
            this.labelGsmError = new System.Windows.Forms.Label();
            this.labelGsmLevel = new System.Windows.Forms.Label();
            this.labelUnitDbm = new System.Windows.Forms.Label();
            this.labelGsmDbmValue = new System.Windows.Forms.Label();
            this.progressBarGsmLevel = new System.Windows.Forms.ProgressBar();
            this.labelGsmLevelValue = new System.Windows.Forms.Label();
            this.labelGsmLevelMin = new System.Windows.Forms.Label();
            this.labelGsmLevelMax = new System.Windows.Forms.Label();
            this.groupBoxBattery = new System.Windows.Forms.GroupBox();
            this.labelBatteryLevelValue = new System.Windows.Forms.Label();
            this.labelBatteryLevel = new System.Windows.Forms.Label();
            this.labelBatteryValue = new System.Windows.Forms.Label();
            this.progressBarBatteryLevel = new System.Windows.Forms.ProgressBar();
            this.labelUnitBatteryLevel = new System.Windows.Forms.Label();
            this.labelBatteryLevelMin = new System.Windows.Forms.Label();
            this.labelBatteryLevelMax = new System.Windows.Forms.Label();
            this.tabPageSetups = new System.Windows.Forms.TabPage();
            this.groupBoxDaylight = new System.Windows.Forms.GroupBox();
            this.labelSunset = new System.Windows.Forms.Label();
            this.labelSunsetDateTime = new System.Windows.Forms.Label();
            this.buttonDaylightUpdate = new System.Windows.Forms.Button();
            this.labelSunrise = new System.Windows.Forms.Label();
            this.labelSunriseDateTime = new System.Windows.Forms.Label();
            this.groupBoxNet = new System.Windows.Forms.GroupBox();
            this.labelPPP = new System.Windows.Forms.Label();
            this.labelPppAddress = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.labelGateway = new System.Windows.Forms.Label();
            this.labelDNS = new System.Windows.Forms.Label();
            this.labelDnsAddress = new System.Windows.Forms.Label();
            this.labelGatewayAddress = new System.Windows.Forms.Label();
            this.labelSubnetMaskAddress = new System.Windows.Forms.Label();
            this.buttonEthUpdate = new System.Windows.Forms.Button();
            this.labelIp = new System.Windows.Forms.Label();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.tabPageIO = new System.Windows.Forms.TabPage();
            this.groupBoxDOUT = new System.Windows.Forms.GroupBox();
            this.labelStateDOUT2 = new System.Windows.Forms.Label();
            this.labelStateDOUT1 = new System.Windows.Forms.Label();
            this.buttonDOUT1 = new System.Windows.Forms.Button();
            this.labelDOUT1 = new System.Windows.Forms.Label();
            this.labelDOUT2 = new System.Windows.Forms.Label();
            this.buttonDOUT2 = new System.Windows.Forms.Button();
            this.groupBoxAIN = new System.Windows.Forms.GroupBox();
            this.labelUnitAIN2 = new System.Windows.Forms.Label();
            this.labelUnitAIN1 = new System.Windows.Forms.Label();
            this.labelScaledUnitAIN2 = new System.Windows.Forms.Label();
            this.labelScaledUnitAIN1 = new System.Windows.Forms.Label();
            this.label1AIN2 = new System.Windows.Forms.Label();
            this.labelScaledValueAIN2 = new System.Windows.Forms.Label();
            this.labelValueAIN2 = new System.Windows.Forms.Label();
            this.labelAIN1 = new System.Windows.Forms.Label();
            this.labelScaledValueAIN1 = new System.Windows.Forms.Label();
            this.labelValueAIN1 = new System.Windows.Forms.Label();
            this.labelAinScaled = new System.Windows.Forms.Label();
            this.labelAinRaw = new System.Windows.Forms.Label();
            this.groupBoxDIN = new System.Windows.Forms.GroupBox();
            this.buttonEditCNT4 = new System.Windows.Forms.Button();
            this.buttonEditCNT3 = new System.Windows.Forms.Button();
            this.buttonEditCNT2 = new System.Windows.Forms.Button();
            this.buttonEditCNT1 = new System.Windows.Forms.Button();
            this.buttonEditWRK4 = new System.Windows.Forms.Button();
            this.buttonEditWRK3 = new System.Windows.Forms.Button();
            this.buttonEditWRK2 = new System.Windows.Forms.Button();
            this.buttonEditWRK1 = new System.Windows.Forms.Button();
            this.labelWorkTime = new System.Windows.Forms.Label();
            this.labelWrkDIN4 = new System.Windows.Forms.Label();
            this.labelWrkDIN3 = new System.Windows.Forms.Label();
            this.labelWrkDIN2 = new System.Windows.Forms.Label();
            this.labelWrkDIN1 = new System.Windows.Forms.Label();
            this.labelUnitDIN4 = new System.Windows.Forms.Label();
            this.labelUnitDIN3 = new System.Windows.Forms.Label();
            this.labelUnitDIN2 = new System.Windows.Forms.Label();
            this.labelUnitDIN1 = new System.Windows.Forms.Label();
            this.labelCountDIN4 = new System.Windows.Forms.Label();
            this.labelCountDIN3 = new System.Windows.Forms.Label();
            this.labelCountDIN2 = new System.Windows.Forms.Label();
            this.labelPartialCounter = new System.Windows.Forms.Label();
            this.labelCountDIN1 = new System.Windows.Forms.Label();
            this.labelStateDIN4 = new System.Windows.Forms.Label();
            this.labelTotDIN4 = new System.Windows.Forms.Label();
            this.labelStateDIN3 = new System.Windows.Forms.Label();
            this.labelTotDIN3 = new System.Windows.Forms.Label();
            this.labelStateDIN2 = new System.Windows.Forms.Label();
            this.labelTotDIN2 = new System.Windows.Forms.Label();
            this.labelTotalCounter = new System.Windows.Forms.Label();
            this.labelStateDIN1 = new System.Windows.Forms.Label();
            this.labelTotDIN1 = new System.Windows.Forms.Label();
            this.labelDIN4 = new System.Windows.Forms.Label();
            this.labelDIN3 = new System.Windows.Forms.Label();
            this.labelDIN2 = new System.Windows.Forms.Label();
            this.labelDIN1 = new System.Windows.Forms.Label();
            this.tabPageDebug = new System.Windows.Forms.TabPage();
            this.groupBoxDebug = new System.Windows.Forms.GroupBox();
            this.comboBoxCommands = new System.Windows.Forms.ComboBox();
            this.buttonSendCommand = new System.Windows.Forms.Button();
            this.labelDebugCommand = new System.Windows.Forms.Label();
            this.buttonDebugEnable = new System.Windows.Forms.Button();
            this.labelDebugMessages = new System.Windows.Forms.Label();
            this.listViewDebug = new System.Windows.Forms.ListView();
            this.columnHeaderGroup = new System.Windows.Forms.ColumnHeader();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.backgroundWorkerTest = new System.ComponentModel.BackgroundWorker();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.tabControlTest.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxRtcSync.SuspendLayout();
            this.groupBoxRtc.SuspendLayout();
            this.groupBoxGsm.SuspendLayout();
            this.groupBoxBattery.SuspendLayout();
            this.tabPageSetups.SuspendLayout();
            this.groupBoxDaylight.SuspendLayout();
            this.groupBoxNet.SuspendLayout();
            this.tabPageIO.SuspendLayout();
            this.groupBoxDOUT.SuspendLayout();
            this.groupBoxAIN.SuspendLayout();
            this.groupBoxDIN.SuspendLayout();
            this.tabPageDebug.SuspendLayout();
            this.groupBoxDebug.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlTest
            // 
            this.tabControlTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlTest.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlTest.Controls.Add(this.tabPageGeneral);
            this.tabControlTest.Controls.Add(this.tabPageSetups);
            this.tabControlTest.Controls.Add(this.tabPageIO);
            this.tabControlTest.Controls.Add(this.tabPageDebug);
            this.tabControlTest.Location = new System.Drawing.Point(6, 53);
            this.tabControlTest.Multiline = true;
            this.tabControlTest.Name = "tabControlTest";
            this.tabControlTest.SelectedIndex = 0;
            this.tabControlTest.Size = new System.Drawing.Size(604, 339);
            this.tabControlTest.TabIndex = 246;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxRtcSync);
            this.tabPageGeneral.Controls.Add(this.groupBoxRtc);
            this.tabPageGeneral.Controls.Add(this.groupBoxGsm);
            this.tabPageGeneral.Controls.Add(this.groupBoxBattery);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(596, 310);
            this.tabPageGeneral.TabIndex = 3;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxRtcSync
            // 
            this.groupBoxRtcSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRtcSync.Controls.Add(this.checkBoxDST);
            this.groupBoxRtcSync.Controls.Add(this.radioButton1);
            this.groupBoxRtcSync.Controls.Add(this.radioButtonSyncPC);
            this.groupBoxRtcSync.Controls.Add(this.dateTimePickerRtc);
            this.groupBoxRtcSync.Controls.Add(this.buttonClockSync);
            this.groupBoxRtcSync.Location = new System.Drawing.Point(6, 82);
            this.groupBoxRtcSync.Name = "groupBoxRtcSync";
            this.groupBoxRtcSync.Size = new System.Drawing.Size(584, 90);
            this.groupBoxRtcSync.TabIndex = 254;
            this.groupBoxRtcSync.TabStop = false;
            this.groupBoxRtcSync.Text = "RTU Clock Synchronization";
            // 
            // checkBoxDST
            // 
            this.checkBoxDST.AutoSize = true;
            this.checkBoxDST.Enabled = false;
            this.checkBoxDST.Location = new System.Drawing.Point(429, 44);
            this.checkBoxDST.Name = "checkBoxDST";
            this.checkBoxDST.Size = new System.Drawing.Size(48, 17);
            this.checkBoxDST.TabIndex = 191;
            this.checkBoxDST.Text = "DST";
            this.checkBoxDST.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(19, 55);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(124, 17);
            this.radioButton1.TabIndex = 185;
            this.radioButton1.Text = "Synchronize RTC To";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButtonSyncPC
            // 
            this.radioButtonSyncPC.AutoSize = true;
            this.radioButtonSyncPC.Checked = true;
            this.radioButtonSyncPC.Location = new System.Drawing.Point(19, 24);
            this.radioButtonSyncPC.Name = "radioButtonSyncPC";
            this.radioButtonSyncPC.Size = new System.Drawing.Size(177, 17);
            this.radioButtonSyncPC.TabIndex = 184;
            this.radioButtonSyncPC.TabStop = true;
            this.radioButtonSyncPC.Text = "Synchronize RTC with PC Clock";
            this.radioButtonSyncPC.UseVisualStyleBackColor = true;
            this.radioButtonSyncPC.CheckedChanged += new System.EventHandler(this.radioButtonSyncPC_CheckedChanged);
            // 
            // dateTimePickerRtc
            // 
            this.dateTimePickerRtc.CustomFormat = "ddd dd/MM/yyyy HH:mm:ss";
            this.dateTimePickerRtc.Enabled = false;
            this.dateTimePickerRtc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerRtc.Location = new System.Drawing.Point(178, 52);
            this.dateTimePickerRtc.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerRtc.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerRtc.Name = "dateTimePickerRtc";
            this.dateTimePickerRtc.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerRtc.TabIndex = 172;
            // 
            // buttonClockSync
            // 
            this.buttonClockSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClockSync.Location = new System.Drawing.Point(503, 40);
            this.buttonClockSync.Name = "buttonClockSync";
            this.buttonClockSync.Size = new System.Drawing.Size(75, 23);
            this.buttonClockSync.TabIndex = 183;
            this.buttonClockSync.Text = "SEND";
            this.buttonClockSync.UseVisualStyleBackColor = true;
            this.buttonClockSync.Click += new System.EventHandler(this.buttonSyncClock_Click);
            // 
            // groupBoxRtc
            // 
            this.groupBoxRtc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRtc.Controls.Add(this.labelUtclRtc);
            this.groupBoxRtc.Controls.Add(this.labelUtcDateTime);
            this.groupBoxRtc.Controls.Add(this.buttonClockUpdate);
            this.groupBoxRtc.Controls.Add(this.labelLocalRtc);
            this.groupBoxRtc.Controls.Add(this.labelLocalDateTime);
            this.groupBoxRtc.Location = new System.Drawing.Point(6, 6);
            this.groupBoxRtc.Name = "groupBoxRtc";
            this.groupBoxRtc.Size = new System.Drawing.Size(584, 70);
            this.groupBoxRtc.TabIndex = 253;
            this.groupBoxRtc.TabStop = false;
            this.groupBoxRtc.Text = "RTU Clock";
            // 
            // labelUtclRtc
            // 
            this.labelUtclRtc.AutoSize = true;
            this.labelUtclRtc.Location = new System.Drawing.Point(16, 45);
            this.labelUtclRtc.Name = "labelUtclRtc";
            this.labelUtclRtc.Size = new System.Drawing.Size(113, 13);
            this.labelUtclRtc.TabIndex = 251;
            this.labelUtclRtc.Text = "UTC Clock Date/Hour";
            // 
            // labelUtcDateTime
            // 
            this.labelUtcDateTime.BackColor = System.Drawing.SystemColors.Window;
            this.labelUtcDateTime.Location = new System.Drawing.Point(212, 41);
            this.labelUtcDateTime.Name = "labelUtcDateTime";
            this.labelUtcDateTime.Size = new System.Drawing.Size(255, 20);
            this.labelUtcDateTime.TabIndex = 250;
            this.labelUtcDateTime.Text = "UNDEF";
            this.labelUtcDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonClockUpdate
            // 
            this.buttonClockUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClockUpdate.Image = global::Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonClockUpdate.Location = new System.Drawing.Point(546, 15);
            this.buttonClockUpdate.Name = "buttonClockUpdate";
            this.buttonClockUpdate.Size = new System.Drawing.Size(32, 23);
            this.buttonClockUpdate.TabIndex = 186;
            this.buttonClockUpdate.UseVisualStyleBackColor = true;
            this.buttonClockUpdate.Click += new System.EventHandler(this.buttonClockUpdate_Click);
            // 
            // labelLocalRtc
            // 
            this.labelLocalRtc.AutoSize = true;
            this.labelLocalRtc.Location = new System.Drawing.Point(16, 20);
            this.labelLocalRtc.Name = "labelLocalRtc";
            this.labelLocalRtc.Size = new System.Drawing.Size(117, 13);
            this.labelLocalRtc.TabIndex = 249;
            this.labelLocalRtc.Text = "Local Clock Date/Hour";
            // 
            // labelLocalDateTime
            // 
            this.labelLocalDateTime.BackColor = System.Drawing.SystemColors.Window;
            this.labelLocalDateTime.Location = new System.Drawing.Point(212, 16);
            this.labelLocalDateTime.Name = "labelLocalDateTime";
            this.labelLocalDateTime.Size = new System.Drawing.Size(255, 20);
            this.labelLocalDateTime.TabIndex = 223;
            this.labelLocalDateTime.Text = "UNDEF";
            this.labelLocalDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxGsm
            // 
            this.groupBoxGsm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGsm.Controls.Add(this.buttonGsmUpdate);
            this.groupBoxGsm.Controls.Add(this.labelGsmError);
            this.groupBoxGsm.Controls.Add(this.labelGsmLevel);
            this.groupBoxGsm.Controls.Add(this.labelUnitDbm);
            this.groupBoxGsm.Controls.Add(this.labelGsmDbmValue);
            this.groupBoxGsm.Controls.Add(this.progressBarGsmLevel);
            this.groupBoxGsm.Controls.Add(this.labelGsmLevelValue);
            this.groupBoxGsm.Controls.Add(this.labelGsmLevelMin);
            this.groupBoxGsm.Controls.Add(this.labelGsmLevelMax);
            this.groupBoxGsm.Location = new System.Drawing.Point(6, 178);
            this.groupBoxGsm.Name = "groupBoxGsm";
            this.groupBoxGsm.Size = new System.Drawing.Size(584, 60);
            this.groupBoxGsm.TabIndex = 252;
            this.groupBoxGsm.TabStop = false;
            this.groupBoxGsm.Text = "Modem GSM";
            // 
            // buttonGsmUpdate
            // 
            this.buttonGsmUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGsmUpdate.Enabled = false;
            this.buttonGsmUpdate.Image = global::Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonGsmUpdate.Location = new System.Drawing.Point(546, 21);
            this.buttonGsmUpdate.Name = "buttonGsmUpdate";
            this.buttonGsmUpdate.Size = new System.Drawing.Size(32, 23);
            this.buttonGsmUpdate.TabIndex = 192;
            this.buttonGsmUpdate.UseVisualStyleBackColor = true;
            this.buttonGsmUpdate.Click += new System.EventHandler(this.buttonGsmUpdate_Click);
            // 
            // labelGsmError
            // 
            this.labelGsmError.AutoSize = true;
            this.labelGsmError.ForeColor = System.Drawing.Color.Red;
            this.labelGsmError.Location = new System.Drawing.Point(14, 25);
            this.labelGsmError.Name = "labelGsmError";
            this.labelGsmError.Size = new System.Drawing.Size(29, 13);
            this.labelGsmError.TabIndex = 249;
            this.labelGsmError.Text = "Error";
            this.labelGsmError.Visible = false;
            // 
            // labelGsmLevel
            // 
            this.labelGsmLevel.AutoSize = true;
            this.labelGsmLevel.Enabled = false;
            this.labelGsmLevel.Location = new System.Drawing.Point(55, 25);
            this.labelGsmLevel.Name = "labelGsmLevel";
            this.labelGsmLevel.Size = new System.Drawing.Size(71, 13);
            this.labelGsmLevel.TabIndex = 244;
            this.labelGsmLevel.Text = "Signal Quality";
            // 
            // labelUnitDbm
            // 
            this.labelUnitDbm.AutoSize = true;
            this.labelUnitDbm.Enabled = false;
            this.labelUnitDbm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelUnitDbm.Location = new System.Drawing.Point(507, 25);
            this.labelUnitDbm.Name = "labelUnitDbm";
            this.labelUnitDbm.Size = new System.Drawing.Size(28, 13);
            this.labelUnitDbm.TabIndex = 211;
            this.labelUnitDbm.Text = "dBm";
            // 
            // labelGsmDbmValue
            // 
            this.labelGsmDbmValue.BackColor = System.Drawing.SystemColors.Window;
            this.labelGsmDbmValue.Enabled = false;
            this.labelGsmDbmValue.Location = new System.Drawing.Point(451, 21);
            this.labelGsmDbmValue.Name = "labelGsmDbmValue";
            this.labelGsmDbmValue.Size = new System.Drawing.Size(50, 20);
            this.labelGsmDbmValue.TabIndex = 248;
            this.labelGsmDbmValue.Text = "UNDEF";
            this.labelGsmDbmValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarGsmLevel
            // 
            this.progressBarGsmLevel.Enabled = false;
            this.progressBarGsmLevel.Location = new System.Drawing.Point(178, 25);
            this.progressBarGsmLevel.Maximum = 7;
            this.progressBarGsmLevel.Name = "progressBarGsmLevel";
            this.progressBarGsmLevel.Size = new System.Drawing.Size(146, 13);
            this.progressBarGsmLevel.TabIndex = 243;
            // 
            // labelGsmLevelValue
            // 
            this.labelGsmLevelValue.BackColor = System.Drawing.SystemColors.Control;
            this.labelGsmLevelValue.Enabled = false;
            this.labelGsmLevelValue.Location = new System.Drawing.Point(339, 21);
            this.labelGsmLevelValue.Name = "labelGsmLevelValue";
            this.labelGsmLevelValue.Size = new System.Drawing.Size(50, 20);
            this.labelGsmLevelValue.TabIndex = 247;
            this.labelGsmLevelValue.Text = "UNDEF";
            this.labelGsmLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelGsmLevelMin
            // 
            this.labelGsmLevelMin.AutoSize = true;
            this.labelGsmLevelMin.Enabled = false;
            this.labelGsmLevelMin.Location = new System.Drawing.Point(165, 41);
            this.labelGsmLevelMin.Name = "labelGsmLevelMin";
            this.labelGsmLevelMin.Size = new System.Drawing.Size(27, 13);
            this.labelGsmLevelMin.TabIndex = 245;
            this.labelGsmLevelMin.Text = "MIN";
            // 
            // labelGsmLevelMax
            // 
            this.labelGsmLevelMax.AutoSize = true;
            this.labelGsmLevelMax.Enabled = false;
            this.labelGsmLevelMax.Location = new System.Drawing.Point(308, 41);
            this.labelGsmLevelMax.Name = "labelGsmLevelMax";
            this.labelGsmLevelMax.Size = new System.Drawing.Size(30, 13);
            this.labelGsmLevelMax.TabIndex = 246;
            this.labelGsmLevelMax.Text = "MAX";
            // 
            // groupBoxBattery
            // 
            this.groupBoxBattery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBattery.Controls.Add(this.labelBatteryLevelValue);
            this.groupBoxBattery.Controls.Add(this.labelBatteryLevel);
            this.groupBoxBattery.Controls.Add(this.labelBatteryValue);
            this.groupBoxBattery.Controls.Add(this.progressBarBatteryLevel);
            this.groupBoxBattery.Controls.Add(this.labelUnitBatteryLevel);
            this.groupBoxBattery.Controls.Add(this.labelBatteryLevelMin);
            this.groupBoxBattery.Controls.Add(this.labelBatteryLevelMax);
            this.groupBoxBattery.Enabled = false;
            this.groupBoxBattery.Location = new System.Drawing.Point(6, 244);
            this.groupBoxBattery.Name = "groupBoxBattery";
            this.groupBoxBattery.Size = new System.Drawing.Size(584, 60);
            this.groupBoxBattery.TabIndex = 251;
            this.groupBoxBattery.TabStop = false;
            this.groupBoxBattery.Text = "Battery Charge";
            // 
            // labelBatteryLevelValue
            // 
            this.labelBatteryLevelValue.BackColor = System.Drawing.SystemColors.Control;
            this.labelBatteryLevelValue.Location = new System.Drawing.Point(339, 19);
            this.labelBatteryLevelValue.Name = "labelBatteryLevelValue";
            this.labelBatteryLevelValue.Size = new System.Drawing.Size(50, 20);
            this.labelBatteryLevelValue.TabIndex = 249;
            this.labelBatteryLevelValue.Text = "UNDEF";
            this.labelBatteryLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBatteryLevel
            // 
            this.labelBatteryLevel.AutoSize = true;
            this.labelBatteryLevel.Location = new System.Drawing.Point(55, 23);
            this.labelBatteryLevel.Name = "labelBatteryLevel";
            this.labelBatteryLevel.Size = new System.Drawing.Size(41, 13);
            this.labelBatteryLevel.TabIndex = 221;
            this.labelBatteryLevel.Text = "Charge";
            // 
            // labelBatteryValue
            // 
            this.labelBatteryValue.BackColor = System.Drawing.SystemColors.Window;
            this.labelBatteryValue.Location = new System.Drawing.Point(451, 19);
            this.labelBatteryValue.Name = "labelBatteryValue";
            this.labelBatteryValue.Size = new System.Drawing.Size(50, 20);
            this.labelBatteryValue.TabIndex = 250;
            this.labelBatteryValue.Text = "UNDEF";
            this.labelBatteryValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarBatteryLevel
            // 
            this.progressBarBatteryLevel.Location = new System.Drawing.Point(178, 23);
            this.progressBarBatteryLevel.Maximum = 7;
            this.progressBarBatteryLevel.Name = "progressBarBatteryLevel";
            this.progressBarBatteryLevel.Size = new System.Drawing.Size(146, 13);
            this.progressBarBatteryLevel.TabIndex = 220;
            // 
            // labelUnitBatteryLevel
            // 
            this.labelUnitBatteryLevel.AutoSize = true;
            this.labelUnitBatteryLevel.Location = new System.Drawing.Point(507, 23);
            this.labelUnitBatteryLevel.Name = "labelUnitBatteryLevel";
            this.labelUnitBatteryLevel.Size = new System.Drawing.Size(14, 13);
            this.labelUnitBatteryLevel.TabIndex = 249;
            this.labelUnitBatteryLevel.Text = "V";
            // 
            // labelBatteryLevelMin
            // 
            this.labelBatteryLevelMin.AutoSize = true;
            this.labelBatteryLevelMin.Location = new System.Drawing.Point(165, 39);
            this.labelBatteryLevelMin.Name = "labelBatteryLevelMin";
            this.labelBatteryLevelMin.Size = new System.Drawing.Size(27, 13);
            this.labelBatteryLevelMin.TabIndex = 222;
            this.labelBatteryLevelMin.Text = "MIN";
            // 
            // labelBatteryLevelMax
            // 
            this.labelBatteryLevelMax.AutoSize = true;
            this.labelBatteryLevelMax.Location = new System.Drawing.Point(308, 39);
            this.labelBatteryLevelMax.Name = "labelBatteryLevelMax";
            this.labelBatteryLevelMax.Size = new System.Drawing.Size(30, 13);
            this.labelBatteryLevelMax.TabIndex = 223;
            this.labelBatteryLevelMax.Text = "MAX";
            // 
            // tabPageSetups
            // 
            this.tabPageSetups.Controls.Add(this.groupBoxDaylight);
            this.tabPageSetups.Controls.Add(this.groupBoxNet);
            this.tabPageSetups.Location = new System.Drawing.Point(4, 25);
            this.tabPageSetups.Name = "tabPageSetups";
            this.tabPageSetups.Size = new System.Drawing.Size(596, 310);
            this.tabPageSetups.TabIndex = 6;
            this.tabPageSetups.Text = "Setup";
            this.tabPageSetups.UseVisualStyleBackColor = true;
            // 
            // groupBoxDaylight
            // 
            this.groupBoxDaylight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDaylight.Controls.Add(this.labelSunset);
            this.groupBoxDaylight.Controls.Add(this.labelSunsetDateTime);
            this.groupBoxDaylight.Controls.Add(this.buttonDaylightUpdate);
            this.groupBoxDaylight.Controls.Add(this.labelSunrise);
            this.groupBoxDaylight.Controls.Add(this.labelSunriseDateTime);
            this.groupBoxDaylight.Enabled = false;
            this.groupBoxDaylight.Location = new System.Drawing.Point(6, 217);
            this.groupBoxDaylight.Name = "groupBoxDaylight";
            this.groupBoxDaylight.Size = new System.Drawing.Size(584, 86);
            this.groupBoxDaylight.TabIndex = 255;
            this.groupBoxDaylight.TabStop = false;
            this.groupBoxDaylight.Text = "Calculated Daylight (with offset)";
            // 
            // labelSunset
            // 
            this.labelSunset.AutoSize = true;
            this.labelSunset.Location = new System.Drawing.Point(16, 55);
            this.labelSunset.Name = "labelSunset";
            this.labelSunset.Size = new System.Drawing.Size(136, 13);
            this.labelSunset.TabIndex = 251;
            this.labelSunset.Text = "Dusk Event Offset (Sunset)";
            // 
            // labelSunsetDateTime
            // 
            this.labelSunsetDateTime.BackColor = System.Drawing.SystemColors.Window;
            this.labelSunsetDateTime.Location = new System.Drawing.Point(212, 51);
            this.labelSunsetDateTime.Name = "labelSunsetDateTime";
            this.labelSunsetDateTime.Size = new System.Drawing.Size(202, 20);
            this.labelSunsetDateTime.TabIndex = 250;
            this.labelSunsetDateTime.Text = "UNDEF";
            this.labelSunsetDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDaylightUpdate
            // 
            this.buttonDaylightUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDaylightUpdate.Image = global::Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonDaylightUpdate.Location = new System.Drawing.Point(546, 24);
            this.buttonDaylightUpdate.Name = "buttonDaylightUpdate";
            this.buttonDaylightUpdate.Size = new System.Drawing.Size(32, 23);
            this.buttonDaylightUpdate.TabIndex = 186;
            this.buttonDaylightUpdate.UseVisualStyleBackColor = true;
            this.buttonDaylightUpdate.Click += new System.EventHandler(this.buttonSunlightUpdate_Click);
            // 
            // labelSunrise
            // 
            this.labelSunrise.AutoSize = true;
            this.labelSunrise.Location = new System.Drawing.Point(16, 29);
            this.labelSunrise.Name = "labelSunrise";
            this.labelSunrise.Size = new System.Drawing.Size(141, 13);
            this.labelSunrise.TabIndex = 249;
            this.labelSunrise.Text = "Dawn Event Offset (Sunrise)";
            // 
            // labelSunriseDateTime
            // 
            this.labelSunriseDateTime.BackColor = System.Drawing.SystemColors.Window;
            this.labelSunriseDateTime.Location = new System.Drawing.Point(212, 25);
            this.labelSunriseDateTime.Name = "labelSunriseDateTime";
            this.labelSunriseDateTime.Size = new System.Drawing.Size(202, 20);
            this.labelSunriseDateTime.TabIndex = 223;
            this.labelSunriseDateTime.Text = "UNDEF";
            this.labelSunriseDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxNet
            // 
            this.groupBoxNet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNet.Controls.Add(this.labelPPP);
            this.groupBoxNet.Controls.Add(this.labelPppAddress);
            this.groupBoxNet.Controls.Add(this.labelSubnetMask);
            this.groupBoxNet.Controls.Add(this.labelGateway);
            this.groupBoxNet.Controls.Add(this.labelDNS);
            this.groupBoxNet.Controls.Add(this.labelDnsAddress);
            this.groupBoxNet.Controls.Add(this.labelGatewayAddress);
            this.groupBoxNet.Controls.Add(this.labelSubnetMaskAddress);
            this.groupBoxNet.Controls.Add(this.buttonEthUpdate);
            this.groupBoxNet.Controls.Add(this.labelIp);
            this.groupBoxNet.Controls.Add(this.labelIpAddress);
            this.groupBoxNet.Enabled = false;
            this.groupBoxNet.Location = new System.Drawing.Point(6, 6);
            this.groupBoxNet.Name = "groupBoxNet";
            this.groupBoxNet.Size = new System.Drawing.Size(584, 195);
            this.groupBoxNet.TabIndex = 254;
            this.groupBoxNet.TabStop = false;
            this.groupBoxNet.Text = "Network Configuration";
            // 
            // labelPPP
            // 
            this.labelPPP.AutoSize = true;
            this.labelPPP.Location = new System.Drawing.Point(16, 150);
            this.labelPPP.Name = "labelPPP";
            this.labelPPP.Size = new System.Drawing.Size(82, 13);
            this.labelPPP.TabIndex = 260;
            this.labelPPP.Text = "PPP IP Address";
            // 
            // labelPppAddress
            // 
            this.labelPppAddress.BackColor = System.Drawing.SystemColors.Window;
            this.labelPppAddress.Location = new System.Drawing.Point(212, 146);
            this.labelPppAddress.Name = "labelPppAddress";
            this.labelPppAddress.Size = new System.Drawing.Size(111, 20);
            this.labelPppAddress.TabIndex = 259;
            this.labelPppAddress.Text = "UNDEF";
            this.labelPppAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoSize = true;
            this.labelSubnetMask.Location = new System.Drawing.Point(16, 55);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(70, 13);
            this.labelSubnetMask.TabIndex = 256;
            this.labelSubnetMask.Text = "Subnet Mask";
            // 
            // labelGateway
            // 
            this.labelGateway.AutoSize = true;
            this.labelGateway.Location = new System.Drawing.Point(16, 81);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(103, 13);
            this.labelGateway.TabIndex = 257;
            this.labelGateway.Text = "Gateway IP Address";
            // 
            // labelDNS
            // 
            this.labelDNS.AutoSize = true;
            this.labelDNS.Location = new System.Drawing.Point(16, 107);
            this.labelDNS.Name = "labelDNS";
            this.labelDNS.Size = new System.Drawing.Size(84, 13);
            this.labelDNS.TabIndex = 258;
            this.labelDNS.Text = "DNS IP Address";
            // 
            // labelDnsAddress
            // 
            this.labelDnsAddress.BackColor = System.Drawing.SystemColors.Window;
            this.labelDnsAddress.Location = new System.Drawing.Point(212, 103);
            this.labelDnsAddress.Name = "labelDnsAddress";
            this.labelDnsAddress.Size = new System.Drawing.Size(111, 20);
            this.labelDnsAddress.TabIndex = 254;
            this.labelDnsAddress.Text = "UNDEF";
            this.labelDnsAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGatewayAddress
            // 
            this.labelGatewayAddress.BackColor = System.Drawing.SystemColors.Window;
            this.labelGatewayAddress.Location = new System.Drawing.Point(212, 77);
            this.labelGatewayAddress.Name = "labelGatewayAddress";
            this.labelGatewayAddress.Size = new System.Drawing.Size(111, 20);
            this.labelGatewayAddress.TabIndex = 252;
            this.labelGatewayAddress.Text = "UNDEF";
            this.labelGatewayAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSubnetMaskAddress
            // 
            this.labelSubnetMaskAddress.BackColor = System.Drawing.SystemColors.Window;
            this.labelSubnetMaskAddress.Location = new System.Drawing.Point(212, 51);
            this.labelSubnetMaskAddress.Name = "labelSubnetMaskAddress";
            this.labelSubnetMaskAddress.Size = new System.Drawing.Size(111, 20);
            this.labelSubnetMaskAddress.TabIndex = 250;
            this.labelSubnetMaskAddress.Text = "UNDEF";
            this.labelSubnetMaskAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonEthUpdate
            // 
            this.buttonEthUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEthUpdate.Image = global::Seal.Properties.Resources.ImageButtonRefresh;
            this.buttonEthUpdate.Location = new System.Drawing.Point(546, 24);
            this.buttonEthUpdate.Name = "buttonEthUpdate";
            this.buttonEthUpdate.Size = new System.Drawing.Size(32, 23);
            this.buttonEthUpdate.TabIndex = 186;
            this.buttonEthUpdate.UseVisualStyleBackColor = true;
            this.buttonEthUpdate.Click += new System.EventHandler(this.buttonEthUpdate_Click);
            // 
            // labelIp
            // 
            this.labelIp.AutoSize = true;
            this.labelIp.Location = new System.Drawing.Point(16, 29);
            this.labelIp.Name = "labelIp";
            this.labelIp.Size = new System.Drawing.Size(58, 13);
            this.labelIp.TabIndex = 249;
            this.labelIp.Text = "IP Address";
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.BackColor = System.Drawing.SystemColors.Window;
            this.labelIpAddress.Location = new System.Drawing.Point(212, 25);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Size = new System.Drawing.Size(111, 20);
            this.labelIpAddress.TabIndex = 223;
            this.labelIpAddress.Text = "UNDEF";
            this.labelIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageIO
            // 
            this.tabPageIO.Controls.Add(this.groupBoxDOUT);
            this.tabPageIO.Controls.Add(this.groupBoxAIN);
            this.tabPageIO.Controls.Add(this.groupBoxDIN);
            this.tabPageIO.Location = new System.Drawing.Point(4, 25);
            this.tabPageIO.Name = "tabPageIO";
            this.tabPageIO.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIO.Size = new System.Drawing.Size(596, 310);
            this.tabPageIO.TabIndex = 0;
            this.tabPageIO.Text = "I/O Embedded";
            this.tabPageIO.UseVisualStyleBackColor = true;
            // 
            // groupBoxDOUT
            // 
            this.groupBoxDOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDOUT.Controls.Add(this.labelStateDOUT2);
            this.groupBoxDOUT.Controls.Add(this.labelStateDOUT1);
            this.groupBoxDOUT.Controls.Add(this.buttonDOUT1);
            this.groupBoxDOUT.Controls.Add(this.labelDOUT1);
            this.groupBoxDOUT.Controls.Add(this.labelDOUT2);
            this.groupBoxDOUT.Controls.Add(this.buttonDOUT2);
            this.groupBoxDOUT.Enabled = false;
            this.groupBoxDOUT.Location = new System.Drawing.Point(405, 183);
            this.groupBoxDOUT.Name = "groupBoxDOUT";
            this.groupBoxDOUT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxDOUT.Size = new System.Drawing.Size(184, 117);
            this.groupBoxDOUT.TabIndex = 239;
            this.groupBoxDOUT.TabStop = false;
            this.groupBoxDOUT.Text = "Digital Outputs";
            // 
            // labelStateDOUT2
            // 
            this.labelStateDOUT2.BackColor = System.Drawing.SystemColors.Window;
            this.labelStateDOUT2.Location = new System.Drawing.Point(56, 75);
            this.labelStateDOUT2.Name = "labelStateDOUT2";
            this.labelStateDOUT2.Size = new System.Drawing.Size(50, 20);
            this.labelStateDOUT2.TabIndex = 245;
            this.labelStateDOUT2.Text = "UNDEF";
            this.labelStateDOUT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStateDOUT1
            // 
            this.labelStateDOUT1.BackColor = System.Drawing.SystemColors.Window;
            this.labelStateDOUT1.Location = new System.Drawing.Point(56, 46);
            this.labelStateDOUT1.Name = "labelStateDOUT1";
            this.labelStateDOUT1.Size = new System.Drawing.Size(50, 20);
            this.labelStateDOUT1.TabIndex = 244;
            this.labelStateDOUT1.Text = "UNDEF";
            this.labelStateDOUT1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonDOUT1
            // 
            this.buttonDOUT1.Location = new System.Drawing.Point(113, 43);
            this.buttonDOUT1.Name = "buttonDOUT1";
            this.buttonDOUT1.Size = new System.Drawing.Size(60, 23);
            this.buttonDOUT1.TabIndex = 212;
            this.buttonDOUT1.Text = "TOGGLE";
            this.buttonDOUT1.UseVisualStyleBackColor = true;
            this.buttonDOUT1.Click += new System.EventHandler(this.buttonDOUT1_Click);
            // 
            // labelDOUT1
            // 
            this.labelDOUT1.AutoSize = true;
            this.labelDOUT1.Location = new System.Drawing.Point(6, 50);
            this.labelDOUT1.Name = "labelDOUT1";
            this.labelDOUT1.Size = new System.Drawing.Size(44, 13);
            this.labelDOUT1.TabIndex = 210;
            this.labelDOUT1.Text = "DOUT1";
            // 
            // labelDOUT2
            // 
            this.labelDOUT2.AutoSize = true;
            this.labelDOUT2.Location = new System.Drawing.Point(6, 79);
            this.labelDOUT2.Name = "labelDOUT2";
            this.labelDOUT2.Size = new System.Drawing.Size(44, 13);
            this.labelDOUT2.TabIndex = 211;
            this.labelDOUT2.Text = "DOUT2";
            // 
            // buttonDOUT2
            // 
            this.buttonDOUT2.Location = new System.Drawing.Point(113, 72);
            this.buttonDOUT2.Name = "buttonDOUT2";
            this.buttonDOUT2.Size = new System.Drawing.Size(60, 23);
            this.buttonDOUT2.TabIndex = 213;
            this.buttonDOUT2.Text = "TOGGLE";
            this.buttonDOUT2.UseVisualStyleBackColor = true;
            this.buttonDOUT2.Click += new System.EventHandler(this.buttonDOUT2_Click);
            // 
            // groupBoxAIN
            // 
            this.groupBoxAIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAIN.Controls.Add(this.labelUnitAIN2);
            this.groupBoxAIN.Controls.Add(this.labelUnitAIN1);
            this.groupBoxAIN.Controls.Add(this.labelScaledUnitAIN2);
            this.groupBoxAIN.Controls.Add(this.labelScaledUnitAIN1);
            this.groupBoxAIN.Controls.Add(this.label1AIN2);
            this.groupBoxAIN.Controls.Add(this.labelScaledValueAIN2);
            this.groupBoxAIN.Controls.Add(this.labelValueAIN2);
            this.groupBoxAIN.Controls.Add(this.labelAIN1);
            this.groupBoxAIN.Controls.Add(this.labelScaledValueAIN1);
            this.groupBoxAIN.Controls.Add(this.labelValueAIN1);
            this.groupBoxAIN.Controls.Add(this.labelAinScaled);
            this.groupBoxAIN.Controls.Add(this.labelAinRaw);
            this.groupBoxAIN.Enabled = false;
            this.groupBoxAIN.Location = new System.Drawing.Point(7, 183);
            this.groupBoxAIN.Name = "groupBoxAIN";
            this.groupBoxAIN.Size = new System.Drawing.Size(392, 117);
            this.groupBoxAIN.TabIndex = 237;
            this.groupBoxAIN.TabStop = false;
            this.groupBoxAIN.Text = "Analog Inputs";
            // 
            // labelUnitAIN2
            // 
            this.labelUnitAIN2.AutoSize = true;
            this.labelUnitAIN2.Location = new System.Drawing.Point(135, 79);
            this.labelUnitAIN2.Name = "labelUnitAIN2";
            this.labelUnitAIN2.Size = new System.Drawing.Size(44, 13);
            this.labelUnitAIN2.TabIndex = 260;
            this.labelUnitAIN2.Text = "UNDEF";
            // 
            // labelUnitAIN1
            // 
            this.labelUnitAIN1.AutoSize = true;
            this.labelUnitAIN1.Location = new System.Drawing.Point(135, 50);
            this.labelUnitAIN1.Name = "labelUnitAIN1";
            this.labelUnitAIN1.Size = new System.Drawing.Size(44, 13);
            this.labelUnitAIN1.TabIndex = 259;
            this.labelUnitAIN1.Text = "UNDEF";
            // 
            // labelScaledUnitAIN2
            // 
            this.labelScaledUnitAIN2.AutoSize = true;
            this.labelScaledUnitAIN2.Location = new System.Drawing.Point(306, 79);
            this.labelScaledUnitAIN2.Name = "labelScaledUnitAIN2";
            this.labelScaledUnitAIN2.Size = new System.Drawing.Size(44, 13);
            this.labelScaledUnitAIN2.TabIndex = 258;
            this.labelScaledUnitAIN2.Text = "UNDEF";
            // 
            // labelScaledUnitAIN1
            // 
            this.labelScaledUnitAIN1.AutoSize = true;
            this.labelScaledUnitAIN1.Location = new System.Drawing.Point(306, 50);
            this.labelScaledUnitAIN1.Name = "labelScaledUnitAIN1";
            this.labelScaledUnitAIN1.Size = new System.Drawing.Size(44, 13);
            this.labelScaledUnitAIN1.TabIndex = 257;
            this.labelScaledUnitAIN1.Text = "UNDEF";
            // 
            // label1AIN2
            // 
            this.label1AIN2.AutoSize = true;
            this.label1AIN2.Location = new System.Drawing.Point(12, 79);
            this.label1AIN2.Name = "label1AIN2";
            this.label1AIN2.Size = new System.Drawing.Size(31, 13);
            this.label1AIN2.TabIndex = 243;
            this.label1AIN2.Text = "AIN2";
            // 
            // labelScaledValueAIN2
            // 
            this.labelScaledValueAIN2.BackColor = System.Drawing.SystemColors.Window;
            this.labelScaledValueAIN2.Location = new System.Drawing.Point(220, 75);
            this.labelScaledValueAIN2.Name = "labelScaledValueAIN2";
            this.labelScaledValueAIN2.Size = new System.Drawing.Size(80, 20);
            this.labelScaledValueAIN2.TabIndex = 242;
            this.labelScaledValueAIN2.Text = "0";
            this.labelScaledValueAIN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelValueAIN2
            // 
            this.labelValueAIN2.BackColor = System.Drawing.SystemColors.Window;
            this.labelValueAIN2.Location = new System.Drawing.Point(49, 75);
            this.labelValueAIN2.Name = "labelValueAIN2";
            this.labelValueAIN2.Size = new System.Drawing.Size(80, 20);
            this.labelValueAIN2.TabIndex = 241;
            this.labelValueAIN2.Text = "0";
            this.labelValueAIN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAIN1
            // 
            this.labelAIN1.AutoSize = true;
            this.labelAIN1.Location = new System.Drawing.Point(12, 50);
            this.labelAIN1.Name = "labelAIN1";
            this.labelAIN1.Size = new System.Drawing.Size(31, 13);
            this.labelAIN1.TabIndex = 240;
            this.labelAIN1.Text = "AIN1";
            // 
            // labelScaledValueAIN1
            // 
            this.labelScaledValueAIN1.BackColor = System.Drawing.SystemColors.Window;
            this.labelScaledValueAIN1.Location = new System.Drawing.Point(220, 46);
            this.labelScaledValueAIN1.Name = "labelScaledValueAIN1";
            this.labelScaledValueAIN1.Size = new System.Drawing.Size(80, 20);
            this.labelScaledValueAIN1.TabIndex = 239;
            this.labelScaledValueAIN1.Text = "0";
            this.labelScaledValueAIN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelValueAIN1
            // 
            this.labelValueAIN1.BackColor = System.Drawing.SystemColors.Window;
            this.labelValueAIN1.Location = new System.Drawing.Point(49, 46);
            this.labelValueAIN1.Name = "labelValueAIN1";
            this.labelValueAIN1.Size = new System.Drawing.Size(80, 20);
            this.labelValueAIN1.TabIndex = 200;
            this.labelValueAIN1.Text = "0";
            this.labelValueAIN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAinScaled
            // 
            this.labelAinScaled.AutoSize = true;
            this.labelAinScaled.Location = new System.Drawing.Point(220, 22);
            this.labelAinScaled.Name = "labelAinScaled";
            this.labelAinScaled.Size = new System.Drawing.Size(70, 13);
            this.labelAinScaled.TabIndex = 198;
            this.labelAinScaled.Text = "Scaled Value";
            // 
            // labelAinRaw
            // 
            this.labelAinRaw.AutoSize = true;
            this.labelAinRaw.Location = new System.Drawing.Point(49, 22);
            this.labelAinRaw.Name = "labelAinRaw";
            this.labelAinRaw.Size = new System.Drawing.Size(59, 13);
            this.labelAinRaw.TabIndex = 196;
            this.labelAinRaw.Text = "Raw Value";
            // 
            // groupBoxDIN
            // 
            this.groupBoxDIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDIN.Controls.Add(this.buttonEditCNT4);
            this.groupBoxDIN.Controls.Add(this.buttonEditCNT3);
            this.groupBoxDIN.Controls.Add(this.buttonEditCNT2);
            this.groupBoxDIN.Controls.Add(this.buttonEditCNT1);
            this.groupBoxDIN.Controls.Add(this.buttonEditWRK4);
            this.groupBoxDIN.Controls.Add(this.buttonEditWRK3);
            this.groupBoxDIN.Controls.Add(this.buttonEditWRK2);
            this.groupBoxDIN.Controls.Add(this.buttonEditWRK1);
            this.groupBoxDIN.Controls.Add(this.labelWorkTime);
            this.groupBoxDIN.Controls.Add(this.labelWrkDIN4);
            this.groupBoxDIN.Controls.Add(this.labelWrkDIN3);
            this.groupBoxDIN.Controls.Add(this.labelWrkDIN2);
            this.groupBoxDIN.Controls.Add(this.labelWrkDIN1);
            this.groupBoxDIN.Controls.Add(this.labelUnitDIN4);
            this.groupBoxDIN.Controls.Add(this.labelUnitDIN3);
            this.groupBoxDIN.Controls.Add(this.labelUnitDIN2);
            this.groupBoxDIN.Controls.Add(this.labelUnitDIN1);
            this.groupBoxDIN.Controls.Add(this.labelCountDIN4);
            this.groupBoxDIN.Controls.Add(this.labelCountDIN3);
            this.groupBoxDIN.Controls.Add(this.labelCountDIN2);
            this.groupBoxDIN.Controls.Add(this.labelPartialCounter);
            this.groupBoxDIN.Controls.Add(this.labelCountDIN1);
            this.groupBoxDIN.Controls.Add(this.labelStateDIN4);
            this.groupBoxDIN.Controls.Add(this.labelTotDIN4);
            this.groupBoxDIN.Controls.Add(this.labelStateDIN3);
            this.groupBoxDIN.Controls.Add(this.labelTotDIN3);
            this.groupBoxDIN.Controls.Add(this.labelStateDIN2);
            this.groupBoxDIN.Controls.Add(this.labelTotDIN2);
            this.groupBoxDIN.Controls.Add(this.labelTotalCounter);
            this.groupBoxDIN.Controls.Add(this.labelStateDIN1);
            this.groupBoxDIN.Controls.Add(this.labelTotDIN1);
            this.groupBoxDIN.Controls.Add(this.labelDIN4);
            this.groupBoxDIN.Controls.Add(this.labelDIN3);
            this.groupBoxDIN.Controls.Add(this.labelDIN2);
            this.groupBoxDIN.Controls.Add(this.labelDIN1);
            this.groupBoxDIN.Enabled = false;
            this.groupBoxDIN.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDIN.Name = "groupBoxDIN";
            this.groupBoxDIN.Size = new System.Drawing.Size(583, 171);
            this.groupBoxDIN.TabIndex = 236;
            this.groupBoxDIN.TabStop = false;
            this.groupBoxDIN.Text = "Digital Inputs";
            // 
            // buttonEditCNT4
            // 
            this.buttonEditCNT4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditCNT4.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditCNT4.Location = new System.Drawing.Point(491, 133);
            this.buttonEditCNT4.Name = "buttonEditCNT4";
            this.buttonEditCNT4.Size = new System.Drawing.Size(22, 22);
            this.buttonEditCNT4.TabIndex = 280;
            this.buttonEditCNT4.UseVisualStyleBackColor = true;
            this.buttonEditCNT4.Click += new System.EventHandler(this.buttonEditCNT4_Click);
            // 
            // buttonEditCNT3
            // 
            this.buttonEditCNT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditCNT3.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditCNT3.Location = new System.Drawing.Point(491, 106);
            this.buttonEditCNT3.Name = "buttonEditCNT3";
            this.buttonEditCNT3.Size = new System.Drawing.Size(22, 22);
            this.buttonEditCNT3.TabIndex = 279;
            this.buttonEditCNT3.UseVisualStyleBackColor = true;
            this.buttonEditCNT3.Click += new System.EventHandler(this.buttonEditCNT3_Click);
            // 
            // buttonEditCNT2
            // 
            this.buttonEditCNT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditCNT2.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditCNT2.Location = new System.Drawing.Point(491, 79);
            this.buttonEditCNT2.Name = "buttonEditCNT2";
            this.buttonEditCNT2.Size = new System.Drawing.Size(22, 22);
            this.buttonEditCNT2.TabIndex = 278;
            this.buttonEditCNT2.UseVisualStyleBackColor = true;
            this.buttonEditCNT2.Click += new System.EventHandler(this.buttonEditCNT2_Click);
            // 
            // buttonEditCNT1
            // 
            this.buttonEditCNT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditCNT1.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditCNT1.Location = new System.Drawing.Point(491, 52);
            this.buttonEditCNT1.Name = "buttonEditCNT1";
            this.buttonEditCNT1.Size = new System.Drawing.Size(22, 22);
            this.buttonEditCNT1.TabIndex = 277;
            this.buttonEditCNT1.UseVisualStyleBackColor = true;
            this.buttonEditCNT1.Click += new System.EventHandler(this.buttonEditCNT1_Click);
            // 
            // buttonEditWRK4
            // 
            this.buttonEditWRK4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditWRK4.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditWRK4.Location = new System.Drawing.Point(229, 133);
            this.buttonEditWRK4.Name = "buttonEditWRK4";
            this.buttonEditWRK4.Size = new System.Drawing.Size(22, 22);
            this.buttonEditWRK4.TabIndex = 276;
            this.buttonEditWRK4.UseVisualStyleBackColor = true;
            this.buttonEditWRK4.Click += new System.EventHandler(this.buttonEditWRK4_Click);
            // 
            // buttonEditWRK3
            // 
            this.buttonEditWRK3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditWRK3.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditWRK3.Location = new System.Drawing.Point(229, 106);
            this.buttonEditWRK3.Name = "buttonEditWRK3";
            this.buttonEditWRK3.Size = new System.Drawing.Size(22, 22);
            this.buttonEditWRK3.TabIndex = 275;
            this.buttonEditWRK3.UseVisualStyleBackColor = true;
            this.buttonEditWRK3.Click += new System.EventHandler(this.buttonEditWRK3_Click);
            // 
            // buttonEditWRK2
            // 
            this.buttonEditWRK2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditWRK2.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditWRK2.Location = new System.Drawing.Point(229, 79);
            this.buttonEditWRK2.Name = "buttonEditWRK2";
            this.buttonEditWRK2.Size = new System.Drawing.Size(22, 22);
            this.buttonEditWRK2.TabIndex = 274;
            this.buttonEditWRK2.UseVisualStyleBackColor = true;
            this.buttonEditWRK2.Click += new System.EventHandler(this.buttonEditWRK2_Click);
            // 
            // buttonEditWRK1
            // 
            this.buttonEditWRK1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditWRK1.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
            this.buttonEditWRK1.Location = new System.Drawing.Point(229, 52);
            this.buttonEditWRK1.Name = "buttonEditWRK1";
            this.buttonEditWRK1.Size = new System.Drawing.Size(22, 22);
            this.buttonEditWRK1.TabIndex = 273;
            this.buttonEditWRK1.UseVisualStyleBackColor = true;
            this.buttonEditWRK1.Click += new System.EventHandler(this.buttonEditWRK1_Click);
            // 
            // labelWorkTime
            // 
            this.labelWorkTime.AutoSize = true;
            this.labelWorkTime.Location = new System.Drawing.Point(105, 29);
            this.labelWorkTime.Name = "labelWorkTime";
            this.labelWorkTime.Size = new System.Drawing.Size(59, 13);
            this.labelWorkTime.TabIndex = 261;
            this.labelWorkTime.Text = "Work Time";
            // 
            // labelWrkDIN4
            // 
            this.labelWrkDIN4.BackColor = System.Drawing.SystemColors.Window;
            this.labelWrkDIN4.Location = new System.Drawing.Point(105, 132);
            this.labelWrkDIN4.Name = "labelWrkDIN4";
            this.labelWrkDIN4.Size = new System.Drawing.Size(122, 20);
            this.labelWrkDIN4.TabIndex = 260;
            this.labelWrkDIN4.Text = "0";
            this.labelWrkDIN4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelWrkDIN3
            // 
            this.labelWrkDIN3.BackColor = System.Drawing.SystemColors.Window;
            this.labelWrkDIN3.Location = new System.Drawing.Point(105, 105);
            this.labelWrkDIN3.Name = "labelWrkDIN3";
            this.labelWrkDIN3.Size = new System.Drawing.Size(122, 20);
            this.labelWrkDIN3.TabIndex = 259;
            this.labelWrkDIN3.Text = "0";
            this.labelWrkDIN3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelWrkDIN2
            // 
            this.labelWrkDIN2.BackColor = System.Drawing.SystemColors.Window;
            this.labelWrkDIN2.Location = new System.Drawing.Point(105, 78);
            this.labelWrkDIN2.Name = "labelWrkDIN2";
            this.labelWrkDIN2.Size = new System.Drawing.Size(122, 20);
            this.labelWrkDIN2.TabIndex = 258;
            this.labelWrkDIN2.Text = "0";
            this.labelWrkDIN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelWrkDIN1
            // 
            this.labelWrkDIN1.BackColor = System.Drawing.SystemColors.Window;
            this.labelWrkDIN1.Location = new System.Drawing.Point(105, 51);
            this.labelWrkDIN1.Name = "labelWrkDIN1";
            this.labelWrkDIN1.Size = new System.Drawing.Size(122, 20);
            this.labelWrkDIN1.TabIndex = 257;
            this.labelWrkDIN1.Text = "0";
            this.labelWrkDIN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitDIN4
            // 
            this.labelUnitDIN4.AutoSize = true;
            this.labelUnitDIN4.Location = new System.Drawing.Point(517, 136);
            this.labelUnitDIN4.Name = "labelUnitDIN4";
            this.labelUnitDIN4.Size = new System.Drawing.Size(44, 13);
            this.labelUnitDIN4.TabIndex = 256;
            this.labelUnitDIN4.Text = "UNDEF";
            // 
            // labelUnitDIN3
            // 
            this.labelUnitDIN3.AutoSize = true;
            this.labelUnitDIN3.Location = new System.Drawing.Point(517, 109);
            this.labelUnitDIN3.Name = "labelUnitDIN3";
            this.labelUnitDIN3.Size = new System.Drawing.Size(44, 13);
            this.labelUnitDIN3.TabIndex = 255;
            this.labelUnitDIN3.Text = "UNDEF";
            // 
            // labelUnitDIN2
            // 
            this.labelUnitDIN2.AutoSize = true;
            this.labelUnitDIN2.Location = new System.Drawing.Point(517, 82);
            this.labelUnitDIN2.Name = "labelUnitDIN2";
            this.labelUnitDIN2.Size = new System.Drawing.Size(44, 13);
            this.labelUnitDIN2.TabIndex = 254;
            this.labelUnitDIN2.Text = "UNDEF";
            // 
            // labelUnitDIN1
            // 
            this.labelUnitDIN1.AutoSize = true;
            this.labelUnitDIN1.Location = new System.Drawing.Point(516, 55);
            this.labelUnitDIN1.Name = "labelUnitDIN1";
            this.labelUnitDIN1.Size = new System.Drawing.Size(44, 13);
            this.labelUnitDIN1.TabIndex = 253;
            this.labelUnitDIN1.Text = "UNDEF";
            // 
            // labelCountDIN4
            // 
            this.labelCountDIN4.BackColor = System.Drawing.SystemColors.Window;
            this.labelCountDIN4.Location = new System.Drawing.Point(377, 132);
            this.labelCountDIN4.Name = "labelCountDIN4";
            this.labelCountDIN4.Size = new System.Drawing.Size(108, 20);
            this.labelCountDIN4.TabIndex = 252;
            this.labelCountDIN4.Text = "0";
            this.labelCountDIN4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCountDIN3
            // 
            this.labelCountDIN3.BackColor = System.Drawing.SystemColors.Window;
            this.labelCountDIN3.Location = new System.Drawing.Point(377, 105);
            this.labelCountDIN3.Name = "labelCountDIN3";
            this.labelCountDIN3.Size = new System.Drawing.Size(108, 20);
            this.labelCountDIN3.TabIndex = 251;
            this.labelCountDIN3.Text = "0";
            this.labelCountDIN3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCountDIN2
            // 
            this.labelCountDIN2.BackColor = System.Drawing.SystemColors.Window;
            this.labelCountDIN2.Location = new System.Drawing.Point(377, 78);
            this.labelCountDIN2.Name = "labelCountDIN2";
            this.labelCountDIN2.Size = new System.Drawing.Size(108, 20);
            this.labelCountDIN2.TabIndex = 250;
            this.labelCountDIN2.Text = "0";
            this.labelCountDIN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPartialCounter
            // 
            this.labelPartialCounter.AutoSize = true;
            this.labelPartialCounter.Location = new System.Drawing.Point(377, 29);
            this.labelPartialCounter.Name = "labelPartialCounter";
            this.labelPartialCounter.Size = new System.Drawing.Size(110, 13);
            this.labelPartialCounter.TabIndex = 249;
            this.labelPartialCounter.Text = "Pulses Partial Counter";
            // 
            // labelCountDIN1
            // 
            this.labelCountDIN1.BackColor = System.Drawing.SystemColors.Window;
            this.labelCountDIN1.Location = new System.Drawing.Point(377, 51);
            this.labelCountDIN1.Name = "labelCountDIN1";
            this.labelCountDIN1.Size = new System.Drawing.Size(108, 20);
            this.labelCountDIN1.TabIndex = 248;
            this.labelCountDIN1.Text = "0";
            this.labelCountDIN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStateDIN4
            // 
            this.labelStateDIN4.BackColor = System.Drawing.SystemColors.Window;
            this.labelStateDIN4.Location = new System.Drawing.Point(50, 132);
            this.labelStateDIN4.Name = "labelStateDIN4";
            this.labelStateDIN4.Size = new System.Drawing.Size(50, 20);
            this.labelStateDIN4.TabIndex = 247;
            this.labelStateDIN4.Text = "UNDEF";
            this.labelStateDIN4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTotDIN4
            // 
            this.labelTotDIN4.BackColor = System.Drawing.SystemColors.Window;
            this.labelTotDIN4.Location = new System.Drawing.Point(257, 132);
            this.labelTotDIN4.Name = "labelTotDIN4";
            this.labelTotDIN4.Size = new System.Drawing.Size(108, 20);
            this.labelTotDIN4.TabIndex = 246;
            this.labelTotDIN4.Text = "0";
            this.labelTotDIN4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStateDIN3
            // 
            this.labelStateDIN3.BackColor = System.Drawing.SystemColors.Window;
            this.labelStateDIN3.Location = new System.Drawing.Point(50, 105);
            this.labelStateDIN3.Name = "labelStateDIN3";
            this.labelStateDIN3.Size = new System.Drawing.Size(50, 20);
            this.labelStateDIN3.TabIndex = 245;
            this.labelStateDIN3.Text = "UNDEF";
            this.labelStateDIN3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTotDIN3
            // 
            this.labelTotDIN3.BackColor = System.Drawing.SystemColors.Window;
            this.labelTotDIN3.Location = new System.Drawing.Point(257, 105);
            this.labelTotDIN3.Name = "labelTotDIN3";
            this.labelTotDIN3.Size = new System.Drawing.Size(108, 20);
            this.labelTotDIN3.TabIndex = 244;
            this.labelTotDIN3.Text = "0";
            this.labelTotDIN3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStateDIN2
            // 
            this.labelStateDIN2.BackColor = System.Drawing.SystemColors.Window;
            this.labelStateDIN2.Location = new System.Drawing.Point(50, 78);
            this.labelStateDIN2.Name = "labelStateDIN2";
            this.labelStateDIN2.Size = new System.Drawing.Size(50, 20);
            this.labelStateDIN2.TabIndex = 243;
            this.labelStateDIN2.Text = "UNDEF";
            this.labelStateDIN2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTotDIN2
            // 
            this.labelTotDIN2.BackColor = System.Drawing.SystemColors.Window;
            this.labelTotDIN2.Location = new System.Drawing.Point(257, 78);
            this.labelTotDIN2.Name = "labelTotDIN2";
            this.labelTotDIN2.Size = new System.Drawing.Size(108, 20);
            this.labelTotDIN2.TabIndex = 242;
            this.labelTotDIN2.Text = "0";
            this.labelTotDIN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTotalCounter
            // 
            this.labelTotalCounter.AutoSize = true;
            this.labelTotalCounter.Location = new System.Drawing.Point(257, 28);
            this.labelTotalCounter.Name = "labelTotalCounter";
            this.labelTotalCounter.Size = new System.Drawing.Size(105, 13);
            this.labelTotalCounter.TabIndex = 241;
            this.labelTotalCounter.Text = "Pulses Total Counter";
            // 
            // labelStateDIN1
            // 
            this.labelStateDIN1.BackColor = System.Drawing.SystemColors.Window;
            this.labelStateDIN1.Location = new System.Drawing.Point(49, 51);
            this.labelStateDIN1.Name = "labelStateDIN1";
            this.labelStateDIN1.Size = new System.Drawing.Size(50, 20);
            this.labelStateDIN1.TabIndex = 223;
            this.labelStateDIN1.Text = "UNDEF";
            this.labelStateDIN1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTotDIN1
            // 
            this.labelTotDIN1.BackColor = System.Drawing.SystemColors.Window;
            this.labelTotDIN1.Location = new System.Drawing.Point(257, 51);
            this.labelTotDIN1.Name = "labelTotDIN1";
            this.labelTotDIN1.Size = new System.Drawing.Size(108, 20);
            this.labelTotDIN1.TabIndex = 222;
            this.labelTotDIN1.Text = "0";
            this.labelTotDIN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDIN4
            // 
            this.labelDIN4.AutoSize = true;
            this.labelDIN4.Location = new System.Drawing.Point(12, 136);
            this.labelDIN4.Name = "labelDIN4";
            this.labelDIN4.Size = new System.Drawing.Size(32, 13);
            this.labelDIN4.TabIndex = 195;
            this.labelDIN4.Text = "DIN4";
            // 
            // labelDIN3
            // 
            this.labelDIN3.AutoSize = true;
            this.labelDIN3.Location = new System.Drawing.Point(12, 109);
            this.labelDIN3.Name = "labelDIN3";
            this.labelDIN3.Size = new System.Drawing.Size(32, 13);
            this.labelDIN3.TabIndex = 194;
            this.labelDIN3.Text = "DIN3";
            // 
            // labelDIN2
            // 
            this.labelDIN2.AutoSize = true;
            this.labelDIN2.Location = new System.Drawing.Point(12, 83);
            this.labelDIN2.Name = "labelDIN2";
            this.labelDIN2.Size = new System.Drawing.Size(32, 13);
            this.labelDIN2.TabIndex = 193;
            this.labelDIN2.Text = "DIN2";
            // 
            // labelDIN1
            // 
            this.labelDIN1.AutoSize = true;
            this.labelDIN1.Location = new System.Drawing.Point(12, 55);
            this.labelDIN1.Name = "labelDIN1";
            this.labelDIN1.Size = new System.Drawing.Size(32, 13);
            this.labelDIN1.TabIndex = 192;
            this.labelDIN1.Text = "DIN1";
            // 
            // tabPageDebug
            // 
            this.tabPageDebug.Controls.Add(this.groupBoxDebug);
            this.tabPageDebug.Location = new System.Drawing.Point(4, 25);
            this.tabPageDebug.Name = "tabPageDebug";
            this.tabPageDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDebug.Size = new System.Drawing.Size(596, 310);
            this.tabPageDebug.TabIndex = 5;
            this.tabPageDebug.Text = "Advanced";
            this.tabPageDebug.UseVisualStyleBackColor = true;
            // 
            // groupBoxDebug
            // 
            this.groupBoxDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDebug.Controls.Add(this.comboBoxCommands);
            this.groupBoxDebug.Controls.Add(this.buttonSendCommand);
            this.groupBoxDebug.Controls.Add(this.labelDebugCommand);
            this.groupBoxDebug.Controls.Add(this.buttonDebugEnable);
            this.groupBoxDebug.Controls.Add(this.labelDebugMessages);
            this.groupBoxDebug.Controls.Add(this.listViewDebug);
            this.groupBoxDebug.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDebug.Name = "groupBoxDebug";
            this.groupBoxDebug.Size = new System.Drawing.Size(584, 298);
            this.groupBoxDebug.TabIndex = 254;
            this.groupBoxDebug.TabStop = false;
            this.groupBoxDebug.Text = "Debug Functions";
            // 
            // comboBoxCommands
            // 
            this.comboBoxCommands.FormattingEnabled = true;
            this.comboBoxCommands.Location = new System.Drawing.Point(185, 26);
            this.comboBoxCommands.Name = "comboBoxCommands";
            this.comboBoxCommands.Size = new System.Drawing.Size(275, 21);
            this.comboBoxCommands.TabIndex = 254;
            // 
            // buttonSendCommand
            // 
            this.buttonSendCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSendCommand.Location = new System.Drawing.Point(484, 24);
            this.buttonSendCommand.Name = "buttonSendCommand";
            this.buttonSendCommand.Size = new System.Drawing.Size(75, 23);
            this.buttonSendCommand.TabIndex = 253;
            this.buttonSendCommand.Text = "SEND";
            this.buttonSendCommand.UseVisualStyleBackColor = true;
            this.buttonSendCommand.Click += new System.EventHandler(this.buttonSendCommand_Click);
            // 
            // labelDebugCommand
            // 
            this.labelDebugCommand.AutoSize = true;
            this.labelDebugCommand.Location = new System.Drawing.Point(6, 29);
            this.labelDebugCommand.Name = "labelDebugCommand";
            this.labelDebugCommand.Size = new System.Drawing.Size(82, 13);
            this.labelDebugCommand.TabIndex = 250;
            this.labelDebugCommand.Text = "Send Command";
            // 
            // buttonDebugEnable
            // 
            this.buttonDebugEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDebugEnable.Location = new System.Drawing.Point(484, 69);
            this.buttonDebugEnable.Name = "buttonDebugEnable";
            this.buttonDebugEnable.Size = new System.Drawing.Size(75, 23);
            this.buttonDebugEnable.TabIndex = 247;
            this.buttonDebugEnable.Text = "SEND";
            this.buttonDebugEnable.UseVisualStyleBackColor = true;
            this.buttonDebugEnable.Click += new System.EventHandler(this.buttonDebugEnable_Click);
            // 
            // labelDebugMessages
            // 
            this.labelDebugMessages.AutoSize = true;
            this.labelDebugMessages.Location = new System.Drawing.Point(6, 69);
            this.labelDebugMessages.Name = "labelDebugMessages";
            this.labelDebugMessages.Size = new System.Drawing.Size(126, 13);
            this.labelDebugMessages.TabIndex = 218;
            this.labelDebugMessages.Text = "Enable Debug Messages";
            // 
            // listViewDebug
            // 
            this.listViewDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDebug.CheckBoxes = true;
            this.listViewDebug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderGroup});
            this.listViewDebug.FullRowSelect = true;
            this.listViewDebug.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewDebug.HideSelection = false;
            this.listViewDebug.LabelWrap = false;
            this.listViewDebug.Location = new System.Drawing.Point(185, 69);
            this.listViewDebug.MultiSelect = false;
            this.listViewDebug.Name = "listViewDebug";
            this.listViewDebug.Size = new System.Drawing.Size(275, 223);
            this.listViewDebug.TabIndex = 246;
            this.listViewDebug.UseCompatibleStateImageBehavior = false;
            this.listViewDebug.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderGroup
            // 
            this.columnHeaderGroup.Width = 150;
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(12, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 249;
            this.textBoxLabel.Text = "TEST";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(535, 398);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 250;
            this.buttonClose.Text = "CLOSE";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 398);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 251;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPlay.Location = new System.Drawing.Point(575, 13);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(32, 32);
            this.buttonPlay.TabIndex = 252;
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // TestMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 433);
            this.Controls.Add(this.buttonPlay);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.tabControlTest);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TestMonitorForm";
            this.Text = "RTU Monitor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TestMonitorForm_FormClosed);
            this.tabControlTest.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxRtcSync.ResumeLayout(false);
            this.groupBoxRtcSync.PerformLayout();
            this.groupBoxRtc.ResumeLayout(false);
            this.groupBoxRtc.PerformLayout();
            this.groupBoxGsm.ResumeLayout(false);
            this.groupBoxGsm.PerformLayout();
            this.groupBoxBattery.ResumeLayout(false);
            this.groupBoxBattery.PerformLayout();
            this.tabPageSetups.ResumeLayout(false);
            this.groupBoxDaylight.ResumeLayout(false);
            this.groupBoxDaylight.PerformLayout();
            this.groupBoxNet.ResumeLayout(false);
            this.groupBoxNet.PerformLayout();
            this.tabPageIO.ResumeLayout(false);
            this.groupBoxDOUT.ResumeLayout(false);
            this.groupBoxDOUT.PerformLayout();
            this.groupBoxAIN.ResumeLayout(false);
            this.groupBoxAIN.PerformLayout();
            this.groupBoxDIN.ResumeLayout(false);
            this.groupBoxDIN.PerformLayout();
            this.tabPageDebug.ResumeLayout(false);
            this.groupBoxDebug.ResumeLayout(false);
            this.groupBoxDebug.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControlTest;
        private System.Windows.Forms.TabPage tabPageIO;
        private System.Windows.Forms.Button buttonDOUT2;
        private System.Windows.Forms.Button buttonDOUT1;
        private System.Windows.Forms.Label labelDOUT2;
        private System.Windows.Forms.Label labelDOUT1;
        private System.Windows.Forms.Label labelDIN1;
        private System.Windows.Forms.Label labelDIN2;
        private System.Windows.Forms.Label labelDIN3;
        private System.Windows.Forms.Label labelDIN4;
        private System.Windows.Forms.Label labelAinScaled;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Label labelUnitDbm;
        private System.Windows.Forms.Label labelBatteryLevelMax;
        private System.Windows.Forms.Label labelBatteryLevelMin;
        private System.Windows.Forms.Label labelBatteryLevel;
        private System.Windows.Forms.ProgressBar progressBarBatteryLevel;
        private System.Windows.Forms.TabPage tabPageDebug;
        private System.Windows.Forms.Label labelDebugMessages;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.GroupBox groupBoxDIN;
        private System.Windows.Forms.GroupBox groupBoxAIN;
        private System.ComponentModel.BackgroundWorker backgroundWorkerTest;
        private System.Windows.Forms.GroupBox groupBoxDOUT;
        private System.Windows.Forms.Label labelAinRaw;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelValueAIN1;
        private System.Windows.Forms.Label labelScaledValueAIN1;
        private System.Windows.Forms.Label labelAIN1;
        private System.Windows.Forms.Label labelTotDIN1;
        private System.Windows.Forms.Label labelStateDOUT2;
        private System.Windows.Forms.Label labelStateDOUT1;
        private System.Windows.Forms.Label label1AIN2;
        private System.Windows.Forms.Label labelScaledValueAIN2;
        private System.Windows.Forms.Label labelValueAIN2;
        private System.Windows.Forms.Label labelCountDIN4;
        private System.Windows.Forms.Label labelCountDIN3;
        private System.Windows.Forms.Label labelCountDIN2;
        private System.Windows.Forms.Label labelPartialCounter;
        private System.Windows.Forms.Label labelCountDIN1;
        private System.Windows.Forms.Label labelStateDIN4;
        private System.Windows.Forms.Label labelTotDIN4;
        private System.Windows.Forms.Label labelStateDIN3;
        private System.Windows.Forms.Label labelTotDIN3;
        private System.Windows.Forms.Label labelStateDIN2;
        private System.Windows.Forms.Label labelTotDIN2;
        private System.Windows.Forms.Label labelTotalCounter;
        private System.Windows.Forms.Label labelStateDIN1;
        private System.Windows.Forms.Label labelGsmDbmValue;
        private System.Windows.Forms.Label labelGsmLevelValue;
        private System.Windows.Forms.Label labelGsmLevelMax;
        private System.Windows.Forms.Label labelGsmLevelMin;
        private System.Windows.Forms.Label labelGsmLevel;
        private System.Windows.Forms.ProgressBar progressBarGsmLevel;
        private System.Windows.Forms.Label labelScaledUnitAIN2;
        private System.Windows.Forms.Label labelScaledUnitAIN1;
        private System.Windows.Forms.Label labelUnitDIN4;
        private System.Windows.Forms.Label labelUnitDIN3;
        private System.Windows.Forms.Label labelUnitDIN2;
        private System.Windows.Forms.Label labelUnitDIN1;
        private System.Windows.Forms.Label labelUnitAIN2;
        private System.Windows.Forms.Label labelUnitAIN1;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Label labelBatteryValue;
        private System.Windows.Forms.Label labelUnitBatteryLevel;
        private System.Windows.Forms.GroupBox groupBoxGsm;
        private System.Windows.Forms.GroupBox groupBoxBattery;
        private System.Windows.Forms.GroupBox groupBoxRtc;
        private System.Windows.Forms.Button buttonClockSync;
        private System.Windows.Forms.Label labelLocalRtc;
        private System.Windows.Forms.Label labelLocalDateTime;
        private System.Windows.Forms.GroupBox groupBoxRtcSync;
        private System.Windows.Forms.DateTimePicker dateTimePickerRtc;
        private System.Windows.Forms.Label labelBatteryLevelValue;
        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.ListView listViewDebug;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButtonSyncPC;
        private System.Windows.Forms.Button buttonClockUpdate;
        private System.Windows.Forms.GroupBox groupBoxDebug;
        private System.Windows.Forms.Label labelWorkTime;
        private System.Windows.Forms.Label labelWrkDIN4;
        private System.Windows.Forms.Label labelWrkDIN3;
        private System.Windows.Forms.Label labelWrkDIN2;
        private System.Windows.Forms.Label labelWrkDIN1;
        private System.Windows.Forms.Button buttonDebugEnable;
        private System.Windows.Forms.ColumnHeader columnHeaderGroup;
        private System.Windows.Forms.Label labelDebugCommand;
        private System.Windows.Forms.ComboBox comboBoxCommands;
        private System.Windows.Forms.Button buttonSendCommand;
        private System.Windows.Forms.TabPage tabPageSetups;
        private System.Windows.Forms.GroupBox groupBoxNet;
        private System.Windows.Forms.Button buttonEthUpdate;
        private System.Windows.Forms.Label labelIp;
        private System.Windows.Forms.Label labelIpAddress;
        private System.Windows.Forms.Label labelDnsAddress;
        private System.Windows.Forms.Label labelGatewayAddress;
        private System.Windows.Forms.Label labelSubnetMaskAddress;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.Label labelDNS;
        private System.Windows.Forms.GroupBox groupBoxDaylight;
        private System.Windows.Forms.Label labelSunset;
        private System.Windows.Forms.Label labelSunsetDateTime;
        private System.Windows.Forms.Button buttonDaylightUpdate;
        private System.Windows.Forms.Label labelSunrise;
        private System.Windows.Forms.Label labelSunriseDateTime;
        private System.Windows.Forms.Label labelPPP;
        private System.Windows.Forms.Label labelPppAddress;
        private System.Windows.Forms.Button buttonEditCNT4;
        private System.Windows.Forms.Button buttonEditCNT3;
        private System.Windows.Forms.Button buttonEditCNT2;
        private System.Windows.Forms.Button buttonEditCNT1;
        private System.Windows.Forms.Button buttonEditWRK4;
        private System.Windows.Forms.Button buttonEditWRK3;
        private System.Windows.Forms.Button buttonEditWRK2;
        private System.Windows.Forms.Button buttonEditWRK1;
        private System.Windows.Forms.CheckBox checkBoxDST;
        private System.Windows.Forms.Label labelUtclRtc;
        private System.Windows.Forms.Label labelUtcDateTime;
        private System.Windows.Forms.Label labelGsmError;
        private System.Windows.Forms.Button buttonGsmUpdate;
    }
}
