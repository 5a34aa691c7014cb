/*
 * Represents one block placed on a graph: it links an Element type to a data instance made by that
 * element's Creator, to a position in grid cells, and to lists of input and output pads built from
 * the element's pads. A node is built either from scratch or from a NODE XML element. WriteToXml
 * writes the same attributes and the PARAMS child back out, so the two form a round trip. The
 * explorer TreeNode is created lazily and the viewer control arrives through DataInit;
 * UpdateViewerControl refreshes both. Link state is recomputed from the pads and raised through
 * LinkUpdateEvent. Remove tears all of this down and stops further events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Blocks;
using BraroVan.ProjectModel.Points;

namespace BraroVan.GraphModel
{
    public class GraphNode
    {
        private Element _element;
        private IProjectData _data;
		/// <summary>
		/// Two free text lines kept on the node itself rather than in the data instance; they are
		/// read from and written to the InfoLine1/InfoLine2 attributes, and only when non-null.
		/// </summary>
		private string _infoLine1;
		private string _infoLine2;

        private Graph _graph;
        /// <summary>
        /// Both pad lists stay null, not empty, when the element reports no pads, and Remove sets
        /// them back to null, so every reader checks for null first.
        /// </summary>
        private List<GraphNodePad> _outPads;
        private List<GraphNodePad> _inPads;

        /// <summary>
        /// Recomputed only by updateLinkState; it stays at the enum's default until UpdateLinkState
        /// is first called.
        /// </summary>
        private GraphNodeLinkState _state;

        /// <summary>
        /// True when some output pad is linked and either there is no input pad list or some input
        /// pad is linked; set in updateLinkState.
        /// </summary>
        private bool _isLinked;
        /// <summary>
        /// Set first thing in Remove; from then on OnLinkUpdate raises nothing.
        /// </summary>
        private bool _isRemoved;

        /// <summary>
        /// Measured in grid cells, not pixels; the viewer conversions multiply or divide by
        /// GraphGridSize.
        /// </summary>
        private Point _gridPosition;
        /// <summary>
        /// Null until GetExplorerTreeNode builds it. UpdateViewerControl and SetSelect do nothing
        /// to the tree until then.
        /// </summary>
        private TreeNode _explorerTreeNode;
        /// <summary>
        /// Assigned only by DataInit and cleared by Remove; methods that notify the viewer skip it
        /// while null.
        /// </summary>
        private BraroVan.GraphViewer.ViewerElementControl _ctrl;

        /// <summary>
        /// With a null graph or element, no data instance or pads are created, so members such as
        /// Label or GridWidth that dereference them cannot be used on such a node.
        /// </summary>
        public GraphNode(Graph graph, Element element) 
        {
            _graph = graph;
            _element = element;
            _gridPosition = new Point(0, 0);

            if (graph != null && _element != null) 
            {
                // The data instance is created before the pads, with null name, label and
                // description; the XML constructor passes the stored values instead.
                _data = _element.Creator.CreateDataInstance(this, null, null, null);

                ElementPad[] outpads = _element.GetOutputPads();
                if (outpads != null && outpads.Length > 0) 
                {
                    _outPads = new List<GraphNodePad>();
                    // Null entries in the element's pad array are skipped, so list positions can
                    // shift: for an array [p0, null, p2], p2 ends up at list index 1.
                    foreach (ElementPad pad in outpads) 
                    {
                        if (pad != null) 
                        {
                            _outPads.Add(new GraphNodePad(this, pad));
                        }
                    }
                }

                ElementPad[] inpads = _element.GetInputPads();
                if (inpads != null && inpads.Length > 0) 
                {
                    _inPads = new List<GraphNodePad>();
                    foreach (ElementPad pad in inpads) 
                    {
                        if (pad != null) 
                        {
                            _inPads.Add(new GraphNodePad(this, pad));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds a node from a NODE element written by WriteToXml, shifting the stored grid
        /// position by offx/offy.
        /// </summary>
        public GraphNode(Graph graph, XmlNode xml, int offx, int offy)
        {
            if (graph != null && xml != null) 
            {
                _graph = graph;
                string name=null;
                string label=null;
                string desc=null;
                // The node must be an XmlElement: the attribute reads below go through xmle, which
                // is null for any other node type.
                XmlElement xmle = xml as XmlElement;

                _gridPosition = new Point(0, 0);

                XmlAttribute att = xmle.Attributes["GridX"];

                if (att != null && att.Value != null) 
                {
                    int val;
                    // A missing or unparsable GridX leaves X at 0 without the offset; GridX="5"
                    // with offx 2 gives X = 7.
                    if (Int32.TryParse(att.Value, out val)) 
                    {
                        _gridPosition.X = val+offx;
                    }
                }

                att = xmle.Attributes["GridY"];
                if (att != null && att.Value != null) 
                {
                    int val;
                    if (Int32.TryParse(att.Value, out val)) 
                    {
                        _gridPosition.Y = val + offy;
                    }
                }

                att = xmle.Attributes["Name"];
                if (att != null) 
                {
                    name = att.Value;
                }

                att = xmle.Attributes["Label"];
                if (att != null) 
                {
                    label = att.Value;
                }

                att = xmle.Attributes["InfoLine1"];
                if (att != null && att.Value != null) 
                {
                    _infoLine1 = att.Value;
                }

                att = xmle.Attributes["InfoLine2"];
                if (att != null && att.Value != null) 
                {
                    _infoLine2 = att.Value;
                }

                att = xmle.Attributes["Element"];
                if (att != null && att.Value != null) 
                {
                    // The element type is looked up by name in the project's element outliner. If
                    // the name is unknown, the node keeps its grid position and info lines but
                    // gets no data instance and no pads.
                    _element = _graph.Project.ElementOutlinerModel.GetElementType(att.Value);
                    if (_element != null)
                    {
                        // desc is never read from the XML, so it is always passed as null here.
                        _data = _element.Creator.CreateDataInstance(this, name, label, desc);
                        ElementPad[] outpads = _element.GetOutputPads();
                        if (outpads != null && outpads.Length > 0) 
                        {
                            _outPads = new List<GraphNodePad>();
                            foreach (ElementPad pad in outpads) 
                            {
                                if (pad != null) 
                                {
                                    _outPads.Add(new GraphNodePad(this, pad));
                                }
                            }
                        }
                        ElementPad[] inpads = _element.GetInputPads();
                        if (inpads != null && inpads.Length > 0) 
                        {
                            _inPads = new List<GraphNodePad>();
                            foreach (ElementPad pad in inpads) 
                            {
                                if (pad != null) 
                                {
                                    _inPads.Add(new GraphNodePad(this, pad));
                                }
                            }
                        }
                        if (_data.Params != null) 
                        {
                            // GetElementsByTagName searches all descendants, and only the first
                            // PARAMS match is read; an empty list yields a null first item, which
                            // skips the read.
                            XmlNodeList xmlset = xmle.GetElementsByTagName("PARAMS");
                            if (xmlset != null && xmlset[0] != null) 
                            {
                                _data.Params.ReadFromXml(xmlset[0]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GridWidth and GridHeight read straight from the element, so they need a node that has
        /// one.
        /// </summary>
        public int GridWidth 
        {
            get { return _element.GridWidth; }
        }

        public int GridHeight 
        {
            get { return _element.GridHeight; }
        }

        public string Name 
        {
            // Name is the only data-backed property that tolerates a missing data instance; Label
            // and ShortDescription dereference _data directly.
            get { 
                if (_data != null) 
                {
                    return _data.Name; 
                }
                return null; 
            }
        }

        public string Label 
        {
            get { return _data.Label; }
        }

        public string ShortDescription
        {
            get { return _data.ShortDescription; }
        }
		public string InfoLine1
		{
			get { return _infoLine1; }
			set { _infoLine1 = value; }
		}
		public string InfoLine2
		{
			get { return _infoLine2; }
			set { _infoLine2 = value; }
		}

        public IProjectData Data 
        {
            get { return _data; }
        }

        public Graph Graph 
        {
            get { return _graph; }
        }

        public List<GraphNodePad> OutputPads 
        {
            get { return _outPads; }
        }

        public List<GraphNodePad> InputPads 
        {
            get { return _inPads; }
        }

        public TreeNode ExplorerTreeNode 
        {
            get { return _explorerTreeNode; }
        }

        public Point GridPosition 
        {
            get { return _gridPosition; }
        }

        public GraphNodeLinkState LinkState 
        {
            get { return _state; }
        }

        public BraroVan.GraphViewer.ViewerElementControl ViewerControl 
        {
            get { return _ctrl; }
        }

        public Element ElementType 
        {
            get { return _element; }
        }

        /// <summary>
        /// Raised by UpdateLinkState through OnLinkUpdate, with this node as the sender.
        /// </summary>
        public event GraphNodeUpdateEventHandler LinkUpdateEvent;

        protected virtual void OnLinkUpdate(EventArgs e) 
        {
            // Handlers are not called once Remove has run, even if they are still subscribed.
            if (_isRemoved == false && LinkUpdateEvent != null) 
            {
                LinkUpdateEvent(this, e);
            }
        }

        /// <summary>
        /// The control is stored before Init runs, so ViewerControl already returns it during Init;
        /// a null control leaves both the field and the data untouched.
        /// </summary>
        public void DataInit(BraroVan.GraphViewer.ViewerElementControl ctrl) 
        {
            if (ctrl != null) 
            {
                _ctrl = ctrl;
                _data.Init();
            }
        }

        public void UpdateViewerControl() 
        {
            // Tree text is refreshed only if GetExplorerTreeNode already built the node, and uses
            // the same rule as there: Label "T1" and description "Temp" give "T1 Temp", and both
            // null give "<UNDEF>".
            if (_data != null && _explorerTreeNode != null) 
            {
                StringBuilder sb = new StringBuilder();
				if (_data.Label != null)
				{
					if (sb.Length != 0) sb.Append(" ");
					sb.Append(_data.Label);
				}
				if (_data.ShortDescription != null)
				{
					if (sb.Length != 0) sb.Append(" ");
					sb.Append(_data.ShortDescription);
				}
				if (sb.Length == 0)
				{
					sb.Append("<UNDEF>");
				}

                _explorerTreeNode.Text = sb.ToString();
            }

            // Viewer labels are refreshed first and then the whole control is redrawn.
            if (_ctrl != null) 
            {
                _ctrl.UpdateLabels();
                _ctrl.RedrawAll();
            }
        }

        /// <summary>
        /// Appends one NODE child to xml, with attributes Name, Label, optional
        /// InfoLine1/InfoLine2, Element, GridX and GridY, plus a PARAMS child when the data has
        /// parameters. The XML constructor reads exactly these back.
        /// </summary>
        public void WriteToXml(XmlNode xml) 
        {
            // Nothing is written unless the data's Name and Label and the element's Name are all
            // non-null, so such a node silently drops out of the saved file.
            if (xml != null && 
                _data != null && _data.Name != null && _data.Label != null && 
                _element != null && _element.Name != null) 
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlElement elem = doc.CreateElement("NODE");
                XmlNode xmlnode = elem;
                XmlAttribute att = doc.CreateAttribute("Name");
                att.Value = _data.Name;
                elem.Attributes.Append(att);
                att = doc.CreateAttribute("Label");
                att.Value = _data.Label;
                elem.Attributes.Append(att);
				if(_infoLine1 != null)
				{
					att = doc.CreateAttribute("InfoLine1");
					att.Value = _infoLine1;
					elem.Attributes.Append(att);
				}
				if(_infoLine2 != null)
				{
					att = doc.CreateAttribute("InfoLine2");
					att.Value = _infoLine2;
					elem.Attributes.Append(att);
				}
                att = doc.CreateAttribute("Element");
                att.Value = _element.Name;
                elem.Attributes.Append(att);
                att = doc.CreateAttribute("GridX");
                // The stored grid position is written as is; any offset applied when loading is
                // not removed.
                att.Value = _gridPosition.X.ToString();
                elem.Attributes.Append(att);
                att = doc.CreateAttribute("GridY");
                att.Value = _gridPosition.Y.ToString();
                elem.Attributes.Append(att);
                // The PARAMS element is filled by the parameter set before it is attached to the
                // NODE element.
                if (_data.Params != null) 
                {
                    XmlElement xmle = doc.CreateElement("PARAMS");
                    XmlNode xmln = xmle;
                    _data.Params.WriteToXml(xmln);
                    xmlnode.AppendChild(xmle);
                }
                xml.AppendChild(xmlnode);
            }
        }

        /// <summary>
        /// Recomputes the state from the pads and then notifies subscribers, so handlers see the
        /// new LinkState.
        /// </summary>
        public void UpdateLinkState() 
        {
            updateLinkState();
            OnLinkUpdate(EventArgs.Empty);
        }

        /// <summary>
        /// Prints the input tree to the console depth first. A node C fed by A and B, neither of
        /// which has an input pad list, prints "(A,B)--&gt;C". A node whose input list exists but
        /// has no linked pads prints "()--&gt;" before its name. Pads are followed whether or not
        /// they are enabled.
        /// </summary>
        public void Navigate() 
        {
            if (_inPads != null) 
            {
                Console.Write("(");
                int nb = 0;

                foreach (GraphNodePad pad in _inPads) 
                {
                    if (pad != null && pad.InputReferenceNode != null) 
                    {
                        if (nb > 0) Console.Write(",");
                        pad.InputReferenceNode.Navigate();
                        nb++;
                    }
                }
                Console.Write(")-->");
            }
            Console.Write(_data.Name);
        }

        /// <summary>
        /// Image indices 4 and 3 match the selected and normal indices set in GetExplorerTreeNode.
        /// The tree node must already belong to a TreeView, since its TreeView is dereferenced.
        /// </summary>
        public void SetSelect(bool select) 
        {
            if (_explorerTreeNode != null) 
            {
                // BeginUpdate/EndUpdate wrap the image and colour changes so the tree repaints
                // once.
                _explorerTreeNode.TreeView.BeginUpdate();

                if (select) 
                {
                    _explorerTreeNode.ImageIndex = 4;
                    _explorerTreeNode.BackColor = System.Drawing.SystemColors.Highlight;
                    _explorerTreeNode.ForeColor = System.Drawing.SystemColors.HighlightText;
                }
                else 
                {
                    _explorerTreeNode.ImageIndex = 3;
                    _explorerTreeNode.BackColor = _explorerTreeNode.TreeView.BackColor;
                    _explorerTreeNode.ForeColor = _explorerTreeNode.TreeView.ForeColor;
                }

                _explorerTreeNode.TreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Converts a pixel location in the viewer to grid cells by adding the scroll offsets and
        /// dividing by the cell size. The result is then clamped so that a node gridw by gridh
        /// cells stays inside the grid.
        /// </summary>
        public void SetGridPositionFromViewerLocation(BraroVan.GraphViewer.ViewerGraphControl viewer, Point location, int gridw, int gridh) 
        {
            // Integer division truncates: location.X 130 with scroll 50 and cell size 20 gives 180
            // / 20 = 9.
            _gridPosition.X = (location.X + viewer.HorizontalScroll.Value) / viewer.GraphGridSize;
            _gridPosition.Y = (location.Y + viewer.VerticalScroll.Value) / viewer.GraphGridSize;

            if (_gridPosition.X < 0) _gridPosition.X = 0;
            // With GraphGridWidth 40 and gridw 4, X is capped at 36 so the node's right edge stays
            // on the grid.
            if (_gridPosition.X > (viewer.GraphGridWidth - gridw)) _gridPosition.X = viewer.GraphGridWidth - gridw;
            if (_gridPosition.Y < 0) _gridPosition.Y = 0;
            if (_gridPosition.Y > (viewer.GraphGridHeight - gridh)) _gridPosition.Y = viewer.GraphGridHeight - gridh;
        }

        /// <summary>
        /// This is the inverse of SetGridPositionFromViewerLocation without the clamping: cell 9
        /// with cell size 20 and scroll 50 gives x = 130. Sub-cell pixel offsets lost on the way in
        /// are not restored.
        /// </summary>
        public Point GetViewerLocationFromGrid(BraroVan.GraphViewer.ViewerGraphControl viewer) 
        {
            int x = _gridPosition.X * viewer.GraphGridSize - viewer.HorizontalScroll.Value;
            int y = _gridPosition.Y * viewer.GraphGridSize - viewer.VerticalScroll.Value;

            return new Point(x, y);
        }

        /// <summary>
        /// Enables the first inpads input pads and the first outpads output pads in list order and
        /// disables the rest. With four input pads and inpads = 2, pads 0 and 1 are enabled and 2
        /// and 3 disabled. Zero or a negative count disables all; a count above the list size
        /// enables all.
        /// </summary>
        public void EnablePads(int inpads, int outpads) 
        {
            if (_inPads != null && _inPads.Count > 0) 
            {
                int cnt = 0;
                foreach (GraphNodePad pad in _inPads) 
                {
                    pad.IsEnabled = (cnt < inpads);
                    cnt++;
                }
            }

            if (_outPads != null && _outPads.Count > 0) 
            {
                int cnt = 0;
                foreach (GraphNodePad pad in _outPads) 
                {
                    pad.IsEnabled = (cnt < outpads);
                    cnt++;
                }
            }

            if (_ctrl != null) 
            {
                // The viewer control gets the raw counts, not the number of pads actually enabled.
                _ctrl.UpdateEnabledPads(inpads, outpads);
            }
        }

        /// <summary>
        /// Returns the first input pad in list order that is both enabled and unlinked, or null if
        /// none qualifies or there are no input pads.
        /// </summary>
        public GraphNodePad GetFirstFreeInPad() 
        {
            if (_inPads != null && _inPads.Count > 0) 
            {
                foreach (GraphNodePad pad in _inPads) 
                {
                    if (pad.IsEnabled && pad.IsLinked == false) 
                    {
                        return pad;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// GetOutPads and GetInPads return a fresh array copy of the list, or null rather than an
        /// empty array when there are no pads.
        /// </summary>
        public GraphNodePad[] GetOutPads() 
        {
            if (_outPads != null && _outPads.Count > 0) 
            {
                GraphNodePad[] arr = new GraphNodePad[_outPads.Count];
                if (_outPads != null) 
                {
                    _outPads.CopyTo(arr, 0);
                }
                return arr;
            }
            return null;
        }

        public GraphNodePad[] GetInPads() 
        {
            if (_inPads != null && _inPads.Count > 0) 
            {
                GraphNodePad[] arr = new GraphNodePad[_inPads.Count];
                if (_inPads != null) 
                {
                    _inPads.CopyTo(arr, 0);
                }
                return arr;
            }
            return null;
        }

        /// <summary>
        /// Output pads come first, then input pads: with two outputs and three inputs, indices 0–1
        /// are outputs and 2–4 are inputs. Returns null when both lists are missing or empty.
        /// </summary>
        public GraphNodePad[] GetPads() 
        {
            int props = 0;
            int s2cnt = 0;

            if (_outPads != null) 
            {
                s2cnt = _outPads.Count;
                props += _outPads.Count;
            }
            if (_inPads != null) 
            {
                props += _inPads.Count;
            }
            if (props > 0) 
            {
                GraphNodePad[] arr = new GraphNodePad[props];
                if (_outPads != null) _outPads.CopyTo(arr, 0);
                if (_inPads != null) _inPads.CopyTo(arr, s2cnt);
                return arr;
            }
            return null;
        }

        /// <summary>
        /// The input and output accessors below check only the upper bound of idx; a negative idx
        /// reaches the List indexer, which throws. A disabled pad yields null, as if nothing were
        /// connected.
        /// </summary>
        public GraphNode GetInputNode(int idx) 
        {
            if (_inPads != null && idx < _inPads.Count) 
            {
                GraphNodePad pad = _inPads[idx];
                if (pad != null && pad.IsEnabled) 
                {
                    return pad.InputReferenceNode;
                }
            }
            return null;
        }

        public IProjectData GetInputNodeData(int idx) 
        {
            if (_inPads != null && idx < _inPads.Count) 
            {
                GraphNodePad pad = _inPads[idx];
                if (pad != null && pad.IsEnabled) 
                {
                    GraphNode node = pad.InputReferenceNode;
                    if (node != null && node.Data != null) 
                    {
                        return node.Data;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Falls back to "UNDEF", without the angle brackets that the tree text uses.
        /// </summary>
        public string GetInputNodeLabel(int idx) 
        {
            if (_inPads != null && idx < _inPads.Count) 
            {
                GraphNodePad pad = _inPads[idx];
                if (pad != null && pad.IsEnabled) 
                {
                    GraphNode node = pad.InputReferenceNode;
                    if (node != null && node.Data != null) 
                    {
                        return node.Data.Label;
                    }
                }
            }
            return "UNDEF";
        }

        /// <summary>
        /// Returns a variable only when the connected node's data implements IProjectDataLoggable;
        /// any other data type gives null.
        /// </summary>
        public PointVariable GetInputNodeVariable(int idx) 
        {
            if (_inPads != null && idx < _inPads.Count) 
            {
                GraphNodePad pad = _inPads[idx];
                if (pad != null && pad.IsEnabled) 
                {
                    GraphNode node = pad.InputReferenceNode;
                    if (node != null && node.Data != null && node.Data is IProjectDataLoggable) 
                    {
                        IProjectDataLoggable log = (IProjectDataLoggable)node.Data;
                        return log.VariableReference;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The output accessors mirror the input ones but follow OutputReferenceNode on the output
        /// pad list.
        /// </summary>
        public GraphNode GetOutputNode(int idx) 
        {
            if (_outPads != null && idx < _outPads.Count) 
            {
                GraphNodePad pad = _outPads[idx];
                if (pad != null && pad.IsEnabled) 
                {
                    return pad.OutputReferenceNode;
                }
            }
            return null;
        }

        public IProjectData GetOutputNodeData(int idx) 
        {
            if (_outPads != null && idx < _outPads.Count) 
            {
                GraphNodePad pad = _outPads[idx];
                if (pad != null && pad.IsEnabled) 
                {
                    GraphNode node = pad.OutputReferenceNode;
                    if (node != null && node.Data != null) 
                    {
                        return node.Data;
                    }
                }
            }
            return null;
        }

        public string GetOutputNodeLabel(int idx) 
        {
            if (_outPads != null && idx < _outPads.Count) 
            {
                GraphNodePad pad = _outPads[idx];
                if (pad != null && pad.IsEnabled) 
                {
                    GraphNode node = pad.OutputReferenceNode;
                    if (node != null && node.Data != null) 
                    {
                        return node.Data.Label;
                    }
                }
            }
            return "UNDEF";
        }

        public PointVariable GetOutputNodeVariable(int idx) 
        {
            if (_outPads != null && idx < _outPads.Count) 
            {
                GraphNodePad pad = _outPads[idx];
                if (pad != null && pad.IsEnabled) 
                {
                    GraphNode node = pad.OutputReferenceNode;
                    if (node != null && node.Data != null && node.Data is IProjectDataLoggable) 
                    {
                        IProjectDataLoggable log = (IProjectDataLoggable)node.Data;
                        return log.VariableReference;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the tree node once and returns the same instance afterwards. Later text changes
        /// go through UpdateViewerControl. Without data and no existing node, it returns null.
        /// </summary>
        public TreeNode GetExplorerTreeNode() 
        {
            if (_data != null && _explorerTreeNode == null) 
            {
                StringBuilder sb = new StringBuilder();

				if (_data.Label != null)
				{
					if (sb.Length != 0) sb.Append(" ");
					sb.Append(_data.Label);
				}
				if (_data.ShortDescription != null)
				{
					if (sb.Length != 0) sb.Append(" ");
					sb.Append(_data.ShortDescription);
				}
				if (sb.Length == 0)
				{
					sb.Append("<UNDEF>");
				}

                _explorerTreeNode = new TreeNode(sb.ToString());
                _explorerTreeNode.SelectedImageIndex = 4;
                _explorerTreeNode.ImageIndex = 3;
                // In debug mode each pad contributes its own child node, outputs before inputs;
                // null pad nodes are skipped.
                if (ProjectManager.DEF_DEBUG_MODE) 
                {
                    if (_outPads != null) 
                    {
                        foreach (GraphNodePad pad in _outPads) 
                        {
                            TreeNode tn = pad.GetExplorerTreeNode();
                            if (tn != null) 
                            {
                                _explorerTreeNode.Nodes.Add(tn);
                            }
                        }
                    }
                    if (_inPads != null) 
                    {
                        foreach (GraphNodePad pad in _inPads) 
                        {
                            TreeNode tn = pad.GetExplorerTreeNode();
                            if (tn != null) 
                            {
                                _explorerTreeNode.Nodes.Add(tn);
                            }
                        }
                    }
                }
                // Tag points back to this node, and Remove clears it again.
                _explorerTreeNode.Tag = this;
            }
            return _explorerTreeNode;
        }

        /// <summary>
        /// Tears the node down: pads first, then the graph entry and data instance, then the viewer
        /// and tree references. After this, Data, Graph, the pad lists and ExplorerTreeNode all
        /// return null.
        /// </summary>
        public void Remove()
        {
            // Marked removed before anything else, so no link update can be raised while the pads
            // are being removed.
            _isRemoved = true;

            if (_outPads != null)
            {
                foreach (GraphNodePad pad in _outPads)
                {
                    if (pad != null)
                    {
                        pad.Remove();
                    }
                }
                _outPads.Clear();
                _outPads = null;
            }
            if (_inPads != null)
            {
                foreach (GraphNodePad pad in _inPads)
                {
                    if (pad != null)
                    {
                        pad.Remove();
                    }
                }
                _inPads.Clear();
                _inPads = null;
            }
            if (_graph != null) 
            {
                // The graph entry is removed by the data's Name, then the instance is handed back
                // to the element's Creator. Both steps happen only when the node still has a graph
                // and data.
                if (_data != null) 
                {
                    _graph.RemoveNode(_data.Name);
                    _element.Creator.RemoveDataInstance(_data);
                }
                _graph = null;
                _data = null;
            }
            _ctrl = null;
            if (_explorerTreeNode != null) 
            {
                _explorerTreeNode.Nodes.Clear();
                _explorerTreeNode.Tag = null;
                _explorerTreeNode = null;
            }
        }

        /// <summary>
        /// Output pads are scanned first, so a linked output plus a linked input gives LinkInOut, a
        /// linked input alone gives LinkIn, and nothing linked gives Unlink. Each scan stops at the
        /// first linked pad.
        /// </summary>
        private void updateLinkState() 
        {
            GraphNodeLinkState state = GraphNodeLinkState.Unlink;

            bool isin = true;
            bool isout = false;

            if (_outPads != null) 
            {
                foreach (GraphNodePad pad in _outPads) 
                {
                    if (pad.IsLinked)
                    {
                        isout = true;
                        state = GraphNodeLinkState.LinkOut;
                        break;
                    }
                }
            }

            // isin starts true and becomes false only when an input list exists, so a node without
            // input pads counts as input-satisfied for _isLinked.
            if (_inPads != null) 
            {
                isin = false;
                foreach (GraphNodePad pad in _inPads) 
                {
                    if (pad.IsLinked) 
                    {
                        isin = true;
                        if (state == GraphNodeLinkState.LinkOut) 
                        {
                            state = GraphNodeLinkState.LinkInOut;
                            break;
                        }
                        else 
                        {
                            state = GraphNodeLinkState.LinkIn;
                            break;
                        }
                    }
                }
            }

            _state = state;
            _isLinked = (isin == false) ? false : isout;
        }
    }
}
