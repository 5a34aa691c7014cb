using System;
using System.Linq;
using System.Xml;
using System.IO.Ports;

namespace Seal.Document.Admin
{
    /// <summary>
    /// Gnss settings model
    /// </summary>
    public class GnssSettings
    {
        private ProjectDocument _document;
        private AdminModel _mngr;
        private Seal.Document.Data.ReferenceGnssData _data;
        private bool _isTargetEnabled;
        private bool _isOptionEnabled;
        private bool _isEnabled;

        /// <summary>
        /// True if track mode enabled
        /// </summary>
        public bool IsTrackEnabled;

        /// <summary>
        /// True if track alert mode enabled
        /// </summary>
        public bool IsTrackAlertEnabled;

        /// <summary>
        /// True if locked to prevent immediate a device reset
        /// </summary>
        public bool IsLocked;

        /// <summary>
        /// True if modbus communication secure mode enabled 
        /// </summary>
        public bool IsSecureEnabled;

        /// <summary>
        /// True if the radius alert is enabled
        /// </summary>
        public bool IsAlertRadiusEnabled = true;

        /// <summary>
        /// True if the speed alert is enabled
        /// </summary>
        public bool IsAlertSpeedEnabled;

        /// <summary>
        /// Track selection mode
        /// </summary>
        public GnssTrackMode Track;

        /// <summary>
        /// Refresh delay (s) to read device position continuously
        /// </summary>
        public decimal RefreshDelaySeconds;

        /// <summary>
        /// Delay (s) to read device position in tracking mode 
        /// </summary>
        public decimal TrackDelaySeconds;
        
		/// <summary>
        /// Delay (s) to read device position in alert mode 
        /// </summary>
        public decimal AlertDelaySeconds;

        /// <summary>
        /// Radius (m) from a reference point in alert mode 
        /// </summary>
        public decimal AlertRadius;

		/// <summary>
        /// Speed (km/h) in alert mode 
        /// </summary>
        public decimal AlertSpeed;

        /// <summary>
        /// True if the settings is available for the target device
        /// </summary>
        public bool IsTargetEnabled
        {
            get
            {
               return _isTargetEnabled; 
            }
            set
            {
                _isTargetEnabled = value;
            }
        }

        /// <summary>
        /// True if the option is available
        /// </summary>
        public bool IsOptionEnabled
        {
            get
            {
                return _isOptionEnabled;
            }
        }

        /// <summary>
        /// True if the GNSS settings are enabled
        /// </summary>
        public bool IsEnabled
        {
            get
            {
               // Reads true only while the target, the option and the user setting are all on, so
               // setting true does not guarantee that true is read back.
               return _isTargetEnabled && _isOptionEnabled && _isEnabled;  
            }
            set
            {
                // Requires CreateDataInstance to have run first, because the setter shows or hides
                // _data.Rtu and would fail while _data is null.
                _isEnabled = value; 
                if (value)
                {
                   if (!_data.Rtu.IsVisible) _data.Rtu.Show();
                }
                else
                {
                    if (_data.Rtu.IsVisible) _data.Rtu.Hide();
                }
            }
        }
        
        /// <summary>
        /// Related admin manager
        /// </summary>
        public AdminModel Manager
        {
            get
            {
                return _mngr;
            }
        }

        /// <summary>
        /// Data attached to the settings
        /// </summary>
        public Seal.Document.Data.ReferenceGnssData Data
        {
            get
            {
               return _data;
            }
        }

        /// <summary>
        /// Create a new instance of the class GnssSettings
        /// </summary>
        public GnssSettings(AdminModel mngr)
        {
            _mngr = mngr;
        }

        /// <summary>
        /// Create the reference data instance
        /// </summary>
        public Seal.Document.Data.ReferenceGnssData CreateDataInstance(Seal.Document.RtuWrappers.AdminGnssWrapper wrapper)
        {
            // The target and option flags are only turned on here; until then ReadFromXml and
            // WriteToXml do nothing.
            _isTargetEnabled = true; 
            _isOptionEnabled = true;
            _data = new Seal.Document.Data.ReferenceGnssData(this, wrapper);
            return _data;
        }

