/*
 * Holds a graph's network settings as public fields and copies them to and from an XML fragment.
 * The settings cover the interface choice, IP and DNS addresses, server credentials, and one
 * switch per service (web, Telnet, Modbus, FTP, SMTP, HTTP, MQTT, syslog, NTP, ping and PPP).
 * CreateDataInstance must run first: it turns on the target and option flags and builds the
 * ReferenceNetData bound to this object, and until then ReadFromXml and WriteToXml return at once.
 * ReadFromXml takes the NET element itself, reads its own attributes, then passes it to one reader
 * per child section. WriteToXml takes the parent node, builds a new NET element through the
 * matching writers and appends it. Clear resets values for reuse, while Remove drops the manager
 * and data references and switches the instance off.
 */
using System;
using System.Xml;
using System.Net.NetworkInformation;

namespace Seal.Document.Admin
{
  /// <summary>
  /// This class describes the *.NET parameters.
  /// </summary>
  public class NetSettings
  {
    #region Members
    /// <summary>
    /// Owning manager. Its Cloud object stores the two PPP address-notify flags, so those
    /// properties read false and ignore writes while this field or Cloud is null. It is set by the
    /// constructor and cleared by Remove.
    /// </summary>
    AdminModel _mngr;
    /// <summary>
    /// Data source built by CreateDataInstance. Version reads the RTU version through it and gives
    /// 0 while this field or its Rtu is null.
    /// </summary>
    Seal.Document.Data.ReferenceNetData _data;
    /// <summary>
    /// One of the three flags that the IsEnabled getter ANDs together. It can be changed through
    /// IsTargetEnabled and is turned on by CreateDataInstance.
    /// </summary>
    bool _isTargetEnabled = false;
    /// <summary>
    /// Gate for all XML work: ReadFromXml and WriteToXml do nothing while it is false. Only
    /// CreateDataInstance sets it and only Remove clears it, which is why its property has no
    /// setter.
    /// </summary>
    bool _isOptionEnabled = false;
    /// <summary>
    /// The user's raw choice, loaded from and saved to the NET element's IsEnabled attribute. It is
    /// kept apart from the other two flags. For example, with target false, option true and this
    /// true, the IsEnabled getter returns false, yet WriteToXml still saves true.
    /// </summary>
    bool _isEnabled = false;

    #endregion
    #region Properties

    /// <summary>
    /// True if the *.NET tab is visible.
    /// </summary>
    public bool IsTargetEnabled { get { return _isTargetEnabled; } set { _isTargetEnabled = value; } } 

    /// <summary>
    /// True if the *.NET option is selected for the graph.
    /// Read Only.
    /// </summary>
    public bool IsOptionEnabled { get { return _isOptionEnabled; } }

