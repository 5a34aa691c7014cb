/*
 * Stores an element's named parameters as strings in three dictionaries: debug tags, build
 * parameters and config parameters. The build and config keys are set when the list is built, or
 * added later through AddBuild and AddConfig. Every SetValue variant only overwrites a key that
 * already exists and never adds one. Lookups check build first and then config, so a name in both
 * resolves to the build entry. Indexed and nested names are composed by
 * DataHelper.StringParamName, and typed getters and setters convert through DataHelper's Parse and
 * Param helpers. Only config entries are copied between lists and persisted to XML as PARAM
 * elements.
 */
using System.Collections.Generic;
using System.Xml;
using System;

namespace Seal.Elements
{
    public class ElementDataParamList
    {
        /// <summary>
        /// Debug tags are stored by AddDebugTag and emptied by Clean, Clear and Remove; no method
        /// in this class reads their values.
        /// </summary>
        private Dictionary<string, string> _tags;
        /// <summary>
        /// Build parameters. A null value marks a key that is declared but unset, which
        /// ContainsValue reports as false.
        /// </summary>
        private Dictionary<string, string> _buildParams;
        /// <summary>
        /// Config parameters. This is the only dictionary that CopyTo transfers and that
        /// ReadFromXml and WriteToXml touch.
        /// </summary>
        private Dictionary<string, string> _configParams;

        /// <summary>
        /// Starts with no keys, so values can be set only after AddBuild or AddConfig declares
        /// them.
        /// </summary>
        public ElementDataParamList()
        {
            _tags = new Dictionary<string, string>();
            _buildParams = new Dictionary<string, string>();
            _configParams = new Dictionary<string, string>();
        }

        /// <summary>
        /// Declares each build and config name with a null value. Null names and repeats are
        /// skipped, so {"A", "A", null} yields the single key A. Both arrays must be non-null,
        /// because foreach over a null array throws.
        /// </summary>
        public ElementDataParamList(string[] buildparams, string[] configparams)
        {
            _tags = new Dictionary<string, string>();

            _buildParams = new Dictionary<string, string>();
            foreach (string param in buildparams)
            {
                if (param != null && _buildParams != null && !_buildParams.ContainsKey(param)) _buildParams.Add(param, null);
            }

            _configParams = new Dictionary<string, string>();
            foreach (string param in configparams)
            {
                if (param != null && _configParams != null && !_configParams.ContainsKey(param)) _configParams.Add(param, null);
            }

        }

        /// <summary>
        /// Keeps the first value for a name; a later call with the same name is ignored rather than
        /// overwriting.
        /// </summary>
        public void AddDebugTag(string name, string value)
        { 
            if (name != null && _tags!=null && !_tags.ContainsKey(name)) _tags.Add(name, value);
        }

        /// <summary>
        /// Declares a build key with an initial value. An existing key keeps its value, so use
        /// SetBuild or SetValue to change it.
        /// </summary>
        public void AddBuild(string name, string value)
        {
            if (name != null && _buildParams!=null && !_buildParams.ContainsKey(name)) _buildParams.Add(name, value);
        }
        /// <summary>
        /// The guard tests the plain name, so when name itself is already a build key the indexed
        /// key is not added. Otherwise the composed key is added once with value.
        /// </summary>
        public void AddBuild(string name, int idx, string value)
        {
            if (name != null && _buildParams != null && !_buildParams.ContainsKey(name))
            {
                string longName = DataHelper.StringParamName(name, idx);
                if (!_buildParams.ContainsKey(longName)) _buildParams.Add(longName, value);
            }
        }
        /// <summary>
        /// Same rule as the indexed overload, with subname folded into the composed key.
        /// </summary>
        public void AddBuild(string name, int idx, string subname, string value)
        {
            if (name != null && _buildParams != null && !_buildParams.ContainsKey(name))
            {
                string longName = DataHelper.StringParamName(name, idx, subname);
                if (!_buildParams.ContainsKey(longName)) _buildParams.Add(longName, value);
            }
        }

        /// <summary>
        /// Tells a declared key holding null apart from a missing one, which GetBuild cannot do
        /// because it returns null for both. name must be non-null, as Dictionary.ContainsKey
        /// throws on null.
        /// </summary>
        public bool IsInBuild(string name)
        {
            if (_buildParams!=null && _buildParams.ContainsKey(name)) return true;
            return false;
        }

        public string GetBuild(string name)
        {
            if (_buildParams!=null && _buildParams.ContainsKey(name)) return _buildParams[name];
            return null;
        }

