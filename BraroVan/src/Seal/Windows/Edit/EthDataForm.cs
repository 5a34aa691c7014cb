/*
 * Edits the Ethernet part of a project document's admin settings in a dialog. The constructor
 * calls readData to copy the stored values into the controls, and setting each checkbox there
 * fires its CheckedChanged handler, which enables or disables the related fields. The handlers
 * also couple the controls: FTP and web server exclude each other, and FTP forces authentication
 * on. On Apply, validateForm marks bad fields with the error provider; only when every check
 * passes does writeData copy the controls back into the settings and the dialog close.
 */
using System;
using System.Windows.Forms;

using Seal.Document;
using Seal.Assets;
using Seal.Forms;
using Seal.Workspace;

namespace Seal.Windows.Edit
{
    public partial class EthDataForm : Form
    {
        /// <summary>
        /// The document being edited; set by the constructor and cleared when the form closes.
        /// </summary>
        private ProjectDocument _document;

        public EthDataForm(ProjectDocument doc)
        {
            // Must run before readData, because readData writes into controls that
            // InitializeComponent creates.
            InitializeComponent();
            _document = doc;
            // With no document or no admin settings, the form opens with its designer defaults and
            // nothing is loaded.
            if (_document != null && _document.AdminSettings != null)
            {
                readData();
            }
        }

        #region Events
        private void checkBoxEnableETH_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            // Tracks the Enable box: the whole tab control is usable only while Ethernet is on.
            // Both branches return to the first tab.
            if (chkbox.Checked)
            {
                tabControlOptions.Enabled = true;
                tabControlOptions.SelectedIndex = 0;
            }
            else
            {
                tabControlOptions.Enabled = false;
                tabControlOptions.SelectedIndex = 0;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // When validation fails, the dialog stays open with error icons beside the bad fields
            // and nothing is written.
            if (validateForm())
            {
                if (_document != null && _document.AdminSettings != null)
                {
                    // Runs before writeData, so the workspace context is saved while the settings
                    // still hold their old values. The caption is built from the Ethernet label.
                    WorkspaceManager.Windows.SaveContext(String.Format(Seal.Properties.Resources.FormatCaptionEditConfiguration, _document.AdminSettings.Eth.Data.Label));
                    writeData();
                    WorkspaceManager.Windows.UpdateMenuState();
                }
                Close();
            }
        }
        #endregion

        #region method form Data
        private void readData()
        {
            textBoxLabel.Text = _document.AdminSettings.Eth.Data.Label;
            this.Text = _document.AdminSettings.Eth.Data.Label + " " + _document.AdminSettings.Eth.Data.ShortDescription;
            // The designer leaves this box unchecked, so loading true changes it and fires
            // checkBoxEnableETH_CheckedChanged, which enables the tab control.
            checkBoxEnableETH.Checked = _document.AdminSettings.Eth.IsEnabled;
            // Only when Ethernet is enabled are the fields below loaded; otherwise the controls
            // keep their designer defaults.
            if (_document.AdminSettings.Eth.IsEnabled)
            {
                // The DHCP handler runs only when the value changes. Checking the box disables the
                // address fields, and the stored addresses are still written into them below.
                checkBoxDHCP.Checked = _document.AdminSettings.Eth.IsDHCPEnabled;
                textBoxIpAddress.Text = _document.AdminSettings.Eth.ServerAddress;
                textBoxSubnetMask.Text = _document.AdminSettings.Eth.SubnetMask;
                textBoxGatewayAddress.Text = _document.AdminSettings.Eth.GatewayAddress;
                textBoxDnsAddress.Text = _document.AdminSettings.Eth.DnsAddress;
                //Server Ftp/Web
                checkBoxFtpServer.Checked = _document.AdminSettings.Eth.IsFTPServerEnabled;
                // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside 0 to
                // 65535, the range the designer sets.
                numericUpDownFtpPort.Value = _document.AdminSettings.Eth.FTPServerPort;
                // Loaded after the FTP box. If both stored flags are true, the web handler shows
                // the warning and unchecks FTP during loading.
                checkBoxWebServer.Checked = _document.AdminSettings.Eth.IsWebServerEnabled;
                checkBoxWebServerSD.Checked = _document.AdminSettings.Eth.IsWebSDEnabled;
                numericUpDownWebPort.Value = _document.AdminSettings.Eth.WebServerPort;
                //Server Modbus
                checkBoxModbusServer.Checked = _document.AdminSettings.Eth.IsModbusServerEnabled;
                numericUpDownModbusPort.Value = _document.AdminSettings.Eth.ModbusServerPort;
                //Client Ntp
                checkBoxNtpClient.Checked = _document.AdminSettings.Eth.IsNTPClientEnabled;
                textBoxNtpAddress1.Text = _document.AdminSettings.Eth.NTPServer1IpAddress;
                textBoxNtpAddress2.Text = _document.AdminSettings.Eth.NTPServer2IpAddress;

                // Set after the FTP handler may already have checked this box. Storing false while
                // FTP is on leads the auth handler to re-check it and warn.
                checkBoxServerAuth.Checked = _document.AdminSettings.Eth.IsServerAuthEnabled;
                textBoxServerAuthUser.Text = _document.AdminSettings.Eth.ServerUser;
                textBoxServerAuthPass.Text = _document.AdminSettings.Eth.ServerPass;
            }
        }

