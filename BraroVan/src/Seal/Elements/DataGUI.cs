/*
 * Supplies naming, ordering and cross-reference objects for data elements. DataLabelTopic and
 * DataNameTopic build labels and dotted names from fixed parts plus an optional instance index.
 * They cache the built string until the index changes, and they can parse such a string back to
 * recover the index. DataOrderTopic sorts by four integer weights. ElementDataReference joins a
 * source and a destination IElementData under a reference id and registers itself in the
 * References list of both ends. ElementDataReferenceList holds those entries and tears them down
 * through ElementDataReference.Remove, which also takes the entry out of each end's list and out
 * of the document.
 */
using System;
using System.Collections.Generic;
using Seal.Elements;
using System.Text;
using Seal.Renderer;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using Seal.Document;

namespace Seal.Elements
{
    /// <summary>
    /// Builds a label from a fixed prefix and an index, so "T" with index 4 gives "T4". A custom
    /// label, when set, replaces the built one.
    /// </summary>
    public class DataLabelTopic
    {
        /// <summary>
        /// -1 means no index, and Label then shows the prefix alone.
        /// </summary>
        int _topicIdx = -1;
        string _topicLabel;
        string _customlabel;
        /// <summary>
        /// Cache for the built label; the Index setter clears it only when the index actually
        /// changes.
        /// </summary>
        string _label;

        public static int MAX_LABEL_LENGHT = 7;

        public DataLabelTopic(string label)
        {
            _topicIdx = -1;
            _topicLabel = label;
            _customlabel = null;
        }

        //Methods
        public bool ParseIndex(string value)
        {
            int i;
            // Accepts only strings that start with the prefix and whose remainder, after every
            // occurrence of the prefix is removed, parses as an integer: with prefix "T", "T12"
            // sets index 12. A match also drops the custom label, so the built label shows again.
            if (value!=null && value!=string.Empty && value.StartsWith(_topicLabel) && Int32.TryParse(value.Replace(_topicLabel,string.Empty),out i))
            {
                this.Index = i;
                _customlabel = null;
                return true;
            }
            return false;
        }

        //Properties
        public int Index { get { return _topicIdx; } set { if(value!=_topicIdx) { _topicIdx=value;_label=null;}} }

        //Methods
        public int UpdateIndex(int idx)
        {
            // Numbering step for a run of topics. A topic without a custom label takes idx and
            // hands idx+1 back for the next topic. A topic with a custom label keeps its index and
            // passes idx on unchanged. Starting at 0 over three topics where the second is custom,
            // the first gets 0, the second is skipped and the third gets 1.
            if (_customlabel == null)
            {
                this.Index = idx++;
            }
            return idx;
        }

        /// <summary>
        /// Clears the prefix, index and both labels, so a later Label call builds from no parts.
        /// </summary>
        public void Remove()
        {
            _topicIdx = -1;
            _topicLabel = null;
            _customlabel = null;
            _label = null;
        }

        //Properties
        public string Label
        {
            get
            {
                // A custom label takes precedence over the cached one and is never cached itself.
                if (_customlabel != null)
                {
                    return _customlabel;
                }

                // Built once and reused until Index changes; the index is appended only when it is
                // 0 or more.
                if (_label == null)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(_topicLabel);
                    if (_topicIdx >= 0) sb.Append(_topicIdx.ToString());
                    _label = sb.ToString();
                }
                return _label;
            }
        }

        /// <summary>
        /// Setting this leaves the cached built label alone, so setting it back to null shows the
        /// built label again.
        /// </summary>
        public string CustomLabel { get { return _customlabel; } set { _customlabel = value; } }

