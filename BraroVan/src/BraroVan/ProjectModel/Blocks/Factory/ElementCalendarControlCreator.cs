/*
 * Registers the calendar-control element type with the project's element outliner and creates
 * project data for each calendar node placed in a graph. The constructor builds one Element with
 * two input pads and four output pads, all using the "CAP.ACT" pad capabilities, and adds it to
 * the outliner's "BLK.CTRL" group. CreateDataInstance and RemoveDataInstance keep a static count
 * of live instances. They switch off instantiation of the element once two exist and switch it
 * back on when one is removed. Static counters keep the numeric name suffixes unique across
 * generated and supplied names, and ResetInstances restores them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.GraphModel;

namespace BraroVan.ProjectModel.Blocks.Factory
    {
    //=============================================================================
    public class ElementCalendarControlCreator : IElementCreator
        {
        private const int   ELEM_GRID_WIDTH           = 10;
        private const int   ELEM_GRID_HEIGHT          =  5; 

        private const string ELEM_NAME              = "BLK.CAL.CTRL";
        private const string ELEM_TYPE_NAME         = "BLK.CAL";
        private const string ELEM_LABEL             = "CAL";
        private const string ELEM_SHORT_DESCRIPTION = "Calendar Control";
        private const string ELEM_LONG_DESCRIPTION  = 
            "\n" +
            "Handle Periodic Actions.\n" +
            "Connect to an Action Element.";

        private const string IN_PAD_CAPS_NAME       = "CAP.ACT";
        private const string IN_PAD_NAME            = "IN";
        private const string IN_PAD0_LABEL          = "D";
        private const string IN_PAD0_DESCRIPTION    = "Action Disable Input Pad";
        private const string IN_PAD1_LABEL          = "E";
        private const string IN_PAD1_DESCRIPTION    = "Action Enable Input Pad";

        private const string OUT_PAD_CAPS_NAME      = "CAP.ACT";
        private const string OUT_PAD_NAME           = "OUT";
        private const string OUT_PAD0_LABEL         = "R1";
        private const string OUT_PAD0_DESCRIPTION   = "PRG1 Reset Output Pad";
        private const string OUT_PAD1_LABEL          = "S1";
        private const string OUT_PAD1_DESCRIPTION    = "PRG1 Set Output Pad";
        private const string OUT_PAD2_LABEL         = "R2";
        private const string OUT_PAD2_DESCRIPTION   = "PRG2 Reset Output Pad";
        private const string OUT_PAD3_LABEL          = "S2";
        private const string OUT_PAD3_DESCRIPTION    = "PRG2 Set Output Pad";

        /// <summary>
        /// Upper bound on live calendar-control instances; reaching it disables the element.
        /// </summary>
        private const int   MAX_INSTANCE_COUNT      = 2;

        private ProjectManager _project;
        /// <summary>
        /// Static, so each constructed creator replaces the element that ResetInstances and every
        /// enable/disable call use.
        /// </summary>
        private static Element _element;

        /// <summary>
        /// Static counters shared by all creators of this type: the live instance count, the next
        /// suffix to try, and the suffix of the most recent instance.
        /// </summary>
        private static int _instanceCount = 0;
        private static int _nextInstanceId = 1;
        private static int _lastInstanceId = 0;

        //---------------------------------------------------------------------
        public ElementCalendarControlCreator(ProjectManager project)
            {
            // With a null project, the creator builds no element and registers nothing.
            if (project != null)
                {
                _project = project;

                _element = new Element(_project.ElementOutlinerModel, this);

                // When the capabilities are missing, only a debug log entry is written, and the
                // element is registered without those pads.
                PadCapabilities capsInPad = _project.ElementOutlinerModel.GetPadCapabilities(
                    IN_PAD_CAPS_NAME);
                if (capsInPad == null)
                    {
                    _project.AddLog(
                        ProjectLogLevel.Debug,
                        ProjectLogSender.Application,
                        "BLK.CAL.CTRL.CAP.ACT Not Defined");
                    }
                else
                    {
                    // The input pads get explicit indices 0 and 1; the output pads below are added
                    // without an index.
                    _element.AddInputPad(0,
                        IN_PAD_NAME, IN_PAD0_LABEL,
                        IN_PAD0_DESCRIPTION,
                        capsInPad);
                    _element.AddInputPad(1,
                        IN_PAD_NAME, IN_PAD1_LABEL,
                        IN_PAD1_DESCRIPTION,
                        capsInPad);
                    }

                // Uses IN_PAD_CAPS_NAME, which holds the same "CAP.ACT" name as OUT_PAD_CAPS_NAME,
                // so this lookup returns the same capabilities as the input lookup.
                PadCapabilities capsOutPad = _project.ElementOutlinerModel.GetPadCapabilities(
                    IN_PAD_CAPS_NAME);
                if (capsOutPad == null)
                    {
                    _project.AddLog(
                        ProjectLogLevel.Debug,
                        ProjectLogSender.Application,
                        "BLK.CAL.CTRL.CAP.ACT Not Defined");
                    }
                else
                    {
                    // The four output pads share the name "OUT" and are told apart by label: R1
                    // and S1 for PRG1, R2 and S2 for PRG2.
                    _element.AddOutputPad(
                        OUT_PAD_NAME, 
                        OUT_PAD0_LABEL,
                        OUT_PAD0_DESCRIPTION,
                        capsOutPad);
                    _element.AddOutputPad(
                        OUT_PAD_NAME, 
                        OUT_PAD1_LABEL,
                        OUT_PAD1_DESCRIPTION,
                        capsOutPad);
                    _element.AddOutputPad(
                        OUT_PAD_NAME, 
                        OUT_PAD2_LABEL,
                        OUT_PAD2_DESCRIPTION,
                        capsOutPad);
                    _element.AddOutputPad(
                        OUT_PAD_NAME, 
                        OUT_PAD3_LABEL,
                        OUT_PAD3_DESCRIPTION,
                        capsOutPad);
                    }

                // The element is added to the outliner's "BLK.CTRL" group.
                _project.ElementOutlinerModel.AddElementType(_element, "BLK.CTRL");
                }
            }

        //---------------------------------------------------------------------
        public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
            {
            // The count is raised before the check. With a limit of 2, the first instance leaves
            // the element enabled and the second disables it.
            _instanceCount++;
            if (_instanceCount >= MAX_INSTANCE_COUNT)
                {
                _element.SetEnableInstantiation(false);
                }

            // Generate Name

            if ((name != null) && (name != String.Empty))
                {
                // A supplied name is kept as is. A numeric last segment, as in "BLK.CAL.CTRL.5",
                // sets the last id to 5 and moves the next id to 6 if it was lower, so later
                // generated names skip it. A name without a numeric suffix leaves both counters
                // untouched.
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
                // Without a name, suffixes are tried from the next id upward until the graph has
                // no node by that name. For example, if "BLK.CAL.CTRL.1" is taken, the next try is
                // "BLK.CAL.CTRL.2". Every suffix tried is used up.
                bool done = false;
                while (!done)
                    {
                    _lastInstanceId = _nextInstanceId++;
                    name = ELEM_NAME + "." + _lastInstanceId.ToString();
                    if (!node.Graph.ContainsNode(name))
                        {
                        done = true;
                        }
                    }
                }

            // Generate Label
 
            if (label == null)
                {
                // The label uses the last id, for example "CAL5". If a supplied name had no
                // numeric suffix, this is the id of an earlier instance.
                label = ELEM_LABEL + _lastInstanceId.ToString();
                }

            // Generate Description
 
            if (description == null)
                {
                // The node's info lines are cleared only when no description was supplied.
                node.InfoLine1 = null;
                node.InfoLine2 = null;
                description = ELEM_SHORT_DESCRIPTION;
                }

            // ELEM_NAME is passed as the data's element-type name, and the final argument is null.
            GraphNodeCalendarControlData data = new GraphNodeCalendarControlData(
                node, 
                ELEM_NAME,
                name, 
                label, 
                description, 
                ELEM_LONG_DESCRIPTION,
                null);
            // The new data is registered with the project before it is returned.
            _project.AddData(data);
            return data;
            }

        //---------------------------------------------------------------------
        public void RemoveDataInstance(IProjectData data)
            {
            // Data of any other type is ignored and leaves the count unchanged.
            if (data is GraphNodeCalendarControlData)
                {
                // Checked before decrementing, so going from 2 instances to 1 re-enables the
                // element.
                if (_instanceCount >= MAX_INSTANCE_COUNT)
                    {
                    _element.SetEnableInstantiation(true);
                    }

                _instanceCount--;
                _project.RemoveData(data);
                // The data is removed from the project first, then told to release its own state.
                data.Remove();
                }
            }
        
        //---------------------------------------------------------------------
        public static void ResetInstances()
            {
            // Numbering starts again at 1 and the element is re-enabled. A constructor must have
            // created the static element before this is called.
            _instanceCount = 0;
            _nextInstanceId = 1;
            _lastInstanceId = 0;

            _element.SetEnableInstantiation(true);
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
                return ELEM_NAME;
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
                return ELEM_SHORT_DESCRIPTION;
                }
            }

        #endregion
        }
    }
