/*
 * Wraps one RTU application object and builds a profile of it. The constructor reads the version
 * and options, writes length limits onto the shared target, asserts the tags, flags, references
 * and actions the version needs, caches bitfields, enumerations and fields, counts programs, and
 * reports the expected sizes to WorkspaceManager. After that, callers register process controls,
 * conditions and functions by name and then claim slots from them: one control at a time, or a
 * contiguous run of conditions. Map helpers turn VAR.MAP, PRM.MAP and FLT.MAP indexes into tag
 * names and Modbus addresses through RtuModel. UI helpers fill list views and combo boxes from the
 * cached symbol lists.
 */
using Seal.Rtu;
using Seal.Workspace;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Seal.Document.RtuWrappers
{
    /// <summary>
    /// Most state is set once in the constructor and only read afterwards. The process lists keep
    /// growing through the Add methods until Remove releases them.
    /// </summary>
    public class CtrlAppWrapper : BaseElementWrapper
    {
        #region Members

        public uint Version { get { return _version; } }
        public bool OPTION_LCD { get { return _option_LCD; } }
        public bool OPTION_UTF8 { get { return _option_UTF8; } }
        public bool OPTION_ALIAS { get { return _option_ALIAS; } }
        /// <summary>
        /// True only when at least one of PRG1/PRG2 exists on the target and ALMGRPS is positive.
        /// _countProgram is known only after the constructor has looked up both programs.
        /// </summary>
        public bool OPTION_ALARM_GROUPS { get { return _countProgram > 0 && _countProgramAlarmGroup > 0; } }
        public bool OPTION_FAIL { get { return _option_FAIL; } }
        /// <summary>
        /// The GPS, GNSS and GSM flags come from the target's options and are false when there is
        /// no target.
        /// </summary>
        public bool IsGpsTargetEnabled { get { return _target != null && _target.OPTION_GPS; } }
        /// <summary>
        /// Unlike the three flags around it, this reads the application's own PRCTRX option, not
        /// the target's.
        /// </summary>
        public bool IsTransformTargetEnabled { get { return _option_PROCESS_TRANSFORM; } }
        public bool IsGnssTargetEnabled { get { return _target != null && _target.OPTION_GSM_GNSS; } }
        public bool IsGsmTargetEnabled { get { return _target != null && _target.OPTION_GSM; } }
        public int ProgramAlarmGroupCount { get { return _countProgramAlarmGroup; } }
        public int RunGroupCount { get { return _countRunGroup; } }
        public int FastCommandCount { get { return _countFastCommand; } }
        public int ProgramCount { get { return _countProgram; } }
        /// <summary>
        /// Is 0 when the MSG field is missing or has no subfields, so it can be used as a loop
        /// bound without a null check.
        /// </summary>
        public int MessageCount { get { return (_fieldEventMessages != null && _fieldEventMessages.Fields != null ? _fieldEventMessages.Fields.Count : 0); } }                
        public List<CtrlProcessWrapper> ProcessControls { get { return _processControls; } }
        public List<BaseProcessFunctionWrapper> ProcessFunctions { get { return _processFunctions; } }
        
        //Version
        uint _version;

        //Options:
        bool _option_UTF8;
        bool _option_ALIAS;
        bool _option_LCD;
        bool _option_PROCESS_TRANSFORM;
        bool _option_FAIL;

        int _countProgram;
        int _countProgramAlarmGroup;
        int _countRunGroup;
        int _countFastCommand;
        /// <summary>
        /// Modbus address of the tag at VAR.MAP index 0. Address-to-index helpers subtract it. It
        /// stays 0 when that tag is absent.
        /// </summary>
        int _variablesMapStartAddress;

        /// <summary>
        /// Fetched only when the object has a class reference; otherwise GetAliasTag and
        /// GetMessageTag return null.
        /// </summary>
        RtuField _fieldCommandAlias;
        RtuField _fieldEventMessages;

        /// <summary>
        /// The symbol lists below stay null when their bitfield or enumeration is not defined. The
        /// Populate methods then add nothing.
        /// </summary>
        List<SymbolU32Item> _notifyStatusMessages;
        List<SymbolU32Item> _notifyCustomStatusFlags;

        List<CtrlProcessWrapper> _processControls;
        /// <summary>
        /// Kept in insertion order. GetProcessCondition relies on the list index equalling Code
        /// minus the first entry's Code.
        /// </summary>
        List<BaseConditionWrapper> _processConditions;
        List<BaseProcessFunctionWrapper> _processFunctions;

        List<SymbolU32Item> _failFlags;
        List<SymbolU32Item> _displayFlags;
        #endregion

        #region Constructor
        /// <summary>
        /// The version is read first because many later assertions depend on it. The length limits
        /// are written onto the shared target object, so they are a side effect seen by every other
        /// wrapper that uses the target.
        /// </summary>
        public CtrlAppWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            //Version
            _version = _object.GetOptionValue("VER");

            //Options:
            _option_LCD = _object.IsOptionDefined("LCD");
            _option_ALIAS = _object.IsOptionDefined("ALIAS");
            _option_UTF8 = _object.IsOptionDefined("UTF8");            
            _option_PROCESS_TRANSFORM = _object.IsOptionDefined("PRCTRX");
            _option_FAIL = _object.IsOptionDefined("FAIL");

            _countProgramAlarmGroup = (int)_object.GetOptionValue("ALMGRPS");
            _countRunGroup = (int)_object.GetOptionValue("RUNGRPS");
            
            _processControls = new List<CtrlProcessWrapper>();
            _processConditions = new List<BaseConditionWrapper>();
            _processFunctions = new List<BaseProcessFunctionWrapper>();

            target.MAX_PSW_LENGTH = (int)_object.GetOptionValue("PSWLEN");
            target.MAX_LABEL_LENGTH = (int)_object.GetOptionValue("LABLEN");
            target.MAX_NAME_LENGTH = (int)_object.GetOptionValue("NAMELEN");
            target.MAX_COMMAND_LENGTH = (int)_object.GetOptionValue("CMDLEN");
            target.MAX_PHONE_LENGTH = (int)_object.GetOptionValue("PHONELEN");
            target.MAX_PARAM_LENGTH = (int)_object.GetOptionValue("PRMLEN");
            // URLLEN is read only from version 5 on, and only a positive value replaces the
            // target's MAX_URL_LENGTH. A zero leaves the current limit in place.
            if (_version > 4)
            {
                int urlLen = (int)_object.GetOptionValue("URLLEN");
                if (urlLen > 0) target.MAX_URL_LENGTH = urlLen;
            }
            target.MAX_MESSAGE_LENGTH = (int)_object.GetOptionValue("MSGLEN");

            //Assertions
            assertFlag("APP.CFG.NTFY.NAME");
            assertFlag("APP.CFG.NTFY.TIMESTAMP");
            assertTag("SID");
            assertTag("LAB");
            assertTag("MSG");
            assertTag("MODE");
            // REC.OPT and CFG.OPT exist only from version 4 on.
            if (_version > 3)
            {
                assertTag("REC.OPT");
                assertTag("CFG.OPT");
            }
            assertTag("CSV.SEPARATOR");
            assertTag("DATE.SEPARATOR");
            assertTag("DECIMAL.POINT");
            assertTag("TIME.SEPARATOR");
            // With extended variables, VAR.MAP is required, and FLT.MAP is required only below
            // version 4. For example, version 3 needs both and version 5 needs only VAR.MAP.
            if (_target.OPTION_XVARS)
            {
                assertTag("VAR.MAP");
                if (_version < 4) assertTag("FLT.MAP");
            }
            assertTag("PRM.MAP");
            assertTag("FLAGS");
            assertTag("DEBUG.ENABLE");
            assertTag("LANG");
            // These startup tags are required only below version 4.
            if (_version < 4)
            {
                assertTag("START.LOG.LEVEL");
                assertTag("START.RUN.GROUPS");
            }
            assertTag("STATUS.NOTIFY.FLAGS");
            assertTag("FAST.ACTION");
            // Both program references are asserted. Whether their wrappers exist is counted
            // separately further down.
            assertObjectReference("PRG1");
            assertObjectReference("PRG2");
            if (_version > 5)
            {
                assertTag("FAIL1.MASK");
                assertTag("FAIL2.MASK");
            }
            // The FAIL1/FAIL2 conditions are enabled only after appendConditions has run, and only
            // from version 6 on. They follow the FAIL option, so without it both are disabled.
            appendConditions();
            if (_version > 5)
            {
                enableCondition("FAIL1", _option_FAIL);
                enableCondition("FAIL2", _option_FAIL);
            }

            // Display flags are cached only with the LCD option and a class reference, so
            // PopulateDisplayFlagsListView adds nothing otherwise.
            if (_option_LCD && _object != null && _object.ClassReference != null)
            {
                RtuBitfield b = _object.ClassReference.GetBitfield("APP.LCD");
                if (b != null) _displayFlags = b.Items;
            }
            // Fail flags likewise need the FAIL option as well as the APP.FAIL.FLG bitfield.
            if (_option_FAIL && _object != null && _object.ClassReference != null)
            {
                RtuBitfield b = _object.ClassReference.GetBitfield("APP.FAIL.FLG");
                if (b != null) _failFlags = b.Items;
            }

            // _countProgram ends as 0, 1 or 2, counting whichever program wrappers the target
            // holds. The GetProgramTag bounds check uses it.
            if (_target.GetElementWrapper("PRG1") != null) _countProgram++;
            if (_target.GetElementWrapper("PRG2") != null) _countProgram++;

            if (_object != null && _object.ClassReference != null)
            {
                RtuBitfield bitf = _object.ClassReference.GetBitfield("APP.NTFY.FLG");
                if (bitf != null) _notifyCustomStatusFlags = bitf.Items;

                RtuEnumeration enm = _object.ClassReference.GetEnumeration("APP.NTFY.MSG");
                if (enm != null) _notifyStatusMessages = enm.Items;

                // The number of fast commands is the subfield count of FAST.ACTION. It stays 0
                // when the field is missing.
                RtuField fld = _object.GetField("FAST.ACTION");
                if (fld != null) _countFastCommand = fld.Fields.Count;

                // The base address comes from the first VAR.MAP tag. If that tag sits at address
                // 1000, then address 1003 maps to index 3 in GetVariableMapTagOfAddress.
                string varzero = _object.GetFieldTagName("VAR.MAP", 0);
                if (varzero != null)
                {
                    _variablesMapStartAddress = _target.RtuModel.GetTagModbusAddress(varzero);
                }

                _fieldCommandAlias = _object.GetField("CMD");
                _fieldEventMessages = _object.GetField("MSG");
            }

            //Asserting classes of action and conditions
            if (_target.OPTION_GSM)
                this.assertGlobalAction("GSM.CREDIT");
            
            this.assertGlobalAction("DIN.RESET.ALL.CNT");
            this.assertGlobalAction("DIN.RESET.ALL.CNT.NTFY");
            this.assertGlobalAction("DIN.RESET.ALL.WRK");
            this.assertGlobalAction("DOUT.ALL.OFF");
            this.assertGlobalAction("DOUT.ALL.ON");
            this.assertGlobalAction("DOUT.ALL.TOGGLE");
            this.assertGlobalAction("DOUT.ON1.OFF2");
            this.assertGlobalAction("DOUT.OFF1.ON2");
            this.assertGlobalAction("TMR.START.1.BY.COUNT");
            this.assertGlobalAction("TMR.START.1.BY.TIME");
            this.assertGlobalAction("TMR.START.2.BY.COUNT");
            this.assertGlobalAction("TMR.START.2.BY.TIME");
            this.assertGlobalAction("TMR.START.3.BY.COUNT");
            this.assertGlobalAction("TMR.START.3.BY.TIME");
            this.assertGlobalAction("TMR.START.4.BY.COUNT");
            this.assertGlobalAction("TMR.START.4.BY.TIME");
            this.assertGlobalAction("TMR.ROTATE.BY.COUNT");
            this.assertGlobalAction("TMR.ROTATE.BY.TIME");
            this.assertGlobalAction("TMR.STOP.BY.COUNT");
            this.assertGlobalAction("TMR.STOP.BY.TIME");
            
            this.assertGlobalAction("APP.STS.FLGS");

            this.assertGlobalAction("APP.STS.CUSTOM1");
            this.assertGlobalAction("APP.STS.CUSTOM2");
            this.assertGlobalAction("APP.STS.CUSTOM3");

            // These six are the actions GetModbusActionCode looks up by name.
            this.assertGlobalAction("APP.BIT.CLR");
            this.assertGlobalAction("APP.BIT.SET");
            this.assertGlobalAction("APP.INC");
            this.assertGlobalAction("APP.DEC");
            this.assertGlobalAction("APP.CLR");
            this.assertGlobalAction("APP.CPY");


            // Without extended variables, the REG_MAP check passes regardless of the address. With
            // them, a start address of 0 (tag missing or at address 0) fails.
            Workspace.WorkspaceManager.Assert("Address of", "REG_MAP", !_target.OPTION_XVARS || _variablesMapStartAddress > 0);
            
            // The expected layout is exactly 2 programs, 8 run groups and 16 fast commands. Each
            // result is handed to WorkspaceManager.Assert together with its label text.
            Workspace.WorkspaceManager.Assert("Size of", "Programs", _countProgram == 2);
            
            Workspace.WorkspaceManager.Assert("Size of", "Run Groups", _countRunGroup == 8);

            Workspace.WorkspaceManager.Assert("Size of", "Fast Commands", _countFastCommand == 16);
            
        }
        #endregion

        #region Methods

        /// <summary>
        /// Appends to the list without clearing it. An item is checked when every bit of its value
        /// is set in initflgs: value 0x06 with initflgs 0x04 stays unchecked, with 0x0E it is
        /// checked. A value of 0 is therefore always checked. Tag keeps the raw bit value, and Name
        /// keeps the label.
        /// </summary>
        public void PopulateFailFlagsListView(ListView ctrl, uint initflgs)
        {
            if (_failFlags != null && _failFlags.Count >= 0)
            {
                foreach (var flg in _failFlags)
                {
                    ListViewItem item = new ListViewItem(flg.Label);
                    item.Name = flg.Label;
                    item.Checked = ((initflgs & flg.Value) == flg.Value);
                    item.Tag = flg.Value;
                    item.ToolTipText = flg.Description;
                    ctrl.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Same checking rule as the fail flags, applied to the LCD display bitfield. It also
        /// leaves the existing items in place.
        /// </summary>
        public void PopulateDisplayFlagsListView(ListView ctrl, uint initflgs)
        {
            if (_displayFlags != null && _displayFlags.Count >= 0)
            {
                foreach (var flg in _displayFlags)
                {
                    ListViewItem item = new ListViewItem(flg.Label);
                    item.Name = flg.Label;
                    item.Checked = ((initflgs & flg.Value) == flg.Value);
                    item.Tag = flg.Value;
                    item.ToolTipText = flg.Description;
                    ctrl.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Clears the combo and puts "(none)" at index 0, so enumeration entry i ends up at combo
        /// index i + 1. The SymbolU32Item objects themselves are added, not their labels.
        /// </summary>
        public void PopulateNotifyStatusMessageCombo(ComboBox ctrl)
        {
            //Status notify msg list
            ctrl.Items.Clear();
            ctrl.Items.Add("(none)");
            if (_notifyStatusMessages != null && _notifyStatusMessages.Count >= 0)
            {  
                foreach (var flg in _notifyStatusMessages)
                {
                    ctrl.Items.Add(flg);

                }
            }
        }

        /// <summary>
        /// Same rule as the other flag lists: checked only when all bits of the flag value are
        /// present in initflgs. It also appends without clearing.
        /// </summary>
        public void PopulateNotifyStatusFlagsListView(ListView ctrl, uint initflgs)
        {
            //Status notify custom flags
            if (_notifyCustomStatusFlags != null && _notifyCustomStatusFlags.Count >= 0)
            {
                foreach (var flg in _notifyCustomStatusFlags)
                {
                    ListViewItem item = new ListViewItem(flg.Label);
                    item.Name = flg.Label;
                    item.Checked = ((initflgs & flg.Value) == flg.Value);
                    item.Tag = flg.Value;
                    item.ToolTipText = flg.Description;
                    ctrl.Items.Add(item);

                }
            }
        }

        /// <summary>
        /// prg 0 selects PRG1 and prg 1 selects PRG2, and only while prg is below _countProgram. A
        /// negative prg passes the bound but matches neither branch, so it returns null.
        /// </summary>
        public string GetProgramTag(int prg, string name)
        {
            if (_target != null && name != null && prg < _countProgram)
            {
                if (prg == 0)
                    return _target.GetElementWrapper("PRG1").GetTag(name);
                if (prg == 1)
                    return _target.GetElementWrapper("PRG2").GetTag(name);
            }
            return null;
        }

        /// <summary>
        /// Same program selection as above, with one index passed through to GetTag.
        /// </summary>
        public string GetProgramTag(int prg, string name, int idx)
        {
            if (_target != null && name != null && prg < _countProgram)
            {
                if (prg == 0)
                    return _target.GetElementWrapper("PRG1").GetTag(name, idx);
                if (prg == 1)
                    return _target.GetElementWrapper("PRG2").GetTag(name, idx);
            }
            return null;
        }

        /// <summary>
        /// Same program selection, with two indexes passed through to GetTag.
        /// </summary>
        public string GetProgramTag(int prg, string name, int idx1, int idx2)
        {
            if (_target != null && name != null && prg < _countProgram)
            {
                if (prg == 0)
                    return _target.GetElementWrapper("PRG1").GetTag(name, idx1, idx2);
                if (prg == 1)
                    return _target.GetElementWrapper("PRG2").GetTag(name, idx1, idx2);
            }
            return null;
        }

        /// <summary>
        /// Names are unique: a second control with an existing name is dropped, and the first one
        /// is kept. Insertion order sets the indexes used by AssignProcessControlIndex and
        /// GetProcessControl. After Remove the list is null and the call does nothing.
        /// </summary>
        public void AddProcess(CtrlProcessWrapper newproc)
        {
            if( _processControls != null)
            {
                //Skip if already added
                foreach(var p in _processControls)
                {
                    if (p.Name == newproc.Name) return;
                }

                _processControls.Add(newproc);
            }
        }

        /// <summary>
        /// Deduplicates by name like AddProcess. Insertion order matters because code lookups and
        /// contiguous-run assignment both scan this list in order.
        /// </summary>
        public void AddProcessCondition(BaseConditionWrapper newcnd)
        {
            if (_processConditions != null)
            {
                //Skip if already added
                foreach (var p in _processConditions)
                {
                    if (p.Name == newcnd.Name) return;
                }

                _processConditions.Add(newcnd);
            }
        }

        /// <summary>
        /// Deduplicates by name. Each stored function gets its own Remove call when this wrapper is
        /// removed.
        /// </summary>
        public void AddProcessFunction(BaseProcessFunctionWrapper newfun)
        {
            if (_processFunctions != null)
            {
                //Skip if already added
                foreach (var p in _processFunctions)
                {
                    if (p.Name == newfun.Name) return;
                }

                _processFunctions.Add(newfun);
            }
        }

        #region Variables/Parameters mapping helper methods

        /// <summary>
        /// Direct index into the VAR.MAP field, with no address arithmetic.
        /// </summary>
        public string GetVariableMapTag(int idx)
        {
            if (_object != null)
            {
                return _object.GetFieldTagName("VAR.MAP", idx);
            }
            return null;
        }

        /// <summary>
        /// Converts a Modbus address back to a map index relative to the first VAR.MAP tag: with a
        /// start of 1000, address 1005 gives index 5.
        /// </summary>
        public string GetVariableMapTagOfAddress(int addr)
        {
            if (_object != null)
            {
                int idx = addr - _variablesMapStartAddress;
                return _object.GetFieldTagName("VAR.MAP", idx);
            }
            return null;
        }

        /// <summary>
        /// wordidx is added to the offset, so address 1005 with wordidx 1 resolves index 6.
        /// </summary>
        public string GetVariableMapTagOfAddress(int addr, int wordidx)
        {
            if (_object != null)
            {
                int idx = addr - _variablesMapStartAddress + wordidx;
                return _object.GetFieldTagName("VAR.MAP", idx);
            }
            return null;
        }

        /// <summary>
        /// Returns the Modbus address of the first tag after checking that the whole run of qty
        /// entries fits. For idx 10 and qty 3, tags 10 and 12 must both exist; only the first and
        /// last are checked. It returns -1 for idx &lt; 0 or qty &lt; 1, and -2 when either end is
        /// past the field array.
        /// </summary>
        public int GetVariableMapTagAddress(int idx, int qty)
        {
            if (_object != null && idx >= 0 && qty > 0)
            {
                string tag = _object.GetFieldTagName("VAR.MAP", idx);
                if ( tag != null)
                {
                    if (qty > 1)
                    {
                        string lasttag = _object.GetFieldTagName("VAR.MAP", idx + qty - 1);
                        if (lasttag == null) return -2; //Out of field array
                    }

                    return _target.RtuModel.GetTagModbusAddress(tag);
                }
                return -2;//Out of field array
            }
            return -1; //Error in parameters
        }

        /// <summary>
        /// PRM.MAP entries are addressed by entry index plus the word subfield "W" at wordidx.
        /// </summary>
        public string GetParamMapTag(int idx, int wordidx)
        {
            if (_object != null && idx >= 0 && wordidx >= 0)
            {
                return _object.GetFieldTagName("PRM.MAP", idx, "W", wordidx);
            }
            return null;
        }

        /// <summary>
        /// A bad index and a missing tag both return -1, so callers cannot tell the two apart.
        /// </summary>
        public int GetParamMapTagAddress(int idx, int wordidx)
        {
            if (_object != null && idx >= 0 && wordidx >= 0)
            {
                string tag = _object.GetFieldTagName("PRM.MAP", idx, "W", wordidx);
                if (tag != null)
                {
                    return _target.RtuModel.GetTagModbusAddress(tag);
                }
            }
            return -1; //Error in parameters
        }

        /// <summary>
        /// Same scheme as the parameter map, but over FLT.MAP, which is asserted only for extended
        /// variables below version 4.
        /// </summary>
        public string GetFilterMapTag(int idx, int wordidx)
        {
            if (_object != null && idx >= 0 && wordidx >= 0)
            {
                return _object.GetFieldTagName("FLT.MAP", idx, "W", wordidx);
            }
            return null;
        }

        /// <summary>
        /// Resolves an FLT.MAP word tag to its Modbus address, with -1 for bad indexes or a missing
        /// tag.
        /// </summary>
        public int GetFilterMapTagAddress(int idx, int wordidx)
        {
            if (_object != null && idx >= 0 && wordidx >= 0)
            {
                string tag = _object.GetFieldTagName("FLT.MAP", idx, "W", wordidx);
                if (tag != null)
                {
                    return _target.RtuModel.GetTagModbusAddress(tag);
                }
            }
            return -1; //Error in parameters
        }
        #endregion


        /// <summary>
        /// First-fit: marks the lowest unassigned control as assigned and returns its index. Every
        /// call consumes one slot, and nothing here releases it. It returns -1 when all controls
        /// are taken, the list is empty, or Remove has run.
        /// </summary>
        public int AssignProcessControlIndex()
        {
            if (_processControls != null)
            {
                for (int i = 0; i < _processControls.Count; i++)
                {
                    if (!_processControls[i].IsAssigned)
                    {
                        _processControls[i].IsAssigned = true;
                        return i;
                    }
                }
            }
            return -1;
        }

        public CtrlProcessWrapper GetProcessControl(int idx)
        {
            if (_processControls != null && idx >= 0 && idx < _processControls.Count)
            {
                return _processControls[idx];
            }
            return null;
        }

        /// <summary>
        /// Looks only at the first block of unassigned conditions. The check succeeds when that
        /// block holds at least range entries before an assigned one interrupts it. With states
        /// [assigned, free, free, assigned, free, free, free] and range 3, the block at 1 ends at
        /// index 3, so the result is false, even though a later block has three. A range of 0 or
        /// less never brings the counter to exactly 0, so the result is false.
        /// </summary>
        public bool CheckProcessConditionCode(int range)
        {
            int idxfound = -1;
            if (_processConditions != null)
            {
                int rrkey = range;
                for (int i = 0; i < _processConditions.Count; i++)
                {
                    if (!_processConditions[i].IsAssigned)
                    {
                        if (idxfound == -1) idxfound = i;
                        rrkey--;
                        if (rrkey == 0)
                        {
                            //Found enough items
                            break;
                        }
                    }
                    else
                    {
                        if (idxfound != -1)
                        {
                            //Invalid block
                            return false;
                        }
                    }
                }

                if (rrkey == 0 && idxfound != -1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same scan as CheckProcessConditionCode. On success it returns the Code of the
        /// first free condition and marks range consecutive entries as assigned. With [assigned,
        /// free, free, free] and range 2, it returns entry 1's Code and marks entries 1 and 2. 0xFF
        /// is the failure value, also returned when the list is null.
        /// </summary>
        public uint AssignProcessConditionCode(int range)
        {
            int idxfound = -1;
            uint code = 0xFF;

            if (_processConditions != null)
            {
                int rrkey = range;
                for (int i = 0; i < _processConditions.Count; i++)
                {
                    if (!_processConditions[i].IsAssigned)
                    {
                        if (idxfound == -1)
                        {
                            idxfound = i;
                            code = _processConditions[i].Code;
                        }
                        rrkey--;
                        if (rrkey == 0)
                        {
                            //Found enough items
                            break;
                        }
                    }
                    else
                    {
                        if (idxfound != -1)
                        {
                            //Invalid block
                            return 0xFF;
                        }
                    }
                }

                if (rrkey == 0 && idxfound != -1)
                {
                    // Marking by position is valid because the scan has just shown that these
                    // range entries follow idxfound without an assigned one between them.
                    for (int i = idxfound; i < idxfound + range; i++)
                    {
                        _processConditions[i].IsAssigned = true;
                    }
                }
                else
                {
                    code = 0xFF;
                }
            }
            return code;
        }

        /// <summary>
        /// Maps a condition code to a list position by assuming the codes are consecutive from the
        /// first entry. With codes 20 to 27, id 23 returns entry 3. Codes outside the first-to-last
        /// range return null.
        /// </summary>
        public BaseConditionWrapper GetProcessCondition(int id)
        {
            if (_processConditions != null && _processConditions.Count > 0)
            {
                int start = (int)_processConditions[0].Code;
                int end = (int)_processConditions[_processConditions.Count - 1].Code;
                if (id >= start && id <= end) return _processConditions[id - start];
            }
            return null;
        }

        /// <summary>
        /// Picks the action by key and passes only the operands that action takes. Bit operations
        /// use dst and bit, INC/DEC/CLR use only dst, and CPY uses src and dst. It returns 0 when
        /// the action wrapper is missing or the key is not listed.
        /// </summary>
        public uint GetModbusActionCode(ModbusActionKey key, uint src, uint dst, uint bit)
        {
            uint code = 0;
            switch (key)
            {
                case ModbusActionKey.BIT_CLR:
                    {
                        BaseActionWrapper acw = _target.GetActionWrapper("APP.BIT.CLR");
                        if (acw != null) code = acw.GetCode(dst, bit);
                    }
                    break;
                case ModbusActionKey.BIT_SET:
                    {
                        BaseActionWrapper acw = _target.GetActionWrapper("APP.BIT.SET");
                        if (acw != null) code = acw.GetCode(dst, bit);
                    }
                    break;
                case ModbusActionKey.DEC:
                    {
                        BaseActionWrapper acw = _target.GetActionWrapper("APP.DEC");
                        if (acw != null) code = acw.GetCode(dst);
                    }
                    break;
                case ModbusActionKey.INC:
                    {
                        BaseActionWrapper acw = _target.GetActionWrapper("APP.INC");
                        if (acw != null) code = acw.GetCode(dst);
                    }
                    break;
                case ModbusActionKey.CLR:
                    {
                        BaseActionWrapper acw = _target.GetActionWrapper("APP.CLR");
                        if (acw != null) code = acw.GetCode(dst);
                    }
                    break;
                case ModbusActionKey.CPY:
                    {
                        BaseActionWrapper acw = _target.GetActionWrapper("APP.CPY");
                        if (acw != null) code = acw.GetCode(src, dst);
                    }
                    break;
            }
            return code;
        }

        /// <summary>
        /// Indexes the subfields of the CMD field read in the constructor. It returns null when the
        /// field is missing or idx is at or past the subfield count.
        /// </summary>
        public string GetAliasTag(int idx)
        {
            if (_fieldCommandAlias != null && _fieldCommandAlias.Fields != null && idx < _fieldCommandAlias.Fields.Count)
            {
                return _fieldCommandAlias.Fields[idx].Tag;
            }
            return null;
        }

        /// <summary>
        /// Same lookup over the MSG field. MessageCount gives the valid upper bound.
        /// </summary>
        public string GetMessageTag(int idx)
        {
            if (_fieldEventMessages != null && _fieldEventMessages.Fields != null && idx < _fieldEventMessages.Fields.Count)
            {
                return _fieldEventMessages.Fields[idx].Tag;
            }
            return null;
        }

        /// <summary>
        /// Adds nothing of its own; cleaning is left entirely to the base class.
        /// </summary>
        public override void Clean()
        {
            base.Clean();
        }

        /// <summary>
        /// Drops the cached symbol lists. The process controls are cleared, while each process
        /// function also gets its own Remove call. The conditions list is left as is, so
        /// AddProcessCondition still works afterwards, but AddProcess and AddProcessFunction no
        /// longer store anything. The base Remove runs last.
        /// </summary>
        public override void Remove()
        {
            _failFlags = null;
            _displayFlags = null;
            _notifyCustomStatusFlags = null;
            _notifyStatusMessages = null;
            if (_processControls != null)
            {
                _processControls.Clear();
                _processControls = null;
            }
            if (_processFunctions != null)
            {
                foreach (var f in _processFunctions) f.Remove();
                _processFunctions.Clear();
                _processFunctions = null;
            }
            base.Remove();
        }
        #endregion
    }

}