        public override string ToString()
        {
            return this.Label;
        }
    }

    /// <summary>
    /// Builds dotted names from up to three fixed parts (prefix, class, suffix) and an optional
    /// index. With prefix "A", class "B", suffix "C" and index 2, Group is "A.B", ClassName
    /// "A.B.C", Name "A.B.C.2" and Id 3. Null parts are skipped together with their dots. An
    /// instance with index -1 acts as a template from which GetInstance makes indexed copies.
    /// </summary>
    public class DataNameTopic
    {
        /// <summary>
        /// -1 marks a template with no instance index; IsValid is false then.
        /// </summary>
        int _topicIdx = -1;
        string _topicClassPrefix;
        string _topicClass;
        string _topicClassSuffix;
        /// <summary>
        /// _group, _typename and _name cache the built strings, and only _name includes the index.
        /// </summary>
        string _group;
        string _typename;
        string _name;

        public DataNameTopic(string name)
        {
            _topicClass = name;
        }

        public DataNameTopic(string prefix, string name)
        {
            _topicClassPrefix = prefix;
            _topicClass = name;
        }

        public DataNameTopic(string prefix, string name, string suffix)
        {
            _topicClassPrefix = prefix;
            _topicClass = name;
            _topicClassSuffix = suffix;
        }

        public DataNameTopic(string prefix, string name, string suffix, int idx)
        {
            _topicClassPrefix = prefix;
            _topicClass = name;
            _topicClassSuffix = suffix;
            _topicIdx = idx;
        }

        //Properties
        public bool IsValid { get { return _topicIdx >= 0;} }
        /// <summary>
        /// One-based form of the index, so a template at -1 gives 0.
        /// </summary>
        public int Id { get { return _topicIdx + 1; } }
        /// <summary>
        /// Changing the index drops only the cached Name, since Group and ClassName do not contain
        /// the index.
        /// </summary>
        public int Index { get { return _topicIdx; } set { if (value != _topicIdx) { _topicIdx = value; _name = null; } } }
        public string Group
        {
            get
            {
                // Prefix and class joined by a dot, without suffix or index, built on first use.
                if (_group == null)
                {
                    StringBuilder sb = new StringBuilder();
                    if (_topicClassPrefix != null) sb.Append(_topicClassPrefix);
                    if (_topicClass != null)
                    {
                        if (sb.Length>0) sb.Append(".");
                        sb.Append(_topicClass);
                    }
                    _group = sb.ToString();
                }
                return _group;
            }
        }
        public string ClassName
        {
            get
            {
                // Group plus the suffix; the Name getter also fills this cache when it runs first.
                if (_typename == null)
                {
                    StringBuilder sb = new StringBuilder();
                    if (_topicClassPrefix != null) sb.Append(_topicClassPrefix);
                    if (_topicClass != null)
                    {
                        if (sb.Length > 0) sb.Append(".");
                        sb.Append(_topicClass);
                    }
                    if (_topicClassSuffix != null)
                    {
                        if (sb.Length > 0) sb.Append(".");
                        sb.Append(_topicClassSuffix);
                    }
                    _typename = sb.ToString();
                }
                return _typename;
            }
        }
        public string Name
        {
            get
            {
                if (_name == null)
                {
                    StringBuilder sb = new StringBuilder();
                    if (_topicClassPrefix != null) sb.Append(_topicClassPrefix);
                    if (_topicClass != null) 
                    {
                        if (sb.Length > 0) sb.Append(".");
                        sb.Append(_topicClass);
                    }
                    if (_topicClassSuffix != null)
                    {
                        if (sb.Length > 0) sb.Append(".");
                        sb.Append(_topicClassSuffix);
                    }
                    // Keeps an already cached class name; both are built from the same parts.
                    if (_typename == null) _typename = sb.ToString();
                    // For a template (index -1) Name equals ClassName, e.g. "A.B.C"; otherwise the
                    // index is appended after a dot.
                    if (_topicIdx >= 0)
                    {
                        if (sb.Length > 0) sb.Append(".");
                        sb.Append(_topicIdx.ToString());
                        _name = sb.ToString();
                    }
                    else
                    {
                        _name = _typename;
                    }
                }
                return _name;
            }
        }

        //Methods
        public DataNameTopic GetInstance(int idx)
        {
            // Only a template (index -1) with a class can produce an instance. An already indexed
            // topic, or one cleared by Remove, returns null.
            if (_topicIdx == -1 && _topicClass!=null)
            {
                return new DataNameTopic(_topicClassPrefix, _topicClass, _topicClassSuffix, idx);
            }
            return null;
        }

        public DataNameTopic GetInstance(string value)
        {
            if (_topicIdx == -1 && _topicClass != null && value != null && value != string.Empty)
            {
                // Splits e.g. "A.B.3" into three terms. The last term counts as the index only if
                // it parses, and j then points at the last name term.
                string[] terms = value.Split(new char[] { '.' });
                if (terms.Length > 1)
                {
                    int j = terms.Length - 1;
                    int i;
                    // When the last term is not numeric, TryParse leaves i at 0, so "A.B.C"
                    // against a matching template yields an instance with index 0.
                    if (Int32.TryParse(terms[j], out i))
                    {
                        j--;
                    }

                    // j selects how many name parts the string has: 0 means class only, 1 means
                    // prefix and class, 2 means all three. The template's parts must match
                    // exactly, including a null prefix or suffix where the string has none.
                    // Example: a template with parts A, B, null and the input "A.B.3" give j 1 and
                    // an instance with index 3.
                    if (j == 0 && _topicClassPrefix == null && _topicClass == terms[0] && _topicClassSuffix == null)
                    {
                        return new DataNameTopic(null, _topicClass, null, i);
                    }
                    if (j == 1 && _topicClassPrefix == terms[0] && _topicClass == terms[1] && _topicClassSuffix == null)
                    {
                        return new DataNameTopic(_topicClassPrefix, _topicClass, null, i);
                    }
                    if (j == 2 && _topicClassPrefix == terms[0] && _topicClass == terms[1] && _topicClassSuffix == terms[2])
                    {
                        return new DataNameTopic(_topicClassPrefix, _topicClass, _topicClassSuffix, i);
                    }
                }
            }
            // A null, empty or single-term string, or any mismatch, ends here with null.
            return null;
        }

        public bool ParseIndex(string value)
        {
            if (value != null && value != string.Empty)
            {
                // Unlike GetInstance, this updates this topic in place, and it also accepts a
                // single term.
                string[] terms = value.Split(new char[] { '.' });
                if (terms.Length > 1)
                {
                    int j = terms.Length - 1;
                    int i;
                    if (Int32.TryParse(terms[j], out i))
                    {
                        j--;
                        // The index is stored before the name parts are compared, so it is kept
                        // even when the method then returns false.
                        this.Index = i;
                    }

                    if (j == 0)
                    {
                        return _topicClassPrefix == null && _topicClass == terms[0] && _topicClassSuffix == null;
                    }
                    if (j == 1)
                    {
                        return _topicClassPrefix == terms[0] && _topicClass == terms[1] && _topicClassSuffix == null;
                    }
                    else
                    {
                        // With three or more name terms only the first three are compared; further
                        // terms are not checked.
                        return _topicClassPrefix == terms[0] && _topicClass == terms[1] && _topicClassSuffix == terms[2];
                    }
                }
                else
                {
                    // One term such as "B" is compared with the class only, without checking
                    // prefix or suffix, and leaves the index untouched.
                    return _topicClass == terms[0];
                }
            }
            return false;
        }

        //Methods
        public int UpdateIndex(string clsname, int idx)
        {
            // Same numbering step as DataLabelTopic.UpdateIndex, but keyed on ClassName. Only
            // topics of class clsname take idx and return idx+1 to continue the count; topics of
            // other classes pass idx through unchanged.
            if (ClassName == clsname)
            {
                this.Index = idx++;
            }
            return idx;
        }

        public void Remove()
        {
            // Clears the parts and the cached group and name, leaving an index -1 entry with no
            // class, so GetInstance returns null for it afterwards.
            _topicIdx = -1;
            _topicClassPrefix = null;
            _topicClass = null;
            _topicClassSuffix = null;
            _group = null;
            _name = null;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }

    /// <summary>
    /// Orders by four weights compared in turn, and the first weight that differs decides.
    /// (1,2,9,9) sorts before (1,3,0,0) because the second weight settles it.
    /// </summary>
    public class DataOrderTopic : IComparable<DataOrderTopic>
    {
        /// <summary>
        /// Always four entries; Weights returns this array itself, so writes through it change the
        /// ordering.
        /// </summary>
        int[] _weights = new int[4];
        public DataOrderTopic(int w0, int w1, int w2, int w3)
        {
            _weights[0] = w0; _weights[1] = w1; _weights[2] = w2; _weights[3] = w3;
        }

        //Properties
        public int[] Weights { get { return _weights; } }

        //Methods
        public int CompareTo(DataOrderTopic order)
        {
            if (_weights[0] == order.Weights[0])
            {
                if (_weights[1] == order.Weights[1])
                {
                    if (_weights[2] == order.Weights[2])
                    {
                        return _weights[3].CompareTo(order.Weights[3]);
                    }
                    else
                    {
                        return _weights[2].CompareTo(order.Weights[2]);
                    }
                }
                else
                {
                    return _weights[1].CompareTo(order.Weights[1]);
                }
            }
            else
            {
                return _weights[0].CompareTo(order.Weights[0]);
            }
        }
    }

    /// <summary>
    /// Links a source and a destination data element under a reference id. Built with all parts
    /// present, it is IsAssigned and sits in the References list of both ends until Remove detaches
    /// it.
    /// </summary>
    public class ElementDataReference
    {
        private ProjectDocument _document;
        private String _name;
        private string _label;
        private String _referenceId;
        private bool _isAssigned = false;

        //data
        private IElementData _dataSource = null;
        private IElementData _dataDestination = null;

        //Constructors
        public ElementDataReference(ProjectDocument doc, string refid, IElementData src, IElementData dst)
        {
            _document = doc;
            _dataSource = src;_dataDestination = dst;

            // All four inputs must be present. Otherwise the object stays unassigned, with null
            // name and label, and is not registered with either end.
            if (_document != null && _dataSource != null && _dataDestination != null && refid != null)
            {
                // Here the name comes from DataHelper, while the XML constructor joins the two
                // names with a dot.
                _name = DataHelper.StringElementName(_dataSource.Name, _dataDestination.Name);
                _referenceId = refid;
                _isAssigned = true;

                StringBuilder sb = new StringBuilder();
                // The label reads "[R1](X)-(Y)" for reference id R1 and element labels X and Y; a
                // null element label drops its part.
                sb.Append("["+_referenceId +"]");
                if (_dataSource.Label!=null) sb.Append("(" + _dataSource.Label + ")");
                if (_dataDestination.Label!=null) sb.Append("-(" + _dataDestination.Label + ")");
                _label = sb.ToString();

                // Registration makes both ends list this reference; AddReference ignores an object
                // that is already listed.
                _dataSource.References.AddReference(this); _dataDestination.References.AddReference(this);
            }
        }

        /// <summary>
        /// Rebuilds a reference from an XREF element as written by WriteToXml. The stored Name
        /// attribute is not read; the name is recomputed from the two ends.
        /// </summary>
        public ElementDataReference(ProjectDocument doc, XmlNode xml)
        {
            if (xml != null)
            {
                _document = doc;
                XmlElement element = xml as XmlElement;
                XmlAttribute attrib;
                attrib = element.Attributes["Label"];
                if (attrib != null) _label = attrib.Value;
                attrib = element.Attributes["RefId"];
                if (attrib != null && attrib.Value != null) _referenceId = attrib.Value;
                
                attrib = element.Attributes["Source"];
                if (attrib != null && attrib.Value != null)
                {
                    // Ends are looked up by name through the document, so the result depends on
                    // which data the document can find at this point.
                    _dataSource = _document.GetData(attrib.Value);
                }
                attrib = element.Attributes["Destination"];
                if (attrib != null && attrib.Value != null)
                {
                    _dataDestination = _document.GetData(attrib.Value);
                }

                // As in the other constructor, registration and IsAssigned need the document, the
                // reference id and both ends resolved.
                if (_document != null && _referenceId != null && _dataSource != null && _dataDestination != null)
                {
                    _name = _dataSource.Name + "." + _dataDestination.Name;
                    _isAssigned = true;

                    _dataSource.References.AddReference(this); _dataDestination.References.AddReference(this);

                    // Used only when the XML has no Label attribute; this form has no parentheses,
                    // e.g. "[R1]X-Y".
                    if (_label == null)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("[" + _referenceId + "]");
                        if (_dataSource.Label != null) sb.Append(_dataSource.Label);
                        if (_dataDestination.Label != null) sb.Append("-" + _dataDestination.Label);
                        _label = sb.ToString();
                    }
                }
            }
        }

        //Properties
        public bool IsAssigned { get { return _isAssigned; } }
        public string ReferenceID { get { return _referenceId; } }
        public string Name { get { return _name; } }
        /// <summary>
        /// A missing label reads as "UNDEF", but WriteToXml writes only a label that is really set.
        /// </summary>
        public string Label { get { if (_label == null) return "UNDEF"; else return _label; } }
        public IElementData DataSource { get { return _dataSource; } }
        public IElementData DataDestination { get { return _dataDestination; } }
        public ProjectDocument Document { get { return _document; } }


        //Methods
        public bool Contains(IElementData data)
        {
            // Matches by element name on either end, not by object identity, so a different object
            // with the same name also counts.
            if (data != null && _dataDestination != null && _dataDestination.Name != null && _dataDestination.Name == data.Name) return true;
            if (data != null && _dataSource != null && _dataSource.Name != null && _dataSource.Name == data.Name) return true;
            return false;
        }

        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;

                // Writes one XREF child carrying the attributes the XML constructor reads back.
                // Each optional attribute is written only when its value is present.
                XmlElement el = doc.CreateElement("XREF");
                XmlNode nel = el;

                XmlAttribute attrib = doc.CreateAttribute("Name");
                attrib.Value = _name;
                el.Attributes.Append(attrib);
                if (_referenceId != null)
                {
                    attrib = doc.CreateAttribute("RefId");
                    attrib.Value = _referenceId;
                    el.Attributes.Append(attrib);
                }
                if (_dataSource != null && _dataSource.Name != null)
                {
                    attrib = doc.CreateAttribute("Source");
                    attrib.Value = _dataSource.Name;
                    el.Attributes.Append(attrib);
                }
                if (_dataDestination != null && _dataDestination.Name != null)
                {
                    attrib = doc.CreateAttribute("Destination");
                    attrib.Value = _dataDestination.Name;
                    el.Attributes.Append(attrib);
                }
                if (_label != null)
                {
                    attrib = doc.CreateAttribute("Label");
                    attrib.Value = _label;
                    el.Attributes.Append(attrib);
                }
                //finish
                xml.AppendChild(nel);
            }
        }

        /// <summary>
        /// Each end is unregistered before its field is nulled, because the field is the only path
        /// to that end's list. After this the reference is in no list, and Contains is false for
        /// any data.
        /// </summary>
        public void Remove()
        {
            if (_dataSource != null)
            {
                _dataSource.References.RemoveReference(this); _dataSource = null;
            }

            if (_dataDestination != null)
            {
                _dataDestination.References.RemoveReference(this); _dataDestination = null;
            }

            if (_document != null)
            {
                _document.RemoveReference(this); _document = null;
            }

            _name = null;
            _label = null;
        }
    }

    /// <summary>
    /// Holds the references attached to one data element, without repeating an object.
    /// </summary>
    public class ElementDataReferenceList
    {
        private List<ElementDataReference> _referenceList;

        //Constructors
        public ElementDataReferenceList()
        {
            _referenceList = new List<ElementDataReference>();
        }

        //Methods
        public bool ContainsRefId(string refid)
        {
            if (_referenceList != null)
            {
                foreach (ElementDataReference reference in _referenceList)
                {
                    // Linear search; the first entry with an equal id decides.
                    if (reference.ReferenceID == refid) return true;
                }
            }
            return false;
        }

        public IElementData GetRefIdDataSource(string refid)
        {
            if (_referenceList != null)
            {
                foreach (ElementDataReference reference in _referenceList)
                {
                    // Returns the source of the first entry with this id; later entries with the
                    // same id are not looked at.
                    if (reference.ReferenceID == refid) return reference.DataSource;
                }
            }
            return null;
        }

        public void RemoveRefId(string refid)
        {
            if (_referenceList != null && _referenceList.Count > 0)
            {
                // Works on a copy because reference.Remove calls RemoveReference on its ends'
                // lists, which can include this one. Removing from a List while a foreach runs
                // over it throws InvalidOperationException.
                ElementDataReference[] arraylist = new ElementDataReference[_referenceList.Count];
                _referenceList.CopyTo(arraylist, 0);

                foreach (ElementDataReference reference in arraylist)
                {
                    if (reference.ReferenceID == refid)
                    {
                        reference.Remove();
                    }
                }
            }
        }

        public void AddReference(ElementDataReference reference)
        {
            // Duplicates are found with List.Contains, so the same object is added once.
            if (reference != null && _referenceList != null && !_referenceList.Contains(reference))
            {
                _referenceList.Add(reference);
            }
        }

        public void RemoveReference(ElementDataReference reference)
        {
            if ( _referenceList != null && reference != null)
            {
                _referenceList.Remove(reference);
            }
        }

        public void CopyTo(ElementDataReferenceList dst)
        {
            // Adds the same reference objects to dst, not copies; ones dst already holds are
            // skipped.
            foreach (ElementDataReference reference in _referenceList)
            {
                dst.AddReference(reference);
            }
        }

        public void Clear()
        {
            if (_referenceList != null)
            {
                // Snapshot for the same reason as in RemoveRefId; each Remove also takes the entry
                // out of the other end's list and out of the document.
                ElementDataReference[] arraylist = new ElementDataReference[_referenceList.Count];
                _referenceList.CopyTo(arraylist, 0);

                foreach (ElementDataReference reference in arraylist)
                {
                    reference.Remove();
                }

                // Empties whatever is still listed after the loop.
                _referenceList.Clear();
            }
        }

        public void Remove()
        {
            if (_referenceList != null)
            {
                ElementDataReference[] arraylist = new ElementDataReference[_referenceList.Count];
                _referenceList.CopyTo(arraylist, 0);

                foreach (ElementDataReference reference in arraylist)
                {
                    reference.Remove();
                }

                _referenceList.Clear();
                // Unlike Clear, this also drops the list, after which the null checks make
                // ContainsRefId, AddReference and the other guarded methods do nothing.
                _referenceList = null;
            }
        }
    }
}
