/*
 * Holds one unit's cloud client settings as public fields, grouped into syslog, DDNS, two SMTP
 * clients, FTP, file transfer, HTTP and MQTT sections. ReadFromXml first reads the root attributes
 * and then runs the section readers in a fixed order, because the HTTP reader copies root options
 * and the later HTTP and MQTT readers can replace the platform. WriteToXml builds one CLOUD
 * element through the matching section writers, in the same order, and appends it to the parent at
 * the end. The link-check properties combine these flags with the enabled-link state reported by
 * the AdminModel passed to the constructor. Two topic builders preview MQTT topics from the
 * fields, the manager's topic flags and the connected device.
 */
using Seal.Document.Data;
using Seal.Document.RtuWrappers;
using Seal.Workspace;
using IxvaBex;
using System;
using System.Xml;
using System.Text;

namespace Seal.Document.Admin
{
  /// <summary>
  /// Cloud connection settings for one unit. Link-check properties compare the chosen options with
  /// the links the AdminModel reports. ReadFromXml and WriteToXml load and save the CLOUD element.
  /// </summary>
  public class CloudSettings
  {
    /// <summary>
    /// Owner that reports which links are enabled. Every link-check property returns false while it
    /// is null, for example after Remove.
    /// </summary>
    private AdminModel _mngr;
    /// <summary>
    /// Set only by CreateDataInstance. It stays null until that call, so Data returns null and
    /// Version returns 0 until then.
    /// </summary>
    private ReferenceCloudData _data;
    /// <summary>
    /// Only platform flag. The root, HTTP and MQTT readers may all set it, and the last one that
    /// applies wins.
    /// </summary>
    private CloudPlatform _platform;

    /// <summary>
    /// Used as the first topic segment by both MQTT builders when the manager's APP prefix flag is
    /// on. It is saved only when non-null, and Remove keeps it while Clear sets it to null.
    /// </summary>
    public string ApplicationName;
    /// <summary>
    /// Fills the RTU topic segment in the builders when the RTU prefix is chosen. Both Clear and
    /// Remove set it to null.
    /// </summary>
    public string DeviceName;
    /// <summary>
    /// Within this class it is only loaded from the root Sender attribute, saved back when
    /// non-null, and cleared.
    /// </summary>
    public string Sender;

    /// <summary>
    /// General remote option. It is read from OptionRemote, or from IsEthEnabled in older files.
    /// The general, SMTP, FTP and HTTP remote checks use it, and it becomes OptionRemoteHTTPClient
    /// when the HTTP element has no OptionRemote of its own. Clear does not reset it.
    /// </summary>
    public bool OptionRemoteClient;
    /// <summary>
    /// General mobile option. It is read from OptionMobile, or from IsGsmEnabled in older files.
    /// The general, SMTP, FTP and HTTP mobile checks use it, and it fills OptionMobileHTTPClient
    /// when the HTTP element lacks OptionMobile. Clear leaves it unchanged.
    /// </summary>
    public bool OptionMobileClient;

    /// <summary>
    /// Loaded from the MaxSize attribute of the TRANSFER element as an unsigned 32-bit value and
    /// written back on every save. Clear does not touch it, so a size loaded earlier survives
    /// Clear.
    /// </summary>
    public uint TransferMaxSize;
    /// <summary>
    /// Saved as the TRANSFER Path attribute only when non-null. Like TransferMaxSize, it is not
    /// reset by Clear.
    /// </summary>
    public string TransferPath;

    /// <summary>
    /// Root boolean, written on every save. Clear leaves it as it is.
    /// </summary>
    public bool IsNamePrefixEnabled;

    /// <summary>
    /// Syslog section, saved in the SYSLOG_REMOTE element. None of the link-check properties look
    /// at these flags.
    /// </summary>
    public bool IsSYSLOGClientEnabled;
    public bool IsSYSLOGClientAuthEnabled;
    /// <summary>
    /// Initial ports are used only until Clear runs or a saved value is read. Clear sets these
    /// ports to 0, not back to these values.
    /// </summary>
    public decimal SYSLOGClientRemoteServerPort = new decimal(25);
    /// <summary>
    /// Saved as ServerName. A file that has only the older ServerAddress attribute is also read
    /// into this field.
    /// </summary>
    public string SYSLOGClientRemoteServerName;
    public string SYSLOGClientRemoteServerUser;
    public string SYSLOGClientRemoteServerPass;

    /// <summary>
    /// DDNS section, saved in the DDNS element under names such as IsInfoEnabled and
    /// RemoteServerPort. Remove keeps every DDNS value.
    /// </summary>
    public bool IsDDNSClientEnabled;
    public bool IsDDNSClientInfoEnabled;
    public bool IsDDNSClientOpcEnabled;
    public bool IsDDNSClientGetEnabled;
    public bool IsDDNSClientSSLEnabled;
    public bool IsDDNSClientAuthEnabled;
    /// <summary>
    /// Signed id. Both the field initialiser and Clear set -1, and the reader replaces it only when
    /// a ServerId attribute is present.
    /// </summary>
    public int DDNSClientServerId = -1;
    public string DDNSClientQueryString;
    public string DDNSClientHostName;
    /// <summary>
    /// Starts at 80, and Clear sets it to 0.
    /// </summary>
    public decimal DDNSClientRemoteServerPort = new decimal(80);
    public string DDNSClientRemoteServerName;
    public string DDNSClientRemoteServerUser;
    public string DDNSClientRemoteServerPass;

    /// <summary>
    /// Remote SMTP client, saved in SMTP_REMOTE. Its enable flag drives IsSMTPClientOptionRemote
    /// and IsErrorSMTPClientOptionRemote.
    /// </summary>
    public bool IsSMTPClientRemoteEnabled;
    public bool IsSMTPClientRemoteMessageEnabled;
    public bool IsSMTPClientRemoteReportEnabled;
    public bool IsSMTPClientRemoteSSLEnabled;
    public bool IsSMTPClientRemoteAuthEnabled;
    public decimal SMTPClientRemoteServerPort = new decimal(25);
    public string SMTPClientRemoteServerName;
    public string SMTPClientRemoteServerUser;
    public string SMTPClientRemoteServerPass;

    /// <summary>
    /// Mobile SMTP client, saved in SMTP_MOBILE under the same attribute names as the remote one.
    /// Its enable flag drives IsSMTPClientOptionMobile and IsErrorSMTPClientOptionMobile.
    /// </summary>
    public bool IsSMTPClientMobileEnabled;
    public bool IsSMTPClientMobileMessageEnabled;
    public bool IsSMTPClientMobileReportEnabled;
    public bool IsSMTPClientMobileSSLEnabled;
    public bool IsSMTPClientMobileAuthEnabled;
    public decimal SMTPClientMobileServerPort = new decimal(25);
    public string SMTPClientMobileServerName;
    public string SMTPClientMobileServerUser;
    public string SMTPClientMobileServerPass;

    /// <summary>
    /// FTP client, saved in the FTP element. Of these flags, only IsFTPClientEnabled takes part in
    /// the link checks. The others are only loaded, saved and cleared.
    /// </summary>
    public bool IsFTPClientEnabled;
    public bool IsFTPClientUploadEnabled;
    public bool IsFTPClientDownloadEnabled;
    public bool IsFTPClientAppendEnabled;
    public bool IsFTPClientAuthEnabled;
    public bool IsFTPClientPassiveModeEnabled;
    /// <summary>
    /// The four folder flags are read and written independently, and nothing here stops more than
    /// one from being true at once.
    /// </summary>
    public bool IsFTPClientFolderIMEI;
    public bool IsFTPClientFolderMAC;
    public bool IsFTPClientFolderRTU;
    public bool IsFTPClientFolderAPPNAME;
    public bool IsFTPClientSSLEnabled;
    /// <summary>
    /// The upload and download paths are copied as they are, so an empty attribute reads back as an
    /// empty string, not as null.
    /// </summary>
    public string FTPUploadPath;
    public string FTPDownloadPath;
    /// <summary>
    /// Starts at 21, and Clear sets it to 0.
    /// </summary>
    public decimal FTPClientRemoteServerPort = new decimal(21);
    public string FTPClientRemoteServerName;
    public string FTPClientRemoteServerUser;
    public string FTPClientRemoteServerPass;

    /// <summary>
    /// HTTP-specific options. They are loaded, saved and, on read, default to the general options.
    /// No link-check property in this class reads them.
    /// </summary>
    public bool OptionRemoteHTTPClient;
    public bool OptionMobileHTTPClient;

    /// <summary>
    /// HTTP client, saved in the HTTP element. The enable flag feeds the four HTTP link checks.
    /// </summary>
    public bool IsHTTPClientEnabled;
    public bool IsHTTPClientGetEnabled;
    public bool IsHTTPClientPostEnabled;
    public bool IsHTTPClientRndEnabled;
    public bool IsHTTPClientPathAPPNAME;
    public bool IsHTTPClientPathIMEI;
    public bool IsHTTPClientPathMAC;
    public bool IsHTTPClientPathRTU;
    public bool IsHTTPClientSSLEnabled;
    public bool IsHTTPClientTLSCertificateEnabled;
    /// <summary>
    /// Three separate HTTP ports, each starting at 80. Clear sets all three to 0, and each is
    /// replaced only by its own attribute on read.
    /// </summary>
    public decimal HTTPClientRemoteServerPort = new decimal(80);
    public decimal HTTPClientRemotePostPort = new decimal(80);
    public decimal HTTPClientRemoteGetPort = new decimal(80);
    /// <summary>
    /// Set from RemoteServerName, or from the part before the first slash of a combined
    /// RemoteServerAddress. Remove sets it to null.
    /// </summary>
    public string HTTPClientRemoteServerName;
    /// <summary>
    /// Read from RemotePostCgiPath or from the older RemotePostPath. The combined address form does
    /// not set it.
    /// </summary>
    public string HTTPClientRemotePostCgiPath;
    /// <summary>
    /// Also filled by the combined address form with the part from the first slash on, slash
    /// included.
    /// </summary>
    public string HTTPClientRemotePostFilePath;
    /// <summary>
    /// Written as RemoteGetFilePath, but on read RemoteGetPath is checked first.
    /// </summary>
    public string HTTPClientRemoteGetFilePath;

    /// <summary>
    /// Starts false, unlike the mobile MQTT option. On read it has no fallback to
    /// OptionRemoteClient, and Clear does not reset it.
    /// </summary>
    public bool OptionRemoteMQTTClient;
    /// <summary>
    /// The mobile MQTT option starts enabled. The MQTT reader does not fall back to
    /// OptionMobileClient, so a file without this attribute keeps true.
    /// </summary>
    public bool OptionMobileMQTTClient = true;

    /// <summary>
    /// MQTT client, saved in the MQTT element. The enable flag decides whether the topic builders
    /// return a topic or "&lt;DISABLED&gt;", and it gates the four MQTT link checks.
    /// </summary>
    public bool IsMQTTClientEnabled;
    public bool IsMQTTClientCleanEnabled;
    public bool IsMQTTClientRetainEnabled;
    public bool IsMQTTClientQos1Enabled;
    public bool IsMQTTClientLastWillEnabled;
    public bool IsMQTTClientAuthEnabled;
    public bool IsMQTTClientSSLEnabled;
    public bool IsMQTTClientTLSCertificateEnabled;
    /// <summary>
    /// These prefix flags are loaded, saved and cleared here. The topic builders in this class read
    /// the manager's IsMqttClientTopicPrefix* flags and never consult these fields.
    /// </summary>
    public bool IsMQTTClientTopicPrefix;
    public bool IsMQTTClientTopicPrefixAPP;
    public bool IsMQTTClientTopicPrefixRTU;
    public bool IsMQTTClientTopicPrefixIMEI;
    public bool IsMQTTClientTopicPrefixMACID;
    public bool IsMQTTClientTopicPrefixICCID;
    /// <summary>
    /// Only stored. The builders take the get/set choice as their getset parameter instead.
    /// </summary>
    public bool IsMQTTClientTopicGETSET;
    /// <summary>
    /// Read from IsTopicVARLABEL or from the older IsTopicLABEL, but written only as
    /// IsTopicVARLABEL. The builders test the manager's VARLABEL flag, not this field.
    /// </summary>
    public bool IsMQTTClientTopicVARLABEL;
    /// <summary>
    /// Only loaded, saved and cleared. Neither builder uses it.
    /// </summary>
    public bool IsMQTTClientTopicEVCLABEL;
    public bool IsMQTTClientJsonEnabled;
    /// <summary>
    /// Saved as RemoteServerPort in the MQTT element.
    /// </summary>
    public decimal MQTTClientRemoteServerPort = new decimal(1883);
    public string MQTTClientRemoteServerName;
    public string MQTTClientRemoteServerUser;
    public string MQTTClientRemoteServerPass;
    /// <summary>
    /// In the app-space topics, a slave publishes on this path and a master subscribes on it. Null
    /// or empty shows "&lt;GET_PATH&gt;".
    /// </summary>
    public string MQTTClientGetPath;
    /// <summary>
    /// The reverse of the get path: a master publishes here and a slave subscribes. Null or empty
    /// shows "&lt;SET_PATH&gt;".
    /// </summary>
    public string MQTTClientSetPath;
    /// <summary>
    /// The name gives the unit as 100 ms steps: 50 means 5 seconds. The saved attribute is
    /// RetryTimeout.
    /// </summary>
    public decimal MQTTClientRetryTimeout100ms;
    /// <summary>
    /// Stored in seconds under the attribute KeepaliveTime. Clear sets it to 0.
    /// </summary>
    public decimal MQTTClientKeepaliveSeconds;
    /// <summary>
    /// Also in 100 ms steps: 10 means 1 second. The saved attribute is PublishDelay.
    /// </summary>
    public decimal MQTTClientPublishDelay100ms;

