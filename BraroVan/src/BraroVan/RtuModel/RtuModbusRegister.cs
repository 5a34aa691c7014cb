using System;

namespace BraroVan.RtuModel
{
	/// <summary>
	/// Classe che riferisce il singolo registro Modbus, con le relative operazioni di accesso e manipolazione
	/// </summary>
	public class RtuModbusRegister
	{
		#region STATIC VARIABLES

		/// <summary>
		/// Variabile statica per attribuzione ID univonco nuovo registro
		/// </summary>
		private static int _nextId = 1;

		#endregion STATIC VARIABLES

		#region PUBLIC VARIABLES

		/// <summary>
		/// Identificativo univoco di ogni regsitro
		/// </summary>
		public int Id;

		/// <summary>
		/// Tabella del registro (input register, holding registers, input status, output status)
		/// </summary>
		public ModbusRegisterTable Table;

		/// <summary>
		/// True se registro da visualizzare nell'editor
		/// </summary>
		public bool IsToMonitor;

		/// <summary>
		/// Registro in sola lettura
		/// </summary>
		public bool IsReadOnly;

		/// <summary>
		/// Flag registro da aggiornare
		/// </summary>
		public bool IsToUpdate;

		/// <summary>
		/// Flag registro con valori nuovi/modificati
		/// </summary>
		public bool IsChanged;

		/// <summary>
		/// Indirizzo del registro
		/// </summary>
		public int Address;

		/// <summary>
		/// Quantità di registri corrispondenti all'indirizzo
		/// </summary>
		public int Quantity;

		/// <summary>
		/// Indirizzo di richiesta del registro
		/// </summary>
		public int RequestAddress;

		/// <summary>
		/// Nome del registro
		/// </summary>
		public string Name;

		/// <summary>
		/// Dimensione dello string dei registri (NON E' IL NUMERO DI BYTES CONTENUTI)
		/// </summary>
		private int _size;

		/// <summary>
		/// Stringa dei registri
		/// Attenzione: contiene dati a 16 bit non dati a 8 bit come low-level Modbus !!
		/// </summary>
		private int[] _regs;

		#endregion PUBLIC VARIABLES

		#region EVENTS

		/// <summary>
		/// Evento di aggiornamento registro
		/// </summary>
		public event RtuModbusRegisterUpdateEventHandler UpdateEvent;

		#endregion EVENTS

		#region CONSTRUCTORS
		
		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="rdonly">Registro in sola lettura</param>
		/// <param name="name"></param>
		/// <param name="addr">Indirizzo registro Modbus</param>
		/// <param name="qty">Numero registri allocati</param>
		public RtuModbusRegister(bool rdonly, string name, int addr, int qty)
		{
			// Each instance takes the next value of a process-wide counter, so Ids are unique only
			// within one run and restart at 1 on every launch.
			this.Id = _nextId++;
			this.Name = name;

			this.IsToMonitor = false;
			this.IsReadOnly = rdonly;
			this.IsToUpdate = true;
			this.IsChanged = false;

			this.Address = addr;
			this.Table = ModbusRegisterTable.HoldingRegister;
			// The request address comes from the table, so it is computed once here with the
			// holding-register table set on the line above; changing Table later does not refresh
			// it.
			this.RequestAddress = ModbusHelper.GetRequestAddressByTable(this.Table, addr);
			this.Quantity = qty;
			// _size counts 16-bit words, not bytes: a register with qty 2 holds 4 bytes.
			this._size = qty;
			this._regs = new int[_size];
			this._regs.Initialize();	// Init data to 0
		}
		#endregion CONSTRUCTORS

		#region STATIC METHODS
		#endregion STATIC METHODS

		#region OVERRIDES

		#endregion OVERRIDES

		#region UTILITY METHODS

		/// <summary>
		/// Dispatcher aggiornamento valore registro
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnModbusUpdate(EventArgs e)
		{
			if (UpdateEvent != null)
				UpdateEvent(this, e);
		}

		/// <summary>
		/// Notifica manuale di aggiornamento
		/// </summary>
		public void NotifyUpdate()
		{
			this.OnModbusUpdate(EventArgs.Empty);
		}

