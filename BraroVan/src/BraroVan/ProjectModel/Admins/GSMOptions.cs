/*
 * Keeps a project's GSM settings as public fields and saves and loads them as attributes of a
 * single XML element. The constructor creates a ReferenceGsmData wrapped around this instance and
 * registers it with the manager's project. WriteToXml appends a new "GSM" child to the node it is
 * given. ReadFromXml reads attributes from the node it is given, so the caller passes the parent
 * when writing and the GSM element itself when reading. Clear puts the settings back to their
 * defaults while keeping the manager link. Remove drops that link.
 */
using BraroVan.PhoneOperatorModel;
using BraroVan.ProjectModel.Data;
using System;
using System.Linq;
using System.Xml;

namespace BraroVan.ProjectModel.Admins
{
    public class GsmOptions
    {
        private AdminModelManager _mngr;
        /// <summary>
        /// Built in the constructor around this instance and handed to the project; after Remove it
        /// is null, and so is Data.
        /// </summary>
        private ReferenceGsmData _data;

        public bool IsEnabled;
        /// <summary>
        /// -1 is the starting value, and Clear and Remove set it again. WriteToXml always writes
        /// the number, so an unset id is saved as the text -1 and read back as -1.
        /// </summary>
        public int PhoneOperatorId = -1;
        public int PhoneOperatorCountryId = -1;
        public string PhoneOperatorCountryPrefix;
        public string PhoneOperatorCountryTimeZoneId;
        public bool IsSimData;
        public bool IsPINEnabled;
        public string PIN;
        public bool IsPhonebookEnabled;
        public bool IsCSCAEnabled;
        public string CSCA;
        /// <summary>
        /// Starts as the enum's zero value. Clear sets it to Disabled explicitly. ReadFromXml
        /// changes it only for an exact member name.
        /// </summary>
        public PhoneOperatorCreditRequest CreditRequest;
        public string CreditPhoneNumber;
        public string CreditMessage;
        public bool IsAPNEnabled;
        public bool IsAPNAuthEnabled;
        public bool IsAPNSyncEnabled;
        public bool IsAPNLocateEnabled;
        public string APN;
        public string APNUser;
        public string APNPass;
        public decimal RingTimeout;
        public decimal CSQTimeout;
        public GsmAckResponse RingAck;
        public GsmAckResponse SMSAck;
        public bool IsSMSForwardEnabled;
        public bool IsEmailForwardEnabled;

        /// <summary>
        /// mngr and its Project must be non-null or this throws. _data is assigned before AddData,
        /// so the project receives a fully built object that already points back here.
        /// </summary>
        public GsmOptions(AdminModelManager mngr)
        {
            _mngr = mngr;
            _data = new ReferenceGsmData(this);
            _mngr.Project.AddData(_data);
        }

        public AdminModelManager Manager
        {
            get { return _mngr; }
        }

        public ReferenceGsmData Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Every attribute is optional. A missing one leaves its field at the current value, so
        /// reading into a new object keeps the field initializers, while reading over a loaded
        /// object merges the two. A null node does nothing.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                // Callers must pass an XmlElement, because every attribute below is looked up on
                // the result of this cast.
                XmlElement node = xml as XmlElement;
                XmlAttribute attr;
                attr = node.Attributes["IsEnabled"];
                if (attr != null)
                    IsEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["PhoneOperatorId"];
                if (attr != null && attr.Value != null)
                    PhoneOperatorId = DataHelper.ParseS32(attr.Value);
                attr = node.Attributes["PhoneOperatorCountryId"];
                if (attr != null && attr.Value != null)
                    PhoneOperatorCountryId = DataHelper.ParseS32(attr.Value);
                attr = node.Attributes["PhoneOperatorCountryPrefix"];
                if (attr != null)
                    PhoneOperatorCountryPrefix = attr.Value;
                attr = node.Attributes["PhoneOperatorCountryTimeZoneId"];
                if (attr != null)
                    PhoneOperatorCountryTimeZoneId = attr.Value;

                attr = node.Attributes["IsSimData"];
                if (attr != null)
                    IsSimData = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsPINEnabled"];
                if (attr != null)
                    IsPINEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["PIN"];
                if (attr != null)
                    PIN = attr.Value;

                attr = node.Attributes["IsPhonebookEnabled"];
                if (attr != null)
                    IsPhonebookEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsCSCAEnabled"];
                if (attr != null)
                    IsCSCAEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["CSCA"];
                if (attr != null)
                    CSCA = attr.Value;

                attr = node.Attributes["CreditRequest"];
                // Checking against Enum.GetNames accepts only exact, case-sensitive member names.
                // Because of that check, Enum.Parse cannot throw on unknown text. For example,
                // "Disabled" is parsed, but "disabled" or "2" fails the check and leaves
                // CreditRequest as it was.
                if (attr != null && attr.Value != null && Enum.GetNames(typeof(PhoneOperatorCreditRequest)).Contains(attr.Value))
                    CreditRequest = (PhoneOperatorCreditRequest)Enum.Parse(typeof(PhoneOperatorCreditRequest), attr.Value);

