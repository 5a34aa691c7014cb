using System.Collections.Generic;
using System.Xml;

#pragma warning disable 1591

namespace Seal.Workspace.DratefenDevices
{
    public class Device
    {
        private DratefenDeviceModel _mngr;
        private List<DeviceBus> _busses; //BUS infos
        private List<DeviceRequest> _regs; //REG infos
        public string Name;
        public string Label;
        public string Description;

        public DratefenDeviceModel Manager { get { return _mngr; } }

        public Device(DratefenDeviceModel mngr, XmlNode xml)
        {
            if (xml != null)
            {
                _mngr = mngr;

                //general attributes
                XmlElement el = xml as XmlElement;
                XmlAttribute att = el.Attributes["Name"];
                if (att != null)
                    Name = att.Value;
                att = el.Attributes["Label"];
                if (att != null)
                    Label = att.Value;

                XmlNodeList nl = el.GetElementsByTagName("DESCRIPTION");
                if (nl != null && nl[0] != null)
                    Description = nl[0].InnerText;

                //Bus
                _busses = new List<DeviceBus>();
                nl = el.GetElementsByTagName("BUS");
                if (nl != null)
                {
                    foreach (XmlNode xn in nl)
                    {
                        DeviceBus dv = new DeviceBus(this, xn);
                        _busses.Add(dv);
                    }
                }

                //Registers
                _regs = new List<DeviceRequest>();
                nl = el.GetElementsByTagName("REG");
                if (nl != null)
                {
                    foreach (XmlNode xn in nl)
                    {
                        DeviceRequest dr = new DeviceRequest(this, xn);
                        _regs.Add(dr);
                        _mngr.AddRegister(dr);
                    }
                }
            }
        }
        /// <summary>
        /// Check if the device has got the property IsModbusTcpIpServer set
        /// </summary>
        public bool IsModbusTcpIpServer
        {
            get
            {
                foreach (DeviceBus dv in _busses)
                {
                    if (dv.IsModbusTcpIpServer)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Check if the device has got the property IsModbusRtuDevice set
        /// </summary>
        public bool IsModbusRtuDevice
        {
            get
            {
                foreach (DeviceBus dv in _busses)
                {
                    if (dv.IsModbusRtuDevice)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Return the list of supported baud rates
        /// </summary>
        /// <returns></returns>
        public List<int> GetBaudRates()
        {
            foreach (DeviceBus bus in _busses)
            {
                if (bus.IsRS485)
                    return bus.BaudRates;
            }
            return null;
        }
        /// <summary>
        /// Check if the bus supports the given baud rate
        /// </summary>
        public bool IsBaudRateAllowed(int baud)
        {
            foreach (DeviceBus bus in _busses)
            {
                if (bus.IsRS485)
                    return bus.IsBaudRateAllowed(baud);
            }
            return false;
        }
        /// <summary>
        /// Check if the bus supports the given UART configuration
        /// </summary>
        public bool IsUartConfigurationAllowed(int baud, int parity, int stopbits)
        {
            foreach (DeviceBus bus in _busses)
            {
                if (bus.IsRS485)
                    return bus.IsUartConfigurationAllowed(baud, parity, stopbits);
            }
            return false;
        }
        /// <summary>
        /// Populate a register type combo box management
        /// </summary>
        public void PopulateRegisterTypeCombo(System.Windows.Forms.ComboBox ctrl)
        {
            if (_regs != null && _regs.Count >= 0)
            {
                foreach (DeviceRequest req in _regs)
                {
                    ctrl.Items.Add(req);
                }
            }
        }
        #region Overrides
        public override string ToString()
        {
            return Label;
        }
        #endregion
    }
}
#pragma warning restore 1591
