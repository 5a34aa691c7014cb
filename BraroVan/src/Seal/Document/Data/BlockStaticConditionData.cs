/*
 * Turns one condition block of the graph into build data by joining a graph node, its name and
 * label topics and an optional condition wrapper. The constructor copies the wrapper's labels and
 * registers the CND.IDX build param plus two config params. During a build, Generate runs runStart
 * on the Start pass, which cleans the params and flags a missing wrapper. It then runs
 * runResolveLinks on LinkLevel1, which reports enabled pads that are not connected. The wrapper is
 * marked assigned only if neither pass recorded an error, and ShowEditForm routes to the edit form
 * that matches the wrapper's class.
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

namespace Seal.Document.Data
{
	public class BlockStaticConditionData : IElementData, IElementDataHideable
	{
		/// <summary>
		/// Graph node this block sits on; its pads, info lines and document are read from it, and
		/// Remove drops it.
		/// </summary>
		private GraphNode _node = null;

		/// <summary>
		/// May be null; with no wrapper the block counts as visible, gets no CND.IDX value, cannot
		/// be edited and fails the build at Start.
		/// </summary>
		private BaseConditionWrapper _staticWrapper = null;

		private DataOrderTopic _ordertopic = null;

		private DataNameTopic _nametopic = null;

		private DataLabelTopic _labeltopic = null;

		private string _shortDescription = null;

		private string _longDescription = null;

		private string _info1 = null;

		private string _info2 = null;

		/// <summary>
		/// Both runStart and runResolveLinks set this, but only runStart resets it, so LinkLevel1
		/// sees the result of the Start pass of the same build.
		/// </summary>
		private bool _buildError = false;

		private ElementDataReferenceList _refs = null;

		private ElementDataParamList _params = null;

		public bool IsVisible
		{
			get
			{
				// With no wrapper there is nothing that could hide the block, so it stays visible;
				// otherwise the wrapper decides.
				return _staticWrapper == null || _staticWrapper.IsVisible;
			}
		}

		public BlockStaticConditionData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic, BaseConditionWrapper wrapper)
		{
			_node = node;
			_staticWrapper = wrapper;

			_nametopic = nametopic;
			_labeltopic = labeltopic;

			// Built from the block weight, the condition sub-weight and the name topic's index;
			// CompareTo delegates to it.
			_ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_CND, _nametopic.Index, 0);

			if (wrapper != null)
			{
				_info1 = wrapper.ObjectLabel;
				_info2 = wrapper.ShortLabel;
				// The node's info lines are filled from the wrapper only while they are still
				// null, so text already on the node is kept; _info1 and _info2 always take the
				// wrapper's labels.
				if (node.InfoLine1 == null)
					node.InfoLine1 = wrapper.ObjectLabel;
				if (node.InfoLine2 == null)
					node.InfoLine2 = wrapper.ShortLabel;
			}

			_refs = new ElementDataReferenceList();
			_params = new ElementDataParamList();

			//params for processor --------------------------
			_params.AddBuild("CND.IDX", wrapper != null ? DataHelper.ParamU8Hex(wrapper.Code) : null);

			//params for server -------------------------
			_params.AddConfig("INFO", null);
			_params.AddConfig("FLAGS", null);
		}

		#region IElementData Members

		public string Interface
		{
			get { return _nametopic.ClassName; }
		}

		public DataOrderTopic OrderTopic
		{
			get { return _ordertopic; }
		}

		public string Name
		{
			get { return _nametopic.Name; }
		}

		public string Label
		{
			get { return _labeltopic.Label; }
		}

		public string ShortDescription
		{
			get 
			{
				// Built on the first read and cached until Remove clears it. The format depends on
				// which info texts exist: both use the three-argument format, and either one alone
				// uses the two-argument format. With neither, only the label is used; for example,
				// info1 set and info2 null formats the label with info1.
				if (_shortDescription == null)
				{
					if (_info1 != null && _info2 != null)
						_shortDescription = string.Format(Properties.Resources.FormatConditionBlockShort3Description, _labeltopic.Label, _info1, _info2);
					else if (_info1 != null)
						_shortDescription = string.Format(Properties.Resources.FormatConditionBlockShort2Description, _labeltopic.Label, _info1);
					else if (_info2 != null)
						_shortDescription = string.Format(Properties.Resources.FormatConditionBlockShort2Description, _labeltopic.Label, _info2);
					else
						_shortDescription = string.Format(Properties.Resources.FormatConditionBlockShort1Description, _labeltopic.Label);
				}
				return _shortDescription;
			}
		}

		public string LongDescription
		{
			get 
			{
				// Wraps ShortDescription, so reading this also builds and caches the short text.
				if (_longDescription == null)
					_longDescription = string.Format(Properties.Resources.FormatConditionBlockLongDescription, ShortDescription);
				return _longDescription; 
			}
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
			// Nothing opens while the edit form lock is held or when there is no wrapper.
			if (!WorkspaceManager.Windows.IsLockedEditForm() && _staticWrapper != null)
			{
				System.Windows.Forms.Form form = null;

				// Each wrapper class maps to its own edit form, mostly opened on an alerts page;
				// the toolbar item looked up by ObjectName must cast to the matching shelf data
				// type.
				switch (_staticWrapper.ClassName)
				{
				case "HVAC":
					form = new HvacDataForm(_node.Graph.Document, (ShelfHvacData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), HvacDataFormIndex.Alerts);
					break;
				case "AIN":
					form = new AinDataForm(_node.Graph.Document, (ShelfAinData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), AinDataFormIndex.Alerts);
					break;
				case "DIN":
					// Counter alarm and reset keys open the counter alerts page, WRK.ALM opens the
					// work time page, and any other key opens the general page.
					switch (_staticWrapper.Key)
					{
					case "CNT.ALM":
					case "TOT.ALM":
					case "DELTA.ALM":
					case "CNT.RESET":
					case "TOT.RESET":
						form = new DinDataForm(_node.Graph.Document, (ShelfDinData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), DinDataFormIndex.CounterAlerts);
						break;
					case "WRK.ALM":
						form = new DinDataForm(_node.Graph.Document, (ShelfDinData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), DinDataFormIndex.WorktimeAlerts);
						break;
					default:
						form = new DinDataForm(_node.Graph.Document, (ShelfDinData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), DinDataFormIndex.General);
						break;
					}
					break;
				case "DOUT":
					form = new DoutDataForm(_node.Graph.Document, (ShelfDoutData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), DoutDataFormIndex.Alerts);
					break;
				case "SYS":
					form = new SysDataForm(_node.Graph.Document, (ShelfSysData)_node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName));
					break;
				case "RTC":
					form = new RtcDataForm(_node.Graph.Document, RtcDataFormIndex.Alerts);
					break;
				case "GPS":
					form = new GpsDataForm(_node.Graph.Document, GpsDataFormIndex.Alerts);
					break;
				case "APP":
					// Only FAIL1 and FAIL2 pick a page; any other APP key leaves form null.
					switch (_staticWrapper.Key)
					{
					case "FAIL1":
						form = new ApplicationDataForm(_node.Graph.Document, (ShelfAppData) _node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), ApplicationDataFormIndex.Fail1);
						break;
					case "FAIL2":
						form = new ApplicationDataForm(_node.Graph.Document, (ShelfAppData) _node.Graph.Document.Toolbar.GetItemData(_staticWrapper.ObjectName), ApplicationDataFormIndex.Fail2);
						break;
					}
					break;
				}

				// form stays null for class names not listed above, and then nothing is shown.
				if (form != null)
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
			// Only Start and LinkLevel1 do work here; other passes are ignored.
			switch (pass)
			{
			case DataGeneratorPass.Start:
				runStart(build);
				break;
			case DataGeneratorPass.LinkLevel1:
				runResolveLinks(build);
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
			_node = null;

			// The topics are asked to remove themselves before they are dropped; the cached texts
			// and the wrapper are cleared after them.
			if (_nametopic != null)
			{
				_nametopic.Remove();
				_nametopic = null;
			}

			if (_labeltopic != null)
			{
				_labeltopic.Remove();
				_labeltopic = null;
			}

			_shortDescription = null;
			_longDescription = null;
			_info1 = null;
			_info2 = null;

			_staticWrapper = null;

			if (_refs != null) _refs.Remove();
			if (_params != null) _params.Remove();
		}

		private void runStart(ProjectBuild build)
		{
			_params.Clean();

			// A missing wrapper counts as a build error without adding a message here, which later
			// keeps runResolveLinks from marking anything assigned.
			if (_staticWrapper == null)
			{
				_buildError = true;
				return;
			}

			_buildError = false;

			// Only blocks that pass the wrapper check are counted in the debug analytics.
			if (build.DebugAnalytics != null)
				build.DebugAnalytics.CountOfNodes++;
		}

		private void runResolveLinks(ProjectBuild build)
		{
			if (_node != null)
			{
				// Each enabled input pad needs a source node. Each miss adds one error message
				// keyed by the node name and marks the block failed, but the loop continues so
				// every unconnected pad is reported.
				if (_node.InputPads != null && _node.InputPads.Count > 0)
				{
					foreach (GraphNodePad pad in _node.InputPads)
					{
						if (pad != null && pad.IsEnabled && pad.InputReferenceNode == null)
						{
							build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
							_buildError = true;
						}
					}
				}
				// Output pads follow the same rule, checked against their output reference.
				if (_node.OutputPads != null && _node.OutputPads.Count > 0)
				{
					foreach (GraphNodePad pad in _node.OutputPads)
					{
						if (pad != null && pad.IsEnabled && pad.OutputReferenceNode == null)
						{
							build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
							_buildError = true;
						}
					}
				}
			}

			// This is reached only when both passes found no error, and because runStart sets the
			// error whenever the wrapper is null, the wrapper is present here.
			if (!_buildError)
			{
				_staticWrapper.IsAssigned = true;
			}
		}
	}
}