        private bool validateForm()
        {
            // All checks run without stopping at the first failure, so the user sees every bad
            // field at once.
            bool valid = true;

            //IP Address
            if (!checkBoxDHCP.Checked && !DataHelper.IsValidIpAddress(textBoxIpAddress.Text))
            {
                errorProviderValidate.SetError(textBoxIpAddress, Seal.Properties.Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                // Clearing the error on each pass removes an icon left by an earlier failed Apply.
                errorProviderValidate.SetError(textBoxIpAddress, String.Empty);
            }
            //subnet
            if (!checkBoxDHCP.Checked && !DataHelper.IsValidIpAddress(textBoxSubnetMask.Text))
            {
                errorProviderValidate.SetError(textBoxSubnetMask, Seal.Properties.Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxSubnetMask, String.Empty);
            }
            //gateway
            if (!DataHelper.IsValidIpAddress(textBoxGatewayAddress.Text))
            {
                errorProviderValidate.SetError(textBoxGatewayAddress, Seal.Properties.Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxGatewayAddress, String.Empty);
            }
            //dns
            if (!DataHelper.IsValidIpAddress(textBoxDnsAddress.Text))
            {
                errorProviderValidate.SetError(textBoxDnsAddress, Seal.Properties.Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxDnsAddress, String.Empty);
            }
            //ntp1
            if (checkBoxNtpClient.Checked && !DataHelper.IsValidIpAddress(textBoxNtpAddress1.Text))
            {
                errorProviderValidate.SetError(textBoxNtpAddress1, Seal.Properties.Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxNtpAddress1, String.Empty);
            }
            //ntp2
            if (checkBoxNtpClient.Checked && !DataHelper.IsValidIpAddress(textBoxNtpAddress2.Text))
            {
                errorProviderValidate.SetError(textBoxNtpAddress2, Seal.Properties.Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxNtpAddress2, String.Empty);
            }
            //Server FTP/WEB
            if (checkBoxServerAuth.Checked && (textBoxServerAuthPass.Text == null || textBoxServerAuthPass.Text == String.Empty || !DataHelper.IsSafeXMLString(textBoxServerAuthPass.Text)))
            {
                errorProviderValidate.SetError(textBoxServerAuthPass, Seal.Properties.Resources.StringXmlSafeError);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxServerAuthPass, String.Empty);
            }


            if (checkBoxServerAuth.Checked && (textBoxServerAuthUser.Text == null || textBoxServerAuthUser.Text == String.Empty || !DataHelper.IsSafeXMLString(textBoxServerAuthUser.Text)))
            {
                errorProviderValidate.SetError(textBoxServerAuthUser, Seal.Properties.Resources.StringXmlSafeError);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxServerAuthUser, String.Empty);
            }

            return valid;
        }

        private void writeData()
        {
            //ETH
            _document.AdminSettings.Eth.IsEnabled = checkBoxEnableETH.Checked;
            // As readData loads the fields below only while Ethernet is on, they are stored only
            // then; with Ethernet off the stored values are kept.
            if (!checkBoxEnableETH.Checked) return;
            _document.AdminSettings.Eth.IsDHCPEnabled = checkBoxDHCP.Checked;
            _document.AdminSettings.Eth.ServerAddress = textBoxIpAddress.Text;
            _document.AdminSettings.Eth.SubnetMask = textBoxSubnetMask.Text;
            _document.AdminSettings.Eth.GatewayAddress = textBoxGatewayAddress.Text;
            _document.AdminSettings.Eth.DnsAddress = textBoxDnsAddress.Text;
            //Server Ftp
            _document.AdminSettings.Eth.IsFTPServerEnabled = checkBoxFtpServer.Checked;
            // The port is taken straight from the NumericUpDown, so it is a decimal between 0 and
            // 65535.
            _document.AdminSettings.Eth.FTPServerPort = numericUpDownFtpPort.Value;
            //Server Web
            _document.AdminSettings.Eth.IsWebServerEnabled = checkBoxWebServer.Checked;
            _document.AdminSettings.Eth.WebServerPort = numericUpDownWebPort.Value;
            _document.AdminSettings.Eth.IsWebSDEnabled = checkBoxWebServerSD.Checked;
            //Server Modbus
            _document.AdminSettings.Eth.IsModbusServerEnabled = checkBoxModbusServer.Checked;
            _document.AdminSettings.Eth.ModbusServerPort = numericUpDownModbusPort.Value;
            //Client Ntp
            _document.AdminSettings.Eth.IsNTPClientEnabled = checkBoxNtpClient.Checked && (textBoxNtpAddress1.Text != null || textBoxNtpAddress2.Text != null);
            _document.AdminSettings.Eth.NTPServer1IpAddress = textBoxNtpAddress1.Text;
            _document.AdminSettings.Eth.NTPServer2IpAddress = textBoxNtpAddress2.Text;

            _document.AdminSettings.Eth.IsServerAuthEnabled = checkBoxServerAuth.Checked && (textBoxServerAuthUser.Text != null);
            _document.AdminSettings.Eth.ServerUser = textBoxServerAuthUser.Text;
            _document.AdminSettings.Eth.ServerPass = textBoxServerAuthPass.Text;
        }

