/*
 * Holds a named group of ShelfElement entries and shows them on a ToolStrip as a separator
 * followed by one split button, whose drop-down each element fills. The split button takes its
 * image from the ImageList by the group's name, its text from the label and its tooltip from the
 * description. AddSplitButtonToShelf remembers the ToolStrip it used, so Remove can take the
 * separator and button back off it after removing every element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Seal.Elements.Shelf
{
    public class ShelfGroup
    {
        private string _name;
        private string _label;
        private string _description;
        
        private ToolStrip _shelf;
        private ToolStripSeparator _separator;
        private ToolStripSplitButton _splitbutton;

        private List<ShelfElement> _items;
        public List<ShelfElement> Items { get { return _items; } }

        public ShelfGroup(string name, string label, string description)
        {
            _name = name;
            _label = label;
            _description = description;

         
            _items = new List<ShelfElement>();
        }

        public void AddItem(ShelfElement elem)
        {
            if (elem != null) _items.Add(elem);
        }

        /// <summary>
        /// Returns a copy of the items, so changes to the array do not alter the group. Returns
        /// null rather than an empty array when the group has no items.
        /// </summary>
        public ShelfElement[] GetItemTypes()
        {
            if (_items != null && _items.Count > 0)
            {
                ShelfElement[] elems = new ShelfElement[_items.Count];
                _items.CopyTo(elems, 0);
                return elems;
            }
            return null;
        }

        public void AddSplitButtonToShelf(ToolStrip shelf, ImageList imagelist)
        {
            // An empty group adds nothing, not even the separator, and keeps no shelf reference
            // for Remove to clean up.
            if (shelf != null && _items != null && _items.Count > 0)
            {
                _shelf = shelf;
                _separator = new ToolStripSeparator();
                _shelf.Items.Add(_separator);
                _splitbutton = new ToolStripSplitButton();
                _splitbutton.Image = imagelist.Images[_name];
                _splitbutton.Text = _label;
                _splitbutton.ToolTipText = _description;
                foreach (ShelfElement elem in _items)
                {
                    elem.AddToSplitButton(_splitbutton, imagelist);
                }
                 shelf.Items.Add(_splitbutton);
            }
        }

        public void Remove()
        {
            if (_items != null)
            {
                foreach (ShelfElement elem in _items)
                {
                    elem.Remove();
                }
                _items.Clear();
                _items = null;
            }
            _name = null;
            _label = null;
            _description = null;
            if (_shelf != null)
            {
                if (_separator != null) _shelf.Items.Remove(_separator);
                if (_splitbutton != null)
                {
                    _splitbutton.DropDownItems.Clear();
                    _shelf.Items.Remove(_splitbutton);
                }
            }
            _separator = null;
            _splitbutton = null;
            _shelf = null;
        }

    }
}
