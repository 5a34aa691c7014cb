/*
 * Holds the settings of a timer node in the graph and turns them into timer configuration tags
 * during a build in several passes. Generate sends each pass to one private step. The Start step
 * clears the error flag and both condition enables. The Assign step takes a timer id from the
 * build and derives the condition ids and default actions. The LinkLevel4 step walks the node's
 * pads, copying actions from linked action blocks and switching conditions on. The GenerateLevel3
 * step writes the tags. The passes share _params and _buildError, so they must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using BraroVan.Easy;
using BraroVan.GraphModel;
using BraroVan.ProjectModel.DataForms;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.Data
{
	public class GraphNodeTimerControlData : IProjectData
	{
		/// <summary>
		/// Set to null by Remove; the Assign and LinkLevel4 steps then do nothing.
		/// </summary>
		private GraphNode _node;
		private string _typename;
		private string _name;
		private string _label;
		private string _shortDescription;
		private string _longDescription;
		/// <summary>
		/// Info lines of the node joined by a space, put in front of ShortDescription; null when
		/// both lines are null or empty.
		/// </summary>
		private string _info;

		private ProjectDataReferenceList _refs;
		private ProjectDataParamList _params;

		/// <summary>
		/// Cleared by runStart, set by runAssign when no timer id is left, and set by
		/// runResolveLinks when no input or no output is linked; runGenerate writes nothing while
		/// it is set.
		/// </summary>
		private bool _buildError;

		//--------------------------------------------------------------
		// CONSTRUCTOR
		//--------------------------------------------------------------
		public GraphNodeTimerControlData(GraphNode node,
		string typename, string name, string label,
		string shortdesc, string longdesc)
		{
			_node = node;
			_typename = typename;
			_name = name;
			_label = label;
			_shortDescription = shortdesc;
			_longDescription = longdesc;

			_refs = new ProjectDataReferenceList();
			_params = new ProjectDataParamList();

			// Build params start with null values; an index (0 to 3) gives a separate slot under
			// the same key, so CND.ID 0 and CND.ID 1 are two values.
			_params.AddBuild("TMR.ID", null);
			_params.AddBuild("TMR.GROUP", null);
			_params.AddBuild("RUN.GROUP", null);
			_params.AddBuild("CND.ID", 0, null);
			_params.AddBuild("CND.ENABLE", 0, null);
			_params.AddBuild("CND.ID", 1, null);
			_params.AddBuild("CND.ENABLE", 1, null);
			_params.AddBuild("ACTION", 0, null);
			_params.AddBuild("ACTION", 1, null);
			_params.AddBuild("ACTION", 2, null);
			_params.AddBuild("ACTION", 3, null);
			_params.AddBuild("RTC.TMR.ACTION", 0, null);
			_params.AddBuild("RTC.TMR.ACTION", 1, null);
			_params.AddBuild("RTC.TMR.ACTION", 2, null);
			_params.AddBuild("RTC.TMR.ACTION", 3, null);

			// Config params keep the settings the user edits and the info lines, as opposed to the
			// build params above that each build rewrites.
			_params.AddConfig("INFO1", null);
			_params.AddConfig("INFO2", null);
			_params.AddConfig("RTC.TMR.MODE", null);
			_params.AddConfig("RTC.TMR.RETENTIVITY", null);
			_params.AddConfig("RTC.TMR.OFF.TOUT", null);
			_params.AddConfig("RTC.TMR.ON.TOUT", null);
		}

		//--------------------------------------------------------------
		// INTERFACE
		//--------------------------------------------------------------
		public GraphNode Node
		{
			get { return _node; }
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
			get 
			{
				// Example: info "A B" and short description "Timer" give "A B Timer".
				if (_info != null)
					return _info + " " + _shortDescription;
				else
					return _shortDescription; 
			}
			set 
			{
				_shortDescription = value; 
			}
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

		public  void Init()
		{
			// Bind to link update events
			_node.LinkUpdateEvent += new GraphNodeUpdateEventHandler(links_UpdateEvent);

			// Graphic controls
			int inpads = _node.InputPads.Count;
			int outpads = _node.OutputPads.Count;

			// Pad counts saved in the params win over the node's current counts; when none are
			// saved, the current counts are stored so that the next Init restores them.
			if (_params.ContainsValue("IN.PADS"))
				inpads = _params.GetValueS32("IN.PADS");
			else
				_params.SetValueS32("IN.PADS", inpads);

			if (_params.ContainsValue("OUT.PADS"))
				outpads = _params.GetValueS32("OUT.PADS");
			else
				_params.SetValueS32("OUT.PADS", outpads);

			if (_params.ContainsValue("INFO1"))
				_node.InfoLine1 = _params.GetValue("INFO1");
			if (_params.ContainsValue("INFO2"))
				_node.InfoLine2 = _params.GetValue("INFO2");

			// Runs after the info lines are copied to the node, because updateInfo reads them from
			// the node.
			updateInfo();

			_node.EnablePads(inpads, outpads);
			_node.UpdateViewerControl();
		}

		public void ShowEditForm()
		{
			// No new form opens while the window manager holds an edit form locked.
			if (!_node.Graph.Project.WindowManager.IsLockedEditForm())
			{
				RtcTimerDataForm f = new RtcTimerDataForm(_node.Graph.Project, this);
				_node.Graph.Project.WindowManager.ShowEditForm(f);
			}    
		}

		public  void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
		{
			switch (pass)
			{
				// Any other pass falls through and is ignored.
				case ProjectDataGeneratorPass.Start: runStart(build); break;
				case ProjectDataGeneratorPass.Assign: runAssign(build); break;
				case ProjectDataGeneratorPass.LinkLevel4: runResolveLinks(build); break;
				case ProjectDataGeneratorPass.GenerateLevel3: runGenerate(build); break;
			}
		}

		public void Clean()
		{
			// Force the release of the inputs pad references
			if (_refs != null)
				_refs.Clean();

			if (_params != null)
				_params.Clean();
		}

		public void Remove()
		{
			if (_node != null)
			{
				// A new delegate for the same target and method compares equal, so this removes
				// the handler that Init added.
				_node.LinkUpdateEvent -= new GraphNodeUpdateEventHandler(links_UpdateEvent);
				_node = null;
			}

			_typename = null;
			_name = null;
			_label = null;
			_shortDescription = null;
			_longDescription = null;

			if (_refs != null)
				_refs.Remove();

			if (_params != null)
				_params.Remove();
		}

		//--------------------------------------------------------------
		// PUBLIC METHODS
		//--------------------------------------------------------------
		public void SetViewerControl(int inpads, int outpads, string label, string line1, string line2)
		{
			// A null or empty label, line1 or line2 keeps the current value, so these setters can
			// change a label or line but never clear it.
			if (label != null && label != String.Empty) _label = label;

			if (line1 != null && line1 != String.Empty)
			{
				_node.InfoLine1 = line1;
				_params.SetValue("INFO1", line1);
			}

			if (line2 != null && line2 != String.Empty)
			{
				_node.InfoLine2 = line2;
				_params.SetValue("INFO2", line2);
			}

			updateInfo();

			// Pad counts given here are not written to IN.PADS or OUT.PADS, so the next Init still
			// uses the saved counts.
			_node.EnablePads(inpads, outpads);
			_node.UpdateViewerControl();
		}

		public void SetViewerLabel(string label)
		{
			if (label != null && label != String.Empty) _label = label;
			_node.UpdateViewerControl();
		}

		public void SetViewerControlPads(int inpads, int outpads)
		{
			_node.EnablePads(inpads, outpads);
			_node.UpdateViewerControl();
		}

		public void SetViewerControlLine1(string line)
		{
			if (line != null && line != String.Empty)
			{
				_node.InfoLine1 = line;
				_params.SetValue("INFO1", line);
			}

			updateInfo();
			_node.UpdateViewerControl();
		}

		public void SetViewerControlLine2(string line)
		{
			if (line != null && line != String.Empty)
			{
				_node.InfoLine2 = line;
				_params.SetValue("INFO2", line);
			}

			updateInfo();
			_node.UpdateViewerControl();
		}

		//--------------------------------------------------------------
		// PRIVATE METHODS
		//--------------------------------------------------------------
		private void links_UpdateEvent(object sender, EventArgs e)
		{
			// Something about the links connected to are changed
			// Could not happen so this method is empty
		}

		/// <summary>
		/// Example: InfoLine1 "" and InfoLine2 "x" give "x" with no leading space, because the
		/// space is added only after text; both null give a null _info.
		/// </summary>
		private void updateInfo()
		{
			StringBuilder sb = new StringBuilder();

			if (_node.InfoLine1 != null)
				sb.Append(_node.InfoLine1);

			if (_node.InfoLine2 != null)
			{
				if (sb.Length > 0)
					sb.Append(" ");

				sb.Append(_node.InfoLine2);
			}

			if (sb.Length > 0)
				_info = sb.ToString();
			else
				_info = null;
		}

		private void runStart(ProjectBuild build)
		{
			_buildError = false;
			_params.CleanDebugTags();
			// The enables are cleared on each build, so only output pads linked in this build's
			// LinkLevel4 pass turn them back on.
			_params.SetValueBoolean("CND.ENABLE", 0, false);
			_params.SetValueBoolean("CND.ENABLE", 1, false);
		}

		private void runAssign(ProjectBuild build)
		{
			if (_node != null)
			{
				// A result of -1 means the build has no timer id left for this node; this is
				// reported as an overflow below.
				int timerid = build.GetTimerID();

				if (timerid != -1)
				{
					// Each condition id is a base symbol plus the timer id, so base 40 and timer 3
					// give 43.
					int cndid0 = build.GetSymbolS32("ID_CONDITION_TMR_OFF1") + timerid;
					int cndid1 = build.GetSymbolS32("ID_CONDITION_TMR_ON1") + timerid;

					_params.SetValueS32("CND.ID", 0, cndid0);
					_params.SetValueS32("CND.ID", 1, cndid1);
					_params.SetValue("TMR.ID", timerid.ToString());

					// Default actions
					_params.SetValueU32Hex("ACTION", 0,
						build.Model.ActionHelper.GetRtcTimerAction(
						RtuActionRtcFunction.SET_STATE,
						timerid,
						0,
						RtuActionRtcTimerState.RESET,
						0));

					// The default ACTION slots 0 to 3 hold RESET, STOP, START and PAUSE actions
					// built for this timer.
					_params.SetValueU32Hex("ACTION", 1,
						build.Model.ActionHelper.GetRtcTimerAction(
						RtuActionRtcFunction.SET_STATE,
						timerid,
						0,
						RtuActionRtcTimerState.STOP,
						0));

					_params.SetValueU32Hex("ACTION", 2,
						build.Model.ActionHelper.GetRtcTimerAction(
						RtuActionRtcFunction.SET_STATE,
						timerid,
						0,
						RtuActionRtcTimerState.START,
						0));

					_params.SetValueU32Hex("ACTION", 3,
						build.Model.ActionHelper.GetRtcTimerAction(
						RtuActionRtcFunction.SET_STATE,
						timerid,
						0,
						RtuActionRtcTimerState.PAUSE,
						0));

					// Zeroed here, so a slot whose output pad has no linked action block is
					// written as 0.
					_params.SetValueU32Hex("RTC.TMR.ACTION", 0, 0);
					_params.SetValueU32Hex("RTC.TMR.ACTION", 1, 0);
					_params.SetValueU32Hex("RTC.TMR.ACTION", 2, 0);
					_params.SetValueU32Hex("RTC.TMR.ACTION", 3, 0);
				}
				else
				{
					// The else branch clears the ids and actions, so no stale values from an
					// earlier build remain.
					_buildError = true;

					_params.SetValue("CND.ID", 0, null);
					_params.SetValue("CND.ID", 1, null);
					_params.SetValue("TMR.ID", null);

					_params.SetValue("ACTION", 0, null);
					_params.SetValue("ACTION", 1, null);
					_params.SetValue("ACTION", 2, null);
					_params.SetValue("ACTION", 3, null);

					_params.SetValue("RTC.TMR.ACTION", 0, null);
					_params.SetValue("RTC.TMR.ACTION", 1, null);
					_params.SetValue("RTC.TMR.ACTION", 2, null);
					_params.SetValue("RTC.TMR.ACTION", 3, null);

					build.AddErrorMessage(_node.Label + " Assign Overflow", _node.Name);
				}
			}
		}

		private void runResolveLinks(ProjectBuild build)
		{
			if (_node != null)
			{
				// Resolve links up to its receiving GraphNodes
				if (_node.InputPads != null && _node.InputPads.Count > 0)
				{
					// Counts enabled input pads that have a source node. Each unlinked enabled pad
					// only gives a warning, but zero linked pads is an error. Disabled and null
					// pads are ignored.
					int inputpadcount = 0;
					foreach (GraphNodePad npad in _node.InputPads)
					{
						if (npad != null && npad.IsEnabled)
						{
							if (npad.InputReferenceNode == null)
								build.AddWarningMessage(npad.ShortDescription + " Not Connect", _node.Name);
							else
								inputpadcount++;
						}
					}

					if (inputpadcount == 0)
					{
						build.AddErrorMessage("Timer Inputs Not Connect", _node.Name);
						_buildError = true;
					}
				}

				if (_node.OutputPads != null && _node.OutputPads.Count > 0)
				{
					// pp is the pad's position among all output pads. It also counts null and
					// disabled pads, so each slot follows the pad's position and not the number of
					// linked pads.
					int pp = 0;
					int outputpadcount = 0;

					foreach (GraphNodePad npad in _node.OutputPads)
					{
						if (npad != null && npad.IsEnabled)
						{
							GraphNode nd = npad.OutputReferenceNode;

							if (nd != null && nd.Data != null)
							{
								outputpadcount++;

								// On the first four positions, a linked BLK.ACT block gives its
								// ACTION to RTC.TMR.ACTION[pp]. Any other linked node there counts
								// as linked but sets nothing.
								if (nd.Data.TypeName == "BLK.ACT" && pp < 4)
								{
									if (nd.Data.Params.ContainsValue("ACTION"))
										_params.SetValue("RTC.TMR.ACTION", pp, nd.Data.Params.GetValue("ACTION"));
								}
								else if (pp >= 4)
								{
									// From the fifth position on, a linked pad switches on
									// condition pp - 4; for example, position 5 enables CND.ENABLE
									// 1.
									_params.SetValueBoolean("CND.ENABLE", pp - 4, true);
								}
							}
						}

						pp++;
					}

					if (outputpadcount == 0)
					{
						build.AddErrorMessage("Timer Outputs Not Connect", _node.Name);
						_buildError = true;
					}
				}
			}
		}

		private void runGenerate(ProjectBuild build)
		{
			// Tags are written only with no build error, a timer id set and the OPT_CTRL publish
			// option on.
			if (!_buildError && _params.ContainsValue("TMR.ID") && build.Settings.PublishOption.OPT_CTRL)
			{
				// CONDITIONS
				int timerid = _params.GetValueS32("TMR.ID");

				if (_params.ContainsValue("CND.ID", 0))
				{
					int cndid0 = _params.GetValueS32("CND.ID", 0);

					// An enabled condition gets flags for RTC.TMR.OFF.CONDITION, or 1 when that
					// param is absent. A disabled one gets the flags for (false, -1). Either way a
					// flags tag is written for the id.
					if (_params.ContainsValue("CND.ID", 0) && _params.GetValueBoolean("CND.ENABLE", 0))
					{
						// Conditions from De-Activating OFF time out of TIMER
						int cndtoff = -1;

						if (_params.ContainsValue("RTC.TMR.OFF.CONDITION"))
							cndtoff = _params.GetValueS32("RTC.TMR.OFF.CONDITION");
						else
							cndtoff = 1;

						uint cndflg0 = build.Model.GetStartConditionFlags(true, cndtoff);
						runGenerateStartCondition(build, cndid0, cndflg0);
					}
					else
					{
						uint cndflg0 = build.Model.GetStartConditionFlags(false, -1);
						runGenerateStartCondition(build, cndid0, cndflg0);
					}
				}

				// TMR.CND OUT.TMR.ON
				if (_params.ContainsValue("CND.ID", 1))
				{
					int cndid1 = _params.GetValueS32("CND.ID", 1);

					// Same rule as condition 0, using RTC.TMR.ON.CONDITION for the ON timeout
					// condition.
					if (_params.ContainsValue("CND.ID", 1) && _params.GetValueBoolean("CND.ENABLE", 1))
					{
						// Conditions from ON time out of TIMER
						int cndton = -1;

						if (_params.ContainsValue("RTC.TMR.ON.CONDITION"))
							cndton = _params.GetValueS32("RTC.TMR.ON.CONDITION");
						else
							cndton = 1;

						uint cndflg1 = build.Model.GetStartConditionFlags(true, cndton);
						runGenerateStartCondition(build, cndid1, cndflg1);
					}
					else
					{
						uint cndflg1 = build.Model.GetStartConditionFlags(false, -1);
						runGenerateStartCondition(build, cndid1, cndflg1);
					}
				}

				// [CND.TMR]
				uint mode = 0;

				if (_params.ContainsValue("RTC.TMR.MODE"))
				{
					int m = _params.GetValueS32("RTC.TMR.MODE");

					if (m != -1)
					{
						switch (m)
						{
							case 0:
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_TOUT");
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_ON_TIME");
								break;
							case 1:
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_TOUT");
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_OFF_TIME");
								break;
							case 2:
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_TOUT");
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_ON_TIME");
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_OFF_TIME");
								break;
							case 3:
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_ON_TIME");
								break;
							case 4:
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_OFF_TIME");
								break;
							case 5:
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_ON_TIME");
								mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_OFF_TIME");
								break;
						}

						if (_params.GetValueBoolean("RTC.TMR.RETENTIVITY"))
							mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_REC");

						// Always enabled
						mode |= build.GetSymbolU32("RTC_TMR_CFG_FLG_ENABLE");
					}
				}

				// The flags tag is written even when mode is 0.
				build.GenerateTag(this, "cfg.rtctrl.tmr", timerid, ".flags", DataHelper.ParamU16Hex(mode));

				if (_params.ContainsValue("TMR.GROUP"))
					build.GenerateTag(this, "cfg.rtctrl.tmr", timerid, ".tmr_group", _params.GetValue("TMR.GROUP"));

				if (_params.ContainsValue("RUN.GROUP"))
					build.GenerateTag(this, "cfg.rtctrl.tmr", timerid, ".run_group", _params.GetValue("RUN.GROUP"));

				if (_params.ContainsValue("RTC.TMR.OFF.TOUT"))
					build.GenerateTag(this, "cfg.rtctrl.tmr", timerid, ".off_tout", _params.GetValue("RTC.TMR.OFF.TOUT"));

				if (_params.ContainsValue("RTC.TMR.ON.TOUT"))
					build.GenerateTag(this, "cfg.rtctrl.tmr", timerid, ".on_tout", _params.GetValue("RTC.TMR.ON.TOUT"));

				// RTC.TMR.ACTION slots map to off_action (0), on_action (1), tout_off_action (2)
				// and tout_on_action (3).
				if (_params.ContainsValue("RTC.TMR.ACTION", 0))
					build.GenerateTag(this, "cfg.rtctrl.tmr", timerid, ".off_action", _params.GetValue("RTC.TMR.ACTION", 0));

				if (_params.ContainsValue("RTC.TMR.ACTION", 1))
					build.GenerateTag(this, "cfg.rtctrl.tmr", timerid, ".on_action", _params.GetValue("RTC.TMR.ACTION", 1));

				if (_params.ContainsValue("RTC.TMR.ACTION", 2))
					build.GenerateTag(this, "cfg.rtctrl.tmr", timerid, ".tout_off_action", _params.GetValue("RTC.TMR.ACTION", 2));

				if (_params.ContainsValue("RTC.TMR.ACTION", 3))
					build.GenerateTag(this, "cfg.rtctrl.tmr", timerid, ".tout_on_action", _params.GetValue("RTC.TMR.ACTION", 3));
			}
		}

		/// <summary>
		/// Writes the flags of one start condition under cfg.ev, indexed by the condition id.
		/// </summary>
		private void runGenerateStartCondition(ProjectBuild build, int cndid, uint cndflg)
		{
			build.GenerateTag(this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex(cndflg));
		}
	}
}
