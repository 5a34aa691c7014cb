/*
 * Loads the RTU model description from an XML file in the application directory and keeps the
 * lookup tables built from it: actions, combined actions, conditions, control block names, limits
 * and embedded variable names. The constructor runs loadRTU, so every later method can rely on xml
 * and those tables being filled. CreateTimes and PopulateFastCommands build further collections on
 * demand from the limits and the XML. ScanModbusTags keeps the Modbus list in step with the bus
 * master tags. The DIN and logger methods read and write parameters of project data items that are
 * looked up by name through the project manager.
 */
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Data;
using BraroVan.Easy.Project.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Text.RegularExpressions;

namespace BraroVan.Easy.Project
{
    public class EasyRTUModel
    {
        /// <summary>
        /// Model file path, relative to the application base directory that the constructor stores
        /// in path.
        /// </summary>
        protected const string metaFW = "models\\easy.model";
        protected XmlDocument xml;
        protected string path;

        protected string _machineID = "";
        protected string _machineFW = "";
        protected string _machineHW = "";

        /// <summary>
        /// These are defaults only; loadRTU overwrites all three limits from the model file.
        /// </summary>
        protected int _EVENT_CONTROL_MAX = 32;
        protected int _EVENT_TRIGGERS_MAX = 4;
        protected int _EVENT_CALENDARS_MAX = 2;

        /// <summary>
        /// Number of virtual user groups that loadRTU creates, keyed 0 to 28.
        /// </summary>
        protected int _VRITUAL_USER_GROUPS = 29;

        protected int elementIndex = 0;
        protected int actionIndex = 0;
        protected int eventIndex = 0;
        protected int chainsIndex = 0;

        protected Dictionary<string, EasyAction> _actionList = new Dictionary<string, EasyAction>();
        /// <summary>
        /// The combined and conditions maps hold each CODE/VALUE pair in both directions, so a
        /// lookup works with either side.
        /// </summary>
        protected Dictionary<string, string> _combinedList = new Dictionary<string, string>();
        protected Dictionary<string, string> _conditionsList = new Dictionary<string, string>();

        protected Dictionary<int, RTUTimer> _timerList = new Dictionary<int, RTUTimer>();
        protected Dictionary<int, RTUTimer> _calendarList = new Dictionary<int, RTUTimer>();

        protected Dictionary<string, RTUModbus> _modbusList = new Dictionary<string, RTUModbus>();
        protected Dictionary<int, RTUFastCommad> _fastcommands = new Dictionary<int, RTUFastCommad>();
        protected Dictionary<int, RTUFastCommad> _assignedfastcommands = new Dictionary<int, RTUFastCommad>();

        /// <summary>
        /// These properties return the live dictionaries, so any change a caller makes changes the
        /// model itself.
        /// </summary>
        public Dictionary<string, EasyAction> ActionList { get { return _actionList; } }
        public Dictionary<string, string> ConditionsList { get { return _conditionsList; } }
        public Dictionary<string, string> CombinedList { get { return _combinedList; } }

        public Dictionary<int, RTUTimer> Timers { get { return _timerList; } }
        public Dictionary<int, RTUTimer> Calendars { get { return _calendarList; } }
        public Dictionary<string, RTUModbus> Modbus { get { return _modbusList; } }
        public Dictionary<int, RTUFastCommad> FastCommands { get { return _fastcommands; } }
        public Dictionary<int, RTUFastCommad> AssignedFastCommands { get { return _assignedfastcommands; } }

        protected string _EVENT_CONTROL_BLOCK;
        protected string _MESSAGE_BLOCK;
        protected string _TIMER_BLOCK;
        protected string _CALENDAR_BLOCK;
        protected string _MBUS_BLOCK;
        protected string _MBUS_PROCESS_BIT_BLOCK;
        protected string _MBUS_PROCESS_THR_BLOCK;

        public int actionIdx {
            get { return actionIndex; }
            set { actionIndex = value; }
        }
        public int eventIdx {
            get { return eventIndex; }
            set { eventIndex = value; }
        }

        public int EVENT_CONTROL_MAX {
            get { return _EVENT_CONTROL_MAX; }
            set { _EVENT_CONTROL_MAX = value; }
        }
        public int EVENT_TRIGGERS_MAX {
            get { return _EVENT_TRIGGERS_MAX; }
            set { _EVENT_TRIGGERS_MAX = value; }
        }
        public int EVENT_CALENDARS_MAX {
            get { return _EVENT_CALENDARS_MAX; }
            set { _EVENT_CALENDARS_MAX = value; }
        }

