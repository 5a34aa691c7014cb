/*
 * Builds a tree of named fields from XML, where each field maps a key, a list position or an index
 * pair to a tag string. A root field is attached to an RtuObject, and each nested field takes its
 * object from its parent, so every field in one tree refers to the same object. readXml reads the
 * attributes and then recursively builds children from the FIELD child nodes of the first FIELDS
 * element. The GetTagName overloads resolve a tag by walking one to three levels of children,
 * mixing positions and keys. AppendFieldNameToStringBuilder composes a dotted path from the object
 * down to the field.
 */
namespace Seal.Rtu
{
using System.Text;
using System;
using System.Xml;
using System.Collections.Generic;
    public class RtuField
    {
        public int Index1 { get { return _index1; } }
        public int Index2 { get { return _index2; } }
        public string Key { get { return _key; } }
        public string Name { get { return _name; } }
        public string Tag { get { return _tag; } }
        public string Label { get { return _label; } }
        public string Description { get { return _description; } }
        public RtuClass ClassReference { get { return _object.ClassReference; } }
        public RtuObject ObjectReference { get { return _object; } }
        public List<RtuField> Fields { get { return _children; } }

        private RtuModel _model;
        private RtuObject _object;
        private RtuField _parent;
        private List<RtuField> _children;
        /// <summary>
        /// Both indices stay -1 unless the XML supplies Index1 or Index2, so GetTagName(int, int)
        /// with (-1, -1) matches children that set neither.
        /// </summary>
        private int _index1 = -1;
        private int _index2 = -1;

        private string _tag;
        private string _tagtype;
        private string _tagvaluetype;

        private string _key;
        private string _name;
        private string _label;
        private string _description;

        public RtuField(RtuModel model, RtuObject obj, XmlNode xml)
        {
            _model = model;
            _object = obj;

            _children = new List<RtuField>();

            readXml(xml);
        }

        /// <summary>
        /// parent must be non-null; its ObjectReference is reused so that nested fields share the
        /// root's object.
        /// </summary>
        public RtuField(RtuModel model, RtuField parent, XmlNode xml)
        {
            _model = model;
            _object = parent.ObjectReference;

            _parent = parent;

            _children = new List<RtuField>();

            readXml(xml);
        }

        /// <summary>
        /// Builds the path from the top down: the parent chain runs first and the object only at
        /// the root, so object "Pump", parent "Status" and this field "Alarm" give
        /// "Pump.Status.Alarm". A field with a null name appends nothing, not even its ancestors'
        /// part.
        /// </summary>
        public void AppendFieldNameToStringBuilder(StringBuilder sb)
        {
            if (_name != null)
            {
                if (_parent != null) _parent.AppendFieldNameToStringBuilder(sb);
                else if (_object != null) _object.AppendNameToStringBuilder(sb);
                if (sb.Length > 0) sb.Append(".");
                sb.Append(_name);
            }
        }

        /// <summary>
        /// Uses the position in _children, not the Index1 attribute, and returns null for a
        /// position past the end.
        /// </summary>
        public string GetTagName(int idx)
        {
            if (_children != null && idx < _children.Count)
            {
                RtuField field = _children[idx];
                if (field != null) return field.Tag;
            }
            return null;
        }

        /// <summary>
        /// Matches the Index1 and Index2 attribute values rather than list positions, and returns
        /// the first hit.
        /// </summary>
        public string GetTagName(int idx1, int idx2)
        {
            if (_children != null)
            {
                foreach (RtuField field in _children)
                {
                    if (field.Index1 == idx1 && field.Index2 == idx2) return field.Tag;
                }
            }
            return null;
        }

        public string GetTagName(string key)
        {
            if (_children != null && key != null)
            {
                foreach (RtuField field in _children)
                {
                    if (field.Key == key) return field.Tag;
                }
            }
            return null;
        }

        public string GetTagName(int idx, string subkey)
        {
            if (_children != null && idx < _children.Count)
            {
                RtuField field = _children[idx];
                if (field != null) return field.GetTagName(subkey);
            }
            return null;
        }

        public string GetTagName(string key, int subidx)
        {
            if (_children != null && key != null)
            {
                foreach (RtuField field in _children)
                {
                    if (field.Key == key) return field.GetTagName(subidx);
                }
            }

            return null;
        }

