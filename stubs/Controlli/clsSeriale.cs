// Stand-in for the maker's "Controlli" library (not available): clsSeriale, the serial line that
// clsModbus talks over. Only the members the program calls (RtuModbusComm). The line is a
// System.IO.Ports.SerialPort; a pseudo-terminal, which Mono's SerialPort cannot open, goes through
// RawTty (see there).
using System;
using System.IO;
using System.IO.Ports;

namespace Controlli
{
    public class clsSeriale
    {
        private SerialPort _port;
        private RawTty _tty;
        private int _timeout = 100;

        /// <summary>
        /// Opens the port; timeout is the wait in ms between the bytes of one answer. Throws when
        /// the port cannot be opened.
        /// </summary>
        public void Serial_Open(string port, int baudRate, Parity parity, int dataBits, StopBits stopBits, int timeout, Handshake handshake)
        {
            if (Serial_isOpen())
                Serial_Close();
            _timeout = timeout;
            SerialPort sp = new SerialPort(port, baudRate, parity, dataBits, stopBits);
            sp.Handshake = handshake;
            sp.ReadTimeout = timeout;
            sp.WriteTimeout = 1000;
            try
            {
                sp.Open();
                _port = sp;
            }
            catch (IOException)
            {
                if (!RawTty.IsPseudoTerminal(port))
                    throw;
                _tty = new RawTty(port, baudRate, parity, dataBits, stopBits);
            }
        }

        public bool Serial_isOpen()
        {
            return (_port != null && _port.IsOpen) || (_tty != null && _tty.IsOpen);
        }

        public void Serial_Close()
        {
            if (_port != null)
            {
                SerialPort sp = _port;
                _port = null;
                sp.Close();
            }
            if (_tty != null)
            {
                _tty.Dispose();
                _tty = null;
            }
        }

        /// <summary>A pseudo-terminal has no modem lines: there DTR and RTS are left as they are.</summary>
        public void setDTR(bool value)
        {
            if (_port != null)
                _port.DtrEnable = value;
        }

        public void setRTS(bool value)
        {
            if (_port != null)
                _port.RtsEnable = value;
        }

        #region used by clsModbus
        internal int ByteTimeout { get { return _timeout; } }

        internal void Discard()
        {
            if (_port != null)
                _port.DiscardInBuffer();
            else if (_tty != null)
                _tty.DiscardInput();
        }

        internal void Send(byte[] frame, int count)
        {
            if (_port != null)
                _port.Write(frame, 0, count);
            else if (_tty != null)
                _tty.Write(frame, count);
            else
                throw new InvalidOperationException("The serial port is not open");
        }

        /// <summary>Reads up to count bytes, waiting up to timeout ms for the first; 0 on timeout.</summary>
        internal int Receive(byte[] buf, int offset, int count, int timeout)
        {
            if (_tty != null)
                return _tty.Read(buf, offset, count, timeout);
            if (_port == null)
                throw new InvalidOperationException("The serial port is not open");
            _port.ReadTimeout = Math.Max(1, timeout);
            try
            {
                return _port.Read(buf, offset, count);
            }
            catch (TimeoutException)
            {
                return 0;
            }
        }
        #endregion
    }
}
