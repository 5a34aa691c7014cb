/*
 * Makes the items filed under the LOG toolbar key and the ShelfLogData objects behind them. No
 * toolbar group is registered in the constructor; AddItem files each wrapper under LOG. New data
 * objects go into the project document, and removal takes them out of it before calling their own
 * Remove.
 */
using System.Collections.Generic;
using Seal.Document;
using Seal.Document.Data;

namespace Seal.Elements.Shelf.Factory
{
    public class ShelfLogCreator : IShelfCreator
    {
        private ProjectDocument _document;

        private string _name;
        public string Name { get { return _name; } }

        private string _label;
        public string Label { get { return _label; } }

        private string _description;
        public string Description { get { return _description; } }

        public ShelfLogCreator(ProjectDocument doc, string name, string label, string description)
        {
            // A null document leaves AddItem doing nothing and gives CreateDataInstance no
            // document to add to.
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
                _document.Toolbar.AddItem(this, wrapper, "LOG");
            }

        }

        public IElementData CreateDataInstance(ShelfElement item)
        {
            ShelfLogData data = new ShelfLogData(item);
            _document.AddData(data);
            return data;
        }

        public void RemoveDataInstance(IElementData data)
        {
            // Only ShelfLogData is removed; any other data is left in the document.
            if (data is ShelfLogData)
            {
                _document.RemoveData(data);
                data.Remove();
            }
        }

        /// <summary>
        /// Data can no longer be created once the document is cleared.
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
