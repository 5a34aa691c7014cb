/*
 * Element exposes the grid size, name, label and description of the IElementCreator it wraps, and
 * owns two ordered lists of ElementPad, inputs and outputs, that are filled through the Add
 * methods. Pad names get a zero-based index suffix, and labels and descriptions get a one-based
 * one. The outliner TreeNode is built lazily on the first GetOutlinerTreeNode call and refreshed
 * by UpdateOutlinerTreeNode. SetEnableInstantiation changes the node's icon once the node exists.
 * Remove tears down the node, the pads and the references, and the element cannot be used again
 * after that.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BraroVan.ProjectModel.Blocks
{
	public class Element
	{
		private ElementModelManager _mngr = null;
		private IElementCreator _creator = null;
		private List<ElementPad> _outPads = null;
		private List<ElementPad> _inPads = null;
		/// <summary>
		/// Instantiation starts enabled, which matches the icon index 2 that GetOutlinerTreeNode
		/// sets when it builds the node.
		/// </summary>
		private bool _enableInstatiation = true;
		/// <summary>
		/// Stays null until GetOutlinerTreeNode is called, so the icon and update code that runs
		/// before then has no effect.
		/// </summary>
		private TreeNode _outlinerTreeNode = null;

		//------------------------------------------------
		public Element(ElementModelManager mngr, IElementCreator creator)
		{
			// If either argument is null, nothing is assigned and the pad lists stay null. The pad
			// getters return null in that case.
			if (mngr != null && creator != null)
			{
				_mngr = mngr;
				_outPads = new List<ElementPad>();
				_inPads = new List<ElementPad>();
				_creator = creator;
			}
		}

		//------------------------------------------------
		public int GridWidth
		{
			get { return _creator.GridWidth; }
		}

		//------------------------------------------------
		public int GridHeight
		{
			get { return _creator.GridHeight; }
		}

                public string Name
                {
			get { return _creator.Name; }
		}
		public string Label
		{
			get { return _creator.Label; }
		}
		public IElementCreator Creator
		{
			get { return _creator; }
		}
		public string Description
		{
			get { return _creator.ShortDescription; }
		}

		//------------------------------------------------
		public bool IsIstantiationEnabled
		{
			get { return _enableInstatiation; }
		}

		//------------------------------------------------
		public void SetEnableInstantiation(bool enable)
		{
			_enableInstatiation = enable;

			// The flag is always stored, but the icon only changes once the node exists: index 2
			// when enabled, index 3 when disabled.
			if (_outlinerTreeNode != null)
			{
				if (enable)
				{ 
					_outlinerTreeNode.SelectedImageIndex = 2; 
					_outlinerTreeNode.ImageIndex = 2;
				}
				else
				{
					_outlinerTreeNode.SelectedImageIndex = 3;
					_outlinerTreeNode.ImageIndex = 3;
				}
			}
		}

		//--------------------------------------------------
		public void AddOutputPad(string name, string label, string description, PadCapabilities caps)
		{  
			// The name gets the zero-based count and the label and description get count + 1. For
			// example, with two pads already present, name "OUT", label "O" and description "Out"
			// give "OUT.2", "O3" and "Out 3".
			int offset = _outPads.Count + 1;
			ElementPad pad = new ElementPad(_mngr, name + "." + _outPads.Count.ToString(), label + offset.ToString(), description + " " + offset.ToString(), PadDirection.Out, caps);
			_outPads.Add(pad);  
		}

		//--------------------------------------------------
		public void AddOutputPad(int id, string name, string label, string description, PadCapabilities caps)
		{  
			int offset = _outPads.Count + 1;
			// In this id overload the label is used as given, but the name and description are
			// still suffixed as in the overload above.
			ElementPad pad = new ElementPad(_mngr, id, name + "." + _outPads.Count.ToString(),label, description + " " + offset.ToString(), PadDirection.Out, caps);
			_outPads.Add(pad);  
		}

		//--------------------------------------------------
		public ElementPad[] GetOutputPads()
		{
			// Returns a copy, so callers cannot change the internal list. The result is null, not
			// an empty array, when there are no pads or after Remove.
			if (_outPads != null && _outPads.Count > 0)
			{
				ElementPad[] items = new ElementPad[_outPads.Count];
				_outPads.CopyTo(items, 0);
				return items;
            		}
			return null;  
		}

		//--------------------------------------------------
		public ElementPad GetOutputPad(int idx)
        	{
			// Returns null when idx is equal to or greater than the pad count.
			if (_outPads != null && _outPads.Count > idx)
				return _outPads[idx];
			return null;  
		}

		//--------------------------------------------------
		public void AddInputPad(string name, string label, string description, PadCapabilities caps)
      		{
			int offset = _inPads.Count + 1;
			ElementPad pad = new ElementPad(_mngr, name + "." + _inPads.Count.ToString(), label + offset.ToString(), description + " " + offset.ToString(), PadDirection.In, caps);
			_inPads.Add(pad);  
		}

		//--------------------------------------------------
		public void AddInputPad(int id, string name, string label, string description, PadCapabilities caps)
      		{
			int offset = _inPads.Count + 1;
			// In this id overload the label is used as given, and only the name and description
			// are suffixed.
			ElementPad pad = new ElementPad(_mngr, id, name + "." + _inPads.Count.ToString(), label, description + " "  + offset.ToString(), PadDirection.In, caps);
			_inPads.Add(pad);  
		}

		//--------------------------------------------------
		public ElementPad[] GetInputPads()
      		{
			// Returns a copy of the input pads, or null when there are none or after Remove.
			if (_inPads != null && _inPads.Count > 0)
			{
				ElementPad[] items = new ElementPad[_inPads.Count];
				_inPads.CopyTo(items, 0);
				return items;
            		}
			return null;  
		}

		//--------------------------------------------------
		public ElementPad GetInputPad(int idx)
        	{
			if (_inPads != null && _inPads.Count > idx)
				return _inPads[idx];
			return null;  
		}

		//--------------------------------------------------
		public TreeNode GetOutlinerTreeNode()
		{
			// The node text is the label and short description joined by a space, with either part
			// skipped when it is null. For example, "SYS" and "Info" give "SYS Info". If the
			// result is empty, even because both parts are empty strings, the text becomes
			// "<UNDEF>".
			if (_outlinerTreeNode == null)
			{
				StringBuilder strBuf = new StringBuilder();
				if (_creator.Label != null) { strBuf.Append(_creator.Label);	}
				if (_creator.ShortDescription != null) { if (strBuf.Length != 0) { strBuf.Append(" "); }	strBuf.Append(_creator.ShortDescription); }
				if (strBuf.Length == 0) { strBuf.Append("<UNDEF>"); }

				_outlinerTreeNode = new TreeNode(strBuf.ToString());
				_outlinerTreeNode.SelectedImageIndex = 2; 
				_outlinerTreeNode.ImageIndex = 2;

				// Pad child nodes are added only in debug mode, input pads before output pads.
				if (ProjectManager.DEF_DEBUG_MODE)
				{
			    		if (_inPads != null)
					{
						foreach (ElementPad op in _inPads)
						{
							TreeNode node = op.GetOutlinerTreeNode();
							if (node != null)
								_outlinerTreeNode.Nodes.Add(node);
						}
					}

					if (_outPads != null)
					{
			        		foreach (ElementPad op in _outPads)
			        		{
		            				TreeNode node = op.GetOutlinerTreeNode();
								if (node != null)
									_outlinerTreeNode.Nodes.Add(node);
		        			}
		    			}
		    		}
				// The Tag points back to this element, so code that handles the tree can get from
				// the node back to the element.
				_outlinerTreeNode.Tag = this;
			}
			return _outlinerTreeNode;
		}

		//--------------------------------------------------
		public void UpdateOutlinerTreeNode()
		{
			// Does nothing until the node has been built. After that it recomputes the text in the
			// same way as GetOutlinerTreeNode and sets the icon back to index 2.
			if (_outlinerTreeNode != null)
			{
				StringBuilder strBuf = new StringBuilder();
				if (_creator.Label != null) { strBuf.Append(_creator.Label); }
			    	if (_creator.ShortDescription != null) { if (strBuf.Length != 0) { strBuf.Append(" "); }	strBuf.Append(_creator.ShortDescription); }
				if (strBuf.Length == 0) { strBuf.Append("<UNDEF>"); }	

				_outlinerTreeNode.Text = strBuf.ToString();
				_outlinerTreeNode.SelectedImageIndex = 2; _outlinerTreeNode.ImageIndex = 2;

				if (ProjectManager.DEF_DEBUG_MODE)
				{
					// The child nodes are cleared first so the pad nodes are not added a second
					// time.
					_outlinerTreeNode.Nodes.Clear();
			    		if (_inPads != null)
					{
						foreach (ElementPad op in _inPads)
						{
							TreeNode node = op.GetOutlinerTreeNode();
							if (node != null)
								_outlinerTreeNode.Nodes.Add(node);
						}
					}

					if (_outPads != null)
					{
			        		foreach (ElementPad op in _outPads)
			        		{
		            				TreeNode node = op.GetOutlinerTreeNode();
								if (node != null)
									_outlinerTreeNode.Nodes.Add(node);
		        			}
		    			}
		    		}
				_outlinerTreeNode.Tag = this;
			}
		}

		//--------------------------------------------------
		public void Remove()
		{
			// Blanks the node's text and Tag and drops the reference, but does not take the node
			// out of any tree that holds it.
			if (_outlinerTreeNode != null)
			{
				_outlinerTreeNode.Text = null;
				_outlinerTreeNode.Tag = null;
				_outlinerTreeNode = null;
		    	}

		    	// Each pad's Remove runs before the list is cleared and set to null. After that,
		    	// the getters return null.
		    	if (_inPads != null)
			{
				foreach (ElementPad op in _inPads)
					op.Remove();
				_inPads.Clear();
				_inPads = null;
		    	}

		    	if (_outPads != null)
			{
		        	foreach (ElementPad op in _outPads)
		        		op.Remove();
				_outPads.Clear();
				_outPads = null;
		    	}

			_mngr = null;
			_creator = null;
		}
	}
}
