using System;
using System.Linq;
using System.Xml;
using System.IO.Ports;

namespace Seal.Document.Admin
{
    /// <summary>
    /// Gps settings model
    /// </summary>
    public class GpsSettings
    {
        private ProjectDocument _document;
        private AdminModel _mngr;
        private Seal.Document.Data.ReferenceGpsData _data;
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
        /// True if track debug mode enabled
        /// </summary>
        public bool IsTrackDebugEnabled;

        /// <summary>
        /// True if an external antenna will be used
        /// </summary>
        public bool IsExternalAntennaEnabled;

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
        public GpsTrackMode Track;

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
        /// True if the GPS settings are enabled
        /// </summary>
        public bool IsEnabled
        {
            get
            {
               // Reads true only while the target, the option and the user setting are all on.
               return _isTargetEnabled && _isOptionEnabled && _isEnabled;  
            }
            set
            {
                // _data must exist (CreateDataInstance) before this setter is used, because it
                // shows or hides _data.Rtu.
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
        public Seal.Document.Data.ReferenceGpsData Data
        {
            get
            {
               return _data;
            }
        }

        /// <summary>
        /// Create a new instance of the class GpsSettings
        /// </summary>
        public GpsSettings(AdminModel mngr)
        {
            _mngr = mngr;
        }

        /// <summary>
        /// Create the reference data instance
        /// </summary>
        public Seal.Document.Data.ReferenceGpsData CreateDataInstance(Seal.Document.RtuWrappers.AdminGpsWrapper wrapper)
        {
            // The target and option flags are only turned on here, which enables the XML read and
            // write.
            _isTargetEnabled = true; 
            _isOptionEnabled = true;
            _data = new Seal.Document.Data.ReferenceGpsData(this, wrapper);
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
                // Assigns the field, not the property, so loading does not show or hide the data
                // as the GNSS reader does.
                XmlAttribute attr = el.Attributes["IsEnabled"]; if (attr != null) _isEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = el.Attributes["IsTrackEnabled"]; if (attr != null) IsTrackEnabled = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsTrackAlertEnabled"]; if (attr != null) IsTrackAlertEnabled = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsTrackDebugEnabled"]; if (attr != null) IsTrackDebugEnabled = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsExternalAntennaEnabled"]; if (attr != null) IsExternalAntennaEnabled = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsLocked"]; if (attr != null) IsLocked = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsSecureEnabled"]; if (attr != null) IsSecureEnabled = DataHelper.ParseBoolean(attr.Value);
                // An absent attribute keeps the current value, which defaults to true for the
                // radius alert.
                attr = el.Attributes["IsAlertRadiusEnabled"]; if (attr != null) IsAlertRadiusEnabled = DataHelper.ParseBoolean(attr.Value);
                attr = el.Attributes["IsAlertSpeedEnabled"]; if (attr != null) IsAlertSpeedEnabled = DataHelper.ParseBoolean(attr.Value);
                // Only a known enum name is parsed, so an unknown Track value keeps the current
                // mode instead of throwing.
                attr = el.Attributes["Track"]; if (attr != null && attr.Value != null && Enum.GetNames(typeof(GpsTrackMode)).Contains(attr.Value)) Track = (GpsTrackMode)Enum.Parse(typeof(GpsTrackMode), attr.Value);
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
                XmlNode xmlGPS = doc.CreateElement("GPS");

                XmlAttribute attr = doc.CreateAttribute("IsEnabled");
                // The raw flag is saved so the user choice is kept regardless of the target and
                // option state.
                attr.Value = DataHelper.ParamBoolean(_isEnabled); xmlGPS.Attributes.Append(attr);
                
                attr = doc.CreateAttribute("IsTrackEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsTrackEnabled); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsTrackAlertEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsTrackAlertEnabled); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsTrackDebugEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsTrackDebugEnabled); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsExternalAntennaEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsExternalAntennaEnabled); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsLocked");
                attr.Value = DataHelper.ParamBoolean(this.IsLocked); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsSecureEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsSecureEnabled); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsAlertRadiusEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsAlertRadiusEnabled); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("IsAlertSpeedEnabled");
                attr.Value = DataHelper.ParamBoolean(this.IsAlertSpeedEnabled); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("Track");
                attr.Value = this.Track.ToString(); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("RefreshDelay");
                attr.Value = DataHelper.ParamDecimal(this.RefreshDelaySeconds); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("TrackDelay");
                attr.Value = DataHelper.ParamDecimal(this.TrackDelaySeconds); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("AlertDelay");
                attr.Value = DataHelper.ParamDecimal(this.AlertDelaySeconds); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("AlertRadius");
                attr.Value = DataHelper.ParamDecimal(this.AlertRadius); xmlGPS.Attributes.Append(attr);
                attr = doc.CreateAttribute("AlertSpeed");
                attr.Value = DataHelper.ParamDecimal(this.AlertSpeed); xmlGPS.Attributes.Append(attr);

                // Each call appends a new GPS child, so repeated writes to one node duplicate it.
                xml.AppendChild(xmlGPS);
            }
        }

        /// <summary>
        /// Clear settings
        /// </summary>
        public void Clear()
        {
            // Track, TrackDelaySeconds, IsAlertRadiusEnabled and IsAlertSpeedEnabled keep their
            // values.
            _isEnabled = false;
            IsTrackEnabled = false;
            IsTrackAlertEnabled = false;
            IsTrackDebugEnabled = false;
            IsExternalAntennaEnabled = false;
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
            _isTargetEnabled = false; 
            // With the option off, ReadFromXml and WriteToXml do nothing until CreateDataInstance
            // runs again.
            _isOptionEnabled = false;
            _isEnabled = false;
            IsTrackEnabled = false;
            IsTrackAlertEnabled = false;
            IsTrackDebugEnabled = false;
            IsExternalAntennaEnabled = false;
            IsLocked = false;
            IsSecureEnabled = false;
            RefreshDelaySeconds = 0;
            AlertDelaySeconds = 0;
            AlertRadius = 0;
            AlertSpeed = 0;
        }
    }

}
