/*
 * Builds the cloud-connection configuration for one RTU object in two phases. The constructor
 * reads the object's VER value and option names, and the GSM and NET support of the target, into
 * private fields. It then asserts the flag and tag symbols that suit that version, followed by
 * actions and conditions. Later, GenerateTags turns a ReferenceCloudData model into tag values
 * through the build, choosing generate_v5_Tags from version 5 and generate_v4_Tags below it. Both
 * generators build each server record as one or more flag words made from model switches through
 * AddFlag, then port, name, credentials and paths. The option fields set in the constructor are
 * the only state the two phases share, and the public OPTION_ properties expose them, with every
 * GSM_ and NET_ property also requiring its medium.
 */
using System;
using Seal.Forms;
using Seal.Helpers;
using Seal.Workspace;
using System.Xml.Serialization;
using System.Xml.XPath;
using Seal.Model;
using Seal.Sealer;
using Seal.Elements;
using Seal.Document.Data;
using Seal.Document.Actions;
using Seal.Document.Conditions;
using RtuCloud.Helpers;
using Seal.Document;
using Seal.Tasks;
using Seal.Rtu;

namespace Seal.Document.RtuWrappers
{
    ///<summary>Wrapper to manage RTU admin commands to configure the CLOUD symbols</summary>
    public class AdminCloudWrapper : BaseElementWrapper
    {
        /// <summary>
        /// Raw VER value of the object, fixed at construction and compared by every version test in
        /// this class. For example, VER 5 passes _version &gt; 4 but fails _version &gt; 5, so it
        /// gets the newer layout without the application-name path bits.
        /// </summary>
        uint _version;
        public uint Version { get { return _version; } }
        /// <summary>
        /// Starts at 1 and keeps that value below version 5. From version 5 the constructor
        /// overwrites it with the PLATFORM option, so a version 4 unit reports OPTION_PLATFORM as 1
        /// whatever the object defines.
        /// </summary>
        private uint _option_PLATFORM = 1;
        public uint OPTION_PLATFORM { get { return _option_PLATFORM; } }
        /// <summary>
        /// Capability fields default to false. A field read inside a version test stays false on
        /// older units. The exceptions are GSM SMTP, which is forced true below version 8, and GSM
        /// HTTP SSL and GSM POST, which are forced true for versions 0 and 1.
        /// </summary>
        bool _option_GSM, _option_NET, _option_TRANSFER, _option_AUTH, _option_NO_MOBILE_SMTP, _option_TLS_MODE, _option_HIDE_TLS_MODE, _option_GSM_SMTP, _option_GSM_HTTP_SSL, _option_GSM_MQTT_SSL, _option_GSM_POST, _option_GSM_GET, _option_GSM_FTP_SSL, 
                _option_GSM_FTP_PASV, _option_GSM_MQTT, _option_NET_SSL, _option_NET_POST, _option_NET_GET, _option_NET_FTP_PASV, _option_NET_MQTT, _option_NET_SYSLOG, _option_NET_DDNS, _option_PATH_APPNAME, _option_HIDE;
        /// <summary>
        /// AUTH is read only from version 2, so this property is false for versions 0 and 1.
        /// </summary>
        public bool OPTION_AUTH { get { return _option_AUTH; } }
        public bool OPTION_GSM { get { return _option_GSM; } }
        /// <summary>
        /// Exposes the NET medium under the ETH name. It is true when the target supports NET and
        /// the object defines either ETH or NET.
        /// </summary>
        public bool OPTION_ETH { get { return _option_NET; } }
        public bool OPTION_TRANSFER { get { return _option_TRANSFER; } }
        public bool OPTION_NO_MOBILE_SMTP { get { return _option_NO_MOBILE_SMTP; } }
        /// <summary>
        /// The GSM sub-options below report true only when the GSM medium itself is enabled. A
        /// sub-option defined without its medium therefore reads false.
        /// </summary>
        public bool OPTION_GSM_SMTP { get { return _option_GSM && _option_GSM_SMTP; } }
        public bool OPTION_GSM_FTP_SSL { get { return _option_GSM && _option_GSM_FTP_SSL; } }
        public bool OPTION_GSM_FTP_PASV { get { return _option_GSM && _option_GSM_FTP_PASV; } }
        /// <summary>
        /// HIDE.TLS.MODE and TLS.MODE are read only from version 7, so both properties are false on
        /// older units.
        /// </summary>
        public bool OPTION_HIDE_TLS_MODE { get { return _option_HIDE_TLS_MODE; } }
        public bool OPTION_TLS_MODE { get { return _option_TLS_MODE; } }
        public bool OPTION_GSM_HTTP_SSL { get { return _option_GSM && _option_GSM_HTTP_SSL; } }
        public bool OPTION_GSM_MQTT_SSL { get { return _option_GSM && _option_GSM_MQTT_SSL; } }
        public bool OPTION_GSM_POST { get { return _option_GSM && _option_GSM_POST; } }
        public bool OPTION_GSM_GET { get { return _option_GSM && _option_GSM_GET; } }
        public bool OPTION_GSM_MQTT { get { return _option_GSM && _option_GSM_MQTT; } }
        /// <summary>
        /// The NET sub-options follow the same rule as GSM, gated by _option_NET.
        /// </summary>
        public bool OPTION_NET_SSL { get { return _option_NET && _option_NET_SSL; } }
        public bool OPTION_NET_POST { get { return _option_NET && _option_NET_POST; } }
        public bool OPTION_NET_GET { get { return _option_NET && _option_NET_GET; } }
        public bool OPTION_NET_FTP_PASV { get { return _option_NET && _option_NET_FTP_PASV; } }
        public bool OPTION_NET_MQTT { get { return _option_NET && _option_NET_MQTT; } }
        public bool OPTION_NET_SYSLOG { get { return _option_NET && _option_NET_SYSLOG; } }
        public bool OPTION_NET_DDNS { get { return _option_NET && _option_NET_DDNS; } }
        /// <summary>
        /// True from version 6 on, with no medium condition, unlike the GSM_ and NET_ properties
        /// above.
        /// </summary>
        public bool OPTION_PATH_APPNAME { get { return _option_PATH_APPNAME; } }

        /// <summary>
        /// Reads all options before asserting any symbol, because every assertion below is chosen
        /// from those fields. The order is: version and capability fields, then flag symbols, then
        /// tag symbols, then actions and conditions. The target is consulted only for the GSM and
        /// NET media, and everything else comes from the object.
        /// </summary>
        public AdminCloudWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            // Every later test such as "_version > 4" means "version 5 or newer". The thresholds
            // here must match the ones in GenerateTags, or a symbol is asserted but never written,
            // or written but never asserted.
            _version = _object.GetOptionValue("VER");
            //v7
            if (_version > 6)
            {
                _option_HIDE_TLS_MODE = _object.IsOptionDefined("HIDE.TLS.MODE");
                // TLS.MODE is read only when HIDE.TLS.MODE is absent, so HIDE.TLS.MODE wins. A
                // hidden TLS mode leaves _option_TLS_MODE false, and the SSL.CCA flags are then
                // never written.
                if (!_option_HIDE_TLS_MODE) _option_TLS_MODE = _object.IsOptionDefined("TLS.MODE");
            }

            //v5
            if (_version > 4)
            {
                // PLATFORM is read only from version 5. Older units keep the field default of 1.
                _option_PLATFORM = _object.GetOptionValue("PLATFORM");
                // NO.MOBILE.SMTP is read from version 5 and is only exposed through
                // OPTION_NO_MOBILE_SMTP.
                _option_NO_MOBILE_SMTP = _object.IsOptionDefined("NO.MOBILE.SMTP");
            }


            // A medium counts only when both the target and this object declare it. NET is
            // accepted under either the ETH or the NET option name.
            _option_GSM = target.OPTION_GSM && _object.IsOptionDefined("GSM");
            _option_NET = target.OPTION_NET && (_object.IsOptionDefined("ETH") || _object.IsOptionDefined("NET"));
            // Before version 8 there is no GSM.SMTP option, so mobile SMTP is assumed to be
            // available.
            if (_version > 7)
            {
                // Example: a version 8 unit without GSM.SMTP gets false here, while a version 7
                // unit always gets true through the else branch. OPTION_GSM_SMTP still returns
                // false when GSM itself is off.
                _option_GSM_SMTP = _object.IsOptionDefined("GSM.SMTP");
            }
            else _option_GSM_SMTP = true;
            // When TRSF is present, TRANSFER.DIR and TRANSFER.MAX.BYTES are both asserted and
            // written.
            _option_TRANSFER = _object.IsOptionDefined("TRSF");

            //v4 and above
            if (_version > 3)
            {
                // These five options exist from version 4. They decide whether the MQTT, FTP SSL,
                // syslog and DDNS symbols are asserted below and whether those records are
                // generated at all.
                _option_GSM_MQTT = _object.IsOptionDefined("GSM.MQTT");
                _option_GSM_FTP_SSL = _object.IsOptionDefined("GSM.FTP.SSL");
                _option_NET_MQTT = _object.IsOptionDefined("NET.MQTT");
                _option_NET_SYSLOG = _object.IsOptionDefined("NET.SYSLOG");
                _option_NET_DDNS = _object.IsOptionDefined("NET.DDNS");
            }

