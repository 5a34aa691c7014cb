/*
 * Drives the editor in-process, joined as the program joins it. Start resets the program's
 * statics, builds a MainForm and takes its ProjectManager from a private field. Tests then place
 * blocks with Place, link pads, save through SaveXML into a per-test temp folder, and build. Modal
 * windows raised while an action runs are found by a WinForms timer in Answer and given a
 * DialogResult, so calls such as Build or Close return without a user. Dispose closes any window
 * still open, then deletes the temp folder, every path listed in _made, and the backups named
 * after Doc.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BraroVan;
using BraroVan.GraphModel;
using BraroVan.GraphViewer;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Blocks;
using Xunit;

namespace Embedded.Tests
{
    /// <summary>
    /// Tests in this collection run one at a time because they share process-wide state: statics
    /// reset by ProgramStart, Application.OpenForms scanned by Answer, CurrentCulture, the
    /// selector's static Device field and the shared backups folder.
    /// </summary>
    [CollectionDefinition("Graph editor", DisableParallelization = true)]
    public class GraphEditorCollection { }

    /// <summary>
    /// The graph editor jobs through MainForm, ProjectManager,
    /// the block factories and the graph viewer, as the program joins them. Modal dialogs the
    /// program opens are answered by <see cref="Answer"/>.
    /// </summary>
    [Collection("Graph editor")]
    public class GraphTests : IDisposable
    {
        const string Doc = "graphtest";   // the backups the saves leave are named after it
        /// <summary>
        /// Place looks each of these up first as an element type name and then as an outliner
        /// label.
        /// </summary>
        const string SysPowDown = "BLK.CND.62", EventControl = "BLK.EVENT.CTRL", Dout1Set = "DOUT1 SET";

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and its saved
        /// .seal, .out and .debug files cannot collide.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "graphtests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds both files (dumps) and directories (build archives); Dispose deletes whichever
        /// each path turns out to be.
        /// </summary>
        readonly List<string> _made = new List<string>();
        /// <summary>
        /// Both fields are set by Start and stay null in tests that never start the editor.
        /// </summary>
        MainForm _main;
        ProjectManager _pm;

        public GraphTests()
        {
            // Created before any test runs, so SaveAs can call File.Create directly inside it.
            Directory.CreateDirectory(_dir);
            ProgramStart.EnsureFiles();
        }

        public void Dispose()
        {
            // Closes a main window a test left open, so its files are released before deletion;
            // this is skipped when Close already disposed the window, as in the quit test.
            if (_main != null && !_main.IsDisposed) Stop();
            // Each save of graphtest.seal can leave a Doc_*.bak file here, and these are collected
            // at the end so they are deleted with the rest.
            string backups = ProjectManager.GetSealDocuments() + "Workspace\\Default\\Backups";
            if (Directory.Exists(backups)) _made.AddRange(Directory.GetFiles(backups, Doc + "_*.bak"));
            // An entry may be a file or a directory, so both checks run for each one.
            foreach (string p in _made)
            {
                if (File.Exists(p)) File.Delete(p);
                if (Directory.Exists(p)) Directory.Delete(p, true);
            }
            Directory.Delete(_dir, true);
        }

        // ---------------------------------------------------------------- jobs

        [Fact]
        public void SelectorChoosesGraphModeAndTargetAndTheMainWindowFollows()
        {
            // The static Device field is read through reflection and restored in finally, because
            // picking a target changes it for the whole process.
            FieldInfo device = typeof(MainForm).Assembly.GetType("BraroVan.Easy.SectionsConfig").GetField("Device");
            object before = device.GetValue(null);
            try
            {
                using (var sel = new Select(null))
                {
                    sel.Show();
                    // Chooses the second target, then the SEAL button chooses graph mode rather
                    // than the easy mode.
                    Field<ComboBox>(sel, "Target").SelectedIndex = 1;
                    Field<Button>(sel, "buttonSEAL").PerformClick();

                    Assert.True(sel.Selected);
                    Assert.False(sel.Easy);
                    Assert.Equal("ZLOGGER-1", ((BraroVan.Easy.Project.Data.TargetDevice)device.GetValue(null)).ID);

                    // Passes the selector's mode into MainForm, so the menu and outliner checks
                    // below follow from that choice.
                    Start(new string[0], sel.Easy);
                }
                // In graph mode the Edit and Project menus are shown and the debug-app menu is
                // hidden.
                Assert.True(Field<ToolStripMenuItem>(_main, "editToolStripMenuItem").Available);
                Assert.True(Field<ToolStripMenuItem>(_main, "projectToolStripMenuItem").Available);
                Assert.False(Field<ToolStripMenuItem>(_main, "debugAppToolStripMenuItem").Available);
                Assert.False(_pm.IsEasyProject);
                Assert.Contains(_pm.ElementOutlinerModel.GetElementTypes(), e => e.Name == EventControl);
            }
            finally { device.SetValue(null, before); }
        }

        [Fact]
        public void NewProjectEmptiesTheGraphEvenWhenTheSaveDialogIsCancelled()
        {
            Start();
            // Placing a block marks the project modified, which makes NewProject raise the save
            // prompt that Cancel then answers.
            Place(SysPowDown, 50, 50);
            Assert.True(_pm.IsModified);

            Answer(() => _pm.NewProject(), DialogResult.Cancel);

            // GetNodes returns null, not an empty array, for a graph with no nodes; Place allows
            // for this as well.
            Assert.Null(_pm.Graph.GetNodes());
            Assert.Equal("NewProject", _pm.DocumentName);
            Assert.True(_pm.IsNew);
            Assert.False(_pm.IsModified);
        }

        [Fact]
        public void ASavedSealOpenedFromTheCommandLineHoldsTheSameBlocksAndLinks()
        {
            Start();
            GraphNode cnd = Place(SysPowDown, 50, 50), ec = Place(EventControl, 300, 50);
            cnd.GetOutPads()[0].CreateLinkWith(ec.GetInPads()[0]);
            string file = SaveAs(Doc + ".seal");
            // Each node is snapshotted as name|label|grid position and the list is sorted, so the
            // order in which nodes come back after loading does not matter.
            var saved = _pm.Graph.GetNodes().Select(n => n.Name + "|" + n.Label + "|" + n.GridPosition).OrderBy(s => s).ToList();
            // The first window is disposed before the file is reopened, so only one MainForm
            // exists at a time.
            Stop();

            Start(file);   // Program.Main for `BraroVan.exe file.seal`: new MainForm(args, false, false)

            Assert.Equal(file, _pm.DocumentFilePath);
            Assert.False(_pm.IsModified);
            Assert.Equal(saved, _pm.Graph.GetNodes().Select(n => n.Name + "|" + n.Label + "|" + n.GridPosition).OrderBy(s => s).ToList());
            // Assert.Single both checks that the loaded graph has exactly one link and returns
            // that link.
            GraphLink link = Assert.Single(_pm.Graph.LinkList);
            Assert.Equal(cnd.Name, link.OutNode.Name);
            Assert.Equal(ec.Name, link.InNode.Name);
        }

        [Fact]
        public void SaveKeepsThePreviousFileAsABackup()
        {
            Start();
            GraphNode ec = Place(EventControl, 100, 100);
            string file = SaveAs(Doc + ".seal");
            string first = File.ReadAllText(file);

            // Selecting and then moving the block by 50 pixels changes its grid X, so the second
            // save differs from the first.
            _pm.Graph.ViewerControl.SelectElement(ec.ViewerControl);
            _pm.Graph.ViewerControl.MoveSelectElement(50, 0);
            // The backups that already exist are taken first so the new one can be found by set
            // difference; the folder may not exist before the first backup is made.
            string[] old = Directory.Exists(_pm.GetBackupsPath()) ? Directory.GetFiles(_pm.GetBackupsPath()) : new string[0];
            _pm.Save();

            string bak = Assert.Single(Directory.GetFiles(_pm.GetBackupsPath()).Except(old));
            Assert.StartsWith(Doc + "_", Path.GetFileName(bak));
            Assert.EndsWith(".bak", bak);
            // The backup holds the first save's text byte for byte, while the document itself now
            // carries the new GridX.
            Assert.Equal(first, File.ReadAllText(bak));
            Assert.NotEqual(first, File.ReadAllText(file));
            Assert.Contains("GridX=\"" + ec.GridPosition.X + "\"", File.ReadAllText(file));
        }

        [Fact]
        public void QuitAsksToSaveAChangedProjectAndCancelKeepsTheWindow()
        {
            Start();
            Place(EventControl, 100, 100);

            // Answer returns the title of each window it saw, so Single means exactly one save
            // prompt appeared; Cancel keeps the form open and still modified.
            Assert.Single(Answer(() => _main.Close(), DialogResult.Cancel));
            Assert.False(_main.IsDisposed);
            Assert.True(_pm.IsModified);

            // No closes the form without saving and disposes it, so Dispose later skips Stop.
            Assert.Single(Answer(() => _main.Close(), DialogResult.No));
            Assert.True(_main.IsDisposed);
            ProgramStart.Settle();
        }

        [Fact]
        public void UndoTakesBackAPlacedBlockAndRedoBringsItAgain()
        {
            Start();
            Place(SysPowDown, 50, 50);
            string name = Place(EventControl, 300, 50).Name;

            // Clicking the menu item goes through MainForm's own handler, and the undo removes
            // only the last placed block.
            Field<ToolStripMenuItem>(_main, "undoToolStripMenuItem").PerformClick();   // Edit > Undo
            Assert.Equal(new[] { SysPowDown }, _pm.Graph.GetNodes().Select(n => n.ElementType.Name));

            Field<ToolStripMenuItem>(_main, "redoToolStripMenuItem").PerformClick();   // Edit > Redo
            // Redo restores the block under the same name, and the node count is back to two.
            Assert.NotNull(_pm.FindGraphNode(name));
            Assert.Equal(2, _pm.Graph.nodeCount);
        }

        [Fact]
        public void BlocksArePlacedLinkedMovedAndDeleted()
        {
            Start();
            ViewerGraphControl viewer = _pm.Graph.ViewerControl;
            GraphNode cnd = Place(SysPowDown, 50, 50), ec = Place(EventControl, 300, 50);

            // GetFirstFreeInPad gives the event control's first unlinked input, which is still pad
            // 0 on a fresh block.
            GraphNodePad outPad = cnd.GetOutPads()[0], inPad = ec.GetFirstFreeInPad();
            Assert.True(inPad.IsLinkableWith(outPad));
            outPad.CreateLinkWith(inPad);                       // what a drop on the input pad does
            Assert.True(outPad.IsLinked && inPad.IsLinked);

            viewer.SelectElement(ec.ViewerControl);
            Point at = ec.GridPosition;
            // Ten pixels make one grid step here: a block at grid Y of n ends at n + 1.
            viewer.MoveSelectElement(0, 10);                    // the Down arrow key
            Assert.Equal(at.Y + 1, ec.GridPosition.Y);

            // the Delete key, and the window's events after it: the removed block is not painted
            Assert.Single(Answer(() => { viewer.RemoveSelected(); ProgramStart.Settle(); }, DialogResult.Yes));
            Assert.Null(_pm.FindGraphNode(ec.Name));
            Assert.Empty(_pm.Graph.LinkList);
            Assert.False(outPad.IsLinked);
            // After the delete, a fresh save no longer contains the block's name in quotes.
            Assert.DoesNotContain("\"" + ec.Name + "\"", File.ReadAllText(SaveAs(Doc + ".seal")));
        }

        [Fact]
        public void ProjectSettingsChoosePublishingAProgramOnly()
        {
            Start();
            BuildableGraph();
            SaveAs(Doc + ".seal");

            // Returning null leaves the settings form to close itself after Apply; Answer only
            // records its title.
            Answer(() => _pm.WindowManager.ShowSettingsForm(_pm), f =>
            {
                Field<ComboBox>(f, "comboBoxPublishOptions").SelectedIndex = 1;   // Program Stand-Alone
                Field<Button>(f, "buttonApply").PerformClick();
                return null;
            });
            Assert.Equal(ProjectBuildDocumentType.Program, _pm.Settings.PublishOption.Document);

            // Build raises two modal windows, and both are answered OK.
            Answer(() => _pm.Build(), DialogResult.OK, DialogResult.OK);
            string archive = _pm.GetBuildArchivePath();
            // The archive directory is added to _made so Dispose removes it.
            _made.Add(archive);
            // The second line of the .out file is ".P" for this publish option, where the default
            // build gives ".A".
            Assert.Equal(".P", File.ReadLines(_pm.OutputFilePath).ElementAt(1));
            // A program-only archive holds the SETUP_FILENAME file but not the FWSETUP_FILENAME
            // one.
            Assert.True(File.Exists(Path.Combine(archive, ProjectManager.SETUP_FILENAME)));
            Assert.False(File.Exists(Path.Combine(archive, ProjectManager.FWSETUP_FILENAME)));
            Assert.Contains("PublishOptions=\"1\"", File.ReadAllText(_pm.DocumentFilePath));
        }

        [Fact]
        public void GenerateWritesTheOutDebugAndBuildArchive()
        {
            Start();
            BuildableGraph();
            SaveAs(Doc + ".seal");

            List<string> boxes = Answer(() => _pm.Build(), DialogResult.OK, DialogResult.OK);

            Assert.Equal(2, boxes.Count);                         // "Jobs complete", then the output panel
            string archive = _pm.GetBuildArchivePath();
            _made.Add(archive);
            // The .out file is written beside the saved .seal and named after the document.
            string[] tags = File.ReadAllLines(Path.Combine(_dir, Doc + ".out"));
            Assert.Equal(".A", tags[1]);
            Assert.Contains("#cfg.ev.ctrl.0.cnd_idx.0=0x3E", tags);   // the event control is raised by condition 62, SYS_POW_DOWN
            Assert.True(File.Exists(Path.Combine(_dir, Doc + ".debug")));
            foreach (string f in new[] { ProjectManager.PROJECT_SEAL_FILENAME, ProjectManager.SETUP_FILENAME, ProjectManager.FWSETUP_FILENAME, ProjectManager.PROJECT_DEBUG_FILENAME })
                Assert.True(File.Exists(Path.Combine(archive, f)), f);
            // The archived copy of the document records the GUID of the build that produced it.
            Assert.Contains("build=\"" + _pm.LastBuildGUID + "\"", File.ReadAllText(Path.Combine(archive, ProjectManager.PROJECT_SEAL_FILENAME)));
        }

        [Fact]
        public void TheOutputPanelShowsTheBuildErrorAndTheLogPanelTheProgramLog()
        {
            Start();
            GraphNode cnd = Place(SysPowDown, 50, 50), ec = Place(EventControl, 300, 50);
            // Leaving the event control's output unlinked makes the build report an error.
            cnd.GetOutPads()[0].CreateLinkWith(ec.GetInPads()[0]);  // the event control's output stays unlinked
            SaveAs(Doc + ".seal");

            var output = new List<string>();
            // Rows are read from the output panel's grid before OK closes it.
            Answer(() => _pm.Build(), f => { output.AddRange(Rows(f)); return DialogResult.OK; });
            Assert.Contains(output, r => r.Contains("Error") && r.Contains("Event Control Output Pad 1 Not Connect"));
            // Even with the error, the .out file is written and still ends with its checksum line.
            Assert.True(File.ReadLines(Path.Combine(_dir, Doc + ".out")).Last().StartsWith(".0x"));   // written all the same

            var log = new List<string>();
            // The log panel's rows hold both the Save As entry and the build error.
            Answer(() => _pm.WindowManager.ShowLogPanelForm(_pm), f => { log.AddRange(Rows(f)); return DialogResult.OK; });
            Assert.Contains(log, r => r.Contains("Save As " + _pm.DocumentFilePath));
            Assert.Contains(log, r => r.Contains("Event Control Output Pad 1 Not Connect"));   // the output went to the log
        }

        [Fact]
        public void ProcessStarterHandsThePathToTheShell()
        {
            // A shell script creates the marker file, so its presence shows that
            // ProcessStarter.Open ran the path; this needs a host with /bin/sh and chmod.
            string marker = Path.Combine(_dir, "opened");
            string script = Path.Combine(_dir, "open.sh");
            File.WriteAllText(script, "#!/bin/sh\necho opened > '" + marker + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();

            // The type is internal to the program assembly, so it is found by name and its static
            // Open method is invoked through reflection.
            Invoke(typeof(MainForm).Assembly.GetType("BraroVan.ProcessStarter"), "Open", script);

            // The opened process runs on its own, so the marker is polled up to 50 times at 100
            // ms, about five seconds in all.
            for (int i = 0; i < 50 && !File.Exists(marker); i++) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }

        [Fact]
        public void AnUnhandledErrorWritesADump()
        {
            ProjectManager.BOOTED = true;   // after start-up the handler returns instead of ending the process
            string dir = ProjectManager.GetSealDocuments();
            // Dumps already in the folder are taken first so the one this test writes can be found
            // by set difference.
            string[] old = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.dump") : new string[0];

            // The handler is invoked with a null sender and a non-terminating exception; it shows
            // one message box, which OK answers.
            var boxes = Answer(() => Invoke(Program(), "UnhandledExceptionHandler", null,
                new UnhandledExceptionEventArgs(new InvalidOperationException("graph test crash"), false)), DialogResult.OK);

            Assert.Single(boxes);
            string dump = Assert.Single(Directory.GetFiles(dir, "*.dump").Except(old));
            _made.Add(dump);
            // The dump's file name is exactly twelve digits followed by .dump.
            Assert.Matches(@"^\d{12}\.dump$", Path.GetFileName(dump));
            string[] lines = File.ReadAllLines(dump);
            Assert.StartsWith("Version= ", lines[0]);
            Assert.Contains("Error= graph test crash", lines);
        }

        // ---------------------------------------------------------------- rules the jobs rest on

        [Fact]
        public void AnOlderDocumentVersionIsRefusedAndTheOpenProjectKept()
        {
            Start();
            Place(EventControl, 100, 100);
            string file = SaveAs(Doc + ".seal");
            // The version attribute in the saved text is rewritten from 100 to 99, so reading it
            // back meets an older document.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<SEAL version=\"100\"", "<SEAL version=\"99\""));

            // This starts as true so the assertion proves that LoadXML itself returned false.
            bool loaded = true;
            Assert.Single(Answer(() => { using (var s = File.OpenRead(file)) loaded = _pm.LoadXML(s, file, false); }, DialogResult.OK));

            Assert.False(loaded);
            // The refused load leaves the one block of the project that was already open.
            Assert.Equal(1, _pm.Graph.nodeCount);
        }

        [Fact]
        public void ALeftClickOnTheCanvasBeforeAnyGraphIsBoundDoesNotThrow()
        {
            using (var viewer = new ViewerGraphControl())
            {
                // OnMouseDown is protected, so it is invoked by reflection on a viewer that has no
                // graph bound; the test passes if nothing is thrown.
                typeof(ViewerGraphControl).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(viewer, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
            }
        }

        [Fact]
        public void FilterParametersSavedUnderAnotherDecimalSeparatorComeBackOnLoad()
        {
            Start();
            // The filters live in a private dictionary, and the first one is used.
            var filter = Field<Dictionary<string, BraroVan.ProjectModel.BusMaster.BusMasterInputFilter>>(_pm.BusMasterModel, "_filters").Values.First();
            filter.SelectedParam1 = 1.5m;
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("fa-IR");                 // saved where "/" is the decimal separator
            string file;
            try { file = SaveAs(Doc + ".seal"); }
            finally { CultureInfo.CurrentCulture = culture; }
            // The filter is cleared, so only the load can bring 1.5 back from the file.
            filter.SelectedParam1 = 0;

            using (var s = File.OpenRead(file)) Assert.True(_pm.LoadXML(s, file, false));

            Assert.Equal(1.5m, _pm.BusMasterModel.GetFilter(filter.Name).SelectedParam1);
        }

        [Fact]
        public void AnInputPadTakesOneLinkAndOnlyFromAMatchingOutput()
        {
            Start();
            GraphNode a = Place(SysPowDown, 50, 50), b = Place(SysPowDown, 50, 150);
            GraphNode ec = Place(EventControl, 300, 50), act = Place(Dout1Set, 600, 50);
            GraphNodePad inPad = ec.GetInPads()[0];

            Assert.False(act.GetInPads()[0].IsLinkableWith(a.GetOutPads()[0]));   // a condition does not drive an action
            a.GetOutPads()[0].CreateLinkWith(inPad);
            // Once a link is made, IsLinkableWith is false whichever pad asks.
            Assert.False(inPad.IsLinkableWith(b.GetOutPads()[0]));                  // the input is taken
            Assert.False(b.GetOutPads()[0].IsLinkableWith(inPad));                  // from either side
            // Linking into the taken input adds nothing, so the graph still holds a single link.
            b.GetOutPads()[0].CreateLinkWith(inPad);
            Assert.Single(_pm.Graph.LinkList);
            Assert.True(ec.GetOutPads()[0].IsLinkableWith(act.GetInPads()[0]));
        }

        [Fact]
        public void ANewCommandAfterUndoDropsTheRedo()
        {
            Start();
            Place(SysPowDown, 50, 50);
            // After the undo, placing a new block drops the redo, so the RedoCommand below has
            // nothing to restore.
            _pm.UndoCommand();
            Place(EventControl, 300, 50);

            _pm.RedoCommand();

            Assert.Equal(new[] { EventControl }, _pm.Graph.GetNodes().Select(n => n.ElementType.Name));
        }

        [Fact]
        public void TheChecksumLineIsTheByteSumOfTheTagLines()
        {
            Start();
            BuildableGraph();
            string file = SaveAs(Doc + ".seal");
            // BuildAll runs the build without the message boxes Build raises, so the archive GUID
            // is prepared first.
            _pm.searchNextArchiveGUID();

            Assert.True(_pm.BuildAll());

            string[] lines = File.ReadAllLines(Path.ChangeExtension(file, ".out"));
            uint sum = 0;
            // The first two lines and the final checksum line are skipped, and the remaining tag
            // lines are summed byte by byte with a "\n" added to each; the sum is a uint, so it
            // wraps at 32 bits. A line "AB" adds 65 + 66 + 10 = 141.
            foreach (string l in lines.Skip(2).Take(lines.Length - 3))
                foreach (byte b in Encoding.ASCII.GetBytes(l + "\n")) sum += b;
            // A total of 141 would have to read ".0x0000008D": eight uppercase hex digits.
            Assert.Equal(".0x" + sum.ToString("X8"), lines.Last());
        }

        [Fact]
        public void TheSelectorCancelsEveryCloseAndReportsIt()
        {
            using (var sel = new Select(null))
            {
                sel.Show();
                // The selector cancels the close, so the form stays undisposed, reports Closed,
                // and leaves Selected false.
                sel.Close();
                Assert.True(sel.Closed);
                Assert.False(sel.IsDisposed);
                Assert.False(sel.Selected);
            }
        }

        // ---------------------------------------------------------------- helpers

        /// <summary>As Program.Main starts the editor with a file or none: new MainForm(args, easy, false).</summary>
        void Start(params string[] args) { Start(args, false); }

        void Start(string[] args, bool easy)
        {
            // Statics from an earlier test are reset and pending window events are run before a
            // new MainForm is built; the ProjectManager is then taken from its private field.
            ProgramStart.ResetStatics();
            ProgramStart.Settle();
            _main = new MainForm(args, easy, false);
            _pm = Field<ProjectManager>(_main, "_projectMngr");
        }

        void Stop()
        {
            // Disposes the window and lets the events that follow run, so the next Start begins
            // with nothing pending.
            _main.Dispose();
            ProgramStart.Settle();
        }

        /// <summary>
        /// Drops a block of the outliner (by name, or by label for the static actions, whose names
        /// count on across ProjectManagers) on the canvas, as ViewerGraphControl.OnDragDrop does.
        /// </summary>
        GraphNode Place(string element, int x, int y)
        {
            // A name is tried first, and the outliner label is the fallback.
            Element model = _pm.FindElementType(element) ?? _pm.ElementOutlinerModel.GetElementTypes().Single(e => e.Label == element);
            // GetNodes can return null on an empty graph, so the snapshot falls back to an empty
            // array.
            GraphNode[] before = _pm.Graph.GetNodes() ?? new GraphNode[0];
            _pm.Graph.ViewerControl.AddGraphNode(model, x, y);
            // The set difference must hold exactly one node, otherwise Single throws and the test
            // fails at the placing step.
            return _pm.Graph.GetNodes().Except(before).Single();
        }

        /// <summary>SYS_POW_DOWN -> EC -> DOUT1 SET: the smallest graph that builds.</summary>
        void BuildableGraph()
        {
            GraphNode cnd = Place(SysPowDown, 50, 50), ec = Place(EventControl, 300, 50), act = Place(Dout1Set, 600, 50);
            cnd.GetOutPads()[0].CreateLinkWith(ec.GetInPads()[0]);
            ec.GetOutPads()[0].CreateLinkWith(act.GetInPads()[0]);
        }

        /// <summary>File > Save as, past the dialog.</summary>
        string SaveAs(string name)
        {
            string file = Path.Combine(_dir, name);
            // SaveXML writes to the stream with no dialog, and the path given becomes the
            // DocumentFilePath that later asserts read.
            using (var s = File.Create(file)) _pm.SaveXML(s, file);
            return file;
        }

        static List<string> Answer(Action act, params DialogResult[] answers)
        {
            int i = 0;
            // Answers are handed out in the order windows appear, and Cancel is used once they run
            // out. Given OK, OK, the first two windows get OK and a third gets Cancel.
            return Answer(act, f => i < answers.Length ? answers[i++] : DialogResult.Cancel);
        }

        /// <summary>
        /// Runs act; every modal window it opens (message box, panel) is handed to answer, whose result
        /// closes it (null leaves it to close itself). Returns the titles of the windows seen.
        /// </summary>
        static List<string> Answer(Action act, Func<Form, DialogResult?> answer)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            // This is a WinForms timer, so its ticks run on the UI thread while the modal loop
            // inside act pumps messages; that is how it reaches a window that blocks act.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible modal forms are answered, and handled.Add fails for a form seen
                    // before, so a form left open with a null answer is not answered again on
                    // later ticks.
                    if (!f.Modal || !f.Visible || !handled.Add(f)) continue;
                    seen.Add(f.Text);
                    DialogResult? r = answer(f);
                    // Setting DialogResult on a modal form closes it and lets its ShowDialog call
                    // inside act return.
                    if (r.HasValue) f.DialogResult = r.Value;
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        static IEnumerable<string> Rows(Form f)
        {
            // Forms without the private dataGridViewLogs grid yield no rows; otherwise each row's
            // cell values are joined with spaces.
            FieldInfo fi = f.GetType().GetField("dataGridViewLogs", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fi == null) return new string[0];
            return ((DataGridView)fi.GetValue(f)).Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
        }

        static T Field<T>(object o, string name)
        {
            // Public and non-public instance fields are both searched; if the name is missing,
            // GetField gives null and the call throws.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static Type Program() { return typeof(MainForm).Assembly.GetType("BraroVan.Program"); }

        static object Invoke(Type t, string method, params object[] args)
        {
            // Only static methods are searched, so null is passed as the target.
            return t.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, args);
        }

        // ---------------------------------------------------------------- block editors

        [Fact]
        public void TheEditorOfEveryBlockKindOpensAndItsEditReachesTheOut()
        {
            Start();
            var channel = _pm.BusMasterModel.GetRs485Channel(0);   // a Modbus request gives the outliner its master-Modbus points
            channel.IsEnabled = true;
            // The Modbus point block's name is built from the new tag's Name.
            string mbus = "BLK.MBUS.CTRL.OUT." + channel.AddHost(null, null).AddTag(null, null).Name;
            GraphNode cnd = Place("BLK.CND.0", 50, 50), ec = Place(EventControl, 250, 50), msg = Place("BLK.MSG", 450, 50), tmr = Place("BLK.TMR.CTRL", 650, 50);
            GraphNode act = Place(Dout1Set, 850, 50), av = Place("BLK.ACT.VAR.BIT_SET", 450, 250), vm = Place(mbus, 650, 250), cal = Place("BLK.CAL.CTRL", 450, 450);
            GraphNode trg = Place("BLK.TRG.CTRL", 450, 650), pnt = Place("BLK.VAR.7", 50, 850), fun = Place("BLK.FUN.PROCESS.THR", 250, 850);
            // linked so that each builds: DIN1_ON -> EC -> MSG -> TMR -> DOUT1 SET, EC -> BIT_SET -> Modbus point, CAL and TRG -> TMR, SYS_VBAT -> THR
            foreach (var (from, o, to, i) in new[] { (cnd, 0, ec, 0), (ec, 0, msg, 0), (ec, 1, av, 0), (av, 0, vm, 0), (msg, 0, tmr, 0), (cal, 0, tmr, 1), (trg, 0, tmr, 2), (tmr, 0, act, 0), (pnt, 0, fun, 0) })
                from.GetOutPads()[o].CreateLinkWith(to.GetInPads()[i]);

            // Each entry gives the block, the type name its editor must have, the edit to make,
            // and a line the edit must put in the .out file.
            var kinds = new (GraphNode block, string form, Action<Form> edit, string tag)[]
            {
                (cnd, "DinDataForm", f => Field<NumericUpDown>(f, "numericUpDownAlarmDelay").Value = 3, "#cfg.io.din.0.alarm_delay=30"),
                (ec, "EventDataForm", f =>
                {
                    Field<Button>(f, "buttonAddOutput").PerformClick();
                    Field<TabControl>(f, "tabControlOperators").SelectedIndex = 5;   // state 6: input 1 true sets output 2
                    Field<CheckBox>(f, "checkBoxEnable6").Checked = true;
                    Field<Button>(f, "buttonInput1").PerformClick();
                    Field<Button>(f, "buttonOutput2").PerformClick();
                }, "#cfg.ev.ctrl.0.op.5.flags=0xC0"),
                (msg, "EventMessageDataForm", f => Field<TextBox>(f, "textBoxMessage").Text = "Pump stopped", "#cfg.strings.msg.0=\"Pump stopped\""),
                (tmr, "RtcTimerDataForm", f => Field<NumericUpDown>(f, "numericUpDownOnSeconds").Value = 42, "#cfg.rtctrl.tmr.0.on_tout=42"),
                (act, "DoutDataForm", f => Field<NumericUpDown>(f, "numericUpDownDoutPulseTime").Value = 7, "#cfg.io.dout.0.pulse_time=7"),
                (av, "ActionPointBitSetDataForm", f => Field<NumericUpDown>(f, "numericUpDownBit").Value = 5, "#cfg.ev.ctrl.0.op.5.action=0x0C012105"),   // bit set, point 33 (the request), bit 5
                (vm, "BusModbusRegisterForm", f =>
                {
                    Field<ComboBox>(f, "comboBoxTagType").SelectedIndex = 0;           // (custom), a new register
                    Field<ComboBox>(f, "comboBoxDataType").SelectedIndex = 1;          // U16
                    Field<NumericUpDown>(f, "numericUpDownAddress").Value = 40041;
                }, "#cfg.mbus.ctrl.0.addr=40"),
                (cal, "RtcCalendarDataForm", f =>
                {
                    Field<CheckBox>(f, "checkBoxEnableSchedule").Checked = true;
                    Field<DateTimePicker>(f, "dateTimePickerStartSchedule").Value = new DateTime(2030, 1, 1);
                    Field<DateTimePicker>(f, "dateTimePickerStopSchedule").Value = new DateTime(2030, 12, 31);
                }, "#cfg.rtctrl.cal.0.schedule_start=1893456000"),
                (trg, "RtcTriggerDataForm", f =>
                {
                    Field<RadioButton>(f, "radioButtonTriggerDaily").Checked = true;
                    Field<NumericUpDown>(f, "numericUpDownDailyHours").Value = 6;
                }, "#cfg.rtctrl.trg.1.offset=21600"),                            // trigger 0 is the logger's
                (pnt, "SysDataForm", f => Field<NumericUpDown>(f, "numericUpDownBlackoutTime").Value = 5, "#cfg.io.pow_alarm_delay=50"),
                (fun, "ProcessThresholdForm", f => Field<NumericUpDown>(f, "numericUpDownThreshold").Value = 20, "#reg.prm.0.w.0=0x0014"),
            };
            // For each kind the block is selected and its editor opened. The answer callback
            // checks the form type, makes the edit and clicks Apply, which must hide the form.
            foreach (var k in kinds)
            {
                Exception error = null;
                _pm.Graph.ViewerControl.SelectElement(k.block.ViewerControl);
                var opened = Answer(() => _pm.Graph.ViewerControl.ShowEditForm(), f =>   // Edit on the selected block, what a double-click opens
                {
                    try { Assert.Equal(k.form, f.GetType().Name); k.edit(f); Field<Button>(f, "buttonApply").PerformClick(); Assert.False(f.Visible); }
                    catch (Exception ex) { error = ex; }
                    // A form still visible after Apply is cancelled so that ShowEditForm returns.
                    return f.Visible ? DialogResult.Cancel : (DialogResult?)null;
                });
                Assert.Null(error);
                // Each edit opens exactly one window.
                Assert.Single(opened);
            }
            string file = SaveAs(Doc + ".seal");
            Assert.True(_pm.BuildAll());

            // The event control edit is also saved in the document as its enable flag.
            Assert.Contains("Name=\"EVOP5.FLG.ENABLE\" Value=\"T\"", File.ReadAllText(file));
            string output = File.ReadAllText(Path.ChangeExtension(file, ".out"));
            Assert.All(kinds, k => Assert.Contains(k.tag, output));
        }

        [Fact]
        public void TheModbusTcpServerFormOpensOnAUnitIdOfZeroAndKeepsIt()
        {
            Start();
            // Adding the server yields the bus id used to find the channel again after reopening.
            int bus = _pm.BusMasterModel.AddTcpIpServer().BusID;
            string file = SaveAs(Doc + ".seal");
            File.WriteAllText(file, File.ReadAllText(file).Replace("Uid=\"-1\"", "Uid=\"0\""));   // unit id 0, which Modbus TCP allows
            // Stopping and reopening the file makes the server come from the edited text with a
            // unit id of zero.
            Stop();
            Start(file);
            var server = _pm.BusMasterModel.GetEthChannel(bus);

            // Apply is clicked with nothing changed; a form still visible afterwards is cancelled
            // so the call returns.
            var opened = Answer(() => _pm.WindowManager.ShowBusETHServerForm(_pm, server), f => { Field<Button>(f, "buttonApply").PerformClick(); return f.Visible ? DialogResult.Cancel : (DialogResult?)null; });

            Assert.Single(opened);
            Assert.Equal(0, server.TcpIpServerReference.UID);
        }

        [Fact]
        public void ATriggerLinkedToAPointActionBuildsItsAction()
        {
            Start();
            var channel = _pm.BusMasterModel.GetRs485Channel(0);
            channel.IsEnabled = true;
            string mbus = "BLK.MBUS.CTRL.OUT." + channel.AddHost(null, null).AddTag(null, null).Name;
            GraphNode trg = Place("BLK.TRG.CTRL", 50, 50), av = Place("BLK.ACT.VAR.BIT_SET", 300, 50), vm = Place(mbus, 550, 50);
            Assert.True(trg.GetOutPads()[0].IsLinkableWith(av.GetInPads()[0]));   // the editor lets a trigger drive a point action
            trg.GetOutPads()[0].CreateLinkWith(av.GetInPads()[0]);
            av.GetOutPads()[0].CreateLinkWith(vm.GetInPads()[0]);
            string file = SaveAs(Doc + ".seal");

            Assert.True(_pm.BuildAll());

            Assert.Contains("#cfg.app.ctrl.0.trigger_action.1.0=0x0C012100", File.ReadAllLines(Path.ChangeExtension(file, ".out")));   // bit set, point 33, bit 0
        }

        [Fact]
        public void ANegativeThresholdOfASignedIntegerBlockIsBuilt()
        {
            Start();
            GraphNode pnt = null;
            Answer(() => pnt = Place("BLK.VAR.7", 50, 50), DialogResult.OK);   // the battery voltage warns that it needs the logger
            GraphNode fun = Place("BLK.FUN.PROCESS.THR", 300, 50);
            pnt.GetOutPads()[0].CreateLinkWith(fun.GetInPads()[0]);
            Exception error = null;
            _pm.Graph.ViewerControl.SelectElement(fun.ViewerControl);
            Answer(() => _pm.Graph.ViewerControl.ShowEditForm(), f =>
            {
                try
                {
                    ComboBox types = Field<ComboBox>(f, "comboBoxDataType");
                    // S16 is picked by its label from the combo's own PointDataType items.
                    types.SelectedItem = types.Items.Cast<BraroVan.ProjectModel.Points.PointDataType>().Single(t => t.Label == "S16");
                    Field<NumericUpDown>(f, "numericUpDownThreshold").Value = -5;
                    Field<Button>(f, "buttonApply").PerformClick();
                }
                catch (Exception ex) { error = ex; }
                return f.Visible ? DialogResult.Cancel : (DialogResult?)null;
            });
            Assert.Null(error);
            string file = SaveAs(Doc + ".seal");

            Answer(() => _pm.Build(), DialogResult.OK, DialogResult.OK);

            // As a 16-bit two's complement value, -5 is 65536 - 5 = 65531 = 0xFFFB.
            Assert.Contains("#reg.prm.0.w.0=0xFFFB", File.ReadAllLines(Path.ChangeExtension(file, ".out")));   // -5 as a signed word
        }
    }
}
