/*
 * Holds the shelf application's configuration parameters and its front-panel commands, and writes
 * them out as build tags. The constructor declares the parameters and then allocates commands
 * through the ApplicationModelManager in a fixed order: four fast commands, four status and custom
 * message commands, and four program state commands, followed by the ring commands. Once the whole
 * project has loaded, Init reads and rewrites the parameters of those twelve commands and has the
 * manager read the program state and ring codes. Generate handles build passes: the Start pass
 * clears the error flag, and the GenerateLevel3 pass emits tags for the application flags, the
 * shelf id bytes, the fast command codes, the status flags, the ring actions and the debug flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraroVan.ProjectModel.Configs;

namespace BraroVan.ProjectModel.Data
{
    /// <summary>
    /// Class which implementa interface IProjectData to manage
    /// RTU model Fast Commands parameter data.
    /// Fast Commands are exclusive functions available as Front
    /// Panel Keyboard function.
    /// Fast Commands are controlled by Flags value to manage symbols
    /// to build Pad Capability action code.
    /// </summary>
    public class ShelfConfigApplicationData : IProjectData
    {
        /// <summary>
        /// Holds the commands in allocation order: 0-3 are fast commands, 4-7 are the status and
        /// custom message commands, and 8-11 are program state commands. Init indexes into this
        /// list by those positions.
        /// </summary>
        public List<BraroVan.ProjectModel.Application.ApplicationCommand> Commands { get { return _commands; } }
        public BraroVan.ProjectModel.Application.ApplicationModelManager Manager { get { return _mngr; } }

        // interface IProjectData
        public string TypeName { get { return _typename; } }
        public string Name { get { return _name; } }
        public string Label { get { return _label; } }
        public string ShortDescription { get { return _shortDescription; } }
        public string LongDescription { get { return _longDescription; } }
        public ProjectDataReferenceList References { get { return _refs; } }
        public ProjectDataParamList Params { get { return _params; } }

        // private data
        private ShelfItem _item;
        private string _typename;
        private string _name;
        private string _label;
        private string _shortDescription;
        private string _longDescription;
        /// <summary>
        /// The Start pass resets it; while it is true, the GenerateLevel3 pass emits no tags.
        /// </summary>
        private bool _buildError;
        private ProjectDataReferenceList _refs;
        private ProjectDataParamList _params;
        /// <summary>
        /// The constructor calls this manager directly to allocate and register every command, so
        /// it must not be null.
        /// </summary>
        private BraroVan.ProjectModel.Application.ApplicationModelManager _mngr;
        private List<BraroVan.ProjectModel.Application.ApplicationCommand> _commands;


        /// <summary>
        /// Initialize an instance of the class ShelfConfigApplicationData.
        /// Declares all data parameters and commands
        /// </summary>
        public ShelfConfigApplicationData(ShelfItem item, string name, string label, string shortdesc, string longdesc, BraroVan.ProjectModel.Application.ApplicationModelManager mngr)
        {
            _item = item;
            _mngr = mngr;

            // TypeName and Name both take the same name argument.
            _typename = name;
            _name = name;
            _label = label;
            _shortDescription = shortdesc;
            _longDescription = longdesc;

            // Each instance creates its own reference and parameter lists; Clean and Remove
            // forward to them.
            _refs = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();

            // declare parameters
            _params.AddConfig("APP.RING.ACTION.ID", 0);
            // The ring action id has two indexed entries, 0 and 1. CreateRingCommand at the end of
            // the constructor is given this parameter name.
            _params.AddConfig("APP.RING.ACTION.ID", 1);
            _params.AddConfig("APP.STATUS.NOTIFY.FLAGS");

            // There are three indexed flag entries, one for each custom message command below,
            // bound with indices 0, 1 and 2.
            _params.AddConfig("APP.CUSTOM.NOTIFY.FLAGS", 0);
            _params.AddConfig("APP.CUSTOM.NOTIFY.FLAGS", 1);
            _params.AddConfig("APP.CUSTOM.NOTIFY.FLAGS", 2);

            _params.AddConfig("APP.CSV.SEPARATOR");
            _params.AddConfig("APP.DATE.SEPARATOR");
            _params.AddConfig("APP.TIME.SEPARATOR");
            _params.AddConfig("APP.DECIMAL.SEPARATOR");

            _params.AddConfig("APP.NAME");
            _params.AddConfig("APP.CFG.FLG.NTFY.NAME");
            _params.AddConfig("APP.CFG.FLG.NTFY.TIMESTAMP");

            // runGenerate reads this value only for debug builds.
            _params.AddConfig("DEBUG.FLAGS");

            _commands = new List<BraroVan.ProjectModel.Application.ApplicationCommand>();

            // declare fast commands
            int i;
            // Each fast command declares a config flags entry and a build action entry at the same
            // index i, then binds to both names with that i. The pattern repeats for i = 0 to 3.
            i = 0;
            _params.AddConfig("FAST.FLGS", i);
            _params.AddBuild("FAST.ACTION", i);

            BraroVan.ProjectModel.Application.ApplicationCommand cmd;

            // AllocCommand binds the command to this data object, to the flags and action
            // parameter names, and to index i.
            cmd = _mngr.AllocCommand("CREDIT", this,
                    "FAST.FLGS", "FAST.ACTION", i);

            // The action code comes from the RTU model's action helper.
            cmd.SetCode(_mngr.Project.RtuModel.ActionHelper.GetCreditAction());
            _commands.Add(cmd);
            i++;

            _params.AddConfig("FAST.FLGS", i);
            _params.AddBuild("FAST.ACTION", i);

            cmd = _mngr.AllocCommand("RESET ALL COUNTERS", this,
                    "FAST.FLGS", "FAST.ACTION", i);
            cmd.SetCode(_mngr.Project.RtuModel.ActionHelper.GetInAction(
                    RtuModel.RtuActionInFunction.RESET_COUNTERS));
            _commands.Add(cmd);
            i++;

            _params.AddConfig("FAST.FLGS", i);
            _params.AddBuild("FAST.ACTION", i);

            cmd = _mngr.AllocCommand("NOTIFY AND RESET ALL COUNTERS", this,
                    "FAST.FLGS", "FAST.ACTION", i);
            cmd.SetCode(_mngr.Project.RtuModel.ActionHelper.GetInAction(
                    RtuModel.RtuActionInFunction.RESET_COUNTERS_NOTIFY));
            _commands.Add(cmd);
            i++;

            _params.AddConfig("FAST.FLGS", i);
            _params.AddBuild("FAST.ACTION", i);

            cmd = _mngr.AllocCommand("RESET ALL WORK TIMERS", this,
                    "FAST.FLGS", "FAST.ACTION", i);
            cmd.SetCode(_mngr.Project.RtuModel.ActionHelper.GetInAction(
                    RtuModel.RtuActionInFunction.RESET_WORKTIMERS));
            _commands.Add(cmd);
            i++;

            // declare fast custom status commands (STS_CUSTOM_1..3)
            i = 0;
            // The index restarts at 0 because these commands use a separate parameter family,
            // FAST.CUSTOM.*.
            _params.AddConfig("FAST.CUSTOM.FLGS", i);
            _params.AddBuild("FAST.CUSTOM.ACTION", i);

            cmd = _mngr.AllocCommand("STATUS MESSAGE", this,
                    "FAST.CUSTOM.FLGS", "FAST.CUSTOM.ACTION", i);
            cmd.SetCode(_mngr.Project.RtuModel.ActionHelper.GetNotifyStatusAction(
                    "NOTIFY_STS_FLGS"));
            // Registers the command under the status flags parameter; runGenerate later walks
            // CustomStatusCommands to emit each one's flag value.
            _mngr.AddCustomStatusCommand(cmd, "APP.STATUS.NOTIFY.FLAGS");
            _commands.Add(cmd);
            i++;

            _params.AddConfig("FAST.CUSTOM.FLGS", i);
            _params.AddBuild("FAST.CUSTOM.ACTION", i);

            cmd = _mngr.AllocCommand("CUSTOM MESSAGE 1", this,
                    "FAST.CUSTOM.FLGS", "FAST.CUSTOM.ACTION", i);
            cmd.SetCode(_mngr.Project.RtuModel.ActionHelper.GetNotifyStatusAction(
                    "NOTIFY_STS_CUSTOM1"));
            // Index 0 picks the first APP.CUSTOM.NOTIFY.FLAGS entry declared above; custom
            // messages 2 and 3 use indices 1 and 2.
            _mngr.AddCustomStatusCommand(cmd, "APP.CUSTOM.NOTIFY.FLAGS", 0);
            _commands.Add(cmd);
            i++;

            _params.AddConfig("FAST.CUSTOM.FLGS", i);
            _params.AddBuild("FAST.CUSTOM.ACTION", i);

            cmd = _mngr.AllocCommand("CUSTOM MESSAGE 2", this,
                    "FAST.CUSTOM.FLGS", "FAST.CUSTOM.ACTION", i);
            cmd.SetCode(_mngr.Project.RtuModel.ActionHelper.GetNotifyStatusAction(
                    "NOTIFY_STS_CUSTOM2"));
            _mngr.AddCustomStatusCommand(cmd, "APP.CUSTOM.NOTIFY.FLAGS", 1);
            _commands.Add(cmd);
            i++;

            _params.AddConfig("FAST.CUSTOM.FLGS", i);
            _params.AddBuild("FAST.CUSTOM.ACTION", i);

            cmd = _mngr.AllocCommand("CUSTOM MESSAGE 3", this,
                    "FAST.CUSTOM.FLGS", "FAST.CUSTOM.ACTION", i);
            cmd.SetCode(_mngr.Project.RtuModel.ActionHelper.GetNotifyStatusAction(
                    "NOTIFY_STS_CUSTOM3"));
            _mngr.AddCustomStatusCommand(cmd, "APP.CUSTOM.NOTIFY.FLAGS", 2);
            _commands.Add(cmd);
            i++;

            // declare fast program state commands
            i = 0;
            // Unlike the other families, the action is declared with AddConfig rather than
            // AddBuild, and no code is set here; Init later has the manager read these codes.
            _params.AddConfig("FAST.STATE.FLGS", i);
            _params.AddConfig("FAST.STATE.ACTION", i);
            cmd = _mngr.AllocCommand("STATE COMMAND 1", this,
                    "FAST.STATE.FLGS", "FAST.STATE.ACTION", i);
            // Registering the command lets ReadProgramStateCommandCodes fill in its code during
            // Init.
            _mngr.AddProgramStateCommand(cmd);
            _commands.Add(cmd);
            i++;

            _params.AddConfig("FAST.STATE.FLGS", i);
            _params.AddConfig("FAST.STATE.ACTION", i);
            cmd = _mngr.AllocCommand("STATE COMMAND 2", this,
                    "FAST.STATE.FLGS", "FAST.STATE.ACTION", i);
            _mngr.AddProgramStateCommand(cmd);
            _commands.Add(cmd);
            i++;

            _params.AddConfig("FAST.STATE.FLGS", i);
            _params.AddConfig("FAST.STATE.ACTION", i);
            cmd = _mngr.AllocCommand("STATE COMMAND 3", this,
                    "FAST.STATE.FLGS", "FAST.STATE.ACTION", i);
            _mngr.AddProgramStateCommand(cmd);
            _commands.Add(cmd);
            i++;

            _params.AddConfig("FAST.STATE.FLGS", i);
            _params.AddConfig("FAST.STATE.ACTION", i);
            cmd = _mngr.AllocCommand("STATE COMMAND 4", this,
                    "FAST.STATE.FLGS", "FAST.STATE.ACTION", i);
            _mngr.AddProgramStateCommand(cmd);
            _commands.Add(cmd);
            i++;

            // declare fast ring commands (up to 2)
            _mngr.CreateRingCommand(this, "APP.RING.ACTION.ID");
        }

        /// <summary>
        /// Method to initialize after loading entire project data
        /// </summary>
        public void Init()
        {
            if (_commands != null)
            {
                // 8 + 4 covers all twelve commands in allocation order. If the list held fewer
                // than twelve, indexing would throw ArgumentOutOfRangeException.
                for (int i = 0; i < (8 + 4); i++)
                {
                    if (i < 8)
                    {
                        // read all actions and assinment 
                        _commands[i].ReadFastParam();
                        // Read, mark, write: the first eight commands are always forced to
                        // assigned-to-fast before their parameters are written back.
                        _commands[i].IsAssignedToFast = true;
                        _commands[i].WriteFastParam();
                    }
                    else
                    {
                        // read actions for program state commands, their codes are read below
                        _commands[i].ReadFastParam();
                        // Program state commands keep the assignment that was read; only their
                        // parameter values are written back.
                        _commands[i].WriteFastParam();
                    }
                }

                // reads fast program state commands configured in the project
                _mngr.ReadProgramStateCommandCodes();

                // reads ring commands configured in the project
                _mngr.ReadRingCommand();
            }
            return;
        }

        /// <summary>
        /// Method to show edit form
        /// </summary>
        public void ShowEditForm()
        {
            // The form opens only when the window manager reports no locked edit form; otherwise
            // the call does nothing.
            if (!_mngr.Project.WindowManager.IsLockedEditForm())
            {
                BraroVan.ProjectModel.DataForms.ApplicationDataForm dlg
                    = new BraroVan.ProjectModel.DataForms.ApplicationDataForm(_mngr.Project, this);

                _mngr.Project.WindowManager.ShowEditForm(dlg);
            }
        }

        /// <summary>
        /// Method to run build pass
        /// </summary>
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            // Only the Start and GenerateLevel3 passes do work; Abort and every other pass leave
            // this data untouched.
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    runStart(build);
                    break;
                case ProjectDataGeneratorPass.GenerateLevel3:
                    runGenerate(build);
                    break;
                case ProjectDataGeneratorPass.Abort:
                    break;
            }
        }

        /// <summary>
        /// Method to clean the data removing any reference to other data
        /// </summary>
        public void Clean()
        {
            // Clean and Remove each forward to the matching method on both lists; neither one
            // touches the allocated commands or the manager.
            if (_refs != null)
            {
                _refs.Clean();
            }

            if (_params != null)
            {
                _params.Clean();
            }
        }

        /// <summary>
        /// Method to clean the data removing any reference to other data
        /// and detach it from the model.
        /// </summary>
        public void Remove()
        {
            if (_refs != null)
            {
                _refs.Remove();
            }

            if (_params != null)
            {
                _params.Remove();
            }
        }

        /// <summary>
        /// Run starting pass on generation data procedure.
        /// In starting pass reset some error flags.
        /// </summary>
        /// <param name="build">The build manager</param>
        private void runStart(ProjectBuild build)
        {
            // Clearing the flag means a build error left over from an earlier build does not block
            // this build's generate pass.
            _buildError = false;
        }

        /// <summary>
        /// Run generation pass on generation data procedure.
        /// </summary>
        /// <param name="build">The build manager</param>
        private void runGenerate(ProjectBuild build)
        {
            // Tags are produced only when no build error is flagged and the OPT_CTRL publish
            // option is on; otherwise this pass emits nothing.
            if (!_buildError && build.Settings.PublishOption.OPT_CTRL)
            {
                // store application configuration flags
                uint flags = 0x00;
                // Each enabled boolean parameter ORs in its 32-bit symbol value. If both are
                // enabled the result is the OR of the two symbols; if neither is, flags stays 0.
                if (_params.GetValueBoolean("APP.CFG.FLG.NTFY.TIMESTAMP"))
                {
                    flags |= build.GetSymbolU32("APP_CFG_FLG_NTFY_TIMESTAMP");
                }
                if (_params.GetValueBoolean("APP.CFG.FLG.NTFY.NAME"))
                {
                    flags |= build.GetSymbolU32("APP_CFG_FLG_NTFY_NAME");
                }

                // The combined flags are formatted with the 16-bit hex helper.
                build.GenerateTag(this, "cfg.app.flags", DataHelper.ParamU16Hex(flags));

                // store Device Instance Identifier for shelf
                byte[] sid = build.Model.Project.LastBuildGUID.ToByteArray();
                // Guid.ToByteArray returns 16 bytes, so cfg.sid gets indices 0 to 15, each holding
                // one hex byte of the project's last build GUID.
                for (int i = 0; i < sid.Length; i++)
                {
                    build.GenerateTag(this, "cfg.sid", i,
                            DataHelper.ParamU8Hex(sid[i]));
                }

                // store application fast command codes
                if (_mngr.FastCommands != null)
                {
                    // Slots run from 0 to MaxFastCommands - 1. A slot takes its command's code
                    // only when a command is present there and its FastIdx equals the slot;
                    // otherwise the slot counts as unused.
                    for (int i = 0; i < _mngr.Project.RtuModel.MaxFastCommands; i++)
                    {
                        if (_mngr.FastCommands[i] != null && _mngr.FastCommands[i].FastIdx == i)
                        {
                            build.GenerateTag(this, "cfg.app.fast_action", i,
                                    _mngr.FastCommands[i].GetCodeValue());

                            build.AddMessage("Fast Command " + i.ToString() + " == " + _mngr.FastCommands[i].ToString());
                        }
                        else
                        {
                            // Unused slots are written as zero only when the build settings ask
                            // for unused tags; otherwise the slot produces no tag.
                            if (build.Settings.IsBuildUnusedTags)
                            {
                                // makes sure that the action is reset
                                build.GenerateTag(this, "cfg.app.fast_action", i,
                                        DataHelper.ParamU32Hex(0x00000000u));

                                build.AddMessage("Fast Command " + i.ToString() + " == UNDEF");
                            }
                        }
                    }
                }

                // store custom status commands
                if (_mngr.CustomStatusCommands != null &&
                    _mngr.CustomStatusCommands.Count > 0)
                {
                    foreach (BraroVan.ProjectModel.Application.ApplicationCustomStatusCommand cmd in _mngr.CustomStatusCommands)
                    {
                        // Each custom status command's flag value is emitted under its own Id as
                        // the index.
                        build.GenerateTag(this, "cfg.app.status_notify_flags",
                                cmd.Id, cmd.GetFlagsValue());
                    }
                }

                // store ring commands
                if (_mngr.RingCommand != null && _mngr.RingCommand.Count == 2)
                {
                    // Ring tags are emitted only when the manager holds exactly two ring entries;
                    // a null entry leaves out the ring_action tag for that index.
                    if (_mngr.RingCommand[0] != null)
                    {
                        build.GenerateTag(this, "cfg.app.ctrl", 0, ".ring_action",
                                _mngr.RingCommand[0].GetCodeValue());
                    }
                    if (_mngr.RingCommand[1] != null)
                    {
                        build.GenerateTag(this, "cfg.app.ctrl", 1, ".ring_action",
                                _mngr.RingCommand[1].GetCodeValue());
                    }
                }

                // store debug enable flags
                if (build.Settings.IsBuildDebug && _params.ContainsValue("DEBUG.FLAGS"))
                {
                    // The parameter's value is used only for a debug build that has a DEBUG.FLAGS
                    // value; in every other case zero is written.
                    build.GenerateTag(this, "cfg.app.debug_enable",
                            _params.GetValue("DEBUG.FLAGS"));
                }
                else
                {
                    build.GenerateTag(this, "cfg.app.debug_enable",
                            DataHelper.ParamU32Hex(0x00000000u));
                }
            }

            return;
        }

    }
}
