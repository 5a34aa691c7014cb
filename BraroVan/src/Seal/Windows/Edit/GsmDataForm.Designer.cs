using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

namespace Seal.Windows.Edit
{
    public partial class GsmDataForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the controls; every options tab starts disabled until the module is enabled.
        /// </summary>
        private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GsmDataForm));
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonApply = new System.Windows.Forms.Button();
      this.tabControlOptions = new System.Windows.Forms.TabControl();
      this.tabPageGeneral = new System.Windows.Forms.TabPage();
      this.groupBoxPIN = new System.Windows.Forms.GroupBox();
      this.checkBoxEnablePIN = new System.Windows.Forms.CheckBox();
      this.labelPINCode = new System.Windows.Forms.Label();
      this.textBoxPINCode = new System.Windows.Forms.TextBox();
      this.groupBoxSimCard = new System.Windows.Forms.GroupBox();
      this.radioButtonSimData = new System.Windows.Forms.RadioButton();
      this.radioButtonSimVoice = new System.Windows.Forms.RadioButton();
      this.groupBoxSIMOperator = new System.Windows.Forms.GroupBox();
      this.checkBoxDisableDailyRestart = new System.Windows.Forms.CheckBox();
      this.textBoxCountryPrefix = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.labelPhoneOperator = new System.Windows.Forms.Label();
      this.comboBoxCountryOperator = new System.Windows.Forms.ComboBox();
      this.labelSIMCountry = new System.Windows.Forms.Label();
      this.comboBoxCountry = new System.Windows.Forms.ComboBox();
      this.tabPageSMS = new System.Windows.Forms.TabPage();
      this.groupBoxSMS = new System.Windows.Forms.GroupBox();
      this.checkBoxSMSDefaultGSM7 = new System.Windows.Forms.CheckBox();
      this.checkBoxCSCA = new System.Windows.Forms.CheckBox();
      this.checkBoxSMSFoward = new System.Windows.Forms.CheckBox();
      this.textBoxCSCA = new System.Windows.Forms.TextBox();
      this.groupBoxCredit = new System.Windows.Forms.GroupBox();
      this.radioButtonCreditSms = new System.Windows.Forms.RadioButton();
      this.radioButtonCreditRing = new System.Windows.Forms.RadioButton();
      this.radioButtonCreditDisabled = new System.Windows.Forms.RadioButton();
      this.textBoxCreditRequestNumber = new System.Windows.Forms.TextBox();
      this.textBoxCreditRequestMessage = new System.Windows.Forms.TextBox();
      this.labelCreditRequestNumber = new System.Windows.Forms.Label();
      this.labelCreditRequestBox = new System.Windows.Forms.Label();
      this.tabPageGPRS = new System.Windows.Forms.TabPage();
      this.checkBoxAPNAutoEnable = new System.Windows.Forms.CheckBox();
      this.checkBoxEnableGPRS = new System.Windows.Forms.CheckBox();
      this.groupBoxAPN = new System.Windows.Forms.GroupBox();
      this.radioButtonAPN_CHAP = new System.Windows.Forms.RadioButton();
      this.radioButtonAPN_PAP = new System.Windows.Forms.RadioButton();
      this.checkBoxAPNAuthEnable = new System.Windows.Forms.CheckBox();
      this.textBoxAPNPassword = new System.Windows.Forms.TextBox();
      this.labelAPNPassword = new System.Windows.Forms.Label();
      this.textBoxAPNUserName = new System.Windows.Forms.TextBox();
      this.labelAPNUserName = new System.Windows.Forms.Label();
      this.textBoxAPN = new System.Windows.Forms.TextBox();
      this.labelAPN = new System.Windows.Forms.Label();
      this.tabPagePPP = new System.Windows.Forms.TabPage();
      this.checkBoxPPP = new System.Windows.Forms.CheckBox();
      this.groupBoxPPP = new System.Windows.Forms.GroupBox();
      this.checkBoxPPPAuthEnable = new System.Windows.Forms.CheckBox();
      this.radioButtonPPP_CHAP = new System.Windows.Forms.RadioButton();
      this.radioButtonPPP_PAP = new System.Windows.Forms.RadioButton();
      this.textBoxPPPPassword = new System.Windows.Forms.TextBox();
      this.labelPPPPassword = new System.Windows.Forms.Label();
      this.textBoxPPPUserName = new System.Windows.Forms.TextBox();
      this.labelPPPUserName = new System.Windows.Forms.Label();
      this.tabPageDDNS = new System.Windows.Forms.TabPage();
      this.groupBoxDDNS = new System.Windows.Forms.GroupBox();
      this.checkBoxDDnsOPC = new System.Windows.Forms.CheckBox();
      this.checkBoxDDns = new System.Windows.Forms.CheckBox();
      this.checkBoxDDnsAddressNotify = new System.Windows.Forms.CheckBox();
      this.textBoxDDnsHostname = new System.Windows.Forms.TextBox();
      this.labelDDnsHostname = new System.Windows.Forms.Label();
      this.comboBoxDDns = new System.Windows.Forms.ComboBox();
      this.textBoxDDnsQueryString = new System.Windows.Forms.TextBox();
      this.labelDDnsQueryString = new System.Windows.Forms.Label();
      this.checkBoxEnableDDnsSSL = new System.Windows.Forms.CheckBox();
      this.labelDDnsPort = new System.Windows.Forms.Label();
      this.numericUpDownDDnsPort = new System.Windows.Forms.NumericUpDown();
      this.labelDDnsServerName = new System.Windows.Forms.Label();
      this.textBoxDDnsServerName = new System.Windows.Forms.TextBox();
      this.textBoxDDnsPassword = new System.Windows.Forms.TextBox();
      this.labelDDnsPassword = new System.Windows.Forms.Label();
      this.textBoxDDnsUsername = new System.Windows.Forms.TextBox();
      this.labelDDnsUserName = new System.Windows.Forms.Label();
      this.tabPageGNSS = new System.Windows.Forms.TabPage();
      this.checkBoxGnssTrackAlert = new System.Windows.Forms.CheckBox();
      this.checkBoxGnssLock = new System.Windows.Forms.CheckBox();
      this.checkBoxGnssSecureEnable = new System.Windows.Forms.CheckBox();
      this.checkBoxEnableGNSS = new System.Windows.Forms.CheckBox();
      this.groupBoxGNSS = new System.Windows.Forms.GroupBox();
      this.comboBoxGnssTrack = new System.Windows.Forms.ComboBox();
      this.checkBoxGnssAlertSpeed = new System.Windows.Forms.CheckBox();
      this.labelGnssTrack = new System.Windows.Forms.Label();
      this.labelTrackTimeUnit = new System.Windows.Forms.Label();
      this.labelUnitGnssRefreshTime = new System.Windows.Forms.Label();
      this.numericUpDownGnssTrackDelay = new System.Windows.Forms.NumericUpDown();
      this.checkBoxGnssAlertRadius = new System.Windows.Forms.CheckBox();
      this.labelGnssTrackTime = new System.Windows.Forms.Label();
      this.labelGnssAlertDelay = new System.Windows.Forms.Label();
      this.numericUpDownGnssRefreshDelay = new System.Windows.Forms.NumericUpDown();
      this.labelGnssAlertDelayUnit = new System.Windows.Forms.Label();
      this.labelGnssRefreshDelay = new System.Windows.Forms.Label();
      this.numericUpDownGnssAlertDelay = new System.Windows.Forms.NumericUpDown();
      this.labelGnssAlertSpeedUnit = new System.Windows.Forms.Label();
      this.numericUpDownGnssAlertRadius = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownGnssAlertSpeed = new System.Windows.Forms.NumericUpDown();
      this.labelGnssAlertRadiusUnit = new System.Windows.Forms.Label();
      this.tabPageNTP = new System.Windows.Forms.TabPage();
      this.groupBoxPING = new System.Windows.Forms.GroupBox();
      this.checkBoxPingOnFail = new System.Windows.Forms.CheckBox();
      this.checkBoxPingClient = new System.Windows.Forms.CheckBox();
      this.textBoxPingAddress2 = new System.Windows.Forms.TextBox();
      this.labelPING2 = new System.Windows.Forms.Label();
      this.textBoxPingAddress1 = new System.Windows.Forms.TextBox();
      this.labelPING1 = new System.Windows.Forms.Label();
      this.groupBoxModbus = new System.Windows.Forms.GroupBox();
      this.numericUpDownModbusServerPort = new System.Windows.Forms.NumericUpDown();
      this.labelModbusServerPort = new System.Windows.Forms.Label();
      this.checkBoxModbusClient = new System.Windows.Forms.CheckBox();
      this.checkBoxModbusServer = new System.Windows.Forms.CheckBox();
      this.groupBoxRTC = new System.Windows.Forms.GroupBox();
      this.textBoxNtpAddress2 = new System.Windows.Forms.TextBox();
      this.checkBoxSync = new System.Windows.Forms.CheckBox();
      this.labelNTP2 = new System.Windows.Forms.Label();
      this.textBoxNtpAddress1 = new System.Windows.Forms.TextBox();
      this.labelNTP1 = new System.Windows.Forms.Label();
      this.tabPageAdvanced = new System.Windows.Forms.TabPage();
      this.groupBoxScanMode = new System.Windows.Forms.GroupBox();
      this.comboBoxScanMode = new System.Windows.Forms.ComboBox();
      this.radioButtonScanModeSelect = new System.Windows.Forms.RadioButton();
      this.radioButtonScanMode3G = new System.Windows.Forms.RadioButton();
      this.radioButtonScanMode4G = new System.Windows.Forms.RadioButton();
      this.radioButtonScanMode2G = new System.Windows.Forms.RadioButton();
      this.radioButtonScanModeAuto = new System.Windows.Forms.RadioButton();
      this.groupBoxInfo = new System.Windows.Forms.GroupBox();
      this.checkBoxReadICCID = new System.Windows.Forms.CheckBox();
      this.groupBoxSecurity = new System.Windows.Forms.GroupBox();
      this.checkBoxEnableJD = new System.Windows.Forms.CheckBox();
      this.groupBoxCounters = new System.Windows.Forms.GroupBox();
      this.checkBoxDataCounter = new System.Windows.Forms.CheckBox();
      this.checkBoxSmsCounter = new System.Windows.Forms.CheckBox();
      this.checkBoxCallCounter = new System.Windows.Forms.CheckBox();
      this.labelCallCounterUnit = new System.Windows.Forms.Label();
      this.numericUpDownCallCounter = new System.Windows.Forms.NumericUpDown();
      this.labelDataCounterUnit = new System.Windows.Forms.Label();
      this.labelSmsCounterUnit = new System.Windows.Forms.Label();
      this.numericUpDownDataCounter = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownSmsCounter = new System.Windows.Forms.NumericUpDown();
      this.textBoxLabel = new System.Windows.Forms.TextBox();
      this.buttonShowHelp = new System.Windows.Forms.Button();
      this.checkBoxEnableGSM = new System.Windows.Forms.CheckBox();
      this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
      this.labelDescription = new System.Windows.Forms.Label();
      this.labelModbusServerSessionTimeoutUnit = new System.Windows.Forms.Label();
      this.labelModbusServerSessionTimeout = new System.Windows.Forms.Label();
      this.numericUpDownModbusServerSessionTimeout = new System.Windows.Forms.NumericUpDown();
      this.tabControlOptions.SuspendLayout();
      this.tabPageGeneral.SuspendLayout();
      this.groupBoxPIN.SuspendLayout();
      this.groupBoxSimCard.SuspendLayout();
      this.groupBoxSIMOperator.SuspendLayout();
      this.tabPageSMS.SuspendLayout();
      this.groupBoxSMS.SuspendLayout();
      this.groupBoxCredit.SuspendLayout();
      this.tabPageGPRS.SuspendLayout();
      this.groupBoxAPN.SuspendLayout();
      this.tabPagePPP.SuspendLayout();
      this.groupBoxPPP.SuspendLayout();
      this.tabPageDDNS.SuspendLayout();
      this.groupBoxDDNS.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDDnsPort)).BeginInit();
      this.tabPageGNSS.SuspendLayout();
      this.groupBoxGNSS.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssTrackDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssRefreshDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssAlertDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssAlertRadius)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssAlertSpeed)).BeginInit();
      this.tabPageNTP.SuspendLayout();
      this.groupBoxPING.SuspendLayout();
      this.groupBoxModbus.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerPort)).BeginInit();
      this.groupBoxRTC.SuspendLayout();
      this.tabPageAdvanced.SuspendLayout();
      this.groupBoxScanMode.SuspendLayout();
      this.groupBoxInfo.SuspendLayout();
      this.groupBoxSecurity.SuspendLayout();
      this.groupBoxCounters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCallCounter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataCounter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmsCounter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerSessionTimeout)).BeginInit();
      this.SuspendLayout();
      // buttonCancel
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancel.Location = new System.Drawing.Point(423, 398);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 32;
      this.buttonCancel.Text = "CANCEL";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // buttonApply
      this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonApply.Location = new System.Drawing.Point(331, 398);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new System.Drawing.Size(75, 23);
      this.buttonApply.TabIndex = 31;
      this.buttonApply.Text = "APPLY";
      this.buttonApply.UseVisualStyleBackColor = true;
      this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
      // tabControlOptions
      this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
      this.tabControlOptions.Controls.Add(this.tabPageGeneral);
      this.tabControlOptions.Controls.Add(this.tabPageSMS);
      this.tabControlOptions.Controls.Add(this.tabPageGPRS);
      this.tabControlOptions.Controls.Add(this.tabPagePPP);
      this.tabControlOptions.Controls.Add(this.tabPageDDNS);
      this.tabControlOptions.Controls.Add(this.tabPageGNSS);
      this.tabControlOptions.Controls.Add(this.tabPageNTP);
      this.tabControlOptions.Controls.Add(this.tabPageAdvanced);
      this.tabControlOptions.Enabled = false;
      this.tabControlOptions.ItemSize = new System.Drawing.Size(49, 21);
      this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
      this.tabControlOptions.Name = "tabControlOptions";
      this.tabControlOptions.SelectedIndex = 0;
      this.tabControlOptions.Size = new System.Drawing.Size(490, 337);
      this.tabControlOptions.TabIndex = 30;
      // tabPageGeneral
      this.tabPageGeneral.Controls.Add(this.groupBoxPIN);
      this.tabPageGeneral.Controls.Add(this.groupBoxSimCard);
      this.tabPageGeneral.Controls.Add(this.groupBoxSIMOperator);
      this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
      this.tabPageGeneral.Name = "tabPageGeneral";
      this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageGeneral.Size = new System.Drawing.Size(482, 308);
      this.tabPageGeneral.TabIndex = 1;
      this.tabPageGeneral.Text = "General";
      this.tabPageGeneral.UseVisualStyleBackColor = true;
      // groupBoxPIN
      this.groupBoxPIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.groupBoxPIN.Controls.Add(this.checkBoxEnablePIN);
      this.groupBoxPIN.Controls.Add(this.labelPINCode);
      this.groupBoxPIN.Controls.Add(this.textBoxPINCode);
      this.groupBoxPIN.Location = new System.Drawing.Point(6, 254);
      this.groupBoxPIN.Name = "groupBoxPIN";
      this.groupBoxPIN.Size = new System.Drawing.Size(470, 51);
      this.groupBoxPIN.TabIndex = 155;
      this.groupBoxPIN.TabStop = false;
      this.groupBoxPIN.Text = "PIN";
      // checkBoxEnablePIN
      this.checkBoxEnablePIN.AutoSize = true;
      this.checkBoxEnablePIN.Location = new System.Drawing.Point(71, 21);
      this.checkBoxEnablePIN.Name = "checkBoxEnablePIN";
      this.checkBoxEnablePIN.Size = new System.Drawing.Size(80, 17);
      this.checkBoxEnablePIN.TabIndex = 160;
      this.checkBoxEnablePIN.Text = "Enable PIN";
      this.checkBoxEnablePIN.UseVisualStyleBackColor = true;
      this.checkBoxEnablePIN.CheckedChanged += new System.EventHandler(this.checkBoxEnablePIN_CheckedChanged);
      // labelPINCode
      this.labelPINCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelPINCode.AutoSize = true;
      this.labelPINCode.Enabled = false;
      this.labelPINCode.Location = new System.Drawing.Point(223, 22);
      this.labelPINCode.Name = "labelPINCode";
      this.labelPINCode.Size = new System.Drawing.Size(53, 13);
      this.labelPINCode.TabIndex = 128;
      this.labelPINCode.Text = "PIN Code";
      // textBoxPINCode
      this.textBoxPINCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxPINCode.Enabled = false;
      this.textBoxPINCode.Location = new System.Drawing.Point(302, 19);
      this.textBoxPINCode.MaxLength = 11;
      this.textBoxPINCode.Name = "textBoxPINCode";
      this.textBoxPINCode.Size = new System.Drawing.Size(117, 20);
      this.textBoxPINCode.TabIndex = 143;
      this.textBoxPINCode.Tag = "";
      this.textBoxPINCode.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPINCode_Validating);
      // groupBoxSimCard
      this.groupBoxSimCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.groupBoxSimCard.Controls.Add(this.radioButtonSimData);
      this.groupBoxSimCard.Controls.Add(this.radioButtonSimVoice);
      this.groupBoxSimCard.Location = new System.Drawing.Point(6, 192);
      this.groupBoxSimCard.Name = "groupBoxSimCard";
      this.groupBoxSimCard.Size = new System.Drawing.Size(470, 56);
      this.groupBoxSimCard.TabIndex = 154;
      this.groupBoxSimCard.TabStop = false;
      this.groupBoxSimCard.Text = "SIM Type";
      // radioButtonSimData
      this.radioButtonSimData.AutoSize = true;
      this.radioButtonSimData.Location = new System.Drawing.Point(179, 21);
      this.radioButtonSimData.Name = "radioButtonSimData";
      this.radioButtonSimData.Size = new System.Drawing.Size(240, 17);
      this.radioButtonSimData.TabIndex = 1;
      this.radioButtonSimData.TabStop = true;
      this.radioButtonSimData.Text = "Data Only (NOT Sends/Receives Voice Call )";
      this.radioButtonSimData.UseVisualStyleBackColor = true;
      // radioButtonSimVoice
      this.radioButtonSimVoice.AutoSize = true;
      this.radioButtonSimVoice.Location = new System.Drawing.Point(71, 21);
      this.radioButtonSimVoice.Name = "radioButtonSimVoice";
      this.radioButtonSimVoice.Size = new System.Drawing.Size(52, 17);
      this.radioButtonSimVoice.TabIndex = 0;
      this.radioButtonSimVoice.TabStop = true;
      this.radioButtonSimVoice.Text = "Voice";
      this.radioButtonSimVoice.UseVisualStyleBackColor = true;
      // groupBoxSIMOperator
      this.groupBoxSIMOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.groupBoxSIMOperator.Controls.Add(this.checkBoxDisableDailyRestart);
      this.groupBoxSIMOperator.Controls.Add(this.textBoxCountryPrefix);
      this.groupBoxSIMOperator.Controls.Add(this.label1);
      this.groupBoxSIMOperator.Controls.Add(this.labelPhoneOperator);
      this.groupBoxSIMOperator.Controls.Add(this.comboBoxCountryOperator);
      this.groupBoxSIMOperator.Controls.Add(this.labelSIMCountry);
      this.groupBoxSIMOperator.Controls.Add(this.comboBoxCountry);
      this.groupBoxSIMOperator.Location = new System.Drawing.Point(6, 12);
      this.groupBoxSIMOperator.Name = "groupBoxSIMOperator";
      this.groupBoxSIMOperator.Size = new System.Drawing.Size(470, 174);
      this.groupBoxSIMOperator.TabIndex = 153;
      this.groupBoxSIMOperator.TabStop = false;
      this.groupBoxSIMOperator.Text = "SIM Operator";
      // checkBoxDisableDailyRestart
      this.checkBoxDisableDailyRestart.AutoSize = true;
      this.checkBoxDisableDailyRestart.Enabled = false;
      this.checkBoxDisableDailyRestart.Location = new System.Drawing.Point(170, 131);
      this.checkBoxDisableDailyRestart.Name = "checkBoxDisableDailyRestart";
      this.checkBoxDisableDailyRestart.Size = new System.Drawing.Size(124, 17);
      this.checkBoxDisableDailyRestart.TabIndex = 161;
      this.checkBoxDisableDailyRestart.Text = "Disable Daily Restart";
      this.checkBoxDisableDailyRestart.UseVisualStyleBackColor = true;
      // textBoxCountryPrefix
      this.textBoxCountryPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxCountryPrefix.Location = new System.Drawing.Point(170, 90);
      this.textBoxCountryPrefix.MaxLength = 16;
      this.textBoxCountryPrefix.Name = "textBoxCountryPrefix";
      this.textBoxCountryPrefix.Size = new System.Drawing.Size(249, 20);
      this.textBoxCountryPrefix.TabIndex = 153;
      // label1
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 93);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(105, 13);
      this.label1.TabIndex = 152;
      this.label1.Text = "Country Calling Code";
      // labelPhoneOperator
      this.labelPhoneOperator.AutoSize = true;
      this.labelPhoneOperator.Location = new System.Drawing.Point(12, 66);
      this.labelPhoneOperator.Name = "labelPhoneOperator";
      this.labelPhoneOperator.Size = new System.Drawing.Size(48, 13);
      this.labelPhoneOperator.TabIndex = 133;
      this.labelPhoneOperator.Text = "Operator";
      // comboBoxCountryOperator
      this.comboBoxCountryOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxCountryOperator.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.comboBoxCountryOperator.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboBoxCountryOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxCountryOperator.FormattingEnabled = true;
      this.comboBoxCountryOperator.Location = new System.Drawing.Point(170, 63);
      this.comboBoxCountryOperator.Name = "comboBoxCountryOperator";
      this.comboBoxCountryOperator.Size = new System.Drawing.Size(249, 21);
      this.comboBoxCountryOperator.TabIndex = 132;
      this.comboBoxCountryOperator.SelectedIndexChanged += new System.EventHandler(this.comboBoxPhoneOperator_SelectedIndexChanged);
      // labelSIMCountry
      this.labelSIMCountry.AutoSize = true;
      this.labelSIMCountry.Location = new System.Drawing.Point(12, 39);
      this.labelSIMCountry.Name = "labelSIMCountry";
      this.labelSIMCountry.Size = new System.Drawing.Size(43, 13);
      this.labelSIMCountry.TabIndex = 131;
      this.labelSIMCountry.Text = "Country";
      // comboBoxCountry
      this.comboBoxCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.comboBoxCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboBoxCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxCountry.FormattingEnabled = true;
      this.comboBoxCountry.Location = new System.Drawing.Point(170, 36);
      this.comboBoxCountry.Name = "comboBoxCountry";
      this.comboBoxCountry.Size = new System.Drawing.Size(249, 21);
      this.comboBoxCountry.TabIndex = 130;
      this.comboBoxCountry.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperatorCountry_SelectedIndexChanged);
      // tabPageSMS
      this.tabPageSMS.Controls.Add(this.groupBoxSMS);
      this.tabPageSMS.Controls.Add(this.groupBoxCredit);
      this.tabPageSMS.Location = new System.Drawing.Point(4, 25);
      this.tabPageSMS.Name = "tabPageSMS";
      this.tabPageSMS.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSMS.Size = new System.Drawing.Size(482, 308);
      this.tabPageSMS.TabIndex = 3;
      this.tabPageSMS.Text = "SMS";
      this.tabPageSMS.UseVisualStyleBackColor = true;
      // groupBoxSMS
      this.groupBoxSMS.Controls.Add(this.checkBoxSMSDefaultGSM7);
      this.groupBoxSMS.Controls.Add(this.checkBoxCSCA);
      this.groupBoxSMS.Controls.Add(this.checkBoxSMSFoward);
      this.groupBoxSMS.Controls.Add(this.textBoxCSCA);
      this.groupBoxSMS.Location = new System.Drawing.Point(6, 12);
      this.groupBoxSMS.Name = "groupBoxSMS";
      this.groupBoxSMS.Size = new System.Drawing.Size(470, 97);
      this.groupBoxSMS.TabIndex = 156;
      this.groupBoxSMS.TabStop = false;
      this.groupBoxSMS.Text = "SMS";
      // checkBoxSMSDefaultGSM7
      this.checkBoxSMSDefaultGSM7.AutoSize = true;
      this.checkBoxSMSDefaultGSM7.Enabled = false;
      this.checkBoxSMSDefaultGSM7.Location = new System.Drawing.Point(15, 67);
      this.checkBoxSMSDefaultGSM7.Name = "checkBoxSMSDefaultGSM7";
      this.checkBoxSMSDefaultGSM7.Size = new System.Drawing.Size(134, 17);
      this.checkBoxSMSDefaultGSM7.TabIndex = 167;
      this.checkBoxSMSDefaultGSM7.Text = "Force GSM7 Encoding";
      this.checkBoxSMSDefaultGSM7.UseVisualStyleBackColor = true;
      // checkBoxCSCA
      this.checkBoxCSCA.AutoSize = true;
      this.checkBoxCSCA.Location = new System.Drawing.Point(15, 44);
      this.checkBoxCSCA.Name = "checkBoxCSCA";
      this.checkBoxCSCA.Size = new System.Drawing.Size(198, 17);
      this.checkBoxCSCA.TabIndex = 166;
      this.checkBoxCSCA.Text = "Enable SMS Service Center Number";
      this.checkBoxCSCA.UseVisualStyleBackColor = true;
      this.checkBoxCSCA.CheckedChanged += new System.EventHandler(this.checkBoxCSCA_CheckedChanged);
      // checkBoxSMSFoward
      this.checkBoxSMSFoward.AutoSize = true;
      this.checkBoxSMSFoward.Location = new System.Drawing.Point(15, 21);
      this.checkBoxSMSFoward.Name = "checkBoxSMSFoward";
      this.checkBoxSMSFoward.Size = new System.Drawing.Size(234, 17);
      this.checkBoxSMSFoward.TabIndex = 164;
      this.checkBoxSMSFoward.Text = "Forward Unrecognized SMS to Administrator";
      this.checkBoxSMSFoward.UseVisualStyleBackColor = true;
      // textBoxCSCA
      this.textBoxCSCA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxCSCA.Enabled = false;
      this.textBoxCSCA.Location = new System.Drawing.Point(288, 42);
      this.textBoxCSCA.MaxLength = 19;
      this.textBoxCSCA.Name = "textBoxCSCA";
      this.textBoxCSCA.Size = new System.Drawing.Size(159, 20);
      this.textBoxCSCA.TabIndex = 149;
      // groupBoxCredit
      this.groupBoxCredit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.groupBoxCredit.Controls.Add(this.radioButtonCreditSms);
      this.groupBoxCredit.Controls.Add(this.radioButtonCreditRing);
      this.groupBoxCredit.Controls.Add(this.radioButtonCreditDisabled);
      this.groupBoxCredit.Controls.Add(this.textBoxCreditRequestNumber);
      this.groupBoxCredit.Controls.Add(this.textBoxCreditRequestMessage);
      this.groupBoxCredit.Controls.Add(this.labelCreditRequestNumber);
      this.groupBoxCredit.Controls.Add(this.labelCreditRequestBox);
      this.groupBoxCredit.Location = new System.Drawing.Point(3, 115);
      this.groupBoxCredit.Name = "groupBoxCredit";
      this.groupBoxCredit.Size = new System.Drawing.Size(470, 190);
      this.groupBoxCredit.TabIndex = 155;
      this.groupBoxCredit.TabStop = false;
      this.groupBoxCredit.Text = "Credit Request";
      // radioButtonCreditSms
      this.radioButtonCreditSms.AutoSize = true;
      this.radioButtonCreditSms.Location = new System.Drawing.Point(288, 30);
      this.radioButtonCreditSms.Name = "radioButtonCreditSms";
      this.radioButtonCreditSms.Size = new System.Drawing.Size(76, 17);
      this.radioButtonCreditSms.TabIndex = 166;
      this.radioButtonCreditSms.TabStop = true;
      this.radioButtonCreditSms.Text = "Send SMS";
      this.radioButtonCreditSms.UseVisualStyleBackColor = true;
      this.radioButtonCreditSms.CheckedChanged += new System.EventHandler(this.radioButtonCreditSms_CheckedChanged);
      // radioButtonCreditRing
      this.radioButtonCreditRing.AutoSize = true;
      this.radioButtonCreditRing.Location = new System.Drawing.Point(162, 30);
      this.radioButtonCreditRing.Name = "radioButtonCreditRing";
      this.radioButtonCreditRing.Size = new System.Drawing.Size(82, 17);
      this.radioButtonCreditRing.TabIndex = 165;
      this.radioButtonCreditRing.TabStop = true;
      this.radioButtonCreditRing.Text = "Call Number";
      this.radioButtonCreditRing.UseVisualStyleBackColor = true;
      this.radioButtonCreditRing.CheckedChanged += new System.EventHandler(this.radioButtonCreditRing_CheckedChanged);
      // radioButtonCreditDisabled
      this.radioButtonCreditDisabled.AutoSize = true;
      this.radioButtonCreditDisabled.Location = new System.Drawing.Point(40, 30);
      this.radioButtonCreditDisabled.Name = "radioButtonCreditDisabled";
      this.radioButtonCreditDisabled.Size = new System.Drawing.Size(60, 17);
      this.radioButtonCreditDisabled.TabIndex = 164;
      this.radioButtonCreditDisabled.TabStop = true;
      this.radioButtonCreditDisabled.Text = "Disable";
      this.radioButtonCreditDisabled.UseVisualStyleBackColor = true;
      this.radioButtonCreditDisabled.CheckedChanged += new System.EventHandler(this.radioButtonCreditDisabled_CheckedChanged);
      // textBoxCreditRequestNumber
      this.textBoxCreditRequestNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxCreditRequestNumber.Location = new System.Drawing.Point(289, 63);
      this.textBoxCreditRequestNumber.MaxLength = 19;
      this.textBoxCreditRequestNumber.Name = "textBoxCreditRequestNumber";
      this.textBoxCreditRequestNumber.Size = new System.Drawing.Size(159, 20);
      this.textBoxCreditRequestNumber.TabIndex = 160;
      // textBoxCreditRequestMessage
      this.textBoxCreditRequestMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxCreditRequestMessage.Location = new System.Drawing.Point(289, 89);
      this.textBoxCreditRequestMessage.MaxLength = 19;
      this.textBoxCreditRequestMessage.Name = "textBoxCreditRequestMessage";
      this.textBoxCreditRequestMessage.Size = new System.Drawing.Size(159, 20);
      this.textBoxCreditRequestMessage.TabIndex = 163;
      // labelCreditRequestNumber
      this.labelCreditRequestNumber.AutoSize = true;
      this.labelCreditRequestNumber.Location = new System.Drawing.Point(12, 66);
      this.labelCreditRequestNumber.Name = "labelCreditRequestNumber";
      this.labelCreditRequestNumber.Size = new System.Drawing.Size(121, 13);
      this.labelCreditRequestNumber.TabIndex = 159;
      this.labelCreditRequestNumber.Text = "Request Phone Number";
      // labelCreditRequestBox
      this.labelCreditRequestBox.AutoSize = true;
      this.labelCreditRequestBox.Location = new System.Drawing.Point(12, 92);
      this.labelCreditRequestBox.Name = "labelCreditRequestBox";
      this.labelCreditRequestBox.Size = new System.Drawing.Size(76, 13);
      this.labelCreditRequestBox.TabIndex = 162;
      this.labelCreditRequestBox.Text = "SMS Message";
      // tabPageGPRS
      this.tabPageGPRS.Controls.Add(this.checkBoxAPNAutoEnable);
      this.tabPageGPRS.Controls.Add(this.checkBoxEnableGPRS);
      this.tabPageGPRS.Controls.Add(this.groupBoxAPN);
      this.tabPageGPRS.Location = new System.Drawing.Point(4, 25);
      this.tabPageGPRS.Name = "tabPageGPRS";
      this.tabPageGPRS.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageGPRS.Size = new System.Drawing.Size(482, 308);
      this.tabPageGPRS.TabIndex = 2;
      this.tabPageGPRS.Text = "APN";
      this.tabPageGPRS.UseVisualStyleBackColor = true;
      // checkBoxAPNAutoEnable
      this.checkBoxAPNAutoEnable.AutoSize = true;
      this.checkBoxAPNAutoEnable.Location = new System.Drawing.Point(356, 12);
      this.checkBoxAPNAutoEnable.Name = "checkBoxAPNAutoEnable";
      this.checkBoxAPNAutoEnable.Size = new System.Drawing.Size(109, 17);
      this.checkBoxAPNAutoEnable.TabIndex = 188;
      this.checkBoxAPNAutoEnable.Text = "Enable Auto APN";
      this.checkBoxAPNAutoEnable.UseVisualStyleBackColor = true;
      // checkBoxEnableGPRS
      this.checkBoxEnableGPRS.AutoSize = true;
      this.checkBoxEnableGPRS.Location = new System.Drawing.Point(12, 12);
      this.checkBoxEnableGPRS.Name = "checkBoxEnableGPRS";
      this.checkBoxEnableGPRS.Size = new System.Drawing.Size(137, 17);
      this.checkBoxEnableGPRS.TabIndex = 157;
      this.checkBoxEnableGPRS.Text = "Enable Internet Service";
      this.checkBoxEnableGPRS.UseVisualStyleBackColor = true;
      this.checkBoxEnableGPRS.CheckedChanged += new System.EventHandler(this.checkBoxEnableGPRS_CheckedChanged);
      // groupBoxAPN
      this.groupBoxAPN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.groupBoxAPN.Controls.Add(this.radioButtonAPN_CHAP);
      this.groupBoxAPN.Controls.Add(this.radioButtonAPN_PAP);
      this.groupBoxAPN.Controls.Add(this.checkBoxAPNAuthEnable);
      this.groupBoxAPN.Controls.Add(this.textBoxAPNPassword);
      this.groupBoxAPN.Controls.Add(this.labelAPNPassword);
      this.groupBoxAPN.Controls.Add(this.textBoxAPNUserName);
      this.groupBoxAPN.Controls.Add(this.labelAPNUserName);
      this.groupBoxAPN.Controls.Add(this.textBoxAPN);
      this.groupBoxAPN.Controls.Add(this.labelAPN);
      this.groupBoxAPN.Enabled = false;
      this.groupBoxAPN.Location = new System.Drawing.Point(6, 40);
      this.groupBoxAPN.Name = "groupBoxAPN";
      this.groupBoxAPN.Size = new System.Drawing.Size(470, 265);
      this.groupBoxAPN.TabIndex = 156;
      this.groupBoxAPN.TabStop = false;
      this.groupBoxAPN.Text = "Internet Access Point Name";
      // radioButtonAPN_CHAP
      this.radioButtonAPN_CHAP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.radioButtonAPN_CHAP.AutoSize = true;
      this.radioButtonAPN_CHAP.Enabled = false;
      this.radioButtonAPN_CHAP.Location = new System.Drawing.Point(394, 64);
      this.radioButtonAPN_CHAP.Name = "radioButtonAPN_CHAP";
      this.radioButtonAPN_CHAP.Size = new System.Drawing.Size(54, 17);
      this.radioButtonAPN_CHAP.TabIndex = 186;
      this.radioButtonAPN_CHAP.Text = "CHAP";
      this.radioButtonAPN_CHAP.UseVisualStyleBackColor = true;
      // radioButtonAPN_PAP
      this.radioButtonAPN_PAP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.radioButtonAPN_PAP.AutoSize = true;
      this.radioButtonAPN_PAP.Checked = true;
      this.radioButtonAPN_PAP.Enabled = false;
      this.radioButtonAPN_PAP.Location = new System.Drawing.Point(338, 64);
      this.radioButtonAPN_PAP.Name = "radioButtonAPN_PAP";
      this.radioButtonAPN_PAP.Size = new System.Drawing.Size(46, 17);
      this.radioButtonAPN_PAP.TabIndex = 185;
      this.radioButtonAPN_PAP.TabStop = true;
      this.radioButtonAPN_PAP.Text = "PAP";
      this.radioButtonAPN_PAP.UseVisualStyleBackColor = true;
      // checkBoxAPNAuthEnable
      this.checkBoxAPNAuthEnable.AutoSize = true;
      this.checkBoxAPNAuthEnable.Location = new System.Drawing.Point(21, 65);
      this.checkBoxAPNAuthEnable.Name = "checkBoxAPNAuthEnable";
      this.checkBoxAPNAuthEnable.Size = new System.Drawing.Size(140, 17);
      this.checkBoxAPNAuthEnable.TabIndex = 158;
      this.checkBoxAPNAuthEnable.Text = "Authentication Required";
      this.checkBoxAPNAuthEnable.UseVisualStyleBackColor = true;
      this.checkBoxAPNAuthEnable.CheckedChanged += new System.EventHandler(this.checkBoxAPNAuthEnable_CheckedChanged);
      // textBoxAPNPassword
      this.textBoxAPNPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxAPNPassword.Enabled = false;
      this.textBoxAPNPassword.Location = new System.Drawing.Point(167, 123);
      this.textBoxAPNPassword.MaxLength = 47;
      this.textBoxAPNPassword.Name = "textBoxAPNPassword";
      this.textBoxAPNPassword.Size = new System.Drawing.Size(281, 20);
      this.textBoxAPNPassword.TabIndex = 150;
      // labelAPNPassword
      this.labelAPNPassword.AutoSize = true;
      this.labelAPNPassword.Enabled = false;
      this.labelAPNPassword.Location = new System.Drawing.Point(12, 126);
      this.labelAPNPassword.Name = "labelAPNPassword";
      this.labelAPNPassword.Size = new System.Drawing.Size(53, 13);
      this.labelAPNPassword.TabIndex = 149;
      this.labelAPNPassword.Text = "Password";
      // textBoxAPNUserName
      this.textBoxAPNUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxAPNUserName.Enabled = false;
      this.textBoxAPNUserName.Location = new System.Drawing.Point(167, 97);
      this.textBoxAPNUserName.MaxLength = 47;
      this.textBoxAPNUserName.Name = "textBoxAPNUserName";
      this.textBoxAPNUserName.Size = new System.Drawing.Size(281, 20);
      this.textBoxAPNUserName.TabIndex = 148;
      // labelAPNUserName
      this.labelAPNUserName.AutoSize = true;
      this.labelAPNUserName.Enabled = false;
      this.labelAPNUserName.Location = new System.Drawing.Point(12, 100);
      this.labelAPNUserName.Name = "labelAPNUserName";
      this.labelAPNUserName.Size = new System.Drawing.Size(60, 13);
      this.labelAPNUserName.TabIndex = 147;
      this.labelAPNUserName.Text = "User Name";
      // textBoxAPN
      this.textBoxAPN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxAPN.Location = new System.Drawing.Point(167, 27);
      this.textBoxAPN.MaxLength = 47;
      this.textBoxAPN.Name = "textBoxAPN";
      this.textBoxAPN.Size = new System.Drawing.Size(281, 20);
      this.textBoxAPN.TabIndex = 144;
      // labelAPN
      this.labelAPN.AutoSize = true;
      this.labelAPN.Location = new System.Drawing.Point(12, 30);
      this.labelAPN.Name = "labelAPN";
      this.labelAPN.Size = new System.Drawing.Size(29, 13);
      this.labelAPN.TabIndex = 141;
      this.labelAPN.Text = "APN";
      // tabPagePPP
      this.tabPagePPP.Controls.Add(this.checkBoxPPP);
      this.tabPagePPP.Controls.Add(this.groupBoxPPP);
      this.tabPagePPP.Location = new System.Drawing.Point(4, 25);
      this.tabPagePPP.Name = "tabPagePPP";
      this.tabPagePPP.Size = new System.Drawing.Size(482, 308);
      this.tabPagePPP.TabIndex = 5;
      this.tabPagePPP.Text = "PPP";
      this.tabPagePPP.UseVisualStyleBackColor = true;
      // checkBoxPPP
      this.checkBoxPPP.AutoSize = true;
      this.checkBoxPPP.Enabled = false;
      this.checkBoxPPP.Location = new System.Drawing.Point(12, 12);
      this.checkBoxPPP.Name = "checkBoxPPP";
      this.checkBoxPPP.Size = new System.Drawing.Size(83, 17);
      this.checkBoxPPP.TabIndex = 161;
      this.checkBoxPPP.Text = "Enable PPP";
      this.checkBoxPPP.UseVisualStyleBackColor = true;
      this.checkBoxPPP.CheckedChanged += new System.EventHandler(this.checkBoxPPP_CheckedChanged);
      // groupBoxPPP
      this.groupBoxPPP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxPPP.Controls.Add(this.checkBoxPPPAuthEnable);
      this.groupBoxPPP.Controls.Add(this.radioButtonPPP_CHAP);
      this.groupBoxPPP.Controls.Add(this.radioButtonPPP_PAP);
      this.groupBoxPPP.Controls.Add(this.textBoxPPPPassword);
      this.groupBoxPPP.Controls.Add(this.labelPPPPassword);
      this.groupBoxPPP.Controls.Add(this.textBoxPPPUserName);
      this.groupBoxPPP.Controls.Add(this.labelPPPUserName);
      this.groupBoxPPP.Enabled = false;
      this.groupBoxPPP.Location = new System.Drawing.Point(6, 40);
      this.groupBoxPPP.Name = "groupBoxPPP";
      this.groupBoxPPP.Size = new System.Drawing.Size(470, 265);
      this.groupBoxPPP.TabIndex = 157;
      this.groupBoxPPP.TabStop = false;
      this.groupBoxPPP.Text = "PPP Point-to-Point Protocol";
      // checkBoxPPPAuthEnable
      this.checkBoxPPPAuthEnable.AutoSize = true;
      this.checkBoxPPPAuthEnable.Enabled = false;
      this.checkBoxPPPAuthEnable.Location = new System.Drawing.Point(15, 28);
      this.checkBoxPPPAuthEnable.Name = "checkBoxPPPAuthEnable";
      this.checkBoxPPPAuthEnable.Size = new System.Drawing.Size(164, 17);
      this.checkBoxPPPAuthEnable.TabIndex = 191;
      this.checkBoxPPPAuthEnable.Text = "PPP Authentication Required";
      this.checkBoxPPPAuthEnable.UseVisualStyleBackColor = true;
      this.checkBoxPPPAuthEnable.CheckedChanged += new System.EventHandler(this.checkBoxPPPAuthEnable_CheckedChanged);
      // radioButtonPPP_CHAP
      this.radioButtonPPP_CHAP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.radioButtonPPP_CHAP.AutoSize = true;
      this.radioButtonPPP_CHAP.Enabled = false;
      this.radioButtonPPP_CHAP.Location = new System.Drawing.Point(394, 27);
      this.radioButtonPPP_CHAP.Name = "radioButtonPPP_CHAP";
      this.radioButtonPPP_CHAP.Size = new System.Drawing.Size(54, 17);
      this.radioButtonPPP_CHAP.TabIndex = 190;
      this.radioButtonPPP_CHAP.Text = "CHAP";
      this.radioButtonPPP_CHAP.UseVisualStyleBackColor = true;
      // radioButtonPPP_PAP
      this.radioButtonPPP_PAP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.radioButtonPPP_PAP.AutoSize = true;
      this.radioButtonPPP_PAP.Checked = true;
      this.radioButtonPPP_PAP.Enabled = false;
      this.radioButtonPPP_PAP.Location = new System.Drawing.Point(338, 27);
      this.radioButtonPPP_PAP.Name = "radioButtonPPP_PAP";
      this.radioButtonPPP_PAP.Size = new System.Drawing.Size(46, 17);
      this.radioButtonPPP_PAP.TabIndex = 189;
      this.radioButtonPPP_PAP.TabStop = true;
      this.radioButtonPPP_PAP.Text = "PAP";
      this.radioButtonPPP_PAP.UseVisualStyleBackColor = true;
      // textBoxPPPPassword
      this.textBoxPPPPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxPPPPassword.Enabled = false;
      this.textBoxPPPPassword.Location = new System.Drawing.Point(167, 90);
      this.textBoxPPPPassword.MaxLength = 47;
      this.textBoxPPPPassword.Name = "textBoxPPPPassword";
      this.textBoxPPPPassword.Size = new System.Drawing.Size(281, 20);
      this.textBoxPPPPassword.TabIndex = 188;
      // labelPPPPassword
      this.labelPPPPassword.AutoSize = true;
      this.labelPPPPassword.Enabled = false;
      this.labelPPPPassword.Location = new System.Drawing.Point(12, 93);
      this.labelPPPPassword.Name = "labelPPPPassword";
      this.labelPPPPassword.Size = new System.Drawing.Size(53, 13);
      this.labelPPPPassword.TabIndex = 187;
      this.labelPPPPassword.Text = "Password";
      // textBoxPPPUserName
      this.textBoxPPPUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxPPPUserName.Enabled = false;
      this.textBoxPPPUserName.Location = new System.Drawing.Point(167, 64);
      this.textBoxPPPUserName.MaxLength = 47;
      this.textBoxPPPUserName.Name = "textBoxPPPUserName";
      this.textBoxPPPUserName.Size = new System.Drawing.Size(281, 20);
      this.textBoxPPPUserName.TabIndex = 186;
      // labelPPPUserName
      this.labelPPPUserName.AutoSize = true;
      this.labelPPPUserName.Enabled = false;
      this.labelPPPUserName.Location = new System.Drawing.Point(12, 67);
      this.labelPPPUserName.Name = "labelPPPUserName";
      this.labelPPPUserName.Size = new System.Drawing.Size(60, 13);
      this.labelPPPUserName.TabIndex = 185;
      this.labelPPPUserName.Text = "User Name";
      // tabPageDDNS
      this.tabPageDDNS.Controls.Add(this.groupBoxDDNS);
      this.tabPageDDNS.Location = new System.Drawing.Point(4, 25);
      this.tabPageDDNS.Name = "tabPageDDNS";
      this.tabPageDDNS.Size = new System.Drawing.Size(482, 308);
      this.tabPageDDNS.TabIndex = 6;
      this.tabPageDDNS.Text = "PPP Dynamic DNS";
      this.tabPageDDNS.UseVisualStyleBackColor = true;
      // groupBoxDDNS
      this.groupBoxDDNS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxDDNS.Controls.Add(this.checkBoxDDnsOPC);
      this.groupBoxDDNS.Controls.Add(this.checkBoxDDns);
      this.groupBoxDDNS.Controls.Add(this.checkBoxDDnsAddressNotify);
      this.groupBoxDDNS.Controls.Add(this.textBoxDDnsHostname);
      this.groupBoxDDNS.Controls.Add(this.labelDDnsHostname);
      this.groupBoxDDNS.Controls.Add(this.comboBoxDDns);
      this.groupBoxDDNS.Controls.Add(this.textBoxDDnsQueryString);
      this.groupBoxDDNS.Controls.Add(this.labelDDnsQueryString);
      this.groupBoxDDNS.Controls.Add(this.checkBoxEnableDDnsSSL);
      this.groupBoxDDNS.Controls.Add(this.labelDDnsPort);
      this.groupBoxDDNS.Controls.Add(this.numericUpDownDDnsPort);
      this.groupBoxDDNS.Controls.Add(this.labelDDnsServerName);
      this.groupBoxDDNS.Controls.Add(this.textBoxDDnsServerName);
      this.groupBoxDDNS.Controls.Add(this.textBoxDDnsPassword);
      this.groupBoxDDNS.Controls.Add(this.labelDDnsPassword);
      this.groupBoxDDNS.Controls.Add(this.textBoxDDnsUsername);
      this.groupBoxDDNS.Controls.Add(this.labelDDnsUserName);
      this.groupBoxDDNS.Enabled = false;
      this.groupBoxDDNS.Location = new System.Drawing.Point(6, 12);
      this.groupBoxDDNS.Name = "groupBoxDDNS";
      this.groupBoxDDNS.Size = new System.Drawing.Size(470, 293);
      this.groupBoxDDNS.TabIndex = 0;
      this.groupBoxDDNS.TabStop = false;
      this.groupBoxDDNS.Text = "PPP Hostname Update";
      // checkBoxDDnsOPC
      this.checkBoxDDnsOPC.AutoSize = true;
      this.checkBoxDDnsOPC.Enabled = false;
      this.checkBoxDDnsOPC.Location = new System.Drawing.Point(12, 21);
      this.checkBoxDDnsOPC.Name = "checkBoxDDnsOPC";
      this.checkBoxDDnsOPC.Size = new System.Drawing.Size(155, 17);
      this.checkBoxDDnsOPC.TabIndex = 161;
      this.checkBoxDDnsOPC.Text = "Select Dratefen OPC Server";
      this.checkBoxDDnsOPC.UseVisualStyleBackColor = true;
      // checkBoxDDns
      this.checkBoxDDns.AutoSize = true;
      this.checkBoxDDns.Enabled = false;
      this.checkBoxDDns.Location = new System.Drawing.Point(12, 21);
      this.checkBoxDDns.Name = "checkBoxDDns";
      this.checkBoxDDns.Size = new System.Drawing.Size(90, 17);
      this.checkBoxDDns.TabIndex = 162;
      this.checkBoxDDns.Text = "Select Server";
      this.checkBoxDDns.UseVisualStyleBackColor = true;
      this.checkBoxDDns.CheckedChanged += new System.EventHandler(this.checkBoxDDns_CheckedChanged);
      // checkBoxDDnsAddressNotify
      this.checkBoxDDnsAddressNotify.AutoSize = true;
      this.checkBoxDDnsAddressNotify.Enabled = false;
      this.checkBoxDDnsAddressNotify.Location = new System.Drawing.Point(15, 107);
      this.checkBoxDDnsAddressNotify.Name = "checkBoxDDnsAddressNotify";
      this.checkBoxDDnsAddressNotify.Size = new System.Drawing.Size(168, 17);
      this.checkBoxDDnsAddressNotify.TabIndex = 160;
      this.checkBoxDDnsAddressNotify.Text = "Enable Diagnostic Notification";
      this.checkBoxDDnsAddressNotify.UseVisualStyleBackColor = true;
      // textBoxDDnsHostname
      this.textBoxDDnsHostname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxDDnsHostname.Enabled = false;
      this.textBoxDDnsHostname.Location = new System.Drawing.Point(167, 136);
      this.textBoxDDnsHostname.MaxLength = 47;
      this.textBoxDDnsHostname.Name = "textBoxDDnsHostname";
      this.textBoxDDnsHostname.Size = new System.Drawing.Size(281, 20);
      this.textBoxDDnsHostname.TabIndex = 215;
      // labelDDnsHostname
      this.labelDDnsHostname.AutoSize = true;
      this.labelDDnsHostname.Enabled = false;
      this.labelDDnsHostname.Location = new System.Drawing.Point(12, 139);
      this.labelDDnsHostname.Name = "labelDDnsHostname";
      this.labelDDnsHostname.Size = new System.Drawing.Size(60, 13);
      this.labelDDnsHostname.TabIndex = 214;
      this.labelDDnsHostname.Text = "Host Name";
      // comboBoxDDns
      this.comboBoxDDns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxDDns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxDDns.Enabled = false;
      this.comboBoxDDns.FormattingEnabled = true;
      this.comboBoxDDns.Location = new System.Drawing.Point(167, 19);
      this.comboBoxDDns.Name = "comboBoxDDns";
      this.comboBoxDDns.Size = new System.Drawing.Size(281, 21);
      this.comboBoxDDns.TabIndex = 213;
      this.comboBoxDDns.SelectedIndexChanged += new System.EventHandler(this.comboBoxDDns_SelectedIndexChanged);
      // textBoxDDnsQueryString
      this.textBoxDDnsQueryString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxDDnsQueryString.Enabled = false;
      this.textBoxDDnsQueryString.Location = new System.Drawing.Point(167, 72);
      this.textBoxDDnsQueryString.MaxLength = 47;
      this.textBoxDDnsQueryString.Name = "textBoxDDnsQueryString";
      this.textBoxDDnsQueryString.Size = new System.Drawing.Size(281, 20);
      this.textBoxDDnsQueryString.TabIndex = 212;
      // labelDDnsQueryString
      this.labelDDnsQueryString.AutoSize = true;
      this.labelDDnsQueryString.Enabled = false;
      this.labelDDnsQueryString.Location = new System.Drawing.Point(12, 75);
      this.labelDDnsQueryString.Name = "labelDDnsQueryString";
      this.labelDDnsQueryString.Size = new System.Drawing.Size(65, 13);
      this.labelDDnsQueryString.TabIndex = 211;
      this.labelDDnsQueryString.Text = "Query String";
      // checkBoxEnableDDnsSSL
      this.checkBoxEnableDDnsSSL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.checkBoxEnableDDnsSSL.AutoSize = true;
      this.checkBoxEnableDDnsSSL.Enabled = false;
      this.checkBoxEnableDDnsSSL.Location = new System.Drawing.Point(281, 49);
      this.checkBoxEnableDDnsSSL.Name = "checkBoxEnableDDnsSSL";
      this.checkBoxEnableDDnsSSL.Size = new System.Drawing.Size(71, 17);
      this.checkBoxEnableDDnsSSL.TabIndex = 210;
      this.checkBoxEnableDDnsSSL.Text = "SSL/TLS";
      this.checkBoxEnableDDnsSSL.UseVisualStyleBackColor = true;
      // labelDDnsPort
      this.labelDDnsPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelDDnsPort.AutoSize = true;
      this.labelDDnsPort.Enabled = false;
      this.labelDDnsPort.Location = new System.Drawing.Point(352, 50);
      this.labelDDnsPort.Name = "labelDDnsPort";
      this.labelDDnsPort.Size = new System.Drawing.Size(26, 13);
      this.labelDDnsPort.TabIndex = 209;
      this.labelDDnsPort.Text = "Port";
      // numericUpDownDDnsPort
      this.numericUpDownDDnsPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.numericUpDownDDnsPort.Enabled = false;
      this.numericUpDownDDnsPort.Location = new System.Drawing.Point(384, 48);
      this.numericUpDownDDnsPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.numericUpDownDDnsPort.Name = "numericUpDownDDnsPort";
      this.numericUpDownDDnsPort.Size = new System.Drawing.Size(64, 20);
      this.numericUpDownDDnsPort.TabIndex = 208;
      this.numericUpDownDDnsPort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
      // labelDDnsServerName
      this.labelDDnsServerName.AutoSize = true;
      this.labelDDnsServerName.Enabled = false;
      this.labelDDnsServerName.Location = new System.Drawing.Point(12, 50);
      this.labelDDnsServerName.Name = "labelDDnsServerName";
      this.labelDDnsServerName.Size = new System.Drawing.Size(109, 13);
      this.labelDDnsServerName.TabIndex = 206;
      this.labelDDnsServerName.Text = "Remote Server Name";
      // textBoxDDnsServerName
      this.textBoxDDnsServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxDDnsServerName.Enabled = false;
      this.textBoxDDnsServerName.Location = new System.Drawing.Point(167, 46);
      this.textBoxDDnsServerName.MaxLength = 47;
      this.textBoxDDnsServerName.Name = "textBoxDDnsServerName";
      this.textBoxDDnsServerName.Size = new System.Drawing.Size(108, 20);
      this.textBoxDDnsServerName.TabIndex = 207;
      // textBoxDDnsPassword
      this.textBoxDDnsPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxDDnsPassword.Enabled = false;
      this.textBoxDDnsPassword.Location = new System.Drawing.Point(167, 188);
      this.textBoxDDnsPassword.MaxLength = 47;
      this.textBoxDDnsPassword.Name = "textBoxDDnsPassword";
      this.textBoxDDnsPassword.Size = new System.Drawing.Size(281, 20);
      this.textBoxDDnsPassword.TabIndex = 205;
      // labelDDnsPassword
      this.labelDDnsPassword.AutoSize = true;
      this.labelDDnsPassword.Enabled = false;
      this.labelDDnsPassword.Location = new System.Drawing.Point(12, 191);
      this.labelDDnsPassword.Name = "labelDDnsPassword";
      this.labelDDnsPassword.Size = new System.Drawing.Size(53, 13);
      this.labelDDnsPassword.TabIndex = 204;
      this.labelDDnsPassword.Text = "Password";
      // textBoxDDnsUsername
      this.textBoxDDnsUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxDDnsUsername.Enabled = false;
      this.textBoxDDnsUsername.Location = new System.Drawing.Point(167, 162);
      this.textBoxDDnsUsername.MaxLength = 47;
      this.textBoxDDnsUsername.Name = "textBoxDDnsUsername";
      this.textBoxDDnsUsername.Size = new System.Drawing.Size(281, 20);
      this.textBoxDDnsUsername.TabIndex = 203;
      // labelDDnsUserName
      this.labelDDnsUserName.AutoSize = true;
      this.labelDDnsUserName.Enabled = false;
      this.labelDDnsUserName.Location = new System.Drawing.Point(12, 165);
      this.labelDDnsUserName.Name = "labelDDnsUserName";
      this.labelDDnsUserName.Size = new System.Drawing.Size(60, 13);
      this.labelDDnsUserName.TabIndex = 202;
      this.labelDDnsUserName.Text = "User Name";
      // tabPageGNSS
      this.tabPageGNSS.Controls.Add(this.checkBoxGnssTrackAlert);
      this.tabPageGNSS.Controls.Add(this.checkBoxGnssLock);
      this.tabPageGNSS.Controls.Add(this.checkBoxGnssSecureEnable);
      this.tabPageGNSS.Controls.Add(this.checkBoxEnableGNSS);
      this.tabPageGNSS.Controls.Add(this.groupBoxGNSS);
      this.tabPageGNSS.Location = new System.Drawing.Point(4, 25);
      this.tabPageGNSS.Name = "tabPageGNSS";
      this.tabPageGNSS.Size = new System.Drawing.Size(482, 308);
      this.tabPageGNSS.TabIndex = 7;
      this.tabPageGNSS.Text = "GNSS";
      this.tabPageGNSS.UseVisualStyleBackColor = true;
      // checkBoxGnssTrackAlert
      this.checkBoxGnssTrackAlert.AutoSize = true;
      this.checkBoxGnssTrackAlert.Enabled = false;
      this.checkBoxGnssTrackAlert.Location = new System.Drawing.Point(204, 17);
      this.checkBoxGnssTrackAlert.Name = "checkBoxGnssTrackAlert";
      this.checkBoxGnssTrackAlert.Size = new System.Drawing.Size(134, 17);
      this.checkBoxGnssTrackAlert.TabIndex = 193;
      this.checkBoxGnssTrackAlert.Text = "Start Tracking On Alert";
      this.checkBoxGnssTrackAlert.UseVisualStyleBackColor = true;
      this.checkBoxGnssTrackAlert.CheckedChanged += new System.EventHandler(this.checkBoxGnssTrackAlert_CheckedChanged);
      // checkBoxGnssLock
      this.checkBoxGnssLock.AutoSize = true;
      this.checkBoxGnssLock.Enabled = false;
      this.checkBoxGnssLock.Location = new System.Drawing.Point(340, 17);
      this.checkBoxGnssLock.Name = "checkBoxGnssLock";
      this.checkBoxGnssLock.Size = new System.Drawing.Size(136, 17);
      this.checkBoxGnssLock.TabIndex = 190;
      this.checkBoxGnssLock.Text = "Lock Geo-Fence Origin";
      this.checkBoxGnssLock.UseVisualStyleBackColor = true;
      this.checkBoxGnssLock.CheckedChanged += new System.EventHandler(this.checkBoxGnssLock_CheckedChanged);
      // checkBoxGnssSecureEnable
      this.checkBoxGnssSecureEnable.AutoSize = true;
      this.checkBoxGnssSecureEnable.Enabled = false;
      this.checkBoxGnssSecureEnable.Location = new System.Drawing.Point(110, 17);
      this.checkBoxGnssSecureEnable.Name = "checkBoxGnssSecureEnable";
      this.checkBoxGnssSecureEnable.Size = new System.Drawing.Size(88, 17);
      this.checkBoxGnssSecureEnable.TabIndex = 189;
      this.checkBoxGnssSecureEnable.Text = "Enable Alerts";
      this.checkBoxGnssSecureEnable.UseVisualStyleBackColor = true;
      this.checkBoxGnssSecureEnable.CheckedChanged += new System.EventHandler(this.checkBoxGnssSecureEnable_CheckedChanged);
      // checkBoxEnableGNSS
      this.checkBoxEnableGNSS.AutoSize = true;
      this.checkBoxEnableGNSS.Enabled = false;
      this.checkBoxEnableGNSS.Location = new System.Drawing.Point(20, 17);
      this.checkBoxEnableGNSS.Name = "checkBoxEnableGNSS";
      this.checkBoxEnableGNSS.Size = new System.Drawing.Size(84, 17);
      this.checkBoxEnableGNSS.TabIndex = 187;
      this.checkBoxEnableGNSS.Text = "Enable GPS";
      this.checkBoxEnableGNSS.UseVisualStyleBackColor = true;
      this.checkBoxEnableGNSS.CheckedChanged += new System.EventHandler(this.checkBoxEnableGNSS_CheckedChanged);
      // groupBoxGNSS
      this.groupBoxGNSS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxGNSS.Controls.Add(this.comboBoxGnssTrack);
      this.groupBoxGNSS.Controls.Add(this.checkBoxGnssAlertSpeed);
      this.groupBoxGNSS.Controls.Add(this.labelGnssTrack);
      this.groupBoxGNSS.Controls.Add(this.labelTrackTimeUnit);
      this.groupBoxGNSS.Controls.Add(this.labelUnitGnssRefreshTime);
      this.groupBoxGNSS.Controls.Add(this.numericUpDownGnssTrackDelay);
      this.groupBoxGNSS.Controls.Add(this.checkBoxGnssAlertRadius);
      this.groupBoxGNSS.Controls.Add(this.labelGnssTrackTime);
      this.groupBoxGNSS.Controls.Add(this.labelGnssAlertDelay);
      this.groupBoxGNSS.Controls.Add(this.numericUpDownGnssRefreshDelay);
      this.groupBoxGNSS.Controls.Add(this.labelGnssAlertDelayUnit);
      this.groupBoxGNSS.Controls.Add(this.labelGnssRefreshDelay);
      this.groupBoxGNSS.Controls.Add(this.numericUpDownGnssAlertDelay);
      this.groupBoxGNSS.Controls.Add(this.labelGnssAlertSpeedUnit);
      this.groupBoxGNSS.Controls.Add(this.numericUpDownGnssAlertRadius);
      this.groupBoxGNSS.Controls.Add(this.numericUpDownGnssAlertSpeed);
      this.groupBoxGNSS.Controls.Add(this.labelGnssAlertRadiusUnit);
      this.groupBoxGNSS.Enabled = false;
      this.groupBoxGNSS.Location = new System.Drawing.Point(6, 40);
      this.groupBoxGNSS.Name = "groupBoxGNSS";
      this.groupBoxGNSS.Size = new System.Drawing.Size(470, 265);
      this.groupBoxGNSS.TabIndex = 108;
      this.groupBoxGNSS.TabStop = false;
      this.groupBoxGNSS.Text = "GPS Options";
      // comboBoxGnssTrack
      this.comboBoxGnssTrack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxGnssTrack.FormattingEnabled = true;
      this.comboBoxGnssTrack.Location = new System.Drawing.Point(243, 135);
      this.comboBoxGnssTrack.Name = "comboBoxGnssTrack";
      this.comboBoxGnssTrack.Size = new System.Drawing.Size(121, 21);
      this.comboBoxGnssTrack.TabIndex = 192;
      this.comboBoxGnssTrack.SelectedIndexChanged += new System.EventHandler(this.comboBoxGnssTrack_SelectedIndexChanged);
      // checkBoxGnssAlertSpeed
      this.checkBoxGnssAlertSpeed.AutoSize = true;
      this.checkBoxGnssAlertSpeed.Location = new System.Drawing.Point(21, 81);
      this.checkBoxGnssAlertSpeed.Name = "checkBoxGnssAlertSpeed";
      this.checkBoxGnssAlertSpeed.Size = new System.Drawing.Size(107, 17);
      this.checkBoxGnssAlertSpeed.TabIndex = 191;
      this.checkBoxGnssAlertSpeed.Text = "Speed Threshold";
      this.checkBoxGnssAlertSpeed.UseVisualStyleBackColor = true;
      this.checkBoxGnssAlertSpeed.CheckedChanged += new System.EventHandler(this.checkBoxGnssAlertSpeed_CheckedChanged);
      // labelGnssTrack
      this.labelGnssTrack.AutoSize = true;
      this.labelGnssTrack.Location = new System.Drawing.Point(18, 138);
      this.labelGnssTrack.Name = "labelGnssTrack";
      this.labelGnssTrack.Size = new System.Drawing.Size(95, 13);
      this.labelGnssTrack.TabIndex = 191;
      this.labelGnssTrack.Text = "Tracking Message";
      // labelTrackTimeUnit
      this.labelTrackTimeUnit.AutoSize = true;
      this.labelTrackTimeUnit.Location = new System.Drawing.Point(334, 166);
      this.labelTrackTimeUnit.Name = "labelTrackTimeUnit";
      this.labelTrackTimeUnit.Size = new System.Drawing.Size(49, 13);
      this.labelTrackTimeUnit.TabIndex = 157;
      this.labelTrackTimeUnit.Text = "Seconds";
      // labelUnitGnssRefreshTime
      this.labelUnitGnssRefreshTime.AutoSize = true;
      this.labelUnitGnssRefreshTime.Location = new System.Drawing.Point(334, 24);
      this.labelUnitGnssRefreshTime.Name = "labelUnitGnssRefreshTime";
      this.labelUnitGnssRefreshTime.Size = new System.Drawing.Size(49, 13);
      this.labelUnitGnssRefreshTime.TabIndex = 155;
      this.labelUnitGnssRefreshTime.Text = "Seconds";
      // numericUpDownGnssTrackDelay
      this.numericUpDownGnssTrackDelay.DecimalPlaces = 1;
      this.numericUpDownGnssTrackDelay.Location = new System.Drawing.Point(243, 162);
      this.numericUpDownGnssTrackDelay.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.numericUpDownGnssTrackDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericUpDownGnssTrackDelay.Name = "numericUpDownGnssTrackDelay";
      this.numericUpDownGnssTrackDelay.Size = new System.Drawing.Size(85, 20);
      this.numericUpDownGnssTrackDelay.TabIndex = 156;
      this.numericUpDownGnssTrackDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownGnssTrackDelay.Value = new decimal(new int[] {
            300,
            0,
            0,
            65536});
      // checkBoxGnssAlertRadius
      this.checkBoxGnssAlertRadius.AutoSize = true;
      this.checkBoxGnssAlertRadius.Checked = true;
      this.checkBoxGnssAlertRadius.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxGnssAlertRadius.Location = new System.Drawing.Point(21, 55);
      this.checkBoxGnssAlertRadius.Name = "checkBoxGnssAlertRadius";
      this.checkBoxGnssAlertRadius.Size = new System.Drawing.Size(115, 17);
      this.checkBoxGnssAlertRadius.TabIndex = 190;
      this.checkBoxGnssAlertRadius.Text = "Geo-Fence Radius";
      this.checkBoxGnssAlertRadius.UseVisualStyleBackColor = true;
      this.checkBoxGnssAlertRadius.CheckedChanged += new System.EventHandler(this.checkBoxGnssAlertRadius_CheckedChanged);
      // labelGnssTrackTime
      this.labelGnssTrackTime.AutoSize = true;
      this.labelGnssTrackTime.Location = new System.Drawing.Point(18, 166);
      this.labelGnssTrackTime.Name = "labelGnssTrackTime";
      this.labelGnssTrackTime.Size = new System.Drawing.Size(91, 13);
      this.labelGnssTrackTime.TabIndex = 109;
      this.labelGnssTrackTime.Text = "Track Notify Time";
      // labelGnssAlertDelay
      this.labelGnssAlertDelay.AutoSize = true;
      this.labelGnssAlertDelay.Location = new System.Drawing.Point(18, 106);
      this.labelGnssAlertDelay.Name = "labelGnssAlertDelay";
      this.labelGnssAlertDelay.Size = new System.Drawing.Size(58, 13);
      this.labelGnssAlertDelay.TabIndex = 171;
      this.labelGnssAlertDelay.Text = "Alert Delay";
      // numericUpDownGnssRefreshDelay
      this.numericUpDownGnssRefreshDelay.DecimalPlaces = 1;
      this.numericUpDownGnssRefreshDelay.Location = new System.Drawing.Point(243, 20);
      this.numericUpDownGnssRefreshDelay.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.numericUpDownGnssRefreshDelay.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
      this.numericUpDownGnssRefreshDelay.Name = "numericUpDownGnssRefreshDelay";
      this.numericUpDownGnssRefreshDelay.Size = new System.Drawing.Size(85, 20);
      this.numericUpDownGnssRefreshDelay.TabIndex = 13;
      this.numericUpDownGnssRefreshDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownGnssRefreshDelay.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
      // labelGnssAlertDelayUnit
      this.labelGnssAlertDelayUnit.AutoSize = true;
      this.labelGnssAlertDelayUnit.Location = new System.Drawing.Point(337, 106);
      this.labelGnssAlertDelayUnit.Name = "labelGnssAlertDelayUnit";
      this.labelGnssAlertDelayUnit.Size = new System.Drawing.Size(49, 13);
      this.labelGnssAlertDelayUnit.TabIndex = 169;
      this.labelGnssAlertDelayUnit.Text = "Seconds";
      // labelGnssRefreshDelay
      this.labelGnssRefreshDelay.AutoSize = true;
      this.labelGnssRefreshDelay.Location = new System.Drawing.Point(18, 24);
      this.labelGnssRefreshDelay.Name = "labelGnssRefreshDelay";
      this.labelGnssRefreshDelay.Size = new System.Drawing.Size(70, 13);
      this.labelGnssRefreshDelay.TabIndex = 12;
      this.labelGnssRefreshDelay.Text = "Refresh Time";
      // numericUpDownGnssAlertDelay
      this.numericUpDownGnssAlertDelay.DecimalPlaces = 1;
      this.numericUpDownGnssAlertDelay.Location = new System.Drawing.Point(243, 104);
      this.numericUpDownGnssAlertDelay.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.numericUpDownGnssAlertDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericUpDownGnssAlertDelay.Name = "numericUpDownGnssAlertDelay";
      this.numericUpDownGnssAlertDelay.Size = new System.Drawing.Size(85, 20);
      this.numericUpDownGnssAlertDelay.TabIndex = 168;
      this.numericUpDownGnssAlertDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownGnssAlertDelay.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
      // labelGnssAlertSpeedUnit
      this.labelGnssAlertSpeedUnit.AutoSize = true;
      this.labelGnssAlertSpeedUnit.Enabled = false;
      this.labelGnssAlertSpeedUnit.Location = new System.Drawing.Point(334, 82);
      this.labelGnssAlertSpeedUnit.Name = "labelGnssAlertSpeedUnit";
      this.labelGnssAlertSpeedUnit.Size = new System.Drawing.Size(33, 13);
      this.labelGnssAlertSpeedUnit.TabIndex = 157;
      this.labelGnssAlertSpeedUnit.Text = "Km/h";
      // numericUpDownGnssAlertRadius
      this.numericUpDownGnssAlertRadius.DecimalPlaces = 1;
      this.numericUpDownGnssAlertRadius.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownGnssAlertRadius.Location = new System.Drawing.Point(243, 52);
      this.numericUpDownGnssAlertRadius.Maximum = new decimal(new int[] {
            40000,
            0,
            0,
            0});
      this.numericUpDownGnssAlertRadius.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownGnssAlertRadius.Name = "numericUpDownGnssAlertRadius";
      this.numericUpDownGnssAlertRadius.Size = new System.Drawing.Size(85, 20);
      this.numericUpDownGnssAlertRadius.TabIndex = 13;
      this.numericUpDownGnssAlertRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownGnssAlertRadius.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      // numericUpDownGnssAlertSpeed
      this.numericUpDownGnssAlertSpeed.DecimalPlaces = 1;
      this.numericUpDownGnssAlertSpeed.Enabled = false;
      this.numericUpDownGnssAlertSpeed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownGnssAlertSpeed.Location = new System.Drawing.Point(243, 78);
      this.numericUpDownGnssAlertSpeed.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.numericUpDownGnssAlertSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownGnssAlertSpeed.Name = "numericUpDownGnssAlertSpeed";
      this.numericUpDownGnssAlertSpeed.Size = new System.Drawing.Size(85, 20);
      this.numericUpDownGnssAlertSpeed.TabIndex = 156;
      this.numericUpDownGnssAlertSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownGnssAlertSpeed.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
      // labelGnssAlertRadiusUnit
      this.labelGnssAlertRadiusUnit.AutoSize = true;
      this.labelGnssAlertRadiusUnit.Location = new System.Drawing.Point(334, 56);
      this.labelGnssAlertRadiusUnit.Name = "labelGnssAlertRadiusUnit";
      this.labelGnssAlertRadiusUnit.Size = new System.Drawing.Size(22, 13);
      this.labelGnssAlertRadiusUnit.TabIndex = 155;
      this.labelGnssAlertRadiusUnit.Text = "Km";
      // tabPageNTP
      this.tabPageNTP.Controls.Add(this.groupBoxPING);
      this.tabPageNTP.Controls.Add(this.groupBoxModbus);
      this.tabPageNTP.Controls.Add(this.groupBoxRTC);
      this.tabPageNTP.Location = new System.Drawing.Point(4, 25);
      this.tabPageNTP.Name = "tabPageNTP";
      this.tabPageNTP.Size = new System.Drawing.Size(482, 308);
      this.tabPageNTP.TabIndex = 8;
      this.tabPageNTP.Text = "Services";
      this.tabPageNTP.UseVisualStyleBackColor = true;
      // groupBoxPING
      this.groupBoxPING.Controls.Add(this.checkBoxPingOnFail);
      this.groupBoxPING.Controls.Add(this.checkBoxPingClient);
      this.groupBoxPING.Controls.Add(this.textBoxPingAddress2);
      this.groupBoxPING.Controls.Add(this.labelPING2);
      this.groupBoxPING.Controls.Add(this.textBoxPingAddress1);
      this.groupBoxPING.Controls.Add(this.labelPING1);
      this.groupBoxPING.Enabled = false;
      this.groupBoxPING.Location = new System.Drawing.Point(3, 213);
      this.groupBoxPING.Name = "groupBoxPING";
      this.groupBoxPING.Size = new System.Drawing.Size(476, 92);
      this.groupBoxPING.TabIndex = 194;
      this.groupBoxPING.TabStop = false;
      this.groupBoxPING.Text = "PING Client";
      // checkBoxPingOnFail
      this.checkBoxPingOnFail.AutoSize = true;
      this.checkBoxPingOnFail.Enabled = false;
      this.checkBoxPingOnFail.Location = new System.Drawing.Point(20, 51);
      this.checkBoxPingOnFail.Name = "checkBoxPingOnFail";
      this.checkBoxPingOnFail.Size = new System.Drawing.Size(135, 17);
      this.checkBoxPingOnFail.TabIndex = 204;
      this.checkBoxPingOnFail.Text = "Check After Client Fails";
      this.checkBoxPingOnFail.UseVisualStyleBackColor = true;
      // checkBoxPingClient
      this.checkBoxPingClient.AutoSize = true;
      this.checkBoxPingClient.Enabled = false;
      this.checkBoxPingClient.Location = new System.Drawing.Point(20, 28);
      this.checkBoxPingClient.Name = "checkBoxPingClient";
      this.checkBoxPingClient.Size = new System.Drawing.Size(163, 17);
      this.checkBoxPingClient.TabIndex = 203;
      this.checkBoxPingClient.Text = "Enable Periodic PING Check";
      this.checkBoxPingClient.UseVisualStyleBackColor = true;
      this.checkBoxPingClient.CheckedChanged += new System.EventHandler(this.checkBoxPingClient_CheckedChanged);
      // textBoxPingAddress2
      this.textBoxPingAddress2.Enabled = false;
      this.textBoxPingAddress2.Location = new System.Drawing.Point(312, 45);
      this.textBoxPingAddress2.Name = "textBoxPingAddress2";
      this.textBoxPingAddress2.Size = new System.Drawing.Size(100, 20);
      this.textBoxPingAddress2.TabIndex = 202;
      this.textBoxPingAddress2.Text = "0.0.0.0";
      // labelPING2
      this.labelPING2.AutoSize = true;
      this.labelPING2.Enabled = false;
      this.labelPING2.Location = new System.Drawing.Point(212, 48);
      this.labelPING2.Name = "labelPING2";
      this.labelPING2.Size = new System.Drawing.Size(93, 13);
      this.labelPING2.TabIndex = 200;
      this.labelPING2.Text = "PING2 IP Address";
      // textBoxPingAddress1
      this.textBoxPingAddress1.Enabled = false;
      this.textBoxPingAddress1.Location = new System.Drawing.Point(312, 19);
      this.textBoxPingAddress1.Name = "textBoxPingAddress1";
      this.textBoxPingAddress1.Size = new System.Drawing.Size(100, 20);
      this.textBoxPingAddress1.TabIndex = 201;
      this.textBoxPingAddress1.Text = "0.0.0.0";
      // labelPING1
      this.labelPING1.AutoSize = true;
      this.labelPING1.Enabled = false;
      this.labelPING1.Location = new System.Drawing.Point(212, 22);
      this.labelPING1.Name = "labelPING1";
      this.labelPING1.Size = new System.Drawing.Size(93, 13);
      this.labelPING1.TabIndex = 199;
      this.labelPING1.Text = "PING1 IP Address";
      // groupBoxModbus
      this.groupBoxModbus.Controls.Add(this.labelModbusServerSessionTimeoutUnit);
      this.groupBoxModbus.Controls.Add(this.labelModbusServerSessionTimeout);
      this.groupBoxModbus.Controls.Add(this.numericUpDownModbusServerSessionTimeout);
      this.groupBoxModbus.Controls.Add(this.numericUpDownModbusServerPort);
      this.groupBoxModbus.Controls.Add(this.labelModbusServerPort);
      this.groupBoxModbus.Controls.Add(this.checkBoxModbusClient);
      this.groupBoxModbus.Controls.Add(this.checkBoxModbusServer);
      this.groupBoxModbus.Enabled = false;
      this.groupBoxModbus.Location = new System.Drawing.Point(3, 88);
      this.groupBoxModbus.Name = "groupBoxModbus";
      this.groupBoxModbus.Size = new System.Drawing.Size(476, 119);
      this.groupBoxModbus.TabIndex = 186;
      this.groupBoxModbus.TabStop = false;
      this.groupBoxModbus.Text = "Modbus";
      // numericUpDownModbusServerPort
      this.numericUpDownModbusServerPort.Enabled = false;
      this.numericUpDownModbusServerPort.Location = new System.Drawing.Point(311, 25);
      this.numericUpDownModbusServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.numericUpDownModbusServerPort.Name = "numericUpDownModbusServerPort";
      this.numericUpDownModbusServerPort.Size = new System.Drawing.Size(99, 20);
      this.numericUpDownModbusServerPort.TabIndex = 198;
      this.numericUpDownModbusServerPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownModbusServerPort.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
      // labelModbusServerPort
      this.labelModbusServerPort.AutoSize = true;
      this.labelModbusServerPort.Enabled = false;
      this.labelModbusServerPort.Location = new System.Drawing.Point(257, 30);
      this.labelModbusServerPort.Name = "labelModbusServerPort";
      this.labelModbusServerPort.Size = new System.Drawing.Size(26, 13);
      this.labelModbusServerPort.TabIndex = 197;
      this.labelModbusServerPort.Text = "Port";
      // checkBoxModbusClient
      this.checkBoxModbusClient.AutoSize = true;
      this.checkBoxModbusClient.Enabled = false;
      this.checkBoxModbusClient.Location = new System.Drawing.Point(20, 85);
      this.checkBoxModbusClient.Name = "checkBoxModbusClient";
      this.checkBoxModbusClient.Size = new System.Drawing.Size(129, 17);
      this.checkBoxModbusClient.TabIndex = 196;
      this.checkBoxModbusClient.Text = "Enable Modbus Client";
      this.checkBoxModbusClient.UseVisualStyleBackColor = true;
      // checkBoxModbusServer
      this.checkBoxModbusServer.AutoSize = true;
      this.checkBoxModbusServer.Location = new System.Drawing.Point(20, 26);
      this.checkBoxModbusServer.Name = "checkBoxModbusServer";
      this.checkBoxModbusServer.Size = new System.Drawing.Size(134, 17);
      this.checkBoxModbusServer.TabIndex = 195;
      this.checkBoxModbusServer.Text = "Enable Modbus Server";
      this.checkBoxModbusServer.UseVisualStyleBackColor = true;
      this.checkBoxModbusServer.CheckedChanged += new System.EventHandler(this.checkBoxModbusServer_CheckedChanged);
      // groupBoxRTC
      this.groupBoxRTC.Controls.Add(this.textBoxNtpAddress2);
      this.groupBoxRTC.Controls.Add(this.checkBoxSync);
      this.groupBoxRTC.Controls.Add(this.labelNTP2);
      this.groupBoxRTC.Controls.Add(this.textBoxNtpAddress1);
      this.groupBoxRTC.Controls.Add(this.labelNTP1);
      this.groupBoxRTC.Location = new System.Drawing.Point(3, 3);
      this.groupBoxRTC.Name = "groupBoxRTC";
      this.groupBoxRTC.Size = new System.Drawing.Size(476, 79);
      this.groupBoxRTC.TabIndex = 185;
      this.groupBoxRTC.TabStop = false;
      this.groupBoxRTC.Text = "Synchronize RTC Clock";
      // textBoxNtpAddress2
      this.textBoxNtpAddress2.Enabled = false;
      this.textBoxNtpAddress2.Location = new System.Drawing.Point(312, 45);
      this.textBoxNtpAddress2.Name = "textBoxNtpAddress2";
      this.textBoxNtpAddress2.Size = new System.Drawing.Size(100, 20);
      this.textBoxNtpAddress2.TabIndex = 173;
      this.textBoxNtpAddress2.Text = "193.204.114.233";
      // checkBoxSync
      this.checkBoxSync.AutoSize = true;
      this.checkBoxSync.Enabled = false;
      this.checkBoxSync.Location = new System.Drawing.Point(20, 32);
      this.checkBoxSync.Name = "checkBoxSync";
      this.checkBoxSync.Size = new System.Drawing.Size(111, 17);
      this.checkBoxSync.TabIndex = 159;
      this.checkBoxSync.Text = "Enable RTC Sync";
      this.checkBoxSync.UseVisualStyleBackColor = true;
      this.checkBoxSync.CheckedChanged += new System.EventHandler(this.checkBoxSync_CheckedChanged);
      // labelNTP2
      this.labelNTP2.AutoSize = true;
      this.labelNTP2.Enabled = false;
      this.labelNTP2.Location = new System.Drawing.Point(217, 48);
      this.labelNTP2.Name = "labelNTP2";
      this.labelNTP2.Size = new System.Drawing.Size(89, 13);
      this.labelNTP2.TabIndex = 169;
      this.labelNTP2.Text = "NTP2 IP Address";
      // textBoxNtpAddress1
      this.textBoxNtpAddress1.Enabled = false;
      this.textBoxNtpAddress1.Location = new System.Drawing.Point(312, 19);
      this.textBoxNtpAddress1.Name = "textBoxNtpAddress1";
      this.textBoxNtpAddress1.Size = new System.Drawing.Size(100, 20);
      this.textBoxNtpAddress1.TabIndex = 172;
      this.textBoxNtpAddress1.Text = "193.204.114.232";
      // labelNTP1
      this.labelNTP1.AutoSize = true;
      this.labelNTP1.Enabled = false;
      this.labelNTP1.Location = new System.Drawing.Point(217, 22);
      this.labelNTP1.Name = "labelNTP1";
      this.labelNTP1.Size = new System.Drawing.Size(89, 13);
      this.labelNTP1.TabIndex = 168;
      this.labelNTP1.Text = "NTP1 IP Address";
      // tabPageAdvanced
      this.tabPageAdvanced.Controls.Add(this.groupBoxScanMode);
      this.tabPageAdvanced.Controls.Add(this.groupBoxInfo);
      this.tabPageAdvanced.Controls.Add(this.groupBoxSecurity);
      this.tabPageAdvanced.Controls.Add(this.groupBoxCounters);
      this.tabPageAdvanced.Location = new System.Drawing.Point(4, 25);
      this.tabPageAdvanced.Name = "tabPageAdvanced";
      this.tabPageAdvanced.Size = new System.Drawing.Size(482, 308);
      this.tabPageAdvanced.TabIndex = 4;
      this.tabPageAdvanced.Text = "Advanced";
      this.tabPageAdvanced.UseVisualStyleBackColor = true;
      // groupBoxScanMode
      this.groupBoxScanMode.Controls.Add(this.comboBoxScanMode);
      this.groupBoxScanMode.Controls.Add(this.radioButtonScanModeSelect);
      this.groupBoxScanMode.Controls.Add(this.radioButtonScanMode3G);
      this.groupBoxScanMode.Controls.Add(this.radioButtonScanMode4G);
      this.groupBoxScanMode.Controls.Add(this.radioButtonScanMode2G);
      this.groupBoxScanMode.Controls.Add(this.radioButtonScanModeAuto);
      this.groupBoxScanMode.Enabled = false;
      this.groupBoxScanMode.Location = new System.Drawing.Point(6, 182);
      this.groupBoxScanMode.Name = "groupBoxScanMode";
      this.groupBoxScanMode.Size = new System.Drawing.Size(470, 56);
      this.groupBoxScanMode.TabIndex = 161;
      this.groupBoxScanMode.TabStop = false;
      this.groupBoxScanMode.Text = "Scan Mode";
      // comboBoxScanMode
      this.comboBoxScanMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxScanMode.FormattingEnabled = true;
      this.comboBoxScanMode.Items.AddRange(new object[] {
            "AUTO",
            "GSM only",
            "WCDMA only",
            "LTE only",
            "TD-SCDMA only",
            "UMTS only",
            "CDMA only",
            "HDR only",
            "CDMA and HDR only"});
      this.comboBoxScanMode.Location = new System.Drawing.Point(269, 18);
      this.comboBoxScanMode.Name = "comboBoxScanMode";
      this.comboBoxScanMode.Size = new System.Drawing.Size(195, 21);
      this.comboBoxScanMode.TabIndex = 191;
      // radioButtonScanModeSelect
      this.radioButtonScanModeSelect.AutoSize = true;
      this.radioButtonScanModeSelect.Location = new System.Drawing.Point(208, 18);
      this.radioButtonScanModeSelect.Name = "radioButtonScanModeSelect";
      this.radioButtonScanModeSelect.Size = new System.Drawing.Size(55, 17);
      this.radioButtonScanModeSelect.TabIndex = 190;
      this.radioButtonScanModeSelect.Text = "Select";
      this.radioButtonScanModeSelect.UseVisualStyleBackColor = true;
      this.radioButtonScanModeSelect.CheckedChanged += new System.EventHandler(this.radioButtonScanMode_CheckedChanged);
      // radioButtonScanMode3G
      this.radioButtonScanMode3G.AutoSize = true;
      this.radioButtonScanMode3G.Location = new System.Drawing.Point(118, 19);
      this.radioButtonScanMode3G.Name = "radioButtonScanMode3G";
      this.radioButtonScanMode3G.Size = new System.Drawing.Size(39, 17);
      this.radioButtonScanMode3G.TabIndex = 189;
      this.radioButtonScanMode3G.Text = "3G";
      this.radioButtonScanMode3G.UseVisualStyleBackColor = true;
      this.radioButtonScanMode3G.CheckedChanged += new System.EventHandler(this.radioButtonScanMode_CheckedChanged);
      // radioButtonScanMode4G
      this.radioButtonScanMode4G.AutoSize = true;
      this.radioButtonScanMode4G.Location = new System.Drawing.Point(163, 19);
      this.radioButtonScanMode4G.Name = "radioButtonScanMode4G";
      this.radioButtonScanMode4G.Size = new System.Drawing.Size(39, 17);
      this.radioButtonScanMode4G.TabIndex = 188;
      this.radioButtonScanMode4G.Text = "4G";
      this.radioButtonScanMode4G.UseVisualStyleBackColor = true;
      this.radioButtonScanMode4G.CheckedChanged += new System.EventHandler(this.radioButtonScanMode_CheckedChanged);
      // radioButtonScanMode2G
      this.radioButtonScanMode2G.AutoSize = true;
      this.radioButtonScanMode2G.Location = new System.Drawing.Point(73, 19);
      this.radioButtonScanMode2G.Name = "radioButtonScanMode2G";
      this.radioButtonScanMode2G.Size = new System.Drawing.Size(39, 17);
      this.radioButtonScanMode2G.TabIndex = 187;
      this.radioButtonScanMode2G.Text = "2G";
      this.radioButtonScanMode2G.UseVisualStyleBackColor = true;
      this.radioButtonScanMode2G.CheckedChanged += new System.EventHandler(this.radioButtonScanMode_CheckedChanged);
      // radioButtonScanModeAuto
      this.radioButtonScanModeAuto.AutoSize = true;
      this.radioButtonScanModeAuto.Location = new System.Drawing.Point(20, 19);
      this.radioButtonScanModeAuto.Name = "radioButtonScanModeAuto";
      this.radioButtonScanModeAuto.Size = new System.Drawing.Size(47, 17);
      this.radioButtonScanModeAuto.TabIndex = 186;
      this.radioButtonScanModeAuto.Text = "Auto";
      this.radioButtonScanModeAuto.UseVisualStyleBackColor = true;
      this.radioButtonScanModeAuto.CheckedChanged += new System.EventHandler(this.radioButtonScanMode_CheckedChanged);
      // groupBoxInfo
      this.groupBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.groupBoxInfo.Controls.Add(this.checkBoxReadICCID);
      this.groupBoxInfo.Location = new System.Drawing.Point(6, 244);
      this.groupBoxInfo.Name = "groupBoxInfo";
      this.groupBoxInfo.Size = new System.Drawing.Size(470, 56);
      this.groupBoxInfo.TabIndex = 157;
      this.groupBoxInfo.TabStop = false;
      this.groupBoxInfo.Text = "Info";
      // checkBoxReadICCID
      this.checkBoxReadICCID.AutoSize = true;
      this.checkBoxReadICCID.Enabled = false;
      this.checkBoxReadICCID.Location = new System.Drawing.Point(21, 23);
      this.checkBoxReadICCID.Name = "checkBoxReadICCID";
      this.checkBoxReadICCID.Size = new System.Drawing.Size(83, 17);
      this.checkBoxReadICCID.TabIndex = 161;
      this.checkBoxReadICCID.Text = "Read ICCID";
      this.checkBoxReadICCID.UseVisualStyleBackColor = true;
      // groupBoxSecurity
      this.groupBoxSecurity.Controls.Add(this.checkBoxEnableJD);
      this.groupBoxSecurity.Location = new System.Drawing.Point(6, 120);
      this.groupBoxSecurity.Name = "groupBoxSecurity";
      this.groupBoxSecurity.Size = new System.Drawing.Size(470, 56);
      this.groupBoxSecurity.TabIndex = 156;
      this.groupBoxSecurity.TabStop = false;
      this.groupBoxSecurity.Text = "Security";
      // checkBoxEnableJD
      this.checkBoxEnableJD.AutoSize = true;
      this.checkBoxEnableJD.Location = new System.Drawing.Point(21, 23);
      this.checkBoxEnableJD.Name = "checkBoxEnableJD";
      this.checkBoxEnableJD.Size = new System.Drawing.Size(152, 17);
      this.checkBoxEnableJD.TabIndex = 160;
      this.checkBoxEnableJD.Text = "Enable Jamming Detection";
      this.checkBoxEnableJD.UseVisualStyleBackColor = true;
      // groupBoxCounters
      this.groupBoxCounters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxCounters.Controls.Add(this.checkBoxDataCounter);
      this.groupBoxCounters.Controls.Add(this.checkBoxSmsCounter);
      this.groupBoxCounters.Controls.Add(this.checkBoxCallCounter);
      this.groupBoxCounters.Controls.Add(this.labelCallCounterUnit);
      this.groupBoxCounters.Controls.Add(this.numericUpDownCallCounter);
      this.groupBoxCounters.Controls.Add(this.labelDataCounterUnit);
      this.groupBoxCounters.Controls.Add(this.labelSmsCounterUnit);
      this.groupBoxCounters.Controls.Add(this.numericUpDownDataCounter);
      this.groupBoxCounters.Controls.Add(this.numericUpDownSmsCounter);
      this.groupBoxCounters.Location = new System.Drawing.Point(6, 12);
      this.groupBoxCounters.Name = "groupBoxCounters";
      this.groupBoxCounters.Size = new System.Drawing.Size(470, 102);
      this.groupBoxCounters.TabIndex = 107;
      this.groupBoxCounters.TabStop = false;
      this.groupBoxCounters.Text = "Traffic Thresholds";
      // checkBoxDataCounter
      this.checkBoxDataCounter.AutoSize = true;
      this.checkBoxDataCounter.Enabled = false;
      this.checkBoxDataCounter.Location = new System.Drawing.Point(22, 73);
      this.checkBoxDataCounter.Name = "checkBoxDataCounter";
      this.checkBoxDataCounter.Size = new System.Drawing.Size(147, 17);
      this.checkBoxDataCounter.TabIndex = 167;
      this.checkBoxDataCounter.Text = "Enable Weekly Max Data";
      this.checkBoxDataCounter.UseVisualStyleBackColor = true;
      this.checkBoxDataCounter.CheckedChanged += new System.EventHandler(this.checkBoxDataCounter_CheckedChanged);
      // checkBoxSmsCounter
      this.checkBoxSmsCounter.AutoSize = true;
      this.checkBoxSmsCounter.Enabled = false;
      this.checkBoxSmsCounter.Location = new System.Drawing.Point(22, 47);
      this.checkBoxSmsCounter.Name = "checkBoxSmsCounter";
      this.checkBoxSmsCounter.Size = new System.Drawing.Size(184, 17);
      this.checkBoxSmsCounter.TabIndex = 166;
      this.checkBoxSmsCounter.Text = "Enable Weekly Max Sms Counter";
      this.checkBoxSmsCounter.UseVisualStyleBackColor = true;
      this.checkBoxSmsCounter.CheckedChanged += new System.EventHandler(this.checkBoxSmsCounter_CheckedChanged);
      // checkBoxCallCounter
      this.checkBoxCallCounter.AutoSize = true;
      this.checkBoxCallCounter.Enabled = false;
      this.checkBoxCallCounter.Location = new System.Drawing.Point(21, 21);
      this.checkBoxCallCounter.Name = "checkBoxCallCounter";
      this.checkBoxCallCounter.Size = new System.Drawing.Size(168, 17);
      this.checkBoxCallCounter.TabIndex = 165;
      this.checkBoxCallCounter.Text = "Enable Daily Max Call Counter";
      this.checkBoxCallCounter.UseVisualStyleBackColor = true;
      this.checkBoxCallCounter.CheckedChanged += new System.EventHandler(this.checkBoxCallCounter_CheckedChanged);
      // labelCallCounterUnit
      this.labelCallCounterUnit.AutoSize = true;
      this.labelCallCounterUnit.Enabled = false;
      this.labelCallCounterUnit.Location = new System.Drawing.Point(335, 24);
      this.labelCallCounterUnit.Name = "labelCallCounterUnit";
      this.labelCallCounterUnit.Size = new System.Drawing.Size(44, 13);
      this.labelCallCounterUnit.TabIndex = 159;
      this.labelCallCounterUnit.Text = "Number";
      // numericUpDownCallCounter
      this.numericUpDownCallCounter.Enabled = false;
      this.numericUpDownCallCounter.Location = new System.Drawing.Point(239, 20);
      this.numericUpDownCallCounter.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.numericUpDownCallCounter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownCallCounter.Name = "numericUpDownCallCounter";
      this.numericUpDownCallCounter.Size = new System.Drawing.Size(90, 20);
      this.numericUpDownCallCounter.TabIndex = 157;
      this.numericUpDownCallCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownCallCounter.Value = new decimal(new int[] {
            DEFAULT_MAX_CALLS,
            0,
            0,
            0});
      // labelDataCounterUnit
      this.labelDataCounterUnit.AutoSize = true;
      this.labelDataCounterUnit.Enabled = false;
      this.labelDataCounterUnit.Location = new System.Drawing.Point(336, 74);
      this.labelDataCounterUnit.Name = "labelDataCounterUnit";
      this.labelDataCounterUnit.Size = new System.Drawing.Size(40, 13);
      this.labelDataCounterUnit.TabIndex = 155;
      this.labelDataCounterUnit.Text = "KBytes";
      // labelSmsCounterUnit
      this.labelSmsCounterUnit.AutoSize = true;
      this.labelSmsCounterUnit.Enabled = false;
      this.labelSmsCounterUnit.Location = new System.Drawing.Point(335, 50);
      this.labelSmsCounterUnit.Name = "labelSmsCounterUnit";
      this.labelSmsCounterUnit.Size = new System.Drawing.Size(44, 13);
      this.labelSmsCounterUnit.TabIndex = 154;
      this.labelSmsCounterUnit.Text = "Number";
      // numericUpDownDataCounter
      this.numericUpDownDataCounter.Enabled = false;
      this.numericUpDownDataCounter.Location = new System.Drawing.Point(240, 72);
      this.numericUpDownDataCounter.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.numericUpDownDataCounter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownDataCounter.Name = "numericUpDownDataCounter";
      this.numericUpDownDataCounter.Size = new System.Drawing.Size(90, 20);
      this.numericUpDownDataCounter.TabIndex = 6;
      this.numericUpDownDataCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownDataCounter.Value = new decimal(new int[] {
            DEFAULT_MAX_DATA,
            0,
            0,
            0});
      // numericUpDownSmsCounter
      this.numericUpDownSmsCounter.Enabled = false;
      this.numericUpDownSmsCounter.Location = new System.Drawing.Point(239, 46);
      this.numericUpDownSmsCounter.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.numericUpDownSmsCounter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownSmsCounter.Name = "numericUpDownSmsCounter";
      this.numericUpDownSmsCounter.Size = new System.Drawing.Size(90, 20);
      this.numericUpDownSmsCounter.TabIndex = 6;
      this.numericUpDownSmsCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownSmsCounter.Value = new decimal(new int[] {
            DEFAULT_MAX_SMS,
            0,
            0,
            0});
      // textBoxLabel
      this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
      this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxLabel.Location = new System.Drawing.Point(13, 12);
      this.textBoxLabel.MaxLength = 7;
      this.textBoxLabel.Name = "textBoxLabel";
      this.textBoxLabel.ReadOnly = true;
      this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
      this.textBoxLabel.TabIndex = 147;
      this.textBoxLabel.Text = "GSM";
      // buttonShowHelp
      this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
      this.buttonShowHelp.Location = new System.Drawing.Point(12, 396);
      this.buttonShowHelp.Name = "buttonShowHelp";
      this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
      this.buttonShowHelp.TabIndex = 180;
      this.buttonShowHelp.UseVisualStyleBackColor = true;
      this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
      // checkBoxEnableGSM
      this.checkBoxEnableGSM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.checkBoxEnableGSM.AutoSize = true;
      this.checkBoxEnableGSM.Location = new System.Drawing.Point(436, 23);
      this.checkBoxEnableGSM.Name = "checkBoxEnableGSM";
      this.checkBoxEnableGSM.Size = new System.Drawing.Size(59, 17);
      this.checkBoxEnableGSM.TabIndex = 158;
      this.checkBoxEnableGSM.Text = "Enable";
      this.checkBoxEnableGSM.UseVisualStyleBackColor = true;
      this.checkBoxEnableGSM.CheckedChanged += new System.EventHandler(this.checkBoxEnableGSM_CheckedChanged);
      // errorProviderValidate
      this.errorProviderValidate.ContainerControl = this;
      // labelDescription
      this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelDescription.AutoSize = true;
      this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
      this.labelDescription.Location = new System.Drawing.Point(306, 24);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(124, 13);
      this.labelDescription.TabIndex = 186;
      this.labelDescription.Text = "Configure Mobile Module";
      // labelModbusServerSessionTimeoutUnit
      this.labelModbusServerSessionTimeoutUnit.AutoSize = true;
      this.labelModbusServerSessionTimeoutUnit.Enabled = false;
      this.labelModbusServerSessionTimeoutUnit.Location = new System.Drawing.Point(417, 53);
      this.labelModbusServerSessionTimeoutUnit.Name = "labelModbusServerSessionTimeoutUnit";
      this.labelModbusServerSessionTimeoutUnit.Size = new System.Drawing.Size(49, 13);
      this.labelModbusServerSessionTimeoutUnit.TabIndex = 256;
      this.labelModbusServerSessionTimeoutUnit.Text = "Seconds";
      // labelModbusServerSessionTimeout
      this.labelModbusServerSessionTimeout.AutoSize = true;
      this.labelModbusServerSessionTimeout.Enabled = false;
      this.labelModbusServerSessionTimeout.Location = new System.Drawing.Point(198, 53);
      this.labelModbusServerSessionTimeout.Name = "labelModbusServerSessionTimeout";
      this.labelModbusServerSessionTimeout.Size = new System.Drawing.Size(85, 13);
      this.labelModbusServerSessionTimeout.TabIndex = 255;
      this.labelModbusServerSessionTimeout.Text = "Session Timeout";
      // numericUpDownModbusServerSessionTimeout
      this.numericUpDownModbusServerSessionTimeout.DecimalPlaces = 1;
      this.numericUpDownModbusServerSessionTimeout.Enabled = false;
      this.numericUpDownModbusServerSessionTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownModbusServerSessionTimeout.Location = new System.Drawing.Point(311, 51);
      this.numericUpDownModbusServerSessionTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
      this.numericUpDownModbusServerSessionTimeout.Name = "numericUpDownModbusServerSessionTimeout";
      this.numericUpDownModbusServerSessionTimeout.Size = new System.Drawing.Size(100, 20);
      this.numericUpDownModbusServerSessionTimeout.TabIndex = 254;
      this.numericUpDownModbusServerSessionTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownModbusServerSessionTimeout.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
      // GsmDataForm
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(514, 431);
      this.Controls.Add(this.labelDescription);
      this.Controls.Add(this.checkBoxEnableGSM);
      this.Controls.Add(this.buttonShowHelp);
      this.Controls.Add(this.textBoxLabel);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonApply);
      this.Controls.Add(this.tabControlOptions);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "GsmDataForm";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GSMDataForm_FormClosed);
      this.tabControlOptions.ResumeLayout(false);
      this.tabPageGeneral.ResumeLayout(false);
      this.groupBoxPIN.ResumeLayout(false);
      this.groupBoxPIN.PerformLayout();
      this.groupBoxSimCard.ResumeLayout(false);
      this.groupBoxSimCard.PerformLayout();
      this.groupBoxSIMOperator.ResumeLayout(false);
      this.groupBoxSIMOperator.PerformLayout();
      this.tabPageSMS.ResumeLayout(false);
      this.groupBoxSMS.ResumeLayout(false);
      this.groupBoxSMS.PerformLayout();
      this.groupBoxCredit.ResumeLayout(false);
      this.groupBoxCredit.PerformLayout();
      this.tabPageGPRS.ResumeLayout(false);
      this.tabPageGPRS.PerformLayout();
      this.groupBoxAPN.ResumeLayout(false);
      this.groupBoxAPN.PerformLayout();
      this.tabPagePPP.ResumeLayout(false);
      this.tabPagePPP.PerformLayout();
      this.groupBoxPPP.ResumeLayout(false);
      this.groupBoxPPP.PerformLayout();
      this.tabPageDDNS.ResumeLayout(false);
      this.groupBoxDDNS.ResumeLayout(false);
      this.groupBoxDDNS.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDDnsPort)).EndInit();
      this.tabPageGNSS.ResumeLayout(false);
      this.tabPageGNSS.PerformLayout();
      this.groupBoxGNSS.ResumeLayout(false);
      this.groupBoxGNSS.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssTrackDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssRefreshDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssAlertDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssAlertRadius)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGnssAlertSpeed)).EndInit();
      this.tabPageNTP.ResumeLayout(false);
      this.groupBoxPING.ResumeLayout(false);
      this.groupBoxPING.PerformLayout();
      this.groupBoxModbus.ResumeLayout(false);
      this.groupBoxModbus.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerPort)).EndInit();
      this.groupBoxRTC.ResumeLayout(false);
      this.groupBoxRTC.PerformLayout();
      this.tabPageAdvanced.ResumeLayout(false);
      this.groupBoxScanMode.ResumeLayout(false);
      this.groupBoxScanMode.PerformLayout();
      this.groupBoxInfo.ResumeLayout(false);
      this.groupBoxInfo.PerformLayout();
      this.groupBoxSecurity.ResumeLayout(false);
      this.groupBoxSecurity.PerformLayout();
      this.groupBoxCounters.ResumeLayout(false);
      this.groupBoxCounters.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCallCounter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataCounter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmsCounter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerSessionTimeout)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }

}
