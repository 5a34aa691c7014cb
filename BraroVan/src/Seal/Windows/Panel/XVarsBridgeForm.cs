/*
 * Edits one extended-variable channel of a project document in a dialog. The constructor copies
 * the channel's enabled flag, label, description, port and server name into the controls, and a
 * document option decides which of two captions appears beside the server field. Apply validates
 * the label and description, saves a context through the workspace window manager, and writes the
 * control values back into the same channel object. It then refreshes the channel's outliner node
 * and group and closes the dialog. Cancel and closing drop the references to the document and
 * channel.
 */
using System;
using System.Windows.Forms;

using Seal.Document.ExtendedVariables;
using Seal.Document;
using Seal.Workspace;
using Seal.Document.Ops;
using Seal.Definitions;
using Seal.Definitions.ExtendedVariables;


namespace Seal.Windows.Panel
{
    public partial class XVarsBridgeForm : Form
    {
        private ProjectDocument _document = null;
        private XVarChannel _channel = null;

        public XVarsBridgeForm(ProjectDocument doc, XVarChannel channel)
        {
            InitializeComponent();

            _document = doc;
            _channel = channel;
            
            if (_channel != null)
            {
                // A channel that is new or has no label gets a generic caption and a disabled
                // Cancel, so the dialog can then end only through Apply or by closing the window.
                if (_channel.Label != null && !_channel.IsNew)
                    this.Text = _channel.Label;
                else
                {
                    this.Text = Properties.Resources.NewConfiguration;
                    buttonCancel.Enabled = false;                    
                }

                checkBoxEnable.Checked = _channel.IsEnabled;
                textBoxLabel.Text = _channel.Label;
                textBoxDescription.Text = _channel.Description;
                // NumericUpDown throws if the assigned value is outside the control's 0 to 65535
                // range.
                numericUpDownPort.Value = _channel.SelectedPort;
                // Both captions sit at the same position, so exactly one of them is shown beside
                // the same text box.
                if (_document.ExtendedVariables.OPTION_MODBUS_CLIENT_SRV_NAME)
                {
                    labelServerName.Visible = true;
                    labelIpAddress.Visible = false;
                }
                else
                {
                    labelServerName.Visible = false;
                    labelIpAddress.Visible = true;
                }
                textBoxServerName.Text = _channel.SelectedServerName;
            }
        }

        //Handlers
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            //Cancel            
            this._document = null;
            this._channel = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Both conditions must hold: with an empty label nothing is written and the dialog
            // stays open. validateForm runs first, so its error marks are refreshed on every
            // click.
            if (validateForm()
                && textBoxLabel.Text != null && textBoxLabel.Text != string.Empty)
            {
                // The context is saved before any field changes, so the caption is built from the
                // label as it was before editing.
                WorkspaceManager.Windows.SaveContext(string.Format(Properties.Resources.FormatCaptionEditConfiguration, this._channel.Label));
                
                this._channel.Label = DataHelper.SafeXMLString(textBoxLabel.Text);
                // An empty description is stored as null rather than as an empty string.
                if (textBoxDescription.Text != null && textBoxDescription.Text != string.Empty)
                    this._channel.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
                else
                    this._channel.Description = null;
                this._channel.IsNew = false;
                this._channel.IsEnabled = checkBoxEnable.Checked;
                this._channel.SelectedPort = numericUpDownPort.Value;
                this._channel.SelectedServerName = textBoxServerName.Text;

                this._channel.UpdateOutlinerTreeNode();
                _document.UpdateOutlinerGroup("BLK.VAR.GRP");

                Close();
            }
        }

        /// <summary>
        /// Checks both text boxes even after the first one fails, so each box shows or clears its
        /// own error mark; setting an empty error string removes the mark.
        /// </summary>
        private bool validateForm()
        {
            bool ok = true;
            if (!DataHelper.IsSafeXMLString(textBoxLabel.Text))
            {
                errorProviderValidate.SetError(textBoxLabel, Properties.Resources.InvalidFormatError);
                ok = false;
            }
            else
                errorProviderValidate.SetError(textBoxLabel, string.Empty);

            if (!DataHelper.IsSafeXMLString(textBoxDescription.Text))
            {
                errorProviderValidate.SetError(textBoxDescription, Properties.Resources.InvalidFormatError);
                ok = false;
            }
            else
                errorProviderValidate.SetError(textBoxDescription, string.Empty);

            return ok;
        }


        private void BusEthHostForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this._channel = null;
            this._document = null;
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowXVarsSettingsForm(_document);
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            //Show help
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            }
            WorkspaceManager.ShowHelp(this, "1108");
        }
    }
}
