using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using Seal.Document;
using Seal.Document.RtuWrappers;
using Seal.Logger;
using Seal.Workspace;

namespace Seal.Document.Admin
{
    public class AdminModel
    {
        /// <summary>
        /// Next bit value for a group's flag; it starts at 1 and is set back to 1 by clearAll and
        /// by RemoveGroup before the remaining groups refresh their flags.
        /// </summary>
        public uint UserGroupNextFlag = 1;	
        /// <summary>
        /// Id counters for users, groups and profiles; within this class they are only reset, to 0,
        /// in clearAll.
        /// </summary>
        public int UserNextId;		
        public int UserGroupNextId;		
        public int UserProfileNextId;

        /// <summary>
        /// UI limits refreshed by updateEnables from the list sizes (fewer than 20 users, 32
        /// profiles, 32 groups). The Add methods here append without consulting them, so callers
        /// must check them.
        /// </summary>
        public bool IsAddUserEnabled = false;		
        public bool IsAddProfileEnabled = false;	
        public bool IsAddGroupEnabled = false;	

        /// <summary>
        /// Owning project document; its Target supplies the OPTION_CLOUD_* switches read by several
        /// service properties. Remove sets it to null.
        /// </summary>
        private ProjectDocument _document = null;	
        /// <summary>
        /// Collections kept in insertion order; position matters because setDefaultProfiles and
        /// setDefaultUsers pick entries by index.
        /// </summary>
        private List<UserGroup> _groups = null;	
        private List<UserProfile> _profiles = null;	
        private List<User> _users = null;
        /// <summary>
        /// Set only through SetUserListWrapper; neither clearAll nor Remove touches it.
        /// </summary>
        private AdminUserListWrapper _userswrapper = null;	
        /// <summary>
        /// Settings objects created once in the constructor and kept across clearAll, which only
        /// calls Clear on them; Remove nulls them.
        /// </summary>
        private RtcSettings _rtc = null;		
        private GpsSettings _gps = null;		
        private GnssSettings _gnss = null;	
        private GsmSettings _gsm = null;		
        private NetSettings _net = null;		
        private CloudSettings _cloud = null;		

        /// <summary>
        /// Single-bit masks; SuperFlags has all 32 bits set and DefaultFlags has bit 2 set. They
        /// are static and writable, so a change affects every model in the process.
        /// </summary>
        public static uint ExecFlag = 0x0001;  
        public static uint NotifyFlag = 0x0002;		
        public static uint SuperFlags = 0xffffffff;	
        public static uint DefaultFlags = 0x00000004;	

        public bool IsGpsEnabled
        {
            get { return _gps.IsEnabled; }
        }

        public bool IsGnssEnabled
        {
            get { return _gsm.IsEnabled && _gnss.IsEnabled; }
        }

        /// <summary>
        /// Raised through OnProfilesUpdate only by AddProfile and RemoveProfile after a successful
        /// change; loading from XML, resetting to defaults and group removal do not raise it.
        /// </summary>
        public event UserProfileUpdateEventHandler ProfilesUpdateEvent;

        public bool IsGsmEnabled
        {
            get { return _gsm.IsEnabled; }
        }

        /// <summary>
        /// The mobile data link counts as available only when GSM is enabled and an APN is
        /// configured; the service properties below repeat this same pair of checks.
        /// </summary>
        public bool IsGprsEnabled
        {
            get { return _gsm.IsEnabled && _gsm.IsAPNEnabled; }
        }

        public bool IsNetEnabled
        {
            get { return _net.IsEnabled; }    
        }

        public bool IsCloudEnabled
        {
            // True when either path outward exists: the network interface, or GSM with an APN.
            get { return _net.IsEnabled || (_gsm.IsEnabled && _gsm.IsAPNEnabled);}    
        }

        public bool IsSyslogClientEnabled
        {
            get 
            {
                // Syslog considers only the network path, never GSM, and also needs the target
                // option. Example: network on, syslog on, server set, authentication on but an
                // empty password gives false.
                if (_document.Target.OPTION_CLOUD_NET_SYSLOG && _net.IsEnabled && _cloud.IsSYSLOGClientEnabled)
                {
                    // A missing server name disables the service no matter what the other switches
                    // say.
                    if (_cloud.SYSLOGClientRemoteServerName == null || _cloud.SYSLOGClientRemoteServerName == string.Empty)
                        return false;
                    // Credentials are checked only when authentication is on; with it off, an
                    // empty user and password still give true.
                    if (_cloud.IsSYSLOGClientAuthEnabled)
                    {
                        if (_cloud.SYSLOGClientRemoteServerUser == null || _cloud.SYSLOGClientRemoteServerUser == string.Empty)
                            return false;
                        if (_cloud.SYSLOGClientRemoteServerPass == null || _cloud.SYSLOGClientRemoteServerPass == string.Empty)
                            return false;
                    }
                    return true;
                }
                return false; 
            }    
        }

