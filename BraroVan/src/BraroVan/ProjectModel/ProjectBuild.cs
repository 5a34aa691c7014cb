/*
 * Runs a project build. Each project data item is driven through every generator pass, and the
 * items call back into the build for numbered slots (timers, triggers, calendars, processes, bus
 * master controls, phone and email users) and to emit named tags with string values. The tags
 * gather in one dictionary where the first definition wins. BuildAll can then fill every slot left
 * unused with disabled-state tags, and it writes a text file made of a timestamp, a document-type
 * header, one "#tag=value" line per tag and an additive checksum line. Errors, warnings and
 * messages are only collected during generation and are logged after the file is written.
 * ExportTagsCSV and DebugReport reuse the collected tags and messages, and Remove tears everything
 * down.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

using BraroVan.RtuModel;

namespace BraroVan.ProjectModel
{
    public class ProjectBuild
    {
        private ProjectManager _project;
        private RtuModelManager _model;

        // assigned tag IDs
        private int _assignedTimerID;
        private int _assignedTimerGroupID;
        /// <summary>
        /// Trigger IDs start at 1, unlike the other counters, so GetTriggerID never hands out 0.
        /// When no trigger is assigned, the unused-tag loop in BuildAll also starts at 1.
        /// </summary>
        private int _assignedTriggerID = 1;
        private int _assignedCalendarID;
        private int _assignedProcessConditionIndex;
        private int _assignedProcessID;
        private int _assignedEventControlID;
        private int _assignedEventMessageID;
        private int _assignedPhoneID;
        private int _assignedEmailID;
        private int _assignedBusMasterControlID;
        /// <summary>
        /// Register count of each bus master controller, indexed by controller ID.
        /// SetBusMasterControlAssignedRegs fills it and GetBusMasterControlAssignedRegIndex sums it
        /// to find where a controller's registers start.
        /// </summary>
        private int[] _assignedBusMasterRegs;

        

        /// <summary>
        /// Maps a full tag name to its value. addTag accepts only the first value for a name, and
        /// BuildAll writes these entries out.
        /// </summary>
        private Dictionary<string, string> _tags;
        /// <summary>
        /// Generators add to these three lists during the passes. They are only logged or written
        /// at the end of BuildAll or by DebugReport.
        /// </summary>
        private List<ProjectBuildError> _errors;
        private List<ProjectBuildWarning> _warnings;
        private List<ProjectBuildMessage> _msgs;

        public ProjectManager Project { get { return _project; } }
        public RtuModelManager Model { get { return _model; } }
        public ProjectSettings Settings { get { return _project.Settings; } }

        public ProjectBuild(ProjectManager project, RtuModelManager model)
        {
            _project = project;
            _model = model;

            _tags = new Dictionary<string, string>();
            _errors = new List<ProjectBuildError>();
            _warnings = new List<ProjectBuildWarning>();
            _msgs = new List<ProjectBuildMessage>();
            // bus master register assignment
            _assignedBusMasterRegs = new int[_model.MaxBusMasterControls];
            // The array is sized from _model.MaxBusMasterControls, while GetBusMasterControlID
            // checks its limit against _project.RtuModel.
            for (int i=0; i<_model.MaxBusMasterControls; i++)
            {
                _assignedBusMasterRegs[i] = 0;
            }
        }

        /// <summary>
        /// Each allocator returns the current counter and then increments it, so IDs are handed out
        /// densely from the starting value. Once the RtuModel limit is reached it returns -1 and
        /// the counter stays put. For example, with MaxRtcTimers = 2 the calls return 0, 1, -1, -1.
        /// </summary>
        public int GetTimerID()
        {
            if (_assignedTimerID < _project.RtuModel.MaxRtcTimers)
            {
                return _assignedTimerID++;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Timer group IDs share the MaxRtcTimers limit but have their own counter. BuildAll
        /// generates no disabled tags for them.
        /// </summary>
        public int GetTimerGroupID()
        {
            if (_assignedTimerGroupID < _project.RtuModel.MaxRtcTimers)
            {
                return _assignedTimerGroupID++;
            }
            else
            {
                return -1;
            }
        }

        public int GetTriggerID()
        {
            if (_assignedTriggerID < _project.RtuModel.MaxRtcTriggers)
            {
                return _assignedTriggerID++;
            }
            else
            {
                return -1;
            }
        }

        public int GetCalendarID()
        {
            if (_assignedCalendarID < _project.RtuModel.MaxRtcCalendars)
            {
                return _assignedCalendarID++;
            }
            else
            {
                return -1;
            }
        }
        
        public int GetBusMasterControlID()
        {
            if (_assignedBusMasterControlID < _project.RtuModel.MaxBusMasterControls)
            {
                return _assignedBusMasterControlID++;
            }
            else
            {
                return -1;
            }
        }
        
        /// <summary>
        /// An id at or past the array length is silently ignored. A controller whose count is never
        /// set contributes 0 to later offsets.
        /// </summary>
        public void SetBusMasterControlAssignedRegs(int id, int regs)
        {
            if (id < _assignedBusMasterRegs.Length)
            {
                _assignedBusMasterRegs[id] = regs;
            }
        }
        
        /// <summary>
        /// Returns the sum of the register counts of all lower controller IDs, which is the start
        /// offset of this controller's registers. Example: with counts [4, 2, 3], id 2 gives 4 + 2
        /// = 6 and id 0 gives 0. An id past the array also gives 0.
        /// </summary>
        public int GetBusMasterControlAssignedRegIndex(int id)
        {
            if (id < _assignedBusMasterRegs.Length)
            {
                int idx = 0;
                for (int i = 0; i < id; i++)
                {
                    idx += _assignedBusMasterRegs[i];
                }
                return idx;
            }
            else
            {
                return 0;
            }
        }

        public int GetEventControlID()
        {
            if (_assignedEventControlID < _project.RtuModel.MaxEventControls)
            {
                return _assignedEventControlID++;
            }
            else
            {
                return -1;
            }
        }

        public int GetProcessID()
        {
            if (_assignedProcessID < _project.RtuModel.MaxProcessControls)
            {
                return _assignedProcessID++;
            }
            else
            {
                return -1;
            }
        }

        public int GetProcessConditionIndex()
        {
            if (_assignedProcessConditionIndex < _project.RtuModel.MaxProcessConditions)
            {
                return _assignedProcessConditionIndex++;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Reserves a contiguous block of range condition indices and returns the first, or -1 if
        /// the block would go past MaxProcessConditions. Example: counter 5, range 3, limit 10
        /// returns 5 and moves the counter to 8. Counter 8 with range 3 returns -1 and leaves the
        /// counter at 8. A range of 0 returns the counter without moving it.
        /// </summary>
        public int GetProcessConditionIndex(int range)
        {
            int idx = -1;
            if (_assignedProcessConditionIndex + range <= _project.RtuModel.MaxProcessConditions)
            {
                idx = _assignedProcessConditionIndex;
                _assignedProcessConditionIndex += range;
            }
            return idx;
        }

        public int GetEventMessageID()
        {
            if (_assignedEventMessageID < _project.RtuModel.MaxEventMessages)
            {
                return _assignedEventMessageID++;
            }
            else
            {
                return -1;
            }
        }

        public int GetPhoneID()
        {
            if (_assignedPhoneID < _project.RtuModel.MaxPhoneUsers)
            {
                return _assignedPhoneID++;
            }
            else
            {
                return -1;
            }
        }

        public int GetEmailID()
        {
            if (_assignedEmailID < _project.RtuModel.MaxEmailUsers)
            {
                return _assignedEmailID++;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Symbol values come from the RtuModel. The disabled-tag helpers use them as base indices
        /// for condition flags.
        /// </summary>
        public uint GetSymbolU32(string symbol)
        {
            return _model.GetSymbolValueU32(symbol);
        }

        public int GetSymbolS32(string symbol)
        {
            return _model.GetSymbolValueS32(symbol);
        }

        
        public void GenerateTag(IProjectData data, string tag, string value)
        {
            addTag(data, tag, value);
        }

        /// <summary>
        /// Builds "tag.tagidx". For example ("cfg.x", 3) gives "cfg.x.3".
        /// </summary>
        public void GenerateTag(IProjectData data, string tag, int tagidx, string value)
        {
            StringBuilder tagfull = new StringBuilder();
            tagfull.Append(tag);
            tagfull.Append(".");
            tagfull.Append(tagidx.ToString());
            addTag(data, tagfull.ToString(), value);
        }

        /// <summary>
        /// Prefix and tag are joined with no dot, so the tag argument carries its own leading dot.
        /// For example ("cfg.ev", ".cnd_flags", 12) in the next overload gives
        /// "cfg.ev.cnd_flags.12".
        /// </summary>
        public void GenerateTag(IProjectData data, string prefix, string tag, string value)
        {
            StringBuilder tagfull = new StringBuilder();
            tagfull.Append(prefix);
            tagfull.Append(tag);
            addTag(data, tagfull.ToString(), value);
        }

        public void GenerateTag(IProjectData data, string prefix, string tag, int tagidx, string value)
        {
            StringBuilder tagfull = new StringBuilder();
            tagfull.Append(prefix);
            tagfull.Append(tag);
            tagfull.Append(".");
            tagfull.Append(tagidx.ToString());
            addTag(data, tagfull.ToString(), value);
        }

        /// <summary>
        /// Builds "prefix.prefixidx" followed by tag. For example ("cfg.users.sms", 3, ".group")
        /// gives "cfg.users.sms.3.group".
        /// </summary>
        public void GenerateTag(IProjectData data, string prefix, int prefixidx, string tag, string value)
        {
            StringBuilder tagfull = new StringBuilder();
            tagfull.Append(prefix);
            tagfull.Append(".");
            tagfull.Append(prefixidx.ToString());
            tagfull.Append(tag);
            addTag(data, tagfull.ToString(), value);
        }

        public void GenerateTag(IProjectData data, string prefix, int prefixidx, string tag, int tagidx, string value)
        {
            StringBuilder tagfull = new StringBuilder();
            tagfull.Append(prefix);
            tagfull.Append(".");
            tagfull.Append(prefixidx.ToString());
            tagfull.Append(tag);
            tagfull.Append(".");
            tagfull.Append(tagidx.ToString());
            addTag(data, tagfull.ToString(), value);
        }

        /// <summary>
        /// Appends the tag index and sub-index, each after a dot. For example ("reg.prm", 2, ".w",
        /// 4, 1) gives "reg.prm.2.w.4.1".
        /// </summary>
        public void GenerateTag(IProjectData data, string prefix, int prefixidx, string tag, int tagidx, int tagsubidx, string value)
        {
            StringBuilder tagfull = new StringBuilder();
            tagfull.Append(prefix);
            tagfull.Append(".");
            tagfull.Append(prefixidx.ToString());
            tagfull.Append(tag);
            tagfull.Append(".");
            tagfull.Append(tagidx.ToString());
            tagfull.Append(".");
            tagfull.Append(tagsubidx.ToString());
            addTag(data, tagfull.ToString (), value);
        }

        /// <summary>
        /// The subtag is appended straight after the tag index with no dot. For example ("a", 1,
        /// ".b", 2, ".c") gives "a.1.b.2.c".
        /// </summary>
        public void GenerateTag(IProjectData data, string prefix, int prefixidx, string tag, int tagidx, string subtag, string value)
        {
            StringBuilder tagfull = new StringBuilder();
            tagfull.Append(prefix);
            tagfull.Append(".");
            tagfull.Append(prefixidx.ToString());
            tagfull.Append(tag);
            tagfull.Append(".");
            tagfull.Append(tagidx.ToString());
            tagfull.Append(subtag);
            addTag(data, tagfull.ToString(), value);
        }
        
        /// <summary>
        /// Like the previous overload but with ".subtagidx" added, so ("a", 1, ".b", 2, ".c", 5)
        /// gives "a.1.b.2.c.5".
        /// </summary>
        public void GenerateTag(IProjectData data, string prefix, int prefixidx, string tag, int tagidx, string subtag, int subtagidx, string value)
        {
            StringBuilder tagfull = new StringBuilder();
            tagfull.Append(prefix);
            tagfull.Append(".");
            tagfull.Append(prefixidx.ToString());
            tagfull.Append(tag);
            tagfull.Append(".");
            tagfull.Append(tagidx.ToString());
            tagfull.Append(subtag);
            tagfull.Append(".");
            tagfull.Append(subtagidx.ToString());
            addTag(data, tagfull.ToString(), value);
        }

        /// <summary>
        /// The subsubtag is appended with no dot after the subtag index, so its own leading dot is
        /// needed to keep the name segmented.
        /// </summary>
        public void GenerateTag(IProjectData data, string prefix, int prefixidx, string tag, int tagidx, string subtag, int subtagidx, string subsubtag, string value)
        {
            StringBuilder tagfull = new StringBuilder();
            tagfull.Append(prefix);
            tagfull.Append(".");
            tagfull.Append(prefixidx.ToString());
            tagfull.Append(tag);
            tagfull.Append(".");
            tagfull.Append(tagidx.ToString());
            tagfull.Append(subtag);
            tagfull.Append(".");
            tagfull.Append(subtagidx.ToString());
            tagfull.Append(subsubtag);
            addTag(data, tagfull.ToString(), value);
        }

        

        /// <summary>
        /// A null message is dropped. Any error recorded before or during BuildAll makes it return
        /// false.
        /// </summary>
        public void AddErrorMessage(string msg)
        {
            if (msg != null)
            {
                _errors.Add(new ProjectBuildError(msg, null));
            }
        }

        /// <summary>
        /// The pair is dropped entirely when either argument is null, so a message without a node
        /// name has to go through the one-argument overload. The warning and message variants
        /// follow the same rule.
        /// </summary>
        public void AddErrorMessage(string msg, string nodename)
        {
            if ((msg != null) && (nodename != null))
            {
                _errors.Add(new ProjectBuildError(msg, nodename));
            }
        }

        public void AddWarningMessage(string msg)
        {
            if (msg != null)
            {
                _warnings.Add(new ProjectBuildWarning(msg, null));
            }
        }

        public void AddWarningMessage(string msg, string nodename)
        {
            if ((msg != null) && (nodename != null))
            {
                _warnings.Add(new ProjectBuildWarning(msg, nodename));
            }
        }

        public void AddMessage(string msg)
        {
            if (msg != null)
            {
                _msgs.Add(new ProjectBuildMessage(msg, null));
            }
        }

        public void AddMessage(string msg, string nodename)
        {
            if ((msg != null) && (nodename != null))
            {
                _msgs.Add(new ProjectBuildMessage(msg, nodename));
            }
        }

        /// <summary>
        /// Returns true only if the output file opened and no error was recorded. Steps in order:
        /// open the file, write a timestamp, clear the model's tag registers, run every generator
        /// pass over every item, optionally fill unused slots, then write the header, tag lines and
        /// checksum. After that it logs errors, warnings, messages and the elapsed time. A null
        /// prjdata, or a file that cannot be opened, returns false without running any pass.
        /// </summary>
        public bool BuildAll(SortedDictionary<string, IProjectData> prjdata, string filename)
        {
            StreamWriter sw;
            DateTime dtstart;
            DateTime dtstop;
            DateTime now;
            TimeSpan ts;
            uint crc;
            bool build;

            build = false;

            if (prjdata != null)
            {
                sw = null;
                try
                {
                    sw = new StreamWriter(filename);
                }
                catch (Exception ex)
                {
                    // An open failure is both logged and added to _errors, so a later DebugReport
                    // on this build includes it.
                    _project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, ex.Message);
                    AddErrorMessage(ex.Message);
                }

                if (sw != null)
                {
                    StreamWriter sw1 = sw;
                    now = DateTime.Now;

                    // The timestamp line comes before the header and is not included in the
                    // checksum.
                    sw1.Write(now.ToString() + "\n");
                    
                    dtstart = DateTime.Now;
                    _project.AddLog(ProjectLogLevel.Info, ProjectLogSender.Build, "Build Start " + dtstart.ToString());
                    _project.AddLog(ProjectLogLevel.Info, ProjectLogSender.Build, filename);

                    // Registers are cleared before generation because the tag loop below
                    // re-populates the model through SetTagValue.
                    _model.ClearTagRegisters();

                    build = true;

                    // Code Generation Passes

                    foreach (ProjectDataGeneratorPass pass in Enum.GetValues(typeof(ProjectDataGeneratorPass)))
                    {
                        // Passes run in the order Enum.GetValues returns, which is ascending by
                        // underlying value. Every non-null item finishes one pass before any item
                        // starts the next.
                        foreach (IProjectData data in prjdata.Values)
                        {
                            if (data != null)
                            {
                                data.Generate(this, pass);
                            }
                        }
                    }

                    // By now each counter holds the first ID never handed out, so these loops
                    // cover exactly the remaining slots up to each model limit. The disabled tags
                    // go through addTag, so a name an item already defined keeps the item's value
                    // and only logs a duplicate warning.
                    if (_project.Settings.IsBuildUnusedTags)
                    {
                        for (int i = _assignedPhoneID; i < _project.RtuModel.MaxPhoneUsers; i++)
                        {
                            generatePhoneDisabledTags(this, i);
                        }
                        for (int i = _assignedEmailID; i < _project.RtuModel.MaxEmailUsers; i++)
                        {
                            generateEmailDisabledTags(this, i);
                        }
                        for (int i = _assignedTimerID; i < _project.RtuModel.MaxRtcTimers; i++)
                        {
                            generateTimerDisabledTags(this, i);
                        }
                        for (int i = _assignedTriggerID; i < _project.RtuModel.MaxRtcTriggers; i++)
                        {
                            generateTriggerDisabledTags(this, i);
                        }
                        for (int i = _assignedCalendarID; i < _project.RtuModel.MaxRtcCalendars; i++)
                        {
                            generateCalendarDisabledTags(this, i);
                        }
                        for (int i = _assignedBusMasterControlID; i < _project.RtuModel.MaxBusMasterControls; i++)
                        {
                            generateBusMasterDisabledTags(this, i);
                        }
                        for (int i = _assignedProcessID; i < _project.RtuModel.MaxProcessControls; i++)
                        {
                            generateProcessControlDisabledTags(this, i);
                        }
                        for (int i = _assignedProcessConditionIndex; i < _project.RtuModel.MaxProcessConditions; i++)
                        {
                            generateProcessConditionDisabledTags(this, i);
                        }
                        for (int i = _assignedEventControlID; i < _project.RtuModel.MaxEventControls; i++)
                        {
                            generateEventControlDisabledTags(this, i);
                        }
                    }

                    // The checksum is a plain sum of the bytes of the tag lines, not a polynomial
                    // CRC. Because addition does not depend on order, the sum does not depend on
                    // the order the tags are enumerated in.
                    crc = 0;
                    // file header
                    if (_project.Settings.PublishOption.Document == ProjectBuildDocumentType.Application)
                    {
                        // Exactly one header line is written per document type. Any other value
                        // writes no header.
                        sw.Write(".A\n");
                    }
                    else if (_project.Settings.PublishOption.Document == ProjectBuildDocumentType.Program)
                    {
                        sw.Write(".P\n");
                    }
                    else if (_project.Settings.PublishOption.Document == ProjectBuildDocumentType.Config)
                    {
                        sw.Write(".C\n");
                    }
                    // build tags
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (KeyValuePair<string, string> t in _tags)
                        {
                            // The model is updated for every tag before the null check. addTag
                            // already rejects null values, so in practice every entry is written.
                            _model.SetTagValue(t.Key, t.Value);

                            if (t.Value != null)
                            {
                                sb.Clear();
                                sb.AppendFormat("#{0}={1}\n", t.Key, t.Value);
                                // Each line is converted to ASCII once, and the same bytes are
                                // both summed and written, so the checksum matches the file.
                                // Characters outside ASCII become '?' in both.
                                byte[] b = Encoding.ASCII.GetBytes(sb.ToString());
                                foreach (byte bb in b)
                                {
                                    // The sum is unsigned and wraps modulo 2^32. Example: the line
                                    // "#A=1\n" adds 35 + 65 + 61 + 49 + 10 = 220, giving
                                    // ".0x000000DC" if it were the only tag.
                                    crc += bb;
                                }
                                sw.Write(Encoding.ASCII.GetString(b));
                            }
                        }
                        // The checksum is written as eight uppercase hex digits after ".0x".
                        sw.Write(".0x" + crc.ToString("X8") + "\n");
                    }
                    // output errors
                    foreach (ProjectBuildError error in _errors)
                    {
                        // Any recorded error makes the build fail, even though the output file has
                        // already been fully written.
                        build = false;
                        _project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Element, error.Message, error.NodeName);
                    }
                    // output warnings
                    foreach (ProjectBuildWarning warning in _warnings)
                    {
                        _project.AddLog(ProjectLogLevel.Warning, ProjectLogSender.Element, warning.Message, warning.NodeName);

                    }
                    // output message
                    foreach (ProjectBuildMessage msg in _msgs)
                    {
                        _project.AddLog(ProjectLogLevel.Notice, ProjectLogSender.Build, msg.Message, msg.NodeName);

                    }

                    dtstop = DateTime.Now;
                    ts = dtstop - dtstart;
                    // The fields are not zero-padded, so 2 seconds and 45 milliseconds log as
                    // "0:0:2.45".
                    _project.AddLog(ProjectLogLevel.Info, ProjectLogSender.Build, "Time elapsed " + ts.Hours + ":" + ts.Minutes + ":" + ts.Seconds + "." + ts.Milliseconds);

                    sw.Close();
                }
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Build, "Null Graph");
            }

            return build;
        }

        /// <summary>
        /// Writes one "name;value;register" line per tag, where the register is the one the model
        /// maps to the tag's Modbus address. This is only meaningful after BuildAll has filled
        /// _tags. It also pushes every value into the model again.
        /// </summary>
        public void ExportTagsCSV(string filename)
        {
            StreamWriter sw;
            
            sw = null;
            try
            {
                sw = new StreamWriter(filename);
            }
            catch (Exception ex)
            {
                _project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, ex.Message);
            }

            if (sw != null)
            {
                // build tags
                RtuModbusRegister mbreg;
                foreach (KeyValuePair<string, string> t in _tags)
                {
                    _model.SetTagValue(t.Key, t.Value);

                    if (t.Value != null)
                    {

                        mbreg = _model.GetRegister(_model.GetTagModbusAddress(t.Key));
                        sw.WriteLine(t.Key + ";" + t.Value + ";"+ mbreg.ToString());
                    }
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Writes every error, warning and message through their ToString, so each line starts with
        /// "ERR:", "WRN:" or "MSG:". Node names are not written.
        /// </summary>
        public void DebugReport(string filename)
        {
            StreamWriter sw;

            sw = null;
            try
            {
                sw = new StreamWriter(filename);
            }
            catch (Exception ex)
            {
                _project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Modbus, ex.Message);
            }

            if (sw != null)
            {
                // output errors
                foreach (ProjectBuildError error in _errors)
                {
                    sw.WriteLine(error.ToString());
                }
                // output warnings
                foreach (ProjectBuildWarning warning in _warnings)
                {
                    sw.WriteLine(warning.ToString());

                }
                // output message
                foreach (ProjectBuildMessage msg in _msgs)
                {
                    sw.WriteLine(msg.ToString());

                }
                sw.Close();
            }
        }

        /// <summary>
        /// Releases everything. The instance cannot be used afterwards, because every method that
        /// touches the project, model, tags or lists would hit a null field.
        /// </summary>
        public void Remove()
        {
            _project = null;
            _model = null;
            if (_tags != null)
            {
                _tags.Clear();
                _tags = null;
            }
            if (_errors != null)
            {
                foreach (ProjectBuildError n in _errors)
                {
                    n.Remove();
                }
                _errors.Clear();
                _errors = null;
            }
            if (_warnings != null)
            {
                foreach (ProjectBuildWarning n in _warnings)
                {
                    n.Remove();
                }
                _warnings.Clear();
                _warnings = null;
            }
            if (_msgs != null)
            {
                foreach (ProjectBuildMessage n in _msgs)
                {
                    n.Remove();
                }
                _msgs.Clear();
                _msgs = null;
            }
            _assignedBusMasterRegs = null;
        }

        /// <summary>
        /// The single entry point for storing a tag. Only a non-null name with a non-null value is
        /// stored, and an empty string counts as a value. A null name, a null value or a name
        /// already present only logs a warning, attributed to the item when data is given.
        /// </summary>
        private void addTag(IProjectData data, string tag, string value)
        {
            if (tag != null)
            {
                if (value != null)
                {
                    if (!_tags.ContainsKey(tag))
                    {
                        _tags.Add(tag, value);
                        // With build tracing on, each accepted tag is also recorded in the item's
                        // Params as a debug tag and logged at Debug level.
                        if (_project.Settings.IsBuildTrace)
                        {
                            if (data != null)
                            {
                                data.Params.AddDebugTag(tag, value);
                                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Element, "(" + data.Label + ") " + tag + " = " + value, data.Name);
                            }
                            else
                            {
                                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Build, tag + " = " + value);
                            }
                        }
                    }
                    else
                    {
                        // The first definition is kept and the later value is discarded.
                        if (data != null)
                        {
                            _project.AddLog(ProjectLogLevel.Warning, ProjectLogSender.Element, "(" + data.Label + ") " + tag + " Duplicate Tag Definition", data.Name);
                        }
                        else
                        {
                            _project.AddLog(ProjectLogLevel.Warning, ProjectLogSender.Build, tag + " Duplicate Tag Definition");
                        }
                    }
                }
                else
                {
                    if (data != null)
                    {
                        _project.AddLog(ProjectLogLevel.Warning, ProjectLogSender.Element, "(" + data.Label + ") " + tag + " NULL Value", data.Name);
                    }
                    else
                    {
                        _project.AddLog(ProjectLogLevel.Warning, ProjectLogSender.Build, tag + " NULL Value");
                    }
                }
            }
            else
            {
                if (data != null)
                {
                    _project.AddLog(ProjectLogLevel.Warning, ProjectLogSender.Element, "(" + data.Label + ") " + tag + " NULL Value", data.Name);
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Warning, ProjectLogSender.Build, "NULL Tag");
                }
            }
        }

        /// <summary>
        /// These helpers write the values for a slot that no project item claimed. Example: phone
        /// id 3 yields "cfg.users.sms.3.group" set to zero and "cfg.users.sms.3.pn" set to an empty
        /// string.
        /// </summary>
        private void generatePhoneDisabledTags(ProjectBuild build, int id)
        {
            build.GenerateTag(null, "cfg.users.sms", id, ".group", DataHelper.ParamU32Hex(0));
            build.GenerateTag(null, "cfg.users.sms", id, ".pn", string.Empty);
        }

        private void generateEmailDisabledTags(ProjectBuild build, int id)
        {
            build.GenerateTag(null, "cfg.users.email", id, ".group", DataHelper.ParamU32Hex(0));
            build.GenerateTag(null, "cfg.users.email", id, ".addr", string.Empty);
        }

        private void generateTimerDisabledTags(ProjectBuild build, int id)
        {
            build.GenerateTag(null, "cfg.rtctrl.tmr", id, ".flags", DataHelper.ParamU16Hex(0));
            // Timer condition flags sit at offsets from the ID_CONDITION_TMR_OFF1 and
            // ID_CONDITION_TMR_ON1 symbols. Timer id 2, with a base of 10, clears
            // "cfg.ev.cnd_flags.12".
            build.GenerateTag(null, "cfg.ev", ".cnd_flags", build.GetSymbolS32("ID_CONDITION_TMR_OFF1") + id, DataHelper.ParamU8Hex (0));
            build.GenerateTag(null, "cfg.ev", ".cnd_flags", build.GetSymbolS32("ID_CONDITION_TMR_ON1") + id, DataHelper.ParamU8Hex(0));
        }

        private void generateTriggerDisabledTags(ProjectBuild build, int id)
        {
            build.GenerateTag(null, "cfg.rtctrl.trg", id, ".flags", DataHelper.ParamU16Hex(0));
        }

        private void generateCalendarDisabledTags(ProjectBuild build, int id)
        {
            build.GenerateTag(null, "cfg.rtctrl.cal", id, ".flags", DataHelper.ParamU16Hex(0));
        }

        private void generateBusMasterDisabledTags(ProjectBuild build, int id)
        {
            build.GenerateTag(null, "cfg.mbus.ctrl", id, ".flags", DataHelper.ParamU8Hex(0));
        }

        private void generateProcessControlDisabledTags(ProjectBuild build, int id)
        {
            build.GenerateTag(null, "cfg.process", id, ".flags", DataHelper.ParamU8Hex(0));
            // Unlike the other fields, the function code is set to 0xFF rather than 0.
            build.GenerateTag(null, "cfg.process", id, ".fun", DataHelper.ParamU8Hex(0xFF));
            // Parameter words 0 through 5 of the process are zeroed. For id 1 the first one is
            // "reg.prm.1.w.0".
            build.GenerateTag(null, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex(0));
            build.GenerateTag(null, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex(0));
            build.GenerateTag(null, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex(0));
            build.GenerateTag(null, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex(0));
            build.GenerateTag(null, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex(0));
            build.GenerateTag(null, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex(0));
        }

        private void generateProcessConditionDisabledTags(ProjectBuild build, int id)
        {
            // Process condition indices are offsets from the ID_CONDITION_PROCESS_CTRL1 symbol,
            // matching the block that GetProcessConditionIndex reserves.
            int cindex = build.GetSymbolS32("ID_CONDITION_PROCESS_CTRL1") + id;
            build.GenerateTag(null, "cfg.ev", ".cnd_flags", cindex, DataHelper.ParamU8Hex(0));
            
        }

        private void generateEventControlDisabledTags(ProjectBuild build, int id)
        {
            build.GenerateTag(null, "cfg.ev.ctrl", id, ".flags", DataHelper.ParamU16Hex(0));
        }

    }


    /// <summary>
    /// Message, warning and error share one shape: a text, an optional node name used when logging,
    /// a Remove that nulls both, and a ToString with a type prefix that DebugReport writes.
    /// </summary>
    public class ProjectBuildMessage
    {
        public string Message;
        public string NodeName;

        public ProjectBuildMessage(string msg, string nodename)
        {
            Message = msg;
            NodeName = nodename;
        }

        public void Remove()
        {
            Message = null;
            NodeName = null;
        }

        public override string ToString()
        {
            return "MSG:" + Message;
        }
   }

    public class ProjectBuildWarning
    {
        public string Message;
        public string NodeName;

        public ProjectBuildWarning(string msg, string nodename)
        {
            Message = msg;
            NodeName = nodename;
        }

        public void Remove()
        {
            Message = null;
            NodeName = null;
        }

        public override string ToString()
        {
            return "WRN:" + Message;
        }
    }

    public class ProjectBuildError
    {
        public string Message;
        public string NodeName;

        public ProjectBuildError(string msg, string nodename)
        {
            Message = msg;
            NodeName = nodename;
        }

        public void Remove()
        {
            Message = null;
            NodeName = null;
        }

        public override string ToString()
        {
            return "ERR:" + Message;
        }
    }
}
