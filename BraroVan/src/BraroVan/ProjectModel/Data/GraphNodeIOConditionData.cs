/*
 * Wraps one graph node and one RTU condition for the project build and the editor. The constructor
 * stores the condition id as a build parameter, so a condition is required from the start.
 * ShowEditForm opens an editor chosen by the condition's class name and hands it to the project's
 * window manager. Generate dispatches on the build pass: Start resets the shared _buildError flag,
 * and LinkLevel1 reads that flag to decide whether to mark the condition assigned, so Start must
 * run first in each build. Clean empties the reference and parameter lists, while Remove also
 * drops the node and the condition.
 */
namespace BraroVan.ProjectModel.Data
{
    using BraroVan.GraphModel;
    using BraroVan.RtuModel;
    using BraroVan.ProjectModel.DataForms;

    /// <summary>
    /// Project data for a graph node tied to an RTU condition. During a build it checks that
    /// enabled pads are connected and marks the condition as assigned.
    /// </summary>
    public class GraphNodeIOConditionData : IProjectData
    {
        #region private data

        private GraphNode _node;
        private string _typename;
        private string _name;
        private string _label;
        private string _shortDescription;
        private string _longDescription;

        private RtuCondition _condition;
        
        private ProjectDataReferenceList _refs;
        private ProjectDataParamList _params;
        
        /// <summary>
        /// Shared between the two build passes: runStart clears it and runResolveLinks sets it. If
        /// Start is skipped, an error from an earlier build still blocks the assignment.
        /// </summary>
        private bool _buildError;
        #endregion

        #region public property

        public GraphNodeIOConditionData(GraphNode node, string typename, string name, string label, string shortdesc, string longdesc, RtuCondition condition)
        {
            _node = node;
            _condition = condition;

            _typename = typename;
            _name = name;
            _label = label;
            _shortDescription = shortdesc;
            _longDescription = longdesc;

            _refs = new ProjectDataReferenceList();
            _params = new ProjectDataParamList();
            
            // The condition id is stored as a hex byte build parameter. The condition is
            // dereferenced here, so it must not be null.
            _params.AddBuild("CND.ID", DataHelper.ParamU8Hex((uint)condition.Id));
            _params.AddConfig("INFO", null);
            _params.AddConfig("FLAGS", null);
           
        }

        public string TypeName { get { return _typename; } }
        public string Name { get { return _name; } }
        public string Label { get { return _label; } }
        public string ShortDescription { get { return _shortDescription; } }
        public string LongDescription { get { return _longDescription; } }
        public ProjectDataReferenceList References { get { return _refs; } }
        public ProjectDataParamList Params { get { return _params; } }
        #endregion

        #region public Function

        public void Init()
        {
        }

        public void ShowEditForm()
        {
            // Nothing opens while the edit form is locked.
            if (!_node.Graph.Project.WindowManager.IsLockedEditForm())
            {
                System.Windows.Forms.Form editform = null;
                if (_condition != null)
                {
                    // Unknown class names open no form.
                    switch (_condition.ClassName)
                    {
                        case "AIN":
                            // The condition's data object is cast to the shelf config type that
                            // matches the class name, so a mismatched object throws
                            // InvalidCastException instead of opening a form.
                            editform = new AinDataForm(_node.Graph.Project, (ShelfConfigAinData)_condition.ObjectReference.Data, _condition.Index);
                            break;
						case "DIN":
							editform = new DinDataForm(_node.Graph.Project, (ShelfConfigDinData)_condition.ObjectReference.Data, _condition.Index);
							break;
						case "DOUT":
							editform = new DoutDataForm(_node.Graph.Project, (ShelfConfigDoutData)_condition.ObjectReference.Data, 2);
							break;
						case "SYS":
                            editform = new SysDataForm(_node.Graph.Project, (ShelfConfigSysData)_condition.ObjectReference.Data);
                            break;
                        case "RTC":
                            // The RTC form gets only the project and the condition index, with no
                            // shelf data object.
                            editform = new RtcDataForm(_node.Graph.Project, _condition.Index);
                            break;
                    }
                }
                
                // The form stays null when the condition is null or its class name matches no
                // case.
                if (editform != null)
                    _node.Graph.Project.WindowManager.ShowEditForm(editform);
            }
        }

        /// <summary>
        /// Only Start and LinkLevel1 do work. Start clears the error flag that LinkLevel1 then
        /// sets.
        /// </summary>
        public void Generate(ProjectBuild build, ProjectDataGeneratorPass pass)
        {
            switch (pass)
            {
                case ProjectDataGeneratorPass.Start:
                    runStart(build);
                    break;

                case ProjectDataGeneratorPass.LinkLevel1:
                    runResolveLinks(build);
                    break;
                // Assign and Abort are accepted and do nothing, as does any pass value that has no
                // case here.
                case  ProjectDataGeneratorPass.Assign:
                case  ProjectDataGeneratorPass.Abort:
                    break;
            }
        }

        /// <summary>
        /// References to the node and the condition are kept, so the object can still be built or
        /// edited afterwards.
        /// </summary>
        public void Clean()
        {
            if (_refs != null)
                _refs.Clean();
            if (_params != null)
                _params.Clean();
        }

        /// <summary>
        /// Unlike Clean, this detaches the node and the condition and then empties both lists.
        /// </summary>
        public void Remove()
        {
            _node = null;
            _typename = null;
            _name = null;
            _label = null;
            _shortDescription = null;
            _longDescription = null;
            _condition = null;
            if (_refs != null)
                _refs.Remove();
            if (_params != null)
                _params.Remove();
        }
        #endregion

        #region private function

        private void runStart(ProjectBuild build)
        {
            _buildError = false;
            // Debug tags left on the parameters by an earlier build are cleared before this
            // build's link check.
            _params.CleanDebugTags();
        }

        private void runResolveLinks(ProjectBuild build)
        {
            if (_node != null)
            {
                if (_node.InputPads != null && _node.InputPads.Count > 0)
                {
                    foreach (GraphNodePad inputpad in _node.InputPads)
                    {
                        // Disabled pads may be left unconnected.
                        if (inputpad != null && inputpad.IsEnabled && inputpad.InputReferenceNode == null)
                        {
                            // For example, an enabled pad with ShortDescription "IN1" and no input
                            // link reports "IN1 Not Connect" under the node's name.
                            build.AddErrorMessage(inputpad.ShortDescription + " Not Connect", _node.Name);
                            // The loop does not stop at the first failure, so each unconnected
                            // enabled pad adds its own message; two open pads give two messages.
                            _buildError = true;
                        }
                    }
                }
                if (_node.OutputPads != null && _node.OutputPads.Count > 0)
                {
                    foreach (GraphNodePad outputpad in _node.OutputPads)
                    {
                        // Output pads are checked through their output reference instead of their
                        // input reference, with the same enabled-only rule.
                        if (outputpad != null && outputpad.IsEnabled && outputpad.OutputReferenceNode == null)
                        {
                            build.AddErrorMessage(outputpad.ShortDescription + " Not Connect", _node.Name);
                            _buildError = true;
                        }

                    }
                }
            }
            // The condition is marked assigned only when no enabled pad was left unconnected. A
            // null node skips the checks, so the flag set in Start decides.
            if (!_buildError)
            {
                // The flag is only ever set to true here. A later build that finds errors does not
                // clear an assignment made by an earlier build.
                _condition.IsAssigned = true;
            }
        }
        #endregion
    }
}
