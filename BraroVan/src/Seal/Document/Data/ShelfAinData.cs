/*
 * Represents one analog input on the shelf as build data, wrapping its IoAinWrapper with an order,
 * descriptions and a fixed set of parameters. Build params hold log and publish flags per point,
 * and config params are registered with null values. In a build, Start cleans the params and fills
 * the flags from the point settings. GenerateLevel1 then registers the wrapper's tags if Start
 * found a wrapper and control publishing is on. ShowEditForm opens the analog input form on its
 * general page.
 */
using System.Collections.Generic;
using System.Linq;

using Seal.Elements;
using Seal.Windows;
using Seal.Workspace;
using Seal.GraphModel;
using Seal.Document;
using Seal.Document.RtuWrappers;
using Seal.Windows.Edit;
using Seal.Elements.Shelf;
using Seal.Document.Data;
using Seal.Document.Modbus;

namespace Seal.Document.Data
{
	public class ShelfAinData : IElementData
	{
		/// <summary>
		/// Same object as _staticWrapper, typed as IoAinWrapper.
		/// </summary>
		public IoAinWrapper Rtu
		{
			get { return _staticWrapper; }
		}

		private ShelfElement _item = null;

		private IoAinWrapper _staticWrapper = null;

		private DataOrderTopic _ordertopic = null;

		private string _shortDescription = null;

		private string _longDescription = null;

		private bool _buildError = false;

		private ElementDataReferenceList _refs = null;

		private ElementDataParamList _params = null;

		public ShelfAinData(ShelfElement item)
		{
			_item = item;
			// The cast requires the shelf item's wrapper to be an IoAinWrapper; any other type
			// throws InvalidCastException here.
			_staticWrapper = (IoAinWrapper)item.Wrapper;
			_ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_SHELF, ProjectBuild.SUB_WEIGHT_SHELF_AIN, item.Wrapper.Index, 0);
			// Both descriptions are formatted once here from the wrapper's label and description,
			// so later changes to those are not reflected in this instance.
			_shortDescription = string.Format(Properties.Resources.FormatAinShortDescription, _staticWrapper.Description);
			_longDescription = string.Format(Properties.Resources.FormatAinLongDescription, _staticWrapper.Label, _staticWrapper.Description);

			_refs = new ElementDataReferenceList();
			_params = new ElementDataParamList();

			//build params ------------------------
			_params.AddBuild("AIN.FLG.LOG.VAL", null);
			// Log flags are filled in at Start from whether each point is logged; publish flags
			// too when MQTT is on.
			_params.AddBuild("AIN.FLG.LOG.AVG", null);
			_params.AddBuild("AIN.FLG.LOG.MIN", null);
			_params.AddBuild("AIN.FLG.LOG.MAX", null);
			_params.AddBuild("AIN.FLG.PUB.VAL", null);
			_params.AddBuild("AIN.FLG.PUB.AVG", null);
			_params.AddBuild("AIN.FLG.PUB.MIN", null);
			_params.AddBuild("AIN.FLG.PUB.MAX", null);

			//params for server -------------------------
			_params.AddConfig("INFO", null);
			// These config params start as null and are not written by runStart.
			_params.AddConfig("AIN.FLG.V", null);
			_params.AddConfig("AIN.FLG.FILTER", null);
			_params.AddConfig("AIN.FLG.FILTER.0", null);
			_params.AddConfig("AIN.FLG.FILTER.1", null);
			_params.AddConfig("AIN.FORMAT.ENABLE", null);
			_params.AddConfig("AIN.FORMAT.DIGITS", null);
			_params.AddConfig("AIN.CONDITION", null);
			_params.AddConfig("AIN.ALARM.ON.DELAY", null);
			_params.AddConfig("AIN.ALARM.OFF.DELAY", null);
			_params.AddConfig("AIN.SET.P1.MEAS", null);
			_params.AddConfig("AIN.SET.P1.VALUE", null);
			_params.AddConfig("AIN.SET.P2.MEAS", null);
			_params.AddConfig("AIN.SET.P2.VALUE", null);
			_params.AddConfig("AIN.VALUE.MAX", null);
			_params.AddConfig("AIN.VALUE.HIGH", null);
			_params.AddConfig("AIN.VALUE.LOW", null);
			_params.AddConfig("AIN.VALUE.MIN", null);
			_params.AddConfig("AIN.VALUE.DELTA", null);
		}

		#region IElementData Members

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
			get { return _longDescription;	}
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

		}

		public void ShowEditForm()
		{
			// The form receives this object and opens on the general page; nothing opens while the
			// edit form lock is held.
			if (!WorkspaceManager.Windows.IsLockedEditForm())
			{
				AinDataForm form = new AinDataForm(_item.Model.Document, this, AinDataFormIndex.General);
				WorkspaceManager.Windows.ShowDialogEditForm(form, false);
			}
		}

		#endregion

		public int CompareTo(IElementData data)
		{
			// An entry without an order topic sorts after one that has it; if both lack one, this
			// still returns 1.
			if (_ordertopic == null)
				return 1;
			else if (data.OrderTopic == null)
				return -1;
			else
				return _ordertopic.CompareTo(data.OrderTopic);
		}

		public void Generate(ProjectBuild build, DataGeneratorPass pass)
		{
			// Only Start and GenerateLevel1 act; no link or assign pass is handled.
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

		/// <summary>
		/// Both lists are emptied and dropped first, then every other reference and cached text is
		/// cleared.
		/// </summary>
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

		private void runStart(ProjectBuild build)
		{
			// Clean runs on every Start, even when the wrapper turns out to be missing.
			_params.Clean();

			// A null wrapper marks the build failed, which later suppresses tag generation.
			if (_staticWrapper != null)
			{
				_buildError = false;

				// Logged flags come from the point settings; with MQTT on, so do the publish flags.
				build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("VAL"), _params, "AIN.FLG.LOG.VAL");
				build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("AVG"), _params, "AIN.FLG.LOG.AVG");
				build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("MIN"), _params, "AIN.FLG.LOG.MIN");
				build.SetParamToPointIsLoggedFlag(_staticWrapper.GetPoint("MAX"), _params, "AIN.FLG.LOG.MAX");
				// With MQTT off, the four PUB flags are not set in this pass and keep whatever
				// Clean left in them.
				if (_staticWrapper.OPTION_MQTT)
				{
					build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("VAL"), _params, "AIN.FLG.PUB.VAL");
					build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("AVG"), _params, "AIN.FLG.PUB.AVG");
					build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("MIN"), _params, "AIN.FLG.PUB.MIN");
					build.SetParamToPointIsPublishFlag(_staticWrapper.GetPoint("MAX"), _params, "AIN.FLG.PUB.MAX");
				}
			}
			else
				_buildError = true;
		}

		/// <summary>
		/// Tags are registered only when Start found a wrapper and the OPT_CTRL publish option is
		/// on.
		/// </summary>
		private void runGenerate(ProjectBuild build)
		{
			//register tags
			if (!_buildError && build.Settings.PublishOption.OPT_CTRL)
				_staticWrapper.GenerateTags(build, this);
		}
	}
}
