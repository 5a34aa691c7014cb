using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Seal.Rtu;
using IxvaBex;
using Seal.Document.ExtendedVariables;
using Seal.Document.RtuWrappers;
using System.Xml;

namespace Seal.Document.Variables
{
    public class VariableReference : IComparable<VariableReference>
    {
        #region Members

        /// <summary>
        /// Static counter shared by every instance. It is read only when an XML element has no Name
        /// attribute, and post-incremented, so the first generated name uses 0 and later names keep
        /// counting across models.
        /// </summary>
        private static int _nextIdx = 0;

        /// <summary>
        /// Owning model. It supplies data types, label and unit length limits, the global GET/SET
        /// setting and topic building. Remove sets it to null, after which the topic getters return
        /// null and IsGetSetSuffix returns false; the ValueLabel setter dereferences it, so that
        /// setter needs a model.
        /// </summary>
        private VariablesModel _mngr;

        /// <summary>
        /// Assigned tag, or null. With no tag, publishing counts as allowed, subscribing as not
        /// allowed and the legacy check as false.
        /// </summary>
        private XVarTag _tag;

        /// <summary>
        /// Sort key read by CompareTo. The wrapper constructor sets it from the wrapper code, the
        /// other constructors use the (1, 0, 0, 0) form, and the AssignedVid setter rebuilds it.
        /// </summary>
        private Seal.Elements.DataOrderTopic _ordertopic;

        private string _name;
        private string _label;
        private string _description;

        private bool _isHidden;
        private bool _isReadOnly;
        private bool _isLocked;

        private bool _isLogSynced;
        private bool _isLogEnabled;

        private bool _isPublishEnabled;
        private bool _isSubscribeEnabled;
        private bool _isApplicationNamespace;
        private bool _isGetSetSuffix;
        /// <summary>
        /// Starts true, so IsGetSetSuffix follows the model's global setting until the
        /// IsGetSetSuffix setter clears this; the XML DefaultGetSetSuffix attribute can restore it.
        /// </summary>
        private bool _isGlobalGetSetSuffix = true;
        private bool _isMasterTopic;

        /// <summary>
        /// Decides whether the Value attribute is read from XML and whether it is written to it.
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// Defaults are captured only by the wrapper constructor and restored by ResetToDefault.
        /// The other constructors leave the label and unit null and the decimals 0.
        /// </summary>
        private string _defaultValueLabel;
        private string _defaultValueUnit;
        private int _defaultValueUnitDecimalPlaces;

        private string _valueLabel;
        private string _valueUnit;
        private int _valueUnitDecimalPlaces;
        /// <summary>
        /// Backs InitValue.
        /// </summary>
        private decimal _value;

        private PointDataType _selectedType;
        private PointValueType _selectedValueType = PointValueType.Variant;
        private PointAggregateType _selectedAggregate;

        /// <summary>
        /// -1 means no VID: the grids show an empty VID cell, and the AssignedVid setter turns any
        /// negative input into -1.
        /// </summary>
        private int _assignedVid = -1;

        /// <summary>
        /// Shown in the MQTT gateway grid: a value of 0 or more is shown as a number, -2 as
        /// "ERROR", and anything else as empty.
        /// </summary>
        private int _assignedSlaveModbusAddress = -1;

        /// <summary>
        /// Set only by the wrapper constructor. Without it the variable is never visible, its label
        /// is never read-only, and ValueLabel has no wrapper fallback.
        /// </summary>
        private BasePointWrapper _wrapper;

        private VariableReference _parent;
        /// <summary>
        /// Created by the wrapper and XML constructors only, so it is null for variables built from
        /// a name, and again after Remove.
        /// </summary>
        private List<VariableReference> _children;
        #endregion
        #region Public properties

        public bool OPTION_MQTT_PUBSUB
        {
            // False whenever no tag is assigned.
            get { return _tag != null && _tag.OPTION_MQTT_PUBSUB; }
        }

        public XVarTag AssignedTag
        {
            // The setter raises no UpdateEvent.
            get { return _tag; }
            set {
                _tag = value;
                }
        }

        /// <summary>
        /// Raised by the setters of the publish/subscribe/log flags, GET/SET suffix, value label,
        /// unit and decimals. No handler can be attached while a constructor runs, so updates made
        /// during construction reach nobody.
        /// </summary>
        public event VariableReferenceUpdateEventHandler UpdateEvent;
        public event VariableReferenceUpdateEventHandler RemoveEvent;

        public bool IsLocked
        {
            get { return _isLocked; }
        }

        public bool IsVisible
        {
            get
            {
                // A variable without a wrapper is never visible. Example: _isHidden false with no
                // wrapper gives false; with a visible wrapper it gives true.
                bool isWrapperVisible = _wrapper != null && _wrapper.IsVisible;
                return !_isHidden && isWrapperVisible;
            }
        }

        public bool IsHidden
        {
            get { return _isHidden; }
            set { _isHidden = value; }
        }

