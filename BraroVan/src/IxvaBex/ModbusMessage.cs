using System.Xml.Serialization;
using IxvaBex;

namespace IxvaBex
{
    /// <summary>
    /// Describe request properties of a Modbus message
    /// </summary>
    public struct ModbusRequestStruct
    {
        public int PduAddress;
        public int Quantity;
    }

    public enum ModbusControlMode
    {
        /// <summary>
        /// Read has value 0, so it is the default of a new field.
        /// </summary>
        Read,
        Write,
        ReadUpdateWrite, //Read & Write doesn't share exactly the same address range
        WriteReadVerify,
    }

    public enum ModbusRegMode
    {
        ReadOnly,
        ReadWrite
    }
}
