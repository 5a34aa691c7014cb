/*
 * Holds the data behind a shelf element for an extended variables controller, pairing its
 * controller wrapper with an XVarModel. The constructor builds fixed descriptions and up to two
 * start and stop commands, preferring the XVAR actions and falling back to the MODBUS ones. Init
 * and Update tie the commands' fast visibility to whether the model has its Modbus master enabled.
 * In a build, Start resets the params and optimizes the model's requests. GenerateLevel1 then
 * emits tags when control publishing is on, and GenerateLevel2 builds the register map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seal.Elements;
using Seal.Elements.Shelf;
using Seal.Document.Application;
using Seal.Document.RtuWrappers;
using Seal.Document.Variables;
using Seal.GraphModel;
using Seal.Document.ExtendedVariables;

namespace Seal.Document.Data
{
	public class ShelfXVarData : IElementData
	{
		private ShelfElement _item;
		private CtrlXVarsWrapper _staticWrapper;
		private DataOrderTopic _ordertopic;
		private string _shortDescription;
		private string _longDescription;
		private bool _buildError;
		private ElementDataReferenceList _refs;
		private ElementDataParamList _params;

		private XVarModel _model;
		public XVarModel Model
		{
			get { return _model; }
		}
		
		private List<ControlCommand> _commands;

		public ShelfXVarData(ShelfElement item, XVarModel model)
		{
			_item = item;
			_model = model;
			// The cast throws if the shelf item's wrapper is not a CtrlXVarsWrapper.
			_staticWrapper = (CtrlXVarsWrapper)item.Wrapper;
			_ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_SHELF, ProjectBuild.SUB_WEIGHT_SHELF_XVAR, 0, 0);
			// Descriptions are fixed here and are not recomputed if the wrapper's label or
			// description changes later.
			_shortDescription = string.Format(Properties.Resources.FormatModbusShortDescription, _staticWrapper.Description);
			_longDescription = string.Format(Properties.Resources.FormatXVarsLongDescription, _staticWrapper.Label, _staticWrapper.Description);

			_refs = new ElementDataReferenceList();
			_params = new ElementDataParamList();
			_commands = new List<ControlCommand>();

			
			// Numbers the commands in creation order, so when no start action exists, the stop
			// command takes index 0.
			int cmptCmd = 0;
			BaseActionWrapper action=null;
			action = _staticWrapper.GetGlobalActionWrapper("XVAR.START");
			if (action == null) action = _staticWrapper.GetGlobalActionWrapper("MODBUS.START");
			
			if (action != null) createStaticCommand(cmptCmd++, action);

			action = _staticWrapper.GetGlobalActionWrapper("XVAR.STOP");
			if (action == null) action = _staticWrapper.GetGlobalActionWrapper("MODBUS.STOP");
			if (action != null) createStaticCommand(cmptCmd++, action);
		}

		public void Update()
		{
			if (_commands != null)
			{
				// Re-applies the model's master-enabled state to every command after the model
				// changes.
				bool visible = _model.IsModbusMasterEnabled;
				foreach (ControlCommand cmd in _commands)
				{
					cmd.IsFastVisible = visible;
				}
			}
		}
		

		/// <summary>
		/// Adds the indexed flag, alias and action params first, then allocates a command bound to
		/// those param names and that index.
		/// </summary>
		private void createStaticCommand(int n, BaseActionWrapper action)
		{
			if (action != null)
			{
				_params.AddConfig("COMMAND.FLGS", n, null);
				_params.AddConfig("COMMAND.ALIAS", n, null);
				_params.AddBuild("COMMAND.ACTION", n, null);
				ControlCommand cmd = _item.Model.Document.ApplicationSettings.AllocCommand(action, true, this, "COMMAND.FLGS", "COMMAND.ACTION", "COMMAND.ALIAS", n);
				_commands.Add(cmd);
			}
		}


		public string Interface { get { return _staticWrapper.TypeName; } }
		public DataOrderTopic OrderTopic { get { return _ordertopic; } }
		public string Name
		{
			get
			{
				return _staticWrapper.Name;
			}
		}
		public string Label
		{
			get
			{
				return _staticWrapper.Label;
			}
		}
		public string ShortDescription
		{
			get
			{
				return _shortDescription;
			}
		}
		public string LongDescription
		{
			get
			{
				return _longDescription;
			}
		}
		public ElementDataReferenceList References { get { return _refs; } }
		public ElementDataParamList Params { get { return _params; } }

		public void Init()
		{
			if (_commands != null)
			{
				bool visible = _model.IsModbusMasterEnabled;
				foreach (ControlCommand cmd in _commands)
				{
					// Saved fast settings are read before visibility is applied, so the visibility
					// always follows the model.
					cmd.ReadFastParam();
					cmd.IsFastVisible = visible;
				}
			}
		}

		/// <summary>
		/// Show the edit dialog form for this element
		/// </summary>
		public void ShowEditForm()
		{
			if (Workspace.WorkspaceManager.Windows.IsLockedEditForm()) return;

			Windows.Edit.XVarsDataForm frm = new Windows.Edit.XVarsDataForm(_item.Model.Document, this);
			Workspace.WorkspaceManager.Windows.ShowDialogEditForm(frm, true);
		}
		/// <summary>
		/// IComparable implementation for report element sorting
		/// </summary>
		public int CompareTo(IElementData data)
		{
			if (_ordertopic == null) return 1;
			if (data.OrderTopic == null) return -1;
			return _ordertopic.CompareTo(data.OrderTopic);
		}

		/// <summary>
		/// generate code from the data
		/// </summary>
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
				case DataGeneratorPass.GenerateLevel2:
					// The register map is built whenever the wrapper exists, without checking
					// _buildError.
					if (_staticWrapper != null) _staticWrapper.BuildRegistersMap(build);
					break;
				case DataGeneratorPass.GenerateLevel3:
				case DataGeneratorPass.Abort:
					break;
			}
		}

		/// <summary>
		/// Clear the data definition (just before saving for example)
		/// </summary>
		public void Clear()
		{
			if (_refs != null) _refs.Clear();
			if (_params != null) _params.Clear();
		}
		/// <summary>
		/// Remove a data definition
		/// </summary>
		public void Remove()
		{
			// Unlike Clear, this drops the lists and wrapper references, so the element cannot be
			// built after removal.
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
		/// A missing wrapper flags the element so runGenerate emits nothing; otherwise the model's
		/// requests are optimized before generation.
		/// </summary>
		private void runStart(ProjectBuild build)
		{
			_params.Clean();
			if (_staticWrapper != null)
			{
				_buildError = false;
				_model.OptimizeRequests();
			}
			else
			{
				_buildError = true;
			}
		}
		/// <summary>
		/// Tags are emitted only when Start succeeded and the publish settings enable controls.
		/// </summary>
		private void runGenerate(ProjectBuild build)
		{
			//Controls
			if (!_buildError && build.Settings.PublishOption.OPT_CTRL) _staticWrapper.GenerateTags(build, this);
		}
	}
}
