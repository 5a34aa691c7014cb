/*
 * Holds the build and edit data for a timer block node in the graph and takes it through the
 * project build passes. The constructor registers the parameter slots. Init restores the saved pad
 * counts and info lines onto the node. Generate sends the Start, Assign1, GenerateLevel3 and
 * LinkLevel5 passes to private steps. These steps reset state, claim a free "TMR" wrapper and fill
 * its action codes, collect actions from nodes wired to the output pads, and emit tags through the
 * wrapper. _wrapper and _buildError are shared by these steps: once _buildError is set, it stays
 * set until runStart clears it, and runGenerate emits tags only while it is clear.
 */
using System;
using System.Collections.Generic;

using Seal.Elements;
using Seal.Workspace;
using Seal.GraphModel;
using Seal.Windows.Edit;
using Seal.Properties;
using Seal.Document.RtuWrappers;

namespace Seal.Document.Data
{
    /// <summary>
    /// Element data for one timer block node. Sorting goes through OrderTopic, so timer blocks
    /// order among other blocks by the name index.
    /// </summary>
    public class BlockTimerControlData : IElementData, IComparable<IElementData>
    {
        /*------------------------------------------------------------------------------*/
        private GraphNode                     _node;
        /// <summary>
        /// The timer resource claimed in runAssign. It is null before assignment, after runStart
        /// and after Remove, and runGenerate emits nothing while it is null.
        /// </summary>
        private CtrlTimerWrapper              _wrapper;

        private DataOrderTopic                _ordertopic;
        private DataNameTopic                 _nametopic;
        private DataLabelTopic                _labeltopic;
        private String                        _shortDescription;
        private String                        _longDescription;
        private String                        _info1;
        private String                        _info2;

        private ElementDataReferenceList      _refs;
        private ElementDataParamList          _params;

        /// <summary>
        /// Set by runStart when the build has no target, by runAssign when no timer is free, and by
        /// runResolveLinks when no output is connected. Only runStart clears it.
        /// </summary>
        private Boolean                       _buildError;
        /*------------------------------------------------------------------------------*/
        public BlockTimerControlData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic)
        {
            _node            = node;
            _nametopic       = nametopic;
            _labeltopic      = labeltopic;
            // Uses the block weight and the timer sub-weight, then the name index, so CompareTo
            // groups timer blocks together and orders them by index.
            _ordertopic      = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_TMR, _nametopic.Index, 0);

            _refs            = new ElementDataReferenceList();
            _params          = new ElementDataParamList();
            // The indexed build keys reserve fixed slots: two condition enables and two condition
            // indices, six ACTION codes filled in runAssign, and four TMR.ACTION codes filled from
            // the output pads in runResolveLinks.
            _params.AddBuild("RUN.GROUP", (String)null);
            _params.AddBuild("CND.ENABLE", 0, (String)null);
            _params.AddBuild("CND.ENABLE", 1, (String)null);
            _params.AddBuild("CND.IDX", 0, (String)null);
            _params.AddBuild("CND.IDX", 1, (String)null);

            _params.AddBuild("ACTION", 0, (String)null); 
            _params.AddBuild("ACTION", 1, (String)null); 
            _params.AddBuild("ACTION", 2, (String)null); 
            _params.AddBuild("ACTION", 3, (String)null); 
            _params.AddBuild("ACTION", 4, (String)null); 
            _params.AddBuild("ACTION", 5, (String)null); 
            
            _params.AddBuild("TMR.ACTION", 0, (String)null);
            _params.AddBuild("TMR.ACTION", 1, (String)null);
            _params.AddBuild("TMR.ACTION", 2, (String)null);
            _params.AddBuild("TMR.ACTION", 3, (String)null);
           
            // INFO1 and INFO2 mirror the node's two info lines. Init reads them back, and
            // SetViewerControl and SetViewerControlLine1/2 write them.
            _params.AddConfig("INFO1",            (String)null);
            _params.AddConfig("INFO2",            (String)null);

