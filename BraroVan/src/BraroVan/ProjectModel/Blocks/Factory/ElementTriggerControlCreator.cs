/*
 * Registers the timer control block type with the outliner and creates its per-node data objects.
 * The constructor builds a shared Element with two action input pads and four action output pads.
 * Each pad group is added only when the "CAP.ACT" capability set exists. CreateDataInstance and
 * RemoveDataInstance keep static counters that cap live instances at four by toggling
 * instantiation on the Element. ResetInstances restores the counters and the Element's
 * instantiation state.
 */
using System;
using System.Collections.Generic;
using BraroVan.ProjectModel.Data;
using BraroVan.GraphModel;

namespace BraroVan.ProjectModel.Blocks.Factory
{
  public class ElementTriggerControlCreator : IElementCreator
  {
    private const int ELEM_GRID_WIDTH = 10;
    private const int ELEM_GRID_HEIGHT = 5;
    private const string ELEM_NAME = "BLK.TRG.CTRL";
    private const string ELEM_TYPE_NAME = "BLK.TRG";
    private const string ELEM_LABEL = "TRG";
    private const string ELEM_SHORT_DESCRIPTION = "Timed Trigger Control";
    private const string ELEM_LONG_DESCRIPTION = "\nHandle Periodic Actions.\nConnect to an Action Element.";
    private const string IN_PAD_CAPS_NAME = "CAP.ACT";
    private const string IN_PAD_NAME = "IN";
    private const string IN_PAD0_LABEL = "D";
    private const string IN_PAD0_DESCRIPTION = "Action Disable Input Pad";
    private const string IN_PAD1_LABEL = "E";
    private const string IN_PAD1_DESCRIPTION = "Action Enable Input Pad";
    private const string OUT_PAD_CAPS_NAME = "CAP.ACT";
    private const string OUT_PAD_NAME = "OUT";
    private const string OUT_PAD0_LABEL = "P1";
    private const string OUT_PAD0_DESCRIPTION = "PRG1 Periodic Trigger Output Pad";
    private const string OUT_PAD1_LABEL = "C1";
    private const string OUT_PAD1_DESCRIPTION = "PRG1 Periodic Cycle Trigger Output Pad";
    private const string OUT_PAD2_LABEL = "P2";
    private const string OUT_PAD2_DESCRIPTION = "PRG2 Periodic Trigger Output Pad";
    private const string OUT_PAD3_LABEL = "C2";
    private const string OUT_PAD3_DESCRIPTION = "PRG2 Periodic Cycle Trigger Output Pad";
    private const int MAX_INSTANCE_COUNT = 4;
    /// <summary>
    /// These counters are static and shared by every creator object: a live instance count, the
    /// next id to try for a generated name, and the id used for the default label.
    /// </summary>
    private static int _instanceCount = 0;
    private static int _nextInstanceId = 1;
    private static int _lastInstanceId = 0;
    
    private ProjectManager _project;
    /// <summary>
    /// This field is static, so the most recently constructed creator's Element is the one that
    /// ResetInstances and the instance methods act on.
    /// </summary>
    private static Element _element;

    public int GridWidth { get { return ELEM_GRID_WIDTH; } }
    public int GridHeight { get { return ELEM_GRID_HEIGHT; } }
    public string Name { get { return ELEM_NAME; } }
    public string Label { get { return ELEM_LABEL; } }
    public string ShortDescription { get { return ELEM_SHORT_DESCRIPTION; } }

    
    
    public ElementTriggerControlCreator(ProjectManager project)
    {
      if (project != null)
      {
        _project = project;
        _element = new Element(_project.ElementOutlinerModel, this);

        // The input and output groups look up the same capability name. If it is missing, a debug
        // entry is logged for each group and neither group is added.
        PadCapabilities in_caps = _project.ElementOutlinerModel.GetPadCapabilities(IN_PAD_CAPS_NAME);
        if (in_caps == null) _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + IN_PAD_CAPS_NAME + " Not Defined");
        else
        {
          _element.AddInputPad(0, IN_PAD_NAME, IN_PAD0_LABEL, IN_PAD0_DESCRIPTION, in_caps);
          _element.AddInputPad(1, IN_PAD_NAME, IN_PAD1_LABEL, IN_PAD1_DESCRIPTION, in_caps);
        }

        PadCapabilities out_caps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CAPS_NAME);
        if (out_caps == null) _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + OUT_PAD_CAPS_NAME + " Not Defined");
        else
        {
          // The output pads are added without a position argument, in the order P1, C1, P2, C2.
          _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD0_LABEL, OUT_PAD0_DESCRIPTION, out_caps);
          _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD1_LABEL, OUT_PAD1_DESCRIPTION, out_caps);
          _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD2_LABEL, OUT_PAD2_DESCRIPTION, out_caps);
          _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD3_LABEL, OUT_PAD3_DESCRIPTION, out_caps);
        }

        _project.ElementOutlinerModel.AddElementType(_element, "BLK.CTRL");
      }
    }

    public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
    {
      // The count is raised before the limit check, so creating the fourth instance (count 3 to 4)
      // turns instantiation off.
      _instanceCount++;
      if (_instanceCount >= MAX_INSTANCE_COUNT) _element.SetEnableInstantiation(false);

      // The numeric suffix after the last dot of a supplied name, for example 7 in
      // "BLK.TRG.CTRL.7", becomes _lastInstanceId, and it pushes _nextInstanceId to 8 if it was 7
      // or less. A name without a numeric suffix changes neither id.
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
        // The loop skips ids whose generated name already exists in the node's graph, and it
        // leaves _nextInstanceId one past the id chosen.
        while (true)
        {
          _lastInstanceId = _nextInstanceId++;
          name = ELEM_NAME + "." + _lastInstanceId.ToString();
          if (node.Graph.ContainsNode(name) == false) break;
        }
      }

      // The default label combines "TRG" and the id, for example "TRG2".
      if (label == null) label = ELEM_LABEL + _lastInstanceId.ToString();

      // A null description clears both info lines on the node and falls back to the short
      // description.
      if (description == null)
      {
        node.InfoLine1 = null;
        node.InfoLine2 = null;
        description = ELEM_SHORT_DESCRIPTION;
      }

      GraphNodeTriggerControlData data = new GraphNodeTriggerControlData(node, ELEM_NAME, name, label, description, ELEM_LONG_DESCRIPTION);
      _project.AddData(data);
      return data;
    }

    public void RemoveDataInstance(IProjectData data)
    {
      if (data is GraphNodeTriggerControlData)
      {
        // Instantiation is re-enabled only when the count is exactly four before the decrement.
        // Other data types are ignored and leave the count unchanged.
        if (_instanceCount == MAX_INSTANCE_COUNT) _element.SetEnableInstantiation(true);
        _instanceCount--;
        _project.RemoveData(data);
        data.Remove();
      }
    }

    public static void ResetInstances()
    {
      // Ids restart at 1 and instantiation is re-enabled. Data objects already in the project stay
      // as they are.
      _instanceCount = 0;
      _nextInstanceId = 1;
      _lastInstanceId = 0;
      _element.SetEnableInstantiation(true);
    }
  }
}
