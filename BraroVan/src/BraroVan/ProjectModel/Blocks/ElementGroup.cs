/*
 * ElementGroup forms a tree of named groups, each holding child groups and element types, and
 * mirrors that tree as WinForms TreeNodes for an outliner. AddGroup and AddElement fill the two
 * lists and ignore null. GetOutlinerTreeNode builds the node recursively the first time it is
 * called and caches it. UpdateOutlinerTreeNode rebuilds one level of that cached node after the
 * lists change.
 */
namespace BraroVan.ProjectModel.Blocks
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using BraroVan.ProjectModel.Data;

    /// <summary>
    /// ElementGroup.
    /// </summary>
    public class ElementGroup
    {
        private string _name;
        private string _label;
        private string _description;

        /// <summary>
        /// Null until GetOutlinerTreeNode first succeeds, and reused after that.
        /// </summary>
        private TreeNode _outlinerNode;

        /// <summary>
        /// Child groups and elements are created empty in the constructor.
        /// </summary>
        private List<ElementGroup> _childrens;
        private List<Element> _elements;

        /// <summary>
        /// Gets Childrens.
        /// </summary>
        /// <returns>List of childrens.</returns>
        public List<ElementGroup> Childrens
        {
            get
            {
                // Returns the live list, so callers can add to it directly and skip the null check
                // in AddGroup.
                return _childrens;
            }
        }

        /// <summary>
        /// Gets Elements.
        /// </summary>
        /// <returns>List of childrens.</returns>
        public List<Element> Elements
        {
            get
            {
                // Also returns the live list, unlike GetElementTypes, which returns a copy.
                return _elements;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementGroup"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="label">Label.</param>
        /// <param name="description">Description.</param>
        public ElementGroup(string name, string label, string description)
        {
            _name = name;
            _label = label;
            _description = description;
            // Both lists exist from construction on, and the shown code never sets them to null.
            _childrens = new List<ElementGroup>();
            _elements = new List<Element>();
        }

        /// <summary>
        /// AddGroup.
        /// </summary>
        /// <param name="group">Group.</param>
        public void AddGroup(ElementGroup group)
        {
            // A null group is silently ignored.
            if (group != null)
            {
                _childrens.Add(group);
            }
        }

        /// <summary>
        /// AddElement.
        /// </summary>
        /// <param name="elem">Element.</param>
        public void AddElement(Element elem)
        {
            // A null element is silently ignored.
            if (elem != null)
            {
                _elements.Add(elem);
            }
        }

        /// <summary>
        /// Get element types.
        /// </summary>
        /// <returns>Element list.</returns>
        public Element[] GetElementTypes()
        {
            // An empty group yields null rather than an empty array, so callers must check for
            // null.
            if (_elements != null && _elements.Count > 0)
            {
                Element[] Elements = new Element[_elements.Count];
                // Copies into a new array, so with three elements a caller gets a three-slot array
                // that it can change without touching the list.
                _elements.CopyTo(Elements, 0);
                return Elements;
            }

            return null;
        }

        #region Tree Node SUPPORT

        /// <summary>
        /// Get element group tree node.
        /// </summary>
        /// <returns>Tree node.</returns>
        public TreeNode GetOutlinerTreeNode()
        {
            // Only the first successful call builds the node; later calls return it unchanged even
            // if the lists have grown, which is what UpdateOutlinerTreeNode is for.
            if (_outlinerNode == null)
            {
                // With a null label no node is built and null is returned; the cache stays empty,
                // so a later call tries again.
                if (_label != null)
                {
                    // Create new tree node for group.
                    _outlinerNode = new TreeNode(_label);
                    // Image index 0 is used whether or not the node is selected.
                    _outlinerNode.SelectedImageIndex = 0;
                    _outlinerNode.ImageIndex = 0;

                    // Add tree node for childrens group.
                    TreeNode childNode;
                    if (_childrens != null)
                    {
                        foreach (ElementGroup eg in _childrens)
                        {
                            // Recursion; each child group builds or reuses its own cached node.
                            childNode = eg.GetOutlinerTreeNode();
                            if (childNode != null)
                            {
                                // Child groups are added before elements, so subgroups appear
                                // first under the group.
                                _outlinerNode.Nodes.Add(childNode);
                            }
                        }
                    }

                    // Add tree node for childrens element.
                    TreeNode elementNode;
                    if (_elements != null)
                    {
                        foreach (Element elem in _elements)
                        {
                            // Element nodes come from each element, and a null result is skipped.
                            elementNode = elem.GetOutlinerTreeNode();
                            if (elementNode != null)
                            {
                                _outlinerNode.Nodes.Add(elementNode);
                            }
                        }
                    }
                }
            }

            // Null when the label is null.
            return _outlinerNode;
        }

        /// <summary>
        /// UpdateOutlinerTreeNode.
        /// </summary>
        public void UpdateOutlinerTreeNode()
        {
            // Does nothing if the node was never built; the first GetOutlinerTreeNode call then
            // builds the whole subtree anyway.
            if (_outlinerNode != null)
            {
                // Clears only the direct children and re-adds them in the same order, groups then
                // elements. Nested groups keep their cached subtrees, so only this level is
                // refreshed.
                _outlinerNode.Nodes.Clear();

                // Add tree node for childrens group.
                TreeNode childNode;
                if (_childrens != null)
                {
                    foreach (ElementGroup eg in _childrens)
                    {
                        // A newly added child group builds its node here on first use.
                        childNode = eg.GetOutlinerTreeNode();
                        if (childNode != null)
                        {
                            _outlinerNode.Nodes.Add(childNode);
                        }
                    }
                }

                // Add tree node for childrens element.
                TreeNode elementNode;
                if (_elements != null)
                {
                    foreach (Element elem in _elements)
                    {
                        elementNode = elem.GetOutlinerTreeNode();
                        if (elementNode != null)
                        {
                            _outlinerNode.Nodes.Add(elementNode);
                        }
                    }
                }
            }
        }

        #endregion // Tree Node SUPPORT
    }
}
