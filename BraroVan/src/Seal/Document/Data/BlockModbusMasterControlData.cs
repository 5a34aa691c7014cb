/*
 * Wraps a Modbus tag placed as a block in a graph so that the project build and the editors can
 * treat it as element data. The constructor copies the tag's label into two info strings, adding
 * the host channel path for tags that are not dependent variables, and fills the node's info lines
 * from them where those lines are empty. Later, the tag's update event recomputes those strings,
 * pushes them to the node and drops the cached descriptions, so they are rebuilt on the next read.
 * During a build, Generate sends the Start, Assign1 and LinkLevel2 passes to steps that reset and
 * then raise a shared error flag and report messages to the build.
 */
using System;
using System.Collections.Generic;
using Seal.Document.ModbusMaster;
using Seal.Document.Variables;
using Seal.Elements;
using Seal.GraphModel;
using Seal.Windows.Design;
using Seal.Windows.Edit;
using Seal.Workspace;

namespace Seal.Document.Data
{
  public class BlockModbusMasterControlData : IElementData, IElementDataLoggable
  {
    GraphNode _node;

    ModbusTag _tag;

    /// <summary>
    /// Exactly "BLK.MODBUS.IN" selects the input-block description formats; any other value selects
    /// the output ones.
    /// </summary>
    string _interface;

    DataOrderTopic _ordertopic;
    DataNameTopic _nametopic;
    DataLabelTopic _labeltopic;
    /// <summary>
    /// Lazily built caches: null means the description is rebuilt on the next read, which
    /// updateInfo and Remove rely on.
    /// </summary>
    string _shortDescription;
    string _longDescription;
    /// <summary>
    /// A dependent-variable tag gives only its label in _info1 and leaves _info2 null; any other
    /// tag gives the host channel path in _info1 and the label in _info2.
    /// </summary>
    string _info1;
    string _info2;

    ElementDataReferenceList _refs;

    /// <summary>
    /// Reset by the Start pass and raised by Assign1 or LinkLevel2 when the block cannot be built.
    /// </summary>
    bool _buildError;

    public BlockModbusMasterControlData(GraphNode node, string intfc, DataNameTopic nametopic, DataLabelTopic labeltopic, ModbusTag tag)
    {
      _node = node;
      _tag = tag;

      if (_tag != null)
      {
        _tag.DataUpdateEvent += new DocumentUpdateEventHandler(tag_UpdateEvent);

        if (tag.IsDependentVariable)
        {
          _info1 = tag.Label;
          _info2 = null;

          // Info text already on the node is kept here, but tag_UpdateEvent later overwrites it
          // with the tag's values.
          if (node.InfoLine1 == null) node.InfoLine1 = tag.Label;
        }
        else
        {
          _info1 = tag.Host.ChannelPath;
          _info2 = tag.Label;

          if (node.InfoLine1 == null) node.InfoLine1 = tag.Host.ChannelPath;
          if (node.InfoLine2 == null) node.InfoLine2 = tag.Label;
        }
      }

      _interface = intfc;
      _nametopic = nametopic;
      _labeltopic = labeltopic;

      // Sorts by block weight, then the Modbus sub-weight, then the tag's BusComID, then the
      // name-topic index.
      _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_BLOCK, ProjectBuild.SUB_WEIGHT_BLOCK_MODBUS, tag.BusComID, _nametopic.Index);
      _refs = new ElementDataReferenceList();
    }

    public PointVariable VariableReference
    {
      get { return _tag != null ? _tag.VariableReference : null; }
    }

    #region IElementData

    public string Interface { get { return _interface; } }

    public DataOrderTopic OrderTopic { get { return _ordertopic; } }

    public string Name { get { return _nametopic.Name; } }

    public string Label { get { return _labeltopic.Label; } }

    public string ShortDescription 
    {
      get 
      {
        // The format depends on which info strings exist: both give the three-argument form, one
        // gives the two-argument form with whichever is set, and none gives the label alone. For
        // example, a dependent-variable tag (only _info1 set) uses the Short2 format.
        if (_shortDescription == null)
        {
          if (_interface == "BLK.MODBUS.IN")
          {
            if (_info1 != null && _info2 != null) _shortDescription = string.Format(Properties.Resources.FormatModbusInBlockShort3Description, _labeltopic.Label, _info1, _info2);
            else if (_info1 != null) _shortDescription = string.Format(Properties.Resources.FormatModbusInBlockShort2Description, _labeltopic.Label, _info1);
            else if (_info2 != null) _shortDescription = string.Format(Properties.Resources.FormatModbusInBlockShort2Description, _labeltopic.Label, _info2);
            else _shortDescription = string.Format(Properties.Resources.FormatModbusInBlockShort1Description, _labeltopic.Label);
          }
          else
          {
            if (_info1 != null && _info2 != null) _shortDescription = string.Format(Properties.Resources.FormatModbusOutBlockShort3Description, _labeltopic.Label, _info1, _info2);
            else if (_info1 != null) _shortDescription = string.Format(Properties.Resources.FormatModbusOutBlockShort2Description, _labeltopic.Label, _info1);
            else if (_info2 != null) _shortDescription = string.Format(Properties.Resources.FormatModbusOutBlockShort2Description, _labeltopic.Label, _info2);
            else _shortDescription = string.Format(Properties.Resources.FormatModbusOutBlockShort1Description, _labeltopic.Label);
          }
        }

        return _shortDescription;
      }
    }

