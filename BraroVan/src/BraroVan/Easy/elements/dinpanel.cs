/*
 * Edits the alarm for one digital input. setEnv binds the panel to a document, an input name and a
 * label, and passes the document on to the notification and action child panels. UpdateStatus
 * refreshes the child panels and enables or disables the editing controls from the enable
 * checkbox; changing that checkbox or the event type reruns it. AppendChain turns the settings
 * into an AlarmChain on the document, but only while the alarm is enabled. LoadFromXML and
 * SaveToXml store the same settings as attributes of one element and let each child panel handle
 * its own part.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using BraroVan.Easy.Project;
using BraroVan.Easy.Builder;
using BraroVan.Easy.Project.Data;


namespace BraroVan.Easy.elements
{
    public partial class dinpanel : TElement
    {
        /// <summary>
        /// Stays null until setEnv. UpdateStatus reads it only when DIN is set, and setEnv assigns
        /// it before DIN.
        /// </summary>
        EasyDocument Document;
        /// <summary>
        /// While this is null, UpdateStatus shows "-" instead of asking the document for the
        /// input's configuration.
        /// </summary>
        string DIN = null;
        private EventHandler ac;
        /// <summary>
        /// The add and remove accessors lock on this, so concurrent subscribe and unsubscribe calls
        /// cannot lose updates to the shared delegate in ac.
        /// </summary>
        public event EventHandler onEdit
        {
            add
            {
                lock (this)
                {
                    ac += value;
                }
            }
            remove
            {
                lock (this)
                {
                    ac -= value;
                }
            }
        }
        public dinpanel()
        {
            InitializeComponent();
            // Setting index 0 fires actionType_SelectedIndexChanged, which already runs
            // UpdateStatus once before the explicit call below.
            actionType.SelectedIndex = 0;
            comboUnit.SelectedIndex = 0;
            UpdateStatus();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // The null check skips raising the event when nothing has subscribed to onEdit.
            if (ac != null)
                ac(this, e);
        }
        public void setEnv(EasyDocument Document, string DIN_NAME, string Label)
        {
            this.Document = Document;
            notifications.setEnv(Document, Label + " Alarm notification", Label + " Alarm recovery", true);
            actions.setEnv(Document, true, "", "");
            DIN = DIN_NAME;
            caption.Text = Label;
        }
        private void dinEnabled_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }
        public void OnFocus()
        {
            notifications.UpdateGroupLabel();
            notifications.UpdateChannelLabel();
            actions.UpdatePulseTime();
        }
        public void UpdateStatus()
        {
            notifications.UpdateStatus();
            rearm.UpdateStatus(false);
            actions.UpdateStatus();
            if (DIN != null)
                labelDINStatus.Text = Document.DIN_CFG(DIN);
            else
                labelDINStatus.Text = "-";
            filter.Enabled = dinEnabled.Checked;
            comboUnit.Enabled = dinEnabled.Checked;
            sendToSysLog.Enabled = dinEnabled.Checked;
            notifications.Enabled = dinEnabled.Checked;
            // Index 4 is "Commutation", the last event choice; for that choice the off message is
            // disabled.
            notifications.disableOffMessage(actionType.SelectedIndex == 4);
            actionType.Enabled = dinEnabled.Checked;
            rearm.Enabled = dinEnabled.Checked;
            actions.Enabled = dinEnabled.Checked;
        }

        private void actionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recovery actions are turned off only for Commutation and stay on for the four other
            // event choices.
            actions.isRecoveryEnabled = actionType.SelectedIndex != 4;
            UpdateStatus();
        }

        public void AppendChain(EASYBuilderStep Step)
        {
            // A disabled input adds no chain, which matches memoryUsed returning 0 for it.
            if (dinEnabled.Checked)
            {
                AlarmChain Chain = new AlarmChain();
                Chain.HRName = caption.Text;
                Chain.Name = DIN;
                Chain.BuildType = 1;

                // The input name serves as both the chain name and its condition.
                Chain.Condition = DIN;
                Chain.Action1 = actions.Action1;
                Chain.Action2 = actions.Action2;
                Chain.Other = actions.Other;

                Chain.Action1Off = actions.Action1Off;
                Chain.Action2Off = actions.Action2Off;
                Chain.OtherOff = actions.OtherOff;

                Chain.RearmAuto = rearm.Auto;
                Chain.RearmDelay = rearm.Delay;

                Chain.Messag_on = notifications.MessageOn;
                Chain.Messag_off = notifications.MessageOff;
                Chain.SendBySMS = notifications.SMS;
                Chain.SendByEmail = notifications.EMAIL;
                Chain.SendByHTTP = notifications.HTTP;
                Chain.RCPT = notifications.GroupList;
                Chain.SysLog = sendToSysLog.Checked;
                Chain.DIN = new DINChain();
                Chain.DIN.CONDITION = actionType.SelectedIndex;
                // The delay is converted to seconds: a filter of 2.5 with "min" (index 1) gives
                // 150, and with "sec" it stays 2.5.
                Chain.DIN.DELAY = filter.Value * (comboUnit.SelectedIndex == 1 ? 60 : 1);
                Document.AppendAlarm(Chain);
            }
        }
        public int memoryUsed()
        {
            // Each enabled input counts as one unit of memory.
            if (!dinEnabled.Checked)
                return 0;
            else
                return 1;
        }


        public void LoadFromXML(XmlNode Element)
        {
            // Setting the checkbox or the event index fires their change handlers, so the enabled
            // states update while loading. An EVENT or FILTER-UNIT value outside the list's items
            // makes SelectedIndex throw.
            dinEnabled.Checked = XMLHelper.LoadBoolAttribute(Element, "ENABLED");
            actionType.SelectedIndex = XMLHelper.LoadIntAttribute(Element, "EVENT");
            filter.Value = XMLHelper.LoadDecAttribute(Element, "FILTER", filter);
            comboUnit.SelectedIndex = XMLHelper.LoadIntAttribute(Element, "FILTER-UNIT");
            sendToSysLog.Checked = XMLHelper.LoadBoolAttribute(Element, "TO-SYSLOG");
            notifications.LoadFromXml(Element);
            rearm.LoadFromXml(Element);
            actions.LoadFromXML(Element);
        }
        public void SaveToXml(XmlDocument xDoc, XmlElement Element)
        {
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", dinEnabled.Checked.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "EVENT", actionType.SelectedIndex.ToString()));
            // The invariant culture always writes a point as the decimal separator, whatever the
            // machine's locale.
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "FILTER", filter.Value.ToString(CultureInfo.InvariantCulture)));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "FILTER-UNIT", comboUnit.SelectedIndex.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "TO-SYSLOG", sendToSysLog.Checked.ToString()));
            // The child panels append their own attributes to the same element after these five,
            // which LoadFromXML then reads back in the same order.
            notifications.SaveToXml(xDoc, Element);
            rearm.SaveToXml(xDoc, Element);
            actions.SaveToXml(xDoc, Element);
        }
    }
}
