/*
 * Holds the settings of one digital output channel and generates its configuration tags. The
 * naming and the RTU object lookup work as for the analog input. In addition, the constructor
 * allocates four application commands, OFF, ON, PULSE OFF and PULSE ON, one for each index 0 to 3
 * of the FAST.FLGS and FAST.ACTION parameters. Each command gets an out-state action code for this
 * output. Init marks every command as assigned to fast, and in the GenerateLevel1 pass runGenerate
 * emits the flags, pulse, PWM and work values, the STS label, and the start flags of the WORK_ALM
 * condition.
 */
using System.Collections.Generic;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.Configs;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.Data
{
	public class ShelfConfigDoutData : IProjectData
	{
		private ShelfItem _item;
		private RtuObject _obj;
		private string _typename;
		private string _name;
		private string _label;
		private string _shortDescription;
		private string _longDescription;

		private bool _buildError;
		
		private int _id;
		private int _idx;

		private ProjectDataReferenceList _refs;
		private ProjectDataParamList _params;

		private List<ApplicationCommand> _commands;

		/// <summary>
		/// id 0 gives _idx 1, so the name is name + ".1" and the label is label + "1".
		/// </summary>
		public ShelfConfigDoutData(ShelfItem item, int id, string name, string label, string shortdesc, string longdesc)
		{
			_item = item;
			_id = id;
			_idx = id + 1;
			_typename = name;
			_name = name + "." + _idx.ToString();
			_obj = item.Model.Project.RtuModel.GetObjectByDataName(_name);
			_obj.Data = this;

			_label = label + _idx.ToString();
			_shortDescription = shortdesc;
			_longDescription = longdesc;

			_refs = new ProjectDataReferenceList();

			_params = new ProjectDataParamList();
			_params.AddBuild("TRG.ID", null);

			_params.AddConfig("INFO", null);
			_params.AddConfig("DOUT.FLG.CLOSE", null);
			_params.AddConfig("DOUT.FLG.NC", null);
			_params.AddConfig("DOUT.FLG.TOUT", null);
			_params.AddConfig("DOUT.FLG.REC", null);
			_params.AddConfig("DOUT.FLG.PULSE.LOCK", null);
			_params.AddConfig("DOUT.FLG.LOG.WORK", null);
			_params.AddConfig("DOUT.FLG.LOG.ENABLE", null);
			_params.AddConfig("DOUT.FLG.PWM.ON", null);
			_params.AddConfig("DOUT.FLG.PWM.ENABLE", null);
			_params.AddConfig("DOUT.PULSE.TIME", null);
			_params.AddConfig("DOUT.PWM.DUTY", null);

			_params.AddConfig("DOUT.WORK.ENABLE", null);
			_params.AddConfig("DOUT.WORK.TOUT", null);

			_commands = new List<ApplicationCommand>();

			// i is the index shared by a command and its FAST params. The indexed pair is added
			// before AllocCommand is given the same key names and index.
			int i = 0;

			_params.AddConfig("FAST.FLGS", i, null);
			_params.AddBuild("FAST.ACTION", i, null);
			var cmd1 = _item.Model.Project.ApplicationModel.AllocCommand("OFF", this, "FAST.FLGS", "FAST.ACTION", i);
			// The action code targets this output by its zero-based _id.
			cmd1.SetCode(_item.Model.Project.RtuModel.ActionHelper.GetOutSetStateAction(_id, RtuActionOutState.RESET));
			_commands.Add(cmd1);
			++i;

			_params.AddConfig("FAST.FLGS", i, null);
			_params.AddBuild("FAST.ACTION", i, null);
			var cmd2 = _item.Model.Project.ApplicationModel.AllocCommand("ON", this, "FAST.FLGS", "FAST.ACTION", i);
			cmd2.SetCode(_item.Model.Project.RtuModel.ActionHelper.GetOutSetStateAction(_id, RtuActionOutState.SET));
			_commands.Add(cmd2);
			++i;

			_params.AddConfig("FAST.FLGS", i, null);
			_params.AddBuild("FAST.ACTION", i, null);
			var cmd3 = _item.Model.Project.ApplicationModel.AllocCommand("PULSE OFF", this, "FAST.FLGS", "FAST.ACTION", i);
			cmd3.SetCode(_item.Model.Project.RtuModel.ActionHelper.GetOutSetStateAction(_id, RtuActionOutState.PULSE_RESET));
			_commands.Add(cmd3);
			++i;

			_params.AddConfig("FAST.FLGS", i, null);
			_params.AddBuild("FAST.ACTION", i, null);
			var cmd4 = _item.Model.Project.ApplicationModel.AllocCommand("PULSE ON", this, "FAST.FLGS", "FAST.ACTION", i);
			cmd4.SetCode(_item.Model.Project.RtuModel.ActionHelper.GetOutSetStateAction(_id, RtuActionOutState.PULSE_SET));
			_commands.Add(cmd4);
			++i;
		}

		#region IProjectData implementation


		public RtuObject ObjectReference 
		{
			get { return _obj; }
			set { _obj = value; }
		}


		public string TypeName
		{
			get { return _typename; }
		}


		public string Name
		{
			get { return _name; }
		}


		public string Label
		{
			get { return _label; }
		}


		public string ShortDescription
		{
			get { return _shortDescription; }
		}


		public string LongDescription
		{
			get { return _longDescription; }
		}


		public ProjectDataReferenceList References
		{
			get { return _refs; }
		}


		public ProjectDataParamList Params
		{
			get { return _params; }
		}


		/// <summary>
		/// For each command, the fast param is read, IsAssignedToFast is set, and the param is
		/// written back.
		/// </summary>
		public void Init()
		{
			if (_commands != null)
			{
				foreach (var cmd in _commands)
				{
					cmd.ReadFastParam();
					cmd.IsAssignedToFast = true;
					cmd.WriteFastParam();
				}
			}
		}


		public void ShowEditForm()
		{
			if (!_item.Model.Project.WindowManager.IsLockedEditForm())
			{
				var form = new DataForms.DoutDataForm(_item.Model.Project, this, -1);
				_item.Model.Project.WindowManager.ShowEditForm(form);
			}
		}


		public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
		{
			switch (pass)
			{
				case ProjectDataGeneratorPass.Start:
					runStart(build);
					break;
				case ProjectDataGeneratorPass.GenerateLevel1:
					runGenerate(build);
					break;
			}
		}


		public void Clean()
		{
			if (_refs != null)
			{
				_refs.Clean();
			}
			if (_params != null)
			{
				_params.Clean();
			}
		}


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

		#endregion

		#region Implementation

		private void runStart(ProjectBuild build)
		{
			// Unlike the analog input, the Start pass copies no state into the params.
			_buildError = false;
		} // runStart


		private void runGenerate(ProjectBuild build)
		{
			if (!_buildError && build.Settings.PublishOption.OPT_CTRL)
			{
				uint flags = 0;
					
				// A set NC flag adds two bits, CLOSE and NC.
				if (_params.GetValueBoolean("DOUT.FLG.NC"))
				{
					flags |= build.GetSymbolU32("DOUT_CFG_FLG_CLOSE");
					flags |= build.GetSymbolU32("DOUT_CFG_FLG_NC");
				}

				if (_params.GetValueBoolean("DOUT.FLG.TOUT"))
				{
					flags |= build.GetSymbolU32("DOUT_CFG_FLG_TOUT");
				}

				if (_params.GetValueBoolean("DOUT.FLG.REC"))
				{
					flags |= build.GetSymbolU32("DOUT_CFG_FLG_REC");
				}

				if (_params.GetValueBoolean("DOUT.FLG.PULSE.LOCK"))
				{
					flags |= build.GetSymbolU32("DOUT_CFG_FLG_PULSE_LOCK");
				}

				if (_params.GetValueBoolean("DOUT.FLG.LOG.WORK"))
				{
					flags |= build.GetSymbolU32("DOUT_CFG_FLG_LOG_WORK");
				}

				if (_params.GetValueBoolean("DOUT.FLG.LOG.ENABLE"))
				{
					flags |= build.GetSymbolU32("DOUT_CFG_FLG_LOG_ENABLE");
				}

				// These flags are written as a 16-bit hex value, not the 8-bit field the analog
				// input uses.
				build.GenerateTag(this, "cfg.io.dout", _id, ".flags", DataHelper.ParamU16Hex(flags));

				if (_params.ContainsValue("DOUT.PULSE.TIME"))
				{
					build.GenerateTag(this, "cfg.io.dout", _id, ".pulse_time", _params.GetValue("DOUT.PULSE.TIME"));
				}

				// --- pwm ---

				uint pwm = 0;

				// pwm stays 0 here, so .pwm_trigger is emitted as 0 on every build.
				build.GenerateTag(this, "cfg.io.dout", _id, ".pwm_trigger", DataHelper.ParamU16(pwm));

				if (_params.ContainsValue("DOUT.PWM.DUTY"))
				{
					build.GenerateTag(this, "cfg.io.dout", _id, ".pwm_duty", _params.GetValue("DOUT.PWM.DUTY"));
				}

				// --- work ---

				if (_params.ContainsValue("DOUT.WORK.TOUT"))
				{
					build.GenerateTag(this, "cfg.io.dout", _id, ".work_tout", _params.GetValue("DOUT.WORK.TOUT"));
				}

				// --- message ---

				if (_obj != null)
				{
					int lab;
					PointVariable pnt;

					// For _idx 2 this looks up "ID_LAB_DOUT2_STS".
					lab = build.GetSymbolS32("ID_LAB_DOUT" + _idx.ToString() + "_STS");
					pnt = _obj.GetPointVariable("STS");
					build.GenerateTag(this, "cfg.strings.lab", lab, pnt.QuotedValueLabel);
				}

				// The condition status is the fixed value 4, not a parameter as it is for the
				// analog input.
				runGenerateStartCondition(build, _obj.GetCondition("WORK_ALM"), 4);
			}
		} // runGenerate


		/// <summary>
		/// A missing condition is skipped. The flag byte comes from the model, built from the
		/// assignment state and the given status.
		/// </summary>
		private void runGenerateStartCondition(ProjectBuild build, RtuCondition cnd, int cndsts)
		{
			if (cnd != null)
			{
				build.GenerateTag(this, "cfg.ev", ".cnd_flags", cnd.Id, DataHelper.ParamU8Hex(build.Model.GetStartConditionFlags(cnd.IsAssigned, cndsts)));
			}
		} // runGenerateStartCondition

		#endregion
	}
}
