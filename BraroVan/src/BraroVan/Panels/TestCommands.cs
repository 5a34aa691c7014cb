/*
 * Wraps commands and register monitors for a test panel. The two command classes pair a display
 * label with a payload, either a symbol string or a numeric action. SendCommand hands that payload
 * to an RtuModbusComm and returns its result. Each monitor built with a register marks it for
 * monitoring and updating and subscribes to its UpdateEvent. Every update then reads the register
 * and writes text, and for some a bar level, into the WinForms controls passed in. StartMonitor
 * only raises the update flag again, while Remove clears the monitor flag, unsubscribes and drops
 * all references, after which the handler does nothing.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.RtuModel;

namespace BraroVan.Panels
{
    /// <summary>
    /// Pairs a display label with a command symbol; Remove nulls both, so ToString returns null
    /// afterwards.
    /// </summary>
    public class TestCommand : IProjectDataRemovable, ITestSendCommand
    {
        private string _label;
        private string _symbol;

        public string Label { get { return _label; } }
        public string Symbol { get { return _symbol; } }

        public TestCommand(string label, string symbol) { _label = label; _symbol = symbol; }
        /// <summary>
        /// Forwards the stored symbol and passes the comm object's result back unchanged.
        /// </summary>
        public bool SendCommand(RtuModbusComm comm) { return comm.SendCommand(_symbol); }
        public void Remove() { _label = null; _symbol = null; }
        /// <summary>
        /// Any control that renders items through ToString shows the label text.
        /// </summary>
        public override string ToString()
        {
            return _label;
        }
    }

    /// <summary>
    /// Same shape as TestCommand but carries a numeric action code, which goes to SendCommandAction
    /// instead of a symbol; Remove resets it to 0.
    /// </summary>
    public class TestCommandAction : IProjectDataRemovable, ITestSendCommand
    {
        private string _label;
        private uint _action;

        public TestCommandAction(string label, uint act) { _label = label; _action = act; }
        public bool SendCommand(RtuModbusComm comm) { return comm.SendCommandAction(_action); }
        public void Remove() { _label = null; _action = 0; }
        public override string ToString()
        {
            return _label;
        }
    }

    //Monitor classes
    
    public class TestRtcMonitor : ITestMonitor
    {
   
        /// <summary>
        /// Register whose first value is shown as a date and time; null after Remove or when none
        /// was given, which turns every handler call into a no-op.
        /// </summary>
        private RtuModbusRegister _reg;
        private Label _ctrl;

        public TestRtcMonitor(RtuModbusRegister reg, Label ctrl)
        {
            _reg = reg;
            _ctrl = ctrl;

            // With a null register the monitor never subscribes, so the label is never written.
            if (_reg != null)
            {
                _reg.IsToMonitor = true;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent += new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
        }
        /// <summary>
        /// Only re-raises the update flag; the subscription and the monitor flag stay as the
        /// constructor set them.
        /// </summary>
        public void StartMonitor()
        {
            if (_reg != null)
            {
                _reg.IsToUpdate = true;
            }
        }
        /// <summary>
        /// Flags and unsubscription need _reg, so they run before the field is nulled.
        /// Unsubscribing with a new delegate instance works because delegates compare equal by
        /// target and method.
        /// </summary>
        public void Remove()
        {
            if (_reg != null)
            {
                _reg.IsToMonitor = false;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent -= new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
            _reg = null;
            _ctrl = null;
        }
        private void reg_UpdateEvent(object sender, EventArgs e)
        {
            if (_reg != null)
            {
                // The register value is used as a count of seconds after
                // RtuModelManager.DatetimeOrg.
                long v = _reg.GetRegDouble(0);
                // Seconds become ticks and are added to the origin: v = 90 gives 900,000,000
                // ticks, 90 seconds past the origin. A sum outside DateTime's tick range makes the
                // constructor below throw.
                var l = v * 10000000 + RtuModelManager.DatetimeOrg.Ticks;//a tick is equal to 10^(-7) seconds
                DateTime dt = new DateTime(l);
                // Uses the current culture's default date and time format.
                _ctrl.Text = dt.ToString();
            }
        }
    }
    
    /// <summary>
    /// Shows a signal level from the register's first value as a 0 to 7 bar, an "n/7" label and the
    /// clamped reading.
    /// </summary>
    public class TestGsmMonitor : ITestMonitor
    {
        private RtuModbusRegister _reg;
        private Label _ctrl1;
        private Label _ctrl2;
        private ProgressBar _bar;
        public TestGsmMonitor(RtuModbusRegister reg, ProgressBar bar, Label ctrl1, Label ctrl2)
        {
            _reg = reg;
            _ctrl1 = ctrl1;
            _ctrl2 = ctrl2;
            _bar = bar;
            if (_reg != null)
            {
                _reg.IsToMonitor = true;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent += new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
        }
        public void StartMonitor()
        {
            if (_reg != null)
            {
                _reg.IsToUpdate = true;
            }
        }
        public void Remove()
        {
            if (_reg != null)
            {
                _reg.IsToMonitor = false;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent -= new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
            _reg = null;
            _ctrl1 = null;
            _ctrl2 = null;
            _bar = null;
        }
        private void reg_UpdateEvent(object sender, EventArgs e)
        {
            if (_reg != null)
            {
                // check the reg 1 content
                short a1 = (short)_reg.GetReg(0);
                // Zero is tested before the range checks because it would otherwise land in the
                // strongest band.
                if (a1 == 0) //0x0000
                {       //unregistered
                    _bar.Value = 0;
                    _ctrl1.Text = "UNREG";
                    _ctrl2.Text = "---";
                }
                else if (a1 > -52)
                {   //ULTRA STRONG
                    // Any non-zero value above -52, positives included, is pinned to -52 and shown
                    // at full scale.
                    a1 = -52;
                    _bar.Value = 7; //max value
                    _ctrl1.Text = "7/7";
                    _ctrl2.Text = a1.ToString();
                }
                else if (a1 >= -110)
                {
                    // Maps -110..-53 onto 0..7 in steps of 8: -110 gives 4/8 = 0, -90 gives 24/8 =
                    // 3, -53 gives 61/8 = 7. The numerator is positive here, so integer division
                    // floors.
                    int b = (a1 + 114) / 8;
                    // Clamping keeps ProgressBar.Value inside Minimum..Maximum, since setting a
                    // value outside that range throws.
                    if (b < _bar.Minimum)
                    {
                        _bar.Value = _bar.Minimum;
                    }
                    else if (b > _bar.Maximum)
                    {
                        _bar.Value = _bar.Maximum;
                    }
                    else
                    {
                        _bar.Value = b;
                    }
                    _ctrl1.Text = b + "/7";
                    _ctrl2.Text = a1.ToString();
                }
                else
                {
                    // Readings below -110 are shown as -110 with an empty bar.
                    a1 = -110;
                    _bar.Value = 0;
                    _ctrl1.Text = "0/7";
                    _ctrl2.Text = a1.ToString();
                }
            }
        }
    }
    
    /// <summary>
    /// Sorts a battery reading from the register's first value into NOBAT, operating, LOWBAT or
    /// FAIL bands, checked from the top down.
    /// </summary>
    public class TestVbatMonitor : ITestMonitor
    {
        private RtuModbusRegister _reg;
        private Label _ctrl1;
        private Label _ctrl2;
        private ProgressBar _bar;

        public TestVbatMonitor(RtuModbusRegister reg, ProgressBar bar, Label ctrl1, Label ctrl2)
        {
            _reg = reg;
            _ctrl1 = ctrl1;
            _ctrl2 = ctrl2;
            _bar = bar;
            if (_reg != null)
            {
                _reg.IsToMonitor = true;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent += new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
        }
        public void StartMonitor()
        {
            if (_reg != null)
            {
                _reg.IsToUpdate = true;
            }
        }
        public void Remove()
        {
            if (_reg != null)
            {
                _reg.IsToMonitor = false;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent -= new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
            _reg = null;
            _ctrl1 = null;
            _ctrl2 = null;
            _bar = null;
        }
        private void reg_UpdateEvent(object sender, EventArgs e)
        {
            if (_reg != null)
            {
                // check the reg 1 content
                short a1 = (short)_reg.GetReg(0);
                // Above 3000 reads as no battery, 2200..3000 is the operating band, 1800..2199 is
                // low, and anything lower is shown as failed.
                if (a1 > 3000)
                {       //NOBAT
                    _bar.Value = 0;
                    _ctrl1.Text = "NOBAT!!!";
                    _ctrl2.Text = "-.-";
                }
                else if (a1 >= 2200)
                {       //OPERATING VOLTAGE (3.25 c.a)
                    // Maps the operating band onto bar steps of 86: 2200 gives 43/86 = 0, 2759
                    // gives 602/86 = 7, and 3000 gives 843/86 = 9, which the clamp below caps for
                    // the bar.
                    int b = (a1 - 2157) / 86;
                    if (b < _bar.Minimum)
                    {
                        _bar.Value = _bar.Minimum;
                    }
                    else if (b > _bar.Maximum)
                    {
                        _bar.Value = _bar.Maximum;
                    }
                    else
                    {
                        _bar.Value = b;
                    }
                    _ctrl1.Text = b + "/7";
                    // The +50 and the integer division by 100 round to the nearest hundred before
                    // the decimal division by 10: 2749 gives 2799/100 = 27, shown as 2.7, while
                    // 2750 gives 28, shown as 2.8.
                    decimal a = (decimal)((a1 + 50) / 100) / 10; //divided by 100.0, rounded on 1 digit
                    _ctrl2.Text = a.ToString("F1");
                }
                else if (a1 >= 1800)
                {       //LOWBAT
                    _bar.Value = 0;
                    _ctrl1.Text = "LOWBAT!!!";
                    _ctrl2.Text = "-.-";
                }
                else
                {
                    _bar.Value = 0;
                    _ctrl1.Text = "FAIL!!!";
                    _ctrl2.Text = "-.-";
                }
            }
        }
    }
    
    /// <summary>
    /// Shows the four lowest bits of the register's first value as ON/OFF on four labels, bit 0 for
    /// input 1 up to bit 3 for input 4; higher bits are ignored.
    /// </summary>
    public class TestInputsMonitor : ITestMonitor
    {
        private RtuModbusRegister _reg;
        private Label _ctrl1;
        private Label _ctrl2;
        private Label _ctrl3;
        Label _ctrl4;

        public TestInputsMonitor(RtuModbusRegister reg, Label ctrl1, Label ctrl2, Label ctrl3, Label ctrl4)
        {
            _reg = reg;
            _ctrl1 = ctrl1;
            _ctrl2 = ctrl2;
            _ctrl3 = ctrl3;
            _ctrl4 = ctrl4;
            if (_reg != null)
            {
                _reg.IsToMonitor = true;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent += new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
        }
        public void StartMonitor()
        {
            if (_reg != null)
            {
                _reg.IsToUpdate = true;
            }
        }
        public void Remove()
        {
            if (_reg != null)
            {
                _reg.IsToMonitor = false;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent -= new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
            _reg = null;
            _ctrl1 = null;
            _ctrl2 = null;
            _ctrl3 = null;
            _ctrl4 = null;
        }
        private void reg_UpdateEvent(object sender, EventArgs e)
        {
            if (_reg != null)
            {
                // check the reg 1 content
                ushort a1 = (ushort)_reg.GetReg(0);
                // input 1
                if ((a1 & 0x0001) != 0)
                {
                    _ctrl1.Text = "ON";
                }
                else
                {
                    _ctrl1.Text = "OFF";
                }
                // input 2
                if ((a1 & 0x0002) != 0)
                {
                    _ctrl2.Text = "ON";
                }
                else
                {
                    _ctrl2.Text = "OFF";
                }
                // input 3
                if ((a1 & 0x0004) != 0)
                {
                    _ctrl3.Text = "ON";
                }
                else
                {
                    _ctrl3.Text = "OFF";
                }
                // input 4
                if ((a1 & 0x0008) != 0)
                {
                    _ctrl4.Text = "ON";
                }
                else
                {
                    _ctrl4.Text = "OFF";
                }
            }
        }
    }
    
    /// <summary>
    /// Reads only the top two bits of the register's first value: 0x4000 drives output 1 and 0x8000
    /// output 2, so 0xC000 shows both ON and 0x4001 only output 1.
    /// </summary>
    public class TestOutputsMonitor : ITestMonitor
    {
        private RtuModbusRegister _reg;
        private Label _ctrl1;
        private Label _ctrl2;

        public TestOutputsMonitor(RtuModbusRegister reg, Label ctrl1, Label ctrl2)
        {
            _reg = reg;
            _ctrl1 = ctrl1;
            _ctrl2 = ctrl2;
            if (_reg != null)
            {
                _reg.IsToMonitor = true;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent += new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
        }
        public void StartMonitor()
        {
            if (_reg != null)
            {
                _reg.IsToUpdate = true;
            }
        }
        public void Remove()
        {
            if (_reg != null)
            {
                _reg.IsToMonitor = false;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent -= new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
            _reg = null;
            _ctrl1 = null;
            _ctrl2 = null;
        }
        private void reg_UpdateEvent(object sender, EventArgs e)
        {
            if (_reg != null)
            {
                // check the reg 1 content
                ushort a1 = (ushort)_reg.GetReg(0);
                // output 1
                if ((a1 & 0x4000) != 0)
                {
                    _ctrl1.Text = "ON";
                }
                else
                {
                    _ctrl1.Text = "OFF";
                }
                // output 2
                if ((a1 & 0x8000) != 0)
                {
                    _ctrl2.Text = "ON";
                }
                else
                {
                    _ctrl2.Text = "OFF";
                }
            }
        }
    }
}
