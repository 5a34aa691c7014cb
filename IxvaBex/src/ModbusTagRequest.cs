/*
 * Represents one Modbus tag: a run of RequestQuantity registers starting at RequestAddress in one
 * entity table, with a write buffer and a read buffer of one int per register. Through
 * IModbusQueueItem, a queue can test which tag owns an address, copy outgoing data out with
 * GetWriteBuffer, and feed replies in with SetReadBuffer. SetReadBuffer compares the new values
 * with the old ones to set IsChanged, and NotifyUpdate raises Subscribe. Typed setters pack values
 * into the write buffer and typed getters unpack the read buffer, with the low 16-bit word first
 * for 32- and 64-bit values and the low byte first for strings. IsChanged and IsToUpdate carry
 * state between these calls, and after Remove the setters do nothing and the getters report
 * failure.
 */
using System;
using System.Text;

//------------------------------------------------------------------------------------
//
//	ModbusTagRequest: class to create tags from user inputs
//
//------------------------------------------------------------------------------------
namespace IxvaBex
{
	// Interface to allow request Queuing
	public interface IModbusQueueItem
	{
		/// <summary>
		/// Handlers get the item itself as sender and EventArgs.Empty as arguments, through
		/// NotifyUpdate.
		/// </summary>
		event ModbusRequestEventHandler Subscribe;

		/// <summary>
		/// IsToMonitor, IsReadOnly, IsToUpdate and IsChanged are writable through the interface, so
		/// a queue can reset them after it has handled an item.
		/// </summary>
		bool IsToMonitor{get; set;}
		bool IsReadOnly{get; set;}
		bool IsToUpdate{get; set;}
		bool IsChanged{get; set;}

		/// <summary>
		/// RequestEntity, RequestAddress and RequestQuantity together give the block of registers
		/// that the item covers.
		/// </summary>
		ModbusEntityTable RequestEntity { get;}
		/// <summary>
		/// Derived from RequestEntity and RequestAddress, so it changes whenever either of them
		/// changes.
		/// </summary>
		int ModiconEntityNumber { get;}
		int RequestQuantity { get;}
		int RequestAddress { get;}

		/// <summary>
		/// In the implementation below, this zeroes only the write buffer and marks the item
		/// changed and due for update.
		/// </summary>
		void Clear();

		/// <summary>
		/// Raises Subscribe for all current handlers.
		/// </summary>
		void NotifyUpdate();

		// Check if the item request should be return on the addr in table
		bool OwnAddress(ModbusEntityTable table, int addr);

		// Check if the item request should be return on the addr+qty in table
		bool OwnAddress(ModbusEntityTable table, int addr, int qty);

		// Get the write bufffer
		int[] GetWriteBuffer();
		// Get the write bufffer
		int GetWriteBuffer(ref int[] buffer, int offset);

		// Get the read buffer
		int[] GetReadBuffer();
		// Get the read bufffer
		int GetReadBuffer(ref int[] buffer, int offset);

		// Set the read buffer
		int SetReadBuffer(ref int[] buffer, int offset = 0, bool update = false);

		// Remove the item
		void Remove();
	}

	//Definition Class for Tag
    //Class for Modbus
	public class ModbusTagRequest : IModbusQueueItem
	{
        /// <summary>
        /// A public field rather than a property; Remove sets it to null.
        /// </summary>
        public string Name;
        /// <summary>
        /// The setters are public on the class even though the interface exposes only getters, so
        /// code holding a ModbusTagRequest can move the tag.
        /// </summary>
        public ModbusEntityTable RequestEntity { get; set; } // Modbus entity table where tag is located
        /// <summary>
        /// Zero-based address within the table, compared directly in OwnAddress and
        /// GetOffsetOfAddress.
        /// </summary>
        public int RequestAddress {get; set;}     // Modbus address in entity table
        /// <summary>
        /// Fixed at construction as the length of both buffers; changing this property later does
        /// not resize them.
        /// </summary>
        public int RequestQuantity {get; set;}    // Modbus quantity of registers or bytes in entity table
        public bool IsToMonitor {get; set;}	// Keep the current tag for HMI Monitor
        public bool IsReadOnly {get; set;}	// Read Only
        /// <summary>
        /// When true, the next SetReadBuffer reports IsChanged even if the read values are equal to
        /// the old ones.
        /// </summary>
        public bool IsToUpdate {get; set;}	// Change from previous cycle
        /// <summary>
        /// Set by every successful setter and by SetReadBuffer when a value differs.
        /// </summary>
        public bool IsChanged {get; set;}	// Change value

        /// <summary>
        /// Raised only through OnPublish, which is protected and virtual so a subclass can change
        /// how it is published.
        /// </summary>
        public event ModbusRequestEventHandler Subscribe;     // Event to publish data change of the item to PLC Driver

        //Local variables
        private int _bufferSize;
        /// <summary>
        /// Outgoing register values, one int per 16-bit register; setters mask or cast values so
        /// that each entry stays within 0..0xFFFF.
        /// </summary>
        private int[] _bufferWrite;
        /// <summary>
        /// Last values received for the tag; SetReadBuffer stores each entry as an unsigned 16-bit
        /// value.
        /// </summary>
        private int[] _bufferRead;

