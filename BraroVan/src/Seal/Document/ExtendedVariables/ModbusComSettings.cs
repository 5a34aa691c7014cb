/*
 * Defines the interface (serial RS485 or Ethernet) and the Modbus role a communication setting can
 * take, each with an UNDEF value.
 */
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Seal.Document.ExtendedVariables
{
    public enum ModbusComInterface
    {
        RS485,
        ETH,
        UNDEF
    }

    public enum ModbusComProtocol
    {
        ModbusRtu,
        ModbusServer,
        ModbusBridge,
        ModbusGateway,
        UNDEF
    }
}
