/*
 * Turns a network model into tagged configuration values for one RTU network object, with each
 * device firmware version expecting its own set of tags and flag bits. The constructor reads the
 * object's version and its defined options once. From these it fixes capability booleans and
 * asserts the tag and flag names that version uses, then appends actions and conditions through
 * the base class. GenerateTags later reads those same booleans and the version to decide which
 * flag bits and tags to emit. So the constructor's work must be complete before any generation
 * call.
 */
using System;
using Seal.Forms;
using System.Xml.Serialization;
using Seal.Model;
using Seal.Helpers;
using Seal.Rtu;
using Seal.Elements;
using Seal.Workspace;
using Seal.Document.Data;

namespace Seal.Document.RtuWrappers
{
    public class AdminNetWrapper : BaseElementWrapper
    {
        /// <summary>
        /// Value of the object's VER option; the version thresholds below use it. For example,
        /// version 3 enables web port, PPP, ping and Modbus server session support, but not
        /// ping-on-fail, which needs version 5 or higher.
        /// </summary>
        uint _version;
        /// <summary>
        /// Each option field is set once in the constructor and then read by GenerateTags. Some
        /// come from version thresholds and others from options defined on the object.
        /// </summary>
        bool _option_PPP;
        bool _option_OPC;
        bool _option_HIDE_FTP_SRV;
        bool _option_PING;
        bool _option_PING_ONFAIL;
        bool _option_SOCKET_WIN_SIZE;
        bool _option_WEB_PORT;
        bool _option_WEB_SDCARD;
        bool _option_MODBUS_SRV_SESSION;
        bool _option_SDD;
        bool _option_MQTT;
        bool _option_SYSLOG;
        bool _option_TELNET;

        public bool OPTION_PPP { get { return _option_PPP; } }
        public bool OPTION_OPC { get { return _option_OPC; } }
        public bool OPTION_PING { get { return _option_PING; } }
        public bool OPTION_PING_ONFAIL { get { return _option_PING_ONFAIL; } }
        public bool OPTION_SOCKET_WIN_SIZE { get { return _option_SOCKET_WIN_SIZE; } }
        public bool OPTION_WEB_PORT { get { return _option_WEB_PORT; } }
        public bool OPTION_WEB_SDCARD { get { return _option_WEB_SDCARD; } }
        public bool OPTION_HIDE_FTP_SRV { get { return _option_HIDE_FTP_SRV; } }
        public bool OPTION_MODBUS_SRV_SESSION { get { return _option_MODBUS_SRV_SESSION; } }
        public bool OPTION_SDD { get { return _option_SDD; } }
        public uint Version { get { return _version; } }

