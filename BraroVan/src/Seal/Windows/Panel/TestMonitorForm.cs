/*
 * Monitors and tests the selected RTU over the workspace serial link. The constructor takes the
 * target from the current workspace and fills the command combo box. It then calls initForm, which
 * reads configuration registers one at a time through SerialComm.SendReadRequest and, based on the
 * flags read, creates ITestMonitor objects bound to this form's labels, progress bars and list
 * view. The play button calls startTest, which starts every monitor and then the serial monitor
 * loop; stopTest aborts the serial background work. While the test runs, only the data groups are
 * enabled; while it is stopped, only the debug and manual refresh controls are enabled. Closing
 * the form removes the monitors and command items and releases every reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Seal.Rtu;
using Seal.Workspace;
using Seal.Properties;
using Seal.Document;
using Seal.Elements;
using System.Collections.Generic;

namespace Seal.Windows.Panel
{
    public partial class TestMonitorForm : Form
    {
        //Monitor
        private bool _isRunning;
        /// <summary>
        /// Title used for every message box: the open project's name, or the target label when no
        /// project document is open.
        /// </summary>
        private string _caption;
        //Hardware configuration
        private bool _isGsmEnabled;
        /// <summary>
        /// Set true when the GSM status register reports a missing SIM, a PUK error, a PIN error or
        /// a PIN lock, and set false when none of these flags is set.
        /// </summary>
        private bool _isGsmError;
        private bool _isNetEnabled;
        /// <summary>
        /// Taken from the NET.CFG.ENABLE flag in addNet. It enables groupBoxNet after initForm and,
        /// while stopped, its refresh button.
        /// </summary>
        private bool _isEthEnabled;
        private bool _isPppEnabled;
        /// <summary>
        /// Taken from RTC.CFG.DST.ENABLE. When true, the DST checkbox stays disabled and
        /// buttonSyncClock_Click does not write the DST flag into APP.MODE.
        /// </summary>
        private bool _isDstAutoEnabled;
        /// <summary>
        /// Set true only in addRtc, and only when both the daylight enable flag and the daylight
        /// calculate flag are set in RTC FLAGS.
        /// </summary>
        private bool _isDaylightEnabled;
        //Devices
        private TargetRtuWrapper _target;
        /// <summary>
        /// Holds one entry per digital input, in the order addCounters is called (DIN1..DIN4). The
        /// edit buttons index this list directly with 0..3.
        /// </summary>
        private List<TestDigitalCounters> _counters;
        /// <summary>
        /// Holds every monitor created during initialisation and any added later. startTest starts
        /// each one, and FormClosed calls Remove on each one and then clears the list.
        /// </summary>
        private List<ITestMonitor> _monitors;
        //Special monitor pointers
        private TestRtcMonitor _rtcMonitor;
        //Debug
        private RtuModbusRequest _debugReg;

        //***************
        //Constructor
        //***************
        public TestMonitorForm()
        {
            // The designer controls must exist before any early return. If one of the returns
            // below is taken, the form opens with designer defaults, _target or the lists stay
            // null, and initForm never runs.
            InitializeComponent();
            // Three guards follow: no current workspace, no window manager, or no selected target.
            // Any one of them skips the whole setup.
            if (WorkspaceManager.CurrentWorkspace == null) return;
            if (WorkspaceManager.Windows == null) return;
            _target = WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper;
            if (_target == null) return;
            
            //build caption
            ProjectDocument doc = WorkspaceManager.Windows.GetOpenDocument();
            // A project name from the open document takes priority over the target label for the
            // caption.
            if (doc != null)
            {
                _caption = doc.ProjectName;
            }
            else
            {
                _caption = _target.TargetLabel;
            }
            // Shows the idle state on the play button; startTest and stopTest swap this image
            // between play and stop.
            buttonPlay.Image = Resources.ImageButtonPlay;
            // Both lists must exist before initForm, because every add* method appends to them.
            _counters = new List<TestDigitalCounters>();
            _monitors = new List<ITestMonitor>();
            //clock sync controls
            dateTimePickerRtc.Value = DateTime.Now;
            //add generic command list
            addComboBoxCommandItem(Resources.ExecResetRtu, "CTX.EXE.RESET");
            // Each command goes through addComboBoxCommandItem, which silently drops it when its
            // resource label is null or the workspace resolves its symbol to 0. The combo box
            // therefore shows only the commands this workspace defines, in the order they are
            // added here.
            addComboBoxCommandItem(Resources.ExecUnmountSd, "CTX.EXE.SD.UNMOUNT");
            // SD clear and SD format are offered only when DebugWrapperVersion is 2 or more; a
            // version 1 target gets neither entry.
            if (_target.DebugWrapperVersion > 1) addComboBoxCommandItem(Resources.ExecResetAndClearSd, "CTX.EXE.SDCARD.CLEAR");
            if (_target.DebugWrapperVersion > 1) addComboBoxCommandItem(Resources.ExecResetAndFormatSd, "CTX.EXE.SDCARD.FORMAT");
            addComboBoxCommandItem(Resources.ExecStopDataLog, "CTX.EXE.STOP.LOG");
            addComboBoxCommandItem(Resources.ExecStartDataLog, "CTX.EXE.START.LOG");
            addComboBoxCommandItem(Resources.ExecDumpLogsToSd, "CTX.EXE.DUMP.LOG");
            addComboBoxCommandItem(Resources.ExecResetLogSession, "CTX.EXE.RESET.LOG");
            addComboBoxCommandItem(Resources.ExecEraseAllLogs, "CTX.EXE.ERASE.LOG");
            // The two test actions carry a numeric code from GetGlobalActionCode instead of a
            // symbol; a code of 0 drops the entry.
            addComboBoxCommandActionItem(Resources.ExecSendTestEmail, _target.DebugWrapper.GetGlobalActionCode("CTX.TEST.EMAIL"));
            addComboBoxCommandActionItem(Resources.ExecSendTestFtp, _target.DebugWrapper.GetGlobalActionCode("CTX.TEST.FTP"));
            addComboBoxCommandItem(Resources.ExecRestartGsm, "CTX.EXE.RESTART.GSM");
            addComboBoxCommandItem(Resources.ExecStopMasterModbus, "CTX.EXE.STOP.MMBUS");
            addComboBoxCommandItem(Resources.ExecStartMasterModbus, "CTX.EXE.START.MMBUS");
            // The OPC upload command requires DebugWrapperVersion 3 or more.
            if (_target.DebugWrapperVersion > 2) addComboBoxCommandItem(Resources.ExecUploadIpAddressOPC, "CTX.EXE.UPLOAD.OPC");
            addComboBoxCommandItem(Resources.ExecDownloadFirmwareFromFtp, "CTX.EXE.DOWNLOAD.FW");
            addComboBoxCommandItem(Resources.ExecDownloadFirmwareSetupFromFtp, "CTX.EXE.DOWNLOAD.FWUP");
            addComboBoxCommandItem(Resources.ExecDownloadSetupFromFtp, "CTX.EXE.DOWNLOAD.SETUP");
            addComboBoxCommandItem(Resources.ExecDownloadPhonebookFromFtp, "CTX.EXE.DOWNLOAD.DATA");
            addComboBoxCommandItem(Resources.ExecUpdateFirmwareFromSd, "CTX.EXE.UPDATE.FW");
            addComboBoxCommandItem(Resources.ExecUpdateSetupFromSd, "CTX.EXE.UPDATE.SETUP");
            addComboBoxCommandItem(Resources.ExecUpdatePhonebookFromSd, "CTX.EXE.UPDATE.DATA");
            addComboBoxCommandItem(Resources.ExecTestRING, "CTX.EXE.RING");
            addComboBoxCommandItem(Resources.ExecTestSMS, "CTX.EXE.SMS");
            // Sixteen FAST entries, FAST0 through FAST15, are added in numeric order. Each is
            // still subject to the symbol check.
            addComboBoxCommandItem(Resources.ExecTestFast0, "CTX.EXE.FAST0");
            addComboBoxCommandItem(Resources.ExecTestFast1, "CTX.EXE.FAST1");
            addComboBoxCommandItem(Resources.ExecTestFast2, "CTX.EXE.FAST2");
            addComboBoxCommandItem(Resources.ExecTestFast3, "CTX.EXE.FAST3");
            addComboBoxCommandItem(Resources.ExecTestFast4, "CTX.EXE.FAST4");
            addComboBoxCommandItem(Resources.ExecTestFast5, "CTX.EXE.FAST5");
            addComboBoxCommandItem(Resources.ExecTestFast6, "CTX.EXE.FAST6");
            addComboBoxCommandItem(Resources.ExecTestFast7, "CTX.EXE.FAST7");
            addComboBoxCommandItem(Resources.ExecTestFast8, "CTX.EXE.FAST8");
            addComboBoxCommandItem(Resources.ExecTestFast9, "CTX.EXE.FAST9");
            addComboBoxCommandItem(Resources.ExecTestFast10, "CTX.EXE.FAST10");
            addComboBoxCommandItem(Resources.ExecTestFast11, "CTX.EXE.FAST11");
            addComboBoxCommandItem(Resources.ExecTestFast12, "CTX.EXE.FAST12");
            addComboBoxCommandItem(Resources.ExecTestFast13, "CTX.EXE.FAST13");
            addComboBoxCommandItem(Resources.ExecTestFast14, "CTX.EXE.FAST14");
            addComboBoxCommandItem(Resources.ExecTestFast15, "CTX.EXE.FAST15");
            // Runs only when a target is selected, since it dereferences _target and
            // WorkspaceManager.Windows throughout.
            initForm();
        }

        //***************
        //Events
        //***************
        public void ShowError(string error)
        {
            // The error text is not shown. The call has an effect only while a test runs: it stops
            // the test, then shows the generic connection error. When idle it does nothing.
            if (_isRunning)
            {
                stopTest();
                MessageBox.Show(Resources.ErrorRtuConnection, _caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            // The single play button toggles between the two states based on _isRunning.
            if (_isRunning)
            {
                stopTest();
            }
            else startTest();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // stopTest clears _isRunning before Close, so the FormClosed handler skips its own
            // abort of the background work.
            stopTest();
            Close();
        }
        
        //***************
        //Private menbers
        //***************
        private void addComboBoxCommandItem(string label, string symbol)
        {
            // A null label (missing resource), a null symbol, or a symbol that
            // GetExecCommandSymbol maps to 0 drops the entry. CurrentWorkspace is non-null here
            // because the constructor returned earlier when it was null.
            if (label == null || symbol == null || WorkspaceManager.CurrentWorkspace.GetExecCommandSymbol(symbol) == (uint)0) return;
            comboBoxCommands.Items.Add(new TestCommand(label, symbol));
        }

        private void addComboBoxCommandActionItem(string label, uint act)
        {
            // An action code of 0 is treated as unavailable, and the entry is not added.
            if (label == null || act == 0) return;
            comboBoxCommands.Items.Add(new TestCommandAction(label, act));
        }

        private void initForm()
        {
            // The form always starts stopped; the user must press play to begin polling.
            _isRunning = false;
            // Progress is shown while the configuration reads run one after another. The steps go
            // 10, 20 … 100, and HideWorkProgress is called after the last counter.
            WorkspaceManager.Windows.ShowWorkProgress(Resources.MonitorReadingTargetRtuSetup);
            //DEBUG
            addDebug();
            //RTC
            WorkspaceManager.Windows.UpdateWorkProgress(10);
            addRtc();
            //GSM ETH
            WorkspaceManager.Windows.UpdateWorkProgress(20);
            addGsm();
            addNet();
            //VBAT
            WorkspaceManager.Windows.UpdateWorkProgress(30);
            // With OPTION_HIDE_VBAT the battery group is hidden and no battery monitor is created.
            // updateTestForm also keeps the group disabled in that case.
            if (_target.OPTION_HIDE_VBAT)
            {
                groupBoxBattery.Visible = false;
            }
            else
            {
                addVbat();
            }
            //INPUTS/OUTPUTS
            WorkspaceManager.Windows.UpdateWorkProgress(40);
            addInOut();
            //ANALOG
            WorkspaceManager.Windows.UpdateWorkProgress(50);
            // Analog channel index 0 drives the AIN1 row and index 1 the AIN2 row; each call
            // receives that row's unit, scaled-unit, raw and scaled labels.
            addAnalog(0, labelUnitAIN1, labelScaledUnitAIN1, labelValueAIN1, labelScaledValueAIN1);
            WorkspaceManager.Windows.UpdateWorkProgress(60);
            addAnalog(1, labelUnitAIN2, labelScaledUnitAIN2, labelValueAIN2, labelScaledValueAIN2);
            //COUNTERS
            WorkspaceManager.Windows.UpdateWorkProgress(70);
            // The call order 0..3 determines the _counters indices that the edit buttons rely on,
            // so these four calls must stay in this order.
            addCounters(0, labelUnitDIN1, labelTotDIN1, labelCountDIN1, labelWrkDIN1);
            WorkspaceManager.Windows.UpdateWorkProgress(80);
            addCounters(1, labelUnitDIN2, labelTotDIN2, labelCountDIN2, labelWrkDIN2);
            WorkspaceManager.Windows.UpdateWorkProgress(90);
            addCounters(2, labelUnitDIN3, labelTotDIN3, labelCountDIN3, labelWrkDIN3);
            WorkspaceManager.Windows.UpdateWorkProgress(100);
            addCounters(3, labelUnitDIN4, labelTotDIN4, labelCountDIN4, labelWrkDIN4);
            WorkspaceManager.Windows.HideWorkProgress();
            // These groups are enabled only after addRtc and addNet have set their flags. Until
            // then they keep the designer's disabled state.
            groupBoxNet.Enabled = _isEthEnabled;
            groupBoxDaylight.Enabled = _isDaylightEnabled;
        }

        private void addDebug()
        {
            // Fills the list view with debug flag items. buttonDebugEnable_Click later casts each
            // item's Tag to uint.
            _target.DebugWrapper.PopulateDebugFlagsListView(listViewDebug, 0);
            // The APP DEBUG.ENABLE request is kept in _debugReg for the enable button. When it is
            // null, no debug monitor exists and that button does nothing.
            _debugReg = _target.DebugWrapper.GetClassModbusRequest("APP", "DEBUG.ENABLE");
            if (_debugReg != null)
            {
                _monitors.Add(new TestDebugMonitor(_debugReg, listViewDebug));
                // Sends an initial read right away, so the register is fetched once before any
                // test is started.
                WorkspaceManager.SerialComm.SendReadRequest(_debugReg);
            }
        }

        private void addRtc()
        {
            RtuModbusRequest reg = null;
            RtuModbusRequest appModeReg = null;
            bool daylightEnabled = false;
            bool calcDaylightEnabled = false;
            bool appDstEnabled = false;
            // Starts true and becomes false only when bit 0x80 of the timezone byte is set. The
            // offset therefore stays 0 unless that bit is set.
            bool timezoneSet = true;
            long utcoffsetTz = 0;

            //RTC.CFG.FLAGS 
            reg = _target.DebugWrapper.GetClassModbusRequest("RTC", "FLAGS");
            // SendReadRequest returns whether the read succeeded, and the register contents are
            // used only on success. A failed FLAGS read also skips the TIMEZONE read nested
            // inside.
            if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
            {
                // Uses the first 16-bit register of FLAGS; the daylight and DST flags are tested
                // against this value.
                uint regu32 = (uint)reg.GetRegU16(0);
                daylightEnabled = _target.DebugWrapper.TestFlag(regu32, "RTC.CFG.DAYLIGHT.ENABLE");
                calcDaylightEnabled = _target.DebugWrapper.TestFlag(regu32, "RTC.CFG.DAYLIGHT.CALCULATE");

                //Check clock checkbox
                _isDstAutoEnabled = _target.DebugWrapper.TestFlag(regu32, "RTC.CFG.DST.ENABLE");
                // The DST checkbox is editable only when automatic DST is off, because only then
                // does clock sync write the flag.
                checkBoxDST.Enabled = !_isDstAutoEnabled;
               
                //RTC.CFG.TIMEZONE 
                reg = _target.DebugWrapper.GetClassModbusRequest("RTC", "TIMEZONE");
                if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
                {
                    // Takes byte index 1 of the TIMEZONE register data for the sign and magnitude
                    // tests below.
                    uint regu8 = (uint)reg.GetRegU8(1);
                    //Clock
                    if ((regu8 & 0x80) > 0)
                    {
                        timezoneSet = false;
                        // Bit 0x40 selects the sign, and the magnitude is bits 0–5 shifted right
                        // by 2. For example, 0xC8 has bit 7 set, so timezoneSet becomes false; bit
                        // 6 is set, so the result is negative; 0xC8 & 0x3F = 0x08, and >> 2 gives
                        // 2, so utcoffsetTz = -2. 0x88 gives +2. 0x8B also gives +2, because the
                        // low two bits are dropped.
                        if ((regu8 & 0x40) == 0x40)
                        {
                            utcoffsetTz -= (regu8 & 0x3F) >> 2;
                        }
                        else
                        {
                            utcoffsetTz += (regu8 & 0x3F) >> 2;
                        }
                    }
                }

            }

            //APP.MODE 
            appModeReg = _target.DebugWrapper.GetClassModbusRequest("APP", "MODE");
            // APP.MODE is read even when the RTC FLAGS read failed. It is read as a 32-bit value,
            // and the same request object is handed to the RTC monitor below.
            if (appModeReg != null && WorkspaceManager.SerialComm.SendReadRequest(appModeReg))
            {
               uint regu32 = (uint)appModeReg.GetRegU32(0);
               appDstEnabled = _target.DebugWrapper.TestFlag(regu32, "APP.MODE.RTC.DST");
               // With automatic DST on, the checkbox keeps its designer state (unchecked and
               // disabled).
               if (!_isDstAutoEnabled) checkBoxDST.Checked = appDstEnabled;
            }
            
            //RTC
            reg = _target.DebugWrapper.GetModbusRequest("TIME");
            // The RTC monitor is created only when both APP.MODE and TIME requests exist. It
            // receives the DST and timezone state computed above, and one TIME read is sent right
            // away.
            if (appModeReg != null && reg != null)
            {
                // Kept in _rtcMonitor as well as in _monitors; FormClosed clears it.
                _rtcMonitor = new TestRtcMonitor(_target, reg, appModeReg, _isDstAutoEnabled, appDstEnabled, timezoneSet, utcoffsetTz, labelLocalDateTime, labelUtcDateTime);
                _monitors.Add(_rtcMonitor);
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
            //Daylight
            if (daylightEnabled && calcDaylightEnabled)
            {
                //enable groupbox
                _isDaylightEnabled = true;

                //RTC.SUNRISE
                reg = _target.DebugWrapper.GetModbusRequest("RTC.SUNRISE");
                // Each daylight timestamp gets its own monitor and an immediate read. A missing
                // request simply leaves that label at UNDEF.
                if (reg != null)
                {
                    _monitors.Add(new TestTimestampMonitor(reg, labelSunriseDateTime));
                    WorkspaceManager.SerialComm.SendReadRequest(reg);
                }

                //RTC.SUNSET
                reg = _target.DebugWrapper.GetModbusRequest("RTC.SUNSET");
                if (reg != null)
                {
                    _monitors.Add(new TestTimestampMonitor(reg, labelSunsetDateTime));
                    WorkspaceManager.SerialComm.SendReadRequest(reg);
                }
            }
        }

        private void addGsm()
        {
            //Modem
            bool hasModem = _target.DebugWrapper.CheckClass("GSM");
            // Without a GSM class, _isGsmEnabled stays false. The GSM labels then stay disabled
            // and no GSM monitor is created.
            if (hasModem)
            {
                //GSM.FLAGS 
                RtuModbusRequest reg = _target.DebugWrapper.GetClassModbusRequest("GSM", "FLAGS");
                if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
                {
                    // A FLAGS request spanning 2 registers is read as 32 bits; any other quantity
                    // is read as the first 16-bit register.
                    if (reg.RequestQuantity == 2)
                    {
                        uint regu32 = (uint)reg.GetRegU32(0);
                        _isGsmEnabled = _target.DebugWrapper.TestFlag(regu32, "GSM.CFG.ENABLE");
                    }
                    else
                    {
                        uint regu16 = (uint)reg.GetRegU16(0);
                        _isGsmEnabled = _target.DebugWrapper.TestFlag(regu16, "GSM.CFG.ENABLE");
                    }
                }
                if (_isGsmEnabled)
                {
                    // The GSM.FLAGS status request is separate from the class configuration FLAGS
                    // read above. The update button is enabled only when this status read
                    // succeeds.
                    RtuModbusRequest statusReg = _target.DebugWrapper.GetModbusRequest("GSM.FLAGS");
                    if (statusReg != null && WorkspaceManager.SerialComm.SendReadRequest(statusReg))
                    {
                        //check SIM status
                        buttonGsmUpdate.Enabled = true;
                        uint regu16 = (uint)statusReg.GetRegU16(0);
                        // The flags are tested in a fixed priority: missing SIM, then PUK error,
                        // then PIN error, then PIN lock. The first match sets the error text, and
                        // the rest are ignored.
                        if (_target.DebugWrapper.TestFlag(regu16, "CTX.GSM.CTX.SIM.NOT"))
                        {
                            _isGsmError = true;
                            labelGsmError.Text = Resources.ErrorTestMonitorGsmSIM;
                            labelGsmError.Visible = true;
                            labelGsmLevel.Visible = false;
                        }
                        else if (_target.DebugWrapper.TestFlag(regu16, "CTX.GSM.CTX.ERR.PUK"))
                        {
                            _isGsmError = true;
                            labelGsmError.Text = Resources.ErrorTestMonitorGsmPUK;
                            labelGsmError.Visible = true;
                            labelGsmLevel.Visible = false;
                        }
                        else if (_target.DebugWrapper.TestFlag(regu16, "CTX.GSM.CTX.ERR.PIN"))
                        {
                            _isGsmError = true;
                            labelGsmError.Text = Resources.ErrorTestMonitorGsmPIN;
                            labelGsmError.Visible = true;
                            labelGsmLevel.Visible = false;
                        }
                        else if (_target.DebugWrapper.TestFlag(regu16, "CTX.GSM.CTX.PIN.LOCK"))
                        {
                            _isGsmError = true;
                            labelGsmError.Text = Resources.ErrorTestMonitorGsmWaitPIN;
                            labelGsmError.Visible = true;
                            labelGsmLevel.Visible = false;
                        }
                        else
                        {
                            // No error flag is set, so the error label is hidden and the signal
                            // quality caption is shown again.
                            _isGsmError = false;
                            labelGsmError.Visible = false;
                            labelGsmLevel.Visible = true;
                        }
                    }
                    
                    // OPTION_LVL needs both the GSM.LVL and GSM.DBM requests for TestGsmMonitor.
                    // Otherwise only GSM.DBM is used, with TestOldGsmMonitor. No initial read is
                    // sent for either one here.
                    if (_target.DebugWrapper.OPTION_LVL)
                    {
                        //GSM.LVL & GSM.DBM
                        RtuModbusRequest reg1 = _target.DebugWrapper.GetModbusRequest("GSM.LVL");
                        RtuModbusRequest reg2 = _target.DebugWrapper.GetModbusRequest("GSM.DBM");
                        if (reg1 != null && reg2 != null)
                        {
                            _monitors.Add(new TestGsmMonitor(reg1, reg2, progressBarGsmLevel, labelGsmLevelValue, labelGsmDbmValue));
                        }
                    }
                    else
                    {
                        RtuModbusRequest reg2 = _target.DebugWrapper.GetModbusRequest("GSM.DBM");
                        if (reg2 != null)
                        {
                            _monitors.Add(new TestOldGsmMonitor(reg2, progressBarGsmLevel, labelGsmLevelValue, labelGsmDbmValue));
                        }
                    }
                }
            }
        }

        private void addNet()
        {
            //Eth
            bool hasNet = _target.DebugWrapper.CheckClass("NET");
            // Without a NET class, _isEthEnabled stays false, so the network group and its refresh
            // button stay disabled.
            if (hasNet)
            {
                bool isDhcp = false;
                //NET.CFG.FLAGS
                RtuModbusRequest reg = _target.DebugWrapper.GetClassModbusRequest("NET", "FLAGS");
                if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
                {
                    // This is the reverse of the GSM test: a 1-register FLAGS request is read as
                    // 16 bits, and any other quantity as 32 bits. ENABLE and DHCP are both tested
                    // on that same value.
                    if (reg.RequestQuantity == 1)
                    {
                        uint regu16 = (uint)reg.GetRegU16(0);
                        _isEthEnabled = _target.DebugWrapper.TestFlag(regu16, "NET.CFG.ENABLE");
                        isDhcp = _target.DebugWrapper.TestFlag(regu16, "NET.CFG.DHCP");
                    }
                    else
                    {
                        uint regu32 = (uint)reg.GetRegU32(0);
                        _isEthEnabled = _target.DebugWrapper.TestFlag(regu32, "NET.CFG.ENABLE");
                        isDhcp = _target.DebugWrapper.TestFlag(regu32, "NET.CFG.DHCP");
                    }
                }
                if (_isEthEnabled)
                {
                    // The DHCP flag changes only the group title; the same five address requests
                    // are monitored in either case.
                    if (isDhcp)
                    {
                        groupBoxNet.Text = Resources.LabelNetworkConfigurationDHCP;
                    }
                    else
                    {
                        groupBoxNet.Text = Resources.LabelNetworkConfiguration;
                    }
                    //NET.IP.ADDR
                    reg = _target.DebugWrapper.GetModbusRequest("NET.IP.ADDR");
                    if (reg != null)
                    {
                        // Each of the five address labels gets a TestIpAddressMonitor and one
                        // immediate read. buttonEthUpdate_Click re-reads the same five requests.
                        _monitors.Add(new TestIpAddressMonitor(reg, labelIpAddress));
                        WorkspaceManager.SerialComm.SendReadRequest(reg);
                    }
                    //NET.IP.MSK
                    reg = _target.DebugWrapper.GetModbusRequest("NET.IP.MSK");
                    if (reg != null)
                    {
                        _monitors.Add(new TestIpAddressMonitor(reg, labelSubnetMaskAddress));
                        WorkspaceManager.SerialComm.SendReadRequest(reg);
                    }
                    //NET.IP.GTWY
                    reg = _target.DebugWrapper.GetModbusRequest("NET.IP.GTWY");
                    if (reg != null)
                    {
                        _monitors.Add(new TestIpAddressMonitor(reg, labelGatewayAddress));
                        WorkspaceManager.SerialComm.SendReadRequest(reg);
                    }
                    //NET.IP.DNS
                    reg = _target.DebugWrapper.GetModbusRequest("NET.IP.DNS");
                    if (reg != null)
                    {
                        _monitors.Add(new TestIpAddressMonitor(reg, labelDnsAddress));
                        WorkspaceManager.SerialComm.SendReadRequest(reg);
                    }
                    //NET.PPP.LADDR
                    reg = _target.DebugWrapper.GetModbusRequest("NET.PPP.LADDR");
                    if (reg != null)
                    {
                        _monitors.Add(new TestIpAddressMonitor(reg, labelPppAddress));
                        WorkspaceManager.SerialComm.SendReadRequest(reg);
                    }
                }
            }
        }

        private void addVbat()
        {
            // With OPTION_LVL both VBAT.LVL and VBAT are required. Otherwise only VBAT is used,
            // and the monitor class depends on the target model.
            if (_target.DebugWrapper.OPTION_LVL)
            {
                //BAT.LVL & BAT
                RtuModbusRequest reg1 = _target.DebugWrapper.GetModbusRequest("VBAT.LVL");
                RtuModbusRequest reg2 = _target.DebugWrapper.GetModbusRequest("VBAT");
                if (reg1 != null && reg2 != null)
                {
                    _monitors.Add(new TestVbatMonitor(reg1, reg2, progressBarBatteryLevel, labelBatteryLevelValue, labelBatteryValue));
                }
            }
            else
            {
                //BAT
                RtuModbusRequest reg1 = _target.DebugWrapper.GetModbusRequest("VBAT");
                if (reg1 != null)
                {
                    // The model key "MYALM2" selects TestOldMyAlarmVbatMonitor; every other model
                    // gets TestOldZgprsVbatMonitor.
                    if (_target.TargetModel.Key == "MYALM2")
                    {
                        //ALARM
                        _monitors.Add(new TestOldMyAlarmVbatMonitor(reg1, progressBarBatteryLevel, labelBatteryLevelValue, labelBatteryValue));
                    }
                    else
                    {
                        //ZGPRS
                        _monitors.Add(new TestOldZgprsVbatMonitor(reg1, progressBarBatteryLevel, labelBatteryLevelValue, labelBatteryValue));
                    }
                }
            }
        }

        private void addInOut()
        {
            //DIN
            RtuModbusRequest reg = _target.DebugWrapper.GetModbusRequest("IN");
            // The input and output monitors are registered without an initial read, so their state
            // labels stay UNDEF until monitoring runs.
            if (reg != null)
            {
                _monitors.Add(new TestInputsMonitor(reg, labelStateDIN1, labelStateDIN2, labelStateDIN3, labelStateDIN4));
            }
            //DOUT
            reg = _target.DebugWrapper.GetModbusRequest("OUT");
            if (reg != null)
            {
                _monitors.Add(new TestOutputsMonitor(reg, labelStateDOUT1, labelStateDOUT2));
            }
        }

        private void addAnalog(int idx, Label unit, Label scaledunit, Label raw, Label scaled)
        {
            RtuModbusRequest reg;
            // Stays 0 unless the FORMAT byte marks a user-defined scale, and is passed to the
            // scaled-value monitor.
            int scaledDecimal = 0;
            bool isError = false;
            bool isScaledError = false;

            //AINx.CFG.FLAGS
            reg = _target.DebugWrapper.GetClassModbusRequest("AIN", idx, "FLAGS");
            // The unit labels are set only when the channel FLAGS read succeeds. FORMAT is read
            // only inside this branch, so a failed FLAGS read leaves both unit labels at UNDEF.
            if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
            {
                uint regu16 = (uint)reg.GetRegU16(0);
                // The AIN.CFG.V flag selects "mV"; a clear flag selects "µA".
                if (_target.DebugWrapper.TestFlag(regu16, "AIN.CFG.V"))
                {
                    unit.Text = "mV";
                    if (isError)
                    {
                        unit.ForeColor = Color.Red;
                    }
                    else
                    {
                        unit.ForeColor = SystemColors.ControlText;
                    }
                }
                else //uA scale
                {
                    unit.Text = "µA";
                    if (isError)
                    {
                        unit.ForeColor = Color.Red;
                    }
                    else
                    {
                        unit.ForeColor = SystemColors.ControlText;
                    }
                }

                //AINx.CFG.FORMAT
                reg = _target.DebugWrapper.GetClassModbusRequest("AIN", idx, "FORMAT");
                if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
                {
                    // Uses the low byte of the first register. For example, 0x0183 gives 0x83; bit
                    // 7 is set, so scaledDecimal = 0x83 & 0x7F = 3 and the scaled unit shows
                    // "Unit" in red. 0x0005 has bit 7 clear, so the scaled unit copies the raw
                    // unit text.
                    uint regu8 = (uint)((int)reg.GetRegU16(0) & 0x00FF);
                    //Scaled
                    if ((regu8 & 0x80) == 0x80)
                    {
                        //User defined
                        scaledDecimal =  ((int)regu8 & 0x7F);
                        scaledunit.Text = "Unit";
                        scaledunit.ForeColor = Color.Red;
                    }
                    else
                    {
                        scaledunit.Text = unit.Text;
                        if (isScaledError)
                        {
                            scaledunit.ForeColor = Color.Red;
                        }
                        else
                        {
                            scaledunit.ForeColor = SystemColors.ControlText;
                        }
                    }
                }
            }
            
            //AIN scaled value
            reg = _target.DebugWrapper.GetModbusRequest("AIN", idx, "VAL");
            // The scaled value uses the decimals derived above, while the raw MEAS value below
            // always uses 0 decimals.
            if (reg != null)
            {
                _monitors.Add(new TestAnalogMonitor(reg, scaled, scaledDecimal));
            }
            
            //AIN raw value
            reg = _target.DebugWrapper.GetModbusRequest("AIN", idx, "MEAS");
            if (reg != null)
            {
                _monitors.Add(new TestAnalogMonitor(reg, raw, 0));
            }
        }

         private void addCounters(int idx, Label unit, Label tot, Label cnt, Label wrk)
        {
            RtuModbusRequest reg;
            bool isError = false;
            int totalDecimal = 0;
            // Starts at 1 and is replaced only by a non-zero VALUE.M read when the input has a
            // user-defined unit.
            int cntDecimal = 1;
            //.DIN.x.VALUE
           unit.Text = "Pulses";
           // Every input starts with the unit "Pulses" and a fresh counters holder for this index.
           TestDigitalCounters counters = new TestDigitalCounters(idx);

            //User defined
            reg = _target.DebugWrapper.GetModbusRequest("DIN", idx, "FLAGS");
            if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
            {
                uint regu16 = (uint)reg.GetRegU16(0);
                // The decimals come from the high byte of the 16-bit DIN FLAGS register. For
                // example, 0x8200 gives 0x82; bit 7 is set, so totalDecimal = 2, the unit becomes
                // "Unit" in red, and isError is set, which triggers the VALUE.M read.
                uint regdecimal = ((regu16 >> 8) & 0xFF);

                //User defined
                if ((regdecimal & 0x80) == 0x80)
                {
                    totalDecimal = (int)regdecimal & 0x7F;
                    unit.Text = "Unit";
                    unit.ForeColor = Color.Red;
                    isError = true;
                }
            }

            //.DIN.x.VALUE.M
            if (isError)
            {
                // VALUE.M is read as 32 bits. A result of 0 leaves cntDecimal at 1, and any other
                // value replaces it.
                reg = _target.DebugWrapper.GetModbusRequest("DIN", idx, "VALUE.M");
                if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
                {
                    int regdecimal = (int)reg.GetRegU32(0);
                    if (regdecimal != 0)
                    {
                        cntDecimal = regdecimal;
                    }
                }
            }
          
            //REC.DIN.CNT.x TOTAL
            reg = _target.DebugWrapper.GetModbusRequest("REC.DIN.CNT", idx, 0);
            // Index 0 of REC.DIN.CNT feeds the total label and index 1 the partial label. Both
            // monitors get the same totalDecimal and cntDecimal.
            if (reg != null)
            {
                TestCounterMonitor totcnt = new TestCounterMonitor(reg, tot, totalDecimal, cntDecimal);
                counters.Total = totcnt;
                _monitors.Add(totcnt);
            }
            //REC.DIN.CNT.x PARTIAL
            reg = _target.DebugWrapper.GetModbusRequest("REC.DIN.CNT", idx, 1);
            if (reg != null)
            {
                TestCounterMonitor pcnt = new TestCounterMonitor(reg, cnt, totalDecimal, cntDecimal);
                counters.Partial = pcnt;
                _monitors.Add(pcnt);
            }
            
            //REC.DIN.WRK
            reg = _target.DebugWrapper.GetModbusRequest("REC.DIN.WRK", idx);
            if (reg != null)
            {
                TestWorkTimerMonitor worktimeCnt = new TestWorkTimerMonitor(reg, wrk);
                counters.WorkTime = worktimeCnt;
                _monitors.Add(worktimeCnt);
            }
            // The holder is added even when none of the three requests exist, so _counters keeps
            // one entry per input and the edit buttons' indices stay aligned.
            _counters.Add(counters);
        }

        private void updateTestForm(bool play)
        {
            groupBoxAIN.Enabled = play;
            groupBoxDIN.Enabled = play;
            groupBoxDOUT.Enabled = play;
            // The battery group becomes enabled only while running and only when it is not hidden
            // by OPTION_HIDE_VBAT.
            groupBoxBattery.Enabled = play && !_target.OPTION_HIDE_VBAT;
            // The GSM value labels are enabled only when GSM is enabled and a test is running.
            if (_isGsmEnabled && play)
            {
                labelGsmDbmValue.Enabled = true;
                labelGsmLevel.Enabled = true;
                labelGsmLevelMax.Enabled = true;
                labelGsmLevelMin.Enabled = true;
                labelGsmLevelValue.Enabled = true;
            }
            else
            {
                labelGsmDbmValue.Enabled = false;
                labelGsmLevel.Enabled = false;
                labelGsmLevelMax.Enabled = false;
                labelGsmLevelMin.Enabled = false;
                labelGsmLevelValue.Enabled = false;
            }
            // The debug group and the manual clock, sync and GSM buttons are usable only while
            // stopped. The network and daylight refresh buttons also need their feature flags.
            groupBoxDebug.Enabled = !play;
            buttonClockUpdate.Enabled = !play;
            buttonClockSync.Enabled = !play;
            buttonGsmUpdate.Enabled = !play;
            buttonEthUpdate.Enabled = _isEthEnabled && !play;
            buttonDaylightUpdate.Enabled = _isDaylightEnabled && !play;
        }

        //***************
        //Play/Stop
        //***************
        private void startTest()
        {
            // Order: set the flag and icon, start each monitor, start the serial monitor loop,
            // then switch the controls to the running layout.
            _isRunning = true;
            buttonPlay.Image = Resources.ImageButtonStop;
            // _monitors is null when the constructor returned early, so no monitor is started in
            // that case.
            if (_monitors != null)
            {
                foreach (ITestMonitor monitor in _monitors) monitor.StartMonitor();
            }
            WorkspaceManager.SerialComm.StartMonitor();
            updateTestForm(true);
        }
        /// <summary>
        /// Stopping aborts the serial background work and restores the stopped layout. The monitors
        /// stay registered, so play can start them again.
        /// </summary>
        private void stopTest()
        {
            _isRunning = false;
            buttonPlay.Image = Resources.ImageButtonPlay;
            WorkspaceManager.SerialComm.AbortBackgroundWork();
            updateTestForm(false);
        }

        //***************
        //Form on close
        //***************
        private void TestMonitorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The foreach casts each combo item to IRemovableItem and calls Remove before the
            // items are cleared.
            listViewDebug.Items.Clear();
            foreach (IRemovableItem removable in comboBoxCommands.Items) removable.Remove();
            comboBoxCommands.Items.Clear();

            // This handles closing the window directly while running; buttonClose_Click has
            // already stopped the test.
            if (_isRunning)
            {
                _isRunning = false;
                WorkspaceManager.SerialComm.AbortBackgroundWork();
            }

            if (_counters != null) _counters.Clear();
            if (_monitors != null)
            {
                // Every monitor gets Remove before the list is cleared.
                foreach (ITestMonitor monitor in _monitors) monitor.Remove();
                _monitors.Clear();
            }

            //free
            _caption = null;
            // All references are dropped so the closed form no longer holds the target, requests
            // or monitors.
            _counters = null;
            _rtcMonitor = null;
            _monitors = null;
            _debugReg = null;
            _target = null;
            
        }
        
        //***************
        //RTC/DST
        //***************
        private void buttonSyncClock_Click(object sender, EventArgs e)
        {
            //Send to rtc
            if (radioButtonSyncPC.Checked)
            {
                // PC mode sends the current PC time and then moves the picker to now as well.
                WorkspaceManager.SerialComm.SendDateTime(DateTime.Now);
                dateTimePickerRtc.Value = DateTime.Now;
            }
            else
            {
                // Manual mode sends the picker value, which is limited by the designer to
                // 2000–2100.
                WorkspaceManager.SerialComm.SendDateTime(dateTimePickerRtc.Value);
            }
            //Send to app
            RtuModbusRequest reg;
            // Only when automatic DST is off: APP.MODE is read, the DST flag is set or cleared to
            // match the checkbox, and the register is written back. A failed read skips the write.
            if (!_isDstAutoEnabled)
            {
                reg = _target.DebugWrapper.GetClassModbusRequest("APP", "MODE");
                if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
                {
                    uint regu32 = (uint)reg.GetRegU32(0);
                    if (checkBoxDST.Checked)
                    {
                        regu32 = _target.DebugWrapper.SetFlag(regu32, "APP.MODE.RTC.DST");
                    }
                    else
                    {
                        regu32 = _target.DebugWrapper.ClearFlag(regu32, "APP.MODE.RTC.DST");
                    }
                    // The modified 32-bit value is stored into the request before it is written
                    // back.
                    reg.SetRegU32(regu32, false);
                    //Apply change
                    WorkspaceManager.SerialComm.SendWriteRequest(reg);
                }
            }
            //Refresh
            reg = _target.DebugWrapper.GetClassModbusRequest("APP", "MODE");
            if (reg != null)
            {
                // The request is marked IsToUpdate before APP.MODE is re-read, and the TIME read
                // below refreshes the clock labels. This runs whether or not the DST write
                // happened.
                reg.IsToUpdate = true;
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
            reg = _target.DebugWrapper.GetModbusRequest("TIME");
            if (reg != null)
            {
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
        }
        
        private void radioButtonSyncPC_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker is editable only when the PC-clock option is not selected.
            if (((RadioButton)sender).Checked)
            {
                dateTimePickerRtc.Enabled = false;
            }
            else
            {
                dateTimePickerRtc.Enabled = true;
            }
        }

        private void buttonClockUpdate_Click(object sender, EventArgs e)
        {
            // This repeats the refresh at the end of buttonSyncClock_Click without sending any
            // time.
            RtuModbusRequest reg = _target.DebugWrapper.GetClassModbusRequest("APP", "MODE");
            if (reg != null)
            {
                reg.IsToUpdate = true;
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
            reg = _target.DebugWrapper.GetModbusRequest("TIME");
            if (reg != null)
            {
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
        }
        
        
        //***************
        //Modem GSM
        //***************
        private void buttonGsmUpdate_Click(object sender, EventArgs e)
        {
            // The button is disabled first and re-enabled only after a successful status read, so
            // a failed read leaves it disabled.
            buttonGsmUpdate.Enabled = false;
            if (_isGsmEnabled)
            {
                //check SIM status
                RtuModbusRequest reg = _target.DebugWrapper.GetModbusRequest("GSM.FLAGS");
                if (reg != null && WorkspaceManager.SerialComm.SendReadRequest(reg))
                {
                    buttonGsmUpdate.Enabled = true;
                    uint regu16 = (uint)reg.GetRegU16(0);
                    // Same priority and return on the first match as in addGsm.
                    if (_target.DebugWrapper.TestFlag(regu16, "CTX.GSM.CTX.SIM.NOT"))
                    {
                        _isGsmError = true;
                        labelGsmError.Text = Resources.ErrorTestMonitorGsmSIM;
                        labelGsmError.Visible = true;
                        labelGsmLevel.Visible = false;
                        return;
                    }
                    if (_target.DebugWrapper.TestFlag(regu16, "CTX.GSM.CTX.ERR.PUK"))
                    {
                        _isGsmError = true;
                        labelGsmError.Text = Resources.ErrorTestMonitorGsmPUK;
                        labelGsmError.Visible = true;
                        labelGsmLevel.Visible = false;
                        return;
                    }
                    if (_target.DebugWrapper.TestFlag(regu16, "CTX.GSM.CTX.ERR.PIN"))
                    {
                        _isGsmError = true;
                        labelGsmError.Text = Resources.ErrorTestMonitorGsmPIN;
                        labelGsmError.Visible = true;
                        labelGsmLevel.Visible = false;
                        return;
                    }
                    if (_target.DebugWrapper.TestFlag(regu16, "CTX.GSM.CTX.PIN.LOCK"))
                    {
                        _isGsmError = true;
                        labelGsmError.Text = Resources.ErrorTestMonitorGsmWaitPIN;
                        labelGsmError.Visible = true;
                        labelGsmLevel.Visible = false;
                        return;
                    }
                    // None of the four flags is set, so the error is cleared and the signal
                    // caption is shown.
                    _isGsmError = false;
                    labelGsmError.Visible = false;
                    labelGsmLevel.Visible = true;
                }
            }
        }

        //***************
        //Network Eth
        //***************
        private void buttonEthUpdate_Click(object sender, EventArgs e)
        {
            // Re-reads the five address requests already bound to monitors in addNet; no new
            // monitors are created.
            RtuModbusRequest reg = _target.DebugWrapper.GetModbusRequest("NET.IP.ADDR");
            if (reg != null)
            {
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
            reg = _target.DebugWrapper.GetModbusRequest("NET.IP.MSK");
            if (reg != null)
            {
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
            reg = _target.DebugWrapper.GetModbusRequest("NET.IP.GTWY");
            if (reg != null)
            {
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
            reg = _target.DebugWrapper.GetModbusRequest("NET.IP.DNS");
            if (reg != null)
            {
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
            reg = _target.DebugWrapper.GetModbusRequest("NET.PPP.LADDR");
            if (reg != null)
            {
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
        }
        //***************
        //Daylight
        //***************
        private void buttonSunlightUpdate_Click(object sender, EventArgs e)
        {
            // Each click appends a new TestTimestampMonitor for each request found to _monitors
            // and reads it once.
            RtuModbusRequest reg = _target.DebugWrapper.GetModbusRequest("RTC.SUNRISE");
            if (reg != null)
            {
                _monitors.Add(new TestTimestampMonitor(reg, labelSunriseDateTime));
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
            reg = _target.DebugWrapper.GetModbusRequest("RTC.SUNSET");
            if (reg != null)
            {
                _monitors.Add(new TestTimestampMonitor(reg, labelSunsetDateTime));
                WorkspaceManager.SerialComm.SendReadRequest(reg);
            }
        }
        //***************
        //Debug
        //***************
        private void buttonDebugEnable_Click(object sender, EventArgs e)
        {
            // The new mask is the bitwise OR of the uint Tags of all checked items. For example,
            // checked tags 0x01 and 0x04 give 0x05. Items with a null Tag are skipped, and with
            // nothing checked 0 is written.
            if (_debugReg != null)
            {
                uint flags = 0;
                foreach (ListViewItem item in listViewDebug.Items)
                {
                    if (item.Tag != null && item.Checked)
                    {
                        uint flag = (uint)item.Tag;
                        flags = flags | flag;
                    }
                }
                // The mask is written and then read back immediately.
                _debugReg.SetRegU32(flags, false);
                WorkspaceManager.SerialComm.SendWriteRequest(_debugReg);
                WorkspaceManager.SerialComm.SendReadRequest(_debugReg);
            }
        }
        private void buttonSendCommand_Click(object sender, EventArgs e)
        {
            // Commands are ignored while a test runs; the debug group is also disabled then.
            if (_isRunning) return;
            ITestSendCommand command = (ITestSendCommand)comboBoxCommands.SelectedItem;
            if (command != null)
            {
                if (command.SendCommand(WorkspaceManager.SerialComm))
                {
                    // On success, the confirmation shows the command's text followed by OK, and
                    // only if an item is still selected. A false result shows the generic
                    // connection error.
                    if (comboBoxCommands.SelectedItem != null) MessageBox.Show(string.Format("{0}:{1}", command.ToString(), Resources.OK), _caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Resources.ErrorRtuConnection, _caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonEditWRK1_Click(object sender, EventArgs e)
        {
            // Index 0 maps to DIN1's counters holder, which the first addCounters call added. The
            // WRK buttons open the editor on its work-time page.
            WorkspaceManager.Windows.ShowMonitorEditForm(_target, _counters[0], TestCounterEditFormIndex.Worktime);
        }

        private void buttonEditWRK2_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowMonitorEditForm(_target, _counters[1], TestCounterEditFormIndex.Worktime);
        }

        private void buttonEditWRK3_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowMonitorEditForm(_target, _counters[2], TestCounterEditFormIndex.Worktime);
        }

        private void buttonEditWRK4_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowMonitorEditForm(_target, _counters[3], TestCounterEditFormIndex.Worktime);
        }

        private void buttonEditCNT1_Click(object sender, EventArgs e)
        {
            // The CNT buttons open the same editor on the counters page for the matching input.
            WorkspaceManager.Windows.ShowMonitorEditForm(_target, _counters[0], TestCounterEditFormIndex.Counters);
        }

        private void buttonEditCNT2_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowMonitorEditForm(_target, _counters[1], TestCounterEditFormIndex.Counters);
        }

        private void buttonEditCNT3_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowMonitorEditForm(_target, _counters[2], TestCounterEditFormIndex.Counters);
        }

        private void buttonEditCNT4_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowMonitorEditForm(_target, _counters[3], TestCounterEditFormIndex.Counters);
        }

        private void buttonDOUT1_Click(object sender, EventArgs e)
        {
            // "..." marks the state as pending until something rewrites the label.
            labelStateDOUT1.Text = "...";
            // Output index 0 is DOUT1; the toggle action code comes from the debug wrapper and is
            // sent as a command action.
            uint actcode = _target.DebugWrapper.GetActionCode("DOUT", 0, "TOGGLE");
            WorkspaceManager.SerialComm.SendCommandAction(actcode);
        }

        private void buttonDOUT2_Click(object sender, EventArgs e)
        {
            labelStateDOUT2.Text = "...";
            // Output index 1 is DOUT2.
            uint actcode = _target.DebugWrapper.GetActionCode("DOUT", 1, "TOGGLE");
            WorkspaceManager.SerialComm.SendCommandAction(actcode);
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode the help identifier, built from the upper-cased form name, is printed
            // to the console.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            // The help topic "1004" is fixed for this form.
            WorkspaceManager.ShowHelp(this, "1004");
        }
    }
}
