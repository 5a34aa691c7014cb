/*
 * Holds feature flags, device identifiers and counters, and renders them as one Google Analytics
 * event payload in URL query-string form. Callers set the public fields and then call GetPayload.
 * It writes the fixed protocol fields and the app fields, then eight custom dimensions built by
 * the private getFieldValue methods, then thirteen custom metrics copied straight from the CountOf
 * fields. Each dimension builder joins the tokens of its set flags with underscores in a fixed
 * order and reports values longer than 150 characters through Logger.LogHelper.Assert without
 * shortening them. The constructor lets application settings override the protocol version and
 * tracking id, and Remove clears the event and identity strings.
 */
using System;
using System.Text;

namespace Seal.Document
{
   /// <summary>
   /// Structure to count all features used before build the modem code
   /// Used for GA analytics
   /// </summary>
   public class GABuildHit
   {
      //Mandatory Google Analytics Payload Fields
      string _version = "1";
      /// <summary>
      /// Sent as tid. The constructor replaces it when the GoogleAnalyticsTID setting is non-null.
      /// </summary>
      string _tid = "UA-XXXXXXXXX-X";
      /// <summary>
      /// Category and action are sent as ec and ea. Remove sets both to null, and GetPayload then
      /// writes them with empty values, because String.Format renders a null argument as an empty
      /// string.
      /// </summary>
      string _eventCategory = "Graph.Editor";
      string _eventAction = "Build";

      //App Fields
      public static string APP_NAME = "BraroVan";
      /// <summary>
      /// These app fields are public, static and writable, so a change made anywhere affects every
      /// later payload from every instance. They are sent as an, aid and av.
      /// </summary>
      public static string APP_ID = "gs";
      public static string APP_VER = "2.7.3";

      //Max Message Modules From Codec Core
      public static int MESSAGE_MODULES = 64;

      /// <summary>
      /// Constructor
      /// </summary>
      public GABuildHit()
      {
         // A null setting keeps the field initializer. An empty string is not null and so still
         // replaces it.
         if (Properties.Settings.Default.GoogleAnalyticsVersion != null)
         {
            _version = Properties.Settings.Default.GoogleAnalyticsVersion;
         }

         // Same rule as the version: only a null GoogleAnalyticsTID setting keeps the default
         // tracking id.
         if (Properties.Settings.Default.GoogleAnalyticsTID != null)
         {
            _tid = Properties.Settings.Default.GoogleAnalyticsTID;
         }
      }

      /// <summary>
      /// Payload to Send
      /// </summary>
      /// <returns></returns>
      public string GetPayload()
      {
         // Builds name=value pairs joined by ampersands, and only the first pair, v, has no
         // leading ampersand. Every value is inserted exactly as its builder or field returns it.
         StringBuilder sb = new StringBuilder();

         /****************************************************************
         * MANDATORY FIELDS
         ****************************************************************/
         sb.AppendFormat("v={0}", _version);
         sb.AppendFormat("&tid={0}", _tid);
         // uid and cd2 both come from getFieldValueDEV. Each call reads the clock again and
         // appends its own timestamp suffix.
         sb.AppendFormat("&uid={0}", getFieldValueDEV());
         // The hit type is fixed to event, so the ec and ea pairs that follow act as its category
         // and action.
         sb.Append("&t=event");
         sb.AppendFormat("&ec={0}", _eventCategory);
         sb.AppendFormat("&ea={0}", _eventAction);

         /****************************************************************
         * RECOMMENDED FIELDS
         ****************************************************************/
         sb.AppendFormat("&an={0}", APP_NAME);
         // Taken from the static app fields, so every instance sends the same an, aid and av
         // values.
         sb.AppendFormat("&aid={0}", APP_ID);
         sb.AppendFormat("&av={0}", APP_VER);

         /****************************************************************
         * CUSTOM DIMENSIONS
         ****************************************************************/
         sb.AppendFormat("&cd1={0}", getFieldValueTARGET());//TARGET
         // The cd1 to cd8 order matches the eight builders. A builder with nothing set sends NONE
         // (the device builder sends Debug instead), so no dimension is ever empty.
         sb.AppendFormat("&cd2={0}", getFieldValueDEV());//DEVICE
         sb.AppendFormat("&cd3={0}", getFieldValueWIZ());//WIZARD
         sb.AppendFormat("&cd4={0}", getFieldValueAPP());//APPLICATIONS
         sb.AppendFormat("&cd5={0}", getFieldValueCTRL());//CONTROLS
         sb.AppendFormat("&cd6={0}", getFieldValueNET());//NETWORKS
         sb.AppendFormat("&cd7={0}", getFieldValueMSG());//MESSAGES
         sb.AppendFormat("&cd8={0}", getFieldValueLOG());//LOGGERS

         /****************************************************************
         * CUSTOM METRICS
         ****************************************************************/
         sb.AppendFormat("&cm1={0}", CountOfNodes);
         // Like cm1, each metric is the raw CountOf value with no range check. A counter never
         // assigned is sent as 0.
         sb.AppendFormat("&cm2={0}", CountOfPhoneNumber);
         sb.AppendFormat("&cm3={0}", CountOfEmailAddress);
         sb.AppendFormat("&cm4={0}", CountOfAIN);
         sb.AppendFormat("&cm5={0}", CountOfDIN);
         sb.AppendFormat("&cm6={0}", CountOfTMR);
         sb.AppendFormat("&cm7={0}", CountOfTRG);
         sb.AppendFormat("&cm8={0}", CountOfCAL);
         sb.AppendFormat("&cm9={0}", CountOfEVC);
         sb.AppendFormat("&cm10={0}", CountOfMSG);
         sb.AppendFormat("&cm11={0}", CountOfPRC);
         sb.AppendFormat("&cm12={0}", CountOfPRV);
         sb.AppendFormat("&cm13={0}", CountOfCMD);

         // The result is one string with no trailing separator, for example v=1&tid=...&uid=...
         // followed by the remaining pairs in the order written above.
         return sb.ToString();
      }

