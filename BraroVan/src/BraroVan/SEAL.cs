/*
 * Gathers the assembly's shared literals into one static class, so every other part of the program
 * can name a value instead of retyping it. The values fall into a few families: bare words and
 * markers, firmware and range numbers, dotted keys such as "IO.FLG.NPN", flat identifiers whose
 * text equals their own name, and tag roots like "cfg.io.din" paired with dot-prefixed suffixes
 * like ".flags" that join by plain concatenation. The class has no state, methods or
 * initialisation order. Every member is a const, so the compiler writes its value into each place
 * that reads it. Many members share a value with another member, which matters wherever these
 * strings are compared, switched on or used as dictionary keys.
 */
namespace BraroVan
{
  /// <summary>
  /// Being static, the class cannot be instantiated and holds nothing but consts; being internal,
  /// its names resolve only inside this assembly. Because a const is copied into every expression
  /// that reads it, changing a value here takes effect wherever that code is rebuilt, which for an
  /// internal class is this same assembly. The class name is used as it stands.
  /// </summary>
  internal static class SEAL
  {
    /// <summary>
    /// SEPARATOR is the same character that splits the segments of the dotted DATA_, USR_, PARAM_
    /// and TAG_ values further down, so joining "cfg.io" + SEPARATOR + "din" yields "cfg.io.din",
    /// the exact text of TAG_DIN. It is declared as a string rather than a char, so it fits string
    /// concatenation directly; the dot-prefixed TAG suffixes already carry their own dot and must
    /// not be joined with it a second time.
    /// </summary>
    public const string SEPARATOR = ".";

    // Literals
    public const string NULL = "NULL";
    /// <summary>
    /// NULL, UNDEF, ERROR and NONE are distinct uppercase words, so an ordinal comparison never
    /// confuses one with another. NULL is the four-letter text, not a C# null reference, so a null
    /// check on a field does not detect it and string.IsNullOrEmpty returns false for it. NONE
    /// ("NONE") differs in case from PROFILE_NULL and USER_NULL ("None"), and ordinal comparison
    /// treats the two spellings as different strings.
    /// </summary>
    public const string UNDEF = "UNDEF";
    public const string ERROR = "ERROR";
    public const string NONE = "NONE";

    // App title
    public const string TITLE = "BraroVan [LEGACY]";

    // Documents versions
    public const int DOC_VER = 100;

    // Literals
    public const string TRUE = "T";
    /// <summary>
    /// TRUE and FALSE are the single letters "T" and "F", not the .NET texts "True" and "False", so
    /// bool.Parse throws a FormatException on them and bool.ToString() never produces them; any
    /// conversion must map the letters explicitly. DONTCARE adds a third single-letter value, "X",
    /// that neither bool nor a two-way test can represent.
    /// </summary>
    public const string FALSE = "F";
    public const string DONTCARE = "X";
    /// <summary>
    /// OPEN and CLOSE are a plain uppercase pair; nothing in their text ties them to ON and OFF, so
    /// code that accepts both vocabularies has to list all four words.
    /// </summary>
    public const string OPEN = "OPEN";
    public const string CLOSE = "CLOSE";
    /// <summary>
    /// ON has exactly the same text as DIN_CONDITION_ON, so once either is reduced to a string the
    /// two cannot be told apart, and a switch with case labels for both in one block fails to
    /// compile as a duplicate case.
    /// </summary>
    public const string ON = "ON";
    public const string OFF = "OFF";

    // Utility literals
    public const int MAX_ADC_VALUE = 32767;
    /// <summary>
    /// MAX_ADC_VALUE is 32767, the largest value a 16-bit short holds, and MIN_ADC_VALUE is its
    /// exact negation, so the range is symmetric and -32768 (short.MinValue) falls one below the
    /// minimum. The full span from minimum to maximum is 65534. Both constants are int, so sums and
    /// differences involving them are done in 32 bits and cannot overflow at these magnitudes.
    /// </summary>
    public const int MIN_ADC_VALUE = -32767;
    /// <summary>
    /// 999999999 is the largest nine-digit number and sits well under int.MaxValue (2147483647), so
    /// even the maximum plus one, 1000000000, still fits in an int without wrapping.
    /// </summary>
    public const int MAX_CNT_VALUE = 999999999;
    /// <summary>
    /// With a floor of 0 the counter range covers 1000000000 distinct values, 0 through 999999999
    /// inclusive, and any negative value lies outside it.
    /// </summary>
    public const int MIN_CNT_VALUE = 0;

    /// <summary>
    /// As an int factor of 10000, products stay inside int only for operands up to 214748 in
    /// magnitude: 214748 × 10000 = 2147480000 fits, while 214749 × 10000 = 2147490000 exceeds
    /// int.MaxValue and wraps silently in unchecked code. Dividing back by it with integer division
    /// drops the remainder, so 12345 / 10000 gives 1, whereas dividing as double gives 1.2345.
    /// </summary>
    public const int WEIGHT_MUL = 10000;

    // Firmware specific Literals
    public const int MACHINE_ID = 0x4E00;
    /// <summary>
    /// MACHINE_ID just above is an int written in hexadecimal notation; the notation has no effect
    /// at run time, so it equals any int with the same value however that other value was written.
    /// FW_CODE is a plain decimal int with no arithmetic link to it.
    /// </summary>
    public const int FW_CODE = 2670;
    /// <summary>
    /// Under an inclusive comparison (rev &gt;= FW_MIN_REV) a revision of exactly 400 passes and
    /// 399 fails; an exclusive comparison would also reject 400, so the choice of operator decides
    /// the boundary case.
    /// </summary>
    public const int FW_MIN_REV = 400;
    /// <summary>
    /// The three build values are spaced 10000 apart and ordered BETA (10000) &lt; RC (20000) &lt;
    /// RELEASE (30000), so a number can be placed against them with ordinary integer comparisons;
    /// for example 25000 is at or above RC and below RELEASE, and 9999 is below all three.
    /// </summary>
    public const int FW_BUILD_RELEASE = 30000;
    public const int FW_BUILD_RC = 20000;
    public const int FW_BUILD_BETA = 10000;
    /// <summary>
    /// FW_BOOT_READY differs from FW_CODE (2503 against 2670), so an equality test against one
    /// never accepts the other even though both are four-digit ints.
    /// </summary>
    public const int FW_BOOT_READY = 2503;

    // Device constants
    public const string ZGPRS2 = "Z-GPRS2";
    /// <summary>
    /// Both device strings contain a hyphen and share their first two characters, so a prefix test
    /// on those two characters matches both; telling them apart needs an exact comparison of the
    /// whole text.
    /// </summary>
    public const string ZLOGGER = "Z-LOGGER";

    // Network Literals
    public const string IP_NULL = "0.0.0.0";
    public const string IP_LOCAL = "127.0.0.0";
    /// <summary>
    /// ID_NULL is the four-character text "0xFF", not the number 255, so it matches only strings
    /// spelled exactly that way; "0xff" and "255" differ under ordinal comparison. int.Parse
    /// rejects it even with NumberStyles.HexNumber, because that style does not accept the "0x"
    /// prefix, which must be stripped first.
    /// </summary>
    public const string ID_NULL = "0xFF";
    /// <summary>
    /// PROFILE_NULL and USER_NULL hold the same text, "None", so a stored value alone cannot show
    /// which of the two placeholders produced it. Both differ from NONE ("NONE") and NONE_ITEM
    /// ("(none)") under ordinal comparison, though a case-insensitive comparison equates "None"
    /// with "NONE".
    /// </summary>
    public const string PROFILE_NULL = "None";
    public const string USER_NULL = "None";

    // Combo Box Values
    public const string CUSTOM_ITEM = "(custom)";
    /// <summary>
    /// The parentheses keep these two list entries from matching plain words such as NONE or a
    /// user-typed "none"; "(none)" and "(custom)" differ from every other value in this class.
    /// </summary>
    public const string NONE_ITEM = "(none)";

    // Serialization types
    public const string BLOCK_DATA_TYPE = "BraroVan.ProjectModel.Blocks.Element";
    /// <summary>
    /// BLOCK_DATA_TYPE and GRAPH_PAD_TYPE hold fully qualified type names as text. The compiler
    /// does not link them to any type, so renaming a class or moving it to another namespace leaves
    /// these strings unchanged. Type.GetType given such a name resolves only when a type with
    /// exactly that full name exists in an assembly it searches.
    /// </summary>
    public const string GRAPH_PAD_TYPE = "BraroVan.GraphModel.GraphNodePad";

    // Peripherals constants
    public const string AIN = "AIN";
    /// <summary>
    /// AIN is a prefix of AIN1 and AIN2, so "AIN1".StartsWith(AIN) is true; a prefix test picks up
    /// the numbered channels as well as the family name, and only an exact comparison isolates one
    /// of them.
    /// </summary>
    public const string AIN1 = "AIN1";
    public const string AIN2 = "AIN2";
    /// <summary>
    /// DIN numbers its channels 1 to 4 and DOUT 1 and 2; each numbered name is the family name with
    /// one digit appended, so DIN + 3 rebuilds DIN3.
    /// </summary>
    public const string DIN = "DIN";
    public const string DIN1 = "DIN1";
    public const string DIN2 = "DIN2";
    public const string DIN3 = "DIN3";
    public const string DIN4 = "DIN4";
    /// <summary>
    /// DOUTS differs from DOUT only by a trailing S, so "DOUTS".StartsWith(DOUT) is true and a
    /// prefix test on DOUT accepts DOUTS, DOUT1 and DOUT2 alike; test DOUTS first, or compare whole
    /// values, when they must be kept apart.
    /// </summary>
    public const string DOUTS = "DOUTS";
    public const string DOUT = "DOUT";
    public const string DOUT1 = "DOUT1";
    public const string DOUT2 = "DOUT2";

    // Services constants
    public const string SYS = "SYS";
    /// <summary>
    /// The service codes are short, distinct uppercase words. Several reappear as the first segment
    /// of dotted keys further down, for example RTC in "RTC.TMR.MODE", GSM in "GSM.PIN" and LOG in
    /// "LOG.FLG.ENABLE".
    /// </summary>
    public const string RTC = "RTC";
    public const string TMR = "TMR";
    public const string TRG = "TRG";
    public const string CAL = "CAL";
    public const string GSM = "GSM";
    public const string ETH = "ETH";
    public const string CLOUD = "CLOUD";
    public const string LOG = "LOG";

    // Drivers constants
    public const string APP = "APP";
    /// <summary>
    /// COM and APP are unrelated three-letter driver codes; COM also forms the first segment of
    /// PARAM_COM_ID ("COM.ID").
    /// </summary>
    public const string COM = "COM";
    public const string MBUS = "MBUS";
    /// <summary>
    /// MBUS and MODBUS are different strings, and neither starts with the other ("MODBUS" begins
    /// "MO", "MBUS" begins "MB"), so a prefix test on one never accepts the other.
    /// </summary>
    public const string MODBUS = "MODBUS";

    // Platform constants
    public const string USER = "USER";
    /// <summary>
    /// POINT and USER above are bare words; POINT also starts the dotted keys "POINT.ID" and
    /// "POINT.TYPE", and USER starts "USER.PHONE" and its siblings.
    /// </summary>
    public const string POINT = "POINT";
    /// <summary>
    /// VAR has the same text as PAD_VAR_TYPE and VAR_TYPE further down, so the three are
    /// interchangeable as values, and a switch with case labels for any two of them in one block
    /// fails to compile with a duplicate case label.
    /// </summary>
    public const string VAR = "VAR";
    /// <summary>
    /// IN and OUT are bare words; IN is the third segment of DATA_IN_MBUS_TYPE ("BLK.MBUS.IN.CTRL")
    /// while OUT is the last segment of DATA_OUT_MBUS_TYPE ("BLK.MBUS.CTRL.OUT"), so the two words
    /// sit at different depths in those codes.
    /// </summary>
    public const string IN = "IN";
    public const string OUT = "OUT";

    // ID Constants
    public const string ID_POINT = "ID_POINT_";
    /// <summary>
    /// Each ID prefix here ends in an underscore and starts a family of full identifiers further
    /// down: ID_POINT + "DIN1_STS" equals ID_POINT_DIN1_STS, and stripping ID_PROCESS_FUN from
    /// ID_PROCESS_FUN_AVG_F32 leaves "AVG_F32". The trailing underscore stops a prefix test from
    /// matching a longer stem such as "ID_POINTS".
    /// </summary>
    public const string ID_PROCESS_FUN = "ID_PROCESS_FUN_";
    /// <summary>
    /// ID_CONDITION + "UNDEF" gives ID_CONDITION_UNDEF, and every ID_CONDITION_* value further down
    /// begins with this prefix, including that undefined one.
    /// </summary>
    public const string ID_CONDITION = "ID_CONDITION_";
    public const string ID_EVENT = "ID_EVENT_";
    /// <summary>
    /// The identifier says LABEL but the text is "ID_LAB_", which is the prefix the ID_LAB_* values
    /// actually carry: ID_LABEL + "AIN1_VAL" equals ID_LAB_AIN1_VAL. A prefix built from the
    /// identifier's spelling, "ID_LABEL_", would match none of them.
    /// </summary>
    public const string ID_LABEL = "ID_LAB_";

    // Units constants
    public const string AIN_I_UNIT = "\u00B5A";
    public const string AIN_V_UNIT = "mV";
    /// <summary>
    /// The count, work, state and technical units are mixed-case English words, so none of them
    /// matches an uppercase code elsewhere in this class under ordinal comparison.
    /// </summary>
    public const string DIN_CNT_UNIT = "Pulses";
    public const string DIN_WRK_UNIT = "Seconds";
    public const string STATE_UNIT = "State";
    public const string TECH_UNIT = "Unit";

    // Help topics
    // Form Help Topics
    public const string IDH_OUTPUTPANELFORM = "1000";
    /// <summary>
    /// Help topic IDs are four-digit strings grouped by their first two digits: 10xx, 11xx, 12xx,
    /// 13xx and 14xx. Since all have the same length, ordinal string order agrees with numeric
    /// order here ("1004" sorts before "1101"); a value of a different length would break that,
    /// since "999" sorts after "1000" as text.
    /// </summary>
    public const string IDH_LOGPANELFORM = "1001";
    public const string IDH_SETTINGSFORM = "1002";
    public const string IDH_CONNECTIONFORM = "1003";
    public const string IDH_TESTMONITORFORM = "1004";
    /// <summary>
    /// The 11xx IDs run without gaps from 1101 to 1113, and every help ID in this class is
    /// distinct, so a reverse lookup from ID to form constant is unambiguous; int.Parse succeeds on
    /// each of them.
    /// </summary>
    public const string IDH_USERLISTFORM = "1101";
    public const string IDH_USERFORM = "1102";
    public const string IDH_USERPROFILELISTFORM = "1103";
    public const string IDH_USERPROFILEFORM = "1104";
    public const string IDH_USERGROUPLISTFORM = "1105";
    public const string IDH_USERGROUPFORM = "1106";
    public const string IDH_BUSDATAFORM = "1107";
    public const string IDH_BUSETHBRIDGEFORM = "1108";
    public const string IDH_BUSETHSERVERFORM = "1109";
    public const string IDH_BUSRS485CHANNELFORM = "1110";
    public const string IDH_BUSRS485HOSTFORM = "1111";
    public const string IDH_BUSMODBUSREGISTERFORM = "1112";
    public const string IDH_BUSMASTERFILTERFORM = "1113";
    /// <summary>
    /// The 12xx IDs run without gaps from 1200 to 1209, ten values.
    /// </summary>
    public const string IDH_GSMDATAFORM = "1200";
    public const string IDH_ETHDATAFORM = "1201";
    public const string IDH_RTCDATAFORM = "1202";
    public const string IDH_CLOUDDATAFORM = "1203";
    public const string IDH_LOGDATAFORM = "1204";
    public const string IDH_APPLICATIONDATAFORM = "1205";
    public const string IDH_SYSDATAFORM = "1206";
    public const string IDH_AINDATAFORM = "1207";
    public const string IDH_DINDATAFORM = "1208";
    public const string IDH_DOUTDATAFORM = "1209";
    /// <summary>
    /// The 13xx IDs run from 1300 to 1305, six values, each one more than the last.
    /// </summary>
    public const string IDH_EVENTDATAFORM = "1300";
    public const string IDH_EVENTMESSAGEDATAFORM = "1301";
    public const string IDH_RTCCALENDARDATAFORM = "1302";
    public const string IDH_RTCTRIGGERDATAFORM = "1303";
    public const string IDH_RTCTIMERDATAFORM = "1304";
    public const string IDH_ACTIONPOINTBITSETDATAFORM = "1305";
    /// <summary>
    /// The 14xx IDs run from 1400 to 1410, eleven values, the largest help group in this class.
    /// </summary>
    public const string IDH_PROCESSBITTESTDATAFORM = "1400";
    public const string IDH_PROCESSBITANDDATAFORM = "1401";
    public const string IDH_PROCESSBITORDATAFORM = "1402";
    public const string IDH_PROCESSCOMPAREFORM = "1403";
    public const string IDH_PROCESSTHRESHOLDFORM = "1404";
    public const string IDH_PROCESSCOPYFORM = "1405";
    public const string IDH_PROCESSMATHFORM = "1406";
    public const string IDH_PROCESSAVERAGEFORM = "1407";
    public const string IDH_PROCESSDELTAAVERAGEFORM = "1408";
    public const string IDH_PROCESSMATRIXDELTAAVERAGEFORM = "1409";
    public const string IDH_PROCESSPOWFORM = "1410";

    // Data serialization types
    public const string DATA_USER_TYPE = "ADM.USR";
    /// <summary>
    /// Serialization type codes are dotted uppercase keys, a category segment then a name, such as
    /// "CFG.SYS". DATA_USER_TYPE ("ADM.USR") shares no segment with USR_TYPE ("USR"), and the
    /// MODBUS and FLT codes share only their ".TAG" tail, so an EndsWith(".TAG") test accepts both.
    /// </summary>
    public const string DATA_MODBUS_TYPE = "MODBUS.TAG";
    public const string DATA_FILTER_TYPE = "FLT.TAG";
    public const string DATA_SYS_TYPE = "CFG.SYS";
    public const string DATA_RTC_TYPE = "CFG.RTC";
    public const string DATA_GSM_TYPE = "CFG.GSM";
    public const string DATA_ETH_TYPE = "CFG.ETH";
    public const string DATA_CLOUD_TYPE = "CFG.CLOUD";
    public const string DATA_LOG_TYPE = "CFG.LOG";
    public const string DATA_MBUS_TYPE = "CFG.MBUS";
    /// <summary>
    /// The numbered peripheral codes add a third segment, so DATA_AIN_TYPE + "." + "1" equals
    /// DATA_AIN1_TYPE. A prefix test on "CFG.AIN" accepts both numbered AIN codes and on "CFG.DIN"
    /// all four DIN codes, so only an exact comparison singles out the unnumbered family code.
    /// </summary>
    public const string DATA_AIN_TYPE = "CFG.AIN";
    public const string DATA_AIN1_TYPE = "CFG.AIN.1";
    public const string DATA_AIN2_TYPE = "CFG.AIN.2";
    public const string DATA_DIN_TYPE = "CFG.DIN";
    public const string DATA_DIN1_TYPE = "CFG.DIN.1";
    public const string DATA_DIN2_TYPE = "CFG.DIN.2";
    public const string DATA_DIN3_TYPE = "CFG.DIN.3";
    public const string DATA_DIN4_TYPE = "CFG.DIN.4";
    /// <summary>
    /// "CFG.DOUTS" begins with "CFG.DOUT", so StartsWith(DATA_DOUT_TYPE) returns true for
    /// DATA_DOUTS_TYPE as well as for "CFG.DOUT.1" and "CFG.DOUT.2"; testing against DATA_DOUT_TYPE
    /// + "." excludes DOUTS and keeps the two numbered codes.
    /// </summary>
    public const string DATA_DOUTS_TYPE = "CFG.DOUTS";
    public const string DATA_DOUT_TYPE = "CFG.DOUT";
    public const string DATA_DOUT1_TYPE = "CFG.DOUT.1";
    public const string DATA_DOUT2_TYPE = "CFG.DOUT.2";
    public const string DATA_APP_TYPE = "CFG.APP";
    /// <summary>
    /// Block codes start with "BLK.", and several are prefixes of others: "BLK.ACT" of
    /// "BLK.ACT.VAR", "BLK.FUN" of "BLK.FUN.PROCESS", and "BLK.TMR", "BLK.TRG" and "BLK.CAL" of
    /// their ".CTRL" forms. Any dispatch on prefixes must therefore try the longer codes before the
    /// shorter ones.
    /// </summary>
    public const string DATA_ACT_TYPE = "BLK.ACT";
    public const string DATA_MSG_TYPE = "BLK.MSG";
    public const string DATA_VAR_TYPE = "BLK.VAR";
    public const string DATA_CND_TYPE = "BLK.CND";
    public const string DATA_CTRL_TYPE = "BLK.CTRL";
    public const string DATA_FUN_TYPE = "BLK.FUN";
    public const string DATA_TMR_TYPE = "BLK.TMR";
    public const string DATA_TRG_TYPE = "BLK.TRG";
    public const string DATA_CAL_TYPE = "BLK.CAL";
    /// <summary>
    /// DATA_ACT_VAR_TYPE extends DATA_ACT_TYPE by ".VAR", the same word as PAD_VAR_TYPE, so
    /// splitting it on '.' yields BLK, ACT and VAR.
    /// </summary>
    public const string DATA_ACT_VAR_TYPE = "BLK.ACT.VAR";
    /// <summary>
    /// Here CTRL is the last segment, unlike DATA_CTRL_TYPE ("BLK.CTRL"), so "BLK.EVENT.CTRL" does
    /// not start with DATA_CTRL_TYPE but does end with ".CTRL", as the TMR, TRG, CAL and MBUS
    /// control codes also do.
    /// </summary>
    public const string DATA_CTRL_EVENT_TYPE = "BLK.EVENT.CTRL";
    /// <summary>
    /// The MBUS codes order their segments differently: "BLK.MBUS.CTRL.OUT" starts with
    /// DATA_CTRL_MBUS_TYPE ("BLK.MBUS.CTRL"), but the input code "BLK.MBUS.IN.CTRL" does not, so a
    /// prefix test on the control code accepts the output code and not the input one.
    /// </summary>
    public const string DATA_CTRL_MBUS_TYPE = "BLK.MBUS.CTRL";
    public const string DATA_IN_MBUS_TYPE = "BLK.MBUS.IN.CTRL";
    public const string DATA_OUT_MBUS_TYPE = "BLK.MBUS.CTRL.OUT";
    /// <summary>
    /// Despite CTRL in its identifier, the value starts with DATA_FUN_TYPE ("BLK.FUN"), not with
    /// DATA_CTRL_TYPE, so matching must go by the value rather than by the identifier's wording.
    /// </summary>
    public const string DATA_CTRL_PROCESS_TYPE = "BLK.FUN.PROCESS";
    /// <summary>
    /// The timer, trigger and calendar control codes follow one pattern, the block code plus
    /// ".CTRL": DATA_TMR_TYPE + ".CTRL" equals DATA_CTRL_TMR_TYPE, and the same holds for TRG and
    /// CAL.
    /// </summary>
    public const string DATA_CTRL_TMR_TYPE = "BLK.TMR.CTRL";
    public const string DATA_CTRL_TRG_TYPE = "BLK.TRG.CTRL";
    public const string DATA_CTRL_CAL_TYPE = "BLK.CAL.CTRL";

    // Pad Capability definitions
    public const string PAD_VAR_TYPE = "VAR";
    /// <summary>
    /// PAD_VAR_TYPE just above holds "VAR", the same text as VAR and VAR_TYPE. Each pad value
    /// reappears after "CAP." in the capability code with the same name, so the pad word can be
    /// recovered by removing the first four characters.
    /// </summary>
    public const string PAD_CND_TYPE = "CND";
    public const string PAD_ACT_TYPE = "ACT";
    public const string PAD_MSG_TYPE = "MSG";

    // Capability serialization types
    public const string CAP_VAR_TYPE = "CAP.VAR";
    /// <summary>
    /// "CAP." + PAD_CND_TYPE equals CAP_CND_TYPE, and the same holds for VAR, ACT and MSG, so a pad
    /// word and its capability code convert into each other by adding or removing that prefix.
    /// </summary>
    public const string CAP_CND_TYPE = "CAP.CND";
    public const string CAP_ACT_TYPE = "CAP.ACT";
    public const string CAP_MSG_TYPE = "CAP.MSG";
    /// <summary>
    /// CAP_OP_TYPE has no PAD_ constant with the word OP in this class, so the add-or-remove-"CAP."
    /// conversion has nothing to map it to.
    /// </summary>
    public const string CAP_OP_TYPE = "CAP.OP";
    /// <summary>
    /// VAR_TYPE is a third constant with the text "VAR", equal to VAR and PAD_VAR_TYPE.
    /// </summary>
    public const string VAR_TYPE = "VAR";
    /// <summary>
    /// "BUS" starts "BUS.NODE", which in turn starts "BUS.NODE.TAG", and "BUS.FLT" sits beside the
    /// node under "BUS", so StartsWith(BUS_TYPE) accepts all four; a dispatch on prefixes must try
    /// the deeper codes first.
    /// </summary>
    public const string BUS_TYPE = "BUS";
    public const string BUS_NODE_TYPE = "BUS.NODE";
    /// <summary>
    /// Removing the last segment of BUS_TAG_TYPE at its final '.' yields BUS_NODE_TYPE, and
    /// removing one more yields BUS_TYPE.
    /// </summary>
    public const string BUS_TAG_TYPE = "BUS.NODE.TAG";
    public const string BUS_FLT_TYPE = "BUS.FLT";

    // Privilege serialization types
    public const string USR_TYPE = "USR";
    /// <summary>
    /// Every privilege code starts with "USR"; group codes add ".GRP" and profile codes ".PRF". The
    /// numbered group codes end in a single digit, 0 to 2, so the last character gives that digit,
    /// for example '2' in "USR.GRP.2", and "USR.GRP" prefixes all three of them.
    /// </summary>
    public const string USR_GRP_TYPE = "USR.GRP";
    public const string USR_MANGRP_TYPE = "USR.GRP.0";
    public const string USR_LOGGRP_TYPE = "USR.GRP.1";
    public const string USR_ALMGRP_TYPE = "USR.GRP.2";
    /// <summary>
    /// The profile codes are numbered 0 to 3, one more than the groups; "USR.PRF" prefixes all
    /// four, and "USR" prefixes every code in this block, so a test on USR_TYPE alone matches
    /// groups and profiles too.
    /// </summary>
    public const string USR_PRF_TYPE = "USR.PRF";
    public const string USR_SUPERPRF_TYPE = "USR.PRF.0";
    public const string USR_MANPRF_TYPE = "USR.PRF.1";
    public const string USR_LOGPRF_TYPE = "USR.PRF.2";
    public const string USR_ALMPRF_TYPE = "USR.PRF.3";

    // Group serialization types
    public const string RUN_GROUP_TYPE = "RUN.GRP";

    // Cross Reference serialization types
    public const string XREF_USER = "XREF_USER";
    /// <summary>
    /// XREF_USER and XREF_PROFILE use underscores, not dots, and their text equals their
    /// identifiers, so nameof(XREF_USER) and XREF_USER give the same string; a rename applied to
    /// only one of the two ends that equality.
    /// </summary>
    public const string XREF_PROFILE = "XREF_PROFILE";

    // Point Name definitions
    public const string SYS_POINT_POW = "POW";
    /// <summary>
    /// Point names are short segments, not full paths: ID_POINT + "SYS_" + SYS_POINT_POW gives
    /// "ID_POINT_SYS_POW", equal to ID_POINT_SYS_POW, and VBAT assembles the same way.
    /// </summary>
    public const string SYS_POINT_VBAT = "VBAT";
    /// <summary>
    /// AIN_POINT_STS equals DIN_POINT_STS and DOUT_POINT_STS ("STS"), and AIN_POINT_MAX and
    /// AIN_POINT_MIN equal AIN_CONDITION_MAX and AIN_CONDITION_MIN, so a lookup keyed on the bare
    /// name merges these pairs. Adding the channel separates them: "ID_POINT_" + AIN1 + "_" +
    /// AIN_POINT_VAL gives ID_POINT_AIN1_VAL.
    /// </summary>
    public const string AIN_POINT_STS = "STS";
    public const string AIN_POINT_VAL = "VAL";
    public const string AIN_POINT_AVG = "AVG";
    public const string AIN_POINT_MAX = "MAX";
    public const string AIN_POINT_MIN = "MIN";

    // Condition Name definitions
    public const string AIN_CONDITION_MIN = "MIN";
    /// <summary>
    /// The AIN condition names run MIN, LOW, HIGH, MAX; ID_CONDITION + "AIN2_" + AIN_CONDITION_LOW
    /// gives ID_CONDITION_AIN2_LOW.
    /// </summary>
    public const string AIN_CONDITION_LOW = "LOW";
    public const string AIN_CONDITION_HIGH = "HIGH";
    public const string AIN_CONDITION_MAX = "MAX";
    /// <summary>
    /// Although placed under a condition heading, these five are DIN point names: ID_POINT +
    /// "DIN3_" + DIN_POINT_WRK equals ID_POINT_DIN3_WRK, and the same five segments close the
    /// ID_LAB_DIN* labels.
    /// </summary>
    public const string DIN_POINT_STS = "STS";
    public const string DIN_POINT_TOT = "TOT";
    public const string DIN_POINT_CNT = "CNT";
    public const string DIN_POINT_DELTA = "DELTA";
    public const string DIN_POINT_WRK = "WRK";

    // Condition Name definitions
    public const string DIN_CONDITION_ON = "ON";
    /// <summary>
    /// An EndsWith test on DIN_CONDITION_ALM matches "ALM" itself and all four qualified alarm
    /// names, TOT_ALM, CNT_ALM, WORK_ALM and DELTA_ALM, so telling them apart needs a whole-value
    /// comparison.
    /// </summary>
    public const string DIN_CONDITION_ALM = "ALM";
    /// <summary>
    /// Names with an inner underscore still join the ID prefix cleanly: ID_CONDITION + "DIN1_" +
    /// DIN_CONDITION_TOT_ALM equals ID_CONDITION_DIN1_TOT_ALM. Because of that inner underscore,
    /// splitting a full ID on '_' does not return the condition name as one piece.
    /// </summary>
    public const string DIN_CONDITION_TOT_ALM = "TOT_ALM";
    public const string DIN_CONDITION_CNT_ALM = "CNT_ALM";
    /// <summary>
    /// DOUT_CONDITION_WORK_ALM further down has the same text, "WORK_ALM", so only the channel
    /// segment in a full ID such as ID_CONDITION_DOUT1_WORK_ALM separates the two.
    /// </summary>
    public const string DIN_CONDITION_WORK_ALM = "WORK_ALM";
    public const string DIN_CONDITION_DELTA_ALM = "DELTA_ALM";
    /// <summary>
    /// TOT_RESET and CNT_RESET pair with the TOT and CNT point names, and DIN1 to DIN4 each have
    /// both among the ID_CONDITION values.
    /// </summary>
    public const string DIN_CONDITION_TOT_RESET = "TOT_RESET";
    public const string DIN_CONDITION_CNT_RESET = "CNT_RESET";
    /// <summary>
    /// DOUT_POINT_STS is a third constant holding "STS", equal to the AIN and DIN status names.
    /// </summary>
    public const string DOUT_POINT_STS = "STS";

