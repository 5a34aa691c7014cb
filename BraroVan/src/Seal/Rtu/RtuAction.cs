/*
 * Holds one action definition read from an XML element, attached either to a class or to one
 * object of that class. The constructor parses the attributes once. Afterwards, the numeric code
 * is read with the GetCode overload that matches CodeFormat: the plain one for non-indexed codes,
 * the one-index form for U8 and U16, and the two-index form for U8U8. Remove detaches the action
 * from its model, class and object.
 */
using System.ComponentModel;
using System.Xml;
using Seal.Logger;
using Seal.Plugins;
using System.Timers;

namespace Seal.Rtu {
    public class RtuAction {
        private RtuModel _model;
        private RtuClass _class;
        private RtuObject _object;
        //parsed attributes
        private uint _code;
        private ActionCodeFormat _codeformat;
        private string _key;
        private string _name;
        private string _label;
        private string _description;

        public bool IsExecutable { get { return _codeformat == ActionCodeFormat.CODE; } }
        public bool IsFlag { get { return _codeformat == ActionCodeFormat.FLG; } }
        /// <summary>
        /// The indexed formats are exactly those that have a GetCode overload taking index values;
        /// the parameterless GetCode returns the parsed code unchanged.
        /// </summary>
        public bool IsIndexed { get { return _codeformat == ActionCodeFormat.U16 || _codeformat == ActionCodeFormat.U8 || _codeformat == ActionCodeFormat.U8U8; } }

        public ActionCodeFormat CodeFormat { get { return _codeformat; } }
        public string Key { get { return _key; } }
        public string Name { get { return _name; } }
        public string Label { get { return _label; } }
        public string Description { get { return _description; } }

        public RtuClass ClassReference { get { return _class; } }
        public RtuObject ObjectReference { get { return _object; } }

        public RtuAction(RtuModel model, RtuClass cls, XmlNode xml) {
            _model = model;
            _class = cls;
            readXml(xml);
        }

        /// <summary>
        /// obj must not be null, since the class reference is taken from it; the action then
        /// belongs to both the object and that object's class.
        /// </summary>
        public RtuAction(RtuModel model, RtuObject obj, XmlNode xml) {
            _model = model;
            _object = obj;
            _class = obj.ClassReference;
            readXml(xml);
        }

        /// <summary>
        /// Get the action code (0 if not defined)
        /// </summary>
        public uint GetCode() {
            return _code;
        }

        /// <summary>
        /// Get the action code with the index as 8/16bit
        /// </summary>
        public uint GetCode(uint idx) {
            // Both one-index forms keep only the upper 16 bits of the parsed code and replace the
            // lower half. Example for U8 with code 0x12340000 and idx 0x1AB: the low byte 0xAB
            // becomes 0xAB00, giving 0x1234AB00, and the idx bits above 8 are dropped.
            if (_codeformat == ActionCodeFormat.U8) return (_code & 0xffff0000) + ((idx & 0xff) << 8);
            // U16 puts the index in the low 16 bits: code 0x12340000 with idx 0x0102 gives
            // 0x12340102.
            if (_codeformat == ActionCodeFormat.U16) return (_code & 0xffff0000) + (idx & 0xffff);
            // Any other format, including U8U8, yields 0.
            return 0;
        }

        /// <summary>
        /// Get the action code with the index 2 times 8bit
        /// </summary>
        public uint GetCode(uint idx2, uint idx1) {
            // idx2 goes to bits 8-15 and idx1 to bits 0-7: code 0x12340000 with idx2 3 and idx1 5
            // gives 0x12340305. The masks keep the parts from overlapping, so the additions act
            // like a bitwise OR.
            if (_codeformat == ActionCodeFormat.U8U8) return (_code & 0xffff0000) + ((idx2 & 0xff) << 8) + (idx1 & 0xff);
            return 0;
        }

        public void Remove() {
            _model = null;
            _object = null;
            _class = null;
            _code = 0;
            _codeformat = ActionCodeFormat.CODE;
            _name = null;
            _label = null;
            _description = null;
        }

        public override string ToString() {
            // Returns null when the Label attribute was missing or after Remove.
            return _label;
        }

        private void readXml(XmlNode xml) {
            if (xml != null) {
                var err = false;
                var el = xml as XmlElement;
                var att = el.Attributes["Key"];
                // Key, CodeFormat, Code, Name and Label are required, but a missing one only marks
                // the element as faulty and leaves that field at its default, so the object is
                // still built.
                if (att != null && att.Value != null) _key = att.Value; else err = true;
                att = el.Attributes["CodeFormat"];
                if (att != null && att.Value != null) _codeformat = DataHelper.ParseActionCodeFormat(att.Value); else err = true;
                att = el.Attributes["Code"];
                if (att != null && att.Value != null) _code = DataHelper.ParseU32(att.Value); else err = true;
                att = el.Attributes["Name"];
                if (att != null && att.Value != null) _name = att.Value; else err = true;
                att = el.Attributes["Label"];
                if (att != null && att.Value != null) _label = att.Value; else err = true;
                att = el.Attributes["Description"];
                if (att != null) _description = att.Value;

                // Faulty elements are only logged at debug level with their full XML; RtuClass
                // then drops the action when Name is null.
                if (err) LogHelper.Message.AddDebug(string.Format("RtuModel: XML TAG {0}", xml.OuterXml));
            }
        }
    }
}
