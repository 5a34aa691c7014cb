/*
 * Builds one outliner element prototype per RTU process function and creates or removes graph-node
 * data for each placed instance. The constructor picks the input and output pad counts from the
 * function id, using pad capabilities looked up by name. It logs at Debug level when a capability
 * is missing, then registers the prototype. Instance count, id sequence and the element list are
 * static, so all creators share one MAX_INSTANCE_COUNT budget and one numbering.
 * CreateDataInstance and RemoveDataInstance update the count and toggle instantiation on every
 * shared element together.
 */
using System;
using System.Collections.Generic;

using BraroVan.GraphModel;

using BraroVan.ProjectModel.Blocks.Factory;
using BraroVan.ProjectModel.Data;

using BraroVan.RtuModel;

using BraroVan.Properties;

namespace BraroVan.ProjectModel.Blocks.Factory
{
    public class ElementProcessControlCreator : IElementCreator
    {
        // Static Data

        private const int ELEM_GRID_WIDTH = 15;
        private const int ELEM_GRID_HEIGHT = 5;
        /// <summary>
        /// Number of input pads for AVG, DEV and MAD and of output pads for MAD. It is read during
        /// construction, so a change affects only creators built afterwards.
        /// </summary>
        public static int MAX_RANGE = 16;

        private const string ELEM_NAME = "BLK.FUN.PROCESS";
        private const string ELEM_LABEL = "FC";
        private const string ELEM_SHORT_DESCRIPTION = "Process Variables";
        private const string ELEM_LONG_DESCRIPTION =
            "\nApply Functions to Variables and generate Events.\n" +
            "Connect to Events.";

        private const string IN_PAD_CAPS_NAME = "CAP.VAR";
        private const string IN_PAD_NAME = "IN";
        private const string IN_PAD_LABEL = "I";
        private const string IN_PAD_DESCRIPTION = "Input Pad";

        private const string OUT_PAD_CND_CAPS_NAME = "CAP.CND";
        private const string OUT_PAD_CND_NAME = "OUT";
        private const string OUT_PAD_CND_LABEL = "O";
        private const string OUT_PAD_CND_DESCRIPTION = "Output Pad";

        private const string OUT_PAD_VAR_CAPS_NAME = "CAP.VAR";
        private const string OUT_PAD_VAR_NAME = "CPY";
        private const string OUT_PAD_VAR_LABEL = "C";
        private const string OUT_PAD_VAR_DESCRIPTION = "Copy Variable Pad";

        /// <summary>
        /// Shared cap on live instances across every process-function creator.
        /// </summary>
        private const int MAX_INSTANCE_COUNT = 48; 

        // Static Methods

        public static void ResetInstances()
        {
            // Restarts the count at zero and generated ids at 1, then re-enables every element.
            // _elementCount is not reset, so creator indices keep growing.
            _instanceCount = 0;
            _nextInstanceId = 1;
            _lastInstanceId = 0;

            foreach (Element element in _elements)
            {
                element.SetEnableInstantiation(true);
            }
        }

        // Static Members

        private static int _elementCount = 1;
        private static int _instanceCount = 0;
        private static int _nextInstanceId = 1;
        private static int _lastInstanceId = 0;

        /// <summary>
        /// Every element built by any creator of this type, so a limit can be applied to all of
        /// them at once.
        /// </summary>
        private static List<Element> _elements = new List<Element>();

        // Instance Members

        private ProjectManager _project;
        private int _elementIdx = 0;
        private Element _element = null;
        private RtuProcessFunction _elementFunction = null;

        // Constructor

