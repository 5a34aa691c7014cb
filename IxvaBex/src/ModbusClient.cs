using System;
using System.Net.Sockets;

//------------------------------------------------------------------------------------
//
//	IModbusClient: interface to send and receive Modbus PDU, and Modbus types
//
//------------------------------------------------------------------------------------
namespace IxvaBex
{
	// Modicon Data Convention
    [Flags]
    public enum ModbusNumberConvention : uint
    {
		/// <summary>
		/// default value, no modification to the number
		/// </summary>
		None = 0x00000000,
		/// <summary>
		/// any reference has 'ZERO_BASE' notation e.g. Pressure[0]
		/// </summary>
		ZeroBased = 0x00000001,
		/// <summary>
		/// Number is hexadecimal
		/// </summary>
		Hex = 0x00000002,	
		/// <summary>
		/// References have the entity table prefix notation
		/// </summary>
		Prefix = 0x00000004,
		/// <summary>
		/// Modicon convention
		/// </summary>
		Modicon = 0x00000010,	
		/// <summary>
		/// Extended convention
		/// </summary>
		Extended = 0x00000020,		
		/// <summary>
		/// Definition is incorrect
		/// </summary>
		Error = 0x80000000,	
		/// <summary>
		/// Test Bits for configuration
		/// </summary>
		TestMask = 0x0000003F  
		
    }


	/// <summary>
	/// The values equal the number of stop bits.
	/// </summary>
	public enum ModbusStopBits
	{
			One = 1,
			Two = 2,
	}
	public enum ModbusParity
	{
			None = 0,
			Odd,
			Even
	}
    /// <summary>
    /// These are ordinal options, not rates. Option9600 is 2, not 9600.
    /// </summary>
    public enum ModbusBaudRate
	{
		Option2400 = 0,
		Option4800,
		Option9600,
		Option19200,
		Option38400,
		Option57600,
		Option115200,
		Option230400
	}
    //Type of Modbus Entity Table (areas of values)
	public enum ModbusEntityTable
	{
		/// <summary>
		/// The order follows Modbus table types, not the Modicon prefixes. IsReadOnly in
		/// ModbusTagRequest relies on InputRegister and DiscreteInput being the read-only tables.
		/// </summary>
		HoldingRegister = 0,	// Modicon 4xxxx ranges from 0x0000-0xFFFF, 40001-49999
		InputRegister,			// Modicon 3xxxx ranges from 0x0000-0xFFFF, 30001-39999
		Coil,					// Modicon 0xxxx ranges from 0x0000-0xFFFF, 00001-09999
		DiscreteInput,			// Modicon 1xxxx ranges from 0x0000-0xFFFF, 10001-19999
		/// <summary>
		/// Undefined marks an invalid table and must stay after the four real ones.
		/// </summary>
		Undefined,				// Not valid
	}
	//Type of answer of the PLC when there is no response (after 'n' failed retries + timeout)
	public enum ModbusNoAnswerFunction
	{
		/// <summary>
		/// Selects what value is handed to the PLC driver after retries and the timeout give up.
		/// </summary>
		Zero = 0,	// Return zero to the PLC driver
		Max,		// Return Max value to the PLC driver
		Min,		// Return Min value to the PLC driver
		Hold,		// Return the last value to the PLC driver
	}
	//------------------------------------------------------------------------------------
	//
	//	IModbusClient  interface
	//	Description: Provide public methods to access any Modbus PLC
	//
	//------------------------------------------------------------------------------------
    public interface IModbusClient
    {
		bool Close();
		void Abort();
		bool IsOpen {get;}
		bool Open();

		void Remove();

		bool IsBusy();
		void SetTrace(bool enable);

		bool RequestWriteSingleRegister(byte slaveAdu, int addr, int val);
		bool RequestWriteMultipleRegisters(byte slaveAdu, int addr, int qty, ref int[] val);
		bool RequestReadInputRegisters(byte slaveAdu, int addr, int qty);
		bool RequestReadHoldingRegisters(byte slaveAdu, int addr, int qty);
		bool RequestReadFileRecord(byte slaveAdu, int fln, int rec, int qty);
		/// <summary>
		/// Returns false when no register value is available.
		/// </summary>
		bool ResponseGetRegister(ref ushort reg);
		bool ResponseGetByte(ref ushort reg);
		int[] ResponseGetData();
		byte[] ResponseGetBytes();
		bool ResponseTimeoutCheck();
    }

	//Modbus PLC reg type
	public enum ModbusRegMode
	{
		ReadOnly,
		ReadWrite
	}
	//Types of control (internal phases of modbus class)
	public enum ModbusControlMode
	{
		Read,			//Read mode
		Write,			//Write mode
		/// <summary>
		/// Read, then update the status, then write.
		/// </summary>
		ReadUpdateWrite,//Read, Update the staus and write mode
		/// <summary>
		/// Write, then read back to verify the value.
		/// </summary>
		WriteReadVerify	//Write, Read, Verify mode
	}
	//Type of device interface
	public enum ModbusComInterface
	{
		RS485,
		ETH,
		UNDEF
	}
	//Type of device protocol
	public enum ModbusComProtocol
	{
		ModbusRtu,
		ModbusServer,
		ModbusBridge,
		ModbusGateway,
		UNDEF
	}

	/// <summary>
	/// Request data structure for Modbus
	/// </summary>
	public struct ModbusRequestStruct
	{
		public int PduAddress;
		public int Quantity;
	}

	// Modbus Watch Events
	public delegate void ModbusRequestEventHandler(object sender, EventArgs e);
}
