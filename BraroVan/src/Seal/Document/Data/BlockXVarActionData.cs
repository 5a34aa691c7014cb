/*
 * Turns one graph node for a Modbus action block (bit set or clear, increment, decrement, clear,
 * copy) into a build parameter named ACTION that holds an action code. The node's two info lines
 * are mirrored in the INFO1 and INFO2 params and in cached fields, and these drive the lazily
 * built descriptions. During a build, the Start pass resets the params and the error flag. The
 * LinkLevel4 pass then checks the pads, gives each connected Modbus output block a control index,
 * and asks the application wrapper for the action code chosen by the key. Start must run before
 * LinkLevel4, because any error set earlier stops the action code from being resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seal.Elements;
using Seal.GraphModel;
using Seal.Document.Application;
using Seal.Document.RtuWrappers;
using Seal.Document.Variables;
using Seal.Workspace;

namespace Seal.Document.Data
{
	public class BlockXVarActionData : IElementData
	{
		private GraphNode _node;
		/// <summary>
		/// Selects both the edit form that is shown and the link resolver used at LinkLevel4.
		/// </summary>
		private ModbusActionKey _key;
		private DataOrderTopic _ordertopic;
		private DataNameTopic _nametopic;
		private DataLabelTopic _labeltopic;
		/// <summary>
		/// Cached text, built on first read and cleared by updateInfo whenever the node's info
		/// lines change.
		/// </summary>
		private string _shortDescription;
		private string _longDescription;
		/// <summary>
		/// Last info lines seen on the node; updateInfo compares them with the node's lines to know
		/// when to invalidate the descriptions.
		/// </summary>
		private string _info1;
		private string _info2;
		private ElementDataReferenceList _refs;
		private ElementDataParamList _params;
		/// <summary>
		/// Set by runStart and runResolveLinks; while true, the three action code resolvers do
		/// nothing, so ACTION stays null.
		/// </summary>
		private bool _buildError;

		public BlockXVarActionData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic, ModbusActionKey key)
		{
			_node = node;
			_key = key;
			_info1 = key.ToString();
			_info2 = null;
			// An existing first line on the node is kept, while the second line is always cleared;
			// Init or updateInfo later re-syncs _info1 if the node's line differs from the key
			// text.
			if (node.InfoLine1 == null) node.InfoLine1 = key.ToString();
			if (node.InfoLine2 != null) node.InfoLine2 = null;

			_nametopic = nametopic;
			_labeltopic = labeltopic;
			// Sorts with the other block entries in the action sub-group, ordered by the name
			// topic's index.
			_ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_VACT, _nametopic.Index, 0);
			_refs = new ElementDataReferenceList();
			_params = new ElementDataParamList();
			// ACTION is a build value filled at LinkLevel4, while INFO1, INFO2 and ACT.BIT are
			// configuration values kept with the element.
			_params.AddBuild("ACTION", null);
			_params.AddConfig("INFO1", null);
			_params.AddConfig("INFO2", null);
			_params.AddConfig("ACT.BIT", null);
		}

		public ModbusActionKey ActionKey
		{
			get { return _key; }
			set { _key=value; }
		}

		public GraphNode Node { get { return _node; } }
		public string Interface { get { return "BLK.ACT"; } }
		public DataOrderTopic OrderTopic { get { return _ordertopic; } }
		public string Name
		{
			get
			{
				return _nametopic.Name;
			}
		}
		public string Label
		{
			get
			{
				return _labeltopic.Label;
			}
		}
		public string ShortDescription
		{
			get
			{
				if (_shortDescription == null)
				{
					// The format is chosen by which info lines exist; for example, with info1
					// "BIT_SET" and no info2, the two-argument format gets the label and
					// "BIT_SET".
					if (_info1 != null && _info2 != null) _shortDescription = string.Format(Properties.Resources.FormatXVarsActionBlockShort3Description, _labeltopic.Label, _info1, _info2);
					else if (_info1 != null) _shortDescription = string.Format(Properties.Resources.FormatXVarsActionBlockShort2Description, _labeltopic.Label, _info1);
					else if (_info2 != null) _shortDescription = string.Format(Properties.Resources.FormatXVarsActionBlockShort2Description, _labeltopic.Label, _info2);
					else _shortDescription = string.Format(Properties.Resources.FormatXVarsActionBlockShort1Description, _labeltopic.Label);
				}
				return _shortDescription;
			}
		}
		public string LongDescription
		{
			get
			{
				// Built from ShortDescription, so clearing both caches in updateInfo rebuilds them
				// in step.
				if (_longDescription == null) _longDescription = string.Format(Properties.Resources.FormatXVarsActionBlockLongDescription, ShortDescription);
				return _longDescription;
			}
		}
		public ElementDataReferenceList References { get { return _refs; } }
		public ElementDataParamList Params { get { return _params; } }

		public void Init()
		{
			// Restores the node's lines from saved params before updateInfo refreshes the cached
			// copies and descriptions.
			if (_params.ContainsValue("INFO1")) _node.InfoLine1 = _params.GetValue("INFO1");
			if (_params.ContainsValue("INFO2")) _node.InfoLine2 = _params.GetValue("INFO2");
			updateInfo();
		}

		/// <summary>
		/// Show the edit dialog form for this element
		/// </summary>
		public void ShowEditForm()
		{
			if (WorkspaceManager.Windows.IsLockedEditForm()) return;

			System.Windows.Forms.Form frm = null;

			// Only BIT_SET and BIT_CLR have an edit form; for the other keys frm stays null and no
			// dialog opens.
			switch (_key)
			{
				case ModbusActionKey.BIT_CLR:
				case ModbusActionKey.BIT_SET:
					frm = new Windows.Edit.ActionPointBitSetDataForm(_node.Graph.Document, this);
					break;
				case ModbusActionKey.INC:
				case ModbusActionKey.DEC:
				case ModbusActionKey.CLR:
					break;
				case ModbusActionKey.CPY:
					break;
			}
			if (frm != null) WorkspaceManager.Windows.ShowDialogEditForm(frm, false);
		}
		/// <summary>
		/// IComparable implementation for report element sorting
		/// </summary>
		public int CompareTo(IElementData data)
		{
			// An element without an order topic sorts after the other one, and a missing topic on
			// the other side sorts it first.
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
				// Every other pass is ignored by this block.
				case DataGeneratorPass.Start:
					runStart(build);
					break;
				case DataGeneratorPass.LinkLevel4:
					// Pad checks run first so that their error flag can stop the key-specific
					// resolution below.
					runResolveLinks(build);
					switch (_key)
					{
						case ModbusActionKey.BIT_CLR:
						case ModbusActionKey.BIT_SET:
							runResolveBitFunctionLinks(build);
							break;
						case ModbusActionKey.DEC:
						case ModbusActionKey.INC:
						case ModbusActionKey.CLR:
							runResolveMathFunctionLinks(build);
							break;
						case ModbusActionKey.CPY:
							runResolveCopyFunctionLinks(build);
							break;
					}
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
			//tables clean
			_node = null;

			// Releases the name and label topics before dropping them; with _node null, the output
			// accessors fall back to "UNDEF" and null.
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
			if (_refs != null) _refs.Remove();
			if (_params != null) _params.Remove();
		}

		// IElementData implementation for references
		public string GetOutputNodeLabel(int idx)
		{
			if (_node != null)
				return _node.GetOutputNodeLabel(idx);
			return "UNDEF";
		}
		public Seal.Document.Variables.VariableReference GetOutputNodeVariable(int idx) 
		{
			if (_node != null)
				return _node.GetOutputNodeVariable(idx);
			return null;
		}

		public void SetViewerControl(string label, string line1, string line2)
		{
			// Null or empty arguments leave the current values unchanged, and a label is stored as
			// custom only when ParseIndex returns false for it.
			if (label != null && label != string.Empty && _labeltopic.ParseIndex(label) == false) _labeltopic.CustomLabel = label;
			if (line1 != null && line1 != string.Empty)
			{
				_node.InfoLine1 = line1;
				_params.SetValue("INFO1", line1);
			}
			if (line2 != null && line2 != string.Empty)
			{
				_node.InfoLine2 = line2;
				_params.SetValue("INFO2", line2);
			}
			// updateInfo runs before the viewer refresh so that the redrawn control sees the
			// rebuilt descriptions.
			updateInfo();
			_node.UpdateViewerControl();
		}

		public void SetViewerLabel(string label)
		{
			if (label != null && label != string.Empty && _labeltopic.ParseIndex(label) == false) _labeltopic.CustomLabel = label;
			_node.UpdateViewerControl();
		}

		public void SetViewerControlLine1(string line)
		{
			if (line != null && line != string.Empty) 
			{
				_node.InfoLine1 = line;
				_params.SetValue("INFO1", line);
			}
			updateInfo();
			_node.UpdateViewerControl();
		}


		public void SetViewerControlLine2(string line)
		{
			if (line != null && line != string.Empty)
			{
				_node.InfoLine2 = line;
				_params.SetValue("INFO2", line);
			}
			updateInfo();
			_node.UpdateViewerControl();
		}

		//events
		private void links_UpdateEvent(object sender, EventArgs e)
		{
		}

		private void updateInfo()
		{
			// Caches are cleared only on a real change, so repeated calls with the same lines keep
			// the built strings.
			if (_node.InfoLine1 != _info1 || _node.InfoLine2 != _info2)
			{
				if (_node.InfoLine1 != _info1) _info1 = _node.InfoLine1;
				if (_node.InfoLine2 != _info2) _info2 = _node.InfoLine2;

				_shortDescription = null;
				_longDescription = null;
			}
		}
		private void runStart(ProjectBuild build)
		{
			_params.Clean();

			// ACTION is reset to null so that a build that stops early leaves no stale code.
			_params.SetValue("ACTION", null);
			// Without a target or an extended variables wrapper nothing can be resolved, so the
			// block is flagged and not counted in the analytics.
			if (build.Target == null || build.ExtendedVariablesWrapper == null)
			{
				_buildError = true;
				return;
			}

			_buildError = false;

			if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfNodes++;
		}
		private void runResolveLinks(ProjectBuild build)
		{
			if (_node != null)
			{
				//Any PAD not linked?
				if (_node.InputPads != null && _node.InputPads.Count > 0)
				{
					foreach (var pad in _node.InputPads)
					{
						// Each enabled input pad with no source adds its own error message, so
						// several missing links are all reported.
						if (pad != null && pad.IsEnabled && pad.InputReferenceNode == null)
						{
							build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
							_buildError = true;
						}
					}
				}
				if (_node.OutputPads != null && _node.OutputPads.Count > 0)
				{
					foreach (var pad in _node.OutputPads)
					{
						if (pad != null && pad.IsEnabled)
						{
							var targetNode = pad.OutputReferenceNode;
							if (targetNode != null && targetNode.Data != null)
							{
								// Assign a Master MODBUS Control index to the OUT block Parameter if required
								if (build.ExtendedVariablesWrapper != null && targetNode.Data.Interface == "BLK.MODBUS.OUT" && !targetNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
								{
									int ctrlIndex = -1;
									if (targetNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
									{
										ctrlIndex = targetNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX");
									}
									else
									{
										// Takes the next free master Modbus control; -1 means none
										// are left and is reported below as an overflow.
										ctrlIndex = build.ExtendedVariablesWrapper.AssignFirstMasterModbusControlIndex();
										targetNode.Data.Params.SetValueS32("MODBUS.CTRL.IDX", ctrlIndex);
									}

									if (ctrlIndex == -1)
									{
										_buildError = true;
										build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
									}
								}
							}
							else
							{
								// An enabled output pad with no target node, or a target with no
								// data, is reported as unconnected.
								build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
								_buildError = true;
							}
						}
					}
				}
			}
		}

		private void runResolveBitFunctionLinks(ProjectBuild build)
		{
			if (_node != null && !_buildError)
			{
				// Output pad 0 must lead to a Modbus output block that already holds a control
				// index; otherwise ACTION stays null without an error.
				var targetNode = _node.GetOutputNode(0);
				if (targetNode != null && targetNode.Data != null 
					&& targetNode.Data.Interface == "BLK.MODBUS.OUT" 
					&& targetNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
				{
					var ctrlWrp = build.ExtendedVariablesWrapper.GetMasterModbusControl(targetNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX"));

					if (ctrlWrp != null)
					{
						uint bitSelector = _params.GetValueU32("ACT.BIT");
						// The code is built from the key, a zero first point, the control's point
						// code and the configured bit selector, and is stored as hex.
						this._params.SetValueU32Hex("ACTION", build.ApplicationWrapper.GetModbusActionCode(_key, 0, ctrlWrp.PointCode, bitSelector));
					}
				}
			}
		}

		private void runResolveMathFunctionLinks(ProjectBuild build)
		{
			if (_node != null && !_buildError)
			{
				var targetNode = _node.GetOutputNode(0);
				if (targetNode != null && targetNode.Data != null 
					&& targetNode.Data.Interface == "BLK.MODBUS.OUT" 
					&& targetNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
				{
					var ctrlWrp = build.ExtendedVariablesWrapper.GetMasterModbusControl(targetNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX"));

					if (ctrlWrp != null)
					{
						// Same as the bit case but with a zero bit selector, since these keys act
						// on the whole point.
						this._params.SetValueU32Hex("ACTION", build.ApplicationWrapper.GetModbusActionCode(_key, 0, ctrlWrp.PointCode, 0));
					}
				}
			}
		}

		private void runResolveCopyFunctionLinks(ProjectBuild build)
		{
			if (_node != null && !_buildError)
			{
				// Output 0 is the copy destination and output 1 the source; both must be indexed
				// Modbus output blocks with a resolved control.
				var targetDstNode = _node.GetOutputNode(0);
				var targetSrcNode = _node.GetOutputNode(1);
				if (targetDstNode != null && targetDstNode.Data != null && targetSrcNode != null && targetSrcNode.Data != null
					&& targetDstNode.Data.Interface == "BLK.MODBUS.OUT"
					&& targetDstNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX")
					&& targetSrcNode.Data.Interface == "BLK.MODBUS.OUT"
					&& targetSrcNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
				{
					var ctrlDstWrp = build.ExtendedVariablesWrapper.GetMasterModbusControl(targetDstNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX"));
					var ctrlSrcWrp = build.ExtendedVariablesWrapper.GetMasterModbusControl(targetSrcNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX"));

					if (ctrlDstWrp != null && ctrlSrcWrp != null)
					{
						this._params.SetValueU32Hex("ACTION", build.ApplicationWrapper.GetModbusActionCode(_key, ctrlDstWrp.PointCode, ctrlSrcWrp.PointCode, 0));
					}
				}
			}
		}

	}
}