        private void checkBoxDHCP_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            if (chkbox.Checked)
            {
                // Under DHCP the static IP, the subnet mask and the whole gateway group are
                // disabled.
                labelIPAddress.Enabled = false;
                labelSubnetMask.Enabled = false;
                textBoxIpAddress.Enabled = false;
                textBoxSubnetMask.Enabled = false;
                groupBoxGateway.Enabled = false;
            }
            else
            {
                labelIPAddress.Enabled = true;
                labelSubnetMask.Enabled = true;
                textBoxIpAddress.Enabled = true;
                textBoxIpAddress.Text = "0.0.0.0";
                textBoxSubnetMask.Enabled = true;
                textBoxSubnetMask.Text = "255.255.255.255";
                groupBoxGateway.Enabled = true;
            }
        }

        private void checkBoxFtpServer_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            if (chkbox.Checked)
            {
                // Only one of FTP and web server may be on. Unchecking the web box here runs its
                // handler, which disables and unchecks authentication; the lines below then enable
                // and check it again.
                if (checkBoxWebServer.Checked)
                {
                    MessageBox.Show(Seal.Properties.Resources.WebAndFtpServerError, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    checkBoxWebServer.Checked = false;
                }
                labelFtpPort.Enabled = true;
                numericUpDownFtpPort.Enabled = true;
                checkBoxServerAuth.Enabled = true;
                // FTP always turns authentication on. The auth handler refuses to turn it off
                // while FTP is checked.
                checkBoxServerAuth.Checked = true;
            }
            else
            {
                labelFtpPort.Enabled = false;
                numericUpDownFtpPort.Enabled = false;
                // Unchecking FTP restores port 21. Unchecking auth then runs its handler, which
                // sees FTP is off and disables the user and password fields.
                numericUpDownFtpPort.Value = 21;
                checkBoxServerAuth.Enabled = false;
                checkBoxServerAuth.Checked = false;
            }
        }

        private void checkBoxWebServer_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            if (chkbox.Checked)
            {
                if (checkBoxFtpServer.Checked)
                {
                    MessageBox.Show(Seal.Properties.Resources.WebAndFtpServerError, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    checkBoxFtpServer.Checked = false;
                }
                // The web server only enables the auth box; unlike FTP, it leaves authentication
                // optional.
                checkBoxServerAuth.Enabled = true;
            }
            else
            {
                checkBoxServerAuth.Enabled = false;
                checkBoxServerAuth.Checked = false;
            }
        }

        private void checkBoxModbusServer_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            if (chkbox.Checked)
            {
                labelModbusPort.Enabled = true;
                numericUpDownModbusPort.Enabled = true;
            }
            else
            {
                labelModbusPort.Enabled = false;
                numericUpDownModbusPort.Enabled = false;
                // Unchecking the Modbus server restores port 502.
                numericUpDownModbusPort.Value = 502;
            }
        }

        private void checkBoxNtpClient_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            if (chkbox.Checked)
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
                textBoxNtpAddress1.Text = "0.0.0.0";
                textBoxNtpAddress2.Enabled = false;
                textBoxNtpAddress2.Text = "0.0.0.0";
            }
        }

        private void checkBoxServerAuth_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            if (chkbox.Checked)
            {
                labelServerAuthPass.Enabled = true;
                labelServerAuthUser.Enabled = true;
                textBoxServerAuthPass.Enabled = true;
                textBoxServerAuthUser.Enabled = true;
            }
            else
            {
                if (checkBoxFtpServer.Checked)
                {
                    // Re-checking the box inside its own handler fires the handler again through
                    // the checked branch, so the fields stay enabled before the warning appears.
                    chkbox.Checked = true;
                    MessageBox.Show(Seal.Properties.Resources.FtpUncheckAuthServerError, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    labelServerAuthPass.Enabled = false;
                    labelServerAuthUser.Enabled = false;
                    textBoxServerAuthPass.Enabled = false;
                    textBoxServerAuthUser.Enabled = false;
                }
            }
        }
        #endregion

        private void EthernetDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the document reference once the dialog closes.
            _document = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the help topic name is written to the console, built as IDH_ plus the
            // upper-cased form name.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            // Help opens only when a help file path is set, at a fixed topic id.
            if (WorkspaceManager.HELP_FILE_PATH != null) Help.ShowHelp(this, WorkspaceManager.HELP_FILE_PATH, HelpNavigator.TopicId, "1201");

        }


    }
}