            //v3 and above
            if (_version > 2)
            {
                // Read from version 3 but used only through the properties. The passive-mode
                // assertion below tests the version directly rather than these fields.
                _option_GSM_FTP_PASV = _object.IsOptionDefined("GSM.FTP.PASV");
                _option_NET_FTP_PASV = _object.IsOptionDefined("NET.FTP.PASV");
            }

            //v2 and above
            if (_version > 1)
            {
                _option_AUTH = _object.IsOptionDefined("AUTH");

                // GSM.MQTT.SSL is read from version 2, although MQTT itself needs version 4. It
                // later decides whether CLOUD.MQTT.CFG.SSL is asserted.
                _option_GSM_HTTP_SSL = _object.IsOptionDefined("GSM.HTTP.SSL");
                _option_GSM_MQTT_SSL = _object.IsOptionDefined("GSM.MQTT.SSL");
                _option_GSM_POST = _object.IsOptionDefined("GSM.POST");
                _option_GSM_GET = _object.IsOptionDefined("GSM.GET");

                // NET.POST and NET.GET feed only the gated OPTION_NET_POST and OPTION_NET_GET
                // properties. No assertion or generated bit reads them.
                _option_NET_POST = _object.IsOptionDefined("NET.POST");
                _option_NET_GET = _object.IsOptionDefined("NET.GET");
            }
            else
            {
                // Version 1 units have no HTTP option flags, so HTTP SSL and POST over GSM are
                // taken as always present.
                _option_GSM_HTTP_SSL = true;
                _option_GSM_POST = true;
            }

            // File and HTTP path prefixes using the application name exist from version 6. The
            // APPNAME flags in generate_v5_Tags are added only when this is true.
            _option_PATH_APPNAME = _version > 5;

            if (_version > 4)
            {
                // From version 5 the random flag sits in the top-level FLAGS word. Versions 2 to 4
                // carry it as CLOUD.HTTP.CFG.RND instead; see the HTTP block below.
                assertFlag("CLOUD.CFG.RND");
            }

            // Version 5 and newer split the message and report flags per medium (GSM and NET).
            // Older versions share one pair across the separate SMTP.MOBILE and SMTP.REMOTE
            // servers.
            if (_version > 4)
            {
                // Each medium's message and report flags are asserted only when that medium is
                // enabled. A version 5 unit with only NET therefore gets just the NET pair.
                if (_option_GSM)
                {
                    assertFlag("CLOUD.SMTP.CFG.GSM.MESSAGE");
                    assertFlag("CLOUD.SMTP.CFG.GSM.REPORT");
                }
                if (_option_NET)
                {
                    assertFlag("CLOUD.SMTP.CFG.NET.MESSAGE");
                    assertFlag("CLOUD.SMTP.CFG.NET.REPORT");
                }
            }
            else
            {
                // Versions 0 to 4 assert one pair without a medium name. generate_v4_Tags writes
                // that pair into both the remote and the mobile SMTP flag words.
                assertFlag("CLOUD.SMTP.CFG.MESSAGE");
                assertFlag("CLOUD.SMTP.CFG.REPORT");
            }

            // SSL, AUTH and ENABLE are asserted on every version and every medium combination,
            // matching the generators, which put them into each SMTP flag word they write.
            assertFlag("CLOUD.SMTP.CFG.SSL");
            assertFlag("CLOUD.SMTP.CFG.AUTH");
            assertFlag("CLOUD.SMTP.CFG.ENABLE");

            // The GSM FTP direction flags are asserted whether or not GSM is enabled, while the
            // wired pair needs _option_NET. Both generators add all four direction bits without
            // checking either medium field.
            assertFlag("CLOUD.FTP.CFG.GSM.UPLOAD");
            assertFlag("CLOUD.FTP.CFG.GSM.DOWNLOAD");
            if (_option_NET)
            {
                // Version 0 names the wired medium ETH, and later versions name it NET. The same
                // split appears where the FTP flags are built.
                if (_version>0)
                {
                    assertFlag("CLOUD.FTP.CFG.NET.UPLOAD");
                    assertFlag("CLOUD.FTP.CFG.NET.DOWNLOAD");
                }
                else
                {
                    assertFlag("CLOUD.FTP.CFG.ETH.UPLOAD");
                    assertFlag("CLOUD.FTP.CFG.ETH.DOWNLOAD");
                }
            }
            // Folder-prefix flags for both directions are asserted on every version. When
            // generated, each upload flag and its download twin take the same model switch.
            assertFlag("CLOUD.FTP.CFG.UPLD.NAME");
            assertFlag("CLOUD.FTP.CFG.UPLD.MACID");
            assertFlag("CLOUD.FTP.CFG.UPLD.IMEI");
            assertFlag("CLOUD.FTP.CFG.DWLD.NAME");
            assertFlag("CLOUD.FTP.CFG.DWLD.MACID");
            assertFlag("CLOUD.FTP.CFG.DWLD.IMEI");
            assertFlag("CLOUD.FTP.CFG.AUTH");
            // Tests the raw field, not OPTION_GSM_FTP_SSL. A unit of version 4 or newer that
            // defines GSM.FTP.SSL therefore gets this flag even when GSM is not enabled for it.
            if (_option_GSM_FTP_SSL) assertFlag("CLOUD.FTP.CFG.SSL");
            // Version 3 and newer expose passive mode, and older versions expose append mode in
            // its place. generate_v4_Tags makes the same choice.
            if (_version > 2) assertFlag("CLOUD.FTP.CFG.PASSIVE");
            else assertFlag("CLOUD.FTP.CFG.APPEND");
            assertFlag("CLOUD.FTP.CFG.ENABLE");

            assertFlag("CLOUD.HTTP.CFG.GET");
            assertFlag("CLOUD.HTTP.CFG.POST");
            // Example: versions 2, 3 and 4 assert CLOUD.HTTP.CFG.RND. Versions 0 and 1 have none,
            // and version 5 and newer use CLOUD.CFG.RND, asserted above, instead.
            if (_version > 1 && _version<5) assertFlag("CLOUD.HTTP.CFG.RND");
            // Only version 2 has a dedicated CLOUDBOX bit in the HTTP word. Version 4 instead
            // presets the HTTP and MQTT words to 1 for that platform, and version 5 and newer
            // carry the platform in the top-level FLAGS word.
            if (_version == 2) assertFlag("CLOUD.HTTP.CFG.CLOUDBOX");
            assertFlag("CLOUD.HTTP.CFG.SSL");
            assertFlag("CLOUD.HTTP.CFG.ENABLE");

            // The MQTT flag, option and server symbols are needed only when MQTT exists on at
            // least one medium.
            if (_option_GSM_MQTT || _option_NET_MQTT)
            {
                // The test uses the raw fields, so GSM.MQTT on a unit whose GSM medium is off
                // still counts.
                assertFlag("CLOUD.MQTT.CFG.ENABLE");
                // The MQTT SSL flag depends on GSM.MQTT.SSL alone, even when only NET provides
                // MQTT.
                if (_option_GSM_MQTT_SSL) assertFlag("CLOUD.MQTT.CFG.SSL");
                assertFlag("CLOUD.MQTT.CFG.AUTH");
                assertFlag("CLOUD.MQTT.OPT.CLEAN");
                assertFlag("CLOUD.MQTT.OPT.RETAIN");
                assertFlag("CLOUD.MQTT.OPT.QOS1");
                assertFlag("CLOUD.MQTT.OPT.APP.NAME");
                assertFlag("CLOUD.MQTT.OPT.DEV.NAME");
                assertFlag("CLOUD.MQTT.OPT.DEV.IMEI");
                assertFlag("CLOUD.MQTT.OPT.DEV.MACID");
                assertFlag("CLOUD.MQTT.OPT.SIM.ICCID");
                assertFlag("CLOUD.MQTT.OPT.GETSET");
                assertFlag("CLOUD.MQTT.OPT.LABEL");
                assertFlag("CLOUD.MQTT.OPT.JSON");
            }

            // Syslog and DDNS depend on NET options only. Their fields are read from version 4, so
            // older units never assert these flags.
            if (_option_NET_SYSLOG)
            {
                assertFlag("CLOUD.SYSLOG.CFG.ENABLE");
                assertFlag("CLOUD.SYSLOG.CFG.AUTH");
            }

            if (_option_NET_DDNS)
            {
                assertFlag("CLOUD.DDNS.CFG.ENABLE");
                assertFlag("CLOUD.DDNS.CFG.AUTH");
            }

            //V5 and above
            if (_version > 4) assertTag("FLAGS");
            // Asserted from version 4, the same threshold generate_v4_Tags uses before writing
            // APPLICATION.NAME.
            if (_version > 3) assertTag("APPLICATION.NAME");
            assertTag("DEVICE.NAME");
            if (_option_TRANSFER)
            {
                assertTag("TRANSFER.DIR");
                assertTag("TRANSFER.MAX.BYTES");
            }

