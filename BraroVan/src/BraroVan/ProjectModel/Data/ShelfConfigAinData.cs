/*
 * Holds the settings of one analog input channel, ties them to the RTU object that has the same
 * data name, and turns them into configuration tags during a project build. The constructor
 * derives a one-based index from the zero-based id, builds the name and label from it, makes
 * itself the object's data, and declares every parameter key that the build code later reads.
 * Generate sends the Start pass to runStart, which copies the logging state of the VAL, AVG, MIN
 * and MAX point variables into the LOG flag parameters. It sends the GenerateLevel1 pass to
 * runGenerate, which packs the flags and the format byte, emits the optional values and labels,
 * and writes start flags for four conditions. Start has to run before GenerateLevel1 for the
 * emitted log bits to match the point variables.
 */
using BraroVan.ProjectModel.Configs;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.Data
{
	public class ShelfConfigAinData : IProjectData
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


		/// <summary>
		/// id is zero-based and _idx one-based: id 2 with name "X" gives Name "X.3", and that name
		/// is how the RTU object is looked up.
		/// </summary>
		public ShelfConfigAinData(ShelfItem item, int id, string name, string label, string shortdesc, string longdesc)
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
			// Each key string here must match the one used in runStart or runGenerate, since
			// parameters are read back only by these names.
			_params.AddBuild("LABEL.ID", null);

			_params.AddConfig("INFO", null);
			_params.AddConfig("AIN.FLG.V", null);
			_params.AddConfig("AIN.FLG.FILTER", null);
			_params.AddConfig("AIN.FLG.FILTER.0", null);
			_params.AddConfig("AIN.FLG.FILTER.1", null);
			_params.AddConfig("AIN.FLG.LOG.VAL", null);
			_params.AddConfig("AIN.FLG.LOG.AVG", null);
			_params.AddConfig("AIN.FLG.LOG.MIN", null);
			_params.AddConfig("AIN.FLG.LOG.MAX", null);
			_params.AddConfig("AIN.FLG.UT", null);
			_params.AddConfig("AIN.CFG.UT.DIGITS", null);

			_params.AddConfig("AIN.CONDITION", null);
			_params.AddConfig("AIN.FORMAT", null);
			_params.AddConfig("AIN.ALARM.DELAY", null);
			_params.AddConfig("AIN.SET.P1.MEAS", null);
			_params.AddConfig("AIN.SET.P1.VALUE", null);
			_params.AddConfig("AIN.SET.P2.MEAS", null);
			_params.AddConfig("AIN.SET.P2.VALUE", null);
			_params.AddConfig("AIN.VALUE.MAX", null);
			_params.AddConfig("AIN.VALUE.HIGH", null);
			_params.AddConfig("AIN.VALUE.LOW", null);
			_params.AddConfig("AIN.VALUE.MIN", null);
			_params.AddConfig("AIN.VALUE.MAXMIN.DELTA", null);
			_params.AddConfig("AIN.VALUE.HIGHLOW.DELTA", null);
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
		/// An analog input has nothing to prepare here, unlike the digital output, which registers
		/// its fast commands.
		/// </summary>
		public void Init()
		{
		}


		/// <summary>
		/// The form is not opened while the window manager reports the edit form as locked.
		/// </summary>
		public void ShowEditForm()
		{
			if (!_item.Model.Project.WindowManager.IsLockedEditForm())
			{
				var form = new DataForms.AinDataForm(_item.Model.Project, this, -1);
				_item.Model.Project.WindowManager.ShowEditForm(form);
			}
		}


		/// <summary>
		/// Any pass other than Start and GenerateLevel1 is ignored.
		/// </summary>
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


		/// <summary>
		/// Cleans both lists and skips a list only if it is null.
		/// </summary>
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
			_buildError = false;

			if (_obj != null)
			{
				// This is cleared in the Start pass. runGenerateStartCondition later reads each
				// condition's IsAssigned state.
				_obj.ClearAssignedConditions();

				PointVariable var;

				// The four LOG params are overwritten on every build from IsLogged, so the RTU
				// model's logging setting replaces whatever value was stored in them.
				var = _obj.GetPointVariable("VAL");
				if (var.IsLogged) _params.SetValueBoolean("AIN.FLG.LOG.VAL", true); else _params.SetValueBoolean("AIN.FLG.LOG.VAL", false);

				var = _obj.GetPointVariable("AVG");
				if (var.IsLogged) _params.SetValueBoolean("AIN.FLG.LOG.AVG", true); else _params.SetValueBoolean("AIN.FLG.LOG.AVG", false);

				var = _obj.GetPointVariable("MIN");
				if (var.IsLogged) _params.SetValueBoolean("AIN.FLG.LOG.MIN", true); else _params.SetValueBoolean("AIN.FLG.LOG.MIN", false);

				var = _obj.GetPointVariable("MAX");
				if (var.IsLogged) _params.SetValueBoolean("AIN.FLG.LOG.MAX", true); else _params.SetValueBoolean("AIN.FLG.LOG.MAX", false);
			}

			_params.CleanDebugTags();
		} // runStart


		private void runGenerate(ProjectBuild build)
		{
			// Nothing at all is emitted when a build error is flagged or the OPT_CTRL publish
			// option is off.
			if (!_buildError && build.Settings.PublishOption.OPT_CTRL)
			{
				// Each set boolean ORs in a bit whose value comes from the build's symbol table.
				// With only FLG.V and LOG.VAL set, flags becomes AIN_CFG_FLG_V |
				// AIN_CFG_FLG_LOG_VAL.
				uint flags = 0;

				if (_params.GetValueBoolean("AIN.FLG.V"))
				{
					flags |= build.GetSymbolU32("AIN_CFG_FLG_V");
				}

				if (_params.GetValueBoolean("AIN.FLG.FILTER"))
				{
					flags |= build.GetSymbolU32("AIN_CFG_FLG_FILTER");
				}

				if (_params.GetValueBoolean("AIN.FLG.FILTER.0"))
				{
					flags |= build.GetSymbolU32("AIN_CFG_FLG_FILTER_0");
				}

				if (_params.GetValueBoolean("AIN.FLG.FILTER.1"))
				{
					flags |= build.GetSymbolU32("AIN_CFG_FLG_FILTER_1");
				}

				if (_params.GetValueBoolean("AIN.FLG.LOG.VAL"))
				{
					flags |= build.GetSymbolU32("AIN_CFG_FLG_LOG_VAL");
				}

				if (_params.GetValueBoolean("AIN.FLG.LOG.AVG"))
				{
					flags |= build.GetSymbolU32("AIN_CFG_FLG_LOG_AVG");
				}

				if (_params.GetValueBoolean("AIN.FLG.LOG.MIN"))
				{
					flags |= build.GetSymbolU32("AIN_CFG_FLG_LOG_MIN");
				}

				if (_params.GetValueBoolean("AIN.FLG.LOG.MAX"))
				{
					flags |= build.GetSymbolU32("AIN_CFG_FLG_LOG_MAX");
				}

				// All the bits are written as one hex byte through ParamU8Hex.
				build.GenerateTag(this, "cfg.io.ain", _id, ".flags", DataHelper.ParamU8Hex(flags));

				uint fmt = 0;

				if (_params.GetValueBoolean("AIN.FLG.UT"))
				{
					fmt |= build.GetSymbolU32("AIN_CFG_FLG_UT");
				}

				// The digit count is added into the same byte as the UT bit. With UT set and 2
				// digits, fmt is AIN_CFG_FLG_UT + 2.
				fmt += _params.GetValueU8("AIN.CFG.UT.DIGITS");

				build.GenerateTag(this, "cfg.io.ain", _id, ".format", DataHelper.ParamU8Hex(fmt));

				// From here on, each optional value gets a tag only when its parameter holds a
				// value. Unset parameters produce no tag at all.
				if (_params.ContainsValue("AIN.ALARM.DELAY"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".alarm_delay", _params.GetValue("AIN.ALARM.DELAY"));
				}

				if (_params.ContainsValue("AIN.SET.P1.MEAS"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".set_p1_meas", _params.GetValue("AIN.SET.P1.MEAS"));
				}
				if (_params.ContainsValue("AIN.SET.P1.VALUE"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".set_p1_value", _params.GetValue("AIN.SET.P1.VALUE"));
				}
				if (_params.ContainsValue("AIN.SET.P2.MEAS"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".set_p2_meas", _params.GetValue("AIN.SET.P2.MEAS"));
				}
				if (_params.ContainsValue("AIN.SET.P2.VALUE"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".set_p2_value", _params.GetValue("AIN.SET.P2.VALUE"));
				}

				if (_params.ContainsValue("AIN.VALUE.MAX"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".value_max", _params.GetValue("AIN.VALUE.MAX"));
				}

				if (_params.ContainsValue("AIN.VALUE.HIGH"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".value_high", _params.GetValue("AIN.VALUE.HIGH"));
				}

				if (_params.ContainsValue("AIN.VALUE.LOW"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".value_low", _params.GetValue("AIN.VALUE.LOW"));
				}

				if (_params.ContainsValue("AIN.VALUE.MIN"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".value_min", _params.GetValue("AIN.VALUE.MIN"));
				}

				if (_params.ContainsValue("AIN.VALUE.MAXMIN.DELTA"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".value_maxmin_delta", _params.GetValue("AIN.VALUE.MAXMIN.DELTA"));
				}

				if (_params.ContainsValue("AIN.VALUE.HIGHLOW.DELTA"))
				{
					build.GenerateTag(this, "cfg.io.ain", _id, ".value_highlow_delta", _params.GetValue("AIN.VALUE.HIGHLOW.DELTA"));
				}

				// --- message ---

				if (_obj != null)
				{
					int lab;
					PointVariable pnt;

					// Label ids are symbols named from _idx. For _idx 3 this looks up
					// "ID_LAB_AIN3_VAL", and the point variable's quoted label is written under
					// that id.
					lab = build.GetSymbolS32("ID_LAB_AIN" + _idx.ToString() + "_VAL");
					pnt = _obj.GetPointVariable("VAL");
					build.GenerateTag(this, "cfg.strings.lab", lab, pnt.QuotedValueLabel);

					lab = build.GetSymbolS32("ID_LAB_AIN" + _idx.ToString() + "_AVG");
					pnt = _obj.GetPointVariable("AVG");
					build.GenerateTag(this, "cfg.strings.lab", lab, pnt.QuotedValueLabel);

					lab = build.GetSymbolS32("ID_LAB_AIN" + _idx.ToString() + "_MIN");
					pnt = _obj.GetPointVariable("MIN");
					build.GenerateTag(this, "cfg.strings.lab", lab, pnt.QuotedValueLabel);

					lab = build.GetSymbolS32("ID_LAB_AIN" + _idx.ToString() + "_MAX");
					pnt = _obj.GetPointVariable("MAX");
					build.GenerateTag(this, "cfg.strings.lab", lab, pnt.QuotedValueLabel);

					// The condition status defaults to 1 when AIN.CONDITION is unset, and the same
					// status is used for all four conditions.
					int ain_cndsts = 1;
					if (_params.ContainsValue("AIN.CONDITION"))
					{
						ain_cndsts = _params.GetValueS32("AIN.CONDITION");
					}

					runGenerateStartCondition(build, _obj.GetCondition("MIN"), ain_cndsts);
					runGenerateStartCondition(build, _obj.GetCondition("LOW"), ain_cndsts);
					runGenerateStartCondition(build, _obj.GetCondition("HIGH"), ain_cndsts);
					runGenerateStartCondition(build, _obj.GetCondition("MAX"), ain_cndsts);
				}
			}
		} // runGenerate


		/// <summary>
		/// A condition the object does not have (null) is skipped. Otherwise the model combines the
		/// assignment state and status into flags, which are written as a hex byte under cfg.ev for
		/// that condition id.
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