    /// <summary>
    /// True if the *.NET should be generated for the graph.
    /// </summary>
    public bool IsEnabled { get { return _isTargetEnabled && _isOptionEnabled && _isEnabled; } set { _isEnabled = value; } }
    /// <summary>
    /// Is PPP address notify enabled
    /// </summary>
    public bool IsPPPAddressNotifyEnabled { get { return _mngr != null && _mngr.Cloud != null && _mngr.Cloud.IsDDNSClientInfoEnabled; } set { if (_mngr != null && _mngr.Cloud != null) { _mngr.Cloud.IsDDNSClientInfoEnabled = value; } } }
    /// <summary>
    /// Is PPP address notify OPC enabled  
    /// </summary>
    public bool IsPPPAddressNotifyOpcEnabled { get { return _mngr != null && _mngr.Cloud != null && _mngr.Cloud.IsDDNSClientOpcEnabled; } set { if (_mngr != null && _mngr.Cloud != null) { _mngr.Cloud.IsDDNSClientOpcEnabled = value; } } }
    /// <summary>
    /// PHY connection enabled
    /// </summary>
    public bool IsPHYEnabled = false;
    /// <summary>
    /// PPP connection enabled
    /// </summary>
    public bool IsPPPEnabled = false;
    /// <summary>
    /// PPP authenticated by user name / password
    /// </summary>
    public bool IsPPPAuthEnabled = false;
    /// <summary>
    /// PPP authenticated by PAP
    /// </summary>
    public bool IsPPPAuthPAP = true;
    /// <summary>
    /// PPP authenticated by CHAP
    /// </summary>
    public bool IsPPPAuthCHAP = false;
    /// <summary>
    /// PPP host name is unique and its value is provided by option
    /// </summary>
    public bool IsPPPAuthCHAPHostName = false;
    /// <summary>
    /// PPP user name for authentication
    /// </summary>
    public string PPPUser = null;
    /// <summary>
    /// PPP password for authentication
    /// </summary>
    public string PPPPass = null;
    /// <summary>
    /// DHCP connection enabled
    /// </summary>
    public bool IsDHCPEnabled = false;
    /// <summary>
    /// Enable device discovery feature
    /// </summary>
    public bool IsDiscoveryEnabled = false;
    /// <summary>
    /// Web Server enabled
    /// </summary>
    public bool IsWebServerEnabled = false;
    /// <summary>
    /// Authentication is enabled for the Web server
    /// </summary>
    public bool IsServerAuthEnabled = false;
    /// <summary>
    /// Web SD enabled
    /// </summary>
    public bool IsWebSDEnabled = false;
    /// <summary>
    /// MQTT client enabled
    /// </summary>
    public bool IsMQTTClientEnabled = false;
    /// <summary>
    /// SYSLOG client enabled
    /// </summary>
    public bool IsSYSLOGClientEnabled = false;
    /// <summary>
    /// TELNET Server enabled
    /// </summary>
    public bool IsTELNETServerEnabled = false;
    /// <summary>
    /// Modbus Server enabled
    /// </summary>
    public bool IsModbusServerEnabled = false;
    /// <summary>
    /// Modbus Client enabled
    /// </summary>
    public bool IsModbusClientEnabled = false;
    /// <summary>
    /// FTP Server enabled 
    /// </summary>
    public bool IsFTPServerEnabled = false;
    /// <summary>
    /// FTP Client enabled 
    /// </summary>
    public bool IsFTPClientEnabled = false;
    /// <summary>
    /// SMTP Client enabled
    /// </summary>
    public bool IsSMTPClientEnabled = false;
    /// <summary>
    /// NTP Client enabled
    /// </summary>
    public bool IsNTPClientEnabled = false;
    /// <summary>
    /// Ping client enabled
    /// </summary>
    public bool IsPingClientEnabled = false;
    /// <summary>
    /// Ping on fail enabled
    /// </summary>
    public bool IsPingOnFailEnabled = false;
    /// <summary>
    /// HTTP Client enabled
    /// </summary>
    public bool IsHTTPClientEnabled = false;
    /// <summary>
    /// Custom socket window size enabled
    /// </summary>
    public bool IsCustomSocketWindowEnabled = false;
    /// <summary>
    /// Custom socket window size in bytes
    /// </summary>
    public decimal CustomSocketWindowSize = 536;
    /// <summary>
    /// Web Server port
    /// </summary>
    public decimal WebServerPort = 80;
    /// <summary>
    /// Server IP address
    /// </summary>
    public string ServerAddress = "192.168.1.101";
    /// <summary>
    /// Server Subnet mask
    /// </summary>
    public string SubnetMask = "255.255.255.0";
    /// <summary>
    /// Server Gateway address
    /// </summary>
    public string GatewayAddress = "192.168.1.1";
    /// <summary>
    /// Server DNS address
    /// </summary>
    public string DnsAddress = null;
    /// <summary>
    /// Server user
    /// </summary>
    public string ServerUser = null;
    /// <summary>
    /// Server password
    /// </summary>
    public string ServerPass = null;
    /// <summary>
    /// Modbus Server UID
    /// </summary>
    public decimal ModbusServerUID = 1;
    /// <summary>
    /// Modbus ServerPort
    /// </summary>
    public decimal ModbusServerPort = 502;
    /// <summary>
    /// Modbus ServerConnectionTimeout
    /// </summary>
    public decimal ModbusServerConnectionTimeout100ms = 75;
    /// <summary>
    /// Modbus Server SessionTimeout
    /// </summary>
    public decimal ModbusServerSessionTimeout100ms = 60;
    /// <summary>
    /// Modbus Server IdleTimeout
    /// </summary>
    public decimal ModbusServerIdleTimeout100ms = 0;
    /// <summary>
    /// Modbus Client Port
    /// </summary>
    public decimal ModbusClientPort = 1024;
    /// <summary>
    /// Modbus Client StartDelay
    /// </summary>
    public decimal ModbusClientStartDelay100ms = 0;
    /// <summary>
    /// Modbus Client Delay
    /// </summary>
    public decimal ModbusClientDelay100ms = 0;
    /// <summary>
    /// Modbus Client RecvTimeout
    /// </summary>
    public decimal ModbusClientRecvTimeout100ms = 0;
    /// <summary>
    /// Modbus Client SendTimeout
    /// </summary>
    public decimal ModbusClientSendTimeout100ms = 240;
    /// <summary>
    /// Modbus Client ConnectionTimeout
    /// </summary>
    public decimal ModbusClientConnectionTimeout100ms = 180;
    /// <summary>
    /// FTP Server port
    /// </summary>
    public decimal FTPServerPort = 21;
    /// <summary>
    /// NTP Server 1 IP address
    /// </summary>
    public string NTPServer1IpAddress = "193.204.114.232";
    /// <summary>
    /// NTP Server 2 IP address
    /// </summary>
    public string NTPServer2IpAddress = "193.204.114.233";
    /// <summary>
    /// Ping Server 1 IP address
    /// </summary>
    public string PingServer1IpAddress;
    /// <summary>
    /// Ping Server 2 IP address
    /// </summary>
    public string PingServer2IpAddress;



