/*
 * Holds one mobile operator's settings (country, label, network code, APN login, CSCA number and
 * credit-check method), which are either set directly or read from an XML element. The XML
 * constructor reads Id, Label, CodeMNC and CSCA from the element's own attributes, and the other
 * settings from its first APN and CREDIT descendants. Any attribute that is absent leaves its
 * field at the default. IsAPNAuthEnabled then reports whether those APN values call for a login.
 */
using System;

using System.Xml;


namespace BraroVan.PhoneOperatorModel
{
  public class PhoneOperator
  {

    /// <summary>
    /// Stays -1 unless the XML constructor finds an Id attribute.
    /// </summary>
    private int _id = -1;

    public PhoneOperatorCountry Country;
    public string CodeMNC;
    public string Label;
    public string APN;
    public string APNUser;
    public string APNPass;
    public string CSCA;
    public PhoneOperatorCreditRequest CreditRequest;
    public string CreditPhoneNumber;
    public string CreditMessage;

    public PhoneOperator(PhoneOperatorCountry country, string label)
    {
      this.Country = country;
      this.Label = label;
    }

    public PhoneOperator(PhoneOperatorCountry country, XmlNode xml)
    {

      // If either argument is null, nothing is assigned and even Country stays null.
      if (country != null && xml != null)
      {

        XmlElement xmlelem = xml as XmlElement;

        Country = country;

        XmlAttribute xmlattr = xmlelem.Attributes["Id"];
        if (xmlattr != null && xmlattr.Value != null)
        {
          // The Id text is converted by DataHelper.ParseS32 rather than int.Parse.
          _id = DataHelper.ParseS32(xmlattr.Value);
        }

        xmlattr = xmlelem.Attributes["Label"];
        if (xmlattr != null)
        {
          Label = xmlattr.Value;
        }

        xmlattr = xmlelem.Attributes["CodeMNC"];
        if (xmlattr != null)
        {
          CodeMNC = xmlattr.Value;
        }


        xmlattr = xmlelem.Attributes["CSCA"];
        if (xmlattr != null && xmlattr.Value != null)
        {
          CSCA = xmlattr.Value;
        }

        // GetElementsByTagName searches all descendants, so the first APN element at any depth is
        // used. Indexing an empty XmlNodeList returns null, which is what this check relies on
        // when APN is absent.
        XmlNodeList nodeAPN = xmlelem.GetElementsByTagName("APN");
        if (nodeAPN != null && nodeAPN[0] != null)
        {
          XmlElement nodelemAPN = nodeAPN[0] as XmlElement;

          xmlattr = nodelemAPN.Attributes["Address"];
          if (xmlattr != null)
          {
            APN = xmlattr.Value;
          }

          xmlattr = nodelemAPN.Attributes["User"];
          if (xmlattr != null)
          {
            APNUser = xmlattr.Value;
          }

          xmlattr = nodelemAPN.Attributes["Pass"];
          if (xmlattr != null)
          {
            APNPass = xmlattr.Value;
          }

        }

        // Same lookup as for APN: only the first CREDIT descendant is read.
        XmlNodeList nodeCDG = xmlelem.GetElementsByTagName("CREDIT");
        if (nodeCDG != null && nodeCDG[0] != null)
        {
          XmlElement nodelemCDG = nodeCDG[0] as XmlElement;

          xmlattr = nodelemCDG.Attributes["Request"];
          if (xmlattr != null)
          {

            // The comparison is case-sensitive, so "ring" or any other value gives Disabled. A
            // missing Request attribute leaves CreditRequest at its enum default.
            if (xmlattr.Value == "RING")
            {
              CreditRequest = PhoneOperatorCreditRequest.Ring;
            }
            else if (xmlattr.Value == "SMS")
            {
              CreditRequest = PhoneOperatorCreditRequest.SMS;
            }
            else
            {
              CreditRequest = PhoneOperatorCreditRequest.Disabled;
            }
          }

          xmlattr = nodelemCDG.Attributes["PhoneNumber"];
          if (xmlattr != null)
          {
            CreditPhoneNumber = xmlattr.Value;
          }

          xmlattr = nodelemCDG.Attributes["Message"];
          if (xmlattr != null)
          {
            CreditMessage = xmlattr.Value;
          }

        }

      }

    }

    public override string ToString()
    {
      return Label;
    }

    /// <summary>
    /// True only when APN is non-empty and at least one of user or password is non-empty. For
    /// example, APN "x" with user "" and password "p" gives true, while an empty APN gives false
    /// whatever the credentials are.
    /// </summary>
    public bool IsAPNAuthEnabled()
    {
      if (APN != null && APN != String.Empty)
      {
        if (APNUser != null && APNUser != String.Empty)
        {
          return true;
        }
        else if (APNPass != null && APNPass != String.Empty)
        {
          return true;
        }
      }
      return false;
    }

  }

}