        /// <summary>
        /// Only updates an existing build key; an unknown name is ignored without error.
        /// </summary>
        public void SetBuild(string name, string value)
        {
            if (_buildParams!=null && _buildParams.ContainsKey(name)) _buildParams[name] = value;
        }


        /// <summary>
        /// Config counterpart of AddBuild: the first value wins, and the key becomes eligible for
        /// XML persistence and CopyTo.
        /// </summary>
        public void AddConfig(string name, string value)
        {
            if (name != null && _configParams != null && !_configParams.ContainsKey(name)) _configParams.Add(name, value);
        }
        /// <summary>
        /// As with AddBuild, the guard checks the plain name before adding the composed key.
        /// </summary>
        public void AddConfig(string name, int idx, string value)
        {
            if (name != null && _configParams != null && !_configParams.ContainsKey(name))
            {
                string longName = DataHelper.StringParamName(name, idx);
                if (!_configParams.ContainsKey(longName)) _configParams.Add(longName, value);
            }
        }
        public void AddConfig(string name, int idx, string subname, string value)
        {
            if (name != null && _configParams != null && !_configParams.ContainsKey(name))
            {
                string longName = DataHelper.StringParamName(name, idx, subname);
                if (!_configParams.ContainsKey(longName)) _configParams.Add(longName, value);
            }
        }
        /// <summary>
        /// Composes a key from two index levels. It is skipped when name itself is already a config
        /// key or when the composed key exists.
        /// </summary>
        public void AddConfig(string name, int idx, string subname, int subidx, string subsubname, string value)
        {
            if (name != null && _configParams != null && !_configParams.ContainsKey(name))
            {
                string longName = DataHelper.StringParamName(name, idx, subname, subidx, subsubname);
                if (!_configParams.ContainsKey(longName)) _configParams.Add(longName, value);
            }
        }


        public bool IsInConfig(string name)
        {
            if (_configParams!=null && _configParams.ContainsKey(name)) return true;
            return false;
        }

        /// <summary>
        /// Returns null both for a missing key and for a declared key holding null.
        /// </summary>
        public string GetConfig(string name)
        {
            if (_configParams!=null && _configParams.ContainsKey(name)) return _configParams[name];
            return null;
        }

        /// <summary>
        /// Config-only write: unlike SetValue, it never touches a build entry of the same name.
        /// </summary>
        public void SetConfig(string name, string value)
        {
            if (_configParams!=null && _configParams.ContainsKey(name)) _configParams[name] = value;
        }

        /// <summary>
        /// Tests key presence in either dictionary, whether or not the value is null.
        /// </summary>
        public bool Contains(string name)
        {
            if (_buildParams!= null && _buildParams.ContainsKey(name)) return true;
            if (_configParams != null && _configParams.ContainsKey(name)) return true;
            return false;
        }

        /// <summary>
        /// True only when the name is declared and holds a non-null value in build or config.
        /// </summary>
        public bool ContainsValue(string name)
        {
            if (_buildParams != null && _buildParams.ContainsKey(name) && _buildParams[name] != null) return true;
            if (_configParams != null && _configParams.ContainsKey(name) && _configParams[name] != null) return true;
            return false;
        }

        /// <summary>
        /// A negative idx falls back to the plain name. An idx of 0 or above checks the key
        /// composed by StringParamName(name, idx).
        /// </summary>
        public bool ContainsValue(string name, int idx)
        {
            if (idx >= 0)
            {
                string longName = DataHelper.StringParamName(name, idx);
                if (_buildParams != null && _buildParams.ContainsKey(longName) && _buildParams[longName] != null) return true;
                if (_configParams != null && _configParams.ContainsKey(longName) && _configParams[longName] != null) return true;
            }
            else
            {
                if (_buildParams != null && _buildParams.ContainsKey(name) && _buildParams[name] != null) return true;
                if (_configParams != null && _configParams.ContainsKey(name) && _configParams[name] != null) return true;
            }
            return false;
        }

        /// <summary>
        /// For a negative idx, the key is composed from name and subname alone through the
        /// two-argument StringParamName, the same form the prefix overloads use.
        /// </summary>
        public bool ContainsValue(string name, int idx, string subname)
        {
            if (idx >= 0)
            {
                string longName = DataHelper.StringParamName(name, idx, subname);
                if (_buildParams != null && _buildParams.ContainsKey(longName) && _buildParams[longName] != null) return true;
                if (_configParams != null && _configParams.ContainsKey(longName) && _configParams[longName] != null) return true;
            }
            else
            {
                string shortName = DataHelper.StringParamName(name, subname);
                if (_buildParams != null && _buildParams.ContainsKey(shortName) && _buildParams[shortName] != null) return true;
                if (_configParams != null && _configParams.ContainsKey(shortName) && _configParams[shortName] != null) return true;
            }
            return false;
        }

