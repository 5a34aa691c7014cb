/*
 * Holds the build and editor data of a digital-input shelf item by wrapping its IoDinWrapper. The
 * constructor declares the parameter set: transport flags, with publish flags only when MQTT is
 * on, plus config values and one indexed parameter slot per reset command it allocates. Init makes
 * each allocated command fast-visible. In a build, the Start pass copies logged flags from the
 * points, and publish flags too when MQTT is on. GenerateLevel1 then generates tags if Start found
 * the wrapper and control publishing is on.
 */
using System;
using System.Collections.Generic;
using Seal;
using Seal.Document;
using Seal.Document.RtuWrappers;
using Seal.Document.Application;
using Seal.Elements;
using Seal.Elements.Shelf;
using Seal.GraphModel;
using Seal.Properties;
using Seal.Workspace;
using Seal.Windows;
using Seal.Windows.Edit;

namespace Seal.Document.Data
{
	public class ShelfDinData : IElementData
	{
		ShelfElement _item;
		IoDinWrapper _staticWrapper;
		DataOrderTopic _ordertopic;
		string _shortDescription;
		string _longDescription;
		bool _buildError;

		ElementDataReferenceList _refs;
		ElementDataParamList _params;
		
		//< Commands > 
		List<ControlCommand> _commands;

		public IoDinWrapper Rtu
		{
			get { return _staticWrapper; }
		}
		#region IElementData Membe
		public ShelfDinData(ShelfElement item)
		{
			_item = item;

			// The item's wrapper must be an IoDinWrapper, or this cast throws.
			_staticWrapper = (IoDinWrapper)item.Wrapper;
			// DIN items sort inside the shelf group by the wrapper index.
			_ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_SHELF, ProjectBuild.SUB_WEIGHT_SHELF_DIN, item.Wrapper.Index, 0);

			// Both descriptions are formatted once here, so later changes to the wrapper label or
			// description do not show.
			_shortDescription = string.Format(Resources.FormatDinShortDescription,
				_staticWrapper.Description);

			_longDescription = string.Format(Resources.FormatDinLongDescription,
				_staticWrapper.Label,
				_staticWrapper.Description);

			_refs = new ElementDataReferenceList();
			_params = new ElementDataParamList();

            //< transport params> 
            _params.AddBuild("DIN.FLG.LOG.STS", null);
            _params.AddBuild("DIN.FLG.LOG.WORK", null);
            _params.AddBuild("DIN.FLG.LOG.TOT", null);
            _params.AddBuild("DIN.FLG.LOG.CNT", null);
            _params.AddBuild("DIN.FLG.LOG.DELTA", null);
            // The publish flags exist only with MQTT, which matches the same check in runStart
            // that fills them.
            if (_staticWrapper.OPTION_MQTT)
            { 
                _params.AddBuild("DIN.FLG.PUB.STS", null);
                _params.AddBuild("DIN.FLG.PUB.WORK", null);
                _params.AddBuild("DIN.FLG.PUB.TOT", null);
                _params.AddBuild("DIN.FLG.PUB.CNT", null);
                _params.AddBuild("DIN.FLG.PUB.DELTA", null);
            }

			//< sandbox config values > 
			_params.AddConfig("INFO", null);

			_params.AddConfig("DIN.FLG.EDGE", null);
			_params.AddConfig("DIN.FLG.TOUT", null);
			_params.AddConfig("DIN.FLG.DELTA", null);
			_params.AddConfig("DIN.FLG.DELTA.OVER", null);
			_params.AddConfig("DIN.FORMAT.ENABLE", null);
			_params.AddConfig("DIN.FORMAT.DIGITS", null);

			_params.AddConfig("DIN.CONDITION", null);
			_params.AddConfig("DIN.CNT.CONDITION", null);
			_params.AddConfig("DIN.WRK.CONDITION", null);
			_params.AddConfig("DIN.DELTA.CONDITION", null);

			_params.AddConfig("DIN.DELTA.ENABLE", null);
			_params.AddConfig("DIN.WORK.ENABLE", null);

			_params.AddConfig("DIN.ALARM.ON.DELAY", null);
			_params.AddConfig("DIN.ALARM.OFF.DELAY", null);
			_params.AddConfig("DIN.WORK.TOUT", null);

			_params.AddConfig("DIN.VALUE.M", null);
			_params.AddConfig("DIN.VALUE.Q", null);

