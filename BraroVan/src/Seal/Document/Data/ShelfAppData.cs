/*
 * Describes a shelf element's control application as build data and turns it into tags during the
 * project build. The constructor registers the build and configuration parameters and asks the
 * shared ApplicationModel to allocate the application's commands: static, custom-notify and
 * program-state commands, plus the ring command. Init syncs each command's fast-command state and
 * then has the manager reload program-state codes and the ring command. Generate handles two
 * passes: Start resets the parameters and message assignment flags, and GenerateLevel3 writes the
 * flag, separator, session-id, fast-command, ring, fail, debug and message tags. Remove sets the
 * wrapper and both parameter lists to null, so the object must not be generated from again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seal;
using Seal.Elements;
using Seal.Elements.Shelf;
using Seal.Workspace;
using Seal.Document;
using Seal.Document.Data;
using Seal.Document.RtuWrappers;
using Seal.Document.Application;

namespace Seal.Document.Data
{
    /// <summary>
    /// Element data for the application of a shelf element; instances sort by their DataOrderTopic
    /// through CompareTo.
    /// </summary>
    public class ShelfAppData : IElementData, IComparable<IElementData>
    {
        private Seal.Elements.Shelf.ShelfElement _item;
        /// <summary>
        /// The element's wrapper cast to CtrlAppWrapper; it is the source of labels, version,
        /// option switches and every tag name emitted.
        /// </summary>
        private Seal.Document.RtuWrappers.CtrlAppWrapper _staticWrapper;
        private DataOrderTopic _ordertopic;
        private string _shortDescription;
        private string _longDescription;
        /// <summary>
        /// Set in runStart when the wrapper is null; a true value makes runGenerate emit nothing.
        /// </summary>
        private bool _buildError = false;
        private ElementDataReferenceList _refs;
        private ElementDataParamList _params;
        private ApplicationModel _mngr;
        /// <summary>
        /// Commands in creation order: static first, then custom-notify, then program-state.
        /// </summary>
        private List<ControlCommand> _commands;

        public ShelfAppData(ShelfElement item, ApplicationModel mngr)
        {
            _item = item;
            _mngr = mngr;
            // The cast throws if the wrapper is another type, and a null wrapper fails on the next
            // line, so item.Wrapper must be a non-null CtrlAppWrapper.
            _staticWrapper = (CtrlAppWrapper)item.Wrapper;
            // Shelf weight plus the application sub-weight; CompareTo uses this pair to order this
            // entry against other element data.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_SHELF, ProjectBuild.SUB_WEIGHT_SHELF_APP);
            _shortDescription = String.Format(Seal.Properties.Resources.FormatAppShortDescription, _staticWrapper.Description);
            _longDescription = String.Format(Seal.Properties.Resources.FormatAppLongDescription, _staticWrapper.Label, _staticWrapper.Description);
            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
            // These two build parameters are the ones runStart fills from the manager (language
            // and name-prefix flag).
            _params.AddBuild("APP.LANG");
            _params.AddBuild("APP.FLG.NTFY.NAME");

            // Two indexed ring slots, 0 and 1, matching the two RING.ACTION program tags
            // runGenerate can emit.
            _params.AddConfig("APP.RING.ACTION", 0);
            _params.AddConfig("APP.RING.ACTION", 1);
            _params.AddConfig("APP.CSV.SEPARATOR");
            _params.AddConfig("APP.DATE.SEPARATOR");
            _params.AddConfig("APP.TIME.SEPARATOR");
            _params.AddConfig("APP.DECIMAL.SEPARATOR");
            _params.AddConfig("APP.FLG.NTFY.TIMESTAMP");
            _params.AddConfig("APP.FLG.NTFY.RESET");
            _params.AddConfig("LCD.FLAGS");
            _params.AddConfig("FAIL1.FLAGS");
            _params.AddConfig("FAIL2.FLAGS");
            _params.AddConfig("DEBUG.FLAGS");

            _commands = new List<ControlCommand>();
            // Index shared by all static commands. n++ is evaluated before each call, so an index
            // is used up even when the action lookup returns null and no command is made, which
            // leaves a gap.
            int n = 0;
            if (_staticWrapper.IsGsmTargetEnabled)
            {
                // Worked count: with every option off only the 20 commands from DIN.RESET onward
                // exist, at indices 0 to 19; with GSM, transform, GPS and fail on there are
                // 1+4+9+1+20 = 35, at indices 0 to 34.
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GSM.CREDIT"));
            }
            if (_staticWrapper.IsTransformTargetEnabled)
            {
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("APP.SET.AMPX1"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("APP.SET.AMPX2"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("APP.SET.AMPX3"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("APP.SET.AMPX4"));
            }
            if (_staticWrapper.IsGpsTargetEnabled)
            {
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GPS.SET"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GPS.TRACK.OFF"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GPS.TRACK.ON"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GPS.OFF"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GPS.ON"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GPS.SEND.LOC"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GPS.SEND.LOC.MAP"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GPS.SEND.ORG"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GPS.SEND.ORG.MAP"));
            }
            else if (_staticWrapper.IsGnssTargetEnabled)
            {
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GNSS.SET"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GNSS.TRACK.OFF"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GNSS.TRACK.ON"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GNSS.ALM.OFF"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GNSS.ALM.ON"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GNSS.SEND.LOC"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GNSS.SEND.LOC.MAP"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GNSS.SEND.ORG"));
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("GNSS.SEND.ORG.MAP"));
            }

            // Fail-alert reset is only offered when the wrapper exposes the fail option, the same
            // switch that gates the FAIL mask tags in runGenerate.
            if (_staticWrapper.OPTION_FAIL)
            {
                createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("APP.RESET.FAIL.ALERTS"));
            }
      
            // The counter, output and timer commands below are requested on every wrapper
            // regardless of options.
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("DIN.RESET.ALL.CNT"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("DIN.RESET.ALL.CNT.NTFY"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("DIN.RESET.ALL.WRK"));

            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("DOUT.ALL.OFF"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("DOUT.ALL.ON"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("DOUT.ALL.TOGGLE"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("DOUT.ON1.OFF2"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("DOUT.OFF1.ON2"));

            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.START.1.BY.COUNT"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.START.1.BY.TIME"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.START.2.BY.COUNT"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.START.2.BY.TIME"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.START.3.BY.COUNT"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.START.3.BY.TIME"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.START.4.BY.COUNT"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.START.4.BY.TIME"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.ROTATE.BY.COUNT"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.ROTATE.BY.TIME"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.STOP.BY.COUNT"));
            createStaticCommand(n++, _staticWrapper.GetGlobalActionWrapper("TMR.STOP.BY.TIME"));

            //NOTIFY COMMANDS
            n = 0;
            // Notify commands use the COMMAND.CUSTOM.* parameter names, so their indices restart
            // at 0 without clashing with the static COMMAND.* slots.
            createNotifyCommand(n++, _staticWrapper.GetGlobalActionWrapper("APP.STS.FLGS"));
            createNotifyCommand(n++, _staticWrapper.GetGlobalActionWrapper("APP.STS.CUSTOM1"));
            createNotifyCommand(n++, _staticWrapper.GetGlobalActionWrapper("APP.STS.CUSTOM2"));
            createNotifyCommand(n++, _staticWrapper.GetGlobalActionWrapper("APP.STS.CUSTOM3"));

            //STATE COMMANDS
            n = 0;
            // Program-state commands 0 to 3 use the COMMAND.STATE.* parameter names; a null
            // resource label skips that slot.
            createProgramCommand(n++, "APP.PRG.FLGS1", Seal.Properties.Resources.LabelCommandProgramFlags1);
            createProgramCommand(n++, "APP.PRG.FLGS2", Seal.Properties.Resources.LabelCommandProgramFlags2);
            createProgramCommand(n++, "APP.PRG.FLGS3", Seal.Properties.Resources.LabelCommandProgramFlags3);
            createProgramCommand(n++, "APP.PRG.FLGS4", Seal.Properties.Resources.LabelCommandProgramFlags4);

            //RING COMMANDS
            _mngr.CreateRingCommand(this, "APP.RING.ACTION");
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers see and can change the same commands Init
        /// iterates.
        /// </summary>
        public List<ControlCommand> Commands
        {
            get
            {
                return _commands;
            }
        }

        public ApplicationModel Manager
        {
            get
            {
                return _mngr;
            }
        }

        /// <summary>
        /// Read straight from the wrapper; runGenerate gates the reset flag on a value above 0 and
        /// the REC/CFG tags on a value above 3.
        /// </summary>
        public uint Version
        {
            get
            {
                return _staticWrapper.Version;
            }
        }

        public string Interface
        {
            get { return _staticWrapper.TypeName; }
        }

        public DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        public string Name
        {
            get { return _staticWrapper.Name; }
        }

        public string Label
        {
            get { return _staticWrapper.Label; }
        }

        public string ShortDescription
        {
            get { return _shortDescription; }
        }

        public string LongDescription
        {
            get { return _longDescription; }
        }

        public ElementDataReferenceList References
        {
            get { return _refs; }
        }

        public ElementDataParamList Params
        {
            get { return _params; }
        }

        /// <summary>
        /// Reads each command's fast parameter and writes it back. Static commands are forced
        /// visible in between, so they always end up listed as fast commands; other commands keep
        /// what they read. The manager then reloads program-state codes and the ring command.
        /// </summary>
        public void Init()
        {
            if (_commands != null)
            {
                foreach (ControlCommand cmd in _commands)
                {
                    if (cmd.IsStatic)
                    {
                        cmd.ReadFastParam();
                        cmd.IsFastVisible = true;
                        cmd.WriteFastParam();
                    }
                    else
                    {
                        cmd.ReadFastParam();
                        cmd.WriteFastParam();
                    }
                }
                _mngr.ReadProgramStateCommandCodes();
                _mngr.ReadRingCommand();
            }
        }

        /// <summary>
        /// Opens the edit dialog on its General page; does nothing while another edit form holds
        /// the lock.
        /// </summary>
        public void ShowEditForm()
        {
            if (WorkspaceManager.Windows.IsLockedEditForm())
            {
                return;
            }
            Seal.Windows.Edit.ApplicationDataForm form = new Windows.Edit.ApplicationDataForm(_mngr.Document, this, Windows.Edit.ApplicationDataFormIndex.General);
            WorkspaceManager.Windows.ShowDialogEditForm(form, true);
        }

        /// <summary>
        /// Same as the parameterless overload but opens the dialog on the requested page.
        /// </summary>
        public void ShowEditForm(Windows.Edit.ApplicationDataFormIndex idx)
        {
            if (WorkspaceManager.Windows.IsLockedEditForm())
            {
                return;
            }
            Seal.Windows.Edit.ApplicationDataForm form = new Windows.Edit.ApplicationDataForm(_mngr.Document, this, idx);
            WorkspaceManager.Windows.ShowDialogEditForm(form, true);
        }

        /// <summary>
        /// A null own topic sorts this entry after the other one; a null topic on the other entry
        /// sorts this one first; otherwise the topics decide.
        /// </summary>
        public int CompareTo(IElementData data)
        {
            //In case the reference doesn't exist (no hardware)
            if (_ordertopic == null)
            {
                return 1;
            }
            //In case the compared reference no longer exists
            if (data.OrderTopic == null)
            {
                return -1;
            }
            return _ordertopic.CompareTo(data.OrderTopic);
        }

        /// <summary>
        /// Only the Start and GenerateLevel3 passes do work here; every other pass value is
        /// ignored.
        /// </summary>
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start:
                    runStart(build);
                    break;
                case DataGeneratorPass.GenerateLevel3:
                    runGenerate(build);
                    break;
            }
        }

        /// <summary>
        /// Empties the reference and parameter lists but keeps the objects, unlike Remove, which
        /// sets them to null.
        /// </summary>
        public void Clear()
        {
            if (_refs != null)
            {
                _refs.Clear();
            }
            if (_params != null)
            {
                _params.Clear();
            }
        }

        //Remove references to other element
        public void Remove()
        {
            if (_refs != null)
            {
                _refs.Remove();
                _refs = null;
            }
            if (_params != null)
            {
                _params.Remove();
                _params = null;
            }
            _staticWrapper = null;
            _item = null;
            _shortDescription = null;
            _longDescription = null;
        }

        /// <summary>
        /// Registers flags and alias as configuration parameters and the action as a build
        /// parameter at index n. It then allocates the command bound to those three names and that
        /// index. A null action adds neither parameters nor a command.
        /// </summary>
        private void createStaticCommand(int n, BaseActionWrapper action)
        {
            if (action == null)
            {
                return;
            }
            // These AddConfig/AddBuild calls must come before AllocCommand, because the command is
            // told to use these names at this index.
            _params.AddConfig("COMMAND.FLGS", n);
            _params.AddConfig("COMMAND.ALIAS", n);
            _params.AddBuild("COMMAND.ACTION", n);
            ControlCommand cmd = _mngr.AllocCommand(action, true, this, "COMMAND.FLGS", "COMMAND.ACTION", "COMMAND.ALIAS", n);
            _commands.Add(cmd);
        }

        /// <summary>
        /// Like createStaticCommand but on the COMMAND.CUSTOM.* slots. It also adds a per-index
        /// APP.CUSTOM.NOTIFY.FLAGS parameter and hands the command and that parameter to the
        /// manager as a custom notify command.
        /// </summary>
        private void createNotifyCommand(int n, BaseActionWrapper action)
        {
            if (action == null)
            {
                return;
            }
            _params.AddConfig("COMMAND.CUSTOM.FLGS", n);
            _params.AddConfig("COMMAND.CUSTOM.ALIAS", n);
            _params.AddBuild("COMMAND.CUSTOM.ACTION", n);
            _params.AddConfig("APP.CUSTOM.NOTIFY.FLAGS", n);
            ControlCommand cmd = _mngr.AllocCommand(action, true, this, "COMMAND.CUSTOM.FLGS", "COMMAND.CUSTOM.ACTION", "COMMAND.CUSTOM.ALIAS", n);
            _mngr.AddCustomNotifyCommand(cmd, "APP.CUSTOM.NOTIFY.FLAGS", n);
            _commands.Add(cmd);
        }

        /// <summary>
        /// Skips on a null label. Unlike the other two helpers, the action slot is registered as a
        /// configuration parameter. The command is allocated from the "APP" group, name and label
        /// rather than from an action wrapper, and is also registered with the manager as a
        /// program-state command.
        /// </summary>
        private void createProgramCommand(int n, string name, string label)
        {
            if (label == null)
            {
                return;
            }
            _params.AddConfig("COMMAND.STATE.FLGS", n);
            _params.AddConfig("COMMAND.STATE.ALIAS", n);
            _params.AddConfig("COMMAND.STATE.ACTION", n);
            ControlCommand cmd = _mngr.AllocCommand(false, true, "APP", name, label, this, "COMMAND.STATE.FLGS", "COMMAND.STATE.ACTION", "COMMAND.STATE.ALIAS", n);
            _mngr.AddProgramStateCommand(cmd);
            _commands.Add(cmd);
        }

        /// <summary>
        /// Cleans the parameter list first so the two values set next are fresh for this build. It
        /// also marks the build as failed when the wrapper is gone.
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            _params.Clean();
            _params.SetValueS32("APP.LANG", (int)_mngr.Language);
            _params.SetValueBoolean("APP.FLG.NTFY.NAME", _mngr.Document.IsMessageNamePrefixEnabled);
            _buildError = _staticWrapper == null;
            //Clear flags
            if (_mngr.NotifyMessages != null)
            {
                // Every message is unassigned here, and runGenerate writes only messages whose
                // IsAssigned is true again by then.
                foreach (NotifyMessage msg in _mngr.NotifyMessages)
                {
                    msg.IsAssigned = false;
                }
            }
        }

        /// <summary>
        /// Emits nothing when Start flagged an error or when the publish settings turn off the
        /// control option.
        /// </summary>
        private void runGenerate(ProjectBuild build)
        {
            //Control app
            if (_buildError || !build.Settings.PublishOption.OPT_CTRL)
            {
                return;
            }

            //Flags
            uint flag = 0;
            flag = _staticWrapper.AddFlag(flag, _params, "APP.FLG.NTFY.TIMESTAMP", "APP.CFG.NTFY.TIMESTAMP");
            flag = _staticWrapper.AddFlag(flag, _params, "APP.FLG.NTFY.NAME", "APP.CFG.NTFY.NAME");
            if (_staticWrapper.Version > 0)
            {
                flag = _staticWrapper.AddFlag(flag, _params, "APP.FLG.NTFY.RESET", "APP.CFG.NTFY.RESET");
            }
            build.GenerateTag(this, _staticWrapper.GetTag("FLAGS"), DataHelper.ParamU16Hex(flag));

            //Cosmetics
            build.GenerateTag(this, _staticWrapper.GetTag("LANG"), DataHelper.ParamU8Hex((uint)_mngr.Language));
            // Separator tags are written only when the parameter holds a value. The byte cast
            // keeps the low 8 bits, so a stored 0x13B becomes 0x3B.
            if (_params.ContainsValue("APP.CSV.SEPARATOR"))
            {
                build.GenerateTag(this, _staticWrapper.GetTag("CSV.SEPARATOR"), DataHelper.ParamU8Hex((byte)_params.GetValueU32("APP.CSV.SEPARATOR")));
            }
            if (_params.ContainsValue("APP.DECIMAL.SEPARATOR"))
            {
                build.GenerateTag(this, _staticWrapper.GetTag("DECIMAL.POINT"), DataHelper.ParamU8Hex((byte)_params.GetValueU32("APP.DECIMAL.SEPARATOR")));
            }
            if (_params.ContainsValue("APP.DATE.SEPARATOR"))
            {
                build.GenerateTag(this, _staticWrapper.GetTag("DATE.SEPARATOR"), DataHelper.ParamU8Hex((byte)_params.GetValueU32("APP.DATE.SEPARATOR")));
            }
            if (_params.ContainsValue("APP.TIME.SEPARATOR"))
            {
                build.GenerateTag(this, _staticWrapper.GetTag("TIME.SEPARATOR"), DataHelper.ParamU8Hex((byte)_params.GetValueU32("APP.TIME.SEPARATOR")));
            }
            // Guid.ToByteArray yields 16 bytes, so SID tags 0 to 15 are written, one byte each, in
            // that array's order.
            byte[] guidBytes = build.Document.BuildGUID.ToByteArray();
            for (int n = 0; n < guidBytes.Length; n++)
            {
                build.GenerateTag(this, _staticWrapper.GetTag("SID", n), DataHelper.ParamU8Hex(guidBytes[n]));
            }
            // These four option tags exist only for wrapper versions 4 and later.
            if (_staticWrapper.Version > 3)
            {
                build.GenerateTag(this, _staticWrapper.GetTag("REC.OPT"), DataHelper.ParamU32Hex(_mngr.REC_OPT));
                build.GenerateTag(this, _staticWrapper.GetTag("REC.RUN.GRP"), DataHelper.ParamU32Hex(_mngr.REC_RUN_GRP));
                build.GenerateTag(this, _staticWrapper.GetTag("REC.LOG.LVL"), DataHelper.ParamU32Hex(_mngr.REC_LOG_LVL));
                build.GenerateTag(this, _staticWrapper.GetTag("CFG.OPT"), DataHelper.ParamU32Hex(_mngr.CFG_OPT));
            }

            //Fast commands
            if (_mngr.FastCommands != null)
            {
                // The loop is bounded by the wrapper's FastCommandCount, so the manager's
                // FastCommands list must have at least that many entries.
                for (int n = 0; n < _staticWrapper.FastCommandCount; n++)
                {
                    if (_mngr.FastCommands[n].Command != null)
                    {
                        if(build.DebugAnalytics != null) { build.DebugAnalytics.CountOfCMD++; }
                        build.GenerateTag(this, _staticWrapper.GetTag("FAST.ACTION", n), _mngr.FastCommands[n].GetCodeValue());
                        // The alias tag is written even when the alias is null; the null only
                        // changes which build message is logged.
                        build.GenerateQuotedTag(this, _staticWrapper.GetAliasTag(n), _mngr.FastCommands[n].Alias);
                        if (_mngr.FastCommands[n].Alias != null)
                        {
                            if (build.DebugAnalytics != null) { build.DebugAnalytics.CountOfCMD_ALIAS++; }
                            build.AddMessage(String.Format(Seal.Properties.Resources.FormatBuildFastCommandAliasMessage, n.ToString(), _mngr.FastCommands[n].Alias, _mngr.FastCommands[n].Command.GroupLabel, _mngr.FastCommands[n].Command.Label));
                        }
                        else
                        {
                            build.AddMessage(String.Format(Seal.Properties.Resources.FormatBuildFastCommandMessage, n.ToString(), _mngr.FastCommands[n].Command.GroupLabel, _mngr.FastCommands[n].Command.Label));
                        }
                    }
                    else if (build.Settings.IsBuildUnusedTags)
                    {
                        build.GenerateTag(this, _staticWrapper.GetTag("FAST.ACTION", n), DataHelper.ParamU32Hex(0));
                        build.GenerateQuotedTag(this, _staticWrapper.GetAliasTag(n), null);
                        build.AddMessage(String.Format(Seal.Properties.Resources.FormatBuildFastCommandMessage, n.ToString(), "NONE", "UNDEF"));
                    }
                }
            }
            //Custom notify
            if (_mngr.CustomStatusCommands != null && _mngr.CustomStatusCommands.Count > 0)
            {
                // Each tag is indexed by the command's Id, not by its position in the list.
                foreach (NotifyFlagsCommand cmd in _mngr.CustomStatusCommands)
                {
                    build.GenerateTag(this, _staticWrapper.GetTag("STATUS.NOTIFY.FLAGS", cmd.Id), cmd.GetFlagsValue());
                }
            }

            //Ring commands
            if (_mngr.RingCommand != null && _mngr.RingCommand.Count == _staticWrapper.ProgramCount)
            {
                if (_mngr.RingCommand[0] != null)
                {
                    if (build.DebugAnalytics != null) { build.DebugAnalytics.IsMessageRing = true; }
                    build.GenerateTag(this, _staticWrapper.GetProgramTag(0, "RING.ACTION"), _mngr.RingCommand[0].GetCodeValue());
                }
                if (_mngr.RingCommand[1] != null)
                {
                    if (build.DebugAnalytics != null) { build.DebugAnalytics.IsMessageRing = true; }
                    build.GenerateTag(this, _staticWrapper.GetProgramTag(1, "RING.ACTION"), _mngr.RingCommand[1].GetCodeValue());
                }
            }


            //LCD
            if (_staticWrapper.OPTION_LCD && _params.ContainsValue("LCD.FLAGS"))
            {
                build.GenerateTag(this, _staticWrapper.GetTag("LCD.FLAGS"), _params.GetValue("LCD.FLAGS"));
            }
            //Legacy reset
            if (_staticWrapper.OPTION_FAIL)
            {
                // Each fail mask that has a value is written with its condition flags in
                // EntryState mode; a mask with no value writes neither.
                if (_params.ContainsValue("FAIL1.FLAGS"))
                {
                    build.GenerateTag(this, _staticWrapper.GetTag("FAIL1.MASK"), _params.GetValue("FAIL1.FLAGS"));
                    build.GenerateConditionFlagsTag(this, _staticWrapper.GetCondition("FAIL1"), ConditionMode.EntryState);
                }
                if (_params.ContainsValue("FAIL2.FLAGS"))
                {
                    build.GenerateTag(this, _staticWrapper.GetTag("FAIL2.MASK"), _params.GetValue("FAIL2.FLAGS"));
                    build.GenerateConditionFlagsTag(this, _staticWrapper.GetCondition("FAIL2"), ConditionMode.EntryState);
                }
            }

            //Debug
            if (build.Settings.IsBuildDebug && _params.ContainsValue("DEBUG.FLAGS"))
            {
                build.GenerateTag(this, _staticWrapper.GetTag("DEBUG.ENABLE"), _params.GetValue("DEBUG.FLAGS"));
            }
            else
            {
                build.GenerateTag(this, _staticWrapper.GetTag("DEBUG.ENABLE"), DataHelper.ParamU32Hex(0));
            }

            //Notify Messages
            if (_mngr.NotifyMessages != null)
            {
                // Only messages marked assigned since runStart and having text are written, under
                // tags taken from the build's application wrapper and keyed by message index.
                foreach (NotifyMessage msg in _mngr.NotifyMessages)
                {
                    if (msg.IsAssigned && msg.Text != null)
                    {
                        build.GenerateQuotedTag(this, build.ApplicationWrapper.GetMessageTag(msg.Index), msg.Text);
                    }
                }
            }

        }
    }
}
