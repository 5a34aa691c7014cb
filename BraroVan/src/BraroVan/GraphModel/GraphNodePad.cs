/*
 * Joins a graph node with one of its element pads, giving the pair a dotted name and an
 * underscored label, and tracks the links attached to it. Links come and go through AddLink and
 * RemoveLink, each of which recomputes the linked flag and then asks the owning node to refresh
 * its own state. The reference getters report what sits on the far side of the first linked link,
 * but only while the attached viewer control is enabled, so ViewerControl must be assigned before
 * they are read. Remove detaches every link, has the graph drop the pad by name and clears all
 * references.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.GraphViewer;
using BraroVan.ProjectModel.Blocks;

namespace BraroVan.GraphModel
{
	public class GraphNodePad
	{
		private string _name;
		private string _label;
		private ElementPad _pad;
		private GraphNode _node;
		private List<GraphLink> _links;
		private bool _isLinked;

		private TreeNode _explorerNode;
		private ViewerPadControl _ctrl;

		/// <summary>
		/// The pad is bound only when both objects and both names are non-null; otherwise name,
		/// label, node and pad stay null, Id reads -1 and Direction reads Undef, yet the link list
		/// is still created. For a node named A and a pad named out, Name becomes A.out.
		/// </summary>
		public GraphNodePad(GraphNode node, ElementPad pad)
		{
			if (node != null && pad != null && node.Name != null && pad.Name != null) {
				_node = node;
				_pad = pad;
				_name = _node.Name + "." + _pad.Name;
				_label = _node.Label + "_" + _pad.Label;
			}
			_links = new List<GraphLink>();
		}

		public int Id {
			get {
				if (_pad != null) {
					return _pad.Id;
				}
				return -1;
			}
		}

		public string Name {
			get {
				return _name;
			}
		}

		public string Label {
			get {
				return _label;
			}
		}

		/// <summary>
		/// Joins the node's short description and the pad's description with one space, leaving out
		/// a null part; with both null the result is an empty string.
		/// </summary>
		public string ShortDescription {
			get {
				StringBuilder sb = new StringBuilder();
				if (_node.ShortDescription != null) {
					sb.Append(_node.ShortDescription);
				}
				if (_pad.Description != null) {
					if (sb.Length > 0) {
						sb.Append(" ");
					}
					sb.Append(_pad.Description);
				}
				return sb.ToString();
			}
		}

		public PadDirection Direction {
			get {
				if (_pad != null) {
					return _pad.Direction;
				}
				return PadDirection.Undef;
			}
		}

		public PadCapabilities Capabilities {
			get {
				if (_pad != null) {
					return _pad.Capabilities;
				}
				return null;
			}
		}

		public GraphNode Node {
			get {
				return _node;
			}
		}

		/// <summary>
		/// Walks to the first link whose IsLinked is true and returns the output node feeding this
		/// input pad; null when the control is disabled, no link is linked or the pad is not an
		/// input.
		/// </summary>
		public GraphNode InputReferenceNode {
			get {
				if (_ctrl.IsEnabled && _isLinked && _pad != null && _pad.Direction == PadDirection.In) {
					foreach (GraphLink link in _links) {
						if (link.IsLinked) {
							return link.OutNode;
						}
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Same walk as InputReferenceNode, yielding the feeding output pad's id, or -1.
		/// </summary>
		public int InputReferenceId {
			get {
				if (_ctrl.IsEnabled && _isLinked && _pad != null && _pad.Direction == PadDirection.In) {
					foreach (GraphLink link in _links) {
						if (link.IsLinked) {
							return link.OutPadId;
						}
					}
				}
				return -1;
			}
		}

		/// <summary>
		/// Mirror of the input case: from an output pad, the node on the receiving end of the first
		/// linked link.
		/// </summary>
		public GraphNode OutputReferenceNode {
			get {
				if (_ctrl.IsEnabled && _isLinked && _pad != null && _pad.Direction == PadDirection.Out) {
					foreach (GraphLink link in _links) {
						if (link.IsLinked) {
							return link.InNode;
						}
					}
				}
				return null;
			}
		}

		public int OutputReferenceId {
			get {
				if (_ctrl.IsEnabled && _isLinked && _pad != null && _pad.Direction == PadDirection.Out) {
					foreach (GraphLink link in _links) {
						if (link.IsLinked) {
							return link.InPadId;
						}
					}
				}
				return -1;
			}
		}

		/// <summary>
		/// Covers both directions: an input pad reports the link's out node and an output pad its
		/// in node, so callers need not check the direction.
		/// </summary>
		public GraphNode LinkReferenceNode {
			get {
				if (_ctrl.IsEnabled && _isLinked && _pad != null) {
					if (_pad.Direction == PadDirection.In) {
						foreach (GraphLink link in _links) {
							if (link.IsLinked) {
								return link.OutNode;
							}
						}
					}
					if (_pad.Direction == PadDirection.Out) {
						foreach (GraphLink link in _links) {
							if (link.IsLinked) {
								return link.InNode;
							}
						}
					}
				}
				return null;
			}
		}

		public bool IsLinked {
			get {
				return _isLinked;
			}
		}

		public bool IsEnabled {
			get {
				return _ctrl.IsEnabled;
			}
			set {
				if (value) {
					if (_ctrl != null) {
						_ctrl.SetEnabled(true);
					}
				}
				else {
					if (_ctrl != null) {
						_ctrl.SetEnabled(false);
					}
				}
			}
		}

		public ViewerPadControl ViewerControl {
			get {
				return _ctrl;
			}
			set {
				if (_ctrl == value) {
					return;
				}
				_ctrl = value;
			}
		}

		public void SelectLinks()
		{
			if (_links != null) {
				foreach (GraphLink link in _links) {
					link.SetSelect(true);
				}
			}
		}

		public void DeselectLinks()
		{
			if (_links != null) {
				foreach (GraphLink link in _links) {
					link.SetSelect(false);
				}
			}
		}

		/// <summary>
		/// Needs two pads on different nodes with opposite directions, an input side not already
		/// linked and at least one shared capability flag; for flags 0b0110 and 0b0100 the AND is
		/// 0b0100, non-zero, so the pair qualifies. Only the input side's linked state is checked,
		/// so an output pad may feed several inputs.
		/// </summary>
		public bool IsLinkableWith(GraphNodePad pad)
		{
			if (pad != null && _pad != null && _node != null && pad.Node != null && pad.Node != _node) {
				if (_node == pad.Node) {
					return false;
				}
				if (_pad.Direction == PadDirection.Out && pad.Direction == PadDirection.In) {
					if (!pad.IsLinked && (_pad.Capabilities.Flags & pad.Capabilities.Flags) != 0) {
						return true;
					}
				}
				else if (_pad.Direction == PadDirection.In && pad.Direction == PadDirection.Out) {
					if (!_isLinked && (_pad.Capabilities.Flags & pad.Capabilities.Flags) != 0) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Whichever side this pad is, the link is always built with the output pad first and the
		/// input pad second, and the project's DoCommand runs before the graph receives the link.
		/// </summary>
		public void CreateLinkWith(GraphNodePad pad)
		{
			if (pad != null) {
				GraphLink link = null;
				if (_pad.Direction == PadDirection.Out && pad.Direction == PadDirection.In) {
					if (!pad.IsLinked && (_pad.Capabilities.Flags & pad.Capabilities.Flags) != 0) {
						link = new GraphLink(_node.Graph, this, pad);
					}
				}
				else if (_pad.Direction == PadDirection.In && pad.Direction == PadDirection.Out) {
					if (!_isLinked && (_pad.Capabilities.Flags & pad.Capabilities.Flags) != 0) {
						link = new GraphLink(_node.Graph, pad, this);
					}
				}

				if (link != null) {
					_node.Graph.Project.DoCommand();
					_node.Graph.AddLink(link);
				}
			}
		}

		public void AddLink(GraphLink link)
		{
			if (_links != null && link != null) {
				_links.Add(link);
				updateLinkState();
			}
		}

		public void RemoveLink(GraphLink link)
		{
			if (_links != null && link != null) {
				_links.Remove(link);
				updateLinkState();
			}
		}

		/// <summary>
		/// Iterating over a copied array keeps the loop valid even if a link's Remove changes this
		/// list.
		/// </summary>
		public void RemoveAllLinks()
		{
			if (_links != null) {
				if (_links.Count > 0) {
					GraphLink[] links = new GraphLink[_links.Count];
					_links.CopyTo(links);
					foreach (GraphLink link in links) {
						link.Remove();
					}
				}
				_links.Clear();
				updateLinkState();
			}
		}

		/// <summary>
		/// Built once and cached, so links added later do not show up; the text is Pad followed by
		/// the dotted name and label, with one child per link labelled with the link's label.
		/// </summary>
		public TreeNode GetExplorerTreeNode()
		{
			if (_explorerNode == null) {
				StringBuilder sb = new StringBuilder("Pad");
				if (_name != null) {
					sb.Append("." + _name);
				}
				if (_label != null) {
					sb.Append("." + _label);
				}
				_explorerNode = new TreeNode(sb.ToString());
				if (_links != null) {
					TreeNode node;
					foreach (GraphLink link in _links) {
						node = new TreeNode(link.Label);
						_explorerNode.Nodes.Add(node);
					}
				}
			}
			return _explorerNode;
		}

		/// <summary>
		/// Afterwards the link list is null, so AddLink, RemoveLink and the selection methods do
		/// nothing; RemovePad runs with the name before it is cleared.
		/// </summary>
		public void Remove()
		{
			if (_links != null) {
				if (_links.Count > 0) {
					GraphLink[] links = new GraphLink[_links.Count];
					_links.CopyTo(links);
					foreach (GraphLink link in links) {
						link.Remove();
					}
				}
				_links.Clear();
				_links = null;
			}
			if (_node != null) {
				_node.Graph.RemovePad(_name);
				_node = null;
			}
			_name = null;
			_label = null;
			_ctrl = null;
			if (_explorerNode != null) {
				_explorerNode.Nodes.Clear();
				_explorerNode = null;
			}
		}


		/// <summary>
		/// Linked means at least one link reports IsLinked, not merely a non-empty list; the node
		/// is told afterwards so it can update from the new pad state.
		/// </summary>
		private void updateLinkState()
		{
			bool linked = false;
			if (_links != null) {
				foreach (GraphLink link in _links) {
					if (link.IsLinked) {
						linked = true;
						break;
					}
				}
			}
			_isLinked = linked;
			if (_node != null) {
				_node.UpdateLinkState();
			}
		}
	}
}
