/*
 * Registers the Event Control block type with the project's element outliner and creates the graph
 * data objects for its placed instances. The constructor builds one Element with four input pads
 * and six output pads and puts it in the "BLK.CTRL" group. CreateDataInstance and
 * RemoveDataInstance keep a static count of live instances and hand out numeric instance ids. They
 * switch the element's instantiation off when the count reaches the RTU model's MaxEventControls
 * and back on when it drops again. ResetInstances returns the counters to their starting values,
 * and it needs the constructor to have run first because it uses the element the constructor
 * created.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BraroVan.GraphModel;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Blocks;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.Blocks.Factory
{
    public class ElementEventControlCreator : IElementCreator
    {
        /// <summary>
        /// These counters and _element are static, so they are shared by every instance of this
        /// creator.
        /// </summary>
        private static int _instanceCount = 0;
        private static int _nextInstanceId = 1;
        private static int _lastInstanceId = 0;

        private const int ELEM_GRID_WIDTH = 10;
        private const int ELEM_GRID_HEIGHT = 5;
        private const string ELEM_NAME = "BLK.EVENT.CTRL";
        private const string ELEM_LABEL = "EC";
        private const string ELEM_SHORT_DESCRIPTION = "Event Control";
        private const string ELEM_LONG_DESCRIPTION = "\nHandle Events.\n" 
                                                   + "Connect to Notify Message or a Action Element.";

        private const string IN_PAD_CAPS_NAME = "CAP.CND";
        private const string IN_PAD_NAME = "IN";
        private const string IN_PAD_LABEL = "I";
        private const string IN_PAD_DESCRIPTION = "Input Pad";
        private const string OUT_PAD_CAPS_NAME = "CAP.OP";
        private const string OUT_PAD_NAME = "OUT";
        private const string OUT_PAD_LABEL = "O";
        private const string OUT_PAD_DESCRIPTION = "Output Pad";

		private ProjectManager _project;
		private static Element _element;

		public int GridWidth { get { return ELEM_GRID_WIDTH; }	}
		public int GridHeight { get { return ELEM_GRID_HEIGHT; }	}
		public string Name { get { return ELEM_NAME; }	}
		public string Label { get { return ELEM_LABEL; }	}
		public string ShortDescription { get { return ELEM_SHORT_DESCRIPTION; }	}

        public ElementEventControlCreator(ProjectManager project)
        {
            if(project != null)
            {
                _project = project;
                // Replacing the static _element here means that after a later constructor call,
                // all instances and ResetInstances work on the newest element.
                _element = new Element(_project.ElementOutlinerModel, this);
                // INPUT PAD DEFINITIONS
                PadCapabilities inCaps = _project.ElementOutlinerModel.GetPadCapabilities(IN_PAD_CAPS_NAME);
                // A missing capability only logs and leaves the element without input pads; the
                // output pads are looked up independently.
                if(inCaps == null)
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + IN_PAD_CAPS_NAME + "Not Defined");
                }
                else
                {
                    // Four input pads are added, all with the same name, label and description.
                    _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inCaps);
                    _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inCaps);
                    _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inCaps);
                    _element.AddInputPad(IN_PAD_NAME, IN_PAD_LABEL, IN_PAD_DESCRIPTION, inCaps);
                }
                // OUTPUT PAD DEFINITIONS
                PadCapabilities outCaps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CAPS_NAME);
                if (outCaps == null)
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + OUT_PAD_CAPS_NAME + " Not Defined");
                }
                else
                {
                    // Six output pads, again sharing one name, label and description.
                    _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, outCaps);
                    _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, outCaps);
                    _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, outCaps);
                    _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, outCaps);
                    _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, outCaps);
                    _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, outCaps);
                }
                // The element is added to the outliner's "BLK.CTRL" group.
                _project.ElementOutlinerModel.AddElementType(_element, "BLK.CTRL");
            }
		}

		/// <summary>
		/// Example with MaxEventControls 8: the eighth call raises _instanceCount to 8 and disables
		/// further instantiation, but this call still creates its data.
		/// </summary>
		public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
		{
            _instanceCount++;
            if (_instanceCount >= _project.RtuModel.MaxEventControls)
            {
                _element.SetEnableInstantiation(false);
            }
            // Handle Instance Id in to Name
            // it can contain a proposed Id from loaded Project File
            // otherwise calculates next one
            if (name != null && name != string.Empty)
            {
                // A proposed name such as "BLK.EVENT.CTRL.7" splits into four parts. The last
                // part, 7, becomes _lastInstanceId, and since it is not below _nextInstanceId it
                // moves _nextInstanceId to 8, so later generated ids skip it. A name with no
                // numeric last part is kept as given and leaves both ids unchanged.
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
                // With no proposed name, ids are taken in order and any name already in the graph
                // is skipped. With _nextInstanceId 3 and "BLK.EVENT.CTRL.3" present, the loop ends
                // on 4 and leaves _nextInstanceId at 5.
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
                // Uses _lastInstanceId as set above, giving for example "EC4". When the proposed
                // name had no numeric suffix, it is whatever an earlier call left there.
                label = ELEM_LABEL +_lastInstanceId.ToString();
			}
			// Handle Instance Description
			if (description == null)
			{
                // With a default description, both info lines of the node are cleared.
                node.InfoLine1 = null;
                node.InfoLine2 = null;
                description = ELEM_SHORT_DESCRIPTION;
			}
            GraphNodeEventControlData data = new GraphNodeEventControlData(node, ELEM_NAME, name, label, description, ELEM_LONG_DESCRIPTION);
            // The new data is registered with the project before it is returned.
            _project.AddData(data);
			return data;
		}

		public void RemoveDataInstance(IProjectData data)
		{
            if (data is GraphNodeEventControlData)
            {
                // Instantiation is re-enabled only when the count is still at or above the limit,
                // which is when it was switched off, and this check comes before the decrement.
                if (_instanceCount >= _project.RtuModel.MaxEventControls)
                {
                    _element.SetEnableInstantiation(true);
                }
                _instanceCount--;
                // Once the last instance is gone, numbering restarts at 1.
                if (_instanceCount == 0)
                {
                    _nextInstanceId = 1;
                    _lastInstanceId = 0;
                }
                _project.RemoveData(data);
                // The project drops the data first, then the data removes itself. Data of any
                // other type is ignored.
                data.Remove();
            }
		}

        public static void ResetInstances()
        {
            _instanceCount = 0;
            _nextInstanceId = 1;
            _lastInstanceId = 0;
            // Turns instantiation back on in case CreateDataInstance switched it off at the limit.
            _element.SetEnableInstantiation(true);
        }
    }
}
