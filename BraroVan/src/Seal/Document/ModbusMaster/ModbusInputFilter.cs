/*
 * Models one input filter slot of a Modbus master, named by its wrapper and numbered by a static
 * counter, with a label, description, point type, filter function, two decimal parameters and the
 * tags bound to it. The constructor registers a reference data object with the document, and
 * Remove unregisters it. Tags bind only when their data type matches the filter's type, which the
 * first bound tag sets, and a non-pure function allows just one tag. UpdateFromXml and WriteToXml
 * carry the settings but not the tag list. When the last tag leaves, the filter returns to its
 * default "unused" label and empty selection.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;

using Seal.Elements;
using Seal.Workspace;
using Seal.Rtu;
using Seal.Tools.WinPLC;
using Seal.Tools.Common;
using Seal.Tools.CodeGen;

using Seal.Document.Data;
using Seal.Document.RtuWrappers;

namespace Seal.Document.ModbusMaster
{
    public class ModbusInputFilter 
    {
        /// <summary>
        /// Shared by all filters; each filter built with a manager and wrapper takes the next value
        /// as its index.
        /// </summary>
        private static int _nextIdx = 0;
        //
        private MasterModbusModel _mngr;
        private CtrlModbusTagFilterWrapper _wrapper;
        private List<ModbusTag> _tags;
        private ReferenceModbusMasterFilterData _data;
        //
        private string _label;
        private string _description;
        /// <summary>
        /// Set first in Remove, so OnDataUpdate stays silent during and after teardown.
        /// </summary>
        private bool _isRemoved = false;

        /// <summary>
        /// Stays -1 when the constructor got a null manager or wrapper.
        /// </summary>
        private int _idx = -1;
        public ReferenceModbusMasterFilterData ReferenceData { get { return _data; } }
        public int Index { get { return _idx; } }

        public CtrlModbusTagFilterWrapper Wrapper { get { return _wrapper; } }
        /// <summary>
        /// Returns "UNDEF" when there is no wrapper, which happens after a failed construction or
        /// after Remove.
        /// </summary>
        public string Name { get { if (_wrapper != null) return _wrapper.Name; return "UNDEF"; } }
        public string Label { get { return _label; } set { _label = value; } }
        public string Description { get { return _description; } set { _description = value; } }

        // Selected filter reference
        private PointDataType _selectedType;
        private BaseFilterFunctionWrapper _selectedFunction;
        private decimal _param1;
        private decimal _param2;

        public PointDataType SelectedType { get { return _selectedType; } set { _selectedType = value; } }

        public uint SelectedTypeCode 
        { 
            get 
            { 
                // 0xFF is returned when no type is chosen, and SelectedFunctionCode does the same
                // when no function is chosen.
                if (_selectedType != null) return _selectedType.Code;
                else return 0xFF;
            } 
        }

        public int SelectedTypeWords
        {
            get
            {
                // Counts one word when no type is chosen.
                if (_selectedType != null) return _selectedType.Words;
                else return 1;
            }
        }

        public BaseFilterFunctionWrapper SelectedFunction { get { return _selectedFunction; } set { _selectedFunction = value; } }

        public uint SelectedFunctionCode 
        { 
            get 
            {
                if (_selectedFunction != null) return _selectedFunction.Code;
                else return 0xFF;
            } 
        }

        public ModbusFilterKey SelectedFunctionKeyCode 
        { 
            get 
            {
                if (_selectedFunction != null) return _selectedFunction.KeyCode;
                else return ModbusFilterKey.NONE;
            } 
        }

        /// <summary>
        /// With no function chosen the filter counts as pure, so any number of tags may bind until
        /// a non-pure function is set.
        /// </summary>
        public bool IsFunctionPure
        {
            get 
            {
                if (_selectedFunction != null) return _selectedFunction.IsPure;
                return true;
            }
        }

        public decimal SelectedParam1 { get { return _param1; } set { _param1 = value; } }
        public decimal SelectedParam2 { get { return _param2; } set { _param2 = value; } }

        public event DocumentUpdateEventHandler DataUpdateEvent;

        /// <summary>
        /// Both arguments are required; otherwise _tags and _data stay null, the index stays -1,
        /// and the tag methods do nothing.
        /// </summary>
        public ModbusInputFilter(MasterModbusModel mngr, CtrlModbusTagFilterWrapper wrapper)
        {
            if (mngr != null && wrapper != null)
            {
                _idx = _nextIdx++;

                _mngr = mngr;
                _wrapper = wrapper;

                // Runs after _idx is assigned, because the default label and description embed
                // that index.
                setDefaults();

                //
                _tags = new List<ModbusTag>();
                _data = new ReferenceModbusMasterFilterData(this);
                _mngr.Document.AddData(_data);
            }
        }

        public static void ResetIndex()
        {
            _nextIdx = 0;
        }

        public override string ToString()
        {
            return _label;
        }

        /// <summary>
        /// Raises nothing once the filter has been removed.
        /// </summary>
        protected virtual void OnDataUpdate(EventArgs e)
        {
            if (_isRemoved) return;
            if (DataUpdateEvent != null) DataUpdateEvent(this, e);
        }

        /// <summary>
        /// Ignores the tag once a non-pure filter has one tag. An empty filter with no type takes
        /// an Int tag and its type; a later Float tag is then ignored, and only accepted tags get
        /// SelectedFilter set to this filter.
        /// </summary>
        public void AddTag(ModbusTag tag)
        {
            if (_tags != null && tag != null)
            {
                if (_tags.Count > 0 && !IsFunctionPure) return;
                if (!_tags.Contains(tag))
                {
                    if (_selectedType == null)
                    {
                        // set selected reference
                        _selectedType = tag.VariableDataType;
                        tag.SelectedFilter = this;
                        _tags.Add(tag);
                    }
                    else if (tag.VariableDataType == _selectedType)
                    {
                        tag.SelectedFilter = this;
                        _tags.Add(tag);
                    }
                }
            }
        }

        public bool IsCompatible(PointDataType basetype)
        {
            // A filter with no type yet accepts any type.
            if (_selectedType == null) return true;
            if (_selectedType == basetype) return true;
            return false;
        }

        public void UpdateTags()
        {
            updateTags();
        }

        public void RemoveTag(ModbusTag tag)
        {
            if (tag != null && _tags != null && _tags.Contains(tag))
            {
                tag.SelectedFilter = null;
                _tags.Remove(tag);

                // Removing the last tag resets label, description, type, function and both
                // parameters.
                if (_tags.Count == 0) setDefaults();
            }
        }

        /// <summary>
        /// Changes only the fields whose attributes are present, and needs a manager for the type
        /// and function lookups. TryParse and decimal.ToString in WriteToXml both use the current
        /// culture.
        /// </summary>
        public void UpdateFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlElement elemxml = (XmlElement)xml;
                XmlAttribute xmlnp;
                XmlNodeList list;

                xmlnp = elemxml.Attributes["Label"];
                if (xmlnp != null) _label = xmlnp.Value;

                xmlnp = elemxml.Attributes["Type"];
                if (xmlnp != null && xmlnp.Value != null) _selectedType = _mngr.Document.Variables.GetPointType(xmlnp.Value);

                xmlnp = elemxml.Attributes["Function"];
                if (xmlnp != null && xmlnp.Value != null) _selectedFunction = _mngr.Document.ModbusMasterSettings.Rtu.GetFilteFunction(xmlnp.Value);

                decimal dtmp;
                xmlnp = elemxml.Attributes["Param1"];
                if (xmlnp != null && xmlnp.Value != null && decimal.TryParse(xmlnp.Value, out dtmp)) _param1 = dtmp;

                xmlnp = elemxml.Attributes["Param2"];
                if (xmlnp != null && xmlnp.Value != null && decimal.TryParse(xmlnp.Value, out dtmp)) _param2 = dtmp;

                list = elemxml.GetElementsByTagName("DESCRIPTION");
                if (list != null && list[0] != null) _description = list[0].InnerText;
            }
        }

        /// <summary>
        /// Writes an FLT element only when a wrapper exists; bound tags are not saved.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null && _wrapper != null)
            {
                XmlDocument docxml = xml.OwnerDocument;

                XmlElement elemxml = docxml.CreateElement("FLT");
                XmlNode fltnodexml = elemxml;

                XmlAttribute xmlnp;

                xmlnp = docxml.CreateAttribute("Name");
                xmlnp.Value = _wrapper.Name;
                elemxml.Attributes.Append(xmlnp);

                xmlnp = docxml.CreateAttribute("Label");
                xmlnp.Value = _label;
                elemxml.Attributes.Append(xmlnp);

                if (_selectedType != null)
                {
                    xmlnp = docxml.CreateAttribute("Type");
                    xmlnp.Value = _selectedType.Name;
                    elemxml.Attributes.Append(xmlnp);
                }

                if (_selectedFunction != null)
                {
                    xmlnp = docxml.CreateAttribute("Function");
                    xmlnp.Value = _selectedFunction.Name;
                    elemxml.Attributes.Append(xmlnp);
                }

                // Both parameters are always written, including their default 0.
                xmlnp = docxml.CreateAttribute("Param1");
                xmlnp.Value = _param1.ToString();
                elemxml.Attributes.Append(xmlnp);

                xmlnp = docxml.CreateAttribute("Param2");
                xmlnp.Value = _param2.ToString();
                elemxml.Attributes.Append(xmlnp);
                //
                if (_description != null)
                {
                    XmlElement xnote = docxml.CreateElement("DESCRIPTION");
                    xnote.InnerText = _description;
                    fltnodexml.AppendChild(xnote);
                }

                xml.AppendChild(fltnodexml);
            }
        }

        /// <summary>
        /// Unlike RemoveTag, this detaches every tag at once, and clears SelectedFilter only on
        /// tags that still point to this filter.
        /// </summary>
        public void ResetDefaults()
        {
            setDefaults();
            if (_tags != null)
            {
                foreach (ModbusTag tag in _tags.ToArray()) if (tag.SelectedFilter == this) tag.SelectedFilter = null;
                _tags.Clear();
            }
        }

        public void Remove()
        {
            _isRemoved = true;

            // _data exists only when construction succeeded, which also ensures that _mngr is set
            // here.
            if (_data != null)
            {
                _mngr.Document.RemoveData(_data);
                _data.Remove();
                _data = null;
            }
            if (_tags != null)
            {
                foreach (ModbusTag tag in _tags.ToArray()) if (tag.SelectedFilter == this) tag.SelectedFilter = null;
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

        // private methods -----------------------------------------------------

        private void setDefaults()
        {
            // The index is shown with two digits, so index 3 appears as "03".
            _label = string.Format(Properties.Resources.FormatModbusUnusedFilterLabel, _idx.ToString("D2"));
            _description = string.Format(Properties.Resources.FormatModbusUnusedFilterDescription, _idx.ToString("D2"));

            // default types
            _selectedFunction = null;
            _selectedType = null;
            _param1 = 0;
            _param2 = 0;
        }

        /// <summary>
        /// The first tag in the list sets the type, and later tags are dropped when their type
        /// differs or the function is not pure. With A Int, B Int, C Float, a pure function keeps A
        /// and B, and a non-pure one keeps only A. It loops over a copy so that removal is safe,
        /// and an empty list only clears the type.
        /// </summary>
        private void updateTags()
        {
            if (_tags != null && _tags.Count > 0)
            {
                PointDataType pt = null;
                ModbusTag[] array = new ModbusTag[_tags.Count];
                _tags.CopyTo(array, 0);
                foreach (ModbusTag tag in array)
                {
                    if (pt == null) pt = tag.VariableDataType;
                    else
                    {
                        // Check filter compatibility                       
                        if (tag.VariableDataType != pt || !IsFunctionPure)
                        {
                            tag.SelectedFilter = null;
                            _tags.Remove(tag);
                        }
                    }
                }
                _selectedType = pt;
                if (_tags.Count == 0) setDefaults();
            }
            else _selectedType = null;
        }
    }
}
