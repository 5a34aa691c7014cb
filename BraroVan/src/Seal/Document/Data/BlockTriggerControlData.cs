/*
 * Holds the build and display data of a trigger control block attached to one graph node. It
 * follows the same life cycle as the other control blocks: the constructor declares build and
 * config parameters, Init and the form setters copy pad counts and info lines between the
 * parameters and the node, and updateInfo invalidates the cached descriptions. Generate runs four
 * passes that share _wrapper and _buildError. Here runStart only clears the flag and the wrapper,
 * while runAssign rewrites the build values before claiming a "TRG" wrapper. LinkLevel5 copies the
 * action codes of up to four output positions into TRG.ACTION 0 to 3, and GenerateLevel3 emits
 * tags only when nothing failed.
 */
using System;
using System.Collections.Generic;

using Seal.Elements;
using Seal.GraphModel;
using Seal.Document.RtuWrappers;
using Seal.Workspace;
using Seal.Windows.Edit;
using Seal.Properties;

namespace Seal.Document.Data
{
    /// <summary>
    /// JEU DE DONNEE DU BLOCK CONTROL TIMER
    /// </summary>
    public class BlockTriggerControlData : IElementData, IComparable<IElementData>
    {

        /// <summary>
        /// Graph node this data belongs to, exposed through Node. Remove sets it to null.
        /// </summary>
        private GraphNode _node;
        /// <summary>
        /// Wrapper claimed in runAssign and dropped in runStart. While it is null, runGenerate does
        /// nothing.
        /// </summary>
        private CtrlTriggerWrapper _wrapper;

        /// <summary>
        /// Sort key for CompareTo: the block weight, the trigger sub-weight and the name index.
        /// </summary>
        private DataOrderTopic _ordertopic;

        // CALQUES OBLIGATOIRES /////////////


        // CALQUE NOMMAGE ET ETIQUETTAGE DES ELEMENTS
        private DataNameTopic _nametopic;
        /// <summary>
        /// The name and label topics are kept by reference and released by Remove.
        /// </summary>
        private DataLabelTopic _labeltopic;

        // DESCRIPTION DES BLOCKS
        private string _shortDescription;
        /// <summary>
        /// Lazily built description texts, cleared by updateInfo and Remove.
        /// </summary>
        private string _longDescription;

        // PARAMETRES D'AFFICHAGE
        private string _info1;
        /// <summary>
        /// Info lines last copied from the node, used to detect changes.
        /// </summary>
        private string _info2;


        // CALQUE LIVRAISON DES DONNEES DES BLOCKS DE CONTROLE
        private ElementDataReferenceList _refs;
        /// <summary>
        /// Build entries are rewritten during each build, while config entries come from the edit
        /// form and persist between builds.
        /// </summary>
        private ElementDataParamList _params;

        // ERREUR DE GENERATION
        private bool _buildError;

