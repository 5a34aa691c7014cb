using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BraroVan.GraphModel;
using BraroVan.ProjectModel.Data;

using BraroVan.ProjectModel.BusMaster;

namespace BraroVan.ProjectModel.Blocks.Factory { 

	/// <summary>
	/// Construcs a dynamic action element to reference a bus master output variable
	/// </summary>
	public class ElementMasterBusOutputCreator : IElementCreator {

		// static - number of element type instances
		static int _elementCount = 1;

		// static - instance count per element type
		static int _instanceCount = 0;

		// static - name numeric siffix control
		static int _nextInstanceId = 1;
		/// <summary>
		/// The instance counters are static, so every creator of this type, whatever its tag, draws
		/// name suffixes from one sequence.
		/// </summary>
		static int _lastInstanceId = 0;
		
		// static - master element index
		static List<Element> _elements = new List<Element>();

		ProjectManager _project;
		
		// element type index
		int _elementIdx;
		Element _element;

		// bus manager tag for variable
		BusMasterTag _elementTag;

		/// <summary>
		/// Sent within query to ask the element type for its element definition.
		/// </summary>
		public Element ElementType 
			{ get { return _element; } }

		const int ELEM_GRID_WIDTH = 15;

		public int GridWidth
			{ get { return ELEM_GRID_WIDTH; } }

		const int ELEM_GRID_HEIGHT = 5;

		public int GridHeight
			{ get { return ELEM_GRID_HEIGHT; } }

		const string ELEM_NAME = "BLK.MBUS.CTRL.OUT";

		/// <summary>
		/// Sent within query to ask the element type for its element identifier.
		/// </summary>
		public string Name
			{ get { return ELEM_NAME + "." + _elementTag.Name; } }

		const string ELEM_LABEL = "VM";

		/// <summary>
		/// Sent within query to ask the element type for its column descriptive label.
		/// </summary>
		public string Label
			{ get { return ELEM_LABEL + _elementIdx.ToString(); } }

		const string ELEM_SHORT_DESCRIPTION =
			"Modbus Output Variable";

		/// <summary>
		/// Sent within query to ask the element type for its column descriptive text.
		/// </summary>
		public string ShortDescription {
			get {
				if (_elementTag != null) {
					return _elementTag.ChannelPath + " Modbus Output Variable";
				}
				return ELEM_SHORT_DESCRIPTION;
			}
		}

		const string ELEM_LONG_DESCRIPTION = 
			"\nModbus Output Point Variable." +
			"\nConnect to an Action Element.";

		public ElementMasterBusOutputCreator(ProjectManager project, 
				BusMasterTag tag) {

			// With a null project or tag nothing is set: no element type is registered,
			// ElementType returns null and the shared element index is not advanced.
			if (project != null && tag != null) {
				_project = project;

				// bump static count of created objects
				_elementIdx = _elementCount++;

				// bus manager tag
				_elementTag = tag;

				// create element type
				_element = new Element(_project.ElementOutlinerModel, 
					this);
				_elements.Add (_element);

				// add input pad
				PadCapabilities padCaps = 
					_project.ElementOutlinerModel.GetPadCapabilities(IN_PAD_CAPS_NAME);
				// Missing pad capabilities are only logged at debug level; the element type is
				// still registered, but without an input pad.
				if (padCaps == null) {
					_project.AddLog(ProjectLogLevel.Debug, 
						ProjectLogSender.Application, 
						"BLK.MBUS.CTRL.OUT.CAP.VAR Not Defined");
				}
				else {
				    _element.AddInputPad (IN_PAD_NAME, 
						IN_PAD_LABEL, IN_PAD_DESCRIPTION,
						padCaps);
				}
			
				// add this element type to Element Outliner panel data base
				_project.ElementOutlinerModel.AddDynamicElementType(
					_element, ELEM_NAME);
			}
		}

		const string IN_PAD_CAPS_NAME = "CAP.VAR";

		const string IN_PAD_NAME = "IN";
		const string IN_PAD_LABEL = "I";
		const string IN_PAD_DESCRIPTION = "Input Pad";

		const int MAX_INSTANCE_COUNT = 100;

		/// <summary>
		/// Sent within query to ask this element type to create one instance 
		/// of this element type, respecting name, label, and description hints.
		/// </summary>
		public IProjectData CreateDataInstance(GraphNode node,
				string name, string label, string description) {
			_instanceCount++;

			// A given name keeps its numeric suffix and pushes the shared counter past it.
			// Example: a name ending ".7" with _nextInstanceId 3 sets _lastInstanceId 7 and
			// _nextInstanceId 8; ".2" would set _lastInstanceId 2 and leave the counter at 8. A
			// name with no numeric last part changes neither.
			if (name != null && name != String.Empty) {
				string[] nameParts = name.Split('.');
				int suffix = 0;
									
				if (nameParts.Length > 1 &&
					int.TryParse (nameParts[nameParts.Length -1], out suffix)) {
					_lastInstanceId = suffix;
					if (suffix >= _nextInstanceId) {
						_nextInstanceId = suffix + 1;
					}
				}
			}
			else {

				// Each id tried is consumed even when the graph already holds it. Example: next id
				// 3 with nodes ".3" and ".4" present picks ".5" and leaves the counter at 6.
				bool found = false;
				// iterate using more than 1 as suffix
				while (!found) {

					// get a new suffix
					_lastInstanceId = _nextInstanceId++;
				
					name = Name + "." + _lastInstanceId.ToString();
							
					if (!node.Graph.ContainsNode(name)) {
						found = true;
					}
				}
			}

			// Example: the first creator built gets element index 1, so the default label is
			// "VM1".
			if (label == null) {
				label = ELEM_LABEL + _elementIdx.ToString();
			}

			// The node info lines are set only here, so a caller-supplied description leaves them
			// as they were.
			if (description == null) {
				if (_elementTag != null) {
					node.InfoLine1 = _elementTag.Host.ChannelPath;
					node.InfoLine2 = _elementTag.Label;

					description = _elementTag.ChannelPath + " Modbus Output Variable";
				}
				else {
					node.InfoLine1 = null;
					node.InfoLine2 = null;

					description = ELEM_SHORT_DESCRIPTION;
				}
			}
				
			// attach node data to graph element
			GraphNodeBusMasterControlData di = 
				new GraphNodeBusMasterControlData(
					node, 
					ELEM_NAME, name, 
					label, description, ELEM_LONG_DESCRIPTION,
					_elementTag);
			_project.AddData (di);

			return di;
		}

		/// <summary>
		/// Resets the suffix sequence shared by all creators of this type; the static element list
		/// and element indexes are left as they are.
		/// </summary>
		public static void ResetInstances() {
			_instanceCount = 0;
			_nextInstanceId = 1;
			_lastInstanceId = 0;
		}

		/// <summary>
		/// Any other data type is ignored, and the instance count is not changed for it.
		/// </summary>
		public void RemoveDataInstance (IProjectData data) {
			if (data is GraphNodeBusMasterControlData) {
				_instanceCount--;
				_project.RemoveData(data);
				data.Remove();
			}
		}

		/// <summary>
		/// After this call the creator holds no project, tag or element.
		/// </summary>
		public void Remove() {
			if (_element != null &&
				_elements.Contains(_element)) {
				_elements.Remove(_element);
			}

			_project = null;
			_elementTag = null;
			_element = null;
		}
	}
}
