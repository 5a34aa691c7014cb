/*
 * Configures two alarms, network blackout and low battery, each with an enable checkbox driving an
 * AlarmRearm editor, plus the blackout and power-back filter times. Init gives both editors the
 * shared Document and their alarm texts. UpdateContent, run on every checkbox change, passes each
 * checkbox state to its editor and refreshes it. LoadFromXML and SaveToXML use the same
 * BLACKOUT/NETWORK and BLACKOUT/BATTERY layout. AppendChain turns enabled alarms into AlarmChain
 * entries and copies the filter times into the Document.
 */
using BraroVan.Easy.Builder;
using BraroVan.Easy.Project.Data;
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace BraroVan.Easy.Tabs
{
    public partial class blackout : TModule, IModule
    {
        public blackout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pushes each checkbox's state to its editor before asking both editors to refresh their
        /// status.
        /// </summary>
        public void UpdateContent()
        {
            alarmBlackout.setEnable(this.EnabledNB.Checked);
            alarmBattery.setEnable(this.EnabledBB.Checked);

            alarmBlackout.UpdateStatus();
            alarmBattery.UpdateStatus();
        }

        //Init

        public void Init()
        {
            alarmBlackout.setEnv(this.Document, true, true, "BLACKOUT Alarm", "BLACKOUT Alarm Recovery", true);
            alarmBattery.setEnv(this.Document, true, true, "BATTERY Alarm", "BATTERY Alarm Recovery", true);
        }

        #region onFocus()...
        public void onFocus()
        {
            alarmBlackout.OnFocus();
            alarmBattery.OnFocus();
        }
        #endregion

        #region Memory

        public int MemoryUsed()
        {
            // Only the two alarm editors report memory; the checkboxes and filter times add
            // nothing to the total.
            return alarmBlackout.MemoryUsed + alarmBattery.MemoryUsed;
        }

        #endregion

        #region Search

        public bool searchText(string searchedText)
        {
            return findText(searchedText, Controls);
        }

        #endregion

        #region XML Load/Save

        public void LoadFromXML(XmlNode Element)
        {
            var network = Element.SelectSingleNode("BLACKOUT/NETWORK");
            var Battery = Element.SelectSingleNode("BLACKOUT/BATTERY");

            // Setting Checked raises CheckedChanged only when the value actually changes, which
            // calls UpdateContent.
            EnabledNB.Checked = XMLHelper.LoadBoolAttribute(network, "ENABLED");
            EnabledBB.Checked = XMLHelper.LoadBoolAttribute(Battery, "ENABLED");

            // If a read or assignment throws, such as a value outside the 0.1 to 6000 range the
            // Value setter allows, the empty catch keeps the previous values. A failing
            // LASTS-TIMEOUT also skips BACK-TIMEOUT.
            try
            {
                TraceLog.Log($"V: [{XMLHelper.LoadDecAttribute(network, "LASTS-TIMEOUT")}], Min: [{numericUpDownBlackoutTime.Minimum}], Max: [{numericUpDownBlackoutTime.Maximum}], SP: [{numericUpDownBlackoutTime.ThousandsSeparator}]");
                numericUpDownBlackoutTime.Value = XMLHelper.LoadDecAttribute(network, "LASTS-TIMEOUT", numericUpDownBlackoutTime);
                numericUpDownPowerBack.Value = XMLHelper.LoadDecAttribute(network, "BACK-TIMEOUT", numericUpDownPowerBack);
            }
            catch { }

            alarmBlackout.LoadFromXml(network);
            alarmBattery.LoadFromXml(Battery);
        }

        public void SaveShelf()
        {

        }

        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            XmlElement xModule = xDoc.CreateElement("BLACKOUT");
            XmlElement xNetwork = xDoc.CreateElement("NETWORK");
            XmlElement xBattery = xDoc.CreateElement("BATTERY");

            // The flag is written as bool.ToString, "True" or "False".
            xNetwork.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledNB.Checked.ToString()));
            // Values are written with the invariant culture, with one decimal place, for example
            // "120.0".
            xNetwork.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "LASTS-TIMEOUT", numericUpDownBlackoutTime.Value.ToString(CultureInfo.InvariantCulture)));
            xNetwork.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "BACK-TIMEOUT", numericUpDownPowerBack.Value.ToString(CultureInfo.InvariantCulture)));

            xBattery.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledBB.Checked.ToString()));

            // Each editor adds its own settings inside the NETWORK or BATTERY element built above.
            alarmBlackout.SaveToXml(xDoc, xNetwork);
            alarmBattery.SaveToXml(xDoc, xBattery);

            xModule.AppendChild(xNetwork);
            xModule.AppendChild(xBattery);
            return xModule;
        }

        public void AppendChain(EASYBuilderStep Step)
        {
            // Only the Chains build step produces anything; every other step returns with no
            // changes.
            if (Step != EASYBuilderStep.Chains)
                return;

            // A disabled alarm stays null and is still passed to AppendAlarm below.
            AlarmChain AlarmBlackout = null;
            AlarmChain AlarmBattery = null;

            if (EnabledNB.Checked == true)
            {
                AlarmBlackout = new AlarmChain();
                AlarmBlackout.BuildType = 2;
                AlarmBlackout.HRName = "BLACKOUT Alarm";
                AlarmBlackout.Name = "BLKOT";
                AlarmBlackout.Condition = "BLKOT";
                // The prefilled chain is replaced by the one GetAlarmConfig returns.
                AlarmBlackout = alarmBlackout.GetAlarmConfig(AlarmBlackout);
            }

            if (EnabledBB.Checked == true)
            {
                AlarmBattery = new AlarmChain();
                AlarmBattery.BuildType = 2;
                AlarmBattery.HRName = "BLACKOUT BATTERY Alarm";
                AlarmBattery.Name = "BLKBT";
                AlarmBattery.Condition = "BLKBT";
                AlarmBattery = alarmBattery.GetAlarmConfig(AlarmBattery);
            }
            Document.AppendAlarm(AlarmBlackout);
            Document.AppendAlarm(AlarmBattery);

            //Set page times
            Document.BlackOut.BlackoutFilter = numericUpDownBlackoutTime.Value;
            // Copied on every Chains step, even with both alarms disabled. The design-time
            // defaults are 120.0 s and 60.0 s.
            Document.BlackOut.PowerOnFilter = numericUpDownPowerBack.Value;
        }
        #endregion

        #region Events

        /// <summary>
        /// Either checkbox re-syncs both editors through UpdateContent, not only the one that
        /// changed.
        /// </summary>
        private void Enabled_CheckedChanged(object sender, EventArgs e)
        {
            UpdateContent();
        }

        private void EnabledBB_CheckedChanged(object sender, EventArgs e)
        {
            UpdateContent();
        }
        #endregion
    }
}