            // The FTP and HTTP server records are asserted on every version. Only HTTP gets
            // per-field assertions, and only from version 2.
            assertTag("FTP.REMOTE.SERVER");
            assertTag("HTTP.REMOTE.SERVER");
            if (_version > 1)
            {
                assertTag("HTTP.REMOTE.SERVER", "SRV.PORT");
                assertTag("HTTP.REMOTE.SERVER", "SRV.NAME");

                assertTag("HTTP.REMOTE.SERVER", "POST.PORT");
                assertTag("HTTP.REMOTE.SERVER", "POST.PATH");
                assertTag("HTTP.REMOTE.SERVER", "GET.PORT");
                assertTag("HTTP.REMOTE.SERVER", "GET.PATH");
            }

            if (_option_GSM_MQTT || _option_NET_MQTT)
            {
                // Uses the same raw MQTT test as the MQTT flag assertions above, so the record and
                // its flags are always asserted together.
                assertTag("MQTT.REMOTE.SERVER");
                assertTag("MQTT.REMOTE.SERVER", "FLAGS");
                assertTag("MQTT.REMOTE.SERVER", "RETRY.TOUT");
                assertTag("MQTT.REMOTE.SERVER", "KEEPALIVE");
                assertTag("MQTT.REMOTE.SERVER", "SRV.PORT");
                assertTag("MQTT.REMOTE.SERVER", "SRV.NAME");
                assertTag("MQTT.REMOTE.SERVER", "PASSWORD");
                assertTag("MQTT.REMOTE.SERVER", "USERNAME");
            }

            if (_option_NET_SYSLOG)
            {
                assertTag("SYSLOG.REMOTE.SERVER");
                assertTag("SYSLOG.REMOTE.SERVER", "FLAGS");
                assertTag("SYSLOG.REMOTE.SERVER", "SRV.PORT");
                assertTag("SYSLOG.REMOTE.SERVER", "SRV.NAME");
            }

            if (_option_NET_DDNS)
            {
                assertTag("DDNS.REMOTE.SERVER");
                assertTag("DDNS.REMOTE.SERVER", "FLAGS");
                assertTag("DDNS.REMOTE.SERVER", "SRV.PORT");
                assertTag("DDNS.REMOTE.SERVER", "SRV.NAME");
                assertTag("DDNS.REMOTE.SERVER", "QUERY");
                assertTag("DDNS.REMOTE.SERVER", "PASSWORD");
                assertTag("DDNS.REMOTE.SERVER", "USERNAME");
            }

            // Version 5 moves SENDER and the FTP paths under their server records. Versions 4 and
            // older keep them as top-level tags and use separate mobile and remote SMTP servers.
            if (_version > 4)
            {
                // On version 5 SENDER sits under the single SMTP server record. No mobile SMTP
                // record is asserted on this path.
                assertTag("SMTP.REMOTE.SERVER", "SENDER");
                assertTag("FTP.REMOTE.SERVER", "DOWNLOAD.PATH");
                assertTag("FTP.REMOTE.SERVER", "UPLOAD.PATH");
            }
            else
            {
                //V4
                assertTag("SENDER");
                assertTag("DOWNLOAD.PATH");
                assertTag("UPLOAD.PATH");

                // SMTP.MOBILE.SERVER is asserted on every older version regardless of _option_GSM.
                // SMTP.REMOTE.SERVER needs NET.
                assertTag("SMTP.MOBILE.SERVER");
                if (_option_NET) assertTag("SMTP.REMOTE.SERVER");
            }

            // Actions and conditions are appended only after every flag and tag for this version
            // has been asserted.
            appendActions();

            appendConditions();
        }

