/*
 * Runs the program's serial-port jobs end to end against RtuDevice, a separate process that
 * answers Modbus on one end of a socat pseudo-terminal pair while the program opens the other end.
 * Each test builds a DeviceLink (socat, RtuDevice if asked for, and a temporary folder) in a using
 * block. It then runs its body through OnUiThread, which creates MainForm and its ProjectManager
 * on an STA thread and passes them on with a Dialogs helper that answers message boxes and closes
 * other windows on a 100 ms timer. Waits for background work go through pump, which polls a
 * condition while processing window messages, so that timer and the program's progress reports
 * keep running. The helpers connect and sendProject repeat the program's own steps, and tests call
 * them in that order: connect first, then send.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BraroVan;
using BraroVan.Panels;
using BraroVan.ProjectModel;
using BraroVan.RtuModel;
using Xunit;

namespace Embedded.Tests
{
    /// <summary>
    /// The jobs over the serial port (connect, generate and send, firmware update, open project from
    /// the RTU, test monitor, clock push) through the program's RtuModbusComm, against the RTU device
    /// stand-in (stubs/RtuDevice) on a socat pseudo-terminal pair that each test starts and stops.
    /// </summary>
    public class DeviceTests
    {
        [Fact]
        public void ConnectFindsTheDeviceAndReadsItsInfo()
        {
            // With RtuDevice running, SearchConnection is expected to find the link's port among
            // the serial devices, since start names it like a USB adapter, /dev/ttyUSB followed by
            // a number.
            using (DeviceLink link = new DeviceLink(true))
            {
                OnUiThread((form, project, dialogs) =>
                {
                    RtuModbusComm comm = project.RtuModel.Comm;
                    Assert.True(comm.SearchConnection());
                    Assert.Equal(link.Port, comm.Port);
                    comm.OpenConnection(true);

                    Assert.True(comm.IsConnected);
                    Assert.True(comm.Device.IsRtuModelCompatible);
                    // RtuDevice takes its revision from the same rtu.model the program loads (see
                    // DeviceLink.start), so the two agree; the IMEI and MAC below are the fixed
                    // values RtuDevice writes into its defines block.
                    Assert.Equal(project.RtuModel.FW_REVISION, comm.Device.FW_REVISION);
                    Assert.Equal("490154203237518", comm.Device.IMEI_ID);
                    Assert.Equal("02005254A001", comm.Device.MAC_ID);
                    // A freshly started RtuDevice has had nothing written to it, so the
                    // configuration GUID read back is expected to be empty.
                    Assert.Equal(Guid.Empty, comm.Device.CFG_GUID);
                });
            }
        }

        [Fact]
        public void NoDeviceOrWrongPortIsNotAConnection()
        {
            // Only socat runs here: the port exists but nothing answers on its other end, while
            // the "-missing" name is a port that does not exist at all.
            using (DeviceLink link = new DeviceLink(false))
            {
                OnUiThread((form, project, dialogs) =>
                {
                    RtuModbusComm comm = project.RtuModel.Comm;
                    Assert.False(comm.TestConnection(link.Port));
                    Assert.False(comm.TestConnection(link.Port + "-missing"));
                    Assert.False(comm.IsConnected);
                    Assert.False(comm.UpdateConnection());
                });
            }
        }

        [Fact]
        public void GenerateAndSendWritesTheConfiguration()
        {
            using (DeviceLink link = new DeviceLink(true))
            {
                OnUiThread((form, project, dialogs) =>
                {
                    RtuModbusComm comm = connect(project, link);
                    sendProject(form, project, dialogs, link);

                    // The build must have made a GUID, and the device is expected to report that
                    // same GUID after the send.
                    Assert.NotEqual(Guid.Empty, project.LastBuildGUID);
                    Assert.Equal(project.LastBuildGUID, comm.Device.CFG_GUID);
                });
            }
        }

        [Fact]
        public void OpenProjectFromRtuReopensTheSentProject()
        {
            using (DeviceLink link = new DeviceLink(true))
            {
                OnUiThread((form, project, dialogs) =>
                {
                    connect(project, link);
                    sendProject(form, project, dialogs, link);
                    Guid sent = project.LastBuildGUID;
                    // NewProject is checked to change the GUID, so the equality at the end can
                    // only come from the project read back from the RTU.
                    project.NewProject();
                    Assert.NotEqual(sent, project.LastBuildGUID);

                    // Cleared so that the Contains below sees only the messages shown while
                    // opening from the RTU.
                    dialogs.Seen.Clear();
                    project.OpenProjectFromRTU();

                    Assert.Contains(resource("RtuProjectFound"), dialogs.Seen);
                    Assert.Equal(sent, project.LastBuildGUID);
                });
            }
        }

        [Fact]
        public void FirmwareUpdateSendsTheImage()
        {
            using (DeviceLink link = new DeviceLink(true))
            {
                OnUiThread((form, project, dialogs) =>
                {
                    RtuModbusComm comm = connect(project, link);
                    RtuModelManager model = project.RtuModel;
                    string image = Path.Combine(link.Folder, "update.bin");
                    // The image keeps the connected model's machine, code and model but raises the
                    // revision by one; RtuDevice accepts an image whose machine high byte and code
                    // match its own, so reading the higher revision back afterwards shows that the
                    // install ran.
                    writeFirmware(image, model.MACHINE_ID, model.FW_CODE, model.FW_REVISION + 1, 30000, model.FW_MODEL);
                    Assert.True(comm.IsDeviceFirmwareUpdateAllowed());

                    // The message boxes shown during the update are answered Yes.
                    dialogs.Answer = DialogResult.Yes;
                    comm.StartFirmwareUpdate(image);    // returns when the progress window is closed

                    Assert.Equal(model.FW_REVISION + 1, comm.Device.FW_REVISION);
                    Assert.True(comm.Device.IsRtuModelCompatible);
                });
            }
        }

        [Fact]
        public void TestMonitorShowsLiveValuesAndSendsCommands()
        {
            using (DeviceLink link = new DeviceLink(true))
            {
                OnUiThread((form, project, dialogs) =>
                {
                    RtuModbusComm comm = connect(project, link);
                    RtuModelManager model = project.RtuModel;
                    // These labels are never shown; the monitors write into them, and the waits
                    // below read their Text.
                    Label dout1 = new Label(), dout2 = new Label(), counter = new Label(), clock = new Label();
                    RtuModbusRegister timestamp = model.GetRegister("ctx.timestamp");
                    List<ITestMonitor> monitors = new List<ITestMonitor>
                    {
                        new TestOutputsMonitor(model.GetRegister("ctx.test_out"), dout1, dout2),
                        new TestCounterMonitor(model.GetRegister("rec.io.counter.0.1"), counter, 0),
                        new TestRtcMonitor(timestamp, clock),
                    };
                    comm.StartMonitor();
                    try
                    {
                        // RtuDevice starts with both outputs off, so "OFF" is the first state; its
                        // input 0 is on during odd seconds, so counter 0.1 gains one every two
                        // seconds.
                        pump(() => dout1.Text == "OFF" && counter.Text != "" && clock.Text != "", "first values");

                        // Toggles output 1 and leaves output 2 as it is, so DOUT1 must turn ON
                        // while DOUT2 stays OFF.
                        comm.SendCommandAction(model.ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE,
                            RtuActionOutState.TOGGLE, RtuActionOutState.NONE, 0, 0));
                        pump(() => dout1.Text == "ON", "DOUT1 on");
                        Assert.Equal("OFF", dout2.Text);

                        // Waiting for at least two pulses makes sure the reset has a count above
                        // zero to clear.
                        pump(() => int.Parse(counter.Text) >= 2, "pulses counted");
                        comm.SendCommandAction(model.ActionHelper.GetInAction(RtuActionInFunction.RESET_COUNTER, 0, 0));
                        // The wait accepts 1 as well as 0 because input 0 can rise again between
                        // the reset and the next read, e.g. a reset at 2.9 s followed by a rising
                        // edge at 3 s.
                        pump(() => int.Parse(counter.Text) <= 1, "counter reset");
                    }
                    finally
                    {
                        // The wait below checks UpdateConnection, as after a send, so the monitors
                        // are removed only once the background work has ended.
                        comm.AbortBackgroundWork();
                        pump(() => comm.UpdateConnection(), "monitor stopped");
                        monitors.ForEach(m => m.Remove());
                    }
                });
            }
        }

        [Fact]
        public void TestMonitorReportsTheDeviceGone()
        {
            using (DeviceLink link = new DeviceLink(true))
            {
                OnUiThread((form, project, dialogs) =>
                {
                    connect(project, link);
                    // Use runs on the next modal window, here the test monitor opened by the menu
                    // handler below; it clicks Play through reflection, waits for a GSM value,
                    // then stops RtuDevice and socat.
                    dialogs.Use = monitor =>
                    {
                        Label dbm = (Label)typeof(TestMonitorForm).GetField("labelGsmDbmValue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(monitor);
                        typeof(TestMonitorForm).GetMethod("buttonPlay_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(monitor, new object[] { null, EventArgs.Empty });
                        pump(() => dbm.Text != "UNDEF", "first values");
                        // After Stop nothing answers on the line, so the running monitor is
                        // expected to show the connection error message box, whose text Dialogs
                        // records.
                        link.Stop();
                        pump(() => dialogs.Seen.Contains(resource("ErrorRtuConnection")), "monitor error");
                    };
                    // Dialogs closes the monitor window once Use has finished, and only then is
                    // the recorded error checked.
                    typeof(MainForm).GetMethod("rtuTestMonitorToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

                    Assert.Contains(resource("ErrorRtuConnection"), dialogs.Seen);
                });
            }
        }

        [Fact]
        public void ClockPushSetsTheRtuClock()
        {
            using (DeviceLink link = new DeviceLink(true))
            {
                OnUiThread((form, project, dialogs) =>
                {
                    RtuModbusComm comm = connect(project, link);
                    DateTime set = new DateTime(2030, 1, 2, 3, 4, 5);
                    // RtuDevice keeps counting from the time it is given, so the value read back
                    // may lie up to 5 seconds later, e.g. 03:04:05 to 03:04:10.
                    Assert.True(comm.SendDateTime(set));

                    RtuModbusRegister timestamp = project.RtuModel.GetRegister("ctx.timestamp");
                    Assert.True(comm.SendReadRegister(timestamp));
                    Assert.InRange(rtuTime(timestamp), set, set.AddSeconds(5));
                });
            }
        }

        #region the program's steps
        /// <summary>RTU > Connect on the given port, as ConnectionForm does it.</summary>
        private static RtuModbusComm connect(ProjectManager project, DeviceLink link)
        {
            RtuModbusComm comm = project.RtuModel.Comm;
            // TestConnection on the link's own port, instead of a search, keeps each test on its
            // own pseudo-terminal.
            Assert.True(comm.TestConnection(link.Port));
            comm.OpenConnection(true);
            return comm;
        }

        /// <summary>Build > Generate and Send of the project, saved in the link's folder.</summary>
        private static void sendProject(MainForm form, ProjectManager project, Dialogs dialogs, DeviceLink link)
        {
            // The project is saved to a file in the link's folder, so the link's Dispose removes
            // it with the rest.
            string file = Path.Combine(link.Folder, "device.seal");
            using (FileStream fs = File.Create(file))
            {
                project.SaveXML(fs, file);
            }
            dialogs.Answer = DialogResult.No;   // no log erase
            form.BuildAndSendRTU();
            // the upload runs in the background; the connection is free again when it is over
            pump(() => project.RtuModel.Comm.UpdateConnection(), "configuration sent");
        }

        private static DateTime rtuTime(RtuModbusRegister timestamp)
        {
            // The timestamp register holds seconds counted from the program's DatetimeOrg.
            return RtuModelManager.DatetimeOrg.AddSeconds(timestamp.GetRegDouble(0));
        }

        /// <summary>A 512 KiB image; the info words at 520176 are what StartFirmwareUpdate reads.</summary>
        private static void writeFirmware(string path, int machine, int code, int revision, int build, int model)
        {
            // 0xFF fills the whole 512 KiB; the first 8192 bytes then get a pattern cut to a byte,
            // e.g. byte 40 is 280 & 0xFF = 24.
            byte[] image = Enumerable.Repeat((byte)0xFF, 512 * 1024).ToArray();
            for (int i = 0; i < 8192; i++)
                image[i] = (byte)(i * 7);
            // Options, model, machine, code, revision, build is the order in which RtuDevice's
            // firmwareEnd reads the six words, each low byte first; e.g. a revision of 0x0103 puts
            // 0x03 at 520184 and 0x01 at 520185.
            int[] info = { 1, model, machine, code, revision, build };
            for (int i = 0; i < info.Length; i++)
            {
                image[520176 + 2 * i] = (byte)info[i];
                image[520177 + 2 * i] = (byte)(info[i] >> 8);
            }
            File.WriteAllBytes(path, image);
        }

        private static string resource(string name)
        {
            // The generated Resources class is internal, so it is looked up by name, and its
            // static properties are read with both public and non-public binding flags.
            Type res = typeof(MainForm).Assembly.GetType("BraroVan.Properties.Resources", true);
            return (string)res.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }
        #endregion

        #region running the program
        /// <summary>
        /// Runs body on a thread of its own with the main window's project, as the program makes it
        /// (MainForm, WindowManager, ProjectManager), pumping its messages while it waits.
        /// </summary>
        private static void OnUiThread(Action<MainForm, ProjectManager, Dialogs> body)
        {
            Exception error = null;
            // Failures of the body are caught here and carried back to the test's own thread,
            // because an exception left unhandled on this thread would not fail the test.
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Mono's WindowsFormsSynchronizationContext posts the reports of background work
                    // (BackgroundWorker) to one control of the process, made on the first window
                    // thread; for this test they come to this thread, as to the program's.
                    FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
                    using (Control marshal = new Control())
                    {
                        // CreateControl gives the control its window handle, which it needs before
                        // calls can be posted through it.
                        marshal.CreateControl();
                        // The previous value is kept and put back in finally, so whatever control
                        // was there before is in place again once this one is disposed.
                        object previous = invokeControl != null ? invokeControl.GetValue(null) : null;
                        if (invokeControl != null)
                            invokeControl.SetValue(null, marshal);
                        try
                        {
                            programModels();
                            using (MainForm form = new MainForm(null))
                            using (Dialogs dialogs = new Dialogs(form))
                            {
                                // The window's own ProjectManager is read from its private field,
                                // so the test works on the same project the menus use.
                                ProjectManager project = (ProjectManager)typeof(MainForm).GetField("_projectMngr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                                body(form, project, dialogs);
                                // Closes the program's connection while socat is still running,
                                // before the test's DeviceLink is disposed.
                                project.RtuModel.Comm.CloseConnection();
                            }
                        }
                        finally
                        {
                            if (invokeControl != null)
                                invokeControl.SetValue(null, previous);
                        }
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            // Windows Forms windows and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The join is bounded at 3 minutes, and the rethrow through ExceptionDispatchInfo
            // keeps the stack trace of the body's failure.
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "test thread still running");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        private static string programModels()
        {
            // EnsureFiles is the program's own start-up step; the models folder returned here is
            // also what RtuDevice is given, so both sides use the same rtu.model.
            ProgramStart.EnsureFiles();
            return Path.Combine(Application.StartupPath, "models");
        }

        private static void pump(Func<bool> done, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out waiting for: " + what);
                // DoEvents lets the Dialogs timer tick and lets the background reports posted to
                // this thread run while the test waits; the 30 s limit turns a hang into a failure
                // that names what was awaited.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One more DoEvents handles any messages queued just as the condition became true,
            // before the caller goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the program's message boxes (keeping their texts) and closes the other dialogs it
        /// opens (output panel, progress windows, which refuse while their work runs), as a user
        /// would.
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
            private readonly Form _main;
            public readonly List<string> Seen = new List<string>();
            public DialogResult Answer = DialogResult.OK;
            /// <summary>Run on the next other dialog (after the tick) before it is closed.</summary>
            public Action<Form> Use;
            private Form _used;

            public Dialogs(Form main)
            {
                _main = main;
                _timer.Interval = 100;
                _timer.Tick += delegate { tick(); };
                _timer.Start();
            }

            private void tick()
            {
                // The list is copied first, because closing a form changes OpenForms during the
                // loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == _main || !f.Visible)
                        continue;
                    if (f.InvokeRequired)   // only this test's windows, and the boxes its background work shows (Debug build), answered on their thread
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                            f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.OK));
                        continue;
                    }
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        // msgbox_text is the private field of Mono's MessageBoxForm that holds the
                        // message; without it the title is recorded instead, and setting
                        // DialogResult closes the modal box with the chosen answer.
                        Seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        f.DialogResult = Answer;
                    }
                    else if (Use != null && _used == null && f.Modal)
                    {
                        // _used is set before BeginInvoke, so later ticks neither take another
                        // window nor close this one while Use runs; it is never reset, so Use runs
                        // at most once, after tick returns and inside the dialog's own message
                        // loop.
                        _used = f;
                        f.BeginInvoke((Action)(() => { try { Use(f); } finally { f.Close(); } }));
                    }
                    else if (f != _used)
                    {
                        // A window that refuses to close is tried again at the next tick, every
                        // 100 ms.
                        f.Close();
                    }
                }
            }

            public void Dispose()
            {
                _timer.Dispose();
                // Only windows of this thread are disposed, and the list is copied first for the
                // same reason as in tick.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != _main && !f.InvokeRequired).ToList())
                    f.Dispose();
            }
        }

        /// <summary>
        /// A socat pseudo-terminal pair: the program's end linked as /dev/ttyUSB9n (SerialPort lists
        /// it; making the link needs write access to /dev), the RTU device stand-in on the other end,
        /// with the model the program loads.
        /// </summary>
        private sealed class DeviceLink : IDisposable
        {
            public string Port;
            public string Folder;
            private string _deviceEnd;
            private Process _socat;
            private Process _device;

            public DeviceLink(bool withDevice)
            {
                try
                {
                    start(withDevice);
                }
                catch
                {
                    // A failed start may already have launched socat or RtuDevice and made the
                    // folder, so Dispose kills and removes them before the exception goes on.
                    Dispose();
                    throw;
                }
            }

            private void start(bool withDevice)
            {
                // Names are tried from 90 upwards and the first free one is taken, e.g. with 90
                // and 91 present the port is /dev/ttyUSB92.
                int n = 90;
                while (File.Exists("/dev/ttyUSB" + n))
                    n++;
                Port = "/dev/ttyUSB" + n;
                Folder = Path.Combine(Path.GetTempPath(), "device-link-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Folder);
                _deviceEnd = Path.Combine(Folder, "rtu");
                // raw and echo=0 on both ends let Modbus bytes pass unchanged and not come back to
                // the sender.
                _socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + _deviceEnd) { UseShellExecute = false });
                Stopwatch watch = Stopwatch.StartNew();
                // Waits up to 5 s for socat to create both links; only the program's end is
                // asserted.
                while (!(File.Exists(Port) && File.Exists(_deviceEnd)) && watch.ElapsedMilliseconds < 5000)
                    Thread.Sleep(50);
                Assert.True(File.Exists(Port), "socat made no " + Port);
                if (withDevice)
                {
                    ProcessStartInfo info = new ProcessStartInfo("mono",
                        "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RtuDevice.exe") + "\" " + _deviceEnd +
                        " --model \"" + Path.Combine(programModels(), "rtu.model") + "\"")
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                    };
                    _device = Process.Start(info);
                    // ReadLine blocks until RtuDevice prints its first line, which it does only
                    // after opening its end of the line, so the program never talks to a port that
                    // nobody serves yet.
                    string first = _device.StandardOutput.ReadLine();  // "RTU device stand-in: ..." once it serves
                    Assert.True(first != null && first.StartsWith("RTU device stand-in"), "RtuDevice did not start: " + first);
                    Process device = _device;
                    // The rest of RtuDevice's output is drained on a background thread, so its log
                    // lines cannot fill the redirected pipe and block it; the local copy keeps the
                    // thread from reading the field.
                    new Thread(() => device.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
                }
            }

            public void Dispose()
            {
                Stop();
                foreach (string link in new[] { Port, _deviceEnd })
                {
                    // Any links still present after the processes are stopped are deleted here.
                    if (link != null && File.Exists(link))
                        File.Delete(link);
                }
                if (Folder != null)
                    Directory.Delete(Folder, true);
            }

            /// <summary>Ends the device stand-in and its end of the line, as stopping run.sh does.</summary>
            public void Stop()
            {
                // RtuDevice is killed before socat; the HasExited check means a second call, from
                // Dispose after a test's own Stop, does nothing more.
                foreach (Process p in new[] { _device, _socat })
                {
                    if (p != null && !p.HasExited)
                    {
                        p.Kill();
                        p.WaitForExit(5000);
                    }
                }
            }
        }
        #endregion
    }
}