        /// <summary>
        /// Read settings from xml node
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            // The node must be an XmlElement, since the cast result is used without a check.
            if (xml != null && _isOptionEnabled)
            {
                XmlElement el = xml as XmlElement;
                // Goes through the IsEnabled setter, so reading also shows or hides the data; the
                // GPS reader sets the field directly instead.
                XmlAttribute attr = el.Attributes["IsEnabled"]; if (attr != null) IsEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = el.Attributes["IsTrackEnabled"]; if (attr != null) IsTrackEnabled = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsTrackAlertEnabled"]; if (attr != null) IsTrackAlertEnabled = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsLocked"]; if (attr != null) IsLocked = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsSecureEnabled"]; if (attr != null) IsSecureEnabled = DataHelper.ParseBoolean(attr.Value);
                // Missing attributes keep their current value, so IsAlertRadiusEnabled stays at
                // its default true when absent.
                attr = el.Attributes["IsAlertRadiusEnabled"]; if (attr != null) IsAlertRadiusEnabled = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsAlertSpeedEnabled"]; if (attr != null) IsAlertSpeedEnabled = DataHelper.ParseBoolean(attr.Value);
                // Only a known enum name is parsed, so an unknown Track value keeps the current
                // mode instead of throwing.
                attr = el.Attributes["Track"]; if (attr != null && attr.Value != null && Enum.GetNames(typeof(GnssTrackMode)).Contains(attr.Value)) Track = (GnssTrackMode)Enum.Parse(typeof(GnssTrackMode), attr.Value);
                attr = el.Attributes["RefreshDelay"]; if (attr != null && attr.Value != null) RefreshDelaySeconds = DataHelper.ParseDecimal(attr.Value);
                attr = el.Attributes["TrackDelay"]; if (attr != null && attr.Value != null) TrackDelaySeconds = DataHelper.ParseDecimal(attr.Value);
                attr = el.Attributes["AlertDelay"]; if (attr != null && attr.Value != null) AlertDelaySeconds = DataHelper.ParseDecimal(attr.Value);
                attr = el.Attributes["AlertRadius"]; if (attr != null && attr.Value != null) AlertRadius = DataHelper.ParseDecimal(attr.Value);
                attr = el.Attributes["AlertSpeed"]; if (attr != null && attr.Value != null) AlertSpeed = DataHelper.ParseDecimal(attr.Value);
            }
        }

        /// <summary>
        /// Write settings to xml node
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null && _isOptionEnabled)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlNode xmlGNSS = doc.CreateElement("GNSS");

                XmlAttribute attr = doc.CreateAttribute("IsEnabled");
                // The raw _isEnabled is saved, not the combined getter, so the user choice
                // survives while the target is off.
                attr.Value = DataHelper.ParamBoolean(_isEnabled); xmlGNSS.Attributes.Append(attr);
                
                attr = doc.CreateAttribute("IsTrackEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsTrackEnabled); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsTrackAlertEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsTrackAlertEnabled); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsLocked");
                attr.Value = DataHelper.ParamBoolean(this.IsLocked); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsSecureEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsSecureEnabled); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsAlertRadiusEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsAlertRadiusEnabled); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsAlertSpeedEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsAlertSpeedEnabled); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("Track");
                attr.Value = this.Track.ToString(); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("RefreshDelay");
                attr.Value = DataHelper.ParamDecimal(this.RefreshDelaySeconds); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("TrackDelay");
                attr.Value = DataHelper.ParamDecimal(this.TrackDelaySeconds); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("AlertDelay");
                attr.Value = DataHelper.ParamDecimal(this.AlertDelaySeconds); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("AlertRadius");
                attr.Value = DataHelper.ParamDecimal(this.AlertRadius); xmlGNSS.Attributes.Append(attr);
                attr = doc.CreateAttribute("AlertSpeed");
                attr.Value = DataHelper.ParamDecimal(this.AlertSpeed); xmlGNSS.Attributes.Append(attr);
                
                // Appends a new GNSS child on every call, so writing twice to the same node leaves
                // two elements.
                xml.AppendChild(xmlGNSS);
            }
        }

        /// <summary>
        /// Clear settings
        /// </summary>
        public void Clear()
        {
            // Leaves Track, TrackDelaySeconds and IsAlertSpeedEnabled unchanged, and
            // IsAlertRadiusEnabled is not reset to its default of true.
            _isEnabled = false;
            IsTrackEnabled = false;
            IsTrackAlertEnabled = false;
            IsLocked = false;
            IsSecureEnabled = false;
            RefreshDelaySeconds = 0;
            AlertDelaySeconds = 0;
            AlertRadius = 0;
            AlertSpeed = 0;
        }

		/// <summary>
        /// Remove instance settings
        /// </summary>
        public void Remove()
        {
            _document = null;
            _mngr = null;
            // With the option flag off, later XML reads and writes do nothing until
            // CreateDataInstance runs again.
            _isTargetEnabled = false; 
            _isOptionEnabled = false;
            _isEnabled = false;
            IsTrackEnabled = false;
            IsTrackAlertEnabled = false;
            IsLocked = false;
            IsSecureEnabled = false;
            RefreshDelaySeconds = 0;
            AlertDelaySeconds = 0;
            AlertRadius = 0;
            AlertSpeed = 0;
        }
    }

}
