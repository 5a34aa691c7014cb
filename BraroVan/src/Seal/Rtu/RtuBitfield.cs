/*
 * Builds named bit-flag sets and enumerations from XML definition elements, each holding a list of
 * SymbolU32Item entries read from ITEM elements below it. Both constructors read Name, Label and
 * an optional Description. When Name or Label is missing they log the element's XML and stop
 * before reading any items. Otherwise every accepted item's name and value are passed to the
 * owning RtuModel through AddSymbol. RtuBitfield adds helpers that look up, set or clear an item's
 * value in a flag word, while RtuEnumeration only looks up a value by key.
 */
namespace Seal.Rtu
{
using System.Text;
using System;
using System.Xml;
using System.Collections.Generic;
    public class RtuBitfield
    {
        public string Name { get { return _name; } }
        public string Label { get { return _label; } }
        public string Description { get { return _description; } }
        public RtuClass ClassReference { get { return _class; } }
        public List<SymbolU32Item> Items { get { return _items; } }

        private RtuModel _model;
        private RtuClass _class;
        private List<SymbolU32Item> _items;

        private string _key;
        private string _name;
        private string _label;
        private string _description;

        /// <summary>
        /// model must be non-null whenever items are read, because each accepted item is passed to
        /// its AddSymbol; cls is only stored. A null xml gives an object with an empty item list
        /// and null strings.
        /// </summary>
        public RtuBitfield(RtuModel model, RtuClass cls, XmlNode xml)
        {
            _model = model;
            _class = cls;
            _items = new List<SymbolU32Item>();

            if (xml != null)
            {
                bool error = false;

                //Object Attributes
                XmlElement element = xml as XmlElement;
                XmlAttribute xmlAttribute;

                //Name
                xmlAttribute = element.Attributes["Name"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _name = xmlAttribute.Value;
                else error = true;

                //Label
                xmlAttribute = element.Attributes["Label"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _label = xmlAttribute.Value;
                else error = true;

                //Description
                xmlAttribute = element.Attributes["Description"];
                if (xmlAttribute != null) _description = xmlAttribute.Value;


                // A missing Name or Label leaves the item list empty, though Name may already be
                // set when only Label was missing.
                if (error) { Seal.Logger.LogHelper.Message.AddDebug(String.Format("RtuModel: XML TAG {0}", xml.OuterXml)); return; }

                //Fields
                XmlNodeList fields = element.GetElementsByTagName("ITEM");
                if (fields != null)
                {
                    foreach (XmlNode fieldxml in fields)
                    {
                        SymbolU32Item field = new SymbolU32Item(fieldxml);
                        // Items lacking a Key or Name are released through their own Remove and
                        // never reach the model.
                        if (field.Key != null && field.Name != null) 
                        {
                            _items.Add(field);
                            _model.AddSymbol(field.Name, field.Value);
                        }
                        else field.Remove();
                    }
                }
            }

        }

        public override string ToString()
        {
            return _label;
        }

        /// <summary>
        /// A dot is added only when the builder already holds text, so an empty builder gives
        /// "Mode" and one holding "Pump" gives "Pump.Mode"; nothing is appended while the name is
        /// null.
        /// </summary>
        public void AppendNameToStringBuilder(StringBuilder sb)
        {
            if (_name != null)
            {
                if (sb.Length > 0) sb.Append(".");
                sb.Append(_name);
            }
        }

        /// <summary>
        /// Returns the value of the first item with a matching key, or 0 when none matches, when
        /// key is null, or after Remove; a caller can't tell a missing key from an item whose value
        /// is 0.
        /// </summary>
        public uint GetFlagValue(string key)
        {
            if (_items != null && key != null)
            {
                foreach (SymbolU32Item item in _items)
                {
                    if (item.Key == key) return item.Value;
                }
            }
            return 0;
        }

        /// <summary>
        /// ORs in the value of every item with the matching key, so with "Run" mapped to 0x04, an
        /// input of 0x01 returns 0x05; an unknown key returns the input unchanged.
        /// </summary>
        public uint SetFlag(string key, uint value)
        {
            if (_items != null && key != null)
            {
                foreach (SymbolU32Item item in _items)
                {
                    if (item.Key == key) value |= item.Value;
                }
            }
            return value;
        }

        /// <summary>
        /// Clears the bits of every matching item: with "Run" at 0x04, 0x05 becomes 0x01 and 0x01
        /// stays 0x01.
        /// </summary>
        public uint ClearFlag(string key, uint value)
        {
            if (_items != null && key != null)
            {
                foreach (SymbolU32Item item in _items)
                {
                    if (item.Key == key) value &= ~item.Value;
                }
            }
            return value;
        }

        /// <summary>
        /// Each item's Remove runs before the list is dropped, and setting _items to null makes the
        /// lookups above return their defaults afterwards.
        /// </summary>
        public void Remove()
        {
            if (_items != null)
            {
                foreach (SymbolU32Item item in _items) item.Remove();
                _items.Clear();
                _items = null;
            }
            _model = null;
            _class = null;
            _name = null;
            _label = null;
            _description = null;
        }
    }

    /// <summary>
    /// Reads the same XML shape as RtuBitfield, but its items are looked up only as whole values by
    /// key, with no bit helpers.
    /// </summary>
    public class RtuEnumeration
    {
        public string Name { get { return _name; } }
        public string Label { get { return _label; } }
        public string Description { get { return _description; } }
        public RtuClass ClassReference { get { return _class; } }
        public List<SymbolU32Item> Items { get { return _items; } }

        private RtuModel _model;
        private RtuClass _class;
        private List<SymbolU32Item> _items;

        private string _name;
        private string _label;
        private string _description;

        public RtuEnumeration(RtuModel model, RtuClass cls, XmlNode xml)
        {
            _model = model;
            _class = cls;
            _items = new List<SymbolU32Item>();

            if (xml != null)
            {
                bool error = false;

                //Object Attributes
                XmlElement element = xml as XmlElement;
                XmlAttribute xmlAttribute;

                //Name
                xmlAttribute = element.Attributes["Name"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _name = xmlAttribute.Value;
                else error = true;

                //Label
                xmlAttribute = element.Attributes["Label"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _label = xmlAttribute.Value;
                else error = true;

                //Description
                xmlAttribute = element.Attributes["Description"];
                if (xmlAttribute != null) _description = xmlAttribute.Value;


                if (error) { Seal.Logger.LogHelper.Message.AddDebug(String.Format("RtuModel: XML TAG {0}", xml.OuterXml)); return; }

                //Fields
                XmlNodeList fields = element.GetElementsByTagName("ITEM");
                if (fields != null)
                {
                    foreach (XmlNode fieldxml in fields)
                    {
                        SymbolU32Item field = new SymbolU32Item(fieldxml);
                        if (field.Key != null && field.Name != null) 
                        {
                            _items.Add(field);
                            _model.AddSymbol(field.Name, field.Value);
                        }
                        else field.Remove();
                    }
                }
            }

        }

        public override string ToString()
        {
            return _label;
        }

        public void AppendNameToStringBuilder(StringBuilder sb)
        {
            if (_name != null)
            {
                if (sb.Length > 0) sb.Append(".");
                sb.Append(_name);
            }
        }

        /// <summary>
        /// The first matching key wins; a missing key, a null key or a removed enumeration all
        /// return 0.
        /// </summary>
        public uint GetItemValue(string key)
        {
            if (_items != null && key != null)
            {
                foreach (SymbolU32Item item in _items)
                {
                    if (item.Key == key) return item.Value;
                }
            }
            return 0;
        }

        public void Remove()
        {
            if (_items != null)
            {
                foreach (SymbolU32Item item in _items) item.Remove();
                _items.Clear();
                _items = null;
            }
            _model = null;
            _class = null;
            _name = null;
            _label = null;
            _description = null;
        }
    }

}
