/*
 * Builds the RTU monitor window. The constructor fills the command and preset lists, then initForm
 * looks up named Modbus registers on the project's RTU model, binds each one found to labels
 * through an ITestMonitor added to _monitors, and requests initial reads of configuration and
 * context values. The Play button switches between startTest, which starts every collected monitor
 * and then the communication monitor, and stopTest, which aborts background work. _isRunning
 * records which of the two states is active, and it gates both command sending and error
 * reporting. Button handlers either build action codes through ActionHelper and send them, or
 * write and read single registers. On close, the command entries and monitors are removed and the
 * references are dropped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BraroVan.Panels
{
    public partial class TestMonitorForm : Form
    {
        /// <summary>
        /// Owning project, used as the source of the RTU model, the communication object, the
        /// window manager and the help path. FormClosed sets it to null.
        /// </summary>
        private ProjectManager _project;
        /// <summary>
        /// True between startTest and stopTest. While it is set, MonitorError reacts to failures
        /// and buttonSendCommand refuses to send.
        /// </summary>
        private bool _isRunning;
        /// <summary>
        /// Holds the monitors created by the add* methods. initForm fills it, startTest starts
        /// every entry, and FormClosed removes them all and sets the list to null.
        /// </summary>
        private List<ITestMonitor> _monitors;
        /// <summary>
        /// Register for cfg.app.debug_enable, or null if the model has none. When it is null,
        /// buttonDebugEnable sends nothing.
        /// </summary>
        private BraroVan.RtuModel.RtuModbusRegister _debugReg;

        /// <summary>
        /// InitializeComponent must run first, because every later step writes to designer-created
        /// controls.
        /// </summary>
        public TestMonitorForm(ProjectManager project)
        {
            InitializeComponent();

            // The designer gives the Play button no image. It starts with the play image because
            // _isRunning begins false.
            this.buttonPlay.Image = global::BraroVan.Properties.Resources.ButtonPlay;

            _project = project;
            // The list must exist before initForm runs, since each add* method appends to it.
            _monitors = new List<ITestMonitor>();

            // Starts the manual sync picker at the current PC time. The picker stays disabled
            // while the PC clock option is checked.
            this.dateTimePickerRtc.Value = DateTime.Now;

            // Fills the preset combo. Choosing a preset later runs
            // comboPreset_SelectedIndexChanged.
            BraroVan.Easy.helper.DebugPresets.Presets(this.comboPreset);

            // buttonSendCommand later casts each entry to ITestSendCommand, and FormClosed casts
            // it to IProjectDataRemovable, so anything added to this combo must support both.
            this.comboBoxCommands.Items.Add(new TestCommand("Reset RTU", "MODBUS_EXE_RESET"));
            this.comboBoxCommands.Items.Add(new TestCommand("Unmount SD", "MODBUS_EXE_SD_UNMOUNT"));
            this.comboBoxCommands.Items.Add(new TestCommand("Stop Log", "MODBUS_EXE_STOP_LOG"));
            this.comboBoxCommands.Items.Add(new TestCommand("Start Log", "MODBUS_EXE_START_LOG"));
            this.comboBoxCommands.Items.Add(new TestCommand("Dump Logs to SD", "MODBUS_EXE_DUMP_LOG"));
            this.comboBoxCommands.Items.Add(new TestCommand("Reset Log Session", "MODBUS_EXE_RESET_LOG"));
            this.comboBoxCommands.Items.Add(new TestCommand("Erase All Log", "MODBUS_EXE_ERASE_LOG"));
            // These two entries carry a prebuilt upload-test action from ActionHelper instead of a
            // symbol name: one for email and one for FTP.
            this.comboBoxCommands.Items.Add(new TestCommandAction("Send TEST Email Message", _project.RtuModel.ActionHelper.GetNotifyUploadTestAction(BraroVan.RtuModel.RtuActionNotifyDestination.EMAIL_MSG)));
            this.comboBoxCommands.Items.Add(new TestCommandAction("Send TEST FTP File", _project.RtuModel.ActionHelper.GetNotifyUploadTestAction(BraroVan.RtuModel.RtuActionNotifyDestination.FTP_FILE)));
            this.comboBoxCommands.Items.Add(new TestCommand("Restart Modem GSM", "MODBUS_EXE_RESTART_GSM"));
            this.comboBoxCommands.Items.Add(new TestCommand("Stop Master Modbus", "MODBUS_EXE_STOP_MMBUS"));
            this.comboBoxCommands.Items.Add(new TestCommand("Start Master Modbus", "MODBUS_EXE_START_MMBUS"));
            this.comboBoxCommands.Items.Add(new TestCommand("Download Firmware from FTP Server", "MODBUS_EXE_DOWNLOAD_FW"));
            this.comboBoxCommands.Items.Add(new TestCommand("Download Firmware + Setup from FTP Server", "MODBUS_EXE_DOWNLOAD_FWUP"));
            this.comboBoxCommands.Items.Add(new TestCommand("Download Setup from FTP Server", "MODBUS_EXE_DOWNLOAD_SETUP"));
            this.comboBoxCommands.Items.Add(new TestCommand("Download Phonebook from FTP Server", "MODBUS_EXE_DOWNLOAD_DATA"));
            this.comboBoxCommands.Items.Add(new TestCommand("Update Firmware from SD", "MODBUS_EXE_UPDATE_FW"));
            this.comboBoxCommands.Items.Add(new TestCommand("Update Setup from SD", "MODBUS_EXE_UPDATE_SETUP"));
            this.comboBoxCommands.Items.Add(new TestCommand("Update Phonebook from SD", "MODBUS_EXE_UPDATE_DATA"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test RING", "MODBUS_EXE_RING"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 0", "MODBUS_EXE_FAST0"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 1", "MODBUS_EXE_FAST1"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 2", "MODBUS_EXE_FAST2"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 3", "MODBUS_EXE_FAST3"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 4", "MODBUS_EXE_FAST4"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 5", "MODBUS_EXE_FAST5"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 6", "MODBUS_EXE_FAST6"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 7", "MODBUS_EXE_FAST7"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 8", "MODBUS_EXE_FAST8"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 9", "MODBUS_EXE_FAST9"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 10", "MODBUS_EXE_FAST10"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 11", "MODBUS_EXE_FAST11"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 12", "MODBUS_EXE_FAST12"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 13", "MODBUS_EXE_FAST13"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 14", "MODBUS_EXE_FAST14"));
            this.comboBoxCommands.Items.Add(new TestCommand("Test Fast Command 15", "MODBUS_EXE_FAST15"));

            // Runs after the command list is filled. It reads configuration from the RTU and
            // builds _monitors.
            initForm();
        }

        /// <summary>
        /// Public so that other code can report a failure. It acts only while _isRunning is true.
        /// The first call therefore stops the test and shows one error box, and later calls find
        /// _isRunning false and return without effect.
        /// </summary>
        public void MonitorError(string error)
        {
            if (_isRunning)
            {
                // Stopping first clears _isRunning before the modal box opens. Any further calls
                // made while the box is open return at once.
                this.stopTest();

                MessageBox.Show(
                    Properties.Resources.ErrorRtuConnection,
                    _project.DocumentName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A running test is stopped; otherwise a test is started. startTest and stopTest also swap
        /// the button image.
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            if (_isRunning)
            {
                this.stopTest();
            }
            else
            {
                this.startTest();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // stopTest runs even when nothing is running. In that case it only aborts background
            // work and resets the control states before the form closes and FormClosed cleans up.
            this.stopTest();
            this.Close();
        }

        /// <summary>
        /// Each step reports progress from 10 to 100 through the window manager. The progress
        /// display is hidden only after the last counter channel has been added.
        /// </summary>
        private void initForm()
        {
            // The form starts stopped, which matches the Play image set in the constructor.
            _isRunning = false;

            // The progress display stays up while the add* methods send their register reads.
            _project.WindowManager.ShowWorkProgress("Reading Configuration");

            addDebug();
            _project.WindowManager.UpdateWorkProgress(10);

            addRtc();
            _project.WindowManager.UpdateWorkProgress(20);

            addGsm();
            addEth();
            _project.WindowManager.UpdateWorkProgress(30);

            addVbat();

            _project.WindowManager.UpdateWorkProgress(40);
            addInOut();

            _project.WindowManager.UpdateWorkProgress(50);
            // Channel indexes 0 and 1 map to AIN1 and AIN2. addAnalog adds one to the index to
            // build the point name.
            addAnalog(0, this.labelUnitAIN1, this.labelScaledUnitAIN1, this.labelValueAIN1, this.labelScaledValueAIN1);
            _project.WindowManager.UpdateWorkProgress(60);
            addAnalog(1, this.labelUnitAIN2, this.labelScaledUnitAIN2, this.labelValueAIN2, this.labelScaledValueAIN2);

            _project.WindowManager.UpdateWorkProgress(70);
            // Counter channels 0 to 3 feed the DIN1 to DIN4 rows of the digital input group.
            addCounters(0, this.labelUnitDIN1, this.labelTotDIN1, this.labelCountDIN1, this.labelWrkDIN1);
            _project.WindowManager.UpdateWorkProgress(80);
            addCounters(1, this.labelUnitDIN2, this.labelTotDIN2, this.labelCountDIN2, this.labelWrkDIN2);
            _project.WindowManager.UpdateWorkProgress(90);
            addCounters(2, this.labelUnitDIN3, this.labelTotDIN3, this.labelCountDIN3, this.labelWrkDIN3);
            _project.WindowManager.UpdateWorkProgress(100);
            addCounters(3, this.labelUnitDIN4, this.labelTotDIN4, this.labelCountDIN4, this.labelWrkDIN4);

            _project.WindowManager.HideWorkProgress();
        }

        /// <summary>
        /// Fills listViewDebug with the debug flag items. It then adds a TestDebugMonitor and
        /// requests the current value, but only if the register exists.
        /// </summary>
        private void addDebug()
        {
            // fill debug list
            _project.RtuModel.PopulateDebugFlagsListView(listViewDebug, 0);

            // Kept in a field because buttonDebugEnable writes this register and reads it back.
            _debugReg = _project.RtuModel.GetRegister("cfg.app.debug_enable");
            if (_debugReg != null)
            {
                _monitors.Add(new TestDebugMonitor(_debugReg, listViewDebug));

                _project.RtuModel.Comm.SendReadRegister(_debugReg);
            }
        }

        /// <summary>
        /// Reads the RTC configuration flags first, because they decide whether the sunrise and
        /// sunset section is used at all.
        /// </summary>
        private void addRtc()
        {
            BraroVan.RtuModel.RtuModbusRegister reg;

            bool daylightEnabled = false;
            bool daylightCalculate = false;

            // daylight
            reg = _project.RtuModel.GetRegister("cfg.rtc.flags");
            // The && short-circuits, so no read is sent when the register is missing. If
            // SendReadRegister returns false, both booleans stay false and the daylight group is
            // disabled. GetReg(0) is used right after a true return, so the code relies on the
            // read having filled the register by then.
            if (reg != null &&
                _project.RtuModel.Comm.SendReadRegister(reg))
            {
                UInt32 flags = (UInt32)reg.GetReg(0);

                // Each flag is tested by masking with the bit value of a named symbol. For
                // example, if the symbol yields 0x01 and flags is 0x03, then 0x03 & 0x01 = 1 and
                // the flag counts as on.
                daylightEnabled = ((flags & _project.RtuModel.GetSymbolValueU32("RTC_CFG_FLG_DAYLIGHT_ENABLE")) != 0);
                daylightCalculate = ((flags & _project.RtuModel.GetSymbolValueU32("RTC_CFG_FLG_DAYLIGHT_CALCULATE")) != 0);
            }

            reg = _project.RtuModel.GetRegister("ctx.timestamp");
            if (reg != null)
            {
                // The clock label monitor is added regardless of the daylight flags.
                _monitors.Add(new TestRtcMonitor(reg, labelRtuDateTime));

                _project.RtuModel.Comm.SendReadRegister(reg);
            }

            // sunset/sunrise
            if (daylightEnabled && daylightCalculate)
            {
                // Both flags must be set. Otherwise the group stays disabled and no sunrise or
                // sunset monitors are created.
                this.groupBoxDaylight.Enabled = true;

                reg = _project.RtuModel.GetRegister("ctx.sunrise");
                if (reg != null)
                {
                    _monitors.Add(new TestRtcMonitor(reg, labelSunriseDateTime));

                    _project.RtuModel.Comm.SendReadRegister(reg);
                }

                reg = _project.RtuModel.GetRegister("ctx.sunset");
                if (reg != null)
                {
                    _monitors.Add(new TestRtcMonitor(reg, labelSunsetDateTime));

                    _project.RtuModel.Comm.SendReadRegister(reg);
                }
            }
            else
            {
                this.groupBoxDaylight.Enabled = false;
            }
        }

        /// <summary>
        /// Only adds the signal monitor, with its bar and two labels. Unlike the clock and network
        /// values, no read is requested here.
        /// </summary>
        private void addGsm()
        {
            BraroVan.RtuModel.RtuModbusRegister reg;

            reg = _project.RtuModel.GetRegister("ctx.gsm.dbm");
            if (reg != null)
            {
                _monitors.Add(new TestGsmMonitor(reg, progressBarGsmLevel, labelGsmLevelValue, labelGsmDbmValue));
            }
        }

        /// <summary>
        /// Follows the same pattern as addRtc. A read of cfg.eth.flags decides whether the network
        /// group is enabled and which title it shows. Only when Ethernet is enabled are the four
        /// address monitors added and read.
        /// </summary>
        private void addEth()
        {
            BraroVan.RtuModel.RtuModbusRegister reg;

            bool ethEnabled = false;
            bool ethDHCP = false;

            // Ethernet
            reg = _project.RtuModel.GetRegister("cfg.eth.flags");
            if (reg != null &&
                _project.RtuModel.Comm.SendReadRegister(reg))
            {
                UInt32 flags = (UInt32)reg.GetReg(0);

                ethEnabled = ((flags & _project.RtuModel.GetSymbolValueU32("ETH_CFG_FLG_ENABLE")) != 0);
                ethDHCP = ((flags & _project.RtuModel.GetSymbolValueU32("ETH_CFG_FLG_DHCP")) != 0);
            }

            // Ethernet
            if (ethEnabled)
            {
                this.groupBoxEth.Enabled = true;

                // The DHCP flag changes only the group title. The same four address registers are
                // monitored either way.
                if (ethDHCP)
                {
                    this.groupBoxEth.Text = Properties.Resources.LabelNetworkConfigurationDHCP;
                }
                else
                {
                    this.groupBoxEth.Text = Properties.Resources.LabelNetworkConfiguration;
                }

                reg = _project.RtuModel.GetRegister("ctx.eth.ip_addr");
                if (reg != null)
                {
                    _monitors.Add(new TestIpAddressMonitor(reg, labelIpAddress));

                    _project.RtuModel.Comm.SendReadRegister(reg);
                }

                reg = _project.RtuModel.GetRegister("ctx.eth.ip_mask");
                if (reg != null)
                {
                    _monitors.Add(new TestIpAddressMonitor(reg, labelSubnetMaskAddress));

                    _project.RtuModel.Comm.SendReadRegister(reg);
                }

                reg = _project.RtuModel.GetRegister("ctx.eth.ip_gateway");
                if (reg != null)
                {
                    _monitors.Add(new TestIpAddressMonitor(reg, labelGatewayAddress));

                    _project.RtuModel.Comm.SendReadRegister(reg);
                }

                reg = _project.RtuModel.GetRegister("ctx.eth.ip_dns");
                if (reg != null)
                {
                    _monitors.Add(new TestIpAddressMonitor(reg, labelDnsAddress));

                    _project.RtuModel.Comm.SendReadRegister(reg);
                }
            }
            else
            {
                // When Ethernet is off or the flags cannot be read, the group is disabled and no
                // address monitors are added.
                this.groupBoxEth.Enabled = false;
            }
        }

        /// <summary>
        /// Like addGsm, this adds the battery monitor with its bar and two value labels but sends
        /// no read.
        /// </summary>
        private void addVbat()
        {
            BraroVan.RtuModel.RtuModbusRegister reg;

            reg = _project.RtuModel.GetRegister("ctx.io.vbat.last_value");
            if (reg != null)
            {
                _monitors.Add(new TestVbatMonitor(reg, progressBarBatteryLevel, labelBatteryLevelValue, labelBatteryValue));
            }
        }

        /// <summary>
        /// One monitor covers all four digital input states from ctx.test_in. Another covers both
        /// output states from ctx.test_out.
        /// </summary>
        private void addInOut()
        {
            BraroVan.RtuModel.RtuModbusRegister reg;

            // DIN
            reg = _project.RtuModel.GetRegister("ctx.test_in");
            if (reg != null)
            {
                _monitors.Add(new TestInputsMonitor(reg, this.labelStateDIN1, this.labelStateDIN2, this.labelStateDIN3, this.labelStateDIN4));
            }

            // DOUT
            reg = _project.RtuModel.GetRegister("ctx.test_out");
            if (reg != null)
            {
                _monitors.Add(new TestOutputsMonitor(reg, this.labelStateDOUT1, this.labelStateDOUT2));
            }
        }

        /// <summary>
        /// Sets the raw and scaled unit labels for one analog channel by comparing the RTU flag
        /// register with the flags stored on the matching project point. A unit is shown in red
        /// wherever the two disagree. The method then adds raw and scaled value monitors. id is
        /// zero-based and idp is id + 1, so id 1 reads point ID_POINT_AIN2_VAL but register
        /// cfg.io.ain.1.flags.
        /// </summary>
        private void addAnalog(int id, Label unit, Label scaledunit, Label raw, Label scaled)
        {
            BraroVan.RtuModel.RtuModbusRegister reg;
            BraroVan.RtuModel.RtuPoint point;

            // Stays 0 unless the scaled branch below finds a decimal-places count. The value is
            // then passed to the scaled value monitor.
            int scaledPrecision = 0; // raw units (uA or mV)
            int idp = id + 1;

            bool isV = false; // led is on if we expect V
            bool isUT = false; // led is on if we expect USER SCALE

            // we check raw values for what we need
            point = _project.RtuModel.GetPoint("ID_POINT_AIN" + idp.ToString() + "_VAL");
            // If the point or its object data is missing, isV and isUT stay false. A channel whose
            // RTU flags select mV or user scaling is then marked red.
            if (point != null &&
                point.ObjectReference != null &&
                point.ObjectReference.Data != null)
            {
                isV = point.ObjectReference.Data.Params.GetValueBoolean("AIN.FLG.V");
                isUT = point.ObjectReference.Data.Params.GetValueBoolean("AIN.FLG.UT");
            }

            reg = _project.RtuModel.GetRegister("cfg.io.ain." + id.ToString() + ".flags");
            // If the register, point or variable reference is missing, or the read fails, the unit
            // labels keep their designer text. The value monitors below are added anyway.
            if (reg != null &&
                point != null &&
                point.VariableReference != null &&
                _project.RtuModel.Comm.SendReadRegister(reg))
            {
                UInt32 flags = (UInt32)reg.GetReg(0);

                // RAW flags 0-7 => check V
                UInt32 ctxV = flags & 0x000000FF;
                // A clear voltage flag in the low byte means a current input. The unit becomes µA,
                // shown in red if the point expects voltage.
                if ((ctxV & _project.RtuModel.GetSymbolValueU32("AIN_CFG_FLG_V")) == 0)
                {
                    unit.Text = "µA";

                    if (isV)
                    {
                        // wrong flags set for hardware so mark it in red
                        unit.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        unit.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                }
                else
                {
                    // A set voltage flag gives the unit mV, shown in red if the point does not
                    // expect voltage.
                    unit.Text = "mV";

                    if (!isV)
                    {
                        // wrong flags set for hardware so mark it in red
                        unit.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        unit.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                }

                // SCALED flags 8-15 => check UT
                UInt32 ctxUT = (flags >> 8) & 0x000000FF;
                // Without user scaling, the scaled value uses the same unit as the raw one, so the
                // raw unit text is copied. It is shown in red if the point expects user scaling.
                if ((ctxUT & _project.RtuModel.GetSymbolValueU32("AIN_CFG_FLG_UT")) == 0)
                {
                    scaledunit.Text = unit.Text;

                    if (isUT)
                    {
                        // wrong flags set for hardware so mark it in red
                        scaledunit.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        scaledunit.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                }
                else
                {
                    // The low seven bits of the second flag byte are compared with the variable's
                    // decimal places. For example, a ctxUT of 0x83 gives ctxFIP = 0x83 & 0x7F = 3.
                    int ctxFIP = (int)(ctxUT & 0x7F);

                    // A match means the variable's own unit applies, and its precision is kept for
                    // the scaled monitor.
                    if (ctxFIP == point.VariableReference.ValueDecimalPlaces)
                    {
                        // store precision for later use
                        scaledPrecision = point.VariableReference.ValueDecimalPlaces;

                        // known unit for this variable
                        scaledunit.Text = point.VariableReference.ValueUnit;

                        if (!isUT)
                        {
                            // wrong flags set for hardware so mark it in red
                            scaledunit.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            scaledunit.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                    }
                    else
                    {
                        // FIP not available for this variable
                        scaledPrecision = ctxFIP;
                        // When the counts differ, the RTU count is still used for display
                        // precision, but a generic unit text is shown in red.
                        scaledunit.Text = "Unit";
                        scaledunit.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }

            reg = _project.RtuModel.GetRegister("ctx.io.ain." + id.ToString() + ".last_meas");
            if (reg != null)
            {
                // Raw measurements are always shown with 0 decimal places.
                _monitors.Add(new TestAnalogMonitor(reg, raw, 0));
            }

            reg = _project.RtuModel.GetRegister("ctx.io.ain." + id.ToString() + ".last_value");
            if (reg != null)
            {
                // Scaled values use the precision found above. It is 0 when user scaling is off or
                // the flags could not be read.
                _monitors.Add(new TestAnalogMonitor(reg, scaled, scaledPrecision));
            }
        }

        /// <summary>
        /// Adds up to three monitors for one digital input channel: counter 0 goes to the total
        /// label, counter 1 to the partial label, and the work timer to its own label. All come
        /// from rec.io registers indexed by the zero-based id, the unit label is always Pulses, and
        /// counter precision is always 0.
        /// </summary>
        private void addCounters(int id, Label unit, Label tot, Label cnt, Label wrk)
        {
            BraroVan.RtuModel.RtuModbusRegister reg;

            int din_fip = 0; // raw units
            int idp = id + 1;

            _project.RtuModel.GetPoint("ID_POINT_DIN" + idp.ToString() + "_TOT");

            reg = _project.RtuModel.GetRegister("cfg.io.ain." + id.ToString() + ".flags");
            unit.Text = "Pulses";

            reg = _project.RtuModel.GetRegister("rec.io.counter." + id.ToString() + ".0");
            if (reg != null)
            {
                _monitors.Add(new TestCounterMonitor(reg, tot, din_fip));
            }

            reg = _project.RtuModel.GetRegister("rec.io.counter." + id.ToString() + ".1");
            if (reg != null)
            {
                _monitors.Add(new TestCounterMonitor(reg, cnt, din_fip));
            }

            reg = _project.RtuModel.GetRegister("rec.io.din_work_timer." + id.ToString());
            if (reg != null)
            {
                _monitors.Add(new TestWorkTimerMonitor(reg, wrk));
            }
        }

        /// <summary>
        /// Passing true enables the live value groups and disables the debug group and the three
        /// UPDATE buttons; passing false does the reverse. Those register reads and writes are
        /// therefore offered only while monitoring is stopped. groupBoxEth and groupBoxDaylight
        /// keep the state chosen in initForm.
        /// </summary>
        private void updateTestForm(bool play)
        {
            // enable/disable type of forms (read-only and writable)
            this.groupBoxAIN.Enabled = play;
            this.groupBoxDIN.Enabled = play;
            this.groupBoxDOUT.Enabled = play;
            this.groupBoxBattery.Enabled = play;
            this.groupBoxGsm.Enabled = play;

            this.groupBoxDebug.Enabled = !play;
            this.buttonClockUpdate.Enabled = !play;
            this.buttonEthUpdate.Enabled = !play;
            this.buttonDaylightUpdate.Enabled = !play;
        }

        /// <summary>
        /// Every collected monitor is started before the communication monitor. The controls then
        /// switch to the running layout.
        /// </summary>
        private void startTest()
        {
            _isRunning = true;

            this.buttonPlay.Image = global::BraroVan.Properties.Resources.ButtonStop;

            // In the shown code, _monitors is null only after FormClosed has run.
            if (_monitors != null)
            {
                foreach (ITestMonitor mon in _monitors)
                {
                    mon.StartMonitor();
                }
            }

            _project.RtuModel.Comm.StartMonitor();

            updateTestForm(true);
        }

        /// <summary>
        /// Monitors are not removed here, so startTest can start the same list again. Only the
        /// background work is aborted.
        /// </summary>
        private void stopTest()
        {
            _isRunning = false;

            this.buttonPlay.Image = global::BraroVan.Properties.Resources.ButtonPlay;

            _project.RtuModel.Comm.AbortBackgroundWork();

            updateTestForm(false);
        }

        /// <summary>
        /// GetOutAction takes one state per output. TOGGLE for the first and NONE for the second
        /// changes only DOUT1. The state label shows "..." until new text is written to it.
        /// </summary>
        private void buttonDOUT1_Click(object sender, EventArgs e)
        {
            // clear label
            this.labelStateDOUT1.Text = "...";

            // Send Toggle DOUT 1
            uint ctxAction = _project.RtuModel.ActionHelper.GetOutAction(
                BraroVan.RtuModel.RtuActionOutFunction.SET_STATE,
                BraroVan.RtuModel.RtuActionOutState.TOGGLE,
                BraroVan.RtuModel.RtuActionOutState.NONE,
                0, // SD file param
                0 // scheduler seconds
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        /// <summary>
        /// Mirror of the DOUT1 handler with the two states swapped, so only DOUT2 toggles.
        /// </summary>
        private void buttonDOUT2_Click(object sender, EventArgs e)
        {
            // clear label
            this.labelStateDOUT2.Text = "...";

            // Send Toggle DOUT 2
            uint ctxAction = _project.RtuModel.ActionHelper.GetOutAction(
                BraroVan.RtuModel.RtuActionOutFunction.SET_STATE,
                BraroVan.RtuModel.RtuActionOutState.NONE,
                BraroVan.RtuModel.RtuActionOutState.TOGGLE,
                0, // SD file param
                0 // scheduler seconds
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        /// <summary>
        /// Work timer resets put the channel index in the third argument and 0 in the second,
        /// unlike the totalizer and counter resets. WRK1 to WRK4 pass 0 to 3.
        /// </summary>
        private void buttonResetWRK1_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_WORKTIMER,
                0,
                0
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        private void buttonResetWRK2_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_WORKTIMER,
                0,
                1
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        private void buttonResetWRK3_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_WORKTIMER,
                0,
                2
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        private void buttonResetWRK4_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_WORKTIMER,
                0,
                3
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        /// <summary>
        /// Totalizer resets put the channel index, 0 to 3, in the second argument and 0 in the
        /// third.
        /// </summary>
        private void buttonResetTOT1_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_TOTALIZER,
                0,
                0 // Total 0
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        private void buttonResetTOT2_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_TOTALIZER,
                1,
                0 // Total 0
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        private void buttonResetTOT3_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_TOTALIZER,
                2,
                0 // Total 0
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        private void buttonResetTOT4_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_TOTALIZER,
                3,
                0 // Total 0
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        /// <summary>
        /// Counter resets use the same argument layout as totalizer resets, with the channel index
        /// second.
        /// </summary>
        private void buttonResetCNT1_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_COUNTER,
                0,
                0 // Counter 0
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        private void buttonResetCNT2_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_COUNTER,
                1,
                0 // Counter 0
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        private void buttonResetCNT3_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_COUNTER,
                2,
                0 // Counter 0
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        private void buttonResetCNT4_Click(object sender, EventArgs e)
        {
            uint ctxAction = _project.RtuModel.ActionHelper.GetInAction(
                BraroVan.RtuModel.RtuActionInFunction.RESET_COUNTER,
                3,
                0 // Counter 0
            );

            _project.RtuModel.Comm.SendCommandAction(ctxAction);
        }

        /// <summary>
        /// Tears down in order: debug items, command entries, background work, then monitors. Only
        /// after that are the project and register references dropped.
        /// </summary>
        private void TestMonitorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.listViewDebug.Items.Clear();

            // remove test commands
            foreach (BraroVan.ProjectModel.IProjectDataRemovable rest in this.comboBoxCommands.Items)
            {
                // Each command entry is cast to IProjectDataRemovable and removed before the combo
                // is emptied.
                rest.Remove();
            }
            this.comboBoxCommands.Items.Clear();

            // remove monitor
            if (_isRunning)
            {
                // This is reached only when the window closes without stopTest having run, for
                // example from the title bar. buttonClose always calls stopTest first.
                _isRunning = false;

                _project.RtuModel.Comm.AbortBackgroundWork();
            }

            if (_monitors != null)
            {
                foreach (ITestMonitor mon in _monitors)
                {
                    // Each monitor gets Remove before the list is cleared and released.
                    mon.Remove();
                }
                _monitors.Clear();
            }
            _monitors = null;

            _project = null;

            _debugReg = null;
        }

        /// <summary>
        /// The PC option sends DateTime.Now and also moves the picker to the current time. The
        /// other option sends the picker value, which the designer limits to the years 2000 to
        /// 2100.
        /// </summary>
        private void buttonSyncClock_Click(object sender, EventArgs e)
        {
            if (this.radioButtonSyncPC.Checked)
            {
                _project.RtuModel.Comm.SendDateTime(DateTime.Now);

                this.dateTimePickerRtc.Value = DateTime.Now;
            }
            else
            {
                _project.RtuModel.Comm.SendDateTime(this.dateTimePickerRtc.Value);
            }
        }

        /// <summary>
        /// The picker is editable only while the PC clock option is unchecked. Its value is used
        /// only on the Synchronize To path.
        /// </summary>
        private void radioButtonSyncPC_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            if (rb.Checked)
            {
                this.dateTimePickerRtc.Enabled = false;
            }
            else
            {
                this.dateTimePickerRtc.Enabled = true;
            }
        }

        /// <summary>
        /// Requests one fresh read of ctx.timestamp. Nothing is sent if the model lacks the
        /// register.
        /// </summary>
        private void buttonClockUpdate_Click(object sender, EventArgs e)
        {
            BraroVan.RtuModel.RtuModbusRegister reg;

            reg = _project.RtuModel.GetRegister("ctx.timestamp");
            if (reg != null)
            {
                _project.RtuModel.Comm.SendReadRegister(reg);
            }
        }

        /// <summary>
        /// Requests reads of the four address registers that addEth monitors. Each read is skipped
        /// if its register is missing.
        /// </summary>
        private void buttonEthUpdate_Click(object sender, EventArgs e)
        {
            BraroVan.RtuModel.RtuModbusRegister reg;

            reg = _project.RtuModel.GetRegister("ctx.eth.ip_addr");
            if (reg != null)
            {
                _project.RtuModel.Comm.SendReadRegister(reg);
            }

            reg = _project.RtuModel.GetRegister("ctx.eth.ip_mask");
            if (reg != null)
            {
                _project.RtuModel.Comm.SendReadRegister(reg);
            }

            reg = _project.RtuModel.GetRegister("ctx.eth.ip_gateway");
            if (reg != null)
            {
                _project.RtuModel.Comm.SendReadRegister(reg);
            }

            reg = _project.RtuModel.GetRegister("ctx.eth.ip_dns");
            if (reg != null)
            {
                _project.RtuModel.Comm.SendReadRegister(reg);
            }
        }

        /// <summary>
        /// Unlike the other UPDATE buttons, this one also appends a new TestRtcMonitor for each
        /// register it finds before sending the read. Each click therefore adds entries to
        /// _monitors.
        /// </summary>
        private void buttonSunlightUpdate_Click(object sender, EventArgs e)
        {
            BraroVan.RtuModel.RtuModbusRegister reg;

            reg = _project.RtuModel.GetRegister("ctx.sunrise");
            if (reg != null)
            {
                _monitors.Add(new TestRtcMonitor(reg, labelSunriseDateTime));

                _project.RtuModel.Comm.SendReadRegister(reg);
            }

            reg = _project.RtuModel.GetRegister("ctx.sunset");
            if (reg != null)
            {
                _monitors.Add(new TestRtcMonitor(reg, labelSunsetDateTime));

                _project.RtuModel.Comm.SendReadRegister(reg);
            }
        }

        /// <summary>
        /// Builds the debug mask by OR-ing the Tag of every checked item, writes it, then reads the
        /// register back. For example, checked items tagged 0x01 and 0x04 give 0x05, and with no
        /// item checked the mask sent is 0.
        /// </summary>
        private void buttonDebugEnable_Click(object sender, EventArgs e)
        {
            // send debug enable masked flags
            if (_debugReg != null)
            {
                UInt32 debug_flgs = 0;

                // check debug flags to set
                foreach (ListViewItem current in this.listViewDebug.Items)
                {
                    // Items without a Tag are ignored even when checked.
                    if (current.Tag != null && current.Checked)
                    {
                        UInt32 flag = (UInt32)current.Tag;
                        debug_flgs |= flag;
                    }
                }

                // send flags
                _debugReg.SetRegDouble((long)debug_flgs);
                // The value is first set on the register object and then written. The read that
                // follows fetches the register back from the RTU.
                _project.RtuModel.Comm.SendWriteRegister(_debugReg);
                _project.RtuModel.Comm.SendReadRegister(_debugReg);
            }
        }

        /// <summary>
        /// Works only while stopped. The selected entry sends itself through Comm, and its boolean
        /// result picks either the OK box or the connection error box. Nothing happens when no
        /// entry is selected or while monitoring.
        /// </summary>
        private void buttonSendCommand_Click(object sender, EventArgs e)
        {
            bool ret = false;

            if (!_isRunning) // do not allow when monitoring
            {
                // get selection and create action
                ITestSendCommand sendcmd = (ITestSendCommand)this.comboBoxCommands.SelectedItem;
                if (sendcmd != null)
                {
                    // send command to RTU
                    ret = sendcmd.SendCommand(_project.RtuModel.Comm);

                    if (ret)
                    {
                        if (this.comboBoxCommands.SelectedItem != null)
                        {
                            // The success text is the entry's ToString, then a colon, then the OK
                            // resource.
                            MessageBox.Show(
                                this.comboBoxCommands.SelectedItem.ToString() + ":" + Properties.Resources.OK,
                                _project.DocumentName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show(
                            Properties.Resources.ErrorRtuConnection,
                            _project.DocumentName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Opens help topic 1004 from the project's help file. Nothing happens when no path is set.
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1004");
            }
        }

        /// <summary>
        /// Passes the preset combo and the debug list to DebugPresets.Apply. In this form, the
        /// debug register is written only by buttonDebugEnable.
        /// </summary>
        private void comboPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            BraroVan.Easy.helper.DebugPresets.Apply(this.comboPreset, this.listViewDebug);
        }
    }
}
