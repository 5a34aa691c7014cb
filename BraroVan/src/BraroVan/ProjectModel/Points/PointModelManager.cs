/*
 * Keeps the registry of point variables by name and the fixed table of point data types by label,
 * and handles lookup, creation, conversion checks and XML load and save for them. The constructor
 * fills the type table with nine scalar types and 32 bitfield types, then registers one-way
 * conversions between them. Variable constructors call back into AddVariable, so every create path
 * ends in the _vars dictionary. Lookups that miss write a Debug entry to the project log and
 * return null or false. XML loading refreshes locked variables in place and builds new ones for
 * unknown names, while Clean and Remove tear the registry down.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace BraroVan.ProjectModel.Points
{
    public class PointModelManager
    {

      /// <summary>
      /// Used only to write Debug log entries when a lookup, add or conversion registration misses.
      /// </summary>
      private ProjectManager _project;

      /// <summary>
      /// Keyed by variable Name; Vars hands out this same dictionary, not a copy, so callers see
      /// and can change the live set.
      /// </summary>
      private Dictionary<string,PointVariable> _vars;

      /// <summary>
      /// Keyed by case-sensitive type label such as "U16" or "B05"; entries are only added in the
      /// constructor.
      /// </summary>
      private Dictionary<string,PointDataType> _types;   

      public Dictionary<string,PointVariable> Vars { get { return _vars; } }

        #region PointModelManager

        public PointModelManager(ProjectManager project)
        {
          _project = project;

          _vars = new Dictionary<string,PointVariable>();

          _types = new Dictionary<string,PointDataType>();

          _types.Add("BOOL",new PointDataType(PointDataTypeId.BOOL,(2+0),PointNumericTypeId.Unsigned,"BOOL","Boolean"));
          _types.Add("U16",new PointDataType(PointDataTypeId.U16,(2+0),PointNumericTypeId.Unsigned,"U16","Unsigned Word"));
          _types.Add("S16",new PointDataType(PointDataTypeId.S16,(2+0),PointNumericTypeId.Signed,"S16","Signed Word"));
          _types.Add("U32",new PointDataType(PointDataTypeId.U32,(4+0),PointNumericTypeId.Unsigned,"U32","Unsigned Double Word"));
          _types.Add("S32",new PointDataType(PointDataTypeId.S32,(4+0),PointNumericTypeId.Signed,"S32","Signed Double Word"));
          _types.Add("U64",new PointDataType(PointDataTypeId.U64,(8+0),PointNumericTypeId.Unsigned,"U64","Unsigned Quadruple Word"));
          _types.Add("S64",new PointDataType(PointDataTypeId.S64,(8+0),PointNumericTypeId.Signed,"S64","Unsigned Quadruple Word"));
          _types.Add("F32",new PointDataType(PointDataTypeId.F32,(4+0),PointNumericTypeId.Floating,"F32","Floating Word"));
          _types.Add("F64",new PointDataType(PointDataTypeId.F64,(8+0),PointNumericTypeId.Floating,"F64","Floating Double Word"));

          // Adds 32 two-byte bitfield types: b = 0 gives label "B01", id value 32 and description
          // "Bitfield 1"; b = 31 gives "B32" with id value 63. D2 pads to two digits, so lookups
          // must use "B05", not "B5".
          for (int b = 0; b < 32; b++)
          {
            int n = b + 1;
            string l = "B"+n.ToString("D2");
            int v = (b + 32);
              _types.Add(l, new PointDataType((PointDataTypeId)v, (2 + 0), PointNumericTypeId.Unsigned, l, "Bitfield " + n.ToString()));
          }

        #region TypeConversion
          // Each call registers one direction only, which is why U16 to S16 and S16 to U16 appear
          // separately; U64, S64, F32, F64, BOOL and the bitfields are given no targets here.
          addTypeConversion("U16","S16");

          addTypeConversion("U16","U32");
          addTypeConversion("U16","U64");

          addTypeConversion("U16","F32");
          addTypeConversion("U16","F64");

          addTypeConversion("S16","U16");

          addTypeConversion("S16","S32");
          addTypeConversion("S16","S64");

          addTypeConversion("S16","F32");
          addTypeConversion("S16","F64");

          addTypeConversion("U32","S32");
          addTypeConversion("U32","U64");

          addTypeConversion("U32","F32");
          addTypeConversion("U32","F64");

          addTypeConversion("S32","U32");
          addTypeConversion("S32","S64");

          addTypeConversion("S32","F32");
          addTypeConversion("S32","F64");
        #endregion

        }

        /// <summary>
        /// Adds the PointDataType objects themselves, so the selected item is the type object.
        /// </summary>
        public void PopulateDataTypeCombo(ComboBox ctrl)
        {
            if (_types != null)
            {
                foreach (PointDataType type in _types.Values)
                {
                    ctrl.Items.Add(type);
                }
            }
        }

        public static void PopulatePointValueTypeIdCombo(ComboBox ctrl)
        {
          foreach (PointValueTypeId typ in Enum.GetValues(typeof(PointValueTypeId)))
          {
            ctrl.Items.Add(typ);
          }
        }

        public static void PopulatePointLogTypeIdCombo(ComboBox ctrl)
        {
          foreach (PointLogTypeId typ in Enum.GetValues(typeof(PointLogTypeId)))
          {
            ctrl.Items.Add(typ);
          }
        }

        /// <summary>
        /// Each variable appends its own row; the grid is not cleared first.
        /// </summary>
        public void PopulateVariablesGridView(DataGridView gridview)
        {
            if (_vars != null)
            {
                foreach (PointVariable point in _vars.Values)
                {
                    point.AddToGridView(gridview);
                }
            }
        }

        /// <summary>
        /// PointVariable constructors call this on themselves. A name already present is logged and
        /// the first registration is kept, so the later object stays outside the registry.
        /// </summary>
        public void AddVariable(PointVariable point)
        {
            if ((_vars != null)&&(!_vars.ContainsKey(point.Name)))
            {
              _vars.Add(point.Name, point);
              return;
            }
            else
            {
              _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application, point.Name+" Duplicate Definition");
            }
        }

        /// <summary>
        /// Returns null, with a Debug log entry, for an unknown name; callers must check for null.
        /// </summary>
        public PointVariable GetVariable(string name)
        {
          if ((_vars != null)&&(_vars.ContainsKey(name)))
          {
            return _vars[name];
          }
          else
          {
            _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application, "Variable "+name+" Not Found");
          }
          return null;
        }

        /// <summary>
        /// Returns a snapshot array that later registry changes do not affect; an empty registry
        /// gives null rather than an empty array.
        /// </summary>
        public PointVariable[] GetVariableList()
        {
          if ((_vars != null)&&(_vars.Count > 0))
          {
            PointVariable[] list = new PointVariable[_vars.Count];
            _vars.Values.CopyTo(list,0);
            return list;
          }
          return null;
        }

        /// <summary>
        /// The entry leaves the dictionary before point.Remove raises RemoveEvent, so handlers
        /// already find it missing from Vars.
        /// </summary>
        public void RemoveVariable(string name)
        {
          if ((_vars != null)&&(_vars.ContainsKey(name)))
          {
            PointVariable point = _vars[name];
            _vars.Remove(name);
            point.Remove();
          }
          else
          {
            _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application, "Variable "+name+" Not Found");
          }
        }

        /// <summary>
        /// Removes whatever entry holds variable.Name, while Remove is called on the argument
        /// itself.
        /// </summary>
        public void RemoveVariable(PointVariable variable)
        {
          if ((_vars != null)&&(_vars.ContainsKey(variable.Name)))
          {
            _vars.Remove(variable.Name);
            variable.Remove();
          }
          else
          {
            _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application, "Variable "+variable.Name+" Not Found");
          }
        }

        /// <summary>
        /// Builds a locked, read-only variable typed by label, e.g. "F32", which its constructor
        /// registers; a null or unknown label returns null and builds nothing.
        /// </summary>
        public PointVariable CreateStaticVariable(string typlabel, string name, string label, string description, string vlabel, string vunit, PointValueTypeId valtyp, PointLogTypeId logtyp)
        {
            if (typlabel != null)
              {
                PointDataType type = GetPointType(typlabel);
                if (type != null)
                {
                  return new PointVariable(this, name, label, description, true, true, vlabel, vunit, type, valtyp, logtyp);
                }
            }
            return null;
        }

        /// <summary>
        /// Same as above, but the variable also joins parent.Childrens, so parent must not be null.
        /// </summary>
        public PointVariable CreateStaticVariable(string typlabel, string name, string label, string description, string vlabel, string vunit, PointValueTypeId valtyp, PointLogTypeId logtyp, PointVariable parent)
        {
            if (typlabel != null)
              {
                PointDataType type = GetPointType(typlabel);
                if (type != null)
                {
                  return new PointVariable(this, name, label, description, true, true, vlabel, vunit, type, valtyp, logtyp, parent);
                }
            }
            return null;
        }

        /// <summary>
        /// The duplicate check runs before construction, so nothing is built for a taken name; the
        /// result is unlocked, editable and untyped, which makes updateDataType give Scalar with 0
        /// decimal places.
        /// </summary>
        public PointVariable CreateDynamicVariable(string name, string label, string description)
        {
            if ((_vars != null) && (!_vars.ContainsKey(name)))
            {
                return new PointVariable(this, name, label, description, false, false, null, null, null, PointValueTypeId.Scalar, PointLogTypeId.Sample);
            }
            else
            {
              _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application, "Variable "+name+" Duplicate Definition");
            }
            return null;
        }

        /// <summary>
        /// A null label returns null silently; an unknown one is also logged.
        /// </summary>
        public PointDataType GetPointType(string typelabel)
        {
            if (typelabel != null)
            {
                if ((_types != null)&&(_types.ContainsKey(typelabel)))
                {
                    return _types[typelabel];
                }
                else
                {
                  _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application, "Base Type "+typelabel+" Not Found");
                }
            }
            return null;
        }

        /// <summary>
        /// Null or unknown labels give false without logging. The answer comes from the first
        /// type's IsConvertibleTo, and the constructor registered pairs one way, e.g. U16 to U32
        /// but not U32 to U16, so argument order matters.
        /// </summary>
        public Boolean IsPointTypeConversionAllowed(string typelabel1, string typelabel2)
        {
            if ((typelabel1 != null) && (typelabel2 != null))
            {
                if ((_types != null)&&(_types.ContainsKey(typelabel1))&&(_types.ContainsKey(typelabel2)))
                {

                  if (_types[typelabel1].IsConvertibleTo(_types[typelabel2]) == true)
                  {
                      return true;
                  }
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts only an exact, case-sensitive member name; anything else, including null or a
        /// numeric string such as "1", gives Scalar.
        /// </summary>
        public PointValueTypeId ParsePointValueType(string typelabel)
        {
          if (Enum.GetNames(typeof(PointValueTypeId)).Contains<string>(typelabel))
          {
            return (PointValueTypeId)Enum.Parse(typeof(PointValueTypeId),typelabel);
          }
          return PointValueTypeId.Scalar;
        }

        public PointLogTypeId ParsePointLogType(string typelabel)
        {
          if (Enum.GetNames(typeof(PointLogTypeId)).Contains<string>(typelabel))
          {
            return (PointLogTypeId)Enum.Parse(typeof(PointLogTypeId),typelabel);
          }
          return PointLogTypeId.UNDEF;
        }

        /// <summary>
        /// Matches VAR elements at any depth below xml. A known name updates the existing variable
        /// only when it is locked; VAR elements without a Name attribute are skipped.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
          if (xml != null)
          {
            XmlElement xelem = (xml as XmlElement);

            XmlNodeList varlist = xelem.GetElementsByTagName("VAR");
            if (varlist != null)
            {
              foreach (XmlNode varnode in varlist)
              {
                XmlElement varelem = (varnode as XmlElement);
                XmlAttribute varattr = varelem.Attributes["Name"];
                if ((varattr != null)&&(varattr.Value != null))
                {
                  if (_vars.ContainsKey(varattr.Value))
                  {
                    PointVariable var = _vars[varattr.Value];
                    if ((var != null)&&(var.IsLocked == true))
                    {
                      var.ReadFromXml(varnode);
                    }
                  }
                  else
                  {
                    // The constructor registers the new variable through AddVariable, which is how
                    // it reaches _vars.
                    PointVariable svar = new PointVariable(this,varnode);
                  }
                }
              }
            }
          }
          else
          {
            _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application, "Config XML Not found");
          }
        }

        /// <summary>
        /// Builds a detached VARS element, lets each variable append its VAR child, then attaches
        /// it to xml.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmldoc = xml.OwnerDocument;
                if (_vars != null)
                {
                  XmlElement varelem = xmldoc.CreateElement("VARS");
                  XmlNode varnode = varelem;

                  foreach (PointVariable point in _vars.Values)
                  {
                    point.WriteToXml(varnode);
                  }
                  xml.AppendChild(varnode);
                }
            }
        }

        /// <summary>
        /// Values are copied first because removing from _vars while enumerating it would throw
        /// InvalidOperationException. Locked variables stay with their construction-time texts
        /// restored; the rest are dropped and detached.
        /// </summary>
        public void Clean()
        {
            if (_vars != null)
            {
                PointVariable[] list = new PointVariable[_vars.Count];
                _vars.Values.CopyTo(list, 0);
                foreach (PointVariable point in list)
                {
                    if (point.IsLocked == true)
                    {
                        point.ResetToDefault();
                    }
                    else
                    {
                        _vars.Remove(point.Name);
                        point.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// PointVariable.Remove itself does not touch _vars, so enumerating here is allowed.
        /// Afterwards _vars is null, and listing, lookup and removal take their empty or logged
        /// paths.
        /// </summary>
        public void Remove()
        {
            if (_vars != null)
            {
                foreach (PointVariable point in _vars.Values)
                {
                    point.Remove();
                }
                _vars.Clear();
                _vars = null;
            }
        }
        #endregion
 
        #region PointModelManager_Privates
        /// <summary>
        /// Identical labels are ignored; a missing label is logged with both names.
        /// </summary>
        private void addTypeConversion(string typelabel1, string typelabel2)
        {
            if ((typelabel1 != null) && (typelabel2 != null) && (typelabel1 != typelabel2))
            {
                if ((_types != null)&&(_types.ContainsKey(typelabel1))&&(_types.ContainsKey(typelabel2)))
                {
                    _types[typelabel1].AddConvertType(_types[typelabel2]);
                }
                else
                {
                  _project.AddLog(ProjectLogLevel.Debug,ProjectLogSender.Application, "Conersion Type "+typelabel1+":"+typelabel2+" Not Found");
                }
            }
        }
        #endregion
    }
}
