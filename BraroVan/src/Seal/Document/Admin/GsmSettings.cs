/*
 * Holds one device's GSM modem settings in public fields, behind three flags, and saves them to
 * and loads them from XML. CreateDataInstance must run first. It sets the target and option flags,
 * copies the audio option from the wrapper and builds a ReferenceGsmData bound to this instance.
 * Until then the option flag is false, so ReadFromXml and WriteToXml do nothing. WriteToXml
 * appends a GSM element with SIM, OPERATOR, CSCA, CREDIT, APN and THRESHOLDS children, and
 * ReadFromXml reads that GSM element back. Clear resets values but keeps the object bound, while
 * Remove also drops the manager and data.
 */
using System;
using System.Linq;
using System.Xml;
using Seal.Document;
using Seal.Document.RtuWrappers;
using Seal.Document.Data;
using Seal.Document.Admin;

using Seal.Workspace.PhoneOperators;

namespace Seal.Document.Admin
{
    /// <summary>
    /// Owned by an AdminModel and linked both ways with a ReferenceGsmData. Most settings are plain
    /// public fields, and only the enable flags go through properties.
    /// </summary>
    public class GsmSettings
    {
        /// <summary>
        /// Set only by the constructor and cleared by Remove. IsOptionGpsEnabled reads it, so after
        /// Remove that property returns false.
        /// </summary>
        AdminModel _mngr;
        /// <summary>
        /// Created by CreateDataInstance and read by Version. Each CreateDataInstance call replaces
        /// it with a new object, and Remove sets it to null.
        /// </summary>
        Seal.Document.Data.ReferenceGsmData _data;

        /// <summary>
        /// Combined with the next two flags in IsEnabled. Only this one has a public setter.
        /// </summary>
        bool _isTargetEnabled;
        /// <summary>
        /// True only between CreateDataInstance and Remove, and it gates both XML methods, so a new
        /// instance neither loads nor saves anything.
        /// </summary>
        bool _isOptionEnabled;
        /// <summary>
        /// The user-level switch: it is what the IsEnabled setter changes and what the GSM
        /// "IsEnabled" attribute saves and loads, independent of the other two flags.
        /// </summary>
        bool _isEnabled;

        /// <summary>
        /// Saved as an attribute directly on the GSM element, not on a child element.
        /// </summary>
        public bool IsDailyRestartDisabled;

        /// <summary>
        /// The scan-mode fields live on the SIM child element, not on GSM, even though they are not
        /// SIM data.
        /// </summary>
        public bool IsScanModeEnabled;
        public bool IsScanMode2G;
        public bool IsScanMode3G;
        public bool IsScanMode4G;
        public bool IsScanModeSelect;
        /// <summary>
        /// Clear and Remove restore -1, and it is written to XML as is through ParamS32.
        /// </summary>
        public int ScanModeId = -1;

        /// <summary>
        /// Both operator ids start at -1 and are written with ToString even when unset, so an unset
        /// id round-trips as "-1".
        /// </summary>
        public int PhoneOperatorId = -1;
        public int PhoneOperatorCountryId = -1;
        /// <summary>
        /// Written only when non-null. A missing attribute on read leaves the current value, so a
        /// null here does not overwrite a value already loaded.
        /// </summary>
        public string PhoneOperatorCountryPrefix;
        public string PhoneOperatorCountryTimeZoneId;


        /// <summary>
        /// Saved on the SIM element as "ReadICCID", a different name from the field.
        /// </summary>
        public bool IsSimICCIDToRead;
        public bool IsSimData;
        public bool IsPINEnabled;
        /// <summary>
        /// Written only when non-null. The saved IsPINEnabled is true only if this flag is true and
        /// PIN is non-null, so an enabled flag with no PIN comes back false.
        /// </summary>
        public string PIN;
        public bool IsCSCAEnabled;
        /// <summary>
        /// Same pattern as PIN: the CSCA "IsEnabled" attribute is saved as false whenever this
        /// address is null, whatever IsCSCAEnabled holds.
        /// </summary>
        public string CSCA;

