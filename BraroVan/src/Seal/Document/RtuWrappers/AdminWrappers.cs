/*
 * Three wrappers turn an RTU object's declared options into configuration tags for GSM, real-time
 * clock and user-list admin elements. The GSM and clock constructors read the "VER" value and
 * option names from the RTU object, then assert the tags, flags and conditions they use, testing
 * the same version and option values that GenerateTags tests again later. GenerateTags casts the
 * element data to its reference type and does nothing when that data or its model is null.
 * Otherwise it packs model booleans into bit fields through AddFlag and emits them with the other
 * values through the build. The user-list wrapper hands out phone and email slot indexes in order,
 * fills any slots left over with empty entries, and resets its counters in Clean.
 */
using System;

using Seal.Workspace;
using Seal.Workspace.PhoneOperators;
using Seal.Rtu;
using Seal.Document.Admin;
using Seal.Document.Data;
using Seal.Elements;

namespace Seal.Document.RtuWrappers 
{
    /// <summary>
    /// Holds the GSM capabilities read from the RTU object, asserts the GSM tags and flags those
    /// capabilities call for, and encodes a ReferenceGsmData model into FLAGS, SIM, OPTIONS or
    /// OPERATOR and the other GSM tags.
    /// </summary>
    public class AdminGsmWrapper : BaseElementWrapper
    {
        /// <summary>
        /// Version read from the "VER" option. Each version threshold in this class (above 1, 2, 3,
        /// 5, 6 or 8) unlocks further options or changes where bits are written.
        /// </summary>
        private uint _version = 0;
        private bool _option_MQTT = false;
        /// <summary>
        /// CALL, GPRS and UMTS start true and are read from the object only for version 4 and
        /// above, so older devices keep all three as true.
        /// </summary>
        private bool _option_CALL = true;
        private bool _option_GPRS = true;
        private bool _option_UMTS = true;
        private bool _option_LTE = false;
        private bool _option_SIM_CREDIT = false;
        private bool _option_AUDIO = false;
        private bool _option_DTMF = false;
        private bool _option_DTMF_AUDIO = false;
        private bool _option_JD = false;
        private bool _option_SECURITY = false;
        private bool _option_COUNTERS = false;
        /// <summary>
        /// All of these start false. PPP, NWK_SYNC, GPRS_SYNC and GPRS_LOCATE can also be set by
        /// version-dependent defaults in the constructor, not only from declared options.
        /// </summary>
        private bool _option_OPERATOR = false, _option_SDPHONEBOOK = false, _option_PPP = false, _option_APN_CHAP = false, _option_NTP_SYNC = false, _option_NWK_SYNC = false, _option_GPRS_SYNC = false, _option_GPRS_LOCATE = false, _option_ICCID = false;
        private bool _option_AUTOAPN = false;
        private bool _option_SCANMODE = false;
        /// <summary>
        /// GPS has no public property and is read only when the version is above 3, so it stays
        /// false on older devices.
        /// </summary>
        private bool _option_DISABLEDAILYRESTART = false, _option_IOTDEF = false, _option_GPS = false;
        private bool _option_MODBUS = false;

        public uint Version { get { return _version; } }
        public bool OPTION_MODBUS { get { return _option_MODBUS; } }
        public bool OPTION_MQTT { get { return _option_MQTT; } }
        public bool OPTION_CALL { get { return _option_CALL; } }
        public bool OPTION_GPRS { get { return _option_GPRS; } }
        public bool OPTION_UMTS { get { return _option_UMTS; } }
        public bool OPTION_LTE { get { return _option_LTE; } }
        /// <summary>
        /// Exposes the option declared as "CREDIT".
        /// </summary>
        public bool OPTION_CREDIT { get { return _option_SIM_CREDIT; } }
        public bool OPTION_AUDIO { get { return _option_AUDIO; } }
        public bool OPTION_DTMF { get { return _option_DTMF; } }
        /// <summary>
        /// True when "DTMF.TONE" is absent, which is the reverse of how the other options are read.
        /// </summary>
        public bool OPTION_DTMF_AUDIO { get { return _option_DTMF_AUDIO; } }
        public bool OPTION_JD { get { return _option_JD; } }
        public bool OPTION_SECURITY { get { return _option_SECURITY; } }
        public bool OPTION_COUNTERS { get { return _option_COUNTERS; } }
        public bool OPTION_OPERATOR { get { return _option_OPERATOR; } }
        public bool OPTION_SDPB { get { return _option_SDPHONEBOOK; } }
        public bool OPTION_PPP { get { return _option_PPP; } }
        public bool OPTION_APN_CHAP { get { return _option_APN_CHAP; } }
        public bool OPTION_NTP_SYNC { get { return _option_NTP_SYNC; } }
        public bool OPTION_NWK_SYNC { get { return _option_NWK_SYNC; } }
        public bool OPTION_GPRS_SYNC { get { return _option_GPRS_SYNC; } }
        public bool OPTION_GPRS_LOCATE { get { return _option_GPRS_LOCATE; } }
        public bool OPTION_ICCID { get { return _option_ICCID; } }
        public bool OPTION_AUTOAPN { get { return _option_AUTOAPN; } }
        public bool OPTION_SCANMODE { get { return _option_SCANMODE; } }
        public bool OPTION_DISABLEDAILYRESTART { get { return _option_DISABLEDAILYRESTART; } }
        public bool OPTION_IOTDEF { get { return _option_IOTDEF; } }

