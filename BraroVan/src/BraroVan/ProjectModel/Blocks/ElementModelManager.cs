/*
 * Keeps a catalogue of element types, element groups, pad types and pad capabilities, each in a
 * dictionary keyed by name. Element types and groups are also arranged under a ROOT group for
 * display. Each Add method registers a name once, logs a debug message for a repeated name, and
 * attaches the entry to a named parent group or, when that parent is null or unknown, to the root.
 * Pad types and pad capabilities must both be registered before AddPadTypeToPadCapabilities can
 * link them. PopulateTreeView builds a tree from the root's direct children, the Dynamic methods
 * also refresh the affected group's outliner node, and the Get methods return null for unknown
 * names.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace BraroVan.ProjectModel.Blocks
{
    /// <summary>
    /// Description of ElementModelManager.
    /// </summary>
    public class ElementModelManager
    {
        /// <summary>
        /// Used only to write debug log entries about duplicate or missing names.
        /// </summary>
        private ProjectManager _project;
        
        /// <summary>
        /// Every registered element type, whichever group holds it, so a name is unique across all
        /// groups.
        /// </summary>
        private Dictionary<string,Element> _elementTypes;
        /// <summary>
        /// Every group, nested ones included, so any group can be found as a parent by name
        /// whatever its depth.
        /// </summary>
        private Dictionary<string,ElementGroup> _elementGroups;
        private Dictionary<string,PadType> _padTypes;
        private Dictionary<string,PadCapabilities> _padCapTypes;
        
        /// <summary>
        /// ROOT is never put into _elementGroups, so it can't be named as a parent. Entries without
        /// a known parent are attached here.
        /// </summary>
        private ElementGroup _rootGroup;
        
        #region CONSTRUCTOR
        public ElementModelManager(ProjectManager project)
        {
            _project=project;
            
            _elementTypes=new Dictionary<string,Element>();
            _elementGroups=new Dictionary<string,ElementGroup>();
            _padTypes=new Dictionary<string,PadType>();
            _padCapTypes=new Dictionary<string,PadCapabilities>();
            _rootGroup=new ElementGroup("ROOT","",""); 
        }
        #endregion
        #region ELEMENT MANAGER
        /// <summary>
        /// Populate a treeview with elements model
        /// </summary>
        /// <param name="treeview">Tree View object to populate</param>
        public void PopulateTreeView(TreeView treeview)
        {
            // The tree is rebuilt from scratch on each call. BeginUpdate and EndUpdate keep the
            // control from redrawing once per added node.
            treeview.BeginUpdate();
            treeview.Nodes.Clear();
            
            // The single top-level node, which uses image index 0 of the tree's image list for
            // both states.
            TreeNode _elementTypesNode=new TreeNode("Element Types");
            _elementTypesNode.SelectedImageIndex=0;
            _elementTypesNode.ImageIndex=0;
            
            
            if(_rootGroup!=null)
            {
                if(_rootGroup.Childrens!=null)
                {
                    // Each group contributes whatever node its own GetOutlinerTreeNode returns;
                    // groups yielding null are left out.
                    foreach(ElementGroup ElmGrp in _rootGroup.Childrens)
                    {
                        if(ElmGrp!=null)
                        {
                            TreeNode ElementGroupNode=ElmGrp.GetOutlinerTreeNode();
                            if(ElementGroupNode!=null)
                            {
                                _elementTypesNode.Nodes.Add(ElementGroupNode);
                            }
                        }
                    }
                }
                
                // Groups are added before the root's loose element types, so the groups come first
                // under the top node.
                if(_rootGroup.Elements!=null)
                {
                    foreach(Element Elm in _rootGroup.Elements)
                    {
                        TreeNode ElementNode=Elm.GetOutlinerTreeNode();
                        if(ElementNode!=null)
                        {
                            _elementTypesNode.Nodes.Add(ElementNode);
                        }
                    }
                }
            }
            
            treeview.Nodes.Add(_elementTypesNode);
            treeview.EndUpdate();
            // Expanded after the node has been added and EndUpdate has run, so the expansion shows
            // at once.
            _elementTypesNode.Expand();
        }
        /// <summary>
        /// Add a new Pad Type in a dictionary of Element Manager
        /// </summary>
        /// <param name="name">Pad Type Name</param>
        /// <param name="label">Pad Type Label</param>
        /// <param name="description">Pad Type Description</param>
        public void AddPadType(string name,string label,string description)
        {
            // A null name is ignored silently. A repeated name keeps the first definition and only
            // logs.
            if(name!=null)
            {
                if(!_padTypes.ContainsKey(name))
                {
                    PadType tPadType=new PadType(this,name,label,description);
                    _padTypes.Add(name,tPadType);
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, name+" Duplicate Definition");
                }
            }
        }
        /// <summary>
        /// Add a new Pad Capabilities in a dictionary of Element Manager
        /// </summary>
        /// <param name="name">Pad Capabilities Name</param>
        /// <param name="label">Pad Capabilities Label</param>
        /// <param name="description">Pad Capabilities Description</param>
        public void AddPadCapabilities(string name,string label,string description)
        {
            if(name!=null)
            {
                if(!_padCapTypes.ContainsKey(name))
                {
                    PadCapabilities tPadCap=new PadCapabilities(this,name,label,description);
                    _padCapTypes.Add(name,tPadCap);
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, name+" Duplicate Definition");
                }
            }
        }
        /// <summary>
        /// Add a Pad type link to Pad Capabilities
        /// </summary>
        /// <param name="padtypname">Pad type Name</param>
        /// <param name="padcapname">Pad Capabilities Name</param>
        public void AddPadTypeToPadCapabilities(string padtypname,string padcapname)
        {
            // A null name, or an unregistered capability or pad type, leaves the link unmade and
            // logs nothing. AddPadType and AddPadCapabilities must therefore have run for both
            // names first.
            if((padcapname!=null)&&(padtypname!=null))
            {
                if(_padCapTypes.ContainsKey(padcapname))
                {
                    PadCapabilities tPadCap=_padCapTypes[padcapname];
                    if(tPadCap!=null)
                    {
                        if(_padTypes.ContainsKey(padtypname))
                        {
                            PadType tPadTyp=_padTypes[padtypname];
                            if(tPadTyp!=null)
                            {
                                tPadCap.AddPadType(tPadTyp);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Add a Element grouping in root group
        /// </summary>
        /// <param name="name">Element grouping name</param>
        /// <param name="label">Element grouping label</param>
        /// <param name="description">Element grouping description</param>
        public void AddElementGroup(string name,string label,string description)
        {
            if(name!=null)
            {
                if(!_elementGroups.ContainsKey(name))
                {
                    
                    // Groups added through this overload always hang directly from the root.
                    ElementGroup tGroup=new ElementGroup(name,label,description);
                    _elementGroups.Add(name,tGroup);
                    _rootGroup.AddGroup(tGroup);
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, name+" Duplicate Definition");
                }
            }
        }
        /// <summary>
        /// Add a Element grouping in a parent grouping
        /// </summary>
        /// <param name="name">Element grouping name</param>
        /// <param name="label">Element grouping label</param>
        /// <param name="description">Element grouping description</param>
        /// <param name="groupname">Element group parent for this grouping</param>
        public void AddElementGroup(string name,string label,string description,string groupname)
        {
            if(name!=null)
            {
                if(!_elementGroups.ContainsKey(name))
                {
                    ElementGroup tGroupElm=null;
                    ElementGroup tGroup=new ElementGroup(name,label,description);
                    _elementGroups.Add(name,tGroup);
                    // A null or unknown groupname does not reject the group; the group still goes
                    // into the root instead.
                    if(groupname!=null)
                    {
                        if(_elementGroups.ContainsKey(groupname))
                        {
                            tGroupElm=_elementGroups[groupname];
                        }
                    }
                    
                    // Example: AddElementGroup("A", label, description, "X") with no group X
                    // registered puts A under the root. A group X added later does not adopt A.
                    if(tGroupElm!=null)
                    {
                        tGroupElm.AddGroup(tGroup);
                    }
                    else
                    {
                        _rootGroup.AddGroup(tGroup);
                    }
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, name+" Duplicate Definition");
                }
            }
        }
        /// <summary>
        /// Add a Element type in root grouping
        /// </summary>
        /// <param name="element">Element type</param>
        public void AddElementType(Element element)
        {
            if(element!=null)
            {
                // The duplicate check uses element.Name, so two different Element objects with the
                // same name cannot both be registered.
                if(!_elementTypes.ContainsKey(element.Name))
                {
                    _elementTypes.Add(element.Name,element);
                    _rootGroup.AddElement(element);
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, element.Name+" Duplicate Definition");
                }
            }
        }
        /// <summary>
        /// Add a Element type in group element
        /// </summary>
        /// <param name="element">Element type</param>
        /// <param name="groupname">Parent group name</param>
        public void AddElementType(Element element,string groupname)
        {
            if(element!=null)
            {
                if(!_elementTypes.ContainsKey(element.Name))
                {
                    ElementGroup tGroupElm=null;
                    _elementTypes.Add(element.Name,element);
                    // Same parent rule as the grouped AddElementGroup: a null or unknown groupname
                    // puts the element type in the root.
                    if(groupname!=null)
                    {
                        if(_elementGroups.ContainsKey(groupname))
                        {
                            tGroupElm=_elementGroups[groupname];
                        }
                    }
                    
                    if(tGroupElm!=null)
                    {
                        tGroupElm.AddElement(element);
                    }
                    else
                    {
                        _rootGroup.AddElement(element);
                    }
                    
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, element.Name+" Duplicate Definition");
                }
            }
        }
        /// <summary>
        /// Add a Element type in group element
        /// </summary>
        /// <param name="element">Element type</param>
        /// <param name="groupname">Parent group name</param>
        public void AddDynamicElementType(Element element,string groupname)
        {
            if(element!=null)
            {
                if(!_elementTypes.ContainsKey(element.Name))
                {
                    ElementGroup tGroupElm=null;
                    _elementTypes.Add(element.Name,element);
                    if(groupname!=null)
                    {
                        if(_elementGroups.ContainsKey(groupname))
                        {
                            tGroupElm=_elementGroups[groupname];
                        }
                    }
                    
                    if(tGroupElm!=null)
                    {
                        tGroupElm.AddElement(element);
                        // Differs from AddElementType only in refreshing the parent's outliner
                        // node, so a tree that is already built shows the new type without calling
                        // PopulateTreeView again.
                        tGroupElm.UpdateOutlinerTreeNode();
                    }
                    else
                    {
                        _rootGroup.AddElement(element);
                        _rootGroup.UpdateOutlinerTreeNode();
                    }
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, element.Name+" Duplicate Definition");
                }
            }
        }
        /// <summary>
        /// Remove a dynamic element type in elment model
        /// </summary>
        /// <param name="element">element type</param>
        public void RemoveDynamicElementType(Element element)
        {
            if(element!=null)
            {
                if(_elementTypes.ContainsKey(element.Name))
                {
                    // The root is checked first. Otherwise the search stops at the first
                    // registered group holding the element, and nested groups are searched too,
                    // since _elementGroups lists them all.
                    if(_rootGroup.Elements.Contains(element))
                    {
                        _rootGroup.Elements.Remove(element);
                        _rootGroup.UpdateOutlinerTreeNode();
                    }
                    else
                    foreach(ElementGroup group in _elementGroups.Values)
                    {
                        if(group.Elements.Contains(element))
                        {
                            group.Elements.Remove(element);
                            group.UpdateOutlinerTreeNode();
                            break;
                        }
                    }
                    
                    // The name is unregistered and element.Remove() is called even when no group
                    // held the element.
                    _elementTypes.Remove(element.Name);
                    element.Remove();
                }
                else
                {
                    // An unknown name is only logged, and nothing is removed.
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, element.Name+" Not Found");
                }
            }
        }
        ///<summary>
        ///Get a Pad capabilities
        ///</summary>
        ///<param name="name">Pad capabilitiy name</param>
        ///<return>Pad capabilitiy object</return>
        public PadCapabilities GetPadCapabilities(string name)
        {
            // Dictionary.ContainsKey throws ArgumentNullException for a null key, so name must not
            // be null here or in the other getters.
            if((_padCapTypes!=null)&&(_padCapTypes.ContainsKey(name))) {
                return(_padCapTypes[name]);
            }
            else {
                return(null);
            }
        }
        ///<summary>
        ///Get a Pad type
        ///</summary>
        ///<param name="name">Pad type name</param>
        ///<return>Pad type object</return>
        public PadType GetPadType(string name)
        {
            if((_padTypes!=null)&&(_padTypes.ContainsKey(name))) {
                return(_padTypes[name]);
            }
            else {
                return(null);
            }
        }
        ///<summary>
        ///Get a Element type
        ///</summary>
        ///<param name="name">Element type name</param>
        ///<return>Element type object</return>
        public Element GetElementType(string name)
        {
            if((_elementTypes!=null)&&(_elementTypes.ContainsKey(name))) {
                return(_elementTypes[name]);
            }
            else {
                return(null);
            }
        }
        ///<summary>
        ///Get a Element Group
        ///</summary>
        ///<param name="name">Element Group name</param>
        ///<return>Element Group Object</return>
        public ElementGroup GetElementGroup(string name)
        {
            if((_elementGroups!=null)&&(_elementGroups.ContainsKey(name))) {
                return(_elementGroups[name]);
            }
            else {
                return(null);
            }
        }
        ///<summary>
        ///Get the array of element type groups
        ///</summary>
        ///<return>Element Type groups array</return>
        public ElementGroup[] GetElementTypeGroups()
        {
            if((_elementGroups!=null)&&(_elementGroups.Count>0))
            {
                // Returns a snapshot, so groups added later do not appear in it. With no groups
                // the result is null, not an empty array, and callers must check for that.
                ElementGroup[] tElmArray=new ElementGroup[_elementGroups.Count];
                _elementGroups.Values.CopyTo(tElmArray,0);
                return(tElmArray);
            }
            else {
                return(null);
            }
        }
        ///<summary>
        ///Get the array of root element types
        ///</summary>
        ///<return>Root Element Type array</return>
        public Element[] GetRootElementTypes()
        {
            if(_rootGroup!=null)
            {
                // Returns only the root's direct element types, while GetElementTypes returns
                // every registered type from any group.
                return(_rootGroup.GetElementTypes());
            }
            else {
                return(null);
            }
        }
        ///<summary>
        ///Get the array of element types
        ///</summary>
        ///<return>Element Type array</return>
        public Element[] GetElementTypes()
        {
            if((_elementTypes!=null)&&(_elementTypes.Count>0))
            {
                // Holds element types from every group. With none registered the result is null.
                Element[] tElmArray=new Element[_elementTypes.Count];
                _elementTypes.Values.CopyTo(tElmArray,0);
                return(tElmArray);
            }
            else {
                return(null);
            }
        }
        #endregion
    }
}
