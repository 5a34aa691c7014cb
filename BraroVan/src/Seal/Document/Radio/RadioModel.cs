/*
 * RadioModel ties one radio controller wrapper to a project document and builds one RadioSensor
 * per sensor wrapper, and each sensor registers its reference data with the document as it is
 * built. A gateway kit, picked by code from WorkspaceManager.RadioKit, is handed to the sensors by
 * position, and each sensor then shows or hides its own wrapper according to its kit and its
 * enabled flag. Settings round-trip through XML attributes: the model writes a SENSORS element
 * holding one SENSOR per sensor and reads SENSOR elements back by position, so the sensors must
 * already exist, as the constructor makes them, before reading.
 */
namespace Seal.Document.Radio {
using util.ui;
using Seal.Workspace;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Seal.Elements;
using Seal.Document.Data;
using Seal.Helpers;
using Seal.Properties;
using Seal.Document.RtuWrappers;
using Seal.Logger;
using Seal.Document.RtuPropertyGrids;
using Seal.Workspace.Radio;
using ASyncTasks;

/// <summary>
/// Per-controller radio settings: an enabled flag, a fail function and a gateway kit, plus the
/// sensors built from the wrapper.
/// </summary>
public class RadioModel {
    private CtrlRadioWrapper _wrapper = null;
    private ProjectDocument _document;
    private KitGateway _kit = null;
    private RadioFailFunction _fail = RadioFailFunction.None;
    private List<RadioSensor> _sensors;

    public CtrlRadioWrapper        Rtu { get { return _wrapper; } }
    public ProjectDocument         Document { get { return _document; } }
    public bool                    IsEnabled { get { return _isEnabled; } set { _isEnabled = value; } }

    /// <summary>
    /// Label and Description come from the gateway kit and are null while no kit is set.
    /// </summary>
    public string Label          { get { return _kit != null ? _kit.Label : null; } }
    public string Description    { get { return _kit != null ? _kit.Description : null; } }
    /// <summary>
    /// Reads AIR_COUNT from the wrapper rather than counting Sensors, and gives 0 without a
    /// wrapper.
    /// </summary>
    public int SensorCount       { get { return _wrapper != null ? _wrapper.AIR_COUNT : 0; } }

    /// <summary>
    /// Assigning a different kit passes its sensor kits down to the sensors; assigning the same
    /// reference again does nothing, unlike UpdateGatewayKit, which always refreshes them.
    /// </summary>
    public KitGateway Kit {
        set {
            if(value != _kit) {
                _kit = value;
                updateSensorKit();
            }
        }
        get { return _kit; }
    }

    public List<RadioSensor> Sensors { get { return _sensors; } }

    public RadioFailFunction      FailFunction { get { return _fail; } set { _fail = value; } }

    /// <summary>
    /// Defaults to true, so a RADIO node without an Enabled attribute loads as enabled.
    /// </summary>
    private bool _isEnabled = true;

    public RadioModel(ProjectDocument doc, CtrlRadioWrapper wrapper) {
        _document = doc;
        _wrapper = wrapper;
        _sensors = new List<RadioSensor>();
        // One RadioSensor per sensor wrapper, in wrapper order; XML reading and kit assignment
        // both index into this order.
        foreach(CtrlRadioSensorWrapper c in wrapper.Sensors) {
			_sensors.Add(new RadioSensor(this, c));
        }
    }

    /// <summary>
    /// Maps a saved name to the enum and falls back to None for null, empty or unknown names.
    /// Checking Enum.GetNames first means no input makes Enum.Parse throw. The match is exact, so a
    /// name that differs from a member only in case also gives None.
    /// </summary>
    public static RadioFailFunction ParseRadioFailType(string name) {
        return name != null && name != string.Empty && Enum.GetNames(typeof(RadioFailFunction)).Contains(name) ? (RadioFailFunction) Enum.Parse(typeof(RadioFailFunction), name) : RadioFailFunction.None;
    }

    /// <summary>
    /// Hands the filling of the toolbar combo to the workspace radio kit catalogue.
    /// </summary>
    public void PopulateGatewayKitCombo(ToolStripComboBox ctrl) {
        WorkspaceManager.RadioKit.PopulateGatewayKitCombo(ctrl);
    }

    /// <summary>
    /// Looks up the kit by code and always reapplies the sensor kits, even when the code selects
    /// the kit already set. When the lookup returns null, every sensor's kit is cleared.
    /// </summary>
    public void UpdateGatewayKit(int code) {
        _kit = WorkspaceManager.RadioKit.GetGatewayKit(code);
        updateSensorKit();
    }

