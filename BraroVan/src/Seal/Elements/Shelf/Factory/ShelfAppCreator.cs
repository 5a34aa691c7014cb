/*
 * Makes the shelf items filed under the APP toolbar key and the ShelfAppData objects behind them.
 * Each data object is built with the document's ApplicationSettings and added to the project
 * document. Unlike the AIN creator, this one registers no toolbar group when it is built; AddItem
 * only files wrappers under APP.
 */
using System.Collections.Generic;
using Seal.Document;
using Seal.Document.RtuWrappers;
using Seal.Document.Data;

namespace Seal.Elements.Shelf.Factory
{
    public class ShelfAppCreator : IShelfCreator
    {
        private ProjectDocument _document;

        private string _name;
        public string Name { get { return _name; } }

        private string _label;
        public string Label { get { return _label; } }

        private string _description;
        public string Description { get { return _description; } }

        public ShelfAppCreator(ProjectDocument doc, string name, string label, string description)
        {
            // With a null document every field stays null; AddItem then does nothing, but
            // CreateDataInstance needs the document.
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
                _document.Toolbar.AddItem(this, wrapper, "APP");
            }

        }

        public IElementData CreateDataInstance(ShelfElement item)
        {
            ShelfAppData data = new ShelfAppData(item, _document.ApplicationSettings);
            _document.AddData(data);
            return data;
        }

        public void RemoveDataInstance(IElementData data)
        {
            // Only ShelfAppData is taken out of the document and removed; any other data is left
            // alone.
            if (data is ShelfAppData)
            {
                _document.RemoveData(data);
                data.Remove();
            }
        }

        /// <summary>
        /// Clears the document reference, so data creation must not follow this call.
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