        // Accessors to Modbus entity numbers
        public int ModiconEntityNumber
        {
            // ModbusHelper maps the table and address to a Modicon style number, which the
            // ModiconEntityNumber methods below compare against.
            get { return ModbusHelper.GetModiconEntityNumber(RequestEntity, RequestAddress); }
        }
        public int ExtendedEntityNumber
        {
            get { return ModbusHelper.GetExtendedEntityNumber(RequestEntity, RequestAddress); }
        }

        //Constructor
        public ModbusTagRequest(bool rdonly, string name, ModbusEntityTable table, int addr, int qty)
        {
			Name = name;

			IsToMonitor	= false;
			// Discrete inputs and input registers are forced read-only whatever rdonly says, since
			// Modbus cannot write those tables.
			IsReadOnly	= rdonly || table == ModbusEntityTable.DiscreteInput || table == ModbusEntityTable.InputRegister;
			// Starting with IsToUpdate true makes the first SetReadBuffer report a change even
			// when the first read returns all zeros.
			IsToUpdate	= true;
			IsChanged	= false;

			RequestEntity	= table;
			RequestAddress  = addr;
			RequestQuantity = qty;

			// The buffers are sized from qty once here; with qty zero both are empty and every
			// setter that checks its index does nothing.
			_bufferSize	 = qty;
			_bufferWrite = new int[_bufferSize];
			_bufferWrite.Initialize();

			_bufferRead	 = new int[_bufferSize];
			_bufferRead.Initialize();
        }
		//------------------------------------------------------------------------------------
		// Method:  OnPublish
		//
		// Summary: Publish (raise) the event
		//
		//------------------------------------------------------------------------------------
		protected virtual void OnPublish(EventArgs e)
		{
		    // Without this check, raising an event with no handlers would throw a
		    // NullReferenceException.
		    if (Subscribe != null)
			{
				Subscribe(this, e);
			}
		}
		//------------------------------------------------------------------------------------
		// Method:  NotifyUpdate
		//
		// Summary: Raise event when item has been changed and confirmed to the plc
		//
		//------------------------------------------------------------------------------------
		public void NotifyUpdate()
		{
		    OnPublish(EventArgs.Empty);
		}

		//------------------------------------------------------------------------------------
		// Method:  OwnAddress
		//
		// Summary: Check if the tag  request is on the table (EntityTable ::= { 1CLInput, 2CLCoil, 3CLInputRegister, 4CLOutputRegister }
		//
		//------------------------------------------------------------------------------------
		// Check if the item request own the addr in Tablename
		public bool OwnAddress(ModbusEntityTable table, int addr)
		{
			// Owns addresses RequestAddress up to RequestAddress+RequestQuantity-1; with address
			// 10 and quantity 4, addr 13 is owned and addr 14 is not.
			if( table == RequestEntity && addr >= RequestAddress && addr < RequestAddress+RequestQuantity)
               return true;
            else
               return false;
		}
		// Check if the item request own the addr to addr+qty in Tablename
		public bool OwnAddress(ModbusEntityTable table, int addr, int qty)
		{
			// This is an overlap test for the range addr..addr+qty-1. A range ending just before
			// RequestAddress does not overlap: with RequestAddress 10, addr 5 and qty 5 it returns false.
			if( table != RequestEntity || addr >= RequestAddress+RequestQuantity || addr+qty <= RequestAddress)
               return false;
            else
               return true;
		}
		// Get addr - RequestAddress if the item request own the addr in table, -1 otherwise
		public int GetOffsetOfAddress(ModbusEntityTable table, int addr)
		{
			// The result is addr - RequestAddress, which is zero or positive for every owned
			// address. For example, a tag at 10 asked for addr 12 returns 2.
			if( table == RequestEntity && addr >=RequestAddress && addr < RequestAddress+RequestQuantity)
               return addr - RequestAddress;
            else
               return -1;
		}


		//------------------------------------------------------------------------------------
		// Method:  OwnModiconEntityNumber
		//
		//	Description: Is the number owned by this tag
		//
		//------------------------------------------------------------------------------------
		public bool OwnModiconEntityNumber(int modiconnum)
		{
			// The same half-open range test as OwnAddress, but on the Modicon number and without a
			// table check, since the number already encodes the table.
			if( modiconnum >= ModiconEntityNumber && modiconnum < ModiconEntityNumber+RequestQuantity)
				return true;
			else
				return false;
		}
		/// <summary>
		/// Returns true when modiconnum..modiconnum+qty-1 shares at least one number with the tag.
		/// </summary>
		public bool OwnModiconEntityNumber(int modiconnum, int qty)
		{
			// This overlap test works in the same way as OwnAddress(table, addr, qty).
			if( modiconnum >= ModiconEntityNumber+RequestQuantity || modiconnum+qty <= ModiconEntityNumber)
				return false;
			else
				return true;
		}
		/// <summary>
		/// Returns the index into the buffers for the given Modicon number, or -1.
		/// </summary>
		public int GetOffsetOfModiconEntityNumber(int modiconnum)
		{
			// As in GetOffsetOfAddress, an owned number gives zero or a positive value, so -1
			// means not owned.
			if( modiconnum >= ModiconEntityNumber && modiconnum < ModiconEntityNumber+RequestQuantity)
				return modiconnum - ModiconEntityNumber;
			else
				return -1;
		}


