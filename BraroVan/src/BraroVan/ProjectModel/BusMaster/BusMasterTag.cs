/*
 * Models one Modbus bus-master tag: a register window (table, start address, register count held
 * in the offset, mode and sample time) tied to a point variable, an input and an output
 * block-element creator, and a control-data reference. All of these are registered in the project
 * reached through the host's channel manager. A tag is either built fresh, which creates its
 * variable and takes the next index from a static counter shared by every tag, or rebuilt from a
 * TAG XML element, which looks up the existing variable and moves that counter past the loaded
 * index. WriteToXml emits the same attributes the XML constructor reads, so the two must change
 * together. Remove unregisters what the constructors registered and detaches the tag from its
 * host, and the outliner methods build and refresh a cached tree node from the same path strings.
 */
namespace BraroVan.ProjectModel.BusMaster {
    using System;
    using BraroVan.ProjectModel.Blocks.Factory;
    using BraroVan.ProjectModel.Data;
    public class BusMasterTag {
        #region Constructors and Destructors

        /// <summary>
        /// Creates a new tag; with a null host nothing is set up and the fields keep their
        /// defaults. The index is read from the shared counter before it is incremented, and the id
        /// is the incremented value, so the id is always the index plus one. With the counter at 3,
        /// the tag gets index 3, id 4, name BUS.NODE.TAG.3 and value label REG4.
        /// </summary>
        public BusMasterTag(BusMasterHost host, string label, string description) {
            if (host != null) {
                _idx = _nextIdx++;
                _id = _nextIdx;
                _name = "BUS.NODE.TAG." + _idx.ToString();
                _host = host;
                _label = label;
                _description = description;

                #region Add Variable Reference
                // A new variable is created in the point model under the generated name. The XML
                // constructor instead looks an existing variable up by the same name, so the name
                // is what links a saved tag to its variable.
                _variable = _host.BusChannel.Manager.Project.PointModel.CreateDynamicVariable(_name, label, description);
                if (_variable != null) {
                    _variable.ValueLabel = "REG" + _id.ToString();
                }
                #endregion

                #region Add Block element for Tag
                // An input and an output creator are registered for every tag; DropElementType
                // later picks between them by mode.
                _elementInCreator = new ElementMasterBusInputCreator(_host.BusChannel.Manager.Project, this);
                _host.BusChannel.Manager.Project.AddElementCreator(_elementInCreator);
                _elementOutCreator = new ElementMasterBusOutputCreator(_host.BusChannel.Manager.Project, this);
                _host.BusChannel.Manager.Project.AddElementCreator(_elementOutCreator);
                #endregion

                #region Add Data Reference for Tag
                // The data reference is added to the project before Init runs. The XML constructor
                // also adds it first, but reads saved PARAMS instead of calling Init.
                _data = new ReferenceBusMasterControlData(this);
                _host.BusChannel.Manager.Project.AddData(_data);
                _data.Init();
                #endregion
            }
        }