    public string LongDescription
    {
      get
      {
        if (_longDescription == null)
        {
          // Wraps ShortDescription, which is built first if needed; updateInfo clears both caches
          // together.
          if (_interface == "BLK.MODBUS.IN") _longDescription = string.Format(Properties.Resources.FormatModbusInBlockLongDescription, ShortDescription);
          else _longDescription = string.Format(Properties.Resources.FormatModbusOutBlockLongDescription, ShortDescription);
        }
        return _longDescription;
      }
    }

    public ElementDataReferenceList References { get { return _refs; } }

    public ElementDataParamList Params 
    {
      get 
      {
        if (_tag != null && _tag.ReferenceData != null) return _tag.ReferenceData.Params;
        return null;
      }
    }

    public void Init()
    {
    }

    public void ShowEditForm()
    {
      // A dependent-variable tag opens the variable form and any other tag opens the register
      // form, both on the node's graph document.
      if (_tag.IsDependentVariable) WorkspaceManager.Windows.ShowModbusVariableForm(_node.Graph.Document, _tag);
      else WorkspaceManager.Windows.ShowModbusRegisterForm(_node.Graph.Document, _tag);
    }

    public int CompareTo(IElementData data)
    {
      // A missing order topic sorts after any other; when both topics are missing, this still
      // returns 1.
      if (_ordertopic == null) return 1;
      if (data.OrderTopic == null) return -1;
      return _ordertopic.CompareTo(data.OrderTopic);
    }

    public void Generate(ProjectBuild build, DataGeneratorPass pass)
    {
      // Only these three passes do anything; every other pass is ignored.
      switch (pass)
      {
        case DataGeneratorPass.Start:
          runStart(build); break;

        case DataGeneratorPass.Assign1:
          runAssign(build); break;

        case DataGeneratorPass.LinkLevel2:
          runResolveLinks(build); break;
      }
    }

    public void Clear()
    {
      if (_refs != null) _refs.Clear();
    }

    public void Remove()
    {
      _node = null;

      if (_tag != null)
      {
        // A new delegate with the same target and method compares equal, so this detaches the
        // handler added in the constructor.
        _tag.DataUpdateEvent -= new DocumentUpdateEventHandler(tag_UpdateEvent);
        _tag = null;
      }

      _interface = null;

      if (_nametopic != null)
      {
        _nametopic.Remove();
        _nametopic = null;
      }

      if (_labeltopic != null)
      {
        _labeltopic.Remove();
        _labeltopic = null;
      }

      _shortDescription = null;
      _longDescription = null;
      _info1 = null;
      _info2 = null;

      if (_refs != null)
      {
        _refs.Remove();
        _refs = null;
      }
    }

    #endregion

    void tag_UpdateEvent(object sender, EventArgs e)
    {
      // Recomputes the info strings with the same split as the constructor, because the tag's
      // label, host or dependent state may have changed.
      if (_tag.IsDependentVariable)
      {
        _info1 = _tag.Label;
        _info2 = null;
      }
      else
      {
        _info1 = _tag.Host.ChannelPath;
        _info2 = _tag.Label;
      }

      updateInfo();

      _node.UpdateViewerControl();
    }

    void updateInfo()
    {
      // The node and the cached descriptions are touched only on a real change, so repeated events
      // with unchanged text leave the caches intact.
      if (_node.InfoLine1 != _info1 || _node.InfoLine2 != _info2)
      {
        if (_node.InfoLine1 != _info1) _node.InfoLine1 = _info1;
        if (_node.InfoLine2 != _info2) _node.InfoLine2 = _info2;

        _shortDescription = null;
        _longDescription = null;
      }
    }

    void runStart(ProjectBuild build)
    {
      _buildError = false;
    }

    void runAssign(ProjectBuild build)
    {
      // A block whose node or tag has been detached, for example by Remove, cannot be assigned.
      if (_node == null || _tag == null)
      {
        _buildError = true;
        build.AddErrorMessage(Properties.Resources.BuildAssignErrorMessage);
      }
    }

    void runResolveLinks(ProjectBuild build)
    {
      if (_node != null)
      {
        // Every enabled input pad needs a node feeding it, and every enabled output pad needs a
        // node it feeds; null or disabled pads are skipped. Each open pad adds its own message
        // tagged with the node name, so two open pads give two errors.
        if (_node.InputPads != null && _node.InputPads.Count > 0)
        {
          foreach (GraphNodePad pad in _node.InputPads)
          {
            if (pad != null && pad.IsEnabled && pad.InputReferenceNode == null)
            {
              build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
              _buildError = true;
            }
          }
        }

        if (_node.OutputPads != null && _node.OutputPads.Count > 0)
        {
          foreach (GraphNodePad pad in _node.OutputPads)
          {
            if (pad != null && pad.IsEnabled && pad.OutputReferenceNode == null)
            {
              build.AddErrorMessage(string.Format(Properties.Resources.FormatBuildPadNotConnected, _node.Description, pad.Description), _node.Name);
              _buildError = true;
            }
          }
        }
      }
    }
  }
}
