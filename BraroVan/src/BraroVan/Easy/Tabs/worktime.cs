/*
 * Settings tab with four identical work-counter pages, each holding an enable checkbox, a
 * days/hours/minutes/seconds time setting, an alarm-rearm panel and an edit button. Init gives
 * each alarm panel the shared Document, and UpdateContent copies each checkbox state into its
 * panel and time setting. Every checkbox change first makes sure the datalogger is on. LoadFromXML
 * and SaveToXML read and write a WORKTIME element whose WORKTIME1 to WORKTIME4 children carry
 * ENABLED, DAYS, HOURS, MINUTES and SECONDS attributes plus whatever each alarm panel adds. In the
 * Chains build step, AppendChain records a work time and builds an alarm for each checked counter,
 * with counter n tied to "CFG.DIN.n".
 */
using BraroVan.Easy.Builder;
using BraroVan.Easy.Project.Data;
using System;
using System.Xml;
using System.Windows.Forms;


namespace BraroVan.Easy.Tabs
{
    /// <summary>
    /// The four counter pages are built the same way, so a change to one counter usually has to be
    /// repeated for the other three, in AppendChain and in both XML methods.
    /// </summary>
    public class worktime : TModule, IModule
    {
        #region "Variables"
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose is what keeps that
        /// call from failing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label sectionTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;

        /// <summary>
        /// Fields sharing a digit belong to the same page: alarmWork n, EnabledWork n and timeset
        /// n, plus that page's edit button, all map to "CFG.DIN.n" in AppendChain and the click
        /// handlers.
        /// </summary>
        private AlarmRearm alarmWork1;
        private System.Windows.Forms.CheckBox EnabledWork1;
        private elements.timeset timeset1;

        private elements.timeset timeset2;
        private System.Windows.Forms.CheckBox EnabledWork2;
        private AlarmRearm alarmWork2;

        private elements.timeset timeset3;
        private System.Windows.Forms.CheckBox EnabledWork3;
        private AlarmRearm alarmWork3;

        private elements.timeset timeset4;
        private System.Windows.Forms.CheckBox EnabledWork4;
        private AlarmRearm alarmWork4;
        private System.Windows.Forms.Button buttonModifyParams1;
        private System.Windows.Forms.Button buttonModifyParams2;
        private System.Windows.Forms.Button buttonModifyParams3;
        /// <summary>
        /// Sits on page 4 even though its name has no digit, and its handler opens "CFG.DIN.4".
        /// </summary>
        private System.Windows.Forms.Button buttonModifyParams;


