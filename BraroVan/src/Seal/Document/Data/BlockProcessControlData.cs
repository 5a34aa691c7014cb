/*
 * Keeps the data for one process-control graph node: it owns the node's parameter list, mirrors
 * the node's two info lines into cached descriptions, flags the node in error when its linked
 * variables do not fit the chosen function, and opens the matching edit dialog. The build calls
 * Generate once per pass. Start resets per-build state, Assign1 nulls the record parameters, one
 * of LinkLevel1 or LinkLevel2 turns linked variables into point codes and claims a PRC record with
 * condition codes, and GenerateLevel3 emits tags from that record. _buildError and _wrapper carry
 * results from pass to pass, so the passes must run in that order.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Seal.Document;
using Seal.Rtu;
using Seal.Elements;
using Seal.Elements.Block;
using Seal.Elements.Block.Factory;
using Seal.Workspace;
using Seal.GraphModel;
using Seal.Document.Variables;
using Seal.Document.RtuWrappers;
using Seal.Windows.Edit;
using Seal.Windows.Viewer;
using Seal.Properties;

namespace Seal.Document.Data
{
    /// <summary>
    /// All per-node settings live in _params, keyed by name and an optional index. The viewer
    /// methods, the error checks and the build passes below share state through that list rather
    /// than through extra fields, so a key spelled differently in one place silently reads as unset
    /// in another.
    /// </summary>
    public class BlockProcessControlData : IElementData, IComparable<IElementData>
    {
        #region fields

        /// <summary>
        /// The graph node this data belongs to, used for pads, links, info lines and the error
        /// flag. Remove sets it to null.
        /// </summary>
        GraphNode _node;
        /// <summary>
        /// The PRC process record claimed during the link pass. runStart resets it to null for
        /// every build, and runGenerate emits tags only when it is set.
        /// </summary>
        CtrlProcessWrapper _wrapper;
        /// <summary>
        /// Looked up once in the constructor and read only by checkDataLogger.
        /// </summary>
        IElementData _dataLOG;
        /// <summary>
        /// Drives every per-function decision here: which edit form opens, which link check runs,
        /// and which link pass resolves the node during a build.
        /// </summary>
        BaseProcessFunctionWrapper _function;
        /// <summary>
        /// The sort key used by CompareTo, built once in the constructor from the process weight,
        /// the function key code and the name index.
        /// </summary>
        DataOrderTopic _ordertopic;
        DataNameTopic _nametopic;
        DataLabelTopic _labeltopic;
        /// <summary>
        /// Cached description texts, built lazily by the properties below and dropped by updateInfo
        /// and Remove.
        /// </summary>
        string _shortDescription;
        string _longDescription;
        /// <summary>
        /// Copies of the node's info lines as last seen by updateInfo. They feed ShortDescription,
        /// and comparing them with the node's lines tells updateInfo whether the caches are stale.
        /// </summary>
        string _info1;
        string _info2;
        /// <summary>
        /// Created empty in the constructor. This class only clears or removes it and never adds
        /// entries.
        /// </summary>
        ElementDataReferenceList _refs;
        /// <summary>
        /// The parameter list for this node. Keys registered with AddBuild are filled by the build
        /// passes, and keys registered with AddConfig hold the block's settings and saved view
        /// state.
        /// </summary>
        ElementDataParamList _params;
        /// <summary>
        /// Set in runStart and raised by any failure in the link resolvers. Every later step tests
        /// it first, so one failure stops the node from taking a record or emitting tags.
        /// </summary>
        bool _buildError;

        #endregion

        #region constructor

        /// <summary>
        /// Builds the data for a new process node. It keeps the node and function, seeds the info
        /// lines from the function label, computes the sort key, and registers every parameter key
        /// with no value. The Contains and ContainsValue tests elsewhere can then tell a registered
        /// key from one that has a value. Event wiring and pad setup happen later, in Init.
        /// </summary>
        public BlockProcessControlData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic, BaseProcessFunctionWrapper function)
        {
            _node = node;
            _function = function;
            // The LOG block data, if present, is used only to warn that the logger is disabled
            // when a loggable function is placed.
            _dataLOG = _node.Graph.Document.GetData("LOG");

            if (function != null)
            {
                // The info copies are seeded here, so ShortDescription can use the three-argument
                // format before Init runs. For a function whose label is L, it gets the node
                // label, L and UNDEF.
                _info1 = function.Label;
                _info2 = "UNDEF";
                // The node's own lines are filled only while they are still null, so a node that
                // already carries info lines keeps them. Init later runs updateInfo, which copies
                // whichever lines the node ends up with.
                if (node.InfoLine1 == null) node.InfoLine1 = function.Label;
                if (node.InfoLine2 == null) node.InfoLine2 = "UNDEF";
            }

            _nametopic = nametopic;
            _labeltopic = labeltopic;
            // The order key sorts process nodes by process weight, then function code, then name
            // index. This dereferences function, so a null function throws here even though the
            // block above allows null.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_PROCESS, (int)function.FunctionKeyCode, _nametopic.Index, 0);

            _refs = new ElementDataReferenceList();

            _params = new ElementDataParamList();
            // These AddBuild keys are the ones runAssign nulls in Assign1 and the link passes
            // fill: the PRC record index, one condition code per range slot, and up to six point
            // codes.
            _params.AddBuild("PROCESS.IDX", null);
            // One CND.IDX slot is created per possible range entry, up to MAX_RANGE. The build
            // later fills only as many slots as it needs.
            for (int i = 0; i < BlockProcessControlCreator.MAX_RANGE; i++) _params.AddBuild("CND.IDX", i, null);
            // PROCESS.P1 to P6 take point codes from the resolvers, written with SetValueU8Hex.
            // Which slot holds an input and which an output depends on the function's
            // out-signature.
            _params.AddBuild("PROCESS.P1", null);
            _params.AddBuild("PROCESS.P2", null);
            _params.AddBuild("PROCESS.P3", null);
            _params.AddBuild("PROCESS.P4", null);
            _params.AddBuild("PROCESS.P5", null);
            _params.AddBuild("PROCESS.P6", null);

            // INFO1 and INFO2 save the two node info lines. The SetViewerControl methods write
            // them, and Init restores them onto the node.
            _params.AddConfig("INFO1", null);
            _params.AddConfig("INFO2", null);

            // IN.PADS and OUT.PADS hold the pad counts. Init writes them once from the node, and
            // after that they override the node's own count. OUT.PADS sizes the condition codes of
            // a range return, and IN.PADS bounds the range input checks.
            _params.AddConfig("IN.PADS", null);
            _params.AddConfig("OUT.PADS", null);

            // PROCESS.PRM.TYPE gates every error check below: while it holds no value, the check
            // leaves the node in error. The update methods write PROCESS.FLG.ENABLE together with
            // it.
            _params.AddConfig("PROCESS.CONDITION", null);
            _params.AddConfig("PROCESS.FLG.ENABLE", null);
            _params.AddConfig("PROCESS.FLG.INIT.STATE", null);
            _params.AddConfig("PROCESS.FLG.IN.RANGE", null);
            _params.AddConfig("PROCESS.FLG.CND.RANGE", null);
            _params.AddConfig("PROCESS.FLG.OUT.RANGE", null);
            _params.AddConfig("PROCESS.PRM.TYPE", null);
            _params.AddConfig("PROCESS.PRM.OPT", null);

            // PROCESS.PRM.VAL is one key with six indexed slots, 0 to 5, registered the same way
            // as the indexed CND.IDX slots above.
            _params.AddConfig("PROCESS.PRM.VAL", 0, null);
            _params.AddConfig("PROCESS.PRM.VAL", 1, null);
            _params.AddConfig("PROCESS.PRM.VAL", 2, null);
            _params.AddConfig("PROCESS.PRM.VAL", 3, null);
            _params.AddConfig("PROCESS.PRM.VAL", 4, null);
            _params.AddConfig("PROCESS.PRM.VAL", 5, null);

            // This runs inside the constructor, so placing a loggable function while the logger is
            // disabled shows a modal warning right away.
            checkDataLogger();
        }

        #endregion

        #region interface IElementData

        /// <summary>
        /// Both properties return the live references, and both become null after Remove.
        /// </summary>
        public GraphNode Node { get { return _node; } }
        public BaseProcessFunctionWrapper Function { get { return _function; } }
        /// <summary>
        /// The name topic's class name. The link resolvers below read this same property on
        /// neighbouring blocks and compare it with strings such as BLK.VAR to decide how to read
        /// their point codes.
        /// </summary>
        public string Interface { get { return _nametopic.ClassName; } }

        /// <summary>
        /// Computed once in the constructor and never rebuilt by this class.
        /// </summary>
        public DataOrderTopic OrderTopic { get { return _ordertopic; } }

        /// <summary>
        /// Name and Label are read through the topics on every call, so a custom label set by
        /// SetViewerControl or SetViewerLabel shows up here at once.
        /// </summary>
        public string Name { get { return _nametopic.Name; } }

        public string Label { get { return _labeltopic.Label; } }

        /// <summary>
        /// The resource format strings receive the node label first, then whichever info lines are
        /// set. For example, with _info1 null and _info2 equal to UNDEF, the two-argument format
        /// gets the label and UNDEF.
        /// </summary>
        public string ShortDescription
        {
            get
            {
                // The description is built lazily and cached. updateInfo resets it to null
                // whenever either info line changes.
                if (_shortDescription == null)
                {
                    // The format is chosen by which info lines are set: three arguments when both
                    // are set, two when only one is set, one when neither is.
                    if (_info1 != null && _info2 != null)
                    {
                        _shortDescription = string.Format(Resources.FormatProcessControlBlockShort3Description, _labeltopic.Label, _info1, _info2);
                    }
                    else if (_info1 != null)
                    {
                        _shortDescription = string.Format(Resources.FormatProcessControlBlockShort2Description, _labeltopic.Label, _info1);
                    }
                    else if (_info2 != null)
                    {
                        _shortDescription = string.Format(Resources.FormatProcessControlBlockShort2Description, _labeltopic.Label, _info2);
                    }
                    else
                    {
                        _shortDescription = string.Format(Resources.FormatProcessControlBlockShort1Description, _labeltopic.Label);
                    }
                }
                return _shortDescription;
            }
        }

        /// <summary>
        /// Built on first read from ShortDescription, which may itself be built at that moment.
        /// updateInfo and Remove drop both caches together.
        /// </summary>
        public string LongDescription 
        {
            get
            {
                if (_longDescription == null)
                {
                    // The long description wraps the short one, so it must be cleared together
                    // with it.
                    _longDescription = string.Format(Resources.FormatProcessControlBlockLongDescription, ShortDescription);
                }
                return _longDescription;
            }
        }

        /// <summary>
        /// References and Params hand out the lists themselves, so callers such as edit forms
        /// change this node's state directly through them.
        /// </summary>
        public ElementDataReferenceList References { get { return _refs; } }
        public ElementDataParamList Params { get { return _params; } }

        /// <summary>
        /// Attaches the data to its node after construction. It subscribes to link changes, settles
        /// the pad counts and info lines from saved parameters or from the node, then enables the
        /// pads, runs the error check and repaints once.
        /// </summary>
        public void Init()
        {
            // The link handler re-runs the type checks whenever a wire changes. Remove detaches it
            // again.
            _node.LinkUpdateEvent += new GraphNodeUpdateEventHandler(links_UpdateEvent);

            // Start from the node's current pad counts, which are kept only when no count has been
            // saved. For example, a node with 2 input pads and a saved IN.PADS of 4 ends up with 4
            // enabled input pads.
            int inpads = _node.InputPads.Count;
            int outpads = _node.OutputPads.Count;

            // Saved pad counts win over the node's current pads, so a loaded block keeps the pad
            // count it was configured with. The first Init records the current counts instead.
            if (_params.ContainsValue("IN.PADS"))
            {
                inpads = _params.GetValueS32("IN.PADS");
            }
            else
            {
                _params.SetValueS32("IN.PADS", inpads);
            }

            if(_params.ContainsValue("OUT.PADS"))
            {
                outpads = _params.GetValueS32("OUT.PADS");
            }
            else
            {
                _params.SetValueS32("OUT.PADS", outpads);
            }

            // Saved info lines are restored onto the node before updateInfo, so the cached
            // description matches them.
            if (_params.ContainsValue("INFO1"))
            {
                _node.InfoLine1 = _params.GetValue("INFO1");
            }

            if (_params.ContainsValue("INFO2"))
            {
                _node.InfoLine2 = _params.GetValue("INFO2");
            }

            // updateInfo compares the node's lines with _info1 and _info2, copies any that differ,
            // and drops the cached descriptions if anything changed.
            updateInfo();

            // The pads are enabled before the error check, so the check reads links from the final
            // pad set.
            _node.EnablePads(inpads, outpads);

            // The first check passes false because UpdateViewerControl is called right after
            // anyway.
            checkLinkError(false);
            _node.UpdateViewerControl();
        }

        /// <summary>
        /// Opens the modal edit dialog that fits the function key. Each form receives the document
        /// and this data object. Several keys share one form class, so the same form opens for
        /// every key in its group.
        /// </summary>
        public void ShowEditForm()
        {
            // No dialog opens while another edit form holds the lock or when there is no function.
            // Keys without a case open nothing.
            if (!WorkspaceManager.Windows.IsLockedEditForm() && _function != null)
            {
                ProcessFunctionKey key = _function.FunctionKeyCode;

                switch (key)
                {
                    case ProcessFunctionKey.BIT:
                        {
                            ProcessTestBitDataForm form = new ProcessTestBitDataForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.BIT_AND:
                        {
                            ProcessTestBitAndDataForm form = new ProcessTestBitAndDataForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.BIT_OR:
                        {
                            ProcessTestBitOrDataForm form = new ProcessTestBitOrDataForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    // The five compare keys share ProcessCompareForm, and checkLinkError routes
                    // the same group to check2InputError.
                    case ProcessFunctionKey.ABS:
                    case ProcessFunctionKey.EQU:
                    case ProcessFunctionKey.FLT_ABS:
                    case ProcessFunctionKey.FLT_CMP:
                    case ProcessFunctionKey.FLT_EQU:
                        {
                            ProcessCompareForm form = new ProcessCompareForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    // CPY_VAL and CPY_TRX open different forms. Their link checks differ too:
                    // CPY_VAL allows an optional output on pad 1, while CPY_TRX requires a typed
                    // output on pad 0.
                    case ProcessFunctionKey.CPY_VAL:
                        {
                            ProcessCopyForm form = new ProcessCopyForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.CPY_TRX:
                        {
                            ProcessCopyTransformForm form = new ProcessCopyTransformForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.THR:
                    case ProcessFunctionKey.FLT_THR:
                        {
                            ProcessThresholdForm form = new ProcessThresholdForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.FLT_LIM:
                        {
                            ProcessLimitForm form = new ProcessLimitForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    // CMP_LST and CMP_GRT sit in separate cases but open the same
                    // ProcessCompareScaledForm. CMP_POW, which checkLinkError checks together with
                    // them, opens its own form.
                    case ProcessFunctionKey.CMP_LST:
                        {
                            ProcessCompareScaledForm form = new ProcessCompareScaledForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.CMP_GRT:
                        {
                            ProcessCompareScaledForm form = new ProcessCompareScaledForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.CMP_POW:
                        {
                            ProcessComparePowForm form = new ProcessComparePowForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.TST_AVG:
                        {
                            ProcessTestAverageForm form = new ProcessTestAverageForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.TST_DEV:
                        {
                            ProcessTestDeltaAverageForm form = new ProcessTestDeltaAverageForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.TST_MAD:
                        {
                            ProcessTestMatrixDeltaAverageForm form = new ProcessTestMatrixDeltaAverageForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    // The four arithmetic keys share ProcessCopyArithmeticForm and are checked by
                    // check2Input1OutputError.
                    case ProcessFunctionKey.SUB:
                    case ProcessFunctionKey.ADD:
                    case ProcessFunctionKey.MUL:
                    case ProcessFunctionKey.DIV:
                        {
                            ProcessCopyArithmeticForm form = new ProcessCopyArithmeticForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.FLT_DIN:
                        {
                            ProcessFilterDigitalDataForm form = new ProcessFilterDigitalDataForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.FLT_AIN:
                        {
                            ProcessFilterAnalogDataForm form = new ProcessFilterAnalogDataForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.LOG_DELTA:
                        {
                            ProcessLogDeltaForm form = new ProcessLogDeltaForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.LOG_AVG:
                        {
                            ProcessLogAverageForm form = new ProcessLogAverageForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.LOG_SUM:
                        {
                            ProcessLogIntegralForm form = new ProcessLogIntegralForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    // CPY_AMPX, CPY_MAX and CPY_MIN share one form. CPY_AVG is checked with them
                    // by check4Input1OutputError but opens a different form.
                    case ProcessFunctionKey.CPY_AMPX:
                    case ProcessFunctionKey.CPY_MAX:
                    case ProcessFunctionKey.CPY_MIN:
                        {
                            ProcessCopyAnalogForm form = new ProcessCopyAnalogForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.CPY_AVG:
                        {
                            ProcessCopyScaledAverageForm form = new ProcessCopyScaledAverageForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    case ProcessFunctionKey.CHK_AVG:
                        {
                            ProcessCopyCheckedAverageForm form = new ProcessCopyCheckedAverageForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;

                    // Every math key opens ProcessCopyMathForm and is checked as two inputs and
                    // one output, the same as the arithmetic keys.
                    case ProcessFunctionKey.MATH_ACOS:
                    case ProcessFunctionKey.MATH_ASIN:
                    case ProcessFunctionKey.MATH_ATAN:
                    case ProcessFunctionKey.MATH_COS:
                    case ProcessFunctionKey.MATH_COSH:
                    case ProcessFunctionKey.MATH_SIN:
                    case ProcessFunctionKey.MATH_SINH:
                    case ProcessFunctionKey.MATH_TAN:
                    case ProcessFunctionKey.MATH_TANH:
                    case ProcessFunctionKey.MATH_EXP:
                    case ProcessFunctionKey.MATH_LN:
                    case ProcessFunctionKey.MATH_LG10:
                    case ProcessFunctionKey.MATH_POW:
                    case ProcessFunctionKey.MATH_SQRT:
                        {
                            ProcessCopyMathForm form = new ProcessCopyMathForm(_node.Graph.Document, this);
                            WorkspaceManager.Windows.ShowDialogEditForm(form, false);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sorts element data. The ordering itself (process weight, then function code, then name
        /// index) lives in DataOrderTopic. For example, if this node has an order topic and the
        /// other has none, the result is -1 and this node sorts first.
        /// </summary>
        public int CompareTo(IElementData data)
        {
            // Items with no order topic sort after everything else.
            if (_ordertopic == null) return 1;
            if (data.OrderTopic == null) return -1;
            return _ordertopic.CompareTo(data.OrderTopic);
        }

        /// <summary>
        /// Called by the build once per pass. Passes without a case do nothing for this node. Start
        /// and Assign1 prepare state, exactly one of LinkLevel1 and LinkLevel2 resolves links and
        /// claims a PRC record, and GenerateLevel3 emits tags from that record.
        /// </summary>
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start: runStart(build); break;
                case DataGeneratorPass.Assign1: runAssign(build); break;

                case DataGeneratorPass.LinkLevel1:
                    // Range-signature functions are resolved in LinkLevel1. Every other function
                    // is resolved in LinkLevel2, so each node is handled in exactly one of the two
                    // passes.
                    if(_function.InSignature == FunctionInSignatureType.Range || _function.ReturnSignature == FunctionReturnSignatureType.Range)
                    {
                        runResolveRangeLinks(build);
                    }
                    break;

                case DataGeneratorPass.LinkLevel2:
                    if (_function.InSignature != FunctionInSignatureType.Range && _function.ReturnSignature != FunctionReturnSignatureType.Range)
                    {
                        // A P2 out-signature is a plain copy, and it has its own resolver that
                        // fills P1 from the input and P2 from the output.
                        if (_function.OutSignature == FunctionOutSignatureType.P2)
                        {
                            runResolveCopyLink(build);
                        }
                        else
                        {
                            // Other out-signatures read their inputs into P1 to P4 first. A P5 or
                            // P4P5P6 output is resolved only after that, and those resolvers skip
                            // a node the input step already marked as failed. Any other
                            // out-signature resolves inputs only.
                            runResolveInputLinks(build);

                            if (_function.OutSignature == FunctionOutSignatureType.P5)
                            {
                                runResolveOutputLink(build);
                            }
                            else if (_function.OutSignature == FunctionOutSignatureType.P4P5P6)
                            {
                                runResolveOutputLinks(build);
                            }
                        }
                    }
                    break;

                case DataGeneratorPass.GenerateLevel3: runGenerate(build); break;
            }
        }

        /// <summary>
        /// Empties the two lists but keeps the node, the topics and the link handler. Unlike
        /// Remove, this leaves the object attached to its node.
        /// </summary>
        public void Clear()
        {
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        /// <summary>
        /// Detaches this data from its node and releases the topics and lists. The link handler is
        /// removed first, while _node is still set.
        /// </summary>
        public void Remove()
        {
            if (_node != null)
            {
                // A new delegate over the same method and target compares equal, so this
                // unsubscribes the handler added in Init.
                _node.LinkUpdateEvent -= new GraphNodeUpdateEventHandler(links_UpdateEvent);
                _node = null;
            }

            // Each topic is told to remove itself before this object drops its reference to it.
            if(_nametopic != null)
            {
                _nametopic.Remove(); 
                _nametopic = null;
            }

            if(_labeltopic != null)
            {
                _labeltopic.Remove(); 
                _labeltopic = null;
            }

            // The caches and info copies are cleared as well, so no description text outlives the
            // node.
            _shortDescription = null;
            _longDescription = null;
            _info1 = null;
            _info2 = null;
            _function = null;
            if (_refs != null) _refs.Remove();
            if (_params != null) _params.Remove();
        }

        #endregion

        #region viewer control

        public void SetViewerControl(int inpads, int outpads, string label, string line1, string line2)
        {
            // A label that parses as an index is treated as the default label. Only other
            // non-empty text becomes a custom label.
            if (label != null && label != string.Empty && !_labeltopic.ParseIndex(label))
            {
                _labeltopic.CustomLabel = label;
            }

            // Empty or null lines leave the current info line untouched, but updateInfo still
            // runs.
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

            updateInfo();

            // The pad counts go to the node only. IN.PADS and OUT.PADS are not updated here.
            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();
        }

        /// <summary>
        /// Sets the error flag directly from the two arguments, without checkLinkError. It applies
        /// a custom label under the same rule as SetViewerControl.
        /// </summary>
        public void SetViewerLabel(bool undef, bool error, string label)
        {
            // An undefined state is shown the same way as an error.
            _node.IsError = undef | error;

            if (label != null && label != string.Empty && !_labeltopic.ParseIndex(label))
            {
                _labeltopic.CustomLabel = label;
            }

            _node.UpdateViewerControl();
        }

        /// <summary>
        /// The counts go to the node only, and the saved IN.PADS and OUT.PADS parameters stay as
        /// they are.
        /// </summary>
        public void SetViewerControlPads(int inpads, int outpads)
        {
            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();
        }

        /// <summary>
        /// Sets one info line and its saved parameter, refreshes the cached descriptions, and
        /// repaints. SetViewerControlLine2 below does the same for the second line.
        /// </summary>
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

        #endregion

        #region functions

        /// <summary>
        /// Answers whether the function accepts the given data type, using the same static check
        /// that check1Input1OutputError applies to its resolved common type.
        /// </summary>
        public bool IsInFunctionDataTypes(PointDataType datatype)
        {
            return CtrlProcessWrapper.CheckFunctionDataType(_function, datatype);
        }

        /// <summary>
        /// The warning needs a LOG block whose enable flag is false and a function marked loggable.
        /// </summary>
        void checkDataLogger()
        {
            // _dataLOG is read once in the constructor, so this check sees only the LOG block that
            // existed at that moment.
            if (_dataLOG != null && !_dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE") && _function.IsLoggable)
                MessageBox.Show(Resources.WarningVariableDataLogger, _node.Graph.Document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Runs when the node reports a link change. It passes true, so a change in error state is
        /// repainted at once.
        /// </summary>
        void links_UpdateEvent(object sender, EventArgs e)
        {
            checkLinkError(true);
        }

        /// <summary>
        /// Each function key is routed to the check that matches its pad layout. Keys without a
        /// case leave IsError unchanged.
        /// </summary>
        void checkLinkError(bool update)
        {
            if (_function != null)
            {
                switch (_function.FunctionKeyCode)
                {
                    case ProcessFunctionKey.BIT:
                        checkBitfield1InputError(update);
                        break;

                    case ProcessFunctionKey.BIT_AND:
                    case ProcessFunctionKey.BIT_OR:
                        checkU16Bitfield2InputError(update);
                        break;

                    // FLT_DIN has its own check because it also needs an output that accepts the
                    // same bitfield width. BIT checks only its input.
                    case ProcessFunctionKey.FLT_DIN:
                        checkBitfield1Input1OutputError(update);
                        break;

                    // These keys are checked on input 0 only, and the stored type label must match
                    // the input's label exactly.
                    case ProcessFunctionKey.THR:
                    case ProcessFunctionKey.FLT_THR:
                    case ProcessFunctionKey.FLT_LIM:
                        check1InputError(update);
                        break;

                    // CPY_VAL is the only key whose output is optional, and its check reads that
                    // output from pad 1.
                    case ProcessFunctionKey.CPY_VAL:
                        check1InputOptional1OutputError(update);
                        break;

                    case ProcessFunctionKey.FLT_AIN:
                    case ProcessFunctionKey.CPY_TRX:
                    case ProcessFunctionKey.LOG_DELTA:
                    case ProcessFunctionKey.LOG_SUM:
                        check1Input1OutputError(update);
                        break;

                    // LOG_AVG has one input and three outputs, each output checked one way from
                    // the common type.
                    case ProcessFunctionKey.LOG_AVG:
                        check1Input3OutputError(update);
                        break;

                    case ProcessFunctionKey.ABS:
                    case ProcessFunctionKey.EQU:
                    case ProcessFunctionKey.FLT_ABS:
                    case ProcessFunctionKey.FLT_CMP:
                    case ProcessFunctionKey.FLT_EQU:
                        check2InputError(update);
                        break;

                    // These keys only need some typed input. No type comparison is done.
                    case ProcessFunctionKey.CMP_LST:
                    case ProcessFunctionKey.CMP_GRT:
                    case ProcessFunctionKey.CMP_POW:
                        checkNoType2InputError(update);
                        break;

                    case ProcessFunctionKey.SUB:
                    case ProcessFunctionKey.ADD:
                    case ProcessFunctionKey.MUL:
                    case ProcessFunctionKey.DIV:
                        check2Input1OutputError(update);
                        break;

                    case ProcessFunctionKey.CPY_AMPX:
                    case ProcessFunctionKey.CPY_MAX:
                    case ProcessFunctionKey.CPY_MIN:
                    case ProcessFunctionKey.CPY_AVG:
                        check4Input1OutputError(update);
                        break;

                    case ProcessFunctionKey.CHK_AVG:
                        check4Input2OutputError(update);
                        break;

                    // The range tests rely on IN.PADS: every configured input pad must be linked.
                    case ProcessFunctionKey.TST_AVG:
                    case ProcessFunctionKey.TST_DEV:
                    case ProcessFunctionKey.TST_MAD:
                        checkNoTypeRangeInputError(update);
                        break;

                    case ProcessFunctionKey.MATH_ACOS:
                    case ProcessFunctionKey.MATH_ASIN:
                    case ProcessFunctionKey.MATH_ATAN:
                    case ProcessFunctionKey.MATH_COS:
                    case ProcessFunctionKey.MATH_COSH:
                    case ProcessFunctionKey.MATH_SIN:
                    case ProcessFunctionKey.MATH_SINH:
                    case ProcessFunctionKey.MATH_TAN:
                    case ProcessFunctionKey.MATH_TANH:
                    case ProcessFunctionKey.MATH_EXP:
                    case ProcessFunctionKey.MATH_LN:
                    case ProcessFunctionKey.MATH_LG10:
                    case ProcessFunctionKey.MATH_POW:
                    case ProcessFunctionKey.MATH_SQRT:
                        check2Input1OutputError(update);
                        break;

                }
            }
        }

        /// <summary>
        /// The block is in error until a type is configured and input 0 carries a typed variable
        /// that converts to a 16- or 32-bit bitfield.
        /// </summary>
        void checkBitfield1InputError(bool update)
        {
            // error1 means no typed input was found, and error2 means a type that cannot be used.
            // Together they decide the node's error flag.
            bool error1 = true;
            bool error2 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                VariableReference variable = _node.GetInputNodeVariable(0);

                // A variable counts as typed only when the variable, its DataType and the type's
                // Label are all non-null. Every check below uses the same three-part test.
                if (variable != null && variable.DataType!= null && variable.DataType.Label != null)
                {
                    error1 = false;

                    // For example, an input type that converts to a 32-bit bitfield but not to a
                    // 16-bit one passes. A type that converts to neither sets error2.
                    if (!variable.DataType.IsConvertibleToU16Bitfield && !variable.DataType.IsConvertibleToU32Bitfield)
                    {
                        error2 = true;
                    }
                }
            }

            // IsError is written, and the view repainted, only when the state actually changes.
            bool error = error1 | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Checks the single-input threshold and limit functions. The node is clear only when a
        /// type is configured, input 0 is typed, and the input's type label equals the stored
        /// PROCESS.PRM.TYPE value. C# string equality here is ordinal and case-sensitive, and the
        /// document's type table is not consulted.
        /// </summary>
        void check1InputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                // Here the common type comes only from the input. It starts at null rather than
                // from a document lookup.
                PointDataType data_common_type = null;

                VariableReference variable = _node.GetInputNodeVariable(0);

                if (variable != null && variable.DataType != null && variable.DataType.Label != null)
                {
                    error1 = false;
                    data_common_type = variable.DataType;
                }

                // When the input is typed, the configured type label must equal the input type
                // label exactly. Convertibility is not enough here.
                if (!error1 && !error2 && _params.GetValue("PROCESS.PRM.TYPE") != data_common_type.Label)
                {
                    error2 = true;
                }
            }

            bool error = error1 | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Checks FLT_DIN. Input 0 must be a typed, bitfield-compatible variable, and output 0 must
        /// be typed and accept the same bitfield width. error3 records that a typed output is
        /// present.
        /// </summary>
        void checkBitfield1Input1OutputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;
            bool error3 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                VariableReference variable = _node.GetInputNodeVariable(0);
                VariableReference output_variable = _node.GetOutputNodeVariable(0);

                if (variable != null && variable.DataType != null && variable.DataType.Label != null)
                {
                    error1 = false;

                    if (!variable.DataType.IsConvertibleToU16Bitfield && !variable.DataType.IsConvertibleToU32Bitfield)
                    {
                        error2 = true;
                    }

                    // The output is examined only when the input is typed, so a typed output
                    // behind an untyped input still leaves error1 set.
                    if (output_variable != null && output_variable.DataType != null && output_variable.DataType.Label != null)
                    {
                        error3 = true;

                        // When an output is linked, the bitfield result is recomputed from the
                        // output: it must accept the same bitfield width that the input converts
                        // to.
                        if (variable.DataType.IsConvertibleToU16Bitfield)
                        {
                            // For example, an input that converts to a 16-bit bitfield, with an
                            // output that does not, gives error2 = true. If the input converts to
                            // neither width, neither branch runs and the error2 set above stays.
                            error2 = !output_variable.DataType.IsConvertibleToU16Bitfield;
                        }
                        else if (variable.DataType.IsConvertibleToU32Bitfield)
                        {
                            error2 = !output_variable.DataType.IsConvertibleToU32Bitfield;
                        }
                    }
                }
            }

            // The node is flagged when no input is typed, when no output is typed, or when any
            // type mismatch was found.
            bool error = (error1 || !error3) | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Shared by FLT_AIN, CPY_TRX, LOG_DELTA and LOG_SUM. The common type comes from the
        /// configured type or, when that is unknown, from the first typed pad. The input must
        /// convert to it, the output must convert in either direction, and the final type must be
        /// one the function accepts. The node is clear only with a typed input, a typed output and
        /// no mismatch.
        /// </summary>
        void check1Input1OutputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;
            bool error3 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                // A configured type that the document does not know yields null. In that case the
                // first typed pad sets the common type.
                PointDataType data_common_type = _node.Graph.Document.Variables.GetDataType(_params.GetValue("PROCESS.PRM.TYPE"));

                // Both pads are read before any test. A missing link simply yields null here and
                // is caught by the typed test.
                VariableReference variable = _node.GetInputNodeVariable(0);
                VariableReference output_variable = _node.GetOutputNodeVariable(0);

                if (variable != null && variable.DataType != null && variable.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable.DataType;
                    }
                    else
                    {
                        if (!variable.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                // error3 is set when a typed output is found, and the final formula flags the node
                // if it stays false.
                if (output_variable != null && output_variable.DataType != null && output_variable.DataType.Label != null)
                {
                    error3 = true;

                    // For example, with an unknown configured type, an input typed A and an output
                    // typed B: A becomes the common type, and the output passes if B converts to A
                    // or A converts to B.
                    if (data_common_type == null)
                    {
                        data_common_type = output_variable.DataType;
                    }
                    else
                    {
                        // An output passes if conversion works in either direction between it and
                        // the common type.
                        if (!output_variable.DataType.IsConvertibleTo(data_common_type) &&
                            !data_common_type.IsConvertibleTo(output_variable.DataType))
                            {
                                error2 = true;
                            }
                    }
                }

                if (data_common_type != null)
                {
                    // The resolved common type must also be one the function accepts.
                    if (!CtrlProcessWrapper.CheckFunctionDataType(_function, data_common_type))
                    {
                        error2 = true;
                    }
                }
            }

            // For example, a typed input with no output linked gives error1 false and error3
            // false, so error is true.
            bool error = (error1 || !error3) | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Used for CPY_VAL. It follows the type rules of check1Input1OutputError, but the output
        /// on pad 1 is optional, and the common type is not checked against the function's accepted
        /// types.
        /// </summary>
        void check1InputOptional1OutputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                PointDataType data_common_type = _node.Graph.Document.Variables.GetDataType(_params.GetValue("PROCESS.PRM.TYPE"));

                VariableReference variable = _node.GetInputNodeVariable(0);
                // The optional output is read from pad 1, and it does not have to be connected.
                VariableReference output_variable = _node.GetOutputNodeVariable(1);

                if (variable != null && variable.DataType != null && variable.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable.DataType;
                    }
                    else
                    {
                        if (!variable.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                // When the output is typed, the same two-way test as in check1Input1OutputError
                // applies. Without a typed output, nothing further is checked.
                if (output_variable != null && output_variable.DataType != null && output_variable.DataType.Label != null)
                {
                    if (data_common_type == null)
                    {
                        data_common_type = output_variable.DataType;
                    }
                    else
                    {
                        if (!output_variable.DataType.IsConvertibleTo(data_common_type) &&
                            !data_common_type.IsConvertibleTo(output_variable.DataType))
                            {
                                error2 = true;
                            }
                    }
                }
            }

            // With no error3 term, a missing output does not raise an error here.
            bool error = error1 | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Used for LOG_AVG. There is one input and up to three outputs. Any typed output is enough
        /// to count as connected, and each typed output must accept the common type.
        /// </summary>
        void check1Input3OutputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;
            bool error3 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                PointDataType data_common_type = _node.Graph.Document.Variables.GetDataType(_params.GetValue("PROCESS.PRM.TYPE"));

                VariableReference variable = _node.GetInputNodeVariable(0);
                // The three outputs are checked one-way: the common type must convert to each
                // output type.
                VariableReference x_variable = _node.GetOutputNodeVariable(0);
                VariableReference y_variable = _node.GetOutputNodeVariable(1);
                VariableReference z_variable = _node.GetOutputNodeVariable(2);

                if (variable != null && variable.DataType != null && variable.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable.DataType;
                    }
                    else
                    {
                        if (!variable.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                // When no type is configured and the input is untyped, the first typed output
                // supplies the common type, and later outputs are compared with it.
                if (x_variable != null && x_variable.DataType != null && x_variable.DataType.Label != null)
                {
                    error3 = true;

                    if (data_common_type == null)
                    {
                        data_common_type = x_variable.DataType;
                    }
                    else
                    {
                        if (!data_common_type.IsConvertibleTo(x_variable.DataType))
                        {
                            error2 = true;
                        }
                    }
                }

                if (y_variable != null && y_variable.DataType != null && y_variable.DataType.Label != null)
                {
                    error3 = true;

                    if (data_common_type == null)
                    {
                        data_common_type = y_variable.DataType;
                    }
                    else
                    {
                        if (!data_common_type.IsConvertibleTo(y_variable.DataType))
                        {
                            error2 = true;
                        }
                    }
                }

                if (z_variable != null && z_variable.DataType != null && z_variable.DataType.Label != null)
                {
                    error3 = true;

                    if (data_common_type == null)
                    {
                        data_common_type = z_variable.DataType;
                    }
                    else
                    {
                        if (!data_common_type.IsConvertibleTo(z_variable.DataType))
                        {
                            error2 = true;
                        }
                    }
                }
            }

            // For example, a typed input with outputs 0 and 2 typed and compatible and output 1
            // unlinked gives error1 false, error3 true and error2 false, so the node is clear.
            bool error = (error1 || !error3) | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Used for BIT_AND and BIT_OR. It needs a configured type and at least one typed input,
        /// and every typed input must convert to a 16-bit bitfield. Unlike the single-input
        /// bitfield checks, a 32-bit option is not accepted.
        /// </summary>
        void checkU16Bitfield2InputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                VariableReference variable1 = _node.GetInputNodeVariable(0);
                VariableReference variable2 = _node.GetInputNodeVariable(1);

                // Either input being typed is enough to clear error1. Both inputs must convert to
                // a 16-bit bitfield.
                if (variable1 != null && variable1.DataType != null && variable1.DataType.Label != null)
                {
                    error1 = false;

                    if (!variable1.DataType.IsConvertibleToU16Bitfield)
                    {
                        error2 = true;
                    }
                }

                if (variable2 != null && variable2.DataType != null && variable2.DataType.Label != null)
                {
                    error1 = false;

                    if (!variable2.DataType.IsConvertibleToU16Bitfield)
                    {
                        error2 = true;
                    }
                }
            }

            // For example, input 0 converting to a 16-bit bitfield with input 1 unlinked gives
            // error1 false and error2 false, so the node is clear.
            bool error = error1 | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Used for the compare keys. It needs a configured type and at least one typed input. Each
        /// typed input must convert one way into the common type, which comes from the configured
        /// type or from the first typed input.
        /// </summary>
        void check2InputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                PointDataType data_common_type = _node.Graph.Document.Variables.GetDataType(_params.GetValue("PROCESS.PRM.TYPE"));

                VariableReference variable1 = _node.GetInputNodeVariable(0);
                VariableReference variable2 = _node.GetInputNodeVariable(1);

                if (variable1 != null && variable1.DataType != null && variable1.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable1.DataType;
                    }
                    else
                    {
                        if (!variable1.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable2 != null && variable2.DataType != null && variable2.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable2.DataType;
                    }
                    else
                    {
                        if (!variable2.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }
            }

            // For example, with an unknown configured type, input 0 typed A and input 1 typed B: A
            // becomes the common type, and error2 is set unless B converts to A.
            bool error = error1 | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Used for the arithmetic and math keys. Input 0 must convert to the common type, input 1
        /// may convert in either direction, and a typed output on pad 0 must accept the common
        /// type. Without a typed output, the node is in error.
        /// </summary>
        void check2Input1OutputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;
            bool error3 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                PointDataType data_common_type = _node.Graph.Document.Variables.GetDataType(_params.GetValue("PROCESS.PRM.TYPE"));

                VariableReference variable1 = _node.GetInputNodeVariable(0);
                VariableReference variable2 = _node.GetInputNodeVariable(1);
                VariableReference output_variable = _node.GetOutputNodeVariable(0);

                if (variable1 != null && variable1.DataType != null && variable1.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable1.DataType;
                    }
                    else
                    {
                        if (!variable1.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable2 != null && variable2.DataType != null && variable2.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable2.DataType;
                    }
                    else
                    {
                        // The second input passes if conversion works in either direction. The
                        // first input must convert to the common type.
                        if (!variable2.DataType.IsConvertibleTo(data_common_type) &&
                            !data_common_type.IsConvertibleTo(variable2.DataType))
                        {
                            error2 = true;
                        }
                    }
                }

                // The output is considered only once some input is typed, so an output with no
                // inputs still counts as not connected.
                if (!error1 && output_variable != null && output_variable.DataType != null && output_variable.DataType.Label != null)
                {
                    error3 = true;

                    if (data_common_type == null)
                    {
                        data_common_type = output_variable.DataType;
                    }
                    else
                    {
                        if (!data_common_type.IsConvertibleTo(output_variable.DataType))
                        {
                            error2 = true;
                        }
                    }
                }
            }

            // For example, two compatible typed inputs and a typed output that accepts their
            // common type give error1 false, error3 true and error2 false, so the node is clear.
            bool error = (error1 || !error3) | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Checks four inputs the same way as check2InputError: at least one typed input, and each
        /// typed input converting into the common type. There is no output term, so outputs do not
        /// affect the result.
        /// </summary>
        void check4InputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                PointDataType data_common_type = _node.Graph.Document.Variables.GetDataType(_params.GetValue("PROCESS.PRM.TYPE"));

                VariableReference variable1 = _node.GetInputNodeVariable(0);
                VariableReference variable2 = _node.GetInputNodeVariable(1);
                VariableReference variable3 = _node.GetInputNodeVariable(2);
                VariableReference variable4 = _node.GetInputNodeVariable(3);

                if (variable1 != null && variable1.DataType != null && variable1.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable1.DataType;
                    }
                    else
                    {
                        if (!variable1.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable2 != null && variable2.DataType != null && variable2.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable2.DataType;
                    }
                    else
                    {
                        if (!variable2.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable3 != null && variable3.DataType != null && variable3.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable3.DataType;
                    }
                    else
                    {
                        if (!variable3.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable4 != null && variable4.DataType != null && variable4.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable4.DataType;
                    }
                    else
                    {
                        if (!variable4.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }
            }

            bool error = error1 | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Used for CPY_AMPX, CPY_MAX, CPY_MIN and CPY_AVG. It applies the one-way input test to
        /// all four inputs, then requires a typed output on pad 0 that accepts the common type.
        /// </summary>
        void check4Input1OutputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;
            bool error3 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                PointDataType data_common_type = _node.Graph.Document.Variables.GetDataType(_params.GetValue("PROCESS.PRM.TYPE"));

                VariableReference variable1 = _node.GetInputNodeVariable(0);
                VariableReference variable2 = _node.GetInputNodeVariable(1);
                VariableReference variable3 = _node.GetInputNodeVariable(2);
                VariableReference variable4 = _node.GetInputNodeVariable(3);
                VariableReference output_variable = _node.GetOutputNodeVariable(0);

                if (variable1 != null && variable1.DataType != null && variable1.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable1.DataType;
                    }
                    else
                    {
                        if (!variable1.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable2 != null && variable2.DataType != null && variable2.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable2.DataType;
                    }
                    else
                    {
                        if (!variable2.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable3 != null && variable3.DataType != null && variable3.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable3.DataType;
                    }
                    else
                    {
                        if (!variable3.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable4 != null && variable4.DataType != null && variable4.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable4.DataType;
                    }
                    else
                    {
                        if (!variable4.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                // As in check2Input1OutputError, the output counts only once some input is typed.
                if (!error1 && output_variable != null && output_variable.DataType != null && output_variable.DataType.Label != null)
                {
                    error3 = true;

                    if (data_common_type == null)
                    {
                        data_common_type = output_variable.DataType;
                    }
                    else
                    {
                        if (!data_common_type.IsConvertibleTo(output_variable.DataType))
                        {
                            error2 = true;
                        }
                    }
                }
            }

            // For example, only input 2 typed as T and an output that accepts T: T becomes the
            // common type, error3 is true, and the node is clear.
            bool error = (error1 || !error3) | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Used for CHK_AVG. It applies the same four-input rule, but reads the typed output from
        /// pad 1, and any node linked on pad 0 also counts as a connected output.
        /// </summary>
        void check4Input2OutputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;
            bool error3 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                PointDataType data_common_type = _node.Graph.Document.Variables.GetDataType(_params.GetValue("PROCESS.PRM.TYPE"));

                VariableReference variable1 = _node.GetInputNodeVariable(0);
                VariableReference variable2 = _node.GetInputNodeVariable(1);
                VariableReference variable3 = _node.GetInputNodeVariable(2);
                VariableReference variable4 = _node.GetInputNodeVariable(3);
                // The typed output for this function sits on pad 1. Pad 0 is tested separately
                // below through GetOutputNode.
                VariableReference output_variable = _node.GetOutputNodeVariable(1);

                if (variable1 != null && variable1.DataType != null && variable1.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable1.DataType;
                    }
                    else
                    {
                        if (!variable1.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable2 != null && variable2.DataType != null && variable2.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable2.DataType;
                    }
                    else
                    {
                        if (!variable2.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable3 != null && variable3.DataType != null && variable3.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable3.DataType;
                    }
                    else
                    {
                        if (!variable3.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable4 != null && variable4.DataType != null && variable4.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable4.DataType;
                    }
                    else
                    {
                        if (!variable4.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (!error1 && output_variable != null && output_variable.DataType != null && output_variable.DataType.Label != null)
                {
                    error3 = true;

                    if (data_common_type == null)
                    {
                        data_common_type = output_variable.DataType;
                    }
                    else
                    {
                        if (!data_common_type.IsConvertibleTo(output_variable.DataType))
                        {
                            error2 = true;
                        }
                    }
                }

                // A link on output pad 0 also counts as a connected output, but it needs a
                // resolved common type.
                if (!error1 && _node.GetOutputNode(0) != null)
                {
                    error3 = true;

                    if (data_common_type == null)
                    {
                        error2 = true;
                    }
                }
            }

            // For example, one typed input, nothing on output pad 1, and a node linked on pad 0
            // give error3 true and, with a common type resolved, error2 false, so the node is
            // clear.
            bool error = (error1 || !error3) | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Only presence is checked here. Any typed variable on either input clears the error, with
        /// no type comparison.
        /// </summary>
        void checkNoType2InputError(bool update)
        {
            bool error1 = true;
            bool error2 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                VariableReference variable1 = _node.GetInputNodeVariable(0);
                VariableReference variable2 = _node.GetInputNodeVariable(1);

                if (variable1 != null && variable1.DataType != null && variable1.DataType.Label != null)
                {
                    error1 = false;
                }

                if (variable2 != null && variable2.DataType != null && variable2.DataType.Label != null)
                {
                    error1 = false;
                }
            }

            // This method never sets error2, so once a type is configured the flag depends only on
            // whether either input is typed.
            bool error = error1 | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Every configured input pad must carry a variable. An empty pad flags the block even if
        /// the others are linked.
        /// </summary>
        void checkNoTypeRangeInputError(bool update)
        {
            int pads = 0;
            bool error1 = true;
            bool error2 = false;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                if (_params.ContainsValue("IN.PADS"))
                {
                    pads = _params.GetValueS32("IN.PADS");
                }

                // When IN.PADS is unset or zero, the loop does not run and error1 stays set.
                if (pads > 0)
                {
                    // For example, IN.PADS = 3 with pads 0 and 2 linked and pad 1 empty gives
                    // error1 false and error2 true, so the node is in error. Only a non-null
                    // variable is required; its data type is not examined.
                    for (int i = 0; i < pads; i++)
                    {
                        VariableReference variable = _node.GetInputNodeVariable(i);
                        if (variable != null)
                        {
                            error1 = false;
                        }
                        else
                        {
                            error2 = true;
                        }
                    }
                }
            }
            else
            {
                // Without a configured type, the block is always in error.
                error2 = true;
            }

            bool error = error1 | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Walks the IN.PADS input pads like checkNoTypeRangeInputError. It also seeds a common
        /// type from the configured type or the first linked pad, and tests each later pad's type
        /// against it.
        /// </summary>
        void checkRangeInputTypeError(bool update)
        {
            int pads = 0;
            bool error1 = true;
            bool error2 = false;
            bool error3 = false;

            PointDataType data_common_type = null;

            if (_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                data_common_type = _node.Graph.Document.Variables.GetDataType(_params.GetValue("PROCESS.PRM.TYPE"));

                if (_params.ContainsValue("IN.PADS"))
                {
                    pads = _params.GetValueS32("IN.PADS");
                }

                if (pads > 0)
                {
                    for (int i = 0; i < pads; i++)
                    {
                        VariableReference variable = _node.GetInputNodeVariable(i);
                        if (variable != null)
                        {
                            error1 = false;

                            if (data_common_type == null)
                            {
                                data_common_type = variable.DataType;
                            }
                            else if (variable.DataType.IsConvertibleTo(data_common_type))
                            {
                                error2 = true;
                            }
                        }
                        else
                        {
                            error2 = true;
                        }
                    }
                }
            }
            else
            {
                error2 = true;
            }

            bool error = (error1 || !error3) | error2;
            if (_node.IsError != error)
            {
                _node.IsError = error;
                if (update) _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Infers the LOG_AVG settings from the links when no type is stored. The input supplies
        /// the type, at least one of the three outputs must be typed, and each typed output must
        /// accept the input type. It then writes the enable flag, the type and INFO2, refreshes the
        /// descriptions and repaints.
        /// </summary>
        void updateLogAverageParams()
        {
            // The type is inferred only when none is stored. Once set, PROCESS.PRM.TYPE is left
            // alone.
            if (!_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                bool error1 = true;
                bool error2 = false;

                PointDataType data_common_type = null;

                VariableReference variable = _node.GetInputNodeVariable(0);
                VariableReference avg_output_variable = _node.GetOutputNodeVariable(0);
                VariableReference min_output_variable = _node.GetOutputNodeVariable(1);
                VariableReference max_output_variable = _node.GetOutputNodeVariable(2);

                // The outputs are examined only when the input is typed. With an untyped input,
                // error1 stays true and the block ends up disabled with UNDEF.
                if (variable != null && variable.DataType != null && variable.DataType.Label != null)
                {
                    data_common_type = variable.DataType;
                    
                    if (avg_output_variable != null && avg_output_variable.DataType != null && avg_output_variable.DataType.Label != null)
                    {
                        error1 = false;

                        if (!data_common_type.IsConvertibleTo(avg_output_variable.DataType))
                        {
                            error2 = true;
                        }
                    }

                    if (min_output_variable != null && min_output_variable.DataType != null && min_output_variable.DataType.Label != null)
                    {
                        error1 = false;

                        if (!data_common_type.IsConvertibleTo(min_output_variable.DataType))
                        {
                            error2 = true;
                        }
                    }

                    if (max_output_variable != null && max_output_variable.DataType != null && max_output_variable.DataType.Label != null)
                    {
                        error1 = false;

                        if (!data_common_type.IsConvertibleTo(max_output_variable.DataType))
                        {
                            error2 = true;
                        }
                    }
                }

                // No typed output means the block is disabled and shows UNDEF.
                if (error1)
                {
                    _params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                    _params.SetValue("PROCESS.PRM.TYPE", null);
                    _node.InfoLine2 = "UNDEF";
                    _params.SetValue("INFO2", "UNDEF");
                }
                else if (data_common_type == null || error2)
                {
                    _params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                    _params.SetValue("PROCESS.PRM.TYPE", null);
                    // On a mismatch, the node shows the input type while INFO2 stores ERROR.
                    _node.InfoLine2 = variable.DataType.Label;
                    _params.SetValue("INFO2", "ERROR");
                }
                else
                {
                    _params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                    _params.SetValue("PROCESS.PRM.TYPE", data_common_type.Label);
                    _node.InfoLine2 = data_common_type.Label;
                    _params.SetValue("INFO2", data_common_type.Label);
                }

                updateInfo();
                _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Infers the settings for a four-input, one-output copy when no type is stored. The common
        /// type comes from the first typed input, the inputs must convert into it, and the output
        /// must accept it. Unlike the log variants, a mismatch does not disable the block; the
        /// document's F32 type is used instead.
        /// </summary>
        void updateCopyRangeParams()
        {
            if (!_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                bool error1 = true;
                bool error2 = false;
                bool error3 = false;

                PointDataType data_common_type = null;

                VariableReference variable1 = _node.GetInputNodeVariable(0);
                VariableReference variable2 = _node.GetInputNodeVariable(1);
                VariableReference variable3 = _node.GetInputNodeVariable(2);
                VariableReference variable4 = _node.GetInputNodeVariable(3);
                VariableReference output_variable = _node.GetOutputNodeVariable(0);

                if (variable1 != null && variable1.DataType != null && variable1.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable1.DataType;
                    }
                    else
                    {
                        if (!variable1.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable2 != null && variable2.DataType != null && variable2.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable2.DataType;
                    }
                    else
                    {
                        if (!variable2.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable3 != null && variable3.DataType != null && variable3.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable3.DataType;
                    }
                    else
                    {
                        if (!variable3.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                if (variable4 != null && variable4.DataType != null && variable4.DataType.Label != null)
                {
                    error1 = false;

                    if (data_common_type == null)
                    {
                        data_common_type = variable4.DataType;
                    }
                    else
                    {
                        if (!variable4.DataType.IsConvertibleTo(data_common_type))
                        {
                            error2 = true;
                        }
                    }
                }

                // The output is read only once some input is typed. Without typed inputs, error3
                // stays false and the block is disabled below.
                if (!error1 && output_variable != null && output_variable.DataType != null && output_variable.DataType.Label != null)
                {
                    error3 = true;

                    if (data_common_type == null)
                    {
                        data_common_type = output_variable.DataType;
                    }
                    else
                    {
                        if (!data_common_type.IsConvertibleTo(output_variable.DataType))
                        {
                            error2 = true;
                        }
                    }
                }

                // With no typed output, the block is disabled. Otherwise it is always enabled,
                // falling back to the document's F32 type on a mismatch or an unknown type.
                if (!error3)
                {
                    _params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                    _params.SetValue("PROCESS.PRM.TYPE", null);
                    _node.InfoLine2 = "UNDEF";
                    _params.SetValue("INFO2", "UNDEF");
                }
                else
                {
                    if (data_common_type == null || error2)
                    {
                        // For example, inputs typed A and B where B does not convert to A, with a
                        // typed output, set error2. F32 is then looked up in the document and
                        // written as the type and the info line.
                        data_common_type = _node.Graph.Document.Variables.GetDataType("F32");
                    }

                    _params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                    _params.SetValue("PROCESS.PRM.TYPE", data_common_type.Label);
                    _node.InfoLine2 = data_common_type.Label;
                    _params.SetValue("INFO2", data_common_type.Label);
                }

                updateInfo();
                _node.UpdateViewerControl();
            }
        }

        /// <summary>
        /// Infers the LOG_DELTA settings when no type is stored. The input supplies the type, and
        /// output 0 must be typed and accept it. The outcomes follow updateLogAverageParams: UNDEF
        /// when nothing usable is linked, ERROR stored with the input label shown on a mismatch, or
        /// an enabled block with the input's type.
        /// </summary>
        void updateLogDeltaParams()
        {
            if (!_params.ContainsValue("PROCESS.PRM.TYPE"))
            {
                bool error1 = true;
                bool error2 = false;

                PointDataType data_common_type = null;

                VariableReference variable = _node.GetInputNodeVariable(0);
                VariableReference output_variable = _node.GetOutputNodeVariable(0);

                if (variable != null && variable.DataType != null && variable.DataType.Label != null)
                {
                    data_common_type = variable.DataType;

                    if (output_variable != null && output_variable.DataType != null && output_variable.DataType.Label != null)
                    {
                        error1 = false;

                        if (!data_common_type.IsConvertibleTo(output_variable.DataType))
                        {
                            error2 = true;
                        }
                    }
                }
                else
                {
                    // An untyped input resets INFO2 to UNDEF at once. The error1 branch below
                    // repeats this.
                    _node.InfoLine2 = "UNDEF";
                    _params.SetValue("INFO2", "UNDEF");
                }

                // error1 is cleared only when both the input and the output are typed.
                if (error1)
                {
                    _params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                    _params.SetValue("PROCESS.PRM.TYPE", null);
                    _node.InfoLine2 = "UNDEF";
                    _params.SetValue("INFO2", "UNDEF");
                }
                else if (data_common_type == null || error2)
                {
                    _params.SetValueBoolean("PROCESS.FLG.ENABLE", false);
                    _params.SetValue("PROCESS.PRM.TYPE", null);
                    _node.InfoLine2 = variable.DataType.Label;
                    _params.SetValue("INFO2", "ERROR");
                }
                else
                {
                    _params.SetValueBoolean("PROCESS.FLG.ENABLE", true);
                    _params.SetValue("PROCESS.PRM.TYPE", data_common_type.Label);
                    _node.InfoLine2 = data_common_type.Label;
                    _params.SetValue("INFO2", data_common_type.Label);
                }

                updateInfo();
                _node.UpdateViewerControl();
            }
        }

        void updateInfo()
        {
            // Only changed lines are copied, and the cached descriptions are cleared so the next
            // read rebuilds them.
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
                _longDescription = null;
            }
        }

        #endregion

        #region internal runs

        /// <summary>
        /// Handles the Start pass by resetting this node's per-build state. The _buildError value
        /// decided here is what every later pass tests first.
        /// </summary>
        void runStart(ProjectBuild build)
        {
            // Build parameters from a previous build are cleaned, and the wrapper is dropped, so
            // every build starts with no assigned record.
            _params.Clean();
            _wrapper = null;

            // Without a target or an application wrapper, the node is marked as failed. Later
            // passes then either skip it or find no wrapper.
            if (build.Target == null || build.ApplicationWrapper == null)
            {
                _buildError = true;
                return;
            }

            // A node that passes the check above starts the link passes with no error.
            _buildError = false;

            // Analytics counting is optional and happens only when the build carries a
            // DebugAnalytics object. The link resolvers count claimed PRC records the same way.
            if (build.DebugAnalytics != null)
            {
                build.DebugAnalytics.CountOfNodes++;
            }
        }

        void runAssign(ProjectBuild build)
        {
            // The Assign1 pass clears all record and condition parameters, so stale values from an
            // earlier build cannot leak into this one.
            if (_node != null)
            {
                _params.SetValue("PROCESS.IDX", null);
                _params.SetValue("PROCESS.P1", null);
                _params.SetValue("PROCESS.P2", null);
                _params.SetValue("PROCESS.P3", null);
                _params.SetValue("PROCESS.P4", null);
                _params.SetValue("PROCESS.P5", null);
                _params.SetValue("PROCESS.P6", null);
                // CND.IDX is cleared in every one of the MAX_RANGE slots registered in the
                // constructor.
                for (int i = 0; i < BlockProcessControlCreator.MAX_RANGE; i++) _params.SetValue("CND.IDX", i, null);
            }
        }

        /// <summary>
        /// LinkLevel1 resolver for range functions. It walks the input pads in order, turns each
        /// linked variable into a point code, and requires the codes to be consecutive. It then
        /// checks and assigns condition codes, claims a PRC record, and writes PROCESS.IDX, CND.IDX
        /// and P1 to P4.
        /// </summary>
        void runResolveRangeLinks(ProjectBuild build)
        {
            if (_node != null && _function != null && _node.InputPads != null && _node.InputPads.Count > 0)
            {
                // datapos is the pad position. It is the expected offset from the first code and
                // also tells the first pad from the rest. For example, pads resolving to 10, 11
                // and 12 pass at datapos 1 (11 = 10 + 1) and datapos 2 (12 = 10 + 2), leaving P1 =
                // 10 and P2 = 12.
                int datapos = 0;

                // Every point slot starts at 255 and keeps that value for any pad that does not
                // resolve to a variable.
                uint p1 = 255;
                uint p2 = 255;
                uint p3 = 255;
                uint p4 = 255;

                // In this resolver only, an enabled pad with no linked block, or a linked block
                // without data, is reported as not connected and fails the node.
                foreach (GraphNodePad pad in _node.InputPads)
                {
                    if (pad != null && pad.IsEnabled)
                    {
                        GraphNode inNode = pad.InputReferenceNode;
                        if (inNode != null && inNode.Data != null)
                        {
                            //Manage Modbus variables with extended mapping
                            if (inNode.Data.Interface == "BLK.VAR" || inNode.Data.Interface == "BLK.MODBUS.IN")
                            {
                                // The Modbus path is taken only when the build has an extended
                                // variables wrapper and the source block carries the
                                // MODBUS.CTRL.IDX key. Otherwise the code falls through to the
                                // plain POINT.IDX path. A block with neither leaves its slot
                                // unchanged and adds no message.
                                if (build.ExtendedVariablesWrapper != null && inNode.Data.Params.Contains("MODBUS.CTRL.IDX"))
                                {
                                    // The -1 is always replaced, either by the saved index or by a
                                    // newly assigned one, before the control lookup.
                                    int ctrlIndex = -1;

                                    if (inNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                                    {
                                        ctrlIndex = inNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX");
                                    }
                                    else
                                    {
                                        // A variable without a control index gets the first free
                                        // master Modbus control, and the index is written back so
                                        // later passes and other blocks reuse the same one.
                                        ctrlIndex = build.ExtendedVariablesWrapper.AssignFirstMasterModbusControlIndex();
                                        inNode.Data.Params.SetValueS32("MODBUS.CTRL.IDX", ctrlIndex);
                                    }

                                    // A null control means no control could be assigned, which is
                                    // reported as an assign overflow.
                                    CtrlXVarTagWrapper ctrl = build.ExtendedVariablesWrapper.GetMasterModbusControl(ctrlIndex);

                                    // The control's point code plays the same role as POINT.IDX on
                                    // a plain variable.
                                    if (ctrl != null)
                                    {
                                        // put value in param
                                        inNode.Data.Params.SetValueS32("MODBUS.CTRL.IDX", ctrlIndex);

                                        // get range addresses if next function uses range
                                        if (datapos == 0)
                                        {
                                            // first input
                                            p1 = ctrl.PointCode;
                                        }
                                        else
                                        {
                                            // next inputs
                                            p2 = ctrl.PointCode;
                                            // Range inputs must map to consecutive point codes in
                                            // pad order. For example, if the first pad gives 10,
                                            // the pad at position 2 must give 12. Any gap reports
                                            // a range overflow and marks the build as failed.
                                            if (p2 != (p1 + datapos))
                                            {
                                                // Invalid address - address is not next in sequence
                                                build.AddErrorMessage(string.Format(Resources.FormatBuildRangeOverflow, _node.Label), inNode.Name);
                                                _buildError = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //Case Do Assign overflow
                                        _buildError = true;
                                        build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                                    }
                                }
                                else if (inNode.Data.Params.ContainsValue("POINT.IDX"))
                                {
                                    // get range addresses if next function uses range
                                    if (datapos == 0)
                                    {
                                        // first input
                                        p1 = inNode.Data.Params.GetValueU32("POINT.IDX");
                                    }
                                    else
                                    {
                                        // next inputs
                                        p2 = inNode.Data.Params.GetValueU32("POINT.IDX");
                                        // This applies the same consecutive-address rule as the
                                        // extended Modbus branch, here for variables that carry a
                                        // plain POINT.IDX.
                                        if (p2 != (p1 + datapos))
                                        {
                                            // Invalid address - address is not next in sequence
                                            build.AddErrorMessage(string.Format(Resources.FormatBuildRangeOverflow, _node.Label), _node.Name);
                                            _buildError = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Case Pad not linked
                            build.AddErrorMessage(string.Format(Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
                            _buildError = true;
                        }
                    }

                    // datapos also advances for disabled or empty pads, so the expected address
                    // still counts every pad position.
                    datapos++;
                }

                //Check tags overflow
                if (!_buildError)
                {
                    // Condition-code room is checked only for range and state returns. For any
                    // other return signature, no condition code is assigned and CND.IDX keeps the
                    // nulls from Assign1.
                    if (_function.ReturnSignature == FunctionReturnSignatureType.Range)
                    {
                        // A range return needs one condition code per output pad, so the OUT.PADS
                        // count is checked for room before any process record is taken.
                        int numproc = _params.GetValueS32("OUT.PADS");

                        if (!build.ApplicationWrapper.CheckProcessConditionCode(numproc))
                        {
                            _buildError = true;
                            build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                        }
                    }
                    else if (_function.ReturnSignature == FunctionReturnSignatureType.State)
                    {
                        // A state return needs room for a single condition code.
                        int numproc = 1;
                        if (!build.ApplicationWrapper.CheckProcessConditionCode(numproc))
                        {
                            _buildError = true;
                            build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                        }
                    }
                }

                //Check Elements assignement
                if (!_buildError)
                {
                    // A process record is taken only after every earlier check has passed, so a
                    // failed node never uses up a PRC element.
                    _wrapper = (CtrlProcessWrapper)build.GetUnassignedElementWrapper("PRC");

                    // The record is claimed only on success. When no record is left, the node
                    // fails with an assign-overflow message and _wrapper stays null, so
                    // runGenerate skips the node.
                    if (_wrapper != null)
                    {

                        //Analytics
                        if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfPRC++;

                        //Generate condition Index 
                        if (_function.ReturnSignature == FunctionReturnSignatureType.Range)
                        {
                            //Using a range condition
                            int numproc = _params.GetValueS32("OUT.PADS");
                            // The assigned condition codes are spread over the first OUT.PADS
                            // entries of CND.IDX, and the remaining entries are cleared. For
                            // example, a start code of 40 with 3 pads gives 40, 41, 42, then null.
                            uint condIndex = build.ApplicationWrapper.AssignProcessConditionCode(numproc);

                            for (int i = 0; i < BlockProcessControlCreator.MAX_RANGE; i++)
                            {
                                if (i < numproc)
                                {
                                    if (condIndex < 255)
                                    {
                                        _params.SetValueU32("CND.IDX", i, condIndex);                       //Generate CND.IDX sequence
                                        condIndex++;
                                    } 
                                    else 
                                    {
                                        // Once the index reaches the limit checked above, it stops
                                        // advancing, so the remaining entries repeat the last
                                        // value.
                                        _params.SetValueU32("CND.IDX", i, condIndex);                       // Case over 255, keep the same index
                                    }
                                }
                                else
                                {
                                    _params.SetValue("CND.IDX", i, null);
                                }
                            }
                        }
                        else if (_function.ReturnSignature == FunctionReturnSignatureType.State)
                        {
                            //Using a state condition
                            int numproc = 1;
                            // For a state return, one code is assigned and written to CND.IDX slot
                            // 0, and every other slot is set to null.
                            uint condIndex = build.ApplicationWrapper.AssignProcessConditionCode(numproc);

                            for (int i = 0; i < BlockProcessControlCreator.MAX_RANGE; i++)
                            {
                                if (i < numproc)
                                {
                                    if (condIndex < 256)
                                    {
                                        _params.SetValueU32("CND.IDX", i, condIndex);                       //Generate CND.IDX sequence
                                        condIndex++;
                                    }
                                    else
                                    {
                                        _params.SetValueU32("CND.IDX", i, condIndex);                       // Case over 255, keep the same index
                                    }
                                }
                                else
                                {
                                    _params.SetValue("CND.IDX", i, null);
                                }
                            }
                        }
                    
                        //Generate Process Record
                        _params.SetValueS32("PROCESS.IDX", _wrapper.Index);

                        // P1 and P2 hold the first and last range addresses. P3 and P4 stay at
                        // their initial value in the range case.
                        _params.SetValueU8Hex("PROCESS.P1", p1);
                        // P2 ends holding the code of the last pad handled in the loop, and P3 and
                        // P4 keep their initial 255.
                        _params.SetValueU8Hex("PROCESS.P2", p2);
                        _params.SetValueU8Hex("PROCESS.P3", p3);
                        _params.SetValueU8Hex("PROCESS.P4", p4);
                    }
                    else
                    {
                        //Case no available wrapper
                        _buildError = true;
                        build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                    }
                }
            }
        }

        /// <summary>
        /// LinkLevel2 resolver for copy functions with a P2 out-signature. It reads the source
        /// point code from the inputs into P1 and the destination from the outputs into P2. It then
        /// checks the condition code for a state return and claims a PRC record.
        /// </summary>
        void runResolveCopyLink(ProjectBuild build)
        {
            // Here an enabled input pad that is not linked adds no error, unlike in the range
            // resolver.
            if (_node != null && _function != null && _node.InputPads != null && _node.OutputPads != null && _node.InputPads.Count > 0)
            {
                uint p1 = 255;
                uint p2 = 255;
                uint p3 = 255;
                uint p4 = 255;

                // For a copy, only one source point is kept. If several input pads are enabled,
                // the last resolved one wins.
                foreach (GraphNodePad pad in _node.InputPads)
                {
                    if (pad != null && pad.IsEnabled)
                    {
                        GraphNode inNode = pad.InputReferenceNode;
                        if (inNode != null && inNode.Data != null)
                        {
                            //Manage Modbus variables with extended mapping
                            if (inNode.Data.Interface == "BLK.VAR" || inNode.Data.Interface == "BLK.MODBUS.IN")
                            {
                                if (build.ExtendedVariablesWrapper != null && inNode.Data.Params.Contains("MODBUS.CTRL.IDX"))
                                {
                                    int ctrlIndex = -1;

                                    if (inNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                                    {
                                        ctrlIndex = inNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX");
                                    }
                                    else
                                    {
                                        ctrlIndex = build.ExtendedVariablesWrapper.AssignFirstMasterModbusControlIndex();
                                        inNode.Data.Params.SetValueS32("MODBUS.CTRL.IDX", ctrlIndex);
                                    }

                                    CtrlXVarTagWrapper ctrl = build.ExtendedVariablesWrapper.GetMasterModbusControl(ctrlIndex);

                                    if (ctrl != null)
                                    {
                                        // Each resolved input overwrites p1, so the code of the
                                        // last enabled, linked input pad is the one stored.
                                        p1 = ctrl.PointCode;
                                    }
                                    else
                                    {
                                        _buildError = true;
                                        build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), inNode.Name);
                                    }
                                }
                                else if (inNode.Data.Params.ContainsValue("POINT.IDX"))
                                {
                                    // Plain variables take their point code directly from
                                    // POINT.IDX, which overwrites p1 in the same way.
                                    p1 = inNode.Data.Params.GetValueU32("POINT.IDX");
                                }
                            }
                        }
                    }
                }

                // The copy destination is taken from the output side and stored in P2, in place of
                // a second input.
                foreach (GraphNodePad pad in _node.OutputPads)
                {
                    if (pad != null && pad.IsEnabled)
                    {
                        GraphNode outNode = pad.OutputReferenceNode;
                        if (outNode != null && outNode.Data != null)
                        {
                            //Manage Modbus variables with extended mapping
                            if (outNode.Data.Interface == "BLK.VAR" || outNode.Data.Interface == "BLK.MODBUS.OUT")
                            {
                                if (build.ExtendedVariablesWrapper != null && outNode.Data.Params.Contains("MODBUS.CTRL.IDX"))
                                {
                                    int ctrlIndex = -1;

                                    if (outNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                                    {
                                        ctrlIndex = outNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX");
                                    }
                                    else
                                    {
                                        ctrlIndex = build.ExtendedVariablesWrapper.AssignFirstMasterModbusControlIndex();
                                        outNode.Data.Params.SetValueS32("MODBUS.CTRL.IDX", ctrlIndex);
                                    }

                                    CtrlXVarTagWrapper ctrl = build.ExtendedVariablesWrapper.GetMasterModbusControl(ctrlIndex);

                                    if (ctrl != null)
                                    {
                                        p2 = ctrl.PointCode;
                                    }
                                    else
                                    {
                                        _buildError = true;
                                        build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), outNode.Name);
                                    }
                                }
                                else if (outNode.Data.Params.ContainsValue("POINT.IDX"))
                                {
                                    p2 = outNode.Data.Params.GetValueU32("POINT.IDX");
                                }
                            }
                        }
                    }
                }

                // Only a state return checks condition-code room. Other return signatures claim a
                // record without condition codes.
                if(!_buildError)
                {
                    if (_function.ReturnSignature == FunctionReturnSignatureType.State)
                    {
                        int numproc = 1;
                        if (!build.ApplicationWrapper.CheckProcessConditionCode(numproc))
                        {
                            _buildError = true;
                            build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                        }
                    }
                }

                if (!_buildError)
                {
                    // The record is claimed only after the input, output and condition checks have
                    // all passed.
                    _wrapper = (CtrlProcessWrapper)build.GetUnassignedElementWrapper("PRC");

                    if (_wrapper != null)
                    {

                        //Analytics
                        if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfPRC++;

                        //Generate condition Index 
                        int numproc = 1;
                        // numproc is 1 for every signature, but condition codes are assigned only
                        // for a state return. Otherwise CND.IDX keeps the nulls set in Assign1.
                        if (_function.ReturnSignature == FunctionReturnSignatureType.State)
                        {
                            //Using a state condition
                            uint condIndex = build.ApplicationWrapper.AssignProcessConditionCode(numproc);

                            for (int i = 0; i < BlockProcessControlCreator.MAX_RANGE; i++)
                            {
                                if (i < numproc)
                                {
                                    if (condIndex < 256)
                                    {
                                        _params.SetValueU32("CND.IDX", i, condIndex);                       //Generate CND.IDX sequence
                                        condIndex++;
                                    }
                                    else
                                    {
                                        _params.SetValueU32("CND.IDX", i, condIndex);                       // Case over 255, keep the same index
                                    }
                                }
                                else
                                {
                                    _params.SetValue("CND.IDX", i, null);
                                }
                            }
                        }

                        //Generate Process Record
                        _params.SetValueS32("PROCESS.IDX", _wrapper.Index);
                        // Unlike in the range resolver, P1 is the source and P2 the destination.
                        // P3 and P4 keep their initial 255.
                        _params.SetValueU8Hex("PROCESS.P1", p1);
                        _params.SetValueU8Hex("PROCESS.P2", p2);
                        _params.SetValueU8Hex("PROCESS.P3", p3);
                        _params.SetValueU8Hex("PROCESS.P4", p4);
                    }
                    else
                    {
                        //Case no available wrapper
                        _buildError = true;
                        build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                    }
                }
            }
        }

        /// <summary>
        /// LinkLevel2 resolver for non-range, non-copy functions. It maps up to four inputs by pad
        /// position into P1 to P4, checks and assigns one condition code for a state return, and
        /// claims a PRC record.
        /// </summary>
        void runResolveInputLinks(ProjectBuild build)
        {
            // Unlinked pads are skipped without an error, so only an overflow in assigning a
            // Modbus control can fail the node here.
            if (_node != null && _function != null && _node.InputPads != null && _node.InputPads.Count > 0)
            {
                int datapos = 0;

                uint p1 = 255;
                uint p2 = 255;
                uint p3 = 255;
                uint p4 = 255;

                // Disabled pads still advance datapos, so each pad keeps its own slot. For
                // example, with pads 0 and 2 linked, P1 and P3 are filled and P2 stays 255.
                foreach (GraphNodePad pad in _node.InputPads)
                {
                    if (pad != null && pad.IsEnabled)
                    {
                        GraphNode inNode = pad.InputReferenceNode;
                        if (inNode != null && inNode.Data != null)
                        {
                            //Manage Modbus variables with extended mapping
                            if (inNode.Data.Interface == "BLK.VAR" || inNode.Data.Interface == "BLK.MODBUS.IN")
                            {
                                if (build.ExtendedVariablesWrapper != null && inNode.Data.Params.Contains("MODBUS.CTRL.IDX"))
                                {
                                    int ctrlIndex = -1;

                                    if (inNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                                    {
                                        ctrlIndex = inNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX");
                                    }
                                    else
                                    {
                                        ctrlIndex = build.ExtendedVariablesWrapper.AssignFirstMasterModbusControlIndex();
                                        inNode.Data.Params.SetValueS32("MODBUS.CTRL.IDX", ctrlIndex);
                                    }

                                    CtrlXVarTagWrapper ctrl = build.ExtendedVariablesWrapper.GetMasterModbusControl(ctrlIndex);

                                    if (ctrl != null)
                                    {
                                        // Inputs fill P1 to P4 by pad position. Any pad past the
                                        // fourth also writes P4 and overwrites it.
                                        if (datapos == 0)
                                        {
                                            p1 = ctrl.PointCode;
                                        }
                                        else if (datapos == 1)
                                        {
                                            p2 = ctrl.PointCode;
                                        }
                                        else if (datapos == 2)
                                        {
                                            p3 = ctrl.PointCode;
                                        }
                                        else
                                        {
                                            p4 = ctrl.PointCode;
                                        }
                                    }
                                    else
                                    {
                                        _buildError = true;
                                        build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), inNode.Name);
                                    }
                                }
                                else if (inNode.Data.Params.ContainsValue("POINT.IDX"))
                                {
                                    if (datapos == 0)
                                    {
                                        p1 = inNode.Data.Params.GetValueU32("POINT.IDX");
                                    }
                                    else if (datapos == 1)
                                    {
                                        p2 = inNode.Data.Params.GetValueU32("POINT.IDX");
                                    }
                                    else if (datapos == 2)
                                    {
                                        p3 = inNode.Data.Params.GetValueU32("POINT.IDX");
                                    }
                                    else
                                    {
                                        p4 = inNode.Data.Params.GetValueU32("POINT.IDX");
                                    }
                                }
                            }
                        }
                    }

                    datapos++;
                }

                // With no failed input, only a state return checks condition-code room.
                if (!_buildError)
                {
                    if (_function.ReturnSignature == FunctionReturnSignatureType.State)
                    {
                        int numproc = 1;
                        if (!build.ApplicationWrapper.CheckProcessConditionCode(numproc))
                        {
                            _buildError = true;
                            build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                        }
                    }
                }

                if (!_buildError)
                {
                    // This node claims its PRC record here, before the output resolvers run. Those
                    // resolvers therefore add point codes to a record that already exists.
                    _wrapper = (CtrlProcessWrapper)build.GetUnassignedElementWrapper("PRC");

                    if (_wrapper != null)
                    {
                        //Analytics
                        if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfPRC++;

                        //Generate condition Index 
                        if (_function.ReturnSignature == FunctionReturnSignatureType.State)
                        {
                            // The check above reserved room for one code, and the assignment here
                            // takes that one code.
                            int numproc = 1;
                            uint condIndex = build.ApplicationWrapper.AssignProcessConditionCode(numproc);

                            // Slot 0 gets the assigned code, and the remaining slots are set to
                            // null.
                            for (int i = 0; i < BlockProcessControlCreator.MAX_RANGE; i++)
                            {
                                if (i < numproc)
                                {
                                    _params.SetValueU32("CND.IDX", i, condIndex);                       //Generate CND.IDX sequence
                                    condIndex++;
                                }
                                else
                                {
                                    _params.SetValue("CND.IDX", i, null);
                                }
                            }
                        }

                        //Generate Process Record
                        _params.SetValueS32("PROCESS.IDX", _wrapper.Index);

                        // P1 to P4 hold the input codes in pad order. For a P5 or P4P5P6
                        // out-signature, the output resolver that runs next writes the later
                        // slots, and runResolveOutputLinks writes P4 again from output pad 1.
                        _params.SetValueU8Hex("PROCESS.P1", p1);
                        _params.SetValueU8Hex("PROCESS.P2", p2);
                        _params.SetValueU8Hex("PROCESS.P3", p3);
                        _params.SetValueU8Hex("PROCESS.P4", p4);
                    }
                    else
                    {
                        //Case no available wrapper
                        _buildError = true;
                        build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Writes PROCESS.P5 from the linked output variable for a P5 out-signature. If a Modbus
        /// control cannot be assigned, the node fails without writing P5.
        /// </summary>
        void runResolveOutputLink(ProjectBuild build)
        {
            // This runs after runResolveInputLinks in the same pass, and it is skipped if that
            // step already failed, so P5 is never written for a node that has no process record.
            if (!_buildError && _node != null && _function != null && _node.OutputPads != null && _node.OutputPads.Count > 0)
            {
                // P5 keeps 255 when no enabled output pad resolves to a variable.
                uint p5 = 255;

                // Each resolved output overwrites p5, so the last enabled, linked output pad wins.
                foreach (GraphNodePad pad in _node.OutputPads)
                {
                    if (pad != null && pad.IsEnabled)
                    {
                        GraphNode outNode = pad.OutputReferenceNode;
                        if (outNode != null && outNode.Data != null)
                        {
                            //Manage Modbus variables with extended mapping
                            if (outNode.Data.Interface == "BLK.VAR" || outNode.Data.Interface == "BLK.MODBUS.OUT")
                            {
                                if (build.ExtendedVariablesWrapper != null && outNode.Data.Params.Contains("MODBUS.CTRL.IDX"))
                                {
                                    int ctrlIndex = -1;

                                    if (outNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                                    {
                                        ctrlIndex = outNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX");
                                    }
                                    else
                                    {
                                        ctrlIndex = build.ExtendedVariablesWrapper.AssignFirstMasterModbusControlIndex();
                                        outNode.Data.Params.SetValueS32("MODBUS.CTRL.IDX", ctrlIndex);
                                    }

                                    CtrlXVarTagWrapper ctrl = build.ExtendedVariablesWrapper.GetMasterModbusControl(ctrlIndex);

                                    if (ctrl != null)
                                    {
                                        p5 = ctrl.PointCode;
                                    }
                                    else
                                    {
                                        _buildError = true;
                                        build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), outNode.Name);
                                    }
                                }
                                else if (outNode.Data.Params.ContainsValue("POINT.IDX"))
                                {
                                    p5 = outNode.Data.Params.GetValueU32("POINT.IDX");
                                }
                            }
                        }
                    }
                }

                if(!_buildError)
                {
                    _params.SetValueU8Hex("PROCESS.P5", p5);
                }
            }
        }

        /// <summary>
        /// Output resolver for a P4P5P6 out-signature. It walks the output pads by position and
        /// writes P4, P5 and P6 only if nothing failed.
        /// </summary>
        void runResolveOutputLinks(ProjectBuild build)
        {
            if (!_buildError && _node != null && _function != null && _node.OutputPads != null && _node.OutputPads.Count > 0)
            {
                int datapos = 0;

                // Each slot keeps 255 when no output resolves to it. This method writes P4 after
                // runResolveInputLinks, so its value replaces the one from a fourth input.
                uint p4 = 255;
                uint p5 = 255;
                uint p6 = 255;

                // For example, three linked outputs resolving to 20, 21 and 22 give P5 = 20, P4 =
                // 21 and P6 = 22.
                foreach (GraphNodePad pad in _node.OutputPads)
                {
                    if (pad != null && pad.IsEnabled)
                    {
                        GraphNode outNode = pad.OutputReferenceNode;
                        if (outNode != null && outNode.Data != null)
                        {
                            //Manage Modbus variables with extended mapping
                            if (outNode.Data.Interface == "BLK.VAR" || outNode.Data.Interface == "BLK.MODBUS.OUT")
                            {
                                if (build.ExtendedVariablesWrapper != null && outNode.Data.Params.Contains("MODBUS.CTRL.IDX"))
                                {
                                    int ctrlIndex = -1;

                                    if (outNode.Data.Params.ContainsValue("MODBUS.CTRL.IDX"))
                                    {
                                        ctrlIndex = outNode.Data.Params.GetValueS32("MODBUS.CTRL.IDX");
                                    }
                                    else
                                    {
                                        ctrlIndex = build.ExtendedVariablesWrapper.AssignFirstMasterModbusControlIndex();
                                        outNode.Data.Params.SetValueS32("MODBUS.CTRL.IDX", ctrlIndex);
                                    }

                                    CtrlXVarTagWrapper ctrl = build.ExtendedVariablesWrapper.GetMasterModbusControl(ctrlIndex);

                                    if (ctrl != null)
                                    {
                                        // Output pads map out of order: the first goes to P5, the
                                        // second to P4, and any later pad to P6.
                                        if (datapos == 0)
                                        {
                                            p5 = ctrl.PointCode;
                                        }
                                        else if (datapos == 1)
                                        {
                                            p4 = ctrl.PointCode;
                                        }
                                        else
                                        {
                                            p6 = ctrl.PointCode;
                                        }
                                    }
                                    else
                                    {
                                        _buildError = true;
                                        build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), outNode.Name);
                                    }
                                }
                                else if (outNode.Data.Params.ContainsValue("POINT.IDX"))
                                {
                                    if (datapos == 0)
                                    {
                                        p5 = outNode.Data.Params.GetValueU32("POINT.IDX");
                                    }
                                    else if (datapos == 1)
                                    {
                                        p4 = outNode.Data.Params.GetValueU32("POINT.IDX");
                                    }
                                    else
                                    {
                                        p6 = outNode.Data.Params.GetValueU32("POINT.IDX");
                                    }
                                }
                            }
                        }
                    }

                    datapos++;
                }

                // On failure none of P4 to P6 are written. P4 keeps the value from
                // runResolveInputLinks, and P5 and P6 keep the nulls set in Assign1.
                if(!_buildError)
                {
                    _params.SetValueU8Hex("PROCESS.P4", p4);
                    _params.SetValueU8Hex("PROCESS.P5", p5);
                    _params.SetValueU8Hex("PROCESS.P6", p6);
                }
            }
        }

        void runResolveRelations(ProjectBuild build)
        {
        }

        void runGenerate(ProjectBuild build)
        {
            // Tags are generated only when the node resolved without error, the controller publish
            // option is set, and a process record was assigned during the link pass.
            if (!_buildError
                && build.Settings.PublishOption.OPT_CTRL
                && _wrapper != null)
            {
                // GenerateTags receives this data object, whose PROCESS and CND.IDX parameters
                // were filled during the link pass.
                _wrapper.GenerateTags(build, this, _function);
            }
        }

        #endregion
    }
}
