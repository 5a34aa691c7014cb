/*
 * Holds an Ethernet configuration and copies it to and from an XML ETH element. That configuration
 * covers addressing, login, and on/off switches and ports for web, Modbus, FTP, SMTP, HTTP and NTP
 * services. ReadFromXml and WriteToXml do nothing until CreateDataInstance has run, because only
 * that method sets the option flag they both check. CreateDataInstance also builds the
 * ReferenceEthData kept in Data. Each service has a private read/write pair bound to one child
 * element. Clear restores the configuration defaults, while Remove drops references and turns the
 * object off.
 */
using System.Xml;
using Seal.Document.Data;
using Seal.Document.RtuWrappers;

namespace Seal.Document.Admin
{
    public class EthSettings
    {
        private AdminModel _mngr;
        private ReferenceEthData _data;
        /// <summary>
        /// These three flags start false and are combined by IsEnabled; none of them is saved to
        /// XML except _isEnabled.
        /// </summary>
        private bool _isTargetEnabled;
        private bool _isOptionEnabled;
        private bool _isEnabled;

        /// <summary>
        /// Saved as an attribute of the ETH element itself, not of the IP child element that holds
        /// the addresses.
        /// </summary>
        public bool IsDHCPEnabled;

        public bool IsTargetEnabled
        {
            get { return _isTargetEnabled; }
            set { _isTargetEnabled = value; }
        }

        /// <summary>
        /// Read-only from outside. Only CreateDataInstance turns it on and only Remove turns it
        /// off, and both XML methods do nothing while it is off.
        /// </summary>
        public bool IsOptionEnabled
        {
            get { return _isOptionEnabled;  }
        }

        /// <summary>
        /// Returns true only when all three flags are set, but the setter stores just _isEnabled.
        /// After CreateDataInstance, setting true reads back true; before it, or after Remove,
        /// setting true still reads back false.
        /// </summary>
        public bool IsEnabled
        {
            get { return (_isTargetEnabled && _isOptionEnabled && _isEnabled); }
            set { _isEnabled = value; }
        }

        public AdminModel Manager
        {
            get { return _mngr; }
        }

        /// <summary>
        /// Null until CreateDataInstance runs, and null again after Remove.
        /// </summary>
        public ReferenceEthData Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Each flag is saved inside its service's child element. For example, IsWebSDEnabled
        /// becomes IsSDEnabled in WEB, and the FTP client and server flags share the FTP element.
        /// </summary>
        public bool IsWebServerEnabled;
        public bool IsWebSDEnabled;
        public bool IsModbusServerEnabled;
        public bool IsModbusClientEnabled;
        public bool IsFTPServerEnabled;
        public bool IsFTPClientEnabled;
        public bool IsSMTPClientEnabled;
        public bool IsNTPClientEnabled;
        public bool IsHTTPClientEnabled;

        /// <summary>
        /// Stored as returned by DataHelper.ParseIpAddress and written back unchanged; a null value
        /// is simply left out of the IP element.
        /// </summary>
        public string ServerAddress;
        public string SubnetMask;
        public string GatewayAddress;
        public string DnsAddress;

        public bool IsServerAuthEnabled;
        public string ServerUser;
        public string ServerPass;

        /// <summary>
        /// Clear restores exactly these initial values, so a default changed here must also change
        /// there. Only the four port numbers travel through XML; the timeout and delay values are
        /// never read from or written to XML by this class.
        /// </summary>
        public decimal WebServerPort = 80;
        public decimal ModbusServerPort = 502;
        public decimal ModbusServerConnectionTimeout = (decimal)0.0;
        public decimal ModbusServerSendTimeout = (decimal)0.0;
        public decimal ModbusServerRecvTimeout = (decimal)0.0;
        public decimal ModbusClientPort = 1024;
        public decimal ModbusClientDelay = (decimal)0.0;
        public decimal ModbusClientConnectionTimeout = (decimal)0.0;
        public decimal ModbusClientRecvTimeout = (decimal)0.0;

        public decimal FTPServerPort = 21;