		/// <summary>
		/// Rebuilds a saved tag from a TAG element; nothing happens when the host or the node is
		/// null. The node must be an element, since its attributes are read through the cast.
		/// Missing or unparsable attributes leave the field defaults in place, except where an
		/// explicit default is assigned below.
		/// </summary>
		public BusMasterTag(BusMasterHost host, System.Xml.XmlNode xml) {
			if (host != null && xml != null) {
				_host = host;
				IsNew = false;
				System.Xml.XmlElement xmlElement = xml as System.Xml.XmlElement;
				System.Xml.XmlAttribute xmlAttr = xmlElement.Attributes["Name"];
				if (xmlAttr != null) {
					_name = xmlAttr.Value;
					if (_name != null && _name != string.Empty) {
						// The index is the last dot-separated segment of the name. BUS.NODE.TAG.7
						// gives index 7 and, if the shared counter is 7 or lower, raises it to 8,
						// so tags created afterwards do not reuse a loaded index. A last segment
						// that is not a number leaves the index at 0.
						string[] sname = _name.Split(new char[]{'.'});
						if (sname.Length > 1) {
							int res;
							if (Int32.TryParse(sname[sname.Length - 1], out res)) {
								_idx = res;
								if (res >= _nextIdx) {
									_nextIdx = res + 1;
								}
							}
						}
					}
				} else {
					// Without a Name attribute the tag is handled like a new one and takes the
					// next index and a generated name.
					_idx = _nextIdx++;
					_name = "BUS.NODE.TAG." + _idx.ToString();
				}
				// Follows the same rule as the first constructor: id = index + 1.
				_id = _idx + 1;
				// The variable is looked up, not created. If the point model has nothing under
				// this name, the tag has no variable and the variable-based properties fall back
				// to their defaults.
				_variable = _host.BusChannel.Manager.Project.PointModel.GetVariable(_name);
				xmlAttr = xmlElement.Attributes["Label"];
				if (xmlAttr != null) {
					_label = xmlAttr.Value;
				}
				xmlAttr = xmlElement.Attributes["Address"];
				int addr;
				if (xmlAttr != null && xmlAttr.Value != null && Int32.TryParse(xmlAttr.Value, out addr)) {
					_selectedAddress = addr;
				}
				xmlAttr = xmlElement.Attributes["Offset"];
				int offset;
				if (xmlAttr != null && xmlAttr.Value != null && Int32.TryParse(xmlAttr.Value, out offset)) {
					_selectedOffset = offset;
				}
				xmlAttr = xmlElement.Attributes["Filter"];
				if (xmlAttr != null && xmlAttr.Value != null) {
					// The filter is resolved by name through the channel manager, and the tag adds
					// itself to it.
					BusMasterInputFilter filter = _host.BusChannel.Manager.GetFilter(xmlAttr.Value);
					if (filter != null) {
						filter.AddTag(this);
					}
				}
				xmlAttr = xmlElement.Attributes["SampleTime"];
				int sample;
				if (xmlAttr != null && xmlAttr.Value != null && Int32.TryParse(xmlAttr.Value, out sample)) {
					_selectedSampleTime = sample;
				}
				xmlAttr = xmlElement.Attributes["Enabled"];
				if (xmlAttr != null && xmlAttr.Value != null) {
					// Enabled and Custom are parsed with DataHelper's boolean text form, which
					// matches ParamBoolean in WriteToXml.
					_isEnabled = DataHelper.ParseBoolean(xmlAttr.Value);
				}
				xmlAttr = xmlElement.Attributes["Custom"];
				if (xmlAttr != null && xmlAttr.Value != null) {
					_isCustom = DataHelper.ParseBoolean(xmlAttr.Value);
				}
				xmlAttr = xmlElement.Attributes["ByteFirst"];
				// Only the exact text LSB selects least-significant byte first; any other value,
				// or a missing attribute, means MSB first.
				if (xmlAttr != null && xmlAttr.Value != null && xmlAttr.Value == "LSB") {
					_isMSBfirst = false;
				} else {
					_isMSBfirst = true;
				}
				xmlAttr = xmlElement.Attributes["WordFirst"];
				// Word order is the opposite case: only the exact text MSW sets most-significant
				// word first, and everything else leaves it false.
				if (xmlAttr != null && xmlAttr.Value != null && xmlAttr.Value == "MSW") {
					_isMSWfirst = true;
				} else {
					_isMSWfirst = false;
				}
				xmlAttr = xmlElement.Attributes["FastCommands"];
				// Only T enables fast commands; anything else keeps the default of false.
				if (xmlAttr != null && xmlAttr.Value != null && xmlAttr.Value == "T") {
					_isFastCommandEnabled = true;
				}
				
				// A missing Table attribute defaults to holding registers, and a missing Mode
				// attribute defaults to read mode.
				xmlAttr = xmlElement.Attributes["Table"];
				if (xmlAttr != null) {
					_selectedTable = ModbusHelper.ParseModbusRegisterTable(xmlAttr.Value);
				} else {
					_selectedTable = ModbusRegisterTable.HoldingRegister;
				}
				xmlAttr = xmlElement.Attributes["Mode"];
				if (xmlAttr != null) {
					_selectedMode = ModbusHelper.ParseModbusControlMode(xmlAttr.Value);
				} else {
					_selectedMode = ModbusControlMode.Read;
				}
				xmlAttr = xmlElement.Attributes["RegId"];
				if (xmlAttr != null && xmlAttr.Value != null) {
					// The register reference is resolved in the device model by the name that
					// WriteToXml stores as RegId.
					_registerReference = _host.BusChannel.Manager.Project.DratefenDeviceModel.GetRegister(xmlAttr.Value);
				}
				// Only the first DESCRIPTION descendant is used.
				System.Xml.XmlNodeList xmlList = xmlElement.GetElementsByTagName("DESCRIPTION");
				if (xmlList != null && xmlList[0] != null) {
					_description = xmlList[0].InnerText;
				}
				#region Add Block element for Tag
				_elementInCreator = new ElementMasterBusInputCreator(_host.BusChannel.Manager.Project, this);
				_host.BusChannel.Manager.Project.AddElementCreator(_elementInCreator);
				_elementOutCreator = new ElementMasterBusOutputCreator(_host.BusChannel.Manager.Project, this);
				_host.BusChannel.Manager.Project.AddElementCreator(_elementOutCreator);
				#endregion
				#region Add Data Reference for Tag
				_data = new ReferenceBusMasterControlData(this);
				_host.BusChannel.Manager.Project.AddData(_data);
				// Saved parameters are applied after the data reference has been added to the
				// project.
				if (_data != null && _data.Params != null) {
					xmlList = xmlElement.GetElementsByTagName("PARAMS");
					if (xmlList != null && xmlList[0] != null) {
						_data.Params.ReadFromXml(xmlList[0]);
					}
				}
				#endregion
			}
		}
		#endregion

