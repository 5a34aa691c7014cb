/*
 * Holds the project data behind one graph node that acts as a real-time-clock trigger, and turns
 * its parameters into configuration tags when the project is built. The constructor registers
 * every parameter name up front. Init and the SetViewer methods keep the node's pads and two info
 * lines in step with the INFO1 and INFO2 parameters, and cache a combined info string that
 * ShortDescription puts in front of the description. Generate routes each build pass to a private
 * step: runStart resets state, runAssign takes a trigger id, runResolveLinks copies linked
 * actions, and runGenerate writes tags. These steps share _params and the _buildError flag, so
 * their order matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using BraroVan.GraphModel;
using BraroVan.ProjectModel.DataForms;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.Data
{
    public class GraphNodeTriggerControlData : IProjectData
    {
        private GraphNode _node;
        private string _typename;
        private string _name;
        private string _label;
        private string _shortDescription;
        /// <summary>
        /// Text is placed in front of the short description; updateInfo rebuilds it from the node's
        /// two info lines and sets it to null when both are empty.
        /// </summary>
        private string _longDescription;
        private string _info;

        private ProjectDataReferenceList _refs;
        private ProjectDataParamList _params;
        /// <summary>
        /// Set by runAssign or runResolveLinks when a step fails, cleared by runStart; while true,
        /// runGenerate writes no tags for this trigger.
        /// </summary>
        private bool _buildError;
 

        public GraphNodeTriggerControlData(GraphNode node, string typename, string name, string label, string shortdesc, string longdesc)
        {
            _node = node;
            _typename = typename;
            _name = name;
            _label = label;
            _shortDescription = shortdesc;
            _longDescription = longdesc;

            _refs = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();

            // Parameters added with AddBuild are filled by the build passes: runAssign writes
            // TRG.ID and ACTION, and runResolveLinks writes RTC.TRG.ACTION.
            _params.AddBuild("TRG.ID");
            _params.AddBuild("RUN.GROUP");
            _params.AddBuild("LOG.LEVEL");
            //          +ACTION[0].0;1;  OFF/ON
            _params.AddBuild("ACTION", 0);
            _params.AddBuild("ACTION", 1);

            // One slot for each of the first four output pads; the index is the pad position, and
            // runGenerate maps each slot to a controller and sub-index.
            _params.AddBuild("RTC.TRG.ACTION", 0);
            _params.AddBuild("RTC.TRG.ACTION", 1);
            _params.AddBuild("RTC.TRG.ACTION", 2);
            _params.AddBuild("RTC.TRG.ACTION", 3);

            // RTC schedule definition
            _params.AddConfig("INFO1");
            // Parameters added with AddConfig hold the schedule settings that runGenerate turns
            // into tags. INFO1 and INFO2 also mirror the node's two info lines.
            _params.AddConfig("INFO2");
            _params.AddConfig("RTC.TRG.FLG.DAY");
            _params.AddConfig("RTC.TRG.FLG.WDAY0");
            _params.AddConfig("RTC.TRG.FLG.WDAY1");
            _params.AddConfig("RTC.TRG.FLG.WDAY2");
            _params.AddConfig("RTC.TRG.FLG.WDAY3");
            _params.AddConfig("RTC.TRG.FLG.WDAY4");
            _params.AddConfig("RTC.TRG.FLG.WDAY5");
            _params.AddConfig("RTC.TRG.FLG.WDAY6");
            _params.AddConfig("RTC.TRG.FLG.MONTHLY");
            _params.AddConfig("RTC.TRG.FLG.YEARLY");

            // On/Off
            _params.AddConfig("RTC.TRG.FLG.ACTION", "T");
            _params.AddConfig("RTC.TRG.FLG.LOG", "F");
            _params.AddConfig("RTC.TRG.FLG.ENABLE");     

            _params.AddConfig("RTC.TRG.SLOTS");
            _params.AddConfig("RTC.TRG.SUBSLOTS");
            _params.AddConfig("RTC.TRG.OFFSET");
            _params.AddConfig("RTC.TRG.SLOT.TIME");
            _params.AddConfig("SCHEDULE.START");
            _params.AddConfig("SCHEDULE.STOP");
        }

        public GraphNode Node
        {
            get
            {
                return _node;
            }
        }

        public string TypeName
        {
            get
            {
                return _typename;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string Label
        {
            get
            {
                return _label;
            }
        }

        public string ShortDescription
        {
            get
            {
                // For example, with info "08:00 Mon" and short description "Timer", the getter
                // returns "08:00 Mon Timer"; the setter only changes the text after the prefix.
                if (_info != null)
                {
                    return _info + " " + _shortDescription;
                }

                return _shortDescription;
            }
            set
            {
                _shortDescription = value;
            }
        }

        public string LongDescription
        {
            get
            {
                return _longDescription;
            }
        }

        public ProjectDataReferenceList References
        {
            get
            {
                return _refs;
            }
        }

        public ProjectDataParamList Params
        {
            get
            {
                return _params;
            }
        }

        public void Init()
        {
            // Remove detaches the same handler, so Init should be matched by one Remove call.
            _node.LinkUpdateEvent += new GraphNodeUpdateEventHandler(links_UpdateEvent);

            int inpads = _node.InputPads.Count;
            int outpads = _node.OutputPads.Count;

            // A pad count already stored in the parameters wins over the node's current count. If
            // none is stored, the node's count is written back, so IN.PADS and OUT.PADS always
            // exist after Init.
            if (_params.ContainsValue("IN.PADS"))
            {
                inpads = _params.GetValueS32("IN.PADS");
            }
            else
            {
                _params.SetValueS32("IN.PADS", inpads);
            }

            if (_params.ContainsValue("OUT.PADS"))
            {
                outpads = _params.GetValueS32("OUT.PADS");
            }
            else
            {
                _params.SetValueS32("OUT.PADS", outpads);
            }

            // INFO1 and INFO2 are pushed onto the node before updateInfo, because updateInfo reads
            // the lines from the node and not from the parameters.
            if (_params.ContainsValue("INFO1"))
            {
                _node.InfoLine1 = _params.GetValue("INFO1");
            }

            if (_params.ContainsValue("INFO2"))
            {
                _node.InfoLine2 = _params.GetValue("INFO2");
            }

            updateInfo();

           
            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();
        }

       
        public void ShowEditForm()
        {
            // The form is only opened when the window manager does not report a locked edit form;
            // otherwise the call does nothing.
            if (!_node.Graph.Project.WindowManager.IsLockedEditForm())
            {
                RtcTriggerDataForm form = new RtcTriggerDataForm(_node.Graph.Project, this, true);
                _node.Graph.Project.WindowManager.ShowEditForm(form);
            }
        }


        /// <summary>
        /// Build passes run in order Start, Assign, LinkLevel4, GenerateLevel3. Links are resolved
        /// after point actions set their action in LinkLevel3, so linked action values are already
        /// set when they are read; other passes are ignored.
        /// </summary>
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    runStart(build);
                    break;
                case ProjectDataGeneratorPass.Assign:
                    runAssign(build);
                    break;
                case ProjectDataGeneratorPass.LinkLevel4:
                    runResolveLinks(build);
                    break;
                case ProjectDataGeneratorPass.GenerateLevel3:
                    runGenerate(build);
                    break;
            }
        }

        /// <summary>
        /// Clean passes on to both lists but leaves the node and the names in place. Remove below
        /// also detaches the node and clears the strings.
        /// </summary>
        public void Clean()
        {
            if (_refs != null) { _refs.Clean(); }
            if (_params != null) { _params.Clean(); }
        }

        public void Remove()
        {
            // Detaching the handler stops the node from calling back into this object once it has
            // been removed.
            if (_node != null)
            {
                _node.LinkUpdateEvent -= new GraphNodeUpdateEventHandler(links_UpdateEvent);
                _node = null;
            }

            _typename = null;
            _name = null;
            _label = null;
            _shortDescription = null;
            _longDescription = null;

            if (_refs != null) { _refs.Remove(); }
            if (_params != null) { _params.Remove(); }
        }


        public void SetViewerControl(int inpads, int outpads, string label, string line1, string line2)
        {
            // Null or empty arguments keep the current label and info lines, so callers can pass
            // "" to change only the pads.
            if (label != null && label != String.Empty)
            {
                _label = label;
            }

            if (line1 != null && line1 != String.Empty)
            {
                _params.SetValue("INFO1", line1); // map line to parameter
            }

            if (line2 != null && line2 != String.Empty)
            {
                _params.SetValue("INFO2", line2); // update line to parameter
            }

            // A data without a node (the Easy timers) keeps the lines in its parameters only.
            if (_node != null)
            {
                if (line1 != null && line1 != String.Empty) _node.InfoLine1 = line1;
                if (line2 != null && line2 != String.Empty) _node.InfoLine2 = line2;
                updateInfo();

                _node.EnablePads(inpads, outpads);
                _node.UpdateViewerControl();
            }
        }

        public void SetViewerLabel(string label)
        {
            if (label != null && label != String.Empty)
            {
                _label = label; 
            }

            // Unlike SetViewerControl, this method does not check _node for null.
            _node.UpdateViewerControl();
        }

        public void SetViewerControlPads(int inpads, int outpads)
        {
            _node.EnablePads(inpads, outpads); 
            _node.UpdateViewerControl();
        }

        public void SetViewerControlLine1(string line)
        {
            // An empty line leaves both the node line and INFO1 unchanged, but the cached info
            // text and the viewer are still refreshed.
            if (line != null && line != String.Empty)
            {
                _node.InfoLine1 = line; 
                _params.SetValue("INFO1", line); // update line to parameter
            }

            updateInfo();
            _node.UpdateViewerControl();
        }

        public void SetViewerControlLine2(string line)
        {
            if (line != null && line != String.Empty)
            {
                _node.InfoLine2 = line;
                _params.SetValue("INFO2", line); // update line to parameter
            }

            updateInfo();
            _node.UpdateViewerControl();
        }

        private void links_UpdateEvent(Object sender, EventArgs e)
        {
        }

        private void updateInfo()
        {
            if (_node != null)
            {
                StringBuilder builder = new StringBuilder();

                if (_node.InfoLine1 != null)
                {
                    builder.Append(_node.InfoLine1);
                }

                if (_node.InfoLine2 != null)
                {
                    if (builder.Length > 0)
                    {
                        builder.Append(" ");
                    }

                    builder.Append(_node.InfoLine2);
                }

                if (builder.Length > 0)
                {
                    _info = builder.ToString();
                }
                else
                {
                    _info = null;
                }
            }
        }

        private void runStart(ProjectBuild build)
        {
            // Clearing the flag here means an error from a previous build does not stop this build
            // from generating tags.
            _buildError = false;
            _params.CleanDebugTags();
        }

        private void runAssign(ProjectBuild build)
        {
            if (_node != null)
            {
                // A result of -1 means the build had no trigger id left to give; that case is
                // reported as an "Assign Overflow" error.
                int id = build.GetTriggerID();

                if (id != -1)
                {
                    _params.SetValue("TRG.ID", id.ToString());
                    // ACTION 0 and ACTION 1 hold, as U32 hex, the action codes that switch this
                    // trigger off and on; both are built from the same trigger id.
                    _params.SetValueU32Hex("ACTION", 0, build.Model.ActionHelper.GetRtcTriggerAction(RtuActionRtcFunction.SET_ACTIVE, id, RtuActionRtcTriggerState.OFF));
                    _params.SetValueU32Hex("ACTION", 1, build.Model.ActionHelper.GetRtcTriggerAction(RtuActionRtcFunction.SET_ACTIVE, id, RtuActionRtcTriggerState.ON));
                }
                else
                {
                    _buildError = true;
                    // The id and both action values are cleared so that values from an earlier
                    // build are not left behind; _buildError already stops runGenerate.
                    _params.SetValue("TRG.ID", null);
                    _params.SetValue("ACTION", 0, null);
                    _params.SetValue("ACTION", 1, null);

                    build.AddErrorMessage(_node.Label + " Assign Overflow", _node.Name);
                }
            }
        }

        private void runResolveLinks(ProjectBuild build)
        {
            if (_node != null)
            {
                // The input pads are counted here, but the count feeds no decision.
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    int connected = 0;

                    foreach (GraphNodePad pad in _node.InputPads)
                    {
                        if (pad != null && pad.IsEnabled)
                        {
                            if (pad.InputReferenceNode != null)
                            {
                                connected++;
                            }
                        }
                    }
                }

                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    int connected = 0;
                    // The counter goes up for every output pad, including disabled or empty ones,
                    // so RTC.TRG.ACTION slot n always matches pad n. Example: if only pad 2 is
                    // linked to a BLK.ACT node, only slot 2 is filled.
                    int counter = 0;

                    foreach (GraphNodePad pad in _node.OutputPads)
                    {
                        if (pad != null && pad.IsEnabled)
                        {
                            GraphNode outnode = pad.OutputReferenceNode;

                            if (outnode != null && outnode.Data != null)
                            {
                                connected++;

                                // Only nodes of type BLK.ACT on the first four pads give an
                                // action. Any other linked node counts as connected but fills no
                                // slot.
                                if (outnode.Data.TypeName == "BLK.ACT" && counter < 4)
                                {
                                    if (outnode.Data.Params.ContainsValue("ACTION"))
                                    {
                                        this._params.SetValue("RTC.TRG.ACTION", counter, outnode.Data.Params.GetValue("ACTION"));
                                    }
                                }
                            }
                        }

                        counter++;
                    }

                    // A trigger with no linked enabled output is a build error, even if every pad
                    // is enabled.
                    if (connected == 0)
                    {
                        build.AddErrorMessage("Trigger Timer Outputs Not Connect", _node.Name);
                        _buildError = true;
                    }
                }
            }
        }

        private void runGenerate(ProjectBuild build)
        {
            if (!_buildError)
            {
                
                // Tags are written only when this trigger got an id in runAssign and the build's
                // publish settings turn on OPT_CTRL.
                if (_params.ContainsValue("TRG.ID") && build.Settings.PublishOption.OPT_CTRL)
                {
                   
                    int trgid = _params.GetValueS32("TRG.ID");
                    UInt32 flag = 0;


                    // Each true boolean parameter adds the value of its matching RTC_TRG_CFG_FLG
                    // symbol; the symbol values come from the build, not from this class.
                    if (_params.GetValueBoolean("RTC.TRG.FLG.WDAY0")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY0");
                    if (_params.GetValueBoolean("RTC.TRG.FLG.WDAY1")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY1");
                    if (_params.GetValueBoolean("RTC.TRG.FLG.WDAY2")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY2");
                    if (_params.GetValueBoolean("RTC.TRG.FLG.WDAY3")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY3");
                    if (_params.GetValueBoolean("RTC.TRG.FLG.WDAY4")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY4");
                    if (_params.GetValueBoolean("RTC.TRG.FLG.WDAY5")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY5");
                    if (_params.GetValueBoolean("RTC.TRG.FLG.WDAY6")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_WDAY6");
                    if (_params.GetValueBoolean("RTC.TRG.FLG.MONTHLY")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_MONTHLY");
                    if (_params.GetValueBoolean("RTC.TRG.FLG.YEARLY")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_YEARLY");
                    
                    // The action flag follows the RTC.TRG.FLG.ACTION parameter, like the weekday,
                    // monthly, yearly and enable flags follow theirs.
                    if (_params.GetValueBoolean("RTC.TRG.FLG.ACTION")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_ACTION");
                    if (_params.GetValueBoolean("RTC.TRG.FLG.ENABLE")) flag |= build.GetSymbolU32("RTC_TRG_CFG_FLG_ENABLE");

                    // The combined flags go out as one ".flags" tag, formatted by
                    // DataHelper.ParamU16Hex.
                    build.GenerateTag(this, "cfg.rtctrl.trg", trgid, ".flags", DataHelper.ParamU16Hex(flag));

                  
                    // Optional settings: a parameter with no value produces no tag, so the device
                    // keeps whatever that field already holds.
                    if (_params.ContainsValue("RUN.GROUP"))
                    {
                        build.GenerateTag(this, "cfg.rtctrl.trg", trgid, ".run_group", this._params.GetValue("RUN.GROUP"));
                    }

                    if (_params.ContainsValue("LOG.LEVEL"))
                    {
                        build.GenerateTag(this, "cfg.rtctrl.trg", trgid, ".log_level", this._params.GetValue("LOG.LEVEL"));
                    }

                    if (_params.ContainsValue("RTC.TRG.SLOTS"))
                    {
                        build.GenerateTag(this, "cfg.rtctrl.trg", trgid, ".slots", this._params.GetValue("RTC.TRG.SLOTS"));
                    }

                    if (_params.ContainsValue("RTC.TRG.SUBSLOTS"))
                    {
                        build.GenerateTag(this, "cfg.rtctrl.trg", trgid, ".subslots", this._params.GetValue("RTC.TRG.SUBSLOTS"));
                    }

                    if (_params.ContainsValue("RTC.TRG.OFFSET"))
                    {
                        build.GenerateTag(this, "cfg.rtctrl.trg", trgid, ".offset", this._params.GetValue("RTC.TRG.OFFSET"));
                    }

                    if (_params.ContainsValue("RTC.TRG.SLOT.TIME"))
                    {
                        build.GenerateTag(this, "cfg.rtctrl.trg", trgid, ".slot_time", this._params.GetValue("RTC.TRG.SLOT.TIME"));
                    }

                    if (_params.ContainsValue("SCHEDULE.START"))
                    {
                        build.GenerateTag(this, "cfg.rtctrl.trg", trgid, ".schedule_start", this._params.GetValue("SCHEDULE.START"));
                    }

                    if (_params.ContainsValue("SCHEDULE.STOP"))
                    {
                        build.GenerateTag(this, "cfg.rtctrl.trg", trgid, ".schedule_stop", this._params.GetValue("SCHEDULE.STOP"));
                    }
                    


                    // The four action slots are spread over two controllers. Slots 0 and 1 go to
                    // controller 0 at sub-index 0 and 1, and slots 2 and 3 go to controller 1 at
                    // sub-index 0 and 1, all keyed by the trigger id.
                    if (_params.ContainsValue("RTC.TRG.ACTION", 0))
                    {
                        build.GenerateTag(this, "cfg.app.ctrl", 0, ".trigger_action", trgid, 0, this._params.GetValue("RTC.TRG.ACTION", 0));
                    }

                    if (_params.ContainsValue("RTC.TRG.ACTION", 1))
                    {
                        build.GenerateTag(this, "cfg.app.ctrl", 0, ".trigger_action", trgid, 1, this._params.GetValue("RTC.TRG.ACTION", 1));
                    }

                    if (_params.ContainsValue("RTC.TRG.ACTION", 2))
                    {
                        build.GenerateTag(this, "cfg.app.ctrl", 1, ".trigger_action", trgid, 0, this._params.GetValue("RTC.TRG.ACTION", 2));
                    }

                    if (_params.ContainsValue("RTC.TRG.ACTION", 3))
                    {
                        build.GenerateTag(this, "cfg.app.ctrl", 1, ".trigger_action", trgid, 1, this._params.GetValue("RTC.TRG.ACTION", 3));
                    }
                }
            }
        }
    }
}
