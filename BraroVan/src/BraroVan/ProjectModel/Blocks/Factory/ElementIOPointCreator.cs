using System;
using System.Collections.Generic;
using BraroVan.GraphModel;
using BraroVan.ProjectModel.Data;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel.Blocks.Factory
{
    /// <summary>
    /// IO Point Variable Element Factory
    /// </summary>
    public class ElementIOPointCreator : IElementCreator
    {
        // Element Instance Properties
        private const int ELEM_GRID_WIDTH = 10;
        private const int ELEM_GRID_HEIGHT = 5;
        private const string ELEM_NAME = "BLK.VAR";
        private const string ELEM_LABEL = "V";
        private const string ELEM_SHORT_DESCRIPTION = "Variable";
        private const string ELEM_LONG_DESCRIPTION = "\nLog/Process Point Variable.\nConnect to a Process Control Element.";
        // Output Element Pad Properties
        private const string OUT_PAD_CAPS_NAME = "CAP.VAR";
        private const string OUT_PAD_NAME = "OUT";
        private const string OUT_PAD_LABEL = "O";
        private const string OUT_PAD_DESCRIPTION = "Output Pad";

        /// <summary>
        /// This limit is not checked anywhere in this class.
        /// </summary>
        private const int MAX_INSTANCE_COUNT = 64;

        // Shared Data Members to Factory
        private static int _elementCount = 1;
        /// <summary>
        /// These counters are static, so every creator of this type shares one id sequence across
        /// the project.
        /// </summary>
        private static int _instanceCount = 0;
        private static int _nextInstanceId = 1;
        private static int _lastInstanceId = 0;
        private static List<Element> _elements = new List<Element>();

        // Project Parameters
        private ProjectManager _project;
        // Element Master and Type
        private int _elementIdx;
        private Element _element;
        private RtuPoint _elementPoint;

        /// <summary>
        /// Read Only Property EvtGraph Type Grid Width
        /// </summary>
        public int GridWidth
        {
            get { return ELEM_GRID_WIDTH; }
        }

        /// <summary>
        /// Read Only Property EvtGraph Type Grid Height
        /// </summary>
        public int GridHeight
        {
            get { return ELEM_GRID_HEIGHT; }
        }

        /// <summary>
        /// Read Only Property Instance Data Name
        /// </summary>
        public string Name
        {
            // The name depends on the point id, so _elementPoint must not be null when this is
            // read.
            get { return ELEM_NAME + "." + _elementPoint.Id.ToString(); }
        }

        /// <summary>
        /// Read Only Element Label
        /// </summary>
        public string Label
        {
            // Reading this with no point, as the symbol constructor can leave it, throws.
            get { return _elementPoint.ObjectName + "_" + _elementPoint.Name; }
        }

        /// <summary>
        /// Read Only Short Description Property
        /// </summary>
        public string ShortDescription
        {
            get { return ELEM_SHORT_DESCRIPTION; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ElementIOPointCreator(ProjectManager project, RtuPoint point)
        {
            if (project != null && point != null)
            {
                // Keep Program Reference Pointers
                _project = project;
                // Create Element
                _elementIdx = _elementCount++;
                _elementPoint = point;
                _element = new Element(_project.ElementOutlinerModel, this);
                _elements.Add(_element);
                // Create The Output Pad
                PadCapabilities outputPadCaps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CAPS_NAME);
                if (outputPadCaps == null)
                {
                    // Without the pad capability the element is still registered, but with no
                    // output pad.
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "BLK.VAR.CAP.VAR Not Defined");
                }
                else
                {
                    _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, outputPadCaps);
                }
                // The type key joins the fixed block name with the point's object data name.
                _project.ElementOutlinerModel.AddElementType(_element, "BLK.VAR." + _elementPoint.ObjectReference.DataName);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ElementIOPointCreator(ProjectManager project, string symbol)
        {
            if (project != null)
            {
                // Keep Program Reference Pointers
                _project = project;
                // Create Element
                _elementIdx = _elementCount++;
                // An unknown symbol leaves the element and point null, and no element type is
                // registered.
                _elementPoint = _project.RtuModel.GetPoint(symbol);
                if (_elementPoint != null)
                {
                    _element = new Element(_project.ElementOutlinerModel, this);
                    _elements.Add(_element);
                    // Create The Output Pad
                    PadCapabilities outputPadCaps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CAPS_NAME);
                    if (outputPadCaps == null)
                    {
                        _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "BLK.VAR.CAP.VAR Not Defined");
                    }
                    else
                    {
                        _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, outputPadCaps);
                    }
                    _project.ElementOutlinerModel.AddElementType(_element, "BLK.VAR." + _elementPoint.ObjectReference.DataName);
                }
            }
        }

        /// <summary>
        /// Create an Instance of this Element in a Graph
        /// </summary>
        public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
        {
            // The count goes up even when a given name cannot be parsed, so it counts calls, not
            // parsed ids.
            _instanceCount++;
            // Check if name already defined
            if (name != null && name != string.Empty)
            {
                string[] parts = name.Split('.');
                int instanceId;
                // Only a numeric last segment is taken as an id; "BLK.VAR.12" gives 12 and moves
                // the next id to 13.
                if (parts.Length > 1 && parts[parts.Length - 1] != null
                    && Int32.TryParse(parts[parts.Length - 1], out instanceId))
                {
                    _lastInstanceId = instanceId;
                    if (instanceId >= _nextInstanceId)
                    {
                        _nextInstanceId = instanceId + 1;
                    }
                }
            }
            // Name Not Defined - Set to Next Name
            else
            {
                bool nameFound = false;
                // Ids already used in the graph are skipped until a free "BLK.VAR.n" name is
                // found.
                while (!nameFound)
                {
                    _lastInstanceId = _nextInstanceId++;
                    name = ELEM_NAME + "." + _lastInstanceId.ToString();
                    if (node.Graph.ContainsNode(name) == false)
                    {
                        nameFound = true;
                    }
                }
            }

            // Handle if no label is defined
            if (label == null)
            {
                // With an unparsed given name, the label reuses the last id set by an earlier
                // call.
                label = ELEM_LABEL + _lastInstanceId.ToString();
            }

            // Handle Info lines
            if (description == null)
            {
                // The info lines are set only when no description is passed in.
                if (_elementPoint != null)
                {
                    node.InfoLine1 = _elementPoint.ObjectName;
                    node.InfoLine2 = _elementPoint.Name;
                    description = _elementPoint.ObjectName + " " + _elementPoint.Name + " Variable";
                }
                else
                {
                    node.InfoLine1 = null;
                    node.InfoLine2 = null;
                    description = ELEM_SHORT_DESCRIPTION;
                }
            }

            // Create Element Point Variable in the Project
            GraphNodeIOPointData newPrjData = new GraphNodeIOPointData(node, ELEM_NAME, name, label,
                                                description, ELEM_LONG_DESCRIPTION, _elementPoint);
            _project.AddData(newPrjData);

            return newPrjData;
        }

        /// <summary>
        /// Remove an Instance of this Element from a Graph
        /// </summary>
        public void RemoveDataInstance(IProjectData data)
        {
            if (data is GraphNodeIOPointData)
            {
                // Decrement the Instance Count
                _instanceCount--;
                // Reset the Instance Ids if this is the last one coming around
                if (_instanceCount == 0)
                {
                    _nextInstanceId = 1;
                    _lastInstanceId = 0;
                }
                // Remove from project
                _project.RemoveData(data);
                // Remove programatic data and containers
                data.Remove();
            }
        }

        /// <summary>
        /// Reset Logic Instances in the Project
        /// </summary>
        public static void ResetInstances()
        {
            // Called when the project is reset so new graphs number their variables from 1 again.
            _instanceCount = 0;
            _nextInstanceId = 1;
            _lastInstanceId = 0;
        }
    }
}
