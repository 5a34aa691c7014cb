/*
 * Describes one RTU process function by name, label, description and three option flags, with a
 * map from data type names to interface ids. Ids are registered either directly or from a symbol
 * whose last underscore-separated part is the type, with the id taken from the manager's symbol
 * values. Lookups try an exact type match first, then the first registered type that the project's
 * point model allows to convert to the requested one. Failed lookups return -1 or null.
 */
using BraroVan.ProjectModel.Points;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BraroVan.RtuModel
{
    public class RtuProcessFunction
    {
        private RtuModelManager _mngr;
        /// <summary>
        /// Keys are unique, and the first registration for a type wins; later calls for the same
        /// type are ignored.
        /// </summary>
        private Dictionary<string, int> _interfaces;

        private string _name;
        private string _label;
        private string _description;
        public RtuProcessFunctionId Id;
        /// <summary>
        /// The three flags default to false, and each constructor sets only the flags it takes as
        /// parameters.
        /// </summary>
        public bool P2OutEnable = false;
        public bool InRangeEnable = false;
        public bool OutRangeEnable = false;

        public string Name
        {
            get { return _name; }
        }

        public string Label
        {
            get { return _label; }
        }

        public string Description
        {
            get { return _description; }
        }

        public RtuProcessFunction(RtuModelManager mngr, RtuProcessFunctionId id, string name, string label, string description)
        {
            this.Id = id;
            this._mngr = mngr;
            this._name = name;
            this._label = label;
            this._description = description;
            this._interfaces = new Dictionary<string, int>();
        }

        public RtuProcessFunction(RtuModelManager mngr, RtuProcessFunctionId id, string name, string label, string description, bool p2out)
        {
            this.Id = id;
            this._mngr = mngr;
            this._name = name;
            this._label = label;
            this._description = description;
            this.P2OutEnable = p2out;
            this._interfaces = new Dictionary<string, int>();
        }

        public RtuProcessFunction(RtuModelManager mngr, RtuProcessFunctionId id, string name, string label, string description, bool inrange, bool outrange)
        {
            this.Id = id;
            this._mngr = mngr;
            this._name = name;
            this._label = label;
            this._description = description;
            this.InRangeEnable = inrange;
            this.OutRangeEnable = outrange;
            this._interfaces = new Dictionary<string, int>();
        }

        /// <summary>
        /// Returns the label, so a ComboBox or list that holds this object shows its label.
        /// </summary>
        public override string ToString()
        {
            return _label;
        }
        
        /// <summary>
        /// Adds one PointDataType per registered type that the point model resolves and skips names
        /// it returns null for. Items already in the combo are kept.
        /// </summary>
        public void PopulateInterfacesCombo(ComboBox ctrl)
        {
            if (_interfaces != null && _interfaces.Count >= 0)
            {
                foreach (string datatype in _interfaces.Keys)
                {
                    PointDataType cell = _mngr.Project.PointModel.GetPointType(datatype);
                    if (cell != null) ctrl.Items.Add(cell);
                }
            }
        }

        public void CreateInterfaceId(string datatype, int id)
        {
            if (_interfaces != null && !_interfaces.ContainsKey(datatype))
            {
                _interfaces.Add(datatype, id);
            }
        }

        /// <summary>
        /// For "AI_SCALE_U16" the split gives three parts, so the type is "U16", and the id is the
        /// manager's S32 value for the whole symbol. A symbol with no underscore, or a null symbol,
        /// registers nothing.
        /// </summary>
        public void CreateInterfaceId(string symbol)
        {
            if (symbol != null)
            {
                string[] infos = symbol.Split('_');
                if (infos.Length >= 2)
                {
                    string datatype = infos[infos.Length - 1];
                    int id = _mngr.GetSymbolValueS32(symbol);
                    if (_interfaces != null && !_interfaces.ContainsKey(datatype))
                    {
                        _interfaces.Add(datatype, id);
                    }
                }
            }
        }

        /// <summary>
        /// An exact key match wins; otherwise the first entry found whose type converts to datatype
        /// is used. For example, with {"U16":3}, asking for a type that "U16" may convert to
        /// returns 3. No match, or a null datatype, gives -1.
        /// </summary>
        public int GetInterfaceId(string datatype)
        {   
            if (datatype != null && _interfaces != null)
            {
                if (_interfaces.ContainsKey(datatype)) return _interfaces[datatype];
                foreach (KeyValuePair<string, int> kvp in _interfaces)
                {
                    if (_mngr.Project.PointModel.IsPointTypeConversionAllowed(kvp.Key, datatype)) return kvp.Value;
                }
            }
            return -1;
        }

        /// <summary>
        /// The exact lookup is tried only when both types are equal. Otherwise, or if that type is
        /// not registered, an entry must convert to both types. For example, with {"A":1} and "A"
        /// convertible to "X" and "Y", asking for ("X","Y") returns 1.
        /// </summary>
        public int GetInterfaceId(string datatype1, string datatype2)
        {
            if (datatype1 != null && datatype2 != null && _interfaces != null)
            {
                if (datatype1 == datatype2)
                {
                    if (_interfaces.ContainsKey(datatype1)) return _interfaces[datatype1];
                }
                foreach (KeyValuePair<string, int> kvp in _interfaces)
                {
                    if (_mngr.Project.PointModel.IsPointTypeConversionAllowed(kvp.Key, datatype1) && _mngr.Project.PointModel.IsPointTypeConversionAllowed(kvp.Key, datatype2)) return kvp.Value;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reverse lookup by linear scan; if two types share an id, the first one found while
        /// enumerating is returned, and if none has it the result is null.
        /// </summary>
        public string GetInterfaceDataType(int id)
        {
            if (_interfaces != null)
            {
                foreach (KeyValuePair<string, int> kvp in _interfaces)
                {
                    if (kvp.Value == id) return kvp.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the same rules as the one-argument GetInterfaceId but returns the matching key
        /// rather than its id.
        /// </summary>
        public string GetInterfaceDataType(string datatype)
        {
            if (datatype != null && _interfaces != null)
            {
                if (_interfaces.ContainsKey(datatype)) return datatype;
                foreach (KeyValuePair<string, int> kvp in _interfaces)
                {
                    if (_mngr.Project.PointModel.IsPointTypeConversionAllowed(kvp.Key, datatype)) return kvp.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the same rules as the two-argument GetInterfaceId but returns the registered
        /// type that satisfies both conversions.
        /// </summary>
        public string GetInterfaceDataType(string datatype1, string datatype2)
        {
            if (datatype1 != null && datatype2 != null && _interfaces != null)
            {
                if (datatype1 == datatype2)
                {
                    if (_interfaces.ContainsKey(datatype1)) return datatype1;
                }
                foreach (KeyValuePair<string, int> kvp in _interfaces)
                {
                    if (_mngr.Project.PointModel.IsPointTypeConversionAllowed(kvp.Key, datatype1) && _mngr.Project.PointModel.IsPointTypeConversionAllowed(kvp.Key, datatype2)) return kvp.Key;
                }
            }
            return null;
        }
    }
}
