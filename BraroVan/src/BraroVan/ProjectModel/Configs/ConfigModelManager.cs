/*
 * Keeps configuration items, each a ShelfItem built from an IConfigCreator, in a dictionary keyed
 * by the item's name. Items sit either in a named shelf group or in a ROOT group. PopulateShelf
 * lays them out on a ToolStrip: a separator, then the root's items, then one split button for each
 * registered group. ReadFromXml and WriteToXml let each item read and write its own XML; on
 * reading, an item is matched by the ITEM element's name attribute. Groups must be added with
 * AddItemGroup before any item names them, or those items fall back to the root.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;

namespace BraroVan.ProjectModel.Configs
{
    /// <summary>
    /// Description of ConfigModelManager.
    /// </summary>
    public class ConfigModelManager
    {
        private ProjectManager _project;

        /// <summary>
        /// Groups are kept only here and never attached to _rootGroup; PopulateShelf walks this
        /// dictionary directly.
        /// </summary>
        private Dictionary<string,ShelfGroup> _itemGroups;
        private Dictionary<string,ShelfItem> _items;
        
        private ShelfGroup _rootGroup;
        
        /// <summary>
        /// Set by PopulateShelf to the shelf most recently filled.
        /// </summary>
        ToolStrip _shelf;
        
        #region GETTERS SETTERS
        /// <summary>
        /// Project Manager for this Model
        /// </summary>
        public ProjectManager Project { get { return (_project); } }
        #endregion
        #region CONSTRUCTOR
        public ConfigModelManager(ProjectManager project)
        {
            _project=project;
            _itemGroups=new Dictionary<string,ShelfGroup>();
            _items=new Dictionary<string,ShelfItem>();
            _rootGroup=new ShelfGroup("ROOT",string.Empty,string.Empty);
        }
        #endregion
        #region CONFIG MANAGER
        /// <summary>
        /// Add a shelf group parent to items
        /// </summary>
        /// <param name="name">Group Name</param>
        /// <param name="label">Group Label (Not used in Toolstrip)</param>
        /// <param name="description">Group Description (Not used in Toolstrip)</param>
        public void AddItemGroup(string name,string label,string description)
        {
            if(name!=null)
            {
                // A repeated group name is ignored silently, while duplicate items are logged.
                if(!_itemGroups.ContainsKey(name))
                {
                    ShelfGroup tGroup=new ShelfGroup(name,label,description);
                    _itemGroups.Add(name,tGroup);
                }
            }
        }
        public void AddItem(IConfigCreator creator,string groupname)
        {
            if(creator!=null)
            {
                // The ShelfItem is built before the duplicate check because its Name is the
                // dictionary key. A duplicate's new instance is dropped.
                ShelfItem tItem=new ShelfItem(this, creator);
                
                if(!_items.ContainsKey(tItem.Name))
                {
                    ShelfGroup tGroupElm=null;
                    
                    _items.Add(tItem.Name,tItem);
                    if(groupname!=null)
                    {
                        if(_itemGroups.ContainsKey(groupname))
                        {
                            tGroupElm=_itemGroups[groupname];
                        }
                    }
                    
                    // Example: AddItem(c, "GRP") called before AddItemGroup("GRP", ...) places the
                    // item among the root items rather than in the group.
                    if(tGroupElm!=null)
                    {
                        tGroupElm.AddItem(tItem);
                    }
                    else
                    {
                        _rootGroup.AddItem(tItem);
                    }
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application,tItem.Name + " Duplicate Item");
                }
            }
        }
        public void AddItem(IConfigCreator creator)
        {
            if(creator!=null)
            {
                ShelfItem tItem=new ShelfItem(this, creator);
         
                if(!_items.ContainsKey(tItem.Name))
                {
                    _items.Add(tItem.Name,tItem);
                    _rootGroup.AddItem(tItem);
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, creator.Name +" Duplicate Item");
                }
            }
        }
        /// <summary>
        /// Get Config Menu Item from a nam
        /// </summary>
        /// <param name="name">Menu Item name</param>
        /// <returns>Config Menu Item Object</returns>
        public ShelfItem GetItem(string name)
        {
            // ContainsKey throws for a null name, so name must not be null.
            if((_items!=null)&&(_items.ContainsKey(name)))
            {
                return(_items[name]);
            }
            else
            {
                return(null);
            }
        }
        /// <summary>
        /// Get the data Config from an item name
        /// </summary>
        /// <param name="name">Config item nname</param>
        /// <returns>Data Object</returns>
        public IProjectData GetItemData(string name)
        {
            if((_items!=null)&&(_items.ContainsKey(name)))
            {
                // Returns null both for an unknown name and for a known item whose Data is null.
                return(_items[name].Data);
            }
            else
            {
                return(null);
            }
        }
        /// <summary>
        ///Get the array of config item groups
        /// </summary>
        ///<returns>Config item groups items array</returns>
        public ShelfGroup[] GetElementTypeGroups()
        {
            if((_itemGroups!=null)&&(_itemGroups.Count>0))
            {
                // With no groups the result is null, not an empty array.
                ShelfGroup[] tElmArray=new ShelfGroup[_itemGroups.Count];
                _itemGroups.Values.CopyTo(tElmArray,0);
                return(tElmArray);
            }
            else {
                return(null);
            }
        }
        #endregion
        #region CONFIG MENU
        /// <summary>
        /// Populate a toolstrip with config menu model
        /// </summary>
        /// <param name="shelf">Tool Strip object to populate</param>
        public void PopulateShelf(ToolStrip shelf,ImageList images)
        {
            _shelf=shelf;
            
            _shelf.SuspendLayout();
            
            if((_rootGroup!=null)&&(_rootGroup.Items!=null))
            {
                // The separator is added whenever the root exists, even if it holds no items.
                // Everything is appended after what the shelf already holds.
                ToolStripSeparator tSep=new ToolStripSeparator();
                shelf.Items.Add(tSep);
                
                foreach(ShelfItem elt in _rootGroup.Items)
                {
                    if(elt!=null)
                    {
                        elt.AddToToolStrip(shelf,images);
                    }
                }
            }
            
            if(_itemGroups!=null)
            {
                foreach(ShelfGroup grp in _itemGroups.Values)
                {
                    if(grp!=null)
                    {
                        grp.AddSplitButtonToShelf(shelf,images);
                    }
                }
            }
            
            // ResumeLayout(false) followed by PerformLayout lays the shelf out once for all the
            // added items.
            _shelf.ResumeLayout(false);
            _shelf.PerformLayout();
        }
        #endregion
        #region IO XML
        /// <summary>
        /// Read the Model Config from a XML Config Node
        /// </summary>
        /// <param name="xml">XML Nore to read</param>
        public void ReadFromXml(XmlNode xml)
        {
            if(xml!=null)
            {
                XmlElement xElement=xml as XmlElement;
                
                // GetElementsByTagName matches ITEM elements at any depth below xml, not only its
                // direct children.
                XmlNodeList tList=xElement.GetElementsByTagName("ITEM");
                
                if(tList!=null)
                {
                    foreach(XmlNode tNode in tList)
                    {
                        
                        XmlElement tElt=tNode as XmlElement;
                        XmlAttribute tAttName=tElt.Attributes["name"];
                        // An ITEM element without a name attribute is skipped without a log entry.
                        if(tAttName!=null)
                        {
                            if(tAttName.Value!=null)
                            {
                                if(_items.ContainsKey(tAttName.Value))
                                {
                                    ShelfItem tItem=_items[tAttName.Value];
                                    if(tItem!=null)
                                    {
                                        tItem.ReadFromXml(tNode);
                                    }
                                }
                                else
                                {
                                    _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application, "Config XML Tag "+tAttName.Value + " Not found");
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Config XML Not found");
            }
        }
        /// <summary>
        /// Write the Model Config from a XML Config Node
        /// </summary>
        /// <param name="xml">XML Nore to Write</param>
        public void WriteToXml(XmlNode xml)
        {
            if(xml!=null)
            {
                // OwnerDocument is null when xml is itself an XmlDocument, so xml must be a node
                // inside a document.
                XmlDocument xDoc=xml.OwnerDocument;
                
                if(_items!=null)
                {
                    // All items write into one new ITEMS element, which is appended to xml only
                    // after every item has written. With no items, an empty ITEMS element is still
                    // added.
                    XmlElement xTop=xDoc.CreateElement("ITEMS");
                    XmlNode xItems=xTop;
                    foreach(ShelfItem item in _items.Values)
                    {
                        item.WriteToXml(xItems);
                    }
                    xml.AppendChild(xItems);
                }
            }
        }
        #endregion
    }
}
