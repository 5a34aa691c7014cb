/*
 * Makes the shelf items for CtrlXVarsWrapper elements and the ShelfXVarData objects behind them.
 * Adding a wrapper first asks the document to create Modbus master settings from it and then files
 * it under the COM toolbar key. Data objects are built with the document's ExtendedVariables,
 * added to the document, and taken out again before their own Remove is called.
 */
using System.Collections.Generic;
using Seal.Document;
using Seal.Document.RtuWrappers;
using Seal.Document.Data;

namespace Seal.Elements.Shelf.Factory
{
    public class ShelfXVarsCreator : IShelfCreator
    {
        private ProjectDocument _document;

        private string _name;
        public string Name { get { return _name; } }

        private string _label;
        public string Label { get { return _label; } }

        private string _description;
        public string Description { get { return _description; } }

        public ShelfXVarsCreator(ProjectDocument doc, string name, string label, string description)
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
                // The as cast passes null for any other wrapper type. The settings are created
                // before the toolbar entry is added.
                _document.CreateModbusMasterSettings(wrapper as CtrlXVarsWrapper);
                // The toolbar key is COM, not a key matching the creator's name.
                _document.Toolbar.AddItem(this, wrapper, "COM");
            }
        }

        public IElementData CreateDataInstance(ShelfElement item)
        {
            ShelfXVarData data = new ShelfXVarData(item, _document.ExtendedVariables);
            _document.AddData(data);
            return data;
        }

        public void RemoveDataInstance(IElementData data)
        {
            // Data of any other type is left in the document.
            if (data is ShelfXVarData)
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