    // Condition Name definitions
    public const string DOUT_CONDITION_WORK_ALM = "WORK_ALM";

    // Condition Name definitions
    public const string RTC_CONDITION_DAYLIGHT = "DAYLIGHT";
    /// <summary>
    /// RTC conditions carry no channel number: ID_CONDITION + "RTC_" + RTC_CONDITION_DUSK equals
    /// ID_CONDITION_RTC_DUSK. "DAYLIGHT" and "DAWN" share their first two letters, so prefix tests
    /// shorter than the full word confuse them.
    /// </summary>
    public const string RTC_CONDITION_DAWN = "DAWN";
    public const string RTC_CONDITION_DUSK = "DUSK";
    public const string RTC_CONDITION_SYNC = "SYNC";

    // Point Name definitions
    public const string GSM_POINT_DBM = "DBM";

    // Point Name definitions
    public const string MBUS_POINT_REG = "REG";

    // Configuration Name definitions
    public const string MBUS_POINT_TYPE = "MBUS_CTRL_CFG_DATA_";

    // Parameter entries
    public const string PARAM_FLAGS = "FLAGS";
    /// <summary>
    /// PARAM_FLAGS and PARAM_ACTION are single segments, while keys such as "LABEL.ID" and
    /// "UNIT.LABEL" contain a dot; splitting on SEPARATOR therefore yields one piece for the former
    /// and two for the latter.
    /// </summary>
    public const string PARAM_ACTION = "ACTION";
    public const string PARAM_MESSAGE = "MESSAGE";
    public const string PARAM_INFO = "INFO";
    /// <summary>
    /// PARAM_INFO is a prefix of PARAM_INFO1 and PARAM_INFO2, so StartsWith("INFO") accepts all
    /// three and only an exact match isolates the plain key.
    /// </summary>
    public const string PARAM_INFO1 = "INFO1";
    public const string PARAM_INFO2 = "INFO2";
    public const string PARAM_LABEL_ID = "LABEL.ID";
    public const string PARAM_UNIT_LABEL = "UNIT.LABEL";
    /// <summary>
    /// These keys end in the full words ".GROUP" and ".LEVEL", unlike the ".GRP" segment of the USR
    /// and RUN serialization codes, so PARAM_RUN_GROUP ("RUN.GROUP") does not equal RUN_GROUP_TYPE
    /// ("RUN.GRP").
    /// </summary>
    public const string PARAM_TMR_GROUP = "TMR.GROUP";
    public const string PARAM_RUN_GROUP = "RUN.GROUP";
    public const string PARAM_LOG_LEVEL = "LOG.LEVEL";
    /// <summary>
    /// "NOTIFY.FLAGS" spells the word out, so it is not a prefix of the "NOTIFY.FLG.*" keys further
    /// down, and a prefix test on either form never catches the other.
    /// </summary>
    public const string PARAM_NOTIFY_FLAGS = "NOTIFY.FLAGS";

    // Message Parameter
    public const string PARAM_MSG_ID = "MSG.ID";

    // Condition Parameter
    public const string PARAM_CND_ID = "CND.ID";
    /// <summary>
    /// PARAM_CND_ID and PARAM_CND_ENABLE share the "CND." prefix; the same three letters are
    /// PAD_CND_TYPE, and PARAM_MSG_ID just above ends in ".ID" like CND.ID, TMR.ID, TRG.ID and
    /// CAL.ID.
    /// </summary>
    public const string PARAM_CND_ENABLE = "CND.ENABLE";

    // Trigger Parameter
    public const string PARAM_SCHEDULE_START = "SCHEDULE.START";
    /// <summary>
    /// The schedule keys are uppercase with dots, while TAG_TRG_SCHEDULE_START and
    /// TAG_CAL_SCHEDULE_START are lowercase with underscores, so an ordinal comparison treats
    /// "SCHEDULE.START" and ".schedule_start" as unrelated.
    /// </summary>
    public const string PARAM_SCHEDULE_STOP = "SCHEDULE.STOP";

    // Peripherals specific parameter entries
    public const string PARAM_IN_PADS = "IN.PADS";
    /// <summary>
    /// IN.PADS and OUT.PADS differ only in their first segment, which repeats the IN and OUT
    /// platform words.
    /// </summary>
    public const string PARAM_OUT_PADS = "OUT.PADS";
    /// <summary>
    /// Each IO flag key has a mask name with the same tail, but not by simple text replacement:
    /// replacing '.' with '_' in "IO.FLG.NPN" gives "IO_FLG_NPN", while the mask name is
    /// "IO_CFG_FLG_NPN", with a CFG segment inserted after the first word. Pairing them needs
    /// either an explicit table or that insertion.
    /// </summary>
    public const string PARAM_IO_FLG_NPN = "IO.FLG.NPN";
    public const string PARAM_IO_FLG_DELTA_SLOT = "IO.FLG.DELTA.SLOT";
    public const string PARAM_IO_FLG_DELTA_CYCLE = "IO.FLG.DELTA.CYCLE";
    /// <summary>
    /// The calibration flags are numbered from 0 (ADC0, ADC1) while the DIN and DOUT log flags are
    /// numbered from 1, so a loop index used to build keys must start at 0 for one set and 1 for
    /// the other.
    /// </summary>
    public const string PARAM_IO_FLG_CALIBRATE_ADC0 = "IO.FLG.CALIBRATE.ADC0";
    public const string PARAM_IO_FLG_CALIBRATE_ADC1 = "IO.FLG.CALIBRATE.ADC1";
    public const string PARAM_IO_FLG_LOG_DIN1 = "IO.FLG.LOG.DIN1";
    public const string PARAM_IO_FLG_LOG_DIN2 = "IO.FLG.LOG.DIN2";
    public const string PARAM_IO_FLG_LOG_DIN3 = "IO.FLG.LOG.DIN3";
    public const string PARAM_IO_FLG_LOG_DIN4 = "IO.FLG.LOG.DIN4";
    public const string PARAM_IO_FLG_LOG_DOUT1 = "IO.FLG.LOG.DOUT1";
    public const string PARAM_IO_FLG_LOG_DOUT2 = "IO.FLG.LOG.DOUT2";
    public const string PARAM_IO_FLG_LOG_VBAT = "IO.FLG.LOG.VBAT";
    public const string PARAM_IO_FLG_LOG_POW = "IO.FLG.LOG.POW";
    /// <summary>
    /// "IO.FLG.LOG" prefixes all eight channel log keys and this MSK key as well, so a prefix scan
    /// over log flags also returns the mask key unless it is excluded by name.
    /// </summary>
    public const string PARAM_IO_FLG_LOG_MSK = "IO.FLG.LOG.MSK";
    public const string PARAM_SYS_CONDITION = "SYS.CONDITION";
    /// <summary>
    /// The two power delays share "IO.POW." and differ only in ALARM versus OK; their tag suffixes
    /// ".pow_alarm_delay" and ".pow_ok_delay" keep the same words in lowercase.
    /// </summary>
    public const string PARAM_IO_POW_ALARM_DELAY = "IO.POW.ALARM.DELAY";
    public const string PARAM_IO_POW_OK_DELAY = "IO.POW.OK.DELAY";
    /// <summary>
    /// AIN flag keys follow "AIN.FLG."; the matching mask names insert CFG as the IO flags do, so
    /// "AIN.FLG.V" pairs in name with AIN_CFG_FLG_V.
    /// </summary>
    public const string PARAM_AIN_FLG_V = "AIN.FLG.V";
    /// <summary>
    /// "AIN.FLG.FILTER" is a prefix of "AIN.FLG.FILTER.0" and "AIN.FLG.FILTER.1", so a prefix match
    /// must test the numbered keys first or compare whole values.
    /// </summary>
    public const string PARAM_AIN_FLG_FILTER = "AIN.FLG.FILTER";
    public const string PARAM_AIN_FLG_FILTER_0 = "AIN.FLG.FILTER.0";
    public const string PARAM_AIN_FLG_FILTER_1 = "AIN.FLG.FILTER.1";
    public const string PARAM_AIN_FLG_LOG_VAL = "AIN.FLG.LOG.VAL";
    public const string PARAM_AIN_FLG_LOG_AVG = "AIN.FLG.LOG.AVG";
    public const string PARAM_AIN_FLG_LOG_MIN = "AIN.FLG.LOG.MIN";
    public const string PARAM_AIN_FLG_LOG_MAX = "AIN.FLG.LOG.MAX";
    public const string PARAM_AIN_FLG_UT = "AIN.FLG.UT";
    /// <summary>
    /// AIN.CONDITION sits outside "AIN.FLG.", so a scan of flag keys does not include it.
    /// </summary>
    public const string PARAM_AIN_CONDITION = "AIN.CONDITION";
    /// <summary>
    /// PARAM_AIN_CFG_UT_DIGITS carries a CFG segment of its own, and the mask with the closest
    /// name, AIN_CFG_DIGITS_MSK, drops UT and ends in MSK, so neither the dot-to-underscore rule
    /// nor the CFG-insertion rule links the two.
    /// </summary>
    public const string PARAM_AIN_CFG_UT_DIGITS = "AIN.CFG.UT.DIGITS";
    public const string PARAM_AIN_FORMAT = "AIN.FORMAT";
    public const string PARAM_AIN_ALARM_DELAY = "AIN.ALARM.DELAY";
    /// <summary>
    /// The two-point settings come as MEAS/VALUE pairs for P1 and P2; "AIN.SET.P1" prefixes both P1
    /// keys, and swapping P1 for P2 in a key yields its partner.
    /// </summary>
    public const string PARAM_AIN_SET_P1_MEAS = "AIN.SET.P1.MEAS";
    public const string PARAM_AIN_SET_P1_VALUE = "AIN.SET.P1.VALUE";
    public const string PARAM_AIN_SET_P2_MEAS = "AIN.SET.P2.MEAS";
    public const string PARAM_AIN_SET_P2_VALUE = "AIN.SET.P2.VALUE";
    /// <summary>
    /// The four value keys run MAX, HIGH, LOW, MIN, the same words as the four AIN condition names.
    /// "AIN.VALUE.MAX" is a prefix of "AIN.VALUE.MAXMIN.DELTA" and "AIN.VALUE.HIGH" of
    /// "AIN.VALUE.HIGHLOW.DELTA", so a prefix test on a threshold key also accepts its delta key.
    /// </summary>
    public const string PARAM_AIN_VALUE_MAX = "AIN.VALUE.MAX";
    public const string PARAM_AIN_VALUE_HIGH = "AIN.VALUE.HIGH";
    public const string PARAM_AIN_VALUE_LOW = "AIN.VALUE.LOW";
    public const string PARAM_AIN_VALUE_MIN = "AIN.VALUE.MIN";
    /// <summary>
    /// The two delta keys name the pairs they sit between, MAXMIN and HIGHLOW, joining the two
    /// words without a separator.
    /// </summary>
    public const string PARAM_AIN_VALUE_MAXMIN_DELTA = "AIN.VALUE.MAXMIN.DELTA";
    public const string PARAM_AIN_VALUE_HIGHLOW_DELTA = "AIN.VALUE.HIGHLOW.DELTA";
    /// <summary>
    /// "DIN.CONDITION" is not a prefix of the other three condition keys, which put CNT, WRK or
    /// DELTA between DIN and CONDITION, so each must be matched by its full text.
    /// </summary>
    public const string PARAM_DIN_CONDITION = "DIN.CONDITION";
    public const string PARAM_DIN_CNT_CONDITION = "DIN.CNT.CONDITION";
    public const string PARAM_DIN_WRK_CONDITION = "DIN.WRK.CONDITION";
    public const string PARAM_DIN_DELTA_CONDITION = "DIN.DELTA.CONDITION";
    /// <summary>
    /// Each "DIN.FLG.X" key has a DIN_CFG_FLG_X mask name with the same tail, formed by the same
    /// CFG insertion as the IO and AIN flags; DIN.CFG.UT.DIGITS, like its AIN twin, pairs with a
    /// DIGITS_MSK name instead.
    /// </summary>
    public const string PARAM_DIN_CFG_UT_DIGITS = "DIN.CFG.UT.DIGITS";
    public const string PARAM_DIN_FLG_EDGE = "DIN.FLG.EDGE";
    public const string PARAM_DIN_FLG_TOUT = "DIN.FLG.TOUT";
    /// <summary>
    /// "DIN.FLG.DELTA" is a prefix of "DIN.FLG.DELTA.OVER", so the longer key must be tested first
    /// in any prefix match.
    /// </summary>
    public const string PARAM_DIN_FLG_DELTA = "DIN.FLG.DELTA";
    public const string PARAM_DIN_FLG_DELTA_OVER = "DIN.FLG.DELTA.OVER";
    public const string PARAM_DIN_FLG_LOG_WORK = "DIN.FLG.LOG.WORK";
    public const string PARAM_DIN_FLG_LOG_TOT = "DIN.FLG.LOG.TOT";
    public const string PARAM_DIN_FLG_LOG_CNT = "DIN.FLG.LOG.CNT";
    public const string PARAM_DIN_FLG_LOG_DELTA = "DIN.FLG.LOG.DELTA";
    public const string PARAM_DIN_FLG_UT = "DIN.FLG.UT";
    /// <summary>
    /// DIN.DELTA.ENABLE and DIN.WORK.ENABLE sit outside "DIN.FLG.", so a prefix scan of DIN flag
    /// keys leaves them out.
    /// </summary>
    public const string PARAM_DIN_DELTA_ENABLE = "DIN.DELTA.ENABLE";
    public const string PARAM_DIN_WORK_ENABLE = "DIN.WORK.ENABLE";
    public const string PARAM_DIN_FORMAT = "DIN.FORMAT";
    public const string PARAM_DIN_ALARM_DELAY = "DIN.ALARM.DELAY";
    public const string PARAM_DIN_WORK_TOUT = "DIN.WORK.TOUT";
    /// <summary>
    /// M and Q form a pair of single-letter keys; their tag suffixes ".value_m" and ".value_q" use
    /// the same letters in lowercase.
    /// </summary>
    public const string PARAM_DIN_VALUE_M = "DIN.VALUE.M";
    public const string PARAM_DIN_VALUE_Q = "DIN.VALUE.Q";
    public const string PARAM_DIN_THRESHOLD = "DIN.THRESHOLD";
    public const string PARAM_DIN_DELTA_THRESHOLD = "DIN.DELTA.THRESHOLD";
    /// <summary>
    /// Each "DOUT.FLG.X" key has a DOUT_CFG_FLG_X mask name with the same tail, except the three
    /// PWM keys, covered next.
    /// </summary>
    public const string PARAM_DOUT_FLG_CLOSE = "DOUT.FLG.CLOSE";
    public const string PARAM_DOUT_FLG_NC = "DOUT.FLG.NC";
    public const string PARAM_DOUT_FLG_TOUT = "DOUT.FLG.TOUT";
    public const string PARAM_DOUT_FLG_REC = "DOUT.FLG.REC";
    public const string PARAM_DOUT_FLG_PULSE_LOCK = "DOUT.FLG.PULSE.LOCK";
    public const string PARAM_DOUT_FLG_LOG_WORK = "DOUT.FLG.LOG.WORK";
    public const string PARAM_DOUT_FLG_LOG_ENABLE = "DOUT.FLG.LOG.ENABLE";
    /// <summary>
    /// "DOUT.FLG.PWM.RTC.MSK" pairs in name with DOUT_CFG_PWM_RTC_MSK, which has no FLG segment;
    /// the same holds for PWM.ON and PWM.ENABLE, so the CFG-insertion rule of the other DOUT flags
    /// does not produce these three mask names.
    /// </summary>
    public const string PARAM_DOUT_FLG_PWM_RTC_MSK = "DOUT.FLG.PWM.RTC.MSK";
    public const string PARAM_DOUT_FLG_PWM_ON = "DOUT.FLG.PWM.ON";
    public const string PARAM_DOUT_FLG_PWM_ENABLE = "DOUT.FLG.PWM.ENABLE";
    public const string PARAM_DOUT_WORK_ENABLE = "DOUT.WORK.ENABLE";
    /// <summary>
    /// Pulse time, PWM trigger and duty and work timeout have tag suffixes of the same words in
    /// lowercase with underscores, for example ".pwm_duty".
    /// </summary>
    public const string PARAM_DOUT_PULSE_TIME = "DOUT.PULSE.TIME";
    public const string PARAM_DOUT_PWM_TRIGGER = "DOUT.PWM.TRIGGER";
    public const string PARAM_DOUT_PWM_DUTY = "DOUT.PWM.DUTY";
    public const string PARAM_DOUT_WORK_TOUT = "DOUT.WORK.TOUT";

    // Peripherals controller specific parameter entries
    public const string PARAM_TMR_ID = "TMR.ID";
    /// <summary>
    /// TMR.ID, TRG.ID and CAL.ID share the ".ID" ending with MSG.ID and CND.ID; their first
    /// segments repeat the service codes TMR, TRG and CAL.
    /// </summary>
    public const string PARAM_TRG_ID = "TRG.ID";
    public const string PARAM_CAL_ID = "CAL.ID";
    /// <summary>
    /// RTC flag keys under "RTC.FLG." pair by tail with RTC_CFG_FLG_* mask names;
    /// "RTC.FLG.DAYLIGHT" prefixes both the ENABLE and the CALCULATE key.
    /// </summary>
    public const string PARAM_RTC_FLG_DAYLIGHT_ENABLE = "RTC.FLG.DAYLIGHT.ENABLE";
    public const string PARAM_RTC_FLG_DAYLIGHT_CALCULATE = "RTC.FLG.DAYLIGHT.CALCULATE";
    public const string PARAM_RTC_FLG_DST_ENABLE = "RTC.FLG.DST.ENABLE";
    public const string PARAM_RTC_FLG_YYYYMMDD = "RTC.FLG.YYYYMMDD";
    public const string PARAM_RTC_FLG_AMPM = "RTC.FLG.AMPM";
    /// <summary>
    /// The four SYNC keys run DAILY, WEEKLY, MONTHLY, YEARLY and share "RTC.FLG.SYNC.", which
    /// matches all four in a prefix test.
    /// </summary>
    public const string PARAM_RTC_FLG_SYNC_DAILY = "RTC.FLG.SYNC.DAILY";
    public const string PARAM_RTC_FLG_SYNC_WEEKLY = "RTC.FLG.SYNC.WEEKLY";
    public const string PARAM_RTC_FLG_SYNC_MONTHLY = "RTC.FLG.SYNC.MONTHLY";
    public const string PARAM_RTC_FLG_SYNC_YEARLY = "RTC.FLG.SYNC.YEARLY";
    /// <summary>
    /// The sunrise and sunset offsets differ in one word, and their tag suffixes ".sunrise_offset"
    /// and ".sunset_offset" keep that pairing in lowercase.
    /// </summary>
    public const string PARAM_RTC_SUNRISE_OFFSET = "RTC.SUNRISE.OFFSET";
    public const string PARAM_RTC_SUNSET_OFFSET = "RTC.SUNSET.OFFSET";
    /// <summary>
    /// These two keys start with "ORG." and carry no RTC segment, even though their tag
    /// counterparts sit under the "rec.rtc" root, so they must be found by the "ORG." prefix.
    /// </summary>
    public const string PARAM_ORG_LATITUDE = "ORG.LATITUDE";
    public const string PARAM_ORG_LONGITUDE = "ORG.LONGITUDE";
    /// <summary>
    /// The time-zone sign has a key of its own, separate from the GMT offset key; all three
    /// time-zone keys share the "TZONE." prefix.
    /// </summary>
    public const string PARAM_TZONE_ENABLE = "TZONE.ENABLE";
    public const string PARAM_TZONE_SIGN = "TZONE.SIGN";
    public const string PARAM_TZONE_GMT_OFFSET = "TZONE.GMT.OFFSET";
    /// <summary>
    /// Timer keys share "RTC.TMR."; ON_CONDITION and OFF_CONDITION, and ON_TOUT and OFF_TOUT, come
    /// in pairs that differ only in ON or OFF.
    /// </summary>
    public const string PARAM_RTC_TMR_RETENTIVITY = "RTC.TMR.RETENTIVITY";
    public const string PARAM_RTC_TMR_MODE = "RTC.TMR.MODE";
    public const string PARAM_RTC_TMR_OFF_CONDITION = "RTC.TMR.OFF.CONDITION";
    public const string PARAM_RTC_TMR_ON_CONDITION = "RTC.TMR.ON.CONDITION";
    public const string PARAM_RTC_TMR_ON_TOUT = "RTC.TMR.ON.TOUT";
    public const string PARAM_RTC_TMR_OFF_TOUT = "RTC.TMR.OFF.TOUT";
    public const string PARAM_RTC_TMR_ACTION = "RTC.TMR.ACTION";
    /// <summary>
    /// The seven weekday flags are numbered 0 to 6, so a loop from 0 to 6 can build each key as
    /// "RTC.TRG.FLG.WDAY" + i. "RTC.TRG.FLG.DAY" just above is not a prefix of them, because WDAY
    /// has a W before DAY.
    /// </summary>
    public const string PARAM_RTC_TRG_FLG_DAY = "RTC.TRG.FLG.DAY";
    public const string PARAM_RTC_TRG_FLG_WDAY0 = "RTC.TRG.FLG.WDAY0";
    public const string PARAM_RTC_TRG_FLG_WDAY1 = "RTC.TRG.FLG.WDAY1";
    public const string PARAM_RTC_TRG_FLG_WDAY2 = "RTC.TRG.FLG.WDAY2";
    public const string PARAM_RTC_TRG_FLG_WDAY3 = "RTC.TRG.FLG.WDAY3";
    public const string PARAM_RTC_TRG_FLG_WDAY4 = "RTC.TRG.FLG.WDAY4";
    public const string PARAM_RTC_TRG_FLG_WDAY5 = "RTC.TRG.FLG.WDAY5";
    public const string PARAM_RTC_TRG_FLG_WDAY6 = "RTC.TRG.FLG.WDAY6";
    /// <summary>
    /// MONTHLY, YEARLY, ACTION, LOG and ENABLE complete the thirteen "RTC.TRG.FLG." keys, each
    /// pairing by tail with an RTC_TRG_CFG_FLG_* mask name.
    /// </summary>
    public const string PARAM_RTC_TRG_FLG_MONTHLY = "RTC.TRG.FLG.MONTHLY";
    public const string PARAM_RTC_TRG_FLG_YEARLY = "RTC.TRG.FLG.YEARLY";
    public const string PARAM_RTC_TRG_FLG_ACTION = "RTC.TRG.FLG.ACTION";
    public const string PARAM_RTC_TRG_FLG_LOG = "RTC.TRG.FLG.LOG";
    public const string PARAM_RTC_TRG_FLG_ENABLE = "RTC.TRG.FLG.ENABLE";
    /// <summary>
    /// "RTC.TRG.SLOTS" and "RTC.TRG.SLOT.TIME" share the prefix "RTC.TRG.SLOT", and
    /// "RTC.TRG.SUBSLOTS" contains "SLOTS" inside it, so these three must be compared as whole
    /// keys.
    /// </summary>
    public const string PARAM_RTC_TRG_SLOTS = "RTC.TRG.SLOTS";
    public const string PARAM_RTC_TRG_SUBSLOTS = "RTC.TRG.SUBSLOTS";
    public const string PARAM_RTC_TRG_OFFSET = "RTC.TRG.OFFSET";
    public const string PARAM_RTC_TRG_SLOT_TIME = "RTC.TRG.SLOT.TIME";
    public const string PARAM_RTC_TRG_ACTION = "RTC.TRG.ACTION";
    /// <summary>
    /// The calendar has a single flag key, pairing by tail with RTC_CAL_CFG_FLG_ENABLE.
    /// </summary>
    public const string PARAM_RTC_CAL_FLG_ENABLE = "RTC.CAL.FLG.ENABLE";
    /// <summary>
    /// These four are fragments, not full keys: "DAY" has no leading dot while ".SET", ".START" and
    /// ".STOP" do, so "DAY" + ".SET" + ".START" gives "DAY.SET.START". Their tag counterparts
    /// TAG_DAY, TAG_SET, TAG_SET_START and TAG_SET_STOP all begin with a dot and are lowercase, so
    /// one routine cannot assemble both sets without treating the first piece differently.
    /// </summary>
    public const string PARAM_RTC_CAL_DAY = "DAY";
    public const string PARAM_RTC_CAL_DAY_SET = ".SET";
    public const string PARAM_RTC_CAL_DAY_SET_START = ".START";
    public const string PARAM_RTC_CAL_DAY_SET_STOP = ".STOP";
    /// <summary>
    /// RTC.CAL.ACTION ends in ".ACTION" like RTC.TMR.ACTION and RTC.TRG.ACTION; only the middle
    /// segment tells the three apart.
    /// </summary>
    public const string PARAM_RTC_CAL_ACTION = "RTC.CAL.ACTION";

    // Event Parameter definitions
    public const string PARAM_EV_CTRL_FLG_0_ENABLE = "EV.CTRL.FLG.0.ENABLE";
    /// <summary>
    /// Each "EV.CTRL.FLG.X" key pairs in name with an EV_CFG_FLG_X mask, which drops the CTRL
    /// segment as well as inserting CFG: "EV.CTRL.FLG.1.ENABLE" corresponds to EV_CFG_FLG_1_ENABLE.
    /// The numbered enable flags run 0 to 3.
    /// </summary>
    public const string PARAM_EV_CTRL_FLG_1_ENABLE = "EV.CTRL.FLG.1.ENABLE";
    public const string PARAM_EV_CTRL_FLG_2_ENABLE = "EV.CTRL.FLG.2.ENABLE";
    public const string PARAM_EV_CTRL_FLG_3_ENABLE = "EV.CTRL.FLG.3.ENABLE";
    public const string PARAM_EV_CTRL_FLG_SD = "EV.CTRL.FLG.SD";
    public const string PARAM_EV_CTRL_FLG_SMS = "EV.CTRL.FLG.SMS";
    public const string PARAM_EV_CTRL_FLG_EMAIL = "EV.CTRL.FLG.EMAIL";
    public const string PARAM_EV_CTRL_FLG_HTTP = "EV.CTRL.FLG.HTTP";
    public const string PARAM_EV_CTRL_FLG_REC = "EV.CTRL.FLG.REC";
    public const string PARAM_EV_CTRL_FLG_ENABLE = "EV.CTRL.FLG.ENABLE";
    /// <summary>
    /// The ID, EASY, TIME and CND.IDX keys sit under "EV.CTRL." but outside its "FLG." subgroup;
    /// TIME and CND.IDX match the tag suffixes ".time" and ".cnd_idx".
    /// </summary>
    public const string PARAM_EV_CTRL_ID = "EV.CTRL.ID";
    public const string PARAM_EV_CTRL_FLG_ACK = "EV.CTRL.FLG.ACK";
    public const string PARAM_EV_CTRL_EASY = "EV.CTRL.EASY";
    public const string PARAM_EV_CTRL_TIME = "EV.CTRL.TIME";
    public const string PARAM_EV_CTRL_CND_IDX = "EV.CTRL.CND.IDX";
    /// <summary>
    /// "EVOP" joins with the dot-prefixed fragments that follow: PARAM_EV_OP + PARAM_EV_OP_FLG_ACK
    /// gives "EVOP.FLG.ACK". Since "EVOP" has no trailing dot, anything inserted between it and a
    /// fragment must bring its own separator.
    /// </summary>
    public const string PARAM_EV_OP = "EVOP";
    /// <summary>
    /// ".OUT.PAD" spans two segments, so splitting a key built from it on '.' gives one more piece
    /// than the single-segment fragments such as ".FILTER".
    /// </summary>
    public const string PARAM_EV_OP_OUT_PAD = ".OUT.PAD";
    public const string PARAM_EV_OP_FILTER = ".FILTER";
    public const string PARAM_EV_OP_FLG_ACK = ".FLG.ACK";
    public const string PARAM_EV_OP_FLG_MAN = ".FLG.MAN";
    public const string PARAM_EV_OP_FLG_TMR = ".FLG.TMR";
    public const string PARAM_EV_OP_FLG_AUTO = ".FLG.AUTO";
    public const string PARAM_EV_OP_FLG_STATE = ".FLG.STATE";
    public const string PARAM_EV_OP_FLG_NOTIFY = ".FLG.NOTIFY";
    public const string PARAM_EV_OP_FLG_ACTION = ".FLG.ACTION";
    public const string PARAM_EV_OP_FLG_ENABLE = ".FLG.ENABLE";
    /// <summary>
    /// The numbered op flags ".FLG.0" to ".FLG.3" can be rebuilt as ".FLG." + i for i from 0 to 3,
    /// the same range as the four EV enable flags.
    /// </summary>
    public const string PARAM_EV_OP_FLG_0 = ".FLG.0";
    public const string PARAM_EV_OP_FLG_1 = ".FLG.1";
    public const string PARAM_EV_OP_FLG_2 = ".FLG.2";
    public const string PARAM_EV_OP_FLG_3 = ".FLG.3";
    /// <summary>
    /// MSK, EQU, ACTION and NOTIFY line up with TAG_OP_MSK, TAG_OP_EQU, TAG_OP_ACTION and
    /// TAG_OP_NOTIFY, which hold the same words in lowercase.
    /// </summary>
    public const string PARAM_EV_OP_MSK = ".MSK";
    public const string PARAM_EV_OP_EQU = ".EQU";
    public const string PARAM_EV_OP_ACTION = ".ACTION";
    public const string PARAM_EV_OP_NOTIFY = ".NOTIFY";

