/*
 * Holds a project's Modbus master configuration: its channels, input filters, hosts and tags, plus
 * a separate list of variables that exists only when the device wrapper reports a version above
 * zero. The constructor builds one filter model per wrapper filter and fills static UART tables of
 * baud rates, parities and stop bits, which the lookup methods search. ReadFromXml restores the
 * retry count, filter settings, channels and variables, renumbers bus ids and then sets the
 * document's Ethernet Modbus client flag. WriteToXml writes the same data back as FILTERS,
 * CHANNELS and VARS subelements. An outliner tree is cached in _rootnode and _varnode:
 * PopulateTreeView builds it once, and the update and add/remove methods rebuild its children in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controlli;
using System.Xml;
using System.Linq;
using Seal.Rtu;
using Seal.Document.RtuWrappers;


namespace Seal.Document.ModbusMaster
{
    /// <summary>
    /// Owns the lists of channels, hosts, tags and variables for one document, and hands itself to
    /// each child it creates so the children can reach the lookup tables and the wrapper.
    /// </summary>
    public class MasterModbusModel
    {
        /// <summary>
        /// Shared by every instance and filled by the first constructor to run, so all models
        /// return the very same option objects from the lookups.
        /// </summary>
        static List<UartBaudRate> _rates;
        static List<UartParity> _parities;
        static List<UartStopBits> _stopbits;

        /// <summary>
        /// Device wrapper that supplies the version, filter and filter-function wrappers, channel
        /// counts and MaxBusId; Remove sets it to null.
        /// </summary>
        CtrlModbusWrapper _wrapper;
        List<ModbusInputFilter> _filters;
        List<ModbusChannel> _channels;
        List<ModbusHost> _hosts;
        List<ModbusTag> _tags;
        /// <summary>
        /// Created only when wrapper.Version &gt; 0; while null, the variable features are off:
        /// IsVarRemovable is false, AddVar returns null and no VARS element is read or written.
        /// </summary>
        List<ModbusTag> _vars;
        ProjectDocument _document;
        /// <summary>
        /// Next bus id to hand out; after updateBusIds it equals the channel count, for example 3
        /// after renumbering three channels.
        /// </summary>
        int _nextBusId = 0;

        /// <summary>
        /// Cached outliner nodes; a null _rootnode means the tree has not been built yet or was
        /// discarded by a reset, and PopulateTreeView will build it again.
        /// </summary>
        TreeNode _rootnode;
        TreeNode _varnode;

        /// <summary>
        /// Default of 50 is kept unless ReadFromXml finds a NoAnswerRetries attribute.
        /// </summary>
        int _noAnswerRetries = 50;
        public int NoAnswerRetries { get { return _noAnswerRetries; } set { _noAnswerRetries = value; } }

        /// <summary>
        /// True as soon as any channel of any interface is enabled, unlike
        /// UpdateEthModbusClientEnable, which counts Ethernet channels only.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                if (_channels != null)
                {
                    foreach (ModbusChannel chan in _channels)
                    {
                        if (chan.IsEnabled) return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True only when variables are supported and at least one exists.
        /// </summary>
        public bool IsVarRemovable
        {
            get
            {
                return _vars != null && _vars.Count > 0;
            }
        }

        /// <summary>
        /// Reads the wrapper's IsVarEnabled flag; false when there is no wrapper.
        /// </summary>
        public bool IsFailEnabled
        {
            get
            {
                return _wrapper != null && _wrapper.IsVarEnabled;
            }
        }


        public bool IsVarEnabled
        {
            get
            {
                return _wrapper != null && _wrapper.IsVarEnabled;
            }
        }

        /// <summary>
        /// Channel capacities come from the wrapper; both report 0 when no wrapper is set.
        /// </summary>
        public int Rs485Channels
        {
            get
            {
                return _wrapper == null ? 0 : _wrapper.Rs485Channels;
            }
        }

        public int EthChannels
        {
            get
            {
                return _wrapper == null ? 0 : _wrapper.EthChannels;
            }
        }

        /// <summary>
        /// The wrapper must be non-null here, because its Version is read before any null check.
        /// </summary>
        public MasterModbusModel(ProjectDocument doc, CtrlModbusWrapper wrapper)
        {
            _document = doc;
            _wrapper = wrapper;
            _filters = new List<ModbusInputFilter>();
            _channels = new List<ModbusChannel>();
            _hosts = new List<ModbusHost>();
            _tags = new List<ModbusTag>();
            if (wrapper.Version>0) _vars = new List<ModbusTag>();

            // The static tables are filled only once; later instances reuse the lists the first
            // constructor built.
            if (_rates == null)
            {
                // The first argument matches the list index, so GetDefaultBaudRate's _rates[4] is
                // the 38400 entry.
                _rates = new List<UartBaudRate>();
                _rates.Add(new UartBaudRate(0, 2400));
                _rates.Add(new UartBaudRate(1, 4800));
                _rates.Add(new UartBaudRate(2, 9600));
                _rates.Add(new UartBaudRate(3, 19200));
                _rates.Add(new UartBaudRate(4, 38400));
                _rates.Add(new UartBaudRate(5, 57600));
                _rates.Add(new UartBaudRate(6, 115200));
                _rates.Add(new UartBaudRate(7, 230400));
            }

            if (_parities == null)
            {
                _parities = new List<UartParity>();
                // GetDefaultParity returns index 0, the NONE entry.
                _parities.Add(new UartParity(0, "NONE"));
                _parities.Add(new UartParity(1, "ODD"));
                _parities.Add(new UartParity(2, "EVEN"));
            }

            if (_stopbits == null)
            {
                _stopbits = new List<UartStopBits>();
                // GetDefaultStopBits returns index 0, the "1" entry.
                _stopbits.Add(new UartStopBits(0, "1"));
                _stopbits.Add(new UartStopBits(1, "2"));
            }

            if (_wrapper != null)
            {
                // Filter models are made once, in wrapper order; ReadFromXml only updates them by
                // name and never adds new ones.
                foreach (CtrlModbusTagFilterWrapper filterwrapper in _wrapper.Filters)
                {
                    _filters.Add(new ModbusInputFilter(this, filterwrapper));
                }
            }


        }

        public List<UartBaudRate> UartBaudRates { get { return _rates; } }
        public List<UartParity> UartParities { get { return _parities; } }
        public List<UartStopBits> UartStopBits { get { return _stopbits; } }
        public CtrlModbusWrapper Rtu { get { return _wrapper; } }
        public ProjectDocument Document { get { return _document; } }

        /// <summary>
        /// The combo gets "(none)" first and then the wrappers in list order, so index 0 means no
        /// function and index i maps to FilterFunctions[i-1]; with no wrapper or no list the combo
        /// is left empty.
        /// </summary>
        public void PopulateFilterFunctionCombo(ComboBox ctrl)
        {
            ctrl.Items.Clear();
            if (_wrapper != null && _wrapper.FilterFunctions != null && _wrapper.FilterFunctions.Count >= 0)
            {
                ctrl.Items.Add("(none)");
                foreach (BaseFilterFunctionWrapper filterfunctionwrapper in _wrapper.FilterFunctions)
                {
                    ctrl.Items.Add(filterfunctionwrapper);
                }
            }
        }

        /// <summary>
        /// Non-scalar types leave the combo empty; for scalar types only compatible filters are
        /// listed, so combo positions do not line up with _filters indexes.
        /// </summary>
        public void PopulateFilterCombo(ComboBox ctrl, PointDataType datatype)
        {
            ctrl.Items.Clear();
            if (_filters != null && _filters.Count >= 0 && datatype.IsScalar)
            {
                ctrl.Items.Add("(none)");
                foreach (ModbusInputFilter mbf in _filters)
                {
                    if (mbf.IsCompatible(datatype)) ctrl.Items.Add(mbf);
                }
            }
        }

        /// <summary>
        /// Builds the root node only on the first call; later calls re-attach the cached node
        /// without refreshing its children, which UpdateTreeView does.
        /// </summary>
        public void PopulateTreeView(TreeView treeview)
        {
            treeview.BeginUpdate();

            // Clearing the view detaches the cached root, so it can be added again at the end.
            treeview.Nodes.Clear();

            if (_rootnode == null)
            {
                _rootnode = new TreeNode(Properties.Resources.CaptionModbusMaster);
                _rootnode.SelectedImageIndex = 0;
                _rootnode.ImageIndex = 0;

                if (_channels != null)
                {
                    foreach (ModbusChannel chn in _channels)
                    {
                        if (chn != null)
                        {
                            chn.UpdateOutlinerTreeNode();
                            TreeNode node = chn.GetOutlinerTreeNode();
                            if (node != null)
                            {
                                _rootnode.Nodes.Add(node);
                            }
                        }
                    }
                }

                // The variables node is made only when variables are supported and is added after
                // the channels, so it is always the last child of the root.
                if (_vars != null)
                {
                    _varnode = new TreeNode(Properties.Resources.CaptionModbusMasterVariable);
                    _varnode.SelectedImageKey = "CHN.VAR";
                    _varnode.ImageKey = "CHN.VAR";
                    foreach (ModbusTag tag in _vars)
                    {
                        TreeNode node = tag.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _varnode.Nodes.Add(node);
                        }
                    }
                    _rootnode.Nodes.Add(_varnode);
                }

            }

            treeview.Nodes.Add(_rootnode);
            treeview.EndUpdate();

            // Expands after EndUpdate so the root opens with its children shown.
            _rootnode.Expand();
        }

        /// <summary>
        /// Does nothing until PopulateTreeView has built the root, or after a reset or Remove has
        /// cleared it.
        /// </summary>
        public void UpdateTreeView()
        {
            if (_rootnode != null)
            {
                // Clearing the root also detaches _varnode, which is re-added last below.
                _rootnode.Nodes.Clear();

                if (_channels != null)
                {
                    foreach (ModbusChannel chn in _channels)
                    {
                        if (chn != null)
                        {
                            chn.UpdateOutlinerTreeNode();
                            TreeNode node = chn.GetOutlinerTreeNode();
                            if (node != null)
                            {
                                _rootnode.Nodes.Add(node);
                            }
                        }
                    }
                }

                if (_varnode != null && _vars != null)
                {
                    _varnode.Nodes.Clear();
                    foreach (ModbusTag tag in _vars)
                    {
                        // Refreshes each tag's node before taking it, so changed labels show up;
                        // PopulateTreeView and AddVar skip this step for tags.
                        tag.UpdateOutlinerTreeNode();
                        TreeNode node = tag.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _varnode.Nodes.Add(node);
                        }
                    }
                    _rootnode.Nodes.Add(_varnode);
                }

                _rootnode.Expand();
            }
        }

        /// <summary>
        /// Index 4 is the 38400 baud entry built in the constructor.
        /// </summary>
        public UartBaudRate GetDefaultBaudRate() { return _rates[4]; }

        /// <summary>
        /// Matches the baud number, not the index: 9600 returns the entry built with index 2, and a
        /// rate that is not listed returns null.
        /// </summary>
        public UartBaudRate GetBaudRate(int value)
        {
            foreach (UartBaudRate ubr in _rates)
            {
                if (ubr.Value == value) return ubr;
            }
            return null;
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality against the Label the UartBaudRate holds; no
        /// match returns null.
        /// </summary>
        public UartBaudRate GetBaudRate(string label)
        {
            foreach (UartBaudRate ubr in _rates)
            {
                if (ubr.Label == label) return ubr;
            }
            return null;
        }

        public UartParity GetDefaultParity() { return _parities[0]; }

        /// <summary>
        /// Matches the Id given in the constructor (0 to 2); any other id returns null.
        /// </summary>
        public UartParity GetParity(int id)
        {
            foreach (UartParity up in _parities)
            {
                if (up.Id == id) return up;
            }
            return null;
        }

        public UartParity GetParity(string label)
        {
            foreach (UartParity up in _parities)
            {
                if (up.Label == label) return up;
            }
            return null;
        }

        public UartStopBits GetDefaultStopBits() { return _stopbits[0]; }

        /// <summary>
        /// Matches Id 0 or 1; any other id returns null.
        /// </summary>
        public UartStopBits GetStopBits(int id)
        {
            foreach (UartStopBits usb in _stopbits)
            {
                if (usb.Id == id) return usb;
            }
            return null;
        }

        public UartStopBits GetStopBits(string label)
        {
            foreach (UartStopBits usb in _stopbits)
            {
                if (usb.Label == label) return usb;
            }
            return null;
        }

        /// <summary>
        /// Appends two RS485 Modbus RTU channels with the next two bus ids, for example 0 and 1 on
        /// an empty model; it checks no names and does not refresh the tree.
        /// </summary>
        public void SetDefaultChannels()
        {
            ModbusChannel chn = new ModbusChannel(this, _nextBusId++, BusMasterComInterface.RS485, BusMasterComProtocol.ModbusRtu);
            _channels.Add(chn);

            chn = new ModbusChannel(this, _nextBusId++, BusMasterComInterface.RS485, BusMasterComProtocol.ModbusRtu);
            _channels.Add(chn);
        }

        /// <summary>
        /// Filters must already exist from the constructor, because FLT entries only update filters
        /// found by name and never create them.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlElement elt = (XmlElement)xml;

                XmlAttribute att = elt.Attributes["NoAnswerRetries"];
                if (att != null && att.Value != null)
                {
                    // Replaces the default retry count with the parsed attribute value.
                    _noAnswerRetries = DataHelper.ParseS32(att.Value);
                }

                // GetElementsByTagName searches all descendants, so FLT elements nested inside the
                // FILTERS element that WriteToXml produces are found.
                XmlNodeList nodelistflt = elt.GetElementsByTagName("FLT");
                
                if (nodelistflt != null)
                {
                    foreach (XmlNode fltnode in nodelistflt)
                    {
                        XmlElement fltelt = (XmlElement)fltnode;
                        att = fltelt.Attributes["Name"];
                        if (att != null && att.Value != null)
                        {
                            ModbusInputFilter filter = getFilter(att.Value);
                            if (filter != null)
                            {
                                filter.UpdateFromXml(fltnode);
                            }
                            else
                            {
                                // A FLT whose name matches no filter is logged at debug level and
                                // skipped.
                                Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugXmlNameNotFound, "FLT", "Name"));
                            }
                        }
                    }
                }

                XmlNodeList nodelistchan = elt.GetElementsByTagName("CHANNEL");

                if (nodelistchan != null)
                {
                    foreach (XmlNode chnnode in nodelistchan)
                    {
                        // The channel is built from XML before the name check; if an earlier
                        // channel has the same name, the new one is logged, has Remove called on
                        // it and is dropped, so the first one wins.
                        ModbusChannel chn = new ModbusChannel(this, chnnode);
                        if (getChannel(chn.Name) == null)
                        {
                            _channels.Add(chn);
                        }
                        else
                        {
                            Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugDuplicateDefinition, chn.Name));
                            chn.Remove();
                        }
                    }

                    // Stored bus ids are replaced by list positions, for example three loaded
                    // channels become 0, 1 and 2 with _nextBusId 3; channels added earlier, such
                    // as by SetDefaultChannels, are numbered first.
                    updateBusIds();
                }

                // Variables are read only for versions above zero, which matches when _vars was
                // created.
                if (_wrapper.Version>0)
                {
                    //VARS
                    XmlNodeList nodelistvars = elt.GetElementsByTagName("VARS");
                    // Only the first VARS element is used; the XmlNodeList indexer returns null
                    // when there is none.
                    if (nodelistvars != null && nodelistvars[0] != null)
                    {
                        XmlNodeList nodelisttag = ((XmlElement)nodelistvars[0]).GetElementsByTagName("TAG");
                        if (nodelisttag != null)
                        {
                            foreach (XmlNode xtag in nodelisttag)
                            {
                                // Variables are appended without a duplicate-name check, unlike
                                // channels, hosts and tags.
                                ModbusTag tag = new ModbusTag(this, null, xtag);
                                _vars.Add(tag);
                            }
                        }
                    }

                }

                // Runs after channels are loaded so the admin Ethernet flag matches the enabled
                // Ethernet channels.
                UpdateEthModbusClientEnable();
            }
            else
            {
                // A null node leaves the model unchanged and is only logged.
                Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugXmlNullNode, "MODBUS"));
            }
        }

        /// <summary>
        /// Each child writes itself into its group element, which is appended to xml only after it
        /// is filled; a null node writes nothing.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;

                // Stored as a decimal string, which ReadFromXml parses back with ParseS32.
                XmlAttribute att = doc.CreateAttribute("NoAnswerRetries");
                att.Value = _noAnswerRetries.ToString();
                xml.Attributes.Append(att);

                if (_filters != null)
                {
                    XmlNode subnode = doc.CreateElement("FILTERS");
                    foreach (ModbusInputFilter filter in _filters)
                    {
                        filter.WriteToXml(subnode);
                    }
                    xml.AppendChild(subnode);
                }

                if (_channels != null)
                {
                    XmlNode subnode = doc.CreateElement("CHANNELS");
                    foreach (ModbusChannel chan in _channels)
                    {
                        chan.WriteToXml(subnode);

                    }
                    xml.AppendChild(subnode);
                }

                //VARS
                if (_wrapper.Version>0 && _vars != null)
                {
                    XmlNode subnode = doc.CreateElement("VARS");
                    foreach (ModbusTag tag in _vars)
                    {
                        tag.WriteToXml(subnode);
                    }
                    xml.AppendChild(subnode);
                }
            }
        }

        //Filters
        public ModbusInputFilter GetFilter(string name)
        {
            return getFilter(name);
        }

        //ModbusChannel
        public void AddChannel(ModbusChannel channel)
        {
            // A channel whose name already exists is logged, has Remove called on it and is not
            // added; added channels keep their own bus id, and the tree is not refreshed.
            if (channel != null)
            {
                if (getChannel(channel.Name) == null)
                {
                    _channels.Add(channel);
                }
                else
                {
                    Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugDuplicateDefinition, channel.Name));
                    channel.Remove();
                }
            }
        }

        /// <summary>
        /// Returns the first RS485 channel with the given bus id, or null; Ethernet channels with
        /// the same id are skipped.
        /// </summary>
        public ModbusChannel GetRs485Channel(int id)
        {
            if (_channels != null)
            {
                foreach (ModbusChannel chn in _channels)
                {
                    if (chn != null && chn.BusInterface == BusMasterComInterface.RS485 && chn.BusID == id)
                    {
                        return chn;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as GetRs485Channel, but for Ethernet channels.
        /// </summary>
        public ModbusChannel GetEthChannel(int id)
        {
            if (_channels != null)
            {
                foreach (ModbusChannel chn in _channels)
                {
                    if (chn != null && chn.BusInterface == BusMasterComInterface.ETH && chn.BusID == id)
                    {
                        return chn;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes true only if at least one enabled Ethernet channel exists, false otherwise, and
        /// needs _document, so it cannot run after Remove.
        /// </summary>
        public void UpdateEthModbusClientEnable()
        {
            bool val = false;
            if (_channels != null)
            {
                foreach (ModbusChannel chn in _channels)
                {
                    if (chn != null && chn.BusInterface == BusMasterComInterface.ETH && chn.IsEnabled)
                    {
                        val = true;
                        break;
                    }
                }
            }
            _document.AdminSettings.Eth.IsModbusClientEnabled = val;
        }

        /// <summary>
        /// Removes the channel and rebuilds the tree, but neither renumbers bus ids nor marks the
        /// document modified, as RemoveTcpIpChannel does.
        /// </summary>
        public void RemoveChannel(ModbusChannel channel)
        {
            if (channel != null)
            {
                if (_channels.Contains(channel))
                {
                    _channels.Remove(channel);
                    updateTreeView();
                }
                else
                {
                    Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugNotFound, channel.Name));
                }
            }
        }

        //ModbusHost
        public void AddHost(ModbusHost host)
        {
            // A host with a duplicate name is logged and has Remove called on it instead of being
            // added.
            if (host != null)
            {
                if (getHost(host.Name) == null)
                {
                    _hosts.Add(host);
                }
                else
                {
                    Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugDuplicateDefinition, host.Name));
                    host.Remove();
                }
            }
        }

        public void RemoveHost(ModbusHost host)
        {
            if (host != null)
            {
                // A host that is not in the list is only logged.
                if (_hosts.Contains(host))
                {
                    _hosts.Remove(host);
                }
                else
                {
                    Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugNotFound, host.Name));
                }
            }
        }

        //ModbusTag
        public void AddTag(ModbusTag tag)
        {
            // A tag with a duplicate name is logged and has Remove called on it instead of being
            // added.
            if (tag != null)
            {
                if (getTag(tag.Name) == null)
                {
                    _tags.Add(tag);
                }
                else
                {
                    Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugDuplicateDefinition, tag.Name));
                    tag.Remove();
                }
            }
        }

        public void RemoveTag(ModbusTag tag)
        {
            if (tag != null)
            {
                if (_tags.Contains(tag))
                {
                    _tags.Remove(tag);
                }
                else
                {
                    Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugNotFound, tag.Name));
                }
            }
        }

        //Var
        public ModbusTag AddVar(string label, string description)
        {
            // Returns null when variables are unsupported; otherwise it adds a tag with no parent
            // channel, rebuilds the variables node's children and returns the new tag.
            if (_vars != null)
            {
                ModbusTag tag = new ModbusTag(this, null, label, description);
                _vars.Add(tag);
                if (_varnode != null)
                {
                    _varnode.Nodes.Clear();
                    foreach (ModbusTag t in _vars)
                    {
                        TreeNode node = t.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _varnode.Nodes.Add(node);
                        }
                    }
                    _varnode.Expand();
                }
                return tag;
            }
            return null;
        }

        /// <summary>
        /// The tag leaves the list and the tree before its own Remove is called; unknown tags or a
        /// null list are ignored.
        /// </summary>
        public void RemoveVar(ModbusTag selecttag)
        {
            if (selecttag != null && _vars != null && _vars.Contains(selecttag))
            {
                _vars.Remove(selecttag);
                if (_varnode != null)
                {
                    _varnode.Nodes.Clear();
                    foreach (ModbusTag tag in _vars)
                    {
                        TreeNode node = tag.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _varnode.Nodes.Add(node);
                        }
                    }
                    _varnode.Expand();
                }

                selecttag.Remove();
            }
        }

        /// <summary>
        /// Calls Remove on each variable before clearing the list; the variables node stays in the
        /// tree, now empty.
        /// </summary>
        public void RemoveAllVars()
        {
            if (_vars != null)
            {
                foreach (ModbusTag tag in _vars)
                {
                    tag.Remove();
                }
                _vars.Clear();
            }

            if (_varnode != null)
            {
                _varnode.Nodes.Clear();
            }
        }

        /// <summary>
        /// Adds a channel only while _nextBusId is below the wrapper's MaxBusId; with MaxBusId 4
        /// and ids 0 to 3 in use, it returns null.
        /// </summary>
        public ModbusChannel AddTcpIpServer()
        {
            if (_nextBusId < _wrapper.MaxBusId)
            {
                ModbusChannel chn = new ModbusChannel(this, _nextBusId++, BusMasterComInterface.ETH, BusMasterComProtocol.ModbusServer);
                // The host label is built from _nextBusId after the increment, so a server given
                // bus id 2 gets a host label numbered 3.
                chn.AddHost(DataHelper.StringElementLabel(Properties.Resources.ModbusTcpIpServerHostLabel, _nextBusId), chn.Description);
                _channels.Add(chn);
                updateTreeView();
                return chn;
            }
            return null;
        }

        /// <summary>
        /// Same limit as AddTcpIpServer, but the bridge channel gets no host.
        /// </summary>
        public ModbusChannel AddTcpIpBridge()
        {
            if (_nextBusId < _wrapper.MaxBusId)
            {
                ModbusChannel chn = new ModbusChannel(this, _nextBusId++, BusMasterComInterface.ETH, BusMasterComProtocol.ModbusBridge);
                _channels.Add(chn);
                updateTreeView();
                return chn;
            }
            return null;
        }

        /// <summary>
        /// Marks the document modified and renumbers the remaining channels by position, so
        /// removing id 1 from 0, 1, 2 leaves 0, 1 with _nextBusId 2; the tree and the Ethernet flag
        /// are not refreshed here.
        /// </summary>
        public void RemoveTcpIpChannel(ModbusChannel channel)
        {
            if (channel != null)
            {
                if (_channels.Contains(channel))
                {
                    _document.IsModified = true;
                    _channels.Remove(channel);
                    updateBusIds();
                }
                else
                {
                    Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Properties.Resources.FormatDebugNotFound, channel.Name));
                }
            }
        }

        /// <summary>
        /// Filters are reset but kept, channels are removed and cleared, and hosts and tags are
        /// emptied; variables are left as they are, and the cached tree nodes are dropped so the
        /// next PopulateTreeView rebuilds them.
        /// </summary>
        public void ResetDefaults()
        {
            if (_filters != null)
            {
                foreach (ModbusInputFilter filter in _filters)
                {
                    filter.ResetDefaults();
                }
            }

            if (_channels != null)
            {
                foreach (ModbusChannel chn in _channels)
                {
                    chn.Remove();
                }
                _channels.Clear();
            }

            if (_hosts != null)
            {
                _hosts.Clear();
            }

            if (_tags != null)
            {
                _tags.Clear();
            }

            if (_rootnode != null)
            {
                _rootnode.Nodes.Clear();
                _rootnode = null;
            }
            if (_varnode != null)
            {
                _varnode.Nodes.Clear();
                _varnode = null;
            }

            _nextBusId = 0;
        }

        /// <summary>
        /// Runs the same steps as ResetDefaults: filters reset, channels removed, hosts and tags
        /// cleared, variables kept, tree cache dropped and bus ids restarted at 0.
        /// </summary>
        public void ResetToDefaults()
        {
            if (_filters != null)
            {
                foreach (ModbusInputFilter filter in _filters)
                {
                    filter.ResetDefaults();
                }
            }

            if (_channels != null)
            {
                foreach (ModbusChannel chn in _channels)
                {
                    chn.Remove();
                }
                _channels.Clear();
            }

            if (_hosts != null)
            {
                _hosts.Clear();
            }

            if (_tags != null)
            {
                _tags.Clear();
            }

            if (_rootnode != null)
            {
                _rootnode.Nodes.Clear();
                _rootnode = null;
            }
            if (_varnode != null)
            {
                _varnode.Nodes.Clear();
                _varnode = null;
            }

            _nextBusId = 0;
        }

        /// <summary>
        /// Tears the model down: channels and variables get Remove, all lists and the wrapper and
        /// document links are set to null, so only a new instance can be used afterwards; filters
        /// are not touched.
        /// </summary>
        public void Remove()
        {
            if (_channels != null)
            {
                foreach (ModbusChannel chn in _channels)
                {
                    chn.Remove();
                }
                _channels.Clear();
            }

            if (_hosts != null)
            {
                _hosts.Clear();
            }

            if (_tags != null)
            {
                _tags.Clear();
            }

            if (_vars != null)
            {
                // Variables are copied to an array first, so the loop is not affected if a tag's
                // Remove changes _vars.
                ModbusTag[] vararray = new ModbusTag[_vars.Count];
                _vars.CopyTo(vararray, 0);
                foreach (ModbusTag var in vararray)
                {
                    var.Remove();
                }
                _vars.Clear();
            }

            if (_rootnode != null)
            {
                _rootnode.Nodes.Clear();
                _rootnode = null;
            }

            if (_varnode != null)
            {
                _varnode.Nodes.Clear();
                _varnode = null;
            }

            _channels = null;
            _hosts = null;
            _tags = null;
            _vars = null;
            _nextBusId = 0;
            _wrapper = null;
            _document = null;
        }

        /// <summary>
        /// Returns UNDEF for null, empty or unknown names; Contains does an exact, case-sensitive
        /// match on enum names, so a numeric string such as "1" also gives UNDEF instead of
        /// reaching Enum.Parse.
        /// </summary>
        static public BusMasterComInterface ParseBusMasterComInterface(string name)
        {
            if (name != null && name != string.Empty && Enum.GetNames(typeof(BusMasterComInterface)).Contains(name))
            {
                return (BusMasterComInterface)Enum.Parse(typeof(BusMasterComInterface), name);
            }
            return BusMasterComInterface.UNDEF;
        }

        /// <summary>
        /// Same rules as ParseBusMasterComInterface, for the protocol enum.
        /// </summary>
        static public BusMasterComProtocol ParseBusMasterComProtocol(string name)
        {
            if (name != null && name != string.Empty && Enum.GetNames(typeof(BusMasterComProtocol)).Contains(name))
            {
                return (BusMasterComProtocol)Enum.Parse(typeof(BusMasterComProtocol), name);
            }
            return BusMasterComProtocol.UNDEF;
        }

        /// <summary>
        /// The private lookups below return the first item whose Name equals the argument exactly,
        /// or null when there is no match or no list.
        /// </summary>
        ModbusInputFilter getFilter(string name)
        {
            if (_filters != null)
            {
                foreach (ModbusInputFilter filter in _filters)
                {
                    if (filter.Name == name)
                    {
                        return filter;
                    }
                }
            }
            return null;
        }

        ModbusChannel getChannel(string name)
        {
            if (_channels != null)
            {
                foreach (ModbusChannel chan in _channels)
                {
                    if (chan.Name == name)
                    {
                        return chan;
                    }
                }
            }
            return null;
        }

        ModbusHost getHost(string name)
        {
            if (_hosts != null)
            {
                foreach (ModbusHost host in _hosts)
                {
                    if (host.Name == name)
                    {
                        return host;
                    }
                }
            }
            return null;
        }

        ModbusTag getTag(string name)
        {
            if (_tags != null)
            {
                foreach (ModbusTag tag in _tags)
                {
                    if (tag.Name == name)
                    {
                        return tag;
                    }
                }
            }
            return null;
        }

        ModbusTag getVar(string name)
        {
            if (_vars != null)
            {
                foreach (ModbusTag var in _vars)
                {
                    if (var.Name == name)
                    {
                        return var;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Needs a non-null _channels; it assigns ids 0, 1, 2 and so on in list order and leaves
        /// _nextBusId at the channel count.
        /// </summary>
        void updateBusIds()
        {
            _nextBusId = 0;
            foreach (ModbusChannel chn in _channels)
            {
                chn.BusID = _nextBusId++;
            }
        }

        /// <summary>
        /// Same rebuild as UpdateTreeView, but it also skips the work when the channel list is
        /// null.
        /// </summary>
        void updateTreeView()
        {
            if (_rootnode != null && _channels != null)
            {
                _rootnode.Nodes.Clear();

                foreach (ModbusChannel chn in _channels)
                {
                    if (chn != null)
                    {
                        chn.UpdateOutlinerTreeNode();
                        TreeNode node = chn.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _rootnode.Nodes.Add(node);
                        }
                    }
                }

                if (_varnode != null && _vars != null)
                {
                    _varnode.Nodes.Clear();
                    foreach (ModbusTag tag in _vars)
                    {
                        tag.UpdateOutlinerTreeNode();
                        TreeNode node = tag.GetOutlinerTreeNode();
                        if (node != null)
                        {
                            _varnode.Nodes.Add(node);
                        }
                    }
                    _rootnode.Nodes.Add(_varnode);
                }

                _rootnode.Expand();
            }
        }

    }
}
