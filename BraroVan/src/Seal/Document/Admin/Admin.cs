using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Seal.Document.Common;
using Seal.Document.Widget;
using Seal.Elements;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;

using CheckACLs = Seal.Document.Authorization.CheckAccessControls;
using PermissionType = Seal.Document.Authorization.ContentAccessControl.PermissionType;

using IxvaBex;
using Seal.Document.Common.UI;
using Seal.Connectivity;
using Seal.Document.RtuWrappers;
using Seal.Document.Data;

namespace Seal.Document.Admin
{
    /// <summary>
    /// Object holding the time settings.
    /// </summary>
    public class RtcSettings
    {
        private AdminModel _mngr;
        private Seal.Document.Data.ReferenceRtcData _data;

        /// <summary>
        /// Gets or sets a value indicating whether daylight saving time is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if daylight saving time is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsDaylightSavingTimeEnabled = true;

        /// <summary>
        /// Gets the admin model instance associated to this object.
        /// </summary>
        /// <value>
        /// The admin model.
        /// </value>
        public AdminModel Manager { get { return _mngr; } }

        /// <summary>
        /// Gets the version of the reference on the device.
        /// </summary>
        public uint Version
        {
            get
            {
                // With no device reference yet, the version reads as 0.
                if (_data != null && _data.Rtu != null)
                {
                    return _data.Rtu.Version;
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the instance of the data associated to this device.
        /// </summary>
        /// <value></value>
        public Seal.Document.Data.ReferenceRtcData Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Is daylight timer active
        /// </summary>
        public bool IsDaylightEnabled;

        /// <summary>
        /// Was the daylight timer values calculated
        /// </summary>
        public bool IsDaylightCalculated;

        /// <summary>
        /// Sunrise timer offset
        /// </summary>
        public decimal SunriseOffset;

        /// <summary>
        /// Sunset timer offset
        /// </summary>
        public decimal SunsetOffset;

        /// <summary>
        /// String Id of the currently selected time-zone
        /// </summary>
        public string TimeZoneId = "W. Europe Standard Time";

        /// <summary>
        /// Offset in hours to GMT (UTC) this is required in some daylight timer calculations
        /// </summary>
        public decimal TimeZoneOffset = 4;

        /// <summary>
        /// Geographic latitude of this place (required by timer daylight) in degree
        /// </summary>
        public decimal Latitude = -1;

        /// <summary>
        /// Geographic longitude of this place (required by timer daylight) in degree
        /// </summary>
        public decimal Longitude = -1;

        /// <summary>
        /// Date time format, if true the DD MM YYYY, else MM DD YYYY
        /// </summary>
        public bool IsFormatYYYMMDD;

        /// <summary>
        /// Format in two parts 12 hours, else one 24 hours per day
        /// </summary>
        public bool IsFormatAMPM;

        /// <summary>
        /// Do the RTC become synchronised at start or when the wall clock display changes its minute value
        /// </summary>
        public bool IsSyncInit = true;

        /// <summary>
        /// Enable timer-delay for various timer-actions
        /// </summary>
        public bool IsTimerDelayEnabled = true;

        /// <summary>
        /// Synchronisation mode of the real time clock
        /// </summary>
        public RealTimeClockSync SyncMode;

        /// <summary>
        /// Number of minutes to set the time backward
        /// </summary>
        public decimal TimerOffActionDelay;

        /// <summary>
        /// Number of minutes to set the time forward
        /// </summary>
        public decimal TimerOnActionDelay;

        /// <summary>
        /// Initializes a new instance of the <see cref="RtcSettings"/> class.
        /// </summary>
        /// <param name="mngr">The manager.</param>
        public RtcSettings(AdminModel mngr)
        {
            _mngr = mngr;
        }

        /// <summary>
        /// Creates a new instance of the real-time settings data object with the reference on the device.
        /// </summary>
        /// <param name="wrapper">The real time clock wrapper.</param>
        /// <returns></returns>
        public Seal.Document.Data.ReferenceRtcData CreateDataInstance(AdminRtcWrapper wrapper)
        {
            // Each call replaces the previous data instance held by this object.
            _data = new ReferenceRtcData(this, wrapper);
            return _data;
        }

        #region XML read/write
        /// <summary>
        /// Reads from XML.
        /// </summary>
        /// <param name="xml">The XML Node.</param>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                // The node must be an element. Other node types make the cast yield null.
                var rtc = xml as XmlElement;

                XmlAttribute att;
                att = rtc.Attributes["IsDaylightSavingTimeEnabled"];
                if (att != null)
                {
                    IsDaylightSavingTimeEnabled = DataHelper.ParseBoolean(att.Value);
                }

                att = rtc.Attributes["IsFormatYYYMMDD"];
                if (att != null)
                {
                    IsFormatYYYMMDD = DataHelper.ParseBoolean(att.Value);
                }

                att = rtc.Attributes["IsFormatAMPM"];
                if (att != null)
                {
                    IsFormatAMPM = DataHelper.ParseBoolean(att.Value);
                }

                att = rtc.Attributes["SyncInit"];
                if (att != null)
                {
                    IsSyncInit = DataHelper.ParseBoolean(att.Value);
                }

                att = rtc.Attributes["SyncMode"];
                // SyncMode is changed only when the text is exactly one of the enum names.
                // Otherwise the previous value stays.
                if (att != null && att.Value != null && Enum.GetNames(typeof(RealTimeClockSync)).Contains(att.Value))
                {
                    SyncMode = (RealTimeClockSync)Enum.Parse(typeof(RealTimeClockSync), att.Value);
                }

                att = rtc.Attributes["IsTimerDelayEnabled"];
                if (att != null)
                {
                    IsTimerDelayEnabled = DataHelper.ParseBoolean(att.Value);
                }

                att = rtc.Attributes["TimerOffActionDelay"];
                if (att != null && att.Value != null)
                {
                    TimerOffActionDelay = DataHelper.ParseDecimal(att.Value);
                }

                att = rtc.Attributes["TimerOnActionDelay"];
                if (att != null && att.Value != null)
                {
                    TimerOnActionDelay = DataHelper.ParseDecimal(att.Value);
                }

                // The time-zone and daylight elements are read after the attributes. Both are
                // found among all descendants of this node.
                readXmlTimezone(xml);
                readXmlDaylight(xml);
            }
        }
        /// <summary>
        /// Writes to XML.
        /// </summary>
        /// <param name="xml">The XML Node.</param>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                var doc = xml.OwnerDocument;

                // A new RTC element is appended on every call, so writing twice into the same
                // parent produces two RTC elements.
                XmlNode attR = doc.CreateElement("RTC");
                XmlAttribute att;
                att = doc.CreateAttribute("IsDaylightSavingTimeEnabled");
                att.Value = DataHelper.ParamBoolean(IsDaylightSavingTimeEnabled);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("IsFormatYYYMMDD");
                att.Value = DataHelper.ParamBoolean(IsFormatYYYMMDD);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("IsFormatAMPM");
                att.Value = DataHelper.ParamBoolean(IsFormatAMPM);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("SyncInit");
                att.Value = DataHelper.ParamBoolean(IsSyncInit);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("SyncMode");
                att.Value = SyncMode.ToString();
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("IsTimerDelayEnabled");
                att.Value = DataHelper.ParamBoolean(IsTimerDelayEnabled);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("TimerOffActionDelay");
                att.Value = DataHelper.ParamDecimal(TimerOffActionDelay);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("TimerOnActionDelay");
                att.Value = DataHelper.ParamDecimal(TimerOnActionDelay);
                attR.Attributes.Append(att);

                // TIMEZONE and DAYLIGHT become children of RTC, which is where ReadFromXml looks
                // for them.
                writeXmlTimezone(attR);
                writeXmlDaylight(attR);

                xml.AppendChild(attR);
            }
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            IsDaylightEnabled = false;
            IsDaylightCalculated = false;
            SunriseOffset = 0;
            SunsetOffset = 0;
            // Clear sets DST off, although the field starts out enabled. Latitude, longitude and
            // the timer delays keep their values.
            IsDaylightSavingTimeEnabled = false;
            IsFormatYYYMMDD = false;
            IsFormatAMPM = false;
            TimeZoneId = null;
            TimeZoneOffset = 0;
            // Sync at start stays on after Clear, matching its initial value.
            IsSyncInit = true;
            SyncMode = RealTimeClockSync.None;
        }
        #endregion

