/*
 * Models one bus channel of a Modbus master, either a serial port or an Ethernet bridge or server,
 * with its label, enable flag, line or network settings and its list of ModbusHost objects. A
 * channel is built in one of two ways: from a bus id and interface, taking serial defaults from
 * the manager, or from a CHANNEL XML element, which also builds each HOST and registers it with
 * the manager. WriteToXml writes the same attributes that the XML constructor reads. A tree node
 * for the outliner is built lazily and its children are rebuilt whenever hosts change. Remove
 * tears everything down and leaves the object unusable, and the static index counter shared by all
 * channels must be reset with ResetIndex before numbering starts again.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

using Seal.Elements;
using Seal.Workspace;
using Seal.Rtu;

using Seal.Document.Data;
using Seal.Document.RtuWrappers;

namespace Seal.Document.ModbusMaster
{
    /// <summary>
    /// Pairs an id with a numeric rate; Label is the rate's decimal text, so 9600 gives "9600", and
    /// it serves as the combo-box text and as the BaudRate attribute value.
    /// </summary>
    public class UartBaudRate
    {
        public int Id;
        public int Value;
        public string Label;

        public UartBaudRate(int id, int value)
        {
            Id = id;
            Value = value;
            Label = value.ToString();
        }

        public override string ToString()
        {
            return Label;
        }
    }

    /// <summary>
    /// Pairs an id with a caller-supplied label; the Id is passed to the host-type lookup and the
    /// Label is saved to XML.
    /// </summary>
    public class UartParity
    {
        public int Id;
        public string Label;

        public UartParity(int id, string label)
        {
            Id = id;
            Label = label;
        }

        public override string ToString()
        {
            return Label;
        }
    }

    public class ModbusChannel
    {
        /// <summary>
        /// Shared by every channel: constructors take the next name index from it, and loading from
        /// XML moves it past any loaded index so that new channels do not reuse one.
        /// </summary>
        private static int _nextIdx = 0;
        private MasterModbusModel _mngr;
        //
        private DataNameTopic _nametopic;
        private string _label;
        private string _description;
        //
        private bool _isEnabled;
        //
        private int _busId;
        private BusMasterComInterface _busInterface;
        private BusMasterComProtocol _busProtocol;
        //
        private List<ModbusHost> _hosts;
        //
        private UartBaudRate _selectedBaudRate;
        private UartParity _selectedParity;
        private UartStopBits _selectedStopBits;
        /// <summary>
        /// Stored in tenths; the default 10 reads as 1.0 through SelectedTimeout.
        /// </summary>
        private uint _selectedTimeout = 10;
        /// <summary>
        /// Stored in tenths; the default 1 reads as 0.1 through SelectedDelay.
        /// </summary>
        private uint _selectedDelay = 1;
        //
        private uint _selectedPort = 502;
        private IPAddress _selectedIpAddress;
        //
        private TreeNode _outlinerNode;
        //
        public bool IsNew = true;

        //Global
        public string Name { get { return _nametopic.Name; } }
        public string Label { get { return _label; } set { _label = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        public bool IsEnabled { get { return _isEnabled; } set { _isEnabled = value; } }
        public bool IsControlEnabled { get { return _isEnabled; } }

        /// <summary>
        /// Reads _hosts.Count directly, so it needs the host list, which is null when the manager
        /// was null at construction and after Remove.
        /// </summary>
        public bool IsLinked { get { return _hosts.Count > 0; } }
        public bool IsRemovable
        {
            get
            {
                // Only Ethernet channels report as removable; serial channels never do.
                return _busInterface == BusMasterComInterface.ETH;
            }
        }

        /// <summary>
        /// Hosts may be added only to a labelled serial channel or a labelled Ethernet bridge; an
        /// Ethernet server channel, or any channel without a label, returns false.
        /// </summary>
        public bool IsAddHostAllowed
        {
            get
            {
                if (_label != null)
                {
                    if (_busInterface == BusMasterComInterface.SerialPort) return true;
                    if (_busInterface == BusMasterComInterface.ETH &&
                        _busProtocol == BusMasterComProtocol.ModbusBridge) return true;
                }
                return false;
            }
        }

        public int BusID
        {
            get { return _busId; }
            set { _busId = value; }
        }

        public BusMasterComInterface BusInterface
        {
            get { return _busInterface; }
        }

        public BusMasterComProtocol BusProtocol
        {
            get { return _busProtocol; }
        }

        /// <summary>
        /// Returns the single host of an Ethernet server channel; with zero or several hosts, or
        /// for any other kind of channel, it returns null.
        /// </summary>
        public ModbusHost TcpIpServerReference
        {
            get
            {
                if (_busInterface == BusMasterComInterface.ETH &&
                    _busProtocol == BusMasterComProtocol.ModbusServer &&
                    _hosts != null && _hosts.Count == 1) return _hosts[0];
                return null;
            }
        }

        public MasterModbusModel Manager
        {
            get { return _mngr; }
        }

        //Protocol RtUart 
        public UartBaudRate SelectedBaudRate
        {
            get { return _selectedBaudRate; }
            set { _selectedBaudRate = value; }
        }

        public UartParity SelectedParity
        {
            get { return _selectedParity; }
            set { _selectedParity = value; }
        }

        public UartStopBits SelectedStopBits
        {
            get { return _selectedStopBits; }
            set { _selectedStopBits = value; }
        }

        //Protocol ModbusTcpIp
        public uint BusEthPort
        {
            get { return _selectedPort; }
        }

        /// <summary>
        /// Decimal view of the port for numeric UI controls; the setter truncates any fraction, and
        /// a value outside the uint range throws OverflowException.
        /// </summary>
        public decimal SelectedPort
        {
            get { return _selectedPort; }
            set { _selectedPort = (uint)value; }
        }

        public string SelectedIpAddress
        {
            get 
            {
                if (_selectedIpAddress != null) return _selectedIpAddress.ToString();
                return "0.0.0.0";
            }
            set
            {
                IPAddress ipAddress;
                if (IPAddress.TryParse(value, out ipAddress))
                {
                    _selectedIpAddress = ipAddress;
                }
                else _selectedIpAddress = null;
            }
        }

        public uint BusRs485Timeout
        {
            get { return _selectedTimeout; }
        }

        /// <summary>
        /// Converts between tenths and a decimal: a stored 25 reads 2.5, and setting 1.25 stores
        /// (uint)12.5, which is 12 because the fraction is dropped.
        /// </summary>
        public decimal SelectedTimeout
        {
            get { return ((decimal)_selectedTimeout) / 10; }
            set { _selectedTimeout = (uint)(value * 10); }
        }

        public uint BusRs485Delay
        {
            get { return _selectedDelay; }
        }

        /// <summary>
        /// Same tenths scaling as SelectedTimeout: setting 0.3 stores 3, and a stored 7 reads 0.7.
        /// </summary>
        public decimal SelectedDelay
        {
            get { return ((decimal)_selectedDelay) / 10; }
            set { _selectedDelay = (uint)(value * 10); }
        }

        /// <summary>
        /// With a null manager only the name topic is created, so _hosts stays null, the index is
        /// not taken, and the host methods do nothing or return null or false.
        /// </summary>
        public ModbusChannel(MasterModbusModel mngr, int busid, BusMasterComInterface comif, BusMasterComProtocol compro)
        {
            _nametopic = new DataNameTopic("CHN", "COM");
            if (mngr != null)
            {
                _mngr = mngr;
                _busId = busid;
                _busInterface = comif;
                _busProtocol = compro;

                // Each channel built this way gets the current counter value and then advances it,
                // which keeps indices distinct until ResetIndex.
                _nametopic.Index = _nextIdx++;

                if (comif == BusMasterComInterface.SerialPort)
                {
                    _label = DataHelper.StringElementLabel(Properties.Resources.ModbusRs485PortLabel, busid);
                    // Bus ids 0 and 1 get fixed descriptions, while any other serial id gets a
                    // formatted one.
                    if (busid == 0) _description = Properties.Resources.ModbusRs485Port1Description;
                    else if (busid == 1) _description = Properties.Resources.ModbusRs485Port2Description;
                    else _description = DataHelper.StringElementDescription(Properties.Resources.FormatModbusRs485PortDescription, busid);
                }
                else
                {
                    // Ethernet channels are numbered after the serial ones: with two RS485
                    // channels, bus id 2 gives ipidx 0 and bus id 3 gives ipidx 1.
                    int ipidx = busid - _mngr.Rtu.Rs485Channels;
                    if (compro == BusMasterComProtocol.ModbusBridge)
                    {
                        _label = DataHelper.StringElementLabel(Properties.Resources.ModbusTcpIpBridgeLabel, ipidx);
                        _description = DataHelper.StringElementDescription(Properties.Resources.FormatModbusTcpIpBridgeDescription, ipidx);
                    }
                    else
                    {
                        _label = DataHelper.StringElementLabel(Properties.Resources.ModbusTcpIpServerLabel, ipidx);
                        _description = DataHelper.StringElementDescription(Properties.Resources.FormatModbusTcpIpServerDescription, ipidx);
                    }
                }

                // predefined protocol RtUart parameters 
                if (comif == BusMasterComInterface.SerialPort)
                {
                    // Only serial channels get default baud rate, parity and stop bits; Ethernet
                    // channels keep port 502 and no address.
                    _selectedBaudRate = _mngr.GetDefaultBaudRate();
                    _selectedParity = _mngr.GetDefaultParity();
                    _selectedStopBits = _mngr.GetDefaultStopBits();
                }

                _hosts = new List<ModbusHost>();
            }
        }

        /// <summary>
        /// With null xml only the name topic exists and _hosts stays null; with a non-null element,
        /// a null manager throws as soon as a serial channel's line settings or any HOST are read.
        /// </summary>
        public ModbusChannel(MasterModbusModel mngr, XmlNode xml)
        {
            _nametopic = new DataNameTopic("CHN", "COM");
            if (xml != null)
            {
                _mngr = mngr;
                IsNew = false;

                // The cast assumes an element node, so any other node kind throws
                // InvalidCastException.
                XmlElement elemxml = (XmlElement)xml;
                XmlAttribute xmlnp = elemxml.Attributes["Name"];
                // A parsable Name keeps its index and raises the counter past it, so loading index
                // 5 while the counter is 3 sets it to 6; otherwise a fresh index is taken.
                if (xmlnp != null && xmlnp.Value != null && _nametopic.ParseIndex(xmlnp.Value))
                {
                    if (_nametopic.Index >= _nextIdx) _nextIdx = _nametopic.Index+1;
                }
                else _nametopic.Index = _nextIdx++;

                xmlnp = elemxml.Attributes["BusId"];
                // Any missing attribute leaves its field at its default, so bus id 0, disabled,
                // and the enum fields at their zero value.
                if (xmlnp != null && xmlnp.Value != null) _busId = DataHelper.ParseS32(xmlnp.Value);

                xmlnp = elemxml.Attributes["Enabled"];
                if (xmlnp != null && xmlnp.Value != null) _isEnabled = DataHelper.ParseBoolean(xmlnp.Value);

                xmlnp = elemxml.Attributes["BusInterface"];
                if (xmlnp != null && xmlnp.Value != null) _busInterface = MasterModbusModel.ParseBusMasterComInterface(xmlnp.Value);

                xmlnp = elemxml.Attributes["BusProtocol"];
                if (xmlnp != null && xmlnp.Value != null) _busProtocol = MasterModbusModel.ParseBusMasterComProtocol(xmlnp.Value);

                xmlnp = elemxml.Attributes["Label"];
                // A missing Label leaves _label null, which makes IsAddHostAllowed false and
                // GetOutlinerTreeNode return null.
                if (xmlnp != null) _label = xmlnp.Value;

                // Which settings are read depends on the BusInterface value parsed just above,
                // mirroring the groups WriteToXml writes.
                if (_busInterface == BusMasterComInterface.SerialPort)
                {
                    // predefined protocol RtUart parameters
                    xmlnp = elemxml.Attributes["BaudRate"];
                    // Rates are looked up by the Label text that WriteToXml saved, and the
                    // manager's result is stored as it is.
                    if (xmlnp != null && xmlnp.Value != null) _selectedBaudRate = _mngr.GetBaudRate(xmlnp.Value);

                    xmlnp = elemxml.Attributes["Parity"];
                    if (xmlnp != null && xmlnp.Value != null) _selectedParity = _mngr.GetParity(xmlnp.Value);

                    xmlnp = elemxml.Attributes["StopBits"];
                    if (xmlnp != null && xmlnp.Value != null) _selectedStopBits = _mngr.GetStopBits(xmlnp.Value);

                    xmlnp = elemxml.Attributes["Timeout"];
                    // Timeout and Delay are read back as raw tenths, with no scaling.
                    if (xmlnp != null && xmlnp.Value != null) _selectedTimeout = DataHelper.ParseU32(xmlnp.Value);

                    xmlnp = elemxml.Attributes["Delay"];
                    if (xmlnp != null && xmlnp.Value != null) _selectedDelay = DataHelper.ParseU32(xmlnp.Value);
                }
                else if (_busInterface == BusMasterComInterface.ETH)
                {
                    // predefined protocol ModbusTCP parameters 
                    xmlnp = elemxml.Attributes["Port"];
                    if (xmlnp != null && xmlnp.Value != null) _selectedPort = DataHelper.ParseU32(xmlnp.Value);

                    xmlnp = elemxml.Attributes["IpAddress"];
                    IPAddress ipAddress;
                    // An address that does not parse is skipped and leaves the field null.
                    if (xmlnp != null && xmlnp.Value != null && IPAddress.TryParse(xmlnp.Value, out ipAddress))
                    {
                        _selectedIpAddress = ipAddress;
                    }
                }
                //
                XmlNodeList list;
                // GetElementsByTagName searches all descendants in document order; WriteToXml puts
                // the channel's own DESCRIPTION before HOSTS, so that one is found first when it
                // is present.
                list = elemxml.GetElementsByTagName("DESCRIPTION");
                if (list != null && list[0] != null) _description = list[0].InnerText;

                _hosts = new List<ModbusHost>();
                // HOST elements are matched at any depth, including inside HOSTS; each one gets
                // this channel as parent and is also registered with the manager.
                list = elemxml.GetElementsByTagName("HOST");
                if (list != null)
                {
                    foreach (XmlNode nodexml in list)
                    {
                        ModbusHost host = new ModbusHost(this, nodexml);
                        _hosts.Add(host);
                        _mngr.AddHost(host);
                    }
                }
            }
        }

        /// <summary>
        /// Restarts the numbering shared by all channels, so that a fresh load can reuse indices
        /// from 0.
        /// </summary>
        public static void ResetIndex()
        {
            _nextIdx = 0;
        }

        /// <summary>
        /// The node is built once and cached; later changes to the label or hosts need
        /// UpdateOutlinerTreeNode. A null label returns null without caching, so a later call tries
        /// again.
        /// </summary>
        public TreeNode GetOutlinerTreeNode()
        {
            if (_outlinerNode == null)
            {
                if (_label != null)
                {
                    _outlinerNode = new TreeNode(_label);
                    _outlinerNode.ToolTipText = _description;
                    // The icon key comes from interface and enabled state, and any interface other
                    // than ETH is shown as RS485.
                    if (IsControlEnabled)
                    {
                        if (_busInterface == BusMasterComInterface.ETH)
                        {
                            _outlinerNode.SelectedImageKey = "CHN.ETH";
                            _outlinerNode.ImageKey = "CHN.ETH";
                        }
                        else
                        {
                            _outlinerNode.SelectedImageKey = "CHN.RS485";
                            _outlinerNode.ImageKey = "CHN.RS485";
                        }
                    }
                    else
                    {
                        if (_busInterface == BusMasterComInterface.ETH)
                        {
                            _outlinerNode.SelectedImageKey = "CHN.ETH.DISABLE";
                            _outlinerNode.ImageKey = "CHN.ETH.DISABLE";
                        }
                        else
                        {
                            _outlinerNode.SelectedImageKey = "CHN.RS485.DISABLE";
                            _outlinerNode.ImageKey = "CHN.RS485.DISABLE";
                        }
                    }

                    if (_hosts != null)
                    {
                        // Sorts the list itself, so the sorted order also carries over to later
                        // WriteToXml output.
                        _hosts.Sort();
                        foreach (ModbusHost host in _hosts)
                        {
                            TreeNode hld = host.GetOutlinerTreeNode();
                            if (hld != null) _outlinerNode.Nodes.Add(hld);
                        }
                    }
                    // Tag lets tree event handlers get back from the node to this channel.
                    _outlinerNode.Tag = this;
                }
            }
            return _outlinerNode;
        }

        /// <summary>
        /// Does nothing until the node exists; it refreshes the tooltip, icon and children but not
        /// the node's Text, so a changed label is not shown.
        /// </summary>
        public void UpdateOutlinerTreeNode()
        {
            if (_outlinerNode != null)
            {
                _outlinerNode.ToolTipText = _description;
                if (IsControlEnabled)
                {
                    if (_busInterface == BusMasterComInterface.ETH)
                    {
                        _outlinerNode.SelectedImageKey = "CHN.ETH";
                        _outlinerNode.ImageKey = "CHN.ETH";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "CHN.RS485";
                        _outlinerNode.ImageKey = "CHN.RS485";
                    }
                }
                else
                {
                    if (_busInterface == BusMasterComInterface.ETH)
                    {
                        _outlinerNode.SelectedImageKey = "CHN.ETH.DISABLE";
                        _outlinerNode.ImageKey = "CHN.ETH.DISABLE";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "CHN.RS485.DISABLE";
                        _outlinerNode.ImageKey = "CHN.RS485.DISABLE";
                    }
                }

                if (_hosts != null)
                {
                    // Children are cleared and re-added after sorting, with each host refreshing
                    // its own node first.
                    _outlinerNode.Nodes.Clear();
                    _hosts.Sort();
                    foreach (ModbusHost host in _hosts)
                    {
                        host.UpdateOutlinerTreeNode();
                        TreeNode hld = host.GetOutlinerTreeNode();
                        if (hld != null) _outlinerNode.Nodes.Add(hld);
                    }
                }
            }
        }

        /// <summary>
        /// Adds items without clearing the control first. With hosts present, a rate is offered
        /// only if every host accepts it, and any host that refuses it drops it; with no hosts, or
        /// after Remove, all manager rates are listed.
        /// </summary>
        public void PopulateBaudRateCombo(ComboBox ctrl)
        {
            if (_hosts != null && _hosts.Count > 0)
            {
                // Restricted BaudRate list
                foreach (UartBaudRate brt in _mngr.UartBaudRates)
                {
                    bool found = true;
                    foreach (ModbusHost hld in _hosts)
                    {
                        if (!hld.IsBaudRateAllowed(brt.Value))
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        ctrl.Items.Add(brt);
                    }
                } 
            }
            else
            {
                //Free BaudRate list
                foreach (UartBaudRate brt in _mngr.UartBaudRates)
                {
                    ctrl.Items.Add(brt);
                }
            }
        }

        public void PopulateHostTypeCombo(ComboBox ctrl)
        {
            // "(custom)" is always the first item added; device types are then filtered by the
            // current line settings only when all three of them are set.
            ctrl.Items.Add("(custom)");

            if (_selectedBaudRate != null && _selectedParity != null && _selectedStopBits != null)
            {
                WorkspaceManager.DratefenDevices.PopulateHostTypeCombo(ctrl, _selectedBaudRate.Value, _selectedParity.Id, _selectedStopBits.Id);
            }
            else
            {
                WorkspaceManager.DratefenDevices.PopulateHostTypeCombo(ctrl);
            }
        }

        /// <summary>
        /// Returns null when the host list is null; it does not check IsAddHostAllowed. Tree
        /// children are rebuilt in list order without sorting, and the node is expanded.
        /// </summary>
        public ModbusHost AddHost(string label, string description)
        {
            if (_hosts != null)
            {
                ModbusHost hld = new ModbusHost(this, label, description);
                _hosts.Add(hld);
                _mngr.AddHost(hld);
                if (_outlinerNode != null)
                {
                    _outlinerNode.Nodes.Clear();
                    foreach (ModbusHost host in _hosts)
                    {
                        TreeNode nhld = host.GetOutlinerTreeNode();
                        if (nhld != null) _outlinerNode.Nodes.Add(nhld);
                    }
                    _outlinerNode.Expand();
                }
                return hld;
            }
            return null;
        }

        public void RemoveHost(ModbusHost host)
        {
            // A host that is not in this channel's list is ignored; host.Remove runs before the
            // host leaves the list.
            if (host != null && _hosts != null && _hosts.Contains(host))
            {
                host.Remove();
                _hosts.Remove(host);

                if (_outlinerNode != null)
                {
                    _outlinerNode.Nodes.Clear();
                    foreach (ModbusHost hld in _hosts)
                    {
                        TreeNode nhld = hld.GetOutlinerTreeNode();
                        if (nhld != null) _outlinerNode.Nodes.Add(nhld);
                    }
                    _outlinerNode.Expand();
                }
            }
        }

        public void RemoveAllHosts()
        {
            if (_hosts != null)
            {
                // Loops over a snapshot, so the loop is not disturbed if a host's Remove changes
                // the list.
                ModbusHost[] array = new ModbusHost[_hosts.Count];
                _hosts.CopyTo(array, 0);
                foreach (ModbusHost host in array)
                {
                    host.Remove();
                }
                _hosts.Clear();
            }
            // Unlike Remove, this keeps an empty list, so hosts can be added again afterwards.
            if (_outlinerNode != null) _outlinerNode.Nodes.Clear();
        }

        /// <summary>
        /// A unit id must lie in 1 to 254 and not be used by another host here; selecthost is
        /// skipped so that a host may keep its own id. If host A has 3, checking A with 3 is true
        /// and checking B with 3 is false, and a null list gives false.
        /// </summary>
        public bool IsAllowedUID(ModbusHost selecthost, int uid)
        {
            if (_hosts != null)
            {
                if (uid < 1 || uid > 254) return false;
                foreach (ModbusHost host in _hosts)
                {
                    if (selecthost != host && host.UID == uid) return false;
                }
                return true;
            }
            return false;
        }

        public void WriteToXml(XmlNode xml)
        {
            // Writes nothing for null xml or an invalid name, and must not be called after Remove
            // because _nametopic is then null.
            if (xml != null && _nametopic.IsValid)
            {
                XmlDocument docxml = xml.OwnerDocument;

                XmlElement elemxml = docxml.CreateElement("CHANNEL");
                XmlNode chnnodexml = elemxml;

                XmlAttribute xmlnp;

                xmlnp = docxml.CreateAttribute("Name");
                xmlnp.Value = _nametopic.Name;
                elemxml.Attributes.Append(xmlnp);

                xmlnp = docxml.CreateAttribute("Label");
                xmlnp.Value = _label;
                elemxml.Attributes.Append(xmlnp);

                xmlnp = docxml.CreateAttribute("BusId");
                xmlnp.Value = _busId.ToString();
                elemxml.Attributes.Append(xmlnp);

                xmlnp = docxml.CreateAttribute("Enabled");
                // Written through ParamBoolean so that the XML constructor's ParseBoolean can read
                // it back.
                xmlnp.Value = DataHelper.ParamBoolean(_isEnabled);
                elemxml.Attributes.Append(xmlnp);

                xmlnp = docxml.CreateAttribute("BusInterface");
                xmlnp.Value = _busInterface.ToString();
                elemxml.Attributes.Append(xmlnp);

                xmlnp = docxml.CreateAttribute("BusProtocol");
                xmlnp.Value = _busProtocol.ToString();
                elemxml.Attributes.Append(xmlnp);

                // Only the settings group that matches the interface is written; baud rate, parity
                // and stop bits are saved by Label and are omitted when unset.
                if (_busInterface == BusMasterComInterface.SerialPort)
                {
                    // predefined protocol RtUart parameters
                    if (_selectedBaudRate != null)
                    {
                        xmlnp = docxml.CreateAttribute("BaudRate");
                        xmlnp.Value = _selectedBaudRate.Label;
                        elemxml.Attributes.Append(xmlnp);
                    }

                    if (_selectedParity != null)
                    {
                        xmlnp = docxml.CreateAttribute("Parity");
                        xmlnp.Value = _selectedParity.Label;
                        elemxml.Attributes.Append(xmlnp);
                    }

                    if (_selectedStopBits != null)
                    {
                        xmlnp = docxml.CreateAttribute("StopBits");
                        xmlnp.Value = _selectedStopBits.Label;
                        elemxml.Attributes.Append(xmlnp);
                    }

                    xmlnp = docxml.CreateAttribute("Timeout");
                    // Timeout and Delay are saved as raw tenths, so a SelectedTimeout of 2.5 is
                    // written as "25".
                    xmlnp.Value = _selectedTimeout.ToString();
                    elemxml.Attributes.Append(xmlnp);

                    xmlnp = docxml.CreateAttribute("Delay");
                    xmlnp.Value = _selectedDelay.ToString();
                    elemxml.Attributes.Append(xmlnp);
                }
                else if (_busInterface == BusMasterComInterface.ETH)
                {
                    // predefined protocol ModbusTCP parameters 
                    xmlnp = docxml.CreateAttribute("Port");
                    xmlnp.Value = _selectedPort.ToString();
                    elemxml.Attributes.Append(xmlnp);

                    if (_selectedIpAddress != null)
                    {
                        xmlnp = docxml.CreateAttribute("IpAddress");
                        xmlnp.Value = _selectedIpAddress.ToString();
                        elemxml.Attributes.Append(xmlnp);
                    }
                }
                //
                if (_description != null)
                {
                    XmlElement xnote = docxml.CreateElement("DESCRIPTION");
                    xnote.InnerText = _description;
                    chnnodexml.AppendChild(xnote);
                }
                //
                if (_hosts != null)
                {
                    // HOSTS is always written when the list exists, even with no hosts; each host
                    // appends its own element to it.
                    XmlNode hldlist = docxml.CreateElement("HOSTS");
                    foreach (ModbusHost hld in _hosts)
                    {
                        hld.WriteToXml(hldlist);
                    }
                    chnnodexml.AppendChild(hldlist);
                }

                // The finished CHANNEL element is attached to the parent only at the end, after
                // all attributes and children are in place.
                xml.AppendChild(chnnodexml);
            }
        }

        /// <summary>
        /// Removes hosts from a snapshot and nulls the list, detaches the tree node, releases the
        /// name topic and drops the manager; after this, Name, IsLinked and WriteToXml would
        /// dereference null fields.
        /// </summary>
        public void Remove()
        {
            if (_hosts != null)
            {
                ModbusHost[] arrayhlds = new ModbusHost[_hosts.Count];
                _hosts.CopyTo(arrayhlds, 0);
                foreach (ModbusHost hld in arrayhlds)
                {
                    hld.Remove();
                }
                _hosts.Clear();
                _hosts = null;
            }

            if (_outlinerNode != null)
            {
                _outlinerNode.Nodes.Clear();
                // Text and Tag are cleared so that a tree still holding the node no longer points
                // at this channel.
                _outlinerNode.Text = null;
                _outlinerNode.Tag = null;
                _outlinerNode = null;
            }
            if (_nametopic != null)
            {
                _nametopic.Remove();
                _nametopic = null;
            }
            _label = null;
            _description = null;

            _mngr = null;
        }
    }
}