    // Connectivity Parameter definitions
    public const string PARAM_GSM_FLG_LOG = "GSM.FLG.LOG";
    /// <summary>
    /// GSM flag keys under "GSM.FLG." pair by tail with GSM_CFG_* mask names. "GSM.FLG.RING.ACK"
    /// prefixes "GSM.FLG.RING.ACK.SMS", and "GSM.FLG.SMS.ACK" prefixes "GSM.FLG.SMS.ACK.SMS", so
    /// the shorter keys need exact comparison.
    /// </summary>
    public const string PARAM_GSM_FLG_CREDIT_RING = "GSM.FLG.CREDIT.RING";
    public const string PARAM_GSM_FLG_RING_ACK = "GSM.FLG.RING.ACK";
    public const string PARAM_GSM_FLG_RING_ACK_SMS = "GSM.FLG.RING.ACK.SMS";
    public const string PARAM_GSM_FLG_SMS_CSCA = "GSM.FLG.SMS.CSCA";
    public const string PARAM_GSM_FLG_SMS_FORWARD = "GSM.FLG.SMS.FORWARD";
    public const string PARAM_GSM_FLG_EMAIL_FORWARD = "GSM.FLG.EMAIL.FORWARD";
    public const string PARAM_GSM_FLG_SMS_ACK = "GSM.FLG.SMS.ACK";
    public const string PARAM_GSM_FLG_SMS_ACK_SMS = "GSM.FLG.SMS.ACK.SMS";
    public const string PARAM_GSM_FLG_APN_ENABLE = "GSM.FLG.APN.ENABLE";
    public const string PARAM_GSM_FLG_APN_SYNC = "GSM.FLG.APN.SYNC";
    public const string PARAM_GSM_FLG_APN_LOCATE = "GSM.FLG.APN.LOCATE";
    public const string PARAM_GSM_FLG_ENABLE = "GSM.FLG.ENABLE";
    /// <summary>
    /// The four operator flags share "GSM.FLG.OP."; one of them, "GSM.FLG.OP.CREDIT.RING", has the
    /// same tail as "GSM.FLG.CREDIT.RING" but is a different key. Their mask names drop FLG, as
    /// GSM_CFG_OP_CREDIT_RING shows.
    /// </summary>
    public const string PARAM_GSM_FLG_OP_VODAFONE = "GSM.FLG.OP.VODAFONE";
    public const string PARAM_GSM_FLG_OP_TIM = "GSM.FLG.OP.TIM";
    public const string PARAM_GSM_FLG_OP_WIND = "GSM.FLG.OP.WIND";
    public const string PARAM_GSM_FLG_OP_CREDIT_RING = "GSM.FLG.OP.CREDIT.RING";
    /// <summary>
    /// The SIM flags likewise lose FLG in their mask names: "GSM.FLG.SIM.PIN" pairs with
    /// GSM_CFG_SIM_PIN, not GSM_CFG_FLG_SIM_PIN.
    /// </summary>
    public const string PARAM_GSM_FLG_SIM_DATA = "GSM.FLG.SIM.DATA";
    public const string PARAM_GSM_FLG_SIM_PIN = "GSM.FLG.SIM.PIN";
    public const string PARAM_GSM_FLG_SIM_PHONEBOOK = "GSM.FLG.SIM.PHONEBOOK";
    /// <summary>
    /// The non-flag GSM keys sit directly under "GSM."; PARAM_GSM_PIN ("GSM.PIN") is a different
    /// key from the flag "GSM.FLG.SIM.PIN".
    /// </summary>
    public const string PARAM_GSM_OPERATOR = "GSM.OPERATOR";
    public const string PARAM_GSM_RING_TOUT = "GSM.RING.TOUT";
    public const string PARAM_GSM_CSQ_TOUT = "GSM.CSQ.TOUT";
    public const string PARAM_GSM_PIN = "GSM.PIN";
    public const string PARAM_GSM_CREDIT_MSG = "GSM.CREDIT.MSG";
    public const string PARAM_GSM_CREDIT_PN = "GSM.CREDIT.PN";
    public const string PARAM_GSM_CSCA_PN = "GSM.CSCA.PN";
    /// <summary>
    /// The APN keys start with "APN." rather than "GSM.", although their tag root TAG_APN,
    /// "cfg.gsm.apn", nests under the GSM tags.
    /// </summary>
    public const string PARAM_APN_NAME = "APN.NAME";
    public const string PARAM_APN_USERNAME = "APN.USERNAME";
    public const string PARAM_APN_PASSWORD = "APN.PASSWORD";
    /// <summary>
    /// Each "ETH.FLG.X" key pairs by tail with ETH_CFG_FLG_X. "ETH.FLG.WEB" prefixes
    /// "ETH.FLG.WEB.AUTH" and "ETH.FLG.WEB.SD", so the plain web flag needs an exact match.
    /// </summary>
    public const string PARAM_ETH_FLG_DHCP = "ETH.FLG.DHCP";
    public const string PARAM_ETH_FLG_WEB = "ETH.FLG.WEB";
    public const string PARAM_ETH_FLG_WEB_AUTH = "ETH.FLG.WEB.AUTH";
    public const string PARAM_ETH_FLG_WEB_SD = "ETH.FLG.WEB.SD";
    public const string PARAM_ETH_FLG_MBUS_SERVER = "ETH.FLG.MBUS.SERVER";
    public const string PARAM_ETH_FLG_MBUS_CLIENT = "ETH.FLG.MBUS.CLIENT";
    public const string PARAM_ETH_FLG_FTP_SERVER = "ETH.FLG.FTP.SERVER";
    public const string PARAM_ETH_FLG_FTP_CLIENT = "ETH.FLG.FTP.CLIENT";
    public const string PARAM_ETH_FLG_SMTP_CLIENT = "ETH.FLG.SMTP.CLIENT";
    public const string PARAM_ETH_FLG_NTP_CLIENT = "ETH.FLG.NTP.CLIENT";
    public const string PARAM_ETH_FLG_HTTP_CLIENT = "ETH.FLG.HTTP.CLIENT";
    public const string PARAM_ETH_FLG_ENABLE = "ETH.FLG.ENABLE";
    /// <summary>
    /// The remaining ETH keys match the tag suffixes of TAG_ETH by word, for example "ETH.IP.MASK"
    /// and ".ip_mask".
    /// </summary>
    public const string PARAM_ETH_TIMEOUT = "ETH.TIMEOUT";
    public const string PARAM_ETH_IP_ADDR = "ETH.IP.ADDR";
    public const string PARAM_ETH_IP_MASK = "ETH.IP.MASK";
    public const string PARAM_ETH_IP_GATEWAY = "ETH.IP.GATEWAY";
    public const string PARAM_ETH_IP_DNS = "ETH.IP.DNS";
    public const string PARAM_ETH_AUTH_USER = "ETH.AUTH.USER";
    public const string PARAM_ETH_AUTH_PASS = "ETH.AUTH.PASS";
    /// <summary>
    /// Server keys carry CONN, SEND and RECV timeouts, while the client keys that follow carry CONN
    /// and RECV plus a DELAY; each maps by words to a lowercase suffix under TAG_MBUS_LOCAL_SERVER
    /// or TAG_MBUS_LOCAL_CLIENT, such as ".send_tout".
    /// </summary>
    public const string PARAM_MBUS_LOCAL_SERVER_PORT = "MBUS.LOCAL.SERVER.PORT";
    public const string PARAM_MBUS_LOCAL_SERVER_CONN_TOUT = "MBUS.LOCAL.SERVER.CONN.TOUT";
    public const string PARAM_MBUS_LOCAL_SERVER_SEND_TOUT = "MBUS.LOCAL.SERVER.SEND.TOUT";
    public const string PARAM_MBUS_LOCAL_SERVER_RECV_TOUT = "MBUS.LOCAL.SERVER.RECV.TOUT";
    /// <summary>
    /// "MBUS.LOCAL.CLIENT" and "MBUS.LOCAL.SERVER" share "MBUS.LOCAL.", so that prefix alone does
    /// not tell client keys from server keys.
    /// </summary>
    public const string PARAM_MBUS_LOCAL_CLIENT_PORT = "MBUS.LOCAL.CLIENT.PORT";
    public const string PARAM_MBUS_LOCAL_CLIENT_DELAY = "MBUS.LOCAL.CLIENT.DELAY";
    public const string PARAM_MBUS_LOCAL_CLIENT_CONN_TOUT = "MBUS.LOCAL.CLIENT.CONN.TOUT";
    public const string PARAM_MBUS_LOCAL_CLIENT_RECV_TOUT = "MBUS.LOCAL.CLIENT.RECV.TOUT";
    /// <summary>
    /// The FTP local server has separate control and data ports, matching ".ctrl_port" and
    /// ".data_port" under TAG_FTP_LOCAL_SERVER.
    /// </summary>
    public const string PARAM_FTP_LOCAL_SERVER_CTRL_PORT = "FTP.LOCAL.SERVER.CTRL.PORT";
    public const string PARAM_FTP_LOCAL_SERVER_DATA_PORT = "FTP.LOCAL.SERVER.DATA.PORT";
    /// <summary>
    /// The NTP key ends in "IP.ADDR", the same tail as "ETH.IP.ADDR" and "TCP.IP.ADDR", so
    /// EndsWith("IP.ADDR") accepts all three.
    /// </summary>
    public const string PARAM_NTP_REMOTE_SERVER_IP_ADDR = "NTP.REMOTE.SERVER.IP.ADDR";

    // Communications Parameter definitions
    public const string PARAM_RS485_FLG_PARITY = "RS485.FLG.PARITY";
    /// <summary>
    /// "RS485.FLG.PARITY" prefixes "RS485.FLG.PARITY.EVEN", so the plain parity flag needs exact
    /// matching; each "RS485.FLG.X" key pairs by tail with an RS485_CFG_FLG_X mask.
    /// </summary>
    public const string PARAM_RS485_FLG_PARITY_EVEN = "RS485.FLG.PARITY.EVEN";
    public const string PARAM_RS485_FLG_2STOP = "RS485.FLG.2STOP";
    public const string PARAM_RS485_FLG_SET = "RS485.FLG.SET";
    public const string PARAM_RS485_FLG_TEST = "RS485.FLG.TEST";
    public const string PARAM_RS485_FLG_SLOW = "RS485.FLG.SLOW";
    public const string PARAM_RS485_FLG_CLIENT = "RS485.FLG.CLIENT";
    public const string PARAM_RS485_FLG_ENABLE = "RS485.FLG.ENABLE";
    /// <summary>
    /// Baud, timeout and delay map to ".baud", ".timeout" and ".delay" under TAG_RS485.
    /// </summary>
    public const string PARAM_RS485_BAUD = "RS485.BAUD";
    public const string PARAM_RS485_TIMEOUT = "RS485.TIMEOUT";
    public const string PARAM_RS485_DELAY = "RS485.DELAY";
    /// <summary>
    /// "TCP.FLAGS" spells the word out, as "NOTIFY.FLAGS" does, while the serial flag keys use
    /// "FLG"; a search for ".FLG." misses it.
    /// </summary>
    public const string PARAM_TCP_FLAGS = "TCP.FLAGS";
    public const string PARAM_TCP_PORT = "TCP.PORT";
    public const string PARAM_TCP_IP_ADDR = "TCP.IP.ADDR";

    // Drivers Configuration Parameter definitions
    public const string PARAM_COM_ID = "COM.ID";
    /// <summary>
    /// The three "MBUS.CTRL.FLG." keys pair by tail with MBUS_CTRL_CFG_FLG_LOG, _FILTER and
    /// _ENABLE.
    /// </summary>
    public const string PARAM_MBUS_CTRL_ID = "MBUS.CTRL.ID";
    public const string PARAM_MBUS_CTRL_FLG_LOG = "MBUS.CTRL.FLG.LOG";
    public const string PARAM_MBUS_CTRL_FLG_FILTER = "MBUS.CTRL.FLG.FILTER";
    public const string PARAM_MBUS_CTRL_FLG_ENABLE = "MBUS.CTRL.FLG.ENABLE";
    /// <summary>
    /// The filter keys share "FILTER."; "FILTER.PRM.TYPE" and "FILTER.PRM.VAL" follow the same PRM
    /// pattern as the PROCESS parameter keys.
    /// </summary>
    public const string PARAM_FILTER_ID = "FILTER.ID";
    public const string PARAM_FILTER_PRM_TYPE = "FILTER.PRM.TYPE";
    public const string PARAM_FILTER_PRM_VAL = "FILTER.PRM.VAL";

    // Drivers Control Parameter definitions
    public const string PARAM_POINT_ID = "POINT.ID";
    /// <summary>
    /// POINT.TYPE and PROCESS.ID begin the driver control keys; "PROCESS.PRM." prefixes TYPE, OPT
    /// and VAL.
    /// </summary>
    public const string PARAM_POINT_TYPE = "POINT.TYPE";
    public const string PARAM_PROCESS_ID = "PROCESS.ID";
    public const string PARAM_PROCESS_PRM_TYPE = "PROCESS.PRM.TYPE";
    public const string PARAM_PROCESS_PRM_OPT = "PROCESS.PRM.OPT";
    public const string PARAM_PROCESS_PRM_VAL = "PROCESS.PRM.VAL";
    /// <summary>
    /// The four "PROCESS.FLG." keys pair by tail with PROCESS_CFG_FLG_*; OUT.RANGE and IN.RANGE
    /// differ only in their fourth segment.
    /// </summary>
    public const string PARAM_PROCESS_FLG_ENABLE = "PROCESS.FLG.ENABLE";
    public const string PARAM_PROCESS_FLG_OUT_RANGE = "PROCESS.FLG.OUT.RANGE";
    public const string PARAM_PROCESS_FLG_IN_RANGE = "PROCESS.FLG.IN.RANGE";
    public const string PARAM_PROCESS_FLG_INIT_STATE = "PROCESS.FLG.INIT.STATE";
    /// <summary>
    /// P1 and P2 match the lowercase tag suffixes ".p1" and ".p2" under TAG_PROCESS.
    /// </summary>
    public const string PARAM_PROCESS_P1 = "PROCESS.P1";
    public const string PARAM_PROCESS_P2 = "PROCESS.P2";

    // Cloud Parameter definitions
    public const string PARAM_CLOUD_FTP_FLG_GSM_UPLOAD = "CLOUD.FTP.FLG.GSM.UPLOAD";
    /// <summary>
    /// Each "CLOUD.FTP.FLG.X" key pairs with FTP_CFG_FLG_X once the leading "CLOUD." is removed and
    /// CFG inserted, for example "CLOUD.FTP.FLG.APPEND" with FTP_CFG_FLG_APPEND.
    /// </summary>
    public const string PARAM_CLOUD_FTP_FLG_GSM_DOWNLOAD = "CLOUD.FTP.FLG.GSM.DOWNLOAD";
    public const string PARAM_CLOUD_FTP_FLG_ETH_UPLOAD = "CLOUD.FTP.FLG.ETH.UPLOAD";
    public const string PARAM_CLOUD_FTP_FLG_ETH_DOWNLOAD = "CLOUD.FTP.FLG.ETH.DOWNLOAD";
    /// <summary>
    /// The upload and download naming flags form two matching triples, NAME, MACID and IMEI, under
    /// the abbreviations UPLD and DWLD; these differ from the UPLOAD and DOWNLOAD words of the GSM
    /// and ETH flags above.
    /// </summary>
    public const string PARAM_CLOUD_FTP_FLG_UPLD_NAME = "CLOUD.FTP.FLG.UPLD.NAME";
    public const string PARAM_CLOUD_FTP_FLG_UPLD_MACID = "CLOUD.FTP.FLG.UPLD.MACID";
    public const string PARAM_CLOUD_FTP_FLG_UPLD_IMEI = "CLOUD.FTP.FLG.UPLD.IMEI";
    public const string PARAM_CLOUD_FTP_FLG_DWLD_NAME = "CLOUD.FTP.FLG.DWLD.NAME";
    public const string PARAM_CLOUD_FTP_FLG_DWLD_MACID = "CLOUD.FTP.FLG.DWLD.MACID";
    public const string PARAM_CLOUD_FTP_FLG_DWLD_IMEI = "CLOUD.FTP.FLG.DWLD.IMEI";
    public const string PARAM_CLOUD_FTP_FLG_APPEND = "CLOUD.FTP.FLG.APPEND";
    public const string PARAM_CLOUD_FTP_FLG_AUTH = "CLOUD.FTP.FLG.AUTH";
    public const string PARAM_CLOUD_FTP_FLG_ENABLE = "CLOUD.FTP.FLG.ENABLE";
    /// <summary>
    /// The remote and mobile SMTP flags have identical tails, so both sets correspond by name to
    /// the single mask family SMTP_CFG_FLG_*: "CLOUD.REMOTE.SMTP.FLG.SSL" and
    /// "CLOUD.MOBILE.SMTP.FLG.SSL" share SMTP_CFG_FLG_SSL.
    /// </summary>
    public const string PARAM_CLOUD_REMOTE_SMTP_FLG_MESSAGE = "CLOUD.REMOTE.SMTP.FLG.MESSAGE";
    public const string PARAM_CLOUD_REMOTE_SMTP_FLG_REPORT = "CLOUD.REMOTE.SMTP.FLG.REPORT";
    public const string PARAM_CLOUD_REMOTE_SMTP_FLG_SSL = "CLOUD.REMOTE.SMTP.FLG.SSL";
    public const string PARAM_CLOUD_REMOTE_SMTP_FLG_AUTH = "CLOUD.REMOTE.SMTP.FLG.AUTH";
    public const string PARAM_CLOUD_REMOTE_SMTP_FLG_ENABLE = "CLOUD.REMOTE.SMTP.FLG.ENABLE";
    /// <summary>
    /// The mobile set repeats the five remote tails, MESSAGE, REPORT, SSL, AUTH and ENABLE, with
    /// MOBILE in place of REMOTE.
    /// </summary>
    public const string PARAM_CLOUD_MOBILE_SMTP_FLG_MESSAGE = "CLOUD.MOBILE.SMTP.FLG.MESSAGE";
    public const string PARAM_CLOUD_MOBILE_SMTP_FLG_REPORT = "CLOUD.MOBILE.SMTP.FLG.REPORT";
    public const string PARAM_CLOUD_MOBILE_SMTP_FLG_SSL = "CLOUD.MOBILE.SMTP.FLG.SSL";
    public const string PARAM_CLOUD_MOBILE_SMTP_FLG_AUTH = "CLOUD.MOBILE.SMTP.FLG.AUTH";
    public const string PARAM_CLOUD_MOBILE_SMTP_FLG_ENABLE = "CLOUD.MOBILE.SMTP.FLG.ENABLE";
    /// <summary>
    /// The four HTTP flags pair by tail with HTTP_CFG_FLG_GET, _POST, _SSL and _ENABLE.
    /// </summary>
    public const string PARAM_CLOUD_HTTP_FLG_GET = "CLOUD.HTTP.FLG.GET";
    public const string PARAM_CLOUD_HTTP_FLG_POST = "CLOUD.HTTP.FLG.POST";
    public const string PARAM_CLOUD_HTTP_FLG_SSL = "CLOUD.HTTP.FLG.SSL";
    public const string PARAM_CLOUD_HTTP_FLG_ENABLE = "CLOUD.HTTP.FLG.ENABLE";
    /// <summary>
    /// ACCESS.ID, DEVICE.NAME and SENDER match ".access_id", ".device_name" and ".sender" under
    /// TAG_CLOUD.
    /// </summary>
    public const string PARAM_CLOUD_ACCESS_ID = "CLOUD.ACCESS.ID";
    public const string PARAM_CLOUD_DEVICE_NAME = "CLOUD.DEVICE.NAME";
    /// <summary>
    /// The key words and the tag words differ here: CLOUD.TRANSFER.SIZE sits beside the suffix
    /// ".transfer_max_bytes" and CLOUD.TRANSFER.PATH beside ".transfer_dir", so a mechanical
    /// word-by-word mapping between keys and tags fails for these two.
    /// </summary>
    public const string PARAM_CLOUD_TRANSFER_SIZE = "CLOUD.TRANSFER.SIZE";
    public const string PARAM_CLOUD_TRANSFER_PATH = "CLOUD.TRANSFER.PATH";
    public const string PARAM_CLOUD_UPLOAD_PATH = "CLOUD.UPLOAD.PATH";
    public const string PARAM_CLOUD_DOWNLOAD_PATH = "CLOUD.DOWNLOAD.PATH";
    public const string PARAM_CLOUD_SENDER = "CLOUD.SENDER";
    /// <summary>
    /// Server settings order their segments "CLOUD.SMTP.REMOTE.SERVER", the reverse of the flag
    /// keys ("CLOUD.REMOTE.SMTP.FLG"), so a prefix test on "CLOUD.REMOTE" finds the remote flags
    /// but none of the remote server settings.
    /// </summary>
    public const string PARAM_CLOUD_SMTP_REMOTE_SERVER_FLAGS = "CLOUD.SMTP.REMOTE.SERVER.FLAGS";
    public const string PARAM_CLOUD_SMTP_REMOTE_SERVER_PORT = "CLOUD.SMTP.REMOTE.SERVER.PORT";
    public const string PARAM_CLOUD_SMTP_REMOTE_SERVER_ADDR = "CLOUD.SMTP.REMOTE.SERVER.ADDR";
    public const string PARAM_CLOUD_SMTP_REMOTE_SERVER_USERNAME = "CLOUD.SMTP.REMOTE.SERVER.USERNAME";
    public const string PARAM_CLOUD_SMTP_REMOTE_SERVER_PASSWORD = "CLOUD.SMTP.REMOTE.SERVER.PASSWORD";
    /// <summary>
    /// The mobile SMTP server keys repeat the five remote tails, FLAGS, PORT, ADDR, USERNAME and
    /// PASSWORD, with MOBILE in place of REMOTE.
    /// </summary>
    public const string PARAM_CLOUD_SMTP_MOBILE_SERVER_FLAGS = "CLOUD.SMTP.MOBILE.SERVER.FLAGS";
    public const string PARAM_CLOUD_SMTP_MOBILE_SERVER_PORT = "CLOUD.SMTP.MOBILE.SERVER.PORT";
    public const string PARAM_CLOUD_SMTP_MOBILE_SERVER_ADDR = "CLOUD.SMTP.MOBILE.SERVER.ADDR";
    public const string PARAM_CLOUD_SMTP_MOBILE_SERVER_USERNAME = "CLOUD.SMTP.MOBILE.SERVER.USERNAME";
    public const string PARAM_CLOUD_SMTP_MOBILE_SERVER_PASSWORD = "CLOUD.SMTP.MOBILE.SERVER.PASSWORD";
    /// <summary>
    /// The FTP remote server keys use the same five tails as the SMTP servers.
    /// </summary>
    public const string PARAM_CLOUD_FTP_REMOTE_SERVER_FLAGS = "CLOUD.FTP.REMOTE.SERVER.FLAGS";
    public const string PARAM_CLOUD_FTP_REMOTE_SERVER_PORT = "CLOUD.FTP.REMOTE.SERVER.PORT";
    public const string PARAM_CLOUD_FTP_REMOTE_SERVER_ADDR = "CLOUD.FTP.REMOTE.SERVER.ADDR";
    public const string PARAM_CLOUD_FTP_REMOTE_SERVER_USERNAME = "CLOUD.FTP.REMOTE.SERVER.USERNAME";
    public const string PARAM_CLOUD_FTP_REMOTE_SERVER_PASSWORD = "CLOUD.FTP.REMOTE.SERVER.PASSWORD";
    /// <summary>
    /// The HTTP remote server has three keys, FLAGS, PORT and ADDR, matching the three suffixes
    /// under TAG_HTTP_REMOTE_SERVER.
    /// </summary>
    public const string PARAM_CLOUD_HTTP_REMOTE_SERVER_FLAGS = "CLOUD.HTTP.REMOTE.SERVER.FLAGS";
    public const string PARAM_CLOUD_HTTP_REMOTE_SERVER_PORT = "CLOUD.HTTP.REMOTE.SERVER.PORT";
    public const string PARAM_CLOUD_HTTP_REMOTE_SERVER_ADDR = "CLOUD.HTTP.REMOTE.SERVER.ADDR";

    // Logging Service Parameter definitions
    public const string PARAM_LOG_FLG_CTRL_ENABLE = "LOG.FLG.CTRL.ENABLE";
    /// <summary>
    /// Each "LOG.FLG.X" key pairs by tail with LOG_CFG_FLG_X; the twenty-one keys split into CTRL,
    /// INFO, DIAG and DATA groups plus one overall ENABLE.
    /// </summary>
    public const string PARAM_LOG_FLG_CTRL_SLOT = "LOG.FLG.CTRL.SLOT";
    public const string PARAM_LOG_FLG_CTRL_CYCLE = "LOG.FLG.CTRL.CYCLE";
    /// <summary>
    /// INFO logging has SD and POST flags; DIAG, which follows, adds SMS and EMAIL to those two.
    /// </summary>
    public const string PARAM_LOG_FLG_INFO_LOG_SD = "LOG.FLG.INFO.LOG.SD";
    public const string PARAM_LOG_FLG_INFO_LOG_POST = "LOG.FLG.INFO.LOG.POST";
    public const string PARAM_LOG_FLG_DIAG_LOG_SMS = "LOG.FLG.DIAG.LOG.SMS";
    public const string PARAM_LOG_FLG_DIAG_LOG_EMAIL = "LOG.FLG.DIAG.LOG.EMAIL";
    public const string PARAM_LOG_FLG_DIAG_LOG_SD = "LOG.FLG.DIAG.LOG.SD";
    public const string PARAM_LOG_FLG_DIAG_LOG_POST = "LOG.FLG.DIAG.LOG.POST";
    /// <summary>
    /// DATA logging has SMS, EMAIL and POST flags but no SD flag, while the DATA report flags after
    /// it cover TOT, SMS, FTP, EMAIL and SD.
    /// </summary>
    public const string PARAM_LOG_FLG_DATA_LOG_SMS = "LOG.FLG.DATA.LOG.SMS";
    public const string PARAM_LOG_FLG_DATA_LOG_EMAIL = "LOG.FLG.DATA.LOG.EMAIL";
    public const string PARAM_LOG_FLG_DATA_LOG_POST = "LOG.FLG.DATA.LOG.POST";
    public const string PARAM_LOG_FLG_DATA_REPORT_TOT = "LOG.FLG.DATA.REPORT.TOT";
    public const string PARAM_LOG_FLG_DATA_REPORT_SMS = "LOG.FLG.DATA.REPORT.SMS";
    public const string PARAM_LOG_FLG_DATA_REPORT_FTP = "LOG.FLG.DATA.REPORT.FTP";
    public const string PARAM_LOG_FLG_DATA_REPORT_EMAIL = "LOG.FLG.DATA.REPORT.EMAIL";
    public const string PARAM_LOG_FLG_DATA_REPORT_SD = "LOG.FLG.DATA.REPORT.SD";
    /// <summary>
    /// The three group enables and the overall "LOG.FLG.ENABLE" all end in ".ENABLE", so
    /// EndsWith(".ENABLE") on log keys returns four results, plus "LOG.FLG.CTRL.ENABLE".
    /// </summary>
    public const string PARAM_LOG_FLG_INFO_ENABLE = "LOG.FLG.INFO.ENABLE";
    public const string PARAM_LOG_FLG_DIAG_ENABLE = "LOG.FLG.DIAG.ENABLE";
    public const string PARAM_LOG_FLG_DATA_ENABLE = "LOG.FLG.DATA.ENABLE";
    public const string PARAM_LOG_FLG_ENABLE = "LOG.FLG.ENABLE";
    /// <summary>
    /// The event and data group keys map to ".event_group" and ".data_group" under TAG_LOG.
    /// </summary>
    public const string PARAM_LOG_EVENT_GROUP = "LOG.EVENT.GROUP";
    public const string PARAM_LOG_DATA_GROUP = "LOG.DATA.GROUP";
    /// <summary>
    /// LOG.REPORT.ACTION maps to ".report_action" under TAG_LOG.
    /// </summary>
    public const string PARAM_LOG_REPORT_ACTION = "LOG.REPORT.ACTION";

    // Privilege Parameter definitions
    public const string PARAM_USER_PHONE_ID = "USER.PHONE.ID";
    /// <summary>
    /// USER.PHONE.ID and USER.EMAIL.ID start with the same text as USER.PHONE and USER.EMAIL, so
    /// those two shorter keys are prefixes of the ID keys and need exact matching.
    /// </summary>
    public const string PARAM_USER_EMAIL_ID = "USER.EMAIL.ID";
    public const string PARAM_USER_GROUPS_FLAGS = "USER.GROUPS.FLAGS";
    public const string PARAM_USER_NOTIFY_FLAGS = "USER.NOTIFY.FLAGS";
    public const string PARAM_USER_PHONE = "USER.PHONE";
    public const string PARAM_USER_EMAIL = "USER.EMAIL";

    // System Commands definitions
    public const string PARAM_ACT_FUN = "ACT.FUN";
    /// <summary>
    /// The four action keys share "ACT." and differ in their final segment: FUN, OPT, BIT, VAL.
    /// </summary>
    public const string PARAM_ACT_OPT = "ACT.OPT";
    public const string PARAM_ACT_BIT = "ACT.BIT";
    public const string PARAM_ACT_VAL = "ACT.VAL";

    // Notify Parameter definitions
    public const string PARAM_NOTIFY_STS_FLGS = "NOTIFY.STS.FLGS";
    /// <summary>
    /// Replacing every '.' with '_' in a "NOTIFY." key gives the matching NOTIFY_ name further
    /// down: "NOTIFY.STS.EV.MSK".Replace('.', '_') equals NOTIFY_STS_EV_MSK. This rule holds for
    /// every NOTIFY key in this class, unlike the IO, AIN and GSM flags, whose mask names add CFG.
    /// </summary>
    public const string PARAM_NOTIFY_STS_RTC = "NOTIFY.STS.RTC";
    /// <summary>
    /// "NOTIFY.STS.DIN" prefixes DINS and DIN1 to DIN4 alike, so these five keys must be compared
    /// whole.
    /// </summary>
    public const string PARAM_NOTIFY_STS_DINS = "NOTIFY.STS.DINS";
    public const string PARAM_NOTIFY_STS_DIN1 = "NOTIFY.STS.DIN1";
    public const string PARAM_NOTIFY_STS_DIN2 = "NOTIFY.STS.DIN2";
    public const string PARAM_NOTIFY_STS_DIN3 = "NOTIFY.STS.DIN3";
    public const string PARAM_NOTIFY_STS_DIN4 = "NOTIFY.STS.DIN4";
    /// <summary>
    /// The plural TOTS and CNTS keys are prefixes of nothing, but "NOTIFY.STS.TOT" would prefix
    /// both TOTS and TOT1 to TOT4.
    /// </summary>
    public const string PARAM_NOTIFY_STS_TOTS = "NOTIFY.STS.TOTS";
    public const string PARAM_NOTIFY_STS_CNTS = "NOTIFY.STS.CNTS";
    /// <summary>
    /// RESETS has no numbered siblings, unlike TOTS and CNTS.
    /// </summary>
    public const string PARAM_NOTIFY_STS_RESETS = "NOTIFY.STS.RESETS";
    public const string PARAM_NOTIFY_STS_TOT1 = "NOTIFY.STS.TOT1";
    public const string PARAM_NOTIFY_STS_TOT2 = "NOTIFY.STS.TOT2";
    public const string PARAM_NOTIFY_STS_TOT3 = "NOTIFY.STS.TOT3";
    public const string PARAM_NOTIFY_STS_TOT4 = "NOTIFY.STS.TOT4";
    public const string PARAM_NOTIFY_STS_CNT1 = "NOTIFY.STS.CNT1";
    public const string PARAM_NOTIFY_STS_CNT2 = "NOTIFY.STS.CNT2";
    public const string PARAM_NOTIFY_STS_CNT3 = "NOTIFY.STS.CNT3";
    public const string PARAM_NOTIFY_STS_CNT4 = "NOTIFY.STS.CNT4";
    public const string PARAM_NOTIFY_STS_AINS = "NOTIFY.STS.AINS";
    public const string PARAM_NOTIFY_STS_AIN1 = "NOTIFY.STS.AIN1";
    public const string PARAM_NOTIFY_STS_AIN2 = "NOTIFY.STS.AIN2";
    /// <summary>
    /// IP, CUSTOM1 to CUSTOM3 and GSM are single status keys; "NOTIFY.STS.EV" prefixes
    /// "NOTIFY.STS.EV.MSK".
    /// </summary>
    public const string PARAM_NOTIFY_STS_IP = "NOTIFY.STS.IP";
    public const string PARAM_NOTIFY_STS_CUSTOM1 = "NOTIFY.STS.CUSTOM1";
    public const string PARAM_NOTIFY_STS_CUSTOM2 = "NOTIFY.STS.CUSTOM2";
    public const string PARAM_NOTIFY_STS_CUSTOM3 = "NOTIFY.STS.CUSTOM3";
    public const string PARAM_NOTIFY_STS_GSM = "NOTIFY.STS.GSM";
    public const string PARAM_NOTIFY_STS_EV = "NOTIFY.STS.EV";
    /// <summary>
    /// "NOTIFY.STS.REG" likewise prefixes "NOTIFY.STS.REG.MSK", so each status key with a mask
    /// needs exact matching.
    /// </summary>
    public const string PARAM_NOTIFY_STS_EV_MSK = "NOTIFY.STS.EV.MSK";
    public const string PARAM_NOTIFY_STS_REG = "NOTIFY.STS.REG";
    public const string PARAM_NOTIFY_STS_REG_MSK = "NOTIFY.STS.REG.MSK";
    /// <summary>
    /// The "NOTIFY.FLG." keys cover single channels only; none of the plural group words such as
    /// DINS or TOTS that the status keys have appears among them.
    /// </summary>
    public const string PARAM_NOTIFY_FLG_RTC = "NOTIFY.FLG.RTC";
    public const string PARAM_NOTIFY_FLG_POW = "NOTIFY.FLG.POW";
    public const string PARAM_NOTIFY_FLG_VBAT = "NOTIFY.FLG.VBAT";
    public const string PARAM_NOTIFY_FLG_GSM = "NOTIFY.FLG.GSM";
    public const string PARAM_NOTIFY_FLG_DOUT1 = "NOTIFY.FLG.DOUT1";
    public const string PARAM_NOTIFY_FLG_DOUT2 = "NOTIFY.FLG.DOUT2";
    public const string PARAM_NOTIFY_FLG_AIN1 = "NOTIFY.FLG.AIN1";
    public const string PARAM_NOTIFY_FLG_AIN2 = "NOTIFY.FLG.AIN2";
    public const string PARAM_NOTIFY_FLG_DIN1 = "NOTIFY.FLG.DIN1";
    public const string PARAM_NOTIFY_FLG_DIN2 = "NOTIFY.FLG.DIN2";
    public const string PARAM_NOTIFY_FLG_DIN3 = "NOTIFY.FLG.DIN3";
    public const string PARAM_NOTIFY_FLG_DIN4 = "NOTIFY.FLG.DIN4";
    public const string PARAM_NOTIFY_FLG_TOT1 = "NOTIFY.FLG.TOT1";
    public const string PARAM_NOTIFY_FLG_TOT2 = "NOTIFY.FLG.TOT2";
    public const string PARAM_NOTIFY_FLG_TOT3 = "NOTIFY.FLG.TOT3";
    public const string PARAM_NOTIFY_FLG_TOT4 = "NOTIFY.FLG.TOT4";
    public const string PARAM_NOTIFY_FLG_CNT1 = "NOTIFY.FLG.CNT1";
    public const string PARAM_NOTIFY_FLG_CNT2 = "NOTIFY.FLG.CNT2";
    public const string PARAM_NOTIFY_FLG_CNT3 = "NOTIFY.FLG.CNT3";
    public const string PARAM_NOTIFY_FLG_CNT4 = "NOTIFY.FLG.CNT4";