		/// <summary>
		/// Controlla se appartiene all'indirizzo indicato
		/// </summary>
		/// <param name="addr">Indirizzo di riferimento</param>
		/// <returns>True se il registro appartiene a tale indirizzo</returns>
		public bool OwnAddress(int addr)
		{
			if (addr >= this.Address && addr < this.Address + this.Quantity)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Controlla se appartiene all'indirizzo indicato con tale quantità
		/// </summary>
		/// <param name="addr">Indirizzo di riferimento</param>
		/// <param name="qty">Quantità di riferimento</param>
		/// <returns>True se il registro appartiene a tale indirizzo</returns>
		public bool OwnAddress(int addr, int qty)
		{
			// Returns true when the span addr..addr+qty overlaps this register. Example: Address
			// 10, Quantity 4 covers 10..13; addr 12, qty 5 overlaps and returns true.
			if ((addr >= this.Address + this.Quantity) || ((addr + qty) <= this.Address))
				return false;
			else
				return true;
		}

		/// <summary>
		/// Ritorna l'offset dell'indirizzo del registro
		/// </summary>
		/// <param name="addr">Indirizzo di riferimento</param>
		/// <returns>L'offset o -1 se il registro non appartiene a tale indirizzo</returns>
		public int GetAddressOffset(int addr)
		{
			// Returns the word index inside _regs. Example: Address 100, addr 102 gives 2; addr
			// 104 with Quantity 4 gives -1.
			if (addr >= this.Address && addr < this.Address + this.Quantity)
				return addr - this.Address;
			else
				return -1;
		}

		/// <summary>
		/// Azzera contenuto registri
		/// </summary>
		public void Clear()
		{
			if (this._regs != null)
			{
				for (int i = 0; i < this._regs.Length; i++)
					this._regs[i] = 0;
				this.IsToUpdate = true;
				this.IsChanged = true;
			}
		}

		/// <summary>
		/// Imposta il valore di registro con quell'indirizzo se appartiene
		/// </summary>
		/// <param name="addr">Indirizzo da impostare</param>
		/// <param name="val">Valore da impostare</param>
		public void SetRegAtAddress(int addr, int val)
		{
			if (this._regs == null)
				return;

			// An address outside the range writes nothing but still sets the change flags below.
			int idx = addr - this.Address;
			if (idx >= 0 && idx < this._size)
				this._regs[idx] = val;
			this.IsChanged = true;
			this.IsToUpdate = false;
		}

		/// <summary>
		/// Imposta il K-esimo byte di registro
		/// </summary>
		/// <param name="num">Indice byte</param>
		/// <param name="val">Valore da impostare</param>
		public void SetRegByte(int num, int val)
		{
			if (this._regs == null)
				return;

			// Byte num lives in word num / 2. An even num is the low byte and an odd num is the
			// high byte, so byte 3 is the high byte of word 1.
			int idx = num / 2;
			if (idx >= 0 && idx < this._size)
			{
				if (num % 2 == 0)
					this._regs[idx] = (this._regs[idx] & 0xff00) + (val & 0xff);
				else
					this._regs[idx] = ((val & 0xff) << 8) + (this._regs[idx] & 0x00ff);
				this.IsChanged = true;
				this.IsToUpdate = false;
			}
		}

		/// <summary>
		/// Imposta due bytes adiacenti di registro
		/// </summary>
		/// <param name="idx">Indice byte</param>
		/// <param name="val">Valore da impostare</param>
		public void SetRegBytes(int idx, int msbval, int lsbval)
		{
			if (this._regs == null)
				return;

			// Here idx is a word index, not a byte index as in SetRegByte.
			if (idx >= 0 && idx < this._size)
			{
				this._regs[idx] = ((msbval & 0xff) << 8) + (lsbval & 0xff);
				this.IsChanged = true;
				this.IsToUpdate = false;
			}
		}

		/// <summary>
		/// Imposta il primo registro
		/// </summary>
		/// <param name="val">Valore da impostare</param>
		public void SetReg(int val)
		{
			if (this._regs == null)
				return;

			// The cast to ushort keeps the low 16 bits, so -1 is stored as 0xFFFF (65535).
			int idx = 0, value = (ushort)val;

			if (idx >= 0 && idx < this._size)
			{
				this._regs[idx] = value;
				this.IsChanged = true;
				this.IsToUpdate = false;
			}
		}

		/// <summary>
		/// Imposta il K-esimo registro
		/// </summary>
		/// <param name="idx">Indice registro</param>
		/// <param name="val">Valore da impostare</param>
		public void SetReg(int idx, int val)
		{
			if (this._regs == null)
				return;

			int value = (ushort)val;

			if (idx >= 0 && idx < this._size)
			{
				this._regs[idx] = value;
				this.IsChanged = true;
				this.IsToUpdate = false;
			}
		}

		/// <summary>
		/// Imposta la stringa completa di registri
		/// </summary>
		/// <param name="val">Stringa da impostare</param>
		public void SetRegs(ref int[] val)
		{
			// An array of the wrong length is ignored without any error, and nothing is changed.
			if (val.Length != this._size)
				return;

			// Starting from IsToUpdate means a register still waiting for its first load is marked
			// changed even if the values match.
			bool change = this.IsToUpdate;
			for (int index = 0; index < this._size; index++)
			{
				// Each incoming value is cut to 16 bits before it is compared, so 0x1FFFF matches
				// a stored 0xFFFF.
				int value = (ushort)val[index];
				if (this._regs[index] != value)
				{
					this._regs[index] = value;
					change = true;
				}
			}
			this.IsChanged = change;
			this.IsToUpdate = false;
		}

		/// <summary>
		/// Imposta il contenuto di due registri adiacenti
		/// </summary>
		/// <param name="val">Valore su 32 bit da impostare</param>
		public void SetRegDouble(long val)
		{
			if (this._regs == null)
				return;

			int idx = 0;
			uint value = (uint)val;

			// MSB_MCU puts the high word first. Example: 0x12345678 becomes regs {0x1234, 0x5678};
			// otherwise it becomes {0x5678, 0x1234}.
			if (ModbusHelper.MSB_MCU)
			{
				// At least two words are needed; with a single word the call does nothing.
				if (idx >= 0 && idx < this._size - 1)
				{
					this._regs[idx++] = ((int)value >> 16) & 0xffff;
					this._regs[idx] = ((int)value) & 0xffff;
					this.IsChanged = true;
					this.IsToUpdate = false;
				}
			}
			else
			{
				if (idx >= 0 && idx < this._size - 1)
				{
					this._regs[idx++] = ((int)value) & 0xffff;
					this._regs[idx] = ((int)value >> 16) & 0xffff;
					this.IsChanged = true;
					this.IsToUpdate = false;
				}
			}
		}

		/// <summary>
		/// Imposta il contenuto di due registri adiacenti
		/// </summary>
		/// <param name="idx">Indice primo registro</param>
		/// <param name="val">Valore su 32 bit da impostare</param>
		public void SetRegDouble(int idx, long val)
		{
			if (this._regs == null)
				return;

			// idx counts 32-bit values, so idx 1 writes words 2 and 3.
			idx *= 2;
			uint value = (uint)val;

			if (ModbusHelper.MSB_MCU)
			{
				if (idx >= 0 && idx < this._size - 1)
				{
					this._regs[idx++] = ((int)value >> 16) & 0xffff;
					this._regs[idx] = ((int)value) & 0xffff;
					this.IsChanged = true;
					this.IsToUpdate = false;
				}
			}
			else
			{
				if (idx >= 0 && idx < this._size - 1)
				{
					this._regs[idx++] = ((int)value) & 0xffff;
					this._regs[idx] = ((int)value >> 16) & 0xffff;
					this.IsChanged = true;
					this.IsToUpdate = false;
				}
			}
		}
		
		/// <summary>
		/// Imposta il contenuto di due registri adiacenti
		/// </summary>
		/// <param name="val">Valore float da impostare</param>
		public void SetRegFloat(float val)
		{
			if (this._regs == null)
				return;

			int idx = 0;
			// BitConverter bytes follow host order. Both branches are chosen so that the word
			// order depends only on MSB_MCU and not on the host CPU.
			byte[] value = BitConverter.GetBytes(val);

			if (BitConverter.IsLittleEndian)
			{
				if (ModbusHelper.MSB_MCU)
				{
					if (idx >= 0 && idx < this._size - 1)
					{
						// On a little-endian host bytes 2..3 hold the high half of the float, so
						// MSB_MCU stores them first.
						this._regs[idx++] = (value[2] + (value[3] << 8));
						this._regs[idx] = (value[0] + (value[1] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
				else
				{
					if (idx >= 0 && idx < this._size - 1)
					{
						this._regs[idx++] = (value[0] + (value[1] << 8));
						this._regs[idx] = (value[2] + (value[3] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
			}
			else
			{
				if (ModbusHelper.MSB_MCU)
				{
					if (idx >= 0 && idx < this._size - 1)
					{
						this._regs[idx++] = (value[1] + (value[0] << 8));
						this._regs[idx] = (value[3] + (value[2] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
				else
				{
					if (idx >= 0 && idx < this._size - 1)
					{
						this._regs[idx++] = (value[3] + (value[2] << 8));
						this._regs[idx] = (value[1] + (value[0] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Imposta il contenuto di due registri adiacenti
		/// </summary>
		/// <param name="idx">Indice primo registro</param>
		/// <param name="val">Valore float da impostare</param>
		public void SetRegFloat(int idx, float val)
		{
			if (this._regs == null)
				return;

			// idx counts floats, so each step moves by two words.
			idx *= 2;
			byte[] value = BitConverter.GetBytes(val);

			if (BitConverter.IsLittleEndian)
			{
				if (ModbusHelper.MSB_MCU)
				{
					if (idx >= 0 && idx < this._size - 1)
					{
						this._regs[idx++] = (value[2] + (value[3] << 8));
						this._regs[idx] = (value[0] + (value[1] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
				else
				{
					if (idx >= 0 && idx < this._size - 1)
					{
						this._regs[idx++] = (value[0] + (value[1] << 8));
						this._regs[idx] = (value[2] + (value[3] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
			}
			else
			{
				if (ModbusHelper.MSB_MCU)
				{
					if (idx >= 0 && idx < this._size - 1)
					{
						this._regs[idx++] = (value[1] + (value[0] << 8));
						this._regs[idx] = (value[3] + (value[2] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
				else
				{
					if (idx >= 0 && idx < this._size - 1)
					{
						this._regs[idx++] = (value[3] + (value[2] << 8));
						this._regs[idx] = (value[1] + (value[0] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
			}
		}

		/// <summary>
		/// Imposta il contenuto di quattro registri adiacenti
		/// </summary>
		/// <param name="val">Valore double da impostare</param>
		public void SetRegDoubleFloat(double val)
		{
			if (this._regs == null)
				return;

			int idx = 0;
			byte[] value = BitConverter.GetBytes(val);

			if (BitConverter.IsLittleEndian)
			{
				if (ModbusHelper.MSB_MCU)
				{
					// A double needs four words; the check idx < _size - 3 makes sure that words
					// idx..idx+3 exist.
					if (idx >= 0 && idx < this._size - 3)
					{
						this._regs[idx++] = (value[6] + (value[7] << 8));
						this._regs[idx++] = (value[4] + (value[5] << 8));
						this._regs[idx++] = (value[2] + (value[3] << 8));
						this._regs[idx] = (value[0] + (value[1] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
				else
				{
					if (idx >= 0 && idx < this._size - 3)
					{
						this._regs[idx++] = (value[0] + (value[1] << 8));
						this._regs[idx++] = (value[2] + (value[3] << 8));
						this._regs[idx++] = (value[4] + (value[5] << 8));
						this._regs[idx] = (value[6] + (value[7] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
			}
			else
			{
				if (ModbusHelper.MSB_MCU)
				{
					if (idx >= 0 && idx < this._size - 3)
					{
						this._regs[idx++] = (value[1] + (value[0] << 8));
						this._regs[idx++] = (value[3] + (value[2] << 8));
						this._regs[idx++] = (value[5] + (value[4] << 8));
						this._regs[idx] = (value[7] + (value[6] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
				else
				{
					if (idx >= 0 && idx < this._size - 3)
					{
						this._regs[idx++] = (value[7] + (value[6] << 8));
						this._regs[idx++] = (value[5] + (value[4] << 8));
						this._regs[idx++] = (value[3] + (value[2] << 8));
						this._regs[idx] = (value[1] + (value[0] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
			}
		}

		/// <summary>
		/// Imposta il contenuto di quattro registri adiacenti
		/// </summary>
		/// <param name="idx">Indice primo registro</param>
		/// <param name="val">Valore double da impostare</param>
		public void SetRegDoubleFloat(int idx, double val)
		{
			if (this._regs == null)
				return;

			// idx counts doubles, so idx 1 starts at word 4.
			idx *= 4;
			byte[] value = BitConverter.GetBytes(val);

			if (BitConverter.IsLittleEndian)
			{
				if (ModbusHelper.MSB_MCU)
				{
					if (idx >= 0 && idx < this._size - 3)
					{
						this._regs[idx++] = (value[6] + (value[7] << 8));
						this._regs[idx++] = (value[4] + (value[5] << 8));
						this._regs[idx++] = (value[2] + (value[3] << 8));
						this._regs[idx] = (value[0] + (value[1] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
				else
				{
					if (idx >= 0 && idx < this._size - 3)
					{
						this._regs[idx++] = (value[0] + (value[1] << 8));
						this._regs[idx++] = (value[2] + (value[3] << 8));
						this._regs[idx++] = (value[4] + (value[5] << 8));
						this._regs[idx] = (value[6] + (value[7] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
			}
			else
			{
				if (ModbusHelper.MSB_MCU)
				{
					if (idx >= 0 && idx < this._size - 3)
					{
						this._regs[idx++] = (value[1] + (value[0] << 8));
						this._regs[idx++] = (value[3] + (value[2] << 8));
						this._regs[idx++] = (value[5] + (value[4] << 8));
						this._regs[idx] = (value[7] + (value[6] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
				else
				{
					if (idx >= 0 && idx < this._size - 3)
					{
						this._regs[idx++] = (value[7] + (value[6] << 8));
						this._regs[idx++] = (value[5] + (value[4] << 8));
						this._regs[idx++] = (value[3] + (value[2] << 8));
						this._regs[idx] = (value[1] + (value[0] << 8));
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
			}
		}

		/// <summary>
		/// Imposta il contenuto di tutti i registri come stringa (LSB=len)
		/// </summary>
		/// <param name="val">Stringa da impostare</param>
		public void SetRegLString(string val)
		{
			if (this._regs == null)
				return;

			// An empty string and the literal "<NULL>" both clear every word. "<NULL>" is also
			// what GetRegLString returns when the length is 0, so the two methods round-trip.
			if (val.Length == 0 || val == "<NULL>")
			{
				// Clear all content if null string
				for (int i = 0; i < this._size; i++) this._regs[i] = 0;
				this.IsChanged = true;
				this.IsToUpdate = false;
			}
			else
			{
				byte[] value = System.Text.Encoding.ASCII.GetBytes(val);

				// Check for bounds
				if (ModbusHelper.MSB_MCU)
				{
					// One byte of the first word holds the length, so at most _size*2 - 1
					// characters fit. A longer string is ignored without any error.
					if (value.Length > 0 && value.Length < (this._size * 2))
					{
						int vcnt = 1;

						// With MSB_MCU the length goes in the high byte of word 0 and the first
						// character in the low byte. Example: a 3-character string in 2 words
						// gives word 0 = 0x03xx.
						this._regs[0] = ((value.Length << 8) + value[0]);
						for (int i = 1; i < this._size; i++)
						{
							if (vcnt < value.Length)
							{
								this._regs[i] = (value[vcnt++] << 8);
								if (vcnt < value.Length)
									this._regs[i] += value[vcnt++];
							}
							else
								this._regs[i] = 0;
						}
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
				else
				{
					if (value.Length > 0 && value.Length < (this._size * 2))
					{
						int vcnt = 1;

						// Without MSB_MCU this is mirrored: the length goes in the low byte and
						// the first character in the high byte.
						this._regs[0] = (value.Length + (value[0] << 8));
						for (int i = 1; i < this._size; i++)
						{
							if (vcnt < value.Length)
							{
								this._regs[i] = value[vcnt++];
								if (vcnt < value.Length)
									this._regs[i] += (value[vcnt++] << 8);
							}
							else
								this._regs[i] = 0;
						}
						this.IsChanged = true;
						this.IsToUpdate = false;
					}
				}
			}
		}

		/// <summary>
		/// Imposta il contenuto di tutti i registri come stringa
		/// </summary>
		/// <param name="val">Stringa da impostare</param>
		public void SetRegString(string val)
		{
			if (this._regs == null)
				return;

			byte[] value = System.Text.Encoding.ASCII.GetBytes(val);

			// Check for bounds
			if (ModbusHelper.MSB_MCU)
			{
				// There is no length byte here, yet the limit is still below _size*2, so a string
				// that exactly fills the buffer is ignored.
				if (value.Length > 0 && value.Length < (this._size * 2))
				{
					int vcnt = 0;

					for (int i = 0; i < this._size; i++)
					{
						if (vcnt < value.Length)
						{
							// With MSB_MCU the first character of each pair goes in the high byte.
							// Words after the text are zeroed so that old content does not remain.
							this._regs[i] = (value[vcnt++] << 8);
							if (vcnt < value.Length)
								this._regs[i] += value[vcnt++];
						}
						else
							this._regs[i] = 0;
					}
					this.IsChanged = true;
					this.IsToUpdate = false;
				}
			}
			else
			{
				if (value.Length > 0 && value.Length < (this._size * 2))
				{
					int vcnt = 0;

					for (int i = 0; i < this._size; i++)
					{
						if (vcnt < value.Length)
						{
							this._regs[i] = value[vcnt++];
							if (vcnt < value.Length)
								this._regs[i] += (value[vcnt++] << 8);
						}
						else
							this._regs[i] = 0;
					}
					this.IsChanged = true;
					this.IsToUpdate = false;
				}
			}
		}

		/// <summary>
		/// Ritorna la stringa di registri
		/// </summary>
		/// <returns>Ritorna la stringa di registri</returns>
		public int[] GetRegs()
		{
			// Returns the internal array itself. Changes made through it bypass IsChanged and the
			// 16-bit masking.
			return this._regs;
		}

		/// <summary>
		/// Ritorna il primo registro
		/// </summary>
		/// <returns>Il primo registro o -1 se non è impostato i registri</returns>
		public int GetReg()
		{
			// -1 cannot be a stored value, since stored values are masked to 16 bits, so -1 marks
			// a register that has no data.
			if (this._regs != null)
				return this._regs[0];
			else
				return -1;
		}

		/// <summary>
		/// Ritorna il K-esimo registro
		/// </summary>
		/// <param name="idx">Indice registro</param>
		/// <returns>Il K-esimo registro o -1 se non è impostato il registro</returns>
		public int GetReg(int idx)
		{
			if (this._regs != null && idx >= 0 && idx < this._size)
				return this._regs[idx];
			else
				return -1;
		}

		/// <summary>
		/// Ritorna il K-esimo byte
		/// </summary>
		/// <param name="num">Indice byte</param>
		/// <returns>Il K-esimo byte o -1 se non è impostato il registro</returns>
		public int GetRegByte(int num)
		{
			int idx = num / 2;
			if (this._regs != null && idx >= 0 && idx < this._size)
			{
				if (num % 2 == 0)
					return this._regs[idx] & 0xff;
				else
					return (this._regs[idx] >> 8) & 0xff;
			}
			else
				return -1;
		}

		/// <summary>
		/// Ritorna il valore di contenuto su 32 bit
		/// </summary>
		/// <param name="idx">Indice registro (registro di sinistra)</param>
		/// <returns>Il valore su 32 bit o -1 se non è impostato il registro</returns>
		public long GetRegDouble(int idx)
		{
			// idx counts 32-bit values. The words are joined in the same order that SetRegDouble
			// wrote them.
			idx *= 2;
			// Check for registers
			if (ModbusHelper.MSB_MCU)
			{
				if (this._regs != null && idx >= 0 && idx < this._size - 1)
					return ((((long)this._regs[idx] & 0xffff) << 16) + (this._regs[idx + 1] & 0xffff));
				else
					return -1;
			}
			else
			{
				if (this._regs != null && idx >= 0 && idx < this._size - 1)
					return ((((long)this._regs[idx + 1] & 0xffff) << 16) + (this._regs[idx] & 0xffff));
				else
					return -1;
			}
		}
		
		/// <summary>
		/// Ritorna il valore floating point
		/// </summary>
		/// <param name="idx">Indice registro (registro di sinistra)</param>
		/// <returns>Il valore float o -1 se non è impostato il registro</returns>
		public float GetRegFloat(int idx)
		{
			idx *= 2;
			long value;
			// Check for registers
			if (ModbusHelper.MSB_MCU)
			{
				if (this._regs != null && idx >= 0 && idx < this._size - 1)
					value = ((((long)this._regs[idx] & 0xffff) << 16) + (this._regs[idx + 1] & 0xffff));
				else
					return -1;
			}
			else
			{
				if (this._regs != null && idx >= 0 && idx < this._size - 1)
					value = ((((long)this._regs[idx + 1] & 0xffff) << 16) + (this._regs[idx] & 0xffff));
				else
					return -1;
			}
			// The 32 bits are widened to a long and its bytes are read back as a float. This gives
			// the original float only on a little-endian host, where bytes 0..3 hold the low 32
			// bits.
			byte[] bytes = BitConverter.GetBytes(value);
			// -1 is also a valid float, so callers cannot tell a failure apart from a real -1.
			return BitConverter.ToSingle(bytes, 0);
		}

		/// <summary>
		/// Ritorna il valore double floating point
		/// </summary>
		/// <param name="idx">Indice registro (registro di sinistra)</param>
		/// <returns>Il valore float o -1 se non è impostato il registro</returns>
		public double GetRegDoubleFloat(int idx)
		{
			// idx counts doubles, so each step moves by four words.
			idx *= 4;
			long value;
			// Check for registers
			if (ModbusHelper.MSB_MCU)
			{
				if (this._regs != null && idx >= 0 && idx < this._size - 3)
					value = ((((long)this._regs[idx] & 0xffff) << 48) + (((long)this._regs[idx + 1] & 0xffff) << 32) + (((long)this._regs[idx + 2] & 0xffff) << 16) + (this._regs[idx + 3] & 0xffff));
				else
					return -1;
			}
			else
			{
				if (this._regs != null && idx >= 0 && idx < this._size - 3)
					value = ((((long)this._regs[idx + 3] & 0xffff) << 48) + (((long)this._regs[idx + 2] & 0xffff) << 32) + (((long)this._regs[idx + 1] & 0xffff) << 16) + (this._regs[idx] & 0xffff));
				else
					return -1;
			}
			byte[] bytes = BitConverter.GetBytes(value);
			return BitConverter.ToDouble(bytes, 0);
		}

		/// <summary>
		/// Ritorna il contenuto completo dei registri come stringa (LSB=len)
		/// </summary>
		/// <returns>Il contenuto della stringa di registri</returns>
		public string GetRegLString()
		{
			if (this._regs == null)
				return null;

			if (ModbusHelper.MSB_MCU)
			{
				// The length byte limits the string to 255 characters. The loop stops after slen
				// bytes, even if there is more data in the words.
				int slen = this._regs[0] >> 8;
				if (slen > 0)
				{
					byte[] bytes = new byte[slen];
					bytes[0] = (byte) (this._regs[0] & 0xff);
					int vcnt = 1;
					for (int i = 1; i < this._size; i++)
					{
						// The break covers an odd length, where the last word contributes only one
						// byte.
						if (vcnt < slen)
							bytes[vcnt++] = (byte) ((this._regs[i] >> 8) & 0xff);
						if (vcnt >= slen)
							break;
						bytes[vcnt++] = (byte) (this._regs[i] & 0xff);
					}
					return System.Text.Encoding.ASCII.GetString(bytes);
				}
				else
					return "<NULL>";
			}
			else
			{
				int slen = this._regs[0] & 0xff;
				if (slen > 0)
				{
					byte[] bytes = new byte[slen];
					bytes[0] = (byte) (this._regs[0] >> 8);
					int vcnt = 1;
					for (int i = 1; i < this._size; i++)
					{
						if (vcnt < slen)
							bytes[vcnt++] = (byte) (this._regs[i] & 0xff);
						if (vcnt >= slen)
							break;
						bytes[vcnt++] = (byte) ((this._regs[i] >> 8) & 0xff);
					}
					return System.Text.Encoding.ASCII.GetString(bytes);
				}
				else
					return "<NULL>";
			}
		}

		/// <summary>
		/// ToString
		/// </summary>
		/// <returns>Stringa</returns>
		public override string ToString()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder(this.Name + " =");
			// This throws an exception after Remove, because _regs is then null.
			foreach (int val in this._regs)
			{
				str.Append(" 0x" + val.ToString("X4"));
			}
			return str.ToString();
		}

		/// <summary>
		/// Rimuove le risorse
		/// </summary>
		public void Remove()
		{
			// The object is left unusable: most methods return early or return -1 once _regs is
			// null.
			this.Id = -1;
			this.Name = null;
			this._regs = null;
		}

		#endregion UTILITY METHODS
	}
}
