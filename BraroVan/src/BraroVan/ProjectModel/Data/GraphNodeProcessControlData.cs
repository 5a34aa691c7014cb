/*
 * Holds the stored parameters of one process-control block drawn as a graph node, keeps the node's
 * pads and info lines in step with them, opens the edit form for the block's function, and turns
 * the block into process, condition and register tags during a project build. Init reconciles
 * stored pad counts and info lines with the node, and the SetViewer methods push later edits to
 * the node, mirroring info lines into _params. Generate is driven once per build pass: Start and
 * Assign reset state, one of three link resolvers picked by the function's flags turns connected
 * points into P1 and P2 and allocates process and condition IDs, and GenerateLevel3 reads those
 * values back to emit tags through a per-function writer. _params carries results from pass to
 * pass, and _buildError set in any pass stops the later passes for that build.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.GraphModel;
using BraroVan.RtuModel;
using BraroVan.ProjectModel.DataForms;
using BraroVan.ProjectModel.Points;
using BraroVan.ProjectModel.Blocks.Factory;

namespace BraroVan.ProjectModel.Data
{
    /// <summary>
    /// Project block process data for RTU <-> PC/HMI configuration and generation.
    /// </summary>
    public class GraphNodeProcessControlData : IProjectData
    {
        #region Fields

        /// <summary>
        /// The node this block is attached to. Pad counts, info lines, connected neighbours and the
        /// label and name used in build messages are read through it, and it becomes null after
        /// Remove.
        /// </summary>
        private GraphNode _node = null;
        private string _typename = null;
        private string _name = null;
        private string _label = null;
        /// <summary>
        /// Raw description text as set by the constructor or the property setter; the
        /// ShortDescription getter adds the info prefix on read rather than storing it here.
        /// </summary>
        private string _shortDescription = null;
        private string _longDescription = null;
        /// <summary>
        /// Cached join of the node's two info lines, built by updateInfo. It is null when neither
        /// line is set, which makes the ShortDescription getter return the raw text with no leading
        /// space.
        /// </summary>
        private string _info = null;
        /// <summary>
        /// Chooses which edit form opens, which link resolver runs (through InRangeEnable and
        /// P2OutEnable) and which parameter writer runs in the generate pass; it also maps a point
        /// type label to the interface code written as .fun.
        /// </summary>
        private RtuProcessFunction _function = null;
        /// <summary>
        /// Created empty in the constructor; within this class it is only cleaned, removed and
        /// exposed through References.
        /// </summary>
        private ProjectDataReferenceList _refs = null;
        /// <summary>
        /// Named slots, some indexed, holding the block's settings and the IDs produced by the
        /// build. Init and the SetViewer methods write settings, the link passes write IDs, and the
        /// generate pass reads both.
        /// </summary>
        private ProjectDataParamList _params = null;
        /// <summary>
        /// Set by any pass that reports an error; checked before allocation in each resolver and at
        /// the start of runGenerate, and set back to false only by runStart.
        /// </summary>
        private bool _buildError = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the arguments as given without checking them for null and declares every
        /// parameter slot with a null value. Init tests ContainsValue on IN.PADS, OUT.PADS, INFO1
        /// and INFO2 before reading them, and runGenerate does the same for PROCESS.ID, P1, P2 and
        /// PRM.TYPE.
        /// </summary>
        public GraphNodeProcessControlData( GraphNode node, string typename, string name, string label, string shortdesc, string longdesc, RtuProcessFunction function )
        {
            _node = node; 
            _function = function;
            _typename = typename;
            _name = name;
            _label = label;
            _shortDescription = shortdesc;
            _longDescription = longdesc;
            _refs = new ProjectDataReferenceList( );
            _params = new ProjectDataParamList( );

            // Filled by a link pass with the allocated process number as text. runGenerate emits
            // nothing for the block unless this slot holds a value, and the number becomes the
            // index of every cfg.process and reg.prm tag.
            _params.AddBuild( "PROCESS.ID", null );

            // CND.ID has one slot per index up to MAX_RANGE. The link passes fill the first
            // OUT.PADS slots and clear the rest.
            for( int cc = 0; cc < ElementProcessControlCreator.MAX_RANGE; cc++ )
            {
                // Each index cc has its own entry so the resolvers can set or clear slot cc on its
                // own; runGenerate reads only slot 0, and the MAD writer counts up from it.
                _params.AddBuild( "CND.ID", cc, null );
            }

            // Point IDs resolved from the connected pads, stored through SetValueU8 in a link pass
            // and emitted as the .p1 and .p2 tags of the process.
            _params.AddBuild( "PROCESS.P1", null );
            _params.AddBuild( "PROCESS.P2", null );

            // Persist the node's two info lines. The SetViewer line methods write them and Init
            // copies them back onto the node.
            _params.AddConfig( "INFO1", null );
            _params.AddConfig( "INFO2", null );
            // Stored pad counts. Init writes the node's counts here only when no value is present;
            // OUT.PADS also sets how many conditions the range and plain resolvers allocate and
            // how many condition flag tags the MAD writer emits.
            _params.AddConfig( "IN.PADS", null );
            _params.AddConfig( "OUT.PADS", null );
            // Read as booleans in runGenerate, where each set flag ORs one symbol bit into the
            // .flags tag of the process.
            _params.AddConfig( "PROCESS.FLG.ENABLE", null );
            _params.AddConfig( "PROCESS.FLG.INIT.STATE", null );
            _params.AddConfig( "PROCESS.FLG.IN.RANGE", null );
            _params.AddConfig( "PROCESS.FLG.OUT.RANGE", null );

            // PROCESS.PRM.TYPE names the point type the typed writers encode with; when no value
            // is stored the bit test falls back to U32 and the other typed writers to F32.
            _params.AddConfig( "PROCESS.PRM.TYPE", null );
            _params.AddConfig( "PROCESS.PRM.OPT", null );
            // Four generic parameter values are reserved, and each function reads only the subset
            // it needs.
            _params.AddConfig( "PROCESS.PRM.VAL", 0, null );
            _params.AddConfig( "PROCESS.PRM.VAL", 1, null );
            _params.AddConfig( "PROCESS.PRM.VAL", 2, null );
            _params.AddConfig( "PROCESS.PRM.VAL", 3, null );
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns null once Remove has run.
        /// </summary>
        public GraphNode Node
        {
            get { return _node;  }
        }

        /// <summary>
        /// The function object that selects form, resolver and writer; null after Remove.
        /// </summary>
        public RtuProcessFunction Function
        {
            get { return _function; }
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
                // The short description is prefixed with the info lines when any are set. For
                // example, info "A B" and description "X" give "A B X".
                if( _info != null )
                {
                    return _info + " " + _shortDescription;
                }

                return _shortDescription;
            }

            // Replaces only the raw text; the info lines live on the node and are added again by
            // the getter, so the prefix follows later changes to the lines.
            set
            {
                _shortDescription = value;
            }
        }

        public string LongDescription
        {
            get { return _longDescription; }
        }

        /// <summary>
        /// Returns the same list object for the life of the block, including after Remove, which
        /// calls Remove on the list but keeps the reference.
        /// </summary>
        public ProjectDataReferenceList References
        {
            get { return _refs; }
        }

        /// <summary>
        /// The list is created once in the constructor and never replaced, so a caller holding this
        /// reference keeps seeing the block's current values.
        /// </summary>
        public ProjectDataParamList Params
        {
            get { return _params; }
        }

        #endregion

        #region Method Public

        /// <summary>
        /// Reconciles stored settings with the node and refreshes its display. Values already
        /// present in _params win over what the node currently shows, so stored parameters must be
        /// in place before the call to take effect. Each call adds one more subscription to
        /// LinkUpdateEvent, and Remove takes one off.
        /// </summary>
        public void Init()
        {
            _node.LinkUpdateEvent += new GraphNodeUpdateEventHandler( links_UpdateEvent );

            // These counts seed the stored parameters only when the project has none yet. Stored
            // counts from a loaded project take priority over the node's current pads.
            int inpads = _node.InputPads.Count;
            int outpads = _node.OutputPads.Count;

            // check if already exist params, so need to respect previous settings

            if( _params.ContainsValue( "IN.PADS" ) )
            {
                // For example, a stored IN.PADS of 2 on a node that currently has 4 input pads
                // leads to EnablePads being called with 2 below.
                inpads = _params.GetValueS32( "IN.PADS" );
            }
            else
            {
                // On the first Init of a new block the node's own count is written back, so later
                // Init calls find a stored value and keep it.
                _params.SetValueS32( "IN.PADS", inpads );
            }

            if( _params.ContainsValue( "OUT.PADS" ) )
            {
                outpads = _params.GetValueS32( "OUT.PADS" );
            }
            else
            {
                _params.SetValueS32( "OUT.PADS", outpads );
            }

            // Info lines are restored to the node only when stored, so empty stored lines leave
            // the node's lines as they are.
            if( _params.ContainsValue( "INFO1" ) )
            {
                // The node's line is set directly rather than through SetViewerControlLine1, so
                // the stored value is not written back into INFO1.
                _node.InfoLine1 = _params.GetValue( "INFO1" );
            }

            if( _params.ContainsValue( "INFO2" ) )
            {
                _node.InfoLine2 = _params.GetValue( "INFO2" );
            }

            // The combined info string must be refreshed before the viewer update so the
            // description shows the restored lines.
            updateInfo( );

            // set the viewer control

            _node.EnablePads( inpads, outpads );
            // Pads and info lines are both set before this single refresh of the node's display.
            _node.UpdateViewerControl( );
        }

        /// <summary>
        /// Returns without doing anything when the window manager reports the edit form as locked,
        /// when no function is set, or when the function ID has no case below.
        /// </summary>
        public void ShowEditForm()
        {
            // check if form is locked?
            if( _node.Graph.Project.WindowManager.IsLockedEditForm( ) ) return;

            // Function IDs without a case open no form.
            if( _function != null )
            {
                switch( _function.Id )
                {
                    case RtuProcessFunctionId.BIT:
                    {
                        // The bit test and threshold forms take a third argument, passed as null
                        // here; every other form takes only the project and this block.
                        ProcessBitTestDataForm dataform = new ProcessBitTestDataForm( _node.Graph.Project, this, null );
                        // The form is shown through the project's window manager, the same object
                        // whose lock state was checked at the top; no result from the form is read
                        // here.
                        _node.Graph.Project.WindowManager.ShowEditForm( dataform );
                    }
                    break;

                    case RtuProcessFunctionId.AND:
                    {
                        ProcessBitAndDataForm dataform = new ProcessBitAndDataForm( _node.Graph.Project, this );
                        _node.Graph.Project.WindowManager.ShowEditForm( dataform );
                    }
                    break;

                    case RtuProcessFunctionId.OR:
                    {
                        ProcessBitOrDataForm dataform = new ProcessBitOrDataForm( _node.Graph.Project, this );
                        _node.Graph.Project.WindowManager.ShowEditForm( dataform );
                    }
                    break;

                    case RtuProcessFunctionId.CMP:
                    {
                        ProcessCompareForm dataform = new ProcessCompareForm( _node.Graph.Project, this );
                        _node.Graph.Project.WindowManager.ShowEditForm( dataform );
                    }
                    break;

                    case RtuProcessFunctionId.CPY:
                    {
                        ProcessCopyForm dataform = new ProcessCopyForm( _node.Graph.Project, this );
                        _node.Graph.Project.WindowManager.ShowEditForm( dataform );
                    }
                    break;

                    case RtuProcessFunctionId.THR:
                    {
                        ProcessThresholdForm dataform = new ProcessThresholdForm( _node.Graph.Project, this, null );
                        _node.Graph.Project.WindowManager.ShowEditForm( dataform );
                    }
                    break;

                    // Both LST and GRT edit through the same math form.
                    case RtuProcessFunctionId.LST:
                    {
                        ProcessMathForm dataform = new ProcessMathForm( _node.Graph.Project, this );
                        _node.Graph.Project.WindowManager.ShowEditForm( dataform );
                    }
                    break;

                    case RtuProcessFunctionId.GRT:
                    {
                        ProcessMathForm dataform = new ProcessMathForm( _node.Graph.Project, this );
                        _node.Graph.Project.WindowManager.ShowEditForm( dataform );
                    }
                    break;

                    case RtuProcessFunctionId.POW:
                    {
                        ProcessPowForm dataform = new ProcessPowForm( _node.Graph.Project, this );
                        _node.Graph.Project.WindowManager.ShowEditForm( dataform );
                    }
                    break;

                    // AVG and DEV open different forms, yet runGenerate sends both to the same
                    // parameter writer.
                    case RtuProcessFunctionId.AVG:
                    {
                        ProcessAverageForm dataform = new ProcessAverageForm(_node.Graph.Project, this);
                        _node.Graph.Project.WindowManager.ShowEditForm(dataform);
                    }
                    break;

                    case RtuProcessFunctionId.DEV:
                    {
                        ProcessDeltaAverageForm dataform = new ProcessDeltaAverageForm(_node.Graph.Project, this);
                        _node.Graph.Project.WindowManager.ShowEditForm(dataform);
                    }
                    break;

                    // MAD has its own form and its own writer, which emits one condition flag tag
                    // per output pad.
                    case RtuProcessFunctionId.MAD:
                    {
                        ProcessMatrixDeltaAverageForm dataform = new ProcessMatrixDeltaAverageForm(_node.Graph.Project, this);
                        _node.Graph.Project.WindowManager.ShowEditForm(dataform);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The build calls this once per pass. Start, Assign, the link levels and GenerateLevel3
        /// must run in that order for the IDs used in generation to exist.
        /// </summary>
        public void Generate( ProjectBuild build, ProjectDataGeneratorPass pass )
        {
            // Passes other than the five named here do nothing for this block.
            switch( pass )
            {
                case ProjectDataGeneratorPass.Start:
                {
                    runStart( build );
                }
                break;

                case ProjectDataGeneratorPass.Assign:
                {
                    // Assign clears the condition IDs before either link pass can write new ones,
                    // so each build starts from empty CND.ID slots.
                    runAssign( build );
                }
                break;

                // Range blocks resolve in the first link pass. Copy and plain blocks resolve in
                // the second, after range blocks have already taken their bus control indexes.
                case ProjectDataGeneratorPass.LinkLevel1:
                {
                    // _function is read here without a null check, so Generate expects a block
                    // that has not been removed.
                    if( _function.InRangeEnable )
                    {
                        runResolveRangeLinks( build );
                    }
                }
                break;

                // In range mode the work was already done in LinkLevel1, so nothing runs here for
                // it.
                case ProjectDataGeneratorPass.LinkLevel2:
                {
                    if( _function.InRangeEnable )
                    {
                    }
                    else if( _function.P2OutEnable )
                    {
                        // With P2OutEnable the copy resolver runs, taking P1 from input pads and
                        // P2 from output pads and asking for a single condition.
                        runResolveCopyLinks( build );
                    }
                    else
                    {
                        // Plain blocks take P1 and P2 from input pads only, with no check that the
                        // IDs are consecutive.
                        runResolveLinks( build );
                    }
                }
                break;

                case ProjectDataGeneratorPass.GenerateLevel3:
                {
                    // Runs even when a link pass set _buildError; runGenerate checks the flag
                    // itself and emits nothing in that case.
                    runGenerate( build );
                }
                break;
            }
        }

        /// <summary>
        /// Clears the contents of both lists but keeps the node, the function and the event
        /// subscription, so unlike Remove it leaves the block attached to its node.
        /// </summary>
        public void Clean()
        {
            if( _refs != null )
            {
                _refs.Clean( );
            }
            if( _params != null )
            {
                _params.Clean( );
            }
        }

        /// <summary>
        /// After this call the node and function are null. Methods that use _node without a check
        /// must not be called afterwards.
        /// </summary>
        public void Remove()
        {
            // Only the handler this block added is detached; other subscribers to the node's event
            // stay.
            if( _node != null )
            {
                // Removal with a new delegate instance works because delegates compare equal by
                // target and method.
                _node.LinkUpdateEvent -= new GraphNodeUpdateEventHandler( links_UpdateEvent );
                _node = null;
            }

            // The descriptive strings and the function are dropped, while _info, _buildError and
            // the list references themselves are left in place.
            _typename = null;
            _name = null;
            _label = null;
            _shortDescription = null;
            _longDescription = null;
            _function = null;

            if( _refs != null )
            {
                // Remove is called on the lists rather than Clean, but the fields keep pointing at
                // them.
                _refs.Remove( );
            }
            if( _params != null )
            {
                _params.Remove( );
            }
        }

        /// <summary>
        /// Updates the label, both info lines and the pad layout in one call. Unlike SetViewerLabel
        /// it does not check _node for null, so it needs a block that has not been removed.
        /// </summary>
        public void SetViewerControl( int inpads, int outpads, string label, string line1, string line2 )
        {
            // Null or empty arguments leave the current label and info lines unchanged, but pads
            // are always applied.
            if( label != null && label != String.Empty )
            {
                // Only this object's _label changes; the build messages in this class use
                // _node.Label, which this call does not touch.
                _label = label;
            }
            if( line1 != null && line1 != String.Empty )
            {
                // The node's line is set first and then mirrored into INFO1, so the next Init
                // restores the same text onto the node.
                _node.InfoLine1 = line1;
                _params.SetValue( "INFO1", line1 );
            }
            if( line2 != null && line2 != String.Empty )
            {
                _node.InfoLine2 = line2;
                _params.SetValue( "INFO2", line2 );
            }
            updateInfo( );

            // The pad counts go to the node only; IN.PADS and OUT.PADS are not changed here, so a
            // later Init would apply the stored counts instead when they are present.
            _node.EnablePads( inpads, outpads );
            _node.UpdateViewerControl( );
        }

        /// <summary>
        /// Changes the label and refreshes the node, checking for a removed node first; an empty or
        /// null label just triggers the refresh.
        /// </summary>
        public void SetViewerLabel( string label )
        {
            if( label != null && label != String.Empty )
            {
                _label = label;
            }

            if( _node != null )
            {
                // The null check lets this method be called after Remove without failing; the
                // label is still stored in that case.
                _node.UpdateViewerControl( );
            }
        }

        /// <summary>
        /// Applies pad counts to the node and redraws it without touching the stored pad counts or
        /// info lines, and without a null check on _node.
        /// </summary>
        public void SetViewerControlPads( int inpads, int outpads )
        {
            _node.EnablePads( inpads, outpads );
            _node.UpdateViewerControl( );
        }

        public void SetViewerControlLine1( string line )
        {
            if( line != null && line != String.Empty )
            {
                _node.InfoLine1 = line;
                _params.SetValue( "INFO1", line );
            }

            // updateInfo runs even when the line was empty, which rebuilds _info from the node's
            // current lines.
            updateInfo( );

            _node.UpdateViewerControl( );
        }

        public void SetViewerControlLine2( string line )
        {
            // The node is null after Remove, so this method returns early then.
            if( _node == null ) return;

            if( line != null && line != String.Empty )
            {
                _node.InfoLine2 = line;
                _params.SetValue( "INFO2", line );
            }

            if( _node != null )
            {
                updateInfo( );

                _node.UpdateViewerControl( );
            }
        }

        #endregion

        #region Method Private

        /// <summary>
        /// Event management
        /// </summary>
        private void links_UpdateEvent( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Reads both lines from the node, so it must run while _node is set. The ShortDescription
        /// getter is the only reader of the result.
        /// </summary>
        private void updateInfo( )
        {
            // Lines are joined with one space and null lines are skipped. With "A" and "B" the
            // result is "A B". With neither line set, _info becomes null rather than empty.
            StringBuilder b = new StringBuilder( );

            // A null line is skipped entirely and contributes neither text nor a separator.
            if( _node.InfoLine1 != null )
            {
                b.Append( _node.InfoLine1 );
            }
            if( _node.InfoLine2 != null )
            {
                if( b.Length > 0 )
                {
                    b.Append( " " );
                }
                b.Append( _node.InfoLine2 );
            }

            if( b.Length > 0 )
            {
                _info = b.ToString( );
            }
            else
            {
                // Keeping null here makes the getter skip the prefix entirely instead of adding a
                // lone space.
                _info = null;
            }
        }

        private void runStart( ProjectBuild build )
        {
            // _buildError persists across passes of one build. Resetting it here is what lets the
            // link and generate passes run again on the next build.
            _buildError = false;

            _params.CleanDebugTags( );
        }

        /// <summary>
        /// Does nothing once the node has been removed.
        /// </summary>
        private void runAssign( ProjectBuild build )
        {
            if( _node != null )
            {
                // The loop covers every slot up to MAX_RANGE, not just OUT.PADS, so slots beyond
                // the current output count are emptied as well.
                for( int cc = 0; cc < ElementProcessControlCreator.MAX_RANGE; cc++ )
                {
                    // Condition IDs from a previous build are cleared before the link passes, so a
                    // block that fails resolution keeps no old IDs.
                    _params.SetValue( "CND.ID", cc, null );
                }
            }
        }

        /// <summary>
        /// Range resolver, run in LinkLevel1 for functions with InRangeEnable. Every enabled input
        /// must be connected, and the inputs that resolve must map to consecutive point IDs counted
        /// from pad 0. If no error was raised, one process ID and OUT.PADS condition IDs are
        /// allocated and P1 and P2 are stored.
        /// </summary>
        private void runResolveRangeLinks( ProjectBuild build )
        {
            // With no input pads, or after Remove, nothing is resolved, allocated or stored, and
            // no error is reported.
            if( _node != null && _function != null && _node.InputPads != null && _node.InputPads.Count > 0 )
            {
                // Position of the current pad in InputPads, used as the expected offset from P1.
                int ctrlinct = 0;
                // 0xff marks a point that no connected pad resolved. It is stored as P1 or P2
                // unchanged when no pad supplies an ID.
                uint p1_point_id = 0xff;
                uint p2_point_id = 0xff;

                foreach( GraphNodePad p in _node.InputPads )
                {
                    if( p != null )
                    {
                        // Disabled pads produce no error even in range mode; they are passed over
                        // but still counted.
                        if( p.IsEnabled )
                        {
                            // The block connected to this input pad. A null result, or a node
                            // without data, is reported as Not Connect below.
                            GraphNode ipn = p.InputReferenceNode;
                            if( ipn != null && ipn.Data != null )
                            {
                                // Only variable and bus input control blocks supply point IDs.
                                // Other source types are ignored but still count toward the pad
                                // offset.
                                if( ipn.Data.TypeName == "BLK.VAR" || ipn.Data.TypeName == "BLK.MBUS.IN.CTRL" )
                                {
                                    // Points that carry a bus control slot resolve through the
                                    // register symbol. Other points use their own POINT.ID value
                                    // when it is set.
                                    if( ipn.Data.Params.Contains( "MBUS.CTRL.ID" ) )
                                    {
                                        int idx = -1;

                                        // A stored index is reused as is, whichever resolver wrote
                                        // it; only a missing value leads to allocation.
                                        if( ipn.Data.Params.ContainsValue( "MBUS.CTRL.ID" ) )
                                        {
                                            idx = ipn.Data.Params.GetValueS32( "MBUS.CTRL.ID" );
                                        }
                                        else
                                        {
                                            // A variable point without a stored control index gets
                                            // one allocated here. The index is written back so
                                            // later passes and other process blocks see the same
                                            // value. The result is stored even when it is -1.
                                            idx = build.GetBusMasterControlID( );

                                            ipn.Data.Params.SetValueS32( "MBUS.CTRL.ID", idx );
                                        }

                                        if( idx != -1 )
                                        {
                                            // The point ID is the first bus register symbol plus
                                            // the control index. With a symbol value of 200 and
                                            // idx 3, pid is 203.
                                            int pid = build.GetSymbolS32( "ID_POINT_MBUS1_REG" ) + idx;

                                            // The index is written back a second time, and it is
                                            // the same value on both paths.
                                            ipn.Data.Params.SetValueS32( "MBUS.CTRL.ID", idx );

                                            if( ctrlinct == 0 )
                                            {
                                                // Pad index 0 is the only source of P1. If pad 0 is
                                                // disabled or does not resolve, P1 stays 0xff and a
                                                // later pad is compared against 0xff plus its index,
                                                // 256 for pad 1, so it fails the check unless its ID
                                                // is exactly that.
                                                p1_point_id = (uint) pid;
                                            }
                                            else
                                            {
                                                // Each later pad that resolves overwrites P2, so P2
                                                // ends as the ID of the last resolving pad, for
                                                // example 42 when pads 0 to 2 resolve to 40, 41 and
                                                // 42.
                                                p2_point_id = (uint) pid;
                                                // Range mode requires the enabled inputs to map to
                                                // consecutive point IDs. The point for pad index n
                                                // must equal P1 + n, so with P1 = 40 the pad at
                                                // index 2 must resolve to 42.
                                                if( p2_point_id != ( p1_point_id + ctrlinct ) )
                                                {
                                                    // The error is attached to the source point, since
                                                    // its ID breaks the consecutive sequence.
                                                    build.AddErrorMessage( p.ShortDescription + " Range Error (one or more variable is present on another process control)", ipn.Name );

                                                    // The loop continues after an error, so every
                                                    // inconsistent pad gets its own message in the same
                                                    // build.
                                                    _buildError = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // This message names this block, while the range error
                                            // above names the source point.
                                            _buildError = true;
                                            // -1 from the allocator means no bus control slot was
                                            // left.
                                            build.AddErrorMessage( _node.Label + " Assign Overflow", _node.Name );
                                        }
                                    }
                                    else if( ipn.Data.Params.ContainsValue( "POINT.ID" ) )
                                    {
                                        if( ctrlinct == 0 )
                                        {
                                            // A point without a bus control slot uses its own
                                            // stored POINT.ID; a point with neither is skipped,
                                            // leaving P1 or P2 as they were.
                                            p1_point_id = ipn.Data.Params.GetValueU32( "POINT.ID" );
                                        }
                                        else
                                        {
                                            p2_point_id = ipn.Data.Params.GetValueU32( "POINT.ID" );
                                            // The same consecutive rule holds for non-bus points:
                                            // with P1 taken from a POINT.ID of 40, the pad at
                                            // index 1 must hold 41.
                                            if( p2_point_id != ( p1_point_id + ctrlinct ) )
                                            {
                                                // Unlike the bus branch, this error is attached to
                                                // this block's name rather than the source point's.
                                                build.AddErrorMessage( p.ShortDescription + " Process Range Error", _node.Name );

                                                _buildError = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In range mode an enabled pad with no connected data node is a
                                // build error. The other resolvers skip such pads silently.
                                build.AddErrorMessage( p.ShortDescription + " Not Connect", _node.Name );

                                // The loop continues, so every unconnected enabled pad is listed
                                // in the same build.
                                _buildError = true;
                            }
                        }
                    }

                    // The counter advances for every pad in the list, including null, disabled and
                    // unconnected ones. Skipped pads therefore still shift the expected offset
                    // from P1.
                    ctrlinct++;
                }

                #region Resolve Process ID and Range Value

                // The whole pad list is checked before anything is allocated, so a single bad pad
                // means no process ID or condition IDs are taken for this block in this build.
                if( !_buildError )
                {
                    // The number of conditions requested equals the stored output pad count, not
                    // the live pad count on the node.
                    int processCount = _params.GetValueS32( "OUT.PADS" );
                    // Both allocators are called before either result is checked, so when only the
                    // condition allocation fails the process ID just taken is not stored.
                    int processGlobalID = build.GetProcessID( );
                    // The loop below treats the returned local index as the first of processCount
                    // consecutive conditions.
                    int conditionLocalID = build.GetProcessConditionIndex( processCount );
                    // Either allocator returning -1 means the process table or the condition table
                    // is exhausted. The block is then marked failed and generates nothing.
                    if( processGlobalID != -1 && conditionLocalID != -1 )
                    {
                        // Conditions for this block take consecutive global IDs starting at the
                        // symbol base plus the local index. With base 10, local index 4 and
                        // OUT.PADS 3, CND.ID 0..2 become 14, 15 and 16, and the remaining slots
                        // are cleared to null.
                        int conditionGlobalID = build.GetSymbolS32( "ID_CONDITION_PROCESS_CTRL1" ) + conditionLocalID;

                        for( int cc = 0; cc < ElementProcessControlCreator.MAX_RANGE; cc++ )
                        {
                            if( cc < processCount )
                            {
                                // Post-increment hands out the current value and moves on, so slot
                                // cc receives the starting conditionGlobalID plus cc.
                                _params.SetValueS32( "CND.ID", cc, conditionGlobalID++ );
                            }
                            else
                            {
                                // With OUT.PADS of 0 and both allocations succeeding, every slot
                                // is left empty while PROCESS.ID is still set.
                                _params.SetValue( "CND.ID", cc, null );
                            }
                        }

                        // PROCESS.ID is stored as text and read back with GetValueS32 in the
                        // generate pass.
                        _params.SetValue( "PROCESS.ID", processGlobalID.ToString( ) );

                        // The point IDs are held as uint but stored through the 8-bit setter.
                        _params.SetValueU8( "PROCESS.P1", p1_point_id );
                        // Both values are stored on success whether or not a pad resolved them, so
                        // an unresolved side is written as 0xff.
                        _params.SetValueU8( "PROCESS.P2", p2_point_id );
                    }
                    else
                    {
                        // Setting the flag here also stops runGenerate for this block later in the
                        // same build.
                        _buildError = true;
                        build.AddErrorMessage( _node.Label + " Assign Overflow", _node.Name );
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Copy resolver, run in LinkLevel2 for functions with P2OutEnable. Inputs give the source
        /// point P1 and outputs give the destination point P2, with no pad position counter and no
        /// error for unconnected pads. At least one input pad is needed; an empty output list just
        /// leaves P2 at 0xff.
        /// </summary>
        private void runResolveCopyLinks( ProjectBuild build )
        {
            // Output pads must be present because copy resolves P2 from the output side.
            if( _node != null && _function != null && _node.InputPads != null && _node.OutputPads != null && _node.InputPads.Count > 0 )
            {
                // Both start at 0xff and stay there when no pad on that side resolves, which is
                // then what gets stored and emitted as .p1 or .p2.
                uint p1_point_id = 0xff;
                uint p2_point_id = 0xff;

                #region Send in.0 Pads and Resolve Point ID

                // Input pads resolve P1 and output pads resolve P2. When several pads are enabled,
                // the last one that resolves wins.
                foreach( GraphNodePad p in _node.InputPads )
                {
                    if( p != null )
                    {
                        if( p.IsEnabled )
                        {
                            GraphNode ipn = p.InputReferenceNode;
                            if( ipn != null && ipn.Data != null )
                            {
                                // The input side accepts the same two source types as the other
                                // resolvers.
                                if( ipn.Data.TypeName == "BLK.VAR" || ipn.Data.TypeName == "BLK.MBUS.IN.CTRL" )
                                {
                                    if( ipn.Data.Params.Contains( "MBUS.CTRL.ID" ) )
                                    {
                                        int idx = -1;

                                        if( ipn.Data.Params.ContainsValue( "MBUS.CTRL.ID" ) )
                                        {
                                            idx = ipn.Data.Params.GetValueS32( "MBUS.CTRL.ID" );
                                        }
                                        else
                                        {
                                            // Source and destination points both draw from
                                            // GetBusMasterControlID, and each keeps its index in
                                            // its own params.
                                            idx = build.GetBusMasterControlID( );

                                            ipn.Data.Params.SetValueS32( "MBUS.CTRL.ID", idx );
                                        }

                                        if( idx != -1 )
                                        {
                                            // The copy resolver uses the same register symbol for
                                            // both the source and the destination point IDs.
                                            int pid = build.GetSymbolS32( "ID_POINT_MBUS1_REG" ) + idx;

                                            // Each resolving input replaces P1, so with two
                                            // enabled inputs the later one in list order wins.
                                            p1_point_id = (uint) pid;
                                        }
                                        else
                                        {
                                            _buildError = true;
                                            // Errors inside the loops name the neighbouring block
                                            // rather than this one, unlike the allocation failure
                                            // after the loops.
                                            build.AddErrorMessage( _node.Label + " Assign Overflow", ipn.Name );
                                        }
                                    }
                                    else if( ipn.Data.Params.ContainsValue( "POINT.ID" ) )
                                    {
                                        p1_point_id = ipn.Data.Params.GetValueU32( "POINT.ID" );
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                #region Recv out.0 Pads and Resolve Point ID

                // Disabled, null and unconnected output pads are skipped without an error.
                foreach( GraphNodePad p in _node.OutputPads )
                {
                    if( p != null )
                    {
                        if( p.IsEnabled )
                        {
                            // The node on the far side of the output pad, the destination whose
                            // point P2 identifies.
                            GraphNode opn = p.OutputReferenceNode;
                            if( opn != null && opn.Data != null )
                            {
                                // Output destinations accept the bus output control type rather
                                // than the input one.
                                if( opn.Data.TypeName == "BLK.VAR" || opn.Data.TypeName == "BLK.MBUS.CTRL.OUT" )
                                {
                                    if( opn.Data.Params.Contains( "MBUS.CTRL.ID" ) )
                                    {
                                        int idx = -1;

                                        if( opn.Data.Params.ContainsValue( "MBUS.CTRL.ID" ) )
                                        {
                                            idx = opn.Data.Params.GetValueS32( "MBUS.CTRL.ID" );
                                        }
                                        else
                                        {
                                            idx = build.GetBusMasterControlID( );

                                            // The index is written into the destination block's
                                            // params, so any resolver that later reads
                                            // MBUS.CTRL.ID from that block gets the same value.
                                            opn.Data.Params.SetValueS32( "MBUS.CTRL.ID", idx );
                                        }

                                        if( idx != -1 )
                                        {
                                            int pid = build.GetSymbolS32( "ID_POINT_MBUS1_REG" ) + idx;

                                            // Same register base as the inputs: with a base of 500
                                            // and index 7, P2 is 507.
                                            p2_point_id = (uint) pid;
                                        }
                                        else
                                        {
                                            _buildError = true;
                                            // The message names the destination block whose index
                                            // could not be allocated.
                                            build.AddErrorMessage( _node.Label + " Assign Overflow", opn.Name );
                                        }
                                    }
                                    else if( opn.Data.Params.ContainsValue( "POINT.ID" ) )
                                    {
                                        p2_point_id = opn.Data.Params.GetValueU32( "POINT.ID" );
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                #region Resolve Process ID and Range Value

                // Errors from either loop stop the allocation, so no process or condition ID is
                // taken for a copy block with a bad point.
                if( !_buildError )
                {
                    // A copy block always takes exactly one condition, whatever the output pad
                    // count.
                    int processCount = 1;
                    int processGlobalID = build.GetProcessID( );
                    int conditionLocalID = build.GetProcessConditionIndex( processCount );
                    if( processGlobalID != -1 && conditionLocalID != -1 )
                    {
                        int conditionGlobalID = build.GetSymbolS32( "ID_CONDITION_PROCESS_CTRL1" ) + conditionLocalID;

                        for( int cc = 0; cc < ElementProcessControlCreator.MAX_RANGE; cc++ )
                        {
                            if( cc < processCount )
                            {
                                // Only slot 0 receives an ID: with a symbol base of 20 and local
                                // index 9, CND.ID 0 is 29 and the other slots are cleared.
                                _params.SetValueS32( "CND.ID", cc, conditionGlobalID++ );
                            }
                            else
                            {
                                _params.SetValue( "CND.ID", cc, null );
                            }
                        }

                        _params.SetValue( "PROCESS.ID", processGlobalID.ToString( ) );

                        // As in the range resolver, both values are stored on success, the 0xff
                        // marker included.
                        _params.SetValueU8( "PROCESS.P1", p1_point_id );
                        _params.SetValueU8( "PROCESS.P2", p2_point_id );
                    }
                    else
                    {
                        _buildError = true;
                        build.AddErrorMessage( _node.Label + " Assign Overflow", _node.Name );
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Plain resolver, run in LinkLevel2 when neither InRangeEnable nor P2OutEnable is set.
        /// Inputs are resolved by position like the range resolver, but unconnected pads are
        /// skipped without a message and the IDs need not be consecutive.
        /// </summary>
        private void runResolveLinks( ProjectBuild build )
        {
            if( _node != null && _function != null && _node.InputPads != null && _node.InputPads.Count > 0 )
            {
                // Counts every pad in the list, so it gives the pad's position rather than the
                // number of pads resolved.
                int inct = 0;
                uint p1_point_id = 0xff;
                uint p2_point_id = 0xff;

                #region Resolve Point ID

                foreach( GraphNodePad p in _node.InputPads )
                {
                    if( p != null )
                    {
                        if( p.IsEnabled )
                        {
                            GraphNode ipn = p.InputReferenceNode;
                            if( ipn != null && ipn.Data != null )
                            {
                                if( ipn.Data.TypeName == "BLK.VAR" || ipn.Data.TypeName == "BLK.MBUS.IN.CTRL" )
                                {
                                    if( ipn.Data.Params.Contains( "MBUS.CTRL.ID" ) )
                                    {
                                        int idx = -1;

                                        if( ipn.Data.Params.ContainsValue( "MBUS.CTRL.ID" ) )
                                        {
                                            idx = ipn.Data.Params.GetValueS32( "MBUS.CTRL.ID" );
                                        }
                                        else
                                        {
                                            idx = build.GetBusMasterControlID( );

                                            ipn.Data.Params.SetValueS32( "MBUS.CTRL.ID", idx );
                                        }

                                        if( idx != -1 )
                                        {
                                            int pid = build.GetSymbolS32( "ID_POINT_MBUS1_REG" ) + idx;

                                            // The first pad in the list gives P1. Every later pad
                                            // overwrites P2, so with three inputs the last
                                            // resolvable one is kept.
                                            if( inct == 0 )
                                            {
                                                // Pad 0 is the only source of P1. If pad 0 is
                                                // disabled and pads 1 and 2 resolve to 30 and 35, P1
                                                // stays 0xff and P2 ends as 35.
                                                p1_point_id = (uint) pid;
                                            }
                                            else
                                            {
                                                p2_point_id = (uint) pid;
                                            }
                                        }
                                        else
                                        {
                                            _buildError = true;
                                            // An allocation failure names the source block, and
                                            // the loop goes on so other pads are still checked.
                                            build.AddErrorMessage( _node.Label + " Assign Overflow", ipn.Name );
                                        }
                                    }
                                    else if( ipn.Data.Params.ContainsValue( "POINT.ID" ) )
                                    {
                                        if( inct == 0 )
                                        {
                                            // The POINT.ID branch follows the same position rule,
                                            // so bus and non-bus points can be mixed across pads.
                                            p1_point_id = ipn.Data.Params.GetValueU32( "POINT.ID" );
                                        }
                                        else
                                        {
                                            p2_point_id = ipn.Data.Params.GetValueU32( "POINT.ID" );
                                        }
                                    }
                                }
                            }
                        }
                    }

                    inct++;
                }

                #endregion

                #region Resolve Process ID and Range Value

                if( !_buildError )
                {
                    // With OUT.PADS of 2, a symbol base of 50 and a local index of 0, CND.ID 0 and
                    // 1 become 50 and 51 and the other slots are cleared.
                    int processCount = _params.GetValueS32( "OUT.PADS" );
                    int processGlobalID = build.GetProcessID( );
                    int conditionLocalID = build.GetProcessConditionIndex( processCount );
                    if( processGlobalID != -1 && conditionLocalID != -1 )
                    {
                        int conditionGlobalID = build.GetSymbolS32( "ID_CONDITION_PROCESS_CTRL1" ) + conditionLocalID;

                        for( int cc = 0; cc < ElementProcessControlCreator.MAX_RANGE; cc++ )
                        {
                            if( cc < processCount )
                            {
                                _params.SetValueS32( "CND.ID", cc, conditionGlobalID++ );
                            }
                            else
                            {
                                _params.SetValue( "CND.ID", cc, null );
                            }
                        }

                        _params.SetValue( "PROCESS.ID", processGlobalID.ToString( ) );

                        _params.SetValueU8( "PROCESS.P1", p1_point_id );
                        _params.SetValueU8( "PROCESS.P2", p2_point_id );
                    }
                    else
                    {
                        // Reaching here marks the block failed, so runGenerate emits nothing for
                        // it in this build.
                        _buildError = true;
                        build.AddErrorMessage( _node.Label + " Assign Overflow", _node.Name );
                    }
                }

                #endregion
            }
        }

        private void runResolveRelations( ProjectBuild build )
        {
        }

        /// <summary>
        /// Emits the tags for one process block in the final pass. It needs no error from any
        /// earlier pass, a PROCESS.ID value from a link pass and the control publish option turned
        /// on; then it writes .flags, .p1 and .p2, and hands the process index, first condition ID
        /// and condition flags to the writer for the function.
        /// </summary>
        private void runGenerate( ProjectBuild build )
        {
            if( !_buildError )
            {
                // Generation depends on a process ID assigned in a link pass. Blocks that failed
                // or were skipped there emit no tags.
                if( _params.ContainsValue( "PROCESS.ID" ) )
                {
                    // With the control publish option off, no process tags are emitted at all.
                    if( build.Settings.PublishOption.OPT_CTRL )
                    {
                        // PROCESS.ID was stored as text in the link pass and is read back as a
                        // number here; it is the index of every cfg.process and reg.prm tag below.
                        int pid = _params.GetValueS32( "PROCESS.ID" );
                        // Only the first condition ID is passed on. Generators that need more
                        // derive them by counting up from it.
                        int cid = _params.GetValueS32( "CND.ID", 0 );
                        // Every writer below passes this value on to its condition flags tag on
                        // success, and writes 0 instead in its interface-error branch.
                        uint cndflg = 0;

                        // set "condition order" in relation with process output

                        cndflg |= build.GetSymbolU32( "CONDITION_CFG_FLG_ENABLE" );

                        // set "process option" flags

                        uint flgs = 0;
                        // Each set flag ORs one symbol bit: with INIT.STATE and ENABLE set and
                        // both range flags clear, flgs holds just those two bits.
                        if( _params.GetValueBoolean( "PROCESS.FLG.INIT.STATE" ) )
                        {
                            flgs |= build.GetSymbolU32( "PROCESS_CFG_FLG_INIT_STATE" );
                        }
                        if( _params.GetValueBoolean( "PROCESS.FLG.OUT.RANGE" ) )
                        {
                            flgs |= build.GetSymbolU32( "PROCESS_CFG_FLG_OUT_RANGE" );
                        }
                        if( _params.GetValueBoolean( "PROCESS.FLG.IN.RANGE" ) )
                        {
                            flgs |= build.GetSymbolU32( "PROCESS_CFG_FLG_IN_RANGE" );
                        }

                        if( _params.GetValueBoolean( "PROCESS.FLG.ENABLE" ) )
                        {
                            flgs |= build.GetSymbolU32( "PROCESS_CFG_FLG_ENABLE" );
                        }
                        else
                        {
                            // The warning does not set _buildError, so the rest of this block is
                            // still generated.
                            build.AddWarningMessage( _node.Label + " Not Enabled?", _node.Name );
                        }

                        // The flags tag is written even when the enable flag is clear. A disabled
                        // block only produces a warning.
                        build.GenerateTag( this, "cfg.process", pid, ".flags", DataHelper.ParamU8Hex( flgs ) );

                        // set "process option" params

                        if( _params.ContainsValue( "PROCESS.P1" ) )
                        {
                            // The stored value is emitted as read, so a side no pad resolved
                            // carries its 0xff marker.
                            build.GenerateTag( this, "cfg.process", pid, ".p1", _params.GetValue( "PROCESS.P1" ) );
                        }
                        if( _params.ContainsValue( "PROCESS.P2" ) )
                        {
                            build.GenerateTag( this, "cfg.process", pid, ".p2", _params.GetValue( "PROCESS.P2" ) );
                        }

                        // set "process type" and "process parameters"

                        switch( _function.Id )
                        {
                            // Each writer emits .fun, the condition flags and the parameter
                            // registers for its function; a function ID with no case here gets
                            // only .flags, .p1 and .p2.
                            case RtuProcessFunctionId.BIT:
                            {
                                runGenerateBitParams( build, pid, cid, cndflg );
                            }
                            break;

                            case RtuProcessFunctionId.AND:
                            {
                                runGenerateAndParams( build, pid, cid, cndflg );
                            }
                            break;

                            case RtuProcessFunctionId.OR:
                            {
                                runGenerateOrParams( build, pid, cid, cndflg );
                            }
                            break;

                            case RtuProcessFunctionId.CPY:
                            {
                                runGenerateCpyParams( build, pid, cid, cndflg );
                            }
                            break;

                            case RtuProcessFunctionId.CMP:
                            {
                                runGenerateCmpParams( build, pid, cid, cndflg );
                            }
                            break;

                            case RtuProcessFunctionId.THR:
                            {
                                runGenerateThrParams( build, pid, cid, cndflg );
                            }
                            break;

                            case RtuProcessFunctionId.LST:
                            {
                                runGenerateLstParams( build, pid, cid, cndflg );
                            }
                            break;

                            case RtuProcessFunctionId.GRT:
                            {
                                runGenerateGrtParams( build, pid, cid, cndflg );
                            }
                            break;

                            case RtuProcessFunctionId.POW:
                            {
                                runGeneratePowParams( build, pid, cid, cndflg );
                            }
                            break;

                            // Average and delta average share the same parameter layout.
                            case RtuProcessFunctionId.AVG:
                            case RtuProcessFunctionId.DEV:
                            {
                                runGenerateAvgParams( build, pid, cid, cndflg );
                            }
                            break;

                            case RtuProcessFunctionId.MAD:
                            {
                                runGenerateMadParams( build, pid, cid, cndflg );
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bit test writer. Encodes a mask from value 0 and a flag pattern from value 1, using two
        /// words each for 4-byte types and one word each otherwise. A type name the point model
        /// does not return leads to no tags and no message from this method.
        /// </summary>
        private void runGenerateBitParams( ProjectBuild build, int id, int cndid, uint cndflg )
        {
            int typeif = -1;
            PointDataType ptype = null;
            if( _params.ContainsValue( "PROCESS.PRM.TYPE" ) )
            {
                // The stored value is a type name looked up in the project's point model; a null
                // result skips the rest of the method.
                ptype = build.Model.Project.PointModel.GetPointType( _params.GetValue( "PROCESS.PRM.TYPE" ) );
            }
            else
            {
                // The bit test defaults to a 32-bit unsigned type when no type is stored. The
                // other typed functions default to F32.
                ptype = build.Model.Project.PointModel.GetPointType( "U32" );
            }

            if( ptype != null )
            {
                // -1 means the function has no interface for this point type, and the fallback
                // branch below is taken.
                typeif = _function.GetInterfaceId( ptype.Label );
                if( typeif != -1 )
                {
                    // Each process owns six consecutive parameter registers starting at the
                    // address of reg.prm.0.w.0. With that address at 100 and id 3, this block uses
                    // 118..123. The value is only used to label the build messages.
                    int mba = build.Model.GetTagModbusAddress( "reg.prm.0.w.0" ) + ( id * 6 );

                    // typeif, the function's interface code for this point type, is written as the
                    // process function code.
                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( (uint) typeif ) ); // process function type
                    // The condition flags tag is keyed by the condition ID, not the process ID.
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( cndflg ) ); // condition parameters | flags

                    // Mask and flag are read as unsigned values, so a stored bit pattern is used
                    // as is.
                    uint msk = _params.GetValueU32( "PROCESS.PRM.VAL", 0 );
                    uint flg = _params.GetValueU32( "PROCESS.PRM.VAL", 1 );

                    // A 4-byte type spreads mask and flags over two words each (w0..w3). Narrower
                    // types use one word each (w0, w1).
                    if( ptype.Bytes == 4 )
                    {
                        int[] wrd = new int[2];
                        // The 32-bit value is split into two 16-bit words. The first is written to
                        // the lower word index and reported as LSW.
                        ModbusHelper.SetRegDouble( msk, wrd );
                        // Word 0 gets the first element and word 1 the second, matching the LSW
                        // then MSW order of the messages below.
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd[1] ) );
                        // The same two-element array is reused; the mask words were already
                        // emitted, so overwriting it loses nothing.
                        ModbusHelper.SetRegDouble( flg, wrd );
                        build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( (uint) wrd[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( (uint) wrd[1] ) );

                        // Each message reports one register address and what it holds, advancing
                        // mba by one: with mba at 130 the four messages name 130 to 133.
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == MSK.U16.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == MSK.U16.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == FLG.U16.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == FLG.U16.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else
                    {
                        // The full 32-bit values are passed to ParamU16Hex here; no masking to 16
                        // bits is done in this method.
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( msk ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( flg ) );

                        // Two registers are reported on this path, matching the two words written
                        // above.
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == MSK.U16 " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == FLG.U16 " + _node.Label + " " + _function.Label ); mba++;
                    }
                }
                else
                {
                    // On an unsupported type the function code is 0xff and the condition flags are
                    // 0. All six parameter words are written as zero, and an error is reported.
                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( 0xff ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( 0 ) ); // condition parameters | flags

                    // This error leaves _buildError unchanged.
                    build.AddErrorMessage( _node.Label + " " + _function.Label + " Function Type Error", _node.Name );
                    build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( 0 ) );
                }
            }
        }

        /// <summary>
        /// AND writer. Two mask and flag pairs, one word each, go into words 0 to 3; words 4 and 5
        /// are written only in the fallback.
        /// </summary>
        private void runGenerateAndParams( ProjectBuild build, int id, int cndid, uint cndflg )
        {
            // AND and OR always use the U16 interface and ignore PROCESS.PRM.TYPE.
            int typeif = _function.GetInterfaceId( "U16" );
            if( typeif != -1 )
            {
                // Register address for the messages: with reg.prm.0.w.0 at 100 and process index
                // 2, mba starts at 112.
                int mba = build.Model.GetTagModbusAddress( "reg.prm.0.w.0" ) + ( id * 6 );

                build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( (uint) typeif ) ); // process function type
                build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( cndflg ) ); // condition parameters | flags

                // Values 0 and 1 are the first mask and flag pair, and values 2 and 3 the second
                // pair. Each is written as one 16-bit word.
                uint msk1 = _params.GetValueU32( "PROCESS.PRM.VAL", 0 );
                uint flg1 = _params.GetValueU32( "PROCESS.PRM.VAL", 1 );
                build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( msk1 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( flg1 ) );

                uint msk2 = _params.GetValueU32( "PROCESS.PRM.VAL", 2 );
                uint flg2 = _params.GetValueU32( "PROCESS.PRM.VAL", 3 );
                build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( msk2 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( flg2 ) );

                // The four messages name mba to mba plus 3, for example 112 to 115, in the order
                // mask 1, flag 1, mask 2, flag 2.
                build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == MSK1.U16 " + _node.Label + " " + _function.Label ); mba++;
                build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == FLG1.U16 " + _node.Label + " " + _function.Label ); mba++;
                build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == MSK2.U16 " + _node.Label + " " + _function.Label ); mba++;
                build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == FLG2.U16 " + _node.Label + " " + _function.Label ); mba++;
            }
            else
            {
                // The fallback matches the other writers: function code 0xff, zero condition
                // flags, an error message and six zero words.
                build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( 0xff ) ); // process function type
                build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( 0 ) ); // condition parameters | flags

                build.AddErrorMessage( _node.Label + " " + _function.Label + " Function Type Error", _node.Name );
                build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( 0 ) );
            }
        }

        /// <summary>
        /// OR writer; its body matches the AND writer, with the same U16 lookup and layout, and the
        /// resulting .fun value comes from this block's function object.
        /// </summary>
        private void runGenerateOrParams( ProjectBuild build, int id, int cndid, uint cndflg )
        {
            int typeif = _function.GetInterfaceId( "U16" );
            if( typeif != -1 )
            {
                int mba = build.Model.GetTagModbusAddress( "reg.prm.0.w.0" ) + ( id * 6 );

                build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( (uint) typeif ) ); // process function type
                build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( cndflg ) ); // condition parameters | flags

                // Values 0 to 3 give mask 1, flag 1, mask 2 and flag 2 in words 0 to 3, one word
                // each.
                uint msk1 = _params.GetValueU32( "PROCESS.PRM.VAL", 0 );
                uint flg1 = _params.GetValueU32( "PROCESS.PRM.VAL", 1 );
                build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( msk1 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( flg1 ) );

                uint msk2 = _params.GetValueU32( "PROCESS.PRM.VAL", 2 );
                uint flg2 = _params.GetValueU32( "PROCESS.PRM.VAL", 3 );
                build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( msk2 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( flg2 ) );

                build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == MSK1.U16 " + _node.Label + " " + _function.Label ); mba++;
                build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == FLG1.U16 " + _node.Label + " " + _function.Label ); mba++;
                build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == MSK2.U16 " + _node.Label + " " + _function.Label ); mba++;
                build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == FLG2.U16 " + _node.Label + " " + _function.Label ); mba++;
            }
            else
            {
                build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( 0xff ) ); // process function type
                build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( 0 ) ); // condition parameters | flags

                build.AddErrorMessage( _node.Label + " " + _function.Label + " Function Type Error", _node.Name );
                build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( 0 ) );
                build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( 0 ) );
            }
        }

        /// <summary>
        /// Copy writer. Encodes one value from slot 0 as float or integer words depending on the
        /// point type; an unknown type name gives a Data Type Error and no tags.
        /// </summary>
        private void runGenerateCpyParams( ProjectBuild build, int id, int cndid, uint cndflg )
        {
            int typeif = -1;
            PointDataType ptype = null;
            if( _params.ContainsValue( "PROCESS.PRM.TYPE" ) )
            {
                ptype = build.Model.Project.PointModel.GetPointType( _params.GetValue( "PROCESS.PRM.TYPE" ) );
            }
            else
            {
                ptype = build.Model.Project.PointModel.GetPointType( "F32" );
            }

            if( ptype != null )
            {
                typeif = _function.GetInterfaceId( ptype.Label );
                if( typeif != -1 )
                {
                    int mba = build.Model.GetTagModbusAddress( "reg.prm.0.w.0" ) + ( id * 6 );

                    // The .fun and condition flag tags are written before the value encoding, so
                    // they are present even for a type matching none of the three size branches
                    // below.
                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( (uint) typeif ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( cndflg ) ); // condition parameters | flags

                    // Threshold values are kept as decimal. The cast to float rounds to the
                    // nearest float, and integer types are sent as two's complement, so a negative
                    // value gives its 32 or 16 bit pattern.
                    decimal thr1 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 0 );

                    // Floating types are checked before size, so a 4-byte float goes through the
                    // float encoder and not the integer one.
                    if( ptype.IsFloating )
                    {
                        int[] wrd = new int[2];
                        // The decimal is converted to the nearest float first, so 12.5 is exact
                        // while 0.1 becomes the closest float value before encoding.
                        ModbusHelper.SetRegFloat( (float) thr1, wrd );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd[1] ) );

                        // Two messages, for the low and high words of the float, at mba and mba
                        // plus 1.
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 4 )
                    {
                        int[] wrd = new int[2];
                        // The decimal-to-long conversion drops the fraction toward zero, so 3.9
                        // becomes 3 and -1.7 becomes -1, which the unchecked cast turns into
                        // 0xFFFFFFFF. A value outside the long range throws OverflowException,
                        // since the decimal conversion checks range even inside unchecked.
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) thr1 ), wrd );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd[1] ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 2 )
                    {
                        // A 2-byte type takes a single word. Words 1..5 are not written on this
                        // path.
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) thr1 ) ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S16 " + _node.Label + " " + _function.Label ); mba++;
                    }
                }
                else
                {
                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( 0xff ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( 0 ) ); // condition parameters | flags

                    // Unlike an unknown type name, a known type without an interface still
                    // produces the placeholder tags around this message.
                    build.AddErrorMessage( _node.Label + " " + _function.Label + " Function Type Error", _node.Name );
                    build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( 0 ) );
                }
            }
            else
            {
                // An unknown type name stops here without writing any function or parameter tags.
                build.AddErrorMessage( _node.Label + " " + _function.Label + " Data Type Error", _node.Name );
            }
        }

        /// <summary>
        /// Compare writer. Same type choice and threshold encoding as the copy writer: one value
        /// from slot 0, in two words for 4-byte types and one word for 2-byte types.
        /// </summary>
        private void runGenerateCmpParams( ProjectBuild build, int id, int cndid, uint cndflg )
        {
            int typeif = -1;
            PointDataType ptype = null;
            if( _params.ContainsValue( "PROCESS.PRM.TYPE" ) )
            {
                ptype = build.Model.Project.PointModel.GetPointType( _params.GetValue( "PROCESS.PRM.TYPE" ) );
            }
            else
            {
                ptype = build.Model.Project.PointModel.GetPointType( "F32" );
            }

            if( ptype != null )
            {
                typeif = _function.GetInterfaceId( ptype.Label );
                if( typeif != -1 )
                {
                    int mba = build.Model.GetTagModbusAddress( "reg.prm.0.w.0" ) + ( id * 6 );

                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( (uint) typeif ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( cndflg ) ); // condition parameters | flags

                    // Only slot 0 is read for this function.
                    decimal thr1 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 0 );
                    if( ptype.IsFloating )
                    {
                        int[] wrd = new int[2];
                        // A float type uses words 0 and 1 for the threshold regardless of its byte
                        // size, because IsFloating is tested first.
                        ModbusHelper.SetRegFloat( (float) thr1, wrd );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd[1] ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 4 )
                    {
                        int[] wrd = new int[2];
                        // With a stored threshold of -100 the 32-bit value encoded is 0xFFFFFF9C,
                        // spread over words 0 and 1.
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) thr1 ), wrd );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd[1] ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 2 )
                    {
                        // A 2-byte type puts the threshold in word 0 only: 300 is written as 300
                        // and -300 as 65236.
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) thr1 ) ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S16 " + _node.Label + " " + _function.Label ); mba++;
                    }
                }
                else
                {
                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( 0xff ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( 0 ) ); // condition parameters | flags

                    build.AddErrorMessage( _node.Label + " " + _function.Label + " Function Type Error", _node.Name );
                    build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( 0 ) );
                }
            }
            else
            {
                // When the point type cannot be found, this message is the only output; no .fun or
                // condition flags tag is written.
                build.AddErrorMessage( _node.Label + " " + _function.Label + " Data Type Error", _node.Name );
            }
        }

        /// <summary>
        /// Threshold writer. Encodes a threshold from slot 0 and a hysteresis from slot 1, two
        /// words each for 4-byte types or one word each for 2-byte types.
        /// </summary>
        private void runGenerateThrParams( ProjectBuild build, int id, int cndid, uint cndflg )
        {
            int typeif = -1;
            PointDataType ptype = null;
            if( _params.ContainsValue( "PROCESS.PRM.TYPE" ) )
            {
                ptype = build.Model.Project.PointModel.GetPointType( _params.GetValue( "PROCESS.PRM.TYPE" ) );
            }
            else
            {
                ptype = build.Model.Project.PointModel.GetPointType( "F32" );
            }

            if( ptype != null )
            {
                typeif = _function.GetInterfaceId( ptype.Label );
                if( typeif != -1 )
                {
                    int mba = build.Model.GetTagModbusAddress( "reg.prm.0.w.0" ) + ( id * 6 );

                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( (uint) typeif ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( cndflg ) ); // condition parameters | flags

                    // Value 0 is the threshold and value 1 the hysteresis, in words 0-1 and 2-3
                    // for 4-byte types.
                    decimal thr1 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 0 );
                    decimal thr2 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 1 );
                    if( ptype.IsFloating )
                    {
                        int[] wrd1 = new int[2];
                        // Each value gets its own array, so the threshold words come from wrd1 and
                        // the hysteresis words from wrd2.
                        ModbusHelper.SetRegFloat( (float) thr1, wrd1 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd1[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd1[1] ) );
                        int[] wrd2 = new int[2];
                        ModbusHelper.SetRegFloat( (float) thr2, wrd2 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( (uint) wrd2[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( (uint) wrd2[1] ) );

                        // Four messages: with mba at 112 they name 112 and 113 for the threshold
                        // and 114 and 115 for the hysteresis.
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == HYS.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == HYS.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 4 )
                    {
                        int[] wrd1 = new int[2];
                        // A fractional threshold such as 25.8 becomes 25 here, since the
                        // conversion truncates toward zero.
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) thr1 ), wrd1 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd1[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd1[1] ) );
                        int[] wrd2 = new int[2];
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) thr2 ), wrd2 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( (uint) wrd2[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( (uint) wrd2[1] ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == HYS.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == HYS.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 2 )
                    {
                        // With threshold 100 and hysteresis -5, word 0 carries 100 and word 1
                        // carries 65531.
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) thr1 ) ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) thr2 ) ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S16 " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == HYS.S16 " + _node.Label + " " + _function.Label ); mba++;
                    }
                }
                else
                {
                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( 0xff ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( 0 ) ); // condition parameters | flags

                    build.AddErrorMessage( _node.Label + " " + _function.Label + " Function Type Error", _node.Name );
                    build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( 0 ) );
                }
            }
            else
            {
                build.AddErrorMessage( _node.Label + " " + _function.Label + " Data Type Error", _node.Name );
            }
        }

        /// <summary>
        /// LST writer, sharing its threshold and two-weight layout with the GRT writer; values come
        /// from slots 0 to 2.
        /// </summary>
        private void runGenerateLstParams( ProjectBuild build, int id, int cndid, uint cndflg )
        {
            int typeif = -1;
            PointDataType ptype = null;
            if( _params.ContainsValue( "PROCESS.PRM.TYPE" ) )
            {
                ptype = build.Model.Project.PointModel.GetPointType( _params.GetValue( "PROCESS.PRM.TYPE" ) );
            }
            else
            {
                ptype = build.Model.Project.PointModel.GetPointType( "F32" );
            }

            if( ptype != null )
            {
                typeif = _function.GetInterfaceId( ptype.Label );
                if( typeif != -1 )
                {
                    int mba = build.Model.GetTagModbusAddress( "reg.prm.0.w.0" ) + ( id * 6 );

                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( (uint) typeif ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( cndflg ) ); // condition parameters | flags

                    // Threshold and two weights fill all six words for 4-byte types, or words 0..2
                    // for 2-byte types.
                    decimal thr1 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 0 );
                    decimal wg1 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 1 );
                    decimal wg2 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 2 );
                    if( ptype.IsFloating )
                    {
                        int[] wrd1 = new int[2];
                        // Threshold in words 0 and 1, first weight in 2 and 3, second weight in 4
                        // and 5, each pair from its own float encoding.
                        ModbusHelper.SetRegFloat( (float) thr1, wrd1 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd1[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd1[1] ) );
                        int[] wrd2 = new int[2];
                        ModbusHelper.SetRegFloat( (float) wg1, wrd2 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( (uint) wrd2[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( (uint) wrd2[1] ) );
                        int[] wrd3 = new int[2];
                        ModbusHelper.SetRegFloat( (float) wg2, wrd3 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( (uint) wrd3[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( (uint) wrd3[1] ) );

                        // Six messages cover every parameter register of the process, for example
                        // 124 to 129 when mba starts at 124.
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 4 )
                    {
                        int[] wrd1 = new int[2];
                        // Each of the three values is truncated toward zero before the unchecked
                        // cast, so a weight of 0.5 becomes 0 here.
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) thr1 ), wrd1 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd1[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd1[1] ) );
                        int[] wrd2 = new int[2];
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) wg1 ), wrd2 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( (uint) wrd2[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( (uint) wrd2[1] ) );
                        int[] wrd3 = new int[2];
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) wg2 ), wrd3 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( (uint) wrd3[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( (uint) wrd3[1] ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 2 )
                    {
                        // The three values take one word each: a threshold of 10 and weights of 2
                        // and -1 give 10, 2 and 65535.
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) thr1 ) ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) wg1 ) ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) wg2 ) ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S16 " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.S16 " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.S16 " + _node.Label + " " + _function.Label ); mba++;
                    }
                }
                else
                {
                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( 0xff ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( 0 ) ); // condition parameters | flags

                    build.AddErrorMessage( _node.Label + " " + _function.Label + " Function Type Error", _node.Name );
                    build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( 0 ) );
                }
            }
            else
            {
                build.AddErrorMessage( _node.Label + " " + _function.Label + " Data Type Error", _node.Name );
            }
        }

        /// <summary>
        /// GRT writer, identical in layout to the LST writer: threshold and two weights from slots
        /// 0 to 2, with the interface code coming from this block's function.
        /// </summary>
        private void runGenerateGrtParams( ProjectBuild build, int id, int cndid, uint cndflg )
        {
            int typeif = -1;
            PointDataType ptype = null;
            if( _params.ContainsValue( "PROCESS.PRM.TYPE" ) )
            {
                ptype = build.Model.Project.PointModel.GetPointType( _params.GetValue( "PROCESS.PRM.TYPE" ) );
            }
            else
            {
                ptype = build.Model.Project.PointModel.GetPointType( "F32" );
            }

            if( ptype != null )
            {
                typeif = _function.GetInterfaceId( ptype.Label );
                if( typeif != -1 )
                {
                    int mba = build.Model.GetTagModbusAddress( "reg.prm.0.w.0" ) + ( id * 6 );

                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( (uint) typeif ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( cndflg ) ); // condition parameters | flags

                    decimal thr1 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 0 );
                    decimal wg1 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 1 );
                    decimal wg2 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 2 );
                    if( ptype.IsFloating )
                    {
                        int[] wrd1 = new int[2];
                        // Encoded in the same order as LST: threshold, weight 1 and weight 2 in
                        // word pairs 0 and 1, 2 and 3, 4 and 5.
                        ModbusHelper.SetRegFloat( (float) thr1, wrd1 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd1[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd1[1] ) );
                        int[] wrd2 = new int[2];
                        ModbusHelper.SetRegFloat( (float) wg1, wrd2 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( (uint) wrd2[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( (uint) wrd2[1] ) );
                        int[] wrd3 = new int[2];
                        ModbusHelper.SetRegFloat( (float) wg2, wrd3 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( (uint) wrd3[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( (uint) wrd3[1] ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.F32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 4 )
                    {
                        int[] wrd1 = new int[2];
                        // A threshold of -1 is written as the 32-bit pattern 0xFFFFFFFF across
                        // words 0 and 1, like the other integer writers.
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) thr1 ), wrd1 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd1[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd1[1] ) );
                        int[] wrd2 = new int[2];
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) wg1 ), wrd2 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( (uint) wrd2[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( (uint) wrd2[1] ) );
                        int[] wrd3 = new int[2];
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) wg2 ), wrd3 );
                        build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( (uint) wrd3[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( (uint) wrd3[1] ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 2 )
                    {
                        // Words 0 to 2 hold the three values; words 3 to 5 are not written on this
                        // path.
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) thr1 ) ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) wg1 ) ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) wg2 ) ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S16 " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG1.S16 " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == WG2.S16 " + _node.Label + " " + _function.Label ); mba++;
                    }
                }
                else
                {
                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( 0xff ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( 0 ) ); // condition parameters | flags

                    build.AddErrorMessage( _node.Label + " " + _function.Label + " Function Type Error", _node.Name );
                    build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( 0 ) );
                }
            }
            else
            {
                build.AddErrorMessage( _node.Label + " " + _function.Label + " Data Type Error", _node.Name );
            }
        }

        /// <summary>
        /// POW writer. One value from slot 0 is encoded the same way as the copy writer's
        /// threshold.
        /// </summary>
        private void runGeneratePowParams( ProjectBuild build, int id, int cndid, uint cndflg )
        {
            int typeif = -1;
            PointDataType ptype = null;
            if( _params.ContainsValue( "PROCESS.PRM.TYPE" ) )
            {
                ptype = build.Model.Project.PointModel.GetPointType( _params.GetValue( "PROCESS.PRM.TYPE" ) );
            }
            else
            {
                ptype = build.Model.Project.PointModel.GetPointType( "F32" );
            }

            if( ptype != null )
            {
                typeif = _function.GetInterfaceId( ptype.Label );
                if( typeif != -1 )
                {
                    int mba = build.Model.GetTagModbusAddress( "reg.prm.0.w.0" ) + ( id * 6 );

                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( (uint) typeif ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( cndflg ) ); // condition parameters | flags

                    decimal thr1 = _params.GetValueDecimal( "PROCESS.PRM.VAL", 0 );
                    if( ptype.IsFloating )
                    {
                        int[] wrd = new int[2];
                        ModbusHelper.SetRegFloat( (float) thr1, wrd );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd[1] ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.F32.LSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 4 )
                    {
                        int[] wrd = new int[2];
                        // With a stored value of 2 the words encode the 32-bit value 2; fractional
                        // values lose their fraction first.
                        ModbusHelper.SetRegDouble( unchecked( (uint) (long) thr1 ), wrd );
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( (uint) wrd[0] ) );
                        build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( (uint) wrd[1] ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.LSW " + _node.Label + " " + _function.Label ); mba++;
                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S32.MSW " + _node.Label + " " + _function.Label ); mba++;
                    }
                    else if( ptype.Bytes == 2 )
                    {
                        // A 2-byte type writes word 0 only, with the same ushort narrowing as the
                        // other writers.
                        build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( unchecked( (uint) (ushort) (long) thr1 ) ) );

                        build.AddMessage( "RTU Modbus Slave" + mba.ToString( ) + " == THR.S16 " + _node.Label + " " + _function.Label ); mba++;
                    }
                }
                else
                {
                    build.GenerateTag( this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex( 0xff ) ); // process function type
                    build.GenerateTag( this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex( 0 ) ); // condition parameters | flags

                    build.AddErrorMessage( _node.Label + " " + _function.Label + " Function Type Error", _node.Name );
                    build.GenerateTag( this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex( 0 ) );
                    build.GenerateTag( this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex( 0 ) );
                }
            }
            else
            {
                build.AddErrorMessage( _node.Label + " " + _function.Label + " Data Type Error", _node.Name );
            }
        }

        /// <summary>
        /// Writer shared by AVG and DEV. Encodes one value from slot 0 the same way as the copy
        /// writer.
        /// </summary>
        private void runGenerateAvgParams(ProjectBuild build, int id, int cndid, uint cndflg)
        {
            int typeif = -1;
            PointDataType ptype = null;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                ptype = build.Model.Project.PointModel.GetPointType(_params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                ptype = build.Model.Project.PointModel.GetPointType("F32");
            }

            if (ptype != null)
            {
                typeif = _function.GetInterfaceId(ptype.Label);
                if (typeif != -1)
                {
                    int mba = build.Model.GetTagModbusAddress("reg.prm.0.w.0") + (id * 6);

                    build.GenerateTag(this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex((uint)typeif)); // process function type
                    build.GenerateTag(this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex(cndflg)); // condition parameters | flags

                    decimal thr1 = _params.GetValueDecimal("PROCESS.PRM.VAL", 0);

                    if (ptype.IsFloating)
                    {
                        int[] wrd = new int[2];
                        ModbusHelper.SetRegFloat((float)thr1, wrd);
                        build.GenerateTag(this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex((uint)wrd[0]));
                        build.GenerateTag(this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex((uint)wrd[1]));

                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.F32.LSW " + _node.Label + " " + _function.Label); mba++;
                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.F32.MSW " + _node.Label + " " + _function.Label); mba++;
                    }
                    else if (ptype.Bytes == 4)
                    {
                        int[] wrd = new int[2];
                        // A value of 60.9 is written as 60, since the fraction is dropped before
                        // the cast.
                        ModbusHelper.SetRegDouble(unchecked((uint)(long)thr1), wrd);
                        build.GenerateTag(this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex((uint)wrd[0]));
                        build.GenerateTag(this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex((uint)wrd[1]));

                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.S32.LSW " + _node.Label + " " + _function.Label); mba++;
                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.S32.MSW " + _node.Label + " " + _function.Label); mba++;
                    }
                    else if (ptype.Bytes == 2)
                    {
                        // Only word 0 is written for a 2-byte type, and one message names it.
                        build.GenerateTag(this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex(unchecked((uint)(ushort)(long)thr1)));

                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.S16 " + _node.Label + " " + _function.Label); mba++;
                    }
                }
                else
                {
                    build.GenerateTag(this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex(0xff)); // process function type
                    build.GenerateTag(this, "cfg.ev", ".cnd_flags", cndid, DataHelper.ParamU8Hex(0)); // condition parameters | flags

                    build.AddErrorMessage(_node.Label + " " + _function.Label + " Function Type Error", _node.Name);
                    build.GenerateTag(this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex(0));
                }
            }
            else
            {
                build.AddErrorMessage(_node.Label + " " + _function.Label + " Data Type Error", _node.Name);
            }
        }

        /// <summary>
        /// MAD writer. Encodes one value from slot 0 like the copy writer, but emits a condition
        /// flags tag for each output pad instead of one.
        /// </summary>
        private void runGenerateMadParams(ProjectBuild build, int id, int cndid, uint cndflg)
        {
            int typeif = -1;
            PointDataType ptype = null;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                ptype = build.Model.Project.PointModel.GetPointType(_params.GetValue("PROCESS.PRM.TYPE"));
            }
            else
            {
                ptype = build.Model.Project.PointModel.GetPointType("F32");
            }

            if (ptype != null)
            {
                typeif = _function.GetInterfaceId(ptype.Label);
                if (typeif != -1)
                {
                    int mba = build.Model.GetTagModbusAddress("reg.prm.0.w.0") + (id * 6);

                    // The loop below reads OUT.PADS on each iteration, so the number of flag tags
                    // follows the stored count rather than the node's live pads.
                    build.GenerateTag(this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex((uint)typeif)); // process function type
                    // One condition flag tag is written per output pad, using consecutive
                    // condition IDs from cid. This matches the consecutive CND.ID values assigned
                    // in the link pass.
                    for (int cnt = 0; cnt < _params.GetValueS32("OUT.PADS"); cnt++)
                    {
                        // cndid is advanced here, so each output pad's condition gets its own flag
                        // tag.
                        build.GenerateTag(this, "cfg.ev", ".cnd_flags", cndid++, DataHelper.ParamU8Hex(cndflg)); // condition parameters | flags
                    }

                    decimal thr1 = _params.GetValueDecimal("PROCESS.PRM.VAL", 0);

                    if (ptype.IsFloating)
                    {
                        int[] wrd = new int[2];
                        // The threshold goes to words 0 and 1 exactly as in the average writer;
                        // only the condition tags differ.
                        ModbusHelper.SetRegFloat((float)thr1, wrd);
                        build.GenerateTag(this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex((uint)wrd[0]));
                        build.GenerateTag(this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex((uint)wrd[1]));

                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.F32.LSW " + _node.Label + " " + _function.Label); mba++;
                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.F32.MSW " + _node.Label + " " + _function.Label); mba++;
                    }
                    else if (ptype.Bytes == 4)
                    {
                        int[] wrd = new int[2];
                        ModbusHelper.SetRegDouble(unchecked((uint)(long)thr1), wrd);
                        build.GenerateTag(this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex((uint)wrd[0]));
                        build.GenerateTag(this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex((uint)wrd[1]));

                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.S32.LSW " + _node.Label + " " + _function.Label); mba++;
                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.S32.MSW " + _node.Label + " " + _function.Label); mba++;
                    }
                    else if (ptype.Bytes == 2)
                    {
                        build.GenerateTag(this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex(unchecked((uint)(ushort)(long)thr1)));

                        build.AddMessage("RTU Modbus Slave" + mba.ToString() + " == THR.S16 " + _node.Label + " " + _function.Label); mba++;
                    }
                }
                else
                {
                    build.GenerateTag(this, "cfg.process", id, ".fun", DataHelper.ParamU8Hex(0xff)); // process function type
                    // The fallback also writes one zero flags tag per output pad over the same
                    // condition IDs: with OUT.PADS 3 and cid 14, tags for 14, 15 and 16 get 0.
                    for (int cnt = 0; cnt < _params.GetValueS32("OUT.PADS"); cnt++)
                    {
                        build.GenerateTag(this, "cfg.ev", ".cnd_flags", cndid++, DataHelper.ParamU8Hex(0)); // condition parameters | flags
                    }

                    build.AddErrorMessage(_node.Label + " " + _function.Label + " Function Type Error", _node.Name);
                    build.GenerateTag(this, "reg.prm", id, ".w", 0, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 1, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 2, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 3, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 4, DataHelper.ParamU16Hex(0));
                    build.GenerateTag(this, "reg.prm", id, ".w", 5, DataHelper.ParamU16Hex(0));
                }
            }
            else
            {
                // An unknown type name stops here with this message only, so no condition flags
                // tags are written for any output pad.
                build.AddErrorMessage(_node.Label + " " + _function.Label + " Data Type Error", _node.Name);
            }
        }
        #endregion
    }
}
