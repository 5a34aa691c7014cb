/*
 * Makes the items that are filed under the AIN toolbar key. It registers that group with the
 * document's toolbar when it is built and adds wrapped elements to the group. It also creates and
 * discards the ShelfAinData objects behind shelf items: each new data object is added to the
 * project document, and removal takes it back out before calling the object's own Remove.
 */
using System.Collections.Generic;
using Seal.Document;
using Seal.Document.RtuWrappers;
using Seal.Document.Data;

namespace Seal.Elements.Shelf.Factory
{
    public class ShelfAinCreator : IShelfCreator
    {
        private ProjectDocument _document;

        private string _name;
        public string Name { get { return _name; } }

        private string _label;
        public string Label { get { return _label; } }

        private string _description;
        public string Description { get { return _description; } }

        public ShelfAinCreator(ProjectDocument doc, string name, string label, string description)
        {
            // Without a document the fields stay null and AddItem does nothing, but
            // CreateDataInstance needs a document to add the data to.
            if (doc != null)
            {
                _document = doc;
                _name = name;
                _label = label;
                _description = description;
                _document.Toolbar.AddItemGroup("AIN", label, description);
            }
        }

        public void AddItem(Seal.Document.RtuWrappers.BaseElementWrapper wrapper)
        {
            if (_document != null && wrapper != null)
            {
                _document.Toolbar.AddItem(this, wrapper, "AIN");
            }

        }

        public IElementData CreateDataInstance(ShelfElement item)
        {
            ShelfAinData data = new ShelfAinData(item);
            _document.AddData(data);
            return data;
        }

        public void RemoveDataInstance(IElementData data)
        {
            // Data of any other type is ignored, so the document keeps it.
            if (data is ShelfAinData)
            {
                _document.RemoveData(data);
                data.Remove();
            }
        }

        /// <summary>
        /// After this the creator has no document, so CreateDataInstance cannot be used any more.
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