    // Fast Command Parameter definitions
    public const string PARAM_FAST_FLGS = "FAST.FLGS";
    /// <summary>
    /// The fast keys come as three FLGS/ACTION pairs, plain, STATE and CUSTOM. "FLGS" is a spelling
    /// distinct from both "FLG" and "FLAGS" used elsewhere, so a search for either misses these.
    /// </summary>
    public const string PARAM_FAST_ACTION = "FAST.ACTION";
    public const string PARAM_FAST_STATE_FLGS = "FAST.STATE.FLGS";
    public const string PARAM_FAST_STATE_ACTION = "FAST.STATE.ACTION";
    public const string PARAM_FAST_CUSTOM_FLGS = "FAST.CUSTOM.FLGS";
    public const string PARAM_FAST_CUSTOM_ACTION = "FAST.CUSTOM.ACTION";

    // Application Parameter definitions
    public const string PARAM_APP_CFG_FLG_NTFY_NAME = "APP.CFG.FLG.NTFY.NAME";
    /// <summary>
    /// These two keys already contain CFG, so the dot-to-underscore rule gives their mask names
    /// directly: "APP.CFG.FLG.NTFY.NAME".Replace('.', '_') equals APP_CFG_FLG_NTFY_NAME.
    /// </summary>
    public const string PARAM_APP_CFG_FLG_NTFY_TIMESTAMP = "APP.CFG.FLG.NTFY.TIMESTAMP";
    public const string PARAM_APP_RING_ACTION_ID = "APP.RING.ACTION.ID";
    public const string PARAM_APP_STATUS_NOTIFY_FLAGS = "APP.STATUS.NOTIFY.FLAGS";
    public const string PARAM_APP_CUSTOM_NOTIFY_FLAGS = "APP.CUSTOM.NOTIFY.FLAGS";
    /// <summary>
    /// The four separator keys match suffixes under TAG_LOCALE, except that the decimal one is
    /// ".decimal_point" there, a different word from DECIMAL.SEPARATOR.
    /// </summary>
    public const string PARAM_APP_CSV_SEPARATOR = "APP.CSV.SEPARATOR";
    public const string PARAM_APP_DATE_SEPARATOR = "APP.DATE.SEPARATOR";
    public const string PARAM_APP_TIME_SEPARATOR = "APP.TIME.SEPARATOR";
    public const string PARAM_APP_DECIMAL_SEPARATOR = "APP.DECIMAL.SEPARATOR";

    // Read Write memory Parameter definitions
    public const string PARAM_APP_NAME = "APP.NAME";

    // Debug Parameter definitions
    public const string PARAM_DEBUG_FLAGS = "DEBUG.FLAGS";

    // IO Configuration Parameter MASK definitions
    public const string IO_CFG_FLG_NPN = "IO_CFG_FLG_NPN";
    /// <summary>
    /// From here on the mask names hold their own identifiers as text, so
    /// nameof(SEAL.IO_CFG_FLG_NPN) equals SEAL.IO_CFG_FLG_NPN. Renaming an identifier through a
    /// refactoring tool leaves the literal untouched, so identifier and value then diverge unless
    /// the literal is edited too.
    /// </summary>
    public const string IO_CFG_FLG_DELTA_SLOT = "IO_CFG_FLG_DELTA_SLOT";
    public const string IO_CFG_FLG_DELTA_CYCLE = "IO_CFG_FLG_DELTA_CYCLE";
    public const string IO_CFG_FLG_CALIBRATE_ADC0 = "IO_CFG_FLG_CALIBRATE_ADC0";
    public const string IO_CFG_FLG_CALIBRATE_ADC1 = "IO_CFG_FLG_CALIBRATE_ADC1";
    public const string IO_CFG_FLG_LOG_DIN1 = "IO_CFG_FLG_LOG_DIN1";
    public const string IO_CFG_FLG_LOG_DIN2 = "IO_CFG_FLG_LOG_DIN2";
    public const string IO_CFG_FLG_LOG_DIN3 = "IO_CFG_FLG_LOG_DIN3";
    public const string IO_CFG_FLG_LOG_DIN4 = "IO_CFG_FLG_LOG_DIN4";
    public const string IO_CFG_FLG_LOG_DOUT1 = "IO_CFG_FLG_LOG_DOUT1";
    public const string IO_CFG_FLG_LOG_DOUT2 = "IO_CFG_FLG_LOG_DOUT2";
    public const string IO_CFG_FLG_LOG_VBAT = "IO_CFG_FLG_LOG_VBAT";
    public const string IO_CFG_FLG_LOG_POW = "IO_CFG_FLG_LOG_POW";
    /// <summary>
    /// The prefix "IO_CFG_FLG_LOG_" matches the eight channel log masks (DIN1 to DIN4, DOUT1 and
    /// DOUT2, VBAT, POW) and this MSK name as well.
    /// </summary>
    public const string IO_CFG_FLG_LOG_MSK = "IO_CFG_FLG_LOG_MSK";

    // AIN Configuration Parameter MASK definitions
    public const string AIN_CFG_FLG_V = "AIN_CFG_FLG_V";
    /// <summary>
    /// AIN_CFG_FLG_FILTER prefixes AIN_CFG_FLG_FILTER_0 and _1, so the plain filter mask needs an
    /// exact match.
    /// </summary>
    public const string AIN_CFG_FLG_FILTER = "AIN_CFG_FLG_FILTER";
    public const string AIN_CFG_FLG_FILTER_0 = "AIN_CFG_FLG_FILTER_0";
    public const string AIN_CFG_FLG_FILTER_1 = "AIN_CFG_FLG_FILTER_1";
    public const string AIN_CFG_FLG_LOG_VAL = "AIN_CFG_FLG_LOG_VAL";
    public const string AIN_CFG_FLG_LOG_AVG = "AIN_CFG_FLG_LOG_AVG";
    public const string AIN_CFG_FLG_LOG_MIN = "AIN_CFG_FLG_LOG_MIN";
    public const string AIN_CFG_FLG_LOG_MAX = "AIN_CFG_FLG_LOG_MAX";
    public const string AIN_CFG_FLG_UT = "AIN_CFG_FLG_UT";
    /// <summary>
    /// AIN_CFG_DIGITS_MSK has no FLG segment, so StartsWith("AIN_CFG_FLG_") over the AIN masks
    /// leaves it out.
    /// </summary>
    public const string AIN_CFG_DIGITS_MSK = "AIN_CFG_DIGITS_MSK";

    // DIN Configuration Parameter MASK definitions
    public const string DIN_CFG_FLG_EDGE = "DIN_CFG_FLG_EDGE";
    /// <summary>
    /// DIN_CFG_FLG_DELTA prefixes DIN_CFG_FLG_DELTA_OVER, so the plain delta mask needs an exact
    /// match.
    /// </summary>
    public const string DIN_CFG_FLG_TOUT = "DIN_CFG_FLG_TOUT";
    public const string DIN_CFG_FLG_DELTA = "DIN_CFG_FLG_DELTA";
    public const string DIN_CFG_FLG_DELTA_OVER = "DIN_CFG_FLG_DELTA_OVER";
    public const string DIN_CFG_FLG_LOG_WORK = "DIN_CFG_FLG_LOG_WORK";
    public const string DIN_CFG_FLG_LOG_TOT = "DIN_CFG_FLG_LOG_TOT";
    public const string DIN_CFG_FLG_LOG_CNT = "DIN_CFG_FLG_LOG_CNT";
    public const string DIN_CFG_FLG_LOG_DELTA = "DIN_CFG_FLG_LOG_DELTA";
    public const string DIN_CFG_FLG_UT = "DIN_CFG_FLG_UT";
    /// <summary>
    /// DIN_CFG_DIGITS_MSK again lacks FLG, mirroring the AIN digits mask.
    /// </summary>
    public const string DIN_CFG_DIGITS_MSK = "DIN_CFG_DIGITS_MSK";

    // OUT Configuration Parameter MASK definitions
    public const string DOUT_CFG_FLG_CLOSE = "DOUT_CFG_FLG_CLOSE";
    /// <summary>
    /// StartsWith("DOUT_CFG_FLG_") selects the seven DOUT masks CLOSE through LOG_ENABLE and skips
    /// the three PWM masks, which have no FLG segment.
    /// </summary>
    public const string DOUT_CFG_FLG_NC = "DOUT_CFG_FLG_NC";
    public const string DOUT_CFG_FLG_TOUT = "DOUT_CFG_FLG_TOUT";
    public const string DOUT_CFG_FLG_REC = "DOUT_CFG_FLG_REC";
    public const string DOUT_CFG_FLG_PULSE_LOCK = "DOUT_CFG_FLG_PULSE_LOCK";
    public const string DOUT_CFG_FLG_LOG_WORK = "DOUT_CFG_FLG_LOG_WORK";
    public const string DOUT_CFG_FLG_LOG_ENABLE = "DOUT_CFG_FLG_LOG_ENABLE";
    /// <summary>
    /// DOUT_CFG_PWM_RTC_MSK ends in MSK, as AIN_CFG_DIGITS_MSK and IO_CFG_FLG_LOG_MSK do.
    /// </summary>
    public const string DOUT_CFG_PWM_RTC_MSK = "DOUT_CFG_PWM_RTC_MSK";
    public const string DOUT_CFG_PWM_ON = "DOUT_CFG_PWM_ON";
    public const string DOUT_CFG_PWM_ENABLE = "DOUT_CFG_PWM_ENABLE";

    // RTC Configuration Parameter MASK definitions
    public const string RTC_CFG_FLG_DAYLIGHT_ENABLE = "RTC_CFG_FLG_DAYLIGHT_ENABLE";
    /// <summary>
    /// Nine RTC masks, each pairing by tail with an "RTC.FLG." key; RTC_CFG_FLG_DAYLIGHT_ENABLE and
    /// _CALCULATE share the prefix "RTC_CFG_FLG_DAYLIGHT_".
    /// </summary>
    public const string RTC_CFG_FLG_DAYLIGHT_CALCULATE = "RTC_CFG_FLG_DAYLIGHT_CALCULATE";
    public const string RTC_CFG_FLG_DST_ENABLE = "RTC_CFG_FLG_DST_ENABLE";
    public const string RTC_CFG_FLG_YYYYMMDD = "RTC_CFG_FLG_YYYYMMDD";
    public const string RTC_CFG_FLG_AMPM = "RTC_CFG_FLG_AMPM";
    public const string RTC_CFG_FLG_SYNC_DAILY = "RTC_CFG_FLG_SYNC_DAILY";
    public const string RTC_CFG_FLG_SYNC_WEEKLY = "RTC_CFG_FLG_SYNC_WEEKLY";
    public const string RTC_CFG_FLG_SYNC_MONTHLY = "RTC_CFG_FLG_SYNC_MONTHLY";
    public const string RTC_CFG_FLG_SYNC_YEARLY = "RTC_CFG_FLG_SYNC_YEARLY";

    // TMR Configuration Parameter MASK definitions
    public const string RTC_TMR_CFG_FLG_ON_TIME = "RTC_TMR_CFG_FLG_ON_TIME";
    /// <summary>
    /// The timer masks ON_TIME and OFF_TIME share their words with the record suffixes
    /// TAG_REC_RTCTRL_ON_TIME and _OFF_TIME (".on_time", ".off_time").
    /// </summary>
    public const string RTC_TMR_CFG_FLG_OFF_TIME = "RTC_TMR_CFG_FLG_OFF_TIME";
    public const string RTC_TMR_CFG_FLG_TOUT = "RTC_TMR_CFG_FLG_TOUT";
    public const string RTC_TMR_CFG_FLG_REC = "RTC_TMR_CFG_FLG_REC";
    public const string RTC_TMR_CFG_FLG_ENABLE = "RTC_TMR_CFG_FLG_ENABLE";

    // TRG Configuration Parameter MASK definitions
    public const string RTC_TRG_CFG_FLG_DAY = "RTC_TRG_CFG_FLG_DAY";
    /// <summary>
    /// Thirteen trigger masks pair by tail with the thirteen "RTC.TRG.FLG." keys, including WDAY0
    /// to WDAY6, numbered from 0.
    /// </summary>
    public const string RTC_TRG_CFG_FLG_WDAY0 = "RTC_TRG_CFG_FLG_WDAY0";
    public const string RTC_TRG_CFG_FLG_WDAY1 = "RTC_TRG_CFG_FLG_WDAY1";
    public const string RTC_TRG_CFG_FLG_WDAY2 = "RTC_TRG_CFG_FLG_WDAY2";
    public const string RTC_TRG_CFG_FLG_WDAY3 = "RTC_TRG_CFG_FLG_WDAY3";
    public const string RTC_TRG_CFG_FLG_WDAY4 = "RTC_TRG_CFG_FLG_WDAY4";
    public const string RTC_TRG_CFG_FLG_WDAY5 = "RTC_TRG_CFG_FLG_WDAY5";
    public const string RTC_TRG_CFG_FLG_WDAY6 = "RTC_TRG_CFG_FLG_WDAY6";
    public const string RTC_TRG_CFG_FLG_MONTHLY = "RTC_TRG_CFG_FLG_MONTHLY";
    public const string RTC_TRG_CFG_FLG_YEARLY = "RTC_TRG_CFG_FLG_YEARLY";
    public const string RTC_TRG_CFG_FLG_ACTION = "RTC_TRG_CFG_FLG_ACTION";
    public const string RTC_TRG_CFG_FLG_LOG = "RTC_TRG_CFG_FLG_LOG";
    public const string RTC_TRG_CFG_FLG_ENABLE = "RTC_TRG_CFG_FLG_ENABLE";

    // CAL Configuration Parameter MASK definitions
    public const string RTC_CAL_CFG_FLG_ENABLE = "RTC_CAL_CFG_FLG_ENABLE";

    // RS485 Configuration Parameter MASK definitions
    public const string RS485_CFG_FLG_PARITY = "RS485_CFG_FLG_PARITY";
    /// <summary>
    /// Eight RS485 masks pair by tail with the eight "RS485.FLG." keys; RS485_CFG_FLG_PARITY
    /// prefixes RS485_CFG_FLG_PARITY_EVEN.
    /// </summary>
    public const string RS485_CFG_FLG_PARITY_EVEN = "RS485_CFG_FLG_PARITY_EVEN";
    public const string RS485_CFG_FLG_2STOP = "RS485_CFG_FLG_2STOP";
    public const string RS485_CFG_FLG_SET = "RS485_CFG_FLG_SET";
    public const string RS485_CFG_FLG_TEST = "RS485_CFG_FLG_TEST";
    public const string RS485_CFG_FLG_SLOW = "RS485_CFG_FLG_SLOW";
    public const string RS485_CFG_FLG_CLIENT = "RS485_CFG_FLG_CLIENT";
    public const string RS485_CFG_FLG_ENABLE = "RS485_CFG_FLG_ENABLE";

    // ETH Configuration Parameter MASK definitions
    public const string ETH_CFG_FLG_DHCP = "ETH_CFG_FLG_DHCP";
    /// <summary>
    /// Twelve ETH masks pair by tail with the twelve "ETH.FLG." keys; ETH_CFG_FLG_WEB prefixes
    /// WEB_AUTH and WEB_SD.
    /// </summary>
    public const string ETH_CFG_FLG_WEB = "ETH_CFG_FLG_WEB";
    public const string ETH_CFG_FLG_WEB_AUTH = "ETH_CFG_FLG_WEB_AUTH";
    public const string ETH_CFG_FLG_WEB_SD = "ETH_CFG_FLG_WEB_SD";
    public const string ETH_CFG_FLG_MBUS_SERVER = "ETH_CFG_FLG_MBUS_SERVER";
    public const string ETH_CFG_FLG_MBUS_CLIENT = "ETH_CFG_FLG_MBUS_CLIENT";
    public const string ETH_CFG_FLG_FTP_SERVER = "ETH_CFG_FLG_FTP_SERVER";
    public const string ETH_CFG_FLG_FTP_CLIENT = "ETH_CFG_FLG_FTP_CLIENT";
    public const string ETH_CFG_FLG_SMTP_CLIENT = "ETH_CFG_FLG_SMTP_CLIENT";
    public const string ETH_CFG_FLG_NTP_CLIENT = "ETH_CFG_FLG_NTP_CLIENT";
    public const string ETH_CFG_FLG_HTTP_CLIENT = "ETH_CFG_FLG_HTTP_CLIENT";
    public const string ETH_CFG_FLG_ENABLE = "ETH_CFG_FLG_ENABLE";

    // ETH Cloud FTP Configuration Parameter MASK definitions
    public const string FTP_CFG_FLG_GSM_UPLOAD = "FTP_CFG_FLG_GSM_UPLOAD";
    /// <summary>
    /// Thirteen FTP masks pair with the thirteen "CLOUD.FTP.FLG." keys once "CLOUD." is removed and
    /// CFG inserted.
    /// </summary>
    public const string FTP_CFG_FLG_GSM_DOWNLOAD = "FTP_CFG_FLG_GSM_DOWNLOAD";
    public const string FTP_CFG_FLG_ETH_UPLOAD = "FTP_CFG_FLG_ETH_UPLOAD";
    public const string FTP_CFG_FLG_ETH_DOWNLOAD = "FTP_CFG_FLG_ETH_DOWNLOAD";
    public const string FTP_CFG_FLG_UPLD_NAME = "FTP_CFG_FLG_UPLD_NAME";
    public const string FTP_CFG_FLG_UPLD_MACID = "FTP_CFG_FLG_UPLD_MACID";
    public const string FTP_CFG_FLG_UPLD_IMEI = "FTP_CFG_FLG_UPLD_IMEI";
    public const string FTP_CFG_FLG_DWLD_NAME = "FTP_CFG_FLG_DWLD_NAME";
    public const string FTP_CFG_FLG_DWLD_MACID = "FTP_CFG_FLG_DWLD_MACID";
    public const string FTP_CFG_FLG_DWLD_IMEI = "FTP_CFG_FLG_DWLD_IMEI";
    public const string FTP_CFG_FLG_APPEND = "FTP_CFG_FLG_APPEND";
    public const string FTP_CFG_FLG_AUTH = "FTP_CFG_FLG_AUTH";
    public const string FTP_CFG_FLG_ENABLE = "FTP_CFG_FLG_ENABLE";

    // ETH Cloud SMTP Configuration Parameter MASK definitions
    public const string SMTP_CFG_FLG_MESSAGE = "SMTP_CFG_FLG_MESSAGE";
    /// <summary>
    /// These five SMTP masks correspond by name to both the remote and the mobile SMTP flag keys,
    /// since both key sets end in the same five words.
    /// </summary>
    public const string SMTP_CFG_FLG_REPORT = "SMTP_CFG_FLG_REPORT";
    public const string SMTP_CFG_FLG_SSL = "SMTP_CFG_FLG_SSL";
    public const string SMTP_CFG_FLG_AUTH = "SMTP_CFG_FLG_AUTH";
    public const string SMTP_CFG_FLG_ENABLE = "SMTP_CFG_FLG_ENABLE";

    // ETH Cloud HTTP Configuration Parameter MASK definitions
    public const string HTTP_CFG_FLG_GET = "HTTP_CFG_FLG_GET";
    /// <summary>
    /// Four HTTP masks, matching the four "CLOUD.HTTP.FLG." keys by tail.
    /// </summary>
    public const string HTTP_CFG_FLG_POST = "HTTP_CFG_FLG_POST";
    public const string HTTP_CFG_FLG_SSL = "HTTP_CFG_FLG_SSL";
    public const string HTTP_CFG_FLG_ENABLE = "HTTP_CFG_FLG_ENABLE";

    // GSM Configuration Parameter MASK definitions
    public const string GSM_CFG_FLG_LOG = "GSM_CFG_FLG_LOG";
    /// <summary>
    /// Thirteen GSM masks carry FLG and seven do not, the operator and SIM ones, so
    /// StartsWith("GSM_CFG_FLG_") returns only the first thirteen.
    /// </summary>
    public const string GSM_CFG_FLG_CREDIT_RING = "GSM_CFG_FLG_CREDIT_RING";
    public const string GSM_CFG_FLG_RING_ACK = "GSM_CFG_FLG_RING_ACK";
    public const string GSM_CFG_FLG_RING_ACK_SMS = "GSM_CFG_FLG_RING_ACK_SMS";
    public const string GSM_CFG_FLG_SMS_CSCA = "GSM_CFG_FLG_SMS_CSCA";
    public const string GSM_CFG_FLG_SMS_FORWARD = "GSM_CFG_FLG_SMS_FORWARD";
    public const string GSM_CFG_FLG_EMAIL_FORWARD = "GSM_CFG_FLG_EMAIL_FORWARD";
    public const string GSM_CFG_FLG_SMS_ACK = "GSM_CFG_FLG_SMS_ACK";
    public const string GSM_CFG_FLG_SMS_ACK_SMS = "GSM_CFG_FLG_SMS_ACK_SMS";
    public const string GSM_CFG_FLG_APN_ENABLE = "GSM_CFG_FLG_APN_ENABLE";
    public const string GSM_CFG_FLG_APN_SYNC = "GSM_CFG_FLG_APN_SYNC";
    public const string GSM_CFG_FLG_APN_LOCATE = "GSM_CFG_FLG_APN_LOCATE";
    public const string GSM_CFG_FLG_ENABLE = "GSM_CFG_FLG_ENABLE";
    /// <summary>
    /// The four operator masks share "GSM_CFG_OP_".
    /// </summary>
    public const string GSM_CFG_OP_VODAFONE = "GSM_CFG_OP_VODAFONE";
    public const string GSM_CFG_OP_TIM = "GSM_CFG_OP_TIM";
    public const string GSM_CFG_OP_WIND = "GSM_CFG_OP_WIND";
    /// <summary>
    /// GSM_CFG_OP_CREDIT_RING and GSM_CFG_FLG_CREDIT_RING differ only in OP against FLG, so
    /// EndsWith("CREDIT_RING") matches both.
    /// </summary>
    public const string GSM_CFG_OP_CREDIT_RING = "GSM_CFG_OP_CREDIT_RING";
    public const string GSM_CFG_SIM_DATA = "GSM_CFG_SIM_DATA";
    public const string GSM_CFG_SIM_PIN = "GSM_CFG_SIM_PIN";
    public const string GSM_CFG_SIM_PHONEBOOK = "GSM_CFG_SIM_PHONEBOOK";

    // Logging Configuration Parameter MASK definitions
    public const string LOG_CFG_FLG_CTRL_ENABLE = "LOG_CFG_FLG_CTRL_ENABLE";
    /// <summary>
    /// Twenty-one log masks pair one for one, by tail, with the twenty-one "LOG.FLG." keys.
    /// </summary>
    public const string LOG_CFG_FLG_CTRL_SLOT = "LOG_CFG_FLG_CTRL_SLOT";
    public const string LOG_CFG_FLG_CTRL_CYCLE = "LOG_CFG_FLG_CTRL_CYCLE";
    public const string LOG_CFG_FLG_INFO_LOG_SD = "LOG_CFG_FLG_INFO_LOG_SD";
    public const string LOG_CFG_FLG_INFO_LOG_POST = "LOG_CFG_FLG_INFO_LOG_POST";
    public const string LOG_CFG_FLG_DIAG_LOG_SMS = "LOG_CFG_FLG_DIAG_LOG_SMS";
    public const string LOG_CFG_FLG_DIAG_LOG_EMAIL = "LOG_CFG_FLG_DIAG_LOG_EMAIL";
    public const string LOG_CFG_FLG_DIAG_LOG_SD = "LOG_CFG_FLG_DIAG_LOG_SD";
    public const string LOG_CFG_FLG_DIAG_LOG_POST = "LOG_CFG_FLG_DIAG_LOG_POST";
    public const string LOG_CFG_FLG_DATA_LOG_SMS = "LOG_CFG_FLG_DATA_LOG_SMS";
    public const string LOG_CFG_FLG_DATA_LOG_EMAIL = "LOG_CFG_FLG_DATA_LOG_EMAIL";
    public const string LOG_CFG_FLG_DATA_LOG_POST = "LOG_CFG_FLG_DATA_LOG_POST";
    public const string LOG_CFG_FLG_DATA_REPORT_TOT = "LOG_CFG_FLG_DATA_REPORT_TOT";
    public const string LOG_CFG_FLG_DATA_REPORT_SMS = "LOG_CFG_FLG_DATA_REPORT_SMS";
    public const string LOG_CFG_FLG_DATA_REPORT_FTP = "LOG_CFG_FLG_DATA_REPORT_FTP";
    public const string LOG_CFG_FLG_DATA_REPORT_EMAIL = "LOG_CFG_FLG_DATA_REPORT_EMAIL";
    public const string LOG_CFG_FLG_DATA_REPORT_SD = "LOG_CFG_FLG_DATA_REPORT_SD";
    public const string LOG_CFG_FLG_INFO_ENABLE = "LOG_CFG_FLG_INFO_ENABLE";
    public const string LOG_CFG_FLG_DIAG_ENABLE = "LOG_CFG_FLG_DIAG_ENABLE";
    public const string LOG_CFG_FLG_DATA_ENABLE = "LOG_CFG_FLG_DATA_ENABLE";
    public const string LOG_CFG_FLG_ENABLE = "LOG_CFG_FLG_ENABLE";

    // CONDITION Configuration Parameter MASK definitions
    public const string CONDITION_CFG_FLG_TRIGGER = "CONDITION_CFG_FLG_TRIGGER";
    /// <summary>
    /// The six condition masks share "CONDITION_CFG_FLG_"; no dotted key in this class ends in the
    /// same six words.
    /// </summary>
    public const string CONDITION_CFG_FLG_SIGNAL = "CONDITION_CFG_FLG_SIGNAL";
    public const string CONDITION_CFG_FLG_STATE = "CONDITION_CFG_FLG_STATE";
    public const string CONDITION_CFG_FLG_ACTIVE = "CONDITION_CFG_FLG_ACTIVE";
    /// <summary>
    /// CONDITION_CFG_FLG_UNDEF contains the word UNDEF, as the UNDEF literal and ID_CONDITION_UNDEF
    /// do, but all three full texts differ.
    /// </summary>
    public const string CONDITION_CFG_FLG_UNDEF = "CONDITION_CFG_FLG_UNDEF";
    public const string CONDITION_CFG_FLG_ENABLE = "CONDITION_CFG_FLG_ENABLE";

    // EV Configuration Parameter MASK definitions
    public const string EV_CFG_FLG_0_ENABLE = "EV_CFG_FLG_0_ENABLE";
    /// <summary>
    /// Ten EV masks pair by name with the "EV.CTRL.FLG." keys, dropping CTRL: EV_CFG_FLG_SMS
    /// corresponds to "EV.CTRL.FLG.SMS".
    /// </summary>
    public const string EV_CFG_FLG_1_ENABLE = "EV_CFG_FLG_1_ENABLE";
    public const string EV_CFG_FLG_2_ENABLE = "EV_CFG_FLG_2_ENABLE";
    public const string EV_CFG_FLG_3_ENABLE = "EV_CFG_FLG_3_ENABLE";
    public const string EV_CFG_FLG_SD = "EV_CFG_FLG_SD";
    public const string EV_CFG_FLG_SMS = "EV_CFG_FLG_SMS";
    public const string EV_CFG_FLG_EMAIL = "EV_CFG_FLG_EMAIL";
    public const string EV_CFG_FLG_HTTP = "EV_CFG_FLG_HTTP";
    public const string EV_CFG_FLG_REC = "EV_CFG_FLG_REC";
    public const string EV_CFG_FLG_ENABLE = "EV_CFG_FLG_ENABLE";
    /// <summary>
    /// Twelve EVOP masks pair with "EVOP" joined to a ".FLG." fragment: PARAM_EV_OP +
    /// PARAM_EV_OP_FLG_TMR gives "EVOP.FLG.TMR", and with '.' replaced by '_' and CFG inserted
    /// after EVOP, that becomes EVOP_CFG_FLG_TMR.
    /// </summary>
    public const string EVOP_CFG_FLG_ACK = "EVOP_CFG_FLG_ACK";
    public const string EVOP_CFG_FLG_MAN = "EVOP_CFG_FLG_MAN";
    public const string EVOP_CFG_FLG_TMR = "EVOP_CFG_FLG_TMR";
    public const string EVOP_CFG_FLG_AUTO = "EVOP_CFG_FLG_AUTO";
    public const string EVOP_CFG_FLG_STATE = "EVOP_CFG_FLG_STATE";
    public const string EVOP_CFG_FLG_NOTIFY = "EVOP_CFG_FLG_NOTIFY";
    public const string EVOP_CFG_FLG_ACTION = "EVOP_CFG_FLG_ACTION";
    public const string EVOP_CFG_FLG_ENABLE = "EVOP_CFG_FLG_ENABLE";
    public const string EVOP_CFG_FLG_0 = "EVOP_CFG_FLG_0";
    public const string EVOP_CFG_FLG_1 = "EVOP_CFG_FLG_1";
    public const string EVOP_CFG_FLG_2 = "EVOP_CFG_FLG_2";
    public const string EVOP_CFG_FLG_3 = "EVOP_CFG_FLG_3";