        public string EVENT_CONTROL_BLOCK {
            get { return _EVENT_CONTROL_BLOCK; }
            set { _EVENT_CONTROL_BLOCK = value; }
        }

        public string EVENT_MESSAGE_BLOCK {
            get { return _MESSAGE_BLOCK; }
            set { _MESSAGE_BLOCK = value; }
        }

        public string TIMER_BLOCK {
            get { return _TIMER_BLOCK; }
        }

        public string CALENDAR_BLOCK {
            get { return _CALENDAR_BLOCK; }
        }

        public string MBUS_BLOCK {
            get { return _MBUS_BLOCK; }
        }

        public string MBUS_PROCESS_BIT_BLOCK {
            get { return _MBUS_PROCESS_BIT_BLOCK; }
        }

        public string MBUS_PROCESS_THR_BLOCK {
            get { return _MBUS_PROCESS_THR_BLOCK; }
        }

        protected ProjectManager _ProjectManager;

        public EasyRTUModel(ProjectManager ProjectManager)
        {
            _ProjectManager = ProjectManager;
            path = AppDomain.CurrentDomain.BaseDirectory;
            loadRTU();
        }

        /// <summary>
        /// Every XPath used here must exist in the file. SelectSingleNode returns null for a
        /// missing node, and the member access that follows then throws.
        /// </summary>
        protected void loadRTU()
        {
            XmlNodeList list = null;
			
			xml = new XmlDocument();
			// A null resolver stops the document from fetching external resources, such as a DTD
			// that the file references.
			xml.XmlResolver = null;
			xml.LoadXml(new StreamReader (path + metaFW).ReadToEnd());
			
			// The None action is added before the file's actions, so a STATIC action with code N
			// would fail as a duplicate key.
			_actionList.Add("N", new EasyAction() { Code = "N", Label = "None" });
			
			list = (xml.SelectSingleNode ("/RTU/ACTIONS/STATIC") as XmlElement).GetElementsByTagName ("ACTION");
			if (list!=null) {
				foreach (XmlNode node in list) {
					_actionList.Add (node.Attributes["CODE"].Value, new EasyAction() { 
						Code = node.Attributes["CODE"].Value, 
						Label = node.Attributes["NAME"].Value, 
						Timed = Convert.ToBoolean(node.Attributes["TIMED"].Value)});
				}
			}
			
			list = (xml.SelectSingleNode ("/RTU/ACTIONS/COMBINED") as XmlElement).GetElementsByTagName ("ACTION");
			if (list!=null) {
				foreach (XmlNode node in list) {
					// Because both directions are stored, a CODE equal to any VALUE already added,
					// or to its own VALUE, makes Add throw.
					_combinedList.Add(node.Attributes["CODE"].Value, node.Attributes["VALUE"].Value);
					_combinedList.Add(node.Attributes["VALUE"].Value, node.Attributes["CODE"].Value);
				}
			}
			
			list = (xml.SelectSingleNode ("/RTU/CONDITIONS") as XmlElement).GetElementsByTagName ("CONDITION");
			if (list!=null) {
				foreach (XmlNode node in list) {
					_conditionsList.Add(node.Attributes["CODE"].Value, node.Attributes["VALUE"].Value);
					_conditionsList.Add(node.Attributes["VALUE"].Value, node.Attributes["CODE"].Value);
				}
			}

            _machineID = xml.SelectSingleNode("/RTU/MODEL/NAME").InnerText;
            _machineFW = xml.SelectSingleNode("/RTU/MODEL/FIRMWARE").InnerText;
            _machineHW = xml.SelectSingleNode("/RTU/MODEL/HARDWARE").InnerText;

            _MESSAGE_BLOCK = xml.SelectSingleNode("/RTU/CONTROL/MESSAGE-BLOCK").InnerText;
            _EVENT_CONTROL_BLOCK = xml.SelectSingleNode("/RTU/CONTROL/EVENT-CONTROL").InnerText;
            _TIMER_BLOCK = xml.SelectSingleNode("/RTU/CONTROL/TIMER-BLOCK").InnerText;
            _CALENDAR_BLOCK = xml.SelectSingleNode("/RTU/CONTROL/CALENDAR-BLOCK").InnerText;
            _MBUS_BLOCK = xml.SelectSingleNode("/RTU/CONTROL/MBUS-CONTROL").InnerText;
            _MBUS_PROCESS_BIT_BLOCK = xml.SelectSingleNode("/RTU/CONTROL/MBUS-PROCESS-BIT").InnerText;
            _MBUS_PROCESS_THR_BLOCK = xml.SelectSingleNode("/RTU/CONTROL/MBUS-PROCESS-THR").InnerText;

            // Convert.ToInt16 throws if the text is not a number within the Int16 range.
            _EVENT_CONTROL_MAX = Convert.ToInt16(xml.SelectSingleNode("/RTU/CONTROL/EVENT-CONTROL-MAX").InnerText);
            _EVENT_TRIGGERS_MAX = Convert.ToInt16(xml.SelectSingleNode("/RTU/CONTROL/EVENT-TRIGGERS-MAX").InnerText);
            _EVENT_CALENDARS_MAX = Convert.ToInt16(xml.SelectSingleNode("/RTU/CONTROL/EVENT-CALENDARS-MAX").InnerText);

            UserGroups = new Dictionary<int, VirtualUserGroup>();
            // For example, k = 0 gives ID 0 named Group1, and the last group is ID 28 named
            // Group29.
            for (int k = 0; k < _VRITUAL_USER_GROUPS;k++ )
                UserGroups.Add(k, new VirtualUserGroup() { ID = k, Name = String.Format("Group{0}", k + 1) });

            string s = xml.SelectSingleNode("/RTU/VARIABLES/EMBED").InnerText;
            // Split does not trim, so a name written with spaces after a comma keeps them, and
            // IsEmbedVar must then match those spaces exactly.
            foreach (string k in s.Split(','))
            {
                _embed_variables.Add(k);
            }
        }

