/*
 * Holds one mobile operator's settings read from an OPERATOR element: id, label, CodeMNC, CSCA,
 * APN access settings, and how credit is requested. The XML constructor reads attributes on the
 * element itself and only the first APN and first CREDIT descendant. Anything absent keeps its
 * field default. The label-only constructor leaves the id at 0, the id that
 * OperatorCountry.GetOperator maps to the custom operator.
 */
using System.Xml;

namespace Seal.Workspace.PhoneOperators
{
    #region Operator

    public class Operator
    {
        #region Variables
        private int _id = 0;
        public OperatorCountry Country = null;
        public string Label = null;

        public string CodeMNC = null;

        // APN configuration
        public PhoneOperatorNetwork APNNetwork = PhoneOperatorNetwork.GSM | PhoneOperatorNetwork.GPRS | PhoneOperatorNetwork.UMTS;
        public string APN = null;
        public string APNUser = null;
        public string APNPass = null;
        public bool IsPPPAllowed = true;

        public string CSCA = null;

        // Credit settings
        public PhoneOperatorCreditRequest  CreditRequest;
        public string CreditPhoneNumber;
        public string CreditMessage;
        #endregion

        #region Methods

        //Custom Operator constructor
        public Operator(OperatorCountry country, string label)
        {
            Country = country;
            Label = label;
        }

        public Operator(OperatorCountry country, XmlNode xml)
        {
            // With no country or no XML the constructor returns with every field at its default,
            // Country included.
            if (country == null || xml == null) return;
            XmlElement xmlElem = xml as XmlElement;
            Country = country;

            XmlAttribute attr;
            attr = xmlElem.Attributes["Id"];
            if (attr != null && attr.Value != null) _id = DataHelper.ParseS32(attr.Value);
            attr = xmlElem.Attributes["Label"];
            if (attr != null)  Label = attr.Value;
            attr = xmlElem.Attributes["CodeMNC"];
            if (attr != null)  CodeMNC = attr.Value;
            attr = xmlElem.Attributes["CSCA"];
            if (attr != null && attr.Value != null) CSCA = attr.Value;

            XmlNodeList list = xmlElem.GetElementsByTagName("APN");
            if (list != null && list[0] != null)
            {
                XmlElement apn = list[0] as XmlElement;
                attr = apn.Attributes["Network"];
                // The values 2G, 3G and Only3G map to flag sets. Any other value keeps the default
                // of GSM, GPRS and UMTS, which is the same set as 3G.
                if (attr != null && attr.Value != null)
                {
                    if (attr.Value == "2G") APNNetwork = PhoneOperatorNetwork.GSM | PhoneOperatorNetwork.GPRS;
                    else if (attr.Value == "3G") APNNetwork = PhoneOperatorNetwork.GSM | PhoneOperatorNetwork.GPRS | PhoneOperatorNetwork.UMTS;
                    else if (attr.Value == "Only3G") APNNetwork = PhoneOperatorNetwork.GSM | PhoneOperatorNetwork.UMTS;
                } 
                attr = apn.Attributes["PPP"];
                // PPP stays allowed unless a PPP attribute is present and DataHelper.ParseBoolean
                // turns its value into false.
                if (attr != null && attr.Value != null)  IsPPPAllowed = DataHelper.ParseBoolean(attr.Value);
                attr = apn.Attributes["Address"];
                if (attr != null) APN = attr.Value;
                attr = apn.Attributes["User"];
                if (attr != null) APNUser = attr.Value;
                attr = apn.Attributes["Pass"];
                if (attr != null) APNPass = attr.Value;
            }
            list = xmlElem.GetElementsByTagName("CREDIT");
            if (list != null && list[0] != null)
            {
                XmlElement credit = list[0] as XmlElement;
                attr = credit.Attributes["Request"];
                // A Request attribute that is neither RING nor SMS disables credit requests. With
                // no Request attribute, the field keeps its default value.
                if (attr != null)
                {
                    if (attr.Value == "RING")  CreditRequest = PhoneOperatorCreditRequest.Ring;
                    else if (attr.Value == "SMS")  CreditRequest = PhoneOperatorCreditRequest.SMS;
                    else CreditRequest = PhoneOperatorCreditRequest.Disabled;
                }
                attr = credit.Attributes["PhoneNumber"];
                if (attr != null) CreditPhoneNumber = attr.Value;
                attr = credit.Attributes["Message"];
                if (attr != null) CreditMessage = attr.Value;
            }
        }

        #endregion

        public int Id
        {
            get { return _id; }
        }

        public override string ToString()
        {
            return Label;
        }

        /// <summary>
        /// Returns true only when APN is non-empty and either the user or the password is
        /// non-empty. For example, an APN with an empty user and password "x" gives true, while an
        /// empty APN gives false whatever the credentials.
        /// </summary>
        public bool IsAPNAuthEnabled()
        {
            if (APN != null && APN != string.Empty)
            {
                if (APNUser != null && APNUser != string.Empty) return true;
                if (APNPass != null && APNPass != string.Empty) return true;
            }
            return false;
        }
    }

    #endregion

}
