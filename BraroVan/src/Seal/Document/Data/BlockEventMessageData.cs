/*
 * Data element behind a graph node that sends an event message: it ties a GraphNode to a
 * NotifyMessage and feeds the project build. It subscribes to the message's DataUpdateEvent, so
 * each text change splits the text again into two info lines of about 24 characters shown on the
 * node, and resets the cached descriptions. During a build, Generate is called once per pass.
 * Start resets params, Assign1 fills MSG.IDX and MESSAGE from the message, and LinkLevel5 reports
 * unconnected input pads and copies ACTION from nodes on enabled output pads. Sorting among data
 * elements follows the DataOrderTopic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Seal.Elements;
using Seal.Xml;
using Seal.GraphModel;
using Seal.Windows.Edit;
using Seal.Document.Application;

namespace Seal.Document.Data
{
    //
    // Event Message Block element
    //
    public class BlockEventMessageData : IElementData, IComparable<IElementData>
    {
        GraphNode _node;

        //Associated event message
        NotifyMessage _message;

        //Context
        DataOrderTopic _ordertopic;
        DataNameTopic _nametopic;
        DataLabelTopic _labeltopic;
        string _shortDescription;
        string _longDescription;
        string _info1;
        string _info2;

        //References
        ElementDataReferenceList _refs;

        //Params
        ElementDataParamList _params;

        //Flag to signal build error in data elements
        bool _buildError;

        //Constructor - has one event message as a parameter
        public BlockEventMessageData(GraphNode node, DataNameTopic nametopic, DataLabelTopic labeltopic, NotifyMessage message)
        {
            _node = node;
            _message = message;
            // Remove detaches this handler with a new delegate for the same method and target; the
            // event removal matches it by delegate equality.
            if (_message != null) _message.DataUpdateEvent += new DocumentUpdateEventHandler(text_UpdateEvent);
            _nametopic = nametopic;
            _labeltopic = labeltopic;
            // The order comes from the block weight, the message sub-weight, the name index and 0,
            // so message blocks sort by their index.
            _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_MSG, _nametopic.Index, 0);
            _refs = new ElementDataReferenceList();
            _params = new ElementDataParamList();
            // All three build parameters are declared here. Their values are filled during the
            // Assign1 and LinkLevel5 passes.
            _params.AddBuild("MSG.IDX");
            _params.AddBuild("ACTION");
            _params.AddBuild("MESSAGE");
        }

        //Associated event message
        public NotifyMessage NotifyMessage { get { return _message; } }
        public string Message
        {
            // Reads null without a message. Setting goes through NotifyMessage.Text, which raises
            // the update event and so calls updateMessage.
            get { return _message == null ? null : _message.Text; }
            set { if (_message != null) _message.Text = value; }
        }

        //This link to the interface class
        public string Interface { get { return _nametopic.ClassName; } }

        //Overridden IElementData members
        public DataOrderTopic OrderTopic { get { return _ordertopic; } }
        public string Name { get { return _nametopic.Name; } }
        public string Label { get { return _labeltopic.Label; } }
        public string ShortDescription
        {
            get
            {
                // Built lazily and cached. The format is chosen by which info lines exist.
                // updateMessage resets it to null whenever the info lines change.
                if (_shortDescription == null)
                {
                    //Take the info line as short description
                    if (_info1 != null && _info2 != null) _shortDescription = String.Format(Properties.Resources.FormatEventMessageBlockShort3Description, _labeltopic.Label, _info1, _info2);
                    else if (_info1 != null) _shortDescription = String.Format(Properties.Resources.FormatEventMessageBlockShort2Description, _labeltopic.Label, _info1);
                    else if (_info2 != null) _shortDescription = String.Format(Properties.Resources.FormatEventMessageBlockShort2Description, _labeltopic.Label, _info2);
                    else _shortDescription = String.Format(Properties.Resources.FormatEventMessageBlockShort1Description, _labeltopic.Label);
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
                    // The long description wraps the short one, so it is rebuilt after the short
                    // one is reset.
                    _longDescription = String.Format(Properties.Resources.FormatEventMessageBlockLongDescription, ShortDescription);
                }
                return _longDescription;
            }
        }
        public ElementDataReferenceList References { get { return _refs; } }
        public ElementDataParamList Params { get { return _params; } }

        public void Init()
        {
            // Computes the node's info lines from the current message text once at start-up.
            updateMessage();
        }

        public void ShowEditForm()
        {
            // Opens the edit dialog only when no edit form is locked.
            if (!WorkspaceManager.Windows.IsLockedEditForm())
            {
                EventMessageDataForm frm = new EventMessageDataForm(_node.Graph.Document, this);
                WorkspaceManager.Windows.ShowDialogEditForm(frm);
            }
        }

        public int CompareTo(IElementData data)
        {
            // A null order topic sorts after everything: this one null gives 1, the other one null
            // gives -1.
            return (_ordertopic == null ? 1 : data.OrderTopic == null ? -1 : _ordertopic.CompareTo(data.OrderTopic));
        }

        //Build
        public void Generate(ProjectBuild build, DataGeneratorPass pass)
        {
            switch (pass)
            {
                case DataGeneratorPass.Start: runStart(build); break;
                case DataGeneratorPass.Assign1: runAssign(build); break;
                case DataGeneratorPass.LinkLevel5: runResolveLinks(build); break;
            }
        }

        //Call remove before removing
        public void Clear()
        {
            // Clear empties references and params but keeps the lists; Remove releases them.
            if (_refs != null) _refs.Clear();
            if (_params != null) _params.Clear();
        }

        //Remove
        public void Remove()
        {
            if (_message != null)
            {
                // Unsubscribing here keeps the message from calling back into a removed element.
                _message.DataUpdateEvent -= new DocumentUpdateEventHandler(text_UpdateEvent);
                _message = null;
            }
            _node = null;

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
            _longDescription = null;

            _info1 = null;
            _info2 = null;

            // References and params are released through their own Remove methods.
            if (_refs != null) _refs.Remove();
            if (_params != null) _params.Remove();
        }

        //Update declared text depending on the message
        void text_UpdateEvent(object sender, EventArgs e)
        {
            updateMessage();
        }

        void updateMessage()
        {
            if (_message != null && _message.Text != null)
            {
                //update info from message
                String[] values = _message.Text.Split(' ');
                // The index i is shared by both loops, so the second info line continues at the
                // first word the first line did not take.
                int i = 0;
                StringBuilder builder = new StringBuilder();
                while (i < values.Length)
                {
                    if (builder.Length > 0)
                    {
                        if (builder.Length + values[i].Length + 1 > 24) break;
                        builder.Append(" ");
                        builder.Append(values[i++]);
                    }
                    else
                    {
                        // A first word longer than 24 characters is cut to 24 plus "..." and ends
                        // the line at once.
                        if (values[i].Length > 24)
                        {
                            builder.Append(values[i++].Substring(0, 24) + "...");
                            break;
                        }
                        builder.Append(values[i++]);
                    }
                }
                if (builder.Length > 24) _node.InfoLine1 = builder.ToString().Substring(0, 24) + "...";
                else _node.InfoLine1 = builder.ToString();

                builder = new StringBuilder();
                while (i < values.Length)
                {
                    if (builder.Length > 0)
                    {
                        // Here the word is appended before the length check, so the line can
                        // exceed 24 characters; the cut below then trims it to 24 plus "...".
                        builder.Append(" ");
                        builder.Append(values[i++]);
                        if (builder.Length > 24) break;
                    }
                    else
                    {
                        if (values[i].Length > 24)
                        {
                            builder.Append(values[i++].Substring(0, 24) + "...");
                            break;
                        }
                        builder.Append(values[i++]);
                    }
                }
                if (builder.Length > 24) _node.InfoLine2 = builder.ToString().Substring(0, 24) + "...";
                else _node.InfoLine2 = builder.ToString();

                //reset descriptions
                if (_node.InfoLine1 != _info1 || _node.InfoLine2 != _info2)
                {
                    if (_node.InfoLine1 != _info1) _info1 = _node.InfoLine1;
                    if (_node.InfoLine2 != _info2) _info2 = _node.InfoLine2;
                    _shortDescription = null;
                    _longDescription = null;
                }

                //Update the message
                _message.UpdateOutlinerTreeNode();
            }
            // The viewer is refreshed even when there is no message text, so _node must be set.
            _node.UpdateViewerControl();
        }

        void runStart(ProjectBuild build)
        {
            // Starts each build with cleaned params. A missing application wrapper already counts
            // as a build error.
            _params.Clean();
            _buildError = build.ApplicationWrapper == null;

            //Update build analystics
            if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfNodes++;
        }

        void runAssign(ProjectBuild build)
        {
            if (build.ApplicationWrapper != null && _node != null)
            {
                // ACTION is cleared here and filled later by the LinkLevel5 pass from a connected
                // node.
                _params.SetValue("ACTION", null);
                if (_message != null)
                {
                    //Update build analystics
                    if (build.DebugAnalytics != null) build.DebugAnalytics.CountOfMSG++;

                    // Marking the message as assigned flags it as used by the build. The index is
                    // stored as an 8-bit hex value.
                    _message.IsAssigned = true;
                    _params.SetValueU8Hex("MSG.IDX", (uint)_message.Index);
                    _params.SetValue("MESSAGE", _message.Text);
                }
                else
                {
                    // Without a message, the parameters are nulled and a build error is reported
                    // under the node's label.
                    _buildError = true;
                    _params.SetValue("MSG.IDX", null);
                    _params.SetValue("MESSAGE", null);
                    build.AddErrorMessage(String.Format(Properties.Resources.FormatBuildAssignOverflow, _node.Label), _node.Name);
                }
            }
        }

        //Check if all pads are connected
        void runResolveLinks(ProjectBuild build)
        {
            if (build.ApplicationWrapper != null && _node != null)
            {
                //1) Input pads connections
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    foreach (GraphNodePad inputPad in _node.InputPads)
                    {
                        // An enabled input pad with no node connected is a build error.
                        if (inputPad != null && inputPad.IsEnabled && inputPad.InputReferenceNode == null)
                        {
                             build.AddErrorMessage(String.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, inputPad.Description), _node.Name);
                             _buildError = true;
                        }
                    }
                }

                //2) Output pads connections
                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    int id = 0;
                    foreach (GraphNodePad padToValidate in _node.OutputPads)
                    {
                        if (padToValidate != null && padToValidate.IsEnabled)
                        {
                            GraphNode nodeRef = padToValidate.OutputReferenceNode;
                            if (nodeRef != null && nodeRef.Data != null)
                            {
                                // ACTION is taken from the connected node's params, keyed by the
                                // pad's output reference id. Each match overwrites the last one,
                                // so with several enabled outputs the last match wins.
                                if (nodeRef.Data.Params.ContainsValue("ACTION", padToValidate.OutputReferenceId))
                                {
                                    _params.SetValue("ACTION", nodeRef.Data.Params.GetValue("ACTION", padToValidate.OutputReferenceId));
                                }
                            }
                        }
                        id++;
                    }
                }
            }
        }
    }
}
