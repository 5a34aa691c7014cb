/*
 * Tests that drive the graph editor's dialogs the way a user would and check what lands in the
 * saved project and the generated output. The constructor builds a fresh main window over reset
 * statics, and each test adds and links blocks in that window's graph. Each test then opens an
 * editor through Edit, which uses a polling timer to find the modal form, change its controls and
 * apply. SaveAndBuild then writes the project and generates it into a new temp folder, and the
 * assertions read the resulting .seal and .out files. Every folder or archive a test creates is
 * recorded in _made and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BraroVan;
using BraroVan.GraphModel;
using BraroVan.Panels;
using BraroVan.ProjectModel.Admins;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.DataForms;
using BraroVan.ProjectModel.DataForms.DataControls;
using Xunit;

namespace Embedded.Tests
{
    /// <summary>
    /// The block and settings editors, the user form, About and the workspace export, driven the
    /// way the program drives them: the main window is built, blocks are
    /// placed and linked in its graph, each editor is opened by its block (a modal dialog), edited
    /// and applied, then the project is saved and generated.
    /// </summary>
    [Collection("Graph editor")]
    public class FormsTests : IDisposable
    {
        #region program under test

        /// <summary>
        /// Holds every temp folder and archive file a test creates, so that Dispose can delete them
        /// whether the test passed or not.
        /// </summary>
        readonly List<string> _made = new List<string>();
        MainForm _main;
        ProjectManager _project;

        /// <summary>
        /// Starts the graph editor as a new process would (the project model's statics set back to
        /// their initial values, the models next to the test host), as GraphTests does.
        /// </summary>
        public FormsTests()
        {
            // The three start-up steps run before the main window is constructed, so the window
            // sees files in place and statics at their initial values rather than whatever an
            // earlier test in the collection left behind.
            ProgramStart.EnsureFiles();
            ProgramStart.ResetStatics();
            ProgramStart.Settle();
            _main = new MainForm(null, false, false);
            // The project manager is a private field of the main window, so it is read by
            // reflection; every test works on this one instance.
            _project = (ProjectManager)Field(_main, "_projectMngr");
        }

        public void Dispose()
        {
            // The window is disposed and pending work settled before any deletion, so nothing
            // still holds the files being removed.
            _main.Dispose();
            ProgramStart.Settle();
            // An entry can be either a file (the workspace archive) or a folder (a build), so both
            // checks are made for each path.
            foreach (string p in _made)
            {
                if (File.Exists(p)) File.Delete(p);
                if (Directory.Exists(p)) Directory.Delete(p, true);
            }
        }

        static object Field(object owner, string name)
        {
            // Looks only on the runtime type; a private field declared on a base class is not
            // found here and GetValue would then fail on null.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static T Ctl<T>(object owner, string name)
        {
            Type t = owner.GetType();
            FieldInfo f = null;
            // Walks up the base types because reflection with NonPublic does not return private
            // fields declared on a base class. A designer control inherited from a base form is
            // still found this way. If no type in the chain has the name, f stays null and the
            // cast line throws.
            while (f == null && t != null) { f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance); t = t.BaseType; }
            return (T)f.GetValue(owner);
        }

        static object Call(object owner, string name, params object[] args)
        {
            // Invokes a private instance method such as an event handler directly, with the
            // arguments the handler expects; only the runtime type is searched.
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Runs open (which shows a modal dialog of type T) and, once the dialog is up, edit on it.
        /// </summary>
        static void Edit<T>(Action open, Action<T> edit) where T : Form
        {
            Exception error = null;
            bool seen = false;
            // A Windows Forms timer ticks on this thread, and it can only tick while open() runs
            // the modal dialog's message loop. Polling every 100 ms is how the edit reaches a
            // dialog whose ShowDialog call has not returned.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // The timer is stopped before edit runs, so a slow edit or a nested message
                    // loop cannot tick again and edit the same form twice.
                    timer.Stop();
                    seen = true;
                    // An exception thrown here would surface inside the message loop, so it is
                    // kept and rethrown only after open() has returned.
                    try { edit(form); }
                    catch (Exception ex) { error = ex; }
                    // Apply usually closes the form itself. Closing a form that is still shown
                    // ends the modal loop, so open() returns even when the edit failed or Apply
                    // kept the form open.
                    if (form.Visible) form.Close();
                }
            };
            timer.Start();
            open();
            timer.Stop();
            timer.Dispose();
            // The form's type name is prefixed so a failure shows which dialog it came from, with
            // the original exception kept as the inner one.
            if (error != null) throw new Exception(typeof(T).Name + ": " + error.Message, error);
            // Fails when open() returned without a visible form of type T ever appearing, for
            // example when the wrong editor type was expected.
            Assert.True(seen, typeof(T).Name + " was not shown");
        }

        /// <summary>
        /// Places a block of the outliner's element type on the graph, as a drop does.
        /// </summary>
        static GraphNode AddBlock(ProjectManager pm, string elementType)
        {
            // A snapshot of the nodes before the drop lets the new node be told apart afterwards.
            // An empty graph may give null, which is treated as no nodes.
            var before = new HashSet<GraphNode>(pm.Graph.GetNodes() ?? new GraphNode[0]);
            // Blocks are spaced 120 pixels apart in one row. With two nodes already placed, the
            // third goes to x = 40 + 240 = 280, y = 40.
            pm.Graph.ViewerControl.AddGraphNode(pm.FindElementType(elementType), 40 + 120 * before.Count, 40);
            // Single throws unless exactly one node was added, so a drop that made nothing or made
            // more than one block fails here.
            return pm.Graph.GetNodes().Single(n => !before.Contains(n));
        }

        static void Link(ProjectManager pm, GraphNode from, GraphNode to, int inPad)
        {
            // Always links the source's first output pad to the chosen input pad of the target, so
            // callers pick only the target's pad index.
            pm.Graph.AddLink(new GraphLink(pm.Graph, from.GetOutPads()[0], to.GetInPads()[inPad]));
        }

        /// <summary>
        /// Saves the project as name.seal in a new folder and generates it; returns the folder.
        /// </summary>
        string SaveAndBuild(ProjectManager pm, string name)
        {
            // A GUID in the name gives each call its own folder, and it is registered for cleanup
            // before anything is written into it.
            string dir = Path.Combine(Path.GetTempPath(), "forms-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            _made.Add(dir);
            string seal = Path.Combine(dir, name + ".seal");
            using (FileStream fs = File.Create(seal))
            {
                // The stream and the file path are both passed; the tests then read name.seal and
                // the generated name.out back from this same folder.
                pm.SaveXML(fs, seal);
            }
            // A failed generation stops the test here, so the later assertions never read a stale
            // or missing output.
            Assert.True(pm.BuildAll(), "build failed");
            return dir;
        }

        static string Read(string dir, string name) { return File.ReadAllText(Path.Combine(dir, name)); }

        #endregion

        [Fact]
        public void ApplicationEditor_StateCommandAndCustomStatus_AreSavedAndGenerated()
        {
            // These locals are declared outside the lambda because Edit runs it during the modal
            // loop, and the assertions need the values it sets afterwards.
            string dir = null;
            uint flag = 0;
            ProjectManager pm = _project;
            var app = (ShelfConfigApplicationData)pm.GetData("CFG.APP");

            Edit<ApplicationDataForm>(app.ShowEditForm, f =>
            {
                // The programs tab is selected first so the controls on that page are in the state
                // a user would see when editing them.
                Ctl<TabControl>(f, "tabControlOptions").SelectedTab = Ctl<TabPage>(f, "tabPagePrograms");
                var state = Ctl<ApplicationStateCommandControl>(f, "applicationStateCommandControl1");
                Ctl<CheckBox>(state, "checkBoxFast").Checked = true;
                Ctl<ComboBox>(state, "comboBoxProgram").SelectedIndex = 1;      // Program 1
                Ctl<Button>(state, "buttonRunGroup2").PerformClick();           // set group 2
                Ctl<Button>(state, "buttonDout1").PerformClick();               // TRUE: set DOUT1
                Ctl<Button>(state, "buttonDout1").PerformClick();               // FALSE: reset DOUT1

                // the state command now offered as a fast command is enabled in the grid
                var grid = Ctl<DataGridView>(f, "dataGridViewFastCommands");
                // The grid row is found by its Tag ending in the state command's name rather than
                // by position. First throws if no row carries that tag.
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Tag != null && r.Tag.ToString().EndsWith("STATE COMMAND 1")).Index;
                // Calls the grid's private click handler for column 4 of that row, as a click on
                // that cell would, which enables the fast command.
                Call(f, "dataGridViewFastCommands_CellContentClick", grid, new DataGridViewCellEventArgs(4, row));

                ListViewItem item = Ctl<ListView>(f, "listViewCustom2").Items[0];
                item.Checked = true;
                // The status flag is taken from the first custom item's tag so the assertion below
                // does not depend on which bit it is.
                flag = (uint)item.Tag;

                Ctl<Button>(f, "buttonApply").PerformClick();
            });
            dir = SaveAndBuild(pm, "app");

            // PRG1 (bit 20), DOUT1 reset (bit 16), run group 2 set (bit 1)
            Assert.Contains("Name=\"FAST.STATE.ACTION.0\" Value=\"0x00110002\"", Read(dir, "app.seal"));
            // The three bits of the comment above combine as 0x00100000 | 0x00010000 | 0x00000002
            // = 0x00110002. The same value is expected in the saved project and as fast action 0
            // of the output.
            string output = Read(dir, "app.out");
            Assert.Contains("cfg.app.fast_action.0=0x00110002", output);
            // The flag is written as eight uppercase hex digits, matching the output's 0x%08X
            // style key values.
            Assert.Contains("cfg.app.status_notify_flags.1=0x" + flag.ToString("X8"), output);
        }

        [Fact]
        public void CalendarEditor_PeriodDrawnOnTheDayBar_IsSavedAndGenerated()
        {
            string dir = null;
            ProjectManager pm = _project;
            GraphNode cal = AddBlock(pm, "BLK.CAL.CTRL");
            Link(pm, cal, AddBlock(pm, "BLK.ACT.7"), 0);    // DOUT1 SET while the period runs

            Edit<RtcCalendarDataForm>(cal.Data.ShowEditForm, f =>
            {
                // Monday: drag from 08:00 down to 12:30
                var bar = Ctl<WeekDayBarControl>(f, "weekDayBarControl2");
                // x = 14 places the pointer inside the bar horizontally; only the vertical
                // positions carry the times.
                int x = 14;
                // minuteToY maps minutes to the bar's pixel rows, so the drag is expressed in
                // times rather than pixels. Here 8*60 = 480 and 12*60+30 = 750.
                int y1 = (int)Call(bar, "minuteToY", 8 * 60);
                int y2 = (int)Call(bar, "minuteToY", 12 * 60 + 30);
                // Down, move, then up is the full drag. The handlers are called directly with the
                // left button, and the period is made from the press and release positions.
                Call(bar, "WeekDayBarControl_MouseDown", bar, new MouseEventArgs(MouseButtons.Left, 1, x, y1, 0));
                Call(bar, "WeekDayBarControl_MouseMove", bar, new MouseEventArgs(MouseButtons.Left, 0, x, y2, 0));
                Call(bar, "WeekDayBarControl_MouseUp", bar, new MouseEventArgs(MouseButtons.Left, 1, x, y2, 0));
                Ctl<Button>(f, "buttonApply").PerformClick();
            });
            dir = SaveAndBuild(pm, "cal");

            string output = Read(dir, "cal.out");
            // The generator may print decimal or hex, so both forms are accepted: 480 = 0x1E0 and
            // 750 = 0x2EE. The \b stops a longer number from matching.
            Assert.Matches(@"cfg\.rtctrl\.cal\.\d+\.day\.1\.set\.0\.start=(480|0x0*1E0)\b", output);
            Assert.Matches(@"cfg\.rtctrl\.cal\.\d+\.day\.1\.set\.0\.stop=(750|0x0*2EE)\b", output);
        }

        [Fact]
        public void TriggerEditor_DailySlotCount_IsTheSlotsInADay()
        {
            ProjectManager pm = _project;
            GraphNode trg = AddBlock(pm, "BLK.TRG.CTRL");
            Link(pm, trg, AddBlock(pm, "BLK.ACT.7"), 0);

            Edit<RtcTriggerDataForm>(trg.Data.ShowEditForm, f =>
            {
                // A daily trigger with 600-second slots; the expected 144 can also be printed as
                // 0x90.
                Ctl<RadioButton>(f, "radioButtonTriggerDaily").Checked = true;
                Ctl<NumericUpDown>(f, "numericUpDownSlotSeconds").Value = 600;
                Ctl<Button>(f, "buttonApply").PerformClick();
            });
            string dir = SaveAndBuild(pm, "trg");

            // 86400 / 600 = 144 slots of ten minutes; trigger 0 is the logger's
            Assert.Matches(@"cfg\.rtctrl\.trg\.1\.slots=(144|0x0*90)\b", Read(dir, "trg.out"));
        }

        [Fact]
        public void BitTestEditor_MaskAndValue_AreSavedAndGenerated()
        {
            string dir = null;
            string pid = null;
            ProjectManager pm = _project;
            GraphNode din = AddBlock(pm, "BLK.VAR.0");      // DIN1_STS
            GraphNode bit = AddBlock(pm, "BLK.FUN.PROCESS.BIT");
            Link(pm, din, bit, 0);

            Edit<ProcessBitTestDataForm>(bit.Data.ShowEditForm, f =>
            {
                // A label still showing UNDEF would mean the linked input variable did not reach
                // the function block.
                Assert.NotEqual("UNDEF", Ctl<Label>(f, "labelFunctionVariable").Text);
                Ctl<NumericUpDown>(f, "numericUpDownMask").Value = 0x0C;
                Ctl<NumericUpDown>(f, "numericUpDownValue").Value = 0x04;
                Ctl<Button>(f, "buttonApply").PerformClick();
            });
            dir = SaveAndBuild(pm, "bit");
            pid = bit.Data.Params.GetValue("PROCESS.ID");

            // The saved project stores the mask as an eight-digit hex parameter, 12 = 0x0000000C.
            Assert.Contains("Value=\"0x0000000C\"", Read(dir, "bit.seal"));
            string output = Read(dir, "bit.out");
            // The process id is read after the build because it is only known then. The mask and
            // value go to words 0 and 1 as four-digit hex.
            Assert.Contains("reg.prm." + pid + ".w.0=0x000C", output);
            Assert.Contains("reg.prm." + pid + ".w.1=0x0004", output);
        }

        [Fact]
        public void BitAndEditor_TwoInputTests_AreGenerated()
        {
            string dir = null;
            string pid = null;
            ProjectManager pm = _project;
            GraphNode din1 = AddBlock(pm, "BLK.VAR.0");
            GraphNode din2 = AddBlock(pm, "BLK.VAR.1");
            GraphNode and = AddBlock(pm, "BLK.FUN.PROCESS.AND");
            Link(pm, din1, and, 0);
            // The second input is linked to pad 1 so each input has its own mask and value pair.
            Link(pm, din2, and, 1);

            Edit<ProcessBitAndDataForm>(and.Data.ShowEditForm, f =>
            {
                Ctl<NumericUpDown>(f, "numericUpDownMask1").Value = 1;
                Ctl<NumericUpDown>(f, "numericUpDownValue1").Value = 1;
                Ctl<NumericUpDown>(f, "numericUpDownMask2").Value = 3;
                Ctl<NumericUpDown>(f, "numericUpDownValue2").Value = 2;
                Ctl<Button>(f, "buttonApply").PerformClick();
            });
            dir = SaveAndBuild(pm, "and");
            pid = and.Data.Params.GetValue("PROCESS.ID");

            string output = Read(dir, "and.out");
            // Words 0 to 3 hold mask1, value1, mask2, value2 in that order, as the expected values
            // 1, 1, 3, 2 show.
            Assert.Contains("reg.prm." + pid + ".w.0=0x0001", output);
            Assert.Contains("reg.prm." + pid + ".w.1=0x0001", output);
            Assert.Contains("reg.prm." + pid + ".w.2=0x0003", output);
            Assert.Contains("reg.prm." + pid + ".w.3=0x0002", output);
        }

        [Fact]
        public void BitSetActionEditor_BitIsSavedAndGenerated()
        {
            ProjectManager pm = _project;
            // a Modbus request on the first RS485 channel gives the output block the action writes
            BusMasterChannel channel = pm.BusMasterModel.GetRs485Channel(0);
            BusMasterHost host = channel.AddHost(null, null);
            channel.IsEnabled = true;
            BusMasterTag tag = host.AddTag(null, null);

            // power down raises an event control whose first operator runs the action, which sets a
            // bit of the request's register (the operator set as the Easy builder sets one)
            GraphNode cnd = AddBlock(pm, "BLK.CND.62");
            GraphNode ec = AddBlock(pm, "BLK.EVENT.CTRL");
            GraphNode act = AddBlock(pm, "BLK.ACT.VAR.BIT_SET");
            // The output block's element type is built from the generated tag name, so it exists
            // only after AddTag above.
            GraphNode vm = AddBlock(pm, "BLK.MBUS.CTRL.OUT." + tag.Name);
            Link(pm, cnd, ec, 0);
            Link(pm, ec, act, 0);
            Link(pm, act, vm, 0);
            // The event control is set up through its parameters rather than its editor. The
            // control and flag 0 are enabled, and operator 0 gets mask 1, compare value 2 and
            // output pad 0.
            var ecData = (GraphNodeEventControlData)ec.Data;
            ecData.Params.SetValueBoolean("EV.CTRL.FLG.ENABLE", true);
            ecData.Params.SetValueBoolean("EV.CTRL.FLG.0.ENABLE", true);
            ecData.Operators[0].SetParamBoolean(".FLG.ENABLE", true);
            ecData.Operators[0].SetParamU8Hex(".MSK", 1);
            ecData.Operators[0].SetParamU8Hex(".EQU", 2);
            ecData.Operators[0].SetParamU32(".OUT.PAD", 0);

            Edit<ActionPointBitSetDataForm>(act.Data.ShowEditForm, f =>
            {
                // The editor must already show the linked output block's label, which proves the
                // action to output link was resolved.
                Assert.Equal(vm.Data.Label, Ctl<Label>(f, "labelOutputVariable").Text);
                Ctl<NumericUpDown>(f, "numericUpDownBit").Value = 5;
                Ctl<Button>(f, "buttonApply").PerformClick();
            });
            string dir = SaveAndBuild(pm, "act");

            Assert.Contains("Name=\"ACT.BIT\" Value=\"5\"", Read(dir, "act.seal"));
            Assert.Equal("BIT 5 = 1", act.InfoLine2);
            uint action = act.Data.Params.GetValueU32("ACTION");
            // The mask clears bits 8 to 15, so whatever they hold is not checked. The low byte
            // must be the bit number 5 and the top half 0x0C01.
            Assert.Equal(0x0C010005u, action & 0xFFFF00FFu);       // bit set, bit 5
            // The full action word, formatted as the project formats U32 hex values, must appear
            // in the generated output.
            Assert.Contains(DataHelper.ParamU32Hex(action), Read(dir, "act.out"));
        }

        [Fact]
        public void UserForm_AddsAndEditsAUser_AndTheBuildSendsToTheirPhone()
        {
            string dir = null;
            ProjectManager pm = _project;

            // A null user with true opens the form for a new user; the second call below passes an
            // existing user with false to edit it.
            Edit<UserForm>(() => pm.WindowManager.ShowUserForm(pm, null, true), f =>
            {
                Ctl<TextBox>(f, "textBoxLabel").Text = "Bob";
                Ctl<TextBox>(f, "textBoxPhone").Text = "+39111";
                Ctl<ComboBox>(f, "comboBoxProfile").SelectedIndex = 1;
                Ctl<Button>(f, "buttonApply").PerformClick();
            });
            // Users live in a private dictionary of the admin model. Single fails unless exactly
            // one user is labelled Bob.
            var users = (Dictionary<string, User>)Field(pm.AdminModel, "_users");
            User bob = users.Values.Single(u => u.Label == "Bob");
            Assert.NotNull(bob.Profile);

            // Reopening shows the stored phone number, which is then replaced, so only the edited
            // value should reach the build.
            Edit<UserForm>(() => pm.WindowManager.ShowUserForm(pm, bob, false), f =>
            {
                Assert.Equal("+39111", Ctl<TextBox>(f, "textBoxPhone").Text);
                Ctl<TextBox>(f, "textBoxPhone").Text = "+39222";
                Ctl<Button>(f, "buttonApply").PerformClick();
            });
            dir = SaveAndBuild(pm, "users");

            Assert.Contains("Label=\"Bob\" Phone=\"+39222\"", Read(dir, "users.seal"));
            // The phone number may be quoted in the output, so the quote is optional in the
            // pattern.
            Assert.Matches(@"cfg\.users\.sms\.\d+\.pn=""?\+39222", Read(dir, "users.out"));
        }

        [Fact]
        public void UserForm_RejectsAMalformedPhoneNumber()
        {
            ProjectManager pm = _project;
            var users = (Dictionary<string, User>)Field(pm.AdminModel, "_users");
            // The user count is taken before opening the form, so any user added by a rejected
            // apply shows up as a difference.
            int count = users.Count;

            Edit<UserForm>(() => pm.WindowManager.ShowUserForm(pm, null, true), f =>
            {
                Ctl<TextBox>(f, "textBoxLabel").Text = "Ann";
                Ctl<TextBox>(f, "textBoxPhone").Text = "12a";
                Ctl<Button>(f, "buttonApply").PerformClick();
                Assert.True(f.Visible);     // the form stays open with the error shown
            });
            // The form was closed by Edit after the check, and no user was added for the malformed
            // number.
            Assert.Equal(count, users.Count);
        }

        [Fact]
        public void About_ShowsTheNotesOfReadme()
        {
            ProjectManager pm = _project;
            // The notes box must show readme.txt from the program folder word for word.
            Edit<AboutForm>(() => pm.WindowManager.ShowAboutForm(pm), f =>
                Assert.Equal(File.ReadAllText(Path.Combine(Application.StartupPath, "readme.txt")), Ctl<TextBox>(f, "textBoxNotes").Text));
        }

        [Fact]
        public void WorkspaceExportAndImport_BringBackADeletedBuild()
        {
            // The archive is a file, not a folder, and is registered so Dispose deletes it.
            string archive = Path.Combine(Path.GetTempPath(), "forms-" + Guid.NewGuid().ToString("N") + ".sealwks");
            _made.Add(archive);
            var builds = new List<string>();
            ProjectManager pm = _project;
            for (int i = 0; i < 2; i++)
            {
                // A new GUID before each save gives the two builds separate archive paths.
                pm.GenerateNextGUID();
                SaveAndBuild(pm, "wks" + i);
                // Backslashes are turned into forward slashes so the path works on this platform's
                // file system.
                builds.Add(pm.GetBuildArchivePath().Replace('\\', '/'));
                pm.copyBuildOutputsToArchive(builds[i]);
                _made.Add(builds[i]);
            }
            // The second build's saved project is kept so the restored copy can be compared with
            // it.
            string built = File.ReadAllText(Path.Combine(builds[1], "project.seal"));
            pm.ExportWorkspace(archive);    // what the export dialog's worker runs
            // Only the second build is deleted, so the import should count one new project.
            Directory.Delete(builds[1], true);

            // File > Workspace > Import: Select (the file dialog answered with the archive), Start,
            // the completion message answered; then the dialog is read and closed.
            int step = 0;
            // Steps advance in order: 0 clicks Select on the import dialog; 1 fills the file
            // dialog and opens it; 2 waits for the chosen archive to show and clicks Start; 3
            // closes the completion message; 4 reads the import dialog's status and buttons, then
            // closes it.
            string status = null;
            bool usable = false;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form is the one on top, either the import dialog or a
                // dialog it opened.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o.Modal);
                var wi = f as WorkspaceImport;
                // Clicks are posted with BeginInvoke so the tick handler returns before the click
                // opens its own modal loop.
                if (wi != null && step == 0) { step++; f.BeginInvoke((Action)Ctl<Button>(f, "buttonSelect").PerformClick); }
                else if (f != null && f.GetType().Name == "DialogForm" && step == 1)
                {
                    step++;
                    // The file dialog form keeps its FileDialog in a private owner field, whose
                    // combo box and open button act as a user's typing and click would.
                    var dialog = (FileDialog)Field(f, "owner");
                    Ctl<Control>(dialog, "fileNameComboBox").Text = archive;
                    f.BeginInvoke((Action)Ctl<Button>(dialog, "openSaveButton").PerformClick);
                }
                else if (wi != null && step == 2 && Ctl<Button>(f, "buttonSelect").Enabled && Ctl<Label>(f, "labelFileSelected").Text == archive) { step++; f.BeginInvoke((Action)Ctl<Button>(f, "buttonStart").PerformClick); }
                else if (f != null && wi == null && step == 3) { step++; f.Close(); }   // "Import process completed."
                else if (f != null && step == 4)
                {
                    // Both buttons must be enabled again once the import has finished.
                    if (wi != null) { status = Ctl<Label>(f, "labelStatus").Text; usable = Ctl<Button>(f, "buttonSelect").Enabled && Ctl<Button>(f, "buttonStart").Enabled; }
                    f.Close();
                }
            };
            // Mono posts the reports of background work (the import's two workers) to one control
            // of the process, made on the first window thread: for this test it is a control of
            // this thread, as the program's is its own (NetTests and DeviceTests do the same).
            FieldInfo invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            // The previous marshalling control is saved and restored in finally, so later tests
            // see the process's own.
            object previous = invoke.GetValue(null);
            using (var marshal = new Control())
            {
                // Creating the control gives it a handle on this thread, which lets reports posted
                // to it run in this thread's loop.
                marshal.CreateControl();
                invoke.SetValue(null, marshal);
                timer.Start();
                // The menu handler blocks in the modal import dialog until step 4 closes it.
                try { Call(_main, "importToolStripMenuItem1_Click", null, EventArgs.Empty); }
                finally { invoke.SetValue(null, previous); }
            }
            timer.Stop();
            timer.Dispose();

            // The deleted build is back, with the same saved project as before the export.
            Assert.Equal(built, File.ReadAllText(Path.Combine(builds[1], "project.seal")));
            Assert.True(usable);
            // Exactly one new project, none updated or invalid, and at least one project that was
            // already present.
            Assert.Matches(@"^Import process: 1 new projects, 0 updated projects, 0 invalid projects, [1-9]\d* remained projects$", status);
        }

        [Fact]
        public void FirmwareUpdateProgress_CannotBeClosedWhileRunning()
        {
            ProjectManager pm = _project;
            var form = new FirmwareUpdateProgressForm(pm);
            form.Show();
            form.UpdateProgress(UpgradeProgressFormState.Running, 40);
            // While the state is Running, Close leaves the form shown and the progress bar stays
            // at 40.
            form.Close();
            Assert.True(form.Visible);
            Assert.Equal(40, Ctl<ProgressBar>(form, "progressBarUpgrade").Value);

            // After Abort the same Close call hides the form.
            form.UpdateProgress(UpgradeProgressFormState.Abort, 0);
            form.Close();
            Assert.False(form.Visible);
        }

        [Fact]
        public void WeekDayBar_OverlappingPeriodsAreMergedIntoOneSlot()
        {
            {
                var bar = new WeekDayBarControl();
                var setups = new List<WeekDayPeriodSetup>
                {
                    new WeekDayPeriodSetup(600, 720),
                    new WeekDayPeriodSetup(480, 660),
                    new WeekDayPeriodSetup(0, 0),
                };
                // SetPeriods changes the setups passed in. The overlapping periods 600–720 and
                // 480–660 become one slot of 480–720 in the first entry.
                bar.SetPeriods("MON", "Monday", setups);

                Assert.Equal(480, setups[0].StartMinute);
                Assert.Equal(720, setups[0].StopMinute);
                // The merged period and the zero-length one are both left disabled.
                Assert.False(setups[1].IsEnabled);
                Assert.False(setups[2].IsEnabled);
            }
        }
    }
}