                attr = node.Attributes["CreditPhoneNumber"];
                if (attr != null)
                    CreditPhoneNumber = attr.Value;

                attr = node.Attributes["CreditMessage"];
                if (attr != null)
                    CreditMessage = attr.Value;

                attr = node.Attributes["IsAPNEnabled"];
                if (attr != null)
                    IsAPNEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsAPNAuthEnabled"];
                if (attr != null)
                    IsAPNAuthEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsAPNSyncEnabled"];
                if (attr != null)
                    IsAPNSyncEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsAPNLocateEnabled"];
                if (attr != null)
                    IsAPNLocateEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["APN"];
                if (attr != null)
                    APN = attr.Value;

                attr = node.Attributes["APNUser"];
                if (attr != null)
                    APNUser = attr.Value;

                attr = node.Attributes["APNPass"];
                if (attr != null)
                    APNPass = attr.Value;

                attr = node.Attributes["IsSMSForwardEnabled"];
                if (attr != null)
                    IsSMSForwardEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["IsEmailForwardEnabled"];
                if (attr != null)
                    IsEmailForwardEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = node.Attributes["RingAck"];
                // The same name check as CreditRequest applies to both GsmAckResponse fields. A
                // value that is not a member name keeps the previous acknowledgement setting.
                if (attr != null && attr.Value != null && Enum.GetNames(typeof(GsmAckResponse)).Contains(attr.Value))
                    RingAck = (GsmAckResponse)Enum.Parse(typeof(GsmAckResponse), attr.Value);

                attr = node.Attributes["SMSAck"];
                if (attr != null && attr.Value != null && Enum.GetNames(typeof(GsmAckResponse)).Contains(attr.Value))
                    SMSAck = (GsmAckResponse)Enum.Parse(typeof(GsmAckResponse), attr.Value);

                // Timeouts are parsed through DataHelper.ParseDecimal, which pairs with
                // ParamDecimal in WriteToXml, so a saved value reads back through the same helper
                // pair.
                attr = node.Attributes["RingTimeout"];
                if (attr != null && attr.Value != null)
                    RingTimeout = DataHelper.ParseDecimal(attr.Value);

