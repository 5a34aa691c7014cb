/*
 * Ties one shelf entry to the data object behind it. Building the element asks its creator for the
 * data, which the creators in this code also add to the project document. The element then shows a
 * single toolbar button or split-button menu item, and clicking it opens the data's edit form. Its
 * parameters are saved as an ITEM element with Name and Label attributes and a PARAMS child, and
 * ReadFromXml reads that same shape back.
 */
using System;
using System.Collections.Generic;
using Seal.Document.RtuWrappers;
using System.Windows.Forms;
using System.Xml;

namespace Seal.Elements.Shelf
{
    public class ShelfElement
    {
        private ShelfModel _model;
        private IShelfCreator _creator;
        private BaseElementWrapper _wrapper;
        private IElementData _data;
        private ToolStrip _shelf;
        private ToolStripSplitButton _splitbutton;
        private ToolStripItem _ctrl;

        public ShelfModel Model { get { return _model; } }
        public BaseElementWrapper Wrapper { get { return _wrapper; } }

        public ShelfElement(ShelfModel model, IShelfCreator creator, BaseElementWrapper wrapper)
        {
            _model = model;
            _creator = creator;
            _wrapper = wrapper;
            // The data is made in the constructor, so Name, Label and Description can read through
            // it at once; they throw once Remove has set it to null.
            _data = _creator.CreateDataInstance(this);
        }

        public string Name
        {
            get { return _data.Name; }
        }

        public string Label
        {
            get { return _data.Label; }
        }

        public string Description
        {
            get { return _data.ShortDescription; }
        }


        public IElementData Data
        {
            get { return _data; }
        }

        public void AddToSplitButton(ToolStripSplitButton button, ImageList imagelist)
        {
            // A null _ctrl lets the element appear only once, through either this method or
            // AddToToolStrip.
            if (button != null && _data != null && _ctrl == null)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = _data.Label;
                item.ToolTipText = _data.ShortDescription;
                // Icons are looked up in the image list by the data's Name.
                item.Image = imagelist.Images[_data.Name];
                button.DropDownItems.Add(item);
                _ctrl = item;
                _ctrl.Click += new EventHandler(button_Click);
                _ctrl.Tag = this;
            }
        }

        public void AddToToolStrip(ToolStrip shelf, ImageList imagelist)
        {
            if (shelf != null && _data != null && _ctrl == null)
            {
                // Only this path records the container. Remove therefore takes a toolbar button
                // off its strip, while a split-button item loses its handler and Tag but stays in
                // the drop-down.
                _shelf = shelf;
                ToolStripButton item = new ToolStripButton();
                item.Text = _data.Label;
                item.ToolTipText = _data.ShortDescription;
                item.Image = imagelist.Images[_data.Name];
                _shelf.Items.Add(item);
                _ctrl = item;
                _ctrl.Click += new EventHandler(button_Click);
                _ctrl.Tag = this;
            }
        }

        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null && _data != null)
            {
                XmlElement elementXml = xml as XmlElement;
                XmlAttribute attribName = elementXml.Attributes["Name"];
                // A node is applied only when its Name attribute matches this data's Name, so each
                // element can be given every ITEM node and will pick out its own.
                if (attribName != null && attribName.Value != null && attribName.Value == _data.Name)
                {
                    // GetElementsByTagName searches all descendants, and only the first PARAMS is
                    // read. When there is none, the indexer returns null and nothing is read.
                    XmlNodeList paramsNodes = elementXml.GetElementsByTagName("PARAMS");
                    if (paramsNodes != null && paramsNodes[0] != null && _data.Params != null)
                    {
                        _data.Params.ReadFromXml(paramsNodes[0]);
                    }
                }
            }
        }

        public void WriteToXml(XmlNode xml)
        {
            // Without a Name and Label nothing is written, and ReadFromXml would have no Name to
            // match.
            if (xml != null && _data != null && _data.Name != null && _data.Label != null)
            {
                // Nodes are created from xml's owner document so that they can be appended to xml.
                XmlDocument xmldoc = xml.OwnerDocument;
                XmlElement itemXml = xmldoc.CreateElement("ITEM");
                XmlNode itemRoot = itemXml;
                XmlAttribute attrib = xmldoc.CreateAttribute("Name");
                attrib.Value = _data.Name;
                itemXml.Attributes.Append(attrib);
                attrib = xmldoc.CreateAttribute("Label");
                attrib.Value = _data.Label;
                itemXml.Attributes.Append(attrib);
                if (_data.Params != null)
                {
                    XmlElement paramsXml = xmldoc.CreateElement("PARAMS");
                    XmlNode paramsRoot = paramsXml;
                    _data.Params.WriteToXml(paramsRoot);
                    itemRoot.AppendChild(paramsRoot);
                }
                xml.AppendChild(itemRoot);
            }
        }

        public void Remove()
        {
            // Once _data is null, any click that still arrives does nothing in button_Click.
            _model = null;
            _creator = null;
            _wrapper = null;
            _data = null;
            if (_shelf != null && _ctrl != null)
            {
                _shelf.Items.Remove(_ctrl);
            }
            if (_ctrl != null)
            {
                // A new delegate for the same method and target counts as equal, so this removes
                // the handler that was added earlier.
                _ctrl.Click -= new EventHandler(button_Click);
                _ctrl.Tag = null;
            }
            _shelf = null;
            _ctrl = null;
        }

        private void button_Click(object sender, EventArgs e)
        {
            if (_data != null)
            {
                _data.ShowEditForm();
            }
        }

    }
}
