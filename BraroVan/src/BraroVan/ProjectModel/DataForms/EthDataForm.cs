/*
 * Edits the Ethernet settings of the project's AdminModel.Eth in a dialog. The constructor copies
 * the model into the controls through readData, and the CheckedChanged handlers then keep
 * dependent controls consistent: they enable or disable fields, reset default values, and keep the
 * FTP and Web servers from both being on. APPLY runs validateForm, which marks every bad field.
 * Only if that passes does it record the edit on the project and copy the controls back through
 * writeData. Because readData sets check boxes programmatically, the same handlers also fire while
 * the form loads, whenever a loaded value differs from the control's current state.
 */
namespace BraroVan.ProjectModel.DataForms
{
    using System;
    using System.Data;

    using System.Windows.Forms;

    using BraroVan.ProjectModel.Data;
    using BraroVan.Properties;

    public partial class EthDataForm : Form
    {

        /// <summary>
        /// Project whose AdminModel.Eth this form reads and writes. It may be null when passed in,
        /// and it is set to null when the form closes.
        /// </summary>
        private ProjectManager _project;

        /// <summary>
        /// Initializes a new instance of the form.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="TabId">Selected tab index.</param>
        public EthDataForm(ProjectManager project, int TabId = 0)
        {
            this.InitializeComponent();
            this._project = project;

            // readData is skipped without a project or admin model, leaving the designer defaults
            // in every control.
            if (this._project != null && this._project.AdminModel != null)
            {
                this.readData();
            }

            // TabId picks the page to show. The header row is hidden only for an easy project
            // opened on page 0, so such a user sees only the General page.
            tabControlOptions.SelectedIndex = TabId;
            tabControlOptions.HeaderVisible = (!_project.IsEasyProject || TabId != 0);
        }

        private void checkBoxEnableETH_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling or disabling Ethernet turns the whole tab control on or off. Both branches
            // return to the first page.
            CheckBox tmpCheckBox = (CheckBox)sender;
            if (tmpCheckBox.Checked)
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

        /// <summary>
        /// Handles the Click event of the buttonCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the buttonApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // validateForm sets or clears the error marker on every field. When it fails, the form
            // stays open so the user can see which fields to correct.
            if (this.validateForm())
            {
                if (this._project != null && this._project.AdminModel != null)
                {
                    // The project is flagged modified, and DoCommand receives the edit description
                    // before writeData runs, so it is called while the model still holds its old
                    // values.
                    this._project.IsModified = true;
                    this._project.DoCommand(Resources.EditConfiguration + " " + this._project.AdminModel.Eth.Data.Label);
                    this.writeData();

                    this._project.WindowManager.UpdateMenuState();
                }

                this.Close();
            }
        }

