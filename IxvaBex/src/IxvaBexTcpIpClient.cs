/*
 * Implements a Modbus TCP client over one blocking socket. Each request method writes a 7-byte
 * transport header and the function body into a fixed transmit buffer. It also records the pending
 * unit, function, address and quantity, then calls doTransaction. That method sends the frame,
 * reads the reply with a single Receive, and checks the transaction id, length, unit and function.
 * On success it sets a data read index, from which the Response getters take the payload. The
 * buffers, indices and pending-request fields are single instance fields, so only one request can
 * be in flight at a time. A socket must first be opened with Open(server, port), or with Open()
 * after setting ServerName and ServerPort.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using Seal.Logger;

namespace IxvaBex
{
	/// <summary>
	/// S M O D B U S    C L I E N T    T C P
	/// </summary>
	public class IxvaBexTcpIpClient : IModbusClient
	{
        #region CONSTS

        private const int _TRACE_STYLE = 3;

		private const int _LOG_STYLE	= 3;

		private const int _ALERT_STYLE	= 1;

        /// <summary>
        /// Count of ResponseTimeoutCheck calls after a request before it is reported as timed out.
        /// It is a tick count, not a time unit.
        /// </summary>
        private const int _RESPONSE_TOUT = 30;

        /// <summary>
        /// Capacity of both frame buffers. Writes and reads past it are dropped or return 0, and a
        /// single Receive can fill at most this many bytes.
        /// </summary>
        private const int _BUFFER_SIZE = 264;
		
		#endregion

		#region Private Members

        private byte[] _txBuffer = new byte[_BUFFER_SIZE];
        private byte[] _rxBuffer = new byte[_BUFFER_SIZE];
        /// <summary>
        /// Only txBufferGet advances this index. Sending goes through the byte count passed to
        /// doTransaction.
        /// </summary>
        private int _txReadIdx;
        private int _txWriteIdx;
        /// <summary>
        /// Header parsing in doTransaction reads through this index, which starts at 0 for each
        /// reply.
        /// </summary>
        private int _rxReadIdx;
        /// <summary>
        /// Payload cursor used by the Response getters. doTransaction places it after the header
        /// and function-specific fields of a matched reply.
        /// </summary>
        private int _rxReadDataIdx;
        /// <summary>
        /// After a receive this holds the number of bytes received, so payload reads cannot go past
        /// the real reply.
        /// </summary>
        private int _rxWriteIdx;
        /// <summary>
        /// Default port, used by the parameterless Open when ServerPort was never set.
        /// </summary>
        private int _lastServerPort = 502;
        private bool _isTraceEnabled = false;
        private Socket _clientSocket = null;

        private string _remoteServerName;
        
        /// <summary>
        /// The fields below describe the request last sent. doTransaction compares the reply
        /// against them, and the Response getters use them to decide what to decode.
        /// </summary>
        private byte _requestAdu;
        private bool _requestBusy;
        /// <summary>
        /// Incremented before every request. Only its low 16 bits go on the wire and are compared
        /// with the reply.
        /// </summary>
        private int _requestTid;
        private byte _requestFun;
        private int _requestAddr;
        private int _requestFile;
        private int _requestRecord;
        private int _requestQuantity;
        
        private byte _responseFunction;
        /// <summary>
        /// Countdown loaded with _RESPONSE_TOUT by each request and decremented by
        /// ResponseTimeoutCheck. A value of 0 means no countdown is running.
        /// </summary>
        private int _responseTout;

        #endregion

        #region Buffers Management
        /// <summary>
        /// Only rewinds the indices. Old bytes stay in the array, and the frame length given to
        /// doTransaction limits what is sent.
        /// </summary>
        private void clearTxBuffer()
        {
            _txWriteIdx = 0;
            _txReadIdx = 0;
        }

        /// <summary>
        /// Rewinds all three receive indices. doTransaction calls it before every receive so header
        /// parsing starts at byte 0.
        /// </summary>
        private void clearRxBuffer()
        {
            _rxReadDataIdx = 0;
            _rxWriteIdx = 0;
            _rxReadIdx = 0;
        }

        /// <summary>
        /// Bytes beyond _BUFFER_SIZE are dropped after a console message.
        /// </summary>
        private void rxBufferAdd(byte c)
        {
            if (_rxWriteIdx < _BUFFER_SIZE)
            {
                _rxBuffer[_rxWriteIdx++] = c;
            }
            else
            {
                Console.WriteLine("Rx Buffer Write OVERFLOW!!!");
            }
        }

        /// <summary>
        /// Bounded only by the buffer capacity, not by the received count. It is used for the
        /// header fields, which lie inside any reply longer than 7 bytes.
        /// </summary>
        private byte rxBufferGet()
        {
            byte val;
            if (_rxReadIdx < _BUFFER_SIZE)
            {
                val = _rxBuffer[_rxReadIdx++];
            }
            else
            {
                val = 0;
                Console.WriteLine("Rx Buffer Read OVERFLOW!!!");
            }
            return val;
        }

        /// <summary>
        /// Big-endian 16-bit read. The bytes 0x01, 0x2C give 256 + 44 = 300.
        /// </summary>
        private int rxBufferGetReg()
        {
            byte hi = rxBufferGet();
            byte lo = rxBufferGet();
            return (hi << 8) + lo;
        }

        /// <summary>
        /// Unlike rxBufferGet, this stops at _rxWriteIdx. Any read past the received bytes returns
        /// 0 and logs to the console.
        /// </summary>
        private byte rxBufferGetData()
        {
            byte val;
            if (_rxReadDataIdx < _rxWriteIdx)
            {
                val = _rxBuffer[_rxReadDataIdx++];
            }
            else
            {
                val = 0;
                Console.WriteLine("Rx Buffer Read OVERFLOW!!!");
            }
            return val;
        }


        private void txBufferAdd(byte c)
        {
            if (_txWriteIdx < _BUFFER_SIZE)
            {
                _txBuffer[_txWriteIdx++] = c;
            }
            else
            {
                Console.WriteLine("Tx Buffer Write OVERFLOW!!!");
            }
        }

        private byte txBufferGet()
        {
            byte val;
            if (_txReadIdx < _BUFFER_SIZE)
            {
                val = _txBuffer[_txReadIdx++];
            }
            else
            {
                val = 0;
                Console.WriteLine("Tx Buffer Read OVERFLOW!!!");
            }
            return val;
        }

        /// <summary>
        /// Hex dump of the first size bytes of the receive buffer. A buffer starting 0x00, 0x2A
        /// gives "label [00][2A]...".
        /// </summary>
        private void rxBufferTrace(string label, int size)
        {
            StringBuilder strbld = new StringBuilder();
            strbld.Append(label);
            strbld.Append(" ");
            for (int i = 0; i < size; i++)
            {
                strbld.AppendFormat("[{0}]",_rxBuffer[i].ToString("X2"));
            }
            LogHelper.Message.AddDebug(LogFacility.ModbusProtocol, strbld.ToString());
        }

        /// <summary>
        /// Same dump for the transmit buffer, called with the frame length just built.
        /// </summary>
        private void txBufferTrace(string label, int size)
        {
            StringBuilder strbld = new StringBuilder();
            strbld.Append(label);
            strbld.Append(" ");
            for (int i = 0; i < size; i++)
            {
                strbld.AppendFormat("[{0}]", _txBuffer[i].ToString("X2"));
            }
            LogHelper.Message.AddDebug(LogFacility.ModbusProtocol, strbld.ToString());
        }

        /// <summary>
        /// Relies on Socket.Connected, which reports the state as of the last socket operation. A
        /// peer that closed silently may still show as open.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (_clientSocket != null && _clientSocket.Connected)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Read by the parameterless Open and used in trace messages. Open(server, port) overwrites
        /// it.
        /// </summary>
        public string ServerName
        {
            get
            {
                return _remoteServerName;
            }
            set
            {
                _remoteServerName = value;
            }
        }

         /// <summary>
         /// Port used by the parameterless Open. Open(server, port) also overwrites it.
         /// </summary>
         public int ServerPort
        {
            get
            {
                return _lastServerPort;
            }
            set
            {
                _lastServerPort = value;
            }
        }

        #endregion




        #region Constructor
        /// <summary>
        /// Starts idle with no timeout countdown running. No socket is created until Open is
        /// called.
        /// </summary>
        public IxvaBexTcpIpClient()
        {
            _requestBusy = false;
            _responseTout = 0;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Stores server and port for later Open() or trace use before connecting. An IP literal is
        /// connected to directly, and any exception from Connect reaches the caller.
        /// </summary>
        public bool Open(string server, int port)
        {
            bool retval = false;
            _remoteServerName = server;
            _lastServerPort = port;
            IPAddress ipAddress;
            if (IPAddress.TryParse(server, out ipAddress))
            {
                Socket _socket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp );
                _socket.Connect(_remoteServerName, _lastServerPort);
                if (_socket.Connected)
                {
                    retval = true;
                    if (_isTraceEnabled)
                    {
                        LogHelper.Message.AddInfo(string.Format("socket to {0}:{1} connected", _remoteServerName, _lastServerPort),false);
                    }
                    _clientSocket = _socket;
                }
            }
            else
            {
                SocketException lastError = null;
                // For host names, each resolved address is tried in order. A failed socket is
                // closed and its error kept, and the first successful connection becomes the
                // client socket.
                foreach (IPAddress ipa in Dns.GetHostEntry(server).AddressList)
                {
                    IPEndPoint ipe = new IPEndPoint(ipa , port);
                    Socket _socket = new Socket(ipe.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    try
                    {
                        _socket.Connect(ipe);
                    }
                    catch (SocketException se)
                    {
                        _socket.Close();
                        lastError = se;
                        continue;
                    }
                    if (_socket.Connected)
                    {
                        retval = true;
                        if (_isTraceEnabled)
                        {
                            LogHelper.Message.AddInfo(string.Format("socket to {0}:{1} connected", ipe.Address, ipe.Port),false);
                        }
                        _clientSocket = _socket;
                        break;
                    }
                }
                // When no address connected, the last SocketException is rethrown. A name with no
                // resolved addresses returns false instead.
                if (!retval && lastError != null)
                {
                    throw lastError;
                }
            }
            return retval;
        }

        /// <summary>
        /// Reconnects with the stored ServerName and ServerPort. In the name branch, a Connect
        /// exception is not caught, so it ends the loop and reaches the caller without trying
        /// further addresses.
        /// </summary>
        public bool Open()
        {
            bool retval = false;
            IPAddress ipAddress;
            if (IPAddress.TryParse(_remoteServerName, out ipAddress))
            {
                Socket _socket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                _socket.Connect(_remoteServerName, _lastServerPort);
                if (_socket.Connected)
                {
                    retval = true;
                    if (_isTraceEnabled)
                    {
                        LogHelper.Message.AddInfo(string.Format("socket to {0}:{1} connected", _remoteServerName, _lastServerPort),false);
                    }
                    _clientSocket = _socket;
                }
            }
            else
            {
                foreach (IPAddress ipa in Dns.GetHostEntry(_remoteServerName).AddressList)
                {
                    IPEndPoint ipe = new IPEndPoint(ipa, _lastServerPort);
                    Socket _socket = new Socket(ipe.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    _socket.Connect(ipe);
                    if (_socket.Connected)
                    {
                        retval = true;
                        if (_isTraceEnabled)
                        {
                            LogHelper.Message.AddInfo(string.Format("socket to {0}:{1} connected", ipe.Address, ipe.Port),false);
                        }
                        _clientSocket = _socket;
                        break;
                    }
                }
            }
            return retval;
        }
        
        /// <summary>
        /// Errors from Shutdown or Close are logged as alerts. The socket reference is cleared in
        /// every case and the method always returns true, so a later Open starts fresh.
        /// </summary>
        public bool Close()
        {
            if (_clientSocket != null)
            {
                try
                {
                    _clientSocket.Shutdown(SocketShutdown.Both);
                    _clientSocket.Close();
                }
                catch (Exception ee)
                {
                    LogHelper.Message.AddItem(LogLevel.Alert, LogFacility.ModbusProtocol, ee.Message);
                }
                _clientSocket = null;
                if (_isTraceEnabled)
                {
                    LogHelper.Message.AddInfo(string.Format("socket to {0}:{1} closed", _remoteServerName, _lastServerPort),false);
                }
            }
            return true;
        }

        public void SetTrace(bool enable)
        {
            _isTraceEnabled = enable;
        }

        /// <summary>
        /// Unlike Close, this has no try block. If Shutdown throws, the exception reaches the
        /// caller and _clientSocket keeps its value.
        /// </summary>
        public void Remove()
        {
            if (_clientSocket != null)
            {
                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Close();
                _clientSocket = null;
            }
        }

        #endregion

        #region Request APIs
        /// <summary>
        /// Clears the pending state without touching the socket. Quantity 0 makes ResponseGetData
        /// and ResponseGetBytes return null, and with busy cleared a running countdown can no
        /// longer report a timeout.
        /// </summary>
        public void Abort()
        {
            _requestBusy = false;
            _requestAddr = 0;
            _requestQuantity = 0;
        }

        /// <summary>
        /// Meant to be called once per tick. It returns true only on the call where the countdown
        /// reaches 0 while the request is still busy. After a request, the 30th call reports the
        /// timeout unless a matched reply cleared busy first.
        /// </summary>
        public bool ResponseTimeoutCheck()
        {
            if (_responseTout != 0)
            {
                if (--_responseTout == 0 && _requestBusy)
                {
                    if (_isTraceEnabled)
                    {
                        LogHelper.Message.AddError("[TimeOut]",false);
                    }
                    _requestBusy = false;
                    _requestAddr = 0;
                    _requestQuantity = 0;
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
        /// Read Holding Registers Request
        /// </summary>
        /// <param name="adu">Slave Address</param>
        /// <param name="addr">Initial Address</param>
        /// <param name="qty">Quantity of registers</param>
        /// <returns>true or false</returns>
        public bool RequestReadHoldingRegisters( byte adu, int addr, int qty)
        {
            // Only the address range is validated. The quantity is taken as given.
            if (addr < 0 || addr > 65535 )
            {
                return false;
            }

            _requestAdu = adu;
            _requestAddr = addr;
            _requestQuantity = qty;
            // Busy is set before sending, and only a matched reply in doTransaction, Abort or a
            // timeout clears it.
            _requestBusy = true;
            _responseTout = _RESPONSE_TOUT;
            
            //SendBuffer
            clearTxBuffer();
            _requestTid++;
            txBufferAdd((byte)((_requestTid>>8)&0xff));
            txBufferAdd((byte)(_requestTid&0xff));			//Transaction Number 
            // Protocol id 0, then a length of 6 for the bytes that follow: unit, function, two
            // address bytes and two quantity bytes.
            txBufferAdd(0);
            txBufferAdd(0);						//Protocol Id
            txBufferAdd(0);
            txBufferAdd(6);						//Lenght of Bytes following
            _requestFun = IxvaBexMsgFrm.READ_HOLDING_REGS;
            txBufferAdd(_requestAdu);						//Unit Id
            txBufferAdd(_requestFun);								//Read Holding Registers
            txBufferAdd((byte)((_requestAddr >> 8) & 0xff));		//Address Hi
            txBufferAdd((byte)(_requestAddr & 0xff));			    //Address Lo
            // The quantity is written with a high byte of 0 and only its low byte as the count.
            txBufferAdd(0);										    //Register N Hi
            txBufferAdd((byte)_requestQuantity);			        //Register N Lo
			
			if (_isTraceEnabled)
			{
                txBufferTrace(string.Format("Read Holding Registers: ADDR {0} QTY {1}",addr,qty),12);
			}
			
			// The 12-byte frame is sent. The expected reply is 7 header bytes, function, byte
			// count and 2 bytes per register, so a quantity of 10 expects 29 bytes.
			return doTransaction(_txBuffer, 12, _rxBuffer, 9 + (_requestQuantity * 2));
        }

        /// <summary>
        /// Read Input Registers Request
        /// </summary>
        /// <param name="slaveAdu">Slave Address</param>
        /// <param name="addr">Initial Address</param>
        /// <param name="qty">Quantity of registers</param>
        /// <returns>true or false</returns>
        public bool RequestReadInputRegisters(byte slaveAdu, int addr, int qty)
        {
            // Same frame layout and reply size as the holding register read. Only the function
            // code differs.
            if (addr < 0 || addr > 65535)
            {
                return false;
            }

            _requestAdu = slaveAdu;
            _requestAddr = addr;
            _requestQuantity = qty;
            _requestBusy = true;
            _responseTout = _RESPONSE_TOUT;

            //SendBuffer
            clearTxBuffer();
            _requestTid++;
            txBufferAdd((byte)((_requestTid>>8)&0xff));
            txBufferAdd((byte)(_requestTid&0xff));			//Transaction Number 
            txBufferAdd(0);
            txBufferAdd(0);						//Protocol Id
            txBufferAdd(0);
            txBufferAdd(6);						//Lenght of Bytes following
            _requestFun = IxvaBexMsgFrm.READ_INPUT_REGS;
            txBufferAdd(_requestAdu);						//Slave Adu
            txBufferAdd(_requestFun);
            txBufferAdd((byte)((_requestAddr >> 8) & 0xff));		//Address Hi
            txBufferAdd((byte)(_requestAddr & 0xff));			    //Address Lo
            txBufferAdd(0);										    //Register N Hi
            txBufferAdd((byte)_requestQuantity);			        //Register N Lo

            if (_isTraceEnabled)
            {
                txBufferTrace(string.Format("Read Input Registers: ADDR {0} QTY {1}", addr, qty), 12);
            }

            // A quantity of 4 expects 9 + 8 = 17 reply bytes, and doTransaction rejects any other
            // length.
            return doTransaction(_txBuffer, 12, _rxBuffer, 9 + (_requestQuantity * 2));
        }

        /// <summary>
        /// Write Holding Register Request
        /// </summary>
        /// <param name="slaveAdu">Slave Address</param>
        /// <param name="addr">Initial Address</param>
        /// <param name="val">Int16 Value to Write</param>
        /// <returns>true or false</returns>
        public bool RequestWriteSingleRegister(byte slaveAdu, int addr, int val)
        {
            if (addr < 0 || addr > 65535)
            {
                return false;
            }

            _requestAdu = slaveAdu;
            _requestAddr = addr;
            // Quantity 0 makes ResponseGetData return null after this write, since a write returns
            // no register data.
            _requestQuantity = 0;
            _requestBusy = true;
            _responseTout = _RESPONSE_TOUT;

            //SendBuffer
            clearTxBuffer();
            _requestTid++;
            txBufferAdd((byte)((_requestTid >> 8) & 0xff));
            txBufferAdd((byte)(_requestTid & 0xff));			//Transaction Number 
            txBufferAdd(0);
            txBufferAdd(0);						//Protocol Id
            txBufferAdd(0);
            txBufferAdd(6);						//Lenght of Bytes following
            _requestFun = IxvaBexMsgFrm.WRITE_SINGLE_REG;
            txBufferAdd(_requestAdu);						//Slave Adu
            txBufferAdd(_requestFun);
            txBufferAdd((byte)((_requestAddr >> 8) & 0xff));		//Address Hi
            txBufferAdd((byte)(_requestAddr & 0xff));			    //Address Lo
            // Only the low 16 bits of val are sent, high byte first. A val of 0x1234 sends 0x12
            // then 0x34.
            txBufferAdd((byte)((val >> 8) & 0xff));					//Value Hi
            txBufferAdd((byte)(val & 0xff));							//Value Lo

            if (_isTraceEnabled)
            {
                txBufferTrace(string.Format("Write Single Register: ADDR {0} VAL {1}", addr, val), 12);
            }

            // The normal reply echoes address and value, so it has the same 12-byte size as the
            // request.
            return doTransaction(_txBuffer, 12, _rxBuffer, 12);
        }

        /// <summary>
        /// Write Holding Register Request
        /// </summary>
        /// <param name="slaveAdu">Slave Address</param>
        /// <param name="addr">Initial Address</param>
        /// <param name="qty">Quantity of words to write</param>
        /// <param name="val">Value to write</param>
        /// <returns>true or false</returns>
        public bool RequestWriteMultipleRegisters(byte slaveAdu, int addr, int qty, ref int[] val)
        {
            if (addr < 0 || addr > 65535)
            {
                return false;
            }

            _requestAdu = slaveAdu;
            _requestAddr = addr;
            _requestQuantity = qty;
            _requestBusy = true;
            _responseTout = _RESPONSE_TOUT;

            //SendBuffer
            clearTxBuffer();
            _requestTid++;
            txBufferAdd((byte)((_requestTid >> 8) & 0xff));
            txBufferAdd((byte)(_requestTid & 0xff));			//Transaction Number 
            txBufferAdd(0);
            txBufferAdd(0);						//Protocol Id
            txBufferAdd(0);
            // The following-byte count is unit, function, two address bytes, two count bytes and
            // one byte-count byte, which makes 7, plus 2 per register. A quantity of 3 gives 13.
            txBufferAdd((byte)(7 + (_requestQuantity * 2)));	//Lenght of Bytes following
            _requestFun = IxvaBexMsgFrm.WRITE_MULTIPLE_REGS;
            txBufferAdd(_requestAdu);						//Slave Adu
            txBufferAdd(_requestFun);								
            txBufferAdd((byte)((_requestAddr >> 8) & 0xff));		//Address Hi
            txBufferAdd((byte)(_requestAddr & 0xff));			    //Address Lo
            txBufferAdd(0);										    //Register N Hi
            txBufferAdd((byte)_requestQuantity);			        //Register N Lo
            txBufferAdd((byte)(_requestQuantity * 2));               //Byte N
            // val must hold at least qty elements, each sent big-endian.
            for (int i = 0; i < _requestQuantity; i++)
            {
                txBufferAdd((byte)((val[i] >> 8) & 0xff));              //Value Hi
                txBufferAdd((byte)(val[i] & 0xff));                     //Value Lo
            }

            if (_isTraceEnabled)
            {
                txBufferTrace(string.Format("Read Write Registers: ADDR {0} QTY {1}", addr, qty), 13+(_requestQuantity*2));
            }

            // The frame is 13 + 2×qty bytes, so 3 registers send 19. The reply is always 12 bytes:
            // header, function, address and quantity.
            return doTransaction(_txBuffer, 13+(_requestQuantity*2),_rxBuffer, 12);
        }

        /// <summary>
        /// No range check here. The file and record numbers are masked into the frame as written
        /// below.
        /// </summary>
        public bool RequestReadFileRecord(byte adu, int fln, int rec, int qty)
        {
            _requestAdu = adu;
            _requestFile = fln;
            _requestRecord = rec;
            _requestQuantity = qty;
            _requestBusy = true;
            _responseTout = _RESPONSE_TOUT;
            //SendBuffer
            clearTxBuffer();
            _requestTid++;
            txBufferAdd((byte)((_requestTid >> 8) & 0xff));
            txBufferAdd((byte)(_requestTid & 0xff));			    //Transaction Number 
            txBufferAdd(0);
            txBufferAdd(0);						                    //Protocol Id
            txBufferAdd(0);
            // Length 10 covers unit, function, byte count, reference type, two file bytes, two
            // record bytes and two length bytes.
            txBufferAdd(10);					                    //Length
            _requestFun = IxvaBexMsgFrm.READ_FILE_RECORDS;
            txBufferAdd(_requestAdu);						                    //Unit Id(Slave Id)
            txBufferAdd(_requestFun);										
            // The byte count covers the one sub-request of 7 bytes that follows.
            txBufferAdd(7);						                    //Next Bytes Length
            txBufferAdd(6);						                    //Ref Type must be 06h

            // The file number takes only its low byte, with a high byte of 0.
            txBufferAdd(0);						                    //Addr1
            txBufferAdd((byte)_requestFile);						//Addr2
            txBufferAdd((byte)((_requestRecord>>8)&0xff));		    //Addr3
            txBufferAdd((byte)(_requestRecord&0xff));			    //Addr4
            txBufferAdd(0);										    //Length Hi
            txBufferAdd((byte)_requestQuantity);			        //Length Lo
            
            if (_isTraceEnabled)
            {
                txBufferTrace(string.Format("Read File: FILE {0} REC {1} QTY {2} <", fln, rec, qty), 16);
            }

            // The frame is 16 bytes. The reply is 11 + 2×qty bytes, and its record data starts at
            // offset 11, where doTransaction places the data cursor.
            return doTransaction(_txBuffer, 16, _rxBuffer, 11 + (_requestQuantity * 2));
        }
        #endregion

        #region Response APIs
        /// <summary>
        /// Decodes big-endian registers from the data cursor, which a matched read reply leaves at
        /// offset 9. It returns null unless the last request was a register read with quantity
        /// above 0. Each call advances the cursor, so a second call continues from where the first
        /// ended.
        /// </summary>
        public int[] ResponseGetData()
        {
            byte hi;
            byte lo;

            if (_requestQuantity > 0)
            {
                if (_requestFun == IxvaBexMsgFrm.READ_HOLDING_REGS ||
                    _requestFun == IxvaBexMsgFrm.READ_INPUT_REGS )
                {
                    int[] values = new int[_requestQuantity];
                    for (int i = 0; i < _requestQuantity; i++)
                    {
                        hi = rxBufferGetData();
                        lo = rxBufferGetData();
                        values[i] = (hi << 8) + lo;
                    }

                    return values;
                }
            }
            return null;
        }

        /// <summary>
        /// For a file record reply, byte 9 is the sub-response length. That length includes the
        /// reference type byte, hence the minus one. A value of 5 yields 4 data bytes read from
        /// offset 11.
        /// </summary>
        public byte[] ResponseGetBytes()
        {
            if (_requestQuantity > 0)
            {
                if (_requestFun == IxvaBexMsgFrm.READ_FILE_RECORDS)
                {
                    int num = _rxBuffer[9];
                    num--;
                    if (num < 0)
                    {
                        num = 0;
                    }
                    byte[] buffer = new byte[num];
                    for (int i = 0; i < num; i++)
                    {
                        buffer[i] = rxBufferGetData();
                    }
                    return buffer;
                }
            }
            return null;

        }

        /// <summary>
        /// Reads the next two payload bytes big-endian. It returns true even when they lie past the
        /// received data and read as 0.
        /// </summary>
        public bool ResponseGetRegister(ref ushort reg)
        {
            byte hi;
            byte lo;
            hi = rxBufferGetData();
            lo = rxBufferGetData();
            reg = (ushort)((hi << 8) + lo);
            return true;
        }

        /// <summary>
        /// Takes a single payload byte and widens it into reg.
        /// </summary>
        public bool ResponseGetByte(ref ushort reg)
        {
            byte hi = rxBufferGetData();
            reg = (ushort)hi;
            return true;
        }
        #endregion

        #region Transceiver
        /// <summary>
        /// Synchronous send-then-receive. It returns false when there is no socket or nothing to
        /// send, and it makes only one Receive call, so the whole reply must arrive in that read to
        /// pass the length checks.
        /// </summary>
        private bool doTransaction(byte[] txbuf, int txsize, byte[] rxbuf, int rxsize)
        {
            int qty = -1;
            if (_clientSocket != null && txsize > 0)
            {
                clearRxBuffer();
                try
                {
                    _clientSocket.Send(txbuf, txsize, SocketFlags.None);
                }
                catch (Exception c)
                {
                    if (_isTraceEnabled)
                    {
                        LogHelper.Message.AddError(string.Format("Request Transaction Error : {0}",c.Message),false);
                    }
                    // With rxsize at -1 no reply can pass the exact-length match below. A Receive
                    // is still attempted.
                    rxsize = -1;	// Do not wait response, Port Closed
                }
                try
                {
                    // Receive waits up to 1000 ms. A timeout throws and is handled by the catch
                    // below.
                    _clientSocket.ReceiveTimeout = 1000;
                    qty = _clientSocket.Receive(rxbuf);
                }
                catch (Exception c)
                {
                    if (_isTraceEnabled)
                    {
                        LogHelper.Message.AddError(string.Format("Request Transaction Error : {0}", c.Message),false);
                    }
                    qty = -1;
                    rxsize = -1;	// Do not wait response, Port Closed
                }
                if (qty <= 7)
                {
                    return false;
                }
                // Replies of 7 bytes or fewer carry no function code and are rejected above.
                if (qty > 7)
                {
                    // Limits payload reads to the bytes actually received.
                    _rxWriteIdx = qty;

                    // The reply id must equal the low 16 bits of the request counter. A
                    // _requestTid of 65537 expects 1.
                    int recvTid = rxBufferGetReg();
                    if (recvTid != (_requestTid & 0xffff)) return false;
                    int recvPid = rxBufferGetReg();
                    // The header length counts every byte after the first 6, so a 29-byte reply
                    // must carry 23.
                    int recvQty = rxBufferGetReg();
                    if (recvQty != qty - 6) return false;
                    byte recvAdu = rxBufferGet();
                    if (_requestBusy)
                    {
                        //the test is done only when _requestBusy is lifted
                        //otherwise we are behind a proxy ant recvAdu can be changed
                        if (recvAdu != _requestAdu) return false;
                    }
                    
                    if (_isTraceEnabled)
                    {
                        rxBufferTrace(string.Format("TID {0} PID {1} ADU {2}",recvTid,recvPid,recvAdu),qty);
                    }

                    // The function code sits at offset 7, right after the unit id.
                    _responseFunction = rxBufferGet();
                    // Success needs the exact expected length and the same function code. On
                    // success busy is cleared and the data cursor is moved past the fixed fields:
                    // offset 9 for register reads, 12 for write echoes (no data), and 11 for file
                    // records.
                    if (qty == rxsize && _responseFunction == this._requestFun)
                    {
                        //Response OK
                        if (_isTraceEnabled)
                        {
                            LogHelper.Message.AddInfo("Response OK",false);
                        }
                        _requestBusy = false;
                        // Functions not listed leave the data cursor at 0.
                        switch (_responseFunction)
                        {
                            case IxvaBexMsgFrm.WRITE_SINGLE_COIL:
                                break;
                            case IxvaBexMsgFrm.READ_HOLDING_REGS:
                                _rxReadDataIdx = 9;
                                break;
                            case IxvaBexMsgFrm.READ_INPUT_REGS:
                                _rxReadDataIdx = 9;
                                break;
                            case IxvaBexMsgFrm.WRITE_SINGLE_REG:
                                _rxReadDataIdx = 12;
                                break;
                            case IxvaBexMsgFrm.WRITE_MULTIPLE_REGS:
                                _rxReadDataIdx = 12;
                                break;
                            case IxvaBexMsgFrm.READ_FILE_RECORDS:
                                _rxReadDataIdx = 11;
                                break;
                        }
                    }
                    else if (qty == 9 && (_responseFunction > 0x80))
                    {
                        // A 9-byte reply whose function byte is above 0x80 still returns true, but
                        // busy stays set. The cursor at 9 is at the end of the reply, so payload
                        // reads return 0.
                        if (_isTraceEnabled)
                        {
                            LogHelper.Message.AddError(string.Format("Response Exception Error : {0}",_responseFunction.ToString("X2")),false);
                        }
                        _rxReadDataIdx = 9;
                    }
                    else
                    {
                        if (_isTraceEnabled)
                        {
                            LogHelper.Message.AddError("Response Function Error",false);
                        }
                        // Any other length or function is rejected with the data cursor rewound.
                        _rxReadDataIdx = 0;
                        return false;
                    }
                }
            }
            else
            {
                _responseFunction = 0;
                return false;
            }
            return true;
        }
        #endregion
    }
}