            _params.AddConfig("TMR.GROUP",        (String)null);
            _params.AddConfig("TMR.MODE",         (String)null);
            _params.AddConfig("TMR.FLG.REC",      (String)null);
            _params.AddConfig("TMR.TOFF.CONDITION", (String)null);
            _params.AddConfig("TMR.TON.CONDITION",  (String)null);
            _params.AddConfig("TMR.OFF.TOUT",     (String)null);
            _params.AddConfig("TMR.ON.TOUT",      (String)null);
        }
        /*------------------------------------------------------------------------------*/
        /* Common data interface */
        public GraphNode Node
        { 
            get { return _node; } 
        }
        public String Interface
        {
            get { return _nametopic.ClassName; }
        }
        public DataOrderTopic OrderTopic 
        { 
            get { return _ordertopic; } 
        }
        public String Name
        { 
            get { return _nametopic.Name; } 
        }
        public String Label 
        {
            get { return _labeltopic.Label; } 
        }

        public String ShortDescription 
        { 
            get 
            {
                // The description is built lazily and cached. It uses the three-value format when
                // both info lines exist, the two-value format with whichever line exists, and
                // otherwise the label alone. For example, with _info1 "Pump" and _info2 null, the
                // two-value format gets the label and "Pump". updateInfo and Remove reset the
                // cache.
                if (_shortDescription == null)
                {
                    if (_info1 != null && _info2 != null) _shortDescription = String.Format(Resources.FormatTimerBlockShort3Description, _labeltopic.Label, _info1, _info2);
                    else if (_info1 != null) _shortDescription = String.Format(Resources.FormatTimerBlockShort2Description, _labeltopic.Label, _info1);
                    else if (_info2 != null) _shortDescription = String.Format(Resources.FormatTimerBlockShort2Description, _labeltopic.Label, _info2);
                    else _shortDescription = String.Format(Resources.FormatTimerBlockShort1Description, _labeltopic.Label);
                }

                return _shortDescription; 
            } 
        }
        public String LongDescription 
        { 
            get 
            {
                if (_longDescription == null)
                {
                    // Wraps ShortDescription, so it must be reset together with the short cache,
                    // as updateInfo does.
                    _longDescription = String.Format(Resources.FormatTimerBlockLongDescription, ShortDescription);
                }

                return _longDescription; 
            } 
        }

        public ElementDataReferenceList References 
        { 
            get { return _refs;  } 
        }
        public ElementDataParamList Params 
        { 
            get { return _params;  } 
        }
        /*------------------------------------------------------------------------------*/
        public void Init()
        {
            // Remove detaches this handler. Calling Init again without Remove would attach it a
            // second time.
            _node.LinkUpdateEvent += links_UpdateEvent;
            /* Allocate pads*/
            int inpads = _node.InputPads.Count;
            int outpads = _node.OutputPads.Count;
          
            // Saved pad counts take priority over the node's current counts. When none are saved,
            // the current counts are stored. For example, a node with two input pads and no
            // IN.PADS stores IN.PADS = 2.
            if (_params.ContainsValue("IN.PADS")) inpads = _params.GetValueS32("IN.PADS");
            else _params.SetValueS32("IN.PADS", inpads);

            if (_params.ContainsValue("OUT.PADS")) outpads = _params.GetValueS32("OUT.PADS");
            else _params.SetValueS32("OUT.PADS", outpads);

            if (_params.ContainsValue("INFO1")) _node.InfoLine1 = _params.GetValue("INFO1");
            if (_params.ContainsValue("INFO2")) _node.InfoLine2 = _params.GetValue("INFO2");

            // Runs after the info lines are copied to the node, so the cached descriptions pick up
            // the restored lines.
            updateInfo();
            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();
        }
        /*------------------------------------------------------------------------------*/
        public void ShowEditForm()
        {
            // Opens nothing while another edit form holds the lock.
            if (!WorkspaceManager.Windows.IsLockedEditForm())
            {
                RtcTimerDataForm frm = new RtcTimerDataForm(_node.Graph.Document, this);
                WorkspaceManager.Windows.ShowDialogEditForm(frm, false);
            }
        }
        /*------------------------------------------------------------------------------*/
        public int CompareTo(IElementData data)
        {
            // An item with no order topic sorts after one that has a topic. If both topics are
            // null, the result is still 1.
            if (_ordertopic == null) return 1;
            if (data.OrderTopic == null) return -1;
            
            return _ordertopic.CompareTo(data.OrderTopic);
        }
        /*------------------------------------------------------------------------------*/
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {

            // Passes not listed here are ignored by timer blocks.
            switch (pass)
            {
                case DataGeneratorPass.Start:        runStart(build);         break;
                case DataGeneratorPass.Assign1:      runAssign(build);        break;
                case DataGeneratorPass.GenerateLevel3: runGenerate(build);      break;
                case DataGeneratorPass.LinkLevel5:   runResolveLinks(build);       break;
            }
        }
        /// <summary>
        /// Empties the reference and parameter lists but keeps the list objects, unlike Remove.
        /// </summary>
        public void Clear()
        {
            /* Clear dependencies */
            if (_refs != null)
            {
                _refs.Clear();
            }
            /* Clear dependencies */
            if (_params != null)
            {
                _params.Clear();
            }
        }
        /*------------------------------------------------------------------------------*/
        public void Remove()
        {
            // Detaches this data from the node and releases the name and label topics. After this,
            // the viewer methods cannot be used, because they dereference _node and _labeltopic.
            if (_node != null)
            {
                _node.LinkUpdateEvent -= links_UpdateEvent;
                _node = null;
            }
            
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
            _longDescription  = null;
            _info1 = null;
            _info2 = null;

            if (_refs != null)
            {
                _refs.Remove();
            }
            if (_params != null)
            {
                _params.Remove();
            }
            _wrapper = null;
        }
        /*------------------------------------------------------------------------------*/
        public void SetViewerControl(int inpads, int outpads, String label, String line1, String line2)
        {
            // The label becomes custom only when it is non-empty and ParseIndex returns false for
            // it. A null or empty label leaves the current label unchanged.
            if (label != null && label != String.Empty && !_labeltopic.ParseIndex(label))
            {
                _labeltopic.CustomLabel = label;
            }
            // A null or empty line leaves both the node line and its INFO parameter unchanged, so
            // lines cannot be cleared through this method.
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
            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();
        }
        /*------------------------------------------------------------------------------*/
        public void SetViewerLabel(String label)
        {
            if (label != null && label != String.Empty && !_labeltopic.ParseIndex(label))
            {
                _labeltopic.CustomLabel = label;
            }
            _node.UpdateViewerControl();
        }
        /*------------------------------------------------------------------------------*/
        public void SetViewerControlPads(int inpads, int outpads)
        {
            // Unlike Init, this does not write IN.PADS or OUT.PADS, so the new counts are not
            // saved in the parameters.
            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();
        }
        /*------------------------------------------------------------------------------*/
        public void SetViewerControlLine1(String line)
        {
            if (line != null && line != String.Empty)
            {
                _node.InfoLine1 = line ;
                _params.SetValue("INFO1", line);
            }
            updateInfo();
            _node.UpdateViewerControl();
        }
        /*------------------------------------------------------------------------------*/
        public void SetViewerControlLine2(String line)
        {
            if (line != null && line != String.Empty)
            {
                _node.InfoLine2 = line;
                _params.SetValue("INFO2", line);
            }
            updateInfo();
            _node.UpdateViewerControl();
        }

        /* Private methods  */
        private void links_UpdateEvent(Object sender, EventArgs e)
        {

        }
        /*------------------------------------------------------------------------------*/
        private void updateInfo()
        {
            // Copies the node's info lines into the cache fields. The descriptions are reset only
            // when a line actually changed, so the next getter call rebuilds them.
            if (_node.InfoLine1 != _info1 || _node.InfoLine2 != _info2)
            {
                if (_node.InfoLine1 != _info1)
                {
                    _info1 = _node.InfoLine1;
                }
                if (_node.InfoLine2 != _info2)
                {
                    _info2 = _node.InfoLine2;
                }
                _shortDescription = null;
                _longDescription  = null;
            }
        }
        /*------------------------------------------------------------------------------*/
        private void runStart(ProjectBuild build)
        {
            // Drops the parameter values and the wrapper from any earlier build, so a stale timer
            // assignment is never reused.
            _params.Clean();
            _wrapper       = null;

            // Without a target the block is flagged and not counted in the analytics.
            if (build.Target == null) 
            {
                _buildError = true;
                return;
            }
            _buildError = false;

            /* Analytics count */
            if (build.DebugAnalytics != null)
            {
                build.DebugAnalytics.CountOfNodes++;
            }
        }
        /*------------------------------------------------------------------------------*/
        private void runAssign(ProjectBuild build)
        {
            if (_node != null)
            {
                /* Base controller */
                _params.SetValue("RUN.GROUP", (String)null);
                _params.SetValue("CND.ENABLE", 0, (String)null);
                _params.SetValue("CND.ENABLE", 1, (String)null);
               
                // Claims the next unassigned "TMR" element and casts it to CtrlTimerWrapper. A
                // null result means no timer is left.
                CtrlTimerWrapper timer = (CtrlTimerWrapper)build.GetUnassignedElementWrapper("TMR");
                _wrapper = timer;
                if (_wrapper != null)
                {
                    if (build.DebugAnalytics != null)
                    {
                        build.DebugAnalytics.CountOfTMR++;
                    }

                    // The slot order is fixed: 0 RESET, 1 STOP, 2 START, 3 PAUSE, 4 DEACTIVATE, 5
                    // ACTIVATE. The four TMR.ACTION slots start at 0 until runResolveLinks fills
                    // them from the connected outputs.
                    _params.SetValueU32Hex("ACTION", 0, _wrapper.GetActionCode("RESET"));
                    _params.SetValueU32Hex("ACTION", 1, _wrapper.GetActionCode("STOP"));
                    _params.SetValueU32Hex("ACTION", 2, _wrapper.GetActionCode("START"));
                    _params.SetValueU32Hex("ACTION", 3, _wrapper.GetActionCode("PAUSE"));
                    _params.SetValueU32Hex("ACTION", 4, _wrapper.GetActionCode("DEACTIVATE"));
                    _params.SetValueU32Hex("ACTION", 5, _wrapper.GetActionCode("ACTIVATE"));

                    _params.SetValueU32Hex("TMR.ACTION", 0, 0);
                    _params.SetValueU32Hex("TMR.ACTION", 1, 0);
                    _params.SetValueU32Hex("TMR.ACTION", 2, 0);
                    _params.SetValueU32Hex("TMR.ACTION", 3, 0);

                    // Condition slot 0 holds the TOFF condition code and slot 1 holds the TON
                    // code, both written as hex bytes.
                    _params.SetValue("CND.IDX", 0, DataHelper.ParamU8Hex(_wrapper.GetCondition("TOFF").Code));
                    _params.SetValue("CND.IDX", 1, DataHelper.ParamU8Hex(_wrapper.GetCondition("TON").Code));
                }
                else
                {
                    // When no timer is free, the block is flagged, every slot that a success would
                    // fill is reset to null, and an overflow error naming the node is reported.
                    _buildError = true;

                    _params.SetValue("ACTION", 0, (String)null);
                    _params.SetValue("ACTION", 1, (String)null);
                    _params.SetValue("ACTION", 2, (String)null);
                    _params.SetValue("ACTION", 3, (String)null);
                    _params.SetValue("ACTION", 4, (String)null);
                    _params.SetValue("ACTION", 5, (String)null);

                    _params.SetValue("TMR.ACTION", 0, (String)null);
                    _params.SetValue("TMR.ACTION", 1, (String)null);
                    _params.SetValue("TMR.ACTION", 2, (String)null);
                    _params.SetValue("TMR.ACTION", 3, (String)null);

                    _params.SetValue("CND.IDX", 0, (String)null);
                    _params.SetValue("CND.IDX", 1, (String)null);

                    build.AddErrorMessage(String.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                }
            }
        }
        /*------------------------------------------------------------------------------*/
        private void runResolveLinks(ProjectBuild build)
        {
            if (_node != null)
            {
                /* Resolve Pad result */
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    // An enabled input pad with no source produces only a warning, not a build
                    // error.
                    int i = 0;
                    foreach (GraphNodePad pad in _node.InputPads)
                    {
                        if (pad != null && pad.IsEnabled )
                        {
                            if (pad.InputReferenceNode == null)
                            {
                                build.AddWarningMessage(String.Format(Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
                            }
                            else i++;
                        }
                    }
                }

                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    // outpad advances for every pad position, including null or disabled pads, so
                    // a slot always matches the pad's position. Positions 0 to 3 fill TMR.ACTION 0
                    // to 3, and later positions set CND.ENABLE at position minus 4. For example, a
                    // connected pad at position 5 sets CND.ENABLE 1 to true.
                    int outpad = 0;
                    int outconn = 0;
                    foreach (GraphNodePad pad in _node.OutputPads)
                    {
                        if (pad != null && pad.IsEnabled)
                        {
                            GraphNode node = pad.OutputReferenceNode;
                            if (node != null && node.Data != null)
                            {
                                outconn++;
                                if (outpad < 4 )
                                {
                                    // A "BLK.ACT" target supplies its single ACTION value. Any
                                    // other target supplies the indexed ACTION chosen by the pad's
                                    // OutputReferenceId. If the target has no such value, the slot
                                    // keeps the 0 written in runAssign.
                                    if (node.Data.Interface == "BLK.ACT" )
                                    {
                                        if (node.Data.Params.ContainsValue("ACTION")) 
                                            _params.SetValue("TMR.ACTION", outpad, node.Data.Params.GetValue("ACTION"));
                                    }
                                    else if (node.Data.Params.ContainsValue("ACTION", pad.OutputReferenceId)) 
                                        _params.SetValue("TMR.ACTION", outpad, node.Data.Params.GetValue("ACTION", pad.OutputReferenceId));
                                }
                                else
                                {
                                    _params.SetValueBoolean("CND.ENABLE", outpad - 4, true);
                                }
                            }
                        }
                        outpad++;
                    }
                    // At least one enabled output must reach a node with data. Otherwise the block
                    // is flagged and an error is reported.
                    if (outconn == 0)
                    {
                        build.AddErrorMessage(String.Format(Resources.FormatBuildBlockOutNotConnected, _node.Description), _node.Name);
                        _buildError       = true;
                    }
                }
            }
        }
        /*------------------------------------------------------------------------------*/
        private void runGenerate(ProjectBuild build)
        {
            // Tags are emitted only when no error is flagged, the OPT_CTRL publish option is on,
            // and a timer was assigned.
            if (!_buildError && build.Settings.PublishOption.OPT_CTRL && _wrapper != null)
            {
                _wrapper.GenerateTags(build, this);
            }
        }
        /*------------------------------------------------------------------------------*/
    }
}