        public ElementProcessControlCreator(ProjectManager project, RtuProcessFunction fun)
        {

            // With a null project or function, nothing is built or registered, the fields keep
            // their defaults, and _elementCount is not advanced.
            if (project != null && fun != null)
            {
                _project = project;
                _elementIdx = _elementCount++;
                _element = new Element(_project.ElementOutlinerModel, this);
                _elementFunction = fun;

                // keep handle of elements to enable or disable instantiation

                _elements.Add(_element);

                //---------------------------------------------------------------
                // define input pads for element
                
                PadCapabilities inputPadCaps =_project.ElementOutlinerModel.GetPadCapabilities(IN_PAD_CAPS_NAME);

                if (inputPadCaps == null)
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME+"."+IN_PAD_CAPS_NAME+"Not Defined");
                }
                else
                {
                    // Two input pads for AND, OR, CMP, LST, GRT and POW, one for BIT, THR and CPY,
                    // and MAX_RANGE (16 unless changed) for AVG, DEV and MAD. Any other id gets
                    // none.
                    switch (_elementFunction.Id)
                    {
                        case RtuProcessFunctionId.AND:
                        case RtuProcessFunctionId.OR:
                        case RtuProcessFunctionId.CMP:
                        case RtuProcessFunctionId.LST:
                        case RtuProcessFunctionId.GRT:
                        case RtuProcessFunctionId.POW:

                            _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inputPadCaps);
                            _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inputPadCaps);
                            break;

                        case RtuProcessFunctionId.BIT:
                        case RtuProcessFunctionId.THR:
                        case RtuProcessFunctionId.CPY:

                            _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inputPadCaps);
                            break;

