/*
 * Holds one Ethernet settings block as public fields and moves it to and from the attributes of a
 * single XML element. The constructor wraps this instance in a ReferenceEthData and registers it
 * with the manager's project. ReadFromXml is given the ETH element itself and overwrites only the
 * fields whose attributes are present. WriteToXml is given a parent node and appends a new ETH
 * element to it. Clear restores the field defaults, while Remove only drops the manager and data
 * references and the string fields.
 */
using BraroVan.ProjectModel.Data;
using System.Xml;

namespace BraroVan.ProjectModel.Admins
{
    public class EthernetOptions
    {
        #region Fields

        private AdminModelManager _mngr;
        /// <summary>
        /// Wrapper built around this instance in the constructor and added to the project; Remove
        /// sets it to null, after which Data returns null.
        /// </summary>
        private ReferenceEthData _data;

        /// <summary>
        /// The twelve Is... flags start false, Clear sets them back to false, and WriteToXml writes
        /// every one of them on each call.
        /// </summary>
        public bool IsEnabled;
        public bool IsDHCPEnabled;
        public bool IsWebServerEnabled;
        public bool IsWebSDEnabled;
        public bool IsModbusServerEnabled;
        public bool IsModbusClientEnabled;
        public bool IsFTPServerEnabled;
        public bool IsFTPClientEnabled;
        public bool IsSMTPClientEnabled;
        public bool IsNTPClientEnabled;
        public bool IsHTTPClientEnabled;
        public bool IsServerAuthEnabled;

        /// <summary>
        /// Address strings stay null until they are read or assigned; a null value is left out of
        /// the XML rather than written as an attribute.
        /// </summary>
        public string ServerAddress;
        public string SubnetMask;
        public string GatewayAddress;
        public string DnsAddress;

        /// <summary>
        /// Credential strings are copied to and from their attributes as plain text, with no
        /// parsing in either direction.
        /// </summary>
        public string ServerUser;
        public string ServerPass;
        
        /// <summary>
        /// These initializers match what Clear restores: 80, 502, 1024, 21 and 20.
        /// </summary>
        public decimal WebServerPort = 80;         

        public decimal ModbusServerPort = 502;
        /// <summary>
        /// Timeout and delay values are zeroed by Clear but are not among the attributes that
        /// ReadFromXml or WriteToXml handle, so they are not carried through the XML.
        /// </summary>
        public decimal ModbusServerConnectionTimeout;
        public decimal ModbusServerSendTimeout;
        public decimal ModbusServerRecvTimeout;       
        
        public decimal ModbusClientPort = 1024;
        public decimal ModbusClientDelay;
        public decimal ModbusClientConnectionTimeout;
        public decimal ModbusClientRecvTimeout;

        public decimal FTPServerCtrlPort = 21;
        public decimal FTPServerDataPort = 20;

        public string NTPServer1IpAddress;
        public string NTPServer2IpAddress;

        #endregion

        #region Constructors
        /// <summary>
        /// The wrapper takes this instance, so it is created after _mngr is stored and before it is
        /// added to the project; a null mngr or a null Project makes the constructor throw.
        /// </summary>
        public EthernetOptions(AdminModelManager mngr)
        {
            _mngr = mngr;
            _data = new ReferenceEthData(this);
            _mngr.Project.AddData(_data);
        }

        #endregion

        #region Properties

        public AdminModelManager Manager
        {
            get { return _mngr; }
        }

        public ReferenceEthData Data
        {
            get { return _data; }
        }

        #endregion

        #region Persistence

        /// <summary>
        /// Expects the ETH element that WriteToXml appends, not its parent. A missing attribute
        /// leaves the field's current value, so an element that holds only WebServerPort="8080"
        /// changes that port and nothing else; after a Clear, ModbusServerPort would still be 502.
        /// A null node does nothing.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlElement ele = xml as XmlElement;
                XmlAttribute attr;

                attr = ele.Attributes["IsEnabled"];
                if (attr != null) IsEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsDHCPEnabled"];
                if (attr != null) IsDHCPEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsWebServerEnabled"];
                if (attr != null) IsWebServerEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsWebSDEnabled"];
                if (attr != null) IsWebSDEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsModbusServerEnabled"];
                if (attr != null) IsModbusServerEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsModbusServerEnabled"];
                if (attr != null) IsModbusServerEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsModbusClientEnabled"];
                if (attr != null) IsModbusClientEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsFTPClientEnabled"];
                if (attr != null) IsFTPClientEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsFTPServerEnabled"];
                if (attr != null) IsFTPServerEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsSMTPClientEnabled"];
                if (attr != null) IsSMTPClientEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsNTPClientEnabled"];
                if (attr != null) IsNTPClientEnabled = DataHelper.ParseBoolean(attr.Value);