        /// <summary>
        /// Prefix overloads compose the key with the prefix first, then test it like the
        /// single-name form.
        /// </summary>
        public bool ContainsValue(string prefix, string name)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            if (_buildParams != null && _buildParams.ContainsKey(longName) && _buildParams[longName] != null) return true;
            if (_configParams != null && _configParams.ContainsKey(longName) && _configParams[longName] != null) return true;
            return false;
        }

        public bool ContainsValue(string prefix, string name, int idx)
        {
            string longName = DataHelper.StringParamName(prefix, name, idx);
            if (_buildParams != null && _buildParams.ContainsKey(longName) && _buildParams[longName] != null) return true;
            if (_configParams != null && _configParams.ContainsKey(longName) && _configParams[longName] != null) return true;
            return false;
        }
        public bool ContainsValue(string prefix, string name, int idx, string subname)
        {
            string longName = DataHelper.StringParamName(prefix, name, idx, subname);
            if (_buildParams != null && _buildParams.ContainsKey(longName) && _buildParams[longName] != null) return true;
            if (_configParams != null && _configParams.ContainsKey(longName) && _configParams[longName] != null) return true;
            return false;
        }


        /// <summary>
        /// Returns the build value if the key is there, else the config value, else null. A null
        /// result does not tell a missing key from an unset one.
        /// </summary>
        public string GetValue(string name)
        {
            return getValue(name);
        }

        /// <summary>
        /// Applies DataHelper.ParamQuoted to the raw value, which is null when the name is unknown.
        /// </summary>
        public string GetValueQuoted(string name)
        {
            return DataHelper.ParamQuoted(getValue(name));
        }

        /// <summary>
        /// Indexed getters compose the key with StringParamName and read it through getValue. A
        /// negative idx is passed straight through, unlike in ContainsValue.
        /// </summary>
        public string GetValue(string name, int idx)
        {
            string longName = DataHelper.StringParamName(name, idx);
            return getValue(longName);
        }

