/*
 * Registers the timed trigger control block type with the project's element outliner and creates
 * its per-node data objects. The constructor builds one Element with two action input pads and
 * four action output pads, adding each group only when its capability set is found, and files it
 * under the "BLK.CTRL" group. CreateDataInstance and RemoveDataInstance keep static counters in
 * step so that instantiation is turned off once eight instances exist and back on after a removal.
 * ResetInstances returns those counters to their start values. The counters and the Element are
 * static, so every creator object shares them.
 */
using System;
using System.Collections.Generic;
using BraroVan.ProjectModel.Data;
using BraroVan.GraphModel;

namespace BraroVan.ProjectModel.Blocks.Factory
{
  public class ElementTimerControlCreator : IElementCreator
  {
    private const int ELEM_GRID_WIDTH = 10;
    private const int ELEM_GRID_HEIGHT = 5;
    private const string ELEM_NAME = "BLK.TMR.CTRL";
    private const string ELEM_TYPE_NAME = "BLK.TMR";
    private const string ELEM_LABEL = "TMR";
    private const string ELEM_SHORT_DESCRIPTION = "Timer Control";
    private const string ELEM_LONG_DESCRIPTION = "\nHandle Timeout/Count Actions.\nConnect to an Action Element.";
    private const string IN_PAD_CAPS_NAME = "CAP.ACT";
    private const string IN_PAD_NAME = "IN";
    private const string IN_PAD0_LABEL = "R";
    private const string IN_PAD0_DESCRIPTION = "Action Reset Input Pad";
    private const string IN_PAD1_LABEL = "F";
    private const string IN_PAD1_DESCRIPTION = "Action Stop Input Pad";
    private const string IN_PAD2_LABEL = "T";
    private const string IN_PAD2_DESCRIPTION = "Action Start Input Pad";
    private const string IN_PAD3_LABEL = "P";
    private const string IN_PAD3_DESCRIPTION = "Action Pause Input Pad";
    private const string OUT_PAD_ACT_CAPS_NAME = "CAP.ACT";
    private const string OUT_PAD_NAME = "OUT";
    private const string OUT_PAD0_LABEL = "OFF";
    private const string OUT_PAD0_DESCRIPTION = "Action OFF Output Pad";
    private const string OUT_PAD1_LABEL = "ON";
    private const string OUT_PAD1_DESCRIPTION = "Action ON Output Pad";
    private const string OUT_PAD2_LABEL = "TOFF";
    private const string OUT_PAD2_DESCRIPTION = "Action Timeout OFF Output Pad";
    private const string OUT_PAD3_LABEL = "TON";
    private const string OUT_PAD3_DESCRIPTION = "Action Timeout ON Output Pad";
    private const string OUT_PAD_CND_CAPS_NAME = "CAP.CND";
    private const string OUT_PAD4_LABEL = "EOFF";
    private const string OUT_PAD4_DESCRIPTION = "Event Timeout OFF Output Pad";
    private const string OUT_PAD5_LABEL = "EON";
    private const string OUT_PAD5_DESCRIPTION = "Event Timeout ON Output Pad";
    private const int MAX_INSTANCE_COUNT = 8;
    /// <summary>
    /// Static counters shared by every creator object: _instanceCount counts live data objects,
    /// _nextInstanceId is the next id to try for a generated name, and _lastInstanceId is the id
    /// used for the default label.
    /// </summary>
    private static int _instanceCount = 0;
    private static int _nextInstanceId = 1;
    private static int _lastInstanceId = 0;
    
    private ProjectManager _project;
    /// <summary>
    /// This field is static, so each constructor call with a project replaces the Element for all
    /// creator objects, and ResetInstances acts on the most recent one.
    /// </summary>
    private static Element _element;

    public int GridWidth { get { return ELEM_GRID_WIDTH; } }
    public int GridHeight { get { return ELEM_GRID_HEIGHT; } }
    public string Name { get { return ELEM_NAME; } }
    public string Label { get { return ELEM_LABEL; } }
    public string ShortDescription { get { return ELEM_SHORT_DESCRIPTION; } }

    
    
