/*
 * Drives Modbus traffic with one device over a serial port through an IxvaBexMasterPort. It probes
 * ports for the device and reads its identity, sends exec commands, register reads and writes, and
 * runs long jobs (setup upload, option define, live monitoring, batch reads, firmware upload) on
 * one shared BackgroundWorker. The port is opened per operation and closed afterwards, and
 * openTransaction() reopens the port name remembered by a successful probe. Each Start method
 * hooks its three worker handlers and starts only when connected and idle; the matching Completed
 * handler unhooks them and closes the port. While the monitor runs, the public command and write
 * calls only queue work and release a semaphore that the monitor loop waits on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Seal.Model;
using IxvaBex;
using Seal.Rtu;
using Seal.Logger;
using Seal.Filter;
using Seal.Helpers;
using Seal.Properties;

namespace Seal.Workspace
{
	/// <summary>
	/// Signature of the handlers raised by BatchCompleteEvent when a batch read started by
	/// StartBatchRead ends. The event is raised on success, on error and on cancel alike.
	/// </summary>
	public delegate void TargetModbusCommBatchCompleteEventHandler(object sender, EventArgs e);

	/// <summary>
	/// modbus communication with the target device
	/// </summary>
	public class TargetModbusComm
	{
		/// <summary>
		/// Owning manager. It resolves exec command names to register codes, supplies the setup
		/// requests and refills the monitor read queue. Remove sets it to null, and those calls can
		/// no longer be made after that.
		/// </summary>
		public WorkspaceManager _mngr;

        /// <summary>
        /// Serial Modbus master shared by every operation, including the worker thread while a job
        /// runs. While the monitor runs, foreground sends are queued or refused instead of using it
        /// directly.
        /// </summary>
        public IxvaBexMasterPort _localModbusPort;
        /// <summary>
        /// Modbus unit address put in every read and write request; it stays 1 here.
        /// </summary>
        private byte _localDeviceAdu = 0x01;

        /// <summary>
        /// Single worker reused by all background jobs. Each Start method attaches its handlers,
        /// and the matching Completed handler detaches them. The IsBusy checks keep a second job
        /// from starting while one is still hooked.
        /// </summary>
        private BackgroundWorker _bw;
        /// <summary>
        /// Set only by updateConnection(true), that is by OpenConnection(true). Probing a port
        /// never sets it.
        /// </summary>
        private bool _isDeviceConnect = false;
        /// <summary>
        /// True when the probed device reports that its model option still has to be selected.
        /// StartDefineSet requires it. Define reset sets it back to true, and so does a firmware
        /// update that ends with no project visible.
        /// </summary>
        private bool _isOptionUndef = false;
        /// <summary>
        /// Tells the public send methods to queue work for the monitor loop instead of opening the
        /// port themselves. Set by StartMonitor and cleared where cancellation is requested.
        /// </summary>
        private bool _isMonitorRunning = false;        
        /// <summary>
        /// Port name that last answered the identity read in testConnectionOnPort;
        /// openTransaction() reopens this name. updateConnection(false) clears it.
        /// </summary>
        private string _lastPort = null;
        /// <summary>
        /// Identity and state of the device, filled in by testConnectionOnPort.
        /// </summary>
        private TargetCommDevice _device;
        /// <summary>
        /// Handler added by StartBatchRead. It is kept so background_BatchReadCompleted can
        /// unsubscribe exactly that handler after raising the event once.
        /// </summary>
        private TargetModbusCommBatchCompleteEventHandler _batchHandler;

        /// <summary>
        /// Action codes for queued CTX.EXE.ACTION commands, in the same order as those entries in
        /// _commands. Both queues are changed under the _commands lock.
        /// </summary>
        private Queue<UInt32> _actions;
        /// <summary>
        /// Exec command names waiting for the monitor loop, which sends them before any queued
        /// write or read.
        /// </summary>
        private Queue<string> _commands;
        /// <summary>
        /// Read queue shared by two jobs. The monitor loop has the manager refill it on every pass,
        /// and StartBatchRead fills it for a batch job.
        /// </summary>
        private Queue<RtuModbusRequest> _read_requests;
        private Queue<RtuModbusRequest> _write_requests;
        /// <summary>
        /// Time stored by SendDateTime. The monitor loop reads it again only when it reaches the
        /// queued SET.RTC or SET.UTC command, so a newer call replaces the time of a command still
        /// waiting in the queue.
        /// </summary>
        private DateTime _syncRtc;
        /// <summary>
        /// Holding register that receives exec command codes. Commands with arguments continue into
        /// the following registers in the same write.
        /// </summary>
        public const int REQ_EXE_ADDR = 9000;
        private const int CMD_EXE_RESET_CONFIG = 9000;
        private const int CMD_EXE_FW_START = 0xFB00;
        private const int CMD_EXE_FW_WRITE = 0xFB01;
        private const int CMD_EXE_FW_END = 0xFB02;
        public const int CMD_EXE_LOAD_AES_KEY = 0xF0;
        /// <summary>
        /// Chosen in StartConfigUpload. Mode 2 sends CTX.EXE.ERASE after saving, mode 1 sends
        /// CTX.EXE.ERASE.LOG before the setup writes, and mode 0 does neither.
        /// </summary>
        private int _eraseMode;

        /// <summary>
        /// Path and size of the firmware file, set by StartFirmwareUpdate. background_DoUpdate
        /// needs both, with a size above 0, and background_UpdateCompleted clears them.
        /// </summary>
        private String _firmwarePath;
        private long _firmwareSize = -1;
        private const long K64_FW_START = 0x20000;
        /// <summary>
        /// K64_FW_LENGHT is the only firmware file size accepted. K64_FW_INFO is where the six
        /// 16-bit info codes start, 0x10 bytes before the end, so the 12 bytes read fit inside the
        /// file.
        /// </summary>
        private const long K64_FW_LENGHT = 0xE1000;
        private const long K64_FW_INFO = 0xE0FF0;

        /// <summary>
        /// Counting semaphore the monitor loop waits on between passes. Each queued command,
        /// action, time or write releases it once so the loop wakes early. It is static and every
        /// constructor replaces it, so all instances share the latest one.
        /// </summary>
        private static System.Threading.Semaphore _monitorSync = null;
        /// <summary>
        /// batch complete event to parent object
        /// </summary>
        public event TargetModbusCommBatchCompleteEventHandler BatchCompleteEvent;
        /// <summary>
        /// Raises BatchCompleteEvent with this object as sender; does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnBatchComplete(EventArgs e)
        {
            if (BatchCompleteEvent != null)
                BatchCompleteEvent(this, e);
        }

        /// <summary>
        /// True only between OpenConnection(true) and the next updateConnection(false), for example
        /// from CloseConnection or at the end of a firmware update.
        /// </summary>
        public bool IsDeviceConnected
        {
            get { return _isDeviceConnect && _device != null; }
        }

        public bool IsOptionUndef
        {
            get { return _isOptionUndef; }
        }

        public string Port
        {
            get { return _lastPort; }
        }

        public TargetCommDevice Device
        {
            get { return _device; }
        }


        /// <summary>
        /// Creates the device record, the Modbus port and the worker; no port is opened here. Each
        /// Start method sets both worker flags again.
        /// </summary>
        public TargetModbusComm(WorkspaceManager mngr)
			{
			_mngr = mngr;

			_device = new TargetCommDevice();

			_localModbusPort = new IxvaBexMasterPort();

			_bw = new BackgroundWorker();
			_bw.WorkerSupportsCancellation = true;
			_bw.WorkerReportsProgress = true;

            _actions = new Queue<UInt32>();
            _commands = new Queue<string>();
            _read_requests = new Queue<RtuModbusRequest>();
            _write_requests = new Queue<RtuModbusRequest>();
            // Starts at zero, so the monitor loop's first wait times out unless something was
            // queued.
            _monitorSync = new System.Threading.Semaphore(0, 99999);
			}

        // AES Management
        public void setChangeAes(byte[] new_key)
        {
            // Stores the new key and a change flag in the port's public fields. This class only
            // sets them and sends nothing itself.
            _localModbusPort._aes_change = true;
            _localModbusPort._aes_new_key = new_key;
        }

        /// <summary>
        /// test if a firmware update is allowed on the connected device
        /// </summary>
        /// <returns></returns>
        public bool IsFirmwareUpdateAllowed()
        {
            // Requires a connected device whose firmware state is at or above AvailableWithFile in
            // the enum's numeric order.
            return _isDeviceConnect && _device != null && (int)_device.FirmwareState >= (int)DeviceFirmwareState.AvailableWithFile;
        }

        /// <summary>
        /// test if the target device exists and return the result 
        /// </summary>
        /// <param name="port">serial port to test</param>
        /// <returns></returns>
        public bool TestConnection(String port)
        {
            // Probes one port without marking the device connected; the caller passes the result
            // to OpenConnection.
            return testConnectionOnPort(port);
        }

        public bool UpdateConnection()
        {
            // Re-probes the remembered port only while connected and while no job runs, because a
            // probe reopens and then closes the shared port. A failed probe returns false but
            // leaves the connected state unchanged.
            if (_isDeviceConnect && _lastPort != null && !_bw.IsBusy && testConnectionOnPort(_lastPort))
                return true;

            return false;
        }

        public bool SearchConnection()
        {
            // Tries the ports in reverse sorted order and stops at the first one that passes
            // testConnectionOnPort. For example, COM10, COM3 and COM9 sort to that same order and
            // are tried as COM9, COM3, COM10. Like TestConnection, this does not mark the device
            // connected.
            string[] ports = SerialPort.GetPortNames();

            Array.Sort(ports);
            Array.Reverse(ports);

            // auto open !!
            if (ports != null)
                foreach (string port in ports)
                    if (testConnectionOnPort(port))
                        return true;

            return false;
        }

        /// <summary>
        /// sets the connection if supported, else closes the connection
        /// </summary>
        /// <param name="supported">if true, device found</param>
        public void OpenConnection(bool supported)
        {
            // Only updateConnection changes the connected flag. False also forgets the port, and
            // both cases refresh the menus.
            if (supported)
                updateConnection(true);
            else
                updateConnection(false);
        }

        /// <summary>
        /// close the connection
        /// </summary>
        public void CloseConnection()
        {
            // stop process
            if (_bw.WorkerSupportsCancellation && _bw.IsBusy)
            {
                // Cancellation is only a request, and the running job closes the port when it
                // notices it. Clearing the monitor flag first sends later calls to the port
                // directly instead of into the queue.
                _isMonitorRunning = false;
                _bw.CancelAsync();
            }
            else
            {
                // close it immediatly
                closeTransaction();
            }

            // try close !
            updateConnection(false);
        }


        /// <summary>
        /// upload the setup requests to the device in background mode
        /// </summary>
        /// <param name="eraselogs"></param>
        public void StartConfigUpload(bool eraselogs)
        {
            // Starts only when connected, a port is known and no job runs. Otherwise the call does
            // nothing and no progress form appears.
            if (_isDeviceConnect && _lastPort != null && !_bw.IsBusy)
            {
				if (eraselogs )
                {
                    // A zero symbol is treated as a command the target does not define. Full erase
                    // (mode 2) is chosen when CTX.EXE.ERASE exists, otherwise log erase (mode 1)
                    // when CTX.EXE.RESET.CONFIG exists, otherwise nothing.
                    if (_mngr.GetExecCommandSymbol("CTX.EXE.ERASE") != 0)
                    {
                        _eraseMode = 2;
                    }
                    else if (_mngr.GetExecCommandSymbol("CTX.EXE.RESET.CONFIG") != 0)
                    {
                        _eraseMode = 1;
                    }
                    else
                    {
                        _eraseMode = 0;
                    }
                }
                else
                {
                    _eraseMode = 0;
                }

				// The setup form is shown before the worker starts, so the first progress report
				// has a form to update.
				WorkspaceManager.Windows.ShowSetupProgressForm();

                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = true;
                // Handlers are added on every start and removed in background_ConfigCompleted.
                // Without that removal the next job would also run these handlers.
                _bw.DoWork += new DoWorkEventHandler(background_DoConfig);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_ConfigProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_ConfigCompleted);
                _bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// start the monitor data in background mode when supported
        /// </summary>
        public void StartMonitor()
        {
            // Same guard as the other jobs. The work progress bar is shown before the worker
            // starts.
            if (_isDeviceConnect && _lastPort != null && !_bw.IsBusy)
            {
                WorkspaceManager.Windows.ShowWorkProgress("Running Monitor");

                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = true;
                _bw.DoWork += new DoWorkEventHandler(background_DoMonitor);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_MonitorProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_MonitorCompleted);

                // Set before RunWorkerAsync, so from here on commands, actions, times and writes
                // are queued rather than sent directly.
                _isMonitorRunning = true;
                _bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// start the batch read mode in background mode when supported
        /// </summary>
        public void StartBatchRead(string message, List<RtuModbusRequest> regs, TargetModbusCommBatchCompleteEventHandler handler)
        {
			// Requests go into the same queue the monitor uses; IsBusy keeps the monitor from
			// draining it at the same time. If the guard fails, the list and handler are ignored
			// and the handler is never called.
			if (_isDeviceConnect && _lastPort != null && !_bw.IsBusy)
			{
				WorkspaceManager.Windows.ShowWorkProgress(message);

				_bw.WorkerReportsProgress = true;
				_bw.WorkerSupportsCancellation = true;
				_bw.DoWork += new DoWorkEventHandler(background_DoBatchRead);
				_bw.ProgressChanged += new ProgressChangedEventHandler(background_BatchReadProgressChanged);
				_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_BatchReadCompleted);

				foreach (var reg in regs)
					_read_requests.Enqueue(reg);
				// The handler is subscribed for this batch only. background_BatchReadCompleted
				// removes it after raising the event.
				_batchHandler = handler;
				BatchCompleteEvent += handler;

				_bw.RunWorkerAsync();
			}
        }

        /// <summary>
        /// define set the target
        /// </summary>
        /// <returns></returns>
        public void StartDefineSet()
        {
            // Allowed only while the device waits for an option selection. Cancellation is
            // switched off, so AbortBackgroundWork has no effect on this job.
            if (_isDeviceConnect && _isOptionUndef && _lastPort != null && !_bw.IsBusy)
            {
                WorkspaceManager.Windows.ShowWorkProgress(Resources.RtuWaitDefine);

                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = false;
                _bw.DoWork += new DoWorkEventHandler(background_DoDefineSet);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_DefineProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_DefineSetCompleted);
                _bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// define reset the target
        /// </summary>
        /// <returns></returns>
        public void StartDefineReset()
        {
            // Unlike StartDefineSet, this does not require the option to be undefined. Its job
            // writes 0 into the option register.
            if (_isDeviceConnect && _lastPort != null && !_bw.IsBusy)
            {
                WorkspaceManager.Windows.ShowWorkProgress(Resources.RtuWaitDefine);

                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = false;
                _bw.DoWork += new DoWorkEventHandler(background_DoDefineReset);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_DefineProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_DefineResetCompleted);
                _bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// upload the firmware file to the device
        /// </summary>
        /// <param name="forced">close the connection when the update is not started</param>
        /// <param name="path">path is the update file path</param>
        /// <returns></returns>
        public void StartFirmwareUpdate(bool forced, string path)
        {
            // Stays true unless the update job starts. Together with forced, it decides whether
            // the connection is dropped on return.
            bool close = true;

            if (_isDeviceConnect && _lastPort != null && !_bw.IsBusy && path != null && File.Exists(path))
            {
                FileInfo fileinfo = new FileInfo(path);

                // Only a file of exactly K64_FW_LENGHT bytes is accepted; any other size shows an
                // error and stops.
                if (fileinfo.Length == K64_FW_LENGHT)
                {
                    var file_codes = new RtuInfoCode();
                    file_codes.Clear();

                    bool allow_open = false;
                    String _error = null;
                    
                    _firmwarePath = path;
                    // Stays 0 until the info block has been read; background_DoUpdate runs only
                    // when this is above 0.
                    _firmwareSize = 0;

                    using (BinaryReader csvw = new BinaryReader(File.Open(_firmwarePath, FileMode.Open, FileAccess.Read)))
                    {
                        if (csvw != null)
                        {
                            // Six 16-bit codes are read in order from K64_FW_INFO. BinaryReader
                            // reads them little-endian.
                            csvw.BaseStream.Position = K64_FW_INFO;
                            file_codes.OPTIONS = csvw.ReadUInt16();
                            file_codes.SCHEMA_MODEL = csvw.ReadUInt16();
                            file_codes.HW_CODE = csvw.ReadUInt16();
                            file_codes.FW_CODE = csvw.ReadUInt16();
                            file_codes.FW_REVISION = csvw.ReadUInt16();
                            file_codes.FW_BUILD = csvw.ReadUInt16();
                            csvw.Close();

                            _firmwareSize = K64_FW_LENGHT;
                        }
                    }

                    // Compares the file's codes with the workspace. IncompatibleMachine,
                    // IncompatibleFirmwareWithHardware and Equals only show a message. The other
                    // listed states build a warning and ask whether to continue. A state not
                    // listed leaves _error null, and nothing starts.
                    var state = WorkspaceManager.CurrentWorkspace.CheckUpdateFirmwareState(file_codes);
                    
                    if (state == UpdateFirmwareState.IncompatibleMachine)
                    {
                        MessageBox.Show(Resources.UpdateFirmwareMachineError, Resources.UpdateFirmwareCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (state == UpdateFirmwareState.IncompatibleFirmwareWithHardware)
                    {
                        MessageBox.Show(Resources.UpdateFirmwareHardwareError, Resources.UpdateFirmwareCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (state == UpdateFirmwareState.Equals)
                    {
                        MessageBox.Show(Resources.UpdateFirmwareSkip, Resources.UpdateFirmwareCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // warning
                    else if (state == UpdateFirmwareState.IncompatibleOlderRevision)
                    {
                        // Each warning lists the target label (when a target is selected), the
                        // device revision and the file revision, then state-specific warnings and
                        // a question. allow_open decides whether the open project is removed
                        // before the update starts.
                        StringBuilder build = new StringBuilder();
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
                        {
                            build.Append(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.TargetLabel);
                            build.Append("\n");
                        }

                        build.Append(Resources.UpdateFirmwareRtuVersion);
                        _device.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareFileVersion);
                        file_codes.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareOldSetupWarning);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareOldSealWarning);
                        build.Append("\n");
                        build.Append(Resources.ContinueAsk);
                        _error = build.ToString();
                        allow_open = true;
                    }
                    else if (state == UpdateFirmwareState.CompatibleOlderRevision)
                    {
                        StringBuilder build = new StringBuilder();
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
                        {
                            build.Append(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.TargetLabel);
                            build.Append("\n");
                        }

                        build.Append(Resources.UpdateFirmwareRtuVersion);
                        _device.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareFileVersion);
                        file_codes.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareOldSetupWarning);
                        build.Append("\n");
                        build.Append(Resources.ContinueAsk);
                        _error = build.ToString();
                        allow_open = true;
                    }
                    else if(state == UpdateFirmwareState.WorkspaceOlderRevision)
                    {
                        StringBuilder build = new StringBuilder();
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
                        {
                            build.Append(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.TargetLabel);
                            build.Append("\n");
                        }

                        build.Append(Resources.UpdateFirmwareRtuVersion);
                        _device.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareFileVersion);
                        file_codes.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareOldSetupWarning);
                        build.Append("\n");
                        build.Append(Resources.ContinueAsk);
                        _error = build.ToString();
                        allow_open = true;
                    }
                    else if (state == UpdateFirmwareState.ModelOlderRevision)
                    {
                        StringBuilder build = new StringBuilder();
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
                        {
                            build.Append(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.TargetLabel);
                            build.Append("\n");
                        }

                        build.Append(Resources.UpdateFirmwareRtuVersion);
                        _device.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareFileVersion);
                        file_codes.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareConfirm);
                        _error = build.ToString();
                        // For the two Model states the project is not removed.
                        // background_UpdateCompleted therefore keeps the target if a project is
                        // still visible.
                        allow_open = false;
                    }
                    else if (state == UpdateFirmwareState.ModelNewerRevision)
                    {
                        StringBuilder build = new StringBuilder();
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
                        {
                            build.Append(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.TargetLabel);
                            build.Append("\n");
                        }

                        build.Append(Resources.UpdateFirmwareRtuVersion);
                        _device.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareFileVersion);
                        file_codes.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareConfirm);
                        _error = build.ToString();
                        allow_open = false;
                    }
                    else if (state == UpdateFirmwareState.WorkspaceNewerRevision)
                    {
                        StringBuilder build = new StringBuilder();
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
                        {
                            build.Append(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.TargetLabel);
                            build.Append("\n");
                        }

                        build.Append(Resources.UpdateFirmwareRtuVersion);
                        _device.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareFileVersion);
                        file_codes.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareConfirm);
                        _error = build.ToString();
                        allow_open = true;
                    }
                    else if (state == UpdateFirmwareState.CompatibleNewerRevision)
                    {
                        StringBuilder build = new StringBuilder();
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
                        {
                            build.Append(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.TargetLabel);
                            build.Append("\n");
                        }

                        build.Append(Resources.UpdateFirmwareRtuVersion);
                        _device.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareFileVersion);
                        file_codes.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareNewSetupWarning);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareConfirm);
                        _error = build.ToString();
                        allow_open = true;
                    }
                    else if (state == UpdateFirmwareState.IncompatibleNewerRevision)
                    {
                        StringBuilder build = new StringBuilder();
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
                        {
                            build.Append(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.TargetLabel);
                            build.Append("\n");
                        }

                        build.Append(Resources.UpdateFirmwareRtuVersion);
                        _device.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareFileVersion);
                        file_codes.AppendFirmwareRevisionLabel(build);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareNewSetupWarning);
                        build.Append("\n");
                        build.Append(Resources.UpdateFirmwareNewSealWarning);
                        build.Append("\n");
                        build.Append(Resources.ContinueAsk);
                        _error = build.ToString();
                        allow_open = true;
                    }
                    
                    // Only Yes starts the update. No, Cancel or closing the box leave close true.
                    if (_error != null && MessageBox.Show(_error, Resources.UpdateFirmwareCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // if from application : extract SD cart
                        if (!_device.IsBootloaderReady)
                        {
                            // test answer
                            openTransaction();
                            // Runs only when the device is not bootloader-ready. It reads one
                            // holding register at address 7; when bit 0x40 is set, it writes
                            // CTX.EXE.SD.UNMOUNT to the command register and shows a notice before
                            // the port is closed again.
                            int[] ans = sendReadRequest(ModbusEntityTable.HOLDING_REGISTERS, 7, 1);
                            if (ans != null && ans.Length == 1)
                            {
                                int extracted = ans[0] & 0x40;

                                if (extracted == 0x40)
                                {
                                    if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.SD.UNMOUNT")))
                                        throw new Exception(Resources.TargetCommError);

                                    MessageBox.Show(Resources.UpdateFirmwareExtractSD, Resources.UpdateFirmwareCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            closeTransaction();
                        }

                        // From here the job owns the connection. The forced close below is
                        // skipped, and background_UpdateCompleted disconnects instead.
                        close = false;

                        // background_UpdateCompleted later resets the model and drops the target
                        // only when no project is visible.
                        if (allow_open)
                            WorkspaceManager.Windows.RemoveProject();

                        WorkspaceManager.Windows.ShowFirmwareProgressForm();

                        _bw.WorkerReportsProgress = true;
                        _bw.WorkerSupportsCancellation = true;
                        _bw.DoWork += new DoWorkEventHandler(background_DoUpdate);
                        _bw.ProgressChanged += new ProgressChangedEventHandler(background_UpdateProgressChanged);
                        _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_UpdateCompleted);
                        _bw.RunWorkerAsync();
                    }
                }
                else
                {
                    MessageBox.Show(Resources.UpdateFirmwareFileError, Resources.UpdateFirmwareCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // A forced update that did not start drops the connection. This includes a missing
            // file, a wrong size, a blocking state and the user declining.
            if (close && forced) 
                updateConnection(false);
        }

        public void AbortBackgroundWork()
        {
            // Only jobs started with cancellation enabled can be stopped, so define jobs cannot.
            // The job ends at its next CancellationPending check.
            if (_bw.WorkerSupportsCancellation && _bw.IsBusy)
            {
                _isMonitorRunning = false;
                _bw.CancelAsync();
            }
        }

        public bool SendCommand(string cmd)
        {
            bool result = false;

            // The three excluded commands need extra registers and go through SendCommandAction or
            // SendDateTime. A name that resolves to 0 is still written.
            if (cmd != null && cmd != "CTX.EXE.ACTION" && cmd != "CTX.EXE.SET.RTC" && cmd != "CTX.EXE.SET.UTC")
            {
			    // While monitoring, true means queued, not delivered. A later send failure stops
			    // the monitor with an error instead.
			    if (_isMonitorRunning)
			    {
                    lock (_commands) _commands.Enqueue(cmd);
                    _monitorSync.Release();

                    result = true;
                }
                else
                {
                    // Opens the remembered port, makes one write of the command code to
                    // REQ_EXE_ADDR and closes the port again. Returns false if opening or writing
                    // fails.
                    if (openTransaction())
                    {
                        result = sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol(cmd));
                        closeTransaction();
                    }
                }
            }

            return result;    
        }

        public bool SendCommandAction(UInt32 act)
        {
            bool result = false;

            // Zero is rejected. The action and its command name are queued together under one
            // lock, so the monitor loop pairs them in order.
            if (act > 0 )
            {
                if (_isMonitorRunning)
                {
                    lock (_commands)
                    {
                        _actions.Enqueue(act);
                        _commands.Enqueue("CTX.EXE.ACTION");
                    }
                    _monitorSync.Release();

                    result = true;
                }
                else
                {
                    if (openTransaction())
                    {
                        // Three registers from REQ_EXE_ADDR hold the command code, the low 16 bits
                        // and the high 16 bits. Example: act 0x00012345 gives 0x2345 and 0x0001.
                        int[] values = new int[3];
                        values[0] = _mngr.GetExecCommandSymbol("CTX.EXE.ACTION");
                        values[1] = (int)(act & UInt16.MaxValue);
                        values[2] = (int)((act>>16) & UInt16.MaxValue);
                        result = sendWriteMultipleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, values.Length, values);
                        closeTransaction();
                    }
                }
            }

            return result;
        }


        public bool SendReadRequest(RtuModbusRequest request)
        {
            bool result = false;

            // Reads are refused, not queued, while the monitor runs, so the method returns false
            // then.
            if (request != null && !_isMonitorRunning)
            {
                if (openTransaction())
                {
                    int[] regs = sendReadRequest(request.RequestEntity, request.RequestAddress, request.RequestQuantity);
                    if (regs != null && regs.Length > 0)
                    {
                        // The registers are handed to the request. NotifyUpdate runs only when the
                        // request reports IsChanged afterwards.
                        request.SetRegs(ref regs, false);
                        if (request.IsChanged)
                            request.NotifyUpdate();

                        result = true;
                    }

                    closeTransaction();
                }
            }

            return result;
        }

        public bool SendWriteRequest(RtuModbusRequest request)
        {
            bool result = false;

            if (request != null)
            {
			    if (_isMonitorRunning)
			    {
                    // The request object itself is queued, so GetRegs is called only when the
                    // monitor sends it.
                    lock (_write_requests) _write_requests.Enqueue(request);
                    _monitorSync.Release();

                    result = true;
                }
                else
                {
                    if (openTransaction())
                    {
                        result = sendWriteMultipleRequest(request.RequestEntity, request.RequestAddress, request.RequestQuantity, request.GetRegs());
                        closeTransaction();
                    }
                }
            }

            return result;
        }

        public bool SendDateTime(DateTime datetime)
        {
            bool result = false;

            // Stored before branching, because the queued path reads _syncRtc later in the monitor
            // loop.
            _syncRtc = datetime;

            // Sends local time with CTX.EXE.SET.RTC when the target has no SET.UTC symbol (0).
            // Otherwise it sends the time converted to UTC with CTX.EXE.SET.UTC.
            if (_mngr.GetExecCommandSymbol("CTX.EXE.SET.UTC") == 0)
            {
                if (_isMonitorRunning)
                {
                    lock (_commands) _commands.Enqueue("CTX.EXE.SET.RTC");
                    _monitorSync.Release();

                    result = true;
                }
                else
                {
                    if (openTransaction())
                    {
                        // Five registers: the code, the year, the month, the day with the hour in
                        // the high byte, and the minute with the second in the high byte. Example:
                        // day 15, 13:30:45 gives 15 + 13*256 = 3343 and 30 + 45*256 = 11550.
                        int[] values = new int[5];
                        values[0] = _mngr.GetExecCommandSymbol("CTX.EXE.SET.RTC");
                        values[1] = _syncRtc.Year;
                        values[2] = _syncRtc.Month;
                        values[3] = _syncRtc.Day + (_syncRtc.Hour << 8);
                        values[4] = _syncRtc.Minute + (_syncRtc.Second << 8);
                        result = sendWriteMultipleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, values.Length, values);
                        closeTransaction();
                    }
                }
            }
            else
            {
                if (_isMonitorRunning)
                {
                    lock (_commands) _commands.Enqueue("CTX.EXE.SET.UTC");
                    _monitorSync.Release();

                    result = true;
                }
                else
                {
                    if (openTransaction())
                    {
                        int[] values = new int[5];
                        values[0] = _mngr.GetExecCommandSymbol("CTX.EXE.SET.UTC");
                        // ToUniversalTime treats a value of Unspecified kind as local time and
                        // leaves a Utc-kind value unchanged.
                        DateTime utc = _syncRtc.ToUniversalTime();
                        values[1] = utc.Year;
                        values[2] = utc.Month;
                        values[3] = utc.Day + (utc.Hour << 8);
                        values[4] = utc.Minute + (utc.Second << 8);
                        result = sendWriteMultipleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, values.Length, values);
                        closeTransaction();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// remove all requests
        /// </summary>
        public void Remove()
        {
            // A running job is asked to stop. Its Completed handler still runs later and detaches
            // from the worker.
            if (_bw != null )
            {
                // stop process
                if (_bw.WorkerSupportsCancellation && _bw.IsBusy)
                {
                    _isMonitorRunning = false;
                    _bw.CancelAsync();
                }
                // When idle, the worker is dropped, so every later Start or Abort call on this
                // instance would fail. Remove ends the object's use.
                if (!_bw.IsBusy)
                    _bw = null;
            }

            // close it immediatly
            if (_localModbusPort != null && _localModbusPort.IsOpen)
            {
                closeTransaction();
            }

            // After this, nothing that resolves command symbols or setup requests through _mngr
            // can be used on this instance.
            _mngr = null;
        }

        private bool testAesKeySetup()
        {
            // we force default value for local test only
            _localModbusPort.setFactoryAesKey();

            // A one-register read at address 0 with the factory key tells the dialog whether the
            // device answers with that key. The probe continues only when the dialog closes with
            // OK, so cancelling it fails the probe.
            int[] regs = sendReadRequest(ModbusEntityTable.HOLDING_REGISTERS, 0, 1);

            bool key_exists = false;

            if (regs != null && regs.Length == 1) {
                key_exists = true;
            }

            Seal.Windows.Panel.AesKeyForm form = new Seal.Windows.Panel.AesKeyForm(this, key_exists, false)
            {
                StartPosition = FormStartPosition.CenterParent
            };

            if (form.ShowDialog() == DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        public bool changeCurrentAesKey()
        {
            bool key_exists = true;

            // The port is open while the dialog runs and is closed on both outcomes. The return
            // value only says whether the dialog ended with OK.
            openTransaction();

            Seal.Windows.Panel.AesKeyForm form = new Seal.Windows.Panel.AesKeyForm(this, key_exists, false)
            {
                StartPosition = FormStartPosition.CenterParent
            };

            if (form.ShowDialog() == DialogResult.OK)
            {
                closeTransaction();
                return true;
            }

            closeTransaction();
            return false;
        }

        /// <summary>
        /// test the port, read the device information and search the matching target
        /// </summary>
        /// <returns></returns>
        private bool testConnectionOnPort(String port)
        {            
            var result = false;

            if (_localModbusPort != null)
            {
                // A port left open by earlier work is closed first, because the probe reopens it
                // with explicit serial settings.
                if (_localModbusPort.IsOpen)
                {
                    closeTransaction();
                }

                // Opens at 115200 baud, 8 data bits, no parity and one stop bit.
                if (openTransaction(port))
                {
                    // ask first AES KEY INFO or setup it, cancel everything if not the good key available
                    if (!testAesKeySetup())
                    {
                        closeTransaction();
                        return false;
                    }

                    // test if device answer
                    int[] regs = sendReadRequest(ModbusEntityTable.HOLDING_REGISTERS, 0, 7);

                    // The first seven holding registers go to ReadInfo; a null from a failed read
                    // is passed as well. Only a device that ReadInfo accepts sets _lastPort, even
                    // if no target matches afterwards.
                    if (_device.ReadInfo(regs))
                    {
                        _lastPort = port;
                        // result comes from the manager's target search. It is forced to false
                        // below when no target with a debug wrapper loads for the machine model.
                        result = _mngr.SearchDeviceTarget(_device);

                        var wrapper = WorkspaceManager.CurrentWorkspace.LoadTarget(false, _device.MachineModel);
                        if (wrapper != null && wrapper.DebugWrapper != null)
                        {
                            // Each of the following reads is used only when it returns exactly the
                            // quantity its request struct specifies. Otherwise the device field
                            // keeps its previous value.
                            _isOptionUndef = ( _device.ModelState == DeviceModelState.SelectOption );

                            // load option value
                            regs  = sendReadRequest(ModbusEntityTable.HOLDING_REGISTERS, wrapper.DebugWrapper.DefineModbusRequestStruct.PduAddress, wrapper.DebugWrapper.DefineModbusRequestStruct.Quantity);
                            if (regs != null && regs.Length  == wrapper.DebugWrapper.DefineModbusRequestStruct.Quantity)
                            {
                                // An offset of -1 marks a field the target does not provide. The
                                // field is set to null so a value from an earlier device does not
                                // remain.
                                if (wrapper.DebugWrapper.DefineModbusRequestMacOffset != -1)
                                    _device.MAC_ID = ModbusHelper.GetRegMAC_ID(regs, wrapper.DebugWrapper.DefineModbusRequestMacOffset);
                                else
                                    _device.MAC_ID = null;

                                if (wrapper.DebugWrapper.DefineModbusRequestImeiOffset != -1)
                                    _device.IMEI_ID = ModbusHelper.GetRegIMEI_ID(regs, wrapper.DebugWrapper.DefineModbusRequestImeiOffset);
                                else
                                    _device.IMEI_ID = null;

                                if (wrapper.DebugWrapper.DefineModbusRequestPasswordOffset != -1)
                                    _device.PSW_ID = ModbusHelper.GetRegLStringASCII(regs, wrapper.DebugWrapper.DefineModbusRequestPasswordOffset);
                                else
                                    _device.PSW_ID = null;                                
                            }

                            // load build guid value
                            regs = sendReadRequest(ModbusEntityTable.HOLDING_REGISTERS, wrapper.DebugWrapper.GuidModbusRequestStruct.PduAddress, wrapper.DebugWrapper.GuidModbusRequestStruct.Quantity);
                            if (regs != null && regs.Length == wrapper.DebugWrapper.GuidModbusRequestStruct.Quantity)
                            {
                                _device.BUILD_GUID = ModbusHelper.GetRegGuid(regs);                                
                            }

                            // load device name
                            regs = sendReadRequest(ModbusEntityTable.HOLDING_REGISTERS, wrapper.DebugWrapper.NameModbusRequestStruct.PduAddress, wrapper.DebugWrapper.NameModbusRequestStruct.Quantity);
                            if (regs != null && regs.Length == wrapper.DebugWrapper.NameModbusRequestStruct.Quantity)
                            {
                                _device.DEVICE_NAME = ModbusHelper.GetRegLStringASCII(regs);                                
                            }

                            // load application name
                            if (wrapper.DebugWrapper.ApplicationModbusRequestStruct.Quantity > 0)
                            {
                                // The application name and GSM revision are read only when the
                                // target defines a nonzero quantity for them.
                                regs = sendReadRequest(ModbusEntityTable.HOLDING_REGISTERS, wrapper.DebugWrapper.ApplicationModbusRequestStruct.PduAddress, wrapper.DebugWrapper.ApplicationModbusRequestStruct.Quantity);
                                if (regs != null && regs.Length == wrapper.DebugWrapper.ApplicationModbusRequestStruct.Quantity)
                                {
                                    _device.APPLICATION_NAME = ModbusHelper.GetRegLStringASCII(regs);
                                }
                            }

                            // load GSM_Rev
                            if (wrapper.DebugWrapper.GsmRevisionModbusRequestStruct.Quantity > 0)
                            {
                                regs = sendReadRequest(ModbusEntityTable.HOLDING_REGISTERS, wrapper.DebugWrapper.GsmRevisionModbusRequestStruct.PduAddress, wrapper.DebugWrapper.GsmRevisionModbusRequestStruct.Quantity);
                                if (regs != null && regs.Length == wrapper.DebugWrapper.GsmRevisionModbusRequestStruct.Quantity)
                                {
                                    _device.GSM_REV = ModbusHelper.GetRegLStringASCII(regs);
                                }
                            }
                        } 
                        else 
                        {
                            // no target loaded
                            _isOptionUndef = false;
                            result = false;
                        }
                    }

                    // The probe always ends with the port closed; later operations reopen it
                    // through openTransaction().
                    closeTransaction();
                }
            }

            return result;
        }


        private void updateConnection(bool connect)
        {
            if (connect)
                _isDeviceConnect = true;
            else
            {
                _isDeviceConnect = false;
                _lastPort = null;
            }

            // Both paths refresh the menu state, so the enabled commands follow the connected
            // flag.
            WorkspaceManager.Windows.UpdateMenuState();
        }

        private bool openTransaction()
        {
            if (_localModbusPort.IsOpen)
                return true;

            // An already open port is reused. Otherwise the name remembered by the last accepted
            // probe is opened with Open(string).
            if (_localModbusPort.Open(_lastPort))
                return true;

            return false;
        }

        private bool openTransaction(string port)
        {
            bool result = false;

            if (_localModbusPort != null)
            {
                // The result comes from IsOpen after the call, not from a return value of Open.
                _localModbusPort.Open(port, 115200, 8, Parity.None, StopBits.One);
                if (_localModbusPort.IsOpen)
                    result = true;
            }

            return result;
        }

        public int[] sendReadRequest(ModbusEntityTable table, int addr, int qty)
        {
            int[] result = null;
            if (_localModbusPort != null)
            {
                // Only holding and input registers can be read; any other table, a null port or a
                // failed request returns null. The port is not opened here, so the caller must
                // open it first.
                if (table == ModbusEntityTable.HOLDING_REGISTERS)
                {
                    if (_localModbusPort.RequestReadHoldingRegisters(_localDeviceAdu, addr, qty))
                    {
                        result = _localModbusPort.ResponseGetData();
                    }
                }
                else if (table == ModbusEntityTable.INPUT_REGISTERS)
                {
                    if (_localModbusPort.RequestReadInputRegisters(_localDeviceAdu, addr, qty))
                    {
                        result = _localModbusPort.ResponseGetData();
                    }
                }
            }

            return result;
        }

        public bool sendWriteSingleRequest(ModbusEntityTable table, int addr, int value)
        {
            if (_localModbusPort != null)
            {
                // Writes one holding register at unit _localDeviceAdu; any other table returns
                // false. The port must already be open.
                if (table == ModbusEntityTable.HOLDING_REGISTERS)
                {
                    if (_localModbusPort.RequestWriteSingleRegister(_localDeviceAdu, addr, value))
                        return true;
                }
            }

            return false;
        }

        public bool sendWriteMultipleRequest(ModbusEntityTable table, int addr, int qty, int[] values)
        {
            if (_localModbusPort != null)
            {
                // qty is passed on as the register count and values by reference. Only holding
                // registers are written.
                if (table == ModbusEntityTable.HOLDING_REGISTERS)
                {
                    if (_localModbusPort.RequestWriteMultipleRegisters(_localDeviceAdu, addr, qty, ref values))
                        return true;
                }
            }

            return false;
        }

        private bool sendUpdateBlock(int addr, int chunkidx, byte[] chunk)
        {
            var empty = true;
            var blank = (int)UInt16.MaxValue;
            // 67 registers: CMD_EXE_FW_WRITE, the byte address split into two 16-bit words, then
            // 64 data words carrying 128 bytes of the chunk.
            var values = new int[67];
            values[0] = CMD_EXE_FW_WRITE;
            // BitConverter uses host byte order. On a little-endian host values[1] gets the low 16
            // bits and values[2] the high 16 bits; for example addr 0x12380 gives 0x2380 and
            // 0x0001.
            byte[] bytes = BitConverter.GetBytes(addr);
            values[1] = (int)(bytes[1] << 8) + bytes[0];
            values[2] = (int)(bytes[3] << 8) + bytes[2];
            for (var pos = 0; pos < 64; pos++)
            {
                // Each word takes its first byte as the high byte, so bytes 0x12, 0x34 give
                // 0x1234. chunkidx moves 128 bytes only inside this method; the caller advances
                // its own index.
                blank = chunk[chunkidx++] << 8;
                blank += chunk[chunkidx++] & 0xFF;
                if (blank != (int)UInt16.MaxValue) empty = false;

                values[3 + pos] = blank;
            }
           
            // A block whose 64 words are all 0xFFFF is not sent but still counts as success, so
            // runs of 0xFF bytes cost no traffic.
            if (empty)
                return true;

            if (_localModbusPort != null)
            {
                // The whole block goes to REQ_EXE_ADDR in one write-multiple request.
                if (_localModbusPort.RequestWriteMultipleRegisters(_localDeviceAdu, REQ_EXE_ADDR, values.Length, ref values))
                    return true;
            }

            return false;
        }

        private bool closeTransaction()
        {
            if (_localModbusPort != null)
            {
                // Returns false only when the port exists but is already closed; a null port
                // counts as success.
                if (_localModbusPort.IsOpen)
                    _localModbusPort.Close();
                else
                    return false;
            }

            return true;
        }

        #region background config

        void background_DoConfig(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Runs on the worker thread. When the manager returns no setup requests, nothing is
            // sent and the job completes normally.
            List<RtuModbusRequest> reqs = _mngr.GetSetupRequests();            

            // send all requests
            if (reqs != null && reqs.Count > 0)
            {
                int total = reqs.Count;
                int progress = 0;

                //list them
                worker.ReportProgress(0);

                // get the modbus port
                if (!openTransaction())
                    throw new Exception(Resources.TargetCommError);

                // reset config
                System.Threading.Thread.Sleep(500);

                // Device order: reset config, optional log erase, every setup write, save config,
                // then either full erase or reset. 500 ms pauses come before and after the reset
                // config command.
                if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.RESET.CONFIG")))
                    throw new Exception(Resources.TargetSetupUploadError);
                
                // reset config 
                System.Threading.Thread.Sleep(500);

                if (_eraseMode == 1)
                {
                    if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.ERASE.LOG")))
                        throw new Exception(Resources.TargetSetupUploadError);

                    // Log erase waits 30 × 500 ms = 15 s. Progress is (idx*100+15)/30, which runs
                    // from 0 up to 97 at idx 29, tagged with the EraseLog state.
                    for (int idx = 0; idx < 30; idx++)
                    {
                        System.Threading.Thread.Sleep(500);
                        worker.ReportProgress((idx * 100 + 15) / 30, Windows.Panel.UploadSetupProgressFormState.EraseLog);
                    }
                }

                // write setup requests
                foreach (var request in reqs)
                {
                    // Cancellation is checked before each write. Once cancelled, the save and
                    // final commands are skipped, but the port is still closed.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    if (sendWriteMultipleRequest(request.RequestEntity, request.RequestAddress, request.RequestQuantity, request.GetRegs()))
                    {
                        progress++;
                        // Rounded percentage of written requests. With 3 requests: (100+1)/3 = 33,
                        // (200+1)/3 = 67, (300+1)/3 = 100.
                        worker.ReportProgress((progress * 100 + total / 2) / total, Windows.Panel.UploadSetupProgressFormState.Running);
                    }
                    else
                    {
                        // A rejected write ends the job with the request's name in the error, and
                        // background_ConfigCompleted closes the port.
                        throw new Exception(Resources.TargetSetupUploadError + " : " + request.Name);
                    }
                }

                if (!e.Cancel)
                {
                    // write exec commands
                    if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.SAVE.CONFIG")))
                        throw new Exception(Resources.TargetSetupUploadError);

                    // Mode 2 sends CTX.EXE.ERASE instead of CTX.EXE.RESET; modes 0 and 1 send the
                    // reset.
                    if (_eraseMode == 2)
                    {
                        if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.ERASE")))
                            throw new Exception(Resources.TargetSetupUploadError);
                    }
                    else if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.RESET")))
                        throw new Exception(Resources.TargetSetupUploadError);
                }

                closeTransaction();

                // Empties the list returned by the manager once every request has been handled.
                reqs.Clear();
            }
        }

        void background_ConfigProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The first report carries no state and is shown as Running. Later reports carry an
            // UploadSetupProgressFormState.
            if (e.UserState == null)
                WorkspaceManager.Windows.UpdateSetupProgressForm(Windows.Panel.UploadSetupProgressFormState.Running, e.ProgressPercentage);
            else
                WorkspaceManager.Windows.UpdateSetupProgressForm((Windows.Panel.UploadSetupProgressFormState)e.UserState, e.ProgressPercentage);
        }

        void background_ConfigCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked before Cancelled, so a job that threw is reported as Error. When
            // the worker was started from the UI thread, this handler runs there.
            if (e.Error != null)
            {
                WorkspaceManager.Windows.UpdateSetupProgressForm(Windows.Panel.UploadSetupProgressFormState.Error, 0);

                LogHelper.Message.AddItem(LogLevel.Error, LogFacility.ProgramStateManager, e.Error.Message);

                closeTransaction();
            }
            else if (e.Cancelled)
            {
                WorkspaceManager.Windows.UpdateSetupProgressForm(Windows.Panel.UploadSetupProgressFormState.Abort, 0);
            }
            else
            {
                WorkspaceManager.Windows.UpdateSetupProgressForm(Windows.Panel.UploadSetupProgressFormState.Completed, 0);
            }

            // Detaching with new delegates works because delegate equality compares target and
            // method. This frees _bw for the next Start call.
            _bw.DoWork -= new DoWorkEventHandler(background_DoConfig);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_ConfigProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_ConfigCompleted);

            closeTransaction();
        }

        #endregion

        #region background define

        void background_DoDefineSet(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // When no target is selected or it has no DEF.FW.OPT request, nothing is sent and the
            // job completes normally.
            if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
            {
                // Writes the selected target's FW.OPTIONS into the DEF.FW.OPT register, then saves
                // and resets the device, reporting 25, 50 and 75 after each step.
                RtuModbusRequest request = WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.DebugWrapper.GetModbusRequest("DEF.FW.OPT");
                if (request != null)
                {
                    // list them
                    worker.ReportProgress(0);

                    // get the modbus port
                    if (!openTransaction())
                        throw new Exception(Resources.TargetCommError);

                    // write define
                    if (!sendWriteSingleRequest(request.RequestEntity, request.RequestAddress, WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.FW.OPTIONS))
                    {
                        throw new Exception(Resources.TargetSetupUploadError);
                    }
                    worker.ReportProgress(25);

                    // save config
                    if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.SAVE.CONFIG")))
                        throw new Exception(Resources.TargetSetupUploadError);
                    worker.ReportProgress(50);

                    // reset configuraiton
                    if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.RESET")))
                        throw new Exception(Resources.TargetSetupUploadError);
                    worker.ReportProgress(75);
                    // The port is closed right after the reset command. The three one-second
                    // pauses send nothing and only move the progress to 80, 90 and 100.
                    closeTransaction();

                    System.Threading.Thread.Sleep(1000);
                    worker.ReportProgress(80);

                    System.Threading.Thread.Sleep(1000);
                    worker.ReportProgress(90);

                    System.Threading.Thread.Sleep(1000);
                    worker.ReportProgress(100);
                }
            }
        }

        void background_DoDefineReset(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null)
            {
                // Same sequence as background_DoDefineSet, except that 0 is written to DEF.FW.OPT
                // instead of the target's options.
                RtuModbusRequest request = WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.DebugWrapper.GetModbusRequest("DEF.FW.OPT");
                if (request != null)
                {
                    // list them
                    worker.ReportProgress(0);

                    // get the modbus port
                    if (!openTransaction())
                        throw new Exception(Resources.TargetCommError);

                    // write define
                    if (!sendWriteSingleRequest(request.RequestEntity, request.RequestAddress, 0))
                    {
                        throw new Exception(Resources.TargetSetupUploadError);
                    }
                    worker.ReportProgress(25);

                    // save config
                    if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.SAVE.CONFIG")))
                        throw new Exception(Resources.TargetSetupUploadError);
                    worker.ReportProgress(50);

                    // reset configuraiton
                    if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.RESET")))
                        throw new Exception(Resources.TargetSetupUploadError);
                    worker.ReportProgress(75);
                    closeTransaction();

                    System.Threading.Thread.Sleep(1000);
                    worker.ReportProgress(80);

                    System.Threading.Thread.Sleep(1000);
                    worker.ReportProgress(90);

                    System.Threading.Thread.Sleep(1000);
                    worker.ReportProgress(100);
                }
            }
        }
        void background_DefineProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shared by both define jobs; only the percentage is shown.
            WorkspaceManager.Windows.UpdateWorkProgress(e.ProgressPercentage);
        }

        void background_DefineSetCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                WorkspaceManager.Windows.ShowMonitorError(e.Error.Message);

                LogHelper.Message.AddItem(LogLevel.Error, LogFacility.ProgramStateManager, e.Error.Message);
            }
            // These state updates also run when the job threw, and when it sent nothing because no
            // target or request was found.
            _device.ModelState = DeviceModelState.Compatible;
            _isOptionUndef = false;

            _bw.DoWork -= new DoWorkEventHandler(background_DoDefineSet);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_DefineProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_DefineSetCompleted);

            WorkspaceManager.Windows.HideWorkProgress();

            closeTransaction();
        }

        void background_DefineResetCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                WorkspaceManager.Windows.ShowMonitorError(e.Error.Message);

                LogHelper.Message.AddItem(LogLevel.Error, LogFacility.ProgramStateManager, e.Error.Message);
            }

            _bw.DoWork -= new DoWorkEventHandler(background_DoDefineReset);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_DefineProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_DefineResetCompleted);

            WorkspaceManager.Windows.HideWorkProgress();

            closeTransaction();

            // After a define reset the model is unknown and the option must be chosen again, so
            // the target is removed. This also runs after an error.
            _device.ModelState = DeviceModelState.Unknown;
            _isOptionUndef = true;

            WorkspaceManager.CurrentWorkspace.RemoveTarget();
        }

        #endregion

        #region background monitor

        void background_DoMonitor(object sender, DoWorkEventArgs e)
        {
            // Keeps the outer loop running until a cancel is seen. Errors leave through exceptions
            // and reach background_MonitorCompleted as e.Error.
            var _waitForNew = true;

            BackgroundWorker worker = sender as BackgroundWorker;

            // The port stays open for the whole session. It is closed after the loop ends, or by
            // background_MonitorCompleted after an error.
            if (!openTransaction())
            { 
                _waitForNew = false;
                throw new Exception(Resources.TargetCommError);
            }

            while (_waitForNew)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    _waitForNew = false;
                }
                else
                {
                    // populate the monitor read queue
                    _mngr.PopulateMonitorRegisterQueue(_read_requests);

                    // Each pass starts with the manager refilling the read queue. total is the
                    // number of reads in this pass and is used for progress.
                    int total = _read_requests.Count;
                    int progress = 0;
                    worker.ReportProgress(0);

                    // Each inner iteration sends at most one command, then one queued write, then
                    // one read, so commands and writes wait behind at most one read. The inner
                    // loop ends when all three queues are empty.
                    while (_commands.Count > 0 || (_write_requests.Count > 0 || _read_requests.Count > 0))
                    {
                        // excecute commands first
                        if (_commands.Count > 0)
                        {
                            string action;
                            // Taken under the lock SendCommand uses. The command leaves the queue
                            // before the cancel check, so one dequeued at cancellation is not
                            // sent.
                            lock (_commands) action = _commands.Dequeue();

                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                _waitForNew = false;
                                break;
                            }

                            if (action != null && action != string.Empty)
                            {
                                if (action == "CTX.EXE.ACTION")
                                {
                                    // An ACTION entry is paired with the next value in _actions,
                                    // taken under the same _commands lock that SendCommandAction
                                    // holds. If no action remains, the entry is skipped.
                                    if (_actions.Count > 0)
                                    {
                                        int[] values = new int[3];
                                        values[0] = _mngr.GetExecCommandSymbol(action);
                                        UInt32 act;
                                        lock (_commands) act = _actions.Dequeue();
                                        values[1] = (int)(act & UInt16.MaxValue);
                                        values[2] = (int)((act >> 16) & UInt16.MaxValue);
                                        if (!sendWriteMultipleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, values.Length, values))
                                        {
                                            _waitForNew = false;
                                            throw new Exception(Resources.TargetCommSendingError);
                                        }
                                    }
                                }
                                else if (action == "CTX.EXE.SET.RTC")
                                {
                                    // Same five-register layout as SendDateTime, built from the
                                    // _syncRtc value present when the command is reached.
                                    int[] values = new int[5];
                                    values[0] = _mngr.GetExecCommandSymbol(action);
                                    values[1] = _syncRtc.Year;
                                    values[2] = _syncRtc.Month;
                                    values[3] = _syncRtc.Day + (_syncRtc.Hour << 8);
                                    values[4] = _syncRtc.Minute + (_syncRtc.Second << 8);
                                    if( !sendWriteMultipleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, values.Length, values))
                                    {
                                        _waitForNew = false;
                                        throw new Exception(Resources.TargetCommSendingError);
                                    }
                                }
                                else if (action == "CTX.EXE.SET.UTC")
                                {
                                    int[] values = new int[5];
                                    values[0] = _mngr.GetExecCommandSymbol(action);
                                    DateTime utc = _syncRtc.ToUniversalTime();
                                    values[1] = utc.Year;
                                    values[2] = utc.Month;
                                    values[3] = utc.Day + (utc.Hour << 8);
                                    values[4] = utc.Minute + (utc.Second << 8);
                                    if( !sendWriteMultipleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, values.Length, values))
                                    { 
                                        _waitForNew = false;
                                        throw new Exception(Resources.TargetCommSendingError);
                                    }
                                }
                                else 
                                { 
                                    // Any other command is a single write of its resolved code to
                                    // REQ_EXE_ADDR. A failed send ends the session with
                                    // TargetCommSendingError.
                                    if( !sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol(action)) )
                                    {
                                        _waitForNew = false;
                                        throw new Exception(Resources.TargetCommSendingError);
                                    }
                                }
                            }
                        }

                        // excecute write requests
                        if (_write_requests.Count > 0)
                        {
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                _waitForNew = false;
                                break;
                            }

                            RtuModbusRequest request;
                            // Locked because SendWriteRequest enqueues from the calling thread
                            // while this loop dequeues.
                            lock (_write_requests) request = _write_requests.Dequeue();

                            if (!sendWriteMultipleRequest(request.RequestEntity, request.RequestAddress, request.RequestQuantity, request.GetRegs()))
                            {
                                _waitForNew = false;
                                throw new Exception(Resources.TargetCommSendingError);
                            }
                        }

                        // excecute read requests
                        if (_read_requests.Count > 0)
                        {
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                _waitForNew = false;
                                break;
                            }

                            // Not locked: the manager fills this queue on this thread, and
                            // StartBatchRead cannot add to it while this job runs.
                            RtuModbusRequest request = _read_requests.Dequeue();

                            int[] regs = sendReadRequest(request.RequestEntity, request.RequestAddress, request.RequestQuantity);
                            // A read that returns no data is treated as a communication failure
                            // and ends the monitor.
                            if (regs != null && regs.Length > 0)
                            {
                                request.SetRegs(ref regs, false);
                                {
                                    progress++;
                                    // The request travels as user state so
                                    // background_MonitorProgressChanged can notify it. With 4
                                    // reads the progress is (100+2)/4 = 25, then 50, 75 and 100.
                                    worker.ReportProgress((progress * 100 + total / 2) / total, request);
                                } 
                            }
                            else
                            {
                                _waitForNew = false;
                                throw new Exception(Resources.TargetCommSendingError);
                            }
                        }
                        else
                        {
                            // Shown when a pass has only commands or writes left.
                            worker.ReportProgress(100);
                        }
                    }

                    // Waits up to 500 ms before the next pass, or less when a queued item has
                    // released the semaphore. Releases not yet consumed make the next waits return
                    // at once.
                    if (!e.Cancel)
                    {
                        // wait for new query
                        _monitorSync.WaitOne(500);
                    }
                }
            }

            // Reached after a cancel; the job then completes as Cancelled.
            closeTransaction();
        }

        void background_MonitorProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged runs on the thread that started the worker when that thread is the
            // UI thread, so NotifyUpdate listeners run there. Reports without a request only
            // update the bar.
            RtuModbusRequest request = (RtuModbusRequest)e.UserState;
            if (request != null && request.IsChanged)
                request.NotifyUpdate();

            WorkspaceManager.Windows.UpdateWorkProgress(e.ProgressPercentage);
        }

        void background_MonitorCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancel and a normal end are handled alike; only an error is shown and logged.
            if (e.Error != null)
            {
                WorkspaceManager.Windows.ShowMonitorError(e.Error.Message);

                LogHelper.Message.AddItem(LogLevel.Error, LogFacility.ProgramStateManager, e.Error.Message);
            }

            _bw.DoWork -= new DoWorkEventHandler(background_DoMonitor);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_MonitorProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_MonitorCompleted);

            WorkspaceManager.Windows.HideWorkProgress();

            closeTransaction();
        }

        #endregion

        #region background batch read

        void background_DoBatchRead(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // send all requests
            if (_read_requests != null && _read_requests.Count > 0)
            {
                // get the modbus port
                if (!openTransaction())
                {
                    throw new Exception(Resources.TargetCommError);
                }

                // With an empty queue nothing is opened or read, yet completion still raises
                // BatchCompleteEvent.
                int total = _read_requests.Count;
                int progress = 0;

                //list them
                worker.ReportProgress(0);

                // Reads are taken in queue order, with a cancel check before each one. A read
                // without data ends the batch with an error, and the requests not yet read stay in
                // the shared queue.
                while( !e.Cancel && _read_requests.Count > 0)
                {
                    // excecute read requests
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    RtuModbusRequest request = _read_requests.Dequeue();
                    int[] regs = sendReadRequest(request.RequestEntity, request.RequestAddress, request.RequestQuantity);
                    if (regs != null && regs.Length > 0)
                    {
                        request.SetRegs(ref regs, false);
                        {
                            progress++;
                            // Rounded progress, as in the other jobs. The request goes along as
                            // user state so it can be notified.
                            worker.ReportProgress((progress * 100 + total / 2) / total, request);
                        }
                    }
                    else { 
                        throw new Exception(Resources.TargetCommSendingError);
                    }
                }

                // Also reached after a cancel, so in both cases the bar shows 100 and the port is
                // closed.
                worker.ReportProgress(100);
                closeTransaction();
            }
        }

        void background_BatchReadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Same handling as the monitor: notify changed requests, then update the bar.
            RtuModbusRequest request = (RtuModbusRequest)e.UserState;
            if (request != null && request.IsChanged)
                request.NotifyUpdate();

            WorkspaceManager.Windows.UpdateWorkProgress(e.ProgressPercentage);
        }

        void background_BatchReadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                WorkspaceManager.Windows.ShowMonitorError(e.Error.Message);

                LogHelper.Message.AddItem(LogLevel.Error, LogFacility.ProgramStateManager, e.Error.Message);
            }

            // Raised on every outcome, including errors and cancel, with EventArgs.Empty. The
            // handler is removed right after, so it fires once per batch.
            OnBatchComplete(EventArgs.Empty);
            BatchCompleteEvent -= _batchHandler;
            _batchHandler = null;

            _bw.DoWork -= new DoWorkEventHandler(background_DoBatchRead);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_BatchReadProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_BatchReadCompleted);

            WorkspaceManager.Windows.HideWorkProgress();

            closeTransaction();
        }

        #endregion

        #region background update

        void background_DoUpdate(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Retry budget of 40 attempts until the first block is accepted. Each success sets it
            // to 1, so after that a single failed block ends the update; failed attempts are 500
            // ms apart.
            int retry = 40;

            // Nothing happens unless StartFirmwareUpdate set a positive size and the file still
            // exists.
            if (_firmwareSize > 0 && _firmwarePath != null && File.Exists(_firmwarePath))
            {
                using (BinaryReader csvw = new BinaryReader(File.Open(_firmwarePath, FileMode.Open, FileAccess.Read)))
                {
                    if (csvw != null)
                    {
                        Int32 global_write_idx = 0;
                        
                        // Size of the whole file, used only for the progress percentage.
                        Int32 total = (Int32)_firmwareSize;

                        worker.ReportProgress(0);

                        // get the modbus port
                        if (!openTransaction())
                            throw new Exception(Resources.TargetCommError);

                        // reset config
                        System.Threading.Thread.Sleep(500);

                        // CTX.EXE.RESET.CONFIG is sent only when a target is selected, while
                        // CMD_EXE_FW_START is always sent. The steps are 500 ms apart.
                        if (WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null && !sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, _mngr.GetExecCommandSymbol("CTX.EXE.RESET.CONFIG")))
                            throw new Exception(Resources.UpdateFirmwareError);

                        // start
                        System.Threading.Thread.Sleep(500);
                        if (!sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, CMD_EXE_FW_START))
                            throw new Exception(Resources.UpdateFirmwareError);

                        System.Threading.Thread.Sleep(500);
                        worker.ReportProgress(1);

                        // load by chunk of 4kB
                        byte[] chunk = csvw.ReadBytes(4096);
                        // A K64_FW_LENGHT file is 921600 bytes, exactly 225 chunks of 4096. The
                        // read after the last chunk returns no bytes and ends the loop.
                        while (chunk.Length == 4096) // read the whole chunk
                        {
                            // Each 4096-byte chunk is sent as 32 blocks of 128 bytes. chunk_idx is
                            // the offset inside the chunk, and global_write_idx is the byte offset
                            // in the file that the device receives as the address.
                            Int32 chunk_idx = 0;

                            // load each packet
                            for (int idx = 0; idx < 32; idx++)
                            {
                                // cancel it ?
                                if (worker.CancellationPending)
                                {
                                    e.Cancel = true;
                                    break;
                                }

                                // serial com error (retry)
                                bool block_sent = false;
                                while (!block_sent && retry > 0)
                                {
                                    if (sendUpdateBlock(global_write_idx, chunk_idx, chunk))
                                    {
                                        chunk_idx += 128;
                                        global_write_idx += 128;

                                        // Progress runs from 2 to 100. After the first block,
                                        // (128*98 + 460800)/921600 = 0 gives 2; after the last,
                                        // (921600*98 + 460800)/921600 = 98 gives 100.
                                        worker.ReportProgress(2 + (global_write_idx * 98 + total / 2) / total);
                                        
                                        retry = 1;
                                        block_sent = true;
                                    }

                                    else
                                    {
                                        retry--;
                                        if (retry <= 0) {
                                            // too much errors
                                            throw new Exception(Resources.UpdateFirmwareError);
                                        }

                                        System.Threading.Thread.Sleep(500);
                                    }
                                }
                            }

                            // A cancel inside the 32 blocks leaves the chunk loop, and
                            // CMD_EXE_FW_END is then not sent.
                            if (e.Cancel)
                                break;

                            // load next chunk
                            chunk = csvw.ReadBytes(4096);
                        }

                        csvw.Close();

                        // end
                        if (!e.Cancel && !sendWriteSingleRequest(ModbusEntityTable.HOLDING_REGISTERS, REQ_EXE_ADDR, CMD_EXE_FW_END))
                            throw new Exception(Resources.UpdateFirmwareError);

                        // On success the port is closed here; after an error,
                        // background_UpdateCompleted closes it.
                        closeTransaction();
                    }
                }

            }
        }

        void background_UpdateProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Every report is shown as Running; background_UpdateCompleted sets the final state.
            WorkspaceManager.Windows.UpdateFirmwareProgressForm(Windows.Panel.UpgradeProgressFormState.Running, e.ProgressPercentage);
        }

        void background_UpdateCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error takes precedence over Cancelled.
            if (e.Error != null)
            {
                WorkspaceManager.Windows.UpdateFirmwareProgressForm(Windows.Panel.UpgradeProgressFormState.Error, 0);

                LogHelper.Message.AddItem(LogLevel.Error, LogFacility.ProgramStateManager, e.Error.Message);
            }
            else if (e.Cancelled)
            {
                WorkspaceManager.Windows.UpdateFirmwareProgressForm(Windows.Panel.UpgradeProgressFormState.Abort, 0);
            }
            else
            {
                WorkspaceManager.Windows.UpdateFirmwareProgressForm(Windows.Panel.UpgradeProgressFormState.Completed, 0);
            }

            _bw.DoWork -= new DoWorkEventHandler(background_DoUpdate);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_UpdateProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_UpdateCompleted);

            closeTransaction();

            // The model is reset and the target dropped only when no project is visible.
            // StartFirmwareUpdate calls RemoveProject beforehand whenever allow_open is true.
            if (!WorkspaceManager.Windows.IsProjectVisible)
            {
                _device.ModelState = DeviceModelState.Unknown;
                _isOptionUndef = true;
                WorkspaceManager.CurrentWorkspace.RemoveTarget();
            }

            // Every firmware job ends disconnected, whatever the outcome, so the device has to be
            // probed and opened again.
            updateConnection(false);

            WorkspaceManager.Windows.UpdateTitles();

            // Cleared so background_DoUpdate cannot run on this file again without a new
            // StartFirmwareUpdate.
            _firmwarePath = null;
            _firmwareSize = 0;
        }

        #endregion
    }
}
