/*
 * Builds graph elements for RTU event conditions and creates their data instances. Each creator
 * wraps one RtuCondition and registers an Element, with an optional output pad, in the project's
 * outliner under the type key "BLK.CND." plus the condition's data name. CreateDataInstance and
 * RemoveDataInstance add and remove GraphNodeIOConditionData in the project. The counters used to
 * number instances are static, so every creator shares one numbering sequence. That sequence
 * restarts when the last instance is removed or when ResetInstances is called.
 */
using System;
using System.Collections.Generic;


using BraroVan.GraphModel;
using BraroVan.RtuModel;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Blocks;

namespace BraroVan.ProjectModel.Blocks.Factory
{
  /// <summary>
  /// Factory for I/O Condition, Alarms and Events Elements.
  /// </summary>
  public class ElementIOConditionCreator : IElementCreator
  {
    /// <summary>
    /// Incremented by every constructor call that has a project, even when no element is built,
    /// giving each creator a distinct _elementIdx starting at 1.
    /// </summary>
    static int _elementCount = 1;
    /// <summary>
    /// Counts live data instances across all creators; reaching zero in RemoveDataInstance restarts
    /// numbering.
    /// </summary>
    static int _instanceCount = 0;
    /// <summary>
    /// The next number tried when generating a name; it is kept above any numeric suffix seen in a
    /// supplied name.
    /// </summary>
    static int _nextInstanceId = 1;
    /// <summary>
    /// The number of the latest instance, used in the default label.
    /// </summary>
    static int _lastInstanceId = 0;
    static List<Element> _elements = new List<Element>();

    const int ELEM_GRID_WIDTH = 10;
    const int ELEM_GRID_HEIGHT = 5;
    const string ELEM_NAME = "BLK.CND";
    const string ELEM_LABEL = "EV";
    const string ELEM_SHORT_DESCRIPTION = "Event Condition";
    const string ELEM_LONG_DESCRIPTION =
      "\n" +
      "Alarm/Event Source Condition.\n" +
      "Connect to a Event Control Element\n" +
      "and add Action/Notify Messages.";

    const string OUT_PAD_CAPS_NAME = "CAP.CND";
    const string OUT_PAD_NAME = "OUT";
    const string OUT_PAD_LABEL = "O";
    const string OUT_PAD_DESCRIPTION = "Output Pad";

    const int MAX_INSTANCE_COUNT = 64;

    ProjectManager _project;

    int _elementIdx;
    Element _element;
    RtuCondition _elementCondition;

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
      // Depends on the wrapped condition; for example, a condition Id of 7 gives "BLK.CND.7".
      get { return ELEM_NAME + "." + _elementCondition.Id.ToString(); }
    }
    public string Label
    {
      get { return _elementCondition.ObjectName + "_" + _elementCondition.Name; }
    }
    public string ShortDescription
    {
      get { return ELEM_SHORT_DESCRIPTION; }
    }