    public ElementTimerControlCreator(ProjectManager project)
    {
      // With a null project, nothing is built or registered.
      if (project != null)
      {
        _project = project;
        _element = new Element(_project.ElementOutlinerModel, this);

        // A missing capability set only logs a debug message and leaves that pad group off the
        // element. The other groups are still added.
        PadCapabilities in_caps = _project.ElementOutlinerModel.GetPadCapabilities(IN_PAD_CAPS_NAME);
        if (in_caps == null) _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + IN_PAD_CAPS_NAME + " Not Defined");
        else
        {
          _element.AddInputPad(0, IN_PAD_NAME, IN_PAD0_LABEL, IN_PAD0_DESCRIPTION, in_caps);
          _element.AddInputPad(1, IN_PAD_NAME, IN_PAD1_LABEL, IN_PAD1_DESCRIPTION, in_caps);
          _element.AddInputPad(2, IN_PAD_NAME, IN_PAD2_LABEL, IN_PAD2_DESCRIPTION, in_caps);
          _element.AddInputPad(3, IN_PAD_NAME, IN_PAD3_LABEL, IN_PAD3_DESCRIPTION, in_caps);
        }

        PadCapabilities out_caps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_ACT_CAPS_NAME);
        if (out_caps == null) _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + OUT_PAD_ACT_CAPS_NAME + " Not Defined");
        else
        {
          _element.AddOutputPad(0, OUT_PAD_NAME, OUT_PAD0_LABEL, OUT_PAD0_DESCRIPTION, out_caps);
          _element.AddOutputPad(1, OUT_PAD_NAME, OUT_PAD1_LABEL, OUT_PAD1_DESCRIPTION, out_caps);
          _element.AddOutputPad(2, OUT_PAD_NAME, OUT_PAD2_LABEL, OUT_PAD2_DESCRIPTION, out_caps);
          _element.AddOutputPad(3, OUT_PAD_NAME, OUT_PAD3_LABEL, OUT_PAD3_DESCRIPTION, out_caps);
        }

        // The two event outputs use the condition capability set rather than the action one, and
        // they are passed positions 0 and 1.
        PadCapabilities cnd_caps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CND_CAPS_NAME);
        if (cnd_caps == null) _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + OUT_PAD_CND_CAPS_NAME + " Not Defined");
        else
        {
          _element.AddOutputPad(0, OUT_PAD_NAME, OUT_PAD4_LABEL, OUT_PAD4_DESCRIPTION, cnd_caps);
          _element.AddOutputPad(1, OUT_PAD_NAME, OUT_PAD5_LABEL, OUT_PAD5_DESCRIPTION, cnd_caps);
        }

        // The element is registered only after all of the pads that were found have been attached.
        _project.ElementOutlinerModel.AddElementType(_element, "BLK.CTRL");
      }
    }

    public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
    {
      // The count is raised before the check. Creating the eighth instance moves the count from 7
      // to 8, which disables further instantiation.
      _instanceCount++;
      if (_instanceCount >= MAX_INSTANCE_COUNT) _element.SetEnableInstantiation(false);

      // A supplied name such as "BLK.TMR.CTRL.5" yields id 5 from the text after its last dot.
      // _nextInstanceId then moves to 6 if it was 5 or less, so later generated names skip past
      // it. A name without a numeric suffix leaves both ids unchanged, and the default label then
      // uses the previous _lastInstanceId.
      if (name != null && name != string.Empty)
      {
        string[] name_split = name.Split('.');
        int id;
        if (name_split.Length > 1 && Int32.TryParse(name_split[name_split.Length - 1], out id))
        {
          _lastInstanceId = id;
          if (id >= _nextInstanceId) _nextInstanceId = id + 1;
        }
      }
      else
      {
        // Ids are taken in order until the graph has no node with that name. For example, with
        // _nextInstanceId at 3 and "BLK.TMR.CTRL.3" already present, the name becomes
        // "BLK.TMR.CTRL.4" and the counter ends at 5.
        while (true)
        {
          _lastInstanceId = _nextInstanceId++;
          name = ELEM_NAME + "." + _lastInstanceId.ToString();
          if (node.Graph.ContainsNode(name) == false) break;
        }
      }

      // The default label has no separator, for example "TMR4".
      if (label == null) label = ELEM_LABEL + _lastInstanceId.ToString();

      // With no description given, the node's info lines are cleared and the short description is
      // used.
      if (description == null)
      {
        node.InfoLine1 = null;
        node.InfoLine2 = null;
        description = ELEM_SHORT_DESCRIPTION;
      }
 
      // The data object is added to the project before it is returned.
      GraphNodeTimerControlData data = new GraphNodeTimerControlData(node, ELEM_TYPE_NAME, name, label, description, ELEM_LONG_DESCRIPTION);
      _project.AddData(data);
      return data;
    }

    public void RemoveDataInstance(IProjectData data)
    {
      if (data is GraphNodeTimerControlData)
      {
        // Instantiation is re-enabled before the decrement, so removing one of eight instances
        // (count 8 to 7) allows a new one to be created. Data of any other type is ignored and
        // leaves the count unchanged.
        if (_instanceCount >= MAX_INSTANCE_COUNT) _element.SetEnableInstantiation(true);
        _instanceCount--;
        _project.RemoveData(data);
        data.Remove();
      }
    }

    /// <summary>
    /// Numbering restarts at 1 and instantiation is re-enabled. Data objects already in the project
    /// are not touched.
    /// </summary>
    public static void ResetInstances()
    {
      _instanceCount = 0;
      _nextInstanceId = 1;
      _lastInstanceId = 0;
      _element.SetEnableInstantiation(true);
    }
  }
}
