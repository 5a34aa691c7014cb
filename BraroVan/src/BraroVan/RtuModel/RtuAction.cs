/*
 * Pairs a named action with an RtuObject, passing the object's class name, name and index through
 * read-only properties and building a symbol, label and text value once in the constructor.
 */
using System;
using BraroVan;
using System.Xml.Serialization;

namespace BraroVan.RtuModel
{
    public class RtuAction
    {
        private RtuModelManager _mngr;

        private RtuObject _obj;
        private string _name;
        private string _symbol;
        private string _label;
        private string _value;

        public string ClassName { get { return _obj.ClassName; } }
        public RtuObject ObjectReference { get { return _obj; } }
        public string ObjectName { get { return _obj.Name; } }
        public int ObjectIndex { get { return _obj.Index; } }
        public string Name { get { return _name; } }
        public string Value { get { return _value; } }
        public string Symbol { get { return _symbol; } }
        public string Label { get { return _label; } }

        /// <summary>
        /// The constructor leaves this at zero.
        /// </summary>
        public int Index;


        public RtuAction(RtuModelManager mngr, RtuObject obj, string name, UInt32 value)
        {
            _mngr = mngr;
            _obj = obj;
            _name = name;
            // A null obj throws here. For object "Pump1" and name "Start", the symbol is
            // "Pump1_Start" and the label "Pump1 Start".
            _symbol = _obj.Name + "_" + name;
            _label = _obj.Name + " " + name;
            // Only the formatted text is kept, not the numeric value.
            _value = DataHelper.ParamU32Hex(value);
        }
    }
}
