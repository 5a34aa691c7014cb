using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Admins;
using BraroVan.ProjectModel.Application;

namespace BraroVan.Easy.Project.Data {

	/// <summary>
	/// Editor-side wrapper for quick commands, the command run on an incoming call, status-message
	/// flags and the notify options stored in the application config.
	/// </summary>
	public class EasyDataFastCommands : EasyDataWrap {

		private RTUFastCommad _RingCommand;

		public EasyDataFastCommands(ProjectManager ProjectManager, EasyDocument EasyDocument) :
		base(ProjectManager, EasyDocument) {

			// [NONE] until the Ring Command section sets one (a target may have no such section)
			_RingCommand = EasyDocument.FastCommands[-1];
		}

		/// <summary>
		/// Refills the combo from the document's command table in key order, so any earlier
		/// selection is lost; the first entry is selected only when the table is not empty.
		/// </summary>
		public void SetCommands(ComboBox Combo) {

			Combo.Items.Clear();
			Combo.DisplayMember = "Name";
			Combo.ValueMember = "Id";
			
			foreach (int Index in _EasyDocument.FastCommands.Keys) {
				Combo.Items.Add(_EasyDocument.FastCommands[Index]);
			}

			// select first
			if (Combo.Items.Count > 0) {
				Combo.SelectedIndex = 0;
			}
		}

		public void GetStatusMessage(ListView List) {

			// default flags 
			string Defaults = "[1],[2],[4096],[8192],[65536],[131072],[1048576],[1078576],[2097152],[4194304],[8388608]";
			// get flags from custom status command
			// check the default ones
			_ProjectManager.RtuModel.PopulateNotifyStatusFlagsListView(List, _ProjectManager.ApplicationModel.CustomStatusCommands[0].GetFlags());
			// A flag is checked when its value appears in the default list as "[value]"; the
			// brackets keep 1 from matching inside 131072. Flags from the custom command are not
			// unchecked here.
			foreach (ListViewItem item in List.Items) {
				if (Defaults.Contains(string.Format("[{0}]", (uint)item.Tag))) {
					item.Checked = true;
				}
			}
		}

		public void SetStatusMessage(ListView List) {
			// custom status command flags
			_ProjectManager.ApplicationModel.CustomStatusCommands[0].SetFlags(getCustomStatusFlags(List));
		}

		/// <summary>
		/// ORs the Tag of every checked item into one mask, e.g. checked 1 and 4096 give 4097.
		/// Items without a Tag are skipped, and a null list gives 0.
		/// </summary>
		private uint getCustomStatusFlags(ListView ctrl) {
			uint flags = (uint)0;
			if (ctrl != null) {
				foreach (ListViewItem ctrl_item in ctrl.Items) {
					if (ctrl_item.Tag != null && ctrl_item.Checked) {
						flags |= (uint)ctrl_item.Tag;
					}
				}
			}
			return flags;
		}

		/// <summary>
		/// The incoming-call combo offers the same commands as the quick-command combo.
		/// </summary>
		public void RingActions(ComboBox Combo) {
			// set fast commands
			SetCommands(Combo);
		}

		// RING COMMAND - one command which will be shown all time during project editing
		// this command must has all predefined restrictions about engine loop and so on
		public object RingAction {
			get {
				return _RingCommand;
			}
			// Both ring command slots, 0 and 1, always get the same command or are both cleared,
			// whatever the path taken.
			set {

				if (value != null) {
					try {
						// A value that is not an RTUFastCommad throws here and lands in the catch,
						// which clears the stored command and both slots.
						_RingCommand = (RTUFastCommad)value;
						// check if command exists if static
						if (_RingCommand.Static) {
							ApplicationCommand FastCommand = null;
							foreach (ApplicationCommand Cmd in _ProjectManager.ApplicationModel.AvailableFastCommands) {
								if (Cmd != null) {
									// A static command is matched by "DataName.Label" with spaces
									// in the label turned into underscores. If several match, the
									// last one wins.
									if (Cmd.Data.Name + "." + Cmd.Label.Replace(" ", "_") == _RingCommand.Ref) {
										// found predefined app commnada
										FastCommand = Cmd;
									}
								}
							}

							if (FastCommand != null) {
								Log(ProjectLogLevel.Info, string.Format("RING COMMAND: {0}", FastCommand.Data.LongDescription));
								// assign command
								_ProjectManager.ApplicationModel.SetRingCommand(0, FastCommand);
								_ProjectManager.ApplicationModel.SetRingCommand(1, FastCommand);
							}
							else {
								Log(ProjectLogLevel.Warning, string.Format("INVALID RING COMMAND"));
								// clear any command
								_ProjectManager.ApplicationModel.SetRingCommand(0, null);
								_ProjectManager.ApplicationModel.SetRingCommand(1, null);
							}
						}

					}
					catch (System.Exception ex) {
						_RingCommand = null;
						Log(ProjectLogLevel.Warning, string.Format("ERROR RING COMMAND: {0}", ex.Message));
						// clear any command
						_ProjectManager.ApplicationModel.SetRingCommand(0, null);
						_ProjectManager.ApplicationModel.SetRingCommand(1, null);
					}

				}
				else {
					_RingCommand = null;
					// clear any command
					_ProjectManager.ApplicationModel.SetRingCommand(0, null);
					_ProjectManager.ApplicationModel.SetRingCommand(1, null);
				}
				
			}
		}

