/*
 * Emits the build configuration for one Modbus bus master control tag and owns the 64 application
 * commands that clear or set its 32 bits. The build calls Generate once per pass. Start resets the
 * stored control ID and the error flag. Assign flags a missing tag. Level1 allocates an ID and
 * writes the configuration and fast action parameters. Level2 emits placeholder slave registers at
 * the index the build assigned. The "MBUS.CTRL.ID" parameter carries the ID from Level1 to Level2.
 */
using System;
using System.Collections.Generic;

using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.Data {
	public class ReferenceBusMasterControlData : IProjectData, IProjectDataLoggable {
		private BusMasterTag _tag;
		private String _typename;
		private ProjectDataReferenceList _refs;
		private ProjectDataParamList _params;
		/// <summary>
		/// Reset in Start, set in Assign when the tag is missing; while set it blocks the output of
		/// both Level1 and Level2.
		/// </summary>
		private Boolean _buildError;
		private List<ApplicationCommand> _commands;

		/// <summary>
		/// Commands come in pairs per bit: index 2*i clears bit i and 2*i+1 sets it. Each command
		/// is tied to the FAST.FLGS and FAST.ACTION parameters at the same index, so bit 5 uses 10
		/// (clear) and 11 (set). The tag's project application model must exist at construction.
		/// </summary>
		public ReferenceBusMasterControlData(BusMasterTag tag) {
			_tag = tag;
			_typename = "MODBUS.TAG";
			_refs = new ProjectDataReferenceList();
			_params = new ProjectDataParamList();
			_params.AddBuild("MBUS.CTRL.ID", null);

			_commands = new List<ApplicationCommand>();
			const int BITS_COUNT = 32;
			int count=0;
			for (int i = 0; i < BITS_COUNT; i++) {
				_params.AddConfig("FAST.FLGS", count, null);
				_params.AddBuild("FAST.ACTION", count, null);
				ApplicationCommand cmdZero = _tag.Project.ApplicationModel.AllocCommand("CLR BIT " + i, this, "FAST.FLGS", "FAST.ACTION", count);
				_commands.Add(cmdZero);
				count++;

				_params.AddConfig("FAST.FLGS", count, null);
				_params.AddBuild("FAST.ACTION", count, null);
				ApplicationCommand cmdOne = _tag.Project.ApplicationModel.AllocCommand("SET BIT " + i, this, "FAST.FLGS", "FAST.ACTION", count);
				_commands.Add(cmdOne);
				count++;
			}
		}

		public List<ApplicationCommand> Commands {
			get { return _commands; }
		}

		#region IProjectData Members

		public PointVariable VariableReference {
			get {
				if(_tag != null)
					return _tag.VariableReference;
				return null;
			}
		}

		public String TypeName {
			get { return _typename; }
		}

		public String Name {
			get {
				if(_tag != null)
					return _tag.Name;
				return null;
			}
		}

		public String Label {
			get {
				if(_tag != null)
					return _tag.ChannelPath;
				return null;
			}
		}

		public String ShortDescription {
			get {
				if(_tag != null)
					return _tag.Description;
				return null;
			}
			set {
				if (_tag != null)
					_tag.Description = value;
			}
		}

		public String LongDescription {
			get {
				if(_tag != null)
					return _tag.ChannelPath + " " + _tag.Description;
				return null;
			}
		}

		public ProjectDataReferenceList References {
			get { return _refs; }
		}

		public ProjectDataParamList Params {
			get { return _params; }
		}

		#endregion

		#region IProjectDataLoggable Members

		/// <summary>
		/// With fast commands enabled, only the pairs for bits below the data type width are marked
		/// assigned. For a 16-bit type, indices 0 to 31 are assigned and 32 to 63 are not.
		/// Otherwise every command is unassigned. Each command reads its fast parameter before the
		/// change and writes it back afterwards.
		/// </summary>
		public void Init() {
			if (_commands != null)
			{
				if (_tag != null && _tag.IsFastCommandEnabled && _tag.VariableReference != null && _tag.VariableReference.DataType != null)
				{
					int maxbits = _tag.VariableReference.DataType.GetBits();

					int count = 0;
					for (int i = 0; i < 32; i++)
					{
						// An index is touched only while it is below the command count of the
						// tag's ReferenceData.
						if (count < _tag.ReferenceData.Commands.Count)
						{
							_commands[count].ReadFastParam();
							_commands[count].IsAssignedToFast = (i < maxbits);
							_commands[count].WriteFastParam();
						}
						count++;

						if (count < _tag.ReferenceData.Commands.Count)
						{
							_commands[count].ReadFastParam();
							_commands[count].IsAssignedToFast = (i < maxbits);
							_commands[count].WriteFastParam();
						}
						count++;
					}
				} else
				{
					foreach (ApplicationCommand cmd in _commands)
					{
						cmd.ReadFastParam();
						cmd.IsAssignedToFast = false;
						cmd.WriteFastParam();
					}
				}
			}
		}

		public void ShowEditForm() {
		}

		#endregion

		#region IProjectDataGeneratable Members

		/// <summary>
		/// GenerateLevel3 and Abort produce nothing for this data.
		/// </summary>
		public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass) {
			switch (pass) {
				case ProjectDataGeneratorPass.Start:
					runStart(build);
					break;
				case ProjectDataGeneratorPass.Assign:
					runAssign(build);
					break;
				case ProjectDataGeneratorPass.GenerateLevel1:
					runGenerate(build);
					break;
				case ProjectDataGeneratorPass.GenerateLevel2:
					runGenerateRegs(build);
					break;
				case ProjectDataGeneratorPass.GenerateLevel3:
					break;
				case ProjectDataGeneratorPass.Abort :
					break;
			}
		}

		#endregion

		#region IDisposable Members

		public void Clean() {
			if(_refs != null)
				_refs.Clean();
			if(_params != null)
				_params.Clean();
		}

		/// <summary>
		/// Commands are removed from the application model before _tag is cleared, because the loop
		/// reaches the model through _tag. Afterwards _commands is null, so Init does nothing.
		/// </summary>
		public void Remove() {
			if (_commands != null)
			{
				foreach (ApplicationCommand cmd in _commands)
				{
					_tag.Project.ApplicationModel.RemoveCommand(cmd);
				}
				_commands.Clear();
				_commands = null;
			}

			this._tag = null;
			this._typename = null;
			if(_refs != null)
				_refs.Remove();
			if(_params != null)
				_params.Remove();
		}

		#endregion
		#region IPrivate

		/// <summary>
		/// Clears the control ID left by a previous build, so each build starts from the same
		/// state.
		/// </summary>
		private void runStart(ProjectBuild build) {
			_buildError = false;
			_params.SetValue("MBUS.CTRL.ID", null);
			_params.CleanDebugTags();
		}

		private void runAssign(ProjectBuild build) {
			if(_tag == null) {
				_buildError = true;
				build.AddErrorMessage("Build Assign Error");
			}
		}

		/// <summary>
		/// Runs only when the OPT_CTRL publish option is set. A stored ID is reused. Otherwise an
		/// ID is allocated only for a tag that is enabled or logged. A -1 from the allocator is
		/// reported as overflow and skips all output.
		/// </summary>
		private void runGenerate(ProjectBuild build) {
			if(_tag != null && !_buildError && build.Settings.PublishOption.OPT_CTRL) {
				int busID = -1;
				if(_params.ContainsValue("MBUS.CTRL.ID")) {
					busID = _params.GetValueS32("MBUS.CTRL.ID");
				} else
					if(_tag.IsEnabled || (_tag.VariableReference != null && _tag.VariableReference.IsLogged)) {
					busID = build.GetBusMasterControlID();
					if(busID == -1) {
						build.AddErrorMessage("Modbus " + _tag.Label + " Assign Overflow");
					} else {
						_params.SetValue("MBUS.CTRL.ID", busID.ToString());
					}
				}

				if(busID != -1) {
					// The label symbol is 1-based while busID is 0-based, so busID 0 reads
					// ID_LAB_MBUS1_REG.
					int uiControlID = busID + 1;

					int cfgLabIndex = build.GetSymbolS32("ID_LAB_MBUS" + (uiControlID) + "_REG");
					build.GenerateTag(this, "cfg.strings.lab", cfgLabIndex, _tag.QuotedVariableValueLabel);

					UInt32 cfgFlags = 0;
					// The log flag is added only for an enabled tag; the filter flag below does
					// not depend on enablement.
					if(_tag.IsEnabled) {
						cfgFlags |= build.GetSymbolU32("MBUS_CTRL_CFG_FLG_ENABLE");
						if(_tag.VariableReference != null && _tag.VariableReference.IsLogged) {
							cfgFlags |= build.GetSymbolU32("MBUS_CTRL_CFG_FLG_LOG");
						}
					}
					if(_tag.SelectedFilter != null) {
						cfgFlags |= build.GetSymbolU32("MBUS_CTRL_CFG_FLG_FILTER");
					}

					build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".flags", DataHelper.ParamU8Hex(cfgFlags));

					if(_tag.SelectedFilter != null) {
						build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".filter", DataHelper.ParamU8Hex((uint) _tag.SelectedFilter.Index));
					} else {
						// 0xFF is written when no filter is selected.
						build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".filter", DataHelper.ParamU8Hex(0xFF));
					}

					// ModeId 1 adds write, 2 adds update, and 3 adds both; any other value leaves
					// the bare register type.
					UInt32 cfgRegType = _tag.RegTypeId;
					if(_tag.ModeId == 1 || _tag.ModeId == 3) {
						cfgRegType |= build.GetSymbolU32("MBUS_CTRL_CFG_REG_WRITE");
					}
					if(_tag.ModeId == 2 || _tag.ModeId == 3) {
						cfgRegType |= build.GetSymbolU32("MBUS_CTRL_CFG_REG_UPDATE");
					}
					build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".reg_type", DataHelper.ParamU8Hex(cfgRegType));

					UInt32 cfgFormat = (UInt32) _tag.DataTypeId;
					if(_tag.IsBitfield) {
						cfgFormat |= build.GetSymbolU32("MBUS_CTRL_CFG_DATA_FLG_BITFIELD");
					}
					// The swap flag is set when MSB-first is off.
					if(!_tag.IsMSBfirst) {
						cfgFormat |= build.GetSymbolU32("MBUS_CTRL_CFG_DATA_FLG_SWAP");
					}
					if(_tag.IsMSWfirst) {
						cfgFormat |= build.GetSymbolU32("MBUS_CTRL_CFG_DATA_FLG_MSW");
					}
					build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".data_type", DataHelper.ParamU8Hex(cfgFormat));

					build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".com", DataHelper.ParamU8Hex((UInt32) _tag.BusComID));
					build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".uid", DataHelper.ParamU8Hex((UInt32) _tag.RequestUID));
					build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".addr", DataHelper.ParamU16((UInt32) _tag.RequestAddress));
					build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".offset", DataHelper.ParamU16((UInt32) _tag.RequestOffset));
					build.GenerateTag(this, "cfg.mbus.ctrl", busID, ".sample_time", DataHelper.ParamU16((UInt32) _tag.RequestSampleTime));

					// Each bit gets a clear action and a set action on point ID_POINT_MBUS1_REG +
					// busID, bit i. They fill the 64 FAST.ACTION slots in the same order as the
					// commands. When fast commands are disabled, all 64 slots are zero.
					if(_tag.IsFastCommandEnabled)
					{
						int count= 0;
						int pointModbusFirstIndex = build.GetSymbolS32("ID_POINT_MBUS1_REG") + busID;
						for (int i = 0; i < 32; i++){
							_params.SetValueU32Hex("FAST.ACTION", count++, build.Model.ActionHelper.GetApplicationAction(RtuActionPointFunction.BIT_CLR, 0, pointModbusFirstIndex,i));
							_params.SetValueU32Hex("FAST.ACTION", count++, build.Model.ActionHelper.GetApplicationAction(RtuActionPointFunction.BIT_SET, 0, pointModbusFirstIndex,i));
						}
					}else
					{
						int count = 0;
						for (int i = 0; i < 32; i++){
							_params.SetValueU32Hex("FAST.ACTION", count++, 0);
							_params.SetValueU32Hex("FAST.ACTION", count++, 0);
						}
					}

					// Records how many words this control needs, so Level2 can ask for its
					// register index.
					build.SetBusMasterControlAssignedRegs(busID,_tag.DataTypeWords);
				}
			}
		}

		/// <summary>
		/// Needs the ID stored by Level1. The reported slave address is the Modbus address of
		/// reg.w.0 plus the assigned index: an offset of 100 and an index of 3 give 103. One zero
		/// reg.w tag is emitted per data word, at consecutive indices starting from busIndex.
		/// </summary>
		private void runGenerateRegs(ProjectBuild build) {
			if(!_buildError && _params.ContainsValue("MBUS.CTRL.ID")) {
				int busID = _params.GetValueS32("MBUS.CTRL.ID");
				if(busID != -1) {
					int busIndex = build.GetBusMasterControlAssignedRegIndex(busID);
					int regSlaveOffset = build.Model.GetTagModbusAddress("reg.w.0");
					int regSlaveAddress = regSlaveOffset + busIndex;

					build.AddMessage("RTU Modbus Slave" + regSlaveAddress + " == " + _tag.VariableValueLabel + " " + _tag.ChannelPath);
					for(int i = 0; i < _tag.DataTypeWords; i++) {
						build.GenerateTag(this, "reg.w", busIndex++, DataHelper.ParamU16Hex(0));
					}
				}
			}
		}

		#endregion
	}
}