        public string GetValue(string name, int idx, string subname)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            return getValue(longName);
        }

        public string GetValue(string name, int idx, string subname, int subidx, string subsubname)
        {
            string longName = DataHelper.StringParamName(name, idx, subname, subidx, subsubname);
            return getValue(longName);
        }

        public string GetValue(string prefix, string name)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            return getValue(longName);
        }

        public string GetValue(string prefix, string name, int idx)
        {
            string longName = DataHelper.StringParamName(prefix, name, idx);
            return getValue(longName);
        }

        /// <summary>
        /// Typed getters hand the raw string, which is null for an unknown or unset key, to
        /// DataHelper's parser; what a null parses to is decided there.
        /// </summary>
        public bool GetValueBoolean(string name)
        {
            return DataHelper.ParseBoolean(getValue(name)); 
        }
        public bool GetValueBoolean(string prefix, string name)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            return DataHelper.ParseBoolean(getValue(longName));
        }

        public bool GetValueBoolean(string name, int idx)
        {
            string longName = DataHelper.StringParamName(name, idx);
            return DataHelper.ParseBoolean(getValue(longName));
        }

        public bool GetValueBoolean(string name, int idx, string subname)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            return DataHelper.ParseBoolean(getValue(longName));
        }

        public uint GetValueU32(string name)
        {
            return DataHelper.ParseU32(getValue(name));
        }

        public uint GetValueU32(string prefix, string name)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            return DataHelper.ParseU32(getValue(longName));
        }

        public uint GetValueU32(string name, int idx)
        {
            string longName = DataHelper.StringParamName(name, idx);
            return DataHelper.ParseU32(getValue(longName));
        }

        public uint GetValueU32(string name, int idx, string subname)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            return DataHelper.ParseU32(getValue(longName));
        }


        public uint GetValueU32(string prefix, string name, int idx)
        {
            string longName = DataHelper.StringParamName(prefix, name, idx);
            return DataHelper.ParseU32(getValue(longName));
        }

        /// <summary>
        /// Reads through ParseU32, the same parser as GetValueU32, so the result is not narrowed to
        /// 16 bits here.
        /// </summary>
        public uint GetValueU16(string name)
        {
            return DataHelper.ParseU32(getValue(name));
        }

        /// <summary>
        /// Also uses ParseU32, as does the indexed U8 overload below.
        /// </summary>
        public uint GetValueU8(string name)
        {
            return DataHelper.ParseU32(getValue(name));
        }

        public uint GetValueU8(string name, int idx)
        {
            string longName = DataHelper.StringParamName(name, idx);
            return DataHelper.ParseU32(getValue(longName));
        }

        public int GetValueS32(string name)
        {
            return DataHelper.ParseS32(getValue(name));
        }

        public int GetValueS32(string name, int idx)
        {
            string longName = DataHelper.StringParamName(name, idx);
            return DataHelper.ParseS32(getValue(longName));
        }

        public int GetValueS32(string name, int idx, string subname)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            return DataHelper.ParseS32(getValue(longName));
        }

        public int GetValueS32(string name, int idx, string subname, int subidx, string subsubname)
        {
            string longName = DataHelper.StringParamName(name, idx, subname, subidx, subsubname);
            return DataHelper.ParseS32(getValue(longName));
        }

        public int GetValueS32(string prefix, string name)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            return DataHelper.ParseS32(getValue(longName));
        }

        /// <summary>
        /// The S16 and S8 getters parse with ParseS32, the same as GetValueS32.
        /// </summary>
        public int GetValueS16(string name)
        {
            return DataHelper.ParseS32(getValue(name));
        }

        public int GetValueS16(string name, int idx)
        {
            string longName = DataHelper.StringParamName(name, idx);
            return DataHelper.ParseS32(getValue(longName));
        }

        public int GetValueS8(string name)
        {
            return DataHelper.ParseS32(getValue(name));
        }

        public float GetValueF32(string name)
        {
            return DataHelper.ParseF32(getValue(name));
        }
        public float GetValueF32(string name, int idx)
        {
            string longName = DataHelper.StringParamName(name, idx);
            return DataHelper.ParseF32(getValue(longName));
        }

        public decimal GetValueDecimal(string name)
        {
            return DataHelper.ParseDecimal(getValue(name));
        }
        public decimal GetValueDecimal(string name, int idx)
        {
            string longName = DataHelper.StringParamName(name, idx);
            return DataHelper.ParseDecimal(getValue(longName));
        }

        /// <summary>
        /// Writes go through setValue, so an undeclared name is dropped without error, and a name
        /// in both dictionaries updates only the build entry.
        /// </summary>
        public void SetValue(string name, string value)
        {
            setValue(name, value);
        }

        /// <summary>
        /// Composes the indexed key first. That key must have been declared, for example by
        /// AddBuild(name, idx, value), or the write is lost.
        /// </summary>
        public void SetValue(string name, int idx, string value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, value);
        }

        public void SetValue(string name, int idx, string subname, string value)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            setValue(longName, value);
        }

        public void SetValue(string prefix, string name, string value)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            setValue(longName, value);
        }

        public void SetValue(string prefix, string name, int idx, string value)
        {
            string longName = DataHelper.StringParamName(prefix, name, idx);
            setValue(longName, value);
        }

        /// <summary>
        /// Booleans are stored as text produced by DataHelper.ParamBoolean and read back through
        /// ParseBoolean.
        /// </summary>
        public void SetValueBoolean(string name, bool value)
        {
            setValue(name, DataHelper.ParamBoolean(value));
        }

        public void SetValueBoolean(string name, int idx, bool value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamBoolean(value));
        }

        public void SetValueBoolean(string name, int idx, string subname, bool value)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            setValue(longName, DataHelper.ParamBoolean(value));
        }
        public void SetValueBoolean(string prefix, string name, bool value)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            setValue(longName, DataHelper.ParamBoolean(value));
        }


        /// <summary>
        /// Integers are formatted by DataHelper.ParamS32 before storing.
        /// </summary>
        public void SetValueS32(string name, int value)
        {
            setValue(name, DataHelper.ParamS32(value));
        }
        public void SetValueS32(string name, int idx, int value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamS32(value));
        }
        public void SetValueS32(string name, int idx, string subname, int value)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            setValue(longName, DataHelper.ParamS32(value));
        }

        public void SetValueS32(string name, int idx, string subname, int subidx, string subsubname, int value)
        {
            string longName = DataHelper.StringParamName(name, idx, subname, subidx, subsubname);
            setValue(longName, DataHelper.ParamS32(value));
        }

        public void SetValueS32(string prefix, string name, int value)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            setValue(longName, DataHelper.ParamS32(value));
        }

        /// <summary>
        /// Stores with ParamS32, the same formatter as SetValueS32.
        /// </summary>
        public void SetValueS16(string name, int value)
        {
            setValue(name, DataHelper.ParamS32(value));
        }

        public void SetValueU32(string name, uint value)
        {
            setValue(name, DataHelper.ParamU32(value));
        }
        public void SetValueU32(string name, int idx, uint value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamU32(value));
        }
        public void SetValueU32(string name, int idx, string subname, uint value)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            setValue(longName, DataHelper.ParamU32(value));
        }
        public void SetValueU32(string prefix, string name, uint value)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            setValue(longName, DataHelper.ParamU32(value));
        }
        public void SetValueU32(string prefix, string name, int idx, uint value)
        {
            string longName = DataHelper.StringParamName(prefix, name, idx);
            setValue(longName, DataHelper.ParamU32(value));
        }

        /// <summary>
        /// Unlike the U16 getter, this setter uses the width-specific formatter ParamU16.
        /// </summary>
        public void SetValueU16(string name, uint value)
        {
            setValue(name, DataHelper.ParamU16(value));
        }
        public void SetValueU16(string name, int idx, uint value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamU16(value));
        }

        public void SetValueU8(string name, uint value)
        {
            setValue(name, DataHelper.ParamU8(value));
        }
        public void SetValueU8(string name, int idx, uint value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamU8(value));
        }
        public void SetValueU8(string name, int idx, string subname, uint value)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            setValue(longName, DataHelper.ParamU8(value));
        }

        /// <summary>
        /// Stores the value as text from DataHelper.ParamU32Hex; this class has no separate hex
        /// getter.
        /// </summary>
        public void SetValueU32Hex(string name, uint value)
        {
            setValue(name, DataHelper.ParamU32Hex(value));
        }
        public void SetValueU32Hex(string name, int idx, uint value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamU32Hex(value));
        }

        public void SetValueU16Hex(string name, uint value)
        {
            setValue(name, DataHelper.ParamU16Hex(value));
        }
        public void SetValueU16Hex(string name, int idx, uint value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamU16Hex(value));
        }

        public void SetValueU8Hex(string name, uint value)
        {
            setValue(name, DataHelper.ParamU8Hex(value));
        }

        public void SetValueU8Hex(string prefix, string name, uint value)
        {
            string longName = DataHelper.StringParamName(prefix, name);
            setValue(longName, DataHelper.ParamU8Hex(value));
        }

        public void SetValueU8Hex(string name, int idx, string subname, uint value)
        {
            string longName = DataHelper.StringParamName(name, idx, subname);
            setValue(longName, DataHelper.ParamU8Hex(value));
        }

        public void SetValueF32(string name, float value)
        {
            setValue(name, DataHelper.ParamF32(value));
        }

        public void SetValueF32(string name, int idx, float value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamF32(value));
        }

        public void SetValueDecimal(string name, decimal value)
        {
            setValue(name, DataHelper.ParamDecimal(value));
        }

        public void SetValueDecimal(string name, int idx, decimal value)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamDecimal(value));
        }

        /// <summary>
        /// Formats the DateTime with DataHelper.ParamTimestamp; this class has no timestamp getter.
        /// </summary>
        public void SetValueTimestamp(string name, DateTime dt)
        {
            setValue(name, DataHelper.ParamTimestamp(dt));
        }

        /// <summary>
        /// Stores the text returned by DataHelper.ParamIpAddress for addr.
        /// </summary>
        public void SetValueIpAddress(string name, string addr)
        {
            setValue(name, DataHelper.ParamIpAddress(addr));
        }

        public void SetValueIpAddress(string name, int idx, string addr)
        {
            string longName = DataHelper.StringParamName(name, idx);
            setValue(longName, DataHelper.ParamIpAddress(addr));
        }

        //Config only
        public void CopyTo(ElementDataParamList dst)
        {
            // Pushes each config value into dst through SetConfig, so only keys that dst already
            // declares as config are updated. Build values and tags are not copied, and dst must
            // be non-null.
            foreach (KeyValuePair<string, string> pair in _configParams)
            {
                dst.SetConfig(pair.Key, pair.Value);
            }
        }


        /// <summary>
        /// Sets config values from every PARAM element under xml at any depth, because
        /// GetElementsByTagName searches all descendants. xml must be an XmlElement for the cast to
        /// succeed.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            XmlNodeList ports = ((XmlElement)xml).GetElementsByTagName("PARAM");
            if (ports != null)
            {
                foreach (XmlNode paramnode in ports)
                {
                    XmlElement param = paramnode as XmlElement;
                    XmlAttribute name = param.Attributes["Name"];
                    XmlAttribute value = param.Attributes["Value"];
                    // Only declared config names are loaded. Unknown names, build-only names and
                    // PARAMs missing either attribute are skipped.
                    if (name != null && name.Value != null && value != null && value.Value != null && _configParams.ContainsKey(name.Value))
                    {
                        // The literal NULL is the marker WriteToXml uses for a null value, so it
                        // reads back as null.
                        if (value.Value == "NULL") _configParams[name.Value] = null;
                        else _configParams[name.Value] = value.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one PARAM child with Name and Value attributes per config entry. Nothing is
        /// written when xml is null or there are no config keys.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null && _configParams != null && _configParams.Count > 0)
            {
                // Elements must be created by the document that owns xml before they can be
                // appended to it.
                XmlDocument xdoc = xml.OwnerDocument;
                foreach (KeyValuePair<string, string> pair in _configParams)
                {
                    XmlElement param = xdoc.CreateElement("PARAM");
                    XmlNode paramnode = param;

                    XmlAttribute attname = xdoc.CreateAttribute("Name");
                    attname.Value = pair.Key;
                    param.Attributes.Append(attname);

                    attname = xdoc.CreateAttribute("Value");
                    // Null becomes the text NULL so ReadFromXml can restore it; a stored value
                    // that is literally NULL also reads back as null.
                    if (pair.Value == null) attname.Value = "NULL";
                    else attname.Value = pair.Value;
                    param.Attributes.Append(attname);

                    xml.AppendChild(paramnode);
                }
            }
        }

        /// <summary>
        /// Empties only the debug tags; build and config keys and values are kept.
        /// </summary>
        public void Clean()
        {
            if (_tags != null )
            {
                _tags.Clear();
            }
        }

        /// <summary>
        /// Resets every build and config value to null while keeping the keys, so the list can be
        /// refilled through SetValue.
        /// </summary>
        public void Clear()
        {
            if (_tags != null)
            {
                _tags.Clear();
            }
            if (_buildParams != null)
            {
                // Keys are copied to an array first, so the loop assigns values without
                // enumerating the dictionary it is changing.
                string[] keys = new String[_buildParams.Count];
                _buildParams.Keys.CopyTo(keys, 0);
                foreach (string key in keys)
                {
                    _buildParams[key] = null;
                }
            }
            if (_configParams != null)
            {
                string[] keys = new String[_configParams.Count];
                _configParams.Keys.CopyTo(keys, 0);
                foreach (string key in keys)
                {
                    _configParams[key] = null;
                }
            }
        }

        /// <summary>
        /// Drops all three dictionaries. Afterwards the null-checked methods report misses and
        /// ignore writes, and the Add methods can no longer declare keys.
        /// </summary>
        public void Remove()
        {
            if (_tags != null)
            {
                _tags.Clear();
                _tags = null;
            }
            if (_buildParams != null)
            {
                _buildParams.Clear();
                _buildParams = null;
            }
            if (_configParams != null)
            {
                _configParams.Clear();
                _configParams = null;
            }
        }

        /// <summary>
        /// Build wins: when name is a build key, the config dictionary is not touched even if it
        /// holds the same name.
        /// </summary>
        private void setValue(string name, string value)
        {
            if (_buildParams != null && _buildParams.ContainsKey(name))
            {
                _buildParams[name] = value;
                return;
            }
            if (_configParams != null && _configParams.ContainsKey(name))
            {
                _configParams[name] = value;
                return;
            }
        }

        /// <summary>
        /// Shared lookup behind every GetValue variant, using the same build-then-config order as
        /// setValue.
        /// </summary>
        private string getValue(string name)
        {
            if (_buildParams != null && _buildParams.ContainsKey(name)) return _buildParams[name];
            if (_configParams != null && _configParams.ContainsKey(name)) return _configParams[name];

            return null;
        }

        /// <summary>
        /// Same test as the public single-name ContainsValue.
        /// </summary>
        private bool containsValue(string name)
        {
            if (_buildParams != null && _buildParams.ContainsKey(name) && _buildParams[name] != null) return true;
            if (_configParams != null && _configParams.ContainsKey(name) && _configParams[name] != null) return true;

            return false;
        }
    }
}
