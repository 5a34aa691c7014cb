/*
 * Edits one Modbus TCP/IP server channel in a dialog. The constructor copies the channel and its
 * server reference into the controls. Apply checks that the label and description are XML-safe,
 * then writes the values back, refreshes the outliner and closes. Cancel and the FormClosed
 * handler drop the document and channel references. Choosing a module in the combo box fills the
 * label and description from the selected Device.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Seal.Document.ModbusMaster;
using Seal.Workspace;
using Seal.Document;
using Seal.Workspace.PowerMeters;
using Seal.Properties;
using Seal.Workspace.DratefenDevices;
using Seal.Document.ModbusSlave;

namespace Seal.Windows.Panel
{
    public partial class ModbusEthServerForm : Form
    {
        /// <summary>
        /// Both references are set to null by Cancel and by FormClosed, so the form cannot be
        /// reused after it closes.
        /// </summary>
        private ProjectDocument _document;
        private ModbusChannel _channel;

        public ModbusEthServerForm(ProjectDocument doc, ModbusChannel channel)
        {
            InitializeComponent();
            this._document = doc;
            this._channel = channel;
            if (this._channel != null)
            {
                if (this._channel.TcpIpServerReference != null)
                {
                    // A saved channel with a label shows that label as the title. A new or
                    // unlabeled channel gets a generic title and Cancel is disabled, which leaves
                    // Apply as the button that closes it.
                    if ((this._channel.Label != null) && (!this._channel.IsNew))
                    {
                        this.Text = this._channel.Label;
                    }
                    else
                    {
                        this.Text = Resources.NewConfiguration;
                        this.buttonCancel.Enabled = false;
                    }

                    // A negative stored UID leaves the designer default of 255 in place.
                    if (this._channel.TcpIpServerReference.SelectedUID >= 0)
                    {
                        this.numericUpDownUID.Value = this._channel.TcpIpServerReference.SelectedUID;
                    }

                    this.checkBoxEnable.Checked = this._channel.IsEnabled;

                    this.textBoxLabel.Text = this._channel.TcpIpServerReference.Label;
                    this.textBoxDescription.Text = this._channel.TcpIpServerReference.Description;
                    this.numericUpDownPort.Value = this._channel.SelectedPort;
                    this.textBoxIpAddress.Text = this._channel.SelectedIpAddress;
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _document = null;
            _channel = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // If validation fails, the label is empty or there is no server reference, nothing is
            // saved and the dialog stays open.
            if ((validateForm()) && (this.textBoxLabel.Text != null) && (this.textBoxLabel.Text != string.Empty)
                && (this._channel.TcpIpServerReference != null))
            {
                // The context is saved before any field changes, so its caption uses the old
                // label.
                WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration,
                    this._channel.TcpIpServerReference.Label)
                    );

                this._channel.TcpIpServerReference.Label = DataHelper.SafeXMLString(this.textBoxLabel.Text);

                // An empty description leaves the previous description in place; it is not
                // cleared.
                if ((this.textBoxDescription.Text != null) && (this.textBoxDescription.Text != string.Empty))
                {
                    this._channel.TcpIpServerReference.Description = DataHelper.SafeXMLString(this.textBoxDescription.Text);
                }

                // Clearing IsNew means the next time the dialog opens, it shows the label as the
                // title and enables Cancel.
                this._channel.IsNew = false;
                this._channel.TcpIpServerReference.SelectedUID = this.numericUpDownUID.Value;
                // The enabled flag is stored both on the channel and on its server reference.
                this._channel.IsEnabled = this.checkBoxEnable.Checked;
                this._channel.TcpIpServerReference.IsEnabled = this.checkBoxEnable.Checked;
                this._channel.SelectedPort= this.numericUpDownPort.Value;
                this._channel.SelectedIpAddress = this.textBoxIpAddress.Text;
                // The outliner node and group are refreshed only after every value has been
                // written, so they show the new data.
                this._channel.UpdateOutlinerTreeNode();
                this._document.UpdateOutlinerGroup("BLK.VAR.GRP");
                this.Close();
            }
        }

        /// <summary>
        /// Both fields are checked every time, so both error markers can show at once. Setting an
        /// empty error string removes a marker left from an earlier attempt.
        /// </summary>
        private bool validateForm()
        {
            bool valid = true;

            if (!DataHelper.IsSafeXMLString(this.textBoxLabel.Text))
            {
                this.errorProviderValidate.SetError(this.textBoxLabel, Resources.StringXmlSafeError);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxLabel, String.Empty);
            }
            if (!DataHelper.IsSafeXMLString(this.textBoxDescription.Text))
            {
                this.errorProviderValidate.SetError(this.textBoxDescription, Resources.StringXmlSafeError);
                valid = false;
            }
            else
            {
                this.errorProviderValidate.SetError(this.textBoxDescription, String.Empty);
            }
            return valid;
        }

        /// <summary>
        /// This also runs after Apply closes the form, so the references are dropped on every kind
        /// of close.
        /// </summary>
        private void BusEthHostForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _channel = null;
            _document = null;
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = ((CheckBox)sender).Checked;
        }

        private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox lCombobox = (ComboBox)sender;
            // With no selection (-1) or the first entry (0), both text boxes are cleared. Any
            // other entry is cast to Device, and its label and description replace whatever the
            // user typed.
            if ((lCombobox.SelectedIndex == -1) || (lCombobox.SelectedIndex == 0))
            {
                textBoxLabel.Text = null;
                textBoxDescription.Text = null;
            }
            else
            {
                Device selectedCombobox = (Device)lCombobox.SelectedItem;

                textBoxLabel.Text = selectedCombobox.Label;
                textBoxDescription.Text = selectedCombobox.Description;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, this prints the help key built from the form name, for example
            // IDH_MODBUSETHSERVERFORM.
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                System.Console.WriteLine("IDH_" + this.Name.ToUpper());
            }
            // Help topic 1109 opens only when a help file path is set; otherwise the button does
            // nothing.
            if (WorkspaceManager.HELP_FILE_PATH != null)
            {
                Help.ShowHelp(this, WorkspaceManager.HELP_FILE_PATH, HelpNavigator.TopicId, "1109");
            } 
        }
    }
}
