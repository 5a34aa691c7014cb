/*
 * Reads device definitions from the DEVICE elements of an XML model file into a name-keyed
 * dictionary. It also keeps a second name-keyed table of registers handed in through AddRegister.
 * It fills WinForms combo boxes with the loaded devices, either all of them or only those that
 * accept a given UART setting. In both tables the first entry for a name is kept, and later
 * duplicates are only logged at debug level through the project.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using BraroVan.ProjectModel;

namespace BraroVan.DratefenDeviceModel
{
    public class DratefenDeviceModelManager
    {
        public ProjectManager Project { get { return _project; } }

        private ProjectManager                      _project;
        private Dictionary<string, DratefenDevice>    _devices;
        private Dictionary<string, DratefenDeviceRegister> _regs;

        public DratefenDeviceModelManager(ProjectManager project)
        {
            _project = project;
            _devices = new Dictionary<string, DratefenDevice>();
            _regs = new Dictionary<string, DratefenDeviceRegister>();
        }

        /// <summary>
        /// A null filename loads nothing. Otherwise every DEVICE element anywhere in the document
        /// becomes one DratefenDevice, and a second call with another file adds to the devices
        /// already loaded.
        /// </summary>
        public void LoadModelXml(string filename)
        {
            if (filename != null)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver set, the document does not fetch external DTDs or entities that
                // the file references.
                doc.XmlResolver = null;
                doc.Load(filename);
                System.Xml.XmlNodeList nodeListDevice = doc.GetElementsByTagName("DEVICE");
                if (nodeListDevice != null)
                {
                    foreach (System.Xml.XmlNode nodeDevice in nodeListDevice)
                    {
                        DratefenDevice dev = new DratefenDevice(this, nodeDevice);
                        if (!_devices.ContainsKey(dev.Name))
                        {
                            _devices.Add(dev.Name, dev);
                        }
                        else
                        {
                            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, dev.Name + " Duplicate Definition");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown name; a null name makes the dictionary lookup throw.
        /// </summary>
        public DratefenDevice GetDevice(string name)
        {
            if (_devices != null && _devices.ContainsKey(name))
            {
                return _devices[name];
            }
            return null;
        }

        public DratefenDeviceRegister GetRegister(string name)
        {
            if (_regs != null && _regs.ContainsKey(name))
            {
                return _regs[name];
            }
            return null;
        }

        public void AddRegister(DratefenDeviceRegister reg)
        {
            if (_regs != null && !_regs.ContainsKey(reg.Name))
            {
                _regs.Add(reg.Name, reg);
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, reg.Name + " Duplicate Definition");
            }
        }

        /// <summary>
        /// Appends to the combo's existing items without clearing them, in the dictionary's
        /// enumeration order.
        /// </summary>
        public void PopulateHostTypeCombo(ComboBox ctrl)
        {
            if (_devices != null && _devices.Count >= 0)
            {
                foreach (DratefenDevice dev in _devices.Values)
                {
                    ctrl.Items.Add(dev);
                }
            }
        }

        public void PopulateHostTypeCombo(ComboBox ctrl, int baud, int parity, int stopbits)
        {
            if (_devices != null && _devices.Count >= 0)
            {
                foreach (DratefenDevice dev in _devices.Values)
                {
                    // The device decides whether it accepts this baud, parity and stop-bit
                    // combination, and devices that reject it are left out of the list.
                    if (dev.IsUartConfigurationAllowed(baud, parity, stopbits))
                    {
                        ctrl.Items.Add(dev);
                    }
                }
            }
        }
    }
}