		//------------------------------------------------------------------------------------
		// Method:  Clear
		//
		//	Description: Clear buffer and set updated to true
		//
		//------------------------------------------------------------------------------------
		public void Clear()
		{
			// After Remove the buffer is null, and Clear then leaves the flags as they were.
			if(_bufferWrite != null)
			{
				// Only the write buffer is zeroed; the read buffer keeps the last received values.
				for(int c = 0; c < _bufferWrite.Length; c++)
				{
					_bufferWrite[c] = 0;
				}
				IsToUpdate = true;
				IsChanged = true;
			}
		}

		//------------------------------------------------------------------------------------
		// Method:  SetReadBuffer
		//
		//	Description: Update the reading buffer
		//
		//------------------------------------------------------------------------------------
		public int SetReadBuffer(ref int[] buffer, int offset = 0, bool update = false)
		{
			// Needs _bufferSize entries from offset on; if fewer remain, nothing is read and the
			// flags stay unchanged.
			if (offset+_bufferSize > buffer.Length)
				return 0;

			// Starting from IsToUpdate means a pending update forces IsChanged to true even when
			// no value differs.
			bool isChanged = IsToUpdate;
			for(int i=0; i <_bufferSize; i++)
			{
				// The cast keeps only the low 16 bits, so an incoming -1 is stored as 0xFFFF and
				// compared in that form.
				ushort val = (ushort)(buffer[offset++]);
				if(_bufferRead[i] != val)
				{
					_bufferRead[i] = val;
					isChanged = true;
				}
			}
			IsChanged = isChanged;
			// The caller chooses whether the item stays marked for update after this read.
			IsToUpdate = update;

			// Returns the number of registers consumed, so a caller can advance its offset through
			// a shared reply buffer.
			return _bufferSize;

		}
		//------------------------------------------------------------------------------------
		// Method:  GetReadBuffer
		//
		//	Description: Get a pointer to reading buffer
		//
		//------------------------------------------------------------------------------------
		public int[] GetReadBuffer()
		{
			// Returns the tag's own array, not a copy, so writes through it change the read state
			// without setting IsChanged.
			return _bufferRead;
		}
		//------------------------------------------------------------------------------------
		// Method:  GetReadBuffer
		//
		//	Description: Get a reading buffer
		//
		//------------------------------------------------------------------------------------
		public int GetReadBuffer(ref int[] buffer, int offset)
		{
			// Copies the read values into the caller's array at offset and returns the count, or
			// returns 0 without copying if they would not fit.
			if (offset+_bufferSize > buffer.Length)
				return 0;

			for(int i=0; i <_bufferSize; i++)
			{
				buffer[offset++] = _bufferRead[i];
			}

			return _bufferSize;
		}
		//------------------------------------------------------------------------------------
		// Method:  GetWriteBuffer
		//
		//	Description: Get a pointer to writing buffer
		//
		//------------------------------------------------------------------------------------
		public int[] GetWriteBuffer()
		{
			// Returns the live write array, not a copy.
			return _bufferWrite;
		}
		//------------------------------------------------------------------------------------
		// Method:  GetWriteBuffer
		//
		//	Description: Get a writing buffer
		//
		//------------------------------------------------------------------------------------
		public int GetWriteBuffer(ref int[] buffer, int offset)
		{
			// Same contract as GetReadBuffer(ref buffer, offset), applied to the write buffer.
			if (offset+_bufferSize > buffer.Length)
				return 0;

			for(int i=0; i <_bufferSize; i++)
			{
				buffer[offset++] = _bufferWrite[i];
			}
			return _bufferSize;
		}

		//------------------------------------------------------------------------------------
		// Method:  SetRegAtModiconEntityNumber
		//
		//	Description: Set register value at index for writing
		//
		//------------------------------------------------------------------------------------
		public void SetRegAtModiconEntityNumber(int modiconnumber, int val, bool update = false)
        {
			if(_bufferWrite == null)
				return;

			// Turns an absolute Modicon number into a buffer index; with a base of 40011, number
			// 40013 gives index 2.
			int idx = modiconnumber - ModiconEntityNumber;
			if (idx >= 0 && idx < _bufferSize)
			{
				_bufferWrite[idx] = val;
			}
			// The flags are set even when idx falls outside the buffer and nothing was written.
			IsChanged = true;
			IsToUpdate = update;
        }