                attr = ele.Attributes["IsHTTPClientEnabled"];
                if (attr != null) IsHTTPClientEnabled = DataHelper.ParseBoolean(attr.Value);

                // Address attributes go through DataHelper.ParseIpAddress, not straight into the
                // field.
                attr = ele.Attributes["ServerAddress"];
                if (attr != null) ServerAddress = DataHelper.ParseIpAddress(attr.Value);

                attr = ele.Attributes["SubnetMask"];
                if (attr != null) SubnetMask = DataHelper.ParseIpAddress(attr.Value);

                attr = ele.Attributes["GatewayAddress"];
                if (attr != null) GatewayAddress = DataHelper.ParseIpAddress(attr.Value);

                attr = ele.Attributes["DnsAddress"];
                if (attr != null) DnsAddress = DataHelper.ParseIpAddress(attr.Value);

                attr = ele.Attributes["IsServerAuthEnabled"];
                if (attr != null) IsServerAuthEnabled = DataHelper.ParseBoolean(attr.Value);

                // The user and password attributes are stored exactly as read.
                attr = ele.Attributes["ServerUser"];
                if (attr != null) ServerUser = attr.Value;

                attr = ele.Attributes["ServerPass"];
                if (attr != null) ServerPass = attr.Value;

                // Port attributes are parsed only when both the attribute and its Value are
                // non-null; otherwise the current port, such as the default 80, stays.
                attr = ele.Attributes["WebServerPort"];
                if ((attr != null) && (attr.Value != null)) WebServerPort = DataHelper.ParseDecimal(attr.Value);

                attr = ele.Attributes["ModbusServerPort"];
                if ((attr != null) && (attr.Value != null)) ModbusServerPort = DataHelper.ParseDecimal(attr.Value);

                attr = ele.Attributes["ModbusClientPort"];
                if ((attr != null) && (attr.Value != null)) ModbusClientPort = DataHelper.ParseDecimal(attr.Value);

                attr = ele.Attributes["FTPServerCtrlPort"];
                if ((attr != null) && (attr.Value != null)) FTPServerCtrlPort = DataHelper.ParseDecimal(attr.Value);

                attr = ele.Attributes["FTPServerDataPort"];
                if ((attr != null) && (attr.Value != null)) FTPServerDataPort = DataHelper.ParseDecimal(attr.Value);

                attr = ele.Attributes["NTPServer1IpAddress"];
                if (attr != null) NTPServer1IpAddress = DataHelper.ParseIpAddress(attr.Value);

