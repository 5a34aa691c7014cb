/*
 * A user control where EasyAction entries are picked for two outputs, plus an alternative "other"
 * action, for an event and, optionally, for its recovery. setEnv must run first: it stores the
 * EasyDocument, fills every combo from it and sets up the recovery group, and the selection
 * handlers and UpdatePulseTime read that document. Each checkbox and combo handler ends in
 * UpdateStatus, which enables or disables the combos, refreshes the pulse-time labels and raises
 * OnChange. Index 0 of a combo counts as no action, and a non-zero "other" choice clears and locks
 * both output combos. Selections leave through the Action getters, SaveToXml and getViewState, and
 * return through LoadFromXML and setViewState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;

using System.Xml;

namespace BraroVan.Easy.elements
{
    public partial class actions : TElement
    {        
        /// <summary>
        /// Null until setEnv; ValidCombineAction, the action lists and the pulse times all come
        /// from it.
        /// </summary>
        EasyDocument Document;

        /// <summary>
        /// A public delegate field rather than an event. UpdateStatus invokes it with null
        /// arguments after every state change.
        /// </summary>
        public EventHandler OnChange;

        /// <summary>
        /// True only while the constructor runs, so that the UpdateStatus call there skips
        /// UpdatePulseTime before any Document exists.
        /// </summary>
        bool boot = true;       

        public bool isEnabled { get {
            return enabled.Checked;
        } }

        /// <summary>
        /// The getter and setter are not symmetric. The getter reports the recovery checkbox, while
        /// the setter enables or disables the whole recovery group.
        /// </summary>
        public bool isRecoveryEnabled
        {
            get
            {
                return enabledOff.Checked;
            }
            set
            {
                // Each recovery combo is reset to index 0 (no action) only if it has items, since
                // setting index 0 on an empty combo throws.
                if (action1Off.Items.Count > 0)
                    action1Off.SelectedIndex = 0;

                if (action2Off.Items.Count > 0)
                    action2Off.SelectedIndex = 0;

                if (otherOff.Items.Count > 0)
                    otherOff.SelectedIndex = 0;

                if (value)
                {
                    groupOff.Enabled = true;
                }
                else
                {
                    // Unchecking here also fires enabledOff_CheckedChanged, which runs
                    // UpdateStatus.
                    groupOff.Enabled = false;
                    enabledOff.Checked = false;
                }
            }
        }


        /// <summary>
        /// True if any of the six combos is past index 0, whatever the two checkboxes say.
        /// </summary>
        public bool haveActions {  get {
            return action1.SelectedIndex > 0 || action2.SelectedIndex > 0 || other.SelectedIndex > 0
                || action1Off.SelectedIndex > 0 || action2Off.SelectedIndex > 0 || otherOff.SelectedIndex > 0;
        } }

        public EasyAction Action1 { get
        {
            // An index of -1 also passes the != 0 test, but then SelectedItem is null and null is
            // returned. The <= 0 test on other means a chosen other action hides this output.
            if (enabled.Checked && action1.SelectedIndex != 0 && other.SelectedIndex <= 0)
                return (EasyAction)action1.SelectedItem;
            
            return null;

        } }

        public EasyAction Action2
        {
            get
            {
                if (enabled.Checked && action2.SelectedIndex != 0 && other.SelectedIndex <= 0)
                    return (EasyAction)action2.SelectedItem;

                return null;

            }
        }

        public EasyAction Other
        {
            get
            {
                if (enabled.Checked && other.SelectedIndex != 0 )
                    return (EasyAction)other.SelectedItem;

                return null;

            }
        }

        public EasyAction Action1Off
        {
            get
            {
                // Recovery actions need the main checkbox as well as the recovery one, matching
                // how UpdateStatus greys them out.
                if (enabled.Checked && enabledOff.Checked &&  action1Off.SelectedIndex != 0 && otherOff.SelectedIndex <= 0)
                    return (EasyAction)action1Off.SelectedItem;

                return null;

            }
        }

        public EasyAction Action2Off
        {
            get
            {
                if (enabled.Checked && enabledOff.Checked && action2Off.SelectedIndex != 0 && otherOff.SelectedIndex <= 0)
                    return (EasyAction)action2Off.SelectedItem;

                return null;

            }
        }

        public EasyAction OtherOff
        {
            get
            {
                if (enabled.Checked && enabledOff.Checked && otherOff.SelectedIndex != 0 )
                    return (EasyAction)otherOff.SelectedItem;

                return null;
            }
        }

        public int MemoryUsed
        {
            get
            {
                // Returns 1 when any combo holds an action and 0 otherwise, however many actions
                // are chosen.
                if (!haveActions)
                    return 0;
                else
                    return 1;
            }
        }

        public actions()
        {
            InitializeComponent();

            UpdateStatus();

            boot = false;
        }

        /// <summary>
        /// Empty group names keep the designer titles. When recovery is false, the recovery group
        /// stays hidden and disabled, and its checkbox is cleared.
        /// </summary>
        public void setEnv (EasyDocument Document, bool recovery = false, string GroupOnName = "", string GroupOffName = "")
        {
            // Assigned before the combos are filled, because selection handlers that fire while
            // they are filled call Document.
            this.Document = Document;

            Document.PopulateActions(action1);
            Document.PopulateActions(action2);
            
            Document.PopulateActions(action1Off);
            Document.PopulateActions(action2Off);

            Document.PopulateOtherActions(other);
            Document.PopulateOtherActions(otherOff);

            if (GroupOnName != "")
                groupOn.Text = GroupOnName;

            if (GroupOffName != "")
                groupOff.Text = GroupOffName;

            this.groupOff.Visible = recovery;

            this.isRecoveryEnabled = recovery;

            UpdateStatus();
        }

        public void SetGroupText (string GroupOn, string GroupOff)
        {
            this.groupOn.Text = GroupOn;
            this.groupOff.Text = GroupOff;
        }

        /// <summary>
        /// Output combos are enabled only when other sits exactly at index 0; an index of -1 leaves
        /// them disabled. The recovery combos also need both checkboxes checked.
        /// </summary>
        public void UpdateStatus ()
        {
            action1.Enabled = enabled.Checked && other.SelectedIndex == 0;
            action2.Enabled = enabled.Checked && other.SelectedIndex == 0;
            other.Enabled = enabled.Checked;

            enabledOff.Enabled = enabled.Checked;

            action1Off.Enabled = enabledOff.Checked && enabled.Checked && otherOff.SelectedIndex == 0;
            action2Off.Enabled = enabledOff.Checked && enabled.Checked && otherOff.SelectedIndex == 0;
            otherOff.Enabled = enabledOff.Checked && enabled.Checked;

            UpdatePulseTime();

            OnChange?.Invoke(this, null);
        }

        private void enabled_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }


        public void config(EasyProject EasyProject, string name, string chainName)
        {
        }

        private void action1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An invalid pair resets the second output rather than the one just chosen. Setting it
            // to 0 fires action2_SelectedIndexChanged, which checks the pair again and runs
            // UpdateStatus, so UpdateStatus can run twice.
            if (!Document.ValidCombineAction((EasyAction)action1.SelectedItem, (EasyAction)action2.SelectedItem, (EasyAction)other.SelectedItem))
            {
                if (this.action2.Items.Count > 0)
                    this.action2.SelectedIndex = 0;
            }
            UpdateStatus();
        }

        private void action2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Here the first output yields, the mirror image of action1_SelectedIndexChanged.
            if (!Document.ValidCombineAction((EasyAction)action1.SelectedItem, (EasyAction)action2.SelectedItem, (EasyAction)other.SelectedItem))
            {
                if (this.action1.Items.Count > 0)
                    this.action1.SelectedIndex = 0;
            }

            UpdateStatus();
        }

        private void other_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on any change of other, including one made by code, which is why the loaders
            // set other before the outputs.
            action1.SelectedIndex = 0;
            action2.SelectedIndex = 0;

            UpdateStatus();
        }

        private void enabledOff_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        private void action1Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Document.ValidCombineAction((EasyAction)action1Off.SelectedItem, (EasyAction)action2Off.SelectedItem, (EasyAction)otherOff.SelectedItem))
            {
                if (this.action2Off.Items.Count > 0)
                    this.action2Off.SelectedIndex = 0;

            }

            UpdateStatus();
        }

        private void action2Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Document.ValidCombineAction((EasyAction)action1Off.SelectedItem, (EasyAction)action2Off.SelectedItem, (EasyAction)otherOff.SelectedItem))
            {
                if (this.action1Off.Items.Count > 0)
                    this.action1Off.SelectedIndex = 0;

            }

            UpdateStatus();
        }

        private void otherOff_SelectedIndexChanged(object sender, EventArgs e)
        {
            action1Off.SelectedIndex = 0;
            action2Off.SelectedIndex = 0;

            UpdateStatus();
        }

        /// <summary>
        /// Every combo must have a selected item, because the Code of each one is written. The
        /// checkboxes are written as "True" or "False" through bool.ToString.
        /// </summary>
        public void SaveToXml(XmlDocument xDoc, XmlElement Element)
        {
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ACTION-ON-ENABLED", enabled.Checked.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ACTION-OFF-ENABLED", enabledOff.Checked.ToString()));

            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ACTION-ON-1", ((EasyAction)action1.SelectedItem).Code));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ACTION-ON-2", ((EasyAction)action2.SelectedItem).Code));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ACTION-ON-OTHER", ((EasyAction)other.SelectedItem).Code));

            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ACTION-OFF-1", ((EasyAction)action1Off.SelectedItem).Code));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ACTION-OFF-2", ((EasyAction)action2Off.SelectedItem).Code));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ACTION-OFF-OTHER", ((EasyAction)otherOff.SelectedItem).Code));
        }

        /// <summary>
        /// The checkboxes are set before the combos. Other is set before action1 and action2,
        /// because its handler clears the outputs when its index changes and would otherwise wipe
        /// the loaded ones.
        /// </summary>
        public void LoadFromXML(XmlNode Element)
        {
            // Setting each checkbox fires its CheckedChanged handler, so UpdateStatus runs before
            // any combo is loaded.
            enabled.Checked = XMLHelper.LoadBoolAttribute(Element, "ACTION-ON-ENABLED");
            enabledOff.Checked = XMLHelper.LoadBoolAttribute(Element, "ACTION-OFF-ENABLED");

            // A code with no matching item leaves that combo's current selection in place.
            SelectedAction(other, XMLHelper.LoadAttribute(Element,"ACTION-ON-OTHER"));
            SelectedAction(action1, XMLHelper.LoadAttribute(Element, "ACTION-ON-1"));
            SelectedAction(action2, XMLHelper.LoadAttribute(Element, "ACTION-ON-2"));

            SelectedAction(otherOff, XMLHelper.LoadAttribute(Element, "ACTION-OFF-OTHER"));
            SelectedAction(action1Off, XMLHelper.LoadAttribute(Element, "ACTION-OFF-1"));
            SelectedAction(action2Off, XMLHelper.LoadAttribute(Element, "ACTION-OFF-2"));
        }

        /// <summary>
        /// For each output combo with a selection, its label shows only if the action is Timed.
        /// Output 1 reads pulse index 0 and output 2 reads index 1, for both groups; a pulse time
        /// of 2 shows as "2s".
        /// </summary>
        public void UpdatePulseTime()
        {
            if (boot)
                return;

            if (action1.SelectedItem != null)
            { 
                labelTimedA1.Visible = ((EasyAction)action1.SelectedItem).Timed;
                labelTimedA1.Text = String.Format("{0}s", Document.DOUT.GetPulseTime(0));
            }
            if (action2.SelectedItem != null)
            {
                labelTimedA2.Visible = ((EasyAction)action2.SelectedItem).Timed;
                labelTimedA2.Text = String.Format("{0}s", Document.DOUT.GetPulseTime(1));
            }

            if (action1Off.SelectedItem != null)
            {
                labelTimedAO1.Visible = ((EasyAction)action1Off.SelectedItem).Timed;
                labelTimedAO1.Text = String.Format("{0}s", Document.DOUT.GetPulseTime(0));
            }
            if (action2Off.SelectedItem != null)
            {
                labelTimedAO2.Visible = ((EasyAction)action2Off.SelectedItem).Timed;
                labelTimedAO2.Text = String.Format("{0}s", Document.DOUT.GetPulseTime(1));
            }
        }


        /// <summary>
        /// Scans every item without stopping, so with duplicate codes the last match wins. Each
        /// assignment fires that combo's SelectedIndexChanged handler.
        /// </summary>
        private void SelectedAction(ComboBox Combo, string Command)
        {
            int i = 0;

            foreach(var o in Combo.Items)
            {                
                if (((EasyAction)o).Code == Command)
                    Combo.SelectedIndex = i;

                i++;
            }        
        }

        /// <summary>
        /// Fills the caller's dictionary when one is given. Dictionary.Add throws if any of these
        /// keys is already in it.
        /// </summary>
        public Dictionary<string,object> getViewState(Dictionary<string, object> res = null)
        {
            if (res == null)
                res = new Dictionary<string, object>();

            res.Add("ON_ENABLED", enabled.Checked);
            res.Add("OFF_ENABLED", enabledOff.Checked);

            res.Add("ACTION1_ON", action1.SelectedIndex);
            res.Add("ACTION2_ON", action2.SelectedIndex);
            res.Add("OTHER_ON", other.SelectedIndex);
            res.Add("ACTION1_OFF", action1Off.SelectedIndex);
            res.Add("ACTION2_OFF", action2Off.SelectedIndex);
            res.Add("OTHER_OFF", otherOff.SelectedIndex);

            // The _VALUE entries hold what the getters return, which is null when a checkbox or an
            // other choice blocks that action. setViewState does not read them back.
            res.Add("ACTION1_ON_VALUE", Action1);
            res.Add("ACTION2_ON_VALUE", Action2);
            res.Add("OTHER_ON_VALUE", Other);
            res.Add("ACTION1_OFF_VALUE", Action1Off);
            res.Add("ACTION2_OFF_VALUE", Action2Off);
            res.Add("OTHER_OFF_VALUE", OtherOff);

            return res;
        }

        /// <summary>
        /// A non-empty dictionary must contain every index key, or the lookup throws. The indices
        /// are assumed to fit the current combo lists. The same ordering rule as in LoadFromXML
        /// applies, with other applied before the outputs.
        /// </summary>
        public void setViewState(Dictionary<string, object> config)
        {
            if (config.Count > 0)
            {
                enabled.Checked = Convert.ToBoolean(config["ON_ENABLED"]);
                enabledOff.Checked = Convert.ToBoolean(config["OFF_ENABLED"]);

                other.SelectedIndex = Convert.ToInt32(config["OTHER_ON"]);
                action1.SelectedIndex = Convert.ToInt32(config["ACTION1_ON"]);
                action2.SelectedIndex = Convert.ToInt32(config["ACTION2_ON"]);
                otherOff.SelectedIndex = Convert.ToInt32(config["OTHER_OFF"]);                
                action1Off.SelectedIndex = Convert.ToInt32(config["ACTION1_OFF"]);
                action2Off.SelectedIndex = Convert.ToInt32(config["ACTION2_OFF"]);
            }
            else
            {
                // An empty dictionary resets the control to unchecked and no action. This needs
                // every combo to have at least one item.
                enabled.Checked = false;
                enabledOff.Checked = false;

                action1.SelectedIndex = 0;
                action2.SelectedIndex = 0;
                other.SelectedIndex = 0;
                action1Off.SelectedIndex = 0;
                action2Off.SelectedIndex = 0;
                otherOff.SelectedIndex = 0;
            }
        }


    }
}