        public AdminNetWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {

            // Version is read first because most of the capability booleans and tag branches below
            // are derived from it.
            _version = _object.GetOptionValue("VER");
            _option_HIDE_FTP_SRV = _object.IsOptionDefined("HIDE.FTP.SRV");
            _option_WEB_PORT = _version > 1;
            _option_WEB_SDCARD = _version > 1;
            _option_PPP = _version > 1;
            _option_PING = _version > 1;
            // Ping-on-fail needs a later version than plain ping. Versions 2 to 4 can ping but
            // never emit the ONFAIL bit.
            _option_PING_ONFAIL = _version > 4;
            // These capabilities depend only on whether the named option is defined on the object,
            // not on the version number.
            _option_SOCKET_WIN_SIZE = _object.IsOptionDefined("SOCKET.WIN.SIZE");
            _option_MODBUS_SRV_SESSION = _version > 2;
            _option_OPC = _object.IsOptionDefined("OPC");
            _option_MQTT = _object.IsOptionDefined("MQTT");
            _option_SYSLOG = _object.IsOptionDefined("SYSLOG");
            _option_TELNET = _object.IsOptionDefined("TELNET");

            // Version 0 keeps its FTP ports under a FTP.LOCAL.SERVER group. Version 1 uses flat
            // FTP.PORT and HTTP.PORT tags instead.
            if (_version == 0)
            {
                assertTag("FTP.LOCAL.SERVER");
                assertTag("FTP.LOCAL.SERVER", "CTRL.PORT");
                assertTag("FTP.LOCAL.SERVER", "DATA.PORT");
                assertTag("TIMEOUT");
            }
            else if (_version == 1)
            {
                assertTag("FTP.PORT");
                assertTag("HTTP.PORT");
                assertTag("TIMEOUT");
            }
            else if (_version > 1)
            {
                assertTag("HTTP.PORT");
                assertFlag("NET.CFG.PHY.ENABLE");
                assertFlag("NET.CFG.PPP.ENABLE");
                assertFlag("NET.CFG.PPP.CHAP");
                assertFlag("NET.CFG.PPP.CHAP.HOSTNAME");
                assertFlag("NET.CFG.PING.CLIENT");
                assertTag("PPP.PASS");
                assertTag("PPP.USER");
                // The PPP notify flags are asserted only below version 4. Version 2 gets NOTIFY,
                // and version 3 gets both NOTIFY and NOTIFY.OPC.
                if (_version < 4)
                {
                    assertFlag("NET.CFG.PPP.NOTIFY");
                    if (_version > 2)
                    {
                        assertFlag("NET.CFG.PPP.NOTIFY.OPC");
                    }
                }
            }

            // These flags and tags are asserted for every version, after the version-specific
            // ones.
            assertFlag("NET.CFG.DHCP");
            assertFlag("NET.CFG.WEB");
            assertFlag("NET.CFG.WEB.AUTH");
            assertFlag("NET.CFG.WEB.SD");
            assertFlag("NET.CFG.MODBUS.SERVER");
            assertFlag("NET.CFG.MODBUS.CLIENT");
            assertFlag("NET.CFG.FTP.SERVER");
            assertFlag("NET.CFG.FTP.CLIENT");
            assertFlag("NET.CFG.SMTP.CLIENT");
            assertFlag("NET.CFG.NTP.CLIENT");
            assertFlag("NET.CFG.HTTP.CLIENT");
            // The syslog client flag is asserted only when the SYSLOG option is defined, which
            // matches the guard in GenerateTags.
            if (_option_SYSLOG)
            {
                assertFlag("NET.CFG.SYSLOG.CLIENT");
            }

            assertFlag("NET.CFG.ENABLE");
            assertTag("FLAGS");
            assertTag("IP.ADDR");
            assertTag("IP.MASK");
            assertTag("IP.GATEWAY");
            assertTag("IP.DNS");
            assertTag("AUTH.USER");
            assertTag("AUTH.PASS");
            assertTag("MODBUS.LOCAL.SERVER");
            // Above version 2 the Modbus server has session and idle timeouts. Lower versions list
            // send and receive timeouts instead.
            if (_version > 2)
            {
                assertTag("MODBUS.LOCAL.SERVER", "PORT");
                assertTag("MODBUS.LOCAL.SERVER", "CONN.TOUT");
                assertTag("MODBUS.LOCAL.SERVER", "SESSION.TOUT");
                assertTag("MODBUS.LOCAL.SERVER", "IDLE.TOUT");
            }
            else
            {
                assertTag("MODBUS.LOCAL.SERVER", "PORT");
                assertTag("MODBUS.LOCAL.SERVER", "CONN.TOUT");
                assertTag("MODBUS.LOCAL.SERVER", "SEND.TOUT");
                assertTag("MODBUS.LOCAL.SERVER", "RECV.TOUT");
            }

            // From version 2 the Modbus client splits its delay into START.DELAY and SEND.DELAY
            // and adds a send timeout. Older versions have a single DELAY and no send timeout.
            if (_version > 1)
            {
                assertTag("MODBUS.LOCAL.CLIENT");
                assertTag("MODBUS.LOCAL.CLIENT", "PORT");
                assertTag("MODBUS.LOCAL.CLIENT", "START.DELAY");
                assertTag("MODBUS.LOCAL.CLIENT", "SEND.DELAY");
                assertTag("MODBUS.LOCAL.CLIENT", "CONN.TOUT");
                assertTag("MODBUS.LOCAL.CLIENT", "RECV.TOUT");
                assertTag("MODBUS.LOCAL.CLIENT", "SEND.TOUT");
            }
            else
            {
                assertTag("MODBUS.LOCAL.CLIENT");
                assertTag("MODBUS.LOCAL.CLIENT", "PORT");
                assertTag("MODBUS.LOCAL.CLIENT", "DELAY");
                assertTag("MODBUS.LOCAL.CLIENT", "CONN.TOUT");
                assertTag("MODBUS.LOCAL.CLIENT", "RECV.TOUT");
            }
            assertTag("NTP.REMOTE.SERVER");
            assertTag("NTP.REMOTE.SERVER", "IP.ADDR0");
            assertTag("NTP.REMOTE.SERVER", "IP.ADDR1");

            // Actions and conditions are appended only after all tag assertions for this version
            // are done.
            appendActions();
            appendConditions();
        }

