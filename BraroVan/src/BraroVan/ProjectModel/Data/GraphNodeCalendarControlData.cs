/*
 * Holds the settings of a calendar timer block and turns them into configuration tags during a
 * multi-pass project build. The constructor registers the block's parameters and creates one
 * weekday entry for each calendar weekday the RTU model allows. Init and the SetViewer methods
 * keep the parameters, the graph node's pads and info lines, and the cached info text in step.
 * Generate runs the build passes in turn: Start clears the error flag, Assign reserves a calendar
 * ID and builds the block's own off/on actions, LinkLevel4 copies actions from connected action
 * blocks, and GenerateLevel3 emits tags only if no earlier pass flagged an error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using BraroVan.ProjectModel.DataForms;
using BraroVan.RtuModel;
using BraroVan.GraphModel;

namespace BraroVan.ProjectModel.Data
{
    public class GraphNodeCalendarControlData : IProjectData
    {
        /// <summary>
        /// May be null for instances built from an RTU model alone. Init, ShowEditForm,
        /// SetViewerLabel, SetViewerControlPads and the two SetViewerControlLine methods use it
        /// without a check, so they need a node.
        /// </summary>
        private GraphNode                   _node;
        private string                      _typename;
        private string                      _name;
        private string                      _label;
        private string                      _shortDescription;
        private string                      _longDescription;
        /// <summary>
        /// Cached join of the node's two info lines, rebuilt by updateInfo and put in front of
        /// ShortDescription. It is null when both lines are absent or empty.
        /// </summary>
        private string                      _info;
        private ProjectDataReferenceList    _refs;
        private ProjectDataParamList        _params;
        /// <summary>
        /// Reset by runStart and set by an Assign overflow or by unconnected outputs. While it is
        /// true, runGenerate emits nothing for this block.
        /// </summary>
        private bool _buildError;
        /// <summary>
        /// One entry per calendar weekday row. Each entry writes its own tags under this block's
        /// calendar ID.
        /// </summary>
        private List<CalendarWeekDayData> _days;

        /// <summary>
        /// RTU is read only when node is null. In that case RTU must be supplied, or the weekday
        /// loop dereferences null.
        /// </summary>
        public GraphNodeCalendarControlData(GraphNode node, string typename, string name, string label,
            string shortdesc, string longdesc, RtuModelManager RTU = null)
        {
            _node = node;
            _typename = typename;
            _name = name;
            _label = label;
            _shortDescription = shortdesc;
            _longDescription = longdesc;
            
            _refs = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();
            _params.AddBuild("CAL.ID");
            _params.AddBuild("RUN.GROUP");
            _params.AddBuild("LOG.LEVEL");
            // Index 0 receives the block's SET_ACTIVE OFF action in runAssign, and index 1
            // receives the ON action.
            _params.AddBuild("ACTION", 0);
            _params.AddBuild("ACTION", 1);

            // Four slots, one per output pad position 0 to 3, filled in runResolveLinks.
            // runGenerate writes them as the off and on actions of app control entries 0 and 1.
            _params.AddBuild("RTC.CAL.ACTION", 0);
            _params.AddBuild("RTC.CAL.ACTION", 1);
            _params.AddBuild("RTC.CAL.ACTION", 2);
            _params.AddBuild("RTC.CAL.ACTION", 3);
            _params.AddConfig("INFO1");
            _params.AddConfig("INFO2");
            _params.AddConfig("RTC.CAL.FLG.ENABLE");
            _params.AddConfig("SCHEDULE.START");
            _params.AddConfig("SCHEDULE.STOP");

            _days = new List<CalendarWeekDayData>();
            if (_node != null)
            {
                // With a node, the weekday count comes from the RTU model of the node's own
                // project rather than from the RTU argument.
                for (int row = 0;   row < _node.Graph.Project.RtuModel.MaxRtcCalendarWeekDays; row++)
                {
                    _days.Add(new CalendarWeekDayData(this, row));
                }
            }
            else
            {
                for (int row = 0; row < RTU.MaxRtcCalendarWeekDays; row++)
                {
                    _days.Add(new CalendarWeekDayData(this, row, RTU));
                }
            }


        }

        #region Public Properties

        public GraphNode Node
        {
            get { return _node; }
        }

        public List<CalendarWeekDayData> WeekDays
        {
            get { return _days; }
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
            // Example: _info "Mon 08:00" and _shortDescription "Lobby" give "Mon 08:00 Lobby".
            get { return _info != null ? _info + " " + _shortDescription : _shortDescription; }
            set { _shortDescription = value; }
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
        #endregion

        #region Public Methods

        public void Init()
        {
            // Remove detaches the handler with a new delegate for the same method. That works
            // because delegate equality compares the target and the method.
            _node.LinkUpdateEvent += new GraphNodeUpdateEventHandler(links_UpdateEvent);
            int inpads = _node.InputPads.Count;
            int outpads = _node.OutputPads.Count;
            // Pad counts already stored in the parameters take precedence over the node's current
            // counts. When none are stored, the node's current counts are written, so later calls
            // find them.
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
            // The stored info lines are copied to the node before updateInfo runs, so the cached
            // _info reflects them.
            if (_params.ContainsValue("INFO1") == true)
            {
                _node.InfoLine1 = _params.GetValue("INFO1");
            }
            if (_params.ContainsValue("INFO2") == true)
            {
                _node.InfoLine2 = _params.GetValue("INFO2");
            }
            updateInfo();
            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();

        }

        public void ShowEditForm()
        {
            // Nothing opens while the window manager reports a locked edit form.
            if (_node.Graph.Project.WindowManager.IsLockedEditForm() == false)
            {
                RtcCalendarDataForm form = new RtcCalendarDataForm(_node.Graph.Project, this);
                _node.Graph.Project.WindowManager.ShowEditForm(form);
            }
        }

        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            // Passes other than these four are ignored by this block.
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

        /// <summary>
        /// Unsubscribes before dropping the node. After this call _refs and _params are null, so
        /// the other methods can no longer be used on this instance.
        /// </summary>
        public void Remove()
        {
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
        }

        /// <summary>
        /// Empty or null strings leave the current label and info lines as they are. Without a node
        /// (the Easy timers) the lines are kept in the parameters only.
        /// </summary>
        public void SetViewerControl(int inpads, int outpads, string label, string line1, string line2)
        {
            if (label != null && label != string.Empty)
            {
                _label = label;
            }
            if (line1 != null && line1 != string.Empty)
            {
                _params.SetValue("INFO1", line1);
            }
            if (line2 != null && line2 != string.Empty)
            {
                _params.SetValue("INFO2", line2);
            }
            // Without a node the label and parameters still change, but pads and the viewer are
            // left alone.
            if (_node != null)
            {
                if (line1 != null && line1 != string.Empty) _node.InfoLine1 = line1;
                if (line2 != null && line2 != string.Empty) _node.InfoLine2 = line2;
                updateInfo();
                _node.EnablePads(inpads, outpads);
                _node.UpdateViewerControl();
            }
        }

        public void SetViewerLabel(string label)
        {
            if (label != null && label != string.Empty)
            {
                _label = label;
            }
            // The viewer is refreshed even when the label is null or empty and therefore
            // unchanged.
            _node.UpdateViewerControl();
        }

        public void SetViewerControlPads(int inpads, int outpads)
        {
            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();
        }

        public void SetViewerControlLine1(string line)
        {
            // An empty or null line leaves the node and the parameter unchanged, but the info
            // cache and viewer are still refreshed.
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

        #endregion

        #region Private Methods

        private void links_UpdateEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Worked cases: "Mon" and "08:00" give "Mon 08:00". "" and "08:00" give "08:00" with no
        /// leading space, because str is still empty when the second line is added. Two null or
        /// empty lines give null.
        /// </summary>
        private void updateInfo()
        {
            if (_node == null)
            {
                return;
            }

            StringBuilder str = new StringBuilder();
            if (_node.InfoLine1 != null)
            {
                str.Append(_node.InfoLine1);
            }
            if (_node.InfoLine2 != null)
            {
                if (str.Length > 0)
                {
                    str.Append(" ");
                }
                str.Append(_node.InfoLine2);
            }
            if (str.Length > 0)
            {
                _info = str.ToString();
            }
            else
            {
                _info = null;
            }
        }

        private void runStart(ProjectBuild build)
        {
            // Clearing the flag here lets a block that failed an earlier build generate again.
            _buildError = false;
            _params.CleanDebugTags();
        }

        private void runAssign(ProjectBuild build)
        {
            if (_node != null)
            {
                // A result of -1 means no calendar ID could be assigned, which is reported as an
                // assign overflow.
                int identifier = build.GetCalendarID();
                if (identifier != -1)
                {
                    _params.SetValue("CAL.ID", identifier.ToString());
                    _params.SetValueU32Hex
                        ("ACTION", 0, build.Model.ActionHelper.
                        GetRtcCalendarAction(RtuActionRtcFunction.SET_ACTIVE, identifier, RtuActionRtcCalendarState.OFF));
                    _params.SetValueU32Hex
                        ("ACTION", 1, build.Model.ActionHelper.
                        GetRtcCalendarAction(RtuActionRtcFunction.SET_ACTIVE, identifier, RtuActionRtcCalendarState.ON));
                }
                else
                {
                    _buildError = true;
                    // The ID and actions are cleared so that values from an earlier build are not
                    // left behind. runGenerate then skips the block through both the flag and the
                    // missing CAL.ID.
                    _params.SetValue("CAL.ID", null);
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
                // All four slots are cleared first, so an output disconnected since the last build
                // leaves no stale action.
                for (int slot = 0; slot < 4; slot++)
                {
                    _params.SetValue("RTC.CAL.ACTION", slot, null);
                }
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    int inpin = 0;
                    foreach (GraphNodePad node in _node.InputPads)
                    {
                        if (node != null)
                        {
                            if (node.IsEnabled == true)
                            {
                                if (node.InputReferenceNode != null)
                                {
                                    inpin++;
                                }
                            }
                        }
                    }
                   
                }
                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    int outpin = 0;
                    int outconn = 0;
                    // outpin advances for every pad, including null and disabled ones, so the slot
                    // index equals the pad position. Example: pad 0 disabled and pad 1 linked to a
                    // BLK.ACT block gives slot 1, while slot 0 stays empty.
                    foreach (GraphNodePad node in _node.OutputPads)
                    {
                        if (node != null)
                        {
                            if (node.IsEnabled == true)
                            {
                                GraphNode refnode = node.OutputReferenceNode;
                                if (refnode != null)
                                {
                                    if (refnode.Data != null)
                                    {
                                        // Any enabled link to a node with data counts as a
                                        // connection, even when the target is not BLK.ACT. Such a
                                        // link avoids the error but fills no slot.
                                        outconn++;
                                        if (refnode.Data.TypeName == "BLK.ACT")
                                        {
                                            // Pads at position 4 and above can count as
                                            // connections but never store an action.
                                            if (outpin < 4)
                                            {
                                                if (refnode.Data.Params.ContainsValue("ACTION") == true)
                                                {
                                                    _params.SetValue("RTC.CAL.ACTION", outpin, refnode.Data.Params.GetValue("ACTION"));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        outpin++;
                    }
                    // The check runs only when the node has output pads, so a node with none
                    // passes this pass without error.
                    if (outconn == 0)
                    {
                        build.AddErrorMessage("Calendar Timer Outputs Not Connect", _node.Name);
                        _buildError = true;
                    }
                }
                

            }
        }

        private void runGenerate(ProjectBuild build)
        {

            // Generate only when Start, Assign and LinkLevel4 have run without error for this
            // block, and only when the OPT_CTRL publish option is set.
            if (_buildError == false &&
            _params.ContainsValue("CAL.ID") && build.Settings.PublishOption.OPT_CTRL == true)
            {
                int identifier = _params.GetValueS32("CAL.ID");
                // Flags start at zero and gain the RTC_CAL_CFG_FLG_ENABLE symbol value only when
                // the enable option is set. They are written as a 16-bit hex parameter.
                uint flags = 0;
                if (_params.GetValueBoolean("RTC.CAL.FLG.ENABLE"))
                {
                    flags |= build.GetSymbolU32("RTC_CAL_CFG_FLG_ENABLE");
                }
                build.GenerateTag(this, "cfg.rtctrl.cal", identifier, ".flags", DataHelper.ParamU16Hex(flags));
                // Each optional setting is emitted only when its parameter holds a value. Absent
                // settings produce no tag at all.
                if (_params.ContainsValue("RUN.GROUP"))
                {
                    build.GenerateTag(this, "cfg.rtctrl.cal", identifier, ".run_group", _params.GetValue("RUN.GROUP"));
                }
                if (_params.ContainsValue("LOG.LEVEL"))
                {
                    build.GenerateTag(this, "cfg.rtctrl.cal", identifier, ".log_level", _params.GetValue("LOG.LEVEL"));
                }
                if (_params.ContainsValue("SCHEDULE.START"))
                {
                    build.GenerateTag(this, "cfg.rtctrl.cal", identifier, ".schedule_start", _params.GetValue("SCHEDULE.START"));
                }
                if (_params.ContainsValue("SCHEDULE.STOP"))
                {
                    build.GenerateTag(this, "cfg.rtctrl.cal", identifier, ".schedule_stop", _params.GetValue("SCHEDULE.STOP"));
                }
                // Slot mapping: 0 is the off action and 1 the on action of app control 0, and 2
                // and 3 are the same for app control 1. Every tag is also keyed by this calendar's
                // identifier.
                if (_params.ContainsValue("RTC.CAL.ACTION", 0))
                {
                    build.GenerateTag(this, "cfg.app.ctrl", 0, ".off_action", identifier,
                        _params.GetValue("RTC.CAL.ACTION",0));
                }
                if (_params.ContainsValue("RTC.CAL.ACTION", 1))
                {
                    build.GenerateTag(this, "cfg.app.ctrl", 0, ".on_action", identifier,
                        _params.GetValue("RTC.CAL.ACTION", 1));
                }
                if (_params.ContainsValue("RTC.CAL.ACTION", 2))
                {
                    build.GenerateTag(this, "cfg.app.ctrl", 1, ".off_action", identifier,
                        _params.GetValue("RTC.CAL.ACTION", 2));
                }
                if (_params.ContainsValue("RTC.CAL.ACTION", 3))
                {
                    build.GenerateTag(this, "cfg.app.ctrl", 1, ".on_action", identifier,
                        _params.GetValue("RTC.CAL.ACTION", 3));
                }
                // Each weekday entry generates its own tags under the same identifier, after the
                // block-level tags.
                if (_days != null)
                {
                    foreach (CalendarWeekDayData dayItem in _days)
                    {
                        dayItem.GenerateTags(build, identifier);
                    }
                }
            }

        }

        #endregion

    }


}
