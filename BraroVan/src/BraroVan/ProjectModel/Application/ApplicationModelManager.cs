/*
 * Keeps a project's application settings for a device model: run groups, a catalogue of commands,
 * a fixed table of fast-command slots, a two-entry ring command, and wrappers for program-state
 * and custom-status commands. Commands enter through AllocCommand. InitializeFastCommands then
 * places them into slots by their stored FastIdx. The enable, disable and move methods then edit
 * those slots and raise FastCommandUpdateEvent so views can redraw. ApplyFastCommandsChanges
 * writes the slots back through each command, and CancelFastCommandsChanges reloads them.
 * CreateRingCommand must run once before the ring can be read, set or written, and Remove tears
 * everything down and nulls the fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace BraroVan.ProjectModel.Application
{
    /// <summary>
    /// Owns every application-level command and group of one ProjectManager, and uses its RtuModel
    /// limits to size the run-group set and the fast-command table.
    /// </summary>
    public class ApplicationModelManager
    {
        /// <summary>
        /// Source of the RtuModel limits MaxRunGroups and MaxFastCommands, which many loops below
        /// read on each call.
        /// </summary>
        private ProjectManager _project;
        /// <summary>
        /// Keyed by tags "RUN.GRP.0", "RUN.GRP.1" and so on, built once in the constructor; lookups
        /// by number go through each group's Id, not this key.
        /// </summary>
        private Dictionary<string, ApplicationRunGroup> _groups;
        /// <summary>
        /// Commands in allocation order; backs AvailableFastCommands, the commands combo and
        /// GetCommand.
        /// </summary>
        private List<ApplicationCommand> _commands;
        /// <summary>
        /// Holds the same commands as _commands, but is re-sorted in place with List.Sort, so
        /// ApplicationCommand's own comparison decides the order; ring lookup, apply, cancel and
        /// reset iterate this list.
        /// </summary>
        private List<ApplicationCommand> _sortedCommands;
        /// <summary>
        /// Fixed-length slot table whose Count equals MaxFastCommands; a null entry is an empty
        /// slot, and an occupied slot's index is kept equal to its command's FastIdx.
        /// </summary>
        private List<ApplicationCommand> _fastCommands;
        /// <summary>
        /// Stays empty until CreateRingCommand adds two null entries; entry 0 and entry 1 are the
        /// two ring programs.
        /// </summary>
        private List<ApplicationCommand> _ringCommand;
        private List<ApplicationProgramStateCommand> _stateCommands;
        private List<ApplicationCustomStatusCommand> _customCommands;
        /// <summary>
        /// Base parameter name; each ring entry is stored under the base plus "." plus its index,
        /// so base "R" gives "R.0" and "R.1".
        /// </summary>
        private string _ringParam;
        /// <summary>
        /// Parameter store that ring entries are read from and written to; null until
        /// CreateRingCommand runs.
        /// </summary>
        private IProjectData _ringData;
        public int NotifyFlagsNextId;

        // event

        public event ApplicationRunGroupUpdateEventHandler RunGroupUpdateEvent;
        /// <summary>
        /// Raised after any change to the command catalogue or to the fast-slot table.
        /// </summary>
        public event ApplicationFastCommandUpdateEventHandler FastCommandUpdateEvent;


        // constructor

        public ApplicationModelManager(ProjectManager project)
        {
            _project = project;
            _groups = new Dictionary<string, ApplicationRunGroup>();
            // One group per allowed run group; with MaxRunGroups of 3 this builds tags RUN.GRP.0
            // to RUN.GRP.2 labelled Group 1 to Group 3, since the label counts from one and the
            // tag from zero.
            for (int i = 0; i < _project.RtuModel.MaxRunGroups; ++i)
            {
                int j = i + 1;
                string tag = "RUN.GRP." + i.ToString();
                string label = "Group " + j.ToString();
                _groups.Add(tag, new ApplicationRunGroup(this, tag, label));
            }

            _commands = new List<ApplicationCommand>();
            _sortedCommands = new List<ApplicationCommand>();
            _ringCommand = new List<ApplicationCommand>();

            // Pre-filled with nulls so a slot can be written by index without growing the list.
            _fastCommands = new List<ApplicationCommand>();
            for (int i = 0; i < _project.RtuModel.MaxFastCommands; ++i)
            {
                _fastCommands.Add(null);
            }

            _stateCommands = new List<ApplicationProgramStateCommand>();

            // Custom-status wrappers are added later through AddCustomStatusCommand.
            _customCommands = new List<ApplicationCustomStatusCommand>(); 


        }

        // properties

        public ProjectManager Project
        {
            get { return _project; }
        }

        /// <summary>
        /// Returns the live list, so a caller's changes act directly on the manager's ring state
        /// without writing the parameter.
        /// </summary>
        public List<ApplicationCommand> RingCommand
        {
            get { return _ringCommand; }
        }
         
        public List<ApplicationCommand> FastCommands
        {
            get { return _fastCommands; }
        }

        public List<ApplicationProgramStateCommand> StateCommands
        {
            get { return _stateCommands; }
        }

        public List<ApplicationCustomStatusCommand> CustomStatusCommands
        {
            get { return _customCommands; }
        }

        /// <summary>
        /// All allocated commands in allocation order, whether or not they sit in a fast slot.
        /// </summary>
        public List<ApplicationCommand> AvailableFastCommands
        {
            get { return _commands; }
        }
  


        // events

        protected virtual void OnRunGroupUpdate(EventArgs e)
        {
            // Guards against raising the event when nothing has subscribed.
            if (RunGroupUpdateEvent != null)
            {
                RunGroupUpdateEvent(this, e);
            }
        }


        protected virtual void OnFastCommandUpdate(EventArgs e)
        {
            if (FastCommandUpdateEvent != null)
            {
                FastCommandUpdateEvent(this, e);
            }
        }

        // methods : groups

        public ApplicationRunGroup GetRunGroup(int id)
        {
            // Linear scan matching the group's Id rather than its tag; returns the first match, or
            // null when none matches or after Remove.
            if (_groups != null)
            {
                foreach (ApplicationRunGroup group in _groups.Values)
                {
                    if (group.Id == id)
                    {
                        return group;
                    }
                }
            }
            return null;
        }


        public void PopulateRunGroupCombo(ComboBox ctrl)
        {
            // The combo shows each group object by its own text conversion, in the dictionary's
            // enumeration order.
            ctrl.Items.Clear();
            if (_groups != null && _groups.Count > 0)
            {
                foreach (ApplicationRunGroup group in _groups.Values)
                {
                    ctrl.Items.Add(group);
                }
            }
        }


        public void PopulateRunGroupListView(ListView ctrl)
        {
            // Both the list view's groups and its items are cleared because each run group adds
            // its own entries to both.
            ctrl.Groups.Clear();
            ctrl.Items.Clear();
            if (_groups != null && _groups.Count > 0)
            {
                foreach (ApplicationRunGroup group in _groups.Values)
                {
                    group.PopulateRunGroupListView(ctrl);
                }
            }
        }


        /// <summary>
        /// Commits pending run-group edits by letting each group assign its ids.
        /// </summary>
        public void ApplyRunGroupsChanges()
        {
            if (_groups != null && _groups.Count > 0)
            {
                foreach (ApplicationRunGroup group in _groups.Values)
                {
                    group.AssignRunGroupsIds();
                }
            }
        }


        /// <summary>
        /// Discards pending run-group edits in each group.
        /// </summary>
        public void CancelRunGroupsChanges()
        {
            if (_groups != null && _groups.Count > 0)
            {
                foreach (ApplicationRunGroup group in _groups.Values)
                {
                    group.CancelRunGroups();
                }
            }
        }


        public void UpdateRunGroupsListView()
        {
            // Only raises RunGroupUpdateEvent; listeners do the redraw.
            OnRunGroupUpdate(EventArgs.Empty);
        }


        // methods : commands

        public void PopulateCommandsCombo(ComboBox ctrl)
        {
            ctrl.Items.Clear();
            // The "(none)" entry takes combo index 0, so the command at position i in _commands
            // sits at combo index i + 1.
            ctrl.Items.Add("(none)");
            if (_commands != null && _commands.Count > 0)
            {
                foreach (ApplicationCommand command in _commands)
                {
                    ctrl.Items.Add(command);
                }
            }
        }


        /// <summary>
        /// All four arguments must be non-null, otherwise null is returned and no event fires. The
        /// new command is appended to both lists, but the sorted list is not re-sorted until
        /// InitializeFastCommands or PopulateFastCommandsGridView runs.
        /// </summary>
        public ApplicationCommand AllocCommand(string label, IProjectData data, string fastparam, string codeparam)
        {
            if (data != null && label != null && fastparam != null && codeparam != null && _commands != null && _sortedCommands != null)
            {
                ApplicationCommand command = new ApplicationCommand(this, label, data, fastparam, codeparam);
                _commands.Add(command);
                _sortedCommands.Add(command);
                OnFastCommandUpdate(EventArgs.Empty);
                return command;
            }
            return null;
        }


        /// <summary>
        /// Same as the other overload but forwards idxparam to the command's constructor.
        /// </summary>
        public ApplicationCommand AllocCommand(string label, IProjectData data, string fastparam, string codeparam, int idxparam)
        {
            if (data != null && label != null && fastparam != null && codeparam != null && _commands != null && _sortedCommands != null)
            {
                ApplicationCommand command = new ApplicationCommand(this, label, data, fastparam, codeparam, idxparam);
                _commands.Add(command);
                _sortedCommands.Add(command);
                OnFastCommandUpdate(EventArgs.Empty);
                return command;
            }
            return null;
        }


        /// <summary>
        /// Linear search by Id; the first command with a matching Id wins, and null is returned
        /// when there is none.
        /// </summary>
        public ApplicationCommand GetCommand(int id)
        {
            if (_commands != null && _commands.Count > 0)
            {
                foreach (ApplicationCommand command in _commands)
                {
                    if (command.Id == id)
                    {
                        return command;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Detaches a command from every place that refers to it before dropping it, so no slot or
        /// ring entry is left pointing at a removed command.
        /// </summary>
        public void RemoveCommand(ApplicationCommand command)
        {
            if (_commands != null && _sortedCommands != null && _fastCommands != null && command != null)
            {
                if (command.IsEnabledForFast)
                {
                    // Scans every slot rather than only FastIdx, so the command is cleared from
                    // any slot that holds it.
                    for (int i = 0; i < _project.RtuModel.MaxFastCommands; ++i)
                    {
                        if (_fastCommands[i] == command)
                        {
                            _fastCommands[i] = null;
                            command.IsEnabledForFast = false;
                            command.FastIdx = -1;
                        }
                    }
                }
                // The Count check covers a ring that was never created; SetRingCommand also clears
                // the stored parameter, not just the in-memory entry.
                if (_ringCommand.Count >= 2 && _ringCommand[0] == command)
                {
                    SetRingCommand(0, null);
                }
                if (_ringCommand.Count >= 2 && _ringCommand[1] == command)
                {
                    SetRingCommand(1, null);
                }
                // The command is removed from both lists before its own Remove runs, and the event
                // fires last so listeners see the final state.
                _commands.Remove(command);
                _sortedCommands.Remove(command);
                command.Remove();
                OnFastCommandUpdate(EventArgs.Empty);

            }
        }


        /// <summary>
        /// Adds two entries on each call; Read and Write act only while the list holds exactly two,
        /// so it should run once.
        /// </summary>
        public void CreateRingCommand(IProjectData data, string param)
        {
            if (data != null && param != null && _ringCommand != null)
            {
                _ringData = data;
                _ringParam = param;
                _ringCommand.Add(null);
                _ringCommand.Add(null);
            }
        }


        /// <summary>
        /// Rebuilds both ring entries from the parameter store. A missing parameter, or an id with
        /// no matching command, leaves that entry null. For example, a stored "R.1" of 7 makes
        /// entry 1 the command whose Id is 7.
        /// </summary>
        public void ReadRingCommand()
        {
            if (_ringData != null && _ringParam != null && _ringCommand != null && _ringCommand.Count == 2)
            {
                string param;
                int prg = 0;

                param = _ringParam + "." + prg.ToString();
                // The entry is cleared first so a stale command never survives a failed lookup.
                _ringCommand[prg] = null;

                if (_ringData.Params.ContainsValue(param))
                {
                    uint id = _ringData.Params.GetValueU32(param);

                    if (id >= 0)
                    {
                        // The loop does not stop at a match, so if two commands share the id, the
                        // later one in sorted order is kept.
                        foreach (ApplicationCommand command in _sortedCommands)
                        {
                            if (command.Id == id)
                            {
                                _ringCommand[prg] = command;
                            }
                        }
                    }
                }

                // second program

                prg++;
                param = _ringParam + "." + prg.ToString();
                _ringCommand[prg] = null;

                if (_ringData.Params.ContainsValue(param))
                {
                    uint id = _ringData.Params.GetValueU32(param);

                    if (id >= 0)
                    {
                        foreach (ApplicationCommand command in _sortedCommands)
                        {
                            if (command.Id == id)
                            {
                                _ringCommand[prg] = command;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Updates the entry and its stored parameter together; a null command clears the parameter
        /// through SetValue with null. prg must be below the list's Count, so nothing happens
        /// before CreateRingCommand.
        /// </summary>
        public void SetRingCommand(int prg, ApplicationCommand command)
        {
            if (_ringData != null && _ringParam != null && _ringCommand != null && prg < _ringCommand.Count)
            {
                _ringCommand[prg] = command;
                string param = _ringParam + "." + prg.ToString();
                if (command != null)
                {
                    _ringData.Params.SetValueU32(param, (uint)command.Id);
                }
                else
                {
                    _ringData.Params.SetValue(param, null);
                }
            }
        }

        /// <summary>
        /// Writes both in-memory ring entries back to the store, storing each command's Id as an
        /// unsigned value, or null for an empty entry.
        /// </summary>
        public void WriteRingCommand()
        {
            if (_ringData != null && _ringParam != null && _ringCommand != null && _ringCommand.Count == 2)
            {
                string param;
                int prg = 0;

                param = _ringParam + "." + prg.ToString();
                if (_ringCommand[prg] != null)
                {
                    _ringData.Params.SetValueU32(param, (uint)_ringCommand[prg].Id);
                }
                else
                {
                    _ringData.Params.SetValue(param, null);
                }

                prg++;
                param = _ringParam + "." + prg.ToString();
                if (_ringCommand[prg] != null)
                {
                    _ringData.Params.SetValueU32(param, (uint)_ringCommand[prg].Id);
                }
                else
                {
                    _ringData.Params.SetValue(param, null);
                }
            }
        }

        /// <summary>
        /// Sorts the commands, then puts each one flagged IsAssignedToFast with an in-range FastIdx
        /// into that slot. Slots are not cleared first, and when two commands share a FastIdx the
        /// later one in sorted order ends up in the slot.
        /// </summary>
        public void InitializeFastCommands()
        {
            if (_sortedCommands != null)
            {
                _sortedCommands.Sort();
                foreach (ApplicationCommand command in _sortedCommands)
                {
                    if (command.IsAssignedToFast && command.FastIdx >= 0 && command.FastIdx < _project.RtuModel.MaxFastCommands)
                    {
                        _fastCommands[command.FastIdx] = command;
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds the grid from the commands flagged IsAssignedToFast, in sorted order. Returns
        /// the row index that AddToGridView gave for select, or -1 when select is null or not
        /// listed.
        /// </summary>
        public int PopulateFastCommandsGridView(DataGridView gridview, ApplicationCommand select)
        {
            int idx = -1;
            if (_sortedCommands != null)
            {
                gridview.Rows.Clear();
                _sortedCommands.Sort();
                foreach (ApplicationCommand command in _sortedCommands)
                {
                    if (command.IsAssignedToFast)
                    {
                        if (select != null && select == command)
                        {
                            idx = command.AddToGridView(gridview);
                        }
                        else
                        {
                            command.AddToGridView(gridview);
                        }
                    }
                }
            }
            return idx;
        }


        /// <summary>
        /// Each command persists its own fast settings, including FastIdx; the slot table itself is
        /// not written, so slot moves count only through the FastIdx values kept in step with it.
        /// </summary>
        public void ApplyFastCommandsChanges()
        {
            if (_fastCommands != null && _sortedCommands != null && _sortedCommands.Count > 0)
            {
                foreach (ApplicationCommand command in _sortedCommands)
                {
                    command.WriteFastParam();
                }
            }
        }


        /// <summary>
        /// Empties every slot, has each command re-read its stored settings, then re-seats those
        /// enabled with a valid FastIdx. With no commands at all it does nothing, slots included.
        /// </summary>
        public void CancelFastCommandsChanges()
        {
            if (_fastCommands != null && _sortedCommands != null && _sortedCommands.Count > 0)
            {
                for (int i = 0; i < _project.RtuModel.MaxFastCommands; ++i)
                {
                    _fastCommands[i] = null;
                }
                foreach (ApplicationCommand command in _sortedCommands)
                {
                    command.ReadFastParam();
                    if (command.IsEnabledForFast && command.FastIdx >= 0 && command.FastIdx < _project.RtuModel.MaxFastCommands)
                    {
                        _fastCommands[command.FastIdx] = command;
                    }
                }
            }
        }


        /// <summary>
        /// No bounds or null checks: FastIdx must lie in 0 to MaxFastCommands - 1 and command must
        /// be non-null. A command already in that slot is overwritten, and its own FastIdx and
        /// flags stay as they were.
        /// </summary>
        public void FastCommandAssign(ApplicationCommand command, int FastIdx)
        {
            _fastCommands[FastIdx] = command;
            command.FastIdx = FastIdx;
            command.IsEnabledForFast = true;
            command.IsAssignedToFast = true;
            OnFastCommandUpdate(EventArgs.Empty);
        }


        /// <summary>
        /// Needs a command flagged IsAssignedToFast and puts it in the lowest empty slot. With
        /// slots [A, null, B] it lands in slot 1. Returns false if the precondition fails or no
        /// slot is free.
        /// </summary>
        public bool FastCommandEnable(ApplicationCommand command)
        {
            if (_fastCommands != null && command != null && command.IsAssignedToFast)
            {
                for (int i = 0; i < _project.RtuModel.MaxFastCommands; ++i)
                {
                    if (_fastCommands[i] == null)
                    {
                        _fastCommands[i] = command;
                        command.FastIdx = i;
                        command.IsEnabledForFast = true;
                        command.FastIdx = i;
                        OnFastCommandUpdate(EventArgs.Empty);
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Acts only when the slot named by the command's FastIdx really holds this command, so a
        /// stale FastIdx never empties another command's slot.
        /// </summary>
        public void FastCommandDisable(ApplicationCommand command)
        {
            if (_fastCommands != null && command != null && command.IsEnabledForFast)
            {
                int idx = command.FastIdx;
                if (idx >= 0 && idx < _project.RtuModel.MaxFastCommands && _fastCommands[idx] == command)
                {
                    _fastCommands[idx] = null;
                    command.FastIdx = -1;
                    command.IsEnabledForFast = false;
                    OnFastCommandUpdate(EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// Swaps the command with the slot above it and updates both FastIdx values. With [A, B, C]
        /// and C at 2 the result is [A, C, B], with C at 1 and B at 2. A null neighbour means an
        /// empty slot moves down, and slot 0 does not move.
        /// </summary>
        public void FastCommandMoveUp(ApplicationCommand command)
        {
            if (_fastCommands != null && command != null && command.IsEnabledForFast)
            {
                int idx = command.FastIdx;
                if (idx > 0)
                {
                    _fastCommands[idx] = _fastCommands[idx - 1];
                    _fastCommands[idx - 1] = command;
                    command.FastIdx = idx - 1;
                    if (_fastCommands[idx] != null)
                    {
                        _fastCommands[idx].FastIdx = idx;
                    }
                    OnFastCommandUpdate(EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// Mirror of move up: swaps with slot idx + 1 unless the command is already in the last
        /// slot, and also re-indexes the displaced neighbour if there is one.
        /// </summary>
        public void FastCommandMoveDown(ApplicationCommand command)
        {
            if (_fastCommands != null && command != null && command.IsEnabledForFast)
            {
                int idx = command.FastIdx;
                if (idx < (_project.RtuModel.MaxFastCommands - 1))
                {
                    _fastCommands[idx] = _fastCommands[idx + 1];
                    _fastCommands[idx + 1] = command;
                    command.FastIdx = idx + 1;
                    if (_fastCommands[idx] != null)
                    {
                        _fastCommands[idx].FastIdx = idx;
                    }
                    OnFastCommandUpdate(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Counts commands flagged IsAssignedToFast and returns true as soon as the count reaches
        /// MaxFastCommands. With a limit of 4, four assigned commands give true and three give
        /// false.
        /// </summary>
        public bool CheckFastCommandOverflow()
        {
            if (_sortedCommands != null)
            {
                int assign = 0;
                foreach (ApplicationCommand command in _sortedCommands)
                {
                    if (command.IsAssignedToFast)
                    {
                        assign++;
                        if (assign >= _project.RtuModel.MaxFastCommands)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        public void UpdateFastCommandsDataGrid()
        {
            // Only raises FastCommandUpdateEvent so views can redraw.
            OnFastCommandUpdate(EventArgs.Empty);
        }

        // methods : program states commands

        public void AddProgramStateCommand(ApplicationCommand command)
        {
            // Wraps the command in a program-state entry; a null command is ignored.
            if (command != null && _stateCommands != null)
            {
                ApplicationProgramStateCommand progstate = new ApplicationProgramStateCommand(command);
                _stateCommands.Add(progstate);
            }
        }


        /// <summary>
        /// Asks each program-state entry to load its code.
        /// </summary>
        public void ReadProgramStateCommandCodes()
        {
            if (_stateCommands != null && _stateCommands.Count > 0)
            {
                foreach (ApplicationProgramStateCommand progstate in _stateCommands)
                {
                    progstate.ReadCode();
                }
            }
        }


        /// <summary>
        /// Asks each program-state entry to store its code.
        /// </summary>
        public void WriteProgramStateCommandCodes()
        {
            if (_stateCommands != null && _stateCommands.Count > 0)
            {
                foreach (ApplicationProgramStateCommand progstate in _stateCommands)
                {
                    progstate.WriteCode();
                }
            }
        }


        /// <summary>
        /// Stores each entry's fast parameter and then its code, one entry at a time.
        /// </summary>
        public void WriteProgramStateParams()
        {
            if (_stateCommands != null && _stateCommands.Count > 0)
            {
                foreach (ApplicationProgramStateCommand progstate in _stateCommands)
                {
                    progstate.WriteFastParam();
                    progstate.WriteCode();
                }
            }
        }

        // methods : custom status commands

        public void AddCustomStatusCommand(ApplicationCommand command, string param)
        {
            // Wraps the command with its status parameter name; the parameter itself is passed
            // through unchecked.
            if (command != null && _customCommands != null)
            {
                ApplicationCustomStatusCommand custom = new ApplicationCustomStatusCommand(command, param);
                _customCommands.Add(custom);
            }
        }

        /// <summary>
        /// Same, with an extra index forwarded to the wrapper.
        /// </summary>
        public void AddCustomStatusCommand(ApplicationCommand command, string param, int idxparam)
        {
            if (command != null && _customCommands != null)
            {
                ApplicationCustomStatusCommand custom = new ApplicationCustomStatusCommand(command, param, idxparam);
                _customCommands.Add(custom);
            }
        }


        // methods : project

        public void ResetDefaults()
        {
            // Clears only the in-memory ring entries; the stored ring parameters are not rewritten
            // here.
            if (_ringCommand != null && _ringCommand.Count == 2)
            {
                _ringCommand[0] = null;
                _ringCommand[1] = null;
            }
            if (_fastCommands != null)
            {
                // Empties every fast slot before the commands reset their own fast settings.
                for (int i = 0; i < _project.RtuModel.MaxFastCommands; ++i)
                {
                    _fastCommands[i] = null;
                }
            }
            if (_sortedCommands != null)
            {
                foreach (ApplicationCommand command in _sortedCommands)
                {
                    command.ResetDefaults();
                }
            }
            if (_stateCommands != null)
            {
                foreach (ApplicationProgramStateCommand progstate in _stateCommands)
                {
                    progstate.ResetDefaults();
                }
            }
            if (_customCommands != null)
            {
                foreach (ApplicationCustomStatusCommand custom in _customCommands)
                {
                    custom.ResetDefaults();
                }
            }
            if (_groups != null)
            {
                foreach (ApplicationRunGroup group in _groups.Values)
                {
                    group.ResetDefaults();
                }
            }
        }


        /// <summary>
        /// Tears down in a fixed order. Ring and slot tables go first, then each command,
        /// program-state, custom-status and group object is told to remove itself, and each list is
        /// then cleared and nulled. _project is released last.
        /// </summary>
        public void Remove()
        {
            if (_ringCommand != null)
            {
                _ringCommand.Clear();
                _ringCommand = null;
            }
            if (_fastCommands != null)
            {
                _fastCommands.Clear();
                _fastCommands = null;
            }
            if (_sortedCommands != null)
            {
                foreach (ApplicationCommand command in _sortedCommands)
                {
                    command.Remove();
                }
                _sortedCommands.Clear();
                _sortedCommands = null;
            }
            if (_stateCommands != null)
            {
                foreach (ApplicationProgramStateCommand progstate in _stateCommands)
                {
                    progstate.Remove();
                }
                _stateCommands.Clear();
                _stateCommands = null;
            }
            if (_customCommands != null)
            {
                foreach (ApplicationCustomStatusCommand custom in _customCommands)
                {
                    custom.Remove();
                }
                _customCommands.Clear();
                _customCommands = null;
            }
            if (_groups != null)
            {
                foreach (ApplicationRunGroup group in _groups.Values)
                {
                    group.Remove();
                }
                _groups.Clear();
                _groups = null;
            }
            _project = null;
        }


    }

}