    /// <summary>
    /// Restores settings from a RADIO node; a missing attribute leaves the current value, so
    /// defaults from construction survive. Code is applied before the sensors are read, so each
    /// sensor already has its kit when its own ReadFromXml runs updateOutliner. A null node only
    /// logs a debug message.
    /// </summary>
    public void ReadFromXml(XmlNode xml) {
        if(xml != null) {
            XmlElement elt = xml as XmlElement;
            XmlNodeList l;

            XmlAttribute attr = elt.Attributes["Enabled"];
            if(attr != null && attr.Value != null) {
                _isEnabled = DataHelper.ParseBoolean(attr.Value);
            }
            attr = elt.Attributes["Code"];
            if(attr != null && attr.Value != null) {
                // The kit is assigned directly, bypassing the Kit setter's equality check, so the
                // sensor kits are always reapplied.
                _kit = WorkspaceManager.RadioKit.GetGatewayKit(DataHelper.ParseS32(attr.Value));
                updateSensorKit();
            }
            // An unknown or empty fail name becomes None through ParseRadioFailType rather than
            // failing the load.
            attr = elt.Attributes["Fail"];
            if(attr != null && attr.Value != null) {
                _fail = ParseRadioFailType(attr.Value);
            }
            // GetElementsByTagName searches all descendants, so it finds the SENSOR elements
            // nested under the SENSORS element that WriteToXml produces. The i-th sensor takes the
            // i-th element: with 4 sensors and 2 elements, sensors 2 and 3 keep their values; with
            // 2 sensors and 4 elements, the last two elements are ignored.
            if(_sensors.Count > 0) {
				l = elt.GetElementsByTagName("SENSOR");
				if(l != null) {
					for(int i = 0; i < _sensors.Count; i++) {
						if(i >= l.Count) break;
						_sensors[i].ReadFromXml(l[i]);
					}
				}
			}
        } else LogHelper.Message.AddItem(Seal.Logger.LogLevel.DEBUG, LogFacility.UI, string.Format(Resources.FormatDebugXmlNullNode, "RADIO"));
    }

    /// <summary>
    /// Adds Enabled and Fail to the given node, adds Code only when a kit is set, and then adds a
    /// SENSORS child with one SENSOR per sensor in list order, the same order ReadFromXml pairs
    /// them back in. Without a kit no Code attribute is written, so reading that node back leaves
    /// the existing kit in place. A null node writes nothing.
    /// </summary>
    public void WriteToXml(XmlNode xml) {
        if(xml != null) {
            XmlDocument doc = xml.OwnerDocument;
            XmlAttribute attr = doc.CreateAttribute("Enabled");
            attr.Value = DataHelper.ParamBoolean(_isEnabled);
            xml.Attributes.Append(attr);
            attr = doc.CreateAttribute("Fail");
            // Written as the enum member name, which ParseRadioFailType accepts back.
            attr.Value = _fail.ToString();
            xml.Attributes.Append(attr);
            if(_kit != null) {
                attr = doc.CreateAttribute("Code");
                attr.Value = DataHelper.ParamS32(_kit.Code);
                xml.Attributes.Append(attr);
            }
            if(_sensors != null) {
                XmlNode node = doc.CreateElement("SENSORS");
                foreach(RadioSensor ss in _sensors) {
                    ss.WriteToXml(node);
                }
                xml.AppendChild(node);
            }
        }
    }