    /// <summary>
    /// NET Manager
    /// </summary>
    public AdminModel Manager { get { return _mngr; } }

    /// <summary>
    /// Current *.NET version
    /// </summary>
    public uint Version { get { return _data != null && _data.Rtu != null ? _data.Rtu.Version : 0; } }

    /// <summary>
    /// *.NET data instance
    /// </summary>
    public Seal.Document.Data.ReferenceNetData Data { get { return _data; } }
    #endregion
    #region Constructors

    /// <summary>
    /// Initialize with the corresponding NET manager
    /// </summary>
    public NetSettings(AdminModel mngr)
    {
      // Only the manager is stored; the target and option flags stay false. The instance therefore
      // ignores XML until CreateDataInstance runs. A null manager is tolerated by the notify
      // properties.
      _mngr = mngr;
    }

    /// <summary>
    /// Create a new instance of data source.
    /// </summary>
    public Seal.Document.Data.ReferenceNetData CreateDataInstance(Seal.Document.RtuWrappers.AdminNetWrapper wrapper)
    {
      // Building the data source is what makes the option available, so both flags are turned on
      // here. _isEnabled is left alone, so a previously loaded user choice still decides
      // IsEnabled.
      _isTargetEnabled = true;
      _isOptionEnabled = true;

      // Each call replaces any earlier data instance; the new one receives this settings object
      // and the wrapper. The object returned is the same one later exposed by Data.
      _data = new Seal.Document.Data.ReferenceNetData(this, wrapper);
      return _data;
    }

    #endregion
    #region Methods

    /// <summary>
    /// Read xml description of the *.NET parameters
    /// </summary>
    public void ReadFromXml(XmlNode xml)
    {
      // A null node leaves every field as it is. So does an instance whose option was never turned
      // on by CreateDataInstance, or was turned off again by Remove.
      if (xml == null || !_isOptionEnabled) return;

      // Precondition: xml is the NET element itself, not its parent as in WriteToXml. A node that
      // is not an element becomes null here, and the next line then throws.
      XmlElement root = xml as XmlElement;

      // Every attribute is optional. A missing one keeps the field's current value, so a partial
      // element overrides only what it names.
      XmlAttribute attr = root.Attributes["IsEnabled"];
      if (attr != null) _isEnabled = DataHelper.ParseBoolean(attr.Value);

      attr = root.Attributes["IsPHYEnabled"];
      if (attr != null) IsPHYEnabled = DataHelper.ParseBoolean(attr.Value);

      attr = root.Attributes["IsPPPEnabled"];
      if (attr != null) IsPPPEnabled = DataHelper.ParseBoolean(attr.Value);

      attr = root.Attributes["IsDHCPEnabled"];
      if (attr != null) IsDHCPEnabled = DataHelper.ParseBoolean(attr.Value);

      attr = root.Attributes["IsCustomSocketWindowEnabled"];
      if (attr != null) IsCustomSocketWindowEnabled = DataHelper.ParseBoolean(attr.Value);

      // For example, a CustomSocketWindowSize of 1460 replaces the initial 536. Leaving the
      // attribute out keeps 536, or whatever an earlier Clear or read left there.
      attr = root.Attributes["CustomSocketWindowSize"];
      if (attr != null && attr.Value != null) CustomSocketWindowSize = DataHelper.ParseDecimal(attr.Value);

      // Each section reader looks for its own child element and changes nothing when that element
      // is absent. GetElementsByTagName searches all descendants, so only the first match in
      // document order counts, however deeply it is nested.
      readXmlServer(xml);
      readXmlServerAuth(xml);
      readXmlWebServer(xml);
      readXmlTelnetServer(xml);
      readXmlModbus(xml);
      readXmlFtp(xml);
      readXmlSmtpClient(xml);
      readXmlHttpClient(xml);
      readXmlMqttClient(xml);
      readXmlSyslogClient(xml);
      readXmlNtpClient(xml);
      readXmlPingClient(xml);

      // PPP is read last, so the PPP child's IsEnabled overrides the root's IsPPPEnabled read
      // above. When both are present and disagree, the child wins; calling this earlier would
      // reverse that precedence.
      readXmlPPP(xml);
    }