        /// <summary>
        /// Writes the network model's settings as tags into the build: first analytics markers,
        /// then one packed flag word, then the individual address, port, timeout and credential
        /// tags. Nothing is written when data is null or carries no model.
        /// </summary>
        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // A direct cast throws if data is some other element type. A null data passes through
            // as null and is caught by the check below.
            var net = (ReferenceNetData)data;

            if (net != null && net.Model != null)
            {
                // Analytics markers are set only when the build collects them and the network
                // itself is enabled. They are only ever set to true here and never cleared.
                if (build.DebugAnalytics != null && net.Model.IsEnabled)
                {
                    if (_option_PPP)
                    {
                        if (net.Model.IsPPPEnabled) build.DebugAnalytics.IsNetworkPPP = true;
                        if (net.Model.IsPHYEnabled) build.DebugAnalytics.IsNetworkPHY = true;
                    }
                    else build.DebugAnalytics.IsNetworkPHY = true;
                    if (net.Model.IsWebServerEnabled) build.DebugAnalytics.IsNetworkWebServer = true;
                    if (net.Model.IsModbusServerEnabled) build.DebugAnalytics.IsNetworkModbusServer = true;
                    if (net.Model.IsSYSLOGClientEnabled) build.DebugAnalytics.IsNetworkSyslog = true;
                    if (net.Model.IsNTPClientEnabled) build.DebugAnalytics.IsNetworkNTP = true;
                    if (_option_PING && net.Model.IsPingClientEnabled) build.DebugAnalytics.IsNetworkPING = true;
                }

                // AddFlag returns the updated word, so each call's result must be assigned back.
                // The word starts at zero, so any flag not passed as true stays clear.
                UInt32 flag = 0;

                flag = AddFlag(flag, net.Model.IsDHCPEnabled, "NET.CFG.DHCP");
                flag = AddFlag(flag, net.Model.IsWebServerEnabled, "NET.CFG.WEB");
                // Web authentication counts only when a server user is also set. Enabled auth with
                // a null user leaves the bit clear.
                flag = AddFlag(flag, net.Model.IsServerAuthEnabled && net.Model.ServerUser != null, "NET.CFG.WEB.AUTH");
                flag = AddFlag(flag, net.Model.IsWebSDEnabled, "NET.CFG.WEB.SD");
                flag = AddFlag(flag, net.Model.IsModbusServerEnabled, "NET.CFG.MODBUS.SERVER");
                flag = AddFlag(flag, net.Model.IsModbusClientEnabled, "NET.CFG.MODBUS.CLIENT");
                flag = AddFlag(flag, net.Model.IsFTPServerEnabled, "NET.CFG.FTP.SERVER");
                flag = AddFlag(flag, net.Model.IsFTPClientEnabled, "NET.CFG.FTP.CLIENT");
                flag = AddFlag(flag, net.Model.IsSMTPClientEnabled, "NET.CFG.SMTP.CLIENT");
                // The NTP client bit needs at least one of the two server addresses. For example,
                // enabled with both addresses null gives a clear bit.
                flag = AddFlag(flag, net.Model.IsNTPClientEnabled && (net.Model.NTPServer1IpAddress != null || net.Model.NTPServer2IpAddress != null), "NET.CFG.NTP.CLIENT");
                flag = AddFlag(flag, net.Model.IsHTTPClientEnabled, "NET.CFG.HTTP.CLIENT");
                // Each of these optional bits is added only when the object defines the matching
                // option, so objects without it never receive the bit.
                if (_option_MQTT)
                {
                    flag = AddFlag(flag, net.Model.IsMQTTClientEnabled, "NET.CFG.MQTT.CLIENT");
                }
                if (_option_SYSLOG)
                {
                    flag = AddFlag(flag, net.Model.IsSYSLOGClientEnabled, "NET.CFG.SYSLOG.CLIENT");
                }
                if (_option_SOCKET_WIN_SIZE)
                {
                    flag = AddFlag(flag, net.Model.IsCustomSocketWindowEnabled, "NET.CFG.SOCKET.OPT.WIN");
                }

                // Ping is treated like NTP: the client bit is set only when enabled and at least
                // one ping server address exists.
                if (_option_PING)
                {
                    if (net.Model.IsPingClientEnabled && (net.Model.PingServer1IpAddress != null || net.Model.PingServer2IpAddress != null))
                    {
                        flag = AddFlag(flag, true, "NET.CFG.PING.CLIENT");
                        if (_option_PING_ONFAIL)
                        {
                            flag = AddFlag(flag, net.Model.IsPingOnFailEnabled, "NET.CFG.PING.ONFAIL");
                        }
                    }
                    else
                    {
                        flag = AddFlag(flag, false, "NET.CFG.PING.CLIENT");
                        if (_option_PING_ONFAIL)
                        {
                            flag = AddFlag(flag, false, "NET.CFG.PING.ONFAIL");
                        }
                    }
                }

                // The PPP authentication and interface bits are written only where PPP is
                // supported, meaning version 2 and above. The notify bits also need the OPC
                // option.
                if (_option_PPP)
                {
                    flag = AddFlag(flag, net.Model.IsPPPAuthPAP, "NET.CFG.PPP.PAP");
                    flag = AddFlag(flag, net.Model.IsPPPAuthCHAP, "NET.CFG.PPP.CHAP");
                    flag = AddFlag(flag, net.Model.IsPPPAuthCHAPHostName, "NET.CFG.PPP.CHAP.HOSTNAME");
                    if (_option_OPC)
                    {
                        flag = AddFlag(flag, net.Model.IsPPPAddressNotifyEnabled, "NET.CFG.PPP.NOTIFY");
                        flag = AddFlag(flag, net.Model.IsPPPAddressNotifyOpcEnabled, "NET.CFG.PPP.NOTIFY.OPC");
                    }
                    flag = AddFlag(flag, net.Model.IsPPPEnabled, "NET.CFG.PPP.ENABLE");
                    flag = AddFlag(flag, net.Model.IsPHYEnabled, "NET.CFG.PHY.ENABLE");
                }

                // The master enable bit is added last, and the FLAGS tag is written only after
                // every bit has been accumulated, as a 32-bit hex value.
                flag = AddFlag(flag, net.Model.IsEnabled, "NET.CFG.ENABLE");
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU32Hex(flag));
                // Address and credential tags are skipped when their model value is null, so the
                // device keeps whatever value it already has for them.
                if (net.Model.ServerAddress != null) build.GenerateTag(data, GetTag("IP.ADDR"), DataHelper.ParamIpAddress(net.Model.ServerAddress));
                if (net.Model.SubnetMask != null) build.GenerateTag(data, GetTag("IP.MASK"), DataHelper.ParamIpAddress(net.Model.SubnetMask));
                if (net.Model.GatewayAddress != null) build.GenerateTag(data, GetTag("IP.GATEWAY"), DataHelper.ParamIpAddress(net.Model.GatewayAddress));
                if (net.Model.DnsAddress != null) build.GenerateTag(data, GetTag("IP.DNS"), DataHelper.ParamIpAddress(net.Model.DnsAddress));
                if (net.Model.ServerUser != null) build.GenerateQuotedTag(data, GetTag("AUTH.USER"), net.Model.ServerUser);
                if (net.Model.ServerPass != null) build.GenerateQuotedTag(data, GetTag("AUTH.PASS"), net.Model.ServerPass);
                if (_option_SOCKET_WIN_SIZE)
                {
                    // The model values are cast to uint for the 16-bit parameter helpers.
                    // Properties with the 100ms suffix go through ParamU16_100ms.
                    build.GenerateTag(data, GetTag("SOCKET.WIN.SIZE"), DataHelper.ParamU16((uint)net.Model.CustomSocketWindowSize));
                }
                // PORT and CONN.TOUT are written for every version. Versions 2 and below get no
                // further Modbus server timeouts here, although their SEND.TOUT and RECV.TOUT tags
                // are asserted in the constructor.
                build.GenerateTag(data, GetTag("MODBUS.LOCAL.SERVER", "PORT"), DataHelper.ParamU16((uint)net.Model.ModbusServerPort));
                build.GenerateTag(data, GetTag("MODBUS.LOCAL.SERVER", "CONN.TOUT"), DataHelper.ParamU16_100ms(net.Model.ModbusServerConnectionTimeout100ms));
                if (_version > 2)
                {
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.SERVER", "SESSION.TOUT"), DataHelper.ParamU16_100ms(net.Model.ModbusServerSessionTimeout100ms));
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.SERVER", "IDLE.TOUT"), DataHelper.ParamU16_100ms(net.Model.ModbusServerIdleTimeout100ms));
                }
                if (_version > 1)
                {
                    // The model's single ModbusClientDelay100ms is written to the SEND.DELAY tag,
                    // which the constructor asserts only for version 2 and above; older units
                    // take it as DELAY.
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "PORT"), DataHelper.ParamU16((uint)net.Model.ModbusClientPort));
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "SEND.DELAY"), DataHelper.ParamU16_100ms(net.Model.ModbusClientDelay100ms));
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "START.DELAY"), DataHelper.ParamU16_100ms(net.Model.ModbusClientStartDelay100ms));
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "RECV.TOUT"), DataHelper.ParamU16_100ms(net.Model.ModbusClientRecvTimeout100ms));
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "SEND.TOUT"), DataHelper.ParamU16_100ms(net.Model.ModbusClientSendTimeout100ms));
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "CONN.TOUT"), DataHelper.ParamU16_100ms(net.Model.ModbusClientConnectionTimeout100ms));
                }
                else
                {
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "PORT"), DataHelper.ParamU16((uint)net.Model.ModbusClientPort));
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "DELAY"), DataHelper.ParamU16_100ms(net.Model.ModbusClientDelay100ms));
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "RECV.TOUT"), DataHelper.ParamU16_100ms(net.Model.ModbusClientRecvTimeout100ms));
                    build.GenerateTag(data, GetTag("MODBUS.LOCAL.CLIENT", "CONN.TOUT"), DataHelper.ParamU16_100ms(net.Model.ModbusClientConnectionTimeout100ms));
                }

                // FTPServerPort goes to a different tag by version. Version 0 uses
                // FTP.LOCAL.SERVER CTRL.PORT and versions 1 to 4 use FTP.PORT. Version 5 and above
                // write no FTP port.
                if (_version == 0)
                {
                    build.GenerateTag(data, GetTag("FTP.LOCAL.SERVER", "CTRL.PORT"), DataHelper.ParamU16((uint)net.Model.FTPServerPort));
                }
                else if (_version < 5)
                {
                    build.GenerateTag(data, GetTag("FTP.PORT"), DataHelper.ParamU16((uint)net.Model.FTPServerPort));
                }

                // The web server port is written from version 1 on. Version 0 has no HTTP.PORT
                // tag.
                if (_version > 0)
                {
                    build.GenerateTag(data, GetTag("HTTP.PORT"), DataHelper.ParamU16((uint)net.Model.WebServerPort));
                }

                // Each NTP server address is written on its own, so a model with only the second
                // server set emits IP.ADDR1 alone.
                if (net.Model.NTPServer1IpAddress != null) build.GenerateTag(data, GetTag("NTP.REMOTE.SERVER", "IP.ADDR0"), DataHelper.ParamIpAddress(net.Model.NTPServer1IpAddress));
                if (net.Model.NTPServer2IpAddress != null) build.GenerateTag(data, GetTag("NTP.REMOTE.SERVER", "IP.ADDR1"), DataHelper.ParamIpAddress(net.Model.NTPServer2IpAddress));

                // Ping server addresses are emitted only when ping is supported. They are written
                // even when the ping client bit was cleared above.
                if (_option_PING)
                {
                    if (net.Model.PingServer1IpAddress != null) build.GenerateTag(data, GetTag("PING.REMOTE.SERVER", "IP.ADDR0"), DataHelper.ParamIpAddress(net.Model.PingServer1IpAddress));
                    if (net.Model.PingServer2IpAddress != null) build.GenerateTag(data, GetTag("PING.REMOTE.SERVER", "IP.ADDR1"), DataHelper.ParamIpAddress(net.Model.PingServer2IpAddress));
                }
                // PPP credentials are written as quoted tags only on PPP-capable versions, and
                // only the ones the model has set.
                if (_option_PPP)
                {
                    if (net.Model.PPPUser != null) build.GenerateQuotedTag(data, GetTag("PPP.USER"), net.Model.PPPUser);
                    if (net.Model.PPPPass != null) build.GenerateQuotedTag(data, GetTag("PPP.PASS"), net.Model.PPPPass);
                }
            }
        }
    }
}
