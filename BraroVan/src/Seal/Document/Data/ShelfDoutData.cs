/*
 * Represents one digital output on the shelf as build data, wrapping its IoDoutWrapper with an
 * order, descriptions, parameters and a set of static control commands. The constructor registers
 * the output's build and config params. Then, for each of six fixed actions, it adds indexed
 * command params and a command allocated through the document's application settings. Init turns
 * on each command's fast visibility. In a build, Start cleans the params and GenerateLevel1
 * registers the wrapper's tags when control publishing is on.
 */
using System.Collections.Generic;
using System.Linq;

using Seal.Elements;
using Seal.Windows;
using Seal.Windows.Edit;
using Seal.Workspace;
using Seal.GraphModel;
using Seal.Document.RtuWrappers;
using Seal.Document.Data;
using Seal.Elements.Shelf;
using Seal.Document.Application;
using Seal.Document.Modbus;

namespace Seal.Document.Data
{
	public class ShelfDoutData : IElementData
	{
		public IoDoutWrapper Rtu
		{
			get { return _staticWrapper; }
		}

		private ShelfElement _item = null;

		private IoDoutWrapper _staticWrapper = null;

		private DataOrderTopic _ordertopic = null;

		private string _shortDescription = null;

		private string _longDescription = null;

		private bool _buildError = false;

		private ElementDataReferenceList _refs = null;

		private ElementDataParamList _params = null;

		/// <summary>
		/// Holds the commands allocated in the constructor, one for each action the wrapper
		/// provides; Init walks this list.
		/// </summary>
		private List<ControlCommand> _commands = null;

		public ShelfDoutData(ShelfElement item)
		{
			_item = item;
			// The cast requires the shelf item's wrapper to be an IoDoutWrapper; any other type
			// throws InvalidCastException here.
			_staticWrapper = (IoDoutWrapper)item.Wrapper;
			_ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_SHELF, ProjectBuild.SUB_WEIGHT_SHELF_DOUT, item.Wrapper.Index, 0);
			_shortDescription = string.Format(Properties.Resources.FormatDoutShortDescription, _staticWrapper.Description);
			_longDescription = string.Format(Properties.Resources.FormatDoutLongDescription, _staticWrapper.Label, _staticWrapper.Description);

			_refs = new ElementDataReferenceList();
			// The params list and _item must exist before the static commands below, since
			// createStaticCommand adds params and reaches the document through _item.
			_params = new ElementDataParamList();

			//build params ------------------------
			_params.AddBuild("TRG.IDX", null);

			//params for server -------------------------
			_params.AddConfig("INFO", null);

			_params.AddConfig("DOUT.FLG.CLOSE", null);
			_params.AddConfig("DOUT.FLG.NC", null);
			_params.AddConfig("DOUT.FLG.TOUT", null);
			_params.AddConfig("DOUT.FLG.REC", null);
			_params.AddConfig("DOUT.FLG.PULSE.LOCK", null);
			_params.AddConfig("DOUT.FLG.LOG.WORK", null);
			_params.AddConfig("DOUT.FLG.LOG.ENABLE", null);
			_params.AddConfig("DOUT.PWM.FLG.ON", null);
			_params.AddConfig("DOUT.PWM.FLG.ENABLE", null);
			_params.AddConfig("DOUT.PULSE.TIME", null);
			_params.AddConfig("DOUT.PWM.DUTY", null);
			_params.AddConfig("DOUT.WORK.ENABLE", null);
			_params.AddConfig("DOUT.WORK.TOUT", null);

			//static commands
			_commands = new List<ControlCommand>();
			// n advances on every call even when an action is missing, so each action keeps a
			// fixed slot: OFF 0, ON 1, TOGGLE 2, PULSE.OFF 3, PULSE.ON 4 and PULSE.TOGGLE 5. For
			// example, if TOGGLE has no wrapper, slot 2 gets no params and PULSE.OFF still uses 3.
			int n = 0;
			createStaticCommand(n++, _staticWrapper.GetActionWrapper("OFF"));
			createStaticCommand(n++, _staticWrapper.GetActionWrapper("ON"));
			createStaticCommand(n++, _staticWrapper.GetActionWrapper("TOGGLE"));
			createStaticCommand(n++, _staticWrapper.GetActionWrapper("PULSE.OFF"));
			createStaticCommand(n++, _staticWrapper.GetActionWrapper("PULSE.ON"));
			createStaticCommand(n++, _staticWrapper.GetActionWrapper("PULSE.TOGGLE"));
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
			// Each command first reads its fast params, is then made fast visible and finally
			// writes them back, so the visibility flag is stored together with the values just
			// read.
			if (_commands != null)
			{
				foreach (ControlCommand command in _commands)
				{
					command.ReadFastParam();
					command.IsFastVisible = true;
					command.WriteFastParam();
				}
			}
		}

		public void ShowEditForm()
		{
			if (!WorkspaceManager.Windows.IsLockedEditForm())
			{
				DoutDataForm form = new DoutDataForm(_item.Model.Document, this, DoutDataFormIndex.General);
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
		/// Adds the COMMAND.FLGS and COMMAND.ALIAS config params and the COMMAND.ACTION build param
		/// for slot n, then allocates a command given those names and that index; a null action
		/// adds nothing.
		/// </summary>
		private void createStaticCommand(int n, BaseActionWrapper action)
		{
			if (action != null)
			{
				_params.AddConfig("COMMAND.FLGS", n, null);
				_params.AddConfig("COMMAND.ALIAS", n, null);
				_params.AddBuild("COMMAND.ACTION", n, null);
				ControlCommand command = _item.Model.Document.ApplicationSettings.AllocCommand(action, true, this, "COMMAND.FLGS", "COMMAND.ACTION", "COMMAND.ALIAS", n); 
				_commands.Add(command);
			}
		}

		/// <summary>
		/// Only cleans the params and clears the error flag; no flag params are derived here.
		/// </summary>
		private void runStart(ProjectBuild build)
		{
			_params.Clean();
			_buildError = false;
		}

		/// <summary>
		/// _buildError is never set true in this class, so the OPT_CTRL publish option alone
		/// decides whether tags are registered.
		/// </summary>
		private void runGenerate(ProjectBuild build)
		{
			//register tags
			if (!_buildError && build.Settings.PublishOption.OPT_CTRL)
				_staticWrapper.GenerateTags(build, this);
		}
	}
}
