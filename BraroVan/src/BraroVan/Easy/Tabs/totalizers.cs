/*
 * Builds a settings page for four totalizer alarms, with totalizer n tied to the input key
 * "CFG.DIN.n". Each totalizer has an enable checkbox, a threshold, a unit label and an alarm rearm
 * control, and the checkbox decides whether the threshold and rearm control are active. Settings
 * are saved as a TOTALIZERS element with TOT1 to TOT4 children and read back from the same layout.
 * In the Chains build step, each enabled threshold is registered with the Document and turned into
 * an alarm chain. Units and threshold decimals are re-read from Document.DIN whenever the page
 * gets focus, its content is refreshed, or chains are built.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using BraroVan.Easy.Project.Data;
using BraroVan.Easy.Builder;

namespace BraroVan.Easy.Tabs
{
    // Totalizers Alerts Page
    public partial class totalizers : TModule, IModule
    {
        public totalizers()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the designer code sets this
            // TabIndex to 1 and would overwrite an earlier value.
            TabTotalizers.TabIndex = 0;
        }

        public void Init()
        {
            // Each rearm control gets the shared Document plus its own alarm and recovery labels,
            // which keeps the four totalizers apart.
            alarmTot1.setEnv(Document, false, false, "TOTALIZER 1", "TOTALIZER 1 RECOVERY", true);
            alarmTot2.setEnv(Document, false, false, "TOTALIZER 2", "TOTALIZER 2 RECOVERY", true);
            alarmTot3.setEnv(Document, false, false, "TOTALIZER 3", "TOTALIZER 3 RECOVERY", true);
            alarmTot4.setEnv(Document, false, false, "TOTALIZER 4", "TOTALIZER 4 RECOVERY", true);
        }

        public void UpdateContent()
        {
            // The checkbox is the single source of truth: the rearm control and the threshold box
            // both follow it, so a disabled totalizer cannot be edited.
            alarmTot1.setEnable(EnabledTot1.Checked);
            alarmTot2.setEnable(EnabledTot2.Checked);
            alarmTot3.setEnable(EnabledTot3.Checked);
            alarmTot4.setEnable(EnabledTot4.Checked);

            Threshold1.Enabled = EnabledTot1.Checked;
            Threshold2.Enabled = EnabledTot2.Checked;
            Threshold3.Enabled = EnabledTot3.Checked;
            Threshold4.Enabled = EnabledTot4.Checked;
            UpdateUnit();
            UpdateDecimals();
        }

        public int MemoryUsed()
        {
            // The page's memory use is the sum of its four rearm controls; the checkboxes and
            // thresholds add nothing to it.
            return alarmTot1.MemoryUsed + alarmTot2.MemoryUsed + alarmTot3.MemoryUsed + alarmTot4.MemoryUsed;
        }

		public void LoadFromXML(XmlNode Element)
		{
            XmlNode tot1 = Element.SelectSingleNode("TOTALIZERS/TOT1");
            XmlNode tot2 = Element.SelectSingleNode("TOTALIZERS/TOT2");
            XmlNode tot3 = Element.SelectSingleNode("TOTALIZERS/TOT3");
            XmlNode tot4 = Element.SelectSingleNode("TOTALIZERS/TOT4");

            // If EnabledTot1.Checked changes value here, its CheckedChanged event fires, which
            // runs checkSysLog and UpdateContent during loading.
            EnabledTot1.Checked = XMLHelper.LoadBoolAttribute(tot1, "ENABLED");
            EnabledTot2.Checked = XMLHelper.LoadBoolAttribute(tot2, "ENABLED");
            EnabledTot3.Checked = XMLHelper.LoadBoolAttribute(tot3, "ENABLED");
            EnabledTot4.Checked = XMLHelper.LoadBoolAttribute(tot4, "ENABLED");

            Threshold1.Value = XMLHelper.LoadDecAttribute(tot1, "THRESHOLD", Threshold1);
            Threshold2.Value = XMLHelper.LoadDecAttribute(tot2, "THRESHOLD", Threshold2);
            Threshold3.Value = XMLHelper.LoadDecAttribute(tot3, "THRESHOLD", Threshold3);
            Threshold4.Value = XMLHelper.LoadDecAttribute(tot4, "THRESHOLD", Threshold4);

            // The rearm controls read their own settings from the same TOTn node that holds
            // ENABLED and THRESHOLD.
            alarmTot1.LoadFromXml(tot1);
            alarmTot2.LoadFromXml(tot2);
            alarmTot3.LoadFromXml(tot3);
            alarmTot4.LoadFromXml(tot4);
		}

        public void SaveShelf()
        { 
        
        }

        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            XmlElement eTotalizers = xDoc.CreateElement("TOTALIZERS");
            XmlElement eTot1 = xDoc.CreateElement("TOT1");
            XmlElement eTot2 = xDoc.CreateElement("TOT2");
            XmlElement eTot3 = xDoc.CreateElement("TOT3");
            XmlElement eTot4 = xDoc.CreateElement("TOT4");

            // bool.ToString writes "True" or "False", the text that LoadBoolAttribute reads back
            // on load.
            eTot1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledTot1.Checked.ToString()));
            eTot2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledTot2.Checked.ToString()));
            eTot3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledTot3.Checked.ToString()));
            eTot4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledTot4.Checked.ToString()));

            eTot1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THRESHOLD", Threshold1.Value.ToString()));
            eTot2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THRESHOLD", Threshold2.Value.ToString()));
            eTot3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THRESHOLD", Threshold3.Value.ToString()));
            eTot4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THRESHOLD", Threshold4.Value.ToString()));

            // The rearm settings are written into the same TOTn element, so load and save stay
            // symmetric per totalizer.
            alarmTot1.SaveToXml(xDoc, eTot1);
            alarmTot2.SaveToXml(xDoc, eTot2);
            alarmTot3.SaveToXml(xDoc, eTot3);
            alarmTot4.SaveToXml(xDoc, eTot4);

            eTotalizers.AppendChild(eTot1);
            eTotalizers.AppendChild(eTot2);
            eTotalizers.AppendChild(eTot3);
            eTotalizers.AppendChild(eTot4);

            return eTotalizers;
        }

        public void onFocus()
        {
            // Refreshing on focus makes the labels and thresholds reflect the input settings
            // current each time the page is shown.
            alarmTot1.OnFocus();
            alarmTot2.OnFocus();
            alarmTot3.OnFocus();
            alarmTot4.OnFocus();
            UpdateUnit();
            UpdateDecimals();
        }

        public bool searchText(string searchedText)
        {
            return findText(searchedText, this.Controls);
        }

        private void checkSysLog()
        {
            // no datalogger configured, force to configure it first
            if (!Document.isLoggerEnabled())
            {
                Document.enableLogger();
                System.Windows.Forms.MessageBox.Show("This feature will enable datalogger.");
            } 
        }

        public void AppendChain(EASYBuilderStep Step)
        {
            if (Step != EASYBuilderStep.Chains)
                return;

            // Decimals are refreshed before the thresholds are read, so the values cast below
            // match the current input settings.
            UpdateDecimals();

            AlarmChain t1 = null;
            AlarmChain t2 = null;
            AlarmChain t3 = null;
            AlarmChain t4 = null;

            if (EnabledTot1.Checked)
            {
                // The cast to int drops the fraction, so a threshold of 12.7 is passed as 12.
                t1 = setAlarmChain("CFG.DIN.1", "TOTALIZER 1 Alarm", "TOT1", "TOT1", (int)Threshold1.Value);
                t1.BuildType = BuilderType.NWS14X;
                t1 = alarmTot1.GetAlarmConfig(t1);
            }
            if (EnabledTot2.Checked)
            {
                t2 = setAlarmChain("CFG.DIN.2", "TOTALIZER 2 Alarm", "TOT2", "TOT2", (int)Threshold2.Value);
                t2.BuildType = BuilderType.NWS14X;
                t2 = alarmTot2.GetAlarmConfig(t2);
            }
            if (EnabledTot3.Checked)
            {
                t3 = setAlarmChain("CFG.DIN.3", "TOTALIZER 3 Alarm", "TOT3", "TOT3", (int)Threshold3.Value);
                t3.BuildType = BuilderType.NWS14X;
                t3 = alarmTot3.GetAlarmConfig(t3);
            }
            if (EnabledTot4.Checked)
            {
                t4 = setAlarmChain("CFG.DIN.4", "TOTALIZER 4 Alarm", "TOT4", "TOT4", (int)Threshold4.Value);
                t4.BuildType = BuilderType.NWS14X;
                t4 = alarmTot4.GetAlarmConfig(t4);
            }

            // A totalizer that is not enabled keeps its chain null, and that null is still passed
            // to AppendAlarm.
            Document.AppendAlarm(t1);
            Document.AppendAlarm(t2);
            Document.AppendAlarm(t3);
            Document.AppendAlarm(t4);
        }

        private AlarmChain setAlarmChain(string typeName, string HRName, string Name, string Condition, int Threshold)
        {
            AlarmChain a = new AlarmChain();
            // As a side effect, the threshold is stored in the Document for this input key before
            // the chain object is returned.
            Document.DINTOTALTHR(typeName, Threshold);
            a.BuildType = BuilderType.NWS14X;
            a.HRName = HRName;
            a.Name = Name;
            a.Condition = Condition;
            return a;
        }

        #region Eventi

        /// <summary>
        /// All four checkboxes share this handler. It ignores the sender and refreshes every
        /// totalizer at once.
        /// </summary>
        private void EnabledTot1_CheckedChanged(object sender, EventArgs e)
        {
            // The logger check runs before the refresh, so enabling any totalizer also turns on
            // the datalogger if it is off.
            checkSysLog();
            UpdateContent();
        }

        private void UpdateUnit()
        {
            // Totalizer n always reads its unit from input key "CFG.DIN.n"; the same mapping is
            // used in UpdateDecimals, AppendChain and the buttons.
            labelUnit1.Text = Document.DIN.Unit("CFG.DIN.1");
            labelUnit2.Text = Document.DIN.Unit("CFG.DIN.2");
            labelUnit3.Text = Document.DIN.Unit("CFG.DIN.3");
            labelUnit4.Text = Document.DIN.Unit("CFG.DIN.4");
        }

        private void UpdateDecimals()
        {
            // Each threshold control is handed to Document.DIN with its input key, so the control
            // can be adjusted from that input's configuration.
            Document.DIN.UpdateDecimals("CFG.DIN.1", Threshold1);
            Document.DIN.UpdateDecimals("CFG.DIN.2", Threshold2);
            Document.DIN.UpdateDecimals("CFG.DIN.3", Threshold3);
            Document.DIN.UpdateDecimals("CFG.DIN.4", Threshold4);
        }

        #endregion

        #region Buttons

        private void buttonModifyParams1_Click(object sender, EventArgs e)
        {
            // Opens the input's own parameter editor. Units and decimals changed there show up
            // here the next time the page refreshes.
            Document.OpenIOUI("CFG.DIN.1");
        }
        private void buttonModifyParams2_Click(object sender, EventArgs e)
        {
            Document.OpenIOUI("CFG.DIN.2");
        }
        private void buttonModifyParams3_Click(object sender, EventArgs e)
        {
            Document.OpenIOUI("CFG.DIN.3");
        }
        private void buttonModifyParams4_Click(object sender, EventArgs e)
        {
            Document.OpenIOUI("CFG.DIN.4");
        }

        #endregion
    }
}
