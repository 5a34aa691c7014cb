/*
 * Backs a graph block bound to an XVarTag, which is either a local variable or a value reached
 * through a host channel. The constructor subscribes to the tag's DataUpdateEvent and fills the
 * info strings; on each update tag_UpdateEvent recomputes them, and updateInfo pushes them to the
 * node, resets the cached descriptions when they changed and asks linked nodes to refresh their
 * link state. Params come from the tag's reference data rather than from this block. In a build,
 * Start resets _buildError, Assign1 reports a missing node or tag and LinkLevel2 reports every
 * enabled pad left unconnected.
 */
using System;
using System.Collections.Generic;
using Seal.Document.RtuWrappers;
using Seal.GraphModel;
using Seal.Document;
using Seal.Document.Variables;
using System.Windows.Forms;
using Seal.Document.Data;
using System.Xml.Serialization;
using System.Xml.Schema;
using Seal.Workspace;
using Seal.Document.ExtendedVariables;
using System.ComponentModel;
using Seal.Elements;

namespace Seal.Document.Data
{
    public class BlockXVarControlData : IElementData, IElementDataLoggable, IComparable<IElementData>
    {
        GraphNode _node;
        /// <summary>
        /// May be null: then the block has no variable, no params and no editor, orders under bus
        /// 0, and the Assign1 pass reports an error.
        /// </summary>
        XVarTag _tag;

        /// <summary>
        /// Supplied by the caller; only "BLK.MODBUS.IN" selects the input description formats, and
        /// any other value selects the output ones.
        /// </summary>
        string _interface;

        DataOrderTopic _ordertopic;
        DataNameTopic _nametopic;
        DataLabelTopic _labeltopic;

        string _shortDescription;
        string _longDescription;

        /// <summary>
        /// For a local variable _info1 is the value label and _info2 stays null; otherwise _info1
        /// is the host's channel path and _info2 the value label.
        /// </summary>
        string _info1;
        string _info2;

        ElementDataReferenceList _refs;
        bool _buildError;

        public BlockXVarControlData(GraphNode node, string intfc, DataNameTopic nametopic, DataLabelTopic labeltopic, XVarTag tag)
        {
            _node = node;
            _tag = tag;
            if (_tag != null)
            {
                // Undone in Remove; a new delegate for the same method and target compares equal,
                // so the -= there removes this subscription.
                _tag.DataUpdateEvent += new DocumentUpdateEventHandler(tag_UpdateEvent);
                if (tag.IsLocalVariable)
                {
                    _info1 = tag.ValueLabel;
                    _info2 = null;
                    // The constructor only fills info lines that are still null, while later tag
                    // updates overwrite them through updateInfo.
                    if (node.InfoLine1 == null) node.InfoLine1 = tag.ValueLabel;
                }
                else
                {
                    _info1 = tag.Host.ChannelPath;
                    _info2 = tag.ValueLabel;
                    if (node.InfoLine1 == null) node.InfoLine1 = tag.Host.ChannelPath;
                    if (node.InfoLine2 == null) node.InfoLine2 = tag.ValueLabel;
                }
            }

            _interface = intfc;
            _nametopic = nametopic;
            _labeltopic = labeltopic;
            // Sorts by the tag's bus ID first and the name index second, so blocks on one bus stay
            // together; a missing tag sorts under bus 0.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_XVAR, tag != null ? tag.BusComID : 0, _nametopic.Index);
            _refs = new ElementDataReferenceList();
        }

        public VariableReference VariableReference
        {
            get
            {
                return _tag != null ? _tag.VariableReference : null;
            }
        }

        public string Interface
        {
            get { return _interface; }
        }

        public DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        public string Name
        {
            get { return _nametopic.Name; }
        }

        public string Label
        {
            get { return _labeltopic.Label; }
        }

        public string ShortDescription
        {
            get
            {
                if (_shortDescription == null)
                {
                    if (_interface == "BLK.MODBUS.IN")
                    {
                        // Both info strings, one of them or none pick the three-, two- or
                        // one-argument format, as in the output branch; a local tag always has
                        // _info2 null, so it gets the two-argument form with its value label.
                        if (_info1 != null && _info2 != null) _shortDescription = string.Format(Properties.Resources.FormatXVarsInBlockShort3Description, _labeltopic.Label, _info1, _info2);
                        else if (_info1 != null) _shortDescription = string.Format(Properties.Resources.FormatXVarsInBlockShort2Description, _labeltopic.Label, _info1);
                        else if (_info2 != null) _shortDescription = string.Format(Properties.Resources.FormatXVarsInBlockShort2Description, _labeltopic.Label, _info2);
                        else _shortDescription = string.Format(Properties.Resources.FormatXVarsInBlockShort1Description, _labeltopic.Label);
                    }
                    else
                    {
                        if (_info1 != null && _info2 != null) _shortDescription = string.Format(Properties.Resources.FormatXVarsOutBlockShort3Description, _labeltopic.Label, _info1, _info2);
                        else if (_info1 != null) _shortDescription = string.Format(Properties.Resources.FormatXVarsOutBlockShort2Description, _labeltopic.Label, _info1);
                        else if (_info2 != null) _shortDescription = string.Format(Properties.Resources.FormatXVarsOutBlockShort2Description, _labeltopic.Label, _info2);
                        else _shortDescription = string.Format(Properties.Resources.FormatXVarsOutBlockShort1Description, _labeltopic.Label);
                    }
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
                    // Built from ShortDescription, so both caches are filled together here and
                    // cleared together in updateInfo.
                    if (_interface == "BLK.MODBUS.IN") _longDescription = string.Format(Properties.Resources.FormatXVarsInBlockLongDescription, ShortDescription);
                    else _longDescription = string.Format(Properties.Resources.FormatXVarsOutBlockLongDescription, ShortDescription);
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
            // Returns the tag's own parameter list rather than a copy held here; null when there
            // is no tag or the tag has no reference data, so callers of Params must allow null.
            get { return _tag != null && _tag.ReferenceData != null ? _tag.ReferenceData.Params : null; }
        }

        public void Init()
        {
        }

        public void ShowEditForm()
        {
            // Does nothing when there is no tag, and unlike the other blocks it does not check the
            // edit form lock.
            if (_tag == null) return;
            if (_tag.IsLocalVariable) WorkspaceManager.Windows.ShowXVarsTagVariableForm(_node.Graph.Document, _tag); else WorkspaceManager.Windows.ShowXVarsTagRegisterForm(_node.Graph.Document, _tag);
        }

        #region IComparable Members
        public int CompareTo(IElementData data)
        {
            if (_ordertopic == null) return 1;
            else if (data.OrderTopic == null) return -1;
            else return _ordertopic.CompareTo(data.OrderTopic);
        }
        #endregion


        #region Build management

        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start:
                    runStart(build);
                    break;
                case DataGeneratorPass.Assign1:
                    runAssign(build);
                    break;
                case DataGeneratorPass.LinkLevel2:
                    runResolveLinks(build);
                    break;
            }
        }