        public BlockTriggerControlData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic)
        {
            // _nametopic must be non-null because the order key reads its Index.
            _node = node;
            _nametopic = nametopic;
            _labeltopic = labeltopic;

            // Trigger blocks are ordered among themselves by name index under the trigger
            // sub-weight.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_TRG, _nametopic.Index, 0);

            _refs = new ElementDataReferenceList();

            // PARAMETRES DE BUILD
            // TOUS LES JEUX DE DONNEES COMMENCENT PAR RUN.GROUP
            _params = new ElementDataParamList();

            // Build entries. Unlike the calendar block, these are rewritten in runAssign rather
            // than in runStart.
            _params.AddBuild("RUN.GROUP");
            _params.AddBuild("LOG.LEVEL");

            // ACTION 0 and 1 receive this block's DEACTIVATE and ACTIVATE codes in runAssign,
            // where linked blocks can read them.
            _params.AddBuild("ACTION", 0);
            _params.AddBuild("ACTION", 1);

            // Four output action slots, filled only from output pad positions 0 to 3.
            _params.AddBuild("TRG.ACTION", 0);
            _params.AddBuild("TRG.ACTION", 1);
            _params.AddBuild("TRG.ACTION", 2);
            _params.AddBuild("TRG.ACTION", 3);

            // INFO1 and INFO2 mirror the node info lines and are restored onto the node by Init.
            _params.AddConfig("INFO1");
            _params.AddConfig("INFO2");

            _params.AddConfig("TRG.FLG.DAY");
            _params.AddConfig("TRG.FLG.WDAY0");
            _params.AddConfig("TRG.FLG.WDAY1");
            _params.AddConfig("TRG.FLG.WDAY2");
            _params.AddConfig("TRG.FLG.WDAY3");
            _params.AddConfig("TRG.FLG.WDAY4");
            _params.AddConfig("TRG.FLG.WDAY5");
            _params.AddConfig("TRG.FLG.WDAY6");
            _params.AddConfig("TRG.FLG.MONTHLY");
            _params.AddConfig("TRG.FLG.YEARLY");

            // The only config entries declared with a second argument, "T" and "F".
            _params.AddConfig("TRG.FLG.ACTION", "T");
            _params.AddConfig("TRG.FLG.LOG", "F");
            _params.AddConfig("TRG.FLG.ENABLE");

            _params.AddConfig("TRG.SLOTS");
            _params.AddConfig("TRG.SUBSLOTS");
            _params.AddConfig("TRG.OFFSET");
            _params.AddConfig("TRG.SLOT.TIME");

            _params.AddConfig("SCHEDULE.START");
            _params.AddConfig("SCHEDULE.STOP");

        }

        #region IElementData Members

        /// <summary>
        /// Returns null once Remove has run.
        /// </summary>
        public GraphNode Node
        {
            get { return _node; }
        }

        public string Interface
        {
            get
            {
                // Other blocks compare this class name with "BLK.ACT" when they read this block's
                // ACTION values.
                return _nametopic.ClassName;
            }
        }