		//------------------------------------------------------------------------------------
		// Method:  SetRegByte
		//
		//	Description: Set register LSB or MSB value at index
		//
		//------------------------------------------------------------------------------------
		public void SetRegByte(int num, int val, bool update = false)
        {

			if(_bufferWrite == null)
				return;

			// num counts bytes, so two bytes map to one register; num 5 means register 2, high
			// byte.
			int idx = num / 2;
			if(idx >= 0 && idx < _bufferSize)
			{
				// An even num replaces the low byte and keeps the high byte; for example, 0x1234
				// with val 0xAB becomes 0x12AB.
				if(num % 2 == 0)
				{
					_bufferWrite[idx] = (_bufferWrite[idx] &(0xFF00)) + (val & 0xFF);
				}
				else
				{
					// An odd num replaces the high byte and keeps the low byte; for example,
					// 0x1234 with val 0xAB becomes 0xAB34.
					_bufferWrite[idx] = ((val & 0xFF) << 8) + (_bufferWrite[idx] & 0xFF);
				}
				IsChanged = true;
				IsToUpdate = update;
			}
        }
		//------------------------------------------------------------------------------------
		public void SetRegBytes(int idx, int msbval, int lsbval, bool update = false)
        {

			if(_bufferWrite == null)
				return;

			if(idx >= 0 && idx < _bufferSize)
			{
				// Sets the whole register at idx from two bytes; msbval 0x12 and lsbval 0x34 give
				// 0x1234, and only the low 8 bits of each are used.
				_bufferWrite[idx] = ((msbval & 0xFF) << 8) + (lsbval & 0xFF);
				IsChanged = true;
				IsToUpdate = update;
			}
        }
		//------------------------------------------------------------------------------------
		// Method:  SetReg
		//
		//	Description: Set register value for writing
		//
		//------------------------------------------------------------------------------------
		public void SetReg(int val, bool update = false)
        {

            if(_bufferWrite == null)
				return;

            // This overload always targets the first register of the tag.
            int idx = 0;
            // Truncation to 16 bits: 0x12345 is stored as 0x2345, and -1 as 0xFFFF.
            ushort value = (ushort)val;
            if(idx >= 0 && idx < _bufferSize)
            {
				_bufferWrite[idx] = value;
				IsChanged = true;
				IsToUpdate = update;
            }
        }
		//------------------------------------------------------------------------------------
		public void SetReg(int idx, int val, bool update = false)
        {
            if(_bufferWrite == null)
				return;

            // Values outside 0..0xFFFF are truncated the same way as in SetReg(val).
            ushort value = (ushort)val;
            if(idx >= 0 && idx < _bufferSize)
            {
				_bufferWrite[idx] = value;
				IsChanged = true;
				IsToUpdate = update;
            }
        }
		//------------------------------------------------------------------------------------
		// Method:  SetRegU32
		//
		//	Description: Set Unsigned 32-bit Int value for writing
		//
		//------------------------------------------------------------------------------------
		public void SetRegU32(Int64 val, bool update = false)
        {

            if(_bufferWrite == null)
				return;

            int idx = 0;
            // Only the low 32 bits of val are kept; a negative val wraps, so -1 gives 0xFFFFFFFF.
            UInt32 value = (UInt32)val;
            // Needs at least two registers; with a tag of one register nothing is written.
            if(idx >= 0 && idx < _bufferSize -1)
            {
				// Low word first: 0x12345678 puts 0x5678 in register 0 and 0x1234 in register 1.
				_bufferWrite[idx++] = (int)(value & 0xFFFF);
				_bufferWrite[idx] = (int)((value >> 16) & 0xFFFF);
				IsChanged = true;
				IsToUpdate = update;
            }
        }
		//------------------------------------------------------------------------------------
		public void SetRegU32(int idx, Int64 val, bool update = false)
        {
            if(_bufferWrite == null)
				return;
            // idx counts 32-bit values, so idx 1 writes registers 2 and 3.
            idx *= 2;
            UInt32 value = (UInt32)val;
            if(idx >= 0 && idx < _bufferSize -1)
            {
				_bufferWrite[idx++] = (int)(value & 0xFFFF);
				_bufferWrite[idx] = (int)((value >> 16) & 0xFFFF);
				IsChanged = true;
				IsToUpdate = update;
            }
        }
		//------------------------------------------------------------------------------------
		// Method:  SetRegF32
		//
		//	Description: Set 32-bit float value for writing
		//
		//------------------------------------------------------------------------------------
		public void SetRegF32(float val, bool update = false)
        {

            if(_bufferWrite == null)
				return;

            int idx = 0;
            // GetBytes returns the float's four bytes in host order, so the two branches below
            // read them in opposite orders to reach the same register layout.
            byte[] b = BitConverter.GetBytes(val);
            if(BitConverter.IsLittleEndian)
            {
				if(idx >= 0 && idx < _bufferSize -1)
				{
					// Low 16 bits of the IEEE bit pattern go to register 0 and the high bits to
					// register 1; 1.0f (0x3F800000) gives 0x0000 then 0x3F80.
					_bufferWrite[idx++] = b[0] + (b[1]<<8);
					_bufferWrite[idx] = b[2] + (b[3]<<8);
					IsChanged = true;
					IsToUpdate = update;
				}
            }
            else
            {
				if(idx >= 0 && idx < _bufferSize -1)
				{
					// On a big-endian host b[3] is the lowest byte, so this gives the same
					// register values as the little-endian branch.
					_bufferWrite[idx++] = b[3] + (b[2]<<8);
					_bufferWrite[idx] = b[1] + (b[0]<<8);
					IsChanged = true;
					IsToUpdate = update;
				}
            }
        }
		//------------------------------------------------------------------------------------
		public void SetRegF32(int idx, float val, bool update = false)
        {
            if(_bufferWrite == null)
				return;

            // idx counts floats, so each step moves two registers; idx 2 writes registers 4 and 5.
            idx *= 2;

            byte[] b = BitConverter.GetBytes(val);
            if(BitConverter.IsLittleEndian)
            {
				if(idx >= 0 && idx < _bufferSize -1)
				{
					_bufferWrite[idx++] = b[0] + (b[1]<<8);
					_bufferWrite[idx] = b[2] + (b[3]<<8);
					IsChanged = true;
					IsToUpdate = update;
				}
            }
            else
            {
				if(idx >= 0 && idx < _bufferSize -1)
				{
					_bufferWrite[idx++] = b[3] + (b[2]<<8);
					_bufferWrite[idx] = b[1] + (b[0]<<8);
					IsChanged = true;
					IsToUpdate = update;
				}
            }
        }
		//------------------------------------------------------------------------------------
		// Method:  SetRegF64
		//
		//	Description: Set 64-bit double value for writing
		//
		//------------------------------------------------------------------------------------
		public void SetRegF64(double val, bool update = false)
        {

            if(_bufferWrite == null)
				return;

            int idx = 0;
            // A double needs four registers, which the size check below requires.
            byte[] b = BitConverter.GetBytes(val);
            if(BitConverter.IsLittleEndian)
            {
				if(idx >= 0 && idx < _bufferSize -3)
				{
					// Words are written from lowest to highest, so register 0 holds bits 0 to 15
					// of the double and register 3 holds bits 48 to 63.
					_bufferWrite[idx++] = b[0] + (b[1]<<8);
					_bufferWrite[idx++] = b[2] + (b[3]<<8);
					_bufferWrite[idx++] = b[4] + (b[5]<<8);
					_bufferWrite[idx] = b[6] + (b[7]<<8);
					IsChanged = true;
					IsToUpdate = update;
				}
            }
            else
            {
				if(idx >= 0 && idx < _bufferSize -3)
				{
					_bufferWrite[idx++] = b[7] + (b[6]<<8);
					_bufferWrite[idx++] = b[5] + (b[4]<<8);
					_bufferWrite[idx++] = b[3] + (b[2]<<8);
					_bufferWrite[idx] = b[1] + (b[0]<<8);
					IsChanged = true;
					IsToUpdate = update;
				}
            }
        }
		//------------------------------------------------------------------------------------
		public void SetRegF64(int idx, double val, bool update = false)
        {
            if(_bufferWrite == null)
				return;

            // idx counts doubles, so idx 1 writes registers 4 to 7.
            idx *= 4;

            byte[] b = BitConverter.GetBytes(val);
            if(BitConverter.IsLittleEndian)
            {
				if(idx >= 0 && idx < _bufferSize -3)
				{
					_bufferWrite[idx++] = b[0] + (b[1]<<8);
					_bufferWrite[idx++] = b[2] + (b[3]<<8);
					_bufferWrite[idx++] = b[4] + (b[5]<<8);
					_bufferWrite[idx] = b[6] + (b[7]<<8);
					IsChanged = true;
					IsToUpdate = update;
				}
            }
            else
            {
				if(idx >= 0 && idx < _bufferSize -3)
				{
					_bufferWrite[idx++] = b[7] + (b[6]<<8);
					_bufferWrite[idx++] = b[5] + (b[4]<<8);
					_bufferWrite[idx++] = b[3] + (b[2]<<8);
					_bufferWrite[idx] = b[1] + (b[0]<<8);
					IsChanged = true;
					IsToUpdate = update;
				}
            }
        }