        public void Clear()
        {
            // Only references are cleared; the parameters belong to the tag and are left alone.
            if (_refs != null) _refs.Clear();
        }

        public void Remove()
        {
            _node = null;

            if (_tag != null)
            {
                _tag.DataUpdateEvent -= new DocumentUpdateEventHandler(tag_UpdateEvent);
                _tag = null;
            }

            _interface = null;

            if (_nametopic != null) { _nametopic.Remove(); _nametopic = null; }
            if (_labeltopic != null) { _labeltopic.Remove(); _labeltopic = null; }
            _shortDescription = null;
            _longDescription = null;

            _info1 = null;
            _info2 = null;

            if (_refs != null) { _refs.Remove(); _refs = null; }
        }

        /// <summary>
        /// Runs on every DataUpdateEvent from the tag and dereferences _tag and _node, which stay
        /// set while subscribed because Remove unsubscribes before the block is dropped.
        /// </summary>
        void tag_UpdateEvent(object sender, EventArgs e)
        {
            // Same rule as the constructor, so a tag that switches between local and remote
            // changes both info strings.
            if (_tag.IsLocalVariable)
            {
                _info1 = _tag.ValueLabel;
                _info2 = null;
            }
            else
            {
                _info1 = _tag.Host.ChannelPath;
                _info2 = _tag.ValueLabel;
            }
            updateInfo();
            // The viewer is refreshed only after the info lines and link states are updated.
            _node.UpdateViewerControl();
        }

        private void updateInfo()
        {
            // The caches are cleared only when an info line really changes; for example a remote
            // tag whose value label goes from "X" to "Y" updates InfoLine2, and both descriptions
            // are rebuilt on the next read.
            if (_node.InfoLine1 != _info1 || _node.InfoLine2 != _info2)
            {
                if (_node.InfoLine1 != _info1) _node.InfoLine1 = _info1;
                if (_node.InfoLine2 != _info2) _node.InfoLine2 = _info2;
                _shortDescription = null;
                _longDescription = null;
            }

            // Every node linked through an enabled input or output pad is told to update its link
            // state, whether or not the info changed.
            if (_node.InputPads != null && _node.InputPads.Count > 0)
            {
                foreach (GraphNodePad pad in _node.InputPads)
                {
                    if (pad != null && pad.IsEnabled)
                    {
                        GraphNode link = pad.InputReferenceNode;
                        if (link != null) link.UpdateLinkState();
                    }
                }
            }
            if (_node.OutputPads != null && _node.OutputPads.Count > 0)
            {
                foreach (GraphNodePad pad in _node.OutputPads)
                {
                    if (pad != null && pad.IsEnabled)
                    {
                        GraphNode link = pad.OutputReferenceNode;
                        if (link != null) link.UpdateLinkState();
                    }
                }
            }
        }

        void runStart(ProjectBuild build)
        {
            // Only Start resets the error; Assign1 and LinkLevel2 can only set it.
            _buildError = false;

            //Debug
            if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfNodes++;
        }

        void runAssign(ProjectBuild build)
        {
            // The assign error message is general and, unlike the pad errors, not keyed by the
            // node name.
            if (_node == null || _tag == null)
            {
                _buildError = true;
                build.AddErrorMessage(Properties.Resources.BuildAssignErrorMessage);
            }
        }

        void runResolveLinks(ProjectBuild build)
        {
            if (_node != null)
            {
                // Each enabled unconnected pad, input or output, adds its own error message keyed
                // by the node name.
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    foreach (GraphNodePad pad in _node.InputPads)
                    {
                        if (pad != null && pad.IsEnabled && pad.InputReferenceNode == null)
                        {
                            build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description , pad.Description), _node.Name);
                            _buildError = true;
                        }
                    }
                }

                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    foreach (GraphNodePad pad in _node.OutputPads)
                    {
                        if (pad != null && pad.IsEnabled && pad.OutputReferenceNode == null)
                        {
                            build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
                            _buildError = true;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
