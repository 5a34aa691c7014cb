/*
 * Models radio sensor presets and gateway kits, built either from fixed defaults or from an XML
 * file, and writes them back to XML. SensorPreset holds a full set of sensor settings keyed by
 * Code. KitSensor points at a preset and may override its sending time and flag values, falling
 * back to the preset wherever an override is -1. RadioKitModel owns the preset and kit lists,
 * resolves presets by code for sensors being read, and fills combo boxes. Presets have to be in
 * the list before kits are built or read, because sensor parsing looks presets up by code.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using Seal.Logger;
using Seal.Properties;


namespace Seal.Workspace.Radio
{
    public class SensorPreset
    {
	    private RadioKitModel _model;
        /// <summary>
        /// Stays -1 when an XML preset lacks a Code attribute, so such a preset cannot be told
        /// apart by GetSensorPreset from a missing one.
        /// </summary>
        private int _code = -1;
        private string _name;
        private string _label;
        private string _description;
	    /// <summary>
	    /// Kept at 60 when an XML preset has no SendingTime attribute.
	    /// </summary>
	    private int _setSendingTime = 60;
        private int _setInputModeFlags;
        private int _setConfigFlags;
        private bool _isOptionTemperature;

        // Properties

        public int Code   { get { return _code;   } }
        public string Name { get { return _name; } }
        public string Label { get { return _label; } }
        public string Description { get { return _description; } }

        public int SendingTime { get { return _setSendingTime; } set { _setSendingTime = value; } }
        public int InputModeFlags { get { return _setInputModeFlags; } set { _setInputModeFlags = value; } }
        public int ConfigFlags { get { return _setConfigFlags; } set { _setConfigFlags = value; } }
        public bool OptionTemperature { get { return _isOptionTemperature; } }

        //Methods

        public SensorPreset(RadioKitModel model, int code, string label, string description, int  sendingtime, int inputmode, int configflags, bool temperature)
        {
	        _model = model;
            _code = code;
            // The name is built from "S" and the code by DataHelper; the XML constructor instead
            // takes Name as written in the file.
            _name = DataHelper.StringElementName("S", code);
            _label = label;
            _description = description;
	        _setSendingTime = sendingtime;
    	     _setInputModeFlags = inputmode;
	         _setConfigFlags = configflags;
	        _isOptionTemperature = temperature;
        }

        public SensorPreset(RadioKitModel model, XmlNode xml)
        {
	        _model = model;
	        if (xml != null)
	        {
		        // Every attribute except Description is required. A missing one only sets this
		        // flag, so parsing continues, the field keeps its default, and the preset is still
		        // built; one debug log with the element's XML records it.
		        bool error = false;
		        XmlElement elem = xml as XmlElement;
        		
		        XmlAttribute attr = elem.Attributes["Code"];
		        if (attr != null && attr.Value !=null) _code = DataHelper.ParseS32(attr.Value);
		        else error = true;

		        attr = elem.Attributes["OptionTemperature"];
		        if (attr != null && attr.Value !=null) _isOptionTemperature = DataHelper.ParseBoolean(attr.Value);
		        else error = true;

		        attr = elem.Attributes["InputModeFlags"];
		        if (attr != null && attr.Value !=null) _setInputModeFlags = DataHelper.ParseS32(attr.Value);
		        else error = true;

		        attr = elem.Attributes["ConfigFlags"];
		        if (attr != null && attr.Value !=null) _setConfigFlags = DataHelper.ParseS32(attr.Value);
		        else error = true;

		        attr = elem.Attributes["SendingTime"];
		        if (attr != null && attr.Value !=null) _setSendingTime = DataHelper.ParseS32(attr.Value);
		        else error = true;

		        attr = elem.Attributes["Name"];
		        if (attr != null && attr.Value !=null) _name = attr.Value;
		        else error = true;

		        attr = elem.Attributes["Label"];
		        if (attr != null && attr.Value !=null) _label = attr.Value;
		        else error = true;

		        attr = elem.Attributes["Description"];
		        if (attr != null && attr.Value !=null) _description = attr.Value;

		        if (error) LogHelper.Message.AddDebug("XML Error " + xml.OuterXml);
	        }
        }

        public void WriteToXml(XmlNode xml)
        {
	        // A preset with a null Label writes nothing. The attribute names written here are the
	        // ones the XML constructor reads, so a written preset reads back with the same values.
	        if (xml != null && _label != null)
	        {
		        XmlDocument doc = xml.OwnerDocument;
		        XmlElement sensor = doc.CreateElement("PRESET");
		        XmlNode cur = sensor;
		        if (xml != null)
		        {
			        XmlAttribute attr;
			        attr = doc.CreateAttribute("Code"); attr.Value = DataHelper.ParamS32(_code); sensor.Attributes.Append(attr);
			        attr = doc.CreateAttribute("OptionTemperature"); attr.Value = DataHelper.ParamBoolean(_isOptionTemperature); sensor.Attributes.Append(attr);
			        attr = doc.CreateAttribute("InputModeFlags"); attr.Value = DataHelper.ParamS32(_setInputModeFlags); sensor.Attributes.Append(attr);
			        attr = doc.CreateAttribute("ConfigFlags"); attr.Value = DataHelper.ParamS32(_setConfigFlags); sensor.Attributes.Append(attr);
			        attr = doc.CreateAttribute("SendingTime"); attr.Value = DataHelper.ParamS32(_setSendingTime); sensor.Attributes.Append(attr);
			        attr = doc.CreateAttribute("Name"); attr.Value = _name; sensor.Attributes.Append(attr);
			        attr = doc.CreateAttribute("Label"); attr.Value = _label; sensor.Attributes.Append(attr);
			        // Description is left out when null, matching its optional status when read.
			        if (_description != null)
		            {
				        attr = doc.CreateAttribute("Description"); attr.Value = _description; sensor.Attributes.Append(attr);
			        }
			        // The PRESET element is appended to the node passed in, which SaveXML supplies
			        // as the PRESETS container.
			        xml.AppendChild(cur);
		        }
	        }
        }

        public override string ToString()
        {
            // Gives the Label, so preset combo boxes display it.
            return Label;
        }
    }

    public class KitSensor
    {
	    private RadioKitModel _model;
	    private KitGateway _gtwy;

	    /// <summary>
	    /// Null for a sensor built from a label, for a null preset, or when the stored Code matches
	    /// no loaded preset; Code is then -1 and OptionLVL, OptionCNT and OptionAIN are false.
	    /// </summary>
	    private SensorPreset _preset;
        private string _name;
        private string _label;	
        private string _description;
	    /// <summary>
	    /// -1 in any of these three fields means no override: the getter returns the preset's value
	    /// and WriteToXml leaves the attribute out.
	    /// </summary>
	    private int _setSendingTime = -1;
        private int _setInputModeFlags = -1;
        private int _setConfigFlags = -1;

        private bool _isOptionTemperature;
        private bool _isEnabled;

        // Properties

        public int Code { get { return _preset != null ? _preset.Code : -1; } }
        public string Name { get { return _name; } }
        public string Label { get { return _label; } }
        public string Description { get { return _description; } }

        /// <summary>
        /// If the preset's SendingTime is 60 and the field is -1, this returns 60; after setting
        /// 120 it returns 120, and setting -1 falls back to 60 again. Without a preset the stored
        /// value is returned as is, even -1.
        /// </summary>
        public int SendingTime { get { return _preset != null && _setSendingTime == -1 ? _preset.SendingTime : _setSendingTime; } set { _setSendingTime = value; } }
        public int InputModeFlags { get { return _preset != null && _setInputModeFlags == -1 ? _preset.InputModeFlags : _setInputModeFlags; } set { _setInputModeFlags = value; } }
        public int ConfigFlags { get { return _preset != null && _setConfigFlags == -1 ? _preset.ConfigFlags : _setConfigFlags; } set { _setConfigFlags = value; } }
        public bool OptionTemperature { get { return _isOptionTemperature; } }

        /// <summary>
        /// Codes 1, 2 and 3 match the LVL, CNT and AIN presets of GenerateDefault; with presets
        /// loaded from a file these checks still go by code alone.
        /// </summary>
        public bool OptionLVL { get { return _preset != null && _preset.Code == 1; } }
        public bool OptionCNT { get { return _preset != null && _preset.Code == 2; } }
        public bool OptionAIN { get { return _preset != null && _preset.Code == 3; } }
	
        public bool IsEnabled { get { return _isEnabled; } }
 
        //Methods

        //constructor for default no gateway
        public KitSensor(RadioKitModel model, KitGateway gtwy, int idx, string label)
        {
	        _model = model;
	        _gtwy = gtwy;
            // The gateway must not be null, since its Name forms the sensor name. This sensor has
            // no preset, so it is disabled and its Code is -1.
            _name = DataHelper.StringElementName(gtwy.Name, "S", idx);
	        _label = label;
        }

        //constructor for defined gateway 
        public KitSensor(RadioKitModel model, KitGateway gtwy, int idx, SensorPreset preset, bool enable)
        {
	        _model = model;
	        _gtwy = gtwy;
            _name = DataHelper.StringElementName(gtwy.Name, "S", idx);
	        // A null preset leaves the sensor disabled and without a preset. Label is not set by
	        // this constructor, and WriteToXml skips sensors whose Label is null.
	        if (preset != null)
	        {
		        _preset = preset;
		        _isOptionTemperature = preset.OptionTemperature;
		        _isEnabled = enable;
	        }
        }

        public KitSensor(RadioKitModel model, KitGateway gtwy, XmlNode xml)
        {
	        _model = model;
	        _gtwy = gtwy;
	        // All three are needed to parse; otherwise only the model and gateway are stored and
	        // every other field keeps its default.
	        if (model != null && gtwy != null && xml != null)
	        {
		        bool error = false;
		        XmlElement elem = xml as XmlElement;

		        XmlAttribute attr = elem.Attributes["IsEnabled"];
		        if (attr != null && attr.Value != null) _isEnabled = DataHelper.ParseBoolean(attr.Value);

		        attr = elem.Attributes["Code"];
		        // The preset is resolved through the model, so the model's presets must already be
		        // loaded; an unknown code leaves _preset null.
		        if (attr != null && attr.Value != null) _preset = model.GetSensorPreset(DataHelper.ParseS32(attr.Value));

		        attr = elem.Attributes["OptionTemperature"];
		        if (attr != null && attr.Value != null) _isOptionTemperature = DataHelper.ParseBoolean(attr.Value);

		        attr = elem.Attributes["InputModeFlags"];
		        // Each override is read only when present; an absent one stays -1 and follows the
		        // preset.
		        if (attr != null && attr.Value != null) _setInputModeFlags = DataHelper.ParseS32(attr.Value);

		        attr = elem.Attributes["ConfigFlags"];
		        if (attr != null && attr.Value != null) _setConfigFlags = DataHelper.ParseS32(attr.Value);

		        attr = elem.Attributes["SendingTime"];
		        if (attr != null && attr.Value != null) _setSendingTime = DataHelper.ParseS32(attr.Value);

		        // Only Name and Label are required here; a missing one is logged, but the sensor
		        // is still built.
		        attr = elem.Attributes["Name"];
		        if (attr != null && attr.Value != null) _name = attr.Value;
		        else error = true;

		        attr = elem.Attributes["Label"];
		        if (attr != null && attr.Value != null) _label = attr.Value;
		        else error = true;

		        attr = elem.Attributes["Description"];
		        if (attr != null && attr.Value != null) _description = attr.Value;

		        if (error) LogHelper.Message.AddDebug("XML Error " + xml.OuterXml);
	        }
        }

	    public void SetType(SensorPreset preset, bool temperature, string description)
	    { 
		    if (preset != null)
		    {
			    _description = description;
			    _preset = preset;
			    // Temperature is on only when both requested and supported by the preset: for
			    // example, passing true with a preset whose OptionTemperature is false gives
			    // false. With a null preset the whole call is ignored, the description included.
			    _isOptionTemperature = temperature && preset.OptionTemperature;
			    _isEnabled = true;
		    }
	    }

        public void WriteToXml(XmlNode xml)
        {
	        if (xml != null && _label != null)
	        {
		        XmlDocument doc = xml.OwnerDocument;
		        XmlElement elem = doc.CreateElement("SENSOR");
		        XmlNode cur = elem;

		        XmlAttribute attr;
		        attr = doc.CreateAttribute("IsEnabled"); attr.Value = DataHelper.ParamBoolean(_isEnabled); elem.Attributes.Append(attr);
		        // Code is written only when a preset exists, so a sensor without one reloads with
		        // no preset.
		        if (_preset != null) 
		        {
			        attr = doc.CreateAttribute("Code"); attr.Value = DataHelper.ParamS32(_preset.Code); elem.Attributes.Append(attr);
		        }
		        attr = doc.CreateAttribute("OptionTemperature"); attr.Value = DataHelper.ParamBoolean(_isOptionTemperature); elem.Attributes.Append(attr);
		        // Only explicit overrides are written, so a reloaded sensor keeps following its
		        // preset's values and not a copy taken at save time.
		        if (_setInputModeFlags != -1)
		        {
			        attr = doc.CreateAttribute("InputModeFlags"); attr.Value = DataHelper.ParamS32(_setInputModeFlags); elem.Attributes.Append(attr);
		        }
		        if (_setConfigFlags != -1)
		        {
			        attr = doc.CreateAttribute("ConfigFlags"); attr.Value = DataHelper.ParamS32(_setConfigFlags); elem.Attributes.Append(attr);
		        }
		        if (_setSendingTime != -1)
		        {
			        attr = doc.CreateAttribute("SendingTime"); attr.Value = DataHelper.ParamS32(_setSendingTime); elem.Attributes.Append(attr);
		        }
		        attr = doc.CreateAttribute("Name"); attr.Value = _name; elem.Attributes.Append(attr);
		        attr = doc.CreateAttribute("Label"); attr.Value = _label; elem.Attributes.Append(attr);
		        if (_description != null)
		        {
			        attr = doc.CreateAttribute("Description"); attr.Value = _description; elem.Attributes.Append(attr);
		        }
		        xml.AppendChild(cur);
	        }
        }
    }

    public class RadioKitModel
    {
        private WorkspaceManager _mngr;
	    /// <summary>
	    /// GenerateDefault and LoadXml both append to these lists and neither clears them, so using
	    /// both, or one twice, duplicates entries, and the code lookups then return the first copy.
	    /// </summary>
	    private List<SensorPreset> _presets;
	    private List<KitGateway> _kits;

        public RadioKitModel(WorkspaceManager mngr)
        {
	        _mngr = mngr;
	        _presets = new List<SensorPreset>();
	        _kits = new List<KitGateway>();
        }


        /// <summary>
        /// The presets are added before any kit. The second argument of each SetSensorType call
        /// below (0, 1 or 3) equals one of the preset codes added here. Kits get codes 1, 2 and 3,
        /// because cnt++ hands out the current value before incrementing.
        /// </summary>
        public void GenerateDefault()
        {
	        //PRESET
	        _presets.Add(new SensorPreset(this, 0, "ALM", "Sensor Generic Alarm", 60, 4, 128, true));
	        _presets.Add(new SensorPreset(this, 1, "LVL", "Sensor Levels Alarm", 60, 12, 8, true));
	        _presets.Add(new SensorPreset(this, 2, "CNT", "Sensor Counter Alarm", 60, 1, 0, true));
	        _presets.Add(new SensorPreset(this, 3, "AIN", "Sensor Analog Alarm", 60, 1, 0, true));
	        //KIT
	        KitGateway kit;
            int cnt = 1;

            kit = new KitGateway(this, cnt++, "MyBOA-2", "Security Kit MyBoat 2 Sensors");
	        kit.SetSensorType(0, 0, true, "Intrusion Alarm 1");
	        kit.SetSensorType(2, 1, true, "Level Alarm 1");
	        _kits.Add(kit);

            kit = new KitGateway(this, cnt++, "MyBOAT-4", "Security Kit MyBoat 4 Sensors");
	        kit.SetSensorType(0, 0, true, "Intrusion Alarm 1");
	        kit.SetSensorType(2, 1, true, "Level Alarm 1");
	        kit.SetSensorType(3, 3, true, "Analog 1");
	        kit.SetSensorType(4, 3, true, "Analog 2");
	        _kits.Add(kit);

            kit = new KitGateway(this, cnt++, "MyBOAT-6", "Security Kit MyBoat 6 Sensors");
	        kit.SetSensorType(0, 0, true, "Intrusion Alarm 1");
	        kit.SetSensorType(1, 0, true, "Intrusion Alarm 2");
	        kit.SetSensorType(2, 1, true, "Level Alarm 1");
	        kit.SetSensorType(3, 3, true, "Analog 1");
	        kit.SetSensorType(4, 3, true, "Analog 2");
	        kit.SetSensorType(5, 1, true, "Level Alarm 2");
	        _kits.Add(kit);
        }

        public SensorPreset GetSensorPreset(int code)
        {
	        if (_presets != null)
	        {
		        // Returns the first preset with the given code, or null when none matches.
		        foreach (SensorPreset preset in _presets) if (preset.Code == code) return preset;
	        }
	        return null;
        }

        public KitGateway GetGatewayKit(int code)
        {
	        if (_kits != null)
	        {
		        foreach (KitGateway kit in _kits) if (kit.Code == code) return kit;
	        }
	        return null;
        }

        public void PopulateSensorPresetCombo(ComboBox ctrl)
        {
	        if (_presets != null && _presets.Count >= 0)
	        { 
		        // Presets are appended without clearing the control and are shown by their Label.
		        foreach (SensorPreset preset in _presets) ctrl.Items.Add(preset);
	        }
        }

        public void PopulateGatewayKitCombo(ToolStripComboBox ctrl)
        {
	        if (_kits != null && _kits.Count >= 0)
	        { 
		        foreach (KitGateway kit in _kits) ctrl.Items.Add(kit);
	        }
        }

        public void LoadXml(string path)
        {
	        if (path != null)
	        {
                XmlDocument xdoc = new XmlDocument();
		        // Load errors propagate to the caller, unlike Save errors in SaveXML, which are
		        // caught and reported.
		        xdoc.Load(path);

		        XmlNodeList nodeList = xdoc.GetElementsByTagName("RADIO");
		        if (nodeList != null && nodeList[0] != null) 
                {
			        XmlElement elem = nodeList[0] as XmlElement;
			        XmlAttribute attr = elem.Attributes["Generated"];
			        if (attr != null && attr.Value !=null) LogHelper.Message.AddItem(LogLevel.Verbose, LogFacility.System, string.Format("Radio Kits Model {0}", attr.Value));
                }

		        // PRESET elements are read before KIT elements, so kit sensors that look up their
		        // Code through GetSensorPreset find presets from this same file. Tags match at any
		        // depth, so the PRESETS and KITS wrappers written by SaveXML need no special
		        // handling.
		        nodeList = xdoc.GetElementsByTagName("PRESET");
		        if (nodeList != null)
		        {
                    foreach (XmlNode node in nodeList)
                    { 
				        SensorPreset preset = new SensorPreset(this, node);
				        _presets.Add(preset);
			        }
		        }

		        nodeList = xdoc.GetElementsByTagName("KIT");
		        if (nodeList != null)
		        {
                    foreach (XmlNode node in nodeList)
                    { 
				        KitGateway kit = new KitGateway(this, node);
				        _kits.Add(kit);
			        }
		        }
	        }
        }

        //save the radio kit model object to a XML path
        public void SaveXML(string path)
        {
	        if (path != null)
	        {
                XmlDocument xdoc = new XmlDocument();
		        
		        if(xdoc != null)
		        {
			        // The declaration names UTF-8 as the encoding through its web name.
			        XmlDeclaration xmldec = xdoc.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null);
			        xdoc.AppendChild(xmldec);
                    XmlElement root = xdoc.CreateElement("RADIO");
			        xdoc.AppendChild(root);

			        if (_presets != null)
			        {
				        XmlNode hosts = xdoc.CreateElement("PRESETS");
				        // Presets with a null Label are skipped by WriteToXml, so the container
				        // may hold fewer entries than the list.
				        foreach (SensorPreset host in _presets) host.WriteToXml(hosts);
				        root.AppendChild(hosts);
			        }
        			
			        if (_kits != null)
			        {
				        XmlNode prefs = xdoc.CreateElement("KITS");
				        foreach (KitGateway pref in _kits) pref.WriteToXml(prefs);
				        root.AppendChild(prefs);
			        }
        			
			        // Save failures are shown and logged but not rethrown, so the caller gets no
			        // sign that the file was not written.
			        try
			        {
				        xdoc.Save(path);
			        }
			        catch (Exception ex)
			        {
				        MessageBox.Show(ex.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
				        LogHelper.Message.AddItem(Seal.Logger.LogLevel.Error, LogFacility.Exception, ex.Message);
			        }
		        }
	        }
        }
    }
}