        protected List<string> _embed_variables = new List<string>();

        public List<AlarmChain> alarmsChains = new List<AlarmChain>();
        public Dictionary<int, VirtualUserGroup> UserGroups =
            new Dictionary<int, VirtualUserGroup>();
        public List<VirtualUser> Users = new List<VirtualUser>();
        public string[] Units = new string[] { "A", "mA", "µA", "V", "mV", "W", "J", "cal", "min", "s", "Hz", "g", "Kg", "C", "Pa", "m", "m/s", "m3", "m3/h", "rpm", "atm", "bar", "Pa", "°C", "°F", "°k", "°r" };

        /// <summary>
        /// Builds EVENT_TRIGGERS_MAX timers and EVENT_CALENDARS_MAX calendars, keyed from 0. Add
        /// throws on an existing key, so calling this a second time without emptying the lists
        /// fails. The window manager is bound to the graph only after both lists are filled.
        /// </summary>
        public void CreateTimes() {
            for (int k = 0; k < _EVENT_TRIGGERS_MAX; k++)
                _timerList.Add(k, addTimer(_TIMER_BLOCK, 0, k));

            for (int k = 0; k < _EVENT_CALENDARS_MAX; k++)
                _calendarList.Add(k, addTimer(_CALENDAR_BLOCK, 1, k));

            _ProjectManager.WindowManager.BindToGraph(_ProjectManager.Graph);
        }

        /// <summary>
        /// Type 0 makes a trigger timer and any other type makes a calendar. For example, type 0
        /// with i = 2 gives the name TIMER 3 and data labelled TMR 3. Every new timer starts
        /// disabled.
        /// </summary>
        public RTUTimer addTimer(string block, int type, int i)
        {
            string name = "";
            string baseName = "";
            IProjectData data = null;
               
            if (type == 0)
            {
                name = "TIMER " + (i + 1).ToString();
                baseName = "TMR " + (i + 1).ToString();
                data = new GraphNodeTriggerControlData(null, baseName, baseName, baseName, "", "");
            }
            else
            {
                name = "CALENDAR " + (i + 1).ToString();
                baseName = "CAL " + (i + 1).ToString();
                data = new GraphNodeCalendarControlData(null, baseName, baseName, baseName, "","",this._ProjectManager.RtuModel); 
            }

            return new RTUTimer()
            {
                Type = type,
                Enabled = false,
                Name = name,
                Data = data
            };
        }

        /// <summary>
        /// Resets only the index counters; the timer, calendar, Modbus and fast command lists are
        /// left as they are.
        /// </summary>
        internal void Clear()
        {
            elementIndex = 0;
            actionIndex=0;
            eventIndex=0;
            chainsIndex=0;
            eventIdx = 0;
        }