        public void Remove()
        {
            _mngr = null;
            _data = null;
            TimeZoneId = null;
        }
        
        #region private methods
        private void readXmlTimezone(XmlNode xml)
        {
            if (xml != null)
            {
                XmlNodeList nodeL = ((XmlElement)xml).GetElementsByTagName("TIMEZONE");
                // Only the first TIMEZONE element is used. Missing attributes keep the current
                // values.
                if (nodeL != null && nodeL[0] != null)
                {
                    var timeNodes = nodeL[0] as XmlElement;
                    XmlAttribute att;
                    att = timeNodes.Attributes["Id"];
                    if (att != null)
                    {
                        TimeZoneId = att.Value;
                    }

                    att = timeNodes.Attributes["Offset"];
                    if (att != null && att.Value != null)
                    {
                        TimeZoneOffset = DataHelper.ParseDecimal(att.Value);
                    }
                }
            }
        }

        private void writeXmlTimezone(XmlNode xml)
        {
            if (xml != null)
            {
                var doc = xml.OwnerDocument;

                XmlNode attR = doc.CreateElement("TIMEZONE");
                XmlAttribute att;
                // The Id attribute is left out when no time zone is set, e.g. after Clear. Reading
                // then keeps the current TimeZoneId.
                if (TimeZoneId != null)
                {
                    att = doc.CreateAttribute("Id");
                    att.Value = TimeZoneId;
                    attR.Attributes.Append(att);
                }

                att = doc.CreateAttribute("Offset");
                att.Value = DataHelper.ParamDecimal(TimeZoneOffset);
                attR.Attributes.Append(att);

                xml.AppendChild(attR);
            }
        }