        /// <summary>
        /// Written to the NTP element only when non-null, like the addresses above.
        /// </summary>
        public string NTPServer1IpAddress;
        public string NTPServer2IpAddress;

        /// <summary>
        /// Stores only the model; with every flag false the object ignores XML until
        /// CreateDataInstance is called.
        /// </summary>
        public EthSettings(AdminModel mngr)
        {
            _mngr = mngr;
        }

        /// <summary>
        /// Marks the option as present and enabled on the target and builds a new ReferenceEthData
        /// bound to this object and the wrapper. A second call replaces the first instance held in
        /// Data.
        /// </summary>
        public ReferenceEthData CreateDataInstance(AdminEthWrapper wrapper)
        {
            _isTargetEnabled = true;
            _isOptionEnabled = true;
            _data = new ReferenceEthData(this, wrapper);
            return _data;
        }

        /// <summary>
        /// Expects the ETH element itself, whereas WriteToXml takes that element's parent and
        /// creates ETH under it. Nothing happens when xml is null or the option flag is off. A
        /// missing attribute or child element leaves the matching field unchanged, so loading over
        /// a used instance keeps earlier values unless Clear ran first.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null && _isOptionEnabled)
            {
                XmlAttribute xmlAtt;
                // The attribute lookups below go through this cast, so the node passed in must be
                // an XmlElement.
                XmlElement xmlEth = xml as XmlElement;

                xmlAtt = xmlEth.Attributes["IsEnabled"];
                if (xmlAtt != null)
                {
                    _isEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                }

                xmlAtt = xmlEth.Attributes["IsDHCPEnabled"];
                if (xmlAtt != null)
                {
                    IsDHCPEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                }

                // Each helper finds its own child element by tag name and sets separate fields, so
                // the order of these calls does not affect the result.
                readXmlServer(xml);
                readXmlServerAuth(xml);
                readXmlWebServer(xml);
                readXmlModbus(xml);
                readXmlFtp(xml);
                readXmlSmtpClient(xml);
                readXmlHttpClient(xml);
                readXmlNtpClient(xml);
            }
        }

        /// <summary>
        /// Builds a complete ETH element and appends it to the given parent as its last child.
        /// Calling this twice on one parent yields two ETH elements. While the option flag is off
        /// nothing is written, so the element is absent rather than empty.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null && _isOptionEnabled)
            {
                // New nodes must come from the document that owns the parent, so xml must be a
                // node inside a document; an XmlDocument's own OwnerDocument is null.
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlNode xmlNode;
                XmlAttribute xmlAtt;

                xmlNode = xmlDoc.CreateElement("ETH");

                xmlAtt = xmlDoc.CreateAttribute("IsEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(_isEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDoc.CreateAttribute("IsDHCPEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsDHCPEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                // This sequence fixes the order of the child elements in the output: IP, AUTH,
                // WEB, MODBUS, FTP, SMTP, HTTP, NTP.
                writeXmlServer(xmlNode);
                writeXmlServerAuth(xmlNode);
                writeXmlWebServer(xmlNode);
                writeXmlModbus(xmlNode);
                writeXmlFtp(xmlNode);
                writeXmlSmtpClient(xmlNode);
                writeXmlHttpClient(xmlNode);
                writeXmlNtpClient(xmlNode);

                // ETH is attached only after its attributes and children are filled in.
                xml.AppendChild(xmlNode);
            }
        }

        /// <summary>
        /// Restores every configuration value to the field initializers' defaults. It leaves the
        /// manager, Data, and the target and option flags untouched, so XML reading and writing
        /// keep working afterwards.
        /// </summary>
        public void Clear()
        {
            _isEnabled = false;

            IsDHCPEnabled = false;

            IsWebServerEnabled = false;
            IsServerAuthEnabled = false;
            IsWebSDEnabled = false;

            IsModbusServerEnabled = false;
            IsModbusClientEnabled = false;

            IsFTPServerEnabled = false;
            IsFTPClientEnabled = false;

            IsSMTPClientEnabled = false;

            IsNTPClientEnabled = false;
            IsHTTPClientEnabled = false;

            ServerAddress = null;
            SubnetMask = null;
            GatewayAddress = null;
            DnsAddress = null;

            ServerUser = null;
            ServerPass = null;

            WebServerPort = 80;

            ModbusServerPort = 502;
            ModbusServerConnectionTimeout = (decimal)0.0;
            ModbusServerSendTimeout = (decimal)0.0;
            ModbusServerRecvTimeout = (decimal)0.0;

            ModbusClientPort = 1024;
            ModbusClientDelay = (decimal)0.0;
            ModbusClientConnectionTimeout = (decimal)0.0;
            ModbusClientRecvTimeout = (decimal)0.0;

            FTPServerPort = 21;

            NTPServer1IpAddress = null;
            NTPServer2IpAddress = null;
        }

