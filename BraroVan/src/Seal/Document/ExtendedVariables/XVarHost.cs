/*
 * Models one host on a bus channel: its UID, label, description, register limit, enable flag and
 * optional device reference, plus the list of XVarTag variables it owns and its node in the
 * outliner tree. There are four ways to build a host: new, loaded from an XML HOST element, read
 * from a CSV row, or copied from another host. Each way draws a name index from the channel
 * manager's XVarHostNextId counter. Adding and removing tags keeps the host's own list and the
 * manager's registry (AddTag) in step, and then rebuilds the outliner children. WriteToXml pairs
 * with the XML constructor, ExportToCSV pairs with ImportFromCSV, and Remove takes the host apart
 * in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Seal.Workspace.DratefenDevices;
using System.IO;
using Seal.Logger;
using Seal.Elements;
using Seal.Document.ExtendedVariables;
using IxvaBex;
using Seal.Workspace;

namespace Seal.Document.ExtendedVariables
{
    /// <summary>
    /// Hosts compare by UID, so sorting a list of hosts puts them in ascending UID order.
    /// </summary>
    public class XVarHost : IComparable<XVarHost>
    {
        /// <summary>
        /// Name of the node (NODE.xxxxx)
        /// </summary>
        public string Name { get { return _nametopic.Name; } }

        /// <summary>
        /// Label of the node (displayed as it in outliner)
        /// </summary>
        public string Label 
        { 
            get { return _label; }

            set 
            { 
                // The outliner text is refreshed only when the new label differs from the current
                // one by string equality.
                if (value != Label) 
                { 
                    _label = value;
                    // The outliner text is rebuilt from HostPath, so a rename shows up as
                    // "UID:label".
                    updateOutlinerLabel();
                }
            }
        }

        /// <summary>
        /// User description of the node
        /// </summary>
        public string Description
        {
            get { return _description; }

            set
            {
                _description = value;
                // The tooltip can only be updated once the outliner node exists; before that,
                // GetOutlinerTreeNode copies _description when it builds the node.
                if (_outlinerNode != null) _outlinerNode.ToolTipText = value;
            }
        }

        /// <summary>
        /// Displays the path concatenating the Bus Channel and the host UID and label
        /// </summary>
        public string ChannelPath
        {
            get
            {
                // Example: channel label "COM1", UID 5 and label "Meter" give "COM1 5:Meter"; with
                // a UID of 0 or -1 the result is "COM1 ??:Meter". When the label is null, "UNDEF"
                // is appended instead.
                StringBuilder sb = new StringBuilder();
                if (_channel != null) sb.Append(_channel.Label);
                if (_label != null)
                {
                    if (sb.Length > 0) sb.Append(" ");
                    // Any UID that is not positive, including the default -1, is shown as "??".
                    if (_selectedUid > 0) sb.Append(_selectedUid.ToString() + ":" + _label);
                    else sb.Append("??:" + _label);
                }
                else  sb.Append("UNDEF");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Displays the path of the host UID and label
        /// </summary>
        public string HostPath
        {
            get
            {
                // Same format as ChannelPath but without the channel prefix, e.g. UID 12 with
                // label "Pump" gives "12:Pump". This is the text used for the outliner node.
                StringBuilder sb = new StringBuilder();
                if (_label != null)
                {
                    if (_selectedUid > 0) sb.Append(_selectedUid.ToString() + ":" + _label);
                    else sb.Append("??:" + _label);
                }
                else sb.Append("UNDEF");
                return sb.ToString();
            }
        }        

        /// <summary>
        /// Parent of the node (the modbus channel the host is defined)
        /// </summary>
        public XVarChannel BusChannel { get { return _channel; } }

        /// <summary>
        /// -1 means no UID has been assigned yet; HostPath shows "??" for any value of zero or
        /// below.
        /// </summary>
        private int _selectedUid = -1;
        /// <summary>
        /// UID of the host
        /// </summary>
        public int UID 
        { 
            get { return _selectedUid; } 

            set 
            { 
                _selectedUid = value; 
                updateOutlinerLabel(); 
            } 
        }

        /// <summary>
        /// Decimal view of the same UID field. The setter's int cast drops the fraction (3.7
        /// becomes 3) and throws OverflowException for values outside the int range.
        /// </summary>
        public decimal SelectedUID
        {
            get { return _selectedUid; }

            set
            {
                _selectedUid = (int)value;
                updateOutlinerLabel();
            }
        }

        /// <summary>
        /// Starts at ModbusHelper.MAX_READ_QTY. OptimizeRequests uses it as the largest offset one
        /// packed request may reach.
        /// </summary>
        private int _selectedMaxRegisters = ModbusHelper.MAX_READ_QTY;
        public int MaxRegisters
        {
            get { return _selectedMaxRegisters; }

            set
            {
                _selectedMaxRegisters = value;
                updateOutlinerLabel();
            }
        }

        /// <summary>
        /// Decimal view of the register limit. The setter truncates through the int cast and only
        /// stores the value; HostPath does not show this number, so there is no label to refresh.
        /// </summary>
        public decimal SelectedMaxRegisters
        {
            get { return _selectedMaxRegisters; }

            set
            {
                _selectedMaxRegisters = (int)value;
            }
        }


        /// <summary>
        /// Enables the control of activity of the host 
        /// </summary>
        private bool _isEnabled = false;
        /// <summary>
        /// Only stores the flag. The outliner icon reflects it when GetOutlinerTreeNode or
        /// UpdateOutlinerTreeNode next runs.
        /// </summary>
        public bool IsEnabled{get {return _isEnabled;} set{_isEnabled = value;}} 

        /// <summary>
        /// Provides the status of activity of the host, to know if the parent bus is included, if the parent bus is enabled
        /// and of its own
        /// </summary>
        public bool IsControlEnabled
        {
            get 
            { 
            // The host counts as active only when both its own flag and the parent channel's flag
            // are set; a host without a channel uses its own flag alone.
            if (_channel != null) return _channel.IsEnabled && _isEnabled;
            else return _isEnabled;
            }
        }

        /// <summary>
        /// Provides the availability of enabling in order to duplicate more tags
        /// </summary>
        public bool IsDuplicateAllowed 
        {
            get 
            {
                // True when copying every tag of this host would keep the manager within
                // MAX_TAG_COUNT. Example: MAX 100, TAG_COUNT 90 and 10 tags gives 100 >= 100, so
                // true; with 11 tags it is false. It is also false when there is no channel,
                // manager or tag list.
                return _channel != null && _channel.Manager != null
                && _tags != null && _channel.Manager.MAX_TAG_COUNT >= _channel.Manager.TAG_COUNT + _tags.Count;
            }
        }


        /// <summary>
        /// When true, the host's variables are configured by hand rather than from a workspace
        /// device.
        /// </summary>
        private bool _isCustom = false;

        /// <summary>
        /// Indicator of the selection of the custom option for modbus varaibles configuration
        /// </summary>
        public bool IsCustom 
        { 
            get { return _isCustom; } 

            set 
            { 
                // Switching to custom drops the device reference; switching back to false leaves
                // the reference null until a device is set.
                if (value) _deviceReference = null;
                _isCustom = value; 
            } 
        }

        /// <summary>
        /// Reverse logic for availability 
        /// </summary>
        public bool IsNotTagEmpty { get { return _tags.Count > 0; } }

        /// <summary>
        /// Inverse logic for availability 
        /// </summary>
        public bool IsNotServer { get { return _channel.IsEditable; } }

        /// <summary>
        /// Availability of the parameters of the modbus variables for the user 
        /// </summary>
        public bool IsEditable
        {
            get
            {
                // Any non-null label makes the host editable. A host built with a null channel, or
                // one after Remove has cleared the label, is not editable.
                if (_label != null) return true;
                else return false;
            }
        }

        /// <summary>
        /// Points to a device from the workspace device list; it is null for custom hosts and when
        /// no device is selected.
        /// </summary>
        private ModbusDevice _deviceReference = null;
        /// <summary>
        /// Reference to the device selected in the workspace settings 
        /// </summary>
        public ModbusDevice DeviceReference 
        {
            get { return _deviceReference; } 
            // A null device turns the host custom and any device turns it non-custom. Unlike
            // SetDeviceReference, this setter does not copy the device's label, description or
            // register limit.
            set { _isCustom = value == null; _deviceReference = value; } 
        }
        
        /// <summary>
        /// Bus identifier of the parent channel, -1 when there is no channel
        /// </summary>
        public int BusComID
        {
            get
            {
                // -1 signals that the host has no parent channel.
                if (_channel != null) return _channel.BusID;
                return -1;
            }
        }

        /// <summary>
        /// List of the modbus variable tags of the host
        /// </summary>
        public List<XVarTag> TagList { get { return _tags; } }

        // Constructors

        public XVarHost(XVarChannel channel, string label, string description)
        {
            // The name topic is created even when the channel is null, so Name is always
            // available; the index is only drawn from the manager when a channel is given.
            _nametopic = new DataNameTopic("NODE", "COM");

            if (channel != null)
            {
                _channel = channel;
                // The post-increment takes the manager's current counter and then advances it, so
                // hosts created one after another get distinct indices.
                _nametopic.Index = _channel.Manager.XVarHostNextId++;
                _label = label;
                _description = description;
                // With a null channel, _tags stays null, and the tag methods below then return
                // null or do nothing.
                _tags = new List<XVarTag>();
            }
        }

        /// <summary>
        /// Reads the attributes that WriteToXml writes. When xml is non-null, channel must be
        /// non-null, because the manager is reached through it.
        /// </summary>
        public XVarHost(XVarChannel channel, XmlNode xml)
        {
            _nametopic = new DataNameTopic("NODE", "COM");

            if (xml != null)
            {
                _channel = channel;
                // Marks the host as loaded rather than newly created.
                IsNew = false;
                XmlElement xnode = (XmlElement)xml;

                XmlAttribute atr = xnode.Attributes["Name"];
                // A parsable Name keeps its stored index and pushes the manager counter past it,
                // so later new hosts cannot reuse it. Example: a loaded index of 7 with the
                // counter at 3 moves the counter to 8. A missing or unparsable Name draws a fresh
                // index instead.
                if (atr != null && atr.Value != null && _nametopic.ParseIndex(atr.Value))
                {
                    if (_nametopic.Index >= _channel.Manager.XVarHostNextId) _channel.Manager.XVarHostNextId = _nametopic.Index + 1;
                }
                else _nametopic.Index = _channel.Manager.XVarHostNextId++;

                atr = xnode.Attributes["Label"];
                if (atr != null) _label = atr.Value;

                atr = xnode.Attributes["Uid"];
                // Missing attributes leave the defaults: UID -1, register limit MAX_READ_QTY,
                // disabled and not custom.
                if (atr != null) _selectedUid = DataHelper.ParseS32(atr.Value);

                atr = xnode.Attributes["MaxRegisters"];
                if (atr != null) _selectedMaxRegisters = DataHelper.ParseS32(atr.Value);

                atr = xnode.Attributes["Enabled"];
                if (atr != null && atr.Value != null) _isEnabled = DataHelper.ParseBoolean(atr.Value);

                atr = xnode.Attributes["Custom"];
                // Custom and DevId are read separately, so unlike the DeviceReference setter,
                // neither one forces the other.
                if (atr != null && atr.Value != null) _isCustom = DataHelper.ParseBoolean(atr.Value);

                atr = xnode.Attributes["DevId"];
                // Looks up the workspace device by the name that WriteToXml stored in DevId.
                if (atr != null && atr.Value != null) _deviceReference = WorkspaceManager.DratefenDevices.GetDevice(atr.Value);
                
                XmlNodeList list = xnode.GetElementsByTagName("DESCRIPTION");
                // GetElementsByTagName searches all descendants, so the first DESCRIPTION found is
                // used; when there is none, the description stays null.
                if (list != null && list[0] != null) _description = list[0].InnerText;

                _tags = new List<XVarTag>();

                // Each TAG element under the HOST element becomes an XVarTag. The tag is added
                // both to this host's list and to the manager's registry, so manager-wide counts
                // include loaded tags.
                list = xnode.GetElementsByTagName("TAG");
                if (list != null)
                {
                foreach (XmlNode chld in list)
                    {
                        XVarTag var = new XVarTag(_channel.Manager, this, chld); 
                        _tags.Add(var);
                        _channel.Manager.AddTag(var);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a host row in the column order that writeCsvData writes: column 1 is the UID, 2
        /// the label, 3 the description, 4 the disabled marker and 5 the device id.
        /// </summary>
        public XVarHost(XVarChannel channel, string[] row)
        {
            _nametopic = new DataNameTopic("NODE", "COM");

            if (channel != null)
            {
                // Column 4 carries the disabled marker, so the host is enabled only when that
                // token is absent or false.
                _isEnabled = !DataHelper.ParseCSVRowBooleanToken(row, 4, XVarModel.CSV_DISABLED_TAG);
                
                _channel = channel;
                _nametopic.Index = _channel.Manager.XVarHostNextId++;

                // The requested UID goes through the channel, which returns the first UID it
                // allows, starting from that value.
                _selectedUid = _channel.GetFirstAllowedUID(DataHelper.ParseCSVRowIntToken(row, 1));

                _label = DataHelper.ParseCSVRowToken(row, 2);

                _description = DataHelper.ParseCSVRowToken(row, 3);

                string devId = DataHelper.ParseCSVRowToken(row, 5);
                // The host becomes custom only when the device-id column is absent; a present id
                // is looked up in the workspace devices.
                if (devId != null) _deviceReference = WorkspaceManager.DratefenDevices.GetDevice(devId);
                else _isCustom = true;

                _tags = new List<XVarTag>();
            }
        }

        /// <summary>
        /// Copy constructor: the copy gets a new name index, and its UID search starts one above
        /// the source's UID (a source at UID 5 starts the search at 6).
        /// </summary>
        public XVarHost(XVarChannel channel, XVarHost host)
        {
            _nametopic = new DataNameTopic("NODE", "COM");

            if (channel != null && host != null)
            {
                _isEnabled = host.IsEnabled;

                _channel = channel;
                _nametopic.Index = _channel.Manager.XVarHostNextId++;

                _selectedUid = _channel.GetFirstAllowedUID(host.UID + 1);

                _label = host.Label;

                _description = host.Description;

                // The copy shares the same device object as the source rather than a duplicate,
                // and it is custom exactly when there is no device.
                _deviceReference = host._deviceReference;
                _isCustom = _deviceReference == null;

                _tags = new List<XVarTag>();

                // Tags are copied with updateoutliner false, because the new host has no outliner
                // node yet.
                if (host.TagList != null && host.TagList.Count > 0) foreach(XVarTag tag in host.TagList) AddCopyOfTag(tag,false);
            }
        }

        // Writing and exporting 

        public static void WriteTitleToCSV(StreamWriter w, string separator)
        {
            // The header line starts with "#" and lists the column names in upper case, in the
            // same order writeCsvData uses for the data row.
            if (w != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("#");
                DataHelper.AppendCSVToken(sb, separator, XVarModel.CSV_UID_TAG.ToUpper());
                DataHelper.AppendCSVToken(sb, separator, XVarModel.CSV_LABEL_TAG.ToUpper());
                DataHelper.AppendCSVToken(sb, separator, XVarModel.CSV_DESCRIPTION_TAG.ToUpper());
                DataHelper.AppendCSVToken(sb, separator, XVarModel.CSV_DISABLED_TAG.ToUpper());
                DataHelper.AppendCSVToken(sb, separator, XVarModel.CSV_DEVID_TAG.ToUpper());

                w.WriteLine(sb.ToString());
            }
        }

        /// <summary>
        /// Updates information with the device selected
        /// </summary>
        public void SetDeviceReference(ModbusDevice device) 
        {
            // A null device is ignored. Otherwise the host leaves custom mode and takes the
            // device's label, description and register limit, overwriting its own values. The
            // outliner text is not refreshed here.
            if (device != null)
            {
                _isCustom = false;
                _deviceReference = device;
                _label = device.Label;
                _description = device.Description;
                _selectedMaxRegisters = device.MaxRegisters;
            }
        }
        
        /// <summary>
        /// Updates the variables with an offset when there are more than one in the same request
        /// </summary>
        public void OptimizeRequests()
        {
            // Assigns each optimizable tag its word offset inside a combined read request, so
            // contiguous registers with the same sample time can share one request.
            if (_tags != null && _tags.Count > 0)
            {
                // The dictionary is keyed by RequestSortOrder and iterated in ascending key order.
                // Only the first tag with a given key is placed in it; later tags with the same
                // key are not given an offset by this method.
                SortedDictionary<int, XVarTag> mapping = new SortedDictionary<int, XVarTag>();

                foreach (XVarTag tag in _tags)
                {
                    if (tag.IsOptimizable)
                    {
                        if (!mapping.ContainsKey(tag.RequestSortOrder)) mapping[tag.RequestSortOrder] = tag;
                    }
                    else tag.RequestOffset = 0;
                }

                if (mapping.Count > 0)
                {
                    int expectedValue = -1;
                    int offsetOptimized = 0; 
                    int lastSampleTime = -1;                     
                    foreach (KeyValuePair<int, XVarTag> kv in mapping)
                    {
                        // A new pack starts at the first tag, after a reset, when the key is not
                        // the expected next address, or when the sample time changes.
                        if (expectedValue == -1 || expectedValue != kv.Key || lastSampleTime != kv.Value.SelectedSampleTime)
                        {
                            expectedValue = kv.Key;
                            offsetOptimized = 0;
                            lastSampleTime = kv.Value.SelectedSampleTime;
                        }

                        // Example with the same sample time and a limit of 125: keys 100 (2
                        // words), 102 (2 words) and 104 (1 word) get offsets 0, 2 and 4. A
                        // following key of 110 does not match the expected 105, so it starts again
                        // at 0.
                        kv.Value.RequestOffset = offsetOptimized;
                        expectedValue += kv.Value.VariableDataWords;
                        offsetOptimized += kv.Value.VariableDataWords;

                        // the new tag is not contigous or out of the modbus protocol limits for the address or in terms of amount of registers 
                        if (expectedValue % 0x10000 == 0 || offsetOptimized >= _selectedMaxRegisters)
                        {
                            // The pack closes after the tag that reaches a 0x10000 address
                            // boundary or fills the register limit. Example with a limit of 4:
                            // keys 100, 102 and 104, each 2 words, get offsets 0, 2 and then 0.
                            expectedValue = -1;
                            offsetOptimized = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Comparison between the UID of the selected host and another, mainly used for IComparable
        /// </summary>
        public int CompareTo(XVarHost host) { return UID.CompareTo(host.UID); }

        /// <summary>
        /// Generates the node to be inserted in the outliner
        /// </summary>
        public TreeNode GetOutlinerTreeNode()
        {
            // The node is built only once and cached, so later calls return the same node; without
            // a channel, the result is null when no node exists yet.
            if (_outlinerNode == null && _channel != null)
            {
                _outlinerNode = new TreeNode(HostPath);
                _outlinerNode.ToolTipText = _description;
                if (IsControlEnabled)
                {
                    // The icon is chosen by the channel interface (TCP or otherwise RS485), with a
                    // ".DISABLE" variant when the host or its channel is disabled.
                    if (_channel.BusInterface == ModbusComInterface.TCP)
                    {
                        _outlinerNode.SelectedImageKey = "NODE.ETH";
                        _outlinerNode.ImageKey = "NODE.ETH";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "NODE.RS485";
                        _outlinerNode.ImageKey = "NODE.RS485";
                    }
                }
                else
                {
                    if (_channel.BusInterface == ModbusComInterface.TCP)
                    {
                        _outlinerNode.SelectedImageKey = "NODE.ETH.DISABLE";
                        _outlinerNode.ImageKey = "NODE.ETH.DISABLE";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "NODE.RS485.DISABLE";
                        _outlinerNode.ImageKey = "NODE.RS485.DISABLE";
                    }
                }

                if (_tags != null)
                {
                    // Sorting reorders the host's own list in place, so later exports and rebuilds
                    // also follow this order.
                    _tags.Sort();
                    foreach (XVarTag tag in _tags)
                    {
                        TreeNode nd = tag.GetOutlinerTreeNode();
                        if (nd != null) _outlinerNode.Nodes.Add(nd);
                    }
                }
                // Storing the host in Tag lets outliner event handlers map a clicked node back to
                // this object.
                _outlinerNode.Tag = this;
            }

            return _outlinerNode;
        }

        /// <summary>
        /// Updates the node adding again each tag
        /// </summary>
        public void UpdateOutlinerTreeNode()
        {
            // Does nothing until GetOutlinerTreeNode has built the node. The node text is kept
            // current separately by updateOutlinerLabel.
            if (_outlinerNode != null && _channel != null)
            {
                _outlinerNode.ToolTipText = _description;
                if (IsControlEnabled)
                {
                    _outlinerNode.SelectedImageKey = _channel.BusInterface == ModbusComInterface.TCP ? "NODE.ETH" : "NODE.RS485";
                    _outlinerNode.ImageKey = _channel.BusInterface == ModbusComInterface.TCP ? "NODE.ETH" : "NODE.RS485";
                }
                else
                {
                    _outlinerNode.SelectedImageKey = _channel.BusInterface == ModbusComInterface.TCP ? "NODE.ETH.DISABLE" : "NODE.RS485.DISABLE";
                    _outlinerNode.ImageKey = _channel.BusInterface == ModbusComInterface.TCP ? "NODE.ETH.DISABLE" : "NODE.RS485.DISABLE";
                }

                if (_tags != null)
                {
                    _tags.Sort();

                    // All children are removed and re-added in sorted order. Each tag refreshes
                    // its own node first, so icon and text changes on tags are also shown.
                    _outlinerNode.Nodes.Clear();
                    foreach (XVarTag tag in _tags)
                    {
                        tag.UpdateOutlinerTreeNode();
                        TreeNode nd = tag.GetOutlinerTreeNode();
                        if (nd != null) _outlinerNode.Nodes.Add(nd);
                    }
                }
            }
        }
        
        /// <summary>
        /// Populates a combobox with the register types where the modbus variable exists
        /// </summary>
        public void PopulateRegisterTypeCombo(ComboBox ctrl)
        {
            // "(custom)" is always the first entry; the device's register types are appended only
            // for a non-custom host that has a device.
            ctrl.Items.Add("(custom)");
            if (!_isCustom && _deviceReference != null) _deviceReference.PopulateRegisterTypeCombo(ctrl);
        }

        /// <summary>
        /// creates a new modbus variable and updates the node in the outliner
        /// </summary>
        public XVarTag AddTagAndUpdateOutliner(string label, string description)
        {
            // Returns null and creates nothing when the host has no channel, manager or tag list.
            if (_channel != null && _channel.Manager != null && _tags != null)
            {
                XVarTag var = new XVarTag(_channel.Manager,this,label,description);
                _tags.Add(var);
                _channel.Manager.AddTag(var);

                if(_lastTag != null)
                {
                    int address = 0;
                    ModbusEntityTable table = ModbusEntityTable.void_0X;
                    // The new tag is placed right after the last one: its extended number is the
                    // previous number plus the previous data type's word count, e.g. 1000 plus 2
                    // words gives 1002.
                    int number = _lastTag.SelectedEntityExtendedNumber + _lastTag.VariableDataType.Words;

                    // When the number cannot be turned into an address and table, the new tag
                    // keeps its default settings and copies nothing from the last tag.
                    if(ModbusHelper.GetAddressAndTableFromExtendedEntityNumber(number, ref address, ref table))
                    {
                        // Because of short-circuit order, SetRequestReference is attempted only
                        // when the last tag was linked to a device request and this host has a
                        // device. A successful link copies only the logging flag and the unit.
                        if(_lastTag.RequestReference != null && _deviceReference != null && var.SetRequestReference(_deviceReference.GetRegisterFromExendedEntityNumber(number)))
                        {
                            if(_lastTag.VariableReference != null && _lastTag.VariableReference != null)
                            {
                                var.VariableReference.IsLogEnabled = _lastTag.VariableReference.IsLogEnabled;
                                var.VariableReference.ValueUnit = _lastTag.VariableReference.ValueUnit;
                            }
                        }
                        else
                        {
                            // Without a device register, the new tag becomes custom at the
                            // computed address and table, and it takes the last tag's data type
                            // and byte, word and write options.
                            var.IsCustom = true;
                            var.SelectedEntityAddress = address;
                            var.SelectedEntityExtendedNumber = number;
                            var.SelectedEntityTable = table;

                            if(_lastTag.VariableReference != null && _lastTag.VariableReference != null)
                            {
                                var.VariableReference.IsLogEnabled = _lastTag.VariableReference.IsLogEnabled;
                                var.VariableReference.ValueUnit = _lastTag.VariableReference.ValueUnit;
                                var.VariableReference.DataType = _lastTag.VariableReference.DataType;
                            }

                            var.IsMSBfirst = _lastTag.IsMSBfirst;
                            var.IsMSWfirst = _lastTag.IsMSWfirst;
                            var.IsWriteSingle = _lastTag.IsWriteSingle;
                            var.IsBitCommandEnabled = _lastTag.IsBitCommandEnabled;
                        }

                        // Mode, sample time and sort preference are carried over in both branches,
                        // so consecutive tags stay in the same request group.
                        var.SelectedMode = _lastTag.SelectedMode;
                        var.SelectedSampleTime = _lastTag.SelectedSampleTime;
                        var.IsSortedByAddress = _lastTag.IsSortedByAddress;
                    }
                }
                // The new tag becomes the template for the next one added.
                _lastTag = var;

                if (_outlinerNode != null)
                {
                    // Children are rebuilt in list order, without sorting, and the node is
                    // expanded so the new tag is visible.
                    _outlinerNode.Nodes.Clear();
                    foreach (XVarTag tg in _tags)
                    {
                        TreeNode nd = tg.GetOutlinerTreeNode();
                        if (nd != null) _outlinerNode.Nodes.Add(nd);
                    }
                    _outlinerNode.Expand();
                }

                return var;
            }
            return null;
        }

        /// <summary>
        /// Import a modbus variable from source in csv and adds it to the tree
        /// </summary>
        public XVarTag ImportTag(string[] row)
        {
            // Returns null when the host has no channel, manager or tag list.
            if (_channel != null && _channel.Manager != null && _tags != null)
            {
                XVarTag var = new XVarTag(_channel.Manager, this, row);

                // A duplicate extended number only logs one warning, because of the break; the
                // imported tag is still added.
                foreach (XVarTag tg in _tags) if(tg.SelectedEntityExtendedNumber == var.SelectedEntityExtendedNumber)
                {
                    Seal.Logger.LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Import, String.Format(Seal.Properties.Resources.FormatDebugDuplicateDefinition, var.ChannelPath));
                    break;
                }
                
                _tags.Add(var);
                _channel.Manager.AddTag(var);
                // The imported tag becomes the template for later calls to
                // AddTagAndUpdateOutliner.
                _lastTag = var;
                return var;
            }
            return null;
        }

        /// <summary>
        /// Creates a new modbus variable based on the information of an existing one
        /// </summary>
        public XVarTag AddCopyOfTag(XVarTag copytag, bool updateoutliner)
        {
            // Returns null without copying when the source tag is null or the host has no channel,
            // manager or tag list.
            if (_channel != null && _channel.Manager != null && _tags != null && copytag != null)
            {
                XVarTag var = new XVarTag(_channel.Manager, this, copytag);
                _tags.Add(var);
                _channel.Manager.AddTag(var);

                _lastTag = var;

                // The outliner is rebuilt only when the caller asks for it and the node exists.
                // The copy constructor passes false because no node exists yet.
                if (updateoutliner && _outlinerNode != null)
                {
                    _outlinerNode.Nodes.Clear();
                    foreach (XVarTag tg in _tags)
                    {
                        TreeNode nd = tg.GetOutlinerTreeNode();
                        if (nd != null) _outlinerNode.Nodes.Add(nd);
                    }
                    _outlinerNode.Expand();
                }
                return var;
            }
            return null;
        }

        /// <summary>
        /// Removes a sepecific modbus variable from the node
        /// </summary>
        public void RemoveTagAndUpdateOutliner(XVarTag selecttag)
        {
            // Tags that do not belong to this host are ignored.
            if (selecttag != null && _tags != null && _tags.Contains(selecttag))
            {
                _tags.Remove(selecttag);

                if (_outlinerNode != null)
                {
                    _outlinerNode.Nodes.Clear();
                    foreach (XVarTag tg in _tags)
                    {
                        TreeNode nd = tg.GetOutlinerTreeNode();
                        if (nd != null) _outlinerNode.Nodes.Add(nd);
                    }
                    _outlinerNode.Expand();
                }

                // Clearing the template stops the next new tag from copying settings from a
                // removed tag.
                if (_lastTag == selecttag) _lastTag = null;

                // The tag's own teardown runs last, after it has left the list and the outliner.
                selecttag.Remove();
            }
        }

        /// <summary>
        /// Removes all the modbus variables from the parent node
        /// </summary>
        public void RemoveAllTagsAndUpdateOutliner()
        {
            if (_tags != null)
            {
                // Each tag is taken apart before the list is emptied; the host itself and its
                // outliner node are kept.
                foreach (XVarTag tag in _tags) tag.Remove();
                _tags.Clear();
            } 
            if (_outlinerNode != null) _outlinerNode.Nodes.Clear();
            _lastTag = null;
        }

        /// <summary>
        /// Simplifies the access to the device to get an array of baud rates
        /// </summary>
        public List<int> GetBaudRates()
        {
            // Returns null for custom hosts or hosts without a device, so callers must treat null
            // as "no list".
            if (!_isCustom && _deviceReference != null) return _deviceReference.GetBaudRates();
            return null;
        }

        /// <summary>
        /// Calls the device method to find and retrieve a register using an extended address as input
        /// </summary>
        public ModbusDeviceRequest GetRegisterReferenceFromExendedEntityNumber(int num)
        {
            // These lookups go straight to the device and return null when no device is selected,
            // whether or not the host is custom.
            return _deviceReference != null ? _deviceReference.GetRegisterFromExendedEntityNumber(num) : null;
        }

        /// <summary>
        /// Calls the device method to find and retrieve a register using a modbus address as input
        /// </summary>
        public ModbusDeviceRequest GetRegisterReference(int addr)
        {
            return _deviceReference != null ? _deviceReference.GetRegister(addr) : null;
        }

        /// <summary>
        /// Calls the device method to find and retrieve a register using a name as input
        /// </summary>
        public ModbusDeviceRequest GetRegisterReference(string name)
        {
            return _deviceReference != null && name != null ? _deviceReference.GetRegister(name) : null;
        }

        /// <summary>
        /// Logic to allow specific values of the baud rate for devices with restrictions
        /// </summary>
        public bool IsBaudRateAllowed(int baud)
        {
            // Any baud rate is accepted for custom hosts or hosts without a device; otherwise the
            // device decides.
            return _isCustom || _deviceReference == null || _deviceReference.IsBaudRateAllowed(baud);
        }

        /// <summary>
        /// Imports the complete content from a csv file with several rows
        /// Processes the data to convert to specific objects, validates the instructions and implements the concequences
        /// Evaluates if the channel and host are available
        /// Creates the tags in the host node
        /// </summary>
        public CsvImportFlags ImportFromCSV(List<string[]> data)
        {
            // Reads the rows in order with a small state machine and collects the results in
            // flags. DOC rows set the mode, PRT rows check the bus, UID rows check or claim the
            // host, and remote-variable rows create tags. Rows with other keys are skipped.
            CsvImportFlags flags = 0;
            bool isTagImported = false;

            if (data != null && _channel != null && _channel.Manager != null )
            {
                // maximum number of tags to add in the new host

                int maxsupportedtags = _channel.Manager.MAX_TAG_COUNT - _channel.Manager.TAG_COUNT;
                int tagcount = 0;

                int prtid = _channel.BusID;
                int uid = _selectedUid;

                bool mastertag = false;
                bool hosttag = false;
                int rowindex = 0;

                if (maxsupportedtags > 0)
                {
                    foreach (string[] row in data)
                    {
                        rowindex++;

                        // Rows with an empty first column are skipped.
                        if (DataHelper.ExistCSVRowToken(row, 0))
                        {

                            string key = DataHelper.ParseCSVRowToken(row, 0); 

                            if (key == XVarModel.CSV_DOC_TAG)
                            {
                                // A DOC row after tags have already been imported ends the import,
                                // so only the first document section is taken.
                                if (isTagImported) break;
                                mastertag = DataHelper.ParseCSVRowIntToken(row, 1) < 4;
                            }

                            else if (key == XVarModel.CSV_PRT_TAG)
                            {
                                prtid = DataHelper.ParseCSVRowIntToken(row, 1);
                                // A bus id that differs from the parent channel raises
                                // ChannelError. Reading stops only if tags have already been
                                // imported.
                                if (prtid != _channel.BusID)
                                {
                                    flags = flags | CsvImportFlags.ChannelError;
                                    Seal.Logger.LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.ExtVariables,
                                        String.Format(Seal.Properties.Resources.FormatImportSkipPRT, rowindex, prtid, _channel.Label));
                                    if (isTagImported) break;
                                   
                                }
                            }

                            else if (key == XVarModel.CSV_UID_TAG)
                            {
                                uid = DataHelper.ParseCSVRowIntToken(row, 1);

                                // In master mode, the row's UID must equal this host's UID. A
                                // mismatch raises HostError and stops once a host section or tags
                                // have already been seen.
                                if (mastertag) // verifies the uid since the host tag is being imported
                                {
                                    if (uid != _selectedUid)
                                    {
                                        flags = flags | CsvImportFlags.HostError;
                                        Seal.Logger.LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.ExtVariables,
                                        String.Format(Seal.Properties.Resources.FormatImportSkipUID, rowindex, uid, _label));
                                        if (hosttag || isTagImported) break;
                                    }
                                    else if (prtid == _channel.BusID && uid == _selectedUid) hosttag = true;
                                }
                                else 
                                {
                                    // Outside master mode, the first UID row on the matching bus
                                    // claims the host; a later UID row ends the import.
                                    if (hosttag || isTagImported) // not enough information to modify the node from the only variables lines
                                    {
                                        Seal.Logger.LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.ExtVariables,
                                            String.Format(Seal.Properties.Resources.FormatImportSkipUID, rowindex, uid, _label));
                                        break;
                                    }
                                    else if (prtid == _channel.BusID) hosttag = true; // matching prt id with that comes from the parent channel

                                }
                            }

                            else if (key == XVarModel.CSV_REMOTE_VARIABLE_TAG)
                            {
                                if (DataHelper.ExistCSVRowToken(row, 5))
                                {
                                    // tagcount counts only successful imports. Example: with room
                                    // for 3, the fourth variable row logs an error, adds Overflow
                                    // and stops, and the three imported tags stay.
                                    if (tagcount >= maxsupportedtags)
                                    {
                                        Seal.Logger.LogHelper.Message.AddItem(LogLevel.Error, LogFacility.ExtVariables, 
                                            String.Format(Seal.Properties.Resources.FormatImportTagOverflow, rowindex));
                                        flags = flags | CsvImportFlags.Overflow;
                                        break;
                                    }
                                    else
                                    {
                                        XVarTag var = ImportTag(row);
                                        if (var != null)
                                        {
                                            tagcount++;
                                            Seal.Logger.LogHelper.Message.AddItem(LogLevel.Verbose, LogFacility.ExtVariables,
                                                String.Format(Seal.Properties.Resources.FormatImportLine, rowindex, var.Label, _label));
                                            hosttag = true;
                                            isTagImported = true;
                                        }
                                    }                                        
                                }
                            }                            
                        }
                    }
                    // The outliner is rebuilt once at the end, and only when at least one tag came
                    // in.
                    if (isTagImported)
                    {
                        flags = flags | CsvImportFlags.Imported;
                        this.UpdateOutlinerTreeNode();
                    }
                }
                else
                {
                    // With no free tag capacity, Overflow is returned without reading any row.
                    flags = flags | CsvImportFlags.Overflow;
                }
            }
            return flags;
        }

        /// <summary>
        /// Exports all the specifications of the host, its tags and lines for the csv
        /// </summary>
        public void ExportToCSV(StreamWriter w, string separator, CsvVariablesDocumentType select)
        {
            if (w != null && _nametopic.IsValid)
            {
                // The DOC row is written only for a host export and carries the numeric value of
                // the export type, followed by the host header and data rows.
                if (select == CsvVariablesDocumentType.Host)DataHelper.WriteCsvTag(w, XVarModel.CSV_DOC_TAG, separator, ((int)select).ToString());
                WriteTitleToCSV(w, separator);
                writeCsvData(w,separator);
                if (_tags != null)
                {
                    // The tag section has its own header line, followed by one row per tag in
                    // current list order.
                    XVarTag.WriteRequestTitleToCSV(w, separator);
                    foreach (XVarTag tag in _tags) tag.ExportToCSV(w, separator);
                }
            }
        }
        
        /// <summary>
        /// Writes all the information of the host, its tags, rows, etc, in xml format
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            // Nothing is written when xml is null or the name topic is not valid.
            if (xml != null && _nametopic.IsValid)
            {
                XmlDocument doc = xml.OwnerDocument;
                // Attribute names match what the XML constructor reads back; DevId is written only
                // when a device is referenced.
                XmlElement xnode = doc.CreateElement("HOST");
                XmlNode nd = xnode;
                
                XmlAttribute atribute = doc.CreateAttribute("Name");
                atribute.Value = _nametopic.Name;
                xnode.Attributes.Append(atribute);

                atribute = doc.CreateAttribute("Label");
                atribute.Value = _label;
                xnode.Attributes.Append(atribute);

                atribute = doc.CreateAttribute("Uid");
                atribute.Value = _selectedUid.ToString();
                xnode.Attributes.Append(atribute);

                atribute = doc.CreateAttribute("MaxRegisters");
                atribute.Value = _selectedMaxRegisters.ToString();
                xnode.Attributes.Append(atribute);

                atribute = doc.CreateAttribute("Enabled");
                atribute.Value = DataHelper.ParamBoolean(_isEnabled);
                xnode.Attributes.Append(atribute);

                atribute = doc.CreateAttribute("Custom");
                atribute.Value = DataHelper.ParamBoolean(_isCustom);
                xnode.Attributes.Append(atribute);

                if(_deviceReference != null)
                {
                    atribute = doc.CreateAttribute("DevId");
                    atribute.Value = _deviceReference.Name;
                    xnode.Attributes.Append(atribute);
                }

                // DESCRIPTION is written only for a non-null description, so loading restores null
                // when it is absent.
                if (_description != null)
                {
                    XmlElement child = doc.CreateElement("DESCRIPTION");
                    child.InnerText = _description;
                    nd.AppendChild(child);
                }

                if (_tags != null)
                {
                    XmlNode parent = doc.CreateElement("TAGS");

                    // Each tag writes its own element directly under the HOST element, where the
                    // XML constructor finds TAG elements again with GetElementsByTagName.
                    foreach (XVarTag tg in _tags) tg.WriteToXml(nd);

                    nd.AppendChild(parent);
                }

                xml.AppendChild(nd);
            }
        }

        /// <summary>
        /// Removes all the connections before destructing
        /// </summary>
        public void Remove()
        {
            // Tags are taken apart first, then the host is removed from the manager, then the
            // outliner node is detached. Clearing Tag stops the node from mapping back to a dead
            // host.
            if (_tags != null)
            {
                foreach (XVarTag tg in _tags) tg.Remove();
                _tags.Clear();
                _tags = null;
            }
            if (_channel != null)
            {
                // The channel link is dropped after unregistering, so a second call to Remove
                // skips this step.
                _channel.Manager.RemoveHost(this); 
                _channel = null;
            }
            if (_outlinerNode != null)
            {
                _outlinerNode.Nodes.Clear();
                _outlinerNode.Text = null;
                _outlinerNode.Tag = null;
                _outlinerNode = null;
            }
            // Once every field is cleared, tag methods return null or do nothing, and IsEditable
            // reports false.
            if (_nametopic != null) { _nametopic.Remove(); _nametopic = null; }
            _label = null;
            _description = null;
            _deviceReference = null;
            _lastTag = null;
        }


        // Privates 

        /// <summary>
        /// Definition of the name topic
        /// </summary>
        private DataNameTopic _nametopic = null; 
        /// <summary>
        /// Reference to the bus channel to whom the host belongs
        /// </summary>
        private XVarChannel _channel = null;
        /// <summary>
        /// User defined name of the host
        /// </summary>
        private string _label = null;
        /// <summary>
        /// Object description
        /// </summary>
        private string _description = null;

        /// <summary>
        /// List of modbus variable tags included 
        /// </summary>
        List<XVarTag> _tags = null;

        /// <summary>
        /// Last modbus variable edited
        /// </summary>
        private XVarTag _lastTag = null;


        /// <summary>
        /// Node in the outliner
        /// </summary>
        private TreeNode _outlinerNode = null;

        /// <summary>
        /// Indicator of the host being newly created and not loaded from xml
        /// </summary>
        public bool IsNew = true;

        /// <summary>
        /// Updates the LABEL of the node with the information of selectedUID and LABEL
        /// </summary>
        private void updateOutlinerLabel()
        {
            // Does nothing until the outliner node has been built.
            if (_outlinerNode != null) _outlinerNode.Text = HostPath;
        }

        /// <summary>
        /// Writes the host data row under the CSV_UID_TAG key, in the column order that the CSV-row
        /// constructor reads.
        /// </summary>
        private void writeCsvData(StreamWriter w, string separator)
        {
            if (w != null)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(XVarModel.CSV_UID_TAG);
                DataHelper.AppendCSVToken(sb, separator, _selectedUid);
                DataHelper.AppendCSVToken(sb, separator, this.Label);
                DataHelper.AppendCSVToken(sb, separator, this.Description);
                // The disabled column is driven by the inverse of _isEnabled, which the CSV-row
                // constructor negates again when reading.
                DataHelper.AppendCSVToken(sb, separator, !_isEnabled, XVarModel.CSV_DISABLED_TAG);
                // The device name is written only for a non-custom host with a device; without it,
                // a re-imported host becomes custom.
                if (!_isCustom && _deviceReference != null) DataHelper.AppendCSVToken(sb, separator, _deviceReference.Name);
                w.WriteLine(sb.ToString());
            }
        }
    }
}
