/*
 * Modbus port settings as enums; baud-rate members are ordinal indices from zero, so Option9600
 * has value 2, not 9600.
 */
using System.IO.Ports;

namespace IxvaBex
{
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
    };

    public enum ModbusComInterface
    {
        RS485 = 0,
        ETH = 1,
        UNDEF = 2,
    };

    public enum ModbusComProtocol
    {
        ModbusRtu = 0,
        ModbusServer = 1,
        ModbusBridge = 2,
        ModbusGateway = 3,
        UNDEF = 4,
    };

    public enum ModbusParity
    {
        None = 0,
        Odd,
        Even
    };

    public enum ModbusStopBits
    {
        /// <summary>
        /// Values equal the stop-bit count, so there is no zero member.
        /// </summary>
        One = 1,
        Two = 2
    };
}