    /// <summary>
    /// Write xml description of the *.NET parameters.
    /// </summary>
    public void WriteToXml(XmlNode xml)
    {
      // Same gate as ReadFromXml: with the option off, nothing is appended to the parent.
      if (xml == null || !_isOptionEnabled) return;

      // xml is the parent node, and the new elements are created by its owning document so they
      // can be appended to it. An XmlDocument reports a null OwnerDocument, so callers pass an
      // element rather than the document itself.
      XmlDocument xmlDoc = xml.OwnerDocument;

      XmlElement root = xmlDoc.CreateElement("NET");

      // The raw _isEnabled is written, not the IsEnabled property, so the saved choice survives
      // even while the target flag is off.
      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(_isEnabled);
      root.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsPHYEnabled");
      attr.Value = DataHelper.ParamBoolean(IsPHYEnabled);
      root.Attributes.Append(attr);

      // IsPPPEnabled is also written as the PPP child's IsEnabled. Because both copies come from
      // the same field, the read-order precedence never matters for files produced here.
      attr = xmlDoc.CreateAttribute("IsPPPEnabled");
      attr.Value = DataHelper.ParamBoolean(IsPPPEnabled);
      root.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsDHCPEnabled");
      attr.Value = DataHelper.ParamBoolean(IsDHCPEnabled);
      root.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsCustomSocketWindowEnabled");
      attr.Value = DataHelper.ParamBoolean(IsCustomSocketWindowEnabled);
      root.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("CustomSocketWindowSize");
      attr.Value = DataHelper.ParamDecimal(CustomSocketWindowSize);
      root.Attributes.Append(attr);

      // Writers append their children in this order. The readers find children by tag name, so the
      // order only shapes the file's layout.
      writeXmlServer(root);
      writeXmlServerAuth(root);
      writeXmlWebServer(root);
      writeXmlTelnetServer(root);
      writeXmlModbus(root);
      writeXmlFtp(root);
      writeXmlSmtpClient(root);
      writeXmlHttpClient(root);
      writeXmlMqttClient(root);
      writeXmlSyslogClient(root);
      writeXmlNtpClient(root);
      writeXmlPingClient(root);
      writeXmlPPP(root);

      // The NET element is attached only after every section is added. If a writer throws, the
      // parent is left unchanged.
      xml.AppendChild(root);
    }

    /// <summary>
    /// Clear all *.NET parameters
    /// </summary>
    public void Clear()
    {
      // Empties the values without touching the manager, the data or the target and option flags,
      // so XML reading and writing still work afterwards.
      _isEnabled = false;
      IsPHYEnabled = false;
      IsPPPEnabled = false;
      IsPPPAuthEnabled = false;
      IsPPPAuthPAP = false;
      IsPPPAuthCHAP = false;
      IsPPPAuthCHAPHostName = false;
      PPPUser = null;
      PPPPass = null;
      IsDHCPEnabled = false;
      IsDiscoveryEnabled = false;
      IsWebServerEnabled = false;
      IsServerAuthEnabled = false;
      IsWebSDEnabled = false;
      IsTELNETServerEnabled = false;
      IsMQTTClientEnabled = false;
      IsSYSLOGClientEnabled = false;
      IsCustomSocketWindowEnabled = false;
      // Clear uses its own values rather than always the field initializers. The socket window
      // size and the Modbus server connection and session timeouts become 0, while the ports and
      // the two larger Modbus client timeouts return to their initial values.
      CustomSocketWindowSize = 0;
      IsModbusServerEnabled = false;
      IsModbusClientEnabled = false;
      IsFTPServerEnabled = false;
      IsFTPClientEnabled = false;
      IsSMTPClientEnabled = false;
      IsNTPClientEnabled = false;
      IsPingClientEnabled = false;
      IsPingOnFailEnabled = false;
      IsHTTPClientEnabled = false;
      // Addresses become null, which makes writeXmlServer leave their attributes out. Reading such
      // a file into a fresh instance then keeps that instance's initial addresses instead of
      // restoring null.
      ServerAddress = null;
      SubnetMask = null;
      GatewayAddress = null;
      DnsAddress = null;
      ServerUser = null;
      ServerPass = null;
      WebServerPort = 80;
      ModbusServerUID = 1;
      ModbusServerPort = 502;
      ModbusServerConnectionTimeout100ms = 0;
      ModbusServerSessionTimeout100ms = 0;
      ModbusServerIdleTimeout100ms = 0;
      ModbusClientPort = 1024;
      ModbusClientDelay100ms = 0;
      ModbusClientStartDelay100ms = 0;
      ModbusClientConnectionTimeout100ms = 180;
      ModbusClientRecvTimeout100ms = 0;
      ModbusClientSendTimeout100ms = 240;
      FTPServerPort = 21;
      // The NTP server addresses get the same values as the field initializers, not null as in
      // Remove.
      NTPServer1IpAddress = "193.204.114.232";
      NTPServer2IpAddress = "193.204.114.233";
      PingServer1IpAddress = null;
      PingServer2IpAddress = null;
    }