        private void readData()
        {
            this.textBoxLabel.Text = _project.AdminModel.Eth.Data.Label;
            this.Text = _project.AdminModel.Eth.Data.Label + " " + _project.AdminModel.Eth.Data.ShortDescription;

            checkBoxEnableETH.Checked = this._project.AdminModel.Eth.IsEnabled;

            this.checkBoxDHCP.Checked = this._project.AdminModel.Eth.IsDHCPEnabled;
            this.textBoxIpAddress.Text = this._project.AdminModel.Eth.ServerAddress;
            this.textBoxSubnetMask.Text = this._project.AdminModel.Eth.SubnetMask;
            this.textBoxGatewayAddress.Text = this._project.AdminModel.Eth.GatewayAddress;
            this.textBoxDnsAddress.Text = this._project.AdminModel.Eth.DnsAddress;

            // Checking the FTP box here runs checkBoxFtpServer_CheckedChanged during load. That
            // can show a message, clear the log-to-SD flag in the CFG.LOG data, uncheck the Web
            // server and force authentication on.
            this.checkBoxFtpServer.Checked = this._project.AdminModel.Eth.IsFTPServerEnabled;
            this.numericUpDownFtpPort.Value = this._project.AdminModel.Eth.FTPServerCtrlPort;

            this.checkBoxWebServer.Checked = this._project.AdminModel.Eth.IsWebServerEnabled;
            this.checkBoxWebServerSD.Checked = this._project.AdminModel.Eth.IsWebSDEnabled;
            this.numericUpDownWebPort.Value = this._project.AdminModel.Eth.WebServerPort;

            this.checkBoxModbusServer.Checked = this._project.AdminModel.Eth.IsModbusServerEnabled;
            this.numericUpDownModbusPort.Value = this._project.AdminModel.Eth.ModbusServerPort;

            this.checkBoxNtpClient.Checked = this._project.AdminModel.Eth.IsNTPClientEnabled;
            this.textBoxNtpAddress1.Text = this._project.AdminModel.Eth.NTPServer1IpAddress;
            this.textBoxNtpAddress2.Text = this._project.AdminModel.Eth.NTPServer2IpAddress;

            // If FTP was loaded as enabled, its handler has already checked authentication.
            // Assigning false here then makes checkBoxFtpWebAuth_CheckedChanged check it again and
            // show a warning.
            this.checkBoxServerAuth.Checked = this._project.AdminModel.Eth.IsServerAuthEnabled;
            this.textBoxServerUser.Text = this._project.AdminModel.Eth.ServerUser;
            this.textBoxServerPass.Text = this._project.AdminModel.Eth.ServerPass;
        }

        /// <summary>
        /// Every check below runs even after a failure, so all invalid fields get an error icon in
        /// a single pass. The result is true only when none fail.
        /// </summary>
        private bool validateForm()
        {
            bool valid = true;

            // IP address and subnet mask are validated only for a static setup. With DHCP on they
            // are ignored and their markers cleared.
            if (!this.checkBoxDHCP.Checked && !DataHelper.IsValidIpAddress(this.textBoxIpAddress.Text))
            {
                this.errorProviderValidate.SetError(this.textBoxIpAddress, Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxIpAddress, string.Empty);
            }

            if (!this.checkBoxDHCP.Checked && !DataHelper.IsValidIpAddress(this.textBoxSubnetMask.Text))
            {
                this.errorProviderValidate.SetError(this.textBoxSubnetMask, Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxSubnetMask, string.Empty);
            }

            if (!DataHelper.IsValidIpAddress(this.textBoxGatewayAddress.Text))
            {
                this.errorProviderValidate.SetError(this.textBoxGatewayAddress, Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxGatewayAddress, string.Empty);
            }
            if (!DataHelper.IsValidIpAddress(this.textBoxDnsAddress.Text))
            {
                this.errorProviderValidate.SetError(this.textBoxDnsAddress, Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxDnsAddress, string.Empty);
            }

            // Both NTP addresses must be valid whenever the NTP client is enabled. A disabled
            // client clears their markers.
            if (this.checkBoxNtpClient.Checked && !DataHelper.IsValidIpAddress(this.textBoxNtpAddress1.Text))
            {
                this.errorProviderValidate.SetError(this.textBoxNtpAddress1, Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxNtpAddress1, string.Empty);
            }

            if (this.checkBoxNtpClient.Checked && !DataHelper.IsValidIpAddress(this.textBoxNtpAddress2.Text))
            {
                this.errorProviderValidate.SetError(this.textBoxNtpAddress2, Resources.InvalidIpAddress);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxNtpAddress2, string.Empty);
            }

