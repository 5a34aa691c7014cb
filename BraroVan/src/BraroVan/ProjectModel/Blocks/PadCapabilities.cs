/*
 * Keeps a named set of pad types together with a bitmask that is the OR of their Flag values,
 * filled either from constructor arguments plus later AddPadType calls or from an XML element
 * whose "accept" descendants name pad types, which are resolved through the element model manager.
 * Compatibility is decided on the mask. GetFirstCompatiblePadType ANDs two masks and returns the
 * first own type, in insertion order, that shares a bit. IsAcceptedPadType tests one type against
 * the mask. Remove clears the manager, the text fields and the mask, so afterwards nothing is
 * accepted, although the type list itself is kept.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BraroVan.ProjectModel.Blocks
{
    /// <summary>
    /// Pad capability list.
    /// </summary>
    public class PadCapabilities
    {
        /// <summary>
        /// Resolves pad type names for the XML constructor and AddPadType(string); Remove sets it
        /// to null.
        /// </summary>
        private ElementModelManager _mngr;
        
        /// <summary>
        /// Unique document name
        /// </summary>
        public string Name
        {
            get { return this._name; }
        }
        private string _name;

        /// <summary>
        /// User defined docuemnt label
        /// </summary>
        public string Label
        {
            get { return this._label; }
        }
        private string _label;

        /// <summary>
        /// User defined document description
        /// </summary>
        public string Description
        {
            get { return this._description; }
        }
        private string _description;

        /// <summary>
        /// Kept in insertion order with no duplicate check; that order decides which type
        /// GetFirstCompatiblePadType returns.
        /// </summary>
        private List<PadType> _types;
        /// <summary>
        /// OR of every added type's Flag, e.g. types with flags 0x1 and 0x4 give 0x5; adding the
        /// same type twice leaves the mask unchanged.
        /// </summary>
        private UInt32 _flags;

        /// <summary>
        /// With a null manager nothing is assigned, so the type list stays null and the mask stays
        /// 0.
        /// </summary>
        public PadCapabilities(ElementModelManager mngr, string name, string label, string description)
        {
            if (mngr != null)
            {
                this._mngr = mngr;
                this._types = new List<PadType>();
                this._name = name;
                this._label = label;
                this._description = description;
            }
        }

        public PadCapabilities(ElementModelManager mngr, XmlNode xml)
        {
            if (mngr != null && xml != null)
            {
                this._mngr = mngr;
                this._types = new List<PadType>();

                XmlElement e = xml as XmlElement;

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

                // GetElementsByTagName searches all descendants, not only direct children; only
                // the first match's text is used, and the null check on nodes[0] covers the case
                // of no description element.
                XmlNodeList nodes = e.GetElementsByTagName("description");

                if (nodes != null && nodes[0] != null)
                {
                    _description = nodes[0].InnerText;
                }

                // Each accept element's padtype attribute is looked up through the manager;
                // elements without the attribute and names the manager cannot resolve are skipped
                // without error.
                nodes = e.GetElementsByTagName("accept");

                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        attr = node.Attributes["padtype"];

                        if (attr != null && attr.Value != null)
                        {
                            PadType typ = this._mngr.GetPadType(attr.Value);

                            if (typ != null)
                            {
                                this._types.Add(typ);
                                this._flags |= typ.Flag;
                            }
                        }
                    }
                }
            }
        }
        
        public UInt32 Flags
        {
            get { return this._flags; }
        }

        /// <summary>
        /// Add pad type for pad capabilities
        /// </summary>
        /// <param name="name">unique pad type name</param>
        public void AddPadType(string name)
        {
            if (name != null)
            {
                // An unknown name yields null from the manager and the call then changes nothing.
                PadType padtyp = this._mngr.GetPadType(name);
                if (padtyp != null)
                {
                    this._types.Add(padtyp);
                    this._flags |= padtyp.Flag;
                }
            }
        }

        /// <summary>
        /// Add pad type for pad capabilities
        /// </summary>
        /// <param name="padtyp">padtype</param>
        public void AddPadType(PadType padtyp)
        {
            if (padtyp != null)
            {
                this._types.Add(padtyp);
                this._flags |= padtyp.Flag;
            }
        }

        /// <summary>
        /// Get first compatible pad type between two 
        /// pad capabilities
        /// </summary>
        /// <param name="cap">target pad capabilities</param>
        /// <returns>pad type</returns>
        public PadType GetFirstCompatiblePadType(PadCapabilities cap)
        {
            // Example: own types A (0x1) then B (0x4), mask 0x5; the other mask is 0x6, so the AND
            // is 0x4; A fails the test against 0x4 and B is returned. It returns null when either
            // mask is 0, when the argument is null, or when the own list is null or empty.
            if (cap != null && this._types != null && this._types.Count > 0)
            {
                UInt32 flags = this._flags & cap._flags;

                if (flags != 0)
                {
                    foreach (PadType padtyp in this._types)
                    {
                        if ((padtyp.Flag & flags) != 0)
                        {
                            return padtyp;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Remove pad capabilities
        /// </summary>
        public void Remove()
        {
            // The type list is not emptied, but with the mask at 0 IsAcceptedPadType returns false
            // and GetFirstCompatiblePadType returns null for every argument.
            this._mngr = null;
            this._name = null;
            this._label = null;
            this._description = null;
            this._flags = 0;
        }

        /// <summary>
        /// Check whether parameter pad type is accepted
        /// </summary>
        /// <param name="padtyp">pad type to check</param>
        /// <returns>true if is accepted</returns>
        public bool IsAcceptedPadType(PadType padtyp)
        {
            // One shared bit is enough: a type with flag 0x3 is accepted by a mask of 0x1.
            if (padtyp != null && (padtyp.Flag & this._flags) != 0)
            {
                return true;
            }

            return false;
        }
    }
}