		#region Private Fields

		/// <summary>
		/// Shared by all tags. It holds the index the next new tag will take, and the XML
		/// constructor pushes it past every loaded index.
		/// </summary>
		private static int _nextIdx;

        /// <summary>
        /// The route to the channel, manager and project that every registration and removal goes
        /// through.
        /// </summary>
        private BusMasterHost _host;
        private ElementMasterBusInputCreator _elementInCreator;
        private ElementMasterBusOutputCreator _elementOutCreator;

        private ReferenceBusMasterControlData _data;

        /// <summary>
        /// _idx is the numeric suffix of _name; _id is _idx + 1 and feeds the REG value label of
        /// newly created variables.
        /// </summary>
        private int _idx;
        private int _id;
        private string _name;
        private string _label;
        private string _description;
        private bool _isEnabled = true;
        /// <summary>
        /// Set by Remove; once true, OnDataUpdate stops raising DataUpdateEvent.
        /// </summary>
        private bool _isRemoved;
        private bool _isCustom;
        private bool _isMSBfirst = true;
        private bool _isMSWfirst;
        private bool _isFastCommandEnabled;

        private DratefenDeviceModel.DratefenDeviceRegister _registerReference;

        private ProjectModel.Points.PointVariable _variable;

        /// <summary>
        /// Start address of the register window, 40001 by default. _selectedOffset is the number of
        /// registers covered, which OwnAddress and GetAddressOffset use as the window length.
        /// </summary>
        private int _selectedAddress = 40001;
        private int _selectedOffset;
        /// <summary>
        /// Sample time stored in tenths; SelectedSampleTime converts it to and from the decimal
        /// value.
        /// </summary>
        private int _selectedSampleTime;
        private ModbusRegisterTable _selectedTable;
        private ModbusControlMode _selectedMode;
        private BusMasterInputFilter _selectedFilter;

        #endregion
        #region Public Properties
        /// <summary>
        /// Created on first use by GetOutlinerTreeNode and cleared by Remove.
        /// </summary>
        private System.Windows.Forms.TreeNode _outlinerNode; //treeNode for the outliner

        /// <summary>
        /// Raised by UpdateOutlinerTreeNode through OnDataUpdate, and not after Remove.
        /// </summary>
        public event BusMasterUpdateEventHandler DataUpdateEvent;

        #endregion
        #region Public Declarations


		/// <summary>
		/// Starts true; the XML constructor sets it to false for tags loaded from a saved element.
		/// </summary>
		public bool IsNew = true;

        #endregion

        #region Public Properties
        public int Id {
            get {
                return _id;
            }
        }

        public int Index {
            get {
                return _idx;
            }
        }

