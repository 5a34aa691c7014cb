/*
 * Holds the build and display data of a calendar control block attached to one graph node. The
 * constructor declares the parameter set: build entries that each build rewrites, and config
 * entries kept between builds, including START/STOP pairs sized by the target's weekday and set
 * lengths. Init, and the setters called by the edit form, copy pad counts and info lines between
 * the parameters and the node, and updateInfo drops the cached descriptions when those lines
 * change. Generate runs four build passes that share _wrapper and _buildError. Start resets them,
 * Assign1 claims a "CAL" wrapper, LinkLevel5 copies the action codes of connected outputs, and
 * GenerateLevel3 emits tags only if no earlier pass flagged an error.
 */
using System;
using System.Collections.Generic;

using Seal.Elements;
using Seal.GraphModel;
using Seal.Document.RtuWrappers;
using Seal.Workspace;
using Seal.Windows.Edit;
using Seal.Globals;
using Seal.Properties;

namespace Seal.Document.Data
{
    /// <summary>
    /// JEU DE DONNEE DU BLOCK CONTROL CALENDAR
    /// </summary>
    public class BlockCalendarControlData : IElementData, IComparable<IElementData>
    {

        /// <summary>
        /// Graph node this data belongs to. Remove sets it to null, and the build passes check it
        /// before use.
        /// </summary>
        private GraphNode _node;
        /// <summary>
        /// Wrapper claimed in runAssign and dropped in every runStart. While it is null,
        /// runGenerate emits nothing.
        /// </summary>
        private CtrlCalendarWrapper _wrapper;

        /// <summary>
        /// Sort key read by CompareTo, built in the constructor from the block weight, the calendar
        /// sub-weight and the name index.
        /// </summary>
        private DataOrderTopic _ordertopic;

        // CALQUES OBLIGATOIRES /////////////


        // CALQUE NOMMAGE ET ETIQUETTAGE DES ELEMENTS
        private DataNameTopic _nametopic;
        /// <summary>
        /// The name topic supplies Interface and Name, and the label topic supplies Label. Remove
        /// releases both.
        /// </summary>
        private DataLabelTopic _labeltopic;

        // DESCRIPTION DES BLOCKS
        private string _shortDescription;
        /// <summary>
        /// Lazily built texts, cached until updateInfo or Remove sets them back to null.
        /// </summary>
        private string _longDescription;


        // PARAMETRES D'AFFICHAGE
        private string _info1;
        /// <summary>
        /// Copies of the node's info lines as last seen by updateInfo, compared with the node to
        /// detect changes.
        /// </summary>
        private string _info2;


        // CALQUE LIVRAISON DES DONNEES DES BLOCKS DE CONTROLE
        private ElementDataReferenceList _refs;
        /// <summary>
        /// _params mixes build entries, which runStart and the later passes overwrite, with config
        /// entries edited through the form. _refs is only cleared and removed here.
        /// </summary>
        private ElementDataParamList _params;

        // ERREUR DE GENERATION
        private bool _buildError;


        // CONSTRUCTEUR ////////////

        public BlockCalendarControlData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic)
        {
            // The topics are kept by reference and not copied, and Remove calls Remove on them.
            // _nametopic must be non-null because the next line reads its Index.
            _node = node;
            _nametopic = nametopic;
            _labeltopic = labeltopic;

            // Calendar blocks share the block weight and the calendar sub-weight, so the name
            // index is the part that orders them against each other.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_CAL, _nametopic.Index, 0);

            _refs = new ElementDataReferenceList();

            // PARAMETRES DE BUILD
            // TOUS LES JEUX DE DONNEES COMMENCENT PAR RUN.GROUP
            _params = new ElementDataParamList();

            // Every build key declared here is rewritten in runStart, so nothing from a previous
            // build survives into the next.
            _params.AddBuild("RUN.GROUP");
            _params.AddBuild("LOG.LEVEL");

            // Slot 0 later receives this block's DEACTIVATE code and slot 1 its ACTIVATE code.
            // Other blocks linked to this one can copy these codes.
            _params.AddBuild("ACTION", 0);
            _params.AddBuild("ACTION", 1);

            // Four output action slots. runResolveLinks fills them only from output pad positions
            // 0 to 3.
            _params.AddBuild("CAL.ACTION", 0);
            _params.AddBuild("CAL.ACTION", 1);
            _params.AddBuild("CAL.ACTION", 2);
            _params.AddBuild("CAL.ACTION", 3);

            // Config entries: INFO1 and INFO2 mirror the node's two info lines and are read back
            // in Init.
            _params.AddConfig("INFO1");
            _params.AddConfig("INFO2");

            _params.AddConfig("CAL.FLG.ENABLE");
            _params.AddConfig("SCHEDULE.START");
            _params.AddConfig("SCHEDULE.STOP");

            // Declares a START and a STOP entry for every weekday and set combination. For
            // example, a WEEKDAY_LENGTH of 7 and a WEEKDAY_SET_LENGTH of 2 give 14 pairs, or 28
            // entries.
            for (int i = 0; i < _node.Graph.Document.Target.WEEKDAY_LENGTH; i++)
            {
                for (int j = 0; j < _node.Graph.Document.Target.WEEKDAY_SET_LENGTH; j++)
                {
                    _params.AddConfig("CAL.DAY", i, "SET", j, "START");
                    _params.AddConfig("CAL.DAY", i, "SET", j, "STOP");
                }
            }
        }