        /// <summary>
        /// set a long (typically > 120 characters) ASCII string value for writing, prefixed with its length. 
        /// </summary>
        /// <param name="val">string to write</param>
        /// <param name="update"></param>
        public void SetRegLStringASCII(string val, bool update = false)
        {
            // Layout: register 0 holds the byte count in its low byte and the first character in
            // its high byte, and the remaining bytes follow two per register, low byte first.
            int idx;
            if (_bufferWrite == null)
                return;

            // A null or empty string zeroes every register, which GetRegLStringASCII then reads
            // back as null because the length is 0.
            if (string.IsNullOrEmpty(val))
            {
                for (idx = 0; idx < _bufferSize; idx++)
                {
                    _bufferWrite[idx] = 0;
                }
                IsChanged = true;
                IsToUpdate = update;
                return;
            }
            // Characters outside ASCII become '?' bytes under Encoding.ASCII.
            byte[] b = Encoding.ASCII.GetBytes(val);
            int sIdx = 1; // set index to start after ctrl word
            // Accepts at most 2*size-1 bytes, one slot being taken by the length byte; a longer
            // string leaves the buffer and the flags untouched.
            if (b.Length > 0 && b.Length < (_bufferSize * 2))
            {
                // For "ABC" this gives 0x4103: length 3 in the low byte and 'A' (0x41) in the high
                // byte.
                _bufferWrite[0] = b.Length + (b[0] << 8);
                for (idx = 1; idx < _bufferSize; idx++)
                {
                    if (sIdx < b.Length)
                    {
                        // Continuing "ABC", register 1 becomes 'B' + ('C' << 8) = 0x4342, and any
                        // later registers are zeroed by the else branch.
                        _bufferWrite[idx] = b[sIdx++];
                        if (sIdx < b.Length)
                        {
                            _bufferWrite[idx] += (b[sIdx++] << 8);
                        }
                    }
                    else
                    {
                        _bufferWrite[idx] = 0;
                    }
                }
                IsChanged = true;
                IsToUpdate = update;
            }
        }
        /// <summary>
        /// Same layout as SetRegLStringASCII, but the length is the UTF-8 byte count, so a
        /// character outside ASCII uses two or more of the allowed bytes.
        /// </summary>
        public void SetRegLStringUTF8(string val, bool update = false)
        {
            int idx;
            if (_bufferWrite == null)
                return;

            if (String.IsNullOrEmpty(val))
            {
                for (idx = 0; idx < _bufferSize; idx++)
                {
                    _bufferWrite[idx] = 0;
                }
                IsChanged = true;
                IsToUpdate = update;
                return;
            }
            byte[] b = System.Text.Encoding.UTF8.GetBytes(val);
            int sIdx = 1; // set index to start after ctrl word
            // The length check also counts bytes, so fewer characters fit when the string contains
            // multibyte characters.
            if (b.Length > 0 && b.Length < (_bufferSize * 2))
            {
                _bufferWrite[0] = b.Length + (b[0] << 8);
                for (idx = 1; idx < _bufferSize; idx++)
                {
                    if (sIdx < b.Length)
                    {
                        _bufferWrite[idx] = b[sIdx++];
                        if (sIdx < b.Length)
                        {
                            _bufferWrite[idx] += (b[sIdx++] << 8);
                        }
                    }
                    else
                    {
                        _bufferWrite[idx] = 0;
                    }
                }
                IsChanged = true;
                IsToUpdate = update;
            }
        }
		//------------------------------------------------------------------------------------
		// Method:  SetRegStringASCII
		//
		//	Description: Set string value for writing
		//
		//------------------------------------------------------------------------------------
        public void SetRegStringASCII(string val, bool update = false)
        {
            // Plain string layout without a length prefix: two bytes per register, the first byte
            // in the low half; "AB" gives 0x4241.
            int idx;
            if (_bufferWrite == null)
                return;

            if (String.IsNullOrEmpty(val))
            {
                for (idx = 0; idx < _bufferSize; idx++)
                {
                    _bufferWrite[idx] = 0;
                }
                IsChanged = true;
                IsToUpdate = update;
                return;
            }
            byte[] b = Encoding.ASCII.GetBytes(val);
            int sIdx = 0;
            // Since at most 2*size-1 bytes are accepted, at least one zero byte always follows the
            // text, which a reader can use as a terminator.
            if (b.Length > 0 && b.Length < (_bufferSize * 2))
            {
                for (idx = 0; idx < _bufferSize; idx++)
                {
                    if (sIdx < b.Length)
                    {
                        _bufferWrite[idx] = b[sIdx++];
                        if (sIdx < b.Length)
                        {
                            _bufferWrite[idx] += (b[sIdx++] << 8);
                        }
                    }
                    else
                    {
                        // Registers past the end of the text are zeroed, so a shorter string fully
                        // replaces a longer one.
                        _bufferWrite[idx] = 0;
                    }
                }
                IsChanged = true;
                IsToUpdate = update;
            }
        }
		/// <summary>
		/// Same as SetRegStringASCII but encodes in UTF-8, so the limit counts bytes and not
		/// characters.
		/// </summary>
		public void SetRegStringUTF8(string val, bool update = false)
        {
            int idx;
            if (_bufferWrite == null)
                return;

            if (String.IsNullOrEmpty(val))
            {
                for (idx = 0; idx < _bufferSize; idx++)
                {
                    _bufferWrite[idx] = 0;
                }
                IsChanged = true;
                IsToUpdate = update;
                return;
            }
            // The multibyte sequence for a character may be split across two registers.
            byte[] b = System.Text.Encoding.UTF8.GetBytes(val);
            int sIdx = 0;
            if (b.Length > 0 && b.Length < (_bufferSize * 2))
            {
                for (idx = 0; idx < _bufferSize; idx++)
                {
                    if (sIdx < b.Length)
                    {
                        _bufferWrite[idx] = b[sIdx++];
                        if (sIdx < b.Length)
                        {
                            _bufferWrite[idx] += (b[sIdx++] << 8);
                        }
                    }
                    else
                    {
                        _bufferWrite[idx] = 0;
                    }
                }
                IsChanged = true;
                IsToUpdate = update;
            }
        }
		//------------------------------------------------------------------------------------
		// Method:  GetRegs
		//
		//	Description: Get the reading buffer
		//
		//------------------------------------------------------------------------------------
        public int[] GetRegs()
        {
            // Same live array as GetReadBuffer().
            return _bufferRead;
        }

