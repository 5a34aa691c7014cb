/*
 * Configures four separate increment alarms, each bound to one input channel key from CFG.DIN.1 to
 * CFG.DIN.4, with an enable checkbox, a threshold box, a '<'/'>' comparison list and an AlarmRearm
 * sub-control per tab page. Init binds each AlarmRearm to the shared Document and sets defaults.
 * UpdateContent and onFocus then refresh enabled states, sample-time text, units and decimals from
 * that Document. LoadFromXML and SaveToXML round-trip the settings under DELTA/DELTA1..DELTA4, and
 * AppendChain turns each checked increment into an AlarmChain during the Chains build step.
 */
using System.Windows.Forms;
using BraroVan.Easy.Builder;
using BraroVan.Easy.Project.Data;
using System.Xml;

namespace BraroVan.Easy.Tabs {
    public partial class delta : TModule, IModule {
        public delta() {
            InitializeComponent();
        }

        /// <summary>
        /// Index 1 selects '&gt;' from the '&lt;', '&gt;' items, so every increment starts as
        /// greater-than until LoadFromXML overwrites the selection.
        /// </summary>
        public void Init() {
            alarmIncrement1.setEnv(Document, false, false, @"INCREMENT 1", @"INCREMENT 1 RECOVERY", false);
            alarmIncrement2.setEnv(Document, false, false, @"INCREMENT 2", @"INCREMENT 2 RECOVERY", false);
            alarmIncrement3.setEnv(Document, false, false, @"INCREMENT 3", @"INCREMENT 3 RECOVERY", false);
            alarmIncrement4.setEnv(Document, false, false, @"INCREMENT 4", @"INCREMENT 4 RECOVERY", false);
            comboIncrement1.SelectedIndex = 1;
            comboIncrement2.SelectedIndex = 1;
            comboIncrement3.SelectedIndex = 1;
            comboIncrement4.SelectedIndex = 1;
            TabDelta.SelectedIndex = 0;
        }

        /// <summary>
        /// Each enable checkbox is the single switch for its page: it gates the AlarmRearm control,
        /// the threshold box and the comparison list together.
        /// </summary>
        public void UpdateContent() {
            alarmIncrement1.setEnable(EnabledIncrement1.Checked);
            alarmIncrement2.setEnable(EnabledIncrement2.Checked);
            alarmIncrement3.setEnable(EnabledIncrement3.Checked);
            alarmIncrement4.setEnable(EnabledIncrement4.Checked);

            Threshold1.Enabled = EnabledIncrement1.Checked;
            Threshold2.Enabled = EnabledIncrement2.Checked;
            Threshold3.Enabled = EnabledIncrement3.Checked;
            Threshold4.Enabled = EnabledIncrement4.Checked;
            comboIncrement1.Enabled = EnabledIncrement1.Checked;
            comboIncrement2.Enabled = EnabledIncrement2.Checked;
            comboIncrement3.Enabled = EnabledIncrement3.Checked;
            comboIncrement4.Enabled = EnabledIncrement4.Checked;


            // All four pages show the same logger sample time, so with a sample time of 10 every
            // label reads "10 min Sample Time".
            if (Document.isLoggerEnabled()) {
                labelSample1.Text = string.Format(@"{0} min Sample Time", Document.LoggerSampleTime());
                labelSample2.Text = string.Format(@"{0} min Sample Time", Document.LoggerSampleTime());
                labelSample3.Text = string.Format(@"{0} min Sample Time", Document.LoggerSampleTime());
                labelSample4.Text = string.Format(@"{0} min Sample Time", Document.LoggerSampleTime());
            }
            else {
                labelSample1.Text = @"Datalogger is Disabled";
                labelSample2.Text = labelSample1.Text;
                labelSample3.Text = labelSample1.Text;
                labelSample4.Text = labelSample1.Text;
            }
            UpdateUnit();
            UpdateDecimals();
        }

