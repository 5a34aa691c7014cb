/*
 * Describes one alarm chain as a property bag: its trigger condition, the actions and messages for
 * the on and off edges, recipients, delivery channels and rearm settings. AlarmChain's helpers
 * decide whether a chain has on actions, off actions, messages or a return phase by comparing its
 * string fields with the empty string. DINChain carries a condition code and delay, and AlarmChain
 * links to it along with an RTUTimer and an RTUModbus. RTUTimer writes its name, type, enabled
 * flag and view state to an XML element and reads them back, passing its parameters to Data.Params
 * in both directions. The other classes only hold values.
 */
namespace BraroVan.Easy.Project.Data
{
    using System;
    using BraroVan.ProjectModel.Blocks;
    using BraroVan.GraphModel;
    using System.Xml;
    using System.Collections.Generic;
    using BraroVan.ProjectModel;
    using BraroVan.Easy.Builder;
    using System.Linq;

    /// <summary>
    /// Bundles an element, a graph node and project data into one object, with no logic of its own.
    /// </summary>
    public class nodeBlock
    {

        public Element Element { get; set; }
        public GraphNode Node { get; set; }
        public IProjectData Data { get; set; }
      
    }
    /// <summary>
    /// One alarm chain: a trigger condition, actions and messages for the on and off edges, the
    /// recipients and the rearm settings.
    /// </summary>
    public class AlarmChain
    {
        /// <summary>
        /// The string fields start as "" rather than null, so each helper below that compares with
        /// "" reads false until a value is assigned.
        /// </summary>
        protected string _hr_name = "";
        protected string _name = "";
        protected string _condition = "";
        protected string _combinedoff = "";
        protected string _messag_on = "";
        protected string _messag_off = "";
        protected string _combined = "";
        protected string _msg_type = "";

        /// <summary>
        /// The on and off action fields start null and are only set through their properties, so
        /// callers must check them before use.
        /// </summary>
        protected EasyAction _action1;
        protected EasyAction _action2;
        protected EasyAction _other;

        protected EasyAction _action1off;
        protected EasyAction _action2off;
        protected EasyAction _otheroff;

        protected int _buildtype;
        /// <summary>
        /// Rearm is automatic by default, and _rearm_delay starts at 0.
        /// </summary>
        protected bool _ream = true;
        protected decimal _rearm_delay;
        protected bool _syslog;
        /// <summary>
        /// _msg_rcpt starts null, so RCPT returns null until a list is assigned; the getter returns
        /// the stored list itself, so a caller that adds items changes this chain's recipients.
        /// </summary>
        protected List<int> _msg_rcpt;
        protected DINChain _DINChain;
        protected RTUTimer _timer;
        protected RTUModbus _modbus;

        /// <summary>
        /// The email, SMS and HTTP delivery flags all start false.
        /// </summary>
        protected bool _EMAIL;
        protected bool _SMS;
        protected bool _HTTP;


        #region DataAccessor
        public string HRName
        {
            // When no readable name is set, the internal name is shown instead.
            get { return (_hr_name == "") ? _name : _hr_name; }
            // Setting "" here makes HRName fall back to Name again.
            set { _hr_name = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
        public EasyAction Action1
        {
            get { return this._action1; }
            set { _action1 = value; }
        }
        public EasyAction Action2
        {
            get { return this._action2; }
            set { _action2 = value; }
        }
        public EasyAction Other
        {
            get { return this._other; }
            set { _other = value; }
        }

        public EasyAction Action1Off
        {
            get { return this._action1off; }
            set { _action1off = value; }
        }
        public EasyAction Action2Off
        {
            get { return this._action2off; }
            set { _action2off = value; }
        }
        public EasyAction OtherOff
        {
            get { return this._otheroff; }
            set { _otheroff = value; }
        }

        public string Combined
        {
            get { return this._combined; }
            set { _combined = value; }
        }
        public string CombinedOff
        {
            get { return this._combinedoff; }
            set { _combinedoff = value; }
        }
        public string Messag_on
        {
            get { return this._messag_on; }
            set { _messag_on = value; }
        }
        public string Messag_off
        {
            get { return this._messag_off; }
            set { _messag_off = value; }
        }
        public string MessageType
        {
            get { return this._msg_type; }
            set { _msg_type = value; }
        }
        public List<int> RCPT
        {
            get { return this._msg_rcpt; }
            set { _msg_rcpt = value; }
        }

        public bool SendByEmail
        {
            get { return this._EMAIL; }
            set { _EMAIL = value; }
        }
        public bool SendBySMS
        {
            get { return this._SMS; }
            set { _SMS = value; }
        }
        public bool SendByHTTP
        {
            get { return this._HTTP; }
            set { _HTTP = value; }
        }

        public bool RearmAuto
        {
            get { return this._ream; }
            set { _ream = value; }
        }
        public int BuildType
        {
            get { return this._buildtype; }
            set { _buildtype = value; }
        }
        public decimal RearmDelay
        {
            get { return _rearm_delay; }
            set { _rearm_delay = value; }
        }
        public DINChain DIN
        {
            get { return this._DINChain; }
            set { this._DINChain = value; }
        }
        public RTUTimer Timer
        {
            get { return this._timer; }
            set { this._timer = value; }
        }
        public RTUModbus Modbus
        {
            get { return this._modbus; }
            set { this._modbus = value; }
        }
        public bool SysLog
        {
            get { return this._syslog; }
            set { _syslog = value; }
        }
    
        #endregion
        #region Helpers
        public bool hasActions()
        {
            // The combined strings start empty, so they count as actions only once something is
            // assigned; a null assignment also counts as having actions.
            return _combined != "";
        }
        public bool hasOffActions()
        {
            return _combinedoff != "";
        }
        public bool hasMessages()
        {
            // Either message alone is enough; the two are not checked against each other.
            return _messag_on != "" || _messag_off != "";
        }

        /// <summary>
        /// A chain has a return phase when there is an off message or any off action.
        /// </summary>
        public bool hasReturn
        {
            get { return _messag_off != "" || this.hasOffActions();}
        }

        #endregion
        private Dictionary<int, VirtualUserGroup> Groups = new Dictionary<int, VirtualUserGroup>();



    }
    public class DINChain
    {
        protected string _din = "";
        /// <summary>
        /// The condition code defaults to 0, and its setter accepts any integer.
        /// </summary>
        protected int _din_condition;
        /// <summary>
        /// Defaults to a delay of 0.1 until it is set.
        /// </summary>
        protected decimal _din_delay = 0.1M;

        public int CONDITION
        {
            get { return _din_condition; }
            set { _din_condition = value; }
        }
        public decimal DELAY
        {
            get { return _din_delay; }
            set { _din_delay = value; }
        }
    }

    public class RearmType
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }

    public class TargetDevice
    {
        public string Name { get; set; }
        public string Sections { get; set; }
        public string ID { get; set; }
    }
   
    public class RTUTimer
    {
        private string _name;
        private bool _enabled;
        private int _type;

        /// <summary>
        /// Type selects the element name in SaveToXml and is written as the TYPE attribute, but
        /// LoadFromXML never reads it back.
        /// </summary>
        public int Type
        {
            get { return _type; }
            set { this._type = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Values are stored as object but saved through Convert.ToString, so after a save and load
        /// every value comes back as a string.
        /// </summary>
        private Dictionary<string, object> _viewstate = new Dictionary<string, object>();
        public Dictionary<string, object> ViewState
        {
            get { return _viewstate; }
            set { _viewstate = value; }
        }
        
        public IProjectData Data { get; set; }

        public XmlElement SaveToXml(XmlDocument xDoc)
        {
            // Type 0 is written as TIMER and any other value as CALENDAR.
            XmlElement chain = xDoc.CreateElement(_type == 0 ? "TIMER" : "CALENDAR");
            // The fixed attributes go first, then the VS_ attributes, then whatever Data.Params
            // writes into the same element.
            chain.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NAME", _name));
            chain.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "TYPE", _type.ToString()));
            chain.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ENABLED", _enabled.ToString()));

            //VIEWSTATE
            foreach (String key in _viewstate.Keys)
            {
                // Each view state entry becomes its own attribute with a VS_ prefix, for example
                // key MODE becomes VS_MODE.
                chain.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "VS_" + key, Convert.ToString(_viewstate[key])));
            }
           
            // Data must be set before saving or loading, or this throws.
            Data.Params.WriteToXml(chain);
         
            // The element is created by the document but not attached to it, so the caller must
            // append it where it belongs.
            return chain;
        }
        public void LoadFromXML(XmlNode Config)
        {
            // TYPE is not read back here, so _type keeps its current value after loading.
            _viewstate.Clear();

            // ENABLED was saved with bool.ToString, so it holds the text True or False for the
            // helper to parse.
            _enabled = XMLHelper.LoadBoolAttribute(Config, "ENABLED");
            _name = XMLHelper.LoadAttribute(Config, "NAME");

            //VIEWSTATE
            foreach (XmlAttribute attribute in Config.Attributes)
            {
                // Keys come back in upper case and with every "VS_" removed, so a mixed-case key
                // or one containing VS_ does not round-trip unchanged.
                if (attribute.Name.ToUpper().StartsWith("VS_"))
                {
                    // Dictionary.Add throws if two attributes map to the same key, for example
                    // VS_MODE and vs_mode, because both become MODE.
                    _viewstate.Add(attribute.Name.ToUpper().Replace("VS_", ""), attribute.Value);
                }
            }
            
            // The parameters are read from the same node that holds the attributes, matching the
            // element that SaveToXml passes to WriteToXml.
            Data.Params.ReadFromXml(Config);
        }
    }
}