    /// <summary>
    /// Plain accessor over _platform. ReadFromXml can also change the value through the root, HTTP
    /// and MQTT readers, and Clear sets CUSTOM.
    /// </summary>
    public CloudPlatform Platform
    {
      get
      {
        return this._platform;
      }
      set
      {
        this._platform = value;
      }
    }

    /// <summary>
    /// Error when the mobile option is chosen but GPRS is off or the PPP client is on. Either
    /// condition rules out the mobile link here.
    /// </summary>
    public bool IsErrorClientOptionMobile
    {
      get
      {
        // Example: with OptionMobileClient on, GPRS on and the PPP client off, both inner tests
        // fail and the result is false. Turning PPP on makes it true. With OptionMobileClient off
        // it is false whatever the links are.
        if (this._mngr != null && this.OptionMobileClient && (!this._mngr.IsGprsEnabled || this._mngr.IsPPPClientEnabled))
          return true;
        return false;
      }
    }

    /// <summary>
    /// Error when the remote option is chosen and neither the network nor the PPP client is
    /// available. Either one alone satisfies the remote link.
    /// </summary>
    public bool IsErrorClientOptionRemote
    {
      get
      {
        // Example: remote option on, network off, PPP on gives false. Network and PPP both off
        // gives true. With the remote option off nothing is reported.
        if (this._mngr != null && this.OptionRemoteClient && (!this._mngr.IsNetEnabled && !this._mngr.IsPPPClientEnabled))
          return true;
        return false;
      }
    }

    /// <summary>
    /// True only when GPRS, the mobile SMTP client and the general mobile option are all on. PPP is
    /// not checked here, although the matching error check counts PPP as a conflict.
    /// </summary>
    public bool IsSMTPClientOptionMobile
    {
      get
      {
        // Without a manager the result is false. With one, all three flags must be true: GPRS off,
        // mobile SMTP off or the general mobile option off each give false.
        if (this._mngr != null)
          return this._mngr.IsGprsEnabled && this.IsSMTPClientMobileEnabled && this.OptionMobileClient;
        return false;
      }
    }

    /// <summary>
    /// The remote path counts as available through either the network or the PPP client.
    /// </summary>
    public bool IsSMTPClientOptionRemote
    {
      get
      {
        // The links are tested before the flags. If neither the network nor PPP is up, the result
        // is false even when remote SMTP and the remote option are both on.
        if (this._mngr != null && (this._mngr.IsNetEnabled || this._mngr.IsPPPClientEnabled))
          return this.IsSMTPClientRemoteEnabled && this.OptionRemoteClient;
        return false;
      }
    }

    /// <summary>
    /// Unlike the general check, this one also reports an error when mobile SMTP is enabled but the
    /// general mobile option is off.
    /// </summary>
    public bool IsErrorSMTPClientOptionMobile
    {
      get
      {
        // Example: mobile SMTP on, GPRS on, PPP off, OptionMobileClient off gives true because of
        // the last term. With OptionMobileClient on and the same links it gives false. With mobile
        // SMTP off it is false whatever the rest is.
        if (this._mngr != null && this.IsSMTPClientMobileEnabled && (!this._mngr.IsGprsEnabled || this._mngr.IsPPPClientEnabled || !this.OptionMobileClient))
          return true;
        return false;
      }
    }

    /// <summary>
    /// The &amp;&amp; binds tighter than ||. This reads as (no network and no PPP) or remote option
    /// off, and applies only while remote SMTP is enabled.
    /// </summary>
    public bool IsErrorSMTPClientOptionRemote
    {
      get
      {
        // Example: remote SMTP on, network on, OptionRemoteClient off: the grouped link test is
        // false, the option test is true, so an error is reported. With the option on and the
        // network on, the result is false.
        if (this._mngr != null && this.IsSMTPClientRemoteEnabled && (!this._mngr.IsNetEnabled && !this._mngr.IsPPPClientEnabled || !this.OptionRemoteClient))
          return true;
        return false;
      }
    }

    /// <summary>
    /// Reported only when FTP is enabled and the general mobile option is chosen. There is no
    /// separate FTP mobile flag.
    /// </summary>
    public bool IsErrorFTPClientOptionMobile
    {
      get
      {
        // Example: mobile option on, FTP on, GPRS off gives true. With FTP off nothing is
        // reported, whatever GPRS and PPP are.
        if (this._mngr != null && this.OptionMobileClient && (this.IsFTPClientEnabled && (!this._mngr.IsGprsEnabled || this._mngr.IsPPPClientEnabled)))
          return true;
        return false;
      }
    }

    /// <summary>
    /// Reports an error when the remote option and FTP are both on but neither the network nor the
    /// PPP client is enabled. This class has no positive FTP link check to pair with these errors.
    /// </summary>
    public bool IsErrorFTPClientOptionRemote
    {
      get
      {
        if (this._mngr != null && this.OptionRemoteClient && (this.IsFTPClientEnabled && !this._mngr.IsNetEnabled && !this._mngr.IsPPPClientEnabled))
          return true;
        return false;
      }
    }

    /// <summary>
    /// HTTP uses the general OptionMobileClient here, not OptionMobileHTTPClient.
    /// </summary>
    public bool IsHTTPClientOptionMobile
    {
      get
      {
        // As in the SMTP mobile check, the PPP client is not tested. GPRS on, HTTP on and the
        // general mobile option on are enough.
        if (this._mngr != null)
          return this._mngr.IsGprsEnabled && this.IsHTTPClientEnabled && this.OptionMobileClient;
        return false;
      }
    }

    /// <summary>
    /// True when the manager reports the network or PPP, HTTP is enabled and the general remote
    /// option is on. A null manager gives false.
    /// </summary>
    public bool IsHTTPClientOptionRemote
    {
      get
      {
        if (this._mngr != null && (this._mngr.IsNetEnabled || this._mngr.IsPPPClientEnabled))
          return this.IsHTTPClientEnabled && this.OptionRemoteClient;
        return false;
      }
    }

    public bool IsErrorHTTPClientOptionMobile
    {
      get
      {
        // Unlike the SMTP mobile error, a general mobile option that is off gives no error here.
        // The error needs the option on together with GPRS off or PPP on.
        if (this._mngr != null && this.IsHTTPClientEnabled && (this.OptionMobileClient && (!this._mngr.IsGprsEnabled || this._mngr.IsPPPClientEnabled)))
          return true;
        return false;
      }
    }

    /// <summary>
    /// Reports an error when HTTP and the general remote option are both on while the network and
    /// the PPP client are both off.
    /// </summary>
    public bool IsErrorHTTPClientOptionRemote
    {
      get
      {
        if (this._mngr != null && this.IsHTTPClientEnabled && (this.OptionRemoteClient && !this._mngr.IsNetEnabled && !this._mngr.IsPPPClientEnabled))
          return true;
        return false;
      }
    }

    /// <summary>
    /// MQTT has its own option flags, OptionMobileMQTTClient and OptionRemoteMQTTClient, instead of
    /// the general ones.
    /// </summary>
    public bool IsMQTTClientOptionMobile
    {
      get
      {
        // On a fresh object OptionMobileMQTTClient is already true, so enabling MQTT with GPRS on
        // is enough to make this true.
        if (this._mngr != null)
          return this._mngr.IsGprsEnabled && this.IsMQTTClientEnabled && this.OptionMobileMQTTClient;
        return false;
      }
    }

    /// <summary>
    /// Needs the network or PPP, MQTT enabled, and OptionRemoteMQTTClient, which starts false and
    /// is set only by the MQTT reader or by outside code.
    /// </summary>
    public bool IsMQTTClientOptionRemote
    {
      get
      {
        if (this._mngr != null && (this._mngr.IsNetEnabled || this._mngr.IsPPPClientEnabled))
          return this.IsMQTTClientEnabled && this.OptionRemoteMQTTClient;
        return false;
      }
    }

    /// <summary>
    /// Same rule as the general mobile error, but gated on MQTT being enabled and its own mobile
    /// option.
    /// </summary>
    public bool IsErrorMQTTClientOptionMobile
    {
      get
      {
        // Example on a fresh object with MQTT enabled: OptionMobileMQTTClient is true, so GPRS off
        // alone yields an error, and so does PPP on.
        if (this._mngr != null && this.IsMQTTClientEnabled && (this.OptionMobileMQTTClient && (!this._mngr.IsGprsEnabled || this._mngr.IsPPPClientEnabled)))
          return true;
        return false;
      }
    }

    /// <summary>
    /// Reports an error when MQTT and its own remote option are on while the network and the PPP
    /// client are both off. The general OptionRemoteClient plays no part.
    /// </summary>
    public bool IsErrorMQTTClientOptionRemote
    {
      get
      {
        if (this._mngr != null && this.IsMQTTClientEnabled && (this.OptionRemoteMQTTClient && !this._mngr.IsNetEnabled && !this._mngr.IsPPPClientEnabled))
          return true;
        return false;
      }
    }

    /// <summary>
    /// True only for the CLOUDBOX platform, whichever reader set it.
    /// </summary>
    public bool IsMQTTClientCloudBox
    {
      get
      {
        // This compares the field directly, so a value set through Platform, by any reader or by
        // Clear (CUSTOM) is reflected at once.
        return this._platform == CloudPlatform.CLOUDBOX;
      }
    }

    /// <summary>
    /// Stores the manager that the link checks and topic builders read. A null manager makes every
    /// link-check property return false. The field initialisers supply the starting ports, the DDNS
    /// id of -1 and the mobile MQTT option.
    /// </summary>
    public CloudSettings(AdminModel mngr)
    {
      this._mngr = mngr;
    }

    /// <summary>
    /// Returns null after Remove.
    /// </summary>
    public AdminModel Manager
    {
      get
      {
        return this._mngr;
      }
    }

    /// <summary>
    /// Returns 0 when no data instance exists yet or the instance has no Rtu.
    /// </summary>
    public uint Version
    {
      get
      {
        if (this._data != null && this._data.Rtu != null)
          return this._data.Rtu.Version;
        return 0U;
      }
    }

    /// <summary>
    /// Null until CreateDataInstance runs. After that it is the most recent instance.
    /// </summary>
    public ReferenceCloudData Data
    {
      get
      {
        return this._data;
      }
    }

