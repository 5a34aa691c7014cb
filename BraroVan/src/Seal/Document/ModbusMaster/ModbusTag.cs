/*
 * Represents one Modbus master tag: a register span on a host (or, with no host, a process-only
 * variable) tied to a document variable, two block element creators and a reference data object.
 * When given a manager, either constructor registers those pieces with the manager's document. The
 * second constructor restores settings from a TAG XML element that WriteToXml produces with the
 * same attribute names. A static counter shared by all tags hands out name indexes, and loading
 * raises it past any index read. UpdateOutlinerTreeNode pushes changed address, host or label data
 * into the order weights, variable, blocks and tree node, and Remove undoes the registrations.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.ComponentModel;
using Seal.Document.Data;
using Seal.Rtu;
using Seal.Workspace.DratefenDevices;

namespace Seal.Document.ModbusMaster
{
  /// <summary>
  /// Tags sort by SortOrder, then by Index, so register tags line up by address and process-only
  /// tags fall to the end.
  /// </summary>
  public class ModbusTag : IComparable<ModbusTag>
  {
    /// <summary>
    /// Shared by every tag: the next name index to hand out. The constructors take from it, loading
    /// moves it past loaded indexes, and ResetIndex sets it back to 0.
    /// </summary>
    static int _nextIdx;
    /// <summary>
    /// Owning manager, which gives access to the project document; null after Remove.
    /// </summary>
    MasterModbusModel _mngr;
    /// <summary>
    /// Host whose path, UID, bus and control flag the tag borrows; null for a process-only tag made
    /// by the first constructor.
    /// </summary>
    ModbusHost _host;

    Seal.Elements.Block.Factory.BlockModbusMasterInputCreator _elementInCreator;
    Seal.Elements.Block.Factory.BlockModbusMasterOutputCreator _elementOutCreator;
    Seal.Document.Data.ReferenceModbusMasterControlData _data;
    /// <summary>
    /// Order weights used for sorting: model weight, bus id, request UID and sort order, or 255,
    /// 255 and the index for a process-only tag.
    /// </summary>
    Seal.Elements.DataOrderTopic _ordertopic;
    Seal.Elements.DataNameTopic _nametopic;

    string _label;
    string _description;
    bool _isEnabled = true;			//Tag enabled
    bool _isRemoved;			//Request removed
    bool _isProcessOnly;	//Process only (not mapped in a request) 
    bool _isOptimalMap;			//Optimal register map
    bool _isCustom;				//Custom (not linked to a device request)

    public bool IsEnabled
    {
      get { return _isEnabled; }
      set { _isEnabled = value; }
    }

    public Seal.Elements.DataOrderTopic OrderTopic 
    { 
      get { return _ordertopic; } 
    }

    public bool IsDependentVariable
    {
      get { return _isProcessOnly; }
    }

    public bool IsOptimalMap
    {
      get { return _isOptimalMap; }
      set { _isOptimalMap = value; }
    }

    public bool IsControlEnabled
    {
      get {
        // A tag on a host is usable only while both the host and the tag are enabled; without a
        // host only the tag's own flag counts.
        if (_host != null) return _host.IsControlEnabled && _isEnabled;
        return _isEnabled; 
      }
    }

    public bool IsReadMode
    {
      get { return _selectedMode == ModbusControlMode.Read; }
    }

    public bool IsBitfield
    {
      get { return _variable != null && _variable.IsBitfield; }
    }

    bool _isMSBfirst = true;			//Data in Most Significant Byte first (process data)	
    public bool IsMSBfirst
    {
      get { return _isMSBfirst; }
      set { _isMSBfirst = value; }
    }

    bool _isMSWfirst;			//Data in Most Significant Word first (process data)	
    public bool IsMSWfirst
    {
      get { return _isMSWfirst; }
      set { _isMSWfirst = value; }
    }

    bool _isWriteSingle;		//Writing should be done in a Write Single command
    public bool IsWriteSingle
    {
      get { return _isWriteSingle; }
      set { _isWriteSingle = value; }
    }

    //Variable
    public bool IsVariableReadOnly
    {
      get { return _variable != null && _variable.IsReadOnly; }
      set { if (_variable != null) _variable.IsReadOnly = value; }
    }

    public bool IsVariableLogged
    {
      get { return _variable != null && _variable.IsLogged; }
    }

    public bool IsCustom
    {
      get { return _isCustom; }
      // Keeps this flag and RequestReference consistent: turning custom on drops the device
      // register link, while turning it off does not restore one.
      set
      {
        if (value) _requestReference = null;
        _isCustom = value;
      }  
    }

    public bool IsVariableBitfield {
      get { return _variable != null && _variable.IsBitfield; }
    }

    public bool IsVariableSigned
    {
      get { return _variable != null && _variable.IsSigned; }
    }

    bool _isBitCommandEnabled;			//bit commands
    public bool IsBitCommandEnabled
    {
      // Bit commands need the tag enabled and the flag set, and apply to process-only tags or to
      // tags whose mode is not Read; a register tag in Read mode reports false whatever the flag
      // says.
      get { return _isEnabled && _isBitCommandEnabled && (_isProcessOnly || _selectedMode != ModbusControlMode.Read); }
      set { _isBitCommandEnabled = value; }
    }

    public int Id { get { return _nametopic.Id; } }

    public int Index { get { return _nametopic.Index; } }

    public Seal.Document.Data.ReferenceModbusMasterControlData ReferenceData
    {
      get { return _data; }
    }

    public Seal.Elements.DataNameTopic NameTopic { get { return _nametopic; } }

    public string Name { get { return _nametopic.Name; } }

    public string Label
    {
      get { return _label; }
      set { _label = value; }
    }

    public string Description
    {
      get { return _description; }
      set { _description = value; }
    }

    public ProjectDocument Document
    {
      get { return _mngr.Document; }
    }

    public string HostPath
    {
      get
      {
        // Builds the host path, a space, then the zero-padded address and label, e.g. host path H,
        // address 40001 and label Temp give "H 40001:Temp", and address 12 gives "H 00012:Temp".
        // Process-only tags and addresses of 0 or less show the label alone; a null label appends
        // "UNDEF" directly after the host path.
        StringBuilder sb = new StringBuilder();
        if (_host != null) sb.Append(_host.HostPath);
        if (_label != null)
        {
          if (sb.Length > 0) sb.Append(" ");
          if (_isProcessOnly || _selectedAddress <= 0) sb.Append(_label);
          else sb.Append(_selectedAddress.ToString("D5") + ":" + _label);
        }
        else
        {
          sb.Append("UNDEF");
        }
        return sb.ToString();
      }

    }

    public string ChannelPath
    {
      get
      {
        // Same layout as HostPath over the host's channel path, except that a null label leaves
        // the host part as it is and "UNDEF" appears only when nothing at all was appended.
        StringBuilder sb = new StringBuilder();
        if (_host != null) sb.Append(_host.ChannelPath);
        if (_label != null)
        {
          if (sb.Length > 0) sb.Append(" ");
          if (_isProcessOnly || _selectedAddress <= 0) sb.Append(_label);
          else sb.Append(_selectedAddress.ToString("D5") + ":" + _label);
        }
        if (sb.Length == 0) sb.Append("UNDEF");
        return sb.ToString();
      }
    }

    public ModbusHost Host
    {
      get { return _host; }
      set { _host = value; }
    }

    public int RequestUID
    {
      get { return _host != null ? _host.UID : -1; }
      // Writes through to the host's UID, so every tag on the same host sees the change; ignored
      // without a host.
      set { if (_host != null) _host.UID = value; }
    }

    public int BusComID
    {
      get { return _host != null ? _host.BusComID : -1; }
    }

    public int SortOrder
    {
      // Process-only tags sort last with int.MaxValue; register tags sort by address plus offset,
      // e.g. address 40001 with offset 2 gives 40003.
      get { return _isProcessOnly ? int.MaxValue : _selectedAddress + _selectedOffset; }
    }

    public int RequestAddress
    {
      // The address the request uses, as worked out by ModbusHelper from the register table and
      // the selected address.
      get { return ModbusHelper.GetRequestAddressByTable(_selectedTable, _selectedAddress); }
    }

    /// <summary>
    /// Register number, 40001 by default; together with the offset it sets the range checked by
    /// OwnAddress and GetAddressOffset.
    /// </summary>
    int _selectedAddress = 40001;

    int _selectedOffset;		//Number of following registers (starting at address)

    public int RequestOffset
    {
      get { return _selectedOffset; }
      set { _selectedOffset = value; }
    }

    int _selectedSampleTime;		//sample time
    public int RequestSampleTime
    {
      get { return _selectedSampleTime; }
      set { _selectedSampleTime = value; }
    }

    DeviceRequest _requestReference;	//Reference to the register description (base)
    public DeviceRequest RequestReference
    {
      get { return _requestReference; }
      set
      {
        // A null reference marks the tag custom and a real one clears the flag, so the two never
        // disagree through this setter.
        _isCustom = (value == null);
        _requestReference = value;
      }
    }

    public UInt32 RegTypeCode
    {
      get { return (uint)_selectedTable; }
    }

    public UInt32 ModeCode
    {
      get { return (uint)_selectedMode; }
    }

    public Decimal SelectedAddress
    {
      get { return _selectedAddress; }
      // The decimal is truncated toward zero into the int field.
      set { _selectedAddress = (int)value; }
    }

    public Decimal SelectedSampleTime
    {
      // Stored in tenths: setting 2.5 stores 25 and reading gives 25 / 10 = 2.5; 2.57 becomes
      // 25.7, truncates to 25 and reads back as 2.5.
      get { return (Decimal)_selectedSampleTime / 10; }
      set { _selectedSampleTime = (int)(value * 10); }
    }

    ModbusInputFilter _selectedFilter;
    public ModbusInputFilter SelectedFilter
    {
      get { return _selectedFilter; }
      set { _selectedFilter = value; }
    }

    ModbusNoAnswerFunction _selectedNoAnswerFunction;
    public ModbusNoAnswerFunction SelectedNoAnswerFunction
    {
      get { return _selectedNoAnswerFunction; }
      set { _selectedNoAnswerFunction = value; }
    }

    ModbusRegisterTable _selectedTable;
    public ModbusRegisterTable SelectedTable
    {
      get { return _selectedTable; }
      set { _selectedTable = value; }
    }

    ModbusControlMode _selectedMode;
    public ModbusControlMode SelectedMasterControl
    {
      get { return _selectedMode; }
      set { _selectedMode = value; }
    }

    public PointDataType VariableDataType
    {
      get { return _variable != null && _variable.DataType != null ? _variable.DataType : null; }
    }

    public UInt32 VariableDataTypeCode
    {
      get { return _variable != null && _variable.DataType != null ? _variable.DataType.Code : 0; }
    }

    public int VariableDataWords
    {
      // Falls back to one word when no variable or type is linked, so a tag without a type still
      // counts as one register.
      get { return _variable != null && _variable.DataType != null ? _variable.DataType.Words : 1; }
    }

    public string VariableValueLabel
    {
      get { return _variable != null ? _variable.ValueLabel : "UNDEF"; }
    }

    public Seal.Document.Variables.PointVariable VariableReference { get { return _variable; } }

    public Elements.Block.BlockElement DropElementType
    {
      get {
        // Write mode offers the output block when its creator exists; any other case falls back to
        // the input block, or null once the creators are gone after Remove.
        if (_selectedMode == ModbusControlMode.Write && _elementOutCreator != null) return _elementOutCreator.CreatedElement;
        if (_elementInCreator != null) return _elementInCreator.CreatedElement; 
        return null;
      }
    }

    public Elements.Block.BlockElement InputElementType { get { return _elementInCreator != null ? _elementInCreator.CreatedElement : null; } }

    public Elements.Block.BlockElement OutputElementType { get { return _elementOutCreator != null ? _elementOutCreator.CreatedElement : null; } }


    //Tag valued indicator
    public bool IsNew = true;     //Is new (created)


    /// <summary>
    /// Raised through OnDataUpdate at the end of UpdateOutlinerTreeNode; suppressed once the tag is
    /// removed.
    /// </summary>
    public event DocumentUpdateEventHandler DataUpdateEvent;

    Seal.Document.Variables.PointVariable _variable;

    #region Constructors

    /// <summary>
    /// Creates a new tag; a null host makes it process-only. The variable, order topic, block
    /// creators and reference data are created and registered with the document, then an outliner
    /// group is refreshed.
    /// </summary>
    public ModbusTag(MasterModbusModel mngr, ModbusHost host, string label, string description)
    {
      _mngr = mngr;
      _isProcessOnly = host == null;
      _host = host;
      _nametopic = new Elements.DataNameTopic("TAG", "COM");
      // Without a manager the tag keeps only its name topic, with no index, label, variable,
      // creators or data.
      if (_mngr == null) return;
      // Taken from the shared counter before the variable is created under the name topic's name.
      _nametopic.Index = _nextIdx++;

      _label = label;
      _description = description;

      _variable = _mngr.Document.Variables.CreateDynamicVariable(_nametopic.Name, label, description);
      if (_variable != null)
      {
        // Value labels differ by kind: the variable resource for process-only tags, the tag
        // resource otherwise, both numbered by the index.
        if (_isProcessOnly) _variable.ValueLabel = DataHelper.StringElementLabel(Properties.Resources.ModbusVarLabel, _nametopic.Index);
        else _variable.ValueLabel = DataHelper.StringElementLabel(Properties.Resources.ModbusTagLabel, _nametopic.Index);
      }


      // Register tags still hold the default address 40001 and offset 0 here, so the last weight
      // is 40001 until UpdateOutlinerTreeNode refreshes it.
      if (_isProcessOnly) _ordertopic = new Elements.DataOrderTopic(ProjectBuild.WEIGHT_MODBUS_TAG, 255, 255, this.Index);
      else _ordertopic = new Elements.DataOrderTopic(ProjectBuild.WEIGHT_MODBUS_TAG, this.BusComID, this.RequestUID, this.SortOrder);

      //Block element creator
      _elementInCreator = new Seal.Elements.Block.Factory.BlockModbusMasterInputCreator(_mngr.Document, this);
      // Both creators get this tag and are registered so the document can offer input and output
      // blocks for it.
      _mngr.Document.AddBlockCreator(_elementInCreator);
      _elementOutCreator = new Seal.Elements.Block.Factory.BlockModbusMasterOutputCreator(_mngr.Document, this);
      _mngr.Document.AddBlockCreator(_elementOutCreator);

      //data
      _data = new Seal.Document.Data.ReferenceModbusMasterControlData(this);
      _mngr.Document.AddData(_data);

      _mngr.Document.UpdateOutlinerGroup("BLK.VAR.GRP");
    }

    /// <summary>
    /// Rebuilds a saved tag from a TAG element written by WriteToXml. Missing attributes keep field
    /// defaults, except NoAnswer, Table and Mode, which fall back to Zero, HoldingRegister and
    /// Read.
    /// </summary>
    public ModbusTag(MasterModbusModel mngr, ModbusHost host, XmlNode xml)
    {
      _mngr = mngr;
      _nametopic = new Elements.DataNameTopic("TAG", "COM");
      // With no manager or XML only the name topic exists; unlike the other constructor, the host
      // is not kept either.
      if (_mngr == null || xml == null) return;
      _host = host;
      IsNew = false;
      XmlElement elem = xml as XmlElement;
      XmlAttribute attribute = elem.Attributes["Enabled"];
      if (attribute != null && attribute.Value != null) IsEnabled = DataHelper.ParseBoolean(attribute.Value);
      attribute = elem.Attributes["ProcessOnly"];
      // Process-only comes from the file here, not from whether a host was given.
      if (attribute != null && attribute.Value != null) _isProcessOnly = DataHelper.ParseBoolean(attribute.Value);
      attribute = elem.Attributes["OptimalMap"];
      if (attribute != null && attribute.Value != null) _isOptimalMap = DataHelper.ParseBoolean(attribute.Value);

      attribute = elem.Attributes["Name"];
      // A parsed index is reused and pushes the shared counter past it, e.g. loading index 7 while
      // the counter is 3 sets it to 8, so tags created later take 8 onwards; if parsing fails a
      // fresh index is taken.
      if (attribute != null && attribute.Value != null && _nametopic.ParseIndex(attribute.Value))
      {
        if (_nametopic.Index >= _nextIdx) _nextIdx = _nametopic.Index + 1;
      }
      else _nametopic.Index = _nextIdx++;

      // The variable is looked up by name rather than created, so it comes from what the document
      // already holds; a miss is logged at debug level below.
      _variable = _mngr.Document.Variables.GetVariable(_nametopic.Name);

      attribute = elem.Attributes["Label"];
      if (attribute != null) _label = attribute.Value;

      // Register settings are read only for tags not marked process-only; process-only tags keep
      // the field defaults.
      if (_isProcessOnly == false)
      {
        attribute = elem.Attributes["Address"];
        if (attribute != null && attribute.Value != null)
        {
          int adr;
          if (int.TryParse(attribute.Value, out adr)) _selectedAddress = adr;
        }
        attribute = elem.Attributes["Offset"];
        if (attribute != null && attribute.Value != null)
        {
          int offset;
          if (int.TryParse(attribute.Value, out offset)) _selectedOffset = offset;
        }
        attribute = elem.Attributes["Filter"];
        if (attribute != null && attribute.Value != null)
        {
          ModbusInputFilter filter = _mngr.GetFilter(attribute.Value);
          // The filter is found by name through the manager and given this tag; an unknown name is
          // skipped.
          if (filter != null) filter.AddTag(this);
        }
        attribute = elem.Attributes["SampleTime"];
        if (attribute != null && attribute.Value != null)
        {
          int sampleTime;
          if (int.TryParse(attribute.Value, out sampleTime)) _selectedSampleTime = sampleTime;
        }
        attribute = elem.Attributes["Custom"];
        if (attribute != null && attribute.Value != null) _isCustom = DataHelper.ParseBoolean(attribute.Value);

        attribute = elem.Attributes["ByteFirst"];
        // Only the exact value LSB clears MSB-first; anything else keeps the default true.
        // WordFirst and BitCommands below likewise switch on only for the exact values MSW and T.
        if (attribute != null && attribute.Value != null && attribute.Value == "LSB") _isMSBfirst = false;

        attribute = elem.Attributes["WordFirst"];
        if (attribute != null && attribute.Value != null && attribute.Value == "MSW") _isMSWfirst = true;

        attribute = elem.Attributes["WriteSingle"];
        if (attribute != null && attribute.Value != null) _isWriteSingle = DataHelper.ParseBoolean(attribute.Value);

        attribute = elem.Attributes["BitCommands"];
        if (attribute != null && attribute.Value != null && attribute.Value == "T") _isBitCommandEnabled = true;

        attribute = elem.Attributes["NoAnswer"];
        if (attribute != null) _selectedNoAnswerFunction = ModbusHelper.ParseModbusModbusFailFunction(attribute.Value);
        else _selectedNoAnswerFunction = ModbusNoAnswerFunction.Zero;

        attribute = elem.Attributes["Table"];
        if (attribute != null) _selectedTable = ModbusHelper.ParseModbusRegisterTable(attribute.Value);
        else _selectedTable = ModbusRegisterTable.HoldingRegister;

        attribute = elem.Attributes["Mode"];
        if (attribute != null) _selectedMode = ModbusHelper.ParseModbusControlMode(attribute.Value);
        else _selectedMode = ModbusControlMode.Read;

        attribute = elem.Attributes["RegId"];
        // Assigns the field directly rather than through RequestReference, so the Custom flag read
        // above is not overwritten by the lookup result.
        if (attribute != null && attribute.Value != null) _requestReference = Seal.Workspace.WorkspaceManager.DratefenDevices.GetRegister(attribute.Value);
      }

      if (_variable != null)
      {
        if (_isProcessOnly)
        {
          // Mirrors the tag's order weights onto the variable so the variable sorts alongside the
          // tag.
          _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_MODBUS_TAG;
          _variable.OrderTopic.Weights[1] = 255;
          _variable.OrderTopic.Weights[2] = 255;
          _variable.OrderTopic.Weights[3] = _nametopic.Index;
        }
        else
        {
          _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_MODBUS_TAG;
          _variable.OrderTopic.Weights[1] = this.BusComID;
          _variable.OrderTopic.Weights[2] = this.RequestUID;
          _variable.OrderTopic.Weights[3] = this.SortOrder;
        }
      }
      else Logger.Message.AddItem(LogLevel.Debug, LogFacility.Project, string.Format(Seal.Properties.Resources.FormatDebugNotFound, _nametopic.Name));

      XmlNodeList nodes = elem.GetElementsByTagName("DESCRIPTION");
      // GetElementsByTagName searches all descendants and the first DESCRIPTION found is used; the
      // indexer returns null when there is none.
      if (nodes != null && nodes[0] != null) _description = nodes[0].InnerText;

      // Built after Address and Offset are loaded, so the saved sort order goes into the weights.
      if (_isProcessOnly) _ordertopic = new Elements.DataOrderTopic(ProjectBuild.WEIGHT_MODBUS_TAG, 255, 255, this.Index);
      else _ordertopic = new Elements.DataOrderTopic(ProjectBuild.WEIGHT_MODBUS_TAG, this.BusComID, this.RequestUID, this.SortOrder);

      //input element creator
      _elementInCreator = new Seal.Elements.Block.Factory.BlockModbusMasterInputCreator(_mngr.Document, this);
      _mngr.Document.AddBlockCreator(_elementInCreator);

      //Output element creator
      _elementOutCreator = new Seal.Elements.Block.Factory.BlockModbusMasterOutputCreator(_mngr.Document, this);
      _mngr.Document.AddBlockCreator(_elementOutCreator);

      //data
      _data = new Seal.Document.Data.ReferenceModbusMasterControlData(this);
      _mngr.Document.AddData(_data);
      // Parameters are restored only after the data object is registered, from the first PARAMS
      // element found.
      if (_data != null && _data.Params != null)
      {
        nodes = elem.GetElementsByTagName("PARAMS");
        if (nodes != null && nodes[0] != null) _data.Params.ReadFromXml(nodes[0]);
      }
    }

    #endregion

    //Index generator
    public static void ResetIndex()
    {
      // Sets the shared counter back to 0, so the next tag made takes index 0.
      _nextIdx = 0;
    }


    protected virtual void OnDataUpdate(EventArgs e)
    {
      // Nothing is raised once Remove has set the removed flag, or when no handler is attached.
      if (!_isRemoved && DataUpdateEvent != null) DataUpdateEvent(this, e);
    }

    //Sorting
    public int CompareTo(ModbusTag tag)
    {
      // Ties on SortOrder are broken by Index, e.g. two process-only tags both at int.MaxValue
      // order index 2 before index 5.
      return this.SortOrder == tag.SortOrder ? this.Index.CompareTo(tag.Index) : this.SortOrder.CompareTo(tag.SortOrder);
    }

    #region Outliner

    /// <summary>
    /// Built lazily by GetOutlinerTreeNode, refreshed by UpdateOutlinerTreeNode and cleared in
    /// Remove.
    /// </summary>
    System.Windows.Forms.TreeNode _outlinerNode;

    /// <summary>
    /// Creates the node once and returns the same instance afterwards. The image key is TAG.VAR for
    /// process-only tags, otherwise TAG.ETH or TAG.RS485 by the host channel's interface, with a
    /// .DISABLE suffix when IsControlEnabled is false. The node's Tag holds this tag.
    /// </summary>
    public System.Windows.Forms.TreeNode GetOutlinerTreeNode()
    {
      if (_outlinerNode == null)
      {
        _outlinerNode = new System.Windows.Forms.TreeNode(HostPath);
        if (_variable != null && _variable.ValueLabel != null) _outlinerNode.ToolTipText = _variable.ValueLabel;
        else _outlinerNode.ToolTipText = "UNDEF";
        if (_isProcessOnly)
        {
          _outlinerNode.SelectedImageKey = "TAG.VAR";
          _outlinerNode.ImageKey = "TAG.VAR";
        }
        else if (IsControlEnabled)
        {
          // Any interface other than ETH gets the RS485 image.
          if (_host.BusChannel.BusInterface == Workspace.BusMasterComInterface.ETH)
          {
            _outlinerNode.SelectedImageKey = "TAG.ETH";
            _outlinerNode.ImageKey = "TAG.ETH";
          }
          else
          {
            _outlinerNode.SelectedImageKey = "TAG.RS485";
            _outlinerNode.ImageKey = "TAG.RS485";

          }
        }
        else
        {
          if (_host.BusChannel.BusInterface == Workspace.BusMasterComInterface.ETH)
          {
            _outlinerNode.SelectedImageKey = "TAG.ETH.DISABLE";
            _outlinerNode.ImageKey = "TAG.ETH.DISABLE";
          }
          else
          {
            _outlinerNode.SelectedImageKey = "TAG.RS485.DISABLE";
            _outlinerNode.ImageKey = "TAG.RS485.DISABLE";
          }
        }

        _outlinerNode.Tag = this;
      }
      return _outlinerNode;
    }

    /// <summary>
    /// Call after the address, host or label changes. It refreshes the order weights, the block
    /// elements, the variable's label and weights, the bit mask and the tree node, then raises
    /// DataUpdateEvent last so listeners see the finished state.
    /// </summary>
    public void UpdateOutlinerTreeNode()
    {
      if (!_isProcessOnly)
      {
        //Update Order
        _ordertopic.Weights[2] = this.RequestUID;
        // Only UID and sort order are refreshed here; the model weight and bus id set at
        // construction stay as they were.
        _ordertopic.Weights[3] = this.SortOrder;
      }

      //Update BLK name
      if (_elementInCreator != null) _elementInCreator.CreatedElement.UpdateOutlinerTreeNode();
      if (_elementOutCreator != null) _elementOutCreator.CreatedElement.UpdateOutlinerTreeNode();

      //Update var path
      if (_variable != null)
      {
        // The variable takes the channel path, not the host path used for the tree node text.
        _variable.Label = this.ChannelPath;

        if (_isProcessOnly)
        {
          _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_MODBUS_TAG;
          _variable.OrderTopic.Weights[1] = 255;
          _variable.OrderTopic.Weights[2] = 255;
          _variable.OrderTopic.Weights[3] = _nametopic.Index;
        }
        else
        {
          _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_MODBUS_TAG;
          _variable.OrderTopic.Weights[1] = this.BusComID;
          _variable.OrderTopic.Weights[2] = this.RequestUID;
          _variable.OrderTopic.Weights[3] = this.SortOrder;
        }

      }

      //update mask
      if (_data != null) _data.UpdateBitMask();

      //Update Outliner node
      if (_outlinerNode != null)
      {
        // Refreshed only if GetOutlinerTreeNode already built the node; the image keys follow the
        // same rules as there.
        _outlinerNode.Text = HostPath;
        if (_variable != null && _variable.ValueLabel != null) _outlinerNode.ToolTipText = _variable.ValueLabel;
        else _outlinerNode.ToolTipText = "UNDEF";
        if (_isProcessOnly)
        {
          _outlinerNode.SelectedImageKey = "TAG.VAR";
          _outlinerNode.ImageKey = "TAG.VAR";
        }
        else if (IsControlEnabled)
        {
          if (_host.BusChannel.BusInterface == Workspace.BusMasterComInterface.ETH)
          {
            _outlinerNode.SelectedImageKey = "TAG.ETH";
            _outlinerNode.ImageKey = "TAG.ETH";
          }
          else
          {
            _outlinerNode.SelectedImageKey = "TAG.RS485";
            _outlinerNode.ImageKey = "TAG.RS485";

          }
        }
        else
        {
          if (_host.BusChannel.BusInterface == Workspace.BusMasterComInterface.ETH)
          {
            _outlinerNode.SelectedImageKey = "TAG.ETH.DISABLE";
            _outlinerNode.ImageKey = "TAG.ETH.DISABLE";
          }
          else
          {
            _outlinerNode.SelectedImageKey = "TAG.RS485.DISABLE";
            _outlinerNode.ImageKey = "TAG.RS485.DISABLE";
          }
        }
      }

      //update document
      this.OnDataUpdate(EventArgs.Empty);
    }

    #endregion

    /// <summary>
    /// Appends one TAG element under the given node, using the attribute names the XML constructor
    /// reads. Nothing is written when the node is null or the name topic is not valid.
    /// </summary>
    public void WriteToXml(XmlNode xml)
    {
      if (xml == null || !_nametopic.IsValid) return;
      XmlDocument doc = xml.OwnerDocument;

      XmlElement elem = doc.CreateElement("TAG");
      XmlNode subnode = elem;

      XmlAttribute param = doc.CreateAttribute("Enabled");
      param.Value = DataHelper.ParamBoolean(this.IsEnabled);
      elem.Attributes.Append(param);

      param = doc.CreateAttribute("ProcessOnly");
      param.Value = DataHelper.ParamBoolean(_isProcessOnly);
      elem.Attributes.Append(param);

      param = doc.CreateAttribute("OptimalMap");
      param.Value = DataHelper.ParamBoolean(_isOptimalMap);
      elem.Attributes.Append(param);

      param = doc.CreateAttribute("Name");
      param.Value = _nametopic.Name;
      elem.Attributes.Append(param);

      param = doc.CreateAttribute("Label");
      param.Value = this._label;
      elem.Attributes.Append(param);

      // Register settings are written only for tags that are not process-only, matching what the
      // loader reads back.
      if (_isProcessOnly == false)
      {
        param = doc.CreateAttribute("Address");
        param.Value = _selectedAddress.ToString();
        elem.Attributes.Append(param);

        param = doc.CreateAttribute("Offset");
        param.Value = _selectedOffset.ToString();
        elem.Attributes.Append(param);

        if (_selectedFilter != null)
        {
          param = doc.CreateAttribute("Filter");
          param.Value = _selectedFilter.Name;
          elem.Attributes.Append(param);
        }

        param = doc.CreateAttribute("SampleTime");
        // Saved as the raw field value, in tenths.
        param.Value = _selectedSampleTime.ToString();
        elem.Attributes.Append(param);

        param = doc.CreateAttribute("Custom");
        param.Value = DataHelper.ParamBoolean(_isCustom);
        elem.Attributes.Append(param);

        param = doc.CreateAttribute("ByteFirst");
        // Written as MSB or LSB, while the loader tests only for LSB.
        if (_isMSBfirst) param.Value = "MSB"; else param.Value = "LSB";
        elem.Attributes.Append(param);

        param = doc.CreateAttribute("WordFirst");
        if (_isMSWfirst) param.Value = "MSW"; else param.Value = "LSW";
        elem.Attributes.Append(param);

        param = doc.CreateAttribute("WriteSingle");
        param.Value = DataHelper.ParamBoolean(_isWriteSingle);
        elem.Attributes.Append(param);

        param = doc.CreateAttribute("BitCommands");
        if (_isBitCommandEnabled) param.Value = "T"; else param.Value = "F";
        elem.Attributes.Append(param);

        param = doc.CreateAttribute("NoAnswer");
        param.Value = _selectedNoAnswerFunction.ToString();
        elem.Attributes.Append(param);

        param = doc.CreateAttribute("Table");
        param.Value = _selectedTable.ToString();
        elem.Attributes.Append(param);

        param = doc.CreateAttribute("Mode");
        param.Value = _selectedMode.ToString();
        elem.Attributes.Append(param);

        // The register is saved by name and looked up again in the workspace device list on load;
        // tags with no reference write no RegId.
        if (_requestReference != null)
        {
          param = doc.CreateAttribute("RegId");
          param.Value = _requestReference.Name;
          elem.Attributes.Append(param);
        }
      }

      if (_description != null)
      {
        XmlElement subelem = doc.CreateElement("DESCRIPTION");
        subelem.InnerText = _description;
        subnode.AppendChild(subelem);
      }

      if (_data.Params != null)
      {
        XmlElement subelem = doc.CreateElement("PARAMS");
        XmlNode subsubnode = subelem;
        _data.Params.WriteToXml(subsubnode);
        subnode.AppendChild(subelem);
      }

      xml.AppendChild(subnode);
    }

    /// <summary>
    /// Half-open range from the address over offset registers, e.g. address 40001 with offset 2
    /// owns 40001 and 40002 but not 40003; offset 0 owns nothing. Process-only tags own no address.
    /// </summary>
    public bool OwnAddress(int addr)
    {
      if (_isProcessOnly) return false;
      return (addr >= _selectedAddress && addr < (_selectedAddress + _selectedOffset));
    }

    /// <summary>
    /// True when the span of qty registers starting at addr overlaps the tag's range.
    /// </summary>
    public bool OwnAddress(int addr, int qty)
    {
      if (_isProcessOnly) return false;

      // The span starts at or past the first address after the tag's range.
      if (addr >= (_selectedAddress + _selectedOffset)) return false;
      // An overlap test between the half-open span [addr, addr+qty) and the tag's range. For
      // example, addr 39999 with qty 2 ends before 40001 and does not overlap a tag at 40001.
      if (addr + qty <= _selectedAddress) return false;

      return true;
    }

    public int GetAddressOffset(int addr)
    {
      if (_isProcessOnly) return -1;
      // Position within the tag's range, e.g. 40002 on a tag at 40001 gives 1; addresses outside
      // give -1, as do process-only tags.
      return (addr >= _selectedAddress && addr < (_selectedAddress + _selectedOffset)) ? addr - _selectedAddress : -1;
    }

    /// <summary>
    /// Undoes the registrations the constructors made and drops references; the removed flag goes
    /// first so OnDataUpdate stays silent during the teardown.
    /// </summary>
    public void Remove()
    {
      _isRemoved = true;
      if (_data != null)
      {
        if (_mngr != null) _mngr.Document.RemoveData(_data);
        _data.Remove();
        _data = null;
      }
      if (_selectedFilter != null) _selectedFilter.RemoveTag(this);

      if (_mngr != null)
      {
        if (_variable != null) _mngr.Document.Variables.RemoveVariable(_variable);

        if (_elementInCreator != null)
        {
          // The created element leaves the document before its creator is unregistered and
          // removed.
          _mngr.Document.RemoveDynamicBlockElement(_elementInCreator.CreatedElement);
          _mngr.Document.RemoveBlockCreator(_elementInCreator);
          _elementInCreator.Remove();
          _elementInCreator = null;
        }

        if (_elementOutCreator != null)
        {
          _mngr.Document.RemoveDynamicBlockElement(_elementOutCreator.CreatedElement);
          _mngr.Document.RemoveBlockCreator(_elementOutCreator);
          _elementOutCreator.Remove();
          _elementOutCreator = null;
        }

        // Only register tags are taken out of the manager's tag list.
        if (!_isProcessOnly) _mngr.RemoveTag(this);
      }

      if (_outlinerNode != null)
      {
        // Clears the node's children, text and Tag, but does not take the node out of its tree.
        _outlinerNode.Nodes.Clear();
        _outlinerNode.Text = null;
        _outlinerNode.Tag = null;
        _outlinerNode = null;
      }

      if (_nametopic != null)
      {
        _nametopic.Remove();
        _nametopic = null;
      }

      _label = null;
      _description = null;
      _requestReference = null;
      _host = null;
      _mngr = null;
    }

  }

}
