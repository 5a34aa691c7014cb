using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Seal.Elements.Block
{
    /// <summary>
    /// A Pad may accept some PadTypes. 
    /// This object stores this information.
    /// </summary>
    public class BlockPadCapabilities 
    {
       
        private BlockModel _mngr;
        private string _name;
        private string _label;
        private string _description;
        private List<BlockPadType> _types;
        private uint _flags;

        /// <summary>
        /// Types capabilities 
        /// </summary>
        public uint Flags
        {
            get { return _flags; }
        }

        /// <summary>
        /// Constructor 
        /// <param name="mngr">Parent BlockModel.</param>
        /// <param name="name">Name for the capability.</param>
        /// <param name="label">Label (name visible in the GraphEditor).</param>
        /// <param name="description">Description (tooltip in the GraphEditor).</param>
        /// <returns>Returns a new instance of a PadCapabilities.</returns>
        /// </summary>
        public BlockPadCapabilities(BlockModel mngr, string name, string label, string description)
        {
            if (mngr != null)
            {
                _mngr = mngr;
                // The type list is only created when a model is given. With a null model, a later
                // AddPadType call would throw.
                _types = new List<BlockPadType>();
                _name = name;
                _label = label;
                _description = description;
            }
        }

              /// <summary>
        /// Constructor 
        /// <param name="mngr">Parent BlockModel.</param>
        /// <param name="xml">Xml node in the blockmodel xml file.</param>
        /// </summary>
        public BlockPadCapabilities(BlockModel mngr, XmlNode xml)
        {
            if (mngr!=null && xml!=null)
            {
                _mngr = mngr;
                _types = new List<BlockPadType>();
            
                // If the node is not an XmlElement, xmlElem is null and reading its attributes
                // below throws.
                XmlElement xmlElem = xml as XmlElement;
                XmlAttribute xmlAttr;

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

                // GetElementsByTagName searches all descendants, not just direct children. Only
                // the first match is used, and an out-of-range index gives null rather than an
                // exception.
                list = xmlElem.GetElementsByTagName("description");
                if (list != null && list[0]!=null)
                {
                    _description = list[0].InnerText;
                }

                list = xmlElem.GetElementsByTagName("accept");
                if (list != null)
                {
                    foreach (XmlNode node in list)
                    {
                        xmlAttr = node.Attributes["padtype"];
                        if (xmlAttr != null && xmlAttr.Value != null)
                        {
                            BlockPadType padT;
                            // Pad types are resolved by name from the model, so they must already
                            // be registered when this capability is read. Unknown names are
                            // skipped.
                            padT = _mngr.GetPadType(xmlAttr.Value);
                            if (padT != null)
                            {
                                _types.Add(padT);
                                // Flags is the OR of the single bits of all accepted types. For
                                // example, types with flags 1 and 4 give 5.
                                _flags = _flags | padT.Flag;
                            }
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Name of the capabilities.
        /// </summary>
        public string Name
        {
            get{return _name;}
        }

        /// <summary>
        /// Capability label (Name visible in the GraphEditor) of the PadCapabilities.
        /// </summary>
        public string Label
        {
            get{return _label;}
        }

        /// <summary>
        /// Description (Tooltip in the GraphEditor) of the PadCapabilities.
        /// </summary>
        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Accepts a padType in the Pad Capabilities.
        /// <param name="name">Name of the pad type.</param>
        /// </summary>
        public void AddPadType(string name)
        {
            if (name !=null)
            {
                BlockPadType padT;
                padT = _mngr.GetPadType(name);
                if (padT != null)
                {
                    _types.Add(padT);
                    _flags = _flags | padT.Flag;
                }
            }
        }

        /// <summary>
        /// Accepts a padType in the Pad Capabilities.
        /// <param name="padtyp">PadType object (PadType subclass).</param>
        /// </summary>
        public void AddPadType(BlockPadType padtyp)
        {
            if (padtyp != null)
            {
                _types.Add(padtyp);
                _flags = _flags | padtyp.Flag;
            }
        }

        /// <summary>
        /// Returns the first acceptable type in the cap as a padType.
        /// <param name="cap">Pad Cap</param>
        /// <returns>The first PadType acceptable with the cap in input.</returns>
        /// </summary>
        public BlockPadType GetFirstCompatiblePadType(BlockPadCapabilities cap)
        {
            if (cap !=null && _types !=null && _types.Count > 0)
            {
                // This AND holds the bits of types accepted by both capabilities. For example, 5 &
                // 6 gives 4, and 0 means the pads cannot be linked.
                uint thecap = _flags & cap._flags;

                if (thecap != 0)
                {
                    // Types are checked in the order they were added, so the earliest shared type
                    // wins.
                    foreach (BlockPadType t in _types)
                    {
                        uint tflag = t.Flag & thecap;
                        if (tflag != 0)
                        {
                            return t;
                        }

                    }
                }
            }

            return null;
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
            // After this, Flags is 0 and nothing is accepted, but the type list is kept.
            _flags = 0;
        }

        /// <summary>
        /// Checks if the PadType is accepted by the capabilities.
        /// <param name="padtyp">PadType to be checked.</param>
        /// <returns>True if the PadType is accepted by the PadCapabilities.</returns>
        /// </summary>
        public bool IsAcceptedPadType(BlockPadType padtyp)
        {
            // Matching is done only on flag bits, so a type with flag 0 is never accepted.
            if (padtyp!=null && (( padtyp.Flag & _flags)!=0))
            {
                return true;
            }
            return false;
        }
    }
}
