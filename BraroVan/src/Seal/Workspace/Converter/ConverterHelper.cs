/*
 * Upgrade rules for a project's XML document, each a static method that edits the XmlDocument in
 * place and returns true when it found something to act on. The converter rule classes call them
 * in sequence on one shared document: version-specific fixes first, then target-specific renames
 * and disabling, and ApplyRule_ChangeTarget last to stamp the new version, key and target on the
 * SEAL element. Most rules touch only the first element with a given tag name. The ITEM and NODE
 * rules walk every match and rename PARAM Name attributes through small old-to-new lookup tables.
 * No rule removes elements; they rewrite attribute values and add attributes or PARAM elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Seal.Workspace.PhoneOperators;
using Seal.Workspace;

namespace Seal.Workspace.Converter
{
    internal static class ConverterHelper
    {
        /// <summary>
        /// Rewrites the GSM operator reference when GSM is enabled. The OPERATOR's Id is treated as
        /// an index into its country's operator list and replaced by that operator's real Id, and
        /// CountryId is rewritten from the looked-up country. Returns true only when an operator is
        /// found at that index; otherwise both attributes stay untouched.
        /// </summary>
        public static bool ApplyRule_Previous204GsmOperatorIndex(XmlDocument xdoc)
        {
            bool isdone = false;

            // GetElementsByTagName searches the whole document. Indexing past the end of an
            // XmlNodeList returns null, so the [0] != null test doubles as the emptiness check.
            XmlNodeList gsmnodes = xdoc.GetElementsByTagName("GSM");
            if (gsmnodes != null && gsmnodes[0] != null)
            {
                XmlAttribute gsmattr = (gsmnodes[0] as XmlElement).Attributes["IsEnabled"];
                // Only the literal "T" counts as enabled; any other value, or a missing attribute,
                // skips the whole rule.
                if (gsmattr != null && gsmattr.Value == "T")
                {
                    //get operator
                    XmlNodeList opnodes = xdoc.GetElementsByTagName("OPERATOR");
                    if (opnodes != null && opnodes[0] != null)
                    {
                        XmlElement opnode = opnodes[0] as XmlElement;
                        XmlAttribute opattr, cpattr;
                        // -1 remains when an attribute is absent, and the later > 0 test then
                        // skips the lookup.
                        int iOp = -1, iCp = -1;
                        opattr = opnode.Attributes["Id"];
                        if (opattr != null && opattr.Value != null)
                        {
                            iOp = DataHelper.ParseS32(opattr.Value);
                        }
                        cpattr = opnode.Attributes["CountryId"];
                        if (cpattr != null && cpattr.Value != null)
                        {
                            iCp = DataHelper.ParseS32(cpattr.Value);
                        }

                        // Zero or negative ids, including an absent attribute left at -1, are
                        // never looked up.
                        if (iCp > 0 && iOp > 0)
                        {
                            OperatorCountry country = WorkspaceManager.GsmOperators.GetOperatorCountry(iCp);
                            if (country != null)
                            {
                                // Old ids are one-based, except for country id 44 with an id above
                                // 3, which is used as the index as is. Example: CountryId 33, Id 2
                                // gives index 1; CountryId 44, Id 3 gives index 2; CountryId 44,
                                // Id 5 stays index 5.
                                if (iCp != 44 || iOp <= 3)
                                {
                                    iOp--;
                                }

                                Operator op = country.GetOperatorByIndex(iOp);
                                if (op != null)
                                {
                                    isdone = true;
                                    // opattr and cpattr are both non-null here because their
                                    // parsed ids were positive.
                                    opattr.Value = op.Id.ToString();
                                    cpattr.Value = country.Id.ToString();
                                }
                            }
                        }
                    }
                }
            }

            return isdone;
        }

        /// <summary>
        /// Stamps the destination version, key and target on the first SEAL element. Each attribute
        /// is overwritten only if it is already present; missing ones are not added. Returns true
        /// whenever a SEAL element exists, even if none of the three attributes was there, so every
        /// caller reports a change for any document with a SEAL element.
        /// </summary>
        public static bool ApplyRule_ChangeTarget(XmlDocument xdoc, int dstversion, string dstkey, string dsttarget)
        {
            XmlNodeList nodes = xdoc.GetElementsByTagName("SEAL");
            if (nodes != null && nodes[0] != null)
            {
                XmlElement node = nodes[0] as XmlElement;
                XmlAttribute attr = node.Attributes["Version"];
                if (attr != null && attr.Value != null)
                {
                    attr.Value = dstversion.ToString();
                }
                attr = node.Attributes["Key"];
                if (attr != null && attr.Value != null)
                {
                    attr.Value = dstkey;
                }
                attr = node.Attributes["Target"];
                if (attr != null && attr.Value != null)
                {
                    attr.Value = dsttarget;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same-target rule: in every ITEM named "COM", renames the retry PARAM from the COM.
        /// prefix to the RTU. prefix. Returns true as soon as one COM item exists, whether or not
        /// that PARAM was present.
        /// </summary>
        public static bool ApplyRule_Items_ZGPRS2(XmlDocument xdoc)
        {
            bool isdone = false;

            // Every ITEM in the document is visited, not just the first.
            XmlNodeList nodes = xdoc.GetElementsByTagName("ITEM");
            if (nodes != null)
            {
                foreach (XmlNode n in nodes)
                {
                    XmlElement node = n as XmlElement;
                    XmlAttribute attrItem = node.Attributes["Name"];
                    if (attrItem != null && attrItem.Value == "COM")
                    {
                        //change paramters
                        XmlNodeList nodesParam = node.GetElementsByTagName("PARAM");
                        if (nodesParam != null)
                        {
                            // Maps old name to new name; names not in the table are left alone.
                            Dictionary<string, string> keys = new Dictionary<string, string>();
                            keys.Add("COM.NOANSW.RETRIES", "RTU.NOANSW.RETRIES");
                            foreach (XmlNode np in nodesParam)
                            {
                                XmlAttribute attrKey = (np as XmlElement).Attributes["Name"];
                                // A PARAM without a Name attribute is skipped.
                                if (attrKey != null && attrKey.Value != null && keys.ContainsKey(attrKey.Value))
                                {
                                    attrKey.Value = keys[attrKey.Value];
                                }
                            }
                        }

                        isdone = true;
                    }
                }
            }

            return isdone;
        }

        /// <summary>
        /// Cross-target rule. For COM items it does what ApplyRule_Items_ZGPRS2 does and also sets
        /// their Label to "VAR". For every ITEM named "LOG", it renames trigger and group PARAMs to
        /// their data-log names and renames INFO/DIAG event flags to EVENT names. Returns true when
        /// at least one COM or LOG item exists.
        /// </summary>
        public static bool ApplyRule_Items_ZGPRS2_to_ZGPRS3(XmlDocument xdoc)
        {
            bool isdone = false;

            XmlNodeList nodes = xdoc.GetElementsByTagName("ITEM");
            if (nodes != null)
            {
                foreach (XmlNode n in nodes)
                {
                    XmlElement node = n as XmlElement;
                    XmlAttribute attrItem = node.Attributes["Name"];
                    if (attrItem != null && attrItem.Value == "COM")
                    {
                        XmlAttribute attrLabel = node.Attributes["Label"];
                        // Label is only overwritten when present, never added.
                        if (attrLabel != null)
                        {
                            attrLabel.Value = "VAR";
                        }
                        //change paramters
                        XmlNodeList nodesParam = node.GetElementsByTagName("PARAM");
                        if (nodesParam != null)
                        {
                            Dictionary<string, string> keys = new Dictionary<string, string>();
                            keys.Add("COM.NOANSW.RETRIES", "RTU.NOANSW.RETRIES");
                            foreach (XmlNode np in nodesParam)
                            {
                                XmlAttribute attrKey = (np as XmlElement).Attributes["Name"];
                                if (attrKey != null && attrKey.Value != null && keys.ContainsKey(attrKey.Value))
                                {
                                    attrKey.Value = keys[attrKey.Value];
                                }
                            }
                        }

                        isdone = true;
                    }
                    else if (attrItem != null && attrItem.Value == "LOG")
                    {
                        //change paramters
                        XmlNodeList nodesParam = node.GetElementsByTagName("PARAM");
                        if (nodesParam != null)
                        {
                            // Names in this table are renamed whatever their Value is.
                            Dictionary<string, string> dataKeys = new Dictionary<string, string>();
                            dataKeys.Add("TRG.FLG.WDAY0", "TLG.FLG.DATA.WDAY0");
                            dataKeys.Add("TRG.FLG.WDAY1", "TLG.FLG.DATA.WDAY1");
                            dataKeys.Add("TRG.FLG.WDAY2", "TLG.FLG.DATA.WDAY2");
                            dataKeys.Add("TRG.FLG.WDAY3", "TLG.FLG.DATA.WDAY3");
                            dataKeys.Add("TRG.FLG.WDAY4", "TLG.FLG.DATA.WDAY4");
                            dataKeys.Add("TRG.FLG.WDAY5", "TLG.FLG.DATA.WDAY5");
                            dataKeys.Add("TRG.FLG.WDAY6", "TLG.FLG.DATA.WDAY6");
                            dataKeys.Add("TRG.FLG.MONTHLY", "TLG.FLG.DATA.MONTHLY");
                            dataKeys.Add("TRG.FLG.YEARLY", "TLG.FLG.DATA.YEARLY");
                            dataKeys.Add("TRG.FLG.ENABLE", "TLG.FLG.DATA.ENABLE");
                            dataKeys.Add("RUN.GROUP", "LOG.DATA.GROUP");
                            dataKeys.Add("TRG.SLOT.TIME", "TLG.DATA.TRIGGER.TIME");
                            dataKeys.Add("TRG.SLOTS", "TLG.DATA.REPORT.TRIGGERS");
                            dataKeys.Add("TRG.OFFSET", "TLG.DATA.OFFSET");

                            // The INFO and DIAG flags of a channel map to the same EVENT name. For
                            // example, LOG.FLG.INFO.LOG.SMS and LOG.FLG.DIAG.LOG.SMS both become
                            // LOG.FLG.EVENT.LOG.SMS, so a LOG item with both set to "T" ends up
                            // with two PARAMs of that name.
                            Dictionary<string, string> eventKeys = new Dictionary<string, string>();
                            eventKeys.Add("LOG.FLG.INFO.LOG.SMS", "LOG.FLG.EVENT.LOG.SMS");
                            eventKeys.Add("LOG.FLG.INFO.LOG.EMAIL", "LOG.FLG.EVENT.LOG.EMAIL");
                            eventKeys.Add("LOG.FLG.INFO.LOG.POST", "LOG.FLG.EVENT.LOG.POST");
                            eventKeys.Add("LOG.FLG.INFO.LOG.SD", "LOG.FLG.EVENT.LOG.SD");
                            eventKeys.Add("LOG.FLG.DIAG.LOG.SMS", "LOG.FLG.EVENT.LOG.SMS");
                            eventKeys.Add("LOG.FLG.DIAG.LOG.EMAIL", "LOG.FLG.EVENT.LOG.EMAIL");
                            eventKeys.Add("LOG.FLG.DIAG.LOG.POST", "LOG.FLG.EVENT.LOG.POST");
                            eventKeys.Add("LOG.FLG.DIAG.LOG.SD", "LOG.FLG.EVENT.LOG.SD");

                            foreach (XmlNode np in nodesParam)
                            {
                                XmlElement pElt = np as XmlElement;
                                XmlAttribute attrKey = pElt.Attributes["Name"];
                                XmlAttribute attrValue = pElt.Attributes["Value"];

                                // The data table is checked first, so a name in it is renamed even
                                // when its Value is not "T".
                                if (attrKey != null && attrKey.Value != null && dataKeys.ContainsKey(attrKey.Value))
                                {
                                    attrKey.Value = dataKeys[attrKey.Value];
                                }
                                else if (attrKey != null && attrKey.Value != null && attrValue != null && attrValue.Value == "T"
                                    && eventKeys.ContainsKey(attrKey.Value))
                                {
                                    // Event flags are renamed only when set to "T"; a flag with
                                    // any other Value keeps its INFO or DIAG name.
                                    attrKey.Value = eventKeys[attrKey.Value];
                                }
                            }
                        }

                        isdone = true;
                    }
                }
            }

            return isdone;
        }

        /// <summary>
        /// For every NODE whose Element is "EVENT", folds the four notification flag PARAMs (SMS,
        /// EMAIL, AUDIO, HTTP) into one bit mask stored in a new EV.CTRL.NTFY PARAM, and shortens
        /// the six EV.OP.n.FILTER names to EV.OP.n.FLT. The original flag PARAMs are kept as they
        /// are. Returns true when a filter was renamed or a mask PARAM was added.
        /// </summary>
        public static bool ApplyRule_Nodes_200(XmlDocument xdoc)
        {
            bool isdone = false;

            XmlNodeList nodes = xdoc.GetElementsByTagName("NODE");
            if (nodes != null)
            {
                foreach (XmlNode n in nodes)
                {
                    XmlElement node = n as XmlElement;
                    // NODE elements with any other Element value are ignored.
                    XmlAttribute attrItem = node.Attributes["Element"];
                    if (attrItem != null && attrItem.Value == "EVENT")
                    {
                        //add param EV.CTRL.NTFY
                        XmlNodeList nodesParams = node.GetElementsByTagName("PARAMS");
                        // Only the first PARAMS element under the node is used, and the PARAM
                        // search below is limited to it.
                        if (nodesParams != null && nodesParams[0] != null)
                        {
                            // Bit mask built from the PARAMs of this node only; it starts at zero
                            // for each node.
                            UInt32 iNotify = 0;
                            XmlElement nodeParams = nodesParams[0] as XmlElement;

                            //change param
                            XmlNodeList nodesParam = nodeParams.GetElementsByTagName("PARAM");
                            if (nodesParam != null)
                            {
                                Dictionary<string, string> keys = new Dictionary<string, string>();
                                keys.Add("EV.OP.0.FILTER", "EV.OP.0.FLT");
                                keys.Add("EV.OP.1.FILTER", "EV.OP.1.FLT");
                                keys.Add("EV.OP.2.FILTER", "EV.OP.2.FLT");
                                keys.Add("EV.OP.3.FILTER", "EV.OP.3.FLT");
                                keys.Add("EV.OP.4.FILTER", "EV.OP.4.FLT");
                                keys.Add("EV.OP.5.FILTER", "EV.OP.5.FLT");

                                foreach (XmlNode np in nodesParam)
                                {
                                    XmlElement nToChange = np as XmlElement;
                                    XmlAttribute attrKey = nToChange.Attributes["Name"];
                                    XmlAttribute attrValue = nToChange.Attributes["Value"];

                                    // A flag sets its bit only when its Value is "T". A flag with
                                    // another value falls through to the rename table, which holds
                                    // none of the flag names, so it is left unchanged.
                                    if (attrKey.Value == "EV.CTRL.FLG.SMS" && attrValue.Value == "T")
                                    {
                                        iNotify |= 0x01;
                                    }
                                    else if (attrKey.Value == "EV.CTRL.FLG.EMAIL" && attrValue.Value == "T")
                                    {
                                        iNotify |= 0x02;
                                    }
                                    else if (attrKey.Value == "EV.CTRL.FLG.AUDIO" && attrValue.Value == "T")
                                    {
                                        iNotify |= 0x04;
                                    }
                                    else if (attrKey.Value == "EV.CTRL.FLG.HTTP" && attrValue.Value == "T")
                                    {
                                        // Example: SMS and HTTP set to "T" give 0x01 | 0x10 =
                                        // 0x11, written as "17".
                                        iNotify |= 0x10;
                                    }
                                    else if (attrKey != null && attrKey.Value != null && keys.ContainsKey(attrKey.Value))
                                    {
                                        attrKey.Value = keys[attrKey.Value];
                                        isdone = true;
                                    }
                                }
                            }

                            // No PARAM is added when no flag was "T". The new one is appended
                            // after the loop, so the loop never visits it.
                            if (iNotify != 0)
                            {
                                // The element is created by this document so it can be appended
                                // into it.
                                XmlElement eltParam = xdoc.CreateElement("PARAM");
                                XmlNode np = eltParam;
                                XmlAttribute attrKey = xdoc.CreateAttribute("Name");
                                attrKey.Value = "EV.CTRL.NTFY";
                                eltParam.Attributes.Append(attrKey);
                                attrKey = xdoc.CreateAttribute("Value");
                                // The mask is stored in decimal.
                                attrKey.Value = iNotify.ToString();
                                eltParam.Attributes.Append(attrKey);
                                nodeParams.AppendChild(np);

                                isdone = true;
                            }
                        }
                    }
                }
            }

            return isdone;
        }

        /// <summary>
        /// When the first ETH element has IsEnabled "T", adds IsPHYEnabled="T" to it.
        /// XmlAttributeCollection.Append replaces an attribute of the same name, so an existing
        /// IsPHYEnabled is overwritten rather than duplicated.
        /// </summary>
        public static bool ApplyRule_Admin_200(XmlDocument xdoc)
        {
            bool isdone = false;
            // Only the first ETH element is considered.
            XmlNodeList ethnodes = xdoc.GetElementsByTagName("ETH");
            if (ethnodes != null && ethnodes[0] != null)
            {
                XmlElement ethnode = ethnodes[0] as XmlElement;
                XmlAttribute ethattr = ethnode.Attributes["IsEnabled"];
                if (ethattr != null && ethattr.Value == "T")
                {
                    XmlAttribute ethattradd = xdoc.CreateAttribute("IsPHYEnabled");
                    ethattradd.Value = "T";
                    ethnode.Attributes.Append(ethattradd);
                    isdone = true;
                }
            }

            return isdone;
        }

        /// <summary>
        /// Switches off the GSM, APN, PPP and SMTP_MOBILE sections, the CLOUD GSM and mobile
        /// options, the FTP IMEI folder option and HTTP SSL. In GSM, APN, PPP and SMTP_MOBILE,
        /// dependent flags are set to "F" and names, users, passwords and server fields to null
        /// only when the section was enabled; a disabled section keeps its stored values. Returns
        /// true when something enabled was switched off, or when the FTP or HTTP attribute exists.
        /// </summary>
        public static bool ApplyRule_ZGPRS3_to_ZLOGGER3(XmlDocument xdoc)
        {
            bool isdone = false;

            //disable all sensitive params
            XmlNodeList nodes = xdoc.GetElementsByTagName("GSM");
            if (nodes != null && nodes[0] != null)
            {
                XmlElement node = nodes[0] as XmlElement;
                XmlAttribute attr = node.Attributes["IsEnabled"];
                if (attr != null && attr.Value == "T")
                {
                    attr.Value = "F";
                    isdone = true;
                    //remove CMUX
                    XmlAttribute cmuxattr = node.Attributes["IsCMUXEnabled"];
                    if (cmuxattr != null)
                    {
                        cmuxattr.Value = "F";
                    }
                }
            }

            // Each section is independent; a missing APN element does not affect the others.
            nodes = xdoc.GetElementsByTagName("APN");
            if (nodes != null && nodes[0] != null)
            {
                XmlElement node = nodes[0] as XmlElement;
                XmlAttribute attr = node.Attributes["IsEnabled"];
                if (attr != null && attr.Value == "T")
                {
                    attr.Value = "F";
                    isdone = true;
                    //remove APN
                    XmlAttribute attrAPN = node.Attributes["IsAuthEnabled"];
                    if (attrAPN != null)
                    {
                        attrAPN.Value = "F";
                    }
                    attrAPN = node.Attributes["IsSyncEnabled"];
                    if (attrAPN != null)
                    {
                        attrAPN.Value = "F";
                    }
                    attrAPN = node.Attributes["IsLocateEnabled"];
                    if (attrAPN != null)
                    {
                        attrAPN.Value = "F";
                    }
                    attrAPN = node.Attributes["Name"];
                    if (attrAPN != null)
                    {
                        // Name, User and Pass get a null Value; the attributes themselves stay on
                        // the element.
                        attrAPN.Value = null;
                    }
                    attrAPN = node.Attributes["User"];
                    if (attrAPN != null)
                    {
                        attrAPN.Value = null;
                    }
                    attrAPN = node.Attributes["Pass"];
                    if (attrAPN != null)
                    {
                        attrAPN.Value = null;
                    }
                }
            }

            // PPP follows the same gate as APN: its authentication and address-notify flags are
            // cleared only if PPP itself was enabled.
            nodes = xdoc.GetElementsByTagName("PPP");
            if (nodes != null && nodes[0] != null)
            {
                XmlElement node = nodes[0] as XmlElement;
                XmlAttribute attr = node.Attributes["IsEnabled"];
                if (attr != null && attr.Value == "T")
                {
                    attr.Value = "F";
                    isdone = true;
                    //remove PPP
                    XmlAttribute attrPPP = node.Attributes["IsAuthEnabled"];
                    if (attrPPP != null)
                    {
                        attrPPP.Value = "F";
                    }
                    attrPPP = node.Attributes["IsAuthPAP"];
                    if (attrPPP != null)
                    {
                        attrPPP.Value = "F";
                    }
                    attrPPP = node.Attributes["IsAuthCHAP"];
                    if (attrPPP != null)
                    {
                        attrPPP.Value = "F";
                    }
                    attrPPP = node.Attributes["IsAuthCHAPHostName"];
                    if (attrPPP != null)
                    {
                        attrPPP.Value = "F";
                    }
                    attrPPP = node.Attributes["IsAddressNotifyEnabled"];
                    if (attrPPP != null)
                    {
                        attrPPP.Value = "F";
                    }
                    attrPPP = node.Attributes["IsAddressNotifyOpcEnabled"];
                    if (attrPPP != null)
                    {
                        attrPPP.Value = "F";
                    }
                    attrPPP = node.Attributes["User"];
                    if (attrPPP != null)
                    {
                        attrPPP.Value = null;
                    }
                    attrPPP = node.Attributes["Pass"];
                    if (attrPPP != null)
                    {
                        attrPPP.Value = null;
                    }
                }
            }
                
            nodes = xdoc.GetElementsByTagName("CLOUD");
            if (nodes != null && nodes[0] != null)
            {
                XmlElement node = nodes[0] as XmlElement;
                // CLOUD has no IsEnabled gate; both options are checked independently, and each
                // one flips only if it was "T".
                XmlAttribute attr = node.Attributes["IsGsmEnabled"];
                if (attr != null && attr.Value == "T")
                {
                    attr.Value = "F";
                    isdone = true;
                }
                attr = node.Attributes["OptionMobile"];
                if (attr != null && attr.Value == "T")
                {
                    attr.Value = "F";
                    isdone = true;
                }
            }

            // Mobile SMTP: the message, report, SSL and auth flags and all server fields are
            // cleared when the section was enabled.
            nodes = xdoc.GetElementsByTagName("SMTP_MOBILE");
            if (nodes != null && nodes[0] != null)
            {
                XmlElement node = nodes[0] as XmlElement;
                XmlAttribute attr = node.Attributes["IsEnabled"];
                if (attr != null && attr.Value == "T")
                {
                    attr.Value = "F";
                    isdone = true;
                    //remove SMTP
                    XmlAttribute attrStmp = node.Attributes["IsMessageEnabled"];
                    if (attrStmp != null)
                    {
                        attrStmp.Value = "F";
                    }
                    attrStmp = node.Attributes["IsReportEnabled"];
                    if (attrStmp != null)
                    {
                        attrStmp.Value = "F";
                    }
                    attrStmp = node.Attributes["IsSSLEnabled"];
                    if (attrStmp != null)
                    {
                        attrStmp.Value = "F";
                    }
                    attrStmp = node.Attributes["IsAuthEnabled"];
                    if (attrStmp != null)
                    {
                        attrStmp.Value = "F";
                    }
                    attrStmp = node.Attributes["ServerPort"];
                    // ServerPort is cleared only when it holds a value; the other server fields
                    // are cleared whenever present.
                    if (attrStmp != null && attrStmp.Value != null)
                    {
                        attrStmp.Value = null;
                    }
                    attrStmp = node.Attributes["ServerName"];
                    if (attrStmp != null)
                    {
                        attrStmp.Value = null;
                    }
                    attrStmp = node.Attributes["ServerAddress"];
                    if (attrStmp != null)
                    {
                        attrStmp.Value = null;
                    }
                    attrStmp = node.Attributes["ServerUser"];
                    if (attrStmp != null)
                    {
                        attrStmp.Value = null;
                    }
                    attrStmp = node.Attributes["ServerPass"];
                    if (attrStmp != null)
                    {
                        attrStmp.Value = null;
                    }
                }
            }

            nodes = xdoc.GetElementsByTagName("FTP");
            if (nodes != null && nodes[0] != null)
            {
                XmlAttribute attrFTP = (nodes[0] as XmlElement).Attributes["IsFTPClientFolderIMEI"];
                // Unlike the gated sections, FTP and HTTP set their attribute to "F" whenever it
                // exists, and report a change even if it was already "F".
                if (attrFTP != null)
                {
                    isdone = true;
                    attrFTP.Value = "F";
                }
            }

            nodes = xdoc.GetElementsByTagName("HTTP");
            if (nodes != null && nodes[0] != null)
            {
                XmlAttribute attrFTP = (nodes[0] as XmlElement).Attributes["IsSSLEnabled"];
                if (attrFTP != null)
                {
                    isdone = true;
                    attrFTP.Value = "F";
                }
            }

            return isdone;
        }
    }
}
