/*
 * Acts as the master side of a Modbus-style serial link. Each Request method resets the TX buffer
 * and builds a frame whose CRC-16 is accumulated byte by byte, then hands it to doTransaction.
 * With a non-null key, doTransaction wraps the frame in a length-prefixed, 0xFF-padded AES-CBC
 * block and unwraps the reply. Otherwise it sends and reads raw bytes. The received bytes land in
 * _rxBuffer, where updateResponseState checks slave address, function code, length and CRC.
 * Request fields stay set after the call for ResponseGet* to read from the data cursor.
 * ResponseTimeoutCheck is a tick counter that releases a request still marked busy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;
using Seal.Logger;

namespace IxvaBex
{
    /// <summary>
    /// Keeps all request, parser and buffer state in instance fields, so each Request call
    /// overwrites the state of the previous one. Read the response through the ResponseGet methods
    /// before issuing the next request.
    /// </summary>
    public class IxvaBexMasterPort :IModbusClient
    {
        /// <summary>
        /// This is a number of ResponseTimeoutCheck calls, not a time unit. The real timeout
        /// depends on how often the caller ticks that method.
        /// </summary>
        private const int _RESPONSE_TOUT = 30;

        /// <summary>
        /// Only the array reference is readonly, and its elements can still be written.
        /// setFactoryAesKey copies the contents into a fresh per-instance array, so later changes
        /// here don't reach a key already copied.
        /// </summary>
        public static readonly byte[] _aes_key_factory = new byte[32];


        /// <summary>
        /// Gates every informational and error log line in this class. The hex frame dumps from
        /// txBufferTrace are also written only while it is set.
        /// </summary>
        private bool _isTraceEnabled = true;
        /// <summary>
        /// Remove closes this port and sets it to null. IsOpen and doTransaction test for null
        /// before using it.
        /// </summary>
        SerialPort _serialPort = new SerialPort();
        // Key
        private byte[] _aes_key = new byte[32];
        // Change key
        public bool _aes_change = false;
        /// <summary>
        /// Takes effect only when _aes_change is set. doTransaction swaps it in after the encrypted
        /// reply has been read and before that reply is decrypted. The request is therefore sent
        /// under the old key and its reply is decrypted under this one.
        /// </summary>
        public byte[] _aes_new_key;

        // TX Buffer
        private byte[] _txBuffer = new byte[ModbusHelper.SER_ADU_SIZE];
        /// <summary>
        /// Running CRC over every byte passed to txBufferAdd. The two CRC bytes themselves go in
        /// through txBufferAdd_CRC, which leaves this value untouched.
        /// </summary>
        private ushort _txCRC;
        /// <summary>
        /// Read cursor used only by txBufferGet; clearTxBuffer resets it.
        /// </summary>
        private int _txReadIdx;
        /// <summary>
        /// Next free slot in _txBuffer. Once a frame is built, it equals the frame length.
        /// </summary>
        private int _txWriteIdx;

        // RX Buffer
        private byte[] _rxBuffer = new byte[ModbusHelper.SER_ADU_SIZE];
        /// <summary>
        /// Updated by rxBufferGet as the parser consumes bytes, starting from 0xFFFF. After an
        /// intact frame has been fed through, including its own low-then-high CRC bytes, the Modbus
        /// CRC leaves this at 0, which state 4 tests.
        /// </summary>
        private ushort _rxCRC;
        /// <summary>
        /// Parser cursor: how far updateResponseState has consumed _rxBuffer.
        /// </summary>
        private int _rxReadIdx;
        /// <summary>
        /// Payload cursor for the ResponseGet methods. The parser sets it to the offset of the
        /// first data byte for each function code: 3 for register reads, 4 for write echoes, 5 for
        /// file records and 2 for exception replies.
        /// </summary>
        private int _rxReadDataIdx;
        /// <summary>
        /// Count of valid bytes in _rxBuffer. Both the parser and rxBufferGetData stop here.
        /// </summary>
        private int _rxWriteIdx;

        // Port info
        private int _lastBaudRate = 38400;
        /// <summary>
        /// These last-used settings are reused by Open(portname) and Open(). _lastParity starts at
        /// its default, Parity.None, and _lastPortName stays null until the five-argument Open
        /// succeeds.
        /// </summary>
        private int _lastDatabits = 8;
        private StopBits _lastStopBits = StopBits.One;
        private string _lastPortName;
        private Parity _lastParity;

        // Request
        private byte _requestAdu;
        /// <summary>
        /// Set by every Request method. It is cleared when the parser finishes a frame, by Abort,
        /// or when ResponseTimeoutCheck counts down to 0.
        /// </summary>
        private bool _requestBusy;
        /// <summary>
        /// Function code of the current request. The parser compares the reply's function byte with
        /// it, and it decides whether ResponseGetData or ResponseGetBytes return anything.
        /// </summary>
        private byte _requestFun;
        /// <summary>
        /// Address, file, record and quantity of the request in flight. _requestQuantity also sets
        /// how many values ResponseGetData and ResponseGetBytes return.
        /// </summary>
        private int _requestAddr;
        private int _requestFile;
        private int _requestRecord;
        private int _requestQuantity;

        // Response
        private byte _responseFunction;
        /// <summary>
        /// Parser state. 0 waits for the slave address, 1 reads the function code, 2 reads the byte
        /// count of a register read, 3 skips to the sub-response length of a file record, and 4
        /// counts down the remaining bytes to the end of the frame.
        /// </summary>
        private int _responseState;
        /// <summary>
        /// Bytes still to consume in the current parser state. In state 4 this includes the two CRC
        /// bytes.
        /// </summary>
        private int _responseCnt;
        /// <summary>
        /// Countdown set to _RESPONSE_TOUT by each request and decremented by ResponseTimeoutCheck.
        /// The parser zeroes it when a frame completes.
        /// </summary>
        private int _responseTout;

        /// <summary>
        /// Leaves _aes_key as the 32-byte array from the field initializer. That array is non-null,
        /// so doTransaction still takes the AES path. Only a null key, set here or through
        /// setAesKey, selects raw frames.
        /// </summary>
        public IxvaBexMasterPort()
        {
            _requestBusy = false;
            _responseTout = 0;
        }

        /// <summary>
        /// Stores the caller's array reference without copying it, so later changes to that array
        /// alter the key in use. Null selects unencrypted frames. A non-null key must be a length
        /// Aes accepts (16, 24 or 32 bytes), or the Aes.Key setter throws during the transaction.
        /// </summary>
        public IxvaBexMasterPort(byte[] aeskey)
        {
            _requestBusy = false;
            _responseTout = 0;
            _aes_key = aeskey;
        }

        /// <summary>
        /// Stores the reference as given. Passing null switches later transactions to raw,
        /// unencrypted frames.
        /// </summary>
        public void setAesKey(byte[] aeskey)
        {
            _aes_key = aeskey;
        }

        /// <summary>
        /// Allocates a new array and copies all 32 bytes, so this instance's key is independent of
        /// the shared static array.
        /// </summary>
        public void setFactoryAesKey()
        {
            _aes_key = new byte[32];
            for (int i = 0; i < 32; i++)
            {
                    _aes_key[i] = _aes_key_factory[i];
            }

        }
        /// <summary>
        /// Changes settings only while the port is closed; a call on an open port just logs and
        /// returns true. Open failures are logged, not thrown, and the result comes from IsOpen.
        /// The five settings are remembered only after a successful open, for the shorter Open
        /// overloads to reuse.
        /// </summary>
        public bool Open(string portname, int baudrate, int databits, Parity parity, StopBits stopbits)
        {
            if (!_serialPort.IsOpen)
            {
                _serialPort.PortName = portname;
                _serialPort.BaudRate = baudrate;
                _serialPort.DataBits = databits;
                _serialPort.Parity = parity;
                _serialPort.StopBits = stopbits;
                // This overload uses a 10 s read timeout, while the other two use 1 s. The timeout
                // bounds each blocking Read on the unencrypted path of doTransaction.
                _serialPort.ReadTimeout = 10000;
                _serialPort.WriteTimeout = 1000;
                try
                {
                    _serialPort.Open();
                }
                catch (Exception e)
                {
                    LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Modbus, e.Message);
                }

                if (_serialPort.IsOpen)
                {
                    _lastPortName = portname;
                    _lastBaudRate = baudrate;
                    _lastDatabits = databits;
                    _lastParity = parity;
                    _lastStopBits = stopbits;
 
                    if (_isTraceEnabled)
                        LogHelper.Message.AddInfo(string.Format("Serial Port {0} opened successfully", _lastPortName), false);

                    // DTR and RTS are asserted only after a successful open, on all three Open
                    // paths.
                    _serialPort.DtrEnable = true;
                    _serialPort.RtsEnable = true;
                }
            }
            else
            {
                if (_isTraceEnabled)
                    LogHelper.Message.AddInfo(string.Format("Serial Port {0} already opened", _lastPortName), false);
            }

            return _serialPort.IsOpen;
        }
        /// <summary>
        /// Reuses the baud rate, data bits, parity and stop bits from the last successful full
        /// Open, or the field defaults. Only the port name is updated, and only on success.
        /// </summary>
        public bool Open(string portname)
        {
            if (!_serialPort.IsOpen)
            {
                _serialPort.PortName = portname;
                _serialPort.BaudRate = _lastBaudRate;
                _serialPort.DataBits = _lastDatabits;
                _serialPort.Parity = _lastParity;
                _serialPort.StopBits = _lastStopBits;
                _serialPort.ReadTimeout = 1000;
                _serialPort.WriteTimeout = 1000;
                try
                {
                    _serialPort.Open();
                }
                catch (Exception e)
                {
                    LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Modbus, e.Message);
                }

                if (_serialPort.IsOpen)
                {
                    _lastPortName = portname;

                    if (_isTraceEnabled)
                        LogHelper.Message.AddInfo(string.Format("Serial Port {0} opened successfully", _lastPortName), false);

                    _serialPort.DtrEnable = true;
                    _serialPort.RtsEnable = true;
                }
            }
            else
            {
                if (_isTraceEnabled)
                    LogHelper.Message.AddInfo(string.Format("Serial Port {0} already opened", _lastPortName), false);
            }

            return _serialPort.IsOpen;
        }
        /// <summary>
        /// Reopens with every remembered setting, including the last port name.
        /// </summary>
        public bool Open()
        {
            if (!_serialPort.IsOpen)
            {
                _serialPort.PortName = _lastPortName;
                _serialPort.BaudRate = _lastBaudRate;
                _serialPort.DataBits = _lastDatabits;
                _serialPort.Parity = _lastParity;
                _serialPort.StopBits = _lastStopBits;
                _serialPort.ReadTimeout = 1000;
                _serialPort.WriteTimeout = 1000;
                try
                {
                    _serialPort.Open();
                }
                catch (Exception e)
                {
                    LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Modbus, e.Message);
                }

                if (_serialPort.IsOpen)
                {
                    if (_isTraceEnabled)
                        LogHelper.Message.AddInfo(string.Format("Serial Port {0} opened successfully", _lastPortName), false);

                    _serialPort.DtrEnable = true;
                    _serialPort.RtsEnable = true;
                }
            }
            else
            {
                if (_isTraceEnabled)
                    LogHelper.Message.AddInfo(string.Format("Serial Port {0} already opened",_lastPortName), false);
            }

            return _serialPort.IsOpen;
        }

        /// <summary>
        /// Discards both driver buffers before closing, so unsent or unread bytes are dropped. It
        /// returns true even when Close throws, because that exception is only logged.
        /// </summary>
        public bool Close()
        {
            if (_serialPort.IsOpen)
            {
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();
                try
                {
                _serialPort.Close();
                }
                catch (Exception e)
                {
                    LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Modbus, e.Message);
                }

                if (_isTraceEnabled)
                    LogHelper.Message.AddInfo(string.Format("Serial Port {0} closed", _lastPortName), false);

                // Returns only after a short 10 ms pause, which applies on every path that
                // actually closed the port.
                Thread.Sleep(10);
            }

            return true;
        }

        public void SetTrace(bool enable)
        {
            _isTraceEnabled = enable;
        }

        /// <summary>
        /// Closes and drops the port. Afterwards IsOpen reports false and doTransaction returns
        /// false without touching the port.
        /// </summary>
        public void Remove()
        {
            if (_serialPort != null)
            {
                _serialPort.Close();
                _serialPort = null;            
            }
        }

        public bool IsOpen
        {
            get { return _serialPort != null ? _serialPort.IsOpen : false; }
        }

        public string PortName
        {
            get { return _lastPortName; }
        }

        /// <summary>
        /// Clears busy, address, quantity and parser state but leaves _responseTout running. Later
        /// ResponseTimeoutCheck calls still count down, but they return false because nothing is
        /// busy. With the quantity at 0, ResponseGetData returns null.
        /// </summary>
        public void Abort()
        {
            _requestBusy = false;
            _requestAddr = 0;
            _requestQuantity = 0;
            _responseState = 0;
        }

        /// <summary>
        /// Call it periodically as a tick. Each call with a non-zero counter decrements it, and the
        /// call that reaches 0 while a request is busy returns true once and resets the request.
        /// Example: after a request the counter is 30, so the 30th tick without a completed frame
        /// returns true. A completed frame sets the counter to 0, and every later tick returns
        /// false.
        /// </summary>
        public bool ResponseTimeoutCheck()
        {
            if (_responseTout != 0)
            {
                _responseTout--;
                if (_requestBusy && _responseTout == 0)
                {
                    if(_isTraceEnabled)
                        LogHelper.Message.AddError("[TimeOut]", false);
 
                    _requestBusy       = false;
                    _requestAddr       = 0;
                    _requestQuantity   = 0;
                    _responseState     = 0;

                    return true;
                }
            }
            return false;
        }

        public bool IsBusy()
        {
            return _requestBusy;
        }

        /// <summary>
        /// Builds an 8-byte frame: slave, function, address high and low, a zero quantity high
        /// byte, the quantity low byte, then CRC low and high. Only qty &amp; 0xFF is encoded. The
        /// expected reply length covers slave, function, byte count, the data and CRC. For qty 4
        /// that is 3 + 8 + 2 = 13 bytes. That expected length is used only on the unencrypted path.
        /// </summary>
        public bool RequestReadHoldingRegisters(byte slaveAdu, int addr, int qty)
        {
            if (addr < 0 || addr > 65535)
            {
                return false;
            }

            // Need to copy to module
            _requestAdu = slaveAdu;
            _requestAddr = addr;
            _requestQuantity = qty;
            _requestBusy = true;
            _responseState = 0;
            _responseTout = _RESPONSE_TOUT;

            // Must run before the first txBufferAdd so the write index returns to 0 and the CRC
            // restarts at 0xFFFF.
            clearTxBuffer();

            _requestFun = (byte)Types.FunctionCodes.READ_HOLDING_REGISTERS;
            txBufferAdd(_requestAdu);
            txBufferAdd(_requestFun);
            txBufferAdd((byte)((_requestAddr >> 8)&0xFF));
            txBufferAdd((byte)((_requestAddr)&0xFF));
            txBufferAdd(0);
            txBufferAdd((byte)_requestQuantity);
            // The CRC goes out low byte first. It is appended through txBufferAdd_CRC so the CRC
            // bytes are not folded back into _txCRC.
            txBufferAdd_CRC((byte)(_txCRC & 0xFF));
            txBufferAdd_CRC((byte)(_txCRC >> 8 & 0xFF));

            if (_isTraceEnabled)
                txBufferTrace(string.Format("Read Holding Registers: ADDR {0} QTY {1}", addr, qty), 8);

            // Returns true only when a complete reply with the requested function code and a zero
            // CRC residue was parsed. The register values are then read with ResponseGetData.
            return doTransaction(_txBuffer, 8, _rxBuffer, 3 + _requestQuantity * 2 + 2);
        }

        /// <summary>
        /// Same 8-byte layout and expected reply length as RequestReadHoldingRegisters, differing
        /// only in the function code.
        /// </summary>
        public bool RequestReadInputRegisters(byte slaveAdu, int addr, int qty)
        {
            if (addr < 0 || addr > 65535)
            {
                return false;
            }

            // Need to copy to module
            _requestAdu = slaveAdu; _requestAddr = addr; _requestQuantity = qty;
            _requestBusy = true;
            _responseState = 0;
            _responseTout = _RESPONSE_TOUT;

            clearTxBuffer();

            _requestFun = (byte)Types.FunctionCodes.READ_INPUT_REGISTERS;
            txBufferAdd(_requestAdu);
            txBufferAdd(_requestFun);
            txBufferAdd((byte)((_requestAddr >> 8) & 0xFF));
            txBufferAdd((byte)((_requestAddr) & 0xFF));
            txBufferAdd(0);
            txBufferAdd((byte)_requestQuantity);
            txBufferAdd_CRC((byte)(_txCRC & 0xFF));
            txBufferAdd_CRC((byte)(_txCRC >> 8 & 0xFF));

            if (_isTraceEnabled)
                txBufferTrace(string.Format("Read Input Registers: ADDR {0} QTY {1}", addr, qty), 8);

            return doTransaction(_txBuffer, 8, _rxBuffer, 3 + _requestQuantity * 2 + 2);
        }

        /// <summary>
        /// The value goes out big-endian as its low 16 bits. _requestQuantity is set to 0, so
        /// ResponseGetData returns null for this request. The expected 8-byte reply is the echo
        /// that ResponseGetRegister reads from offset 4.
        /// </summary>
        public bool RequestWriteSingleRegister(byte slaveAdu, int addr, int val)
        {
            if (addr < 0 || addr > 65535)
            {
                return false;
            }

            // Need to copy to module
            _requestAdu = slaveAdu; _requestAddr = addr; _requestQuantity = 0;
            _requestBusy = true;
            _responseState = 0;
            _responseTout = _RESPONSE_TOUT;

            clearTxBuffer();

            _requestFun = (byte)Types.FunctionCodes.WRITE_SINGLE_REGISTER;
            txBufferAdd(_requestAdu);
            txBufferAdd(_requestFun);
            txBufferAdd((byte)((_requestAddr >> 8) & 0xFF));
            txBufferAdd((byte)((_requestAddr) & 0xFF));
            txBufferAdd((byte)((val >> 8) & 0xFF));
            txBufferAdd((byte)((val) & 0xFF));

            txBufferAdd_CRC((byte)(_txCRC & 0xFF));
            txBufferAdd_CRC((byte)(_txCRC >> 8 & 0xFF));

            if (_isTraceEnabled)
                txBufferTrace(string.Format("Write Single Register: ADDR {0} VAL {1}", addr, val), 8);

            return doTransaction(_txBuffer, 8, _rxBuffer, 8);
        }

        /// <summary>
        /// Frame length is 7 header bytes, 2 per register and the 2 CRC bytes; for qty 3 that is 7
        /// + 6 + 2 = 15. val must hold at least qty elements and is only read. The byte count is
        /// qty * 2 truncated to a byte. The expected reply is the 8-byte echo of address and
        /// quantity.
        /// </summary>
        public bool RequestWriteMultipleRegisters(byte slaveAdu, int addr, int qty, ref int[] val)
        {
            if (addr < 0 || addr > 65535)
            {
                return false;
            }

            // Need to copy to module
            _requestAdu = slaveAdu; _requestAddr = addr; _requestQuantity = qty;
            _requestBusy = true;
            _responseState = 0;
            _responseTout = _RESPONSE_TOUT;

            clearTxBuffer();

            _requestFun = (byte)Types.FunctionCodes.WRITE_MULTIPLE_REGISTERS;
            txBufferAdd(_requestAdu);
            txBufferAdd(_requestFun);
            txBufferAdd((byte)((_requestAddr >> 8) & 0xFF));
            txBufferAdd((byte)((_requestAddr) & 0xFF));
            txBufferAdd(0);
            txBufferAdd((byte)_requestQuantity);
            txBufferAdd((byte)(_requestQuantity * 2));
            for (int i = 0; i < _requestQuantity; i++)
            {
                txBufferAdd((byte)((val[i] >> 8) & 0xFF));
                txBufferAdd((byte)((val[i]) & 0xFF));
            }
            txBufferAdd_CRC((byte)(_txCRC & 0xFF));
            txBufferAdd_CRC((byte)(_txCRC >> 8 & 0xFF));

            if (_isTraceEnabled)
                txBufferTrace(string.Format("Read Write Registers: ADDR {0} QTY {1}", addr, qty), 7 + _requestQuantity * 2 + 2);

            return doTransaction(_txBuffer, 7 + _requestQuantity * 2 + 2, _rxBuffer, 8);

        }

        /// <summary>
        /// Has no range check, unlike the register requests. It builds a 12-byte frame holding a
        /// single sub-request. Only the low bytes of fln and qty are sent, each with a zero high
        /// byte. The expected reply length is 5 header bytes, 2 per register and 2 CRC.
        /// </summary>
        public bool RequestReadFileRecord(byte slaveAdu, int fln, int rec, int qty)
        {
            // Need to copy to module
            _requestAdu = slaveAdu; _requestFile = fln; _requestRecord = rec; _requestQuantity = qty;
            _requestBusy = true;
            _responseState = 0;
            _responseTout = _RESPONSE_TOUT;

            clearTxBuffer();

            _requestFun = (byte)Types.FunctionCodes.READ_FILE_RECORD;
            txBufferAdd(_requestAdu);
            txBufferAdd(_requestFun);
            // 7 is the count of the seven sub-request bytes that follow, up to but not including
            // the CRC.
            txBufferAdd(7);
            txBufferAdd(6);
            txBufferAdd(0);
            txBufferAdd((byte)_requestFile);
            txBufferAdd((byte)((_requestRecord >> 8) & 0xFF));
            txBufferAdd((byte)((_requestRecord) & 0xFF));
            txBufferAdd(0);
            txBufferAdd((byte)_requestQuantity);
            txBufferAdd_CRC((byte)(_txCRC & 0xFF));
            txBufferAdd_CRC((byte)(_txCRC >> 8 & 0xFF));

            if (_isTraceEnabled)
                txBufferTrace(string.Format("Read File: FILE {0} REC {1} QTY {2} <", fln, rec, qty), 12);

            return doTransaction(_txBuffer, 12, _rxBuffer, 5 + _requestQuantity * 2 + 2);

        }

        /// <summary>
        /// Returns null unless the last request was a register read with qty above 0. Otherwise it
        /// reads qty big-endian pairs starting at the data cursor; bytes 0x01 0x2C give 300. Bytes
        /// past the received length come back as 0. The cursor advances, so a second call on the
        /// same response reads past the data.
        /// </summary>
        public int[] ResponseGetData()
        {
            if (_requestQuantity <= 0 || (_requestFun != (byte)Types.FunctionCodes.READ_HOLDING_REGISTERS && _requestFun != (byte)Types.FunctionCodes.READ_INPUT_REGISTERS))
            {
                return null;
            }

            int[] val = new int[_requestQuantity];
            for (int i = 0; i < _requestQuantity; i++)
            {
                byte h = rxBufferGetData();
                byte l = rxBufferGetData();
                val[i] = (h << 8) + l;
            }
            return val;
        }

        /// <summary>
        /// The count comes from received byte 3, the sub-response length, not from
        /// _requestQuantity. Subtracting 1 skips the reference-type byte that the parser's offset
        /// of 5 already stepped over. Example: byte 3 equal to 9 returns the 8 bytes at indices 5
        /// through 12.
        /// </summary>
        public byte[] ResponseGetBytes()
        {
            if (_requestQuantity <= 0 || _requestFun != (byte)Types.FunctionCodes.READ_FILE_RECORD)
            {
                return null;
            }

            int q = _rxBuffer[3] - 1;
            byte[] val = new byte[q];
            // Read in first
            for (int i = 0; i < q; i++)
            {
                val[i] = rxBufferGetData();
            }
            return val;
        }

        /// <summary>
        /// Reads the next big-endian pair from the data cursor and always returns true. After a
        /// single-register write the cursor starts at 4, so this yields the echoed value; after a
        /// multiple-register write, it yields the echoed quantity.
        /// </summary>
        public bool ResponseGetRegister(ref ushort reg)
        {
            byte h = rxBufferGetData();
            byte l = rxBufferGetData();
            reg = (ushort)((h << 8) + l);
            return true;
        }

        /// <summary>
        /// Reads one byte from the data cursor into reg and always returns true.
        /// </summary>
        public bool ResponseGetByte(ref ushort reg)
        {
            byte h = rxBufferGetData();
            reg = (ushort)h;
            return true;
        }

        #region Implementation

        /// <summary>
        /// Sends one frame and runs the parser on the reply. It returns true only when
        /// updateResponseState accepts a complete frame. A closed or removed port, or an empty
        /// frame, returns false and clears _responseFunction. Early returns on timeout leave
        /// _requestBusy set, so ResponseTimeoutCheck or Abort has to clear it.
        /// </summary>
        private bool doTransaction(byte[] txbuf, int txsize, byte[] rxbuf, int rxsize)
        {
            int i;
            int n = -1;
            if (_serialPort != null && _serialPort.IsOpen && txsize > 0)
            {
                // Clear RX Buffer

                clearRxBuffer();

                // Send 
                byte[] b_aes_out;
                byte[] iv;
                int tx_tsize;
                byte[] txbuf_aligned; 
                try
                {
                    if (_aes_key != null)
                    {
                    iv = new byte[16];
                    for (i=0;i<16;i++)
                        iv[i] = 0x02;

                    // also the message has to be 16 byte aligned
                    tx_tsize = txsize/16;
                    if ((txsize % 16)!=0)
                        tx_tsize++;
                    tx_tsize *= 16;
                    txbuf_aligned = new byte[tx_tsize];
                    
                    for (i=0;i<tx_tsize;i++)
                        txbuf_aligned[i] = 0xff;

                    // Byte 0 carries the frame length plus one, and the receive side subtracts one
                    // again. For an 8-byte frame the block is 16 bytes: 9 in byte 0, the frame in
                    // bytes 1 to 8 and 0xFF in bytes 9 to 15. A 15-byte frame fills one block
                    // exactly, with 16 in byte 0.
                    txbuf_aligned[0] = (byte)(txsize+1);
                    for (i=0;i<txsize;i++)
                        txbuf_aligned[1+i] = txbuf[i];

                    // The input is already a multiple of 16 and Encrypt adds no padding, so the
                    // ciphertext is exactly tx_tsize bytes.
                    b_aes_out = IxvaBexMasterPort.AesEncryption.Encrypt(txbuf_aligned,_aes_key,iv);
                    _serialPort.Write(b_aes_out, 0, tx_tsize);
                    }
                    else 
                    {
                        _serialPort.Write(txbuf, 0, txsize);
                    }
                }
                catch (Exception e)
                {
                    if (_isTraceEnabled)
                        LogHelper.Message.AddError(string.Format("Request Write Error : {0}", e.Message), false);

                    // A failed write sets rxsize to -1. On the unencrypted path that skips the
                    // read loop so the call returns false, but the AES path below still waits for
                    // a reply.
                    rxsize = -1;
                }

                if (_aes_key != null)
                {

                    int cnt = 0;
                    // AES Crypt 16 byte alignment
                    // wait for response
                    int ir = 0;
                    // Polls every 10 ms for at most 100 rounds, about one second. It stops once
                    // more than one byte is pending and the pending count is a whole number of
                    // 16-byte blocks.
                    do
                    {
                        Thread.Sleep(10);
                        ir++;
                        cnt = _serialPort.BytesToRead;

                        if (ir >= 100)
                            return false;
                    }
                    while (cnt <= 1 || (cnt % 16) != 0);

                    byte[] buf = new byte[cnt];
                    _serialPort.Read(buf, 0, cnt);
                    
                    byte[] b_aes_in;
                    byte[] iv1;
                    iv1 = new byte[16];
                    for (i=0;i<16;i++)
                        iv1[i] = 0x02;
                    // if aes key changed use the new key
                    if (_aes_change)
                    {
                        _aes_change = false;
                        _aes_key = _aes_new_key;
                    }
                    
                    b_aes_in = IxvaBexMasterPort.AesEncryption.Decrypt(buf,_aes_key,iv1);
                    // wait for the rest of the response if it is not complete yet
                    while (b_aes_in[0] > b_aes_in.Length)
                    {
                        Thread.Sleep(10);
                        ir++;
                        cnt = _serialPort.BytesToRead;
                        if (ir >= 100)
                            return false;
                        // New bytes are appended only when the total is a whole number of blocks.
                        // The entire buffer is then decrypted again from the start with the same
                        // IV, because CBC chains each block to the one before it.
                        if (cnt > 0 && ((buf.Length + cnt) % 16) == 0)
                        {
                            Array.Resize(ref buf, buf.Length + cnt);
                            _serialPort.Read(buf, buf.Length - cnt, cnt);
                            b_aes_in = IxvaBexMasterPort.AesEncryption.Decrypt(buf,_aes_key,iv1);
                        }
                    }
                    // copy buffer without padding length and aes headers
                    for (i=0;i<b_aes_in[0]-1;i++)
                    {
                        rxbuf[i] = b_aes_in[1+i];
                    } 

                    // Update received buffer length
                    _rxWriteIdx = b_aes_in[0]-1;

                        return updateResponseState();
                }
                else
                {
                // Reads up to the bytes still expected and appends them at _rxWriteIdx. Partial
                // reads are fed to the parser as they arrive, since parser state persists between
                // calls. The loop returns true as soon as a valid frame completes, and false once
                // the expected count is used up without one.
                while (rxsize > 0)
                {
                    try
                    {
                        n = _serialPort.Read(rxbuf, _rxWriteIdx, rxsize);
                    }
                    catch (Exception e)
                    {
                        if (_isTraceEnabled)
                            LogHelper.Message.AddError(string.Format("Response Read Error : {0}", e.Message), false);
                    }

                    // n is still -1 when Read threw, for example a timeout after ReadTimeout, so
                    // the transaction fails at once.
                    if (n == -1)
                    {
                        return false;
                    }

                    if (n > 0)
                    {
                        _rxWriteIdx += n;
                        rxsize -= n;
                        // Resetting n lets the next iteration tell a failed Read apart from the
                        // previous chunk's count.
                        n = -1;


                        // Check for response
                        if (updateResponseState())
                        {
                            return true;
                        }
                    }

                }
            }
            }
            else
            {
                _responseFunction = 0;
            }


            return false;
        }


        /// <summary>
        /// Consumes bytes from the parser cursor up to _rxWriteIdx, so each byte is parsed once
        /// across repeated calls. Every consumed byte also passes through the RX CRC. The method
        /// returns true only from state 4, on a complete frame whose CRC residue is 0 and whose
        /// function code matches the request.
        /// </summary>
        private bool updateResponseState()
        {
            byte c;
            while (rxBufferNotEnd())
            {
                c = rxBufferGet();

                switch (_responseState)
                {
                    case 0:
                        // Bytes are skipped until one equals the requested slave address; with no
                        // request busy, every byte is skipped.
                        if (_requestBusy && c == _requestAdu)
                        {
                            _responseState = 1;
                        }
                        break;
                    case 1:// Slave address OK => check function code
                        _responseFunction = c;
                        switch (c)
                        {
                            case (int)Types.FunctionCodes.READ_HOLDING_REGISTERS:// Read Holding Registers
                                // One more byte, the byte count, is read in state 2 before the
                                // countdown. With qty 4 the count is 8, so 8 + 2 CRC bytes follow.
                                _responseCnt = 1;
                                _responseState = 2;
                                _rxReadDataIdx = 3;
                                break;
                            case (int)Types.FunctionCodes.READ_INPUT_REGISTERS:// Read Input Registers
                                _responseCnt = 1;
                                _responseState = 2;
                                _rxReadDataIdx = 3;
                                break;

                            case (int)Types.FunctionCodes.WRITE_SINGLE_REGISTER:// Write Single Register
                                // Six bytes remain: the four echoed address and value or quantity
                                // bytes plus two CRC bytes.
                                _responseCnt = 6;
                                _responseState = 4;
                                _rxReadDataIdx = 4;
                                break;
                            case (int)Types.FunctionCodes.WRITE_MULTIPLE_REGISTERS://Write Multiple Registers
                                _responseCnt = 6;
                                _responseState = 4;
                                _rxReadDataIdx = 4;
                                break;
                            case (int)Types.FunctionCodes.READ_FILE_RECORD://Read File Record
                                // State 3 passes the response-length byte, then takes byte 3, the
                                // sub-response length, as the count. That byte plus 2 CRC bytes
                                // follow; the same byte sets the size in ResponseGetBytes.
                                _responseCnt = 2;
                                _responseState = 3;
                                _rxReadDataIdx = 5;
                                break;

                            case (int)Types.FunctionCodes.READ_HOLDING_REGISTERS_DELTA:// Read Holding Registers Exception
                            case (int)Types.FunctionCodes.READ_INPUT_REGISTERS_DELTA:// Read Input Registers Exception
                            case (int)Types.FunctionCodes.WRITE_SINGLE_REGISTER_DELTA://Write Single Register Exception
                            case (int)Types.FunctionCodes.WRITE_MULTIPLE_REGISTERS_DELTA://Write Multiple Registers Exception
                                // For the listed exception-reply function codes, three bytes
                                // remain: one exception code and two CRC bytes, with the data
                                // cursor on the exception code.
                                _responseCnt = 3;
                                _responseState = 4;
                                _rxReadDataIdx = 2;
                                break;
                            default: // Invalid function code
                                // On an unknown function code the parser drops back to state 0, so
                                // the following byte is tested as a slave address.
                                _responseState = 0;
                                _responseFunction = 0;
                                break;
                        }
                        break;
                    case 2:
                        _responseCnt--;
                        if (_responseCnt == 0)
                        {
                            _responseState = 4;
                            // c is the byte count, and the 2 covers the trailing CRC bytes still
                            // to consume in state 4.
                            _responseCnt = c + 2;
                        }
                        break;
                    case 3:
                        _responseCnt--;
                        if (_responseCnt == 0)
                        {
                            _responseState = 4;
                            _responseCnt = c + 2;
                        }
                        break;
                    case 4:
                        _responseCnt--;
                        if (_responseCnt == 0)
                        {
                            // The request is released whether or not the frame passes the checks
                            // below, so a bad reply also ends the busy state.
                            _responseState    = 0;
                            _responseTout     = 0;
                            _requestBusy      = false;

                            if (_rxCRC == 0)
                            {
                                if (_responseFunction == _requestFun)
                                {
                                    if (_isTraceEnabled)
                                        LogHelper.Message.AddInfo("Response OK", false);

                                    return true;
                                }
                                else if (_responseFunction > 128)
                                {
                                    if (_isTraceEnabled)
                                        LogHelper.Message.AddError(string.Format("Response Exception Error : {0}", _responseFunction.ToString("X2")), false);
                                }
                                else
                                {
                                    if (_isTraceEnabled)
                                        LogHelper.Message.AddError("Response Function Error", false);
                                }
                            }
                            else
                            {
                                if (_isTraceEnabled)
                                    LogHelper.Message.AddInfo("Response CRC Error", false);
                            }
                        }
                        break;
                }
            }

            return false;
        }

        #endregion
    
        #region Buffer Management

        private void clearTxBuffer()
        {
            // 0xFFFF is the Modbus CRC-16 starting value. Resetting both cursors lets a new frame
            // overwrite the old one from index 0.
            _txWriteIdx = 0;
            _txReadIdx = 0;
            _txCRC = 0xFFFF;
        }

        private void clearRxBuffer()
        {
            _rxReadDataIdx = 0;
            _rxWriteIdx = 0;
            _rxReadIdx = 0;
            _rxCRC = 0xFFFF;
        }

        /// <summary>
        /// Processes the eight bits of one byte that the caller has already XORed into CRC, least
        /// significant bit first. Each 1 bit shifted out triggers an XOR with the reflected
        /// polynomial 0xA001.
        /// </summary>
        private ushort shiftCRC(ushort CRC)
        {
            for (int j = 0; j < 8; j++)
            {
                ushort carry = (ushort)(CRC & 0x0001);
                CRC = (ushort)((CRC >> 1) & 0x7FFF);
                if (carry == 1)
                {
                    CRC ^= 0xA001;
                }
            }
            return CRC;
        }

        /// <summary>
        /// Appends with CRC update only while the buffer has room; a byte beyond SER_ADU_SIZE is
        /// dropped and reported on the console.
        /// </summary>
        private void rxBufferAdd(byte c)
        {
            if (_rxWriteIdx < ModbusHelper.SER_ADU_SIZE)
            {
                _rxBuffer[_rxWriteIdx++] = c;
                _rxCRC = shiftCRC((ushort)(_rxCRC ^ c));
            }
            else
            {
                Console.WriteLine("Rx Buffer Write OVERFLOW!!!");
            }
        }

        private bool rxBufferNotEnd()
        {
            return (_rxReadIdx < _rxWriteIdx);
        }

        /// <summary>
        /// Used by the parser. Reading past the array returns 0 and still updates the CRC.
        /// </summary>
        private byte rxBufferGet()
        {
            byte c;
            if (_rxReadIdx < ModbusHelper.SER_ADU_SIZE)
            {
                c = _rxBuffer[_rxReadIdx++];
                _rxCRC = shiftCRC((ushort)(_rxCRC ^ c));
            }
            else
            {
                c = 0;
                Console.WriteLine("Rx Buffer Read OVERFLOW!!!");
            }
            return c;
        }

        /// <summary>
        /// Reads a big-endian register through the parser cursor, so both bytes also feed the RX
        /// CRC.
        /// </summary>
        private int rxBufferGetReg()
        {
            byte h = rxBufferGet();
            byte l = rxBufferGet();
            return (h << 8) + l;
        }

        /// <summary>
        /// Bounded by the bytes actually received rather than the array size, and it leaves the RX
        /// CRC untouched. A read past the received data returns 0 and prints a console message.
        /// </summary>
        private byte rxBufferGetData()
        {
            byte c;
            if (_rxReadDataIdx < _rxWriteIdx)
            {
                c = _rxBuffer[_rxReadDataIdx++];
            }
            else
            {
                c = 0;
                Console.WriteLine("Rx Buffer Read OVERFLOW!!!");
            }
            return c;
        }

        /// <summary>
        /// Like rxBufferAdd, but for the TX buffer and _txCRC; overflowing bytes are dropped with a
        /// console message.
        /// </summary>
        private void txBufferAdd(byte c)
        {
            if (_txWriteIdx < ModbusHelper.SER_ADU_SIZE)
            {
                _txBuffer[_txWriteIdx++] = c;
                _txCRC = shiftCRC((ushort)(_txCRC ^ c));
            }
            else
            {
                Console.WriteLine("Tx Buffer Write OVERFLOW!!!");
            }
        }

        /// <summary>
        /// Returns TX bytes in order from the start, and 0 past SER_ADU_SIZE.
        /// </summary>
        private byte txBufferGet()
        {
            byte c;
            if (_txReadIdx < ModbusHelper.SER_ADU_SIZE)
            {
                c = _txBuffer[_txReadIdx++];
            }
            else
            {
                c = 0;
                Console.WriteLine("Tx Buffer Read OVERFLOW!!!");
            }
            return c;
        }

        /// <summary>
        /// Writes without a bounds check and without touching _txCRC. It relies on the frame having
        /// left room for both CRC bytes.
        /// </summary>
        private void txBufferAdd_CRC(byte c)
        {
            _txBuffer[_txWriteIdx++] = c;
        }


        /// <summary>
        /// Dumps the first size bytes of _rxBuffer as [XX] hex pairs at debug level, whatever the
        /// trace flag.
        /// </summary>
        private void rxBufferTrace(string label, int size)
        {
            StringBuilder s = new StringBuilder();
            s.Append(label);
            s.Append(" ");
            for (int j = 0; j < size; j++)
            {
                s.AppendFormat("[{0}]", _rxBuffer[j].ToString("X2"));
            }

                LogHelper.Message.AddDebug(LogFacility.Modbus, s.ToString());
        }
        /// <summary>
        /// Same hex dump for _txBuffer. The Request methods call it only while tracing is enabled,
        /// with the exact frame length.
        /// </summary>
        private void txBufferTrace(string label, int size)
        {
            StringBuilder s = new StringBuilder();
            s.Append(label);
            s.Append(" ");
            for (int j = 0; j < size; j++)
            {
                s.AppendFormat("[{0}]", _txBuffer[j].ToString("X2"));
            }

                LogHelper.Message.AddDebug(LogFacility.Modbus, s.ToString());
        }

        #endregion

        /// <summary>
        /// Static AES helpers with no padding. Both require input whose length is a multiple of 16
        /// and return output of the same length. doTransaction guarantees that by padding with 0xFF
        /// and by waiting for whole blocks.
        /// </summary>
        public class AesEncryption
        {
            /// <summary>
            /// Mode is left at the Aes.Create default, which is CBC, matching Decrypt's explicit
            /// setting.
            /// </summary>
            public static byte[] Encrypt(byte[] plainBytes, byte[] key, byte[] iv)
            {
                using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
                {
                    aes.Key = key;
                    aes.IV = iv;
                    aes.Padding = System.Security.Cryptography.PaddingMode.None;
                    System.Security.Cryptography.ICryptoTransform cryptoTransform = aes.CreateEncryptor(aes.Key, aes.IV);
                    using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
                    {
                        using (System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(
                            memoryStream, cryptoTransform, System.Security.Cryptography.CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(plainBytes, 0, plainBytes.Length);
                        }

                        // Disposing the CryptoStream first flushes the final block into
                        // memoryStream, so ToArray must come after the inner using ends.
                        return memoryStream.ToArray();
                    }
                }

            }

            /// <summary>
            /// Streams the ciphertext through the decryptor into a new array. With no padding
            /// removal, trailing 0xFF fill bytes stay in the result for the caller to strip using
            /// the length byte.
            /// </summary>
            public static byte[] Decrypt(byte[] ciphertext, byte[] key, byte[] iv)
            {
                using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
                {
                    aes.Key = key;
                    aes.IV = iv;
                    aes.Mode = System.Security.Cryptography.CipherMode.CBC;
                    aes.Padding = System.Security.Cryptography.PaddingMode.None;
                    System.Security.Cryptography.ICryptoTransform cryptoTransform = aes.CreateDecryptor(aes.Key, aes.IV);

                    using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(ciphertext))
                    {
                        using (System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(
                            memoryStream, cryptoTransform, System.Security.Cryptography.CryptoStreamMode.Read))
                        {
                            using (System.IO.MemoryStream msoutput = new System.IO.MemoryStream())
                            {
                                cryptoStream.CopyTo(msoutput);
                                return msoutput.ToArray();
                            }
                        }
                    }
                }
            }
        }
    }
}