        /// <summary>
        /// Chains three levels: GetTagName("A", 2, "B") finds the first child keyed "A", takes that
        /// child's child at position 2, and returns the tag of its child keyed "B", or null if any
        /// step fails.
        /// </summary>
        public string GetTagName(string key, int subidx, string subsubkey)
        {
            if (_children != null && key != null)
            {
                foreach (RtuField field in _children)
                {
                    if (field.Key == key) return field.GetTagName(subidx, subsubkey);
                }
            }
            return null;
        }
        public string GetTagName(string key, string subkey)
        {
            if (_children != null && key != null && subkey != null)
            {
                foreach (RtuField field in _children)
                {
                    if (field.Key == key) return field.GetTagName(subkey);
                }
            }
            return null;
        }

        public string GetTagName(int idx, string subkey, int subidx)
        {
            if (_children != null && idx < _children.Count)
            {
                RtuField field = _children[idx];
                if (field != null) return field.GetTagName(subkey, subidx);
            }
            return null;
        }

        public string GetTagName(int idx, string subkey, int subidx, string subsubkey)
        {
            if (_children != null && idx < _children.Count)
            {
                RtuField field = _children[idx];
                if (field != null) return field.GetTagName(subkey, subidx, subsubkey);
            }
            return null;
        }

        /// <summary>
        /// Children are removed depth-first before the list is dropped, and afterwards every
        /// GetTagName overload returns null because _children is null.
        /// </summary>
        public void Remove()
        {
            if (_children != null)
            {
                foreach (RtuField field in _children) field.Remove();
                _children.Clear();
                _children = null;
            }
            _model = null;
            _object = null;
            _tag = null;
            _tagtype = null;
            _tagvaluetype = null;
            _name = null;
            _label = null;
            _description = null;
        }

        private void readXml(XmlNode xml)
        {
            if (xml != null)
            {
                bool error = false;

                //Object Attributes
                XmlElement element = xml as XmlElement;
                XmlAttribute xmlAttribute;

                //Index
                xmlAttribute = element.Attributes["Index1"];
                // Index attributes are optional, and a missing one keeps the -1 default.
                if (xmlAttribute != null && xmlAttribute.Value != null) _index1 = DataHelper.ParseS32(xmlAttribute.Value);
                xmlAttribute = element.Attributes["Index2"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _index2 = DataHelper.ParseS32(xmlAttribute.Value);


                xmlAttribute = element.Attributes["Key"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _key = xmlAttribute.Value;
                else error = true;

                xmlAttribute = element.Attributes["Tag"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _tag = xmlAttribute.Value;
                else error = true;
                xmlAttribute = element.Attributes["TagType"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _tagtype = xmlAttribute.Value;
                xmlAttribute = element.Attributes["TagValueType"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _tagvaluetype = xmlAttribute.Value;

                xmlAttribute = element.Attributes["Name"];
                if (xmlAttribute != null && xmlAttribute.Value != null) _name = xmlAttribute.Value;
                else error = true;

                xmlAttribute = element.Attributes["Label"];
                if (xmlAttribute != null) _label = xmlAttribute.Value;
                else error = true;

                xmlAttribute = element.Attributes["Description"];
                if (xmlAttribute != null) _description = xmlAttribute.Value;


                // Key, Tag, Name and Label are required. When one is missing, the XML is logged
                // and children are not read, though the attributes read so far stay set.
                if (error) { Seal.Logger.LogHelper.Message.AddDebug(String.Format("RtuModel: XML TAG {0}", xml.OuterXml)); return; }

                // GetElementsByTagName searches all descendants, so fields[0] is the first FIELDS
                // element in document order; XmlNodeList's indexer returns null when there is
                // none.
                XmlNodeList fields = element.GetElementsByTagName("FIELDS");
                if (fields != null && fields[0] != null)
                {
                    foreach (XmlNode fieldxml in fields[0].ChildNodes)
                    {
                        // Only child nodes named FIELD become fields, so text, comments and other
                        // elements under FIELDS are skipped.
                        if (fieldxml.Name == "FIELD")
                        {
                            RtuField field = new RtuField(_model, this, fieldxml);
                            // Only the Key decides whether a child is kept, so a child with a Key
                            // but a missing Tag or Name is still added, without its own children.
                            if (field.Key != null) _children.Add(field);
                            else field.Remove();
                        }
                    }
                }
            }
        }

    }
}
