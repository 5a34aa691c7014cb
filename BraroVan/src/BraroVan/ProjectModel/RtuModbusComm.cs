using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using Controlli;
using BraroVan.Properties;
using BraroVan.RtuModel;
using BraroVan.Panels;

namespace BraroVan.ProjectModel
{
    // Define a delegate for the StartBatchRead user event completed handler
    public delegate void RtuModbusCommBatchCompleteEventHandler(object sender, System.EventArgs e);

    public class RtuModbusComm
    {
        #region const
        private const int REQ_EXE_ADDR = 9000;
        #endregion

        #region private
        // parent
        private RtuModelManager _mngr;
        // communication
        private clsSeriale _com;
        private clsModbus _rtu;
        private BackgroundWorker _bw;
        // status
        private bool _isRtuConnect;
        private bool _isMonitorRunning;
        private string _lastPort;
        private RtuDeviceInfo _device;
        // monitor
        private Queue<UInt32> _actions;
        private Queue<string> _commands;
        private Queue<RtuModbusRegister> _regs;
        private DateTime _syncRtc;
        static Semaphore _monitorSync;
        // background batch
        event RtuModbusCommBatchCompleteEventHandler _batchCompleteEvent;
        RtuModbusCommBatchCompleteEventHandler _batchCompleteHandler;
        // upgrade
        string _upgradeFilename;
        // upload
        private bool _eraseflash;
        #endregion

        #region constructor and destructor
        public RtuModbusComm(RtuModelManager mngr)
        {
            _mngr = mngr;
            _com = new clsSeriale();
            _rtu = new clsModbus();
            _device = new RtuDeviceInfo(mngr);

            _rtu.Modbus_setSerial(ref _com);
            _rtu.nRetry = 3;
            _rtu.Timeout = 1000;
            _rtu.Address = 1;

            _bw = new BackgroundWorker();
            _bw.WorkerSupportsCancellation = true;
            _bw.WorkerReportsProgress = true;

            _actions = new Queue<uint>();
            _commands = new Queue<string>();
            _regs = new Queue<RtuModbusRegister>();
            _monitorSync = new Semaphore(0, 99999);
        }

        #endregion

        #region event protected method
        protected virtual void OnBatchComplete(System.EventArgs e)
        {
            if (_batchCompleteEvent != null)
            {
                _batchCompleteEvent(this, e);
            }
        }
        #endregion

        #region properties
        public bool IsConnected
        {
            get { return _isRtuConnect; }
        }
        public string Port
        {
            get { return _lastPort; }
        }
        public RtuDeviceInfo Device
        {
            get { return _device; }
        }
        #endregion

