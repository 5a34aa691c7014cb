/*
 * Loads a project's cellular (GSM) settings into a tabbed editor and, on Apply, validates them and
 * writes them back. The constructor calls readData only when a document with AdminSettings is
 * supplied, so with no document the controls keep their designer defaults. readData reads the
 * document's Target OPTION_ flags to choose which controls are shown, enabled or filled. It also
 * builds an operator capability mask that filters the operator list. While readData fills the
 * country and operator combo boxes, it raises the _ignore flags and clears them at its end. Apply
 * goes through validateForm and writeData, then refreshes the outliner groups, graph node errors
 * and menu state.
 */
namespace Seal.Windows.Edit
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Seal;
    using Seal.Document;
    using Seal.Model;
    using Seal.Properties;
    using Seal.Workspace;
    using Seal.Workspace.ManagedDns;
    using Seal.Workspace.PhoneOperators;

    public partial class GsmDataForm : Form
    {
        /// <summary>
        /// Country id that readData picks for selection: the document's stored id, the last-used id
        /// from application settings, or 0. It is -1 until readData runs.
        /// </summary>
        private int _selectPhoneOperatorCountryId = -1;
        /// <summary>
        /// Operator id picked together with _selectPhoneOperatorCountryId and taken from the same
        /// source, so the two always describe one country/operator pair.
        /// </summary>
        private int _selectPhoneOperatorId = -1;
        private int _selectDDnsIdx = -1;
        private ProjectDocument _document;
        /// <summary>
        /// Capability bits that readData builds from the target: 0x1 for call, 0x2 for GPRS, 0x4
        /// for UMTS and 0x8 for LTE. It is passed to PopulateOperatorsComboBox; a target with only
        /// GPRS and LTE gives 0x2 | 0x8 = 0xA.
        /// </summary>
        private uint _operatorMask;
        /// <summary>
        /// Set to true by readData before it changes the country combo selection and reset to false
        /// at the end of readData.
        /// </summary>
        private bool _ignorePhoneOperatorCountryChange;
        /// <summary>
        /// Set and cleared together with _ignorePhoneOperatorCountryChange, around the point where
        /// readData selects the operator.
        /// </summary>
        private bool _ignorePhoneOperatorChange;
        private bool _ignoreDDnsChange;
        private bool _ignoreScanModeChange;
        private const int DEFAULT_MAX_CALLS = 100;
        private const int DEFAULT_MAX_SMS = 100;
        private const int DEFAULT_MAX_DATA = 1000;
        private const int SCAN_MODE_ZLTE_4G_INDEX = 3;
        private const int SCAN_MODE_ZLTE_3G_INDEX = 2;
        private const int SCAN_MODE_ZLTE_2G_INDEX = 1;
        private const int SCAN_MODE_ZUMTS_3G_INDEX = 2;
        private const int SCAN_MODE_ZUMTS_2G_INDEX = 1;
        private const int SCAN_MODE_AUTO_INDEX = 0;
        private IContainer components = null;
        private Button buttonCancel;
        private Button buttonApply;
        private TabControl tabControlOptions;
        private TabPage tabPageGeneral;
        private GroupBox groupBoxSIMOperator;
        private TextBox textBoxPINCode;
        private Label labelPhoneOperator;
        private ComboBox comboBoxCountryOperator;
        private Label labelSIMCountry;
        private ComboBox comboBoxCountry;
        private Label labelPINCode;
        private TabPage tabPageGPRS;
        private GroupBox groupBoxAPN;
        private TextBox textBoxAPNPassword;
        private Label labelAPNPassword;
        private TextBox textBoxAPNUserName;
        private Label labelAPNUserName;
        private TextBox textBoxAPN;
        private Label labelAPN;
        private TabPage tabPageSMS;
        private TextBox textBoxLabel;
        private Button buttonShowHelp;
        private CheckBox checkBoxEnableGPRS;
        private CheckBox checkBoxEnableGSM;
        private CheckBox checkBoxAPNAuthEnable;
        private ErrorProvider errorProviderValidate;
        private GroupBox groupBoxSimCard;
        private CheckBox checkBoxEnablePIN;
        private RadioButton radioButtonSimData;
        private RadioButton radioButtonSimVoice;
        private GroupBox groupBoxCredit;
        private RadioButton radioButtonCreditSms;
        private RadioButton radioButtonCreditRing;
        private TextBox textBoxCreditRequestNumber;
        private TextBox textBoxCreditRequestMessage;
        private Label labelCreditRequestNumber;
        private Label labelCreditRequestBox;
        private GroupBox groupBoxPIN;
        private GroupBox groupBoxSMS;
        private TextBox textBoxCSCA;
        private TextBox textBoxCountryPrefix;
        private System.Windows.Forms.Label label1;
        private CheckBox checkBoxSMSFoward;
        private CheckBox checkBoxCSCA;
        private RadioButton radioButtonCreditDisabled;
        private CheckBox checkBoxSync;
        private System.Windows.Forms.Label labelDescription;
        private TabPage tabPageAdvanced;
        private GroupBox groupBoxCounters;
        private CheckBox checkBoxCallCounter;
        private System.Windows.Forms.Label labelCallCounterUnit;
        private NumericUpDown numericUpDownCallCounter;
        private System.Windows.Forms.Label labelDataCounterUnit;
        private System.Windows.Forms.Label labelSmsCounterUnit;
        private NumericUpDown numericUpDownDataCounter;
        private NumericUpDown numericUpDownSmsCounter;
        private CheckBox checkBoxDataCounter;
        private CheckBox checkBoxSmsCounter;
        private GroupBox groupBoxSecurity;
        private CheckBox checkBoxEnableJD;
        private GroupBox groupBoxInfo;
        private CheckBox checkBoxDDnsAddressNotify;
        private CheckBox checkBoxReadICCID;
        private RadioButton radioButtonAPN_CHAP;
        private RadioButton radioButtonAPN_PAP;
        private TabPage tabPagePPP;
        private CheckBox checkBoxPPP;
        private GroupBox groupBoxPPP;
        private CheckBox checkBoxPPPAuthEnable;
        private RadioButton radioButtonPPP_CHAP;
        private RadioButton radioButtonPPP_PAP;
        private TextBox textBoxPPPPassword;
        private System.Windows.Forms.Label labelPPPPassword;
        private CheckBox checkBoxDDns;
        private TextBox textBoxPPPUserName;
        private System.Windows.Forms.Label labelPPPUserName;
        private CheckBox checkBoxDDnsOPC;
        private TabPage tabPageDDNS;
        private GroupBox groupBoxDDNS;
        private TextBox textBoxDDnsHostname;
        private System.Windows.Forms.Label labelDDnsHostname;
        private ComboBox comboBoxDDns;
        private TextBox textBoxDDnsQueryString;
        private System.Windows.Forms.Label labelDDnsQueryString;
        private CheckBox checkBoxEnableDDnsSSL;
        private System.Windows.Forms.Label labelDDnsPort;
        private NumericUpDown numericUpDownDDnsPort;
        private System.Windows.Forms.Label labelDDnsServerName;
        private TextBox textBoxDDnsServerName;
        private TextBox textBoxDDnsPassword;
        private System.Windows.Forms.Label labelDDnsPassword;
        private TextBox textBoxDDnsUsername;
        private System.Windows.Forms.Label labelDDnsUserName;
        private CheckBox checkBoxAPNAutoEnable;
        private TabPage tabPageGNSS;
        private GroupBox groupBoxGNSS;
        private CheckBox checkBoxGnssLock;
        private CheckBox checkBoxGnssSecureEnable;
        private System.Windows.Forms.Label labelUnitGnssRefreshTime;
        private NumericUpDown numericUpDownGnssRefreshDelay;
        private System.Windows.Forms.Label labelGnssRefreshDelay;
        private CheckBox checkBoxEnableGNSS;
        private CheckBox checkBoxGnssAlertSpeed;
        private CheckBox checkBoxGnssAlertRadius;
        private System.Windows.Forms.Label labelGnssAlertDelay;
        private System.Windows.Forms.Label labelGnssAlertDelayUnit;
        private NumericUpDown numericUpDownGnssAlertDelay;
        private System.Windows.Forms.Label labelGnssAlertSpeedUnit;
        private NumericUpDown numericUpDownGnssAlertSpeed;
        private System.Windows.Forms.Label labelGnssAlertRadiusUnit;
        private NumericUpDown numericUpDownGnssAlertRadius;
        private CheckBox checkBoxGnssTrackAlert;
        private ComboBox comboBoxGnssTrack;
        private System.Windows.Forms.Label labelGnssTrack;
        private System.Windows.Forms.Label labelTrackTimeUnit;
        private NumericUpDown numericUpDownGnssTrackDelay;
        private System.Windows.Forms.Label labelGnssTrackTime;
        private TabPage tabPageNTP;
        private GroupBox groupBoxRTC;
        private TextBox textBoxNtpAddress2;
        private System.Windows.Forms.Label labelNTP2;
        private TextBox textBoxNtpAddress1;
        private System.Windows.Forms.Label labelNTP1;
        private CheckBox checkBoxSMSDefaultGSM7;
        private CheckBox checkBoxDisableDailyRestart;
        private GroupBox groupBoxScanMode;
        private ComboBox comboBoxScanMode;
        private RadioButton radioButtonScanModeSelect;
        private RadioButton radioButtonScanMode3G;
        private RadioButton radioButtonScanMode4G;
        private RadioButton radioButtonScanMode2G;
        private RadioButton radioButtonScanModeAuto;
        private GroupBox groupBoxModbus;
        private NumericUpDown numericUpDownModbusServerPort;
        private System.Windows.Forms.Label labelModbusServerPort;
        private CheckBox checkBoxModbusClient;
        private CheckBox checkBoxModbusServer;
        private GroupBox groupBoxPING;
        private CheckBox checkBoxPingOnFail;
        private CheckBox checkBoxPingClient;
        private TextBox textBoxPingAddress2;
        private System.Windows.Forms.Label labelPING2;
        private TextBox textBoxPingAddress1;
        private System.Windows.Forms.Label labelPING1;
        private System.Windows.Forms.Label labelModbusServerSessionTimeoutUnit;
        private System.Windows.Forms.Label labelModbusServerSessionTimeout;
        private NumericUpDown numericUpDownModbusServerSessionTimeout;

        /// <summary>
        /// index picks the initial page; GsmDataFormIndex.General leaves the designer's default tab
        /// selected.
        /// </summary>
        public GsmDataForm(ProjectDocument doc, GsmDataFormIndex index = GsmDataFormIndex.General)
        {
            this.InitializeComponent();
            this._document = doc;
            if ((this._document != null) && (this._document.AdminSettings != null))
            {
                // Tab index 5 is selected only when the caller asked for the Gnss page and GNSS is
                // enabled in the settings. If GNSS is disabled, a Gnss request falls back to the
                // default tab.
                if (this._document.AdminSettings.Gnss.IsEnabled && (index == GsmDataFormIndex.Gnss))
                {
                    this.tabControlOptions.SelectedIndex = 5;
                }
                this.readData();
            }
        }

        /// <summary>
        /// If validateForm returns false, nothing is written and the form stays open so the user
        /// can correct the input.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (this.validateForm())
            {
                if (this._document != null)
                {
                    // SaveContext runs before writeData, so it is called while the document still
                    // holds the old values, and its caption uses the label as it was before this
                    // edit.
                    WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration, this._document.AdminSettings.Gsm.Data.Label));
                    this.writeData();
                    // After the settings are written, the condition, variable and action outliner
                    // groups and the graph node error check are refreshed, and only then is the
                    // menu state updated.
                    this._document.UpdateOutlinerGroup("BLK.CND.GRP");
                    this._document.UpdateOutlinerGroup("BLK.VAR.GRP");
                    this._document.UpdateOutlinerGroup("BLK.ACT.GRP");
                    this._document.CheckGraphNodeErrors();
                    WorkspaceManager.Windows.UpdateMenuState();
                }
                // The form closes after a successful validation even when no document is attached.
                base.Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Item order matters: readData assigns the numeric Gnss.Track value directly to
        /// SelectedIndex. The publish entry exists, at position 4, only when the HTTP client is
        /// enabled in the settings.
        /// </summary>
        private void populateGnssTrackCombo(ComboBox ctrl)
        {
            ctrl.Items.Add(Resources.NotifyNothing);
            ctrl.Items.Add(Resources.NotifySms);
            ctrl.Items.Add(Resources.NotifyEmail);
            ctrl.Items.Add(Resources.NotifySd);
            if (this._document.AdminSettings.IsHttpClientEnabled)
            {
                ctrl.Items.Add(Resources.NotifyPublish);
            }
        }

		/// <summary>
		/// Copies AdminSettings into the controls, one feature area after another. Each area is
		/// guarded by a Target OPTION_ flag; when a flag is false, the controls in that area are
		/// either forced off or left at their designer state.
		/// </summary>
		private void readData()
		{
			  // The label goes to the text box, and the short description becomes the window
			  // caption.
			  this.textBoxLabel.Text = this._document.AdminSettings.Gsm.Data.Label;
			  this.Text = this._document.AdminSettings.Gsm.Data.ShortDescription;
			  this.checkBoxEnableGSM.Checked = this._document.AdminSettings.Gsm.IsEnabled;
			  // The mask only gains bits here and is not cleared first.
			  if (this._document.Target.OPTION_GSM_CALL)
			  {
					this._operatorMask |= 0x1u;
			  }
			  if (this._document.Target.OPTION_GSM_GPRS)
			  {
					this._operatorMask |= 0x2u;
			  }
			  if (this._document.Target.OPTION_GSM_UMTS)
			  {
					this._operatorMask |= 0x4u;
			  }
			  if (this._document.Target.OPTION_GSM_LTE)
			  {
					this._operatorMask |= 0x8u;
			  }
			  // The country list must be filled before a country item can be selected below.
			  WorkspaceManager.GsmOperators.PopulateCountriesComboBox(this.comboBoxCountry);
			  // Modbus values are assigned without a range check, unlike the GNSS and counter
			  // values further down.
			  if (this._document.Target.OPTION_GSM_MODBUS)
			  {
					this.checkBoxModbusServer.Checked = this._document.AdminSettings.Gsm.IsModbusServerEnabled;
					this.numericUpDownModbusServerPort.Value = (decimal)this._document.AdminSettings.Gsm.ModbusServerPort;
					this.numericUpDownModbusServerSessionTimeout.Value = (decimal)this._document.AdminSettings.Gsm.ModbusServerSessionTimeout100ms;
					this.checkBoxModbusClient.Checked = this._document.AdminSettings.Gsm.IsModbusClientEnabled;
			  }
			  // Both flags stay raised until the end of readData, covering every programmatic
			  // selection change in between.
			  this._ignorePhoneOperatorCountryChange = true;
			  this._ignorePhoneOperatorChange = true;
			  // A stored country id of -1 with a positive last-used id selects the last-used pair,
			  // e.g. document -1 and LastGsmCountryId 33 selects country 33 and
			  // LastGsmCountryOperatorId. A positive stored id selects the document's pair. Any
			  // other case, such as 0, or -1 with no last-used id, selects 0 and 0.
			  if ((this._document.AdminSettings.Gsm.PhoneOperatorCountryId == -1) && (Settings.Default.LastGsmCountryId > 0))
			  {
					this._selectPhoneOperatorCountryId = Settings.Default.LastGsmCountryId;
					this._selectPhoneOperatorId = Settings.Default.LastGsmCountryOperatorId;
			  }
			  else if (this._document.AdminSettings.Gsm.PhoneOperatorCountryId > 0)
			  {
					this._selectPhoneOperatorCountryId = this._document.AdminSettings.Gsm.PhoneOperatorCountryId;
					this._selectPhoneOperatorId = this._document.AdminSettings.Gsm.PhoneOperatorId;
			  }
			  else
			  {
					this._selectPhoneOperatorCountryId = 0;
					this._selectPhoneOperatorId = 0;
			  }
			  // When a matching country exists, it is selected first and then its operators are
			  // loaded using _operatorMask. The operator is then looked up by id, selected and
			  // passed to updateOperator.
			  OperatorCountry operatorCountry = WorkspaceManager.GsmOperators.GetOperatorCountry(this._selectPhoneOperatorCountryId);
			  if (operatorCountry != null)
			  {
					this.comboBoxCountry.SelectedItem = operatorCountry;
					operatorCountry.PopulateOperatorsComboBox(this.comboBoxCountryOperator, this._operatorMask);
					Operator @operator = operatorCountry.GetOperator(this._selectPhoneOperatorId);
					this.comboBoxCountryOperator.SelectedItem = @operator;
					this.updateOperator(@operator);
			  }
			  else
			  {
					// When no country matches the id, the custom country's operator list is used
					// instead. The first entry is preselected only when the operator id is 0;
					// otherwise nothing is selected.
					PhoneOperatorModel.CustomCountry.PopulateOperatorsComboBox(this.comboBoxCountryOperator, this._operatorMask);
					if (this._selectPhoneOperatorId == 0)
					{
						 this.comboBoxCountryOperator.SelectedIndex = 0;
					}
			  }
			  // This is the exact negation of the last-used branch above. Prefix, CSCA, credit and
			  // APN fields are loaded from the document only when its own country choice is in
			  // effect. When the last-used pair replaced it, these fields are not overwritten from
			  // the document after the operator selection above.
			  if ((this._document.AdminSettings.Gsm.PhoneOperatorCountryId != -1) || (Settings.Default.LastGsmCountryId <= 0))
			  {
					this.textBoxCountryPrefix.Text = this._document.AdminSettings.Gsm.PhoneOperatorCountryPrefix;
					this.checkBoxCSCA.Checked = this._document.AdminSettings.Gsm.IsCSCAEnabled;
					this.textBoxCSCA.Text = this._document.AdminSettings.Gsm.CSCA;
					this.textBoxCreditRequestNumber.Text = this._document.AdminSettings.Gsm.CreditPhoneNumber;
					this.textBoxCreditRequestMessage.Text = this._document.AdminSettings.Gsm.CreditMessage;
					// None checks the disabled radio and Ring checks the ring radio; any other
					// CreditRequest value checks SMS.
					if (this._document.AdminSettings.Gsm.CreditRequest == PhoneOperatorCreditRequest.None)
					{
						 this.radioButtonCreditDisabled.Checked = true;
					}
					else if (this._document.AdminSettings.Gsm.CreditRequest == PhoneOperatorCreditRequest.Ring)
					{
						 this.radioButtonCreditRing.Checked = true;
					}
					else
					{
						 this.radioButtonCreditSms.Checked = true;
					}
					this.checkBoxEnableGPRS.Checked = this._document.AdminSettings.Gsm.IsAPNEnabled;
					this.textBoxAPN.Text = this._document.AdminSettings.Gsm.APN;
					this.checkBoxAPNAuthEnable.Checked = this._document.AdminSettings.Gsm.IsAPNAuthEnabled;
					// The PAP/CHAP radios are enabled and set only when the target supports CHAP.
					// Otherwise they keep their designer state, while the APN user and password
					// are still loaded.
					if (this._document.Target.OPTION_APN_CHAP)
					{
						 this.radioButtonAPN_PAP.Enabled = true;
						 this.radioButtonAPN_CHAP.Enabled = true;
						 if (this._document.AdminSettings.Gsm.IsAPNAuthCHAP)
						 {
							  this.radioButtonAPN_CHAP.Checked = true;
						 }
						 else
						 {
							  this.radioButtonAPN_PAP.Checked = true;
						 }
					}
					this.textBoxAPNUserName.Text = this._document.AdminSettings.Gsm.APNUser;
					this.textBoxAPNPassword.Text = this._document.AdminSettings.Gsm.APNPass;
			  }
			  if (this._document.AdminSettings.Gsm.IsSimData)
			  {
					this.radioButtonSimData.Checked = true;
			  }
			  else
			  {
					this.radioButtonSimVoice.Checked = true;
			  }
			  // Without target support, the ICCID and auto-APN checkboxes are both disabled and
			  // unchecked, whatever the stored setting is.
			  if (this._document.Target.OPTION_GSM_ICCID)
			  {
					this.checkBoxReadICCID.Enabled = true;
					this.checkBoxReadICCID.Checked = this._document.AdminSettings.Gsm.IsSimICCIDToRead;
			  }
			  else
			  {
					this.checkBoxReadICCID.Enabled = false;
					this.checkBoxReadICCID.Checked = false;
			  }
			  if (this._document.Target.OPTION_GSM_AUTO_APN)
			  {
					this.checkBoxAPNAutoEnable.Enabled = true;
					this.checkBoxAPNAutoEnable.Checked = this._document.AdminSettings.Gsm.IsAPNAutoEnabled;
			  }
			  else
			  {
					this.checkBoxAPNAutoEnable.Enabled = false;
					this.checkBoxAPNAutoEnable.Checked = false;
			  }
			  // The stored PIN is shown only when PIN use is enabled; otherwise the text box is
			  // cleared.
			  this.checkBoxEnablePIN.Checked = this._document.AdminSettings.Gsm.IsPINEnabled;
			  if (this.checkBoxEnablePIN.Checked)
			  {
					this.textBoxPINCode.Text = this._document.AdminSettings.Gsm.PIN;
			  }
			  else
			  {
					this.textBoxPINCode.Text = null;
			  }
			  this.checkBoxSMSFoward.Checked = this._document.AdminSettings.Gsm.IsSMSForwardEnabled;
			  // The GSM7 checkbox is enabled and loaded only on UTF-8 targets; on other targets it
			  // keeps its designer state.
			  if (this._document.Target.OPTION_UTF8)
			  {
					this.checkBoxSMSDefaultGSM7.Checked = this._document.AdminSettings.Gsm.IsSMSDefaultGSM7;
					this.checkBoxSMSDefaultGSM7.Enabled = true;
			  }
			  // This block requires Cloud to be non-null, although most of the values it reads
			  // come from Net.
			  if (this._document.Target.OPTION_PPP && (this._document.AdminSettings.Cloud != null))
			  {
					this.checkBoxPPP.Checked = this._document.AdminSettings.Net.IsPPPEnabled;
					this.checkBoxPPPAuthEnable.Checked = this._document.AdminSettings.Net.IsPPPAuthEnabled;
					// There are three DDNS layouts. With cloud DDNS, the legacy host list is
					// shown, and its fields are loaded only when both PPP and the DDNS client are
					// enabled. With OPC, a separate checkbox replaces the list. With neither, the
					// list is visible but left empty.
					if (this._document.Target.OPTION_CLOUD_NET_DDNS)
					{
						 this.checkBoxDDnsOPC.Visible = false;
						 this.checkBoxDDns.Visible = true;
						 this.checkBoxDDns.Enabled = true;
						 this.comboBoxDDns.Visible = true;
						 WorkspaceManager.ManagedDns.PopulateLegacyHostsComboBox(this.comboBoxDDns);
						 if (this._document.AdminSettings.Net.IsPPPEnabled && this._document.AdminSettings.Cloud.IsDDNSClientEnabled)
						 {
							  this.checkBoxDDns.Checked = true;
							  this.checkBoxEnableDDnsSSL.Checked = this._document.AdminSettings.Cloud.IsDDNSClientSSLEnabled;
							  this.checkBoxDDnsAddressNotify.Checked = this._document.AdminSettings.Cloud.IsDDNSClientInfoEnabled;
							  this.textBoxDDnsHostname.Text = this._document.AdminSettings.Cloud.DDNSClientHostName;
							  this.textBoxDDnsServerName.Text = this._document.AdminSettings.Cloud.DDNSClientRemoteServerName;
							  this.numericUpDownDDnsPort.Value = (decimal)this._document.AdminSettings.Cloud.DDNSClientRemoteServerPort;
							  this.textBoxDDnsQueryString.Text = this._document.AdminSettings.Cloud.DDNSClientQueryString;
							  this.textBoxDDnsUsername.Text = this._document.AdminSettings.Cloud.DDNSClientRemoteServerUser;
							  this.textBoxDDnsPassword.Text = this._document.AdminSettings.Cloud.DDNSClientRemoteServerPass;
							  // The provider is looked up by its stored server id and selected as
							  // the combo item.
							  this.comboBoxDDns.SelectedItem = WorkspaceManager.ManagedDns.GetProvider(this._document.AdminSettings.Cloud.DDNSClientServerId);
						 }
					}
					else if (this._document.Target.OPTION_NET_OPC)
					{
						 this.checkBoxDDns.Visible = false;
						 this.comboBoxDDns.Visible = false;
						 this.checkBoxDDnsOPC.Visible = true;
						 this.checkBoxDDnsOPC.Checked = this._document.Target.OPTION_NET_OPC && this._document.AdminSettings.Net.IsPPPAddressNotifyOpcEnabled;
						 this.checkBoxDDnsAddressNotify.Checked = this._document.AdminSettings.Net.IsPPPAddressNotifyEnabled;
					}
					else
					{
						 this.checkBoxDDnsOPC.Visible = false;
						 this.checkBoxDDns.Visible = true;
						 this.comboBoxDDns.Visible = true;
					}
					// When IsPPPAuthPAP is false, CHAP is checked.
					if (this._document.AdminSettings.Net.IsPPPAuthPAP)
					{
						 this.radioButtonPPP_PAP.Checked = true;
					}
					else
					{
						 this.radioButtonPPP_CHAP.Checked = true;
					}
					this.textBoxPPPUserName.Text = this._document.AdminSettings.Net.PPPUser;
					this.textBoxPPPPassword.Text = this._document.AdminSettings.Net.PPPPass;
			  }
			  // Ping addresses are copied only when non-empty, so an empty stored address leaves
			  // the text box's existing text. Ping-on-fail is checked only when the target
			  // supports it and the setting is on.
			  if (this._document.Target.OPTION_PING && (this._document.AdminSettings.Net != null))
			  {
					if (!string.IsNullOrEmpty(this._document.AdminSettings.Net.PingServer1IpAddress))
					{
						 this.textBoxPingAddress1.Text = this._document.AdminSettings.Net.PingServer1IpAddress;
					}
					if (!string.IsNullOrEmpty(this._document.AdminSettings.Net.PingServer2IpAddress))
					{
						 this.textBoxPingAddress2.Text = this._document.AdminSettings.Net.PingServer2IpAddress;
					}
					this.checkBoxPingClient.Checked = this._document.AdminSettings.Net.IsPingClientEnabled;
					this.checkBoxPingOnFail.Checked = this._document.Target.OPTION_PING_ONFAIL && this._document.AdminSettings.Net.IsPingOnFailEnabled;
			  }
			  // With PPP support, Net present, and both PPP and APN enabled, the sync checkbox
			  // follows the Net NTP client flag. In every other case it follows
			  // Gsm.IsAPNSyncEnabled, and the NTP addresses are filled only on targets with GSM
			  // NTP sync and a non-null Net.
			  if (this._document.Target.OPTION_PPP && (this._document.AdminSettings.Net != null) && (this._document.AdminSettings.Net.IsPPPEnabled && this._document.AdminSettings.Gsm.IsAPNEnabled))
			  {
					this.checkBoxSync.Checked = this._document.AdminSettings.Net.IsNTPClientEnabled;
					this.textBoxNtpAddress1.Text = this._document.AdminSettings.Net.NTPServer1IpAddress;
					this.textBoxNtpAddress2.Text = this._document.AdminSettings.Net.NTPServer2IpAddress;
			  }
			  else
			  {
					this.checkBoxSync.Checked = this._document.AdminSettings.Gsm.IsAPNSyncEnabled;
					if (this._document.Target.OPTION_GSM_NTP_SYNC && (this._document.AdminSettings.Net != null))
					{
						 this.textBoxNtpAddress1.Text = this._document.AdminSettings.Net.NTPServer1IpAddress;
						 this.textBoxNtpAddress2.Text = this._document.AdminSettings.Net.NTPServer2IpAddress;
					}
			  }
			  // Jam detection is loaded only when the target has both the security and JD options;
			  // otherwise the whole security group is disabled and the checkbox is cleared.
			  if (this._document.Target.OPTION_GSM_SECURITY && this._document.Target.OPTION_GSM_JD)
			  {
					this.groupBoxSecurity.Enabled = true;
					if (this._document.Target.OPTION_GSM_JD)
					{
						 this.checkBoxEnableJD.Enabled = true;
					}
					else
					{
						 this.checkBoxEnableJD.Enabled = false;
					}
					this.checkBoxEnableJD.Checked = this._document.AdminSettings.Gsm.IsJamDetectEnabled;
			  }
			  else
			  {
					this.groupBoxSecurity.Enabled = false;
					this.checkBoxEnableJD.Checked = false;
			  }
			  if (this._document.Target.OPTION_GSM_GNSS)
			  {
					// The track combo is filled before SelectedIndex is assigned further down.
					this.populateGnssTrackCombo(this.comboBoxGnssTrack);
					this.checkBoxEnableGNSS.Enabled = true;
					this.checkBoxEnableGNSS.Checked = this._document.AdminSettings.Gnss.IsEnabled;
					if (this._document.AdminSettings.Gnss.IsEnabled)
					{
						 // Each GNSS number is copied only when it lies within the control's
						 // Minimum and Maximum, because NumericUpDown.Value throws
						 // ArgumentOutOfRangeException outside that range. An out-of-range value
						 // leaves the designer default in place. When GNSS is disabled, none of
						 // these controls is loaded.
						 if ((this._document.AdminSettings.Gnss.RefreshDelaySeconds >= this.numericUpDownGnssRefreshDelay.Minimum) && (this._document.AdminSettings.Gnss.RefreshDelaySeconds <= this.numericUpDownGnssRefreshDelay.Maximum))
						 {
							  this.numericUpDownGnssRefreshDelay.Value = (decimal)this._document.AdminSettings.Gnss.RefreshDelaySeconds;
						 }
						 if ((this._document.AdminSettings.Gnss.TrackDelaySeconds >= this.numericUpDownGnssTrackDelay.Minimum) && (this._document.AdminSettings.Gnss.TrackDelaySeconds <= this.numericUpDownGnssTrackDelay.Maximum))
						 {
							  this.numericUpDownGnssTrackDelay.Value = (decimal)this._document.AdminSettings.Gnss.TrackDelaySeconds;
						 }
						 if ((this._document.AdminSettings.Gnss.AlertDelaySeconds >= this.numericUpDownGnssAlertDelay.Minimum) && (this._document.AdminSettings.Gnss.AlertDelaySeconds <= this.numericUpDownGnssAlertDelay.Maximum))
						 {
							  this.numericUpDownGnssAlertDelay.Value = (decimal)this._document.AdminSettings.Gnss.AlertDelaySeconds;
						 }
						 if ((this._document.AdminSettings.Gnss.AlertRadius >= this.numericUpDownGnssAlertRadius.Minimum) && (this._document.AdminSettings.Gnss.AlertRadius <= this.numericUpDownGnssAlertRadius.Maximum))
						 {
							  this.numericUpDownGnssAlertRadius.Value = (decimal)this._document.AdminSettings.Gnss.AlertRadius;
						 }
						 if ((this._document.AdminSettings.Gnss.AlertSpeed >= this.numericUpDownGnssAlertSpeed.Minimum) && (this._document.AdminSettings.Gnss.AlertSpeed <= this.numericUpDownGnssAlertSpeed.Maximum))
						 {
							  this.numericUpDownGnssAlertSpeed.Value = (decimal)this._document.AdminSettings.Gnss.AlertSpeed;
						 }
						 this.checkBoxGnssLock.Checked = this._document.AdminSettings.Gnss.IsLocked;
						 this.checkBoxGnssTrackAlert.Checked = this._document.AdminSettings.Gnss.IsTrackAlertEnabled;
						 this.checkBoxEnableGNSS.Checked = true;
						 this.checkBoxGnssSecureEnable.Checked = this._document.AdminSettings.Gnss.IsSecureEnabled;
						 this.comboBoxGnssTrack.SelectedIndex = (int)this._document.AdminSettings.Gnss.Track;
						 this.checkBoxGnssAlertRadius.Checked = this._document.AdminSettings.Gnss.IsAlertRadiusEnabled;
						 this.checkBoxGnssAlertSpeed.Checked = this._document.AdminSettings.Gnss.IsAlertSpeedEnabled;
					}
			  }
			  // A weekly limit above zero marks that counter as active and checks its box. The
			  // number itself is copied only if it fits the control's range. A limit of zero or
			  // less leaves the box unchecked and the designer value in place.
			  if (this._document.Target.OPTION_GSM_TRAFFIC_COUNTERS)
			  {
					this.checkBoxCallCounter.Enabled = true;
					this.checkBoxSmsCounter.Enabled = true;
					this.checkBoxDataCounter.Enabled = true;
					if (this._document.AdminSettings.Gsm.MaxWeeklyCalls > 0)
					{
						 if ((this._document.AdminSettings.Gsm.MaxWeeklyCalls >= this.numericUpDownCallCounter.Minimum) && (this._document.AdminSettings.Gsm.MaxWeeklyCalls <= this.numericUpDownCallCounter.Maximum))
						 {
							  this.numericUpDownCallCounter.Value = (decimal)this._document.AdminSettings.Gsm.MaxWeeklyCalls;
						 }
						 this.checkBoxCallCounter.Checked = true;
					}
					if (this._document.AdminSettings.Gsm.MaxWeeklySms > 0)
					{
						 if ((this._document.AdminSettings.Gsm.MaxWeeklySms >= this.numericUpDownSmsCounter.Minimum) && (this._document.AdminSettings.Gsm.MaxWeeklySms <= this.numericUpDownSmsCounter.Maximum))
						 {
							  this.numericUpDownSmsCounter.Value = (decimal)this._document.AdminSettings.Gsm.MaxWeeklySms;
						 }
						 this.checkBoxSmsCounter.Checked = true;
					}
					if (this._document.AdminSettings.Gsm.MaxWeeklyData > 0)
					{
						 if ((this._document.AdminSettings.Gsm.MaxWeeklyData >= this.numericUpDownDataCounter.Minimum) && (this._document.AdminSettings.Gsm.MaxWeeklyData <= this.numericUpDownDataCounter.Maximum))
						 {
							  this.numericUpDownDataCounter.Value = (decimal)this._document.AdminSettings.Gsm.MaxWeeklyData;
						 }
						 this.checkBoxDataCounter.Checked = true;
					}
			  }
			  // The daily-restart option is forced off and disabled on targets without it.
			  if (this._document.Target.OPTION_GSM_DAILY_RESTART)
			  {
					this.checkBoxDisableDailyRestart.Enabled = true;
					this.checkBoxDisableDailyRestart.Checked = this._document.AdminSettings.Gsm.IsDailyRestartDisabled;
			  }
			  else
			  {
					this.checkBoxDisableDailyRestart.Enabled = false;
					this.checkBoxDisableDailyRestart.Checked = false;
			  }
			  // LTE targets use the full scan-mode group. Select mode takes ScanModeId as the
			  // combo index. Otherwise, when scan mode is enabled, 4G, 3G and 2G are tested in
			  // that order and Auto is the fallback.
			  if (this._document.Target.OPTION_GSM_SCAN_MODE)
			  {
					if (this._document.Target.OPTION_GSM_LTE)
					{
						 this.groupBoxScanMode.Enabled = true;
						 if (this._document.AdminSettings.Gsm.IsScanModeSelect)
						 {
							  this.comboBoxScanMode.SelectedIndex = this._document.AdminSettings.Gsm.ScanModeId;
							  this.radioButtonScanModeSelect.Checked = true;
						 }
						 else if (this._document.AdminSettings.Gsm.IsScanModeEnabled)
						 {
							  if (this._document.AdminSettings.Gsm.IsScanMode4G)
							  {
									this.radioButtonScanMode4G.Checked = true;
							  }
							  else if (this._document.AdminSettings.Gsm.IsScanMode3G)
							  {
									this.radioButtonScanMode3G.Checked = true;
							  }
							  else if (this._document.AdminSettings.Gsm.IsScanMode2G)
							  {
									this.radioButtonScanMode2G.Checked = true;
							  }
							  else
							  {
									this.radioButtonScanModeAuto.Checked = true;
							  }
						 }
						 else
						 {
							  this.radioButtonScanModeAuto.Checked = true;
						 }
					}
					else if (this._document.Target.OPTION_GSM_UMTS)
					{
						 this.comboBoxScanMode.Enabled = false;
						 this.radioButtonScanModeSelect.Enabled = false;
						 this.radioButtonScanMode4G.Enabled = false;
						 this.groupBoxScanMode.Enabled = true;
						 if (this._document.AdminSettings.Gsm.IsScanModeEnabled)
						 {
							  if (this._document.AdminSettings.Gsm.IsScanMode3G)
							  {
									this.radioButtonScanMode3G.Checked = true;
							  }
							  else if (this._document.AdminSettings.Gsm.IsScanMode2G)
							  {
									this.radioButtonScanMode2G.Checked = true;
							  }
							  else
							  {
									this.radioButtonScanModeAuto.Checked = true;
							  }
						 }
						 else
						 {
							  this.radioButtonScanModeAuto.Checked = true;
						 }
					}
			  }
			  else
			  {
					this.groupBoxScanMode.Enabled = false;
					this.radioButtonScanModeAuto.Checked = true;
			  }
			  // The flags are cleared only after every programmatic selection change above has
			  // been made.
			  this._ignorePhoneOperatorCountryChange = false;
			  this._ignorePhoneOperatorChange = false;
		}
    }
}