      /// <summary>
      /// Remove
      /// </summary>
      public void Remove()
      {
         // Clears only the event strings and identity fields. Flags, wizard options and counters
         // keep their values, so a later GetPayload reports TARGET as NONE and the device as Debug
         // plus a timestamp.
         _eventCategory = null;
         _eventAction = null;

         TargetID = null;
         DeviceIMEI = null;
         DeviceMAC = null;
      }

      /// <summary>
      /// Build the Target Field
      /// </summary>
      /// <returns></returns>
      private string getFieldValueTARGET()
      {
         // Holds at most one token, the TargetID text. A null TargetID gives NONE, and so does an
         // empty string, because appending it leaves the length at zero.
         StringBuilder fieldValue = new StringBuilder();

         if (TargetID != null)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append(TargetID);
         }

         // Overflow above 150 characters is only reported, through Logger.LogHelper.Assert under
         // the GA_TARGET tag, and the long value is still returned. The other builders follow the
         // same rule with their own tags.
         if (fieldValue.Length == 0)
         { fieldValue.Append("NONE"); }
         else if (fieldValue.Length > 150)
         { Logger.LogHelper.Assert("GA_TARGET", string.Format("Param Overflow: {0}", fieldValue.ToString())); }

         return fieldValue.ToString();
      }

      /// <summary>
      /// Build the Device Field
      /// </summary>
      /// <returns></returns>
      private string getFieldValueDEV()
      {
         // Joins IMEI and MAC with an underscore and substitutes Debug when both are null or
         // empty. It then appends a dash and a 14-digit local timestamp. For example, IMEI set and
         // MAC null gives the IMEI, a dash and 14 digits, and both null gives Debug- followed by
         // the digits.
         StringBuilder fieldValue = new StringBuilder();

         if (DeviceIMEI != null)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append(DeviceIMEI);
         }

