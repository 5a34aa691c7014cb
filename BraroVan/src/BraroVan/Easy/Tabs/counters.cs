/*
 * Edits four counter alarms, one per tab, and turns the enabled ones into alarm chains for the
 * shared Document. Counter n is tied to digital input CFG.DIN.n and to its own AlarmRearm panel.
 * Init gives each panel the Document and alarm names. User changes go through UpdateContent, which
 * toggles the panels and threshold boxes and refreshes units and decimals from Document.DIN. At
 * the Chains build step AppendChain writes the thresholds and appends the chains, while
 * LoadFromXML and SaveToXML round-trip the same COUNTERS/COUNTERn nodes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using System.ComponentModel;


namespace BraroVan.Easy.Tabs
{
	using Project;
	using Builder;
	using Project.Data;
    
	/// <summary>
	/// Keeps four parallel sets of controls with the same layout, and the nth control of each set
	/// serves counter n, so a change to one counter is usually needed in all four.
	/// </summary>
	public class counters : TModule, IModule
	{
		public counters()
		{
			InitializeComponent();
			// Overrides the designer's TabIndex of 1, so the tab control comes first in the tab
			// order.
			TabCounter.TabIndex = 0;
		}

		/// <summary>
		/// Counter n is tied to alarm names "COUNTER n" and "COUNTER n RECOVERY".
		/// </summary>
		public void Init()
		{
			alarmCount1.setEnv(Document, false, false, "COUNTER 1", "COUNTER 1 RECOVERY", true);
			alarmCount2.setEnv(Document, false, false, "COUNTER 2", "COUNTER 2 RECOVERY", true);
			alarmCount3.setEnv(Document, false, false, "COUNTER 3", "COUNTER 3 RECOVERY", true);
			alarmCount4.setEnv(Document, false, false, "COUNTER 4", "COUNTER 4 RECOVERY", true);
		}

		/// <summary>
		/// A threshold can be edited only while its counter's alarm is enabled. Unit labels and
		/// decimals are refreshed each time.
		/// </summary>
		public void UpdateContent()
		{
			// Enabled states are read from the check boxes as they are now. LoadFromXML sets
			// Checked without calling this, so the panels only reflect loaded values once this
			// runs.
			alarmCount1.setEnable(EnabledCount1.Checked);
			alarmCount2.setEnable(EnabledCount2.Checked);
			alarmCount3.setEnable(EnabledCount3.Checked);
			alarmCount4.setEnable(EnabledCount4.Checked);
			Threshold1.Enabled = EnabledCount1.Checked;
			Threshold2.Enabled = EnabledCount2.Checked;
			Threshold3.Enabled = EnabledCount3.Checked;
			Threshold4.Enabled = EnabledCount4.Checked;
			// Units and decimals are read from Document.DIN each time, so edits made to the inputs
			// elsewhere show up here on the next refresh.
			UpdateUnit();
			UpdateDecimals();
		}


		/// <summary>
		/// Memory used is the sum of the four alarm panels' usage.
		/// </summary>
		public int MemoryUsed()
		{
			// Disabled counters are counted too, because the sum does not look at the check boxes.
			return alarmCount1.MemoryUsed + alarmCount2.MemoryUsed + alarmCount3.MemoryUsed + alarmCount4.MemoryUsed;
		}

		/// <summary>
		/// Refreshes each panel and the unit and decimal display. Unlike UpdateContent it leaves
		/// the enabled state of panels and thresholds untouched.
		/// </summary>
		public void onFocus()
		{
			alarmCount1.OnFocus();
			alarmCount2.OnFocus();
			alarmCount3.OnFocus();
			alarmCount4.OnFocus();
			UpdateUnit();
			UpdateDecimals();
		}

		public bool searchText(string searchedText)
		{
			// The search starts from this control's own Controls collection, and findText decides
			// how deep it goes.
			return findText(searchedText, Controls);
		}

		/// <summary>
		/// Counter alarms need the datalogger, so it is switched on here. The message appears only
		/// when the logger was off.
		/// </summary>
		private void checkSysLog()
		{
			if (!Document.isLoggerEnabled())
			{
				Document.enableLogger();
				MessageBox.Show("This feature will enable datalogger.");
			}
		}


		/// <summary>
		/// Alarm chains are built only at the Chains build step. Every other step returns at once.
		/// </summary>
		public void AppendChain(EASYBuilderStep Step) 
		{
			if (Step != EASYBuilderStep.Chains) return;
			// Decimals are refreshed before the thresholds are read, so each threshold uses the
			// decimal places of its CFG.DIN input.
			UpdateDecimals();
			AlarmChain alarm1 = null, alarm2 = null, alarm3 = null, alarm4 = null;

			if (EnabledCount1.Checked)
			{
				// The (int) cast drops any fraction, so 12.7 becomes 12. The spin box maximum of
				// 999999999 fits in an int.
				alarm1 = setAlarmChain("CFG.DIN.1", "COUNTER 1 Alarm", "CNT1", "CNT1", (int)Threshold1.Value);
				alarm1.BuildType = 2;
				// The chain returned by GetAlarmConfig replaces the local one. Later code must use
				// this returned chain.
				alarm1 = alarmCount1.GetAlarmConfig(alarm1);
			}

			// Counters 2 to 4 repeat the same three steps with their own input, names, threshold
			// and panel.
			if (EnabledCount2.Checked)
			{
				alarm2 = setAlarmChain("CFG.DIN.2", "COUNTER 2 Alarm", "CNT2", "CNT2", (int)Threshold2.Value);
				alarm2.BuildType = 2;
				alarm2 = alarmCount2.GetAlarmConfig(alarm2);
			}

			if (EnabledCount3.Checked)
			{
				alarm3 = setAlarmChain("CFG.DIN.3", "COUNTER 3 Alarm", "CNT3","CNT3",(int)Threshold3.Value);
				alarm3.BuildType = 2;
				alarm3 = alarmCount3.GetAlarmConfig(alarm3);
			}

			if (EnabledCount4.Checked)
			{
				alarm4 = setAlarmChain("CFG.DIN.4", "COUNTER 4 Alarm", "CNT4", "CNT4",(int)Threshold4.Value);
				alarm4.BuildType = 2;
				alarm4 = alarmCount4.GetAlarmConfig(alarm4);
			}
			// Counters whose box is unchecked keep a null chain, and that null is still passed to
			// AppendAlarm.
			Document.AppendAlarm(alarm1);
			Document.AppendAlarm(alarm2);
			Document.AppendAlarm(alarm3);
			Document.AppendAlarm(alarm4);
        }

		/// <summary>
		/// Writes the threshold into the document through DINPARTALTHR before the chain exists, so
		/// this has a side effect beyond returning the chain.
		/// </summary>
		private AlarmChain setAlarmChain(string typeName, string HRName, string Name, string Condition, int Threshold)
		{			
			var alarmChain = new AlarmChain();
			// The threshold is stored against the input name. With the default value, counter 1
			// stores 1000 for CFG.DIN.1.
			Document.DINPARTALTHR( typeName,  Threshold);
			alarmChain.BuildType = 2;
			alarmChain.HRName = HRName;
			// Name and Condition receive the same string from every caller, for example "CNT1" for
			// counter 1.
			alarmChain.Name = Name;
			alarmChain.Condition =  Condition;
			return alarmChain;
		}

		/// <summary>
		/// This handler is wired to the Click event of all four enable boxes. It checks the logger
		/// on both check and uncheck, then refreshes every tab.
		/// </summary>
		private void EnabledTot1_CheckedChanged(object sender, EventArgs e)
		{
			// The logger check comes first, so on a first enable the message box appears before
			// the panels are refreshed.
			checkSysLog();
			UpdateContent();
		}

		/// <summary>
		/// Counter n always maps to input CFG.DIN.n, here and in UpdateUnit, the button handlers
		/// and AppendChain.
		/// </summary>
		private void UpdateDecimals()
		{
			// Each call gets the spin box itself, so DIN sets that control's decimal places
			// directly.
			Document.DIN.UpdateDecimals("CFG.DIN.1", Threshold1);
			Document.DIN.UpdateDecimals("CFG.DIN.2", Threshold2);
			Document.DIN.UpdateDecimals("CFG.DIN.3", Threshold3);
			Document.DIN.UpdateDecimals("CFG.DIN.4", Threshold4);
		}


		public void LoadFromXML(XmlNode Element)
		{
            // Paths are relative to Element. A missing COUNTERn child gives null, and that null is
            // passed on to the helpers and the panel below.
            var COUNTER1 = Element.SelectSingleNode("COUNTERS/COUNTER1");
            var COUNTER2 = Element.SelectSingleNode("COUNTERS/COUNTER2");
            var COUNTER3 = Element.SelectSingleNode("COUNTERS/COUNTER3");
            var COUNTER4 = Element.SelectSingleNode("COUNTERS/COUNTER4");

            // Setting Checked from code does not raise Click. Loading therefore neither enables
            // the logger nor calls UpdateContent.
            EnabledCount1.Checked = XMLHelper.LoadBoolAttribute(COUNTER1, "ENABLED");
            EnabledCount2.Checked = XMLHelper.LoadBoolAttribute(COUNTER2, "ENABLED");
            EnabledCount3.Checked = XMLHelper.LoadBoolAttribute(COUNTER3, "ENABLED");
            EnabledCount4.Checked = XMLHelper.LoadBoolAttribute(COUNTER4, "ENABLED");
            
            // The spin box itself is passed to LoadDecAttribute along with the node and attribute
            // name.
            Threshold1.Value = XMLHelper.LoadDecAttribute(COUNTER1, "THRESHOLD", Threshold1);
            Threshold2.Value = XMLHelper.LoadDecAttribute(COUNTER2, "THRESHOLD", Threshold2);  
            Threshold3.Value = XMLHelper.LoadDecAttribute(COUNTER3, "THRESHOLD", Threshold3); 
            Threshold4.Value = XMLHelper.LoadDecAttribute(COUNTER4, "THRESHOLD", Threshold4); 

			// Each panel reads its own settings from the same COUNTERn node that SaveToXml writes
			// them into.
			alarmCount1.LoadFromXml(COUNTER1);
			alarmCount2.LoadFromXml(COUNTER2);
			alarmCount3.LoadFromXml(COUNTER3);
			alarmCount4.LoadFromXml(COUNTER4);
		}


		public void SaveShelf()
		{
		}

		/// <summary>
		/// Writes a COUNTER1..COUNTER4 child under COUNTERS, matching the paths LoadFromXML reads.
		/// Each child holds ENABLED, THRESHOLD and the alarm's own settings.
		/// </summary>
		public XmlElement SaveToXML(XmlDocument xDoc)
		{
			// COUNTERS is returned without a parent. LoadFromXML only finds it again if it is a
			// direct child of the element later passed to it.
			XmlElement COUNTERS = xDoc.CreateElement("COUNTERS");
            XmlElement COUNTER1 = xDoc.CreateElement("COUNTER1");
            XmlElement COUNTER2 = xDoc.CreateElement("COUNTER2");
            XmlElement COUNTER3 = xDoc.CreateElement("COUNTER3");
            XmlElement COUNTER4 = xDoc.CreateElement("COUNTER4");

            // bool.ToString writes "True" or "False".
            COUNTER1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledCount1.Checked.ToString()));
            COUNTER2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledCount2.Checked.ToString()));
            COUNTER3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledCount3.Checked.ToString()));
            COUNTER4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledCount4.Checked.ToString()));

            // Written with the invariant culture, the form LoadDecAttribute reads on any machine.
            COUNTER1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THRESHOLD", Threshold1.Value.ToString(CultureInfo.InvariantCulture)));
            COUNTER2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THRESHOLD", Threshold2.Value.ToString(CultureInfo.InvariantCulture)));
            COUNTER3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THRESHOLD", Threshold3.Value.ToString(CultureInfo.InvariantCulture)));
            COUNTER4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "THRESHOLD", Threshold4.Value.ToString(CultureInfo.InvariantCulture)));

			// Panels add their settings into COUNTERn before that node is attached under COUNTERS.
			alarmCount1.SaveToXml(xDoc, COUNTER1);
			alarmCount2.SaveToXml(xDoc, COUNTER2);
			alarmCount3.SaveToXml(xDoc, COUNTER3);
			alarmCount4.SaveToXml(xDoc, COUNTER4);

            // LoadFromXML looks the children up by name, so their order here does not affect
            // loading.
            COUNTERS.AppendChild(COUNTER1);
            COUNTERS.AppendChild(COUNTER2);
            COUNTERS.AppendChild(COUNTER3);
            COUNTERS.AppendChild(COUNTER4);

			return (COUNTERS);
        }

		void UpdateUnit()
		{
			// Replaces the designer's placeholder "-" with the unit of input CFG.DIN.n, shown next
			// to the threshold.
			labelUnit1.Text = Document.DIN.Unit("CFG.DIN.1");
			labelUnit2.Text = Document.DIN.Unit("CFG.DIN.2");
			labelUnit3.Text = Document.DIN.Unit("CFG.DIN.3");
			labelUnit4.Text = Document.DIN.Unit("CFG.DIN.4");
		}

		private void buttonModifyParams1_Click(object sender, EventArgs e)
		{
			// Unit labels and decimals are not refreshed here. Any change shows up on the next
			// UpdateContent or onFocus.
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

		/// <summary>
		/// This button belongs to counter 4, even though its name has no number.
		/// </summary>
		private void buttonModifyParams_Click(object sender, EventArgs e)
		{
			Document.OpenIOUI("CFG.DIN.4");
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose, not when called from
			// a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;
		private TabControl TabCounter;
		private TabPage tabPage1;
		/// <summary>
		/// Integer threshold from 0 to 999999999, defaulting to 1000. UpdateDecimals may change its
		/// decimal places.
		/// </summary>
		private NumericUpDown Threshold1;
		private CheckBox EnabledCount1;
		/// <summary>
		/// Alarm panel for counter 1, which keeps its own settings, memory count and XML.
		/// </summary>
		private AlarmRearm alarmCount1;
		private TabPage tabPage2;
		private NumericUpDown Threshold2;
		private CheckBox EnabledCount2;
		private AlarmRearm alarmCount2;
		private TabPage tabPage3;
		private NumericUpDown Threshold3;
		private CheckBox EnabledCount3;
		private AlarmRearm alarmCount3;
		private TabPage tabPage4;
		private NumericUpDown Threshold4;
		private CheckBox EnabledCount4;
		private AlarmRearm alarmCount4;
		private Panel panel1;
		private Label sectionTitle;
		private Label labelUnit1;
		private Label labelUnit2;
		private Label labelUnit3;
		private Label labelUnit4;
		private Button buttonModifyParams1;
		private Button buttonModifyParams2;
		private Button buttonModifyParams3;
		/// <summary>
		/// The edit button for counter 4, opening CFG.DIN.4.
		/// </summary>
		private Button buttonModifyParams;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(counters));
            this.panel1 = new System.Windows.Forms.Panel();
            this.TabCounter = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.buttonModifyParams1 = new System.Windows.Forms.Button();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.Threshold1 = new System.Windows.Forms.NumericUpDown();
            this.EnabledCount1 = new System.Windows.Forms.CheckBox();
            this.alarmCount1 = new BraroVan.Easy.AlarmRearm();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.buttonModifyParams2 = new System.Windows.Forms.Button();
            this.labelUnit2 = new System.Windows.Forms.Label();
            this.Threshold2 = new System.Windows.Forms.NumericUpDown();
            this.EnabledCount2 = new System.Windows.Forms.CheckBox();
            this.alarmCount2 = new BraroVan.Easy.AlarmRearm();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonModifyParams3 = new System.Windows.Forms.Button();
            this.labelUnit3 = new System.Windows.Forms.Label();
            this.Threshold3 = new System.Windows.Forms.NumericUpDown();
            this.EnabledCount3 = new System.Windows.Forms.CheckBox();
            this.alarmCount3 = new BraroVan.Easy.AlarmRearm();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.buttonModifyParams = new System.Windows.Forms.Button();
            this.labelUnit4 = new System.Windows.Forms.Label();
            this.Threshold4 = new System.Windows.Forms.NumericUpDown();
            this.EnabledCount4 = new System.Windows.Forms.CheckBox();
            this.alarmCount4 = new BraroVan.Easy.AlarmRearm();
            this.sectionTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.TabCounter.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Threshold1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Threshold2)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Threshold3)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Threshold4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TabCounter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(959, 547);
            this.panel1.TabIndex = 10;
            // 
            // TabCounter
            // 
            this.TabCounter.Controls.Add(this.tabPage1);
            this.TabCounter.Controls.Add(this.tabPage2);
            this.TabCounter.Controls.Add(this.tabPage3);
            this.TabCounter.Controls.Add(this.tabPage4);
            this.TabCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCounter.Location = new System.Drawing.Point(10, 10);
            this.TabCounter.Name = "TabCounter";
            this.TabCounter.Padding = new System.Drawing.Point(3, 3);
            this.TabCounter.SelectedIndex = 0;
            this.TabCounter.Size = new System.Drawing.Size(939, 527);
            this.TabCounter.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.buttonModifyParams1);
            this.tabPage1.Controls.Add(this.labelUnit1);
            this.tabPage1.Controls.Add(this.Threshold1);
            this.tabPage1.Controls.Add(this.EnabledCount1);
            this.tabPage1.Controls.Add(this.alarmCount1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(10);
            this.tabPage1.Size = new System.Drawing.Size(931, 501);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Counter 1";
            // 
            // buttonModifyParams1
            // 
            this.buttonModifyParams1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModifyParams1.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyParams1.Image")));
            this.buttonModifyParams1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonModifyParams1.Location = new System.Drawing.Point(798, 15);
            this.buttonModifyParams1.Name = "buttonModifyParams1";
            this.buttonModifyParams1.Size = new System.Drawing.Size(120, 23);
            this.buttonModifyParams1.TabIndex = 236;
            this.buttonModifyParams1.Text = "Edit parameters";
            this.buttonModifyParams1.UseVisualStyleBackColor = true;
            this.buttonModifyParams1.Click += new System.EventHandler(this.buttonModifyParams1_Click);
            // 
            // labelUnit1
            // 
            this.labelUnit1.AutoSize = true;
            this.labelUnit1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelUnit1.Location = new System.Drawing.Point(277, 14);
            this.labelUnit1.Name = "labelUnit1";
            this.labelUnit1.Size = new System.Drawing.Size(10, 13);
            this.labelUnit1.TabIndex = 235;
            this.labelUnit1.Text = "-";
            // 
            // Threshold1
            // 
            this.Threshold1.Location = new System.Drawing.Point(181, 11);
            this.Threshold1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.Threshold1.Name = "Threshold1";
            this.Threshold1.Size = new System.Drawing.Size(90, 20);
            this.Threshold1.TabIndex = 229;
            this.Threshold1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Threshold1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // EnabledCount1
            // 
            this.EnabledCount1.AutoSize = true;
            this.EnabledCount1.Location = new System.Drawing.Point(16, 14);
            this.EnabledCount1.Name = "EnabledCount1";
            this.EnabledCount1.Size = new System.Drawing.Size(164, 17);
            this.EnabledCount1.TabIndex = 228;
            this.EnabledCount1.Text = "Enable Alarm on threshold >=";
            this.EnabledCount1.UseVisualStyleBackColor = true;
            this.EnabledCount1.Click += new System.EventHandler(this.EnabledTot1_CheckedChanged);
            // 
            // alarmCount1
            // 
            this.alarmCount1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alarmCount1.Location = new System.Drawing.Point(13, 47);
            this.alarmCount1.Name = "alarmCount1";
            this.alarmCount1.Size = new System.Drawing.Size(905, 411);
            this.alarmCount1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.buttonModifyParams2);
            this.tabPage2.Controls.Add(this.labelUnit2);
            this.tabPage2.Controls.Add(this.Threshold2);
            this.tabPage2.Controls.Add(this.EnabledCount2);
            this.tabPage2.Controls.Add(this.alarmCount2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(10);
            this.tabPage2.Size = new System.Drawing.Size(931, 501);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Counter 2";
            // 
            // buttonModifyParams2
            // 
            this.buttonModifyParams2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModifyParams2.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyParams2.Image")));
            this.buttonModifyParams2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonModifyParams2.Location = new System.Drawing.Point(798, 15);
            this.buttonModifyParams2.Name = "buttonModifyParams2";
            this.buttonModifyParams2.Size = new System.Drawing.Size(120, 23);
            this.buttonModifyParams2.TabIndex = 237;
            this.buttonModifyParams2.Text = "Edit parameters";
            this.buttonModifyParams2.UseVisualStyleBackColor = true;
            this.buttonModifyParams2.Click += new System.EventHandler(this.buttonModifyParams2_Click);
            // 
            // labelUnit2
            // 
            this.labelUnit2.AutoSize = true;
            this.labelUnit2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelUnit2.Location = new System.Drawing.Point(277, 14);
            this.labelUnit2.Name = "labelUnit2";
            this.labelUnit2.Size = new System.Drawing.Size(10, 13);
            this.labelUnit2.TabIndex = 236;
            this.labelUnit2.Text = "-";
            // 
            // Threshold2
            // 
            this.Threshold2.Location = new System.Drawing.Point(181, 11);
            this.Threshold2.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.Threshold2.Name = "Threshold2";
            this.Threshold2.Size = new System.Drawing.Size(90, 20);
            this.Threshold2.TabIndex = 233;
            this.Threshold2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Threshold2.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // EnabledCount2
            // 
            this.EnabledCount2.AutoSize = true;
            this.EnabledCount2.Location = new System.Drawing.Point(16, 14);
            this.EnabledCount2.Name = "EnabledCount2";
            this.EnabledCount2.Size = new System.Drawing.Size(164, 17);
            this.EnabledCount2.TabIndex = 232;
            this.EnabledCount2.Text = "Enable Alarm on threshold >=";
            this.EnabledCount2.UseVisualStyleBackColor = true;
            this.EnabledCount2.Click += new System.EventHandler(this.EnabledTot1_CheckedChanged);
            // 
            // alarmCount2
            // 
            this.alarmCount2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alarmCount2.Location = new System.Drawing.Point(13, 47);
            this.alarmCount2.Name = "alarmCount2";
            this.alarmCount2.Size = new System.Drawing.Size(905, 411);
            this.alarmCount2.TabIndex = 231;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.buttonModifyParams3);
            this.tabPage3.Controls.Add(this.labelUnit3);
            this.tabPage3.Controls.Add(this.Threshold3);
            this.tabPage3.Controls.Add(this.EnabledCount3);
            this.tabPage3.Controls.Add(this.alarmCount3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(10);
            this.tabPage3.Size = new System.Drawing.Size(931, 501);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Counter 3";
            // 
            // buttonModifyParams3
            // 
            this.buttonModifyParams3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModifyParams3.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyParams3.Image")));
            this.buttonModifyParams3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonModifyParams3.Location = new System.Drawing.Point(798, 15);
            this.buttonModifyParams3.Name = "buttonModifyParams3";
            this.buttonModifyParams3.Size = new System.Drawing.Size(120, 23);
            this.buttonModifyParams3.TabIndex = 239;
            this.buttonModifyParams3.Text = "Edit parameters";
            this.buttonModifyParams3.UseVisualStyleBackColor = true;
            this.buttonModifyParams3.Click += new System.EventHandler(this.buttonModifyParams3_Click);
            // 
            // labelUnit3
            // 
            this.labelUnit3.AutoSize = true;
            this.labelUnit3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelUnit3.Location = new System.Drawing.Point(277, 14);
            this.labelUnit3.Name = "labelUnit3";
            this.labelUnit3.Size = new System.Drawing.Size(10, 13);
            this.labelUnit3.TabIndex = 238;
            this.labelUnit3.Text = "-";
            // 
            // Threshold3
            // 
            this.Threshold3.Location = new System.Drawing.Point(181, 11);
            this.Threshold3.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.Threshold3.Name = "Threshold3";
            this.Threshold3.Size = new System.Drawing.Size(90, 20);
            this.Threshold3.TabIndex = 236;
            this.Threshold3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Threshold3.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // EnabledCount3
            // 
            this.EnabledCount3.AutoSize = true;
            this.EnabledCount3.Location = new System.Drawing.Point(16, 14);
            this.EnabledCount3.Name = "EnabledCount3";
            this.EnabledCount3.Size = new System.Drawing.Size(164, 17);
            this.EnabledCount3.TabIndex = 235;
            this.EnabledCount3.Text = "Enable Alarm on threshold >=";
            this.EnabledCount3.UseVisualStyleBackColor = true;
            this.EnabledCount3.Click += new System.EventHandler(this.EnabledTot1_CheckedChanged);
            // 
            // alarmCount3
            // 
            this.alarmCount3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alarmCount3.Location = new System.Drawing.Point(13, 47);
            this.alarmCount3.Name = "alarmCount3";
            this.alarmCount3.Size = new System.Drawing.Size(905, 411);
            this.alarmCount3.TabIndex = 234;
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.buttonModifyParams);
            this.tabPage4.Controls.Add(this.labelUnit4);
            this.tabPage4.Controls.Add(this.Threshold4);
            this.tabPage4.Controls.Add(this.EnabledCount4);
            this.tabPage4.Controls.Add(this.alarmCount4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(10);
            this.tabPage4.Size = new System.Drawing.Size(931, 501);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Counter 4";
            // 
            // buttonModifyParams
            // 
            this.buttonModifyParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModifyParams.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyParams.Image")));
            this.buttonModifyParams.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonModifyParams.Location = new System.Drawing.Point(798, 15);
            this.buttonModifyParams.Name = "buttonModifyParams";
            this.buttonModifyParams.Size = new System.Drawing.Size(120, 23);
            this.buttonModifyParams.TabIndex = 239;
            this.buttonModifyParams.Text = "Edit parameters";
            this.buttonModifyParams.UseVisualStyleBackColor = true;
            this.buttonModifyParams.Click += new System.EventHandler(this.buttonModifyParams_Click);
            // 
            // labelUnit4
            // 
            this.labelUnit4.AutoSize = true;
            this.labelUnit4.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelUnit4.Location = new System.Drawing.Point(277, 14);
            this.labelUnit4.Name = "labelUnit4";
            this.labelUnit4.Size = new System.Drawing.Size(10, 13);
            this.labelUnit4.TabIndex = 238;
            this.labelUnit4.Text = "-";
            // 
            // Threshold4
            // 
            this.Threshold4.Location = new System.Drawing.Point(181, 11);
            this.Threshold4.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.Threshold4.Name = "Threshold4";
            this.Threshold4.Size = new System.Drawing.Size(90, 20);
            this.Threshold4.TabIndex = 236;
            this.Threshold4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Threshold4.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // EnabledCount4
            // 
            this.EnabledCount4.AutoSize = true;
            this.EnabledCount4.Location = new System.Drawing.Point(16, 14);
            this.EnabledCount4.Name = "EnabledCount4";
            this.EnabledCount4.Size = new System.Drawing.Size(164, 17);
            this.EnabledCount4.TabIndex = 235;
            this.EnabledCount4.Text = "Enable Alarm on threshold >=";
            this.EnabledCount4.UseVisualStyleBackColor = true;
            this.EnabledCount4.Click += new System.EventHandler(this.EnabledTot1_CheckedChanged);
            // 
            // alarmCount4
            // 
            this.alarmCount4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alarmCount4.Location = new System.Drawing.Point(13, 47);
            this.alarmCount4.Name = "alarmCount4";
            this.alarmCount4.Size = new System.Drawing.Size(905, 411);
            this.alarmCount4.TabIndex = 234;
            // 
            // sectionTitle
            // 
            this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.sectionTitle.Location = new System.Drawing.Point(0, 0);
            this.sectionTitle.Name = "sectionTitle";
            this.sectionTitle.Size = new System.Drawing.Size(959, 32);
            this.sectionTitle.TabIndex = 9;
            this.sectionTitle.Text = "Counters";
            this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // counters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sectionTitle);
            this.Name = "counters";
            this.Size = new System.Drawing.Size(959, 579);
            this.panel1.ResumeLayout(false);
            this.TabCounter.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Threshold1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Threshold2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Threshold3)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Threshold4)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion

	}
}
