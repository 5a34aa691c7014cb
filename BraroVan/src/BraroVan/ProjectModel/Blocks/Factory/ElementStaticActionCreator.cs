/*
 * Creates one palette element per RTU action and the graph data objects for its placed instances.
 * Each constructor call takes the next index from a static counter, builds an Element with one
 * input pad, and records it in a static list. It then files the element in the outliner under
 * "BLK.ACT." plus the action's object data name. Instance counting and id allocation follow the
 * same steps as the event control creator, but the counters are static across every action
 * creator. Since every instance name is "BLK.ACT." plus an id, ids are unique over all actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using BraroVan.RtuModel;
using BraroVan.GraphModel;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.Blocks.Factory
{
    public class ElementStaticActionCreator : IElementCreator
    {
        /// <summary>
        /// Starts at 1, so the first creator gets index 1 and the Name "BLK.ACT.1".
        /// </summary>
        private static int _elementCount = 1;
        private static int _instanceCount = 0;
        private static int _nextInstanceId = 1;
        private static int _lastInstanceId = 0;
        private static List<Element> _elements = new List<Element>();

        private const int ELEM_GRID_WIDTH = 12;
        private const int ELEM_GRID_HEIGHT = 5;
        private const string ELEM_NAME = "BLK.ACT";
        private const string ELEM_LABEL = "A";
        private const string ELEM_SHORT_DESCRIPTION = "Action";
        private const string ELEM_LONG_DESCRIPTION = "\nExecute actions.\n"
                                                   + "Connect to a Control Element.";

        private const string IN_PAD_CAPS_NAME = "CAP.ACT";
        private const string IN_PAD_NAME = "IN";
        private const string IN_PAD_LABEL = "I";
        private const string IN_PAD_DESCRIPTION = "Input Pad";

        private const int MAX_INSTANCE_COUNT = 64;

        private ProjectManager _project;
		private Element _element;
        /// <summary>
        /// Stays -1 when the constructor received a null project.
        /// </summary>
        private int _elementIdx = -1;
        private RtuAction _elementAction;

		public int GridWidth { get { return ELEM_GRID_WIDTH; }	}
		public int GridHeight { get { return ELEM_GRID_HEIGHT; }	}
        public string Name { get { return ELEM_NAME + "." + _elementIdx.ToString(); } }
		/// <summary>
		/// Reads the action directly, so it needs a non-null action.
		/// </summary>
		public string Label { get { return _elementAction.Label; }	}
		public string ShortDescription { get { return ELEM_SHORT_DESCRIPTION; }	}

        public ElementStaticActionCreator(ProjectManager project, RtuAction action)
        {
            if(project != null)
            {
                _project = project;
                _elementIdx = _elementCount++;
                _elementAction = action;
                _element = new Element(_project.ElementOutlinerModel, this);
                _elements.Add(_element);

                // INPUT PAD DEFINITIONS
                PadCapabilities inCaps = _project.ElementOutlinerModel.GetPadCapabilities(IN_PAD_CAPS_NAME);
                if(inCaps == null)
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + IN_PAD_CAPS_NAME + " Not Defined");
                }
                else
                {
                    _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inCaps);
                }
                // Needs a non-null action, because the group name comes from its object reference.
                _project.ElementOutlinerModel.AddElementType(_element, ELEM_NAME + "." + action.ObjectReference.DataName);
            }
		}

		public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
		{
            // Unlike the event control creator, this count limits nothing; it only drives the id
            // reset in RemoveDataInstance.
            _instanceCount++;

            // Handle Instance Id in to Name
            // it can contain a proposed Id from loaded Project File
            // otherwise calculates next one
            if (name != null && name != string.Empty)
            {
                // A proposed name like "BLK.ACT.12" gives id 12 and moves _nextInstanceId to 13 if
                // it was lower. Generated names skip any name already in the graph.
                string[] nameParts = name.Split('.');
                if (nameParts.Length > 1)
                {
                    int id;
                    if (int.TryParse(nameParts[nameParts.Length - 1], out id))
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
                bool allocated = false;
                while (!allocated)
                {
                    _lastInstanceId = _nextInstanceId++;
                    name = ELEM_NAME + "." + _lastInstanceId.ToString();
                    if (!node.Graph.ContainsNode(name))
                    {
                        allocated = true;
                    }
                }
            }
			// Handle Instance Label
			if (label == null)
			{
                label = ELEM_LABEL + _lastInstanceId.ToString();
			}
			// Handle Instance Description
			if (description == null)
			{
				// With an action, both info lines and the description name it: object "Pump" and
				// action "Start" give "Pump Start Action".
				if (_elementAction != null)
				{
                    node.InfoLine1 = _elementAction.ObjectName;
					node.InfoLine2 = _elementAction.Name;
                    description = _elementAction.ObjectName + " " + _elementAction.Name +" Action";
				}
				else
				{
                    node.InfoLine1 = null;
                    node.InfoLine2 = null;
					description = ELEM_SHORT_DESCRIPTION;
				}
			}
            // The data object receives the action together with the shared element name "BLK.ACT".
            GraphNodeStaticActionData data = new GraphNodeStaticActionData(node, ELEM_NAME, name, 
                                                                           label, description, ELEM_LONG_DESCRIPTION,
                                                                           _elementAction);
            _project.AddData(data);
			return data;
		}

		public void RemoveDataInstance(IProjectData data)
		{
            if (data is GraphNodeStaticActionData)
            {
                // Because the counters are shared, numbering restarts at 1 only when no action
                // instance of any kind remains.
                _instanceCount--;
                if (_instanceCount == 0)
                {
                    _nextInstanceId = 1;
                    _lastInstanceId = 0;
                }
                _project.RemoveData(data);
                data.Remove();
            }
		}

        public static void ResetInstances()
        {
            _instanceCount = 0;
            _nextInstanceId = 1;
            _lastInstanceId = 0;
        }
    }
}
