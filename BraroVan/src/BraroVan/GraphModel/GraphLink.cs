/*
 * Models a directed link from an output pad to an input pad inside a Graph. A link is built either
 * from two pad objects or from a saved LINK element whose Out and In names are resolved through
 * the graph. Both paths connect the link to the pads with AddLink, and only when IsLinkableWith
 * succeeds. The _isLinked flag gates the id and node properties and the ReferenceType property.
 * WriteToXml writes the attributes that the XML constructor reads back, and Remove undoes the pad
 * and graph registrations.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;

using BraroVan.ProjectModel.Blocks;

namespace BraroVan.GraphModel
{
    /// <summary>
    /// A link between an output pad and an input pad; it registers itself with both pads only when
    /// they are linkable, otherwise it stays unlinked.
    /// </summary>
    public class GraphLink
    {
        #region Private Fields

        private string _name;
        private string _label;
        private PadType _model;

        private Graph _graph;
        private GraphNodePad _outPad;
        private GraphNodePad _inPad;

        private bool _isLinked;
        private bool _isSelected;

        private TreeNode _treeNode;

        #endregion

        #region Constructors

        public GraphLink(Graph graph, GraphNodePad outpad, GraphNodePad inpad)
        {
            _graph = graph;
            _outPad = outpad;
            _inPad = inpad;

            // If either pad or either pad name is null, the name and label stay null and the link
            // stays unlinked, so Label reports "UNDEF".
            if ((_outPad != null) && (_inPad != null) && (_outPad.Name != null) && (_inPad.Name != null))
            {
                // The name is "outPadName.inPadName" even when the pads turn out not to be
                // linkable.
                _name = _outPad.Name + "." + _inPad.Name;

                // A pad pair that is not linkable keeps its name but gets no label and is never
                // added to either pad.
                if (_outPad.IsLinkableWith(_inPad))
                {
                    StringBuilder strBuilder = new StringBuilder();
                    if (_outPad.Label != null)
                    {
                        strBuilder.Append(_outPad.Label);
                    }
                    if (_inPad.Label != null)
                    {
                        // Example: labels "A" and "B" give "A-B"; with no out label it starts with
                        // "-".
                        strBuilder.Append("-" + _inPad.Label);
                    }
                    _label = strBuilder.ToString();

                    _isLinked = true;
                    // From here both pads hold this link, and only Remove takes it back out. Links
                    // built this way never set _model, so WriteToXml omits PadType for them.
                    _outPad.AddLink(this);
                    _inPad.AddLink(this);
                }
            }
        }

        public GraphLink(Graph graph, XmlNode xml)
        {
            if ((graph != null) && (xml != null))
            {
                _graph = graph;

                //Load from Xml
                XmlElement xmlElement = xml as XmlElement;

                // The node must be an XmlElement, because the cast gives null for any other node
                // and this read would then throw. The label is read first so that the check
                // further down can tell whether one was stored.
                XmlAttribute xmlAttribute = xmlElement.Attributes["Label"];
                if (xmlAttribute != null)
                {
                    _label = xmlAttribute.Value;
                }

                xmlAttribute = xmlElement.Attributes["PadType"];
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    // PadType is kept only for saving; linking here does not check it.
                    _model = _graph.Project.ElementOutlinerModel.GetPadType(xmlAttribute.Value);
                }

                xmlAttribute = xmlElement.Attributes["Out"];
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    string outName = xmlAttribute.Value;
                    // An Out or In name that the graph cannot resolve leaves that pad null, and
                    // the link then gets no name and is not linked.
                    _outPad = _graph.GetPad(outName);
                }

                xmlAttribute = xmlElement.Attributes["In"];
                if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                {
                    string inName = xmlAttribute.Value;
                    _inPad = _graph.GetPad(inName);
                }

                if ((_outPad != null) && (_inPad != null) && (_outPad.Name != null) && (_inPad.Name != null))
                {
                    // The name is rebuilt from the resolved pads rather than read from the saved
                    // Name attribute.
                    _name = _outPad.Name + "." + _inPad.Name;

                    if (_outPad.IsLinkableWith(_inPad))
                    {
                        _isLinked = true;
                        _outPad.AddLink(this);
                        _inPad.AddLink(this);
                    }

                    // A saved label wins; the label is built from the pads only when none was
                    // stored.
                    if (_label == null)
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        if (_outPad.Label != null)
                        {
                            strBuilder.Append(_outPad.Label);
                        }
                        if (_inPad.Label != null)
                        {
                            strBuilder.Append("-" + _inPad.Label);
                        }
                        _label = strBuilder.ToString();
                    }
                }
            }
        }

        #endregion

        #region Public Properties

        public string Name { get { return _name; } }
        public string Label { get { if (_label == null) return "UNDEF"; return _label; } }
        public bool IsLinked { get { return _isLinked; } }
        public bool IsSelected { get { return _isSelected; } }

        /// <summary>
        /// The result is the set of capability bits that both pads share. For example, in-pad flags
        /// 0b0110 and out-pad flags 0b0011 give 0b0010. The result is 0 once the link is unlinked
        /// or removed.
        /// </summary>
        public uint ReferenceType
        {
            get
            {
                if (_isLinked && (_inPad != null) && (_outPad != null))
                {
                    return _inPad.Capabilities.Flags & _outPad.Capabilities.Flags;
                }

                return 0;
            }
        }

        public GraphNodePad InPad { get { return _inPad; } }
        public GraphNodePad OutPad { get { return _outPad; } }

        /// <summary>
        /// These read the pad only when linked, so they are valid only while the link exists.
        /// </summary>
        public int InPadId { get { if (_isLinked) return _inPad.Id; return -1; } }
        /// <summary>
        /// These return null, like the ids return -1, whenever the pads were not linkable or the
        /// link has been removed.
        /// </summary>
        public GraphNode InNode { get { if (_isLinked) return _inPad.Node; return null; } }
        public int OutPadId { get { if (_isLinked) return _outPad.Id; return -1; } }
        public GraphNode OutNode { get { if (_isLinked) return _outPad.Node; return null; } }

        public Graph Graph { get { return _graph; } }

        #endregion

        #region Public Methods

        public void SetSelect(bool select)
        {
            _isSelected = select;
        }

        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmlDocument = xml.OwnerDocument;

                // Each call appends a new LINK child, so writing the same link twice gives two
                // elements.
                XmlElement xmlLink = xmlDocument.CreateElement("LINK");
                XmlNode xmlNode = xmlLink;

                XmlAttribute xmlAttr = xmlDocument.CreateAttribute("Name");
                // Name is always written, but PadType, Out, In and Label are written only when
                // set, which matches the optional reads in the XML constructor.
                xmlAttr.Value = _name;
                xmlLink.Attributes.Append(xmlAttr);

                // _model is set only by the XML constructor, so only links that were loaded from
                // XML save a PadType.
                if ((_model != null) && (_model.Name != null))
                {
                    xmlAttr = xmlDocument.CreateAttribute("PadType");
                    xmlAttr.Value = _model.Name;
                    xmlLink.Attributes.Append(xmlAttr);
                }

                if ((_outPad != null) && (_outPad.Name != null))
                {
                    xmlAttr = xmlDocument.CreateAttribute("Out");
                    xmlAttr.Value = _outPad.Name;
                    xmlLink.Attributes.Append(xmlAttr);
                }

                if ((_inPad != null) && (_inPad.Name != null))
                {
                    xmlAttr = xmlDocument.CreateAttribute("In");
                    xmlAttr.Value = _inPad.Name;
                    xmlLink.Attributes.Append(xmlAttr);
                }

                if (_label != null)
                {
                    xmlAttr = xmlDocument.CreateAttribute("Label");
                    xmlAttr.Value = _label;
                    xmlLink.Attributes.Append(xmlAttr);
                }

                xml.AppendChild(xmlNode);
            }
        }

        public TreeNode GetTreeNode()
        {
            // The tree node is created once and cached, so a later change to the label or pads
            // does not change its text.
            if (_treeNode == null)
            {
                if (_label == null)
                {
                    // Used only when no label exists, which after construction means a pad was
                    // missing; both pads must still be set or this throws.
                    StringBuilder strBuilder = new StringBuilder("Link");
                    // Example: pad labels "A" and "B" give the text "LinkA-->B", unlike the "A-B"
                    // form used for the label.
                    if (_outPad.Label != null)
                    {
                        strBuilder.Append(_outPad.Label);
                    }
                    if (_inPad.Label != null)
                    {
                        strBuilder.Append("-->" + _inPad.Label);
                    }
                    _treeNode = new TreeNode(strBuilder.ToString());
                }
                else
                {
                    _treeNode = new TreeNode(_label);
                }
            }

            return _treeNode;
        }

        #endregion

        #region Destruction

        /// <summary>
        /// Unhooks from both pads and the graph before clearing fields, so no pad keeps a reference
        /// to a dead link.
        /// </summary>
        public void Remove()
        {
            // This is cleared first, so the id and node properties already report an unlinked
            // state while the pads and graph are being detached.
            _isLinked = false;

            if (_outPad != null)
            {
                // Each pad is detached before its field is cleared, because the field is the only
                // handle this link has on that pad.
                _outPad.RemoveLink(this);
                _outPad = null;
            }
            if (_inPad != null)
            {
                _inPad.RemoveLink(this);
                _inPad = null;
            }
            if (_graph != null)
            {
                // The graph is told last, after both pads no longer refer to this link.
                _graph.RemoveLink(this);
                _graph = null;
            }

            _name = null;
            _label = null;

            if (_treeNode != null)
            {
                // Clearing the Tag drops the tree node's reference to its data, but the node is
                // not taken out of any tree view here.
                _treeNode.Tag = null;
                _treeNode = null;
            }

            _model = null;
        }

        #endregion
    }
}