        /// <summary>
        /// Runs after construction, so the version and option fields it reads are already final.
        /// This class keeps nothing between calls, so each call writes the whole configuration for
        /// the given data again.
        /// </summary>
        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // Versions 5 and newer use one layout and older versions another. The two generators
            // are not interchangeable.
            if (_version  > 4)
            {
                generate_v5_Tags(build, data);
            }
            else
            {
                generate_v4_Tags(build, data);
            }
        }

        /// <summary>
        /// Writes the layout of versions 0 to 4. It is reached only through GenerateTags when
        /// _version is 4 or less, so each _version &gt; 3 test inside means exactly version 4. Each
        /// server record is a flag word followed by port, name and credentials, with field names
        /// chosen by version.
        /// </summary>
        void generate_v4_Tags(ProjectBuild build, IElementData data)
        {
            var d = data as ReferenceCloudData;
            // A missing build, missing model, or data of another type produces no tags at all, and
            // nothing is reported.
            if (build != null && d != null && d.Model != null)
            {
                var model = d.Model;

                //APPLICATION.NAME
                if (_version > 3 && model.ApplicationName != null) build.GenerateTag(data, GetTag("APPLICATION.NAME"), model.ApplicationName);

                //DEVICE.NAME
                if (model.DeviceName != null) build.GenerateTag(data, GetTag("DEVICE.NAME"), model.DeviceName);

                //FTP DIR
                if (model.FTPUploadPath != null) build.GenerateTag(data, GetTag("UPLOAD.PATH"), model.FTPUploadPath);
                // In this layout the FTP paths are top-level tags written with GenerateTag.
                // Version 5 puts them under the FTP server record with GenerateQuotedTag instead.
                if (model.FTPDownloadPath != null) build.GenerateTag(data, GetTag("DOWNLOAD.PATH"), model.FTPDownloadPath);

                //SENDER
                if (model.Sender != null) build.GenerateTag(data, GetTag("SENDER"), model.Sender);

                if (_option_TRANSFER)
                {
                    // The maximum transfer size is always written when transfer is supported. The
                    // directory is written only when set, and it passes through SafePathString
                    // first.
                    build.GenerateTag(data, GetTag("TRANSFER.MAX.BYTES"), DataHelper.ParamU32(model.TransferMaxSize));
                    if (model.TransferPath != null) build.GenerateTag(data, GetTag("TRANSFER.DIR"), DataHelper.SafePathString(model.TransferPath));
                }

                // One variable is reused for every flag word. Each section resets it before adding
                // its own bits, so no bits carry over between records.
                uint flags;

                //SMTP.REMOTE.SERVER
                if (_option_NET)
                {
                    // Built only when NET is enabled, from the remote SMTP switches. The MESSAGE
                    // and REPORT symbols without a medium name are the same ones the mobile record
                    // below uses.
                    flags = 0;
                    flags = AddFlag(flags, model.IsSMTPClientRemoteMessageEnabled, "CLOUD.SMTP.CFG.MESSAGE");
                    flags = AddFlag(flags, model.IsSMTPClientRemoteReportEnabled, "CLOUD.SMTP.CFG.REPORT");
                    flags = AddFlag(flags, model.IsSMTPClientRemoteSSLEnabled, "CLOUD.SMTP.CFG.SSL");
                    flags = AddFlag(flags, model.IsSMTPClientRemoteAuthEnabled, "CLOUD.SMTP.CFG.AUTH");
                    // The enable bit requires both the user switch and the remote client option.
                    // Enabling SMTP without the remote client writes the enable bit as clear.
                    flags = AddFlag(flags, model.IsSMTPClientRemoteEnabled && model.OptionRemoteClient, "CLOUD.SMTP.CFG.ENABLE");
                    // The flag word is written before the server fields. It is written even when
                    // SMTP is disabled, and then ENABLE is clear.
                    build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));
                    // Versions 2 and newer name the server fields SRV.PORT and SRV.NAME. Version 1
                    // names them PORT and ADDR. The same split applies to every server below.
                    if (_version > 1)
                    {
                        build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16(model.SMTPClientRemoteServerPort));
                        if (model.SMTPClientRemoteServerName != null) build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "SRV.NAME"), model.SMTPClientRemoteServerName);
                    }
                    else
                    {
                        build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "PORT"), DataHelper.ParamU16(model.SMTPClientRemoteServerPort));
                        if (model.SMTPClientRemoteServerName != null) build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "ADDR"), model.SMTPClientRemoteServerName);
                    }

                    // Credentials are written only when authentication is on. A null user or
                    // password is skipped, while an empty string is still written.
                    if (model.IsSMTPClientRemoteAuthEnabled)
                    {
                        if (model.SMTPClientRemoteServerUser != null) build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "USERNAME"), model.SMTPClientRemoteServerUser);
                        if (model.SMTPClientRemoteServerPass != null) build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "PASSWORD"), model.SMTPClientRemoteServerPass);
                    }
                }
                else if (GetTag("NET.FLAGS") != null) //In report NET is still used
                {
                    // When NET is absent and the object still resolves NET.FLAGS, a zero word is
                    // written there. When the lookup returns null, nothing at all is written for
                    // the remote SMTP server.
                    build.GenerateTag(data, GetTag("NET.FLAGS"), DataHelper.ParamU16Hex(0));
                }

                //SMTP.MOBILE.SERVER
                if (_option_GSM)
                {
                    // Mirrors the remote block with the mobile switches and OptionMobileClient.
                    // Both records use the same flag symbol names, so the two words differ only in
                    // which model switches feed them.
                    flags = 0;
                    flags = AddFlag(flags, model.IsSMTPClientMobileMessageEnabled, "CLOUD.SMTP.CFG.MESSAGE");
                    flags = AddFlag(flags, model.IsSMTPClientMobileReportEnabled, "CLOUD.SMTP.CFG.REPORT");
                    flags = AddFlag(flags, model.IsSMTPClientMobileSSLEnabled, "CLOUD.SMTP.CFG.SSL");
                    flags = AddFlag(flags, model.IsSMTPClientMobileAuthEnabled, "CLOUD.SMTP.CFG.AUTH");
                    flags = AddFlag(flags, model.IsSMTPClientMobileEnabled && model.OptionMobileClient, "CLOUD.SMTP.CFG.ENABLE");
                    build.GenerateTag(data, GetTag("SMTP.MOBILE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));
                    if (_version > 1)
                    {
                        build.GenerateTag(data, GetTag("SMTP.MOBILE.SERVER", "SRV.PORT"), DataHelper.ParamU16(model.SMTPClientMobileServerPort));
                        if (model.SMTPClientMobileServerName != null) build.GenerateTag(data, GetTag("SMTP.MOBILE.SERVER", "SRV.NAME"), model.SMTPClientMobileServerName);
                    }
                    else
                    {
                        build.GenerateTag(data, GetTag("SMTP.MOBILE.SERVER", "PORT"), DataHelper.ParamU16(model.SMTPClientMobileServerPort));
                        if (model.SMTPClientMobileServerName != null) build.GenerateTag(data, GetTag("SMTP.MOBILE.SERVER", "ADDR"), model.SMTPClientMobileServerName);
                    }

                    if (model.IsSMTPClientMobileAuthEnabled)
                    {
                        if (model.SMTPClientMobileServerUser != null) build.GenerateTag(data, GetTag("SMTP.MOBILE.SERVER", "USERNAME"), model.SMTPClientMobileServerUser);
                        if (model.SMTPClientMobileServerPass != null) build.GenerateTag(data, GetTag("SMTP.MOBILE.SERVER", "PASSWORD"), model.SMTPClientMobileServerPass);
                    }
                }
                else if (GetTag("GSM.FLAGS") != null) //In report GSM is still used
                {
                    // Same fallback as NET.FLAGS: a zero word goes to GSM.FLAGS only if that
                    // symbol resolves.
                    build.GenerateTag(data, GetTag("GSM.FLAGS"), DataHelper.ParamU16Hex(0));
                }

                //FTP.REMOTE.SERVER
                flags = 0;
                // Upload and download bits are set per medium. Each bit requires both the user
                // switch and that medium's client option.
                flags = AddFlag(flags, model.IsFTPClientUploadEnabled && model.OptionMobileClient, "CLOUD.FTP.CFG.GSM.UPLOAD");
                flags = AddFlag(flags, model.IsFTPClientDownloadEnabled && model.OptionMobileClient, "CLOUD.FTP.CFG.GSM.DOWNLOAD");
                // Version 0 writes the wired direction bits under the ETH names and later versions
                // under NET, matching the names the constructor asserted for each version.
                if (_version > 0)
                {
                    flags = AddFlag(flags, model.IsFTPClientUploadEnabled && model.OptionRemoteClient, "CLOUD.FTP.CFG.NET.UPLOAD");
                    flags = AddFlag(flags, model.IsFTPClientDownloadEnabled && model.OptionRemoteClient, "CLOUD.FTP.CFG.NET.DOWNLOAD");
                }
                else
                {
                    flags = AddFlag(flags, model.IsFTPClientUploadEnabled && model.OptionRemoteClient, "CLOUD.FTP.CFG.ETH.UPLOAD");
                    flags = AddFlag(flags, model.IsFTPClientDownloadEnabled && model.OptionRemoteClient, "CLOUD.FTP.CFG.ETH.DOWNLOAD");
                }
                
                // The folder switches drive both directions. For example, IsFTPClientFolderMAC
                // true sets both UPLD.MACID and DWLD.MACID, so upload and download prefixes cannot
                // differ in this layout.
                flags = AddFlag(flags, model.IsFTPClientFolderRTU, "CLOUD.FTP.CFG.UPLD.NAME");
                flags = AddFlag(flags, model.IsFTPClientFolderMAC, "CLOUD.FTP.CFG.UPLD.MACID");
                flags = AddFlag(flags, model.IsFTPClientFolderIMEI, "CLOUD.FTP.CFG.UPLD.IMEI");
                flags = AddFlag(flags, model.IsFTPClientFolderRTU, "CLOUD.FTP.CFG.DWLD.NAME");
                flags = AddFlag(flags, model.IsFTPClientFolderMAC, "CLOUD.FTP.CFG.DWLD.MACID");
                flags = AddFlag(flags, model.IsFTPClientFolderIMEI, "CLOUD.FTP.CFG.DWLD.IMEI");
                // Example: version 3 or 4 takes the passive bit from
                // IsFTPClientPassiveModeEnabled, while versions 0 to 2 take the append bit from
                // IsFTPClientAppendEnabled instead.
                if (_version > 2)
                    flags = AddFlag(flags, model.IsFTPClientPassiveModeEnabled, "CLOUD.FTP.CFG.PASSIVE");
                else
                    flags = AddFlag(flags, model.IsFTPClientAppendEnabled, "CLOUD.FTP.CFG.APPEND");
                flags = AddFlag(flags, model.IsFTPClientAuthEnabled, "CLOUD.FTP.CFG.AUTH");
                // ENABLE takes only the global FTP switch. The per-medium direction bits above
                // already include each client option.
                flags = AddFlag(flags, model.IsFTPClientEnabled, "CLOUD.FTP.CFG.ENABLE");
                build.GenerateTag(data, GetTag("FTP.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));
                // The port is written unconditionally, while the name is skipped when null. An
                // empty name is still written.
                if (_version > 1)
                {
                    build.GenerateTag(data, GetTag("FTP.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16((uint)model.FTPClientRemoteServerPort));
                    if (model.FTPClientRemoteServerName != null) build.GenerateTag(data, GetTag("FTP.REMOTE.SERVER", "SRV.NAME"), model.FTPClientRemoteServerName);
                }
                else
                {
                    build.GenerateTag(data, GetTag("FTP.REMOTE.SERVER", "PORT"), DataHelper.ParamU16((uint)model.FTPClientRemoteServerPort));
                    if (model.FTPClientRemoteServerName != null) build.GenerateTag(data, GetTag("FTP.REMOTE.SERVER", "ADDR"), model.FTPClientRemoteServerName);
                }
                if (model.IsFTPClientAuthEnabled)
                {
                    if (model.FTPClientRemoteServerUser != null) build.GenerateTag(data, GetTag("FTP.REMOTE.SERVER", "USERNAME"), model.FTPClientRemoteServerUser);
                    if (model.FTPClientRemoteServerPass != null) build.GenerateTag(data, GetTag("FTP.REMOTE.SERVER", "PASSWORD"), model.FTPClientRemoteServerPass);
                }

                //HTTP.REMOTE.SERVER
                if (_version == 4 && model.Platform == CloudPlatform.CLOUDBOX) flags = 1; else flags = 0;
                // The preset just above starts the word at 1 only for version 4 on the CLOUDBOX
                // platform. Every other case starts at 0 before the GET and POST bits are added.
                flags = AddFlag(flags, model.IsHTTPClientGetEnabled, "CLOUD.HTTP.CFG.GET");
                flags = AddFlag(flags, model.IsHTTPClientPostEnabled, "CLOUD.HTTP.CFG.POST");
                // Version 2 and newer carry the random flag here. Version 5 moves it to the
                // top-level FLAGS.
                if (_version > 1)
                {
                    // Reached for versions 2 to 4, which matches the versions for which the
                    // constructor asserted CLOUD.HTTP.CFG.RND.
                    flags = AddFlag(flags, model.IsHTTPClientRndEnabled, "CLOUD.HTTP.CFG.RND");
                    if (_version ==2)
                        flags = AddFlag(flags, model.Platform == CloudPlatform.CLOUDBOX, "CLOUD.HTTP.CFG.CLOUDBOX");
                }
                // Per-medium HTTP enable bits exist from version 3. Each combines the global HTTP
                // switch with that medium's HTTP client option.
                if (_version > 2)
                {
                    // Example: with HTTP enabled and only OptionRemoteHTTPClient true, the NET bit
                    // is set and the GSM bit stays clear. With HTTP disabled, both stay clear
                    // whatever the options say.
                    flags = AddFlag(flags, model.IsHTTPClientEnabled && model.OptionMobileHTTPClient, "CLOUD.HTTP.CFG.GSM");
                    flags = AddFlag(flags, model.IsHTTPClientEnabled && model.OptionRemoteHTTPClient, "CLOUD.HTTP.CFG.NET");
                }

                flags = AddFlag(flags, model.IsHTTPClientSSLEnabled, "CLOUD.HTTP.CFG.SSL");
                flags = AddFlag(flags, model.IsHTTPClientEnabled, "CLOUD.HTTP.CFG.ENABLE");
                build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));
                if (_version > 1)
                {
                    build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16((uint)model.HTTPClientRemoteServerPort));
                    // POST.PORT always gets the same port as SRV.PORT. The model keeps a single
                    // HTTP port.
                    build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "POST.PORT"), DataHelper.ParamU16((uint)model.HTTPClientRemoteServerPort));
                    if (model.HTTPClientRemoteServerName != null) build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "SRV.NAME"), model.HTTPClientRemoteServerName);
                    // In this layout POST.PATH receives the CGI path. Versions 0 and 1 write no
                    // HTTP path at all.
                    if (model.HTTPClientRemotePostCgiPath != null) build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "POST.PATH"), model.HTTPClientRemotePostCgiPath);
                }
                else
                {
                    build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "PORT"), DataHelper.ParamU16((uint)model.HTTPClientRemoteServerPort));
                    if (model.HTTPClientRemoteServerName != null) build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "ADDR"), model.HTTPClientRemoteServerName);
                }

                //MQTT
                if (_version >3)
                {
                    // This method handles only versions up to 4 and the enclosing test needs
                    // version 4, so MQTT is generated here for version 4 units only, and then only
                    // if either medium defines MQTT.
                    if (_option_GSM_MQTT || _option_NET_MQTT)
                    {
                        // The same CLOUDBOX preset used for the HTTP word applies to the MQTT word
                        // on version 4.
                        if (_version == 4 && model.Platform == CloudPlatform.CLOUDBOX) flags = 1; else flags = 0;
                        // The GSM and NET bits come from the model's own MQTT medium switches, not
                        // from OptionMobileClient or OptionRemoteClient as for SMTP and FTP.
                        flags = AddFlag(flags, model.IsMQTTClientOptionMobile, "CLOUD.MQTT.CFG.GSM");
                        flags = AddFlag(flags, model.IsMQTTClientOptionRemote, "CLOUD.MQTT.CFG.NET");
                        flags = AddFlag(flags, model.IsMQTTClientSSLEnabled, "CLOUD.MQTT.CFG.SSL");
                        flags = AddFlag(flags, model.IsMQTTClientAuthEnabled, "CLOUD.MQTT.CFG.AUTH");
                        flags = AddFlag(flags, model.IsMQTTClientEnabled, "CLOUD.MQTT.CFG.ENABLE");
                        build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));

                        // The second word, OPTIONS, holds session and topic-prefix choices,
                        // separate from the connection FLAGS word.
                        flags = 0;
                        flags = AddFlag(flags, model.IsMQTTClientCleanEnabled, "CLOUD.MQTT.OPT.CLEAN");
                        flags = AddFlag(flags, model.IsMQTTClientRetainEnabled, "CLOUD.MQTT.OPT.RETAIN");
                        flags = AddFlag(flags, model.IsMQTTClientQos1Enabled, "CLOUD.MQTT.OPT.QOS1");
                        flags = AddFlag(flags, model.IsMQTTClientTopicPrefixAPP, "CLOUD.MQTT.OPT.APP.NAME");
                        flags = AddFlag(flags, model.IsMQTTClientTopicPrefixIMEI, "CLOUD.MQTT.OPT.DEV.IMEI");
                        flags = AddFlag(flags, model.IsMQTTClientTopicPrefixMACID, "CLOUD.MQTT.OPT.DEV.MACID");
                        flags = AddFlag(flags, model.IsMQTTClientTopicPrefixICCID, "CLOUD.MQTT.OPT.SIM.ICCID");
                        flags = AddFlag(flags, model.IsMQTTClientTopicPrefixRTU, "CLOUD.MQTT.OPT.DEV.NAME");
                        flags = AddFlag(flags, model.IsMQTTClientTopicGETSET, "CLOUD.MQTT.OPT.GETSET");
                        flags = AddFlag(flags, model.IsMQTTClientTopicVARLABEL, "CLOUD.MQTT.OPT.LABEL");
                        flags = AddFlag(flags, model.IsMQTTClientJsonEnabled, "CLOUD.MQTT.OPT.JSON");
                        build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "OPTIONS"), DataHelper.ParamU16Hex(flags));

                        // The port is always written. Credentials depend on the auth switch, but
                        // the GET and SET topic paths below are written whenever they are not
                        // null.
                        build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16((uint)model.MQTTClientRemoteServerPort));
                        if (model.MQTTClientRemoteServerName != null) build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "SRV.NAME"), model.MQTTClientRemoteServerName);
                        if (model.IsMQTTClientAuthEnabled)
                        {
                            if (model.MQTTClientRemoteServerUser != null) build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "USERNAME"), model.MQTTClientRemoteServerUser);
                            if (model.MQTTClientRemoteServerPass != null) build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "PASSWORD"), model.MQTTClientRemoteServerPass);
                        }
                        if (model.MQTTClientGetPath != null) build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "GET.PATH"), model.MQTTClientGetPath);
                        if (model.MQTTClientSetPath != null) build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "SET.PATH"), model.MQTTClientSetPath);
                        // The retry timeout and publish delay are held in units of 100 ms. They go
                        // through ParamU16_100ms, while the keepalive is a plain count of seconds.
                        build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "RETRY.TOUT"), DataHelper.ParamU16_100ms(model.MQTTClientRetryTimeout100ms));
                        build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "KEEPALIVE"), DataHelper.ParamU16((uint)model.MQTTClientKeepaliveSeconds));
                        build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "PUBLISH.DELAY"), DataHelper.ParamU16_100ms(model.MQTTClientPublishDelay100ms));
                    }
                }

                //SYSLOG 
                if (_version > 3 && _option_NET_SYSLOG)
                {
                    // Reached only for version 4 units that define NET.SYSLOG. The word is rebuilt
                    // from 0, so nothing carries over from the MQTT options word.
                    flags = 0;
                    flags = AddFlag(flags, model.IsSYSLOGClientAuthEnabled, "CLOUD.SYSLOG.CFG.AUTH");
                    flags = AddFlag(flags, model.IsSYSLOGClientEnabled && model.OptionRemoteClient, "CLOUD.SYSLOG.CFG.ENABLE");
                    flags = AddFlag(flags, model.IsSYSLOGClientEnabled && model.OptionRemoteClient, "CLOUD.SYSLOG.CFG.ENABLE");

                    build.GenerateTag(data, GetTag("SYSLOG.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));
                    // Syslog uses the SRV.PORT and SRV.NAME field names, as every record does at
                    // version 4.
                    build.GenerateTag(data, GetTag("SYSLOG.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16(model.SYSLOGClientRemoteServerPort));
                    if (model.SYSLOGClientRemoteServerName != null) build.GenerateTag(data, GetTag("SYSLOG.REMOTE.SERVER", "SRV.NAME"), model.SYSLOGClientRemoteServerName);

                    if (model.IsSYSLOGClientAuthEnabled)
                    {
                        if (model.SYSLOGClientRemoteServerUser != null) build.GenerateTag(data, GetTag("SYSLOG.REMOTE.SERVER", "USERNAME"), model.SYSLOGClientRemoteServerUser);
                        if (model.SYSLOGClientRemoteServerPass != null) build.GenerateTag(data, GetTag("SYSLOG.REMOTE.SERVER", "PASSWORD"), model.SYSLOGClientRemoteServerPass);
                    }
                }

                //DDNS
                if (_version > 3 && _option_NET_DDNS)
                {
                    // Unlike syslog, the DDNS enable bit takes only the model switch, with no
                    // client-option check.
                    flags = 0;
                    flags = AddFlag(flags, model.IsDDNSClientEnabled, "CLOUD.DDNS.CFG.ENABLE");
                    flags = AddFlag(flags, model.IsDDNSClientOpcEnabled, "CLOUD.DDNS.CFG.OPC");
                    flags = AddFlag(flags, model.IsDDNSClientGetEnabled, "CLOUD.DDNS.CFG.GET");
                    flags = AddFlag(flags, model.IsDDNSClientInfoEnabled, "CLOUD.DDNS.CFG.INFO");
                    flags = AddFlag(flags, model.IsDDNSClientAuthEnabled, "CLOUD.DDNS.CFG.AUTH");
                    build.GenerateTag(data, GetTag("DDNS.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));

                    build.GenerateTag(data, GetTag("DDNS.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16(model.DDNSClientRemoteServerPort));
                    if (model.DDNSClientRemoteServerName != null) build.GenerateTag(data, GetTag("DDNS.REMOTE.SERVER", "SRV.NAME"), model.DDNSClientRemoteServerName);
                    // HOST.NAME and QUERY are skipped only when null. An empty string is still
                    // written.
                    if (model.DDNSClientHostName != null) build.GenerateTag(data, GetTag("DDNS.REMOTE.SERVER", "HOST.NAME"), model.DDNSClientHostName);
                    if (model.DDNSClientQueryString != null) build.GenerateTag(data, GetTag("DDNS.REMOTE.SERVER", "QUERY"), model.DDNSClientQueryString);
                    if (model.IsDDNSClientAuthEnabled)
                    {
                        if (model.DDNSClientRemoteServerUser != null) build.GenerateTag(data, GetTag("DDNS.REMOTE.SERVER", "USERNAME"), model.DDNSClientRemoteServerUser);
                        if (model.DDNSClientRemoteServerPass != null) build.GenerateTag(data, GetTag("DDNS.REMOTE.SERVER", "PASSWORD"), model.DDNSClientRemoteServerPass);
                    }

                }
            }
        }

        /// <summary>
        /// Writes the layout of version 5 and newer. It also records which services the
        /// configuration uses in build.DebugAnalytics when that object exists. String values go
        /// through GenerateQuotedTag rather than GenerateTag, and a top-level FLAGS word carries
        /// the platform and the random flag.
        /// </summary>
        void generate_v5_Tags(ProjectBuild build, IElementData data)
        {
            var d = data as ReferenceCloudData;
            // Same guard as the older layout: a wrong data type, a null build or a null model
            // writes nothing and records no analytics.
            if (build != null && d != null && d.Model != null)
            {
                var model = d.Model;

                // The analytics flags are only ever set to true here and never cleared. Results
                // from other elements in the same build are kept.
                if (build.DebugAnalytics != null)
                {
                    // At least one SMTP client must be enabled. After that, message, report and
                    // SSL are counted if set on either medium. Example: mobile disabled, remote
                    // enabled and the mobile message switch on still sets IsMessageSmtpClient.
                    if (model.IsSMTPClientMobileEnabled || model.IsSMTPClientRemoteEnabled)
                    {
                        if (model.IsSMTPClientMobileMessageEnabled || model.IsSMTPClientRemoteMessageEnabled) build.DebugAnalytics.IsMessageSmtpClient = true;
                        if (model.IsSMTPClientMobileReportEnabled || model.IsSMTPClientRemoteReportEnabled) build.DebugAnalytics.IsLoggerSmtpClient = true;
                        // The SSL analytics flag counts only when the matching client is enabled.
                        // An SSL switch on a disabled client is ignored.
                        if (model.IsSMTPClientMobileSSLEnabled || model.IsSMTPClientRemoteSSLEnabled) build.DebugAnalytics.IsNetworkSSL = true;
                    }
                    // FTP counts whenever it is enabled. Its SSL counts only when the unit has GSM
                    // FTP SSL, the same field that gates the FTP SSL bit further down.
                    if (model.IsFTPClientEnabled)
                    {
                        build.DebugAnalytics.IsLoggerFtpClient = true;
                        if (_option_GSM_FTP_SSL && model.IsFTPClientSSLEnabled) build.DebugAnalytics.IsNetworkSSL = true;
                    }
                    if (model.IsHTTPClientEnabled)
                    {
                        build.DebugAnalytics.IsApplicationHttpClient = true;
                        if (model.IsHTTPClientSSLEnabled) build.DebugAnalytics.IsNetworkSSL = true;
                        // CLOUDBOX is recorded only when HTTP or MQTT is enabled on that platform.
                        // Either block can set it.
                        if (model.Platform == CloudPlatform.CLOUDBOX) build.DebugAnalytics.IsApplicationCloudbox = true;
                    }
                    if (model.IsMQTTClientEnabled)
                    {
                        build.DebugAnalytics.IsApplicationMqttClient = true;
                        if (model.IsMQTTClientSSLEnabled) build.DebugAnalytics.IsNetworkSSL = true;
                        if (model.Platform == CloudPlatform.CLOUDBOX) build.DebugAnalytics.IsApplicationCloudbox = true;
                    }
                    // DDNS is recorded only when the unit supports NET DDNS and the model enables
                    // it.
                    if (_option_NET_DDNS && model.IsDDNSClientEnabled)
                    {
                        build.DebugAnalytics.IsNetworkDDNS = true;
                    }
                }


                uint flags;


                // The top-level word starts from the numeric value of the platform enum. The
                // random flag is combined into it, so their bit positions must not overlap.
                flags = (uint)model.Platform;
                // The platform goes in first, so this is the only flag word in this method that
                // does not start at 0.
                flags = AddFlag(flags, model.IsHTTPClientRndEnabled, "CLOUD.CFG.RND");
                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU16Hex(flags));

                //APPLICATION.NAME
                if (model.ApplicationName != null) build.GenerateQuotedTag(data, GetTag("APPLICATION.NAME"), model.ApplicationName);

                //DEVICE.NAME
                if (model.DeviceName != null) build.GenerateQuotedTag(data, GetTag("DEVICE.NAME"), model.DeviceName);

                //SMTP.REMOTE.SERVER
                if ((model.SMTPClientRemoteServerName == null || model.SMTPClientRemoteServerName == string.Empty) && !(model.SMTPClientMobileServerName == null || model.SMTPClientMobileServerName == string.Empty))
                {
                    // The mobile server supplies the connection settings only when the remote name
                    // is null or empty and the mobile name is not. Example: remote empty with
                    // mobile set picks this branch, while both set or both empty fall to the
                    // remote branch.
                    flags = 0;
                    // The message and report bits still come from both media, whichever server
                    // supplied the connection settings.
                    flags = AddFlag(flags, model.IsSMTPClientMobileMessageEnabled, "CLOUD.SMTP.CFG.GSM.MESSAGE");
                    flags = AddFlag(flags, model.IsSMTPClientMobileReportEnabled, "CLOUD.SMTP.CFG.GSM.REPORT");
                    flags = AddFlag(flags, model.IsSMTPClientRemoteMessageEnabled, "CLOUD.SMTP.CFG.NET.MESSAGE");
                    flags = AddFlag(flags, model.IsSMTPClientRemoteReportEnabled, "CLOUD.SMTP.CFG.NET.REPORT");
                    // SSL and authentication follow the mobile settings in this branch.
                    flags = AddFlag(flags, model.IsSMTPClientMobileSSLEnabled, "CLOUD.SMTP.CFG.SSL");
                    flags = AddFlag(flags, model.IsSMTPClientMobileAuthEnabled, "CLOUD.SMTP.CFG.AUTH");
                    // && binds tighter than ||. Enable is set when mobile is on with its client
                    // option, or when remote is on with its client option.
                    flags = AddFlag(flags, model.IsSMTPClientMobileEnabled && model.OptionMobileClient || model.IsSMTPClientRemoteEnabled && model.OptionRemoteClient, "CLOUD.SMTP.CFG.ENABLE");
                    build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));

                    // Port, name, sender and credentials all come from the mobile fields here, but
                    // they go to the single SMTP.REMOTE.SERVER record that version 5 has.
                    build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16(model.SMTPClientMobileServerPort));
                    if (model.SMTPClientMobileServerName != null) build.GenerateQuotedTag(data, GetTag("SMTP.REMOTE.SERVER", "SRV.NAME"), model.SMTPClientMobileServerName);
                    if (model.Sender != null) build.GenerateQuotedTag(data, GetTag("SMTP.REMOTE.SERVER", "SENDER"), model.Sender);

                    if (model.IsSMTPClientMobileAuthEnabled)
                    {
                        if (model.SMTPClientMobileServerUser != null) build.GenerateQuotedTag(data, GetTag("SMTP.REMOTE.SERVER", "USERNAME"), model.SMTPClientMobileServerUser);
                        if (model.SMTPClientMobileServerPass != null) build.GenerateQuotedTag(data, GetTag("SMTP.REMOTE.SERVER", "PASSWORD"), model.SMTPClientMobileServerPass);
                    }
                }
                else
                {
                    // Taken when a remote name is set, or when neither name is set. In that second
                    // case the remote port is still written, and an empty remote name is written
                    // too because it is not null.
                    flags = 0;
                    flags = AddFlag(flags, model.IsSMTPClientMobileMessageEnabled, "CLOUD.SMTP.CFG.GSM.MESSAGE");
                    flags = AddFlag(flags, model.IsSMTPClientMobileReportEnabled, "CLOUD.SMTP.CFG.GSM.REPORT");
                    flags = AddFlag(flags, model.IsSMTPClientRemoteMessageEnabled, "CLOUD.SMTP.CFG.NET.MESSAGE");
                    flags = AddFlag(flags, model.IsSMTPClientRemoteReportEnabled, "CLOUD.SMTP.CFG.NET.REPORT");
                    // SSL and authentication follow the remote settings in this branch.
                    flags = AddFlag(flags, model.IsSMTPClientRemoteSSLEnabled, "CLOUD.SMTP.CFG.SSL");
                    flags = AddFlag(flags, model.IsSMTPClientRemoteAuthEnabled, "CLOUD.SMTP.CFG.AUTH");
                    flags = AddFlag(flags, model.IsSMTPClientMobileEnabled && model.OptionMobileClient || model.IsSMTPClientRemoteEnabled && model.OptionRemoteClient, "CLOUD.SMTP.CFG.ENABLE");
                    build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));

                    build.GenerateTag(data, GetTag("SMTP.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16(model.SMTPClientRemoteServerPort));
                    if (model.SMTPClientRemoteServerName != null) build.GenerateQuotedTag(data, GetTag("SMTP.REMOTE.SERVER", "SRV.NAME"), model.SMTPClientRemoteServerName);
                    // SENDER comes from the same model value in either branch. Only the connection
                    // settings switch between mobile and remote.
                    if (model.Sender != null) build.GenerateQuotedTag(data, GetTag("SMTP.REMOTE.SERVER", "SENDER"), model.Sender);

                    if (model.IsSMTPClientRemoteAuthEnabled)
                    {
                        if (model.SMTPClientRemoteServerUser != null) build.GenerateQuotedTag(data, GetTag("SMTP.REMOTE.SERVER", "USERNAME"), model.SMTPClientRemoteServerUser);
                        if (model.SMTPClientRemoteServerPass != null) build.GenerateQuotedTag(data, GetTag("SMTP.REMOTE.SERVER", "PASSWORD"), model.SMTPClientRemoteServerPass);
                    }
                }
               

                //FTP.REMOTE.SERVER
                flags = 0;
                // Version 5 always uses the NET direction names and never the ETH or APPEND
                // variants of the older layout.
                flags = AddFlag(flags, model.IsFTPClientUploadEnabled && model.OptionMobileClient, "CLOUD.FTP.CFG.GSM.UPLOAD");
                flags = AddFlag(flags, model.IsFTPClientDownloadEnabled && model.OptionMobileClient, "CLOUD.FTP.CFG.GSM.DOWNLOAD");
                flags = AddFlag(flags, model.IsFTPClientUploadEnabled && model.OptionRemoteClient, "CLOUD.FTP.CFG.NET.UPLOAD");
                flags = AddFlag(flags, model.IsFTPClientDownloadEnabled && model.OptionRemoteClient, "CLOUD.FTP.CFG.NET.DOWNLOAD");
                // The APPNAME path bits are added only from version 6, because
                // _option_PATH_APPNAME requires it.
                if (_option_PATH_APPNAME)
                    flags = AddFlag(flags, model.IsFTPClientFolderAPPNAME, "CLOUD.FTP.CFG.UPLD.APPNAME");
                flags = AddFlag(flags, model.IsFTPClientFolderRTU, "CLOUD.FTP.CFG.UPLD.NAME");
                flags = AddFlag(flags, model.IsFTPClientFolderMAC, "CLOUD.FTP.CFG.UPLD.MACID");
                flags = AddFlag(flags, model.IsFTPClientFolderIMEI, "CLOUD.FTP.CFG.UPLD.IMEI");
                if (_option_PATH_APPNAME)
                    flags = AddFlag(flags, model.IsFTPClientFolderAPPNAME, "CLOUD.FTP.CFG.DWLD.APPNAME");
                flags = AddFlag(flags, model.IsFTPClientFolderRTU, "CLOUD.FTP.CFG.DWLD.NAME");
                flags = AddFlag(flags, model.IsFTPClientFolderMAC, "CLOUD.FTP.CFG.DWLD.MACID");
                flags = AddFlag(flags, model.IsFTPClientFolderIMEI, "CLOUD.FTP.CFG.DWLD.IMEI");
                
                
                // Passive mode is always written in this layout, and the append switch has no bit
                // here.
                flags = AddFlag(flags, model.IsFTPClientPassiveModeEnabled, "CLOUD.FTP.CFG.PASSIVE");
                flags = AddFlag(flags, model.IsFTPClientAuthEnabled, "CLOUD.FTP.CFG.AUTH");
                // The FTP SSL bit is written only when the unit reports GSM FTP SSL. The
                // constructor asserts it under the same condition.
                if (_option_GSM_FTP_SSL)
                    flags = AddFlag(flags, model.IsFTPClientSSLEnabled, "CLOUD.FTP.CFG.SSL");
                flags = AddFlag(flags, model.IsFTPClientEnabled, "CLOUD.FTP.CFG.ENABLE");
                build.GenerateTag(data, GetTag("FTP.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));
                
                build.GenerateTag(data, GetTag("FTP.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16((uint)model.FTPClientRemoteServerPort));
                if (model.FTPClientRemoteServerName != null) build.GenerateQuotedTag(data, GetTag("FTP.REMOTE.SERVER", "SRV.NAME"), model.FTPClientRemoteServerName);
                
                if (model.IsFTPClientAuthEnabled)
                {
                    if (model.FTPClientRemoteServerUser != null) build.GenerateQuotedTag(data, GetTag("FTP.REMOTE.SERVER", "USERNAME"), model.FTPClientRemoteServerUser);
                    if (model.FTPClientRemoteServerPass != null) build.GenerateQuotedTag(data, GetTag("FTP.REMOTE.SERVER", "PASSWORD"), model.FTPClientRemoteServerPass);
                }

                // The paths are written whenever they are not null, even when FTP is disabled.
                if (model.FTPUploadPath != null) build.GenerateQuotedTag(data, GetTag("FTP.REMOTE.SERVER", "UPLOAD.PATH"), model.FTPUploadPath);
                if (model.FTPDownloadPath != null) build.GenerateQuotedTag(data, GetTag("FTP.REMOTE.SERVER", "DOWNLOAD.PATH"), model.FTPDownloadPath);

                //HTTP.REMOTE.SERVER
                flags = 0;
                flags = AddFlag(flags, model.IsHTTPClientGetEnabled, "CLOUD.HTTP.CFG.GET");
                flags = AddFlag(flags, model.IsHTTPClientPostEnabled, "CLOUD.HTTP.CFG.POST");
                flags = AddFlag(flags, model.IsHTTPClientEnabled && model.OptionMobileHTTPClient, "CLOUD.HTTP.CFG.GSM");
                flags = AddFlag(flags, model.IsHTTPClientEnabled && model.OptionRemoteHTTPClient, "CLOUD.HTTP.CFG.NET");
                // The GET and POST path prefixes take the same model switches. For example,
                // IsHTTPClientPathMAC sets both GET.MACID and POST.MACID.
                if (_option_PATH_APPNAME)
                    flags = AddFlag(flags, model.IsHTTPClientPathAPPNAME, "CLOUD.HTTP.CFG.GET.APPNAME");
                flags = AddFlag(flags, model.IsHTTPClientPathRTU, "CLOUD.HTTP.CFG.GET.NAME");
                flags = AddFlag(flags, model.IsHTTPClientPathMAC, "CLOUD.HTTP.CFG.GET.MACID");
                flags = AddFlag(flags, model.IsHTTPClientPathIMEI, "CLOUD.HTTP.CFG.GET.IMEI");
                if (_option_PATH_APPNAME)
                    flags = AddFlag(flags, model.IsHTTPClientPathAPPNAME, "CLOUD.HTTP.CFG.POST.APPNAME");
                flags = AddFlag(flags, model.IsHTTPClientPathRTU, "CLOUD.HTTP.CFG.POST.NAME");
                flags = AddFlag(flags, model.IsHTTPClientPathMAC, "CLOUD.HTTP.CFG.POST.MACID");
                flags = AddFlag(flags, model.IsHTTPClientPathIMEI, "CLOUD.HTTP.CFG.POST.IMEI");

                flags = AddFlag(flags, model.IsHTTPClientSSLEnabled, "CLOUD.HTTP.CFG.SSL");
                // The client-certificate bits are written only when TLS mode is supported and not
                // hidden.
                if (_option_TLS_MODE)
                    flags = AddFlag(flags, model.IsHTTPClientTLSCertificateEnabled, "CLOUD.HTTP.CFG.SSL.CCA");
                flags = AddFlag(flags, model.IsHTTPClientEnabled, "CLOUD.HTTP.CFG.ENABLE");
                build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));
                
                build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16((uint)model.HTTPClientRemoteServerPort));
                build.GenerateTag(data, GetTag("HTTP.REMOTE.SERVER", "POST.PORT"), DataHelper.ParamU16((uint)model.HTTPClientRemoteServerPort));
                if (model.HTTPClientRemoteServerName != null) build.GenerateQuotedTag(data, GetTag("HTTP.REMOTE.SERVER", "SRV.NAME"), model.HTTPClientRemoteServerName);
                // The CGI path goes to POST.CGI here. Version 4 wrote the same model value to
                // POST.PATH, which now receives the post file path.
                if (model.HTTPClientRemotePostCgiPath != null) build.GenerateQuotedTag(data, GetTag("HTTP.REMOTE.SERVER", "POST.CGI"), model.HTTPClientRemotePostCgiPath);
                // GET.PATH receives the GET file path. The older layout writes no GET path.
                if (model.HTTPClientRemoteGetFilePath != null) build.GenerateQuotedTag(data, GetTag("HTTP.REMOTE.SERVER", "GET.PATH"), model.HTTPClientRemoteGetFilePath);
                if (model.HTTPClientRemotePostFilePath != null) build.GenerateQuotedTag(data, GetTag("HTTP.REMOTE.SERVER", "POST.PATH"), model.HTTPClientRemotePostFilePath);

                
                //MQTT
                if (_option_GSM_MQTT || _option_NET_MQTT)
                {
                    // The MQTT flag word starts at 0 on every version here. The older layout's
                    // CLOUDBOX preset has no counterpart, because the platform travels in the
                    // top-level FLAGS word.
                    flags = 0;
                    flags = AddFlag(flags, model.IsMQTTClientOptionMobile, "CLOUD.MQTT.CFG.GSM");
                    flags = AddFlag(flags, model.IsMQTTClientOptionRemote, "CLOUD.MQTT.CFG.NET");
                    flags = AddFlag(flags, model.IsMQTTClientSSLEnabled, "CLOUD.MQTT.CFG.SSL");
                    // Example: a version 7 unit with TLS.MODE and without HIDE.TLS.MODE gets the
                    // SSL.CCA bit. A version 6 unit never does, since the constructor leaves
                    // _option_TLS_MODE false below version 7.
                    if (_option_TLS_MODE)
                        flags = AddFlag(flags, model.IsMQTTClientTLSCertificateEnabled, "CLOUD.MQTT.CFG.SSL.CCA");
                    flags = AddFlag(flags, model.IsMQTTClientAuthEnabled, "CLOUD.MQTT.CFG.AUTH");
                    flags = AddFlag(flags, model.IsMQTTClientEnabled, "CLOUD.MQTT.CFG.ENABLE");
                    build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));

                    flags = 0;
                    flags = AddFlag(flags, model.IsMQTTClientCleanEnabled, "CLOUD.MQTT.OPT.CLEAN");
                    flags = AddFlag(flags, model.IsMQTTClientRetainEnabled, "CLOUD.MQTT.OPT.RETAIN");
                    flags = AddFlag(flags, model.IsMQTTClientQos1Enabled, "CLOUD.MQTT.OPT.QOS1");
                    // Optional MQTT option bits are added only if the object defines the symbol.
                    // This lets one code path serve units with and without them.
                    if (_object.ExistsSymbolValue("CLOUD.MQTT.OPT.WILL"))
                        flags = AddFlag(flags, model.IsMQTTClientLastWillEnabled, "CLOUD.MQTT.OPT.WILL");
                    flags = AddFlag(flags, model.IsMQTTClientTopicPrefixAPP, "CLOUD.MQTT.OPT.APP.NAME");
                    flags = AddFlag(flags, model.IsMQTTClientTopicPrefixIMEI, "CLOUD.MQTT.OPT.DEV.IMEI");
                    flags = AddFlag(flags, model.IsMQTTClientTopicPrefixMACID, "CLOUD.MQTT.OPT.DEV.MACID");
                    flags = AddFlag(flags, model.IsMQTTClientTopicPrefixICCID, "CLOUD.MQTT.OPT.SIM.ICCID");
                    flags = AddFlag(flags, model.IsMQTTClientTopicPrefixRTU, "CLOUD.MQTT.OPT.DEV.NAME");
                    flags = AddFlag(flags, model.IsMQTTClientTopicGETSET, "CLOUD.MQTT.OPT.GETSET");
                    // VAR.LABEL is preferred over LABEL when both exist. EC.LABEL, when present,
                    // is driven by the same label switch.
                    if (_object.ExistsSymbolValue("CLOUD.MQTT.OPT.VAR.LABEL"))
                        flags = AddFlag(flags, model.IsMQTTClientTopicVARLABEL, "CLOUD.MQTT.OPT.VAR.LABEL");
                    else if (_object.ExistsSymbolValue("CLOUD.MQTT.OPT.LABEL"))
                        flags = AddFlag(flags, model.IsMQTTClientTopicVARLABEL, "CLOUD.MQTT.OPT.LABEL");

                    // EC.LABEL is checked apart from the pair above, so a unit that defines it and
                    // VAR.LABEL gets both bits from one switch.
                    if (_object.ExistsSymbolValue("CLOUD.MQTT.OPT.EC.LABEL"))
                        flags = AddFlag(flags, model.IsMQTTClientTopicVARLABEL, "CLOUD.MQTT.OPT.EC.LABEL");
                    flags = AddFlag(flags, model.IsMQTTClientJsonEnabled, "CLOUD.MQTT.OPT.JSON");
                    build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "OPTIONS"), DataHelper.ParamU16Hex(flags));

                    // Same rules as the older layout: the port is unconditional, credentials need
                    // the auth switch, and the topic paths need only a non-null value.
                    build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16((uint)model.MQTTClientRemoteServerPort));
                    if (model.MQTTClientRemoteServerName != null) build.GenerateQuotedTag(data, GetTag("MQTT.REMOTE.SERVER", "SRV.NAME"), model.MQTTClientRemoteServerName);
                    if (model.IsMQTTClientAuthEnabled)
                    {
                        if (model.MQTTClientRemoteServerUser != null) build.GenerateQuotedTag(data, GetTag("MQTT.REMOTE.SERVER", "USERNAME"), model.MQTTClientRemoteServerUser);
                        if (model.MQTTClientRemoteServerPass != null) build.GenerateQuotedTag(data, GetTag("MQTT.REMOTE.SERVER", "PASSWORD"), model.MQTTClientRemoteServerPass);
                    }
                    if (model.MQTTClientGetPath != null) build.GenerateQuotedTag(data, GetTag("MQTT.REMOTE.SERVER", "GET.PATH"), model.MQTTClientGetPath);
                    if (model.MQTTClientSetPath != null) build.GenerateQuotedTag(data, GetTag("MQTT.REMOTE.SERVER", "SET.PATH"), model.MQTTClientSetPath);
                    build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "RETRY.TOUT"), DataHelper.ParamU16_100ms(model.MQTTClientRetryTimeout100ms));
                    build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "KEEPALIVE"), DataHelper.ParamU16((uint)model.MQTTClientKeepaliveSeconds));
                    build.GenerateTag(data, GetTag("MQTT.REMOTE.SERVER", "PUBLISH.DELAY"), DataHelper.ParamU16_100ms(model.MQTTClientPublishDelay100ms));
                }


                //SYSLOG 
                if (_option_NET_SYSLOG)
                {
                    flags = 0;
                    flags = AddFlag(flags, model.IsSYSLOGClientAuthEnabled, "CLOUD.SYSLOG.CFG.AUTH");
                    // The enable bit requires the remote client option, since syslog exists only
                    // on the NET medium.
                    flags = AddFlag(flags, model.IsSYSLOGClientEnabled && model.OptionRemoteClient, "CLOUD.SYSLOG.CFG.ENABLE");
                    flags = AddFlag(flags, model.IsSYSLOGClientEnabled && model.OptionRemoteClient, "CLOUD.SYSLOG.CFG.ENABLE");

                    build.GenerateTag(data, GetTag("SYSLOG.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));
                    build.GenerateTag(data, GetTag("SYSLOG.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16(model.SYSLOGClientRemoteServerPort));
                    if (model.SYSLOGClientRemoteServerName != null) build.GenerateQuotedTag(data, GetTag("SYSLOG.REMOTE.SERVER", "SRV.NAME"), model.SYSLOGClientRemoteServerName);

                    if (model.IsSYSLOGClientAuthEnabled)
                    {
                        if (model.SYSLOGClientRemoteServerUser != null) build.GenerateQuotedTag(data, GetTag("SYSLOG.REMOTE.SERVER", "USERNAME"), model.SYSLOGClientRemoteServerUser);
                        if (model.SYSLOGClientRemoteServerPass != null) build.GenerateQuotedTag(data, GetTag("SYSLOG.REMOTE.SERVER", "PASSWORD"), model.SYSLOGClientRemoteServerPass);
                    }
                }

                //DDNS
                if (_option_NET_DDNS)
                {
                    // Syslog and DDNS are generated whenever the unit defines them. Their records
                    // are written even when the service is disabled, with the ENABLE bit clear.
                    flags = 0;
                    flags = AddFlag(flags, model.IsDDNSClientEnabled, "CLOUD.DDNS.CFG.ENABLE");
                    flags = AddFlag(flags, model.IsDDNSClientOpcEnabled, "CLOUD.DDNS.CFG.OPC");
                    flags = AddFlag(flags, model.IsDDNSClientGetEnabled, "CLOUD.DDNS.CFG.GET");
                    flags = AddFlag(flags, model.IsDDNSClientInfoEnabled, "CLOUD.DDNS.CFG.INFO");
                    flags = AddFlag(flags, model.IsDDNSClientAuthEnabled, "CLOUD.DDNS.CFG.AUTH");
                    build.GenerateTag(data, GetTag("DDNS.REMOTE.SERVER", "FLAGS"), DataHelper.ParamU16Hex(flags));

                    // The DDNS host name and query string are written only when not null. The
                    // server record can therefore keep its previous values for those fields.
                    build.GenerateTag(data, GetTag("DDNS.REMOTE.SERVER", "SRV.PORT"), DataHelper.ParamU16(model.DDNSClientRemoteServerPort));
                    if (model.DDNSClientRemoteServerName != null) build.GenerateQuotedTag(data, GetTag("DDNS.REMOTE.SERVER", "SRV.NAME"), model.DDNSClientRemoteServerName);
                    if (model.DDNSClientHostName != null) build.GenerateQuotedTag(data, GetTag("DDNS.REMOTE.SERVER", "HOST.NAME"), model.DDNSClientHostName);
                    if (model.DDNSClientQueryString != null) build.GenerateQuotedTag(data, GetTag("DDNS.REMOTE.SERVER", "QUERY"), model.DDNSClientQueryString);
                    if (model.IsDDNSClientAuthEnabled)
                    {
                        if (model.DDNSClientRemoteServerUser != null) build.GenerateQuotedTag(data, GetTag("DDNS.REMOTE.SERVER", "USERNAME"), model.DDNSClientRemoteServerUser);
                        if (model.DDNSClientRemoteServerPass != null) build.GenerateQuotedTag(data, GetTag("DDNS.REMOTE.SERVER", "PASSWORD"), model.DDNSClientRemoteServerPass);
                    }
                }
            }
        }
    }
}
