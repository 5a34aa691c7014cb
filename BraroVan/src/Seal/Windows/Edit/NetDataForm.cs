/*
 * Maps a ProjectDocument's network and cloud syslog settings onto a tabbed dialog and back. The
 * constructor builds the controls. When the document, Target and AdminSettings are all present,
 * readData copies the stored values in. Each Checked assignment there fires that box's
 * CheckedChanged handler, which enables, disables or resets the controls that depend on it. Target
 * OPTION_* flags decide which groups and boxes stay editable. Apply runs validateForm, then saves
 * a workspace context, copies the controls back through writeData and refreshes the menu state;
 * Cancel only closes, and FormClosed drops the document reference.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Seal.Document;

namespace Seal.Windows.Edit
{
    /// <summary>
    /// Edits the project's network settings, plus the cloud syslog settings, from Target options
    /// and AdminSettings. Values are loaded when the dialog opens and written only when Apply
    /// passes validation.
    /// </summary>
    public class NetDataForm : Form
    {
        /// <summary>
        /// May be null; it is cleared when the form closes.
        /// </summary>
        ProjectDocument _document;
        /// <summary>
        /// Owns the ErrorProvider created in InitializeComponent, so Dispose releases it through
        /// this container.
        /// </summary>
        IContainer components;
        TextBox textBoxLabel;
        Button buttonCancel;
        Button buttonApply;
        /// <summary>
        /// Holds five pages in the order General, Web, Modbus, Internet Services, SYSLOG. It starts
        /// disabled and is enabled only while the Ethernet box is checked.
        /// </summary>
        TabControl tabControlOptions;
        TabPage tabPageGeneral;
        Label labelDNSInfo;
        Label labelDNS;
        Label labelGateway;
        Label labelSubnetMask;
        Label labelIPAddress;
        TabPage tabPageWeb;
        Label labelWebPort;
        Label labelModbusPort;
        Button buttonShowHelp;
        CheckBox checkBoxEnableETH;
        CheckBox checkBoxDHCP;
        TabPage tabPageClients;
        Label labelNTP1;
        Label labelNTP2;
        /// <summary>
        /// Marks each field that fails validateForm. A field is cleared by setting its error to an
        /// empty string.
        /// </summary>
        ErrorProvider errorProviderValidate;
        TextBox textBoxDnsAddress;
        TextBox textBoxGatewayAddress;
        TextBox textBoxSubnetMask;
        TextBox textBoxIpAddress;
        CheckBox checkBoxModbusServer;
        TabPage tabPageModbus;
        CheckBox checkBoxWebServer;
        GroupBox groupBoxNTP;
        TextBox textBoxNtpAddress2;
        TextBox textBoxNtpAddress1;
        TextBox textBoxServerAuthPass;
        Label labelServerAuthPass;
        TextBox textBoxServerAuthUser;
        Label labelServerAuthUser;
        GroupBox groupBoxModbusServer;
        GroupBox groupBoxWebServer;
        CheckBox checkBoxNtpClient;
        CheckBox checkBoxServerAuth;
        GroupBox groupBoxTcpIp;
        GroupBox groupBoxGateway;
        /// <summary>
        /// Ranges from 0 to 65535. It is reset to 502 whenever the Modbus server box is unchecked.
        /// </summary>
        NumericUpDown numericUpDownModbusServerPort;
        /// <summary>
        /// Ranges from 0 to 65535. It is reset to 80 whenever the web server box is unchecked.
        /// </summary>
        NumericUpDown numericUpDownWebPort;
        Label labelDescription;
        CheckBox checkBoxWebServerSD;
        GroupBox groupBoxPING;
        CheckBox checkBoxPingClient;
        TextBox textBoxPingAddress2;
        Label labelPING2;
        TextBox textBoxPingAddress1;
        Label labelPING1;
        private Label labelTcpConnectionTimeoutUnit;
        private Label labelTcpConnectionTimeout;
        /// <summary>
        /// Holds a decimal with one decimal place in steps of 0.1, from 0 to 6000.0. Its initial
        /// value is 75.
        /// </summary>
        private NumericUpDown numericUpDownModbusServerConnectionTimeout;
        private Label labelTcpSessionTimeoutUnit;
        private Label labelTcpSessionTimeout;
        /// <summary>
        /// Uses the same range and step as the connection timeout. Its initial value is 60.
        /// </summary>
        private NumericUpDown numericUpDownModbusServerSessionTimeout;
        private TabPage tabPageSyslog;
        private GroupBox groupBoxSyslogClient;
        private CheckBox checkBoxSyslogAuth;
        private Label labelSyslogPass;
        private Label labelSyslogUser;
        private TextBox textBoxSyslogPass;
        private TextBox textBoxSyslogUser;
        private Label labelSyslogPort;
        private NumericUpDown numericUpDownSyslogPort;
        private TextBox textBoxSyslogServer;
        private CheckBox checkBoxEnableSyslog;
        private GroupBox groupBoxSocketSettings;
        /// <summary>
        /// Limited to 536..1460, so any value assigned outside that range throws.
        /// </summary>
        private NumericUpDown numericUpDownCustomSocketWindowSize;
        private CheckBox checkBoxCustomSocketWindowSize;
        /// <summary>
        /// Has no CheckedChanged handler. Its Enabled state comes only from the target option, and
        /// unchecking the web server clears it.
        /// </summary>
        CheckBox checkBoxSDDServer;

        /// <summary>
        /// doc may be null. In that case no control is loaded, and Apply validates and closes
        /// without writing anything.
        /// </summary>
        public NetDataForm(ProjectDocument doc)
        {
            // Must run before readData, because readData relies on the controls existing and on
            // the CheckedChanged handlers already being attached.
            InitializeComponent();
            // Kept for the form's lifetime and used by Apply and by the web and Modbus handlers
            // through _document.Target.
            _document = doc;
            // Controls are loaded only when the document, target and admin settings all exist.
            // Otherwise they show the designer defaults.
            if (_document != null && _document.Target != null && _document.AdminSettings != null)
            {
                readData();
            }
        }

        private void checkBoxEnableETH_CheckedChanged(object sender, EventArgs e)
        {
            // Either way the first tab is selected, so toggling Ethernet always returns to the
            // General page.
            if (((CheckBox)sender).Checked)
            {
                // Enables the whole tab control, so each page's own groups and boxes decide what
                // can actually be edited.
                tabControlOptions.Enabled = true;
                tabControlOptions.SelectedIndex = 0;
                return;
            }
            // Disabling the tab control leaves every inner value as it is. validateForm then skips
            // all checks, and writeData stores only the Ethernet flags.
            tabControlOptions.Enabled = false;
            tabControlOptions.SelectedIndex = 0;
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormClosed, which clears _document. Nothing is written here, although
            // readData may already have forced IsWebSDEnabled.
            this.Close();
        }

        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            // On failure the dialog stays open with error icons set and the tab of the last
            // failing field selected.
            if (validateForm())
            {
                // Without a document or admin settings, a valid form still closes but nothing is
                // saved or refreshed.
                if (_document != null && _document.AdminSettings != null)
                {
                    // The context is saved before writeData, so what it records is the settings as
                    // they were before this edit. The caption uses the label still in the
                    // document.
                    Seal.Workspace.WorkspaceManager.Windows.SaveContext(string.Format(Seal.Properties.Resources.FormatCaptionEditConfiguration, _document.AdminSettings.Net.Data.Label));
                    writeData();
                    // Runs after writeData so the menus reflect the updated settings.
                    Seal.Workspace.WorkspaceManager.Windows.UpdateMenuState();
                }
                this.Close();
            }
        }

        void readData()
        {
            // The label box is read-only, so the label here is only shown and is never written
            // back.
            textBoxLabel.Text = _document.AdminSettings.Net.Data.Label;
            // The window title becomes the label followed by a space and the short description.
            this.Text = _document.AdminSettings.Net.Data.Label + " " + _document.AdminSettings.Net.Data.ShortDescription;

            // Syslog and the SDD server can be edited only on targets that offer them.
            groupBoxSyslogClient.Enabled = _document.Target.OPTION_CLOUD_NET_SYSLOG;
            // Sets only whether the SDD box is editable. Its checked state is loaded later, and
            // only when Ethernet is enabled.
            checkBoxSDDServer.Enabled = _document.Target.OPTION_SDD_SRV;

            // Assigning Checked runs the matching CheckedChanged handler only when the value
            // changes. A box that stays unchecked keeps its dependent controls in their designer
            // state, which is disabled for most of them.
            checkBoxEnableETH.Checked = _document.AdminSettings.Net.IsEnabled;

            // This writes to the document while loading, so with this option the stored flag is
            // already true even if the dialog is cancelled.
            if (_document.Target.OPTION_WEB_SDCARD)
            {
                checkBoxWebServerSD.Checked = true;
                _document.AdminSettings.Net.IsWebSDEnabled = true;
                checkBoxWebServerSD.Enabled = false;
            }
            else
                checkBoxWebServerSD.Checked = _document.AdminSettings.Net.IsWebSDEnabled;

            // With Ethernet disabled in the project, the address and server fields keep their
            // designer defaults, and writeData leaves the stored values untouched.
            if (_document.AdminSettings.Net.IsEnabled)
            {
                checkBoxDHCP.Checked = _document.AdminSettings.Net.IsDHCPEnabled;
                textBoxIpAddress.Text = _document.AdminSettings.Net.ServerAddress;
                textBoxSubnetMask.Text = _document.AdminSettings.Net.SubnetMask;
                textBoxGatewayAddress.Text = _document.AdminSettings.Net.GatewayAddress;
                if (_document.AdminSettings.Net.DnsAddress != null)
                {
                    textBoxDnsAddress.Text = _document.AdminSettings.Net.DnsAddress;
                }
                // Loaded whether or not the target offers the SDD server. On such targets the box
                // is disabled but still shows, and later saves, the stored flag.
                checkBoxSDDServer.Checked = _document.AdminSettings.Net.IsDiscoveryEnabled;
                checkBoxWebServer.Checked = _document.AdminSettings.Net.IsWebServerEnabled;
                // The port control accepts 0..65535, and a stored port outside that range throws
                // here. Checking the web server first matters because unchecking it resets the
                // port to 80.
                numericUpDownWebPort.Value = _document.AdminSettings.Net.WebServerPort;
                // The handler fires only when the stored flag is true, so during load the port is
                // never reset to 502. The stored port is loaded even for a disabled server.
                checkBoxModbusServer.Checked = _document.AdminSettings.Net.IsModbusServerEnabled;
                numericUpDownModbusServerPort.Value = _document.AdminSettings.Net.ModbusServerPort;
                // These controls step by 0.1 and accept 0 to 6000.0. A stored timeout above that
                // throws on assignment.
                numericUpDownModbusServerConnectionTimeout.Value = _document.AdminSettings.Net.ModbusServerConnectionTimeout100ms;
                numericUpDownModbusServerSessionTimeout.Value = _document.AdminSettings.Net.ModbusServerSessionTimeout100ms;
                // The NTP, PING and authentication boxes are checked before their text fields are
                // filled. The stored addresses and credentials therefore appear even when the
                // matching client is off.
                checkBoxNtpClient.Checked = _document.AdminSettings.Net.IsNTPClientEnabled;
                textBoxNtpAddress1.Text = _document.AdminSettings.Net.NTPServer1IpAddress;
                textBoxNtpAddress2.Text = _document.AdminSettings.Net.NTPServer2IpAddress;
                checkBoxPingClient.Checked = _document.AdminSettings.Net.IsPingClientEnabled;
                textBoxPingAddress1.Text = _document.AdminSettings.Net.PingServer1IpAddress;
                textBoxPingAddress2.Text = _document.AdminSettings.Net.PingServer2IpAddress;
                checkBoxServerAuth.Checked = _document.AdminSettings.Net.IsServerAuthEnabled;
                textBoxServerAuthUser.Text = _document.AdminSettings.Net.ServerUser;
                textBoxServerAuthPass.Text = _document.AdminSettings.Net.ServerPass;

                // The syslog port and server are loaded only when the client is enabled; otherwise
                // the defaults 514 and an empty name remain.
                if (_document.Target.OPTION_CLOUD_NET_SYSLOG)
                {
                    // Uses the Cloud copy of the syslog flag. writeData keeps the Net copy equal
                    // to it.
                    checkBoxEnableSyslog.Checked = _document.AdminSettings.Cloud.IsSYSLOGClientEnabled;
                    if (_document.AdminSettings.Cloud.IsSYSLOGClientEnabled)
                    {
                        numericUpDownSyslogPort.Value = _document.AdminSettings.Cloud.SYSLOGClientRemoteServerPort;
                        textBoxSyslogServer.Text = _document.AdminSettings.Cloud.SYSLOGClientRemoteServerName;
                    }
                }

                if (_document.Target.OPTION_SOCKET_WIN_SIZE)
                {
                    // The group is enabled here, but the size box inside stays disabled until the
                    // custom window box is checked.
                    groupBoxSocketSettings.Enabled = true;
                    
                    // NumericUpDown.Value throws when given a value outside 536..1460. An
                    // out-of-range stored size, such as 0 or 2000, is skipped and the control
                    // keeps 536.
                    if (_document.AdminSettings.Net.CustomSocketWindowSize >= numericUpDownCustomSocketWindowSize.Minimum && _document.AdminSettings.Net.CustomSocketWindowSize <= numericUpDownCustomSocketWindowSize.Maximum)
                    {
                        numericUpDownCustomSocketWindowSize.Value = _document.AdminSettings.Net.CustomSocketWindowSize;
                    }
                    // Set after the size, so a stored flag of false does not reset the loaded
                    // size. The handler fires only on a change to true.
                    checkBoxCustomSocketWindowSize.Checked = _document.AdminSettings.Net.IsCustomSocketWindowEnabled;
                }
            }
            // This is set outside the Ethernet branch, so the PING group follows the target option
            // even when Ethernet is disabled.
            groupBoxPING.Enabled = _document.Target.OPTION_PING;
        }

        /// <summary>
        /// Every check runs, so all bad fields get marked in one pass, and a field that passes has
        /// its old error cleared. When several fail, the last one decides which tab is shown.
        /// </summary>
        bool validateForm()
        {
            // Starts true and is only ever set to false, so a single failing check rejects the
            // whole form.
            bool isValid = true;

            // With Ethernet off, nothing is checked and Apply always succeeds.
            if (checkBoxEnableETH.Checked)
            {
                //IP Address
                if ((!checkBoxDHCP.Checked && !DataHelper.IsValidIpAddress(textBoxIpAddress.Text)))
                {
                    // General is page 0. The IP address and subnet mask are skipped under DHCP,
                    // where their boxes are disabled.
                    tabControlOptions.SelectedIndex = 0;
                    errorProviderValidate.SetError(textBoxIpAddress, Seal.Properties.Resources.InvalidIpAddress);
                    isValid = false;
                }
                else errorProviderValidate.SetError(textBoxIpAddress, string.Empty);

                //Subnet Address
                if ((!checkBoxDHCP.Checked && !DataHelper.IsValidIpAddress(textBoxSubnetMask.Text)))
                {
                    tabControlOptions.SelectedIndex = 0;
                    errorProviderValidate.SetError(textBoxSubnetMask, Seal.Properties.Resources.InvalidIpAddress);
                    isValid = false;
                }
                else errorProviderValidate.SetError(textBoxSubnetMask, string.Empty);

                //Gateway Address
                if (!DataHelper.IsValidIpAddress(textBoxGatewayAddress.Text))
                {
                    // The gateway is checked even under DHCP. Its box then holds whatever the DHCP
                    // handler or the user left in it.
                    tabControlOptions.SelectedIndex = 0;
                    errorProviderValidate.SetError(textBoxGatewayAddress, Seal.Properties.Resources.InvalidIpAddress);
                    isValid = false;
                }
                else errorProviderValidate.SetError(textBoxGatewayAddress, string.Empty);

                //Dns Address
                if (!DataHelper.IsValidIpAddress(textBoxDnsAddress.Text))
                {
                    tabControlOptions.SelectedIndex = 0;
                    errorProviderValidate.SetError(textBoxDnsAddress, Seal.Properties.Resources.InvalidIpAddress);
                    isValid = false;
                }
                else errorProviderValidate.SetError(textBoxDnsAddress, string.Empty);

                // NTP1 Address
                if (checkBoxNtpClient.Checked && !DataHelper.IsValidIpAddress(textBoxNtpAddress1.Text))
                {
                    // SelectedIndex follows the order pages were added (General 0, Web 1, Modbus
                    // 2, Internet Services 3, SYSLOG 4), not TabPage.TabIndex. NTP is on page 3
                    // even though its TabIndex is 2.
                    tabControlOptions.SelectedIndex = 3;
                    // Each NTP address is checked only while the NTP client is on. The PING
                    // addresses are never validated here.
                    errorProviderValidate.SetError(textBoxNtpAddress1, Seal.Properties.Resources.InvalidIpAddress);
                    isValid = false;
                }
                else errorProviderValidate.SetError(textBoxNtpAddress1, string.Empty);

                // NTP2 Address
                if (checkBoxNtpClient.Checked && !DataHelper.IsValidIpAddress(textBoxNtpAddress2.Text))
                {
                    tabControlOptions.SelectedIndex = 3;
                    errorProviderValidate.SetError(textBoxNtpAddress2, Seal.Properties.Resources.InvalidIpAddress);
                    isValid = false;
                }
                else errorProviderValidate.SetError(textBoxNtpAddress2, string.Empty);

                // SERVER Auth Password
                if (checkBoxServerAuth.Checked && (textBoxServerAuthPass.Text == null || textBoxServerAuthPass.Text == string.Empty || !DataHelper.IsSafeXMLString(textBoxServerAuthPass.Text)))
                {
                    // The password must be non-empty and pass IsSafeXMLString; the box also limits
                    // typing to 15 characters.
                    tabControlOptions.SelectedIndex = 1;
                    // Authentication can be checked only while the web server is on, because
                    // unchecking the server also unchecks this box.
                    errorProviderValidate.SetError(textBoxServerAuthPass, Seal.Properties.Resources.InvalidFormatError);
                    isValid = false;
                }
                else errorProviderValidate.SetError(textBoxServerAuthPass, string.Empty);

                // SERVER Auth User
                if (checkBoxServerAuth.Checked && (textBoxServerAuthUser.Text == null || textBoxServerAuthUser.Text == string.Empty || !DataHelper.IsSafeXMLString(textBoxServerAuthUser.Text)))
                {
                    // Checked after the password, so if both fail the Web page is still the one
                    // shown.
                    tabControlOptions.SelectedIndex = 1;
                    errorProviderValidate.SetError(textBoxServerAuthUser, Seal.Properties.Resources.InvalidFormatError);
                    isValid = false;
                }
                else errorProviderValidate.SetError(textBoxServerAuthUser, string.Empty);

                // SYSLOG Server Address
                if (checkBoxEnableSyslog.Checked && !DataHelper.IsValidServerName(textBoxSyslogServer.Text, false))
                {
                    // The syslog server is checked with IsValidServerName and not as an IP
                    // address. SYSLOG is page 4.
                    tabControlOptions.SelectedIndex = 4;
                    errorProviderValidate.SetError(textBoxSyslogServer, Seal.Properties.Resources.InvalidURLAddress);
                    isValid = false;
                }
                else errorProviderValidate.SetError(textBoxSyslogServer, string.Empty);

            }

            // Errors set in an earlier pass stay on fields that are no longer checked, such as the
            // IP address after DHCP is turned on.
            return isValid;
        }

        /// <summary>
        /// PHY is on when Ethernet is on and either DHCP is used or the static address parses to a
        /// nonzero value. A static address that parses to 0 leaves it off.
        /// </summary>
        bool checkIsPHYEnabled()
        {
            if (checkBoxEnableETH.Checked)
            {
                // DHCP alone counts as enabled, without any look at the address box.
                if (checkBoxDHCP.Checked) return true;

                uint addr;
                // Reads the same box that writeData stores as ServerAddress.
                addr = DataHelper.ParseIpAddressToU32(textBoxIpAddress.Text);
                if (addr != 0) return true;
            }
            return false;
        }

        /// <summary>
        /// With Ethernet on, every field is written whether or not its control is enabled, so
        /// disabled controls store whatever value they show.
        /// </summary>
        void writeData()
        {
            // Written first and unconditionally, so with Ethernet off this flag and IsPHYEnabled
            // are the only Net fields that change.
            _document.AdminSettings.Net.IsEnabled = checkBoxEnableETH.Checked;
            // This runs after validation, so a static address here has already passed
            // IsValidIpAddress.
            _document.AdminSettings.Net.IsPHYEnabled = checkIsPHYEnabled();
            // As readData loads the fields below only while Ethernet is on, they are stored only
            // then; with Ethernet off the stored values are kept.
            if (checkBoxEnableETH.Checked)
            {
                _document.AdminSettings.Net.IsDHCPEnabled = checkBoxDHCP.Checked;
                _document.AdminSettings.Net.ServerAddress = textBoxIpAddress.Text;
                _document.AdminSettings.Net.SubnetMask = textBoxSubnetMask.Text;
                _document.AdminSettings.Net.GatewayAddress = textBoxGatewayAddress.Text;
                _document.AdminSettings.Net.DnsAddress = textBoxDnsAddress.Text;

                // Stored from the box even when the target option disabled it, so the loaded flag
                // round-trips unchanged.
                _document.AdminSettings.Net.IsDiscoveryEnabled = checkBoxSDDServer.Checked;
                _document.AdminSettings.Net.IsWebServerEnabled = checkBoxWebServer.Checked;
                // When the web server is unchecked the box holds 80, so a disabled server is saved
                // with port 80.
                _document.AdminSettings.Net.WebServerPort = numericUpDownWebPort.Value;
                // This matches readData: with this option the SD website is always stored as
                // enabled, whatever the box shows.
                if (_document.Target.OPTION_WEB_SDCARD)
                    _document.AdminSettings.Net.IsWebSDEnabled = true;
                else
                    _document.AdminSettings.Net.IsWebSDEnabled = checkBoxWebServerSD.Checked;
                // When unchecked, the port box holds 502 and the timeouts keep their last values.
                _document.AdminSettings.Net.IsModbusServerEnabled = checkBoxModbusServer.Checked;
                // Turning the Modbus server off also clears the bridge flag. Turning the server
                // back on later does not restore that flag.
                if (_document.Target.OPTION_MODBUS_BRIDGE && !checkBoxModbusServer.Checked && _document.ExtendedVariables != null)
                {
                    // Writes to ExtendedVariables and not AdminSettings, and only when that object
                    // exists.
                    _document.ExtendedVariables.IsModbusBridgeEnabled = false;
                }

                // The timeouts are stored from their boxes even on targets without session
                // support, where the boxes stay disabled.
                _document.AdminSettings.Net.ModbusServerPort = numericUpDownModbusServerPort.Value;
                _document.AdminSettings.Net.ModbusServerConnectionTimeout100ms = numericUpDownModbusServerConnectionTimeout.Value;
                _document.AdminSettings.Net.ModbusServerSessionTimeout100ms = numericUpDownModbusServerSessionTimeout.Value;

                // The addresses are stored whatever the NTP flag is, so turning the client off
                // keeps the addresses for later.
                _document.AdminSettings.Net.IsNTPClientEnabled = checkBoxNtpClient.Checked && (textBoxNtpAddress1.Text != null || textBoxNtpAddress2.Text != null);
                _document.AdminSettings.Net.NTPServer1IpAddress = textBoxNtpAddress1.Text;
                _document.AdminSettings.Net.NTPServer2IpAddress = textBoxNtpAddress2.Text;
                _document.AdminSettings.Net.IsPingClientEnabled = checkBoxPingClient.Checked && (textBoxPingAddress1.Text != null || textBoxPingAddress2.Text != null);
                _document.AdminSettings.Net.PingServer1IpAddress = textBoxPingAddress1.Text;
                _document.AdminSettings.Net.PingServer2IpAddress = textBoxPingAddress2.Text;
                // The user name and password are stored even when authentication is off, including
                // the default "admin" when no stored value was loaded.
                _document.AdminSettings.Net.IsServerAuthEnabled = checkBoxServerAuth.Checked && (textBoxServerAuthUser.Text != null);
                _document.AdminSettings.Net.ServerUser = textBoxServerAuthUser.Text;
                _document.AdminSettings.Net.ServerPass = textBoxServerAuthPass.Text;
            }

            // The same flag goes to both Cloud and Net, and it is forced false while Ethernet is
            // off. The server name and port are stored only while Ethernet is on.
            _document.AdminSettings.Cloud.IsSYSLOGClientEnabled = (checkBoxEnableETH.Checked && checkBoxEnableSyslog.Checked);
            // Both copies of the flag are written from the same expression. For example, Ethernet
            // on with syslog checked gives true in both, and Ethernet off gives false in both.
            _document.AdminSettings.Net.IsSYSLOGClientEnabled = (checkBoxEnableETH.Checked && checkBoxEnableSyslog.Checked);
            if (checkBoxEnableETH.Checked)
            {
                // The server name is stored even with syslog unchecked. It is then whatever the
                // box holds, which is empty unless it was loaded or typed.
                _document.AdminSettings.Cloud.SYSLOGClientRemoteServerName = textBoxSyslogServer.Text;
                _document.AdminSettings.Cloud.SYSLOGClientRemoteServerPort = numericUpDownSyslogPort.Value;
            }

            // Without this target option, or with Ethernet off, the stored window settings are
            // left untouched, not reset.
            if (checkBoxEnableETH.Checked && _document.Target.OPTION_SOCKET_WIN_SIZE)
            {
                // The size is stored even when the custom window is off. It is then 536 if the box
                // was unchecked here, or the loaded value otherwise.
                _document.AdminSettings.Net.IsCustomSocketWindowEnabled = checkBoxCustomSocketWindowSize.Checked;
                _document.AdminSettings.Net.CustomSocketWindowSize = numericUpDownCustomSocketWindowSize.Value;
            }            
        }

        /// <summary>
        /// Also fires from readData when the stored DHCP flag is true, before the stored addresses
        /// are loaded.
        /// </summary>
        private void checkBoxDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                this.labelIPAddress.Enabled = false;
                this.labelSubnetMask.Enabled = false;
                this.textBoxIpAddress.Enabled = false;
                // Typed static addresses are replaced here, and unchecking DHCP later does not
                // restore them. The subnet mask keeps its text.
                this.textBoxIpAddress.Text = "0.0.0.0";
                this.textBoxSubnetMask.Enabled = false;
                this.textBoxGatewayAddress.Enabled = false;
                this.textBoxGatewayAddress.Text = "0.0.0.0";
            }
            else
            {
                this.labelIPAddress.Enabled = true;
                this.labelSubnetMask.Enabled = true;
                this.textBoxIpAddress.Enabled = true;
                this.textBoxSubnetMask.Enabled = true;
                this.textBoxGatewayAddress.Enabled = true;
                // The checked branch never disables DNS, so this only restates the initial state.
                // DNS is validated in both modes.
                this.textBoxDnsAddress.Enabled = true;
            }
        }

        /// <summary>
        /// Turning the web server off resets the port to 80 and clears authentication and the SDD
        /// server box. Turning it on enables the port only when the target allows a custom web
        /// port.
        /// </summary>
        private void checkBoxWebServer_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                // With the server on, the port can be edited only when the target allows a custom
                // web port. Otherwise it stays at its current value.
                labelWebPort.Enabled = _document.Target.OPTION_WEB_PORT;
                numericUpDownWebPort.Enabled = _document.Target.OPTION_WEB_PORT;
                // Needs _document and its Target to be set, as the lines above read the target
                // options.
                checkBoxServerAuth.Enabled = true;
            }
            else
            {
                labelWebPort.Enabled = false;
                numericUpDownWebPort.Enabled = false;
                numericUpDownWebPort.Value = 80;
                checkBoxServerAuth.Enabled = false;
                // Unchecking authentication fires its own handler, which disables the user and
                // password boxes.
                checkBoxServerAuth.Checked = false;
                // Only the SDD check is cleared. Its Enabled state, set from the target option, is
                // left alone.
                checkBoxSDDServer.Checked = false;
            }
        }

        /// <summary>
        /// Turning the server off resets the port to 502. The timeout controls are touched only
        /// when the target supports sessions; otherwise they stay disabled as in the designer.
        /// </summary>
        private void checkBoxModbusServer_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == true)
            {
                labelModbusPort.Enabled = true;
                numericUpDownModbusServerPort.Enabled = true;

                // Without session support the timeout controls are never enabled, although
                // writeData still stores their values.
                if (_document.Target.OPTION_MODBUS_SRV_SESSION)
                {
                    labelTcpConnectionTimeout.Enabled = true;
                    labelTcpConnectionTimeoutUnit.Enabled = true;
                    numericUpDownModbusServerConnectionTimeout.Enabled = true;

                    labelTcpSessionTimeout.Enabled = true;
                    labelTcpSessionTimeoutUnit.Enabled = true;
                    numericUpDownModbusServerSessionTimeout.Enabled = true;
                }
            }
            else
            {
                labelModbusPort.Enabled = false;
                numericUpDownModbusServerPort.Enabled = false;
                // The timeouts are not reset, unlike the port.
                numericUpDownModbusServerPort.Value = 502;

                if (_document.Target.OPTION_MODBUS_SRV_SESSION)
                {
                    labelTcpConnectionTimeout.Enabled = false;
                    labelTcpConnectionTimeoutUnit.Enabled = false;
                    numericUpDownModbusServerConnectionTimeout.Enabled = false;

                    labelTcpSessionTimeout.Enabled = false;
                    labelTcpSessionTimeoutUnit.Enabled = false;
                    numericUpDownModbusServerSessionTimeout.Enabled = false;
                }
            }
        }

        private void checkBoxNtpClient_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == true)
            {
                labelNTP1.Enabled = true;
                labelNTP2.Enabled = true;
                textBoxNtpAddress1.Enabled = true;
                textBoxNtpAddress2.Enabled = true;
            }
            else
            {
                labelNTP1.Enabled = false;
                labelNTP2.Enabled = false;
                textBoxNtpAddress1.Enabled = false;
                textBoxNtpAddress2.Enabled = false;
            }
        }

        private void checkBoxPingClient_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == true)
            {
                labelPING1.Enabled = true;
                labelPING2.Enabled = true;
                textBoxPingAddress1.Enabled = true;
                textBoxPingAddress2.Enabled = true;
            }
            else
            {
                labelPING1.Enabled = false;
                labelPING2.Enabled = false;
                textBoxPingAddress1.Enabled = false;
                textBoxPingAddress1.Text = "0.0.0.0";
                textBoxPingAddress2.Enabled = false;
                textBoxPingAddress2.Text = "0.0.0.0";
            }
        }

        private void checkBoxServerAuth_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == true)
            {
                labelServerAuthPass.Enabled = true;
                labelServerAuthUser.Enabled = true;
                textBoxServerAuthPass.Enabled = true;
                // The boxes are only enabled or disabled here. Their text survives toggling.
                textBoxServerAuthUser.Enabled = true;
            }
            else
            {
                labelServerAuthPass.Enabled = false;
                labelServerAuthUser.Enabled = false;
                textBoxServerAuthPass.Enabled = false;
                textBoxServerAuthUser.Enabled = false;
            }
        }

        /// <summary>
        /// Drops the document reference so a closed form does not hold on to the project.
        /// </summary>
        private void EthernetDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any event that fires after closing and reads _document would now find null.
            _document = null;
        }

        /// <summary>
        /// Toggles only the four syslog credential controls. readData and writeData never read or
        /// write those fields, and nothing shown enables this box.
        /// </summary>
        private void checkBoxSyslogAuth_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == true)
            {
                labelSyslogPass.Enabled = true;
                labelSyslogUser.Enabled = true;
                textBoxSyslogPass.Enabled = true;
                textBoxSyslogUser.Enabled = true;
            }
            else
            {
                labelSyslogPass.Enabled = false;
                labelSyslogUser.Enabled = false;
                textBoxSyslogPass.Enabled = false;
                textBoxSyslogUser.Enabled = false;
            }
        }

        private void checkBoxEnableSyslog_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == true)
            {
                textBoxSyslogServer.Enabled = true;
                labelSyslogPort.Enabled = true;
                // The authentication box in the same group is not touched by this handler.
                numericUpDownSyslogPort.Enabled = true;

            }
            else
            {
                textBoxSyslogServer.Enabled = false;
                labelSyslogPort.Enabled = false;
                numericUpDownSyslogPort.Enabled = false;
            }
        }

        private void checkBoxCustomSocketWindowSize_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                // Editing is enabled only while the box is checked, and only if the target option
                // enabled the enclosing group.
                numericUpDownCustomSocketWindowSize.Enabled = true;

            }
            else
            {
                // Unchecking puts the size back to 536, so a disabled custom window is stored as
                // 536.
                numericUpDownCustomSocketWindowSize.Enabled = false;
                numericUpDownCustomSocketWindowSize.Value = numericUpDownCustomSocketWindowSize.Minimum;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the help id built from the form name is written to the console. The
            // topic opened is always the same.
            if (Seal.Workspace.WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            // For example, with this form's Name the console shows IDH_NETDATAFORM.
            Seal.Workspace.WorkspaceManager.ShowHelp(this, "1213");
        }

        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetDataForm));
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxGateway = new System.Windows.Forms.GroupBox();
            this.textBoxGatewayAddress = new System.Windows.Forms.TextBox();
            this.labelGateway = new System.Windows.Forms.Label();
            this.textBoxDnsAddress = new System.Windows.Forms.TextBox();
            this.labelDNS = new System.Windows.Forms.Label();
            this.labelDNSInfo = new System.Windows.Forms.Label();
            this.groupBoxTcpIp = new System.Windows.Forms.GroupBox();
            this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.checkBoxDHCP = new System.Windows.Forms.CheckBox();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.tabPageWeb = new System.Windows.Forms.TabPage();
            this.groupBoxWebServer = new System.Windows.Forms.GroupBox();
            this.checkBoxSDDServer = new System.Windows.Forms.CheckBox();
            this.checkBoxServerAuth = new System.Windows.Forms.CheckBox();
            this.textBoxServerAuthPass = new System.Windows.Forms.TextBox();
            this.checkBoxWebServerSD = new System.Windows.Forms.CheckBox();
            this.labelServerAuthPass = new System.Windows.Forms.Label();
            this.numericUpDownWebPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxServerAuthUser = new System.Windows.Forms.TextBox();
            this.labelWebPort = new System.Windows.Forms.Label();
            this.labelServerAuthUser = new System.Windows.Forms.Label();
            this.checkBoxWebServer = new System.Windows.Forms.CheckBox();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.groupBoxModbusServer = new System.Windows.Forms.GroupBox();
            this.labelTcpConnectionTimeoutUnit = new System.Windows.Forms.Label();
            this.labelTcpConnectionTimeout = new System.Windows.Forms.Label();
            this.numericUpDownModbusServerConnectionTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelTcpSessionTimeoutUnit = new System.Windows.Forms.Label();
            this.labelTcpSessionTimeout = new System.Windows.Forms.Label();
            this.numericUpDownModbusServerSessionTimeout = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownModbusServerPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxModbusServer = new System.Windows.Forms.CheckBox();
            this.labelModbusPort = new System.Windows.Forms.Label();
            this.tabPageClients = new System.Windows.Forms.TabPage();
            this.groupBoxSocketSettings = new System.Windows.Forms.GroupBox();
            this.numericUpDownCustomSocketWindowSize = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCustomSocketWindowSize = new System.Windows.Forms.CheckBox();
            this.groupBoxPING = new System.Windows.Forms.GroupBox();
            this.checkBoxPingClient = new System.Windows.Forms.CheckBox();
            this.textBoxPingAddress2 = new System.Windows.Forms.TextBox();
            this.labelPING2 = new System.Windows.Forms.Label();
            this.textBoxPingAddress1 = new System.Windows.Forms.TextBox();
            this.labelPING1 = new System.Windows.Forms.Label();
            this.groupBoxNTP = new System.Windows.Forms.GroupBox();
            this.checkBoxNtpClient = new System.Windows.Forms.CheckBox();
            this.textBoxNtpAddress2 = new System.Windows.Forms.TextBox();
            this.labelNTP2 = new System.Windows.Forms.Label();
            this.textBoxNtpAddress1 = new System.Windows.Forms.TextBox();
            this.labelNTP1 = new System.Windows.Forms.Label();
            this.tabPageSyslog = new System.Windows.Forms.TabPage();
            this.groupBoxSyslogClient = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableSyslog = new System.Windows.Forms.CheckBox();
            this.checkBoxSyslogAuth = new System.Windows.Forms.CheckBox();
            this.labelSyslogPass = new System.Windows.Forms.Label();
            this.labelSyslogUser = new System.Windows.Forms.Label();
            this.textBoxSyslogPass = new System.Windows.Forms.TextBox();
            this.textBoxSyslogUser = new System.Windows.Forms.TextBox();
            this.labelSyslogPort = new System.Windows.Forms.Label();
            this.numericUpDownSyslogPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxSyslogServer = new System.Windows.Forms.TextBox();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.checkBoxEnableETH = new System.Windows.Forms.CheckBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxGateway.SuspendLayout();
            this.groupBoxTcpIp.SuspendLayout();
            this.tabPageWeb.SuspendLayout();
            this.groupBoxWebServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWebPort)).BeginInit();
            this.tabPageModbus.SuspendLayout();
            this.groupBoxModbusServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerConnectionTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerSessionTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerPort)).BeginInit();
            this.tabPageClients.SuspendLayout();
            this.groupBoxSocketSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomSocketWindowSize)).BeginInit();
            this.groupBoxPING.SuspendLayout();
            this.groupBoxNTP.SuspendLayout();
            this.tabPageSyslog.SuspendLayout();
            this.groupBoxSyslogClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSyslogPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(13, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 154;
            this.textBoxLabel.Text = "NET";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(332, 303);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 153;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(226, 303);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 152;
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
            this.tabControlOptions.Controls.Add(this.tabPageWeb);
            this.tabControlOptions.Controls.Add(this.tabPageModbus);
            this.tabControlOptions.Controls.Add(this.tabPageClients);
            this.tabControlOptions.Controls.Add(this.tabPageSyslog);
            this.tabControlOptions.Enabled = false;
            this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(420, 244);
            this.tabControlOptions.TabIndex = 151;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxGateway);
            this.tabPageGeneral.Controls.Add(this.groupBoxTcpIp);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(412, 215);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxGateway
            // 
            this.groupBoxGateway.Controls.Add(this.textBoxGatewayAddress);
            this.groupBoxGateway.Controls.Add(this.labelGateway);
            this.groupBoxGateway.Controls.Add(this.textBoxDnsAddress);
            this.groupBoxGateway.Controls.Add(this.labelDNS);
            this.groupBoxGateway.Controls.Add(this.labelDNSInfo);
            this.groupBoxGateway.Location = new System.Drawing.Point(6, 90);
            this.groupBoxGateway.Name = "groupBoxGateway";
            this.groupBoxGateway.Size = new System.Drawing.Size(400, 122);
            this.groupBoxGateway.TabIndex = 194;
            this.groupBoxGateway.TabStop = false;
            this.groupBoxGateway.Text = "Gateway";
            // 
            // textBoxGatewayAddress
            // 
            this.textBoxGatewayAddress.Location = new System.Drawing.Point(274, 13);
            this.textBoxGatewayAddress.Name = "textBoxGatewayAddress";
            this.textBoxGatewayAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxGatewayAddress.TabIndex = 188;
            this.textBoxGatewayAddress.Text = "192.168.1.1";
            // 
            // labelGateway
            // 
            this.labelGateway.AutoSize = true;
            this.labelGateway.Location = new System.Drawing.Point(165, 16);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(103, 13);
            this.labelGateway.TabIndex = 177;
            this.labelGateway.Text = "Gateway IP Address";
            // 
            // textBoxDnsAddress
            // 
            this.textBoxDnsAddress.Location = new System.Drawing.Point(274, 39);
            this.textBoxDnsAddress.Name = "textBoxDnsAddress";
            this.textBoxDnsAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxDnsAddress.TabIndex = 189;
            this.textBoxDnsAddress.Text = "8.8.8.8";
            // 
            // labelDNS
            // 
            this.labelDNS.AutoSize = true;
            this.labelDNS.Location = new System.Drawing.Point(184, 42);
            this.labelDNS.Name = "labelDNS";
            this.labelDNS.Size = new System.Drawing.Size(84, 13);
            this.labelDNS.TabIndex = 178;
            this.labelDNS.Text = "DNS IP Address";
            // 
            // labelDNSInfo
            // 
            this.labelDNSInfo.AutoSize = true;
            this.labelDNSInfo.Location = new System.Drawing.Point(99, 77);
            this.labelDNSInfo.Name = "labelDNSInfo";
            this.labelDNSInfo.Size = new System.Drawing.Size(227, 13);
            this.labelDNSInfo.TabIndex = 179;
            this.labelDNSInfo.Text = "DNS: use 0.0.0.0 for takes DNS from Gateway";
            // 
            // groupBoxTcpIp
            // 
            this.groupBoxTcpIp.Controls.Add(this.textBoxSubnetMask);
            this.groupBoxTcpIp.Controls.Add(this.labelIPAddress);
            this.groupBoxTcpIp.Controls.Add(this.labelSubnetMask);
            this.groupBoxTcpIp.Controls.Add(this.checkBoxDHCP);
            this.groupBoxTcpIp.Controls.Add(this.textBoxIpAddress);
            this.groupBoxTcpIp.Location = new System.Drawing.Point(6, 6);
            this.groupBoxTcpIp.Name = "groupBoxTcpIp";
            this.groupBoxTcpIp.Size = new System.Drawing.Size(400, 78);
            this.groupBoxTcpIp.TabIndex = 193;
            this.groupBoxTcpIp.TabStop = false;
            this.groupBoxTcpIp.Text = "TCP-IP";
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Location = new System.Drawing.Point(274, 45);
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new System.Drawing.Size(100, 20);
            this.textBoxSubnetMask.TabIndex = 187;
            this.textBoxSubnetMask.Text = "255.255.255.0";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(211, 22);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(58, 13);
            this.labelIPAddress.TabIndex = 175;
            this.labelIPAddress.Text = "IP Address";
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoSize = true;
            this.labelSubnetMask.Location = new System.Drawing.Point(199, 48);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(70, 13);
            this.labelSubnetMask.TabIndex = 176;
            this.labelSubnetMask.Text = "Subnet Mask";
            // 
            // checkBoxDHCP
            // 
            this.checkBoxDHCP.AutoSize = true;
            this.checkBoxDHCP.Location = new System.Drawing.Point(6, 30);
            this.checkBoxDHCP.Name = "checkBoxDHCP";
            this.checkBoxDHCP.Size = new System.Drawing.Size(92, 17);
            this.checkBoxDHCP.TabIndex = 185;
            this.checkBoxDHCP.Text = "Enable DHCP";
            this.checkBoxDHCP.UseVisualStyleBackColor = true;
            this.checkBoxDHCP.CheckedChanged += new System.EventHandler(this.checkBoxDHCP_CheckedChanged);
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(274, 19);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxIpAddress.TabIndex = 186;
            this.textBoxIpAddress.Text = "192.168.1.101";
            // 
            // tabPageWeb
            // 
            this.tabPageWeb.Controls.Add(this.groupBoxWebServer);
            this.tabPageWeb.Location = new System.Drawing.Point(4, 25);
            this.tabPageWeb.Name = "tabPageWeb";
            this.tabPageWeb.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWeb.Size = new System.Drawing.Size(412, 215);
            this.tabPageWeb.TabIndex = 1;
            this.tabPageWeb.Text = "Web Server";
            this.tabPageWeb.UseVisualStyleBackColor = true;
            // 
            // groupBoxWebServer
            // 
            this.groupBoxWebServer.Controls.Add(this.checkBoxSDDServer);
            this.groupBoxWebServer.Controls.Add(this.checkBoxServerAuth);
            this.groupBoxWebServer.Controls.Add(this.textBoxServerAuthPass);
            this.groupBoxWebServer.Controls.Add(this.checkBoxWebServerSD);
            this.groupBoxWebServer.Controls.Add(this.labelServerAuthPass);
            this.groupBoxWebServer.Controls.Add(this.numericUpDownWebPort);
            this.groupBoxWebServer.Controls.Add(this.textBoxServerAuthUser);
            this.groupBoxWebServer.Controls.Add(this.labelWebPort);
            this.groupBoxWebServer.Controls.Add(this.labelServerAuthUser);
            this.groupBoxWebServer.Controls.Add(this.checkBoxWebServer);
            this.groupBoxWebServer.Location = new System.Drawing.Point(6, 6);
            this.groupBoxWebServer.Name = "groupBoxWebServer";
            this.groupBoxWebServer.Size = new System.Drawing.Size(400, 206);
            this.groupBoxWebServer.TabIndex = 193;
            this.groupBoxWebServer.TabStop = false;
            this.groupBoxWebServer.Text = "Web Server";
            // 
            // checkBoxServerAuth
            // 
            this.checkBoxServerAuth.AutoSize = true;
            this.checkBoxServerAuth.Enabled = false;
            this.checkBoxServerAuth.Location = new System.Drawing.Point(6, 83);
            this.checkBoxServerAuth.Name = "checkBoxServerAuth";
            this.checkBoxServerAuth.Size = new System.Drawing.Size(140, 17);
            this.checkBoxServerAuth.TabIndex = 193;
            this.checkBoxServerAuth.Text = "Authentication Required";
            this.checkBoxServerAuth.UseVisualStyleBackColor = true;
            this.checkBoxServerAuth.CheckedChanged += new System.EventHandler(this.checkBoxServerAuth_CheckedChanged);
            // 
            // textBoxServerAuthPass
            // 
            this.textBoxServerAuthPass.Enabled = false;
            this.textBoxServerAuthPass.Location = new System.Drawing.Point(274, 95);
            this.textBoxServerAuthPass.MaxLength = 15;
            this.textBoxServerAuthPass.Name = "textBoxServerAuthPass";
            this.textBoxServerAuthPass.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerAuthPass.TabIndex = 156;
            this.textBoxServerAuthPass.Text = "admin";
            // 
            // checkBoxWebServerSD
            // 
            this.checkBoxWebServerSD.AutoSize = true;
            this.checkBoxWebServerSD.Location = new System.Drawing.Point(131, 20);
            this.checkBoxWebServerSD.Name = "checkBoxWebServerSD";
            this.checkBoxWebServerSD.Size = new System.Drawing.Size(127, 17);
            this.checkBoxWebServerSD.TabIndex = 193;
            this.checkBoxWebServerSD.Text = "Website in SD-CARD";
            this.checkBoxWebServerSD.UseVisualStyleBackColor = true;
            // 
            // labelServerAuthPass
            // 
            this.labelServerAuthPass.AutoSize = true;
            this.labelServerAuthPass.Enabled = false;
            this.labelServerAuthPass.Location = new System.Drawing.Point(215, 98);
            this.labelServerAuthPass.Name = "labelServerAuthPass";
            this.labelServerAuthPass.Size = new System.Drawing.Size(53, 13);
            this.labelServerAuthPass.TabIndex = 155;
            this.labelServerAuthPass.Text = "Password";
            // 
            // numericUpDownWebPort
            // 
            this.numericUpDownWebPort.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownWebPort.Enabled = false;
            this.numericUpDownWebPort.Location = new System.Drawing.Point(310, 19);
            this.numericUpDownWebPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownWebPort.Name = "numericUpDownWebPort";
            this.numericUpDownWebPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownWebPort.TabIndex = 192;
            this.numericUpDownWebPort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // textBoxServerAuthUser
            // 
            this.textBoxServerAuthUser.Enabled = false;
            this.textBoxServerAuthUser.Location = new System.Drawing.Point(274, 69);
            this.textBoxServerAuthUser.MaxLength = 15;
            this.textBoxServerAuthUser.Name = "textBoxServerAuthUser";
            this.textBoxServerAuthUser.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerAuthUser.TabIndex = 154;
            this.textBoxServerAuthUser.Text = "admin";
            // 
            // labelWebPort
            // 
            this.labelWebPort.AutoSize = true;
            this.labelWebPort.Enabled = false;
            this.labelWebPort.Location = new System.Drawing.Point(278, 21);
            this.labelWebPort.Name = "labelWebPort";
            this.labelWebPort.Size = new System.Drawing.Size(26, 13);
            this.labelWebPort.TabIndex = 187;
            this.labelWebPort.Text = "Port";
            // 
            // labelServerAuthUser
            // 
            this.labelServerAuthUser.AutoSize = true;
            this.labelServerAuthUser.Enabled = false;
            this.labelServerAuthUser.Location = new System.Drawing.Point(208, 72);
            this.labelServerAuthUser.Name = "labelServerAuthUser";
            this.labelServerAuthUser.Size = new System.Drawing.Size(60, 13);
            this.labelServerAuthUser.TabIndex = 153;
            this.labelServerAuthUser.Text = "User Name";
            // 
            // checkBoxWebServer
            // 
            this.checkBoxWebServer.AutoSize = true;
            this.checkBoxWebServer.Location = new System.Drawing.Point(6, 20);
            this.checkBoxWebServer.Name = "checkBoxWebServer";
            this.checkBoxWebServer.Size = new System.Drawing.Size(119, 17);
            this.checkBoxWebServer.TabIndex = 191;
            this.checkBoxWebServer.Text = "Enable Web Server";
            this.checkBoxWebServer.UseVisualStyleBackColor = true;
            this.checkBoxWebServer.CheckedChanged += new System.EventHandler(this.checkBoxWebServer_CheckedChanged);
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.groupBoxModbusServer);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 25);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(412, 215);
            this.tabPageModbus.TabIndex = 3;
            this.tabPageModbus.Text = "ModbusServer";
            this.tabPageModbus.UseVisualStyleBackColor = true;
            // 
            // groupBoxModbusServer
            // 
            this.groupBoxModbusServer.Controls.Add(this.labelTcpConnectionTimeoutUnit);
            this.groupBoxModbusServer.Controls.Add(this.labelTcpConnectionTimeout);
            this.groupBoxModbusServer.Controls.Add(this.numericUpDownModbusServerConnectionTimeout);
            this.groupBoxModbusServer.Controls.Add(this.labelTcpSessionTimeoutUnit);
            this.groupBoxModbusServer.Controls.Add(this.labelTcpSessionTimeout);
            this.groupBoxModbusServer.Controls.Add(this.numericUpDownModbusServerSessionTimeout);
            this.groupBoxModbusServer.Controls.Add(this.numericUpDownModbusServerPort);
            this.groupBoxModbusServer.Controls.Add(this.checkBoxModbusServer);
            this.groupBoxModbusServer.Controls.Add(this.labelModbusPort);
            this.groupBoxModbusServer.Location = new System.Drawing.Point(6, 6);
            this.groupBoxModbusServer.Name = "groupBoxModbusServer";
            this.groupBoxModbusServer.Size = new System.Drawing.Size(403, 206);
            this.groupBoxModbusServer.TabIndex = 194;
            this.groupBoxModbusServer.TabStop = false;
            this.groupBoxModbusServer.Text = "TCP-IP Modbus Server";
            // 
            // labelTcpConnectionTimeoutUnit
            // 
            this.labelTcpConnectionTimeoutUnit.AutoSize = true;
            this.labelTcpConnectionTimeoutUnit.Enabled = false;
            this.labelTcpConnectionTimeoutUnit.Location = new System.Drawing.Point(325, 66);
            this.labelTcpConnectionTimeoutUnit.Name = "labelTcpConnectionTimeoutUnit";
            this.labelTcpConnectionTimeoutUnit.Size = new System.Drawing.Size(49, 13);
            this.labelTcpConnectionTimeoutUnit.TabIndex = 256;
            this.labelTcpConnectionTimeoutUnit.Text = "Seconds";
            // 
            // labelTcpConnectionTimeout
            // 
            this.labelTcpConnectionTimeout.AutoSize = true;
            this.labelTcpConnectionTimeout.Enabled = false;
            this.labelTcpConnectionTimeout.Location = new System.Drawing.Point(35, 66);
            this.labelTcpConnectionTimeout.Name = "labelTcpConnectionTimeout";
            this.labelTcpConnectionTimeout.Size = new System.Drawing.Size(102, 13);
            this.labelTcpConnectionTimeout.TabIndex = 255;
            this.labelTcpConnectionTimeout.Text = "Connection Timeout";
            // 
            // numericUpDownModbusServerConnectionTimeout
            // 
            this.numericUpDownModbusServerConnectionTimeout.DecimalPlaces = 1;
            this.numericUpDownModbusServerConnectionTimeout.Enabled = false;
            this.numericUpDownModbusServerConnectionTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownModbusServerConnectionTimeout.Location = new System.Drawing.Point(210, 64);
            this.numericUpDownModbusServerConnectionTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownModbusServerConnectionTimeout.Name = "numericUpDownModbusServerConnectionTimeout";
            this.numericUpDownModbusServerConnectionTimeout.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownModbusServerConnectionTimeout.TabIndex = 254;
            this.numericUpDownModbusServerConnectionTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownModbusServerConnectionTimeout.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            // 
            // labelTcpSessionTimeoutUnit
            // 
            this.labelTcpSessionTimeoutUnit.AutoSize = true;
            this.labelTcpSessionTimeoutUnit.Enabled = false;
            this.labelTcpSessionTimeoutUnit.Location = new System.Drawing.Point(325, 92);
            this.labelTcpSessionTimeoutUnit.Name = "labelTcpSessionTimeoutUnit";
            this.labelTcpSessionTimeoutUnit.Size = new System.Drawing.Size(49, 13);
            this.labelTcpSessionTimeoutUnit.TabIndex = 253;
            this.labelTcpSessionTimeoutUnit.Text = "Seconds";
            // 
            // labelTcpSessionTimeout
            // 
            this.labelTcpSessionTimeout.AutoSize = true;
            this.labelTcpSessionTimeout.Enabled = false;
            this.labelTcpSessionTimeout.Location = new System.Drawing.Point(35, 92);
            this.labelTcpSessionTimeout.Name = "labelTcpSessionTimeout";
            this.labelTcpSessionTimeout.Size = new System.Drawing.Size(85, 13);
            this.labelTcpSessionTimeout.TabIndex = 252;
            this.labelTcpSessionTimeout.Text = "Session Timeout";
            // 
            // numericUpDownModbusServerSessionTimeout
            // 
            this.numericUpDownModbusServerSessionTimeout.DecimalPlaces = 1;
            this.numericUpDownModbusServerSessionTimeout.Enabled = false;
            this.numericUpDownModbusServerSessionTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownModbusServerSessionTimeout.Location = new System.Drawing.Point(210, 90);
            this.numericUpDownModbusServerSessionTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownModbusServerSessionTimeout.Name = "numericUpDownModbusServerSessionTimeout";
            this.numericUpDownModbusServerSessionTimeout.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownModbusServerSessionTimeout.TabIndex = 250;
            this.numericUpDownModbusServerSessionTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownModbusServerSessionTimeout.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // numericUpDownModbusServerPort
            // 
            this.numericUpDownModbusServerPort.Enabled = false;
            this.numericUpDownModbusServerPort.Location = new System.Drawing.Point(310, 19);
            this.numericUpDownModbusServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownModbusServerPort.Name = "numericUpDownModbusServerPort";
            this.numericUpDownModbusServerPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownModbusServerPort.TabIndex = 192;
            this.numericUpDownModbusServerPort.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
            // 
            // checkBoxModbusServer
            // 
            this.checkBoxModbusServer.AutoSize = true;
            this.checkBoxModbusServer.Location = new System.Drawing.Point(6, 20);
            this.checkBoxModbusServer.Name = "checkBoxModbusServer";
            this.checkBoxModbusServer.Size = new System.Drawing.Size(171, 17);
            this.checkBoxModbusServer.TabIndex = 189;
            this.checkBoxModbusServer.Text = "Enable Modbus TCP-IP Server";
            this.checkBoxModbusServer.UseVisualStyleBackColor = true;
            this.checkBoxModbusServer.CheckedChanged += new System.EventHandler(this.checkBoxModbusServer_CheckedChanged);
            // 
            // labelModbusPort
            // 
            this.labelModbusPort.AutoSize = true;
            this.labelModbusPort.Enabled = false;
            this.labelModbusPort.Location = new System.Drawing.Point(278, 21);
            this.labelModbusPort.Name = "labelModbusPort";
            this.labelModbusPort.Size = new System.Drawing.Size(26, 13);
            this.labelModbusPort.TabIndex = 174;
            this.labelModbusPort.Text = "Port";
            // 
            // tabPageClients
            // 
            this.tabPageClients.Controls.Add(this.groupBoxSocketSettings);
            this.tabPageClients.Controls.Add(this.groupBoxPING);
            this.tabPageClients.Controls.Add(this.groupBoxNTP);
            this.tabPageClients.Location = new System.Drawing.Point(4, 25);
            this.tabPageClients.Name = "tabPageClients";
            this.tabPageClients.Size = new System.Drawing.Size(412, 215);
            this.tabPageClients.TabIndex = 2;
            this.tabPageClients.Text = "Internet Services";
            this.tabPageClients.UseVisualStyleBackColor = true;
            // 
            // groupBoxSocketSettings
            // 
            this.groupBoxSocketSettings.Controls.Add(this.numericUpDownCustomSocketWindowSize);
            this.groupBoxSocketSettings.Controls.Add(this.checkBoxCustomSocketWindowSize);
            this.groupBoxSocketSettings.Enabled = false;
            this.groupBoxSocketSettings.Location = new System.Drawing.Point(6, 172);
            this.groupBoxSocketSettings.Name = "groupBoxSocketSettings";
            this.groupBoxSocketSettings.Size = new System.Drawing.Size(400, 40);
            this.groupBoxSocketSettings.TabIndex = 194;
            this.groupBoxSocketSettings.TabStop = false;
            this.groupBoxSocketSettings.Text = "Advanced Settings";
            // 
            // numericUpDownCustomSocketWindowSize
            // 
            this.numericUpDownCustomSocketWindowSize.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownCustomSocketWindowSize.Enabled = false;
            this.numericUpDownCustomSocketWindowSize.Location = new System.Drawing.Point(274, 14);
            this.numericUpDownCustomSocketWindowSize.Maximum = new decimal(new int[] {
            1460,
            0,
            0,
            0});
            this.numericUpDownCustomSocketWindowSize.Minimum = new decimal(new int[] {
            536,
            0,
            0,
            0});
            this.numericUpDownCustomSocketWindowSize.Name = "numericUpDownCustomSocketWindowSize";
            this.numericUpDownCustomSocketWindowSize.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownCustomSocketWindowSize.TabIndex = 194;
            this.numericUpDownCustomSocketWindowSize.Value = new decimal(new int[] {
            536,
            0,
            0,
            0});
            // 
            // checkBoxCustomSocketWindowSize
            // 
            this.checkBoxCustomSocketWindowSize.AutoSize = true;
            this.checkBoxCustomSocketWindowSize.Location = new System.Drawing.Point(6, 19);
            this.checkBoxCustomSocketWindowSize.Name = "checkBoxCustomSocketWindowSize";
            this.checkBoxCustomSocketWindowSize.Size = new System.Drawing.Size(180, 17);
            this.checkBoxCustomSocketWindowSize.TabIndex = 193;
            this.checkBoxCustomSocketWindowSize.Text = "Socket Window Size (max 1460)";
            this.checkBoxCustomSocketWindowSize.UseVisualStyleBackColor = true;
            this.checkBoxCustomSocketWindowSize.CheckedChanged += new System.EventHandler(this.checkBoxCustomSocketWindowSize_CheckedChanged);
            // 
            // groupBoxPING
            // 
            this.groupBoxPING.Controls.Add(this.checkBoxPingClient);
            this.groupBoxPING.Controls.Add(this.textBoxPingAddress2);
            this.groupBoxPING.Controls.Add(this.labelPING2);
            this.groupBoxPING.Controls.Add(this.textBoxPingAddress1);
            this.groupBoxPING.Controls.Add(this.labelPING1);
            this.groupBoxPING.Enabled = false;
            this.groupBoxPING.Location = new System.Drawing.Point(6, 90);
            this.groupBoxPING.Name = "groupBoxPING";
            this.groupBoxPING.Size = new System.Drawing.Size(400, 76);
            this.groupBoxPING.TabIndex = 193;
            this.groupBoxPING.TabStop = false;
            this.groupBoxPING.Text = "PING Client";
            // 
            // checkBoxPingClient
            // 
            this.checkBoxPingClient.AutoSize = true;
            this.checkBoxPingClient.Location = new System.Drawing.Point(6, 33);
            this.checkBoxPingClient.Name = "checkBoxPingClient";
            this.checkBoxPingClient.Size = new System.Drawing.Size(163, 17);
            this.checkBoxPingClient.TabIndex = 192;
            this.checkBoxPingClient.Text = "Enable Periodic PING Check";
            this.checkBoxPingClient.UseVisualStyleBackColor = true;
            this.checkBoxPingClient.CheckedChanged += new System.EventHandler(this.checkBoxPingClient_CheckedChanged);
            // 
            // textBoxPingAddress2
            // 
            this.textBoxPingAddress2.Enabled = false;
            this.textBoxPingAddress2.Location = new System.Drawing.Point(274, 45);
            this.textBoxPingAddress2.Name = "textBoxPingAddress2";
            this.textBoxPingAddress2.Size = new System.Drawing.Size(100, 20);
            this.textBoxPingAddress2.TabIndex = 173;
            this.textBoxPingAddress2.Text = "0.0.0.0";
            // 
            // labelPING2
            // 
            this.labelPING2.AutoSize = true;
            this.labelPING2.Enabled = false;
            this.labelPING2.Location = new System.Drawing.Point(174, 48);
            this.labelPING2.Name = "labelPING2";
            this.labelPING2.Size = new System.Drawing.Size(93, 13);
            this.labelPING2.TabIndex = 169;
            this.labelPING2.Text = "PING2 IP Address";
            // 
            // textBoxPingAddress1
            // 
            this.textBoxPingAddress1.Enabled = false;
            this.textBoxPingAddress1.Location = new System.Drawing.Point(274, 19);
            this.textBoxPingAddress1.Name = "textBoxPingAddress1";
            this.textBoxPingAddress1.Size = new System.Drawing.Size(100, 20);
            this.textBoxPingAddress1.TabIndex = 172;
            this.textBoxPingAddress1.Text = "0.0.0.0";
            // 
            // labelPING1
            // 
            this.labelPING1.AutoSize = true;
            this.labelPING1.Enabled = false;
            this.labelPING1.Location = new System.Drawing.Point(174, 22);
            this.labelPING1.Name = "labelPING1";
            this.labelPING1.Size = new System.Drawing.Size(93, 13);
            this.labelPING1.TabIndex = 168;
            this.labelPING1.Text = "PING1 IP Address";
            // 
            // groupBoxNTP
            // 
            this.groupBoxNTP.Controls.Add(this.checkBoxNtpClient);
            this.groupBoxNTP.Controls.Add(this.textBoxNtpAddress2);
            this.groupBoxNTP.Controls.Add(this.labelNTP2);
            this.groupBoxNTP.Controls.Add(this.textBoxNtpAddress1);
            this.groupBoxNTP.Controls.Add(this.labelNTP1);
            this.groupBoxNTP.Location = new System.Drawing.Point(6, 6);
            this.groupBoxNTP.Name = "groupBoxNTP";
            this.groupBoxNTP.Size = new System.Drawing.Size(400, 78);
            this.groupBoxNTP.TabIndex = 184;
            this.groupBoxNTP.TabStop = false;
            this.groupBoxNTP.Text = "NTP Client";
            // 
            // checkBoxNtpClient
            // 
            this.checkBoxNtpClient.AutoSize = true;
            this.checkBoxNtpClient.Location = new System.Drawing.Point(6, 33);
            this.checkBoxNtpClient.Name = "checkBoxNtpClient";
            this.checkBoxNtpClient.Size = new System.Drawing.Size(113, 17);
            this.checkBoxNtpClient.TabIndex = 192;
            this.checkBoxNtpClient.Text = "Enable NTP Client";
            this.checkBoxNtpClient.UseVisualStyleBackColor = true;
            this.checkBoxNtpClient.CheckedChanged += new System.EventHandler(this.checkBoxNtpClient_CheckedChanged);
            // 
            // textBoxNtpAddress2
            // 
            this.textBoxNtpAddress2.Enabled = false;
            this.textBoxNtpAddress2.Location = new System.Drawing.Point(274, 45);
            this.textBoxNtpAddress2.Name = "textBoxNtpAddress2";
            this.textBoxNtpAddress2.Size = new System.Drawing.Size(100, 20);
            this.textBoxNtpAddress2.TabIndex = 173;
            this.textBoxNtpAddress2.Text = "193.204.114.233";
            // 
            // labelNTP2
            // 
            this.labelNTP2.AutoSize = true;
            this.labelNTP2.Enabled = false;
            this.labelNTP2.Location = new System.Drawing.Point(179, 48);
            this.labelNTP2.Name = "labelNTP2";
            this.labelNTP2.Size = new System.Drawing.Size(89, 13);
            this.labelNTP2.TabIndex = 169;
            this.labelNTP2.Text = "NTP2 IP Address";
            // 
            // textBoxNtpAddress1
            // 
            this.textBoxNtpAddress1.Enabled = false;
            this.textBoxNtpAddress1.Location = new System.Drawing.Point(274, 19);
            this.textBoxNtpAddress1.Name = "textBoxNtpAddress1";
            this.textBoxNtpAddress1.Size = new System.Drawing.Size(100, 20);
            this.textBoxNtpAddress1.TabIndex = 172;
            this.textBoxNtpAddress1.Text = "193.204.114.232";
            // 
            // labelNTP1
            // 
            this.labelNTP1.AutoSize = true;
            this.labelNTP1.Enabled = false;
            this.labelNTP1.Location = new System.Drawing.Point(179, 22);
            this.labelNTP1.Name = "labelNTP1";
            this.labelNTP1.Size = new System.Drawing.Size(89, 13);
            this.labelNTP1.TabIndex = 168;
            this.labelNTP1.Text = "NTP1 IP Address";
            // 
            // tabPageSyslog
            // 
            this.tabPageSyslog.Controls.Add(this.groupBoxSyslogClient);
            this.tabPageSyslog.Location = new System.Drawing.Point(4, 25);
            this.tabPageSyslog.Name = "tabPageSyslog";
            this.tabPageSyslog.Size = new System.Drawing.Size(412, 215);
            this.tabPageSyslog.TabIndex = 4;
            this.tabPageSyslog.Text = "SYSLOG";
            this.tabPageSyslog.UseVisualStyleBackColor = true;
            // 
            // groupBoxSyslogClient
            // 
            this.groupBoxSyslogClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSyslogClient.Controls.Add(this.checkBoxEnableSyslog);
            this.groupBoxSyslogClient.Controls.Add(this.checkBoxSyslogAuth);
            this.groupBoxSyslogClient.Controls.Add(this.labelSyslogPass);
            this.groupBoxSyslogClient.Controls.Add(this.labelSyslogUser);
            this.groupBoxSyslogClient.Controls.Add(this.textBoxSyslogPass);
            this.groupBoxSyslogClient.Controls.Add(this.textBoxSyslogUser);
            this.groupBoxSyslogClient.Controls.Add(this.labelSyslogPort);
            this.groupBoxSyslogClient.Controls.Add(this.numericUpDownSyslogPort);
            this.groupBoxSyslogClient.Controls.Add(this.textBoxSyslogServer);
            this.groupBoxSyslogClient.Enabled = false;
            this.groupBoxSyslogClient.Location = new System.Drawing.Point(6, 6);
            this.groupBoxSyslogClient.Name = "groupBoxSyslogClient";
            this.groupBoxSyslogClient.Size = new System.Drawing.Size(400, 206);
            this.groupBoxSyslogClient.TabIndex = 130;
            this.groupBoxSyslogClient.TabStop = false;
            this.groupBoxSyslogClient.Text = "SYSLOG Client";
            // 
            // checkBoxEnableSyslog
            // 
            this.checkBoxEnableSyslog.AutoSize = true;
            this.checkBoxEnableSyslog.Location = new System.Drawing.Point(6, 20);
            this.checkBoxEnableSyslog.Name = "checkBoxEnableSyslog";
            this.checkBoxEnableSyslog.Size = new System.Drawing.Size(134, 17);
            this.checkBoxEnableSyslog.TabIndex = 197;
            this.checkBoxEnableSyslog.Text = "Enable SYSLOG Client";
            this.checkBoxEnableSyslog.UseVisualStyleBackColor = true;
            this.checkBoxEnableSyslog.CheckedChanged += new System.EventHandler(this.checkBoxEnableSyslog_CheckedChanged);
            // 
            // checkBoxSyslogAuth
            // 
            this.checkBoxSyslogAuth.AutoSize = true;
            this.checkBoxSyslogAuth.Enabled = false;
            this.checkBoxSyslogAuth.Location = new System.Drawing.Point(6, 81);
            this.checkBoxSyslogAuth.Name = "checkBoxSyslogAuth";
            this.checkBoxSyslogAuth.Size = new System.Drawing.Size(140, 17);
            this.checkBoxSyslogAuth.TabIndex = 194;
            this.checkBoxSyslogAuth.Text = "Authentication Required";
            this.checkBoxSyslogAuth.UseVisualStyleBackColor = true;
            this.checkBoxSyslogAuth.CheckedChanged += new System.EventHandler(this.checkBoxSyslogAuth_CheckedChanged);
            // 
            // labelSyslogPass
            // 
            this.labelSyslogPass.AutoSize = true;
            this.labelSyslogPass.Enabled = false;
            this.labelSyslogPass.Location = new System.Drawing.Point(190, 97);
            this.labelSyslogPass.Name = "labelSyslogPass";
            this.labelSyslogPass.Size = new System.Drawing.Size(53, 13);
            this.labelSyslogPass.TabIndex = 196;
            this.labelSyslogPass.Text = "Password";
            // 
            // labelSyslogUser
            // 
            this.labelSyslogUser.AutoSize = true;
            this.labelSyslogUser.Enabled = false;
            this.labelSyslogUser.Location = new System.Drawing.Point(183, 71);
            this.labelSyslogUser.Name = "labelSyslogUser";
            this.labelSyslogUser.Size = new System.Drawing.Size(60, 13);
            this.labelSyslogUser.TabIndex = 195;
            this.labelSyslogUser.Text = "User Name";
            // 
            // textBoxSyslogPass
            // 
            this.textBoxSyslogPass.Enabled = false;
            this.textBoxSyslogPass.Location = new System.Drawing.Point(249, 94);
            this.textBoxSyslogPass.MaxLength = 47;
            this.textBoxSyslogPass.Name = "textBoxSyslogPass";
            this.textBoxSyslogPass.Size = new System.Drawing.Size(140, 20);
            this.textBoxSyslogPass.TabIndex = 193;
            // 
            // textBoxSyslogUser
            // 
            this.textBoxSyslogUser.Enabled = false;
            this.textBoxSyslogUser.Location = new System.Drawing.Point(249, 68);
            this.textBoxSyslogUser.MaxLength = 47;
            this.textBoxSyslogUser.Name = "textBoxSyslogUser";
            this.textBoxSyslogUser.Size = new System.Drawing.Size(140, 20);
            this.textBoxSyslogUser.TabIndex = 192;
            // 
            // labelSyslogPort
            // 
            this.labelSyslogPort.AutoSize = true;
            this.labelSyslogPort.Enabled = false;
            this.labelSyslogPort.Location = new System.Drawing.Point(293, 21);
            this.labelSyslogPort.Name = "labelSyslogPort";
            this.labelSyslogPort.Size = new System.Drawing.Size(26, 13);
            this.labelSyslogPort.TabIndex = 168;
            this.labelSyslogPort.Text = "Port";
            // 
            // numericUpDownSyslogPort
            // 
            this.numericUpDownSyslogPort.Enabled = false;
            this.numericUpDownSyslogPort.Location = new System.Drawing.Point(325, 19);
            this.numericUpDownSyslogPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownSyslogPort.Name = "numericUpDownSyslogPort";
            this.numericUpDownSyslogPort.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownSyslogPort.TabIndex = 167;
            this.numericUpDownSyslogPort.Value = new decimal(new int[] {
            514,
            0,
            0,
            0});
            // 
            // textBoxSyslogServer
            // 
            this.textBoxSyslogServer.Enabled = false;
            this.textBoxSyslogServer.Location = new System.Drawing.Point(148, 18);
            this.textBoxSyslogServer.MaxLength = 47;
            this.textBoxSyslogServer.Name = "textBoxSyslogServer";
            this.textBoxSyslogServer.Size = new System.Drawing.Size(139, 20);
            this.textBoxSyslogServer.TabIndex = 164;
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonShowHelp.Image")));
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 303);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 180;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // checkBoxEnableETH
            // 
            this.checkBoxEnableETH.AutoSize = true;
            this.checkBoxEnableETH.Location = new System.Drawing.Point(369, 23);
            this.checkBoxEnableETH.Name = "checkBoxEnableETH";
            this.checkBoxEnableETH.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnableETH.TabIndex = 184;
            this.checkBoxEnableETH.Text = "Enable";
            this.checkBoxEnableETH.UseVisualStyleBackColor = true;
            this.checkBoxEnableETH.CheckedChanged += new System.EventHandler(this.checkBoxEnableETH_CheckedChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(230, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(133, 13);
            this.labelDescription.TabIndex = 185;
            this.labelDescription.Text = "Configure LAN Connection";
            // 
            // checkBoxSDDServer
            // 
            this.checkBoxSDDServer.AutoSize = true;
            this.checkBoxSDDServer.Location = new System.Drawing.Point(6, 43);
            this.checkBoxSDDServer.Name = "checkBoxSSDServer";
            this.checkBoxSDDServer.Size = new System.Drawing.Size(119, 17);
            this.checkBoxSDDServer.TabIndex = 194;
            this.checkBoxSDDServer.Text = "Enable SDD Server";
            this.checkBoxSDDServer.UseVisualStyleBackColor = true;
            // 
            // NetDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 338);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.checkBoxEnableETH);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NetDataForm";
            this.Text = "EthernetDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EthernetDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxGateway.ResumeLayout(false);
            this.groupBoxGateway.PerformLayout();
            this.groupBoxTcpIp.ResumeLayout(false);
            this.groupBoxTcpIp.PerformLayout();
            this.tabPageWeb.ResumeLayout(false);
            this.groupBoxWebServer.ResumeLayout(false);
            this.groupBoxWebServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWebPort)).EndInit();
            this.tabPageModbus.ResumeLayout(false);
            this.groupBoxModbusServer.ResumeLayout(false);
            this.groupBoxModbusServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerConnectionTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerSessionTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusServerPort)).EndInit();
            this.tabPageClients.ResumeLayout(false);
            this.groupBoxSocketSettings.ResumeLayout(false);
            this.groupBoxSocketSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomSocketWindowSize)).EndInit();
            this.groupBoxPING.ResumeLayout(false);
            this.groupBoxPING.PerformLayout();
            this.groupBoxNTP.ResumeLayout(false);
            this.groupBoxNTP.PerformLayout();
            this.tabPageSyslog.ResumeLayout(false);
            this.groupBoxSyslogClient.ResumeLayout(false);
            this.groupBoxSyslogClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSyslogPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