         // When the IMEI was appended, the separator puts an underscore between the IMEI and the
         // MAC.
         if (DeviceMAC != null)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append(DeviceMAC);
         }

         //No Device, Virtual User.
         if (fieldValue.Length == 0)
            fieldValue.Append("Debug");

         //Append Date-Time of the GA Record
         if (fieldValue.Length > 0)
            fieldValue.Append("-");
         // The pattern yyyyMMddHHmmss uses the 24-hour HH and DateTime.Now local time, so the
         // digits sort in time order within one time zone.
         fieldValue.Append(DateTime.Now.ToString("yyyyMMddHHmmss"));

         // This builder has no NONE fallback, so its value always has content and only the
         // overflow check applies.
         if (fieldValue.Length > 150)
         { Logger.LogHelper.Assert("GA_DEV", string.Format("Param Overflow: {0}", fieldValue.ToString())); }

         return fieldValue.ToString();
      }

      /// <summary>
      /// Build the WIZARD Field
      /// </summary>
      /// <returns></returns>
      private string getFieldValueWIZ()
      {
         // Renders each nonzero option word as uppercase hex padded to at least four digits,
         // configurator first. For example, 0x1A and 0x300 give 001A_0300. 0x12345 gives 12345,
         // because X4 only sets a minimum width. Both zero give NONE.
         StringBuilder fieldValue = new StringBuilder();

         if (WizardConfiguratorOptions != 0)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append(WizardConfiguratorOptions.ToString("X4"));
         }

         if (WizardProgramOptions != 0)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append(WizardProgramOptions.ToString("X4"));
         }

         if (fieldValue.Length == 0)
         { fieldValue.Append("NONE"); }
         else if (fieldValue.Length > 150)
         { Logger.LogHelper.Assert("GA_WIZ", string.Format("Param Overflow: {0}", fieldValue.ToString())); }

         return fieldValue.ToString();
      }

      /// <summary>
      /// Build the Application/Functions Field
      /// </summary>
      /// <returns></returns>
      private string getFieldValueAPP()
      {
         // Appends one token per set application flag, in the fixed order of the checks below,
         // joined by underscores. For example, MasterPRT1 and Radio set give MasterPRT1_Radio.
         StringBuilder fieldValue = new StringBuilder();

         if (IsApplicationSlavePRT1)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            // This first token's text comes from ToString on the GATokenAPP.SlavePRT1 value, while
            // every later token is a string literal.
            fieldValue.Append(GATokenAPP.SlavePRT1.ToString());
         }

         if (IsApplicationSlavePRT2)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("SlavePRT2");
         }

         if (IsApplicationBridgePRT1)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("BridgePRT1");
         }

         if (IsApplicationBridgePRT2)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("BridgePRT2");
         }

         if (IsApplicationMasterPRT1)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("MasterPRT1");
         }

         if (IsApplicationMasterPRT2)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("MasterPRT2");
         }

         if (IsApplicationHttpClient)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("HttpClient");
         }

         if (IsApplicationMqttClient)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("MqttClient");
         }

         if (IsApplicationAlarm)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Alarm");
         }

         if (IsApplicationSecurity)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Security");
         }

         if (IsApplicationRadio)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Radio");
         }

         if (IsApplicationGnss)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Gnss");
         }

         if (IsApplicationCloudbox)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Cloudbox");
         }

         if (IsApplicationAzure)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Azure");
         }

         if (fieldValue.Length == 0)
         { fieldValue.Append("NONE"); }
         else if (fieldValue.Length > 150)
         { Logger.LogHelper.Assert("GA_APP", string.Format("Param Overflow: {0}", fieldValue.ToString())); }

         return fieldValue.ToString();
      }

      /// <summary>
      /// Build the Control Field
      /// </summary>
      /// <returns></returns>
      private string getFieldValueCTRL()
      {
         // Same joining rule as the application field. The token order follows the checks below,
         // not the order in which the fields are declared.
         StringBuilder fieldValue = new StringBuilder();

         if (IsControlDaylight)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Daylight");
         }

         if (IsControlPhoneBook)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Phonebook");
         }

         if (IsControlThermostat)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Thermostat");
         }

         if (IsControlBoundary)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Boundary");
         }

         if (IsControlSpeed)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Speed");
         }

         if (IsControlPump)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Pump");
         }

         if (IsControlFlow)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Flow");
         }

         if (IsControlLeak)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Leak");
         }

         if (IsControlRunGroup)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("RunGroup");
         }

         if (IsControlAlarmGroup)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("AlarmGroup");
         }

         if (IsControlJammer)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Jammer");
         }

         if (IsControlDtmf)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            // IsControlDtmfAck only refines the DTMF token. With IsControlDtmf set it writes
            // DTMFAck instead of DTMF, and without IsControlDtmf neither flag adds anything.
            if (IsControlDtmfAck)
               fieldValue.Append("DTMFAck");
            else
               fieldValue.Append("DTMF");
         }

         if (IsControlDoutPulse)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            // Pulse is written before PWM, for example Pulse_PWM when both output modes are set.
            fieldValue.Append("Pulse");
         }

         if (IsControlDoutPwm)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("PWM");
         }

         if (fieldValue.Length == 0)
         { fieldValue.Append("NONE"); }
         else if (fieldValue.Length > 150)
         { Logger.LogHelper.Assert("GA_CTRL", string.Format("Param Overflow: {0}", fieldValue.ToString())); }

         return fieldValue.ToString();
      }

      /// <summary>
      /// Build the Networking Field
      /// </summary>
      /// <returns></returns>
      private string getFieldValueNET()
      {
         // FixG and AlwaysON are checked only inside the GSM block, so they appear right after the
         // GSM token. For example, GSM, AlwaysON and SSL set give GSM_AlwaysON_SSL, while AlwaysON
         // without GSM adds nothing.
         StringBuilder fieldValue = new StringBuilder();

         if (IsNetworkGSM)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("GSM");

            if (IsNetworkGSM_FixG)
            {
               if (fieldValue.Length > 0)
                  fieldValue.Append("_");

               fieldValue.Append("FixG");
            }

            if (IsNetworkGSM_AlwaysON)
            {
               if (fieldValue.Length > 0)
                  fieldValue.Append("_");

               fieldValue.Append("AlwaysON");
            }
         }

         if (IsNetworkPHY)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("PHY");
         }

         if (IsNetworkPPP)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("PPP");
         }

         if (IsNetworkSSL)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("SSL");
         }

         if (IsNetworkDDNS)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            // The IsNetworkDDNS flag is written as the token DynDNS.
            fieldValue.Append("DynDNS");
         }

         if (IsNetworkModbusServer)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("ModbusServer");
         }

         if (IsNetworkWebServer)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("WebServer");
         }

         if (IsNetworkModbusClient)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("ModbusClient");
         }

         if (IsNetworkSyslog)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Syslog");
         }

         if (IsNetworkAutoAPN)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("AutoAPN");
         }

         if (IsNetworkPING)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("PING");
         }

         if (IsNetworkNTP)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("NTP");
         }

         if (fieldValue.Length == 0)
         { fieldValue.Append("NONE"); }
         else if (fieldValue.Length > 150)
         { Logger.LogHelper.Assert("GA_NET", string.Format("Param Overflow: {0}", fieldValue.ToString())); }

         return fieldValue.ToString();
      }

      /// <summary>
      /// Build the Messaging Field
      /// </summary>
      /// <returns></returns>
      private string getFieldValueMSG()
      {
         // Six messaging flags map to one token each, in the order below. HttpClient and
         // MqttClient reuse the same text as the application field, but they land in cd7 rather
         // than cd4.
         StringBuilder fieldValue = new StringBuilder();

         if (IsMessageRing)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Ring");
         }

         if (IsMessageSMS)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("SMS");
         }

         if (IsMessageAudio)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Audio");
         }

         if (IsMessageSmtpClient)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("SmtpClient");
         }

         if (IsMessageHttpClient)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("HttpClient");
         }

         if (IsMessageMqttClient)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("MqttClient");
         }

         if (fieldValue.Length == 0)
         { fieldValue.Append("NONE"); }
         else if (fieldValue.Length > 150)
         { Logger.LogHelper.Assert("GA_MSG", string.Format("Param Overflow: {0}", fieldValue.ToString())); }

         return fieldValue.ToString();
      }

      /// <summary>
      /// Build the Logger Field
      /// </summary>
      /// <returns></returns>
      private string getFieldValueLOG()
      {
         // Six logger flags map to one token each, in the order below. For example, DATA and SD
         // set give DATA_SD, and none set gives NONE.
         StringBuilder fieldValue = new StringBuilder();

         if (IsLoggerAsync)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("Async");
         }

         if (IsLoggerDATA)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("DATA");
         }

         if (IsLoggerEVENT)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("EVENT");
         }

         if (IsLoggerSD)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("SD");
         }

         if (IsLoggerFtpClient)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("FtpClient");
         }

         if (IsLoggerSmtpClient)
         {
            if (fieldValue.Length > 0)
               fieldValue.Append("_");

            fieldValue.Append("SmtpClient");
         }

         if (fieldValue.Length == 0)
         { fieldValue.Append("NONE"); }
         else if (fieldValue.Length > 150)
         { Logger.LogHelper.Assert("GA_LOG", string.Format("Param Overflow: {0}", fieldValue.ToString())); }

         return fieldValue.ToString();
      }

      #region CUSTOM DIMENSIONS
      /// <summary>
      /// TargetAddress:Firmware:Version
      /// </summary>
      public string TargetID;

      //DEVICE
      public string DeviceIMEI;
      /// <summary>
      /// Together with DeviceIMEI, this feeds getFieldValueDEV and so both the uid and cd2 values.
      /// A null or empty string leaves it out.
      /// </summary>
      public string DeviceMAC;

      //WIZARD
      public UInt32 WizardConfiguratorOptions;
      /// <summary>
      /// Zero in either option word means that word is left out of cd3. Nonzero values are printed
      /// in hex.
      /// </summary>
      public UInt32 WizardProgramOptions;

      //Applications and Functions
      public bool IsApplicationSlavePRT1;
      /// <summary>
      /// Each application flag set to true adds its token to cd4 through getFieldValueAPP.
      /// </summary>
      public bool IsApplicationSlavePRT2;
      public bool IsApplicationBridgePRT1;
      public bool IsApplicationBridgePRT2;
      public bool IsApplicationMasterPRT1;
      public bool IsApplicationMasterPRT2;
      public bool IsApplicationHttpClient;
      public bool IsApplicationMqttClient;
      public bool IsApplicationAlarm;
      public bool IsApplicationSecurity;
      public bool IsApplicationRadio;
      public bool IsApplicationGnss;
      public bool IsApplicationCloudbox;
      public bool IsApplicationAzure;
      public bool IsApplicationAws;

      //Controls
      public bool IsControlDaylight;
      /// <summary>
      /// Control flags feed cd5 through getFieldValueCTRL. IsControlDtmfAck only changes the DTMF
      /// token.
      /// </summary>
      public bool IsControlPhoneBook;
      public bool IsControlThermostat;
      public bool IsControlBoundary;
      public bool IsControlSpeed;
      public bool IsControlPump;
      public bool IsControlFlow;
      public bool IsControlLeak;
      public bool IsControlRunGroup;
      public bool IsControlAlarmGroup;
      public bool IsControlCommandAlias;
      public bool IsControlJammer;
      public bool IsControlDtmf;
      public bool IsControlDtmfAck;
      public bool IsControlDoutPwm;
      public bool IsControlDoutPulse;

      //Networking
      public bool IsNetworkGSM;
      /// <summary>
      /// Network flags feed cd6. The two GSM_ flags count only while IsNetworkGSM is true.
      /// </summary>
      public bool IsNetworkGSM_FixG;
      public bool IsNetworkGSM_AlwaysON;
      public bool IsNetworkPHY;
      public bool IsNetworkPPP;
      public bool IsNetworkSSL;
      public bool IsNetworkDDNS;
      public bool IsNetworkModbusServer;
      public bool IsNetworkWebServer;
      public bool IsNetworkModbusClient;
      public bool IsNetworkSyslog;
      public bool IsNetworkAutoAPN;
      public bool IsNetworkPING;
      public bool IsNetworkNTP;

      //Messaging
      public bool IsMessageRing;
      /// <summary>
      /// Messaging flags feed cd7 through getFieldValueMSG.
      /// </summary>
      public bool IsMessageSMS;
      public bool IsMessageAudio;
      public bool IsMessageSmtpClient;
      public bool IsMessageHttpClient;
      public bool IsMessageMqttClient;

      //Loggers
      public bool IsLoggerAsync;
      /// <summary>
      /// Logger flags feed cd8 through getFieldValueLOG.
      /// </summary>
      public bool IsLoggerDATA;
      public bool IsLoggerEVENT;
      public bool IsLoggerSD;
      public bool IsLoggerFtpClient;
      public bool IsLoggerSmtpClient;
      #endregion CUSTOM DIMENSIONS

      #region CUSTOM METRICS
      /// <summary>
      /// The metrics cm1 to cm13 are sent in declaration order, from CountOfNodes through
      /// CountOfCMD.
      /// </summary>
      public int CountOfNodes;
      public int CountOfPhoneNumber;
      public int CountOfEmailAddress;
      public int CountOfAIN;
      public int CountOfDIN;
      public int CountOfTMR;
      public int CountOfTRG;
      public int CountOfCAL;
      public int CountOfEVC;
      public int CountOfMSG;
      public int CountOfPRC;
      public int CountOfPRV;
      public int CountOfCMD;
      public int CountOfCMD_ALIAS;
      #endregion CUSTOM METRICS
   }
}
