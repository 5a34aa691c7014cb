/*
 * ShelfGroup is a named list of ShelfItem entries that can be shown as a single split button on a
 * ToolStrip. Each item adds its own entry to that button.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BraroVan.ProjectModel;

namespace BraroVan.ProjectModel.Configs
{
    public class ShelfGroup
    {
        private string _name = null;
        private string _label = null;
        private string _description = null;
        private List<ShelfItem> _items = null;

        public List<ShelfItem> Items
        {
            get { return _items; }
        }

        public ShelfGroup(string name, string label, string description)
        {
            _name = name;
            _label = label;
            _description = description;
            _items = new List<ShelfItem>();
        }

        public void AddItem(ShelfItem elem)
        {
            // Null items are ignored, so the list never holds null.
            if (elem != null)
                _items.Add(elem);
        }

        public ShelfItem[] GetItemTypes()
        {
            // Returns a copy of the items, or null when the group is empty.
            if (_items != null && _items.Count > 0)
            {
                ShelfItem[] item = new ShelfItem[_items.Count];
                _items.CopyTo(item, 0);
                return item;
            }
            return null;
        }

        public void AddSplitButtonToShelf(ToolStrip shelf, ImageList imagelist)
        {
            // An empty group adds nothing to the shelf. Otherwise a separator is placed before the
            // group's button.
            if (shelf != null && _items != null && _items.Count > 0)
            {
                ToolStripSeparator separator1 = new ToolStripSeparator();
                shelf.Items.Add(separator1);

                ToolStripSplitButton splitButton = new ToolStripSplitButton();
                // The image is looked up by the key "GRP." + name, so the name "CFG" looks up
                // "GRP.CFG". A key that is not in the ImageList gives a null image.
                splitButton.Image = imagelist.Images["GRP." + _name];
                splitButton.Text = _label;
                splitButton.ToolTipText = _description;
                foreach (ShelfItem item in _items)
                    item.AddToSplitButton(splitButton, imagelist);
                shelf.Items.Add(splitButton);
            }
        }
    }
}