        /// <summary>
        /// Saved by enum name. On read, a name that does not exactly match a member is ignored and
        /// the current value stays.
        /// </summary>
        public PhoneOperatorCreditRequest CreditRequest;
        public string CreditPhoneNumber;
        public string CreditMessage;

        /// <summary>
        /// The APN fields are saved on the APN element under names without the "APN" prefix, for
        /// example IsAutoEnabled and IsSyncEnabled.
        /// </summary>
        public bool IsAPNEnabled;
        public bool IsAPNAutoEnabled;
        public bool IsAPNSyncEnabled;
        public bool IsAPNLocateEnabled;
        public string APN;

        public bool IsAPNAuthEnabled;
        /// <summary>
        /// A new instance starts with PAP true, but Clear sets it to false, so a cleared instance
        /// has neither PAP nor CHAP selected until XML or a caller sets one.
        /// </summary>
        public bool IsAPNAuthPAP = true;
        public bool IsAPNAuthCHAP;
        public string APNUser;
        /// <summary>
        /// Written as the plain "Pass" attribute value and only when non-null. Remove nulls it
        /// together with the user name.
        /// </summary>
        public string APNPass;

        /// <summary>
        /// Saved directly on the GSM element.
        /// </summary>
        public bool IsCMUXEnabled;


        public bool IsModbusServerEnabled;
        public bool IsModbusClientEnabled;
        /// <summary>
        /// Defaults to 502, the standard Modbus TCP port, and Clear restores that. It is a decimal,
        /// so it is read and written through ParseDecimal and ParamDecimal like the timeouts.
        /// </summary>
        public decimal ModbusServerPort = 502;
        /// <summary>
        /// The XML attribute is "ModbusServerSessionTimeout", without this field's suffix, so
        /// renaming the field must not change the attribute name. Clear restores the default of 60.
        /// </summary>
        public decimal ModbusServerSessionTimeout100ms = 60;



        /// <summary>
        /// Saved with ParamDecimal and read with ParseDecimal. Clear resets it to 0.
        /// </summary>
        public decimal RingTimeout;
        /// <summary>
        /// This and SMSAck are stored by enum name and read only when the text matches a member
        /// name exactly. Clear sets both to Disabled.
        /// </summary>
        public GsmAckResponse RingAck;
        public GsmAckResponse SMSAck;
        public bool IsSMSForwardEnabled;
        public bool IsSMSDefaultGSM7;
        public bool IsEmailForwardEnabled;
        public bool IsJamDetectEnabled;
        public bool IsDtmfEnabled;
        /// <summary>
        /// The DTMF flags are plain booleans saved directly on the GSM element.
        /// </summary>
        public bool IsDtmfAckEnabled;

        /// <summary>
        /// Starts true but is set three ways: CreateDataInstance copies wrapper.OPTION_AUDIO, the
        /// "IsAudioEnabled" attribute can then override it, and callers may set it directly.
        /// </summary>
        public bool IsDtmfAudioEnabled = true;

        /// <summary>
        /// The three weekly limits are saved under THRESHOLDS as MaxCallCounter, MaxSmsCounter and
        /// MaxDataCounter. They are written with ToString and read with ParseS32.
        /// </summary>
        public int MaxWeeklyCalls;
        public int MaxWeeklySms;
        public int MaxWeeklyData;


        /// <summary>
        /// The only one of the three enable flags with both a getter and a setter.
        /// CreateDataInstance also forces it true.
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
        /// Read-only. It turns true only inside CreateDataInstance and false in Remove.
        /// </summary>
        public bool IsOptionEnabled
        {
            get
            {
                return _isOptionEnabled;
            }
        }

        /// <summary>
        /// Follows the manager's IsGnssEnabled instead of local state, and returns false when no
        /// manager is attached.
        /// </summary>
        public bool IsOptionGpsEnabled
        {
            get
            {
                if (_mngr != null && _mngr.IsGnssEnabled) return true;
                return false;
            }
        }