    // Driver Control Configuration Parameter MASK definitions
    public const string MBUS_CTRL_CFG_REG_MSK = "MBUS_CTRL_CFG_REG_MSK";
    /// <summary>
    /// The register masks comprise MSK, four register kinds and WRITE and UPDATE, all under the
    /// prefix "MBUS_CTRL_CFG_REG_".
    /// </summary>
    public const string MBUS_CTRL_CFG_REG_HR = "MBUS_CTRL_CFG_REG_HR";
    public const string MBUS_CTRL_CFG_REG_IR = "MBUS_CTRL_CFG_REG_IR";
    public const string MBUS_CTRL_CFG_REG_CO = "MBUS_CTRL_CFG_REG_CO";
    public const string MBUS_CTRL_CFG_REG_DI = "MBUS_CTRL_CFG_REG_DI";
    public const string MBUS_CTRL_CFG_REG_WRITE = "MBUS_CTRL_CFG_REG_WRITE";
    public const string MBUS_CTRL_CFG_REG_UPDATE = "MBUS_CTRL_CFG_REG_UPDATE";
    /// <summary>
    /// Nine data-type names end in a type word: BOOL, or a letter followed by a width of 16, 32 or
    /// 64. The shared prefix is exactly MBUS_POINT_TYPE, "MBUS_CTRL_CFG_DATA_", so that prefix +
    /// "U16" rebuilds MBUS_CTRL_CFG_DATA_U16.
    /// </summary>
    public const string MBUS_CTRL_CFG_DATA_BOOL = "MBUS_CTRL_CFG_DATA_BOOL";
    public const string MBUS_CTRL_CFG_DATA_U16 = "MBUS_CTRL_CFG_DATA_U16";
    public const string MBUS_CTRL_CFG_DATA_S16 = "MBUS_CTRL_CFG_DATA_S16";
    public const string MBUS_CTRL_CFG_DATA_U32 = "MBUS_CTRL_CFG_DATA_U32";
    public const string MBUS_CTRL_CFG_DATA_S32 = "MBUS_CTRL_CFG_DATA_S32";
    public const string MBUS_CTRL_CFG_DATA_U64 = "MBUS_CTRL_CFG_DATA_U64";
    public const string MBUS_CTRL_CFG_DATA_S64 = "MBUS_CTRL_CFG_DATA_S64";
    public const string MBUS_CTRL_CFG_DATA_F32 = "MBUS_CTRL_CFG_DATA_F32";
    public const string MBUS_CTRL_CFG_DATA_F64 = "MBUS_CTRL_CFG_DATA_F64";
    /// <summary>
    /// These five flag and mask names share that same MBUS_POINT_TYPE prefix, so filtering data
    /// types by the prefix alone also returns them. FLG_BITFIELD and MSK_BITFIELD end in the same
    /// word, so EndsWith("BITFIELD") returns both.
    /// </summary>
    public const string MBUS_CTRL_CFG_DATA_FLG_BITFIELD = "MBUS_CTRL_CFG_DATA_FLG_BITFIELD";
    public const string MBUS_CTRL_CFG_DATA_FLG_SWAP = "MBUS_CTRL_CFG_DATA_FLG_SWAP";
    public const string MBUS_CTRL_CFG_DATA_FLG_MSW = "MBUS_CTRL_CFG_DATA_FLG_MSW";
    public const string MBUS_CTRL_CFG_DATA_MSK_TYPE = "MBUS_CTRL_CFG_DATA_MSK_TYPE";
    public const string MBUS_CTRL_CFG_DATA_MSK_BITFIELD = "MBUS_CTRL_CFG_DATA_MSK_BITFIELD";
    /// <summary>
    /// The three MBUS_CTRL_CFG_FLG_ masks pair by tail with the "MBUS.CTRL.FLG." keys.
    /// </summary>
    public const string MBUS_CTRL_CFG_FLG_LOG = "MBUS_CTRL_CFG_FLG_LOG";
    public const string MBUS_CTRL_CFG_FLG_FILTER = "MBUS_CTRL_CFG_FLG_FILTER";
    public const string MBUS_CTRL_CFG_FLG_ENABLE = "MBUS_CTRL_CFG_FLG_ENABLE";

    // PROCESS Control Configuration Parameter MASK definitions
    public const string PROCESS_CFG_FLG_ENABLE = "PROCESS_CFG_FLG_ENABLE";
    /// <summary>
    /// Four process masks pair by tail with the "PROCESS.FLG." keys; OUT_RANGE and IN_RANGE differ
    /// only in their first word.
    /// </summary>
    public const string PROCESS_CFG_FLG_OUT_RANGE = "PROCESS_CFG_FLG_OUT_RANGE";
    public const string PROCESS_CFG_FLG_IN_RANGE = "PROCESS_CFG_FLG_IN_RANGE";
    public const string PROCESS_CFG_FLG_INIT_STATE = "PROCESS_CFG_FLG_INIT_STATE";

    // APP Configuration Parameter MASK definitions
    public const string APP_CFG_FLG_NTFY_NAME = "APP_CFG_FLG_NTFY_NAME";
    /// <summary>
    /// Both APP masks equal their dotted keys with '.' replaced by '_'.
    /// </summary>
    public const string APP_CFG_FLG_NTFY_TIMESTAMP = "APP_CFG_FLG_NTFY_TIMESTAMP";

    // Control Configuration Parameter MASK definitions
    public const string APP_CTRL_FLG_ON = "APP_CTRL_FLG_ON";
    /// <summary>
    /// The three control flags share "APP_CTRL_FLG_"; RUN_ENABLE and RING_ENABLE differ only in one
    /// word.
    /// </summary>
    public const string APP_CTRL_FLG_RUN_ENABLE = "APP_CTRL_FLG_RUN_ENABLE";
    public const string APP_CTRL_FLG_RING_ENABLE = "APP_CTRL_FLG_RING_ENABLE";

    // Test Executable Parameter definitions
    public const string APP_TEST_EXE_LED1_ON = "APP_TEST_EXE_LED1_ON";
    /// <summary>
    /// The LED test commands come as ON/OFF pairs for LED1 to LED3, six names in all.
    /// </summary>
    public const string APP_TEST_EXE_LED1_OFF = "APP_TEST_EXE_LED1_OFF";
    public const string APP_TEST_EXE_LED2_ON = "APP_TEST_EXE_LED2_ON";
    public const string APP_TEST_EXE_LED2_OFF = "APP_TEST_EXE_LED2_OFF";
    public const string APP_TEST_EXE_LED3_ON = "APP_TEST_EXE_LED3_ON";
    public const string APP_TEST_EXE_LED3_OFF = "APP_TEST_EXE_LED3_OFF";
    /// <summary>
    /// FRAM and RS485 are the two non-LED test commands.
    /// </summary>
    public const string APP_TEST_EXE_FRAM = "APP_TEST_EXE_FRAM";
    public const string APP_TEST_EXE_RS485 = "APP_TEST_EXE_RS485";

    // Test Input Parameter definitions
    public const string APP_TEST_IN_DIN1 = "APP_TEST_IN_DIN1";
    /// <summary>
    /// The test inputs cover DIN1 to DIN4, SD, POW and VBAT, then a run of GSM signals.
    /// </summary>
    public const string APP_TEST_IN_DIN2 = "APP_TEST_IN_DIN2";
    public const string APP_TEST_IN_DIN3 = "APP_TEST_IN_DIN3";
    public const string APP_TEST_IN_DIN4 = "APP_TEST_IN_DIN4";
    public const string APP_TEST_IN_SD = "APP_TEST_IN_SD";
    public const string APP_TEST_IN_POW = "APP_TEST_IN_POW";
    public const string APP_TEST_IN_VBAT = "APP_TEST_IN_VBAT";
    /// <summary>
    /// Seven input names share "APP_TEST_IN_GSM_", so that prefix selects exactly the GSM inputs.
    /// </summary>
    public const string APP_TEST_IN_GSM_STS = "APP_TEST_IN_GSM_STS";
    public const string APP_TEST_IN_GSM_CTS = "APP_TEST_IN_GSM_CTS";
    public const string APP_TEST_IN_GSM_DSR = "APP_TEST_IN_GSM_DSR";
    public const string APP_TEST_IN_GSM_CD = "APP_TEST_IN_GSM_CD";
    public const string APP_TEST_IN_GSM_RI = "APP_TEST_IN_GSM_RI";
    public const string APP_TEST_IN_GSM_AT = "APP_TEST_IN_GSM_AT";
    public const string APP_TEST_IN_GSM_READY = "APP_TEST_IN_GSM_READY";

    // Test Output Parameter definitions
    public const string APP_TEST_OUT_GSM_POW = "APP_TEST_OUT_GSM_POW";
    /// <summary>
    /// The twelve test outputs are six GSM signals, three LEDs, BACKUP and two DOUTs;
    /// APP_TEST_OUT_LED1 differs from APP_TEST_EXE_LED1_ON, so input, output and command names
    /// never collide.
    /// </summary>
    public const string APP_TEST_OUT_GSM_KEY = "APP_TEST_OUT_GSM_KEY";
    public const string APP_TEST_OUT_GSM_BYPASS = "APP_TEST_OUT_GSM_BYPASS";
    public const string APP_TEST_OUT_GSM_EN = "APP_TEST_OUT_GSM_EN";
    public const string APP_TEST_OUT_GSM_RTS = "APP_TEST_OUT_GSM_RTS";
    public const string APP_TEST_OUT_GSM_DTR = "APP_TEST_OUT_GSM_DTR";
    public const string APP_TEST_OUT_LED1 = "APP_TEST_OUT_LED1";
    public const string APP_TEST_OUT_LED2 = "APP_TEST_OUT_LED2";
    public const string APP_TEST_OUT_LED3 = "APP_TEST_OUT_LED3";
    public const string APP_TEST_OUT_BACKUP = "APP_TEST_OUT_BACKUP";
    public const string APP_TEST_OUT_DOUT1 = "APP_TEST_OUT_DOUT1";
    public const string APP_TEST_OUT_DOUT2 = "APP_TEST_OUT_DOUT2";

    // Test Errors Parameter definitions
    public const string APP_TEST_ERROR_FRAM = "APP_TEST_ERROR_FRAM";
    /// <summary>
    /// Sixteen test error names share "APP_TEST_ERROR_"; three start with "APP_TEST_ERROR_GSM"
    /// (plain, NWK and COM) and four with "APP_TEST_ERROR_ETH" or contain ETH in a longer word.
    /// </summary>
    public const string APP_TEST_ERROR_FLASH = "APP_TEST_ERROR_FLASH";
    public const string APP_TEST_ERROR_SDCARD = "APP_TEST_ERROR_SDCARD";
    /// <summary>
    /// VBAT_L and VBAT_H differ only in their last letter.
    /// </summary>
    public const string APP_TEST_ERROR_VBAT_L = "APP_TEST_ERROR_VBAT_L";
    public const string APP_TEST_ERROR_VBAT_H = "APP_TEST_ERROR_VBAT_H";
    public const string APP_TEST_ERROR_GSM = "APP_TEST_ERROR_GSM";
    public const string APP_TEST_ERROR_GSM_NWK = "APP_TEST_ERROR_GSM_NWK";
    public const string APP_TEST_ERROR_GSM_COM = "APP_TEST_ERROR_GSM_COM";
    public const string APP_TEST_ERROR_ETH = "APP_TEST_ERROR_ETH";
    public const string APP_TEST_ERROR_WEB_SERVER = "APP_TEST_ERROR_WEB_SERVER";
    public const string APP_TEST_ERROR_ETH_SERVER = "APP_TEST_ERROR_ETH_SERVER";
    public const string APP_TEST_ERROR_ETH_CLIENT = "APP_TEST_ERROR_ETH_CLIENT";
    public const string APP_TEST_ERROR_USB = "APP_TEST_ERROR_USB";
    public const string APP_TEST_ERROR_RS485BUS = "APP_TEST_ERROR_RS485BUS";
    public const string APP_TEST_ERROR_RS485EXT = "APP_TEST_ERROR_RS485EXT";
    public const string APP_TEST_ERROR_MALLOC = "APP_TEST_ERROR_MALLOC";

    // Test Communications definitions
    public const string APP_TEST_RS485B_TX = "APP_TEST_RS485B_TX";
    /// <summary>
    /// The RS485B and RS485E names each have TX, RX_OK, RX_ERR and RX_TOUT, listed with the two
    /// TX/RX_OK pairs first and the error and timeout names after; "APP_TEST_RS485B_RX_" prefixes
    /// three of the four B names.
    /// </summary>
    public const string APP_TEST_RS485B_RX_OK = "APP_TEST_RS485B_RX_OK";
    public const string APP_TEST_RS485E_TX = "APP_TEST_RS485E_TX";
    public const string APP_TEST_RS485E_RX_OK = "APP_TEST_RS485E_RX_OK";
    public const string APP_TEST_RS485B_RX_ERR = "APP_TEST_RS485B_RX_ERR";
    public const string APP_TEST_RS485B_RX_TOUT = "APP_TEST_RS485B_RX_TOUT";
    public const string APP_TEST_RS485E_RX_ERR = "APP_TEST_RS485E_RX_ERR";
    public const string APP_TEST_RS485E_RX_TOUT = "APP_TEST_RS485E_RX_TOUT";

    // MODBUS Parameter definitions
    public const string MODBUS_EXE_NONE = "MODBUS_EXE_NONE";
    /// <summary>
    /// Command names share "MODBUS_EXE_"; stripping it leaves the command word, such as
    /// "RESET_CONFIG". MODBUS_EXE_RESET is a prefix of MODBUS_EXE_RESET_CONFIG and
    /// MODBUS_EXE_RESET_LOG, so only exact comparison tells the three apart.
    /// </summary>
    public const string MODBUS_EXE_RESET = "MODBUS_EXE_RESET";
    public const string MODBUS_EXE_BACKUP_CONFIG = "MODBUS_EXE_BACKUP_CONFIG";
    public const string MODBUS_EXE_LOAD_CONFIG = "MODBUS_EXE_LOAD_CONFIG";
    public const string MODBUS_EXE_RESET_CONFIG = "MODBUS_EXE_RESET_CONFIG";
    public const string MODBUS_EXE_SAVE_CONFIG = "MODBUS_EXE_SAVE_CONFIG";
    public const string MODBUS_EXE_SET_RTC = "MODBUS_EXE_SET_RTC";
    public const string MODBUS_EXE_SD_UNMOUNT = "MODBUS_EXE_SD_UNMOUNT";
    public const string MODBUS_EXE_HALT = "MODBUS_EXE_HALT";
    public const string MODBUS_EXE_GSM_DEBUG = "MODBUS_EXE_GSM_DEBUG";
    public const string MODBUS_EXE_SDCARD_MSD = "MODBUS_EXE_SDCARD_MSD";
    public const string MODBUS_EXE_ERASE_LOG = "MODBUS_EXE_ERASE_LOG";
    public const string MODBUS_EXE_START_LOG = "MODBUS_EXE_START_LOG";
    public const string MODBUS_EXE_STOP_LOG = "MODBUS_EXE_STOP_LOG";
    public const string MODBUS_EXE_DUMP_LOG = "MODBUS_EXE_DUMP_LOG";
    public const string MODBUS_EXE_RESET_LOG = "MODBUS_EXE_RESET_LOG";
    public const string MODBUS_EXE_ACTION = "MODBUS_EXE_ACTION";
    public const string MODBUS_EXE_RING = "MODBUS_EXE_RING";
    /// <summary>
    /// Sixteen FAST commands run 0 to 15, so "MODBUS_EXE_FAST" + i rebuilds each for i in that
    /// range. Under ordinal sorting FAST10 to FAST15 fall between FAST1 and FAST2, because '1' is
    /// lower than '2'.
    /// </summary>
    public const string MODBUS_EXE_FAST0 = "MODBUS_EXE_FAST0";
    public const string MODBUS_EXE_FAST1 = "MODBUS_EXE_FAST1";
    public const string MODBUS_EXE_FAST2 = "MODBUS_EXE_FAST2";
    public const string MODBUS_EXE_FAST3 = "MODBUS_EXE_FAST3";
    public const string MODBUS_EXE_FAST4 = "MODBUS_EXE_FAST4";
    public const string MODBUS_EXE_FAST5 = "MODBUS_EXE_FAST5";
    public const string MODBUS_EXE_FAST6 = "MODBUS_EXE_FAST6";
    public const string MODBUS_EXE_FAST7 = "MODBUS_EXE_FAST7";
    public const string MODBUS_EXE_FAST8 = "MODBUS_EXE_FAST8";
    public const string MODBUS_EXE_FAST9 = "MODBUS_EXE_FAST9";
    public const string MODBUS_EXE_FAST10 = "MODBUS_EXE_FAST10";
    public const string MODBUS_EXE_FAST11 = "MODBUS_EXE_FAST11";
    public const string MODBUS_EXE_FAST12 = "MODBUS_EXE_FAST12";
    public const string MODBUS_EXE_FAST13 = "MODBUS_EXE_FAST13";
    public const string MODBUS_EXE_FAST14 = "MODBUS_EXE_FAST14";
    public const string MODBUS_EXE_FAST15 = "MODBUS_EXE_FAST15";
    /// <summary>
    /// SETUP_GSM and RESTART_GSM end in GSM while MODBUS_EXE_GSM_DEBUG starts with it, so
    /// EndsWith("_GSM") finds two of them and StartsWith("MODBUS_EXE_GSM") finds only the debug
    /// command.
    /// </summary>
    public const string MODBUS_EXE_SETUP_GSM = "MODBUS_EXE_SETUP_GSM";
    public const string MODBUS_EXE_RESTART_GSM = "MODBUS_EXE_RESTART_GSM";
    public const string MODBUS_EXE_CLEAR_SMS = "MODBUS_EXE_CLEAR_SMS";
    /// <summary>
    /// Five SIM commands share "MODBUS_EXE_SIM_"; MODBUS_EXE_CLEAR_SMS, just above, puts its verb
    /// first and so falls outside that prefix.
    /// </summary>
    public const string MODBUS_EXE_SIM_CLEAR = "MODBUS_EXE_SIM_CLEAR";
    public const string MODBUS_EXE_SIM_GET = "MODBUS_EXE_SIM_GET";
    public const string MODBUS_EXE_SIM_SET = "MODBUS_EXE_SIM_SET";
    public const string MODBUS_EXE_SIM_REMOVE = "MODBUS_EXE_SIM_REMOVE";
    public const string MODBUS_EXE_SIM_FIND = "MODBUS_EXE_SIM_FIND";
    /// <summary>
    /// START_MMBUS and STOP_MMBUS contain "MMBUS", not "MBUS" as a separate word, so a search for
    /// "_MBUS" does not find them, though a search for "MBUS" does.
    /// </summary>
    public const string MODBUS_EXE_START_MMBUS = "MODBUS_EXE_START_MMBUS";
    public const string MODBUS_EXE_STOP_MMBUS = "MODBUS_EXE_STOP_MMBUS";
    /// <summary>
    /// MODBUS_EXE_DOWNLOAD_FW is a prefix of MODBUS_EXE_DOWNLOAD_FWUP, so the shorter one needs an
    /// exact match; the DOWNLOAD and UPDATE groups share the tails FW, SETUP and DATA.
    /// </summary>
    public const string MODBUS_EXE_DOWNLOAD_FW = "MODBUS_EXE_DOWNLOAD_FW";
    public const string MODBUS_EXE_DOWNLOAD_FWUP = "MODBUS_EXE_DOWNLOAD_FWUP";
    public const string MODBUS_EXE_DOWNLOAD_SETUP = "MODBUS_EXE_DOWNLOAD_SETUP";
    public const string MODBUS_EXE_DOWNLOAD_DATA = "MODBUS_EXE_DOWNLOAD_DATA";
    public const string MODBUS_EXE_UPDATE_FW = "MODBUS_EXE_UPDATE_FW";
    public const string MODBUS_EXE_UPDATE_SETUP = "MODBUS_EXE_UPDATE_SETUP";
    public const string MODBUS_EXE_UPDATE_DATA = "MODBUS_EXE_UPDATE_DATA";
    public const string MODBUS_EXE_TEST = "MODBUS_EXE_TEST";
    /// <summary>
    /// FW_START, FW_WRITE and FW_END share "MODBUS_EXE_FW_", a prefix distinct from the DOWNLOAD_FW
    /// and UPDATE_FW names.
    /// </summary>
    public const string MODBUS_EXE_FW_START = "MODBUS_EXE_FW_START";
    public const string MODBUS_EXE_FW_WRITE = "MODBUS_EXE_FW_WRITE";
    public const string MODBUS_EXE_FW_END = "MODBUS_EXE_FW_END";
    /// <summary>
    /// These underscore names equal the dotted "NOTIFY." keys with '.' replaced by '_', so
    /// "NOTIFY.STS.TOT3" becomes NOTIFY_STS_TOT3. None starts with "MODBUS_EXE_", so they are not
    /// part of the command family they follow.
    /// </summary>
    public const string NOTIFY_STS_FLGS = "NOTIFY_STS_FLGS";
    public const string NOTIFY_STS_RTC = "NOTIFY_STS_RTC";
    public const string NOTIFY_STS_DINS = "NOTIFY_STS_DINS";
    public const string NOTIFY_STS_DIN1 = "NOTIFY_STS_DIN1";
    public const string NOTIFY_STS_DIN2 = "NOTIFY_STS_DIN2";
    public const string NOTIFY_STS_DIN3 = "NOTIFY_STS_DIN3";
    public const string NOTIFY_STS_DIN4 = "NOTIFY_STS_DIN4";
    public const string NOTIFY_STS_TOTS = "NOTIFY_STS_TOTS";
    public const string NOTIFY_STS_CNTS = "NOTIFY_STS_CNTS";
    public const string NOTIFY_STS_RESETS = "NOTIFY_STS_RESETS";
    public const string NOTIFY_STS_TOT1 = "NOTIFY_STS_TOT1";
    public const string NOTIFY_STS_TOT2 = "NOTIFY_STS_TOT2";
    public const string NOTIFY_STS_TOT3 = "NOTIFY_STS_TOT3";
    public const string NOTIFY_STS_TOT4 = "NOTIFY_STS_TOT4";
    public const string NOTIFY_STS_CNT1 = "NOTIFY_STS_CNT1";
    public const string NOTIFY_STS_CNT2 = "NOTIFY_STS_CNT2";
    public const string NOTIFY_STS_CNT3 = "NOTIFY_STS_CNT3";
    public const string NOTIFY_STS_CNT4 = "NOTIFY_STS_CNT4";
    public const string NOTIFY_STS_AINS = "NOTIFY_STS_AINS";
    public const string NOTIFY_STS_AIN1 = "NOTIFY_STS_AIN1";
    public const string NOTIFY_STS_AIN2 = "NOTIFY_STS_AIN2";
    public const string NOTIFY_STS_IP = "NOTIFY_STS_IP";
    public const string NOTIFY_STS_CUSTOM1 = "NOTIFY_STS_CUSTOM1";
    public const string NOTIFY_STS_CUSTOM2 = "NOTIFY_STS_CUSTOM2";
    public const string NOTIFY_STS_CUSTOM3 = "NOTIFY_STS_CUSTOM3";
    public const string NOTIFY_STS_GSM = "NOTIFY_STS_GSM";
    public const string NOTIFY_STS_EV = "NOTIFY_STS_EV";
    public const string NOTIFY_STS_EV_MSK = "NOTIFY_STS_EV_MSK";
    public const string NOTIFY_STS_REG = "NOTIFY_STS_REG";
    public const string NOTIFY_STS_REG_MSK = "NOTIFY_STS_REG_MSK";
    /// <summary>
    /// The NOTIFY_FLG_ names cover the same single channels as the "NOTIFY.FLG." keys, with no
    /// plural group names.
    /// </summary>
    public const string NOTIFY_FLG_RTC = "NOTIFY_FLG_RTC";
    public const string NOTIFY_FLG_POW = "NOTIFY_FLG_POW";
    public const string NOTIFY_FLG_VBAT = "NOTIFY_FLG_VBAT";
    public const string NOTIFY_FLG_GSM = "NOTIFY_FLG_GSM";
    public const string NOTIFY_FLG_DOUT1 = "NOTIFY_FLG_DOUT1";
    public const string NOTIFY_FLG_DOUT2 = "NOTIFY_FLG_DOUT2";
    public const string NOTIFY_FLG_AIN1 = "NOTIFY_FLG_AIN1";
    public const string NOTIFY_FLG_AIN2 = "NOTIFY_FLG_AIN2";
    public const string NOTIFY_FLG_DIN1 = "NOTIFY_FLG_DIN1";
    public const string NOTIFY_FLG_DIN2 = "NOTIFY_FLG_DIN2";
    public const string NOTIFY_FLG_DIN3 = "NOTIFY_FLG_DIN3";
    public const string NOTIFY_FLG_DIN4 = "NOTIFY_FLG_DIN4";
    public const string NOTIFY_FLG_TOT1 = "NOTIFY_FLG_TOT1";
    public const string NOTIFY_FLG_TOT2 = "NOTIFY_FLG_TOT2";
    public const string NOTIFY_FLG_TOT3 = "NOTIFY_FLG_TOT3";
    public const string NOTIFY_FLG_TOT4 = "NOTIFY_FLG_TOT4";
    public const string NOTIFY_FLG_CNT1 = "NOTIFY_FLG_CNT1";
    public const string NOTIFY_FLG_CNT2 = "NOTIFY_FLG_CNT2";
    public const string NOTIFY_FLG_CNT3 = "NOTIFY_FLG_CNT3";
    public const string NOTIFY_FLG_CNT4 = "NOTIFY_FLG_CNT4";

