// Stand-in for the maker's "Controlli" library (not available): clsModbus, a Modbus RTU master over
// a clsSeriale. Only the members the program calls (RtuModbusComm): read holding registers (0x03),
// write single register (0x06), write multiple registers (0x10). Each request is a real RTU frame
// with CRC; an answer is taken only when its address, function, length, CRC and echoed fields match
// the request, else the request is sent again, nRetry times in all, waiting Timeout ms each time.
// No valid answer gives null; an exception answer of the device or a closed port throws.
using System;

namespace Controlli
{
    public class clsModbus
    {
        private clsSeriale _serial;

        /// <summary>Times a request is sent before giving up.</summary>
        public int nRetry { get; set; }
        /// <summary>Wait in ms for the start of an answer.</summary>
        public int Timeout { get; set; }
        /// <summary>Slave address of the device.</summary>
        public int Address { get; set; }

        public clsModbus()
        {
            nRetry = 3;
            Timeout = 1000;
            Address = 1;
        }

        public void Modbus_setSerial(ref clsSeriale serial)
        {
            _serial = serial;
        }

        public int[] Read_Holding_Registers(int addr, int qty)
        {
            checkRange(addr, qty, 125);
            byte[] pdu = new byte[] { 0x03, (byte)(addr >> 8), (byte)addr, (byte)(qty >> 8), (byte)qty };
            byte[] answer = transact(pdu);
            if (answer == null)
                return null;
            int[] regs = new int[qty];
            for (int i = 0; i < qty; i++)
            {
                regs[i] = (answer[3 + 2 * i] << 8) | answer[4 + 2 * i];
            }
            return regs;
        }

        public byte[] Write_Single_Register(int addr, int value)
        {
            checkRange(addr, 1, 1);
            byte[] pdu = new byte[] { 0x06, (byte)(addr >> 8), (byte)addr, (byte)(value >> 8), (byte)value };
            return transact(pdu);
        }

        public byte[] Write_Multiple_Register(int addr, int qty, ref int[] values)
        {
            checkRange(addr, qty, 123);
            if (values == null || values.Length < qty)
                throw new ArgumentException("Fewer values than registers to write", "values");
            byte[] pdu = new byte[6 + 2 * qty];
            pdu[0] = 0x10;
            pdu[1] = (byte)(addr >> 8);
            pdu[2] = (byte)addr;
            pdu[3] = (byte)(qty >> 8);
            pdu[4] = (byte)qty;
            pdu[5] = (byte)(2 * qty);
            for (int i = 0; i < qty; i++)
            {
                pdu[6 + 2 * i] = (byte)(values[i] >> 8);
                pdu[7 + 2 * i] = (byte)values[i];
            }
            return transact(pdu);
        }

        private static void checkRange(int addr, int qty, int maxQty)
        {
            if (addr < 0 || addr > 0xFFFF)
                throw new ArgumentOutOfRangeException("addr", "Register address " + addr + " out of range");
            if (qty < 1 || qty > maxQty || addr + qty > 0x10000)
                throw new ArgumentOutOfRangeException("qty", "Register quantity " + qty + " out of range");
        }

        /// <summary>Sends the request and returns the whole valid answer frame (with CRC), or null.</summary>
        private byte[] transact(byte[] pdu)
        {
            if (_serial == null || !_serial.Serial_isOpen())
                throw new InvalidOperationException("The serial port is not open");
            byte[] request = new byte[pdu.Length + 3];
            request[0] = (byte)Address;
            Array.Copy(pdu, 0, request, 1, pdu.Length);
            ModbusCrc.Append(request, pdu.Length + 1);

            int tries = Math.Max(1, nRetry);
            for (int t = 0; t < tries; t++)
            {
                _serial.Discard();
                _serial.Send(request, request.Length);
                byte[] answer = receive(request);
                if (answer != null)
                    return answer;
            }
            return null;
        }

        /// <summary>Reads one answer to request; null when none, or when it does not match.</summary>
        private byte[] receive(byte[] request)
        {
            byte fun = request[1];
            byte[] buf = new byte[256];
            // address, function and one more byte (byte count, exception code or address high)
            if (!readBytes(buf, 0, 3, Timeout))
                return null;
            if (buf[0] != request[0])
                return null;
            int length;
            if (buf[1] == (fun | 0x80))
                length = 5;
            else if (buf[1] != fun)
                return null;
            else if (fun == 0x03)
                length = 5 + buf[2];
            else
                length = 8;
            if (!readBytes(buf, 3, length - 3, _serial.ByteTimeout) || !ModbusCrc.Check(buf, length))
                return null;
            if (buf[1] == (fun | 0x80))
                throw new ModbusException(buf[2]);
            bool matches;
            if (fun == 0x03)
                matches = buf[2] == 2 * ((request[4] << 8) | request[5]);
            else // 0x06 echoes address and value, 0x10 address and quantity
                matches = buf[2] == request[2] && buf[3] == request[3] && buf[4] == request[4] && buf[5] == request[5];
            if (!matches)
                return null;
            byte[] answer = new byte[length];
            Array.Copy(buf, answer, length);
            return answer;
        }

        private bool readBytes(byte[] buf, int offset, int count, int firstTimeout)
        {
            int timeout = firstTimeout;
            while (count > 0)
            {
                int n = _serial.Receive(buf, offset, count, timeout);
                if (n <= 0)
                    return false;
                offset += n;
                count -= n;
                timeout = _serial.ByteTimeout;
            }
            return true;
        }
    }

    /// <summary>The device answered a request with a Modbus exception.</summary>
    internal sealed class ModbusException : Exception
    {
        public int Code { get; private set; }

        public ModbusException(int code)
            : base("Modbus exception " + code + (code == 1 ? " (illegal function)" : code == 2 ? " (illegal data address)" : code == 3 ? " (illegal data value)" : code == 4 ? " (device failure)" : ""))
        {
            Code = code;
        }
    }
}