        #endregion



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four enable checkboxes are wired to EnabledWork1_CheckedChanged, so that handler
        /// cannot rely on knowing which box fired.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(worktime));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.buttonModifyParams1 = new System.Windows.Forms.Button();
            this.timeset1 = new BraroVan.Easy.elements.timeset();
            this.EnabledWork1 = new System.Windows.Forms.CheckBox();
            this.alarmWork1 = new AlarmRearm();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.buttonModifyParams2 = new System.Windows.Forms.Button();
            this.timeset2 = new BraroVan.Easy.elements.timeset();
            this.EnabledWork2 = new System.Windows.Forms.CheckBox();
            this.alarmWork2 = new AlarmRearm();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonModifyParams3 = new System.Windows.Forms.Button();
            this.timeset3 = new BraroVan.Easy.elements.timeset();
            this.EnabledWork3 = new System.Windows.Forms.CheckBox();
            this.alarmWork3 = new AlarmRearm();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.buttonModifyParams = new System.Windows.Forms.Button();
            this.timeset4 = new BraroVan.Easy.elements.timeset();
            this.EnabledWork4 = new System.Windows.Forms.CheckBox();
            this.alarmWork4 = new AlarmRearm();
            this.sectionTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(924, 566);
            this.panel1.TabIndex = 7;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(3, 3);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(904, 546);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.buttonModifyParams1);
            this.tabPage1.Controls.Add(this.timeset1);
            this.tabPage1.Controls.Add(this.EnabledWork1);
            this.tabPage1.Controls.Add(this.alarmWork1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(10);
            this.tabPage1.Size = new System.Drawing.Size(896, 520);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Work Counter 1";
            // 
            // buttonModifyParams1
            // 
            this.buttonModifyParams1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonModifyParams1.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyParams1.Image")));
            this.buttonModifyParams1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonModifyParams1.Location = new System.Drawing.Point(763, 47);
            this.buttonModifyParams1.Name = "buttonModifyParams1";
            this.buttonModifyParams1.Size = new System.Drawing.Size(120, 23);
            this.buttonModifyParams1.TabIndex = 231;
            this.buttonModifyParams1.Text = "Edit parameters";
            this.buttonModifyParams1.UseVisualStyleBackColor = true;
            this.buttonModifyParams1.Click += new System.EventHandler(this.buttonModifyParams1_Click);
            // 
            // timeset1
            // 
            this.timeset1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.timeset1.Days = 0;
            this.timeset1.Hours = 0;
            this.timeset1.Location = new System.Drawing.Point(568, 14);
            this.timeset1.Minutes = 0;
            this.timeset1.Name = "timeset1";
            this.timeset1.Seconds = 0;
            this.timeset1.Size = new System.Drawing.Size(315, 31);
            this.timeset1.TabIndex = 230;
            // 
            // EnabledWork1
            // 
            this.EnabledWork1.AutoSize = true;
            this.EnabledWork1.Location = new System.Drawing.Point(16, 14);
            this.EnabledWork1.Name = "EnabledWork1";
            this.EnabledWork1.Size = new System.Drawing.Size(88, 17);
            this.EnabledWork1.TabIndex = 228;
            this.EnabledWork1.Text = "Enable Alarm";
            this.EnabledWork1.UseVisualStyleBackColor = true;
            this.EnabledWork1.CheckedChanged += new System.EventHandler(this.EnabledWork1_CheckedChanged);
            // 
            // alarmWork1
            // 
            this.alarmWork1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.alarmWork1.Location = new System.Drawing.Point(13, 47);
            this.alarmWork1.Name = "alarmWork1";
            this.alarmWork1.Size = new System.Drawing.Size(870, 411);
            this.alarmWork1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.buttonModifyParams2);
            this.tabPage2.Controls.Add(this.timeset2);
            this.tabPage2.Controls.Add(this.EnabledWork2);
            this.tabPage2.Controls.Add(this.alarmWork2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(10);
            this.tabPage2.Size = new System.Drawing.Size(896, 520);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Work Counter 2";
            // 
            // buttonModifyParams2
            // 
            this.buttonModifyParams2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonModifyParams2.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyParams2.Image")));
            this.buttonModifyParams2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonModifyParams2.Location = new System.Drawing.Point(763, 47);
            this.buttonModifyParams2.Name = "buttonModifyParams2";
            this.buttonModifyParams2.Size = new System.Drawing.Size(120, 23);
            this.buttonModifyParams2.TabIndex = 234;
            this.buttonModifyParams2.Text = "Edit parameters";
            this.buttonModifyParams2.UseVisualStyleBackColor = true;
            this.buttonModifyParams2.Click += new System.EventHandler(this.buttonModifyParams2_Click);
            // 
            // timeset2
            // 
            this.timeset2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.timeset2.Days = 0;
            this.timeset2.Hours = 0;
            this.timeset2.Location = new System.Drawing.Point(568, 14);
            this.timeset2.Minutes = 0;
            this.timeset2.Name = "timeset2";
            this.timeset2.Seconds = 0;
            this.timeset2.Size = new System.Drawing.Size(315, 31);
            this.timeset2.TabIndex = 233;
            // 
            // EnabledWork2
            // 
            this.EnabledWork2.AutoSize = true;
            this.EnabledWork2.Location = new System.Drawing.Point(16, 14);
            this.EnabledWork2.Name = "EnabledWork2";
            this.EnabledWork2.Size = new System.Drawing.Size(88, 17);
            this.EnabledWork2.TabIndex = 232;
            this.EnabledWork2.Text = "Enable Alarm";
            this.EnabledWork2.UseVisualStyleBackColor = true;
            this.EnabledWork2.CheckedChanged += new System.EventHandler(this.EnabledWork1_CheckedChanged);
            // 
            // alarmWork2
            // 
            this.alarmWork2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.alarmWork2.Location = new System.Drawing.Point(13, 47);
            this.alarmWork2.Name = "alarmWork2";
            this.alarmWork2.Size = new System.Drawing.Size(870, 411);
            this.alarmWork2.TabIndex = 231;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.buttonModifyParams3);
            this.tabPage3.Controls.Add(this.timeset3);
            this.tabPage3.Controls.Add(this.EnabledWork3);
            this.tabPage3.Controls.Add(this.alarmWork3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(10);
            this.tabPage3.Size = new System.Drawing.Size(896, 520);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Work Counter 3";
            // 
            // buttonModifyParams3
            // 
            this.buttonModifyParams3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonModifyParams3.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyParams3.Image")));
            this.buttonModifyParams3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonModifyParams3.Location = new System.Drawing.Point(763, 47);
            this.buttonModifyParams3.Name = "buttonModifyParams3";
            this.buttonModifyParams3.Size = new System.Drawing.Size(120, 23);
            this.buttonModifyParams3.TabIndex = 237;
            this.buttonModifyParams3.Text = "Edit parameters";
            this.buttonModifyParams3.UseVisualStyleBackColor = true;
            this.buttonModifyParams3.Click += new System.EventHandler(this.buttonModifyParams3_Click);
            // 
            // timeset3
            // 
            this.timeset3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.timeset3.Days = 0;
            this.timeset3.Hours = 0;
            this.timeset3.Location = new System.Drawing.Point(568, 14);
            this.timeset3.Minutes = 0;
            this.timeset3.Name = "timeset3";
            this.timeset3.Seconds = 0;
            this.timeset3.Size = new System.Drawing.Size(315, 31);
            this.timeset3.TabIndex = 236;
            // 
            // EnabledWork3
            // 
            this.EnabledWork3.AutoSize = true;
            this.EnabledWork3.Location = new System.Drawing.Point(16, 14);
            this.EnabledWork3.Name = "EnabledWork3";
            this.EnabledWork3.Size = new System.Drawing.Size(88, 17);
            this.EnabledWork3.TabIndex = 235;
            this.EnabledWork3.Text = "Enable Alarm";
            this.EnabledWork3.UseVisualStyleBackColor = true;
            this.EnabledWork3.CheckedChanged += new System.EventHandler(this.EnabledWork1_CheckedChanged);
            // 
            // alarmWork3
            // 
            this.alarmWork3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.alarmWork3.Location = new System.Drawing.Point(13, 47);
            this.alarmWork3.Name = "alarmWork3";
            this.alarmWork3.Size = new System.Drawing.Size(870, 411);
            this.alarmWork3.TabIndex = 234;
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.buttonModifyParams);
            this.tabPage4.Controls.Add(this.timeset4);
            this.tabPage4.Controls.Add(this.EnabledWork4);
            this.tabPage4.Controls.Add(this.alarmWork4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(10);
            this.tabPage4.Size = new System.Drawing.Size(896, 520);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Work Counter 4";
            // 
            // buttonModifyParams
            // 
            this.buttonModifyParams.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonModifyParams.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyParams.Image")));
            this.buttonModifyParams.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonModifyParams.Location = new System.Drawing.Point(763, 47);
            this.buttonModifyParams.Name = "buttonModifyParams";
            this.buttonModifyParams.Size = new System.Drawing.Size(120, 23);
            this.buttonModifyParams.TabIndex = 237;
            this.buttonModifyParams.Text = "Edit parameters";
            this.buttonModifyParams.UseVisualStyleBackColor = true;
            this.buttonModifyParams.Click += new System.EventHandler(this.buttonModifyParams_Click);
            // 
            // timeset4
            // 
            this.timeset4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.timeset4.Days = 0;
            this.timeset4.Hours = 0;
            this.timeset4.Location = new System.Drawing.Point(568, 14);
            this.timeset4.Minutes = 0;
            this.timeset4.Name = "timeset4";
            this.timeset4.Seconds = 0;
            this.timeset4.Size = new System.Drawing.Size(315, 31);
            this.timeset4.TabIndex = 236;
            // 
            // EnabledWork4
            // 
            this.EnabledWork4.AutoSize = true;
            this.EnabledWork4.Location = new System.Drawing.Point(16, 14);
            this.EnabledWork4.Name = "EnabledWork4";
            this.EnabledWork4.Size = new System.Drawing.Size(88, 17);
            this.EnabledWork4.TabIndex = 235;
            this.EnabledWork4.Text = "Enable Alarm";
            this.EnabledWork4.UseVisualStyleBackColor = true;
            this.EnabledWork4.CheckedChanged += new System.EventHandler(this.EnabledWork1_CheckedChanged);
            // 
            // alarmWork4
            // 
            this.alarmWork4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.alarmWork4.Location = new System.Drawing.Point(13, 47);
            this.alarmWork4.Name = "alarmWork4";
            this.alarmWork4.Size = new System.Drawing.Size(870, 411);
            this.alarmWork4.TabIndex = 234;
            // 
            // sectionTitle
            // 
            this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.sectionTitle.Location = new System.Drawing.Point(0, 0);
            this.sectionTitle.Name = "sectionTitle";
            this.sectionTitle.Size = new System.Drawing.Size(924, 32);
            this.sectionTitle.TabIndex = 6;
            this.sectionTitle.Text = "Work Time";
            this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // worktime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sectionTitle);
            this.Name = "worktime";
            this.Size = new System.Drawing.Size(924, 598);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);

        }

        public worktime()
        {
            InitializeComponent();
            // Resets the tab control's TabIndex after InitializeComponent, to the same value the
            // designer code already gives it.
            this.tabControl1.TabIndex = 0;


        }
        #region IModule Members

        /// <summary>
        /// Passes the shared Document and each counter's alarm and recovery labels to its panel;
        /// the three boolean flags are the same for all four counters.
        /// </summary>
        public void Init()
        {
            alarmWork1.setEnv(Document, false, false, "WORK COUNTER 1", "WORK COUNTER 1 RECOVERY", true);
            alarmWork2.setEnv(Document, false, false, "WORK COUNTER 2", "WORK COUNTER 2 RECOVERY", true);
            alarmWork3.setEnv(Document, false, false, "WORK COUNTER 3", "WORK COUNTER 3 RECOVERY", true);
            alarmWork4.setEnv(Document, false, false, "WORK COUNTER 4", "WORK COUNTER 4 RECOVERY", true);

        }
        /// <summary>
        /// Reapplies all four checkbox states at once, whichever one changed, so enabling counter 2
        /// also refreshes counters 1, 3 and 4.
        /// </summary>
        public void UpdateContent()
        {
            alarmWork1.setEnable(this.EnabledWork1.Checked);
            alarmWork2.setEnable(this.EnabledWork2.Checked);
            alarmWork3.setEnable(this.EnabledWork3.Checked);
            alarmWork4.setEnable(this.EnabledWork4.Checked);
            timeset1.Enable = this.EnabledWork1.Checked;
            timeset2.Enable = this.EnabledWork2.Checked;
            timeset3.Enable = this.EnabledWork3.Checked;
            timeset4.Enable = this.EnabledWork4.Checked;

        }

        /// <summary>
        /// Adds up all four panels whether or not their counters are enabled.
        /// </summary>
        public int MemoryUsed()
        {
            return alarmWork1.MemoryUsed + alarmWork2.MemoryUsed + alarmWork3.MemoryUsed + alarmWork4.MemoryUsed;
        }
        public void onFocus()
        {
            alarmWork1.OnFocus();
            alarmWork2.OnFocus();
            alarmWork3.OnFocus();
            alarmWork4.OnFocus();
        }

        /// <summary>
        /// Searches this tab's whole control tree, so text on every page is matched, not just the
        /// selected one.
        /// </summary>
        public bool searchText(string searchedText)
        {
            return findText(searchedText, this.Controls);
        }


        #endregion

        /// <summary>
        /// Runs on any change, including unchecking. LoadFromXML also triggers it whenever loading
        /// changes a Checked value, which can show the datalogger message during a load.
        /// </summary>
        private void EnabledWork1_CheckedChanged(object sender, System.EventArgs e)
        {
            checkSysLog();
            UpdateContent();
        }

        /// <summary>
        /// The logger is enabled and the message shown only when the logger is off, so the message
        /// appears once per off-to-on change, not once per checkbox.
        /// </summary>
        private void checkSysLog()
        {
            if (!Document.isLoggerEnabled())
            {
                Document.enableLogger();
                MessageBox.Show("This feature will enable datalogger.");
            }
        }

        #region IModule Members


        /// <summary>
        /// Returns early for every step except Chains. An unchecked counter leaves its config null,
        /// and that null is still handed to Document.AppendAlarm, so AppendAlarm gets four calls on
        /// every Chains step.
        /// </summary>
        public void AppendChain(EASYBuilderStep Step)
        {
            if (Step != EASYBuilderStep.Chains)
                return;

            AlarmChain AlarmConfig1 = null;
            AlarmChain AlarmConfig2 = null;
            AlarmChain AlarmConfig3 = null;
            AlarmChain AlarmConfig4 = null;

            if (EnabledWork1.Checked)
            {
                // Name and Condition both receive the same tag, WRKT plus the counter number.
                AlarmConfig1 = setAlarmChain("CFG.DIN.1", "WORK COUNTER 1 Alarm", "WRKT1", "WRKT1",timeset1);
                // BuildType is already 2 from setAlarmChain. The panel's GetAlarmConfig then
                // receives the chain, and its return value replaces AlarmConfig1, so the returned
                // object is the one appended.
                AlarmConfig1.BuildType = 2;
                AlarmConfig1 = alarmWork1.GetAlarmConfig(AlarmConfig1);
            }
           

            if (EnabledWork2.Checked)
            {
                AlarmConfig2 = setAlarmChain("CFG.DIN.2", "WORK COUNTER 2 Alarm", "WRKT2", "WRKT2", timeset2);
                AlarmConfig2.BuildType = 2;
                AlarmConfig2 = alarmWork2.GetAlarmConfig(AlarmConfig2);
            }
               

            if (EnabledWork3.Checked)
            {
                AlarmConfig3 = setAlarmChain("CFG.DIN.3", "WORK COUNTER 3 Alarm", "WRKT3", "WRKT3", timeset3);
                AlarmConfig3.BuildType = 2;
                AlarmConfig3 = alarmWork3.GetAlarmConfig(AlarmConfig3);
            }
              

            if (EnabledWork4.Checked)
            {
                AlarmConfig4 = setAlarmChain("CFG.DIN.4", "WORK COUNTER 4 Alarm", "WRKT4", "WRKT4", timeset4);
                AlarmConfig4.BuildType = 2;
                AlarmConfig4 = alarmWork4.GetAlarmConfig(AlarmConfig4);
            }


            Document.AppendAlarm(AlarmConfig1);
            Document.AppendAlarm(AlarmConfig2);
            Document.AppendAlarm(AlarmConfig3);
            Document.AppendAlarm(AlarmConfig4);
        }

        /// <summary>
        /// This does more than build an object: it first writes the counter's time to the Document
        /// under typeName. For example, timeset1 set to 1 day, 2 hours, 0 minutes and 30 seconds
        /// leads to Worktime("CFG.DIN.1", 1, 2, 0, 30).
        /// </summary>
        private AlarmChain setAlarmChain(string typeName,string HRName, string Name, string Condition, elements.timeset timeset)
        {
            AlarmChain AlarmConfig = new AlarmChain();
            Document.Worktime(typeName, timeset.Days, timeset.Hours, timeset.Minutes, timeset.Seconds);
            AlarmConfig.BuildType = 2;
            AlarmConfig.HRName = HRName;
            AlarmConfig.Name = Name;
            AlarmConfig.Condition = Condition;
            return AlarmConfig;
        }

        /// <summary>
        /// Looks for the four nodes under WORKTIME relative to Element, matching the layout
        /// SaveToXML writes. The checkboxes are set before the time fields, so any UpdateContent
        /// run by the checkbox events only toggles enable states and does not depend on the times.
        /// </summary>
        public void LoadFromXML(XmlNode Element)
        {
            XmlNode XMLWKTime1 = Element.SelectSingleNode("WORKTIME/WORKTIME1");
            XmlNode XMLWKTime2 = Element.SelectSingleNode("WORKTIME/WORKTIME2");
            XmlNode XMLWKTime3 = Element.SelectSingleNode("WORKTIME/WORKTIME3");
            XmlNode XMLWKTime4 = Element.SelectSingleNode("WORKTIME/WORKTIME4");
            EnabledWork1.Checked = XMLHelper.LoadBoolAttribute(XMLWKTime1, "ENABLED");
            EnabledWork2.Checked = XMLHelper.LoadBoolAttribute(XMLWKTime2, "ENABLED");
            EnabledWork3.Checked = XMLHelper.LoadBoolAttribute(XMLWKTime3, "ENABLED");
            EnabledWork4.Checked = XMLHelper.LoadBoolAttribute(XMLWKTime4, "ENABLED");
            timeset1.Days = XMLHelper.LoadIntAttribute(XMLWKTime1, "DAYS");
            timeset1.Hours = XMLHelper.LoadIntAttribute(XMLWKTime1, "HOURS");
            timeset1.Minutes = XMLHelper.LoadIntAttribute(XMLWKTime1, "MINUTES");
            timeset1.Seconds = XMLHelper.LoadIntAttribute(XMLWKTime1, "SECONDS");
            timeset2.Days = XMLHelper.LoadIntAttribute(XMLWKTime2, "DAYS");
            timeset2.Hours = XMLHelper.LoadIntAttribute(XMLWKTime2, "HOURS");
            timeset2.Minutes = XMLHelper.LoadIntAttribute(XMLWKTime2, "MINUTES");
            timeset2.Seconds = XMLHelper.LoadIntAttribute(XMLWKTime2, "SECONDS");
            timeset3.Days = XMLHelper.LoadIntAttribute(XMLWKTime3, "DAYS");
            timeset3.Hours = XMLHelper.LoadIntAttribute(XMLWKTime3, "HOURS");
            timeset3.Minutes = XMLHelper.LoadIntAttribute(XMLWKTime3, "MINUTES");
            timeset3.Seconds = XMLHelper.LoadIntAttribute(XMLWKTime3, "SECONDS");
            timeset4.Days = XMLHelper.LoadIntAttribute(XMLWKTime4, "DAYS");
            timeset4.Hours = XMLHelper.LoadIntAttribute(XMLWKTime4, "HOURS");
            timeset4.Minutes = XMLHelper.LoadIntAttribute(XMLWKTime4, "MINUTES");
            timeset4.Seconds = XMLHelper.LoadIntAttribute(XMLWKTime4, "SECONDS");

            // Each panel reads the same node that supplied the counter's attributes, so panel data
            // and counter settings travel together.
            alarmWork1.LoadFromXml(XMLWKTime1);
            alarmWork2.LoadFromXml(XMLWKTime2);
            alarmWork3.LoadFromXml(XMLWKTime3);
            alarmWork4.LoadFromXml(XMLWKTime4);
        }

        /// <summary>
        /// This tab keeps nothing to save in this step.
        /// </summary>
        public void SaveShelf()
        {

        }

        /// <summary>
        /// Boolean ToString writes "True" or "False", which LoadBoolAttribute reads back. Each
        /// panel adds its content to its counter element before that element is appended under
        /// WORKTIME.
        /// </summary>
        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            XmlElement xmlElem = xDoc.CreateElement("WORKTIME");
            XmlElement AlarmElem1 = xDoc.CreateElement("WORKTIME1");
            XmlElement AlarmElem2 = xDoc.CreateElement("WORKTIME2");
            XmlElement AlarmElem3 = xDoc.CreateElement("WORKTIME3");
            XmlElement AlarmElem4 = xDoc.CreateElement("WORKTIME4");
            AlarmElem1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledWork1.Checked.ToString()));
            AlarmElem2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledWork2.Checked.ToString()));
            AlarmElem3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledWork3.Checked.ToString()));
            AlarmElem4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", EnabledWork4.Checked.ToString()));
            AlarmElem1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "DAYS", timeset1.Days.ToString()));
            AlarmElem1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "HOURS", timeset1.Hours.ToString()));
            AlarmElem1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "MINUTES", timeset1.Minutes.ToString()));
            AlarmElem1.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "SECONDS", timeset1.Seconds.ToString()));
            AlarmElem2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "DAYS", timeset2.Days.ToString()));
            AlarmElem2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "HOURS", timeset2.Hours.ToString()));
            AlarmElem2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "MINUTES", timeset2.Minutes.ToString()));
            AlarmElem2.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "SECONDS", timeset2.Seconds.ToString()));
            AlarmElem3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "DAYS", timeset3.Days.ToString()));
            AlarmElem3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "HOURS", timeset3.Hours.ToString()));
            AlarmElem3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "MINUTES", timeset3.Minutes.ToString()));
            AlarmElem3.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "SECONDS", timeset3.Seconds.ToString()));
            AlarmElem4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "DAYS", timeset4.Days.ToString()));
            AlarmElem4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "HOURS", timeset4.Hours.ToString()));
            AlarmElem4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "MINUTES", timeset4.Minutes.ToString()));
            AlarmElem4.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "SECONDS", timeset4.Seconds.ToString()));

            alarmWork1.SaveToXml(xDoc, AlarmElem1);
            alarmWork2.SaveToXml(xDoc, AlarmElem2);
            alarmWork3.SaveToXml(xDoc, AlarmElem3);
            alarmWork4.SaveToXml(xDoc, AlarmElem4);
            xmlElem.AppendChild(AlarmElem1);
            xmlElem.AppendChild(AlarmElem2);
            xmlElem.AppendChild(AlarmElem3);
            xmlElem.AppendChild(AlarmElem4);
            return xmlElem;
        }

        #endregion

        /// <summary>
        /// Each edit button opens the IO settings for the input tied to its page, matching the
        /// typeName used in AppendChain.
        /// </summary>
        private void buttonModifyParams1_Click(object sender, EventArgs e)
        {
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

        private void buttonModifyParams_Click(object sender, EventArgs e)
        {
            Document.OpenIOUI("CFG.DIN.4");
        }
    }
}
