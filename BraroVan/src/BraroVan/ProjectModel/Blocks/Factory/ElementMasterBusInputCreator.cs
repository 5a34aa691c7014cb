using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraroVan.GraphModel;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.Blocks.Factory
{
    /// <summary>
    /// Element creator for node variable data type C/T/I/A forinput protocol master.
    /// </summary>
    public class ElementMasterBusInputCreator : IElementCreator
    {
        // constants
        private const int ELEM_GRID_WIDTH = 15;
        private const int ELEM_GRID_HEIGHT = 5;
        private const string ELEM_NAME = "BLK.MBUS.IN.CTRL";
        private const string ELEM_LABEL = "VM";
        private const string ELEM_SHORT_DESCRIPTION = "Modbus Input Variable";
        private const string ELEM_LONG_DESCRIPTION =
                "\nModbus Input Point Variable." +
                "\nConnect to a Process Control Element.";
        private const string OUT_PAD_CAPS_NAME = "CAP.VAR";
        private const string OUT_PAD_NAME = "OUT";
        private const string OUT_PAD_LABEL = "O";
        private const string OUT_PAD_DESCRIPTION = "Output Pad";
        private const int MAX_INSTANCE_COUNT = 100;

        // public properties
        public Element ElementType { get { return _element; } }

        // IElementCreator properties
        public int GridWidth { get { return ELEM_GRID_WIDTH; } }
        public int GridHeight { get { return ELEM_GRID_HEIGHT; } }
        public string Name { get { return ELEM_NAME + "." + _elementTag.Name; } }

        public string Label { get { return ELEM_LABEL + _elementIdx.ToString(); } }

        public string ShortDescription
        {
            get
            {
                if (_elementTag != null)
                {
                    return _elementTag.ChannelPath + " Modbus Input Variable";
                }
                return ELEM_SHORT_DESCRIPTION;
            }
        }


        // private fields
        private ProjectManager _project;
        private int _elementIdx;
        private Element _element;
        private BusMasterTag _elementTag;
        /// <summary>
        /// These counters are static and shared by every creator, so instance ids are unique across
        /// all Modbus input elements until ResetInstances runs.
        /// </summary>
        private static int _elementCount = 1;
        private static int _instanceCount = 0;
        private static int _nextInstanceId = 1;
        private static int _lastInstanceId = 0;
        private static List<Element> _elements = new List<Element>();

        /// <summary>
        /// Initialize an instance of the class ElementMasterBusInputCreator.
        /// Creates the element instance and adds to the outliner model.
        /// </summary>
        /// <param name="project">The project manager instance</param>
        /// <param name="tag">The interface tag instance</param>
        public ElementMasterBusInputCreator(
            ProjectManager project,
            BusMasterTag tag)
        {
            // With a null project or tag the creator stays empty, and any later use of its project
            // or tag fails.
            if (project != null && tag != null)
            {
                _project = project;
                // The element index starts at 1, is never reset, and forms the label suffix, for
                // example VM3.
                _elementIdx = _elementCount++;
                _elementTag = tag;

                // create base element
                _element = new Element(_project.ElementOutlinerModel, this);
                _elements.Add(_element);

                // adds output pad
                PadCapabilities capvar = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CAPS_NAME);
                if (capvar == null)
                {
                    _project.AddLog(ProjectLogLevel.Debug,
                            ProjectLogSender.Application,
                            ELEM_NAME + "." + OUT_PAD_CAPS_NAME + " Not Defined");
                }
                else
                {
                    _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, capvar);
                }

                // adds element type to outliner regenerate variable names
                _project.ElementOutlinerModel.AddDynamicElementType(_element, ELEM_NAME);
            }
        }

        /// <summary>
        /// Method to create an element data instance.
        /// </summary>
        /// <param name="name">The data name. Standard or null.</param>
        /// <param name="label">The instance label. Standard or null.</param>
        /// <param name="description">The instance detailed description. Standard or null.</param>
        /// <returns>The interface data</returns>
        public IProjectData CreateDataInstance(
            GraphNode node,
            string name,
            string label,
            string description)
        {
            _instanceCount++;

            if (name == null || name == string.Empty)
            {
                bool newName = false;
                while (!newName)
                {
                    // Ids are taken in ascending order, skipping any name already in the graph,
                    // for example .1 then .2 when .1 is taken.
                    _lastInstanceId = _nextInstanceId++;
                    name = Name + "." + _lastInstanceId.ToString();
                    if (!node.Graph.ContainsNode(name))
                    {
                        newName = true;
                    }
                }
            }
            else
            {
                // check for ID number in instance name
                string[] sname = name.Split('.');
                int id;
                if (sname.Length > 1 && int.TryParse(sname[sname.Length - 1], out id))
                {
                    _lastInstanceId = id;
                    if (id >= _nextInstanceId)
                    {
                        _nextInstanceId = id + 1;
                    }
                }
            }

            // label and description
            if (label == null)
            {
                label = ELEM_LABEL + _elementIdx.ToString();
            }

            // The info lines of the node are set only when no description is passed, so loaded
            // nodes keep their own.
            if (description == null)
            {
                if (_elementTag != null)
                {
                    node.InfoLine1 = _elementTag.Host.ChannelPath;
                    node.InfoLine2 = _elementTag.Label;
                    description = _elementTag.ChannelPath + " Modbus Input Variable";
                }
                else
                {
                    node.InfoLine1 = null;
                    node.InfoLine2 = null;
                    description = ELEM_SHORT_DESCRIPTION;
                }
            }

            // create a data instance and automatically adds to the project model
            GraphNodeBusMasterControlData data =
                    new GraphNodeBusMasterControlData(
                        node,
                        ELEM_NAME,
                        name,
                        label,
                        description,
                        ELEM_LONG_DESCRIPTION,
                        _elementTag);

            _project.AddData(data);

            return data;
        }

        /// <summary>
        /// Method to remove an element data instance from element data list
        /// and from the project data list.
        /// </summary>
        /// <param name="data"></param>
        public void RemoveDataInstance(IProjectData data)
        {
            if (data is GraphNodeBusMasterControlData)
            {
                _instanceCount--;
                _project.RemoveData(data);
                data.Remove();
            }
        }

        public void Remove()
        {
            if (_element != null &&
                _elements.Contains(_element))
            {
                _elements.Remove(_element);
            }

            _project = null;
            _elementTag = null;
            _element = null;
        }

        /// <summary>
        /// Method to reset the instance counter to one. Used when project
        /// definition is cleared or disposed.
        /// </summary>
        public static void ResetInstances()
        {
            // The element index counter is not reset here, so labels keep counting up across
            // projects.
            _instanceCount = 0;
            _nextInstanceId = 1;
            _lastInstanceId = 0;
        }
    }
}
