/*
 * Edits the four threshold alarms (min, low, high, max) of one analog input and turns them into
 * alarm chains for the project document. setEnv must run before any call that reaches
 * Document.AIN, because it stores the document, the input name used in chain names and the
 * configuration key used for every AIN read and write. The four check boxes drive UpdateStatus,
 * which enables or disables each tab's threshold box and alarm panel. Thresholds, filter delay and
 * hysteresis are pushed to Document.AIN under the configuration key, and the threshold boxes take
 * their decimal places from it. Settings round-trip through LoadFromXML and SaveToXml as
 * attributes plus one child element per level.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using BraroVan.Easy.Project.Data;

namespace BraroVan.Easy.elements {
	public partial class analog : TElement
	{
		public analog()
		{
			this.InitializeComponent();
			this.tabAlarms.TabIndex = 0;

			// Runs before setEnv, so CFG is still null here and UpdateUnits leaves the unit labels
			// as they are.
			UpdateStatus();

		}

		/// <summary>
		/// Applies the check boxes to the tabs: each alarm panel and threshold box is enabled only
		/// while its own check box is ticked, then the panels refresh and the unit labels follow.
		/// </summary>
		private void UpdateStatus() {
			alarmMin.setEnable(minEnabled.Checked);
			alarmLow.setEnable(lowEnabled.Checked);
			alarmHigh.setEnable(highEnabled.Checked);
			alarmMax.setEnable(maxEnabled.Checked);
			
			numericUpDownMinThreshold.Enabled = minEnabled.Checked;
			numericUpDownLowThreshold.Enabled = lowEnabled.Checked;
			numericUpDownHighThreshold.Enabled = highEnabled.Checked;
			numericUpDownMaxThreshold.Enabled = maxEnabled.Checked;

            FixWidth();

			alarmMin.UpdateStatus();
			alarmLow.UpdateStatus();
			alarmHigh.UpdateStatus();
			alarmMax.UpdateStatus();
			UpdateUnits();
		}

		private void FixWidth() {
		}

		

		/// <summary>
		/// Each alarm panel gets an alarm label and a recovery label built from Label, e.g. Label
		/// "Tank" gives "Tank MIN" and "Tank MIN RECOVERY".
		/// </summary>
		public void setEnv(BraroVan.Easy.Project.EasyDocument Document, string AIN_NAME, string AIN_CFG, string Label) {
			this.Document = Document;
			AIN = AIN_NAME;
			CFG = AIN_CFG;
			alarmMin.setEnv(Document, true, true, Label + " MIN", Label + " MIN RECOVERY", false);
			alarmLow.setEnv(Document, true, true, Label + " LOW", Label + " LOW RECOVERY", false);
			alarmHigh.setEnv(Document, true, true, Label + " HIGH", Label + " HIGH RECOVERY", false);
			alarmMax.setEnv(Document, true, true, Label + " MAX", Label + " MAX RECOVERY", false);
		}

		/// <summary>
		/// Shared handler for all four enable check boxes; any change re-runs the whole
		/// UpdateStatus.
		/// </summary>
		private void minEnabled_CheckedChanged(object sender, EventArgs e)
		{
			UpdateStatus();
		}

		/// <summary>
		/// Disabled levels leave their chain null, and all four chains are still handed to
		/// AppendAlarm. Filter and thresholds are written to the document before the alarms are
		/// appended.
		/// </summary>
		public void AppendChains() {
			UpdateDecimals();
			AlarmChain chainMin = null, chainLow = null, chainHigh = null, chainMax = null;
			if (minEnabled.Checked) {
				// With AIN "AI1" this gives HRName "AI1 MIN Alarm" and Name and Condition
				// "AI1MIN"; the high level uses the three-letter suffix "HIG".
				chainMin = setAlarmChain(AIN + " MIN Alarm", AIN + "MIN", AIN + "MIN");
				chainMin = alarmMin.GetAlarmConfig(chainMin);
				// setAlarmChain starts the chain at BuildType 2; it is set to 5 after the panel
				// has filled in its settings.
				chainMin.BuildType = 5;
			}
			if (lowEnabled.Checked) {
				chainLow = setAlarmChain(AIN + " LOW Alarm", AIN + "LOW", AIN + "LOW");
				chainLow = alarmLow.GetAlarmConfig(chainLow);
				chainLow.BuildType = 5;
			}
			if (highEnabled.Checked) {
				chainHigh = setAlarmChain(AIN + " HIGH Alarm", AIN + "HIG", AIN + "HIG");
				chainHigh = alarmHigh.GetAlarmConfig(chainHigh);
				chainHigh.BuildType = 5;
			}
			if (maxEnabled.Checked) {
				chainMax = setAlarmChain(AIN + " MAX Alarm", AIN + "MAX", AIN + "MAX");
				chainMax = alarmMax.GetAlarmConfig(chainMax);
				chainMax.BuildType = 5;
			}
			UpdateFilter();
			UpdateThresholds();
			Document.AppendAlarm(chainMin);
			Document.AppendAlarm(chainLow);
			Document.AppendAlarm(chainHigh);
			Document.AppendAlarm(chainMax);
		}
	
		private void UpdateThresholds() {
			Document.AIN.WriteThreshold(CFG, 
			                      numericUpDownMinThreshold.Value, 
			                      numericUpDownLowThreshold.Value, 
			                      numericUpDownHighThreshold.Value, 
			                      numericUpDownMaxThreshold.Value);
		}
		
		private void UpdateFilter() {
			Document.AIN.WriteFilter(CFG, numericUpDownAlarmDelay.Value, numericUpDownDelta.Value);
		}
		
		private void ReadThresholds() {
			Document.AIN.ReadThresholds(CFG,
			                            numericUpDownMinThreshold,
			                            numericUpDownLowThreshold,
			                            numericUpDownHighThreshold,
			                            numericUpDownMaxThreshold
			                           );
			// Reads the current decimal count for CFG and rescales the four threshold boxes to it.
			updateDecimals(Document.AIN.Decimals(CFG));
		}

        /// <summary>
        /// Only acts when the decimal count changes. The value is rescaled by 10^(old − new): 125
        /// at 0 decimals becomes 12.5 at 1 decimal. Limits are set before the value is assigned,
        /// and the rescaled value is assigned only if it fits them.
        /// </summary>
        private void updateNumericUpDownDecimals(NumericUpDown ctrl, int decimals, decimal max, decimal min) {
            if (decimals != ctrl.DecimalPlaces)
            {
                decimal value = ctrl.Value * (decimal)Math.Pow(10, ctrl.DecimalPlaces - decimals);
                ctrl.DecimalPlaces = decimals;
                ctrl.Maximum = max;
                ctrl.Minimum = min;
                if (value >= min && value <= max)
                    ctrl.Value = value;
            }
        }

        private void updateDecimals(int decimals) {
            // Keeps the raw range at ±32767 whatever the decimals: with 2 decimals the limits
            // become ±327.67.
            decimal maxDecimals = new decimal(32767) / (decimal)Math.Pow(10, decimals);
            decimal minDecimals = new decimal(-32767) / (decimal)Math.Pow(10, decimals);
            updateNumericUpDownDecimals(numericUpDownMinThreshold, decimals, maxDecimals, minDecimals);
            updateNumericUpDownDecimals(numericUpDownLowThreshold, decimals, maxDecimals, minDecimals);
            updateNumericUpDownDecimals(numericUpDownHighThreshold, decimals, maxDecimals, minDecimals);
            updateNumericUpDownDecimals(numericUpDownMaxThreshold, decimals, maxDecimals, minDecimals);
			UpdateDecimals();
        }

		private AlarmChain setAlarmChain(string HRName, string Name, string Condition) {
			return new AlarmChain() {
				BuildType = 2, 
				HRName = HRName,
				Name = Name,
				Condition = Condition
			};
		}

		/// <summary>
		/// Returns how many of the four levels are enabled, from 0 to 4.
		/// </summary>
		public int MemoryUsed() {
			int result = 0;
			result += (minEnabled.Checked ? 1 : 0)
				+ (lowEnabled.Checked ? 1 : 0)
				+ (highEnabled.Checked ? 1 : 0)
				+ (maxEnabled.Checked ? 1 : 0);
			return result;
		}

		/// <summary>
		/// Refreshes panels, units and decimals from the document whenever the element regains
		/// focus.
		/// </summary>
		public void OnFocus() {
			alarmMin.OnFocus();
			alarmLow.OnFocus();
			alarmHigh.OnFocus();
			alarmMax.OnFocus();
			UpdateUnits();
			UpdateDecimals();
		}
		
		/// <summary>
		/// Covers the hysteresis box and the four thresholds but not the alarm delay box.
		/// </summary>
		private void UpdateDecimals() {
			Document.AIN.UpdateDecimals(CFG, numericUpDownDelta);
			Document.AIN.UpdateDecimals(CFG, numericUpDownMinThreshold);
			Document.AIN.UpdateDecimals(CFG, numericUpDownLowThreshold);
			Document.AIN.UpdateDecimals(CFG, numericUpDownHighThreshold);
			Document.AIN.UpdateDecimals(CFG, numericUpDownMaxThreshold);
		}

		private void UpdateUnits() {
			// Skipped until setEnv has supplied CFG; all five labels then show the same unit.
			if (CFG != null) {
				labelUnitMin.Text = Document.AIN.Unit(CFG);
				labelUnitLow.Text = Document.AIN.Unit(CFG);
				labelUnitHigh.Text = Document.AIN.Unit(CFG);
				labelUnitMax.Text = Document.AIN.Unit(CFG);
				labelHighLowDeltaUnit.Text = Document.AIN.Unit(CFG);
			}
		}

		/// <summary>
		/// Thresholds are written first so the edit form sees the values on screen, then read back
		/// with their possibly changed decimal places.
		/// </summary>
		private void buttonEdit_Click(object sender, EventArgs e)
		{
			UpdateThresholds();
			Document.AIN.ShowEditForm(CFG);
			ReadThresholds();
		}
		
		/// <summary>
		/// Flags are set before the thresholds are loaded. UpdateStatus runs at the end because
		/// setting Checked in code raises CheckedChanged, which only the min box is wired to, and
		/// not Click, which the other three use.
		/// </summary>
		public void LoadFromXML(XmlNode Element) {
			minEnabled.Checked = XMLHelper.LoadBoolAttribute(Element, "ENABLE-MIN");
			maxEnabled.Checked = XMLHelper.LoadBoolAttribute(Element, "ENABLE-MAX");
			lowEnabled.Checked = XMLHelper.LoadBoolAttribute(Element, "ENABLE-LOW");
			highEnabled.Checked = XMLHelper.LoadBoolAttribute(Element, "ENABLE-HIGH");
			numericUpDownMinThreshold.Value = XMLHelper.LoadDecAttribute(Element, "THR-MIN", numericUpDownMinThreshold); 
			numericUpDownMaxThreshold.Value = XMLHelper.LoadDecAttribute(Element, "THR-MAX", numericUpDownMaxThreshold); 
			numericUpDownLowThreshold.Value = XMLHelper.LoadDecAttribute(Element, "THR-LOW", numericUpDownLowThreshold); 
			numericUpDownHighThreshold.Value = XMLHelper.LoadDecAttribute(Element, "THR-HIGH", numericUpDownHighThreshold); 
			numericUpDownAlarmDelay.Value = XMLHelper.LoadDecAttribute(Element, "Filter", numericUpDownAlarmDelay);
			numericUpDownDelta.Value = XMLHelper.LoadDecAttribute(Element, "Hysteresis", numericUpDownDelta);

			// Child nodes are found by name, so the order SaveToXml appends them in does not
			// matter.
			alarmMin.LoadFromXml(Element.SelectSingleNode("MIN"));
			alarmMax.LoadFromXml(Element.SelectSingleNode("MAX"));
			alarmHigh.LoadFromXml(Element.SelectSingleNode("HIGH"));
			alarmLow.LoadFromXml(Element.SelectSingleNode("LOW"));
			UpdateStatus();
		}

		public void SaveToXml(XmlDocument xDoc, XmlElement Element) {
			// Flags are stored as the text of bool.ToString, "True" or "False".
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLE-MIN", minEnabled.Checked.ToString()));
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLE-MAX", maxEnabled.Checked.ToString()));
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLE-LOW", lowEnabled.Checked.ToString()));
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLE-HIGH", highEnabled.Checked.ToString()));
			
			// Written with the invariant culture, the form LoadDecAttribute reads on any machine.
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THR-MIN", numericUpDownMinThreshold.Value.ToString(CultureInfo.InvariantCulture)));
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THR-MAX", numericUpDownMaxThreshold.Value.ToString(CultureInfo.InvariantCulture)));
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THR-LOW", numericUpDownLowThreshold.Value.ToString(CultureInfo.InvariantCulture)));
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THR-HIGH", numericUpDownHighThreshold.Value.ToString(CultureInfo.InvariantCulture)));
			
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "Filter", numericUpDownAlarmDelay.Value.ToString(CultureInfo.InvariantCulture)));
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "Hysteresis", numericUpDownDelta.Value.ToString(CultureInfo.InvariantCulture)));

			// One child element per level, each filled by its alarm panel before being attached.
			XmlElement eMin = xDoc.CreateElement("MIN"),
				eMax = xDoc.CreateElement("MAX"),
				eHigh = xDoc.CreateElement("HIGH"),
				eLow = xDoc.CreateElement("LOW");

			alarmMin.SaveToXml(xDoc, eMin);
			alarmMax.SaveToXml(xDoc, eMax);
			alarmHigh.SaveToXml(xDoc, eHigh);
			alarmLow.SaveToXml(xDoc, eLow);

			Element.AppendChild(eMin);
			Element.AppendChild(eMax);
			Element.AppendChild(eHigh);
			Element.AppendChild(eLow);
		}

		/// <summary>
		/// Shared by all four unit labels and all four edit buttons; opens the document's I/O
		/// editor for this input's configuration key.
		/// </summary>
		private void labelUnitMin_Click(object sender, EventArgs e)
		{
			Document.OpenIOUI(CFG);
		}

		private void analog_Load(object sender, EventArgs e)
		{
			FixWidth();
		}
	}

}