			// DIN.THRESHOLD has two indexed entries, 0 and 1.
			_params.AddConfig("DIN.THRESHOLD", 0, null);
			_params.AddConfig("DIN.THRESHOLD", 1, null);
			_params.AddConfig("DIN.DELTA.THRESHOLD", null);

			//< Commands *> 
			_commands = new List<ControlCommand>();
			// The index grows even when an action is missing, so the slots stay fixed. For
			// example, without RESET.CNT.NTFY, RESET.WRK still uses slot 2 and slot 1 has no
			// parameters.
			int index = 0;
			CreateStaticCommand(index++, _staticWrapper.GetActionWrapper("RESET.CNT"));
			CreateStaticCommand(index++, _staticWrapper.GetActionWrapper("RESET.CNT.NTFY"));
			CreateStaticCommand(index++, _staticWrapper.GetActionWrapper("RESET.WRK"));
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

		public void Init()
		{
			//< init params buffers > 
			if (_commands != null)
			{
				// Each command reads its fast parameter, turns fast visibility on and writes it
				// back, in that order.
				foreach (ControlCommand c in _commands)
				{
					c.ReadFastParam();
					c.IsFastVisible = true;
					c.WriteFastParam();
				}
			}
		}

		public void ShowEditForm()
		{
			if (WorkspaceManager.Windows.IsLockedEditForm()) return;
			DinDataForm form = new DinDataForm(_item.Model.Document, this, DinDataFormIndex.General);
			// The edit form opens as a dialog unless another edit form holds the lock.
			WorkspaceManager.Windows.ShowDialogEditForm(form, false);
		}

#endregion
		#region IComparable<IElementData> Membe
		public int CompareTo(IElementData data)
		{
			// A missing order topic sorts last, with this object checked first.
			if (_ordertopic == null) return +1;
			if (data.OrderTopic == null) return -1;
			return _ordertopic.CompareTo(data.OrderTopic);
		}

		#endregion
		#region IDataGenerator Implementation
		public void Generate(ProjectBuild build, DataGeneratorPass pass)
		{

			switch (pass)
			{
				case DataGeneratorPass.Start:
					runStart(build);
					break;

				case DataGeneratorPass.GenerateLevel1:
					runGenerate(build);
					break;
			}
		}

		public void Clear()
		{
			if (_refs != null) _refs.Clear();
			if (_params != null) _params.Clear();
		}

		public void Remove()
		{
			// The lists are set to null after removal, so Params and References return null
			// afterwards.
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
        #endregion 

        #region Methodes 
        private void CreateStaticCommand(int n, BaseActionWrapper action)
        {
            if (action == null) return;

            // Declares the flags, alias and action parameters of slot n. The command is then bound
            // to them by name and index, with this data as owner.
            _params.AddConfig("COMMAND.FLGS", n, null);
            _params.AddConfig("COMMAND.ALIAS", n, null);
            _params.AddBuild("COMMAND.ACTION", n, null);

            ControlCommand command = _item.Model.Document.ApplicationSettings.AllocCommand(
                    action,
                    true,
                    this,
                    "COMMAND.FLGS",
                    "COMMAND.ACTION",
					"COMMAND.ALIAS",
                    n);
            
            // The command is kept for Init.
            _commands.Add(command);

        }

		private void runStart(ProjectBuild build)
		{
			_params.Clean();			
			if (_staticWrapper != null)
			{
				_buildError = false;
				// Logged flags come from the point settings; with MQTT on, so do the publish flags.
				build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("TOT"), _params, "DIN.FLG.LOG.TOT");
				build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("CNT"), _params, "DIN.FLG.LOG.CNT");
				build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("DELTA"), _params, "DIN.FLG.LOG.DELTA");
				build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("WRK"), _params, "DIN.FLG.LOG.WORK");
				if (_staticWrapper.OPTION_MQTT)
				{
					build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("TOT"), _params, "DIN.FLG.PUB.TOT");
					build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("CNT"), _params, "DIN.FLG.PUB.CNT");
					build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("DELTA"), _params, "DIN.FLG.PUB.DELTA");
					build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("WRK"), _params, "DIN.FLG.PUB.WORK");
				}
			}
			else
			{
				_buildError = true;
			}
		}

		private void runGenerate(ProjectBuild build)
		{
			// A missing wrapper found in runStart skips tag generation.
			if (_buildError) return;
			if (build.Settings.PublishOption.OPT_CTRL)
			{
				_staticWrapper.GenerateTags(build, this);
			}
		}

		#endregion
	}
}
