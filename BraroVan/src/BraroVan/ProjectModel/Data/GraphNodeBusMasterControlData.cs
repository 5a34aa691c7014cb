/*
 * Wraps a graph node bound to a bus master tag as project data: it exposes the tag's variable and
 * parameters, shows the tag's channel path and label in its description, and takes part in project
 * builds. The constructor subscribes to the tag's update event, and tag_UpdateEvent copies the
 * channel path and label into the node's info lines, rebuilds _info (which prefixes
 * ShortDescription) and refreshes the node's view. Generate runs only the Start, Assign and
 * LinkLevel2 passes: Start clears the error flag, Assign reports a missing node or tag, and
 * LinkLevel2 reports enabled pads left unconnected. Remove unsubscribes from the tag and clears
 * every field, so the object should not be used afterwards.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.GraphModel;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel.Data
{
    public class GraphNodeBusMasterControlData : IProjectData, IProjectDataLoggable
    {
        private GraphNode _node;

        private BusMasterTag _tag;
        private string _typename;
        private string _name;
        private string _label;
        private string _shortDescription;
        private string _longDescription;
        private string _info;

        private ProjectDataReferenceList _refs;

        private bool _buildError;

        public GraphNodeBusMasterControlData(GraphNode node,string typename,string name,
                                      string label, string shortdesc, string longdesc, BusMasterTag tag)
        {
            //代理コントロールデータ
            _node = node;
            _tag = tag;
            if (_tag != null)
            {
                // Remove detaches this same handler, so the tag stops calling this object once it
                // is removed.
                _tag.DataUpdateEvent += new BusMasterUpdateEventHandler(tag_UpdateEvent);
            }
            _typename = typename;
            _name = name;
            _label = label;
            _shortDescription = shortdesc;
            _longDescription = longdesc;
            _refs = new ProjectDataReferenceList();
        }
        #region プロパティ

        public PointVariable VariableReference
        {
            get
            {
                if (_tag != null)
                {
                    return _tag.VariableReference;
                }
                return null;
            }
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
                // _info stays null until the first tag update; with _info "CH1 Temp" and
                // description "Reg" the getter returns "CH1 Temp Reg", while the setter stores
                // only the bare description.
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
            get { return _longDescription; }
        }

        public ProjectDataReferenceList References
        {
            get { return _refs; }
        }

        public ProjectDataParamList Params
        {
            get
            {
                // Null when there is no tag or the tag has no reference data, so callers must
                // check the result before using it.
                if (_tag != null && _tag.ReferenceData != null)
                {
                    return _tag.ReferenceData.Params;
                }
                return null;
            }
        }
        #endregion

        #region IProjectData インターフェイスの実装
        //IProjectData インターフェイスの実装

        public void Init()
        {
        }

        public void ShowEditForm()
        {
            // Reaches the project through the node's graph, so _node and _tag must still be set;
            // call this only before Remove.
            _node.Graph.Project.WindowManager.ShowModbusRegisterForm(_node.Graph.Project, _tag);
        }

        //IProjectData インターフェイスの実装
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            // Any other pass value does nothing for this data.
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    runStart(build);
                    break;
                case ProjectDataGeneratorPass.Assign:
                    runAssign(build);
                    break;
                case ProjectDataGeneratorPass.LinkLevel2:
                    runResolveLinks(build);
                    break;
            }
        }

        public void Clean()
        {
            if (_refs != null)
            {
                _refs.Clean();
            }

        }

        public void Remove()
        {
            _node = null;
            if (_tag != null)
            {
                // A new delegate with the same target and method compares equal, so this removes
                // the handler added in the constructor.
                _tag.DataUpdateEvent -= new BusMasterUpdateEventHandler(tag_UpdateEvent);
                _tag = null;
            }
            _typename = null;
            _name = null;
            _label = null;
            _info = null;
            _shortDescription = null;
            _longDescription = null;
            if (_refs !=null)
            {
                _refs.Remove();
                _refs = null;
            }
        }

        #endregion

        /// <summary>
        /// Both info lines are set before updateInfo because updateInfo reads them back from the
        /// node rather than from the tag.
        /// </summary>
        private void tag_UpdateEvent(object sender, EventArgs e)
        {
            _node.InfoLine1 = _tag.Host.ChannelPath;
            _node.InfoLine2 = _tag.Label;
            updateInfo();
            _node.UpdateViewerControl();
        }


        /// <summary>
        /// Joins the non-null info lines with one space; path "CH1" and a null label give "CH1",
        /// and an empty result leaves _info null so ShortDescription shows the bare text.
        /// </summary>
        private void updateInfo()
        {
            StringBuilder sb = new StringBuilder();
            if (_node.InfoLine1 != null)
            {
                sb.Append(_node.InfoLine1);
            }
            if (_node.InfoLine2 != null)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }
                sb.Append(_node.InfoLine2);
            }
            if (sb.Length > 0)
            {
                _info = sb.ToString();
            }
            else
            {
                _info = null;
            }
        }

        #region プロジェクトジェネレーター処理
        private void runStart(ProjectBuild build)
        {
            // Clears the flag so errors from an earlier build do not carry into this one.
            _buildError = false;
        }

        private void runAssign(ProjectBuild build)
        {
            // A missing node or tag is reported without a node name, since the node may be the
            // thing that is gone.
            if (_node == null || _tag == null)
            {
                _buildError = true;
                build.AddErrorMessage("Build Assign Error");
            }
        }

        private void runResolveLinks(ProjectBuild build)
        {
            // With no node nothing is checked here; the Assign pass has already reported that
            // case.
            if (_node != null)
            {
                //未結線の端子がないかチェック
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    // Only enabled input pads with no InputReferenceNode count; disabled pads may
                    // stay open, and each open pad adds its own message.
                    foreach (GraphNodePad pad in _node.InputPads)
                    {
                        //有効入力端子で未結線の物
                        if (pad != null && pad.IsEnabled && pad.InputReferenceNode == null)
                        {
                            // The message starts with the pad's short description, for example
                            // "In1 Not Connect", and is tagged with the node's name.
                            build.AddErrorMessage(pad.ShortDescription + " Not Connect", _node.Name);
                            _buildError = true;
                        }
                    }
                }
                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    // Output pads get the same check, using OutputReferenceNode in place of
                    // InputReferenceNode.
                    foreach (GraphNodePad pad in _node.OutputPads)
                    {
                        //有効出力端子で未結線の物
                        if (pad != null && pad.IsEnabled && pad.OutputReferenceNode == null)
                        {
                            build.AddErrorMessage(pad.ShortDescription + " Not Connect", _node.Name);
                            _buildError = true;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