        public ReferenceBusMasterControlData ReferenceData {
            get {
                return _data;
            }
        }

        public string Name {
            get {
                return _name;
            }
        }

        public string Label {
            get {
                return _label;
            }
            set {
                _label = value;
            }
        }

        public string Description {
            get {
                return _description;
            }
            set {
                _description = value;
            }
        }

        /// <summary>
        /// Builds the host path, then the address padded to five digits and the label. For host
        /// path X, address 123 and label Temp it gives X 00123:Temp. An address of 0 or below
        /// prints ?????, and a null label replaces the whole suffix with UNDEF. The separating
        /// space is added only when the host part is not empty.
        /// </summary>
        public string HostPath {
            get {
                System.Text.StringBuilder path = new System.Text.StringBuilder();
                if (_host != null) {
                    path.Append(_host.HostPath);
                }
                if (_label != null) {
                    if (path.Length > 0) {
                        path.Append(" ");
                    }
                    if (_selectedAddress > 0) {
                        path.Append(_selectedAddress.ToString("D5") + ":" + _label);
                    } else {
                        path.Append("?????:" + _label);
                    }
                } else {
                    path.Append("UNDEF");
                }
                return path.ToString();
            }
        }

        /// <summary>
        /// Same format as HostPath but prefixed with the host's channel path;
        /// UpdateOutlinerTreeNode copies it into the variable label.
        /// </summary>
        public string ChannelPath {
            get {
                System.Text.StringBuilder path = new System.Text.StringBuilder();
                if (_host != null) {
                    path.Append(_host.ChannelPath);
                }
                if (_label != null) {
                    if (path.Length > 0) {
                        path.Append(" ");
                    }
                    if (_selectedAddress > 0) {
                        path.Append(_selectedAddress.ToString("D5") + ":" + _label);
                    } else {
                        path.Append("?????:" + _label);
                    }
                } else {
                    path.Append("UNDEF");
                }
                return path.ToString();
            }

        }

        /// <summary>
        /// Both value-label properties return UNDEF when the tag has no variable.
        /// </summary>
        public string VariableValueLabel {
            get {
                if (_variable != null) {
                    return _variable.ValueLabel;
                }
                return "UNDEF";
            }
        }

        public string QuotedVariableValueLabel {
            get {
                if (_variable != null) {
                    return _variable.QuotedValueLabel;
                }
                return "UNDEF";
            }
        }

        public bool IsEnabled {
            get {
                return _isEnabled;
            }
            set {
                _isEnabled = value;
            }
        }

        /// <summary>
        /// True only when both the host and this tag are enabled. It reads the host directly, so it
        /// needs a host.
        /// </summary>
        public bool IsControlEnabled {
            get {
                return _host.IsControlEnabled && _isEnabled;
            }
        }

        public bool IsReadMode {
            get {
                return _selectedMode == ModbusControlMode.Read;
            }
        }

        public bool IsBitfield {
            get {
                return (_variable != null && _variable.IsBitfield);
            }
        }

        public bool IsMSBfirst {
            get {
                return _isMSBfirst;
            }
            set {
                _isMSBfirst = value;
            }
        }

        public bool IsMSWfirst {
            get {
                return _isMSWfirst;
            }
            set {
                _isMSWfirst = value;
            }
        }

        public bool IsVariableReadOnly {
            get {
                return (_variable != null && _variable.IsReadOnly);
            }
            set {
                if (_variable != null) {
                    _variable.IsReadOnly = value;
                }
            }
        }

        public bool IsVariableLogged {
            get {
                return (_variable != null && _variable.IsLogged);
            }
        }

        /// <summary>
        /// Setting custom to true drops the device register reference; setting it to false leaves
        /// any reference as it is. The RegisterReference setter keeps the reverse link, marking the
        /// tag custom whenever the reference is set to null.
        /// </summary>
        public bool IsCustom {
            get {
                return _isCustom;
            }
            set {
                if (value) {
                    _registerReference = null;
                }
                _isCustom = value;
            }

        }

        public bool IsVariableBitfield {
            get {
                return (_variable != null && _variable.IsBitfield);
            }
        }

        public bool IsVariableSigned {
            get {
                return (_variable != null && _variable.IsDataSigned);
            }
        }

