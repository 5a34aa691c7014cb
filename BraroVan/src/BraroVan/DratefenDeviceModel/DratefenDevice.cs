using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;  // System.Xml.dll

namespace BraroVan.DratefenDeviceModel
{
    /// <summary>
    /// Dratefen Device Class
    /// </summary>
    public class DratefenDevice
    {
        // Owner Device Model Manager
        private DratefenDeviceModelManager _mngr;
        // Device Attributes
        public String Name;
        public String Label;
        public String Description;

        private List<DratefenDeviceBus> _busses;
        private List<DratefenDeviceRegister> _regs;

        /// <summary>
        /// Read Only Property
        /// </summary>
        public DratefenDeviceModelManager Manager
        {
            get { return _mngr; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DratefenDevice(DratefenDeviceModelManager mngr, XmlNode xml)
        {
            if (xml != null)
            {
                _mngr = mngr;
                // The node must be an element, otherwise the attribute reads throw.
                XmlElement attElm = xml as XmlElement;
                // Read Attributes
                XmlAttribute att = attElm.Attributes["Name"];
                if (att != null)
                {
                    Name = att.Value;
                }
                att = attElm.Attributes["Label"];
                if (att != null)
                {
                    Label = att.Value;
                }
                // Read Children
                XmlNodeList list = attElm.GetElementsByTagName("DESCRIPTION");
                // Only the first DESCRIPTION found is used, including one nested in a child
                // element.
                if (list != null && list[0] != null)
                {
                    Description = list[0].InnerText;
                }
                // Create Busses
                _busses = new List<DratefenDeviceBus>();
                // A BUS element found anywhere under the device is read, each in document order.
                list = attElm.GetElementsByTagName("BUS");
                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        // A bus built from a null node keeps UNDEF settings and null lists.
                        DratefenDeviceBus bus = new DratefenDeviceBus(this, node);
                        _busses.Add(bus);
                    }
                }
                // Create Device Registers
                _regs = new List<DratefenDeviceRegister>();
                list = attElm.GetElementsByTagName("REG");
                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        DratefenDeviceRegister reg = new DratefenDeviceRegister(this, node);
                        _regs.Add(reg);
                        // Every register is also added to the manager, so the manager must be set
                        // before this loop.
                        _mngr.AddRegister(reg);
                    }
                }
            }
        }

        /// <summary>
        /// Read Only Property
        /// </summary>
        public bool IsModbusTcpIpServer
        {
            // Throws when the device was built from a null node, because _busses stays null.
            get
            {
                // Search each bus to see if the device is a Modbus server
                foreach(DratefenDeviceBus bus in _busses)
                {
                    if (bus.IsModbusTcpIpServer)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Read Only Property
        /// </summary>
        public bool IsModbusRtuDevice
        {
            get
            {
                // Search each bus to see if the device is a Modbus RTU device
                foreach (DratefenDeviceBus bus in _busses)
                {
                    if (bus.IsModbusRtuDevice)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Get all defined baudrate on this device
        /// </summary>
        public List<Int32> GetBaudRates()
        {
            // Search for the first RS485 bus
            foreach (DratefenDeviceBus bus in _busses)
            {
                if (bus.IsRS485)
                {
                    return bus.BaudRates;
                }
            }
            // Null means the device has no RS485 bus.
            return null;
        }

        /// <summary>
        /// Indicate if a Baudrate is Allowed
        /// </summary>
        public bool IsBaudRateAllowed(Int32 baud)
        {
            // Search for the first RS485 bus
            foreach (DratefenDeviceBus bus in _busses)
            {
                if (bus.IsRS485)
                {
                    return bus.IsBaudRateAllowed(baud);
                }
            }
            // A device with no RS485 bus allows no baud rate.
            return false;
        }

        /// <summary>
        /// Indicate if Serial Device UART configuration is Allowed
        /// </summary>
        public bool IsUartConfigurationAllowed(Int32 baud, Int32 parity, Int32 stopbits)
        {
            // Search for the first RS485 bus
            foreach (DratefenDeviceBus bus in _busses)
            {
                if (bus.IsRS485)
                {
                    return bus.IsUartConfigurationAllowed(baud, parity, stopbits);
                }
            }
            return false;
        }

        /// <summary>
        /// Populate a combo box with the device registers
        /// </summary>
        public void PopulateRegisterTypeCombo(ComboBox ctrl)
        {
            // Count is never negative, so only the null check matters; items are added without
            // clearing the combo first.
            if (_regs != null && _regs.Count >= 0)
            {
                foreach (DratefenDeviceRegister reg in _regs)
                {
                    // The combo shows each register by its ToString text.
                    ctrl.Items.Add(reg);
                }
            }
        }

        /// <summary>
        /// ToString() returns the device label
        /// </summary>
        public override String ToString()
        {
            // Null when the device XML had no Label attribute.
            return Label;
        }

    }
}
