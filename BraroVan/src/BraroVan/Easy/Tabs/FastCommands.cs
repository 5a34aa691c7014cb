/*
 * A tab that maps the numbered SMS fast-command slots (the Command0 to Command15 combo boxes) to
 * RTUFastCommad entries and edits the acknowledgement mode and status-message contents. Init fills
 * every control from Document.SMSCommands, UpdateContent enables the controls by GSM state, and
 * AppendChain writes the selections back. SaveToXML and LoadFromXML persist each slot by ID and
 * REF. Every method finds the slots by the "Command" name prefix, and the numeric suffix is the
 * slot number.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using BraroVan.Easy.Builder;
using BraroVan.Easy.Project.Data;

namespace BraroVan.Easy.Tabs
{
    public partial class fastcommands : TModule, IModule
    {
        public fastcommands()
        {
            InitializeComponent();
            CommandsTab.SelectedIndex = 0;
        }

        public void Init()
        {
            // The acknowledgement index is stored as is, so 0, 1 and 2 match the Disabled, Ring
            // and SMS items.
            comboBoxSmsAck.SelectedIndex = Document.SMSCommands.SMSCommandAck;
            Document.SMSCommands.GetStatusMessage(StatusMessageContent);
            // The prefix test skips the labels, whose names start with "label", so only slot
            // combos are filled.
            foreach (Control C in FastCommandsPanel.Controls)
            {
                if (C.Name.StartsWith("Command"))
                {
                    Document.SMSCommands.SetCommands((ComboBox)C);
                }
            }
        }

        public void UpdateContent()
        {
            // Every editable control on both pages follows the GSM enabled flag.
            groupBoxCommand.Enabled = Document.GSM.Enabled;
            StatusMessageContent.Enabled = Document.GSM.Enabled;

            foreach (Control C in this.FastCommandsPanel.Controls)
            {
                if (C.Name.StartsWith("Command"))
                {
                    C.Enabled = Document.GSM.Enabled;
                }
            }
        }

        public int MemoryUsed()
        {
            return 0;
        }

        public void onFocus()
        {
            UpdateContent();
        }

        public void SaveShelf()
        {
            // AppendChain acts only on the Chains step, so passing Shelf leaves the document
            // unchanged.
            AppendChain(EASYBuilderStep.Shelf);
        }

        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            XmlElement BRules = xDoc.CreateElement("FASTCOMMANDS");
            foreach (Control C in this.FastCommandsPanel.Controls)
            {
                if (C.Name.StartsWith("Command"))
                {
                    ComboBox ASub = (ComboBox)C;
                    XmlElement Rules = xDoc.CreateElement("FASTCOMMAND");
                    // The ID is the name suffix, so "Command12" is written as "12"; both casts
                    // below need every slot to have a selection.
                    Rules.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ID", C.Name.Replace("Command", "")));
                    Rules.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "CODE", ((RTUFastCommad)ASub.SelectedItem).Code.ToString()));
                    Rules.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "REF", ((RTUFastCommad)ASub.SelectedItem).Ref));
                    BRules.AppendChild(Rules);
                }
            }
            return BRules;
        }

        public void LoadFromXML(XmlNode Element)
        {
            // Each FASTCOMMAND entry is matched to the combo whose suffix equals its ID, and then
            // the item whose Ref equals REF is selected. No match leaves the slot unchanged.
            XmlNode TRG = Element.SelectSingleNode("FASTCOMMANDS");
            foreach (XmlNode SN in TRG.SelectNodes("FASTCOMMAND"))
            {
                foreach (Control C in this.FastCommandsPanel.Controls)
                {
                    if (C.Name.StartsWith("Command"))
                    {
                        ComboBox ASub = (ComboBox)C;
                        var ID = XMLHelper.LoadIntAttribute(SN, "ID");
                        string REF = XMLHelper.LoadAttribute(SN, "REF");
                        if (C.Name.Replace("Command", "") == ID.ToString())
                        {
                            int i = 0;
                            // The loop does not stop at a match, so if items share a Ref the last
                            // one wins; setting SelectedIndex also raises FasCommandAssign.
                            foreach (RTUFastCommad T in ASub.Items)
                            {
                                if (T.Ref == REF)
                                {
                                    ASub.SelectedIndex = i;
                                }
                                i++;
                            }
                        }
                    }
                }
            }
        }

        public bool searchText(string searchedText)
        {
            return findText(searchedText, this.Controls);
        }

        public void AppendChain(EASYBuilderStep Step)
        {
            // Only the Chains step copies the tab's state into the document.
            if (Step != EASYBuilderStep.Chains) return;

            Document.SMSCommands.SMSCommandAck = comboBoxSmsAck.SelectedIndex;
            Document.SMSCommands.SetStatusMessage(StatusMessageContent);

            foreach (Control C in FastCommandsPanel.Controls)
            {
                if (C.Name.StartsWith("Command"))
                {
                    ComboBox sC = (ComboBox)C;
                    int Com = Convert.ToInt32(C.Name.Replace("Command", ""));
                    if (sC.SelectedItem != null)
                    {
                        RTUFastCommad Cmd = (RTUFastCommad)sC.SelectedItem;
                        // Every selected item records its slot, but only Static commands are
                        // registered with AssignFastCommand.
                        Cmd.AssignedTo = Com;

                        if (Cmd.Static == true)
                        {
                            Document.SMSCommands.AssignFastCommand(Cmd, Com);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rejects a selection if another slot holds the same item, except items with Code -1,
        /// which may repeat, or if AvailableCommand refuses it. Resetting to index 0 raises this
        /// handler again for item 0.
        /// </summary>
        private void FasCommandAssign(object sender, EventArgs e)
        {
            ComboBox Sender = (ComboBox)sender;
            foreach (Control C in FastCommandsPanel.Controls)
            {
                if (C.Name.StartsWith("Command") && C.Name != Sender.Name)
                {
                    ComboBox SC = (ComboBox)C;
                    int ID = Convert.ToInt32(C.Name.Replace("Command", ""));
                    if (SC.SelectedItem == Sender.SelectedItem && ((RTUFastCommad)SC.SelectedItem).Code != -1)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("Cannot assign this action, already assigned to command {0}.", ID));
                        Sender.SelectedIndex = 0;
                        return;
                    }
                }

            }

            if (!Document.SMSCommands.AvailableCommand((RTUFastCommad)Sender.SelectedItem))
            {
                System.Windows.Forms.MessageBox.Show("This module is not enabled.");
                Sender.SelectedIndex = 0;
            }
        }
    }
}