        public AdminGsmWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj) 
        { 
            // Every option decision below depends on this value, so it is read first.
            _version = _object.GetOptionValue("VER");

            _option_MQTT = _object.IsOptionDefined("MQTT");
            //call, gprs, umts,lte
            if (_version > 3)
            {
                // Only versions 4 and above read these. Below that, CALL, GPRS and UMTS keep their
                // true defaults, and LTE and GPS stay false.
                _option_CALL = _object.IsOptionDefined("CALL");
                _option_GPRS = _object.IsOptionDefined("GPRS");
                _option_UMTS = _object.IsOptionDefined("UMTS");
                _option_LTE = _object.IsOptionDefined("LTE");
                _option_GPS = _object.IsOptionDefined("GPS");
                if (_version > 8)
                {
                    // Scan mode, daily restart and MODBUS are read only from version 9 on.
                    _option_SCANMODE = _object.IsOptionDefined("SCANMODE");
                    //daily restart
                    _option_DISABLEDAILYRESTART = _object.IsOptionDefined("DISABLEDAILYRESTART");
                    _option_MODBUS = _object.IsOptionDefined("MODBUS");
                }
            }
            //
            _option_SIM_CREDIT = _object.IsOptionDefined("CREDIT");
            _option_AUDIO = _object.IsOptionDefined("AUDIO");
            _option_DTMF = _object.IsOptionDefined("DTMF");
            _option_DTMF_AUDIO = !_object.IsOptionDefined("DTMF.TONE");
            _option_JD = _object.IsOptionDefined("JD");
            _option_SECURITY = _object.IsOptionDefined("SECURITY");
            _option_COUNTERS = _object.IsOptionDefined("COUNTERS");
            _option_OPERATOR = _object.IsOptionDefined("OPERATOR");
            _option_SDPHONEBOOK = _object.IsOptionDefined("SDPB");
            _option_ICCID = _object.IsOptionDefined("ICCID");
            _option_AUTOAPN = _object.IsOptionDefined("AUTOAPN");
            _option_IOTDEF = _object.IsOptionDefined("IOTDEF");

            // PPP is false for versions 0 and 1, forced true for version 2, and read from the
            // "PPP" option for version 3 and above. For example, version 2 always asserts
            // GSM.CFG.CMUX, but version 3 asserts it only when PPP is declared.
            if (_version > 1)
            {
                if (_version > 2)
                    _option_PPP = _object.IsOptionDefined("PPP");
                else
                    _option_PPP = true; //by default
            }

            // From version 6 on, the sync and locate options come from declared options, and from
            // version 7 on NTP sync does too. Older versions get fixed defaults instead.
            if (Version > 5)
            {
                _option_APN_CHAP = _object.IsOptionDefined("APN.CHAP");
                _option_NWK_SYNC = _object.IsOptionDefined("NWK.SYNC");
                _option_GPRS_SYNC = _object.IsOptionDefined("GPRS.SYNC");
                _option_GPRS_LOCATE = _object.IsOptionDefined("GPRS.LOC");
                if (Version > 6)
                {
                    _option_NTP_SYNC = _object.IsOptionDefined("NTP.SYNC");
                }
            }
            else
            {
                // Older devices with "HIDE.LOC" get no sync or locate options. Without it, GPRS
                // sync and locate default to true. NWK sync is false in both cases.
                if (_object.IsOptionDefined("HIDE.LOC")) //old software device
                {
                    _option_NWK_SYNC =  false;
                    _option_GPRS_SYNC = false;
                    _option_GPRS_LOCATE = false;
                }
                else
                {
                    //by default
                    _option_NWK_SYNC = false;
                    _option_GPRS_SYNC = true;
                    _option_GPRS_LOCATE = true;
                }
            }

            // The flags below depend on the same option tests that GenerateTags uses. For example,
            // CREDIT.RING is asserted as a CFG flag only without SIM credit, and as a SIM flag
            // only with it.
            assertTag("FLAGS");

            assertTag("SIM");
            assertTag("PIN");
            assertTag("CSCA.PN");

            assertTag("CREDIT.MSG");
            assertTag("CREDIT.PN");

            // The weekly limit tags exist only when the device declares COUNTERS.
            if (_option_COUNTERS)
            {
                assertTag("MAX.CALL.COUNTER");
                assertTag("MAX.NET.KBYTES");
                assertTag("MAX.SMS.COUNTER");
            }
            
            if (_option_MQTT) assertFlag("GSM.CFG.PUB");
            assertFlag("GSM.CFG.LOG");

            if (!_option_SIM_CREDIT) assertFlag("GSM.CFG.CREDIT.RING");
            assertFlag("GSM.CFG.RING.ACK");
            assertFlag("GSM.CFG.RING.ACK.SMS");

            assertFlag("GSM.CFG.SMS.CSCA");
            assertFlag("GSM.CFG.SMS.FORWARD");
            assertFlag("GSM.CFG.SMS.ACK");
            assertFlag("GSM.CFG.SMS.ACK.SMS");

            assertFlag("GSM.CFG.APN.ENABLE");
            // Up to version 3, the sync and locate bits belong to the CFG flags. Above that, they
            // move to the OPT flags. The sync flag is asserted when either NWK or GPRS sync is
            // available.
            if (_version > 3)
            {
                if (_option_NWK_SYNC || _option_GPRS_SYNC) assertFlag("GSM.OPT.SYNC");
                if (_option_GPRS_LOCATE) assertFlag("GSM.OPT.LOC");
            }
            else
            {
                if (_option_NWK_SYNC || _option_GPRS_SYNC) assertFlag("GSM.CFG.APN.SYNC");
                if (_option_GPRS_LOCATE) assertFlag("GSM.CFG.APN.LOCATE");
            }
            assertFlag("GSM.CFG.ENABLE");

            // A device with OPERATOR uses the OPERATOR tag in place of the OPTIONS byte, so only
            // one of the two is asserted.
            if (_option_OPERATOR)
                assertTag("OPERATOR");
            else
                assertTag("OPTIONS");

            if (_option_DTMF)
            {
                assertFlag("GSM.OPT.DTMF");
                assertFlag("GSM.OPT.DTMF.ACK");
            }
            // Audio needs both the option and a version above 1. GenerateTags repeats this pair of
            // tests for both the analytics and the options byte.
            if (_option_AUDIO && _version > 1)
            {
                assertFlag("GSM.OPT.AUDIO");
            }
            if (_option_SECURITY)
            {
                assertFlag("GSM.OPT.SECURITY");
            }
            if (_option_JD)
            {
                assertFlag("GSM.OPT.JD");
                assertCondition("JD");
            }


            assertFlag("GSM.SIM.DATA");
            assertFlag("GSM.SIM.PIN");
            if (_option_SIM_CREDIT) assertFlag("GSM.SIM.CREDIT.RING");
            if (_option_PPP)
            {
                assertFlag("GSM.CFG.CMUX");
            }

            //conditions
            appendConditions();
            // The JD condition is asserted only with JD, and it is enabled here only in that same
            // case.
            enableCondition("JD", _option_JD);


            //add points
            appendPoint("DBM", 0, "dBm");
        }