        /// <summary>
        /// The getter reports fast commands only for enabled tags in a mode other than read. The
        /// setter and WriteToXml use the raw flag, so a read-mode tag can keep the flag saved as T
        /// and still report false.
        /// </summary>
        public bool IsFastCommandEnabled {
            get {
                return _isEnabled
                    && _isFastCommandEnabled
                    && _selectedMode != ModbusControlMode.Read;
            }
            set {
                _isFastCommandEnabled = value;
            }
        }

        public DratefenDeviceModel.DratefenDeviceRegister RegisterReference {
            get {
                return _registerReference;
            }
            set {
                _isCustom = (value == null);
                _registerReference = value;
            }
        }

        public BusMasterHost Host {
            get {
                return _host;
            }
            set {
                _host = value;
            }
        }

        public ProjectManager Project {
            get {
                return _host.Project;
            }
        }

        /// <summary>
        /// Passes through to the host's request UID. Without a host, as after Remove, the getter
        /// returns -1 and the setter does nothing.
        /// </summary>
        public int RequestUID {
            get {
                if (_host != null) {
                    return _host.UID;
                }
                return -1;
            }
            set {
                if (_host != null) {
                    _host.UID = value;
                }
            }
        }

        public int BusComID {
            get {
                if (_host != null) {
                    return _host.BusComID;
                }
                return -1;
            }
        }

        /// <summary>
        /// The table-specific request address is computed by ModbusHelper from the selected table
        /// and the start address.
        /// </summary>
        public int RequestAddress {
            get {
                return ModbusHelper.GetRequestAddressByTable(_selectedTable, _selectedAddress);
            }
        }

        public int RequestOffset {
            get {
                return _selectedOffset;
            }
            set {
                _selectedOffset = value;
            }
        }

        public int RequestSampleTime {
            get {
                return _selectedSampleTime;
            }
            set {
                _selectedSampleTime = value;
            }
        }

        /// <summary>
        /// Both ids are the numeric values of the table and mode enumerations.
        /// </summary>
        public uint RegTypeId {
            get {
                return (uint)_selectedTable;
            }
        }

        public uint ModeId {
            get {
                return (uint)_selectedMode;
            }
        }

        /// <summary>
        /// The setter truncates any fractional part through the int cast.
        /// </summary>
        public decimal SelectedAddress {
            get {
                return _selectedAddress;
            }
            set {
                _selectedAddress = (int)value;
            }
        }

        /// <summary>
        /// Converts tenths to a decimal value and back. A stored 25 reads as 2.5, while setting
        /// 0.25 stores 2 because the cast truncates, so it reads back as 0.2.
        /// </summary>
        public decimal SelectedSampleTime {
            get {
                return (decimal)_selectedSampleTime / 10;
            }
            set {
                _selectedSampleTime = (int)(value * 10);
            }
        }

        public BusMasterInputFilter SelectedFilter {
            get {
                return _selectedFilter;
            }
            set {
                _selectedFilter = value;
            }
        }

        /// <summary>
        /// Returns NONE when no filter is selected.
        /// </summary>
        public RtuModel.RtuProcessFilterId SelectedFunctionId {
            get {
                if (_selectedFilter != null) {
                    return _selectedFilter.SelectedFunctionId;
                }
                return BraroVan.RtuModel.RtuProcessFilterId.NONE;
            }
        }

        public ModbusRegisterTable SelectedTable {
            get {
                return _selectedTable;
            }
            set {
                _selectedTable = value;
            }
        }

        public ModbusControlMode SelectedMasterControl {
            get {
                return _selectedMode;
            }
            set {
                _selectedMode = value;
            }
        }

        public ProjectModel.Points.PointDataType DataType {
            get {
                if (_variable != null) {
                    return _variable.DataType;
                }
                return null;
            }

        }

        /// <summary>
        /// Without a variable or a data type, these fall back to U16 and one word.
        /// </summary>
        public ProjectModel.Points.PointDataTypeId DataTypeId {
            get {
                if (_variable != null && _variable.DataType != null) {
                    return _variable.DataType.Id;
                }
                return ProjectModel.Points.PointDataTypeId.U16;
            }

        }

