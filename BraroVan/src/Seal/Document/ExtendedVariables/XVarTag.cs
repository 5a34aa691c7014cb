/*
 * Models one extended variable, which is either a bus tag bound to a Modbus register on a host or
 * a local variable when it has no host. Every constructor follows the same path. It takes the next
 * index from the manager's shared counter to form a unique name, then creates or looks up the
 * matching dynamic variable, then builds the order topic, and last registers an input block
 * creator, an output block creator and a reference data object with the document. Most properties
 * either forward to that variable or read the tag's own fields, with fixed fallbacks when no
 * variable exists. SetGatewayMap and ClearGatewayMap switch the order key between the bus form and
 * the map-index form. WriteToXml and ExportToCSV write the formats that the XML and CSV
 * constructors read back. Remove takes apart everything the constructor registered and nulls the
 * fields, after which no update events fire.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using IxvaBex;
using System.IO;
using System.Windows.Forms;
using Seal.Rtu;
using Seal.Document.Variables;
using Seal.Document.Data;
using Seal.Elements.Block;
using Seal.Elements;
using Seal.Logger;
using Seal.Workspace;
using Seal.Workspace.DratefenDevices;
using Seal.Elements.Block.Factory;
using Seal.Properties;
using System.Globalization;

namespace Seal.Document.ExtendedVariables
{
    /// <summary>
    /// Tags sort by SortOrder and then by Index through CompareTo, so any list of tags can be
    /// sorted without a custom comparer.
    /// </summary>
    public class XVarTag : IComparable<XVarTag>
    {
        #region Members
        /// <summary>
        /// Owner model that supplies the name counter, the label length limit, the document and the
        /// vid lookup. It is null after Remove, and when a constructor receives null it skips its
        /// whole body.
        /// </summary>
        XVarModel _mngr;
        /// <summary>
        /// Null marks a local variable in every constructor except the XML one, which takes
        /// locality from the ProcessOnly attribute instead.
        /// </summary>
        XVarHost _host;
        /// <summary>
        /// Created in every constructor body and registered with the document. Remove unregisters
        /// it, removes it and sets it to null.
        /// </summary>
        BlockXVarInputCreator _elementInCreator;
        BlockXVarOutputCreator _elementOutCreator;
        /// <summary>
        /// Reference data registered with the document. Its Params are written to and read from the
        /// PARAMS element. It is null after Remove.
        /// </summary>
        ReferenceXVarTagData _data;
        /// <summary>
        /// Four-weight ordering key with three possible forms: bus (WEIGHT_XVAR_TAG, BusComID,
        /// RequestUID, SortOrder), local (WEIGHT_XVAR_TAG, 255, 255, Index) and mapped
        /// (WEIGHT_XVAR_IDX, map index, 0, 0).
        /// </summary>
        DataOrderTopic _ordertopic;
        /// <summary>
        /// Name topic with prefix "TAG" and group "COM". Its Index, kept unique by the manager
        /// counter, produces Name, Id and Index.
        /// </summary>
        DataNameTopic _nametopic;

        /// <summary>
        /// The tag's own label, kept apart from the variable's ValueLabel. It is the fallback in
        /// HostPath and ChannelPath, and WriteToXml saves it as the Label attribute.
        /// </summary>
        string _label;
        string _description;

        /// <summary>
        /// Defaults to true. When it is false, IsRetainEnabled, IsMapped, IsLockedMappedId and
        /// IsOptimizable all read false, although their stored flags are kept.
        /// </summary>
        bool _isEnabled = true;
        public bool OPTION_MQTT_PUBSUB => _mngr.OPTION_MQTT_PUBSUB;
        /// <summary>
        /// Set only by Remove and read by OnDataUpdate.
        /// </summary>
        bool _isRemoved;
        /// <summary>
        /// XML stores this flag as OptimalMap, and CSV stores it inverted in the not-optimized
        /// column.
        /// </summary>
        bool _isSortedByAddress = true;
        /// <summary>
        /// Byte order defaults to MSB first and word order to LSW first; the XML loader changes
        /// each field only when it reads the non-default value.
        /// </summary>
        bool _isMSBfirst = true;
        bool _isMSWfirst;
        bool _isBitCommandEnabled;
        bool _isWriteSingle;
        bool _isCustom;
        bool _isIgnored;

        /// <summary>
        /// Device register this tag reads or writes. Null goes with a custom tag, and both the
        /// RequestReference and IsCustom setters keep the two fields in step.
        /// </summary>
        ModbusDeviceRequest _requestReference;
        /// <summary>
        /// Starts as Unknown and is written to XML whatever its value. On load, the mere presence
        /// of the attribute selects the raw Address and Table form.
        /// </summary>
        ModbusNumberConvention _selectedNumberConvention = ModbusNumberConvention.Unknown;
        ModbusControlMode _selectedMode;
        /// <summary>
        /// Starts at 400001, so a new bus tag from the label constructor shows that number in
        /// HostPath until a register or address sets it.
        /// </summary>
        int _selectedEntityExtendedNumber = 400001;
        XVarInputFilter _selectedFilter;
        VariableReference _variable;
        ModbusNoAnswerFunction _selectedNoAnswerFunction = ModbusNoAnswerFunction.Undef;
        ModbusEntityTable _selectedEntityTable;
        int _selectedEntityAddress;
        /// <summary>
        /// A value of -1 means the tag has no place in the gateway map; SetGatewayMap sets it and
        /// ClearGatewayMap resets it.
        /// </summary>
        int _mapControlIndex = -1;
        /// <summary>
        /// A value of -1 means no id; WriteMapToXml writes Id only when this is zero or more.
        /// </summary>
        int _mapId = -1;
        /// <summary>
        /// Stays true in every constructor except the XML one, which sets it to false for loaded
        /// tags.
        /// </summary>
        public bool IsNew = true;

        /// <summary>
        /// Subtracted from the entity address to give RequestStartingAddress.
        /// </summary>
        int _selectedOffset;
        /// <summary>
        /// Stored in tenths; SelectedDecimalSampleTime converts it for the editor.
        /// </summary>
        int _selectedSampleTime;

        /// <summary>
        /// Built lazily by GetOutlinerTreeNode and refreshed in place by UpdateOutlinerTreeNode.
        /// </summary>
        TreeNode _outlinerNode;

        //MODE CONTROL
        public DataOrderTopic OrderTopic { get { return _ordertopic; } }
        /// <summary>
        /// The setter only stores the flag. The outliner icon and order keys change only after
        /// UpdateOutlinerTreeNode runs.
        /// </summary>
        public bool IsEnabled { get { return _isEnabled; } set { _isEnabled = value; } }

        public bool IsIgnored { get { return _isIgnored; } set { _isIgnored = value; } }

        /// <summary>
        /// Looks only at the tag's own flags, mode and table; it does not check IsSortedByAddress
        /// or whether the host is enabled.
        /// </summary>
        public bool IsOptimizable
        {
            get
            {
                // Only enabled, non-ignored bus tags in Read mode on coils or holding registers
                // can be merged into optimized requests. Input tables are excluded.
                if (!_isEnabled) return false;
                if (_isLocalVariable) return false;
                if (_isIgnored) return false;
                if (_selectedMode != ModbusControlMode.Read) return false;
                if (_selectedEntityTable == ModbusEntityTable.InputDiscrete) return false;
                if (_selectedEntityTable == ModbusEntityTable.InputRegister) return false;
                return true;
            }
        }

        /// <summary>
        /// Fixed at construction, from a null host or from the ProcessOnly attribute, and there is
        /// no setter for it.
        /// </summary>
        bool _isLocalVariable;
        public bool IsLocalVariable { get { return _isLocalVariable; } }

        bool _isRetainEnabled;
        /// <summary>
        /// The stored flag is returned only while the tag is enabled. A disabled tag reads false
        /// here, yet XML and CSV export still write the raw field.
        /// </summary>
        public bool IsRetainEnabled { get { return _isEnabled && _isRetainEnabled; } set { _isRetainEnabled = value; } }

        bool _isMapped;
        /// <summary>
        /// Masked by the enabled flag in the same way as IsRetainEnabled.
        /// </summary>
        public bool IsMapped { get { return _isEnabled && _isMapped; } set { _isMapped = value; } }
        /// <summary>
        /// Setting the current value again does nothing, so the order topic is rebuilt only on a
        /// real change. This setter does not set the mapped flag itself.
        /// </summary>
        public int MappedControlIndex
        {
            get { return _mapControlIndex; }
            set
            {
                if (value != _mapControlIndex)
                {
                    _mapControlIndex = value;
                    // Once the tag is placed in the gateway map, its order follows the map index
                    // instead of bus, request and address.
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_IDX, value, 0, 0);
                }
            }
        }

        bool _mapLockId;
        /// <summary>
        /// Reads true only when the tag is enabled, mapped and locked at the same time.
        /// </summary>
        public bool IsLockedMappedId { get { return _isEnabled && _isMapped && _mapLockId; } set { _mapLockId = value; } }
        /// <summary>
        /// For example, a value of 5 marks the tag mapped, stores id 5, locks it and sets the
        /// variable's AssignedVid to GetXVarVid(5).
        /// </summary>
        public int MappedId
        {
            get { return _mapId; }
            set
            {
                // Without a variable or a manager, a new id is ignored. A negative value unlocks
                // and clears the id but leaves the tag mapped.
                if (_variable != null && _mngr != null)
                {
                    if (value >= 0)
                    {
                        _isMapped = true;
                        _mapId = value;
                        _mapLockId = true;
                        _variable.AssignedVid = _mngr.GetXVarVid(_mapId);
                    }
                    else
                    {
                        _isMapped = true;
                        _mapId = -1;
                        _mapLockId = false;
                        _variable.AssignedVid = -1;
                    }
                }
            }
        }
        /// <summary>
        /// Kept on the variable rather than the tag. It reads -1 without a variable, and the setter
        /// then does nothing.
        /// </summary>
        public int MappedAddress
        {
            get
            {
                if (_variable != null) return _variable.AssignedSlaveModbusAddress;
                return -1;
            }
            set
            {
                if (_variable != null) _variable.AssignedSlaveModbusAddress = value;
            }
        }
        
        public bool IsSortedByAddress { get { return _isSortedByAddress; } set { _isSortedByAddress = value; } }
        
        public bool IsMSBfirst { get { return _isMSBfirst; } set { _isMSBfirst = value; } }
        public bool IsMSWfirst { get { return _isMSWfirst; } set { _isMSWfirst = value; } }
        public bool IsWriteSingle { get { return _isWriteSingle; } set { _isWriteSingle = value; } }
        /// <summary>
        /// Returns the raw flag, whereas IsVariableBitCommandEnabled also depends on the enabled
        /// flag and the mode. The copy constructor reads this raw value.
        /// </summary>
        public bool IsBitCommandEnabled { get { return _isBitCommandEnabled; } set { _isBitCommandEnabled = value; } }
        /// <summary>
        /// A custom tag has no device register, so setting it drops the reference.
        /// </summary>
        public bool IsCustom { get { return _isCustom; } set { if (value) _requestReference = null; _isCustom = value; } }

        /// <summary>
        /// Both Id and Index come from the name topic, so they change only when its index changes.
        /// </summary>
        public int Id { get { return _nametopic.Id; } }
        public int Index { get { return _nametopic.Index; } }
        public ReferenceXVarTagData ReferenceData { get { return _data; } }
        public DataNameTopic NameTopic { get { return _nametopic; } }
        public string Name { get { return _nametopic.Name; } }

        /// <summary>
        /// Only the setter limits length through ParamUTF8Label. The XML and copy constructors
        /// assign the field directly.
        /// </summary>
        public string Label
        {
            get { return _label; }
            set { _label = DataHelper.ParamUTF8Label(value, _mngr.MAX_LABEL_LENGTH); }
        }

        /// <summary>
        /// Prefers the variable's label and falls back to _label only when there is no variable.
        /// The variable branch of the setter stores the value as given, while the fallback branch
        /// limits its length.
        /// </summary>
        public string ValueLabel
        {
            get
            {
                if (_variable != null) return _variable.ValueLabel;
                return _label;
            }
            set
            {
                if (_variable != null)
                    _variable.ValueLabel = value;
                else
                    _label = DataHelper.ParamUTF8Label(value, _mngr.MAX_LABEL_LENGTH);
            }
        }

        /// <summary>
        /// The setter updates both the field and the variable, but the getter reads only the field.
        /// SetRequestReference writes the field alone.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                if (_variable != null) _variable.Description = value;
            }
        }

        public bool IsControlEnabled
        {
            get
            {
                // A tag counts as active only when both the tag and its host are enabled.
                if (_host != null) return _host.IsControlEnabled && _isEnabled;
                return _isEnabled;
            }
        }

        /// <summary>
        /// True only for Read; Write and Default both read false.
        /// </summary>
        public bool IsReadMode { get { return _selectedMode == ModbusControlMode.Read; } }
        public ProjectDocument Document { get { return _mngr.Document; } }

        /// <summary>
        /// Example: host path "A", a bus tag with extended number 400001 and value label "Level"
        /// gives "A 400001:Level". A local tag gives "A Level".
        /// </summary>
        public string HostPath
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (_host != null) sb.Append(_host.HostPath);
                if (_variable != null && _variable.ValueLabel != null)
                {
                    if (sb.Length > 0) sb.Append(" ");
                    // A remote tag with a positive extended number is prefixed with it, padded to
                    // six digits, for example "400001:Label"; 40001 would appear as "040001".
                    if (!_isLocalVariable && _selectedEntityExtendedNumber > 0)
                        sb.Append(string.Format("{0}:{1}", _selectedEntityExtendedNumber.ToString("D6"), _variable.ValueLabel));
                    else
                        sb.Append(_variable.ValueLabel);
                }
                else if (_label != null)
                {
                    if (sb.Length > 0) sb.Append(" ");
                    if (!_isLocalVariable && _selectedEntityExtendedNumber > 0)
                        sb.Append(string.Format("{0}:{1}", _selectedEntityExtendedNumber.ToString("D6"), _label));
                    else
                        sb.Append(_label);
                }
                else sb.Append("UNDEF");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Built the same way as HostPath but starts from the host's ChannelPath.
        /// UpdateOutlinerTreeNode copies it into the variable's Label.
        /// </summary>
        public string ChannelPath
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (_host != null) sb.Append(_host.ChannelPath);
                if (_variable != null && _variable.ValueLabel != null)
                {
                    if (sb.Length > 0) sb.Append(" ");
                    if (!_isLocalVariable && _selectedEntityExtendedNumber > 0)
                        sb.Append(string.Format("{0}:{1}", _selectedEntityExtendedNumber.ToString("D6"), _variable.ValueLabel));
                    else
                        sb.Append(_variable.ValueLabel);
                }
                else if (_label != null)
                {
                    if (sb.Length > 0) sb.Append(" ");
                    if (!_isLocalVariable && _selectedEntityExtendedNumber > 0)
                        sb.Append(string.Format("{0}:{1}", _selectedEntityExtendedNumber.ToString("D6"), _label));
                    else
                        sb.Append(_label);
                }
                // Unlike HostPath, "UNDEF" is added only when nothing else was written, so a host
                // path on its own is returned unchanged.
                if (sb.Length == 0) sb.Append("UNDEF");
                return sb.ToString();
            }
        }

        /// <summary>
        /// The setter only replaces the reference; it changes neither locality nor the bus weight
        /// of the order topic.
        /// </summary>
        public XVarHost Host { get { return _host; } set { _host = value; } }

        /// <summary>
        /// Reads -1 without a host. The setter writes the host's own UID and does nothing without a
        /// host.
        /// </summary>
        public int RequestUID
        {
            get
            {
                if (_host != null) return _host.UID;
                return -1;
            }
            set
            {
                if (_host != null) _host.UID = value;
            }
        }
        /// <summary>
        /// Reads -1 without a host, which then lands in the order weights of a host-less bus tag.
        /// </summary>
        public int BusComID
        {
            get
            {
                if (_host != null) return _host.BusComID;
                return -1;
            }
        }

        public int SortOrder
        {
            get
            {
                // Local variables have no register, so they sort after every bus tag.
                if (_isLocalVariable) return int.MaxValue;
                return _selectedEntityExtendedNumber;
            }
        }

        /// <summary>
        /// The request starts Offset registers before this tag's own address; for example, address
        /// 120 with offset 20 gives a request start of 100.
        /// </summary>
        public int RequestStartingAddress { get { return _selectedEntityAddress - _selectedOffset; } }
        /// <summary>
        /// RequestOffset and the offset used in RequestStartingAddress are the same field.
        /// </summary>
        public int RequestOffset { get { return _selectedOffset; } set { _selectedOffset = value; } }
        /// <summary>
        /// RequestSampleTime and SelectedSampleTime read and write the same field in tenths.
        /// </summary>
        public int RequestSampleTime { get { return _selectedSampleTime; } set { _selectedSampleTime = value; } }

        public ModbusDeviceRequest RequestReference { get { return _requestReference; }
            set
            {
                // Assigning null makes the tag custom; any register makes it non-custom.
                _isCustom = (value == null);
                _requestReference = value;
            } }

        /// <summary>
        /// The raw numeric value of the table enum, with no mapping applied.
        /// </summary>
        public uint RegTypeCode { get { return (uint)_selectedEntityTable; } }

        public uint ModeCode { get { return (uint)_selectedMode; } }
        
        /// <summary>
        /// Computed by ModbusHelper from table and address. This differs from SortOrder, which uses
        /// the extended number.
        /// </summary>
        public int RequestSortOrder { get { return ModbusHelper.GetSortOrder(_selectedEntityTable, _selectedEntityAddress); } }

        #endregion

        #region Properties

        /// <summary>
        /// Setting it does not touch the address or the table; only the XML loader, the CSV import
        /// and SetRequestReference keep the three consistent.
        /// </summary>
        public int SelectedEntityExtendedNumber
        {
            get { return _selectedEntityExtendedNumber; }
            set { _selectedEntityExtendedNumber = value; }
        }

        /// <summary>
        /// Setting the address does not recompute the extended number, so SortOrder stays unchanged
        /// until that is set too.
        /// </summary>
        public int SelectedEntityAddress
        {
            get { return _selectedEntityAddress; }
            set { _selectedEntityAddress = value; }
        }

        /// <summary>
        /// The int cast truncates, so an editor value of 12.7 is stored as 12.
        /// </summary>
        public decimal SelectedDecimalEntityAddress
        {
            get { return _selectedEntityAddress; }
            set { _selectedEntityAddress = (int) value; }
        }

        public int SelectedSampleTime
        {
            get { return _selectedSampleTime; }
            set { _selectedSampleTime = value; }
        }

        public decimal SelectedDecimalSampleTime
        {
            get { return _selectedSampleTime / 10.0m; }
            // The sample time is stored in tenths: a decimal 1.5 from the editor is kept as 15,
            // and 15 reads back as 1.5. Fractions below a tenth are cut off by the int cast.
            set { _selectedSampleTime = (int) (value * 10.0m); }
        }

        /// <summary>
        /// Setting it here does not register the tag with the filter. The XML constructor calls
        /// AddTag, and Remove calls RemoveTag on this field.
        /// </summary>
        public XVarInputFilter SelectedFilter
        {
            get { return _selectedFilter; }
            set { _selectedFilter = value; }
        }

        public ModbusNoAnswerFunction SelectedNoAnswerFunction
        {
            get { return _selectedNoAnswerFunction; }
            set { _selectedNoAnswerFunction = value; }
        }

        public ModbusNumberConvention SelectedNumberConvention
        {
            get { return _selectedNumberConvention; }
            set { _selectedNumberConvention = value; }
        }


        public ModbusEntityTable SelectedEntityTable
        {
            get { return _selectedEntityTable; }
            set { _selectedEntityTable = value; }
        }

        public ModbusControlMode SelectedMode
        {
            get { return _selectedMode; }
            set { _selectedMode = value; }
        }

        /*
         * Variable
         */

        public bool IsVariableSigned { get { return _variable != null && _variable.IsSigned; } }

        /// <summary>
        /// Like the other variable flags that follow, it reads false without a variable and ignores
        /// writes.
        /// </summary>
        public bool IsVariableReadOnly
        {
            get { return _variable != null && _variable.IsReadOnly; }
            set
            {
                if (_variable != null) _variable.IsReadOnly = value;
            }
        }

        public bool IsVariableBitfield { get { return _variable != null && _variable.IsBitfield; } }
        public bool IsVariableLogged { get { return _variable != null && _variable.IsLogEnabled; } }

        public bool IsVariablePublishEnabled
        {
            get { return _variable != null && _variable.IsPublishEnabled; }
            set
            {
                if (_variable != null) _variable.IsPublishEnabled = value;
            }
        }

        public bool IsVariableSubscribeEnabled
        {
            get { return _variable != null && _variable.IsSubscribeEnabled; }
            set
            {
                if (_variable != null) _variable.IsSubscribeEnabled = value;
            }
        }

        public bool IsVariableApplicatioNamespace
        {
            get { return _variable != null && _variable.IsApplicationNamespace; }
            set
            {
                if (_variable != null) _variable.IsApplicationNamespace = value;
            }
        }

        public bool IsVariableMasterTopic
        {
            get { return _variable != null && _variable.IsMasterTopic; }
            set
            {
                if (_variable != null) _variable.IsMasterTopic = value;
            }
        }

        public bool IsVariableGetSetSuffix
        {
            get { return _variable != null && _variable.IsGetSetSuffix; }
            set
            {
                if (_variable != null) _variable.IsGetSetSuffix = value;
            }
        }

        /// <summary>
        /// Example: a bus tag in Read mode with the flag set reads false, and the same tag in Write
        /// mode reads true. An enabled local tag reads the flag as it is.
        /// </summary>
        public bool IsVariableBitCommandEnabled { get
            {
                return _isEnabled && _isBitCommandEnabled && (_isLocalVariable || _selectedMode != ModbusControlMode.Read);
            }
             set { _isBitCommandEnabled = value; }
        }

        /// <summary>
        /// Needs both a variable and a data type; without a type, reads give false and writes are
        /// ignored.
        /// </summary>
        public bool IsVariableInitialized
        {
            get { return _variable != null && _variable.DataType != null && _variable.IsInitialized; }
            set
            {
                if (_variable != null && _variable.DataType != null)
                    _variable.IsInitialized = value;
            }
        }

        /// <summary>
        /// Reads 0 without a variable or type, so a copy from such a tag is never marked
        /// initialized.
        /// </summary>
        public decimal VariableInitValue
        {
            get
            {
                if (_variable != null && _variable.DataType != null) return _variable.InitValue;
                return 0;
            }
            set
            {
                if (_variable != null && _variable.DataType != null) _variable.InitValue = value;
            }
        }

        public PointDataType VariableDataType
        {
            get
            {
                if (_variable != null && _variable.DataType != null) return _variable.DataType;
                return null;
            }
        }

        /// <summary>
        /// Falls back to U16, the same type name ExportToCSV writes when no type is set.
        /// </summary>
        public PointDataTypeKey VariableDataTypeKey
        {
            get
            {
                if (_variable != null && _variable.DataType != null) return (PointDataTypeKey)_variable.DataType.Code;
                return PointDataTypeKey.U16;
            }
        }

        public uint VariableDataTypeCode
        {
            get
            {
                if (_variable != null && _variable.DataType != null) return _variable.DataType.Code;
                return 0;
            }
        }

        /// <summary>
        /// Falls back to one word when there is no variable or type.
        /// </summary>
        public int VariableDataWords
        {
            get
            {
                if (_variable != null && _variable.DataType != null) return _variable.DataType.Words;
                return 1;
            }
        }
        
        public string VariableUnitLabel
        {
            get
            {
                if (_variable != null)
                    return _variable.ValueUnit;
                return "UNDEF";
            }
            set
            {
                if (_variable != null)
                    _variable.ValueUnit = value;
            }
        }

        /// <summary>
        /// Unlike ValueLabel, this returns "UNDEF" rather than _label when there is no variable.
        /// </summary>
        public string VariableValueLabel
        {
            get
            {
                if (_variable != null)
                    return _variable.ValueLabel;
                return "UNDEF";
            }
            set
            {
                if (_variable != null)
                    _variable.ValueLabel = value;
            }
        }

        public VariableReference VariableReference { get { return _variable; } }

        /*
         * Elements
         */
        public BlockElement DropElementType
        {
            get
            {
                // In Default mode the output block is dropped; every other mode falls back to the
                // input block.
                if (_selectedMode == ModbusControlMode.Default && _elementOutCreator != null) return _elementOutCreator.CreatedElement;
                if (_elementInCreator != null) return _elementInCreator.CreatedElement;
                return null;
            }
        }

        /// <summary>
        /// Reads null after Remove, because the creator has been set to null.
        /// </summary>
        public BlockElement InputElementType
        {
            get
            {
                if (_elementInCreator != null) return _elementInCreator.CreatedElement;
                return null;
            }
        }

        public BlockElement OutputElementType
        {
            get
            {
                if (_elementOutCreator != null) return _elementOutCreator.CreatedElement;
                return null;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised at the end of UpdateOutlinerTreeNode through OnDataUpdate.
        /// </summary>
        public event DocumentUpdateEventHandler DataUpdateEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// The label and description are passed to the variable unchanged, without the length limit
        /// the Label setter applies.
        /// </summary>
        public XVarTag(XVarModel mngr, XVarHost host, string label, string description)
        {
            _mngr = mngr;
            // A tag without a host is a local variable: it has no register, address or polling
            // settings.
            _isLocalVariable = host == null;
            _host = host;
            // Created before the manager check, so a tag built with a null manager still has a
            // name topic but takes no index.
            _nametopic = new DataNameTopic("TAG", "COM");
            if (_mngr != null)
            {
                // Each new tag takes the next index from the shared counter, which makes its
                // generated name unique.
                _nametopic.Index = _mngr.XVarTagNextId++;
                _label = label;
                _description = description;

                // The variable is created under the tag's Name, which is how the XML constructor
                // finds it again with GetVariable.
                _variable = _mngr.Document.Variables.CreateDynamicVariable(_nametopic.Name, label, description);
                if (_variable != null)
                {
                    _variable.AssignedTag = this;
                    // The generated label, built from the resource text and the new index,
                    // replaces whatever label reached CreateDynamicVariable.
                    if (_isLocalVariable) _variable.ValueLabel = DataHelper.StringElementLabel(Resources.ModbusVarLabel, _nametopic.Index);
                    else _variable.ValueLabel = DataHelper.StringElementLabel(Resources.ModbusTagLabel, _nametopic.Index);
                }

                // Built after the fields it reads. No register is set here, so a bus tag's
                // SortOrder is the default extended number.
                if (_isLocalVariable)
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, 255, 255, Index);
                else
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, BusComID, RequestUID, SortOrder);

                // The input creator, the output creator and the data object are registered in this
                // order, and Remove undoes each one.
                _elementInCreator = new BlockXVarInputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementInCreator);

                _elementOutCreator = new BlockXVarOutputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementOutCreator);

                _data = new ReferenceXVarTagData(this);
                _mngr.Document.AddData(_data);
                // Refreshes the document's variable group so the new tag shows in the outliner;
                // the XML constructor skips this call.
                _mngr.Document.UpdateOutlinerGroup("BLK.VAR.GRP");
            }
        }

        /// <summary>
        /// Requires a register. With a null register no index is taken and nothing is registered,
        /// and the tag keeps only its name topic.
        /// </summary>
        public XVarTag(XVarModel mngr, XVarHost host, ModbusDeviceRequest reg)
        {
            _mngr = mngr;
            _isLocalVariable = host == null;
            _host = host;
            _nametopic = new DataNameTopic("TAG", "COM");
            if (_mngr != null && reg != null)
            {
                _nametopic.Index = _mngr.XVarTagNextId++;
                // The label and description start null, so the paths fall back to the variable's
                // generated label.
                _label = null;
                _description = null;

                _variable = _mngr.Document.Variables.CreateDynamicVariable(_nametopic.Name, _label, _description);
                if (_variable != null)
                {
                    _variable.AssignedTag = this;
                    if (_isLocalVariable) _variable.ValueLabel = DataHelper.StringElementLabel(Resources.ModbusVarLabel, _nametopic.Index);
                    else _variable.ValueLabel = DataHelper.StringElementLabel(Resources.ModbusTagLabel, _nametopic.Index);
                    // An unknown or missing type name leaves the variable's default data type in
                    // place.
                    if (reg.TypeName != null)
                    {
                        PointDataType pdt = _mngr.Document.Variables.GetDataType(reg.TypeName);
                        if (pdt != null) _variable.DataType = pdt;
                    }
                }

                _isEnabled = true;
                _isSortedByAddress = true;

                // Register settings apply only to bus tags, since a local variable has no
                // register.
                if (host != null)
                {
                    // A register without a device leaves the reference null and marks the tag
                    // custom, yet its address, table and extended number are still copied below.
                    if (reg.Device != null)
                    {
                        _requestReference = reg;
                        _isCustom = false;
                    }
                    else _isCustom = true;

                    // Always Read here; SetRequestReference instead picks Write or Default from
                    // the register's flags.
                    _selectedMode = ModbusControlMode.Read;
                    _isMSBfirst = reg.IsMSBfirst;
                    _isMSWfirst = reg.IsMSWfirst;
                    // Bitfield registers switch on bit commands by default.
                    _isBitCommandEnabled = reg.IsBitfield;
                    _isWriteSingle = false;
                    _selectedNoAnswerFunction = ModbusNoAnswerFunction.Undef;

                    _selectedEntityAddress = reg.RequestAddress;
                    _selectedOffset = 0;
                    _selectedSampleTime = 0;
                    // The table and extended number are taken from the register, like the address.
                    _selectedEntityTable = reg.RequestEntityTable;
                    _selectedEntityExtendedNumber = reg.ExtendedEntityNumber;
                }

                if (_isLocalVariable)
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, 255, 255, Index);
                else
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, BusComID, RequestUID, SortOrder);

                _elementInCreator = new BlockXVarInputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementInCreator);

                _elementOutCreator = new BlockXVarOutputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementOutCreator);

                _data = new ReferenceXVarTagData(this);
                _mngr.Document.AddData(_data);
                _mngr.Document.UpdateOutlinerGroup("BLK.VAR.GRP");
            }
        }

        /// <summary>
        /// Attributes that are missing keep the field defaults. The host is assigned but does not
        /// decide locality, which comes from ProcessOnly.
        /// </summary>
        public XVarTag(XVarModel mngr, XVarHost host, XmlNode xml)
        {
            _mngr = mngr;
            _nametopic = new DataNameTopic("TAG", "COM");
            if (_mngr != null && xml != null)
            {
                _host = host;
                IsNew = false;
                // Assumes the node is an element; any other node gives a null root and the first
                // attribute lookup fails.
                XmlElement root = xml as XmlElement;
                XmlAttribute attrb = root.Attributes["Enabled"];
                if (attrb != null && attrb.Value != null) _isEnabled = DataHelper.ParseBoolean(attrb.Value);

                attrb = root.Attributes["Ignore"];
                if (attrb != null && attrb.Value != null) _isIgnored = DataHelper.ParseBoolean(attrb.Value);

                attrb = root.Attributes["Retain"];
                if (attrb != null && attrb.Value != null) _isRetainEnabled = DataHelper.ParseBoolean(attrb.Value);

                attrb = root.Attributes["ProcessOnly"];
                if (attrb != null && attrb.Value != null) _isLocalVariable = DataHelper.ParseBoolean(attrb.Value);

                // The newer "Sorted" attribute wins. "OptimalMap" is read only when "Sorted" is
                // absent, and WriteToXml still writes "OptimalMap", so both names must stay
                // readable.
                attrb = root.Attributes["Sorted"];
                if (attrb != null && attrb.Value != null) _isSortedByAddress = DataHelper.ParseBoolean(attrb.Value);
                else
                {
                    attrb = root.Attributes["OptimalMap"];
                    if (attrb != null && attrb.Value != null) _isSortedByAddress = DataHelper.ParseBoolean(attrb.Value);
                }

                attrb = root.Attributes["BitCommands"];
                if (attrb != null && attrb.Value != null) _isBitCommandEnabled = DataHelper.ParseBoolean(attrb.Value);

                attrb = root.Attributes["Name"];
                // Loaded names keep their index, and the shared counter is pushed past it so later
                // tags never reuse that name. A name that cannot be parsed gets a fresh index
                // instead.
                if (attrb != null && attrb.Value != null && _nametopic.ParseIndex(attrb.Value))
                {
                    //This is a unique naming given to the user, idx <0 is not possible      
                    if (_nametopic.Index >= _mngr.XVarTagNextId) _mngr.XVarTagNextId = _nametopic.Index + 1;
                }
                else
                {
                    _nametopic.Index = _mngr.XVarTagNextId++;
                }

                // Looked up rather than created, so the variable must already exist in the
                // document under this Name. Otherwise the tag has none and a debug message is
                // logged below.
                _variable = _mngr.Document.Variables.GetVariable(_nametopic.Name);

                attrb = root.Attributes["Label"];
                // Read as it stands, with no length limit, and may be an empty string.
                if (attrb != null) _label = attrb.Value;

                // Skipped for local variables, which keep the default register fields.
                if (!_isLocalVariable)
                {
                    attrb = root.Attributes["NumberConvention"];
                    int e;
                    int e1;
                    // WriteToXml always writes NumberConvention, so files it produces take the raw
                    // Address and Table branch. Files without it hold a Modicon entity number in
                    // Address, which is split into table and address.
                    if (attrb != null && attrb.Value != null)
                    {
                        _selectedNumberConvention = ModbusHelper.ParseModbusNumberConvention(attrb.Value);

                        attrb = root.Attributes["Address"];
                        if (attrb != null && attrb.Value != null && int.TryParse(attrb.Value, out e))
                        {
                            _selectedEntityAddress = e;
                        }

                        attrb = root.Attributes["Table"];
                        // A missing Table attribute sets the table to Undef rather than keeping
                        // the field default.
                        if (attrb != null)
                        {
                            _selectedEntityTable = ModbusHelper.ParseModbusEntityTable(attrb.Value);
                        }
                        else _selectedEntityTable = ModbusEntityTable.Undef;
                    }
                    else
                    {
                        attrb = root.Attributes["Address"];
                        // An address that is absent or not an integer leaves the table and address
                        // at their defaults, and the extended number below is then built from
                        // those.
                        if (attrb != null && attrb.Value != null && int.TryParse(attrb.Value, out e1))
                        {
                            //extended entity number
                            _selectedEntityTable = ModbusHelper.GetTableFromModiconEntityNumber(e1);
                            _selectedEntityAddress = ModbusHelper.GetRequestAddressFromModiconEntityNumber(_selectedEntityTable, e1);
                        }
                    }

                    // The extended number is always rebuilt from table and address, whichever
                    // address form the file used, so it matches them after loading.
                    _selectedEntityExtendedNumber = ModbusHelper.GetExtendedEntityNumber(_selectedEntityTable, _selectedEntityAddress);

                    attrb = root.Attributes["Offset"];
                    int e2;
                    if (attrb != null && attrb.Value != null && int.TryParse(attrb.Value, out e2))
                    {
                        _selectedOffset = e2;
                    }

                    attrb = root.Attributes["Filter"];
                    XVarInputFilter f;
                    if (attrb != null && attrb.Value != null)
                    {
                        // An unknown filter name is skipped. A known one receives the tag through
                        // AddTag instead of a direct assignment to _selectedFilter.
                        f = _mngr.GetFilter(attrb.Value);
                        if (f != null) f.AddTag(this);
                    }

                    attrb = root.Attributes["SampleTime"];
                    int e3;
                    if (attrb != null && attrb.Value != null && int.TryParse(attrb.Value, out e3))
                    {
                        _selectedSampleTime = e3;
                    }

                    attrb = root.Attributes["Custom"];
                    if (attrb != null && attrb.Value != null) _isCustom = DataHelper.ParseBoolean(attrb.Value);

                    attrb = root.Attributes["ByteFirst"];
                    if (attrb != null && attrb.Value != null)
                    {
                        // Only the non-default value changes the field: MSB first is the default,
                        // so any value other than "LSB" leaves it true.
                        if (attrb.Value == "LSB") _isMSBfirst = false;
                    }

                    attrb = root.Attributes["WordFirst"];
                    if (attrb != null && attrb.Value != null)
                    {
                        // MSW first defaults to false, and only the exact value "MSW" turns it on.
                        if (attrb.Value == "MSW") _isMSWfirst = true;
                    }

                    attrb = root.Attributes["WriteSingle"];
                    if (attrb != null && attrb.Value != null) _isWriteSingle = DataHelper.ParseBoolean(attrb.Value);

                    attrb = root.Attributes["NoAnswer"];
                    if (attrb != null)
                    {
                        // A missing NoAnswer attribute resets to Undef, and a missing Mode
                        // attribute resets to Read.
                        _selectedNoAnswerFunction = ModbusHelper.ParseModbusModbusNoAnswerFunction(attrb.Value);
                    }
                    else _selectedNoAnswerFunction = ModbusNoAnswerFunction.Undef;

                    attrb = root.Attributes["Mode"];
                    if (attrb != null)
                    {
                        _selectedMode = ModbusHelper.ParseModbusControlMode(attrb.Value);
                    }
                    else _selectedMode = ModbusControlMode.Read;

                    attrb = root.Attributes["RegId"];
                    if (attrb != null && attrb.Value != null)
                    {
                        // Resolved by name through the workspace device list. A name that is not
                        // found leaves the reference null while the Custom flag keeps the value
                        // already read.
                        _requestReference = WorkspaceManager.DratefenDevices.GetRegister(attrb.Value);
                    }
                }

                // The variable's order weights match the tag's own order topic: locals use 255,255
                // and then their index, bus tags use bus, request and address.
                if (_variable != null)
                {
                    _variable.AssignedTag = this;
                    if(_isLocalVariable)
                    {
                        _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_XVAR_TAG;
                        _variable.OrderTopic.Weights[1] = 255;
                        _variable.OrderTopic.Weights[2] = 255;
                        _variable.OrderTopic.Weights[3] = _nametopic.Index;
                    }
                    else
                    {
                        _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_XVAR_TAG;
                        _variable.OrderTopic.Weights[1] = BusComID;
                        _variable.OrderTopic.Weights[2] = RequestUID;
                        _variable.OrderTopic.Weights[3] = SortOrder;
                    }
                }
                else
                {
                    // Logged at debug level only; the load continues and the tag works without a
                    // variable.
                    LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Objects, string.Format(Resources.FormatDebugNotFound, _nametopic.Name));
                }

                XmlNodeList elts;
                // GetElementsByTagName searches all descendants. An empty result yields a null
                // first item, so the description stays null.
                elts = root.GetElementsByTagName("DESCRIPTION");
                // Only the first DESCRIPTION child is read.
                if (elts != null && elts[0] != null) _description = elts[0].InnerText;

                // Built only after the address fields are parsed, because the bus form uses
                // SortOrder from the extended number.
                if (_isLocalVariable)
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, 255, 255, Index);
                else
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, BusComID, RequestUID, SortOrder);

                _elementInCreator = new BlockXVarInputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementInCreator);

                _elementOutCreator = new BlockXVarOutputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementOutCreator);

                // No UpdateOutlinerGroup call follows, unlike the other constructors.
                _data = new ReferenceXVarTagData(this);
                _mngr.Document.AddData(_data);

                if (_data != null && _data.Params != null)
                {
                    elts = root.GetElementsByTagName("PARAMS");
                    // PARAMS are read after _data is created, since they are stored in it.
                    if (elts != null && elts[0] != null) _data.Params.ReadFromXml(elts[0]);
                }
            }
        }

        /// <summary>
        /// Column 0 of the row is not read here; the caller's host argument alone decides whether
        /// the row is parsed as local or bus.
        /// </summary>
        public XVarTag(XVarModel mngr, XVarHost host, string[] row)
        {
            _mngr = mngr;
            _isLocalVariable = host == null;
            _host = host;
            _nametopic = new DataNameTopic("TAG", "COM");
            if (_mngr != null)
            {
                _nametopic.Index = _mngr.XVarTagNextId++;

                // The label from column 2 is length-limited here, before the duplicate check and
                // before it becomes the variable's label.
                _label = DataHelper.ParamUTF8Label(DataHelper.ParseCSVRowToken(row, 2), _mngr.MAX_LABEL_LENGTH);
                _description = DataHelper.ParseCSVRowToken(row, 3);

                // A duplicate label is only warned about; the row is still imported.
                if(_mngr.Document.Variables.ContainsValueLabel(_label))
                {
                    LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.IO, string.Format(Resources.FormatImportDuplicateLabel, _label));
                }

                // Column 1 holds the data type name and goes straight to CreateDynamicVariable.
                _variable = _mngr.Document.Variables.CreateDynamicVariable(_nametopic.Name, _label, _description, DataHelper.ParseCSVRowToken(row, 1));

                if(_isLocalVariable)
                {
                    _isBitCommandEnabled = DataHelper.ParseCSVRowBooleanToken(row, 5);
                    // The CSV column holds "not optimized", so the value is inverted. Columns for
                    // local rows follow WriteVariableTitleToCSV: 1 type, 2 label, 3 description, 4
                    // value, 5 fast commands, 6 not optimized, 7 disabled, 8 retain, and 9 to 14
                    // are the publish and subscribe flags.
                    _isSortedByAddress = !DataHelper.ParseCSVRowBooleanToken(row, 6);
                    _isEnabled = !DataHelper.ParseCSVRowBooleanToken(row, 7, XVarModel.CSV_DISABLED_TAG);
                    _isRetainEnabled = DataHelper.ParseCSVRowBooleanToken(row, 8, XVarModel.CSV_RETAIN_TAG);
                }
                else
                {
                    // Columns for bus rows follow WriteRequestTitleToCSV: 4 mode, 5 address, 6
                    // value, 7 poll time, 8 swapped bytes, 9 MSW, 10 write single, 11 fast
                    // commands, 12 not optimized, 13 disabled, 14 request id, 15 retain, 16 to 21
                    // the flags, and 22 ignore.
                    string modeToken = DataHelper.ParseCSVRowToken(row, 4);
                    if (modeToken != null)
                    {
                        // An empty mode column falls back to Read.
                        _selectedMode = ModbusHelper.ParseModbusControlMode(modeToken);
                    }
                    else _selectedMode = ModbusControlMode.Read;

                    _isRetainEnabled = DataHelper.ParseCSVRowBooleanToken(row, 15, XVarModel.CSV_RETAIN_TAG);

                    string addressToken = DataHelper.ParseCSVRowToken(row, 5);
                    if (addressToken != null)
                    {
                        int e;
                        ModbusEntityTable table;
                        // ParseModbusEntityNumber reports failure through the sign bit of its
                        // result, so the address and table are taken only when that bit is clear;
                        // otherwise the tag keeps its default address and table.
                        if (((int)ModbusHelper.ParseModbusEntityNumber(ModbusNumberConvention.TechnicalRef, addressToken, out e, out table) & int.MinValue) == 0)
                        {
                            _selectedEntityAddress = e;
                            _selectedEntityTable = table;
                            _selectedEntityExtendedNumber = ModbusHelper.GetExtendedEntityNumber(_selectedEntityTable, _selectedEntityAddress);
                        }
                    }

                    _selectedSampleTime = DataHelper.ParseCSVRowIntToken(row, 7);
                    // The column marks swapped bytes, so when it is set, MSB first is false.
                    _isMSBfirst = !DataHelper.ParseCSVRowBooleanToken(row, 8, XVarModel.CSV_SWAPPEDBYTES_TAG);
                    _isMSWfirst = DataHelper.ParseCSVRowBooleanToken(row, 9, XVarModel.CSV_MSW_TAG);
                    // Columns 10 to 12 are read with no expected token, while the disabled, retain
                    // and flag columns pass one of the manager's CSV tags.
                    _isWriteSingle = DataHelper.ParseCSVRowBooleanToken(row, 10);
                    _isBitCommandEnabled = DataHelper.ParseCSVRowBooleanToken(row, 11);
                    _isSortedByAddress = !DataHelper.ParseCSVRowBooleanToken(row, 12);
                    _isEnabled = !DataHelper.ParseCSVRowBooleanToken(row, 13, XVarModel.CSV_DISABLED_TAG);
                    _isIgnored = DataHelper.ParseCSVRowBooleanToken(row, 22, XVarModel.CSV_IGNORE_TAG);

                    string reqId = DataHelper.ParseCSVRowToken(row, 14);
                    // Resolved by name through the workspace device list, as RegId is in the XML
                    // constructor.
                    if (reqId != null) _requestReference = WorkspaceManager.DratefenDevices.GetRegister(reqId);

                    // When no request id is given or found, the register is looked up by the
                    // extended number on the host. Without any match the tag becomes custom.
                    if (_host != null && _requestReference == null)
                    {
                        _requestReference = _host.GetRegisterReferenceFromExendedEntityNumber(_selectedEntityExtendedNumber);
                    }

                    if (_requestReference == null) _isCustom = true;
                }

                if (_variable != null)
                {
                    _variable.AssignedTag = this;
                    if (_isLocalVariable)
                    {
                        _variable.IsLogEnabled = DataHelper.ParseCSVRowBooleanToken(row, 9, XVarModel.CSV_LOG_TAG);
                        _variable.IsPublishEnabled = DataHelper.ParseCSVRowBooleanToken(row, 10, XVarModel.CSV_PUBLISH_TAG);
                        _variable.IsSubscribeEnabled = DataHelper.ParseCSVRowBooleanToken(row, 11, XVarModel.CSV_SUBSCRIBE_TAG);
                        _variable.IsMasterTopic = DataHelper.ParseCSVRowBooleanToken(row, 12, XVarModel.CSV_MASTERTOPIC_TAG);
                        _variable.IsApplicationNamespace = DataHelper.ParseCSVRowBooleanToken(row, 13, XVarModel.CSV_APPNAMESPACE_TAG);
                        _variable.IsGetSetSuffix = DataHelper.ParseCSVRowBooleanToken(row, 14, XVarModel.CSV_GETSET_TAG);
                        // Replaces the generated label with the imported one, so exporting and
                        // importing again keeps user labels.
                        _variable.ValueLabel = _label;

                        // The init value counts only when its column holds a token: column 4 for
                        // local rows, column 6 for bus rows.
                        if (DataHelper.ExistCSVRowToken(row, 4))
                        {
                            //Init value
                            _variable.IsInitialized = true;
                            _variable.InitValue = DataHelper.ParseCSVRowDecimalToken(row, 4);
                        }

                        _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_XVAR_TAG;
                        _variable.OrderTopic.Weights[1] = 255;
                        _variable.OrderTopic.Weights[2] = 255;
                        _variable.OrderTopic.Weights[3] = _nametopic.Index;
                    }
                    else
                    {
                        _variable.IsLogEnabled = DataHelper.ParseCSVRowBooleanToken(row, 16, XVarModel.CSV_LOG_TAG);
                        _variable.IsPublishEnabled = DataHelper.ParseCSVRowBooleanToken(row, 17, XVarModel.CSV_PUBLISH_TAG);
                        _variable.IsSubscribeEnabled = DataHelper.ParseCSVRowBooleanToken(row, 18, XVarModel.CSV_SUBSCRIBE_TAG);
                        _variable.IsMasterTopic = DataHelper.ParseCSVRowBooleanToken(row, 19, XVarModel.CSV_MASTERTOPIC_TAG);
                        _variable.IsApplicationNamespace = DataHelper.ParseCSVRowBooleanToken(row, 20, XVarModel.CSV_APPNAMESPACE_TAG);
                        _variable.IsGetSetSuffix = DataHelper.ParseCSVRowBooleanToken(row, 21, XVarModel.CSV_GETSET_TAG);
                        _variable.ValueLabel = _label;

                        if (DataHelper.ExistCSVRowToken(row, 6))
                        {
                            //Init value
                            _variable.IsInitialized = true;
                            _variable.InitValue = DataHelper.ParseCSVRowDecimalToken(row, 6);
                        }

                        _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_XVAR_TAG;
                        _variable.OrderTopic.Weights[1] = BusComID;
                        _variable.OrderTopic.Weights[2] = RequestUID;
                        _variable.OrderTopic.Weights[3] = SortOrder;
                    }

                }

                // Built last because the bus form needs SortOrder from the parsed address.
                if (_isLocalVariable)
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, 255, 255, Index);
                else
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, BusComID, RequestUID, SortOrder);

                _elementInCreator = new BlockXVarInputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementInCreator);

                _elementOutCreator = new BlockXVarOutputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementOutCreator);

                _data = new ReferenceXVarTagData(this);
                _mngr.Document.AddData(_data);
                _mngr.Document.UpdateOutlinerGroup("BLK.VAR.GRP");
            }
        }

        /// <summary>
        /// Gets a new index and a new variable. Offset, filter, no-answer function, number
        /// convention and the ignore flag are not copied and keep their defaults.
        /// </summary>
        public XVarTag(XVarModel mngr, XVarHost host, XVarTag tagtocopy)
        {
            _mngr = mngr;
            // Locality follows the new host and not the source, so copying a bus tag with a null
            // host gives a local variable without its register settings.
            _isLocalVariable = host == null;
            _host = host;
            _nametopic = new DataNameTopic("TAG", "COM");
            if (_mngr != null && tagtocopy != null)
            {
                _isEnabled = tagtocopy.IsEnabled;
                _nametopic.Index = _mngr.XVarTagNextId++;
                _label = tagtocopy.Label;
                _description = tagtocopy.Description;

                _variable = _mngr.Document.Variables.CreateDynamicVariable(_nametopic.Name, _label, _description);

                // Read through the masked property, so a disabled source copies retain as false
                // even when its own flag is set.
                _isRetainEnabled = tagtocopy.IsRetainEnabled;

                if (_isLocalVariable)
                {
                    // The raw flag is copied, not the mode-dependent IsVariableBitCommandEnabled.
                    _isBitCommandEnabled = tagtocopy.IsBitCommandEnabled;
                    _isSortedByAddress = tagtocopy.IsSortedByAddress;
                }
                else
                {
                    _selectedMode = tagtocopy.SelectedMode;

                    _selectedEntityAddress = tagtocopy.SelectedEntityAddress;
                    _selectedEntityExtendedNumber = tagtocopy.SelectedEntityExtendedNumber; 
                    _selectedEntityTable = tagtocopy.SelectedEntityTable;
                    _selectedSampleTime = tagtocopy.SelectedSampleTime;
                    _isMSBfirst = tagtocopy.IsMSBfirst;
                    _isMSWfirst = tagtocopy.IsMSWfirst;
                    _isWriteSingle = tagtocopy.IsWriteSingle;
                    _isBitCommandEnabled = tagtocopy.IsBitCommandEnabled;
                    _isSortedByAddress = tagtocopy.IsSortedByAddress;

                    // The reference is shared with the source.
                    _requestReference = tagtocopy.RequestReference;
                    _isCustom = tagtocopy.IsCustom;
                }

                if (_variable != null)
                {
                    _variable.AssignedTag = this;

                    // The source's data type reference is assigned directly; a source without one
                    // passes null.
                    _variable.DataType = tagtocopy.VariableDataType;

                    _variable.IsLogEnabled = tagtocopy.IsVariableLogged;
                    _variable.IsPublishEnabled = tagtocopy.IsVariablePublishEnabled;
                    _variable.IsSubscribeEnabled = tagtocopy.IsVariableSubscribeEnabled;
                    _variable.IsApplicationNamespace = tagtocopy.IsVariableApplicatioNamespace;
                    _variable.IsMasterTopic = tagtocopy.IsVariableMasterTopic;
                    _variable.IsGetSetSuffix = tagtocopy.IsVariableGetSetSuffix;
                    // A source without a variable hands over "UNDEF" as the unit.
                    _variable.ValueUnit = tagtocopy.VariableUnitLabel;

                    if (_isLocalVariable)
                    {
                        // Generated labels are renumbered for the copy so they follow its new
                        // index, while labels the user wrote are copied as they are.
                        if (tagtocopy.ValueLabel.StartsWith(Resources.ModbusVarLabel)) _variable.ValueLabel = DataHelper.StringElementLabel(Resources.ModbusVarLabel, _nametopic.Index);
                        else _variable.ValueLabel = tagtocopy.ValueLabel;
                        
                        if (tagtocopy.IsVariableInitialized)
                        {
                            //Init value
                            _variable.IsInitialized = true;
                            _variable.InitValue = tagtocopy.VariableInitValue;
                        }

                        _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_XVAR_TAG;
                        _variable.OrderTopic.Weights[1] = 255;
                        _variable.OrderTopic.Weights[2] = 255;
                        _variable.OrderTopic.Weights[3] = _nametopic.Index;
                    }
                    else
                    {
                        if (tagtocopy.ValueLabel.StartsWith(Resources.ModbusTagLabel)) _variable.ValueLabel = DataHelper.StringElementLabel(Resources.ModbusTagLabel, _nametopic.Index);
                        else _variable.ValueLabel = tagtocopy.ValueLabel;

                        if (tagtocopy.IsVariableInitialized)
                        {
                            //Init value
                            _variable.IsInitialized = true;
                            _variable.InitValue = tagtocopy.VariableInitValue;
                        }

                        _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_XVAR_TAG;
                        _variable.OrderTopic.Weights[1] = BusComID;
                        _variable.OrderTopic.Weights[2] = RequestUID;
                        _variable.OrderTopic.Weights[3] = SortOrder;
                    }
                }

                if (_isLocalVariable)
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, 255, 255, Index);
                else
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, BusComID, RequestUID, SortOrder);

                _elementInCreator = new BlockXVarInputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementInCreator);

                _elementOutCreator = new BlockXVarOutputCreator(_mngr.Document, this);
                _mngr.Document.AddBlockCreator(_elementOutCreator);

                _data = new ReferenceXVarTagData(this);
                _mngr.Document.AddData(_data);
                _mngr.Document.UpdateOutlinerGroup("BLK.VAR.GRP");
            }
        }

        #endregion
        #region Functions

        /// <summary>
        /// Writes the bus-row header. After "#" come 22 names in the same order as the columns
        /// ExportToCSV writes and the CSV constructor reads, with columns 1 to 22.
        /// </summary>
        public static void WriteRequestTitleToCSV(StreamWriter w, string separator)
        {
            if (w != null)
            {
                //Header - do not translate
                StringBuilder str = new StringBuilder();

                // "#" sits in column 0, where data rows carry the local or remote marker, so
                // header names line up with the column numbers.
                str.Append("#");
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_DATATYPE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_LABEL_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_DESCRIPTION_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_ACCESSMODE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_ADDRESS_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_VALUE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_POLLTIME_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_SWAPPEDBYTES_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_MSW_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_WRITESINGLE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_FASTCOMMANDS_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_NOTOPTIMIZED_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_DISABLED_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_REQID_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_RETAIN_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_LOG_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_PUBLISH_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_SUBSCRIBE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_MASTERTOPIC_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_APPNAMESPACE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_GETSET_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_IGNORE_TAG.ToUpper());
                w.WriteLine(str.ToString());
            }
        }

        /// <summary>
        /// Writes the local-row header with 14 names after "#", matching columns 1 to 14 of local
        /// rows.
        /// </summary>
        public static void WriteVariableTitleToCSV(StreamWriter w, string separator)
        {
            if (w != null)
            {
                //Header - do not translate
                StringBuilder str = new StringBuilder();

                str.Append("#");
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_DATATYPE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_LABEL_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_DESCRIPTION_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_VALUE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_FASTCOMMANDS_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_NOTOPTIMIZED_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_DISABLED_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_RETAIN_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_LOG_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_PUBLISH_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_SUBSCRIBE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_MASTERTOPIC_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_APPNAMESPACE_TAG.ToUpper());
                DataHelper.AppendCSVToken(str, separator, XVarModel.CSV_GETSET_TAG.ToUpper());
                w.WriteLine(str.ToString());
            }
        }

        /// <summary>
        /// Listeners are not called after Remove, because by then the tag's fields have been
        /// cleared to null.
        /// </summary>
        protected virtual void OnDataUpdate(EventArgs e)
        {
            //We don't trigger this event if the tag has been removed !!
            if(!_isRemoved && DataUpdateEvent != null) DataUpdateEvent(this, e);
        }

        public bool SetRequestReference(ModbusDeviceRequest reg)
        {
            // Only a register with a positive extended number is taken. Otherwise the description
            // is replaced, the tag keeps its current settings, and false tells the caller that
            // nothing was linked.
            if(reg != null && reg.ExtendedEntityNumber > 0)
            {
                _requestReference = reg;
                _isCustom = false;
                // Address, table and extended number change together, and so does SortOrder. The
                // order topic is not rebuilt here; UpdateOutlinerTreeNode refreshes its last two
                // weights.
                _selectedEntityAddress = reg.RequestAddress;
                _selectedEntityTable = reg.RequestEntityTable;
                _selectedEntityExtendedNumber = reg.ExtendedEntityNumber;

                // The user description is replaced by the register label and description joined
                // with a space. Only the field changes and not the variable's description.
                _description = string.Format("{0} {1}", _requestReference.Label, _requestReference.Description);

                _isMSBfirst = reg.IsMSBfirst;
                _isMSWfirst = reg.IsMSWfirst;
                _isBitCommandEnabled = reg.IsBitfield;

                if (reg.TypeName != null)
                {
                    PointDataType pdt = _mngr.Document.Variables.GetDataType(reg.TypeName);
                    // This assumes a variable was created; with a known type name and no variable,
                    // it would throw.
                    if (pdt != null) _variable.DataType = pdt;
                }

                // The mode changes only for write registers; a read register leaves the current
                // mode unchanged.
                if (reg.IsPollingWrite) _selectedMode = ModbusControlMode.Write;
                else if (reg.IsDefaultWrite) _selectedMode = ModbusControlMode.Default;

                return true;
            }
            // Returned for a null register or an extended number of zero or less; in either case
            // the custom flag and the reference are left as they are.
            _description = "New Custom Register";
            return false;
        }

        /// <summary>
        /// A negative index leaves the tag unchanged. Example: index 3, id -1, address 10 gives a
        /// mapped but unlocked tag with AssignedVid = GetXVarVid(-1), slave address 10 and order
        /// (WEIGHT_XVAR_IDX, 3, 0, 0).
        /// </summary>
        public void SetGatewayMap(int idx, bool lockid, int id, int addr)
        {
            if (_variable != null && _mngr != null && idx >= 0)
            {
                _isMapped = true;
                _mapControlIndex = idx;
                _mapId = id;
                // The id counts as locked only when a real id (zero or more) is given; -1 leaves
                // it free to be assigned.
                _mapLockId = (id >= 0);
                _variable.AssignedVid = _mngr.GetXVarVid(_mapId);
                _variable.AssignedSlaveModbusAddress = addr;
                // Mapping replaces the bus-based order topic with one keyed by the map index;
                // ClearGatewayMap restores the bus-based order.
                _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_IDX, idx, 0, 0);
            }
        }

        /// <summary>
        /// The map fields are reset even without a variable, but the variable's vid and address are
        /// reset only when one exists.
        /// </summary>
        public void ClearGatewayMap()
        {
            _isMapped = false;
            _mapControlIndex = -1;
            _mapLockId = false;
            _mapId = -1;
            if (_variable != null)
            {
                _variable.AssignedVid = -1;
                _variable.AssignedSlaveModbusAddress = -1;
                // The order topic returns to the bus-based form only when a variable exists;
                // otherwise it keeps the map-index form.
                if (_isLocalVariable)
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, 255, 255, Index);
                else
                    _ordertopic = new DataOrderTopic(ProjectBuild.WEIGHT_XVAR_TAG, BusComID, RequestUID, SortOrder);
            }
        }

        /// <summary>
        /// Fills a row for a grid with at least 12 columns, which are ignore, address, address -/+,
        /// type, variable, id, id -/+, publish topic, subscribe topic and description. The row's
        /// Tag is set even without a variable, and its cells are then left empty.
        /// </summary>
        public int AddToModbusGatewayGridView(DataGridView gridview)
        {
            int newrow = gridview.Rows.Add();
            gridview.Rows[newrow].Tag = this;
            if (_variable != null)
            {
                //Ignore
                DataGridViewCheckBoxCell cbc = (DataGridViewCheckBoxCell)gridview.Rows[newrow].Cells[0];
                if (_isLocalVariable)
                {
                    //local not editable
                    cbc.Value = false;
                    cbc.ReadOnly = true;
                }
                else
                {
                    cbc.ReadOnly = false;
                    if (_isIgnored) cbc.Value = true;
                    else cbc.Value =  false;
                }
                //Address
                if (_variable.AssignedSlaveModbusAddress >= 0) gridview.Rows[newrow].Cells[1].Value = _variable.AssignedSlaveModbusAddress.ToString();
                else if (_variable.AssignedSlaveModbusAddress == -2) gridview.Rows[newrow].Cells[1].Value = "ERROR";
                else gridview.Rows[newrow].Cells[1].Value = string.Empty;
                //Address-
                gridview.Rows[newrow].Cells[2].Value = "-";
                //Address+
                gridview.Rows[newrow].Cells[3].Value = "+";
                //Type
                if (_variable.DataType != null && _variable.DataType.Label != null) gridview.Rows[newrow].Cells[4].Value = _variable.DataType.Label;
                else gridview.Rows[newrow].Cells[4].Value = "UNDEF";
                //Variable
                gridview.Rows[newrow].Cells[5].ReadOnly = _variable.IsValueLabelReadOnly;
                if (ValueLabel != null) gridview.Rows[newrow].Cells[5].Value = ValueLabel;
                else gridview.Rows[newrow].Cells[5].Value = "UNDEF";
                //Id
                if (_variable.AssignedVid >= 0) gridview.Rows[newrow].Cells[6].Value = string.Format("V{0}", _variable.AssignedVid);
                else gridview.Rows[newrow].Cells[6].Value = string.Empty;
                //Id-
                gridview.Rows[newrow].Cells[7].Value = "-";
                //Id+
                gridview.Rows[newrow].Cells[8].Value = "+";
                //Topic publish
                string topic = _mngr.BuildPublishTopic(_variable.IsApplicationNamespace, _variable.IsMasterTopic, _variable.IsGetSetSuffix, _variable.AssignedVid, ValueLabel);
                if (_variable.IsPublishEnabled && topic != null) gridview.Rows[newrow].Cells[9].Value = topic;
                else gridview.Rows[newrow].Cells[9].Value = string.Empty;
                //Topic subscribe
                topic = _mngr.BuildSubscribeTopic(_variable.IsApplicationNamespace, _variable.IsMasterTopic, _variable.IsGetSetSuffix, _variable.AssignedVid, ValueLabel);
                if (_variable.IsSubscribeEnabled && topic != null) gridview.Rows[newrow].Cells[10].Value = topic;
                else gridview.Rows[newrow].Cells[10].Value = string.Empty;
                //Description
                if (_description != null) gridview.Rows[newrow].Cells[11].Value = _description;
                else gridview.Rows[newrow].Cells[11].Value = string.Empty;
            }
            return newrow;
        }

        /// <summary>
        /// Reads back what AddToModbusGatewayGridView wrote. Cell 5 becomes the variable label,
        /// limited in length, and for bus tags cell 0 becomes the ignore flag.
        /// </summary>
        public void UpdateFromModbusGatewayGridView(DataGridViewRow row)
        {
            // Cell 5 is cast to string, so the grid must keep text in that column.
            if (_variable != null && row.Cells[5].Value != null) _variable.ValueLabel = DataHelper.ParamUTF8Label((string)row.Cells[5].Value, _mngr.MAX_LABEL_LENGTH);
            if(!_isLocalVariable)
            {
                // The ignore cell must hold a bool for bus tags; local rows are read-only and are
                // skipped here.
                bool ignoretag = (bool) row.Cells[0].Value;
                _isIgnored = ignoretag;
            }
        }

        public int CompareTo(XVarTag tag)
        {
            // Tags with equal SortOrder are ordered by their unique Index, so the sort is stable
            // and repeatable. Local variables all share int.MaxValue and therefore fall after bus
            // tags, in Index order.
            if (SortOrder == tag.SortOrder)
            {
                //Add index for defined order
                return this.Index.CompareTo(tag.Index);
            }
            else return this.SortOrder.CompareTo(tag.SortOrder);
        }

        public TreeNode GetOutlinerTreeNode()
        {
            // The node is built once and cached; later changes reach it through
            // UpdateOutlinerTreeNode.
            if (_outlinerNode == null)
            {
                // The text is HostPath and the tooltip is the variable's label, or "UNDEF" when
                // there is none.
                _outlinerNode = new TreeNode(HostPath);
                if (_variable != null && _variable.ValueLabel != null)
                {
                    _outlinerNode.ToolTipText = _variable.ValueLabel;
                }
                else _outlinerNode.ToolTipText = "UNDEF";

                if (_isLocalVariable)
                {
                    // Local variables have only two icons, logged or plain, and never an ignored
                    // or disabled icon.
                    if (_variable != null && _variable.IsLogEnabled)
                    {
                        _outlinerNode.SelectedImageKey = "TAG.VAR.LOG";
                        _outlinerNode.ImageKey = "TAG.VAR.LOG";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "TAG.VAR";
                        _outlinerNode.ImageKey = "TAG.VAR";
                    }
                }
                else if (IsControlEnabled)
                {
                    // The icon set depends on the bus: Ethernet, or RS485 for anything else.
                    // Ignored takes priority over logged.
                    if (_host.BusChannel.BusInterface == ModbusComInterface.ETH)
                    {
                        if (_isIgnored)
                        {
                            _outlinerNode.SelectedImageKey = "TAG.ETH.IGNORE";
                            _outlinerNode.ImageKey = "TAG.ETH.IGNORE";
                        }
                        else if (_variable != null && _variable.IsLogEnabled)
                        {
                            _outlinerNode.SelectedImageKey = "TAG.ETH.LOG";
                            _outlinerNode.ImageKey = "TAG.ETH.LOG";
                        }
                        else
                        {
                            _outlinerNode.SelectedImageKey = "TAG.ETH";
                            _outlinerNode.ImageKey = "TAG.ETH";
                        }
                    }
                    else
                    {
                        if (_isIgnored)
                        {
                            _outlinerNode.SelectedImageKey = "TAG.RS485.IGNORE";
                            _outlinerNode.ImageKey = "TAG.RS485.IGNORE";
                        }
                        else if (_variable != null && _variable.IsLogEnabled)
                        {
                            _outlinerNode.SelectedImageKey = "TAG.RS485.LOG";
                            _outlinerNode.ImageKey = "TAG.RS485.LOG";
                        }
                        else
                        {
                            _outlinerNode.SelectedImageKey = "TAG.RS485";
                            _outlinerNode.ImageKey = "TAG.RS485";
                        }
                    }
                }
                else
                {
                    // A disabled bus tag always shows the disable icon for its bus, whatever its
                    // ignore or log flags.
                    if (_host.BusChannel.BusInterface == ModbusComInterface.ETH)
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
                // The node's Tag points back to this tag so the outliner can find it from a
                // selection.
                _outlinerNode.Tag = this;

            }
            return _outlinerNode;
        }

        /// <summary>
        /// The refresh to call after settings change. It updates order weights, block elements, the
        /// variable's label and weights, the bit mask and the cached node, and raises
        /// DataUpdateEvent only at the end so listeners see the updated state.
        /// </summary>
        public void UpdateOutlinerTreeNode()
        {
            if(!_isLocalVariable)
            {
                // RequestUID and SortOrder can change after construction, when the host UID or the
                // address changes, so the order weights are refreshed here. The bus id weight is
                // left as it is.
                _ordertopic.Weights[2] = RequestUID;
                _ordertopic.Weights[3] = SortOrder;
            }

            // Each creator's element is refreshed as well, so block labels follow the new paths.
            if(_elementInCreator != null) _elementInCreator.CreatedElement.UpdateOutlinerTreeNode();
            if(_elementOutCreator != null) _elementOutCreator.CreatedElement.UpdateOutlinerTreeNode();

            if (_variable != null)
            {
                // The variable's Label is overwritten with ChannelPath on every refresh.
                _variable.Label = ChannelPath;
                if (_isLocalVariable)
                {
                    _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_XVAR_TAG;
                    _variable.OrderTopic.Weights[1] = 255;
                    _variable.OrderTopic.Weights[2] = 255;
                    _variable.OrderTopic.Weights[3] = _nametopic.Index;
                }
                else
                {
                    _variable.OrderTopic.Weights[0] = ProjectBuild.WEIGHT_XVAR_TAG;
                    _variable.OrderTopic.Weights[1] = BusComID;
                    _variable.OrderTopic.Weights[2] = RequestUID;
                    _variable.OrderTopic.Weights[3] = SortOrder;
                }
            }

            if (_data != null)
            {
                // The bit mask is recalculated, since the data type or the bit settings may have
                // changed.
                _data.UpdateBitMask();
            }

            if (_outlinerNode != null)
            {
                // Only an existing node is updated here; no node is created when
                // GetOutlinerTreeNode has not run yet.
                _outlinerNode.Text = HostPath;
                if (_variable != null && _variable.ValueLabel != null)
                {
                    _outlinerNode.ToolTipText = _variable.ValueLabel;
                }
                else _outlinerNode.ToolTipText = "UNDEF";

                if (_isLocalVariable)
                {
                    if (_variable != null && _variable.IsLogEnabled)
                    {
                        _outlinerNode.SelectedImageKey = "TAG.VAR.LOG";
                        _outlinerNode.ImageKey = "TAG.VAR.LOG";
                    }
                    else
                    {
                        _outlinerNode.SelectedImageKey = "TAG.VAR";
                        _outlinerNode.ImageKey = "TAG.VAR";
                    }
                }
                else if (IsControlEnabled)
                {
                    if (_host.BusChannel.BusInterface == ModbusComInterface.ETH)
                    {
                        if (_isIgnored)
                        {
                            _outlinerNode.SelectedImageKey = "TAG.ETH.IGNORE";
                            _outlinerNode.ImageKey = "TAG.ETH.IGNORE";
                        }
                        else if (_variable != null && _variable.IsLogEnabled)
                        {
                            _outlinerNode.SelectedImageKey = "TAG.ETH.LOG";
                            _outlinerNode.ImageKey = "TAG.ETH.LOG";
                        }
                        else
                        {
                            _outlinerNode.SelectedImageKey = "TAG.ETH";
                            _outlinerNode.ImageKey = "TAG.ETH";
                        }
                    }
                    else
                    {
                        if (_isIgnored)
                        {
                            _outlinerNode.SelectedImageKey = "TAG.RS485.IGNORE";
                            _outlinerNode.ImageKey = "TAG.RS485.IGNORE";
                        }
                        else if (_variable != null && _variable.IsLogEnabled)
                        {
                            _outlinerNode.SelectedImageKey = "TAG.RS485.LOG";
                            _outlinerNode.ImageKey = "TAG.RS485.LOG";
                        }
                        else
                        {
                            _outlinerNode.SelectedImageKey = "TAG.RS485";
                            _outlinerNode.ImageKey = "TAG.RS485";
                        }
                    }
                }
                else
                {
                    if (_host.BusChannel.BusInterface == ModbusComInterface.ETH)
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

            // Raised last and not at all after Remove, because OnDataUpdate checks the removed
            // flag.
            OnDataUpdate(EventArgs.Empty);
        }

        /// <summary>
        /// Writes one row in the column order of the matching header. Nothing is written when the
        /// name topic is invalid.
        /// </summary>
        public void ExportToCSV(StreamWriter w, string separator)
        {
            if (w != null && _nametopic.IsValid)
            {
                StringBuilder str = new StringBuilder();
                // Column 0 carries the local or remote marker, in the slot where the header has
                // "#".
                if (_isLocalVariable) str.Append(XVarModel.CSV_LOCAL_VARIABLE_TAG);
                else str.Append(XVarModel.CSV_REMOTE_VARIABLE_TAG);

                // A missing type is written as U16, the same fallback VariableDataTypeKey uses.
                if (_variable != null && _variable.DataType != null && _variable.DataType.Name != null) DataHelper.AppendCSVToken(str, separator, _variable.DataType.Name);
                else DataHelper.AppendCSVToken(str, separator, PointDataTypeKey.U16.ToString());

                // Exports ValueLabel, not the raw _label. On import column 2 fills both, so the
                // two match after a round trip.
                DataHelper.AppendCSVToken(str, separator, this.ValueLabel);
                DataHelper.AppendCSVToken(str, separator, this.Description);

                if (!_isLocalVariable)
                {
                    DataHelper.AppendCSVToken(str, separator, _selectedMode.ToString());
                    // The address is always written in TechnicalRef convention, which is the
                    // convention the CSV constructor parses it with.
                    DataHelper.AppendCSVToken(str, separator, ModbusHelper.StringModbusEntityNumber(ModbusNumberConvention.TechnicalRef, _selectedEntityTable, _selectedEntityAddress));
                }
                // The init value is always written with invariant culture, so the decimal
                // separator does not depend on the machine.
                DataHelper.AppendCSVToken(str, separator, _variable != null && _variable.DataType != null && _variable.IsInitialized, _variable != null ? _variable.InitValue.ToString(CultureInfo.InvariantCulture) : null, null);

                if (!_isLocalVariable)
                {
                    // The separator is appended by hand because the sample time is written
                    // directly and not through AppendCSVToken.
                    str.Append(separator);
                    // A zero sample time is written as an empty field, and the import then reads
                    // it back as zero.
                    if (_selectedSampleTime != 0) str.Append(_selectedSampleTime.ToString());
                    // The swapped-bytes flag is set when MSB first is false, the inverse of what
                    // the import applies.
                    DataHelper.AppendCSVToken(str, separator, !_isMSBfirst, XVarModel.CSV_SWAPPEDBYTES_TAG, null);
                    // Word order is written only for types that span more than one word;
                    // single-word types get an empty field.
                    if (_variable != null && _variable.Words > 1) DataHelper.AppendCSVToken(str, separator, _isMSWfirst, XVarModel.CSV_MSW_TAG, XVarModel.CSV_LSW_TAG);
                    else DataHelper.AppendCSVToken(str, separator, null);

                    DataHelper.AppendCSVToken(str, separator, _isWriteSingle, XVarModel.CSV_WRITESINGLE_TAG, null);
                }
                // Uses the mode-dependent property, so a bus tag in Read mode with the raw flag
                // set exports no fast-command flag and comes back false on import.
                DataHelper.AppendCSVToken(str, separator, IsVariableBitCommandEnabled, XVarModel.CSV_FASTCOMMANDS_TAG, null);
                // The not-optimized and disabled columns are written inverted, and the import
                // inverts them back.
                DataHelper.AppendCSVToken(str, separator, !_isSortedByAddress, XVarModel.CSV_NOTOPTIMIZED_TAG, null);
                DataHelper.AppendCSVToken(str, separator, !_isEnabled, XVarModel.CSV_DISABLED_TAG, null);


                if (!_isLocalVariable)
                {
                    // The request id column stays empty for custom tags, so a re-import finds the
                    // register by address instead.
                    if (!_isCustom && _requestReference != null) DataHelper.AppendCSVToken(str, separator, _requestReference.Name);
                    else DataHelper.AppendCSVToken(str, separator, null);

                }
                // The raw retain field is written here, not the masked property, so a disabled tag
                // keeps its retain setting on export.
                DataHelper.AppendCSVToken(str, separator, _isRetainEnabled, XVarModel.CSV_RETAIN_TAG, null);

                if (_variable != null)
                {
                    DataHelper.AppendCSVToken(str, separator, _variable.IsLogEnabled, XVarModel.CSV_LOG_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, _variable.IsPublishEnabled, XVarModel.CSV_PUBLISH_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, _variable.IsSubscribeEnabled, XVarModel.CSV_SUBSCRIBE_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, _variable.IsMasterTopic, XVarModel.CSV_MASTERTOPIC_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, _variable.IsApplicationNamespace, XVarModel.CSV_APPNAMESPACE_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, _variable.IsGetSetSuffix, XVarModel.CSV_GETSET_TAG, null);
                }
                else
                {
                    // Without a variable, false values keep the flag columns in place so that
                    // later columns still line up.
                    DataHelper.AppendCSVToken(str, separator, false, XVarModel.CSV_LOG_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, false, XVarModel.CSV_PUBLISH_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, false, XVarModel.CSV_SUBSCRIBE_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, false, XVarModel.CSV_MASTERTOPIC_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, false, XVarModel.CSV_APPNAMESPACE_TAG, null);
                    DataHelper.AppendCSVToken(str, separator, false, XVarModel.CSV_GETSET_TAG, null);
                }
                if (!_isLocalVariable)
                {
                    // Bus rows end with the ignore flag in column 22; local rows have no such
                    // column.
                    DataHelper.AppendCSVToken(str, separator, _isIgnored, XVarModel.CSV_IGNORE_TAG, null);
                }

                w.WriteLine(str.ToString());
            }
        }

        /// <summary>
        /// Builds one TAG element per tag, with the attributes the XML constructor reads. Nothing
        /// is written when the node is null or the name topic is invalid.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null && _nametopic.IsValid)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlElement root = doc.CreateElement("TAG");
                XmlNode node = root;

                XmlAttribute attrb;
                
                attrb = doc.CreateAttribute("Enabled");
                attrb.Value = DataHelper.ParamBoolean(_isEnabled);
                root.Attributes.Append(attrb);
                
                attrb = doc.CreateAttribute("Ignore");
                attrb.Value = DataHelper.ParamBoolean(_isIgnored);
                root.Attributes.Append(attrb);

                attrb = doc.CreateAttribute("Retain");
                attrb.Value = DataHelper.ParamBoolean(_isRetainEnabled);
                root.Attributes.Append(attrb);

                // Saving locality is required, because on load the XML constructor takes it from
                // this attribute and not from the host.
                attrb = doc.CreateAttribute("ProcessOnly");
                attrb.Value = DataHelper.ParamBoolean(_isLocalVariable);
                root.Attributes.Append(attrb);

                // Written under the older name OptimalMap; the loader checks Sorted first and
                // falls back to this name.
                attrb = doc.CreateAttribute("OptimalMap");
                attrb.Value = DataHelper.ParamBoolean(_isSortedByAddress);
                root.Attributes.Append(attrb);

                attrb = doc.CreateAttribute("BitCommands");
                attrb.Value = DataHelper.ParamBoolean(_isBitCommandEnabled);
                root.Attributes.Append(attrb);

                attrb = doc.CreateAttribute("Name");
                attrb.Value = _nametopic.Name;
                root.Attributes.Append(attrb);

                // Only _label is written. The variable's ValueLabel is not part of this element.
                if (_label != null)
                {
                    attrb = doc.CreateAttribute("Label");
                    attrb.Value = _label;
                    root.Attributes.Append(attrb);
                }

                //Register description and not an offline variable
                if (!_isLocalVariable)
                {
                    // Written even when its value is Unknown, so on load the raw Address and Table
                    // form is always chosen for files from this method.
                    attrb = doc.CreateAttribute("NumberConvention");
                    attrb.Value = _selectedNumberConvention.ToString();
                    root.Attributes.Append(attrb);

                    attrb = doc.CreateAttribute("Address");
                    attrb.Value = _selectedEntityAddress.ToString();
                    root.Attributes.Append(attrb);

                    attrb = doc.CreateAttribute("Offset");
                    attrb.Value = _selectedOffset.ToString();
                    root.Attributes.Append(attrb);

                    if (_selectedFilter != null)
                    {
                        attrb = doc.CreateAttribute("Filter");
                        attrb.Value = _selectedFilter.Name;
                        root.Attributes.Append(attrb);
                    }

                    attrb = doc.CreateAttribute("SampleTime");
                    attrb.Value = _selectedSampleTime.ToString();
                    root.Attributes.Append(attrb);

                    attrb = doc.CreateAttribute("Custom");
                    attrb.Value = DataHelper.ParamBoolean(_isCustom);
                    root.Attributes.Append(attrb);

                    attrb = doc.CreateAttribute("ByteFirst");
                    // Both byte order and word order are written out explicitly, although the
                    // loader only reacts to LSB and MSW.
                    if (_isMSBfirst) attrb.Value = "MSB";
                    else attrb.Value = "LSB";
                    root.Attributes.Append(attrb);

                    attrb = doc.CreateAttribute("WordFirst");
                    if (_isMSWfirst) attrb.Value = "MSW";
                    else attrb.Value = "LSW";
                    root.Attributes.Append(attrb);

                    attrb = doc.CreateAttribute("WriteSingle");
                    attrb.Value = DataHelper.ParamBoolean(_isWriteSingle);
                    root.Attributes.Append(attrb);

                    attrb = doc.CreateAttribute("NoAnswer");
                    attrb.Value = _selectedNoAnswerFunction.ToString();
                    root.Attributes.Append(attrb);

                    attrb = doc.CreateAttribute("Table");
                    attrb.Value = _selectedEntityTable.ToString();
                    root.Attributes.Append(attrb);

                    attrb = doc.CreateAttribute("Mode");
                    attrb.Value = _selectedMode.ToString();
                    root.Attributes.Append(attrb);

                    // Left out when there is no register, and the loader then keeps a null
                    // reference.
                    if (_requestReference != null)
                    {
                        attrb = doc.CreateAttribute("RegId");
                        attrb.Value = _requestReference.Name;
                        root.Attributes.Append(attrb);
                    }
                }

                if (_description != null)
                {
                    XmlElement elt = doc.CreateElement("DESCRIPTION");
                    elt.InnerText = _description;
                    node.AppendChild(elt);
                }

                // _data is assumed to be present; after Remove it is null.
                if (_data.Params != null)
                {
                    XmlElement elt = doc.CreateElement("PARAMS");
                    XmlNode nodePar = elt;
                    _data.Params.WriteToXml(nodePar);
                    node.AppendChild(elt);
                }

                // The element is appended only after all attributes and children are in place.
                xml.AppendChild(node);
            }
        }

        /// <summary>
        /// Writes a MAP element holding the tag Name and, when the id is locked, the Id.
        /// </summary>
        public void WriteMapToXml(XmlNode xml)
        {
            if (xml != null && _nametopic.IsValid)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlElement root = doc.CreateElement("MAP");
                XmlNode node = root;

                XmlAttribute attrb;

                //export map to xml is user free to edit ids
                attrb = doc.CreateAttribute("Name");
                attrb.Value = _nametopic.Name;
                root.Attributes.Append(attrb);

                // The Id is written only for a tag that is enabled, mapped and locked to a real
                // id, so unlocked ids stay free to be reassigned when the map is read back.
                if (_isEnabled && _isMapped && _mapLockId && _mapId >= 0)
                {
                    attrb = doc.CreateAttribute("Id");
                    attrb.Value = _mapId.ToString();
                    root.Attributes.Append(attrb);
                }
                xml.AppendChild(node);
            }
        }

        /// <summary>
        /// Undoes construction in order: data, filter, variable, block elements and creators, the
        /// manager's tag list, then the outliner node and name topic. The fields are nulled last,
        /// so members that need _mngr, _data or _host cannot be used afterwards.
        /// </summary>
        public void Remove()
        {
            // This is set first so that no update event fires while the tag is being taken apart.
            _isRemoved = true;
            if (_data != null)
            {
                // The data is taken out of the document before its own Remove runs.
                if (_mngr != null) _mngr.Document.RemoveData(_data);
                _data.Remove();
                _data = null;
            }

            // The tag leaves its filter here, the counterpart of AddTag in the XML constructor.
            if (_selectedFilter != null) _selectedFilter.RemoveTag(this);

            if (_mngr != null)
            {
                if (_variable != null) _mngr.Document.Variables.RemoveVariable(_variable);

                if (_elementInCreator != null)
                {
                    // Each block element is removed from the document before its creator is
                    // unregistered and removed.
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

                // Only bus tags are registered with the manager's tag list, so only they are
                // removed from it.
                if (!_isLocalVariable)
                {
                    _mngr.RemoveTag(this);
                }
            }

            if (_outlinerNode != null)
            {
                // The cached node is emptied and detached from this tag, so the outliner no longer
                // points back to it.
                _outlinerNode.Nodes.Clear();
                _outlinerNode.Text = null;
                _outlinerNode.Tag = null;
                _outlinerNode = null;
            }

            if (_nametopic != null)
            {
                // The name topic is released and nulled, which leaves Name, Id and Index unusable
                // after Remove.
                _nametopic.Remove();
                _nametopic = null;
            }

            _label = null;
            _description = null;

            _requestReference = null;
            _variable = null;
            _host = null;
            _mngr = null;
        }
        #endregion

    }
}
