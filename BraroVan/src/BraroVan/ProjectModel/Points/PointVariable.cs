/*
 * Represents one named point with display texts, value unit, decimal places, data type, value kind
 * and log flags, tied to a PointModelManager and optionally to a parent and child variables.
 * Constructors take code arguments or a VAR element and finish by registering through the
 * manager's AddVariable, the XML one only when both arguments are non-null. updateDataType derives
 * decimal places and ValueType from the data type after construction and each type change. Some
 * setters raise UpdateEvent, Remove raises RemoveEvent, and ResetToDefault restores the texts
 * captured at construction.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.Points
{
    public class PointVariable
    {

      private PointModelManager _mngr;

      /// <summary>
      /// Set only by the XML constructor for a VAR without a Name, where it numbers the generated
      /// name.
      /// </summary>
      private int _idx = -1;

      private string _name;

      private string _label;

      private string _description;

      private string _valueLabel;

      private string _valueUnit;

      private int _valueUnitDecimalPlaces;

      private PointVariable _parent;

      /// <summary>
      /// Kept in step with the parent's list by the second constructor and Remove; null after
      /// Remove.
      /// </summary>
      private List<PointVariable> _childrens;

      private PointDataType _dataType;

      public PointValueTypeId ValueType = PointValueTypeId.Integral;

      public PointLogTypeId LogType = PointLogTypeId.Sample;

      private  Boolean _isReadOnly;

      private  Boolean _isLocked;

      private  Boolean _isLogged;

      /// <summary>
      /// The _default fields snapshot texts and decimal places at construction; ResetToDefault
      /// copies them back and ReadFromXml leaves them alone.
      /// </summary>
      private string _defaultLabel;

      private string _defaultDescription;

      private string _defaultValueLabel;

      private string _defaultValueUnit;

      private int _defaultValueUnitDecimalPlaces;

      public int Id = -1;

      /// <summary>
      /// Shared by all instances and advanced only for unnamed VAR elements: the first gets
      /// "VAR.0", the next "VAR.1".
      /// </summary>
      private static int _nextIdx = 0;

      /// <summary>
      /// Applied by truncation in the ValueLabel setter and UpdateFromGridView, e.g. "Pressure1" is
      /// stored as "Pressur".
      /// </summary>
      public static int MAX_LABEL_LENGHT = 7;

      public static int MAX_UNIT_LENGHT = 128;

      public event PointVariableUpdateEventHandler UpdateEvent;

      public event PointVariableUpdateEventHandler RemoveEvent;

      /// <summary>
      /// mngr must not be null. valtype is stored, but updateDataType replaces it for boolean and
      /// bitfield types and for a null datatype.
      /// </summary>
      public PointVariable(PointModelManager mngr, string name, string label, string description, bool locked, bool rdonly,
                           string vlabel, string vunit, PointDataType datatype, PointValueTypeId valtype, PointLogTypeId logtype)
      {
        _mngr = mngr;
        _name = name;
        _label = label;
        _description = description;

        _isLocked = locked;
        _isReadOnly = rdonly;

        if (datatype != null)
        {
          _dataType = datatype;
          if (datatype.IsFloating == true)
          {
            _valueUnitDecimalPlaces = 5;
          }
        }

        LogType = logtype;
        ValueType = valtype;
        _valueLabel = vlabel;
        _valueUnit = vunit;
        _valueUnitDecimalPlaces = 0;

        _defaultLabel = _label;
        _defaultDescription = _description;

        _defaultValueLabel = _valueLabel;
        _defaultValueUnit = _valueUnit;
        _defaultValueUnitDecimalPlaces = _valueUnitDecimalPlaces;

        // Runs after decimal places were set to 0, so a floating type ends with 5 and every other
        // type with 0.
        updateDataType();

        _parent = null;
        _childrens = new List<PointVariable>();

        // Registration comes last; a duplicate name is only logged by the manager, leaving this
        // object outside the registry.
        _mngr.AddVariable(this);
      }

      /// <summary>
      /// Same steps as above, but the variable joins the parent's child list before registering, so
      /// parent must not be null.
      /// </summary>
      public PointVariable(PointModelManager mngr, string name, string label, string description, bool locked, bool rdonly,
                           string vlabel, string vunit, PointDataType datatype, PointValueTypeId valtype, PointLogTypeId logtype, PointVariable parent)
      {
        _mngr = mngr;
        _name = name;
        _label = label;
        _description = description;

        _isLocked = locked;
        _isReadOnly = rdonly;

        if (datatype != null)
        {
          _dataType = datatype;
          if (datatype.IsFloating == true)
          {
            _valueUnitDecimalPlaces = 5;
          }
        }

        LogType = logtype;
        ValueType = valtype;
        _valueLabel = vlabel;
        _valueUnit = vunit;
        _valueUnitDecimalPlaces = 0;

        _defaultLabel = _label;
        _defaultDescription = _description;

        _defaultValueLabel = _valueLabel;
        _defaultValueUnit = _valueUnit;
        _defaultValueUnitDecimalPlaces = _valueUnitDecimalPlaces;

        updateDataType();

        _parent = parent;
        _childrens = new List<PointVariable>();
        parent.Childrens.Add(this);

        _mngr.AddVariable(this);
      }

      /// <summary>
      /// Absent attributes leave fields at their type defaults, e.g. IsLocked false. An unknown
      /// DataType label is logged by GetPointType and leaves the type null, which updateDataType
      /// turns into Scalar.
      /// </summary>
      public PointVariable(PointModelManager mngr,XmlNode xml)
      {
        if ((mngr != null) && (xml != null))
        {
          _parent = null;
          _childrens = new List<PointVariable>();
          _mngr = mngr;

          XmlElement xelem = (xml as XmlElement);

          XmlAttribute xattr = xelem.Attributes["Name"];
          if (xattr != null)
          {
            _name = xattr.Value;
          }
          else
          {
            _idx = _nextIdx;
            ++_nextIdx;
            _name = "VAR." + _idx.ToString();
          }

          xattr = xelem.Attributes["Label"];
          if (xattr != null)
          {
            _label = xattr.Value;
          }

          xattr = xelem.Attributes["IsReadOnly"];
          if (xattr != null)
          {
            _isReadOnly = DataHelper.ParseBoolean(xattr.Value);
          }

          xattr = xelem.Attributes["IsLocked"];
          if (xattr != null)
          {
            _isLocked = DataHelper.ParseBoolean(xattr.Value);
          }

          xattr = xelem.Attributes["IsLogged"];
          if (xattr != null)
          {
            _isLogged = DataHelper.ParseBoolean(xattr.Value);
          }

          xattr = xelem.Attributes["DataType"];
          if ((xattr != null) && (xattr.Value != null))
          {
            _dataType = _mngr.GetPointType(xattr.Value);
          }

          xattr = xelem.Attributes["LogType"];
          if (xattr != null)
          {
            LogType = _mngr.ParsePointLogType(xattr.Value);
          }

          xattr = xelem.Attributes["ValueType"];
          if (xattr != null)
          {
            ValueType = _mngr.ParsePointValueType(xattr.Value);
          }

          xattr = xelem.Attributes["ValueLabel"];
          if (xattr != null)
          {
            _valueLabel = xattr.Value;
          }
          else
          {
            // Going through the setter, a missing ValueLabel copies Label cut to seven characters:
            // "Temperature" becomes "Tempera".
            ValueLabel = _label;
          }

          xattr = xelem.Attributes["ValueUnit"];
          if (xattr != null)
          {
            _valueUnit = xattr.Value;
          }

          // Runs before the decimal places are read, so a stored value wins over the 5 set for a
          // floating type and the 0 set for a boolean or bitfield.
          updateDataType();

          xattr = xelem.Attributes["ValueUnitDecimalPlaces"];
          int n;
          if ((xattr != null) && (int.TryParse(xattr.Value, out n) == true))
          {
            _valueUnitDecimalPlaces = n;
          }

          XmlNodeList xnodelist = xelem.GetElementsByTagName("DESCRIPTION");
          // The indexer returns null past the end, so this covers a VAR with no DESCRIPTION; the
          // search spans all descendants and the first match wins.
          if ((xnodelist != null) && (xnodelist[0] != null))
          {
            _description = xnodelist[0].InnerText;
          }

          // The loaded values are what ResetToDefault restores later.
          _defaultLabel = _label;
          _defaultDescription = _description;
          _defaultValueLabel = _valueLabel;
          _defaultValueUnit = _valueUnit;
          _defaultValueUnitDecimalPlaces = _valueUnitDecimalPlaces;
          _mngr.AddVariable(this);
        }
      }

      /// <summary>
      /// Setting the type recomputes value type and decimal places and raises UpdateEvent. Leaving a
      /// boolean or bitfield type makes the value type Scalar.
      /// </summary>
      public PointDataType DataType { get { return _dataType; } set { if ((_dataType != null) && (_dataType.IsBoolean || _dataType.IsBitfield)) ValueType = PointValueTypeId.Scalar; _dataType = value; updateDataType();  OnUpdate(EventArgs.Empty); } }

      public Boolean IsDataSigned { get { if ((_dataType != null) && (_dataType.IsSigned)) return true; else return false; } }

      public Boolean IsDataFloating { get { if ((_dataType != null) && (_dataType.IsFloating)) return true; else return false; } }

      /// <summary>
      /// These test ValueType, not the data type; updateDataType sets it to Boolean or Bitfield for
      /// those types.
      /// </summary>
      public Boolean IsBoolean { get { return ((ValueType == PointValueTypeId.Boolean) ? true : false); } }

      public Boolean IsBitfield { get { return ((ValueType == PointValueTypeId.Bitfield) ? true : false); } }

      public Boolean IsEmbedded { get { return _isLocked; } }
      
      /// <summary>
      /// Both need a locked variable whose ValueType is not Boolean; NeedsToBeLogged also needs
      /// IsLogged false.
      /// </summary>
      public Boolean NeedsDataLogger { get { return (((_isLocked)&&(ValueType != PointValueTypeId.Boolean)) ? true : false); } }

      public Boolean NeedsToBeLogged { get { return (((_isLocked) && (ValueType != PointValueTypeId.Boolean) && (!_isLogged)) ? true : false); } }

      public UInt32 Bytes { get { if (_dataType != null) { return _dataType.Bytes; } else { return 0; } } }

      public UInt32 Words { get { if (_dataType != null) { return _dataType.Words; } else { return 0; } } }

      /// <summary>
      /// A boolean type needs 1. A bitfield needs its position after B01 plus one, so B01 gives 1
      /// and a type three places after B01 gives 4. Other types use (Bytes+1)/2 with integer
      /// division: 2 bytes give 1, 4 give 2, 8 give 4. No type or zero bytes gives 0.
      /// </summary>
      public UInt32 ModbusQuantity 
      { 
        get 
        { 
          if (_dataType != null)
          {
            if (_dataType.IsBoolean)
            {
              return 1;
            }
            else if (_dataType.IsBitfield)
            {
              return (UInt32)((int)(_dataType.Id)-(int)(PointDataTypeId.B01)+1);
            }
            else
            {
              if (_dataType.Bytes > 0)
              {
                return (_dataType.Bytes+1)/2;
              }
            }
          }
          return 0; 
        } 
      }

      public Boolean IsLocked { get { return _isLocked; } }

      /// <summary>
      /// The IsReadOnly, Label and Description setters raise no UpdateEvent, unlike IsLogged,
      /// ValueLabel, ValueUnit and ValueDecimalPlaces.
      /// </summary>
      public Boolean IsReadOnly { get { return _isReadOnly; } set { _isReadOnly = value; } }

      public Boolean IsLogged { get { return _isLogged; } set { _isLogged = value; OnUpdate(EventArgs.Empty); } }

      public PointVariable Parent { get { return _parent; } set { _parent = value; } }

      public List<PointVariable> Childrens { get { return _childrens; } }

      public string Name { get { return _name; } }

      public string Label { get { return _label; } set { _label = value; } }

      public string Description { get { return _description; } set { _description = value; } }

      /// <summary>
      /// A null value is stored as is; UpdateEvent fires on every set, even when nothing changes.
      /// </summary>
      public string ValueLabel 
      { 
        get 
        {
          return _valueLabel;
        } 
        set 
        {
          if ((value != null)&&(value.Length > MAX_LABEL_LENGHT))
          {
            _valueLabel = value.Substring(0, MAX_LABEL_LENGHT);
          }
          else
          {
            _valueLabel = value;
          }
          OnUpdate(EventArgs.Empty); 
        } 
      }

      /// <summary>
      /// A null label yields two quote characters, since concatenation treats null as empty.
      /// </summary>
      public string QuotedValueLabel { get { return "\"" + _valueLabel + "\""; } }

      public string ValueUnit 
      { 
        get 
        { 
          return _valueUnit; 
        } 
        set 
        { 
          if ((value != null)&&(value.Length > MAX_UNIT_LENGHT))
          {
            _valueUnit = value.Substring(0, MAX_UNIT_LENGHT);
          }
          else
          {
            _valueUnit = value;
          }
          OnUpdate(EventArgs.Empty); 
        } 
      }

      public int ValueDecimalPlaces { get { return _valueUnitDecimalPlaces; } set { _valueUnitDecimalPlaces = value; OnUpdate(EventArgs.Empty); } }

      protected virtual void OnUpdate(EventArgs e) { if (UpdateEvent != null) { UpdateEvent(this, e); } }

      protected virtual void OnRemove(EventArgs e) { if (RemoveEvent != null) { RemoveEvent(this, e); } }

      /// <summary>
      /// Expects at least six columns, column 5 a DataGridViewCheckBoxCell. The row Tag holds this
      /// object so edited rows map back, column 0 shows the 1-based row number, and missing texts
      /// show "UNDEF" except the unit, which shows empty.
      /// </summary>
      public void AddToGridView(DataGridView gridview)
      {
        int r = gridview.Rows.Add();

        gridview.Rows[r].Tag = this;

        gridview.Rows[r].Cells[0].Value = (r+1).ToString();

        if (_label != null)
        {
          gridview.Rows[r].Cells[1].Value = _label;
        } 
        else
        {
          gridview.Rows[r].Cells[1].Value = "UNDEF";
        }

        if (_dataType != null)
        {
          gridview.Rows[r].Cells[2].Value = _dataType.Label;
        }
        else
        {
          gridview.Rows[r].Cells[2].Value = "UNDEF";
        }

        if (_valueLabel != null)
        {
          gridview.Rows[r].Cells[3].Value = _valueLabel;
        }
        else
        {
          gridview.Rows[r].Cells[3].Value = "UNDEF";
        }

        // The unit cell cannot be edited for locked variables.
        gridview.Rows[r].Cells[4].ReadOnly = _isLocked;
 
        if (_valueUnit != null)
        {
          gridview.Rows[r].Cells[4].Value = _valueUnit;
        }
        else
        {
          gridview.Rows[r].Cells[4].Value = string.Empty;
        }
        
        var check = gridview.Rows[r].Cells[5] as DataGridViewCheckBoxCell;
        if (_isLogged == true)
        {
          check.Value = true;
        }
        else
        {
          check.Value = false;
        }
      }

      /// <summary>
      /// Column 5 must hold a boxed Boolean, since the cast unboxes it. IsLogged goes through its
      /// setter and raises UpdateEvent; value label and unit get the setters' truncation but are
      /// written to fields directly, raising nothing. Null cells keep the current text, and column
      /// 1 is not read back.
      /// </summary>
      public void UpdateFromGridView(DataGridViewRow row)
      {
        IsLogged = (Boolean)row.Cells[5].Value;

        if (row.Cells[3].Value != null)
        {
          string label = (string)row.Cells[3].Value;
          if (label.Length > MAX_LABEL_LENGHT)
          {
             _valueLabel = label.Substring(0, MAX_LABEL_LENGHT);
          }
          else
          {
             _valueLabel = label;
          }
        }

        if (row.Cells[4].Value != null)
        {
          string unit = (string)row.Cells[4].Value;
          if (unit.Length > MAX_UNIT_LENGHT)
          {
             _valueUnit = unit.Substring(0, MAX_UNIT_LENGHT);
          }
          else
          {
             _valueUnit = unit;
          }
        }
      }

      /// <summary>
      /// Applies only label, IsLogged, value label, unit, decimal places and description; name,
      /// type, lock flags, value and log types stay as constructed. The default snapshot is not
      /// updated, so ResetToDefault still returns to construction-time texts.
      /// </summary>
      public void ReadFromXml(XmlNode xml)
      {
        if (xml != null)
        {
          
          XmlElement xelem = (xml as XmlElement);

          XmlAttribute xattr = xelem.Attributes["Label"];
          if (xattr != null)
          {
            _label = xattr.Value;
          }

          xattr = xelem.Attributes["IsLogged"];
          if (xattr != null)
          {
            _isLogged = DataHelper.ParseBoolean(xattr.Value);
          }

          xattr = xelem.Attributes["ValueLabel"];
          if (xattr != null)
          {
            // ValueLabel and ValueUnit go through their setters, which truncate and raise
            // UpdateEvent.
            ValueLabel = xattr.Value;
          }
          else
          {
            ValueLabel = _label;
          }

          xattr = xelem.Attributes["ValueUnit"];
          if (xattr != null)
          {
            ValueUnit = xattr.Value;
          }

          xattr = xelem.Attributes["ValueUnitDecimalPlaces"];
          int n;
          if ((xattr != null) && (int.TryParse(xattr.Value, out n) == true))
          {
            _valueUnitDecimalPlaces = n;
          }

          XmlNodeList xnodelist = xelem.GetElementsByTagName("DESCRIPTION");
          if ((xnodelist != null) && (xnodelist[0] != null))
          {
            _description = xnodelist[0].InnerText;
          }
        }
      }

      /// <summary>
      /// Writes nothing when the label is null. IsLocked is not written, so a variable rebuilt from
      /// this element by the XML constructor starts unlocked.
      /// </summary>
      public void WriteToXml(XmlNode xml)
      {
        if ((xml != null) && (_label != null))
        {
          
          XmlDocument xmldoc = xml.OwnerDocument;

          XmlElement varelemnt = xmldoc.CreateElement("VAR");

          XmlNode varnode = varelemnt;

          XmlAttribute xattr = xmldoc.CreateAttribute("Name");
          xattr.Value = _name;
          varelemnt.Attributes.Append(xattr);

          xattr = xmldoc.CreateAttribute("Label");
          xattr.Value = _label;
          varelemnt.Attributes.Append(xattr);

          if (DataType != null)
          {
            xattr = xmldoc.CreateAttribute("DataType");
            xattr.Value = DataType.Name;
            varelemnt.Attributes.Append(xattr);
          }

          xattr = xmldoc.CreateAttribute("LogType");
          xattr.Value = LogType.ToString();
          varelemnt.Attributes.Append(xattr);

          xattr = xmldoc.CreateAttribute("ValueType");
          xattr.Value = ValueType.ToString();
          varelemnt.Attributes.Append(xattr);

          if (_valueLabel != null)
          {
            xattr = xmldoc.CreateAttribute("ValueLabel");
            xattr.Value = _valueLabel;
            varelemnt.Attributes.Append(xattr);
          }

          // Decimal places are written only with a unit; otherwise a reload takes them from
          // updateDataType.
          if (_valueUnit != null)
          {
            xattr = xmldoc.CreateAttribute("ValueUnit");
            xattr.Value = _valueUnit;
            varelemnt.Attributes.Append(xattr);

            xattr = xmldoc.CreateAttribute("ValueUnitDecimalPlaces");
            xattr.Value = _valueUnitDecimalPlaces.ToString();
            varelemnt.Attributes.Append(xattr);
          }

          xattr = xmldoc.CreateAttribute("IsReadOnly");
          xattr.Value = DataHelper.ParamBoolean(_isReadOnly);
          varelemnt.Attributes.Append(xattr);

          xattr = xmldoc.CreateAttribute("IsLogged");
          xattr.Value = DataHelper.ParamBoolean(_isLogged);
          varelemnt.Attributes.Append(xattr);

          if (_description != null)
          {
            XmlElement dscrelemnt = xmldoc.CreateElement("DESCRIPTION");
            dscrelemnt.InnerText = _description;
            varnode.AppendChild(dscrelemnt);
          }

          xml.AppendChild(varnode);
        }
      }

      /// <summary>
      /// Restores texts and decimal places only; type, ValueType, flags and IsLogged stay, and no
      /// UpdateEvent is raised.
      /// </summary>
      public void ResetToDefault()
      {
        _label = _defaultLabel;
        _description = _defaultDescription;
        _valueLabel = _defaultValueLabel;
        _valueUnit = _defaultValueUnit;
        _valueUnitDecimalPlaces = _defaultValueUnitDecimalPlaces;
      }

      /// <summary>
      /// RemoveEvent fires first, while parent and child links are intact for handlers. Children
      /// lose their parent link but stay registered, Childrens becomes null, and unregistering from
      /// the manager is left to the caller; a second call only raises RemoveEvent again.
      /// </summary>
      public void Remove()
      {
        OnRemove(EventArgs.Empty);
        if (Childrens != null)
        {
          foreach (PointVariable var in Childrens)
          {
            var.Parent = null;
          }
          _childrens.Clear();
          _childrens = null;
        }
        if (Parent != null)
        {
          Parent.Childrens.Remove(this);
          Parent = null;
        }
      }

      /// <summary>
      /// Checked in order: floating sets 5 decimal places and leaves ValueType alone; boolean and
      /// bitfield set 0 and force ValueType to Boolean or Bitfield; a null type sets 0 and Scalar.
      /// Integer types change neither.
      /// </summary>
      private void updateDataType()
      {
        if (_dataType != null)
        {
          if (_dataType.IsFloating == true)
          {
            _valueUnitDecimalPlaces = 5;
          }
          if (_dataType.IsBoolean == true)
          {
            _valueUnitDecimalPlaces = 0;
            ValueType = PointValueTypeId.Boolean;
          }
          if (_dataType.IsBitfield == true)
          {
            _valueUnitDecimalPlaces = 0;
            ValueType = PointValueTypeId.Bitfield;
          }
        }
        else
        {
          _valueUnitDecimalPlaces = 0;
          ValueType = PointValueTypeId.Scalar;
        }
      }
    }
}
