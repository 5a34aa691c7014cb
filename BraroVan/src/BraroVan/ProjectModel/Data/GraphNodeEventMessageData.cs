/*
 * Holds the data behind a graph node that carries a text message, shows that text on the node as
 * two short info lines, and publishes it during a project build. SetMessage updates both the
 * stored text and the node display, and ShortDescription reports the message once one is set. The
 * build passes share _buildError and the MSG.ID parameter: a failed ID assignment or an
 * unconnected input sets the flag and suppresses the output tag. The link pass also copies ACTION
 * from whichever node the outputs feed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraroVan.GraphModel;
using BraroVan.ProjectModel.DataForms;

namespace BraroVan.ProjectModel.Data
{
    public class GraphNodeEventMessageData : IProjectData
    {
        /// <summary>
        /// Node that owns this data. Remove sets it to null, after which the Assign and link passes
        /// do nothing.
        /// </summary>
        private GraphNode _node;
        private string _typename;
        private string _name;
        private string _label;
        private string _shortDescription;
        private string _longDescription;
        /// <summary>
        /// Text set by SetMessage. It stays null until then, which makes ShortDescription fall back
        /// to the constructor's description.
        /// </summary>
        private string _message;
        private ProjectDataReferenceList _refs;
        private ProjectDataParamList _params;
        /// <summary>
        /// Set by a failed Assign or an unconnected input, and cleared at Start; while it is true,
        /// runGenerate writes nothing.
        /// </summary>
        private bool _buildError;

        public GraphNodeEventMessageData(GraphNode node,
                                      string typename,
                                      string name,
                                      string label,
                                      string shortdesc,
                                      string longdesc)
        {
            _node = node;
            _typename = typename;
            _name = name;
            _label = label;
            _shortDescription = shortdesc;
            _longDescription = longdesc;

            _refs = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();

            // MSG.ID and ACTION are filled in during the build, while MESSAGE holds the configured
            // text that gets published.
            _params.AddBuild("MSG.ID", null);
            _params.AddBuild("ACTION", null);
            _params.AddConfig("MESSAGE", null);
        }
        /// <summary>
        /// Splits the text on single spaces and packs words greedily into two display lines of
        /// about 24 characters; words past the second line are not shown. message must not be null,
        /// because Split is called on it directly, and consecutive spaces yield empty words.
        /// </summary>
        public void SetMessage(string message)
        {
            string[] vSplitMessage;
            StringBuilder tmpBuilder;
            int it;

            _message = message;

            vSplitMessage = message.Split(' ');
            it = 0;

            tmpBuilder = new StringBuilder();
            while (it < vSplitMessage.Length)
            {
                if (tmpBuilder.Length > 0)
                {
                    if (tmpBuilder.Length + vSplitMessage[it].Length + 1 > 24)
                        break;
                    tmpBuilder.Append(" ");
                    tmpBuilder.Append(vSplitMessage[it++]);
                }
                else
                {
                    if (vSplitMessage[it].Length > 24)
                    {
                        // A first word longer than 24 characters is cut to 24 characters plus
                        // "..." and ends the line.
                        tmpBuilder.Append(vSplitMessage[it++].Substring(0, 24) + "...");
                        break;
                    }
                    tmpBuilder.Append(vSplitMessage[it++]);
                }
            }
            // This covers only the truncated-word case; the result is still the first 24
            // characters plus "...".
            if (tmpBuilder.Length > 24)
                _node.InfoLine1 = tmpBuilder.ToString().Substring(0, 24) + "...";
            else
                _node.InfoLine1 = tmpBuilder.ToString();

            tmpBuilder = new StringBuilder();
            while (it < vSplitMessage.Length)
            {
                if (tmpBuilder.Length > 0)
                {
                    tmpBuilder.Append(" ");
                    tmpBuilder.Append(vSplitMessage[it++]);
                    if (tmpBuilder.Length > 24)
                        break;
                }
                else
                {
                    if (vSplitMessage[it].Length > 24)
                    {
                        tmpBuilder.Append(vSplitMessage[it++].Substring(0, 24) + "...");
                        break;
                    }
                    tmpBuilder.Append(vSplitMessage[it++]);
                }
            }
            if (tmpBuilder.Length > 24)
                _node.InfoLine2 = tmpBuilder.ToString().Substring(0, 24) + "...";
            else
                _node.InfoLine2 = tmpBuilder.ToString();

            // Redraws the node so that the new info lines appear.
            _node.UpdateViewerControl();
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
                if (_message != null)
                    return _message;

                return _shortDescription;
            }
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

        public void Init()
        {
            //nothing to init
        }
        public void ShowEditForm()
        {
            // Opens the edit form only when the window manager is not locked; otherwise the call
            // does nothing.
            if (!_node.Graph.Project.WindowManager.IsLockedEditForm())
            {
                EventMessageDataForm dlg = new EventMessageDataForm(_node.Graph.Project, this);
                _node.Graph.Project.WindowManager.ShowEditForm(dlg);
            }
        }
        /// <summary>
        /// Build passes in order: Start clears state, Assign takes an ID, LinkLevel4 checks links,
        /// GenerateLevel2 writes the tag. Other passes are ignored.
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
                case ProjectDataGeneratorPass.GenerateLevel2:
                    runGenerate(build);
                    break;
            }
        }
        public void Clean()
        {
            if (_refs != null)
                _refs.Clean();
            if (_params != null)
                _params.Clean();
        }
        public void Remove()
        {
            // Drops the node and the texts; the two lists are told to Remove but stay referenced.
            _node = null;
            _typename = null;
            _name = null;
            _label = null;
            _shortDescription = null;
            _longDescription = null;
            if (_refs != null)
                _refs.Remove();
            if (_params != null)
                _params.Remove();
        }

        /// <summary>
        /// Resets per-build state, so an error flagged in an earlier build cannot suppress this
        /// one.
        /// </summary>
        private void runStart(ProjectBuild build)
        {
            /* start generation */

            _buildError = false;
            _params.CleanDebugTags();
        }
        private void runAssign(ProjectBuild build)
        {
            int id;

            if (_node != null)
            {
                // A return of -1 is treated as an overflow: MSG.ID is cleared and an "Assign
                // Overflow" error is added, which also stops runGenerate. Any other ID is stored
                // as an 8-bit hex value.
                id = build.GetEventMessageID();
                if (id != -1)
                    _params.SetValueU8Hex("MSG.ID", (uint)id);
                else
                {
                    _buildError = true;
                    _params.SetValue("MSG.ID", null);
                    build.AddErrorMessage(_node.Label + " Assign Overflow", _node.Name);
                }
            }
        }
        private void runResolveLinks(ProjectBuild build)
        {
            int i;
            GraphNode node;

            if (_node != null)
            {
                /* check input links */

                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    // Each enabled input pad must be connected. Every unconnected pad adds its own
                    // error, and any one of them blocks generation.
                    foreach (GraphNodePad pad in _node.InputPads)
                    {
                        if (pad != null && pad.IsEnabled)
                        {
                            if (pad.InputReferenceNode == null)
                            {
                                build.AddErrorMessage(pad.ShortDescription + " Not Connect", _node.Name);
                                _buildError = true;
                            }
                        }
                    }
                }

                /* check output links */

                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    i = 0;
                    foreach (GraphNodePad pad in _node.OutputPads)
                    {
                        if (pad != null && pad.IsEnabled)
                        {
                            // ACTION is read from the linked node under the pad's reference id. If
                            // several enabled pads match, the last one in the list wins; if none
                            // match, ACTION keeps its previous value.
                            node = pad.OutputReferenceNode;
                            if (node != null && node.Data != null)
                            {
                                if (node.Data.Params.ContainsValue("ACTION", pad.OutputReferenceId))
                                    _params.SetValue("ACTION", node.Data.Params.GetValue("ACTION", pad.OutputReferenceId));
                            }
                        }
                        i++;
                    }
                }
            }
        }
        private void runGenerate(ProjectBuild build)
        {
            int id;

            // Generation needs all three conditions: no build error, an assigned MSG.ID and the
            // OPT_CTRL publish option. Even when all three hold, a missing MESSAGE skips the tag.
            if (!_buildError && _params.ContainsValue("MSG.ID") && build.Settings.PublishOption.OPT_CTRL)
            {
                // The ID is read back as a signed integer and used as the index of the entry in
                // cfg.strings.msg.
                id = _params.GetValueS32("MSG.ID");
                if (_params.ContainsValue("MESSAGE"))
                    build.GenerateTag(this, "cfg.strings.msg", id, _params.GetValueQuoted("MESSAGE"));
            }
        }
    }
}