        #region IElementData Members

        /// <summary>
        /// Other blocks compare this value with "BLK.ACT" in their link pass to decide how to read
        /// the ACTION parameters.
        /// </summary>
        public string Interface
        {
            get
            {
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
                // Chooses the format by which info lines are set: both lines use the
                // three-argument format, one line uses the two-argument format, and none uses the
                // label alone. For example, _info1 "Night" with _info2 null gives Short2(label,
                // "Night"). The result stays cached until updateInfo resets it.
                if (_shortDescription == null)
                {
                    if (_info1 != null & _info2 != null) _shortDescription = String.Format(Resources.FormatCalendarBlockShort3Description, _labeltopic.Label, _info1, _info2);
                    else if (_info1 != null) _shortDescription = String.Format(Resources.FormatCalendarBlockShort2Description, _labeltopic.Label, _info1);
                    else if (_info2 != null) _shortDescription = String.Format(Resources.FormatCalendarBlockShort2Description, _labeltopic.Label, _info2);
                    else _shortDescription = String.Format(Resources.FormatCalendarBlockShort1Description, _labeltopic.Label);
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
                    // Wraps ShortDescription, so it has to be invalidated together with it, as
                    // updateInfo and Remove do.
                    _longDescription = String.Format(Resources.FormatCalendarBlockLongDescription, ShortDescription);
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
            // Subscribes the handler, and Remove unsubscribes it. Calling Init twice would
            // subscribe it twice.
            _node.LinkUpdateEvent += links_UpdateEvent;

            // RECUPERATION DES INFO DE CONFIGURATION

            int inpads = _node.InputPads.Count;
            // Stored IN.PADS and OUT.PADS take priority over the node's current pad counts. When a
            // value is absent, the current count is stored so that later loads reuse it.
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

            // Info lines are restored from the config parameters onto the node only when present,
            // and are left untouched otherwise.
            if (_params.ContainsValue("INFO1"))
            {
                _node.InfoLine1 = _params.GetValue("INFO1");
            }

            if (_params.ContainsValue("INFO2"))
            {
                _node.InfoLine2 = _params.GetValue("INFO2");
            }

            // Runs before the viewer refresh so that the cached descriptions match the restored
            // info lines.
            updateInfo();

            _node.EnablePads(inpads, outpads);
            _node.UpdateViewerControl();
        }

        public void ShowEditForm()
        {
            // Returns without opening anything while the workspace reports the edit form as
            // locked.
            if (WorkspaceManager.Windows.IsLockedEditForm()) return;
            RtcCalendarDataForm myfrm = new RtcCalendarDataForm(_node.Graph.Document, this);
            WorkspaceManager.Windows.ShowDialogEditForm(myfrm, false);
        }

        public int CompareTo(IElementData data)
        {
            // A null key on this side sorts this entry after the other one, and a null key on the
            // other side sorts this entry first.
            if (_ordertopic == null) return 1; // On le met à la fin par défaut
            if (data.OrderTopic == null) return -1;
            else return _ordertopic.CompareTo(data.OrderTopic);
        }


        // METHODE GENERATE ////////////

        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            // Only these four passes do anything, and any other pass value is ignored. The steps
            // depend on each other: Start clears the error flag and the wrapper, Assign1 needs
            // that reset, and Generate trusts the flag set by Assign1 and LinkLevel5.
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

        /// <summary>
        /// Empties both lists but keeps the objects, so References and Params still return them.
        /// </summary>
        public void Clear()
        {
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        public void Remove()
        {
            // The handler is detached before the node is dropped, so the node no longer holds a
            // reference to this instance.
            if (_node != null) { _node.LinkUpdateEvent -= links_UpdateEvent; _node = null; }

            if (_nametopic != null) { _nametopic.Remove(); _nametopic = null; }
            if (_labeltopic != null) { _labeltopic.Remove(); _labeltopic = null; }

            _shortDescription = null;
            _longDescription = null;
            _info1 = null;
            _info2 = null;

            // Both lists are released and set to null. After this call, any member that touches
            // _params would throw.
            if (_refs != null) { _refs.Remove(); _refs = null; }
            if (_params != null) { _params.Remove(); _params = null; }

            _wrapper = null;
        }

        #endregion

        #region RtcControlBlock Members

        // METHODES A DISPOSITION /////////

        public void SetViewerControl(int inpads, int outpads, string label, string line1, string line2)
        {
            // A null or empty label is ignored. Otherwise ParseIndex is tried first, and the text
            // becomes a custom label only when ParseIndex returns false.
            if (label != null && label != String.Empty)
            {
                if (!_labeltopic.ParseIndex(label))
                {
                    _labeltopic.CustomLabel = label;
                }
            }

            // A null or empty line leaves both the node line and the INFO1 parameter unchanged.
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

            // The pads on the node are updated here, but the IN.PADS and OUT.PADS parameters are
            // not written.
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
            // Changes only the enabled pads on the node, and no parameter is written.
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
            // Safe to call when the line was ignored, because updateInfo clears the caches only
            // when a node line differs from its stored copy.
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
            // Same handling for the second line: an empty line leaves INFO2 unchanged, and the
            // caches are cleared only if the node line differs from its copy.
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
            // String comparison by value. For example, a node line of "Mon" with _info1 null
            // copies "Mon" into _info1 and clears both descriptions.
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
            _params.SetValue("RUN.GROUP");
            // Build values are written again after Clean, each with only its key and no value
            // argument.
            _params.SetValue("LOG.LEVEL");

            // The action slots are reset too, so a failed assign or an empty output pad does not
            // keep codes from an earlier build.
            _params.SetValue("ACTION", 0);
            _params.SetValue("ACTION", 1);

            _params.SetValue("CAL.ACTION", 0);
            _params.SetValue("CAL.ACTION", 1);
            _params.SetValue("CAL.ACTION", 2);
            _params.SetValue("CAL.ACTION", 3);

            // Dropped on every build, so Assign1 has to claim a wrapper again.
            _wrapper = null;

            // Without a target or an application wrapper, the block is marked in error and is not
            // counted in the analytics.
            if (build.Target == null || build.ApplicationWrapper == null)
            {
                _buildError = true;
                return;
            }

            // The only place where the error flag is cleared. Any error raised later in the same
            // build suppresses runGenerate.
            _buildError = false;

            // Analytics
            if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfNodes++;

        }

        void runAssign(ProjectBuild build)
        {
            if (_node != null)
            {
                // BLOCK DE CONTROLE CALENDRIER
                _wrapper = (CtrlCalendarWrapper)build.GetUnassignedElementWrapper("CAL");

                if (_wrapper != null)
                {
                    // Analytics
                    if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfCAL++;

                    // Both codes are stored as hexadecimal unsigned values. A block linked to this
                    // one reads ACTION 0 or ACTION 1 by pad reference id.
                    _params.SetValueU32Hex("ACTION", 0, _wrapper.GetActionCode("DEACTIVATE"));
                    _params.SetValueU32Hex("ACTION", 1, _wrapper.GetActionCode("ACTIVATE"));
                }
                else
                {
                    // No wrapper is left. The block is flagged, its ACTION slots are blanked, and
                    // an error message built from the node label and tagged with the node name is
                    // reported.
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
                    // i counts every output pad position, including disabled or unlinked pads, so
                    // gaps still use up a slot. For example, with pads 0 and 2 linked and pad 1
                    // empty, CAL.ACTION 0 and 2 are filled and slot 1 keeps its reset value.
                    int i = 0;
                    int count = 0;
                    foreach (GraphNodePad pad in _node.OutputPads)
                    {
                        if (pad != null && pad.IsEnabled)
                        {
                            GraphNode refnode = pad.OutputReferenceNode;
                            if (refnode != null && refnode.Data != null)
                            {
                                // Counts every linked pad with data, including pads past the
                                // fourth position.
                                count++;

                                if (i < 4)
                                {
                                    // A BLK.ACT target supplies its single ACTION value. Any other
                                    // target supplies ACTION[OutputReferenceId]. For example, an
                                    // id of 1 pointing at another calendar block copies that
                                    // block's ACTIVATE code. A value missing on the target leaves
                                    // the slot as it is.
                                    if (refnode.Data.Interface == "BLK.ACT")
                                    {
                                        if (refnode.Data.Params.ContainsValue("ACTION")) _params.SetValue("CAL.ACTION", i, refnode.Data.Params.GetValue("ACTION"));
                                    }
                                    else
                                    {
                                        if (refnode.Data.Params.ContainsValue("ACTION", pad.OutputReferenceId)) _params.SetValue("CAL.ACTION", i, refnode.Data.Params.GetValue("ACTION", pad.OutputReferenceId));
                                    }
                                }
                            }
                        }
                        i++;
                    }

                    // The check runs only when the node has output pads. If none of them leads to
                    // a block with data, the build is flagged and the block is reported as not
                    // connected.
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
            // Tags are emitted only when no pass set the error flag, the OPT_CTRL publish option
            // is on, and a wrapper was claimed.
            if (!_buildError && build.Settings.PublishOption.OPT_CTRL && _wrapper != null) _wrapper.GenerateTags(build, this);
        }
        #endregion

    }

}