    /// <summary>
    /// Gives sensor i the gateway kit's i-th sensor kit, and null to any sensor past the end of
    /// that list; with no gateway kit, every sensor gets null. For example, 3 sensors and a kit
    /// listing 2 sensor kits leave sensor 2 without a kit. Each assignment goes through
    /// RadioSensor.Kit, which refreshes visibility only when the kit actually changes.
    /// </summary>
    private void updateSensorKit() {
        if(_kit != null) {
            for(int i = 0; i < _sensors.Count; i++) {
                if(i < _kit.Sensors.Count) {
                    _sensors[i].Kit = _kit.Sensors[i];
                }
                else _sensors[i].Kit = null;
            }
        }
        else {
            for(int i = 0; i < _sensors.Count; i++) {
                _sensors[i].Kit = null;
            }
        }
    }
}

/// <summary>
/// Settings for one radio sensor: kit-driven options, alarm and temperature switches, scaling
/// points and thresholds, and label and description overrides over the kit's text.
/// </summary>
public class RadioSensor {
    /// <summary>
    /// Shared by every RadioSensor in the process and only incremented here, so indices keep rising
    /// across models.
    /// </summary>
    private static int         _nextIdx = 0;
    private RadioModel   _mngr = null;
    private CtrlRadioSensorWrapper _wrapper = null;
    private KitSensor      _kit = null;
    /// <summary>
    /// Created and added to the document only when the sensor has a manager; otherwise it stays
    /// null.
    /// </summary>
    private ReferenceRadioSensorData _data = null;
    private DataOrderTopic     _ordertopic = null;
    private DataNameTopic      _nametopic = null;
    private string             _label = null;
    private string             _description = null;
    private bool               _isAlarmTemperatureEnabled = false;
    private bool               _isAlarmTamperEnabled = false;
    private bool               _isAlarmLowbatEnabled = false;
    private int                _failRetries = 0;
    private bool               _isUTEnabled = false;
    private int                _selectedUTDigits = 0;
    private int                _selectedInputP1 = 0;
    private int                _selectedScaledP1 = 0;
    private int                _maxThreshold = 0;
    private int                _minThreshold = 0;
    private int                _deltaThreshold = 0;
    private bool               _isTemperatureFahrenheit = false;
    private int                _temperatureOn = 0;
    private int                _temperatureOff = 0;

    public DataOrderTopic      OrderTopic { get { return _ordertopic; } }
    public CtrlRadioSensorWrapper  Rtu { get { return _wrapper; } }
    /// <summary>
    /// Id, Index and Name all read from the name topic, which the constructor always creates.
    /// </summary>
    public int                 Id { get { return _nametopic.Id; } }
    public int                 Index { get { return _nametopic.Index; } }
    /// <summary>
    /// True only when a kit is set and that kit is enabled; the sensor's own IsEnabled flag plays
    /// no part.
    /// </summary>
    public bool                IsKitEnabled { get { return _kit != null && _kit.IsEnabled; } }
    /// <summary>
    /// A changed kit re-runs updateOutliner so the wrapper's visibility follows the new kit;
    /// setting the same kit does nothing.
    /// </summary>
    public KitSensor           Kit {
        set {
            if(value != _kit) {
                _kit = value;
                updateOutliner();
            }
        }
        get { return _kit; }
    }
    /// <summary>
    /// The IsVisible and Option properties both report kit capabilities, and all of them are false
    /// while no kit is set.
    /// </summary>
    public bool                IsVisibleTemperature { get { return _kit != null && _kit.OptionTemperature; } }
    public bool                IsVisibleLVL { get { return _kit != null && _kit.OptionLVL; } }
    public bool                IsVisibleCNT { get { return _kit != null && _kit.OptionCNT; } }
    public bool                IsVisibleAIN { get { return _kit != null && _kit.OptionAIN; } }
    public ReferenceRadioSensorData ReferenceData { get { return _data; } }
    public DataNameTopic       NameTopic { get { return _nametopic; } }
    public string              Name { get { return _nametopic.Name; } }

    /// <summary>
    /// A label or description set on the sensor wins; otherwise the kit's text is used, and the
    /// result is null when neither exists. Setting null clears the override, so the kit's text is
    /// used again.
    /// </summary>
    public string Label {get { return (_label != null) ? _label : (_kit != null ? _kit.Label : null); } set { _label = value; } }
    public string Description {
        get { return (_description != null) ? _description : (_kit != null ? _kit.Description : null); }
        set { _description = value; }
    }