        private void readXmlDaylight(XmlNode xml)
        {
            if (xml != null)
            {
                XmlNodeList nodeL = ((XmlElement)xml).GetElementsByTagName("DAYLIGHT");
                // Only the first DAYLIGHT element is read. Absent attributes keep the defaults,
                // e.g. -1 for latitude and longitude.
                if (nodeL != null && nodeL[0] != null)
                {
                    var dayNodes = nodeL[0] as XmlElement;
                    XmlAttribute att;
                    att = dayNodes.Attributes["IsEnabled"];
                    if (att != null)
                    {
                        IsDaylightEnabled = DataHelper.ParseBoolean(att.Value);
                    }

                    att = dayNodes.Attributes["IsCalculated"];
                    if (att != null)
                    {
                        IsDaylightCalculated = DataHelper.ParseBoolean(att.Value);
                    }

                    att = dayNodes.Attributes["SunriseOffset"];
                    if (att != null && att.Value != null)
                    {
                        SunriseOffset = DataHelper.ParseDecimal(att.Value);
                    }

                    att = dayNodes.Attributes["SunsetOffset"];
                    if (att != null && att.Value != null)
                    {
                        SunsetOffset = DataHelper.ParseDecimal(att.Value);
                    }

                    att = dayNodes.Attributes["Latitude"];
                    if (att != null && att.Value != null)
                    {
                        Latitude = DataHelper.ParseDecimal(att.Value);
                    }

                    att = dayNodes.Attributes["Longitude"];
                    if (att != null && att.Value != null)
                    {
                        Longitude = DataHelper.ParseDecimal(att.Value);
                    }
                }
            }
        }

