/*
 * Shared enums and a delegate for the project model: Modbus control and register modes, the four
 * register tables, a project-update event handler signature, and bit flags selecting which parts
 * of a project to import.
 */
using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;
using BraroVan.GraphModel;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Data;
using BraroVan.Easy.Project.Data;

namespace BraroVan
{
    public enum ModbusControlMode
    {
        Read = 0,
        Write = 1,
        ReadUpdateWrite = 2,
        WriteReadVerify = 3
    }

    public enum ModbusRegMode
    {
        ReadOnly = 0,
        ReadWrite = 1
    }

    public enum ModbusRegisterTable
    {
        HoldingRegister = 0,
        InputRegister = 1,
        Coil = 2,
        DiscreteInput = 3,
    }

    public delegate void ProjectUpdateEventHandler(object sender, EventArgs e);


    /// <summary>
    /// Each value is its own bit, spaced in hexadecimal steps, so they combine with OR, e.g.
    /// Settings | Points is 0x010001, and are tested with HasFlag or a bitwise AND.
    /// </summary>
    [Flags]
    public enum ProjectImportFlags
    {
        None = 0x0000,
        Settings = 0x0001,
        Configs = 0x0010,
        Admin = 0x0100,
        AdminRTC = 0x0200,
        AdminGSM = 0x0400,
        AdminETH = 0x0800,
        AdminCLOUD = 0x1000,
        AdminUSERS = 0x2000,
        Points = 0x010000,
        MasterModbus = 0x100000,
    }
}
