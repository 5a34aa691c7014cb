/*
 * Communication interfaces and Modbus protocol variants for a bus master, each including UNDEF.
 */
namespace Seal.Document.ModbusMaster
{
    public enum BusMasterComInterface { RS485, ETH, UNDEF }

    public enum BusMasterComProtocol { ModbusRtu, ModbusServer, ModbusBridge, ModbusGateway, UNDEF }
}
