/*
 * Defines the Modbus data tables, access and control modes, the no-answer fallback choices, and a
 * struct pairing a request's protocol address with its register count.
 */
namespace Seal
{
    public enum ModbusEntityTable
    {
        HoldingRegister,
        InputRegister,
        Coil,
        DiscreteInput,
        Undefined
    };

    public enum ModbusRegMode
    {
        ReadOnly, ReadWrite
    };

    public enum ModbusControlMode
    {
        Read,
        Write,
        ReadUpdateWrite,
        WriteReadVerify
    };

    public enum ModbusNoAnswerFunction
    {
        Zero, Max, Min, Hold
    };

    public struct ModbusRequestStruct
    {
        public int PduAddress;
        public int Quantity;
    }
}