		//------------------------------------------------------------------------------------
		// Method:  Get..
		//
		//	Description: register readings
		//
		//------------------------------------------------------------------------------------
        public int GetRegU8(int num)
        {
            // num counts bytes: even numbers read the low byte and odd numbers the high byte, so
            // num 3 on 0x4342 returns 0x43.
            int idx = num / 2;
            if(_bufferRead != null && idx >= 0 && idx < _bufferSize)
            {
                if(num % 2 == 0)
                    return _bufferRead[idx] & 0xFF;
                else
                    return (_bufferRead[idx] >> 8) & 0xFF;
            }
            // -1 cannot be a byte value, so it marks an out of range num or a removed tag.
            return -1;
        }
        //------------------------------------------------------------------------------------
        public Boolean TryGetRegU8(int num, out UInt32 value)
        {
            int idx = num / 2;
            if (_bufferRead != null && idx >= 0 && idx < _bufferSize)
            {
                if (num % 2 == 0)
                    value = (UInt32) (_bufferRead[idx] & 0xFF);
                else
                    value = (UInt32) (_bufferRead[idx] >> 8) & 0xFF;
                return true;
            }
            value = 0;
            return false;
        }
        //------------------------------------------------------------------------------------
        public int GetRegU16()
        {
            // Reads register 0 without checking the size, so it relies on the tag having at least
            // one register.
            if(_bufferRead != null)
                return _bufferRead[0];
            return -1;
        }
        //------------------------------------------------------------------------------------
        public int GetRegU16(int idx)
        {
            if(_bufferRead != null && idx >= 0 && idx < _bufferSize)
                return _bufferRead[idx];
            // -1 means an out of range index or a removed tag, since stored values are never
            // negative.
            return -1;
        }
        //------------------------------------------------------------------------------------
        public Boolean TryGetRegU16(int idx, out UInt32 value)
        {
            if (_bufferRead != null && idx >= 0 && idx < _bufferSize)
            {
                value = (UInt32) _bufferRead[idx];
                return true;
            }
            value = 0;
            return false;
        }