    /// <summary>
    /// Builds a preview of the topic the unit publishes to. Missing values are shown as bracketed
    /// placeholders, and "&lt;DISABLED&gt;" is returned while MQTT is off.
    /// </summary>
    public string BuildMqttPublishTopic(bool appspace, bool master, bool getset, int vid, string label)
    {
      // Append returns the same builder, so the reassignments only carry the chain forward. Parts
      // are added left to right: APP segment, app-space path or device identity, variable, then
      // the optional suffix.
      StringBuilder stringBuilder = new StringBuilder();
      if (this.IsMQTTClientEnabled)
      {
        // The prefix flags come from the manager, not from this object's IsMQTTClientTopicPrefix*
        // fields.
        if (this._mngr.IsMqttClientTopicPrefixAPP)
        {
          // Null and empty names both give the placeholder, so an enabled APP prefix never yields
          // an empty first segment.
          if (this.ApplicationName != null && this.ApplicationName != string.Empty)
            stringBuilder = stringBuilder.Append(this.ApplicationName);
          else
            stringBuilder = stringBuilder.Append("<APP_NAME>");
          // Each prefix segment appends its own trailing slash, so the variable part can follow
          // without a separator check.
          stringBuilder = stringBuilder.Append("/");
        }
        // The app-space path replaces the device identity prefix. The IMEI, MAC, ICCID and RTU
        // branches run only when appspace is false.
        if (appspace)
        {
          // In publish, master uses the set path. Subscribe swaps these, so a master publishes
          // where a slave subscribes.
          if (master)
          {
            if (this.MQTTClientSetPath != null && this.MQTTClientSetPath != string.Empty)
              stringBuilder = stringBuilder.Append(this.MQTTClientSetPath);
            else
              stringBuilder = stringBuilder.Append("<SET_PATH>");
          }
          else if (this.MQTTClientGetPath != null && this.MQTTClientGetPath != string.Empty)
            stringBuilder = stringBuilder.Append(this.MQTTClientGetPath);
          else
            stringBuilder = stringBuilder.Append("<GET_PATH>");
          stringBuilder = stringBuilder.Append("/");
        }
        else if (this._mngr.IsMqttClientTopicPrefixIMEI)
        {
          // The IMEI is taken from the connected device only. When disconnected, the placeholder
          // is shown.
          if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.IMEI_ID != null)
            stringBuilder = stringBuilder.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
          else
            stringBuilder = stringBuilder.Append("<RTU_IMEI>");
          stringBuilder = stringBuilder.Append("/");
        }
        else if (this._mngr.IsMqttClientTopicPrefixMACID)
        {
          // The same connection test as the IMEI branch, using the device's MAC_ID. This branch is
          // reached only when the IMEI flag is off.
          if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.MAC_ID != null)
            stringBuilder = stringBuilder.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
          else
            stringBuilder = stringBuilder.Append("<RTU_MAC_ID>");
          stringBuilder = stringBuilder.Append("/");
        }
        else if (this._mngr.IsMqttClientTopicPrefixICCID)
        {
          // The ICCID is never read from the device here, so a placeholder is always shown.
          stringBuilder = stringBuilder.Append("<SIM_ICCID>");
          stringBuilder = stringBuilder.Append("/");
        }
        else if (this._mngr.IsMqttClientTopicPrefixRTU)
        {
          // The RTU prefix is tested last, so it applies only when appspace is false and the IMEI,
          // MAC and ICCID flags are all off. With none of them on, no identity segment is written.
          if (this.DeviceName != null && this.DeviceName != string.Empty)
            stringBuilder = stringBuilder.Append(this.DeviceName);
          else
            stringBuilder = stringBuilder.Append("<DEVICE_NAME>");
          stringBuilder = stringBuilder.Append("/");
        }
        // A label takes priority over the variable id. An empty label gives "<LABEL>", not the id.
        if (this._mngr.IsMqttClientTopicVARLABEL)
        {
          if (label != null && label != string.Empty)
            stringBuilder = stringBuilder.Append(label);
          else
            stringBuilder = stringBuilder.Append("<LABEL>");
        }
        else if (vid >= 0)
        {
          stringBuilder = stringBuilder.Append("V");
          stringBuilder = stringBuilder.Append(vid.ToString());
        }
        else
          stringBuilder = stringBuilder.Append("<VID>");
        // The suffix appears only when getset is true. A master publishes on /set and a slave on
        // /get.
        if (getset)
        {
          if (master)
            stringBuilder = stringBuilder.Append("/set");
          else
            stringBuilder = stringBuilder.Append("/get");
        }
      }
      else
        stringBuilder = stringBuilder.Append("<DISABLED>");
      // Example: MQTT enabled, only the manager's RTU prefix on, appspace false, DeviceName
      // "Pump", labels off, vid 3, getset true, master false gives "Pump/V3/get".
      return stringBuilder.ToString();
    }

    /// <summary>
    /// Mirror of BuildMqttPublishTopic: the get and set paths and the /get and /set suffixes are
    /// swapped. Example: APP prefix on, appspace, master, getset, vid 12, ApplicationName "App",
    /// get path "G" gives "App/G/V12/get".
    /// </summary>
    public string BuildMqttSubscribeTopic(bool appspace, bool master, bool getset, int vid, string label)
    {
      StringBuilder stringBuilder = new StringBuilder();
      if (this.IsMQTTClientEnabled)
      {
        // The APP prefix handling is the same as in publish, so both previews share the same first
        // segment.
        if (this._mngr.IsMqttClientTopicPrefixAPP)
        {
          if (this.ApplicationName != null && this.ApplicationName != string.Empty)
            stringBuilder = stringBuilder.Append(this.ApplicationName);
          else
            stringBuilder = stringBuilder.Append("<APP_NAME>");
          stringBuilder = stringBuilder.Append("/");
        }
        if (appspace)
        {
          // A master subscribes on the get path, the one a slave publishes to.
          if (master)
          {
            if (this.MQTTClientGetPath != null && this.MQTTClientGetPath != string.Empty)
              stringBuilder = stringBuilder.Append(this.MQTTClientGetPath);
            else
              stringBuilder = stringBuilder.Append("<GET_PATH>");
          }
          else if (this.MQTTClientSetPath != null && this.MQTTClientSetPath != string.Empty)
            stringBuilder = stringBuilder.Append(this.MQTTClientSetPath);
          else
            stringBuilder = stringBuilder.Append("<SET_PATH>");
          stringBuilder = stringBuilder.Append("/");
        }
        else if (this._mngr.IsMqttClientTopicPrefixIMEI)
        {
          // A disconnected device, or one without an IMEI, falls back to the placeholder exactly
          // as in publish, so the two previews stay aligned.
          if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.IMEI_ID != null)
            stringBuilder = stringBuilder.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
          else
            stringBuilder = stringBuilder.Append("<RTU_IMEI>");
          stringBuilder = stringBuilder.Append("/");
        }
        else if (this._mngr.IsMqttClientTopicPrefixMACID)
        {
          if (WorkspaceManager.SerialComm.IsDeviceConnected && WorkspaceManager.SerialComm.Device.MAC_ID != null)
            stringBuilder = stringBuilder.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
          else
            stringBuilder = stringBuilder.Append("<RTU_MAC_ID>");
          stringBuilder = stringBuilder.Append("/");
        }
        else if (this._mngr.IsMqttClientTopicPrefixICCID)
        {
          // As in publish, the ICCID segment is only a placeholder.
          stringBuilder = stringBuilder.Append("<SIM_ICCID>");
          stringBuilder = stringBuilder.Append("/");
        }
        else if (this._mngr.IsMqttClientTopicPrefixRTU)
        {
          if (this.DeviceName != null && this.DeviceName != string.Empty)
            stringBuilder = stringBuilder.Append(this.DeviceName);
          else
            stringBuilder = stringBuilder.Append("<DEVICE_NAME>");
          stringBuilder = stringBuilder.Append("/");
        }
        // The label and id rules match publish: vid 0 gives "V0" and vid -1 gives "<VID>" when
        // labels are off.
        if (this._mngr.IsMqttClientTopicVARLABEL)
        {
          if (label != null && label != string.Empty)
            stringBuilder = stringBuilder.Append(label);
          else
            stringBuilder = stringBuilder.Append("<LABEL>");
        }
        else if (vid >= 0)
        {
          stringBuilder = stringBuilder.Append("V");
          stringBuilder = stringBuilder.Append(vid.ToString());
        }
        else
          stringBuilder = stringBuilder.Append("<VID>");
        // A master subscribes to /get and a slave to /set, the reverse of publish.
        if (getset)
        {
          if (master)
            stringBuilder = stringBuilder.Append("/get");
          else
            stringBuilder = stringBuilder.Append("/set");
        }
      }
      else
        stringBuilder = stringBuilder.Append("<DISABLED>");
      // Example: only the RTU prefix on, DeviceName "Pump", labels off, vid 3, appspace false,
      // getset and master true: subscribe gives "Pump/V3/get" while publish gives "Pump/V3/set".
      return stringBuilder.ToString();
    }

    /// <summary>
    /// Each call replaces the held data instance. Version and Data then refer to the new one.
    /// </summary>
    public ReferenceCloudData CreateDataInstance(AdminCloudWrapper wrapper)
    {
      // The new ReferenceCloudData receives this settings object and the given wrapper. The
      // previous instance is no longer held here.
      this._data = new ReferenceCloudData(this, wrapper);
      return this._data;
    }

    /// <summary>
    /// Loads settings from a CLOUD element. Missing attributes leave the current values unchanged,
    /// so call Clear first for a fresh load.
    /// </summary>
    public void ReadFromXml(XmlNode xml)
    {
      // A null node is ignored and no field changes.
      if (xml == null)
        return;
      // The node is used as an XmlElement. A node of another kind yields null here.
      XmlElement root = xml as XmlElement;
      // Each root string is copied as it is when its attribute exists, an empty value included. A
      // missing attribute keeps the current string.
      XmlAttribute attribute1 = root.Attributes["ApplicationName"];
      if (attribute1 != null)
        this.ApplicationName = attribute1.Value;
      XmlAttribute attribute2 = root.Attributes["DeviceName"];
      if (attribute2 != null)
        this.DeviceName = attribute2.Value;
      XmlAttribute attribute3 = root.Attributes["Sender"];
      if (attribute3 != null)
        this.Sender = attribute3.Value;
      // OptionMobile is preferred. IsGsmEnabled is read only when OptionMobile is absent, so older
      // files still load.
      XmlAttribute attribute4 = root.Attributes["OptionMobile"];
      if (attribute4 != null)
      {
        this.OptionMobileClient = DataHelper.ParseBoolean(attribute4.Value);
      }
      else
      {
        // Checked only when OptionMobile is missing. If both are missing, OptionMobileClient keeps
        // its current value.
        XmlAttribute attribute5 = root.Attributes["IsGsmEnabled"];
        if (attribute5 != null)
          this.OptionMobileClient = DataHelper.ParseBoolean(attribute5.Value);
      }
      // Same fallback for the remote option: OptionRemote first, then IsEthEnabled.
      XmlAttribute attribute6 = root.Attributes["OptionRemote"];
      if (attribute6 != null)
      {
        this.OptionRemoteClient = DataHelper.ParseBoolean(attribute6.Value);
      }
      else
      {
        // Read only when OptionRemote is absent. With neither attribute present,
        // OptionRemoteClient is left unchanged.
        XmlAttribute attribute5 = root.Attributes["IsEthEnabled"];
        if (attribute5 != null)
          this.OptionRemoteClient = DataHelper.ParseBoolean(attribute5.Value);
      }
      XmlAttribute attribute7 = root.Attributes["IsNamePrefixEnabled"];
      // Missing means the current value is kept. Clear does not reset this flag, so a fresh load
      // after Clear can still carry an earlier value.
      if (attribute7 != null)
        this.IsNamePrefixEnabled = DataHelper.ParseBoolean(attribute7.Value);
      // An empty Platform attribute is ignored and the current platform is kept.
      XmlAttribute attribute8 = root.Attributes["Platform"];
      if (attribute8 != null && attribute8.Value != null && attribute8.Value != string.Empty)
        this._platform = DataHelper.ParseCloudClientPlatform(attribute8.Value);
      // Order matters. The root options must be read before readXmlHttpClient, which copies them
      // when HTTP has no option attributes. HTTP and MQTT run after the root Platform, so their
      // platform attributes override it.
      this.readXmlSyslogRemoteClient(xml);
      this.readXmlDDnsClient(xml);
      this.readXmlSmtpRemoteClient(xml);
      this.readXmlSmtpMobileClient(xml);
      this.readXmlFtpClient(xml);
      // TRANSFER sets only its own two fields and reads nothing shared, so its place in this
      // sequence does not affect the result.
      this.readXmlTransfer(xml);
      this.readXmlHttpClient(xml);
      this.readXmlMqttClient(xml);
    }

    /// <summary>
    /// Writes a new CLOUD element under the given node. An existing CLOUD child is not replaced, so
    /// saving twice into the same parent gives two elements.
    /// </summary>
    public void WriteToXml(XmlNode xml)
    {
      // A null parent writes nothing.
      if (xml == null)
        return;
      // Every node is created from the parent's owner document, so the new CLOUD element can be
      // appended to that parent.
      XmlDocument ownerDocument = xml.OwnerDocument;
      XmlNode element = ownerDocument.CreateElement("CLOUD");
      // Optional strings are written only when non-null, so a later read leaves the field as it
      // was. An empty string is written and read back as empty.
      if (this.ApplicationName != null)
      {
        XmlAttribute attribute1 = ownerDocument.CreateAttribute("ApplicationName");
        attribute1.Value = this.ApplicationName;
        element.Attributes.Append(attribute1);
      }
      if (this.DeviceName != null)
      {
        XmlAttribute attribute1 = ownerDocument.CreateAttribute("DeviceName");
        attribute1.Value = this.DeviceName;
        element.Attributes.Append(attribute1);
      }
      if (this.Sender != null)
      {
        XmlAttribute attribute1 = ownerDocument.CreateAttribute("Sender");
        attribute1.Value = this.Sender;
        element.Attributes.Append(attribute1);
      }
      // Booleans and numbers are always written under the current names. The legacy names are
      // never written.
      XmlAttribute attribute2 = ownerDocument.CreateAttribute("OptionMobile");
      // ParamBoolean supplies the text for each flag, and the readers turn it back with
      // ParseBoolean.
      attribute2.Value = DataHelper.ParamBoolean(this.OptionMobileClient);
      element.Attributes.Append(attribute2);
      XmlAttribute attribute3 = ownerDocument.CreateAttribute("OptionRemote");
      attribute3.Value = DataHelper.ParamBoolean(this.OptionRemoteClient);
      element.Attributes.Append(attribute3);
      XmlAttribute attribute4 = ownerDocument.CreateAttribute("IsNamePrefixEnabled");
      attribute4.Value = DataHelper.ParamBoolean(this.IsNamePrefixEnabled);
      element.Attributes.Append(attribute4);
      // The platform is saved only on the root as its enum name. HTTP and MQTT never write
      // IsCloudBox or CloudPlatform.
      XmlAttribute attribute5 = ownerDocument.CreateAttribute("Platform");
      // A cleared object, for example, writes CUSTOM here, and the root reader passes that text to
      // ParseCloudClientPlatform on load.
      attribute5.Value = this._platform.ToString();
      element.Attributes.Append(attribute5);
      // Sections are written in the same order in which ReadFromXml reads them.
      this.writeXmlSyslogRemoteClient(element);
      this.writeXmlDDnsClient(element);
      this.writeXmlSmtpRemoteClient(element);
      this.writeXmlSmtpMobileClient(element);
      this.writeXmlFtpClient(element);
      this.writeXmlTransfer(element);
      this.writeXmlHttpClient(element);
      this.writeXmlMqttClient(element);
      // The child is appended only after all sections are built into it.
      xml.AppendChild(element);
    }

    /// <summary>
    /// Resets to CUSTOM and zero or null values. The MQTT port goes back to 1883, and the other
    /// ports become 0, not their initial defaults.
    /// </summary>
    public void Clear()
    {
      // Platform goes back to CUSTOM, so IsMQTTClientCloudBox becomes false.
      this._platform = CloudPlatform.CUSTOM;
      this.ApplicationName = null;
      this.DeviceName = null;
      this.Sender = null;
      this.IsSYSLOGClientEnabled = false;
      this.IsSYSLOGClientAuthEnabled = false;
      // Ports become 0 here, while the field initialisers start them at 25, 80 or 21.
      this.SYSLOGClientRemoteServerPort = new decimal(0);
      this.SYSLOGClientRemoteServerName = null;
      this.SYSLOGClientRemoteServerUser = null;
      this.SYSLOGClientRemoteServerPass = null;
      this.IsDDNSClientEnabled = false;
      this.IsDDNSClientInfoEnabled = false;
      this.IsDDNSClientOpcEnabled = false;
      this.IsDDNSClientGetEnabled = false;
      this.IsDDNSClientSSLEnabled = false;
      this.IsDDNSClientAuthEnabled = false;
      // DDNSClientServerId returns to -1, its initial value, unlike the ports.
      this.DDNSClientServerId = -1;
      this.DDNSClientQueryString = null;
      this.DDNSClientHostName = null;
      this.DDNSClientRemoteServerPort = new decimal(0);
      this.DDNSClientRemoteServerName = null;
      this.DDNSClientRemoteServerUser = null;
      this.DDNSClientRemoteServerPass = null;
      this.IsSMTPClientRemoteEnabled = false;
      this.IsSMTPClientRemoteMessageEnabled = false;
      this.IsSMTPClientRemoteReportEnabled = false;
      this.IsSMTPClientRemoteSSLEnabled = false;
      this.IsSMTPClientRemoteAuthEnabled = false;
      this.SMTPClientRemoteServerPort = new decimal(0);
      this.SMTPClientRemoteServerName = null;
      this.SMTPClientRemoteServerUser = null;
      this.SMTPClientRemoteServerPass = null;
      this.IsSMTPClientMobileEnabled = false;
      this.IsSMTPClientMobileMessageEnabled = false;
      this.IsSMTPClientMobileReportEnabled = false;
      this.IsSMTPClientMobileSSLEnabled = false;
      this.IsSMTPClientMobileAuthEnabled = false;
      this.SMTPClientMobileServerPort = new decimal(0);
      this.SMTPClientMobileServerName = null;
      this.SMTPClientMobileServerUser = null;
      this.SMTPClientMobileServerPass = null;
      this.IsFTPClientEnabled = false;
      this.IsFTPClientUploadEnabled = false;
      this.IsFTPClientDownloadEnabled = false;
      this.IsFTPClientAppendEnabled = false;
      this.IsFTPClientPassiveModeEnabled = false;
      this.IsFTPClientAuthEnabled = false;
      this.IsFTPClientFolderIMEI = false;
      this.IsFTPClientFolderMAC = false;
      this.IsFTPClientFolderRTU = false;
      this.IsFTPClientFolderAPPNAME = false;
      this.IsFTPClientSSLEnabled = false;
      // The FTP paths become null, so the next WriteToXml omits UploadPath and DownloadPath.
      this.FTPUploadPath = null;
      this.FTPDownloadPath = null;
      this.FTPClientRemoteServerPort = new decimal(0);
      this.FTPClientRemoteServerName = null;
      this.FTPClientRemoteServerUser = null;
      this.FTPClientRemoteServerPass = null;
      this.IsHTTPClientEnabled = false;
      this.IsHTTPClientGetEnabled = false;
      this.IsHTTPClientPostEnabled = false;
      this.IsHTTPClientRndEnabled = false;
      this.IsHTTPClientPathAPPNAME = false;
      this.IsHTTPClientPathIMEI = false;
      this.IsHTTPClientPathMAC = false;
      this.IsHTTPClientPathRTU = false;
      this.IsHTTPClientSSLEnabled = false;
      this.IsHTTPClientTLSCertificateEnabled = false;
      this.HTTPClientRemoteServerPort = new decimal(0);
      this.HTTPClientRemotePostPort = new decimal(0);
      this.HTTPClientRemoteGetPort = new decimal(0);
      this.HTTPClientRemoteServerName = null;
      this.HTTPClientRemotePostCgiPath = null;
      this.HTTPClientRemotePostFilePath = null;
      this.HTTPClientRemoteGetFilePath = null;
      this.IsMQTTClientEnabled = false;
      this.IsMQTTClientCleanEnabled = false;
      this.IsMQTTClientRetainEnabled = false;
      this.IsMQTTClientQos1Enabled = false;
      this.IsMQTTClientLastWillEnabled = false;
      this.IsMQTTClientAuthEnabled = false;
      this.IsMQTTClientSSLEnabled = false;
      this.IsMQTTClientTLSCertificateEnabled = false;
      this.IsMQTTClientTopicPrefix = false;
      this.IsMQTTClientTopicPrefixAPP = false;
      this.IsMQTTClientTopicPrefixRTU = false;
      this.IsMQTTClientTopicPrefixIMEI = false;
      this.IsMQTTClientTopicPrefixMACID = false;
      this.IsMQTTClientTopicPrefixICCID = false;
      this.IsMQTTClientTopicGETSET = false;
      this.IsMQTTClientTopicVARLABEL = false;
      this.IsMQTTClientTopicEVCLABEL = false;
      this.IsMQTTClientJsonEnabled = false;
      this.MQTTClientRemoteServerPort = new decimal(1883);
      this.MQTTClientRemoteServerName = null;
      this.MQTTClientRemoteServerUser = null;
      this.MQTTClientRemoteServerPass = null;
      this.MQTTClientGetPath = null;
      this.MQTTClientSetPath = null;
      // The two 100 ms timings and the keepalive seconds all become 0 in their stored units.
      this.MQTTClientRetryTimeout100ms = new decimal(0);
      this.MQTTClientKeepaliveSeconds = new decimal(0);
      this.MQTTClientPublishDelay100ms = new decimal(0);
    }

    /// <summary>
    /// Detaches the manager and drops server names, paths and credentials. After this call, every
    /// link-check property returns false.
    /// </summary>
    public void Remove()
    {
      // Only the manager, the device name, Sender, the SMTP, FTP and MQTT server strings, the FTP
      // and MQTT paths and the HTTP server name are dropped. ApplicationName, the syslog and DDNS
      // strings, the HTTP paths, every flag and port, and the platform stay, so a later WriteToXml
      // still writes them.
      this._mngr = null;
      this.DeviceName = null;
      this.Sender = null;
      this.SMTPClientRemoteServerName = null;
      this.SMTPClientRemoteServerUser = null;
      this.SMTPClientRemoteServerPass = null;
      this.SMTPClientMobileServerName = null;
      this.SMTPClientMobileServerUser = null;
      this.SMTPClientMobileServerPass = null;
      this.FTPUploadPath = null;
      this.FTPDownloadPath = null;
      this.FTPClientRemoteServerName = null;
      this.FTPClientRemoteServerUser = null;
      this.FTPClientRemoteServerPass = null;
      this.HTTPClientRemoteServerName = null;
      this.MQTTClientRemoteServerName = null;
      this.MQTTClientRemoteServerUser = null;
      this.MQTTClientRemoteServerPass = null;
      this.MQTTClientGetPath = null;
      this.MQTTClientSetPath = null;
    }

    /// <summary>
    /// GetElementsByTagName searches all descendants and the first match in document order is used.
    /// The indexer returns null when there is none, which ends the read.
    /// </summary>
    private void readXmlTransfer(XmlNode xml)
    {
      // A null node leaves the transfer fields unchanged.
      if (xml == null)
        return;
      // The search matches TRANSFER at any depth below the node, not only among direct children.
      XmlNodeList elementsByTagName = ((XmlElement) xml).GetElementsByTagName("TRANSFER");
      if (elementsByTagName == null || elementsByTagName[0] == null)
        return;
      XmlElement root = elementsByTagName[0] as XmlElement;
      XmlAttribute attribute1 = root.Attributes["MaxSize"];
      // MaxSize is parsed as an unsigned 32-bit value.
      if (attribute1 != null && attribute1.Value != null)
        this.TransferMaxSize = DataHelper.ParseU32(attribute1.Value);
      XmlAttribute attribute2 = root.Attributes["Path"];
      if (attribute2 == null)
        return;
      // Path is copied as it is, so an empty value reads back as empty, not null.
      this.TransferPath = attribute2.Value;
    }

    /// <summary>
    /// Writes TRANSFER with MaxSize on every save and Path only when it is non-null. A fresh object
    /// writes MaxSize for 0.
    /// </summary>
    private void writeXmlTransfer(XmlNode xml)
    {
      if (xml == null)
        return;
      XmlDocument ownerDocument = xml.OwnerDocument;
      XmlNode element = ownerDocument.CreateElement("TRANSFER");
      XmlAttribute attribute1 = ownerDocument.CreateAttribute("MaxSize");
      attribute1.Value = DataHelper.ParamU32(this.TransferMaxSize);
      element.Attributes.Append(attribute1);
      if (this.TransferPath != null)
      {
        XmlAttribute attribute2 = ownerDocument.CreateAttribute("Path");
        attribute2.Value = this.TransferPath;
        element.Attributes.Append(attribute2);
      }
      xml.AppendChild(element);
    }

    /// <summary>
    /// Reads the first SYSLOG_REMOTE element. A missing element leaves the syslog fields untouched.
    /// </summary>
    private void readXmlSyslogRemoteClient(XmlNode xml)
    {
      if (xml == null)
        return;
      // The search name is SYSLOG_REMOTE. Only the first match in document order is read.
      XmlNodeList elementsByTagName = ((XmlElement) xml).GetElementsByTagName("SYSLOG_REMOTE");
      if (elementsByTagName == null || elementsByTagName[0] == null)
        return;
      XmlElement root1 = elementsByTagName[0] as XmlElement;
      XmlAttribute attribute1 = root1.Attributes["IsEnabled"];
      if (attribute1 != null)
        this.IsSYSLOGClientEnabled = DataHelper.ParseBoolean(attribute1.Value);
      XmlAttribute attribute2 = root1.Attributes["IsAuthEnabled"];
      if (attribute2 != null)
        this.IsSYSLOGClientAuthEnabled = DataHelper.ParseBoolean(attribute2.Value);
      XmlAttribute attribute3 = root1.Attributes["ServerPort"];
      // The null test does not exclude empty text, which is passed to ParseDecimal as it is.
      if (attribute3 != null && attribute3.Value != null)
        this.SYSLOGClientRemoteServerPort = DataHelper.ParseDecimal(attribute3.Value);
      // ServerName is preferred. ServerAddress is the older name, read only when ServerName is
      // absent.
      XmlAttribute attribute4 = root1.Attributes["ServerName"];
      if (attribute4 != null)
      {
        this.SYSLOGClientRemoteServerName = attribute4.Value;
      }
      else
      {
        XmlAttribute attribute5 = root1.Attributes["ServerAddress"];
        if (attribute5 != null)
          this.SYSLOGClientRemoteServerName = attribute5.Value;
      }
      XmlAttribute attribute6 = root1.Attributes["ServerUser"];
      if (attribute6 != null)
        this.SYSLOGClientRemoteServerUser = attribute6.Value;
      XmlAttribute attribute7 = root1.Attributes["ServerPass"];
      if (attribute7 == null)
        return;
      // The password is copied as stored text when the attribute exists, an empty value included.
      this.SYSLOGClientRemoteServerPass = attribute7.Value;
    }

    /// <summary>
    /// Writes the two flags and the port on every save, and the name, user and password only when
    /// they are non-null. The name goes out as ServerName, so ServerAddress is only ever read.
    /// </summary>
    private void writeXmlSyslogRemoteClient(XmlNode xml)
    {
      if (xml == null)
        return;
      XmlDocument ownerDocument = xml.OwnerDocument;
      XmlNode element = ownerDocument.CreateElement("SYSLOG_REMOTE");
      XmlAttribute attribute1 = ownerDocument.CreateAttribute("IsEnabled");
      attribute1.Value = DataHelper.ParamBoolean(this.IsSYSLOGClientEnabled);
      element.Attributes.Append(attribute1);
      XmlAttribute attribute2 = ownerDocument.CreateAttribute("IsAuthEnabled");
      attribute2.Value = DataHelper.ParamBoolean(this.IsSYSLOGClientAuthEnabled);
      element.Attributes.Append(attribute2);
      XmlAttribute attribute3 = ownerDocument.CreateAttribute("ServerPort");
      attribute3.Value = DataHelper.ParamDecimal(this.SYSLOGClientRemoteServerPort);
      element.Attributes.Append(attribute3);
      if (this.SYSLOGClientRemoteServerName != null)
      {
        XmlAttribute attribute4 = ownerDocument.CreateAttribute("ServerName");
        attribute4.Value = this.SYSLOGClientRemoteServerName;
        element.Attributes.Append(attribute4);
      }
      if (this.SYSLOGClientRemoteServerUser != null)
      {
        XmlAttribute attribute4 = ownerDocument.CreateAttribute("ServerUser");
        attribute4.Value = this.SYSLOGClientRemoteServerUser;
        element.Attributes.Append(attribute4);
      }
      if (this.SYSLOGClientRemoteServerPass != null)
      {
        XmlAttribute attribute4 = ownerDocument.CreateAttribute("ServerPass");
        attribute4.Value = this.SYSLOGClientRemoteServerPass;
        element.Attributes.Append(attribute4);
      }
      xml.AppendChild(element);
    }

    /// <summary>
    /// Reads the first DDNS element. ServerId keeps -1 unless a value is saved.
    /// </summary>
    private void readXmlDDnsClient(XmlNode xml)
    {
      if (xml == null)
        return;
      // Takes the first DDNS element below the node. When there is none, every DDNS field keeps
      // its value.
      XmlNodeList elementsByTagName = ((XmlElement) xml).GetElementsByTagName("DDNS");
      if (elementsByTagName == null || elementsByTagName[0] == null)
        return;
      XmlElement root = elementsByTagName[0] as XmlElement;
      XmlAttribute attribute1 = root.Attributes["IsEnabled"];
      if (attribute1 != null)
        this.IsDDNSClientEnabled = DataHelper.ParseBoolean(attribute1.Value);
      XmlAttribute attribute2 = root.Attributes["IsInfoEnabled"];
      if (attribute2 != null)
        this.IsDDNSClientInfoEnabled = DataHelper.ParseBoolean(attribute2.Value);
      XmlAttribute attribute3 = root.Attributes["IsOpcEnabled"];
      if (attribute3 != null)
        this.IsDDNSClientOpcEnabled = DataHelper.ParseBoolean(attribute3.Value);
      XmlAttribute attribute4 = root.Attributes["IsGetEnabled"];
      if (attribute4 != null)
        this.IsDDNSClientGetEnabled = DataHelper.ParseBoolean(attribute4.Value);
      XmlAttribute attribute5 = root.Attributes["IsSSLEnabled"];
      if (attribute5 != null)
        this.IsDDNSClientSSLEnabled = DataHelper.ParseBoolean(attribute5.Value);
      XmlAttribute attribute6 = root.Attributes["IsAuthEnabled"];
      if (attribute6 != null)
        this.IsDDNSClientAuthEnabled = DataHelper.ParseBoolean(attribute6.Value);
      // ServerId is signed, so -1 round-trips through ParamS32 and ParseS32.
      XmlAttribute attribute7 = root.Attributes["ServerId"];
      if (attribute7 != null && attribute7.Value != null)
        this.DDNSClientServerId = DataHelper.ParseS32(attribute7.Value);
      XmlAttribute attribute8 = root.Attributes["QueryString"];
      if (attribute8 != null)
        this.DDNSClientQueryString = attribute8.Value;
      XmlAttribute attribute9 = root.Attributes["HostName"];
      if (attribute9 != null)
        this.DDNSClientHostName = attribute9.Value;
      // The DDNS port uses the attribute name RemoteServerPort, while syslog and SMTP use
      // ServerPort.
      XmlAttribute attribute10 = root.Attributes["RemoteServerPort"];
      if (attribute10 != null && attribute10.Value != null)
        this.DDNSClientRemoteServerPort = DataHelper.ParseDecimal(attribute10.Value);
      XmlAttribute attribute11 = root.Attributes["RemoteServerName"];
      if (attribute11 != null)
        this.DDNSClientRemoteServerName = attribute11.Value;
      XmlAttribute attribute12 = root.Attributes["RemoteServerUser"];
      if (attribute12 != null)
        this.DDNSClientRemoteServerUser = attribute12.Value;
      XmlAttribute attribute13 = root.Attributes["RemoteServerPass"];
      if (attribute13 == null)
        return;
      // The password is copied only when the attribute exists, so a file without it keeps the
      // earlier value.
      this.DDNSClientRemoteServerPass = attribute13.Value;
    }

    /// <summary>
    /// Writes six flags, ServerId and the port on every save, and the four DDNS strings only when
    /// they are non-null.
    /// </summary>
    private void writeXmlDDnsClient(XmlNode xml)
    {
      if (xml == null)
        return;
      XmlDocument ownerDocument = xml.OwnerDocument;
      XmlNode element = ownerDocument.CreateElement("DDNS");
      XmlAttribute attribute1 = ownerDocument.CreateAttribute("IsEnabled");
      attribute1.Value = DataHelper.ParamBoolean(this.IsDDNSClientEnabled);
      element.Attributes.Append(attribute1);
      XmlAttribute attribute2 = ownerDocument.CreateAttribute("IsInfoEnabled");
      attribute2.Value = DataHelper.ParamBoolean(this.IsDDNSClientInfoEnabled);
      element.Attributes.Append(attribute2);
      XmlAttribute attribute3 = ownerDocument.CreateAttribute("IsOpcEnabled");
      attribute3.Value = DataHelper.ParamBoolean(this.IsDDNSClientOpcEnabled);
      element.Attributes.Append(attribute3);
      XmlAttribute attribute4 = ownerDocument.CreateAttribute("IsGetEnabled");
      attribute4.Value = DataHelper.ParamBoolean(this.IsDDNSClientGetEnabled);
      element.Attributes.Append(attribute4);
      XmlAttribute attribute5 = ownerDocument.CreateAttribute("IsSSLEnabled");
      attribute5.Value = DataHelper.ParamBoolean(this.IsDDNSClientSSLEnabled);
      element.Attributes.Append(attribute5);
      XmlAttribute attribute6 = ownerDocument.CreateAttribute("IsAuthEnabled");
      attribute6.Value = DataHelper.ParamBoolean(this.IsDDNSClientAuthEnabled);
      element.Attributes.Append(attribute6);
      XmlAttribute attribute7 = ownerDocument.CreateAttribute("ServerId");
      attribute7.Value = DataHelper.ParamS32(this.DDNSClientServerId);
      element.Attributes.Append(attribute7);
      if (this.DDNSClientQueryString != null)
      {
        XmlAttribute attribute8 = ownerDocument.CreateAttribute("QueryString");
        attribute8.Value = this.DDNSClientQueryString;
        element.Attributes.Append(attribute8);
      }
      if (this.DDNSClientHostName != null)
      {
        XmlAttribute attribute8 = ownerDocument.CreateAttribute("HostName");
        attribute8.Value = this.DDNSClientHostName;
        element.Attributes.Append(attribute8);
      }
      // The port is placed between the host name and the server strings. The reader looks
      // attributes up by name, so their order in the element does not matter.
      XmlAttribute attribute9 = ownerDocument.CreateAttribute("RemoteServerPort");
      attribute9.Value = DataHelper.ParamDecimal(this.DDNSClientRemoteServerPort);
      element.Attributes.Append(attribute9);
      if (this.DDNSClientRemoteServerName != null)
      {
        XmlAttribute attribute8 = ownerDocument.CreateAttribute("RemoteServerName");
        attribute8.Value = this.DDNSClientRemoteServerName;
        element.Attributes.Append(attribute8);
      }
      if (this.DDNSClientRemoteServerUser != null)
      {
        XmlAttribute attribute8 = ownerDocument.CreateAttribute("RemoteServerUser");
        attribute8.Value = this.DDNSClientRemoteServerUser;
        element.Attributes.Append(attribute8);
      }
      if (this.DDNSClientRemoteServerPass != null)
      {
        XmlAttribute attribute8 = ownerDocument.CreateAttribute("RemoteServerPass");
        attribute8.Value = this.DDNSClientRemoteServerPass;
        element.Attributes.Append(attribute8);
      }
      xml.AppendChild(element);
    }

    /// <summary>
    /// Reads the first SMTP_REMOTE element. SMTP_MOBILE is read by a separate method into separate
    /// fields.
    /// </summary>
    private void readXmlSmtpRemoteClient(XmlNode xml)
    {
      if (xml == null)
        return;
      // Takes the first SMTP_REMOTE element. Without one, the remote SMTP fields keep their
      // values.
      XmlNodeList elementsByTagName = ((XmlElement) xml).GetElementsByTagName("SMTP_REMOTE");
      if (elementsByTagName == null || elementsByTagName[0] == null)
        return;
      XmlElement root = elementsByTagName[0] as XmlElement;
      XmlAttribute attribute1 = root.Attributes["IsEnabled"];
      if (attribute1 != null)
        this.IsSMTPClientRemoteEnabled = DataHelper.ParseBoolean(attribute1.Value);
      XmlAttribute attribute2 = root.Attributes["IsMessageEnabled"];
      if (attribute2 != null)
        this.IsSMTPClientRemoteMessageEnabled = DataHelper.ParseBoolean(attribute2.Value);
      XmlAttribute attribute3 = root.Attributes["IsReportEnabled"];
      if (attribute3 != null)
        this.IsSMTPClientRemoteReportEnabled = DataHelper.ParseBoolean(attribute3.Value);
      XmlAttribute attribute4 = root.Attributes["IsSSLEnabled"];
      if (attribute4 != null)
        this.IsSMTPClientRemoteSSLEnabled = DataHelper.ParseBoolean(attribute4.Value);
      XmlAttribute attribute5 = root.Attributes["IsAuthEnabled"];
      if (attribute5 != null)
        this.IsSMTPClientRemoteAuthEnabled = DataHelper.ParseBoolean(attribute5.Value);
      XmlAttribute attribute6 = root.Attributes["ServerPort"];
      // A present port attribute replaces the port, and empty text is handed to ParseDecimal
      // unchanged.
      if (attribute6 != null && attribute6.Value != null)
        this.SMTPClientRemoteServerPort = DataHelper.ParseDecimal(attribute6.Value);
      // ServerName is preferred, with ServerAddress as the older fallback.
      XmlAttribute attribute7 = root.Attributes["ServerName"];
      if (attribute7 != null)
      {
        this.SMTPClientRemoteServerName = attribute7.Value;
      }
      else
      {
        XmlAttribute attribute8 = root.Attributes["ServerAddress"];
        if (attribute8 != null)
          this.SMTPClientRemoteServerName = attribute8.Value;
      }
      XmlAttribute attribute9 = root.Attributes["ServerUser"];
      if (attribute9 != null)
        this.SMTPClientRemoteServerUser = attribute9.Value;
      XmlAttribute attribute10 = root.Attributes["ServerPass"];
      if (attribute10 == null)
        return;
      // The stored password text is copied only when the attribute is present.
      this.SMTPClientRemoteServerPass = attribute10.Value;
    }

    /// <summary>
    /// Mirrors the reader: five flags and the port are written on every save, and ServerName, not
    /// ServerAddress, carries the server name.
    /// </summary>
    private void writeXmlSmtpRemoteClient(XmlNode xml)
    {
      if (xml == null)
        return;
      XmlDocument ownerDocument = xml.OwnerDocument;
      XmlNode element = ownerDocument.CreateElement("SMTP_REMOTE");
      XmlAttribute attribute1 = ownerDocument.CreateAttribute("IsEnabled");
      attribute1.Value = DataHelper.ParamBoolean(this.IsSMTPClientRemoteEnabled);
      element.Attributes.Append(attribute1);
      XmlAttribute attribute2 = ownerDocument.CreateAttribute("IsMessageEnabled");
      attribute2.Value = DataHelper.ParamBoolean(this.IsSMTPClientRemoteMessageEnabled);
      element.Attributes.Append(attribute2);
      XmlAttribute attribute3 = ownerDocument.CreateAttribute("IsReportEnabled");
      attribute3.Value = DataHelper.ParamBoolean(this.IsSMTPClientRemoteReportEnabled);
      element.Attributes.Append(attribute3);
      XmlAttribute attribute4 = ownerDocument.CreateAttribute("IsSSLEnabled");
      attribute4.Value = DataHelper.ParamBoolean(this.IsSMTPClientRemoteSSLEnabled);
      element.Attributes.Append(attribute4);
      XmlAttribute attribute5 = ownerDocument.CreateAttribute("IsAuthEnabled");
      attribute5.Value = DataHelper.ParamBoolean(this.IsSMTPClientRemoteAuthEnabled);
      element.Attributes.Append(attribute5);
      XmlAttribute attribute6 = ownerDocument.CreateAttribute("ServerPort");
      attribute6.Value = DataHelper.ParamDecimal(this.SMTPClientRemoteServerPort);
      element.Attributes.Append(attribute6);
      if (this.SMTPClientRemoteServerName != null)
      {
        XmlAttribute attribute7 = ownerDocument.CreateAttribute("ServerName");
        attribute7.Value = this.SMTPClientRemoteServerName;
        element.Attributes.Append(attribute7);
      }
      if (this.SMTPClientRemoteServerUser != null)
      {
        XmlAttribute attribute7 = ownerDocument.CreateAttribute("ServerUser");
        attribute7.Value = this.SMTPClientRemoteServerUser;
        element.Attributes.Append(attribute7);
      }
      if (this.SMTPClientRemoteServerPass != null)
      {
        XmlAttribute attribute7 = ownerDocument.CreateAttribute("ServerPass");
        attribute7.Value = this.SMTPClientRemoteServerPass;
        element.Attributes.Append(attribute7);
      }
      xml.AppendChild(element);
    }

    /// <summary>
    /// Uses the same attribute names and fallbacks as SMTP_REMOTE but fills the mobile fields, so
    /// the two clients never share values.
    /// </summary>
    private void readXmlSmtpMobileClient(XmlNode xml)
    {
      if (xml == null)
        return;
      // Takes the first SMTP_MOBILE element below the node. When it is missing, the mobile SMTP
      // fields are left as they are.
      XmlNodeList elementsByTagName = ((XmlElement) xml).GetElementsByTagName("SMTP_MOBILE");
      if (elementsByTagName == null || elementsByTagName[0] == null)
        return;
      XmlElement root = elementsByTagName[0] as XmlElement;
      XmlAttribute attribute1 = root.Attributes["IsEnabled"];
      if (attribute1 != null)
        this.IsSMTPClientMobileEnabled = DataHelper.ParseBoolean(attribute1.Value);
      XmlAttribute attribute2 = root.Attributes["IsMessageEnabled"];
      if (attribute2 != null)
        this.IsSMTPClientMobileMessageEnabled = DataHelper.ParseBoolean(attribute2.Value);
      XmlAttribute attribute3 = root.Attributes["IsReportEnabled"];
      if (attribute3 != null)
        this.IsSMTPClientMobileReportEnabled = DataHelper.ParseBoolean(attribute3.Value);
      XmlAttribute attribute4 = root.Attributes["IsSSLEnabled"];
      if (attribute4 != null)
        this.IsSMTPClientMobileSSLEnabled = DataHelper.ParseBoolean(attribute4.Value);
      XmlAttribute attribute5 = root.Attributes["IsAuthEnabled"];
      if (attribute5 != null)
        this.IsSMTPClientMobileAuthEnabled = DataHelper.ParseBoolean(attribute5.Value);
      XmlAttribute attribute6 = root.Attributes["ServerPort"];
      // A present port attribute replaces the mobile port, and empty text goes to ParseDecimal
      // unchanged.
      if (attribute6 != null && attribute6.Value != null)
        this.SMTPClientMobileServerPort = DataHelper.ParseDecimal(attribute6.Value);
      // ServerName is preferred, with ServerAddress as the older fallback.
      XmlAttribute attribute7 = root.Attributes["ServerName"];
      if (attribute7 != null)
      {
        this.SMTPClientMobileServerName = attribute7.Value;
      }
      else
      {
        XmlAttribute attribute8 = root.Attributes["ServerAddress"];
        if (attribute8 != null)
          this.SMTPClientMobileServerName = attribute8.Value;
      }
      XmlAttribute attribute9 = root.Attributes["ServerUser"];
      if (attribute9 != null)
        this.SMTPClientMobileServerUser = attribute9.Value;
      XmlAttribute attribute10 = root.Attributes["ServerPass"];
      if (attribute10 == null)
        return;
      this.SMTPClientMobileServerPass = attribute10.Value;
    }

    /// <summary>
    /// Writes SMTP_MOBILE with the same layout as SMTP_REMOTE, taking the mobile fields.
    /// </summary>
    private void writeXmlSmtpMobileClient(XmlNode xml)
    {
      if (xml == null)
        return;
      XmlDocument ownerDocument = xml.OwnerDocument;
      XmlNode element = ownerDocument.CreateElement("SMTP_MOBILE");
      XmlAttribute attribute1 = ownerDocument.CreateAttribute("IsEnabled");
      attribute1.Value = DataHelper.ParamBoolean(this.IsSMTPClientMobileEnabled);
      element.Attributes.Append(attribute1);
      XmlAttribute attribute2 = ownerDocument.CreateAttribute("IsMessageEnabled");
      attribute2.Value = DataHelper.ParamBoolean(this.IsSMTPClientMobileMessageEnabled);
      element.Attributes.Append(attribute2);
      XmlAttribute attribute3 = ownerDocument.CreateAttribute("IsReportEnabled");
      attribute3.Value = DataHelper.ParamBoolean(this.IsSMTPClientMobileReportEnabled);
      element.Attributes.Append(attribute3);
      XmlAttribute attribute4 = ownerDocument.CreateAttribute("IsSSLEnabled");
      attribute4.Value = DataHelper.ParamBoolean(this.IsSMTPClientMobileSSLEnabled);
      element.Attributes.Append(attribute4);
      XmlAttribute attribute5 = ownerDocument.CreateAttribute("IsAuthEnabled");
      attribute5.Value = DataHelper.ParamBoolean(this.IsSMTPClientMobileAuthEnabled);
      element.Attributes.Append(attribute5);
      XmlAttribute attribute6 = ownerDocument.CreateAttribute("ServerPort");
      attribute6.Value = DataHelper.ParamDecimal(this.SMTPClientMobileServerPort);
      element.Attributes.Append(attribute6);
      if (this.SMTPClientMobileServerName != null)
      {
        XmlAttribute attribute7 = ownerDocument.CreateAttribute("ServerName");
        attribute7.Value = this.SMTPClientMobileServerName;
        element.Attributes.Append(attribute7);
      }
      if (this.SMTPClientMobileServerUser != null)
      {
        XmlAttribute attribute7 = ownerDocument.CreateAttribute("ServerUser");
        attribute7.Value = this.SMTPClientMobileServerUser;
        element.Attributes.Append(attribute7);
      }
      if (this.SMTPClientMobileServerPass != null)
      {
        XmlAttribute attribute7 = ownerDocument.CreateAttribute("ServerPass");
        attribute7.Value = this.SMTPClientMobileServerPass;
        element.Attributes.Append(attribute7);
      }
      xml.AppendChild(element);
    }

    /// <summary>
    /// Reads the first FTP element. The attribute names carry a Remote prefix, unlike SMTP and
    /// syslog.
    /// </summary>
    private void readXmlFtpClient(XmlNode xml)
    {
      if (xml == null)
        return;
      // Takes the first FTP element below the node. When there is none, every FTP field keeps its
      // value.
      XmlNodeList elementsByTagName = ((XmlElement) xml).GetElementsByTagName("FTP");
      if (elementsByTagName == null || elementsByTagName[0] == null)
        return;
      XmlElement root = elementsByTagName[0] as XmlElement;
      XmlAttribute attribute1 = root.Attributes["IsEnabled"];
      if (attribute1 != null)
        this.IsFTPClientEnabled = DataHelper.ParseBoolean(attribute1.Value);
      XmlAttribute attribute2 = root.Attributes["IsUploadEnabled"];
      if (attribute2 != null)
        this.IsFTPClientUploadEnabled = DataHelper.ParseBoolean(attribute2.Value);
      XmlAttribute attribute3 = root.Attributes["IsDownloadEnabled"];
      if (attribute3 != null)
        this.IsFTPClientDownloadEnabled = DataHelper.ParseBoolean(attribute3.Value);
      XmlAttribute attribute4 = root.Attributes["IsAppendEnabled"];
      if (attribute4 != null)
        this.IsFTPClientAppendEnabled = DataHelper.ParseBoolean(attribute4.Value);
      XmlAttribute attribute5 = root.Attributes["IsPassiveModeEnabled"];
      if (attribute5 != null)
        this.IsFTPClientPassiveModeEnabled = DataHelper.ParseBoolean(attribute5.Value);
      XmlAttribute attribute6 = root.Attributes["IsAuthEnabled"];
      if (attribute6 != null)
        this.IsFTPClientAuthEnabled = DataHelper.ParseBoolean(attribute6.Value);
      // Each folder flag is read separately, so a file can set several of them at once.
      XmlAttribute attribute7 = root.Attributes["IsFolderIMEI"];
      if (attribute7 != null)
        this.IsFTPClientFolderIMEI = DataHelper.ParseBoolean(attribute7.Value);
      XmlAttribute attribute8 = root.Attributes["IsFolderMAC"];
      if (attribute8 != null)
        this.IsFTPClientFolderMAC = DataHelper.ParseBoolean(attribute8.Value);
      XmlAttribute attribute9 = root.Attributes["IsFolderRTU"];
      if (attribute9 != null)
        this.IsFTPClientFolderRTU = DataHelper.ParseBoolean(attribute9.Value);
      XmlAttribute attribute10 = root.Attributes["IsFolderAPPNAME"];
      if (attribute10 != null)
        this.IsFTPClientFolderAPPNAME = DataHelper.ParseBoolean(attribute10.Value);
      XmlAttribute attribute11 = root.Attributes["IsSSLEnabled"];
      if (attribute11 != null)
        this.IsFTPClientSSLEnabled = DataHelper.ParseBoolean(attribute11.Value);
      // The upload and download paths are copied as they are when present, and a missing attribute
      // keeps the earlier path.
      XmlAttribute attribute12 = root.Attributes["UploadPath"];
      if (attribute12 != null)
        this.FTPUploadPath = attribute12.Value;
      XmlAttribute attribute13 = root.Attributes["DownloadPath"];
      if (attribute13 != null)
        this.FTPDownloadPath = attribute13.Value;
      XmlAttribute attribute14 = root.Attributes["RemoteServerPort"];
      // The FTP port uses RemoteServerPort, and empty text is passed to ParseDecimal unchanged.
      if (attribute14 != null && attribute14.Value != null)
        this.FTPClientRemoteServerPort = DataHelper.ParseDecimal(attribute14.Value);
      // RemoteServerName is preferred, with RemoteServerAddress as the older fallback.
      XmlAttribute attribute15 = root.Attributes["RemoteServerName"];
      if (attribute15 != null)
      {
        this.FTPClientRemoteServerName = attribute15.Value;
      }
      else
      {
        XmlAttribute attribute16 = root.Attributes["RemoteServerAddress"];
        if (attribute16 != null)
          this.FTPClientRemoteServerName = attribute16.Value;
      }
      XmlAttribute attribute17 = root.Attributes["RemoteServerUser"];
      if (attribute17 != null)
        this.FTPClientRemoteServerUser = attribute17.Value;
      XmlAttribute attribute18 = root.Attributes["RemoteServerPass"];
      if (attribute18 == null)
        return;
      this.FTPClientRemoteServerPass = attribute18.Value;
    }

    /// <summary>
    /// Writes all eleven flags and the port on every save. The paths and server strings are written
    /// only when non-null, and the name goes out as RemoteServerName.
    /// </summary>
    private void writeXmlFtpClient(XmlNode xml)
    {
      if (xml == null)
        return;
      XmlDocument ownerDocument = xml.OwnerDocument;
      XmlNode element = ownerDocument.CreateElement("FTP");
      XmlAttribute attribute1 = ownerDocument.CreateAttribute("IsEnabled");
      attribute1.Value = DataHelper.ParamBoolean(this.IsFTPClientEnabled);
      element.Attributes.Append(attribute1);
      XmlAttribute attribute2 = ownerDocument.CreateAttribute("IsUploadEnabled");
      attribute2.Value = DataHelper.ParamBoolean(this.IsFTPClientUploadEnabled);
      element.Attributes.Append(attribute2);
      XmlAttribute attribute3 = ownerDocument.CreateAttribute("IsDownloadEnabled");
      attribute3.Value = DataHelper.ParamBoolean(this.IsFTPClientDownloadEnabled);
      element.Attributes.Append(attribute3);
      XmlAttribute attribute4 = ownerDocument.CreateAttribute("IsAppendEnabled");
      attribute4.Value = DataHelper.ParamBoolean(this.IsFTPClientAppendEnabled);
      element.Attributes.Append(attribute4);
      XmlAttribute attribute5 = ownerDocument.CreateAttribute("IsPassiveModeEnabled");
      attribute5.Value = DataHelper.ParamBoolean(this.IsFTPClientPassiveModeEnabled);
      element.Attributes.Append(attribute5);
      XmlAttribute attribute6 = ownerDocument.CreateAttribute("IsAuthEnabled");
      attribute6.Value = DataHelper.ParamBoolean(this.IsFTPClientAuthEnabled);
      element.Attributes.Append(attribute6);
      XmlAttribute attribute7 = ownerDocument.CreateAttribute("IsFolderIMEI");
      attribute7.Value = DataHelper.ParamBoolean(this.IsFTPClientFolderIMEI);
      element.Attributes.Append(attribute7);
      XmlAttribute attribute8 = ownerDocument.CreateAttribute("IsFolderMAC");
      attribute8.Value = DataHelper.ParamBoolean(this.IsFTPClientFolderMAC);
      element.Attributes.Append(attribute8);
      XmlAttribute attribute9 = ownerDocument.CreateAttribute("IsFolderRTU");
      attribute9.Value = DataHelper.ParamBoolean(this.IsFTPClientFolderRTU);
      element.Attributes.Append(attribute9);
      XmlAttribute attribute10 = ownerDocument.CreateAttribute("IsFolderAPPNAME");
      attribute10.Value = DataHelper.ParamBoolean(this.IsFTPClientFolderAPPNAME);
      element.Attributes.Append(attribute10);
      XmlAttribute attribute11 = ownerDocument.CreateAttribute("IsSSLEnabled");
      attribute11.Value = DataHelper.ParamBoolean(this.IsFTPClientSSLEnabled);
      element.Attributes.Append(attribute11);
      if (this.FTPUploadPath != null)
      {
        XmlAttribute attribute12 = ownerDocument.CreateAttribute("UploadPath");
        attribute12.Value = this.FTPUploadPath;
        element.Attributes.Append(attribute12);
      }
      if (this.FTPDownloadPath != null)
      {
        XmlAttribute attribute13 = ownerDocument.CreateAttribute("DownloadPath");
        attribute13.Value = this.FTPDownloadPath;
        element.Attributes.Append(attribute13);
      }
      // The port is written even when it is 0, for example after Clear.
      XmlAttribute attribute12_1 = ownerDocument.CreateAttribute("RemoteServerPort");
      attribute12_1.Value = DataHelper.ParamDecimal(this.FTPClientRemoteServerPort);
      element.Attributes.Append(attribute12_1);
      if (this.FTPClientRemoteServerName != null)
      {
        XmlAttribute attribute13 = ownerDocument.CreateAttribute("RemoteServerName");
        attribute13.Value = this.FTPClientRemoteServerName;
        element.Attributes.Append(attribute13);
      }
      if (this.FTPClientRemoteServerUser != null)
      {
        XmlAttribute attribute13 = ownerDocument.CreateAttribute("RemoteServerUser");
        attribute13.Value = this.FTPClientRemoteServerUser;
        element.Attributes.Append(attribute13);
      }
      if (this.FTPClientRemoteServerPass != null)
      {
        XmlAttribute attribute13 = ownerDocument.CreateAttribute("RemoteServerPass");
        attribute13.Value = this.FTPClientRemoteServerPass;
        element.Attributes.Append(attribute13);
      }
      xml.AppendChild(element);
    }

    /// <summary>
    /// Reads the first HTTP element, including the HTTP option flags and, for older files, a
    /// platform override.
    /// </summary>
    private void readXmlHttpClient(XmlNode xml)
    {
      if (xml == null)
        return;
      // Takes the first HTTP element below the node. Without it, neither the HTTP options nor the
      // HTTP platform fallback are applied.
      XmlNodeList elementsByTagName = ((XmlElement) xml).GetElementsByTagName("HTTP");
      if (elementsByTagName == null || elementsByTagName[0] == null)
        return;
      XmlElement root = elementsByTagName[0] as XmlElement;
      XmlAttribute attribute1 = root.Attributes["IsEnabled"];
      if (attribute1 != null)
        this.IsHTTPClientEnabled = DataHelper.ParseBoolean(attribute1.Value);
      // A missing option attribute copies the general option already read from the root. This
      // relies on ReadFromXml reading the root first.
      XmlAttribute attribute2 = root.Attributes["OptionMobile"];
      if (attribute2 != null)
        this.OptionMobileHTTPClient = DataHelper.ParseBoolean(attribute2.Value);
      else
        this.OptionMobileHTTPClient = this.OptionMobileClient;
      XmlAttribute attribute3 = root.Attributes["OptionRemote"];
      if (attribute3 != null)
        this.OptionRemoteHTTPClient = DataHelper.ParseBoolean(attribute3.Value);
      else
        this.OptionRemoteHTTPClient = this.OptionRemoteClient;
      // When IsCloudBox is present, CloudPlatform is never consulted. A true value forces
      // CLOUDBOX, and a false value leaves the platform unchanged.
      XmlAttribute attribute4 = root.Attributes["IsCloudBox"];
      if (attribute4 != null)
      {
        if (DataHelper.ParseBoolean(attribute4.Value))
          this._platform = CloudPlatform.CLOUDBOX;
      }
      else
      {
        // CloudPlatform text is parsed the same way as the root Platform attribute, and empty text
        // is skipped so the current platform stays.
        XmlAttribute attribute5 = root.Attributes["CloudPlatform"];
        if (attribute5 != null && attribute5.Value != null && attribute5.Value != string.Empty)
          this._platform = DataHelper.ParseCloudClientPlatform(attribute5.Value);
      }
      // Each HTTP flag changes only when its own attribute exists.
      XmlAttribute attribute6 = root.Attributes["IsGetEnabled"];
      if (attribute6 != null)
        this.IsHTTPClientGetEnabled = DataHelper.ParseBoolean(attribute6.Value);
      XmlAttribute attribute7 = root.Attributes["IsPostEnabled"];
      if (attribute7 != null)
        this.IsHTTPClientPostEnabled = DataHelper.ParseBoolean(attribute7.Value);
      XmlAttribute attribute8 = root.Attributes["IsRndEnabled"];
      if (attribute8 != null)
        this.IsHTTPClientRndEnabled = DataHelper.ParseBoolean(attribute8.Value);
      XmlAttribute attribute9 = root.Attributes["IsPathAPPNAME"];
      if (attribute9 != null)
        this.IsHTTPClientPathAPPNAME = DataHelper.ParseBoolean(attribute9.Value);
      XmlAttribute attribute10 = root.Attributes["IsPathIMEI"];
      if (attribute10 != null)
        this.IsHTTPClientPathIMEI = DataHelper.ParseBoolean(attribute10.Value);
      XmlAttribute attribute11 = root.Attributes["IsPathMAC"];
      if (attribute11 != null)
        this.IsHTTPClientPathMAC = DataHelper.ParseBoolean(attribute11.Value);
      XmlAttribute attribute12 = root.Attributes["IsPathRTU"];
      if (attribute12 != null)
        this.IsHTTPClientPathRTU = DataHelper.ParseBoolean(attribute12.Value);
      XmlAttribute attribute13 = root.Attributes["IsSSLEnabled"];
      if (attribute13 != null)
        this.IsHTTPClientSSLEnabled = DataHelper.ParseBoolean(attribute13.Value);
      XmlAttribute attribute14 = root.Attributes["IsTLSCertificateEnabled"];
      if (attribute14 != null)
        this.IsHTTPClientTLSCertificateEnabled = DataHelper.ParseBoolean(attribute14.Value);
      // Each of the three ports is replaced only by its own attribute, so a file with only
      // RemoteServerPort leaves the POST and GET ports as they were.
      XmlAttribute attribute15 = root.Attributes["RemoteServerPort"];
      if (attribute15 != null && attribute15.Value != null)
        this.HTTPClientRemoteServerPort = DataHelper.ParseDecimal(attribute15.Value);
      XmlAttribute attribute16 = root.Attributes["RemotePostPort"];
      if (attribute16 != null && attribute16.Value != null)
        this.HTTPClientRemotePostPort = DataHelper.ParseDecimal(attribute16.Value);
      XmlAttribute attribute17 = root.Attributes["RemoteGetPort"];
      if (attribute17 != null && attribute17.Value != null)
        this.HTTPClientRemoteGetPort = DataHelper.ParseDecimal(attribute17.Value);
      // The combined RemoteServerAddress form takes priority. When it is present, the separate
      // name and path attributes below are ignored, even if they also exist.
      XmlAttribute attribute18 = root.Attributes["RemoteServerAddress"];
      if (attribute18 != null)
      {
        // An empty combined address sets nothing and also skips the separate attributes.
        if (attribute18.Value != null && attribute18.Value != string.Empty)
        {
          // The address is split at the first "/". For "srv/data/in", the name is "srv" and the
          // POST file path is "/data/in", with the slash kept.
          int separator = attribute18.Value.IndexOf("/");
          // With no slash, as in "srv", the whole text becomes the name and the POST file path
          // keeps its previous value. A leading slash, as in "/in", gives an empty name and the
          // path "/in".
          if (separator >= 0)
          {
            this.HTTPClientRemoteServerName = attribute18.Value.Substring(0, separator);
            this.HTTPClientRemotePostFilePath = attribute18.Value.Substring(separator);
          }
          else
            this.HTTPClientRemoteServerName = attribute18.Value;
        }
      }
      else
      {
        // In the separate form, each attribute replaces only its own field, and a missing one
        // keeps the earlier value.
        XmlAttribute attribute5 = root.Attributes["RemoteServerName"];
        if (attribute5 != null)
          this.HTTPClientRemoteServerName = attribute5.Value;
        // RemotePostCgiPath is preferred, with RemotePostPath as the older name.
        XmlAttribute attribute19 = root.Attributes["RemotePostCgiPath"];
        if (attribute19 != null)
        {
          this.HTTPClientRemotePostCgiPath = attribute19.Value;
        }
        else
        {
          XmlAttribute attribute20 = root.Attributes["RemotePostPath"];
          if (attribute20 != null)
            this.HTTPClientRemotePostCgiPath = attribute20.Value;
        }
        // RemotePostFilePath has no older alternative name.
        XmlAttribute attribute21 = root.Attributes["RemotePostFilePath"];
        if (attribute21 != null)
          this.HTTPClientRemotePostFilePath = attribute21.Value;
        // RemoteGetPath is checked before RemoteGetFilePath, although only RemoteGetFilePath is
        // written. If a file has both, RemoteGetPath wins.
        XmlAttribute attribute22 = root.Attributes["RemoteGetPath"];
        if (attribute22 != null)
        {
          this.HTTPClientRemoteGetFilePath = attribute22.Value;
        }
        else
        {
          XmlAttribute attribute23 = root.Attributes["RemoteGetFilePath"];
          if (attribute23 != null)
            this.HTTPClientRemoteGetFilePath = attribute23.Value;
        }
      }
    }

    /// <summary>
    /// Saves the HTTP section. The server name and paths are written as separate attributes, never
    /// in the combined address form.
    /// </summary>
    private void writeXmlHttpClient(XmlNode xml)
    {
      // A null parent writes no HTTP element.
      if (xml == null)
        return;
      XmlDocument ownerDocument = xml.OwnerDocument;
      XmlNode element = ownerDocument.CreateElement("HTTP");
      XmlAttribute attribute1 = ownerDocument.CreateAttribute("IsEnabled");
      attribute1.Value = DataHelper.ParamBoolean(this.IsHTTPClientEnabled);
      element.Attributes.Append(attribute1);
      // The HTTP options are written here as well as the root ones. A later read therefore takes
      // these values and skips the fallback to the general options.
      XmlAttribute attribute2 = ownerDocument.CreateAttribute("OptionMobile");
      attribute2.Value = DataHelper.ParamBoolean(this.OptionMobileHTTPClient);
      element.Attributes.Append(attribute2);
      XmlAttribute attribute3 = ownerDocument.CreateAttribute("OptionRemote");
      attribute3.Value = DataHelper.ParamBoolean(this.OptionRemoteHTTPClient);
      element.Attributes.Append(attribute3);
      XmlAttribute attribute4 = ownerDocument.CreateAttribute("IsGetEnabled");
      attribute4.Value = DataHelper.ParamBoolean(this.IsHTTPClientGetEnabled);
      element.Attributes.Append(attribute4);
      XmlAttribute attribute5 = ownerDocument.CreateAttribute("IsPostEnabled");
      attribute5.Value = DataHelper.ParamBoolean(this.IsHTTPClientPostEnabled);
      element.Attributes.Append(attribute5);
      XmlAttribute attribute6 = ownerDocument.CreateAttribute("IsRndEnabled");
      attribute6.Value = DataHelper.ParamBoolean(this.IsHTTPClientRndEnabled);
      element.Attributes.Append(attribute6);
      XmlAttribute attribute7 = ownerDocument.CreateAttribute("IsPathAPPNAME");
      attribute7.Value = DataHelper.ParamBoolean(this.IsHTTPClientPathAPPNAME);
      element.Attributes.Append(attribute7);
      XmlAttribute attribute8 = ownerDocument.CreateAttribute("IsPathIMEI");
      attribute8.Value = DataHelper.ParamBoolean(this.IsHTTPClientPathIMEI);
      element.Attributes.Append(attribute8);
      XmlAttribute attribute9 = ownerDocument.CreateAttribute("IsPathMAC");
      attribute9.Value = DataHelper.ParamBoolean(this.IsHTTPClientPathMAC);
      element.Attributes.Append(attribute9);
      XmlAttribute attribute10 = ownerDocument.CreateAttribute("IsPathRTU");
      attribute10.Value = DataHelper.ParamBoolean(this.IsHTTPClientPathRTU);
      element.Attributes.Append(attribute10);
      XmlAttribute attribute11 = ownerDocument.CreateAttribute("IsSSLEnabled");
      attribute11.Value = DataHelper.ParamBoolean(this.IsHTTPClientSSLEnabled);
      element.Attributes.Append(attribute11);
      XmlAttribute attribute12 = ownerDocument.CreateAttribute("IsTLSCertificateEnabled");
      attribute12.Value = DataHelper.ParamBoolean(this.IsHTTPClientTLSCertificateEnabled);
      element.Attributes.Append(attribute12);
      // All three ports are written on every save, including 0 after Clear.
      XmlAttribute attribute13 = ownerDocument.CreateAttribute("RemoteServerPort");
      attribute13.Value = DataHelper.ParamDecimal(this.HTTPClientRemoteServerPort);
      element.Attributes.Append(attribute13);
      XmlAttribute attribute14 = ownerDocument.CreateAttribute("RemotePostPort");
      attribute14.Value = DataHelper.ParamDecimal(this.HTTPClientRemotePostPort);
      element.Attributes.Append(attribute14);
      XmlAttribute attribute15 = ownerDocument.CreateAttribute("RemoteGetPort");
      attribute15.Value = DataHelper.ParamDecimal(this.HTTPClientRemoteGetPort);
      element.Attributes.Append(attribute15);
      if (this.HTTPClientRemoteServerName != null)
      {
        XmlAttribute attribute16 = ownerDocument.CreateAttribute("RemoteServerName");
        attribute16.Value = this.HTTPClientRemoteServerName;
        element.Attributes.Append(attribute16);
      }
      if (this.HTTPClientRemotePostCgiPath != null)
      {
        XmlAttribute attribute16 = ownerDocument.CreateAttribute("RemotePostCgiPath");
        attribute16.Value = this.HTTPClientRemotePostCgiPath;
        element.Attributes.Append(attribute16);
      }
      if (this.HTTPClientRemotePostFilePath != null)
      {
        XmlAttribute attribute16 = ownerDocument.CreateAttribute("RemotePostFilePath");
        attribute16.Value = this.HTTPClientRemotePostFilePath;
        element.Attributes.Append(attribute16);
      }
      // Only RemoteGetFilePath is written, so a reloaded file takes the second branch of the
      // get-path fallback.
      if (this.HTTPClientRemoteGetFilePath != null)
      {
        XmlAttribute attribute16 = ownerDocument.CreateAttribute("RemoteGetFilePath");
        attribute16.Value = this.HTTPClientRemoteGetFilePath;
        element.Attributes.Append(attribute16);
      }
      xml.AppendChild(element);
    }

    /// <summary>
    /// Reads the first MQTT element. Option attributes have no fallback to the root options.
    /// </summary>
    private void readXmlMqttClient(XmlNode xml)
    {
      if (xml == null)
        return;
      // Takes the first MQTT element below the node. When there is none, the MQTT fields and
      // options keep their values and the platform is not touched here.
      XmlNodeList elementsByTagName = ((XmlElement) xml).GetElementsByTagName("MQTT");
      if (elementsByTagName == null || elementsByTagName[0] == null)
        return;
      XmlElement root = elementsByTagName[0] as XmlElement;
      XmlAttribute attribute1 = root.Attributes["IsEnabled"];
      if (attribute1 != null)
        this.IsMQTTClientEnabled = DataHelper.ParseBoolean(attribute1.Value);
      XmlAttribute attribute2 = root.Attributes["OptionMobile"];
      // OptionMobile here sets only the MQTT option. When it is absent, OptionMobileMQTTClient
      // keeps its value, which is true on a fresh object.
      if (attribute2 != null)
        this.OptionMobileMQTTClient = DataHelper.ParseBoolean(attribute2.Value);
      XmlAttribute attribute3 = root.Attributes["OptionRemote"];
      if (attribute3 != null)
        this.OptionRemoteMQTTClient = DataHelper.ParseBoolean(attribute3.Value);
      // Same platform rule as HTTP. Because this runs last, an MQTT platform value overrides the
      // root and HTTP ones.
      XmlAttribute attribute4 = root.Attributes["IsCloudBox"];
      if (attribute4 != null)
      {
        if (DataHelper.ParseBoolean(attribute4.Value))
          this._platform = CloudPlatform.CLOUDBOX;
      }
      else
      {
        XmlAttribute attribute5 = root.Attributes["CloudPlatform"];
        if (attribute5 != null && attribute5.Value != null && attribute5.Value != string.Empty)
          this._platform = DataHelper.ParseCloudClientPlatform(attribute5.Value);
      }
      // Each MQTT flag changes only when its own attribute exists.
      XmlAttribute attribute6 = root.Attributes["IsCleanEnabled"];
      if (attribute6 != null)
        this.IsMQTTClientCleanEnabled = DataHelper.ParseBoolean(attribute6.Value);
      XmlAttribute attribute7 = root.Attributes["IsRetainEnabled"];
      if (attribute7 != null)
        this.IsMQTTClientRetainEnabled = DataHelper.ParseBoolean(attribute7.Value);
      XmlAttribute attribute8 = root.Attributes["IsQos1Enabled"];
      if (attribute8 != null)
        this.IsMQTTClientQos1Enabled = DataHelper.ParseBoolean(attribute8.Value);
      XmlAttribute attribute9 = root.Attributes["IsLastWillEnabled"];
      if (attribute9 != null)
        this.IsMQTTClientLastWillEnabled = DataHelper.ParseBoolean(attribute9.Value);
      XmlAttribute attribute10 = root.Attributes["IsSSLEnabled"];
      if (attribute10 != null)
        this.IsMQTTClientSSLEnabled = DataHelper.ParseBoolean(attribute10.Value);
      XmlAttribute attribute11 = root.Attributes["IsTLSCertificateEnabled"];
      if (attribute11 != null)
        this.IsMQTTClientTLSCertificateEnabled = DataHelper.ParseBoolean(attribute11.Value);
      XmlAttribute attribute12 = root.Attributes["IsAuthEnabled"];
      if (attribute12 != null)
        this.IsMQTTClientAuthEnabled = DataHelper.ParseBoolean(attribute12.Value);
      XmlAttribute attribute13 = root.Attributes["IsJsonEnabled"];
      if (attribute13 != null)
        this.IsMQTTClientJsonEnabled = DataHelper.ParseBoolean(attribute13.Value);
      // These prefix flags land in this object's fields, which the topic builders here do not
      // read.
      XmlAttribute attribute14 = root.Attributes["IsTopicPrefix"];
      if (attribute14 != null)
        this.IsMQTTClientTopicPrefix = DataHelper.ParseBoolean(attribute14.Value);
      XmlAttribute attribute15 = root.Attributes["IsTopicPrefixAPP"];
      if (attribute15 != null)
        this.IsMQTTClientTopicPrefixAPP = DataHelper.ParseBoolean(attribute15.Value);
      XmlAttribute attribute16 = root.Attributes["IsTopicPrefixRTU"];
      if (attribute16 != null)
        this.IsMQTTClientTopicPrefixRTU = DataHelper.ParseBoolean(attribute16.Value);
      XmlAttribute attribute17 = root.Attributes["IsTopicPrefixIMEI"];
      if (attribute17 != null)
        this.IsMQTTClientTopicPrefixIMEI = DataHelper.ParseBoolean(attribute17.Value);
      XmlAttribute attribute18 = root.Attributes["IsTopicPrefixMACID"];
      if (attribute18 != null)
        this.IsMQTTClientTopicPrefixMACID = DataHelper.ParseBoolean(attribute18.Value);
      XmlAttribute attribute19 = root.Attributes["IsTopicPrefixICCID"];
      if (attribute19 != null)
        this.IsMQTTClientTopicPrefixICCID = DataHelper.ParseBoolean(attribute19.Value);
      XmlAttribute attribute20 = root.Attributes["IsTopicGETSET"];
      if (attribute20 != null)
        this.IsMQTTClientTopicGETSET = DataHelper.ParseBoolean(attribute20.Value);
      // IsTopicVARLABEL is preferred. IsTopicLABEL is the older name for the same flag.
      XmlAttribute attribute21 = root.Attributes["IsTopicVARLABEL"];
      if (attribute21 != null)
      {
        this.IsMQTTClientTopicVARLABEL = DataHelper.ParseBoolean(attribute21.Value);
      }
      else
      {
        XmlAttribute attribute22 = root.Attributes["IsTopicLABEL"];
        if (attribute22 != null)
          this.IsMQTTClientTopicVARLABEL = DataHelper.ParseBoolean(attribute22.Value);
      }
      XmlAttribute attribute23 = root.Attributes["IsTopicEVCLABEL"];
      if (attribute23 != null)
        this.IsMQTTClientTopicEVCLABEL = DataHelper.ParseBoolean(attribute23.Value);
      XmlAttribute attribute24 = root.Attributes["RemoteServerPort"];
      // A present port replaces the MQTT port, and empty text goes to ParseDecimal unchanged.
      if (attribute24 != null && attribute24.Value != null)
        this.MQTTClientRemoteServerPort = DataHelper.ParseDecimal(attribute24.Value);
      // The attribute names differ from the field names: RetryTimeout, KeepaliveTime and
      // PublishDelay.
      XmlAttribute attribute25 = root.Attributes["RetryTimeout"];
      if (attribute25 != null && attribute25.Value != null)
        this.MQTTClientRetryTimeout100ms = DataHelper.ParseDecimal(attribute25.Value);
      XmlAttribute attribute26 = root.Attributes["KeepaliveTime"];
      if (attribute26 != null && attribute26.Value != null)
        this.MQTTClientKeepaliveSeconds = DataHelper.ParseDecimal(attribute26.Value);
      XmlAttribute attribute27 = root.Attributes["PublishDelay"];
      if (attribute27 != null && attribute27.Value != null)
        this.MQTTClientPublishDelay100ms = DataHelper.ParseDecimal(attribute27.Value);
      // The server strings and paths are copied as they are when present, and a missing attribute
      // keeps the earlier value.
      XmlAttribute attribute28 = root.Attributes["RemoteServerName"];
      if (attribute28 != null)
        this.MQTTClientRemoteServerName = attribute28.Value;
      XmlAttribute attribute29 = root.Attributes["RemoteServerUser"];
      if (attribute29 != null)
        this.MQTTClientRemoteServerUser = attribute29.Value;
      XmlAttribute attribute30 = root.Attributes["RemoteServerPass"];
      if (attribute30 != null)
        this.MQTTClientRemoteServerPass = attribute30.Value;
      XmlAttribute attribute31 = root.Attributes["GetPath"];
      if (attribute31 != null)
        this.MQTTClientGetPath = attribute31.Value;
      XmlAttribute attribute32 = root.Attributes["SetPath"];
      if (attribute32 == null)
        return;
      // The set path is copied only when the attribute is present.
      this.MQTTClientSetPath = attribute32.Value;
    }

    /// <summary>
    /// Saves the MQTT section. The timing attributes carry the raw stored numbers, with no unit
    /// conversion.
    /// </summary>
    private void writeXmlMqttClient(XmlNode xml)
    {
      // A null parent writes no MQTT element.
      if (xml == null)
        return;
      XmlDocument ownerDocument = xml.OwnerDocument;
      XmlNode element = ownerDocument.CreateElement("MQTT");
      XmlAttribute attribute1 = ownerDocument.CreateAttribute("IsEnabled");
      attribute1.Value = DataHelper.ParamBoolean(this.IsMQTTClientEnabled);
      element.Attributes.Append(attribute1);
      // Both MQTT options are written on every save, so a reload restores them and the mobile
      // default of true does not come back.
      XmlAttribute attribute2 = ownerDocument.CreateAttribute("OptionMobile");
      attribute2.Value = DataHelper.ParamBoolean(this.OptionMobileMQTTClient);
      element.Attributes.Append(attribute2);
      XmlAttribute attribute3 = ownerDocument.CreateAttribute("OptionRemote");
      attribute3.Value = DataHelper.ParamBoolean(this.OptionRemoteMQTTClient);
      element.Attributes.Append(attribute3);
      XmlAttribute attribute4 = ownerDocument.CreateAttribute("IsCleanEnabled");
      attribute4.Value = DataHelper.ParamBoolean(this.IsMQTTClientCleanEnabled);
      element.Attributes.Append(attribute4);
      XmlAttribute attribute5 = ownerDocument.CreateAttribute("IsRetainEnabled");
      attribute5.Value = DataHelper.ParamBoolean(this.IsMQTTClientRetainEnabled);
      element.Attributes.Append(attribute5);
      XmlAttribute attribute6 = ownerDocument.CreateAttribute("IsQos1Enabled");
      attribute6.Value = DataHelper.ParamBoolean(this.IsMQTTClientQos1Enabled);
      element.Attributes.Append(attribute6);
      XmlAttribute attribute7 = ownerDocument.CreateAttribute("IsLastWillEnabled");
      attribute7.Value = DataHelper.ParamBoolean(this.IsMQTTClientLastWillEnabled);
      element.Attributes.Append(attribute7);
      XmlAttribute attribute8 = ownerDocument.CreateAttribute("IsSSLEnabled");
      attribute8.Value = DataHelper.ParamBoolean(this.IsMQTTClientSSLEnabled);
      element.Attributes.Append(attribute8);
      XmlAttribute attribute9 = ownerDocument.CreateAttribute("IsTLSCertificateEnabled");
      attribute9.Value = DataHelper.ParamBoolean(this.IsMQTTClientTLSCertificateEnabled);
      element.Attributes.Append(attribute9);
      XmlAttribute attribute10 = ownerDocument.CreateAttribute("IsAuthEnabled");
      attribute10.Value = DataHelper.ParamBoolean(this.IsMQTTClientAuthEnabled);
      element.Attributes.Append(attribute10);
      XmlAttribute attribute11 = ownerDocument.CreateAttribute("IsJsonEnabled");
      attribute11.Value = DataHelper.ParamBoolean(this.IsMQTTClientJsonEnabled);
      element.Attributes.Append(attribute11);
      XmlAttribute attribute12 = ownerDocument.CreateAttribute("IsTopicPrefix");
      attribute12.Value = DataHelper.ParamBoolean(this.IsMQTTClientTopicPrefix);
      element.Attributes.Append(attribute12);
      XmlAttribute attribute13 = ownerDocument.CreateAttribute("IsTopicPrefixAPP");
      attribute13.Value = DataHelper.ParamBoolean(this.IsMQTTClientTopicPrefixAPP);
      element.Attributes.Append(attribute13);
      XmlAttribute attribute14 = ownerDocument.CreateAttribute("IsTopicPrefixRTU");
      attribute14.Value = DataHelper.ParamBoolean(this.IsMQTTClientTopicPrefixRTU);
      element.Attributes.Append(attribute14);
      XmlAttribute attribute15 = ownerDocument.CreateAttribute("IsTopicPrefixIMEI");
      attribute15.Value = DataHelper.ParamBoolean(this.IsMQTTClientTopicPrefixIMEI);
      element.Attributes.Append(attribute15);
      XmlAttribute attribute16 = ownerDocument.CreateAttribute("IsTopicPrefixMACID");
      attribute16.Value = DataHelper.ParamBoolean(this.IsMQTTClientTopicPrefixMACID);
      element.Attributes.Append(attribute16);
      XmlAttribute attribute17 = ownerDocument.CreateAttribute("IsTopicPrefixICCID");
      attribute17.Value = DataHelper.ParamBoolean(this.IsMQTTClientTopicPrefixICCID);
      element.Attributes.Append(attribute17);
      XmlAttribute attribute18 = ownerDocument.CreateAttribute("IsTopicGETSET");
      attribute18.Value = DataHelper.ParamBoolean(this.IsMQTTClientTopicGETSET);
      element.Attributes.Append(attribute18);
      // Written only under the newer name, so every saved file carries IsTopicVARLABEL and none
      // carries IsTopicLABEL.
      XmlAttribute attribute19 = ownerDocument.CreateAttribute("IsTopicVARLABEL");
      attribute19.Value = DataHelper.ParamBoolean(this.IsMQTTClientTopicVARLABEL);
      element.Attributes.Append(attribute19);
      XmlAttribute attribute20 = ownerDocument.CreateAttribute("IsTopicEVCLABEL");
      attribute20.Value = DataHelper.ParamBoolean(this.IsMQTTClientTopicEVCLABEL);
      element.Attributes.Append(attribute20);
      XmlAttribute attribute21 = ownerDocument.CreateAttribute("RemoteServerPort");
      attribute21.Value = DataHelper.ParamDecimal(this.MQTTClientRemoteServerPort);
      element.Attributes.Append(attribute21);
      // RetryTimeout and PublishDelay hold the step counts and KeepaliveTime holds seconds. Each
      // is written even when it is 0.
      XmlAttribute attribute22 = ownerDocument.CreateAttribute("RetryTimeout");
      attribute22.Value = DataHelper.ParamDecimal(this.MQTTClientRetryTimeout100ms);
      element.Attributes.Append(attribute22);
      XmlAttribute attribute23 = ownerDocument.CreateAttribute("KeepaliveTime");
      attribute23.Value = DataHelper.ParamDecimal(this.MQTTClientKeepaliveSeconds);
      element.Attributes.Append(attribute23);
      XmlAttribute attribute24 = ownerDocument.CreateAttribute("PublishDelay");
      attribute24.Value = DataHelper.ParamDecimal(this.MQTTClientPublishDelay100ms);
      element.Attributes.Append(attribute24);
      // The server strings and both topic paths are written only when non-null. After Remove,
      // which nulls them, they are left out.
      if (this.MQTTClientRemoteServerName != null)
      {
        XmlAttribute attribute25 = ownerDocument.CreateAttribute("RemoteServerName");
        attribute25.Value = this.MQTTClientRemoteServerName;
        element.Attributes.Append(attribute25);
      }
      if (this.MQTTClientRemoteServerUser != null)
      {
        XmlAttribute attribute25 = ownerDocument.CreateAttribute("RemoteServerUser");
        attribute25.Value = this.MQTTClientRemoteServerUser;
        element.Attributes.Append(attribute25);
      }
      if (this.MQTTClientRemoteServerPass != null)
      {
        XmlAttribute attribute25 = ownerDocument.CreateAttribute("RemoteServerPass");
        attribute25.Value = this.MQTTClientRemoteServerPass;
        element.Attributes.Append(attribute25);
      }
      if (this.MQTTClientGetPath != null)
      {
        XmlAttribute attribute25 = ownerDocument.CreateAttribute("GetPath");
        attribute25.Value = this.MQTTClientGetPath;
        element.Attributes.Append(attribute25);
      }
      if (this.MQTTClientSetPath != null)
      {
        XmlAttribute attribute25 = ownerDocument.CreateAttribute("SetPath");
        attribute25.Value = this.MQTTClientSetPath;
        element.Attributes.Append(attribute25);
      }
      // The MQTT element is appended last, after HTTP, matching the reader's order.
      xml.AppendChild(element);
    }
  }
}
