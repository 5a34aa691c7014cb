/*
 * Holds a project's real-time clock settings as public fields (daylight flags and sunrise/sunset
 * offsets, coordinates, daylight saving, display formats, time zone and synchronization source)
 * and moves them to and from XML attributes. Constructing it creates a ReferenceRtcData bound to
 * this object and registers that data with the manager's project. WriteToXml appends a new "RTC"
 * element under the node it is given. ReadFromXml expects to be handed that element itself and
 * overwrites only the fields whose attributes are present. Clear returns most fields to their
 * defaults, and Remove drops the references to the manager and the data.
 */
using System;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.Admins
    {
    //=============================================================================
    public class RealTimeClockOptions
        {
        /// <summary>
        /// Owner through which the project is reached; set to null by Remove.
        /// </summary>
        private AdminModelManager _mngr;      // Admin Model Manager
        /// <summary>
        /// Project data object that wraps this instance; created and registered once, in the
        /// constructor.
        /// </summary>
        private ReferenceRtcData _data;

	    public bool IsDaylightEnabled;
	    public bool IsDaylightCalculated;
	    public decimal SunriseOffset;		            // Sunrise time offset in minutes
	    public decimal SunsetOffset;		            // Sunset time offset in minutes

	    public bool IsDaylightSavingTimeEnabled;		// Whether the time should be adjusted for Daylight Saving Time
	    public bool IsFormatYYYMMDD;		            // If true, when displaying the date, ‘Y’ comes first, then ‘M’, then ‘D’
	    public bool IsFormatAMPM;			            // If false, when displaying time, the time is in 24 Hours format
	    public string TimeZoneId;                       // Time zone identification string
        public decimal TimeZoneOffset;		            // Time zone offset in minutes
	    public RealTimeClockSync SyncMode;              // Source for clock synchronization

        /// <summary>
        /// Latitude and Longitude start at -1 rather than 0. They are written out even when never
        /// set, and Clear leaves them untouched.
        /// </summary>
        public decimal Latitude = -1;
        public decimal Longitude = -1;

        //---------------------------------------------------------------------
        public RealTimeClockOptions(AdminModelManager mngr)
            {
            _mngr = mngr;

	        // The data object gets a reference back to this instance and is added to the project
	        // at once, so each construction registers one more data entry.
	        _data = new ReferenceRtcData(this);
	        _mngr.Project.AddData(_data);
            }

        //---------------------------------------------------------------------
        public AdminModelManager Manager
            {
            get
                {
                return _mngr;
                }
            }
        //---------------------------------------------------------------------
        public ReferenceRtcData Data
            {
            get
                {
                return _data;
                }
            }

        //---------------------------------------------------------------------
        public void ReadFromXml(XmlNode xml)
            {
            // A null node leaves every field unchanged.
            if (xml != null)
                {
                // The node must be the element carrying the attributes (the "RTC" element that
                // WriteToXml creates), not its parent. Attributes are looked up by name, so their
                // order in the XML does not matter.
                XmlElement element = xml as XmlElement;
                // Each attribute is optional: when one is absent, its field keeps whatever value
                // it already had. Reading into an object that already holds values therefore mixes
                // old and new values unless Clear runs first.
                XmlAttribute attr = element.Attributes["IsDaylightEnabled"];
                if (attr != null)
                    {
                    IsDaylightEnabled = DataHelper.ParseBoolean(attr.Value);
                    }
                attr = element.Attributes["IsDaylightCalculated"];
                if (attr != null)
                    {
                    IsDaylightCalculated = DataHelper.ParseBoolean(attr.Value);
                    }
                attr = element.Attributes["SunriseOffset"];
                if ((attr != null) &&
                    (attr.Value != null))
                    {
                    SunriseOffset = DataHelper.ParseDecimal(attr.Value);
                    }
                attr = element.Attributes["SunsetOffset"];
                if ((attr != null) &&
                    (attr.Value != null))
                    {
                    SunsetOffset = DataHelper.ParseDecimal(attr.Value);
                    }
                attr = element.Attributes["Latitude"];
                if ((attr != null) &&
                    (attr.Value != null))
                    {
                    Latitude = DataHelper.ParseDecimal(attr.Value);
                    }
                attr = element.Attributes["Longitude"];
                if ((attr != null) &&
                    (attr.Value != null))
                    {
                    Longitude = DataHelper.ParseDecimal(attr.Value);
                    }
                attr = element.Attributes["IsDaylightSavingTimeEnabled"];
                if (attr != null)
                    {
                    IsDaylightSavingTimeEnabled = DataHelper.ParseBoolean(attr.Value);
                    }
                attr = element.Attributes["IsFormatYYYMMDD"];
                if (attr != null)
                    {
                    IsFormatYYYMMDD = DataHelper.ParseBoolean(attr.Value);
                    }
                attr = element.Attributes["IsFormatAMPM"];
                if (attr != null)
                    {
                    IsFormatAMPM = DataHelper.ParseBoolean(attr.Value);
                    }
                attr = element.Attributes["TimeZoneId"];
                if (attr != null)
                    {
                    // The time zone id is taken verbatim, with no parsing or validation against
                    // any list of zones.
                    TimeZoneId = attr.Value;
                    }
                attr = element.Attributes["TimeZoneOffset"];
                if ((attr != null) &&
                    (attr.Value != null))
                    {
                    TimeZoneOffset = DataHelper.ParseDecimal(attr.Value);
                    }
                attr = element.Attributes["SyncMode"];
                // Only a value that exactly matches one of the RealTimeClockSync names is
                // accepted, using a case-sensitive string comparison. A numeric string such as
                // "1", which Enum.Parse alone would take, or a misspelled name leaves SyncMode
                // unchanged.
                if ((attr != null) &&
                    (attr.Value != null) &&
                    Enum.GetNames(typeof(RealTimeClockSync)).Contains(attr.Value))
                    {
                    SyncMode = (RealTimeClockSync) Enum.Parse(typeof(RealTimeClockSync), attr.Value);
                    }
                }
            }
        //---------------------------------------------------------------------
        public void WriteToXml(XmlNode xml)
            {
            // A null parent writes nothing.
            if (xml != null)
                {
                XmlDocument doc = xml.OwnerDocument;
                // A new element is built and appended as a child of the given node, so calling
                // this twice on the same parent yields two RTC elements.
                XmlElement element = doc.CreateElement("RTC");
                XmlNode rtcNode = element;
                XmlAttribute rtcAttr = doc.CreateAttribute("IsDaylightEnabled");
                rtcAttr.Value = DataHelper.ParamBoolean(IsDaylightEnabled);
                rtcNode.Attributes.Append(rtcAttr);
                rtcAttr = doc.CreateAttribute("IsDaylightCalculated");
                rtcAttr.Value = DataHelper.ParamBoolean(IsDaylightCalculated);
                rtcNode.Attributes.Append(rtcAttr);
                rtcAttr = doc.CreateAttribute("SunsetOffset");
                rtcAttr.Value = DataHelper.ParamDecimal(SunsetOffset);
                rtcNode.Attributes.Append(rtcAttr);
                rtcAttr = doc.CreateAttribute("SunriseOffset");
                rtcAttr.Value = DataHelper.ParamDecimal(SunriseOffset);
                rtcNode.Attributes.Append(rtcAttr);
                rtcAttr = doc.CreateAttribute("Latitude");
                rtcAttr.Value = DataHelper.ParamDecimal(Latitude);
                rtcNode.Attributes.Append(rtcAttr);
                rtcAttr = doc.CreateAttribute("Longitude");
                rtcAttr.Value = DataHelper.ParamDecimal(Longitude);
                rtcNode.Attributes.Append(rtcAttr);
                rtcAttr = doc.CreateAttribute("IsDaylightSavingTimeEnabled");
                rtcAttr.Value = DataHelper.ParamBoolean(IsDaylightSavingTimeEnabled);
                rtcNode.Attributes.Append(rtcAttr);
                rtcAttr = doc.CreateAttribute("IsFormatYYYMMDD");
                rtcAttr.Value = DataHelper.ParamBoolean(IsFormatYYYMMDD);
                rtcNode.Attributes.Append(rtcAttr);
                rtcAttr = doc.CreateAttribute("IsFormatAMPM");
                rtcAttr.Value = DataHelper.ParamBoolean(IsFormatAMPM);
                rtcNode.Attributes.Append(rtcAttr);
                // TimeZoneId is the only attribute that can be left out. Every other field is
                // always written, including Latitude and Longitude at their -1 defaults.
                if (TimeZoneId != null)
                    {
                    rtcAttr = doc.CreateAttribute("TimeZoneId");
                    rtcAttr.Value = TimeZoneId;
                    rtcNode.Attributes.Append(rtcAttr);
                    }
                rtcAttr = doc.CreateAttribute("TimeZoneOffset");
                rtcAttr.Value = DataHelper.ParamDecimal(TimeZoneOffset);
                rtcNode.Attributes.Append(rtcAttr);
                rtcAttr = doc.CreateAttribute("SyncMode");
                // SyncMode is stored by enum name, which is the form that ReadFromXml's name check
                // accepts.
                rtcAttr.Value = SyncMode.ToString();
                rtcNode.Attributes.Append(rtcAttr);
                xml.AppendChild(rtcNode);
                }
            }
        //---------------------------------------------------------------------
        public void Clear()
            {
            // Resets everything except Latitude and Longitude, which keep their current values.
            IsDaylightEnabled = false;
            IsDaylightCalculated = false;
            SunriseOffset = 0;
            SunsetOffset = 0;

            IsDaylightSavingTimeEnabled = false;
            IsFormatYYYMMDD = false;
            IsFormatAMPM = false;
            TimeZoneId = null;
            TimeZoneOffset = 0;
            SyncMode = RealTimeClockSync.None;
            }

        //---------------------------------------------------------------------
        public void Remove()
            {
            // After this the object no longer reaches the project. Field values stay as they are,
            // except TimeZoneId.
            _mngr = null;
            _data = null;
            TimeZoneId = null;
            }
        }
    }
