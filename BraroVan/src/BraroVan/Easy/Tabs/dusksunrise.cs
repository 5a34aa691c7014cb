/*
 * Tab module for dusk and sunrise events that hosts one actions editor per event. It turns their
 * settings into alarm chains for the builder, counts the memory slots they need and saves or loads
 * them as XML. Init must run first so both editors get the document environment. UpdateContent,
 * also called on Load, then enables the editors only while the document's daylight feature is on.
 * SaveToXML and LoadFromXML share a DUSK-SUNRISE element with DUSK and SUNRISE children.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using BraroVan.Easy.Project.Data;
using BraroVan.Easy.Builder;

namespace BraroVan.Easy.Tabs
{
    public partial class dusksunrise : TModule, IModule
    {
        private bool _enabled = false;

        public dusksunrise()
        {
            name = "RTC";

            InitializeComponent();
        }

        public void Init()
        {
            // Both editors get the same document, the false flag and empty strings; what those
            // arguments mean is decided inside actions.setEnv.
            actionsDusk.setEnv(Document, false, "", "");
            actionsSunrise.setEnv(Document, false, "", "");
        }

        public void UpdateContent()
        {
            // The editors are greyed out whenever daylight is off, which is why the panel carries
            // a hint to configure that section first.
            actionsDusk.Enabled = Document.DateTimeDuskDawn.IsDaylightEnabled;
            actionsSunrise.Enabled = Document.DateTimeDuskDawn.IsDaylightEnabled;
        }

        private void dusksunrise_Load(object sender, EventArgs e)
        {
            UpdateContent();
        }

        private void actionsDusk_Load(object sender, EventArgs e)
        {

        }

        public void AppendChain(EASYBuilderStep Step)
        {
            if (Step != EASYBuilderStep.Chains) return;

            // A chain stays null when its editor is disabled, and that null is still passed to
            // Document.AppendAlarm below, so that method decides how a missing chain is handled.
            AlarmChain ac_dusk = null, ac_sunrise = null;

            if(actionsDusk.isEnabled)
            {
                ac_dusk = new AlarmChain();
                ac_dusk.HRName = "DUSK Alarm";
                // Name and Condition share the code DSK; the sunrise chain uses SUR the same way.
                ac_dusk.Name = "DSK";
                ac_dusk.Condition = "DSK";
                ac_dusk.Action1 = actionsDusk.Action1;
                ac_dusk.Action2 = actionsDusk.Action2;
                ac_dusk.Other = actionsDusk.Other;
            }

            if(actionsSunrise.isEnabled)
            {
                ac_sunrise = new AlarmChain();
                ac_sunrise.HRName = "SUNRISE Alarm";
                ac_sunrise.Name = "SUR";
                ac_sunrise.Condition = "SUR";
                ac_sunrise.Action1 = actionsSunrise.Action1;
                ac_sunrise.Action2 = actionsSunrise.Action2;
                ac_sunrise.Other = actionsSunrise.Other;
            }

            Document.AppendAlarm(ac_dusk);
            Document.AppendAlarm(ac_sunrise);
            
        }

        /// <summary>
        /// One unit per editor that is both enabled and has actions, so the result is 0, 1 or 2.
        /// For example, dusk enabled with actions and sunrise disabled gives 1.
        /// </summary>
        public int MemoryUsed()
        {
            int ret = 0;
            if (actionsDusk.isEnabled && actionsDusk.haveActions)
                ret++;
            if (actionsSunrise.isEnabled && actionsSunrise.haveActions)
                ret++;
            return ret;
        }

        public void onFocus()
        {
        }

        public bool searchText(string searchedText)
        {
            return findText(searchedText, Controls);
        }

        public void LoadFromXML(XmlNode Element)
        {
            // Both paths are relative to Element and mirror the tree SaveToXML builds; a missing
            // node comes back from SelectSingleNode as null and is passed on unchanged.
            XmlNode nodeDusk = Element.SelectSingleNode("DUSK-SUNRISE/DUSK"), nodeSunrise = Element.SelectSingleNode("DUSK-SUNRISE/SUNRISE");
            actionsDusk.LoadFromXML(nodeDusk);
            actionsSunrise.LoadFromXML(nodeSunrise);
        }

        public void SaveShelf()
        {
        }

        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            // The returned DUSK-SUNRISE element is not yet attached, so the caller must append it.
            // Each child receives its attributes from the matching actions editor.
            XmlElement nodeParent = xDoc.CreateElement("DUSK-SUNRISE"), nodeDusk = xDoc.CreateElement("DUSK"), nodeSunrise = xDoc.CreateElement("SUNRISE");
            actionsDusk.SaveToXml(xDoc, nodeDusk);
            actionsSunrise.SaveToXml(xDoc, nodeSunrise);
            nodeParent.AppendChild(nodeDusk);
            nodeParent.AppendChild(nodeSunrise);
            return nodeParent;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // This only opens the dusk/dawn property editor; the enabled state of the two editors
            // changes only when UpdateContent runs again.
            Document.DateTimeDuskDawn.ShowEdit();
        }

    }
}
