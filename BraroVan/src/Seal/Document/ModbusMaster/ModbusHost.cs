/*
 * Models one device on a Modbus channel: its label, unit id, enabled flag, an optional
 * device-catalog reference and its list of tags. A host is built either from a label or from a
 * HOST XML element, and WriteToXml writes it back to XML; loading from XML also builds each TAG
 * and registers it with the channel's manager. A lazily created WinForms tree node mirrors the
 * host: its path as text, its description as tooltip, an icon chosen by bus interface and enabled
 * state, and one child per tag. The Label and UID setters keep that node's text in sync. A static
 * counter shared by every host hands out name indices, and Remove tears the host down.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Seal.Forms;
using System.Xml.Serialization;
using Seal.Helpers;
using Seal.Workspace;

namespace Seal.Document.ModbusMaster
{
    //A host is a remote device controller on a modbus bus (physical element)
    public class ModbusHost : IComparable<ModbusHost>
    {
        /// <summary>
        /// Shared by all hosts; each new host takes the next value, and loading bumps it past any
        /// loaded index, so a loaded index of 7 makes the next fresh host get 8.
        /// </summary>
        private static int _nextIdx = 0;
        private ModbusChannel _channel;
        private Elements.DataNameTopic _nametopic;
        private string _label;
        private string _description;
        private bool _isCustom;
        private bool _isEnabled;

        /// <summary>
        /// Catalog device supplying baud rates and register types; IsCustom and DeviceReference
        /// keep it null whenever the host is marked custom through them.
        /// </summary>
        private Seal.Workspace.DratefenDevices.Device _deviceReference;
        /// <summary>
        /// Stays null when the label constructor gets a null channel, and is set back to null by
        /// Remove, so members guarded on null then do nothing.
        /// </summary>
        private List<ModbusTag> _tags = null;
        /// <summary>
        /// Created only by GetOutlinerTreeNode; while it is null, the setters and tag edits skip
        /// every UI update.
        /// </summary>
        private TreeNode _outlinerNode = null;
        /// <summary>
        /// -1 means no unit id assigned yet; any value of 0 or below is shown as "??" in the paths.
        /// </summary>
        private int _selectedUid = -1;

        /// <summary>
        /// The node text is HostPath, without the channel prefix.
        /// </summary>
        private void updateOutlinerLabel()
        {
            if (_outlinerNode != null) _outlinerNode.Text = HostPath;
        }

        public string Name
        {
            get
            {
                return _nametopic.Name;
            }
        }
        public string Label
        {
            get { return _label; }
            set
            {
                // Only a real change triggers the tree node refresh.
                if (value != Label)
                {
                    _label = value;
                    updateOutlinerLabel();
                }
            }
        }
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                // The tooltip follows the description as soon as a node exists.
                if (_outlinerNode != null) _outlinerNode.ToolTipText = value;
            }
        }

        //! full path  channel uid:label
        public string ChannelPath
        {
            get
            {
                // Example: channel label "COM1", uid 3, label "Pump" gives "COM1 3:Pump"; with uid
                // -1 it gives "COM1 ??:Pump".
                StringBuilder sbLocation = new StringBuilder();
                if (_channel != null) sbLocation.Append(_channel.Label);
                if (_label != null)
                {
                    if (sbLocation.Length > 0) sbLocation.Append(" ");
                    // Only positive ids are printed, so uid 0 shows the same as unassigned.
                    if(_selectedUid>0)
                        sbLocation.Append(_selectedUid.ToString() + ":" + _label);
                    else
                        sbLocation.Append("??:" + _label);
                }
                else
                    sbLocation.Append("UNDEF");
                return sbLocation.ToString();
            }
        }

        //! full path  uid:label
        public string HostPath
        {
            get
            {
                // Same as ChannelPath without the channel part, e.g. "3:Pump" or "??:Pump".
                StringBuilder sbLocation = new StringBuilder();
                if (_label != null)
                {
                    if (_selectedUid > 0)
                        sbLocation.Append(_selectedUid.ToString() + ":" + _label);
                    else
                        sbLocation.Append("??:" + _label);
                }
                else
                    sbLocation.Append("UNDEF");
                return sbLocation.ToString();
            }
        }

        public ModbusChannel BusChannel 
        { 
            get { return _channel; } 
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        //! return true if the current com channel is enabled and the host enabled
        public bool IsControlEnabled 
        { 
            get 
            {
                // A disabled channel turns off control even for an enabled host; with no channel
                // only the host flag counts.
                if (_channel != null) return _channel.IsEnabled && _isEnabled;
                return _isEnabled; 
            } 
        }

        public bool IsCustom 
        { 
            get 
            { 
                return _isCustom; 
            } 
            set 
            { 
                // Turning custom on drops the catalog reference; turning it off leaves the
                // reference null until DeviceReference is assigned.
                if(value) _deviceReference = null; 
                _isCustom = value; 
            } 
        }

        public bool IsTagRemovable 
        { 
            get 
            { 
                // True when the host has at least one tag.
                return (_tags.Count > 0); 
            } 
        }
        public bool IsRemovable 
        {
            get 
            {
                // Removability is decided entirely by the channel's rule for adding hosts.
                return _channel.IsAddHostAllowed;
            } 
        }
        public bool IsAddTagAllowed
        {
            get
            {
                // Tags can only be added once the host has a label.
                return (_label != null);
            }
        }

        public Seal.Workspace.DratefenDevices.Device DeviceReference
        { 
            get 
            { 
                return _deviceReference; 
            } 
            set 
            {
                // Assigning null marks the host custom; assigning a device clears the custom flag.
                _isCustom = (value == null);
                _deviceReference = value;
            } 
        }
        public int BusComID 
        { 
            get 
            {
                // -1 when the host has no channel.
                if(_channel!=null) return _channel.BusID; 
                return -1;
            } 
        }
        public int UID
        {
            get
            {
                return _selectedUid;
            }
            set 
            {
                _selectedUid = value;
                updateOutlinerLabel();
            }
        }

        /// <summary>
        /// Decimal view of the same unit id; the setter's int cast drops the fraction, so 3.7
        /// becomes 3, and out-of-range values throw OverflowException.
        /// </summary>
        public decimal SelectedUID 
        {
            get 
            {
                return (decimal)_selectedUid;
            }
            set 
            {
                _selectedUid = (int)value;
                updateOutlinerLabel();
            } 
        }

        /// <summary>
        /// With a null channel only the name topic is created: no index is taken, and label,
        /// description and tag list stay unset, so AddTag returns null.
        /// </summary>
        public ModbusHost(ModbusChannel channel, string label, string description)
        {
            _nametopic = new Elements.DataNameTopic("NODE", "COM");
            if(channel != null)
            {
                _channel = channel;
                _nametopic.Index = _nextIdx++;
                _label = label;
                _description = description;
                _tags = new List<ModbusTag>();
            }
        }

        /// <summary>
        /// With null xml only the name topic is created and the host holds no channel or tags.
        /// </summary>
        public ModbusHost(ModbusChannel channel, XmlNode xml)
        {
            _nametopic = new Elements.DataNameTopic("NODE", "COM");
            if(xml != null)
            {
                _channel = channel;
                // Marks the host as loaded rather than newly created.
                IsNew = false;
                XmlElement root = xml as XmlElement;
                XmlAttribute att = root.Attributes["Name"];
                // A parsable Name keeps its stored index and raises the shared counter above it;
                // otherwise the host gets a fresh index.
                if (att != null && att.Value != null && _nametopic.ParseIndex(att.Value))
                {
                    if(_nametopic.Index>=_nextIdx) _nextIdx = _nametopic.Index + 1;
                }
                else _nametopic.Index = _nextIdx++;

                att = root.Attributes["Label"];
                if(att!=null) _label = att.Value;
                att = root.Attributes["Uid"];
                int pval;
                // Uid stays -1 when the attribute is missing or not an integer.
                if(att != null && Int32.TryParse(att.Value, out pval)) { _selectedUid = pval; }

                att = root.Attributes["Enabled"];
                if(att!=null && att.Value!=null) _isEnabled = DataHelper.ParseBoolean(att.Value);

                //device reference
                att = root.Attributes["Custom"];
                // Custom and DevId are read independently, so the stored flag and the looked-up
                // device are both restored as written.
                if (att != null && att.Value != null) _isCustom = DataHelper.ParseBoolean(att.Value);
                att = root.Attributes["DevId"];
                if (att != null && att.Value != null)
                {
                    _deviceReference = WorkspaceManager.DratefenDevices.GetDevice(att.Value);
                }

                // GetElementsByTagName searches all descendants; the indexer yields null when
                // nothing matched, so a missing DESCRIPTION leaves the description null.
                XmlNodeList nodes = root.GetElementsByTagName("DESCRIPTION");
                if (nodes != null && nodes[0] != null) _description = nodes[0].InnerText;


                _tags = new List<ModbusTag>();
                // Every TAG element below the host is loaded and registered with the manager, so a
                // channel is required whenever the XML holds tags.
                nodes = root.GetElementsByTagName("TAG");
                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        ModbusTag tag = new ModbusTag(_channel.Manager, this, node);
                        _tags.Add(tag);
                        _channel.Manager.AddTag(tag);
                    }
                }
            }
        }

        /// <summary>
        /// Call before loading a new set of hosts so their indices start again at 0.
        /// </summary>
        static public void ResetIndex()
        {
            _nextIdx = 0;
        }

        public int CompareTo(ModbusHost host)
        {
            // Orders hosts by unit id ascending, so unassigned hosts (-1) sort first.
            return UID.CompareTo(host.UID);
        }

        /// <summary>
        /// Builds the node once and returns the cached node afterwards; later changes need
        /// UpdateOutlinerTreeNode. ETH channels get the ETH icons and every other interface gets
        /// the RS485 icons, so a channel must be set here.
        /// </summary>
        public TreeNode GetOutlinerTreeNode()
        {
            if (_outlinerNode == null)
            {
                _outlinerNode = new TreeNode(HostPath);
                _outlinerNode.ToolTipText = _description;
                if(IsControlEnabled)
                {
                    if (_channel.BusInterface == BusMasterComInterface.ETH)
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
                    if (_channel.BusInterface == BusMasterComInterface.ETH)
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
                    // Sorting happens in place, so the tag list keeps this order for later XML
                    // writes too.
                    _tags.Sort();
                    foreach (ModbusTag tag in _tags)
                    {
                        TreeNode child = tag.GetOutlinerTreeNode();
                        if (child != null) _outlinerNode.Nodes.Add(child);
                    }
                }
                // The node's Tag points back to this host so tree handlers can find it.
                _outlinerNode.Tag = this;
            }
            return _outlinerNode;
        }

        /// <summary>
        /// Does nothing until the node exists; otherwise refreshes tooltip and icon, then rebuilds
        /// the children in sorted tag order.
        /// </summary>
        public void UpdateOutlinerTreeNode()
        {
            if (_outlinerNode != null)
            {
                _outlinerNode.ToolTipText = _description;
                if (IsControlEnabled)
                {
                    if (_channel.BusInterface == BusMasterComInterface.ETH)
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
                    if (_channel.BusInterface == BusMasterComInterface.ETH)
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
                    _tags.Sort();
                    _outlinerNode.Nodes.Clear();
                    foreach (ModbusTag tag in _tags)
                    {
                        // Each tag refreshes its own node before it is reattached.
                        tag.UpdateOutlinerTreeNode();
                        TreeNode child = tag.GetOutlinerTreeNode();
                        if (child != null) _outlinerNode.Nodes.Add(child);
                    }
                }
            }
        }

        public void PopulateRegisterTypeCombo(ComboBox ctrl)
        {
            // "(custom)" is always item 0; catalog register types follow only for a non-custom
            // host with a device reference.
            ctrl.Items.Add("(custom)");
            if (!_isCustom && _deviceReference != null) _deviceReference.PopulateRegisterTypeCombo(ctrl);
        }

        /// <summary>
        /// Returns null when the tag list is null. The new tag goes to the end of the list and is
        /// registered with the manager; the children are rebuilt in list order without sorting and
        /// then expanded.
        /// </summary>
        public ModbusTag AddTag(string label, string description)
        {
            if(_tags != null)
            {
                ModbusTag tag = new ModbusTag(_channel.Manager, this, label, description);
                _tags.Add(tag);
                _channel.Manager.AddTag(tag);
                if (_outlinerNode != null)
                {
                    _outlinerNode.Nodes.Clear();
                    foreach(ModbusTag t in _tags)
                    {
                        TreeNode n = t.GetOutlinerTreeNode();
                        if (n != null) _outlinerNode.Nodes.Add(n);
                    }
                    _outlinerNode.Expand();
                }
                return tag;
            }
            return null;
        }

        //! remove a tag
        public void RemoveTag(ModbusTag selecttag)
        {
            // Null tags and tags owned by another host are ignored.
            if (selecttag == null || _tags == null || !_tags.Contains(selecttag)) return;
            _tags.Remove(selecttag);
            if (_outlinerNode != null)
            {
                _outlinerNode.Nodes.Clear();
                foreach(ModbusTag t in _tags)
                {
                    TreeNode n = t.GetOutlinerTreeNode();
                    if (n != null) _outlinerNode.Nodes.Add(n);
                }
                _outlinerNode.Expand();
            }
            // The tag's own Remove runs only after it is detached from the list and the tree.
            selecttag.Remove();
        }

        //! remove all tags
        public void RemoveAllTags()
        {
            // Each tag is removed before the list is cleared, and the tree children are cleared
            // even when the list is null.
            if (_tags != null)
            {
                foreach (ModbusTag t in _tags)
                {
                    t.Remove();
                }
                _tags.Clear();
            }
            if (_outlinerNode != null)
            {
                _outlinerNode.Nodes.Clear();
            }
        }

        public List<int> GetBaudRates()
        {
            // Null means the host gives no list, either because it is custom or because it has no
            // device reference.
            if (!_isCustom && _deviceReference != null) return _deviceReference.GetBaudRates();
            return null;
        }

        public bool IsBaudRateAllowed(int baud)
        {
            // Every rate is accepted for a custom host or one without a reference; otherwise the
            // catalog device decides.
            return (_isCustom || _deviceReference == null || _deviceReference.IsBaudRateAllowed(baud));
        }
    

        /// <summary>
        /// Nothing is written when xml is null or the name topic is invalid. Attributes mirror what
        /// the XML constructor reads, and DevId is written only when a device reference exists.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if(xml!=null && _nametopic.IsValid)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlNode node = doc.CreateElement("HOST");
                XmlNode root = node;
                XmlAttribute att = doc.CreateAttribute("Name");
                att.Value = _nametopic.Name;
                node.Attributes.Append(att);

                att = doc.CreateAttribute("Label");
                att.Value = _label;
                node.Attributes.Append(att);

                att = doc.CreateAttribute("Uid");
                att.Value = _selectedUid.ToString();
                node.Attributes.Append(att);

                att = doc.CreateAttribute("Enabled");
                att.Value = DataHelper.ParamBoolean(_isEnabled);
                node.Attributes.Append(att);

                att = doc.CreateAttribute("Custom");
                att.Value = DataHelper.ParamBoolean(_isCustom);
                node.Attributes.Append(att);
                if (_deviceReference != null)
                {
                    att = doc.CreateAttribute("DevId");
                    att.Value = _deviceReference.Name;
                    node.Attributes.Append(att);
                }
                
                if (_description != null)
                {
                    XmlElement desc = doc.CreateElement("DESCRIPTION");
                    desc.InnerText = _description;
                    root.AppendChild(desc);
                }

                if (_tags != null)
                {
                    XmlNode tagNode = doc.CreateElement("TAGS");
                    foreach (ModbusTag tag in _tags)
                    {
                        // Each tag writes its own element into the HOST element, where the XML
                        // constructor finds TAG descendants.
                        tag.WriteToXml(root);
                    }
                    root.AppendChild(tagNode);
                }
                xml.AppendChild(root);
            }
        }

        /// <summary>
        /// Tears down in order: tags first, then the host is unregistered from the manager while
        /// the channel is still set, then the tree node is detached and the name topic released.
        /// Afterwards _tags and _channel are null, so AddTag returns null.
        /// </summary>
        public void Remove()
        {
            if (_tags != null)
            {
                foreach (ModbusTag tag in _tags)
                {
                    tag.Remove();
                }
                _tags.Clear();
                _tags = null;
            }
            if (_channel != null)
            {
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
            if (_nametopic != null)
            {
                _nametopic.Remove();
                _nametopic = null;
            }
            _label = null;
            _description = null;
            _deviceReference = null;
        }
        /// <summary>
        /// True for hosts built from a label; the XML constructor sets it to false.
        /// </summary>
        public bool IsNew = true;
    }
}