    public ProjectDocument Document { get { return _mngr.Document; } }
    /// <summary>
    /// Every set re-runs updateOutliner, even when the value is unchanged.
    /// </summary>
    public bool IsEnabled           { get { return _isEnabled; } set { _isEnabled = value; updateOutliner(); } }
    /// <summary>
    /// Switching units converts TemperatureOn and TemperatureOff with DataHelper so they keep
    /// describing the same temperatures; assigning the unit already in use converts nothing. The
    /// TemperatureOn and TemperatureOff setters store values as given, in whatever unit is current.
    /// </summary>
    public bool IsTemperatureFahrenheit {
        set {
            if(value) {
                if(!_isTemperatureFahrenheit) {
                    _isTemperatureFahrenheit = true;
                    _temperatureOn = DataHelper.CelsiusToFahrenheit(_temperatureOn);
                    _temperatureOff = DataHelper.CelsiusToFahrenheit(_temperatureOff);
                }
            }
            else {
                if(_isTemperatureFahrenheit) {
                    _isTemperatureFahrenheit = false;
                    _temperatureOn = DataHelper.FahrenheitToCelsius(_temperatureOn);
                    _temperatureOff = DataHelper.FahrenheitToCelsius(_temperatureOff);
                }                
            }
        }
        get { return _isTemperatureFahrenheit; }
    }
    public bool IsTemperatureEnabled       { get { return _isTemperatureEnabled; } set { _isTemperatureEnabled = value; } }
    public bool IsHvacEnabled              { get { return _isHvacEnabled; } set { _isHvacEnabled = value; } }
    public bool IsAlarmFailEnabled               { get { return _isAlarmFailEnabled; } set { _isAlarmFailEnabled = value; } }
    /// <summary>
    /// Reports true only when temperature is also enabled. The stored alarm flag is kept and saved
    /// on its own, so re-enabling temperature brings the alarm setting back.
    /// </summary>
    public bool IsAlarmTemperatureEnabled        { get { return _isTemperatureEnabled && _isAlarmTemperatureEnabled; } set { _isAlarmTemperatureEnabled = value; } }
    public bool IsAlarmTamperEnabled       { get { return _isAlarmTamperEnabled; } set { _isAlarmTamperEnabled = value; } }
    public bool IsAlarmLowbatEnabled       { get { return _isAlarmLowbatEnabled; } set { _isAlarmLowbatEnabled = value; } }
    public bool IsUTEnabled                { get { return _isUTEnabled; } set { _isUTEnabled = value; } }
    public bool OptionLVL                  { get { return _kit != null && _kit.OptionLVL; } }
    public bool OptionCNT                  { get { return _kit != null && _kit.OptionCNT; } }
    public bool OptionAIN                  { get { return _kit != null && _kit.OptionAIN; } }
    public int FailRetries                 { get { return _failRetries; } set { _failRetries = value; } }
    public int AlarmStartConditionIndex    { get { return _alarmStartConditionIndex; } set { _alarmStartConditionIndex = value; } }
    public int TemperatureStartConditionIndex        { get { return _temperatureStartConditionIndex; } set { _temperatureStartConditionIndex = value; } }

    public int SelectedInputP1             { get { return _selectedInputP1; } set { _selectedInputP1 = value; } }
    public int SelectedScaledP1            { get { return _selectedScaledP1; } set { _selectedScaledP1 = value; } }
    public int SelectedInputP2             { get { return _selectedInputP2; } set { _selectedInputP2 = value; } }
    public int SelectedScaledP2            { get { return _selectedScaledP2; } set { _selectedScaledP2 = value; } }
    public int SelectedWeight              { get { return _selectedWeight; } set { _selectedWeight = value; } }
    /// <summary>
    /// Decimals are stored in _selectedUTDigits and saved as SelectedUTDigits.
    /// </summary>
    public int SelectedDecimals            { get { return _selectedUTDigits; } set { _selectedUTDigits = value; } }
    public int MaxThreshold                { get { return _maxThreshold; } set { _maxThreshold = value; } }
    public int MinThreshold                { get { return _minThreshold; } set { _minThreshold = value; } }
    public int DeltaThreshold              { get { return _deltaThreshold; } set { _deltaThreshold = value; } }
    public int TemperatureOn               { get { return _temperatureOn; } set { _temperatureOn = value; } }
    public int TemperatureOff              { get { return _temperatureOff; } set { _temperatureOff = value; } }

    /// <summary>
    /// Defaults for settings a saved SENSOR node may lack: the sensor, temperature, HVAC and fail
    /// alarm start enabled, the second point starts at 3000 input and 3000 scaled, the weight at 1,
    /// and both start condition indices at -1.
    /// </summary>
    private bool               _isEnabled = true;
    private bool               _isTemperatureEnabled = true;
    private bool               _isHvacEnabled = true;
    private bool               _isAlarmFailEnabled = true;
    private int                _selectedInputP2 = 3000;
    private int                _selectedScaledP2 = 3000;
    private int                _selectedWeight = 1;
    private int                _temperatureStartConditionIndex = -1;
    private int                _alarmStartConditionIndex = -1;