    // Modbus Point Identification Parameter definitions
    public const string ID_POINT_DIN1_STS = "ID_POINT_DIN1_STS";
    /// <summary>
    /// Full point IDs are ID_POINT + channel + "_" + point name, as in "ID_POINT_" + "DOUT2" + "_"
    /// + "STS". DIN1 to DIN4 and DOUT1 and DOUT2 have STS IDs here; AIN has no STS ID, although
    /// AIN_POINT_STS exists.
    /// </summary>
    public const string ID_POINT_DIN2_STS = "ID_POINT_DIN2_STS";
    public const string ID_POINT_DIN3_STS = "ID_POINT_DIN3_STS";
    public const string ID_POINT_DIN4_STS = "ID_POINT_DIN4_STS";
    public const string ID_POINT_DOUT1_STS = "ID_POINT_DOUT1_STS";
    public const string ID_POINT_DOUT2_STS = "ID_POINT_DOUT2_STS";
    /// <summary>
    /// ID_POINT_SYS_POW and ID_POINT_SYS_VBAT join ID_POINT, "SYS_" and the SYS point names.
    /// </summary>
    public const string ID_POINT_SYS_POW = "ID_POINT_SYS_POW";
    public const string ID_POINT_SYS_VBAT = "ID_POINT_SYS_VBAT";
    /// <summary>
    /// Each AIN channel has VAL, AVG, MIN and MAX IDs, the four non-status AIN point names.
    /// </summary>
    public const string ID_POINT_AIN1_VAL = "ID_POINT_AIN1_VAL";
    public const string ID_POINT_AIN1_AVG = "ID_POINT_AIN1_AVG";
    public const string ID_POINT_AIN1_MIN = "ID_POINT_AIN1_MIN";
    public const string ID_POINT_AIN1_MAX = "ID_POINT_AIN1_MAX";
    public const string ID_POINT_AIN2_VAL = "ID_POINT_AIN2_VAL";
    public const string ID_POINT_AIN2_AVG = "ID_POINT_AIN2_AVG";
    public const string ID_POINT_AIN2_MIN = "ID_POINT_AIN2_MIN";
    public const string ID_POINT_AIN2_MAX = "ID_POINT_AIN2_MAX";
    /// <summary>
    /// Each DIN channel has TOT, CNT, DELTA and WRK IDs here, in that order, alongside its STS ID
    /// listed earlier.
    /// </summary>
    public const string ID_POINT_DIN1_TOT = "ID_POINT_DIN1_TOT";
    public const string ID_POINT_DIN1_CNT = "ID_POINT_DIN1_CNT";
    public const string ID_POINT_DIN1_DELTA = "ID_POINT_DIN1_DELTA";
    public const string ID_POINT_DIN1_WRK = "ID_POINT_DIN1_WRK";
    public const string ID_POINT_DIN2_TOT = "ID_POINT_DIN2_TOT";
    public const string ID_POINT_DIN2_CNT = "ID_POINT_DIN2_CNT";
    public const string ID_POINT_DIN2_DELTA = "ID_POINT_DIN2_DELTA";
    public const string ID_POINT_DIN2_WRK = "ID_POINT_DIN2_WRK";
    public const string ID_POINT_DIN3_TOT = "ID_POINT_DIN3_TOT";
    public const string ID_POINT_DIN3_CNT = "ID_POINT_DIN3_CNT";
    public const string ID_POINT_DIN3_DELTA = "ID_POINT_DIN3_DELTA";
    public const string ID_POINT_DIN3_WRK = "ID_POINT_DIN3_WRK";
    public const string ID_POINT_DIN4_TOT = "ID_POINT_DIN4_TOT";
    public const string ID_POINT_DIN4_CNT = "ID_POINT_DIN4_CNT";
    public const string ID_POINT_DIN4_DELTA = "ID_POINT_DIN4_DELTA";
    public const string ID_POINT_DIN4_WRK = "ID_POINT_DIN4_WRK";
    /// <summary>
    /// ID_POINT + "GSM_" + GSM_POINT_DBM gives ID_POINT_GSM_DBM, the only GSM point ID in this
    /// class; the label IDs have no GSM entry.
    /// </summary>
    public const string ID_POINT_GSM_DBM = "ID_POINT_GSM_DBM";
    /// <summary>
    /// The MBUS point IDs run from 1 to 100 with no zero entry, and each equals ID_POINT + "MBUS" +
    /// n + "_" + MBUS_POINT_REG. Ordinal sorting puts ID_POINT_MBUS10_REG before
    /// ID_POINT_MBUS1_REG, because '0' (0x30) is lower than '_' (0x5F), so sort on the parsed
    /// number when order matters.
    /// </summary>
    public const string ID_POINT_MBUS1_REG = "ID_POINT_MBUS1_REG";
    public const string ID_POINT_MBUS2_REG = "ID_POINT_MBUS2_REG";
    public const string ID_POINT_MBUS3_REG = "ID_POINT_MBUS3_REG";
    public const string ID_POINT_MBUS4_REG = "ID_POINT_MBUS4_REG";
    public const string ID_POINT_MBUS5_REG = "ID_POINT_MBUS5_REG";
    public const string ID_POINT_MBUS6_REG = "ID_POINT_MBUS6_REG";
    public const string ID_POINT_MBUS7_REG = "ID_POINT_MBUS7_REG";
    public const string ID_POINT_MBUS8_REG = "ID_POINT_MBUS8_REG";
    public const string ID_POINT_MBUS9_REG = "ID_POINT_MBUS9_REG";
    public const string ID_POINT_MBUS10_REG = "ID_POINT_MBUS10_REG";
    public const string ID_POINT_MBUS11_REG = "ID_POINT_MBUS11_REG";
    public const string ID_POINT_MBUS12_REG = "ID_POINT_MBUS12_REG";
    public const string ID_POINT_MBUS13_REG = "ID_POINT_MBUS13_REG";
    public const string ID_POINT_MBUS14_REG = "ID_POINT_MBUS14_REG";
    public const string ID_POINT_MBUS15_REG = "ID_POINT_MBUS15_REG";
    public const string ID_POINT_MBUS16_REG = "ID_POINT_MBUS16_REG";
    public const string ID_POINT_MBUS17_REG = "ID_POINT_MBUS17_REG";
    public const string ID_POINT_MBUS18_REG = "ID_POINT_MBUS18_REG";
    public const string ID_POINT_MBUS19_REG = "ID_POINT_MBUS19_REG";
    public const string ID_POINT_MBUS20_REG = "ID_POINT_MBUS20_REG";
    public const string ID_POINT_MBUS21_REG = "ID_POINT_MBUS21_REG";
    public const string ID_POINT_MBUS22_REG = "ID_POINT_MBUS22_REG";
    public const string ID_POINT_MBUS23_REG = "ID_POINT_MBUS23_REG";
    public const string ID_POINT_MBUS24_REG = "ID_POINT_MBUS24_REG";
    public const string ID_POINT_MBUS25_REG = "ID_POINT_MBUS25_REG";
    public const string ID_POINT_MBUS26_REG = "ID_POINT_MBUS26_REG";
    public const string ID_POINT_MBUS27_REG = "ID_POINT_MBUS27_REG";
    public const string ID_POINT_MBUS28_REG = "ID_POINT_MBUS28_REG";
    public const string ID_POINT_MBUS29_REG = "ID_POINT_MBUS29_REG";
    public const string ID_POINT_MBUS30_REG = "ID_POINT_MBUS30_REG";
    public const string ID_POINT_MBUS31_REG = "ID_POINT_MBUS31_REG";
    public const string ID_POINT_MBUS32_REG = "ID_POINT_MBUS32_REG";
    public const string ID_POINT_MBUS33_REG = "ID_POINT_MBUS33_REG";
    public const string ID_POINT_MBUS34_REG = "ID_POINT_MBUS34_REG";
    public const string ID_POINT_MBUS35_REG = "ID_POINT_MBUS35_REG";
    public const string ID_POINT_MBUS36_REG = "ID_POINT_MBUS36_REG";
    public const string ID_POINT_MBUS37_REG = "ID_POINT_MBUS37_REG";
    public const string ID_POINT_MBUS38_REG = "ID_POINT_MBUS38_REG";
    public const string ID_POINT_MBUS39_REG = "ID_POINT_MBUS39_REG";
    public const string ID_POINT_MBUS40_REG = "ID_POINT_MBUS40_REG";
    public const string ID_POINT_MBUS41_REG = "ID_POINT_MBUS41_REG";
    public const string ID_POINT_MBUS42_REG = "ID_POINT_MBUS42_REG";
    public const string ID_POINT_MBUS43_REG = "ID_POINT_MBUS43_REG";
    public const string ID_POINT_MBUS44_REG = "ID_POINT_MBUS44_REG";
    public const string ID_POINT_MBUS45_REG = "ID_POINT_MBUS45_REG";
    public const string ID_POINT_MBUS46_REG = "ID_POINT_MBUS46_REG";
    public const string ID_POINT_MBUS47_REG = "ID_POINT_MBUS47_REG";
    public const string ID_POINT_MBUS48_REG = "ID_POINT_MBUS48_REG";
    public const string ID_POINT_MBUS49_REG = "ID_POINT_MBUS49_REG";
    /// <summary>
    /// StartsWith("ID_POINT_MBUS5") matches MBUS5 and MBUS50 to MBUS59, eleven IDs, so a prefix
    /// test with a number must include the trailing "_REG" to select one.
    /// </summary>
    public const string ID_POINT_MBUS50_REG = "ID_POINT_MBUS50_REG";
    public const string ID_POINT_MBUS51_REG = "ID_POINT_MBUS51_REG";
    public const string ID_POINT_MBUS52_REG = "ID_POINT_MBUS52_REG";
    public const string ID_POINT_MBUS53_REG = "ID_POINT_MBUS53_REG";
    public const string ID_POINT_MBUS54_REG = "ID_POINT_MBUS54_REG";
    public const string ID_POINT_MBUS55_REG = "ID_POINT_MBUS55_REG";
    public const string ID_POINT_MBUS56_REG = "ID_POINT_MBUS56_REG";
    public const string ID_POINT_MBUS57_REG = "ID_POINT_MBUS57_REG";
    public const string ID_POINT_MBUS58_REG = "ID_POINT_MBUS58_REG";
    public const string ID_POINT_MBUS59_REG = "ID_POINT_MBUS59_REG";
    public const string ID_POINT_MBUS60_REG = "ID_POINT_MBUS60_REG";
    public const string ID_POINT_MBUS61_REG = "ID_POINT_MBUS61_REG";
    public const string ID_POINT_MBUS62_REG = "ID_POINT_MBUS62_REG";
    public const string ID_POINT_MBUS63_REG = "ID_POINT_MBUS63_REG";
    public const string ID_POINT_MBUS64_REG = "ID_POINT_MBUS64_REG";
    public const string ID_POINT_MBUS65_REG = "ID_POINT_MBUS65_REG";
    public const string ID_POINT_MBUS66_REG = "ID_POINT_MBUS66_REG";
    public const string ID_POINT_MBUS67_REG = "ID_POINT_MBUS67_REG";
    public const string ID_POINT_MBUS68_REG = "ID_POINT_MBUS68_REG";
    public const string ID_POINT_MBUS69_REG = "ID_POINT_MBUS69_REG";
    public const string ID_POINT_MBUS70_REG = "ID_POINT_MBUS70_REG";
    public const string ID_POINT_MBUS71_REG = "ID_POINT_MBUS71_REG";
    public const string ID_POINT_MBUS72_REG = "ID_POINT_MBUS72_REG";
    public const string ID_POINT_MBUS73_REG = "ID_POINT_MBUS73_REG";
    public const string ID_POINT_MBUS74_REG = "ID_POINT_MBUS74_REG";
    public const string ID_POINT_MBUS75_REG = "ID_POINT_MBUS75_REG";
    public const string ID_POINT_MBUS76_REG = "ID_POINT_MBUS76_REG";
    public const string ID_POINT_MBUS77_REG = "ID_POINT_MBUS77_REG";
    public const string ID_POINT_MBUS78_REG = "ID_POINT_MBUS78_REG";
    public const string ID_POINT_MBUS79_REG = "ID_POINT_MBUS79_REG";
    public const string ID_POINT_MBUS80_REG = "ID_POINT_MBUS80_REG";
    public const string ID_POINT_MBUS81_REG = "ID_POINT_MBUS81_REG";
    public const string ID_POINT_MBUS82_REG = "ID_POINT_MBUS82_REG";
    public const string ID_POINT_MBUS83_REG = "ID_POINT_MBUS83_REG";
    public const string ID_POINT_MBUS84_REG = "ID_POINT_MBUS84_REG";
    public const string ID_POINT_MBUS85_REG = "ID_POINT_MBUS85_REG";
    public const string ID_POINT_MBUS86_REG = "ID_POINT_MBUS86_REG";
    public const string ID_POINT_MBUS87_REG = "ID_POINT_MBUS87_REG";
    public const string ID_POINT_MBUS88_REG = "ID_POINT_MBUS88_REG";
    public const string ID_POINT_MBUS89_REG = "ID_POINT_MBUS89_REG";
    public const string ID_POINT_MBUS90_REG = "ID_POINT_MBUS90_REG";
    public const string ID_POINT_MBUS91_REG = "ID_POINT_MBUS91_REG";
    public const string ID_POINT_MBUS92_REG = "ID_POINT_MBUS92_REG";
    public const string ID_POINT_MBUS93_REG = "ID_POINT_MBUS93_REG";
    public const string ID_POINT_MBUS94_REG = "ID_POINT_MBUS94_REG";
    public const string ID_POINT_MBUS95_REG = "ID_POINT_MBUS95_REG";
    public const string ID_POINT_MBUS96_REG = "ID_POINT_MBUS96_REG";
    public const string ID_POINT_MBUS97_REG = "ID_POINT_MBUS97_REG";
    public const string ID_POINT_MBUS98_REG = "ID_POINT_MBUS98_REG";
    public const string ID_POINT_MBUS99_REG = "ID_POINT_MBUS99_REG";
    /// <summary>
    /// MBUS100 is the only three-digit entry, one character longer than MBUS10 to MBUS99 and two
    /// longer than MBUS1 to MBUS9; under ordinal sorting it falls between MBUS10 and MBUS11.
    /// </summary>
    public const string ID_POINT_MBUS100_REG = "ID_POINT_MBUS100_REG";

    // Modbus Process Identification Parameter definitions
    public const string ID_PROCESS_FUN_BIT_U16 = "ID_PROCESS_FUN_BIT_U16";
    /// <summary>
    /// Each process function ID ends in a type tag, U16, U32, S16, S32 or F32; the part between
    /// ID_PROCESS_FUN and that tag names the operation, such as BIT, AND or OR, so splitting at the
    /// last '_' separates the two.
    /// </summary>
    public const string ID_PROCESS_FUN_BIT_U32 = "ID_PROCESS_FUN_BIT_U32";
    public const string ID_PROCESS_FUN_AND_U16 = "ID_PROCESS_FUN_AND_U16";
    public const string ID_PROCESS_FUN_OR_U16 = "ID_PROCESS_FUN_OR_U16";
    /// <summary>
    /// CMP and THR each come in three types, F32, S32 and S16, listed in the same order.
    /// </summary>
    public const string ID_PROCESS_FUN_CMP_F32 = "ID_PROCESS_FUN_CMP_F32";
    public const string ID_PROCESS_FUN_CMP_S32 = "ID_PROCESS_FUN_CMP_S32";
    public const string ID_PROCESS_FUN_CMP_S16 = "ID_PROCESS_FUN_CMP_S16";
    public const string ID_PROCESS_FUN_THR_F32 = "ID_PROCESS_FUN_THR_F32";
    public const string ID_PROCESS_FUN_THR_S32 = "ID_PROCESS_FUN_THR_S32";
    public const string ID_PROCESS_FUN_THR_S16 = "ID_PROCESS_FUN_THR_S16";
    /// <summary>
    /// CPY comes in five types, F32, S32, U32, S16 and U16, the widest set among the operations.
    /// </summary>
    public const string ID_PROCESS_FUN_CPY_F32 = "ID_PROCESS_FUN_CPY_F32";
    public const string ID_PROCESS_FUN_CPY_S32 = "ID_PROCESS_FUN_CPY_S32";
    public const string ID_PROCESS_FUN_CPY_U32 = "ID_PROCESS_FUN_CPY_U32";
    public const string ID_PROCESS_FUN_CPY_S16 = "ID_PROCESS_FUN_CPY_S16";
    public const string ID_PROCESS_FUN_CPY_U16 = "ID_PROCESS_FUN_CPY_U16";
    /// <summary>
    /// The last six operations, LST through MAD, exist only in F32 form.
    /// </summary>
    public const string ID_PROCESS_FUN_LST_F32 = "ID_PROCESS_FUN_LST_F32";
    public const string ID_PROCESS_FUN_GRT_F32 = "ID_PROCESS_FUN_GRT_F32";
    public const string ID_PROCESS_FUN_POW_F32 = "ID_PROCESS_FUN_POW_F32";
    public const string ID_PROCESS_FUN_AVG_F32 = "ID_PROCESS_FUN_AVG_F32";
    public const string ID_PROCESS_FUN_DEV_F32 = "ID_PROCESS_FUN_DEV_F32";
    public const string ID_PROCESS_FUN_MAD_F32 = "ID_PROCESS_FUN_MAD_F32";

    // Modbus Condition Identification Parameter definitions
    public const string ID_CONDITION_DIN1_ON = "ID_CONDITION_DIN1_ON";
    /// <summary>
    /// Each DIN channel has all eight DIN condition names: ID_CONDITION + "DIN" + n + "_" + name
    /// covers the thirty-two entries for n from 1 to 4, in the same name order for every channel.
    /// </summary>
    public const string ID_CONDITION_DIN1_ALM = "ID_CONDITION_DIN1_ALM";
    public const string ID_CONDITION_DIN1_TOT_ALM = "ID_CONDITION_DIN1_TOT_ALM";
    public const string ID_CONDITION_DIN1_CNT_ALM = "ID_CONDITION_DIN1_CNT_ALM";
    public const string ID_CONDITION_DIN1_WORK_ALM = "ID_CONDITION_DIN1_WORK_ALM";
    public const string ID_CONDITION_DIN1_DELTA_ALM = "ID_CONDITION_DIN1_DELTA_ALM";
    public const string ID_CONDITION_DIN1_TOT_RESET = "ID_CONDITION_DIN1_TOT_RESET";
    public const string ID_CONDITION_DIN1_CNT_RESET = "ID_CONDITION_DIN1_CNT_RESET";
    public const string ID_CONDITION_DIN2_ON = "ID_CONDITION_DIN2_ON";
    public const string ID_CONDITION_DIN2_ALM = "ID_CONDITION_DIN2_ALM";
    public const string ID_CONDITION_DIN2_TOT_ALM = "ID_CONDITION_DIN2_TOT_ALM";
    public const string ID_CONDITION_DIN2_CNT_ALM = "ID_CONDITION_DIN2_CNT_ALM";
    public const string ID_CONDITION_DIN2_WORK_ALM = "ID_CONDITION_DIN2_WORK_ALM";
    public const string ID_CONDITION_DIN2_DELTA_ALM = "ID_CONDITION_DIN2_DELTA_ALM";
    public const string ID_CONDITION_DIN2_TOT_RESET = "ID_CONDITION_DIN2_TOT_RESET";
    public const string ID_CONDITION_DIN2_CNT_RESET = "ID_CONDITION_DIN2_CNT_RESET";
    public const string ID_CONDITION_DIN3_ON = "ID_CONDITION_DIN3_ON";
    public const string ID_CONDITION_DIN3_ALM = "ID_CONDITION_DIN3_ALM";
    public const string ID_CONDITION_DIN3_TOT_ALM = "ID_CONDITION_DIN3_TOT_ALM";
    public const string ID_CONDITION_DIN3_CNT_ALM = "ID_CONDITION_DIN3_CNT_ALM";
    public const string ID_CONDITION_DIN3_WORK_ALM = "ID_CONDITION_DIN3_WORK_ALM";
    public const string ID_CONDITION_DIN3_DELTA_ALM = "ID_CONDITION_DIN3_DELTA_ALM";
    public const string ID_CONDITION_DIN3_TOT_RESET = "ID_CONDITION_DIN3_TOT_RESET";
    public const string ID_CONDITION_DIN3_CNT_RESET = "ID_CONDITION_DIN3_CNT_RESET";
    public const string ID_CONDITION_DIN4_ON = "ID_CONDITION_DIN4_ON";
    public const string ID_CONDITION_DIN4_ALM = "ID_CONDITION_DIN4_ALM";
    public const string ID_CONDITION_DIN4_TOT_ALM = "ID_CONDITION_DIN4_TOT_ALM";
    public const string ID_CONDITION_DIN4_CNT_ALM = "ID_CONDITION_DIN4_CNT_ALM";
    public const string ID_CONDITION_DIN4_WORK_ALM = "ID_CONDITION_DIN4_WORK_ALM";
    public const string ID_CONDITION_DIN4_DELTA_ALM = "ID_CONDITION_DIN4_DELTA_ALM";
    public const string ID_CONDITION_DIN4_TOT_RESET = "ID_CONDITION_DIN4_TOT_RESET";
    public const string ID_CONDITION_DIN4_CNT_RESET = "ID_CONDITION_DIN4_CNT_RESET";
    /// <summary>
    /// Each AIN channel has the four AIN condition names, MIN, LOW, HIGH and MAX, in that order.
    /// </summary>
    public const string ID_CONDITION_AIN1_MIN = "ID_CONDITION_AIN1_MIN";
    public const string ID_CONDITION_AIN1_LOW = "ID_CONDITION_AIN1_LOW";
    public const string ID_CONDITION_AIN1_HIGH = "ID_CONDITION_AIN1_HIGH";
    public const string ID_CONDITION_AIN1_MAX = "ID_CONDITION_AIN1_MAX";
    public const string ID_CONDITION_AIN2_MIN = "ID_CONDITION_AIN2_MIN";
    public const string ID_CONDITION_AIN2_LOW = "ID_CONDITION_AIN2_LOW";
    public const string ID_CONDITION_AIN2_HIGH = "ID_CONDITION_AIN2_HIGH";
    public const string ID_CONDITION_AIN2_MAX = "ID_CONDITION_AIN2_MAX";
    /// <summary>
    /// Only the WORK_ALM condition exists for the DOUT channels, one per channel.
    /// </summary>
    public const string ID_CONDITION_DOUT1_WORK_ALM = "ID_CONDITION_DOUT1_WORK_ALM";
    public const string ID_CONDITION_DOUT2_WORK_ALM = "ID_CONDITION_DOUT2_WORK_ALM";
    /// <summary>
    /// The four RTC condition IDs join ID_CONDITION, "RTC_" and the RTC condition names.
    /// </summary>
    public const string ID_CONDITION_RTC_DAYLIGHT = "ID_CONDITION_RTC_DAYLIGHT";
    public const string ID_CONDITION_RTC_DAWN = "ID_CONDITION_RTC_DAWN";
    public const string ID_CONDITION_RTC_DUSK = "ID_CONDITION_RTC_DUSK";
    public const string ID_CONDITION_RTC_SYNC = "ID_CONDITION_RTC_SYNC";
    /// <summary>
    /// Eight ON and eight OFF timer IDs; "ID_CONDITION_TMR_ON" + n rebuilds them for n from 1 to 8.
    /// Neither family prefixes the other because ON and OFF differ at their second letter.
    /// </summary>
    public const string ID_CONDITION_TMR_ON1 = "ID_CONDITION_TMR_ON1";
    public const string ID_CONDITION_TMR_ON2 = "ID_CONDITION_TMR_ON2";
    public const string ID_CONDITION_TMR_ON3 = "ID_CONDITION_TMR_ON3";
    public const string ID_CONDITION_TMR_ON4 = "ID_CONDITION_TMR_ON4";
    public const string ID_CONDITION_TMR_ON5 = "ID_CONDITION_TMR_ON5";
    public const string ID_CONDITION_TMR_ON6 = "ID_CONDITION_TMR_ON6";
    public const string ID_CONDITION_TMR_ON7 = "ID_CONDITION_TMR_ON7";
    public const string ID_CONDITION_TMR_ON8 = "ID_CONDITION_TMR_ON8";
    /// <summary>
    /// The OFF IDs mirror the ON IDs one for one, numbered 1 to 8.
    /// </summary>
    public const string ID_CONDITION_TMR_OFF1 = "ID_CONDITION_TMR_OFF1";
    public const string ID_CONDITION_TMR_OFF2 = "ID_CONDITION_TMR_OFF2";
    public const string ID_CONDITION_TMR_OFF3 = "ID_CONDITION_TMR_OFF3";
    public const string ID_CONDITION_TMR_OFF4 = "ID_CONDITION_TMR_OFF4";
    public const string ID_CONDITION_TMR_OFF5 = "ID_CONDITION_TMR_OFF5";
    public const string ID_CONDITION_TMR_OFF6 = "ID_CONDITION_TMR_OFF6";
    public const string ID_CONDITION_TMR_OFF7 = "ID_CONDITION_TMR_OFF7";
    public const string ID_CONDITION_TMR_OFF8 = "ID_CONDITION_TMR_OFF8";
    /// <summary>
    /// The two SYS conditions, POW_DOWN and LOW_VBAT, put their qualifier on opposite sides of the
    /// subject word.
    /// </summary>
    public const string ID_CONDITION_SYS_POW_DOWN = "ID_CONDITION_SYS_POW_DOWN";
    public const string ID_CONDITION_SYS_LOW_VBAT = "ID_CONDITION_SYS_LOW_VBAT";
    /// <summary>
    /// Sixty-four process control condition IDs are numbered from 1 with no separator after the
    /// digits, so StartsWith("ID_CONDITION_PROCESS_CTRL1") matches CTRL1 and CTRL10 to CTRL19; only
    /// an exact comparison picks a single entry.
    /// </summary>
    public const string ID_CONDITION_PROCESS_CTRL1 = "ID_CONDITION_PROCESS_CTRL1";
    public const string ID_CONDITION_PROCESS_CTRL2 = "ID_CONDITION_PROCESS_CTRL2";
    public const string ID_CONDITION_PROCESS_CTRL3 = "ID_CONDITION_PROCESS_CTRL3";
    public const string ID_CONDITION_PROCESS_CTRL4 = "ID_CONDITION_PROCESS_CTRL4";
    public const string ID_CONDITION_PROCESS_CTRL5 = "ID_CONDITION_PROCESS_CTRL5";
    public const string ID_CONDITION_PROCESS_CTRL6 = "ID_CONDITION_PROCESS_CTRL6";
    public const string ID_CONDITION_PROCESS_CTRL7 = "ID_CONDITION_PROCESS_CTRL7";
    public const string ID_CONDITION_PROCESS_CTRL8 = "ID_CONDITION_PROCESS_CTRL8";
    public const string ID_CONDITION_PROCESS_CTRL9 = "ID_CONDITION_PROCESS_CTRL9";
    public const string ID_CONDITION_PROCESS_CTRL10 = "ID_CONDITION_PROCESS_CTRL10";
    public const string ID_CONDITION_PROCESS_CTRL11 = "ID_CONDITION_PROCESS_CTRL11";
    public const string ID_CONDITION_PROCESS_CTRL12 = "ID_CONDITION_PROCESS_CTRL12";
    public const string ID_CONDITION_PROCESS_CTRL13 = "ID_CONDITION_PROCESS_CTRL13";
    public const string ID_CONDITION_PROCESS_CTRL14 = "ID_CONDITION_PROCESS_CTRL14";
    public const string ID_CONDITION_PROCESS_CTRL15 = "ID_CONDITION_PROCESS_CTRL15";
    public const string ID_CONDITION_PROCESS_CTRL16 = "ID_CONDITION_PROCESS_CTRL16";
    public const string ID_CONDITION_PROCESS_CTRL17 = "ID_CONDITION_PROCESS_CTRL17";
    public const string ID_CONDITION_PROCESS_CTRL18 = "ID_CONDITION_PROCESS_CTRL18";
    public const string ID_CONDITION_PROCESS_CTRL19 = "ID_CONDITION_PROCESS_CTRL19";
    public const string ID_CONDITION_PROCESS_CTRL20 = "ID_CONDITION_PROCESS_CTRL20";
    public const string ID_CONDITION_PROCESS_CTRL21 = "ID_CONDITION_PROCESS_CTRL21";
    public const string ID_CONDITION_PROCESS_CTRL22 = "ID_CONDITION_PROCESS_CTRL22";
    public const string ID_CONDITION_PROCESS_CTRL23 = "ID_CONDITION_PROCESS_CTRL23";
    public const string ID_CONDITION_PROCESS_CTRL24 = "ID_CONDITION_PROCESS_CTRL24";
    public const string ID_CONDITION_PROCESS_CTRL25 = "ID_CONDITION_PROCESS_CTRL25";
    public const string ID_CONDITION_PROCESS_CTRL26 = "ID_CONDITION_PROCESS_CTRL26";
    public const string ID_CONDITION_PROCESS_CTRL27 = "ID_CONDITION_PROCESS_CTRL27";
    public const string ID_CONDITION_PROCESS_CTRL28 = "ID_CONDITION_PROCESS_CTRL28";
    public const string ID_CONDITION_PROCESS_CTRL29 = "ID_CONDITION_PROCESS_CTRL29";
    public const string ID_CONDITION_PROCESS_CTRL30 = "ID_CONDITION_PROCESS_CTRL30";
    public const string ID_CONDITION_PROCESS_CTRL31 = "ID_CONDITION_PROCESS_CTRL31";
    public const string ID_CONDITION_PROCESS_CTRL32 = "ID_CONDITION_PROCESS_CTRL32";
    public const string ID_CONDITION_PROCESS_CTRL33 = "ID_CONDITION_PROCESS_CTRL33";
    public const string ID_CONDITION_PROCESS_CTRL34 = "ID_CONDITION_PROCESS_CTRL34";
    public const string ID_CONDITION_PROCESS_CTRL35 = "ID_CONDITION_PROCESS_CTRL35";
    public const string ID_CONDITION_PROCESS_CTRL36 = "ID_CONDITION_PROCESS_CTRL36";
    public const string ID_CONDITION_PROCESS_CTRL37 = "ID_CONDITION_PROCESS_CTRL37";
    public const string ID_CONDITION_PROCESS_CTRL38 = "ID_CONDITION_PROCESS_CTRL38";
    public const string ID_CONDITION_PROCESS_CTRL39 = "ID_CONDITION_PROCESS_CTRL39";
    public const string ID_CONDITION_PROCESS_CTRL40 = "ID_CONDITION_PROCESS_CTRL40";
    public const string ID_CONDITION_PROCESS_CTRL41 = "ID_CONDITION_PROCESS_CTRL41";
    public const string ID_CONDITION_PROCESS_CTRL42 = "ID_CONDITION_PROCESS_CTRL42";
    public const string ID_CONDITION_PROCESS_CTRL43 = "ID_CONDITION_PROCESS_CTRL43";
    public const string ID_CONDITION_PROCESS_CTRL44 = "ID_CONDITION_PROCESS_CTRL44";
    public const string ID_CONDITION_PROCESS_CTRL45 = "ID_CONDITION_PROCESS_CTRL45";
    public const string ID_CONDITION_PROCESS_CTRL46 = "ID_CONDITION_PROCESS_CTRL46";
    public const string ID_CONDITION_PROCESS_CTRL47 = "ID_CONDITION_PROCESS_CTRL47";
    public const string ID_CONDITION_PROCESS_CTRL48 = "ID_CONDITION_PROCESS_CTRL48";
    public const string ID_CONDITION_PROCESS_CTRL49 = "ID_CONDITION_PROCESS_CTRL49";
    public const string ID_CONDITION_PROCESS_CTRL50 = "ID_CONDITION_PROCESS_CTRL50";
    public const string ID_CONDITION_PROCESS_CTRL51 = "ID_CONDITION_PROCESS_CTRL51";
    public const string ID_CONDITION_PROCESS_CTRL52 = "ID_CONDITION_PROCESS_CTRL52";
    public const string ID_CONDITION_PROCESS_CTRL53 = "ID_CONDITION_PROCESS_CTRL53";
    public const string ID_CONDITION_PROCESS_CTRL54 = "ID_CONDITION_PROCESS_CTRL54";
    public const string ID_CONDITION_PROCESS_CTRL55 = "ID_CONDITION_PROCESS_CTRL55";
    public const string ID_CONDITION_PROCESS_CTRL56 = "ID_CONDITION_PROCESS_CTRL56";
    public const string ID_CONDITION_PROCESS_CTRL57 = "ID_CONDITION_PROCESS_CTRL57";
    public const string ID_CONDITION_PROCESS_CTRL58 = "ID_CONDITION_PROCESS_CTRL58";
    public const string ID_CONDITION_PROCESS_CTRL59 = "ID_CONDITION_PROCESS_CTRL59";
    public const string ID_CONDITION_PROCESS_CTRL60 = "ID_CONDITION_PROCESS_CTRL60";
    public const string ID_CONDITION_PROCESS_CTRL61 = "ID_CONDITION_PROCESS_CTRL61";
    public const string ID_CONDITION_PROCESS_CTRL62 = "ID_CONDITION_PROCESS_CTRL62";
    public const string ID_CONDITION_PROCESS_CTRL63 = "ID_CONDITION_PROCESS_CTRL63";
    /// <summary>
    /// CTRL64 is the last; parsing the digits after "ID_CONDITION_PROCESS_CTRL" yields 1 to 64 for
    /// this family, and ordinal sorting places CTRL64 before CTRL7.
    /// </summary>
    public const string ID_CONDITION_PROCESS_CTRL64 = "ID_CONDITION_PROCESS_CTRL64";
    /// <summary>
    /// ID_CONDITION_UNDEF shares the ID_CONDITION prefix with every real condition, so a prefix
    /// test on ID_CONDITION does not exclude it; compare against it exactly.
    /// </summary>
    public const string ID_CONDITION_UNDEF = "ID_CONDITION_UNDEF";