    /// <summary>
    /// Remove references before destroying the current instance
    /// </summary>
    public void Remove()
    {
      // Afterwards the notify properties read false, Version reads 0, Data is null, and both XML
      // methods return at once because the option flag is off.
      _mngr = null;
      _data = null;
      _isTargetEnabled = false;
      _isOptionEnabled = false;
      _isEnabled = false;


      // Only the text fields are released here; the numeric fields and the other boolean fields
      // keep their values.
      ServerAddress = null;
      SubnetMask = null;
      GatewayAddress = null;
      DnsAddress = null;
      ServerUser = null;
      ServerPass = null;
      NTPServer1IpAddress = null;
      NTPServer2IpAddress = null;
      PingServer1IpAddress = null;
      PingServer2IpAddress = null;
      PPPUser = null;
      PPPPass = null;
    }

    /// <summary>
    /// Reads the first IP element. Each present address goes through DataHelper.ParseIpAddress, and
    /// a missing one keeps the current value.
    /// </summary>
    void readXmlServer(XmlNode xml)
    {
      if (xml == null) return;

      // Like ReadFromXml, this assumes an element. An empty list returns null for index 0, which
      // the check below turns into a no-op.
      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("IP");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["ServerAddress"];
        if (attr != null) ServerAddress = DataHelper.ParseIpAddress(attr.Value);

        attr = root.Attributes["SubnetMask"];
        if (attr != null) SubnetMask = DataHelper.ParseIpAddress(attr.Value);

        attr = root.Attributes["GatewayAddress"];
        if (attr != null) GatewayAddress = DataHelper.ParseIpAddress(attr.Value);

        attr = root.Attributes["DnsAddress"];
        if (attr != null) DnsAddress = DataHelper.ParseIpAddress(attr.Value);
      }
    }

    /// <summary>
    /// Always appends an IP element, even when all four addresses are null and it ends up with no
    /// attributes. A later read of that element then leaves the reader's addresses untouched.
    /// </summary>
    void writeXmlServer(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("IP");

      XmlAttribute attr;
      if (ServerAddress != null)
      {
        attr = xmlDoc.CreateAttribute("ServerAddress");
        attr.Value = ServerAddress;
        xmlNode.Attributes.Append(attr);
      }

      if (SubnetMask != null)
      {
        attr = xmlDoc.CreateAttribute("SubnetMask");
        attr.Value = SubnetMask;
        xmlNode.Attributes.Append(attr);
      }

      if (GatewayAddress != null)
      {
        attr = xmlDoc.CreateAttribute("GatewayAddress");
        attr.Value = GatewayAddress;
        xmlNode.Attributes.Append(attr);
      }

      if (DnsAddress != null)
      {
        attr = xmlDoc.CreateAttribute("DnsAddress");
        attr.Value = DnsAddress;
        xmlNode.Attributes.Append(attr);
      }

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// Reads the first AUTH element. The flag is parsed with ParseBoolean, while the user and
    /// password are taken as raw attribute text.
    /// </summary>
    void readXmlServerAuth(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("AUTH");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsEnabled"];
        if (attr != null) IsServerAuthEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["User"];
        if (attr != null) ServerUser = attr.Value;

        attr = root.Attributes["Pass"];
        if (attr != null) ServerPass = attr.Value;
      }
    }

    /// <summary>
    /// IsEnabled is always written; User and Pass only when non-null. An empty string is therefore
    /// still written, but null is not.
    /// </summary>
    void writeXmlServerAuth(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("AUTH");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsServerAuthEnabled);
      xmlNode.Attributes.Append(attr);

      if (ServerUser != null)
      {
        attr = xmlDoc.CreateAttribute("User");
        attr.Value = ServerUser;
        xmlNode.Attributes.Append(attr);
      }

