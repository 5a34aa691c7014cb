/*
 * Models one device node on a bus channel. It is built either fresh, with a generated name, or
 * from a HOST XML element, and it owns a list of tags. It shows itself as an outliner tree node
 * that is built on first request, with an icon chosen from the channel interface and the enabled
 * state. Each tag is kept both in the host's own list and with the channel's manager, and the tree
 * node's children are rebuilt from that list whenever tags are added, removed or refreshed. A
 * linked device, unless the host is marked custom, supplies register types and allowed baud rates.
 */
namespace BraroVan.ProjectModel.BusMaster
{
    using BraroVan.ProjectModel;
    using BraroVan.DratefenDeviceModel;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public class BusMasterHost
    {
        private BusMasterChannel _channel;
        /// <summary>
        /// Shared by all instances: the next free number for generated BUS.NODE.n names. It is
        /// raised past any number read from XML, so hosts created later get higher numbers than
        /// loaded ones.
        /// </summary>
        private static int _nextIdx = 0;
        /// <summary>
        /// Numeric suffix of _name; stays 0 when a loaded Name has no numeric last segment.
        /// </summary>
        private int _idx;
        private string _name;
        private string _label;
        private string _description;
        private bool _isCustom;
        private bool _isEnabled;
        /// <summary>
        /// The XML constructor clears this; hosts made with the label and description constructor
        /// keep true.
        /// </summary>
        public bool IsNew = true;
        /// <summary>
        /// -1 means no UID has been chosen; HostPath and ChannelPath show any value of 0 or below
        /// as "??".
        /// </summary>
        private int _selectedUid = -1;
        private DratefenDevice _deviceReference;
        private List<BusMasterTag> _tags;
        /// <summary>
        /// Stays null until the first GetOutlinerTreeNode call, and the update methods skip their
        /// work while it is null.
        /// </summary>
        private TreeNode _outlinerNode;

        /// <summary>
        /// Example: with _nextIdx at 4 the host is named BUS.NODE.4 and the counter moves to 5. UID
        /// stays -1, and the enabled and custom flags start false.
        /// </summary>
        public BusMasterHost(BusMasterChannel channel, string label, string description)
        {
            this._channel = channel;
            this._idx = _nextIdx++;
            this._name = "BUS.NODE." + this._idx.ToString();
            this._label = label;
            this._description = description;
            this._tags = new List<BusMasterTag>();
        }

        /// <summary>
        /// Reads a HOST element in the form WriteToXml produces. With a null node every field keeps
        /// its default, so _tags stays null and AddTag later returns null. The channel's Manager
        /// and Project must already be reachable, because the DevId lookup and tag registration go
        /// through them.
        /// </summary>
        public BusMasterHost(BusMasterChannel channel, XmlNode xml)
        {
            int num;
            if (xml != null)
            {
                this._channel = channel;
                this.IsNew = false;
                XmlElement element = xml as XmlElement;
                XmlAttribute attribute = element.Attributes["Name"];
                if (attribute != null)
                {
                    this._name = attribute.Value;
                    if ((this._name != null) && (this._name != string.Empty))
                    {
                        // Example: "BUS.NODE.7" splits into three parts, the last parses to 7, so
                        // _idx is 7 and _nextIdx becomes at least 8. A name with no dot, or with a
                        // non-numeric last part, leaves _idx at 0 and the counter untouched.
                        string[] strArray = this._name.Split(new char[] { '.' });
                        if ((strArray.Length > 1) && int.TryParse(strArray[strArray.Length - 1], out num))
                        {
                            this._idx = num;
                            if (num >= _nextIdx)
                            {
                                _nextIdx = num + 1;
                            }
                        }
                    }
                }
                else
                {
                    // With no Name attribute, the host falls back to a generated name, the same
                    // way the other constructor builds one.
                    this._idx = _nextIdx++;
                    this._name = "BUS.NODE." + this._idx.ToString();
                }
                attribute = element.Attributes["Label"];
                if (attribute != null)
                {
                    this._label = attribute.Value;
                }
                attribute = element.Attributes["Uid"];
                if ((attribute != null) && int.TryParse(attribute.Value, out num))
                {
                    this._selectedUid = num;
                }
                attribute = element.Attributes["Enabled"];
                if ((attribute != null) && (attribute.Value != null))
                {
                    this._isEnabled = DataHelper.ParseBoolean(attribute.Value);
                }
                attribute = element.Attributes["Custom"];
                if ((attribute != null) && (attribute.Value != null))
                {
                    this._isCustom = DataHelper.ParseBoolean(attribute.Value);
                }
                attribute = element.Attributes["DevId"];
                if ((attribute != null) && (attribute.Value != null))
                {
                    // The device is looked up by its name in the project's device model, and the
                    // result is stored as returned.
                    this._deviceReference = this._channel.Manager.Project.DratefenDeviceModel.GetDevice(attribute.Value);
                }
                XmlNodeList elementsByTagName = element.GetElementsByTagName("DESCRIPTION");
                // Only the first DESCRIPTION element is read; GetElementsByTagName searches all
                // descendants, not just direct children, and the same holds for the TAG search
                // below.
                if ((elementsByTagName != null) && (elementsByTagName[0] != null))
                {
                    this._description = elementsByTagName[0].InnerText;
                }
                this._tags = new List<BusMasterTag>();
                elementsByTagName = element.GetElementsByTagName("TAG");
                if (elementsByTagName != null)
                {
                    foreach (XmlNode node2 in elementsByTagName)
                    {
                        // Each TAG is kept in this host's list and also registered with the
                        // channel manager, the same two steps AddTag takes.
                        BusMasterTag item = new BusMasterTag(this, node2);
                        this._tags.Add(item);
                        this._channel.Manager.AddTag(item);
                    }
                }
            }
        }

        /// <summary>
        /// The node is created once and cached. Later changes reach it through
        /// UpdateOutlinerTreeNode, updateOutlinerLabel and the Description setter. Any interface
        /// other than ETH gets the RS485 icons, and the DISABLE variants are used unless both the
        /// channel and the host are enabled.
        /// </summary>
        public TreeNode GetOutlinerTreeNode()
        {
            if (this._outlinerNode == null)
            {
                this._outlinerNode = new TreeNode(this.HostPath);
                this._outlinerNode.ToolTipText = this._description;
                if (this.IsControlEnabled)
                {
                    if (this._channel.BusInterface == BusMasterComInterface.ETH)
                    {
                        this._outlinerNode.SelectedImageKey = "NODE.ETH";
                        this._outlinerNode.ImageKey = "NODE.ETH";
                    }
                    else
                    {
                        this._outlinerNode.SelectedImageKey = "NODE.RS485";
                        this._outlinerNode.ImageKey = "NODE.RS485";
                    }
                }
                else if (this._channel.BusInterface == BusMasterComInterface.ETH)
                {
                    this._outlinerNode.SelectedImageKey = "NODE.ETH.DISABLE";
                    this._outlinerNode.ImageKey = "NODE.ETH.DISABLE";
                }
                else
                {
                    this._outlinerNode.SelectedImageKey = "NODE.RS485.DISABLE";
                    this._outlinerNode.ImageKey = "NODE.RS485.DISABLE";
                }
                if (this._tags != null)
                {
                    foreach (BusMasterTag tag in this._tags)
                    {
                        // A tag that returns null gets no child node.
                        TreeNode outlinerTreeNode = tag.GetOutlinerTreeNode();
                        if (outlinerTreeNode != null)
                        {
                            this._outlinerNode.Nodes.Add(outlinerTreeNode);
                        }
                    }
                }
                // Tag points back at this host, so code holding the tree node can reach the model
                // object.
                this._outlinerNode.Tag = this;
            }
            return this._outlinerNode;
        }

        /// <summary>
        /// "(custom)" is always the first entry; the device's register types follow it only for a
        /// non-custom host that has a device.
        /// </summary>
        public void PopulateRegisterTypeCombo(ComboBox ctrl)
        {
            ctrl.Items.Add("(custom)");
            if (!this._isCustom && (this._deviceReference != null))
            {
                this._deviceReference.PopulateRegisterTypeCombo(ctrl);
            }
        }

        /// <summary>
        /// Tears the host down: it removes each tag, unregisters from the channel manager, detaches
        /// the tree node and nulls the references. Afterwards both _tags and _channel are null.
        /// </summary>
        public void Remove()
        {
            if (this._tags != null)
            {
                // Tags are removed from a copy, so the loop does not depend on _tags staying
                // unchanged while each tag's Remove runs.
                BusMasterTag[] tagArray = new BusMasterTag[this._tags.Count];
                this._tags.CopyTo(tagArray, 0);
                foreach (BusMasterTag tag in tagArray)
                {
                    tag.Remove();
                }
                this._tags.Clear();
                this._tags = null;
            }
            if (this._channel != null)
            {
                this._channel.Manager.RemoveHost(this);
                this._channel = null;
            }
            if (this._outlinerNode != null)
            {
                this._outlinerNode.Nodes.Clear();
                this._outlinerNode.Text = null;
                this._outlinerNode.Tag = null;
                this._outlinerNode = null;
            }
            this._name = null;
            this._label = null;
            this._description = null;
            this._deviceReference = null;
        }

        /// <summary>
        /// Refreshes the tooltip, icon and children of a node that already exists; before
        /// GetOutlinerTreeNode has built one, it does nothing. The node text is left as it is,
        /// since updateOutlinerLabel handles that.
        /// </summary>
        public void UpdateOutlinerTreeNode()
        {
            if (this._outlinerNode != null)
            {
                this._outlinerNode.ToolTipText = this._description;
                if (this.IsControlEnabled)
                {
                    if (this._channel.BusInterface == BusMasterComInterface.ETH)
                    {
                        this._outlinerNode.SelectedImageKey = "NODE.ETH";
                        this._outlinerNode.ImageKey = "NODE.ETH";
                    }
                    else
                    {
                        this._outlinerNode.SelectedImageKey = "NODE.RS485";
                        this._outlinerNode.ImageKey = "NODE.RS485";
                    }
                }
                else if (this._channel.BusInterface == BusMasterComInterface.ETH)
                {
                    this._outlinerNode.SelectedImageKey = "NODE.ETH.DISABLE";
                    this._outlinerNode.ImageKey = "NODE.ETH.DISABLE";
                }
                else
                {
                    this._outlinerNode.SelectedImageKey = "NODE.RS485.DISABLE";
                    this._outlinerNode.ImageKey = "NODE.RS485.DISABLE";
                }
                if (this._tags != null)
                {
                    // Children are rebuilt from _tags in list order, each after its tag has
                    // refreshed its own node.
                    this._outlinerNode.Nodes.Clear();
                    foreach (BusMasterTag tag in this._tags)
                    {
                        tag.UpdateOutlinerTreeNode();
                        TreeNode outlinerTreeNode = tag.GetOutlinerTreeNode();
                        if (outlinerTreeNode != null)
                        {
                            this._outlinerNode.Nodes.Add(outlinerTreeNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called by the Label, SelectedUID and UID setters, so the node text follows HostPath.
        /// </summary>
        private void updateOutlinerLabel()
        {
            if (this._outlinerNode != null)
            {
                this._outlinerNode.Text = this.HostPath;
            }
        }

        /// <summary>
        /// Appends one HOST element with Name, Label, Uid, Enabled and Custom, plus DevId when a
        /// device is linked; these are the attributes the XML constructor reads back. Booleans are
        /// written through DataHelper.ParamBoolean and read on load through ParseBoolean.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument ownerDocument = xml.OwnerDocument;
                XmlElement element = ownerDocument.CreateElement("HOST");
                XmlNode item = element;
                XmlAttribute node = ownerDocument.CreateAttribute("Name");
                node.Value = this._name;
                element.Attributes.Append(node);
                node = ownerDocument.CreateAttribute("Label");
                node.Value = this._label;
                element.Attributes.Append(node);
                node = ownerDocument.CreateAttribute("Uid");
                node.Value = this._selectedUid.ToString();
                element.Attributes.Append(node);
                node = ownerDocument.CreateAttribute("Enabled");
                node.Value = DataHelper.ParamBoolean(this._isEnabled);
                element.Attributes.Append(node);
                node = ownerDocument.CreateAttribute("Custom");
                node.Value = DataHelper.ParamBoolean(this._isCustom);
                element.Attributes.Append(node);
                if (this._deviceReference != null)
                {
                    node = ownerDocument.CreateAttribute("DevId");
                    node.Value = this._deviceReference.Name;
                    element.Attributes.Append(node);
                }
                if (this._description != null)
                {
                    XmlElement element2 = ownerDocument.CreateElement("DESCRIPTION");
                    element2.InnerText = this._description;
                    item.AppendChild(element2);
                }
                if (this._tags != null)
                {
                    XmlElement element3 = ownerDocument.CreateElement("TAGS");
                    XmlNode newChild = element3;
                    foreach (BusMasterTag tag in this._tags)
                    {
                        // Each tag is given the HOST element to write itself into.
                        tag.WriteToXml(item);
                    }
                    item.AppendChild(newChild);
                }
                xml.AppendChild(item);
            }
        }

        /// <summary>
        /// Returns null when the tag list is null, for example after Remove. Otherwise the new tag
        /// joins both the list and the manager, and an existing tree node has its children rebuilt
        /// and expanded.
        /// </summary>
        public BusMasterTag AddTag(string label, string description)
        {
            if (this._tags != null)
            {
                BusMasterTag item = new BusMasterTag(this, label, description);
                this._tags.Add(item);
                this._channel.Manager.AddTag(item);
                if (this._outlinerNode != null)
                {
                    this._outlinerNode.Nodes.Clear();
                    foreach (BusMasterTag tag2 in this._tags)
                    {
                        TreeNode outlinerTreeNode = tag2.GetOutlinerTreeNode();
                        if (outlinerTreeNode != null)
                        {
                            this._outlinerNode.Nodes.Add(outlinerTreeNode);
                        }
                    }
                    this._outlinerNode.Expand();
                }
                return item;
            }
            return null;
        }

        /// <summary>
        /// Unlike Remove, this only clears the list and does not null it, so tags can still be
        /// added afterwards.
        /// </summary>
        public void RemoveAllTags()
        {
            if (this._tags != null)
            {
                BusMasterTag[] tagArray = new BusMasterTag[this._tags.Count];
                this._tags.CopyTo(tagArray, 0);
                foreach (BusMasterTag tag in tagArray)
                {
                    tag.Remove();
                }
                this._tags.Clear();
            }
            if (this._outlinerNode != null)
            {
                this._outlinerNode.Nodes.Clear();
            }
        }

        /// <summary>
        /// Null tags and tags not held by this host are ignored. The tree is rebuilt before
        /// tag.Remove runs, so the removed tag's node is already gone from the children by then.
        /// </summary>
        public void RemoveTag(BusMasterTag tag)
        {
            if (((tag != null) && (this._tags != null)) && this._tags.Contains(tag))
            {
                this._tags.Remove(tag);
                if (this._outlinerNode != null)
                {
                    this._outlinerNode.Nodes.Clear();
                    foreach (BusMasterTag tag2 in this._tags)
                    {
                        TreeNode outlinerTreeNode = tag2.GetOutlinerTreeNode();
                        if (outlinerTreeNode != null)
                        {
                            this._outlinerNode.Nodes.Add(outlinerTreeNode);
                        }
                    }
                    this._outlinerNode.Expand();
                }
                tag.Remove();
            }
        }

        /// <summary>
        /// Null means there is no rate list, because the host is custom or has no device.
        /// </summary>
        public List<int> GetBaudRates()
        {
            if (!this._isCustom && (this._deviceReference != null))
            {
                return this._deviceReference.GetBaudRates();
            }
            return null;
        }

        /// <summary>
        /// A custom host, or one without a device, accepts any baud rate; otherwise the device
        /// decides.
        /// </summary>
        public bool IsBaudRateAllowed(int baud)
        {
            return (this._isCustom || (this._deviceReference == null)) || this._deviceReference.IsBaudRateAllowed(baud);
        }

        public BusMasterChannel BusChannel
        {
            get
            {
                return this._channel;
            }
        }

        /// <summary>
        /// Returns -1 once Remove has detached the channel.
        /// </summary>
        public int BusComID
        {
            get
            {
                if (this._channel != null)
                {
                    return this._channel.BusID;
                }
                return -1;
            }
        }

        /// <summary>
        /// The channel label, then a space, then the same form HostPath gives. Example: channel
        /// "COM1", UID 3 and label "PLC" give "COM1 3:PLC"; with UID -1 it gives "COM1 ??:PLC".
        /// </summary>
        public string ChannelPath
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                if (this._channel != null)
                {
                    builder.Append(this._channel.Label);
                }
                if (this._label != null)
                {
                    if (builder.Length > 0)
                    {
                        builder.Append(" ");
                    }
                    if (this._selectedUid > 0)
                    {
                        builder.Append(this._selectedUid.ToString() + ":" + this._label);
                    }
                    else
                    {
                        builder.Append("??:" + this._label);
                    }
                }
                else
                {
                    builder.Append("UNDEF");
                }
                return builder.ToString();
            }
        }

        public DratefenDevice DeviceReference
        {
            get
            {
                return this._deviceReference;
            }
            // Assigning null marks the host custom and assigning a device clears the flag, so the
            // device link and the custom flag change together.
            set
            {
                this._isCustom = value == null;
                this._deviceReference = value;
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
                if (this._outlinerNode != null)
                {
                    this._outlinerNode.ToolTipText = value;
                }
            }
        }

        /// <summary>
        /// Example: UID 12 and label "Meter" give "12:Meter"; UID 0 or -1 gives "??:Meter"; a null
        /// label gives "UNDEF".
        /// </summary>
        public string HostPath
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                if (this._label != null)
                {
                    if (this._selectedUid > 0)
                    {
                        builder.Append(this._selectedUid.ToString() + ":" + this._label);
                    }
                    else
                    {
                        builder.Append("??:" + this._label);
                    }
                }
                else
                {
                    builder.Append("UNDEF");
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// A host needs a label before tags may be added.
        /// </summary>
        public bool IsAddTagAllowed
        {
            get
            {
                if (this._label != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only when both the channel and this host are enabled; it decides between the normal
        /// and the DISABLE icons.
        /// </summary>
        public bool IsControlEnabled
        {
            get
            {
                return (this._channel.IsEnabled && this._isEnabled);
            }
        }

        public bool IsCustom
        {
            get
            {
                return this._isCustom;
            }
            // Setting true drops the device link; setting false leaves the current device as it
            // is.
            set
            {
                if (value)
                {
                    this._deviceReference = null;
                }
                this._isCustom = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return this._isEnabled;
            }
            set
            {
                this._isEnabled = value;
            }
        }

        public bool IsLinked
        {
            get
            {
                return (this._tags.Count > 0);
            }
        }

        /// <summary>
        /// Decided by the channel: a host counts as removable exactly when its channel allows
        /// adding hosts.
        /// </summary>
        public bool IsRemovable
        {
            get
            {
                return this._channel.IsAddHostAllowed;
            }
        }

        public string Label
        {
            get
            {
                return this._label;
            }
            // Only a real change updates the tree node text.
            set
            {
                if (value != this.Label)
                {
                    this._label = value;
                    this.updateOutlinerLabel();
                }
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
        }

        public ProjectManager Project
        {
            get
            {
                return this._channel.Project;
            }
        }

        /// <summary>
        /// A decimal view of the UID. The setter's cast to int truncates toward zero, so 3.9
        /// becomes 3, and a value outside the int range throws OverflowException.
        /// </summary>
        public decimal SelectedUID
        {
            get
            {
                return (decimal) this._selectedUid;
            }
            set
            {
                this._selectedUid = (int) value;
                this.updateOutlinerLabel();
            }
        }

        public int UID
        {
            get
            {
                return this._selectedUid;
            }
            set
            {
                this._selectedUid = value;
                this.updateOutlinerLabel();
            }
        }
    }
}
