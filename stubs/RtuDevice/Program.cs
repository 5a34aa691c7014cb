// Stand-in for the RTU device (not available): a console program (run under Mono) that answers
// Modbus RTU as slave address 1 at 115200 8N1 on the serial device given on its command line,
// usually one end of a socat pseudo-terminal pair (see run.sh). Functions 0x03 (read holding
// registers), 0x06 (write single register) and 0x10 (write multiple registers); frames with a bad
// CRC or for another address get no answer, as on a real line.
//   mono RtuDevice.exe <serial device> [--model <rtu.model>] [--options 1|2]
// --model: the program's models/rtu.model (default: models/rtu.model next to this program);
// --options: 1 = Z-GPRS2 (default), 2 = Z-LOGGER.
using System;
using System.IO;
using System.IO.Ports;
using Controlli;

namespace RtuDevice
{
    internal static class Program
    {
        private const int SLAVE_ADDRESS = 1;

        private static int Main(string[] args)
        {
            string port = null;
            string model = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "rtu.model");
            int options = 1;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--model" && i + 1 < args.Length) model = args[++i];
                else if (args[i] == "--options" && i + 1 < args.Length) options = int.Parse(args[++i]);
                else if (port == null && !args[i].StartsWith("--")) port = args[i];
                else return usage();
            }
            if (port == null)
                return usage();
            try
            {
                Device device = new Device(new RtuModelMap(model), options);
                using (RawTty tty = new RawTty(port, 115200, Parity.None, 8, StopBits.One))
                {
                    Console.WriteLine("RTU device stand-in: address " + SLAVE_ADDRESS + " on " + port + ", model " + model);
                    serve(tty, device);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("RtuDevice: " + ex.Message);
                return 1;
            }
        }

        private static int usage()
        {
            Console.Error.WriteLine("usage: mono RtuDevice.exe <serial device> [--model <rtu.model>] [--options 1|2]");
            return 2;
        }

        /// <summary>Reads requests until the line closes; a pause of 20 ms ends a frame.</summary>
        private static void serve(RawTty tty, Device device)
        {
            byte[] buf = new byte[512];
            int len = 0;
            while (true)
            {
                int n = tty.Read(buf, len, buf.Length - len, len == 0 ? 1000 : 20);
                if (n == 0)
                {
                    // silence: what is left is a frame of an unknown function, or garbage
                    if (len >= 4 && ModbusCrc.Check(buf, len) && buf[0] == SLAVE_ADDRESS)
                        answer(tty, exception(buf[1], 1));
                    len = 0;
                    continue;
                }
                len += n;
                int size;
                while (len >= 2 && (size = frameSize(buf, len)) > 0 && len >= size)
                {
                    byte[] frame = new byte[size];
                    Array.Copy(buf, frame, size);
                    Array.Copy(buf, size, buf, 0, len - size);
                    len -= size;
                    if (!ModbusCrc.Check(frame, size))
                    {
                        len = 0;    // lost sync: drop the rest until the line is silent
                        break;
                    }
                    if (frame[0] == SLAVE_ADDRESS || frame[0] == 0)
                    {
                        byte[] reply = handle(device, frame);
                        if (frame[0] == SLAVE_ADDRESS)
                            answer(tty, reply);
                    }
                }
                if (len == buf.Length)
                    len = 0;
            }
        }

        /// <summary>Length of the frame starting in buf, 0 while not known.</summary>
        private static int frameSize(byte[] buf, int len)
        {
            switch (buf[1])
            {
                case 0x03:
                case 0x06:
                    return 8;
                case 0x10:
                    return len >= 7 ? 9 + buf[6] : 0;
                default:
                    return 0;
            }
        }

        /// <summary>The answer to a request (without address and CRC filled in).</summary>
        private static byte[] handle(Device device, byte[] f)
        {
            byte fun = f[1];
            int addr = (f[2] << 8) | f[3];
            int arg = (f[4] << 8) | f[5];
            try
            {
                if (fun == 0x03)
                {
                    if (arg < 1 || arg > 125)
                        return exception(fun, 3);
                    if (addr + arg > 0x10000)
                        return exception(fun, 2);
                    int[] values = device.Read(addr, arg);
                    byte[] reply = new byte[5 + 2 * arg];
                    reply[1] = fun;
                    reply[2] = (byte)(2 * arg);
                    for (int i = 0; i < arg; i++)
                    {
                        reply[3 + 2 * i] = (byte)(values[i] >> 8);
                        reply[4 + 2 * i] = (byte)values[i];
                    }
                    return reply;
                }
                if (fun == 0x06)
                {
                    device.Write(addr, new int[] { arg });
                }
                else
                {
                    if (arg < 1 || arg > 123 || f[6] != 2 * arg)
                        return exception(fun, 3);
                    if (addr + arg > 0x10000)
                        return exception(fun, 2);
                    int[] values = new int[arg];
                    for (int i = 0; i < arg; i++)
                        values[i] = (f[7 + 2 * i] << 8) | f[8 + 2 * i];
                    device.Write(addr, values);
                }
                // 0x06 echoes address and value, 0x10 address and quantity
                byte[] echo = new byte[8];
                Array.Copy(f, echo, 6);
                return echo;
            }
            catch (DeviceException ex)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " refused: " + ex.Message);
                return exception(fun, ex.Code);
            }
        }

        private static byte[] exception(byte fun, int code)
        {
            return new byte[] { 0, (byte)(fun | 0x80), (byte)code, 0, 0 };
        }

        private static void answer(RawTty tty, byte[] reply)
        {
            reply[0] = SLAVE_ADDRESS;
            ModbusCrc.Append(reply, reply.Length - 2);
            tty.Write(reply, reply.Length);
        }
    }
}
