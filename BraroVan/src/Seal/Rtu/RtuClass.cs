/*
 * Reads one class definition from an XML element and owns everything declared inside it: options,
 * bitfields, enumerations, functions, filters, class-level conditions and actions, and the objects
 * of the class. The constructor parses the attributes first and then the child elements in a fixed
 * order, ending with the objects, each of which is also registered with the shared RtuModel.
 * Option lookups fall back to the model's symbol values, and bitfields and enumerations are found
 * by name. Remove tears down the owned children and drops the model reference.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Seal.Logger;
using System.Text;
using System.Text.RegularExpressions;
using Seal.Plugins;

namespace Seal.Rtu {
    public class RtuClass {

        private RtuModel _model;
        private List<RtuCondition> _conditions;
        private List<RtuObject> _objects;
        private List<RtuAction> _actions;
        private List<RtuFunction> _functions;
        private List<RtuFilter> _filters;
        private List<RtuBitfield> _bitfields;
        private List<RtuEnumeration> _enumerations;
        /// <summary>
        /// Maps option name to value. It is filled only by readXmlOption and is null after Remove,
        /// which is why the lookups check it for null.
        /// </summary>
        private Dictionary<string, uint> _options; //parsed OPTION tags

        //parsed attributes
        private bool _isstatic = true;
        private string _group;
        private string _name;
        private string _label;
        private string _description;

        public bool IsStatic { get { return _isstatic; } }
        public string Group { get { return _group; } }
        public string Name { get { return _name; } }
        public string Label { get { return _label; } }
        public string Description { get { return _description; } }
        public List<RtuObject> Objects { get { return _objects; } }
        public List<RtuCondition> Conditions { get { return _conditions; } }
        public List<RtuAction> Actions { get { return _actions; } }
        public List<RtuFunction> Functions { get { return _functions; } }
        public List<RtuFilter> Filters { get { return _filters; } }
        public List<RtuBitfield> Bifields { get { return _bitfields; } }
        public List<RtuEnumeration> Enumerations { get { return _enumerations; } }

        /// <summary>
        /// All collections are created before any XML is read, so they are empty rather than null
        /// when xml is null or a required attribute is missing.
        /// </summary>
        public RtuClass(RtuModel model, XmlNode xml) {
            _model = model;
            _objects = new List<RtuObject>();
            _conditions = new List<RtuCondition>();
            _actions = new List<RtuAction>();
            _functions = new List<RtuFunction>();
            _filters = new List<RtuFilter>();
            _bitfields = new List<RtuBitfield>();
            _enumerations = new List<RtuEnumeration>();
            _options = new Dictionary<string, uint>();

            if (xml != null) {

                var err = false;
                var el = xml as XmlElement;

                var att = el.Attributes["Module"];
                // Only the exact value "Static" keeps the class static; any other Module value
                // makes it non-static.
                if (att != null && att.Value != null) _isstatic = att.Value == "Static";

                att = el.Attributes["Group"];
                if (att != null && att.Value != null) _group = att.Value;

                att = el.Attributes["Name"];
                if (att != null && att.Value != null) _name = att.Value; else err = true;

                att = el.Attributes["Label"];
                if (att != null && att.Value != null) _label = att.Value; else err = true;

                att = el.Attributes["Description"];
                if (att != null && att.Value != null) _description = att.Value;

                // Without Name or Label, no child elements are parsed at all, and the class keeps
                // only its empty collections.
                if (err) {
                    LogHelper.Message.AddDebug("XML Error " + xml.OuterXml);
                    return;
                }

                //OPTION
                XmlNodeList ls_opt = el.GetElementsByTagName("OPTION");
                // GetElementsByTagName matches descendants at any depth, so OPTION, BITFIELD,
                // ENUM, FUNCTION and FILTER elements nested deeper, for example inside OBJECTS,
                // are also collected at class level.
                if (ls_opt != null) {
                    foreach (XmlNode node in ls_opt) {
                        readXmlOption(node);
                    }
                }

                //BITFIELD
                XmlNodeList ls_bf = el.GetElementsByTagName("BITFIELD");
                if (ls_bf != null) {
                    foreach (XmlNode node in ls_bf) {
                        var item = new RtuBitfield(_model, this, node);
                        // Items whose Name did not parse are not kept and are released with
                        // Remove. The same rule applies below to enumerations, functions, filters,
                        // conditions and actions.
                        if (item.Name != null) _bitfields.Add(item); else item.Remove();
                    }
                }
                //ENUM
                XmlNodeList ls_enum = el.GetElementsByTagName("ENUM");
                if (ls_enum != null) {
                    foreach (XmlNode node in ls_enum) {
                        var item = new RtuEnumeration(_model, this, node);
                        if (item.Name != null) _enumerations.Add(item); else item.Remove();
                    }
                }

                //FUNCTION
                XmlNodeList ls_func = el.GetElementsByTagName("FUNCTION");
                if (ls_func != null) {
                    foreach (XmlNode node in ls_func) {
                        var item = new RtuFunction(_model, this, node);
                        if (item.Name != null) _functions.Add(item); else item.Remove();
                    }
                }

                //FILTER
                XmlNodeList ls_filter = el.GetElementsByTagName("FILTER");
                if (ls_filter != null) {
                    foreach (XmlNode node in ls_filter) {
                        var item = new RtuFilter(_model, this, node);
                        if (item.Name != null) _filters.Add(item); else item.Remove();
                    }
                }

                //CONDITIONS for the CLASS level
                XmlNodeList ls_cond = el.GetElementsByTagName("CLASS_CONDITIONS");
                // The XmlNodeList indexer returns null when the list is empty, so this detects a
                // missing CLASS_CONDITIONS element. Only the first such element is used, and only
                // its direct children named CONDITION.
                if (ls_cond != null && ls_cond[0] != null) {
                    foreach (XmlNode node in ls_cond[0].ChildNodes) {
                        if (node.Name == "CONDITION") {
                            RtuCondition item = new RtuCondition(_model, this, node);
                            if (item.Name != null) _conditions.Add(item); else item.Remove();
                        }
                    }
                }

                //ACTIONS
                XmlNodeList ls_act = el.GetElementsByTagName("CLASS_ACTIONS");
                // Same pattern as the conditions: the first CLASS_ACTIONS element is used, with
                // its direct ACTION children, each bound to this class rather than to an object.
                if (ls_act != null && ls_act[0] != null) {
                    foreach (XmlNode node in ls_act[0].ChildNodes) {
                        if (node.Name == "ACTION") {
                            RtuAction item = new RtuAction(_model, this, node);
                            if (item.Name != null) _actions.Add(item); else item.Remove();
                        }
                    }
                }

                //Objects
                XmlNodeList ls_obj = el.GetElementsByTagName("OBJECTS");
                // Objects come last, so by the time each RtuObject is constructed with this class,
                // its options, bitfields, enumerations, functions, filters, conditions and actions
                // are already filled.
                if (ls_obj != null && ls_obj[0] != null) {
                    foreach (XmlNode node in ls_obj[0].ChildNodes) {
                        if (node.Name == "OBJECT") {
                            RtuObject item = new RtuObject(_model, this, node);
                            // Unlike the other children, every OBJECT is kept without a Name
                            // check, and it is also added to the model's own object registry.
                            _objects.Add(item);
                            _model.AddObject(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verify the existence of for both options and symbol values
        /// </summary>
        public bool ExistsOption(string name) {
            // Returns true for an option that is present with value 0, unlike IsOptionDefined.
            // Names not among the options are looked up in the model's symbol values, and null
            // gives false.
            if (name != null) {
                if (_options != null && _options.ContainsKey(name)) return true;
                return _model.ExistsSymbolValue(name);
            }
            return false;
        }

        public void AppendNameToStringBuilder(StringBuilder sb) {
            if (_name != null) {
                // The dot is written only when the builder already holds text: "A" becomes "A.B"
                // for name "B", while an empty builder becomes "B". A class without a name adds
                // nothing.
                if (sb.Length > 0) sb.Append(".");
                sb.Append(_name);
            }
        }

        /// <summary>
        /// Value of the model symbol
        /// </summary>
        public uint GetSymbolValue(string symbol) {
            return _model.GetSymbolValue(symbol);
        }

        /// <summary>
        /// True if the defined option is not 0
        /// </summary>
        public bool IsOptionDefined(string name) {
            return (name != null && _options != null && _options.ContainsKey(name) && _options[name] != 0);
        }

        /// <summary>
        /// Value of the defined option (return 0 if not defined)
        /// </summary>
        public uint GetOptionValue(string name) {
            // Returns 0 both for a missing option and for one defined as 0; use ExistsOption to
            // tell them apart.
            if (name != null && _options != null && _options.ContainsKey(name)) return _options[name]; else return 0;
        }

        /// <summary>
        /// Return the RtuBitfield with name=name. Null if not found.
        /// </summary>
        public RtuBitfield GetBitfield(string name) {
            if (_bitfields != null && name != null) {
                // Linear search; with duplicate names, the first one parsed wins.
                foreach (RtuBitfield bf in _bitfields) {
                    if (bf.Name == name) return bf;
                }
            }
            return null;
        }

        /// <summary>
        /// Return the RtuEnumeration with name=name. Null if not found.
        /// </summary>
        public RtuEnumeration GetEnumeration(string name) {
            if (_enumerations != null && name != null) {
                foreach (RtuEnumeration en in _enumerations) {
                    if (en.Name == name) return en;
                }
            }
            return null;
        }

        public void Remove() {
            // Tears down options, objects, actions, functions and filters, calling Remove on each
            // child; afterwards the Objects, Actions, Functions and Filters properties return
            // null.
            if (_options != null) { _options.Clear(); _options = null; }

            if (_objects != null) {
                foreach (RtuObject obj in _objects) obj.Remove();
                _objects.Clear(); _objects = null;
            }
            if (_actions != null) {
                foreach (var action in _actions) action.Remove();
                _actions.Clear(); _actions = null;
            }
            if (_functions != null) {
                foreach (var func in _functions) func.Remove();
                _functions.Clear(); _functions = null;
            }
            if (_filters != null) {
                foreach (var filter in _filters) filter.Remove();
                _filters.Clear(); _filters = null;
            }

            _model = null;
            _group = null;
            _name = null;
            _label = null;
            _description = null;
        }

        /// <summary>
        /// Name and Value are both required; without either, the option is only logged and skipped.
        /// </summary>
        private void readXmlOption(XmlNode xml) {
            if (xml != null) {
                var err = false;
                string name = null;
                uint value = 0;
                var el = xml as XmlElement;
                var att = el.Attributes["Name"];
                if (att != null && att.Value != null) name = att.Value; else err = true;
                att = el.Attributes["Value"];
                if (att != null && att.Value != null) value = DataHelper.ParseU32(att.Value); else err = true;

                if (err) {
                    LogHelper.Message.AddDebug("XML Error " + xml.OuterXml);
                    return;
                }

                // Dictionary.Add throws ArgumentException for a name already present, so a
                // duplicate OPTION name aborts the class constructor.
                _options.Add(name, value);
            }
        }
    }
}
