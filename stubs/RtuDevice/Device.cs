// Stand-in for the RTU device (not available): its holding registers and what it does with them.
// - 0..6 device info (machine id, firmware code/revision/build/model, options, boot code) from the
//   model's MODBUS ids, 7 status (bit 6: SD card mounted), 9200..9259 the defines block (MAC, IMEI):
//   read-only.
// - 9000 the command register: a single write is a MODBUS_EXE_* command; a multiple write starts with
//   MODBUS_EXE_ACTION (+ 32-bit action code), MODBUS_EXE_SET_RTC (+ year, month, day|hour<<8,
//   minute|second<<8) or 0xFB01 (a firmware block: 32-bit byte offset + 64 words of 2 bytes).
// - Every other register keeps what is written. Written registers are the configuration:
//   MODBUS_EXE_RESET_CONFIG clears it, MODBUS_EXE_SAVE_CONFIG stores it in "flash",
//   MODBUS_EXE_RESET restarts the device from flash.
// - The ctx.* / rec.* tags the test monitor reads (clock, inputs, outputs, counters, work timers,
//   analog inputs, battery, GSM level, Ethernet addresses) are live: the four inputs switch on and
//   off by themselves (input n every n+1 seconds), counting pulses and work time.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace RtuDevice
{
    internal class DeviceException : Exception
    {
        public readonly int Code;
        public DeviceException(int code, string message) : base(message) { Code = code; }
    }

    internal class Device
    {
        public const int EXE_ADDR = 9000;
        private const int INFO_QTY = 8, STATUS_ADDR = 7, DEFINES_ADDR = 9200, DEFINES_QTY = 60;
        private const int FW_BLOCK = 0xFB01, FW_SIZE = 512 * 1024, FW_INFO_OFFSET = 520176;
        private const int STATUS_SD_MOUNTED = 64, BOOT_CODE = 2503, FW_BUILD = 30000;
        private const int DINS = 4, AINS = 2;
        private const string MAC = "02005254A001", IMEI = "490154203237518";

        private readonly object _lock = new object();
        private readonly ushort[] _regs = new ushort[0x10000];
        private readonly RtuModelMap _map;
        private readonly Dictionary<int, string> _commands = new Dictionary<int, string>();
        // configuration: written since the last RESET_CONFIG / SAVE_CONFIG, and saved in flash
        private Dictionary<int, ushort> _pending = new Dictionary<int, ushort>();
        private Dictionary<int, ushort> _flash = new Dictionary<int, ushort>();
        private bool _configCleared;
        private byte[] _firmware;
        // live values
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private double _lastT;
        private DateTime _rtcSet = DateTime.Now;
        private double _rtcSetT;
        private readonly bool[] _din = new bool[DINS];
        private readonly double[] _work = new double[DINS];
        private readonly List<int>[] _counters = new List<int>[DINS];
        private int _dout;                                  // bit 0: DOUT1, bit 1: DOUT2
        private readonly double[] _pulseEnd = { -1, -1 };
        private readonly Timer _tick;

        public Device(RtuModelMap map, int options)
        {
            _map = map;
            foreach (KeyValuePair<string, string> sym in map.Symbols)
            {
                int code = map.Symbol(sym.Key);
                if (sym.Key.StartsWith("MODBUS_EXE_") && code >= 0 && !_commands.ContainsKey(code))
                    _commands.Add(code, sym.Key);
            }
            setInfo(map.MachineId, map.FwCode, map.FwRevision, FW_BUILD, map.FwModel, options);
            _regs[6] = BOOT_CODE;
            _regs[STATUS_ADDR] = STATUS_SD_MOUNTED;
            // defines block: MAC bytes two a register low byte first, IMEI length + text
            _regs[DEFINES_ADDR] = 0x5AA5;
            for (int i = 0; i < 3; i++)
                _regs[DEFINES_ADDR + 1 + i] = (ushort)(Convert.ToByte(MAC.Substring(4 * i, 2), 16) | (Convert.ToByte(MAC.Substring(4 * i + 2, 2), 16) << 8));
            _regs[DEFINES_ADDR + 4] = (ushort)(IMEI.Length | (IMEI[0] << 8));
            for (int i = 1; i < IMEI.Length; i += 2)
                _regs[DEFINES_ADDR + 5 + i / 2] = (ushort)(IMEI[i] | (i + 1 < IMEI.Length ? IMEI[i + 1] << 8 : 0));
            _regs[DEFINES_ADDR + 58] = 0xA55A;
            for (int n = 0; n < DINS; n++)
            {
                _counters[n] = new List<int>();
                for (int j = 0; map.Address("rec.io.counter." + n + "." + j) >= 0; j++)
                    _counters[n].Add(map.Address("rec.io.counter." + n + "." + j));
            }
            update();
            _tick = new Timer(delegate { lock (_lock) { update(); } }, null, 100, 100);
        }

        public int[] Read(int addr, int qty)
        {
            lock (_lock)
            {
                update();
                int[] values = new int[qty];
                for (int i = 0; i < qty; i++)
                    values[i] = _regs[addr + i];
                return values;
            }
        }

        public void Write(int addr, int[] values)
        {
            lock (_lock)
            {
                if (overlaps(addr, values.Length, 0, INFO_QTY) || overlaps(addr, values.Length, DEFINES_ADDR, DEFINES_QTY))
                    throw new DeviceException(2, "write to read-only registers " + addr);
                if (addr == EXE_ADDR)
                {
                    execute(values);
                    return;
                }
                for (int i = 0; i < values.Length; i++)
                {
                    _regs[addr + i] = (ushort)values[i];
                    _pending[addr + i] = (ushort)values[i];
                }
            }
        }

        #region command register
        private void execute(int[] v)
        {
            if (v[0] == FW_BLOCK)
            {
                firmwareBlock(v);
                return;
            }
            string cmd;
            if (!_commands.TryGetValue(v[0], out cmd))
                throw new DeviceException(3, "unknown command " + v[0]);
            switch (cmd)
            {
                case "MODBUS_EXE_ACTION":
                    if (v.Length < 3)
                        throw new DeviceException(3, "action without code");
                    action((uint)(v[1] | (v[2] << 16)));
                    return;
                case "MODBUS_EXE_SET_RTC":
                    if (v.Length < 5)
                        throw new DeviceException(3, "clock without time");
                    try
                    {
                        _rtcSet = new DateTime(v[1], v[2], v[3] & 0xFF, v[3] >> 8, v[4] & 0xFF, v[4] >> 8);
                    }
                    catch (ArgumentException)
                    {
                        throw new DeviceException(3, "invalid time");
                    }
                    _rtcSetT = _clock.Elapsed.TotalSeconds;
                    log("clock set to " + _rtcSet.ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                case "MODBUS_EXE_RESET_CONFIG":
                    foreach (int a in _flash.Keys) _regs[a] = 0;
                    foreach (int a in _pending.Keys) _regs[a] = 0;
                    _pending = new Dictionary<int, ushort>();
                    _configCleared = true;
                    log("configuration cleared");
                    break;
                case "MODBUS_EXE_SAVE_CONFIG":
                    if (_configCleared)
                        _flash = new Dictionary<int, ushort>();
                    foreach (KeyValuePair<int, ushort> r in _pending) _flash[r.Key] = r.Value;
                    _pending = new Dictionary<int, ushort>();
                    _configCleared = false;
                    log("configuration saved: " + _flash.Count + " registers");
                    break;
                case "MODBUS_EXE_RESET":
                    restart();
                    break;
                case "MODBUS_EXE_SD_UNMOUNT":
                    _regs[STATUS_ADDR] &= unchecked((ushort)~STATUS_SD_MOUNTED);
                    log("SD card unmounted");
                    break;
                case "MODBUS_EXE_FW_START":
                    _firmware = new byte[FW_SIZE];
                    for (int i = 0; i < FW_SIZE; i++) _firmware[i] = 0xFF;
                    log("firmware download started");
                    break;
                case "MODBUS_EXE_FW_END":
                    firmwareEnd();
                    break;
                default:
                    log("command " + cmd);
                    break;
            }
        }

        private void restart()
        {
            foreach (int a in _pending.Keys) _regs[a] = 0;
            foreach (KeyValuePair<int, ushort> r in _flash) _regs[r.Key] = r.Value;
            _pending = new Dictionary<int, ushort>();
            _configCleared = false;
            _dout = 0;
            _pulseEnd[0] = _pulseEnd[1] = -1;
            log("restarted with " + _flash.Count + " configuration registers");
        }

        private void action(uint code)
        {
            uint cls = code >> 24, fun = (code >> 16) & 0xFF, idx = (code >> 8) & 0xFF, sub = code & 0xFF;
            if (cls == 0x01)
            {
                bool all = fun == 8;
                for (int n = 0; n < DINS; n++)
                {
                    for (int j = 0; j < _counters[n].Count; j++)
                    {
                        if (all || (j == 0 && (fun == 5 || (fun == 4 && n == idx))) ||
                            (j > 0 && (fun == 2 || fun == 3 || ((fun == 0 || fun == 1) && n == idx && j == sub + 1))))
                            setU32(_counters[n][j], 0);
                    }
                    if (all || fun == 7 || (fun == 6 && n == sub))
                        _work[n] = 0;
                }
                log("input action 0x" + code.ToString("X8"));
            }
            else if (cls == 0x02 && fun == 0)
            {
                outState(0, (int)(code & 0xFF));
                outState(1, (int)((code >> 8) & 0xFF));
                log("output action 0x" + code.ToString("X8") + ": DOUT1 " + ((_dout & 1) != 0 ? "ON" : "OFF") + ", DOUT2 " + ((_dout & 2) != 0 ? "ON" : "OFF"));
            }
            else
            {
                log("action 0x" + code.ToString("X8") + " (not simulated)");
            }
            update();
        }

        // state codes of RtuActionHelper: 0x10 reset, 0x20 set, 0x40 toggle; with 0x80 a pulse of 1 s
        private void outState(int n, int state)
        {
            int bit = 1 << n;
            int was = _dout & bit;
            if ((state & 0x70) == 0x10) _dout &= ~bit;
            else if ((state & 0x70) == 0x20) _dout |= bit;
            else if ((state & 0x70) == 0x40) _dout ^= bit;
            else return;
            if ((state & 0x80) != 0 && (_dout & bit) != was)
                _pulseEnd[n] = _clock.Elapsed.TotalSeconds + 1;
        }

        private void firmwareBlock(int[] v)
        {
            if (_firmware == null || v.Length != 67)
                throw new DeviceException(3, "firmware block out of a download");
            int offset = (v[1] & 0xFFFF) | (v[2] << 16);
            if (offset < 0 || offset + 128 > FW_SIZE)
                throw new DeviceException(3, "firmware block offset " + offset);
            for (int i = 0; i < 64; i++)
            {
                _firmware[offset + 2 * i] = (byte)(v[3 + i] >> 8);
                _firmware[offset + 2 * i + 1] = (byte)v[3 + i];
            }
        }

        private void firmwareEnd()
        {
            if (_firmware == null)
            {
                log("firmware end without a download");
                return;
            }
            int[] info = new int[6];    // options, model, machine id, code, revision, build
            for (int i = 0; i < 6; i++)
                info[i] = _firmware[FW_INFO_OFFSET + 2 * i] | (_firmware[FW_INFO_OFFSET + 2 * i + 1] << 8);
            _firmware = null;
            if ((info[2] & 0xFF00) == (_regs[0] & 0xFF00) && info[3] == _regs[1])
            {
                setInfo(info[2], info[3], info[4], info[5], info[1], info[0]);
                log("firmware installed: revision " + info[4] + " build " + info[5] + " model " + info[1]);
                restart();
            }
            else
            {
                log("firmware image rejected: machine 0x" + info[2].ToString("X4") + " code 0x" + info[3].ToString("X"));
            }
        }
        #endregion

        #region live values
        private void update()
        {
            double t = _clock.Elapsed.TotalSeconds;
            double dt = t - _lastT;
            _lastT = t;
            int inputs = 0;
            for (int n = 0; n < DINS; n++)
            {
                bool on = ((int)(t / (n + 1)) % 2) == 1;
                if (on && !_din[n])
                    foreach (int a in _counters[n])
                        setU32(a, getU32(a) + 1);
                if (on)
                    _work[n] += dt;
                _din[n] = on;
                inputs |= on ? 1 << n : 0;
                setU32(_map.Address("rec.io.din_work_timer." + n), (uint)_work[n]);
            }
            for (int n = 0; n < 2; n++)
            {
                if (_pulseEnd[n] >= 0 && t >= _pulseEnd[n])
                {
                    _dout ^= 1 << n;
                    _pulseEnd[n] = -1;
                }
            }
            setU16(_map.Address("ctx.test_in"), inputs);
            setU16(_map.Address("ctx.test_out"), ((_dout & 1) << 14) | ((_dout & 2) << 14));
            DateTime now = _rtcSet.AddSeconds(t - _rtcSetT);
            setU32(_map.Address("ctx.timestamp"), seconds(now));
            setU32(_map.Address("ctx.sunrise"), seconds(now.Date.AddHours(6.5)));
            setU32(_map.Address("ctx.sunset"), seconds(now.Date.AddHours(19.75)));
            for (int n = 0; n < AINS; n++)
            {
                double wave = Math.Sin(2 * Math.PI * t / (60 * (n + 1)));
                setU16(_map.Address("ctx.io.ain." + n + ".last_meas"), (int)(12000 + 8000 * wave));
                setU16(_map.Address("ctx.io.ain." + n + ".last_value"), (int)(500 + 500 * wave));
            }
            setU16(_map.Address("ctx.io.vbat.last_value"), (int)(2700 + 50 * Math.Sin(t / 30)));
            setU16(_map.Address("ctx.gsm.dbm"), -71 + (int)(4 * Math.Sin(t / 10)));
            setU32(_map.Address("ctx.eth.ip_addr"), 0x0A000032);
            setU32(_map.Address("ctx.eth.ip_mask"), 0xFFFFFF00);
            setU32(_map.Address("ctx.eth.ip_gateway"), 0x0A000001);
            setU32(_map.Address("ctx.eth.ip_dns"), 0x0A000001);
        }

        private static uint seconds(DateTime dt)
        {
            return (uint)(dt - new DateTime(1970, 1, 1)).TotalSeconds;
        }
        #endregion

        #region helpers
        private void setInfo(int machine, int code, int revision, int build, int model, int options)
        {
            _regs[0] = (ushort)machine;
            _regs[1] = (ushort)code;
            _regs[2] = (ushort)revision;
            _regs[3] = (ushort)build;
            _regs[4] = (ushort)model;
            _regs[5] = (ushort)options;
        }

        private void setU16(int addr, int value)
        {
            if (addr >= 0)
                _regs[addr] = (ushort)value;
        }

        // 32-bit values low word first, as the program reads them (ModbusHelper.MSB_MCU false)
        private void setU32(int addr, uint value)
        {
            if (addr >= 0 && addr < 0xFFFF)
            {
                _regs[addr] = (ushort)value;
                _regs[addr + 1] = (ushort)(value >> 16);
            }
        }

        private uint getU32(int addr)
        {
            return (uint)(_regs[addr] | (_regs[addr + 1] << 16));
        }

        private static bool overlaps(int addr, int qty, int start, int count)
        {
            return addr < start + count && start < addr + qty;
        }

        private static void log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + text);
        }
        #endregion
    }
}