        public bool IsInitialized
        {
            get { return _isInitialized; }
            set { _isInitialized = value; }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        public bool IsPublishAllowed
        {
            // Example: no tag gives true. A tag in MODE_RTU that is neither local nor using the
            // MQTT pub/sub option gives false. Any other mode, or either option, gives true.
            get
            {
                // cannot publish register when host mode
                return _tag != null ?
                    _tag.IsLocalVariable || OPTION_MQTT_PUBSUB || _tag.SelectedMode != ModbusControlMode.MODE_RTU ?
                    true : false : true ;
            }
        }

        public bool IsSubscribeAllowed
        {
            get
            {
                // Read-only wins over every other rule. Wrapper-built variables start read-only,
                // so they cannot subscribe until IsReadOnly is cleared.
                if (_isReadOnly)
                    return false;
                // cannot subscribe register when client mode
                return _tag != null ?
                    _tag.IsLocalVariable || OPTION_MQTT_PUBSUB || _tag.SelectedMode != ModbusControlMode.MODE_REQUEST ?
                        true : false : false ;
            }
        }

        public bool IsPublishSubscribeLegacy
        {
            get
            {
                // _tag is ModbusTag
                return _tag != null ? !(OPTION_MQTT_PUBSUB || _tag.IsLocalVariable) &&
                    (_tag.SelectedMode == ModbusControlMode.MODE_TRANSLATE_REQUEST ||
                    _tag.SelectedMode == ModbusControlMode.MODE_TRANSLATE_RTU) ? true : false : false ;
            }
        }

        public bool IsLogEnabled
        {
            get { return _isLogEnabled; }
            // These setters raise UpdateEvent even when the new value equals the old one.
            set { _isLogEnabled = value; OnUpdate(EventArgs.Empty); }
        }

        public bool IsPublishEnabled
        {
            get { return _isPublishEnabled; }
            set { _isPublishEnabled = value; OnUpdate(EventArgs.Empty); }
        }

        public bool IsSubscribeEnabled
        {
            get { return _isSubscribeEnabled; }
            set { _isSubscribeEnabled = value; OnUpdate(EventArgs.Empty); }
        }

        public bool IsApplicationNamespace
        {
            get { return _isApplicationNamespace; }
            set { _isApplicationNamespace = value; OnUpdate(EventArgs.Empty); }
        }

        public bool IsMasterTopic
        {
            get { return _isMasterTopic; }
            set { _isMasterTopic = value; OnUpdate(EventArgs.Empty); }
        }

        public bool IsGetSetSuffix
        {
            get {
                // Example: with the global default on, application namespace off and the model's
                // IsMQTTClientTopicGETSET true, the result is true. Turning the namespace on
                // forces false. With the global default off, the stored per-variable flag is
                // returned. With no model, the result is false.
                return _mngr != null ? _isGlobalGetSetSuffix ? _isApplicationNamespace ? false : _mngr.IsMQTTClientTopicGETSET : _isGetSetSuffix : false; } // true in MQTT client/GET SET mode
            set
            {
                // Locked topics must have fixed GETSET suffix false
                if (!_isLocked)
                {
                    // Setting the value once, even to the current effective value, detaches this
                    // variable from the global default for good; only the DefaultGetSetSuffix XML
                    // attribute brings the global default back.
                    _isGlobalGetSetSuffix = false;
                    _isGetSetSuffix = value;
                    OnUpdate(EventArgs.Empty);
                }
            }
        }

        public bool IsBoolean
        {
            // Each data-type query returns false when no type is selected.
            get { return _selectedType != null ? _selectedType.IsBoolean : false; }
        }

        public bool IsBitfield
        {
            get { return _selectedType != null ? _selectedType.IsBitfield : false; }
        }

        public bool IsSigned
        {
            get { return _selectedType != null ? _selectedType.IsSigned : false; }
        }

        public bool IsFloating
        {
            get { return _selectedType != null ? _selectedType.IsFloating : false; }
        }

        public bool IsEmbedded
        {
            // Same flag as IsLocked; only wrapper-built variables, or XML with IsLocked=true, are
            // locked.
            get { return _isLocked; }
        }

        public bool NeedsDataLogger
        {
            get { return _isLogSynced; }
        }

        public bool NeedsToBeLogged
        {
            // Example: log-synced but not yet logged gives true; once IsLogEnabled is set, it
            // gives false.
            get { return _isLogSynced && !_isLogEnabled; }
        }

        #region MQTT Pub/Sub

        public int AssignedVid
        {
            get { return _assignedVid; }
            // Example: 12 stores 12 and keys sorting on (0, 12, 0, 0). Any negative value, such as
            // -5, stores -1 and reverts to the (1, 0, 0, 0) key used by unassigned variables.
            set { if (value >= 0) { _assignedVid = value; _ordertopic = new Seal.Elements.DataOrderTopic(0, value, 0, 0); }
                else { _assignedVid = -1; _ordertopic = new Seal.Elements.DataOrderTopic(1, 0, 0, 0); } }
        }

        public string ValuePublishTopic
        {
            get
            {
                // Null unless there is a model, publishing is enabled and the tag rules allow it.
                if (_mngr != null && _isPublishEnabled && IsPublishAllowed)
                {
                    if (_tag != null)
                    {
                        // A disabled or ignored tag suppresses the topic even when everything else
                        // allows it.
                        if (!_tag.IsEnabled || _tag.IsIgnored)
                            return null;
                    }
                    // Uses the effective IsGetSetSuffix, the same value used by the grid, so the
                    // global default is honoured while it is in force.
                    return _mngr.BuildPublishTopic(_isApplicationNamespace, _isMasterTopic, IsGetSetSuffix, _assignedVid, _valueLabel);
                }
                else
                    return null;
            }
        }

        public string ValueSubscribeTopic
        {
            get
            {
                // Same gating as the publish topic. IsSubscribeAllowed also returns false for
                // read-only variables.
                if (_mngr != null && _isSubscribeEnabled && IsSubscribeAllowed)
                {
                    if (_tag != null)
                    {
                        if (!_tag.IsEnabled || _tag.IsIgnored)
                            return null;
                    }
                    return _mngr.BuildSubscribeTopic(_isApplicationNamespace, _isMasterTopic, IsGetSetSuffix, _assignedVid, _valueLabel);
                }
                else
                    return null;
            }
        }

        #endregion

        #region TAG Assigned

        public int AssignedSlaveModbusAddress
        {
            // Stored without validation; the MQTT grid gives -2 its own display.
            get { return _assignedSlaveModbusAddress; }
            set { _assignedSlaveModbusAddress = value; }
        }

        #endregion

        public Seal.Elements.DataOrderTopic OrderTopic
        {
            get { return _ordertopic; }
        }

        public int MaskBits
        {
            // The size queries return 0 when no type is selected.
            get { return _selectedType != null ? _selectedType.MaskBits : 0; }
        }

        public int Bytes
        {
            get { return _selectedType != null ? _selectedType.Bytes : 0; }
        }

        public int Words
        {
            get { return _selectedType != null ? _selectedType.Words : 0; }
        }

        public VariableReference Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public List<VariableReference> Children
        {
            get { return _children; }
        }


        #region Value

        // The register or bit init value
        public decimal InitValue
        {
            // Persisted in XML only while IsInitialized is true.
            get { return _value; }
            set { _value = value; }
        }

        #endregion

        public string Name
        {
            get { return _name; }
        }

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



        #region DataTpye / ValueType

        public PointDataType DataType
        {
            get { return _selectedType; }
            set { _selectedType = value; }
        }

        public PointDataClass DataClass
        {
            // Needs DataType to be set; unlike the other type queries, it has no null fallback.
            get { return _selectedType.DataClass; }
        }

        public PointValueType ValueType
        {
            // ValueType and Aggregate have no setters: they are set by the constructors and
            // overwritten by updateSelectedType.
            get { return _selectedValueType; }
        }

        public PointAggregateType Aggregate
        {
            get { return _selectedAggregate; }
        }

        #endregion

        // this is the displayed name
        public string ValueLabel
        {
            get
            {
                // Falls back from the value label to the label and then to the wrapper default.
                // Example: _valueLabel null and _label "Pump" gives "Pump".
                if (_valueLabel != null)
                    return _valueLabel;
                else if (_label != null)
                    return _label;
                else if (_wrapper != null)
                    return _wrapper.DefaultValueLabel;
                else
                    return null;
            }

            set
            {
                // try to change label value
                if (value != _valueLabel)
                {
                    // Only a changed value is stored, after it passes through ParamUTF8Label with
                    // the model's MAX_LABEL_LENGTH, and only then is UpdateEvent raised.
                    _valueLabel = DataHelper.ParamUTF8Label(value, _mngr.MAX_LABEL_LENGTH);
                    OnUpdate(EventArgs.Empty);
                }
            }
        }

        public string ValueUnit
        {
            get { return _valueUnit; }
            set
            {
                // try to change unit value
                if (value != _valueUnit)
                {
                    // Stored as given. UpdateFromDataLoggerGridView instead passes units through
                    // ParamUTF8Label with MAX_UNIT_LENGTH.
                    _valueUnit = value;
                    OnUpdate(EventArgs.Empty);
                }
            }
        }


        public int ValueDecimalPlaces
        {
            get { return _valueUnitDecimalPlaces; }
            set
            {
                // Not checked against the type's MaxDecimalPlaces and not compared with the old
                // value, so every assignment raises UpdateEvent.
                _valueUnitDecimalPlaces = value;
                OnUpdate(EventArgs.Empty);
            }
        }

        public bool IsValueLabelReadOnly
        {
            get
            {
                // Only a static wrapper whose label is not editable makes the label read-only. The
                // grid label cells use the same expression.
                return _wrapper != null ? _wrapper.IsStatic && !_wrapper.IsLabelEditable : false;
            }
        }

        #endregion
        #region Construction/Destruction


        // Wrapper constructor
        public VariableReference(VariablesModel mngr, BasePointWrapper wrapper)
        {
            // A null wrapper leaves every field at its default: no model, no order topic, and no
            // registration with the model.
            if (null != wrapper)
            {
                _mngr = mngr;
                _wrapper = wrapper;
                _name = _wrapper.Name;
                _label = wrapper.Label;
                _description = wrapper.Description;
                // The order topic and _assignedVid are both taken from the wrapper code, the same
                // result the AssignedVid setter gives for that value.
                _ordertopic = new Seal.Elements.DataOrderTopic(0, (int)wrapper.Code, 0, 0);
                _isLocked = true;
                _isLogSynced = wrapper.IsLogSynced;
                _isReadOnly = true;

                // Links the wrapper back to this variable before the variable is registered with
                // the model.
                _wrapper.Variable = this;

                _selectedType = wrapper.DataType;

                _selectedValueType = wrapper.ValueType;

                _selectedAggregate = wrapper.Aggregate;

                _assignedVid = (int)_wrapper.Code;

                // Current and default values come from the same wrapper fields, so ResetToDefault
                // returns to the wrapper's defaults.
                _valueLabel = wrapper.DefaultValueLabel;
                _valueUnit = wrapper.DefaultUnit;
                _valueUnitDecimalPlaces = wrapper.DefaultDecimals;
                _defaultValueLabel = wrapper.DefaultValueLabel;
                _defaultValueUnit = wrapper.DefaultUnit;
                _defaultValueUnitDecimalPlaces = wrapper.DefaultDecimals;

                _parent = null;
                _children = new List<VariableReference>();

                _mngr.AddVariable(this);
            }
        }

            /// <summary>
            /// Creates an unlocked, editable, unlogged variable with the U16 type. It has no
            /// children list and no value label, so ValueLabel falls back to the label.
            /// </summary>
            public VariableReference(VariablesModel mngr, string name, string label, string description)
            {
                _mngr = mngr;
                _name = name;
                _label = label;
                _description = description;
                _ordertopic = new Seal.Elements.DataOrderTopic(1, 0, 0, 0);
                _isLocked = false;
                _isLogSynced = false;
                _isReadOnly = false;
                _selectedType = mngr.GetDataType(PointDataTypeKey.U16.ToString());
                _valueUnitDecimalPlaces = 0;
                _selectedValueType = PointValueType.Variant;
                _selectedAggregate = PointAggregateType.Sample;
                _defaultValueUnitDecimalPlaces = _valueUnitDecimalPlaces;
                _parent = null;

                _mngr.AddVariable(this);
            }

            /// <summary>
            /// Like the previous constructor, except that a non-null type name is looked up through
            /// the model; a null name falls back to U16.
            /// </summary>
            public VariableReference(VariablesModel mngr, string name, string label, string description, string datatyp)
            {
                _mngr = mngr;
                _name = name;
                _label = label;
                _description = description;
                _ordertopic = new Seal.Elements.DataOrderTopic(1, 0, 0, 0);
                _isLocked = false;
                _isLogSynced = false;
                _isReadOnly = false;
                if (datatyp != null)
                    _selectedType = mngr.GetDataType(datatyp);
                else
                    _selectedType = mngr.GetDataType(PointDataTypeKey.U16.ToString());
                _valueUnitDecimalPlaces = 0;
                _selectedValueType = PointValueType.Variant;
                _selectedAggregate = PointAggregateType.Sample;
                _defaultValueUnitDecimalPlaces = _valueUnitDecimalPlaces;
                _parent = null;

                _mngr.AddVariable(this);
            }
        #endregion
        #region Events

            /// <summary>
            /// A null model or node leaves the object unregistered with every field at its default.
            /// The node must be an XmlElement, because its Attributes are read without a check.
            /// </summary>
            public VariableReference(VariablesModel mngr, XmlNode xml)
            {
                if (null != mngr && null != xml)
                {
                    _parent = null;
                    _children = new List<VariableReference>();
                    _ordertopic = new Seal.Elements.DataOrderTopic(1, 0, 0, 0);
                    _mngr = mngr;
                    XmlElement e = xml as XmlElement;
                    XmlAttribute attr = e.Attributes["Name"];

                    #region Name
                    if (attr != null)
                    {
                        this._name = attr.Value;
                    }
                    else
                    {
                        // Runs only when Name is missing. Example: with the counter at 3, the name
                        // is built from ("VAR", 3) and the counter becomes 4.
                        this._name = DataHelper.StringElementLabel("VAR", VariableReference._nextIdx++);
                    }
                    #endregion

                    #region Label
                    if ((attr = e.Attributes["Label"]) != null)
                    {
                        this._label = attr.Value;
                    }
                    #endregion

                    #region Flags

                    // A missing attribute keeps the field initializer, so DefaultGetSetSuffix
                    // stays true and the other flags stay false.
                    if ((attr = e.Attributes["IsHidden"]) != null && attr.Value != null)
                    {
                        this._isHidden = DataHelper.ParseBoolean(attr.Value);
                    }

                    // IsInitialized is parsed here, before the Value block further down, which
                    // depends on it.
                    if ((attr = e.Attributes["IsInitialized"]) != null && attr.Value != null)
                    {
                        this._isInitialized = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["IsReadOnly"]) != null)
                    {
                        this._isReadOnly = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["IsLocked"]) != null)
                    {
                        this._isLocked = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["IsLogSynced"]) != null)
                    {
                        this._isLogSynced = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["IsLogged"]) != null)
                    {
                        this._isLogEnabled = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["Publish"]) != null && attr.Value != null)
                    {
                        this._isPublishEnabled = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["Subscribe"]) != null && attr.Value != null)
                    {
                        this._isSubscribeEnabled = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["ApplicationNamespace"]) != null && attr.Value != null)
                    {
                        this._isApplicationNamespace = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["MasterTopic"]) != null && attr.Value != null)
                    {
                        this._isMasterTopic = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["DefaultGetSetSuffix"]) != null && attr.Value != null)
                    {
                        this._isGlobalGetSetSuffix = DataHelper.ParseBoolean(attr.Value);
                    }

                    if ((attr = e.Attributes["GetSetSuffix"]) != null && attr.Value != null)
                    {
                        this._isGetSetSuffix = DataHelper.ParseBoolean(attr.Value);
                    }

                    #endregion

                    #region DataType

                    if ((attr = e.Attributes["DataType"]) != null && attr.Value != null)
                    {
                        this._selectedType = _mngr.GetDataType(attr.Value);
                    }

                    #endregion

                    #region Aggregate

                    // The parsed aggregate, like the value type below, is replaced by
                    // updateSelectedType at the end of construction.
                    if ((attr = e.Attributes["Aggregate"]) != null)
                    {
                        this._selectedAggregate = DataHelper.ParsePointAggregateType(attr.Value);
                    }

                    #endregion

                    #region ValueType

                    if ((attr = e.Attributes["ValueType"]) != null)
                    {
                        this._selectedValueType = DataHelper.ParsePointValueType(attr.Value);
                    }

                    #endregion

                    #region ValueLabel

                    if ((attr = e.Attributes["ValueLabel"]) != null)
                    {
                        // The attribute value is written to the field directly, so no UpdateEvent
                        // is raised.
                        this._valueLabel = DataHelper.ParamUTF8Label(attr.Value, _mngr.MAX_LABEL_LENGTH);
                    }
                    else
                    {
                        // The setter changes nothing when _label is also null, because the value
                        // then equals the current null value label.
                        this.ValueLabel = _label;
                    }

                    #endregion

                    #region ValueUnit

                    if ((attr = e.Attributes["ValueUnit"]) != null)
                    {
                        this._valueUnit = attr.Value;
                    }

                    #endregion

                    #region ValueUnitDecimalPlaces

                    if ((attr = e.Attributes["ValueUnitDecimalPlaces"]) != null)
                    {
                        // Clamped by updateSelectedType below. Example: 5 with a type whose
                        // MaxDecimalPlaces is 2 becomes 2.
                        _valueUnitDecimalPlaces = DataHelper.ParseS32(attr.Value);
                    }

                    #endregion

                    #region Value

                    // Reads Value only when IsInitialized was true, matching WriteToXml, which
                    // writes it only in that case.
                    if (_isInitialized && ((attr = e.Attributes["Value"]) != null))
                    {
                        this._value = DataHelper.ParseDecimal(attr.Value);
                    }

                    #endregion

                    #region Description

                    // GetElementsByTagName searches every descendant. An empty list returns null
                    // at index 0, so a missing DESCRIPTION leaves the description null.
                    XmlNodeList nodes = e.GetElementsByTagName(@"DESCRIPTION");
                    if (nodes != null && nodes[0] != null)
                    {
                        this._description = nodes[0].InnerText;
                    }

                    #endregion

                    // Runs after every attribute has been read, so type defaults replace the
                    // parsed ValueType and Aggregate and limit the decimal places.
                    updateSelectedType();

                    // Registration comes last, so the model receives a fully read instance.
                    _mngr.AddVariable(this);
                }
            }
        protected virtual void
        OnUpdate(EventArgs e)
        {
            // With no subscribers the event is null and the raise is skipped.
            if (this.UpdateEvent != null)
            {
                this.UpdateEvent.Invoke(this, e);
            }
        }

        protected virtual void OnRemove(EventArgs e)
        {
            if (this.RemoveEvent != null)
            {
                this.RemoveEvent.Invoke(this, e);
            }
        }

        #endregion

        #region IComparable

        public int CompareTo(VariableReference variable)
        {
            // Whether the other topic is null is not checked first, so two variables with null
            // topics compare as 1 in either order. A null topic sorts after a set one; otherwise
            // DataOrderTopic decides.
            if (this._ordertopic == null)
            {
                return 1;
            }

            else if (variable.OrderTopic == null)
            {
                return -1;
            }

            return this._ordertopic.CompareTo(variable.OrderTopic);
        }

        #endregion
        #region Functions

        public void AddToMqttGatewayGridView(DataGridView gridview)
        {
            bool getsetsuffix = false;
            bool pubvalue = false;
            bool subvalue = false;
            // The row's Tag holds this variable so that an edited row can be mapped back to it for
            // UpdateFromMqttGatewayGridView. Cells 3, 4, 5, 6 and 8 must be checkbox cells because
            // of the casts below.
            int rowidx = gridview.Rows.Add();
            gridview.Rows[rowidx].Tag = this;
            DataGridViewRow row = gridview.Rows[rowidx];

            #region Topic VID

            if (_assignedVid >= 0)
            {
                // Example: VID 12 displays "V12".
                row.Cells[0].Value = string.Format("V{0}", _assignedVid);
            }

            else
            {
                row.Cells[0].Value = string.Empty;
            }

            #endregion

            #region Assigned Modbus address

            if (AssignedSlaveModbusAddress >= 0)
            {
                row.Cells[1].Value = AssignedSlaveModbusAddress.ToString();
            }

            else if (AssignedSlaveModbusAddress == -2)
            {
                row.Cells[1].Value = "ERROR";
            }

            else
            {
                row.Cells[1].Value = string.Empty;
            }

            #endregion

            #region Publish/Subscribe Value Label

            // Same rule as IsValueLabelReadOnly.
            row.Cells[2].ReadOnly = _wrapper != null ? _wrapper.IsStatic && !_wrapper.IsLabelEditable : false;

            if (_valueLabel != null)
            {
                row.Cells[2].Value = _valueLabel;
            }
            else
            {
                // Shows the raw field, so a null value label appears as "UNDEF" rather than
                // through the ValueLabel fallback.
                row.Cells[2].Value = "UNDEF";
            }

            #endregion

            #region Publish/Subscribe Addressing Scheme

            DataGridViewCheckBoxCell pubNamespaceCell = (DataGridViewCheckBoxCell)row.Cells[3];
            if (_isApplicationNamespace)
            {
                pubNamespaceCell.Value = true;
            }

            else
            {
                pubNamespaceCell.Value = false;
            }

            DataGridViewCheckBoxCell pubMasterTopicCell = (DataGridViewCheckBoxCell)row.Cells[4];
            if (_isMasterTopic)
            {
                pubMasterTopicCell.Value = true;
            }

            else
            {
                pubMasterTopicCell.Value = false;
            }

            #endregion

            #region Publish/Subscribe To GET/SET

            // Locked topics must have fixed GETSET suffix false
            DataGridViewCheckBoxCell setgetsuffixvalueCell = (DataGridViewCheckBoxCell)row.Cells[5];
            // Locked variables cannot change the suffix; the setter ignores them as well.
            setgetsuffixvalueCell.ReadOnly = _isLocked;

            // GETSET suffix ?
            getsetsuffix = IsGetSetSuffix;
            setgetsuffixvalueCell.Value = getsetsuffix;

            #endregion

            #region Publish

            // Publish selected ? : check before publish topic as not server gesture
            DataGridViewCheckBoxCell pubvalueCell = (DataGridViewCheckBoxCell)row.Cells[6];
            // The checkbox still shows the stored flag when publishing is not allowed; it only
            // becomes non-editable.
            pubvalueCell.ReadOnly = !IsPublishAllowed;

            if (_isPublishEnabled)
            {
                pubvalue = true;
            }

            else
            {
                pubvalue = false;
            }

            pubvalueCell.Value = pubvalue;

            #endregion

            #region Publish topic

            // Unlike ValuePublishTopic, this ignores whether publishing is enabled and the tag's
            // enabled/ignored state, so a disabled topic is still shown, greyed out below.
            string topic = _mngr.BuildPublishTopic(_isApplicationNamespace, _isMasterTopic, getsetsuffix, _assignedVid, _valueLabel);
            if (IsPublishAllowed && topic != null)
            {
                row.Cells[7].Value = topic;
            }

            else
            {
                row.Cells[7].Value = string.Empty;
            }

            #endregion

            #region Publish value highlight

            if (pubvalue)
            {
                row.Cells[7].Style.ForeColor = SystemColors.ControlText;
            }

            else
            {
                row.Cells[7].Style.ForeColor = SystemColors.InactiveCaption;
            }

            #endregion

            #region Subscribe

            // Subscribe: check before subscribe topic as not server gesture
            DataGridViewCheckBoxCell subvalueCell = (DataGridViewCheckBoxCell)row.Cells[8];
            subvalueCell.ReadOnly = !IsSubscribeAllowed;

            if (_isSubscribeEnabled)
            {
                subvalue = true;
            }

            else
            {
                subvalue = false;
            }

            subvalueCell.Value = subvalue;

            #endregion

            #region Subscribe topic

            string subTopic = _mngr.BuildSubscribeTopic(_isApplicationNamespace, _isMasterTopic, getsetsuffix, _assignedVid, _valueLabel);
            // Subscribe topics are blanked for read-only variables; IsSubscribeAllowed also covers
            // read-only.
            if (!_isReadOnly && IsSubscribeAllowed && subTopic != null)
            {
                row.Cells[9].Value = subTopic;
            }

            else
            {
                row.Cells[9].Value = string.Empty;
            }

            #endregion

            #region Subscribe value highlight

            if (subvalue)
            {
                row.Cells[9].Style.ForeColor = SystemColors.ControlText;
            }

            else
            {
                row.Cells[9].Style.ForeColor = SystemColors.InactiveCaption;
            }

            #endregion

            #region Publish/Subscribe topic warning

            // "Application Namespace = FALSE" have same topics beetween PUBLISH and SUBSCRIBE
            if ((pubvalue & subvalue) && !getsetsuffix)
            {
                subvalueCell.ErrorText = Properties.Resources.WarningMqttTopic;
                pubvalueCell.ErrorText = Properties.Resources.WarningMqttTopic;
            }

            else
            {
                subvalueCell.ErrorText = null;
                pubvalueCell.ErrorText = null;
            }

            #endregion

            #region Wrapper Label

            if (_label != null)
            {
                // Column 10 shows the plain label, or an empty cell when there is none.
                row.Cells[10].Value = _label;
            }

            else
            {
                row.Cells[10].Value = string.Empty;
            }

            #endregion
        }

        /// <summary>
        /// Needs a row filled by AddToMqttGatewayGridView: checkbox cells that hold null make the
        /// bool casts throw.
        /// </summary>
        public void UpdateFromMqttGatewayGridView(DataGridViewRow row)
        {
            // update value label
            if (row.Cells[2].Value != null)
            {
                // Written to the field directly, so the label change itself raises no UpdateEvent.
                _valueLabel = DataHelper.ParamUTF8Label((string)row.Cells[2].Value, _mngr.MAX_LABEL_LENGTH);

                // OutlinerTreeView tag value
                if (_tag != null)
                { _tag.UpdateOutlinerTreeNode(); }
            }

            // Each of these five setters raises UpdateEvent, so one row update can raise up to
            // four, plus one from IsGetSetSuffix when unlocked.
            IsApplicationNamespace = (bool)row.Cells[3].Value;
            IsMasterTopic = (bool)row.Cells[4].Value;
            // For unlocked variables this always switches off the global GET/SET default, even
            // when the checkbox was not touched.
            IsGetSetSuffix = (bool)row.Cells[5].Value;
            IsPublishEnabled = (bool)row.Cells[6].Value;
            IsSubscribeEnabled = (bool)row.Cells[8].Value;
        }

        public void AddToDataLoggerGridView(DataGridView gridview)
        {
            // Cells 0 to 5 are filled, and the row Tag links back to this variable for
            // UpdateFromDataLoggerGridView. Cell 5 must be a checkbox cell.
            int rowidx = gridview.Rows.Add();
            gridview.Rows[rowidx].Tag = this;
            DataGridViewRow row = gridview.Rows[rowidx];

            if (this._assignedVid >= 0)
            {
                row.Cells[0].Value = string.Format("V{0}", this._assignedVid);
            }
            else
            {
                row.Cells[0].Value = string.Empty;
            }

            if (null != this._label)
            {
                // Unlike the value label, the label cell shows "UNDEF" when null.
                row.Cells[1].Value = this._label;
            }
            else
            {
                row.Cells[1].Value = "UNDEF";
            }

            if (null != this._selectedType)
            {
                row.Cells[2].Value = this._selectedType.Label;
            }
            else
            {
                row.Cells[2].Value = "UNDEF";
            }

            // Label cell editability follows IsValueLabelReadOnly; the unit cell is read-only only
            // for locked variables.
            row.Cells[3].ReadOnly = _wrapper != null ? _wrapper.IsStatic && !_wrapper.IsLabelEditable : false;
            if (null != this._valueLabel)
            {
                row.Cells[3].Value = this._valueLabel;
            }
            else
            {
                row.Cells[3].Value = "UNDEF";
            }

            row.Cells[4].ReadOnly = _isLocked;
            if (null != this._valueUnit)
            {
                row.Cells[4].Value = this._valueUnit;
            }
            else
            {
                row.Cells[4].Value = string.Empty;
            }

            DataGridViewCheckBoxCell chkCell = (DataGridViewCheckBoxCell)row.Cells[5];
            if (this._isLogEnabled)
            {
                chkCell.Value = true;
            }
            else
            {
                chkCell.Value = false;
            }
        }

        public void UpdateFromDataLoggerGridView(DataGridViewRow row)
        {
            // The log flag is set first, so UpdateEvent handlers see the old label and unit, which
            // change afterwards without an event of their own.
            this.IsLogEnabled = (bool)row.Cells[5].Value;
            if (null != row.Cells[3].Value)
            {
                this._valueLabel = DataHelper.ParamUTF8Label((string)row.Cells[3].Value, _mngr.MAX_LABEL_LENGTH);
            }

            if (null != row.Cells[4].Value)
            {
                // Units are limited by MAX_UNIT_LENGTH here, whereas labels use MAX_LABEL_LENGTH.
                this._valueUnit = DataHelper.ParamUTF8Label((string)row.Cells[4].Value, _mngr.MAX_UNIT_LENGTH);
            }
        }

        /// <summary>
        /// Overlays attributes on an existing variable. Unlike the XML constructor, it leaves Name,
        /// IsReadOnly, IsLocked, DataType, Aggregate and ValueType alone and does not clamp
        /// decimals. A null node does nothing.
        /// </summary>
        public void UpdateFromXml(XmlNode xml)
        {
            if (null != xml)
            {
                XmlElement e = xml as XmlElement;
                XmlAttribute attr;

                #region Label

                if ((attr = e.Attributes["Label"]) != null)
                {
                    this._label = attr.Value;
                }

                #endregion

                #region Flags

                if ((attr = e.Attributes["IsHidden"]) != null && attr.Value != null)
                {
                    this._isHidden = DataHelper.ParseBoolean(attr.Value);
                }

                if ((attr = e.Attributes["IsInitialized"]) != null && attr.Value != null)
                {
                    this._isInitialized = DataHelper.ParseBoolean(attr.Value);
                }

                if ((attr = e.Attributes["IsLogSynced"]) != null)
                {
                    this._isLogSynced = DataHelper.ParseBoolean(attr.Value);
                }

                if ((attr = e.Attributes["IsLogged"]) != null)
                {
                    this._isLogEnabled = DataHelper.ParseBoolean(attr.Value);
                }

                if ((attr = e.Attributes["Publish"]) != null && attr.Value != null)
                {
                    this._isPublishEnabled = DataHelper.ParseBoolean(attr.Value);
                }

                if ((attr = e.Attributes["Subscribe"]) != null && attr.Value != null)
                {
                    this._isSubscribeEnabled = DataHelper.ParseBoolean(attr.Value);
                }

                if ((attr = e.Attributes["ApplicationNamespace"]) != null && attr.Value != null)
                {
                    this._isApplicationNamespace = DataHelper.ParseBoolean(attr.Value);
                }


                if ((attr = e.Attributes["MasterTopic"]) != null && attr.Value != null)
                {
                    this._isMasterTopic = DataHelper.ParseBoolean(attr.Value);
                }

                if ((attr = e.Attributes["DefaultGetSetSuffix"]) != null && attr.Value != null)
                {
                    this._isGlobalGetSetSuffix = DataHelper.ParseBoolean(attr.Value);
                }

                if ((attr = e.Attributes["GetSetSuffix"]) != null && attr.Value != null)
                {
                    this._isGetSetSuffix = DataHelper.ParseBoolean(attr.Value);
                }

                #endregion

                #region ValueLabel

                if ((attr = e.Attributes["ValueLabel"]) != null)
                {
                    // Goes through the setter, so a changed label is passed through ParamUTF8Label
                    // and raises UpdateEvent.
                    this.ValueLabel = attr.Value;
                }
                else
                {
                    // Without a ValueLabel attribute, the value label is reset to the label as it
                    // stands after the Label attribute above.
                    this.ValueLabel = _label;
                }

                #endregion

                #region ValueUnit

                if ((attr = e.Attributes["ValueUnit"]) != null)
                {
                    // Goes through the setter, so a changed unit raises UpdateEvent; a missing
                    // attribute keeps the current unit.
                    this.ValueUnit= attr.Value;
                }

                #endregion

                #region ValueUnitDecimalPlaces

                if ((attr = e.Attributes["ValueUnitDecimalPlaces"]) != null)
                {
                    // Not limited to the data type's MaxDecimalPlaces here.
                    this._valueUnitDecimalPlaces = DataHelper.ParseS32(attr.Value);
                }

                #endregion

                #region Value

                // Uses the IsInitialized value just read above when the attribute was present, and
                // the current one otherwise.
                if (this._isInitialized && ((attr = e.Attributes["Value"]) != null))
                {
                    this._value = DataHelper.ParseDecimal(attr.Value);
                }

                #endregion

                #region Description

                XmlNodeList nodes = e.GetElementsByTagName(@"DESCRIPTION");
                if (nodes != null && nodes[0] != null)
                {
                    this._description = nodes[0].InnerText;
                }

                #endregion
            }
        }

        /// <summary>
        /// Builds one VAR element and appends it under the given node. The node must belong to a
        /// document: an XmlDocument passed itself has a null OwnerDocument, and the first
        /// CreateElement would fail.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (null != xml)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlElement varsNode = doc.CreateElement(@"VAR");
                // Another reference to the same VAR element, used when child elements are appended
                // and when the element is attached at the end.
                XmlNode topNode = varsNode;
                XmlAttribute attr;

                #region Name

                attr = doc.CreateAttribute(@"Name");
                attr.Value = this._name;
                varsNode.Attributes.Append(attr);

                #endregion

                #region Label

                attr = doc.CreateAttribute(@"Label");
                attr.Value = this._label;
                varsNode.Attributes.Append(attr);

                #endregion

                #region Flags

                attr = doc.CreateAttribute(@"IsInitialized");
                attr.Value = DataHelper.ParamBoolean(_isInitialized);
                varsNode.Attributes.Append(attr);

                attr = doc.CreateAttribute(@"IsReadOnly");
                attr.Value = DataHelper.ParamBoolean(_isReadOnly);
                varsNode.Attributes.Append(attr);

                attr = doc.CreateAttribute(@"IsLogSynced");
                attr.Value = DataHelper.ParamBoolean(_isLogSynced);
                varsNode.Attributes.Append(attr);

                attr = doc.CreateAttribute(@"IsLogged");
                attr.Value = DataHelper.ParamBoolean(_isLogEnabled);
                varsNode.Attributes.Append(attr);

                attr = doc.CreateAttribute(@"Publish");
                attr.Value = DataHelper.ParamBoolean(_isPublishEnabled);
                varsNode.Attributes.Append(attr);

                attr = doc.CreateAttribute(@"Subscribe");
                attr.Value = DataHelper.ParamBoolean(_isSubscribeEnabled);
                varsNode.Attributes.Append(attr);

                attr = doc.CreateAttribute(@"ApplicationNamespace");
                attr.Value = DataHelper.ParamBoolean(_isApplicationNamespace);
                varsNode.Attributes.Append(attr);


                attr = doc.CreateAttribute(@"MasterTopic");
                attr.Value = DataHelper.ParamBoolean(_isMasterTopic);
                varsNode.Attributes.Append(attr);

                attr = doc.CreateAttribute(@"DefaultGetSetSuffix");
                attr.Value = DataHelper.ParamBoolean(_isGlobalGetSetSuffix);
                varsNode.Attributes.Append(attr);

                attr = doc.CreateAttribute(@"GetSetSuffix");
                attr.Value = DataHelper.ParamBoolean(_isGetSetSuffix);
                varsNode.Attributes.Append(attr);

                #endregion

                #region DataType

                if (null != DataType)
                {
                    attr = doc.CreateAttribute(@"DataType");
                    // The type's Name is written, and the XML constructor looks it up again
                    // through GetDataType.
                    attr.Value = DataType.Name;
                    varsNode.Attributes.Append(attr);
                }

                #endregion

                #region Aggregate

                attr = doc.CreateAttribute(@"Aggregate");
                // Aggregate and ValueType are written as enum names; on load, the XML constructor
                // replaces them with the type defaults.
                attr.Value = Aggregate.ToString();
                varsNode.Attributes.Append(attr);

                #endregion

                #region ValueType

                attr = doc.CreateAttribute(@"ValueType");
                attr.Value = ValueType.ToString();
                varsNode.Attributes.Append(attr);

                #endregion

                #region ValueLabel

                if (null != _valueLabel)
                {
                    attr = doc.CreateAttribute(@"ValueLabel");
                    attr.Value = this._valueLabel;
                    varsNode.Attributes.Append(attr);
                }

                #endregion

                #region ValueUnit

                // Decimal places are saved only together with a unit, so a variable without a unit
                // reloads with 0 decimals.
                if (null != _valueUnit)
                {
                    attr = doc.CreateAttribute(@"ValueUnit");
                    attr.Value = this._valueUnit;
                    varsNode.Attributes.Append(attr);

                    attr = doc.CreateAttribute(@"ValueUnitDecimalPlaces");
                    attr.Value = this._valueUnitDecimalPlaces.ToString();
                    varsNode.Attributes.Append(attr);
                }

                #endregion

                #region Value

                // Value is emitted only when initialized, matching the readers.
                if (this._isInitialized)
                {
                    attr = doc.CreateAttribute(@"Value");
                    attr.Value = DataHelper.ParamDecimal(_value);
                    varsNode.Attributes.Append(attr);
                }

                #endregion

                #region Description

                if (_description!= null)
                {
                    XmlElement descNode = doc.CreateElement(@"DESCRIPTION");
                    descNode.InnerText = _description ;
                    topNode.AppendChild(descNode);
                }

                #endregion

                // The element is attached to the target only after all attributes and the
                // description are in place.
                xml.AppendChild(topNode);
            }
        }

        /// <summary>
        /// Restores the defaults captured by the wrapper constructor without raising UpdateEvent.
        /// For other variables this clears the label and unit and sets decimals to 0.
        /// </summary>
        public void ResetToDefault()
        {
            _valueLabel = _defaultValueLabel;
            _valueUnit = _defaultValueUnit;
            _valueUnitDecimalPlaces = _defaultValueUnitDecimalPlaces;
        }

        public void Remove()
        {
            // Raised first, while name, labels, model and links are still intact, so handlers can
            // still read them.
            OnRemove(EventArgs.Empty);

            _isReadOnly = false;
            _isLocked = false;
            _isLogEnabled = false;
            _defaultValueLabel = null;
            _defaultValueUnit = null;
            _defaultValueUnitDecimalPlaces = 0;
            _valueLabel = null;
            _valueUnit = null;
            _valueUnitDecimalPlaces = 0;
            if (null != Children)
            {
                // Children are orphaned rather than removed: their Parent becomes null, but they
                // are not otherwise changed.
                foreach (VariableReference varref in Children)
                {
                    varref.Parent = null;
                }
                _children.Clear();
                _children = null;
            }

            if (null != Parent)
            {
                // The parent must still have a children list for this call.
                Parent.Children.Remove(this);
                Parent = null;
            }

            _name = null;
            _label = null;
            _description = null;
            _wrapper = null;
            _selectedType = null;
            // Once the model is cleared, the topic getters return null and IsGetSetSuffix returns
            // false.
            _mngr = null;
            _tag = null;
        }

        /// <summary>
        /// Aligns the value settings with the selected type. Example: decimals 4 against
        /// MaxDecimalPlaces 2 become 2, and ValueType and Aggregate take the type's defaults.
        /// Without a type, decimals become 0, ValueType Variant and Aggregate Sample.
        /// </summary>
        private void updateSelectedType()
        {
            if (null != _selectedType)
            {
                if (_valueUnitDecimalPlaces > _selectedType.MaxDecimalPlaces)
                {
                    this._valueUnitDecimalPlaces = _selectedType.MaxDecimalPlaces;
                }
                _selectedValueType = _selectedType.DefaultValueType;
                _selectedAggregate = _selectedType.DefaultAggregate;
            }

            else
            {
                this._valueUnitDecimalPlaces = 0;
                _selectedValueType = PointValueType.Variant;
                _selectedAggregate = PointAggregateType.Sample;
            }
        }

        #endregion
    }
}