                attr = ele.Attributes["NTPServer2IpAddress"];
                if (attr != null) NTPServer2IpAddress = DataHelper.ParseIpAddress(attr.Value);
            }
        }

        /// <summary>
        /// Takes the parent node and builds nodes with the parent's OwnerDocument. Each call
        /// appends one more ETH element, so calling it twice on the same parent leaves two. A null
        /// node does nothing.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlElement ele;
                XmlAttribute attr;

                // The element is filled while detached and appended to the parent only at the end.
                ele = doc.CreateElement("ETH");

                attr = doc.CreateAttribute("IsEnabled");
                attr.Value = DataHelper.ParamBoolean(IsEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsDHCPEnabled");
                attr.Value = DataHelper.ParamBoolean(IsDHCPEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsWebServerEnabled");
                attr.Value = DataHelper.ParamBoolean(IsWebServerEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsWebSDEnabled");
                attr.Value = DataHelper.ParamBoolean(IsWebSDEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsModbusServerEnabled");
                attr.Value = DataHelper.ParamBoolean(IsModbusServerEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsModbusClientEnabled");
                attr.Value = DataHelper.ParamBoolean(IsModbusClientEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsFTPServerEnabled");
                attr.Value = DataHelper.ParamBoolean(IsFTPServerEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsFTPClientEnabled");
                attr.Value = DataHelper.ParamBoolean(IsFTPClientEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsSMTPClientEnabled");
                attr.Value = DataHelper.ParamBoolean(IsSMTPClientEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsNTPClientEnabled");
                attr.Value = DataHelper.ParamBoolean(IsNTPClientEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsHTTPClientEnabled");
                attr.Value = DataHelper.ParamBoolean(IsHTTPClientEnabled);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("IsServerAuthEnabled");
                attr.Value = DataHelper.ParamBoolean(IsServerAuthEnabled);
                ele.Attributes.Append(attr);

                // String fields are written only when non-null. A null field therefore produces no
                // attribute, and reading that element back leaves the target field unchanged
                // instead of nulling it.
                if (ServerAddress != null)
                {
                    attr = doc.CreateAttribute("ServerAddress");
                    attr.Value = ServerAddress;
                    ele.Attributes.Append(attr);
                }

                if (SubnetMask != null)
                {
                    attr = doc.CreateAttribute("SubnetMask");
                    attr.Value = SubnetMask;
                    ele.Attributes.Append(attr);
                }

                if (GatewayAddress != null)
                {
                    attr = doc.CreateAttribute("GatewayAddress");
                    attr.Value = GatewayAddress;
                    ele.Attributes.Append(attr);
                }

                if (DnsAddress != null)
                {
                    attr = doc.CreateAttribute("DnsAddress");
                    attr.Value = DnsAddress;
                    ele.Attributes.Append(attr);
                }

                if (ServerUser != null)
                {
                    attr = doc.CreateAttribute("ServerUser");
                    attr.Value = ServerUser;
                    ele.Attributes.Append(attr);
                }

                if (ServerPass != null)
                {
                    attr = doc.CreateAttribute("ServerPass");
                    attr.Value = ServerPass;
                    ele.Attributes.Append(attr);
                }

                if (NTPServer1IpAddress != null)
                {
                    attr = doc.CreateAttribute("NTPServer1IpAddress");
                    attr.Value = NTPServer1IpAddress;
                    ele.Attributes.Append(attr);
                }

                if (NTPServer2IpAddress != null)
                {
                    attr = doc.CreateAttribute("NTPServer2IpAddress");
                    attr.Value = NTPServer2IpAddress;
                    ele.Attributes.Append(attr);
                }

                // The five port values are always written, as text made by
                // DataHelper.ParamDecimal, so reading the element back sets every port.
                attr = doc.CreateAttribute("WebServerPort");
                attr.Value = DataHelper.ParamDecimal(WebServerPort);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("ModbusServerPort");
                attr.Value = DataHelper.ParamDecimal(ModbusServerPort);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("ModbusClientPort");
                attr.Value = DataHelper.ParamDecimal(ModbusClientPort);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("FTPServerCtrlPort");
                attr.Value = DataHelper.ParamDecimal(FTPServerCtrlPort);
                ele.Attributes.Append(attr);

                attr = doc.CreateAttribute("FTPServerDataPort");
                attr.Value = DataHelper.ParamDecimal(FTPServerDataPort);
                ele.Attributes.Append(attr);

                xml.AppendChild(ele);
            }
        }

        /// <summary>
        /// Flags become false, strings become null, ports return to their initializer values and
        /// timeouts and delay return to zero. _mngr and _data are not touched, so Manager and Data
        /// still return the same objects.
        /// </summary>
        public void Clear()
        {
            IsEnabled = false;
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
            ModbusServerConnectionTimeout = 0;
            ModbusServerSendTimeout = 0;
            ModbusServerRecvTimeout = 0;
            
            ModbusClientPort = 1024;
            ModbusClientDelay = 0;
            ModbusClientConnectionTimeout = 0;
            ModbusClientRecvTimeout = 0;

            FTPServerCtrlPort = 21;
            FTPServerDataPort = 20;

            NTPServer1IpAddress = null;
            NTPServer2IpAddress = null;
        }

        /// <summary>
        /// After this call Manager and Data return null and every string field is null. Flags,
        /// ports and timeouts keep their values, and nothing is removed from the project here.
        /// </summary>
        public void Remove()
        {
            _mngr = null;
            _data = null;

            ServerAddress = null;
            SubnetMask = null;
            GatewayAddress = null;
            DnsAddress = null;
            ServerUser = null;
            ServerPass = null;

            NTPServer1IpAddress = null;
            NTPServer2IpAddress = null;

        }
        #endregion

    }

}