        /// <summary>
        /// Sums all four alarm controls whatever their checkbox state; the figure each one reports
        /// is decided inside AlarmRearm.
        /// </summary>
        public int MemoryUsed() {
            return alarmIncrement1.MemoryUsed
                + alarmIncrement2.MemoryUsed
                + alarmIncrement3.MemoryUsed
                + alarmIncrement4.MemoryUsed;
        }

        /// <summary>
        /// Units and decimals are re-read on every focus, so the labels and threshold precision
        /// follow the channel settings currently held by Document.
        /// </summary>
        public void onFocus() {
            alarmIncrement1.OnFocus();
            alarmIncrement2.OnFocus();
            alarmIncrement3.OnFocus();
            alarmIncrement4.OnFocus();
            UpdateUnit();
            UpdateDecimals();
        }

        /// <summary>
        /// Searches every control on this tab through the shared findText helper.
        /// </summary>
        public bool searchText(string searchedText) {
            return findText(searchedText, Controls);
        }

        /// <summary>
        /// Runs on any checkbox click, unchecking included, so touching an increment turns the
        /// datalogger on if it was off and tells the user once.
        /// </summary>
        private void checkSysLog() {
            if (!Document.isLoggerEnabled()) {
                Document.enableLogger();
                System.Windows.Forms.MessageBox.Show(@"This feature will enable datalogger.");
            }
        }

        /// <summary>
        /// Copies each channel's decimal setting onto its threshold box, keeping the entry
        /// precision in step with the input configuration.
        /// </summary>
        private void UpdateDecimals() {
            Document.DIN.UpdateDecimals(@"CFG.DIN.1", Threshold1);
            Document.DIN.UpdateDecimals(@"CFG.DIN.2", Threshold2);
            Document.DIN.UpdateDecimals(@"CFG.DIN.3", Threshold3);
            Document.DIN.UpdateDecimals(@"CFG.DIN.4", Threshold4);
        }

        /// <summary>
        /// Does nothing outside the Chains step. Decimals are refreshed first so the threshold
        /// values read below match the current channel precision. An unchecked increment leaves its
        /// chain null, and that null is still handed to Document.AppendAlarm.
        /// </summary>
        public void AppendChain(EASYBuilderStep Step) {
            if (Step != EASYBuilderStep.Chains)
                return;
            UpdateDecimals();
            AlarmChain Chain1 = null, Chain2 = null, Chain3 = null, Chain4 = null;
            if (EnabledIncrement1.Checked) {
                // The threshold is truncated to int, so 12.7 becomes 12. The comparison is passed
                // as the list index, 0 for '<' and 1 for '>'.
                Chain1 = setAlarmChain(@"CFG.DIN.1", @"INCREMENT 1 Alarm", @"DLT1", @"DLT1", (int) Threshold1.Value, comboIncrement1.SelectedIndex);
                Chain1.BuildType = 2;
                // GetAlarmConfig returns the chain that is kept, so the rearm settings from the
                // sub-control are applied after the name and condition fields are set.
                Chain1 = alarmIncrement1.GetAlarmConfig(Chain1);
            }
            if (EnabledIncrement2.Checked) {
                Chain2 = setAlarmChain(@"CFG.DIN.2", @"INCREMENT 2 Alarm", @"DLT2", @"DLT2", (int) Threshold2.Value, comboIncrement2.SelectedIndex);
                Chain2.BuildType = 2;
                Chain2 = alarmIncrement2.GetAlarmConfig(Chain2);
            }
            if (EnabledIncrement3.Checked) {
                Chain3 = setAlarmChain(@"CFG.DIN.3", @"INCREMENT 3 Alarm", @"DLT3", @"DLT3", (int) Threshold3.Value, comboIncrement3.SelectedIndex);
                Chain3.BuildType = 2;
                Chain3 = alarmIncrement3.GetAlarmConfig(Chain3);
            }
            if (EnabledIncrement4.Checked) {
                Chain4 = setAlarmChain(@"CFG.DIN.4", @"INCREMENT 4 Alarm", @"DLT4", @"DLT4", (int) Threshold4.Value, comboIncrement4.SelectedIndex);
                Chain4.BuildType = 2;
                Chain4 = alarmIncrement4.GetAlarmConfig(Chain4);
            }
            Document.AppendAlarm(Chain1);
            Document.AppendAlarm(Chain2);
            Document.AppendAlarm(Chain3);
            Document.AppendAlarm(Chain4);
        }