        #region public methods (foreground)
        public bool TestConnection(string port)
        {
            return testConnectionOnPort(port);
        }
        public bool UpdateConnection()
        {
            if ((_isRtuConnect == false) ||
                (_lastPort == null) ||
                (_bw.IsBusy == true) ||
                (testConnectionOnPort(_lastPort) == false))
            {
                return false;
            }
            return true;
        }
        public bool IsDeviceFirmwareUpdateAllowed()
        {
            if ((_isRtuConnect == false) ||
                (_lastPort == null) ||
                (_bw.IsBusy == true) ||
                (testConnectionOnPort(_lastPort) == false) ||
                (_device == null) || (_device.IsFirmwareSealCompatible == false))
            {
                return false;
            }
            return true;
        }
        public bool SearchConnection()
        {
            System.String[] ports = SerialPort.GetPortNames();
            Array.Sort(ports);
            Array.Reverse(ports);
            if (ports != null)
            {
                foreach (string port in ports)
                {
                    if (testConnectionOnPort(port) == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public void OpenConnection(bool supported)
        {
            if (supported == true)
            {
                updateConnection(true);
            }
            else
            {
                updateConnection(false);
            }
        }
        public void CloseConnection()
        {
            if ((_bw.WorkerSupportsCancellation) && (_bw.IsBusy))
            {
                _isMonitorRunning = false;
                _bw.CancelAsync();
            }
            else
            {
                closeCom();
            }
            updateConnection(false);
        }
        public void StartConfigUpload(bool EraseFlash = false)
        {
            _eraseflash = EraseFlash;
            if ((_isRtuConnect == true) &&
                (_lastPort != null) &&
                (_bw.IsBusy == false))
            {
                _mngr.Project.WindowManager.ShowSendConfigForm(_mngr.Project);
                _mngr.DebugSaveRegs("");
                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = true;
                _bw.DoWork += new DoWorkEventHandler(background_DoConfig);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_ConfigProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_ConfigCompleted);
                _bw.RunWorkerAsync();
            }
        }
        public void StartMonitor()
        {
            if ((_isRtuConnect == true) &&
                (_lastPort != null) &&
                (_bw.IsBusy == false))
            {
                _mngr.Project.WindowManager.ShowWorkProgress("Running Monitor");
                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = true;
                _bw.DoWork += new DoWorkEventHandler(background_DoMonitor);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_MonitorProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_MonitorCompleted);
                _isMonitorRunning = true;
                _bw.RunWorkerAsync();
            }
        }
        public void StartBatchRead(string message, List<RtuModbusRegister> regs, RtuModbusCommBatchCompleteEventHandler handler)
        {
            if ((_isRtuConnect == true) &&
                (_lastPort != null) &&
                (_bw.IsBusy == false))
            {
                _mngr.Project.WindowManager.ShowWorkProgress(message);
                if (regs != null)
                {
                    foreach (RtuModbusRegister reg in regs)
                    {
                        _regs.Enqueue(reg);
                    }
                }
                if (handler != null)
                {
                    _batchCompleteHandler = handler;
                    _batchCompleteEvent += new RtuModbusCommBatchCompleteEventHandler(handler);
                }
                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = true;
                _bw.DoWork += new DoWorkEventHandler(background_DoBatchRead);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_BatchReadProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_BatchReadCompleted);
                _bw.RunWorkerAsync();
            }
        }
        public void StartFirmwareUpdate(string filename)
        {
            if ((_isRtuConnect == true) &&
                (_lastPort != null) &&
                (_bw.IsBusy == false) &&
                (filename != null) && (File.Exists(filename) == true))
            {
                int result = 0;
                RtuFirmwareInfo fwInfo = new RtuFirmwareInfo(0, 0, 0, 0, 0, 0);
                string warning = null;
                // read firmware info
                _upgradeFilename = filename;
                BinaryReader reader = new BinaryReader(File.Open(_upgradeFilename, FileMode.Open));
                if (reader != null)
                {
                    reader.BaseStream.Position = 520176;
                    fwInfo.FW_OPTIONS = reader.ReadUInt16();
                    fwInfo.FW_MODEL = reader.ReadUInt16();
                    fwInfo.MACHINE_ID = reader.ReadUInt16();
                    fwInfo.FW_CODE = reader.ReadUInt16();
                    fwInfo.FW_REVISION = reader.ReadUInt16();
                    fwInfo.FW_BUILD = reader.ReadUInt16();
                    reader.Close();
                }
                // get rtu connected firmware version
                result = _device.CheckFirmwareUpdate(fwInfo);
                // check update
                if (result == -1)
                {
                    MessageBox.Show(Resources.RtuFirmwareMachineError, Resources.RtuFirmwareUpdate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (result == 0)
                {
                    MessageBox.Show(Resources.RtuFirmwareUpdateSkip, Resources.RtuFirmwareUpdate, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (result == 1)
                {
                    warning = Resources.RtuFirmwareVersion + " " + _device.GetRevisionLabel() + "\n" +
                              Resources.RtuFirmwareUpdateVersion + " " + fwInfo.GetRevisionLabel() + "\n" +
                              Resources.RtuFirmwareSealError;
                }
                else if (result == 2)
                {
                    warning = Resources.RtuFirmwareVersion + " " + _device.GetRevisionLabel() + "\n" +
                              Resources.RtuFirmwareUpdateVersion + " " + fwInfo.GetRevisionLabel() + "\n" +
                              Resources.RtuFirmwareUpdateModelWarning;
                }
                else
                {
                    warning = Resources.RtuFirmwareVersion + " " + _device.GetRevisionLabel() + "\n" +
                              Resources.RtuFirmwareUpdateVersion + " " + fwInfo.GetRevisionLabel() + "\n" +
                              Resources.RtuFirmwareUpdateConfirm;
                }
                // show dialog
                if (warning != null)
                {
                    DialogResult result1 = MessageBox.Show(warning, Resources.RtuFirmwareUpdate, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (result1 == DialogResult.Yes)
                    {
                        // send extract SD
                        if(_device.IsBootloaderReady == false)
                        {
                            if (_com.Serial_isOpen() == false)
                            {
                                openCom(_lastPort);
                            }
                            int[] regs = sendReadHoldingRegisterRequest(7,1);
                            if((regs != null) && (regs.Length == 1) && ((regs[0] & 64) == 64))
                            {
                                if (sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32("MODBUS_EXE_SD_UNMOUNT")) == false)
                                {
                                    throw new Exception(Resources.RtuModbusUpdateError);
                                }
                                MessageBox.Show(Resources.RtuFirmwareUpdateExtractSD, Resources.RtuFirmwareUpdate, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            closeCom();
                        }
                        // prepare progress
                        _bw.WorkerReportsProgress = true;
                        _bw.WorkerSupportsCancellation = true;
                        _bw.DoWork += new DoWorkEventHandler(background_DoUpdate);
                        _bw.ProgressChanged += new ProgressChangedEventHandler(background_UpdateProgressChanged);
                        _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_UpdateCompleted);
                        _bw.RunWorkerAsync();
                        _mngr.Project.WindowManager.ShowUpdateProgressForm(_mngr.Project);
                    }
                }
            }
        }
        public void AbortBackgroundWork()
        {
            if ((_bw.WorkerSupportsCancellation) && (_bw.IsBusy))
            {
                _isMonitorRunning = false;
                _bw.CancelAsync();
            }
        }
        public bool SendCommand(string cmd)
        {
            bool responce = false;
            if ((cmd != null) && (cmd != "MODBUS_EXE_ACTION") && (cmd != "MODBUS_EXE_SET_RTC"))
            {
                if (_isMonitorRunning)
                {
                    lock (_commands)
                    {
                        _commands.Enqueue(cmd);
                    }
                    _monitorSync.Release();
                    responce = true;
                }
                else
                {
                    if ((_com.Serial_isOpen() == false) && (openCom(_lastPort) == false))
                    {
                        return false;
                    }
                    int cmdVal = _mngr.GetSymbolValueS32(cmd);
                    responce = sendWriteSingleRegisterRequest(REQ_EXE_ADDR, cmdVal);
                    closeCom();
                }
            }
            return responce;
        }
        public bool SendCommandAction(UInt32 act)
        {
            bool responce = false;
            if (act != 0)
            {
                if (_isMonitorRunning)
                {
                    lock (_commands)
                    {
                        _actions.Enqueue(act);
                        _commands.Enqueue("MODBUS_EXE_ACTION");
                    }
                    _monitorSync.Release();
                    responce = true;
                }
                else
                {
                    if ((_com.Serial_isOpen() == false) && (openCom(_lastPort) == false))
                    {
                        return false;
                    }
                    int[] values = new int[3];
                    values[0] = _mngr.GetSymbolValueS32("MODBUS_EXE_ACTION");
                    values[1] = (int)(act & 0x0000FFFF);
                    values[2] = (int)((act >> 16) & 0x0000FFFF);
                    responce = sendWriteMultipleRegisterRequest(REQ_EXE_ADDR, values.Length, values);
                    closeCom();
                }
            }
            return responce;
        }
        public bool SendReadRegister(RtuModbusRegister reg)
        {
            bool responce = false;
            if ((reg != null) && (_isMonitorRunning == false))
            {
                if ((_com.Serial_isOpen() == false) && (openCom(_lastPort) == false))
                {
                    return false;
                }
                int[] regs = sendReadHoldingRegisterRequest(reg.RequestAddress, reg.Quantity);
                if ((regs != null) && (regs.Length > 0))
                {
                    reg.SetRegs(ref regs);
                    if(reg.IsChanged)
                    {
                        reg.NotifyUpdate();
                    }
                    responce = true;
                }
                closeCom();
            }
            return responce;
        }
        public bool SendWriteRegister(RtuModbusRegister reg)
        {
            bool responce = false;
            if ((reg != null) && (_isMonitorRunning == false))
            {
                if ((_com.Serial_isOpen() == false) && (openCom(_lastPort) == false))
                {
                    return false;
                }
                responce = sendWriteMultipleRegisterRequest(reg.RequestAddress, reg.Quantity, reg.GetRegs());
                closeCom();
            }
            return responce;
        }
        public bool SendDateTime(DateTime datetime)
        {
            bool responce = false;
            _syncRtc = datetime;
            if (_isMonitorRunning)
            {
                lock (_commands)
                {
                    _commands.Enqueue("MODBUS_EXE_SET_RTC");
                }
                _monitorSync.Release();
                responce = true;
            }
            else
            {
                if ((_com.Serial_isOpen() == false) && (openCom(_lastPort) == false))
                {
                    return false;
                }
                int[] values = new int[5];
                values[0] = _mngr.GetSymbolValueS32("MODBUS_EXE_SET_RTC");
                values[1] = _syncRtc.Year;
                values[2] = _syncRtc.Month;
                values[3] = _syncRtc.Day + (_syncRtc.Hour << 8);
                values[4] = _syncRtc.Minute + (_syncRtc.Second << 8);
                responce = sendWriteMultipleRegisterRequest(REQ_EXE_ADDR, values.Length, values);
                closeCom();
            }
            return responce;
        }
        public void Remove()
        {
            if (_rtu != null)
            {
                _rtu = null;
            }
            if (_com != null)
            {
                if (_com.Serial_isOpen())
                {
                    closeCom();
                }
                _com = null;
            }
            _mngr = null;
        }
        #endregion
        #region private methods
        private bool testConnectionOnPort(string port)
        {
            bool result = false;
            if ((_com != null) && (_rtu != null))
            {
                if (_com.Serial_isOpen())
                {
                    closeCom();
                }
                if (openCom(port) == true)
                {
                    int[] regs = sendReadHoldingRegisterRequest(0, 7);
                    if (_device.ReadInfos(regs) == true)
                    {
                        _lastPort = port;
                        result = true;
                        regs = sendReadHoldingRegisterRequest(9200, 60);
                        if ((regs != null) && (regs.Length == 60))
                        {
                            _device.ReadDefines(regs);
                        }
                        regs = sendReadHoldingRegisterRequest(1002, 8);
                        if ((regs != null) && (regs.Length == 8))
                        {
                            _device.ReadConfigGUID(regs);
                        }
                        regs = sendReadHoldingRegisterRequest(_mngr.GetTagModbusRequestAddress("cfg.cloud.device_name"), 16);
                        if ((regs != null) && (regs.Length == 16))
                        {
                            _device.ReadDeviceName(regs);
                        }
                    }
                    closeCom();
                }
            }
            return result;
        }
        private void updateConnection(bool connect)
        {
            if (connect)
            {
                _isRtuConnect = true;
                _mngr.Project.WindowManager.UpdateRtuConnectionState(true);
            }
            else
            {
                _isRtuConnect = false;
                _lastPort = null;
                _device.Clear();
                _mngr.Project.WindowManager.UpdateRtuConnectionState(false);
            }
        }
        private bool openCom(string port)
        {
            bool result = false;
            if (_com != null)
            {
                try
                {
                    _com.Serial_Open(port, 115200, Parity.None, 8, StopBits.One, 100, Handshake.None);
                }
                catch (Exception ex)
                {
#if (DEBUG || DEVELOPMENT || STAGING)
                    MessageBox.Show(Resources.RtuModbusCommError + '\n' + ex.ToString());
#endif
                    _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, ex.Message);
                }
                if (_com.Serial_isOpen())
                {
                    result = true;
                    _com.setDTR(true);
                    _com.setRTS(true);
                }
            }
            return result;
        }
        private int[] sendReadHoldingRegisterRequest(int addr, int qty)
        {
            int[] regs = null;
            try
            {
                regs = _rtu.Read_Holding_Registers(addr, qty);
            }
            catch(Exception ex)
            {
#if (DEBUG || DEVELOPMENT || STAGING)
                MessageBox.Show(Resources.RtuModbusCommError + '\n' + ex.ToString());
#endif
                _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, ex.Message);
            }
            return regs;
        }
        private bool sendWriteSingleRegisterRequest(int addr, int value)
        {
            byte[] cmd = null;
            try
            {
                cmd = _rtu.Write_Single_Register(addr, value);
            }
            catch (Exception ex)
            {
#if (DEBUG || DEVELOPMENT || STAGING)
                    MessageBox.Show(Resources.RtuModbusCommError + '\n' + ex.ToString());
#endif
                _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, ex.Message);
            }
            if ((cmd != null) && (cmd.Length > 0))
            {
                return true;
            }
            return false;
        }
        private bool sendWriteMultipleRegisterRequest(int addr, int qty, int[] values)
        {
            byte[] cmd = null;
            try
            {
                cmd = _rtu.Write_Multiple_Register(addr, qty, ref values);
            }
            catch (Exception ex)
            {
#if (DEBUG || DEVELOPMENT || STAGING)
                    MessageBox.Show(Resources.RtuModbusCommError + '\n' + ex.ToString());
#endif
                _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, ex.Message);
            }
            if ((cmd != null) && (cmd.Length > 0))
            {
                return true;
            }
            return false;
        }
        private bool sendUpdateBlock(int addr, int chunkidx, byte[] chunk)
        {
            bool alreadyWrite = true;
            int currentValue = 0xFFFF;
            int[] array = new int[67];
            byte[] cmd = null;
            array[0] = 0xFB01;
            byte[] addrBytes = BitConverter.GetBytes(addr);
            array[1] = (addrBytes[1] << 8) + addrBytes[0];
            array[2] = (addrBytes[3] << 8) + addrBytes[2];
            for (int i = 0; i < 64; i++)
            {
                currentValue = chunk[chunkidx++] << 8;
                currentValue += chunk[chunkidx++] & 0xFF;
                if (currentValue != 0xFFFF)
                {
                    alreadyWrite = false;
                }
                array[3 + i] = currentValue;
            }
            if (alreadyWrite)
            {
                return true;
            }
            try
            {
                cmd = _rtu.Write_Multiple_Register(REQ_EXE_ADDR, 67, ref array);
            }
            catch (Exception ex)
            {
#if (DEBUG || DEVELOPMENT || STAGING)
                    MessageBox.Show(Resources.RtuModbusCommError + '\n' + ex.ToString());
#endif
                _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, ex.Message);
            }
            if ((cmd != null) && (cmd.Length > 0))
            {
                return true;
            }
            return false;
        }
        private bool closeCom()
        {
            if (_com != null)
            {
                if (_com.Serial_isOpen())
                {
                    try
                    {
                        _com.Serial_Close();
                    }
                    catch (Exception ex)
                    {
#if (DEBUG || DEVELOPMENT || STAGING)
                        MessageBox.Show(Resources.RtuModbusCommError + '\n' + ex.ToString());
#endif
                        _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, ex.Message);
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region private methods (background)
        private void background_DoConfig(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            List<RtuModbusRegister> regs = _mngr.GetDownloadRegisters();
            if ((regs != null) && (regs.Count > 0))
            {
                int regsCount = regs.Count;
                int count = 0;
                worker.ReportProgress(0);
                // open low level communication
                if ((_com.Serial_isOpen() == false) && (openCom(_lastPort) == false))
                {
                    throw new Exception(Resources.RtuModbusCommError);
                }
                Thread.Sleep(500);
                // send reset config register
                if (sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32("MODBUS_EXE_RESET_CONFIG")) == false)
                {
                    throw new Exception(Resources.RtuSetupUploadError);
                }
                Thread.Sleep(500);
                foreach (RtuModbusRegister item in regs)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    if (sendWriteMultipleRegisterRequest(item.RequestAddress, item.Quantity, item.GetRegs()) == true)
                    {
                        count++;
                        worker.ReportProgress((count * 100 + regsCount / 2) / regsCount, DownloadProgressFormState.Running);
                    }
                    else
                    {
                        throw new Exception(Resources.RtuSetupUploadError + " : " + item.Name);
                    }
                }
                if (_eraseflash && !e.Cancel)
                {
                    if (sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32("MODBUS_EXE_ERASE_LOG")) == false)
                    {
                        throw new Exception(Resources.RtuSetupUploadEraseLogError);
                    }
                    int seconds = 15;
                    for (int i = 0; i <= seconds; i++)
                    {
                        worker.ReportProgress((i * 100 + seconds / 2) / seconds, DownloadProgressFormState.ErasingLogs);
                        Thread.Sleep(1000);
                    }
                }
                if (!e.Cancel)
                {
                    // save and reset
                    if (sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32("MODBUS_EXE_SAVE_CONFIG")) == false)
                    {
                        throw new Exception(Resources.RtuSetupUploadError);
                    }
                    if (sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32("MODBUS_EXE_RESET")) == false)
                    {
                        throw new Exception(Resources.RtuSetupUploadError);
                    }
                }
                // close low level communication
                closeCom();
                // clear regs
                regs.Clear();
            }
        }
        private void background_ConfigProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
            {
                _mngr.Project.WindowManager.UpdateSendConfigForm(DownloadProgressFormState.Running, e.ProgressPercentage);
            }
            else
            {
                _mngr.Project.WindowManager.UpdateSendConfigForm((DownloadProgressFormState)e.UserState, e.ProgressPercentage);
            }
        }
        private void background_ConfigCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _mngr.Project.WindowManager.UpdateSendConfigForm(DownloadProgressFormState.Error, 0);
                _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, e.Error.Message);
                closeCom();
            }
            else if (e.Cancelled)
            {
                _mngr.Project.WindowManager.UpdateSendConfigForm(DownloadProgressFormState.Abort, 0);
            }
            else
            {
                _mngr.Project.WindowManager.UpdateSendConfigForm(DownloadProgressFormState.Completed, 0);
            }
            _bw.DoWork -= new DoWorkEventHandler(background_DoConfig);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_ConfigProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_ConfigCompleted);
            closeCom();
        }
        private void background_DoMonitor(object sender, DoWorkEventArgs e)
        {
            bool monitoring = true;
            BackgroundWorker worker = sender as BackgroundWorker;
            // open low level communication
            if ((_com.Serial_isOpen() == false) && (openCom(_lastPort) == false))
            {
                monitoring = false;
                throw new Exception(Resources.RtuModbusCommError);
            }
            // start monitoring
            while (monitoring)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    monitoring = false;
                    break;
                }
                else
                {
                    _mngr.UpdateMonitorRegisters(_regs);
                    int regsCount = _regs.Count;
                    int count = 0;
                    worker.ReportProgress(0);
                    while ((_commands.Count > 0) || (_regs.Count > 0))
                    {
                        if (_commands.Count > 0)
                        {
                            string cmd;
                            lock (_commands)
                            {
                                cmd = _commands.Dequeue();
                            }
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                monitoring = false;
                                break;
                            }
                            if ((cmd != null) && (cmd != string.Empty))
                            {
                                if (cmd == "MODBUS_EXE_ACTION")
                                {
                                    if (_actions.Count > 0)
                                    {
                                        int[] values = new int[3];
                                        values[0] = _mngr.GetSymbolValueS32(cmd);
                                        uint act;
                                        lock (_commands)
                                        {
                                            act = _actions.Dequeue();
                                        }
                                        values[1] = (int)(act & 0x0000FFFF);
                                        values[2] = (int)((act >> 16) & 0x0000FFFF);
                                        if (sendWriteMultipleRegisterRequest(REQ_EXE_ADDR, values.Length, values) == false)
                                        {
                                            monitoring = false;
                                            throw new Exception(Resources.RtuModbusSendingError);
                                        }
                                    }
                                }
                                else if (cmd == "MODBUS_EXE_SET_RTC")
                                {
                                    int[] values = new int[5];
                                    values[0] = _mngr.GetSymbolValueS32(cmd);
                                    values[1] = _syncRtc.Year;
                                    values[2] = _syncRtc.Month;
                                    values[3] = _syncRtc.Day + (_syncRtc.Hour << 8);
                                    values[4] = _syncRtc.Minute + (_syncRtc.Second << 8);
                                    if (sendWriteMultipleRegisterRequest(REQ_EXE_ADDR, values.Length, values) == false)
                                    {
                                        monitoring = false;
                                        throw new Exception(Resources.RtuModbusSendingError);
                                    }
                                }
                                else if (sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32(cmd)) == false)
                                {
                                    monitoring = false;
                                    throw new Exception(Resources.RtuModbusSendingError);
                                }
                            }
                        }
                        if (_regs.Count > 0)
                        {
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                monitoring = false;
                                break;
                            }
                            RtuModbusRegister reg = _regs.Dequeue();
                            int[] regs = sendReadHoldingRegisterRequest(reg.RequestAddress, reg.Quantity);
                            if ((regs != null) && (regs.Length > 0))
                            {
                                reg.SetRegs(ref regs);
                                count++;
                                worker.ReportProgress((count * 100 + regsCount / 2) / regsCount, reg);
                            }
                            else
                            {
                                monitoring = false;
                                throw new Exception(Resources.RtuModbusSendingError);
                            }
                        }
                        else
                        {
                            worker.ReportProgress(100);
                        }
                    }
                    if (!e.Cancel)
                    {
                        _monitorSync.WaitOne(500);
                    }
                }
            }
            closeCom();
        }
        private void background_MonitorProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            RtuModbusRegister reg = (RtuModbusRegister)e.UserState;
            if (reg != null)
            {
                if(reg.IsChanged)
                {
                    reg.NotifyUpdate();
                }
            }
            _mngr.Project.WindowManager.UpdateWorkProgress(e.ProgressPercentage);
        }
        private void background_MonitorCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _isMonitorRunning = false;
            if (e.Error != null)
            {
                _mngr.Project.WindowManager.MonitorError(e.Error.Message);
                _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, e.Error.Message);
            }
            _bw.DoWork -= new DoWorkEventHandler(background_DoMonitor);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_MonitorProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_MonitorCompleted);
            _mngr.Project.WindowManager.HideWorkProgress();
            closeCom();
        }
        private void background_DoBatchRead(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if ((_regs != null) && (_regs.Count > 0))
            {
                // open low level communication
                if ((_com.Serial_isOpen() == false) && (openCom(_lastPort) == false))
                {
                    throw new Exception(Resources.RtuModbusCommError);
                }
                // start read
                int regsCount = _regs.Count;
                int count = 0;
                worker.ReportProgress(0);
                while ((e.Cancel == false) &&( _regs.Count > 0))
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        RtuModbusRegister reg = _regs.Dequeue();
                        int[] regs = sendReadHoldingRegisterRequest(reg.RequestAddress, reg.Quantity);
                        if ((regs != null) && (regs.Length > 0))
                        {
                            reg.SetRegs(ref regs);
                            count++;
                            worker.ReportProgress((count * 100 + regsCount / 2) / regsCount, reg);
                        }
                        else
                        {
                            throw new Exception(Resources.RtuModbusSendingError);
                        }
                    }
                }
                worker.ReportProgress(100);
                closeCom();
            }
        }
        private void background_BatchReadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            RtuModbusRegister reg = (RtuModbusRegister)e.UserState;
            if (reg != null)
            {
                if(reg.IsChanged)
                {
                    reg.NotifyUpdate();
                }
            }
            _mngr.Project.WindowManager.UpdateWorkProgress(e.ProgressPercentage);
        }
        private void background_BatchReadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _mngr.Project.WindowManager.MonitorError(e.Error.Message);
                _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, e.Error.Message);
            }

            if(_batchCompleteHandler != null)
            {
                OnBatchComplete(System.EventArgs.Empty);
                // Remove the event handler
                _batchCompleteEvent -= new RtuModbusCommBatchCompleteEventHandler(_batchCompleteHandler);
                _batchCompleteHandler = null;
            }

            _bw.DoWork -= new DoWorkEventHandler(background_DoBatchRead);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_BatchReadProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_BatchReadCompleted);
            _mngr.Project.WindowManager.HideWorkProgress();

            closeCom();
        }
        #endregion

        #region upgrade
        private void background_DoUpdate(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if ((_upgradeFilename != null) && (File.Exists(_upgradeFilename)))
            {
                BinaryReader reader = new BinaryReader(File.Open(_upgradeFilename, FileMode.Open));
                if (reader != null)
                {
                    try
                    {
                    int retry = 40;
                    int offset = 0;
                    int noffset = 0;
                    int divide = 1024 * 512;
                    worker.ReportProgress(0);
                    // open low level communication
                    if ((_com.Serial_isOpen() == false) && (openCom(_lastPort) == false))
                    {
                        throw new Exception(Resources.RtuModbusCommError);
                    }
                    Thread.Sleep(500);
                    // send reset config register
                    if (sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32("MODBUS_EXE_RESET_CONFIG")) == false)
                    {
                        throw new Exception(Resources.RtuModbusUpdateError);
                    }
                    Thread.Sleep(500);
                    // send firmware start register
                    if (sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32("MODBUS_EXE_FW_START")) == false)
                    {
                        throw new Exception(Resources.RtuModbusUpdateError);
                    }
                    Thread.Sleep(500);
                    // send blocks
                    worker.ReportProgress(1);
                    byte[] chunk = reader.ReadBytes(4096);
                    while (chunk.Length == 4096)
                    {
                        noffset = 0;
                        for (int chunkof = 0; chunkof < 32; chunkof++)
                        {
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                break;
                            }
                            bool w = false;
                            while ((w == false) && (retry > 0))
                            {
                                if (sendUpdateBlock(offset, noffset, chunk) == true)
                                {
                                    noffset += 128;
                                    offset += 128;
                                    worker.ReportProgress(2 + (offset * 98 + divide / 2) / divide);
                                    retry = 1;
                                    w = true;
                                }
                                else
                                {
                                    retry--;
                                    if (retry <= 0)
                                    {
                                        throw new Exception(Resources.RtuModbusUpdateError);
                                    }
                                    else
                                    {
                                        Thread.Sleep(500);
                                    }
                                }
                            }
                        }
                        if (e.Cancel)
                            break;
                        chunk = reader.ReadBytes(4096);
                    }
                    reader.Close();
                    if (!e.Cancel)
                    {
                        // reset log file
                        if (sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32("MODBUS_EXE_RESET_LOG")) == false)
                        {
                            throw new Exception(Resources.RtuModbusUpdateError);
                        }
                    }
                    // send firmware end register
                    if (!e.Cancel && sendWriteSingleRegisterRequest(REQ_EXE_ADDR, _mngr.GetSymbolValueS32("MODBUS_EXE_FW_END")) == false)
                    {
                        throw new Exception(Resources.RtuModbusUpdateError);
                    }
                    // close low level communication
                    closeCom();
                    }
                    finally
                    {
                        reader.Close();
                    }
                }
                _upgradeFilename = null;
            }
        }
        private void background_UpdateProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            _mngr.Project.WindowManager.UpdateUpgradeProgressForm(UpgradeProgressFormState.Running, e.ProgressPercentage);
        }
        private void background_UpdateCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _mngr.Project.WindowManager.UpdateUpgradeProgressForm(UpgradeProgressFormState.Error, 0);
                _mngr.Project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, e.Error.Message);
            }
            else if (e.Cancelled)
            {
                _mngr.Project.WindowManager.UpdateUpgradeProgressForm(UpgradeProgressFormState.Abort, 0);
            }
            else
            {
                _mngr.Project.WindowManager.UpdateUpgradeProgressForm(UpgradeProgressFormState.Completed, 0);
            }
            _bw.DoWork -= new DoWorkEventHandler(background_DoUpdate);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_UpdateProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_UpdateCompleted);
            closeCom();
        }
        #endregion
    }
}
