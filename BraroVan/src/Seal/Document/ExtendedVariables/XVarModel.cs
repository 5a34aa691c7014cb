/*
 * Keeps the editable extended-variable model of a project: Modbus channels (RS485 ports plus added
 * TCP/IP server and client channels), the hosts and remote tags under them, local tags, input
 * filters built from the CtrlXVarsWrapper, and a gateway map that gives each enabled tag a slot id
 * and an address. The constructor sizes everything from the wrapper's version and options.
 * ReadFromXml or ImportFromCSV then fill the lists, and WriteToXml and ExportToCSV write them back
 * out. The cached outliner TreeView nodes are rebuilt or refreshed whenever channels or local tags
 * change, and bus ids come from the counter _nextBusId, which updateBusIds renumbers. The gateway
 * map methods rebuild _tagMapped from the tag lists, allocate ids through a table where -1 marks a
 * free slot, lay addresses out back to back by word size and raise MapUpdateEvent for listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using Seal.Logger;
using Seal.Helpers;
using Seal.Document.RtuWrappers;
using Seal.Rtu;
using Seal.Properties;
using IxvaBex;

namespace Seal.Document.ExtendedVariables
{
    /// <summary>
    /// Most read-only members tolerate a null wrapper, because the constructor then creates no
    /// lists and the properties fall back to false or 0. Methods such as SetDefaultChannels,
    /// AddChannel, AddTcpIpServer and ReadFromXml use the lists or _wrapper directly, so they need
    /// a model built with a wrapper.
    /// </summary>
    public class XVarModel
    {
        /// <summary>
        /// Index lookups such as GetDefaultBaudRate and GetDefaultParity read these lists directly.
        /// The lists stay null until some model has been constructed with a non-null wrapper.
        /// </summary>
        private static List<UartBaudRate> _comboModbusBaudRates = null;
        private static List<UartParity> _comboModbusParities = null;
        private static List<Seal.Rtu.UartStopBits> _comboModbusStopbits = null;
        /// <summary>
        /// These are per-instance display lists of ComboU32Item. After Remove they are null, so the
        /// Populate methods leave their combo boxes empty and the Get...ComboItem lookups return
        /// null.
        /// </summary>
        private List<ComboU32Item> _comboModbusEntityTable = null;
        private List<ComboU32Item> _comboModbusNumberConvention = null;
        private List<ComboU32Item> _comboModbusControlMode = null;
        private List<ComboU32Item> _comboModbusNoAnswerFunction = null;

        /// <summary>
        /// The wrapper supplies the capabilities: options, tag capacity, channel counts, MaxBusId,
        /// MAX_ID, VID_OFFSET and version. Only the constructor sets it, and Remove clears it.
        /// </summary>
        private CtrlXVarsWrapper _wrapper = null;
        private ProjectDocument _document = null;
        /// <summary>
        /// This is the bus id for the next new channel. Each channel creation increments it, the
        /// reset methods set it back to 0, and updateBusIds sets it to the channel count. New
        /// Ethernet channels are allowed only while it is below _wrapper.MaxBusId.
        /// </summary>
        private int _nextBusId = 0;

        /// <summary>
        /// These outliner nodes are cached between PopulateTreeView calls: the root, a master or
        /// bridge node for the channels, and a node for local variables. The remote and local nodes
        /// exist only if their tag list existed when the root was first built.
        /// </summary>
        private TreeNode _outlinerRootNode = null;
        private TreeNode _outlinetRemoteNode = null;
        private TreeNode _outlinerLocalNode = null;

        /// <summary>
        /// _filters is filled from the wrapper in the constructor, while _channels and _hosts start
        /// empty. _hosts is one flat list across all channels, used for host name uniqueness in
        /// AddHost and for OptimizeRequests.
        /// </summary>
        private List<XVarInputFilter> _filters = null;
        private List<XVarChannel> _channels = null;
        private List<XVarHost> _hosts = null;

        /// <summary>
        /// A null list and an empty list mean different things. Null hides the outliner node and
        /// turns off import, export and XML of that kind, while empty just means there are no tags
        /// yet.
        /// </summary>
        private List<XVarTag> _tagRemote = null;
        private List<XVarTag> _tagLocal = null;

        /// <summary>
        /// These are stored flags only. The model reads and writes them in XML and exposes them
        /// through properties, but the gateway map methods do not consult them.
        /// </summary>
        private bool _isBridgeMapEnabled = false;
        private bool _isGatewayMapEnabled = false;
        private bool _isProcessNoAnswerEnabled = false;

        /// <summary>
        /// These are the retry counts before any XML is read: 50 for RTU and 5 for TCP. ReadFromXml
        /// may overwrite both.
        /// </summary>
        private int _rtuNoAnswerRetries = 50;
        private int _tcpNoAnswerRetries = 5;

        /// <summary>
        /// This list holds the tags currently in the gateway map, in control-index order after
        /// every rebuild or reorder. It is created together with the tag lists, only when the
        /// wrapper has tags, so every map method does nothing while it is null.
        /// </summary>
        private List<XVarTag> _tagMapped = null;

        public int XVarChannelNextId;
        public int XVarHostNextId;
        public int XVarTagNextId;
        public int XVarInputFilterNextId;

        /// <summary>
        /// The length limits come from the document's target. They fall back to 0 when the document
        /// or its target is missing.
        /// </summary>
        public int MAX_LABEL_LENGTH
        {
            get
            {
                return (_document != null && _document.Target != null) ? _document.Target.MAX_LABEL_LENGTH : 0;
            }
        }

        public int MAX_UNIT_LENGTH
        {
            get
            {
                return (_document != null && _document.Target != null) ? _document.Target.MAX_UNIT_LENGTH : 0;
            }
        }

        /// <summary>
        /// Each OPTION_ property forwards the wrapper's capability flag of that name and reads
        /// false when the model has no wrapper.
        /// </summary>
        public bool OPTION_FAIL
        {
            get
            {
                return _wrapper != null && _wrapper.OPTION_FAIL;
            }
        }
        public bool OPTION_TCP_NOANSWER
        {
            get
            {
                return _wrapper != null && _wrapper.OPTION_TCP_NOANSWER;
            }
        }
        public bool OPTION_BRIDGE
        {
            get
            {
                return _wrapper != null && _wrapper.OPTION_BRIDGE;
            }
        }
        public bool OPTION_SLAVE
        {
            get
            {
                return _wrapper != null && _wrapper.OPTION_SLAVE;
            }
        }
        public bool OPTION_RETAIN
        {
            get
            {
                return _wrapper != null && _wrapper.OPTION_RETAIN;
            }
        }
        public bool OPTION_MQTT_PUBSUB
        {
            get
            {
                return _wrapper != null && _wrapper.OPTION_MQTT_PUBSUB;
            }
        }
        public bool OPTION_PRC_NOANSWER
        {
            get
            {
                return _wrapper != null && _wrapper.OPTION_PRC_NOANSWER;
            }
        }
        public bool OPTION_MODBUS_CLIENT_SRV_NAME
        {
            get
            {
                return _wrapper != null && _wrapper.MODBUS_CLIENT_SRV_NAME;
            }
        }
        /// <summary>
        /// Unlike the other options, this one is derived. It is true only when the wrapper exposes
        /// at least one filter, from the same list that the constructor turns into _filters.
        /// </summary>
        public bool OPTION_FLT
        {
            get
            {
                return _wrapper != null && _wrapper.Filters != null && _wrapper.Filters.Count > 0;
            }
        }

        /// <summary>
        /// Capacity is the size of the wrapper's tag list, not a separate setting. The same number
        /// also sizes the slot tables built by updateGatewayMap and readMappedTagFromXml.
        /// </summary>
        public int MAX_TAG_COUNT
        {
            get
            {
                return _wrapper != null ? _wrapper.Tags.Count : 0;
            }
        }

        /// <summary>
        /// A missing list counts as 0. For example, 12 remote and 3 local tags give 15, which the
        /// outliner root shows as [15/MAX_TAG_COUNT].
        /// </summary>
        public int TAG_COUNT
        {
            get
            {
                int tagCount = 0;

                if (_tagRemote != null)
                {
                    tagCount += _tagRemote.Count;
                }

                if (_tagLocal != null)
                {
                    tagCount += _tagLocal.Count;
                }

                return tagCount;
            }
        }

        /// <summary>
        /// This is false when there is no wrapper or no tag list. Otherwise it is true while the
        /// remote plus local tag total is below the wrapper's tag count.
        /// </summary>
        public bool IsNotTagFull
        {
            // For example, a wrapper with 200 tags and 120 remote plus 80 local tags gives 200 <
            // 200, which is false, while 199 tags in use would give true.
            get
            {
                if (_wrapper != null && (_tagRemote != null || _tagLocal != null))
                {
                    int tagCount = 0;
                    if (_tagRemote != null)
                    {
                        tagCount += _tagRemote.Count;
                    }
                    if (_tagLocal != null)
                    {
                        tagCount += _tagLocal.Count;
                    }

                    return tagCount < _wrapper.Tags.Count;
                }

                return false;
            }
        }

        public bool IsRemoteVariableRemovable
        {
            get
            {
                return _tagRemote != null && _tagRemote.Count > 0;
            }
        }
        public bool IsLocalVariableRemovable
        {
            get
            {
                return _tagLocal != null && _tagLocal.Count > 0;
            }
        }

        /// <summary>
        /// The setters only store the value. They do not build or clear the map, which is done by
        /// EnableGatewayMap, UpdateGatewayMap and DisableGatewayMap.
        /// </summary>
        public bool IsModbusBridgeMapEnabled
        {
            get
            {
                return _isBridgeMapEnabled;
            }
            set
            {
                _isBridgeMapEnabled = value;
            }
        }

        public bool IsModbusGatewayMapEnabled
        {
            get
            {
                return _isGatewayMapEnabled;
            }
            set
            {
                _isGatewayMapEnabled = value;
            }
        }

        /// <summary>
        /// Bridge and slave modes are checked on the first two channels only, which
        /// SetDefaultChannels creates as RS485.
        /// </summary>
        public bool IsModbusBridgeEnabled
        {
            get
            {
                // A list shorter than two entries, or a null entry, is skipped rather than
                // indexed, so an empty channel list reads as no bridge.
                if (_channels != null)
                {
                    if (_channels.Count > 0 && _channels[0] != null && _channels[0].IsBridgeEnabled)
                    {
                        return true;
                    }
                    if (_channels.Count > 1 && _channels[1] != null && _channels[1].IsBridgeEnabled)
                    {
                        return true;
                    }
                }

                return false;
            }
            set
            {
                // Setting this to true has no effect. Only false is applied, and it clears the
                // bridge flag on both of the first channels.
                if (!value && _channels != null)
                {
                    if (_channels.Count > 0 && _channels[0] != null)
                    {
                        _channels[0].IsBridgeEnabled = false;
                    }
                    if (_channels.Count > 1 && _channels[1] != null)
                    {
                        _channels[1].IsBridgeEnabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// This is true as soon as any channel, RS485 or Ethernet, is enabled. Unlike the bridge
        /// and slave checks, it looks at every channel, not just the first two.
        /// </summary>
        public bool IsModbusMasterEnabled
        {
            get
            {
                if (_channels != null)
                {
                    foreach (XVarChannel channel in _channels)
                    {
                        if (channel.IsEnabled)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }
        /// <summary>
        /// This uses the same first-two-channel rule as IsModbusBridgeEnabled, reading each
        /// channel's slave flag instead of its bridge flag.
        /// </summary>
        public bool IsModbusSlaveEnabled
        {
            get
            {
                if (_channels != null)
                {
                    if (_channels.Count > 0 && _channels[0] != null && _channels[0].IsSlaveEnabled)
                    {
                        return true;
                    }
                    if (_channels.Count > 1 && _channels[1] != null && _channels[1].IsSlaveEnabled)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// This is true when the wrapper has either the remote or the local variables option. The
        /// two properties below test each option on its own.
        /// </summary>
        public bool IsSubscribeOptionEnabled
        {
            get
            {
                return _wrapper != null && (_wrapper.OPTION_REMOTES || _wrapper.OPTION_LOCALS);
            }
        }
        public bool IsRemoteVariableOptionEnabled
        {
            get
            {
                return _wrapper != null && _wrapper.OPTION_REMOTES;
            }
        }
        public bool IsLocalVariableOptionEnabled
        {
            get
            {
                return _wrapper != null && _wrapper.OPTION_LOCALS;
            }
        }
        public bool IsProcessNoAnswerEnabled
        {
            get
            {
                return _isProcessNoAnswerEnabled;
            }
            set
            {
                _isProcessNoAnswerEnabled = value;
            }
        }

        /// <summary>
        /// This exposes the wrapper under the name Rtu. It is null after Remove, or when the model
        /// was built without one.
        /// </summary>
        public CtrlXVarsWrapper Rtu
        {
            get
            {
                return _wrapper;
            }
        }
        public ProjectDocument Document
        {
            get
            {
                return _document;
            }
        }

        /// <summary>
        /// These return the shared static list objects themselves, so a change made through them is
        /// seen by every model instance.
        /// </summary>
        public List<UartBaudRate> UartBaudRates
        {
            get
            {
                return _comboModbusBaudRates;
            }
        }
        public List<UartParity> UartParities
        {
            get
            {
                return _comboModbusParities;
            }
        }
        public List<UartStopBits> UartStopBits
        {
            get
            {
                return _comboModbusStopbits;
            }
        }

        /// <summary>
        /// The retry setters store any value, including zero or negative numbers, and WriteToXml
        /// saves whatever is stored.
        /// </summary>
        public int RtuNoAnswerRetries
        {
            get
            {
                return _rtuNoAnswerRetries;
            }
            set
            {
                _rtuNoAnswerRetries = value;
            }
        }
        public int TcpNoAnswerRetries
        {
            get
            {
                return _tcpNoAnswerRetries;
            }
            set
            {
                _tcpNoAnswerRetries = value;
            }
        }

        /// <summary>
        /// Both counts come from the wrapper. Rs485ChannelCount also bounds the port numbers that
        /// ImportFromCSV accepts from PRT rows.
        /// </summary>
        public int Rs485ChannelCount
        {
            get
            {
                return _wrapper != null ? _wrapper.Rs485ChannelCount : 0;
            }
        }
        public int NetChannelCount
        {
            get
            {
                return _wrapper != null ? _wrapper.EthChannelCount : 0;
            }
        }

        /// <summary>
        /// OnMapUpdate raises this after each public map change: enable, update and disable, and
        /// every id or control-index move that lands in range.
        /// </summary>
        public event XVarsMapUpdateEventHandler MapUpdateEvent;

        /// <summary>
        /// The document is stored even without a wrapper, but then no list is created and only the
        /// null-tolerant members can be used. Filters are built last, after all combo lists exist,
        /// and each one receives this model.
        /// </summary>
        public XVarModel(ProjectDocument doc, CtrlXVarsWrapper wrapper)
        {
            _document = doc;
            _wrapper = wrapper;

            if (wrapper != null)
            {
                _filters = new List<XVarInputFilter>();
                // _channels starts empty. SetDefaultChannels, ReadFromXml, AddChannel, the CSV
                // import and the TCP/IP add methods fill it.
                _channels = new List<XVarChannel>();
                _hosts = new List<XVarHost>();
                // The tag lists and _tagMapped exist only when the wrapper has a tag list. For
                // example, version 3 creates both tag lists whatever the options are, version 0
                // creates only the remote list, and version 8 with only OPTION_LOCALS set creates
                // only the local list.
                if (wrapper.Tags != null)
                {
                    // From version 7 on, remote and local tag lists exist only when the matching
                    // option is set. Older versions always have remote tags, and have local tags
                    // only from version 1 on.
                    if (wrapper.Version > 6)
                    {
                        if (wrapper.OPTION_REMOTES)
                        {
                            _tagRemote = new List<XVarTag>();
                        }
                        if (wrapper.OPTION_LOCALS)
                        {
                            _tagLocal = new List<XVarTag>();
                        }
                    }
                    else {
                        _tagRemote = new List<XVarTag>();
                        if (wrapper.Version > 0)
                        {
                            _tagLocal = new List<XVarTag>();
                        }
                    }

                    // _tagMapped is created whenever the wrapper has a tag list, even when the
                    // options leave both tag lists null.
                    _tagMapped = new List<XVarTag>();
                }

                // The UART lists are static and filled once for all instances. The Modbus combo
                // lists are per instance and can be released by Remove.
                if (_comboModbusBaudRates == null)
                {
                    // Order matters here: GetDefaultBaudRate takes position 4, which is the entry
                    // built with 4 and 38400.
                    _comboModbusBaudRates = new List<UartBaudRate>();
                    _comboModbusBaudRates.Add(new UartBaudRate(0, 2400));
                    _comboModbusBaudRates.Add(new UartBaudRate(1, 4800));
                    _comboModbusBaudRates.Add(new UartBaudRate(2, 9600));
                    _comboModbusBaudRates.Add(new UartBaudRate(3, 19200));
                    _comboModbusBaudRates.Add(new UartBaudRate(4, 38400));
                    _comboModbusBaudRates.Add(new UartBaudRate(5, 57600));
                    _comboModbusBaudRates.Add(new UartBaudRate(6, 115200));
                    _comboModbusBaudRates.Add(new UartBaudRate(7, 230400));
                }

                if (_comboModbusParities == null)
                {
                    // Position 0, the entry built with 0 and NONE, is what GetDefaultParity
                    // returns and what unknown parity ids or labels fall back to.
                    _comboModbusParities = new List<UartParity>();
                    _comboModbusParities.Add(new UartParity(0, "NONE"));
                    _comboModbusParities.Add(new UartParity(1, "ODD"));
                    _comboModbusParities.Add(new UartParity(2, "EVEN"));
                }

                if (_comboModbusStopbits == null)
                {
                    // Position 0, the entry built with 0 and "1", is the stop-bits default used by
                    // every failed stop-bits lookup.
                    _comboModbusStopbits = new List<UartStopBits>();
                    _comboModbusStopbits.Add(new UartStopBits(0, "1"));
                    _comboModbusStopbits.Add(new UartStopBits(1, "2"));
                }

                if (_comboModbusNumberConvention == null)
                {
                    _comboModbusNumberConvention = new List<ComboU32Item>();
                    // The stored values 16, 32 and 36 must match the low six bits that
                    // GetModbusNumberConventionComboItem compares against.
                    _comboModbusNumberConvention.Add(new ComboU32Item(16u, Seal.Properties.Resources.ComboModbusNumberConventionModicon));
                    _comboModbusNumberConvention.Add(new ComboU32Item(32u, Seal.Properties.Resources.ComboModbusNumberConventionExtended));
                    _comboModbusNumberConvention.Add(new ComboU32Item(36u, Seal.Properties.Resources.ComboModbusNumberConventionPrefixExtended));
                }

                if (_comboModbusEntityTable == null)
                {
                    // Each item's value is the enum member cast to UInt32, and its text is the
                    // member name. The Get...ComboItem methods find an item by casting the enum
                    // the same way. The control mode and no-answer lists below follow the same
                    // pattern.
                    _comboModbusEntityTable = new List<ComboU32Item>();
                    _comboModbusEntityTable.Add(new ComboU32Item((UInt32)ModbusEntityTable.COIL, ModbusEntityTable.COIL.ToString()));
                    _comboModbusEntityTable.Add(new ComboU32Item((UInt32)ModbusEntityTable.DISCRETE, ModbusEntityTable.DISCRETE.ToString()));
                    _comboModbusEntityTable.Add(new ComboU32Item((UInt32)ModbusEntityTable.INPUT, ModbusEntityTable.INPUT.ToString()));
                    _comboModbusEntityTable.Add(new ComboU32Item((UInt32)ModbusEntityTable.HOLDING, ModbusEntityTable.HOLDING.ToString()));
                }

                if (_comboModbusControlMode == null)
                {
                    _comboModbusControlMode = new List<ComboU32Item>();
                    _comboModbusControlMode.Add(new ComboU32Item((UInt32)ModbusControlMode.FLOATING, ModbusControlMode.FLOATING.ToString()));
                    _comboModbusControlMode.Add(new ComboU32Item((UInt32)ModbusControlMode.NON_DEVICE_MODEL, ModbusControlMode.NON_DEVICE_MODEL.ToString()));
                    _comboModbusControlMode.Add(new ComboU32Item((UInt32)ModbusControlMode.READ_ONLY, ModbusControlMode.READ_ONLY.ToString()));
                    _comboModbusControlMode.Add(new ComboU32Item((UInt32)ModbusControlMode.SELECT_BEFORE_OPERATE, ModbusControlMode.SELECT_BEFORE_OPERATE.ToString()));
                }

                if (_comboModbusNoAnswerFunction == null)
                {
                    _comboModbusNoAnswerFunction = new List<ComboU32Item>();
                    _comboModbusNoAnswerFunction.Add(new ComboU32Item((UInt32)ModbusNoAnswerFunction.NONE, ModbusNoAnswerFunction.NONE.ToString()));
                    _comboModbusNoAnswerFunction.Add(new ComboU32Item((UInt32)ModbusNoAnswerFunction.REPLACE_VALUE, ModbusNoAnswerFunction.REPLACE_VALUE.ToString()));
                    _comboModbusNoAnswerFunction.Add(new ComboU32Item((UInt32)ModbusNoAnswerFunction.KEEP_LAST_GOOD, ModbusNoAnswerFunction.KEEP_LAST_GOOD.ToString()));
                    _comboModbusNoAnswerFunction.Add(new ComboU32Item((UInt32)ModbusNoAnswerFunction.KEEP_LAST_GOOD_1MN, ModbusNoAnswerFunction.KEEP_LAST_GOOD_1MN.ToString()));
                }

                // One XVarInputFilter is made per wrapper filter, in wrapper order. This is the
                // only place in the class where filters are added to the list.
                if (_wrapper.Filters != null)
                {
                    foreach (CtrlXVarTagFilterWrapper filter in _wrapper.Filters)
                    {
                        _filters.Add(new XVarInputFilter(this, filter));
                    }
                }
            }
        }

        /// <summary>
        /// The null test skips raising when nobody has subscribed. Because the method is virtual, a
        /// derived class can act before or instead of the raise.
        /// </summary>
        protected virtual void OnMapUpdate(EventArgs e)
        {
            if (MapUpdateEvent != null)
            {
                MapUpdateEvent(this, e);
            }
        }

        /// <summary>
        /// This delegates to each host registered through AddHost. A host that was never
        /// registered, or was rejected as a duplicate name, is not optimized here.
        /// </summary>
        public void OptimizeRequests()
        {
            if (_hosts != null && _hosts.Count > 0)
            {
                foreach (XVarHost host in _hosts)
                {
                    host.OptimizeRequests();
                }
            }
        }

        /// <summary>
        /// Negative ids mean no variable and pass through unchanged. Other ids are shifted by the
        /// wrapper's VID offset.
        /// </summary>
        public int GetXVarVid(int id)
        {
            // For example, with VID_OFFSET 1000, id 5 becomes 1005 while -1 stays -1. Without a
            // wrapper, every id is returned as it is.
            if (id > -1 && _wrapper != null)
            {
                id = id + _wrapper.VID_OFFSET;
            }
            return id;
        }

        /// <summary>
        /// The first item is the text (none), so combo index 0 means no function and index n stands
        /// for the wrapper's function n-1. Without a wrapper or function list, the combo is left
        /// empty.
        /// </summary>
        public void PopulateFilterFunctionCombo(ComboBox ctrl)
        {
            ctrl.Items.Clear();
            if (_wrapper != null && _wrapper.FilterFunctions != null && _wrapper.FilterFunctions.Count >= 0)
            {
                ctrl.Items.Add("(none)");

                foreach (BaseFilterFunctionWrapper filterfunction in _wrapper.FilterFunctions)
                {
                    ctrl.Items.Add(filterfunction);
                }
            }
        }

        /// <summary>
        /// Only scalar data types get choices. For other types the combo is cleared and left empty,
        /// without even (none). Filters that are not compatible with the type are left out, so
        /// combo positions do not line up with _filters positions.
        /// </summary>
        public void PopulateFilterCombo(ComboBox ctrl, PointDataType datatype)
        {
            ctrl.Items.Clear();
            if (_filters != null && _filters.Count >= 0 && datatype.IsScalar)
            {
                ctrl.Items.Add("(none)");

                foreach (XVarInputFilter filter in _filters)
                {
                    if (filter.IsCompatible(datatype))
                    {
                        ctrl.Items.Add(filter);
                    }
                }
            }
        }
        /// <summary>
        /// The combo is filled with the shared ComboU32Item objects themselves, so the item
        /// returned by GetModbusNumberConventionComboItem is the same object that sits in the
        /// combo.
        /// </summary>
        public void PopulateModbusNumberConventionCombo(ComboBox ctrl)
        {
            ctrl.Items.Clear();

            if (_comboModbusNumberConvention != null)
            {
                foreach (ComboU32Item item in _comboModbusNumberConvention)
                {
                    ctrl.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// The result is null when nothing matches or after Remove. For example, a value of 0x50
        /// masks to 16 and finds the first item, while a value of 8 matches no item.
        /// </summary>
        public ComboU32Item GetModbusNumberConventionComboItem(ModbusNumberConvention value)
        {
            if (_comboModbusNumberConvention != null)
            {
                foreach (ComboU32Item item in _comboModbusNumberConvention)
                {
                    // Only the low six bits of the convention value are compared, so flags set
                    // above bit 5 do not stop a match.
                    if ((UInt32)item.Value == ((UInt32)value & 0x3F))
                    {
                        return item;
                    }
                }
            }

            return null;
        }
        public void PopulateModbusEntityTableCombo(ComboBox ctrl)
        {
            ctrl.Items.Clear();

            if (_comboModbusEntityTable != null)
            {
                foreach (ComboU32Item item in _comboModbusEntityTable)
                {
                    ctrl.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// This is an exact match on the cast value. It returns null for a value outside the four
        /// listed members or after Remove.
        /// </summary>
        public ComboU32Item GetModbusEntityTableComboItem(ModbusEntityTable value)
        {
            if (_comboModbusEntityTable != null)
            {
                foreach (ComboU32Item item in _comboModbusEntityTable)
                {
                    if (item.Value == (UInt32)value)
                    {
                        return item;
                    }
                }
            }

            return null;
        }
        public void PopulateModbusControlModeCombo(ComboBox ctrl)
        {
            ctrl.Items.Clear();

            if (_comboModbusControlMode != null)
            {
                foreach (ComboU32Item item in _comboModbusControlMode)
                {
                    ctrl.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// This uses the same exact lookup as GetModbusEntityTableComboItem, over the four control
        /// mode items.
        /// </summary>
        public ComboU32Item GetModbusControlModeComboItem(ModbusControlMode value)
        {
            if (_comboModbusControlMode != null)
            {
                foreach (ComboU32Item item in _comboModbusControlMode)
                {
                    if (item.Value == (UInt32)value)
                    {
                        return item;
                    }
                }
            }

            return null;
        }
        public void PopulateModbusNoAnswerFunctionComboBox(ComboBox ctrl)
        {
            ctrl.Items.Clear();

            if (_comboModbusNoAnswerFunction != null)
            {
                foreach (ComboU32Item item in _comboModbusNoAnswerFunction)
                {
                    ctrl.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// This uses the same exact lookup over the four no-answer function items, and returns null
        /// after Remove.
        /// </summary>
        public ComboU32Item GetModbusNoAnswerFunctionComboItem(ModbusNoAnswerFunction value)
        {
            if (_comboModbusNoAnswerFunction != null)
            {
                foreach (ComboU32Item item in _comboModbusNoAnswerFunction)
                {
                    if (item.Value == (UInt32)value)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The document must be set, because the root caption reads
        /// _document.IsModbusServerEnabled. The caption is [TAG_COUNT/MAX_TAG_COUNT] followed by
        /// the gateway or extended-variables title, for example [15/200]. BeginUpdate and EndUpdate
        /// hold back redrawing while the nodes are cleared and re-added.
        /// </summary>
        public void PopulateTreeView(TreeView treeview)
        {
            treeview.BeginUpdate();
            treeview.Nodes.Clear();

            // The tree nodes are built once and reused. Later calls only refresh the existing node
            // text, and ResetDefaults clears the nodes to force a rebuild.
            if (_outlinerRootNode == null)
            {
                _outlinerRootNode = _document.IsModbusServerEnabled ? new TreeNode(String.Format("[{0}/{1}] {2}", TAG_COUNT.ToString(), MAX_TAG_COUNT.ToString(), Resources.CaptionModbusGateway)) : new TreeNode(String.Format("[{0}/{1}] {2}", TAG_COUNT.ToString(), MAX_TAG_COUNT.ToString(), Resources.CaptionExtendedVariables));
                _outlinerRootNode.SelectedImageKey = "ROOT";
                _outlinerRootNode.ImageKey = "ROOT";

                if (_tagRemote != null && _channels != null)
                {
                    // The remote node is titled as a bridge only when the document is a Modbus
                    // server and one of the first two channels has bridge enabled, and as master
                    // otherwise. The title is fixed when the node is created, and later refreshes
                    // do not change it.
                    _outlinetRemoteNode = (_document.IsModbusServerEnabled && IsModbusBridgeEnabled) ? new TreeNode(Resources.CaptionModbusBridge) : new TreeNode(Resources.CaptionModbusMaster);
                    _outlinetRemoteNode.SelectedImageKey = "MODBUS";
                    _outlinetRemoteNode.ImageKey = "MODBUS";
                    foreach (XVarChannel channel in _channels)
                    {
                        if (channel != null)
                        {
                            // Each channel refreshes its own node before handing it over, so the
                            // node shows the channel's current state when it is attached.
                            channel.UpdateOutlinerTreeNode();
                            TreeNode node = channel.GetOutlinerTreeNode();
                            if (node != null)
                            {
                                _outlinetRemoteNode.Nodes.Add(node);
                            }
                        }
                    }

                    // The remote node is attached only when the remote tag list exists. A wrapper
                    // without remote tags therefore shows no master or bridge branch, even when
                    // channels exist.
                    _outlinerRootNode.Nodes.Add(_outlinetRemoteNode);
                }

                if (_tagLocal != null)
                {
                    _outlinerLocalNode = new TreeNode(Resources.CaptionExtendedLocalVariables);
                    _outlinerLocalNode.SelectedImageKey = "LOCAL";
                    _outlinerLocalNode.ImageKey = "LOCAL";
                    foreach (XVarTag tag in _tagLocal)
                    {
                        // On this first build, local tag nodes are attached as each tag returns
                        // them, without UpdateOutlinerTreeNode. Their content is refreshed on
                        // later calls.
                        TreeNode node = tag.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _outlinerLocalNode.Nodes.Add(node);
                        }
                    }

                    _outlinerRootNode.Nodes.Add(_outlinerLocalNode);
                }
            }
            else
            {
                // On later calls, only node content is refreshed here, and the root caption is
                // kept. Adding and removing child nodes is done by UpdateTreeView, updateTreeView
                // and the local-variable methods, and UpdateTreeViewRoot rewrites the caption.
                if (_tagRemote != null && _channels != null && _outlinetRemoteNode != null)
                {
                    foreach (XVarChannel channel in _channels)
                    {
                        if (channel != null)
                        {
                            channel.UpdateOutlinerTreeNode();
                        }
                    }
                }

                if (_tagLocal != null && _outlinerLocalNode != null)
                {
                    foreach (XVarTag tag in _tagLocal)
                    {
                        tag.UpdateOutlinerTreeNode();
                    }
                }
            }

            // The nodes are expanded after EndUpdate, so the expansion is applied to a control
            // that is drawn again.
            treeview.Nodes.Add(_outlinerRootNode);
            treeview.EndUpdate();
            _outlinerRootNode.Expand();
            if (_outlinerLocalNode != null)
            {
                _outlinerLocalNode.Expand();
            }
            if (_outlinetRemoteNode != null)
            {
                _outlinetRemoteNode.Expand();
            }
        }

        /// <summary>
        /// Building the topic is delegated to the cloud settings. The result is null when the
        /// document, its admin settings or its cloud settings are missing, so callers get null
        /// rather than an exception.
        /// </summary>
        public String BuildPublishTopic(bool appspace, bool master, bool getset, int vid, String label)
        {
            return _document != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null ? _document.AdminSettings.Cloud.BuildMqttPublishTopic(appspace, master, getset, vid, label) : null;
        }
        /// <summary>
        /// This follows the same null rule as BuildPublishTopic, using the subscribe builder.
        /// </summary>
        public String BuildSubscribeTopic(bool appspace, bool master, bool getset, int vid, String label)
        {
            return _document != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null ? _document.AdminSettings.Cloud.BuildMqttSubscribeTopic(appspace, master, getset, vid, label) : null;
        }

        /// <summary>
        /// Enabling the map assigns ids in tag order with no locks, discarding any ids set earlier.
        /// </summary>
        public void EnableGatewayMap()
        {
            // resetGatewayMap(false) keeps list order, remote tags first and then local ones. The
            // event is raised even when the map could not be built, for example without RTU
            // application settings.
            resetGatewayMap(false);
            OnMapUpdate(EventArgs.Empty);
        }

        /// <summary>
        /// This rebuilds the map while keeping existing ids where possible. Unlike
        /// EnableGatewayMap, the result is sorted by OrderTopic and locked ids are honoured.
        /// </summary>
        public void UpdateGatewayMap()
        {
            updateGatewayMap();
            OnMapUpdate(EventArgs.Empty);
        }

        /// <summary>
        /// Every mapped tag clears its own map data before _tagMapped is emptied, and then
        /// listeners are notified.
        /// </summary>
        public void DisableGatewayMap()
        {
            clearGatewayMap();
            OnMapUpdate(EventArgs.Empty);
        }

        /// <summary>
        /// For example, moving tag A from id 4 with plus set to true, while tag B holds 5, ends
        /// with A at 5 and B at 4. Neither tag's lock flag changes, and addresses are not
        /// recomputed, because addresses follow control order and not ids. Null tags and tags not
        /// in the map are ignored.
        /// </summary>
        public void MoveGatewayMapId(XVarTag movetag, bool plus)
        {
            if (_tagMapped != null && movetag != null && _tagMapped.Contains(movetag))
            {
                int id = movetag.MappedId;
                if (plus)
                {
                    id++;
                }
                else {
                    id--;
                }

                // A new id must stay within 0 to MAX_ID-1. At either edge the move is ignored and
                // no map update event is raised.
                if (id >= 0 && id < _wrapper.MAX_ID)
                {
                    // If another mapped tag already holds the target id, the two tags swap ids, so
                    // no two mapped tags share one. If the target is free, only the moving tag
                    // changes.
                    foreach (XVarTag tag in _tagMapped)
                    {
                        if (tag != movetag && tag.MappedId == id)
                        {
                            tag.MappedId = movetag.MappedId;
                            break;
                        }
                    }

                    movetag.MappedId = id;

                    OnMapUpdate(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// For example, with three mapped tags at control indexes 0, 1 and 2, moving the tag at 2
        /// with plus set to false swaps it with the tag at 1. updateMappedTagAddress then sorts by
        /// the new indexes and rebuilds every address from offset 0.
        /// </summary>
        public void MoveGatewayMapControlIndex(XVarTag movetag, bool plus)
        {
            if (_tagMapped != null && movetag != null && _tagMapped.Contains(movetag))
            {
                int index = movetag.MappedControlIndex;
                if (plus)
                {
                    index++;
                }
                else {
                    index--;
                }

                // Control indexes run from 0 to the mapped count minus 1. The move swaps positions
                // with the neighbour and then recomputes every address, because the word layout
                // follows this order.
                if (index >= 0 && index < _tagMapped.Count)
                {
                    foreach (XVarTag tag in _tagMapped)
                    {
                        if (tag != movetag && tag.MappedControlIndex == index)
                        {
                            tag.MappedControlIndex = movetag.MappedControlIndex;
                            break;
                        }
                    }

                    movetag.MappedControlIndex = index;
                    updateMappedTagAddress();
                    OnMapUpdate(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The grid is cleared and refilled from _tagMapped, one row per tag through the tag's own
        /// method. The return value is the row index reported for select, or -1 when select is null
        /// or not mapped. A null grid or missing map leaves the grid untouched.
        /// </summary>
        public int PopulateModbusGatewayGridView(DataGridView gridview, XVarTag select)
        {
            int index = -1;

            if (_tagMapped != null && gridview != null)
            {
                gridview.Rows.Clear();

                foreach (XVarTag tag in _tagMapped)
                {
                    if (select != null && tag == select)
                    {
                        index = tag.AddToModbusGatewayGridView(gridview);
                    }
                    else {
                        tag.AddToModbusGatewayGridView(gridview);
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Only RS485 channels in slave mode are cleared. Ethernet channels are left unchanged.
        /// </summary>
        public void UpdateSlaveModbus()
        {
            if (_channels != null)
            {
                foreach (XVarChannel channel in _channels)
                {
                    if (channel != null && channel.BusInterface == ModbusComInterface.RS485 && channel.IsSlaveEnabled)
                    {
                        channel.ClearIfSlaveModbus();
                    }
                }
            }
        }

        /// <summary>
        /// Only the root caption is refreshed, for example after the tag count or server mode
        /// changed. Nothing happens before the first PopulateTreeView or after a reset has dropped
        /// the root.
        /// </summary>
        public void UpdateTreeViewRoot()
        {
            if (_outlinerRootNode != null)
            {
                _outlinerRootNode.Text = _document.IsModbusServerEnabled ? String.Format("[{0}/{1}] {2}", TAG_COUNT.ToString(), MAX_TAG_COUNT.ToString(), Resources.CaptionModbusGateway) : String.Format("[{0}/{1}] {2}", TAG_COUNT.ToString(), MAX_TAG_COUNT.ToString(), Resources.CaptionExtendedVariables);
            }
        }
    
        /// <summary>
        /// The children under the cached root are rebuilt from the current channels and local tags,
        /// and each is refreshed first. The root caption is also rewritten, which the private
        /// updateTreeView does not do. The remote or local node is never created here, so a branch
        /// missing at the first build stays missing.
        /// </summary>
        public void UpdateTreeView()
        {
            if (_outlinerRootNode != null)
            {
                _outlinerRootNode.Text = _document.IsModbusServerEnabled ? String.Format("[{0}/{1}] {2}", TAG_COUNT.ToString(), MAX_TAG_COUNT.ToString(), Resources.CaptionModbusGateway) : String.Format("[{0}/{1}] {2}", TAG_COUNT.ToString(), MAX_TAG_COUNT.ToString(), Resources.CaptionExtendedVariables);
                _outlinerRootNode.Nodes.Clear();

                if (_outlinetRemoteNode != null && _channels != null)
                {
                    _outlinetRemoteNode.Nodes.Clear();
                    foreach (XVarChannel channel in _channels)
                    {
                        if (channel != null)
                        {
                            channel.UpdateOutlinerTreeNode();
                            TreeNode node = channel.GetOutlinerTreeNode();
                            if (node != null)
                            {
                                _outlinetRemoteNode.Nodes.Add(node);
                            }
                        }
                    }

                    _outlinerRootNode.Nodes.Add(_outlinetRemoteNode);
                }

                if (_outlinerLocalNode != null && _tagLocal != null)
                {
                    _outlinerLocalNode.Nodes.Clear();
                    foreach (XVarTag tag in _tagLocal)
                    {
                        tag.UpdateOutlinerTreeNode();
                        TreeNode node = tag.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _outlinerLocalNode.Nodes.Add(node);
                        }
                    }

                    _outlinerRootNode.Nodes.Add(_outlinerLocalNode);
                }

                _outlinerRootNode.Expand();
            }
        }

        /// <summary>
        /// Like the other lookups below, this reads the static list directly, so a model with a
        /// wrapper must have been constructed first.
        /// </summary>
        public UartBaudRate GetDefaultBaudRate()
        {
            // Index 4 in the baud list is the default rate.
            return _comboModbusBaudRates[4];
        }

        /// <summary>
        /// This returns the first entry whose Value equals the argument, so it matches the stored
        /// Value and not the position. The parity and stop-bits lookups match on Id instead.
        /// </summary>
        public UartBaudRate GetBaudRate(int value)
        {
            foreach (UartBaudRate rate in _comboModbusBaudRates)
            {
                if (rate.Value == value)
                {
                    return rate;
                }
            }

            // An unknown rate or label falls back to the default instead of returning null.
            return GetDefaultBaudRate();
        }
        /// <summary>
        /// The label comparison is exact and case-sensitive, as in the parity and stop-bits label
        /// lookups.
        /// </summary>
        public UartBaudRate GetBaudRate(String label)
        {
            foreach (UartBaudRate rate in _comboModbusBaudRates)
            {
                if (rate.Label == label)
                {
                    return rate;
                }
            }

            return GetDefaultBaudRate();
        }

        /// <summary>
        /// Parity defaults to the first entry, so a failed parity lookup gives NONE.
        /// </summary>
        public UartParity GetDefaultParity()
        {
            return _comboModbusParities[0];
        }
        /// <summary>
        /// Unknown ids fall back to the default, as the baud rate lookups do.
        /// </summary>
        public UartParity GetParity(int id)
        {
            foreach (UartParity parity in _comboModbusParities)
            {
                if (parity.Id == id)
                {
                    return parity;
                }
            }

            return GetDefaultParity();
        }
        public UartParity GetParity(String label)
        {
            foreach (UartParity parity in _comboModbusParities)
            {
                if (parity.Label == label)
                {
                    return parity;
                }
            }

            return GetDefaultParity();
        }

        /// <summary>
        /// Stop bits default to the first entry, the one labelled "1".
        /// </summary>
        public UartStopBits GetDefaultStopBits()
        {
            return _comboModbusStopbits[0];
        }
        public UartStopBits GetStopBits(int id)
        {
            foreach (UartStopBits stopbits in _comboModbusStopbits)
            {
                if (stopbits.Id == id)
                {
                    return stopbits;
                }
            }

            return GetDefaultStopBits();
        }
        public UartStopBits GetStopBits(String label)
        {
            foreach (UartStopBits stopbits in _comboModbusStopbits)
            {
                if (stopbits.Label == label)
                {
                    return stopbits;
                }
            }

            return GetDefaultStopBits();
        }

        /// <summary>
        /// This creates the two RS485 master channels that RS485 port numbers and bridge or slave
        /// checks address by positions 0 and 1.
        /// </summary>
        public void SetDefaultChannels()
        {
            // Bus ids come from _nextBusId, so on a fresh model the two channels get 0 and 1. Each
            // call appends two more channels and needs _channels to exist.
            XVarChannel channel = new XVarChannel(this, _nextBusId++, ModbusComInterface.RS485, ModbusComProtocol.MASTER);
            _channels.Add(channel);
            channel = new XVarChannel(this, _nextBusId++, ModbusComInterface.RS485, ModbusComProtocol.MASTER);
            _channels.Add(channel);
        }

        /// <summary>
        /// The input is rows of already split CSV tokens, and the result is a set of flags.
        /// Imported means at least one channel, host or variable was added. Overflow means capacity
        /// ran out, and ModelError means the requested parts could not be imported at all. A null
        /// data list returns no flags. Row order forms a hierarchy: channel rows (SRV, BDG, PRT)
        /// choose a current channel, UID rows choose a host on it, and REQ rows add tags to that
        /// host.
        /// </summary>
        public CsvImportFlags ImportFromCSV(List<String[]> data, bool importchannels, bool importvars)
        {
            CsvImportFlags flags = 0;
            bool importok = false;

            if (data != null)
            {
                // This is the remaining tag capacity for this import. For example, 200 slots with
                // 180 tags already in use lets at most 20 REQ or VAR rows in.
                int MaxPassImport = MAX_TAG_COUNT - TAG_COUNT;
                // Only REQ and VAR rows that produce a tag count toward capacity. Channels and
                // hosts do not use it.
                int ImportPoints = 0;

                // A request that the model cannot meet is dropped without error. Channel import
                // needs a channel list, and variable import needs a local list on a wrapper with
                // version above 0.
                if (importchannels && _channels == null)
                {
                    importchannels = false;
                }
                if (importvars)
                {
                    if (_wrapper.Version <= 0 || _tagLocal == null)
                    {
                        importvars = false;
                    }
                }

                // The bitwise OR evaluates both flags, so the import goes ahead if either channels
                // or local variables were requested.
                if ((importchannels | importvars) && MaxPassImport > 0)
                {
                    // The counter moves for every row, including blank and unknown ones, so line
                    // numbers in the log match row positions in data, starting at 1.
                    int lineimport = 0;
                    XVarChannel current_channel = null;
                    XVarHost current_host = null;

                    foreach (String[] items in data)
                    {
                        lineimport++;

                        // Rows without a first token are skipped. Unknown keys fall through every
                        // branch and are ignored.
                        if (DataHelper.ExistCSVRowToken(items, 0))
                        {
                            String key = DataHelper.ParseCSVRowToken(items, 0);
                            // The first document marker row is skipped. Once something has been
                            // imported, a later marker stops the import, so only the first
                            // document in a concatenated file is read.
                            if (key == CSV_DOC_TAG)
                            {
                                if (!importok)
                                {
                                    continue;
                                }
                                break;
                            }
                            else if (key == CSV_SRV_TAG)
                            {
                                if (importchannels)
                                {
                                    String myhost = DataHelper.ParseCSVRowToken(items, 5);
                                    // An existing server channel with the same host name is reused
                                    // and only its enable state is updated. Otherwise a new one is
                                    // created while bus ids remain below MaxBusId.
                                    XVarChannel mychannel = getChannel(myhost, ModbusComInterface.ETHERNET, ModbusComProtocol.TCP_IP_SERVER);
                                    if (mychannel != null)
                                    {
                                        current_channel = mychannel;
                                        current_channel.IsEnabled = !DataHelper.ParseCSVRowBooleanToken(items, 6, CSV_DISABLED_TAG);
                                        // Clearing the host means later REQ rows are dropped until
                                        // a UID row picks a host on this channel.
                                        current_host = null;
                                    }
                                    else if (_nextBusId < _wrapper.MaxBusId)
                                    {
                                        // A new server channel is built from the row's tokens.
                                        // Only creating one sets importok, so a file that just
                                        // re-enables existing channels reports no Imported flag.
                                        current_channel = new XVarChannel(this, _nextBusId++, ModbusComInterface.ETHERNET, ModbusComProtocol.TCP_IP_SERVER, items);
                                        // The host label uses _nextBusId after the increment, so
                                        // it is numbered one above the new channel's bus id.
                                        current_channel.AddHostAndUpdateOutliner(DataHelper.StringElementLabel(Resources.ModbusTcpIpServerHostLabel, _nextBusId), current_channel.Description);
                                        _channels.Add(current_channel);
                                        importok = true;
                                    }
                                    else
                                    {
                                        // With no bus id left, this channel and all its UID and
                                        // REQ rows are skipped until the next channel row.
                                        current_channel = null;
                                        current_host = null;
                                    }
                                }
                            }
                            else if (key == CSV_BDG_TAG)
                            {
                                // BDG rows follow the SRV pattern for TCP/IP client channels,
                                // matched by the host name in token 5. A new client channel gets
                                // no host of its own, and its hosts come from later UID rows.
                                if (importchannels)
                                {
                                    String myhost = DataHelper.ParseCSVRowToken(items, 5);
                                    XVarChannel mychannel = getChannel(myhost, ModbusComInterface.ETHERNET, ModbusComProtocol.TCP_IP_CLIENT);
                                    if (mychannel != null)
                                    {
                                        current_channel = mychannel;
                                        current_channel.IsEnabled = !DataHelper.ParseCSVRowBooleanToken(items, 6, CSV_DISABLED_TAG);
                                        current_host = null;
                                    }
                                    else if (_nextBusId < _wrapper.MaxBusId)
                                    {
                                        current_channel = new XVarChannel(this, _nextBusId++, ModbusComInterface.ETHERNET, ModbusComProtocol.TCP_IP_CLIENT, items);
                                        _channels.Add(current_channel);
                                        importok = true;
                                    }
                                    else
                                    {
                                        current_channel = null;
                                        current_host = null;
                                    }
                                }
                            }
                            else if (key == CSV_PRT_TAG)
                            {
                                if (importchannels)
                                {
                                    // Port numbers in the CSV count from 1, while channel
                                    // positions count from 0. Port 1 therefore maps to
                                    // _channels[0], which must be an RS485 channel.
                                    int myport = DataHelper.ParseCSVRowIntToken(items, 1) - 1;
                                    // For example, with Rs485ChannelCount 2, port tokens 1 and 2
                                    // pick channels 0 and 1, while 0 or 3 pick nothing and the
                                    // rows under them are skipped. PRT rows carry their disabled
                                    // marker in token 7, not token 6.
                                    if (myport >= 0 && myport < Rs485ChannelCount && myport < _channels.Count && _channels[myport] != null && _channels[myport].BusInterface == ModbusComInterface.RS485)
                                    {
                                        current_channel = _channels[myport];
                                        current_channel.IsEnabled = !DataHelper.ParseCSVRowBooleanToken(items, 7, CSV_DISABLED_TAG);
                                        current_host = null;
                                    }
                                    else
                                    {
                                        current_channel = null;
                                        current_host = null;
                                    }
                                }
                            }
                            else if (key == CSV_UID_TAG)
                            {
                                if (importchannels && current_channel != null)
                                {
                                    // A TCP/IP server channel owns a single fixed host, so a UID
                                    // row selects that host instead of importing a new one.
                                    if (current_channel.BusInterface == ModbusComInterface.ETHERNET && current_channel.BusProtocol == ModbusComProtocol.TCP_IP_SERVER)
                                    {
                                        current_host = current_channel.TcpIpServerReference;
                                    }
                                    else
                                    {
                                        current_host = current_channel.ImportHost(items);
                                        importok = true;
                                    }
                                }
                            }
                            else if (key == CSV_REMOTE_VARIABLE_TAG)
                            {
                                // REQ rows attach to the host selected by the most recent UID row.
                                // Without a selected host, the row is dropped.
                                if (importchannels && current_host != null && DataHelper.ExistCSVRowToken(items, 5))
                                {
                                    // Hitting capacity stops the whole import, not just the
                                    // current row. Any tags imported before that point stay in
                                    // place.
                                    if (ImportPoints >= MaxPassImport)
                                    {
                                        LogHelper.Message.AddItem(LogLevel.WARNING, LogFacility.XIVAR_EXECUTION, String.Format(Resources.FormatImportTagOverflow, lineimport));
                                        flags |= CsvImportFlags.Overflow;
                                        break;
                                    }

                                    // A null result, meaning the host rejected the row, does not
                                    // count toward capacity and writes no log line.
                                    XVarTag tag = current_host.ImportTag(items);
                                    if (tag != null)
                                    {
                                        LogHelper.Message.AddItem(LogLevel.INFO, LogFacility.XIVAR_EXECUTION, String.Format(Resources.FormatImportLine, lineimport, tag.Label, current_host.Label));
                                        importok = true;
                                        ImportPoints++;
                                    }
                                }
                            }
                            else if (key == CSV_LOCAL_VARIABLE_TAG)
                            {
                                // VAR rows need token 1 and do not depend on the current channel
                                // or host, so they may appear anywhere in the document.
                                if (importvars && DataHelper.ExistCSVRowToken(items, 1))
                                {
                                    if (ImportPoints >= MaxPassImport)
                                    {
                                        LogHelper.Message.AddItem(LogLevel.WARNING, LogFacility.XIVAR_EXECUTION, String.Format(Resources.FormatImportTagOverflow, lineimport));
                                        flags |= CsvImportFlags.Overflow;
                                        break;
                                    }

                                    XVarTag tag = ImportVar(items);
                                    if (tag != null)
                                    {
                                        LogHelper.Message.AddItem(LogLevel.INFO, LogFacility.XIVAR_EXECUTION, String.Format(Resources.FormatImportLine, lineimport, tag.Label, Resources.CaptionExtendedLocalVariables));
                                        importok = true;
                                        ImportPoints++;
                                    }
                                }
                            }
                        }
                    }

                    // The outliner is rebuilt once after all rows, not once per row. An overflow
                    // break also reaches this point, so the result can carry both Overflow and
                    // Imported.
                    if (importok)
                    {
                        flags |= CsvImportFlags.Imported;
                        updateTreeView();
                    }
                }
                else if (MaxPassImport == 0)
                {
                    // This is reached when an import was requested but no room is left, for
                    // example when 200 of 200 tags are in use.
                    flags |= CsvImportFlags.Overflow;
                }
                else
                {
                    // This is reached when neither channels nor local variables can be imported.
                    // It is also reached when TAG_COUNT exceeds MAX_TAG_COUNT, which makes the
                    // remaining capacity negative.
                    flags |= CsvImportFlags.ModelError;
                }
            }

            return flags;
        }

        /// <summary>
        /// The output is a document marker row carrying the select value as an integer, then
        /// whatever each channel writes, then a title row and one row per local variable. Nothing
        /// is written when the writer is null.
        /// </summary>
        public void ExportToCSV(StreamWriter w, String separator, CsvVariablesDocumentType select)
        {
            if (w != null)
            {
                // A select value of 0 exports both remote and local sections.
                bool export_remote = (select == 0 || select == CsvVariablesDocumentType.Remote);
                bool export_local = (select == 0 || select == CsvVariablesDocumentType.Local);

                // The document marker row is written first. The importer relies on this row to
                // tell where one document ends.
                DataHelper.WriteCsvTag(w, CSV_DOC_TAG, separator, ((int)select).ToString());
                // Every channel is asked to export, including disabled ones, and each receives the
                // select value.
                if (export_remote && _channels != null)
                {
                    foreach (XVarChannel channel in _channels)
                    {
                        channel.ExportToCSV(w, separator, select);
                    }
                }
                // Local variables are written only for wrapper version above 0 and only when at
                // least one exists, so an empty list produces no title row.
                if (export_local && _wrapper.Version > 0 && _tagLocal != null && _tagLocal.Count > 0)
                {
                    XVarTag.WriteVariableTitleToCSV(w, separator);
                    foreach (XVarTag tag in _tagLocal)
                    {
                        tag.ExportToCSV(w, separator);
                    }
                }
            }
        }

        /// <summary>
        /// Attributes missing from the node leave the current field values, so the constructor
        /// defaults survive a file without them. Channels and local tags are appended to the
        /// existing lists, not swapped in. Reading into a model that already holds channels merges
        /// the two, and duplicate channel names are dropped.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            XmlAttribute attr;
            XmlNodeList list;

            if (xml != null)
            {
                XmlElement root = xml as XmlElement;

                attr = root.Attributes["IsBridgeMapEnabled"];
                if (attr != null && attr.Value != null)
                {
                    _isBridgeMapEnabled = DataHelper.ParseBoolean(attr.Value);
                }

                attr = root.Attributes["IsGatewayMapEnabled"];
                if (attr != null && attr.Value != null)
                {
                    _isGatewayMapEnabled = DataHelper.ParseBoolean(attr.Value);
                }

                attr = root.Attributes["IsProcessNoAnswerEnabled"];
                if (attr != null && attr.Value != null)
                {
                    _isProcessNoAnswerEnabled = DataHelper.ParseBoolean(attr.Value);
                }

                // The single NoAnswerRetries attribute sets both retry counts. The separate RTU
                // and TCP attributes are read only when it is absent, and WriteToXml always writes
                // the separate pair.
                attr = root.Attributes["NoAnswerRetries"];
                // For example, NoAnswerRetries="10" sets both counts to 10, and any
                // RtuNoAnswerRetries or TcpNoAnswerRetries on the same node is then ignored.
                if (attr != null && attr.Value != null)
                {
                    _rtuNoAnswerRetries = DataHelper.ParseS32(attr.Value);
                    _tcpNoAnswerRetries = _rtuNoAnswerRetries;
                }
                else
                {
                    attr = root.Attributes["RtuNoAnswerRetries"];
                    if (attr != null && attr.Value != null)
                    {
                        _rtuNoAnswerRetries = DataHelper.ParseS32(attr.Value);
                    }
                    attr = root.Attributes["TcpNoAnswerRetries"];
                    if (attr != null && attr.Value != null)
                    {
                        _tcpNoAnswerRetries = DataHelper.ParseS32(attr.Value);
                    }
                }

                // Filters are not created from the file. Only filters already built from the
                // wrapper are updated by name, and unknown names are logged and skipped.
                list = root.GetElementsByTagName("FLT");
                // GetElementsByTagName searches all descendants, so FLT elements are found inside
                // the FILTERS element that WriteToXml writes, or at any deeper level.
                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        attr = (node as XmlElement).Attributes["Name"];
                        if (attr != null && attr.Value != null)
                        {
                            XVarInputFilter filter = getFilter(attr.Value);
                            if (filter != null)
                            {
                                filter.UpdateFromXml(node);
                            }
                            else
                            {
                                LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugXmlNameNotFound, "FLT", "Name"));
                            }
                        }
                    }
                }

                // CHANNEL elements are likewise found at any depth. Each one is fully built before
                // the name check decides whether it stays.
                list = root.GetElementsByTagName("CHANNEL");
                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        // A channel whose name is already present is removed again instead of
                        // added, so the first definition wins.
                        XVarChannel channel = new XVarChannel(this, node);

                        if (getChannel(channel.Name) == null)
                        {
                            _channels.Add(channel);
                        }
                        else
                        {
                            LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugDuplicateDefinition, channel.Name));
                            channel.Remove();
                        }

                    }

                    // Bus ids are renumbered 0, 1, 2 in list order after loading, so stored ids do
                    // not survive a load.
                    updateBusIds();
                }
                // For Version > 0, loaded local variables are appended without a duplicate check.
                if (_wrapper.Version > 0 && _tagLocal != null)
                {
                    // Only the first VARS element is read, and its TAG descendants become local
                    // tags in document order. A missing VARS element gives a null first entry and
                    // is skipped.
                    list = root.GetElementsByTagName("VARS");
                    if (list != null && list[0] != null)
                    {
                        XmlNodeList vlist = (list[0] as XmlElement).GetElementsByTagName("TAG");
                        if (vlist != null)
                        {
                            foreach (XmlNode node in vlist)
                            {
                                // Each tag is built with a null host, as every local tag created
                                // in this class is.
                                XVarTag tag = new XVarTag(this, null, node);
                                _tagLocal.Add(tag);
                            }
                        }
                    }
                }

                // The map is rebuilt after channels and local tags are loaded, because its entries
                // resolve tags by name among the remote tags first, then the local ones.
                list = root.GetElementsByTagName("MAP");
                // The search matches MAP elements at any depth. readMappedTagFromXml clears and
                // rebuilds _tagMapped even when none are found.
                if (list != null)
                {
                    readMappedTagFromXml(list);
                }

                // The network Modbus client setting follows whether any enabled Ethernet channel
                // exists, so it must be refreshed after loading.
                UpdateNetModbusClientEnable();
            }
            else
            {
                LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugXmlNullNode, "MODBUS"));
            }
        }

        /// <summary>
        /// Attributes and child elements are appended to the given node without clearing it first.
        /// Children come in the order FILTERS, CHANNELS, VARS, MAPS, and ReadFromXml finds its
        /// elements by name rather than by position.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                // Attributes and elements are created through the node's owner document, which the
                // XML DOM needs before they can be appended to the node.
                XmlDocument doc = xml.OwnerDocument;
                XmlAttribute attr;

                attr = doc.CreateAttribute("IsBridgeMapEnabled");
                attr.Value = DataHelper.ParamBoolean(_isBridgeMapEnabled);
                xml.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsGatewayMapEnabled");
                attr.Value = DataHelper.ParamBoolean(_isGatewayMapEnabled);
                xml.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsProcessNoAnswerEnabled");
                attr.Value = DataHelper.ParamBoolean(_isProcessNoAnswerEnabled);
                xml.Attributes.Append(attr);

                attr = doc.CreateAttribute("RtuNoAnswerRetries");
                attr.Value = _rtuNoAnswerRetries.ToString();
                xml.Attributes.Append(attr);
                attr = doc.CreateAttribute("TcpNoAnswerRetries");
                attr.Value = _tcpNoAnswerRetries.ToString();
                xml.Attributes.Append(attr);

                // The FILTERS element is written whenever the list exists, even when it holds no
                // filters.
                if (_filters != null)
                {
                    XmlNode filternode = doc.CreateElement("FILTERS");
                    foreach (XVarInputFilter filter in _filters)
                    {
                        filter.WriteToXml(filternode);
                    }
                    xml.AppendChild(filternode);
                }

                if (_channels != null)
                {
                    XmlNode roler = doc.CreateElement("CHANNELS");
                    foreach (XVarChannel channel in _channels)
                    {
                        channel.WriteToXml(roler);
                    }

                    xml.AppendChild(roler);
                }

                // This mirrors the read side, where local variables are kept only for wrapper
                // version above 0. An empty local list still writes an empty VARS element, while
                // the map is skipped when empty.
                if (_wrapper.Version > 0 && _tagLocal != null)
                {
                    XmlNode lvnode = doc.CreateElement("VARS");
                    foreach (XVarTag tag in _tagLocal)
                    {
                        tag.WriteToXml(lvnode);
                    }

                    xml.AppendChild(lvnode);
                }

                if (_tagMapped != null && _tagMapped.Count > 0)
                {
                    XmlNode map = doc.CreateElement("MAPS");
                    foreach (XVarTag tag in _tagMapped)
                    {
                        tag.WriteMapToXml(map);
                    }
                    xml.AppendChild(map);
                }
            }
        }

        /// <summary>
        /// This is an exact, case-sensitive name match. It returns null when the name is absent or
        /// when there are no filters.
        /// </summary>
        public XVarInputFilter GetFilter(String name)
        {
            return getFilter(name);
        }

        /// <summary>
        /// Channel names must be unique. A duplicate is not added and has Remove called on it, and
        /// the caller learns of this only through the debug log.
        /// </summary>
        public void AddChannel(XVarChannel channel)
        {
            if (channel != null)
            {
                if (getChannel(channel.Name) == null)
                {
                    _channels.Add(channel);
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugDuplicateDefinition, channel.Name));
                    channel.Remove();
                }
            }
        }

        /// <summary>
        /// Only RS485 channels are searched by bus id, so an Ethernet channel with the same id is
        /// never returned here.
        /// </summary>
        public XVarChannel GetRs485Channel(int id)
        {
            if (_channels != null)
            {
                foreach (XVarChannel channel in _channels)
                {
                    if (channel != null && channel.BusInterface == ModbusComInterface.RS485 && channel.BusID == id)
                    {
                        return channel;
                    }
                }
            }

            return null;
        }
        public XVarChannel GetNetChannel(int id)
        {
            if (_channels != null)
            {
                foreach (XVarChannel channel in _channels)
                {
                    if (channel != null && channel.BusInterface == ModbusComInterface.ETHERNET && channel.BusID == id)
                    {
                        return channel;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// For example, one enabled TCP/IP client channel sets the flag to true. If every Ethernet
        /// channel is disabled, or none exist, it is set to false even when RS485 channels are
        /// enabled.
        /// </summary>
        public void UpdateNetModbusClientEnable()
        {
            bool value = false;
            if (_channels != null)
            {
                foreach (XVarChannel channel in _channels)
                {
                    if (channel != null && channel.BusInterface == ModbusComInterface.ETHERNET && channel.IsEnabled)
                    {
                        value = true;
                        break;
                    }
                }
            }

            // _document, its AdminSettings and their Net settings must all be non-null when this
            // runs.
            _document.AdminSettings.Net.IsModbusClientEnabled = value;
        }

        /// <summary>
        /// The channel's hosts are removed first, then the channel itself, and then the outliner is
        /// rebuilt. Unlike RemoveTcpIpChannel, this neither renumbers bus ids nor marks the
        /// document modified.
        /// </summary>
        public void RemoveChannel(XVarChannel channel)
        {
            if (channel != null)
            {
                if (_channels.Contains(channel))
                {
                    channel.RemoveAllHostsAndUpdateOutliner();
                    _channels.Remove(channel);
                    updateTreeView();
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugNotFound, channel.Name));
                }
            }
        }

        /// <summary>
        /// Host names must be unique across all channels. On a duplicate, the host is removed
        /// instead of registered.
        /// </summary>
        public void AddHost(XVarHost host)
        {
            if (host != null)
            {
                if (getHost(host.Name) == null)                {
                    _hosts.Add(host);
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugDuplicateDefinition, host.Name));
                    host.Remove();
                }
            }
        }

        /// <summary>
        /// This only takes the host out of _hosts, and nothing else is released here.
        /// </summary>
        public void RemoveHost(XVarHost host)
        {
            if (host != null)
            {
                if (_hosts.Contains(host))
                {
                    _hosts.Remove(host);
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugNotFound, host.Name));
                }
            }
        }

        /// <summary>
        /// Tags are added to the remote list only, with names unique among remote tags. Local tags
        /// come in through AddVarAndUpdateOutliner, ImportVar and ReadFromXml, which do not compare
        /// names.
        /// </summary>
        public void AddTag(XVarTag tag)
        {
            if (tag != null)
            {
                if (getTagRemote(tag.Name) == null)
                {
                    _tagRemote.Add(tag);
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugDuplicateDefinition, tag.Name));
                    tag.Remove();
                }
            }
        }

        /// <summary>
        /// This takes a remote tag out of the map and out of the remote list, without calling
        /// tag.Remove. A local tag is only logged as not found; RemoveVarAndUpdateOutliner handles
        /// those.
        /// </summary>
        public void RemoveTag(XVarTag tag)
        {
            if (tag != null)
            {
                // The tag is taken out of the gateway map first, so that the map never keeps a tag
                // that no longer exists.
                if (_tagMapped != null && _tagMapped.Contains(tag))
                {
                    _tagMapped.Remove(tag);
                }

                if (_tagRemote != null && _tagRemote.Contains(tag))
                {
                    _tagRemote.Remove(tag);
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugNotFound, tag.Name));
                }
            }
        }
        /// <summary>
        /// A local tag is created with a null host and appended, and then the local outliner node
        /// is rebuilt from scratch. IsNotTagFull is not consulted here. The result is null when the
        /// model has no local list.
        /// </summary>
        public XVarTag AddVarAndUpdateOutliner(String label, String description)
        {
            if (_tagLocal != null)
            {
                XVarTag tag = new XVarTag(this, null, label, description);
                _tagLocal.Add(tag);
                if (_outlinerLocalNode != null)
                {
                    _outlinerLocalNode.Nodes.Clear();
                    foreach (XVarTag ltag in _tagLocal)
                    {
                        TreeNode node = ltag.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _outlinerLocalNode.Nodes.Add(node);
                        }
                    }

                    _outlinerLocalNode.Expand();
                }

                return tag;
            }

            return null;
        }

        /// <summary>
        /// This works like AddVarAndUpdateOutliner, but builds the tag from a CSV row and leaves
        /// the outliner alone, since ImportFromCSV refreshes the tree once at the end.
        /// </summary>
        public XVarTag ImportVar(String[] row)
        {
            if (_tagLocal != null)
            {
                XVarTag tag = new XVarTag(this, null, row);
                _tagLocal.Add(tag);
                return tag;
            }

            return null;
        }

        /// <summary>
        /// The order is: out of the map, out of the local list, rebuild the local node, then
        /// selecttag.Remove last. The tag's own Remove runs even when the tag was not in the local
        /// list.
        /// </summary>
        public void RemoveVarAndUpdateOutliner(XVarTag selecttag)
        {
            if (selecttag != null)
            {
                if (_tagMapped != null && _tagMapped.Contains(selecttag))
                {
                    _tagMapped.Remove(selecttag);
                }
                if (_tagLocal != null)
                {
                    if (_tagLocal.Contains(selecttag))
                    {
                        _tagLocal.Remove(selecttag);
                    }
                    if (_outlinerLocalNode != null)
                    {
                        _outlinerLocalNode.Nodes.Clear();
                        foreach (XVarTag tag in _tagLocal)
                        {
                            TreeNode node = tag.GetOutlinerTreeNode();
                            if (node != null)
                            {
                                _outlinerLocalNode.Nodes.Add(node);
                            }
                        }

                        _outlinerLocalNode.Expand();
                    }
                }

                selecttag.Remove();
            }
        }

        /// <summary>
        /// Each local tag leaves the map and is released, then the list and the local outliner node
        /// are emptied. The root caption count is not refreshed here.
        /// </summary>
        public void RemoveAllVars()
        {
            if (_tagLocal != null)
            {
                foreach (XVarTag tag in _tagLocal)
                {
                    // This assumes _tagMapped exists whenever _tagLocal does. The constructor
                    // creates both only when the wrapper has tags.
                    if (_tagMapped.Contains(tag))
                    {
                        _tagMapped.Remove(tag);
                    }
                    tag.Remove();
                }
                _tagLocal.Clear();
            }

            if (_outlinerLocalNode != null)
            {
                _outlinerLocalNode.Nodes.Clear();
            }
        }

        /// <summary>
        /// This returns null once _nextBusId has reached MaxBusId; with MaxBusId 6 and buses 0 to 5
        /// in use, nothing is added. A new server channel is enabled at once, unlike a bridge
        /// channel.
        /// </summary>
        public XVarChannel AddTcpIpServer()
        {
            if (_nextBusId < _wrapper.MaxBusId)
            {
                XVarChannel channel = new XVarChannel(this, _nextBusId++, ModbusComInterface.ETHERNET, ModbusComProtocol.TCP_IP_SERVER);

                // The host label is numbered with _nextBusId after the increment, one above the
                // channel's bus id.
                channel.AddHostAndUpdateOutliner(DataHelper.StringElementLabel(Resources.ModbusTcpIpServerHostLabel, _nextBusId), channel.Description);
                channel.IsEnabled = true;

                _channels.Add(channel);
                updateTreeView();

                return channel;
            }

            return null;
        }

        /// <summary>
        /// This uses the same bus id limit as AddTcpIpServer. The client channel starts without a
        /// host, and its enabled state is left at the channel's own default.
        /// </summary>
        public XVarChannel AddTcpIpBridge()
        {
            if (_nextBusId < _wrapper.MaxBusId)
            {
                XVarChannel channel = new XVarChannel(this, _nextBusId++, ModbusComInterface.ETHERNET, ModbusComProtocol.TCP_IP_CLIENT);
                _channels.Add(channel);
                updateTreeView();
                return channel;
            }

            return null;
        }

        /// <summary>
        /// The document is marked modified and bus ids are renumbered. Unlike RemoveChannel, the
        /// channel's hosts are not removed and the outliner is not refreshed.
        /// </summary>
        public void RemoveTcpIpChannel(XVarChannel channel)
        {
            if (channel != null)
            {
                if (_channels.Contains(channel))
                {
                    _document.IsModified = true;
                    _channels.Remove(channel);
                    // Removing a network channel renumbers every channel, so a channel's bus id
                    // can change when another channel is removed.
                    updateBusIds();
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugNotFound, channel.Name));
                }
            }
        }

        /// <summary>
        /// Filters return to their defaults, and channels, hosts and remote tags are dropped. The
        /// cached outliner nodes are also dropped, so the next PopulateTreeView builds them again.
        /// Local tags and the gateway map are kept, and bus ids restart at 0.
        /// </summary>
        public void ResetDefaults()
        {
            if (_filters != null)
            {
                foreach (XVarInputFilter filter in _filters)
                {
                    filter.ResetDefaults();
                }
            }

            if (_channels != null)
            {
                foreach (XVarChannel channel in _channels)
                {
                    channel.Remove();
                }
                _channels.Clear();
            }
            if (_hosts != null)
            {
                _hosts.Clear();
            }
            if (_tagRemote != null)
            {
                _tagRemote.Clear();
            }

            if (_outlinerRootNode != null)
            {
                _outlinerRootNode.Nodes.Clear();
                _outlinerRootNode = null;
            }
            if (_outlinerLocalNode != null)
            {
                _outlinerLocalNode.Nodes.Clear();
                _outlinerLocalNode = null;
            }
            if (_outlinetRemoteNode != null)
            {
                _outlinetRemoteNode.Nodes.Clear();
                _outlinetRemoteNode = null;
            }

            _nextBusId = 0;

        }

        /// <summary>
        /// This performs exactly the same steps as ResetDefaults.
        /// </summary>
        public void ResetToDefaults()
        {
            if (_filters != null)
            {
                foreach (XVarInputFilter filter in _filters)
                {
                    filter.ResetDefaults();
                }
            }

            if (_channels != null)
            {
                foreach (XVarChannel channel in _channels)
                {
                    channel.Remove();
                }
                _channels.Clear();
            }
            if (_hosts != null)
            {
                _hosts.Clear();
            }
            if (_tagRemote != null)
            {
                _tagRemote.Clear();
            }

            if (_outlinerRootNode != null)
            {
                _outlinerRootNode.Nodes.Clear();
                _outlinerRootNode = null;
            }
            if (_outlinerLocalNode != null)
            {
                _outlinerLocalNode.Nodes.Clear();
                _outlinerLocalNode = null;
            }
            if (_outlinetRemoteNode != null)
            {
                _outlinetRemoteNode.Nodes.Clear();
                _outlinetRemoteNode = null;
            }

            _nextBusId = 0;

        }

        /// <summary>
        /// This tears the model down. Channels, hosts and tags are released, the cached nodes and
        /// per-instance combo lists are dropped, and the wrapper and document references are
        /// cleared. The static UART lists stay for other instances, and afterwards the
        /// null-tolerant properties report false or 0.
        /// </summary>
        public void Remove()
        {
            if (_channels != null)
            {
                foreach (XVarChannel channel in _channels)
                {
                    channel.Remove();
                }
                _channels.Clear();
            }
            if (_hosts != null)
            {
                _hosts.Clear();
            }
            if (_tagRemote != null)
            {
                _tagRemote.Clear();
            }
            if (_tagLocal != null)
            {
                // The removal runs over a copy because tag.Remove may change _tagLocal while the
                // loop is still running.
                XVarTag[] ltags = new XVarTag[_tagLocal.Count];
                _tagLocal.CopyTo(ltags, 0);
                foreach (XVarTag tag in ltags)
                {
                    tag.Remove();
                }
                _tagLocal.Clear();
            }

            if (_outlinerRootNode != null)
            {
                _outlinerRootNode.Nodes.Clear();
                _outlinerRootNode = null;
            }
            if (_outlinerLocalNode != null)
            {
                _outlinerLocalNode.Nodes.Clear();
                _outlinerLocalNode = null;
            }
            if (_outlinetRemoteNode != null)
            {
                _outlinetRemoteNode.Nodes.Clear();
                _outlinetRemoteNode = null;
            }

            if (_comboModbusNumberConvention != null)
            {
                foreach (ComboU32Item item in _comboModbusNumberConvention)
                {
                    item.Remove();
                }
                _comboModbusNumberConvention.Clear();
                _comboModbusNumberConvention = null;
            }
            if (_comboModbusEntityTable != null)
            {
                foreach (ComboU32Item item in _comboModbusEntityTable)
                {
                    item.Remove();
                }
                _comboModbusEntityTable.Clear();
                _comboModbusEntityTable = null;
            }
            if (_comboModbusControlMode != null)
            {
                foreach (ComboU32Item item in _comboModbusControlMode)
                {
                    item.Remove();
                }
                _comboModbusControlMode.Clear();
                _comboModbusControlMode = null;
            }
            if (_comboModbusNoAnswerFunction != null)
            {
                foreach (ComboU32Item item in _comboModbusNoAnswerFunction)
                {
                    item.Remove();
                }
                _comboModbusNoAnswerFunction.Clear();
                _comboModbusNoAnswerFunction = null;
            }

            _channels = null;
            _hosts = null;
            _tagRemote = null;
            _tagLocal = null;

            _nextBusId = 0;

            _wrapper = null;
            _document = null;
        }

        /// <summary>
        /// Names that do not match an enum member exactly map to UNDEFINED instead of throwing.
        /// </summary>
        public static ModbusComInterface ParseBusMasterComInterface(String name)
        {
            // For example, "RS485" parses, while "rs485" or an empty string gives UNDEFINED,
            // because the name check is exact and case-sensitive.
            if (!String.IsNullOrEmpty(name) && Enum.GetNames(typeof(ModbusComInterface)).Contains(name))
            {
                return (ModbusComInterface)Enum.Parse(typeof(ModbusComInterface), name);
            }

            return ModbusComInterface.UNDEFINED;
        }

        /// <summary>
        /// This uses the same exact-name rule as ParseBusMasterComInterface: "TCP_IP_SERVER"
        /// parses, and any unknown name gives UNDEFINED.
        /// </summary>
        public static ModbusComProtocol ParseBusMasterComProtocol(String name)
        {
            if (!String.IsNullOrEmpty(name) && Enum.GetNames(typeof(ModbusComProtocol)).Contains(name))
            {
                return (ModbusComProtocol)Enum.Parse(typeof(ModbusComProtocol), name);
            }

            return ModbusComProtocol.UNDEFINED;
        }

        private XVarInputFilter getFilter(String name)
        {
            if (_filters != null)
            {
                foreach (XVarInputFilter filter in _filters)
                {
                    if (filter.Name == name)
                    {
                        return filter;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// A channel is matched by its selected server name together with interface and protocol,
        /// so one host name can exist once as a server channel and once as a client channel. A null
        /// host name never matches.
        /// </summary>
        private XVarChannel getChannel(String hostname, ModbusComInterface comif, ModbusComProtocol compro)
        {
            if (_channels != null && hostname != null)
            {
                foreach (XVarChannel channel in _channels)
                {
                    if (channel.SelectedServerName == hostname && channel.BusInterface == comif && channel.BusProtocol == compro)
                    {
                        return channel;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// This matches on the channel Name used for duplicate checks, which differs from the
        /// server name used by the CSV lookup above.
        /// </summary>
        private XVarChannel getChannel(String name)
        {
            if (_channels != null)
            {
                foreach (XVarChannel channel in _channels)
                {
                    if (channel.Name == name)
                    {
                        return channel;
                    }
                }
            }

            return null;
        }

        private XVarHost getHost(String name)
        {
            if (_hosts != null)
            {
                foreach (XVarHost host in _hosts)
                {
                    if (host.Name == name)
                    {
                        return host;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Remote and local lookups are separate, so one name may exist in both lists. Map reading
        /// tries the remote list first.
        /// </summary>
        private XVarTag getTagRemote(String name)
        {
            if (_tagRemote != null)
            {
                foreach (XVarTag tag in _tagRemote)
                {
                    if (tag.Name == name)
                    {
                        return tag;
                    }
                }
            }

            return null;
        }

        private XVarTag getTagLocal(String name)
        {
            if (_tagLocal != null)
            {
                foreach (XVarTag tag in _tagLocal)
                {
                    if (tag.Name == name)
                    {
                        return tag;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Bus ids are reassigned by list position, and _nextBusId ends up equal to the channel
        /// count.
        /// </summary>
        private void updateBusIds()
        {
            // For example, channels with ids 0, 1 and 3 after a removal become 0, 1 and 2, and
            // _nextBusId becomes 3.
            _nextBusId = 0;
            foreach (XVarChannel channel in _channels)
            {
                channel.BusID = _nextBusId++;
            }
        }

        /// <summary>
        /// This rebuilds the children under the cached nodes like UpdateTreeView, but leaves the
        /// root caption as it is. Nothing happens before the first PopulateTreeView.
        /// </summary>
        private void updateTreeView()
        {
            if (_outlinerRootNode != null)
            {
                _outlinerRootNode.Nodes.Clear();

                if (_outlinetRemoteNode != null && _channels != null)
                {
                    _outlinetRemoteNode.Nodes.Clear();
                    foreach (XVarChannel channel in _channels)
                    {
                        if (channel != null)
                        {
                            channel.UpdateOutlinerTreeNode();
                            TreeNode node = channel.GetOutlinerTreeNode();
                            if (node != null)
                            {
                                _outlinetRemoteNode.Nodes.Add(node);
                            }
                        }
                    }

                    _outlinerRootNode.Nodes.Add(_outlinetRemoteNode);
                }

                if (_outlinerLocalNode != null && _tagLocal != null)
                {
                    _outlinerLocalNode.Nodes.Clear();
                    foreach (XVarTag tag in _tagLocal)
                    {
                        tag.UpdateOutlinerTreeNode();
                        TreeNode node = tag.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _outlinerLocalNode.Nodes.Add(node);
                        }
                    }

                    _outlinerRootNode.Nodes.Add(_outlinerLocalNode);
                }

                _outlinerRootNode.Expand();
            }
        }

        /// <summary>
        /// Every slot is marked free with -1. A new int array starts at 0, which the allocation
        /// code would read as a taken slot.
        /// </summary>
        private void resetMapId(int[] map)
        {
            for (int i = 0; i < map.Length; i++)
            {
                map[i] = -1;
            }
        }

        /// <summary>
        /// This returns the lowest free slot, or -1 when all are taken. For example, slots [2, -1,
        /// 0, -1] give 1.
        /// </summary>
        private int getFirstMapId(int[] map)
        {
            // The scan runs to MAX_TAG_COUNT, not map.Length, so callers must size the array by
            // the same count.
            for (int i = 0; i < MAX_TAG_COUNT; i++)
            {
                if (map[i] == -1)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// _tagMapped is rebuilt in file order. Each named, enabled tag gets the next control index
        /// and the next word offset, and also the id written in the file when that is possible.
        /// Disabled tags, tags already mapped and unknown names are skipped, and skipped entries
        /// use no control index or words.
        /// </summary>
        private void readMappedTagFromXml(XmlNodeList list)
        {
            // When any of these is missing, nothing is cleared and the previous map stays as it
            // was.
            if (list != null && _tagMapped != null && _document != null && _document.ApplicationSettings != null && _document.ApplicationSettings.Rtu != null)
            {
                int controlIndex = 0;
                int wordOffset = 0;
                _tagMapped.Clear();
                // The slot table is sized by MAX_TAG_COUNT. Each entry holds -1 for a free gateway
                // id, or the control index of the tag that owns it.
                int[] mapIds = new int[MAX_TAG_COUNT];
                resetMapId(mapIds);

                foreach (XmlNode node in list)
                {
                    XmlElement element = node as XmlElement;
                    XmlAttribute attr = element.Attributes["Name"];
                    if (attr != null && attr.Value != null)
                    {
                        XVarTag tag = getTagRemote(attr.Value);
                        if (tag == null)
                        {
                            tag = getTagLocal(attr.Value);
                        }

                        if (tag != null)
                        {
                            if (tag.IsEnabled && !_tagMapped.Contains(tag))
                            {
                                bool locked = false;
                                int id = -1;

                                // A missing Id attribute leaves id at -1, which sends the tag to
                                // the first free slot below.
                                attr = element.Attributes["Id"];
                                if (attr != null && attr.Value != null)
                                {
                                    id = DataHelper.ParseS32(attr.Value);
                                }

                                // Addresses are laid out back to back by data size. A tag of 2
                                // words after one of 1 word gets word offset 1, and the next tag
                                // starts at offset 3.
                                int address = _document.ApplicationSettings.Rtu.GetVariableMapTagAddress(wordOffset, tag.VariableDataWords);
                                wordOffset += tag.VariableDataWords;

                                // An id read from the file is honoured only when its slot is still
                                // free; otherwise the tag takes the first free slot and stays
                                // unlocked. For example, if two MAP entries both name id 3, the
                                // first is locked at 3 and the second moves to the lowest id still
                                // marked -1.
                                if (id < 0 || id >= mapIds.Length || mapIds[id] != -1)
                                {
                                    id = getFirstMapId(mapIds);
                                }
                                else
                                {
                                    locked = true;
                                }

                                if (id >= 0)
                                {
                                    mapIds[id] = controlIndex;
                                }

                                tag.SetGatewayMap(controlIndex, locked, id, address);
                                _tagMapped.Add(tag);
                                controlIndex++;
                            }
                        }
                        else
                        {
                            LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.XML_DESERIALIZE, String.Format(Resources.FormatDebugXmlNameNotFound, "ASSIGN", "Name"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A fresh map is built from all enabled tags, remote first and then local, and optionally
        /// sorted by OrderTopic. Each tag's id equals its control index and nothing is locked. For
        /// example, tags of 1, 2 and 2 words get ids 0, 1 and 2 at word offsets 0, 1 and 3.
        /// </summary>
        private void resetGatewayMap(bool sorted)
        {
            if (_tagMapped != null && _document != null && _document.ApplicationSettings != null && _document.ApplicationSettings.Rtu != null)
            {
                int controlIndex = 0;
                int wordOffset = 0;
                _tagMapped.Clear();

                if (_tagRemote != null)
                {
                    foreach (XVarTag tag in _tagRemote)
                    {
                        // The Contains check keeps a tag that sits in both lists from being mapped
                        // twice.
                        if (tag.IsEnabled && !_tagMapped.Contains(tag))
                        {
                            _tagMapped.Add(tag);
                        }
                    }
                }
                if (_tagLocal != null)
                {
                    foreach (XVarTag tag in _tagLocal)
                    {
                        if (tag.IsEnabled && !_tagMapped.Contains(tag))
                        {
                            _tagMapped.Add(tag);
                        }
                    }
                }

                if (sorted)
                {
                    _tagMapped.Sort((x, y) => x.OrderTopic.CompareTo(y.OrderTopic));
                }

                foreach (XVarTag tag in _tagMapped)
                {
                    int address = _document.ApplicationSettings.Rtu.GetVariableMapTagAddress(wordOffset, tag.VariableDataWords);
                    wordOffset += tag.VariableDataWords;
                    tag.SetGatewayMap(controlIndex, false, controlIndex, address);
                    controlIndex++;
                }
            }
        }

        /// <summary>
        /// The map is rebuilt from the current enabled tags while keeping each tag's previous
        /// MappedId where possible. For example, if A holds locked id 2 and B unlocked id 2, and A
        /// sorts first, then A keeps 2 and stays locked, while B moves to the lowest free slot,
        /// which is 0 in an empty table.
        /// </summary>
        private void updateGatewayMap()
        {
            if (_tagMapped != null && _document != null && _document.ApplicationSettings != null && _document.ApplicationSettings.Rtu != null)
            {
                int controlIndex = 0;
                int wordOffset = 0;
                _tagMapped.Clear();
                int[] mapIds = new int[MAX_TAG_COUNT];
                resetMapId(mapIds);

                if (_tagRemote != null)
                {
                    foreach (XVarTag tag in _tagRemote)
                    {
                        if (tag.IsEnabled && !_tagMapped.Contains(tag))
                        {
                            _tagMapped.Add(tag);
                        }
                    }
                }
                if (_tagLocal != null)
                {
                    foreach (XVarTag tag in _tagLocal)
                    {
                        if (tag.IsEnabled && !_tagMapped.Contains(tag))
                        {
                            _tagMapped.Add(tag);
                        }
                    }
                }

                // Sorting by OrderTopic fixes which tag wins a contested slot and fixes the word
                // layout, so the same tag set always gives the same map.
                _tagMapped.Sort((x, y) => x.OrderTopic.CompareTo(y.OrderTopic));

                foreach (XVarTag tag in _tagMapped)
                {
                    bool locked = false;
                    int id = tag.MappedId;
                    int address = _document.ApplicationSettings.Rtu.GetVariableMapTagAddress(wordOffset, tag.VariableDataWords);
                    wordOffset += tag.VariableDataWords;

                    // A locked id keeps its slot only if no earlier tag in the sorted list has
                    // claimed it. If it has, the lock is dropped and the tag moves to the first
                    // free slot.
                    if (tag.IsLockedMappedId && id >= 0)
                    {
                        if (mapIds[id] == -1)
                        {
                            mapIds[id] = tag.MappedControlIndex;
                            locked = true;
                        }
                        else
                        {
                            tag.IsLockedMappedId = false;
                            id = getFirstMapId(mapIds);
                        }
                    }
                    else if (id == -1 || mapIds[id] != -1)
                    {
                        // An unlocked tag keeps its previous id when that slot is still free. An
                        // id of -1, meaning never mapped, or a taken slot sends it to the lowest
                        // free slot.
                        id = getFirstMapId(mapIds);
                    }

                    // A result of -1 means every slot is taken. The tag is still mapped, but it
                    // holds no slot in the table.
                    if (id >= 0)
                    {
                        mapIds[id] = controlIndex;
                    }

                    tag.SetGatewayMap(controlIndex, locked, id, address);
                    controlIndex++;
                }
            }
        }

        /// <summary>
        /// Without RTU application settings this does nothing, and the map is left as it was.
        /// </summary>
        private void clearGatewayMap()
        {
            if (_tagMapped != null && _document != null && _document.ApplicationSettings != null && _document.ApplicationSettings.Rtu != null)
            {
                foreach (XVarTag tag in _tagMapped)
                {
                    tag.ClearGatewayMap();
                }
                _tagMapped.Clear();
            }
        }

        /// <summary>
        /// The map is sorted by control index and only addresses are recalculated, while ids, locks
        /// and control indexes stay as they are. For example, sizes of 2, 1 and 2 words at control
        /// indexes 0, 1 and 2 give word offsets 0, 2 and 3.
        /// </summary>
        private void updateMappedTagAddress()
        {
            if (_tagMapped != null && _document != null && _document.ApplicationSettings != null && _document.ApplicationSettings.Rtu != null)
            {
                int address = -1;
                int wordOffset = 0;

                // Tags without a control index sort first, in their Index order. The rest follow
                // in control index order, so addresses follow the order shown in the grid.
                _tagMapped.Sort((x, y) =>
                {
                    if (x.MappedControlIndex == -1 && y.MappedControlIndex == -1)
                    {
                        return x.Index.CompareTo(y.Index);
                    }
                    if (x.MappedControlIndex == -1)
                    {
                        return -1;
                    }
                    if (y.MappedControlIndex == -1)
                    {
                        return 1;
                    }
                    return x.MappedControlIndex.CompareTo(y.MappedControlIndex);
                });

                // Addresses are rebuilt from word offset 0 after every reorder, so each tag's
                // address depends on the sizes of all the tags before it.
                foreach (XVarTag tag in _tagMapped)
                {
                    address = _document.ApplicationSettings.Rtu.GetVariableMapTagAddress(wordOffset, tag.VariableDataWords);
                    wordOffset += tag.VariableDataWords;
                    tag.MappedAddress = address;
                }
            }
        }

        #region CSV Keywords

        /// <summary>
        /// These are the row keys matched against a row's first CSV token. &amp;DOC marks a
        /// document; PRT, SRV and BDG open RS485 port, TCP/IP server and TCP/IP client channels;
        /// UID opens a host; REQ adds a remote tag and VAR a local one. Matching is exact and
        /// case-sensitive.
        /// </summary>
        public static String CSV_DOC_TAG = "&DOC";

        public static String CSV_PRT_TAG = "PRT";
        public static String CSV_SRV_TAG = "SRV";
        public static String CSV_BDG_TAG = "BDG";
        public static String CSV_UID_TAG = "UID";

        public static String CSV_LOCAL_VARIABLE_TAG = "VAR";
        public static String CSV_REMOTE_VARIABLE_TAG = "REQ";

        /// <summary>
        /// These are column titles and option words for the channel, host and tag CSV code. Within
        /// this class, only CSV_DISABLED_TAG is read, as the disabled marker in channel rows.
        /// </summary>
        public static String CSV_BUS_TAG = "BUS-NUM";
        public static String CSV_IPPORT_TAG = "IP-PORT";
        public static String CSV_IPADDR_TAG = "IP_ADDRESS";
        public static String CSV_BAUDRATE_TAG = "BAUD-RATE";
        public static String CSV_PARITY_TAG = "PARITY";
        public static String CSV_STOPBITS_TAG = "STOP-BITS";
        public static String CSV_DATATYPE_TAG = "DATA-TYPE";
        public static String CSV_LABEL_TAG = "LABEL";
        public static String CSV_DESCRIPTION_TAG = "DESCRIPTION";
        public static String CSV_ACCESSMODE_TAG = "ACCESS-MODE";
        public static String CSV_ADDRESS_TAG = "ADDRESS";
        public static String CSV_VALUE_TAG = "VALUE";
        public static String CSV_POLLTIME_TAG = "POLL-TIME";
        public static String CSV_SWAPPEDBYTES_TAG = "swapped-bytes";
        public static String CSV_WRITESINGLE_TAG = "write-single";
        public static String CSV_FASTCOMMANDS_TAG = "fast-commands";
        public static String CSV_NOTOPTIMIZED_TAG = "not-optimized";
        public static String CSV_MSW_TAG = "msw";
        public static String CSV_LSW_TAG = "lsw";
        public static String CSV_DISABLED_TAG = "disabled";

        public static String CSV_DEVID_TAG = "DEV-ID";
        public static String CSV_REQID_TAG = "REQ-ID";
        public static String CSV_RETAIN_TAG = "retained";
        public static String CSV_LOG_TAG = "logged";
        public static String CSV_PUBLISH_TAG = "publish";
        public static String CSV_SUBSCRIBE_TAG = "subscribe";
        public static String CSV_MASTERTOPIC_TAG = "topic-master";
        public static String CSV_APPNAMESPACE_TAG = "application-namespace";
        public static String CSV_GETSET_TAG = "topic-suffix";
        public static String CSV_IGNORE_TAG = "skip";

        #endregion
    }
}
