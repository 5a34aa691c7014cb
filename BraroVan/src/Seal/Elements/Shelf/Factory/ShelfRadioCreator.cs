/*
 * Makes the items filed under the RADIO toolbar key and the ShelfRadioData objects behind them.
 * Adding a wrapper first asks the document to create radio settings from it and then puts it on
 * the toolbar. Data objects are built with the document's Radio object and added to the document,
 * and removal takes them out before their own Remove is called.
 */
using System.Collections.Generic;
using Seal.Document;
using Seal.Document.RtuWrappers;
using Seal.Document.Data;

namespace Seal.Elements.Shelf.Factory
{
    public class ShelfRadioCreator : IShelfCreator
    {
        private ProjectDocument _document;

        private string _name;
        public string Name { get { return _name; } }

        private string _label;
        public string Label { get { return _label; } }

        private string _description;
        public string Description { get { return _description; } }

        public ShelfRadioCreator(ProjectDocument doc, string name, string label, string description)
        {
            if (doc != null)
            {
                _document = doc;
                _name = name;
                _label = label;
                _description = description;
            }
        }

        public void AddItem(Seal.Document.RtuWrappers.BaseElementWrapper wrapper)
        {
            if (_document != null && wrapper != null)
            {
                // The as cast gives null when the wrapper is not a CtrlRadioWrapper. The settings
                // call comes before the toolbar entry.
                _document.CreateRadioSettings(wrapper as CtrlRadioWrapper);
                _document.Toolbar.AddItem(this, wrapper, "RADIO");
            }

        }

        public IElementData CreateDataInstance(ShelfElement item)
        {
            // Reads the document's Radio at creation time, so the data gets whatever object the
            // document holds then.
            ShelfRadioData data = new ShelfRadioData(item, _document.Radio);
            _document.AddData(data);
            return data;
        }

        public void RemoveDataInstance(IElementData data)
        {
            // Other data types are ignored.
            if (data is ShelfRadioData)
            {
                _document.RemoveData(data);
                data.Remove();
            }
        }

        /// <summary>
        /// The creator cannot make data after this.
        /// </summary>
        public void Remove()
        {
            _document = null;
            _name = null;
            _label = null;
            _description = null;
        }
    }
}
