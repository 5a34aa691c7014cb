/*
 * Reads machine definitions from workspace XML, each with a list of firmware target models, and
 * matches a connected device's reported firmware data against those models. The TargetMachine
 * constructor parses the element's attributes and its TARGET children, and keeps only models that
 * are valid and pass WorkspaceManager.CheckRtuModelFile. Its search methods then pick one model by
 * code, capability bits, option and version, and SearchDeviceTarget writes firmware and model
 * states back onto a TargetCommDevice. TargetCommDevice wraps an RtuInfoCode that ReadInfo fills
 * from seven integers, and from it derives capability bits, compatibility checks and description
 * text. TargetComboItem pairs a model with the label a list control shows.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Text;
using Seal.Rtu;
using Seal.Logger;
using ICSharpCode.SharpZipLib.Zip;

namespace Seal.Workspace
{   
    /// <summary>
    /// Pairs a target model with its display text; ToString returns the label, so a list control
    /// bound to these items shows the label.
    /// </summary>
    public class TargetComboItem
    {
        private string _label;
        private TargetMachineModel _target;
        
        public TargetMachineModel Machine
        {
            get { return _target; }
        }
        
        public TargetComboItem(TargetMachineModel target, string label)
        {
            _target = target;
            _label = label;
        }
        
        /// <summary>
        /// Drops both references; afterwards Machine returns null and ToString returns null.
        /// </summary>
        public void Remove()
        {
            _target = null;
            _label = null;
        }
        
        public override string ToString()
        {
            return _label;
        }
    }

    public class TargetMachine
    {
        private WorkspaceManager _mngr;
		/// <summary>
		/// Holds only the models the constructor accepted. It is created in the constructor and
		/// never set to null in this class, so the null checks in the methods are guards only.
		/// </summary>
		private List<TargetMachineModel> _targets;

        /// <summary>
        /// When true, AddTargets still merges this machine's models into listall but skips the
        /// second list.
        /// </summary>
        private bool _hide = false;
 
        private Int32 _machineId = 0;
        /// <summary>
        /// Zero means no boot-code check, so SearchDeviceTarget leaves the device's
        /// IsBootloaderReady as it was.
        /// </summary>
        private int _minBootCode = 0;
        private int _minFirmwareVersion = 0;
        private bool _containsFirmwareVariant = false;

		/// <summary>
		/// Compared exactly by SearchLatestTargetVersion. It stays null when the XML has no Key
		/// attribute.
		/// </summary>
		public string Key;

        public WorkspaceManager Workspace
        {
            get { return _mngr; }
        }

        public Int32 MACHINE_ID
        {
            get { return _machineId; }
        }

        public bool ContainsFirmwareVariant
        {
            get { return _containsFirmwareVariant; }
            set { _containsFirmwareVariant = value; }
        }

        public string DisabledImageName
        {
            get 
            {
                // Built from the first target's ImageKey; a key "X" gives "X_DISABLED". Any
                // missing link in the chain gives "UNDEF".
                if (_targets != null && _targets.Count > 0 && _targets[0] != null && _targets[0].ImageKey != null) return _targets[0].ImageKey + "_DISABLED";
                return "UNDEF";
            }
        }



        /// <summary>
        /// A null xml leaves an empty target list and machine id 0. Attributes are read before the
        /// validity check, so a rejected element still keeps its Hide, Key and minimum values.
        /// </summary>
        public TargetMachine(WorkspaceManager mngr, XmlNode xml)
        {
            _mngr = mngr;
            _targets = new List<TargetMachineModel>();
			if (xml != null)
            { 
                bool bInvalid = false;
                XmlElement elem = xml as XmlElement;

                // MachineId wins when present. Otherwise the id is the second-lowest byte of Id;
                // for example, Id 0x1234 gives (0x1234 >> 8) & 0xFF = 0x12.
                XmlAttribute a = elem.Attributes["MachineId"];
                if (a != null && a.Value != null) _machineId = DataHelper.ParseS32(a.Value);
                else
                {
                    a = elem.Attributes["Id"];
                    if (a != null && a.Value != null)
                    {
                        int id = DataHelper.ParseS32(a.Value);
                        _machineId = (id >> 8) & 0xFF;
                    }
                    else bInvalid = true;
                }
                
                a = elem.Attributes["Hide"];
                if (a != null) _hide = DataHelper.ParseBoolean(a.Value);
                
                a = elem.Attributes["Key"];
                if (a != null && a.Value != null) Key = a.Value;
                
                a = elem.Attributes["MinBootCode"];
                if (a != null && a.Value != null) _minBootCode = DataHelper.ParseCode(a.Value);

                // MinFirmwareRevision is read only when MinFirmwareVersion is absent, and its
                // parsed value is multiplied by 100 (a parsed 3 becomes 300).
                a = elem.Attributes["MinFirmwareVersion"];
                if (a != null && a.Value != null) _minFirmwareVersion = DataHelper.ParseVersion(a.Value);
                else
                {
                    a = elem.Attributes["MinFirmwareRevision"];
                    if (a != null && a.Value != null) _minFirmwareVersion = DataHelper.ParseVersion(a.Value) * 100;
                }

                // With neither id attribute the element is logged at debug level and the
                // constructor returns before reading any TARGET, so this machine has no models and
                // matches nothing.
                if (bInvalid)
                {
                    LogHelper.Message.AddDebug(string.Format("Workspace: XML TAG {0}", xml.OuterXml));
                    return;
                }
                
                // GetElementsByTagName searches all descendants, but only the first TARGETS
                // element found is used, and only its direct TARGET children become models.
                XmlNodeList list = elem.GetElementsByTagName("TARGETS");
                if (list != null && list[0] != null)
                {
                    foreach (XmlNode node in list[0].ChildNodes)
                    {
                        if (node.Name == "TARGET")
                        {
                            TargetMachineModel tg = new TargetMachineModel(this, node);
                            // A model must pass both its own validity check and the workspace's
                            // model-file check. A rejected model is logged as a warning with its
                            // label, then has Remove called on it, and is not kept.
                            if (tg.IsValid && WorkspaceManager.CheckRtuModelFile(tg.FileName))  _targets.Add(tg);
                            else 
                            {
                                LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Application, string.Format(Properties.Resources.FormatDebugUnknownTarget, tg.Label));
                                tg.Remove();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to each kept model's CreateFolder, in list order.
        /// </summary>
        public void CreateFolders()
        {
            if (_targets != null)
            {
                foreach (TargetMachineModel tg in _targets)
                {
                    tg.CreateFolder();
                }
            }
        }

        /// <summary>
        /// True only when the machine IDs match and some model has both the same FW_CODE and the
        /// same FirmwareReleaseVersion as info.
        /// </summary>
        public bool ContainsTargetInfo(RtuInfoCode info)
        {
            if (_targets != null && info.MACHINE_ID == MACHINE_ID)
            {
                foreach (TargetMachineModel model in _targets) { if (model.FW_CODE == info.FW_CODE && model.FirmwareReleaseVersion == info.FirmwareReleaseVersion) return true; }
            }
            return false;
        }

        /// <summary>
        /// A candidate must match fwcodemaj and option and share at least one bit of hwcaps with
        /// the model's FW_CAPS. The first candidate is taken, then an exact-version candidate
        /// replaces it unless the current one is already exact with an equal or higher FW_CODE_MIN.
        /// Example with version 500: A(400, min 1), B(500, min 0), C(500, min 2) in that order
        /// gives A, then B, then C.
        /// </summary>
        public TargetMachineModel SearchFirmwareVersion(uint hwcaps, int fwcodemaj, int option, int version)
        {
            TargetMachineModel foundModel = null;
            if (_targets != null)
            {
                foreach (TargetMachineModel model in _targets) 
				{
					if (model.FW_CODE_MAJ == fwcodemaj && ((hwcaps & model.FW_CAPS) != 0) && model.FW_OPTION == option) 
					{
						if (foundModel == null) foundModel = model;
						else if (model.FirmwareReleaseVersion == version)//exact version
						{		
							if (foundModel.FirmwareReleaseVersion != version || model.FW_CODE_MIN > foundModel.FW_CODE_MIN) foundModel = model;
                        }
                        else if ((model.FirmwareReleaseVersion > foundModel.FirmwareReleaseVersion) && foundModel.FirmwareReleaseVersion != version && model.FW_CODE_MIN > foundModel.FW_CODE_MIN)
                        {
                            foundModel = model;
                        }
					}
                }
            }
            return foundModel;
        }

        /// <summary>
        /// Same candidate filter as SearchFirmwareVersion, but it returns the highest
        /// FirmwareReleaseVersion. A tie goes to the larger FW_CODE_MIN, and a full tie keeps the
        /// earlier model in the list.
        /// </summary>
        public TargetMachineModel SearchLatestFirmwareVersion(uint hwcaps, int fwcodemaj, int option)
        {
            TargetMachineModel foundModel = null;
            if (_targets != null)
            {
                foreach (TargetMachineModel model in _targets) 
				{
					if (model.FW_CODE_MAJ == fwcodemaj && ((hwcaps & model.FW_CAPS) != 0) && model.FW_OPTION == option) 
					{
						if (foundModel == null) foundModel = model;
						else if (model.FirmwareReleaseVersion == foundModel.FirmwareReleaseVersion)
						{		
							if (model.FW_CODE_MIN > foundModel.FW_CODE_MIN) foundModel = model;
                        }
                        else if (model.FirmwareReleaseVersion > foundModel.FirmwareReleaseVersion)
                        {
                            foundModel = model;
                        }
					}
                }
            }
            return foundModel;
        }

		/// <summary>
		/// Returns null unless Key equals key; string equality here lets a null key match a null
		/// Key. Models with OPTIONS 0 are skipped, the highest release version wins, and ties keep
		/// the first.
		/// </summary>
		public TargetMachineModel SearchLatestTargetVersion(string key)
		{
			TargetMachineModel latest = null;
			if (_targets != null && Key == key)
			{
				foreach(TargetMachineModel md in _targets)
				{
					if (md.OPTIONS != 0 && (latest == null || md.FirmwareReleaseVersion > latest.FirmwareReleaseVersion)) latest = md;
				}
			}
			return latest;
		}
		
		/// <summary>
		/// Among models with exactly this Name, keeps the one IsFamilyVersionNewerThan ranks
		/// highest. A null name returns null.
		/// </summary>
		public TargetMachineModel SearchFamilyTarget(string name)
		{
			TargetMachineModel latest = null;
			if (_targets != null && name != null)
			{
				foreach(TargetMachineModel md in _targets)
				{
					if (md.Name == name && (latest == null || md.IsFamilyVersionNewerThan(latest))) latest = md;
                }
			}
            return latest;
		}

        /// <summary>
        /// Returns false and leaves the device untouched when the device is null or the machine IDs
        /// differ. Otherwise it always returns true after setting FirmwareState and ModelState. It
        /// uses two picks: the first non-bugged compatible model, and the newest such model that is
        /// also option-compatible.
        /// </summary>
        public bool SearchDeviceTarget(TargetCommDevice device)
        {
            if (_targets != null && device != null && device.MACHINE_ID == MACHINE_ID)
            {
                TargetMachineModel modelForceUpgrade = null;
                TargetMachineModel modelForceDowngrade = null;

                // Recomputed only when MinBootCode was configured; with 3201 configured, an
                // EXT_CODE of 3200 makes the bootloader not ready.
                if (_minBootCode > 0) device.IsBootloaderReady = device.EXT_CODE >= _minBootCode;

                foreach (TargetMachineModel model in _targets)
                {
                    Console.WriteLine(string.Format("{0}--{1}", device.FirmwareReleaseVersion, model.FirmwareReleaseVersion));

                    if (!model.IsBugged && model.IsModelCompatibleWith(device))
                    {
                        // Only the first compatible model in list order is kept here, not the
                        // newest.
                        if (modelForceUpgrade == null) modelForceUpgrade = model;
                        if (model.IsModelOptionCompatibleWith(device))
                        {
                            if (modelForceDowngrade == null || model.IsVersionNewerThan(modelForceDowngrade)) modelForceDowngrade = model;
                        }
                    }
                }

                // No model matches the device's option, so states come from the first merely
                // compatible model.
                if (modelForceDowngrade == null)
                {
                    if (modelForceUpgrade == null)
                    {
                        device.FirmwareState = DeviceFirmwareState.Incompatible;
                        device.ModelState = DeviceModelState.IncompatibleModel;
                    }
                    else  // modelForceUpgrade
                    {
                        // Maps the comparison result to a state: below -1 is Incompatible, -1 is
                        // older (ForceUpdate if the model demands it), positive is NewerRevision,
                        // and zero is Compatible unless the model is obsolete or bugged.
                        int firmCompare = modelForceUpgrade.CompareFirmwareRevision(device);
                        if (firmCompare < -1) device.FirmwareState = DeviceFirmwareState.Incompatible;
                        else if (firmCompare < 0) device.FirmwareState = modelForceUpgrade.IsForceUpdate ? DeviceFirmwareState.ForceUpdate : DeviceFirmwareState.OlderRevision;
                        else if (firmCompare > 0) device.FirmwareState = DeviceFirmwareState.NewerRevision;
                        else
                        {
                            if (modelForceUpgrade.IsObsolete || modelForceUpgrade.IsBugged) device.FirmwareState = DeviceFirmwareState.ForceUpdate;
                            else device.FirmwareState = DeviceFirmwareState.Compatible;
                        }

                        // A device with option 0 has not chosen one, so the compatible model is
                        // offered for selection. A non-zero option that matched no model is
                        // IncompatibleOption, and MachineModel is left as it was.
                        if (device.MODEL_OPTION == 0)
                        {
                            device.ModelState = DeviceModelState.SelectOption;
                            device.MachineModel = modelForceUpgrade;
                        }
                        else device.ModelState = DeviceModelState.IncompatibleOption;
                    }
                }
                else // modelForceDowngrade != NULL
                {
                    // Same mapping as the other branch, except that an equal revision on an
                    // obsolete or bugged model reports OlderRevision instead of ForceUpdate.
                    int firmCompare = modelForceDowngrade.CompareFirmwareRevision(device);
                    if (firmCompare < -1) device.FirmwareState = DeviceFirmwareState.Incompatible;
                    else if (firmCompare < 0) device.FirmwareState = modelForceDowngrade.IsForceUpdate ? DeviceFirmwareState.ForceUpdate : DeviceFirmwareState.OlderRevision;
                    else if (firmCompare > 0) device.FirmwareState = DeviceFirmwareState.NewerRevision;
                    else
                    {
                        if (modelForceDowngrade.IsObsolete || modelForceDowngrade.IsBugged) device.FirmwareState = DeviceFirmwareState.OlderRevision;
                        else device.FirmwareState = DeviceFirmwareState.Compatible;
                    }

                    if (device.MODEL_OPTION == 0) device.ModelState = DeviceModelState.SelectOption;
                    else device.ModelState = DeviceModelState.Compatible;

					// In this branch the device always receives the option-matching model,
					// whichever ModelState was chosen.
					device.MachineModel = modelForceDowngrade;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Merges this machine's visible models into two family lists. listall keeps one entry per
        /// machine-and-option family and replaces it when a newer version arrives. The second list
        /// applies the same rule, and also drops a model whose option differs from an entry it is
        /// older than. Hidden machines feed only listall.
        /// </summary>
        public void AddTargets(List<TargetMachineModel> listall, List<TargetMachineModel> list, int customoption = -1)
        {
            if (_targets != null)
            {
                foreach (TargetMachineModel tg in _targets)
                {
                    // customoption defaults to -1, which shows every model with a positive option;
                    // see isOptionVisible.
                    if (!isOptionVisible(tg.OPTIONS, customoption)) continue;
                    
                    if (listall != null)
                    {
                        bool bNewToFamily = true;

                        // The loop stops after the first replacement, so one model replaces at
                        // most one entry. A model that matches a family without being newer is
                        // neither added nor swapped in.
                        for (int i = 0; i < listall.Count; i++)
                        {
                            if (tg.IsFamilyMachineCompatibleWith(listall[i]) && tg.IsFamilyOptionCompatibleWith(listall[i]))
                            {
                                bNewToFamily = false;
                                if (tg.IsFamilyVersionNewerThan(listall[i]))
                                {
                                    listall[i] = tg;
                                    break;
                                }
                            }
                        }
                        if (bNewToFamily) listall.Add(tg);
                    }

                    if (list != null && !_hide)
                    {
                        bool bNewToFamily = true;
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (tg.IsFamilyMachineCompatibleWith(list[i]))
                            {
                                if (tg.IsFamilyOptionCompatibleWith(list[i]))
                                {
                                    bNewToFamily = false;
                                    if (tg.IsFamilyVersionNewerThan(list[i]))
                                    {
                                        list[i] = tg;
                                        break;
                                    }
                                }
                                else if (tg.IsFamilyModelOlderThan(list[i]))
                                {
                                    bNewToFamily = false;
                                    break;
                                }
                            }
                        }
                        if (bNewToFamily) list.Add(tg);
                    }
                }
            }
        }

        /// <summary>
        /// Options of zero or less are always hidden. A custom value of 0 hides options 8 and 9, a
        /// positive custom value shows only that option, and a negative one shows all the rest. For
        /// option 8: custom -1 gives true, 0 gives false, and 3 gives false.
        /// </summary>
        private bool isOptionVisible(int option, int custom)
        {
            if (option <= 0) return false;
            if (custom == 0)
            {
                if (option == 8 || option == 9) return false;
            }
            else if (custom > 0 && option != custom) return false;
            return true;
        }

        /// <summary>
        /// Lowers the stored minimum firmware version to the header's release version when that is
        /// smaller, then appends a model built from the header.
        /// </summary>
        private void addTarget(RtuModelHeader header)
        {
            if (header.Info.FirmwareReleaseVersion < _minFirmwareVersion) _minFirmwareVersion = header.Info.FirmwareReleaseVersion;

            TargetMachineModel tg = new TargetMachineModel(this, header);
            _targets.Add(tg);
        }
    }
    
    /// <summary>
    /// Holds the identity and firmware data read from a connected device. The numeric properties
    /// forward to the wrapped RtuInfoCode and fall back to 0 if it is null.
    /// </summary>
    public class TargetCommDevice
    {
        /// <summary>
        /// Created in the constructor and never reassigned in this class; Clear and Remove reset
        /// its contents rather than replace it.
        /// </summary>
        private RtuInfoCode _info;
        
        public DeviceFirmwareState FirmwareState;
        public DeviceModelState ModelState;
		
		public TargetMachineModel MachineModel;
		
        public string IMEI_ID;
        public string MAC_ID;
        public string PSW_ID;

        public string GSM_REV;
        public string APPLICATION_NAME;
        public string DEVICE_NAME;
        public int EXT_CODE;
        /// <summary>
        /// Defaults to true; only SearchDeviceTarget changes it, and only when a minimum boot code
        /// is configured.
        /// </summary>
        public bool IsBootloaderReady = true;

        public Guid BUILD_GUID = Guid.Empty;

        public int HW_CODE
        {
            get { if (_info != null) return _info.HW_CODE; return 0; }
        }

        public int MACHINE_ID
        {
            get { if (_info != null) return _info.MACHINE_ID; return 0; }
        }

        public int MACHINE_REVISION
        {
            get { if (_info != null) return _info.MACHINE_REVISION; return 0; }
        }

        public int FirmwareFullVersion
        {
            get { if (_info != null) return _info.FirmwareFullVersion; return 0; }
        }

        public int FirmwareReleaseVersion
        {
            get { if (_info != null) return _info.FirmwareReleaseVersion; return 0; }
        }

        public int FirwareBuildCount
        {
            get { if (_info != null) return _info.FirwareBuildCount; return 0; }
        }
        
        public int FW_CODE_MAJ
        {
            get { if (_info != null) return _info.FW_CODE_MAJ; return 0; }
        }

        public int FW_CODE_MIN
        {
            get { if (_info != null) return _info.FW_CODE_MIN; return 0; }
        }

        public int FW_CODE
        {
            get { if (_info != null) return _info.FW_CODE; return 0; }
        }

        public int FW_CUSTOM_OPTION
        {
            get { if (_info != null) return _info.FW_CUSTOM_OPTION; return 0; }
        }

        public int FW_REVISION
        {
            get { if (_info != null) return _info.FW_REVISION; return 0; }
        }

        public int FW_BUILD
        {
            get { if (_info != null) return _info.FW_BUILD; return 0; }
        }

        public int FW_MODEL
        {
            get { if (_info != null) return _info.SCHEMA_MODEL; return 0; }
        }

        public int MODEL_OPTION
        {
            get { if (_info != null) return _info.SCHEMA_OPTION; return 0; }
        }

        public int MODEM_OPTION
        {
            get { if (_info != null) return _info.MODEM_OPTION; return 0; }
        }

        /// <summary>
        /// Read from the info's OPTION_MSB field.
        /// </summary>
        public int KIT_OPTION
        {
            get { if (_info != null) return _info.OPTION_MSB ; return 0; }
        }

        public int OPTIONS
        {
            get { if (_info != null) return _info.OPTIONS; return 0; }
        }

        /// <summary>
        /// Recomputed on every read from the current info, so it follows any change made by
        /// ReadInfo or Clear.
        /// </summary>
        public uint HW_CAPS
        {
            get { return getHardwareCapabilities(); }
        }

        public TargetCommDevice()
        {
            IMEI_ID = "UNDEF";
            MAC_ID = "UNDEF";
            EXT_CODE = 0;
            _info = new RtuInfoCode();
        }

        /// <summary>
        /// Return codes are: -6 for missing info, -5 for a different machine, -4 for a different
        /// code major or no shared capability bit, -1 when the device is newer, 1 when info is
        /// newer, and 0 when both match. Release version decides first and build count breaks ties;
        /// a device at 300 against info at 302 gives 1.
        /// </summary>
        public int CompareFirmwareRevisionForUpdate(RtuInfoCode info)
        {
            if (info == null || _info == null) return -6;
            if (info.MACHINE_ID != _info.MACHINE_ID) return -5;
            if (info.FW_CODE_MAJ != _info.FW_CODE_MAJ) return -4;
            if ((HW_CAPS & info.FW_CAPS) == 0) return -4;
            
            if (_info.FirmwareReleaseVersion != info.FirmwareReleaseVersion)
            {
                if (_info.FirmwareReleaseVersion > info.FirmwareReleaseVersion) return -1;
                if (_info.FirmwareReleaseVersion < info.FirmwareReleaseVersion) return 1;
            }
            
            if (_info.FirwareBuildCount > info.FirwareBuildCount) return -1;
            if (_info.FirwareBuildCount < info.FirwareBuildCount) return 1;
            return 0;
        }

        /// <summary>
        /// All four must hold: same machine, same code major, at least one shared capability bit,
        /// and same schema model.
        /// </summary>
        public bool IsModelCompatible(RtuInfoCode info)
        {
            if (info.MACHINE_ID != _info.MACHINE_ID) return false;
            if (info.FW_CODE_MAJ != _info.FW_CODE_MAJ) return false;
            if ((HW_CAPS & info.FW_CAPS) == 0) return false;
            if (info.SCHEMA_MODEL != _info.SCHEMA_MODEL) return false;
            return true;
        }
        
        /// <summary>
        /// For three machine IDs, the prefix of GSM_REV decides whether firmware revision 302 and
        /// above, or only below 302, is accepted. Other machines, or prefixes not listed, return
        /// true. For those three IDs GSM_REV must be set before the call, because StartsWith is
        /// called on it.
        /// </summary>
        public bool IsModemCompatible(RtuInfoCode info)
        {
            if (_info.MACHINE_ID == 123)
            {
                if (GSM_REV.StartsWith("1418B06SIM800C24_TLS12")) return info.FW_REVISION >= 302;
                else if (GSM_REV.StartsWith("1418B04SIM800C24 ")) return info.FW_REVISION < 302;

            }
            else if (_info.MACHINE_ID == 119)
            {
                if (GSM_REV.StartsWith("UC20GQDR03A17E1G") || GSM_REV.StartsWith("UC20GQBR03A17E1G")) return info.FW_REVISION >= 302;
                else if (GSM_REV.StartsWith("UC20GQBR03A14E1G")) return info.FW_REVISION < 302;
            }
            else if (_info.MACHINE_ID == 128)
            {
                // For this machine, one prefix accepts revision 302 and above, and the other
                // rejects every firmware.
                if (GSM_REV.StartsWith("EC21EFAR06A02M4G")) return info.FW_REVISION >= 302;
                else if (GSM_REV.StartsWith("EC21EFAR02A09M4G")) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Any single shared bit between the device's capabilities and the firmware's FW_CAPS is
        /// enough.
        /// </summary>
        public bool IsHardwareCompatibileForUpgrade(RtuInfoCode info)
        {
            return (HW_CAPS & info.FW_CAPS) != 0;
        }

        /// <summary>
        /// Each machine ID has its own rule. One needs a shared capability bit, and two others need
        /// FW_REVISION 207 or higher once EXT_CODE reaches their threshold; otherwise the result is
        /// true. Example: EXT_CODE 3201 with revision 206 gives false for the machine checked at
        /// 3201.
        /// </summary>
        public bool IsHardwareCompatibleForDowngrade(RtuInfoCode info)
        {
            if (_info.MACHINE_ID == 128)
            {
                return (HW_CAPS & info.FW_CAPS) != 0;
            }
            else if (_info.MACHINE_ID == 98)
            {
                if (EXT_CODE >= 3201) return info.FW_REVISION >= 207;
            }
            else if (_info.MACHINE_ID == 112)
            {
                if (EXT_CODE >= 7402) return info.FW_REVISION >= 207;    // m900 revision 7.4.2
            }
            return true;
        }

        /// <summary>
        /// Needs exactly seven values, in the order hardware code, firmware code, revision, build,
        /// schema model, options, extended code. Any other length, or null, returns false and
        /// changes nothing.
        /// </summary>
        public bool ReadInfo(int[] values)
        {
            if (values != null && values.Length == 7)
            {
                _info.HW_CODE = values[0];
                _info.FW_CODE = values[1];
                _info.FW_REVISION = values[2];
                _info.FW_BUILD = values[3];
                _info.SCHEMA_MODEL = values[4];
                _info.OPTIONS = values[5];
                EXT_CODE = values[6];
                return true;
            }
            return false;
        }

        public void AppendFirmwareRevisionLabel(StringBuilder sb)
        {
            if (_info != null) _info.AppendFirmwareRevisionLabel(sb);
            else sb.Append("UNDEF");
        }
        
        /// <summary>
        /// For code major 752 a suffix is built from EXT_CODE: its hundreds-and-thousands pair is a
        /// letter offset from 'A', followed by its tens digit and its units digit. EXT_CODE 123
        /// gives " B23".
        /// </summary>
        public void AppendDescriptionLabel(StringBuilder sb)
        {
            if (_info != null)
            {
                _info.AppendMachineLabel(sb);
                _info.AppendFirmwareRevisionLabel(sb);

                if (_info.FW_CODE_MAJ == 752)
                {
                    int extver = EXT_CODE / 100 % 100;
                    int modelseries = EXT_CODE / 10 % 10;
                    int modelseriescount = EXT_CODE % 10;
                    sb.Append(" ");
                    sb.Append((char)('A' + extver));
                    sb.Append(modelseries);
                    sb.Append(modelseriescount);
                }
            }
            else sb.Append("UNDEF");
        }

        /// <summary>
        /// Order is revision label, then machine label, the optional suffix, and the model label.
        /// The suffix needs FW_CODE_MIN above 0 and a non-zero letter offset, and is joined with
        /// "-"; EXT_CODE 23 gives offset 0, so no suffix is added.
        /// </summary>
        public string GetFirmwareDescription()
        {
            StringBuilder sb = new StringBuilder();
            if (_info != null)
            {
                _info.AppendFirmwareRevisionLabel(sb);
                _info.AppendMachineLabel(sb);
                
                if (_info.FW_CODE_MAJ == 752 && _info.FW_CODE_MIN > 0)
                {
                    int extver = EXT_CODE / 100 % 100;
                    int modelseries = EXT_CODE / 10 % 10;
                    int modelseriescount = EXT_CODE % 10;
                    if (extver > 0)
                    {
                        sb.Append("-");
                        sb.Append((char)('A' + extver));
                        sb.Append(modelseries);
                        sb.Append(modelseriescount);
                    }
                }

                _info.AppendModelLabel(sb);
            }
            else sb.Append("UNDEF");
            return sb.ToString();
        }

        /// <summary>
        /// The checks test this object's fields, while the values appended after them come from
        /// WorkspaceManager.SerialComm.Device. The APP line is always appended.
        /// </summary>
        public string GetFullDescription()
        {
            StringBuilder sb = new StringBuilder();
            if (_info != null) 
            {
                _info.AppendMachineLabel(sb);
                _info.AppendFirmwareRevisionLabel(sb);
                
                if (_info.FW_CODE_MAJ == 752)
                {
                    int extver = EXT_CODE / 100 % 100;
                    int modelseries = EXT_CODE / 10 % 10;
                    int modelseriescount = EXT_CODE % 10;
                    sb.Append(" ");
                    sb.Append((char)('A' + extver));
                    sb.Append(modelseries);
                    sb.Append(modelseriescount);
                }
            }
            else sb.Append("UNDEF");


            if (MAC_ID != null)
            {
                sb.Append("\nMAC: ");
                sb.Append(WorkspaceManager.SerialComm.Device.MAC_ID);
            }

            if (IMEI_ID != null)
            {
                sb.Append("\nIMEI: ");
                sb.Append(WorkspaceManager.SerialComm.Device.IMEI_ID);
            }
            
            sb.Append("\nAPP: ");
            sb.Append(WorkspaceManager.SerialComm.Device.BUILD_GUID.ToString());
            
            if (GSM_REV != null)
            {
                sb.Append("\nGSM: ");
                sb.Append(WorkspaceManager.SerialComm.Device.GSM_REV);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Resets the two id strings to "UNDEF", EXT_CODE to 0 and the info. GSM_REV, the names,
        /// BUILD_GUID, the states and MachineModel keep their values.
        /// </summary>
        public void Clear()
        {
            IMEI_ID = "UNDEF";
            MAC_ID = "UNDEF";
            EXT_CODE = 0;
            _info.Clear();
        }

        /// <summary>
        /// Performs the same resets as Clear.
        /// </summary>
        public void Remove()
        {
            IMEI_ID = "UNDEF";
            MAC_ID = "UNDEF";
            EXT_CODE = 0;
            _info.Clear();
        }

        /// <summary>
        /// Applies only to code major 752 or FW_CODE 7510. For those it is false when the schema
        /// model is in 8000–8999 or 9000–9999, or the options are 8 or 9. All other firmware
        /// returns true.
        /// </summary>
        private bool isFirmwareDratefen()
        {
            if (_info.FW_CODE_MAJ == 752)
            {
                if ((_info.SCHEMA_MODEL >= 8000 && _info.SCHEMA_MODEL <= 8999) || _info.OPTIONS == 8) return false;
                if ((_info.SCHEMA_MODEL >= 9000 && _info.SCHEMA_MODEL <= 9999) || _info.OPTIONS == 9) return false;
            }
            else if (_info.FW_CODE == 7510)
            {
                if ((_info.SCHEMA_MODEL >= 8000 && _info.SCHEMA_MODEL <= 8999) || _info.OPTIONS == 8) return false;
                if ((_info.SCHEMA_MODEL >= 9000 && _info.SCHEMA_MODEL <= 9999) || _info.OPTIONS == 9) return false;
            }
            return true;
        }

        /// <summary>
        /// True only for code major 752 or FW_CODE 7510 with a schema model in 8000–8999 or options
        /// equal to 8.
        /// </summary>
        private bool isFirmwareSoldazo()
        {
            if (_info.FW_CODE_MAJ == 752)
            {
                if ((_info.SCHEMA_MODEL >= 8000 && _info.SCHEMA_MODEL <= 8999) || _info.OPTIONS == 8) return true;
            }
            else if (_info.FW_CODE == 7510)
            {
                if ((_info.SCHEMA_MODEL >= 8000 && _info.SCHEMA_MODEL <= 8999) || _info.OPTIONS == 8) return true;
            }
            return false;
        }

        /// <summary>
        /// True only for code major 752 or FW_CODE 7510 with a schema model in 9000–9999 or options
        /// equal to 9.
        /// </summary>
        private bool isFirmwareTorbetro()
        {
            if (_info.FW_CODE_MAJ == 752)
            {
                if ((_info.SCHEMA_MODEL >= 9000 && _info.SCHEMA_MODEL <= 9999) || _info.OPTIONS == 9) return true;
            }
            else if (_info.FW_CODE == 7510)
            {
                if ((_info.SCHEMA_MODEL >= 9000 && _info.SCHEMA_MODEL <= 9999) || _info.OPTIONS == 9) return true;
            }
            return false;
        }
        
        /// <summary>
        /// The result is a bitmask that other methods AND with a firmware's FW_CAPS. A zero result,
        /// from missing info, non-positive codes or a listed hardware code with an unlisted
        /// firmware code, matches nothing. An unlisted hardware code gives uint.MaxValue, which
        /// matches any non-zero FW_CAPS.
        /// </summary>
        private uint getHardwareCapabilities()
        {
            if (_info != null && _info.HW_CODE > 0 && _info.FW_CODE > 0)
            {
                if (_info.HW_CODE == 0x8001)//global
                {
                    if (_info.FW_CODE == 7520)//hermeswifi
                    {
                        // Release versions above 10001 report bits 3, and anything else reports
                        // only bit 1.
                        if (isFirmwareTorbetro()) return _info.FirmwareReleaseVersion > 10001 ? (uint)3 : (uint)1;
                        else if (isFirmwareSoldazo())
                        {
                            // fwver is the hundreds-and-thousands pair of FW_REVISION; revision
                            // 405 gives 4, which then needs a release above 40000 to report 3.
                            // Pairs other than 4 and 5 report 1.
                            int fwver = _info.FW_REVISION / 100 % 100;
                            return fwver == 4 ? (_info.FirmwareReleaseVersion > 40000 ? (uint)3 : (uint)1) : (fwver == 5 ? (_info.FirmwareReleaseVersion > 50000 ? (uint)3 : (uint)1) : (uint)1);
                        }
                        else return _info.FW_REVISION > 304 ? (uint)3 : (uint)1;
                    }
                    else if (_info.FW_CODE == 7521)//hermesboard
                    {
                        return 3;
                    }
                    else if (_info.FW_CODE == 7522)//thrallp
                    {
                        return 4;
                    }
                }
                else if (_info.HW_CODE == 0x8002)//epd
                {
                    if (_info.FW_CODE == 7521)//hermesboard
                    {
                        return 2;
                    }
                    else if (_info.FW_CODE == 7522)//thrallp
                    {
                        return 4;
                    }
                }
                else if (_info.HW_CODE == 0x7B00)//bark
                {
                    // Firmware code 3310 reports 3 only above revision 304 and 1 otherwise; every
                    // other firmware code under this hardware code reports 3.
                    if (_info.FW_CODE == 3310 /*barkwifi*/) return _info.FW_REVISION > 304 ? (uint)3 : (uint)1;
                    return 3;
                }
                else if (_info.HW_CODE == 0x7B01) //bark2wifi
                {
                    return 2;
                }
                else return uint.MaxValue;
            }
            return 0;
        }
    }
}
