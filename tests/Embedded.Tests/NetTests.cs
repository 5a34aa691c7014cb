/*
 * Drives the program's own menu handlers against local servers: an anonymous pyftpdlib FTP server
 * started as a child process on a free loopback port, and a TCP listener acting as HTTP proxy for
 * the update check. Each test runs its UI work through Sta on a new STA thread, where NewMainForm
 * builds the window, PointCloudAt aims the project's CLOUD settings at the FTP server and Invoke
 * calls a click handler by name. While a handler shows modal windows, a Dialogs timer records and
 * answers them. Results are then checked on the test thread from the server folder, the written
 * files and the recorded messages; Dispose deletes what the runs left.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BraroVan;
using Xunit;

namespace Embedded.Tests
{
    /// <summary>
    /// Cloud FTP folders and upload, phonebook upload, update check. The FTP server
    /// is Debian's pyftpdlib on 127.0.0.1, the update host is answered by a small HTTP proxy in the
    /// test; the program's menu handlers run on an STA thread while <see cref="Dialogs"/> answers the
    /// dialogs they open.
    /// </summary>
    public class NetTests : IDisposable
    {
        /// <summary>
        /// Covers public and private, instance and static members, so handlers, fields and
        /// properties are found whatever their access.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own temporary root.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "nettest_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Paths outside the temporary root that a test produced, deleted in Dispose.
        /// </summary>
        readonly List<string> made = new List<string>();

        /// <summary>Removes the temporary folders, and the build archives and backups the saves leave in the workspace.</summary>
        public void Dispose()
        {
            // The workspace path is built with backslashes and turned into forward slashes so it
            // resolves where '/' is the separator.
            string backups = (ProjectManager.GetSealDocuments() + "Workspace\\Default\\Backups").Replace('\\', '/');
            // Only backups named nettest_*, the name the saves in these tests use.
            if (Directory.Exists(backups)) made.AddRange(Directory.GetFiles(backups, "nettest_*.bak"));
            // Each entry is deleted as a file, otherwise recursively as a folder; entries already
            // gone are skipped.
            foreach (string p in made) { if (File.Exists(p)) File.Delete(p); else if (Directory.Exists(p)) Directory.Delete(p, true); }
            if (Directory.Exists(temp)) Directory.Delete(temp, true);
        }

        [Fact]
        public void CreateCloudFtpFoldersMakesBothFolders()
        {
            // true starts the server writable, so the client may create folders.
            using (var ftp = new FtpServer(TempDir(), true))
            {
                Sta(() =>
                {
                    using (var d = new Dialogs())
                    {
                        MainForm form = NewMainForm();
                        PointCloudAt(form, ftp.Port, "up", "down");
                        // The handler creates both folders on the server; they are checked
                        // afterwards as folders under the FTP root.
                        Invoke(form, "createFTPFoldersToolStripMenuItem_Click");
                        form.Dispose();
                    }
                });
                Assert.True(Directory.Exists(Path.Combine(ftp.Root, "up")));
                Assert.True(Directory.Exists(Path.Combine(ftp.Root, "down")));
            }
        }

        [Fact]
        public void GenerateAndCloudFtpUploadSendsTheBuiltFiles()
        {
            string work = TempDir();
            using (var ftp = new FtpServer(TempDir(), true))
            {
                string archive = null;
                Sta(() =>
                {
                    // The build on a new project asks where to save it; SaveAs answers with a path
                    // in the work folder.
                    using (var d = new Dialogs { SaveAs = Path.Combine(work, "nettest.seal") })
                    {
                        MainForm form = NewMainForm();
                        PointCloudAt(form, ftp.Port, "up", "down");
                        Invoke(form, "buildAndFTPRepositoryUpdateToolStripMenuItem_Click");
                        // Read before the form is disposed, while its project still exists.
                        archive = ((string)Call(Project(form), "GetBuildArchivePath")).Replace('\\', '/');
                        form.Dispose();
                    }
                });
                // The build archive lies in the workspace, outside the temporary root, so Dispose
                // has to delete it.
                made.Add(archive);
                string[] sent = Directory.GetFiles(Path.Combine(ftp.Root, "down"));
                Assert.NotEmpty(sent);
                foreach (string f in sent)
                {
                    // Each file in the download folder must be byte-equal to the file of the same
                    // name in the build archive.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(archive, Path.GetFileName(f))), File.ReadAllBytes(f));
                }
            }
        }

        [Fact]
        public void PhonebookCsvConvertsToDataBinAndUploads()
        {
            string work = TempDir();
            string csv = Path.Combine(work, "book.csv");
            // Three rows: a number with ";3", an empty row and a second number; the completion
            // message below counts 2.
            File.WriteAllText(csv, "+391234567890;3\n\n+44123456789012\n");
            using (var ftp = new FtpServer(TempDir(), true))
            {
                List<string> shown = ConvertPhonebookAndUpload(csv, ftp);
                byte[] bin = File.ReadAllBytes(Path.Combine(work, "data.bin"));
                // 1000 slots of 24 bytes plus 4 bytes: 24004 bytes, however few numbers were
                // given.
                Assert.Equal(1000 * 24 + 4, bin.Length);
                // The fifth byte, 13, equals the length of "+391234567890", whose first characters
                // follow it.
                Assert.Equal(new byte[] { 3, 0, 0, 0, 13, (byte)'+', (byte)'3' }, bin.Take(7).ToArray());
                // Bytes 24 to 47 must all be zero.
                Assert.Equal(new byte[24], bin.Skip(24).Take(24).ToArray());
                // The uploaded copy must be byte-identical to the file written locally.
                Assert.Equal(bin, File.ReadAllBytes(Path.Combine(ftp.Root, "down", "data.bin")));
                // Message boxes are recorded as caption|text; here the caption is the CSV's name
                // and the text the completion message, a newline and the output path joined with a
                // backslash.
                Assert.Contains("book.csv|" + string.Format(Resource("PhonebookCreationCompleted"), 2) + "\n" + work + "\\data.bin", shown);
            }
        }

        [Fact]
        public void RefusingFtpServerGivesTheProgramsMessage()
        {
            string work = TempDir();
            string csv = Path.Combine(work, "book.csv");
            File.WriteAllText(csv, "+391234567890\n");
            // false starts the server read-only, so the upload is refused.
            using (var ftp = new FtpServer(TempDir(), false))
            {
                List<string> shown = ConvertPhonebookAndUpload(csv, ftp);
                Assert.False(File.Exists(Path.Combine(ftp.Root, "down", "data.bin")));
                // The refusal is shown with data.bin as caption and first text line, and the text
                // carries the server's 550 reply.
                Assert.Contains(shown, m => m.StartsWith("data.bin|data.bin\n") && m.Contains("550"));
            }
        }

        [Fact]
        public void PhonebookConverterNamesTheMalformedRow()
        {
            string work = TempDir();
            string csv = Path.Combine(work, "book.csv");
            // The second row holds letters, so it cannot be a number.
            File.WriteAllText(csv, "+391234567890\n12AB-34\n");
            List<string> shown = null;
            Sta(() =>
            {
                // Use runs on the converter window: it calls its select and export button
                // handlers, and Open answers the file dialog select opens.
                using (var d = new Dialogs { Open = csv, Use = f => { Call(f, "buttonSelect_Click", null, EventArgs.Empty); Call(f, "buttonExport_Click", null, EventArgs.Empty); } })
                {
                    MainForm form = NewMainForm();
                    Invoke(form, "convertPhonebookToolStripMenuItem_Click");
                    shown = d.Shown;
                    form.Dispose();
                }
            });
            // The expected entry has an empty caption and names row 2, its text and the Number
            // column.
            Assert.Contains("|" + string.Format(Resource("SDPhoneBookConverterInvalidRow"), 2, "12AB-34", "Number"), shown);
            // Nothing is written when a row is rejected.
            Assert.False(File.Exists(Path.Combine(work, "data.bin")));
        }

        [Fact]
        public void PhonebookConverterKeepsTheThousandNumbersItWrites()
        {
            string work = TempDir();
            string csv = Path.Combine(work, "book.csv");
            // 1001 rows, one more than the 1000 the completion message reports.
            File.WriteAllText(csv, string.Concat(Enumerable.Repeat("+391234567890\n", 1001)));
            List<string> shown = null;
            Sta(() =>
            {
                using (var d = new Dialogs { Open = csv, Use = f => { Call(f, "buttonSelect_Click", null, EventArgs.Empty); Call(f, "buttonAdd_Click", null, EventArgs.Empty); Call(f, "buttonExport_Click", null, EventArgs.Empty); } })
                {
                    MainForm form = NewMainForm();
                    Invoke(form, "convertPhonebookToolStripMenuItem_Click");
                    shown = d.Shown;
                    form.Dispose();
                }
            });
            Assert.Contains("book.csv|" + string.Format(Resource("PhonebookCreationCompleted"), 1000) + "\n" + work + "\\data.bin", shown);
        }

        [Fact]
        public void UpdateCheckReportsNewerVersionAndUpToDate()
        {
            string work = TempDir();
            // The default proxy is process-wide, so it is restored in finally.
            IWebProxy saved = WebRequest.DefaultWebProxy;
            using (var server = new UpdateServer())
            {
                // Requests without a proxy of their own go to the local server, whose request line
                // then holds the absolute URI.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port + "/");
                try
                {
                    var shown = new List<string>();
                    Sta(() =>
                    {
                        // Answer Cancel declines any box offering a choice, so the update found is
                        // not taken.
                        using (var d = new Dialogs { SaveAs = Path.Combine(work, "nettest.seal"), Answer = DialogResult.Cancel })
                        {
                            MainForm form = NewMainForm();
                            // Waits for the check the window starts itself before the menu is
                            // used.
                            BackgroundWorker(form);
                            // The version is set before each click: v1000 gives the not-found
                            // message, v1001 the update-ready one.
                            server.Version = "v1000";
                            Invoke(form, "checkUpdatesToolStripMenuItem1_Click");
                            BackgroundWorker(form);
                            server.Version = "v1001";
                            Invoke(form, "checkUpdatesToolStripMenuItem1_Click");
                            BackgroundWorker(form);
                            shown.AddRange(d.Shown);
                            form.Dispose();
                        }
                    });
                    Assert.Contains("GET http://updates.example/Software/SEAL/seal_legacy_ver.xml HTTP/1.1", server.Requests);
                    Assert.Contains(shown, m => m.EndsWith("|" + Resource("ApplciationUpdateNotFound")));
                    Assert.Contains(shown, m => m.EndsWith("|" + Resource("ApplicationUpdateReadyWarning")));
                    // NewVersion is a static property of Updater, read by name; the v1001 answer
                    // reads back as 1.0.0.1.
                    Assert.Equal("1.0.0.1", typeof(MainForm).Assembly.GetType("BraroVan.Updater").GetProperty("NewVersion").GetValue(null));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = saved;
                }
            }
        }

        // ---- the program, as Program.Main starts it with a new graph project ----

        /// <summary>RTU > Convert Phonebook CSV and Cloud FTP Upload on csv, with CLOUD pointed at ftp; the messages shown.</summary>
        static List<string> ConvertPhonebookAndUpload(string csv, FtpServer ftp)
        {
            // Shared by the upload test and the refused-server test; only the FTP server differs.
            List<string> shown = null;
            Sta(() =>
            {
                using (var d = new Dialogs { Open = csv })
                {
                    MainForm form = NewMainForm();
                    PointCloudAt(form, ftp.Port, "up", "down");
                    Invoke(form, "phonebookFtpToolStripMenuItem_Click");
                    shown = d.Shown;
                    form.Dispose();
                }
            });
            return shown;
        }

        static MainForm NewMainForm()
        {
            ProgramStart.EnsureFiles();
            ProgramStart.ResetStatics();
            // Invokes the static DefaultDevice of SectionsConfig with no arguments.
            typeof(MainForm).Assembly.GetType("BraroVan.Easy.SectionsConfig").GetMethod("DefaultDevice", Any).Invoke(null, null);
            // An empty argument array, as if started without a command line.
            MainForm form = new MainForm(new string[0], false, false);
            // Lets the update check the new window starts finish before the test uses it.
            BackgroundWorker(form);
            return form;
        }

        /// <summary>
        /// The window's project lives in a private field; its type is not needed, members are
        /// reached by name.
        /// </summary>
        static object Project(MainForm form) { return typeof(MainForm).GetField("_projectMngr", Any).GetValue(form); }

        /// <summary>The CLOUD settings as the Cloud form sets them: Ethernet on, FTP client on both ways.</summary>
        static void PointCloudAt(MainForm form, int port, string up, string down)
        {
            object admin = Prop(Project(form), "AdminModel");
            Set(Prop(admin, "Eth"), "IsEnabled", true);
            object cloud = Prop(admin, "Cloud");
            Set(cloud, "IsFTPClientEnabled", true);
            Set(cloud, "IsFTPClientUploadEnabled", true);
            Set(cloud, "IsFTPClientDownloadEnabled", true);
            Set(cloud, "FTPClientRemoteServerAddress", "127.0.0.1");
            Set(cloud, "FTPClientRemoteServerPort", (decimal)port);
            Set(cloud, "FTPUploadPath", up);
            Set(cloud, "FTPDownloadPath", down);
            // Calls UpdateMenuState after the settings change, as the Cloud form would.
            Call(form, "UpdateMenuState");
        }

        /// <summary>Lets the update check the window started run to its end.</summary>
        static void BackgroundWorker(MainForm form)
        {
            var worker = (System.ComponentModel.BackgroundWorker)typeof(MainForm).GetField("UpdaterWorker", Any).GetValue(form);
            DateTime end = DateTime.Now.AddSeconds(30);
            // Pumps messages while waiting, so the worker's completion reports can run on this
            // thread; it gives up after 30 seconds.
            do { Application.DoEvents(); Thread.Sleep(20); } while (worker.IsBusy && DateTime.Now < end);
            // Ten more pumps, about 200 ms, for reports posted just as the worker ended.
            for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(20); }
        }

        static void Invoke(MainForm form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        static object Call(object o, string name, params object[] args)
        {
            // Takes the first method with that name and argument count; overloads with the same
            // count are not told apart.
            return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        static object Prop(object o, string name) { return o.GetType().GetProperty(name, Any).GetValue(o); }

        static void Set(object o, string name, object value)
        {
            FieldInfo f = o.GetType().GetField(name, Any);
            // A field of that name wins; otherwise the property is set.
            if (f != null) f.SetValue(o, value); else o.GetType().GetProperty(name, Any).SetValue(o, value);
        }

        static string Resource(string name)
        {
            // Texts come from the program's resources in the thread's UI culture, the same lookup
            // the program makes.
            return new System.Resources.ResourceManager("BraroVan.Properties.Resources", typeof(MainForm).Assembly).GetString(name);
        }

        /// <summary>
        /// A new uniquely named folder under the temporary root on each call.
        /// </summary>
        string TempDir() { return Directory.CreateDirectory(Path.Combine(temp, Guid.NewGuid().ToString("N"))).FullName; }

        /// <summary>
        /// Runs action on a window thread of its own. Mono posts the reports of background work
        /// (the update check's BackgroundWorker) to one control of the process: it is pointed at a
        /// control of this thread for the run.
        /// </summary>
        static void Sta(Action action)
        {
            Exception error = null;
            var t = new Thread(() =>
            {
                // A private static field of WindowsFormsSynchronizationContext holds the control
                // reports go to; it is pointed at a control of this thread and restored in
                // finally.
                FieldInfo invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
                object previous = invoke.GetValue(null);
                using (var marshal = new Control())
                {
                    // CreateControl gives the control a handle, so calls posted to it can run.
                    marshal.CreateControl();
                    invoke.SetValue(null, marshal);
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { invoke.SetValue(null, previous); }
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // A thread still running after three minutes fails the test instead of blocking it.
            Assert.True(t.Join(TimeSpan.FromMinutes(3)), "UI thread still running");
            // An exception from the UI thread is rethrown here, so the test fails with it as inner
            // exception.
            if (error != null) throw new Exception("on the UI thread", error);
        }

        static int FreePort()
        {
            // Port 0 lets the system choose a free port; the listener is stopped so the server can
            // bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Answers the modal dialogs of the UI thread: records each message box as
        /// "caption|text" and presses Yes/OK (or <see cref="Answer"/> where the box offers a
        /// choice); types <see cref="Open"/> / <see cref="SaveAs"/> into the file dialogs; closes
        /// any other modal window (e.g. the build output) after noting its title.
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            public readonly List<string> Shown = new List<string>();
            public string Open, SaveAs;
            /// <summary>Run on any other modal window (after the tick) before it is closed.</summary>
            public Action<Form> Use;
            /// <summary>
            /// Used for boxes offering a choice; OK-only boxes always get OK.
            /// </summary>
            public DialogResult Answer = DialogResult.Yes;
            /// <summary>
            /// A WinForms timer ticks on the message loop of the thread that starts it, so the
            /// dialogs are touched from their own thread.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            /// <summary>
            /// Windows already being handled, so later ticks leave them alone until their posted
            /// work runs.
            /// </summary>
            readonly HashSet<Form> typed = new HashSet<Form>();

            public Dialogs()
            {
                timer.Tick += (s, e) =>
                {
                    // Only forms of this thread; InvokeRequired is true for forms of other
                    // threads.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                    {
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                        {
                            Shown.Add(f.Text + "|" + f.GetType().GetField("msgbox_text", Any).GetValue(f));
                            var buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", Any).GetValue(f);
                            // OK-only gives OK; OKCancel with Answer Yes gives OK; otherwise
                            // Answer: a YesNo box with Answer Cancel gets Cancel.
                            f.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK
                                : Answer == DialogResult.Yes && buttons == MessageBoxButtons.OKCancel ? DialogResult.OK : Answer;
                        }
                        else if (f.GetType().Name == "DialogForm" && f.Visible)
                        {
                            // Add fails while the dialog is still marked, so its path is typed
                            // once.
                            if (!typed.Add(f)) continue;
                            var dialog = f.GetType().GetField("owner", Any).GetValue(f) as FileDialog;
                            string path = dialog is SaveFileDialog ? SaveAs : Open;
                            // No path configured: the dialog is cancelled.
                            if (path == null) { f.DialogResult = DialogResult.Cancel; continue; }
                            ((Control)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                            var open = (Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog);
                            // after this tick, so what the click opens (a warning of the dialog) is answered too
                            f.BeginInvoke((Action)(() => { typed.Remove(f); open.PerformClick(); }));
                        }
                        else if (f.Modal && f.Visible)
                        {
                            // Use is posted once per window, so it runs after this tick with the
                            // window open, and the window is closed after it.
                            if (Use != null) { if (typed.Add(f)) f.BeginInvoke((Action)(() => { Use(f); f.Close(); })); continue; }
                            Shown.Add(f.Text);
                            f.Close();
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Debian's pyftpdlib serving a temporary folder on 127.0.0.1, anonymous, writable or read-only.</summary>
        sealed class FtpServer : IDisposable
        {
            public readonly string Root;
            public readonly int Port = FreePort();
            readonly Process process;

            public FtpServer(string root, bool writable)
            {
                Root = root;
                // python3 -m pyftpdlib, ending also when this process goes (its stdin closes)
                process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-c \"import sys, os, threading; from pyftpdlib.__main__ import main; "
                    + "threading.Thread(target=lambda: (sys.stdin.read(), os._exit(0)), daemon=True).start(); main()\" "
                    + "-i 127.0.0.1 -p " + Port + (writable ? " -w" : "") + " -d " + Root)
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true, RedirectStandardOutput = true });
                process.BeginErrorReadLine();
                process.BeginOutputReadLine();
                // Tries to connect every 100 ms; after 20 seconds, or once the process has exited,
                // the SocketException is rethrown.
                for (DateTime end = DateTime.Now.AddSeconds(20); ; Thread.Sleep(100))
                {
                    try { using (new TcpClient("127.0.0.1", Port)) return; }
                    catch (SocketException) { if (DateTime.Now > end || process.HasExited) throw; }
                }
            }

            /// <summary>
            /// Kill throws InvalidOperationException when the process has already exited; that is
            /// ignored.
            /// </summary>
            public void Dispose() { try { process.Kill(); process.WaitForExit(); } catch (InvalidOperationException) { } }
        }

        /// <summary>
        /// The update host for the run: an HTTP proxy on 127.0.0.1 (so it gets the absolute URI the
        /// program asks for) answering with the version XML Updater reads.
        /// </summary>
        sealed class UpdateServer : IDisposable
        {
            /// <summary>
            /// Volatile because the test thread writes it and the listener thread reads it.
            /// </summary>
            public volatile string Version = "v1000";
            /// <summary>
            /// Added to under a lock by the listener thread and read by the test once the requests
            /// are done.
            /// </summary>
            public readonly List<string> Requests = new List<string>();
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            public UpdateServer()
            {
                listener.Start();
                // A background thread, so it never keeps the process alive.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            using (TcpClient c = listener.AcceptTcpClient())
                            using (NetworkStream s = c.GetStream())
                            {
                                var reader = new StreamReader(s, Encoding.ASCII);
                                string line = reader.ReadLine();
                                lock (Requests) Requests.Add(line);
                                // Header lines are skipped up to the empty line ending them.
                                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                                byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><seal><version>" + Version
                                    + "</version><url>http://updates.example/Software/SEAL/seal.zip</url></seal>");
                                // Connection: close with the exact body length, so the client
                                // reads one answer and each connection carries one request.
                                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nContent-Length: "
                                    + body.Length + "\r\nConnection: close\r\n\r\n");
                                s.Write(head, 0, head.Length);
                                s.Write(body, 0, body.Length);
                            }
                        }
                    }
                    catch (SocketException) { }
                    catch (ObjectDisposedException) { }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() { listener.Stop(); }
        }
    }
}
