/*
 * Drives the wizard editor end to end: each fact picks a target through the program's internal
 * SectionsConfig by reflection, builds a fresh MainForm and reaches its ProjectManager and private
 * controls through Field. Controls are set as a user would set them, then the project is saved
 * with SaveAs, reopened with Start(target, file) or LoadXML, or built with Play, and the outcome
 * is checked in the section tabs, the saved file, its .out file or the project model. Modal
 * windows raised inside a call are answered by a timer in Answer that keeps ticking while the
 * modal loop runs. SectionsConfig.Device is static, so it is captured on construction and written
 * back in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraroVan;
using BraroVan.Easy;
using BraroVan.Easy.elements;
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;
using BraroVan.Easy.Tabs;
using BraroVan.Panels;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.DataForms;
using Xunit;

namespace Embedded.Tests
{
    /// <summary>
    /// The Easy wizard jobs through MainForm, EasyMain, its section tree,
    /// EasyProject and EasyDocument, as the program joins them. Modal windows the program opens
    /// are answered by <see cref="Answer"/>.
    /// </summary>
    [Collection("Graph editor")]
    public class EasyTests : IDisposable
    {
        /// <summary>
        /// A new folder per instance (the GUID makes it unique), so facts never share saved files;
        /// Dispose removes it with everything in it.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "easytests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read before any Start changes the selected target, so Dispose can put back the target
        /// that was active before this fact.
        /// </summary>
        readonly TargetDevice _device = Device;
        MainForm _main;
        ProjectManager _pm;

        public EasyTests()
        {
            // xUnit builds one instance per fact, so every fact gets its own empty folder.
            Directory.CreateDirectory(_dir);
            ProgramStart.EnsureFiles();
        }

        public void Dispose()
        {
            // The form may already be disposed by the fact itself, as the section-tree fact does
            // at the end of each loop pass.
            if (_main != null && !_main.IsDisposed) _main.Dispose();
            Device = _device;
            Directory.Delete(_dir, true);
        }

        // ---------------------------------------------------------------- jobs

        [Fact]
        public void EachTargetShowsItsSectionTreeAndEverySectionOpens()
        {
            // Each pass calls Start, which replaces _main and _pm, so all lookups below see the
            // current target's form.
            foreach (TargetDevice target in Devices)
            {
                Start(target.ID);
                // Sections is a comma-separated list of tab class names, e.g. "app,din" gives the
                // keys app and din, which Tab matches against each tab's type name.
                string[] keys = target.Sections.Split(',');

                // one tab per section of the target, in menu order, each its own class
                Assert.Equal(keys.OrderBy(k => k), Sections().Select(t => t.GetType().Name).OrderBy(k => k));
                // The tree's first tab is the very object in the project's section list, not a
                // copy.
                Assert.Same(_pm.EasyProject.Sections[0], Sections()[0]);
                foreach (string key in keys)
                {
                    // GoToTab runs before Visible is read; without it only the tab shown at start
                    // would be visible.
                    _pm.WindowManager.EasyMain.GoToTab(key);
                    TModule tab = Tab(key);
                    Assert.True(tab.Visible, key);
                    // Every section tab shares the project's one current document.
                    Assert.Same(_pm.EasyProject.CurrentDocument, tab.Document);
                }
                _main.Dispose();
            }
        }

        [Fact]
        public void EditsSavedToSeasyComeBackOnLoad()
        {
            Start("ZGPRS2-1");
            Field<TextBox>(Tab("app"), "textBoxDeviceName").Text = "PUMP-STATION";
            dinpanel din1 = Field<dinpanel>(Tab("din"), "dinpanel1");
            Field<CheckBox>(din1, "dinEnabled").Checked = true;
            Field<ComboBox>(din1, "actionType").SelectedIndex = 2;
            Field<NumericUpDown>(din1, "filter").Value = 1.5m;
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;             // saved as "1.5"
            string file = SaveAs("e.seasy");

            // The other target is started first, so the asserts below prove that loading switches
            // back to the file's target.
            Start("ZLOGGER-1");
            CultureInfo.CurrentCulture = new CultureInfo("it-IT");                 // opened where the comma is the decimal separator
            try { using (var fs = File.OpenRead(file)) _pm.LoadXML(fs, file, false); }   // File > Open, past the dialog
            finally { CultureInfo.CurrentCulture = culture; }

            Assert.Equal("ZGPRS2-1", Device.ID);                   // the file's target
            // The gsm tab belongs to the file's target, so its presence shows the section tree was
            // rebuilt for that target.
            Assert.Contains(Sections(), t => t is gsm);
            Assert.Equal("PUMP-STATION", Field<TextBox>(Tab("app"), "textBoxDeviceName").Text);
            // Fetched again from the current app and din tabs instead of reusing the panel
            // obtained before the load.
            din1 = Field<dinpanel>(Tab("din"), "dinpanel1");
            Assert.True(Field<CheckBox>(din1, "dinEnabled").Checked);
            Assert.Equal(2, Field<ComboBox>(din1, "actionType").SelectedIndex);
            Assert.Equal(1.5m, Field<NumericUpDown>(din1, "filter").Value);
        }

        [Fact]
        public void DecimalsSavedUnderAnotherDecimalSeparatorComeBackOnLoad()
        {
            Start("ZGPRS2-1");
            Field<NumericUpDown>(Field<analog>(Tab("analogs"), "analog1"), "numericUpDownHighThreshold").Value = 12.5m;
            Field<NumericUpDown>(Field<dinpanel>(Tab("din"), "dinpanel1"), "filter").Value = 1.5m;
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("fa-IR");                 // saved where "/" is the decimal separator
            string file;
            // SaveAs runs under the Persian culture and the culture is restored before the file is
            // reopened, so reading must not depend on the separator used when saving.
            try { file = SaveAs("a.seasy"); }
            finally { CultureInfo.CurrentCulture = culture; }

            // The file path goes into MainForm's args, the same route as a file given on the
            // command line.
            Start("ZGPRS2-1", file);

            Assert.Equal(12.5m, Field<NumericUpDown>(Field<analog>(Tab("analogs"), "analog1"), "numericUpDownHighThreshold").Value);
            Assert.Equal(1.5m, Field<NumericUpDown>(Field<dinpanel>(Tab("din"), "dinpanel1"), "filter").Value);
        }

        [Fact]
        public void ANewProjectTakesAModbusSerialSlaveWithARegister()
        {
            Start("ZGPRS2-1");
            _pm.WindowManager.EasyMain.GoToTab("remoteio");
            Answer(() => Field<Button>(Tab("remoteio"), "buttonModbus").PerformClick(), f =>   // "Modbus config.."
            {
                // The bus form's work is posted with BeginInvoke, so it runs inside that form's
                // own modal loop after this tick returns; the dialogs its buttons open are then
                // met by later ticks and handled by the branches below.
                if (f is BusDataForm) f.BeginInvoke((Action)(() =>                    // its own dialogs are answered in turn
                {
                    // Looks for the PRT1 port under the tree's first root; when it is missing the
                    // form is only closed, and the build asserts at the end fail.
                    TreeNode port = Field<TreeView>(f, "treeViewBus").Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == "PRT1");
                    if (port != null)
                    {
                        ClickNode(f, port);
                        Field<Button>(f, "buttonAddModule").PerformClick();                // "Add Modbus Serial Slave"
                        // The port's first child is the slave that buttonAddModule has just added,
                        // so the request is added to it.
                        ClickNode(f, port.Nodes[0]);
                        Field<Button>(f, "buttonAddRequest").PerformClick();
                    }
                    Field<Button>(f, "buttonClose").PerformClick();
                }));
                else if (f is BusRs485HostForm)
                {
                    Field<ComboBox>(f, "comboBoxHostType").SelectedIndex = 0;              // (custom)
                    Field<TextBox>(f, "textBoxLabel").Text = "METER";
                    Field<NumericUpDown>(f, "numericUpDownUID").Value = 1;
                    Field<Button>(f, "buttonApply").PerformClick();
                }
                else
                {
                    Field<NumericUpDown>(f, "numericUpDownAddress").Value = 40001;         // a holding register
                    Field<ComboBox>(f, "comboBoxDataType").SelectedIndex = 1;              // U16
                    Field<Button>(f, "buttonApply").PerformClick();
                }
                // Null leaves DialogResult unset; each window here closes through its own Apply or
                // Close button.
                return null;
            });
            string file = SaveAs("m.seasy");
            // The single OK answers the first modal window the build shows; Answer gives Cancel to
            // any later one.
            Answer(() => Assert.True(_main.Play()), DialogResult.OK);   // Easy "Build"

            Assert.Contains("<HOST ", File.ReadAllText(file));
            // The build writes a .out file beside the .seasy with the same name; the check
            // includes the trailing newline.
            Assert.Contains("#cfg.mbus.ctrl.0.uid=0x01\n", File.ReadAllText(Path.ChangeExtension(file, ".out")));
        }

        [Fact]
        public void DebugFlagsCheckedInTheDialogReachTheApplicationItem()
        {
            Start("ZGPRS2-1");
            uint mask = 0;
            // The menu handler is private, so it is invoked by reflection with a null sender.
            Answer(() => typeof(MainForm).GetMethod("debugAppToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(_main, new object[] { null, EventArgs.Empty }), f =>                // RTU > Debug flags
            {
                ListViewItem item = Field<ListView>(f, "listViewDebug").Items[1];
                item.Checked = true;
                // The second list item's Tag holds its debug bit as a uint; a nonzero mask shows a
                // real flag was checked.
                mask = (uint)item.Tag;
                Field<Button>(f, "buttonApply").PerformClick();
                return null;
            });

            Assert.NotEqual(0u, mask);
            Assert.Equal(mask, _pm.ConfigShelfModel.GetItemData("CFG.APP").Params.GetValueU32("DEBUG.FLAGS"));
        }

        [Fact]
        public void EasyBuildMakesTheGraphAndTheConfigurationAndConvertsToSeal()
        {
            Start("ZGPRS2-1");
            DinAlarmWithAction(0);
            string file = SaveAs("b.seasy");

            Answer(() => Assert.True(_main.Play()), DialogResult.OK);   // Easy "Build"

            Assert.Contains(_pm.Graph.GetNodes(), n => n.Label == "DIN1");
            Assert.Contains(File.ReadAllLines(Path.ChangeExtension(file, ".out")), l => l.StartsWith("#cfg.ev.ctrl.0.flags="));

            // Yes and OK answer, in that order, the two windows the conversion opens.
            Answer(() => _pm.EasyProject.ConvertToSeal(), DialogResult.Yes, DialogResult.OK);

            Assert.False(_pm.IsEasyProject);
            // Three nodes joined by two links, one per step of the chain.
            Assert.Equal(3, _pm.Graph.GetNodes().Length);                 // condition, event control, action
            Assert.Equal(2, _pm.Graph.LinkList.Count);
        }

        [Fact]
        public void ZloggerBuildsACounterAlarm()
        {
            Start("ZLOGGER-1");                                           // no Ring Command section
            TModule counters = Tab("counters");
            Field<CheckBox>(counters, "EnabledCount1").Checked = true;
            WithAction(Field<actions>(Field<AlarmRearm>(counters, "alarmCount1"), "actions"));
            string file = SaveAs("z.seasy");

            Answer(() => Assert.True(_main.Play()), DialogResult.OK);   // Easy "Build"

            Assert.Contains("=\"COUNTER 1 Alarm\"", File.ReadAllText(Path.ChangeExtension(file, ".out")));
        }

        [Fact]
        public void TimerAndCalendarDescriptionsAppliedInTheirFormsAreSavedAndBuilt()
        {
            Start("ZGPRS2-1");
            _pm.WindowManager.EasyMain.GoToTab("timers");
            TModule timers = Tab("timers");
            DataGridView grid = Field<DataGridView>(timers, "TimersGrid");
            // Rows are found by their int Tag: 1 for the second timer and 1024 for the first
            // calendar; First throws when no row carries the tag.
            foreach (int tag in new[] { 1, 1024 })                        // TIMER 2, CALENDAR 1
            {
                // Clears the previous pass's selection so Edit opens the form for one row only.
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().First(r => (int)r.Tag == tag).Selected = true;
                Answer(() => Field<Button>(timers, "buttonEdit").PerformClick(), f =>   // Edit parameters
                {
                    Field<TextBox>(f, "textBoxLabelLine1").Text = "PUMP " + tag;
                    Field<TextBox>(f, "textBoxLabelLine2").Text = "NIGHT";
                    Field<Button>(f, "buttonApply").PerformClick();
                    return null;
                });
            }
            string file = SaveAs("t.seasy");

            Start("ZGPRS2-1", file);
            EasyDocument doc = _pm.EasyProject.CurrentDocument;
            // Timers[1] and Calendars[0] are the entries edited above through tags 1 and 1024.
            foreach (RTUTimer t in new[] { doc.Timers[1], doc.Calendars[0] })
            {
                Assert.Equal("NIGHT", t.Data.Params.GetValue("INFO2"));
                // Only the prefix is fixed, because INFO1 ends with the row's tag number.
                Assert.StartsWith("PUMP ", t.Data.Params.GetValue("INFO1"));
            }
            // Only a successful build is required after the descriptions are reloaded.
            Answer(() => Assert.True(_main.Play()), DialogResult.OK);   // Easy "Build"
        }

        [Fact]
        public void ASeasyGivenOnTheCommandLineOpensInsteadOfTheDefaults()
        {
            Start("ZGPRS2-1");
            Field<TextBox>(Tab("app"), "textBoxDeviceName").Text = "PUMP-STATION";
            string file = SaveAs("c.seasy");

            Start("ZGPRS2-1", file);                                      // BraroVan.exe c.seasy

            Assert.Equal("PUMP-STATION", Field<TextBox>(Tab("app"), "textBoxDeviceName").Text);
        }

        // ---------------------------------------------------------------- rules

        [Fact]
        public void ATargetWithoutTheSectionsOfAHeaderHidesTheHeader()
        {
            Start("ZLOGGER-1");
            // This target lacks every section under the Commands/Controls header, so the header is
            // hidden while Communication stays shown.
            Assert.False(TreeSections.Single(e => e.Title == "Commands/Controls").Visible);
            Assert.True(TreeSections.Single(e => e.Title == "Communication").Visible);
            Assert.DoesNotContain(Sections(), t => t is channel || t is fastcommands);
        }

        [Fact]
        public void TheDinEventChoosesTheInputStartCondition()
        {
            Start("ZGPRS2-1");
            // Fetched once before both builds; the asserts read the same object after each Build,
            // so the build must update it in place.
            var din = (ShelfConfigDinData)_pm.GetData("CFG.DIN.1");

            // Action type 0 must give IGNORE_STATE and type 2 ENTRY_STATE for the DIN condition.
            DinAlarmWithAction(0);                                        // inverted when in alarm
            _pm.EasyProject.Build();
            Assert.Equal((int)ShelfConfigDinData.DINCondition.DIN_COND_IGNORE_STATE, din.Params.GetValueS32("DIN.CONDITION"));

            DinAlarmWithAction(2);                                        // toggle
            _pm.EasyProject.Build();
            Assert.Equal((int)ShelfConfigDinData.DINCondition.DIN_COND_ENTRY_STATE, din.Params.GetValueS32("DIN.CONDITION"));
        }

        [Fact]
        public void TheBuildPutsTheAddressBookUsersIntoTheProject()
        {
            Start("ZGPRS2-1");
            Field<UserListView>(Tab("phoneemail"), "userListView").AddUser(new VirtualUser { ID = 5, Name = "Operator", Phone = "3331234567", Groups = { 1 } });

            _pm.EasyProject.Build();

            // Scans USR.0 to USR.29 for the user labelled Operator; Single fails when none or more
            // than one matches.
            var user = Enumerable.Range(0, 30).Select(i => _pm.AdminModel.GetUser("USR." + i)).Single(u => u != null && u.Label == "Operator");
            Assert.Equal("3331234567", user.PhoneNumber);
        }

        [Fact]
        public void AnalogThresholdsAreStoredScaledByTheInputDigits()
        {
            Start("ZGPRS2-1");
            AinData ain = _pm.EasyProject.CurrentDocument.AIN;
            var data = (ShelfConfigAinData)_pm.GetData("CFG.AIN.1");
            // Two input digits scale values by 100: 12.34 is stored as 1234 and -1.5 as -150; the
            // filter delay 2.5 is expected as 25 and the delta 0.25 as 25.
            data.Params.SetValueU32("AIN.CFG.UT.DIGITS", 2);

            ain.WriteThreshold("CFG.AIN.1", -1.5m, 0m, 12.34m, 100m);
            ain.WriteFilter("CFG.AIN.1", 2.5m, 0.25m);

            Assert.Equal(1234, data.Params.GetValueS32("AIN.VALUE.HIGH"));
            Assert.Equal(-150, data.Params.GetValueS32("AIN.VALUE.MIN"));
            Assert.Equal(25u, data.Params.GetValueU32("AIN.ALARM.DELAY"));
            Assert.Equal(25, data.Params.GetValueS32("AIN.VALUE.HIGHLOW.DELTA"));

            // read back into controls already at 2 places, and into one still at 0 places (the raw
            // value, which the analog element then rescales)
            NumericUpDown min = Box(2), low = Box(2), high = Box(2), max = Box(0);
            ain.ReadThresholds("CFG.AIN.1", min, low, high, max);
            Assert.Equal(-1.5m, min.Value);
            Assert.Equal(12.34m, high.Value);
            // The 0-place box receives the raw 10000, which is 100 times the maximum of 100.
            Assert.Equal(10000m, max.Value);
        }

        [Fact]
        public void EditGroupsReturnsTheCheckedGroupsAndRenamesInPlace()
        {
            Start("ZGPRS2-1");
            var groups = _pm.EasyProject.CurrentDocument.UserGroups;
            using (var dlg = new EditGroups(groups, new VirtualUser { Groups = { 0, 2 } }, _pm.EasyProject.CurrentDocument))
            {
                dlg.Show();
                var list = Field<CheckedListBox>(dlg, "checkedListGroups");
                // The user was created in groups 0 and 2, so those two boxes start checked.
                Assert.Equal(new[] { 0, 2 }, list.CheckedIndices.Cast<int>());
                list.SetItemChecked(0, false);
                list.SelectedIndex = 2;
                // The rename prompt has a single TextBox; its text is set and OK closes it.
                Answer(() => Field<Button>(dlg, "buttonRename").PerformClick(), f => { f.Controls.OfType<TextBox>().Single().Text = "Pumps"; return DialogResult.OK; });
                Field<Button>(dlg, "buttonOK").PerformClick();

                // Only group 2 stays checked after unchecking 0, and the rename is applied to the
                // shared groups list itself.
                Assert.Equal(new[] { 2 }, dlg.SelectedGroups.Keys);
                Assert.Equal("Pumps", dlg.GroupsLabel);
                Assert.True(dlg.LabelChanged);
                Assert.Equal("Pumps", groups[2].Name);
            }
        }

        [Fact]
        public void ANotificationChannelTheUnitLacksCannotBeChosen()
        {
            Start("ZGPRS2-1");
            // With GSM off and Ethernet on, SMS must be disabled and e-mail enabled.
            _pm.AdminModel.Gsm.IsEnabled = false;
            _pm.AdminModel.Eth.IsEnabled = true;
            using (var dlg = new NotificationsMessageType(_pm.EasyProject.CurrentDocument, false, true, false))
            {
                Assert.False(Field<CheckBox>(dlg, "checkBoxSMS").Enabled);
                Assert.True(Field<CheckBox>(dlg, "checkBoxEMAIL").Enabled);
            }
        }

        // ---------------------------------------------------------------- helpers

        /// <summary>Selector: target chosen, "Easy Wizard Editor" started (MainForm(args, true, ...)).</summary>
        void Start(string target, params string[] args)
        {
            // Any earlier form is disposed first, so only one MainForm exists at a time.
            if (_main != null && !_main.IsDisposed) _main.Dispose();
            // LoadTargetByID is static on the internal class; it selects the target before the
            // statics are reset and the form is built.
            Config.GetMethod("LoadTargetByID").Invoke(null, new object[] { target });
            ProgramStart.ResetStatics();
            ProgramStart.Settle();
            _main = new MainForm(args, true, false);
            // The ProjectManager is held in a private field of the form.
            _pm = Field<ProjectManager>(_main, "_projectMngr");
        }

        // SectionsConfig is internal to the program
        static Type Config { get { return typeof(MainForm).Assembly.GetType("BraroVan.Easy.SectionsConfig"); } }
        static TargetDevice Device
        {
            get { return (TargetDevice)Config.GetField("Device").GetValue(null); }
            set { Config.GetField("Device").SetValue(null, value); }
        }
        static List<TargetDevice> Devices { get { return (List<TargetDevice>)Config.GetField("Devices").GetValue(null); } }
        static List<BraroVan.Easy.Menu.TabElement> TreeSections { get { return (List<BraroVan.Easy.Menu.TabElement>)Config.GetField("TREE_SECTIONS").GetValue(null); } }

        List<TModule> Sections() { return _pm.WindowManager.EasyMain.Tree.sections(); }

        /// <summary>
        /// Single throws when no tab, or more than one, has the key as its type name.
        /// </summary>
        TModule Tab(string key) { return Sections().Single(t => t.GetType().Name == key); }

        /// <summary>DIN1 alarm on the given event, switching DOUT1 on.</summary>
        void DinAlarmWithAction(int evt)
        {
            dinpanel din1 = Field<dinpanel>(Tab("din"), "dinpanel1");
            Field<CheckBox>(din1, "dinEnabled").Checked = true;
            Field<ComboBox>(din1, "actionType").SelectedIndex = evt;
            WithAction(Field<actions>(din1, "actions"));
        }

        /// <summary>The alarm's actions switch DOUT1 on.</summary>
        static void WithAction(actions act)
        {
            Field<CheckBox>(act, "enabled").Checked = true;
            ComboBox dout1 = Field<ComboBox>(act, "action1");
            // Picks the action labelled ON; First throws when the list has none.
            dout1.SelectedItem = dout1.Items.Cast<EasyAction>().First(a => a.Label == "ON");
        }

        /// <summary>A left click on a node of the bus editor's tree.</summary>
        static void ClickNode(Form busForm, TreeNode node)
        {
            // Calls the form's private node-click handler with a left-click event for the node, so
            // its selection logic runs without a real mouse.
            busForm.GetType().GetMethod("treeViewBus_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(busForm, new object[] { node.TreeView, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        string SaveAs(string name)
        {
            string file = Path.Combine(_dir, name);
            // SaveXML writes into a newly created file in the fact's folder; the path is returned
            // for reloading or reading.
            using (var s = File.Create(file)) _pm.SaveXML(s, file);
            return file;
        }

        static NumericUpDown Box(int places)
        {
            // The wide range lets values such as -1.5 and 10000 be set, which the default range of
            // 0 to 100 would reject.
            return new NumericUpDown { DecimalPlaces = places, Minimum = -100000, Maximum = 100000 };
        }

        static void Answer(Action act, params DialogResult[] answers)
        {
            // i counts windows already answered, e.g. with Yes, OK the first window gets Yes, the
            // second OK and any third Cancel.
            int i = 0;
            Answer(act, f => i < answers.Length ? answers[i++] : DialogResult.Cancel);
        }

        /// <summary>Runs act; each modal window it opens is handed to answer, whose result closes it.</summary>
        static void Answer(Action act, Func<Form, DialogResult?> answer)
        {
            // A window stays open over several ticks; the set makes sure answer sees each one only
            // once.
            var handled = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread's message loop, which ShowDialog keeps
            // pumping, so the callback runs while act is blocked inside a modal window.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Copied to a list because answering can close windows and change OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || !handled.Add(f)) continue;
                    DialogResult? r = answer(f);
                    // Setting DialogResult on a modal window closes it; null leaves the window
                    // open for its own buttons.
                    if (r.HasValue) f.DialogResult = r.Value;
                }
            };
            timer.Start();
            // The timer is stopped even when act throws, so it cannot answer windows of a later
            // fact.
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        static T Field<T>(object o, string name)
        {
            // Walks the base types because GetField does not return private fields declared in a
            // base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }
    }
}