        /// <summary>
        /// Clears the manager, Data and all three enable flags. From then on IsEnabled is false and
        /// both XML methods do nothing unless CreateDataInstance runs again. Service flags, DHCP,
        /// the auth flag and the ports are not changed here.
        /// </summary>
        public void Remove()
        {
            _mngr = null;
            _data = null;
            _isTargetEnabled = false;
            _isOptionEnabled = false;
            _isEnabled = false;

            ServerAddress = null;
            SubnetMask = null;
            GatewayAddress = null;
            DnsAddress = null;

            ServerUser = null;
            ServerPass = null;

            NTPServer1IpAddress = null;
            NTPServer2IpAddress = null;
        }

        #region Private

        /// <summary>
        /// GetElementsByTagName searches all descendants, not only direct children, and only the
        /// first match is used. The XmlNodeList indexer returns null when the list is empty, which
        /// is how a missing element is detected here and in the other readers.
        /// </summary>
        private void readXmlServer(XmlNode xml)
        {
            if (xml != null)
            {
                XmlAttribute xmlAtt;
                XmlElement xmlEth = xml as XmlElement;

                XmlNodeList nodeXmlIp = xmlEth.GetElementsByTagName("IP");

                if (nodeXmlIp != null && nodeXmlIp[0] != null)
                {
                    XmlElement eleXmlIp = nodeXmlIp[0] as XmlElement;

                    xmlAtt = eleXmlIp.Attributes["ServerAddress"];
                    if (xmlAtt != null)
                    {
                        ServerAddress = DataHelper.ParseIpAddress(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlIp.Attributes["SubnetMask"];
                    if (xmlAtt != null)
                    {
                        SubnetMask = DataHelper.ParseIpAddress(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlIp.Attributes["GatewayAddress"];
                    if (xmlAtt != null)
                    {
                        GatewayAddress = DataHelper.ParseIpAddress(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlIp.Attributes["DnsAddress"];
                    if (xmlAtt != null)
                    {
                        DnsAddress = DataHelper.ParseIpAddress(xmlAtt.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Always emits an IP element. When all four addresses are null it has no attributes, and
        /// reading it back changes nothing.
        /// </summary>
        private void writeXmlServer(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlNode xmlNode;
                XmlAttribute xmlAtt;

                xmlNode = xmlDoc.CreateElement("IP");

                if (ServerAddress != null)
                {
                    xmlAtt = xmlDoc.CreateAttribute("ServerAddress");
                    xmlAtt.Value = ServerAddress;
                    xmlNode.Attributes.Append(xmlAtt);
                }

                if (SubnetMask != null)
                {
                    xmlAtt = xmlDoc.CreateAttribute("SubnetMask");
                    xmlAtt.Value = SubnetMask;
                    xmlNode.Attributes.Append(xmlAtt);
                }

                if (GatewayAddress != null)
                {
                    xmlAtt = xmlDoc.CreateAttribute("GatewayAddress");
                    xmlAtt.Value = GatewayAddress;
                    xmlNode.Attributes.Append(xmlAtt);
                }

                if (DnsAddress != null)
                {
                    xmlAtt = xmlDoc.CreateAttribute("DnsAddress");
                    xmlAtt.Value = DnsAddress;
                    xmlNode.Attributes.Append(xmlAtt);
                }

                xml.AppendChild(xmlNode);
            }
        }

        /// <summary>
        /// User and Pass are copied as raw strings, without the helper parsing used for flags and
        /// addresses.
        /// </summary>
        private void readXmlServerAuth(XmlNode xml)
        {
            if (xml != null)
            {
                XmlAttribute xmlAtt;
                XmlElement xmlEth = xml as XmlElement;

                XmlNodeList nodeXmlAuth = xmlEth.GetElementsByTagName("AUTH");

                if (nodeXmlAuth != null && nodeXmlAuth[0] != null)
                {
                    XmlElement eleXmlAuth = nodeXmlAuth[0] as XmlElement;

                    xmlAtt = eleXmlAuth.Attributes["IsEnabled"];
                    if (xmlAtt != null)
                    {
                        IsServerAuthEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlAuth.Attributes["User"];
                    if (xmlAtt != null)
                    {
                        ServerUser = xmlAtt.Value;
                    }

                    xmlAtt = eleXmlAuth.Attributes["Pass"];
                    if (xmlAtt != null)
                    {
                        ServerPass = xmlAtt.Value;
                    }
                }
            }
        }

        /// <summary>
        /// IsEnabled is always written; User and Pass appear only when non-null, so a null user
        /// keeps its old value when this XML is read back.
        /// </summary>
        private void writeXmlServerAuth(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlNode xmlNode;
                XmlAttribute xmlAtt;

                xmlNode = xmlDoc.CreateElement("AUTH");

                xmlAtt = xmlDoc.CreateAttribute("IsEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsServerAuthEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                if (ServerUser != null)
                {
                    xmlAtt = xmlDoc.CreateAttribute("User");
                    xmlAtt.Value = ServerUser;
                    xmlNode.Attributes.Append(xmlAtt);
                }

                if (ServerPass != null)
                {
                    xmlAtt = xmlDoc.CreateAttribute("Pass");
                    xmlAtt.Value = ServerPass;
                    xmlNode.Attributes.Append(xmlAtt);
                }

                xml.AppendChild(xmlNode);
            }
        }

        /// <summary>
        /// Each attribute is optional. For example, a WEB element carrying only Port changes
        /// WebServerPort and leaves both flags as they were.
        /// </summary>
        private void readXmlWebServer(XmlNode xml)
        {
            if (xml != null)
            {
                XmlAttribute xmlAtt;
                XmlElement xmlEth = xml as XmlElement;

                XmlNodeList nodeXmlWeb = xmlEth.GetElementsByTagName("WEB");

                if (nodeXmlWeb != null && nodeXmlWeb[0] != null)
                {
                    XmlElement eleXmlWeb = nodeXmlWeb[0] as XmlElement;

                    xmlAtt = eleXmlWeb.Attributes["IsEnabled"];
                    if (xmlAtt != null)
                    {
                        IsWebServerEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlWeb.Attributes["IsSDEnabled"];
                    if (xmlAtt != null)
                    {
                        IsWebSDEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlWeb.Attributes["Port"];
                    if (xmlAtt != null && xmlAtt.Value != null)
                    {
                        WebServerPort = DataHelper.ParseDecimal(xmlAtt.Value);
                    }
                }
            }
        }

        /// <summary>
        /// All three attributes are always written, so a WEB element produced here restores every
        /// web value on reading.
        /// </summary>
        private void writeXmlWebServer(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlNode xmlNode;
                XmlAttribute xmlAtt;

                xmlNode = xmlDoc.CreateElement("WEB");

                xmlAtt = xmlDoc.CreateAttribute("IsEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsWebServerEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDoc.CreateAttribute("IsSDEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsWebSDEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDoc.CreateAttribute("Port");
                xmlAtt.Value = DataHelper.ParamDecimal(WebServerPort);
                xmlNode.Attributes.Append(xmlAtt);

                xml.AppendChild(xmlNode);
            }
        }

        /// <summary>
        /// Server and client settings share one MODBUS element and are told apart by attribute name
        /// prefix.
        /// </summary>
        private void readXmlModbus(XmlNode xml)
        {
            if (xml != null)
            {
                XmlAttribute xmlAtt;
                XmlElement xmlEth = xml as XmlElement;

                XmlNodeList nodeXmlMod = xmlEth.GetElementsByTagName("MODBUS");

                if (nodeXmlMod != null && nodeXmlMod[0] != null)
                {
                    XmlElement eleXmlMod = nodeXmlMod[0] as XmlElement;

                    xmlAtt = eleXmlMod.Attributes["IsServerEnabled"];
                    if (xmlAtt != null)
                    {
                        IsModbusServerEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlMod.Attributes["ServerPort"];
                    if (xmlAtt != null && xmlAtt.Value != null)
                    {
                        ModbusServerPort = DataHelper.ParseDecimal(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlMod.Attributes["IsClientEnabled"];
                    if (xmlAtt != null)
                    {
                        IsModbusClientEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlMod.Attributes["ClientPort"];
                    if (xmlAtt != null && xmlAtt.Value != null)
                    {
                        ModbusClientPort = DataHelper.ParseDecimal(xmlAtt.Value);
                    }
                }
            }
        }

        /// <summary>
        /// All four attributes are always written, mirroring the four that readXmlModbus looks for.
        /// </summary>
        private void writeXmlModbus(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlNode xmlNode;
                XmlAttribute xmlAtt;

                xmlNode = xmlDoc.CreateElement("MODBUS");

                xmlAtt = xmlDoc.CreateAttribute("IsServerEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsModbusServerEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDoc.CreateAttribute("ServerPort");
                xmlAtt.Value = DataHelper.ParamDecimal(ModbusServerPort);
                xmlNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDoc.CreateAttribute("IsClientEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsModbusClientEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDoc.CreateAttribute("ClientPort");
                xmlAtt.Value = DataHelper.ParamDecimal(ModbusClientPort);
                xmlNode.Attributes.Append(xmlAtt);

                xml.AppendChild(xmlNode);
            }
        }

        /// <summary>
        /// The client and server flags share the FTP element; only the server has a port.
        /// </summary>
        private void readXmlFtp(XmlNode xml)
        {
            if (xml != null)
            {
                XmlAttribute xmlAtt;
                XmlElement xmlEth = xml as XmlElement;

                XmlNodeList nodeXmlFtp = xmlEth.GetElementsByTagName("FTP");

                if (nodeXmlFtp != null && nodeXmlFtp[0] != null)
                {
                    XmlElement eleXmlFtp = nodeXmlFtp[0] as XmlElement;

                    xmlAtt = eleXmlFtp.Attributes["IsClientEnabled"];
                    if (xmlAtt != null)
                    {
                        IsFTPClientEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlFtp.Attributes["IsServerEnabled"];
                    if (xmlAtt != null)
                    {
                        IsFTPServerEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlFtp.Attributes["ServerPort"];
                    if (xmlAtt != null && xmlAtt.Value != null)
                    {
                        FTPServerPort = DataHelper.ParseDecimal(xmlAtt.Value);
                    }
                }
            }
        }

        private void writeXmlFtp(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlNode xmlNode;
                XmlAttribute xmlAtt;

                xmlNode = xmlDoc.CreateElement("FTP");

                xmlAtt = xmlDoc.CreateAttribute("IsClientEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsFTPClientEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDoc.CreateAttribute("IsServerEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsFTPServerEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDoc.CreateAttribute("ServerPort");
                xmlAtt.Value = DataHelper.ParamDecimal(FTPServerPort);
                xmlNode.Attributes.Append(xmlAtt);

                xml.AppendChild(xmlNode);
            }
        }

        /// <summary>
        /// The SMTP element, like HTTP below, carries only an IsEnabled flag.
        /// </summary>
        private void readXmlSmtpClient(XmlNode xml)
        {
            if (xml != null)
            {
                XmlAttribute xmlAtt;
                XmlElement xmlEth = xml as XmlElement;

                XmlNodeList nodeXmlSmtp = xmlEth.GetElementsByTagName("SMTP");

                if (nodeXmlSmtp != null && nodeXmlSmtp[0] != null)
                {
                    XmlElement eleXmlSmtp = nodeXmlSmtp[0] as XmlElement;

                    xmlAtt = eleXmlSmtp.Attributes["IsEnabled"];
                    if (xmlAtt != null)
                    {
                        IsSMTPClientEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }
                }
            }
        }

        private void writeXmlSmtpClient(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlNode xmlNode;
                XmlAttribute xmlAtt;

                xmlNode = xmlDoc.CreateElement("SMTP");

                xmlAtt = xmlDoc.CreateAttribute("IsEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsSMTPClientEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                xml.AppendChild(xmlNode);
            }
        }

        private void readXmlHttpClient(XmlNode xml)
        {
            if (xml != null)
            {
                XmlAttribute xmlAtt;
                XmlElement xmlEth = xml as XmlElement;

                XmlNodeList nodeXmlHttp = xmlEth.GetElementsByTagName("HTTP");

                if (nodeXmlHttp != null && nodeXmlHttp[0] != null)
                {
                    XmlElement eleXmlHttp = nodeXmlHttp[0] as XmlElement;

                    xmlAtt = eleXmlHttp.Attributes["IsEnabled"];
                    if (xmlAtt != null)
                    {
                        IsHTTPClientEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }
                }
            }
        }

        private void writeXmlHttpClient(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlNode xmlNode;
                XmlAttribute xmlAtt;

                xmlNode = xmlDoc.CreateElement("HTTP");

                xmlAtt = xmlDoc.CreateAttribute("IsEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsHTTPClientEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                xml.AppendChild(xmlNode);
            }
        }

        /// <summary>
        /// Both server addresses go through ParseIpAddress, as in the IP element. An absent
        /// Server2IpAddress keeps the previous second address.
        /// </summary>
        private void readXmlNtpClient(XmlNode xml)
        {
            if (xml != null)
            {
                XmlAttribute xmlAtt;
                XmlElement xmlEth = xml as XmlElement;

                XmlNodeList nodeXmlNtp = xmlEth.GetElementsByTagName("NTP");

                if (nodeXmlNtp != null && nodeXmlNtp[0] != null)
                {
                    XmlElement eleXmlNtp = nodeXmlNtp[0] as XmlElement;

                    xmlAtt = eleXmlNtp.Attributes["IsEnabled"];
                    if (xmlAtt != null)
                    {
                        IsNTPClientEnabled = DataHelper.ParseBoolean(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlNtp.Attributes["Server1IpAddress"];
                    if (xmlAtt != null)
                    {
                        NTPServer1IpAddress = DataHelper.ParseIpAddress(xmlAtt.Value);
                    }

                    xmlAtt = eleXmlNtp.Attributes["Server2IpAddress"];
                    if (xmlAtt != null)
                    {
                        NTPServer2IpAddress = DataHelper.ParseIpAddress(xmlAtt.Value);
                    }
                }
            }
        }

        /// <summary>
        /// The flag is always written, and each address only when set. With a null second server
        /// the element holds just IsEnabled and Server1IpAddress.
        /// </summary>
        private void writeXmlNtpClient(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument xmlDoc = xml.OwnerDocument;
                XmlNode xmlNode;
                XmlAttribute xmlAtt;

                xmlNode = xmlDoc.CreateElement("NTP");

                xmlAtt = xmlDoc.CreateAttribute("IsEnabled");
                xmlAtt.Value = DataHelper.ParamBoolean(IsNTPClientEnabled);
                xmlNode.Attributes.Append(xmlAtt);

                if (NTPServer1IpAddress != null)
                {
                    xmlAtt = xmlDoc.CreateAttribute("Server1IpAddress");
                    xmlAtt.Value = NTPServer1IpAddress;
                    xmlNode.Attributes.Append(xmlAtt);
                }

                if (NTPServer2IpAddress != null)
                {
                    xmlAtt = xmlDoc.CreateAttribute("Server2IpAddress");
                    xmlAtt.Value = NTPServer2IpAddress;
                    xmlNode.Attributes.Append(xmlAtt);
                }

                xml.AppendChild(xmlNode);
            }
        }

        #endregion
    }
}
