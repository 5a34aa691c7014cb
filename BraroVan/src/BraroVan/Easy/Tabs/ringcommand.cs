/*
 * Edits the ring action and the acknowledge mode kept in Document.SMSCommands. Init fills the
 * action list through RingActions and selects the stored values, and UpdateContent enables the
 * group only while GSM is enabled. AppendChain with Shelf copies the selections back into
 * Document.SMSCommands. LoadFromXML and SaveToXML read and write the same settings as a
 * RING-COMMANDS element.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using BraroVan.Easy.Builder;
using BraroVan.Easy.Project.Data;

namespace BraroVan.Easy.Tabs
{
    public partial class ringcommand : TModule, IModule
    {
        public ringcommand()
        {
            InitializeComponent();
        }
        public void Init()
        {
            Document.SMSCommands.RingActions(comboBoxRingAction1);
            // The acknowledge list holds Disabled, Ring and SMS, so RingCommandAck is used
            // directly as an index from 0 to 2.
            this.comboBoxRingAck.SelectedIndex = Document.SMSCommands.RingCommandAck;

            // The index-0 selection below applies only when the stored action is not in the list.
            this.comboBoxRingAction1.SelectedItem = Document.SMSCommands.RingAction;
            if (comboBoxRingAction1.SelectedIndex < 0 && comboBoxRingAction1.Items.Count > 0)
            {
                comboBoxRingAction1.SelectedIndex = 0;
            }
        }
        public void onFocus()
        {
            UpdateContent();
        }
        public void UpdateContent()
        {
            this.groupBoxRing.Enabled = Document.GSM.Enabled;
        }
        #region IModule Members

        public int MemoryUsed()
        {
            return 0;
        }

        public bool searchText(string searchedText)
        {
            return findText(searchedText, this.Controls);
        }

        public void LoadFromXML(XmlNode Element)
        {
            XmlNode RingAction = Element.SelectSingleNode("RING-COMMANDS");
            // When an item's Ref equals the stored REF, the loop below overrides this index.
            this.comboBoxRingAction1.SelectedIndex = XMLHelper.LoadIntAttribute(RingAction, "ACTION");
            this.comboBoxRingAck.SelectedIndex = XMLHelper.LoadIntAttribute(RingAction, "ACK");


            int Index = 0;
            string Ref = XMLHelper.LoadAttribute(RingAction, "REF");
            // Every item is cast to RTUFastCommad, so RingActions must fill the list with that
            // type only; if several items share a Ref, the last one wins.
            foreach (RTUFastCommad RTUFCmd in this.comboBoxRingAction1.Items)
            {

                if (RTUFCmd.Ref == Ref)
                {
                    comboBoxRingAction1.SelectedIndex = Index;
                }
                Index++;
            }
        }

        public void SaveShelf()
        {
            AppendChain(EASYBuilderStep.Shelf);
        }

        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            XmlElement Root = xDoc.CreateElement("RING-COMMANDS");
            // Needs an action to be selected, since Code and Ref are read from SelectedItem.
            Root.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "CODE", ((RTUFastCommad)this.comboBoxRingAction1.SelectedItem).Code.ToString()));
            Root.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "REF", ((RTUFastCommad)this.comboBoxRingAction1.SelectedItem).Ref));
            // The acknowledge mode is stored as the list index, which LoadFromXML sets back as
            // SelectedIndex.
            Root.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ACK", this.comboBoxRingAck.SelectedIndex.ToString()));
            return Root;
        }

        #endregion

        /// <summary>
        /// Only the Shelf step is handled; any other step leaves the document unchanged.
        /// </summary>
        public void AppendChain(EASYBuilderStep Step)
        {
            switch (Step)
            {
                case EASYBuilderStep.Shelf:

                    Document.SMSCommands.RingCommandAck = this.comboBoxRingAck.SelectedIndex;

                    // Stores the selected object itself, which Init later passes back to
                    // SelectedItem to restore the choice.
                    Document.SMSCommands.RingAction = this.comboBoxRingAction1.SelectedItem;
                    break;
            }
        }

    }
}