                attr = node.Attributes["CSQTimeout"];
                if (attr != null && attr.Value != null)
                    CSQTimeout = DataHelper.ParseDecimal(attr.Value);
            }
        }

        /// <summary>
        /// The argument is the parent node. A fresh GSM element is built and appended to it, so
        /// calling this twice on the same parent adds two GSM elements. The attribute order only
        /// affects the output layout, because ReadFromXml looks attributes up by name.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                // The node must belong to a document. For an XmlDocument itself, OwnerDocument is
                // null, so pass an element inside it.
                XmlDocument xmldoc = xml.OwnerDocument;
                XmlElement elem;
                XmlAttribute attr;
                //GSM
                elem = xmldoc.CreateElement("GSM");
                XmlNode xnode = elem;
                attr = xmldoc.CreateAttribute("IsEnabled");
                attr.Value = DataHelper.ParamBoolean(IsEnabled);
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("PhoneOperatorId");
                attr.Value = PhoneOperatorId.ToString();
                xnode.Attributes.Append(attr);
                attr = xmldoc.CreateAttribute("PhoneOperatorCountryId");
                attr.Value = PhoneOperatorCountryId.ToString();
                xnode.Attributes.Append(attr);
                // Null strings are left out rather than written empty. On reload into an already
                // filled object, the missing attribute leaves the old value in place instead of
                // restoring null.
                if (PhoneOperatorCountryPrefix != null)
                {
                    attr = xmldoc.CreateAttribute("PhoneOperatorCountryPrefix");
                    attr.Value = PhoneOperatorCountryPrefix;
                    xnode.Attributes.Append(attr);
                }
                if (PhoneOperatorCountryTimeZoneId != null)
                {
                    attr = xmldoc.CreateAttribute("PhoneOperatorCountryTimeZoneId");
                    attr.Value = PhoneOperatorCountryTimeZoneId;
                    xnode.Attributes.Append(attr);
                }

                attr = xmldoc.CreateAttribute("IsSimData");
                attr.Value = DataHelper.ParamBoolean(IsSimData);
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("IsPINEnabled");
                // The flag is saved as set only when a PIN exists. For example, IsPINEnabled true
                // with PIN null writes IsPINEnabled false and no PIN attribute, so the reloaded
                // object has the flag off.
                attr.Value = DataHelper.ParamBoolean(IsPINEnabled && PIN != null);
                xnode.Attributes.Append(attr);
                if (PIN != null)
                {
                    attr = xmldoc.CreateAttribute("PIN");
                    attr.Value = PIN;
                    xnode.Attributes.Append(attr);
                }

                attr = xmldoc.CreateAttribute("IsPhonebookEnabled");
                attr.Value = DataHelper.ParamBoolean(IsPhonebookEnabled);
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("IsCSCAEnabled");
                // Same rule as the PIN: the CSCA flag is saved as set only when CSCA holds a
                // value.
                attr.Value = DataHelper.ParamBoolean(IsCSCAEnabled && CSCA != null);
                xnode.Attributes.Append(attr);
                if (CSCA != null)
                {
                    attr = xmldoc.CreateAttribute("CSCA");
                    attr.Value = this.CSCA;
                    xnode.Attributes.Append(attr);
                }

                attr = xmldoc.CreateAttribute("CreditRequest");
                // ToString writes the member name, which is exactly what the GetNames check in
                // ReadFromXml accepts. A value outside the defined members would come out as
                // digits and be skipped on read.
                attr.Value = CreditRequest.ToString();
                xnode.Attributes.Append(attr);
                if (CreditPhoneNumber != null)
                {
                    attr = xmldoc.CreateAttribute("CreditPhoneNumber");
                    attr.Value = this.CreditPhoneNumber;
                    xnode.Attributes.Append(attr);
                }
                if (CreditMessage != null)
                {
                    attr = xmldoc.CreateAttribute("CreditMessage");
                    attr.Value = this.CreditMessage;
                    xnode.Attributes.Append(attr);
                }

                attr = xmldoc.CreateAttribute("IsAPNEnabled");
                attr.Value = DataHelper.ParamBoolean(IsAPNEnabled);
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("IsAPNAuthEnabled");
                attr.Value = DataHelper.ParamBoolean(IsAPNAuthEnabled);
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("IsAPNSyncEnabled");
                attr.Value = DataHelper.ParamBoolean(IsAPNSyncEnabled);
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("IsAPNLocateEnabled");
                attr.Value = DataHelper.ParamBoolean(IsAPNLocateEnabled);
                xnode.Attributes.Append(attr);

                if (APN != null)
                {
                    attr = xmldoc.CreateAttribute("APN");
                    attr.Value = APN;
                    xnode.Attributes.Append(attr);
                }
                if (APNUser != null)
                {
                    attr = xmldoc.CreateAttribute("APNUser");
                    attr.Value = APNUser;
                    xnode.Attributes.Append(attr);
                }

                if (APNPass != null)
                {
                    attr = xmldoc.CreateAttribute("APNPass");
                    attr.Value = APNPass;
                    xnode.Attributes.Append(attr);
                }

                attr = xmldoc.CreateAttribute("RingTimeout");
                attr.Value = DataHelper.ParamDecimal(RingTimeout);
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("CSQTimeout");
                attr.Value = DataHelper.ParamDecimal(CSQTimeout);
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("RingAck");
                attr.Value = RingAck.ToString();
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("SMSAck");
                attr.Value = SMSAck.ToString();
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("IsSMSForwardEnabled");
                attr.Value = DataHelper.ParamBoolean(IsSMSForwardEnabled);
                xnode.Attributes.Append(attr);

                attr = xmldoc.CreateAttribute("IsEmailForwardEnabled");
                attr.Value = DataHelper.ParamBoolean(IsEmailForwardEnabled);
                xnode.Attributes.Append(attr);

                // The element is attached only after all of its attributes are set, so the parent
                // never holds a half-filled GSM element.
                xml.AppendChild(xnode);
            }
        }

        /// <summary>
        /// Sets the settings back to the values the field initializers give: -1 ids, null strings,
        /// false flags, zero timeouts, and Disabled for all three enum fields. _mngr and _data are
        /// not touched, so Manager and Data still return the objects from construction.
        /// </summary>
        public void Clear()
        {
            this.IsEnabled = false;
            this.PhoneOperatorId = -1;
            this.PhoneOperatorCountryId = -1;
            this.PhoneOperatorCountryPrefix = null;
            this.IsSimData = false;
            this.IsPINEnabled = false;
            this.PIN = null;
            this.IsPhonebookEnabled = false;
            this.IsCSCAEnabled = false;
            this.CSCA = null;
            this.CreditRequest = PhoneOperatorCreditRequest.Disabled;
            this.CreditPhoneNumber = null;
            this.CreditMessage = null;
            this.IsAPNEnabled = false;
            this.IsAPNAuthEnabled = false;
            this.IsAPNSyncEnabled = false;
            this.IsAPNLocateEnabled = false;
            this.APN = null;
            this.APNUser = null;
            this.APNPass = null;
            this.RingTimeout = 0;
            this.CSQTimeout = 0;
            this.RingAck = GsmAckResponse.Disabled;
            this.SMSAck = GsmAckResponse.Disabled;
            this.IsSMSForwardEnabled = false;
            this.IsEmailForwardEnabled = false;
        }

        /// <summary>
        /// Only nulls this object's own references to the manager and its data; nothing is called
        /// on the project, so the ReferenceGsmData added in the constructor is not taken out of it
        /// here. Only the ids and some string fields are reset. Flags, timeouts, enum values, APN
        /// strings and the country prefix keep their values.
        /// </summary>
        public void Remove()
        {
            _mngr = null;
            _data = null;
            this.PIN = null;
            PhoneOperatorId = -1;
            PhoneOperatorCountryId = -1;
            PhoneOperatorCountryPrefix = null;
            PhoneOperatorCountryTimeZoneId = null;
            this.CSCA = null;
            this.CreditPhoneNumber = null;
            this.CreditMessage = null;
        }
    }
}