        private void writeXmlDaylight(XmlNode xml)
        {
            if (xml != null)
            {
                var doc = xml.OwnerDocument;

                XmlNode attR = doc.CreateElement("DAYLIGHT");
                XmlAttribute att;
                att = doc.CreateAttribute("IsEnabled");
                att.Value = DataHelper.ParamBoolean(IsDaylightEnabled);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("IsCalculated");
                att.Value = DataHelper.ParamBoolean(IsDaylightCalculated);
                attR.Attributes.Append(att);

                // Attribute order differs from the read order, but the values are looked up by
                // name, so order does not matter.
                att = doc.CreateAttribute("SunsetOffset");
                att.Value = DataHelper.ParamDecimal(SunsetOffset);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("SunriseOffset");
                att.Value = DataHelper.ParamDecimal(SunriseOffset);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("Latitude");
                att.Value = DataHelper.ParamDecimal(Latitude);
                attR.Attributes.Append(att);

                att = doc.CreateAttribute("Longitude");
                att.Value = DataHelper.ParamDecimal(Longitude);
                attR.Attributes.Append(att);

                xml.AppendChild(attR);
            }
        }
        #endregion
    }

    /// <summary>
    /// Object associated to a User
    /// </summary>
    public class User
    {
        private AdminModel _mngr;
        private Seal.Document.Data.ReferenceUserData _data;
        private bool _isLocked;
        private DataNameTopic _nametopic;
        private string _label;
        private string _description;
        private string _shortdescription;
        private string _longdescription;
        private bool _phoneAddContryPrefix = true;
        private string _phoneCountryPrefix;
        private string _phone;
        private string _email;
        private UserProfile _profile;

        /// <summary>
        /// Gets the Permission flag of the associated <see cref="Seal.Document.Admin.UserProfile"/>.
        /// </summary>
        public uint GroupFlags
        {
            get
            {
                // A user without a profile gets the manager's default flags instead of none.
                if (_profile != null)
                {
                    return _profile.Flags;
                }
                else
                {
                    return AdminModel.DefaultFlags;
                }
            }
        }

        /// <summary>
        /// Gets the EMail notification Permission flag of the associated <see cref="Seal.Document.Admin.UserProfile"/>.
        /// </summary>
        public uint NotifyGroupFlags
        {
            get
            {
                // Without a profile, notifications also fall back to the default flags.
                if (_profile != null)
                {
                    return _profile.NotifyFlags;
                }
                else
                {
                    return AdminModel.DefaultFlags;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is locked.
        /// </summary>
        /// <value><c>true</c> if this instance is locked; otherwise, <c>false</c>.</value>
        public bool IsLocked { get { return _isLocked; } }

        /// <summary>
        /// Gets the instance of the data associated to this device.
        /// </summary>
        /// <value></value>
        public Seal.Elements.IElementData Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Gets the type of name topic associated.
        /// </summary>
        /// <value>
        /// The name of the type.
        /// </value>
        public string TypeName
        {
            get
            {
                return _nametopic.ClassName;
            }
        }

        /// <summary>
        /// The index of the topic.
        /// </summary>
        public int Index
        {
            get
            {
                return _nametopic.Index;
            }
        }
        /// <summary>
        /// Gets the name of the User.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get
            {
                return _nametopic.Name;
            }
        }

        /// <summary>
        /// Gets or sets the label of the User.
        /// </summary>
        /// <value>
        /// The label.
        /// </value>
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                // Any change to the label clears both cached descriptions so they are rebuilt on
                // next read.
                if (value != Label)
                {
                    _label = value;
                    _shortdescription = null;
                    _longdescription = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the country prefix is added to the phone number when a notification is processed
        /// </summary>
        /// <value>
        /// <c>true</c> to add the country prefix; otherwise, <c>false</c>.
        /// </value>
        public bool AddPhoneCountryPrefix
        {
            get { return _phoneAddContryPrefix; }
            set
            {
                _phoneAddContryPrefix = value;
            }
        }

        /// <summary>
        /// Gets or sets the phone country prefix of the user
        /// </summary>
        /// <value>
        /// The phone country prefix.
        /// </value>
        public string PhoneCountryPrefix
        {
            get { return _phoneCountryPrefix; }
            set
            {
                _phoneCountryPrefix = value;
            }
        }

        /// <summary>
        /// Gets or sets the phone of the User.
        /// </summary>
        /// <value>
        /// The phone.
        /// </value>
        public string PhoneNumber
        {
            get { return _phone; }
            set
            {
                _phone = value;
            }
        }


        /// <summary>
        /// Gets or sets the email addresses separated by a semi-colon of the User.
        /// </summary>
        /// <value>
        /// The email addresses.
        /// </value>
        public string EmailAddress
        {
            get { return _email; }
            set
            {
                _email = value;
            }
        }

        /// <summary>
        /// Gets or sets the description of the User.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Changing the description invalidates both cached descriptions.
                if (value != _description)
                {
                    _description = value;
                    _shortdescription = null;
                    _longdescription = null;
                }
            }
        }

        /// <summary>
        /// Gets the short description of the User (mainly for WEB display).
        /// </summary>
        /// <value>
        /// The short description.
        /// </value>
        public string ShortDescription
        {
            get
            {
                // The text is built lazily and cached until the label or description changes. It
                // falls back to the label when there is no description.
                if (_shortdescription == null)
                {
                    if (_description != null)
                    {
                        _shortdescription = string.Format(Seal.Properties.Resources.FormatUserShortDescription, _description);
                    }
                    else
                    {
                        _shortdescription = string.Format(Seal.Properties.Resources.FormatUserShortDescription, _label);
                    }
                }
                return _shortdescription;
            }
        }

        /// <summary>
        /// Gets the long description of the User (mainly for Editor display: Class + Object + Description).
        /// </summary>
        /// <value>
        /// The long description.
        /// </value>
        public string LongDescription
        {
            get
            {
                // The profile label takes precedence over the user label. "UNDEF" stands in for a
                // missing description.
                if (_longdescription == null)
                {
                    if (_profile != null)
                    {
                        if (_description != null)
                        {
                            _longdescription = string.Format(Seal.Properties.Resources.FormatUserLongDescription, _profile.Label, _description);
                        }
                        else
                        {
                            _longdescription = string.Format(Seal.Properties.Resources.FormatUserLongDescription, _profile.Label, "UNDEF");
                        }
                    }
                    else if (_description != null)
                    {
                        _longdescription = string.Format(Seal.Properties.Resources.FormatUserLongDescription, _label, _description);
                    }
                    else
                    {
                        _longdescription = string.Format(Seal.Properties.Resources.FormatUserLongDescription, _label, "UNDEF");
                    }
                }
                return _longdescription;
            }
        }

        /// <summary>
        /// Gets or sets the profile of the User.
        /// </summary>
        /// <value>
        /// The profile.
        /// </value>
        public UserProfile Profile
        {
            get
            {
                return _profile;
            }
            set
            {
                // The long description depends on the profile label, so a new profile clears the
                // caches.
                if (value != _profile)
                {
                    _profile = value;
                    _shortdescription = null;
                    _longdescription = null;
                }
            }
        }

        /// <summary>
        /// Gets the User list wrapper of the device.
        /// </summary>
        /// <value>
        /// The rtu.
        /// </value>
        public AdminUserListWrapper Rtu { get { return _mngr.UsersWrapper; } }

        #region Creators
        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        /// <param name="mngr">The manager.</param>
        /// <param name="locked">if set to <c>true</c> [locked].</param>
        /// <param name="label">The label.</param>
        /// <param name="description">The description.</param>
        /// <param name="phone">The phone.</param>
        /// <param name="email">The email.</param>
        public User(AdminModel mngr, bool locked, string label, string description, string phone, string email)
        {
            // The name topic exists even without a manager. With a null manager, no index, data
            // reference or field values are set.
            _nametopic = new DataNameTopic("USR");

            // Only with a manager is the user registered as document data. Without one, the user
            // stays detached from the document.
            if (mngr != null)
            {
                _mngr = mngr;
                // The index is taken from the shared counter and the counter is then incremented,
                // so the next user gets the following number.
                _nametopic.Index = _mngr.UserNextId++;

                _label = label;
                _description = description;
                _phoneAddContryPrefix = true;
                _phoneCountryPrefix = null;
                _phone = phone;
                _email = email;
                _isLocked = locked;

                _data = new ReferenceUserData(this);
                // This registers the reference data with the document. Remove() takes it out
                // again.
                _mngr.Document.AddData(_data);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class from the XmlNode definition.
        /// </summary>
        /// <param name="mngr">The manager.</param>
        /// <param name="xml">The XML node.</param>
        public User(AdminModel mngr, XmlNode xml)
        {
            _nametopic = new DataNameTopic("USR");

            if (mngr != null && xml != null)
            {
                _mngr = mngr;
                XmlElement el = xml as XmlElement;
                XmlAttribute att;
                att = el.Attributes["Name"];
                // A parsable Name keeps its stored index. An unreadable Name gets a new index from
                // the counter instead.
                if (att != null && att.Value != null && _nametopic.ParseIndex(att.Value))
                {
                    // This raises the id counter past any loaded index, e.g. loading USR index 7
                    // while the counter is 2 sets it to 8, so new users cannot collide.
                    if (_nametopic.Index >= _mngr.UserNextId)
                    {
                        _mngr.UserNextId = _nametopic.Index + 1;
                    }
                }
                else
                {
                    _nametopic.Index = _mngr.UserNextId++;
                }

                att = el.Attributes["Label"];
                if (att != null)
                {
                    _label = att.Value;
                }

                att = el.Attributes["AddCountryPrefix"];
                if (att != null)
                {
                    _phoneAddContryPrefix = DataHelper.ParseBoolean(att.Value);
                }

                att = el.Attributes["CountryPrefix"];
                if (att != null)
                {
                    _phoneCountryPrefix = att.Value;
                }

                att = el.Attributes["Phone"];
                if (att != null)
                {
                    _phone = att.Value;
                }

                att = el.Attributes["Email"];
                if (att != null)
                {
                    _email = att.Value;
                }

                att = el.Attributes["Profile"];
                if (att != null)
                {
                    // The profile is resolved by name through the manager. Profiles must therefore
                    // be loaded before users for this lookup to find them.
                    _profile = _mngr.GetUserProfile(att.Value);
                }

                att = el.Attributes["Lock"];
                if (att != null)
                {
                    _isLocked = DataHelper.ParseBoolean(att.Value);
                }

                // GetElementsByTagName searches all descendants, and only the first DESCRIPTION
                // element is used.
                XmlNodeList nodeL = el.GetElementsByTagName("DESCRIPTION");
                if (nodeL != null && nodeL[0] != null)
                {
                    // InnerText drops any markup inside DESCRIPTION and keeps only its text.
                    _description = nodeL[0].InnerText;
                }

                // The data reference is created only after all attributes are read, so it sees the
                // loaded label, profile and description.
                _data = new ReferenceUserData(this);
                _mngr.Document.AddData(_data);
            }
        }
        #endregion

        public void UpdateIndex()
        {
        }

        /// <summary>
        /// Sets the profile of the User thanks its name;
        /// </summary>
        /// <param name="profilename">Name of the profile.</param>
        public void SetProfileFromName(string profilename)
        {
            // This is the same as setting Profile, but the caches are cleared even if the profile
            // is unchanged. An unknown name gives whatever the manager returns for it.
            _profile = _mngr.GetUserProfile(profilename);
            _shortdescription = null;
            _longdescription = null;
        }

        /// <summary>
        /// Adds this User to the GridView control.
        /// </summary>
        /// <param name="gridview">The GridView control.</param>
        public void AddToGridView(DataGridView gridview)
        {
            // The row Tag holds this user so grid events can map a row back to its object.
            int idx = gridview.Rows.Add();
            gridview.Rows[idx].Tag = this;
            updateGridViewRow(gridview, idx);
        }

        /// <summary>
        /// Updates the grid view row.
        /// </summary>
        /// <param name="gridview">The gridview.</param>
        /// <param name="idx">The index.</param>
        public void UpdateGridViewRow(DataGridView gridview, int idx)
        {
            gridview.Rows[idx].Tag = this;
            updateGridViewRow(gridview, idx);
        }

        #region XML read/write
        /// <summary>
        /// Writes the to XML.
        /// </summary>
        /// <param name="xml">The XML node.</param>
        public void WriteToXml(XmlNode xml)
        {
            // Users with a negative index or no label are not written at all.
            if (xml != null && _nametopic.Index >= 0 && _label != null)
            {
                XmlDocument doc = xml.OwnerDocument;

                XmlElement attr = doc.CreateElement("USER");
                XmlNode attR = attr;
                XmlAttribute att;
                att = doc.CreateAttribute("Name");
                att.Value = _nametopic.Name;
                attr.Attributes.Append(att);

                att = doc.CreateAttribute("Label");
                att.Value = _label;
                attr.Attributes.Append(att);

                // The prefix settings are written only together with a phone number. A user
                // without a phone loses its AddCountryPrefix and CountryPrefix values on save.
                if (_phone != null)
                {
                    att = doc.CreateAttribute("AddCountryPrefix");
                    att.Value = DataHelper.ParamBoolean(_phoneAddContryPrefix);
                    attr.Attributes.Append(att);

                    att = doc.CreateAttribute("CountryPrefix");
                    att.Value = _phoneCountryPrefix;
                    attr.Attributes.Append(att);

                    att = doc.CreateAttribute("Phone");
                    att.Value = _phone;
                    attr.Attributes.Append(att);
                }

                if (_email != null)
                {
                    att = doc.CreateAttribute("Email");
                    att.Value = _email;
                    attr.Attributes.Append(att);
                }

                // Only the profile name is saved. On load it is looked up again through the
                // manager.
                if (_profile != null)
                {
                    att = doc.CreateAttribute("Profile");
                    att.Value = _profile.Name;
                    attr.Attributes.Append(att);
                }

                att = doc.CreateAttribute("Lock");
                att.Value = DataHelper.ParamBoolean(_isLocked);
                attr.Attributes.Append(att);

                // The description goes into a child element, matching what the XML constructor
                // reads back.
                if (_description != null)
                {
                    var desc = doc.CreateElement("DESCRIPTION");
                    desc.InnerText = _description;
                    attR.AppendChild(desc);
                }
                xml.AppendChild(attR);
            }
        }

        #endregion

        /// <summary>
        /// Removes this instance.
        /// </summary>
        public void Remove()
        {
            // The data is removed from the document before it is released, so the document keeps
            // no reference to a removed user.
            if (_data != null)
            {
                _mngr.Document.RemoveData(_data);
                _data.Remove();
                _data = null;
            }

            if (_nametopic != null)
            {
                _nametopic.Remove();
                _nametopic = null;
            }

            _label = null;
            _phone = null;
            _email = null;
            _description = null;
            _shortdescription = null;
            _longdescription = null;
            _mngr = null;

            _profile = null; 
        }

        #region Private methods
        private void updateGridViewRow(DataGridView gridview, int idx)
        {
            // The first cell shows a one-based row number, e.g. row index 0 shows "1", not the
            // user index.
            int i = idx + 1;
            gridview.Rows[idx].Cells[0].Value = i.ToString();
            if (_profile != null)
            {
                gridview.Rows[idx].Cells[1].Value = _profile.Label;
            }
            else
            {
                // "None" marks a user with no profile in the grid.
                gridview.Rows[idx].Cells[1].Value = "None";
            }

            gridview.Rows[idx].Cells[2].Value = _label;
            gridview.Rows[idx].Cells[3].Value = _phone;
            gridview.Rows[idx].Cells[4].Value = _email;
        }
        #endregion

    }

    /// <summary>
    /// Object associated to a User Group
    /// </summary>
    public class UserGroup
    {
        private uint _flag;
        private AdminModel _mngr;
        private bool _isLocked;
        private bool _isExec;

        private DataNameTopic _nametopic;
        private string _label;
        private string _description;

        #region Creator
        /// <summary>
        /// Initializes a new instance of the <see cref="UserGroup"/> class.
        /// </summary>
        /// <param name="mngr">The manager.</param>
        /// <param name="locked">if set to <c>true</c> [locked].</param>
        /// <param name="label">The label.</param>
        /// <param name="description">The description.</param>
        public UserGroup(AdminModel mngr, bool locked, string label, string description)
        {
            // Group names use the "GRP" topic, with "USR" passed as its second argument.
            _nametopic = new DataNameTopic("GRP", "USR");

            if (mngr != null)
            {
                _mngr = mngr;
                _nametopic.Index = _mngr.UserGroupNextId++;
                // This takes the next free single-bit flag from the manager, so each group created
                // in the same session has a distinct bit.
                _flag = _mngr.UserGroupNextFlag;
                _isExec = _flag == AdminModel.ExecFlag;
                // This advances the shared flag so the next group gets the following bit, e.g. 4
                // becomes 8.
                _mngr.UserGroupNextFlag = _mngr.UserGroupNextFlag << 1; //New flags
                _label = label;
                _description = description;
                _isLocked = locked;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserGroup"/> class from the XmlNode definition.
        /// </summary>
        /// <param name="mngr">The manager.</param>
        /// <param name="xml">The XML node.</param>
        public UserGroup(AdminModel mngr, XmlNode xml)
        {
            _nametopic = new DataNameTopic("GRP", "USR");

            if (mngr != null && xml != null)
            {
                _mngr = mngr;
                XmlElement el = xml as XmlElement;

                // Flags are not stored in the XML, so each group gets the next free bit in load
                // order. Reordering GROUP elements in the file changes which permission bit a
                // group owns.
                _flag = _mngr.UserGroupNextFlag;
                // The exec (admin) status comes only from the bit position assigned here, never
                // from an XML attribute.
                _isExec = _flag == AdminModel.ExecFlag;
                // Shifting left leaves exactly one bit for the next group, e.g. 1, 2, 4, 8. After
                // the bit 0x80000000 has been handed out, the next shift yields 0.
                _mngr.UserGroupNextFlag = _mngr.UserGroupNextFlag << 1; //New flags

                XmlAttribute att;
                att = el.Attributes["Name"];
                // A parsable Name keeps its stored index. Otherwise a fresh index is drawn so the
                // group still gets a unique name.
                if (att != null && att.Value != null && _nametopic.ParseIndex(att.Value))
                {
                    // This keeps the id counter above every loaded index, e.g. reading index 5
                    // when the counter is 3 moves it to 6, so later groups never reuse 5.
                    if (_nametopic.Index >= _mngr.UserGroupNextId)
                    {
                        _mngr.UserGroupNextId = _nametopic.Index + 1;
                    }
                }
                else
                {
                    _nametopic.Index = _mngr.UserGroupNextId++;
                }

                att = el.Attributes["Label"];
                if (att != null)
                {
                    _label = att.Value;
                }

                att = el.Attributes["Lock"];
                if (att != null)
                {
                    _isLocked = DataHelper.ParseBoolean(att.Value);
                }

                XmlNodeList nodeL = el.GetElementsByTagName("DESCRIPTION");
                if (nodeL != null && nodeL[0] != null)
                {
                    _description = nodeL[0].InnerText;
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets the group flag.
        /// </summary>
        /// <value>
        /// The flags.
        /// </value>
        public uint Flag
        {
            get
            {
                return _flag;
            }
        }


        /// <summary>
        /// Gets a value indicating whether this instance is locked.
        /// </summary>
        /// <value><c>true</c> if this instance is locked; otherwise, <c>false</c>.</value>
        public bool IsLocked { get { return _isLocked; } }

        /// <summary>
        /// Gets a Boolean value indicating whether this group is Admin user.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is admin; otherwise, <c>false</c>.
        /// </value>
        public bool IsAdmin { get { return _isExec; } }

        /// <summary>
        /// Gets the name of the topic.
        /// </summary>
        /// <value>
        /// The name of the topic.
        /// </value>
        public string Name
        {
            get
            {
                return _nametopic.Name;
            }
        }


        /// <summary>
        /// Gets or sets the label of the topic.
        /// </summary>
        /// <value>
        /// The label.
        /// </value>
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
            }
        }

        /// <summary>
        /// Gets or sets the description of the topic.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Updates the flags with the next and shift it
        /// </summary>
        public void UpdateFlags()
        {
            // This reassigns this group's bit from the shared counter and advances it. Calling it
            // for every group in sequence renumbers the bits in that order.
            _flag = _mngr.UserGroupNextFlag;
            _isExec = _flag == AdminModel.ExecFlag;
            _mngr.UserGroupNextFlag = _mngr.UserGroupNextFlag << 1;
        }

        /// <summary>
        /// Adds this group to the GridView control.
        /// </summary>
        /// <param name="gridview">The GridView control.</param>
        public void AddToGridView(DataGridView gridview)
        {
            // Removed or unlabelled groups are not added to the grid. Remove() nulls the manager
            // and name topic, which blocks this.
            if (_mngr != null && _nametopic != null && _label != null)
            {
                int idx = gridview.Rows.Add();
                gridview.Rows[idx].Tag = this;
                updateGridViewRow(gridview, idx);
            }
        }

        /// <summary>
        /// Updates the grid view row.
        /// </summary>
        /// <param name="gridview">The gridview.</param>
        /// <param name="idx">The index of the gridview row.</param>
        public void UpdateGridViewRow(DataGridView gridview, int idx)
        {
            // A removed group leaves the row unchanged rather than clearing it.
            if (_mngr != null && _nametopic != null && _label != null)
            {
                gridview.Rows[idx].Tag = this;
                updateGridViewRow(gridview, idx);
            }
        }

        #region XML read/write

        /// <summary>
        /// Writes the to XML.
        /// </summary>
        /// <param name="xml">The XML node.</param>
        public void WriteToXml(XmlNode xml)
        {
            // Groups without a label are skipped on save.
            if (xml != null && _label != null)
            {
                XmlDocument doc = xml.OwnerDocument;

                XmlElement attr = doc.CreateElement("GROUP");
                XmlNode attR = attr;
                XmlAttribute att;
                att = doc.CreateAttribute("Name");
                att.Value = _nametopic.Name;
                attr.Attributes.Append(att);

                att = doc.CreateAttribute("Label");
                att.Value = _label;
                attr.Attributes.Append(att);

                att = doc.CreateAttribute("Lock");
                att.Value = DataHelper.ParamBoolean(_isLocked);
                attr.Attributes.Append(att);

                if (_description != null)
                {
                    var desc = doc.CreateElement("DESCRIPTION");
                    desc.InnerText = _description;
                    attR.AppendChild(desc);
                }
                xml.AppendChild(attR);
            }
        }

        #endregion

        /// <summary>
        /// Removes this instance.
        /// </summary>
        public void Remove()
        {
            _mngr = null;

            if (_nametopic != null)
            {
                _nametopic.Remove();
                _nametopic = null;
            }

            _label = null;
            _description = null;
            _flag = 0;
        }

        #region private
        private void updateGridViewRow(DataGridView gridview, int idx)
        {
            // The first cell is the one-based row position, e.g. idx 2 shows "3".
            int i = idx + 1;
            gridview.Rows[idx].Cells[0].Value = i.ToString();
            gridview.Rows[idx].Cells[1].Value = _label;
            gridview.Rows[idx].Cells[2].Value = _description;
        }
        #endregion
    }
}