		/// <summary>
		/// Exposed as int for the UI; the value must be a valid GsmAckResponse number, since the
		/// cast does not check it.
		/// </summary>
		public int SMSCommandAck {
			get {
				return (int)_ProjectManager.AdminModel.Gsm.SMSAck;
			}
			set {
				_ProjectManager.AdminModel.Gsm.SMSAck = (GsmAckResponse)value;
			}
		}

		public int RingCommandAck {
			get {
				return (int)_ProjectManager.AdminModel.Gsm.RingAck;
			}
			set {
				_ProjectManager.AdminModel.Gsm.RingAck = (GsmAckResponse)value;
			}
		}

		public bool NotifyTimestamp {
			get {
				ShelfConfigApplicationData Conf = (ShelfConfigApplicationData)_ProjectManager.GetData("CFG.APP");
				return Conf.Params.GetValueBoolean("APP.CFG.FLG.NTFY.TIMESTAMP");
			}
			set {
				ShelfConfigApplicationData Conf = (ShelfConfigApplicationData)_ProjectManager.GetData("CFG.APP");
				Conf.Params.SetValueBoolean("APP.CFG.FLG.NTFY.TIMESTAMP", value);
			}
		}

		public bool NotifyDeviceName {
			get {
				ShelfConfigApplicationData Conf = (ShelfConfigApplicationData)_ProjectManager.GetData("CFG.APP");
				return Conf.Params.GetValueBoolean("APP.CFG.FLG.NTFY.NAME");
			}
			set {
				ShelfConfigApplicationData Conf = (ShelfConfigApplicationData)_ProjectManager.GetData("CFG.APP");
				// Device name in notifications can only be switched on when the cloud device name
				// is set; otherwise false is stored whatever is asked.
				Conf.Params.SetValueBoolean("APP.CFG.FLG.NTFY.NAME", (_ProjectManager.AdminModel.Cloud.DeviceName != null && _ProjectManager.AdminModel.Cloud.DeviceName != string.Empty) ? value : false);

			}
		}

		/// <summary>
		/// Static commands must match an available application command or an exception is thrown.
		/// Custom commands go into the document's assignment table, where Add throws if the index
		/// is already taken.
		/// </summary>
		public void AssignFastCommand(RTUFastCommad Command, int Index) {

			if (Command.Ref == null) return;
			
			if (Command.Static) {

				ApplicationCommand FastCommand = null;
				foreach (ApplicationCommand Cmd in _ProjectManager.ApplicationModel.AvailableFastCommands) {
					if (Cmd != null) {
						if (Cmd.Data.Name +"." + Cmd.Label.Replace(" ", "_") == Command.Ref) {
							// found predefined app commnada
							FastCommand = Cmd;
						}
					}
				}

				if (FastCommand != null) {

					// assign now
					_ProjectManager.ApplicationModel.FastCommandAssign(FastCommand, Index);

				}
				else {
					throw new System.Exception("COMMAND NOT FOUD!");
				}

			}
			else {
				// if not its a custom
				_EasyDocument.AssignedFastCommands.Add(Index, Command);
			}

		}

		/// <summary>
		/// Only the MODBUS and LOG dependencies are checked; every other value, including none,
		/// counts as available.
		/// </summary>
		public bool AvailableCommand(RTUFastCommad Command) {
			// all commands are available by default - no dependence is presented
			if (Command.Depend != string.Empty || Command.Depend != null) {

				// test if modbus command will be presented
				// if MODBUS is not enabled - return false
				if (Command.Depend == "MODBUS") {
					return _EasyDocument.MODBUS.IsModbusEnabled();
				}

				// test if log will be presented
				if (Command.Depend == "LOG") {
					ShelfConfigLogData Conf = (ShelfConfigLogData)_ProjectManager.GetData("CFG.LOG");
					return Conf.Params.GetValueBoolean("LOG.FLG.ENABLE");
				}

			}
			return true;
		}

		/// <summary>
		/// Returns the first command with this reference whose AssignedTo is 0 or more, or null
		/// when none is assigned.
		/// </summary>
		public RTUFastCommad GetAssignedCommand(string Ref) {
			foreach (RTUFastCommad Cmd in _EasyDocument.FastCommands.Values) {
				if (Cmd.Ref == Ref && Cmd.AssignedTo > -1) {
					return Cmd;
				}
			}
			return null;
		}

		/// <summary>
		/// False for every command while the ring command is [NONE].
		/// </summary>
		public bool IsAckCommand(string Ref) {
			return Ref == _RingCommand.Ref ? true : false;
		}

	}

}
