/*
 * Each creator registers one "action on variables" element type bound to a single
 * RtuActionPointFunction and creates project data for each such node placed in a graph. Each
 * element has one "CAP.ACT" input pad and one "CAP.VAR" output pad, plus a second output pad for
 * the COPY action. Instance counting and numbering are static and shared by every creator of this
 * class. The 64-instance limit therefore applies to all action kinds together, and reaching it
 * disables every registered element at once. Generated names embed the action, as in
 * "BLK.ACT.VAR.<action>.<n>", while the suffix counter is common to all actions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.RtuModel;
using BraroVan.GraphModel;

namespace BraroVan.ProjectModel.Blocks.Factory
    {
    //=============================================================================
    public class ElementPointActionCreator : IElementCreator
        {
        private const int ELEM_GRID_WIDTH           = 12;
        private const int ELEM_GRID_HEIGHT          =  5; 

        private const string ELEM_NAME              = "BLK.ACT.VAR";
        private const string ELEM_LABEL             = "AV";
        private const string ELEM_SHORT_DESCRIPTION = "Action on Variables";
        private const string ELEM_LONG_DESCRIPTION  = 
            "\n" +
            "Execute actions on Variables.\n" +
            "Connect to a Control Element and a Variable.";

        private const string IN_PAD_CAPS_NAME       = "CAP.ACT";
        private const string IN_PAD_NAME            = "IN";
        private const string IN_PAD_LABEL           = "I";
        private const string IN_PAD_DESCRIPTION     = "Input Pad";

        private const string OUT_PAD_CAPS_NAME      = "CAP.VAR";
        private const string OUT_PAD_NAME           = "OUT";
        private const string OUT_PAD_LABEL          = "O";
        private const string OUT_PAD_DESCRIPTION    = "Output Pad";

        private const int   MAX_INSTANCE_COUNT      = 64; 

        private ProjectManager _project;
        private Element _element;
        /// <summary>
        /// The action this creator's element performs. It sets the element's Name, the node's info
        /// line and the descriptions.
        /// </summary>
        private RtuActionPointFunction _elementAction;
        private int _elementIdx = -1;
        /// <summary>
        /// Static counter that gives each creator a distinct index in construction order, starting
        /// at 1.
        /// </summary>
        private static int _elementCount = 1;

        private static int _instanceCount = 0;
        private static int _nextInstanceId = 1;
        private static int _lastInstanceId = 0;
        /// <summary>
        /// Every element built by any creator of this class, so the instance limit can enable or
        /// disable all of them together.
        /// </summary>
        private static List<Element> _elements = new List<Element>();

        //---------------------------------------------------------------------
        public ElementPointActionCreator(ProjectManager project, RtuActionPointFunction action)
            {
            // With a null project, nothing is built or added to _elements.
            if (project != null)
                {
                _project = project;
                _elementIdx = _elementCount++;
                _elementAction = action;

                _element = new Element(_project.ElementOutlinerModel, this);
                // The element joins the shared list before its pads are added, so even an element
                // whose capabilities are missing takes part in enabling and disabling.
                _elements.Add(_element);

                PadCapabilities capsInPad = _project.ElementOutlinerModel.GetPadCapabilities(IN_PAD_CAPS_NAME);
                if (capsInPad == null)
                    {
                    _project.AddLog(
                        ProjectLogLevel.Debug,
                        ProjectLogSender.Application,
                        ELEM_NAME + "." +
                        IN_PAD_CAPS_NAME + " Not Defined");
                    }
                else
                    {
                    _element.AddInputPad(
                        IN_PAD_NAME, 
                        IN_PAD_LABEL,
                        IN_PAD_DESCRIPTION,
                        capsInPad);
                    }

                PadCapabilities capsOutPad = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CAPS_NAME);
                if (capsOutPad == null)
                    {
                    _project.AddLog(
                        ProjectLogLevel.Debug,
                        ProjectLogSender.Application,
                        ELEM_NAME + "." +
                        OUT_PAD_CAPS_NAME + " Not Defined");
                    }
                else
                    {
                    _element.AddOutputPad(
                        OUT_PAD_NAME, 
                        OUT_PAD_LABEL,
                        OUT_PAD_DESCRIPTION,
                        capsOutPad);
                    // COPY gets a second output pad with the same name, label and description as
                    // the first.
                    if (_elementAction == RtuActionPointFunction.COPY)
                        {
                        _element.AddOutputPad(
                            OUT_PAD_NAME, 
                            OUT_PAD_LABEL,
                            OUT_PAD_DESCRIPTION,
                            capsOutPad);
                        }
                    }

                // Registered under the ELEM_NAME group, not under "BLK.CTRL" like the calendar
                // control.
                _project.ElementOutlinerModel.AddElementType(_element, ELEM_NAME);
                }
            }

        //---------------------------------------------------------------------
        public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
            {
            // The shared count rises before the check, so the 64th live instance of any action
            // disables all of these elements.
            _instanceCount++;
            if (_instanceCount >= MAX_INSTANCE_COUNT)
                {
                foreach (Element elem in _elements)
                    {
                    elem.SetEnableInstantiation(false);
                    }
                }

            // Generate Name

            if ((name != null) && (name != String.Empty))
                {
                // A numeric last segment, as in "BLK.ACT.VAR.COPY.7", makes 7 the last id and
                // raises the next id to 8 if it was lower. Other names leave the counters
                // unchanged.
                string[] parts = name.Split('.');
                if ((parts.Length > 1) &&
                    Int32.TryParse(parts[parts.Length-1], out int idx))
                    {
                    _lastInstanceId = idx;
                    if (idx >= _nextInstanceId)
                        {
                        _nextInstanceId = idx + 1;
                        }
                    }
                }
            else
                {
                // Generated suffixes come from one counter for all actions and advance until the
                // graph has no node by that name. Between resets, two generated names of different
                // actions never share a suffix.
                bool done = false;
                while (!done)
                    {
                    _lastInstanceId = _nextInstanceId++;
                    name = ELEM_NAME + "." + _elementAction.ToString() + "." + _lastInstanceId.ToString();
                    if (!node.Graph.ContainsNode(name))
                        {
                        done = true;
                        }
                    }
                }

            // Generate Label
 
            if (label == null)
                {
                // The label is numbered by the live instance count, not by the name's suffix; for
                // example, the third live instance is labeled "AV3" whatever its name.
                label = ELEM_LABEL + _instanceCount.ToString();
                }

            // Generate Description
 
            if (description == null)
                {
                // Only when no description is supplied does the node's first info line show the
                // action and the second line get cleared.
                node.InfoLine1 = _elementAction.ToString();
                node.InfoLine2 = null;
                description = _elementAction.ToString() + " " + ELEM_SHORT_DESCRIPTION;
                }

            // The data is created with the type name "BLK.ACT" rather than ELEM_NAME, together
            // with the action.
            GraphNodePointActionData data = new GraphNodePointActionData(
                node, 
                "BLK.ACT",
                name, 
                label, 
                description, 
                ELEM_LONG_DESCRIPTION,
                _elementAction);
            _project.AddData(data);

            return data;
            }

        //---------------------------------------------------------------------
        public void RemoveDataInstance(IProjectData data)
            {
            // Any creator handles any GraphNodePointActionData, and the count is shared, so
            // removing an instance created by another action's creator also lowers it.
            if (data is GraphNodePointActionData)
                {
                // Checked before decrementing, so dropping from 64 instances to 63 re-enables all
                // elements.
                if (_instanceCount >= MAX_INSTANCE_COUNT)
                    {
                    foreach (Element elem in _elements)
                        {
                        elem.SetEnableInstantiation(true);
                        }
                    }

                _instanceCount--;
                _project.RemoveData(data);
                data.Remove();
                }
            }
        
        //---------------------------------------------------------------------
        public static void ResetInstances()
            {
            // Restores the shared counters and re-enables every element in the list; _elements
            // itself is kept.
            _instanceCount = 0;
            _nextInstanceId = 1;
            _lastInstanceId = 0;

            foreach (Element elem in _elements)
                {
                elem.SetEnableInstantiation(true);
                }
            }

        #region Interface IGraphNodePadElementCreator

        //---------------------------------------------------------------------
        public int GridWidth
            {
            get
                {
                return ELEM_GRID_WIDTH;
                }
            }
        //---------------------------------------------------------------------
        public int GridHeight
            {
            get
                {
                return ELEM_GRID_HEIGHT;
                }
            }
        //---------------------------------------------------------------------
        public string Name
            {
            get
                {
                // Includes the action, so each creator's element type has its own name, for
                // example "BLK.ACT.VAR.COPY".
                return ELEM_NAME + "." + _elementAction.ToString();
                }
            }
        //---------------------------------------------------------------------
        public string Label
            {
            get
                {
                return ELEM_LABEL;
                }
            }
        //---------------------------------------------------------------------
        public string ShortDescription
            {
            get
                {
                return _elementAction.ToString() + " " + ELEM_SHORT_DESCRIPTION;
                }
            }

        #endregion
        }
    }
