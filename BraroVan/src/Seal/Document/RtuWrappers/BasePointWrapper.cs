/*
 * Pairs an RtuPoint with an optional VariableReference and a default display precision and unit.
 * Descriptive values come from the point, with fallbacks ("UNDEF", null, 255, Variant, Sample)
 * when there is no point. The log, publish, subscribe, namespace and topic switches are forwarded
 * to the variable; they read false, and writes are ignored, while no variable is attached. The
 * variable is attached from outside through the Variable property. The defaults are fixed in the
 * constructor, and SetValueUnits writes units to the variable only.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using Seal.Rtu;
using Seal.Workspace;
using Seal.Elements;
using Seal.Document.Variables;

namespace Seal.Document.RtuWrappers
{
    public class BasePointWrapper
    {
        private RtuPoint _point;
        private VariableReference _variable;
        private int _defaultDecimals;
        private string _defaultUnit;

        public uint Code { get { if (_point != null) return _point.Code; return 255; } }
        public string LabelTag { get { if (_point != null) return _point.LabelTag; return null; } }

        public bool IsEnabled { get { return _isEnabled; } set { _isEnabled = value; } }

        /// <summary>
        /// The setter stores only the visibility half, while the getter also requires IsEnabled.
        /// Disabling the point therefore hides it regardless of the stored visibility.
        /// </summary>
        public bool IsVisible { get { return _isEnabled && _isVisible; } set { _isVisible = value; } }

        public bool IsStatic { get { return _point != null && _point.IsStatic; } }

        public bool IsLogSynced { get { return _point != null && _point.IsLogSynced; } }

        /// <summary>
        /// The getter returns false and the setter does nothing while no variable is attached, so a
        /// value set before Variable is assigned is lost.
        /// </summary>
        public bool IsLogEnabled { get {  return _variable != null && _variable.IsLogEnabled; } set { if (_variable != null) _variable.IsLogEnabled = value; } }
        public bool IsPublishEnabled { get { return _variable != null && _variable.IsPublishEnabled; } set { if (_variable != null) _variable.IsPublishEnabled = value; } }
        public bool IsSubscribeEnabled { get { return _variable != null && _variable.IsSubscribeEnabled; } set { if (_variable != null) _variable.IsSubscribeEnabled = value; } }
        public bool IsApplicatioNamespace { get { return _variable != null && _variable.IsApplicationNamespace; } set { if (_variable != null) _variable.IsApplicationNamespace = value; } }
        public bool IsMasterTopic { get { return _variable != null && _variable.IsMasterTopic; } set { if (_variable != null) _variable.IsMasterTopic = value; } }

        /// <summary>
        /// The label is editable only when the point names a tag to hold it.
        /// </summary>
        public bool IsLabelEditable { get { return _point != null && _point.LabelTag != null; } }

        public string Key { get { if (_point != null) return _point.Key; return "UNDEF"; } }

        public string ClassName { get { if (_point != null && _point.ClassReference != null) return _point.ClassReference.Name; return "UNDEF"; } }

        public string ObjectName { get { if (_point != null && _point.ObjectReference != null) return _point.ObjectReference.Name; return "UNDEF"; } }

        public string ObjectLabel { get { if (_point != null && _point.ObjectReference != null) return (_point.ObjectReference.Label); return "UNDEF"; } }

        public string ObjectDescription { get { if (_point != null && _point.ObjectReference != null) return (_point.ObjectReference.Description); return "UNDEF"; } }
        
        public string Name { get { if (_point != null) return _point.Name; return "UNDEF"; } }

        public string ShortLabel { get { if (_point != null) return _point.ShortLabel; return "UNDEF"; } }
        
        public string Label { get { if (_point != null) return _point.Label; return "UNDEF"; } }

        public string DefaultValueLabel { get { if (_point != null) return _point.ValueLabel; return "UNDEF"; } }

        public string Description { get { if (_point != null) return _point.Description; return "UNDEF"; } }

        public string DataTypeName { get { if (_point != null) return _point.DataTypeName; return null; } }

        public string ParentName { get { if (_point != null) return _point.ParentName; return null; } }

        /// <summary>
        /// Unlike the string properties, this returns null when there is no point, so callers must
        /// check it before reading its members.
        /// </summary>
        public PointDataType DataType { get { if (_point != null) return _point.DataType; return null; } }

        public PointValueType ValueType { get { if (_point != null) return _point.ValueType; return PointValueType.Variant; } }

        public PointAggregateType Aggregate { get { if (_point != null) return _point.Aggregate; return PointAggregateType.Sample; } }

        /// <summary>
        /// Set from outside this class; BaseElementWrapper.GetPointVariable returns this value for
        /// a matching key.
        /// </summary>
        public VariableReference Variable { get { return _variable; } set { _variable = value; } }
        
        public string VariableLabel { get { if (_variable != null) return _variable.ValueLabel; return null; } }

        public int DefaultDecimals { get { return _defaultDecimals; } }
        public string DefaultUnit { get { return _defaultUnit; } }

        private bool _isEnabled = true;
        private bool _isVisible = true;
        /// <summary>
        /// A null point leaves the default decimals at 0 and the default unit at null, and
        /// DefaultDecimals and DefaultUnit report those values.
        /// </summary>
        public BasePointWrapper(RtuPoint point, int decimals, string unit)
        {
            if (point != null)
            {
                _point = point;
                // A requested precision above the type's maximum is dropped and the default
                // stays 0. Example: with max 3, decimals 3 is kept but 4 gives 0. The constructor
                // reads DataType without a null check.
                if (decimals <= _point.DataType.MaxDecimalPlaces) _defaultDecimals = decimals;
                _defaultUnit = unit;
            }
        }

        /// <summary>
        /// Writes to the variable, not to the defaults, so DefaultDecimals and DefaultUnit keep
        /// their constructor values. With no variable attached the call does nothing. The decimals
        /// are not checked here against the data type's maximum.
        /// </summary>
        public void SetValueUnits(int decimals, string unit)
        {
            if (_variable != null)
            {
                _variable.ValueUnit = unit;
                _variable.ValueDecimalPlaces = decimals;
            }
        }
    }
}