    // Modbus Label Identification Parameter definitions
    public const string ID_LAB_DIN1_STS = "ID_LAB_DIN1_STS";
    /// <summary>
    /// Labels reuse the point naming: replacing the leading ID_POINT with ID_LABEL maps
    /// ID_POINT_DIN1_STS to ID_LAB_DIN1_STS, and the same swap holds for every DIN, AIN, DOUT, SYS
    /// and MBUS point ID. Here the five DIN label names are grouped by channel, STS through WRK.
    /// </summary>
    public const string ID_LAB_DIN1_TOT = "ID_LAB_DIN1_TOT";
    public const string ID_LAB_DIN1_CNT = "ID_LAB_DIN1_CNT";
    public const string ID_LAB_DIN1_DELTA = "ID_LAB_DIN1_DELTA";
    public const string ID_LAB_DIN1_WRK = "ID_LAB_DIN1_WRK";
    public const string ID_LAB_DIN2_STS = "ID_LAB_DIN2_STS";
    public const string ID_LAB_DIN2_TOT = "ID_LAB_DIN2_TOT";
    public const string ID_LAB_DIN2_CNT = "ID_LAB_DIN2_CNT";
    public const string ID_LAB_DIN2_DELTA = "ID_LAB_DIN2_DELTA";
    public const string ID_LAB_DIN2_WRK = "ID_LAB_DIN2_WRK";
    public const string ID_LAB_DIN3_STS = "ID_LAB_DIN3_STS";
    public const string ID_LAB_DIN3_TOT = "ID_LAB_DIN3_TOT";
    public const string ID_LAB_DIN3_CNT = "ID_LAB_DIN3_CNT";
    public const string ID_LAB_DIN3_DELTA = "ID_LAB_DIN3_DELTA";
    public const string ID_LAB_DIN3_WRK = "ID_LAB_DIN3_WRK";
    public const string ID_LAB_DIN4_STS = "ID_LAB_DIN4_STS";
    public const string ID_LAB_DIN4_TOT = "ID_LAB_DIN4_TOT";
    public const string ID_LAB_DIN4_CNT = "ID_LAB_DIN4_CNT";
    public const string ID_LAB_DIN4_DELTA = "ID_LAB_DIN4_DELTA";
    public const string ID_LAB_DIN4_WRK = "ID_LAB_DIN4_WRK";
    /// <summary>
    /// The AIN labels cover VAL, AVG, MIN and MAX for each channel, the same set as the AIN point
    /// IDs.
    /// </summary>
    public const string ID_LAB_AIN1_VAL = "ID_LAB_AIN1_VAL";
    public const string ID_LAB_AIN1_AVG = "ID_LAB_AIN1_AVG";
    public const string ID_LAB_AIN1_MIN = "ID_LAB_AIN1_MIN";
    public const string ID_LAB_AIN1_MAX = "ID_LAB_AIN1_MAX";
    public const string ID_LAB_AIN2_VAL = "ID_LAB_AIN2_VAL";
    public const string ID_LAB_AIN2_AVG = "ID_LAB_AIN2_AVG";
    public const string ID_LAB_AIN2_MIN = "ID_LAB_AIN2_MIN";
    public const string ID_LAB_AIN2_MAX = "ID_LAB_AIN2_MAX";
    /// <summary>
    /// The DOUT labels are status only, matching the DOUT point IDs.
    /// </summary>
    public const string ID_LAB_DOUT1_STS = "ID_LAB_DOUT1_STS";
    public const string ID_LAB_DOUT2_STS = "ID_LAB_DOUT2_STS";
    /// <summary>
    /// The SYS labels match ID_POINT_SYS_POW and ID_POINT_SYS_VBAT under the prefix swap.
    /// </summary>
    public const string ID_LAB_SYS_POW = "ID_LAB_SYS_POW";
    public const string ID_LAB_SYS_VBAT = "ID_LAB_SYS_VBAT";
    /// <summary>
    /// Thirty-two event labels are numbered 1 to 32 and end in a second "_EV", as in ID_LAB_EV7_EV;
    /// no ID_POINT value carries EV, so these have no point counterpart.
    /// </summary>
    public const string ID_LAB_EV1_EV = "ID_LAB_EV1_EV";
    public const string ID_LAB_EV2_EV = "ID_LAB_EV2_EV";
    public const string ID_LAB_EV3_EV = "ID_LAB_EV3_EV";
    public const string ID_LAB_EV4_EV = "ID_LAB_EV4_EV";
    public const string ID_LAB_EV5_EV = "ID_LAB_EV5_EV";
    public const string ID_LAB_EV6_EV = "ID_LAB_EV6_EV";
    public const string ID_LAB_EV7_EV = "ID_LAB_EV7_EV";
    public const string ID_LAB_EV8_EV = "ID_LAB_EV8_EV";
    public const string ID_LAB_EV9_EV = "ID_LAB_EV9_EV";
    public const string ID_LAB_EV10_EV = "ID_LAB_EV10_EV";
    public const string ID_LAB_EV11_EV = "ID_LAB_EV11_EV";
    public const string ID_LAB_EV12_EV = "ID_LAB_EV12_EV";
    public const string ID_LAB_EV13_EV = "ID_LAB_EV13_EV";
    public const string ID_LAB_EV14_EV = "ID_LAB_EV14_EV";
    public const string ID_LAB_EV15_EV = "ID_LAB_EV15_EV";
    public const string ID_LAB_EV16_EV = "ID_LAB_EV16_EV";
    public const string ID_LAB_EV17_EV = "ID_LAB_EV17_EV";
    public const string ID_LAB_EV18_EV = "ID_LAB_EV18_EV";
    public const string ID_LAB_EV19_EV = "ID_LAB_EV19_EV";
    public const string ID_LAB_EV20_EV = "ID_LAB_EV20_EV";
    public const string ID_LAB_EV21_EV = "ID_LAB_EV21_EV";
    public const string ID_LAB_EV22_EV = "ID_LAB_EV22_EV";
    public const string ID_LAB_EV23_EV = "ID_LAB_EV23_EV";
    public const string ID_LAB_EV24_EV = "ID_LAB_EV24_EV";
    public const string ID_LAB_EV25_EV = "ID_LAB_EV25_EV";
    public const string ID_LAB_EV26_EV = "ID_LAB_EV26_EV";
    public const string ID_LAB_EV27_EV = "ID_LAB_EV27_EV";
    public const string ID_LAB_EV28_EV = "ID_LAB_EV28_EV";
    public const string ID_LAB_EV29_EV = "ID_LAB_EV29_EV";
    public const string ID_LAB_EV30_EV = "ID_LAB_EV30_EV";
    public const string ID_LAB_EV31_EV = "ID_LAB_EV31_EV";
    /// <summary>
    /// EV32 is the last event label; StartsWith("ID_LAB_EV3") matches EV3 and EV30 to EV32.
    /// </summary>
    public const string ID_LAB_EV32_EV = "ID_LAB_EV32_EV";
    /// <summary>
    /// The MBUS labels use the same 1 to 100 numbering as the MBUS point IDs, so ID_LABEL + "MBUS"
    /// + n + "_REG" matches that family entry for entry and shares its ordinal sort order.
    /// </summary>
    public const string ID_LAB_MBUS1_REG = "ID_LAB_MBUS1_REG";
    public const string ID_LAB_MBUS2_REG = "ID_LAB_MBUS2_REG";
    public const string ID_LAB_MBUS3_REG = "ID_LAB_MBUS3_REG";
    public const string ID_LAB_MBUS4_REG = "ID_LAB_MBUS4_REG";
    public const string ID_LAB_MBUS5_REG = "ID_LAB_MBUS5_REG";
    public const string ID_LAB_MBUS6_REG = "ID_LAB_MBUS6_REG";
    public const string ID_LAB_MBUS7_REG = "ID_LAB_MBUS7_REG";
    public const string ID_LAB_MBUS8_REG = "ID_LAB_MBUS8_REG";
    public const string ID_LAB_MBUS9_REG = "ID_LAB_MBUS9_REG";
    public const string ID_LAB_MBUS10_REG = "ID_LAB_MBUS10_REG";
    public const string ID_LAB_MBUS11_REG = "ID_LAB_MBUS11_REG";
    public const string ID_LAB_MBUS12_REG = "ID_LAB_MBUS12_REG";
    public const string ID_LAB_MBUS13_REG = "ID_LAB_MBUS13_REG";
    public const string ID_LAB_MBUS14_REG = "ID_LAB_MBUS14_REG";
    public const string ID_LAB_MBUS15_REG = "ID_LAB_MBUS15_REG";
    public const string ID_LAB_MBUS16_REG = "ID_LAB_MBUS16_REG";
    public const string ID_LAB_MBUS17_REG = "ID_LAB_MBUS17_REG";
    public const string ID_LAB_MBUS18_REG = "ID_LAB_MBUS18_REG";
    public const string ID_LAB_MBUS19_REG = "ID_LAB_MBUS19_REG";
    public const string ID_LAB_MBUS20_REG = "ID_LAB_MBUS20_REG";
    public const string ID_LAB_MBUS21_REG = "ID_LAB_MBUS21_REG";
    public const string ID_LAB_MBUS22_REG = "ID_LAB_MBUS22_REG";
    public const string ID_LAB_MBUS23_REG = "ID_LAB_MBUS23_REG";
    public const string ID_LAB_MBUS24_REG = "ID_LAB_MBUS24_REG";
    public const string ID_LAB_MBUS25_REG = "ID_LAB_MBUS25_REG";
    public const string ID_LAB_MBUS26_REG = "ID_LAB_MBUS26_REG";
    public const string ID_LAB_MBUS27_REG = "ID_LAB_MBUS27_REG";
    public const string ID_LAB_MBUS28_REG = "ID_LAB_MBUS28_REG";
    public const string ID_LAB_MBUS29_REG = "ID_LAB_MBUS29_REG";
    public const string ID_LAB_MBUS30_REG = "ID_LAB_MBUS30_REG";
    public const string ID_LAB_MBUS31_REG = "ID_LAB_MBUS31_REG";
    public const string ID_LAB_MBUS32_REG = "ID_LAB_MBUS32_REG";
    public const string ID_LAB_MBUS33_REG = "ID_LAB_MBUS33_REG";
    public const string ID_LAB_MBUS34_REG = "ID_LAB_MBUS34_REG";
    public const string ID_LAB_MBUS35_REG = "ID_LAB_MBUS35_REG";
    public const string ID_LAB_MBUS36_REG = "ID_LAB_MBUS36_REG";
    public const string ID_LAB_MBUS37_REG = "ID_LAB_MBUS37_REG";
    public const string ID_LAB_MBUS38_REG = "ID_LAB_MBUS38_REG";
    public const string ID_LAB_MBUS39_REG = "ID_LAB_MBUS39_REG";
    public const string ID_LAB_MBUS40_REG = "ID_LAB_MBUS40_REG";
    public const string ID_LAB_MBUS41_REG = "ID_LAB_MBUS41_REG";
    public const string ID_LAB_MBUS42_REG = "ID_LAB_MBUS42_REG";
    public const string ID_LAB_MBUS43_REG = "ID_LAB_MBUS43_REG";
    public const string ID_LAB_MBUS44_REG = "ID_LAB_MBUS44_REG";
    public const string ID_LAB_MBUS45_REG = "ID_LAB_MBUS45_REG";
    public const string ID_LAB_MBUS46_REG = "ID_LAB_MBUS46_REG";
    public const string ID_LAB_MBUS47_REG = "ID_LAB_MBUS47_REG";
    public const string ID_LAB_MBUS48_REG = "ID_LAB_MBUS48_REG";
    public const string ID_LAB_MBUS49_REG = "ID_LAB_MBUS49_REG";
    public const string ID_LAB_MBUS50_REG = "ID_LAB_MBUS50_REG";
    public const string ID_LAB_MBUS51_REG = "ID_LAB_MBUS51_REG";
    public const string ID_LAB_MBUS52_REG = "ID_LAB_MBUS52_REG";
    public const string ID_LAB_MBUS53_REG = "ID_LAB_MBUS53_REG";
    public const string ID_LAB_MBUS54_REG = "ID_LAB_MBUS54_REG";
    public const string ID_LAB_MBUS55_REG = "ID_LAB_MBUS55_REG";
    public const string ID_LAB_MBUS56_REG = "ID_LAB_MBUS56_REG";
    public const string ID_LAB_MBUS57_REG = "ID_LAB_MBUS57_REG";
    public const string ID_LAB_MBUS58_REG = "ID_LAB_MBUS58_REG";
    public const string ID_LAB_MBUS59_REG = "ID_LAB_MBUS59_REG";
    public const string ID_LAB_MBUS60_REG = "ID_LAB_MBUS60_REG";
    public const string ID_LAB_MBUS61_REG = "ID_LAB_MBUS61_REG";
    public const string ID_LAB_MBUS62_REG = "ID_LAB_MBUS62_REG";
    public const string ID_LAB_MBUS63_REG = "ID_LAB_MBUS63_REG";
    public const string ID_LAB_MBUS64_REG = "ID_LAB_MBUS64_REG";
    public const string ID_LAB_MBUS65_REG = "ID_LAB_MBUS65_REG";
    public const string ID_LAB_MBUS66_REG = "ID_LAB_MBUS66_REG";
    public const string ID_LAB_MBUS67_REG = "ID_LAB_MBUS67_REG";
    public const string ID_LAB_MBUS68_REG = "ID_LAB_MBUS68_REG";
    public const string ID_LAB_MBUS69_REG = "ID_LAB_MBUS69_REG";
    public const string ID_LAB_MBUS70_REG = "ID_LAB_MBUS70_REG";
    public const string ID_LAB_MBUS71_REG = "ID_LAB_MBUS71_REG";
    public const string ID_LAB_MBUS72_REG = "ID_LAB_MBUS72_REG";
    public const string ID_LAB_MBUS73_REG = "ID_LAB_MBUS73_REG";
    public const string ID_LAB_MBUS74_REG = "ID_LAB_MBUS74_REG";
    public const string ID_LAB_MBUS75_REG = "ID_LAB_MBUS75_REG";
    public const string ID_LAB_MBUS76_REG = "ID_LAB_MBUS76_REG";
    public const string ID_LAB_MBUS77_REG = "ID_LAB_MBUS77_REG";
    public const string ID_LAB_MBUS78_REG = "ID_LAB_MBUS78_REG";
    public const string ID_LAB_MBUS79_REG = "ID_LAB_MBUS79_REG";
    public const string ID_LAB_MBUS80_REG = "ID_LAB_MBUS80_REG";
    public const string ID_LAB_MBUS81_REG = "ID_LAB_MBUS81_REG";
    public const string ID_LAB_MBUS82_REG = "ID_LAB_MBUS82_REG";
    public const string ID_LAB_MBUS83_REG = "ID_LAB_MBUS83_REG";
    public const string ID_LAB_MBUS84_REG = "ID_LAB_MBUS84_REG";
    public const string ID_LAB_MBUS85_REG = "ID_LAB_MBUS85_REG";
    public const string ID_LAB_MBUS86_REG = "ID_LAB_MBUS86_REG";
    public const string ID_LAB_MBUS87_REG = "ID_LAB_MBUS87_REG";
    public const string ID_LAB_MBUS88_REG = "ID_LAB_MBUS88_REG";
    public const string ID_LAB_MBUS89_REG = "ID_LAB_MBUS89_REG";
    public const string ID_LAB_MBUS90_REG = "ID_LAB_MBUS90_REG";
    public const string ID_LAB_MBUS91_REG = "ID_LAB_MBUS91_REG";
    public const string ID_LAB_MBUS92_REG = "ID_LAB_MBUS92_REG";
    public const string ID_LAB_MBUS93_REG = "ID_LAB_MBUS93_REG";
    public const string ID_LAB_MBUS94_REG = "ID_LAB_MBUS94_REG";
    public const string ID_LAB_MBUS95_REG = "ID_LAB_MBUS95_REG";
    public const string ID_LAB_MBUS96_REG = "ID_LAB_MBUS96_REG";
    public const string ID_LAB_MBUS97_REG = "ID_LAB_MBUS97_REG";
    public const string ID_LAB_MBUS98_REG = "ID_LAB_MBUS98_REG";
    public const string ID_LAB_MBUS99_REG = "ID_LAB_MBUS99_REG";
    /// <summary>
    /// MBUS100 closes the label list, as it closes the point list.
    /// </summary>
    public const string ID_LAB_MBUS100_REG = "ID_LAB_MBUS100_REG";

    // Global Timing Parameter definitions
    public const string GLO_AINS = "GLO_AINS";
    /// <summary>
    /// Global names hold their identifiers as text, like the mask names; most are plural words
    /// naming a collection, such as GLO_DINS and GLO_CNTS.
    /// </summary>
    public const string GLO_DINS = "GLO_DINS";
    public const string GLO_CNTS = "GLO_CNTS";
    public const string GLO_DOUTS = "GLO_DOUTS";
    public const string GLO_LEDS = "GLO_LEDS";
    public const string GLO_RTC_TIMERS = "GLO_RTC_TIMERS";
    public const string GLO_RTC_TRIGGERS = "GLO_RTC_TRIGGERS";
    public const string GLO_RTC_CALENDARS = "GLO_RTC_CALENDARS";
    public const string GLO_CALENDAR_SETS = "GLO_CALENDAR_SETS";
    /// <summary>
    /// GLO_WEEK_DAYS stands apart from the seven day names that follow, which begin with SUN; that
    /// order matches System.DayOfWeek, where Sunday is 0 and Saturday 6.
    /// </summary>
    public const string GLO_WEEK_DAYS = "GLO_WEEK_DAYS";
    public const string GLO_WEEK_SUN = "GLO_WEEK_SUN";
    public const string GLO_WEEK_MON = "GLO_WEEK_MON";
    public const string GLO_WEEK_TUE = "GLO_WEEK_TUE";
    public const string GLO_WEEK_WED = "GLO_WEEK_WED";
    public const string GLO_WEEK_THU = "GLO_WEEK_THU";
    public const string GLO_WEEK_FRI = "GLO_WEEK_FRI";
    public const string GLO_WEEK_SAT = "GLO_WEEK_SAT";

    // Global Configuration Parameter definitions
    public const string GLO_BUS_RS485S = "GLO_BUS_RS485S";
    /// <summary>
    /// GLO_BUS_RS485S and GLO_BUS_PEERS are collection names; the IDX names after them are index
    /// names.
    /// </summary>
    public const string GLO_BUS_PEERS = "GLO_BUS_PEERS";
    /// <summary>
    /// GLO_BUS_RS4850_IDX and GLO_BUS_RS4851_IDX append 0 and 1 directly to "RS485", so the digit
    /// before "_IDX" is what tells them apart.
    /// </summary>
    public const string GLO_BUS_RS4850_IDX = "GLO_BUS_RS4850_IDX";
    public const string GLO_BUS_RS4851_IDX = "GLO_BUS_RS4851_IDX";
    public const string GLO_BUS_TCP_IDX = "GLO_BUS_TCP_IDX";
    /// <summary>
    /// GLO_BUSSES, GLO_BUS_CTRLS and GLO_BUS_REGS share "GLO_BUS", which also prefixes the RS485
    /// and TCP index names.
    /// </summary>
    public const string GLO_BUSSES = "GLO_BUSSES";
    public const string GLO_BUS_CTRLS = "GLO_BUS_CTRLS";
    public const string GLO_BUS_REGS = "GLO_BUS_REGS";
    public const string GLO_PROCESS_CTRLS = "GLO_PROCESS_CTRLS";
    /// <summary>
    /// GLO_PROCESS_CTRLS is a prefix of GLO_PROCESS_CTRLS_CONDITIONS, so the shorter name needs an
    /// exact match.
    /// </summary>
    public const string GLO_PROCESS_CTRLS_CONDITIONS = "GLO_PROCESS_CTRLS_CONDITIONS";
    public const string GLO_PROCESS_FILTERS = "GLO_PROCESS_FILTERS";
    public const string GLO_EVENTS = "GLO_EVENTS";
    public const string GLO_CONDITIONS = "GLO_CONDITIONS";
    /// <summary>
    /// GLO_CONDITIONS and GLO_EV_CONDITIONS both end in "CONDITIONS"; GLO_EV_CONDITIONS and
    /// GLO_EV_OPS share "GLO_EV_".
    /// </summary>
    public const string GLO_EV_CONDITIONS = "GLO_EV_CONDITIONS";
    public const string GLO_EV_OPS = "GLO_EV_OPS";
    public const string GLO_LOGS = "GLO_LOGS";
    public const string GLO_MSGS = "GLO_MSGS";
    public const string GLO_LABELS = "GLO_LABELS";
    /// <summary>
    /// The phone and email user names end in the same word, so EndsWith("_USERS") returns both.
    /// </summary>
    public const string GLO_PHONE_USERS = "GLO_PHONE_USERS";
    public const string GLO_EMAIL_USERS = "GLO_EMAIL_USERS";
    public const string GLO_APPS = "GLO_APPS";
    public const string GLO_FAST_CMDS = "GLO_FAST_CMDS";
    /// <summary>
    /// GLO_RUN_GROUPS and GLO_RUN_MSK share "GLO_RUN_".
    /// </summary>
    public const string GLO_RUN_GROUPS = "GLO_RUN_GROUPS";
    public const string GLO_RUN_MSK = "GLO_RUN_MSK";

    // Utilities Parameter definitions
    public const string GLO_DAY_SECONDS = "GLO_DAY_SECONDS";
    /// <summary>
    /// These utility values are names, not durations; the number of seconds they stand for is not
    /// held in them, so arithmetic needs those numbers from elsewhere.
    /// </summary>
    public const string GLO_HOUR_SECONDS = "GLO_HOUR_SECONDS";
    public const string GLO_TIMEZONE_SECONDS = "GLO_TIMEZONE_SECONDS";
    public const string GLO_MINUTE_SECONDS = "GLO_MINUTE_SECONDS";
    public const string GLO_MAX_COUNTER_VALUE = "GLO_MAX_COUNTER_VALUE";
    /// <summary>
    /// The check names come in A/B pairs for DEF, CFG and REC; the CFG and REC pairs share their
    /// words with the TAG_CFG_CHECKA/B and TAG_REC_CHECKA/B suffixes.
    /// </summary>
    public const string GLO_DEF_CHKA = "GLO_DEF_CHKA";
    public const string GLO_DEF_CHKB = "GLO_DEF_CHKB";
    public const string GLO_CFG_CHKA = "GLO_CFG_CHKA";
    public const string GLO_CFG_CHKB = "GLO_CFG_CHKB";
    public const string GLO_REC_CHKA = "GLO_REC_CHKA";
    public const string GLO_REC_CHKB = "GLO_REC_CHKB";

    // Context TAG definitions
    public const string TAG_CTX = "ctx";
    /// <summary>
    /// Context tags form dotted lowercase paths. Root values carry the full path from "ctx", such
    /// as "ctx.io.din", while member values begin with a dot, so root + member gives the tag:
    /// TAG_CTX + TAG_CTX_ID is "ctx.id". Joining with SEPARATOR as well would produce a double dot.
    /// </summary>
    public const string TAG_CTX_ID = ".id";
    public const string TAG_CTX_FW_CODE = ".fw_code";
    public const string TAG_CTX_FW_REV = ".fw_rev";
    public const string TAG_CTX_FW_BUILD = ".fw_build";
    public const string TAG_CTX_FW_MODEL = ".fw_model";
    public const string TAG_CTX_FW_OPTION = ".fw_option";
    public const string TAG_CTX_BOOT_CODE = ".boot_code";
    /// <summary>
    /// The five test members share ".test_"; ".test_in" is a prefix of no other member, but
    /// ".test_" prefixes all five.
    /// </summary>
    public const string TAG_CTX_TEST_IN = ".test_in";
    public const string TAG_CTX_TEST_OUT = ".test_out";
    public const string TAG_CTX_TEST_ERROR = ".test_error";
    public const string TAG_CTX_TEST_DIPS = ".test_dips";
    public const string TAG_CTX_TEST_RS485 = ".test_rs485";
    /// <summary>
    /// Several members end in "_timestamp", such as ".slot_timestamp", but EndsWith(".timestamp")
    /// does not match them because their last dot precedes a different word.
    /// </summary>
    public const string TAG_CTX_TIMESTAMP = ".timestamp";
    /// <summary>
    /// TAG_CTX_RTC extends TAG_CTX by ".rtc", so its members join it directly: "ctx.rtc" + ".DAY"
    /// gives "ctx.rtc.DAY".
    /// </summary>
    public const string TAG_CTX_RTC = "ctx.rtc";
    /// <summary>
    /// The RTC member suffixes are uppercase (".YEAR", ".WDAY") while all other context suffixes
    /// are lowercase, and ordinal matching treats "ctx.rtc.YEAR" and "ctx.rtc.year" as different
    /// tags.
    /// </summary>
    public const string TAG_CTX_RTC_YEAR = ".YEAR";
    public const string TAG_CTX_RTC_MONTH = ".MONTH";
    public const string TAG_CTX_RTC_WDAY = ".WDAY";
    /// <summary>
    /// ".DAY" and ".WDAY" differ by their leading W, so neither is a prefix of the other.
    /// </summary>
    public const string TAG_CTX_RTC_DAY = ".DAY";
    public const string TAG_CTX_RTC_HOUR = ".HOUR";
    public const string TAG_CTX_RTC_MINUTE = ".MINUTE";
    public const string TAG_CTX_RTC_SECOND = ".SECOND";
    /// <summary>
    /// ".sunrise" and ".sunset" are lowercase and follow the RTC members; their text does not fix a
    /// root: TAG_CTX + TAG_CTX_SUNRISE gives "ctx.sunrise", while TAG_CTX_RTC + it gives
    /// "ctx.rtc.sunrise".
    /// </summary>
    public const string TAG_CTX_SUNRISE = ".sunrise";
    public const string TAG_CTX_SUNSET = ".sunset";
    /// <summary>
    /// TAG_CTX_IO extends TAG_CTX by ".io", and the DIN, VBAT and AIN roots each extend it by one
    /// more segment, for example "ctx.io" + ".ain".
    /// </summary>
    public const string TAG_CTX_IO = "ctx.io";
    public const string TAG_CTX_IO_DIN = "ctx.io.din";
    /// <summary>
    /// The DIN members come in matching slot and cycle sets, a timestamp then last, max and min
    /// values, so ".slot_timestamp" and ".cycle_timestamp" pair, as do ".max_slot_value" and
    /// ".max_cycle_value".
    /// </summary>
    public const string TAG_CTX_IO_DIN_LAST_VALUE = ".last_value";
    public const string TAG_CTX_IO_DIN_LAST_RESET = ".last_reset";
    public const string TAG_CTX_IO_DIN_SLOT_TIMESTAMP = ".slot_timestamp";
    public const string TAG_CTX_IO_DIN_LAST_SLOT_VALUE = ".last_slot_value";
    public const string TAG_CTX_IO_DIN_MAX_SLOT_VALUE = ".max_slot_value";
    public const string TAG_CTX_IO_DIN_MIN_SLOT_VALUE = ".min_slot_value";
    public const string TAG_CTX_IO_DIN_LAST_WORK_TIME = ".last_work_time";
    public const string TAG_CTX_IO_DIN_CYCLE_TIMESTAMP = ".cycle_timestamp";
    public const string TAG_CTX_IO_DIN_LAST_CYCLE_VALUE = ".last_cycle_value";
    public const string TAG_CTX_IO_DIN_MAX_CYCLE_VALUE = ".max_cycle_value";
    public const string TAG_CTX_IO_DIN_MIN_CYCLE_VALUE = ".min_cycle_value";
    /// <summary>
    /// ".last_value" here is the same text as TAG_CTX_IO_DIN_LAST_VALUE and
    /// TAG_CTX_IO_AIN_LAST_VALUE, and ".last_sample" as TAG_CTX_IO_AIN_LAST_SAMPLE; only the root
    /// shows which input a joined tag belongs to.
    /// </summary>
    public const string TAG_CTX_IO_VBAT = "ctx.io.vbat";
    public const string TAG_CTX_IO_VBAT_LAST_SAMPLE = ".last_sample";
    public const string TAG_CTX_IO_VBAT_LAST_VALUE = ".last_value";
    /// <summary>
    /// The AIN members add an average to the slot and cycle sets (".avg_slot_value",
    /// ".avg_cycle_value"), which the DIN members do not have, and list min before max where DIN
    /// lists max before min.
    /// </summary>
    public const string TAG_CTX_IO_AIN = "ctx.io.ain";
    public const string TAG_CTX_IO_AIN_LAST_SAMPLE = ".last_sample";
    public const string TAG_CTX_IO_AIN_LAST_MEAS = ".last_meas";
    public const string TAG_CTX_IO_AIN_LAST_VALUE = ".last_value";
    public const string TAG_CTX_IO_AIN_LAST_DELTA = ".last_delta";
    public const string TAG_CTX_IO_AIN_SLOT_TIMESTAMP = ".slot_timestamp";
    public const string TAG_CTX_IO_AIN_CYCLE_TIMESTAMP = ".cycle_timestamp";
    public const string TAG_CTX_IO_AIN_MIN_SLOT_VALUE = ".min_slot_value";
    public const string TAG_CTX_IO_AIN_MAX_SLOT_VALUE = ".max_slot_value";
    public const string TAG_CTX_IO_AIN_AVG_SLOT_VALUE = ".avg_slot_value";
    public const string TAG_CTX_IO_AIN_MIN_CYCLE_VALUE = ".min_cycle_value";
    public const string TAG_CTX_IO_AIN_MAX_CYCLE_VALUE = ".max_cycle_value";
    public const string TAG_CTX_IO_AIN_AVG_CYCLE_VALUE = ".avg_cycle_value";
    /// <summary>
    /// The GSM members include four SIM counters sharing ".sim_"; TAG_CTX_GSM + TAG_CTX_GSM_DBM
    /// gives "ctx.gsm.dbm".
    /// </summary>
    public const string TAG_CTX_GSM = "ctx.gsm";
    public const string TAG_CTX_GSM_FLAGS = ".flags";
    public const string TAG_CTX_GSM_DBM = ".dbm";
    public const string TAG_CTX_GSM_SIM_TOTAL = ".sim_total";
    public const string TAG_CTX_GSM_SIM_RESEVED = ".sim_reseved";
    public const string TAG_CTX_GSM_SIM_USED = ".sim_used";
    public const string TAG_CTX_GSM_SIM_ENTRIES = ".sim_entries";
    public const string TAG_CTX_GSM_IP = ".ip";
    public const string TAG_CTX_GSM_REV = ".rev";
    /// <summary>
    /// The FTP stats root nests under TAG_CTX_GSM, and its ten suffixes reappear under
    /// TAG_CTX_ETH_FTP_STATS, so "ctx.gsm.ftp_stats.sent_bytes" and "ctx.eth.ftp_stats.sent_bytes"
    /// differ only in the root.
    /// </summary>
    public const string TAG_CTX_GSM_FTP_STATS = "ctx.gsm.ftp_stats";
    public const string TAG_CTX_GSM_FTP_STATS_SENT_BYTES = ".sent_bytes";
    public const string TAG_CTX_GSM_FTP_STATS_UPLOAD_COUNTER = ".upload_counter";
    public const string TAG_CTX_GSM_FTP_STATS_UPLOAD_ERROR = ".upload_error";
    public const string TAG_CTX_GSM_FTP_STATS_MAX_UPLOAD_BYTES = ".max_upload_bytes";
    public const string TAG_CTX_GSM_FTP_STATS_MIN_UPLOAD_BYTES = ".min_upload_bytes";
    public const string TAG_CTX_GSM_FTP_STATS_RECV_BYTES = ".recv_bytes";
    public const string TAG_CTX_GSM_FTP_STATS_DOWNLOAD_COUNTER = ".download_counter";
    public const string TAG_CTX_GSM_FTP_STATS_DOWNLOAD_ERROR = ".download_error";
    public const string TAG_CTX_GSM_FTP_STATS_MAX_DOWNLOAD_BYTES = ".max_download_bytes";
    public const string TAG_CTX_GSM_FTP_STATS_MIN_DOWNLOAD_BYTES = ".min_download_bytes";
    /// <summary>
    /// SMTP stats have five members in "transfer" wording, where FTP splits upload and download;
    /// ".sent_bytes" is common to both.
    /// </summary>
    public const string TAG_CTX_GSM_SMTP_STATS = "ctx.gsm.smtp_stats";
    public const string TAG_CTX_GSM_SMTP_STATS_SENT_BYTES = ".sent_bytes";
    public const string TAG_CTX_GSM_SMTP_STATS_TRANSFER_COUNTER = ".transfer_counter";
    public const string TAG_CTX_GSM_SMTP_STATS_TRANSFER_ERROR = ".transfer_error";
    public const string TAG_CTX_GSM_SMTP_STATS_MAX_TRANSFER_BYTES = ".max_transfer_bytes";
    public const string TAG_CTX_GSM_SMTP_STATS_MIN_TRANSFER_BYTES = ".min_transfer_bytes";
    /// <summary>
    /// The HTTP stats repeat the five SMTP suffixes exactly, under "ctx.gsm.http_stats".
    /// </summary>
    public const string TAG_CTX_GSM_HTTP_STATS = "ctx.gsm.http_stats";
    public const string TAG_CTX_GSM_HTTP_STATS_SENT_BYTES = ".sent_bytes";
    public const string TAG_CTX_GSM_HTTP_STATS_TRANSFER_COUNTER = ".transfer_counter";
    public const string TAG_CTX_GSM_HTTP_STATS_TRANSFER_ERROR = ".transfer_error";
    public const string TAG_CTX_GSM_HTTP_STATS_MAX_TRANSFER_BYTES = ".max_transfer_bytes";
    public const string TAG_CTX_GSM_HTTP_STATS_MIN_TRANSFER_BYTES = ".min_transfer_bytes";
    /// <summary>
    /// The log members share ".session_" for the counter and timestamp; ".data_tosend" stands
    /// alone.
    /// </summary>
    public const string TAG_CTX_LOG = "ctx.log";
    public const string TAG_CTX_LOG_SESSION_COUNTER = ".session_counter";
    public const string TAG_CTX_LOG_SESSION_TIMESTAMP = ".session_timestamp";
    public const string TAG_CTX_LOG_DATA_TOSEND = ".data_tosend";
    /// <summary>
    /// The ETH IP members equal the configuration suffixes TAG_ETH_IP_*, so "ctx.eth.ip_addr" and
    /// "cfg.eth.ip_addr" differ only in the root word.
    /// </summary>
    public const string TAG_CTX_ETH = "ctx.eth";
    public const string TAG_CTX_ETH_IP_ADDR = ".ip_addr";
    public const string TAG_CTX_ETH_IP_MASK = ".ip_mask";
    public const string TAG_CTX_ETH_IP_GATEWAY = ".ip_gateway";
    public const string TAG_CTX_ETH_IP_DNS = ".ip_dns";
    /// <summary>
    /// The ETH FTP stats repeat the ten GSM FTP suffixes under "ctx.eth.ftp_stats".
    /// </summary>
    public const string TAG_CTX_ETH_FTP_STATS = "ctx.eth.ftp_stats";
    public const string TAG_CTX_ETH_FTP_STATS_SENT_BYTES = ".sent_bytes";
    public const string TAG_CTX_ETH_FTP_STATS_UPLOAD_COUNTER = ".upload_counter";
    public const string TAG_CTX_ETH_FTP_STATS_UPLOAD_ERROR = ".upload_error";
    public const string TAG_CTX_ETH_FTP_STATS_MAX_UPLOAD_BYTES = ".max_upload_bytes";
    public const string TAG_CTX_ETH_FTP_STATS_MIN_UPLOAD_BYTES = ".min_upload_bytes";
    public const string TAG_CTX_ETH_FTP_STATS_RECV_BYTES = ".recv_bytes";
    public const string TAG_CTX_ETH_FTP_STATS_DOWNLOAD_COUNTER = ".download_counter";
    public const string TAG_CTX_ETH_FTP_STATS_DOWNLOAD_ERROR = ".download_error";
    public const string TAG_CTX_ETH_FTP_STATS_MAX_DOWNLOAD_BYTES = ".max_download_bytes";
    public const string TAG_CTX_ETH_FTP_STATS_MIN_DOWNLOAD_BYTES = ".min_download_bytes";
    /// <summary>
    /// The ETH SMTP stats repeat the five GSM SMTP suffixes under "ctx.eth.smtp_stats".
    /// </summary>
    public const string TAG_CTX_ETH_SMTP_STATS = "ctx.eth.smtp_stats";
    public const string TAG_CTX_ETH_SMTP_STATS_SENT_BYTES = ".sent_bytes";
    public const string TAG_CTX_ETH_SMTP_STATS_TRANSFER_COUNTER = ".transfer_counter";
    public const string TAG_CTX_ETH_SMTP_STATS_TRANSFER_ERROR = ".transfer_error";
    public const string TAG_CTX_ETH_SMTP_STATS_MAX_TRANSFER_BYTES = ".max_transfer_bytes";
    public const string TAG_CTX_ETH_SMTP_STATS_MIN_TRANSFER_BYTES = ".min_transfer_bytes";

