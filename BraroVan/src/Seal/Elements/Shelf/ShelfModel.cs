/*
 * Registers shelf elements by unique name and places each in a named ShelfGroup, or in an unnamed
 * root group when no matching group exists. It then builds the ToolStrip from them. Groups must be
 * added with AddItemGroup before the items that name them, otherwise those items land in the root
 * group. PopulateShelf lays out root elements as individual entries after a separator, then adds
 * one split button per group. Item state is persisted through each element's own ReadFromXml and
 * WriteToXml, matched by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Seal.Logger;
using Seal.Document.RtuWrappers;
using Seal.Document;

namespace Seal.Elements.Shelf
{
    public class ShelfModel
    {
        ProjectDocument _document;
        public ProjectDocument Document { get { return _document; } }

        /// <summary>
        /// Group and item names are the keys. Each element added through AddItem sits here and in
        /// exactly one group, either named or root.
        /// </summary>
        Dictionary<string, ShelfGroup> _itemGroups;
        Dictionary<string, ShelfElement> _items;
        /// <summary>
        /// Holds elements without a known group. PopulateShelf adds these elements one by one
        /// rather than as a split button.
        /// </summary>
        ShelfGroup _rootGroup;

        ToolStrip _shelf;
        ToolStripSeparator _separator;

        public ShelfModel(ProjectDocument doc)
        {
            _document = doc;

            _itemGroups = new Dictionary<string, ShelfGroup>();
            _items = new Dictionary<string, ShelfElement>();

            _rootGroup = new ShelfGroup("ROOT", String.Empty, String.Empty);
        }

        /// <summary>
        /// A repeated or null name is ignored, so the first label and description given for a name
        /// stay.
        /// </summary>
        public void AddItemGroup(string name, string label, string description)
        {
            if (name != null && !_itemGroups.ContainsKey(name))
            {
                ShelfGroup grp = new ShelfGroup(name, label, description);
                _itemGroups.Add(name, grp);
            }
        }

        /// <summary>
        /// The ShelfElement is built before the duplicate check, so its Name decides uniqueness.
        /// For a duplicate it is discarded and an info message is logged.
        /// </summary>
        public void AddItem(IShelfCreator creator, BaseElementWrapper wrapper, string groupname)
        {
            if (creator != null)
            {
                ShelfElement elem = new ShelfElement(this, creator, wrapper);
                if (!_items.ContainsKey(elem.Name))
                {
                    ShelfGroup grp = null;
                    _items.Add(elem.Name, elem);
                    // Null or unregistered group names fall back to the root group. For example,
                    // AddItem(c, w, "X") called before AddItemGroup("X", ...) puts the element in
                    // root.
                    if (groupname != null && _itemGroups.ContainsKey(groupname)) grp = _itemGroups[groupname];
                    if (grp != null)
                    {
                        grp.AddItem(elem);
                    }
                    else
                    {
                        _rootGroup.AddItem(elem);
                    }
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.LEVEL_INFO, LogFacility.ELEMENT, String.Format(Properties.Resources.FormatDebugDuplicateDefinition, elem.Name));
                }
            }
        }

        /// <summary>
        /// Always targets the root group. Duplicates are logged with the creator's name rather than
        /// the element's.
        /// </summary>
        public void AddItem(IShelfCreator creator, BaseElementWrapper wrapper)
        {
            if (creator != null)
            {
                ShelfElement elem = new ShelfElement(this, creator, wrapper);
                if (!_items.ContainsKey(elem.Name))
                {
                    _items.Add(elem.Name, elem);
                    _rootGroup.AddItem(elem);
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.LEVEL_INFO, LogFacility.ELEMENT, String.Format(Properties.Resources.FormatDebugDuplicateDefinition, creator.Name));
                }
            }
        }

        public ShelfElement GetItem(string name)
        {
            if (_items != null && _items.ContainsKey(name)) return _items[name];

            return null;
        }

        /// <summary>
        /// Returns the element's Data, or null when the name is not registered.
        /// </summary>
        public IElementData GetItemData(string name)
        {
            if (_items != null && _items.ContainsKey(name)) return _items[name].Data;

            return null;
        }
        
        /// <summary>
        /// Returns a snapshot of the named groups, excluding the root group, or null when none are
        /// registered.
        /// </summary>
        public ShelfGroup[] GetElementTypeGroups()
        {
            if (_itemGroups != null && _itemGroups.Count > 0)
            {
                ShelfGroup[] grps = new ShelfGroup[_itemGroups.Count];
                _itemGroups.Values.CopyTo(grps, 0);
                return grps;
            }
            return null;
        }

        /// <summary>
        /// shelf must be non-null. Layout is suspended while entries are added and performed once
        /// at the end. Groups are added in the dictionary's enumeration order, and empty groups add
        /// nothing.
        /// </summary>
        public void PopulateShelf(ToolStrip shelf, ImageList images)
        {
            _shelf = shelf;
            _shelf.SuspendLayout();
            if (_rootGroup != null && _rootGroup.Items != null)
            {
                _separator = new ToolStripSeparator();
                _shelf.Items.Add(_separator);
                foreach (ShelfElement elem in _rootGroup.Items)
                {
                    if (elem != null) elem.AddToToolStrip(shelf, images);
                }
            }

           
            if (_itemGroups != null)
            {
                foreach (ShelfGroup elem in _itemGroups.Values)
                {
                    if (elem != null) elem.AddSplitButtonToShelf(shelf, images);
                }
            }

            _shelf.ResumeLayout(false);
            _shelf.PerformLayout();
        }

        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                // Matches every ITEM element below xml at any depth by its Name attribute and lets
                // that element read its own node. Unknown names are logged, and items with no Name
                // are skipped.
                XmlNodeList nodes = ((XmlElement)xml).GetElementsByTagName("ITEM");
                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        XmlAttribute nameAttribute = ((XmlElement)node).Attributes["Name"];
                        if (nameAttribute != null && nameAttribute.Value != null)
                        {
                            if (_items.ContainsKey(nameAttribute.Value))
                            {
                                ShelfElement elem = _items[nameAttribute.Value];
                                if (elem != null) elem.ReadFromXml(node);
                            }
                            else LogHelper.Message.AddItem(LogLevel.LEVEL_INFO, LogFacility.ELEMENT, String.Format(Properties.Resources.FormatDebugXmlNameNotFound, "ITEM", "Name"));
                        }
                    }
                }
            }
            else LogHelper.Message.AddItem(LogLevel.LEVEL_INFO, LogFacility.ELEMENT, String.Format(Properties.Resources.FormatDebugXmlNullNode, "SHELF"));
        }

        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xdoc = xml.OwnerDocument;
                if (_items != null)
                {
                    // All items are written under one new ITEMS element, which is appended to xml
                    // even when there are no items.
                    XmlNode itemsnode = xdoc.CreateElement("ITEMS");
                    foreach (ShelfElement item in _items.Values)
                    {
                        item.WriteToXml(itemsnode);
                    }
                    xml.AppendChild(itemsnode);
                }
            }
        }

        /// <summary>
        /// Group teardown removes each group's elements, and the loop over _items then calls Remove
        /// again on every registered element, so ShelfElement.Remove runs twice for each.
        /// </summary>
        public void Remove()
        {
            if (_itemGroups != null)
            {
                if (_itemGroups.Count > 0)
                {
                    foreach (ShelfGroup elem in _itemGroups.Values)
                    {
                        elem.Remove();
                    }
                }
                _itemGroups.Clear();
                _itemGroups = null;
            }

            if (_rootGroup != null)
            {
                _rootGroup.Remove();
                _rootGroup = null;
            }

            if (_items != null)
            {
                if (_items.Count > 0)
                {
                    foreach (ShelfElement elem in _items.Values)
                    {
                        elem.Remove();
                    }
                }
                _items.Clear();
                _items = null;
            }

            // The model removes only the separator it added itself; the groups' Remove calls above
            // take out their own separators and split buttons.
            if (_shelf != null && _separator != null) _shelf.Items.Remove(_separator);

            _shelf = null;
            _separator = null;

            _document = null;
        }
    }
}
