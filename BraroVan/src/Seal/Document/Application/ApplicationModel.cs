/*
 * Holds the application-level data of a project document: run groups, alarm groups, control
 * commands and their groups, a fixed row of quick-access (fast) command slots, two ring command
 * slots, program-state and custom notify commands, and notify messages. CreateDataInstances must
 * run once the wrapper is known, because it builds the alarm groups, run groups, fast slots and
 * messages from the wrapper's counts, and many methods read _wrapper.FastCommandCount. Commands
 * enter through AllocCommand into _commands and, when fast-allowed, into _commandsSortedByFast;
 * fast slots and ring slots then point at those same command objects. Ring assignments live in
 * element params, while options, messages and alarm groups go through ReadFromXml and WriteToXml.
 * Three events tell views to redraw, and Remove tears everything down and nulls the collections.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Seal.Elements;
using Seal.Logger;
using Seal.Document.RtuWrappers;

namespace Seal.Document.Application
{
	public class ApplicationModel
	{
		private ProjectDocument _document;
		private CtrlAppWrapper _wrapper;
		/// <summary>
		/// Record and configuration option words, stored and persisted as raw unsigned values;
		/// ReadFromXml overwrites each one only when its attribute is present.
		/// </summary>
		private uint _optionsRec;
		/// <summary>
		/// 255 and 7 stay in place until a StartRunGroups or StartLogLevel attribute is read.
		/// </summary>
		private uint _startRunGroup = 255;
		private uint _startLogLevel = 7;
		private uint _optionsCfg;

		private bool _isFahrenheit;

		private ApplicationLanguage _lang;

		private System.Collections.Generic.List<ProgramAlarmGroup> _almgroups;
		private System.Collections.Generic.List<ProgramRunGroup> _rungroups;
		private System.Collections.Generic.Dictionary<string, ControlCommandGroup> _commandgroups;
		private System.Collections.Generic.List<ControlCommand> _commands;
		/// <summary>
		/// Holds only the commands whose IsFastAllowed was true when they were allocated.
		/// InitializeFastCommands and PopulateFastCommandsGridView sort it in place with the list's
		/// default Sort.
		/// </summary>
		private System.Collections.Generic.List<ControlCommand> _commandsSortedByFast;
		/// <summary>
		/// Stays empty until CreateRingCommand appends two null slots. ReadRingCommand and
		/// WriteRingCommand only act when it has exactly two entries.
		/// </summary>
		private System.Collections.Generic.List<ControlCommand> _ringCommand;
		/// <summary>
		/// One FastCommand per slot, and the list index is the slot number. A slot's Command and
		/// that command's FastIdx are kept in step by the Enable, Disable and Move methods.
		/// </summary>
		private System.Collections.Generic.List<FastCommand> _fastCommands;
		private System.Collections.Generic.List<ProgramFlagsCommand> _stateCommands;
		private System.Collections.Generic.List<NotifyFlagsCommand> _customCommands;
		private System.Collections.Generic.List<NotifyMessage> _notifyMessages;
		/// <summary>
		/// Base param name. Each ring slot's param name comes from
		/// DataHelper.StringElementName(_ringParam, slot).
		/// </summary>
		private string _ringParam;
		private IElementData _ringData;

		public int ControlCommandNextId;
		public int ProgramRunGroupNextId;
		public int NotifyFlagsNextId;

		/// <summary>
		/// Gives 0 while there is no document or target, so callers see a zero limit before a
		/// target is attached.
		/// </summary>
		public int MAX_COMMAND_LENGTH { get { return _document==null || _document.Target==null? 0 : _document.Target.MAX_COMMAND_LENGTH; } }
		public uint REC_OPT { get { return _optionsRec; } set { _optionsRec = value; } }
		public uint REC_RUN_GRP { get { return _startRunGroup; } set { _startRunGroup = value; } }
		public uint REC_LOG_LVL { get { return _startLogLevel; } set { _startLogLevel = value; } }
		public uint CFG_OPT { get { return _optionsCfg; } set { _optionsCfg = value; } }
		public bool IsFahrenheit { get { return _isFahrenheit; } set { _isFahrenheit = value; } }
		public ApplicationLanguage Language { get { return _lang; } set { _lang = value; } }

		// Data model update interface
		public event ApplicationFastCommandUpdateEventHandler FastCommandUpdateEvent;
		public event ApplicationRunGroupUpdateEventHandler RunGroupUpdateEvent;
		public event ApplicationAlarmGroupUpdateEventHandler AlarmGroupUpdateEvent;

		public ProjectDocument Document { get { return _document; } }
		public System.Collections.Generic.List<ControlCommand> RingCommand { get { return _ringCommand; } }
		public System.Collections.Generic.List<FastCommand> FastCommands { get { return _fastCommands; } }
		public System.Collections.Generic.List<ProgramFlagsCommand> StateCommands { get { return _stateCommands; } }
		public System.Collections.Generic.List<NotifyFlagsCommand> CustomStatusCommands { get { return _customCommands; } }
		public System.Collections.Generic.List<NotifyMessage> NotifyMessages { get { return _notifyMessages; } }
		public CtrlAppWrapper Rtu { get { return _wrapper; } }
		/// <summary>
		/// Reports false until CreateDataInstances has supplied a wrapper.
		/// </summary>
		public bool IsTransformTargetEnabled { get { return _wrapper != null && _wrapper.IsTransformTargetEnabled; } }

		/// <summary>
		/// Only empty collections are made here. Items whose number depends on the target's counts
		/// are added later by CreateDataInstances.
		/// </summary>
		public ApplicationModel(ProjectDocument doc)
		{
			_document = doc;
			_almgroups = new System.Collections.Generic.List<ProgramAlarmGroup>();
			_rungroups = new System.Collections.Generic.List<ProgramRunGroup>();
			_commandgroups = new System.Collections.Generic.Dictionary<string, ControlCommandGroup>();
			_commands = new System.Collections.Generic.List<ControlCommand>();
			_commandsSortedByFast = new System.Collections.Generic.List<ControlCommand>();
			_ringCommand = new System.Collections.Generic.List<ControlCommand>();
			_fastCommands = new System.Collections.Generic.List<FastCommand>();
			_stateCommands = new System.Collections.Generic.List<ProgramFlagsCommand>();
			_customCommands = new System.Collections.Generic.List<NotifyFlagsCommand>();
			_notifyMessages = new System.Collections.Generic.List<NotifyMessage>();
		}

		// Data model update interface

		protected virtual void OnFastCommandUpdate(EventArgs e)
		{
			// The event is raised only when there are subscribers, and this model is passed as the
			// sender.
			if (FastCommandUpdateEvent != null) FastCommandUpdateEvent(this, e);
		}

		protected virtual void OnRunGroupUpdate(EventArgs e)
		{
			if (RunGroupUpdateEvent != null) RunGroupUpdateEvent(this, e);
		}

		protected virtual void OnAlarmGroupUpdate(EventArgs e)
		{
			if (AlarmGroupUpdateEvent != null) AlarmGroupUpdateEvent(this, e);
		}

		// Alarm programs

		public void UpdateAlarmGroupsListView()
		{
			OnAlarmGroupUpdate(EventArgs.Empty);
		}

		/// <summary>
		/// Hands the element to every alarm group of every program. What each group keeps is
		/// decided by ProgramAlarmGroup.AddData.
		/// </summary>
		public void AddAlarmGroupReference(IElementDataAlarm data)
		{
			if (_almgroups != null)
			{
				foreach (ProgramAlarmGroup g in _almgroups)
				{
					g.AddData(data);
				}
			}
		}

		public void RemoveAlarmGroupReference(IElementDataAlarm data)
		{
			if (_almgroups != null)
			{
				foreach (ProgramAlarmGroup g in _almgroups)
				{
					g.RemoveData(data);
				}
			}
		}

		/// <summary>
		/// The combo is cleared even when there are no groups. Items are the group objects
		/// themselves, so the text shown comes from the groups.
		/// </summary>
		public void PopulateAlarmGroupCombo(ComboBox ctrl)
		{
			ctrl.Items.Clear();
			if (_almgroups != null && _almgroups.Count > 0)
			{
				foreach (ProgramAlarmGroup g in _almgroups)
				{
					ctrl.Items.Add(g);
				}
			}
		}

		/// <summary>
		/// A null group leaves the list view as it was.
		/// </summary>
		public void PopulateAlarmGroupListView(ListView ctrl, ProgramAlarmGroup group)
		{
			if (group != null)
			{
				group.PopulateListView(ctrl);
			}
		}

		// Run groups

		public ProgramRunGroup GetRunGroup(int idx)
		{
			// Linear search that returns the first group whose Index matches. A miss logs a debug
			// message and returns null, so callers must check for null.
			if (_rungroups != null)
			{
				foreach (ProgramRunGroup grp in _rungroups)
				{
					if (grp.Index == idx)
					{
						return grp;
					}
				}
			}
			LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.GUI, string.Format(Properties.Resources.FormatDebugNotFound, DataHelper.StringElementLabel(Properties.Resources.LabelRunGroup, idx)));
			return null;
		}

		public void PopulateRunGroupCombo(ComboBox ctrl)
		{
			ctrl.Items.Clear();
			if (_rungroups != null && _rungroups.Count > 0)
			{
				foreach (ProgramRunGroup grp in _rungroups)
				{
					ctrl.Items.Add(grp);
				}
			}
		}

		public void PopulateRunGroupListView(ListView ctrl)
		{
			// Both the groups and the items are cleared, so each run group can add its own section
			// to an empty view.
			ctrl.Groups.Clear();
			ctrl.Items.Clear();
			if (_rungroups != null && _rungroups.Count > 0)
			{
				foreach (ProgramRunGroup grp in _rungroups)
				{
					grp.PopulateRunGroupListView(ctrl);
				}
			}
		}

		public void ApplyRunGroupsChanges()
		{
			// AssignIds is called on every group to commit pending edits. UndoRunGroupsChanges
			// below rolls them back with UndoChanges.
			if (_rungroups != null && _rungroups.Count > 0)
			{
				foreach (ProgramRunGroup grp in _rungroups)
				{
					grp.AssignIds();
				}
			}
		}

		public void UndoRunGroupsChanges()
		{
			if (_rungroups != null && _rungroups.Count > 0)
			{
				foreach (ProgramRunGroup grp in _rungroups)
				{
					grp.UndoChanges();
				}
			}
		}

		public void UpdateRunGroupsListView()
		{
			OnRunGroupUpdate(EventArgs.Empty);
		}

		// Control Commands

		public void PopulateCommandsCombo(ComboBox ctrl)
		{
			ctrl.Items.Clear();
			// "(none)" sits at index 0, so command items start at index 1 and a selected index is
			// one more than the command's position in _commands.
			ctrl.Items.Add("(none)");
			if (_commands != null && _commands.Count > 0)
			{
				foreach (ControlCommand cmd in _commands)
				{
					ctrl.Items.Add(cmd);
				}
			}
		}

		public ControlCommand AllocCommand(BaseActionWrapper action, bool createblock, IElementData data, string fastparam, string codeparam, string aliasparam, int idxparam)
		{
			ControlCommand cmd = null;
			// Returns null without changing any list when data, action, fastparam or codeparam is
			// null; aliasparam may be null. The group is looked up by action.GroupName and is
			// created and registered on first use.
			if (data != null && action != null && fastparam != null && codeparam != null && _commands!=null && _commandsSortedByFast!=null)
			{
				ControlCommandGroup group;
				if (_commandgroups.ContainsKey(action.GroupName))
				{
					group = _commandgroups[action.GroupName];
				}
				else
				{
					group = new ControlCommandGroup(this, action.ClassName, action.GroupName, action.GroupLabel);
					_commandgroups.Add(group.Name, group);
				}
				cmd = new ControlCommand(this, group, action, data, fastparam, codeparam, aliasparam, idxparam);
				// The action's code is set on the new command after it is constructed.
				cmd.SetCode(action.GetCode());
				_commands.Add(cmd);
				// Only fast-allowed commands join the fast list, and only then are views told to
				// refresh.
				if (cmd.IsFastAllowed)
				{
					_commandsSortedByFast.Add(cmd);
					OnFastCommandUpdate(EventArgs.Empty);
				}
			}
			return cmd;
		}

		public ControlCommand AllocCommand(bool isstatic, bool createblock, string groupname, string name, string label, IElementData data, string fastparam, string codeparam, string aliasparam, int idxparam)
		{
			ControlCommand cmd = null;
			// Unlike the action-based overload, this one never creates a group. A null or unknown
			// groupname passes a null group to the command.
			if (data != null && name != null && label != null && fastparam != null && codeparam != null && _commands != null && _commandsSortedByFast != null)
			{
				ControlCommandGroup group = null;
				if (groupname != null && _commandgroups.ContainsKey(groupname))
				{
					group = _commandgroups[groupname];
				}
				cmd = new ControlCommand(this, group, isstatic, createblock, name, label, data, fastparam, codeparam, aliasparam, idxparam);
				_commands.Add(cmd);
				if (cmd.IsFastAllowed)
				{
					_commandsSortedByFast.Add(cmd);
					OnFastCommandUpdate(EventArgs.Empty);
				}
			}
			return cmd;
		}

		public ControlCommand GetCommand(int id)
		{
			// First command with this Id, or null.
			if (_commands != null && _commands.Count > 0)
			{
				foreach (ControlCommand cmd in _commands)
				{
					if (cmd.Id == id)
					{
						return cmd;
					}
				}
			}
			return null;
		}

		public ControlCommand GetCommand(string name)
		{
			// Case-sensitive string equality. The first command with that name wins, or null is
			// returned.
			if (_commands != null && _commands.Count > 0)
			{
				foreach (ControlCommand cmd in _commands)
				{
					if (cmd.Name == name)
					{
						return cmd;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Before the command leaves the lists, every quick-access slot and ring slot that refers
		/// to it is cleared, so no slot keeps a removed command. The ring slots are checked only
		/// once CreateRingCommand has made them.
		/// </summary>
		public void RemoveCommand(ControlCommand command)
		{
			if (_commands != null && _commandsSortedByFast != null && _fastCommands != null && command != null)
			{
				// Every slot is scanned, not only the one at FastIdx, so the command is removed
				// from any slot that holds it. The loop is bounded by _wrapper.FastCommandCount,
				// so CreateDataInstances must have run.
				if (command.IsFastAssigned)
				{
					for (int i = 0; i < _wrapper.FastCommandCount; i++)
					{
						if (_fastCommands[i].Command == command)
						{
							_fastCommands[i].Command = null;
							command.IsFastAssigned = false;
							command.FastIdx = -1;
						}
					}
				}
				if (_ringCommand.Count >= 2 && _ringCommand[0] == command)
				{
					// SetRingCommand with null also clears the stored param for that slot, not
					// just the in-memory slot.
					SetRingCommand(0, null);
				}
				if (_ringCommand.Count >= 2 && _ringCommand[1] == command)
				{
					SetRingCommand(1, null);
				}
				_commands.Remove(command);
				_commandsSortedByFast.Remove(command);
				// The command's own Remove runs only after it has left both lists, and then the
				// event lets the fast grid redraw.
				command.Remove();
				OnFastCommandUpdate(EventArgs.Empty);
			}
		}

		public ControlCommandGroup CreateCommandGroup(string classname, string name, string label)
		{
			ControlCommandGroup group = null;
			// An existing group with this name is returned as it is, and classname and label are
			// then ignored.
			if (_commandgroups.ContainsKey(name))
			{
				group = _commandgroups[name];
			}
			else
			{
				group = new ControlCommandGroup(this, classname, name, label);
				_commandgroups.Add(group.Name, group);
			}
			return group;
		}

		public void RemoveCommandGroup(ControlCommandGroup group)
		{
			// Only the dictionary entry is dropped. Unlike Remove(), group.Remove is not called
			// here.
			if (_commandgroups != null && group!=null && group.Name!=null && _commandgroups.ContainsKey(group.Name))
			{
				_commandgroups.Remove(group.Name);
			}
		}

		// Ring commands

		public void CreateRingCommand(IElementData data, string param)
		{
			// Stores the element and base param name and appends two empty slots. A second call
			// would append two more, and then Read/WriteRingCommand, which require exactly two,
			// would do nothing.
			if (data != null && param != null && _ringCommand != null)
			{
				_ringData = data;
				_ringParam = param;
				_ringCommand.Add(null);
				_ringCommand.Add(null);
			}
		}

		public void ReadRingCommand()
		{
			if (_ringData != null && _ringParam != null && _ringCommand != null && _ringCommand.Count == 2)
			{
				string param;
				int idx = 0;
				// Slot 0 is cleared first, so it ends up null unless the param holds the Id of a
				// command in the fast list. For example, a stored value of 12 selects the
				// fast-allowed command whose Id is 12.
				param = DataHelper.StringElementName(_ringParam, idx);
				_ringCommand[idx] = null;
				if (_ringData.Params.ContainsValue(param))
				{
					uint paramval = _ringData.Params.GetValueU32(param);
					if (paramval >= 0)
					{
						// Only _commandsSortedByFast is searched, so a ring slot can only hold a
						// fast-allowed command. If several commands match, the last one wins.
						foreach (ControlCommand cmd in _commandsSortedByFast)
						{
							if (cmd.Id == paramval)
							{
								_ringCommand[idx] = cmd;
							}
						}
					}
				}
				// Slot 1 repeats the same steps with param index 1.
				idx++;
				param = DataHelper.StringElementName(_ringParam, idx);
				_ringCommand[idx] = null;
				if (_ringData.Params.ContainsValue(param))
				{
					uint paramval = _ringData.Params.GetValueU32(param);
					if (paramval >= 0)
					{
						foreach (ControlCommand cmd in _commandsSortedByFast)
						{
							if (cmd.Id == paramval)
							{
								_ringCommand[idx] = cmd;
							}
						}
					}
				}
			}
		}

		public void SetRingCommand(int prg, ControlCommand command)
		{
			// prg must be below the slot count, so nothing happens before CreateRingCommand. The
			// slot and its param are updated together, which keeps them in step without a later
			// WriteRingCommand.
			if (_ringData != null && _ringParam != null && _ringCommand != null && prg < _ringCommand.Count)
			{
				_ringCommand[prg] = command;
				string param = DataHelper.StringElementName(_ringParam, prg);
				if (command != null)
				{
					// Ids are stored as unsigned 32-bit values, and ReadRingCommand compares them
					// back the same way.
					_ringData.Params.SetValueU32(param, (uint)command.Id);
				}
				else
				{
					_ringData.Params.SetValue(param, null);
				}
			}
		}

		public void WriteRingCommand()
		{
			// Writes both slots with the same encoding as SetRingCommand: the command's Id, or a
			// null value for an empty slot.
			if (_ringData != null && _ringParam != null && _ringCommand != null && _ringCommand.Count == 2)
			{
				string param;
				int idx = 0;
				param = DataHelper.StringElementName(_ringParam, idx);
				if (_ringCommand[idx] != null)
				{
					_ringData.Params.SetValueU32(param, (uint)_ringCommand[idx].Id);
				}
				else
				{
					_ringData.Params.SetValue(param, null);
				}
				idx++;
				param = DataHelper.StringElementName(_ringParam, idx);
				if (_ringCommand[idx] != null)
				{
					_ringData.Params.SetValueU32(param, (uint)_ringCommand[idx].Id);
				}
				else
				{
					_ringData.Params.SetValue(param, null);
				}
			}
		}

		// Fast commands

		public string GetFastCommandAlias(int idx)
		{
			// An index past the slot count gives null instead of throwing.
			if (_fastCommands != null && idx < _fastCommands.Count)
			{
				return _fastCommands[idx].Alias;
			}
			return null;
		}

		public void InitializeFastCommands()
		{
			if (_commandsSortedByFast != null)
			{
				// Sorting happens first so that placement runs in the list's sort order. Slots are
				// not cleared beforehand, so a slot keeps an earlier command unless a later
				// command names the same FastIdx.
				_commandsSortedByFast.Sort();
				foreach (ControlCommand cmd in _commandsSortedByFast)
				{
					// Only visible commands whose FastIdx lies in 0..FastCommandCount-1 are
					// placed. Any other stored index is ignored.
					if (cmd.IsFastVisible && cmd.FastIdx >= 0 && cmd.FastIdx < _wrapper.FastCommandCount)
					{
						_fastCommands[cmd.FastIdx].Command = cmd;
					}
				}
			}
		}

		public int PopulateFastCommandsGridView(DataGridView gridview, ControlCommand select)
		{
			// Returns the grid row that AddToFastCommandGridView reports for select. It returns -1
			// when select is null, not visible, or not in the fast list.
			int idx = -1;
			if (_commandsSortedByFast != null && gridview != null)
			{
				gridview.Rows.Clear();
				_commandsSortedByFast.Sort();
				foreach (ControlCommand cmd in _commandsSortedByFast)
				{
					if (cmd.IsFastVisible)
					{
						if (select != null && select == cmd)
						{
							idx = cmd.AddToFastCommandGridView(gridview);
						}
						else
						{
							cmd.AddToFastCommandGridView(gridview);
						}
					}
				}
			}
			return idx;
		}

		public void ApplyFastCommandsChanges()
		{
			if (_fastCommands != null && _commandsSortedByFast != null && _commandsSortedByFast.Count > 0)
			{
				// Only each command's own fast params are written. The slot objects in
				// _fastCommands are not touched here.
				foreach (ControlCommand cmd in _commandsSortedByFast)
				{
					cmd.WriteFastParam();
				}
			}
		}

		public void UndoFastCommandsChanges()
		{
			if (_fastCommands != null && _commandsSortedByFast != null && _commandsSortedByFast.Count > 0)
			{
				// All slots are emptied first, and then each command re-reads its params and is
				// seated again if it reports a valid assigned slot. This rebuilds the slot row
				// from stored params alone.
				for (int i = 0; i < _wrapper.FastCommandCount; i++)
				{
					_fastCommands[i].Command = null;
				}
				foreach (ControlCommand cmd in _commandsSortedByFast)
				{
					cmd.ReadFastParam();
					if (cmd.IsFastAssigned && cmd.FastIdx >= 0 && cmd.FastIdx < _wrapper.FastCommandCount)
					{
						_fastCommands[cmd.FastIdx].Command = cmd;
					}
				}
			}
		}

		public bool FastCommandEnable(ControlCommand command)
		{
			// Takes the lowest empty slot. For example, with slots 0 and 1 filled and slot 2
			// empty, the command gets FastIdx 2. It returns false when the command is not visible
			// or every slot is taken.
			if (_fastCommands != null && command != null && command.IsFastVisible)
			{
				for (int i = 0; i < _wrapper.FastCommandCount; i++)
				{
					if (_fastCommands[i].Command == null)
					{
						_fastCommands[i].Command = command;
						command.FastIdx = i;
						command.IsFastAssigned = true;
						OnFastCommandUpdate(EventArgs.Empty);
						return true;
					}
				}
			}
			return false;
		}

		public void FastCommandDisable(ControlCommand command)
		{
			if (_fastCommands != null  && command != null && command.IsFastAssigned)
			{
				int pos = command.FastIdx;
				// Nothing changes unless the slot at FastIdx really holds this command, which
				// keeps the slot and the index from drifting apart.
				if (pos >= 0 && pos < _wrapper.FastCommandCount && _fastCommands[pos].Command == command)
				{
					_fastCommands[pos].Command = null;
					command.FastIdx = -1;
					command.IsFastAssigned = false;
					OnFastCommandUpdate(EventArgs.Empty);
				}
			}
		}

		public void FastCommandMoveUp(ControlCommand command)
		{
			if (_fastCommands != null && command != null && command.IsFastAssigned)
			{
				// Swaps with the slot above. For example, a command at 3 with B at 2 ends at 2,
				// and B moves to 3. If the slot above is empty, the command just moves up and
				// leaves its old slot null. Slot 0 cannot move.
				int pos = command.FastIdx;
				if (pos > 0)
				{
					_fastCommands[pos].Command = _fastCommands[pos - 1].Command;
					_fastCommands[pos - 1].Command = command;
					command.FastIdx = pos - 1;
					if (_fastCommands[pos].Command != null)
					{
						_fastCommands[pos].Command.FastIdx = pos;
					}
					OnFastCommandUpdate(EventArgs.Empty);
				}
			}
		}

		public void FastCommandMoveDown(ControlCommand command)
		{
			if (_fastCommands != null && command != null && command.IsFastAssigned)
			{
				int pos = command.FastIdx;
				// Mirror of FastCommandMoveUp. The last slot, FastCommandCount-1, cannot move
				// down.
				if (pos < _wrapper.FastCommandCount - 1)
				{
					_fastCommands[pos].Command = _fastCommands[pos + 1].Command;
					_fastCommands[pos + 1].Command = command;
					command.FastIdx = pos + 1;
					if (_fastCommands[pos].Command != null)
					{
						_fastCommands[pos].Command.FastIdx = pos;
					}
					OnFastCommandUpdate(EventArgs.Empty);
				}
			}
		}

		public bool CheckFastCommandOverflow()
		{
			// Counts visible commands and returns true as soon as the count reaches the slot
			// count. For example, with 8 slots it returns true on the 8th visible command.
			if (_commandsSortedByFast != null)
			{
				int ena_count = 0;
				foreach (ControlCommand cmd in _commandsSortedByFast)
				{
					if (cmd.IsFastVisible)
					{
						ena_count++;
						if (ena_count >= _wrapper.FastCommandCount) 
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
			OnFastCommandUpdate(EventArgs.Empty);
		}

		// Program states

		public void AddProgramStateCommand(ControlCommand command)
		{
			// Each call wraps the command in a new ProgramFlagsCommand, with no check for one
			// already added.
			if (command != null  && _stateCommands != null)
			{
				ProgramFlagsCommand item = new ProgramFlagsCommand(command);
				_stateCommands.Add(item);
			}
		}

		public void ReadProgramStateCommandCodes()
		{
			if (_stateCommands != null && _stateCommands.Count > 0)
			{
				foreach (ProgramFlagsCommand item in _stateCommands)
				{
					item.ReadCode();
				}
			}
		}

		public void WriteProgramStateCommandCodes()
		{
			if (_stateCommands != null && _stateCommands.Count > 0)
			{
				foreach (ProgramFlagsCommand item in _stateCommands)
				{
					item.WriteCode();
				}
			}
		}

		public void WriteProgramStateParams()
		{
			// For each item, the fast param is written before the code.
			if (_stateCommands != null && _stateCommands.Count > 0)
			{
				foreach (ProgramFlagsCommand item in _stateCommands)
				{
					item.WriteFastParam();
					item.WriteCode();
				}
			}
		}

		public uint GetProgramStateCode(ProgramFlagsCommand cmd)
		{
			// Packs the state into one word. Bits 0-7 hold the set flags, bits 8-15 the clear
			// flags, bits 16/17 DOUT1 index 1/2, bits 18/19 DOUT2, and bits 20/21 PRG. Any other
			// index adds no bit. For example, set 0x05, clear 0x02, DOUT1 2 and PRG 1 give 0x05 +
			// 0x0200 | 0x20000 | 0x100000 = 0x120205.
			uint val = (uint)cmd.RunGroupSetFlags & 0xff;
			val += ((uint)cmd.RunGroupClrFlags & 0xff) << 8;
			if (cmd.DOUT1Index == 1)
			{
				val |= 0x10000;
			}
			else if (cmd.DOUT1Index == 2)
			{
				val |= 0x20000;
			}
			if (cmd.DOUT2Index == 1)
			{
				val |= 0x40000;
			}
			else if (cmd.DOUT2Index == 2)
			{
				val |= 0x80000;
			}
			if (cmd.PRGIndex == 1)
			{
				val |= 0x100000;
			}
			else if (cmd.PRGIndex == 2)
			{
				val |= 0x200000;
			}
			return val;
		}

		public void SetProgramStateCode(uint code, ProgramFlagsCommand cmd)
		{
			// Reverses GetProgramStateCode, so 0x120205 decodes back to set 5, clear 2, DOUT1 2,
			// DOUT2 0 and PRG 1. If both bits of a pair are set, index 1 wins. Bits above 21 are
			// ignored.
			if (cmd != null)
			{
				cmd.RunGroupSetFlags = code & 0xff;
				cmd.RunGroupClrFlags = (code >> 8) & 0xff;
				if ((code & 0x10000) != 0)
				{
					cmd.DOUT1Index = 1;
				}
				else if ((code & 0x20000) != 0)
				{
					cmd.DOUT1Index = 2;
				}
				else
				{
					cmd.DOUT1Index = 0;
				}
				if ((code & 0x40000) != 0)
				{
					cmd.DOUT2Index = 1;
				}
				else if ((code & 0x80000) != 0)
				{
					cmd.DOUT2Index = 2;
				}
				else
				{
					cmd.DOUT2Index = 0;
				}
				if ((code & 0x100000) != 0)
				{
					cmd.PRGIndex = 1;
				}
				else if ((code & 0x200000) != 0)
				{
					cmd.PRGIndex = 2;
				}
				else
				{
					cmd.PRGIndex = 0;
				}
			}
		}

		// Custom flags commands

		public void AddCustomNotifyCommand(ControlCommand command, string param)
		{
			// param is passed through to the new NotifyFlagsCommand as given. The overload below
			// also passes an index.
			if (command != null  && _customCommands != null)
			{
				NotifyFlagsCommand item = new NotifyFlagsCommand(command, param);
				_customCommands.Add(item);
			}
		}

		public void AddCustomNotifyCommand(ControlCommand command, string param, int idxparam)
		{
			if (command != null && _customCommands != null)
			{
				NotifyFlagsCommand item = new NotifyFlagsCommand(command, param, idxparam);
				_customCommands.Add(item);
			}
		}

		// Notify messages

		public bool ChangeLanguage(ApplicationLanguage lang)
		{
			// The new language is stored whenever it differs. True is returned only when message
			// nodes were refreshed, which needs the target's audio option, so _document.Target
			// must be set.
			if (lang != _lang)
			{
				_lang = lang;
				if (_notifyMessages != null && _document.Target.OPTION_AUDIO)
				{
					foreach (NotifyMessage msg in _notifyMessages)
					{
						msg.UpdateOutlinerTreeNode();
					}
					return true;
				}
			}
			return false;
		}

		public void UpdateNotifyMessages()
		{
			// Outliner nodes are refreshed only when the target has the audio option.
			if (_notifyMessages != null && _document.Target.OPTION_AUDIO)
			{
				foreach (NotifyMessage msg in _notifyMessages)
				{
					msg.UpdateOutlinerTreeNode();
				}
			}
		}

		public void PopulateNotifyMessagesCombo(ComboBox ctrl)
		{
			ctrl.Items.Clear();
			if (_notifyMessages != null && _notifyMessages.Count > 0)
			{
				foreach (NotifyMessage msg in _notifyMessages)
				{
					ctrl.Items.Add(msg);
				}
			}
		}

		// Write / Read

		public void CreateDataInstances(CtrlAppWrapper wrapper)
		{
			// The wrapper is kept for later slot-count checks. Lists are appended to, not cleared.
			_wrapper = wrapper;

			//alarm hooks
			if (_wrapper.ProgramAlarmGroupCount > 0)
			{
				for (int i = 0; i < _wrapper.ProgramCount; i++)
				{
					for (int j = 0; j < _wrapper.ProgramAlarmGroupCount; j++)
					{
						// Alarm groups are laid out program by program. With 4 groups per program,
						// program 2 group 1 gets index 1 + 2*4 = 9, and ReadFromXml fills them in
						// this same order.
						_almgroups.Add(new ProgramAlarmGroup(this, j + i * _wrapper.ProgramAlarmGroupCount, i, j));
					}
				}
			}
			//run groups
			for (int i = 0; i < wrapper.RunGroupCount; i++)
			{
				// Each run group's name is built from the "RUN.GRP" base and its index, and its
				// label from the resource text.
				string name = DataHelper.StringElementName("RUN.GRP", i);
				string label = DataHelper.StringElementLabel(Properties.Resources.LabelRunGroup, i);
				_rungroups.Add(new ProgramRunGroup(this, name, label));
			}
			// fast commands
			for (int i = 0; i < _wrapper.FastCommandCount; i++)
			{
				_fastCommands.Add(new FastCommand(this, i));
			}
			// notify messages
			for (int i = 0; i < _wrapper.MessageCount; i++)
			{
				_notifyMessages.Add(new NotifyMessage(this, i));
			}
		}

		public void ReadFromXml(XmlNode xml)
		{
			if (xml != null)
			{
				// The node is used as an element. Any attribute that is missing leaves the current
				// value, whether that is the default or an earlier value.
				XmlElement root = xml as XmlElement;

				XmlAttribute attr = root.Attributes["RecOptions"];
				if (attr != null && attr.Value != null)
				{
					_optionsRec = DataHelper.ParseU32(attr.Value);
				}
				attr = root.Attributes["CfgOptions"];
				if (attr != null && attr.Value != null)
				{
					_optionsCfg = DataHelper.ParseU32(attr.Value);
				}
				attr = root.Attributes["StartRunGroups"];
				if (attr != null && attr.Value != null)
				{
					_startRunGroup = DataHelper.ParseU32(attr.Value);
				}
				attr = root.Attributes["StartLogLevel"];
				if (attr != null && attr.Value != null)
				{
					_startLogLevel = DataHelper.ParseU32(attr.Value);
				}
				attr = root.Attributes["IsFahrenheit"];
				if (attr != null && attr.Value != null)
				{
					_isFahrenheit = DataHelper.ParseBoolean(attr.Value);
				}

				// GetElementsByTagName searches all descendants, and only the first MSGS is used.
				// Indexing an empty list gives null, which skips the block.
				XmlNodeList nodes = root.GetElementsByTagName("MSGS");
				if (nodes!= null && nodes[0] != null)
				{
					XmlElement msgs = nodes[0] as XmlElement;
					attr = msgs.Attributes["Language"];
					if (attr != null)
					{
						_lang = DataHelper.ParseApplicationLanguage(attr.Value);
					}
					XmlNodeList msgsnodes = msgs.GetElementsByTagName("MSG");
					if (msgsnodes != null)
					{
						int i = 0;
						// MSG nodes are matched to the messages by position, so
						// CreateDataInstances must have created them. Extra nodes are only logged,
						// and because i stops growing, each extra logs the same index, equal to
						// the message count.
						foreach (XmlNode node in msgsnodes)
						{
							if (i < _notifyMessages.Count)
							{
								_notifyMessages[i].ReadFromXml(node);
								i++;
							}
							else
							{
								LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.GUI, string.Format(Properties.Resources.FormatDebugXmlNameNotFound, "MSG", i.ToString()));
							}
						}
						// Refreshes the message tree nodes after loading, subject to the audio
						// option.
						UpdateNotifyMessages();
					}
				}
				nodes = root.GetElementsByTagName("ALMS");
				if (nodes != null && nodes[0] != null)
				{
					// ALM nodes fill the alarm groups by position, in the program-major order set
					// up by CreateDataInstances.
					XmlNodeList almsnodes = (nodes[0] as XmlElement).GetElementsByTagName("ALM");
					if (almsnodes != null)
					{
						int i = 0;
						foreach (XmlNode node in almsnodes)
						{
							if (i < _almgroups.Count)
							{
								_almgroups[i].ReadFromXml(node);
								i++;
							}
							else
							{
								LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.GUI, string.Format(Properties.Resources.FormatDebugXmlNameNotFound, "ALM", i.ToString()));
							}
						}
					}
				}
			}
			else
			{
				// A null node is only logged, and every field keeps its value.
				LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.GUI, string.Format(Properties.Resources.FormatDebugXmlNullNode, "MSGS"));
			}
		}

		public void WriteToXml(XmlNode xml)
		{
			if (xml != null)
			{
				// Attributes are appended to the given node, so it must be an element of a
				// document. Values are written as plain numbers that ReadFromXml parses back.
				XmlDocument doc = xml.OwnerDocument;

				XmlAttribute attr = doc.CreateAttribute("RecOptions");
				attr.Value = _optionsRec.ToString();
				xml.Attributes.Append(attr);

				attr = doc.CreateAttribute("CfgOptions");
				attr.Value = _optionsCfg.ToString();
				xml.Attributes.Append(attr);

				attr = doc.CreateAttribute("StartRunGroups");
				attr.Value = _startRunGroup.ToString();
				xml.Attributes.Append(attr);

				attr = doc.CreateAttribute("StartLogLevel");
				attr.Value = _startLogLevel.ToString();
				xml.Attributes.Append(attr);

				attr = doc.CreateAttribute("IsFahrenheit");
				attr.Value = DataHelper.ParamBoolean(_isFahrenheit);
				xml.Attributes.Append(attr);

				if (_notifyMessages != null)
				{
					XmlElement msgs = doc.CreateElement("MSGS");

					XmlNode node = msgs;
					attr = doc.CreateAttribute("Language");
					// The language is written with ToString and read back through
					// DataHelper.ParseApplicationLanguage.
					attr.Value = _lang.ToString();
					msgs.Attributes.Append(attr);
					// Messages are written in list order so that the positional read in
					// ReadFromXml restores each one to the same slot.
					foreach (NotifyMessage msg in _notifyMessages)
					{
						msg.WriteToXml(node);
					}
					xml.AppendChild(node);
				}

				if (_almgroups != null)
				{
					XmlNode node = doc.CreateElement("ALMS");
					foreach (ProgramAlarmGroup grp in _almgroups)
					{
						grp.WriteToXml(node);
					}
					xml.AppendChild(node);
				}
			}
		}

		public void ResetToDefaults()
		{
			// Ring slots are cleared in memory only. Their params are left as they are, unlike
			// SetRingCommand.
			if (_ringCommand != null && _ringCommand.Count == 2)
			{
				_ringCommand[0] = null;
				_ringCommand[1] = null;
			}
			if (_fastCommands != null)
			{
				foreach (FastCommand item in _fastCommands)
				{
					item.ResetDefaults();
				}
			}
			// Only fast-list commands are reset, not every entry in _commands. Notify messages and
			// alarm groups are not reset here.
			if (_commandsSortedByFast != null)
			{
				foreach (ControlCommand item in _commandsSortedByFast)
				{
					item.ResetDefaults();
				}
			}
			if (_stateCommands != null)
			{
				foreach (ProgramFlagsCommand item in _stateCommands)
				{
					item.ResetDefaults();
				}
			}
			if (_customCommands != null)
			{
				foreach (NotifyFlagsCommand item in _customCommands)
				{
					item.ResetDefaults();
				}
			}
			if (_rungroups != null)
			{
				foreach (ProgramRunGroup item in _rungroups)
				{
					item.ResetDefaults();
				}
			}
		}

		public void Remove()
		{
			// Each owned item's Remove is called before its list is cleared and set to null. After
			// this, methods that check their collection for null skip their work.
			if (_notifyMessages != null)
			{
				foreach (NotifyMessage item in _notifyMessages)
				{
					item.Remove();
				}
				_notifyMessages.Clear();
				_notifyMessages = null;
			}
			if (_ringCommand != null)
			{
				// Ring slots and the fast list only refer to commands, so they are just cleared.
				// The commands themselves are removed through _commands below.
				_ringCommand.Clear();
				_ringCommand = null;
			}
			if (_fastCommands != null)
			{
				foreach (FastCommand item in _fastCommands)
				{
					item.Remove();
				}
				_fastCommands.Clear();
				_fastCommands = null;
			}
			if (_commandsSortedByFast != null)
			{
				_commandsSortedByFast.Clear();
				_commandsSortedByFast = null;
			}
			if (_stateCommands != null)
			{
				foreach (ProgramFlagsCommand item in _stateCommands)
				{
					item.Remove();
				}
				_stateCommands.Clear();
				_stateCommands = null;
			}
			if (_customCommands != null)
			{
				foreach (NotifyFlagsCommand item in _customCommands)
				{
					item.Remove();
				}
				_customCommands.Clear();
				_customCommands = null;
			}
			if (_rungroups != null)
			{
				foreach (ProgramRunGroup item in _rungroups)
				{
					item.Remove();
				}
				_rungroups.Clear();
				_rungroups = null;
			}
			if (_commandgroups != null)
			{
				foreach (ControlCommandGroup item in _commandgroups.Values)
				{
					item.Remove();
				}
				_commandgroups.Clear();
				_commandgroups = null;
			}
			if (_commands != null)
			{
				foreach (ControlCommand item in _commands)
				{
					item.Remove();
				}
				_commands.Clear();
				_commands = null;
			}
			_document = null;
			_wrapper = null;
		}

		private int compareFastCommand(ControlCommand cmd1, ControlCommand cmd2)
		{
			// Order: assigned commands by FastIdx first, then visible unassigned commands by Id,
			// then all the rest by Id. For example, assigned FastIdx 0, then visible Ids 3 and 7,
			// then hidden Id 1.
			if (cmd1.IsFastVisible)
			{
				if (cmd1.IsFastAssigned)
				{
					if (cmd2.IsFastAssigned)
					{
						return cmd1.FastIdx.CompareTo(cmd2.FastIdx);
					}
					else
					{
						return -1;  // assigned -> visible -> id
					}
				}
				else
				{
					if (cmd2.IsFastAssigned)
					{
						return 1;  // assigned -> visible -> id
					}
				}
				// Reached when neither command is assigned. A visible cmd1 comes before a hidden
				// cmd2.
				if (cmd2.IsFastVisible)
				{
					return cmd1.Id.CompareTo(cmd2.Id);
				}
				else
				{
					return -1;  // visible -> id
				}
			}
			// cmd1 is not visible here, so any assigned or visible cmd2 sorts ahead of it.
			if (cmd2.IsFastAssigned || cmd2.IsFastVisible)
			{
				return 1;  // assigned -> visible -> id
			}
			return cmd1.Id.CompareTo(cmd2.Id);  // id
		}

	}
}
