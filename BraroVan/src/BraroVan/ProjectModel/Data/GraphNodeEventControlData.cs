/*
 * Represents one event-control node in a project graph. It keeps the node's parameter table, three
 * fast commands and one operator record per RTU operator slot, and turns them into configuration
 * tags during a multi-pass build. The constructor registers the params and allocates the commands
 * through the application model. Init then restores state from the loaded params: the run group,
 * the pad counts and the info lines. Generate routes build passes: Start clears the error flag,
 * Assign takes an event-control ID and sets the command codes, Relation1 turns pad links into
 * condition indexes and operator actions, Relation3 copies notify flags from a profile, and
 * GenerateLevel3 emits the tags. Remove unregisters the commands and the run-group membership.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BraroVan.GraphModel;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.DataForms;

namespace BraroVan.ProjectModel.Data
{
	public class GraphNodeEventControlData : IProjectData, IProjectDataRunnable
	{
		/// <summary>
		/// Owning graph node, used to reach the project, its models and the pads; Remove sets it to
		/// null, and runAssign and runResolveLinks then do nothing.
		/// </summary>
		private GraphNode _node;
		private string _typename;
		private string _name;
		private string _label;
		private string _shortDescription;
		private string _longDescription;
		/// <summary>
		/// Combined info-line text cached by updateInfo and put in front of ShortDescription; null
		/// when the combined text is empty.
		/// </summary>
		private string _info;
		private ApplicationRunGroup _runGroup;
		/// <summary>
		/// List-view row created on first request; its Tag points back to this object so the row
		/// can be mapped to its data.
		/// </summary>
		private ListViewItem _runGroupItem;
		private ProjectDataReferenceList _refs;
		private ProjectDataParamList _params;
		/// <summary>
		/// Set by runAssign or runResolveLinks when this node cannot be built, cleared by runStart,
		/// and checked by runGenerate to emit no tags for this node.
		/// </summary>
		private bool _buildError;
		private List<EventOperatorData> _operators;
		private List<ApplicationCommand> _commands;

		public GraphNodeEventControlData(GraphNode node, string typename, string name, string label, string shortdesc, string longdesc)
		{
			this._node = node;
			this._typename = typename;
			this._name = name;
			this._label = label;
			this._shortDescription = shortdesc;
			this._longDescription = longdesc;
			this._refs = new ProjectDataReferenceList();
			this._params = new ProjectDataParamList();
			// EV.CTRL.ID and LABEL.ID are filled in by runAssign and NOTIFY.FLAGS by
			// runResolveRelations; the config entries below are read back in Init and runGenerate.
			this._params.AddBuild("EV.CTRL.ID", null);
			this._params.AddBuild("LABEL.ID", null);
			this._params.AddBuild("NOTIFY.FLAGS", null);
			this._params.AddConfig("INFO1", null);
			this._params.AddConfig("INFO2", null);
			this._params.AddConfig("IN.PADS", null);
			this._params.AddConfig("OUT.PADS", null);
			this._params.AddConfig("RUN.GROUP", null);
			this._params.AddConfig("EV.CTRL.FLG.ACK", null);
			this._params.AddConfig("EV.CTRL.EASY", null);
			this._params.AddConfig("EV.CTRL.TIME", null);
			// Four condition-index slots; runResolveLinks fills them by input pad position and
			// runGenerate emits only slots 0 to 3.
			this._params.AddConfig("EV.CTRL.CND.IDX", 0, null);
			this._params.AddConfig("EV.CTRL.CND.IDX", 1, null);
			this._params.AddConfig("EV.CTRL.CND.IDX", 2, null);
			this._params.AddConfig("EV.CTRL.CND.IDX", 3, null);
			// The flag entries default to "F" and are read with GetValueBoolean in runGenerate,
			// where each one selects one bit of the flags word.
			this._params.AddConfig("EV.CTRL.FLG.0.ENABLE", "F");
			this._params.AddConfig("EV.CTRL.FLG.1.ENABLE", "F");
			this._params.AddConfig("EV.CTRL.FLG.2.ENABLE", "F");
			this._params.AddConfig("EV.CTRL.FLG.3.ENABLE", "F");
			this._params.AddConfig("EV.CTRL.FLG.SD", "F");
			this._params.AddConfig("EV.CTRL.FLG.SMS", "F");
			this._params.AddConfig("EV.CTRL.FLG.EMAIL", "F");
			this._params.AddConfig("EV.CTRL.FLG.HTTP", "F");
			this._params.AddConfig("EV.CTRL.FLG.REC", "F");
			this._params.AddConfig("EV.CTRL.FLG.ENABLE", "F");

			// commands
			this._commands = new List<ApplicationCommand>();
			ApplicationCommand cmd;
			// ndx is the shared slot for each command's FAST.FLGS/FAST.ACTION pair, so the
			// commands sit in the order RESET=0, ENABLE=1, DISABLE=2. runAssign sets their codes
			// by this position.
			int ndx = 0;

			// RESET
			this._params.AddConfig("FAST.FLGS", ndx, null);
			this._params.AddBuild("FAST.ACTION", ndx, null);
			// The command is given this object, the names of its param pair and slot ndx; Init
			// reads and writes that fast param through the command.
			cmd = this._node.Graph.Project.ApplicationModel.AllocCommand("RESET", this, "FAST.FLGS", "FAST.ACTION", ndx);
			this._commands.Add(cmd);
			ndx++;

			// ENABLE
			this._params.AddConfig("FAST.FLGS", ndx, null);
			this._params.AddBuild("FAST.ACTION", ndx, null);
			cmd = this._node.Graph.Project.ApplicationModel.AllocCommand("ENABLE", this, "FAST.FLGS", "FAST.ACTION", ndx);
			this._commands.Add(cmd);
			ndx++;

			// DISABLE
			this._params.AddConfig("FAST.FLGS", ndx, null);
			this._params.AddBuild("FAST.ACTION", ndx, null);
			cmd = this._node.Graph.Project.ApplicationModel.AllocCommand("DISABLE", this, "FAST.FLGS", "FAST.ACTION", ndx);
			this._commands.Add(cmd);
			ndx++;

			// OPERATORS
			this._operators = new List<EventOperatorData>();
			// One operator per slot allowed by the RTU model, each told its own index i;
			// runResolveLinks matches operators to output pads and runGenerate has each one emit
			// its tags.
			for (int i = 0; i < this._node.Graph.Project.RtuModel.MaxEventControlOperators; i++)
			{
				this._operators.Add(new EventOperatorData(this, i));
			}
		}

		public List<EventOperatorData> Operators
		{
			get { return this._operators; }
		}

		public List<ApplicationCommand> Commands
		{
			get { return this._commands; }
		}

		public ApplicationRunGroup RunGroup
		{
			get { return this._runGroup; }
			set { this._runGroup = value; }
		}

		/// <summary>
		/// Returns the same row on every call; SetViewerControl updates its text when the label
		/// changes, and Remove blanks it and drops it.
		/// </summary>
		public ListViewItem GetRunGroupListViewItem()
		{
			if (this._runGroupItem == null)
			{
				this._runGroupItem = new ListViewItem(this._label);
				this._runGroupItem.ImageIndex = 0;
				this._runGroupItem.Tag = this;
			}
			return this._runGroupItem;
		}

		public string TypeName
		{
			get { return this._typename; }
		}

		public string Name
		{
			get { return this._name; }
		}

		public string Label
		{
			get { return this._label; }
		}

		public string ShortDescription
		{
			// Puts the info text in front with a space, so info "Pump Tank" and description
			// "Event" give "Pump Tank Event"; the setter replaces only the base description.
			get
			{
				if (this._info != null)
				{
					return this._info + " " + this._shortDescription;
				}
				else
				{
					return this._shortDescription;
				}
			}
			set { this._shortDescription = value; }
		}

		public string LongDescription
		{
			get { return this._longDescription; }
		}

		public ProjectDataReferenceList References
		{
			get { return this._refs; }
		}

		public ProjectDataParamList Params
		{
			get { return this._params; }
		}

		/// <summary>
		/// Meant to be called after the params are loaded. Each command reads its fast param, is
		/// marked as assigned to fast, and writes the param back. Pad counts default to 1 and are
		/// written back when missing, so IN.PADS and OUT.PADS are set afterwards; with IN.PADS
		/// missing and OUT.PADS = 2 this ends in EnablePads(1, 2).
		/// </summary>
		public void Init()
		{
			int inpads = 1;
			int outpads = 1;

			// commands
			if (this._commands != null)
			{
				foreach (ApplicationCommand cmd in this._commands)
				{
					cmd.ReadFastParam();
					cmd.IsAssignedToFast = true;
					cmd.WriteFastParam();
				}
			}

			// imports
			if (this._params.ContainsValue("RUN.GROUP"))
			{
				// A stored group id links this data into that run group, and the group also
				// records this object through AddRunData.
				int grpid = this._params.GetValueS32("RUN.GROUP");
				this._runGroup = this._node.Graph.Project.ApplicationModel.GetRunGroup(grpid);
				this._runGroup.AddRunData(this);
			}
			if (this._params.ContainsValue("IN.PADS"))
			{
				inpads = this._params.GetValueS32("IN.PADS");
			}
			else
			{
				this._params.SetValueS32("IN.PADS", inpads);
			}
			if (this._params.ContainsValue("OUT.PADS"))
			{
				outpads = this._params.GetValueS32("OUT.PADS");
			}
			else
			{
				this._params.SetValueS32("OUT.PADS", outpads);
			}
			if (this._params.ContainsValue("INFO1"))
			{
				// Info lines go to the node before updateInfo so the cached _info text includes
				// them.
				this._node.InfoLine1 = this._params.GetValue("INFO1");
			}
			if (this._params.ContainsValue("INFO2"))
			{
				this._node.InfoLine2 = this._params.GetValue("INFO2");
			}

			// update
			this.updateInfo();
			this._node.EnablePads(inpads, outpads);
		}

		public void ShowEditForm()
		{
			if (!this._node.Graph.Project.WindowManager.IsLockedEditForm())
			{
				EventDataForm form = new EventDataForm(this._node.Graph.Project, this);
				this._node.Graph.Project.WindowManager.ShowEditForm(form);
			}
		}

		public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
		{
			// runGenerate depends on _buildError, which Start clears and Assign and Relation1 may
			// set, so the flag is only current if those passes run before GenerateLevel3; passes
			// not listed here are ignored.
			switch (pass)
			{
				case ProjectDataGeneratorPass.Start:
					this.runStart(build);
					break;
				case ProjectDataGeneratorPass.Assign:
					this.runAssign(build);
					break;
				case ProjectDataGeneratorPass.Relation1:
					this.runResolveLinks(build);
					break;
				case ProjectDataGeneratorPass.Relation3:
					this.runResolveRelations(build);
					break;
				case ProjectDataGeneratorPass.GenerateLevel3:
					this.runGenerate(build);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Passes Clean on to the reference and param lists; the node's fields and commands stay as
		/// they are.
		/// </summary>
		public void Clean()
		{
			if (this._refs != null)
			{
				this._refs.Clean();
			}
			if (this._params != null)
			{
				this._params.Clean();
			}
		}

		public void Remove()
		{
			// commands
			if (this._commands != null)
			{
				// Commands are removed from the application model, and the list is then set to
				// null so the null checks in Init and runAssign skip them.
				foreach (ApplicationCommand cmd in this._commands)
				{
					this._node.Graph.Project.ApplicationModel.RemoveCommand(cmd);
				}
				this._commands.Clear();
				this._commands = null;
			}

			// imports
			if (this._runGroupItem != null)
			{
				this._runGroupItem.Text = null;
				this._runGroupItem.Tag = null;
				this._runGroupItem = null;
			}
			if (this._runGroup != null)
			{
				this._runGroup.RemoveRunData(this);
				this._runGroup = null;
			}
			this._node = null;
			this._typename = null;
			this._name = null;
			this._label = null;
			this._shortDescription = null;
			this._longDescription = null;
			if (this._refs != null)
			{
				this._refs.Remove();
			}
			if (this._params != null)
			{
				this._params.Remove();
			}
		}

		/// <summary>
		/// A null or empty label or info line keeps the current value, so this path cannot clear a
		/// line. The info text is rebuilt before the pads are resized and the viewer is refreshed.
		/// </summary>
		public void SetViewerControl(int inpads, int outpads, string label, string line1, string line2)
		{
			// commit data
			if (label != null && label != String.Empty)
			{
				this._label = label;
				if (this._runGroupItem != null)
				{
					this._runGroupItem.Text = this._label;
				}
			}
			if (line1 != null && line1 != String.Empty)
			{
				this._node.InfoLine1 = line1;
			}
			if (line2 != null && line2 != String.Empty)
			{
				this._node.InfoLine2 = line2;
			}

			// update
			updateInfo();
			this._node.EnablePads(inpads, outpads);
			this._node.UpdateViewerControl();
		}

		private void updateInfo()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			if (this._node.InfoLine1 != null)
			{
				sb.Append(this._node.InfoLine1);
			}
			if (this._node.InfoLine2 != null)
			{
				if (sb.Length > 0) sb.Append(" ");
				sb.Append(this._node.InfoLine2);
			}
			if (sb.Length > 0)
			{
				this._info = sb.ToString();
			}
			else
			{
				this._info = null;
			}
		}

		private void runStart(ProjectBuild build)
		{
			// common
			this._buildError = false;

			// params
			this._params.CleanDebugTags();
		}

		private void runAssign(ProjectBuild build)
		{
			// common
			if (this._node != null)
			{
				// The build gives out the next event-control ID, or -1 when none are left.
				int evctrl_id = build.GetEventControlID();
				if (evctrl_id != -1)
				{
					// The label ID is offset from the ID_LAB_EV1_EV symbol, so a base of 100 and
					// an ID of 3 give LABEL.ID 103.
					int evctrl_lab = build.GetSymbolS32("ID_LAB_EV1_EV") + evctrl_id;
					// params
					this._params.SetValue("EV.CTRL.ID", evctrl_id.ToString());
					this._params.SetValue("LABEL.ID", evctrl_lab.ToString());

					// The count check relies on the constructor order: RESET, then ENABLE with
					// state TRUE, then DISABLE encoded as ENABLE with state FALSE.
					if (this._commands != null && this._commands.Count == 3)
					{
						this._commands[0].SetCode(_node.Graph.Project.RtuModel.ActionHelper.GetEventAction(RtuModel.RtuActionEventFunction.RESET, evctrl_id));
						this._commands[1].SetCode(_node.Graph.Project.RtuModel.ActionHelper.GetEventAction(RtuModel.RtuActionEventFunction.ENABLE, evctrl_id, RtuModel.RtuActionEventState.TRUE));
						this._commands[2].SetCode(_node.Graph.Project.RtuModel.ActionHelper.GetEventAction(RtuModel.RtuActionEventFunction.ENABLE, evctrl_id, RtuModel.RtuActionEventState.FALSE));
					}
				}
				else
				{
					// On overflow the ID is cleared, an error is logged, and all three command
					// codes are set to zero, so no stale action from an earlier build remains.
					this._buildError = true;
					// params
					this._params.SetValue("EV.CTRL.ID", null);
					build.AddErrorMessage(this._node.Label + " Assign Overflow", this._node.Name);

					if (this._commands != null && this._commands.Count == 3)
					{
						this._commands[0].SetCode(0u);
						this._commands[1].SetCode(0u);
						this._commands[2].SetCode(0u);
					}
				}
			}
		}

		private void runResolveLinks(ProjectBuild build)
		{
			// node
			if (this._node != null)
			{
				// inputs
				if (this._node.InputPads != null && this._node.InputPads.Count > 0)
				{
					int ndx = 0;
					foreach (GraphNodePad pad in this._node.InputPads)
					{
						// Every input position starts at "0xFF" and keeps it unless an enabled,
						// connected pad finds a CND.ID at its reference id. Disabled pads still
						// use up an index, so pad 0 disabled and pad 1 linked to CND.ID "5" give
						// slots "0xFF" and "5".
						string cndid = "0xFF";

						// check enabled pad
						if (pad != null && pad.IsEnabled)
						{
							GraphNode inputnode = pad.InputReferenceNode;
							if (inputnode != null && inputnode.Data != null)
							{
								if (inputnode.Data.Params.ContainsValue("CND.ID", pad.InputReferenceId))
								{
									cndid = inputnode.Data.Params.GetValue("CND.ID", pad.InputReferenceId);
								}
							}
							else
							{
								// An enabled pad with no linked node, or a node without data,
								// fails the build, and its slot stays "0xFF".
								build.AddErrorMessage(pad.ShortDescription + " Not Connect", this._node.Name);
								this._buildError = true;
							}
						}
						this._params.SetValue("EV.CTRL.CND.IDX", ndx, cndid);
						ndx++;
					}
				}

				// outputs
				if (this._node.OutputPads != null && this._node.OutputPads.Count > 0)
				{
					// padindex counts disabled pads too, so it stays equal to the position an
					// operator stores in .OUT.PAD.
					int padindex = 0;
					foreach (GraphNodePad pad in this._node.OutputPads)
					{
						// check enabled pad
						if (pad != null && pad.IsEnabled)
						{
							GraphNode outputnode = pad.OutputReferenceNode;
							if (outputnode != null && outputnode.Data != null)
							{
								foreach (EventOperatorData eop in this._operators)
								{
									// check enabled OP
									if (eop.ContainsValue(".OUT.PAD"))
									{
										int ndx = eop.GetParamS32(".OUT.PAD");
										// Only operators whose .OUT.PAD names this pad take its
										// action. Operators that point at disabled or unconnected
										// pads keep their earlier values.
										if (ndx == padindex)	// pad to operation index
										{
											if (outputnode.Data.Params.ContainsValue("ACTION", pad.OutputReferenceId))
											{
												eop.SetParamBoolean(".FLG.ACTION", true);
												eop.SetParam(".ACTION", outputnode.Data.Params.GetValue("ACTION", pad.OutputReferenceId));
											}
											else
											{
												eop.SetParamBoolean(".FLG.ACTION", false);
											}

											// The notify flag depends on whether the output node
											// has a MESSAGE value, and the notify value is read
											// from its MSG.ID.
											if (outputnode.Data.Params.ContainsValue("MESSAGE"))
											{
												eop.SetParamBoolean(".FLG.NOTIFY", true);
												eop.SetParam(".NOTIFY", outputnode.Data.Params.GetValue("MSG.ID"));
											}
											else
											{
												eop.SetParamBoolean(".FLG.NOTIFY", false);
											}
										}
									}
								}
							}
							else
							{
								build.AddErrorMessage(pad.ShortDescription + " Not Connect", this._node.Name);
								this._buildError = true;
							}
						}
						padindex++;
					}
				}
			}
		}

		private void runResolveRelations(ProjectBuild build)
		{
			// user profile
			if (this._refs.ContainsRefId("XREF_PROFILE"))
			{
				ReferenceUserProfileData pr = (ReferenceUserProfileData)this._refs.GetRefIdDataSource("XREF_PROFILE");
				if (pr != null)
				{
					this._params.SetValue("NOTIFY.FLAGS", pr.Params.GetValue("USER.NOTIFY.FLAGS"));
				}
			}
		}

		private void runGenerate(ProjectBuild build)
		{
			// check opt
			if (!this._buildError && this._params.ContainsValue("EV.CTRL.ID") && build.Settings.PublishOption.OPT_CTRL)
			{
				// data
				int evctrl_id = this._params.GetValueS32("EV.CTRL.ID");

				// flags
				uint evflags = 0;
				// Each true flag ORs in its symbol bit; SD and ENABLE set give EV_CFG_FLG_SD |
				// EV_CFG_FLG_ENABLE, written through DataHelper.ParamU16Hex.
				if (this._params.GetValueBoolean("EV.CTRL.FLG.0.ENABLE")) evflags |= build.GetSymbolU32("EV_CFG_FLG_0_ENABLE");
				if (this._params.GetValueBoolean("EV.CTRL.FLG.1.ENABLE")) evflags |= build.GetSymbolU32("EV_CFG_FLG_1_ENABLE");
				if (this._params.GetValueBoolean("EV.CTRL.FLG.2.ENABLE")) evflags |= build.GetSymbolU32("EV_CFG_FLG_2_ENABLE");
				if (this._params.GetValueBoolean("EV.CTRL.FLG.3.ENABLE")) evflags |= build.GetSymbolU32("EV_CFG_FLG_3_ENABLE");
				if (this._params.GetValueBoolean("EV.CTRL.FLG.SD")) evflags |= build.GetSymbolU32("EV_CFG_FLG_SD");
				if (this._params.GetValueBoolean("EV.CTRL.FLG.SMS")) evflags |= build.GetSymbolU32("EV_CFG_FLG_SMS");
				if (this._params.GetValueBoolean("EV.CTRL.FLG.EMAIL")) evflags |= build.GetSymbolU32("EV_CFG_FLG_EMAIL");
				if (this._params.GetValueBoolean("EV.CTRL.FLG.HTTP")) evflags |= build.GetSymbolU32("EV_CFG_FLG_HTTP");
				if (this._params.GetValueBoolean("EV.CTRL.FLG.REC")) evflags |= build.GetSymbolU32("EV_CFG_FLG_REC");
				if (this._params.GetValueBoolean("EV.CTRL.FLG.ENABLE")) evflags |= build.GetSymbolU32("EV_CFG_FLG_ENABLE");

				// events specific data
				build.GenerateTag(this, "cfg.ev.ctrl", evctrl_id, ".flags", DataHelper.ParamU16Hex(evflags));
				if (this._params.ContainsValue("RUN.GROUP"))
				{
					build.GenerateTag(this, "cfg.ev.ctrl", evctrl_id, ".run_group", this._params.GetValue("RUN.GROUP"));
				}
				if (this._params.ContainsValue("NOTIFY.FLAGS"))
				{
					build.GenerateTag(this, "cfg.ev.ctrl", evctrl_id, ".group", this._params.GetValue("NOTIFY.FLAGS"));
				}
				// .time is always emitted, while the run group, group and condition slots are
				// emitted only when present.
				build.GenerateTag(this, "cfg.ev.ctrl", evctrl_id, ".time", this._params.GetValue("EV.CTRL.TIME"));
				if (this._params.ContainsValue("EV.CTRL.CND.IDX", 0))
				{
					build.GenerateTag(this, "cfg.ev.ctrl", evctrl_id, ".cnd_idx", 0, this._params.GetValue("EV.CTRL.CND.IDX", 0));
				}
				if (this._params.ContainsValue("EV.CTRL.CND.IDX", 1))
				{
					build.GenerateTag(this, "cfg.ev.ctrl", evctrl_id, ".cnd_idx", 1, this._params.GetValue("EV.CTRL.CND.IDX", 1));
				}
				if (this._params.ContainsValue("EV.CTRL.CND.IDX", 2))
				{
					build.GenerateTag(this, "cfg.ev.ctrl", evctrl_id, ".cnd_idx", 2, this._params.GetValue("EV.CTRL.CND.IDX", 2));
				}
				if (this._params.ContainsValue("EV.CTRL.CND.IDX", 3))
				{
					build.GenerateTag(this, "cfg.ev.ctrl", evctrl_id, ".cnd_idx", 3, this._params.GetValue("EV.CTRL.CND.IDX", 3));
				}
				if (this._params.ContainsValue("LABEL.ID"))
				{
					int label_id = this._params.GetValueS32("LABEL.ID");
					// The label text is wrapped in double quotes and keyed by the label ID from
					// runAssign.
					build.GenerateTag(this, "cfg.strings.lab", label_id, "\"" + this._label + "\"");
				}

				// operators
				if (this._operators != null)
				{
					// Each operator emits its own tags under the same event-control ID.
					foreach (EventOperatorData eop in this._operators)
					{
						eop.GenerateTags(build, evctrl_id);
					}
				}
			}
		}
	}
}