        public DataOrderTopic OrderTopic
        {
            get
            {
                return _ordertopic;
            }
        }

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
                // The format depends on which info lines are set. For example, with both lines set
                // it is Short3(label, line1, line2), and with neither it is Short1(label). The
                // result stays cached until updateInfo clears it.
                if (_shortDescription == null)
                {
                    if (_info1 != null & _info2 != null) _shortDescription = String.Format(Resources.FormatTriggerBlockShort3Description, _labeltopic.Label, _info1, _info2);
                    else if (_info1 != null) _shortDescription = String.Format(Resources.FormatTriggerBlockShort2Description, _labeltopic.Label, _info1);
                    else if (_info2 != null) _shortDescription = String.Format(Resources.FormatTriggerBlockShort2Description, _labeltopic.Label, _info2);
                    else _shortDescription = String.Format(Resources.FormatTriggerBlockShort1Description, _labeltopic.Label);
                }
                return _shortDescription;
            }
        }

        public string LongDescription
        {
            get
            {
                if (_longDescription == null)
                {
                    // Built from ShortDescription, so both caches are cleared together.
                    _longDescription = String.Format(Resources.FormatTriggerBlockLongDescription, ShortDescription);
                }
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
            // Subscribed here and removed in Remove. The handler has an empty body.
            _node.LinkUpdateEvent += links_UpdateEvent;

            // RECUPERATION DES INFO DE CONFIGURATION

            int inpads = _node.InputPads.Count;
            // Stored pad counts override the node's current counts. When none are stored, the
            // current counts are written so that later loads restore them.
            int outpads = _node.OutputPads.Count;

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

            // Restores the saved info lines onto the node before updateInfo compares them.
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
            // Pads are enabled from the resolved counts, then the viewer is redrawn.
            _node.UpdateViewerControl();
        }

        public void ShowEditForm()
        {
            // Returns without opening the form while the edit form is locked.
            if(WorkspaceManager.Windows.IsLockedEditForm()) return;
            RtcTriggerDataForm myfrm = new RtcTriggerDataForm(_node.Graph.Document, this);
            WorkspaceManager.Windows.ShowDialogEditForm(myfrm, false);
        }

        public int CompareTo(IElementData data)
        {
            // A null key on this side sorts this entry last, and a null key on the other side
            // sorts this entry first.
            if (_ordertopic == null) return 1; // On le met à la fin par défaut
            if (data.OrderTopic == null) return -1;
            else return _ordertopic.CompareTo(data.OrderTopic);
        }

        // METHODE GENERATE ////////////

        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            // Any other pass value is ignored. Within one build the four passes have to run in
            // this order, because each one relies on _wrapper and _buildError as set by the
            // previous ones.
            switch (pass)
            {
                case DataGeneratorPass.Start:
                    runStart(build);
                    break;

                case DataGeneratorPass.Assign1:
                    runAssign(build);
                    break;

                case DataGeneratorPass.LinkLevel5:
                    runResolveLinks(build);
                    break;

                case DataGeneratorPass.GenerateLevel3:
                    runGenerate(build);
                    break;
            }
        }


        public void Clear()
        {
            // The lists are emptied but kept.
            if (_refs != null)
            {
                _refs.Clear();
            }
            if (_params != null)
            {
                _params.Clear();
            }
        }


        public void Remove()
        {
            // The handler is detached before the node reference is dropped.
            if (_node != null) { _node.LinkUpdateEvent -= links_UpdateEvent; _node = null; }

            if (_nametopic != null) { _nametopic.Remove(); _nametopic = null; }
            if (_labeltopic != null) { _labeltopic.Remove(); _labeltopic = null; }

            _shortDescription = null;
            _longDescription = null;
            _info1 = null;
            _info2 = null;

            // The lists receive Remove, but the fields keep their references, so References and
            // Params still return those objects.
            if (_refs != null) _refs.Remove();
            if (_params != null) _params.Remove();

            _wrapper = null;
        }

        #endregion

        #region RtcControlBlock Members

        // METHODES A DISPOSITION /////////

        public void SetViewerControl(int inpads, int outpads, string label, string line1, string line2)
        {
            // A null or empty label is ignored. A label is kept as a custom label only when
            // ParseIndex returns false.
            if (label != null && label != String.Empty)
            {
                if (!_labeltopic.ParseIndex(label))
                {
                    _labeltopic.CustomLabel = label;
                }
            }

            // Empty or null lines change neither the node nor the parameters.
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

            // The pad counts are also stored, so the next Init restores the same pads.
            _params.SetValueS32("IN.PADS", inpads);
            _params.SetValueS32("OUT.PADS", outpads);
            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();
        }

        public void SetViewerLabel(string label)
        {
            if (label != null && label != String.Empty)
            {
                if (!_labeltopic.ParseIndex(label))
                {
                    _labeltopic.CustomLabel = label;
                }
            }
            // Refreshes the viewer even when the label was ignored.
            _node.UpdateViewerControl();
        }

        public void SetViewerControlPads(int inpads, int outpads)
        {
            // Stores the counts before applying them, for the same reason as in SetViewerControl.
            _params.SetValueS32("IN.PADS", inpads);
            _params.SetValueS32("OUT.PADS", outpads);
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
            // Clears the caches only if the node line now differs from the stored copy.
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
            // The second line is handled the same way: it is written only when non-empty, then the
            // caches are checked.
            updateInfo();
            _node.UpdateViewerControl();
        }
        #endregion

        #region Private Members

        // METHODES /////////

        private void links_UpdateEvent(object sender, EventArgs e)
        {
        }

        // MISE A JOUR DES DESCRIPTIONS ///////

        private void updateInfo()
        {
            // Value comparison of strings. For example, changing InfoLine2 from "A" to "B" updates
            // _info2 and clears both cached descriptions.
            if (_node.InfoLine1 != _info1 || _node.InfoLine2 != _info2)
            {
                if (_node.InfoLine1 != _info1) _info1 = _node.InfoLine1;
                if (_node.InfoLine2 != _info2) _info2 = _node.InfoLine2;
                _shortDescription = null;
                _longDescription = null;
            }
        }

        // METHODE RUN COMMUNE ////////

        void runStart(ProjectBuild build)
        {
            // nettoyage des paramètres du build
            _params.Clean();

            // réinitialisation des paramètres du build
            _wrapper = null;

            // Without a target or an application wrapper, the block is flagged and not counted in
            // the analytics.
            if (build.Target == null || build.ApplicationWrapper == null)
            {
                _buildError = true;
                return;
            }

            // The error flag is cleared only here, so an error from a later pass of this build
            // still suppresses generation.
            _buildError = false;

            // Analytics
            if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfNodes++;

        }

        void runAssign(ProjectBuild build)
        {
            if (_node != null)
            {
                // Build values are rewritten here, after runStart's Clean. An early return in
                // runStart still lets this run because the node check is the only guard.
                _params.SetValue("RUN.GROUP");
                _params.SetValue("LOG.LEVEL");
                _params.SetValue("TRG.ACTION", 0);
                _params.SetValue("TRG.ACTION", 1);
                _params.SetValue("TRG.ACTION", 2);
                _params.SetValue("TRG.ACTION", 3);

                // BLOCK DE CONTROLE TEMPOREL
                _wrapper = (CtrlTriggerWrapper)build.GetUnassignedElementWrapper("TRG");

                // The build supplies the next unassigned "TRG" wrapper. The cast throws if the
                // build returns another wrapper type.
                if (_wrapper != null)
                {
                    // Analytics
                    if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfTMR++;

                    // The codes are stored as hexadecimal unsigned values under ACTION 0 and 1,
                    // where linked blocks read them by pad reference id.
                    _params.SetValueU32Hex("ACTION", 0, _wrapper.GetActionCode("DEACTIVATE"));
                    _params.SetValueU32Hex("ACTION", 1, _wrapper.GetActionCode("ACTIVATE"));
                }
                else
                {
                    // No wrapper is left. The block is flagged, both ACTION slots are blanked, and
                    // an overflow message built from the node label is reported.
                    _buildError = true;
                    _params.SetValue("ACTION", 0);
                    _params.SetValue("ACTION", 1);

                    build.AddErrorMessage(string.Format(Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                }
            }
        }


        void runResolveLinks(ProjectBuild build)
        {
            if (_node != null)
            {
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    int i = 0;
                    foreach (GraphNodePad pad in _node.InputPads)
                    {
                        if (pad != null && pad.IsEnabled && pad.InputReferenceNode != null)
                        {
                            i++;
                        }
                    }
                }

                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    // i advances for every output pad position, enabled or not. For example, with
                    // only pads 1 and 3 linked, TRG.ACTION 1 and 3 are set and slots 0 and 2 keep
                    // the values from runAssign.
                    int i = 0;
                    int count = 0;
                    foreach (GraphNodePad pad in _node.OutputPads)
                    {
                        if (pad != null && pad.IsEnabled)
                        {
                            GraphNode refnode = pad.OutputReferenceNode;
                            if (refnode != null && refnode.Data != null)
                            {
                                // Counts every linked pad with data, including positions beyond
                                // the fourth.
                                count++;

                                if (i<4)
                                {
                                    // A BLK.ACT target supplies its single ACTION value. Other
                                    // targets supply the ACTION entry indexed by the pad's
                                    // OutputReferenceId. A value missing on the target leaves the
                                    // slot unchanged.
                                    if (refnode.Data.Interface == "BLK.ACT")
                                    {
                                        if (refnode.Data.Params.ContainsValue("ACTION")) _params.SetValue("TRG.ACTION", i, refnode.Data.Params.GetValue("ACTION"));
                                    }
                                    else
                                    {
                                        if (refnode.Data.Params.ContainsValue("ACTION", pad.OutputReferenceId)) _params.SetValue("TRG.ACTION", i, refnode.Data.Params.GetValue("ACTION", pad.OutputReferenceId));
                                    }
                                }
                            }
                        }
                        i++;
                    }

                    // Runs only when output pads exist. If none of them is linked to a block with
                    // data, the block is reported and flagged, which stops runGenerate.
                    if (count == 0)
                    {
                        build.AddErrorMessage(String.Format(Resources.FormatBuildBlockOutNotConnected, _node.Description), _node.Name);
                        _buildError = true;
                    }
                }
            }
        }

        void runGenerate(ProjectBuild build)
        {
            // Tags are emitted only when no error was set, OPT_CTRL is enabled, and a wrapper was
            // claimed.
            if (!_buildError && build.Settings.PublishOption.OPT_CTRL && _wrapper != null) _wrapper.GenerateTags(build, this);
        }

        #endregion

    }
}
