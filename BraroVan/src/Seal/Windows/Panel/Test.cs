/*
 * Provides the items and live monitors for a device test panel. TestCommand and TestCommandAction
 * are list entries whose ToString gives the visible label; their SendCommand passes a stored
 * symbol or numeric action to TargetModbusComm. The ITestMonitor classes share one lifecycle. The
 * constructor marks its RtuModbusRequest objects with IsToMonitor and IsToUpdate and subscribes a
 * handler. StartMonitor sets IsToUpdate again. Remove clears IsToMonitor, unsubscribes and drops
 * its references. Each handler decodes register values into WinForms labels and progress bars;
 * two-request monitors store partial state in fields and redraw through a shared updateDisplay.
 * TestDigitalCounters groups one work-time and two counter monitors under an index.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using IxvaBex;
using Seal.Messages;
using Seal.Elements;
using Seal.Workspace;
using Seal.Rtu;
using Seal.Dialogs;

namespace Seal.Windows.Panel
{
    /// <summary>
    /// Command entry identified by a symbol string; SendCommand returns whatever comm.SendCommand
    /// reports for that symbol.
    /// </summary>
    public class TestCommand : IRemovableItem, ITestSendCommand
    {
        private string _label;
        private string _symbol;

        public TestCommand(string label, string symbol) { _label = label; _symbol = symbol; }
        public bool SendCommand(TargetModbusComm comm) { return comm.SendCommand(_symbol); }
        /// <summary>
        /// Clears both fields, so ToString returns null after removal and a later SendCommand
        /// passes a null symbol.
        /// </summary>
        public void Remove() { _label = null; _symbol = null; }
        public override string ToString() { return _label; }
    }

    /// <summary>
    /// Command entry identified by a numeric action code instead of a symbol; otherwise used the
    /// same way as TestCommand.
    /// </summary>
    public class TestCommandAction : IRemovableItem, ITestSendCommand
    {
        private string _label;
        private uint _action;

        public TestCommandAction(string label, uint act) { _label = label; _action = act; }
        public bool SendCommand(TargetModbusComm comm) { return comm.SendCommandAction(_action); }
        /// <summary>
        /// Resets the action to 0 and the label to null, so a later SendCommand sends action 0.
        /// </summary>
        public void Remove() { _label = null; _action=0; }
        public override string ToString() { return _label; }
    }

    /// <summary>
    /// Shows the device clock as local and UTC text and follows DST changes reported by a second,
    /// mode request. Both requests are optional, and each handler checks its own field before
    /// reading.
    /// </summary>
    public class TestRtcMonitor : ITestMonitor
    {
        private TargetRtuWrapper _target;
        private RtuModbusRequest _reqRtc;
        private RtuModbusRequest _reqMode;
        private Label _ctrlLoc;
        private Label _ctrlUtc;
        private bool _isDstAuto;
        private bool _isDst;
        private bool _isUtc;
        /// <summary>
        /// Whole-hour offset from UTC as given by the caller; it is printed in the label when the
        /// UTC flag is off.
        /// </summary>
        private long _timezone;
        /// <summary>
        /// Last clock reading in seconds. It is kept so mode_UpdateEvent can redraw after a DST
        /// change without waiting for a new clock reading; it is 0 until the first clock event.
        /// </summary>
        private long _timestamp;
        /// <summary>
        /// Local-minus-UTC offset in ticks: the timezone hours plus one hour when DST is on. For
        /// example, timezone 2 with DST gives 3 h = 3 * 3600 * 10,000,000 = 108,000,000,000 ticks.
        /// </summary>
        private long _ticksoffset;

        /// <summary>
        /// The setter changes only the flag. _ticksoffset is recomputed only in the constructor and
        /// in mode_UpdateEvent, and that method recomputes it only when the device flag differs
        /// from _isDst.
        /// </summary>
        public bool IsDst { get { return _isDst; } set { _isDst = value; } }

        public TestRtcMonitor(TargetRtuWrapper target, RtuModbusRequest reqrtc, RtuModbusRequest reqmode, bool autodst, bool dst, bool utc, long timezone, Label ctrlloc, Label ctrlutc)
        {
            _target = target;
            _reqRtc = reqrtc; _reqMode = reqmode; _ctrlLoc = ctrlloc; _ctrlUtc = ctrlutc;
            _isDstAuto = autodst; _isDst = dst; _isUtc = utc;
            _timezone = timezone;
            // A negative timezone gives a negative offset. With -5 and no DST, UTC is computed as
            // local plus 5 hours.
            _ticksoffset = timezone * 3600 * TimeSpan.TicksPerSecond;
            if (dst) _ticksoffset += 3600 * TimeSpan.TicksPerSecond;

            if (_reqRtc != null)
            {
                // Marks the request for monitoring and immediate update before subscribing, so the
                // first reply can reach rtc_UpdateEvent.
                _reqRtc.IsToMonitor = true; _reqRtc.IsToUpdate = true;
                _reqRtc.Subscribe += new RtuModbusRequestEventHandler(rtc_UpdateEvent);
            }
            if (_reqMode != null)
            {
                _reqMode.IsToMonitor = true; _reqMode.IsToUpdate = true;
                _reqMode.Subscribe += new RtuModbusRequestEventHandler(mode_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            // Requests a fresh read without touching subscriptions; it assumes the constructor has
            // already subscribed.
            if (_reqRtc != null) _reqRtc.IsToUpdate = true;
            if (_reqMode != null) _reqMode.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_reqRtc != null)
            {
                // Removing with a new delegate works because C# delegate removal matches by target
                // and method, not by instance.
                _reqRtc.IsToMonitor = false; _reqRtc.IsToUpdate = true;
                _reqRtc.Subscribe -= new RtuModbusRequestEventHandler(rtc_UpdateEvent);
            }
            if (_reqMode != null)
            {
                _reqMode.IsToMonitor = false; _reqMode.IsToUpdate = true;
                _reqMode.Subscribe -= new RtuModbusRequestEventHandler(mode_UpdateEvent);
            }
            // After this, the handlers' null checks make any late event a no-op.
            _reqRtc = null; _reqMode = null; _ctrlLoc = null; _ctrlUtc = null; 
            _target = null;
        }

        /// <summary>
        /// Builds the local time from the register and derives UTC by subtracting the offset. It
        /// then picks one of eight label formats from the auto-DST, DST and UTC flags.
        /// </summary>
        private void rtc_UpdateEvent(object sender, EventArgs e)
        {
            if (_reqRtc != null)
            {
                // The first register is read as an unsigned 32-bit count of seconds since
                // DataHelper.EpochZeroDateTime.
                _timestamp = _reqRtc.GetRegU32(0);
                // seconds * 10,000,000 + epoch ticks. For example, 86400 seconds lands exactly one
                // day after that epoch.
                long ticks = _timestamp * TimeSpan.TicksPerSecond + DataHelper.EpochZeroDateTime.Ticks;
                DateTime locdt = new DateTime(ticks);
                // The register is taken as local device time, so UTC is local minus offset. With
                // timezone 1 and no DST, a reading of 12:00 shows 11:00 UTC.
                DateTime utcdt = new DateTime(ticks - _ticksoffset);
                _ctrlUtc.Text = utcdt.ToString();
                // With auto DST, the text states "DST ON" or "DST OFF" explicitly. Without it,
                // only an active DST is marked, with "(DST)". The UTC flag replaces "Timezone n"
                // with "UTC". Example: auto off, DST on, UTC off, timezone 1 gives "<time>
                // Timezone 1 (DST)".
                if (_isDstAuto)
                {
                    if (_isDst)
                    {
                        if (_isUtc) _ctrlLoc.Text = string.Format("{0} UTC DST ON", locdt.ToString());
                        else _ctrlLoc.Text = string.Format("{0} Timezone {1} DST ON", locdt.ToString(), _timezone.ToString());
                    }
                    else
                    {
                        if (_isUtc) _ctrlLoc.Text = string.Format("{0} UTC DST OFF", locdt.ToString());
                        else _ctrlLoc.Text = string.Format("{0} Timezone {1} DST OFF", locdt.ToString(), _timezone.ToString());
                    }
                }
                else
                {
                    if (_isDst)
                    {
                        if (_isUtc) _ctrlLoc.Text = string.Format("{0} UTC (DST)", locdt.ToString());
                        else _ctrlLoc.Text = string.Format("{0} Timezone {1} (DST)", locdt.ToString(), _timezone.ToString());
                    }
                    else
                    {
                        if (_isUtc) _ctrlLoc.Text = string.Format("{0} UTC", locdt.ToString());
                        else _ctrlLoc.Text = string.Format("{0} Timezone {1}", locdt.ToString(), _timezone.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Reads the mode word and, only when the device DST flag has changed, recomputes the
        /// offset and redraws both labels from the stored timestamp.
        /// </summary>
        private void mode_UpdateEvent(object sender, EventArgs e)
        {
            if (_target != null && _reqMode != null)
            {
                // The 32-bit value is reinterpreted as uint so it can be passed to
                // DebugWrapper.TestFlag, which looks the flag up by its name string.
                uint config = (uint)_reqMode.GetRegU32(0);
                bool dst = _target.DebugWrapper.TestFlag(config, "APP.MODE.RTC.DST");
                // When the flag is unchanged, nothing is redrawn, and the next clock event
                // refreshes the text.
                if (dst != _isDst)
                {
                    _isDst = dst;
                    // Same offset formula as the constructor, so both places must stay in step.
                    _ticksoffset = _timezone * 3600 * TimeSpan.TicksPerSecond;
                    if (dst) _ticksoffset += 3600 * TimeSpan.TicksPerSecond;

                    // Uses the cached _timestamp. If no clock event has arrived yet, this is 0 and
                    // the labels show the epoch date itself.
                    long ticks = _timestamp * TimeSpan.TicksPerSecond + DataHelper.EpochZeroDateTime.Ticks;
                    DateTime locdt = new DateTime(ticks);
                    DateTime utcdt = new DateTime(ticks - _ticksoffset);
                    _ctrlUtc.Text = utcdt.ToString();
                    if (_isDstAuto)
                    {
                        if (_isDst)
                        {
                            if (_isUtc) _ctrlLoc.Text = string.Format("{0} UTC DST ON", locdt.ToString());
                            else _ctrlLoc.Text = string.Format("{0} Timezone {1} DST ON", locdt.ToString(), _timezone.ToString());
                        }
                        else
                        {
                            if (_isUtc) _ctrlLoc.Text = string.Format("{0} UTC DST OFF", locdt.ToString());
                            else _ctrlLoc.Text = string.Format("{0} Timezone {1} DST OFF", locdt.ToString(), _timezone.ToString());
                        }
                    }
                    else
                    {
                        if (_isDst)
                        {
                            if (_isUtc) _ctrlLoc.Text = string.Format("{0} UTC (DST)", locdt.ToString());
                            else _ctrlLoc.Text = string.Format("{0} Timezone {1} (DST)", locdt.ToString(), _timezone.ToString());
                        }
                        else
                        {
                            if (_isUtc) _ctrlLoc.Text = string.Format("{0} UTC", locdt.ToString());
                            else _ctrlLoc.Text = string.Format("{0} Timezone {1}", locdt.ToString(), _timezone.ToString());
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows one 32-bit seconds register as a date and time in a single label.
    /// </summary>
    public class TestTimestampMonitor : ITestMonitor
    {
        private RtuModbusRequest _request;
        private Label _ctrl;
      
        public TestTimestampMonitor(RtuModbusRequest request, Label ctrl)
        {
            _request = request; _ctrl = ctrl;
            if (_request != null)
            {
                _request.IsToMonitor = true; _request.IsToUpdate = true;
                _request.Subscribe += new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_request != null) _request.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_request != null)
            {
                _request.IsToMonitor = false; _request.IsToUpdate = true;
                _request.Subscribe -= new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
            _request = null; _ctrl = null;
        }

        private void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            {
                // Same conversion as the clock monitor: seconds times ticks per second plus the
                // epoch ticks, with no timezone shift.
                long ticks = _request.GetRegU32(0) * TimeSpan.TicksPerSecond + DataHelper.EpochZeroDateTime.Ticks;
                DateTime dt = new DateTime(ticks);
                _ctrl.Text = dt.ToString();
            }
        }
    }

    /// <summary>
    /// Signal monitor fed by two requests. The level request gives the current and maximum level
    /// bytes; the value request gives a signed 16-bit reading. Either reply triggers a full redraw
    /// from the cached fields.
    /// </summary>
    public class TestGsmMonitor : ITestMonitor
    {
        private RtuModbusRequest _requestLevel;
        private RtuModbusRequest _requestValue;
        /// <summary>
        /// These fields start at 0, so the display shows "UNREG" until both the maximum level and
        /// the value are nonzero.
        /// </summary>
        private int _levelValue;
        private int _levelMax;
        private short _value;
        private Label _ctrl1;
        private Label _ctrl2;
        private ProgressBar _bar;

        public TestGsmMonitor(RtuModbusRequest reqlvl, RtuModbusRequest reqval, ProgressBar bar, Label ctrl1, Label ctrl2)
        {
            _requestLevel = reqlvl; _requestValue = reqval; _ctrl1 = ctrl1; _ctrl2 = ctrl2; _bar = bar;
            if (_requestLevel != null)
            {
                _requestLevel.IsToMonitor = true; _requestLevel.IsToUpdate = true;
                _requestLevel.Subscribe += new RtuModbusRequestEventHandler(level_UpdateEvent);
            }
            if (_requestValue != null)
            {
                _requestValue.IsToMonitor = true; _requestValue.IsToUpdate = true;
                _requestValue.Subscribe += new RtuModbusRequestEventHandler(value_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_requestLevel != null) _requestLevel.IsToUpdate = true;
            if (_requestValue != null) _requestValue.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_requestLevel != null)
            {
                _requestLevel.IsToMonitor = false; _requestLevel.IsToUpdate = true;
                _requestLevel.Subscribe -= new RtuModbusRequestEventHandler(level_UpdateEvent);
            }
            _requestLevel = null;
            if (_requestValue != null)
            {
                _requestValue.IsToMonitor = false; _requestValue.IsToUpdate = true;
                _requestValue.Subscribe -= new RtuModbusRequestEventHandler(value_UpdateEvent);
            }
            _requestValue = null; _ctrl1 = null; _ctrl2 = null; _bar = null;
        }

        private void level_UpdateEvent(object sender, EventArgs e)
        {
            if (_requestLevel != null)
            {
                // Byte 0 is the current level and byte 1 the maximum level.
                _levelValue = _requestLevel.GetRegU8(0);
                _levelMax = _requestLevel.GetRegU8(1);
                updateDisplay();
            }
        }
        private void value_UpdateEvent(object sender, EventArgs e)
        { 
            if (_requestValue != null)
            {
                // Reinterprets the 16-bit register as signed, so 0xFFA6 becomes -90.
                _value = (short)_requestValue.GetRegU16(0);
                updateDisplay();
            }
        }

        private void updateDisplay()
        {
            // A zero maximum or a zero value is treated as unregistered, and the bar is reset to
            // 0.
            if (_levelMax == 0 || _value == 0)
            {
                //UNREGISTERED
                _bar.Value = 0;
                _ctrl1.Text = "UNREG";
                _ctrl2.Text = "---";
            }
            else
            if (_levelMax >= _levelValue)
            {
                // Maximum is set before Value because ProgressBar.Value throws when it is outside
                // Minimum..Maximum. When the level exceeds the maximum, the display is left as it
                // was.
                _bar.Maximum = _levelMax;
                // "F1" on a short prints one decimal place, so -85 shows as "-85.0" in an
                // invariant-style culture.
                _bar.Value = _levelValue; _ctrl1.Text = string.Format("{0}/{1}", _levelValue.ToString(), _levelMax.ToString()); _ctrl2.Text = _value.ToString("F1");
            }
        }
    }

    /// <summary>
    /// Maps one signed 16-bit reading onto a 0..7 bar. Zero means unregistered. Values above -52
    /// are clamped to -52 and full scale, values below -110 are clamped to -110 and empty, and the
    /// range in between is scaled linearly.
    /// </summary>
    public class TestOldGsmMonitor : ITestMonitor
    {
        private RtuModbusRequest _request;
        private Label _ctrl1;
        private Label _ctrl2;
        private ProgressBar _bar;

        public TestOldGsmMonitor(RtuModbusRequest request, ProgressBar bar, Label ctrl1, Label ctrl2)
        {
            _request = request; _ctrl1 = ctrl1; _ctrl2 = ctrl2; _bar = bar;
            if (_request != null)
            {
                _request.IsToMonitor = true; _request.IsToUpdate = true;
                _request.Subscribe += new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_request != null) _request.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_request != null)
            {
                _request.IsToMonitor = false; _request.IsToUpdate = true;
                _request.Subscribe -= new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
            _request = null; _ctrl1 = null; _ctrl2 = null; _bar = null;
        }
        private void request_UpdateEvent(object sender, EventArgs e)
        { 
            if (_request != null)
            {
                short csq = (short)_request.GetRegU16(0);
                if (csq == 0)
                {
                    //UNREGISTERED
                    _bar.Value = 0;
                    _ctrl1.Text = "UNREG";
                    _ctrl2.Text = "---";
                }
                else
                if (csq > -52)
                {
                    // The bar is set to 7 directly here, which requires the bar's Maximum to be at
                    // least 7.
                    csq = -52;
                    _bar.Value = 7;
                    _ctrl1.Text = "7/7"; _ctrl2.Text = csq.ToString();
                }
                else
                if (csq >= -110)
                {
                    // Integer division by 8 after shifting by 114. For example, -70 gives 44 / 8 =
                    // 5, -110 gives 4 / 8 = 0, and -52 gives 62 / 8 = 7.
                    int val = (csq + 114) / 8;
                    // The value is clamped to the bar's range, but the label below prints the
                    // unclamped val.
                    if (val < _bar.Minimum) _bar.Value = _bar.Minimum;
                    else if (val > _bar.Maximum) _bar.Value = _bar.Maximum;
                    else _bar.Value = val;
                    _ctrl1.Text = val.ToString() + "/7"; _ctrl2.Text = csq.ToString();
                }
                else
                {
                    csq = -110;
                    _bar.Value = 0;
                    _ctrl1.Text = "0/7"; _ctrl2.Text = csq.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Battery monitor fed by a level request and a value request, similar to TestGsmMonitor. Here
    /// a zero maximum level turns the level byte into a status code instead of a bar position.
    /// </summary>
    public class TestVbatMonitor : ITestMonitor
    {
        private RtuModbusRequest _requestLevel;
        private RtuModbusRequest _requestValue;
        private int _levelValue;
        private int _levelMax;
        private decimal _value;
        private Label _ctrl1;
        private Label _ctrl2;
        private ProgressBar _bar;

        public TestVbatMonitor(RtuModbusRequest reqlvl, RtuModbusRequest reqval, ProgressBar bar, Label ctrl1, Label ctrl2)
        {
            _requestLevel = reqlvl; _requestValue = reqval; _ctrl1 = ctrl1; _ctrl2 = ctrl2; _bar = bar;
            if (_requestLevel != null)
            {
                _requestLevel.IsToMonitor = true; _requestLevel.IsToUpdate = true;
                _requestLevel.Subscribe += new RtuModbusRequestEventHandler(level_UpdateEvent);
            }
            if (_requestValue != null)
            {
                _requestValue.IsToMonitor = true; _requestValue.IsToUpdate = true;
                _requestValue.Subscribe += new RtuModbusRequestEventHandler(value_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_requestLevel != null) _requestLevel.IsToUpdate = true;
            if (_requestValue != null) _requestValue.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_requestLevel != null)
            {
                _requestLevel.IsToMonitor = false; _requestLevel.IsToUpdate = true;
                _requestLevel.Subscribe -= new RtuModbusRequestEventHandler(level_UpdateEvent);
            }
            _requestLevel= null;
            if (_requestValue != null)
            {
                _requestValue.IsToMonitor = false; _requestValue.IsToUpdate = true;
                _requestValue.Subscribe -= new RtuModbusRequestEventHandler(value_UpdateEvent);
            }
            _requestValue = null; _ctrl1 = null; _ctrl2 = null; _bar = null;
        }

        private void level_UpdateEvent(object sender, EventArgs e)
        {
            if (_requestLevel != null)
            {
                _levelValue = _requestLevel.GetRegU8(0);
                _levelMax = _requestLevel.GetRegU8(1);
                updateDisplay();
            }
        }
        private void value_UpdateEvent(object sender, EventArgs e)
        {  
            if (_requestValue != null)
            {
                short val = (short)_requestValue.GetRegU16(0);
                // Rounds to the nearest hundred with integer division before the decimal cast,
                // then divides by 10. For example, 3749 becomes 3799 / 100 = 37, then 3.7.
                _value = ((decimal)((val + 50) / 100) / 10);
                updateDisplay();
            }
        }

        private void updateDisplay()
        {
            // With a zero maximum, level byte 1 means FAIL, 2 means LOWBAT and 3 means NOBAT. Any
            // other code leaves the display unchanged.
            if (_levelMax == 0)
            {
                switch (_levelValue)
                {
                    case 1:
                        _bar.Value = 0;
                        _ctrl1.Text = "FAIL!!!";
                        _ctrl2.Text = "-.-";
                        break;
                    case 2:
                        _bar.Value = 0;
                        _ctrl1.Text = "LOWBAT!!!";
                        _ctrl2.Text = "-.-";
                        break;
                    case 3:
                        _bar.Value = 0;
                        _ctrl1.Text = "NOBAT!!!";
                        _ctrl2.Text = "-.-";
                        break;
                }
            }
            else if (_value > 0 && _levelMax >= _levelValue)
            {
                // Drawn only when the value is positive and the level does not exceed the maximum.
                // Maximum is set before Value to keep the assignment in range.
                _bar.Maximum = _levelMax;
        	    _bar.Value = _levelValue; _ctrl1.Text = string.Format("{0}/{1}", _levelValue.ToString(), _levelMax.ToString()); _ctrl2.Text = _value.ToString("F1");
            }
        }
    }

    /// <summary>
    /// Classifies a single 16-bit battery reading by thresholds. Above 4200 shows FAIL, 3200..4200
    /// shows a scaled bar and a one-decimal value, 1800..3199 shows LOWBAT, and anything lower
    /// shows NOBAT.
    /// </summary>
    public class TestOldMyAlarmVbatMonitor : ITestMonitor
    {
        private RtuModbusRequest _request;
        private Label _ctrl1;
        private Label _ctrl2;
        private ProgressBar _bar;

        public TestOldMyAlarmVbatMonitor(RtuModbusRequest request, ProgressBar bar, Label ctrl1, Label ctrl2)
        {
            _request = request; _ctrl1 = ctrl1; _ctrl2 = ctrl2; _bar = bar;
            if (_request != null)
            {
                _request.IsToMonitor = true; _request.IsToUpdate = true;
                _request.Subscribe += new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_request != null) _request.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_request != null)
            {
                _request.IsToMonitor = false; _request.IsToUpdate = true;
                _request.Subscribe -= new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
            _request = null; _ctrl1 = null; _ctrl2 = null; _bar = null;
        }
        private void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            {
                short vbat = (short)_request.GetRegU16(0);
                if (vbat > 4200)
                {
                    _bar.Value = 0;
                    _ctrl1.Text = "FAIL!!!";
                    _ctrl2.Text = "-.-";
                }
                else
                if (vbat >= 3200)
                {
                    // (vbat - 2157) / 86 with integer division. For example, 3200 gives 1043 / 86
                    // = 12 and 4200 gives 2043 / 86 = 23; the result is then clamped to the bar's
                    // range.
                    int val = (vbat - 2157) / 86;
                    if (val < _bar.Minimum) _bar.Value = _bar.Minimum;
                    else if (val > _bar.Maximum) _bar.Value = _bar.Maximum;
                    else _bar.Value = val;
                    // Unlike TestOldZgprsVbatMonitor, the label shows the clamped bar value, so it
                    // never exceeds the bar's Maximum.
                    _ctrl1.Text = _bar.Value.ToString() + "/7";
                    // Same rounding as TestVbatMonitor. For example, 3650 becomes 3700 / 100 = 37,
                    // which shows as "3.7".
                    decimal dval = ((decimal)((vbat + 50) / 100) / 10);
                    _ctrl2.Text = dval.ToString("F1"); 
                }
                else
                if (vbat >= 1800)
                {
                    _bar.Value = 0;
                    _ctrl1.Text = "LOWBAT!!!";
                    _ctrl2.Text = "-.-";
                }
                else
                {
                    _bar.Value = 0;
                    _ctrl1.Text = "NOBAT!!!";
                    _ctrl2.Text = "-.-";
                }
            }
        }
    }

    /// <summary>
    /// Same structure as TestOldMyAlarmVbatMonitor but with different thresholds and meanings.
    /// Above 3000 shows NOBAT, 2200..3000 shows a scaled bar, 1800..2199 shows LOWBAT, and below
    /// 1800 shows FAIL.
    /// </summary>
    public class TestOldZgprsVbatMonitor : ITestMonitor
    {
        private RtuModbusRequest _request;
        private Label _ctrl1;
        private Label _ctrl2;
        private ProgressBar _bar;

        public TestOldZgprsVbatMonitor(RtuModbusRequest request, ProgressBar bar, Label ctrl1, Label ctrl2)
        {
            _request = request; _ctrl1 = ctrl1; _ctrl2 = ctrl2; _bar = bar;
            if (_request != null)
            {
                _request.IsToMonitor = true; _request.IsToUpdate = true;
                _request.Subscribe += new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_request != null) _request.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_request != null)
            {
                _request.IsToMonitor = false; _request.IsToUpdate = true;
                _request.Subscribe -= new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
            _request = null; _ctrl1 = null; _ctrl2 = null; _bar = null;
        }
        private void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            {
                short vbat = (short)_request.GetRegU16(0);
                if (vbat > 3000)
                {
                    _bar.Value = 0;
                    _ctrl1.Text = "NOBAT!!!";
                    _ctrl2.Text = "-.-";
                }
                else
                if (vbat >= 2200)
                {
                    // Same scaling formula. For example, 2200 gives 43 / 86 = 0 and 3000 gives 843
                    // / 86 = 9.
                    int val = (vbat - 2157) / 86;
                    if (val < _bar.Minimum) _bar.Value = _bar.Minimum;
                    else if (val > _bar.Maximum) _bar.Value = _bar.Maximum;
                    else _bar.Value = val;
                    // The label uses the unclamped val, so 3000 can show "9/7" while the bar sits
                    // at its Maximum.
                    _ctrl1.Text = val.ToString() + "/7";
                    decimal dval = ((decimal)((vbat + 50) / 100) / 10);
                    _ctrl2.Text = dval.ToString("F1");
                }
                else
                if (vbat >= 1800)
                {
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
    /// Shows the low four bits of one 16-bit register as ON or OFF in four labels.
    /// </summary>
    public class TestInputsMonitor : ITestMonitor
    {
        private RtuModbusRequest _request;
        private Label _ctrl1;
        private Label _ctrl2;
        private Label _ctrl3;
        private Label _ctrl4;

        public TestInputsMonitor(RtuModbusRequest request, Label ctrl1, Label ctrl2, Label ctrl3, Label ctrl4)
        {
            _request = request; _ctrl1 = ctrl1; _ctrl2 = ctrl2; _ctrl3 = ctrl3; _ctrl4 = ctrl4;
            if (_request != null)
            {
                _request.IsToMonitor = true; _request.IsToUpdate = true;
                _request.Subscribe += new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_request != null) _request.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_request != null)
            {
                _request.IsToMonitor = false; _request.IsToUpdate = true;
                _request.Subscribe -= new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
            _request = null; _ctrl1 = null; _ctrl2 = null; _ctrl3 = null; _ctrl4 = null;
        }

        private void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            { 
                UInt16 inputs = (UInt16)_request.GetRegU16(0);
                // Bit 0 drives _ctrl1 through bit 3 driving _ctrl4. For example, 0x0005 gives ON,
                // OFF, ON, OFF.
                if ((inputs & 0x0001) != 0) _ctrl1.Text = "ON"; else _ctrl1.Text = "OFF";
                if ((inputs & 0x0002) != 0) _ctrl2.Text = "ON"; else _ctrl2.Text = "OFF";
                if ((inputs & 0x0004) != 0) _ctrl3.Text = "ON"; else _ctrl3.Text = "OFF";
                if ((inputs & 0x0008) != 0) _ctrl4.Text = "ON"; else _ctrl4.Text = "OFF";
            }
        }
    }

    /// <summary>
    /// Shows the top two bits of one 16-bit register as ON or OFF in two labels.
    /// </summary>
    public class TestOutputsMonitor : ITestMonitor
    {
        private RtuModbusRequest _request;
        private Label _ctrl1;
        private Label _ctrl2;

        public TestOutputsMonitor(RtuModbusRequest request, Label ctrl1, Label ctrl2)
        {
            _request = request; _ctrl1 = ctrl1; _ctrl2 = ctrl2;
            if (_request != null)
            {
                _request.IsToMonitor = true; _request.IsToUpdate = true;
                _request.Subscribe += new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_request != null) _request.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_request != null)
            {
                _request.IsToMonitor = false; _request.IsToUpdate = true;
                _request.Subscribe -= new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
            _request = null; _ctrl1 = null; _ctrl2 = null; 
        }
        private void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            {
                UInt16 outputs = (UInt16)_request.GetRegU16(0);
                // Bit 14 drives _ctrl1 and bit 15 drives _ctrl2. For example, 0x8000 gives OFF for
                // _ctrl1 and ON for _ctrl2.
                if ((outputs & 0x4000) != 0) _ctrl1.Text = "ON"; else _ctrl1.Text = "OFF";
                if ((outputs & 0x8000) != 0) _ctrl2.Text = "ON"; else _ctrl2.Text = "OFF";
            }
        }
    }

    /// <summary>
    /// Shows one signed 16-bit register formatted by DataHelper.ParamDecimalFixed with the
    /// configured number of decimal places.
    /// </summary>
    public class TestAnalogMonitor : ITestMonitor
    {
        private int _decimalPlaces;
        private RtuModbusRequest _request;
        private Label _ctrl;

        public TestAnalogMonitor(RtuModbusRequest request, Label ctrl, int places)
        {
            _decimalPlaces = places;
            _request = request; _ctrl = ctrl;
            if (_request != null)
            {
                _request.IsToMonitor = true; _request.IsToUpdate = true;
                _request.Subscribe += new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_request != null) _request.IsToUpdate = true;
        }

        public void Remove()
        {
            if (_request != null)
            {
                _request.IsToMonitor = false; _request.IsToUpdate = true;
                _request.Subscribe -= new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
            _request = null; _ctrl = null;
        }

        private void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            {
                // The register is reinterpreted as Int16, so 0xFFFF is passed on as -1.
                Int16 value = (Int16)_request.GetRegU16(0);
                _ctrl.Text = DataHelper.ParamDecimalFixed(value, _decimalPlaces);
            }
        }
    }

    /// <summary>
    /// Groups the work-time, total and partial monitors of one digital counter, all filled in later
    /// through the setters.
    /// </summary>
    public class TestDigitalCounters
    {
        private int _index;
        private TestWorkTimerMonitor _counter_wortime;
        private TestCounterMonitor _counter_total;
        private TestCounterMonitor _counter_partial;

        public int Index { get { return _index; } }
        /// <summary>
        /// One-based number derived from the zero-based index, so index 0 is counter 1.
        /// </summary>
        public int Number { get { return _index + 1; } }
        public TestWorkTimerMonitor WorkTime { get { return _counter_wortime; } set { _counter_wortime = value; } }
        public TestCounterMonitor Total { get { return _counter_total; } set { _counter_total = value; } }
        public TestCounterMonitor Partial { get { return _counter_partial; } set { _counter_partial = value; } }

        public TestDigitalCounters(int idx)
        {
            _index = idx;
        }

        /// <summary>
        /// Only drops the three references; it does not call Remove on the monitors, so their
        /// request subscriptions stay in place.
        /// </summary>
        public void Remove()
        {
            _counter_wortime = null;
            _counter_total = null;
            _counter_partial = null;
        }
    }

    /// <summary>
    /// Tracks a 32-bit counter register and shows it scaled by a multiplier and a number of decimal
    /// places. It also converts between raw counter values and display units for callers.
    /// </summary>
    public class TestCounterMonitor : ITestMonitor
    {
        /// <summary>
        /// Stays true until the first update event, so callers can tell a real zero from no reading
        /// yet.
        /// </summary>
        private bool _undef = true;
        private long _last_value;
        private int _decimalPlaces;
        private int _multiplier = 1;
        private RtuModbusRequest _request;
        private Label _ctrl;

        public bool IsUndefined { get { return _undef; } }
        public int DecimalPlaces { get { return _decimalPlaces; } }
        /// <summary>
        /// Casts the stored long to int. Under C#'s default unchecked context, readings above
        /// 2147483647 come out negative.
        /// </summary>
        public int LastValue { get { return (int)_last_value; } }
        public decimal LastScaledValue
        {
            get
            {
                // With a multiplier other than 1, the raw count is passed through
                // DataHelper.CounterToUnit; otherwise it is returned unchanged. Decimal places are
                // not applied here.
                if (_multiplier != 1) return DataHelper.CounterToUnit((int)_last_value, _multiplier);
                return _last_value;
            }
        }
        public int Multiplier { get { return _multiplier; } }
        public RtuModbusRequest Request { get { return _request; } }

        public TestCounterMonitor(RtuModbusRequest request, Label ctrl, int places, int m)
        {
            _decimalPlaces = places;
            _multiplier = m;
            _request = request;
            _ctrl = ctrl;
            if (_request != null)
            {
                _request.IsToMonitor = true; _request.IsToUpdate = true;
                _request.Subscribe += new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
        }

        public void StartMonitor()
        {
            if (_request != null) _request.IsToUpdate = true;
        }

        public decimal ConvertCounterToUnit(uint value)
        {
            // Applies the multiplier conversion, then divides by 10^places. For example, with
            // multiplier 1 and 2 places, 12345 becomes 123.45.
            if (_multiplier != 1) return (decimal)DataHelper.CounterToUnit((int)value, _multiplier) / (decimal)Math.Pow(10, (double)_decimalPlaces);
            return (decimal)value / (decimal)Math.Pow(10, (double)_decimalPlaces);
        }

        public int ConvertUnitToCounter(decimal value)
        {
            // Inverse of ConvertCounterToUnit: it scales up by 10^places, then the int cast
            // truncates. For example, 1.239 with 2 places becomes 123.9, which becomes 123.
            value *= (decimal)Math.Pow(10, (double)_decimalPlaces);
            if (_multiplier != 1) return DataHelper.UnitToCounter((int)value, _multiplier);
            return (int)value;
        }

        public void Remove()
        {
            if (_request != null)
            {
                _request.IsToMonitor = false; _request.IsToUpdate = true;
                _request.Subscribe -= new RtuModbusRequestEventHandler(request_UpdateEvent);
            }
            _request = null; _ctrl = null;
        }

        private void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            {
                // Stores the reading and clears the undefined flag before formatting, so LastValue
                // and LastScaledValue are current when the label changes.
                _last_value = _request.GetRegU32(0);
                _undef = false;
                // Same scaling choice as LastScaledValue, with the decimal places passed to
                // ParamDecimalFixed for display.
                if (_multiplier != 1) _ctrl.Text = DataHelper.ParamDecimalFixed(DataHelper.CounterToUnit((int)_last_value, _multiplier), _decimalPlaces);
                else _ctrl.Text = DataHelper.ParamDecimalFixed(_last_value, _decimalPlaces);
            }
        }
    }
}
