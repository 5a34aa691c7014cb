namespace BraroVan.ProjectModel.Blocks.Factory
{
    using BraroVan.GraphModel;
    using BraroVan.ProjectModel.Data;

    /// <summary>
    /// ElementEventMessageCreator.
    /// </summary>
    public class ElementEventMessageCreator : IElementCreator
    {
        // Description Constants Section.
        private const int ELEM_GRID_WIDTH = 20;
        /// <summary>
        /// Grid size of the block, in grid cells as returned by GridWidth and GridHeight.
        /// </summary>
        private const int ELEM_GRID_HEIGHT = 5;
        private const string ELEM_NAME = "BLK.MSG";
        private const string ELEM_LABEL = "MSG";
        private const string ELEM_SHORT_DESCRIPTION = "Notify Message";
        private const string ELEM_LONG_DESCRIPTION = "\nEvent Notify Message.\nConnect to a Action Element";

        // Input pad names.
        private const string IN_PAD_CAPS_NAME = "CAP.MSG";
        private const string IN_PAD_NAME = "IN";
        private const string IN_PAD_LABEL = "I";
        private const string IN_PAD_DESCRIPTION = "Input Pad";

        // Output pad names.
        private const string OUT_PAD_CAPS_NAME = "CAP.ACT";
        private const string OUT_PAD_NAME = "OUT";
        private const string OUT_PAD_LABEL = "O";
        private const string OUT_PAD_DESCRIPTION = "Output Pad";

        // Defines the total instances availables.
        private const int MAX_INSTANCE_COUNT = 64;

        // Class objects.
        private ProjectManager _project;

        // Class data.
        private static int _instanceCount = 0;

        // Next free id that we can use to create a new name.
        private static int _nextInstanceId = 1;

        // Last used id.
        private static int _lastInstanceId = 0;

        // Element object, singleton.
        private static Element _element = null;

        /// <summary>
        /// Gets grid width.
        /// </summary>
        public int GridWidth
        {
            get
            {
                return ELEM_GRID_WIDTH;
            }
        }

        /// <summary>
        /// Gets grid height.
        /// </summary>
        public int GridHeight
        {
            get
            {
                return ELEM_GRID_HEIGHT;
            }
        }

        /// <summary>
        /// Gets name.
        /// </summary>
        public string Name
        {
            get
            {
                return ELEM_NAME;
            }
        }

        /// <summary>
        /// Gets label.
        /// </summary>
        public string Label
        {
            get
            {
                return ELEM_LABEL;
            }
        }

        /// <summary>
        /// Gets short description.
        /// </summary>
        public string ShortDescription
        {
            get
            {
                return ELEM_SHORT_DESCRIPTION;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementEventMessageCreator"/> class.
        /// </summary>
        /// <param name="project">Project.</param>
        public ElementEventMessageCreator(ProjectManager project)
        {
            // With a null project nothing is registered and _element keeps its earlier value. The
            // static counters below are shared by every creator, and each new creator replaces the
            // shared _element.
            if (project != null)
            {
                _project = project;

                // Create information element.
                _element = new Element(_project.ElementOutlinerModel, this);

                // Add element input pad capabilities.
                PadCapabilities inPadCaps;
                // A missing capability is only logged at Debug level. The element is still
                // registered, just without that pad.
                inPadCaps = _project.ElementOutlinerModel.GetPadCapabilities(IN_PAD_CAPS_NAME);
                if (inPadCaps == null)
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "BLK.MSG." + IN_PAD_CAPS_NAME + " Not Defined");
                }
                else
                {
                    _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inPadCaps);
                }

                // Add element output 'arrow' pad capabilities.
                PadCapabilities outPadCaps;
                outPadCaps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CAPS_NAME);
                if (outPadCaps == null)
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "BLK.MSG." + OUT_PAD_CAPS_NAME + " Not Defined");
                }
                else
                {
                    _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, outPadCaps);
                }

                // Add element to outliner in the elements loaded.
                _project.ElementOutlinerModel.AddElementType(_element, "BLK.CTRL");
            }
        }

        /// <summary>
        /// CreateDataInstance.
        /// </summary>
        /// <param name="node">Graph node.</param>
        /// <param name="name">Name.</param>
        /// <param name="label">Label.</param>
        /// <param name="description">Description.</param>
        /// <returns>Project data.</returns>
        public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
        {
            // Increase total element instance counter.
            _instanceCount++;

            // Verify if is first time to initialize name string.
            if (name != null && name != string.Empty)
            {
                // Separate elements of the string.
                string[] splited;
                // Names from a loaded project end in a numeric id, e.g. "BLK.MSG.7", and the last
                // dot-separated part is taken as that id.
                splited = name.Split('.');

                // Extract Id from string.
                int instanceId;
                // Needs at least one dot and a numeric last part. Otherwise only the instance
                // count changes, and _lastInstanceId keeps whatever the previous call left.
                if (splited.Length > 1 && int.TryParse(splited[splited.Length - 1], out instanceId))
                {
                    _lastInstanceId = instanceId;
                    // The next id is only ever raised, never lowered. Loading "BLK.MSG.7" then
                    // "BLK.MSG.3" leaves the next id at 8 and the last id at 3.
                    if (instanceId >= _nextInstanceId)
                    {
                        _nextInstanceId = instanceId + 1;
                    }
                }
            }
            else
            {
                // Verify if is the graph contains the new name.
                bool created = false;
                // Skips ids already taken in the graph. With "BLK.MSG.1" and "BLK.MSG.2" present
                // and next id 1, the new name is "BLK.MSG.3" and the next id becomes 4. Requires
                // node and node.Graph to be non-null.
                while (!created)
                {
                    // Create new name.
                    _lastInstanceId = _nextInstanceId++;
                    name = ELEM_NAME + "." + _lastInstanceId;
                    if (!node.Graph.ContainsNode(name))
                    {
                        created = true;
                    }
                }
            }

            if (label == null)
            {
                // The default label has no dot, e.g. "MSG3" for id 3.
                label = ELEM_LABEL + _lastInstanceId;
            }

            if (description == null)
            {
                description = ELEM_SHORT_DESCRIPTION;
            }

            // Create data instance.
            GraphNodeEventMessageData data;
            data = new GraphNodeEventMessageData(node, ELEM_NAME, name, label, description, ELEM_LONG_DESCRIPTION);

            // The data is registered with the project before it is returned.
            _project.AddData(data);

            return data;
        }

        /// <summary>
        /// RemoveDataInstance.
        /// </summary>
        /// <param name="data">Project data.</param>
        public void RemoveDataInstance(IProjectData data)
        {
            // Other data types are ignored and leave the counters unchanged.
            if (data is GraphNodeEventMessageData)
            {
                // Enable instantiation again when the limit was reached.
                if (_instanceCount >= MAX_INSTANCE_COUNT)
                {
                    _element.SetEnableInstantiation(true);
                }

                _instanceCount--;
                // Ids restart at 1 only once the last instance is gone. Until then gaps stay:
                // removing BLK.MSG.2 of three still leaves the next id at 4.
                if (_instanceCount == 0)
                {
                    _nextInstanceId = 1;
                    _lastInstanceId = 0;
                }

                // The data leaves the project before its own Remove runs.
                _project.RemoveData(data);
                data.Remove();
            }
        }

        /// <summary>
        /// Reset instances counters.
        /// </summary>
        public static void ResetInstances()
        {
            // Requires a creator to have been constructed with a project, because _element is
            // dereferenced here.
            _instanceCount = 0;
            _nextInstanceId = 1;
            _lastInstanceId = 0;
            _element.SetEnableInstantiation(true);
        }
    }
}