    // Settings TAG definitions
    public const string TAG_CFG = "cfg";
    /// <summary>
    /// Settings tags start at "cfg"; TAG_CFG + TAG_CFG_CHECKA gives "cfg.checkA", whose capital A
    /// sets it apart from the otherwise lowercase suffixes.
    /// </summary>
    public const string TAG_CFG_CHECKA = ".checkA";
    public const string TAG_CFG_OPTIONS = ".options";
    public const string TAG_CFG_SID = ".sid";
    /// <summary>
    /// TAG_RTC extends TAG_CFG; its ".flags" suffix is the same text as the flags suffix of most
    /// other roots, so only the root tells them apart.
    /// </summary>
    public const string TAG_RTC = "cfg.rtc";
    public const string TAG_RTC_FLAGS = ".flags";
    public const string TAG_RTC_SYNC = ".sync";
    public const string TAG_RTC_TIMEZONE = ".timezone";
    public const string TAG_RTC_SUNRISE_OFFSET = ".sunrise_offset";
    public const string TAG_RTC_SUNSET_OFFSET = ".sunset_offset";
    /// <summary>
    /// TAG_GSM + TAG_GSM_PIN gives "cfg.gsm.pin"; ".max_sms_counter" and ".max_net_kbytes" share
    /// ".max_".
    /// </summary>
    public const string TAG_GSM = "cfg.gsm";
    public const string TAG_GSM_FLAGS = ".flags";
    public const string TAG_GSM_OPERATOR = ".operator";
    public const string TAG_GSM_SIM = ".sim";
    public const string TAG_GSM_RING_TOUT = ".ring_tout";
    public const string TAG_GSM_CSQ_TOUT = ".csq_tout";
    public const string TAG_GSM_MAX_SMS_COUNTER = ".max_sms_counter";
    public const string TAG_GSM_MAX_NET_KBYTES = ".max_net_kbytes";
    public const string TAG_GSM_PIN = ".pin";
    public const string TAG_GSM_CREDIT_MSG = ".credit_msg";
    public const string TAG_GSM_CREDIT_PN = ".credit_pn";
    public const string TAG_GSM_CSCA_PN = ".csca_pn";
    /// <summary>
    /// TAG_APN nests one level under TAG_GSM, so "cfg.gsm" is a prefix of every APN tag as well as
    /// of the GSM ones.
    /// </summary>
    public const string TAG_APN = "cfg.gsm.apn";
    public const string TAG_APN_NAME = ".name";
    public const string TAG_APN_USERNAME = ".username";
    public const string TAG_APN_PASSWORD = ".password";
    /// <summary>
    /// TAG_ETH + TAG_ETH_IP_DNS gives "cfg.eth.ip_dns"; ".auth_user" and ".auth_pass" share
    /// ".auth_".
    /// </summary>
    public const string TAG_ETH = "cfg.eth";
    public const string TAG_ETH_FLAGS = ".flags";
    public const string TAG_ETH_TIMEOUT = ".timeout";
    public const string TAG_ETH_IP_ADDR = ".ip_addr";
    public const string TAG_ETH_IP_MASK = ".ip_mask";
    public const string TAG_ETH_IP_GATEWAY = ".ip_gateway";
    public const string TAG_ETH_IP_DNS = ".ip_dns";
    public const string TAG_ETH_AUTH_USER = ".auth_user";
    public const string TAG_ETH_AUTH_PASS = ".auth_pass";
    /// <summary>
    /// The MBUS local server root nests under TAG_ETH, so "cfg.eth" prefixes its tags, such as
    /// "cfg.eth.mbus_local_server.port".
    /// </summary>
    public const string TAG_MBUS_LOCAL_SERVER = "cfg.eth.mbus_local_server";
    public const string TAG_MBUS_LOCAL_SERVER_PORT = ".port";
    public const string TAG_MBUS_LOCAL_SERVER_CONN_TOUT = ".conn_tout";
    public const string TAG_MBUS_LOCAL_SERVER_SEND_TOUT = ".send_tout";
    public const string TAG_MBUS_LOCAL_SERVER_RECV_TOUT = ".recv_tout";
    /// <summary>
    /// The client root differs from the server root only in its last word; both have ".port",
    /// ".conn_tout" and ".recv_tout".
    /// </summary>
    public const string TAG_MBUS_LOCAL_CLIENT = "cfg.eth.mbus_local_client";
    public const string TAG_MBUS_LOCAL_CLIENT_PORT = ".port";
    public const string TAG_MBUS_LOCAL_CLIENT_DELAY = ".delay";
    public const string TAG_MBUS_LOCAL_CLIENT_CONN_TOUT = ".conn_tout";
    public const string TAG_MBUS_LOCAL_CLIENT_RECV_TOUT = ".recv_tout";
    /// <summary>
    /// The FTP local server root is also under "cfg.eth", with separate control and data port
    /// suffixes.
    /// </summary>
    public const string TAG_FTP_LOCAL_SERVER = "cfg.eth.ftp_local_server";
    public const string TAG_FTP_LOCAL_SERVER_CTRL_PORT = ".ctrl_port";
    public const string TAG_FTP_LOCAL_SERVER_DATA_PORT = ".data_port";
    /// <summary>
    /// The NTP root has one suffix, ".ip_addr", the same text as TAG_ETH_IP_ADDR.
    /// </summary>
    public const string TAG_NTP_REMOTE_SERVER = "cfg.eth.ntp_remote_server";
    public const string TAG_NTP_REMOTE_SERVER_IP_ADDR = ".ip_addr";
    /// <summary>
    /// Cloud server roots nest one level under TAG_CLOUD, for example
    /// "cfg.cloud.smtp_mobile_server", so "cfg.cloud" prefixes every server tag.
    /// </summary>
    public const string TAG_CLOUD = "cfg.cloud";
    public const string TAG_CLOUD_ACCESS_ID = ".access_id";
    public const string TAG_CLOUD_DEVICE_NAME = ".device_name";
    public const string TAG_CLOUD_SENDER = ".sender";
    /// <summary>
    /// The remote and mobile SMTP roots share the five suffixes ".flags", ".port", ".addr",
    /// ".username" and ".password".
    /// </summary>
    public const string TAG_SMTP_REMOTE_SERVER = "cfg.cloud.smtp_remote_server";
    public const string TAG_SMTP_REMOTE_SERVER_FLAGS = ".flags";
    public const string TAG_SMTP_REMOTE_SERVER_PORT = ".port";
    public const string TAG_SMTP_REMOTE_SERVER_ADDR = ".addr";
    public const string TAG_SMTP_REMOTE_SERVER_USERNAME = ".username";
    public const string TAG_SMTP_REMOTE_SERVER_PASSWORD = ".password";
    public const string TAG_SMTP_MOBILE_SERVER = "cfg.cloud.smtp_mobile_server";
    public const string TAG_SMTP_MOBILE_SERVER_FLAGS = ".flags";
    public const string TAG_SMTP_MOBILE_SERVER_PORT = ".port";
    public const string TAG_SMTP_MOBILE_SERVER_ADDR = ".addr";
    public const string TAG_SMTP_MOBILE_SERVER_USERNAME = ".username";
    public const string TAG_SMTP_MOBILE_SERVER_PASSWORD = ".password";
    /// <summary>
    /// These four suffixes follow the mobile SMTP entries but carry no root of their own: TAG_CLOUD
    /// + TAG_CLOUD_TRANSFER_DIR gives "cfg.cloud.transfer_dir", while appending to
    /// TAG_SMTP_MOBILE_SERVER would give a path under that server instead.
    /// </summary>
    public const string TAG_CLOUD_TRANSFER_MAX_BYTES = ".transfer_max_bytes";
    public const string TAG_CLOUD_TRANSFER_DIR = ".transfer_dir";
    public const string TAG_CLOUD_UPLOAD_PATH = ".upload_path";
    public const string TAG_CLOUD_DOWNLOAD_PATH = ".download_path";
    /// <summary>
    /// The FTP remote server uses the same five suffixes as the SMTP servers.
    /// </summary>
    public const string TAG_FTP_REMOTE_SERVER = "cfg.cloud.ftp_remote_server";
    public const string TAG_FTP_REMOTE_SERVER_FLAGS = ".flags";
    public const string TAG_FTP_REMOTE_SERVER_PORT = ".port";
    public const string TAG_FTP_REMOTE_SERVER_ADDR = ".addr";
    public const string TAG_FTP_REMOTE_SERVER_USERNAME = ".username";
    public const string TAG_FTP_REMOTE_SERVER_PASSWORD = ".password";
    /// <summary>
    /// The HTTP remote server has three suffixes, matching its three dotted keys.
    /// </summary>
    public const string TAG_HTTP_REMOTE_SERVER = "cfg.cloud.http_remote_server";
    public const string TAG_HTTP_REMOTE_SERVER_FLAGS = ".flags";
    public const string TAG_HTTP_REMOTE_SERVER_PORT = ".port";
    public const string TAG_HTTP_REMOTE_SERVER_ADDR = ".addr";
    /// <summary>
    /// TAG_SMS and TAG_EMAIL extend TAG_USERS; both use ".group", and their address suffixes are
    /// ".pn" and ".addr".
    /// </summary>
    public const string TAG_USERS = "cfg.users";
    public const string TAG_SMS = "cfg.users.sms";
    public const string TAG_SMS_GROUP = ".group";
    public const string TAG_SMS_PN = ".pn";
    public const string TAG_EMAIL = "cfg.users.email";
    public const string TAG_EMAIL_GROUP = ".group";
    public const string TAG_EMAIL_ADDR = ".addr";
    /// <summary>
    /// TAG_IO has four suffixes; ".shutdown_tout" has no dotted PARAM key with the same words in
    /// this class.
    /// </summary>
    public const string TAG_IO = "cfg.io";
    public const string TAG_IO_FLAGS = ".flags";
    public const string TAG_IO_SHUTDOWN_TOUT = ".shutdown_tout";
    public const string TAG_IO_POW_ALARM_DELAY = ".pow_alarm_delay";
    public const string TAG_IO_POW_OK_DELAY = ".pow_ok_delay";
    /// <summary>
    /// TAG_DIN nests under TAG_IO, and its suffixes follow the DIN keys by word: "DIN.VALUE.M" and
    /// ".value_m".
    /// </summary>
    public const string TAG_DIN = "cfg.io.din";
    public const string TAG_DIN_FLAGS = ".flags";
    public const string TAG_DIN_FORMAT = ".format";
    public const string TAG_DIN_ALARM_DELAY = ".alarm_delay";
    public const string TAG_DIN_WORK_TOUT = ".work_tout";
    public const string TAG_DIN_VALUE_M = ".value_m";
    public const string TAG_DIN_VALUE_Q = ".value_q";
    public const string TAG_DIN_THRESHOLD = ".threshold";
    public const string TAG_DIN_DELTA_THRESHOLD = ".delta_threshold";
    /// <summary>
    /// TAG_DOUT lists pulse time, PWM trigger and duty and work timeout, the same words as the DOUT
    /// keys.
    /// </summary>
    public const string TAG_DOUT = "cfg.io.dout";
    public const string TAG_DOUT_FLAGS = ".flags";
    public const string TAG_DOUT_PULSE_TIME = ".pulse_time";
    public const string TAG_DOUT_PWM_TRIGGER = ".pwm_trigger";
    public const string TAG_DOUT_PWM_DUTY = ".pwm_duty";
    public const string TAG_DOUT_WORK_TOUT = ".work_tout";
    /// <summary>
    /// TAG_VBAT has ".flags" and ".alarm_delay", the latter also used under TAG_DIN and TAG_AIN.
    /// </summary>
    public const string TAG_VBAT = "cfg.io.vbat";
    public const string TAG_VBAT_FLAGS = ".flags";
    public const string TAG_VBAT_ALARM_DELAY = ".alarm_delay";
    /// <summary>
    /// The AIN threshold suffixes list MAX, MIN and their delta before HIGH, LOW and theirs, an
    /// order different from the PARAM_AIN_VALUE_* keys (MAX, HIGH, LOW, MIN), so keys and tags must
    /// be matched by word, not by position.
    /// </summary>
    public const string TAG_AIN = "cfg.io.ain";
    public const string TAG_AIN_FLAGS = ".flags";
    public const string TAG_AIN_FORMAT = ".format";
    public const string TAG_AIN_ALARM_DELAY = ".alarm_delay";
    public const string TAG_AIN_SET_P1_MEAS = ".set_p1_meas";
    public const string TAG_AIN_SET_P1_VALUE = ".set_p1_value";
    public const string TAG_AIN_SET_P2_MEAS = ".set_p2_meas";
    public const string TAG_AIN_SET_P2_VALUE = ".set_p2_value";
    public const string TAG_AIN_VALUE_MAX = ".value_max";
    public const string TAG_AIN_VALUE_MIN = ".value_min";
    public const string TAG_AIN_VALUE_MAXMIN_DELTA = ".value_maxmin_delta";
    public const string TAG_AIN_VALUE_HIGH = ".value_high";
    public const string TAG_AIN_VALUE_LOW = ".value_low";
    public const string TAG_AIN_VALUE_HIGHLOW_DELTA = ".value_highlow_delta";
    /// <summary>
    /// TAG_COMS holds the RS485 and TCP roots one level below it.
    /// </summary>
    public const string TAG_COMS = "cfg.coms";
    public const string TAG_RS485 = "cfg.coms.rs485";
    public const string TAG_RS485_FLAGS = ".flags";
    public const string TAG_RS485_BAUD = ".baud";
    public const string TAG_RS485_TIMEOUT = ".timeout";
    public const string TAG_RS485_DELAY = ".delay";
    public const string TAG_TCP = "cfg.coms.tcp";
    public const string TAG_TCP_FLAGS = ".flags";
    public const string TAG_TCP_PORT = ".port";
    public const string TAG_TCP_IP_ADDR = ".ip_addr";
    /// <summary>
    /// TAG_MBUS has ".run_group" and ".log_level", suffixes that TAG_TRG, TAG_CAL and TAG_EV_CTRL
    /// also use.
    /// </summary>
    public const string TAG_MBUS = "cfg.mbus";
    public const string TAG_MBUS_FLAGS = ".flags";
    public const string TAG_MBUS_RUN_GROUP = ".run_group";
    public const string TAG_MBUS_LOG_LEVEL = ".log_level";
    /// <summary>
    /// TAG_MBUS_CTRL nests under TAG_MBUS; its nine suffixes include ".reg_type" and ".data_type",
    /// and ".data_type" also appears under TAG_FILTER.
    /// </summary>
    public const string TAG_MBUS_CTRL = "cfg.mbus.ctrl";
    public const string TAG_MBUS_CTRL_FLAGS = ".flags";
    public const string TAG_MBUS_CTRL_FILTER = ".filter";
    public const string TAG_MBUS_CTRL_REG_TYPE = ".reg_type";
    public const string TAG_MBUS_CTRL_DATA_TYPE = ".data_type";
    public const string TAG_MBUS_CTRL_COM = ".com";
    public const string TAG_MBUS_CTRL_UID = ".uid";
    public const string TAG_MBUS_CTRL_ADDR = ".addr";
    public const string TAG_MBUS_CTRL_OFFSET = ".offset";
    public const string TAG_MBUS_CTRL_SAMPLE_TIME = ".sample_time";
    /// <summary>
    /// TAG_PROCESS and TAG_FILTER both have ".flags" and ".fun"; only TAG_FILTER adds ".format" and
    /// ".data_type".
    /// </summary>
    public const string TAG_PROCESS = "cfg.process";
    public const string TAG_PROCESS_FLAGS = ".flags";
    public const string TAG_PROCESS_FUN = ".fun";
    public const string TAG_PROCESS_P1 = ".p1";
    public const string TAG_PROCESS_P2 = ".p2";
    public const string TAG_FILTER = "cfg.filter";
    public const string TAG_FILTER_FLAGS = ".flags";
    public const string TAG_FILTER_FORMAT = ".format";
    public const string TAG_FILTER_FUN = ".fun";
    public const string TAG_FILTER_DATA_TYPE = ".data_type";
    /// <summary>
    /// TAG_RTCTRL is the parent of the timer, trigger and calendar roots, so "cfg.rtctrl" prefixes
    /// all three.
    /// </summary>
    public const string TAG_RTCTRL = "cfg.rtctrl";
    /// <summary>
    /// The timer has four action suffixes; ".on_action" is not a prefix of ".tout_on_action", but
    /// EndsWith("on_action") matches both.
    /// </summary>
    public const string TAG_TMR = "cfg.rtctrl.tmr";
    public const string TAG_TMR_FLAGS = ".flags";
    public const string TAG_TMR_TMR_GROUP = ".tmr_group";
    public const string TAG_TMR_RUN_GROUP = ".run_group";
    public const string TAG_TMR_ON_TOUT = ".on_tout";
    public const string TAG_TMR_OFF_TOUT = ".off_tout";
    public const string TAG_TMR_ON_ACTION = ".on_action";
    public const string TAG_TMR_OFF_ACTION = ".off_action";
    public const string TAG_TMR_TOUT_ON_ACTION = ".tout_on_action";
    public const string TAG_TMR_TOUT_OFF_ACTION = ".tout_off_action";
    /// <summary>
    /// The trigger suffixes ".slots" and ".subslots" share the tail "slots", and ".schedule_start"
    /// and ".schedule_stop" share ".schedule_".
    /// </summary>
    public const string TAG_TRG = "cfg.rtctrl.trg";
    public const string TAG_TRG_FLAGS = ".flags";
    public const string TAG_TRG_RUN_GROUP = ".run_group";
    public const string TAG_TRG_LOG_LEVEL = ".log_level";
    public const string TAG_TRG_SLOTS = ".slots";
    public const string TAG_TRG_SUBSLOTS = ".subslots";
    public const string TAG_TRG_OFFSET = ".offset";
    public const string TAG_TRG_SLOT_TIME = ".slot_time";
    public const string TAG_TRG_SCHEDULE_START = ".schedule_start";
    public const string TAG_TRG_SCHEDULE_STOP = ".schedule_stop";
    /// <summary>
    /// TAG_CAL has no calendar word in its day and set suffixes: TAG_CAL + TAG_DAY gives
    /// "cfg.rtctrl.cal.day".
    /// </summary>
    public const string TAG_CAL = "cfg.rtctrl.cal";
    public const string TAG_CAL_FLAGS = ".flags";
    public const string TAG_CAL_RUN_GROUP = ".run_group";
    public const string TAG_CAL_LOG_LEVEL = ".log_level";
    /// <summary>
    /// TAG_DAY, TAG_SET, TAG_SET_START and TAG_SET_STOP all begin with a dot, so they chain
    /// directly, for example ".day" + ".set" + ".start".
    /// </summary>
    public const string TAG_DAY = ".day";
    public const string TAG_SET = ".set";
    public const string TAG_SET_START = ".start";
    public const string TAG_SET_STOP = ".stop";
    /// <summary>
    /// These hold the same text as TAG_TRG_SCHEDULE_START and TAG_TRG_SCHEDULE_STOP; only the root
    /// tells trigger and calendar schedule tags apart.
    /// </summary>
    public const string TAG_CAL_SCHEDULE_START = ".schedule_start";
    public const string TAG_CAL_SCHEDULE_STOP = ".schedule_stop";
    /// <summary>
    /// TAG_EV_CTRL extends TAG_EV; ".cnd_flags" belongs to the group and ".cnd_idx" to the control,
    /// differing in their last word.
    /// </summary>
    public const string TAG_EV = "cfg.ev";
    public const string TAG_EV_CND_FLAGS = ".cnd_flags";
    public const string TAG_EV_CTRL = "cfg.ev.ctrl";
    public const string TAG_EV_CTRL_FLAGS = ".flags";
    public const string TAG_EV_CTRL_OPTIONS = ".options";
    public const string TAG_EV_CTRL_GROUP = ".group";
    public const string TAG_EV_CTRL_RUN_GROUP = ".run_group";
    public const string TAG_EV_CTRL_LOG_LEVEL = ".log_level";
    public const string TAG_EV_CTRL_TIME = ".time";
    public const string TAG_EV_CTRL_CND_IDX = ".cnd_idx";
    /// <summary>
    /// TAG_OP ".op" and its members are suffixes whose root is not fixed by their text; ".op" +
    /// ".msk" gives ".op.msk", which still needs a root in front.
    /// </summary>
    public const string TAG_OP = ".op";
    public const string TAG_OP_FLAGS = ".flags";
    public const string TAG_OP_MSK = ".msk";
    public const string TAG_OP_EQU = ".equ";
    public const string TAG_OP_NOTIFY = ".notify";
    public const string TAG_OP_ACTION = ".action";
    /// <summary>
    /// TAG_LOG has four run group suffixes sharing ".run_group_"; ".run_group_logger" and
    /// ".run_group_action" differ from the other roots' plain ".run_group".
    /// </summary>
    public const string TAG_LOG = "cfg.log";
    public const string TAG_LOG_FLAGS = ".flags";
    public const string TAG_LOG_RUN_GROUP_LOGGER = ".run_group_logger";
    public const string TAG_LOG_RUN_GROUP_ACTION = ".run_group_action";
    /// <summary>
    /// The two UNDEF run group suffixes end in 00 and 01, both two digits, so they sort in numeric
    /// order as text.
    /// </summary>
    public const string TAG_LOG_RUN_GROUP_UNDEF00 = ".run_group_undef00";
    public const string TAG_LOG_RUN_GROUP_UNDEF01 = ".run_group_undef01";
    public const string TAG_LOG_EVENT_GROUP = ".event_group";
    public const string TAG_LOG_DATA_GROUP = ".data_group";
    public const string TAG_LOG_REPORT_ACTION = ".report_action";
    /// <summary>
    /// TAG_LOCALE has four separator suffixes, matching the four APP separator keys.
    /// </summary>
    public const string TAG_LOCALE = "cfg.locale";
    public const string TAG_LOCALE_CSV_SEPARATOR = ".csv_separator";
    public const string TAG_LOCALE_DATE_SEPARATOR = ".date_separator";
    public const string TAG_LOCALE_TIME_SEPARATOR = ".time_separator";
    /// <summary>
    /// ".decimal_point" uses a different word from the key "APP.DECIMAL.SEPARATOR", so this pair
    /// cannot be matched word for word.
    /// </summary>
    public const string TAG_LOCALE_DECIMAL_POINT = ".decimal_point";
    /// <summary>
    /// TAG_APP + TAG_APP_DEBUG_ENABLE gives "cfg.app.debug_enable"; ".start_run_groups" and
    /// ".start_log_level" share ".start_".
    /// </summary>
    public const string TAG_APP = "cfg.app";
    public const string TAG_APP_FLAGS = ".flags";
    public const string TAG_APP_START_RUN_GROUPS = ".start_run_groups";
    public const string TAG_APP_START_LOG_LEVEL = ".start_log_level";
    public const string TAG_APP_DEBUG_ENABLE = ".debug_enable";
    public const string TAG_APP_STATUS_NOTIFY_FLAGS = ".status_notify_flags";
    public const string TAG_APP_FAST_ACTION = ".fast_action";
    /// <summary>
    /// TAG_APP_CTRL nests under TAG_APP and has four action suffixes: ring, on, off and trigger.
    /// </summary>
    public const string TAG_APP_CTRL = "cfg.app.ctrl";
    public const string TAG_APP_CTRL_FLAGS = ".flags";
    public const string TAG_APP_CTRL_RING_GROUP = ".ring_group";
    public const string TAG_APP_CTRL_RUN_GROUP = ".run_group";
    public const string TAG_APP_CTRL_RING_ACTION = ".ring_action";
    public const string TAG_APP_CTRL_ON_ACTION = ".on_action";
    public const string TAG_APP_CTRL_OFF_ACTION = ".off_action";
    public const string TAG_APP_CTRL_TRIGGER_ACTION = ".trigger_action";
    /// <summary>
    /// The strings root has two suffixes, ".lab" and ".msg".
    /// </summary>
    public const string TAG_STRINGS = "cfg.strings";
    public const string TAG_STRINGS_LAB = ".lab";
    public const string TAG_STRINGS_MSG = ".msg";
    /// <summary>
    /// TAG_CFG + TAG_CFG_CHECKB gives "cfg.checkB"; the same ".checkA", ".checkB" and ".crc" texts
    /// appear under TAG_REG and TAG_REC, so only the root tells which block a check tag belongs to.
    /// </summary>
    public const string TAG_CFG_CHECKB = ".checkB";
    public const string TAG_CFG_CRC = ".crc";

    // Register TAG definitions
    public const string TAG_REG = "reg";
    /// <summary>
    /// TAG_REG + TAG_REG_CHECKA gives "reg.checkA", parallel to the "cfg" form.
    /// </summary>
    public const string TAG_REG_CHECKA = ".checkA";
    public const string TAG_REG_OPTIONS = ".options";
    /// <summary>
    /// ".w" appears three times, under "reg", "reg.prm" and "reg.flt"; TAG_REG_PRM + TAG_REG_PRM_W
    /// gives "reg.prm.w".
    /// </summary>
    public const string TAG_REG_W = ".w";
    /// <summary>
    /// TAG_REG_PRM and TAG_REG_FLT extend TAG_REG by one segment each, so "reg" prefixes both.
    /// </summary>
    public const string TAG_REG_PRM = "reg.prm";
    public const string TAG_REG_PRM_W = ".w";
    public const string TAG_REG_FLT = "reg.flt";
    public const string TAG_REG_FLT_W = ".w";
    /// <summary>
    /// ".checkB" and ".crc" close the register group, with the same texts as the settings group.
    /// </summary>
    public const string TAG_REG_CHECKB = ".checkB";
    public const string TAG_REG_CRC = ".crc";

    // Record TAG definitions
    public const string TAG_REC = "rec";
    /// <summary>
    /// TAG_REC + TAG_REC_CHECKA gives "rec.checkA"; ".mode" exists only in this block among the
    /// three.
    /// </summary>
    public const string TAG_REC_CHECKA = ".checkA";
    public const string TAG_REC_OPTIONS = ".options";
    public const string TAG_REC_MODE = ".mode";
    /// <summary>
    /// TAG_REC_IO extends TAG_REC, and its ".din_work_timer" and ".dout_work_timer" share the tail
    /// "_work_timer".
    /// </summary>
    public const string TAG_REC_IO = "rec.io";
    public const string TAG_REC_IO_COUNTER = ".counter";
    public const string TAG_REC_IO_PULSE = ".pulse";
    public const string TAG_REC_IO_DIN_WORK_TIMER = ".din_work_timer";
    public const string TAG_REC_IO_DOUT_WORK_TIMER = ".dout_work_timer";
    /// <summary>
    /// The record RTC members hold the latitude and longitude whose dotted keys start with "ORG.".
    /// </summary>
    public const string TAG_REC_RTC = "rec.rtc";
    public const string TAG_REC_RTC_ORG_LATITUDE = ".org_latitude";
    public const string TAG_REC_RTC_ORG_LONGITUDE = ".org_longitude";
    /// <summary>
    /// The record GSM members are ".sms_counter" and ".net_bytes".
    /// </summary>
    public const string TAG_REC_GSM = "rec.gsm";
    public const string TAG_REC_GSM_SMS_COUNTER = ".sms_counter";
    public const string TAG_REC_GSM_NET_BYTES = ".net_bytes";
    /// <summary>
    /// The record timer members ".on_time" and ".off_time" share their words with the timer masks
    /// ON_TIME and OFF_TIME.
    /// </summary>
    public const string TAG_REC_RTCTRL = "rec.rtctrl";
    public const string TAG_REC_RTCTRL_ON_TIME = ".on_time";
    public const string TAG_REC_RTCTRL_OFF_TIME = ".off_time";
    /// <summary>
    /// The record event root has only ".flags".
    /// </summary>
    public const string TAG_REC_EV = "rec.ev";
    public const string TAG_REC_EV_FLAGS = ".flags";
    /// <summary>
    /// TAG_REC_LOG has one member, ".last_data_count".
    /// </summary>
    public const string TAG_REC_LOG = "rec.log";
    public const string TAG_REC_LOG_LAST_DATA_COUNT = ".last_data_count";
    /// <summary>
    /// These four suffixes follow the log member but carry no root of their own: TAG_REC +
    /// TAG_REC_DEVICE_ID gives "rec.device_id", while TAG_REC_LOG + it gives "rec.log.device_id";
    /// the text leaves the choice to whoever joins them.
    /// </summary>
    public const string TAG_REC_DEVICE_ID = ".device_id";
    public const string TAG_REC_SYNC_TIMESTAMP = ".sync_timestamp";
    public const string TAG_REC_FW_UPDATE_TIMESTAMP = ".fw_update_timestamp";
    public const string TAG_REC_CFG_UPDATE_TIMESTAMP = ".cfg_update_timestamp";
    /// <summary>
    /// ".checkB" and ".crc" close the record group, with the same texts as the settings and
    /// register groups.
    /// </summary>
    public const string TAG_REC_CHECKB = ".checkB";
    public const string TAG_REC_CRC = ".crc";
  }
}
