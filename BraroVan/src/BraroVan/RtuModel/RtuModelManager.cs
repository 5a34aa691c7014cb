/*
 * Loads a device model from an XML file and holds what it describes: the firmware identity, Modbus
 * registers keyed by address, tags keyed by label, a table of DEF key/value symbols, and the
 * classes, objects, conditions, actions, points, filters and process functions built from those
 * symbols. LoadModelXml reads the MODBUS attributes, builds tags from the TAGS children and
 * replaces the symbol table, and only then calls symbolsInit. symbolsInit reads the limits and
 * builds everything keyed on symbols in a fixed order. Most lookups return null, "UNDEF", "NULL",
 * 0 or -1 on a miss instead of throwing, while AddTag, GetProcessFunction, a repeated DEF key and
 * a second load throw. The remaining methods fill WinForms combo boxes and list views, and split
 * the register table into download and monitor sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Points;


namespace BraroVan.RtuModel
{
    /// <summary>
    /// Central model object. The constructor gives it empty tables and the fixed debug flags, and
    /// LoadModelXml fills the rest. Until a load, the limits are 0, the notify lists are null and
    /// symbol lookups fall back to their defaults.
    /// </summary>
    public class RtuModelManager
    {
        /// <summary>
        /// Reference instant of 1970-01-01 00:00:00. It is built without a DateTimeKind, so its
        /// Kind is Unspecified, and comparisons with UTC or local values do no conversion.
        /// </summary>
        public static DateTime DatetimeOrg = new DateTime(1970, 1, 1, 0, 0, 0);
        
        
        /// <summary>
        /// Host project, used by every log call and by GetPointType. A null project would throw at
        /// the first logged miss.
        /// </summary>
        ProjectManager _project;
        /// <summary>
        /// Registers keyed by their Modbus address. Only the first register at an address is kept.
        /// GetRegister falls back to an OwnAddress scan for addresses that lie inside a register
        /// stored under another key.
        /// </summary>
        Dictionary<int, RtuModbusRegister> _regs;
        /// <summary>
        /// Holds only the last RtuTag built from the children of TAGS in LoadModelXml. Earlier
        /// top-level tags are not kept in this field.
        /// </summary>
        RtuTag _tagRoot;
        /// <summary>
        /// Created in the constructor with a reference to this manager, and exposed through Comm.
        /// </summary>
        RtuModbusComm _modbusComm;
        /// <summary>
        /// Tags keyed by label. They are added only through AddTag, which throws on a repeated
        /// label, and are read by the tag and register lookups below.
        /// </summary>
        Dictionary<string, RtuTag> _tags;
        /// <summary>
        /// Maps each DEF key to its raw value text. It starts empty, so symbol lookups before a
        /// load return "UNDEF" or 0. LoadModelXml replaces the whole dictionary rather than merging
        /// into it.
        /// </summary>
        Dictionary<string, string> _symbols;

        /// <summary>
        /// The limits are read from GLO_ symbols in symbolsInit. They stay 0 until a model is
        /// loaded, and also when the symbol is absent. Several of them become instance counts for
        /// AddStaticClass and AddReferenceClass.
        /// </summary>
        public int MaxAnalogInputs;
        public int MaxDigitalInputs;
        public int MaxDigitalOutputs;
        public int MaxDigitalCounters;
        public int MaxRtcTimers;
        public int MaxRtcTriggers;
        public int MaxRtcCalendars;
        public int MaxRtcCalendarSets;
        /// <summary>
        /// This is the one limit with a fixed initial value. symbolsInit does not assign it, so a
        /// load leaves it at 7.
        /// </summary>
        public int MaxRtcCalendarWeekDays = 7;
        public int MaxProcessFilters;
        public int MaxProcessControls;
        public int MaxProcessConditions;
        public int MaxConditions;
        public int MaxEventControls;
        public int MaxEventControlConditions;
        public int MaxEventControlOperators;
        public int MaxEventMessages;
        public int MaxBusMasterControls;
        public int MaxPhoneUsers;
        public int MaxEmailUsers;
        public int MaxBusses;
        public int MaxRs485Busses;
        public int MaxEthBusses;
        public int MaxFastCommands;
        public int MaxRunGroups;
        public int MaxApplicatonPrograms;

        /// <summary>
        /// Firmware identity, taken from the MODBUS element's attributes through
        /// DataHelper.ParseS32. Each stays 0 until a model that has that element is loaded.
        /// </summary>
        public int MACHINE_ID;
        public int FW_CODE;
        public int FW_REVISION;
        public int FW_MODEL;
        /// <summary>
        /// Revision text built in LoadModelXml and written to the project log. It is null until
        /// then.
        /// </summary>
        string _revision;
        
        /// <summary>
        /// Class table keyed by name. AddStaticClass and AddReferenceClass keep the first
        /// definition and log any repeat.
        /// </summary>
        Dictionary<string, RtuClass> _classes;
        /// <summary>
        /// Objects keyed by Name. The ID_CONDITION_ and ID_POINT_ scans in symbolsInit use these
        /// keys as prefixes. AddActionToObject and the variables*Init helpers look objects up here.
        /// </summary>
        Dictionary<string, RtuObject> _objects;
        /// <summary>
        /// Conditions keyed by Symbol. AddCondition keeps the first one and logs a repeat.
        /// </summary>
        Dictionary<string, RtuCondition> _conditions;
        /// <summary>
        /// Actions keyed by Symbol, with the same keep-first rule as conditions.
        /// </summary>
        Dictionary<string, RtuAction> _actions;
        /// <summary>
        /// Points keyed by Symbol, with the same keep-first rule. GetPoint, GetPointVariable and
        /// GetPointList read it.
        /// </summary>
        Dictionary<string, RtuPoint> _points;
        /// <summary>
        /// Process functions keyed by short name such as "CMP". symbolsInit matches the fourth
        /// '_'-separated part of each ID_PROCESS_FUN_ symbol against these keys.
        /// </summary>
        Dictionary<string, RtuProcessFunction> _process;
        /// <summary>
        /// Filters keyed by short name. Only symbolsInit fills it, using Dictionary.Add, which
        /// throws on a repeated key.
        /// </summary>
        Dictionary<string, RtuProcessFilter> _filters;
        /// <summary>
        /// Built in the constructor from fixed labels, so the debug list view can be filled before
        /// any model is loaded.
        /// </summary>
        List<RtuDebugFlag> _flagsDebug;
        /// <summary>
        /// Null until symbolsInit runs. Until then, PopulateNotifyStatusFlagsListView adds nothing.
        /// </summary>
        List<RtuNotifyCustomStatusFlag> _flagsNotify;
        /// <summary>
        /// Null until symbolsInit runs, and each load builds a new list. GetNotifyStatusMessage
        /// returns null while it is null.
        /// </summary>
        List<RtuNotifyStatusMessage> _statusNotify;
        /// <summary>
        /// A position in this array is the id taken by GetStartConditionFlags. Ignore State at 0
        /// adds the UNDEF flag, FALSE at 1 adds nothing, TRUE at 2 adds ACTIVE, and Entry State at
        /// 3 adds STATE and UNDEF. Ids 4 to 6 have flag cases but no label here.
        /// </summary>
        string[] _conditionFilters = { "Ignore State", "FALSE", "TRUE", "Entry State" };
        /// <summary>
        /// Labels appended to a combo box by PopulateEventFilterCombo. A combo index equals the
        /// position here, from 0 for Condition Change to 6 for Ignore State.
        /// </summary>
        string[] _eventFilters = { "Condition Change", "Manual Re-Arm", "Timed Hold-Off", "Auto Repeat", "Manual Repeat", "Timed Repeat", "Ignore State" };
        /// <summary>
        /// Labels for PopulateEventNotificationCombo. Index 0 is Nothing, and index 5 is SMS + Http
        /// Post.
        /// </summary>
        string[] _eventNotifications = { "Nothing", "SMS", "Email", "SMS + Email", "Http Post", "SMS + Http Post" };
        /// <summary>
        /// Public field set at the end of the constructor. symbolsInit calls GetOutAction on it to
        /// build the DOUT action values.
        /// </summary>
        public RtuActionHelper ActionHelper;



        /// <summary>
        /// Every table is created here, so the Add and Get methods work before LoadModelXml. Only
        /// the notify lists, the symbol-driven entries and the limits wait for a load.
        /// </summary>
        public RtuModelManager(ProjectManager project)
        {
            _project = project;
            
            _regs = new Dictionary<int, RtuModbusRegister>();
            _tags = new Dictionary<string, RtuTag>();
            _symbols = new Dictionary<string, string>();
            // At this call, ActionHelper and the class, object and other model dictionaries are
            // still null, because they are assigned on the lines after it.
            _modbusComm = new RtuModbusComm(this);

            _classes = new Dictionary<string, RtuClass>();
            _objects = new Dictionary<string, RtuObject>();
            _conditions = new Dictionary<string, RtuCondition>();
            _actions = new Dictionary<string, RtuAction>();
            _points = new Dictionary<string, RtuPoint>();
            _process = new Dictionary<string, RtuProcessFunction>();
            _filters = new Dictionary<string, RtuProcessFilter>();
            
            // Debug flags come from fixed names and do not depend on the model file, so the list
            // exists before any load. The notify lists are only built by symbolsInit.
            _flagsDebug = new List<RtuDebugFlag>();
            // The order of these Add calls is the order PopulateDebugFlagsListView shows. Each
            // flag receives this manager and its label.
            _flagsDebug.Add(new RtuDebugFlag(this, "IO"));
            _flagsDebug.Add(new RtuDebugFlag(this, "FLASH"));
            _flagsDebug.Add(new RtuDebugFlag(this, "SD"));
            _flagsDebug.Add(new RtuDebugFlag(this, "USB"));
            _flagsDebug.Add(new RtuDebugFlag(this, "RTC"));
            _flagsDebug.Add(new RtuDebugFlag(this, "RTC_TMR"));
            _flagsDebug.Add(new RtuDebugFlag(this, "RTC_TRG"));
            _flagsDebug.Add(new RtuDebugFlag(this, "RTC_CAL"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GSM"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GSM_AT"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GSM_NWK"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GSM_SIM"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GSM_CALL"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GSM_SMS"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GPRS"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GPRS_SMTP_CLIENT"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GPRS_FTP_CLIENT"));
            _flagsDebug.Add(new RtuDebugFlag(this, "GPRS_HTTP_CLIENT"));
            _flagsDebug.Add(new RtuDebugFlag(this, "ETH"));
            _flagsDebug.Add(new RtuDebugFlag(this, "ETH_SMTP_CLIENT"));
            _flagsDebug.Add(new RtuDebugFlag(this, "ETH_FTP_CLIENT"));
            _flagsDebug.Add(new RtuDebugFlag(this, "ETH_HTTP_CLIENT"));
            _flagsDebug.Add(new RtuDebugFlag(this, "ETH_MODBUS_CLIENT"));
            _flagsDebug.Add(new RtuDebugFlag(this, "ETH_MODBUS_SERVER"));
            _flagsDebug.Add(new RtuDebugFlag(this, "RS485"));
            _flagsDebug.Add(new RtuDebugFlag(this, "MASTER_CTRL"));
            _flagsDebug.Add(new RtuDebugFlag(this, "LOG"));
            _flagsDebug.Add(new RtuDebugFlag(this, "PROC"));
            _flagsDebug.Add(new RtuDebugFlag(this, "COND"));
            _flagsDebug.Add(new RtuDebugFlag(this, "EV"));
            _flagsDebug.Add(new RtuDebugFlag(this, "NTFY"));
            
            // symbolsInit calls ActionHelper, so it has to exist before LoadModelXml. Creating it
            // here means it exists before any load can run.
            ActionHelper = new RtuActionHelper(this);
        }

        public ProjectManager Project
        {
            get { return _project; }
        }

        public RtuModbusComm Comm
        {
            get { return _modbusComm; }
        }



        /// <summary>
        /// An empty, null or unknown name gives NONE rather than throwing. The check is
        /// case-sensitive, matching Enum.GetNames.
        /// </summary>
        public static RtuProcessFilterId ParseRtuProcessFilterId(string name)
        {
            // Enum.Parse alone would also accept numeric text and comma lists, and would throw on
            // unknown names. Checking against GetNames first limits the input to exact member
            // names. For example, "SCL" gives SCL, while "scl" and "1" both give NONE.
            if (name != null && name != string.Empty && Enum.GetNames( typeof(RtuProcessFilterId) ).Contains(name))
            {
                // This is reached only for a name that GetNames lists, so Enum.Parse cannot throw
                // here.
                return (RtuProcessFilterId)Enum.Parse(typeof(RtuProcessFilterId), name);
            }
            return RtuProcessFilterId.NONE;
        }

        /// <summary>
        /// The label is split on '.', and the first part picks the base type. For U8, only the last
        /// part is checked for LSB or MSB. For U16 and U32, only the second part is checked. For
        /// example, "U32.IP" gives IpAddress, "U16.CRC" gives RegHex, and "U8.X.LSB" gives U8LSB. A
        /// null label gives ERROR, and a label not listed here gives UNDEF.
        /// </summary>
        public RtuTagTypeId GetTagType(string typelabel)
        {
            // A null label is the only way to get ERROR. Every non-null label gives a specific
            // type or UNDEF.
            if (typelabel == null)
                return RtuTagTypeId.ERROR;

            string[] labelParts = typelabel.Split('.');
            // Any label whose first part is STRUCT gives a hex register, whatever follows it.
            if (labelParts[0] == "STRUCT")
                return RtuTagTypeId.RegHex;
            if (labelParts[0] == "EXEC")
                return RtuTagTypeId.EXEC;

            // "U8" alone gives U8. "U8.LSB" has two parts and its last part is LSB, so it gives
            // U8LSB. "U8.X.Y" gives plain U8.
            if (labelParts[0] == "U8")
            {
                if (labelParts.Length > 1)
                {
                    if (labelParts[labelParts.Length - 1] == "LSB")
                        return RtuTagTypeId.U8LSB;
                    if (labelParts[labelParts.Length - 1] == "MSB")
                        return RtuTagTypeId.U8MSB;
                    return RtuTagTypeId.U8;
                }
                return RtuTagTypeId.U8;
            }
            // Only index 1 is checked, so "U16.CRC" gives RegHex but "U16.X.CRC" gives U16.
            if (labelParts[0] == "U16")
            {
                if (labelParts.Length > 1)
                {
                    if (labelParts[1] == "FLAGS")
                        return RtuTagTypeId.RegHex;
                    if (labelParts[1] == "CHK")
                        return RtuTagTypeId.RegHex;
                    if (labelParts[1] == "CRC")
                        return RtuTagTypeId.RegHex;
                    return RtuTagTypeId.U16;
                }
                return RtuTagTypeId.U16;
            }
            if (labelParts[0] == "S16")
                return RtuTagTypeId.S16;
            // FLAGS, NTFY, ACT and GRP all map to DRegHex, RTC maps to Timestamp and IP maps to
            // IpAddress. Any other second part, or none, gives U32. "U32.IP.X" still gives
            // IpAddress, because index 1 is IP.
            if (labelParts[0] == "U32")
            {
                if (labelParts.Length > 1)
                {
                    if (labelParts[1] == "FLAGS")
                        return RtuTagTypeId.DRegHex;
                    if (labelParts[1] == "NTFY")
                        return RtuTagTypeId.DRegHex;
                    if (labelParts[1] == "ACT")
                        return RtuTagTypeId.DRegHex;
                    if (labelParts[1] == "GRP")
                        return RtuTagTypeId.DRegHex;
                    if (labelParts[1] == "RTC")
                        return RtuTagTypeId.Timestamp;
                    if (labelParts[1] == "IP")
                        return RtuTagTypeId.IpAddress;
                    return RtuTagTypeId.U32;
                }
                return RtuTagTypeId.U32;
            }
            if (labelParts[0] == "S32")
                return RtuTagTypeId.S32;
            if (labelParts[0] == "U64")
                return RtuTagTypeId.U64;
            if (labelParts[0] == "S64")
                return RtuTagTypeId.S64;
            if (labelParts[0] == "F32")
                return RtuTagTypeId.F32;
            if (labelParts[0] == "F64")
                return RtuTagTypeId.F64;
            if (labelParts[0] == "LSTRING")
                return RtuTagTypeId.Lstring;

            // An empty label splits into one empty part, matches no case and lands here as UNDEF,
            // not ERROR.
            return RtuTagTypeId.UNDEF;
        }

        public PointDataType GetPointType(string typelabel)
        {
            // Point types are resolved by the project's point model. This manager adds no rules of
            // its own.
            return _project.PointModel.GetPointType(typelabel);
        }





        /// <summary>
        /// Reads the model XML and rebuilds the symbol table before the symbol-driven setup runs. A
        /// null filename does nothing. Only the first MODBUS and TAGS elements are read, and each
        /// MODBUS attribute must be present or reading its Value throws.
        /// </summary>
        public void LoadModelXml(string filename)
        {
            if (filename != null)
            {
                XmlDocument doc = new XmlDocument();
                // XmlDocument.Load throws on a missing file or on malformed XML. No field of the
                // manager has changed by then, so a failed load leaves the previous model in
                // place.
                doc.Load(filename);

                // GetElementsByTagName searches the whole document at any depth. Its indexer
                // returns null for an empty list, which is what the [0] check relies on.
                XmlNodeList nodeModbus = doc.GetElementsByTagName("MODBUS");
                if (nodeModbus != null && nodeModbus[0] != null)
                {
                    XmlElement root = nodeModbus[0] as XmlElement;
                    XmlAttribute attValue = root.Attributes["MACHINE_ID"];
                    MACHINE_ID = DataHelper.ParseS32(attValue.Value);
                    attValue = root.Attributes["FW_CODE"];
                    FW_CODE = DataHelper.ParseS32(attValue.Value);
                    attValue = root.Attributes["FW_REV"];
                    FW_REVISION = DataHelper.ParseS32(attValue.Value);
                    attValue = root.Attributes["FW_MODEL"];
                    FW_MODEL = DataHelper.ParseS32(attValue.Value);
                    attValue = root.Attributes["GENERATED"];
                    // The revision string is built as the model in four digits, the machine id in
                    // four hex digits, then code and revision in four digits, then the GENERATED
                    // text. For example, model 12, machine 0x1A, code 3 and revision 7 give
                    // "Rev.0012 001A_0003_0007 " followed by that text.
                    _revision = "Rev." + FW_MODEL.ToString("D4") + " " + MACHINE_ID.ToString("X4") + "_" + FW_CODE.ToString("D4") + "_" + FW_REVISION.ToString("D4") + " " + attValue.Value;
                    // The log entry goes out at Info level and carries the full revision text.
                    _project.AddLog(ProjectLogLevel.Info, ProjectLogSender.Application, "RTU Model " + _revision );
                }
                


                // The variable is reused for the TAGS list. If the model has no TAGS element,
                // _tagRoot keeps whatever an earlier load left there.
                nodeModbus = doc.GetElementsByTagName("TAGS");
                if (nodeModbus != null && nodeModbus[0] != null)
                {
                    XmlNodeList nodeList = nodeModbus[0].ChildNodes;
                    // Each child of TAGS builds an RtuTag with a null parent, and _tagRoot keeps
                    // only the last one built. Any other child nodes, such as comments, are passed
                    // to the RtuTag constructor as well.
                    foreach (XmlNode n in nodeList)
                    {
                        // Each constructor call receives this manager, a null parent and the child
                        // node, in document order.
                        _tagRoot = new RtuTag(this, null, n);
                    }
                }

                // The symbol table is replaced on every load. Each DEF element needs both Key and
                // Value attributes, and a repeated Key throws from Dictionary.Add.
                _symbols = new Dictionary<string, string>();
                // DEF elements are collected from anywhere in the document, not only under TAGS or
                // MODBUS, and are added in document order.
                nodeModbus = doc.GetElementsByTagName("DEF");
                foreach (XmlNode n in nodeModbus)
                {
                    XmlElement root = n as XmlElement;
                    XmlAttribute attKey = root.Attributes["Key"];
                    XmlAttribute attValue = root.Attributes["Value"];
                    // If a DEF lacks Key or Value, that attribute is null and reading its Value
                    // throws. The symbols added before it stay in the new dictionary, and
                    // symbolsInit does not run.
                    _symbols.Add(attKey.Value, attValue.Value);
                }
                
                // This has to run after the DEF symbols are loaded, because every limit, flag mask
                // and ID_ prefix scan below reads _symbols.
                symbolsInit();
            }
        }

        /// <summary>
        /// A repeated name is logged and the first definition is kept. Static and reference classes
        /// differ only in the flag passed to RtuClass.
        /// </summary>
        public void AddStaticClass(string dataname, string name, string label, string description, int size)
        {
            // A static class passes true to RtuClass and a reference class passes false. The
            // instance count is passed through unchanged from the caller.
            if (_classes != null && !_classes.ContainsKey(name))
            {
                RtuClass cla = new RtuClass(this, true, dataname, name, label, description, size);
                _classes.Add(cla.Name, cla);
            }
            else
            {
                // The new definition is dropped, and only a Debug log records it.
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, name + " Duplicate Definition");
            }
        }

        public void AddReferenceClass(string dataname, string name, string label, string description, int size)
        {
            if (_classes != null && !_classes.ContainsKey(name))
            {
                RtuClass cla = new RtuClass(this, false, dataname, name, label, description, size);
                _classes.Add(cla.Name, cla);
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, name + " Duplicate Definition");
            }
        }

        public void AddObject(RtuObject obj)
        {
            // Keyed by obj.Name. An object arriving with a name already present is dropped and
            // logged.
            if (_objects != null && !_objects.ContainsKey(obj.Name))
            {
                _objects.Add(obj.Name, obj);
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, obj.Name + " Duplicate Definition");
            }
        }

        public void AddCondition(RtuCondition condition)
        {
            if (_conditions != null && !_conditions.ContainsKey(condition.Symbol))
            {
                _conditions.Add(condition.Symbol, condition);
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, condition.Symbol + " Duplicate Definition");
            }
        }

        public void AddAction(RtuAction action)
        {
            if (_actions != null && !_actions.ContainsKey(action.Symbol))
            {
                _actions.Add(action.Symbol, action);
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, action.Symbol + " Duplicate Definition");
            }
        }

        public void AddPoint(RtuPoint point)
        {
            // Same keep-first rule as AddCondition, keyed by the point's Symbol.
            if (_points != null && !_points.ContainsKey(point.Symbol))
            {
                _points.Add(point.Symbol, point);
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, point.Symbol + " Duplicate Definition");
            }
        }

        /// <summary>
        /// Logs and does nothing if the object is not registered yet.
        /// </summary>
        public void AddActionToObject(string objname, string name, uint value)
        {
            if (_objects != null && _objects.ContainsKey(objname))
            {
                // The action name and value are passed to RtuObject.AddAction, which decides how
                // they are stored.
                _objects[objname].AddAction(name, value);
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Object " + objname + " Not Found");
            }
        }

        public RtuObject GetObject(string name)
        {
            if (_objects != null && _objects.ContainsKey(name))
            {
                return _objects[name];
            }
            // A miss is logged at Debug level and gives null, so callers must check the result.
            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Object " + name + " Not Found");
            return null;
        }

        /// <summary>
        /// A linear search that returns the first object whose DataName matches.
        /// </summary>
        public RtuObject GetObjectByDataName(string dataname)
        {
            if (_objects != null)
            {
                // Dictionary enumeration order is not fixed by contract. If two objects share a
                // DataName, which one is returned is not fixed either.
                foreach (RtuObject obj in _objects.Values)
                {
                    if (obj.DataName == dataname)
                    {
                        return obj;
                    }
                }
            }
            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Object " + dataname + " Not Found");
            return null;
        }

        public RtuCondition GetCondition(string symbol)
        {
            if (_conditions != null && _conditions.ContainsKey(symbol))
            {
                return _conditions[symbol];
            }
            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Symbol " + symbol + " Not Found");
            return null;
        }
        
        /// <summary>
        /// The id is a position in the "Start Condition" list built from _conditionFilters, plus
        /// later positions. Ids 1 and 6, and any unknown id, add no state flags. The enable flag is
        /// added no matter what the id is. Flags whose symbols are missing add 0.
        /// </summary>
        public uint GetStartConditionFlags(bool enable, int id)
        {
            // For example, id 3 with enable true gives STATE | UNDEF | ENABLE, each value read
            // from its symbol. Id 1 with enable false gives 0.
            uint flags = 0;
            switch (id)
            {
                case 0:
                    flags |= GetSymbolValueU32("CONDITION_CFG_FLG_UNDEF");
                    break;
                case 1:
                    break;
                case 2:
                    flags |= GetSymbolValueU32("CONDITION_CFG_FLG_ACTIVE");
                    break;
                case 3:
                    flags |= GetSymbolValueU32("CONDITION_CFG_FLG_STATE");
                    flags |= GetSymbolValueU32("CONDITION_CFG_FLG_UNDEF");
                    break;
                case 4:
                    flags |= GetSymbolValueU32("CONDITION_CFG_FLG_TRIGGER");
                    break;
                case 5:
                    flags |= GetSymbolValueU32("CONDITION_CFG_FLG_SIGNAL");
                    break;
                case 6:
                    break;
            }
            if (enable)
            {
                // With enable false the result can still be non-zero; for example, id 2 gives
                // ACTIVE alone.
                flags |= GetSymbolValueU32("CONDITION_CFG_FLG_ENABLE");
            }
            return flags;
        }

        public RtuPoint GetPoint(string symbol)
        {
            if (_points != null && _points.ContainsKey(symbol))
            {
                return _points[symbol];
            }
            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Symbol " + symbol + " Not Found");
            return null;
        }

        public PointVariable GetPointVariable(string symbol)
        {
            if (_points != null && _points.ContainsKey(symbol))
            {
                // The result is the point's VariableReference, so a known symbol can still give
                // null if that point has no variable.
                return _points[symbol].VariableReference;
            }
            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Symbol " + symbol + " Not Found");
            return null;
        }

        /// <summary>
        /// This and the other list getters return null, not an empty array, when nothing is
        /// registered.
        /// </summary>
        public RtuPoint[] GetPointList()
        {
            if (_points != null && _points.Count > 0)
            {
                // A new array sized from Count is returned on every call, so changing the array
                // does not alter _points. Element order follows dictionary enumeration.
                RtuPoint[] rc = new RtuPoint[_points.Count];
                _points.Values.CopyTo(rc, 0);
                return rc;
            }
            return null;
        }

        public RtuProcessFilter GetProcessFilter(string symbol)
        {
            if (_filters != null && _filters.ContainsKey(symbol))
            {
                return _filters[symbol];
            }
            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Symbol " + symbol + " Not Found");
            return null;
        }

        public RtuProcessFilter[] GetProcessFilterList()
        {
            if (_filters != null && _filters.Count > 0)
            {
                RtuProcessFilter[] rc = new RtuProcessFilter[_filters.Count];
                _filters.Values.CopyTo(rc, 0);
                return rc;
            }
            return null;
        }

        /// <summary>
        /// The check for &gt;= 0 always passes, so the combo is cleared and refilled whenever
        /// _filters exists.
        /// </summary>
        public void PopulateProcessFilterCombo(ComboBox ctrl)
        {
            // This combo is cleared first, unlike the start-condition and event combos, so
            // refilling it does not repeat entries. The items are filter objects, shown through
            // ToString unless DisplayMember is set, and SelectedItem gives the RtuProcessFilter
            // back.
            ctrl.Items.Clear();
            if (_filters != null && _filters.Count >= 0)
            {
                foreach (RtuProcessFilter f in _filters.Values)
                {
                    ctrl.Items.Add(f);
                }
            }
        }

        public RtuProcessFunction[] GetProcessFunctionList()
        {
            if (_process != null && _process.Count > 0)
            {
                // Same rule as the other list getters: a new array each call, and null when no
                // function is registered.
                RtuProcessFunction[] rc = new RtuProcessFunction[_process.Count];
                _process.Values.CopyTo(rc, 0);
                return rc;
            }
            return null;
        }

        /// <summary>
        /// Items are appended without clearing, so calling this twice lists every entry twice. The
        /// item order matches the ids that GetStartConditionFlags expects.
        /// </summary>
        public void PopulateStartConditionCombo(ComboBox ctrl)
        {
            if (_conditionFilters != null && _conditionFilters.Length >= 0)
            {
                foreach (string s in _conditionFilters)
                {
                    ctrl.Items.Add(s);
                }
            }
        }

        public void PopulateEventFilterCombo(ComboBox ctrl)
        {
            if (_eventFilters != null && _eventFilters.Length >= 0)
            {
                // Appends without clearing, like PopulateStartConditionCombo. The combo index
                // equals the position in _eventFilters.
                foreach (string s in _eventFilters)
                {
                    ctrl.Items.Add(s);
                }
            }
        }

        public void PopulateEventNotificationCombo(ComboBox ctrl)
        {
            if (_eventNotifications != null && _eventNotifications.Length >= 0)
            {
                // Appends without clearing. The selected index equals the position in
                // _eventNotifications.
                foreach (string s in _eventNotifications)
                {
                    ctrl.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// Index 0 is the "(none)" entry, so the message list starts at index 1. Until a model is
        /// loaded, the list holds only "(none)".
        /// </summary>
        public void PopulateNotifyStatusMessageCombo(ComboBox ctrl)
        {
            // The "(none)" entry at index 0 shifts every message by one. Status Message, at list
            // position 0, shows at combo index 1, and Custom Message 1 shows at index 2.
            ctrl.Items.Clear();
            ctrl.Items.Add("(none)");
            if (_statusNotify != null && _statusNotify.Count >= 0)
            {
                foreach (RtuNotifyStatusMessage f in _statusNotify)
                {
                    ctrl.Items.Add(f);
                }
            }
        }

        /// <summary>
        /// Returns null when no message has that id, or when no model has been loaded yet.
        /// </summary>
        public RtuNotifyStatusMessage GetNotifyStatusMessage(uint id)
        {
            if (_statusNotify != null && _statusNotify.Count >= 0)
            {
                // Linear scan in list order. The first message whose Id equals id is returned, not
                // the message at that position.
                foreach (RtuNotifyStatusMessage f in _statusNotify)
                {
                    if (f.Id == id)
                    {
                        return f;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// An item is checked only when every bit of its mask is set in initflgs. For example, mask
        /// 0x6 with initflgs 0x4 is unchecked. Items are appended without clearing the list first.
        /// </summary>
        public void PopulateNotifyStatusFlagsListView(ListView ctrl, uint initflgs)
        {
            if (_flagsNotify != null && _flagsNotify.Count >= 0)
            {
                foreach (RtuNotifyCustomStatusFlag f in _flagsNotify)
                {
                    ListViewItem item = new ListViewItem(f.Label);
                    item.Name = f.Label;
                    // A mask of 0 passes this test for any initflgs, so such an item is always
                    // checked. For example, mask 0x4 with initflgs 0x6 is checked.
                    item.Checked = (initflgs & f.Mask) == f.Mask;
                    // Tag holds the mask as a boxed uint, so a value can be rebuilt by ORing the
                    // Tag of each checked item.
                    item.Tag = f.Mask;
                    ctrl.Items.Add(item);
                }
            }
        }

        public void PopulateDebugFlagsListView(ListView ctrl, uint initflgs)
        {
            // _flagsDebug is built in the constructor, so this fills the view even before a model
            // is loaded. It uses the same checked rule and Tag layout as the notify flags, and it
            // does not clear the view either.
            if (_flagsDebug != null && _flagsDebug.Count >= 0)
            {
                foreach (RtuDebugFlag f in _flagsDebug)
                {
                    ListViewItem item = new ListViewItem(f.Label);
                    item.Name = f.Label;
                    item.Checked = (initflgs & f.Mask) == f.Mask;
                    item.Tag = f.Mask;
                    ctrl.Items.Add(item);
                }
            }
        }

        public RtuCondition[] GetIOConditionList()
        {
            if (_conditions != null && _conditions.Count > 0)
            {
                // A new array each call, and null rather than empty when there are no conditions.
                RtuCondition[] rc = new RtuCondition[_conditions.Count];
                _conditions.Values.CopyTo(rc, 0);
                return rc;
            }
            return null;
        }

        public RtuAction[] GetStaticActionList()
        {
            if (_actions != null && _actions.Count > 0)
            {
                // A new array each call, and null rather than empty when no action is registered.
                RtuAction[] rc = new RtuAction[_actions.Count];
                _actions.Values.CopyTo(rc, 0);
                return rc;
            }
            return null;
        }
        
        /// <summary>
        /// Only the first register at an address is kept. Later ones and negative addresses are
        /// dropped without a log.
        /// </summary>
        public void AddModbusRegister(int addr, RtuModbusRegister reg)
        {
            // Address 0 is accepted here, although both GetRegister(int) overloads return null for
            // it. A register stored at 0 is reached only by enumerating _regs, as the download,
            // monitor, debug and clear methods do.
            if (addr >= 0 && ! _regs.ContainsKey(addr))
            {
                _regs.Add(addr, reg);
            }
        }

        /// <summary>
        /// Download registers are those that are not pending update, not read-only and not
        /// monitored. The result is empty, never null, once the dictionary exists.
        /// </summary>
        public List<RtuModbusRegister> GetDownloadRegisters()
        {
            if (_regs != null)
            {
                List<RtuModbusRegister> q = new List<RtuModbusRegister>();
                foreach (RtuModbusRegister reg in _regs.Values)
                {
                    // A register is left out if it is pending update, read-only or monitored. For
                    // example, a read-only register that is not monitored is still excluded.
                    if (! reg.IsToUpdate && ! reg.IsReadOnly && ! reg.IsToMonitor)
                    {
                        q.Add(reg);
                    }
                }
                return q;
            }
            return null;
        }

        public void UpdateMonitorRegisters(Queue<RtuModbusRegister> q)
        {
            // Enqueues onto the caller's queue without clearing it, so calling twice before the
            // queue is drained queues each monitored register twice. Order follows dictionary
            // enumeration.
            if (_regs != null)
            {
                foreach (RtuModbusRegister reg in _regs.Values)
                {
                    if (reg.IsToMonitor)
                    {
                        q.Enqueue(reg);
                    }
                }
            }
        }

        /// <summary>
        /// Address 0 and below give null. An exact key match comes first, then the first register
        /// whose OwnAddress covers the address, in dictionary enumeration order.
        /// </summary>
        public RtuModbusRegister GetRegister(int addr)
        {
            if (addr <= 0)
                return null;
            if (_regs.ContainsKey(addr))
            {
                return _regs[addr];
            }
            // For example, take a register stored at 100 whose OwnAddress covers 101.
            // GetRegister(101) finds no key 101, so the scan returns that register. If several
            // registers cover the address, the first one enumerated is returned.
            foreach (RtuModbusRegister reg in _regs.Values)
            {
                if (reg.OwnAddress(addr))
                {
                    return reg;
                }
            }
            return null;
        }
        
        /// <summary>
        /// qty does not affect the lookup. This overload returns the same result as
        /// GetRegister(int).
        /// </summary>
        public RtuModbusRegister GetRegister(int addr, int qty)
        {
            if (addr <= 0)
                return null;
            if (_regs.ContainsKey(addr))
            {
                return _regs[addr];
            }
            foreach (RtuModbusRegister reg in _regs.Values)
            {
                if (reg.OwnAddress(addr))
                {
                    return reg;
                }
            }
            return null;
        }

        public RtuModbusRegister GetRegister(string label)
        {
            // No log is written on a miss. The result comes from RtuTag.GetRegister, so a known
            // label can still give null.
            if (label != null && _tags.ContainsKey(label))
            {
                RtuTag tag = _tags[label];
                return tag.GetRegister();
            }
            return null;
        }
        
        public void DebugLogRegisters()
        {
            // Registers flagged IsToUpdate are skipped. Each remaining register is logged on its
            // own line at Debug level, using its ToString.
            foreach (RtuModbusRegister reg in _regs.Values)
            {
                if (! reg.IsToUpdate)
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Modbus, reg.ToString());
                }
            }
        }

        public void DebugLogRegisters(StreamWriter w)
        {
            // Writes the same lines as the logging overload to a writer owned by the caller. The
            // writer is neither flushed nor closed here.
            foreach (RtuModbusRegister reg in _regs.Values)
            {
                if (!reg.IsToUpdate)
                {
                    w.WriteLine(reg.ToString());
                }
            }
        }



        /// <summary>
        /// A duplicate label throws from Dictionary.Add.
        /// </summary>
        public void AddTag(string label, RtuTag tag)
        {
            // There is no null check, so a null label throws ArgumentNullException from the
            // dictionary.
            _tags.Add(label, tag);
        }

        public void AssertTag(string label, RtuTagTypeId tagtype)
        {
            if (label != null)
            {
                // This check only logs at Debug level. It never changes the tag or its type and
                // never throws.
                if (_tags.ContainsKey(label))
                {
                    RtuTag tag = _tags[label];
                    if (tag.ParamType != tagtype)
                    {
                        _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Assert Tag " + label + " type");
                    }
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Assert Tag " + label + " Not found");
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Assert NULL Tag");
            }
        }

        public void AssertTag(string label, string tagtypelab)
        {
            if (label != null)
            {
                if (_tags.ContainsKey(label))
                {
                    RtuTag tag = _tags[label];
                    // Here the comparison is left to RtuTag.AssertType, which gets the raw type
                    // label, instead of comparing ParamType with an id.
                    if (! tag.AssertType(tagtypelab))
                    {
                        _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Assert Tag " + label + " type");
                    }
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Assert Tag " + label + " Not found");
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Assert NULL Tag");
            }
        }

        public void SetTagValue(string label, string value)
        {
            // A null value is ignored without a log, while an unknown label is logged. Converting
            // the text is left to RtuTag.SetValue.
            if (label != null && value != null)
            {
                if (_tags.ContainsKey(label))
                {
                    RtuTag tag = _tags[label];
                    tag.SetValue(value);
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Tag " + label + " not found");
                }
            }
        }

        /// <summary>
        /// Null and unknown labels return the marker strings "NULL" and "UNDEF" instead of
        /// throwing.
        /// </summary>
        public string GetTagValue(string label)
        {
            if (label == null)
                return "NULL";
            if (_tags.ContainsKey(label))
            {
                RtuTag tag = _tags[label];
                // Formatting is left to RtuTag.GetValue. The text alone does not distinguish a
                // value that reads "UNDEF" from a missing tag.
                return tag.GetValue();
            }
            return "UNDEF";
        }

        /// <summary>
        /// Gives -1 for a null or unknown label.
        /// </summary>
        public int GetTagModbusAddress(string label)
        {
            if (label != null && _tags.ContainsKey(label))
            {
                RtuTag tag = _tags[label];
                // The address comes from RtuTag.GetRegisterAddress. Callers must test for -1
                // before using the result as an address.
                return tag.GetRegisterAddress();
            }
            return -1;
        }

        public int GetTagModbusRequestAddress(string label)
        {
            if (label != null && _tags.ContainsKey(label))
            {
                RtuTag tag = _tags[label];
                // Same -1 rule as GetTagModbusAddress, but the value comes from
                // RtuTag.GetRegisterRequestAddress.
                return tag.GetRegisterRequestAddress();
            }
            return -1;
        }

        /// <summary>
        /// Tags are cleared before the registers, and neither dictionary is emptied.
        /// </summary>
        public void ClearTagRegisters()
        {
            foreach (RtuTag tag in _tags.Values)
            {
                tag.ClearRegister();
            }
            foreach (int regaddr in _regs.Keys)
            {
                // Only each register's Clear is called and the key set does not change, so
                // indexing while enumerating Keys does not break the enumeration.
                _regs[regaddr].Clear();
            }
        }
        
        
        /// <summary>
        /// A null or empty symbol is logged. A missing key returns "UNDEF" without a log.
        /// </summary>
        public string GetSymbolValue(string symbol)
        {
            if (symbol != null && symbol != string.Empty)
            {
                if (_symbols.ContainsKey(symbol))
                {
                    // The raw text is returned unparsed. The U32 and S32 variants below parse it
                    // as a number.
                    return _symbols[symbol];
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Symbol " + symbol + " Not Found");
            }
            return "UNDEF";
        }

        /// <summary>
        /// Returns each key that starts with key, with every occurrence of key removed from it. If
        /// key is null, StartsWith throws.
        /// </summary>
        public List<string> GetSymbolLabelList(string key)
        {
            List<string> rc = new List<string>();
            foreach (KeyValuePair<string, string> pair in _symbols)
            {
                // For example, key "ID_POINT_" and a symbol "ID_POINT_AIN1VAL" add "AIN1VAL". An
                // empty key matches every symbol, and string.Replace then throws ArgumentException
                // for an empty search string.
                if (pair.Key.StartsWith(key))
                {
                    string text = pair.Key.Replace(key, string.Empty);
                    rc.Add(text);
                }
            }
            return rc;
        }

        /// <summary>
        /// A missing or blank symbol gives 0, so callers that OR these masks get no bit rather than
        /// an error.
        /// </summary>
        public uint GetSymbolValueU32(string symbol)
        {
            if (symbol != null && symbol != string.Empty)
            {
                if (_symbols.ContainsKey(symbol))
                {
                    // Parsing is done by DataHelper.ParseU32, so the accepted number formats are
                    // the ones it accepts.
                    return DataHelper.ParseU32(_symbols[symbol]);
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Symbol " + symbol + " Not Found");
            }
            return 0;
        }

        public int GetSymbolValueS32(string symbol)
        {
            if (symbol != null && symbol != string.Empty)
            {
                if (_symbols.ContainsKey(symbol))
                {
                    // Same rule as GetSymbolValueU32, but the text is parsed by
                    // DataHelper.ParseS32 into a signed value.
                    return DataHelper.ParseS32(_symbols[symbol]);
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Symbol " + symbol + " Not Found");
            }
            return 0;
        }

        /// <summary>
        /// An unknown key throws KeyNotFoundException, unlike the other lookups, which log and
        /// return null.
        /// </summary>
        public RtuProcessFunction GetProcessFunction(string key)
        {
            // Uses the dictionary indexer directly, with no ContainsKey check and no log.
            return _process[key];
        }

        /// <summary>
        /// Sets up everything that depends on symbols: the limits, the notify lists, the classes,
        /// the DOUT actions, the conditions, the points, the variables, the filters and the process
        /// functions. It adds to _classes, _filters and _process without clearing them, so a second
        /// load logs duplicate classes and throws at _filters.Add.
        /// </summary>
        private void symbolsInit()
        {
            // A symbol missing from the model gives 0 here, because GetSymbolValueS32 falls back
            // to 0 without logging when the key is only absent.
            MaxAnalogInputs = GetSymbolValueS32("GLO_AINS");
            // Each limit is read once per load, and later changes to _symbols do not update these
            // fields.
            MaxDigitalInputs = GetSymbolValueS32("GLO_DINS");
            MaxDigitalCounters = GetSymbolValueS32("GLO_CNTS");
            MaxDigitalOutputs = GetSymbolValueS32("GLO_DOUTS");
            MaxRtcTimers = GetSymbolValueS32("GLO_RTC_TIMERS");
            MaxRtcTriggers = GetSymbolValueS32("GLO_RTC_TRIGGERS");
            MaxRtcCalendars = GetSymbolValueS32("GLO_RTC_CALENDARS");
            MaxRtcCalendarSets = GetSymbolValueS32("GLO_CALENDAR_SETS");
            MaxBusses = GetSymbolValueS32("GLO_BUSSES");
            MaxRs485Busses = GetSymbolValueS32("GLO_BUS_RS485S");
            MaxEthBusses = GetSymbolValueS32("GLO_BUS_PEERS");
            MaxBusMasterControls = GetSymbolValueS32("GLO_BUS_CTRLS");
            MaxProcessControls = GetSymbolValueS32("GLO_PROCESS_CTRLS");
            MaxProcessConditions = GetSymbolValueS32("GLO_PROCESS_CTRLS_CONDITIONS");
            MaxProcessFilters = GetSymbolValueS32("GLO_PROCESS_FILTERS");
            MaxConditions = GetSymbolValueS32("GLO_CONDITIONS");
            MaxEventControls = GetSymbolValueS32("GLO_EVENTS");
            MaxEventControlConditions = GetSymbolValueS32("GLO_EV_CONDITIONS");
            MaxEventControlOperators = GetSymbolValueS32("GLO_EV_OPS");
            MaxEventMessages = GetSymbolValueS32("GLO_MSGS");
            MaxPhoneUsers = GetSymbolValueS32("GLO_PHONE_USERS");
            MaxEmailUsers = GetSymbolValueS32("GLO_EMAIL_USERS");
            MaxFastCommands = GetSymbolValueS32("GLO_FAST_CMDS");
            MaxRunGroups = GetSymbolValueS32("GLO_RUN_GROUPS");
            MaxApplicatonPrograms = GetSymbolValueS32("GLO_APPS");
            
            // A new list replaces the old one on each load. Each flag receives a display label and
            // the name of its NOTIFY_FLG_ symbol, and this order is the order of the list view.
            _flagsNotify = new List<RtuNotifyCustomStatusFlag>();
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "RTC Date and Time", "NOTIFY_FLG_RTC"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "POW State", "NOTIFY_FLG_POW"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "VBAT State", "NOTIFY_FLG_VBAT"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "GSM State", "NOTIFY_FLG_GSM"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "DOUT1 State", "NOTIFY_FLG_DOUT1"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "DOUT2 State", "NOTIFY_FLG_DOUT2"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "AIN1 Value", "NOTIFY_FLG_AIN1"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "AIN2 Value", "NOTIFY_FLG_AIN2"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "DIN1 State", "NOTIFY_FLG_DIN1"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "DIN2 State", "NOTIFY_FLG_DIN2"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "DIN3 State", "NOTIFY_FLG_DIN3"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "DIN4 State", "NOTIFY_FLG_DIN4"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "TOT1 Counter", "NOTIFY_FLG_TOT1"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "TOT2 Counter", "NOTIFY_FLG_TOT2"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "TOT3 Counter", "NOTIFY_FLG_TOT3"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "TOT4 Counter", "NOTIFY_FLG_TOT4"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "CNT1 Counter", "NOTIFY_FLG_CNT1"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "CNT2 Counter", "NOTIFY_FLG_CNT2"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "CNT3 Counter", "NOTIFY_FLG_CNT3"));
            _flagsNotify.Add(new RtuNotifyCustomStatusFlag(this, "CNT4 Counter", "NOTIFY_FLG_CNT4"));

            // The order here fixes the combo order in PopulateNotifyStatusMessageCombo, one past
            // the list position. GetNotifyStatusMessage matches on each message's Id, not on its
            // position.
            _statusNotify = new List<RtuNotifyStatusMessage>();
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "Status Message", "NOTIFY_STS_FLGS"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "Custom Message 1", "NOTIFY_STS_CUSTOM1"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "Custom Message 2", "NOTIFY_STS_CUSTOM2"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "Custom Message 3", "NOTIFY_STS_CUSTOM3"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "RTC Date and Time", "NOTIFY_STS_RTC"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "All Analog Inputs", "NOTIFY_STS_AINS"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "AIN1 Analog Input", "NOTIFY_STS_AIN1"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "AIN2 Analog Input", "NOTIFY_STS_AIN2"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "All Digital Inputs", "NOTIFY_STS_DINS"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "DIN1 Digital Input", "NOTIFY_STS_DIN1"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "DIN2 Digital Input", "NOTIFY_STS_DIN2"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "DIN3 Digital Input", "NOTIFY_STS_DIN3"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "DIN4 Digital Input", "NOTIFY_STS_DIN4"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "All Total Counters", "NOTIFY_STS_TOTS"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "TOT1 Total Counter", "NOTIFY_STS_TOT1"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "TOT2 Total Counter", "NOTIFY_STS_TOT2"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "TOT3 Total Counter", "NOTIFY_STS_TOT3"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "TOT4 Total Counter", "NOTIFY_STS_TOT4"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "All Partial Counters", "NOTIFY_STS_CNTS"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "CNT1 Partial Counter", "NOTIFY_STS_CNT1"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "CNT2 Partial Counter", "NOTIFY_STS_CNT2"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "CNT3 Partial Counter", "NOTIFY_STS_CNT3"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "CNT4 Partial Counter", "NOTIFY_STS_CNT4"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "All Reset Counters", "NOTIFY_STS_RESETS"));
            _statusNotify.Add(new RtuNotifyStatusMessage(this, "IP Address", "NOTIFY_STS_IP"));

            // The last argument is the instance count, and static classes that use 0 are single
            // blocks. Any objects that AddActionToObject and the scans below rely on must be
            // registered into _objects while the classes are built.
            AddStaticClass("CFG.SYS", "SYS", "SYS", "System", 0);
            // These calls come after the limits are read, because AIN, DIN, DOUT, TMR, TRG and CAL
            // take their counts from those limits. On a model without those symbols, the counts
            // are 0.
            AddStaticClass("CFG.AIN", "AIN", "AIN", "Analog Input", MaxAnalogInputs);
            AddStaticClass("CFG.DIN", "DIN", "DIN", "Digital Input", MaxDigitalInputs);
            AddStaticClass("CFG.DOUTS", "DOUTS", "DOUTS", "Digital Outputs", 0);
            AddStaticClass("CFG.DOUT", "DOUT", "DOUT", "Digital Output", MaxDigitalOutputs);
            AddStaticClass("CFG.RTC", "RTC", "RTC", "Real Time Clock", 0);
            AddReferenceClass("BLK.TMR.CTRL", "TMR", "TMR", "Timer", MaxRtcTimers);
            AddReferenceClass("BLK.TRG.CTRL", "TRG", "TRG", "Trigger", MaxRtcTriggers);
            AddReferenceClass("BLK.CAL.CTRL", "CAL", "CAL", "Calendar", MaxRtcCalendars);
            AddStaticClass("CFG.GSM", "GSM", "GSM", "Modem GSM", 0);
            AddStaticClass("CFG.ETH", "ETH", "ETH", "Ethernet", 0);
            AddStaticClass("CFG.LOG", "LOG", "LOG", "Data Logger", 0);
            AddReferenceClass("CFG.MBUS", "MODBUS", "MODBUS", "Master Modbus", 0);
            
            // Each action below is a two-channel output setting, the first state for DOUT1 and the
            // second for DOUT2. NONE leaves that channel alone, so DOUT2 actions put NONE in the
            // first slot.
            AddActionToObject("DOUTS", "RESET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.RESET, RtuActionOutState.RESET, 0, 0));
            AddActionToObject("DOUTS", "SET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.SET, RtuActionOutState.SET, 0, 0));
            AddActionToObject("DOUTS", "TOGGLE", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.TOGGLE, RtuActionOutState.TOGGLE, 0, 0));
            AddActionToObject("DOUTS", "RES1_SET2", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.RESET, RtuActionOutState.SET, 0, 0));
            AddActionToObject("DOUTS", "SET1_RES2", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.SET, RtuActionOutState.RESET, 0, 0));
            // DOUT1 and DOUT2 also get the three PULSE_ states, unlike DOUTS. Each object name is
            // looked up in _objects, and a missing one is only logged.
            AddActionToObject("DOUT1", "RESET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.RESET, RtuActionOutState.NONE, 0, 0));
            AddActionToObject("DOUT1", "SET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.SET, RtuActionOutState.NONE, 0, 0));
            AddActionToObject("DOUT1", "TOGGLE", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.TOGGLE, RtuActionOutState.NONE, 0, 0));
            AddActionToObject("DOUT1", "PULSE_RESET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.PULSE_RESET, RtuActionOutState.NONE, 0, 0));
            AddActionToObject("DOUT1", "PULSE_SET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.PULSE_SET, RtuActionOutState.NONE, 0, 0));
            AddActionToObject("DOUT1", "PULSE_TOGGLE", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.PULSE_TOGGLE, RtuActionOutState.NONE, 0, 0));
            AddActionToObject("DOUT2", "RESET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.NONE, RtuActionOutState.RESET, 0, 0));
            AddActionToObject("DOUT2", "SET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.NONE, RtuActionOutState.SET, 0, 0));
            AddActionToObject("DOUT2", "TOGGLE", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.NONE, RtuActionOutState.TOGGLE, 0, 0));
            AddActionToObject("DOUT2", "PULSE_RESET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.NONE, RtuActionOutState.PULSE_RESET, 0, 0));
            AddActionToObject("DOUT2", "PULSE_SET", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.NONE, RtuActionOutState.PULSE_SET, 0, 0));
            AddActionToObject("DOUT2", "PULSE_TOGGLE", ActionHelper.GetOutAction(RtuActionOutFunction.SET_STATE, RtuActionOutState.NONE, RtuActionOutState.PULSE_TOGGLE, 0, 0));

            // For a symbol such as ID_CONDITION_<object><command>, the object part is found by a
            // prefix match on the object names. If one object name is a prefix of another, both
            // match the same symbol. Replace drops every occurrence of the name, not just the
            // leading one.
            foreach (string symbol in _symbols.Keys)
            {
                // The prefix is removed with Replace, so any later occurrence of "ID_CONDITION_"
                // in the key would be removed as well.
                if (symbol.StartsWith("ID_CONDITION_"))
                {
                    string remains = symbol.Replace("ID_CONDITION_", string.Empty);
                    if (remains != string.Empty)
                    {
                        foreach (string objname in _objects.Keys)
                        {
                            if (remains.StartsWith(objname))
                            {
                                // For example, with an object named DOUT1, ID_CONDITION_DOUT1SET
                                // leaves "DOUT1SET". DOUT1 matches, and "SET" is passed to its
                                // AddCondition together with the full symbol.
                                string command = remains.Replace(objname, string.Empty);
                                if (command != string.Empty)
                                {
                                    // A symbol that is exactly ID_CONDITION_<object>, with nothing
                                    // after it, is skipped because its command is empty.
                                    _objects[objname].AddCondition(command, symbol);
                                }
                            }
                        }
                    }
                }
            }

            // This uses the same prefix matching as the condition scan, but for ID_POINT_ symbols,
            // and it feeds RtuObject.AddPoint.
            foreach (string symbol in _symbols.Keys)
            {
                // For example, with an object named AIN1, ID_POINT_AIN1VAL passes "VAL" and the
                // full symbol to that object's AddPoint.
                if (symbol.StartsWith("ID_POINT_"))
                {
                    string key = symbol.Replace("ID_POINT_", string.Empty);
                    if (key != string.Empty)
                    {
                        foreach (string objname in _objects.Keys)
                        {
                            if (key.StartsWith(objname))
                            {
                                string command = key.Replace(objname, string.Empty);
                                if (command != string.Empty)
                                {
                                    _objects[objname].AddPoint(command, symbol);
                                }
                            }
                        }
                    }
                }
            }

            // These run after the point scan and only for objects that exist. A missing object is
            // logged, not created.
            variablesAinInit("AIN1");
            // Each helper looks up one object by name and adds its point variables, or logs the
            // name if no such object exists.
            variablesAinInit("AIN2");
            variablesDinInit("DIN1");
            variablesDinInit("DIN2");
            variablesDinInit("DIN3");
            variablesDinInit("DIN4");
            variablesDoutInit("DOUT1");
            variablesDoutInit("DOUT2");
            variablesSysInit("SYS");
            variablesGsmInit("GSM");

            // The filter keys equal the enum member names, so ParseRtuProcessFilterId on a key
            // returns the same id that its filter was given.
            _filters.Add("SCL", new RtuProcessFilter(this, RtuProcessFilterId.SCL, true, "SCL", "Scale", "Scale Transform"));
            _filters.Add("AVG", new RtuProcessFilter(this, RtuProcessFilterId.AVG, false, "AVG", "Average", "Average Filter"));
            _filters.Add("DLT", new RtuProcessFilter(this, RtuProcessFilterId.DLT, false, "DLT", "Delta", "Delta Filter"));

            // The scan below matches the dictionary key, not the fourth argument. AND is found
            // from ID_PROCESS_FUN_AND_..., not from a BIT_AND part.
            _process.Add("BIT", new RtuProcessFunction(this, RtuProcessFunctionId.BIT, "BIT", "BIT", "State Bits Test"));
            _process.Add("AND", new RtuProcessFunction(this, RtuProcessFunctionId.AND, "AND", "BIT_AND", "State Bits AND"));
            _process.Add("OR", new RtuProcessFunction(this, RtuProcessFunctionId.OR, "OR", "BIT_OR", "State Bits OR"));
            _process.Add("CMP", new RtuProcessFunction(this, RtuProcessFunctionId.CMP, "CMP", "CMP", "Analog Compare"));
            _process.Add("THR", new RtuProcessFunction(this, RtuProcessFunctionId.THR, "THR", "THR", "Analog Threshold"));
            _process.Add("CPY", new RtuProcessFunction(this, RtuProcessFunctionId.CPY, "CPY", "CPY", "Analog Copy", true));
            _process.Add("LST", new RtuProcessFunction(this, RtuProcessFunctionId.LST, "LST", "LST", "Weighted Compare Less than"));
            _process.Add("GRT", new RtuProcessFunction(this, RtuProcessFunctionId.GRT, "GRT", "GRT", "Weighted Compare Greater than"));
            _process.Add("POW", new RtuProcessFunction(this, RtuProcessFunctionId.POW, "POW", "POW", "Power Compare Greater than"));
            _process.Add("AVG", new RtuProcessFunction(this, RtuProcessFunctionId.AVG, "AVG", "AVG", "Average Greater than", true, false));
            _process.Add("DEV", new RtuProcessFunction(this, RtuProcessFunctionId.DEV, "DEV", "DEV", "Deviation Greater than", true, false));
            _process.Add("MAD", new RtuProcessFunction(this, RtuProcessFunctionId.MAD, "MAD", "MAD", "Matrix Average Deviation Greater than", true, true));

            // For ID_PROCESS_FUN_<name>_..., the split on '_' gives index 3 as the function key.
            // For example, ID_PROCESS_FUN_CMP_X splits into ID, PROCESS, FUN, CMP, X. A key that
            // itself contains '_' never matches.
            foreach (string symbol in _symbols.Keys)
            {
                if (symbol.StartsWith("ID_PROCESS_FUN_"))
                {
                    string[] names = symbol.Split('_');
                    // At least five parts are needed, so a symbol with nothing after the function
                    // name is ignored.
                    if (names.Length >= 5 && _process.ContainsKey(names[3]))
                    {
                        // The full symbol is handed to CreateInterfaceId. A function with no
                        // matching symbol gets no call.
                        _process[names[3]].CreateInterfaceId(symbol);
                    }
                }
            }
        }

        private void variablesAinInit(string objname)
        {
            // Every variables*Init helper has the same shape: look up the object, create its
            // variables in a fixed order, or log the missing name.
            if (_objects != null && _objects.ContainsKey(objname))
            {
                RtuObject obj = _objects[objname];
                // The entry found by ContainsKey is read once and checked for null before it is
                // used.
                if (obj != null)
                {
                    // Each call passes a variable name, a type label, a unit text, a value type
                    // and a log type. The MIN and MAX calls below also name a variable they refer
                    // to.
                    obj.CreatePointVariable("VAL", "S16", "µA", PointValueTypeId.Scalar, PointLogTypeId.Sample);
                    obj.CreatePointVariable("AVG", "S16", "µA", PointValueTypeId.Scalar, PointLogTypeId.Sample);
                    // MIN and MAX pass "AVG" as their last argument, so they refer to the AVG
                    // variable created on the line above. That variable has to be created first.
                    obj.CreatePointVariable("MIN", "S16", "µA", PointValueTypeId.Scalar, PointLogTypeId.Sample, "AVG");
                    obj.CreatePointVariable("MAX", "S16", "µA", PointValueTypeId.Scalar, PointLogTypeId.Sample, "AVG");
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Object " + objname + " Not Found");
            }
        }

        private void variablesDinInit(string objname)
        {
            if (_objects != null && _objects.ContainsKey(objname))
            {
                RtuObject obj = _objects[objname];
                if (obj != null)
                {
                    obj.CreatePointVariable("DELTA", "S32", "Pulses", PointValueTypeId.Scalar, PointLogTypeId.Delta);
                    // TOT and CNT are integrals over DELTA, so DELTA must be created before them.
                    obj.CreatePointVariable("TOT", "S32", "Pulses", PointValueTypeId.Integral, PointLogTypeId.Summa, "DELTA");
                    // TOT and CNT get the same settings, and both refer to DELTA.
                    obj.CreatePointVariable("CNT", "S32", "Pulses", PointValueTypeId.Integral, PointLogTypeId.Summa, "DELTA");
                    // WRK is a seconds value logged as time, and it does not refer to DELTA.
                    obj.CreatePointVariable("WRK", "S32", "Seconds", PointValueTypeId.Seconds, PointLogTypeId.Time);
                    obj.CreatePointVariable("STS", "U16", "State", PointValueTypeId.Boolean, PointLogTypeId.Sample);
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Object " + objname + " Not Found");
            }
        }

        private void variablesDoutInit(string objname)
        {
            if (_objects != null && _objects.ContainsKey(objname))
            {
                RtuObject obj = _objects[objname];
                if (obj != null)
                {
                    // A digital output gets only a boolean state variable, sampled like DIN STS.
                    obj.CreatePointVariable("STS", "U16", "State", PointValueTypeId.Boolean, PointLogTypeId.Sample);
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Object " + objname + " Not Found");
            }
        }

        private void variablesSysInit(string objname)
        {
            if (_objects != null && _objects.ContainsKey(objname))
            {
                RtuObject obj = _objects[objname];
                if (obj != null)
                {
                    // POW and VBAT are boolean states on the SYS object, sampled the same way as
                    // the DIN and DOUT STS variables.
                    obj.CreatePointVariable("POW", "U16", "State", PointValueTypeId.Boolean, PointLogTypeId.Sample);
                    obj.CreatePointVariable("VBAT", "U16", "State", PointValueTypeId.Boolean, PointLogTypeId.Sample);
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Object " + objname + " Not Found");
            }
        }

        private void variablesGsmInit(string objname)
        {
            if (_objects != null && _objects.ContainsKey(objname))
            {
                RtuObject obj = _objects[objname];
                if (obj != null)
                {
                    // DBM is a signed 16-bit scalar on the GSM object, with "State" as its unit
                    // text.
                    obj.CreatePointVariable("DBM", "S16", "State", PointValueTypeId.Scalar, PointLogTypeId.Sample);
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Object " + objname + " Not Found");
            }
        }   

        public void DebugSaveRegs(string name = "")
        {
            ProjectManager.IsDebugging();
        }
    }
}
