/*
 * Holds one Modbus device definition parsed from a DEVICE element: its name, label, description,
 * register limit, buses and registers. The constructor reads every BUS and REG descendant in
 * document order. It also hands each register to the owning DratefenDeviceModel, so the register
 * can be found by name across devices. The TCP and RTU flags are true if any bus reports them. The
 * baud and UART checks consult only the first RS485 bus. Register lookups scan this device's own
 * list and return the first match or null.
 */
using System.Xml;
using System.Collections.Generic;
using IxvaBex;
using Seal.Document.ExtendedVariables;
using System.Windows.Forms;

namespace Seal.Workspace.DratefenDevices
{
    /// <summary>
    /// Definition of a Modbus device
    /// </summary>
    public class ModbusDevice
    {
        #region Variables
        private DratefenDeviceModel _mngr;
        List<ModbusDeviceBus> _busses = null;
        List<ModbusDeviceRequest> _regs = null;

        public DratefenDeviceModel Manager
        {
            get { return (_mngr); }
        }

        public string Name = null;
        public string Label = null;
        public string Description = null;

        /// <summary>
        /// Stays at the ModbusHelper read limit unless a MaxRegisters attribute is present.
        /// </summary>
        public int MaxRegisters = ModbusHelper.MAX_READ_QTY;

        #endregion

        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ModbusDevice(DratefenDeviceModel mngr, XmlNode xml)
        {
            // With no XML the constructor returns at once, leaving the manager unset and both
            // lists null.
            if (xml == null) return;
            _mngr = mngr;
            XmlElement xmlElem = xml as XmlElement;
            XmlAttribute attr;
            attr = xmlElem.Attributes["Name"];
            if (attr != null) Name = attr.Value;
            attr = xmlElem.Attributes["Label"];
            if (attr != null) Label = attr.Value;
            attr = xmlElem.Attributes["MaxRegisters"];
            if (attr != null) MaxRegisters = DataHelper.ParseS32(attr.Value);
            XmlNodeList list;
            list = xmlElem.GetElementsByTagName("DESCRIPTION");
            if (list != null && list[0] != null) Description = list[0].InnerText;

            _busses = new List<ModbusDeviceBus>();
            list = xmlElem.GetElementsByTagName("BUS");
            if (list != null)
            {
                foreach (XmlNode node in list)
                {
                    ModbusDeviceBus b = new ModbusDeviceBus(this, node);
                    _busses.Add(b);
                }
            }

            _regs = new List<ModbusDeviceRequest>();
            // GetElementsByTagName searches all descendants, so REG elements are found at any
            // depth under the DEVICE, not only as direct children.
            list = xmlElem.GetElementsByTagName("REG");
            if (list != null)
            {
                foreach (XmlNode node in list)
                {
                    ModbusDeviceRequest r = new ModbusDeviceRequest(this, node);
                    _regs.Add(r);
                    // The same object goes into this device's list and, unless its name is already
                    // taken, into the model's name map. A duplicate name therefore stays only in
                    // the device list.
                    _mngr.AddRegister(r);
                }
            }
        }

        public bool IsModbusTcpIpServer
        {
            get
            {
                foreach (ModbusDeviceBus b in _busses)
                {
                    if (b.IsModbusTcpIpServer) return true;
                }
                return false;
            }
        }

        #region RS485
        public bool IsModbusRtuDevice
        {
            get
            {
                foreach (ModbusDeviceBus b in _busses)
                {
                    if (b.IsModbusRtuDevice) return true;
                }
                return false;
            }
        }

        public List<int> GetBaudRates()
        {
            foreach (ModbusDeviceBus b in _busses)
            {
                // Returns the rates of the first RS485 bus only; later RS485 buses are never
                // consulted. Null means the device has no RS485 bus.
                if (b.IsRS485) return b.BaudRates;
            }
            return null;
        }

        public bool IsBaudRateAllowed(int baud)
        {
            foreach (ModbusDeviceBus b in _busses)
            {
                if (b.IsRS485) return b.IsBaudRateAllowed(baud);
            }
            return false;
        }

        public bool IsUartConfigurationAllowed(int baud, int parity, int stopbits)
        {
            foreach (ModbusDeviceBus b in _busses)
            {
                if (b.IsRS485) return b.IsUartConfigurationAllowed(baud, parity, stopbits);
            }
            return false;
        }
#endregion

        public void PopulateRegisterTypeCombo(ComboBox ctrl)
        {
            if (_regs != null && _regs.Count >= 0)
            {
                foreach (ModbusDeviceRequest c in _regs)
                {
                    ctrl.Items.Add(c);
                }
            }
        }

        public ModbusDeviceRequest GetRegisterFromExendedEntityNumber(int num)
        {
            foreach (ModbusDeviceRequest c in _regs)
            {
                if (c.ExtendedEntityNumber == num) return c;
            }
            return null;
        }

        public ModbusDeviceRequest GetRegister(int addr)
        {
            foreach (ModbusDeviceRequest c in _regs)
            {
                // Matches on RequestAddress only and ignores the entity table, so two registers at
                // the same address in different tables resolve to whichever comes first in the
                // XML.
                if (c.RequestAddress == addr) return c;
            }
            return null;
        }

        public ModbusDeviceRequest GetRegister(string name)
        {
            if (name != null)
            {
                foreach (ModbusDeviceRequest c in _regs)
                {
                    if (c.Name == name) return c;
                }
            }
            return null;
        }

        public override string ToString()
        {
            return Label;
        }
        #endregion
    }

}