        /// <summary>
        /// Builds the text from the item's edge flag and the system NPN flag, giving for example
        /// "Normally Close, NPN".
        /// </summary>
        public string DIN_CFG(string name)
        {
            string config = "";
            IProjectData data = _ProjectManager.GetData(name);

            config = data.Params.GetValueBoolean("DIN.FLG.EDGE") ? "Normally Close" : "Normally Open";
            config += ((ShelfConfigSysData)_ProjectManager.ConfigShelfModel.GetItem("CFG.SYS").Data).Params.GetValueBoolean("IO.FLG.NPN") ? ", NPN" : ", PNP";

            return config;
        }

        /// <summary>
        /// Stores the duration as total seconds: 1 day, 2 hours, 3 minutes and 4 seconds give 86400
        /// + 7200 + 180 + 4 = 93784. The sum is computed in int, so it must stay within the Int32
        /// range.
        /// </summary>
        public void Worktime(string name, int WorkDays, int WorkHours, int WorkMinutes, int WorkSeconds)
        {
            IProjectData data = _ProjectManager.GetData(name);
            data.Params.SetValueBoolean("DIN.WORK.ENABLE", true);

            data.Params.SetValueS32("DIN.WORK.TOUT",
                WorkDays * 24 * 3600 +
                WorkHours * 3600 +
                WorkMinutes * 60 +
                WorkSeconds);
        }

        /// <summary>
        /// Scales value by 10 to the power of the item's digit count and stores it at threshold
        /// index 0; with 2 digits, 15 becomes 1500. The decimal to int cast throws
        /// OverflowException if the scaled value does not fit.
        /// </summary>
        public void DINTOTALTHR(string name, int value)
        {
            IProjectData data = _ProjectManager.GetData(name);
            int miliq = (int)data.Params.GetValueU32("DIN.CFG.UT.DIGITS");
            decimal decimalValue = (decimal)Math.Pow(10, miliq);
            data.Params.SetValueS32("DIN.THRESHOLD", 0, (int)((decimal)value * decimalValue));
        }

        /// <summary>
        /// Uses the same scaling as DINTOTALTHR but writes to threshold index 1.
        /// </summary>
        public void DINPARTALTHR(string name, int value)
        {
            IProjectData data = _ProjectManager.GetData(name);
            int miliq = (int)data.Params.GetValueU32("DIN.CFG.UT.DIGITS");
            decimal decimalValue = (decimal)Math.Pow(10, miliq);
            data.Params.SetValueS32("DIN.THRESHOLD", 1, (int)((decimal)value * decimalValue));
        }

        /// <summary>
        /// cnd 0 turns delta on with over off, 1 turns both on, and 2 turns both off; any other
        /// value leaves both flags unchanged. In every case delta is enabled and the scaled
        /// threshold is written.
        /// </summary>
        public void DINDELTATHR(string name, int value, int cnd)
        {
            IProjectData data = _ProjectManager.GetData(name);
            int miliq = (int)data.Params.GetValueU32("DIN.CFG.UT.DIGITS");
            decimal decimalValue = (decimal)Math.Pow(10, miliq);
            switch (cnd)
            {
                case 0:
                    data.Params.SetValueBoolean("DIN.FLG.DELTA", true);
                    data.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", false);
                    break;
                case 1:
                    data.Params.SetValueBoolean("DIN.FLG.DELTA", true);
                    data.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", true);
                    break;
                case 2:
                    data.Params.SetValueBoolean("DIN.FLG.DELTA", false);
                    data.Params.SetValueBoolean("DIN.FLG.DELTA.OVER", false);
                    break;
            }
            data.Params.SetValueBoolean("DIN.DELTA.ENABLE", true);
            data.Params.SetValueS32("DIN.DELTA.THRESHOLD", (int)((decimal)value * decimalValue));
        }

        public Boolean isLoggerEnabled()
        {
            ShelfConfigLogData log = (ShelfConfigLogData)_ProjectManager.GetData("CFG.LOG");
            return log.Params.GetValueBoolean("LOG.FLG.ENABLE");
        }

        public void enableLogger()
        {
            ShelfConfigLogData log = (ShelfConfigLogData)_ProjectManager.GetData("CFG.LOG");
            // Enabling the logger also sets the slot time to 600 seconds, which LoggerSampleTime
            // reports as 10.
            log.Params.SetValueU32("RTC.TRG.SLOT.TIME", 600);
            log.Params.SetValueBoolean("LOG.FLG.ENABLE", true);
        }

