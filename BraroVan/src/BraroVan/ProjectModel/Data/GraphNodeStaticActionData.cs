/*
 * Project data for a graph node that stands for a fixed RTU action. It carries the action's value
 * as the ACTION build parameter, along with fixed naming text. In a build, the Start pass resets
 * the error flag and the debug tags, and the LinkLevel1 pass reports each enabled input or output
 * pad that has no connection. ShowEditForm opens the configuration form that matches the action's
 * class, while Clean and Remove pass through to the reference and parameter lists.
 */
namespace BraroVan.ProjectModel.Data
{
    using BraroVan.GraphModel;
    using BraroVan.ProjectModel.DataForms;
    using BraroVan.RtuModel;
    using System.Windows.Forms;

    public class GraphNodeStaticActionData : IProjectData
    {
        /// <summary>
        /// Set by runResolveLinks when a pad is unconnected, and reset only by the Start pass.
        /// </summary>
        private bool _buildError;
        private GraphNode _node;
        private string _typename;
        private string _name;
        private string _label;
        private string _shortDescription;
        private string _longDescription;
        private RtuAction _action;
        private ProjectDataReferenceList _refs;
        private ProjectDataParamList _params;

        /// <summary>
        /// The action must not be null, because its Value is read here. INFO is registered as a
        /// config parameter with no value.
        /// </summary>
        public GraphNodeStaticActionData(GraphNode node, string typename, string name, string label, string shortdesc, string longdesc, RtuAction action)
        {
            this._node = node;
            this._action = action;
            this._typename = typename;
            this._name = name;
            this._label = label;
            this._shortDescription = shortdesc;
            this._longDescription = longdesc;
            this._refs = new ProjectDataReferenceList();
            this._params = new ProjectDataParamList();
            this._params.AddBuild("ACTION", action.Value);
            this._params.AddConfig("INFO", null);
        }

        public void Clean()
        {
            if (this._refs != null)
            {
                this._refs.Clean();
            }
            if (this._params != null)
            {
                this._params.Clean();
            }
        }

        /// <summary>
        /// Only the Start and LinkLevel1 passes do work; every other pass is ignored. Start has to
        /// come before LinkLevel1 in a build, so that errors left from a previous build are cleared
        /// first.
        /// </summary>
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    this.runStart(build);
                    break;

                case ProjectDataGeneratorPass.LinkLevel1:
                    this.runResolveLinks(build);
                    break;
            }
        }

        public void Init()
        {
        }

        private void runResolveLinks(ProjectBuild build)
        {
            if (this._node != null)
            {
                if ((this._node.InputPads != null) && (this._node.InputPads.Count > 0))
                {
                    foreach (GraphNodePad pad in this._node.InputPads)
                    {
                        // A pad counts as unconnected when it is enabled and has no reference
                        // node; disabled pads are never reported. Example: an enabled input pad
                        // with short description "IN1" and no source gives the error "IN1 Not
                        // Connect", tagged with the node name.
                        if ((pad != null) && (pad.IsEnabled && (pad.InputReferenceNode == null)))
                        {
                            build.AddErrorMessage(pad.ShortDescription + " Not Connect", this._node.Name);
                            this._buildError = true;
                        }
                    }
                }
                if ((this._node.OutputPads != null) && (this._node.OutputPads.Count > 0))
                {
                    foreach (GraphNodePad pad2 in this._node.OutputPads)
                    {
                        if ((pad2 != null) && (pad2.IsEnabled && (pad2.OutputReferenceNode == null)))
                        {
                            build.AddErrorMessage(pad2.ShortDescription + " Not Connect", this._node.Name);
                            this._buildError = true;
                        }
                    }
                }
            }
        }

        private void runStart(ProjectBuild build)
        {
            this._buildError = false;
            this._params.CleanDebugTags();
        }

        public void Remove()
        {
            this._node = null;
            this._typename = null;
            this._name = null;
            this._label = null;
            this._shortDescription = null;
            this._longDescription = null;
            if (this._refs != null)
            {
                this._refs.Remove();
            }
            if (this._params != null)
            {
                this._params.Remove();
            }
        }

        public void ShowEditForm()
        {
            // Does nothing while the window manager has an edit form locked.
            if (!this._node.Graph.Project.WindowManager.IsLockedEditForm())
            {
                Form form = null;
                string className = this._action.ClassName;
                // The action's object reference data is cast to the config type that matches its
                // class name. Any class name other than AIN, DIN or DOUT opens no form.
                switch (className)
                {
                    case "AIN":
                        form = new AinDataForm(this._node.Graph.Project, (ShelfConfigAinData) this._action.ObjectReference.Data, -1);
                        break;

                    case "DIN":
                        form = new DinDataForm(this._node.Graph.Project, (ShelfConfigDinData) this._action.ObjectReference.Data, -1);
                        break;

                    case "DOUT":
                        form = new DoutDataForm(this._node.Graph.Project, (ShelfConfigDoutData) this._action.ObjectReference.Data, -1);
                        break;
                }
                if (form != null)
                {
                    this._node.Graph.Project.WindowManager.ShowEditForm(form);
                }
            }
        }

        public string TypeName
        {
            get
            {
                return this._typename;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
        }

        public string Label
        {
            get
            {
                return this._label;
            }
        }

        public string ShortDescription
        {
            get
            {
                return this._shortDescription;
            }
        }

        public string LongDescription
        {
            get
            {
                return this._longDescription;
            }
        }

        public ProjectDataReferenceList References
        {
            get
            {
                return this._refs;
            }
        }

        public ProjectDataParamList Params
        {
            get
            {
                return this._params;
            }
        }
    }
}
