/*
 * Edits the SMTP client part of a project's cloud admin settings through the fields built by
 * InitializeComponent. BindTo stores the document and UI context; readData copies the cloud SMTP
 * settings into the controls, validateData checks the entered text and marks bad fields through
 * the error provider, and writeData copies the fields back into the document. All three
 * dereference the stored document, so BindTo has to run before any of them. The checkbox handlers
 * switch the sender and credential fields on or off to match the boxes' state.
 */
using System;
using System.Windows.Forms;
using Seal.Document;
using Seal.Model;

namespace Seal.Windows.Edit.DataControls
{
    /// <summary>
    /// Control using to set SMTP Client on Cloud
    /// </summary>
    public partial class CloudSmtpControl : UserControl
    {
        private ProjectDocument _document;
        private UIContext _ctx;
        private TreeNode _outlinerNode;
        private bool   _isEnabled;
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
        }
        public CloudSmtpControl()
        {
            InitializeComponent();
        }

        public void BindTo(ProjectDocument doc, UIContext ctx)
        {
            _document = doc;
            _ctx = ctx;
        }

        public TreeNode GetOutlinerTreeNode()
        {
            return _outlinerNode;
        }

        private void readData()
        {
            // The whole group is usable when either the remote or the mobile SMTP flag is set;
            // while it is disabled, validateData skips its sender and server checks.
            groupBoxSmtpClient.Enabled = (_document.AdminSettings.Cloud.IsSMTPClientRemoteEnabled || _document.AdminSettings.Cloud.IsSMTPClientMobileEnabled);
            textBoxSmtpSender.Text = _document.AdminSettings.Cloud.Sender;
            checkBoxSmtpSSL.Checked = _document.AdminSettings.Cloud.IsSMTPClientRemoteSSLEnabled;
            checkBoxSmtpAuth.Checked = _document.AdminSettings.Cloud.IsSMTPClientRemoteAuthEnabled;
            // A stored port of zero or less leaves the control at its designer default of 25; any
            // value copied in must also lie within the control's 0 to 65535 range.
            if (_document.AdminSettings.Cloud.SMTPClientRemoteServerPort > 0)
            {
                this.numericUpDownSmtpPort.Value = _document.AdminSettings.Cloud.SMTPClientRemoteServerPort;
            }
            textBoxSmtpServer.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerName;
            textBoxSmtpPass.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerPass;
            textBoxSmtpUser.Text = _document.AdminSettings.Cloud.SMTPClientRemoteServerUser;
            // The warning appears when neither GSM with APN nor the network is enabled. The
            // settings above are already copied by then, so the return only ends the method early.
            if (!(_document.AdminSettings.IsGsmEnabled && _document.AdminSettings.Gsm.IsAPNEnabled) && !_document.AdminSettings.IsNetEnabled)
            {
                MessageBox.Show(Properties.Resources.NoCloudFound, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

        /// <summary>
        /// Every check runs even after an earlier one fails, so all bad fields get an error marker
        /// at once; setting an empty string clears a field's marker. The result is true only when
        /// every check passes.
        /// </summary>
        private bool validateData()
        {
            bool isValid = true;

            if (groupBoxSmtpClient.Enabled && !DataHelper.IsValidEmailAddress(textBoxSmtpSender.Text))
            {
                this.errorProviderValidate.SetError(textBoxSmtpSender, Properties.Resources.InvalidEmailAddress);
                isValid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(textBoxSmtpSender, string.Empty);
            }
            // The server name is checked only when the group is enabled, the remote client option
            // is on and the network is enabled; otherwise any text is accepted and its marker
            // cleared.
            if (groupBoxSmtpClient.Enabled && _document.AdminSettings.Cloud.OptionRemoteClient && _document.AdminSettings.Net.IsEnabled && !DataHelper.IsValidServerName(textBoxSmtpServer.Text, false))
            {
                this.errorProviderValidate.SetError(textBoxSmtpServer, Properties.Resources.InvalidURLAddress);
                isValid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(textBoxSmtpServer, string.Empty);
            }
            // Password and user name are checked whatever the group or authentication state, so
            // bad text in a disabled box still fails validation.
            if (!DataHelper.IsSafeXMLString(textBoxSmtpPass.Text))
            {
                this.errorProviderValidate.SetError(textBoxSmtpPass, Properties.Resources.InvalidFormatError);
                isValid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(textBoxSmtpPass, string.Empty);
            }
            if (!DataHelper.IsSafeXMLString(textBoxSmtpUser.Text))
            {
                this.errorProviderValidate.SetError(textBoxSmtpUser, Properties.Resources.InvalidFormatError);
                isValid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(textBoxSmtpUser, string.Empty);
            }
            return isValid;
        }
        /// <summary>
        /// The server name decides whether SMTP is switched on. With a non-empty name, all four
        /// flags take the value of OptionRemoteClient &amp;&amp; Net.IsEnabled; for example, with
        /// the remote option on but the network off, all four end up false. An empty name forces
        /// all four false, whatever the other settings are.
        /// </summary>
        private void writeData()
        {
            _document.AdminSettings.Cloud.Sender = textBoxSmtpSender.Text;
            if (textBoxSmtpServer.Text != null && textBoxSmtpServer.Text != string.Empty)
            {
                //SMTP is enabled when SMTP server is not empty
                _document.AdminSettings.Net.IsSMTPClientEnabled = _document.AdminSettings.Cloud.OptionRemoteClient && _document.AdminSettings.Net.IsEnabled;
                _document.AdminSettings.Cloud.IsSMTPClientRemoteEnabled = _document.AdminSettings.Cloud.OptionRemoteClient && _document.AdminSettings.Net.IsEnabled;
                _document.AdminSettings.Cloud.IsSMTPClientRemoteMessageEnabled = _document.AdminSettings.Cloud.OptionRemoteClient && _document.AdminSettings.Net.IsEnabled;
                _document.AdminSettings.Cloud.IsSMTPClientRemoteReportEnabled = _document.AdminSettings.Cloud.OptionRemoteClient && _document.AdminSettings.Net.IsEnabled;
            }
            else
            {
                _document.AdminSettings.Net.IsSMTPClientEnabled = false;
                _document.AdminSettings.Cloud.IsSMTPClientRemoteEnabled = false;
                _document.AdminSettings.Cloud.IsSMTPClientRemoteMessageEnabled = false;
                _document.AdminSettings.Cloud.IsSMTPClientRemoteReportEnabled = false;
            }

            _document.AdminSettings.Cloud.IsSMTPClientRemoteSSLEnabled = checkBoxSmtpSSL.Checked;
            _document.AdminSettings.Cloud.IsSMTPClientRemoteAuthEnabled = checkBoxSmtpAuth.Checked;
            // The control's decimal value is stored as it stands, so the document's port is always
            // within 0 to 65535.
            _document.AdminSettings.Cloud.SMTPClientRemoteServerPort = this.numericUpDownSmtpPort.Value;
            _document.AdminSettings.Cloud.SMTPClientRemoteServerName = textBoxSmtpServer.Text;
            _document.AdminSettings.Cloud.SMTPClientRemoteServerUser = textBoxSmtpUser.Text;
            _document.AdminSettings.Cloud.SMTPClientRemoteServerPass = textBoxSmtpPass.Text;
        }


        /// <summary>
        /// The warning and the enabling of the sender field use the same connectivity test, GSM
        /// with APN or the network. When the box is checked without connectivity, the user sees the
        /// message and the sender field stays disabled.
        /// </summary>
        private void checkBoxEnableEmail_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox enable = (CheckBox)sender;

            //guide clients to appropriate places to enable checkbox
            if (enable.Checked && !((_document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Gsm.IsAPNEnabled) || _document.AdminSettings.Net.IsEnabled))
            {
                MessageBox.Show(Properties.Resources.NoCloudFound, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            //allow setting an email address to send from
            if (enable.Checked && ((_document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Gsm.IsAPNEnabled) || _document.AdminSettings.Net.IsEnabled))
            {
                this.labelSmtpSender.Enabled = true;
                this.textBoxSmtpSender.Enabled = true;
            }
            else
            {
                this.labelSmtpSender.Enabled = false;
                this.textBoxSmtpSender.Enabled = false;
            }
        }

        /// <summary>
        /// The designer starts the user and password controls disabled. Because readData sets
        /// Checked, and a changed Checked value raises this handler, loading a document with
        /// authentication on enables them.
        /// </summary>
        private void checkBoxSmtpAuth_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox enable = (CheckBox)sender;
            if (enable.Checked)
            {
                //username and password when authentication required
                this.labelSmtpPass.Enabled = true;
                this.labelSmtpUser.Enabled = true;
                this.textBoxSmtpPass.Enabled = true;
                this.textBoxSmtpUser.Enabled = true;
            }
            else
            {
                this.labelSmtpPass.Enabled = false;
                this.labelSmtpUser.Enabled = false;
                this.textBoxSmtpPass.Enabled = false;
                this.textBoxSmtpUser.Enabled = false;
            }
        }

        private void checkBoxSmtpSslGsm_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