        public int DataTypeWords {
            get {
                if (_variable != null && _variable.DataType != null) {
                    return (int)_variable.DataType.Words;
                }
                return 1;
            }

        }

        public ProjectModel.Points.PointVariable VariableReference {
            get {
                return _variable;
            }
        }

        /// <summary>
        /// Write mode uses the output element type when its creator exists. Every other mode, and
        /// write mode without an output creator, uses the input element type. Returns null once
        /// Remove has cleared both creators.
        /// </summary>
        public ProjectModel.Blocks.Element DropElementType {
            get {
                if (_selectedMode == ModbusControlMode.Write && _elementOutCreator != null) {
                    return _elementOutCreator.ElementType;
                }
                if (_elementInCreator != null) {
                    return _elementInCreator.ElementType;
                }
                return null;
            }
        }

        public ProjectModel.Blocks.Element InputElementType {
            get {
                if (_elementInCreator != null) {
                    return _elementInCreator.ElementType;
                }
                return null;
            }
        }

        public ProjectModel.Blocks.Element OutputElementType {
            get {
                if (_elementOutCreator != null) {
                    return _elementOutCreator.ElementType;
                }
                return null;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Does nothing when no handler is attached or the tag has been removed.
        /// </summary>
        protected virtual void OnDataUpdate(EventArgs e) {
            if (DataUpdateEvent != null) {
                if (!_isRemoved) {
                    DataUpdateEvent(this, e);
                }
            }
        }

        /// <summary>
        /// Creates the node once and returns the same instance afterwards, so later changes reach
        /// it only through UpdateOutlinerTreeNode. The node's Tag property points back to this tag.
        /// </summary>
        public System.Windows.Forms.TreeNode GetOutlinerTreeNode() {
            if (_outlinerNode == null) {
                _outlinerNode = new System.Windows.Forms.TreeNode(HostPath);
                if (_variable != null && _variable.ValueLabel != null) {
                    _outlinerNode.ToolTipText = _variable.ValueLabel;
                } else {
                    _outlinerNode.ToolTipText = "UNDEF";
                }
                // The icon is ETH for an ETH interface and RS485 otherwise, with the DISABLE
                // variant whenever IsControlEnabled is false.
                if (IsControlEnabled) {
                    if (_host.BusChannel.BusInterface == BusMasterComInterface.ETH) {
                        _outlinerNode.SelectedImageKey = "TAG.ETH";
                        _outlinerNode.ImageKey = "TAG.ETH";
                    } else {
                        _outlinerNode.SelectedImageKey = "TAG.RS485";
                        _outlinerNode.ImageKey = "TAG.RS485";
                    }
                } else {
                    if (_host.BusChannel.BusInterface == BusMasterComInterface.ETH) {
                        _outlinerNode.SelectedImageKey = "TAG.ETH.DISABLE";
                        _outlinerNode.ImageKey = "TAG.ETH.DISABLE";
                    } else {
                        _outlinerNode.SelectedImageKey = "TAG.RS485.DISABLE";
                        _outlinerNode.ImageKey = "TAG.RS485.DISABLE";
                    }
                }
                _outlinerNode.Tag = this;
            }
            return _outlinerNode;
        }

        /// <summary>
        /// Refreshes both element types' outliner nodes, copies ChannelPath into the variable
        /// label, and refreshes this tag's node if one exists. It then raises DataUpdateEvent.
        /// Needs a host, since the icon choice reads the host's channel.
        /// </summary>
        public void UpdateOutlinerTreeNode() {
            if (_elementInCreator != null) {
                _elementInCreator.ElementType.UpdateOutlinerTreeNode();
            }
            if (_elementOutCreator != null) {
                _elementOutCreator.ElementType.UpdateOutlinerTreeNode();
            }
            if (_variable != null) {
                _variable.Label = ChannelPath;
            }
            if (_outlinerNode != null) {
                _outlinerNode.Text = HostPath;
                if (_variable != null && _variable.ValueLabel != null) {
                    _outlinerNode.ToolTipText = _variable.ValueLabel;
                } else {
                    _outlinerNode.ToolTipText = "UNDEF";
                }
                if (IsControlEnabled) {
                    if (_host.BusChannel.BusInterface == BusMasterComInterface.ETH) {
                        _outlinerNode.SelectedImageKey = "TAG.ETH";
                        _outlinerNode.ImageKey = "TAG.ETH";
                    } else {
                        _outlinerNode.SelectedImageKey = "TAG.RS485";
                        _outlinerNode.ImageKey = "TAG.RS485";
                    }
                } else {
                    if (_host.BusChannel.BusInterface == BusMasterComInterface.ETH) {
                        _outlinerNode.SelectedImageKey = "TAG.ETH.DISABLE";
                        _outlinerNode.ImageKey = "TAG.ETH.DISABLE";
                    } else {
                        _outlinerNode.SelectedImageKey = "TAG.RS485.DISABLE";
                        _outlinerNode.ImageKey = "TAG.RS485.DISABLE";
                    }
                }
            }
            OnDataUpdate(System.EventArgs.Empty);
        }

        /// <summary>
        /// Appends one TAG element to the given node, using the attribute names the XML constructor
        /// reads. Filter, RegId, DESCRIPTION and PARAMS are written only when present. Byte and
        /// word order are always written as MSB/LSB and MSW/LSW, and fast commands as T/F.
        /// </summary>
        public void WriteToXml(System.Xml.XmlNode xml) {
            if (xml != null) {
                System.Xml.XmlDocument xmlDocument = xml.OwnerDocument;
                System.Xml.XmlElement newXmlNode = xmlDocument.CreateElement("TAG");
                System.Xml.XmlElement xmlElement = newXmlNode;
                System.Xml.XmlAttribute xmlAttr = xmlDocument.CreateAttribute("Name");
                xmlAttr.Value = _name;
                newXmlNode.Attributes.Append(xmlAttr);
                xmlAttr = xmlDocument.CreateAttribute("Label");
                xmlAttr.Value = _label;
                newXmlNode.Attributes.Append(xmlAttr);
                xmlAttr = xmlDocument.CreateAttribute("Address");
                xmlAttr.Value = _selectedAddress.ToString();
                newXmlNode.Attributes.Append(xmlAttr);
                xmlAttr = xmlDocument.CreateAttribute("Offset");
                xmlAttr.Value = _selectedOffset.ToString();
                newXmlNode.Attributes.Append(xmlAttr);
                if (_selectedFilter != null) {
                    xmlAttr = xmlDocument.CreateAttribute("Filter");
                    xmlAttr.Value = _selectedFilter.Name;
                    newXmlNode.Attributes.Append(xmlAttr);
                }
                xmlAttr = xmlDocument.CreateAttribute("SampleTime");
                xmlAttr.Value = _selectedSampleTime.ToString();
                newXmlNode.Attributes.Append(xmlAttr);
                xmlAttr = xmlDocument.CreateAttribute("Enabled");
                xmlAttr.Value = DataHelper.ParamBoolean(_isEnabled);
                newXmlNode.Attributes.Append(xmlAttr);
                xmlAttr = xmlDocument.CreateAttribute("Custom");
                xmlAttr.Value = DataHelper.ParamBoolean(_isCustom);
                newXmlNode.Attributes.Append(xmlAttr);

                xmlAttr = xmlDocument.CreateAttribute("ByteFirst");
                if (_isMSBfirst) {
                    xmlAttr.Value = "MSB";
                } else {
                    xmlAttr.Value = "LSB";
                }
                newXmlNode.Attributes.Append(xmlAttr);
                xmlAttr = xmlDocument.CreateAttribute("WordFirst");
                if (_isMSWfirst) {
                    xmlAttr.Value = "MSW";
                } else {
                    xmlAttr.Value = "LSW";
                }
                newXmlNode.Attributes.Append(xmlAttr);
                xmlAttr = xmlDocument.CreateAttribute("FastCommands");
                if (_isFastCommandEnabled) {
                    xmlAttr.Value = "T";
                } else {
                    xmlAttr.Value = "F";
                }
                newXmlNode.Attributes.Append(xmlAttr);

                xmlAttr = xmlDocument.CreateAttribute("Table");
                // Table and mode are written by enum name, and ModbusHelper parses them back on
                // load.
                xmlAttr.Value = _selectedTable.ToString();
                newXmlNode.Attributes.Append(xmlAttr);
                xmlAttr = xmlDocument.CreateAttribute("Mode");
                xmlAttr.Value = _selectedMode.ToString();
                newXmlNode.Attributes.Append(xmlAttr);

                if (_registerReference != null) {
                    xmlAttr = xmlDocument.CreateAttribute("RegId");
                    xmlAttr.Value = _registerReference.Name;
                    newXmlNode.Attributes.Append(xmlAttr);
                }

                if (_description != null) {
                    System.Xml.XmlElement descrNode = xmlDocument.CreateElement("DESCRIPTION");
                    descrNode.InnerText = _description;
                    newXmlNode.AppendChild(descrNode);
                }
                if (_data != null && _data.Params != null) {
                    System.Xml.XmlElement modeXmlNode = xmlDocument.CreateElement("PARAMS");
                    System.Xml.XmlNode node = modeXmlNode;
                    _data.Params.WriteToXml(node);
                    newXmlNode.AppendChild(modeXmlNode);
                }
                xml.AppendChild(newXmlNode);
            }
        }
        /// <summary>
        /// True when addr falls inside the window that starts at the selected address and spans the
        /// offset count. With address 40001 and offset 10, addresses 40001 through 40010 are owned
        /// and 40011 is not. An offset of 0 owns nothing.
        /// </summary>
        public bool OwnAddress(int addr) {
            if ((addr >= _selectedAddress) && (addr < (_selectedAddress + _selectedOffset))) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Checks whether qty registers starting at addr overlap the window. The range is rejected
        /// when it starts at or past the window end, or when addr + qty is below the start address;
        /// for example, 39990 with 5 against a start of 40001 is rejected.
        /// </summary>
        public bool OwnAddress(int addr, int qty) {
            if ((addr >= (_selectedAddress + _selectedOffset)) || (addr + qty) < _selectedAddress) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the position of addr within the window (0 for the start address), or -1 outside
        /// it. For a window starting at 40001 with offset 10, address 40005 gives 4.
        /// </summary>
        public int GetAddressOffset(int addr) {
            if ((addr >= _selectedAddress) && (addr < (_selectedAddress + _selectedOffset))) {
                return addr - _selectedAddress;
            }
            return -1;
        }
        /// <summary>
        /// Unregisters what the constructors added and detaches the tag from its host. _isRemoved
        /// is set first so no DataUpdateEvent fires during teardown. The data reference is removed
        /// from the project before its own Remove runs.
        /// </summary>
        public void Remove() {
            _isRemoved = true;

            if (_data != null) {
                _host.BusChannel.Manager.Project.RemoveData(_data);
                _data.Remove();
                _data = null;
            }

            if (_selectedFilter != null) {
                _selectedFilter.RemoveTag(this);
            }

            // The variable, both dynamic element types and their creators are removed from the
            // project before the channel manager drops the tag. The host reference is cleared
            // last, since each of these removals goes through it.
            if (_host != null) {
                if (_variable != null) {
                    _host.BusChannel.Manager.Project.PointModel.RemoveVariable(_variable);
                }
                if (_elementInCreator != null) {
                    _host.BusChannel.Manager.Project.RemoveDynamicElementType(_elementInCreator.ElementType);
                    _host.BusChannel.Manager.Project.RemoveElementCreator(_elementInCreator);
                    _elementInCreator = null;
                }
                if (_elementOutCreator != null) {
                    _host.BusChannel.Manager.Project.RemoveDynamicElementType(_elementOutCreator.ElementType);
                    _host.BusChannel.Manager.Project.RemoveElementCreator(_elementOutCreator);
                    _elementOutCreator = null;
                }
                _host.BusChannel.Manager.RemoveTag(this);
                _host = null;
            }

            // The cached outliner node is emptied and unlinked from this tag, so a later
            // GetOutlinerTreeNode call would build a new one.
            if (_outlinerNode != null) {
                _outlinerNode.Nodes.Clear();
                _outlinerNode.Text = null;
                _outlinerNode.Tag = null;
                _outlinerNode = null;
            }
            _name = null;
            _label = null;
            _description = null;
            _registerReference = null;
        }
        #endregion
    }
}