        /// <summary>
        /// Besides building the chain, this registers the threshold and comparison index for the
        /// channel with Document through DINDELTATHR. Name and Condition receive the same DLTn
        /// string at every call site.
        /// </summary>
        private AlarmChain setAlarmChain(string typeName, string HRName, string Name, string Condition, int Threshold, int ThresholdCondition) {
            AlarmChain chain = new AlarmChain();
            Document.DINDELTATHR(typeName, Threshold, ThresholdCondition);
            chain.BuildType = 2;
            chain.HRName = HRName;
            chain.Name = Name;
            chain.Condition = Condition;
            return chain;
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged on all four checkboxes. Setting Checked in
        /// code, as LoadFromXML does, therefore does not raise this handler or its logger prompt.
        /// </summary>
        private void EnabledTot1_CheckedChanged(object sender, System.EventArgs e) {
            checkSysLog();
            UpdateContent();
        }

        /// <summary>
        /// Paths are relative to the node passed in and mirror the layout SaveToXML writes.
        /// </summary>
        public void LoadFromXML(XmlNode Element) {
            XmlNode nodeIncrement1 = Element.SelectSingleNode(@"DELTA/DELTA1");
            XmlNode nodeIncrement2 = Element.SelectSingleNode(@"DELTA/DELTA2");
            XmlNode nodeIncrement3 = Element.SelectSingleNode(@"DELTA/DELTA3");
            XmlNode nodeIncrement4 = Element.SelectSingleNode(@"DELTA/DELTA4");

            EnabledIncrement1.Checked = XMLHelper.LoadBoolAttribute(nodeIncrement1, @"ENABLED");
            EnabledIncrement2.Checked = XMLHelper.LoadBoolAttribute(nodeIncrement2, @"ENABLED");
            EnabledIncrement3.Checked = XMLHelper.LoadBoolAttribute(nodeIncrement3, @"ENABLED");
            EnabledIncrement4.Checked = XMLHelper.LoadBoolAttribute(nodeIncrement4, @"ENABLED");
            Threshold1.Value = XMLHelper.LoadDecAttribute(nodeIncrement1, @"THRESHOLD", Threshold1);
            Threshold2.Value = XMLHelper.LoadDecAttribute(nodeIncrement2, @"THRESHOLD", Threshold2);
            Threshold3.Value = XMLHelper.LoadDecAttribute(nodeIncrement3, @"THRESHOLD", Threshold3);
            Threshold4.Value = XMLHelper.LoadDecAttribute(nodeIncrement4, @"THRESHOLD", Threshold4);
            // The lists hold only two items, so a stored COMPARE outside 0..1 makes the
            // SelectedIndex assignment throw.
            comboIncrement1.SelectedIndex = XMLHelper.LoadIntAttribute(nodeIncrement1, @"COMPARE");
            comboIncrement2.SelectedIndex = XMLHelper.LoadIntAttribute(nodeIncrement2, @"COMPARE");
            comboIncrement3.SelectedIndex = XMLHelper.LoadIntAttribute(nodeIncrement3, @"COMPARE");
            comboIncrement4.SelectedIndex = XMLHelper.LoadIntAttribute(nodeIncrement4, @"COMPARE");


            // Each AlarmRearm reads its own settings from the same DELTAn node that carries
            // ENABLED, THRESHOLD and COMPARE.
            alarmIncrement1.LoadFromXml(nodeIncrement1);
            alarmIncrement2.LoadFromXml(nodeIncrement2);
            alarmIncrement3.LoadFromXml(nodeIncrement3);
            alarmIncrement4.LoadFromXml(nodeIncrement4);
        }

        public void SaveShelf() { }

        /// <summary>
        /// Writes a DELTA element with children DELTA1..DELTA4. ENABLED holds bool.ToString
        /// ("True"/"False"), THRESHOLD the decimal's string form, and COMPARE the list index.
        /// LoadFromXML reads back exactly these names.
        /// </summary>
        public XmlElement SaveToXML(XmlDocument xDoc) {
            XmlElement Element = xDoc.CreateElement(@"DELTA");
            XmlElement Increment1 = xDoc.CreateElement(@"DELTA1");
            XmlElement Increment2 = xDoc.CreateElement(@"DELTA2");
            XmlElement Increment3 = xDoc.CreateElement(@"DELTA3");
            XmlElement Increment4 = xDoc.CreateElement(@"DELTA4");

            Increment1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"ENABLED", EnabledIncrement1.Checked.ToString()));
            Increment2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"ENABLED", EnabledIncrement2.Checked.ToString()));
            Increment3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"ENABLED", EnabledIncrement3.Checked.ToString()));
            Increment4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"ENABLED", EnabledIncrement4.Checked.ToString()));
            Increment1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"THRESHOLD", Threshold1.Value.ToString()));
            Increment2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"THRESHOLD", Threshold2.Value.ToString()));
            Increment3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"THRESHOLD", Threshold3.Value.ToString()));
            Increment4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"THRESHOLD", Threshold4.Value.ToString()));
            Increment1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"COMPARE", comboIncrement1.SelectedIndex.ToString()));
            Increment2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"COMPARE", comboIncrement2.SelectedIndex.ToString()));
            Increment3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"COMPARE", comboIncrement3.SelectedIndex.ToString()));
            Increment4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, @"COMPARE", comboIncrement4.SelectedIndex.ToString()));



            // The alarm sub-controls add their data onto the same increment element before it is
            // attached to DELTA.
            alarmIncrement1.SaveToXml(xDoc, Increment1);
            alarmIncrement2.SaveToXml(xDoc, Increment2);
            alarmIncrement3.SaveToXml(xDoc, Increment3);
            alarmIncrement4.SaveToXml(xDoc, Increment4);


            Element.AppendChild(Increment1);
            Element.AppendChild(Increment2);
            Element.AppendChild(Increment3);
            Element.AppendChild(Increment4);
            return Element;
        }
        /// <summary>
        /// Shows the unit that Document reports for each input channel beside its threshold.
        /// </summary>
        private void UpdateUnit() {
            labelUnit1.Text = Document.DIN.Unit(@"CFG.DIN.1");
            labelUnit2.Text = Document.DIN.Unit(@"CFG.DIN.2");
            labelUnit3.Text = Document.DIN.Unit(@"CFG.DIN.3");
            labelUnit4.Text = Document.DIN.Unit(@"CFG.DIN.4");
        }

        /// <summary>
        /// Each edit button passes its own page's channel key to Document.OpenIOUI; the four
        /// handlers differ only in that key.
        /// </summary>
        private void buttonModifyParams1_Click(object sender, System.EventArgs e) {
            Document.OpenIOUI("CFG.DIN.1");
        }

        private void buttonModifyParams2_Click(object sender, System.EventArgs e) {
            Document.OpenIOUI("CFG.DIN.2");
        }

        private void buttonModifyParams3_Click(object sender, System.EventArgs e) {
            Document.OpenIOUI("CFG.DIN.3");
        }

        private void buttonModifyParams4_Click(object sender, System.EventArgs e) {
            Document.OpenIOUI("CFG.DIN.4");
        }
    }
}
