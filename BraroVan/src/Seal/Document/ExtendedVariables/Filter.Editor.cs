/*
 * Keeps one input filter's settings (label, description, point data type, filter function and two
 * decimal parameters) together with the tags assigned to it, and keeps those tags consistent with
 * each other. The constructor takes the next filter id from the model and registers a
 * reference-data object with the model's document. Tags are added through AddTag, removed through
 * RemoveTag, and checked again through UpdateTags. When the last tag leaves, the settings go back
 * to their defaults. The settings are read from and written to an "FLT" XML element, and Remove
 * detaches everything. UartParity and UartBaudRate are small id and label pairs whose ToString
 * gives the label.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;

namespace Seal.Document.ExtendedVariables
{
    #region Input filters

    public class XVarInputFilter
    {
        /// <summary>
        /// Raised through OnDataUpdate, which stays silent once Remove has set _isRemoved.
        /// </summary>
        public event DocumentUpdateEventHandler DataUpdateEvent;
        /// <summary>
        /// Set by Remove before any field is cleared, so no DataUpdateEvent can fire while the
        /// filter is being torn down.
        /// </summary>
        private bool _isRemoved;

        XVarModel _mngr;
        Seal.Document.RtuWrappers.CtrlXVarTagFilterWrapper _wrapper;
        List<XVarTag> _tags;
        Seal.Document.Data.ReferenceXVarFilterData _data;

        public Seal.Document.Data.ReferenceXVarFilterData ReferenceData
        {
            get { return _data; }
        }
        public int Index
        {
            get { return _idx; }
        }
        public Seal.Document.RtuWrappers.CtrlXVarTagFilterWrapper Wrapper
        {
            get { return _wrapper; }
        }
        /// <summary>
        /// Falls back to "UNDEF" when there is no wrapper, which is the case after Remove or when
        /// the constructor got a null argument.
        /// </summary>
        public string Name
        {
            get
            {
                if (_wrapper != null)
                {
                    return _wrapper.Name;
                }
                return "UNDEF";
            }
        }

        private string _label;
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private Seal.Rtu.PointDataType _selectedType;
        public Seal.Rtu.PointDataType SelectedType
        {
            get { return _selectedType; }
            set { _selectedType = value; }
        }
        /// <summary>
        /// With no type selected (no tags, or after setDefaults) the code falls back to 0xFF, and
        /// SelectedTypeWords falls back to 1.
        /// </summary>
        public uint SelectedTypeCode
        {
            get
            {
                if (_selectedType != null)
                {
                    return _selectedType.Code;
                }
                return 0xFF;
            }
        }
        public int SelectedTypeWords
        {
            get
            {
                if (_selectedType != null)
                {
                    return _selectedType.Words;
                }
                return 1;
            }
        }

        private Seal.Document.RtuWrappers.BaseFilterFunctionWrapper _selectedFunction;
        public Seal.Document.RtuWrappers.BaseFilterFunctionWrapper SelectedFunction
        {
            get { return _selectedFunction; }
            set { _selectedFunction = value; }
        }
        public uint SelectedFunctionCode
        {
            get
            {
                if (_selectedFunction != null)
                {
                    return _selectedFunction.Code;
                }
                return 0xFF;
            }
        }

        public ModbusFilterKey SelectedFunctionKeyCode
        {
            get
            {
                if (_selectedFunction != null)
                {
                    return _selectedFunction.KeyCode;
                }
                return ModbusFilterKey.NONE;
            }
        }

        /// <summary>
        /// Having no function counts as pure. AddTag and updateTags read this to decide whether
        /// more than one tag may share the filter.
        /// </summary>
        public bool IsFunctionPure
        {
            get
            {
                return _selectedFunction == null || _selectedFunction.IsPure;
            }
        }

        private decimal _param1;
        public decimal SelectedParam1
        {
            get { return _param1; }
            set { _param1 = value; }
        }

        private decimal _param2;
        public decimal SelectedParam2
        {
            get { return _param2; }
            set { _param2 = value; }
        }

        /// <summary>
        /// Stays -1 unless the constructor receives both arguments. In that case it takes the
        /// model's counter and then increments it, so each filter built this way gets its own
        /// index.
        /// </summary>
        int _idx = -1;
        /// <summary>
        /// If either argument is null, nothing is set up: _tags, _data and _mngr stay null and the
        /// index stays -1. setDefaults runs before the tag list exists, which works because it
        /// touches only scalar settings.
        /// </summary>
        public XVarInputFilter(XVarModel mngr, Seal.Document.RtuWrappers.CtrlXVarTagFilterWrapper wrapper)
        {
            if (mngr != null && wrapper != null)
            {
                _mngr = mngr;
                _idx = _mngr.XVarInputFilterNextId++;
                _wrapper = wrapper;
                setDefaults();
                _tags = new List<XVarTag>();
                _data = new Seal.Document.Data.ReferenceXVarFilterData(this);
                _mngr.Document.AddData(_data);
            }
        }

        public override string ToString()
        {
            return _label;
        }

        protected virtual void OnDataUpdate(EventArgs e)
        {
            if (!_isRemoved)
            {
                if (DataUpdateEvent != null)
                {
                    DataUpdateEvent(this, e);
                }
            }
        }

        /// <summary>
        /// Rejects every further tag once one is present and the function is not pure, and ignores
        /// duplicates. The first tag fixes _selectedType, and later tags are taken only when their
        /// type matches. For example, on an empty filter, a tag of type X is accepted and sets the
        /// type to X, while a following tag of type Y is silently ignored. An accepted tag gets
        /// this filter as its SelectedFilter.
        /// </summary>
        public void AddTag(XVarTag tag)
        {
            if (_tags != null && tag != null)
            {
                if (_tags.Count != 0 && !IsFunctionPure)
                {
                    return;
                }
                if (!_tags.Contains(tag))
                {
                    if (_selectedType == null)
                    {
                        _selectedType = tag.VariableDataType;
                        tag.SelectedFilter = this;
                        _tags.Add(tag);
                    }
                    else if (tag.VariableDataType == _selectedType)//same type
                    {
                        tag.SelectedFilter = this;
                        _tags.Add(tag);
                    }
                }
            }
        }

        /// <summary>
        /// An unused filter (no type yet) accepts any base type; otherwise the type must match the
        /// one set by the first tag.
        /// </summary>
        public bool IsCompatible(Seal.Rtu.PointDataType basetype)
        {
            if (_selectedType == null || _selectedType == basetype)
            {
                return true;
            }
            return false;
        }


        public void UpdateTags()
        {
            updateTags();
        }
        /// <summary>
        /// Clears the tag's link back to this filter. Removing the last tag calls setDefaults, so
        /// the label, description, function and parameters chosen for the filter are lost, not only
        /// the type.
        /// </summary>
        public void RemoveTag(XVarTag tag)
        {
            if (tag != null && _tags.Contains(tag))
            {
                tag.SelectedFilter = null;
                _tags.Remove(tag);
                if (_tags.Count == 0)
                {
                    setDefaults();
                }
            }
        }

        /// <summary>
        /// Each attribute is optional, and a missing one leaves the current value in place. Type
        /// and Function are looked up by name through the document, and the Name attribute is not
        /// read because the wrapper comes from the constructor. GetElementsByTagName searches all
        /// descendants, and the XmlNodeList indexer gives null on an empty list, so the check
        /// covers a missing DESCRIPTION. The tag list is not touched here.
        /// </summary>
        public void UpdateFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlElement el = (XmlElement)xml;
                XmlAttribute attr;

                attr = el.Attributes["Label"];
                if (attr != null)
                {
                    _label = attr.Value;
                }

                attr = el.Attributes["Type"];
                if (attr != null && attr.Value != null)
                {
                    _selectedType = _mngr.Document.Variables.GetDataType(attr.Value);
                }

                attr = el.Attributes["Function"];
                if (attr != null && attr.Value != null)
                {
                    _selectedFunction = _mngr.Document.ExtendedVariables.Rtu.GetFilterFunction(attr.Value);
                }

                attr = el.Attributes["Param1"];
                if (attr != null && attr.Value != null)
                {
                    _param1 = DataHelper.ParseDecimal(attr.Value);
                }

                attr = el.Attributes["Param2"];
                if (attr != null && attr.Value != null)
                {
                    _param2 = DataHelper.ParseDecimal(attr.Value);
                }

                XmlNodeList nodes = el.GetElementsByTagName("DESCRIPTION");
                if (nodes != null && nodes[0] != null)
                {
                    _description = nodes[0].InnerText;
                }
            }
        }

        /// <summary>
        /// Appends one FLT child under the given node. Type and Function are left out when unset,
        /// which UpdateFromXml reads back as leaving those fields as they are. Both parameters are
        /// always written. Nothing is written after Remove, because the wrapper is then null.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null && _wrapper != null)
            {
                XmlDocument xmldoc = xml.OwnerDocument;
                XmlElement xmlElement = xmldoc.CreateElement("FLT");
                XmlNode xmlItem = xmlElement;
                XmlAttribute attr;

                attr = xmldoc.CreateAttribute("Name");
                attr.Value = _wrapper.Name;
                xmlElement.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("Label");
                attr.Value = _label;
                xmlElement.Attributes.Append(attr);

                if (_selectedType != null)
                {
                    attr = xmldoc.CreateAttribute("Type");
                    attr.Value = _selectedType.Name;
                    xmlElement.Attributes.Append(attr);
                }

                if (_selectedFunction != null)
                {
                    attr = xmldoc.CreateAttribute("Function");
                    attr.Value = _selectedFunction.Name;
                    xmlElement.Attributes.Append(attr);
                }

                attr = xmldoc.CreateAttribute("Param1");
                attr.Value = DataHelper.ParamDecimal(_param1);
                xmlElement.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("Param2");
                attr.Value = DataHelper.ParamDecimal(_param2);
                xmlElement.Attributes.Append(attr);

                if (_description != null)
                {
                    XmlElement xmlItem2 = xmldoc.CreateElement("DESCRIPTION");
                    xmlItem2.InnerText = _description;
                    xmlItem.AppendChild(xmlItem2);
                }

                xml.AppendChild(xmlItem);
            }
        }

        /// <summary>
        /// Restores the default settings and empties the list directly, without going through
        /// RemoveTag for each tag.
        /// </summary>
        public void ResetDefaults()
        {
            setDefaults();
            if (_tags != null)
            {
                _tags.Clear();
            }
        }

        /// <summary>
        /// The document data is unregistered from the document first and then asked to remove
        /// itself. All references are then dropped, but _idx is kept.
        /// </summary>
        public void Remove()
        {
            _isRemoved = true;
            if (_data != null)
            {
                _mngr.Document.RemoveData(_data);
                _data.Remove();
                _data = null;
            }
            if (_tags != null)
            {
                _tags.Clear();
                _tags = null;
            }
            _label = null;
            _description = null;
            _selectedType = null;
            _selectedFunction = null;
            _wrapper = null;
            _mngr = null;
        }

        /// <summary>
        /// Builds the label and description from resource formats with the index padded to two
        /// digits: index 7 gives "07". The selected type and function are cleared and both
        /// parameters are set to zero.
        /// </summary>
        private void setDefaults()
        {
            _label = string.Format(Seal.Properties.Resources.FormatModbusUnusedFilterLabel, _idx.ToString("D2"));
            _description = string.Format(Seal.Properties.Resources.FormatModbusUnusedFilterDescription, _idx.ToString("D2"));
            _selectedFunction = null;
            _selectedType = null;
            _param1 = (decimal)0;
            _param2 = (decimal)0;
        }

        /// <summary>
        /// Loops over a copy because items are removed from _tags inside the loop, which would
        /// break enumeration of the list itself. The first tag sets the base type and is kept.
        /// Later tags are dropped if their type differs, or if the function is not pure. For
        /// example, tags A(X), B(X), C(Y) keep A and B under a pure function, but only A under a
        /// non-pure one. An empty or null list clears the type.
        /// </summary>
        private void updateTags()
        {
            if (_tags != null && _tags.Count > 0)
            {
                Seal.Rtu.PointDataType basetype = null;
                XVarTag[] tagsOrganized = new XVarTag[_tags.Count];
                _tags.CopyTo(tagsOrganized, 0);

                foreach (XVarTag item in tagsOrganized)
                {
                    if (basetype == null)
                    {
                        basetype = item.VariableDataType;
                    }
                    else if (item.VariableDataType != basetype || !IsFunctionPure)
                    {
                        item.SelectedFilter = null;
                        _tags.Remove(item);
                    }
                }
                _selectedType = basetype;
                if (_tags.Count == 0)
                {
                    setDefaults();
                }
            }
            else
            {
                _selectedType = null;
            }
        }
    }

    #endregion

    #region Communication entities

    /// <summary>
    /// Pairs a numeric id with display text, and ToString returns that text wherever the object is
    /// shown as a string.
    /// </summary>
    public class UartParity
    {
        public int Id;
        public string Label;

        public UartParity(int id, string label)
        {
            this.Id = id;
            this.Label = label;
        }

        public override string ToString()
        {
            return Label;
        }
    }

    /// <summary>
    /// The label is the value in decimal text, so the value 9600 has the label "9600".
    /// </summary>
    public class UartBaudRate
    {
        public int Id;
        public int Value;
        public string Label;

        public UartBaudRate(int id, int value)
        {
            this.Id = id;
            this.Value = value;
            this.Label = value.ToString();
        }

        public override string ToString()
        {
            return Label;
        }
    }

    #endregion
}