    /// <summary>
    /// Every sensor gets an AIR name topic. With a manager, it also takes the next shared index and
    /// registers its reference data with the manager's document at once, so the document holds that
    /// data from construction on. With a null manager, neither happens.
    /// </summary>
    public RadioSensor(RadioModel mngr, CtrlRadioSensorWrapper wrapper) {
        _mngr = mngr;
        _wrapper = wrapper;
        _nametopic = new DataNameTopic("AIR");
        if(_mngr != null) {
            _nametopic.Index = _nextIdx++;
			_data = new ReferenceRadioSensorData(this);
			_mngr.Document.AddData(_data);
        }
    }

    /// <summary>
    /// Restores settings from a SENSOR element, keeping the current value for any missing
    /// attribute, then refreshes visibility so the loaded Enabled flag takes effect.
    /// </summary>
    public void ReadFromXml(XmlNode xml) {
        if(xml != null) {
            XmlElement elt = xml as XmlElement;
            XmlAttribute attr = elt.Attributes["Enabled"];
            if(attr != null && attr.Value != null) {
                _isEnabled = DataHelper.ParseBoolean(attr.Value);
            }
            attr = elt.Attributes["TemperatureEnabled"];
            if(attr != null && attr.Value != null) {
                _isTemperatureEnabled = DataHelper.ParseBoolean(attr.Value);
            }
            // The unit flag is set directly, without the conversion the IsTemperatureFahrenheit
            // setter does, because TemperatureOn and TemperatureOff below are read as saved in
            // that same unit.
            attr = elt.Attributes["TemperatureFahrenheit"];
            if(attr != null && attr.Value != null) {
                _isTemperatureFahrenheit = DataHelper.ParseBoolean(attr.Value);
            }
            attr = elt.Attributes["HvacEnabled"];
            if(attr != null && attr.Value != null) {
                _isHvacEnabled = DataHelper.ParseBoolean(attr.Value);
            }
            attr = elt.Attributes["AlarmFailEnabled"];
            if(attr != null && attr.Value != null) {
                _isAlarmFailEnabled = DataHelper.ParseBoolean(attr.Value);
            }
            attr = elt.Attributes["AlarmTemperatureEnabled"];
            if(attr != null && attr.Value != null) {
                _isAlarmTemperatureEnabled = DataHelper.ParseBoolean(attr.Value);
            }
            attr = elt.Attributes["AlarmTamperEnabled"];
            if(attr != null && attr.Value != null) {
                _isAlarmTamperEnabled = DataHelper.ParseBoolean(attr.Value);
            }
            attr = elt.Attributes["AlarmLowbatEnabled"];
            if(attr != null && attr.Value != null) {
                _isAlarmLowbatEnabled = DataHelper.ParseBoolean(attr.Value);
            }
            attr = elt.Attributes["UTEnabled"];
            if(attr != null && attr.Value != null) {
                _isUTEnabled = DataHelper.ParseBoolean(attr.Value);
            }
            attr = elt.Attributes["FailRetries"];
            if(attr != null && attr.Value != null) {
                _failRetries = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["AlarmStartConditionIndex"];
            if(attr != null && attr.Value != null) {
                _alarmStartConditionIndex = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["TemperatureStartConditionIndex"];
            if(attr != null && attr.Value != null) {
                _temperatureStartConditionIndex = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["SelectedUTDigits"];
            if(attr != null && attr.Value != null) {
                _selectedUTDigits = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["SelectedInputP1"];
            if(attr != null && attr.Value != null) {
                _selectedInputP1 = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["SelectedScaledP1"];
            if(attr != null && attr.Value != null) {
                _selectedScaledP1 = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["SelectedInputP2"];
            if(attr != null && attr.Value != null) {
                _selectedInputP2 = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["SelectedScaledP2"];
            if(attr != null && attr.Value != null) {
                _selectedScaledP2 = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["SelectedWeight"];
            if(attr != null && attr.Value != null) {
                _selectedWeight = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["MaxThreshold"];
            if(attr != null && attr.Value != null) {
                _maxThreshold = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["MinThreshold"];
            if(attr != null && attr.Value != null) {
                _minThreshold = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["DeltaThreshold"];
            if(attr != null && attr.Value != null) {
                _deltaThreshold = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["TemperatureOn"];
            if(attr != null && attr.Value != null) {
                _temperatureOn = DataHelper.ParseS32(attr.Value);
            }
            attr = elt.Attributes["TemperatureOff"];
            if(attr != null && attr.Value != null) {
                _temperatureOff = DataHelper.ParseS32(attr.Value);
            }
            // A Label attribute replaces the override; when it is absent, the current override, or
            // the kit's label, stays in use.
            attr = elt.Attributes["Label"];
            if(attr != null) {
                _label = attr.Value;
            }

            // The description is the text of the first DESCRIPTION descendant. The XmlNodeList
            // indexer gives null when there is none, which leaves the current description
            // unchanged.
            XmlNodeList l = elt.GetElementsByTagName("DESCRIPTION");
            if(l != null && l[0] != null) {
                _description = l[0].InnerText;
            }
            updateOutliner();
        }
    }

    /// <summary>
    /// Appends one SENSOR element to the given node, which RadioModel passes as its SENSORS
    /// element. Every numeric and flag setting is written, defaults included, under the names
    /// ReadFromXml looks for. Label and DESCRIPTION appear only for overrides set on this sensor,
    /// so kit text is never saved.
    /// </summary>
    public void WriteToXml(XmlNode xml) {
        if(xml != null) {
			XmlDocument doc = xml.OwnerDocument;
			XmlElement node = doc.CreateElement("SENSOR");
            XmlNode n = node;
            XmlAttribute attr = doc.CreateAttribute("Enabled");
            attr.Value = DataHelper.ParamBoolean(_isEnabled);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("TemperatureEnabled");
            attr.Value = DataHelper.ParamBoolean(_isTemperatureEnabled);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("TemperatureFahrenheit");
            attr.Value = DataHelper.ParamBoolean(_isTemperatureFahrenheit);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("HvacEnabled");
            attr.Value = DataHelper.ParamBoolean(_isHvacEnabled);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("AlarmFailEnabled");
            attr.Value = DataHelper.ParamBoolean(_isAlarmFailEnabled);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("AlarmTemperatureEnabled");
            attr.Value = DataHelper.ParamBoolean(_isAlarmTemperatureEnabled);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("AlarmTamperEnabled");
            attr.Value = DataHelper.ParamBoolean(_isAlarmTamperEnabled);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("AlarmLowbatEnabled");
            attr.Value = DataHelper.ParamBoolean(_isAlarmLowbatEnabled);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("UTEnabled");
            attr.Value = DataHelper.ParamBoolean(_isUTEnabled);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("FailRetries");
            attr.Value = DataHelper.ParamS32(_failRetries);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("AlarmStartConditionIndex");
            attr.Value = DataHelper.ParamS32(_alarmStartConditionIndex);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("TemperatureStartConditionIndex");
            attr.Value = DataHelper.ParamS32(_temperatureStartConditionIndex);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("SelectedUTDigits");
            attr.Value = DataHelper.ParamS32(_selectedUTDigits);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("SelectedInputP1");
            attr.Value = DataHelper.ParamS32(_selectedInputP1);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("SelectedScaledP1");
            attr.Value = DataHelper.ParamS32(_selectedScaledP1);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("SelectedInputP2");
            attr.Value = DataHelper.ParamS32(_selectedInputP2);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("SelectedScaledP2");
            attr.Value = DataHelper.ParamS32(_selectedScaledP2);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("SelectedWeight");
            attr.Value = DataHelper.ParamS32(_selectedWeight);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("MaxThreshold");
            attr.Value = DataHelper.ParamS32(_maxThreshold);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("MinThreshold");
            attr.Value = DataHelper.ParamS32(_minThreshold);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("DeltaThreshold");
            attr.Value = DataHelper.ParamS32(_deltaThreshold);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("TemperatureOn");
            attr.Value = DataHelper.ParamS32(_temperatureOn);
            node.Attributes.Append(attr);
            attr = doc.CreateAttribute("TemperatureOff");
            attr.Value = DataHelper.ParamS32(_temperatureOff);
            node.Attributes.Append(attr);

            if(_label != null) {
                attr = doc.CreateAttribute("Label");
                attr.Value = _label;
                node.Attributes.Append(attr);
            }
            if(_description != null) {
                // The description goes into a child element's text rather than an attribute.
                XmlElement d = doc.CreateElement("DESCRIPTION");
                d.InnerText = _description;
                n.AppendChild(d);
            }
            xml.AppendChild(n);
        }
    }

    /// <summary>
    /// Shows the wrapper only when a kit is set, that kit is enabled and the sensor itself is
    /// enabled; any other case hides it.
    /// </summary>
    private void updateOutliner() {
        if(_kit != null && _kit.IsEnabled && _isEnabled) {
            _wrapper.Show();
        }
        else _wrapper.Hide();
    }
}
}
