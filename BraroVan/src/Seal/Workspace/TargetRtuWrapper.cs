/*
 * Turns one target unit's hardware model into the wrappers and document content that the editor
 * works with. The constructor saves the target name in user settings, loads an RtuModel from the
 * target's file and builds the context wrapper. InitializeDocument then walks the model's classes.
 * It creates admin, I/O and control wrappers, registers their actions and conditions by name, and
 * adds shelves, block creators and admin data to the ProjectDocument. It also sets the OPTION_*
 * flags that the dialogs read. All wrappers share one element list searched by name, so an
 * existing wrapper is reused rather than built again. During a build, callers claim elements with
 * GetUnassignedElementWrapper, fill in the rest with GenerateUnusedTags and reset with BuildClean;
 * Remove tears everything down.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Seal.Forms;
using Seal.Document;
using Seal.Document.Data;
using Seal.Document.RtuWrappers;
using Seal.Rtu;
using IxvaBex;
using Seal.Document.PadContent;
using Seal.Elements.Pad;
using Seal.Elements.Pad.Factory;
using Seal.Elements.Block;
using Seal.Elements.Block.Factory;
using Seal.Elements.Shelf.Factory;

namespace Seal.Workspace
{
    /// <summary>
    /// Wraps one target unit's hardware model, exposes which features it has through OPTION_*
    /// flags, and owns the element, action and condition wrappers built from that model.
    /// </summary>
    public class TargetRtuWrapper
    {
        #region Attributes
        /// <summary>
        /// The target description passed to the constructor. It stays null when the constructor got
        /// null, and Remove sets it back to null.
        /// </summary>
        private TargetMachineModel _target;
        /// <summary>
        /// Most private create and get helpers dereference this without a null check. They are
        /// reached only through InitializeDocument, which tests it first, or through
        /// createCtxWrapper, which returns early when it is null.
        /// </summary>
        private RtuModel _model;
        /// <summary>
        /// Cache behind TargetTitle; null means the title has not been built yet.
        /// </summary>
        private string _label;

        /// <summary>
        /// The only numeric option. The CLOUD step in InitializeDocument is the only place that
        /// overwrites it.
        /// </summary>
        private uint _option_PLATFORM = 1;
        /// <summary>
        /// Every bool flag starts false and stays false until InitializeDocument runs with a model
        /// and a document, so dialogs opened earlier see no optional features.
        /// </summary>
        private bool _option_UTF8 = false;
        private bool _option_HIDE_VBAT = false;
        private bool _option_NTC = false;
        private bool _option_HVAC = false;
        private bool _option_DTMF = false;
        private bool _option_AUDIO = false;
        private bool _option_SECURITY = false;
        private bool _option_JD = false;
        private bool _option_SYS = false;
        private bool _option_RTC = false;
        private bool _option_RTC_SYNC_INIT = false;
        private bool _option_RTC_TMR_DELAY = false;
        private bool _option_PING = false;
        private bool _option_PING_ONFAIL = false;
        private bool _option_SOCKET_WIN_SIZE = false;
        private bool _option_HIDE_FTP_SRV = false;
        private bool _option_SDD_SRV = false;
        private bool _option_WEB_PORT = false;
        private bool _option_WEB_SDCARD = false;
        private bool _option_MODBUS_SRV_SESSION = false;
        private bool _option_MODBUS_BRIDGE = false;
        private bool _option_PPP = false;
        private bool _option_APN_CHAP = false;
        private bool _option_GPS = false;
        private bool _option_GSM = false;
        private bool _option_GSM_GNSS = false;
        private bool _option_GSM_CALL = false;
        private bool _option_GSM_GPRS = false;
        private bool _option_GSM_UMTS = false;
        private bool _option_GSM_LTE = false;
        private bool _option_GSM_MODBUS = false;
        private bool _option_GSM_COUNTERS = false;
        private bool _option_GSM_NTP_SYNC = false;
        private bool _option_GSM_NWK_SYNC = false;
        private bool _option_GSM_GPRS_SYNC = false;
        private bool _option_GSM_GPRS_LOCATE = false;
        private bool _option_GSM_ICCID = false;
        private bool _option_GSM_AUTO_APN = false;
        private bool _option_GSM_SCAN_MODE = false;
        private bool _option_GSM_DAILY_RESTART = false;
        private bool _option_GSM_X509 = false;
        private bool _option_NET = false;
        private bool _option_NET_OPC = false;
        private bool _option_CLOUD = false;
        private bool _option_CLOUD_TRANSFER = false;
        private bool _option_CLOUD_NO_MOBILE_SMTP = false;
        private bool _option_CLOUD_GSM_SMTP = false;
        private bool _option_CLOUD_GSM_FTP_SSL = false;
        private bool _option_CLOUD_GSM_FTP_PASV = false;
        private bool _option_CLOUD_HIDE_TLS_MODE = false;
        private bool _option_CLOUD_TLS_MODE = false;
        private bool _option_CLOUD_GSM_HTTP_SSL = false;
        private bool _option_CLOUD_GSM_MQTT_SSL = false;
        private bool _option_CLOUD_GSM_POST = false;
        private bool _option_CLOUD_GSM_GET = false;
        private bool _option_CLOUD_GSM_MQTT = false;
        private bool _option_CLOUD_NET_SSL = false;
        private bool _option_CLOUD_NET_POST = false;
        private bool _option_CLOUD_NET_GET = false;
        private bool _option_CLOUD_NET_FTP_PASV = false;
        private bool _option_CLOUD_NET_MQTT = false;
        private bool _option_CLOUD_NET_SYSLOG = false;
        private bool _option_CLOUD_NET_DDNS = false;
        private bool _option_CLOUD_PATH_APPNAME = false;
        private bool _option_XVARS = false;
        private bool _option_MODBUS_GTWY = false;
        private bool _option_TLG = false;
        private bool _option_DATA_LOG = false;
        private bool _option_EVENT_LOG = false;
        private bool _option_RADIO = false;
        private bool _option_USERS = false;
        private bool _option_MSGS = false;
        private bool _option_EC_EVQUEUE = false;
        private bool _option_EC_NOT = false;
        private bool _option_EC_ALM = false;
        /// <summary>
        /// Null until InitializeDocument builds it and null again after Remove; the Populate and
        /// Get methods below check for null and then add or return nothing.
        /// </summary>
        private List<ComboU32Item> _comboEventFilters;
        /// <summary>
        /// Its contents depend on _option_AUDIO and _option_DTMF at the moment InitializeDocument
        /// builds it, so the same model can give different lists only through those two flags.
        /// </summary>
        private List<ComboU32Item> _comboEventNotifications;
        /// <summary>
        /// Registry of actions keyed by Name. AddActionWrapper keeps it free of duplicate names,
        /// and the CTX actions are registered in the constructor, before any other class.
        /// </summary>
        private List<BaseActionWrapper> _actions;
        /// <summary>
        /// Filled mostly from PRC conditions through appendClassConditionToApplication.
        /// InitializeDocument turns the enabled static ones into block creators, and BuildClean and
        /// Remove walk it.
        /// </summary>
        private List<BaseConditionWrapper> _conditions;
        /// <summary>
        /// Nothing in this class adds to this list except AddPointWrapper.
        /// </summary>
        private List<BasePointWrapper> _points;
        /// <summary>
        /// Held apart from _elements, so a lookup by name through GetElementWrapper never returns
        /// it.
        /// </summary>
        private GlobalCtxWrapper _elementCtx;
        /// <summary>
        /// Every wrapper built from the model except the context wrapper. Each create helper first
        /// looks a name up here, so calling InitializeDocument again reuses wrappers instead of
        /// duplicating them.
        /// </summary>
        private List<BaseElementWrapper> _elements;

        /// <summary>
        /// Stays at its field default of 1 when the model has no CLOUD class with exactly one
        /// object.
        /// </summary>
        public uint OPTION_PLATFORM { get { return _option_PLATFORM; } }
        /// <summary>
        /// Copied from the APP wrapper in createAppWrapper.
        /// </summary>
        public bool OPTION_UTF8 { get { return _option_UTF8; } }
        /// <summary>
        /// Set, together with OPTION_EC_NOT, when the EV class option VER is above 0; OPTION_EC_ALM
        /// additionally needs VER above 1.
        /// </summary>
        public bool OPTION_EC_EVQUEUE { get { return _option_EC_EVQUEUE; } }
        public bool OPTION_EC_NOT { get { return _option_EC_NOT; } }
        public bool OPTION_EC_ALM { get { return _option_EC_ALM; } }
        /// <summary>
        /// The only option with a setter. Nothing in InitializeDocument assigns it, so its value
        /// comes from whoever uses this property.
        /// </summary>
        public bool OPTION_HIDE_VBAT { get { return _option_HIDE_VBAT; } set { _option_HIDE_VBAT = value; } }
        public bool OPTION_NTC { get { return _option_NTC; } }
        public bool OPTION_HVAC { get { return _option_HVAC; } }
        public bool OPTION_DTMF { get { return _option_DTMF; } }
        public bool OPTION_AUDIO { get { return _option_AUDIO; } }
        /// <summary>
        /// Exposes _option_SECURITY under a GSM-prefixed name; OPTION_GSM_JD below does the same
        /// for _option_JD.
        /// </summary>
        public bool OPTION_GSM_SECURITY { get { return _option_SECURITY; } }
        public bool OPTION_GSM_JD { get { return _option_JD; } }
        public bool OPTION_SYS { get { return _option_SYS; } }
        /// <summary>
        /// False when the RTC wrapper asks to be hidden, even though its admin data is still added
        /// to the document.
        /// </summary>
        public bool OPTION_RTC { get { return _option_RTC; } }
        public bool OPTION_RTC_SYNC_INIT { get { return _option_RTC_SYNC_INIT; } }
        public bool OPTION_RTC_TMR_DELAY { get { return _option_RTC_TMR_DELAY; } }
        public bool OPTION_GPS { get { return _option_GPS; } }
        public bool OPTION_GSM { get { return _option_GSM; } }
        public bool OPTION_GSM_GNSS { get { return _option_GSM_GNSS; } }
        public bool OPTION_GSM_CALL { get { return _option_GSM_CALL; } }
        public bool OPTION_GSM_GPRS { get { return _option_GSM_GPRS; } }
        public bool OPTION_GSM_UMTS { get { return _option_GSM_UMTS; } }
        public bool OPTION_GSM_LTE { get { return _option_GSM_LTE; } }
        public bool OPTION_GSM_MODBUS { get { return _option_GSM_MODBUS; } }
        public bool OPTION_PPP { get { return _option_PPP; } }
        public bool OPTION_APN_CHAP { get { return _option_APN_CHAP; } }
        /// <summary>
        /// OPC is reported as off whenever the cloud DDNS option is on, whatever the network
        /// wrapper says.
        /// </summary>
        public bool OPTION_NET_OPC { get { return _option_CLOUD_NET_DDNS ? false : _option_NET_OPC; } }
        public bool OPTION_PING { get { return _option_PING; } }
        public bool OPTION_PING_ONFAIL { get { return _option_PING_ONFAIL; } }
        public bool OPTION_SOCKET_WIN_SIZE { get { return _option_SOCKET_WIN_SIZE; } }
        public bool OPTION_HIDE_FTP_SRV { get { return _option_HIDE_FTP_SRV; } }
        public bool OPTION_SDD_SRV { get { return _option_SDD_SRV; } }
        public bool OPTION_WEB_PORT { get { return _option_WEB_PORT; } }
        public bool OPTION_WEB_SDCARD { get { return _option_WEB_SDCARD; } }
        public bool OPTION_MODBUS_SRV_SESSION { get { return _option_MODBUS_SRV_SESSION; } }
        public bool OPTION_MODBUS_BRIDGE { get { return _option_MODBUS_BRIDGE; } }
        /// <summary>
        /// Exposes _option_GSM_COUNTERS, which is copied from the GSM wrapper's OPTION_COUNTERS.
        /// </summary>
        public bool OPTION_GSM_TRAFFIC_COUNTERS { get { return _option_GSM_COUNTERS; } }
        public bool OPTION_GSM_NTP_SYNC { get { return _option_GSM_NTP_SYNC; } }
        public bool OPTION_GSM_NWK_SYNC { get { return _option_GSM_NWK_SYNC; } }
        public bool OPTION_GSM_GPRS_SYNC { get { return _option_GSM_GPRS_SYNC; } }
        public bool OPTION_GSM_GPRS_LOCATE { get { return _option_GSM_GPRS_LOCATE; } }
        public bool OPTION_GSM_ICCID { get { return _option_GSM_ICCID; } }
        public bool OPTION_GSM_AUTO_APN { get { return _option_GSM_AUTO_APN; } }
        public bool OPTION_GSM_SCAN_MODE { get { return _option_GSM_SCAN_MODE; } }
        /// <summary>
        /// Copied from the GSM wrapper's OPTION_DISABLEDAILYRESTART.
        /// </summary>
        public bool OPTION_GSM_DAILY_RESTART { get { return _option_GSM_DAILY_RESTART; } }
        /// <summary>
        /// Reads _option_GSM_X509, which is copied from the GSM wrapper's OPTION_IOTDEF.
        /// </summary>
        public bool OPTION_X509 { get { return _option_GSM_X509; } }
        public bool OPTION_NET { get { return _option_NET; } }
        /// <summary>
        /// True only when a CLOUD class with exactly one non-null object produced an
        /// AdminCloudWrapper.
        /// </summary>
        public bool OPTION_CLOUD { get { return _option_CLOUD; } }
        public bool OPTION_CLOUD_TRANSFER { get { return _option_CLOUD_TRANSFER; } }
        public bool OPTION_CLOUD_NO_MOBILE_SMTP { get { return _option_CLOUD_NO_MOBILE_SMTP; } }
        public bool OPTION_CLOUD_GSM_SMTP { get { return _option_CLOUD_GSM_SMTP; } }
        public bool OPTION_CLOUD_GSM_FTP_SSL { get { return _option_CLOUD_GSM_FTP_SSL; } }
        public bool OPTION_CLOUD_GSM_FTP_PASV { get { return _option_CLOUD_GSM_FTP_PASV; } }
        public bool OPTION_CLOUD_HIDE_TLS_MODE { get { return _option_CLOUD_HIDE_TLS_MODE; } }
        public bool OPTION_CLOUD_TLS_MODE { get { return _option_CLOUD_TLS_MODE; } }
        public bool OPTION_CLOUD_GSM_HTTP_SSL { get { return _option_CLOUD_GSM_HTTP_SSL; } }
        public bool OPTION_CLOUD_GSM_MQTT_SSL { get { return _option_CLOUD_GSM_MQTT_SSL; } }
        public bool OPTION_CLOUD_GSM_POST { get { return _option_CLOUD_GSM_POST; } }
        public bool OPTION_CLOUD_GSM_GET { get { return _option_CLOUD_GSM_GET; } }
        public bool OPTION_CLOUD_GSM_MQTT { get { return _option_CLOUD_GSM_MQTT; } }
        public bool OPTION_CLOUD_NET_FTP_PASV { get { return _option_CLOUD_NET_FTP_PASV; } }
        public bool OPTION_CLOUD_NET_SSL { get { return _option_CLOUD_NET_SSL; } }
        public bool OPTION_CLOUD_NET_POST { get { return _option_CLOUD_NET_POST; } }
        public bool OPTION_CLOUD_NET_GET { get { return _option_CLOUD_NET_GET; } }
        public bool OPTION_CLOUD_NET_MQTT { get { return _option_CLOUD_NET_MQTT; } }
        public bool OPTION_CLOUD_NET_SYSLOG { get { return _option_CLOUD_NET_SYSLOG; } }
        /// <summary>
        /// Besides its own meaning, this flag forces OPTION_NET_OPC to read false.
        /// </summary>
        public bool OPTION_CLOUD_NET_DDNS { get { return _option_CLOUD_NET_DDNS; } }
        public bool OPTION_CLOUD_PATH_APPNAME { get { return _option_CLOUD_PATH_APPNAME; } }
        /// <summary>
        /// Set whenever a LOG class with one named object exists, whatever the object's version.
        /// </summary>
        public bool OPTION_DATA_LOG { get { return _option_DATA_LOG; } }
        /// <summary>
        /// Needs both a LOG object of version 2 or higher and a TLG logger; see createLogWrapper.
        /// </summary>
        public bool OPTION_EVENT_LOG { get { return _option_EVENT_LOG; } }
        public bool OPTION_USERS { get { return _option_USERS; } }
        public bool OPTION_MSGS { get { return _option_MSGS; } }
        /// <summary>
        /// Derived, with no field of its own: the MQTT gateway counts as present when either the
        /// mobile or the network cloud path offers MQTT.
        /// </summary>
        public bool OPTION_MQTT_GTWY { get { return _option_CLOUD_GSM_MQTT || _option_CLOUD_NET_MQTT; } }
        /// <summary>
        /// Copied from the COM wrapper's OPTION_VID inside createXVarsWrapper.
        /// </summary>
        public bool OPTION_MODBUS_GTWY { get { return _option_MODBUS_GTWY; } }
        /// <summary>
        /// When true, InitializeDocument also registers six XVar action block creators.
        /// </summary>
        public bool OPTION_XVARS { get { return _option_XVARS; } }
        /// <summary>
        /// Set by createRadioWrapper; AIR sensors can only exist when this is true.
        /// </summary>
        public bool OPTION_RADIO { get { return _option_RADIO; } }
        
        /// <summary>
        /// Field limits used by the editor dialogs; they are public fields, so callers can change
        /// them.
        /// </summary>
        public int MAX_PSW_LENGTH = 7;
        /// <summary>
        /// Like the other limits, a plain value that this class never reads; only the code that
        /// consumes it gives it meaning.
        /// </summary>
        public int MAX_LABEL_LENGTH = 7;
        public int MAX_NAME_LENGTH = 15;
        public int MAX_COMMAND_LENGTH = 15;
        public int MAX_PHONE_LENGTH = 19;
        public int MAX_PARAM_LENGTH = 47;
        public int MAX_URL_LENGTH = 47;
        public int MAX_MESSAGE_LENGTH = 31;
        public int MAX_UNIT_LENGTH = 32;
        public int WEEKDAY_LENGTH = 7;
        public int WEEKDAY_SET_LENGTH = 4;
        public int PROCESS_CTRL_LENGTH = 16;
        public int EVENT_OP_LENGTH = 6;

        /// <summary>
        /// Null when the wrapper was built with a null target and after Remove.
        /// </summary>
        public TargetMachineModel TargetModel { get { return _target; } }
        /// <summary>
        /// Can be replaced through Load and becomes null after Remove.
        /// </summary>
        public RtuModel RtuModel { get { return _model; } }
        /// <summary>
        /// Null when there is no model or header, so callers must check before reading firmware
        /// info.
        /// </summary>
        public RtuInfoCode FW { get { return _model != null && _model.Header != null ? _model.Header.Info : null; } }
        /// <summary>
        /// Version 0 stands for "no context wrapper".
        /// </summary>
        public uint DebugWrapperVersion { get { return _elementCtx != null ? _elementCtx.Version : 0; } }
        /// <summary>
        /// Null unless the model has a CTX class with exactly one object that has a name.
        /// </summary>
        public GlobalCtxWrapper DebugWrapper { get { return _elementCtx; } }
		/// <summary>
		/// Reads the model directly, so this and the two properties below throw when no model is
		/// loaded or after Remove.
		/// </summary>
		public string TargetName { get { return _model.TargetName; } }
		public string TargetLabel { get { return _model.TargetLabel; } }
		/// <summary>
		/// Built once and cached as "[" + label + "]". A later change to the model's label is not
		/// reflected.
		/// </summary>
		public string TargetTitle { get { if (_label == null) { StringBuilder sb = new StringBuilder(); sb.Append("["); sb.Append(_model.TargetLabel); sb.Append("]"); _label = sb.ToString(); } return _label; } }
		public string Description { get { return _model.Description; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Loads the model, if any, and registers the CTX actions. Nothing else is built until
        /// InitializeDocument is called with a document.
        /// </summary>
        public TargetRtuWrapper(TargetMachineModel target)
        {
            _target = target;
            if (target != null)
            {
                // The last target name is stored in user settings before the model file is loaded.
                Seal.Properties.Settings.Default.LastTargetName = target.Name;
                // The path comes from WorkspaceManager.RtuModelPath, based on the target's file
                // name. With a null target no model is loaded, and InitializeDocument later does
                // nothing.
                _model = new RtuModel(WorkspaceManager.RtuModelPath (target.FileName));
            }
            // Lists are created before createCtxWrapper, which registers actions into _actions.
            _actions = new List<BaseActionWrapper>();
            _conditions = new List<BaseConditionWrapper>();
            _points = new List<BasePointWrapper>();
            _elements = new List<BaseElementWrapper>();
            // Runs last because it adds actions to _actions. Since _actions is empty at that
            // point, CTX actions take their names first, and any later action with the same name
            // is dropped.
            createCtxWrapper();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Names are unique: the first wrapper registered under a name wins, and later ones with
        /// the same name are ignored. Wrappers with a null name are skipped.
        /// </summary>
        public void AddActionWrapper(BaseActionWrapper wrapper)
        {
            // wrapper itself must not be null, because its Name is read before anything else.
            if (_actions == null || wrapper.Name == null) return;
            BaseActionWrapper w = getAction(wrapper.Name);
            if (w == null) _actions.Add(wrapper);
        }

        /// <summary>
        /// Null when no action has that name, when name is null, or after the list is gone.
        /// </summary>
        public BaseActionWrapper GetActionWrapper(string name)
        {
            return getAction(name);
        }

        /// <summary>
        /// Same rule as actions: the first condition with a given name is kept and later duplicates
        /// are dropped.
        /// </summary>
        public void AddConditionWrapper(BaseConditionWrapper wrapper)
        {
            if (_conditions == null || wrapper.Name == null) return;
            BaseConditionWrapper w = getCondition(wrapper.Name);
            if (w == null) _conditions.Add(wrapper);
        }

        public BaseConditionWrapper GetConditionWrapper(string name)
        {
            return getCondition(name);
        }

        /// <summary>
        /// Same rule as actions: the first point with a given name is kept.
        /// </summary>
        public void AddPointWrapper(BasePointWrapper wrapper)
        {
            if (_points == null || wrapper.Name == null) return;
            BasePointWrapper w = getPoint(wrapper.Name);
            if (w == null) _points.Add(wrapper);
        }

        public BasePointWrapper GetPointWrapper(string name)
        {
            return getPoint(name);
        }

        /// <summary>
        /// Finds only wrappers held in _elements, so the context wrapper is never returned here.
        /// </summary>
        public BaseElementWrapper GetElementWrapper(string name)
        {
            return getElement(name);
        }

        /// <summary>
        /// Hands out each matching element at most once. It marks the element assigned, so later
        /// calls return the next unassigned one of that type or null. Nothing in this class clears
        /// the mark.
        /// </summary>
        public BaseElementWrapper GetUnassignedElementWrapper(string clsname)
        {
            // Matching is on TypeName, not Name. For example, with three elements of the same
            // type, the first call returns the first one, the second call the second, and the
            // fourth call returns null.
            if (_elements != null && clsname != null)
            {
                foreach (BaseElementWrapper e in _elements)
                {
                    if (e.TypeName == clsname && !e.IsAssigned)
                    {
                        e.IsAssigned = true;
                        return e;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Meant to run after elements have been claimed through GetUnassignedElementWrapper,
        /// because the claimed mark decides whether an element gets default or empty tags. With an
        /// empty list the progress display is shown, but the loop never divides, so no division by
        /// zero occurs.
        /// </summary>
        public void GenerateUnusedTags(ProjectBuild build)
        {
            if (_elements != null)
            {
                int i = 0;
                // The progress message is shown only when the element list exists, even if that
                // list is empty.
                WorkspaceManager.Windows.ShowWorkProgress (Seal.Properties.Resources.BuildGeneratingUnusedTagsInfo);
                foreach (BaseElementWrapper e in _elements)
                {
                    // Unassigned elements get default tags so the build stays complete; assigned
                    // ones only get empty tags.
                    if (!e.IsAssigned) e.GenerateDefaultTags(build);
                    else e.GenerateEmptyTags(build);
                    // Progress is computed before i is incremented, so it never reaches 100. With
                    // 4 elements it reports 0, 25, 50 and 75.
                    WorkspaceManager.Windows.UpdateWorkProgress (100 * i / _elements.Count);
                    ++i;
                }
            }
        }

        /// <summary>
        /// Without a model the value is dropped silently.
        /// </summary>
        public void SetTagValue(string label, string value)
        {
            if (_model != null) _model.SetTagValue(label, value);
        }

        /// <summary>
        /// Delegates to the model by label.
        /// </summary>
        public string GetTagValue(string label)
        {
            if (_model != null) return _model.GetTagValue(label);
            // "UNDEF" is returned in place of a tag value when no model is loaded.
            return "UNDEF";
        }

        /// <summary>
        /// Without a model every symbol reads as 0, which callers cannot tell apart from a real
        /// value of 0.
        /// </summary>
        public UInt32 GetSymbolValue(string symbol)
        {
            if (_model != null) return _model.GetSymbolValue(symbol);
            // 0 is returned for every symbol when no model is loaded.
            return 0;
        }

        /// <summary>
        /// Callers must handle null separately from an empty list.
        /// </summary>
        public List<RtuModbusRequest> GetSetupRequests()
        {
            if (_model != null) return _model.GetSetupRequestList();
            // Null, not an empty list, when no model is loaded.
            return null;
        }

        /// <summary>
        /// Item order is the index the dialogs use, so new entries belong at the end. The same
        /// holds for the other fixed combo lists below.
        /// </summary>
        public void PopulateLanguageCombo(ComboBox ctrl)
        {
        	// Index 0 is the default entry, and DE, EN, ES, FR and IT follow at indexes 1 to 5.
        	ctrl.Items.Add(Seal.Properties.Resources.LanguageDefault);
        	ctrl.Items.Add(Seal.Properties.Resources.LanguageDE);
        	ctrl.Items.Add(Seal.Properties.Resources.LanguageEN);
        	ctrl.Items.Add(Seal.Properties.Resources.LanguageES);
        	ctrl.Items.Add(Seal.Properties.Resources.LanguageFR);
        	ctrl.Items.Add(Seal.Properties.Resources.LanguageIT);
        }

        /// <summary>
        /// Index 0 disables the ack, index 1 sends a ring and index 2 sends an SMS.
        /// </summary>
        public void PopulateAckCombo(ComboBox ctrl)
        {
            ctrl.Items.Add(Seal.Properties.Resources.AckDisabled);
            ctrl.Items.Add(Seal.Properties.Resources.AckSendRing);
            ctrl.Items.Add(Seal.Properties.Resources.AckSendSms);
        }

        /// <summary>
        /// Index 0 disables DTMF; indexes 1 and 2 are the two receive modes.
        /// </summary>
        public void PopulateDtmfCommandsCombo(ComboBox ctrl)
        {
            ctrl.Items.Add(Seal.Properties.Resources.DtmfDisabled);
            ctrl.Items.Add(Seal.Properties.Resources.DtmfReceiveCommand);
            ctrl.Items.Add(Seal.Properties.Resources.DtmfReceiveCommandsAck);
        }

        /// <summary>
        /// Four entries at indexes 0 to 3: ignore state, false, true and entry state.
        /// </summary>
        public void PopulateStartConditionCombo(ComboBox ctrl)
        {
            ctrl.Items.Add(Seal.Properties.Resources.ConditionFilterIgnoreState);
            ctrl.Items.Add(Seal.Properties.Resources.ConditionFilterFalse);
            ctrl.Items.Add(Seal.Properties.Resources.ConditionFilterTrue);
            ctrl.Items.Add(Seal.Properties.Resources.ConditionFilterEntryState);
        }

        /// <summary>
        /// Eight levels; the combo index 0 to 7 is the level.
        /// </summary>
        public void PopulateLogLevelComboBox(ComboBox ctrl)
        {
            ctrl.Items.Add(Seal.Properties.Resources.LogLevel0);
            ctrl.Items.Add(Seal.Properties.Resources.LogLevel1);
            ctrl.Items.Add(Seal.Properties.Resources.LogLevel2);
            ctrl.Items.Add(Seal.Properties.Resources.LogLevel3);
            ctrl.Items.Add(Seal.Properties.Resources.LogLevel4);
            ctrl.Items.Add(Seal.Properties.Resources.LogLevel5);
            ctrl.Items.Add(Seal.Properties.Resources.LogLevel6);
            ctrl.Items.Add(Seal.Properties.Resources.LogLevel7);
        }

        /// <summary>
        /// Eight entries like PopulateLogLevelComboBox, but with the notify log level labels.
        /// </summary>
        public void PopulateNotifyLogLevelComboBox(ComboBox ctrl)
        {
            ctrl.Items.Add(Seal.Properties.Resources.NotifyLogLevel0);
            ctrl.Items.Add(Seal.Properties.Resources.NotifyLogLevel1);
            ctrl.Items.Add(Seal.Properties.Resources.NotifyLogLevel2);
            ctrl.Items.Add(Seal.Properties.Resources.NotifyLogLevel3);
            ctrl.Items.Add(Seal.Properties.Resources.NotifyLogLevel4);
            ctrl.Items.Add(Seal.Properties.Resources.NotifyLogLevel5);
            ctrl.Items.Add(Seal.Properties.Resources.NotifyLogLevel6);
            ctrl.Items.Add(Seal.Properties.Resources.NotifyLogLevel7);
        }

        /// <summary>
        /// Items are the shared ComboU32Item objects, so GetEventFilterComboItem returns an
        /// instance that compares equal to an item in the combo.
        /// </summary>
        public void PopulateEventFilterComboBox(ComboBox ctrl)
        {
            // Clears the control first, so repeated calls do not duplicate entries. The list is
            // empty until InitializeDocument has run.
            ctrl.Items.Clear();
            if (_comboEventFilters != null) foreach (ComboU32Item e in _comboEventFilters) ctrl.Items.Add(e);
        }

        public void PopulateAlarmEventFilterComboBox(ComboBox ctrl)
        {
            ctrl.Items.Clear();
            // Drops every filter whose value has bit 8 set. Of the values built in
            // InitializeDocument, only 8 (ignore state) is dropped, so alarm dialogs offer 0, 1,
            // 2, 4, 5, 6.
            if (_comboEventFilters != null) foreach (ComboU32Item e in _comboEventFilters) if ((e.Value & 8) == 0) ctrl.Items.Add(e);
        }

        /// <summary>
        /// Returns the shared instance from the list, so it can be selected in a combo filled by
        /// the Populate methods. Null for unknown values or before initialization.
        /// </summary>
        public ComboU32Item GetEventFilterComboItem(uint value)
        {
            // Linear search; with duplicate values the first match would win, but the filter list
            // built here has distinct values.
            if (_comboEventFilters != null)
            {
                foreach (ComboU32Item e in _comboEventFilters)
                {
                    if (e.Value == value) return e;
                }
            }
            return null;
        }

        /// <summary>
        /// Lists every entry in build order, with no mask applied.
        /// </summary>
        public void PopulateEventNotificationComboBox(ComboBox ctrl)
        {
            ctrl.Items.Clear();
            if (_comboEventNotifications != null) foreach (ComboU32Item e in _comboEventNotifications) ctrl.Items.Add(e);
        }

        /// <summary>
        /// Order follows the list built in InitializeDocument. With audio on and msk = 7, the combo
        /// shows 0, 4, 5, 6, 7, 1, 2, 3.
        /// </summary>
        public void PopulateEventNotificationComboBox(ComboBox ctrl, uint msk)
        {
            ctrl.Items.Clear();
            // Keeps an entry only when all of its bits lie inside msk. For example, msk = 3 keeps
            // 0, 1, 2 and 3 but drops 16|1 = 17, because bit 16 is outside the mask. Value 0
            // always passes.
            if (_comboEventNotifications != null) foreach (ComboU32Item e in _comboEventNotifications) if ((e.Value & msk) == e.Value) ctrl.Items.Add(e);
        }

        /// <summary>
        /// Same lookup as GetEventFilterComboItem, over the notification list. Values that were
        /// left out because audio or DTMF is off return null.
        /// </summary>
        public ComboU32Item GetEventNotificationComboItem(uint value)
        {
            if (_comboEventNotifications != null)
            {
                foreach (ComboU32Item e in _comboEventNotifications)
                {
                    if (e.Value == value) return e;
                }
            }
            return null;
        }

        /// <summary>
        /// Without a model the queue is left as it was.
        /// </summary>
        public void PopulateMonitorRegisterQueue(Queue<RtuModbusRequest> queue)
        {
            if (_model != null) _model.PopulateMonitorRegisterQueue(queue);
        }

        /// <summary>
        /// The previous model is removed before the reference is replaced.
        /// </summary>
        public void Load(RtuModel model)
        {
            if (_model != null) _model.Remove();
            if (model != null) _model = model;
        }

        /// <summary>
        /// A request with address 0 and quantity 0.
        /// </summary>
        public ModbusRequestStruct GetDefinesModbusRequestStruct()
        {
            // A fresh struct with only its address and quantity set; every other member keeps its
            // default.
            ModbusRequestStruct inner = new ModbusRequestStruct();
            inner.PduAddress = 0;
            inner.Quantity = 0;
            return inner;
        }

        /// <summary>
        /// Fills the document with pad types, block groups, admin data, shelves and block creators
        /// for the loaded model, and sets the _option_* flags from what the model contains. Steps
        /// depend on flags set by earlier steps: TLG before LOG and TRG, GSM before the
        /// notification list, and APP/PRC before the condition loop. Nothing is done when there is
        /// no model or document.
        /// </summary>
        public virtual void InitializeDocument(ProjectDocument doc)
        {
            // The admin steps run first because the later steps and the notification list read the
            // flags they set.
            if (_model != null && doc != null)
            {
                // Pads
                doc.Outliner.AddPadType("IVAR", Seal.Properties.Resources.LabelPadVariable, Seal.Properties.Resources.LabelPadVariableDescription);
                doc.Outliner.AddPadType("OVAR", Seal.Properties.Resources.LabelPadVariable, Seal.Properties.Resources.LabelPadVariableDescription);
                doc.Outliner.AddPadType("CND", Seal.Properties.Resources.LabelPadCondition, Seal.Properties.Resources.LabelPadConditionDescription);
                doc.Outliner.AddPadType("ACT", Seal.Properties.Resources.LabelPadAction, Seal.Properties.Resources.LabelPadActionDescription);
                doc.Outliner.AddPadType("MSG", Seal.Properties.Resources.LabelPadMessage, Seal.Properties.Resources.LabelPadMessageDescription);
                // Each capability is created before any pad type is linked to it. CAP.VAR gathers
                // both variable types, while CAP.IVAR and CAP.OVAR hold one each, and CAP.OP
                // gathers ACT and MSG.
                doc.Outliner.AddPadCapabilities("CAP.VAR", Seal.Properties.Resources.LabelCapVariable, Seal.Properties.Resources.LabelCapVariableDescription);
                doc.Outliner.AddPadTypeToPadCapabilities("IVAR", "CAP.VAR");
                doc.Outliner.AddPadTypeToPadCapabilities("OVAR", "CAP.VAR");
                doc.Outliner.AddPadCapabilities("CAP.IVAR", Seal.Properties.Resources.LabelCapVariable, Seal.Properties.Resources.LabelCapVariableDescription);
                doc.Outliner.AddPadTypeToPadCapabilities("IVAR", "CAP.IVAR");
                doc.Outliner.AddPadCapabilities("CAP.OVAR", Seal.Properties.Resources.LabelCapVariable, Seal.Properties.Resources.LabelCapVariableDescription);
                doc.Outliner.AddPadTypeToPadCapabilities("OVAR", "CAP.OVAR");
                doc.Outliner.AddPadCapabilities("CAP.CND", Seal.Properties.Resources.LabelCapCondition, Seal.Properties.Resources.LabelCapConditionDescription);
                doc.Outliner.AddPadTypeToPadCapabilities("CND", "CAP.CND");
                doc.Outliner.AddPadCapabilities("CAP.ACT", Seal.Properties.Resources.LabelCapAction, Seal.Properties.Resources.LabelCapActionDescription);
                doc.Outliner.AddPadTypeToPadCapabilities("ACT", "CAP.ACT");
                doc.Outliner.AddPadCapabilities("CAP.MSG", Seal.Properties.Resources.LabelCapMessage, Seal.Properties.Resources.LabelCapMessageDescription);
                doc.Outliner.AddPadTypeToPadCapabilities("MSG", "CAP.MSG");
                doc.Outliner.AddPadCapabilities("CAP.OP", Seal.Properties.Resources.LabelCapOperator, Seal.Properties.Resources.LabelCapOperatorDescription);
                doc.Outliner.AddPadTypeToPadCapabilities("ACT", "CAP.OP");
                doc.Outliner.AddPadTypeToPadCapabilities("MSG", "CAP.OP");
                // Block groups
                doc.Outliner.AddBlockGroup(false, "BLK.CND.GRP", Seal.Properties.Resources.LabelGroupConditions, Seal.Properties.Resources.LabelGroupConditionsDescription);
                doc.Outliner.AddBlockGroup(false, "BLK.VAR.GRP", Seal.Properties.Resources.LabelGroupVariables, Seal.Properties.Resources.LabelGroupVariablesDescription);
                doc.Outliner.AddBlockGroup(false, "BLK.PRC.GRP", Seal.Properties.Resources.LabelGroupFunctions, Seal.Properties.Resources.LabelGroupFunctionsDescription);
                doc.Outliner.AddBlockGroup(false, "BLK.CTRL.GRP", Seal.Properties.Resources.LabelGroupControls, Seal.Properties.Resources.LabelGroupControlsDescription);
                doc.Outliner.AddBlockGroup(false, "BLK.ACT.GRP", Seal.Properties.Resources.LabelGroupActions, Seal.Properties.Resources.LabelGroupActionsDescription);
                doc.Outliner.AddBlockGroup(false, "BLK.MSG.GRP", Seal.Properties.Resources.LabelGroupMessages, Seal.Properties.Resources.LabelGroupMessagesDescription);

                //Admin parameters
                AdminRtcWrapper rtc = getRtcWrapper();
                if (rtc != null)
                {
                    // The admin data instance is created from the wrapper and added to the
                    // document before the flags are read.
                    ReferenceRtcData d = doc.AdminSettings.Rtc.CreateDataInstance(rtc);
                    doc.AddData(d);
                    // RTC counts as present only when its wrapper does not ask to be hidden. The
                    // sync-init and timer-delay flags are copied only when an RTC wrapper exists.
                    _option_RTC = !rtc.OPTION_HIDE;
                    _option_RTC_SYNC_INIT = rtc.OPTION_SYNC_INIT;
                    _option_RTC_TMR_DELAY = rtc.OPTION_TMR_DELAY;
                }
                else _option_RTC = false;

                // GPS is on whenever the GPS class gives a wrapper; unlike RTC, it has no hide
                // option.
                AdminGpsWrapper gps = getGpsWrapper();
                if (gps != null)
                {
                    ReferenceGpsData d = doc.AdminSettings.Gps.CreateDataInstance(gps);
                    doc.AddData(d);
                    _option_GPS = true;
                }
                else _option_GPS = false;

                // The GNSS class sets a GSM-prefixed flag, but it is looked up on its own and does
                // not need a GSM class.
                AdminGnssWrapper gnss = getGnssWrapper();
                if (gnss != null)
                {
                    ReferenceGnssData d = doc.AdminSettings.Gnss.CreateDataInstance(gnss);
                    doc.AddData(d);
                    _option_GSM_GNSS = true;
                }
                else _option_GSM_GNSS = false;

                // The GSM branch copies its flags before it creates the data instance, the reverse
                // of the RTC and GPS order.
                AdminGsmWrapper gsm = getGsmWrapper();
                if (gsm != null)
                {
                    // These flags feed the notification combo built at the end of this method:
                    // AUDIO and DTMF decide which variants appear.
                    _option_GSM = true;
                    _option_AUDIO = gsm.OPTION_AUDIO;
                    _option_DTMF = gsm.OPTION_DTMF;
                    _option_SECURITY = gsm.OPTION_SECURITY;
                    _option_JD = gsm.OPTION_JD;
                    _option_PPP = gsm.OPTION_PPP;
                    _option_APN_CHAP = gsm.OPTION_APN_CHAP;
                    _option_GSM_COUNTERS = gsm.OPTION_COUNTERS;
                    _option_GSM_NTP_SYNC = gsm.OPTION_NTP_SYNC;
                    _option_GSM_NWK_SYNC = gsm.OPTION_NWK_SYNC;
                    _option_GSM_GPRS_SYNC = gsm.OPTION_GPRS_SYNC;
                    _option_GSM_GPRS_LOCATE = gsm.OPTION_GPRS_LOCATE;
                    _option_GSM_ICCID = gsm.OPTION_ICCID;
                    _option_GSM_AUTO_APN = gsm.OPTION_AUTOAPN;
                    _option_GSM_SCAN_MODE = gsm.OPTION_SCANMODE;
                    _option_GSM_DAILY_RESTART = gsm.OPTION_DISABLEDAILYRESTART;
                    _option_GSM_X509 = gsm.OPTION_IOTDEF;
                    _option_GSM_CALL = gsm.OPTION_CALL;
                    _option_GSM_GPRS = gsm.OPTION_GPRS;
                    _option_GSM_UMTS = gsm.OPTION_UMTS;
                    _option_GSM_LTE = gsm.OPTION_LTE;
                    _option_GSM_MODBUS = gsm.OPTION_MODBUS;
                    ReferenceGsmData d = doc.AdminSettings.Gsm.CreateDataInstance(gsm);
                    doc.AddData(d);
                }
                else
                {
                    // Clears GSM, AUDIO, DTMF, SECURITY, JD, PPP and COUNTERS; the other GSM flags
                    // keep their current values, which are false on a fresh wrapper.
                    _option_GSM = false;
                    _option_AUDIO = false;
                    _option_DTMF = false;
                    _option_SECURITY = false;
                    _option_JD = false;
                    _option_PPP = false;
                    _option_GSM_COUNTERS = false;
                }

                // The NET wrapper provides ping, socket, OPC, FTP, web, Modbus session and SDD
                // options.
                AdminNetWrapper net = getNetWrapper();
                if (net != null)
                {
                    _option_NET = true;
                    _option_PING = net.OPTION_PING;
                    _option_PING_ONFAIL = net.OPTION_PING_ONFAIL;
                    _option_SOCKET_WIN_SIZE = net.OPTION_SOCKET_WIN_SIZE;
                    // The raw value is stored here; the public OPTION_NET_OPC still reads false
                    // while the cloud DDNS flag is on.
                    _option_NET_OPC = net.OPTION_OPC;
                    _option_HIDE_FTP_SRV = net.OPTION_HIDE_FTP_SRV;
                    _option_WEB_PORT = net.OPTION_WEB_PORT;
                    _option_WEB_SDCARD = net.OPTION_WEB_SDCARD;
                    _option_MODBUS_SRV_SESSION = net.OPTION_MODBUS_SRV_SESSION;
                    _option_SDD_SRV = net.OPTION_SDD;
                    ReferenceNetData d = doc.AdminSettings.Net.CreateDataInstance(net);
                    doc.AddData(d);
                }
                else
                {
                    _option_NET = false;
                    _option_PING = false;
                    _option_PING_ONFAIL = false;
                    _option_SOCKET_WIN_SIZE = false;
                    _option_NET_OPC = false;
                    // Clearing DDNS here runs before the CLOUD step, so a CLOUD wrapper can still
                    // turn it back on.
                    _option_CLOUD_NET_DDNS = false;
                }

                // There is no else branch, so with no CLOUD class every cloud flag and the
                // platform keep their current values, which on a fresh wrapper are false and 1.
                AdminCloudWrapper cloud = getCloudWrapper();
                if (cloud != null)
                {
                    _option_CLOUD = true;
                    // When the model has no CLOUD class, the platform keeps its field default of
                    // 1.
                    _option_PLATFORM = cloud.OPTION_PLATFORM;
                    _option_CLOUD_TRANSFER = cloud.OPTION_TRANSFER;
                    _option_CLOUD_NO_MOBILE_SMTP = cloud.OPTION_NO_MOBILE_SMTP;
                    _option_CLOUD_GSM_SMTP = cloud.OPTION_GSM_SMTP;
                    _option_CLOUD_GSM_FTP_SSL = cloud.OPTION_GSM_FTP_SSL;
                    _option_CLOUD_HIDE_TLS_MODE = cloud.OPTION_HIDE_TLS_MODE;
                    _option_CLOUD_TLS_MODE = cloud.OPTION_TLS_MODE;
                    _option_CLOUD_GSM_FTP_PASV = cloud.OPTION_GSM_FTP_PASV;
                    _option_CLOUD_GSM_HTTP_SSL = cloud.OPTION_GSM_HTTP_SSL;
                    _option_CLOUD_GSM_HTTP_SSL = cloud.OPTION_GSM_HTTP_SSL;
                    _option_CLOUD_GSM_MQTT_SSL = cloud.OPTION_GSM_MQTT_SSL;
                    _option_CLOUD_GSM_POST = cloud.OPTION_GSM_POST;
                    _option_CLOUD_GSM_GET = cloud.OPTION_GSM_GET;
                    _option_CLOUD_GSM_MQTT = cloud.OPTION_GSM_MQTT;
                    _option_CLOUD_NET_SSL = cloud.OPTION_NET_SSL;
                    _option_CLOUD_NET_POST = cloud.OPTION_NET_POST;
                    _option_CLOUD_NET_GET = cloud.OPTION_NET_GET;
                    _option_CLOUD_NET_FTP_PASV = cloud.OPTION_NET_FTP_PASV;
                    _option_CLOUD_NET_MQTT = cloud.OPTION_NET_MQTT;
                    _option_CLOUD_NET_SYSLOG = cloud.OPTION_NET_SYSLOG;
                    // Turning this on also hides OPC through OPTION_NET_OPC.
                    _option_CLOUD_NET_DDNS = cloud.OPTION_NET_DDNS;
                    _option_CLOUD_PATH_APPNAME = cloud.OPTION_PATH_APPNAME;
                    ReferenceCloudData d = doc.AdminSettings.Cloud.CreateDataInstance(cloud);
                    doc.AddData(d);
                }

                // The user list is handed to the admin settings directly rather than through a
                // data instance like the other admin wrappers.
                AdminUserListWrapper userList = getUserListWrapper();
                if (userList != null)
                {
                    _option_USERS = true;
                    doc.AdminSettings.SetUserListWrapper(userList);
                }
                else _option_USERS = false;

                //Variables
                createXVarsWrapper(doc);
                createRadioWrapper(doc);

                //Inputs
                createAinWrappers(doc);
                createDinWrappers(doc);

                //Outputs
                createDoutWrappers(doc);

                //Enhanced
                createLoggerWrapper(doc);
                createLogWrapper(doc);

                //Clocks
                createTimerWrappers(doc);
                createEventWrappers(doc);

                //Controls
                createAppPrgWrappers(doc);
                createAppWrapper(doc);
                createSysWrapper(doc);
                createCalendarWrappers(doc);
                // Triggers run after createLoggerWrapper, since their block limit depends on
                // _option_TLG.
                createTriggerWrappers(doc);

                // NTC and HVAC run last among the class steps and set their flags from scratch
                // each time.
                createNtcWrapper(doc);
                createHvacWrapper(doc);

                // Variables
                foreach (BaseConditionWrapper wrapper in _conditions)
                {
                    // Only conditions that are both enabled and static get a block creator; the
                    // rest stay registered for lookup by name.
                    if (wrapper.IsEnabled && wrapper.IsStatic)doc.AddBlockCreator(new BlockStaticConditionCreator(doc, wrapper));
                }

                // Static points become both a document variable and a block. Points are only added
                // through AddPointWrapper, and nothing in this class calls it, so the list holds
                // only what outside callers supply.
                foreach (BasePointWrapper wrapper in _points)
                {
                    if (wrapper.IsStatic)
                    {
                        // The variable is created before its block creator.
                        doc.Variables.CreateStaticVariable(wrapper);
                        doc.AddBlockCreator(new BlockStaticPointCreator(doc, wrapper));
                    }
                }

                // XVARS
                if (_option_XVARS)
                {
                    // Six creators, one for each Modbus action key, all registered in this order.
                    doc.AddBlockCreator(new BlockXVarActionCreator(doc, ModbusActionKey.BIT_CLR));
                    doc.AddBlockCreator(new BlockXVarActionCreator(doc, ModbusActionKey.BIT_SET));
                    doc.AddBlockCreator(new BlockXVarActionCreator(doc, ModbusActionKey.DEC));
                    doc.AddBlockCreator(new BlockXVarActionCreator(doc, ModbusActionKey.INC));
                    doc.AddBlockCreator(new BlockXVarActionCreator(doc, ModbusActionKey.CLR));
                    doc.AddBlockCreator(new BlockXVarActionCreator(doc, ModbusActionKey.CPY));
                }

                // Event controls
                _comboEventFilters = new List<ComboU32Item>();
                // Values 0, 1, 2, 4, 5, 6 and 8; the alarm combo later drops 8 by its bit.
                _comboEventFilters.Add(new ComboU32Item(0, Seal.Properties.Resources.EventFilterStateChange));
                _comboEventFilters.Add(new ComboU32Item(1, Seal.Properties.Resources.EventFilterManualReArm));
                _comboEventFilters.Add(new ComboU32Item(2, Seal.Properties.Resources.EventFilterTimedHoldOff));
                _comboEventFilters.Add(new ComboU32Item(4, Seal.Properties.Resources.EventFilterAutoRepeat));
                _comboEventFilters.Add(new ComboU32Item(5, Seal.Properties.Resources.EventFilterManualRepeat));
                _comboEventFilters.Add(new ComboU32Item(6, Seal.Properties.Resources.EventFilterTimedRepeat));
                _comboEventFilters.Add(new ComboU32Item(8, Seal.Properties.Resources.EventFilterIgnoreState));

                // With both audio and DTMF on, the final order is 0, 4, 5, 6, 7, 8, 9, 10, 11, 1,
                // 2, 3, 16, 17, 20, 24, 32, 33, 36, 40; with neither, it is 0, 1, 2, 3, 16, 17,
                // 32, 33.
                _comboEventNotifications = new List<ComboU32Item>();
                // 0 is always first, so a mask filter keeps it whatever msk is.
                _comboEventNotifications.Add(new ComboU32Item(0, Seal.Properties.Resources.NotifyNothing));
                // Depends on _option_AUDIO and _option_DTMF, which the GSM step above sets. The
                // entries follow the label names, with 1 = SMS, 2 = email, 4 = audio, 8 = DTMF, 16
                // = post and 32 = publish, so each combined entry is the OR of its parts. For
                // example, SmsEmail = 1|2 = 3 and AudioPost = 16|4 = 20.
                if (_option_AUDIO)
                {
                    _comboEventNotifications.Add(new ComboU32Item(4, Seal.Properties.Resources.NotifyAudio));
                    _comboEventNotifications.Add(new ComboU32Item(5, Seal.Properties.Resources.NotifyAudioSms));
                    _comboEventNotifications.Add(new ComboU32Item(6, Seal.Properties.Resources.NotifyAudioEmail));
                    _comboEventNotifications.Add(new ComboU32Item(7, Seal.Properties.Resources.NotifyAudioEmailSms));
                }
                if (_option_DTMF)
                {
                    _comboEventNotifications.Add(new ComboU32Item(8, Seal.Properties.Resources.NotifyDTMF));
                    _comboEventNotifications.Add(new ComboU32Item(9, Seal.Properties.Resources.NotifyDTMFSms));
                    _comboEventNotifications.Add(new ComboU32Item(10, Seal.Properties.Resources.NotifyDTMFEmail));
                    _comboEventNotifications.Add(new ComboU32Item(11, Seal.Properties.Resources.NotifyDTMFEmailSms));
                }
                // These entries are always offered. The audio and DTMF variants are inserted only
                // when the GSM wrapper reports those options.
                _comboEventNotifications.Add(new ComboU32Item(1, Seal.Properties.Resources.NotifySms));
                _comboEventNotifications.Add(new ComboU32Item(2, Seal.Properties.Resources.NotifyEmail));
                _comboEventNotifications.Add(new ComboU32Item(3, Seal.Properties.Resources.NotifySmsEmail));
                // Post is 16 and can be combined with SMS, giving 17; the audio and DTMF post
                // variants are added just below.
                _comboEventNotifications.Add(new ComboU32Item(16, Seal.Properties.Resources.NotifyPost));
                _comboEventNotifications.Add(new ComboU32Item(16 | 1, Seal.Properties.Resources.NotifySmsPost));
                if (_option_AUDIO)
                {
                    _comboEventNotifications.Add(new ComboU32Item(16 | 4, Seal.Properties.Resources.NotifyAudioPost));
                }
                if (_option_DTMF)
                {
                    _comboEventNotifications.Add(new ComboU32Item(16 | 8, Seal.Properties.Resources.NotifyDTMFPost));
                }
                // Publish is 32 and combines the same way as post: 33 with SMS, 36 with audio and
                // 40 with DTMF.
                _comboEventNotifications.Add(new ComboU32Item(32, Seal.Properties.Resources.NotifyPublish));
                _comboEventNotifications.Add(new ComboU32Item(32 | 1, Seal.Properties.Resources.NotifySmsPublish));
                if (_option_AUDIO)
                {
                    _comboEventNotifications.Add(new ComboU32Item(32 | 4, Seal.Properties.Resources.NotifyAudioPublish));
                }
                if (_option_DTMF)
                {
                    _comboEventNotifications.Add(new ComboU32Item(32 | 8, Seal.Properties.Resources.NotifyDTMFPublish));
                }
            }
        }

        /// <summary>
        /// Clears build state in conditions, elements and the model; the wrappers themselves stay
        /// registered.
        /// </summary>
        public virtual void BuildClean()
        {
            // The context wrapper is not cleaned here, because it is not in _elements.
            if (_conditions != null) foreach (BaseConditionWrapper seal in _conditions) seal.Clean();
            if (_elements != null) foreach (BaseElementWrapper seal in _elements) seal.Clean();
            if (_model != null) _model.Clean();
        }

        public virtual void Remove()
        {
            // The combo items are told to remove themselves before the lists are dropped, and the
            // later Populate calls then produce empty combos.
            if (_comboEventFilters != null) { foreach (ComboU32Item item in _comboEventFilters) item.Remove(); _comboEventFilters.Clear(); _comboEventFilters = null; }
            if (_comboEventNotifications != null) { foreach (ComboU32Item item in _comboEventNotifications) item.Remove(); _comboEventNotifications.Clear(); _comboEventNotifications = null; }
            if (_conditions != null) { foreach (BaseConditionWrapper seal in _conditions) seal.Remove(); _conditions.Clear(); _conditions = null; }
            if (_elements != null) { foreach (BaseElementWrapper seal in _elements) seal.Remove(); _elements.Clear(); _elements = null; }
            // The context wrapper is removed on its own because it is not in _elements.
            if (_elementCtx != null) { _elementCtx.Remove(); _elementCtx = null; }
            // After this, TargetName, TargetLabel, TargetTitle's first build and Description
            // throw, and InitializeDocument does nothing.
            if (_model != null) { _model.Remove(); _model = null; }
            _target = null;
        }

        #endregion

        #region Protected methods
        /// <summary>
        /// Reports through WorkspaceManager whether the model defines the named class; a model must
        /// be loaded.
        /// </summary>
        protected void assertClass(string name)
        {
            // Throws when no model is loaded, because _model is dereferenced directly.
            WorkspaceManager.Assert("Class", name, _model.GetClass(name));
        }        
        #endregion
        
        #region Private methods
        /// <summary>
        /// No-op for a null application or class, or a class without conditions.
        /// </summary>
        private void appendClassConditionToApplication(RtuClass cls, CtrlAppWrapper app)
        {
            // Each condition is wrapped once and given to the application. The same wrapper joins
            // the global list only if no condition with that name is there yet.
            if (app == null || cls == null || cls.Conditions == null || cls.Conditions.Count <= 0) return;
            foreach (RtuCondition condition in cls.Conditions)
            {
                // With two PRC conditions named alike, the application gets both wrappers while
                // the global list keeps only the first.
                BaseConditionWrapper wrapper = new BaseConditionWrapper(condition);
                app.AddProcessCondition(wrapper);
                AddConditionWrapper(wrapper);
            }
        }

        private void appendClassActions(RtuClass cls)
        {
            if (cls == null || cls.Actions == null || cls.Actions.Count <= 0) return;
            foreach (RtuAction action in cls.Actions)
            {
                // Duplicate names across classes are dropped silently, so the class that registers
                // first keeps the name.
                BaseActionWrapper wrapper = new BaseActionWrapper(action);
                AddActionWrapper(wrapper);
            }
        }

        /// <summary>
        /// Linear search by exact name; the first match wins, and null is returned for a null name
        /// or a missing list.
        /// </summary>
        private BaseActionWrapper getAction(string name)
        {
            // Same linear-search rule as getAction; the other three getters below differ only in
            // the list they search.
            if (_actions != null && name != null)
            {
                foreach (BaseActionWrapper action in _actions)
                {
                    if (action.Name == name) return action;
                }
            }
            return null;
        }

        private BaseConditionWrapper getCondition(string name)
        {
            if (_conditions != null && name != null)
            {
                foreach (BaseConditionWrapper condition in _conditions)
                {
                    if (condition.Name == name) return condition;
                }
            }
            return null;
        }

        private BasePointWrapper getPoint(string name)
        {
            if (_points != null && name != null)
            {
                foreach (BasePointWrapper point in _points)
                {
                    if (point.Name == name) return point;
                }
            }
            return null;
        }

        private BaseElementWrapper getElement(string name)
        {
            if (_elements != null && name != null)
            {
                foreach (BaseElementWrapper element in _elements)
                {
                    if (element.Name == name) return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Looked up first by the fixed name RTC, so a second InitializeDocument reuses the wrapper
        /// built by the first.
        /// </summary>
        private AdminRtcWrapper getRtcWrapper()
        {
            // The cast assumes any element already named "RTC" is an AdminRtcWrapper; another type
            // under that name would throw. The same pattern holds for every admin getter below.
            AdminRtcWrapper ctrl = (AdminRtcWrapper)getElement("RTC");
            if (ctrl == null)
            {
                // Class actions are registered before the wrapper is built, and only when the
                // class has exactly one non-null object. The name check only reports a mismatch
                // through WorkspaceManager; creation still proceeds.
                RtuClass rtc = _model.GetClass("RTC");
                // Zero, several or a null object all give null, which InitializeDocument turns
                // into RTC off.
                if (rtc != null && rtc.Objects != null && rtc.Objects.Count == 1 && rtc.Objects[0] != null)
                {
                    appendClassActions(rtc);
                    WorkspaceManager.AssertEquals("Object", "RTC", rtc.Objects[0].Name, "RTC");
                    // The wrapper receives this instance as its owner.
                    ctrl = new AdminRtcWrapper(this, rtc.Objects[0]);
                    _elements.Add(ctrl);
                }
            }
            return ctrl;
        }

        private AdminGpsWrapper getGpsWrapper()
        {
            // Same reuse, one-object rule and assertion as the RTC getter, for the GPS class.
            AdminGpsWrapper ctrl = (AdminGpsWrapper)getElement("GPS");
            if (ctrl == null)
            {
                RtuClass gps = _model.GetClass("GPS");
                if (gps != null && gps.Objects != null && gps.Objects.Count == 1 && gps.Objects[0] != null)
                {
                    appendClassActions(gps);
                    WorkspaceManager.AssertEquals("Object", "GPS", gps.Objects[0].Name, "GPS");
                    ctrl = new AdminGpsWrapper(this, gps.Objects[0]);
                    _elements.Add(ctrl);
                }
            }
            return ctrl;
        }

        private AdminGnssWrapper getGnssWrapper()
        {
            // The same pattern for GNSS; a null result turns the GSM-prefixed GNSS flag off.
            AdminGnssWrapper ctrl = (AdminGnssWrapper)getElement("GNSS");
            if (ctrl == null)
            {
                RtuClass gnss = _model.GetClass("GNSS");
                if (gnss != null && gnss.Objects != null && gnss.Objects.Count == 1 && gnss.Objects[0] != null)
                {
                    appendClassActions(gnss);
                    WorkspaceManager.AssertEquals("Object", "GNSS", gnss.Objects[0].Name, "GNSS");
                    ctrl = new AdminGnssWrapper(this, gnss.Objects[0]);
                    _elements.Add(ctrl);
                }
            }
            return ctrl;
        }

        private AdminGsmWrapper getGsmWrapper()
        {
            // The same pattern for GSM; the wrapper it returns is the only source of the GSM
            // flags.
            AdminGsmWrapper ctrl = (AdminGsmWrapper)getElement("GSM");
            if (ctrl == null)
            {
                RtuClass gsm = _model.GetClass("GSM");
                if (gsm != null && gsm.Objects != null && gsm.Objects.Count == 1 && gsm.Objects[0] != null)
                {
                    appendClassActions(gsm);
                    WorkspaceManager.AssertEquals("Object", "GSM", gsm.Objects[0].Name, "GSM");
                    ctrl = new AdminGsmWrapper(this, gsm.Objects[0]);
                    _elements.Add(ctrl);
                }
            }
            return ctrl;
        }

        private AdminNetWrapper getNetWrapper()
        {
            // The same pattern for NET.
            AdminNetWrapper ctrl = (AdminNetWrapper)getElement("NET");
            if (ctrl == null)
            {
                RtuClass net = _model.GetClass("NET");
                if (net != null && net.Objects != null && net.Objects.Count == 1 && net.Objects[0] != null)
                {
                    appendClassActions(net);
                    WorkspaceManager.AssertEquals("Object", "NET", net.Objects[0].Name, "NET");
                    ctrl = new AdminNetWrapper(this, net.Objects[0]);
                    _elements.Add(ctrl);
                }
            }
            return ctrl;
        }

        private AdminCloudWrapper getCloudWrapper()
        {
            // The same pattern for CLOUD; a null result leaves all cloud flags untouched.
            AdminCloudWrapper ctrl = (AdminCloudWrapper)getElement("CLOUD");
            if (ctrl == null)
            {
                RtuClass cloud = _model.GetClass("CLOUD");
                if (cloud != null && cloud.Objects != null && cloud.Objects.Count == 1 && cloud.Objects[0] != null)
                {
                    appendClassActions(cloud);
                    WorkspaceManager.AssertEquals("Object", "CLOUD", cloud.Objects[0].Name, "CLOUD");
                    ctrl = new AdminCloudWrapper(this, cloud.Objects[0]);
                    _elements.Add(ctrl);
                }
            }
            return ctrl;
        }

        private AdminUserListWrapper getUserListWrapper()
        {
            // The same pattern for the USR class, whose wrapper goes straight to the admin
            // settings.
            AdminUserListWrapper ctrl = (AdminUserListWrapper)getElement("USR");
            if (ctrl == null)
            {
                RtuClass usr = _model.GetClass("USR");
                if (usr != null && usr.Objects != null && usr.Objects.Count == 1 && usr.Objects[0] != null)
                {
                    appendClassActions(usr);
                    WorkspaceManager.AssertEquals("Object", "USR", usr.Objects[0].Name, "USR");
                    ctrl = new AdminUserListWrapper(this, usr.Objects[0]);
                    _elements.Add(ctrl);
                }
            }
            return ctrl;
        }

        /// <summary>
        /// Called only from the constructor, so CTX actions are the first ones registered.
        /// </summary>
        private void createCtxWrapper()
        {
            // The context wrapper is kept in _elementCtx and is not added to _elements, so it
            // takes no part in tag generation, BuildClean or GetUnassignedElementWrapper.
            if (_model == null) return;
            RtuClass cls = _model.GetClass("CTX");
            if (cls != null && cls.Objects != null && cls.Objects.Count == 1)
            {
                // Actions are registered as soon as the class has one object, even when that
                // object or its name is null and no wrapper is made.
                appendClassActions(cls);
                if (cls.Objects[0] != null && cls.Objects[0].Name != null)
                {
                    // _elements has just been created and is empty at this point, so the lookup
                    // finds nothing and a new wrapper is always built.
                    _elementCtx = (GlobalCtxWrapper)getElement(cls.Objects[0].Name);
                    if (_elementCtx == null)
                    {
                        _elementCtx = new GlobalCtxWrapper(this, cls.Objects[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Cleared first so that a model without SYS, or with a hidden SYS wrapper, leaves it off.
        /// </summary>
        private void createSysWrapper(ProjectDocument doc)
        {
            _option_SYS = false;
            RtuClass cls = _model.GetClass("SYS");
            if (cls != null && cls.Objects != null && cls.Objects.Count == 1)
            {
                // The shelf is registered and class actions added as soon as the class has one
                // object, even if that object or its name turns out null and no item is added.
                ShelfSysCreator creator = new ShelfSysCreator(doc, cls.Name, cls.Label, cls.Description);
                doc.AddShelfCreator(creator);
                appendClassActions(cls);
                if (cls.Objects[0] != null && cls.Objects[0].Name != null)
                {
                    // Found or newly built, the wrapper is added to the shelf, but SYS counts as
                    // present only if it is not hidden.
                    GlobalSysWrapper ctrl = (GlobalSysWrapper)getElement(cls.Objects[0].Name);
                    if (ctrl == null)
                    {
                        ctrl = new GlobalSysWrapper(this, cls.Objects[0]);
                        _elements.Add(ctrl);
                    }
                    if (ctrl != null)
                    {
                        // SYS counts as present only when its wrapper does not ask to be hidden.
                        _option_SYS = !ctrl.OPTION_HIDE;
                        creator.AddItem(ctrl);
                    }
                }
            }
        }

        /// <summary>
        /// NTC gets a wrapper and a flag but no shelf and no class actions.
        /// </summary>
        private void createNtcWrapper(ProjectDocument doc)
        {
            _option_NTC = false;
            RtuClass cls = _model.GetClass("NTC");
            if (cls != null && cls.Objects != null && cls.Objects.Count == 1 && cls.Objects[0] != null && cls.Objects[0].Name != null)
            {
                IoNtcWrapper ctrl = (IoNtcWrapper)getElement(cls.Objects[0].Name);
                if (ctrl == null)
                {
                    ctrl = new IoNtcWrapper(this, cls.Objects[0]);
                    _elements.Add(ctrl);
                }
                // ctrl cannot be null here, since it is either found or created, so NTC is on
                // whenever the class has one named object.
                if (ctrl != null) _option_NTC = true;
            }
        }

        /// <summary>
        /// Cleared first; it becomes true only when the HVAC object is found or built.
        /// </summary>
        private void createHvacWrapper(ProjectDocument doc)
        {
            _option_HVAC = false;
            RtuClass cls = _model.GetClass("HVAC");
            if (cls != null && cls.Objects != null && cls.Objects.Count == 1)
            {
                // As with SYS, the shelf is registered before the object is checked.
                ShelfHvacCreator creator = new ShelfHvacCreator(doc, cls.Name, cls.Label, cls.Description);
                doc.AddShelfCreator(creator);
                appendClassActions(cls);
                if (cls.Objects[0] != null && cls.Objects[0].Name != null)
                {
                    IoHvacWrapper ctrl = (IoHvacWrapper)getElement(cls.Objects[0].Name);
                    if (ctrl == null)
                    {
                        ctrl = new IoHvacWrapper(this, cls.Objects[0]);
                        _elements.Add(ctrl);
                    }
                    if (ctrl != null)
                    {
                        _option_HVAC = true;
                        creator.AddItem(ctrl);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the single-object classes, AIN takes any number of objects, each added to one
        /// shelf. Null or unnamed objects are skipped.
        /// </summary>
        private void createAinWrappers(ProjectDocument doc)
        {
            // The shelf and class actions are added once for the class before the objects are
            // walked.
            RtuClass cls = _model.GetClass("AIN");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                ShelfAinCreator creator = new ShelfAinCreator(doc, cls.Name, cls.Label, cls.Description);
                doc.AddShelfCreator(creator);
                appendClassActions(cls);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        IoAinWrapper ctrl = (IoAinWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new IoAinWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                        // Always true here, so every named object ends up on the shelf, including
                        // one reused from _elements.
                        if (ctrl != null)
                        {
                            creator.AddItem(ctrl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the AIN method, for the DIN class.
        /// </summary>
        private void createDinWrappers(ProjectDocument doc)
        {
            RtuClass cls = _model.GetClass("DIN");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                ShelfDinCreator creator = new ShelfDinCreator(doc, cls.Name, cls.Label, cls.Description);
                doc.AddShelfCreator(creator);
                appendClassActions(cls);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        IoDinWrapper ctrl = (IoDinWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new IoDinWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                        if (ctrl != null)
                        {
                            creator.AddItem(ctrl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the AIN method, for the DOUT class.
        /// </summary>
        private void createDoutWrappers(ProjectDocument doc)
        {
            RtuClass cls = _model.GetClass("DOUT");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                ShelfDoutCreator creator = new ShelfDoutCreator(doc, cls.Name, cls.Label, cls.Description);
                doc.AddShelfCreator(creator);
                appendClassActions(cls);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        IoDoutWrapper ctrl = (IoDoutWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new IoDoutWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                        if (ctrl != null)
                        {
                            creator.AddItem(ctrl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PRG objects get wrappers but no shelf or block creator here.
        /// </summary>
        private void createAppPrgWrappers(ProjectDocument doc)
        {
            // PRG class actions are registered here, and each named object becomes a
            // CtrlAppPrgWrapper in _elements.
            RtuClass cls = _model.GetClass("PRG");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                appendClassActions(cls);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        CtrlAppPrgWrapper ctrl = (CtrlAppPrgWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new CtrlAppPrgWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With zero or several APP objects, no shelf is added and no process wrappers are built,
        /// so PRC is never read and no process conditions or functions exist.
        /// </summary>
        private void createAppWrapper(ProjectDocument doc)
        {
            RtuClass cls = _model.GetClass("APP");
            if (cls != null && cls.Objects != null && cls.Objects.Count == 1)
            {
                ShelfAppCreator creator = new ShelfAppCreator(doc, cls.Name, cls.Label, cls.Description);
                doc.AddShelfCreator(creator);
                appendClassActions(cls);
                if (cls.Objects[0] != null && cls.Objects[0].Name != null)
                {
                    CtrlAppWrapper ctrl = (CtrlAppWrapper)getElement(cls.Objects[0].Name);
                    if (ctrl == null)
                    {
                        ctrl = new CtrlAppWrapper(this, cls.Objects[0]);
                        _elements.Add(ctrl);
                    }
                    if (ctrl != null)
                    {
                        // UTF-8 support is taken from the application wrapper; it stays at false
                        // when there is no APP class.
                        _option_UTF8 = ctrl.OPTION_UTF8;
                        creator.AddItem(ctrl);
                        // Application data instances are created before process wrappers, so the
                        // process functions and conditions added next attach to an application
                        // already known to the document.
                        doc.ApplicationSettings.CreateDataInstances(ctrl);
                        createProcessWrappers(doc, ctrl);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only from createAppWrapper, after the application's data instances exist.
        /// </summary>
        private void createProcessWrappers(ProjectDocument doc, CtrlAppWrapper app)
        {
            RtuClass cls = _model.GetClass("PRC");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                // A static limit shared by every document, taken from the number of PRC objects in
                // the model loaded last.
                BlockProcessControlCreator.MAX_INSTANCE_COUNT = cls.Objects.Count;
                // Conditions go both into the application and into the global list, where the
                // static-condition loop in InitializeDocument picks them up. Actions and function
                // blocks follow.
                appendClassConditionToApplication(cls, app);
                appendClassActions(cls);
                appendProcessFunctions(doc, cls, app);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        CtrlProcessWrapper ctrl = (CtrlProcessWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new CtrlProcessWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                    }
                }
            }
        }

        private void appendProcessFunctions(ProjectDocument doc, RtuClass cls, CtrlAppWrapper app)
        {
            // No-op for a null class or an empty function list, so no process blocks are offered.
            if (cls == null || cls.Functions == null || cls.Functions.Count <= 0) return;
            foreach (RtuFunction fct in cls.Functions)
            {
                // Each function gets its own block creator and is also registered on the
                // application.
                BaseProcessFunctionWrapper wrapper = new BaseProcessFunctionWrapper(fct);
                BlockProcessControlCreator creator = new BlockProcessControlCreator(doc, wrapper);
                doc.AddBlockCreator(creator);
                // Every function is added to the application, whatever its name.
                app.AddProcessFunction(wrapper);
            }
        }


        private void createLoggerWrapper(ProjectDocument doc)
        {
            // Cleared first; only a TLG class with exactly one named object turns it on.
            _option_TLG = false;
            RtuClass cls = _model.GetClass("TLG");
            if (cls != null && cls.Objects != null && cls.Objects.Count == 1 && cls.Objects[0] != null && cls.Objects[0].Name != null)
            {
                CtrlLoggerWrapper ctrl = (CtrlLoggerWrapper)getElement(cls.Objects[0].Name);
                if (ctrl == null)
                {
                    ctrl = new CtrlLoggerWrapper(this, cls.Objects[0]);
                    _elements.Add(ctrl);
                }
                // ctrl is never null at this point, so TLG is on whenever the class has one named
                // object. No shelf is created for the logger.
                if (ctrl != null) _option_TLG = true;
            }
        }

        /// <summary>
        /// Both log flags are cleared first, so a model without LOG leaves them off.
        /// </summary>
        private void createLogWrapper(ProjectDocument doc)
        {
            // Data log depends only on LOG; the event log also needs TLG.
            _option_DATA_LOG = false;
            _option_EVENT_LOG = false;
            RtuClass cls = _model.GetClass("LOG");
            if (cls != null && cls.Objects != null && cls.Objects.Count == 1)
            {
                ShelfLogCreator creator = new ShelfLogCreator(doc, cls.Name, cls.Label, cls.Description);
                doc.AddShelfCreator(creator);
                appendClassActions(cls);
                if (cls.Objects[0] != null && cls.Objects[0].Name != null)
                {
                    CtrlLogWrapper ctrl = (CtrlLogWrapper)getElement(cls.Objects[0].Name);
                    if (ctrl == null)
                    {
                        ctrl = new CtrlLogWrapper(this, cls.Objects[0]);
                        _elements.Add(ctrl);
                    }
                    if (ctrl != null)
                    {
                        _option_DATA_LOG = true;
                        // The event log needs both a LOG object of version 2 or higher and a TLG
                        // logger. This relies on createLoggerWrapper running before this method in
                        // InitializeDocument; swapping those two calls would leave the event log
                        // off.
                        if (ctrl.Version >1 && _option_TLG) _option_EVENT_LOG = true;
                        creator.AddItem(ctrl);
                    }
                }
            }
        }

        /// <summary>
        /// The COM class enables XVARS and decides the Modbus gateway and bridge options.
        /// </summary>
        private void createXVarsWrapper(ProjectDocument doc)
        {
            // Only XVARS is cleared here; the gateway and bridge flags change only when a COM
            // wrapper exists.
            _option_XVARS = false;
            RtuClass cls = _model.GetClass("COM");
            if (cls != null && cls.Objects != null && cls.Objects.Count == 1)
            {
                ShelfXVarsCreator creator = new ShelfXVarsCreator(doc, cls.Name, cls.Label, cls.Description);
                doc.AddShelfCreator(creator);
                appendClassActions(cls);
                if (cls.Objects[0] != null && cls.Objects[0].Name != null)
                {
                    CtrlXVarsWrapper ctrl = (CtrlXVarsWrapper)getElement(cls.Objects[0].Name);
                    if (ctrl == null)
                    {
                        ctrl = new CtrlXVarsWrapper(this, cls.Objects[0]);
                        _elements.Add(ctrl);
                    }
                    if (ctrl != null)
                    {
                        _option_XVARS = true;
                        // The Modbus gateway flag comes from OPTION_VID and the bridge flag from
                        // OPTION_BRIDGE.
                        _option_MODBUS_GTWY = ctrl.OPTION_VID;
                        _option_MODBUS_BRIDGE = ctrl.OPTION_BRIDGE;
                        // Each group names a parent id registered at the start of
                        // InitializeDocument ("BLK.ACT.GRP", "BLK.VAR.GRP") or just above
                        // ("BLK.VAR.MODBUS.GRP"). Registration order therefore matters: parents
                        // come first.
                        doc.Outliner.AddBlockGroup(false, "BLK.ACT.MODBUS.GRP", Seal.Properties.Resources.LabelGroupExtendedVariables, Seal.Properties.Resources.LabelGroupExtendedLocaDescription, "BLK.ACT.GRP");
                        doc.Outliner.AddBlockGroup(false, "BLK.VAR.MODBUS.GRP", Seal.Properties.Resources.LabelGroupExtendedVariables, Seal.Properties.Resources.LabelGroupExtendedVariablesDescription, "BLK.VAR.GRP");
                        doc.Outliner.AddBlockGroup(true, "BLK.VAR.MODBUS.IN.GRP", Seal.Properties.Resources.LabelGroupInput, Seal.Properties.Resources.LabelGroupInputDescription, "BLK.VAR.MODBUS.GRP");
                        doc.Outliner.AddBlockGroup(true, "BLK.VAR.MODBUS.OUT.GRP", Seal.Properties.Resources.LabelGroupOutput, Seal.Properties.Resources.LabelGroupOutputDescription, "BLK.VAR.MODBUS.GRP");
                        // Tags and filters are attached to the XVARS controller before it is added
                        // to the shelf.
                        createXVarsTagWrappers(doc, ctrl);
                        createXVarsFilterWrappers(doc, ctrl);
                        creator.AddItem(ctrl);
                    }
                }
            }
        }

        private void createXVarsTagWrappers(ProjectDocument doc, CtrlXVarsWrapper xvars)
        {
            RtuClass cls = null;
            // Prefers the XVAR class and falls back to MODBUS only when no XVAR class exists. If
            // XVAR exists but has no objects, MODBUS is not consulted.
            cls = _model.GetClass("XVAR");
            if (cls == null)
            {
                cls = _model.GetClass("MODBUS");
            }
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                appendClassActions(cls);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        CtrlXVarTagWrapper ctrl = (CtrlXVarTagWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new CtrlXVarTagWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                        // Each tag is handed to the XVARS controller, including a tag reused from
                        // _elements.
                        xvars.AddControl(ctrl);
                    }
                }
            }
        }

        private void createXVarsFilterWrappers(ProjectDocument doc, CtrlXVarsWrapper xvars)
        {
            // FLT class actions are not registered here, unlike most classes.
            RtuClass cls = _model.GetClass("FLT");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                // Filter functions are registered on the XVARS controller before the filter
                // objects that use them.
                appendXVarsFilterFunctions(cls, xvars);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        CtrlXVarTagFilterWrapper ctrl = (CtrlXVarTagFilterWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new CtrlXVarTagFilterWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                        xvars.AddFilter(ctrl);
                    }
                }
            }
        }

        private void appendXVarsFilterFunctions(RtuClass cls, CtrlXVarsWrapper xvars)
        {
            if (cls != null && cls.Filters != null && cls.Filters.Count > 0)
            {
                // Each filter function gets a new wrapper on every call.
                foreach (RtuFilter fct in cls.Filters)
                {
                    xvars.AddFilterFunction(new BaseFilterFunctionWrapper(fct));
                }
            }
        }

        /// <summary>
        /// Radio is on whenever the RADIO class has one named object.
        /// </summary>
        private void createRadioWrapper(ProjectDocument doc)
        {
            // Cleared first so that a model without a usable RADIO object leaves it off.
            _option_RADIO = false;
            RtuClass cls = _model.GetClass("RADIO");
            if (cls != null && cls.Objects != null && cls.Objects.Count == 1)
            {
                ShelfRadioCreator creator = new ShelfRadioCreator(doc, cls.Name, cls.Label, cls.Description);
                doc.AddShelfCreator(creator);
                appendClassActions(cls);
                if (cls.Objects[0] != null && cls.Objects[0].Name != null)
                {
                    CtrlRadioWrapper ctrl = (CtrlRadioWrapper)getElement(cls.Objects[0].Name);
                    if (ctrl == null)
                    {
                        ctrl = new CtrlRadioWrapper(this, cls.Objects[0]);
                        _elements.Add(ctrl);
                    }
                    if (ctrl != null)
                    {
                        _option_RADIO = true;
                        // Sensors are attached before the radio controller is added to its shelf.
                        createRadioSensorWrappers(doc, ctrl);
                        creator.AddItem(ctrl);
                    }
                }
            }
        }

        private void createRadioSensorWrappers(ProjectDocument doc, CtrlRadioWrapper radio)
        {
            RtuClass cls = null;
            // Radio sensors come from the AIR class; without it, the radio has no sensors.
            cls = _model.GetClass("AIR");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                appendClassActions(cls);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        CtrlRadioSensorWrapper ctrl = (CtrlRadioSensorWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new CtrlRadioSensorWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                        radio.AddSensor(ctrl);
                    }
                }
            }
        }

        /// <summary>
        /// One block creator serves all CAL objects, limited to their count.
        /// </summary>
        private void createCalendarWrappers(ProjectDocument doc)
        {
            // Only objects with a name get a CtrlCalendarWrapper, but the block limit counts all
            // objects, including null or unnamed ones.
            RtuClass cls = _model.GetClass("CAL");
            if (cls != null && cls.Objects!= null && cls.Objects.Count > 0)
            {
                // A static limit, like the other block creators, so the model loaded last decides
                // it for all documents.
                BlockCalendarControlCreator.MAX_INSTANCE_COUNT = cls.Objects.Count;
                // A single creator serves the whole class.
                BlockCalendarControlCreator creator = new BlockCalendarControlCreator(doc);
                doc.AddBlockCreator(creator);
                appendClassActions(cls);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        CtrlCalendarWrapper ctrl = (CtrlCalendarWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new CtrlCalendarWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                    }
                }
            }
        }

        private void createTriggerWrappers(ProjectDocument doc)
        {
            // The block limit counts every TRG object, named or not.
            RtuClass cls = _model.GetClass("TRG");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                // _option_TLG must already be set, so createLoggerWrapper has to run before this
                // method. Without a logger, one trigger object is held back from the block limit.
                // For example, 4 TRG objects give 4 blocks with a logger and 3 without.
                if (_option_TLG)
                {
                    BlockTriggerControlCreator.MAX_INSTANCE_COUNT = cls.Objects.Count;
                }
                else
                {
                    // With a single TRG object and no logger, the limit becomes 0.
                    BlockTriggerControlCreator.MAX_INSTANCE_COUNT = cls.Objects.Count -1;
                }
                BlockTriggerControlCreator creator = new BlockTriggerControlCreator(doc);
                doc.AddBlockCreator(creator);
                appendClassActions(cls);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        CtrlTriggerWrapper ctrl = (CtrlTriggerWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new CtrlTriggerWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                    }
                }
            }
        }

        private void createTimerWrappers(ProjectDocument doc)
        {
            // Only named TMR objects get wrappers, but the limit counts every object.
            RtuClass cls = _model.GetClass("TMR");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                // The block limit equals the number of TMR objects in the current model; the limit
                // is static.
                BlockTimerControlCreator.MAX_INSTANCE_COUNT = cls.Objects.Count;
                BlockTimerControlCreator creator = new BlockTimerControlCreator(doc);
                doc.AddBlockCreator(creator);
                appendClassActions(cls);
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        CtrlTimerWrapper ctrl = (CtrlTimerWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new CtrlTimerWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                    }
                }
            }
        }

        private void createEventWrappers(ProjectDocument doc)
        {
            // The wrappers are built after the flags are set; the flags depend only on VER, not on
            // the objects.
            RtuClass cls = _model.GetClass("EV");
            if (cls != null && cls.Objects != null && cls.Objects.Count > 0)
            {
                // Three event block creators are registered, with variants 0, 1 and 2, all sharing
                // this static limit.
                BlockEventControlCreator.MAX_INSTANCE_COUNT = cls.Objects.Count;
                doc.AddBlockCreator(new BlockEventControlCreator(doc, 0));
                doc.AddBlockCreator(new BlockEventControlCreator(doc, 1));
                doc.AddBlockCreator(new BlockEventControlCreator(doc, 2));
                appendClassActions(cls);
                // The class VER option gates features in steps: above 0 enables the event queue
                // and notifications, and above 1 also enables alarms.
                if (cls.GetOptionValue("VER") > 0)
                {
                    _option_EC_EVQUEUE = true;
                    _option_EC_NOT = true;
                    if (cls.GetOptionValue("VER") > 1) _option_EC_ALM = true;
                }

                // Each named EV object becomes a CtrlEventWrapper, reused from _elements when one
                // of that name already exists.
                foreach (RtuObject obj in cls.Objects)
                {
                    if (obj != null && obj.Name != null)
                    {
                        CtrlEventWrapper ctrl = (CtrlEventWrapper)getElement(obj.Name);
                        if (ctrl == null)
                        {
                            ctrl = new CtrlEventWrapper(this, obj);
                            _elements.Add(ctrl);
                        }
                    }
                }
            }
        }

        #endregion

    }
}