		//------------------------------------------------------------------------------------
		// Method:  GetRegU32
		//
		//	Description: Get unsigned 32-bit Int register value as integer
		//
		//------------------------------------------------------------------------------------
        public Int64 GetRegU32(int idx)
        {
            // idx counts 32-bit values; idx 1 reads registers 2 and 3.
            idx *= 2;
            if(_bufferRead != null && idx >= 0 && idx < _bufferSize-1)
            {
                // Low word first, matching SetRegU32: registers 0x5678 then 0x1234 give
                // 0x12345678.
                return ((Int64)(_bufferRead[idx+1] & 0xFFFF) << 16) + (_bufferRead[idx] & 0xFFFF);
            }
            return -1;
        }
        //------------------------------------------------------------------------------------
        public Boolean TryGetRegU32(int idx, out UInt32 value, bool ismsb = false)
        {
            idx *= 2;
            // With ismsb the first register is the high word, so 0x1234 then 0x5678 also gives
            // 0x12345678.
            if(ismsb)
            {
                if(_bufferRead != null && idx >= 0 && idx < _bufferSize-1)
                {
                    value = (UInt32) ((_bufferRead[idx] & 0xFFFF)<<16) + (UInt32) (_bufferRead[idx+1] & 0xFFFF);
                   return true;
                }
                value = 0;
                return false;
            }

            if(_bufferRead != null && idx >= 0 && idx < _bufferSize-1)
            {
                value = (UInt32) ((_bufferRead[idx+1] & 0xFFFF)<<16) + (UInt32) (_bufferRead[idx] & 0xFFFF);
                return true;

            }
            value = 0;
            return false;
        }
        //------------------------------------------------------------------------------------
        public Boolean TryGetRegU64(int idx, out UInt64 value, bool ismsb = false)
        {
            // idx counts 64-bit values, so idx 1 covers registers 4 to 7.
            idx *= 4;
            // With ismsb the registers are read highest word first; otherwise they are read lowest
            // word first, matching SetRegF64's order.
            if(ismsb)
            {
                if(_bufferRead != null && idx >= 0 && idx < _bufferSize-3)
                {
                    value = (((UInt64) _bufferRead[idx] & 0xFFFF) << 48) +
                            (((UInt64) _bufferRead[idx+1] & 0xFFFF) << 32) +
                            (((UInt64) _bufferRead[idx+2] & 0xFFFF) << 16) +
                             ((UInt64) _bufferRead[idx+3] & 0xFFFF);
                    return true;
                }
                value = 0;
                return false;
            }

            if(_bufferRead != null && idx >= 0 && idx < _bufferSize-3)
            {
                value = (((UInt64) _bufferRead[idx+3] & 0xFFFF) << 48) +
                        (((UInt64) _bufferRead[idx+2] & 0xFFFF) << 32) +
                        (((UInt64) _bufferRead[idx+1] & 0xFFFF) << 16) +
                         ((UInt64) _bufferRead[idx] & 0xFFFF);
                return true;
            }
            value = 0;
            return false;
        }
		//------------------------------------------------------------------------------------
		// Method:  GetRegF32
		//
		//	Description: Get 32-bit float register value as float
		//
		//------------------------------------------------------------------------------------
        public float GetRegF32(int idx)
        {
            // idx counts floats; the two registers are combined low word first, as SetRegF32
            // writes them.
            idx *= 2;
			UInt64 val;
            if(_bufferRead != null && idx >= 0 && idx < _bufferSize-1)
            {
                // The 32 bits are held in a UInt64, and its eight bytes are produced in host order
                // for ToSingle.
                val	= ((UInt64)(_bufferRead[idx+1] & 0xFFFF) <<16) + (UInt64)(_bufferRead[idx] & 0xFFFF);
            }
            else
                return -1;

            // ToSingle uses the first four bytes, which on a little-endian host are the low 32
            // bits assembled above.
            return BitConverter.ToSingle(BitConverter.GetBytes(val), 0);
        }
		//------------------------------------------------------------------------------------
		// Method:  GetRegF64
		//
		//	Description: Get 64-bit double register value as double
		//
		//------------------------------------------------------------------------------------
        public double GetRegF64(int idx)
        {
            // idx counts doubles, and the four registers are combined lowest word first, as
            // SetRegF64 writes them.
            idx *= 4;
			UInt64 val;
            if(_bufferRead != null && idx >= 0 && idx < _bufferSize-3)
            {
                val	= ((UInt64)(_bufferRead[idx+3] & 0xFFFF) <<48) +
						((UInt64)(_bufferRead[idx+2] & 0xFFFF) <<32) +
						((UInt64)(_bufferRead[idx+1] & 0xFFFF) <<16) +
						((UInt64)(_bufferRead[idx] & 0xFFFF));
            }
            else
                return -1;

            // All eight bytes of the assembled value are read back as a double.
            return BitConverter.ToDouble(BitConverter.GetBytes(val), 0);
        }

