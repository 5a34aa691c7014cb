using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Seal.Elements.Block
{
    /// <summary>
    /// A BlockGroup permits to give some help to the user for element and/oe group selection.
    /// It is used created a TreeView of the elements and groups.
    /// </summary>
    public class BlockGroup
    {
        private bool _issorted;
        /// <summary>
        /// Specifies if the group is alphabetically sorted.
        /// </summary>
        public bool IsSorted
        {
            get { return _issorted; }
            set { _issorted = value; }
        }

        /// <summary>
        /// Returns true if the group contains some elements or sugroups that are visible.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                // After Remove() both lists are null, so these checks let the property answer
                // false instead of throwing.
                if (_subgroups != null)
                {
                    foreach (BlockGroup grp in _subgroups)
                    {
                        // Recurses through nested subgroups, so a group with only empty or hidden
                        // descendants counts as invisible.
                        if (grp.IsVisible) return true;
                    }
                } 
                if (_elements != null)
                {
                    foreach (BlockElement elem in _elements)
                    {
                        if (elem.IsVisible) return true;
                    }
                }
                return false;
            }
        }

        private string _name;
        /// <summary>
        /// Name of the group.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        private string _label;
        private string _description;
        private TreeNode _outlinerNode;
        
        private List<BlockGroup> _subgroups;
        /// <summary>
        /// SubGroups of the group.
        /// </summary>
        public List<BlockGroup> SubGroups
        {
            get { return _subgroups; }
        }

        private List<BlockElement> _elements;
        /// <summary>
        /// Elements of the group
        /// </summary>
        public List<BlockElement> Elements
        {
            get { return _elements; }
        }      

        /// <summary>
        /// Creates a new instance of BlockGroup.
        /// <param name="name">Name of the group.</param>
        /// <param name="label">Label of the group (non visible).</param>
        /// <param name="description">Description of the group (tooltip in the GraphEditor)</param>
        /// </summary>
        public BlockGroup(bool sorted, string name, string label, string description)
        {
            // When true, the element list is sorted in place each time the tree node is built or
            // rebuilt, so Elements changes order too.
            _issorted = sorted;
            _name = name;
            _label = label;
            _description = description;
            _subgroups = new List<BlockGroup>();
            _elements = new List<BlockElement>();
        }

        /// <summary>
        /// Adds a new subgroup into the group.
        /// <param name="group">BlockGroup to be added.</param>
        /// </summary>
        public void AddSubGroup(BlockGroup group)
        {
            // A null group is silently ignored rather than stored, so the subgroup list never
            // holds null entries.
            if (group != null)
            {
                _subgroups.Add(group);
            }
        }

        /// <summary>
        /// Adds a new element into the group.
        /// <param name="elem">BlockElement to be added.</param>
        /// </summary>
        public void AddElement(BlockElement elem)
        {
            // A null element is silently ignored, so IsVisible and the tree builders can
            // dereference every entry.
            if (elem != null)
            {
                _elements.Add(elem);
            }
        }

        /// <summary>
        /// Returns an Elements array or null if no Element in the group.
        /// </summary>
        public BlockElement[] GetElementTypes()
        {
            // An empty group gives null rather than a zero-length array, so callers must check for
            // null.
            if (_elements != null && _elements.Count>0)
            {
                BlockElement[] elems;
                elems = new BlockElement[_elements.Count];
                // The caller gets a copy, so changing the array leaves the group's list untouched.
                _elements.CopyTo(elems);
                return elems;
            }
            return null;
        }

        /// <summary>
        /// Return the first TreeNode for the group.
        /// <returns>The first TreeNode for the group.</returns>
        /// </summary>
        public System.Windows.Forms.TreeNode GetOutlinerTreeNode()
        {
            // The node is built once and cached. Later visibility changes are not shown until
            // UpdateOutlinerTreeNode is called. A group with a null label never gets a node, and
            // its parent skips it.
            if (_outlinerNode==null && _label!=null)
            {
                _outlinerNode = new TreeNode(_label);
                // Image index 0 of the tree's image list marks a group, while pads use index 4.
                _outlinerNode.SelectedImageIndex = 0;
                _outlinerNode.ImageIndex = 0;

                //Visible subgroups first
                if (_subgroups != null)
                {
                    foreach (BlockGroup grp in _subgroups)
                    {
                        // Hidden subgroups are left out entirely, not added as empty nodes.
                        if (grp.IsVisible)
                        {
                            TreeNode n = grp.GetOutlinerTreeNode();
                            if (n != null)
                            {
                                _outlinerNode.Nodes.Add(n);
                            }
                        }
                    }
                }
                
                //Visible Elements of the group
                if (_elements != null)
                {
                    if (_issorted)
                    {
                        //Order the elements
                        IComparer<BlockElement> comparer = new BlockOrderingClass();
                        // Sorting changes the shared list itself, not just the order shown in the
                        // tree.
                        _elements.Sort(comparer);
                    }

                    foreach (BlockElement elem in _elements)
                    {
                        if (elem.IsVisible)
                        {
                            TreeNode elemNode = elem.GetOutlinerTreeNode();
                            if (elemNode != null)
                            {
                                _outlinerNode.Nodes.Add(elemNode);
                            }

                        }
                    }
                }
            }

            return _outlinerNode;
        }

        /// <summary>
        /// Update the node in the Outliner Tree
        /// </summary>
        public void UpdateOutlinerTreeNode()
        {
            // Does nothing until GetOutlinerTreeNode has created the node once.
            if (_outlinerNode != null)
            {
                // Children are cleared and rebuilt so that visibility changes since the last build
                // are shown.
                _outlinerNode.Nodes.Clear();

                //Visible subgroups first
                if (_subgroups != null)
                {
                    foreach (BlockGroup grp in _subgroups)
                    {
                        if (grp.IsVisible)
                        {
                            // The child is refreshed before it is fetched. Otherwise
                            // GetOutlinerTreeNode would return its cached node with stale
                            // children.
                            grp.UpdateOutlinerTreeNode();
                            TreeNode n = grp.GetOutlinerTreeNode();
                            if (n != null)
                            {
                                _outlinerNode.Nodes.Add(n);
                            }
                        }
                    }
                }

                //Visible Elements of the group
                if (_elements != null )
                {
                    if (_issorted)
                    {
                        //Order the elements
                        IComparer<BlockElement> comparer = new BlockOrderingClass();
                        _elements.Sort(comparer);
                    }
                    
                    foreach (BlockElement elem in _elements)
                    {
                        if (elem.IsVisible)
                        {
                            TreeNode elemNode = elem.GetOutlinerTreeNode();
                            if (elemNode != null)
                            {
                                _outlinerNode.Nodes.Add(elemNode);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prepare for garbage collection
        /// </summary>
        public void Remove()
        {
            if (_subgroups != null)
            {
                // After this call the group has null lists and a null node, and AddSubGroup or
                // AddElement would throw.
                _subgroups.Clear();
                _subgroups = null;
            }

            if (_elements != null)
            {
                _elements.Clear();
                _elements = null;
            }
            _name = null;
            _label = null;
            _description = null;
            _outlinerNode = null;
        }
    }
}
