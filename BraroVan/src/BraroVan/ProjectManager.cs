/*
 * Keeps one project document and the model managers behind it, and carries the editor's file,
 * undo, build and log commands through them. The constructor loads the device model files and
 * registers config creators, pad types, pad capabilities, element groups and element creators,
 * then builds the first Graph. Loading a file, undo and redo follow one sequence: clean the models
 * and element creators, make a fresh Graph, read sections from XML into it, bind it to the window
 * manager, then call initializeData. Saving writes the same sections that loading reads. A build
 * picks an unused GUID, builds, saves, and archives the project in a folder named by that GUID,
 * which OpenProjectFromRTU later finds through the GUID the device reports.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;

using BraroVan.GraphModel;
using BraroVan.Easy;
using BraroVan.Easy.helper;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Admins;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Configs;
using BraroVan.ProjectModel.Configs.Factory;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.Blocks;
using BraroVan.ProjectModel.Blocks.Factory;
using BraroVan.ProjectModel.Points;
using BraroVan.RtuModel;
using BraroVan.Properties;
using BraroVan.PhoneOperatorModel;
using BraroVan.DratefenDeviceModel;

namespace BraroVan
{
    /// <summary>
    /// The Application class manage the project document and launch the commands
    /// </summary>
    public class ProjectManager
    {
        #region CONSTANTS

        /// <summary>
        /// While this stays false, the crash handler in Program ends the process after writing its
        /// dump; once it is true, the handler returns and the editor keeps running.
        /// </summary>
        public static bool BOOTED = false;
        /// <summary>
        /// The alpha, beta, release and debug flags choose the suffix of the release label built in
        /// the constructor; the debug, alpha and beta flags also feed IsTestMode.
        /// </summary>
        public static bool DEF_DEBUG_MODE = false; // DEBUG
        public static bool DEF_ALPHA_TEST = false; // ALPHA
        public static bool DEF_BETA_TEST = false; // BETA
        public static bool DEF_RELEASE_TEST = false; // RELEASE
        public static bool DEF_TEST_IDH = false;

        /// <summary>
        /// File names inside a build archive folder: copyBuildOutputsToArchive writes the project,
        /// setup tag, firmware tag and debug files under these names, and OpenProjectFromRTU reads
        /// PROJECT_SEAL_FILENAME back.
        /// </summary>
        public static string FWUPDATE_FILENAME = "fwupdt.bin";
        public static string FWSETUP_FILENAME = "fwupdt.tag";
        public static string SETUP_FILENAME = "setup.tag";
        public static string DATA_FILENAME = "data.bin";
        public static string PROJECT_SEAL_FILENAME = "project.seal";
        public static string PROJECT_OUT_FILENAME = "project.out";
        public static string PROJECT_DEBUG_FILENAME = "project.debug";

        #endregion

        #region MEMBERS

        //VARIABLES
        protected EasyProject _EasyProject;

        /// <summary>
        /// Set by DoCommand, RemoveData and the reference methods; cleared by writeToXML and by a
        /// successful LoadXML. Every save prompt in the router checks it.
        /// </summary>
        bool _isModified = false;
        /// <summary>
        /// IsNew or a null DocumentFilePath makes Save, Build and BuildAndSend ask for a file name
        /// instead of writing in place.
        /// </summary>
        bool _isNew = true;
        /// <summary>
        /// Written into the version attribute on save; checkVersionFromXML stores a newer
        /// document's version here and rejects older ones.
        /// </summary>
        int _documentVersion = SEAL.DOC_VER;
        string _releaseLabel;

        /// <summary>
        /// _nextBuildGUID is chosen by searchNextArchiveGUID and copied into _lastBuildGUID only
        /// when BuildAll starts a build; _lastBuildGUID names the archive folder and is saved as
        /// the document's build attribute.
        /// </summary>
        Guid _lastBuildGUID;
        Guid _nextBuildGUID;
        string _documentName;
        DateTime _documentCreationTime;
        string _documentDirectoryPath;
        string _documentFilePath;

        /// <summary>
        /// Both follow the document path: for a document plant.seal in folder D they are
        /// D\plant.out and D\plant.debug. They stay null for an unsaved document, and BuildAll
        /// builds nothing while the output path is null.
        /// </summary>
        string _outputFilePath;
        string _debugFilePath = null;

        /// <summary>
        /// A relative file name; the help button in UserForm opens it only when this is not null.
        /// </summary>
        string _helpFilePath = "seal_en.chm";

        //LOGS
        List<ProjectLog> _applicationLogs;
        /// <summary>
        /// Build and Element log entries wait here until PopulateOutputGridView moves them into
        /// _applicationLogs; entries from all other senders go straight to _applicationLogs.
        /// </summary>
        Queue<ProjectLog> _outputLogs;

        // APPLICATION UI
        WindowManager _winMngr;

        // CONFIG DATA
        ProjectSettings _settings; // PROJECT SETTINGS
        ApplicationModelManager _appModel;
        RtuModelManager _rtuModel;
        PhoneOperatorModelManager _gsmModel;
        DratefenDeviceModelManager _dratefenDeviceModel;


        // GRAPH
        Graph _graphModel = null;

        // DATA POINTS
        PointModelManager _pointModel;

        //MODBUS MASTER
        BusMasterModelManager _busMasterModel;

        //ADMINS
        AdminModelManager _adminModel;

        // CONFIG ITEMS
        ConfigModelManager _configModel;
        List<IConfigCreator> _configFactory;

        // ELEMENTS
        ElementModelManager _elementModel;
        List<IElementCreator> _elementFactory;

        // REFERENCES
        List<ProjectDataReference> _referenceList;

        // DATA
        ImageList _imagelist;
        /// <summary>
        /// Every project data item keyed by its Name; AddData keeps the first item for a name and
        /// only logs a later duplicate. The sorted dictionary hands items out in key order to
        /// initializeData, cleanData and the build.
        /// </summary>
        SortedDictionary<string, IProjectData> _data;

        //UNDO REDO
        List<ProjectUndoContext> _undoStack;
        /// <summary>
        /// Holds snapshots pushed by UndoCommand; each DoCommand clears it, so redo is only
        /// possible right after an unbroken run of undos.
        /// </summary>
        List<ProjectUndoContext> _redoStack;
        /// <summary>
        /// The snapshot whose content is loaded after an undo or redo, or null right after a
        /// command, which tells UndoCommand that the live state has no snapshot yet.
        /// </summary>
        ProjectUndoContext _lastContext;
        /// <summary>
        /// Field initializers run before the constructor body, so both stacks are created with this
        /// capacity; DoCommand trims the undo stack to stay below it.
        /// </summary>
        int MAX_COMMAND_STACK_SIZE = 50;

        #endregion

        #region Properties

        //GUI
        public bool IsEasyProject { get { return _EasyProject != null; } }
        /// <summary>
        /// Null unless the project was constructed in Easy mode; SwitchSealIDE sets it back to
        /// null, which turns IsEasyProject false and makes the file dialogs use the SEAL filter.
        /// </summary>
        public EasyProject EasyProject { get { return _EasyProject; } }

        public bool IsModified { get { return _isModified; } set { _isModified = value; } }
        public bool IsNew { get { return _isNew; } set { _isNew = value; } }

        public String DocumentName { get { return _documentName; } }
        public String DocumentDirectoryPath { get { return _documentDirectoryPath; } }
        public String DocumentFilePath { get { return _documentFilePath; } }

        public String OutputFilePath { get { return _outputFilePath; } }
        public String DebugFilePath { get { return _debugFilePath; } }
        public String HelpFilePath { get { return _helpFilePath; } }

        public Guid LastBuildGUID { get { return _lastBuildGUID; } }
        public DateTime DocumentCreationTime { get { return _documentCreationTime; } }

        /// <summary>
        /// Document name, an underscore, the local time to the second as yyyyMMddHHmmss, then .bak;
        /// two backups taken within the same second share one name and the later one overwrites the
        /// earlier.
        /// </summary>
        public String BackupFilename { get { return _documentName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak"; } }

        public String ReleaseLabel { get { return _releaseLabel; } }

        public WindowManager WindowManager { get { return _winMngr; } }
        public ProjectSettings Settings { get { return _settings; } }
        public RtuModelManager RtuModel { get { return _rtuModel; } }

        public ApplicationModelManager ApplicationModel { get { return _appModel; } }

        public PhoneOperatorModelManager GsmModel { get { return _gsmModel; } }

        public AdminModelManager AdminModel { get { return _adminModel; } }

        public PointModelManager PointModel { get { return _pointModel; } }

        public BusMasterModelManager BusMasterModel { get { return _busMasterModel; } }

        public DratefenDeviceModelManager DratefenDeviceModel { get { return _dratefenDeviceModel; } }

        // CONFIG
        public ConfigModelManager ConfigShelfModel { get { return _configModel; } }

        // ELEMENT
        public ElementModelManager ElementOutlinerModel { get { return _elementModel; } }

        public Graph Graph { get { return _graphModel; } }

        public ImageList DataIcons { get { return _imagelist; } }

        #endregion

        #region Build Manager Routines

        /// <summary>
        /// True when the debug, alpha or beta flag is set.
        /// </summary>
        public static bool IsTestMode() { return DEF_DEBUG_MODE || DEF_ALPHA_TEST || DEF_DEBUG_MODE || DEF_BETA_TEST; }
        public static bool IsDebugging() { return Debugger.IsAttached; }

        // Documents directory
        public static String GetSealDocuments()
        {
            // The user's Documents folder plus a fixed subfolder, ending in a separator so callers
            // append names directly; every workspace path below builds on it.
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dratefen\\SeAL\\";
        }

        public String GetBuildWorkspace()
        {
            return GetSealDocuments() + "Workspace\\";
        }
        public String GetBackupsPath()
        {
            return GetSealDocuments() + "Workspace\\Default\\Backups";
        }
        public String GetBuildArchivePath()
        {
            // Archive folder of the last build; it names a real folder only once BuildAll has
            // copied _nextBuildGUID into _lastBuildGUID and copyBuildOutputsToArchive has created
            // it.
            return GetSealDocuments() + "Workspace\\Default\\Build\\" + _lastBuildGUID.ToString();
        }
        public String GetNextBuildArchivePath()
        {
            // The folder the next build would use; searchNextArchiveGUID keeps drawing GUIDs until
            // this path does not exist.
            return GetSealDocuments() + "Workspace\\Default\\Build\\" + _nextBuildGUID.ToString();
        }
        public String GetRtuArchivePath()
        {
            String directory = null;

            // Returns null when the communication model has no device. Otherwise the path uses the
            // same Build folder layout as GetBuildArchivePath, so a device CFG_GUID equal to a
            // build's GUID maps to that build's archive.
            if (this._rtuModel.Comm.Device != null)
            {
                Guid guid = this._rtuModel.Comm.Device.CFG_GUID;
                directory = GetSealDocuments() + "Workspace\\Default\\Build\\" + _rtuModel.Comm.Device.CFG_GUID.ToString();
            }

            return directory;
        }
        /// <summary>
        /// The folder holding every build archive; ExportWorkspace zips it whole.
        /// </summary>
        public String GetBuildArchiveDirectory()
        {
            return this.GetBuildWorkspace() + "Default\\Build\\";
        }
        public String GetBuildTempDirectory()
        {
            // Staging folder that PrepareImportWorkspace empties and extracts an archive into.
            return this.GetBuildWorkspace() + "Default\\tmp\\";
        }

        #endregion

        #region Constructor Destructor

		/// <summary>
		/// Costructor for a new empty Project
		/// </summary>
		/// <param name="winMngr">UI Delegate</param>
		/// <param name="imagelist">Icons</param>
		public ProjectManager(WindowManager winMngr, ImageList imagelist, bool IsEasy = false)
        {
            // A fresh manager starts as an unsaved, unmodified document named NewProject with no
            // file, output or debug path.
            _isNew = true;
            _isModified = false;
            _documentName = "NewProject";
            _documentFilePath = null;
            _outputFilePath = null;
            _debugFilePath = null;

            _documentCreationTime = DateTime.Now;
            _lastBuildGUID = new Guid();
            _nextBuildGUID = new Guid();
            _documentVersion = SEAL.DOC_VER;

            _settings = new ProjectSettings(this);
            _imagelist = imagelist;

            _applicationLogs = new List<ProjectLog>();
            _outputLogs = new Queue<ProjectLog>();

            _undoStack = new List<ProjectUndoContext>(MAX_COMMAND_STACK_SIZE);
            _redoStack = new List<ProjectUndoContext>(MAX_COMMAND_STACK_SIZE);

            _winMngr = winMngr;
            // Uploader Infos
            _pointModel = new PointModelManager(this);
            // The RTU, GSM and device model files are read from a models folder beside the
            // executable. The RTU model must be loaded before generateElements, which asks it for
            // its condition, point, function and action lists.
            _rtuModel = new RtuModelManager(this);
            _rtuModel.LoadModelXml(Application.StartupPath + "\\models\\rtu.model");

            _gsmModel = new PhoneOperatorModelManager(this);
            _gsmModel.LoadModelXml(Application.StartupPath + "\\models\\gsm.model");

            _dratefenDeviceModel = new DratefenDeviceModelManager(this);
            _dratefenDeviceModel.LoadModelXml(Application.StartupPath + "\\models\\zbus.model");

            _data = new SortedDictionary<string, IProjectData>();
            _referenceList = new List<ProjectDataReference>();

            _configModel = new ConfigModelManager(this);
            _configFactory = new List<IConfigCreator>();
            _elementModel = new ElementModelManager(this);
            _elementFactory = new List<IElementCreator>();
            _adminModel = new AdminModelManager(this);
            _busMasterModel = new BusMasterModelManager(this);
            _appModel = new ApplicationModelManager(this); 

            System.Reflection.Assembly assember = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName aname = assember.GetName();
            Version ver = aname.Version;

            StringBuilder sb = new StringBuilder();
            sb.Append("BraroVan [LEGACY]");
            SelectorThread.UdpateStatusText("Models loaded.");

            #region DEBUG SEAL
            // Only the first set flag among alpha, beta and release picks the form; with none set
            // the plain v form is used.
            if (DEF_ALPHA_TEST)
            {
                sb.Append(" x" + ver.Major.ToString() + "." + ver.Minor.ToString() + " A" + ver.Build.ToString() + "." + ver.Revision.ToString());
            }
            else if (DEF_BETA_TEST)
            {
                sb.Append(" x" + ver.Major.ToString() + "." + ver.Minor.ToString() + " B" + ver.Build.ToString() + "." + ver.Revision.ToString());
            }
            else if (DEF_RELEASE_TEST)
            {
                sb.Append(" x" + ver.Major.ToString() + "." + ver.Minor.ToString() + " C" + ver.Build.ToString() + "." + ver.Revision.ToString());
            }
            else
            {
                sb.Append(" v" + ver.Major.ToString() + "." + ver.Minor.ToString() + "." + ver.Build.ToString() + "." + ver.Revision.ToString());
            }

            if (DEF_DEBUG_MODE)
            {
                sb.Append(" DEBUG");
            }
            #endregion 
            // set app state
            if (IsEasy)
            {
                SelectorThread.UdpateStatusText("Easy loading...");
                _EasyProject = new EasyProject(this);
                _releaseLabel = sb.ToString() + " - "+_EasyProject.AppName + " " + _EasyProject.Version;
            
            } // app state

            // This label is shown in the window title through SetProjectName and reused by every
            // later SetProjectName call in this class.
            _releaseLabel = sb.ToString();
            _winMngr.SetProjectName(_documentName, _releaseLabel);
            AddLog(ProjectLogLevel.Info, ProjectLogSender.Application, "BraroVan [LEGACY]" + _releaseLabel + " Start");

            SelectorThread.UdpateStatusText("Configs loading...");

            // Pad types must exist before createPadCapabilities, which links capabilities to them
            // by ID; the config and element groups are set up before generateElements registers
            // its creators.
            createConfigGroups();
            
            generateConfigs();

            SelectorThread.UdpateStatusText("Data loading...");
            createPadTypes();
            createPadCapabilities();
            createElementGroups();

            generateElements();

            // Initializes whatever data is registered so far, then the first Graph is created and
            // the graph panel is opened.
            initializeData();
            SelectorThread.UdpateStatusText("Inzialized data.");
            _graphModel = new Graph(this);

            _winMngr.ShowGraphPanelForm(this); // open graph

            _winMngr.CustomPanelLayout();

            // A SEAL start shows the graph editor; an Easy start hides it, hands the window
            // manager to the Easy environment and lets the Easy project create its times once the
            // graph panel exists.
            if (!IsEasy)
            {
                SelectorThread.UdpateStatusText("Starting SEAL...");
                ShowSealIDE(true);
            }
            else
            {
                ShowSealIDE(false);
                SelectorThread.UdpateStatusText("Starting Wizard...");
                _winMngr.UpdateEasyEnv(this,winMngr);
                _EasyProject.CreateTimes(); // i need graph after graph open

            }

            SelectorThread.UdpateStatusText("Graph loaded.");
        }

        #endregion

        #region ACTIONS
        /// <summary>
        /// UNDO
        /// </summary>
        public void DoCommand()
        {
            // Snapshots the project as it is before the caller changes it, so UndoCommand can
            // return to this state. Callers such as UserForm call it first and only then edit the
            // models.
            if (_undoStack != null && _redoStack != null)
            {
                IsModified = true;

                // writeContextToXML leaves out SETTINGS and the root attributes, so undo and redo
                // never change the project settings.
                XmlDocument xml = new XmlDocument();
                writeContextToXML(xml);

                ProjectUndoContext projectContext = new ProjectUndoContext(xml);
                _undoStack.Add(projectContext);
                // After a new command the live state has no snapshot; UndoCommand sees the null
                // and first snapshots the live state onto the redo stack.
                _lastContext = null;

                if (_redoStack.Count > 0)
                {
                    _redoStack.Clear();
                }

                // Max Commands stack size
                if (_undoStack.Count >= MAX_COMMAND_STACK_SIZE)
                {
                    // The check runs after the add: when the 50th snapshot arrives the count
                    // reaches 50 and the oldest is dropped, leaving 49, so at most 49 steps can be
                    // undone.
                    _undoStack.RemoveAt(0);
                }
            }
        }
        /// <summary>
        /// UNDO
        /// </summary>
        public void DoCommand(string msg)
        {
            // Same steps as DoCommand(), but the snapshot also stores msg; UserForm passes the
            // command name followed by the user label.
            if (_undoStack != null && _redoStack != null)
            {
                IsModified = true;

                XmlDocument xml = new XmlDocument();
                writeContextToXML(xml);

                ProjectUndoContext projectContext = new ProjectUndoContext(xml, msg);
                _undoStack.Add(projectContext);
                _lastContext = null;

                if (_redoStack.Count > 0)
                {
                    _redoStack.Clear();
                }

                // Max Commnads stack size
                if (_undoStack.Count >= MAX_COMMAND_STACK_SIZE)
                {
                    _undoStack.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Restores the newest undo snapshot. The first undo after a command also saves the live
        /// state onto the redo stack so RedoCommand can return to it; later undos push the snapshot
        /// that was loaded before. Example: commands A and B push S0 and S1; a first undo pushes
        /// the live state L to redo and loads S1; a second undo pushes S1 to redo and loads S0.
        /// </summary>
        public void UndoCommand()
        {
            if (_undoStack != null && _redoStack != null)
            {
                if (_undoStack.Count > 0)
                {
                    bool done = true;

                    ProjectUndoContext toUndo = _undoStack[_undoStack.Count - 1];

                    // Snapshots flagged for confirmation ask first; answering No leaves both
                    // stacks and the project as they are.
                    if (toUndo.IsToConfirmUndo)
                    {
                        done = (DialogResult.Yes == MessageBox.Show(Resources.ConfirmUndo + "  " + toUndo.ConfirmMessage + "?", DocumentName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation));
                    }

                    if (done)
                    {
                        // The new Graph is filled while the old one is cleaned, and replaces
                        // _graphModel only after it has been read and bound to the window manager.
                        Graph graph = new Graph(this);

                        if (_lastContext == null)
                        {
                            XmlDocument xml = new XmlDocument();
                            writeContextToXML(xml);

                            ProjectUndoContext projectContext = new ProjectUndoContext(xml);
                            _redoStack.Add(projectContext);

                            _lastContext = toUndo;
                        }
                        else
                        {
                            _redoStack.Add(_lastContext);
                            _lastContext = toUndo;
                        }
                        _undoStack.RemoveAt(_undoStack.Count - 1);

                        if (_graphModel != null)
                        {
                            _graphModel.Clean();
                        }

                        // The same reset that LoadXML does: element creator instances, admins,
                        // points, bus master and application model are emptied so the snapshot is
                        // read into cleared models.
                        cleanElements();
                        _adminModel.ResetToDefaults();
                        _pointModel.Clean();
                        _busMasterModel.Clean();
                        _appModel.ResetDefaults();

                        // The snapshot has no SETTINGS and no root attributes, so settings,
                        // document version, creation time and build GUID keep their live values.
                        readFromXML(graph, _lastContext.Context);

                        _winMngr.BindToGraph(graph);

                        _graphModel = graph;
                        initializeData();

                        _winMngr.UpdateGraphExplorerLayout();
                        _winMngr.UpdateMenuState();

                        _busMasterModel.UpdateTreeView();
                    }
                }
            }
        }

        /// <summary>
        /// Moves forward one step: the snapshot currently loaded goes back onto the undo stack and
        /// the newest redo snapshot is loaded. Continuing the UndoCommand example, a redo pushes S0
        /// to undo and loads S1; a second redo pushes S1 and loads L.
        /// </summary>
        public void RedoCommand()
        {
            if (_undoStack != null && _redoStack != null)
            {
                if (_redoStack.Count > 0)
                {
                    bool done = true;

                    // The confirmation question uses the snapshot currently loaded, not the one
                    // about to be loaded.
                    if ((_lastContext != null) && _lastContext.IsToConfirmRedo)
                    {
                        done = (DialogResult.Yes == MessageBox.Show(Resources.ConfirmRedo + "  " + _lastContext.ConfirmMessage + "?", DocumentName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation));
                    }

                    if (done)
                    {
                        Graph graph = new Graph(this);

                        // Skipped when _lastContext is null, as it is right after DoCommand, which
                        // also empties the redo stack.
                        if (_lastContext != null)
                        {
                            _undoStack.Add(_lastContext);
                        }

                        _lastContext = _redoStack[_redoStack.Count - 1];
                        _redoStack.RemoveAt(_redoStack.Count - 1);

                        if (_graphModel != null)
                        {
                            _graphModel.Clean();
                        }

                        cleanElements();
                        _adminModel.ResetToDefaults();
                        _pointModel.Clean();
                        _busMasterModel.Clean();
                        _appModel.ResetDefaults();

                        readFromXML(graph, _lastContext.Context);

                        _winMngr.BindToGraph(graph);

                        _graphModel = graph;
                        initializeData();

                        _winMngr.UpdateGraphExplorerLayout();
                        _winMngr.UpdateMenuState();

                        _busMasterModel.UpdateTreeView();
                    }
                }
            }
        }

        #endregion

        #region LOGS
		/// <summary>
		/// Stores an entry without a sender name; nothing is stored when message is null. Build and
		/// Element entries go to the output queue, all others to the application list.
		/// </summary>
		public void AddLog(ProjectLogLevel level, ProjectLogSender sender, string message)
        {
            if ((_outputLogs != null) && (message != null))
            {
                ProjectLog projectlog = new ProjectLog(level, sender, null, message);

                // add to output queue
                if ((sender == ProjectLogSender.Build) || (sender == ProjectLogSender.Element))
                {
                    _outputLogs.Enqueue(projectlog);
                }
                else
                {
                    _applicationLogs.Add(projectlog);
                }
            }
        }
        /// <summary>
        /// Add a log message
        /// </summary>
        /// <param name="level">DEBUG, INFO, WARNING, ERROR, CRITICAL</param>
        /// <param name="sender">APPLICATION, PROJECT, BUILD</param>
        /// <param name="message">Message</param>
        /// <param name="sendername">label of the custom sender</param>
        public void AddLog(ProjectLogLevel level, ProjectLogSender sender, string message, string sendername)
        {
            if ((_outputLogs != null) && (message != null))
            {
                ProjectLog projectlog = new ProjectLog(level, sender, sendername, message);

                // add to output queue
                if ((sender == ProjectLogSender.Build) || (sender == ProjectLogSender.Element))
                {
                    _outputLogs.Enqueue(projectlog);
                }
                else
                {
                    _applicationLogs.Add(projectlog);
                }
            }
        }
        /// <summary>
        /// Save Log to File
        /// </summary>
        /// <param name="filename">path of the log file</param>
        public void SaveLogsToFile(string filename)
        {
            // Writes only _applicationLogs, one entry per line, replacing any existing file; Build
            // and Element entries still waiting in the output queue are not written.
            StreamWriter sw = new StreamWriter(filename);

            if (sw != null && _applicationLogs != null)
            {
                foreach (ProjectLog log in _applicationLogs)
                {
                    if (log != null)
                    {
                        sw.WriteLine(log.ToString());
                    }
                }
            }
            sw.Close();
        }

        /// <summary>
        /// Populate a TextBox with Logs
        /// </summary>
        /// <param name="textbox">TextBox</param>
        public void AppendLogToTextBox(TextBox textbox)
        {
            if ((textbox != null) && (_applicationLogs != null))
            {
                foreach (ProjectLog log in _applicationLogs)
                {
                    if (log != null)
                    {
                        textbox.AppendText(log.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Populate a DataGridView with Logs
        /// </summary>
        /// <param name="gridview">DataGridView</param>
        public void PopulateLogGridView(DataGridView gridview)
        {
            if ((_applicationLogs != null) && (gridview != null))
            {
                foreach (ProjectLog log in _applicationLogs)
                {
                    if (log != null)
                    {
                        log.AddToGridView(gridview, false);
                    }
                }
            }
        }

        /// <summary>
        /// Empty OutputQueue into LogList and to GridView ( rebild gridview before)
        /// </summary>
        /// <param name="gridview">GridView</param>
        public void PopulateOutputGridView(DataGridView gridview)
        {
            // Drains the whole queue: each entry joins _applicationLogs and is added to the grid,
            // so it is shown once and is afterwards part of SaveLogsToFile and the application
            // grid.
            if ((_outputLogs != null) && (gridview != null))
            {
                while (_outputLogs.Count > 0)
                {
                    ProjectLog projectlog = _outputLogs.Dequeue();

                    if (projectlog != null)
                    {
                        _applicationLogs.Add(projectlog);

                        projectlog.AddToGridView(gridview, true);
                    }
                }
            }
        }

        #endregion

        #region RTU COMMUNICATION
        /// <summary>
        /// Open Send Project UI
        /// </summary>
        public void OpenConnectionToDevice()
        {
            // In Easy mode the Easy view refreshes its connection state after ShowConnectionForm.
            _winMngr.ShowConnectionForm(this);

            if (IsEasyProject) { _winMngr.EasyMain.UpdateConnection(); }
        }

        /// <summary>
        /// Uploads only after a successful BuildAll, passing the Yes or No answer to the erase-log
        /// question as a bool. A failed build returns false without asking.
        /// </summary>
        public bool GenerateSend()
        {
            // build
            if (BuildAll())
            {
                // send
                _rtuModel.Comm.StartConfigUpload(
                    MessageBox.Show(Resources.RtuSetupUploadEraseLogMessage, DocumentName, MessageBoxButtons.YesNo) == DialogResult.Yes
                    );

                return true;
            }
            // Build Error
            return false;
        }

        #endregion

        #region ACTIONS
        public void GenerateNextGUID()
        {
            _nextBuildGUID = Guid.NewGuid();
        }

        /// <summary>
        /// Returns true only when ProjectBuild.BuildAll succeeds. An Easy project builds its own
        /// part first and, on failure, opens the output panel and stops. With no data, or with no
        /// output path as for an unsaved document, nothing is built and false is returned.
        /// </summary>
        public bool BuildAll()
        {
            bool built = false;
            bool c_success = true;

            if (EasyProject != null)
            {
                c_success = EasyProject.Build();

                if (!c_success) { _winMngr.ShowOutputPanelForm(this, false); }
            }

            if (c_success)
            {
                if (_data != null && _data.Count > 0 && _outputFilePath != null)
                {
                    // The GUID chosen by searchNextArchiveGUID becomes the last build GUID before
                    // building, so the document saved afterwards and GetBuildArchivePath name the
                    // same folder.
                    _lastBuildGUID = _nextBuildGUID;

                    ProjectBuild manager = new ProjectBuild(this, _rtuModel);

                    built = manager.BuildAll(_data, _outputFilePath);

                    // The tag CSV is exported only with the build-debug setting on and a debug
                    // path set, which needs a saved document.
                    if (_settings.IsBuildDebug && _debugFilePath != null)
                    {
                        manager.ExportTagsCSV(_debugFilePath);
                    }

                    // The ProjectBuild is removed whether or not the build succeeded.
                    manager.Remove();
                }
            }
            return built;
        }
        #endregion 

        #region FACTORY

        #region Element Control Blocks

        /// <summary>
        /// Returns null for a null name or a missing element model; otherwise whatever the element
        /// model returns for the name.
        /// </summary>
        public Element FindElementType(string name)
        {
            if (name != null && _elementModel != null)
            {
                return _elementModel.GetElementType(name);
            }
            return null;
        }

        public void AddElementCreator(IElementCreator creator)
        {
            if (_elementFactory != null)
            {
                _elementFactory.Add(creator);
            }
        }

        public void RemoveElementCreator(IElementCreator creator)
        {
            if (_elementFactory != null)
            {
                if (_elementFactory.Contains(creator))
                {
                    _elementFactory.Remove(creator);
                }
            }
        }

        public void AddDynamicElementType(Element element, String groupname)
        {
            _elementModel.AddDynamicElementType(element, groupname);
        }

        /// <summary>
        /// The graph drops the element type before the element model does.
        /// </summary>
        public void RemoveDynamicElementType(Element element)
        {
            _graphModel.RemoveDynamicElementType(element);
            _elementModel.RemoveDynamicElementType(element);
        }
        #endregion

        #region Element Pad Types and Pad Capabilities
        public PadType FindPadType(string name)
        {
            if (name != null && _elementModel != null)
            {
                return _elementModel.GetPadType(name);
            }
            return null;
        }
        #endregion

        #region Graph Node

        public GraphNode FindGraphNode(string name)
        {
            if (name != null && _graphModel != null)
            {
                return _graphModel.GetNode(name);
            }
            return null;
        }

        public IProjectData FindGraphNodeData(string name)
        {
            if (name != null && _graphModel != null)
            {
                return _graphModel.GetNodeData(name);
            }
            return null;
        }
        #endregion

        #region Config Shelf
        public ShelfItem FindShelfItem(string name)
        {
            if (name != null && _graphModel != null)
            {
                return _configModel.GetItem(name);
            }
            return null;
        }

        public IProjectData FindShelfItemData(string name)
        {
            if (name != null && _graphModel != null)
            {
                return _configModel.GetItemData(name);
            }
            return null;
        }
        #endregion

        #region Element and Config Data

        /// <summary>
        /// True when no data item has this label. It compares Label, not the Name key, so it scans
        /// every item; it returns false once Remove has set _data to null.
        /// </summary>
        public bool IsNotAssignedDataLabel(string label)
        {
            bool unassigned = true;
            if (_data != null)
            {
                foreach (IProjectData data in _data.Values)
                {
                    if (data.Label == label)
                    {
                        unassigned = false;
                        break;
                    }
                }

            }
            else
            {
                unassigned = false;
            }
            return unassigned;
        }

        /// <summary>
        /// Keys on Name: a second item with an existing name is not added and only a debug log
        /// records it. A null item is ignored.
        /// </summary>
        public void AddData(IProjectData data)
        {
            if (data != null)
            {
                if (!_data.ContainsKey(data.Name))
                {
                    _data.Add(data.Name, data);
                }
                else
                {
                    AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, data.Name + " Duplicate Definition");
                }
            }
        }
        
        /// <summary>
        /// Returns null for a null or unknown name, and after Remove has set _data to null.
        /// </summary>
        public IProjectData GetData(string name)
        {
            if (name != null && _data != null && _data.ContainsKey(name))
            {
                return _data[name];
            }

            return null;
        }

        /// <summary>
        /// Removes every reference that contains the item, then drops the item from _data and marks
        /// the project modified. An unknown name only writes a debug log.
        /// </summary>
        public void RemoveData(IProjectData data)
        {
            if (data != null)
            {
                if (_data.ContainsKey(data.Name))
                {
                    IsModified = true;
                    if (_referenceList != null)
                    {
                        // Iterating a copy keeps the loop valid even if removing a reference
                        // changes _referenceList.
                        ProjectDataReference[] refs = new ProjectDataReference[_referenceList.Count];
                        _referenceList.CopyTo(refs, 0);

                        foreach (ProjectDataReference reference in refs)
                        {
                            if (reference.Contains(data))
                            {
                                reference.Remove();
                            }
                        }
                    }
                    _data.Remove(data.Name);
                }
                else
                {
                    AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, data.Name + " Unknown Data");
                }
            }
        }

        public bool IsLabelUnique(string label)
        {
            return true;
        }

        #region References
        /// <summary>
        /// References are unique by Name: a second one with the same name is ignored and leaves
        /// IsModified as it was.
        /// </summary>
        public void AddReference(ProjectDataReference reference)
        {
            if (_referenceList != null && reference != null)
            {
                bool found = false;
                foreach (ProjectDataReference data in _referenceList)
                {
                    if (data.Name == reference.Name)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    IsModified = true;
                    _referenceList.Add(reference);
                }
            }
        }

        /// <summary>
        /// Marks the project modified even when the reference was not in the list.
        /// </summary>
        public void RemoveReference(ProjectDataReference reference)
        {
            if (_referenceList != null && reference != null)
            {
                IsModified = true;
                _referenceList.Remove(reference);
            }
        }

        /// <summary>
        /// Returns a copy, or null when there are no references rather than an empty array, so
        /// callers must check for null.
        /// </summary>
        public ProjectDataReference[] GetReferences()
        {
            if (_referenceList != null)
            {
                if (_referenceList.Count > 0)
                {
                    ProjectDataReference[] references = new ProjectDataReference[_referenceList.Count];
                    _referenceList.CopyTo(references, 0);
                    return references;
                }
            }
            return null;
        }
        #endregion 

        #endregion

        #endregion

        #region DATA

        /// <summary>
        /// Calls Init on each data item that has Params, then sets up the application model's fast
        /// commands. The constructor, LoadXML, undo, redo and New call it once the data and Graph
        /// are in place.
        /// </summary>
        private void initializeData()
        {
            if (_data != null)
            {
                foreach (IProjectData data in _data.Values)
                {
                    if (data != null && data.Params != null)
                    {
                        data.Init();
                    }
                }
                _appModel.InitializeFastCommands();
            }
        }

        /// <summary>
        /// Calls Clean on every item; New follows it with initializeData.
        /// </summary>
        private void cleanData()
        {
            if (_data != null)
            {
                foreach (IProjectData data in _data.Values)
                {
                    data.Clean();
                }
            }
        }

        /// <summary>
        /// Remove IProjectData and references
        /// </summary>
        public void Remove()
        {
            // Removes each data item and then sets _data to null; afterwards GetData returns null
            // and IsNotAssignedDataLabel returns false.
            if (_data != null)
            {
                foreach (IProjectData data in _data.Values)
                {
                    data.Remove();
                }
                _data.Clear();
                _data = null;
            }
        }
        #endregion

        #region CONFIGS
        /// <summary>
        /// Populate Configs Shelf
        /// </summary>
        private void createConfigGroups()
        {
            // Config shelf groups, each given an ID, a short label and a description.
            _configModel.AddItemGroup("CFG.AIN", "AIN", "Analog Inputs");
            _configModel.AddItemGroup("CFG.DIN", "DIN", "Digital Inputs");
            _configModel.AddItemGroup("CFG.DOUT", "DOUT", "Digital Outputs");
        }

        /// <summary>
        /// Populate Configs Shelf
        /// </summary>
        private void generateConfigs()
        {
            // Config creators; constructing each with this manager and keeping it in
            // _configFactory is all this method does.
            _configFactory.Add(new ConfigBusCreator(this));
            _configFactory.Add(new ConfigLogCreator(this));
            _configFactory.Add(new ConfigApplicationCreator(this));
            _configFactory.Add(new ConfigSysCreator(this));
            _configFactory.Add(new ConfigAinCreator(this));
            _configFactory.Add(new ConfigDinCreator(this));
            _configFactory.Add(new ConfigDoutCreator(this));
        }
        #endregion 

        #region FACTORY ROUTINES

        #region PAD TYPES AND CAPABILITIES
        /// <summary>
        /// Pad type IDs that createPadCapabilities refers to, so this must run first.
        /// </summary>
        private void createPadTypes()
        {
            _elementModel.AddPadType("VAR", "Variable", "Variable Pad Type");
            _elementModel.AddPadType("CND", "Condition", "Condition Pad Type");
            _elementModel.AddPadType("ACT", "Action", "Action Pad Type");
            _elementModel.AddPadType("MSG", "Message", "Notify Message Pad Type");
        }

        private void createPadCapabilities()
        {
            // Each capability is created and then given the pad types it accepts by ID. CAP.OP
            // accepts two types, ACT and MSG, while each other capability accepts one.
            _elementModel.AddPadCapabilities("CAP.VAR", "Variable", "Variable Pad Capability");
            _elementModel.AddPadTypeToPadCapabilities("VAR", "CAP.VAR");

            _elementModel.AddPadCapabilities("CAP.CND", "Condition", "Event Condition Pad Capability");
            _elementModel.AddPadTypeToPadCapabilities("CND", "CAP.CND");

            _elementModel.AddPadCapabilities("CAP.ACT", "Action", "Action");
            _elementModel.AddPadTypeToPadCapabilities("ACT", "CAP.ACT");


            _elementModel.AddPadCapabilities("CAP.MSG", "Action", "Action");
            _elementModel.AddPadTypeToPadCapabilities("MSG", "CAP.MSG");

            _elementModel.AddPadCapabilities("CAP.OP", "Event Operator", "Event Operator Action and Notify Pad Capability");
            _elementModel.AddPadTypeToPadCapabilities("ACT", "CAP.OP");
            _elementModel.AddPadTypeToPadCapabilities("MSG", "CAP.OP");
        }
        #endregion 



        /// <summary>
        /// Element groups form a tree: a fourth argument names the parent group ID, and each parent
        /// is added before its children. For example BLK.MBUS.IN.CTRL sits under CFG.MBUS, which
        /// sits under BLK.VAR.
        /// </summary>
        private void createElementGroups()
        {
            _elementModel.AddElementGroup("BLK.CND", "Events", "Event Conditions");
            _elementModel.AddElementGroup("BLK.CND.CFG.SYS", "SYS", "System", "BLK.CND");
            _elementModel.AddElementGroup("BLK.CND.CFG.AIN.1", "AIN1", "Analog Input 1", "BLK.CND");
            _elementModel.AddElementGroup("BLK.CND.CFG.AIN.2", "AIN2", "Analog Input 2", "BLK.CND");
            _elementModel.AddElementGroup("BLK.CND.CFG.DIN.1", "DIN1", "Digital Input 1", "BLK.CND");
            _elementModel.AddElementGroup("BLK.CND.CFG.DIN.2", "DIN2", "Digital Input 2", "BLK.CND");
            _elementModel.AddElementGroup("BLK.CND.CFG.DIN.3", "DIN3", "Digital Input 3", "BLK.CND");
            _elementModel.AddElementGroup("BLK.CND.CFG.DIN.4", "DIN4", "Digital Input 4", "BLK.CND");
            _elementModel.AddElementGroup("BLK.CND.CFG.DOUT.1", "DOUT1", "Digital Output 1", "BLK.CND");
            _elementModel.AddElementGroup("BLK.CND.CFG.DOUT.2", "DOUT2", "Digital Output 2", "BLK.CND");
            _elementModel.AddElementGroup("BLK.CND.CFG.RTC", "RTC", "Real Time Clock", "BLK.CND");

            _elementModel.AddElementGroup("BLK.VAR", "Variables", "Data Points");
            _elementModel.AddElementGroup("BLK.VAR.CFG.SYS", "SYS", "System", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.VAR.CFG.AIN.1", "AIN1", "Analog Input 1", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.VAR.CFG.AIN.2", "AIN2", "Analog Input 2", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.VAR.CFG.DIN.1", "DIN1", "Digital Input 1", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.VAR.CFG.DIN.2", "DIN2", "Digital Input 2", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.VAR.CFG.DIN.3", "DIN3", "Digital Input 3", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.VAR.CFG.DIN.4", "DIN4", "Digital Input 4", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.VAR.CFG.DOUT.1", "DOUT1", "Digital Output 1", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.VAR.CFG.DOUT.2", "DOUT2", "Digital Output 2", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.VAR.CFG.GSM", "GSM", "Modem GSM", "BLK.VAR");
            _elementModel.AddElementGroup("CFG.MBUS", "MODBUS", "Master Modbus Data Points", "BLK.VAR");
            _elementModel.AddElementGroup("BLK.MBUS.IN.CTRL", "IN", "Input Modbus Data Points", "CFG.MBUS");

            _elementModel.AddElementGroup("BLK.MBUS.CTRL.OUT", "OUT", "Output Modbus Data Points", "CFG.MBUS");
            
            

            _elementModel.AddElementGroup("BLK.FUN", "Functions", "Variables Process Functions");


            _elementModel.AddElementGroup("BLK.CTRL", "Controls", "Event and Bus Controls");
            _elementModel.AddElementGroup("BLK.ACT", "Actions", "Timers and Events Actions");
            _elementModel.AddElementGroup("BLK.ACT.CFG.DOUTS", "DOUTS", "Digital Outputs", "BLK.ACT");
            _elementModel.AddElementGroup("BLK.ACT.CFG.DOUT.1", "DOUT1", "Digital Output 1", "BLK.ACT");
            _elementModel.AddElementGroup("BLK.ACT.CFG.DOUT.2", "DOUT2", "Digital Output 2", "BLK.ACT");
            _elementModel.AddElementGroup("BLK.ACT.VAR", "MODBUS", "Master Modbus Data Points", "BLK.ACT");


        }

        /// <summary>
        /// Registers element creators from the RTU model: IO conditions and IO points only when
        /// static, every process function and static action, the fixed control and message
        /// creators, and one point-action creator for each RtuActionPointFunction value.
        /// </summary>
        private void generateElements()
        {
            //CND blocks
            RtuCondition[] iocondition = _rtuModel.GetIOConditionList();

            if (iocondition != null)
            {
                foreach (RtuCondition condition in iocondition)
                {
                    if (condition.IsStatic) { _elementFactory.Add(new ElementIOConditionCreator(this, condition)); }
                }
            }



            //var_blocks
            RtuPoint[] iopoint = _rtuModel.GetPointList();

            if (iopoint != null)
            {
                foreach (RtuPoint point in iopoint)
                {
                    if (point.IsStatic) { _elementFactory.Add(new ElementIOPointCreator(this, point)); }
                }
            }

            //VAR EVENT Controls blocks
            RtuProcessFunction[] functions = _rtuModel.GetProcessFunctionList();

            if (functions != null)
            {
                foreach (RtuProcessFunction function in functions)
                {
                    _elementFactory.Add(new ElementProcessControlCreator(this, function));
                }
            }
            _elementFactory.Add(new ElementEventControlCreator(this));
            _elementFactory.Add(new ElementEventMessageCreator(this));

            _elementFactory.Add(new ElementCalendarControlCreator(this));
            _elementFactory.Add(new ElementTriggerControlCreator(this));
            _elementFactory.Add(new ElementTimerControlCreator(this));


            //ACT blocks
            RtuAction[] actions = _rtuModel.GetStaticActionList();

            if (actions != null)
            {
                foreach (RtuAction action in actions)
                {
                    _elementFactory.Add(new ElementStaticActionCreator(this, action));
                }
            }
            foreach (RtuActionPointFunction function in Enum.GetValues(typeof(RtuActionPointFunction)))
            {
                _elementFactory.Add(new ElementPointActionCreator(this, function));
            }


        }

        /// <summary>
        /// Resets the instance state of each creator type that generateElements registers. LoadXML,
        /// New, UndoCommand and RedoCommand call it before reading in or clearing content.
        /// </summary>
        private void cleanElements()
        {
            ElementIOConditionCreator.ResetInstances();
            ElementIOPointCreator.ResetInstances();

            ElementProcessControlCreator.ResetInstances();
            ElementEventControlCreator.ResetInstances();
            ElementEventMessageCreator.ResetInstances();
            ElementCalendarControlCreator.ResetInstances();
            ElementTriggerControlCreator.ResetInstances();
            ElementTimerControlCreator.ResetInstances();

            ElementStaticActionCreator.ResetInstances();
            ElementPointActionCreator.ResetInstances();
        }
        #endregion
        
        #region FILE

        #region References
        /// <summary>
        /// Each XREF element anywhere below the node becomes a reference; one that is not assigned
        /// is logged at debug level and removed instead of kept.
        /// </summary>
        public void readRelationsFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlElement element = xml as XmlElement;
                XmlNodeList nodes = element.GetElementsByTagName("XREF");

                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        ProjectDataReference reference = new ProjectDataReference(this, node);

                        if (reference.IsAssigned)
                        {
                            _referenceList.Add(reference);
                        }
                        else
                        {
                            AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, node.ToString());

                            reference.Remove();
                        }
                    }
                }
            }
        }

        #endregion

        #region Load Project

        /// <summary>
        /// Returns 0 for a usable document, 1 when its version is older than SEAL.DOC_VER, and -1
        /// when no SEAL element exists. A missing or unparseable version passes and leaves
        /// _documentVersion unchanged; a newer version is accepted and stored.
        /// </summary>
        private int checkVersionFromXML(XmlDocument xdoc)
        {
            if (xdoc != null)
            {
                XmlNodeList nodes = xdoc.GetElementsByTagName("SEAL");

                // nodes[0] is null on an empty list, which covers a document that failed to load.
                if (nodes != null && nodes[0] != null)
                {
                    XmlAttribute attribute;

                    XmlElement rootelement = nodes[0] as XmlElement;

                    attribute = rootelement.Attributes["version"];

                    int version;

                    if (attribute != null && attribute.Value != null && int.TryParse(attribute.Value, out version))
                    {
                        // Example, if SEAL.DOC_VER were 5: version 4 returns 1 with nothing else
                        // read, while 5 or 6 is stored and the creation and build attributes are
                        // then read.
                        if (version < SEAL.DOC_VER)
                        {
                            return 1;
                        }
                        else
                        {
                            _documentVersion = version;
                        }
                    }

                    attribute = rootelement.Attributes["creation"];

                    DateTime creationTime;

                    // The creation time is parsed back from the text writeToXML wrote with
                    // ToString; if parsing fails, the creation time already held is kept.
                    if (attribute != null && attribute.Value != null && DateTime.TryParse(attribute.Value, out creationTime))
                    {
                        _documentCreationTime = creationTime;
                    }

                    attribute = rootelement.Attributes["build"];

                    // A build attribute that does not parse resets the last build GUID; a missing
                    // attribute keeps the current value.
                    if (attribute != null && attribute.Value != null)
                    {
                        Guid buildGUID = new Guid();

                        if (Guid.TryParse(attribute.Value, out buildGUID))
                        {
                            _lastBuildGUID = buildGUID;
                        }
                        else
                        {
                            _lastBuildGUID = new Guid();
                        }
                    }

                    return 0;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads each section from the first element with its tag, in the order SETTINGS, ADMIN,
        /// POINTS, MBUS, CONFIG, GRAPH, XREFS; an absent section leaves that model as it is. Undo
        /// snapshots carry no SETTINGS, so settings are read only from saved documents.
        /// </summary>
        private void readFromXML(Graph graph, XmlDocument xdoc)
        {
            if (graph != null && xdoc != null)
            {
                XmlNodeList nodes;



                if (_settings != null)
                {
                    nodes = xdoc.GetElementsByTagName("SETTINGS");

                    if (nodes != null && nodes[0] != null)
                    {
                        _settings.ReadFromXml(nodes[0]);
                    }
                }

                if (_adminModel != null)
                {
                    nodes = xdoc.GetElementsByTagName("ADMIN");

                    if (nodes != null && nodes[0] != null)
                    {
                        _adminModel.ReadFromXml(nodes[0]);
                    }
                }
                
                if (_pointModel != null)
                {
                    nodes = xdoc.GetElementsByTagName("POINTS");

                    if (nodes != null && nodes[0] != null)
                    {
                        _pointModel.ReadFromXml(nodes[0]);
                    }
                }

                if (_busMasterModel != null)
                {
                    nodes = xdoc.GetElementsByTagName("MBUS");

                    if (nodes != null && nodes[0] != null)
                    {
                        _busMasterModel.ReadFromXml(nodes[0]);

                    }
                }

                if (_configModel != null)
                {
                    nodes = xdoc.GetElementsByTagName("CONFIG");

                    if (nodes != null && nodes[0] != null)
                    {
                        _configModel.ReadFromXml(nodes[0]);
                    }
                }

                nodes = xdoc.GetElementsByTagName("GRAPH");

                if (nodes != null && nodes[0] != null)
                {
                    graph.ReadFromXml(nodes[0]);
                }

                //CLEAN EVENTUAL REFERENCES
                _referenceList = new List<ProjectDataReference>();

                // The reference list is replaced before XREFS is read, so references from the
                // previous content are dropped even when the document has none.
                nodes = xdoc.GetElementsByTagName("XREFS");

                if (nodes != null && nodes[0] != null)
                {
                    readRelationsFromXml(nodes[0]);
                }

            }
        }

        /// <summary>
        /// Loads a document stream into this manager. With tonewdocument the content becomes a new,
        /// unnamed document; otherwise the file path sets the name and the output and debug paths.
        /// Returns true only after the content has been read in.
        /// </summary>
        public bool LoadXML(Stream fs, string filepath, bool tonewdocument)
        {
            if (fs != null && filepath != null)
            {
                // Open forms are closed first, before the models they show are reset.
                _winMngr.CloseAllForms();
                XmlDocument xml = new XmlDocument();
                // With no resolver the parser does not fetch external DTDs or entities named in
                // the file.
                xml.XmlResolver = null;

                try
                {
                    // If Load throws, the error is shown and logged and the document stays empty,
                    // so checkVersionFromXML returns -1 and the format message follows.
                    xml.Load(fs);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, filepath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    AddLog(ProjectLogLevel.Error, ProjectLogSender.Project, ex.Message);
                }

                int errortype = checkVersionFromXML(xml);
                if (errortype == 0)
                {
                    // Used by OpenProjectFromRTU: the archive copy is opened without its archive
                    // path, so a later Save asks for a file name.
                    if (tonewdocument)
                    {
                       
                        _documentFilePath = null;
                        _documentDirectoryPath = null;
                        _documentName = "NewProject";
                        _outputFilePath = null;
                        _debugFilePath = null;
                        IsNew = true;
                        _winMngr.SetProjectName(_documentName, _releaseLabel);

                        AddLog(ProjectLogLevel.Info, ProjectLogSender.Application, "Load " + filepath + " " + _documentVersion);
                    }
                    else
                    {

                        _documentFilePath = filepath;
                        _documentDirectoryPath = Path.GetDirectoryName(filepath);
                        _documentName = Path.GetFileNameWithoutExtension(filepath);
                        // Example: a file plant.seal in folder D gives the name plant, output
                        // D\plant.out and debug D\plant.debug.
                        _outputFilePath = _documentDirectoryPath + "\\" + _documentName + ".out";
                        _debugFilePath = _documentDirectoryPath + "\\" + _documentName + ".debug";

                        _winMngr.SetProjectName(_documentName, _releaseLabel);

                        AddLog(ProjectLogLevel.Info, ProjectLogSender.Application, "Load " + _documentFilePath + " " + _documentVersion);

                    }
                    


                    // Models are reset before reading, in the same order as in UndoCommand and
                    // RedoCommand.
                    if (_graphModel != null)
                    {
                        _graphModel.Clean();
                    }
                    cleanElements();
                    _adminModel.ResetToDefaults();
                    _pointModel.Clean();
                    _busMasterModel.Clean();
                    _appModel.ResetDefaults();

                    Graph graph = new Graph(this);

                    readFromXML(graph, xml);

                    _winMngr.BindToGraph(graph);

                    _graphModel = graph;
                    // The new Graph replaces the old one only after it has been read and bound;
                    // data is initialized after the swap.
                    initializeData();

                    _winMngr.UpdateGraphExplorerLayout();
                    _winMngr.UpdateMenuState();


                    // Both paths end with IsNew false; for the device copy DocumentFilePath is
                    // still null, which keeps Save, Build and BuildAndSend on the save dialog.
                    IsModified = false;
                    IsNew = false;

                    // The SMS and e-mail data-log flags are switched off on every successful load.
                    // This step needs a data item named CFG.LOG of type ShelfConfigLogData.
                    ShelfConfigLogData logData = (ShelfConfigLogData)this.GetData("CFG.LOG");
                    logData.Params.SetValueBoolean("LOG.FLG.DATA.LOG.SMS", false);
                    logData.Params.SetValueBoolean("LOG.FLG.DATA.LOG.EMAIL", false);


                    // The Easy project reads its own part of the same XML after the SEAL models
                    // are in place.
                    if (_EasyProject != null)
                    {
                        _EasyProject.LoadFromXML(xml);
                    }

                    _winMngr.UpdateResourcesStat();
                   
                   return true;
                }
                else if (errortype == 1)
                {
                    // An older document is refused with a version message; the models were not
                    // reset, so the current project stays loaded.
                    MessageBox.Show(Resources.DocumentVersionError, filepath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Resources.DocumentFormatError, filepath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return false;
        }

        #endregion

        #region Save Project

        /// <summary>
        /// Builds the full document: declaration, SEAL root with version, creation and build
        /// attributes, then the sections in the order readFromXML reads them. XREFS is written only
        /// when references exist.
        /// </summary>
        private void writeToXML(XmlDocument xdoc)
        {
            if (xdoc != null)
            {
                // The flags are cleared as soon as the XML is built, before the caller writes it
                // to the stream.
                IsNew = false;
                IsModified = false;

                XmlDeclaration xmldecl = xdoc.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null);
                xdoc.AppendChild(xmldecl);

                XmlAttribute attribute;
                XmlElement rootelement = xdoc.CreateElement("SEAL");

                attribute = xdoc.CreateAttribute("version");
                attribute.Value = _documentVersion.ToString();
                rootelement.Attributes.Append(attribute);

                attribute = xdoc.CreateAttribute("creation");
                attribute.Value = _documentCreationTime.ToString();
                rootelement.Attributes.Append(attribute);

                attribute = xdoc.CreateAttribute("build");
                attribute.Value = _lastBuildGUID.ToString();
                rootelement.Attributes.Append(attribute);

                xdoc.AppendChild(rootelement);

                if (_settings != null)
                {
                    XmlElement element = xdoc.CreateElement("SETTINGS");
                    XmlNode xdata = element;

                    _settings.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }

                if (_adminModel != null)
                {
                    XmlElement element = xdoc.CreateElement("ADMIN");
                    XmlNode xdata = element;

                    _adminModel.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }

                if (_pointModel != null)
                {
                    XmlElement element = xdoc.CreateElement("POINTS");
                    XmlNode xdata = element;

                    _pointModel.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }

                if (_busMasterModel != null)
                {
                    XmlElement element = xdoc.CreateElement("MBUS");
                    XmlNode xdata = element;

                    _busMasterModel.WriteToXml(xdata);
                    
                    rootelement.AppendChild(xdata);
                }
                if (_configModel != null)
                {
                    XmlElement element = xdoc.CreateElement("CONFIG");
                    XmlNode xdata = element;

                    _configModel.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }
                if (_graphModel != null)
                {
                    XmlElement element = xdoc.CreateElement("GRAPH");
                    XmlNode xdata = element;

                    _graphModel.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }

                if (_referenceList != null)
                {
                    if (_referenceList.Count > 0)
                    {
                        XmlElement element = xdoc.CreateElement("XREFS");
                        XmlNode xdata = element;

                        foreach (ProjectDataReference data in _referenceList)
                        {
                            data.WriteToXml(xdata);
                        }

                        rootelement.AppendChild(xdata);
                    }
                }

            }
        }

        /// <summary>
        /// Write the undo context (project content without settings)
        /// </summary>
        private void writeContextToXML(XmlDocument xdoc)
        {
            // Undo snapshot: the same sections as writeToXML except SETTINGS, under a root without
            // attributes, and without touching IsNew or IsModified.
            if (xdoc != null)
            {
                XmlDeclaration xmldecl = xdoc.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null);
                xdoc.AppendChild(xmldecl);

                XmlElement rootelement = xdoc.CreateElement("SEAL");

                xdoc.AppendChild(rootelement);

                if (_adminModel != null)
                {
                    XmlElement element = xdoc.CreateElement("ADMIN");
                    XmlNode xdata = element;

                    _adminModel.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }

                if (_pointModel != null)
                {
                    XmlElement element = xdoc.CreateElement("POINTS");
                    XmlNode xdata = element;

                    _pointModel.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }

                if (_busMasterModel != null)
                {
                    XmlElement element = xdoc.CreateElement("MBUS");
                    XmlNode xdata = element;

                    _busMasterModel.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }
                if (_configModel != null)
                {
                    XmlElement element = xdoc.CreateElement("CONFIG");
                    XmlNode xdata = element;

                    _configModel.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }
                if (_graphModel != null)
                {
                    XmlElement element = xdoc.CreateElement("GRAPH");
                    XmlNode xdata = element;

                    _graphModel.WriteToXml(xdata);

                    rootelement.AppendChild(xdata);
                }

                if (_referenceList != null)
                {
                    if (_referenceList.Count > 0)
                    {
                        XmlElement element = xdoc.CreateElement("XREFS");
                        XmlNode xdata = element;

                        foreach (ProjectDataReference data in _referenceList)
                        {
                            data.WriteToXml(xdata);
                        }

                        rootelement.AppendChild(xdata);
                    }
                }
            }
        }

        /// <summary>
        /// Saves without changing the document path. The Easy shelf is saved before the XML is
        /// built, and the Easy project adds its part to the XML before writing; a write error is
        /// shown and logged, not thrown.
        /// </summary>
        public void SaveXML(Stream fs)
        {
            if (fs != null)
            {

                AddLog(ProjectLogLevel.Info, ProjectLogSender.Application, "Save " + _documentFilePath);
                XmlDocument xml = new XmlDocument();
                if (_EasyProject != null) { _EasyProject.SaveShelf(); }


                writeToXML(xml);
                try
                {
                    if (_EasyProject != null)
                    {
                        _EasyProject.Save(xml);
                    }

                    xml.Save(fs);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _documentFilePath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    AddLog(ProjectLogLevel.Error, ProjectLogSender.Project, ex.Message);
                }


            }
        }

        /// <summary>
        /// Save As: the file name first becomes the document path, name, output and debug paths and
        /// window title, then the document is written as in SaveXML(Stream).
        /// </summary>
        public void SaveXML(Stream fs, string filename)
        {
            if (fs != null)
            {
                _documentFilePath = filename;
                _documentDirectoryPath = Path.GetDirectoryName(filename);
                _documentName = Path.GetFileNameWithoutExtension(filename);
                _outputFilePath = _documentDirectoryPath + "\\" + _documentName + ".out";
                _debugFilePath = _documentDirectoryPath + "\\" + _documentName + ".debug";
                _winMngr.SetProjectName(_documentName, _releaseLabel);
                AddLog(ProjectLogLevel.Info, ProjectLogSender.Application, "Save As " + _documentFilePath);

                XmlDocument xml = new XmlDocument();

                if (_EasyProject != null) { _EasyProject.SaveShelf(); }

                writeToXML(xml);
                try
                {
                    if (_EasyProject != null)
                    {
                        _EasyProject.Save(xml);
                    }

                    xml.Save(fs);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _documentFilePath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    AddLog(ProjectLogLevel.Error, ProjectLogSender.Project, ex.Message);
                }

            }
        }

        #endregion Save 

        #endregion FILE


        #region Project Router

        //AS NEW
        /// <summary>
        /// Reset the project to an empty document
        /// </summary>
        public void New()
        {
            // Resets to an empty document in place: models and creators are cleared, data is
            // cleaned and re-initialized, paths, creation time and build GUID are reset, and a new
            // Graph is bound.
            _winMngr.CloseAllForms();

            cleanElements();
            _adminModel.ResetToDefaults();
            _pointModel.Clean();
            _busMasterModel.ResetDefaults();
            _appModel.ResetDefaults();

            if (_graphModel != null)
            {
                _graphModel.Clean();
            }

            cleanData();
            initializeData();

            _documentFilePath = null;
            _documentDirectoryPath = null;
            _documentName = "NewProject";
            _outputFilePath = null;
            _debugFilePath = null;
            _documentCreationTime = DateTime.Now;
            _lastBuildGUID = new Guid();
            _documentVersion = SEAL.DOC_VER;

            AddLog(ProjectLogLevel.Info, ProjectLogSender.Application, "New Project");
            _winMngr.SetProjectName(_documentName, _releaseLabel);

            // No readFromXML runs here; the bound Graph stays as constructed.
            Graph graph = new Graph(this);

            _winMngr.BindToGraph(graph);

            _graphModel = graph;

            _winMngr.UpdateGraphExplorerLayout();
            _winMngr.UpdateMenuState();

            IsNew = true;
            IsModified = false;
        }

		/// <summary>
		/// If the project is modified, the save dialog opens directly, without a Yes/No question;
		/// cancelling it still goes on to reset the project.
		/// </summary>
		public void NewProject()
        {
            if (IsModified)
            {
                saveProjectDocumentDialog();
            }

            New();
            if (EasyProject != null)
            { 
                EasyProject.New();
                // Easy projects then load the device's default .seasy file over the reset project.
                // That load sets the document path to the defaults file, and setting IsNew again
                // makes the next Save ask for a name rather than write to that file.
                LoadEasyDefaults();
                IsNew = true;
            } // aggiunto per riset nome file
        }

        public void LoadEasyDefaults()
        {
            // The defaults file sits beside the executable and is named after the current device
            // ID.
            string filepath = Application.StartupPath + "\\" + SectionsConfig.Device.ID + ".seasy";

            StreamReader datasettings = new StreamReader(filepath);
            LoadXML(datasettings.BaseStream, filepath, false);
            datasettings.Close();
        }

        //COMM
        public void BuildAndSend()
        {
            // An unsaved document must be saved first; cancelling the dialog cancels the whole
            // command.
            if (IsNew || this.DocumentFilePath == null)
            {
                if (!saveProjectDocumentDialog())
                {
                    return;
                }
            }


            // A fresh, unused archive GUID is chosen before building; BuildAll copies it into the
            // last build GUID.
            searchNextArchiveGUID();

            if (GenerateSend())
            {
                // The document is saved in place, with a backup, and then a second copy is written
                // into the archive folder named by the new build GUID.
                saveProjectDocument();
                string archivedir = GetBuildArchivePath();
                copyBuildOutputsToArchive(archivedir);

                if (_settings.IsBuildDebug && !IsEasyProject)
                {
                    _winMngr.ShowOutputPanelForm(this, false);
                }
            }
            else
            {
                // A failed build or build step shows an error and opens the output panel.
                MessageBox.Show(Resources.BuildError, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _winMngr.ShowOutputPanelForm(this, false);
            }
        }

        /// <summary>
        /// Same flow as BuildAndSend without the upload; success is reported in a message box
        /// before saving and archiving.
        /// </summary>
        public void Build()
        {
            if (IsNew || DocumentFilePath == null)
            {
                if (!saveProjectDocumentDialog())
                {
                    return;
                }
            }

            searchNextArchiveGUID();
            if (BuildAll())
            {
                MessageBox.Show(Resources.BuildComplete, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                saveProjectDocument();
                string archivedir = GetBuildArchivePath();
                copyBuildOutputsToArchive(archivedir);

                if (_settings.IsBuildDebug && !IsEasyProject)
                {
                    _winMngr.ShowOutputPanelForm(this, false);
                }
            }
            else
            {
                MessageBox.Show(Resources.BuildError, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _winMngr.ShowOutputPanelForm(this, true);
            }
        }

        //FILE
        public void SaveAs()
        {
            saveProjectDocumentDialog();
        }
        
        /// <summary>
        /// SAVE
        /// </summary>
        public void Save()
        {
            // Writes in place with a backup when the document has a path and is not new; otherwise
            // asks for a file name.
            if (IsNew || DocumentFilePath == null)
            {
                saveProjectDocumentDialog();
            }
            else
            {
                saveProjectDocument();
            }
        }

        /// <summary>
        /// Offers to save unsaved changes, then shows the open dialog and loads the chosen file.
        /// Answering No or Cancel to the save question both go on to the open dialog.
        /// </summary>
        public void SaveProject()
        {
            DialogResult result;

            if (IsModified)
            {
                result = MessageBox.Show(Resources.SaveChangesMessage, DocumentName,
           MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                if (result == DialogResult.Yes)
                {
                    if (IsNew || DocumentFilePath == null)
                    {
                        saveProjectDocumentDialog();
                    }
                    else
                    {
                        saveProjectDocument();
                    }
                }


            }


            OpenFileDialog ofdl = new OpenFileDialog();
            ofdl.InitialDirectory = Properties.Settings.Default.LastProjectDirectoryPath;
            ofdl.Filter = (IsEasyProject ? Resources.EasyExtensionFilter : Resources.SEALExtensionFilter);
            ofdl.ShowReadOnly = true;
            ofdl.ReadOnlyChecked = true;
            // Filter indices start at 1, so 2 selects the second entry of the filter string.
            ofdl.FilterIndex = 2;
            ofdl.RestoreDirectory = true;
            if (ofdl.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream stream;
                    if ((stream=ofdl.OpenFile()) != null)
                    {
                        // The last directory and file name are remembered only when loading
                        // succeeded; the stream is closed in both cases.
                        if (LoadXML(stream, ofdl.FileName, false))
                        {
                            
                            Properties.Settings.Default.LastProjectDirectoryPath = Path.GetDirectoryName(ofdl.FileName);
                            Properties.Settings.Default.LastProjectFilename = Path.GetFileName(ofdl.FileName);
                            

                        }
                        stream.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same flow as SaveProject, but without its try/catch, so an exception from opening or
        /// loading the file reaches the caller.
        /// </summary>
        public void LoadProject()
        {
            DialogResult result;

            if (IsModified)
            {
                result = MessageBox.Show(Resources.SaveChangesMessage, DocumentName,
           MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                if (result == DialogResult.Yes)
                {
                    if (IsNew || DocumentFilePath == null)
                    {
                        saveProjectDocumentDialog();
                    }
                    else
                    {
                        saveProjectDocument();
                    }
                }


            }


            OpenFileDialog ofdl = new OpenFileDialog();
            ofdl.InitialDirectory = Properties.Settings.Default.LastProjectDirectoryPath;
            ofdl.Filter = (IsEasyProject ? Resources.EasyExtensionFilter : Resources.SEALExtensionFilter);
            ofdl.ShowReadOnly = true;
            ofdl.ReadOnlyChecked = true;
            ofdl.FilterIndex = 2;
            ofdl.RestoreDirectory = true;
            if (ofdl.ShowDialog() == DialogResult.OK)
            {
                Stream stream;
                if ((stream = ofdl.OpenFile()) != null)
                {
                    if (LoadXML(stream, ofdl.FileName, false))
                    {

                        Properties.Settings.Default.LastProjectDirectoryPath = Path.GetDirectoryName(ofdl.FileName);
                        Properties.Settings.Default.LastProjectFilename = Path.GetFileName(ofdl.FileName);


                    }
                    stream.Close();
                }
            }
        }

        public void OpenProjectFromRTU()
        {
            // Needs a live connection. The archive folder comes from the device's configuration
            // GUID; if there is none, an error is shown and the project is left untouched.
            if (this.RtuModel.Comm.UpdateConnection())
            {
                // gather device data from tree
                string buildArchivePath = GetRtuArchivePath();

                if (buildArchivePath == null)
                {
                    MessageBox.Show(Resources.BuildNotFoundError, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;



                }

                DialogResult result;
                if (IsModified)
                {
                    result = MessageBox.Show(Resources.SaveChangesMessage, DocumentName,
               MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                    if (result == DialogResult.Yes)
                    {
                        if (IsNew || DocumentFilePath == null)
                        {
                            saveProjectDocumentDialog();
                        }
                        else
                        {
                            saveProjectDocument();
                        }
                    }


                }

                // The project copy that copyBuildOutputsToArchive wrote at build time.
                string filename = buildArchivePath + "\\" + PROJECT_SEAL_FILENAME;


                if (File.Exists(filename))
                {
                    try
                    {
                        Stream stream;
                        if ((stream = File.Open(filename, FileMode.Open)) != null)
                        {
                            // Loaded as a new document, so Save asks for a file name instead of
                            // writing into the archive folder.
                            if (LoadXML(stream, filename, true))
                            {
                                MessageBox.Show(Resources.RtuProjectFound, this.RtuModel.Comm.Device.GetNameLabel(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            stream.Close();


                        }
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show(ex.Message, this.RtuModel.Comm.Device.GetNameLabel(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(Resources.RtuProjectNotFound, this.RtuModel.Comm.Device.GetNameLabel(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //CONF
        public bool ConfirmExit()
        {
            // Returns false, keeping the editor open, when the user cancels the question or the
            // save dialog. Yes with the dialog confirmed, No, or no changes return true; errors
            // inside saveProjectDocument are shown and still return true.
            if (IsModified)
            {
                DialogResult result = MessageBox.Show(Resources.SaveChangesMessage, DocumentName,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                if (result == DialogResult.Yes)
                {
                    if (IsNew || DocumentFilePath == null)
                    {
                        if (!saveProjectDocumentDialog())
                        {
                            return false;
                        }
                    }
                    else
                    {
                        saveProjectDocument();
                    }
                    return true;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        //IDE
        public void ShowSealIDE(bool show)
        {
            _winMngr.ShowGraphEditor(this, show);
            _winMngr.CustomPanelLayout(show);
        }

        /// <summary>
        /// Leaves Easy mode: the graph editor is shown, the Easy view closed, the Easy project
        /// dropped and the menu set up for SEAL.
        /// </summary>
        public void SwitchSealIDE()
        {
            ShowSealIDE(true); _winMngr.closeEasy();
            _EasyProject = null; _winMngr.MainForm.ConfigureMenu(false);
        }
        #endregion

        #region Workspace Router

        /// <summary>
        /// Zips the whole build archive folder into filename and returns an empty string.
        /// </summary>
        public String ExportWorkspace(String filename)
        {
            Zipper zipper = new Zipper(filename);
            // The folder is passed without its trailing separator, so that its subfolders are
            // listed as folder + separator + name on every platform.
            zipper.AddDir(Path.GetFullPath(GetBuildArchiveDirectory()).TrimEnd(Path.DirectorySeparatorChar));

            return "";
        }

        public String PrepareImportWorkspace(String filename)
        {
            Zipper zipper = new Zipper(filename);
            // An existing tmp folder is deleted and recreated, so the archive extracts into an
            // empty folder.
            if (Directory.Exists(GetBuildTempDirectory()))
            {
                Directory.Delete(GetBuildTempDirectory(), true);
                Directory.CreateDirectory(GetBuildTempDirectory());
            }
            zipper.Extract(GetBuildTempDirectory());

            return "";
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ProjectFileName">Dratefen.seal</param>
        /// <returns></returns>
        public String ReadProkjectTimeStamp(String ProjectFileName)
        {
            // Returns the creation attribute of a project file's SEAL root, as writeToXML wrote
            // it, or an empty string when the file does not exist or has no SEAL element.
            String ts = "";


            XmlNodeList nodes = null;
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;


            if (File.Exists(ProjectFileName))
            {
                xdoc.LoadXml(new StreamReader(ProjectFileName).ReadToEnd());
                nodes = xdoc.GetElementsByTagName("SEAL");

                if (nodes != null && nodes[0] != null)
                {
                    XmlElement element = nodes[0] as XmlElement;
                    ts += element.Attributes["creation"].Value;
                }

            }
            return ts;
        }

        #endregion

        #region Machinery

        #region FILE

        /// <summary>
        /// Returns true whenever the user confirms the dialog, also when writing then fails and the
        /// error is shown; false only when the dialog is cancelled. Remembers the chosen folder and
        /// name and saves through SaveXML(Stream, string), which also renames the document.
        /// </summary>
        public bool saveProjectDocumentDialog()
        {
            SaveFileDialog sfdl = new SaveFileDialog();
            sfdl.InitialDirectory = Properties.Settings.Default.LastProjectDirectoryPath;
            sfdl.FileName = DocumentName;
            sfdl.Filter = (IsEasyProject ? Resources.EasyExtensionFilter : Resources.SEALExtensionFilter);
            sfdl.FilterIndex = 2;
            sfdl.RestoreDirectory = true;
            if (sfdl.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream stream;
                    if ((stream = sfdl.OpenFile()) != null)
                    {
                        Properties.Settings.Default.LastProjectDirectoryPath = Path.GetDirectoryName(sfdl.FileName);
                        Properties.Settings.Default.LastProjectFilename = Path.GetFileName(sfdl.FileName);

                        SaveXML(stream, sfdl.FileName);
                        stream.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites the document in place after copying the current file into the Backups folder.
        /// If the Backups folder cannot be created, File.Copy throws into the outer catch and the
        /// document itself is not written.
        /// </summary>
        public void saveProjectDocument()
        {
            try
            {
                if (File.Exists(DocumentFilePath))
                {
                    String backupdir = GetBackupsPath();

                    if (!Directory.Exists(backupdir))
                    {
                        try
                        {
                            Directory.CreateDirectory(backupdir);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    File.Copy(DocumentFilePath, backupdir + "\\" + BackupFilename, true);
                }

                Stream stream;

                using (stream = File.Create(DocumentFilePath))
                {
                    SaveXML(stream);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Build routime

        /// <summary>
        /// Draws GUIDs until one has no folder under the Build directory, so each build gets a
        /// folder of its own; GenerateNextGUID stores each draw in _nextBuildGUID.
        /// </summary>
        public void searchNextArchiveGUID()
        {

            bool found = true;
            while (found)
            {
                GenerateNextGUID();
                if (!Directory.Exists(GetNextBuildArchivePath()))
                {
                    found = false;
                }
            }
        }

        /// <summary>
        /// Creates the archive folder and fills it: the project as project.seal, the output file
        /// under one or two names chosen by the publish option, and the debug file when present. An
        /// existing folder is reported as a GUID collision, but the files are still written into
        /// it.
        /// </summary>
        public void copyBuildOutputsToArchive(string archivedir)
        {
            if (!Directory.Exists(archivedir))
            {
                try
                {
                    Directory.CreateDirectory(archivedir);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {

                MessageBox.Show(Resources.BuildGuidCollision, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            StringBuilder sprojectfilename = new StringBuilder(archivedir);
            sprojectfilename.Append("\\");
            sprojectfilename.Append(PROJECT_SEAL_FILENAME);
            string sprojectfile = sprojectfilename.ToString();

            try
            {
                Stream stream;

                using (stream = File.Create(sprojectfile))
                {
                    // The saved copy already carries this build's GUID in its build attribute, as
                    // BuildAll set it; SaveXML also logs a save with the document path.
                    SaveXML(stream);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, sprojectfile, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // The output file is copied by publish option: Application copies it as both
            // fwupdt.tag and setup.tag, Config only as fwupdt.tag, Program only as setup.tag; any
            // other option copies nothing.
            if (File.Exists(OutputFilePath))
            {
                if (Settings.PublishOption.Document == ProjectBuildDocumentType.Application || Settings.PublishOption.Document == ProjectBuildDocumentType.Config)
                {
                    StringBuilder sfirmwarefilename = new StringBuilder(archivedir);
                    sfirmwarefilename.Append("\\");
                    sfirmwarefilename.Append(FWSETUP_FILENAME);
                    string sfirmwarefile = sfirmwarefilename.ToString();

                    try
                    {
                        File.Copy(OutputFilePath, sfirmwarefile, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, sfirmwarefile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (Settings.PublishOption.Document == ProjectBuildDocumentType.Application || Settings.PublishOption.Document == ProjectBuildDocumentType.Program)
                {
                    StringBuilder ssetupfilename = new StringBuilder(archivedir);
                    ssetupfilename.Append("\\");
                    ssetupfilename.Append(SETUP_FILENAME);
                    string ssetupfile = ssetupfilename.ToString();

                    try
                    {
                        File.Copy(OutputFilePath, ssetupfile, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // The debug file is archived as project.debug whenever it exists, for example after a
            // build with the debug setting on.
            if (File.Exists(DebugFilePath))
            {
                StringBuilder sdebugfilename = new StringBuilder(archivedir);
                sdebugfilename.Append("\\");
                sdebugfilename.Append(PROJECT_DEBUG_FILENAME);
                string sdebugfile = sdebugfilename.ToString();

                try
                {
                    File.Copy(DebugFilePath, sdebugfile, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, sdebugfile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        #endregion

        #endregion
    }
}