        /// <summary>
        /// Get long (typically > 120 characters) length-prefixed string value. 
        /// </summary>
        /// <returns>string value</returns>
        public string GetRegLStringASCII()
        {
            if (_bufferRead == null)
                return null;
            // The length comes from the low byte of register 0, so it ranges from 0 to 255, and 0
            // returns null.
            int len = _bufferRead[0] & 0xFF;
            if (len > 0)
            {
                byte[] b = new byte[len];
                // The first character is in the high byte of register 0, after the length byte.
                b[0] = (byte)(_bufferRead[0] >> 8);
                int i = 1;
                //message at start is prefixed 
                for (int idx = 1; idx < _bufferSize; idx++)
                {
                    // Reads the low byte, then the high byte, of each following register until len
                    // bytes are filled; for 0x4103, 0x4342 this gives "ABC".
                    if (i < len)
                        b[i++] = (byte)(_bufferRead[idx] & 0xFF);
                    // Stops in the middle of a register when len is odd, so the unused high byte
                    // is ignored.
                    if (i >= len)
                        break;
                    b[i++] = (byte)((_bufferRead[idx] >> 8) & 0xFF);
                }
                return Encoding.ASCII.GetString(b);
            }
            return null;
        }

        /// <summary>
        /// Get 16 byte string value representing a serial number. 
        /// </summary>
        /// <returns>string value or null ...</returns>
        public string GetRegLStringASCII_IMEI_ID()
        {

            // Only accepts a tag of exactly eight registers, which is sixteen bytes: one length
            // byte and up to fifteen characters.
            if (_bufferRead == null || _bufferSize!=8 )
                return null;
            // Decodes the same way as GetRegLStringASCII once the size check has passed.
            int len = _bufferRead[0] & 0xFF;
            if (len > 0)
            {
                byte[] b = new byte[len];
                b[0] = (byte)(_bufferRead[0] >> 8);
                int i = 1;
                //message at start is prefixed 
                for (int idx = 1; idx < _bufferSize; idx++)
                {
                    if (i < len)
                        b[i++] = (byte)(_bufferRead[idx] & 0xFF);
                    if (i >= len)
                        break;
                    b[i++] = (byte)((_bufferRead[idx] >> 8) & 0xFF);
                }
                return Encoding.ASCII.GetString(b);
            }
            return null;
        }


		//------------------------------------------------------------------------------------
		// Method:  ToString
        // Summary: Get a string for debug and other purpose
		//
		//------------------------------------------------------------------------------------
        public override string ToString()
        {
			// Produces text such as "Temp = WRITE{ 0x0001}, READ{ 0x0000}", listing every register
			// in both buffers.
			StringBuilder sb = new StringBuilder(Name+" =");
			sb.Append(" WRITE{");
			foreach(int r in _bufferWrite)
			{
				sb.Append(" 0x");
				// X4 pads to at least four upper-case hex digits.
				sb.Append(r.ToString("X4"));// 0xABCD
			}
			sb.Append("}, READ{");
			foreach(int r in _bufferRead)
			{
				sb.Append(" 0x");
				sb.Append(r.ToString("X4"));// 0xABCD
			}
			sb.Append("}");

			return sb.ToString();
        }
		//------------------------------------------------------------------------------------
		// Method:  Remove
        // Summary: Remove the item
		//
		//------------------------------------------------------------------------------------
		public void Remove()
		{
			// Clears the name and both buffers; the address properties are kept, so the ownership
			// tests still answer as before.
			Name = null;
            _bufferWrite = null;
            _bufferRead = null;
		}
	}
} // End of namespace
