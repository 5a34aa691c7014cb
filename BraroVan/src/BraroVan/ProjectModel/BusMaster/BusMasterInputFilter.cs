/*
 * A bus master input filter: a numbered entry with a label, a data type, a process function and
 * two decimal parameters, shared by a set of BusMasterTags. A tag joins only when its data type
 * matches the filter's. A filter whose function is not pure keeps at most one tag, unless the list
 * is rebuilt some other way. The filter takes its data type from the first tag it accepts and
 * returns to its defaults when its last tag leaves. The constructor registers a
 * ReferenceBusMasterFilterData with the project. ReadFromXml and WriteToXml use a FLT element, and
 * Remove unregisters the data and releases every tag.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;

using BraroVan.ProjectModel.Points;
using BraroVan.ProjectModel.Data;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.BusMaster
{
    public class BusMasterInputFilter  
    {
        /// <summary>
        /// Shared by every instance and never reset in this class, so numbering goes on across all
        /// filters created in the process.
        /// </summary>
        private static int _nextIdx = 0;

        private BusMasterModelManager _mngr = null;
        /// <summary>
        /// Stays null when the filter is built without a manager, and becomes null again after
        /// Remove. Every method that uses it checks for null first.
        /// </summary>
        private List<BusMasterTag> _tags = null;

        private ReferenceBusMasterFilterData _data = null;

        private int _idx = 0;
        private int _id = 0;
        private string _name;
        private string _label;
        private string _description;
        /// <summary>
        /// Set only by Remove. It stops OnDataUpdate from raising DataUpdateEvent afterwards.
        /// </summary>
        private bool _isRemoved = false;

        private PointDataType _dataType = null;

        private RtuProcessFilter _function = null;
        private decimal _param1;
        private decimal _param2;

        /// <summary>
        /// With a null manager nothing is assigned: the index, id and name stay unset, and there
        /// are no tags and no reference data. The index and id are set before setDefaults because
        /// the default label uses Id. Example: when _nextIdx is 2, _idx becomes 2, _id becomes 3,
        /// the name is "BUS.FLT.2" and the label is "03 UNUSED FILTER".
        /// </summary>
        public BusMasterInputFilter(BusMasterModelManager mngr)
        {
            if (mngr != null)
            {
                _idx = _nextIdx++;
                _id = _nextIdx;
                _name = "BUS.FLT." + _idx.ToString();

                _mngr = mngr;

                setDefaults();

                _tags = new List<BusMasterTag>();

                _data = new ReferenceBusMasterFilterData(this);
                _mngr.Project.AddData(_data);
            }
        }

        public override string ToString()
        {
            return _label;
        }

        public int Id
        {
            get { return _id; }
        }
        public int Index
        {
            get { return _idx; }
        }
        public ReferenceBusMasterFilterData ReferenceData
        {
            get { return _data; }
        }

        public string Name
        {          
            get { return _name; }
        }
        public string Label
        {
            set { _label = value; }
            get { return _label; }
        }
        public string Description
        {
            set { _description = value; }
            get { return _description; }
        }

        public PointDataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        /// <summary>
        /// Falls back to U16 when no data type is set, and DataTypeWords falls back to one word in
        /// the same case.
        /// </summary>
        public PointDataTypeId DataTypeId
        {
            get
            {
                if (_dataType != null) return _dataType.Id;
                else return PointDataTypeId.U16;
            }
        }

        public int DataTypeWords
        {
            get
            {
                if (_dataType != null) return (int)_dataType.Words;
                else return 1;
            }
        }

        public RtuProcessFilter SelectedFunction
        {
            get { return _function; }
            set { _function = value; }
        }

        public RtuProcessFilterId SelectedFunctionId
        {
            get
            {
                if (_function != null) return _function.Id;
                else return RtuProcessFilterId.NONE;
            }
        }
        /// <summary>
        /// Having no function counts as pure, so an unset filter never blocks additional tags.
        /// </summary>
        public bool IsFunctionPure
        {
            get { return (_function == null || _function.IsPure == true); }
        }

        public decimal SelectedParam1
        {
            get { return _param1; }
            set { _param1 = value; }
        }

        public decimal SelectedParam2
        {
            get { return _param2; }
            set { _param2 = value; }
        }

        // ----------------------------------------------------
      
        public event BusMasterUpdateEventHandler DataUpdateEvent;

        protected virtual void OnDataUpdate(EventArgs e)
        {
            if (!_isRemoved && DataUpdateEvent != null)
            {
                DataUpdateEvent(this, e);
            }
        }

        /// <summary>
        /// Rules, in order: an impure function blocks every tag after the first one, a duplicate is
        /// ignored, the first tag sets the data type when none is set, and a later tag whose
        /// DataTypeId differs is dropped without notice. Example: a filter already holding a U16
        /// tag ignores an S32 tag. Only an accepted tag has its SelectedFilter set to this filter.
        /// </summary>
        public void AddTag(BusMasterTag tag)
        {
            if (_tags != null && tag != null)
            {
                // bisogna stabilire quale tipo di dato gestisce il filtro
                if (_tags.Count != 0 && !IsFunctionPure)
                {
                    return;
                }

                if (_tags.Contains(tag) == false)
                {
                    // RTUF-378: deve poter ignorare la regola sulla funzione non pura, per non mostrare dati sbagliati
                    if (_dataType == null)
                    {
                        _dataType = tag.DataType;
                        tag.SelectedFilter = this;
                        _tags.Add(tag);
                    }
                    else if (tag.DataTypeId == _dataType.Id)
                    {
                        tag.SelectedFilter = this;
                        _tags.Add(tag);
                    }
                }
            }
        }

        /// <summary>
        /// A filter with no data type accepts any type.
        /// </summary>
        public bool IsCompatible(PointDataType datatyp)
        {
            // RTUF-375: i segnali di campo possono essere associati indistintamente a tutti i diversi filtri
            if (_dataType == null) return true;

            if (datatyp.Id == _dataType.Id) return true;

            return false;
        }

        public void UpdateTags()
        {
            this.updateTags();
        }

        /// <summary>
        /// Removing the last tag runs setDefaults, which resets the label, description, function,
        /// data type and parameters. Tags that were never in the list are ignored.
        /// </summary>
        public void RemoveTag(BusMasterTag tag)
        {
            if (tag != null && _tags != null && _tags.Contains(tag))
            {
                tag.SelectedFilter = null;
                _tags.Remove(tag);

                if (_tags.Count == 0)
                {
                    this.setDefaults();
                }
            }
        }

        /// <summary>
        /// An attribute that is missing leaves the current value of its field in place, and Name is
        /// never read, so the name set by the constructor stays. Each parameter is tried with the
        /// invariant culture first and then with the current culture. Example: "1.5" parses under
        /// the invariant culture, while "1,5" fails there and parses only under a culture that uses
        /// a comma as its decimal separator. A value neither culture accepts leaves the parameter
        /// as it was. Only the first DESCRIPTION element is used.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlElement element = xml as XmlElement;

                XmlAttribute attrLabel = element.Attributes["Label"];
                if (attrLabel != null) _label = attrLabel.Value;

                XmlAttribute attrDatatype = element.Attributes["DataType"];
                if (attrDatatype != null && attrDatatype.Value != null)
                {
                    // Looked up by the name that WriteToXml stores, _dataType.Name, and the same
                    // holds for the function below.
                    _dataType = _mngr.Project.PointModel.GetPointType(attrDatatype.Value);
                }

                XmlAttribute attrFunction = element.Attributes["Function"];
                if (attrFunction != null && attrFunction.Value != null)
                {
                    _function = _mngr.Project.RtuModel.GetProcessFilter(attrFunction.Value);
                }

                XmlAttribute attrP1 = element.Attributes["Param1"];
                if (attrP1 != null && attrP1.Value != null)
                {
                    decimal value = 0;
                    if (decimal.TryParse(attrP1.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || decimal.TryParse(attrP1.Value, out value))
                    {
                        _param1 = value;
                    }
                }
                XmlAttribute attrP2 = element.Attributes["Param2"];
                if (attrP2 != null && attrP2.Value != null)
                {
                    decimal value = 0;
                    if (decimal.TryParse(attrP2.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || decimal.TryParse(attrP2.Value, out value))
                    {
                        _param2 = value;
                    }
                }


                XmlNodeList descs = element.GetElementsByTagName("DESCRIPTION");
                if (descs != null && descs[0] != null)
                {
                    _description = descs[0].InnerText;
                }

                // Reference data is registered here only if the constructor has not already
                // registered one.
                if (_data == null)
                {
                    _data = new ReferenceBusMasterFilterData(this);
                    _mngr.Project.AddData(_data);
                }
            }
        }

        /// <summary>
        /// Appends a new FLT element under the given node and does not replace an existing one.
        /// DataType and Function are left out when they are null. Because ReadFromXml skips missing
        /// attributes, reading such an element back does not clear those fields on the filter that
        /// receives it.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xDoc = xml.OwnerDocument;

                XmlElement element = xDoc.CreateElement("FLT");
                // The element itself and not a separate node, so DESCRIPTION becomes a child of
                // FLT.
                XmlNode parent = element;

                XmlAttribute attrName = xDoc.CreateAttribute("Name");
                attrName.Value = _name;
                element.Attributes.Append(attrName);

                XmlAttribute attrLabel = xDoc.CreateAttribute("Label");
                attrLabel.Value = _label;
                element.Attributes.Append(attrLabel);

                if (_dataType != null)
                {
                    XmlAttribute attrDatatype = xDoc.CreateAttribute("DataType");
                    attrDatatype.Value = _dataType.Name;
                    element.Attributes.Append(attrDatatype);
                }

                if (_function != null)
                {
                    XmlAttribute attrFunction = xDoc.CreateAttribute("Function");
                    attrFunction.Value = _function.Name;
                    element.Attributes.Append(attrFunction);
                }

                XmlAttribute attrP1 = xDoc.CreateAttribute("Param1");
                // Written with the invariant culture; ReadFromXml also takes the current culture's
                // form, which files saved before were written in.
                attrP1.Value = _param1.ToString(CultureInfo.InvariantCulture);
                element.Attributes.Append(attrP1);

                XmlAttribute attrP2 = xDoc.CreateAttribute("Param2");
                attrP2.Value = _param2.ToString(CultureInfo.InvariantCulture);
                element.Attributes.Append(attrP2);


                if (_description != null)
                {
                    XmlElement desc = xDoc.CreateElement("DESCRIPTION");
                    desc.InnerText = _description;
                    parent.AppendChild(desc);
                }
                              
                xml.AppendChild(parent);
            }
        }

        /// <summary>
        /// Unlike RemoveTag, this releases every tag at once. Only tags that still point at this
        /// filter have their SelectedFilter cleared, so a tag that now points at another filter
        /// keeps that link. The list is copied with ToArray before the loop.
        /// </summary>
        public void ResetDefaults()
        {
            setDefaults();
            if(_tags != null)
            {
                foreach (BusMasterTag t in _tags.ToArray())
                {
                    if (t.SelectedFilter == this) t.SelectedFilter = null;
                }
                _tags.Clear();
            }
        }

        /// <summary>
        /// _isRemoved is set first so that no event is raised while the filter is taken apart. The
        /// reference data is removed from the project before its own Remove is called. After this
        /// call all references are null, and ToString returns null.
        /// </summary>
        public void Remove()
        {
            _isRemoved = true;

            if (_data != null)
            {
                _mngr.Project.RemoveData(_data);

                _data.Remove();
                _data = null;
            }

            if (_tags != null)
            {
                foreach (BusMasterTag t in _tags.ToArray())
                {
                    if (t.SelectedFilter == this) t.SelectedFilter = null;
                }
                _tags.Clear();
                _tags = null;
            }

            _name = null;
            _label = null;
            _description = null;

            _dataType = null;
            _function = null;

            _mngr = null;
        }

        /// <summary>
        /// The label uses at least two digits. Example: Id 7 gives "07 UNUSED FILTER", and Id 123
        /// gives "123 UNUSED FILTER". The tag list is not changed here.
        /// </summary>
        private void setDefaults()
        {
            _label = this.Id.ToString("D2") + " UNUSED FILTER";
            _description = "Unused Filter";

            _function = null;
            _dataType = null;

            _param1 = 0;
            _param2 = 0;
        }

        // ----------------------------------------------------

        private void updateTags()
        {
            // The first tag in the list decides the data type. A later tag is released if its type
            // differs, or in every case when the function is not pure. Example: with tags [A:U16,
            // B:S32, C:U16] and a pure function, only B is dropped and the type stays U16; with an
            // impure function, both B and C are dropped. The loop runs over a copy because
            // removing from _tags while iterating over it would throw.
            if (_tags != null && _tags.Count > 0)
            {
                PointDataType dataType = null;

                BusMasterTag[] toRemove = new BusMasterTag[_tags.Count];
                _tags.CopyTo(toRemove, 0);

                foreach (BusMasterTag bmt in toRemove)
                {
                    if (dataType == null)
                    {
                        dataType = bmt.DataType;
                    }
                    else if (dataType.Id != bmt.DataTypeId || this.IsFunctionPure == false)
                    {
                        // tutti gli altri tag che non sono compatibili ignorano il filtro
                        bmt.SelectedFilter = null;
                        _tags.Remove(bmt);
                    }
                }

                _dataType = dataType;

                if (_tags.Count == 0)
                {
                    setDefaults();
                }
            }
            else
            {
                // With no tags the data type is cleared, so IsCompatible accepts any type again.
                _dataType = null;
            }
        }
    }
}