      if (ServerPass != null)
      {
        attr = xmlDoc.CreateAttribute("Pass");
        attr.Value = ServerPass;
        xmlNode.Attributes.Append(attr);
      }

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// The WEB element carries the discovery, web server and SD switches plus the server port.
    /// </summary>
    void readXmlWebServer(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("WEB");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsDiscoveryEnabled"];
        if (attr != null) IsDiscoveryEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["IsEnabled"];
        if (attr != null) IsWebServerEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["IsSDEnabled"];
        if (attr != null) IsWebSDEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["Port"];
        // The port keeps its current value when the attribute is absent; a fresh instance, for
        // example, stays at 80.
        if (attr != null && attr.Value != null) WebServerPort = DataHelper.ParseDecimal(attr.Value);
      }
    }

    /// <summary>
    /// All four attributes are always written, so a WEB element produced here fully restores this
    /// section when read back.
    /// </summary>
    void writeXmlWebServer(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("WEB");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsDiscoveryEnabled");
      attr.Value = DataHelper.ParamBoolean(IsDiscoveryEnabled);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsWebServerEnabled);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsSDEnabled");
      attr.Value = DataHelper.ParamBoolean(IsWebSDEnabled);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("Port");
      attr.Value = DataHelper.ParamDecimal(WebServerPort);
      xmlNode.Attributes.Append(attr);

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// TELNET, SMTP, SYSLOG, MQTT and HTTP each carry a single IsEnabled attribute and share this
    /// read shape.
    /// </summary>
    void readXmlTelnetServer(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("TELNET");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsEnabled"];
        if (attr != null) IsTELNETServerEnabled = DataHelper.ParseBoolean(attr.Value);
      }
    }

    /// <summary>
    /// Always appends a TELNET element holding the current switch.
    /// </summary>
    void writeXmlTelnetServer(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("TELNET");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsTELNETServerEnabled);
      xmlNode.Attributes.Append(attr);

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// MODBUS holds the server and client settings in one element. Numbers pass through
    /// ParseDecimal, and only the attributes present replace fields.
    /// </summary>
    void readXmlModbus(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("MODBUS");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsServerEnabled"];
        if (attr != null) IsModbusServerEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["ServerUID"];
        if (attr != null && attr.Value != null) ModbusServerUID = DataHelper.ParseDecimal(attr.Value);

        attr = root.Attributes["ServerPort"];
        if (attr != null && attr.Value != null) ModbusServerPort = DataHelper.ParseDecimal(attr.Value);

        attr = root.Attributes["ServerConnectionTimeout"];
        if (attr != null && attr.Value != null) ModbusServerConnectionTimeout100ms = DataHelper.ParseDecimal(attr.Value);

        attr = root.Attributes["ServerSessionTimeout"];
        if (attr != null && attr.Value != null) ModbusServerSessionTimeout100ms = DataHelper.ParseDecimal(attr.Value);

        attr = root.Attributes["ServerIdleTimeout"];
        if (attr != null && attr.Value != null) ModbusServerIdleTimeout100ms = DataHelper.ParseDecimal(attr.Value);

        // The client switch reads IsClientEnabled and, only if that is missing, falls back to
        // ClientEnabled. Only IsClientEnabled is written back, so a file using ClientEnabled is
        // saved under the other name.
        attr = root.Attributes["IsClientEnabled"] ?? root.Attributes["ClientEnabled"];
        if (attr != null) IsModbusClientEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["ClientPort"];
        if (attr != null && attr.Value != null) ModbusClientPort = DataHelper.ParseDecimal(attr.Value);

        attr = root.Attributes["ClientDelay"];
        if (attr != null && attr.Value != null) ModbusClientDelay100ms = DataHelper.ParseDecimal(attr.Value);

        attr = root.Attributes["ClientStartDelay"];
        if (attr != null && attr.Value != null) ModbusClientStartDelay100ms = DataHelper.ParseDecimal(attr.Value);

        attr = root.Attributes["ClientRecvTimeout"];
        if (attr != null && attr.Value != null) ModbusClientRecvTimeout100ms = DataHelper.ParseDecimal(attr.Value);

        attr = root.Attributes["ClientSendTimeout"];
        if (attr != null && attr.Value != null) ModbusClientSendTimeout100ms = DataHelper.ParseDecimal(attr.Value);

        attr = root.Attributes["ClientConnectionTimeout"];
        if (attr != null && attr.Value != null) ModbusClientConnectionTimeout100ms = DataHelper.ParseDecimal(attr.Value);
      }
    }

    /// <summary>
    /// Every Modbus value is written unconditionally, zero timeouts included, so the attributes
    /// always mirror the fields.
    /// </summary>
    void writeXmlModbus(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("MODBUS");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsServerEnabled");
      attr.Value = DataHelper.ParamBoolean(IsModbusServerEnabled);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ServerUID");
      attr.Value = DataHelper.ParamDecimal(ModbusServerUID);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ServerPort");
      attr.Value = DataHelper.ParamDecimal(ModbusServerPort);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ServerConnectionTimeout");
      attr.Value = DataHelper.ParamDecimal(ModbusServerConnectionTimeout100ms);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ServerSessionTimeout");
      attr.Value = DataHelper.ParamDecimal(ModbusServerSessionTimeout100ms);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ServerIdleTimeout");
      attr.Value = DataHelper.ParamDecimal(ModbusServerIdleTimeout100ms);
      xmlNode.Attributes.Append(attr);


      // Client attributes keep the names that readXmlModbus looks up; renaming either side breaks
      // the round trip.
      attr = xmlDoc.CreateAttribute("IsClientEnabled");
      attr.Value = DataHelper.ParamBoolean(IsModbusClientEnabled);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ClientPort");
      attr.Value = DataHelper.ParamDecimal(ModbusClientPort);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ClientDelay");
      attr.Value = DataHelper.ParamDecimal(ModbusClientDelay100ms);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ClientStartDelay");
      attr.Value = DataHelper.ParamDecimal(ModbusClientStartDelay100ms);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ClientRecvTimeout");
      attr.Value = DataHelper.ParamDecimal(ModbusClientRecvTimeout100ms);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ClientSendTimeout");
      attr.Value = DataHelper.ParamDecimal(ModbusClientSendTimeout100ms);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ClientConnectionTimeout");
      attr.Value = DataHelper.ParamDecimal(ModbusClientConnectionTimeout100ms);
      xmlNode.Attributes.Append(attr);


      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// Reads the first FTP element: the client and server switches and the server port.
    /// </summary>
    void readXmlFtp(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("FTP");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsClientEnabled"];
        if (attr != null) IsFTPClientEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["IsServerEnabled"];
        if (attr != null) IsFTPServerEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["ServerPort"];
        // A missing port keeps the current value; a fresh instance stays at 21.
        if (attr != null && attr.Value != null) FTPServerPort = DataHelper.ParseDecimal(attr.Value);
      }
    }

    /// <summary>
    /// Always writes all three FTP attributes, so the section round-trips completely.
    /// </summary>
    void writeXmlFtp(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("FTP");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsClientEnabled");
      attr.Value = DataHelper.ParamBoolean(IsFTPClientEnabled);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsServerEnabled");
      attr.Value = DataHelper.ParamBoolean(IsFTPServerEnabled);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("ServerPort");
      attr.Value = DataHelper.ParamDecimal(FTPServerPort);
      xmlNode.Attributes.Append(attr);

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// Only the SMTP switch is read; any other attributes on the element are ignored.
    /// </summary>
    void readXmlSmtpClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("SMTP");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsEnabled"];
        if (attr != null) IsSMTPClientEnabled = DataHelper.ParseBoolean(attr.Value);
      }
    }

    /// <summary>
    /// Always appends an SMTP element with the current switch.
    /// </summary>
    void writeXmlSmtpClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("SMTP");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsSMTPClientEnabled);
      xmlNode.Attributes.Append(attr);

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// Same single-switch shape as TELNET, for the SYSLOG element.
    /// </summary>
    void readXmlSyslogClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("SYSLOG");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsEnabled"];
        if (attr != null) IsSYSLOGClientEnabled = DataHelper.ParseBoolean(attr.Value);
      }
    }

    /// <summary>
    /// Always appends a SYSLOG element with the current switch.
    /// </summary>
    void writeXmlSyslogClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("SYSLOG");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsSYSLOGClientEnabled);
      xmlNode.Attributes.Append(attr);

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// Same single-switch shape, for the MQTT element.
    /// </summary>
    void readXmlMqttClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("MQTT");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsEnabled"];
        if (attr != null) IsMQTTClientEnabled = DataHelper.ParseBoolean(attr.Value);
      }
    }

    /// <summary>
    /// Always appends an MQTT element with the current switch.
    /// </summary>
    void writeXmlMqttClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("MQTT");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsMQTTClientEnabled);
      xmlNode.Attributes.Append(attr);

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// Same single-switch shape, for the HTTP element.
    /// </summary>
    void readXmlHttpClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("HTTP");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsEnabled"];
        if (attr != null) IsHTTPClientEnabled = DataHelper.ParseBoolean(attr.Value);
      }
    }

    /// <summary>
    /// Always appends an HTTP element with the current switch.
    /// </summary>
    void writeXmlHttpClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("HTTP");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsHTTPClientEnabled);
      xmlNode.Attributes.Append(attr);

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// Reads the NTP switch and two server addresses through ParseIpAddress; a missing address
    /// keeps its current value.
    /// </summary>
    void readXmlNtpClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("NTP");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsEnabled"];
        if (attr != null) IsNTPClientEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["Server1IpAddress"];
        if (attr != null) NTPServer1IpAddress = DataHelper.ParseIpAddress(attr.Value);

        attr = root.Attributes["Server2IpAddress"];
        if (attr != null) NTPServer2IpAddress = DataHelper.ParseIpAddress(attr.Value);
      }
    }

    /// <summary>
    /// The switch is always written. A null address is left out, and a later read then keeps the
    /// reader's current address for it.
    /// </summary>
    void writeXmlNtpClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("NTP");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsNTPClientEnabled);
      xmlNode.Attributes.Append(attr);

      if (NTPServer1IpAddress != null)
      {
        attr = xmlDoc.CreateAttribute("Server1IpAddress");
        attr.Value = NTPServer1IpAddress;
        xmlNode.Attributes.Append(attr);
      }

      if (NTPServer2IpAddress != null)
      {
        attr = xmlDoc.CreateAttribute("Server2IpAddress");
        attr.Value = NTPServer2IpAddress;
        xmlNode.Attributes.Append(attr);
      }

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// Reads the PING switches and the two server addresses; missing attributes keep the current
    /// values.
    /// </summary>
    void readXmlPingClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("PING");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsEnabled"];
        if (attr != null) IsPingClientEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["IsOnFailEnabled"];
        if (attr != null) IsPingOnFailEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["Server1IpAddress"];
        if (attr != null) PingServer1IpAddress = DataHelper.ParseIpAddress(attr.Value);

        attr = root.Attributes["Server2IpAddress"];
        if (attr != null) PingServer2IpAddress = DataHelper.ParseIpAddress(attr.Value);
      }
    }

    /// <summary>
    /// Ping addresses start as null, so a fresh instance writes a PING element holding only its two
    /// flags.
    /// </summary>
    void writeXmlPingClient(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("PING");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsPingClientEnabled);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsOnFailEnabled");
      attr.Value = DataHelper.ParamBoolean(IsPingOnFailEnabled);
      xmlNode.Attributes.Append(attr);

      if (PingServer1IpAddress != null)
      {
        attr = xmlDoc.CreateAttribute("Server1IpAddress");
        attr.Value = PingServer1IpAddress;
        xmlNode.Attributes.Append(attr);
      }

      if (PingServer2IpAddress != null)
      {
        attr = xmlDoc.CreateAttribute("Server2IpAddress");
        attr.Value = PingServer2IpAddress;
        xmlNode.Attributes.Append(attr);
      }

      xml.AppendChild(xmlNode);
    }

    /// <summary>
    /// Runs after the root's IsPPPEnabled has been applied, so this element's IsEnabled overrides
    /// it whenever present.
    /// </summary>
    void readXmlPPP(XmlNode xml)
    {
      if (xml == null) return;

      XmlNodeList nlist = (xml as XmlElement).GetElementsByTagName("PPP");
      if (nlist != null && nlist[0] != null)
      {
        XmlElement root = nlist[0] as XmlElement;

        XmlAttribute attr = root.Attributes["IsEnabled"];
        if (attr != null) IsPPPEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["IsAuthEnabled"];
        if (attr != null) IsPPPAuthEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["IsAuthPAP"];
        if (attr != null) IsPPPAuthPAP = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["IsAuthCHAP"];
        if (attr != null) IsPPPAuthCHAP = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["IsAuthCHAPHostName"];
        if (attr != null) IsPPPAuthCHAPHostName = DataHelper.ParseBoolean(attr.Value);

        // Both notify flags are handed to the manager's Cloud object through their properties.
        // With no manager or no Cloud, the values are dropped without error.
        attr = root.Attributes["IsAddressNotifyEnabled"];
        if (attr != null) IsPPPAddressNotifyEnabled = DataHelper.ParseBoolean(attr.Value);

        attr = root.Attributes["IsAddressNotifyOpcEnabled"];
        if (attr != null) IsPPPAddressNotifyOpcEnabled = DataHelper.ParseBoolean(attr.Value);

        // User and password are copied as raw attribute text.
        attr = root.Attributes["User"];
        if (attr != null) PPPUser = attr.Value;

        attr = root.Attributes["Pass"];
        if (attr != null) PPPPass = attr.Value;
      }
    }

    /// <summary>
    /// Writes the five PPP flags every time and the credentials only when non-null. The notify
    /// flags live on the Cloud object and are not written into this element.
    /// </summary>
    void writeXmlPPP(XmlNode xml)
    {
      if (xml == null) return;

      XmlDocument xmlDoc = xml.OwnerDocument;
      XmlNode xmlNode = xmlDoc.CreateElement("PPP");

      XmlAttribute attr = xmlDoc.CreateAttribute("IsEnabled");
      attr.Value = DataHelper.ParamBoolean(IsPPPEnabled);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsAuthEnabled");
      attr.Value = DataHelper.ParamBoolean(IsPPPAuthEnabled);
      xmlNode.Attributes.Append(attr);

      // PAP and CHAP are written as two separate flags, and each is read back on its own.
      attr = xmlDoc.CreateAttribute("IsAuthPAP");
      attr.Value = DataHelper.ParamBoolean(IsPPPAuthPAP);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsAuthCHAP");
      attr.Value = DataHelper.ParamBoolean(IsPPPAuthCHAP);
      xmlNode.Attributes.Append(attr);

      attr = xmlDoc.CreateAttribute("IsAuthCHAPHostName");
      attr.Value = DataHelper.ParamBoolean(IsPPPAuthCHAPHostName);
      xmlNode.Attributes.Append(attr);

      // A null user or password is left out, so a later read keeps the reader's current
      // credentials.
      if (PPPUser != null)
      {
        attr = xmlDoc.CreateAttribute("User");
        attr.Value = PPPUser;
        xmlNode.Attributes.Append(attr);
      }

      if (PPPPass != null)
      {
        attr = xmlDoc.CreateAttribute("Pass");
        attr.Value = PPPPass;
        xmlNode.Attributes.Append(attr);
      }

      xml.AppendChild(xmlNode);
    }

    #endregion
  }
}
