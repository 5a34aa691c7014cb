/*
 * Holds the configuration of one Modbus communication channel inside an XVarModel: either an RS485
 * port or a TCP/IP link running as a plain server or as a bridge. The channel owns a list of
 * XVarHost objects and registers each one with the model as well. It is built in one of three
 * ways: from defaults, from a saved XML node, or from a CSV row. Each way draws its name index
 * from the model's shared XVarChannelNextId counter. WriteToXml, ExportToCSV and ImportFromCSV
 * carry the channel and its hosts to and from storage. A WinForms TreeNode is built lazily,
 * refreshed whenever hosts change, and detached by Remove.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Seal.Elements;
using Seal.Logger;
using IxvaBex;
using Seal.Rtu;
using Seal.Workspace;

namespace Seal.Document.ExtendedVariables
{
    /// <summary>
    /// Most members check _hosts for null before touching hosts. It stays null when a constructor
    /// receives a null manager or a null XML node, and it becomes null again after Remove, so in
    /// those states every host operation does nothing.
    /// </summary>
    public class XVarChannel
    {
        /// <summary>
        /// The owning model. It supplies the channel id counter, the UART choice lists and
        /// defaults, the slave and bridge option switches, the tag limits and the host registry. It
        /// is null when the channel was built with a null manager and again after Remove.
        /// </summary>
        private XVarModel _mngr;


        /// <summary>
        /// Created by every constructor. Its Index comes from the model counter or from the saved
        /// Name attribute. Its IsValid gates both ExportToCSV and WriteToXml.
        /// </summary>
        private DataNameTopic _nametopic;
        /// <summary>
        /// A null label stops GetOutlinerTreeNode from building a node and makes IsEditable false.
        /// </summary>
        private string _label;

        /// <summary>
        /// This is a parameter that gets or sets the 'Label' property of the channel.
        /// </summary>
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                // The new value is stored first, so updateOutlinerLabel pushes the new text to an
                // already built tree node without rebuilding its children.
                _label = value;
                this.updateOutlinerLabel();
            }
        }

        /// <summary>
        /// Used as the tree node tooltip and written as a DESCRIPTION child element only when it is
        /// not null.
        /// </summary>
        private string _description;

        /// <summary>
        /// This is a parameter that gets or sets the 'Description' property of the channel.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// The raw enable flag that is saved to XML and CSV. IsControlEnabled, IsSlaveEnabled and
        /// IsBridgeEnabled each combine it with other conditions.
        /// </summary>
        private bool _isEnabled;
        /// <summary>
        /// This is a boolean indicating if the channel is enabled.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
            }
        }

        /// <summary>
        /// This is a boolean indicating if the channel is enabled and not in Modbus RTU Slave Mode.
        /// </summary>
        public bool IsControlEnabled
        {
            get
            {
                // Uses the raw slave field, not the filtered IsSlaveEnabled property. A stored
                // slave flag therefore blocks control even when the model's OPTION_SLAVE is off.
                // For example, enabled true with raw slave true gives false.
                return _isEnabled && !_isSlaveEnabled;
            }
        }

        /// <summary>
        /// The stored slave choice, saved and loaded as is. Only the IsSlaveEnabled getter filters
        /// it through the model option, while IsControlEnabled, IsNotHostEmpty, IsBridgeEnabled and
        /// IsEditable read this raw value.
        /// </summary>
        private bool _isSlaveEnabled;
        /// <summary>
        /// This is a boolean indicating if Modbus Slave Mode is selected and channel Modbus Master mode is enabled. If true, variables associated to that channel are visible by asynchronous modbus master devices.
        /// </summary>
        public bool IsSlaveEnabled
        {
            get
            {
                // All four conditions must hold. For example, a channel saved with slave mode on
                // reports false here when the model's OPTION_SLAVE is off or when the channel
                // itself is disabled.
                return _mngr != null && _mngr.OPTION_SLAVE && _isEnabled && _isSlaveEnabled;
            }
            set
            {
                _isSlaveEnabled = value;
            }
        }

        /// <summary>
        /// -1 until a UID is set or loaded. XML reading overwrites it only for RS485 channels that
        /// carry a SlaveUid attribute.
        /// </summary>
        private int _slaveUid = -1;
        /// <summary>
        /// This is an integer that gets or sets the UID that identifies this RTU Slave Channel.
        /// </summary>
        public int SlaveUID
        {
            get
            {
                return _slaveUid;
            }
            set
            {
                _slaveUid = value;
            }
        }

        /// <summary>
        /// Decimal view of the slave UID for form controls that work in decimal. The setter casts
        /// to int, which drops any fraction toward zero: 3.7 becomes 3.
        /// </summary>
        public decimal SelectedSlaveUID
        {
            get
            {
                return _slaveUid;
            }
            set
            {
                _slaveUid = (int)value;
            }
        }

        private bool _isBridgeEnabled;
        /// <summary>
        /// This is a boolean indicating if Modbus Bridge Mode is selected and channel Modbus Master mode is enabled. If true, variables associated to that channel are visible by asynchronous modbus master devices.
        /// </summary>
        public bool IsBridgeEnabled
        {
            get
            {
                // Bridge mode needs the model's OPTION_BRIDGE, its own flag, the channel enabled,
                // and the raw slave flag off. Slave mode therefore wins whenever both flags are
                // stored true.
                return _mngr != null && _mngr.OPTION_BRIDGE && _isBridgeEnabled && _isEnabled && !_isSlaveEnabled;
            }
            set
            {
                _isBridgeEnabled = value;
            }
        }

        /// <summary>
        /// Lower bound of the bridge UID range. It is saved and loaded only for RS485 channels,
        /// like the other bridge fields.
        /// </summary>
        private int _bridgeUidMin;
        /// <summary>
        /// This is an integer that gets or sets the UID Min that identifies this TCP/IP Bridge Channel.
        /// </summary>
        public int BridgeUIDMin
        {
            get
            {
                return _bridgeUidMin;
            }
            set
            {
                _bridgeUidMin = value;
            }
        }

        /// <summary>
        /// Decimal view of BridgeUIDMin. The setter truncates any fraction through the int cast.
        /// </summary>
        public decimal SelectedBridgeUIDMin
        {
            get
            {
                return (decimal)_bridgeUidMin;
            }
            set
            {
                _bridgeUidMin = (int)value;
            }
        }

        private int _bridgeUidMax;
        /// <summary>
        /// This is an integer that gets or sets the UID Max that identifies this TCP/IP Bridge Channel.
        /// </summary>
        public int BridgeUIDMax
        {
            get
            {
                return _bridgeUidMax;
            }
            set
            {
                _bridgeUidMax = value;
            }
        }

        /// <summary>
        /// Decimal view of BridgeUIDMax. The setter truncates any fraction through the int cast.
        /// </summary>
        public decimal SelectedBridgeUIDMax
        {
            get
            {
                return (decimal)_bridgeUidMax;
            }
            set
            {
                _bridgeUidMax = (int)value;
            }
        }

        /// <summary>
        /// Offset paired with the bridge UID range. This class only stores and persists it; no
        /// arithmetic on it appears here.
        /// </summary>
        private int _bridgeUidOffset;
        /// <summary>
        /// This is an integer that gets or sets the UID Offset that identifies this TCP/IP Bridge Channel.
        /// </summary>
        public int BridgeUIDOffset
        {
            get
            {
                return _bridgeUidOffset;
            }
            set
            {
                _bridgeUidOffset = value;
            }
        }

        /// <summary>
        /// Decimal view of BridgeUIDOffset. The setter truncates any fraction through the int cast.
        /// </summary>
        public decimal SelectedBridgeUIDOffset
        {
            get
            {
                return (decimal)_bridgeUidOffset;
            }
            set
            {
                _bridgeUidOffset = (int)value;
            }
        }

        /// <summary>
        /// This is a boolean indicating if the channel has at least a host not in Modbus RTU Slave Mode.
        /// </summary>
        public bool IsNotHostEmpty
        {
            get
            {
                // A channel with the raw slave flag set always reports false here, whatever hosts
                // it holds.
                return !_isSlaveEnabled && _hosts.Count > 0;
            }
        }

        /// <summary>
        /// This is a boolean indicating if the channel is removable.
        /// </summary>
        public bool IsRemovable
        {
            get
            {
                // Only TCP/IP channels can be removed. RS485 channels are tied to bus ids that the
                // constructors map to fixed port resources.
                return _busInterface == ModbusComInterface.TcpIpInterface;
            }
        }

        /// <summary>
        /// This is a boolean indicating if the channel is editable in the Settings page.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                // True for a labelled RS485 channel whose raw slave flag is off, or for a labelled
                // TCP/IP bridge. A plain TCP/IP server channel is never editable through this
                // check.
                if (_label != null &&
                    ((_busInterface == ModbusComInterface.Rs485Interface && !_isSlaveEnabled) || (_busInterface == ModbusComInterface.TcpIpInterface && _busProtocol == ModbusComProtocol.ModbusTcpIpBridge)))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// For TCP/IP channels the constructors subtract the model's Rs485ChannelCount from this
        /// value to number the label. The CSV format stores it 1-based: writeCsvData writes _busId
        /// + 1 and ImportFromCSV subtracts 1.
        /// </summary>
        private int _busId;
        /// <summary>
        /// This is an integer that gets or sets the Bus Id associated to this channel. It is used to distinguish different physical com ports or different modbus tcp/ip links.
        /// </summary>
        public int BusID
        {
            get
            {
                return _busId;
            }
            set
            {
                _busId = value;
            }
        }

        /// <summary>
        /// Assigned only in constructors, either from the argument or from the BusInterface XML
        /// attribute. It also chooses which attribute set WriteToXml and the XML constructor
        /// handle.
        /// </summary>
        private ModbusComInterface _busInterface;
        /// <summary>
        /// This is a reference to the type of physical bus interface, because loaded in the metadata.
        /// </summary>
        public ModbusComInterface BusInterface
        {
            get
            {
                return _busInterface;
            }
        }

        /// <summary>
        /// Assigned only in constructors. Together with the interface it separates plain TCP/IP
        /// servers from TCP/IP bridges throughout the CSV import and export logic.
        /// </summary>
        private ModbusComProtocol _busProtocol;
        /// <summary>
        /// This is a reference to the type of bus protocol, because loaded in the metadata.
        /// </summary>
        public ModbusComProtocol BusProtocol
        {
            get
            {
                return _busProtocol;
            }
        }

        /// <summary>
        /// This is a reference to the only host associated to this channel, because this interface has just one host. Otherwise is null.
        /// </summary>
        public XVarHost TcpIpServerReference
        {
            get
            {
                // Returns a host only for a plain TCP/IP server holding exactly one host. Bridges,
                // RS485 channels, and servers with zero or two or more hosts return null.
                if (_busInterface == ModbusComInterface.TcpIpInterface && _busProtocol == ModbusComProtocol.ModbusTcpIp && _hosts != null && _hosts.Count == 1)
                {
                    return _hosts[0];
                }
                return null;
            }
        }

        /// <summary>
        /// This is a reference to the channel manager associated to this channel. 
        /// </summary>
        public XVarModel Manager
        {
            get
            {
                return _mngr;
            }
        }

        /// <summary>
        /// Hosts of this channel. The outliner methods sort it in place, so the sorted order also
        /// carries into later XML and CSV output.
        /// </summary>
        private List<XVarHost> _hosts;

        /// <summary>
        /// The most recently added, copied or imported host. AddHostAndUpdateOutliner uses it to
        /// seed the next host's UID and device reference, and RemoveHostAndUpdateOutliner clears it
        /// when that host goes.
        /// </summary>
        private XVarHost _lastHost;


        /// <summary>
        /// Set only for RS485 channels, either by the constructors or by form binding. TCP/IP
        /// channels leave it null, which sends PopulateHostTypeCombo down its unfiltered path.
        /// </summary>
        private UartBaudRate _selectedBaudRate;
        /// <summary>
        /// This is a reference to the Uart baudrate associated to this channel. Used if the channel is created by the Modbus Master.
        /// All hosts in this channel must have the same RS485 configuration of this channel configuration.
        /// </summary>
        public UartBaudRate SelectedBaudRate
        {
            get
            {
                return _selectedBaudRate;
            }
            set
            {
                _selectedBaudRate = value;
            }
        }

        private UartParity _selectedParity;
        /// <summary>
        /// This is a reference to the Uart parity associated to this channel. Used if the channel is created by the Modbus Master.
        /// All hosts in this channel must have the same RS485 configuration of this channel configuration.
        /// </summary>
        public UartParity SelectedParity
        {
            get
            {
                return _selectedParity;
            }
            set
            {
                _selectedParity = value;
            }
        }

        private UartStopBits _selectedStopBits;
        /// <summary>
        /// This is a reference to the Uart stop bits associated to this channel. Used if the channel is created by the Modbus Master.
        /// All hosts in this channel must have the same RS485 configuration of this channel configuration.
        /// </summary>
        public UartStopBits SelectedStopBits
        {
            get
            {
                return _selectedStopBits;
            }
            set
            {
                _selectedStopBits = value;
            }
        }

        /// <summary>
        /// Kept in tenths of the value shown on forms: the default 10 displays as 1.0 through
        /// SelectedTimeout. XML stores this raw tenth count.
        /// </summary>
        private uint _selectedTimeout = 10;
        /// <summary>
        /// This is an unsigned integer that gets or sets the Request Timeout associated to this channel.
        /// </summary>
        public uint BusRequestTimeout
        {
            get
            {
                return _selectedTimeout;
            }
        }

        public decimal SelectedTimeout
        {
            get
            {
                // Converts tenths back to the displayed value: a stored 25 reads as 2.5.
                return ((decimal)_selectedTimeout) / 10;
            }
            set
            {
                // Multiplies by ten and casts, dropping further decimals: 2.55 becomes 25.5 and
                // then 25. A negative decimal makes the uint conversion throw OverflowException.
                _selectedTimeout = (uint)(value * 10);
            }
        }


        /// <summary>
        /// Kept in tenths like the timeout: the default 1 displays as 0.1 through SelectedDelay.
        /// </summary>
        private uint _selectedDelay = 1;
        /// <summary>
        /// This is an unsigned integer that gets or sets the Device Delay associated to this channel.
        /// </summary>
        public uint BusDelay
        {
            get
            {
                return _selectedDelay;
            }
        }

        public decimal SelectedDelay
        {
            get
            {
                // A stored 3 reads as 0.3.
                return ((decimal)_selectedDelay) / 10;
            }
            set
            {
                // 0.45 becomes 4.5 and then 4 after the cast. Negative values throw
                // OverflowException on the uint conversion.
                _selectedDelay = (uint)(value * 10);
            }
        }

        /// <summary>
        /// Defaults to 502, the standard Modbus TCP port. It is saved and loaded only for TCP/IP
        /// channels.
        /// </summary>
        private uint _selectedPort = 502;
        /// <summary>
        /// This is an unsigned integer that represent the selected tcp port associated to this channel.
        /// </summary>
        public uint BusEthPort
        {
            get
            {
                return _selectedPort;
            }
        }

        /// <summary>
        /// This is an unint for control forms.
        /// </summary>
        public decimal SelectedPort
        {
            get
            {
                return _selectedPort;
            }
            set
            {
                // The cast drops any fraction. A negative value throws OverflowException.
                _selectedPort = (uint)value;
            }
        }

        /// <summary>
        /// May hold either a host name or an IP address literal. The XML constructor reads it from
        /// ServerName, or from IpAddress when ServerName is absent.
        /// </summary>
        private string _selectedServerName;
        public string SelectedServerName
        {
            get
            {
                return _selectedServerName;
            }
            set
            {
                _selectedServerName = value;
            }
        }

        public System.Net.IPAddress SelectedIpAddressValue
        {
            get
            {
                System.Net.IPAddress result;
                // Only a literal address parses. A host name string, or null, yields
                // IPAddress.None, so callers cannot tell a missing entry from an unparsable one.
                if (_selectedServerName != null && System.Net.IPAddress.TryParse(_selectedServerName, out result))
                {
                    return result;
                }
                return System.Net.IPAddress.None;
            }
        }

        /// <summary>
        /// True for channels created by the default or CSV constructors. Only the XML constructor
        /// sets it to false.
        /// </summary>
        public bool IsNew = true;

        /// <summary>
        /// Built lazily by GetOutlinerTreeNode. The update, add and remove methods refresh it only
        /// once it exists, and Remove detaches it.
        /// </summary>
        private TreeNode _outlinerNode;

        public string Name
        {
            get
            {
                return _nametopic.Name;
            }
        }

        #region Create and Read methods

        /// <summary>
        /// Creates a channel with default label, description and UART settings. With a null manager
        /// only the name topic is created: the index is never drawn and _hosts stays null.
        /// </summary>
        public XVarChannel(XVarModel mngr, int busid, ModbusComInterface comif, ModbusComProtocol compro)
        {
            _nametopic = new DataNameTopic("CHN", "COM");
            if (mngr != null)
            {
                _mngr = mngr;
                _busId = busid;
                _busInterface = comif;
                _busProtocol = compro;
                // Post-increment: the channel takes the current counter value and the model
                // advances it. A counter of 4 gives this channel index 4 and leaves the counter at
                // 5.
                _nametopic.Index = _mngr.XVarChannelNextId++;
                // Set label and description.
                if (comif == ModbusComInterface.Rs485Interface)
                {
                    // Bus ids 0 and 1 have their own resource strings. Any other id is formatted
                    // into the port-1 label text and a generic description format.
                    if (busid == 0)
                    {
                        _label = Properties.Resources.ModbusRs485Port1Label;
                        _description = Properties.Resources.ModbusRs485Port1Description;
                    }
                    else if (busid == 1)
                    {
                        _label = Properties.Resources.ModbusRs485Port2Label;
                        _description = Properties.Resources.ModbusRs485Port2Description;
                    }
                    else
                    {
                        _label = DataHelper.StringElementLabel(Properties.Resources.ModbusRs485Port1Label, busid);
                        _description = DataHelper.StringElementDescription(Properties.Resources.FormatModbusRs485PortDescription, busid);
                    }
                }
                else
                { // TCPIP case where Id should be greater than Rs485ChannelCout because the first ones are assigned to com hardware ports.
                    // TCP/IP bus ids follow the RS485 ones, so the number shown in the label is
                    // relative. With Rs485ChannelCount 2 and busid 3, the label uses 1.
                    int newid = busid - _mngr.Rs485ChannelCount;
                    if (compro == ModbusComProtocol.ModbusTcpIpBridge)
                    {
                        _label = DataHelper.StringElementLabel(Properties.Resources.ModbusTcpIpBridgeLabel, newid);
                        _description = DataHelper.StringElementDescription(Properties.Resources.FormatModbusTcpIpBridgeDescription, newid);
                    }
                    else
                    {
                        _label = DataHelper.StringElementLabel(Properties.Resources.ModbusTcpIpServerLabel, newid);
                        _description = DataHelper.StringElementDescription(Properties.Resources.FormatModbusTcpIpServerDescription, newid);
                    }
                }
                // Only RS485 channels receive model default UART settings. TCP/IP channels keep
                // null baud rate, parity and stop bits.
                if (comif == ModbusComInterface.Rs485Interface)
                {
                    // Set parameters default values.
                    _selectedBaudRate = _mngr.GetDefaultBaudRate();
                    _selectedParity = _mngr.GetDefaultParity();
                    _selectedStopBits = _mngr.GetDefaultStopBits();
                }
                _hosts = new List<XVarHost>();
            }
        }

        /// <summary>
        /// Rebuilds a channel from a saved CHANNEL element. A null node leaves even _mngr unset.
        /// For a non-null node the manager must be non-null, because the id counter and UART
        /// lookups go through it.
        /// </summary>
        public XVarChannel(XVarModel mngr, XmlNode xml)
        {
            _nametopic = new DataNameTopic("CHN", "COM");
            if (xml != null)
            {
                _mngr = mngr;
                IsNew = false;
                // Attributes are read through this element, so the node passed in must be an
                // XmlElement.
                XmlElement el = xml as XmlElement;

                XmlAttribute l_attr = el.Attributes["Name"];
                // A parsable saved Name keeps its index and pushes the shared counter past it so
                // later channels cannot collide. A saved index 7 with counter 3 leaves the counter
                // at 8. Without a parsable name a fresh index is drawn.
                if (l_attr != null && l_attr.Value != null && _nametopic.ParseIndex(l_attr.Value))
                {
                    if (_nametopic.Index >= _mngr.XVarChannelNextId)
                    {
                        _mngr.XVarChannelNextId = _nametopic.Index + 1; // Update the global manager Id.
                    }
                }
                else
                {
                    _nametopic.Index = _mngr.XVarChannelNextId++; // Update the global manager Id.
                }

                l_attr = el.Attributes["BusId"];
                if (l_attr != null && l_attr.Value != null)
                {
                    _busId = DataHelper.ParseS32(l_attr.Value);
                }
                l_attr = el.Attributes["Enabled"];
                if (l_attr != null && l_attr.Value != null)
                {
                    _isEnabled = DataHelper.ParseBoolean(l_attr.Value);
                }
                l_attr = el.Attributes["BusInterface"];
                if (l_attr != null && l_attr.Value != null)
                {
                    // The interface must be parsed before the branch below, which chooses which
                    // interface-specific attributes to read.
                    _busInterface = XVarModel.ParseBusMasterComInterface(l_attr.Value);
                }
                l_attr = el.Attributes["BusProtocol"];
                if (l_attr != null && l_attr.Value != null)
                {
                    _busProtocol = XVarModel.ParseBusMasterComProtocol(l_attr.Value);
                }
                l_attr = el.Attributes["Label"];
                if (l_attr != null)
                {
                    _label = l_attr.Value;
                }
                // RS485 reads UART, timing, slave and bridge attributes, while TCP/IP reads port
                // and server name. Any attribute that is absent leaves the field default, such as
                // timeout 10, delay 1, port 502 or slave UID -1.
                if (_busInterface == ModbusComInterface.Rs485Interface)
                {
                    l_attr = el.Attributes["BaudRate"];
                    if (l_attr != null && l_attr.Value != null)
                    {
                        // UART values are looked up by the Label text that WriteToXml saves.
                        _selectedBaudRate = _mngr.GetBaudRate(l_attr.Value);
                    }
                    l_attr = el.Attributes["Parity"];
                    if (l_attr != null && l_attr.Value != null)
                    {
                        _selectedParity = _mngr.GetParity(l_attr.Value);
                    }
                    l_attr = el.Attributes["StopBits"];
                    if (l_attr != null && l_attr.Value != null)
                    {
                        _selectedStopBits = _mngr.GetStopBits(l_attr.Value);
                    }
                    l_attr = el.Attributes["Timeout"];
                    if (l_attr != null && l_attr.Value != null)
                    {
                        // The value read is the raw tenth count as WriteToXml saved it, not the
                        // decimal shown on forms.
                        _selectedTimeout = DataHelper.ParseU32(l_attr.Value);
                    }
                    l_attr = el.Attributes["Delay"];
                    if (l_attr != null && l_attr.Value != null)
                    {
                        _selectedDelay = DataHelper.ParseU32(l_attr.Value);
                    }
                    l_attr = el.Attributes["SlaveEnabled"];
                    if (l_attr != null && l_attr.Value != null)
                    {
                        _isSlaveEnabled = DataHelper.ParseBoolean(l_attr.Value);
                    }
                    l_attr = el.Attributes["SlaveUid"];
                    if (l_attr != null)
                    {
                        _slaveUid = DataHelper.ParseS32(l_attr.Value);
                    }
                    l_attr = el.Attributes["BridgeEnabled"];
                    if (l_attr != null && l_attr.Value != null)
                    {
                        _isBridgeEnabled = DataHelper.ParseBoolean(l_attr.Value);
                    }
                    l_attr = el.Attributes["BridgeUidMin"];
                    if (l_attr != null)
                    {
                        _bridgeUidMin = DataHelper.ParseS32(l_attr.Value);
                    }
                    l_attr = el.Attributes["BridgeUidMax"];
                    if (l_attr != null)
                    {
                        _bridgeUidMax = DataHelper.ParseS32(l_attr.Value);
                    }
                    l_attr = el.Attributes["BridgeUidOffset"];
                    if (l_attr != null)
                    {
                        _bridgeUidOffset = DataHelper.ParseS32(l_attr.Value);
                    }
                }
                else if (_busInterface == ModbusComInterface.TcpIpInterface)
                {
                    l_attr = el.Attributes["Port"];
                    if (l_attr != null && l_attr.Value != null)
                    {
                        _selectedPort = DataHelper.ParseU32(l_attr.Value);
                    }
                    l_attr = el.Attributes["ServerName"];
                    if (l_attr != null)
                    {
                        _selectedServerName = l_attr.Value;
                    }
                    else
                    { // This is for backward compatibility, because attribute ipaddress was renamed into ServerName. 20161010
                        l_attr = el.Attributes["IpAddress"];
                        if (l_attr != null)
                        {
                            _selectedServerName = l_attr.Value;
                        }
                    }
                }

                // GetElementsByTagName searches all descendants and the first match in document
                // order is taken. WriteToXml appends the channel's own DESCRIPTION before the
                // HOSTS element, so that one comes first.
                XmlNodeList l_node_list = el.GetElementsByTagName("DESCRIPTION");
                if (l_node_list != null && l_node_list[0] != null) _description = l_node_list[0].InnerText;

                // Read XVarHosts.
                _hosts = new List<XVarHost>();
                // HOST elements are matched at any depth, which finds them inside the HOSTS
                // wrapper written by WriteToXml. Each host is registered both in this list and in
                // the model.
                l_node_list = el.GetElementsByTagName("HOST");
                if (l_node_list != null)
                {
                    foreach (XmlNode item in l_node_list)
                    {
                        XVarHost l_host = new XVarHost(this, item);
                        _hosts.Add(l_host);
                        _mngr.AddHost(l_host);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a channel from one CSV row laid out as writeCsvData writes it: token 2 is the
        /// label and token 3 the description. RS485 rows then carry baud rate, parity, stop bits
        /// and the disabled marker in tokens 4 to 7, and TCP/IP rows carry port, server and the
        /// disabled marker in tokens 4 to 6.
        /// </summary>
        public XVarChannel(XVarModel mngr, int busid, ModbusComInterface comif, ModbusComProtocol compro, string[] row)
        {
            _nametopic = new DataNameTopic("CHN", "COM");
            if (mngr != null)
            {
                _mngr = mngr;
                _busId = busid;
                _busInterface = comif;
                _busProtocol = compro;
                // Draws a fresh index from the model counter, as the default constructor does. An
                // index inside the CSV data is not used.
                _nametopic.Index = _mngr.XVarChannelNextId++;

                _label = DataHelper.ParseCSVRowToken(row, 2);
                _description = DataHelper.ParseCSVRowToken(row, 3);

                if (comif == ModbusComInterface.Rs485Interface)
                {
                    _selectedBaudRate = _mngr.GetBaudRate(DataHelper.ParseCSVRowToken(row, 4));
                    _selectedParity = _mngr.GetParity(DataHelper.ParseCSVRowToken(row, 5));
                    _selectedStopBits = _mngr.GetStopBits(DataHelper.ParseCSVRowToken(row, 6));
                    // The enable flag is the inverse of the disabled marker: a row with the
                    // disabled tag in token 7 produces a disabled channel.
                    _isEnabled = !DataHelper.ParseCSVRowBooleanToken(row, 7, XVarModel.CSV_DISABLED_TAG);

                    // Set label and description.
                    if (_label == null)
                    {
                        // A missing label falls back to the generic port label formatted with the
                        // bus id. The default constructor uses the port-1 and port-2 label strings
                        // instead.
                        _label = DataHelper.StringElementLabel(Properties.Resources.ModbusRs485PortLabel, busid);
                    }
                    if (_description == null)
                    {
                        if (busid == 0)
                        {
                            _description = Properties.Resources.ModbusRs485Port1Description;
                        }
                        else if (busid == 1)
                        {
                            _description = Properties.Resources.ModbusRs485Port2Description;
                        }
                        else
                        {
                            _description = DataHelper.StringElementDescription(Properties.Resources.FormatModbusRs485PortDescription, busid);
                        }
                    }

                }
                else if (_busInterface == ModbusComInterface.TcpIpInterface)
                {
                    // The integer token is cast straight to uint.
                    _selectedPort = (uint)DataHelper.ParseCSVRowIntToken(row, 4);
                    SelectedServerName = DataHelper.ParseCSVRowToken(row, 5);
                    _isEnabled = !DataHelper.ParseCSVRowBooleanToken(row, 6, XVarModel.CSV_DISABLED_TAG);

                    // Set label and description.
                    int newid = busid - _mngr.Rs485ChannelCount;

                    if (compro == ModbusComProtocol.ModbusTcpIpBridge)
                    {
                        if (_label == null)
                        {
                            _label = DataHelper.StringElementLabel(Properties.Resources.ModbusTcpIpBridgeLabel, newid);
                        }
                        if (_description == null)
                        {
                            _description = DataHelper.StringElementDescription(Properties.Resources.FormatModbusTcpIpBridgeDescription, newid);
                        }
                    }
                    else
                    {
                        if (_label == null)
                        {
                            _label = DataHelper.StringElementLabel(Properties.Resources.ModbusTcpIpServerLabel, newid);
                        }
                        if (_description == null)
                        {
                            _description = DataHelper.StringElementDescription(Properties.Resources.FormatModbusTcpIpServerDescription, newid);
                        }
                    }
                }

                // The list starts empty. Hosts for a CSV-built channel arrive later, for example
                // through ImportHost.
                _hosts = new List<XVarHost>();
            }
        }

        #endregion

        #region Export / Import methods

        /// <summary>
        /// Writes the RS485 header line. The leading "#" sits in the row-tag column, and the
        /// upper-cased tag names follow in the order writeCsvData emits the RS485 values.
        /// </summary>
        public static void WriteRs485TitleToCSV(StreamWriter w, string separator)
        {
            if (w != null)
            {
                StringBuilder title = new StringBuilder();
                title.Append("#");
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_BUS_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_LABEL_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_DESCRIPTION_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_BAUDRATE_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_PARITY_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_STOPBITS_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_DISABLED_TAG.ToUpper());
                w.WriteLine(title.ToString());
            }
        }

        /// <summary>
        /// Writes the TCP/IP header line, where port and address replace the three UART columns
        /// that the RS485 header has.
        /// </summary>
        public static void WriteTcpIpTitleToCSV(StreamWriter w, string separator)
        {
            if (w != null)
            {
                StringBuilder title = new StringBuilder();
                title.Append("#");
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_BUS_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_LABEL_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_DESCRIPTION_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_IPPORT_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_IPADDR_TAG.ToUpper());
                DataHelper.AppendCSVToken(title, separator, XVarModel.CSV_DISABLED_TAG.ToUpper());
                w.WriteLine(title.ToString());
            }
        }

        #endregion

        #region Hosts management

        /// <summary>
        /// Forwards to every host. With a null or empty list nothing happens.
        /// </summary>
        public void OptimizeRequests()
        {
            if (_hosts != null && _hosts.Count > 0)
            {
                foreach (XVarHost item in _hosts)
                {
                    item.OptimizeRequests();
                }
            }
        }

        /// <summary>
        /// Acts only when both the raw enable and raw slave flags are set; the model's OPTION_SLAVE
        /// is not checked. Looping over a copied array keeps the enumeration valid even if a host's
        /// Remove alters this list. The outliner node is left as it is.
        /// </summary>
        public void ClearIfSlaveModbus()
        {
            if (_isEnabled && _isSlaveEnabled && _hosts != null)
            {
                XVarHost[] hosts = new XVarHost[_hosts.Count];
                _hosts.CopyTo(hosts);
                foreach (XVarHost item in hosts)
                {
                    item.Remove();
                }
                _hosts.Clear();
            }
        }

        #endregion

        #region Outliner methods

        /// <summary>
        /// Builds the node only once. Later calls return the cached node unchanged, so state
        /// changes need UpdateOutlinerTreeNode. It returns null while the label is null.
        /// </summary>
        public TreeNode GetOutlinerTreeNode()
        {
            if (_outlinerNode == null && _label != null)
            {
                _outlinerNode = new TreeNode(_label);
                _outlinerNode.ToolTipText = _description;

                // Update the outliner images.
                if (this.IsControlEnabled)
                {
                    if (_busInterface == ModbusComInterface.TcpIpInterface)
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
                    if (_busInterface == ModbusComInterface.TcpIpInterface)
                    {
                        _outlinerNode.SelectedImageKey = "CHN.ETH.DISABLE";
                        _outlinerNode.ImageKey = "CHN.ETH.DISABLE";
                    }
                    else if (this.IsSlaveEnabled)
                    {
                        _outlinerNode.SelectedImageKey = "CHN.RS485.SLAVE";
                        _outlinerNode.ImageKey = "CHN.RS485.SLAVE";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "CHN.RS485.DISABLE";
                        _outlinerNode.ImageKey = "CHN.RS485.DISABLE";
                    }
                }

                // Create hosts nodes.
                if (!this.IsSlaveEnabled && _hosts != null)
                {
                    _hosts.Sort();
                    foreach (XVarHost item in _hosts)
                    {
                        TreeNode l_host_node = item.GetOutlinerTreeNode();
                        if (l_host_node != null)
                        {
                            _outlinerNode.Nodes.Add(l_host_node);
                        }
                    }
                }
                // The Tag lets tree event handlers get back to this channel from a selected node.
                _outlinerNode.Tag = this; // To avoid reverse reference errors.
            }
            return _outlinerNode;
        }

        /// <summary>
        /// Refreshes the tooltip, icon and children of an existing node and does nothing before the
        /// node is built. The node text is not touched here, since the Label setter already keeps
        /// it in step.
        /// </summary>
        public void UpdateOutlinerTreeNode()
        {
            if (_outlinerNode != null)
            {
                _outlinerNode.ToolTipText = _description;

                // Update the outliner images.
                if (this.IsControlEnabled)
                {
                    if (_busInterface == ModbusComInterface.TcpIpInterface)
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
                    if (_busInterface == ModbusComInterface.TcpIpInterface)
                    {
                        _outlinerNode.SelectedImageKey = "CHN.ETH.DISABLE";
                        _outlinerNode.ImageKey = "CHN.ETH.DISABLE";
                    }
                    else if (this.IsSlaveEnabled)
                    {
                        _outlinerNode.SelectedImageKey = "CHN.RS485.SLAVE";
                        _outlinerNode.ImageKey = "CHN.RS485.SLAVE";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "CHN.RS485.DISABLE";
                        _outlinerNode.ImageKey = "CHN.RS485.DISABLE";
                    }
                }

                // Create hosts nodes.
                if (_hosts != null)
                {
                    // Children are cleared before the slave check, so switching a channel into
                    // effective slave mode empties its visible host list.
                    _outlinerNode.Nodes.Clear();
                    if (!this.IsSlaveEnabled)
                    {
                        _hosts.Sort();
                        foreach (XVarHost item in _hosts)
                        {
                            // Each host node is refreshed before it is fetched, so cached host
                            // nodes reflect current host state.
                            item.UpdateOutlinerTreeNode();
                            TreeNode l_host_node = item.GetOutlinerTreeNode();
                            if (l_host_node != null)
                            {
                                _outlinerNode.Nodes.Add(l_host_node);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Settings form methods

        /// <summary>
        /// Offers only the model baud rates that every host accepts. If host A allows 9600 and
        /// 19200 and host B only 19200, just 19200 is added. With no hosts every model rate is
        /// listed. Items are appended, so the caller clears the combo first when needed.
        /// </summary>
        public void PopulateBaudRateCombo(ComboBox ctrl)
        {
            if (_hosts != null && _hosts.Count > 0)
            {
                foreach (UartBaudRate item in _mngr.UartBaudRates)
                {
                    bool l_has_all_hosts_selected = true;
                    foreach (XVarHost xhost in _hosts)
                    {
                        if (!xhost.IsBaudRateAllowed(item.Value))
                        {
                            l_has_all_hosts_selected = false;
                            break;
                        }
                    }
                    if (l_has_all_hosts_selected)
                    {
                        ctrl.Items.Add(item);
                    }
                }
            }
            else
            {
                foreach (UartBaudRate item in _mngr.UartBaudRates)
                {
                    ctrl.Items.Add(item);
                }
            }
        }

        public void PopulateHostTypeCombo(ComboBox ctrl)
        {
            // The "(custom)" entry is always added first. The device list is then filtered by the
            // current UART settings only when all three are set. TCP/IP channels have none set, so
            // they get the full list.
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
        /// Adds a host and, when a previous host exists, seeds its UID and device reference from
        /// that host. Returns null when _hosts is null.
        /// </summary>
        public XVarHost AddHostAndUpdateOutliner(string label, string description)
        {
            if (_hosts != null)
            {
                XVarHost l_host = new XVarHost(this, label, description);
                _hosts.Add(l_host);
                _mngr.AddHost(l_host);
                if (_lastHost != null)
                {
                    // The new host is already in _hosts, so its current UID also counts as taken.
                    // If the last host's UID is taken, the search falls back to the lowest free
                    // UID rather than the next one up. With UIDs {2, 5} and a last host at 5, the
                    // result is 1.
                    l_host.UID = this.GetFirstAllowedUID(_lastHost.UID);
                    l_host.SetDeviceReference(_lastHost.DeviceReference);
                }
                _lastHost = l_host;

                if (_outlinerNode != null)
                {
                    // Children are rebuilt in list order without sorting, and the node is expanded
                    // so the new host is visible.
                    _outlinerNode.Nodes.Clear();
                    foreach (XVarHost item in _hosts)
                    {
                        TreeNode l_host_node = item.GetOutlinerTreeNode();
                        if (l_host_node != null)
                        {
                            _outlinerNode.Nodes.Add(l_host_node);
                        }
                    }
                    _outlinerNode.Expand();
                }
                return l_host;
            }
            return null;
        }

        /// <summary>
        /// Adds a host built from an existing one and makes it the last host. The UID is not
        /// reassigned here, so IsAllowedUID or CheckAssignedUID can check it afterwards. Passing
        /// false for updateoutliner lets a batch of copies skip repeated tree rebuilds.
        /// </summary>
        public XVarHost AddCopyOfHost(XVarHost copyhost, bool updateoutliner)
        {
            if (_hosts != null && copyhost != null)
            {
                XVarHost l_host = new XVarHost(this, copyhost);
                _hosts.Add(l_host);
                _mngr.AddHost(l_host);
                _lastHost = l_host;

                if (updateoutliner && _outlinerNode != null)
                {
                    _outlinerNode.Nodes.Clear();
                    foreach (XVarHost item in _hosts)
                    {
                        TreeNode l_host_node = item.GetOutlinerTreeNode();
                        if (l_host_node != null)
                        {
                            _outlinerNode.Nodes.Add(l_host_node);
                        }
                    }
                    _outlinerNode.Expand();
                }
                return l_host;
            }
            return null;
        }

        /// <summary>
        /// This method imports an host knowing that there could be duplicate usage of its UID across hosts (in such case we log a 'custom' device error).
        /// </summary>
        public XVarHost ImportHost(string[] row)
        {
            if (_hosts != null)
            {
                // The comparison stops at the first matching SelectedUID, so one warning is logged
                // at most. The host is added, registered with the model and made the last host
                // whether or not a duplicate was found.
                XVarHost l_host = new XVarHost(this, row);
                foreach (XVarHost item in _hosts)
                {
                    if (item.SelectedUID == l_host.SelectedUID)
                    {
                        LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.ManagerVariables, string.Format(Properties.Resources.FormatDebugDuplicateDefinition, l_host.ChannelPath));
                        break;
                    }
                }
                _hosts.Add(l_host);
                _mngr.AddHost(l_host);
                _lastHost = l_host;
                return l_host;
            }
            return null;
        }

        /// <summary>
        /// Ignores hosts that are not in this channel. The host's own Remove runs before it leaves
        /// the list, and the tree children are rebuilt from what remains.
        /// </summary>
        public void RemoveHostAndUpdateOutliner(XVarHost host)
        {
            if (host != null && _hosts != null && _hosts.Contains(host))
            {
                host.Remove();
                _hosts.Remove(host);
                if (_outlinerNode != null)
                {
                    _outlinerNode.Nodes.Clear();
                    foreach (XVarHost item in _hosts)
                    {
                        TreeNode l_host_node = item.GetOutlinerTreeNode();
                        if (l_host_node != null)
                        {
                            _outlinerNode.Nodes.Add(l_host_node);
                        }
                    }
                    _outlinerNode.Expand();
                }
                // Clearing the reference stops the next added host from being seeded with the UID
                // and device of a removed host.
                if (host == _lastHost)
                {
                    _lastHost = null;
                }
            }
        }

        /// <summary>
        /// Tears hosts down through a copied array, then empties the list. The channel node is
        /// kept, with no children.
        /// </summary>
        public void RemoveAllHostsAndUpdateOutliner()
        {
            if (_hosts != null)
            {
                XVarHost[] hosts = new XVarHost[_hosts.Count];
                _hosts.CopyTo(hosts);
                foreach (XVarHost item in hosts)
                {
                    item.Remove();
                }
                _hosts.Clear();
            }
            if (_outlinerNode != null)
            {
                _outlinerNode.Nodes.Clear();
            }
        }

        /// <summary>
        /// A UID is allowed when it lies within the Modbus range and no other host uses it. The
        /// host being edited is skipped so it can keep its own value. With A=3 and B=4, (A,3) is
        /// allowed and (A,4) is not. A null list always gives false.
        /// </summary>
        public bool IsAllowedUID(XVarHost selecthost, int uid)
        {
            if (_hosts == null || uid < ModbusHelper.MIN_UID || uid > ModbusHelper.MAX_UID)
            {
                return false;
            }
            foreach (XVarHost item in _hosts)
            {
                if (selecthost != item && item.UID == uid)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gives true only when every host UID is in range and unique. The 256-slot array marks
        /// each UID as it is seen, so UIDs {3, 3} fail at the second 3. A null or empty list gives
        /// true.
        /// </summary>
        public bool CheckAssignedUID()
        {
            if (_hosts != null)
            {
                int[] buffer = new int[256]; // Container of uid.
                foreach (XVarHost item in _hosts)
                {
                    if (item.UID >= ModbusHelper.MIN_UID && item.UID <= ModbusHelper.MAX_UID && buffer[item.UID] == 0)
                    {
                        buffer[item.UID] = 1; // Mark the container.
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public int GetUIDMin()
        {
            if (_hosts != null)
            {
                // Starting at 255, the loop keeps the smallest UID found. An empty list leaves
                // 255, which is returned only if it lies within the Modbus range. Any result
                // outside that range becomes 0.
                int val = 255;
                foreach (XVarHost item in _hosts)
                {
                    if (item.UID < val)
                    {
                        val = item.UID;
                    }
                }
                if (val >= ModbusHelper.MIN_UID && val <= ModbusHelper.MAX_UID)
                {
                    return val;
                }
            }
            return 0;
        }

        public int GetUIDMax()
        {
            if (_hosts != null)
            {
                // Starting at 0, the loop keeps the largest UID found. An empty list therefore
                // always yields 0, as does a maximum outside the Modbus range.
                int val = 0;
                foreach (XVarHost item in _hosts)
                {
                    if (item.UID > val)
                    {
                        val = item.UID;
                    }
                }
                if (val >= ModbusHelper.MIN_UID && val <= ModbusHelper.MAX_UID)
                {
                    return val;
                }
            }
            return 0;
        }

        public int GetFirstAllowedUID(int uid)
        {
            if (_hosts != null)
            {
                // Marks every host UID between 0 and 255 as taken; values outside that range are
                // ignored.
                int[] buffer = new int[256]; // Container of uid.
                foreach (XVarHost item in _hosts)
                {
                    if (item.UID >= 0 && item.UID <= 255)
                    {
                        buffer[item.UID] = 1;
                    }
                }
                // The preferred UID is returned when it lies strictly between BROADCAST_UID and
                // BRIDGE_UID and is free. Otherwise the lowest free value from 1 to 255 is used.
                // The result is 0 when all are taken or _hosts is null.
                if (uid > ModbusHelper.BROADCAST_UID && uid < ModbusHelper.BRIDGE_UID && buffer[uid] != 1)
                {
                    return uid;
                }
                for (int i = 1; i < 256; i++)
                {
                    if (buffer[i] != 1)
                    {
                        return i;
                    }
                }
            }

            return 0;
        }

        #endregion

        #region Import Export csv Methods

        /// <summary>
        /// This method tries to sync the channel from the data read from a csv file, if the data import is not designed for that interface it returns nsccessfull sync false.
        /// </summary>
        /// <returns>csvimportflags indicating operations state.</returns>
        public CsvImportFlags ImportFromCSV(List<string[]> data)
        {
            // Walks the rows and treats each SRV, BDG or PRT header row as the start of a section.
            // UID and variable rows are applied only while the current section belongs to this
            // channel. UID rows add hosts and variable rows add tags to the latest host, within
            // the model's remaining tag budget. The returned flags combine Imported, Overflow,
            // ChannelError and HostError.
            CsvImportFlags result = CsvImportFlags.None;
            bool l_is_document_synced = false;
            if (data != null && _mngr != null)
            {
                // Remaining tag budget: MAX_TAG_COUNT 1000 with TAG_COUNT 990 leaves 10. A budget
                // of zero or less returns Overflow without reading any row.
                int availableTags = _mngr.MAX_TAG_COUNT - _mngr.TAG_COUNT;
                int importedTags = 0;
                int l_bus_id = _busId;
                XVarHost l_host = null;
                // Multiple-document mode matches section bus numbers against this channel. In
                // single mode the first suitable section is taken. l_is_csv_correct starts true so
                // rows before any header apply to this channel.
                bool l_is_multiple_doc = false;
                bool l_is_interface_found = false;
                bool l_is_csv_correct = true;
                int lineCount = 0;
                if (availableTags > 0)
                {
                    foreach (string[] row in data)
                    {
                        lineCount++;
                        // Rows without a first token are skipped but still counted, so logged line
                        // numbers match positions in the file.
                        if (DataHelper.ExistCSVRowToken(row, 0))
                        {
                            string tag = DataHelper.ParseCSVRowToken(row, 0);
                            if (tag == XVarModel.CSV_DOC_TAG)
                            {
                                // A second document header after anything has been imported ends
                                // the import.
                                if (l_is_document_synced)
                                {
                                    break; // Import has succeeded without issues.
                                }
                                // A value below 3 in the second token switches to
                                // multiple-document mode.
                                l_is_multiple_doc = DataHelper.ParseCSVRowIntToken(row, 1) < 3;
                            }
                            else if (tag == XVarModel.CSV_SRV_TAG)
                            {
                                // SRV sections apply only to plain TCP/IP server channels. Any
                                // other channel marks the section as foreign so its rows are
                                // ignored.
                                if (_busInterface == ModbusComInterface.TcpIpInterface && _busProtocol == ModbusComProtocol.ModbusTcpIp)
                                {
                                    if (l_is_multiple_doc)
                                    {
                                        // CSV bus numbers are 1-based because writeCsvData writes
                                        // _busId + 1, so a "3" here matches _busId 2.
                                        l_bus_id = DataHelper.ParseCSVRowIntToken(row, 1) - 1;
                                        if (l_bus_id != _busId)
                                        {
                                            // Once this channel's section has been seen or data
                                            // has been imported, a foreign section means this
                                            // channel's rows are over.
                                            if (l_is_interface_found || l_is_document_synced)
                                            {
                                                break;
                                            }
                                            l_is_csv_correct = false;
                                        }
                                        else
                                        {
                                            l_is_interface_found = true;
                                            l_is_csv_correct = true;
                                        }
                                    }
                                    else
                                    {
                                        // Single-document mode accepts the first matching header
                                        // and stops at the second.
                                        if (l_is_interface_found || l_is_document_synced)
                                        {
                                            break;
                                        }
                                        l_is_interface_found = true;
                                        l_is_csv_correct = true;
                                    }
                                }
                                else
                                {
                                    l_is_csv_correct = false;
                                }
                            }
                            else if (tag == XVarModel.CSV_BDG_TAG)
                            {
                                // BDG sections apply only to TCP/IP bridge channels and follow the
                                // same matching rules as SRV.
                                if (_busInterface == ModbusComInterface.TcpIpInterface && _busProtocol == ModbusComProtocol.ModbusTcpIpBridge)
                                {
                                    if (l_is_multiple_doc)
                                    {
                                        l_bus_id = DataHelper.ParseCSVRowIntToken(row, 1) - 1;
                                        if (l_bus_id != _busId)
                                        {
                                            if (l_is_interface_found || l_is_document_synced)
                                            {
                                                break;
                                            }
                                            l_is_csv_correct = false;
                                        }
                                        else
                                        {
                                            l_is_interface_found = true;
                                            l_is_csv_correct = true;
                                        }
                                    }
                                    else
                                    {
                                        if (l_is_interface_found || l_is_document_synced)
                                        {
                                            break;
                                        }
                                        l_is_interface_found = true;
                                        l_is_csv_correct = true;
                                    }
                                }
                                else
                                {
                                    l_is_csv_correct = false;
                                }
                            }
                            else if (tag == XVarModel.CSV_PRT_TAG)
                            {
                                // The PRT bus number is parsed before the interface check, so it
                                // is available for the skip message.
                                l_bus_id = DataHelper.ParseCSVRowIntToken(row, 1) - 1;
                                if (_busInterface == ModbusComInterface.Rs485Interface)
                                {
                                    if (l_is_multiple_doc)
                                    {
                                        if (l_bus_id != _busId)
                                        {
                                            // A foreign port section in a multiple-document file
                                            // sets ChannelError and logs the line number, the
                                            // parsed bus id and this channel's label, then its
                                            // rows are ignored.
                                            result |= CsvImportFlags.ChannelError;
                                            LogHelper.Message.AddItem(LogLevel.Success, LogFacility.ManagerChannels
                                                , string.Format(Properties.Resources.FormatImportSkipPRT, lineCount, l_bus_id, _label));
                                            if (l_is_interface_found || l_is_document_synced)
                                            {
                                                break;
                                            }
                                            l_is_csv_correct = false;
                                        }
                                        else
                                        {
                                            l_is_interface_found = true;
                                            l_is_csv_correct = true;
                                        }
                                    }
                                    else
                                    {
                                        if (l_is_interface_found || l_is_document_synced)
                                        {
                                            result |= CsvImportFlags.ChannelError;
                                            LogHelper.Message.AddItem(LogLevel.Success, LogFacility.ManagerChannels
                                                , string.Format(Properties.Resources.FormatImportSkipPRT, lineCount, l_bus_id, _label));
                                            break;
                                        }
                                        l_is_interface_found = true;
                                        l_is_csv_correct = true;
                                    }
                                }
                                else
                                {
                                    l_is_csv_correct = false;
                                }
                            }
                            else if (tag == XVarModel.CSV_UID_TAG)
                            {
                                // UID rows are acted on only inside a section that belongs to this
                                // channel.
                                if (l_is_csv_correct)
                                {
                                    // A plain TCP/IP server never gets new hosts from CSV. The
                                    // first UID row reuses its single existing host. A second UID
                                    // row, or a server without exactly one host, sets HostError
                                    // and stops.
                                    if (_busInterface == ModbusComInterface.TcpIpInterface && _busProtocol == ModbusComProtocol.ModbusTcpIp)
                                    {
                                        if (l_host == null && _hosts != null && _hosts.Count == 1)
                                        { // This is for old tcpip server configuration where just one unit id is supposed.
                                            l_host = _hosts[0];
                                            l_is_interface_found = true;
                                            l_is_document_synced = true;
                                            continue;
                                        }
                                        result |= CsvImportFlags.HostError;
                                        break;
                                    }
                                    // RS485 and bridge channels create a host per UID row, and
                                    // that host receives the variable rows that follow.
                                    l_host = this.ImportHost(row);
                                    if (l_host != null)
                                    {
                                        l_is_interface_found = true;
                                        l_is_document_synced = true;
                                    }
                                }
                            }
                            else if (tag == XVarModel.CSV_REMOTE_VARIABLE_TAG)
                            {
                                // A variable row needs this channel's section, a current host and
                                // a sixth token. Rows failing any of these are skipped silently.
                                if (l_is_csv_correct && l_host != null && DataHelper.ExistCSVRowToken(row, 5))
                                {
                                    // The budget is checked before each import. With 2 tags
                                    // available, the third valid row sets Overflow and ends the
                                    // loop. A row whose ImportTag returns null costs no budget and
                                    // is not logged.
                                    if (importedTags >= availableTags)
                                    {
                                        LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.ManagerChannels
                                            , string.Format(Properties.Resources.FormatImportTagOverflow, lineCount));
                                        result |= CsvImportFlags.Overflow;
                                        break; // Break import because there are no more variable tags available.
                                    }
                                    else
                                    {
                                        XVarTag l_tag = l_host.ImportTag(row);
                                        if (l_tag != null)
                                        {
                                            importedTags++;
                                            LogHelper.Message.AddItem(LogLevel.Success, LogFacility.ManagerChannels
                                                , string.Format(Properties.Resources.FormatImportLine, lineCount, l_tag.Label, _label));
                                            l_is_interface_found = true;
                                            l_is_document_synced = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The Imported flag and the outliner refresh happen only when something was
                    // applied. The refresh does nothing if the tree node was never built.
                    if (l_is_document_synced)
                    {
                        result |= CsvImportFlags.Imported;
                        this.UpdateOutlinerTreeNode();
                    }
                }
                else
                {
                    result |= CsvImportFlags.Overflow; // Break import because there are no more variable tags available.
                }
            }
            return result;
        }

        /// <summary>
        /// Writes an optional document header, the matching title line, the channel row, and then
        /// the hosts' own rows. Nothing is written when the writer is null or the name topic is not
        /// valid.
        /// </summary>
        public void ExportToCSV(StreamWriter w, string separator, CsvVariablesDocumentType select)
        {
            if (w != null && _nametopic.IsValid)
            {
                // The document header row is emitted only when a whole channel file is requested.
                // Other document types rely on an outer writer for that row.
                if (select == CsvVariablesDocumentType.Channel)
                { // Export data to an whole hosts.csv file including header.
                    DataHelper.WriteCsvTag(w, XVarModel.CSV_DOC_TAG, separator, ((int)select).ToString());
                }

                if (_busInterface == ModbusComInterface.TcpIpInterface)
                {
                    WriteTcpIpTitleToCSV(w, separator);
                }
                else
                {
                    WriteRs485TitleToCSV(w, separator);
                }

                this.writeCsvData(w, separator);

                if (_hosts != null)
                {
                    // A plain TCP/IP server exports its host only when it has exactly one, which
                    // matches the single-host rule ImportFromCSV enforces for servers.
                    if (_busInterface == ModbusComInterface.TcpIpInterface && _busProtocol == ModbusComProtocol.ModbusTcpIp)
                    {
                        if (_hosts.Count == 1)
                        {// This is for old tcpip modbus server protocol where one host is supported 20190907
                            _hosts[0].ExportToCSV(w, separator, select);
                        }
                    }
                    else
                    {// All hosts are saved, both for port and bridge. 20190907
                        foreach (XVarHost host in _hosts)
                        {
                            host.ExportToCSV(w, separator, select);
                        }
                    }
                }
            }
        }

        #endregion

        #region Xml save methods

        /// <summary>
        /// Appends a CHANNEL element whose attributes the XML constructor reads back. The node
        /// passed in must belong to a document, because an XmlDocument itself has a null
        /// OwnerDocument. Nothing is written when the name topic is not valid.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null && _nametopic.IsValid)
            {
                XmlDocument doc = xml.OwnerDocument;

                XmlElement root = doc.CreateElement("CHANNEL");
                XmlNode root_node = root;

                XmlAttribute l_attr = doc.CreateAttribute("Name");
                l_attr.Value = _nametopic.Name;
                root.Attributes.Append(l_attr);

                l_attr = doc.CreateAttribute("Label");
                l_attr.Value = _label;
                root.Attributes.Append(l_attr);

                l_attr = doc.CreateAttribute("BusId");
                l_attr.Value = _busId.ToString();
                root.Attributes.Append(l_attr);

                l_attr = doc.CreateAttribute("Enabled");
                l_attr.Value = DataHelper.ParamBoolean(_isEnabled);
                root.Attributes.Append(l_attr);

                l_attr = doc.CreateAttribute("BusInterface");
                l_attr.Value = _busInterface.ToString();
                root.Attributes.Append(l_attr);

                l_attr = doc.CreateAttribute("BusProtocol");
                l_attr.Value = _busProtocol.ToString();
                root.Attributes.Append(l_attr);

                // RS485 saves UART, timing, slave and bridge settings, and TCP/IP saves port and
                // server name. This split mirrors the reader, so settings of the other interface
                // are neither saved nor restored.
                if (_busInterface == ModbusComInterface.Rs485Interface)
                {
                    if (_selectedBaudRate != null)
                    {
                        l_attr = doc.CreateAttribute("BaudRate");
                        // UART settings are saved by Label so the reader can look them up again
                        // with GetBaudRate, GetParity and GetStopBits.
                        l_attr.Value = _selectedBaudRate.Label;
                        root.Attributes.Append(l_attr);
                    }

                    if (_selectedParity != null)
                    {
                        l_attr = doc.CreateAttribute("Parity");
                        l_attr.Value = _selectedParity.Label;
                        root.Attributes.Append(l_attr);
                    }

                    if (_selectedStopBits != null)
                    {
                        l_attr = doc.CreateAttribute("StopBits");
                        l_attr.Value = _selectedStopBits.Label;
                        root.Attributes.Append(l_attr);
                    }

                    l_attr = doc.CreateAttribute("Timeout");
                    // Timeout and delay are written as raw tenth counts, not as the decimal form
                    // values.
                    l_attr.Value = _selectedTimeout.ToString();
                    root.Attributes.Append(l_attr);

                    l_attr = doc.CreateAttribute("Delay");
                    l_attr.Value = _selectedDelay.ToString();
                    root.Attributes.Append(l_attr);

                    l_attr = doc.CreateAttribute("SlaveEnabled");
                    l_attr.Value = DataHelper.ParamBoolean(_isSlaveEnabled);
                    root.Attributes.Append(l_attr);

                    l_attr = doc.CreateAttribute("SlaveUid");
                    l_attr.Value = _slaveUid.ToString();
                    root.Attributes.Append(l_attr);

                    l_attr = doc.CreateAttribute("BridgeEnabled");
                    l_attr.Value = DataHelper.ParamBoolean(_isBridgeEnabled);
                    root.Attributes.Append(l_attr);

                    l_attr = doc.CreateAttribute("BridgeUidMin");
                    l_attr.Value = _bridgeUidMin.ToString();
                    root.Attributes.Append(l_attr);

                    l_attr = doc.CreateAttribute("BridgeUidMax");
                    l_attr.Value = _bridgeUidMax.ToString();
                    root.Attributes.Append(l_attr);

                    l_attr = doc.CreateAttribute("BridgeUidOffset");
                    l_attr.Value = _bridgeUidOffset.ToString();
                    root.Attributes.Append(l_attr);
                }
                else if (_busInterface == ModbusComInterface.TcpIpInterface)
                {
                    l_attr = doc.CreateAttribute("Port");
                    l_attr.Value = _selectedPort.ToString();
                    root.Attributes.Append(l_attr);
                    // ServerName is omitted when null. The reader then falls back to the IpAddress
                    // attribute and leaves the field null if that is also missing.
                    if (_selectedServerName != null)
                    {
                        l_attr = doc.CreateAttribute("ServerName");
                        l_attr.Value = _selectedServerName;
                        root.Attributes.Append(l_attr);
                    }
                }

                // DESCRIPTION is appended before HOSTS, which keeps it the first DESCRIPTION
                // element the reader's descendant search finds.
                if (_description != null)
                {
                    XmlElement l_node = doc.CreateElement("DESCRIPTION");
                    l_node.InnerText = _description;
                    root_node.AppendChild(l_node);
                }

                if (_hosts != null)
                {
                    // The HOSTS wrapper is written even when the list is empty. Each host appends
                    // its own element beneath it.
                    XmlNode l_host_root_node = doc.CreateElement("HOSTS");
                    foreach (XVarHost item in _hosts)
                    {
                        item.WriteToXml(l_host_root_node);
                    }
                    root_node.AppendChild(l_host_root_node);
                }

                // The element is attached to the parent only after it is fully built.
                xml.AppendChild(root_node);
            }
        }

        #endregion

        #region Clean up Method

        /// <summary>
        /// Tears the channel down. Hosts are removed through a copied array and the list is set to
        /// null, so every later host method does nothing. The tree node is detached and the name
        /// topic released. With _mngr null, IsSlaveEnabled and IsBridgeEnabled report false from
        /// then on.
        /// </summary>
        public void Remove()
        {
            if (_hosts != null)
            {
                XVarHost[] l_hosts = new XVarHost[_hosts.Count];
                _hosts.CopyTo(l_hosts);
                foreach (XVarHost item in l_hosts)
                {
                    item.Remove();
                }
                _hosts.Clear();
                _hosts = null;
            }
            if (_outlinerNode != null)
            {
                _outlinerNode.Nodes.Clear();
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
            _lastHost = null;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Writes the channel row. Its tag depends on interface and protocol, then come the 1-based
        /// bus number, label and description. Next are port and server for TCP/IP or the three UART
        /// labels for RS485, and finally a disabled marker. An enabled RS485 channel on bus 0
        /// writes the PRT tag, 1, label, description, baud, parity, stop bits and an empty marker.
        /// </summary>
        private void writeCsvData(StreamWriter w, string separator)
        {
            if (w != null)
            {
                StringBuilder row = new StringBuilder();
                if (_busInterface == ModbusComInterface.TcpIpInterface)
                {
                    if (_busProtocol == ModbusComProtocol.ModbusTcpIpBridge)
                    {
                        row.Append(XVarModel.CSV_BDG_TAG);
                    }
                    else
                    {
                        row.Append(XVarModel.CSV_SRV_TAG);
                    }
                }
                else
                {
                    row.Append(XVarModel.CSV_PRT_TAG);
                }
                DataHelper.AppendCSVToken(row, separator, _busId + 1);
                DataHelper.AppendCSVToken(row, separator, this.Label);
                DataHelper.AppendCSVToken(row, separator, this.Description);
                if (_busInterface == ModbusComInterface.TcpIpInterface)
                {
                    DataHelper.AppendCSVToken(row, separator, _selectedPort);
                    DataHelper.AppendCSVToken(row, separator, _selectedServerName);
                }
                else
                {
                    DataHelper.AppendCSVToken(row, separator, _selectedBaudRate.Label);
                    DataHelper.AppendCSVToken(row, separator, _selectedParity.Label);
                    DataHelper.AppendCSVToken(row, separator, _selectedStopBits.Label);
                }
                // Passes "Disabled" when the channel is disabled and null otherwise. The CSV
                // constructor and the title line treat this as the last column.
                DataHelper.AppendCSVToken(row, separator, !this.IsEnabled, "Disabled", null);
                w.WriteLine(row.ToString());
            }
        }

        /// <summary>
        /// Keeps a built node's text in step with the label. Before the node exists this does
        /// nothing, and GetOutlinerTreeNode picks the label up when it builds the node.
        /// </summary>
        private void updateOutlinerLabel()
        {
            if (_outlinerNode != null)
            {
                _outlinerNode.Text = _label;
            }
        }

        #endregion
    }
}