        /// <summary>
        /// The getter ANDs all three flags, but the setter writes only _isEnabled. So setting true
        /// on a fresh instance still reads back false, because the target and option flags stay
        /// false until CreateDataInstance.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isTargetEnabled && _isOptionEnabled && _isEnabled;
            }
            set
            {
                _isEnabled = value;
            }
        }

        /// <summary>
        /// Null after Remove.
        /// </summary>
        public AdminModel Manager
        {
            get
            {
                return _mngr;
            }
        }

        /// <summary>
        /// Falls back to 0 when there is no data instance yet or it has no Rtu, so 0 also stands
        /// for "before CreateDataInstance" and "after Remove".
        /// </summary>
        public uint Version
        {
            get
            {
                if (_data != null && _data.Rtu != null) return _data.Rtu.Version;
                return 0;
            }
        }

        public ReferenceGsmData Data
        {
            get
            {
                return _data;
            }
        }

        /// <summary>
        /// Stores the manager only. All three enable flags stay false and no data object exists
        /// until CreateDataInstance is called.
        /// </summary>
        public GsmSettings(AdminModel mngr)
        {
            _mngr = mngr;
        }


        /// <summary>
        /// The audio flag is copied before the ReferenceGsmData constructor runs with this
        /// instance, so it is already set by then. A null wrapper throws at the OPTION_AUDIO read,
        /// before any data object is created.
        /// </summary>
        public ReferenceGsmData CreateDataInstance(AdminGsmWrapper wrapper)
        {
            _isTargetEnabled = true;
            _isOptionEnabled = true;
            IsDtmfAudioEnabled = wrapper.OPTION_AUDIO;
            _data = new ReferenceGsmData(this, wrapper);
            return _data;
        }

        /// <summary>
        /// Expects the GSM element itself, unlike WriteToXml, which takes the parent and appends a
        /// GSM child. Every attribute is optional, and a missing one keeps the current field value,
        /// so reading onto a cleared instance leaves gaps at their defaults.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null && _isOptionEnabled)
            {
                XmlElement node = xml as XmlElement;

                XmlAttribute attr = node.Attributes["IsEnabled"];
                // This restores only the user-level flag. IsEnabled still needs the target and
                // option flags set by CreateDataInstance.
                if (attr != null) _isEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsDailyRestartDisabled"];
                if (attr != null) IsDailyRestartDisabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsCMUXEnabled"];
                if (attr != null) IsCMUXEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsModbusServerEnabled"];
                if (attr != null) IsModbusServerEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsModbusClientEnabled"];
                if (attr != null) IsModbusClientEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsSMSForwardEnabled"];
                if (attr != null) IsSMSForwardEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsSMSDefaultGSM7"];
                if (attr != null) IsSMSDefaultGSM7 = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsJamDetectEnabled"];
                if (attr != null) IsJamDetectEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsDtmfEnabled"];
                if (attr != null) IsDtmfEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsDtmfAckEnabled"];
                if (attr != null) IsDtmfAckEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsAudioEnabled"];
                if (attr != null) IsDtmfAudioEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["RingAck"];
                // The name check runs before Enum.Parse so that unknown text keeps the current
                // value instead of throwing. Contains on the name array is case-sensitive, so
                // "disabled" would not match a member "Disabled".
                if (attr != null && attr.Value != null && Enum.GetNames(typeof(GsmAckResponse)).Contains(attr.Value))
                {
                    this.RingAck = (GsmAckResponse)Enum.Parse(typeof(GsmAckResponse), attr.Value);
                }
                attr = node.Attributes["SMSAck"];
                if (attr != null && attr.Value != null && Enum.GetNames(typeof(GsmAckResponse)).Contains(attr.Value))
                {
                    this.SMSAck = (GsmAckResponse)Enum.Parse(typeof(GsmAckResponse), attr.Value);
                }

                attr = node.Attributes["RingTimeout"];
                // ParseDecimal is given only non-null text here, so a missing attribute keeps the
                // current timeout.
                if (attr != null && attr.Value != null) this.RingTimeout = DataHelper.ParseDecimal(attr.Value);

                attr = node.Attributes["ModbusServerPort"];
                if (attr != null && attr.Value != null) this.ModbusServerPort = DataHelper.ParseDecimal(attr.Value);
                attr = node.Attributes["ModbusServerSessionTimeout"];
                if (attr != null && attr.Value != null) this.ModbusServerSessionTimeout100ms= DataHelper.ParseDecimal(attr.Value);

                // Each section helper searches every descendant of the GSM element by tag name and
                // uses the first match. Sections may appear in any order, and a missing section
                // keeps its fields unchanged.
                readXmlSim(xml);
                readXmlOperator(xml);
                readXmlOperatorCsca(xml);
                readXmlOperatorCredit(xml);
                readXmlOperatorApn(xml);
                readXmlThresholds(xml);
            }

        }
        /// <summary>
        /// Builds a new GSM element on every call and appends it to the given parent, so calling
        /// twice on the same parent leaves two GSM children. Nothing is written while the option
        /// flag is false.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null && _isOptionEnabled)
            {

                XmlDocument doc = xml.OwnerDocument;
                XmlNode nodeGsm = doc.CreateElement("GSM");

                //gsm
                XmlAttribute attr = doc.CreateAttribute("IsEnabled");
                // The raw user flag is saved, not the combined IsEnabled, so a device whose target
                // flag is off still keeps the user's choice.
                attr.Value = DataHelper.ParamBoolean(_isEnabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsDailyRestartDisabled");
                attr.Value = DataHelper.ParamBoolean(IsDailyRestartDisabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsCMUXEnabled");
                attr.Value = DataHelper.ParamBoolean(IsCMUXEnabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsModbusServerEnabled");
                attr.Value = DataHelper.ParamBoolean(IsModbusServerEnabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsModbusClientEnabled");
                attr.Value = DataHelper.ParamBoolean(IsModbusClientEnabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsSMSForwardEnabled");
                attr.Value = DataHelper.ParamBoolean(IsSMSForwardEnabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsSMSDefaultGSM7");
                attr.Value = DataHelper.ParamBoolean(IsSMSDefaultGSM7);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsJamDetectEnabled");
                attr.Value = DataHelper.ParamBoolean(IsJamDetectEnabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsDtmfEnabled");
                attr.Value = DataHelper.ParamBoolean(IsDtmfEnabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsDtmfAckEnabled");
                attr.Value = DataHelper.ParamBoolean(IsDtmfAckEnabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsAudioEnabled");
                attr.Value = DataHelper.ParamBoolean(IsDtmfAudioEnabled);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("RingAck");
                // Enum names are written so that the name check in ReadFromXml accepts them on the
                // way back.
                attr.Value = RingAck.ToString();
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("SMSAck");
                attr.Value = SMSAck.ToString();
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("RingTimeout");
                attr.Value = DataHelper.ParamDecimal(RingTimeout);
                nodeGsm.Attributes.Append(attr);

                attr = doc.CreateAttribute("ModbusServerPort");
                attr.Value = DataHelper.ParamDecimal(ModbusServerPort);
                nodeGsm.Attributes.Append(attr);
                attr = doc.CreateAttribute("ModbusServerSessionTimeout");
                attr.Value = DataHelper.ParamDecimal(ModbusServerSessionTimeout100ms);
                nodeGsm.Attributes.Append(attr);

                //sim
                writeXmlSim(nodeGsm);

                //Operator
                writeXmlOperator(nodeGsm);
                writeXmlOperatorCsca(nodeGsm);
                writeXmlOperatorCredit(nodeGsm);
                writeXmlOperatorApn(nodeGsm);

                //Thresholds
                writeXmlThresholds(nodeGsm);

                // Attached to the parent only after every attribute and child is in place.
                xml.AppendChild(nodeGsm);
            }
        }

        /// <summary>
        /// Resets setting values but leaves the manager, data object, target flag and option flag
        /// alone, so the object stays bound and can still load and save XML afterwards.
        /// </summary>
        public void Clear()
        {
            _isEnabled = false;
            IsDailyRestartDisabled = false;

            IsScanModeEnabled = false;
            IsScanMode2G = false;
            IsScanMode3G = false;
            IsScanMode4G = false;
            IsScanModeSelect = false;
            // Scan mode and operator ids go back to -1, the same as their field initializers.
            ScanModeId = -1;

            PhoneOperatorId = -1;
            PhoneOperatorCountryId = -1;
            PhoneOperatorCountryPrefix = null;

            IsSimData = false;
            IsSimICCIDToRead = false;
            IsPINEnabled = false;
            PIN = null;
            IsCSCAEnabled = false;
            CSCA = null;

            CreditRequest = PhoneOperatorCreditRequest.Disabled;
            CreditPhoneNumber = null;
            CreditMessage = null;

            IsAPNEnabled = false;
            IsAPNAutoEnabled = false;
            IsAPNSyncEnabled = false;
            IsAPNLocateEnabled = false;
            APN = null;

            IsAPNAuthEnabled = false;
            IsAPNAuthPAP = false;
            IsAPNAuthCHAP = false;
            APNUser = null;
            APNPass = null;

            IsCMUXEnabled = false;

            IsModbusServerEnabled = false;
            IsModbusClientEnabled = false;
            // The Modbus values go back to their field-initializer defaults, not to zero.
            ModbusServerPort = 502;
            ModbusServerSessionTimeout100ms = 60;

            RingTimeout = 0;
            RingAck = GsmAckResponse.Disabled;
            SMSAck = GsmAckResponse.Disabled;
            IsSMSForwardEnabled = false;
            IsSMSDefaultGSM7 = false;
            IsEmailForwardEnabled = false;

        }

        /// <summary>
        /// Detaches the instance. After this, IsEnabled, IsOptionEnabled and IsOptionGpsEnabled
        /// read false, Version reads 0, and both XML methods do nothing until CreateDataInstance
        /// runs again.
        /// </summary>
        public void Remove()
        {
            _mngr = null;
            _data = null;

            // All three flags are cleared, not only the option flag, so a later CreateDataInstance
            // still needs IsEnabled set again before IsEnabled reads true.
            _isTargetEnabled = false;
            _isOptionEnabled = false;
            _isEnabled = false;

            IsDailyRestartDisabled = false;

            IsScanModeEnabled = false;
            IsScanMode2G = false;
            IsScanMode3G = false;
            IsScanMode4G = false;
            IsScanModeSelect = false;
            ScanModeId = -1;
            PIN = null;

            PhoneOperatorId = -1;
            PhoneOperatorCountryId = -1;
            PhoneOperatorCountryPrefix = null;
            PhoneOperatorCountryTimeZoneId = null;
            CSCA = null;

            CreditPhoneNumber = null;
            CreditMessage = null;
            APN = null;
            APNUser = null;
            APNPass = null;

        }

        #region Read/Write - SIM

        /// <summary>
        /// Receives the GSM element and reads the first SIM descendant. An empty match list gives a
        /// null first item, so the block is skipped and the fields keep their values.
        /// </summary>
        void readXmlSim(XmlNode xml)
        {
            if (xml != null)
            {
                XmlNodeList EL = ((XmlElement)xml).GetElementsByTagName("SIM");
                if (EL != null && EL[0] != null)
                {
                    XmlElement node = EL[0] as XmlElement;

                    XmlAttribute attr = node.Attributes["IsData"];
                    if (attr != null) this.IsSimData = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["ReadICCID"];
                    if (attr != null) this.IsSimICCIDToRead = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsPINEnabled"];
                    if (attr != null) this.IsPINEnabled = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["PIN"];
                    // The PIN is taken as raw text without parsing, so an empty attribute gives an
                    // empty string rather than null.
                    if (attr != null) this.PIN = attr.Value;

                    attr = node.Attributes["IsScanModeEnabled"];
                    if (attr != null) this.IsScanModeEnabled = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsScanMode2G"];
                    if (attr != null) this.IsScanMode2G = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsScanMode3G"];
                    if (attr != null) this.IsScanMode3G = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsScanMode4G"];
                    if (attr != null) this.IsScanMode4G = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsScanModeSelect"];
                    if (attr != null) this.IsScanModeSelect = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["ScanModeId"];
                    // Read with ParseS32 to match ParamS32 in writeXmlSim.
                    if (attr != null) this.ScanModeId = DataHelper.ParseS32(attr.Value);

                }
            }
        }
        /// <summary>
        /// Receives the GSM element built in WriteToXml and appends one SIM child to it.
        /// </summary>
        void writeXmlSim(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlNode node = doc.CreateElement("SIM");

                XmlAttribute attr = doc.CreateAttribute("IsData");
                attr.Value = DataHelper.ParamBoolean(IsSimData);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("ReadICCID");
                attr.Value = DataHelper.ParamBoolean(IsSimICCIDToRead);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsPINEnabled");
                // Saves enabled only when a PIN exists to use. For example, IsPINEnabled true with
                // PIN null writes false, and reading it back turns the flag off.
                attr.Value = DataHelper.ParamBoolean(IsPINEnabled && PIN != null);
                node.Attributes.Append(attr);

                // Omitted when null, and a missing attribute on read leaves PIN untouched rather
                // than nulling it.
                if (PIN != null)
                {
                    attr = doc.CreateAttribute("PIN");
                    attr.Value = PIN;
                    node.Attributes.Append(attr);
                }

                attr = doc.CreateAttribute("IsScanModeEnabled");
                attr.Value = DataHelper.ParamBoolean(IsScanModeEnabled);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsScanMode2G");
                attr.Value = DataHelper.ParamBoolean(IsScanMode2G);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsScanMode3G");
                attr.Value = DataHelper.ParamBoolean(IsScanMode3G);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsScanMode4G");
                attr.Value = DataHelper.ParamBoolean(IsScanMode4G);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsScanModeSelect");
                attr.Value = DataHelper.ParamBoolean(IsScanModeSelect);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("ScanModeId");
                attr.Value = DataHelper.ParamS32(ScanModeId);
                node.Attributes.Append(attr);

                xml.AppendChild(node);
            }
        }
        #endregion

        #region Read/Write - OPERATOR
        /// <summary>
        /// Reads the first OPERATOR descendant. The two ids go through ParseS32 only when the
        /// attribute has text, and the two strings are copied as is.
        /// </summary>
        void readXmlOperator(XmlNode xml)
        {
            if (xml != null)
            {
                XmlNodeList EL = ((XmlElement)xml).GetElementsByTagName("OPERATOR");
                if (EL != null && EL[0] != null)
                {
                    XmlElement node = EL[0] as XmlElement;

                    XmlAttribute attr = node.Attributes["Id"];
                    if (attr != null && attr.Value != null) this.PhoneOperatorId = DataHelper.ParseS32(attr.Value);

                    attr = node.Attributes["CountryId"];
                    if (attr != null && attr.Value != null) this.PhoneOperatorCountryId = DataHelper.ParseS32(attr.Value);

                    attr = node.Attributes["CountryPrefix"];
                    if (attr != null) this.PhoneOperatorCountryPrefix = attr.Value;

                    attr = node.Attributes["CountryTimeZoneId"];
                    if (attr != null) this.PhoneOperatorCountryTimeZoneId= attr.Value;

                }
            }
        }
        /// <summary>
        /// Always writes Id and CountryId, but writes the prefix and time zone id only when
        /// non-null.
        /// </summary>
        void writeXmlOperator(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlNode node = doc.CreateElement("OPERATOR");

                XmlAttribute attr = doc.CreateAttribute("Id");
                attr.Value = this.PhoneOperatorId.ToString();
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("CountryId");
                attr.Value = this.PhoneOperatorCountryId.ToString();
                node.Attributes.Append(attr);

                if (PhoneOperatorCountryPrefix != null)
                {
                    attr = doc.CreateAttribute("CountryPrefix");
                    attr.Value = this.PhoneOperatorCountryPrefix;
                    node.Attributes.Append(attr);
                }

                if (PhoneOperatorCountryTimeZoneId!= null)
                {
                    attr = doc.CreateAttribute("CountryTimeZoneId");
                    attr.Value = this.PhoneOperatorCountryTimeZoneId;
                    node.Attributes.Append(attr);
                }

                xml.AppendChild(node);
            }
        }
        #endregion

        #region Read/Write - CSCA
        /// <summary>
        /// Reads the first CSCA descendant. The address comes from the "Address" attribute, not one
        /// named CSCA.
        /// </summary>
        void readXmlOperatorCsca(XmlNode xml)
        {
            if (xml != null)
            {
                XmlNodeList EL = ((XmlElement)xml).GetElementsByTagName("CSCA");
                if (EL != null && EL[0] != null)
                {
                    XmlElement node = EL[0] as XmlElement;

                    XmlAttribute attr = node.Attributes["IsEnabled"];
                    if (attr != null) this.IsCSCAEnabled = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["Address"];
                    if (attr != null) this.CSCA = attr.Value;

                }
            }
        }
        /// <summary>
        /// Always writes the flag and writes the address only when non-null.
        /// </summary>
        void writeXmlOperatorCsca(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlNode node = doc.CreateElement("CSCA");

                XmlAttribute attr = doc.CreateAttribute("IsEnabled");
                // Like the PIN flag, this saves false whenever there is no address, so a true flag
                // with a null address comes back false.
                attr.Value = DataHelper.ParamBoolean(IsCSCAEnabled && CSCA != null);
                node.Attributes.Append(attr);

                if (CSCA != null)
                {
                    attr = doc.CreateAttribute("Address");
                    attr.Value = CSCA;
                    node.Attributes.Append(attr);
                }

                xml.AppendChild(node);
            }
        }
        #endregion

        #region Read/Write - CREDIT
        /// <summary>
        /// Reads the first CREDIT descendant. The request mode is accepted only by exact enum name,
        /// and the number and message are copied as raw text.
        /// </summary>
        void readXmlOperatorCredit(XmlNode xml)
        {
            if (xml != null)
            {
                XmlNodeList EL = ((XmlElement)xml).GetElementsByTagName("CREDIT");
                if (EL != null && EL[0] != null)
                {
                    XmlElement node = EL[0] as XmlElement;

                    XmlAttribute attr = node.Attributes["Request"];
                    // The name check stops Enum.Parse from throwing on unknown text. A value such
                    // as "disabled" in the wrong case is ignored and the current mode stays.
                    if (attr != null && attr.Value != null && Enum.GetNames(typeof(PhoneOperatorCreditRequest)).Contains(attr.Value)) this.CreditRequest= (PhoneOperatorCreditRequest)Enum.Parse(typeof(PhoneOperatorCreditRequest), attr.Value);

                    attr = node.Attributes["PhoneNumber"];
                    if (attr != null) this.CreditPhoneNumber = attr.Value;

                    attr = node.Attributes["Message"];
                    if (attr != null) this.CreditMessage= attr.Value;

                }
            }
        }
        /// <summary>
        /// The request mode is always written by name, while the phone number and message appear
        /// only when non-null.
        /// </summary>
        void writeXmlOperatorCredit(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlNode node = doc.CreateElement("CREDIT");

                XmlAttribute attr = doc.CreateAttribute("Request");
                attr.Value = CreditRequest.ToString();
                node.Attributes.Append(attr);

                if (CreditPhoneNumber != null)
                {
                    attr = doc.CreateAttribute("PhoneNumber");
                    attr.Value = CreditPhoneNumber;
                    node.Attributes.Append(attr);
                }

                if (CreditMessage != null)
                {
                    attr = doc.CreateAttribute("Message");
                    attr.Value = CreditMessage;
                    node.Attributes.Append(attr);
                }

                xml.AppendChild(node);
            }
        }
        #endregion

        #region Read/Write - APN
        /// <summary>
        /// Reads the first APN descendant. The seven flags are optional booleans, and Name, User
        /// and Pass are copied as raw text into APN, APNUser and APNPass.
        /// </summary>
        void readXmlOperatorApn(XmlNode xml)
        {
            if (xml != null)
            {
                XmlNodeList EL = ((XmlElement)xml).GetElementsByTagName("APN");
                if (EL != null && EL[0] != null)
                {
                    XmlElement node = EL[0] as XmlElement;

                    XmlAttribute attr = node.Attributes["IsEnabled"];
                    if (attr != null) this.IsAPNEnabled = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsAuthEnabled"];
                    if (attr != null) this.IsAPNAuthEnabled = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsAuthPAP"];
                    // PAP and CHAP are read separately, so the XML can set both or neither, and
                    // nothing here makes them exclusive.
                    if (attr != null) this.IsAPNAuthPAP = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsAuthCHAP"];
                    if (attr != null) this.IsAPNAuthCHAP = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsAutoEnabled"];
                    if (attr != null) this.IsAPNAutoEnabled = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsSyncEnabled"];
                    if (attr != null) this.IsAPNSyncEnabled = DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["IsLocateEnabled"];
                    if (attr != null) this.IsAPNLocateEnabled= DataHelper.ParseBoolean(attr.Value);

                    attr = node.Attributes["Name"];
                    if (attr != null) this.APN= attr.Value;

                    attr = node.Attributes["User"];
                    if (attr != null) this.APNUser = attr.Value;

                    attr = node.Attributes["Pass"];
                    if (attr != null) this.APNPass = attr.Value;


                }
            }
        }
        /// <summary>
        /// Always writes the seven flags, but writes the name, user and password only when
        /// non-null, so a null field is absent from the XML rather than empty.
        /// </summary>
        void writeXmlOperatorApn(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlNode node = doc.CreateElement("APN");

                XmlAttribute attr = doc.CreateAttribute("IsEnabled");
                attr.Value = DataHelper.ParamBoolean(IsAPNEnabled);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsAuthEnabled");
                attr.Value = DataHelper.ParamBoolean(IsAPNAuthEnabled);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsAuthPAP");
                attr.Value = DataHelper.ParamBoolean(IsAPNAuthPAP);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsAuthCHAP");
                attr.Value = DataHelper.ParamBoolean(IsAPNAuthCHAP);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsAutoEnabled");
                attr.Value = DataHelper.ParamBoolean(IsAPNAutoEnabled);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsSyncEnabled");
                attr.Value = DataHelper.ParamBoolean(IsAPNSyncEnabled);
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsLocateEnabled");
                attr.Value = DataHelper.ParamBoolean(IsAPNLocateEnabled);
                node.Attributes.Append(attr);

                if (APN != null)
                {
                    attr = doc.CreateAttribute("Name");
                    attr.Value = APN;
                    node.Attributes.Append(attr);
                }

                if (APNUser != null)
                {
                    attr = doc.CreateAttribute("User");
                    attr.Value = APNUser;
                    node.Attributes.Append(attr);
                }

                if (APNPass != null)
                {
                    attr = doc.CreateAttribute("Pass");
                    attr.Value = APNPass;
                    node.Attributes.Append(attr);
                }

                xml.AppendChild(node);
            }
        }
        #endregion


        #region Read/Write - Thresholds
        /// <summary>
        /// Reads the first THRESHOLDS descendant. Each counter is parsed only when its attribute
        /// has text, and otherwise keeps its current value.
        /// </summary>
        void readXmlThresholds(XmlNode xml)
        {
            if (xml != null)
            {
                XmlNodeList EL = ((XmlElement)xml).GetElementsByTagName("THRESHOLDS");
                if (EL != null && EL[0] != null)
                {
                    XmlElement node = EL[0] as XmlElement;

                    XmlAttribute attr = node.Attributes["MaxCallCounter"];
                    if (attr != null && attr.Value != null) this.MaxWeeklyCalls = DataHelper.ParseS32(attr.Value);

                    attr = node.Attributes["MaxSmsCounter"];
                    if (attr != null && attr.Value != null) this.MaxWeeklySms = DataHelper.ParseS32(attr.Value);

                    attr = node.Attributes["MaxDataCounter"];
                    if (attr != null && attr.Value != null) this.MaxWeeklyData = DataHelper.ParseS32(attr.Value);

                }
            }
        }
        /// <summary>
        /// Writes the three limits with ToString, which ParseS32 reads back in readXmlThresholds.
        /// They are always present, even when zero.
        /// </summary>
        void writeXmlThresholds(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlNode node = doc.CreateElement("THRESHOLDS");

                XmlAttribute attr = doc.CreateAttribute("MaxCallCounter");
                attr.Value = this.MaxWeeklyCalls.ToString();
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("MaxSmsCounter");
                attr.Value = this.MaxWeeklySms.ToString();
                node.Attributes.Append(attr);

                attr = doc.CreateAttribute("MaxDataCounter");
                attr.Value = this.MaxWeeklyData.ToString();
                node.Attributes.Append(attr);


                xml.AppendChild(node);
            }
        }
        #endregion
    }

}