                        case RtuProcessFunctionId.AVG:
                        case RtuProcessFunctionId.DEV:
                        case RtuProcessFunctionId.MAD:
                            for (int i = 0; i < ElementProcessControlCreator.MAX_RANGE; i++)
                            {
                                _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inputPadCaps);
                            }
                            break;

                    }
                }

                //---------------------------------------------------------------
                // define output pads for element

                PadCapabilities outputPadCaps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CND_CAPS_NAME);

                if (outputPadCaps == null)
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME+"."+OUT_PAD_CND_CAPS_NAME+ " Not Defined");
                }
                else
                {
                    // Each listed function gets one condition output at index 0, except MAD, which
                    // gets MAX_RANGE of them at indices 0 to 15 by default. Unlisted ids get none.
                    switch (_elementFunction.Id)
                    {
                        case RtuProcessFunctionId.BIT:
                        case RtuProcessFunctionId.AND:
                        case RtuProcessFunctionId.OR:
                        case RtuProcessFunctionId.CMP:
                        case RtuProcessFunctionId.THR:
                        case RtuProcessFunctionId.CPY:
                        case RtuProcessFunctionId.LST:
                        case RtuProcessFunctionId.GRT:
                        case RtuProcessFunctionId.POW:
                        case RtuProcessFunctionId.AVG:
                        case RtuProcessFunctionId.DEV:

                            _element.AddOutputPad(0, OUT_PAD_CND_NAME, OUT_PAD_CND_LABEL, OUT_PAD_CND_DESCRIPTION, outputPadCaps);
                            break;

                        case RtuProcessFunctionId.MAD:

                            for (int i = 0; i < ElementProcessControlCreator.MAX_RANGE; i++)
                            {
                                _element.AddOutputPad(i, OUT_PAD_CND_NAME, OUT_PAD_CND_LABEL, OUT_PAD_CND_DESCRIPTION, outputPadCaps);
                            }
                            break;
                    }
                }

                // CPY also gets a variable output at index 0, using the same CAP.VAR capabilities
                // as the inputs.
                if (_elementFunction.Id == RtuProcessFunctionId.CPY)
                {
                    PadCapabilities outputPadVarCaps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_VAR_CAPS_NAME);
                    if (outputPadVarCaps == null)
                    {
                        _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME+"." + OUT_PAD_VAR_CAPS_NAME + " Not Defined");
                    }
                    else
                    {
                        _element.AddOutputPad(0, OUT_PAD_VAR_NAME, OUT_PAD_VAR_LABEL, OUT_PAD_VAR_DESCRIPTION, outputPadVarCaps);
                    }
                }
                //...............................................................
                // Add block prototype to the Outliner

                _project.ElementOutlinerModel.AddElementType(_element, "BLK.FUN");

            }

        }

        // Methods

        public int GridWidth
        {
            get { return ELEM_GRID_WIDTH; }
        }

        public int GridHeight
        {
            get { return ELEM_GRID_HEIGHT; }
        }

        public string Name
        {
            // Type name per function; instance names use ELEM_NAME plus a number instead.
            get { return "BLK.FUN.PROCESS." + _elementFunction.Name; }
        }

        public string Label
        {
            get { return _elementFunction.Label; }
        }

        public string ShortDescription
        {
            get 
            { 
                if(_elementFunction != null)
                {
                    return _elementFunction.Description;
                }

                return ELEM_SHORT_DESCRIPTION; 
            }
        }

        //---------------------------------------------------------------
        // Create Instance and Data

        public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
        {
            // The count rises before the test. With 47 instances, the 48th call reaches 48 and
            // disables all shared elements, yet this call still creates its data.
            _instanceCount++;
            if (_instanceCount >= ElementProcessControlCreator.MAX_INSTANCE_COUNT)
            {
                foreach (Element element in _elements)
                {
                    element.SetEnableInstantiation(false);
                }

            }


            //...............................................................
            // Assign a name, label, description and graphic to the node

            if (name != null && name != string.Empty)
            {
                // A given name is kept as it is, and only a numeric last dot-separated segment
                // feeds the numbering. For example, BLK.FUN.PROCESS.7 sets _lastInstanceId to 7
                // and lifts _nextInstanceId to 8 if it was 7 or lower. A name with no dot or with
                // a non-numeric tail changes neither counter.
                string[] parts = name.Split(new char[] { '.' });
                if (parts.Length > 1)
                {
                    int id;
                    if (Int32.TryParse(parts[parts.Length - 1], out id))
                    {
                        _lastInstanceId = id;

                        if (id >= _nextInstanceId)
                        {
                            _nextInstanceId = id + 1;
                        }
                    }
                }

            }
            else
            {
                // Draws ids from the shared sequence until the graph lacks that name. For example,
                // if _nextInstanceId is 3 and BLK.FUN.PROCESS.3 exists, the node becomes
                // BLK.FUN.PROCESS.4 and _nextInstanceId ends at 5.
                bool unique = false;

                while (!unique)
                {
                    _lastInstanceId = _nextInstanceId++;
                    name = ELEM_NAME + "." + _lastInstanceId;

                    if (!node.Graph.ContainsNode(name))
                    {
                        unique = true;
                    }
                }
            }

            if (label == null)
            {
                // The default label uses the last recorded id, e.g. FC4 after the example above.
                label = ELEM_LABEL + _lastInstanceId;
            }

            if (description == null)
            {
                // A missing description also sets the node's info lines to the function label and
                // UNDEF, or clears them when there is no function.
                if (_elementFunction != null)
                {
                    node.InfoLine1 = _elementFunction.Label;
                    node.InfoLine2 = "UNDEF";
                    description = _elementFunction.Description;
                }
                else
                {
                    node.InfoLine1 = null;
                    node.InfoLine2 = null;
                    description = ELEM_SHORT_DESCRIPTION;
                }
            }

            //..................................................................
            // Create Instance Data for block

            GraphNodeProcessControlData data =
                new GraphNodeProcessControlData(node,
                                    ELEM_NAME,
                                    name,
                                    label,
                                    description,
                                    ELEM_LONG_DESCRIPTION,
                                    _elementFunction);

            _project.AddData(data);


            return data;
        }


        //-----------------------------------
        // RemoveDataInstance

        public void RemoveDataInstance(IProjectData data)
        {
            // Only this creator's data type is counted and removed; anything else is ignored.
            if (data is GraphNodeProcessControlData)
            {

                // Re-enables instantiation only if the count stood exactly at the cap, e.g. 48
                // drops to 47 and every shared element can be placed again.
                if (_instanceCount == ElementProcessControlCreator.MAX_INSTANCE_COUNT)
                {
                    foreach (Element element in _elements)
                    {
                        element.SetEnableInstantiation(true);
                    }

                }

                _instanceCount--;
                // The project drops the data before the data's own Remove runs.
                _project.RemoveData(data);
                data.Remove();
            }
        }
    }
}
