/*
 * Loads Modbus device definitions from an XML file into two name-keyed maps, one for devices and
 * one for registers, and fills combo boxes from them. LoadXml builds a ModbusDevice from each
 * DEVICE element. Each device constructor calls AddRegister for every register it parses, so the
 * register map fills while devices are being built. In both maps the first definition of a name
 * wins, and later duplicates are only logged at debug level. Lookups return null for names they
 * don't hold.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Seal.Logger;

namespace Seal.Workspace.DratefenDevices
{
    public class DratefenDeviceModel
    {
        WorkspaceManager _mngr;
        Dictionary<string, ModbusDevice> _devices;
        /// <summary>
        /// Keyed by register name across all devices, so a name defined in two devices resolves to
        /// the one loaded first.
        /// </summary>
        Dictionary<string, ModbusDeviceRequest> _regs;

        public DratefenDeviceModel(WorkspaceManager mngr)
        {
            _mngr = mngr;
            _devices = new Dictionary<string, ModbusDevice>();
            // Both maps are created here, before LoadXml runs, because each ModbusDevice
            // constructor calls AddRegister on this model while it parses.
            _regs = new Dictionary<string, ModbusDeviceRequest>();
        }

        public void LoadXml(string path)
        {
            if (path != null)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                XmlNodeList list = xmlDoc.GetElementsByTagName("ZBUS");

                if (list != null && list[0] != null)
                {
                    XmlAttribute att = ((XmlElement)list[0]).Attributes["Generated"];
                    if (att != null) LogHelper.Message.AddItem(LogLevel.INFO, LogFacility.CONFIG, string.Format("Dratefen Devices Model {0}", att.Value));
                }

                list = xmlDoc.GetElementsByTagName("DEVICE");

                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        // The device and its registers are built before the name check, so the
                        // registers of a device rejected as a duplicate are already in the
                        // register map.
                        ModbusDevice d = new ModbusDevice(this, node);
                        if (!_devices.ContainsKey(d.Name))
                        {
                            _devices.Add(d.Name, d);
                        }
                        else
                        {
                            LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.CONFIG, string.Format(Properties.Resources.FormatDebugDuplicateDefinition, d.Name));
                        }
                    }
                }
            }
        }
       
        public ModbusDevice GetDevice(string name)
        {
            if (_devices != null && _devices.ContainsKey(name)) return _devices[name];
            return null;
        }

        public ModbusDeviceRequest GetRegister(string name)
        {
            if (_regs != null && _regs.ContainsKey(name)) return _regs[name];
            return null;
        }

        public void AddRegister(ModbusDeviceRequest reg)
        {
            if (_regs != null && !_regs.ContainsKey(reg.Name)) _regs.Add(reg.Name, reg);
            else LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.CONFIG, string.Format(Properties.Resources.FormatDebugDuplicateDefinition, reg.Name));
        }

        public void PopulateHostTypeCombo(ComboBox ctrl)
        {
            if (_devices != null && _devices.Count >= 0)
            {
                foreach (ModbusDevice d in _devices.Values)
                {
                    ctrl.Items.Add(d);
                }
            }
        }

        public void PopulateHostTypeCombo(ComboBox ctrl, int baud, int parity, int stopbits)
        {
            if (_devices != null && _devices.Count >= 0)
            {
                foreach (ModbusDevice d in _devices.Values)
                {
                    // A device is added only if its first RS485 bus accepts the baud, parity and
                    // stop bits, so devices with no RS485 bus are left out. Items are appended to
                    // any already in the control.
                    if (d.IsUartConfigurationAllowed(baud, parity, stopbits)) ctrl.Items.Add(d);
                }
            }
        }
    }
}
