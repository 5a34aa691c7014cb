/*
 * Holds one condition definition read from an XML element, attached to a class or to one object of
 * that class. It carries a numeric code and a display label that is built on first use. Its static
 * flag follows the owning class.
 */
using System.ComponentModel;
using System.Xml;
using Seal.Logger;
using Seal.Plugins;

namespace Seal.Rtu {
    public class RtuCondition {
        private RtuModel _model;
        private RtuClass _class;
        private RtuObject _object;
        //parsed attributes
        private string _key;
        private string _tag;
        private string _name;
        private string _shortlabel;
        /// <summary>
        /// This default is kept when the Code attribute is missing.
        /// </summary>
        private uint _code = 0x00ff;
        private string _label;
        private string _description;

        /// <summary>
        /// False when the condition has no class.
        /// </summary>
        public bool IsStatic { get { return (_class != null && _class.IsStatic); } }

        public uint Code { get { return _code; } }

        public string Key { get { return _key; } }
        public string Name { get { return _name; } }
        public string Tag { get { return _tag; } }
        public string ShortLabel { get { return _shortlabel; } }
        public string Label {
            get {
                // The label is built once and cached, so later changes to the object's label are
                // not reflected. Example: object label "Pump 1" with short label "Alarm" gives
                // "Pump 1 Alarm". If the object's label equals the short label, the key form is
                // used instead, for example "Alarm K1".
                if (_label == null) {
                    // Class-level conditions have no object reference, so they use "shortLabel key".
                    if (_object != null && _object.Label != _shortlabel) _label = string.Format("{0} {1}", _object.Label, _shortlabel);
                    else _label = string.Format("{0} {1}", _shortlabel, _key);
                }
                return _label;
            }
        }
        public string Description { get { return _description; } }

        public RtuClass ClassReference { get { return _class; } }
        public RtuObject ObjectReference { get { return _object; } }


        public RtuCondition(RtuModel model, RtuClass cls, XmlNode xml) {
            _model = model;
            _class = cls;
            readXml(xml);
        }

        /// <summary>
        /// obj must not be null; the class comes from its ClassReference.
        /// </summary>
        public RtuCondition(RtuModel model, RtuObject obj, XmlNode xml) {
            _model = model;
            _object = obj;
            _class = obj.ClassReference;
            readXml(xml);
        }

        /// <summary>
        /// Detaches the model and object and clears the parsed strings; a label that was already
        /// built stays cached.
        /// </summary>
        public void Remove() {
            _model = null;
            _object = null;
            _tag = null;
            _name = null;
            _shortlabel = null;
            _description = null;
        }

        private void readXml(XmlNode xml) {
            if (xml != null) {
                var err = false;
                var el = xml as XmlElement;
                // Key, Code, Tag, Name and Label are required, but a missing one is only logged.
                // Label counts as present even when its value is empty.
                var att = el.Attributes["Key"];
                if (att != null && att.Value != null) _key = att.Value; else err = true;
                att = el.Attributes["Code"];
                if (att != null && att.Value != null) _code = DataHelper.ParseU32(att.Value); else err = true;
                att = el.Attributes["Tag"];
                if (att != null && att.Value != null) _tag = att.Value; else err = true;
                att = el.Attributes["Name"];
                if (att != null && att.Value != null) _name = att.Value; else err = true;
                att = el.Attributes["Label"];
                if (att != null) _shortlabel = att.Value; else err = true;
                att = el.Attributes["Description"];
                if (att != null) _description = att.Value;

                // Faulty elements are only logged at debug level; RtuClass then drops conditions
                // whose Name is null.
                if (err) LogHelper.Message.AddDebug(string.Format("RtuModel: XML TAG {0}", xml.OuterXml));
            }
        }

    }
}