            // With authentication on, the password must be non-empty and pass
            // DataHelper.IsSafeXMLString. Otherwise the XML-safety error is shown.
            if (this.checkBoxServerAuth.Checked && (this.textBoxServerPass.Text == null
                 || this.textBoxServerPass.Text == string.Empty
                 || !DataHelper.IsSafeXMLString(this.textBoxServerPass.Text)))
            {
                this.errorProviderValidate.SetError(this.textBoxServerPass, Resources.StringXmlSafeError);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxServerPass, string.Empty);
            }

            if (this.checkBoxServerAuth.Checked && (this.textBoxServerUser.Text == null
                 || this.textBoxServerUser.Text == string.Empty
                 || !DataHelper.IsSafeXMLString(this.textBoxServerUser.Text)))
            {
                this.errorProviderValidate.SetError(this.textBoxServerUser, Resources.StringXmlSafeError);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxServerUser, string.Empty);
            }

            return valid;
        }

        /// <summary>
        /// Copies every control back into AdminModel.Eth. Callers validate first, since this method
        /// stores the text values as entered without checking them.
        /// </summary>
        private void writeData()
        {
            this._project.AdminModel.Eth.IsEnabled = this.checkBoxEnableETH.Checked;
            this._project.AdminModel.Eth.IsDHCPEnabled = this.checkBoxDHCP.Checked;
            this._project.AdminModel.Eth.ServerAddress = this.textBoxIpAddress.Text;
            this._project.AdminModel.Eth.SubnetMask = this.textBoxSubnetMask.Text;
            this._project.AdminModel.Eth.GatewayAddress = this.textBoxGatewayAddress.Text;
            this._project.AdminModel.Eth.DnsAddress = this.textBoxDnsAddress.Text;

            this._project.AdminModel.Eth.IsFTPServerEnabled = this.checkBoxFtpServer.Checked;
            this._project.AdminModel.Eth.FTPServerCtrlPort = this.numericUpDownFtpPort.Value;
            // The FTP data port is derived as one below the control port; for example, control
            // port 21 gives data port 20.
            this._project.AdminModel.Eth.FTPServerDataPort = this.numericUpDownFtpPort.Value - 1;

            this._project.AdminModel.Eth.IsWebServerEnabled = this.checkBoxWebServer.Checked;
            this._project.AdminModel.Eth.IsWebSDEnabled = this.checkBoxWebServerSD.Checked;

            this._project.AdminModel.Eth.IsModbusServerEnabled = this.checkBoxModbusServer.Checked;
            this._project.AdminModel.Eth.ModbusServerPort = this.numericUpDownModbusPort.Value;

            // The NTP flag is stored as the check box state combined with a null test on the two
            // address texts.
            this._project.AdminModel.Eth.IsNTPClientEnabled = this.checkBoxNtpClient.Checked && (this.textBoxNtpAddress1.Text != null || this.textBoxNtpAddress2.Text != null);
            this._project.AdminModel.Eth.NTPServer1IpAddress = this.textBoxNtpAddress1.Text;
            this._project.AdminModel.Eth.NTPServer2IpAddress = this.textBoxNtpAddress2.Text;

            this._project.AdminModel.Eth.IsServerAuthEnabled = this.checkBoxServerAuth.Checked && this.textBoxServerUser.Text != null;
            this._project.AdminModel.Eth.ServerUser = this.textBoxServerUser.Text;
            this._project.AdminModel.Eth.ServerPass = this.textBoxServerPass.Text;
        }

        private void checkBoxDHCP_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            if (tmpCheckBox.Checked)
            {
                this.labelIPAddress.Enabled = false;
                this.labelSubnetMask.Enabled = false;

                this.textBoxIpAddress.Enabled = false;
                this.textBoxSubnetMask.Enabled = false;
            }
            else
            {
                this.labelIPAddress.Enabled = true;
                this.labelSubnetMask.Enabled = true;

                this.textBoxIpAddress.Enabled = true;
                this.textBoxIpAddress.Text = "0.0.0.0";
                this.textBoxSubnetMask.Enabled = true;
                this.textBoxSubnetMask.Text = "255.255.255.255";
            }
        }

        private void checkBoxFtpServer_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            if (tmpCheckBox.Checked)
            {

                // Turning FTP on reads the CFG.LOG data and, if its SD report flag is set, warns
                // and clears it in the project data immediately. Cancel does not undo this.
                ShelfConfigLogData tmpData = (ShelfConfigLogData)_project.GetData("CFG.LOG");
                if (tmpData.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SD"))
                {
                    MessageBox.Show("This option will disable save log to SD option!", _project.DocumentName);
                    tmpData.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.SD", false);
                }

                // FTP and Web servers are mutually exclusive. Turning FTP on unchecks the Web
                // server, and checkBoxWebServer_CheckedChanged does the reverse.
                if (this.checkBoxWebServer.Checked)
                {
                    MessageBox.Show(Resources.WebAndFtpServerError, _project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.checkBoxWebServer.Checked = false;
                }

                // FTP always requires authentication. Setting it here enables the user and
                // password fields through checkBoxFtpWebAuth_CheckedChanged.
                this.checkBoxServerAuth.Checked = true;

                this.labelFtpPort.Enabled = true;
                this.numericUpDownFtpPort.Enabled = true;
            }
            else
            {
                // Turning FTP off disables its port control and restores port 21.
                this.labelFtpPort.Enabled = false;
                this.numericUpDownFtpPort.Enabled = false;
                this.numericUpDownFtpPort.Value = 21;
            }
        }

        private void checkBoxWebServer_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            if (tmpCheckBox.Checked)
            {
                if (this.checkBoxFtpServer.Checked)
                {
                    MessageBox.Show(Resources.WebAndFtpServerError, _project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Unchecking FTP runs its handler, which disables the FTP port and resets it
                    // to 21.
                    this.checkBoxFtpServer.Checked = false;
                }
            }
        }

        private void checkBoxModbusServer_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            if (tmpCheckBox.Checked)
            {
                this.labelModbusPort.Enabled = true;
                this.numericUpDownModbusPort.Enabled = true;
            }
            else
            {
                this.labelModbusPort.Enabled = false;
                this.numericUpDownModbusPort.Enabled = false;
                // Turning the Modbus server off disables its port control and restores port 502.
                this.numericUpDownModbusPort.Value = 502;
            }
        }

        private void checkBoxNtpClient_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            if (tmpCheckBox.Checked)
            {
                this.labelNTP1.Enabled = true;
                this.labelNTP2.Enabled = true;

                this.textBoxNtpAddress1.Enabled = true;
                this.textBoxNtpAddress2.Enabled = true;
            }
            else
            {
                this.labelNTP1.Enabled = false;
                this.labelNTP2.Enabled = false;

                this.textBoxNtpAddress1.Enabled = false;
                this.textBoxNtpAddress1.Text = "0.0.0.0";
                this.textBoxNtpAddress2.Enabled = false;
                this.textBoxNtpAddress2.Text = "0.0.0.0";

            }
        }

        private void checkBoxFtpWebAuth_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            if (tmpCheckBox.Checked)
            {
                this.labelFTPWEBPassword.Enabled = true;
                this.labelFTPWEBUserName.Enabled = true;
                this.textBoxServerPass.Enabled = true;
                this.textBoxServerUser.Enabled = true;
            }
            else
            {
                // Authentication cannot be turned off while FTP is on. The box is re-checked,
                // which re-enters this handler through its checked branch, and then a warning is
                // shown.
                if (this.checkBoxFtpServer.Checked)
                {
                    tmpCheckBox.Checked = true;

                    MessageBox.Show(Resources.FtpUncheckAuthServerError, _project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    this.labelFTPWEBPassword.Enabled = false;
                    this.labelFTPWEBUserName.Enabled = false;
                    this.textBoxServerPass.Enabled = false;
                    this.textBoxServerUser.Enabled = false;
                }
            }

            // Authentication needs a server to apply to. If neither FTP nor Web is on, FTP is
            // switched on, and its handler runs the CFG.LOG check and forces authentication back
            // on. Unchecking authentication with no server enabled therefore ends with both boxes
            // checked.
            if (!this.checkBoxFtpServer.Checked && !this.checkBoxWebServer.Checked)
            {
                this.checkBoxFtpServer.Checked = true;
            }
        }

        private void EthernetDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the project reference once the form closes, so later events cannot reach the
            // project.
            this._project = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help opens only when the project has a help file path, at a fixed topic id in that
            // file.
            if (this._project.HelpFilePath != null)
            {
                Help.ShowHelp(this, this._project.HelpFilePath, HelpNavigator.TopicId, "1201");
            }
        }
    }
}