    public ElementIOConditionCreator(ProjectManager project, RtuCondition condition)
    {
      // If either argument is null, nothing is set and no element is registered.
      if (project != null && condition != null)
      {
        _project = project;
        _elementIdx = _elementCount++;
        _elementCondition = condition;
        _element = new Element(_project.ElementOutlinerModel, this);
        _elements.Add(_element);

        PadCapabilities padCaps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CAPS_NAME);
        // Without the pad capabilities the element is still registered, only without an output
        // pad, and a debug log entry is written.
        if (padCaps == null)
        {
          _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + OUT_PAD_CAPS_NAME + " Not Defined");
        }
        else
        {
          _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, padCaps);
        }

        _project.ElementOutlinerModel.AddElementType(_element, ELEM_NAME + "." + _elementCondition.ObjectReference.DataName);

      }
    }

    /// <summary>
    /// Constructor use by Project Loader to build Element and Elment Data from String Symbol
    /// </summary>
    /// <param name="project">Project Manager</param>
    /// <param name="symbol">Condition Symbol</param>
    public ElementIOConditionCreator(ProjectManager project, string symbol)
    {
      if (project != null)
      {
        _project = project;
        _elementIdx = _elementCount++;
        // The symbol is resolved through the RTU model. If no condition matches, _elementIdx is
        // still consumed but no element is created or registered.
        _elementCondition = _project.RtuModel.GetCondition(symbol);
        if (_elementCondition != null)
        {
          _element = new Element(_project.ElementOutlinerModel, this);
          _elements.Add(_element);

          PadCapabilities padCaps = _project.ElementOutlinerModel.GetPadCapabilities(OUT_PAD_CAPS_NAME);
          if (padCaps == null)
          {
            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, ELEM_NAME + "." + OUT_PAD_CAPS_NAME + " Not Defined");
          }
          else
          {
            _element.AddOutputPad(OUT_PAD_NAME, OUT_PAD_LABEL, OUT_PAD_DESCRIPTION, padCaps);
          }

          _project.ElementOutlinerModel.AddElementType(_element, ELEM_NAME + "." + _elementCondition.ObjectReference.DataName);
        }
      }
    }

    public IProjectData CreateDataInstance(GraphNode node, string name, string label, string description)
    {

      _instanceCount++;

      // A supplied name only updates the counters when its last dot-separated part is an integer.
      // For example, "BLK.CND.12" with _nextInstanceId 5 sets _lastInstanceId to 12 and
      // _nextInstanceId to 13. A name without a numeric suffix leaves both counters unchanged, so
      // a default label reuses the previous number.
      if (name != null && name != string.Empty)
      {
        string[] nameParts = name.Split('.');
        int nameId;

        if (nameParts.Length > 1 && int.TryParse(nameParts[nameParts.Length - 1], out nameId))
        {
          _lastInstanceId = nameId;
          if (nameId >= _nextInstanceId)
            _nextInstanceId = nameId + 1;
        }

      }
      else
      {
        bool found = false;
        // Tries successive numbers until the name is free in the node's graph; if BLK.CND.1 and
        // BLK.CND.2 exist, the new node gets BLK.CND.3.
        while (!found)
        {
          _lastInstanceId = _nextInstanceId++;
          name = ELEM_NAME + "." + _lastInstanceId.ToString();
          if (!node.Graph.ContainsNode(name)) found = true;
        }
      }

      if (label == null)
      {
        // Produces labels such as "EV3".
        label = ELEM_LABEL + _lastInstanceId.ToString();
      }

      if (description == null)
      {

        // The node's info lines are set only here, when no description is supplied; a supplied
        // description leaves them untouched.
        if (_elementCondition != null)
        {
          node.InfoLine1 = _elementCondition.ObjectName;
          node.InfoLine2 = _elementCondition.Name;

          description = _elementCondition.ObjectName + " " + _elementCondition.Name + " Event Condition";
        }
        else
        {
          node.InfoLine1 = null;
          node.InfoLine2 = null;

          description = ELEM_SHORT_DESCRIPTION;
        }

      }

      GraphNodeIOConditionData data = new GraphNodeIOConditionData(
        node, ELEM_NAME, name, label, description, ELEM_LONG_DESCRIPTION, _elementCondition
      );

      // The data is registered with the project before the caller receives it.
      _project.AddData(data);

      return data;

    }

    public void RemoveDataInstance(IProjectData data)
    {

      // Only GraphNodeIOConditionData is counted and removed; other data types are ignored without
      // any effect.
      if (data is GraphNodeIOConditionData)
      {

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

    /// <summary>
    /// Restarts instance numbering, but leaves _elementCount and the _elements list as they are.
    /// </summary>
    public static void ResetInstances()
    {
      _instanceCount = 0;
      _nextInstanceId = 1;
      _lastInstanceId = 0;
    }

  }
}