        /// <summary>
        /// Writes the GSM tags for one element. It first records analytics, then builds the FLAGS
        /// word, the SIM byte and either OPERATOR or OPTIONS, and finally writes the plain numeric
        /// and string tags.
        /// </summary>
        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            // A null data value passes the cast and is skipped by the test below. Data of another
            // type makes the cast throw.
            ReferenceGsmData mdata = (ReferenceGsmData)data;
            if (mdata != null && mdata.Model != null)
            {

                // Analytics are recorded only when the build collects them and the GSM model is
                // enabled.
                if (build.DebugAnalytics != null)
                {
                    if (mdata.Model.IsEnabled)
                    {
                        build.DebugAnalytics.IsNetworkGSM = true;

                        if (_option_AUTOAPN && mdata.Model.IsAPNAutoEnabled) build.DebugAnalytics.IsNetworkAutoAPN = true;
                        // GNSS analytics need a version above 3 and the GPS option, which are the
                        // same tests that guard the GSM.OPT.GPS bit.
                        if (_version > 3 && _option_GPS) build.DebugAnalytics.IsApplicationGnss = mdata.Model.IsOptionGpsEnabled;
                        if (_option_DISABLEDAILYRESTART) build.DebugAnalytics.IsNetworkGSM_AlwaysON = mdata.Model.IsDailyRestartDisabled;
                        // Any non-zero scan mode id counts as fixed-generation mode.
                        if (_option_SCANMODE) build.DebugAnalytics.IsNetworkGSM_FixG = mdata.Model.ScanModeId != 0;

                        // DTMF, audio and jammer analytics are reported only with SECURITY.
                        if (_option_SECURITY)
                        {
                            if (_option_DTMF)
                            {
                                if (mdata.Model.IsDtmfEnabled) build.DebugAnalytics.IsControlDtmf = true;
                                if (mdata.Model.IsDtmfAckEnabled) build.DebugAnalytics.IsControlDtmfAck = true;
                            }
                            if (_option_AUDIO && _version > 1)
                            {
                                if (mdata.Model.IsDtmfAudioEnabled) build.DebugAnalytics.IsMessageAudio = true;
                            }
                            if (_option_JD && mdata.Model.IsJamDetectEnabled) build.DebugAnalytics.IsControlJammer = true;
                        }
                    }
                }

                // AddFlag takes the current value, a condition and a flag name, and its result
                // replaces the running value. The SIM and OPTIONS values below are built the same
                // way.
                uint flags = 0;
                // The publish and log bits follow the DBM point created in the constructor. If
                // that point is missing, both bits stay clear.
                BasePointWrapper dbm = GetPoint("DBM");
                if (dbm != null)
                {
                    if (_option_MQTT) flags = AddFlag(flags, dbm.IsPublishEnabled, "GSM.CFG.PUB");
                    flags = AddFlag(flags, dbm.IsLogEnabled, "GSM.CFG.LOG");
                }

                if (_option_MODBUS)
                {
                    flags = AddFlag(flags, mdata.Model.IsModbusServerEnabled, "GSM.CFG.MODBUS.SERVER");
                    flags = AddFlag(flags, mdata.Model.IsModbusClientEnabled, "GSM.CFG.MODBUS.CLIENT");
                }

                if (_option_PPP)
                {
                    flags = AddFlag(flags, mdata.Model.IsCMUXEnabled, "GSM.CFG.CMUX");
                }

                // The credit ring bit needs both the Ring request mode and a credit phone number.
                if (!_option_SIM_CREDIT) flags = AddFlag(flags, mdata.Model.CreditRequest == PhoneOperatorCreditRequest.Ring && mdata.Model.CreditPhoneNumber != null, "GSM.CFG.CREDIT.RING");
                // Ring acknowledgement is cleared in SIM data mode, even when RingAck is set.
                flags = AddFlag(flags, mdata.Model.RingAck != GsmAckResponse.None && !mdata.Model.IsSimData, "GSM.CFG.RING.ACK");
                flags = AddFlag(flags, mdata.Model.RingAck == GsmAckResponse.SMS, "GSM.CFG.RING.ACK.SMS");

                flags = AddFlag(flags, mdata.Model.IsCSCAEnabled && mdata.Model.CSCA != null, "GSM.CFG.SMS.CSCA");
                flags = AddFlag(flags, mdata.Model.IsSMSForwardEnabled, "GSM.CFG.SMS.FORWARD");
                //GSM7
                if (_target.OPTION_UTF8) flags = AddFlag(flags, mdata.Model.IsSMSDefaultGSM7, "GSM.CFG.SMS.GSM7");

                flags = AddFlag(flags, mdata.Model.SMSAck != GsmAckResponse.None, "GSM.CFG.SMS.ACK");
                flags = AddFlag(flags, mdata.Model.SMSAck == GsmAckResponse.SMS, "GSM.CFG.SMS.ACK.SMS");

                // Both the APN enable switch and a non-null APN are needed for this bit.
                flags = AddFlag(flags, mdata.Model.IsAPNEnabled && mdata.Model.APN != null, "GSM.CFG.APN.ENABLE");

                // Versions up to 3 carry sync and locate in FLAGS. Newer versions carry them in
                // the OPTIONS byte further down.
                if (_version <= 3)
                {
                    flags = AddFlag(flags, mdata.Model.IsAPNSyncEnabled, "GSM.CFG.APN.SYNC");
                    flags = AddFlag(flags, mdata.Model.IsAPNLocateEnabled, "GSM.CFG.APN.LOCATE");
                }

                if (_option_DISABLEDAILYRESTART) flags = AddFlag(flags, mdata.Model.IsDailyRestartDisabled, "GSM.CFG.DISABLE.DAILY.RESTART");

                // The PAP and CHAP bits also need APN authentication to be enabled.
                if (_option_APN_CHAP)
                {
                    flags = AddFlag(flags, mdata.Model.IsAPNAuthEnabled && mdata.Model.IsAPNAuthPAP, "GSM.CFG.APN.PAP");
                    flags = AddFlag(flags, mdata.Model.IsAPNAuthEnabled && mdata.Model.IsAPNAuthCHAP, "GSM.CFG.APN.CHAP");
                }
                
                flags = AddFlag(flags, mdata.Model.IsEnabled, "GSM.CFG.ENABLE");

                // FLAGS is written as 32-bit hex when MODBUS is present and as 16-bit hex
                // otherwise.
                if (_option_MODBUS)
                {
                    build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU32Hex(flags));
                }
                else
                {
                    build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU16Hex(flags));
                }

                // The SIM byte keeps the scan mode id in its low 4 bits. For example, ScanModeId
                // 18 becomes 18 & 15 = 2. The remaining SIM flags are then added through AddFlag.
                uint sim = 0;
                if (_option_SCANMODE)
                {
                    sim = (uint)(mdata.Model.ScanModeId & 15); //4bits
                }
                sim = AddFlag(sim, mdata.Model.IsSimData, "GSM.SIM.DATA");
                sim = AddFlag(sim, mdata.Model.IsPINEnabled && mdata.Model.PIN != null, "GSM.SIM.PIN");
                if (_option_SIM_CREDIT) sim = AddFlag(sim, mdata.Model.CreditRequest == PhoneOperatorCreditRequest.Ring && mdata.Model.CreditPhoneNumber != null, "GSM.SIM.CREDIT.RING");

                if (_option_ICCID) sim = AddFlag(sim, mdata.Model.IsSimICCIDToRead, "GSM.SIM.ICCID");
                if (_option_AUTOAPN) sim = AddFlag(sim, mdata.Model.IsAPNAutoEnabled, "GSM.SIM.APN.AUTO");

                build.GenerateTag(data, GetTag("SIM"), DataHelper.ParamU8Hex(sim));

                // With OPERATOR, a constant 0 is written and the DTMF, audio, JD, security, sync,
                // locate and GPS bits are not emitted.
                if (_option_OPERATOR)
                {
                    build.GenerateTag(data, GetTag("OPERATOR"), DataHelper.ParamU8Hex(0));
                }
                else
                {
                    uint options = 0;
                    if (_option_DTMF)
                    {
                        options = AddFlag(options, mdata.Model.IsDtmfEnabled, "GSM.OPT.DTMF");
                        options = AddFlag(options, mdata.Model.IsDtmfAckEnabled, "GSM.OPT.DTMF.ACK");
                    }
                    if (_option_AUDIO && _version > 1)
                    {
                        options = AddFlag(options, mdata.Model.IsDtmfAudioEnabled, "GSM.OPT.AUDIO");
                    }
                    if (_option_JD)
                    {
                        options = AddFlag(options, mdata.Model.IsJamDetectEnabled, "GSM.OPT.JD");
                    }
                    // The SECURITY bit is set whenever the option exists.
                    if (_option_SECURITY)
                    {
                        options = AddFlag(options, OPTION_SECURITY, "GSM.OPT.SECURITY");
                    }

                    // Only versions above 3 add sync, locate and GPS here, which matches the CFG
                    // placement used for older versions.
                    if (_version > 3)
                    {
                        options = AddFlag(options, mdata.Model.IsAPNSyncEnabled, "GSM.OPT.SYNC");
                        options = AddFlag(options, mdata.Model.IsAPNLocateEnabled, "GSM.OPT.LOC");

                        if (_option_GPS)
                        {
                            options = AddFlag(options, mdata.Model.IsOptionGpsEnabled, "GSM.OPT.GPS");
                        }
                    }
                    build.GenerateTag(data, GetTag("OPTIONS"), DataHelper.ParamU8Hex(options));
                }

                // RingTimeout, the MODBUS port and the counters are cast to uint and written
                // through 16-bit helpers.
                build.GenerateTag(data, GetTag("RING.TOUT"), DataHelper.ParamU16((uint)mdata.Model.RingTimeout));

                if (_option_MODBUS)
                {
                    build.GenerateTag(data, GetTag("MODBUS.SRV.PORT"), DataHelper.ParamU16((uint)mdata.Model.ModbusServerPort));
                    // The session timeout is written in 100 ms units through ParamU16_100ms.
                    build.GenerateTag(data, GetTag("MODBUS.SRV.TOUT"), DataHelper.ParamU16_100ms((uint)mdata.Model.ModbusServerSessionTimeout100ms));
                }

                // Each optional string tag is written only when its model value is non-null. The
                // credit message is written as a quoted tag.
                if (mdata.Model.PIN != null) build.GenerateTag(data, GetTag("PIN"), mdata.Model.PIN);
                if (mdata.Model.CreditMessage != null) build.GenerateQuotedTag(data, GetTag("CREDIT.MSG"), mdata.Model.CreditMessage);
                if (mdata.Model.CreditPhoneNumber != null) build.GenerateTag(data, GetTag("CREDIT.PN"), mdata.Model.CreditPhoneNumber);
                if (mdata.Model.CSCA != null) build.GenerateTag(data, GetTag("CSCA.PN"), mdata.Model.CSCA);

                if (_option_COUNTERS)
                {
                    build.GenerateTag(data, GetTag("MAX.CALL.COUNTER"), DataHelper.ParamU16((uint)mdata.Model.MaxWeeklyCalls));
                    build.GenerateTag(data, GetTag("MAX.NET.KBYTES"), DataHelper.ParamU16((uint)mdata.Model.MaxWeeklyData));
                    build.GenerateTag(data, GetTag("MAX.SMS.COUNTER"), DataHelper.ParamU16((uint)mdata.Model.MaxWeeklySms));
                }
                if (mdata.Model.APN != null)
                {
                    build.GenerateQuotedTag(data, GetTag("APN", "NAME"), mdata.Model.APN);
                    // The username is written only when authentication is enabled. The password is
                    // written only after a username has been written.
                    if (mdata.Model.IsAPNAuthEnabled && mdata.Model.APNUser != null)
                    {
                        build.GenerateQuotedTag(data, GetTag("APN", "USERNAME"), mdata.Model.APNUser);
                        if (mdata.Model.APNPass != null) build.GenerateQuotedTag(data, GetTag("APN", "PASSWORD"), mdata.Model.APNPass);
                    }
                }

                if (_option_JD)
                {
                    // The JD condition is always written in OffState mode.
                    ConditionMode conditionJDMode = ConditionMode.OffState;
                    build.GenerateConditionFlagsTag(data, GetCondition("JD"), conditionJDMode);
                }   
            }
        }
    }

    /// <summary>
    /// Reads the clock options, asserts the clock flags, tags and conditions, and encodes a
    /// ReferenceRtcData model into the FLAGS, SYNC and TIMEZONE values, the sunrise and sunset
    /// offsets, optional delays and coordinates, and four condition flag tags.
    /// </summary>
    public class AdminRtcWrapper : BaseElementWrapper
    {
        private uint _version = 0;
        private bool _option_HIDE = false;
        private bool _option_POS = false;
        private bool _option_TMR_DELAY = false;

        public uint Version { get { return _version; } }
        public bool OPTION_HIDE { get { return _option_HIDE; } }
        public bool OPTION_POS { get { return _option_POS; } }
        public bool OPTION_TMR_DELAY { get { return _option_TMR_DELAY; } }

        /// <summary>
        /// True from version 2 on. That is the same test that adds the RTC.SYNC.INIT bit in
        /// GenerateTags.
        /// </summary>
        public bool OPTION_SYNC_INIT { get { return _version > 1; } }

        public AdminRtcWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj)
        {
            _version = _object.GetOptionValue("VER");
            _option_HIDE = _object.IsOptionDefined("HIDE");
            _option_POS = _object.IsOptionDefined("POS");
            // With TMR.DELAY, the two action delay tags are asserted and later written.
            _option_TMR_DELAY = _object.IsOptionDefined("TMR.DELAY");

            assertFlag("RTC.CFG.DAYLIGHT.ENABLE");
            assertFlag("RTC.CFG.DAYLIGHT.CALCULATE");
            assertFlag("RTC.CFG.DST.ENABLE");
            assertFlag("RTC.CFG.YYYYMMDD");
            assertFlag("RTC.CFG.AMPM");

            assertFlag("RTC.SYNC.DAILY");
            assertFlag("RTC.SYNC.WEEKLY");
            assertFlag("RTC.SYNC.MONTHLY");
            assertFlag("RTC.SYNC.YEARLY");

            assertCondition("DAYLIGHT");
            assertCondition("DAWN");
            assertCondition("DUSK");
            assertCondition("SYNC");

            assertTag("FLAGS");
            assertTag("SYNC");
            assertTag("TIMEZONE");
            assertTag("SUNRISE.OFFSET");
            assertTag("SUNSET.OFFSET");
            if (_option_TMR_DELAY)
            {
                assertTag("ACTION.OFF.DELAY");
                assertTag("ACTION.ON.DELAY");
            }


            // Actions and conditions are appended after the assertions are made.
            appendActions();
            appendConditions();

        }

        /// <summary>
        /// Writes every clock tag for one element. Nothing is written when the data or its model is
        /// null.
        /// </summary>
        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            ReferenceRtcData mdata = (ReferenceRtcData)data;
            if (mdata != null && mdata.Model != null)
            {
                // Only an enabled daylight feature is reported to analytics.
                if (build.DebugAnalytics != null && mdata.Model.IsDaylightEnabled) build.DebugAnalytics.IsControlDaylight = true;
                uint flags = 0;
                flags = AddFlag(flags, mdata.Model.IsDaylightEnabled, "RTC.CFG.DAYLIGHT.ENABLE");
                flags = AddFlag(flags, mdata.Model.IsDaylightCalculated, "RTC.CFG.DAYLIGHT.CALCULATE");
                flags = AddFlag(flags, mdata.Model.IsDaylightSavingTimeEnabled, "RTC.CFG.DST.ENABLE");
                flags = AddFlag(flags, mdata.Model.IsFormatYYYMMDD, "RTC.CFG.YYYYMMDD");
                flags = AddFlag(flags, mdata.Model.IsFormatAMPM, "RTC.CFG.AMPM");

                build.GenerateTag(data, GetTag("FLAGS"), DataHelper.ParamU16Hex(flags));

                uint syns = 0;
                // Each sync bit compares SyncMode with one value, so at most one of the four
                // period bits is set.
                syns = AddFlag(syns, mdata.Model.SyncMode == RealTimeClockSync.Daily, "RTC.SYNC.DAILY");
                syns = AddFlag(syns, mdata.Model.SyncMode == RealTimeClockSync.Weekly, "RTC.SYNC.WEEKLY");
                syns = AddFlag(syns, mdata.Model.SyncMode == RealTimeClockSync.Monthly, "RTC.SYNC.MONTHLY");
                syns = AddFlag(syns, mdata.Model.SyncMode == RealTimeClockSync.Yearly, "RTC.SYNC.YEARLY");
                if(_version > 1)
                {
                    syns = AddFlag(syns, mdata.Model.IsSyncInit, "RTC.SYNC.INIT");
                }
                build.GenerateTag(data, GetTag("SYNC"), DataHelper.ParamU8Hex(syns));

                uint tmz = 0;
                if (mdata.Model.TimeZoneId != null)
                {
                    // Clamping writes the limited offset back into the model, so the model itself
                    // changes during a build.
                    if (mdata.Model.TimeZoneOffset < -47) mdata.Model.TimeZoneOffset = -47;
                    if (mdata.Model.TimeZoneOffset > 48) mdata.Model.TimeZoneOffset = 48;
                    // The offset is counted in half hours. For example, an offset of -10 gives 10
                    // | 0x40 | 0x80 = 0xCA, an offset of 0 gives 0x80, and an offset of 48 gives
                    // 0x30 | 0x80 = 0xB0. With no TimeZoneId, the value stays 0.
                    tmz = (uint)(Math.Abs(mdata.Model.TimeZoneOffset)); //half hour steps => 6 bits value, 0x40 sign, 0x80 defined
                    if (mdata.Model.TimeZoneOffset < 0 && tmz != 0) tmz |= 0x40; //sign
                    tmz |= 0x80; //time zone defined
                }
                build.GenerateTag(data, GetTag("TIMEZONE"), DataHelper.ParamU8(tmz));

                build.GenerateTag(data, GetTag("SUNRISE.OFFSET"), DataHelper.ParamS16((int)mdata.Model.SunriseOffset));
                build.GenerateTag(data, GetTag("SUNSET.OFFSET"), DataHelper.ParamS16((int)mdata.Model.SunsetOffset));
                if (_option_TMR_DELAY)
                {
                    if (mdata.Model.IsTimerDelayEnabled)
                    { 
                        // Each delay is cast to int and then multiplied by 10, so 30 is written as
                        // 300. When the timer delay is disabled, both tags are written as 0.
                        build.GenerateTag(data, GetTag("ACTION.OFF.DELAY"), DataHelper.ParamS16((int)mdata.Model.TimerOffActionDelay * 10));//sec2decasec
                        build.GenerateTag(data, GetTag("ACTION.ON.DELAY"), DataHelper.ParamS16((int)mdata.Model.TimerOnActionDelay * 10));//sec2decasec
                    }
                    else
                    {
                        build.GenerateTag(data, GetTag("ACTION.OFF.DELAY"), DataHelper.ParamS16(0));//no delay
                        build.GenerateTag(data, GetTag("ACTION.ON.DELAY"), DataHelper.ParamS16(0));//no delay
                    }
                }

                
                // Latitude and longitude are written only when daylight is both enabled and
                // calculated.
                if (mdata.Model.IsDaylightEnabled && mdata.Model.IsDaylightCalculated)
                {
                    build.GenerateTag(data, GetTag("REC.LAT"), DataHelper.ParamF32((float)mdata.Model.Latitude));
                    build.GenerateTag(data, GetTag("REC.LON"), DataHelper.ParamF32((float)mdata.Model.Longitude));
                }

                // Each condition gets a fixed mode: DAYLIGHT uses EntryState, DAWN and DUSK use
                // Trigger, and SYNC uses OffState.
                build.GenerateConditionFlagsTag(data, GetCondition("DAYLIGHT"), ConditionMode.EntryState);
                build.GenerateConditionFlagsTag(data, GetCondition("DAWN"), ConditionMode.Trigger);
                build.GenerateConditionFlagsTag(data, GetCondition("DUSK"), ConditionMode.Trigger);
                build.GenerateConditionFlagsTag(data, GetCondition("SYNC"), ConditionMode.OffState);

            }
        }

    }

    /// <summary>
    /// Hands out indexed phone and email slots to users during a build and writes their group and
    /// address tags. Whatever slots are left over are filled with empty entries.
    /// </summary>
    public class AdminUserListWrapper : BaseElementWrapper
    {
        /// <summary>
        /// The next-index counters advance as slots are assigned or filled. The max values are the
        /// number of sub-fields under PHONE and EMAIL, and they stay 0 when a field is missing,
        /// which leaves no slots.
        /// </summary>
        private int _nextAssignedPhoneIdx = 0;
        private int _maxAssignedPhoneIdx = 0;
        private int _nextAssignedEmailIdx = 0;
        private int _maxAssignedEmailIdx = 0;

        public AdminUserListWrapper(TargetRtuWrapper target, RtuObject obj) : base(target, obj) 
        {
            assertTag("PHONE");
            assertTag("EMAIL");

            RtuField rphone = _object.GetField("PHONE");
            if (rphone != null) _maxAssignedPhoneIdx = rphone.Fields.Count;
            RtuField remail = _object.GetField("EMAIL");
            if (remail != null) _maxAssignedEmailIdx = remail.Fields.Count;
        }

        /// <summary>
        /// Returns the next free slot and advances the counter, or -1 once the slots are used up or
        /// the object has no fields. For example, with 3 phone fields the calls return 0, 1, 2 and
        /// then -1.
        /// </summary>
        public int GetAssignedPhoneIndex() { int index = -1; if (_object.Fields != null && _nextAssignedPhoneIdx < _maxAssignedPhoneIdx) index = _nextAssignedPhoneIdx++; return index; }
        public int GetAssignedEmailIndex() { int index = -1; if (_object.Fields != null && _nextAssignedEmailIdx < _maxAssignedEmailIdx) index = _nextAssignedEmailIdx++; return index; }

        /// <summary>
        /// Fills each slot from the next free index up to the max with a zero group and an empty
        /// address. This advances the counters, so a second call writes nothing until Clean runs.
        /// </summary>
        public override void GenerateDefaultTags(ProjectBuild build)
        {
            if (_object.Fields != null)
            {
                //generate default unused
                while (_nextAssignedPhoneIdx < _maxAssignedPhoneIdx)
                {
                    int idx = _nextAssignedPhoneIdx++;
                    build.GenerateTag(null, GetTag("PHONE", idx, "GROUP"), "0x00000000");//don't generate address -> may create error in the qualification at 1st index...
                    build.GenerateTag(null, GetTag("PHONE", idx, "PN"), string.Empty);
                }

                //generate default unused
                while (_nextAssignedEmailIdx < _maxAssignedEmailIdx)
                {
                    int idx = _nextAssignedEmailIdx++;
                    build.GenerateTag(null, GetTag("EMAIL", idx, "GROUP"), "0x00000000");
                    build.GenerateTag(null, GetTag("EMAIL", idx, "ADDR"), string.Empty);
                }
            }
        }

        /// <summary>
        /// Writes the same zero group and empty address for each slot still unassigned, and uses up
        /// the counters in the same way.
        /// </summary>
        public override void GenerateEmptyTags(ProjectBuild build)
        {
            if (_object.Fields != null)
            {
                //generate empty to keep consistency of ADMIN/USERS/PHONE and ADMIN USERS/EMAIL built indexed data
                while (_nextAssignedPhoneIdx < _maxAssignedPhoneIdx)
                {
                    int idx = _nextAssignedPhoneIdx++;
                    build.GenerateTag(null, GetTag("PHONE", idx, "GROUP"), "0x00000000");//don't generate address -> may create error in the qualification at 1st index...
                    build.GenerateTag(null, GetTag("PHONE", idx, "PN"), string.Empty);
                }

                //generate default unused + empty
                while (_nextAssignedEmailIdx < _maxAssignedEmailIdx)
                {
                    int idx = _nextAssignedEmailIdx++;
                    build.GenerateTag(null, GetTag("EMAIL", idx, "GROUP"), "0x00000000");
                    build.GenerateTag(null, GetTag("EMAIL", idx, "ADDR"), string.Empty);
                }
            }
        }

        /// <summary>
        /// Writes the user at the index recorded on the data. The entry is skipped when the index
        /// is -1 or the number or address is null. Phone and email use the same GroupFlags.
        /// </summary>
        public override void GenerateTags(ProjectBuild build, IElementData data)
        {
            ReferenceUserData mdata = (ReferenceUserData)data;
            if (mdata != null && mdata.Model != null)
            {
                if (mdata.BuildAssignedPhoneIndex > -1 && mdata.Model.PhoneNumber != null)
                {
                    build.GenerateTag(data, GetTag("PHONE", mdata.BuildAssignedPhoneIndex, "GROUP"), DataHelper.ParamU32Hex(mdata.Model.GroupFlags));
                    build.GenerateTag(data, GetTag("PHONE", mdata.BuildAssignedPhoneIndex, "PN"), mdata.Model.PhoneNumber);
                }
                if (mdata.BuildAssignedEmailIndex > -1 && mdata.Model.EmailAddress != null)
                {
                    build.GenerateTag(data, GetTag("EMAIL", mdata.BuildAssignedEmailIndex, "GROUP"), DataHelper.ParamU32Hex(mdata.Model.GroupFlags));
                    build.GenerateTag(data, GetTag("EMAIL", mdata.BuildAssignedEmailIndex, "ADDR"), mdata.Model.EmailAddress);
                }
            }
        }

        /// <summary>
        /// Resetting the next indexes lets the next build assign slots from 0 again. The max counts
        /// read in the constructor are kept.
        /// </summary>
        public override void Clean()
        {
            _nextAssignedPhoneIdx = 0;
            _nextAssignedEmailIdx = 0;
            base.Clean();
        }
    }
}
