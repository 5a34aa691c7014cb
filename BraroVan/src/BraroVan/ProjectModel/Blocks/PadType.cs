/*
 * Describes one kind of pad by name, label and description, read either from arguments or from an
 * XML element. Each one gets a distinct single-bit flag from a counter shared by every instance,
 * so several pad types can be ORed into one uint mask and tested bit by bit. Remove blanks the
 * instance and zeroes its flag.
 */
using System.Xml;

namespace BraroVan.ProjectModel.Blocks
{
    public class PadType
    {
        /// <summary>
        /// Doubles on each construction with a manager: the first type gets 0x1, the next 0x2, then
        /// 0x4. After 32 types the shift leaves a uint with no bits set, so any later type gets
        /// flag 0.
        /// </summary>
        static uint _nextFlag = 0x1;

        uint _flag;
        ElementModelManager _mngr;

        string _name;
        string _label;
        string _description;

        public PadType(ElementModelManager mngr, string name, string label, string description)
        {
            if (mngr != null)
            {
                _mngr = mngr;
                // The flag is taken only when a manager is given; with a null manager the counter
                // does not advance and the flag stays 0.
                _flag = _nextFlag;
                _nextFlag = _nextFlag << 1;

                _name = name;
                _label = label;
                _description = description;
            }
        }
        public PadType(ElementModelManager mngr, XmlNode xml)
        {
            if (mngr != null && xml != null)
            {
                _mngr = mngr;
                XmlElement e = xml as XmlElement;

                _flag = _nextFlag;
                _nextFlag = _nextFlag << 1;

                XmlAttribute attr = e.Attributes["name"];
                if (attr != null)
                {
                    _name = attr.Value;
                }
                attr = e.Attributes["label"];
                if (attr != null)
                {
                    _label = attr.Value;
                }
                // Only the first description element found at any depth is read. When none exists
                // the list's indexer returns null, and the description stays null.
                XmlNodeList nodes = e.GetElementsByTagName("description");
                if (nodes != null)
                {
                    if (nodes[0] != null)
                    {
                        _description = nodes[0].InnerText;
                    }
                }
            }
        }

        public uint Flag
        {
            get
            {
                return _flag;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
        }
        public string Label
        {
            get
            {
                return _label;
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
        }

        /// <summary>
        /// The counter is not rolled back, so the removed type's bit is never handed out again.
        /// </summary>
        public void Remove()
        {
            _mngr = null;
            _name = null;
            _label = null;
            _description = null;
            _flag = 0;
        }
    }
}