        public int LoggerSampleTime()
        {
            ShelfConfigLogData log = (ShelfConfigLogData)_ProjectManager.GetData("CFG.LOG");
            // This is integer division, so the result is in whole minutes and any remainder under
            // 60 seconds is dropped.
            return (int)(log.Params.GetValueU32("RTC.TRG.SLOT.TIME") / 60);
        }

        /// <summary>
        /// Works as mark and sweep: every existing entry is marked inactive, each bus master tag
        /// then adds or reactivates its entry, and entries still inactive are removed. The key
        /// snapshot is taken before new tags are added, so only earlier entries can be removed.
        /// Removing through the snapshot also avoids changing the dictionary while its own keys are
        /// being enumerated.
        /// </summary>
        public void ScanModbusTags()
        {
            string[] k = _modbusList.Keys.ToArray();
            foreach (string tag in k)
                _modbusList[tag].Active = false;

            foreach (string tag in _ProjectManager.BusMasterModel.Tags.Keys)
            {
                BusMasterTag mbt = _ProjectManager.BusMasterModel.Tags[tag];
                if (!_modbusList.ContainsKey(tag))
                {
                    // A new tag starts as analog (Condition 1), with a threshold process condition
                    // whose parameter type is taken from the tag's data type.
                    GraphNodeProcessControlData pndata = new GraphNodeProcessControlData(null, 
                        mbt.Label + " CND", 
                        mbt.Label + " CND", 
                        mbt.Label + " CND", "", "", 
                        _ProjectManager.RtuModel.GetProcessFunction("THR"));
                    pndata.Params.SetValue("PROCESS.PRM.TYPE", mbt.DataType.Name);
                    _modbusList.Add(tag, new RTUModbus()
                    {
                        Tag = mbt,
                        Name = mbt.Label,
                        Condition = 1,
                        ConditionData = pndata,
                        Active = true
                    });
                }
                else
                    _modbusList[tag].Active = true;

                // The description is rebuilt on every scan. Condition 0 shows as DIGITAL and any
                // other value as ANALOGIC, followed by the variable type label and the bus host
                // path.
                _modbusList[tag].Description = (_modbusList[tag].Condition == 0 ? "DIGITAL: " : "ANALOGIC: ") + 
                    _modbusList[tag].Tag.VariableReference.DataType.Label + " - BUS " + _modbusList[tag].Tag.HostPath;
            }
            foreach (string tag in k)
                if (!_modbusList[tag].Active)
                    _modbusList.Remove(tag);
        }

        /// <summary>
        /// Needs xml from loadRTU. Rebuilds the list with a -1 [NONE] entry first, then adds one
        /// entry for each ACTION under ALL, keyed by its integer CODE. A repeated code, or a code
        /// of -1, makes Add throw.
        /// </summary>
        public void PopulateFastCommands()
        {
            _fastcommands.Clear();
            _fastcommands.Add(-1, new RTUFastCommad() { Code = -1, Name = "[NONE]", Id = -1, AssignedTo = -1 });

            XmlNodeList list = (xml.SelectSingleNode("/RTU/ACTIONS/ALL") as XmlElement).GetElementsByTagName("ACTION");
            if (list != null)
            {
                foreach (XmlNode node in list)
                {
                    _fastcommands.Add(
                        Convert.ToInt32(node.Attributes["CODE"].Value),
                        new RTUFastCommad()
                        {
                            Code = Convert.ToInt32(node.Attributes["CODE"].Value),
                            Name = node.Attributes["NAME"].Value,
                            Ref = node.Attributes["REF"].Value,
                            Static = Convert.ToBoolean(node.Attributes["STATIC"].Value),
                            Depend = node.Attributes["DEPEND_MODULE"].Value,
                            Id = -1,
                            Virual = true
                        });
                }
            }
        }

        /// <summary>
        /// Builds a key from "1", the first code, "2" and the second code, using N for a missing
        /// action, and looks it up in the combined list. For example, first code A and no second
        /// action give 1A2N.
        /// </summary>
        public bool ValidCombineAction(EasyAction Action1, EasyAction Action2, EasyAction Other)
        {
            string action1 = "N";
            string action2 = "N";
            string orderedkey = "NN";

            if (Action1 != null)
                action1 = Action1.Code;

            if (Action2 != null)
                action2 = Action2.Code;

            orderedkey = "1" + action1 + "2" + action2;
            return CombinedList.ContainsKey(orderedkey);
        }

        /// <summary>
        /// Exact, case-sensitive match against the names read from the EMBED list.
        /// </summary>
        public bool IsEmbedVar(string Name)
        {
            return _embed_variables.Contains(Name);
        }
    }
}
