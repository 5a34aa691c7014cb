/*
 * Bus master interface and protocol choices, each enumeration ending with UNDEF as its last value.
 */
using System.Windows.Forms;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.BusMaster
{
    public enum BusMasterComInterface { RS485, ETH, UNDEF }

    public enum BusMasterComProtocol { ModbusRtu, ModbusServer, ModbusBridge, ModbusGateway, UNDEF }
}
