/*
 * Plain data holders for the project model: RTUModbus carries alarm-style settings (name, flags,
 * condition, delay, tag, view state and condition parameters) and converts them to and from an
 * ALARM XML element, RTUFastCommad holds numeric ids and reference strings, and EasyAction pairs a
 * code with a label and a timed flag. SaveToXml writes the attribute names LoadFromXml reads, plus
 * TAG, which LoadFromXml does not read back. Both XML methods use ConditionData, which has no
 * default and must be assigned before either is called.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using BraroVan.Easy.Project.Data;
using BraroVan.GraphModel;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Data;

namespace BraroVan.Easy.Project.Data
{
    public class RTUModbus
    {
        /// <summary>
        /// Enabled is kept apart from Active: the XML ENABLED attribute loads into and saves from
        /// Active, and neither XML method touches Enabled.
        /// </summary>
        bool _enabled = false;
        bool _syslog = true;
        bool _active = true;
        bool _rearm = true;

        string _name;
        string _description;

        int _condition;

        decimal _delay;

        /// <summary>
        /// Keys are uppercased attribute names with the VS_ prefix removed; on load the values are
        /// the attribute strings, but any object may be stored, and SaveToXml writes each through
        /// Convert.ToString.
        /// </summary>
        Dictionary<string, object> _viewstate = new Dictionary<string, object>();

        BusMasterTag _tag;
        /// <summary>
        /// No initializer, so this is null until ConditionData is set, and both LoadFromXml and
        /// SaveToXml dereference it.
        /// </summary>
        GraphNodeProcessControlData _conditiondata;

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public bool Syslog
        {
            get
            {
                return _syslog;
            }
            set
            {
                _syslog = value;
            }
        }

        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public int Condition
        {
            get
            {
                return _condition;
            }
            set
            {
                _condition = value;
            }
        }

        public bool Rearm
        {
            get
            {
                return _rearm;
            }
            set
            {
                _rearm = value;
            }
        }

        public decimal Delay
        {
            get
            {
                return _delay;
            }
            set
            {
                _delay = value;
            }
        }

        public BusMasterTag Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        public Dictionary<string, object> ViewState
        {
            get
            {
                return _viewstate;
            }
            set
            {
                _viewstate = value;
            }
        }

        public GraphNodeProcessControlData ConditionData
        {
            get
            {
                return _conditiondata;
            }
            set
            {
                _conditiondata = value;
            }
        }


        /// <summary>
        /// Overwrites the named fields and replaces the whole view state; Enabled, Tag and the
        /// condition data object itself stay as they are, and only its Params are reread from the
        /// same node.
        /// </summary>
        public void LoadFromXml(XmlNode Config)
        {
            _name = XMLHelper.LoadAttribute(Config, "NAME");
            _description = XMLHelper.LoadAttribute(Config, "DESCRIPTION");
            _active = XMLHelper.LoadBoolAttribute(Config, "ENABLED");
            _syslog = XMLHelper.LoadBoolAttribute(Config, "TO-SYSLOG");
            _condition = XMLHelper.LoadIntAttribute(Config, "CONDITION");
            _rearm = XMLHelper.LoadBoolAttribute(Config, "REARM");
            _delay = XMLHelper.LoadDecAttribute(Config, "DELAY");

            // Clearing first keeps keys from an earlier load from mixing with this one.
            _viewstate.Clear();
            foreach (XmlAttribute attr in Config.Attributes)
            {
                // The prefix test is case-insensitive, e.g. vs_Zoom becomes key ZOOM; Replace
                // strips every VS_ in the name, not only the leading one, and two attributes that
                // differ only in case map to one key, so Add then throws.
                if (attr.Name.ToUpper().StartsWith("VS_"))
                {
                    _viewstate.Add(attr.Name.ToUpper().Replace("VS_", ""), attr.Value);
                }
            }

            _conditiondata.Params.ReadFromXml(Config);
        }

        /// <summary>
        /// Builds a new ALARM element created by xDoc but does not append it anywhere; the caller
        /// inserts it.
        /// </summary>
        public XmlNode SaveToXml(XmlDocument xDoc)
        {
            XmlElement config = xDoc.CreateElement("ALARM");

            config.Attributes.Append(
                XMLHelper.SaveAttribute(xDoc, "NAME", _name)
                );
            config.Attributes.Append(
                XMLHelper.SaveAttribute(xDoc, "DESCRIPTION", _description)
                );
            config.Attributes.Append(
                XMLHelper.SaveAttribute(xDoc, "ENABLED", _active.ToString())
                );
            config.Attributes.Append(
                XMLHelper.SaveAttribute(xDoc, "TO-SYSLOG", _syslog.ToString())
                );
            config.Attributes.Append(
                XMLHelper.SaveAttribute(xDoc, "CONDITION", _condition.ToString())
                );
            config.Attributes.Append(
                XMLHelper.SaveAttribute(xDoc, "REARM", _rearm.ToString())
                );
            // decimal.ToString() uses the current culture, so the decimal separator written for
            // DELAY follows the machine's settings.
            config.Attributes.Append(
                XMLHelper.SaveAttribute(xDoc, "DELAY", _delay.ToString())
                );
            // Tag must be non-null here, since only its Name is stored.
            config.Attributes.Append(
                XMLHelper.SaveAttribute(xDoc, "TAG", _tag.Name)
                );
            // Keys are written back with the VS_ prefix, so after a save and load they return
            // uppercased.
            foreach (string vs in _viewstate.Keys)
            {
                config.Attributes.Append(
                    XMLHelper.SaveAttribute(xDoc, "VS_" + vs, Convert.ToString(_viewstate[vs]))
                    );
            }
            // Condition parameters go onto the same element as the fixed attributes, the node that
            // ReadFromXml reads in LoadFromXml.
            _conditiondata.Params.WriteToXml(config);

            return config;
        }

    }

    /// <summary>
    /// Holds fields only; Id, Code and AssignedTo start at -1 and Depend at an empty string until
    /// set, while Name and Ref start null and Virual and Static start false.
    /// </summary>
    public class RTUFastCommad
    {
        private string _name;

        bool _virtual = false;
        string _ref;

        int _id = -1;
        int _code = -1;
        int _assigned = -1;
        bool _static;
        string _depend = "";

        public int Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int AssignedTo
        {
            get
            {
                return _assigned;
            }
            set
            {
                _assigned = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public bool Virual
        {
            get
            {
                return _virtual;
            }
            set
            {
                _virtual = value;
            }
        }

        public string Ref
        {
            get
            {
                return _ref;
            }
            set
            {
                _ref = value;
            }
        }

        public bool Static
        {
            get
            {
                return _static;
            }
            set
            {
                _static = value;
            }
        }

        public string Depend
        {
            get
            {
                return _depend;
            }
            set
            {
                _depend = value;
            }
        }
    }

    /// <summary>
    /// The parameterless constructor leaves Code and Label null and Timed false.
    /// </summary>
    public class EasyAction
    {
        public string Code { get; set; }
        public string Label { get; set; }
        public bool Timed { get; set; }

        public EasyAction()
        {
        }

    }
}
