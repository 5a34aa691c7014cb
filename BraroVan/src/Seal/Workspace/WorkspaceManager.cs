/*
 * Sets up the application-wide workspace and keeps its state: it resolves and creates the per-user
 * document folders, loads the global models and the machine catalogue from XML files in the
 * startup models folder, and holds the target wrapper the user has selected. The constructor runs
 * start-up in a fixed order: settings defaults, logger subscription, title, folders, wrapper
 * factories, global models, catalogue, then the combo lists. The catalogue in _machines, the
 * factories in _wrappers and the two combo lists are the shared state that the lookup, firmware
 * and conversion helpers search, and each search returns its first match in load order. Log events
 * are split between an application list and an output queue, which the grid-view helpers later
 * replay or drain.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;
using Seal.Logger;
using Seal.Rtu;
using Seal.Logger.Publisher;
using Seal.Windows;
using Seal.Document;
using Seal.Workspace.PhoneOperators;
using Seal.Workspace.ManagedDns;
using Seal.Workspace.Radio;
using Seal.Workspace.DratefenDevices;
using Seal.Workspace.Converter;
using Seal.Workspace.Audio;

namespace Seal.Workspace
{
    /// <summary>
    /// Instance state covers the logs, catalogue, factories, conversion rules and current
    /// selection, while the models and folder paths live in static members shared by every
    /// instance; constructing a second instance replaces the static models and subscribes one more
    /// logger handler.
    /// </summary>
    public class WorkspaceManager
    {

        #region Static Fields

        /// <summary>
        /// Run-time switches: DEF_ASSERT_MODE gates the Assert helpers and DEF_TRACE_TO_FILE echoes
        /// each log event to the console. In the constructor, ALPHA, BETA and GA are tested in that
        /// order, so the first true flag picks the title suffix, and DEF_BUGFIX forces the
        /// three-part version form.
        /// </summary>
        public static bool DEF_DEBUG_MODE = true;
        public static bool DEF_ASSERT_MODE = true;
        public static bool DEF_TRACE_TO_FILE = false;
        public static bool DEF_ALPHA_TEST = false;
        public static bool DEF_BETA_TEST = false;
        public static bool DEF_GA_TEST = false;
        public static bool DEF_BUGFIX = false;

        #endregion
        
        #region Static Properties

        /// <summary>
        /// Folder names under Application.StartupPath that hold the shipped audio, firmware and
        /// model files; the Startup*Path properties join them to the startup path.
        /// </summary>
        public static string STARTUP_AUDIO_FOLDER = "audio";
        public static string STARTUP_FIRMWARE_FOLDER = "devices";
        public static string STARTUP_MODELS_FOLDER = "models";

        /// <summary>
        /// Folder names for the per-user tree: Personal documents, then DRATEFEN_FOLDER,
        /// SEAL_FOLDER, WORKSPACE_FOLDER and WORKSPACE_DEFAULT_FOLDER, which holds Build, Backups
        /// and tmp. The path properties cache their result, so a name changed after its first read
        /// no longer takes effect.
        /// </summary>
        public static string DRATEFEN_FOLDER = "Dratefen";
        public static string SEAL_FOLDER = "SeAL3";
        public static string WORKSPACE_FOLDER = "Workspace";
        public static string WORKSPACE_DEFAULT_FOLDER = "Default";
        public static string WORKSPACE_AUDIO_FOLDER = "Audio";
        public static string WORKSPACE_FIRMWARE_FOLDER = "Devices";
        public static string EDIT_AUDIO_PACKAGE_FOLDER = "EditPackage";
        public static string BUILD_FOLDER = "Build";
        public static string BACKUPS_FOLDER = "Backups";
        public static string TEMPORARY_FOLDER = "tmp";
        
        /// <summary>
        /// The machine catalogue that the constructor reads from the startup models folder through
        /// loadXml.
        /// </summary>
        public static string WORKSPACE_XML_FILENAME = "workspace.xml";
        public static string AUDIO_XML_FILENAME = "audio.xml";

        public static string FWUPDT_BIN_FILENAME = "fwupdt.bin";
        public static string FWUPDT_TAG_FILENAME = "fwupdt.tag";

        public static string SETUP_TAG_FILENAME = "setup.tag";
        public static string DATA_BIN_FILENAME = "data.bin";
        public static string APN_BIN_FILENAME = "apn.bin";
        public static string IOT_DEF_FILENAME = "iot.def";

        public static string ARCHIVE_SEAL_FILENAME = "project.seal";
        public static string ARCHIVE_OUT_FILENAME = "project.out";
        public static string ARCHIVE_DEBUG_FILENAME = "project.debug";

        /// <summary>
        /// Returned by SuggestUnitTestFilename when it gets no usable file name.
        /// </summary>
        public static string PROJECT_DEFAULT_NAME = "NewProject";
        /// <summary>
        /// Relative compiled help file, used by ShowHelp when online help is off or a URL part is
        /// null.
        /// </summary>
        public static string HELP_CHM_PATH = "seal_en.chm";

        /// <summary>
        /// ShowHelp joins these four parts, in this order, into an https URL; setting any one of
        /// them to null turns online help off and sends ShowHelp to the compiled help file.
        /// </summary>
        public static string HELP_URL_ROOT = "help.vendor.example";
        public static string HELP_URL_LANG = "en";
        public static string HELP_URL_VER = "seal/2.7";
        public static string HELP_URL_PAGE = "index.htm";
        #endregion

        #region Static Variables

        /// <summary>
        /// Global models shared through static fields; the constructor assigns Audio, RadioKit,
        /// ManagedDns, GsmOperators, DratefenDevices and SerialComm. It sets neither Windows nor
        /// CurrentWorkspace, yet LoadTarget and RemoveTarget read Windows, so it must be set before
        /// they run.
        /// </summary>
        public static AudioManager Audio = null;
        public static WindowManager Windows = null;
        public static RadioKitModel RadioKit = null;
        public static ManagedDnsModel ManagedDns = null;
        public static PhoneOperatorModel GsmOperators = null;
        public static DratefenDeviceModel DratefenDevices = null;
        public static TargetModbusComm SerialComm = null;
        public static WorkspaceManager CurrentWorkspace = null;

        #endregion

        #region Internal Fields

        /// <summary>
        /// Caches for the lazily built paths below; null means the path has not yet been computed,
        /// and once set it is kept for the life of the process.
        /// </summary>
        private static string _startupFirmwarePath = null;
        private static string _startupModelsPath = null;
        private static string _startupAudioPath = null;

        private static string _dratefenPath = null;
        private static string _sealPath = null;
        private static string _workspacePath = null;
        private static string _workspaceDefaultPath = null;
        private static string _workspaceFirmwarePath = null;
        private static string _workspaceAudioPath = null;
        private static string _defaultBuildPath = null;
        private static string _defaultBackupPath = null;
        private static string _defaultTemporaryPath = null;
        
        /// <summary>
        /// Factory signature stored in _wrappers: it receives the chosen target model and returns
        /// the wrapper that LoadTarget installs as the selection.
        /// </summary>
        private delegate TargetRtuWrapper WrapperCreator(TargetMachineModel target);

        /// <summary>
        /// Every non-output log item, plus each output item once PopulateOutputGridView has drained
        /// it; SaveLogsToFile, AppendLogToTextBox and PopulateLogMessageGridView replay this list.
        /// </summary>
        private List<LogItem> _applicationLogs;
        /// <summary>
        /// FILE and RTU log items wait here until PopulateOutputGridView dequeues them into the
        /// grid and moves them into _applicationLogs.
        /// </summary>
        private Queue<LogItem> _outputLogs;
        private List<TargetMachine> _machines;
        private List<ITargetConversionRule> _converter;
        /// <summary>
        /// Maps a MACHINE_ID to the wrapper factory for it; several IDs share a factory. loadXml
        /// keeps only machines whose ID is a key here, and LoadTarget refuses any other ID.
        /// </summary>
        private Dictionary<int, WrapperCreator> _wrappers;

        private string _title;       
        private TargetRtuWrapper _selectedTargetWrapper;
        /// <summary>
        /// Built by initializeWorkspace: _comboTargets holds the models from the targets list,
        /// labelled by Label, and _comboAllTargets the models from the alltargets list, labelled by
        /// RevisionLabel. Both stay null until the constructor reaches that step.
        /// </summary>
        private List<TargetComboItem> _comboTargets;
        private List<TargetComboItem> _comboAllTargets;       

        #endregion

        #region Public Properties

        public TargetRtuWrapper SelectedTargetWrapper
        {
            get { return _selectedTargetWrapper; }
        }

        public string Title
        {
            get { return _title; }
        }

        /// <summary>
        /// Each of these path properties computes its value on first read and then returns the
        /// cached string. The startup ones hang off Application.StartupPath; the document ones
        /// chain from the user's Personal special folder.
        /// </summary>
        public static string StartupFirmwarePath
        {
            get
            {
                if (_startupFirmwarePath == null)
                {
                    _startupFirmwarePath = Path.Combine(Application.StartupPath, STARTUP_FIRMWARE_FOLDER);
                }

                return _startupFirmwarePath;
            }
        }

        public static string StartupAudioPath
        {
            get
            {
                if (_startupAudioPath == null)
                {
                    _startupAudioPath = Path.Combine(Application.StartupPath, STARTUP_AUDIO_FOLDER);
                }

                return _startupAudioPath;
            }
        }

        public static string StartupModelsPath
        {
            get
            {
                if (_startupModelsPath == null)
                {
                    _startupModelsPath = Path.Combine(Application.StartupPath, STARTUP_MODELS_FOLDER);
                }

                return _startupModelsPath;
            }
        }

        public static string DratefenDocumentsPath
        {
            get
            {
                if (_dratefenPath == null)
                {
                    // Environment.SpecialFolder.Personal is the user's documents folder, so the
                    // whole workspace tree is per user and sits outside the install folder.
                    _dratefenPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DRATEFEN_FOLDER);
                }

                return _dratefenPath;
            }
        }

        public static string SealDocumentsPath
        {
            get
            {
                if (_sealPath == null)
                {
                    // Each level is built from the one above, so reading a deep path such as
                    // DefaultBuildPath also computes and caches every parent path.
                    _sealPath = Path.Combine(DratefenDocumentsPath, SEAL_FOLDER);
                }

                return _sealPath;
            }
        }

        public static string WorkspaceFirmwarePath
        {
            get
            {
                if (_workspaceFirmwarePath == null)
                {
                    _workspaceFirmwarePath = Path.Combine(SealDocumentsPath, WORKSPACE_FIRMWARE_FOLDER);
                }

                return _workspaceFirmwarePath;
            }
        }

        public static string WorkspaceDocumentsPath
        {
            get
            {
                if (_workspacePath == null)
                {
                    _workspacePath = Path.Combine(SealDocumentsPath, WORKSPACE_FOLDER);
                }

                return _workspacePath;
            }
        }

        public static string DefaultWorkspacePath
        {
            get
            {
                if (_workspaceDefaultPath == null)
                {
                    _workspaceDefaultPath = Path.Combine(WorkspaceDocumentsPath, WORKSPACE_DEFAULT_FOLDER);
                }

                return _workspaceDefaultPath;
            }
        }

        public static string EditAudioPath
        {
            get
            {
                if (_workspaceAudioPath == null)
                {
                    // Sits beside the Default workspace folder rather than inside it, and the
                    // constructor does not create it.
                    _workspaceAudioPath = Path.Combine(WorkspaceDocumentsPath, EDIT_AUDIO_PACKAGE_FOLDER);
                }

                return _workspaceAudioPath;
            }
        }

        /// <summary>
        /// Build, Backups and tmp all live under DefaultWorkspacePath. The constructor creates
        /// Build and Backups only after the default folder itself exists; tmp is created only
        /// inside ExtractToTemporaryDirectory.
        /// </summary>
        public static string DefaultBuildPath
        {
            get
            {
                if (_defaultBuildPath == null)
                {
                    _defaultBuildPath = Path.Combine(DefaultWorkspacePath, BUILD_FOLDER);
                }

                return _defaultBuildPath;
            }
        }

        public static string DefaultBackupPath
        {
            get
            {
                if (_defaultBackupPath == null)
                {
                    _defaultBackupPath = Path.Combine(DefaultWorkspacePath, BACKUPS_FOLDER);
                }

                return _defaultBackupPath;
            }
        }
        
        public static string DefaultTemporaryPath
        {
            get
            {
                if (_defaultTemporaryPath == null)
                {
                    _defaultTemporaryPath = Path.Combine(DefaultWorkspacePath, TEMPORARY_FOLDER);
                }

                return _defaultTemporaryPath;
            }
        }

        /// <summary>
        /// Returns the user-chosen separator when set, otherwise the current culture's list
        /// separator, so a culture whose list separator is a semicolon gives ";" until the user
        /// picks another. The constructor fills an empty setting with the culture value, so
        /// afterwards the fallback only runs if the setting is cleared.
        /// </summary>
        public static string CurrentCsvSeparator
        {
            get
            {
                if ((Properties.Settings.Default.CurrentCsvSeparator != null) &&
                        (Properties.Settings.Default.CurrentCsvSeparator != string.Empty))
                {
                    return Properties.Settings.Default.CurrentCsvSeparator;
                }

                return CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            }

            set
            {
                Properties.Settings.Default.CurrentCsvSeparator = value;
            }
        }

        /// <summary>
        /// Same choice as CurrentCsvSeparator, reduced to its first character; a multi-character
        /// separator is cut to one character here.
        /// </summary>
        public static char CurrentCsvSeparatorChar
        {
            get
            {
                if ((Properties.Settings.Default.CurrentCsvSeparator != null) &&
                        (Properties.Settings.Default.CurrentCsvSeparator != string.Empty))
                {
                    return Properties.Settings.Default.CurrentCsvSeparator[0];
                }

                return CultureInfo.CurrentCulture.TextInfo.ListSeparator[0];
            }
        }

        /// <summary>
        /// Falls back to SealDocumentsPath when nothing is stored; the setter takes any string,
        /// including empty, which brings the fallback back on the next read.
        /// </summary>
        public static string LastProjectDirectoryPath
        {
            get
            {
                if ((Properties.Settings.Default.LastProjectDirectoryPath != null) &&
                        (Properties.Settings.Default.LastProjectDirectoryPath != string.Empty))
                {
                    return Properties.Settings.Default.LastProjectDirectoryPath;
                }

                return SealDocumentsPath;
            }

            set
            {
                Properties.Settings.Default.LastProjectDirectoryPath = value;
            }
        }

        public static string LastProjectFilename
        {
            get
            {
                return Properties.Settings.Default.LastProjectFilename;
            }

            set
            {
                Properties.Settings.Default.LastProjectFilename = value;
            }
        }

        /// <summary>
        /// Three-step fallback: the last import folder, then the last project folder, then
        /// SealDocumentsPath. An import folder that was never set thus starts where the last
        /// project was opened. LastExportDirectoryPath below follows the same chain.
        /// </summary>
        public static string LastImportDirectoryPath
        {
            get
            {
                if ((Properties.Settings.Default.LastImportDirectoryPath != null) &&
                        (Properties.Settings.Default.LastImportDirectoryPath != string.Empty))
                {
                    return Properties.Settings.Default.LastImportDirectoryPath;
                }

                if ((Properties.Settings.Default.LastProjectDirectoryPath != null) &&
                        (Properties.Settings.Default.LastProjectDirectoryPath != string.Empty))
                {
                    return Properties.Settings.Default.LastProjectDirectoryPath;
                }

                return SealDocumentsPath;
            }

            set
            {
                Properties.Settings.Default.LastImportDirectoryPath = value;
            }
        }

        public static string LastExportDirectoryPath
        {
            get
            {
                if ((Properties.Settings.Default.LastExportDirectoryPath != null) &&
                        (Properties.Settings.Default.LastExportDirectoryPath != string.Empty))
                {
                    return Properties.Settings.Default.LastExportDirectoryPath;
                }

                if ((Properties.Settings.Default.LastProjectDirectoryPath != null) &&
                        (Properties.Settings.Default.LastProjectDirectoryPath != string.Empty))
                {
                    return Properties.Settings.Default.LastProjectDirectoryPath;
                }

                return SealDocumentsPath;
            }

            set
            {
                Properties.Settings.Default.LastExportDirectoryPath = value;
            }
        }
        #endregion

        #region Public Static Functions

        /// <summary>
        /// StartupModelsPath is already rooted, and Path.Combine drops every argument before a
        /// rooted one, so the result is just StartupModelsPath joined with filename. A null
        /// filename gives null instead of the models folder.
        /// </summary>
        public static string RtuModelPath(string filename)
        {
            if (filename != null)
            {
                return Path.Combine(Application.StartupPath, StartupModelsPath, filename);
            }

            return null;
        }
        #endregion
        
        #region Constructor

        /// <summary>
        /// customoption is handed to each TargetMachine.AddTargets call in initializeWorkspace to
        /// shape the target lists; the default of -1 is passed through unchanged.
        /// </summary>
        public WorkspaceManager(int customoption = -1)
        {
            bool createfolders = false;

            // Stores a start folder for project dialogs on first run, so LastProjectDirectoryPath
            // and the import and export chains have a real path in the settings.
            if ((Properties.Settings.Default.LastProjectDirectoryPath == null) ||
                    (Properties.Settings.Default.LastProjectDirectoryPath == string.Empty))
            {
                Properties.Settings.Default.LastProjectDirectoryPath = SealDocumentsPath;
            }

            if ((Properties.Settings.Default.CurrentCsvSeparator == null) ||
                    (Properties.Settings.Default.CurrentCsvSeparator == string.Empty))
            {
                Properties.Settings.Default.CurrentCsvSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            }

            _applicationLogs = new List<LogItem>();
            _outputLogs = new Queue<LogItem>();
            // Subscribed before any model or the catalogue is loaded, so messages logged during
            // the rest of start-up are already sorted into the two log stores.
            LogHelper.Message.Subscribe += loggerUpdateEvent;

            // The assembly version drives both the title text and the first-run check, so the
            // stored WorkspaceRevision changes with every new build number.
            Version pv = Assembly.GetExecutingAssembly().GetName().Version;

            //INIT WORKSPACE FOLDERS
            //FIRST INITIALIZATION
            if (Properties.Settings.Default.WorkspaceRevision != pv.ToString())
            {
                // A version differing from the stored one counts as a first start: folders are
                // recreated and the new version is stored, so the next start of the same build
                // skips this branch.
                createfolders = true;
                Properties.Settings.Default.WorkspaceRevision = pv.ToString();
            }

            StringBuilder title = new StringBuilder();
            title.Append("BraroVan");

            if (DEF_ALPHA_TEST)
            {
                if ((pv.Build > 0) || (DEF_BUGFIX == true))
                {
                    title.Append(" v" + pv.Major.ToString() + "." + pv.Minor.ToString() + "." + pv.Build.ToString() + " ALPHA " + pv.Revision.ToString());
                }
                else
                {
                    title.Append(" x" + pv.Major.ToString() + "." + pv.Minor.ToString() + " ALPHA " + pv.Revision.ToString());
                }
            }
            else if (DEF_BETA_TEST)
            {
                if ((pv.Build > 0) || (DEF_BUGFIX == true))
                {
                    title.Append(" v" + pv.Major.ToString() + "." + pv.Minor.ToString() + "." + pv.Build.ToString() + " BETA " + pv.Revision.ToString());
                }
                else
                {
                    title.Append(" x" + pv.Major.ToString() + "." + pv.Minor.ToString() + " BETA " + pv.Revision.ToString());
                }
            }
            else if (DEF_GA_TEST)
            {
                if ((pv.Build > 0) || (DEF_BUGFIX == true))
                {
                    title.Append(" v" + pv.Major.ToString() + "." + pv.Minor.ToString() + "." + pv.Build.ToString() + " GA " + pv.Revision.ToString());
                }
                else
                {
                    title.Append(" x" + pv.Major.ToString() + "." + pv.Minor.ToString() + " GA " + pv.Revision.ToString());
                }
            }
            _title = title.ToString();

            // checkDirectoryCreation returns 1 for a newly made folder, 0 for one that already
            // existed and -1 for a failure, and each failure also shows a message box.
            int dratefenPath = checkDirectoryCreation(DratefenDocumentsPath);
            int sealPath = checkDirectoryCreation(SealDocumentsPath);
            int workspacePath = checkDirectoryCreation(WorkspaceDocumentsPath);
            int firmwarePath = checkDirectoryCreation(WorkspaceFirmwarePath);

            // The && chain short-circuits, so the default workspace folder is attempted only when
            // its three parents are usable, and Build and Backups only when the default folder is
            // present too.
            if ((dratefenPath >= 0) && (sealPath >= 0) && (workspacePath >= 0) && (checkDirectoryCreation(DefaultWorkspacePath) >= 0))
            {
                checkDirectoryCreation(DefaultBuildPath);
                checkDirectoryCreation(DefaultBackupPath);
            }

            if (createfolders == false)
            {
                // A folder that had to be created also counts as a first start. For example, if
                // the user deleted the SEAL_FOLDER folder, sealPath is 1 and the machine folders
                // are recreated even though the version did not change.
                createfolders = (dratefenPath == 1) || (sealPath == 1) || (workspacePath == 1) || (firmwarePath == 1);
            }

            _converter = new List<ITargetConversionRule>();
            _wrappers = new Dictionary<int, WrapperCreator>();

            // The factories must be registered before loadXml runs, because loadXml drops any
            // machine whose MACHINE_ID has no entry here. Adding the same key twice would make
            // Dictionary.Add throw.
            _wrappers.Add(77, createMYALM2Wrapper);
            _wrappers.Add(78, createZGPRS2Wrapper);
            _wrappers.Add(98, createZGPRS3Wrapper);
            _wrappers.Add(110, createMYALM2Wrapper);
            _wrappers.Add(112, createZUMTSWrapper);
            _wrappers.Add(118, createMYALM3Wrapper);
            _wrappers.Add(119, createZUMTSWrapper);
            _wrappers.Add(122, createMYALM3Wrapper);
            _wrappers.Add(123, createZGPRS3Wrapper);
            _wrappers.Add(128, createZUMTSWrapper);
            _machines = new List<TargetMachine>();

            //GLOBALS MODELS
            ManagedDns = new ManagedDnsModel(this);
            // Each global model is built around this manager and then loaded from its own XML file
            // in the startup models folder.
            ManagedDns.LoadXml(Path.Combine(StartupModelsPath, "ddns.xml"));
            GsmOperators = new PhoneOperatorModel(this);
            GsmOperators.LoadXml(Path.Combine(StartupModelsPath, "gsm.xml"));
            DratefenDevices = new DratefenDeviceModel(this);
            DratefenDevices.LoadXml(Path.Combine(StartupModelsPath, "dratefen.xml"));
            RadioKit = new RadioKitModel(this);
            RadioKit.LoadXml(Path.Combine(StartupModelsPath, "radio.xml"));
            SerialComm = new TargetModbusComm(this);
            Audio = new AudioManager();

            // Fills _machines from the catalogue; a load failure is logged and leaves the
            // catalogue empty, so the combo lists built next are empty too.
            loadXml(Path.Combine(StartupModelsPath, WORKSPACE_XML_FILENAME));

            if (createfolders)
            {
                LogHelper.Message.AddItem(LogLevel.INFORMATION, LogFacility.APPLICATION, Properties.Resources.WorkspaceInitializing);
            }

            // Builds the combo lists from the loaded machines and, on a first start, has every
            // machine create its folders, so it must come after loadXml.
            initializeWorkspace(createfolders, customoption);

            LogHelper.Message.AddItem(LogLevel.INFORMATION, LogFacility.APPLICATION, string.Format(Properties.Resources.FormatInfoWorkspaceTitle, _title));
        }
        #endregion

        #region Public Static Help Functions

        /// <summary>
        /// Help topic IDs passed to ShowHelp, one per form or dialog; the entries with a suffix
        /// extend their parent form's ID with one more digit, for example the compare variants
        /// under 1403.
        /// </summary>
        public const string IDH_OUTPUTPANELFORM = "1000";
        public const string IDH_LOGPANELFORM = "1001";
        public const string IDH_SETTINGSFORM = "1002";
        public const string IDH_CONNECTIONFORM = "1003";
        public const string IDH_TESTMONITORFORM = "1004";
        public const string IDH_SELECTTARGETDIALOG = "1005";
        public const string IDH_PROJECTGRAPHFORM = "1006";
        public const string IDH_AUDIOEDITORFORM = "1007";
        public const string IDH_TESTCOUNTEREDITFORM = "1008";
        public const string IDH_CONVERTTARGETDIALOG = "1009";
        public const string IDH_USERLISTFORM = "1101";
        public const string IDH_USERFORM = "1102";
        public const string IDH_USERPROFILELISTFORM = "1103";
        public const string IDH_USERPROFILEFORM = "1104";
        public const string IDH_USERGROUPLISTFORM = "1105";
        public const string IDH_USERGROUPFORM = "1106";
        public const string IDH_XVARSDATAFORM = "1107";
        public const string IDH_XVARSBRIDGEFORM = "1108";
        public const string IDH_XVARSSERVERFORM = "1109";
        public const string IDH_XVARSRS485CHANNELFORM = "1110";
        public const string IDH_XVARSRS485HOSTFORM = "1111";
        public const string IDH_XVARSTAGREGISTERFORM = "1112";
        public const string IDH_XVARSTAGFILTERFORM = "1113";
        public const string IDH_XVARSTAGVARIABLEFORM = "1114";
        public const string IDH_XVARSSETTINGSFORM = "1115";
        public const string IDH_MQTTGATEWAYPANELFORM = "1116";
        public const string IDH_MODBUSGATEWAYPANELFORM = "1117";
        public const string IDH_MQTTSETTINGSFORM = "1118";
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
        public const string IDH_HVACDATAFORM = "1210";
        public const string IDH_GPSDATAFORM = "1211";
        public const string IDH_LOG2DATAFORM = "1212";
        public const string IDH_NETDATAFORM = "1213";
        public const string IDH_RADIODATAFORM = "1214";
        public const string IDH_EVENTDATAFORM = "1300";
        public const string IDH_EVENTMESSAGEDATAFORM = "1301";
        public const string IDH_RTCCALENDARDATAFORM = "1302";
        public const string IDH_RTCTRIGGERDATAFORM = "1303";
        public const string IDH_RTCTIMERDATAFORM = "1304";
        public const string IDH_ACTIONPOINTBITSETDATAFORM = "1305";
        public const string IDH_SIMPLEEVENTDATAFORM = "1306";
        public const string IDH_ALARMEVENTDATAFORM = "1307";
        public const string IDH_PROCESSTESTBITDATAFORM = "1400";
        public const string IDH_PROCESSTESTBITANDDATAFORM = "1401";
        public const string IDH_PROCESSTESTBITORDATAFORM = "1402";
        public const string IDH_PROCESSCOMPAREFORM = "1403";
        public const string IDH_PROCESSCOMPAREFORM_ABS = "14031";
        public const string IDH_PROCESSCOMPAREFORM_EQU = "14032";
        public const string IDH_PROCESSCOMPAREFORM_FLT_ABS = "14033";
        public const string IDH_PROCESSCOMPAREFORM_FLT_CMP = "14034";
        public const string IDH_PROCESSCOMPAREFORM_FLT_EQU = "14035";
        public const string IDH_PROCESSTHRESHOLDFORM = "1404";
        public const string IDH_PROCESSTHRESHOLDFORM_THR = "14041";
        public const string IDH_PROCESSTHRESHOLDFORM_FLT_THR = "14042";
        public const string IDH_PROCESSCOPYFORM = "1405";
        public const string IDH_PROCESSCOPYARITHMETICFORM = "1406";
        public const string IDH_PROCESSCOPYARITHMETICFORM_SUB = "14061";
        public const string IDH_PROCESSCOPYARITHMETICFORM_ADD = "14062";
        public const string IDH_PROCESSCOPYARITHMETICFORM_MUL = "14063";
        public const string IDH_PROCESSCOPYARITHMETICFORM_DIV = "14064";
        public const string IDH_PROCESSTESTAVERAGEFORM = "1407";
        public const string IDH_PROCESSTESTDELTAAVERAGEFORM = "1408";
        public const string IDH_PROCESSTESTMATRIXDELTAAVERAGEFORM = "1409";
        public const string IDH_PROCESSCOMPAREPOWFORM = "1410";
        public const string IDH_PROCESSFILTERDIGITALDATAFORM = "1411";
        public const string IDH_PROCESSFILTERANALOGDATAFORM = "1412";
        public const string IDH_PROCESSCOPYSCALEDAVERAGEFORM = "1413";
        public const string IDH_PROCESSCOPYCHECKEDAVERAGEFORM = "1414";
        public const string IDH_PROCESSCOPYANALOGFORM = "1415";
        public const string IDH_PROCESSCOPYANALOGFORM_CPY_AMPX = "14151";
        public const string IDH_PROCESSCOPYANALOGFORM_CPY_MAX = "14152";
        public const string IDH_PROCESSCOPYANALOGFORM_CPY_MIN = "14153";
        public const string IDH_PROCESSLOGAVERAGEFORM = "1416";
        public const string IDH_PROCESSLOGDELTAFORM = "1417";
        public const string IDH_PROCESSCOMPARESCALEDFORM = "1418";
        public const string IDH_PROCESSCOMPARESCALEDFORM_CMP_LST = "14181";
        public const string IDH_PROCESSCOMPARESCALEDFORM_CMP_GRT = "14182";
        public const string IDH_PROCESSCOPYSCALEDFORM = "1419";
        public const string IDH_PROCESSLIMITFORM = "1420";
        public const string IDH_PHONEBOOKEDITORFORM = "1421";
        public const string IDH_PROCESSLOGSUMFORM = "1422";
        public const string IDH_PROCESSCOPYMATHFORM = "1423";
        public const string IDH_CERTIFICATEMANAGERFORM = "1424";

        /// <summary>
        /// Online help is used when the IsHelpOnLineEnabled setting is true and all four URL parts
        /// are non-null; otherwise the compiled help file is opened. A null idh opens the start
        /// page or the table of contents instead of a topic.
        /// </summary>
        public static void ShowHelp(Control parent, string idh)
        {           
            if (Properties.Settings.Default.IsHelpOnLineEnabled && HELP_URL_ROOT != null && HELP_URL_LANG != null && HELP_URL_VER != null && HELP_URL_PAGE != null)
            {
                if (idh != null)
                {
                    // The topic ID is sent as the rhmapno query value, for example idh "1002"
                    // opens the index page with ?rhmapno=1002.
                    Help.ShowHelp(parent, string.Format("https://{0}/{1}/{2}/{3}?rhmapno={4}", HELP_URL_ROOT, HELP_URL_LANG, HELP_URL_VER, HELP_URL_PAGE, idh));
                }
                else
                {
                    Help.ShowHelp(parent, string.Format("https://{0}/{1}/{2}/{3}", HELP_URL_ROOT, HELP_URL_LANG, HELP_URL_VER, HELP_URL_PAGE));
                }
            }
            else if (HELP_CHM_PATH != null)
            {
                if (idh != null)
                {
                    // In the compiled help file the same ID string is looked up as a topic ID.
                    Help.ShowHelp(parent, HELP_CHM_PATH, HelpNavigator.TopicId, idh);
                }
                else
                {
                    Help.ShowHelp(parent, HELP_CHM_PATH, HelpNavigator.TableOfContents, null);
                }
            }
        }
        #endregion

        #region Public Functions
        #region Assert Debug

        /// <summary>
        /// Each overload writes a console line only when DEF_ASSERT_MODE is on and the checked
        /// value fails: a null object, a zero uint or a false bool. It never throws and never stops
        /// the program.
        /// </summary>
        public static void Assert(string caption, string message, object obj)
        {
            if ((DEF_ASSERT_MODE == true) && (obj == null))
            {
                Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
        }

        public static void Assert(string caption, string message, uint value)
        {
            if ((DEF_ASSERT_MODE == true) && (value == 0))
            {
                Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
        }

        public static void Assert(string caption, string message, bool value)
        {
            if ((DEF_ASSERT_MODE == true) && (value == false))
            {
                Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
        }

        /// <summary>
        /// A null on either side is replaced by the text "NULL" before the comparison, so two nulls
        /// count as equal and a null against a real string prints NULL in the message.
        /// </summary>
        public static void AssertEquals(string caption, string message, string value1, string value2)
        {
            if (DEF_ASSERT_MODE == true)
            {
                if (value1 == null) value1 = "NULL";
                if (value2 == null) value2 = "NULL";
                if (value1 != value2)
                {
                    Console.WriteLine("*** ASSERT: {0} {1} {2} != {3} Error", caption, message, value1, value2);
                }
            }
        }
        #endregion

        /// <summary>
        /// Each build archive gets its own folder, named after its GUID, inside the default Build
        /// folder.
        /// </summary>
        public static string GetBuildArchiveDirectoryPath(Guid guid)
        {
            return Path.Combine(DefaultBuildPath, guid.ToString());
        }

        /// <summary>
        /// Keeps drawing random GUIDs until one has no existing archive folder, so the returned
        /// GUID names a folder that does not yet exist; it does not create that folder.
        /// </summary>
        public static Guid SearchNextBuildGUID()
        {
            Guid archive = Guid.Empty;
            bool searching = true;

            while (searching)
            {
                archive = Guid.NewGuid();

                if (!Directory.Exists(GetBuildArchiveDirectoryPath(archive)))
                {
                    searching = false;
                }
            }

            return archive;
        }

        /// <summary>
        /// The name is the project name, an underscore, the local time as fourteen digits from year
        /// down to second, and ".bak", placed in the Backups folder. Two calls in the same second
        /// for the same project give the same path.
        /// </summary>
        public static string GetBackupFilePath(string projectname)
        {
            StringBuilder filename = new StringBuilder();
            filename.Append(projectname);
            filename.Append("_");
            filename.Append(DateTime.Now.ToString("yyyyMMddHHmmss"));
            filename.Append(".bak");

            return Path.Combine(DefaultBackupPath, filename.ToString());
        }

        /// <summary>
        /// Returns DataHelper.EpochZeroDateTime when the file is missing or its header is not
        /// valid, so callers can test for that value rather than catch exceptions.
        /// </summary>
        public static DateTime ReadProjectDocumentCreationDateTime(string path)
        {
            DateTime result = DataHelper.EpochZeroDateTime;

            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                // A null XmlResolver stops XmlDocument from fetching external entities or DTDs
                // named in the file; loadXml does the same.
                doc.XmlResolver = null;

                try
                {
                    doc.Load(path);
                }
                catch (Exception doe)
                {
                    // A load error only shows a message box; execution goes on and the header is
                    // built from whatever the document holds.
                    MessageBox.Show(doe.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                ProjectDocumentHeader header = new ProjectDocumentHeader(doc);

                if (header.IsValid)
                {
                    result = header.CreationDateTime;
                }

                // The header object is removed after its date has been read.
                header.Remove();
            }

            return result;
        }

        /// <summary>
        /// Checks for the file in the startup models folder only; a null name returns false.
        /// </summary>
        public static bool CheckRtuModelFile(string name)
        {
            if (name != null)
            {
                if (File.Exists(Path.Combine(StartupModelsPath, name)))
                {
                    return true;
                }
            }

            return false;
        }

        public string SuggestUnitTestFilename(string filename, string option = null)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                StringBuilder name = new StringBuilder();

                name.Append("gs.");
                name.Append(Properties.Settings.Default.WorkspaceRevision);
                name.Append(".");

                if (_selectedTargetWrapper != null)
                {
                    if (_selectedTargetWrapper.TargetModel != null)
                    {
                        name.Append(_selectedTargetWrapper.TargetModel.Name);
                        name.Append(".");
                    }
                }

                // The last split part is the text after the final dot, or the whole name when it
                // has no dot; a directory part before the name stays in it.
                string[] parts = filename.Split(new char[] { '.' });

                if ((parts != null) && (parts.Length > 0))
                {
                    name.Append(parts[parts.Length - 1]);
                }
                else
                {
                    name.Append(PROJECT_DEFAULT_NAME);
                }

                if (option != null)
                {
                    name.Append(".");
                    name.Append(option);
                }

                return name.ToString();
            }

            // A null or empty filename gives the bare default project name, with no prefix or
            // revision.
            return PROJECT_DEFAULT_NAME;
        }
        #endregion

        #region Internal Functions

        /// <summary>
        /// Creates a conversion rule by reflection from an assembly-qualified or
        /// namespace-qualified class name, passing the five version and target values to its
        /// constructor, and appends it to _converter. A null classname adds nothing.
        /// </summary>
        public void AddTargetConversionRule(int inversion, string intarget, int outversion, string outkey, string outtarget, string classname)
        {
            if (classname != null)
            {
                try
                {
                    // GetType with throwOnError true raises TypeLoadException for an unknown
                    // class, which is caught and logged at debug level with only the exception
                    // type name. Other exceptions from GetType or CreateInstance are not caught
                    // here.
                    _converter.Add((ITargetConversionRule)Activator.CreateInstance(Type.GetType(classname, true), inversion, intarget, outversion, outkey, outtarget));
                }
                catch (TypeLoadException tle)
                {
                    LogHelper.Message.AddDebug(string.Format("Workspace: Target CLASS NAME {0}", tle.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Chooses the firmware folder for the connected device. With a selected target that is
        /// neither obsolete nor bugged, it asks for the folder of that target's firmware release;
        /// otherwise it takes the latest firmware matching the device's hardware caps, major code
        /// and custom option.
        /// </summary>
        public string GetDeviceFirmwareFolder()
        {
            string foldername = null;

            if (SerialComm.Device != null)
            {
                if ((_selectedTargetWrapper != null) && (_selectedTargetWrapper.TargetModel != null))
                {
                    if (_selectedTargetWrapper.TargetModel.IsObsolete || _selectedTargetWrapper.TargetModel.IsBugged)
                    {
                        foldername = searchFirmwareLatestVersionFolder(SerialComm.Device.HW_CAPS,
                                                                        SerialComm.Device.FW_CODE_MAJ,
                                                                        SerialComm.Device.FW_CUSTOM_OPTION);
                    }
                    else
                    {
                        foldername = searchFirmwareVersionFolder(SerialComm.Device.HW_CAPS,
                                                                    SerialComm.Device.FW_CODE_MAJ,
                                                                    SerialComm.Device.FW_CUSTOM_OPTION,
                                                                    _selectedTargetWrapper.TargetModel.FirmwareReleaseVersion);
                    }
                }
                else
                {
                    foldername = searchFirmwareLatestVersionFolder(SerialComm.Device.HW_CAPS,
                                                                    SerialComm.Device.FW_CODE_MAJ,
                                                                    SerialComm.Device.FW_CUSTOM_OPTION);
                }
            }

            // Fallback order when no catalogue entry matches or no device is connected: the
            // firmware folder under the workspace, then the last folder used for a firmware
            // update, then the workspace firmware root.
            if (foldername != null)
            {
                return Path.Combine(WorkspaceFirmwarePath, foldername);
            }

            if ((Properties.Settings.Default.LastFwUpdatePath != null) && (Properties.Settings.Default.LastFwUpdatePath != string.Empty))
            {
                return Properties.Settings.Default.LastFwUpdatePath;
            }

            return WorkspaceFirmwarePath;
        }

        public void Remove()
        {

        }

        /// <summary>
        /// Reads a symbol value from the selected target and keeps only its low 16 bits, for
        /// example 0x12345 gives 0x2345. With no target selected it returns 0.
        /// </summary>
        public int GetExecCommandSymbol(string symbol)
        {
            if (_selectedTargetWrapper != null)
            {
                return (int)_selectedTargetWrapper.GetSymbolValue(symbol) & 0xFFFF;
            }

            return 0;
        }

        /// <summary>
        /// Returns null rather than an empty list when no target is selected, so callers must check
        /// for null.
        /// </summary>
        public List<RtuModbusRequest> GetSetupRequests()
        {
            if (_selectedTargetWrapper != null)
            {
                return _selectedTargetWrapper.GetSetupRequests();
            }

            return null;
        }

        /// <summary>
        /// With no target selected the queue is left as it was.
        /// </summary>
        public void PopulateMonitorRegisterQueue(Queue<RtuModbusRequest> queue)
        {
            if (_selectedTargetWrapper != null)
            {
                _selectedTargetWrapper.PopulateMonitorRegisterQueue(queue);
            }
        }
        #endregion

        #region External Functions

        /// <summary>
        /// Clears the control even when there are no targets yet, so it shows an empty list before
        /// initialization has built _comboTargets.
        /// </summary>
        public void PopulateTargetComboBox(ComboBox ctrl)
        {
            ctrl.Items.Clear();

            if (_comboTargets != null)
            {
                foreach (TargetComboItem item in _comboTargets)
                {
                    ctrl.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Keeps only items whose machine has the given MACHINE_ID, in catalogue order.
        /// </summary>
        public void PopulateTargetComboBox(ComboBox ctrl, int machineid)
        {
            ctrl.Items.Clear();

            if (_comboTargets != null)
            {
                foreach (TargetComboItem item in _comboTargets)
                {
                    if (item.Machine.MACHINE_ID == machineid)
                    {
                        ctrl.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Matches on the machine name with case-sensitive equality and returns the first hit; null
        /// for a null name or before the list is built.
        /// </summary>
        public TargetComboItem GetTargetComboItem(string name)
        {
            if ((name != null) && (_comboTargets != null))
            {
                foreach (TargetComboItem item in _comboTargets)
                {
                    if (item.Machine.Name == name)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        public void PopulateAllTargetComboBox(ComboBox ctrl)
        {
            ctrl.Items.Clear();

            if ((ctrl != null) && (_comboTargets != null))
            {
                foreach (TargetComboItem item in _comboAllTargets)
                {
                    ctrl.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Same lookup as GetTargetComboItem, but over the list of all revisions.
        /// </summary>
        public TargetComboItem GetTargetComboItemFromAll(string name)
        {
            if ((name != null) && (_comboAllTargets != null))
            {
                foreach (TargetComboItem item in _comboAllTargets)
                {
                    if (item.Machine.Name == name)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Rules are tested in the order AddTargetConversionRule added them, and the first match
        /// wins. This overload always passes 204 as the output version.
        /// </summary>
        public ITargetConversionRule GetConversionRule(int inversion, string intarget, string outtarget)
        {
            if ((intarget != null) && (outtarget != null) && (_converter != null))
            {
                foreach (ITargetConversionRule rule in _converter)
                {
                    if (rule.IsMatching(inversion, intarget, 204, outtarget))
                    {
                        return rule;
                    }
                }
            }

            return null;
        }

        public ITargetConversionRule GetConversionRule(int inversion, string intarget, int outversion, string outtarget)
        {
            if ((intarget != null) && (outtarget != null) && (_converter != null))
            {
                foreach (ITargetConversionRule rule in _converter)
                {
                    if (rule.IsMatching(inversion, intarget, outversion, outtarget))
                    {
                        return rule;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The output target is not given: searchLatestTargetName resolves the key to the first
        /// machine's latest target name, and that name is matched with the same fixed output
        /// version of 204. It returns null if the key resolves to nothing.
        /// </summary>
        public ITargetConversionRule GetLatestConversionRule(int inversion, string intarget, string key)
        {
            if ((intarget != null) && (_converter != null))
            {
                string latesttarget = searchLatestTargetName(key);

                if (latesttarget != null)
                {
                    foreach (ITargetConversionRule rule in _converter)
                    {
                        if (rule.IsMatching(inversion, intarget, 204, latesttarget))
                        {
                            return rule;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Adds each combo item whose machine name equals the Target of a rule matching the input
        /// version and target. Contains skips items already added, so two rules with the same
        /// target still give one entry.
        /// </summary>
        public void PopulateConvertTargetComboBox(ComboBox ctrl, int inversion, string intarget)
        {
            ctrl.Items.Clear();

            if ((intarget != null) && (_converter != null))
            {
                foreach (ITargetConversionRule rule in _converter)
                {
                    if (rule.IsMatching(inversion, intarget))
                    {
                        foreach (TargetComboItem ci in _comboTargets)
                        {
                            if ((ci.Machine.Name == rule.Target) && (!ctrl.Items.Contains(ci)))
                            {
                                ctrl.Items.Add(ci);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as PopulateConvertTargetComboBox, but the candidates come from the list of all
        /// revisions.
        /// </summary>
        public void PopulateConvertAllTargetComboBox(ComboBox ctrl, int inversion, string intarget)
        {
            ctrl.Items.Clear();

            if ((intarget != null) && (_converter != null))
            {
                foreach (ITargetConversionRule rule in _converter)
                {
                    if (rule.IsMatching(inversion, intarget))
                    {
                        foreach (TargetComboItem ci in _comboAllTargets)
                        {
                            if ((ci.Machine.Name == rule.Target) && (!ctrl.Items.Contains(ci)))
                            {
                                ctrl.Items.Add(ci);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks each machine in catalogue order and returns the first model found, or null when no
        /// machine knows the name.
        /// </summary>
        public TargetMachineModel SearchFamilyTarget(string targetname)
        {
            foreach (TargetMachine machine in _machines)
            {
                TargetMachineModel model = machine.SearchFamilyTarget(targetname);
                if (model != null)
                {
                    return model;
                }
            }

            return null;
        }

        /// <summary>
        /// On no match the device's ModelState is set to IncompatibleMachine before returning
        /// false; on a match the state is left to the machine that matched.
        /// </summary>
        public bool SearchDeviceTarget(TargetCommDevice device)
        {
            foreach (TargetMachine machine in _machines)
            {
                if (machine.SearchDeviceTarget(device))
                {
                    return true;
                }
            }

            device.ModelState = DeviceModelState.IncompatibleMachine;
            return false;
        }

        /// <summary>
        /// Maps the device's firmware comparison against info onto a state. A result of 0 gives
        /// Equals, 1 leads to the Newer states and -1 to the Older states, and any other value
        /// gives IncompatibleMachine. Without a device, port or info the result is Unknown.
        /// </summary>
        public UpdateFirmwareState CheckUpdateFirmwareState(RtuInfoCode info)
        {
            if ((SerialComm != null) && (SerialComm.Device != null) && (info != null))
            {
                int comparision = SerialComm.Device.CompareFirmwareRevisionForUpdate(info);

                if (comparision == 0)
                {                   
                    return UpdateFirmwareState.Equals;
                }
                else if (comparision == 1)
                {                    
                    // Within each direction, a release found in the workspace catalogue gives the
                    // Model state when the device model is compatible and the Workspace state when
                    // it is not. A release outside the catalogue gives the Compatible or
                    // Incompatible state. A failed hardware check gives
                    // IncompatibleFirmwareWithHardware.
                    if (isInWorkspaceTargetRelease(info))
                    {                                               
                        if (SerialComm.Device.IsModelCompatible(info))
                        {                            
                            if (SerialComm.Device.IsHardwareCompatibileForUpgrade(info))
                            {
                                return UpdateFirmwareState.ModelNewerRevision;
                            }
                            else
                            {
                                return UpdateFirmwareState.IncompatibleFirmwareWithHardware;
                            }
                        }
                        else
                        {                            
                            if (SerialComm.Device.IsHardwareCompatibileForUpgrade(info))
                            {
                                return UpdateFirmwareState.WorkspaceNewerRevision;
                            }
                            else
                            {
                                return UpdateFirmwareState.IncompatibleFirmwareWithHardware;
                            }
                        }
                    }
                    else
                    {                        
                        if (SerialComm.Device.IsModelCompatible(info))
                        {                            
                            if (SerialComm.Device.IsHardwareCompatibileForUpgrade(info))
                            {
                                return UpdateFirmwareState.CompatibleNewerRevision;
                            }
                            else
                            {
                                return UpdateFirmwareState.IncompatibleFirmwareWithHardware;
                            }
                        }
                        else
                        {                            
                            // A newer release that is neither in the catalogue nor
                            // model-compatible is rejected here without a hardware check; the
                            // older-revision branch below still checks hardware in that case.
                            return UpdateFirmwareState.IncompatibleNewerRevision;
                        }
                    }
                }
                else if (comparision == -1)
                {
                    if (isInWorkspaceTargetRelease(info))
                    {                                                
                        if (SerialComm.Device.IsModelCompatible(info))
                        {                            
                            if (SerialComm.Device.IsHardwareCompatibleForDowngrade(info))
                            {
                                return UpdateFirmwareState.ModelOlderRevision;
                            }
                            else
                            {
                                return UpdateFirmwareState.IncompatibleFirmwareWithHardware;
                            }
                        }
                        else
                        {                            
                            if (SerialComm.Device.IsHardwareCompatibleForDowngrade(info))
                            {
                                return UpdateFirmwareState.WorkspaceOlderRevision;
                            }
                            else
                            {
                                return UpdateFirmwareState.IncompatibleFirmwareWithHardware;
                            }
                        }
                    }
                    else
                    {                       
                        if (SerialComm.Device.IsModelCompatible(info))
                        {                            
                            if (SerialComm.Device.IsHardwareCompatibleForDowngrade(info))
                            {
                                return UpdateFirmwareState.CompatibleOlderRevision;
                            }
                            else
                            {
                                return UpdateFirmwareState.IncompatibleFirmwareWithHardware;
                            }
                        }
                        else
                        {                            
                            if (SerialComm.Device.IsHardwareCompatibleForDowngrade(info))
                            {
                                return UpdateFirmwareState.IncompatibleOlderRevision;
                            }
                            else
                            {
                                return UpdateFirmwareState.IncompatibleFirmwareWithHardware;
                            }
                        }
                    }
                }
                else 
                {
                    return UpdateFirmwareState.IncompatibleMachine;
                }
            }

            return UpdateFirmwareState.Unknown;
        }

        /// <summary>
        /// True when a target is selected and the family comparison returns -1 or more; only
        /// results below -1 count as a mismatch. A null target gives false.
        /// </summary>
        public bool CompareFamilyTargetOptions(TargetMachineModel target)
        {
            if ((_selectedTargetWrapper != null) && (target != null) && (_selectedTargetWrapper.RtuModel.CompareFamilyTargetOptions(target.Info) >= -1))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the wrapper to use for machine, creating one through its _wrappers factory when
        /// needed. toproject marks a load for a project, which may close the live connection and
        /// replace the target. Otherwise the existing selection is kept whenever the option words,
        /// an open project or a user cancel rule out a switch. It returns null for an unknown
        /// MACHINE_ID.
        /// </summary>
        public TargetRtuWrapper LoadTarget(bool toproject, TargetMachineModel machine)
        {
            if ((_wrappers != null) && (machine != null) && (_wrappers.ContainsKey(machine.MACHINE_ID)))
            {
                //WRAPPER ALREADY SELECTED
                if (_selectedTargetWrapper != null)
                {   
                    //SAME FAMILY AND FW_CODE_MAJ, nothing to do
                    if(_selectedTargetWrapper.RtuModel.CompareFamilyTargetOptions(machine.Info) >= -1)
                    {
                        return _selectedTargetWrapper;
                    }
                    
                    // For a project load the connection is closed, and the code falls through to
                    // build a new wrapper that replaces the current one.
                    if(toproject)
                    {
                        SerialComm.CloseConnection();
                    }
                    else
                    {
                        // A zero OPTIONS word on either side keeps the current wrapper as it is.
                        if((machine.OPTIONS == 0) || (_selectedTargetWrapper.FW.OPTIONS == 0))
                        {
                            return _selectedTargetWrapper;
                        }
                        else
                        {
                            // An open project pins the current wrapper: the device connection is
                            // closed and the old wrapper is returned.
                            if (Windows.IsProjectVisible)
                            {
                                SerialComm.CloseConnection();
                                return _selectedTargetWrapper;
                            }

                            //Переходимо на іншу модель там, де не існує проекту
                            _selectedTargetWrapper.Remove();
                        }
                    }
                }
                else if (SerialComm.IsDeviceConnected)
                {
                    SerialComm.CloseConnection();
                }

                if (!toproject)
                {                    
                    // An OPTIONS word of zero, or a device waiting for an option choice, opens the
                    // target selection dialog for this machine ID; a cancelled dialog returns null
                    // without creating a wrapper.
                    if((machine.OPTIONS == 0) || (SerialComm.Device.ModelState == DeviceModelState.SelectOption))
                    {
                        //user selection dlg open
                        TargetMachineModel result = Windows.GetRtuTarget(machine.MACHINE_ID);
                        if(result != null)
                        {
                            machine = result;
                        }
                        else
                        {
                            return null;
                        }
                    }                   
                }
                
                // The factory is chosen by the possibly replaced machine's ID, so a dialog choice
                // from another machine would need its own entry in _wrappers.
                _selectedTargetWrapper = _wrappers[machine.MACHINE_ID].Invoke(machine);
                return _selectedTargetWrapper;
            }

            return null;
        }

        /// <summary>
        /// Returns the image key of the first machine with that ID, or the text "UNDEF" when none
        /// matches.
        /// </summary>
        public string GetTargetDisabledImageKey(int machineid)
        {
            foreach (TargetMachine machine in _machines)
            {
                if (machine.MACHINE_ID == machineid)
                {
                    return machine.DisabledImageName;
                }
            }

            return "UNDEF";
        }

        /// <summary>
        /// Turns off the LastTargetSelectAll setting, then tears down in order: open project, then
        /// device connection, then the wrapper itself.
        /// </summary>
        public void RemoveTarget()
        {
            if (_selectedTargetWrapper != null)
            {
                Properties.Settings.Default.LastTargetSelectAll = false;

                //BEFORE REMOVE TARGET AND COUNTER INFO, WE MUST REMOVE PROJECT!
                if (Windows.IsProjectVisible)
                {
                    Windows.RemoveProject();
                }

                if (SerialComm.IsDeviceConnected)
                {
                    SerialComm.CloseConnection();
                }

                // The field is cleared before Remove runs, so code that reads
                // SelectedTargetWrapper during the teardown already sees no target.
                TargetRtuWrapper target = _selectedTargetWrapper;
                _selectedTargetWrapper = null;
                target.Remove();
            }
        }
        #endregion

        #region Helper Functions
        #region Project Monitoring

        /// <summary>
        /// Overwrites the file, with no append, in UTF-8, one line per application log item. Items
        /// still waiting in the output queue are not written; any I/O error is logged instead of
        /// thrown.
        /// </summary>
        public void SaveLogsToFile(string path)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
                {
                    if (_applicationLogs != null)
                    {
                        foreach (LogItem item in _applicationLogs)
                        {
                            if (item != null)
                            {
                                sw.WriteLine(item.ToString());
                            }
                        }
                    }

                    sw.Close();
                }
            }
            catch (Exception e)
            {
                LogHelper.Message.AddItem(LogLevel.ERROR, LogFacility.FILE, e.Message);
            }
        }

        /// <summary>
        /// Items are appended back to back with no separator added between them.
        /// </summary>
        public void AppendLogToTextBox(TextBox textbox)
        {
            if ((textbox != null) && (_applicationLogs != null))
            {
                foreach (LogItem item in _applicationLogs)
                {
                    if (item != null)
                    {
                        textbox.AppendText(item.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Rows get the item's timestamp in the first column, unlike the output grid, which numbers
        /// its rows.
        /// </summary>
        public void PopulateLogMessageGridView(DataGridView gridview)
        {            
            if ((_applicationLogs != null) && (gridview != null))
            {
                foreach (LogItem item in _applicationLogs)
                {
                    if (item != null)
                    {
                        addLogToGridView(item, gridview, false);
                    }
                }
            }
        }

        /// <summary>
        /// Drains the output queue: each item is moved into _applicationLogs and shown once, so a
        /// second call adds only items queued since the last one.
        /// </summary>
        public void PopulateOutputGridView(DataGridView gridview)
        {
            if ((_outputLogs != null) && (gridview != null))
            {
                while (_outputLogs.Count > 0)
                {
                    LogItem item = _outputLogs.Dequeue();
                    if (item != null)
                    {
                        _applicationLogs.Add(item);
                        addLogToGridView(item, gridview, true);
                    }
                }
            }
        }
        #endregion

        #region Export / Import

        /// <summary>
        /// Adds the whole default Build folder to the zip archive at zippath; the returned string
        /// is always empty.
        /// </summary>
        public string ExportWorkspace(string zippath)
        {
            SealZipper zipper = new SealZipper(zippath);
            zipper.AddDirectory(DefaultBuildPath);
            return string.Empty;
        }

        /// <summary>
        /// When the temporary folder exists it is deleted with its contents and recreated empty, so
        /// files from an earlier extraction do not mix with the new ones.
        /// </summary>
        public string ExtractToTemporaryDirectory(string zippath)
        {
            SealZipper zipper = new SealZipper(zippath);
            if (Directory.Exists(DefaultTemporaryPath))
            {
                Directory.Delete(DefaultTemporaryPath, true);
                Directory.CreateDirectory(DefaultTemporaryPath);
            }

            zipper.ExtractToDirectory(DefaultTemporaryPath);
            return string.Empty;
        }
        #endregion
        #region XML
        /// <summary>
        /// Reads the first WORKSPACE element, logs its Version attribute, and builds a
        /// TargetMachine from each MACHINE child of its first MACHINES element, in document order.
        /// Other child names are ignored.
        /// </summary>
        private void loadXml(string path)
        {
            if (path != null)
            {
                // isdefault stays true when Load throws; the error is logged and nothing is
                // parsed, leaving _machines empty.
                bool isdefault = true;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                try
                {
                    doc.Load(path);
                    isdefault = false;
                }
                catch (Exception e)
                {
                    LogHelper.Message.AddError(e.Message, false);
                }

                if (isdefault == false)
                {
                    XmlNodeList wlist = doc.GetElementsByTagName("WORKSPACE");

                    if ((wlist != null) && (wlist[0] != null))
                    {
                        XmlElement welm = (XmlElement)wlist[0];
                        XmlAttribute watt = welm.Attributes["Version"];
                        LogHelper.Message.AddItem(LogLevel.INFORMATION, LogFacility.APPLICATION, string.Format("Default Workspace {0}", watt.Value));

                        wlist = welm.GetElementsByTagName("MACHINES");
                        if ((wlist != null) && (wlist[0] != null))
                        {
                            foreach (XmlNode wnode in wlist[0].ChildNodes)
                            {
                                if (wnode.Name == "MACHINE")
                                {
                                    TargetMachine machine = new TargetMachine(this, wnode);

                                    // Only machines with a registered wrapper factory enter the
                                    // catalogue, so every machine later searched has a factory for
                                    // LoadTarget.
                                    if (_wrappers.ContainsKey(machine.MACHINE_ID))
                                    {
                                        _machines.Add(machine);
                                    }
                                    else
                                    {
                                        // The ID is logged as four hex digits, for example 200 is
                                        // logged as 0x00C8.
                                        LogHelper.Message.AddItem(LogLevel.DEBUG, LogFacility.APPLICATION, string.Format("Workspace: Unknown Machine 0x{0}", machine.MACHINE_ID.ToString("X4")));
                                    }
                                }
                            }
                        }                        
                    }
                }
            }
        }
        #endregion

        #region Workspace Initialization

        /// <summary>
        /// Returns 0 when the folder already exists, 1 when it was created and -1 when creation
        /// failed; the failure is logged as critical and shown in a message box.
        /// </summary>
        private int checkDirectoryCreation(string path)
        {
            int result = 0;

            if (!Directory.Exists(path))
            {
                try
                {
                    // Set to 1 before the attempt, so a throwing CreateDirectory leaves -1 from
                    // the catch block.
                    result = 1;
                    Directory.CreateDirectory(path);
                }
                catch (Exception dce)
                {
                    result = -1;
                    LogHelper.Message.AddItem(LogLevel.CRITICAL, LogFacility.APPLICATION, dce.Message);
                    MessageBox.Show(dce.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return result;
        }

        /// <summary>
        /// Rebuilds both combo lists from scratch, so calling it again drops earlier items instead
        /// of adding duplicates.
        /// </summary>
        private void initializeWorkspace(bool createfolders, int customoption = -1)
        {
            _comboTargets = new List<TargetComboItem>();
            _comboAllTargets = new List<TargetComboItem>();

            List<TargetMachineModel> alltargets = new List<TargetMachineModel>();
            List<TargetMachineModel> targets = new List<TargetMachineModel>();

            foreach (TargetMachine machine in _machines)
            {
                // Each machine adds its models to alltargets and, as its own rules decide, to
                // targets; customoption is passed through for that choice.
                machine.AddTargets(alltargets, targets, customoption);
            }

            foreach (TargetMachineModel model in alltargets)
            {
                Console.WriteLine("LIST-ALL + {0} {1} CODE {2}.{3} REV {4} {5}", model.Name, 
                                                                                    model.FirmwareFolder, 
                                                                                    model.FW_CODE_MAJ, 
                                                                                    model.FW_CODE_MIN, 
                                                                                    model.FW_REVISION,
                                                                                    model.FW_BUILD);
                // Each model is also written to the console, and its combo item shows the revision
                // label.
                _comboAllTargets.Add(new TargetComboItem(model, model.RevisionLabel));
            }

            foreach (TargetMachineModel model in targets)
            {
                Console.WriteLine("LIST-LAST + {0} {1} CODE {2}.{3} REV {4} {5}", model.Name,
                                                                                           model.FirmwareFolder,
                                                                                           model.FW_CODE_MAJ,
                                                                                           model.FW_CODE_MIN,
                                                                                           model.FW_REVISION,
                                                                                           model.FW_BUILD);
                _comboTargets.Add(new TargetComboItem(model, model.Label));
            }

            // Machine folders are created only on a first start: a new assembly version or a
            // freshly made top-level folder.
            if (createfolders)
            {
                foreach (TargetMachine machine in _machines)
                {
                    machine.CreateFolders();
                }
            }
        }

        /// <summary>
        /// True when any catalogue machine lists this firmware info; it decides between the
        /// Model/Workspace and Compatible/Incompatible groups in CheckUpdateFirmwareState.
        /// </summary>
        private bool isInWorkspaceTargetRelease(RtuInfoCode info)
        {
            foreach (TargetMachine machine in _machines)
            {
                if (machine.ContainsTargetInfo(info))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the firmware folder name of the first machine that holds this exact version for
        /// the hardware caps, major code and option, or null when none does.
        /// </summary>
        private string searchFirmwareVersionFolder(uint hwcaps, int fwcodemaj, int option, int version)
        {
            TargetMachineModel target = null;
            foreach (TargetMachine machine in _machines)
            {
                target = machine.SearchFirmwareVersion(hwcaps, fwcodemaj, option, version);
                if (target != null)
                {
                    return target.FirmwareFolder;
                }
            }

            return null;
        }

        private string searchFirmwareLatestVersionFolder(uint hwcaps, int fwcodemaj, int option)
        {
            TargetMachineModel target = null;
            foreach (TargetMachine machine in _machines)
            {
                target = machine.SearchLatestFirmwareVersion(hwcaps, fwcodemaj, option);
                if (target != null)
                {
                    return target.FirmwareFolder;
                }
            }

            return null;
        }

        private string searchTargetFirmwareFolder(uint hwcaps, int fwcode, int option)
        {
            TargetMachineModel target = null;
            foreach (TargetMachine machine in _machines)
            {
                target = machine.SearchLatestFirmwareVersion(hwcaps, fwcode, option);
                if (target != null)
                {
                    return target.FirmwareFolder;
                }
            }

            return null;
        }

        /// <summary>
        /// The first machine with a latest target for the key supplies the name; later machines are
        /// not asked.
        /// </summary>
        private string searchLatestTargetName(string key)
        {
            TargetMachineModel target = null;
            foreach (TargetMachine machine in _machines)
            {
                target = machine.SearchLatestTargetVersion(key);
                if (target != null)
                {
                    return target.Name;
                }
            }

            return null;
        }
        #endregion

        #region Logger Event Implementation

        /// <summary>
        /// FILE and RTU events go to the output queue and every other facility goes straight to the
        /// application list. Both stores exist from the start of the constructor, so no event is
        /// lost once the handler is subscribed.
        /// </summary>
        private void loggerUpdateEvent(object sender, LogEventArgs e)
        {            
            if ((_outputLogs != null) && (e != null))
            {
                LogItem item = new LogItem(e);

                if ((e.Facility == LogFacility.FILE) || (e.Facility == LogFacility.RTU))
                {
                    _outputLogs.Enqueue(item);
                }
                else
                {
                    _applicationLogs.Add(item);
                }
            }

            // Despite the flag name, tracing writes to the console.
            if (DEF_TRACE_TO_FILE)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Fills columns 0 to 3 with index or timestamp, level, facility and message, and keeps the
        /// LogItem in the row's Tag. The grid must have at least four columns.
        /// </summary>
        private void addLogToGridView(LogItem log, DataGridView gridview, bool byindex)
        {
            int rowindex;

            if (gridview != null)
            {
                rowindex = gridview.Rows.Add();

                // byindex numbers rows by their position in the grid, for example the first row
                // added to an empty grid shows 0.
                if (byindex)
                {
                    gridview.Rows[rowindex].Cells[0].Value = rowindex.ToString();
                }
                else
                {
                    gridview.Rows[rowindex].Cells[0].Value = log.Timestamp.ToString();
                }

                gridview.Rows[rowindex].Cells[1].Value = log.Level.ToString();
                gridview.Rows[rowindex].Cells[2].Value = log.Facility.ToString();
                gridview.Rows[rowindex].Cells[3].Value = log.Message;
                gridview.Rows[rowindex].Tag = log;

                // Critical, error, warning and notification rows are coloured; other levels keep
                // the default row style.
                if (log.Level == LogLevel.CRITICAL)
                {
                    gridview.Rows[rowindex].DefaultCellStyle.BackColor = Color.Red;
                }
                else if (log.Level == LogLevel.ERROR)
                {
                    gridview.Rows[rowindex].DefaultCellStyle.BackColor = Color.Orange;
                }
                else if (log.Level == LogLevel.WARNING)
                {
                    gridview.Rows[rowindex].DefaultCellStyle.BackColor = Color.Yellow;
                }
                else if (log.Level == LogLevel.NOTIFICATION)
                {
                    gridview.Rows[rowindex].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                }
            }
        }

        #endregion

        #region Target Wrapper Ctor

        private TargetRtuWrapper createZ4000Wrapper(TargetMachineModel target)
        {
            return new RtuZ4000Wrapper(target);
        }

        /// <summary>
        /// Factories registered in _wrappers by the constructor; each one wraps the chosen target
        /// model in the matching RTU wrapper type.
        /// </summary>
        private TargetRtuWrapper createZUMTSWrapper(TargetMachineModel target)
        {
            return new RtuZUMTSWrapper(target);
        }

        private TargetRtuWrapper createZGPRS3Wrapper(TargetMachineModel target)
        {
            return new RtuZGPRS3Wrapper(target);
        }

        private TargetRtuWrapper createZGPRS2Wrapper(TargetMachineModel target)
        {
            return new RtuZGPRS2Wrapper(target);
        }

        private TargetRtuWrapper createMYALM2Wrapper(TargetMachineModel target)
        {
            return new RtuMYALM2Wrapper(target);
        }

        private TargetRtuWrapper createMYALM3Wrapper(TargetMachineModel target)
        {
            return new RtuMYALM3Wrapper(target);
        }
        #endregion

        #endregion
    }
}
