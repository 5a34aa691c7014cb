using System;
using System.Xml;
using System.Windows.Forms;

namespace Seal.Elements.Block
{
    /// <summary>
    /// A padType (e.g. RGB, Boolean, Pulse) is attached to a Pad in the Block.
    /// This object describes the padType specifications. 
    /// </summary>
    public class BlockPadType 
    {
        private uint _flag;
        private BlockModel _mngr;
        private string _name;
        private string _label;
        private string _description;

        /// <summary>
        /// Returns a new instance of a BlockPadType.
        /// <param name="mngr">Parent Block Model</param>
        /// <param name="name">Name the pad type in the editor.</param>
        /// <returns>Returns a new instance of a PadType.</returns>
        /// </summary>
        public BlockPadType(BlockModel mngr, string name, string label, string description)
        {
            if (mngr != null)
            {
                _mngr = mngr;
                // Each new type takes the model's current single-bit flag, and the model moves on
                // to the next bit. For example, if the model starts at 1, the types get 1, 2, 4
                // and so on. After 32 types the shift overflows the uint to 0, and later types get
                // flag 0, which never matches.
                _flag = _mngr.BlockPadTypeFlag;
                _mngr.BlockPadTypeFlag = (uint)(_mngr.BlockPadTypeFlag << 1);
                _name = name;
                _label = label;
                _description = description;
            }
        }

         /// <summary>
        /// Returns a new instance of a BlockPadType.
        /// <param name="mngr">Parent Block Model</param>
        /// <param name="xml">Xml node in the blockmodel xml file.</param>
        /// <returns>Returns a new instance of a PadType.</returns>
        /// </summary>
        public BlockPadType(BlockModel mngr, XmlNode xml)
        {
            if (mngr != null && xml != null)
            {
                _mngr = mngr;
                XmlElement xmlElem = xml as XmlElement;
                XmlAttribute xmlAttr;

                // The flag is taken before any attribute is read, so every XML type uses up a bit,
                // even one with no name.
                _flag = _mngr.BlockPadTypeFlag;
                _mngr.BlockPadTypeFlag = (uint)(_mngr.BlockPadTypeFlag << 1);

                xmlAttr = xmlElem.Attributes["name"];
                if (xmlAttr != null)
                {
                    _name = xmlAttr.Value;
                }

                xmlAttr = xmlElem.Attributes["label"];
                if (xmlAttr != null)
                {
                    _label = xmlAttr.Value;
                }
                XmlNodeList list;

                list = xmlElem.GetElementsByTagName("description");
                if (list != null && list[0] != null)
                {
                    _description = list[0].InnerText;
                }
            }
        }

        /// <summary>
        /// Permits to get the cap flag of the type.
        /// </summary>
        public uint Flag
        {
            get { return _flag; }
        }

        /// <summary>
        /// Name of the padtype (used for debug).
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Label of the padTpe.
        /// </summary>
        public string Label
        {
            get { return _label; }
        }

        /// <summary>
        /// Description of the padTpe.
        /// </summary>
        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Prepare for garbage collection
        /// </summary>
        public void Remove()
        {
            _mngr = null;
            _name = null;
            _label = null;
            _description = null;
            // After Remove, the type matches no capability, and the bit it used is not given back
            // to the model.
            _flag = 0;
        }

    }
}
