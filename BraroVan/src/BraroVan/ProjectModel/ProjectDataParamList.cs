/*
 * Holds named string parameters in two tables, build and config, plus a separate table of debug
 * tags, all keyed by name. Names are declared first, through the constructor or the Add methods,
 * and the Set methods only overwrite names that already exist, so a write to an undeclared name is
 * silently dropped. Lookups and writes that do not name a table try the build table before the
 * config table. Indexed entries use the key name + "." + idx, prefixed entries put the prefix
 * straight in front of the name, and typed getters and setters convert through DataHelper. Only
 * the config table is saved to and loaded from PARAM elements in XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using BraroVan.GraphModel;

namespace BraroVan.ProjectModel
{
    /// <summary>
    /// Values are stored as strings, and null marks a declared name that has no value yet, which is
    /// the state every name starts in.
    /// </summary>
    public class ProjectDataParamList
    {
        /// <summary>
        /// Debug tags are filled only by AddDebugTag and emptied by CleanDebugTags, Clean and
        /// Remove; no lookup method reads them, and they are neither listed by Keys nor written to
        /// XML.
        /// </summary>
        private Dictionary<string, string> _tags;
        /// <summary>
        /// Build parameters are searched first by every lookup or write that does not name a table,
        /// so a name declared here shadows the same name in the config table.
        /// </summary>
        private Dictionary<string, string> _buildParams;
        /// <summary>
        /// Config parameters form the only table that ReadFromXml fills and WriteToXml saves.
        /// </summary>
        private Dictionary<string, string> _configParams;

        // constructor
        public ProjectDataParamList()
        {
            // All three tables start empty, so every later Set call is ignored until names are
            // declared with AddBuild or AddConfig.
            _tags = new Dictionary<string, string>();
            _buildParams = new Dictionary<string, string>();
            _configParams = new Dictionary<string, string>();
        }
        /// <summary>
        /// Declares every name from both arrays with a null value; null entries are skipped and a
        /// repeated name is added once, e.g. build names {"A", null, "A"} yield the single build
        /// key "A".
        /// </summary>
        public ProjectDataParamList(string[] buildparams, string[] configparams)
        {
            _tags = new Dictionary<string, string>();

            _buildParams = new Dictionary<string, string>();
            foreach (string name in buildparams)
            {
                if (name != null
                    && _buildParams != null
                    && !_buildParams.ContainsKey(name))
                    _buildParams.Add(name, null);
            }

            _configParams = new Dictionary<string, string>();
            // A name found in both arrays ends up in both tables, and getValue and setValue will
            // then only ever reach the build copy.
            foreach (string name in configparams)
            {
                if (name != null
                    && _configParams != null
                    && !_configParams.ContainsKey(name))
                    _configParams.Add(name, null);
            }
        }
        /// <summary>
        /// Adds a tag only if the name is new; a second call with the same name keeps the first
        /// value instead of replacing it.
        /// </summary>
        public void AddDebugTag(string name, string value)
        {
            if (name != null
                && _tags != null
                && !_tags.ContainsKey(name))
                _tags.Add(name, value);
        }
        /// <summary>
        /// Builds the key name + "." + idx, e.g. "Level" and 3 give "Level.3", and adds it with the
        /// value. The outer guard tests the bare name rather than the composed key, so nothing is
        /// added while "Level" itself is a build key, and the inner check leaves an existing
        /// "Level.3" untouched.
        /// </summary>
        public void AddBuild(string name, int idx, string value)
        {
            if (name != null
                && _buildParams != null
                && !_buildParams.ContainsKey(name))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();

                if (!_buildParams.ContainsKey(s))
                    _buildParams.Add(s, value);
            }
        }
        /// <summary>
        /// Adds only a new name; an already declared name keeps its value, so SetBuild or SetValue
        /// is needed to change it.
        /// </summary>
        public void AddBuild(string name, string value)
        {
            if (name != null
                && _buildParams != null
                && !_buildParams.ContainsKey(name))
                _buildParams.Add(name, value);
        }
        /// <summary>
        /// Declares a build name with no value yet (null).
        /// </summary>
        public void AddBuild(string name)
        {
            AddBuild(name, null);
        }
        /// <summary>
        /// Declares the indexed build name (name + "." + idx) with no value yet (null).
        /// </summary>
        public void AddBuild(string name, int idx)
        {
            AddBuild(name, idx, null);
        }
        /// <summary>
        /// True for a declared name even while its value is still null; ContainsValue is the test
        /// for a real value.
        /// </summary>
        public bool IsInBuild(string name)
        {
            if (_buildParams != null
                && _buildParams.ContainsKey(name))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null both for an undeclared name and for a declared name with no value, so the
        /// result alone does not tell these cases apart.
        /// </summary>
        public string GetBuild(string name)
        {
            if (_buildParams != null
                && _buildParams.ContainsKey(name))
            {
                return _buildParams[name];
            }
            return null;
        }
        /// <summary>
        /// Writes only to a name already declared in the build table; an unknown name is ignored
        /// without error and no key is ever added here.
        /// </summary>
        public void SetBuild(string name, string value)
        {
            if (_buildParams != null
                && _buildParams.ContainsKey(name))
            {
                _buildParams[name] = value;
            }
        }
        /// <summary>
        /// Uses the same key form and the same guards as the indexed AddBuild, applied to the
        /// config table.
        /// </summary>
        public void AddConfig(string name, int idx, string value)
        {
            if (name != null
                && _configParams != null
                && !_configParams.ContainsKey(name))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();

                if (!_configParams.ContainsKey(s))
                    _configParams.Add(s, value);
            }
        }
        /// <summary>
        /// Adds only a new config name; an existing value is not replaced.
        /// </summary>
        public void AddConfig(string name, string value)
        {
            if (name != null
                && _configParams != null
                && !_configParams.ContainsKey(name))
                _configParams.Add(name, value);
        }
        /// <summary>
        /// Declares a config name with no value yet (null).
        /// </summary>
        public void AddConfig(string name)
        {
            AddConfig(name, null);
        }
        /// <summary>
        /// Declares the indexed config name (name + "." + idx) with no value yet (null).
        /// </summary>
        public void AddConfig(string name, int idx)
        {
            AddConfig(name, idx, null);
        }
        /// <summary>
        /// Checks only that the name is declared in the config table, not that it holds a value.
        /// </summary>
        public bool IsInConfig(string name)
        {
            if (_configParams != null
                && _configParams.ContainsKey(name))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the config table alone, even when the same name also sits in the build table,
        /// whereas GetValue would prefer the build entry.
        /// </summary>
        public string GetConfig(string name)
        {
            if (_configParams != null
                && _configParams.ContainsKey(name))
            {
                return _configParams[name];
            }
            return null;
        }
        /// <summary>
        /// Overwrites only an existing config name; writes to unknown names are dropped.
        /// </summary>
        public void SetConfig(string name, string value)
        {
            if (_configParams != null
                && _configParams.ContainsKey(name))
            {
                _configParams[name] = value;
            }
        }
        /// <summary>
        /// True when the name is declared in either table, whatever its value, null included.
        /// </summary>
        public bool Contains(string name)
        {
            if (_buildParams != null
                && _buildParams.ContainsKey(name))
            {
                return true;
            }
            else if (_configParams != null
                && _configParams.ContainsKey(name))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only when a table holds a non-null value for the name. If the build table declares
        /// the name with null, the config table is still checked, so a config value can make this
        /// true even though GetValue would return the null build value.
        /// </summary>
        public bool ContainsValue(string name)
        {
            if (_buildParams != null
                && _buildParams.ContainsKey(name)
                && _buildParams[name] != null)
            {
                return true;
            }
            else if (_configParams != null
                && _configParams.ContainsKey(name)
                && _configParams[name] != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// With idx &gt;= 0 the key is name + "." + idx; a negative idx such as -1 falls back to
        /// the bare name. The indexed GetValue, SetValue and typed overloads that test idx use the
        /// same fallback.
        /// </summary>
        public bool ContainsValue(string name, int idx)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();

                if (_buildParams != null
                    && _buildParams.ContainsKey(s)
                    && _buildParams[s] != null)
                {
                    return true;
                }
                else if (_configParams != null
                    && _configParams.ContainsKey(s)
                    && _configParams[s] != null)
                {
                    return true;
                }
            }
            else
            {
                if (_buildParams != null
                    && _buildParams.ContainsKey(name)
                    && _buildParams[name] != null)
                {
                    return true;
                }
                else if (_configParams != null
                    && _configParams.ContainsKey(name)
                    && _configParams[name] != null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Prefix and name are joined with no separator, e.g. "Ch1" and "Gain" give "Ch1Gain"; a
        /// null prefix appends nothing and leaves just the name.
        /// </summary>
        public bool ContainsValue(string prefix, string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string s = sb.ToString();

            if (_buildParams != null
                && _buildParams.ContainsKey(s)
                && _buildParams[s] != null)
            {
                return true;
            }
            else if (_configParams != null
                && _configParams.ContainsKey(s)
                && _configParams[s] != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The key is prefix + name + "." + idx, e.g. "Ch1Gain.2". Unlike the two-argument indexed
        /// overload, there is no idx &gt;= 0 test, so -1 gives a key ending in ".-1".
        /// </summary>
        public bool ContainsValue(string prefix, string name, int idx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            sb.Append(".");
            sb.Append(idx.ToString());
            string s = sb.ToString();

            if (_buildParams != null
                && _buildParams.ContainsKey(s)
                && _buildParams[s] != null)
            {
                return true;
            }
            else if (_configParams != null
                && _configParams.ContainsKey(s)
                && _configParams[s] != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns a new list of build keys followed by config keys, so a name declared in both
        /// tables appears twice and tags are left out. Both tables are read without null checks, so
        /// this belongs before any call to Remove.
        /// </summary>
        public List<string> Keys()
        {
            List<string> keys = new List<string>();
            foreach (string key in _buildParams.Keys)
            {
                keys.Add(key);
            }
            foreach (string key in _configParams.Keys)
            {
                keys.Add(key);
            }
            return keys;
        }
        /// <summary>
        /// Looks in build first, then config, and returns null when the name is unknown or its
        /// value is unset.
        /// </summary>
        public string GetValue(string name)
        {
            return getValue(name);
        }
        /// <summary>
        /// String concatenation turns a null value into an empty string, so an unknown or unset
        /// name yields two quote characters with nothing between them.
        /// </summary>
        public string GetValueQuoted(string name)
        {
            return "\"" + getValue(name) + "\"";
        }
        public string GetValue(string name, int idx)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();
                return getValue(s);
            }
            return getValue(name);
        }
        public string GetValue(string prefix, string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string s = sb.ToString();
            return getValue(s);
        }
        public string GetValue(string prefix, string name, int idx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            sb.Append(".");
            sb.Append(idx.ToString());
            string s = sb.ToString();
            return getValue(s);
        }
        /// <summary>
        /// As with every typed getter here, the text from getValue, including null for a missing or
        /// unset name, goes straight to the DataHelper parser, and what comes back for null is
        /// decided there.
        /// </summary>
        public bool GetValueBoolean(string name)
        {
            return DataHelper.ParseBoolean( getValue(name) );
        }
        public bool GetValueBoolean(string prefix, string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string s = sb.ToString();
            return DataHelper.ParseBoolean(getValue(s));
        }
        /// <summary>
        /// A negative idx parses the bare name's value instead of an indexed key.
        /// </summary>
        public bool GetValueBoolean(string name, int idx)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();
                return DataHelper.ParseBoolean( getValue(s) );
            }
            else
            {
                return DataHelper.ParseBoolean(getValue(name));
            }
        }
        public uint GetValueU32(string name)
        {
            return DataHelper.ParseU32( getValue(name) );
        }
        public uint GetValueU32(string prefix, string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string s = sb.ToString();
            return DataHelper.ParseU32(getValue(s));
        }
        public uint GetValueU32(string name, int idx)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();
                return DataHelper.ParseU32(getValue(s) );
            }
            else
            {
                return DataHelper.ParseU32(getValue(name));
            }
        }
        public uint GetValueU32(string prefix, string name, int idx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            sb.Append(".");
            sb.Append(idx.ToString());
            string s = sb.ToString();
            return DataHelper.ParseU32(getValue(s));
        }
        /// <summary>
        /// Uses the same 32-bit parser as GetValueU32, so no narrowing to 16 bits happens here and
        /// the caller gets the full parsed uint.
        /// </summary>
        public uint GetValueU16(string name)
        {
            return DataHelper.ParseU32(getValue(name));
        }
        /// <summary>
        /// Parsed with ParseU32 as well, with no 8-bit narrowing in this method.
        /// </summary>
        public uint GetValueU8(string name)
        {
            return DataHelper.ParseU32(getValue(name));
        }
        public int GetValueS32(string name)
        {
            return DataHelper.ParseS32( getValue(name) );
        }
        public int GetValueS32(string name, int idx)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();
                return DataHelper.ParseS32(getValue(s));
            }
            else
            {
                return DataHelper.ParseS32(getValue(name));
            }
        }
        public int GetValueS32(string prefix, string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string s = sb.ToString();
            return DataHelper.ParseS32(getValue(s));
        }
        /// <summary>
        /// Parsed with ParseS32, the same as GetValueS32.
        /// </summary>
        public int GetValueS16(string name)
        {
            return DataHelper.ParseS32(getValue(name));
        }
        public int GetValueS16(string name, int idx)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();
                return DataHelper.ParseS32(getValue(s));
            }
            else
            {
                return DataHelper.ParseS32(getValue(name));
            }
        }
        /// <summary>
        /// Parsed with ParseS32, with no 8-bit narrowing in this method.
        /// </summary>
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
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();
                return DataHelper.ParseF32(getValue(s));
            }
            else
            {
                return DataHelper.ParseF32( getValue(name) );
            }
        }
        /// <summary>
        /// Converted by DataHelper.ParseDecimal from whatever text getValue finds, build table
        /// first.
        /// </summary>
        public decimal GetValueDecimal(string name)
        {
            return DataHelper.ParseDecimal( getValue(name) );
        }
        public decimal GetValueDecimal(string name, int idx)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();
                return DataHelper.ParseDecimal(getValue(s));
            }
            else
            {
                return DataHelper.ParseDecimal(getValue(name));
            }
        }
        /// <summary>
        /// Delegates to setValue, which updates the build entry if the name is there, otherwise the
        /// config entry, and does nothing when neither has it.
        /// </summary>
        public void SetValue(string name, string value)
        {
            setValue(name, value);
        }
        /// <summary>
        /// A negative idx writes the bare name rather than an indexed key.
        /// </summary>
        public void SetValue(string name, int idx, string value)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s = sb.ToString();
                setValue(s, value);
            }
            else
            {
                setValue(name, value);
            }
        }
        public void SetValue(string prefix, string name, string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string s = sb.ToString();
            setValue(s, value);
        }
        /// <summary>
        /// There is no idx &gt;= 0 test here; the key is always prefix + name + "." + idx.
        /// </summary>
        public void SetValue(string prefix, string name, int idx, string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            sb.Append(".");
            sb.Append(idx.ToString());
            string s = sb.ToString();
            setValue(s, value);
        }
        /// <summary>
        /// The bool becomes text through DataHelper.ParamBoolean and is stored like any other
        /// value, so GetValueBoolean reads it back through DataHelper.ParseBoolean.
        /// </summary>
        public void SetValueBoolean(string name, bool value)
        {
            string s = DataHelper.ParamBoolean(value);
            setValue(name, s);
        }
        public void SetValueBoolean(string name, int idx, bool value)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string name1 = sb.ToString();
                string value1 = DataHelper.ParamBoolean(value);
                setValue(name1, value1);
            }
            else
            {
                string s = DataHelper.ParamBoolean(value);
                setValue(name, s);
            }
        }
        public void SetValueBoolean(string prefix, string name, bool value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string name1 = sb.ToString();
            string value1 = DataHelper.ParamBoolean(value);
            setValue(name1, value1);
        }
        /// <summary>
        /// Formatted by DataHelper.ParamS32 and written through setValue, so the name must already
        /// be declared for the value to land.
        /// </summary>
        public void SetValueS32(string name, int value)
        {
            string s = DataHelper.ParamS32(value);
            setValue(name, s);
        }
        public void SetValueS32(string name, int idx, int value)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s1 = sb.ToString();
                string s2 = DataHelper.ParamS32(value);
                setValue(s1, s2);
            }
            else
            {
                string s = DataHelper.ParamS32(value);
                setValue(name, s);
            }
        }
        public void SetValueS32(string prefix, string name, int value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string s1 = sb.ToString();
            string s2 = DataHelper.ParamS32(value);
            setValue(s1, s2);
        }
        /// <summary>
        /// Formatted with ParamS32, the same as SetValueS32; no 16-bit formatting is applied here.
        /// </summary>
        public void SetValueS16(string name, int value)
        {
            string s = DataHelper.ParamS32(value);
            setValue(name, s);
        }
        public void SetValueU32(string name, uint value)
        {
            string s = DataHelper.ParamU32(value);
            setValue(name, s);
        }
        public void SetValueU32(string name, int idx, uint value)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s1 = sb.ToString();
                string s2 = DataHelper.ParamU32(value);
                setValue(s1, s2);
            }
            else
            {
                string s = DataHelper.ParamU32(value);
                setValue(name, s);
            }
        }
        public void SetValueU32(string prefix, string name, uint value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string s1 = sb.ToString();
            string s2 = DataHelper.ParamU32(value);
            setValue(s1, s2);
        }
        public void SetValueU32(string prefix, string name, int idx, uint value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            sb.Append(".");
            sb.Append(idx.ToString());
            string s1 = sb.ToString();
            string s2 = DataHelper.ParamU32(value);
            setValue(s1, s2);
        }
        /// <summary>
        /// Unlike GetValueU16, which parses with ParseU32, this formats through the 16-bit
        /// DataHelper.ParamU16.
        /// </summary>
        public void SetValueU16(string name, uint value)
        {
            string s = DataHelper.ParamU16(value);
            setValue(name, s);
        }
        public void SetValueU16(string name, int idx, uint value)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s1 = sb.ToString();
                string s2 = DataHelper.ParamU16(value);
                setValue(s1, s2);
            }
            else
            {
                string s = DataHelper.ParamU16(value);
                setValue(name, s);
            }
        }
        public void SetValueU8(string name, uint value)
        {
            string s = DataHelper.ParamU8(value);
            setValue(name, s);
        }
        public void SetValueU8(string name, int idx, uint value)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s1 = sb.ToString();
                string s2 = DataHelper.ParamU8(value);
                setValue(s1, s2);
            }
            else
            {
                string s = DataHelper.ParamU8(value);
                setValue(name, s);
            }
        }
        /// <summary>
        /// Stores the text produced by DataHelper.ParamU32Hex; reading it back goes through
        /// GetValueU32 and therefore depends on what ParseU32 accepts.
        /// </summary>
        public void SetValueU32Hex(string name, uint value)
        {
            string s = DataHelper.ParamU32Hex(value);
            setValue(name, s);
        }
        public void SetValueU32Hex(string name, int idx, uint value)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s1 = sb.ToString();
                string s2 = DataHelper.ParamU32Hex(value);
                setValue(s1, s2);
            }
            else
            {
                string s = DataHelper.ParamU32Hex(value);
                setValue(name, s);
            }
        }
        public void SetValueU16Hex(string name, uint value)
        {
            string s = DataHelper.ParamU16Hex(value);
            setValue(name, s);
        }
        /// <summary>
        /// This indexed overload has no idx &gt;= 0 test, so it always writes name + "." + idx,
        /// even for a negative index.
        /// </summary>
        public void SetValueU16Hex(string name, int idx, uint value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            sb.Append(".");
            sb.Append(idx.ToString());
            string name1 = sb.ToString();
            string value1 = DataHelper.ParamU16Hex(value);
            setValue(name1, value1);
        }
        public void SetValueU8Hex(string name, uint value)
        {
            string s = DataHelper.ParamU8Hex(value);
            setValue(name, s);
        }
        /// <summary>
        /// The prefix is joined to the name with no separator before the hex text is stored.
        /// </summary>
        public void SetValueU8Hex(string prefix, string name, uint value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(name);
            string name1 = sb.ToString();
            string value1 = DataHelper.ParamU8Hex(value);
            setValue(name1, value1);
        }
        public void SetValueF32(string name, float value)
        {
            string s = DataHelper.ParamF32(value);
            setValue(name, s);
        }
        public void SetValueF32(string name, int idx, float value)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s1 = sb.ToString();
                string s2 = DataHelper.ParamF32(value);
                setValue(s1, s2);
            }
            else
            {
                string s = DataHelper.ParamF32(value);
                setValue(name, s);
            }
        }
        public void SetValueDecimal(string name, decimal value)
        {
            string s = DataHelper.ParamDecimal(value);
            setValue(name, s);
        }
        public void SetValueDecimal(string name, int idx, decimal value)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s1 = sb.ToString();
                string s2 = DataHelper.ParamDecimal(value);
                setValue(s1, s2);
            }
            else
            {
                string s = DataHelper.ParamDecimal(value);
                setValue(name, s);
            }
        }
        /// <summary>
        /// Timestamps and IP addresses have setters only; their stored text is read back as a plain
        /// string through GetValue.
        /// </summary>
        public void SetValueTimestamp(string name, DateTime dt)
        {
            string s = DataHelper.ParamTimestamp(dt);
            setValue(name, s);
        }
        public void SetValueIpAddress(string name, string addr)
        {
            string s = DataHelper.ParamIpAddress(addr);
            setValue(name, s);
        }
        /// <summary>
        /// A negative idx writes the formatted address to the bare name.
        /// </summary>
        public void SetValueIpAddress(string name, int idx, string addr)
        {
            if (idx >= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(".");
                sb.Append(idx.ToString());
                string s1 = sb.ToString();
                string s2 = DataHelper.ParamIpAddress(addr);
                setValue(s1, s2);
            }
            else
            {
                string s = DataHelper.ParamIpAddress(addr);
                setValue(name, s);
            }
        }
        /// <summary>
        /// Loads config values from PARAM elements below the given node, using their Name and Value
        /// attributes. Only names already declared in the config table are updated, so the
        /// constructor or AddConfig must run first; unknown names, build entries and tags are never
        /// created here.
        /// </summary>
        public void ReadFromXml(System.Xml.XmlNode xml)
        {
            System.Xml.XmlElement current = null;

            current = xml as System.Xml.XmlElement;
            // GetElementsByTagName searches all descendants, not only direct children, so PARAM
            // elements at any depth below the node are read.
            System.Xml.XmlNodeList nodelist = current.GetElementsByTagName("PARAM");

            if (nodelist != null)
            {
                foreach (System.Xml.XmlNode node in nodelist)
                {
                    System.Xml.XmlElement element = node as System.Xml.XmlElement;
                    System.Xml.XmlAttribute attr1 = element.Attributes["Name"];
                    System.Xml.XmlAttribute attr2 = element.Attributes["Value"];
                    // An element missing either attribute is skipped; if the same Name appears
                    // twice, the later element wins because each match overwrites the value.
                    if (attr1 != null
                        && attr1.Value != null
                        && attr2 != null
                        && attr2.Value != null
                        && _configParams.ContainsKey(attr1.Value))
                    {
                        // The literal text NULL, which WriteToXml writes for null values, restores
                        // null; as a result a stored string value of "NULL" also comes back as
                        // null.
                        if (attr2.Value == "NULL")
                        {
                            _configParams[attr1.Value] = null;
                        }
                        else
                        {
                            _configParams[attr1.Value] = attr2.Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Appends one PARAM element per config entry directly to the given node, with Name and
        /// Value attributes; the build table and tags are not saved, and nothing is written when
        /// the config table is empty. Existing children are not removed, so writing twice into the
        /// same node duplicates every PARAM.
        /// </summary>
        public void WriteToXml(System.Xml.XmlNode xml)
        {
            if (xml != null
                && _configParams != null
                && _configParams.Count > 0
                )
            {
                // New elements are created from the node's owner document because an element
                // belonging to another document cannot be appended to this node.
                System.Xml.XmlDocument doc = xml.OwnerDocument;
                foreach (KeyValuePair<string,string> kvp in _configParams)
                {
                    System.Xml.XmlElement voice = doc.CreateElement("PARAM");
                    System.Xml.XmlNode node = voice;

                    System.Xml.XmlAttribute attr;
                    attr = doc.CreateAttribute("Name");
                    attr.Value = kvp.Key;
                    voice.Attributes.Append(attr);
                    attr = doc.CreateAttribute("Value");
                    // A null value is written as the marker text NULL, which ReadFromXml maps back
                    // to null.
                    if (kvp.Value == null)
                    {
                        attr.Value = "NULL";
                    }
                    else
                    {
                        attr.Value = kvp.Value;
                    }

                    voice.Attributes.Append(attr);

                    // Elements are appended in the dictionary's enumeration order, one per config
                    // key.
                    xml.AppendChild(node);
                }
            }
        }
        /// <summary>
        /// Removes only the debug tags; build and config names and values stay as they are.
        /// </summary>
        public void CleanDebugTags()
        {
            if (_tags != null)
            {
                _tags.Clear();
            }
        }
        /// <summary>
        /// Resets every build and config value to null but keeps the names declared, so later Set
        /// calls still land; tags are removed outright.
        /// </summary>
        public void Clean()
        {
            if (_tags != null) _tags.Clear();
            if (_buildParams != null)
            {
                // The keys are copied to an array first so that the dictionary is not modified
                // while its own key collection is being enumerated.
                string[] keys = new string[_buildParams.Count];
                _buildParams.Keys.CopyTo(keys, 0);
                foreach (string key in keys)
                {
                    _buildParams[key] = null;
                }
            }
            if (_configParams != null)
            {
                string[] keys = new string[_configParams.Count];
                _configParams.Keys.CopyTo(keys, 0);
                foreach (string key in keys)
                {
                    _configParams[key] = null;
                }
            }
        }
        /// <summary>
        /// Clears and drops all three tables. Afterwards the guarded methods become no-ops or
        /// return null or false, and no names can be declared again because the Add methods also
        /// require the tables to exist.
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
        /// Shared writer for every SetValue overload: build first, then config. A name in both
        /// tables only has its build copy changed, and an unknown name is dropped without error.
        /// </summary>
        private void setValue(string name, string value)
        {
            if (_buildParams != null
                && _buildParams.ContainsKey(name))
            {
                _buildParams[name] = value;
            }
            else if (_configParams != null
                && _configParams.ContainsKey(name))
            {
                _configParams[name] = value;
            }
        }
        /// <summary>
        /// Shared reader for every GetValue and typed getter, using the same build-before-config
        /// order; e.g. if "Mode" is "1" in build and "2" in config, the result is "1".
        /// </summary>
        private string getValue(string name)
        {
            if (_buildParams != null
                && _buildParams.ContainsKey(name))
            {
                return _buildParams[name];
            }
            else if (_configParams != null
                && _configParams.ContainsKey(name))
            {
                return _configParams[name];
            }
            return null;
        }
        /// <summary>
        /// Performs the same test as the public ContainsValue(string): true only for a non-null
        /// value, with the build table checked before the config table.
        /// </summary>
        private bool containsValue(string name)
        {
            if (_buildParams != null
                && _buildParams.ContainsKey(name)
                && _buildParams[name] != null)
            {
                return true;
            }
            else if (_configParams != null
                && _configParams.ContainsKey(name)
                && _configParams[name] != null)
            {
                return true;
            }
            return false;
        }
    }
}