        /// <summary>
        /// Same as IsFtpClientUploadEnabled plus one more rule: when the remote folder is named
        /// after the IMEI or MAC, a device must be connected, because GetFtpUploadRepositoryUrl
        /// reads those ids from the connected device.
        /// </summary>
        public bool IsRtuFtpUploadEnabled
        {
            get
            {
                // && binds tighter than ||, so this reads as (GSM and APN) or network.
                if (_gsm.IsEnabled && _gsm.IsAPNEnabled || _net.IsEnabled)
                {
                    if (_cloud.IsFTPClientEnabled && _cloud.IsFTPClientUploadEnabled)
                    {
                        if (_cloud.FTPClientRemoteServerName == null || _cloud.FTPClientRemoteServerName == string.Empty)
                            return false;
                        if (_cloud.IsFTPClientAuthEnabled)
                        {
                            if (_cloud.FTPClientRemoteServerUser == null || _cloud.FTPClientRemoteServerUser == string.Empty)
                                return false;
                            if (_cloud.FTPClientRemoteServerPass == null || _cloud.FTPClientRemoteServerPass == string.Empty)
                                return false;
                        }
                        // Without a connection the URL builder leaves out the IMEI or MAC folder,
                        // so the upload is reported unavailable instead.
                        if (_cloud.IsFTPClientFolderIMEI || _cloud.IsFTPClientFolderMAC)
                        { 
                            if (!WorkspaceManager.SerialComm.IsDeviceConnected)
                                return false;
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Checks the FTP configuration alone: a data link, FTP and upload switched on, a server
        /// name, and credentials when authentication is on. Unlike the Rtu variant it ignores
        /// whether a device is connected.
        /// </summary>
        public bool IsFtpClientUploadEnabled
        {
            get
            {
                if (_gsm.IsEnabled && _gsm.IsAPNEnabled || _net.IsEnabled)
                {
                    if (_cloud.IsFTPClientEnabled && _cloud.IsFTPClientUploadEnabled)
                    {
                        if (_cloud.FTPClientRemoteServerName == null || _cloud.FTPClientRemoteServerName == string.Empty)
                            return false;
                        if (_cloud.IsFTPClientAuthEnabled)
                        {
                            if (_cloud.FTPClientRemoteServerUser == null || _cloud.FTPClientRemoteServerUser == string.Empty)
                                return false;
                            if (_cloud.FTPClientRemoteServerPass == null || _cloud.FTPClientRemoteServerPass == string.Empty)
                                return false;
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Download counterpart of IsRtuFtpUploadEnabled: it tests the download switch instead of
        /// the upload one and keeps the connected-device rule for IMEI or MAC folders.
        /// </summary>
        public bool IsRtuFtpDownloadEnabled
        {
            get
            {
                if (_gsm.IsEnabled && _gsm.IsAPNEnabled || _net.IsEnabled)
                {
                    if (_cloud.IsFTPClientEnabled && _cloud.IsFTPClientDownloadEnabled)
                    {
                        if (_cloud.FTPClientRemoteServerName == null || _cloud.FTPClientRemoteServerName == string.Empty)
                            return false;
                        if (_cloud.IsFTPClientAuthEnabled)
                        {
                            if (_cloud.FTPClientRemoteServerUser == null || _cloud.FTPClientRemoteServerUser == string.Empty)
                                return false;
                            if (_cloud.FTPClientRemoteServerPass == null || _cloud.FTPClientRemoteServerPass == string.Empty)
                                return false;
                        }
                        if (_cloud.IsFTPClientFolderIMEI || _cloud.IsFTPClientFolderMAC)
                        {
                            if (!WorkspaceManager.SerialComm.IsDeviceConnected)
                                return false;
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Download counterpart of IsFtpClientUploadEnabled, with no connected-device requirement.
        /// </summary>
        public bool IsFtpClientDownloadEnabled
        {
            get
            {
                if (_gsm.IsEnabled && _gsm.IsAPNEnabled || _net.IsEnabled)
                {
                    if (_cloud.IsFTPClientEnabled && _cloud.IsFTPClientDownloadEnabled)
                    {
                        if (_cloud.FTPClientRemoteServerName == null || _cloud.FTPClientRemoteServerName == string.Empty)
                            return false;
                        if (_cloud.IsFTPClientAuthEnabled)
                        {
                            if (_cloud.FTPClientRemoteServerUser == null || _cloud.FTPClientRemoteServerUser == string.Empty)
                                return false;
                            if (_cloud.FTPClientRemoteServerPass == null || _cloud.FTPClientRemoteServerPass == string.Empty)
                                return false;
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Decides which SMTP server definition must be complete. With OPTION_CLOUD_NO_MOBILE_SMTP
        /// set on the target, both the GSM path and the network path validate the remote server
        /// fields; otherwise the GSM path validates the mobile server fields. In both branches the
        /// GSM path is tried first.
        /// </summary>
        public bool IsSmtpClientEnabled
        {
            get
            {
                // Target is null-checked here, unlike in most other service properties, so a model
                // without a document or target falls into the else branch.
                if (_document != null && _document.Target != null && _document.Target.OPTION_CLOUD_NO_MOBILE_SMTP)
                {
                    // Under this option the GSM path also requires OPTION_CLOUD_GSM_SMTP. An empty
                    // server name or missing credential returns false at once, without trying the
                    // network path below.
                    if (_gsm.IsEnabled && _gsm.IsAPNEnabled && _cloud.IsSMTPClientMobileEnabled && _document.Target.OPTION_CLOUD_GSM_SMTP)
                    {
                        if (_cloud.SMTPClientRemoteServerName == null || _cloud.SMTPClientRemoteServerName == string.Empty)
                            return false;
                        if (_cloud.IsSMTPClientRemoteAuthEnabled)
                        {
                            if (_cloud.SMTPClientRemoteServerUser == null || _cloud.SMTPClientRemoteServerUser == string.Empty)
                                return false;
                            if (_cloud.SMTPClientRemoteServerPass == null || _cloud.SMTPClientRemoteServerPass == string.Empty)
                                return false;
                        }
                        return true;
                    }
                    // Reached only when the GSM path did not apply; it needs the network link and
                    // the remote SMTP switch.
                    if (_net.IsEnabled && _cloud.IsSMTPClientRemoteEnabled)
                    {
                        if (_cloud.SMTPClientRemoteServerName == null || _cloud.SMTPClientRemoteServerName == string.Empty)
                            return false;
                        if (_cloud.IsSMTPClientRemoteAuthEnabled)
                        {
                            if (_cloud.SMTPClientRemoteServerUser == null || _cloud.SMTPClientRemoteServerUser == string.Empty)
                                return false;
                            if (_cloud.SMTPClientRemoteServerPass == null || _cloud.SMTPClientRemoteServerPass == string.Empty)
                                return false;
                        }
                        return true;
                    }
                }
                else
                {
                    // Without the option, the mobile switch selects the mobile server's own name,
                    // authentication switch and credentials.
                    if (_gsm.IsEnabled && _gsm.IsAPNEnabled && _cloud.IsSMTPClientMobileEnabled)
                    {
                        if (_cloud.SMTPClientMobileServerName == null || _cloud.SMTPClientMobileServerName == string.Empty)
                            return false;
                        if (_cloud.IsSMTPClientMobileAuthEnabled)
                        {
                            if (_cloud.SMTPClientMobileServerUser == null || _cloud.SMTPClientMobileServerUser == string.Empty)
                                return false;
                            if (_cloud.SMTPClientMobileServerPass == null || _cloud.SMTPClientMobileServerPass == string.Empty)
                                return false;
                        }
                        return true;
                    }
                    // Network fallback, the same as the one in the branch above.
                    if (_net.IsEnabled && _cloud.IsSMTPClientRemoteEnabled)
                    {
                        if (_cloud.SMTPClientRemoteServerName == null || _cloud.SMTPClientRemoteServerName == string.Empty)
                            return false;
                        if (_cloud.IsSMTPClientRemoteAuthEnabled)
                        {
                            if (_cloud.SMTPClientRemoteServerUser == null || _cloud.SMTPClientRemoteServerUser == string.Empty)
                                return false;
                            if (_cloud.SMTPClientRemoteServerPass == null || _cloud.SMTPClientRemoteServerPass == string.Empty)
                                return false;
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsPPPClientEnabled
        {
            get
            {
                // PPP needs both links at once: the network interface, GSM with an APN, and the
                // PPP switch in the network settings.
                if (_net.IsEnabled && _gsm.IsEnabled && _gsm.IsAPNEnabled && _net.IsPPPEnabled)
                    return true;
                return false;
            }
        }

        public bool IsHttpClientEnabled
        {
            get
            {
                // A server name is required first. The GSM data path needs no target option, while
                // the network path requires OPTION_CLOUD_NET_POST; only the document, not its
                // Target, is null-checked.
                if (_cloud.IsHTTPClientEnabled)
                {
                    if (_cloud.HTTPClientRemoteServerName == null || _cloud.HTTPClientRemoteServerName == string.Empty)
                        return false;
                    if (_gsm.IsEnabled && _gsm.IsAPNEnabled)
                        return true;
                    if (_document != null && _document.Target.OPTION_CLOUD_NET_POST && _net.IsEnabled)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Two paths: GSM with an APN under OPTION_CLOUD_GSM_MQTT, or the network under
        /// OPTION_CLOUD_NET_MQTT, with GSM tested first. A missing server name makes this and every
        /// topic property below false.
        /// </summary>
        public bool IsMqttClientEnabled
        {
            get
            {
                if (_cloud.IsMQTTClientEnabled)
                {
                    if (_cloud.MQTTClientRemoteServerName == null || _cloud.MQTTClientRemoteServerName == string.Empty)
                        return false;
                    if (_document != null && _document.Target.OPTION_CLOUD_GSM_MQTT && _gsm.IsEnabled && _gsm.IsAPNEnabled)
                        return true;
                    if (_document != null && _document.Target.OPTION_CLOUD_NET_MQTT && _net.IsEnabled)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The cloud-box switch forces this topic option on whichever path applies. The IMEI,
        /// MACID, GETSET, VARLABEL and EVCLABEL properties follow the same pattern, but ICCID and
        /// RTU follow only their own switches.
        /// </summary>
        public bool IsMqttClientTopicPrefixAPP
        {
            get
            {
                if (_cloud.IsMQTTClientEnabled)
                {
                    if (_cloud.MQTTClientRemoteServerName == null || _cloud.MQTTClientRemoteServerName == string.Empty)
                        return false;
                    if (_document != null && _document.Target.OPTION_CLOUD_GSM_MQTT && _gsm.IsEnabled && _gsm.IsAPNEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicPrefixAPP);
                    if (_document != null && _document.Target.OPTION_CLOUD_NET_MQTT && _net.IsEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicPrefixAPP);
                }
                return false;
            }
        }        

        /// <summary>
        /// The IMEI prefix is offered only over GSM; with just the network link it is false even
        /// when its switch is on.
        /// </summary>
        public bool IsMqttClientTopicPrefixIMEI
        {
            get
            {
                if (_cloud.IsMQTTClientEnabled)
                {
                    if (_cloud.MQTTClientRemoteServerName == null || _cloud.MQTTClientRemoteServerName == string.Empty)
                        return false;
                    if (_document != null && _document.Target.OPTION_CLOUD_GSM_MQTT && _gsm.IsEnabled && _gsm.IsAPNEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicPrefixIMEI);
                }
                return false;
            }
        }

        /// <summary>
        /// The ICCID prefix is GSM-only and ignores the cloud-box switch.
        /// </summary>
        public bool IsMqttClientTopicPrefixICCID
        {
            get
            {
                if (_cloud.IsMQTTClientEnabled)
                {
                    if (_cloud.MQTTClientRemoteServerName == null || _cloud.MQTTClientRemoteServerName == string.Empty)
                        return false;
                    if (_document != null && _document.Target.OPTION_CLOUD_GSM_MQTT && _gsm.IsEnabled && _gsm.IsAPNEnabled)
                        return _cloud.IsMQTTClientTopicPrefixICCID;
                }
                return false;
            }
        }

        /// <summary>
        /// The MAC prefix is network-only, the mirror of the IMEI case.
        /// </summary>
        public bool IsMqttClientTopicPrefixMACID
        {
            get
            {
                if (_cloud.IsMQTTClientEnabled)
                {
                    if (_cloud.MQTTClientRemoteServerName == null || _cloud.MQTTClientRemoteServerName == string.Empty)
                        return false;
                    if (_document != null && _document.Target.OPTION_CLOUD_NET_MQTT && _net.IsEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicPrefixMACID);
                }
                return false;
            }
        }

        /// <summary>
        /// The RTU prefix follows its switch on either path; the cloud-box switch does not turn it
        /// on.
        /// </summary>
        public bool IsMqttClientTopicPrefixRTU
        {
            get
            {
                if (_cloud.IsMQTTClientEnabled)
                {
                    if (_cloud.MQTTClientRemoteServerName == null || _cloud.MQTTClientRemoteServerName == string.Empty)
                        return false;
                    if (_document != null && _document.Target.OPTION_CLOUD_GSM_MQTT && _gsm.IsEnabled && _gsm.IsAPNEnabled)
                        return _cloud.IsMQTTClientTopicPrefixRTU;
                    if (_document != null && _document.Target.OPTION_CLOUD_NET_MQTT && _net.IsEnabled)
                        return _cloud.IsMQTTClientTopicPrefixRTU;
                }
                return false;
            }
        }

        /// <summary>
        /// Get/set topic support uses the same two-path test and cloud-box override as the APP
        /// prefix.
        /// </summary>
        public bool IsMqttClientGetSetEnabled
        {
            get
            {
                if (_cloud.IsMQTTClientEnabled)
                {
                    if (_cloud.MQTTClientRemoteServerName == null || _cloud.MQTTClientRemoteServerName == string.Empty)
                        return false;
                    if (_document != null && _document.Target.OPTION_CLOUD_GSM_MQTT && _gsm.IsEnabled && _gsm.IsAPNEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicGETSET);
                    if (_document != null && _document.Target.OPTION_CLOUD_NET_MQTT && _net.IsEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicGETSET);
                }
                return false;
            }
        }

        /// <summary>
        /// Same test applied to the variable-label switch; IsMqttClientTopicEVCLABEL below repeats
        /// it for its own switch.
        /// </summary>
        public bool IsMqttClientTopicVARLABEL
        {
            get
            {
                if (_cloud.IsMQTTClientEnabled)
                {
                    if (_cloud.MQTTClientRemoteServerName == null || _cloud.MQTTClientRemoteServerName == string.Empty)
                        return false;
                    if (_document != null && _document.Target.OPTION_CLOUD_GSM_MQTT && _gsm.IsEnabled && _gsm.IsAPNEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicVARLABEL);
                    if (_document != null && _document.Target.OPTION_CLOUD_NET_MQTT && _net.IsEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicVARLABEL);
                }
                return false;
            }
        }


        public bool IsMqttClientTopicEVCLABEL
        {
            get
            {
                if (_cloud.IsMQTTClientEnabled)
                {
                    if (_cloud.MQTTClientRemoteServerName == null || _cloud.MQTTClientRemoteServerName == string.Empty)
                        return false;
                    if (_document != null && _document.Target.OPTION_CLOUD_GSM_MQTT && _gsm.IsEnabled && _gsm.IsAPNEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicEVCLABEL);
                    if (_document != null && _document.Target.OPTION_CLOUD_NET_MQTT && _net.IsEnabled)
                        return (_cloud.IsMQTTClientCloudBox || _cloud.IsMQTTClientTopicEVCLABEL);
                }
                return false;
            }
        }

        /// <summary>
        /// The Modbus, web and discovery servers need only the network link plus their own switch
        /// in the network settings; GSM plays no part.
        /// </summary>
        public bool IsModbusServerEnabled
        {
            get
            {
                if (_net.IsEnabled && _net.IsModbusServerEnabled)
                    return true;
                return false;
            }
        }

        public bool IsWebServerEnabled
        {
            get
            {
                if (_net.IsEnabled && _net.IsWebServerEnabled)
                    return true;
                return false;
            }
        }

        public bool IsSDDServerEnabled
        {
            get
            {
                if (_net.IsEnabled && _net.IsDiscoveryEnabled)
                    return true;
                return false;
            }
        }

        public ProjectDocument Document
        {
            get
            {
                return _document;
            }
        }

        /// <summary>
        /// The accessors return the held settings objects themselves, so edits made through them
        /// change this model directly; after Remove they return null.
        /// </summary>
        public RtcSettings Rtc
        {
            get
            {
                return _rtc;
            }
        }

        public GpsSettings Gps
        {
            get
            {
                return _gps;
            }
        }

        public GnssSettings Gnss
        {
            get
            {
                return _gnss;
            }
        }

        public GsmSettings Gsm
        {
            get
            {
                return _gsm;
            }
        }

        public NetSettings Net
        {
            get
            {
                return _net;
            }
        }

        public CloudSettings Cloud
        {
            get
            {
                return _cloud;
            }
        }

        /// <summary>
        /// Returns whatever was passed to SetUserListWrapper; null until then.
        /// </summary>
        public AdminUserListWrapper UsersWrapper
        {
            get
            {
                return _userswrapper;
            }
        }

        /// <summary>
        /// Called after AddProfile and RemoveProfile; an override that does not call the base skips
        /// the event.
        /// </summary>
        protected virtual void OnProfilesUpdate(EventArgs e)
        {
            if (ProfilesUpdateEvent != null)
                ProfilesUpdateEvent(this, e);
        }

        /// <summary>
        /// Creates empty collections and one settings object of each kind, each given this model.
        /// No groups, profiles or users exist until CreateDefaultDocumentUsers, ResetToDefaults or
        /// ReadFromXml fills them, and updateEnables has not yet run, so the IsAdd flags start
        /// false.
        /// </summary>
        public AdminModel(ProjectDocument doc)
        {
            _document = doc;
            _groups = new List<UserGroup>();
            _profiles = new List<UserProfile>();
            _users = new List<User>();
            _rtc = new RtcSettings(this);
            _gps = new GpsSettings(this);
            _gnss = new GnssSettings(this);
            _gsm = new GsmSettings(this);
            _net = new NetSettings(this);
            _cloud = new CloudSettings(this);            
        }

        /// <summary>
        /// Compares the connected device with the project's FTP folder choice. An IMEI folder needs
        /// the device to report an IMEI, a MAC folder needs a MAC id, and otherwise a configured
        /// device name must equal the name the device reports. With no device connected, or when
        /// none of these cases applies (for example the device reports no name), the result is
        /// true.
        /// </summary>
        public bool IsConnectedRtuAlignedWithProject()
        {
            if (_cloud != null && WorkspaceManager.SerialComm.IsDeviceConnected)
            {
                if (_cloud.IsFTPClientFolderIMEI)
                    return (WorkspaceManager.SerialComm.Device.IMEI_ID != null);

                else if (_cloud.IsFTPClientFolderMAC)
                    return (WorkspaceManager.SerialComm.Device.MAC_ID != null);

                else if (_cloud.DeviceName != null && _cloud.DeviceName != string.Empty && WorkspaceManager.SerialComm.Device.DEVICE_NAME != null)
                    return (WorkspaceManager.SerialComm.Device.DEVICE_NAME == _cloud.DeviceName);
            }

                return true;
        }

        public string GetFtpUploadRepositoryUrl(string filename)
        {
            if (_cloud != null)
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder("ftp://");
                str.Append(_cloud.FTPClientRemoteServerName);
                str.Append(":");
                str.Append(_cloud.FTPClientRemoteServerPort.ToString());

                // A slash is added at either end when missing: "logs", "/logs" and "logs/" all
                // become "/logs/", and an empty path yields just "/".
                if (_cloud.FTPUploadPath != null && _cloud.FTPUploadPath != string.Empty)
                {
                    if (_cloud.FTPUploadPath.StartsWith("/"))
                        str.Append(_cloud.FTPUploadPath);
                    else
                    {
                        str.Append("/");
                        str.Append(_cloud.FTPUploadPath);
                    }
                    if (!_cloud.FTPUploadPath.EndsWith("/"))
                        str.Append("/");
                }
                else
                    str.Append("/");
        

                if (_cloud.IsFTPClientFolderAPPNAME && _cloud.ApplicationName != null && _cloud.ApplicationName != string.Empty)
                {
                    str.Append(_cloud.ApplicationName);
                    str.Append("/");
                }

                // IMEI wins over MAC, and MAC wins over the plain device-name folder. The id comes
                // from the connected device; with none connected this case is skipped and a later
                // one may apply. With the RTU switch on, the folder is id, underscore and device
                // name, so id 123 and rtu1 give 123_rtu1/.
                if (_cloud.IsFTPClientFolderIMEI && WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.IMEI_ID != null)
                {
                    str.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
                    if (_cloud.IsFTPClientFolderRTU && _cloud.DeviceName != null && _cloud.DeviceName != string.Empty)
                    {
                        str.Append("_");
                        str.Append(_cloud.DeviceName);
                        str.Append("/");
                    }
                    else
                        str.Append("/");
                }
                else if (_cloud.IsFTPClientFolderMAC && WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.MAC_ID != null)
                {
                    str.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
                    if (_cloud.IsFTPClientFolderRTU && _cloud.DeviceName != null && _cloud.DeviceName != string.Empty)
                    {
                        str.Append("_");
                        str.Append(_cloud.DeviceName);
                        str.Append("/");
                    }
                    else
                        str.Append("/");
                }
                else if (_cloud.IsFTPClientFolderRTU && _cloud.DeviceName != null && _cloud.DeviceName != string.Empty)
                {
                    str.Append(_cloud.DeviceName);
                    str.Append("/");
                }

                // A null filename returns just the folder URL, ending in a slash.
                if (filename != null)
                {
                    // The device-name prefix is added to the file name only when no folder switch
                    // is on. The test looks at the switches rather than the device, so an IMEI
                    // switch that is on with no device connected gives neither a folder nor a
                    // prefix.
                    if (!_cloud.IsFTPClientFolderMAC && !_cloud.IsFTPClientFolderIMEI && !_cloud.IsFTPClientFolderRTU && _cloud.DeviceName != null && _cloud.DeviceName != string.Empty)
                    {
                        str.Append(_cloud.DeviceName);
                        str.Append("_");
                    }                        

                    str.Append(filename);
                }
                return str.ToString();
            }
            return null;
        }

        /// <summary>
        /// Same composition as GetFtpUploadRepositoryUrl but using FTPDownloadPath. There is no
        /// null check on the cloud settings, so it must not be called after Remove.
        /// </summary>
        public string GetFtpDownloadRepositoryUrl(string filename)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder("ftp://");
            str.Append(_cloud.FTPClientRemoteServerName);
            str.Append(":" + _cloud.FTPClientRemoteServerPort.ToString());
            if (_cloud.FTPDownloadPath != null && _cloud.FTPDownloadPath != string.Empty)
            {
                if (_cloud.FTPDownloadPath.StartsWith("/"))
                    str.Append(_cloud.FTPDownloadPath);
                else
                {
                    str.Append("/");
                    str.Append(_cloud.FTPDownloadPath);
                }
                if (!_cloud.FTPDownloadPath.EndsWith("/"))
                    str.Append("/");
            }
            else
                str.Append("/");


            if (_cloud.IsFTPClientFolderAPPNAME && _cloud.ApplicationName != null && _cloud.ApplicationName != string.Empty)
            {
                str.Append(_cloud.ApplicationName);
                str.Append("/");
            }

            if (_cloud.IsFTPClientFolderIMEI && WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.IMEI_ID != null)
            {
                str.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
                if (_cloud.IsFTPClientFolderRTU && _cloud.DeviceName != null && _cloud.DeviceName != string.Empty)
                {
                    str.Append("_");
                    str.Append(_cloud.DeviceName);
                    str.Append("/");
                }
                else
                    str.Append("/");
            }
            else if (_cloud.IsFTPClientFolderMAC && WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.MAC_ID != null)
            {
                str.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
                if (_cloud.IsFTPClientFolderRTU && _cloud.DeviceName != null && _cloud.DeviceName != string.Empty)
                {
                    str.Append("_");
                    str.Append(_cloud.DeviceName);
                    str.Append("/");
                }
                else
                    str.Append("/");
            }
            else if (_cloud.IsFTPClientFolderRTU && _cloud.DeviceName != null && _cloud.DeviceName != string.Empty)
            {
                str.Append(_cloud.DeviceName);
                str.Append("/");
            }         

            if (filename != null)
            {
                if (!_cloud.IsFTPClientFolderMAC && !_cloud.IsFTPClientFolderIMEI && !_cloud.IsFTPClientFolderRTU && _cloud.DeviceName != null && _cloud.DeviceName != string.Empty)
                {
                    str.Append(_cloud.DeviceName);
                    str.Append("_");
                }
                str.Append(filename);
            }
            return str.ToString();
        }

        /// <summary>
        /// Clears everything, replaces the three lists with new ones, then rebuilds three default
        /// groups, five profiles and five users in that order, because each step indexes the list
        /// built by the step before.
        /// </summary>
        public void ResetToDefaults()
        {
            clearAll();

            _groups = new List<UserGroup>();
            _profiles = new List<UserProfile>();
            _users = new List<User>();

            setDefaultGroups();
            setDefaultProfiles();
            setDefaultUsers();
            updateEnables();
        }

        /// <summary>
        /// Each user adds its own row; the grid is not cleared here, and the profile and group
        /// variants below behave the same way.
        /// </summary>
        public void PopulateUserGridView(DataGridView gridview)
        {
            if (_users != null)
            {
                foreach (User user in _users)
                    user.AddToGridView(gridview);
            }
        }
            

        public void PopulateProfileGridView(DataGridView gridview)
        {
            if (_profiles != null)
            {
                foreach (UserProfile profile in _profiles)
                    profile.AddToGridView(gridview);   
            }
        }

        public void PopulateGroupGridView(DataGridView gridview)
        {
            if (_groups != null)
            {
                foreach (UserGroup group in  _groups)
                    group.AddToGridView(gridview);
            }
        }

        /// <summary>
        /// Rebuilds the list. Each item shows the group label, is keyed by the group name so
        /// Items[key] finds it, starts unchecked and carries the group object in Tag.
        /// </summary>
        public void PopulateGroupListView(ListView listview)
        {
            if (listview != null)
                listview.Items.Clear();
            if (listview != null && _groups != null)
            {
                foreach (UserGroup group in _groups)
                {
                    ListViewItem item = new ListViewItem(group.Label);
                    item.Name = group.Name;
                    item.Checked = false;
                    item.Tag = group;
                    listview.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Adds every profile, including manager ones. The combo is not cleared first, so a second
        /// call duplicates the entries.
        /// </summary>
        public void PopulateAllProfilesComboBox(ComboBox ctrl)
        {
            if (_profiles != null)
            {
                foreach (UserProfile profile in _profiles)
                    ctrl.Items.Add(profile);
            }
        }


        /// <summary>
        /// Same as PopulateAllProfilesComboBox but skips profiles whose IsManager is true.
        /// </summary>
        public void PopulateProfilesComboBox(ComboBox ctrl)
        {
            if (_profiles != null)
            {
                foreach (UserProfile profile in _profiles)
                {
                    if (!profile.IsManager)
                        ctrl.Items.Add(profile);
                }
            }
        }

        /// <summary>
        /// Looks up both objects by name and links them. If either name is null or unknown, nothing
        /// happens and nothing is logged.
        /// </summary>
        public void AddUserGroupToUserProfile(string groupname, string profilename)
        {
            if (profilename != null && groupname != null)
            {
                UserProfile profile = getProfile(profilename);
                if (profile != null)
                {
                    UserGroup group = getGroup(groupname);
                    if (group != null)                        
                        profile.AddGroup(group);                    
                }
            }
        }

        /// <summary>
        /// A user whose name is already present is only logged; unlike in AddProfile and AddGroup,
        /// the rejected object is not sent Remove.
        /// </summary>
        public void AddUser(User user)
        {
            if (user != null)
            {
                if (getUser(user.Name) == null)
                {
                    _users.Add(user);
                    updateEnables();
                }
                else
                    LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugDuplicateDefinition, user.Name));
            }
        }

        /// <summary>
        /// Detaches the user from each profile, then calls Remove on the user and refreshes the
        /// limits. Unknown users are only logged.
        /// </summary>
        public void RemoveUser(User user)
        {
            if (user != null)
            {
                if (_users.Contains(user))
                {
                    _users.Remove(user);
                    if (_profiles != null)
                    {
                        foreach (UserProfile profile in _profiles)
                            profile.RemoveUser(user);
                    }
                    user.Remove();
                    updateEnables();
                }
                else
                    LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugNotFound, user.Name));
            }
        }

        /// <summary>
        /// A duplicate name is logged and the incoming profile is sent Remove. On success the
        /// limits are refreshed before ProfilesUpdateEvent fires, so handlers see the new
        /// IsAddProfileEnabled.
        /// </summary>
        public void AddProfile(UserProfile profile)
        {
            if (profile != null)
            {
                if (getProfile(profile.Name) == null)
                {
                    _profiles.Add(profile);
                    updateEnables();
                    OnProfilesUpdate(EventArgs.Empty);
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugDuplicateDefinition, profile.Name));
                    profile.Remove();
                }
            }
        }

        /// <summary>
        /// Removes the profile from the list and calls Remove on it, then refreshes the limits and
        /// raises ProfilesUpdateEvent; users are not touched here.
        /// </summary>
        public void RemoveProfile(UserProfile profile)
        {
            if (profile != null)
            {
                if (_profiles.Contains(profile))
                {
                    _profiles.Remove(profile);
                    profile.Remove();
                    updateEnables();
                    OnProfilesUpdate(EventArgs.Empty);
                }
                else
                    LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugNotFound, profile.Name));
            }
        }

        /// <summary>
        /// A duplicate group name is logged and the incoming group is sent Remove; no event is
        /// raised for groups.
        /// </summary>
        public void AddGroup(UserGroup group)
        {
            if (group != null)
            {
                if (getGroup(group.Name) == null)
                {
                    _groups.Add(group);
                    updateEnables();
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugDuplicateDefinition, group.Name));
                    group.Remove();
                }
            }
        }

        /// <summary>
        /// After the group is taken out, the flag counter restarts at 1 and each remaining group
        /// refreshes its flags, groups before profiles. Each non-static profile then drops the
        /// group and refreshes its flags, while static profiles keep their groups and flags
        /// unchanged.
        /// </summary>
        public void RemoveGroup(UserGroup group)
        {
            if (group != null)
            {
                if (_groups.Contains(group))
                {
                    _groups.Remove(group);

                    UserGroupNextFlag = 1;
                    foreach (UserGroup groupx in _groups)
                        groupx.UpdateFlags();
                    if (_profiles != null)
                    {
                        foreach (UserProfile profile in _profiles)
                        {
                            if (!profile.IsStatic)
                            {
                                profile.RemoveGroup(group);
                                profile.UpdateFlags();
                            }
                        }
                    }

                    group.Remove();
                    updateEnables();
                }
                else
                    LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugNotFound, group.Name));
            }
        }

        /// <summary>
        /// Public wrappers over the lower-case lookups, which are themselves public.
        /// </summary>
        public UserProfile GetUserProfile(string name)
        {
            return getProfile(name);
        }

        public UserGroup GetUserGroup(string name)
        {
            return getGroup(name);
        }

        public User GetUser(string name)
        {
            return getUser(name);          
        }

        /// <summary>
        /// Appends the defaults to whatever is already there, with no clearing and no
        /// duplicate-name check. Default profiles take the first three groups by position and
        /// default users take the first five profiles, so existing entries at those positions get
        /// linked.
        /// </summary>
        public void CreateDefaultDocumentUsers()
        {
            setDefaultGroups();
            setDefaultProfiles();
            setDefaultUsers();
            updateEnables();
        }

        public void SetUserListWrapper(AdminUserListWrapper wrapper)
        {
            _userswrapper = wrapper;
        }

        /// <summary>
        /// Replaces the whole model from an ADMIN node. clearAll runs first, then each settings
        /// object reads its own section, then groups, profiles and users are rebuilt. A null node
        /// is only logged and leaves the model untouched.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                clearAll();
                // The node must be an XmlElement. GetElementsByTagName searches all descendants,
                // so GROUP, PROFILE and USER elements are found inside the container elements
                // WriteToXml writes; for each settings section only the first match is read.
                XmlElement elem = xml as XmlElement;
                XmlNodeList listnodes;

                if (_rtc != null)
                {
                    listnodes = elem.GetElementsByTagName("RTC");
                    if (listnodes != null && listnodes.Count > 0)
                        _rtc.ReadFromXml(listnodes[0]);
                }

                if (_gps != null)
                {
                    listnodes = elem.GetElementsByTagName("GPS");
                    if (listnodes != null && listnodes.Count > 0)
                        _gps.ReadFromXml(listnodes[0]);
                }

                if (_gnss != null)
                {
                    listnodes = elem.GetElementsByTagName("GNSS");
                    if (listnodes != null && listnodes.Count > 0)
                        _gnss.ReadFromXml(listnodes[0]);
                }

                if (_gsm != null)
                {
                    listnodes = elem.GetElementsByTagName("GSM");
                    if (listnodes != null && listnodes.Count > 0)
                        _gsm.ReadFromXml(listnodes[0]);
                }

                if (_net != null)
                {
                    // NET takes precedence; ETH is read only when no NET element exists.
                    listnodes = elem.GetElementsByTagName("NET");
                    if (listnodes != null && listnodes.Count > 0)
                        _net.ReadFromXml(listnodes[0]);
                    else
                    {
                        listnodes = elem.GetElementsByTagName("ETH");
                        if (listnodes != null && listnodes.Count > 0)  // backward compatibility
                            _net.ReadFromXml(listnodes[0]);
                    }
                }

                if (_cloud != null)
                {
                    listnodes = elem.GetElementsByTagName("CLOUD");
                    if (listnodes != null && listnodes.Count > 0)
                        _cloud.ReadFromXml(listnodes[0]);
                }

                // For duplicate group names the first is kept and the later one is sent Remove.
                // With no GROUP elements at all, the three default groups are created.
                listnodes = elem.GetElementsByTagName("GROUP");
                if (listnodes != null && listnodes.Count > 0)
                {
                    foreach (XmlNode node in listnodes)
                    {
                        UserGroup group = new UserGroup(this, node);
                        if (getGroup(group.Name) == null)
                            _groups.Add(group);
                        else
                        {
                            LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugXmlNameNotFound, "GROUP", group.Name));
                            group.Remove();
                        }
                    }
                }
                else
                    setDefaultGroups();

                // Default profiles are created only when at least three groups exist, because
                // setDefaultProfiles reads _groups[0] to _groups[2]; for example, a file with two
                // GROUP elements and no PROFILE element ends up with no profiles.
                listnodes = elem.GetElementsByTagName("PROFILE");
                if (listnodes != null && listnodes.Count > 0)
                {
                    foreach (XmlNode node in listnodes)
                    {
                        UserProfile profile = new UserProfile(this, node);
                        if (getProfile(profile.Name) == null)
                            _profiles.Add(profile);
                        else
                        {
                            LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugXmlNameNotFound, "PROFILE", profile.Name));
                            profile.Remove();
                        }
                    }
                }
                else if (_groups.Count >= 3)
                    setDefaultProfiles();

                // In the same way, default users need at least five profiles, because
                // setDefaultUsers reads _profiles[0] to _profiles[4].
                listnodes = elem.GetElementsByTagName("USER");
                if (listnodes != null && listnodes.Count > 0)
                {
                    foreach (XmlNode node in listnodes)
                    {
                        User user = new User(this, node);
                        if (getUser(user.Name) == null)
                            _users.Add(user);
                        else
                        {
                            LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugXmlNameNotFound, "USER", user.Name));
                            user.Remove();
                        }
                    }
                }
                else if (_profiles.Count >= 5)
                    setDefaultUsers();

                // Limits are refreshed once here; no ProfilesUpdateEvent is raised after loading.
                updateEnables();
            }
            else
                LogHelper.Message.AddItem(LogLevel.Debug, LogFacility.Document, string.Format(Seal.Properties.Resources.FormatDebugXmlNullNode, "ADMIN"));
        }

        /// <summary>
        /// Appends to the given node: each settings object writes its own section, then come the
        /// GROUPS, PROFILES and USERS containers. This method does not clear the node first.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                // Containers are created from the node's owner document so they can be appended to
                // it.
                XmlDocument docx = xml.OwnerDocument;

                if (_rtc != null)
                    _rtc.WriteToXml(xml);

                if (_gps != null)
                    _gps.WriteToXml(xml);

                if (_gnss != null)
                    _gnss.WriteToXml(xml);

                if (_gsm != null)
                    _gsm.WriteToXml(xml);

                if (_net != null)
                    _net.WriteToXml(xml);

                if (_cloud != null)
                    _cloud.WriteToXml(xml);

                if (_groups != null)
                {
                    XmlNode subxml = docx.CreateElement("GROUPS");
                    foreach (UserGroup group in _groups)
                        group.WriteToXml(subxml);
                    xml.AppendChild(subxml);
                }

                if (_profiles != null)
                {
                    XmlNode subxml = docx.CreateElement("PROFILES");
                    foreach (UserProfile profile in _profiles)
                        profile.WriteToXml(subxml);
                    xml.AppendChild(subxml);
                }

                if (_users != null)
                {
                    XmlNode subxml = docx.CreateElement("USERS");
                    foreach (User user in _users)
                        user.WriteToXml(subxml);
                    xml.AppendChild(subxml);
                }
            }
        }

        /// <summary>
        /// Final teardown: each settings object and every group, profile and user is sent Remove
        /// and its reference is nulled, and the document link is dropped. Afterwards the service
        /// properties dereference null fields, so the model must not be used again.
        /// </summary>
        public void Remove()
        {
            if (_rtc != null)
            {
                _rtc.Remove();
                _rtc = null;
            }

            if (_gps != null)
            {
                _gps.Remove();
                _gps = null;
            }
            if (_gnss != null)
            {
                _gnss.Remove();
                _gnss = null;
            }
            if (_gsm != null)
            {
                _gsm.Remove();
                _gsm = null;
            }

            if (_net != null)
            {
                _net.Remove();
                _net = null;
            }

            if (_cloud != null)
            {
                _cloud.Remove();
                _cloud = null;
            }

            if (_groups != null)
            {
                foreach (UserGroup group in _groups)
                    group.Remove();
                _groups.Clear();
                _groups = null;
            }

            if (_profiles != null)
            {
                foreach (UserProfile profile in _profiles)
                    profile.Remove();

                _profiles.Clear();
                _profiles = null;
            }
            
            if (_users != null)
            {
                foreach (User user in _users)
                    user.Remove();
                _users.Clear();
                _users = null;
            }
            _document = null;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name; it returns the first match, or null when
        /// there is none or the list was nulled by Remove. The profile and user lookups below work
        /// the same way.
        /// </summary>
        public UserGroup getGroup(string name)
        {
            if (_groups != null)
            {
                foreach (UserGroup group in _groups)
                {
                    if (group.Name == name)
                        return group;
                }
            }
            return null;
        }

        public UserProfile getProfile(string name)
        {
            if (_profiles != null)
            {
                foreach (UserProfile profile in _profiles)
                {
                    if (profile.Name == name)
                        return profile;
                }
            }
            return null;
        }

        public User getUser(string name)
        {
            if (_users != null)
            {
                foreach (User user in _users)
                {
                    if (user.Name == name)
                        return user;
                }
            }
            return null;
        }    

        /// <summary>
        /// Empties the model but keeps the settings objects: the settings are cleared in place,
        /// every group, profile and user is sent Remove and the lists are emptied, and the counters
        /// restart (ids at 0, group flag at 1).
        /// </summary>
        private void clearAll()
        {
            if (_rtc != null)
                _rtc.Clear();

            if (_gps != null)
                _gps.Clear();

            if (_gnss != null)
                _gnss.Clear();

            if (_gsm != null)
                _gsm.Clear();

            if (_net != null)
                _net.Clear();

            if (_cloud != null)
                _cloud.Clear();

            if (_groups != null)
            {
                foreach (UserGroup group in _groups)
                    group.Remove();
                _groups.Clear();
            }

            if (_profiles != null)
            {
                foreach (UserProfile profile in _profiles)
                    profile.Remove();
                _profiles.Clear();
            }

            if (_users != null)
            {
                foreach (User user in _users)
                    user.Remove();
                _users.Clear();
            }

            UserGroupNextId = 0;
            UserGroupNextFlag = 1;
            UserProfileNextId = 0;
            UserNextId = 0;
        }

        /// <summary>
        /// Three fixed groups in a fixed order; setDefaultProfiles relies on that order by index.
        /// </summary>
        private void setDefaultGroups()
        {
            UserGroup obj = new UserGroup(this, true, Seal.Properties.Resources.DefaultUserGroupManager, Seal.Properties.Resources.DefaultUserGroupManagerDescription);
            _groups.Add(obj);

            obj = new UserGroup(this, true, Seal.Properties.Resources.DefaultUserGroupLogs, Seal.Properties.Resources.DefaultUserGroupLogsDescription);
            _groups.Add(obj);

            obj = new UserGroup(this, true, Seal.Properties.Resources.DefaultUserGroupAlerts, Seal.Properties.Resources.DefaultUserGroupAlertsDescription);
            _groups.Add(obj);
        }

        /// <summary>
        /// The first profile is built with the flag argument true and gets no groups. The others
        /// link by name to the default groups: the second to group 0, the third to 1, the fourth to
        /// 2, and the fifth to groups 0 and 2. At least three groups must exist.
        /// </summary>
        private void setDefaultProfiles()
        {
            UserProfile obj = new UserProfile(this, true, Seal.Properties.Resources.DefaultUserProfileAdministrator, Seal.Properties.Resources.DefaultUserProfileAdministratorDescription);
            _profiles.Add(obj);

            obj = new UserProfile(this, false, Seal.Properties.Resources.DefaultUserProfileManager, Seal.Properties.Resources.DefaultUserProfileManagerDescription);
            obj.AddGroup(_groups[0].Name);
            _profiles.Add(obj);

            obj = new UserProfile(this, false, Seal.Properties.Resources.DefaultUserProfileLogs, Seal.Properties.Resources.DefaultUserProfileLogsDescription);
            obj.AddGroup(_groups[1].Name);
            _profiles.Add(obj);

            obj = new UserProfile(this, false, Seal.Properties.Resources.DefaultUserProfileAlerts, Seal.Properties.Resources.DefaultUserProfileAlertsDescription);
            obj.AddGroup(_groups[2].Name);
            _profiles.Add(obj);

            obj = new UserProfile(this, false, Seal.Properties.Resources.DefaultUserProfileOperator, Seal.Properties.Resources.DefaultUserProfileOperatorDescription);
            obj.AddGroup(_groups[0].Name);
            obj.AddGroup(_groups[2].Name);
            _profiles.Add(obj);
        }

        /// <summary>
        /// Pairs user i with profile i for i from 0 to 4, and only the first user is built with the
        /// flag argument true. At least five profiles must exist.
        /// </summary>
        private void setDefaultUsers()
        {
            User obj = new User(this, true, Seal.Properties.Resources.DefaultUserAdministrator, Seal.Properties.Resources.DefaultUserAdministratorDescription, null, null);
            obj.SetProfileFromName(_profiles[0].Name);
            _users.Add(obj);

            obj = new User(this, false, Seal.Properties.Resources.DefaultUserManager, Seal.Properties.Resources.DefaultUserManagerDescription, null, null);
            obj.SetProfileFromName(_profiles[1].Name);
            _users.Add(obj);

            obj = new User(this,  false, Seal.Properties.Resources.DefaultUserLogs, Seal.Properties.Resources.DefaultUserLogsDescription, null, null);
            obj.SetProfileFromName(_profiles[2].Name);
            _users.Add(obj);

            obj= new User(this,  false, Seal.Properties.Resources.DefaultUserAlerts, Seal.Properties.Resources.DefaultUserAlertsDescription, null, null);
            obj.SetProfileFromName(_profiles[3].Name);
            _users.Add(obj);

            obj = new User(this, false, Seal.Properties.Resources.DefaultUserOperator, Seal.Properties.Resources.DefaultUserOperatorDescription, null, null);
            obj.SetProfileFromName(_profiles[4].Name);
            _users.Add(obj);
        }

        /// <summary>
        /// Adding stays enabled while each count is below its limit. Example: 19 users leave
        /// IsAddUserEnabled true and 20 make it false; groups and profiles switch off at 32. This
        /// throws if called after Remove, because the lists are then null.
        /// </summary>
        private void updateEnables()
        {
            IsAddGroupEnabled = _groups.Count < 32;
            IsAddProfileEnabled = _profiles.Count < 32;
            IsAddUserEnabled = _users.Count < 20;
        }
    }
}
