/*
 * Holds one project being edited: the target device wrapper, the settings models, the shelf and
 * block models, the block graph, and a name-keyed store of element data with the references that
 * point at it. Each constructor follows the same order: load the target, build empty containers
 * with initializeModel, create the Graph, then fill everything from XML with readFromXML (or from
 * defaults for a new machine). writeToXML writes the same sections, so SaveXML and GetUndoContext
 * both produce documents that readFromXML can read back. Remove and removeModel tear the parts
 * down, and a removed instance is not usable again.
 */
namespace Seal.Document
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using Seal;
    using Seal.Elements;
    using Seal.Elements.Block;
    using Seal.Elements.Block.Factory;
    using Seal.Elements.Shelf;
    using Seal.GraphModel;
    using Seal.Document;
    using Seal.Document.Admin;
    using Seal.Document.Application;
    using Seal.Document.Data;
    using Seal.Document.ExtendedVariables;
    using Seal.Document.Radio;
    using Seal.Document.RtuWrappers;
    using Seal.Document.Variables;
    using Seal.Workspace;
    using Seal.Workspace.Converter;
    using Seal.Logger;

    /// <summary>
    /// If the workspace guard in a constructor fails, every model field stays null and _isValid
    /// stays false. Most members check for null, so such an instance reports IsValid false and
    /// default values instead of throwing.
    /// </summary>
    public class ProjectDocument
    {
        //DOCUMENTS - CONTEXT
        private bool _isModified = false;
        /// <summary>
        /// Constructors set this on load and SaveXML clears it after a successful save. The public
        /// setter is how other code marks the document as edited.
        /// </summary>
        public bool IsModified
        {
            get { return this._isModified; }
            set { this._isModified = value; }
        }

        private bool _isNew = true;
        /// <summary>
        /// Stays true until a SaveXML with update succeeds, so a converted or freshly created
        /// project is treated as never having been saved.
        /// </summary>
        public bool IsNew
        {
            get { return this._isNew; }
            set { this._isNew = value; }
        }

        /// <summary>
        /// Set to true only after a constructor has loaded a target and run initializeModel.
        /// IsValid also needs the header to be valid.
        /// </summary>
        private bool _isValid = false;
        private ProjectDocumentHeader _header;
        public ProjectDocumentHeader Header
        {
            get { return this._header; }
            set { this._header = value; }
        }

        /// <summary>
        /// Needs all three: a header is present, a constructor finished building the model, and the
        /// header itself reports valid. DetachHeader alone is enough to make this false.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return (this._header != null && (this._isValid && this._header.IsValid));
            }
        }

        /// <summary>
        /// Falls back to the literal "UNDEF" when there is no header, for example after
        /// DetachHeader or Remove.
        /// </summary>
        public string TargetName
        {
            get
            {
                if (this._header != null) return this._header.TargetName;
                return "UNDEF";
            }
        }

        /// <summary>
        /// Read from the loaded target wrapper, not from the header, so it stays "UNDEF" until a
        /// target has been loaded.
        /// </summary>
        public string TargetDescription
        {
            get
            {
                if (this._targetWrapper != null) return this._targetWrapper.Description;
                return "UNDEF";
            }
        }

        /// <summary>
        /// Without a header the workspace default project name is used, which also feeds
        /// BackupFilename.
        /// </summary>
        public string ProjectName
        {
            get
            {
                if (this._header != null) return this._header.ProjectName;
                return WorkspaceManager.PROJECT_DEFAULT_NAME;
            }
        }

        /// <summary>
        /// This and the other path properties below return null without a header. SaveXML, Build
        /// and the workspace's last-project record treat null as "no such file".
        /// </summary>
        public string SourceDirectoryPath
        {
            get
            {
                if (this._header != null) return this._header.SourceDirectoryPath;
                return null;
            }
        }

        public string SourceFilePath
        {
            get
            {
                if (this._header != null) return this._header.SourceFilePath;
                return null;
            }
        }

        public string SourceFileName
        {
            get
            {
                if (this._header != null) return this._header.SourceFileName;
                return null;
            }
        }

        public string OutputFilePath
        {
            get
            {
                if (this._header != null) return this._header.OutputFilePath;
                return null;
            }
        }

        public string ModbusMapFilePath
        {
            get
            {
                if (this._header != null) return this._header.ModbusMapFilePath;
                return null;
            }
        }

        public string DebugFilePath
        {
            get
            {
                if (this._header != null) return this._header.DebugFilePath;
                return null;
            }
        }

        /// <summary>
        /// Guid.Empty means no header. Build overwrites the header's value with the guid it is
        /// given.
        /// </summary>
        public Guid BuildGUID
        {
            get
            {
                if (this._header != null) return this._header.BuildGuid;
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Without a header this returns DataHelper.EpochZeroDateTime rather than the current time.
        /// </summary>
        public DateTime CreationDateTime
        {
            get
            {
                if (this._header != null) return this._header.CreationDateTime;
                return DataHelper.EpochZeroDateTime;
            }
        }

        /// <summary>
        /// The current local time is formatted on each read as yyyyMMddHHmmss. For a project named
        /// "Demo" the result is "Demo_", then those 14 digits, then ".bak", so two reads a second
        /// apart can differ.
        /// </summary>
        public string BackupFilename
        {
            get { return String.Concat(this.ProjectName, "_" + DateTime.Now.ToString("yyyyMMddHHmmss"), ".bak"); }
        }

        /// <summary>
        /// Set by the constructors and cleared only at the end of Remove. initializeModel and
        /// removeModel do nothing while it is null.
        /// </summary>
        private TargetRtuWrapper _targetWrapper;
        public TargetRtuWrapper Target
        {
            get { return this._targetWrapper; }
        }

        private ShelfModel _shelfModel;
        public ShelfModel Toolbar
        {
            get { return this._shelfModel; }
        }

        /// <summary>
        /// Creators registered through AddShelfCreator. Remove and removeModel call Remove on each
        /// one before dropping the list.
        /// </summary>
        private List<IShelfCreator> _shelfElementFactory;

        private BlockModel _blockModel;
        public BlockModel Outliner
        {
            get { return this._blockModel; }
        }

        private List<IBlockCreator> _blockElementFactory;

        /// <summary>
        /// The getter creates the graph on first use if no constructor made one. After Remove the
        /// field is null, so reading Graphs again builds a fresh, empty graph.
        /// </summary>
        private Graph _blockGraph;
        public Graph Graphs
        {
            get
            {
                if (this._blockGraph == null) this._blockGraph = new Graph(this);
                return this._blockGraph;
            }
        }

        private ProjectSettings _settings;
        public ProjectSettings Settings
        {
            get { return this._settings; }
        }

        private ApplicationModel _applicationSettings;
        public ApplicationModel ApplicationSettings
        {
            get { return this._applicationSettings; }
        }

        private AdminModel _adminSettings;
        public AdminModel AdminSettings
        {
            get { return this._adminSettings; }
        }

        private VariablesModel _varSettings;
        public VariablesModel Variables
        {
            get { return this._varSettings; }
        }

        private RadioModel _radioSettings;
        public RadioModel Radio
        {
            get { return this._radioSettings; }
        }

        private XVarModel _xvarsSettings;
        public XVarModel ExtendedVariables
        {
            get { return this._xvarsSettings; }
        }

        /// <summary>
        /// True only when the cloud settings exist, the application-name folder option is off, and
        /// an application name is set. A null or empty name disables the prefix.
        /// </summary>
        public bool IsFtpClientApplicationPrefixEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.Cloud != null && !this._adminSettings.Cloud.IsFTPClientFolderAPPNAME && this._adminSettings.Cloud.ApplicationName != null && this._adminSettings.Cloud.ApplicationName != string.Empty; }
        }

        /// <summary>
        /// Same pattern as above, using the RTU folder option and the device name.
        /// </summary>
        public bool IsFtpClientNamePrefixEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.Cloud != null && !this._adminSettings.Cloud.IsFTPClientFolderRTU && this._adminSettings.Cloud.DeviceName != null && this._adminSettings.Cloud.DeviceName != string.Empty; }
        }

        /// <summary>
        /// Unlike the two FTP prefixes, this needs the cloud name-prefix option to be on, and it
        /// still needs a non-empty device name.
        /// </summary>
        public bool IsMessageNamePrefixEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.Cloud != null && this._adminSettings.Cloud.IsNamePrefixEnabled && this._adminSettings.Cloud.DeviceName != null && this._adminSettings.Cloud.DeviceName != string.Empty; }
        }

        /// <summary>
        /// This and the following feature flags return false when admin settings are missing, for
        /// example before initializeModel or after Remove.
        /// </summary>
        public bool IsGpsEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsGpsEnabled; }
        }

        public bool IsGsmEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsGsmEnabled; }
        }

        public bool IsGprsEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsGprsEnabled; }
        }

        public bool IsGnssEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsGnssEnabled; }
        }

        public bool IsCloudEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsCloudEnabled; }
        }

        public bool IsSmtpClientEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsSmtpClientEnabled; }
        }

        public bool IsHttpClientEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsHttpClientEnabled; }
        }

        public bool IsMqttClientEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsMqttClientEnabled; }
        }

        public bool IsMqttClientGetSetEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsMqttClientGetSetEnabled; }
        }

        public bool IsRtuFtpUploadEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsRtuFtpUploadEnabled; }
        }

        public bool IsFtpClientUploadEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsFtpClientUploadEnabled; }
        }

        public bool IsRtuFtpDownloadEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsRtuFtpDownloadEnabled; }
        }

        public bool IsFtpClientDownloadEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsFtpClientDownloadEnabled; }
        }
        
        /// <summary>
        /// Passive mode and authentication also need the Cloud section to exist. Without it they
        /// report false.
        /// </summary>
        public bool IsFtpClientPassiveModeEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.Cloud != null && this._adminSettings.Cloud.IsFTPClientPassiveModeEnabled; }
        }

        public bool IsFtpClientAuthEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.Cloud != null && this._adminSettings.Cloud.IsFTPClientAuthEnabled; }
        }

        /// <summary>
        /// Returns an empty string when there are no admin or cloud settings. Otherwise it returns
        /// the stored value as is, which may itself be null.
        /// </summary>
        public string FtpClientAuthUser
        {
            get { return (this._adminSettings != null && this._adminSettings.Cloud != null) ? this._adminSettings.Cloud.FTPClientRemoteServerUser : string.Empty; }
        }

        public string FtpClientAuthPass
        {
            get { return (this._adminSettings != null && this._adminSettings.Cloud != null) ? this._adminSettings.Cloud.FTPClientRemoteServerPass : string.Empty; }
        }

        public bool IsWebServerEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsWebServerEnabled; }
        }

        /// <summary>
        /// All of these are needed: a shelf, admin settings with the syslog client on, an "APP"
        /// shelf item, and a target debug wrapper. The flag word comes from the APP item's
        /// DEBUG.FLAGS parameter and is tested for the "RS485" bit by the debug wrapper. The cast
        /// is a direct cast, so an "APP" item that is not ShelfAppData throws instead of returning
        /// false.
        /// </summary>
        public bool IsModbusSyslogEnabled
        {
            get
            {
                if (this._shelfModel != null && this._adminSettings != null && this._adminSettings.IsSyslogClientEnabled)
                {
                    var app = (ShelfAppData)this._shelfModel.GetItemData("APP");
                    if (app != null && this._targetWrapper != null && this._targetWrapper.DebugWrapper != null) return this._targetWrapper.DebugWrapper.TestDebugFlag("RS485", app.Params.GetValueU32("DEBUG.FLAGS"));
                }
                return false;
            }
        }

        public bool IsModbusServerEnabled
        {
            get { return this._adminSettings != null && this._adminSettings.IsModbusServerEnabled; }
        }

        /// <summary>
        /// True if either the admin Modbus server or the extended-variables Modbus slave is on.
        /// Build uses the same test to decide whether to export the Modbus map.
        /// </summary>
        public bool IsModbusServerOrSlaveEnabled
        {
            get { return (this._adminSettings != null && this._adminSettings.IsModbusServerEnabled) || (this._xvarsSettings != null && this._xvarsSettings.IsModbusSlaveEnabled); }
        }

        /// <summary>
        /// Any configured tag turns this on, even when the master option itself is off. For
        /// example, TAG_COUNT 3 with the option off still gives true.
        /// </summary>
        public bool IsModbusMasterEnabled
        {
            get { return this._xvarsSettings != null && (this._xvarsSettings.IsModbusMasterEnabled || this._xvarsSettings.TAG_COUNT > 0); }
        }

        public bool IsTransformTargetEnabled
        {
            get { return this._applicationSettings != null && this._applicationSettings.IsTransformTargetEnabled; }
        }

        //BLOCK INSTANCES
        public BlockCreatorInstance BlockActionInstance = new BlockCreatorInstance(BlockActionCreator.MAX_INSTANCE_COUNT);
        /// <summary>
        /// Together with BlockActionInstance above, one instance counter per block creator kind,
        /// each limited to that creator's MAX_INSTANCE_COUNT. They are public fields, and Remove
        /// disposes and nulls every one of them.
        /// </summary>
        public BlockCreatorInstance BlockCalendarControlInstance = new BlockCreatorInstance(BlockCalendarControlCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockEventControlInstance = new BlockCreatorInstance(BlockEventControlCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockEventMessageInstance = new BlockCreatorInstance(BlockEventMessageCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockProcessControlInstance = new BlockCreatorInstance(BlockProcessControlCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockStaticConditionInstance = new BlockCreatorInstance(BlockStaticConditionCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockStaticPointInstance = new BlockCreatorInstance(BlockStaticPointCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockTimerControlInstance = new BlockCreatorInstance(BlockTimerControlCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockTriggerControlInstance = new BlockCreatorInstance(BlockTriggerControlCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockXVarActionInstance = new BlockCreatorInstance(BlockXVarActionCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockXVarInputInstance = new BlockCreatorInstance(BlockXVarInputCreator.MAX_INSTANCE_COUNT);
        public BlockCreatorInstance BlockXVarOutputInstance = new BlockCreatorInstance(BlockXVarOutputCreator.MAX_INSTANCE_COUNT);

        /// <summary>
        /// Creates a new, empty project for the given machine. Nothing happens unless a workspace
        /// is open and the machine is not null.
        /// </summary>
        public ProjectDocument(TargetMachineModel machine)
        {
            //Create empty model 
            if (WorkspaceManager.CurrentWorkspace != null && machine != null)
            {
                //Load RTU XML conf.
                WorkspaceManager.Windows.ShowWorkProgress(String.Format(Properties.Resources.FormatInfoLoading, machine.RevisionLabel));
                // The target must be loaded first, because the header takes its target name from
                // it and initializeModel does nothing without it.
                this._targetWrapper = WorkspaceManager.CurrentWorkspace.LoadTarget(true, machine);
                WorkspaceManager.Windows.UpdateWorkProgress(50);
                //Document creation
                this._header = new ProjectDocumentHeader(this._targetWrapper.TargetName);
                // Builds the empty containers. The default users and channels below can only be
                // added after admin and extended-variable models exist.
                this.initializeModel();
                this._isValid = true;
                this._isNew = true;
                this._isModified = false;
                // A new document starts as valid and new but not modified, so closing it straight
                // away does not prompt for a save.
                WorkspaceManager.Windows.UpdateWorkProgress(100);
                //Default data
                if (this._adminSettings != null) this._adminSettings.CreateDefaultDocumentUsers();
                // The extended-variables model is not created by initializeModel. It exists here
                // only if CreateModbusMasterSettings ran during target initialisation, hence the
                // null checks.
                if (this._xvarsSettings != null) this._xvarsSettings.SetDefaultChannels();
                //Create document model
                this._blockGraph = new Graph(this);
                // Here the graph is built after the default data, unlike the file-based
                // constructors, which build it before reading XML.
                WorkspaceManager.Windows.HideWorkProgress();
            }
        }

        /// <summary>
        /// Opens a project file, converting it to format version 204 when possible. Every failure
        /// is reported in a message box and leaves the document invalid, never thrown to the
        /// caller.
        /// </summary>
        public ProjectDocument(bool isnew, string path)
        {
            //Create model from file path
            if (WorkspaceManager.CurrentWorkspace != null && path != null)
            {
                // Stays true if the file cannot be loaded or parsed. In that case only the
                // progress window is closed.
                bool noxml = true;
                WorkspaceManager.Windows.ShowWorkProgress(String.Format(Properties.Resources.FormatInfoLoading, path));
                //Load file
                XmlDocument doc = new XmlDocument();
                try
                {
                    // XmlDocument.Load throws on missing files and malformed XML. Both are shown
                    // to the user and logged under the project facility.
                    doc.Load(path);
                    noxml = false;
                }
                catch (Exception e)
                {
                    // The exception text is shown with the path as the dialog title.
                    MessageBox.Show(e.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogHelper.Message.AddItem(LogLevel.LOG_ERROR, LogFacility.FACILITY_PROJECT, e.Message);
                }
                WorkspaceManager.Windows.UpdateWorkProgress(50);
                // The header is parsed from the loaded XML with the caller's isnew flag. Its
                // validity decides whether anything more is loaded.
                if (!noxml)
                {
                    //Header
                    this._header = new ProjectDocumentHeader(isnew, path, doc);
                    //Check version and Update to latest version of the GA
                    if (!this._header.IsValid)
                    {
                        WorkspaceManager.Windows.UpdateWorkProgress(100);
                        MessageBox.Show(Properties.Resources.DocumentFormatError, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // isupdated selects the "converted" message and istmathandler the "target
                        // imported" message. At most one of them can be set, because only one rule
                        // is applied.
                        bool isupdated = false;
                        bool istmathandler = false;
                        // Only versions below 204 are converted. A newer version skips conversion
                        // and fails the version check below.
                        if (this._header.Version < 204)
                        {
                            //try to convert the file if necessary to the supported version
                            ITargetConversionRule rule = WorkspaceManager.CurrentWorkspace.GetConversionRule(this._header.Version, this._header.TargetName, this._header.TargetName);
                            // The first lookup passes the target name twice. When it finds no
                            // rule, a second lookup by target name and target key is tried. In
                            // both cases the document is rewritten in place and the header is
                            // re-read from it.
                            if (rule != null)
                            {
                                // A converted file counts as new and modified, so it must be saved
                                // explicitly rather than overwriting the original silently.
                                isnew = true;
                                // Implicit rules convert without an informational message
                                // afterwards.
                                if (!rule.IsImplicit) isupdated = true;
                                rule.ConvertDocument(doc);
                                this._header.Update(doc);
                                WorkspaceManager.Windows.UpdateWorkProgress(60);
                            }                            
                            else
                            {
                                // Falls back to the latest rule that matches the target key. A
                                // non-implicit match is reported as a target import rather than a
                                // version conversion.
                                rule = WorkspaceManager.CurrentWorkspace.GetLatestConversionRule(this._header.Version, this._header.TargetName, this._header.TargetKey);
                                if (rule != null)
                                {
                                    isnew = true;
                                    if (!rule.IsImplicit) istmathandler = true;
                                    rule.ConvertDocument(doc);
                                    this._header.Update(doc);
                                    WorkspaceManager.Windows.UpdateWorkProgress(60);
                                }
                            }
                        }
                        // After any conversion the header must be valid and exactly at version
                        // 204. A file whose conversion was not found or failed gets the version
                        // error below.
                        if (this._header.IsValid && this._header.Version == 204)
                        {
                            //Load RTU XML conf.
                            TargetMachineModel model = WorkspaceManager.CurrentWorkspace.SearchFamilyTarget(this._header.TargetName);
                            // The target is looked up by family from the header's target name.
                            // Without a match the project cannot be opened and the target error is
                            // shown.
                            if (model != null)
                            {
                                WorkspaceManager.Windows.ShowWorkProgress(String.Format(Properties.Resources.FormatInfoLoading, model.RevisionLabel));
                                this._targetWrapper = WorkspaceManager.CurrentWorkspace.LoadTarget(true, model);
                                WorkspaceManager.Windows.UpdateWorkProgress(75);
                                //Document creation
                                this.initializeModel();
                                this._isValid = true;
                                // Unconverted files open as not new and not modified. Converted
                                // files open as new and modified.
                                this._isNew = isnew;
                                this._isModified = isnew;
                                // The graph must exist before readFromXML, because the GRAPH
                                // section is only read into a non-null graph.
                                this._blockGraph = new Graph(this);
                                WorkspaceManager.Windows.UpdateWorkProgress(100);
                                //Populate content
                                this.readFromXML(doc);
                                // The informational messages come after reading, so they appear on
                                // top of a fully loaded model.
                                if (isupdated)
                                {
                                    MessageBox.Show(Properties.Resources.DocumentVersionConverted, this._header.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (istmathandler)
                                {
                                    MessageBox.Show(Properties.Resources.DocumentTargetImported, this._header.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                WorkspaceManager.Windows.UpdateWorkProgress(100);
                                // The header has already been kept at this point, but _isValid
                                // stays false, so IsValid reports false.
                                MessageBox.Show(Properties.Resources.DocumentTargetError, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            //Error invalid version
                            WorkspaceManager.Windows.UpdateWorkProgress(100);
                            // Also covers headers that became invalid during conversion and
                            // versions above 204.
                            MessageBox.Show(Properties.Resources.DocumentVersionError, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                // Runs on every path once the guard has passed, including load and format
                // failures.
                WorkspaceManager.Windows.HideWorkProgress();
            }
        }

        /// <summary>
        /// Builds a document from a header and XML that were already parsed, with no conversion
        /// step. The header must be valid and already at version 204.
        /// </summary>
        public ProjectDocument(ProjectDocumentHeader header, XmlDocument xdoc)
        {
            //Create document mode from header and XML text
            if (WorkspaceManager.CurrentWorkspace != null && header != null && xdoc != null)
            {
                WorkspaceManager.Windows.ShowWorkProgress(String.Format(Properties.Resources.FormatInfoConverting, header.SourceFilePath));
                // Unlike the file constructor, no conversion rule is tried here. Any other version
                // is rejected with the format error.
                if (header.IsValid && header.Version == 204)
                {
                    this._header = header;
                    //Load RTU XML conf.
                    TargetMachineModel model = WorkspaceManager.CurrentWorkspace.SearchFamilyTarget(this._header.TargetName);
                    if (model != null)
                    {
                        this._targetWrapper = WorkspaceManager.CurrentWorkspace.LoadTarget(true, model);
                        WorkspaceManager.Windows.UpdateWorkProgress(50);
                        this.initializeModel();
                        this._isValid = true;
                        this._isNew = true;
                        this._isModified = true;
                        this._blockGraph = new Graph(this);
                        WorkspaceManager.Windows.UpdateWorkProgress(100);
                        //Populate content
                        this.readFromXML(xdoc);
                        // The result is always new and modified, and the user is told the target
                        // was imported.
                        MessageBox.Show(Properties.Resources.DocumentTargetImported, header.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        WorkspaceManager.Windows.UpdateWorkProgress(100);
                        MessageBox.Show(Properties.Resources.DocumentTargetError, header.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The header is not stored on this path, so TargetName and the path properties
                    // fall back to their defaults.
                    MessageBox.Show(Properties.Resources.DocumentFormatError, header.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                WorkspaceManager.Windows.HideWorkProgress();
            }
        }        

        /// <summary>
        /// Rebuilds the model from an undo context for an already-loaded target, for undo, redo or
        /// update. A fresh header is made from the target name, so file paths and other header data
        /// are not carried over.
        /// </summary>
        public ProjectDocument(TargetRtuWrapper target, ProjectUndoContext ctx)
        {
            //Update and Undo/Redo model from undo context
            if (WorkspaceManager.CurrentWorkspace != null && target != null && ctx != null)
            {
                WorkspaceManager.Windows.ShowWorkProgress(String.Format(Properties.Resources.FormatInfoUpdate, ctx.ConfirmLabel));
                this._targetWrapper = target;
                this._isValid = true;
                this._isNew = true;
                this._isModified = false;
                //Document creation
                this._header = new ProjectDocumentHeader(this._targetWrapper.TargetName);
                WorkspaceManager.Windows.UpdateWorkProgress(50);
                // Context XML has no SETTINGS section, so _settings keeps the values that
                // initializeModel's new ProjectSettings gives it.
                this.initializeModel();
                this._blockGraph = new Graph(this);
                WorkspaceManager.Windows.UpdateWorkProgress(100);
                //Populate content
                this.readFromXML(ctx.Xml);
                // The document comes back as new and not modified. A caller that needs other flags
                // can set IsModified and IsNew afterwards.
                WorkspaceManager.Windows.HideWorkProgress();
            }
        }

        /// <summary>
        /// Rebuilds the model after the source changed. A header passed in, typically one taken
        /// with DetachHeader, keeps the project's identity and paths.
        /// </summary>
        public ProjectDocument(TargetRtuWrapper target, ProjectDocumentHeader header, ProjectUndoContext ctx)
        {
            //Update Model after Source change
            if (WorkspaceManager.CurrentWorkspace != null && target != null && ctx != null)
            {
                WorkspaceManager.Windows.ShowWorkProgress(String.Format(Properties.Resources.FormatInfoUpdate, ctx.ConfirmLabel));
                this._targetWrapper = target;
                // Without a header the result is a fresh, unmodified new document.
                if (header == null)
                {
                    this._isValid = true;
                    this._isNew = true;
                    this._isModified = false;
                    //Document creation
                    this._header = new ProjectDocumentHeader(this._targetWrapper.TargetName);
                }
                else
                {
                    // With a header the project keeps its file and is marked modified, so the
                    // change has to be saved.
                    this._isValid = true;
                    this._isNew = false;
                    this._isModified = true;
                    this._header = header;
                }                
                WorkspaceManager.Windows.UpdateWorkProgress(50);
                this.initializeModel();
                this._blockGraph = new Graph(this);
                WorkspaceManager.Windows.UpdateWorkProgress(100);
                //Populate content
                this.readFromXML(ctx.Xml);
                WorkspaceManager.Windows.HideWorkProgress();
            }
        }
        
        /// <summary>
        /// Calls Init on each element data and then the application fast commands. It runs only
        /// when called from outside, not from any constructor.
        /// </summary>
        public void InitializeData()
        {
            initializeData();
        }

        /// <summary>
        /// Hands the header to the caller and clears the field. A later Remove on this document
        /// therefore does not call Remove on the header, and IsValid becomes false.
        /// </summary>
        public ProjectDocumentHeader DetachHeader()
        {
            ProjectDocumentHeader h = this._header;
            this._header = null;
            return h;
        }

        /// <summary>
        /// Snapshots the model as context XML, without header attributes and SETTINGS. The context
        /// constructors read it back with readFromXML.
        /// </summary>
        public ProjectUndoContext GetUndoContext(string msg)
        {
            XmlDocument xdoc = new XmlDocument();
            this.writeToXML(xdoc, true);
            return new ProjectUndoContext(xdoc, msg);
        }

        /// <summary>
        /// Each call replaces any earlier radio model without calling Remove on it. The RADIO
        /// section is read and written only while this is set.
        /// </summary>
        public void CreateRadioSettings(CtrlRadioWrapper wrapper)
        {
            this._radioSettings = new RadioModel(this, wrapper);
        }

        /// <summary>
        /// Same as CreateRadioSettings, for the extended-variables model and its MASTERMODBUS
        /// section.
        /// </summary>
        public void CreateModbusMasterSettings(CtrlXVarsWrapper wrapper)
        {
            this._xvarsSettings = new XVarModel(this, wrapper);
        }

        /// <summary>
        /// Does nothing until initializeModel has created the shelf model.
        /// </summary>
        public void PopulateShelfToolbar(ToolStrip shelf, ImageList images)
        {
            if (this._shelfModel != null) this._shelfModel.PopulateShelf(shelf, images);
        }

        public void PopulateOutlinerTreeView(TreeView treeview)
        {
            if (this._blockModel != null) this._blockModel.PopulateTreeView(treeview);
        }

        /// <summary>
        /// Runs only on targets with the audio option. It leaves the messages unchanged when either
        /// model is missing.
        /// </summary>
        public void UpdateAudioMessages()
        {
            if (this._applicationSettings != null && this._targetWrapper != null && this._targetWrapper.OPTION_AUDIO)
            {
                this._applicationSettings.UpdateNotifyMessages();
            }
        }

        /// <summary>
        /// Builds a bit set from the communication settings. Gsm and Cloud are read without null
        /// checks, so both must exist whenever admin settings do. Example: GSM on, DTMF target,
        /// DTMF audio off, remote client on, MQTT on gives 1|8|2|32 = 43.
        /// </summary>
        public uint GetEventNotificationMask()
        {
            uint mask = 0;
            if (this._adminSettings != null && this._targetWrapper != null)
            {
                // The DTMF bits are only considered when GSM is enabled and the target has the
                // DTMF option. Exactly one of 4 or 8 is set then.
                if (this._adminSettings.Gsm.IsEnabled)
                {
                    mask |= 1u;
                    if (this._targetWrapper.OPTION_DTMF)
                    {
                        if (this._adminSettings.Gsm.IsDtmfAudioEnabled)
                        {
                            mask |= 4u;
                        }
                        else
                        {
                            mask |= 8u;
                        }
                    }
                }
                // Either the remote client or the mobile client sets the same bit 2.
                if (this._adminSettings.Cloud.OptionRemoteClient || this._adminSettings.Cloud.OptionMobileClient)
                {
                    mask |= 2u;
                }
                // The HTTP and MQTT bits do not depend on GSM.
                if (this._adminSettings.Cloud.IsHTTPClientEnabled)
                {
                    mask |= 16u;
                }
                if (this._adminSettings.Cloud.IsMQTTClientEnabled)
                {
                    mask |= 32u;
                }
            }
            // 0 when there are no admin settings or no target.
            return mask;
        }

        /// <summary>
        /// Writes the full document: header attributes, SETTINGS, and every section. With update,
        /// this is Save (path null) or Save As (different path) and clears the new and modified
        /// flags on success. Without update, it writes a copy to path and leaves the header and
        /// flags alone.
        /// </summary>
        public void SaveXML(string path, bool update)
        {
            if (this._header != null)
            {
                if (update)
                {
                    // A null path with update means Save to the header's current source file. A
                    // null path without update writes nothing.
                    if (path == null)
                    {
                        //Save
                        path = this._header.SourceFilePath;
                        // Log and title updates happen before the write, so they run even if the
                        // save then fails.
                        LogHelper.Message.AddItem(LogLevel.LOG_INFO, LogFacility.FACILITY_PROJECT, String.Format(Properties.Resources.FormatInfoProjectSave, this._header.SourceFilePath));
                        WorkspaceManager.Windows.UpdateTitles();
                    }
                    else if (path != this._header.SourceFilePath)
                    {
                        //Save As
                        this._header.SetSourcePath(path);
                        LogHelper.Message.AddItem(LogLevel.LOG_INFO, LogFacility.FACILITY_PROJECT, String.Format(Properties.Resources.FormatInfoProjectSaveAs, this._header.SourceFilePath));
                        WorkspaceManager.Windows.UpdateTitles();
                    }
                }
                // Update with the same path as the source takes neither branch above and falls
                // through to a plain save.
                if (path != null)
                {
                    //Generate document
                    XmlDocument xdoc = new XmlDocument();
                    // A fresh XmlDocument is needed, because writeToXML appends a declaration and
                    // a root element.
                    this.writeToXML(xdoc, false);
                    try
                    {
                        xdoc.Save(path);
                        // These come from the header's source location, so a copy saved with
                        // update false still records the project's own file, not the copy's path.
                        WorkspaceManager.LastProjectDirectoryPath = this.SourceDirectoryPath;
                        WorkspaceManager.LastProjectFilename = this.SourceFileName;
                        // Flags change only after xdoc.Save succeeded. A failed write leaves the
                        // document marked modified.
                        if (update)
                        {
                            this._isNew = false;
                            this._isModified = false;
                        }
                    }
                    catch (Exception e)
                    {
                        // Save errors are shown and logged rather than thrown, so callers cannot
                        // tell success from failure by return value.
                        MessageBox.Show(e.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LogHelper.Message.AddItem(LogLevel.LOG_ERROR, LogFacility.FACILITY_PROJECT, e.Message);
                    }
                }
            }
        }

        //MODEL EDITION
        public void ShowRtcEditForm()
        {
            // Each Show...EditForm call does nothing unless both the admin model and the named
            // sub-section exist.
            if (this._adminSettings != null && this._adminSettings.Rtc != null) this._adminSettings.Rtc.Data.ShowEditForm();
        }

        public void ShowGpsEditForm()
        {
            if (this._adminSettings != null && this._adminSettings.Gps != null) this._adminSettings.Gps.Data.ShowEditForm();
        }

        public void ShowGsmEditForm()
        {
            if (this._adminSettings != null && this._adminSettings.Gsm != null) this._adminSettings.Gsm.Data.ShowEditForm();
        }

        public void ShowEthEditForm()
        {
            if (this._adminSettings != null && this._adminSettings.Net != null) this._adminSettings.Net.Data.ShowEditForm();
        }

        public void ShowCloudEditForm()
        {
            if (this._adminSettings != null && this._adminSettings.Cloud != null) this._adminSettings.Cloud.Data.ShowEditForm();
        }

        /// <summary>
        /// The gateway forms are not opened while another edit form holds the lock.
        /// </summary>
        public void ShowMqttGatewayForm()
        {
            if (!WorkspaceManager.Windows.IsLockedEditForm()) WorkspaceManager.Windows.ShowMqttGatewayForm(this);
        }

        public void ShowModbusGatewayForm()
        {
            if (!WorkspaceManager.Windows.IsLockedEditForm()) WorkspaceManager.Windows.ShowModbusGatewayForm(this);
        }

        //BUILD
        public BuildResult Build(Guid guid, GABuildHit debug)
        {
            // Error is returned whenever the preconditions below fail, without attempting a build.
            BuildResult result = BuildResult.Error;
            // A build needs a header, at least one element data, and an output path. A project
            // with no data never builds.
            if (this._header != null && this._data != null && this._data.Count > 0 && this.OutputFilePath != null)
            {
                // The caller's guid is stored in the header before generation, so BuildGUID and
                // any later save carry it.
                this._header.BuildGuid = guid;
                // The target's previous build state is cleared before a new ProjectBuild is made.
                this._targetWrapper.BuildClean();
                // The generator gets a copy of the data values in the dictionary's sorted key
                // order. Changes to _data during generation do not affect that list.
                ProjectBuild generation = new ProjectBuild(this, debug, this._targetWrapper, new List<IElementData>(this._data.Values));
                // The tag generation result is what Build returns. The Modbus map and debug report
                // below do not change it.
                result = generation.GenerateTags(this.OutputFilePath);
                //Modbus map
                if ((this._adminSettings != null && this._adminSettings.IsModbusServerEnabled) || (this._xvarsSettings != null && this._xvarsSettings.IsModbusSlaveEnabled))
                {                    
                    // The map is exported in the Dratefen format only when a server or slave is on
                    // and a map path exists.
                    if (this.ModbusMapFilePath != null) generation.ExportModbusMapCSV(this.ModbusMapFilePath, BuildModbusMapFormatOption.Dratefen);
                }
                // The debug report needs the project's build-debug setting and a debug file path.
                if (this._settings != null && this._settings.IsBuildDebug && this.DebugFilePath != null) generation.DebugReport(this.DebugFilePath);
                // The generator is removed even when tag generation reported an error.
                generation.Remove();
            }
            return result;
        }

        public void Remove()
        {
            // Event propagation is switched off before any model is torn down, then the graph
            // itself is removed further down.
            if (this._blockGraph != null) this._blockGraph.IsEventPropagate = false;
            if (this._settings != null)
            {
                this._settings.Remove();
                this._settings = null;
            }
            if (this._xvarsSettings != null)
            {
                this._xvarsSettings.Remove();
                this._xvarsSettings = null;
            }
            if (this._adminSettings != null)
            {
                this._adminSettings.Remove();
                this._adminSettings = null;
            }
            if (this._applicationSettings != null)
            {
                this._applicationSettings.Remove();
                this._applicationSettings = null;
            }
            if (this._varSettings != null)
            {
                this._varSettings.Remove();
                this._varSettings = null;
            }
            if (this._blockGraph != null)
            {
                this._blockGraph.Remove();
                this._blockGraph = null;
            }
            if (this._shelfModel != null)
            {
                this._shelfModel.Remove();
                this._shelfModel = null;
            }
            if (this._shelfElementFactory != null)
            {
                foreach (IShelfCreator creator in this._shelfElementFactory)
                {
                    creator.Remove();
                }
                this._shelfElementFactory.Clear();
                this._shelfElementFactory = null;
            }
            if (this._blockModel != null)
            {
                this._blockModel.Remove();
                this._blockModel = null;
            }
            if (this._blockElementFactory != null)
            {
                foreach (IBlockCreator creator in this._blockElementFactory)
                {
                    creator.Remove();
                }
                this._blockElementFactory.Clear();
                this._blockElementFactory = null;
            }
            if (this._dataRefs != null)
            {
                if (this._dataRefs.Count > 0)
                {
                    foreach (ElementDataReference reference in this._dataRefs)
                    {
                        reference.Remove();
                    }
                }
                this._dataRefs.Clear();
                this._dataRefs = null;
            }
            if (this._data != null)
            {
                if (this._data.Count > 0)
                {
                    foreach (IElementData data in this._data.Values)
                    {
                        data.Remove();
                    }
                }
                this._data.Clear();
                this._data = null;
            }
            // The header is removed here only if DetachHeader has not already taken it.
            if (this._header != null)
            {
                this._header.Remove();
                this._header = null;
            }
            // The block instance counters are also nulled. Accessing them on a removed document
            // gives null, and AddDynamicBlockElement and the other model calls need a new
            // document.
            if (this.BlockStaticConditionInstance != null)
            {
                this.BlockStaticConditionInstance.Remove();
                this.BlockStaticConditionInstance = null;
            }
            if (this.BlockStaticPointInstance != null)
            {
                this.BlockStaticPointInstance.Remove();
                this.BlockStaticPointInstance = null;
            }
            if (this.BlockProcessControlInstance != null)
            {
                this.BlockProcessControlInstance.Remove();
                this.BlockProcessControlInstance = null;
            }
            if (this.BlockEventControlInstance != null)
            {
                this.BlockEventControlInstance.Remove();
                this.BlockEventControlInstance = null;
            }
            if (this.BlockEventMessageInstance != null)
            {
                this.BlockEventMessageInstance.Remove();
                this.BlockEventMessageInstance = null;
            }
            if (this.BlockCalendarControlInstance != null)
            {
                this.BlockCalendarControlInstance.Remove();
                this.BlockCalendarControlInstance = null;
            }
            if (this.BlockTriggerControlInstance != null)
            {
                this.BlockTriggerControlInstance.Remove();
                this.BlockTriggerControlInstance = null;
            }
            if (this.BlockTimerControlInstance != null)
            {
                this.BlockTimerControlInstance.Remove();
                this.BlockTimerControlInstance = null;
            }
            if (this.BlockActionInstance != null)
            {
                this.BlockActionInstance.Remove();
                this.BlockActionInstance = null;
            }
            if (this.BlockXVarActionInstance != null)
            {
                this.BlockXVarActionInstance.Remove();
                this.BlockXVarActionInstance = null;
            }
            if (this.BlockXVarInputInstance != null)
            {
                this.BlockXVarInputInstance.Remove();
                this.BlockXVarInputInstance = null;
            }
            if (this.BlockXVarOutputInstance != null)
            {
                this.BlockXVarOutputInstance.Remove();
                this.BlockXVarOutputInstance = null;
            }
            // The target wrapper is only dereferenced, not removed, so it can stay in use
            // elsewhere, for example in a context constructor.
            this._targetWrapper = null;
        }

        //DEVELOPMENT
        public void AddShelfCreator(IShelfCreator creator)
        {
            // Needs the list created by initializeModel. Unlike AddBlockCreator, there is no null
            // check here.
            this._shelfElementFactory.Add(creator);
        }

        /// <summary>
        /// Returns null for a null name or when no graph exists. Otherwise the shelf model is asked
        /// by name.
        /// </summary>
        public ShelfElement FindShelfElement(string name)
        {
            if (name != null && this._blockGraph != null)
            {
                return this._shelfModel.GetItem(name);
            }
            return null;
        }

        public IElementData FindShelfElementData(string name)
        {
            if (name != null && this._blockGraph != null)
            {
                return this._shelfModel.GetItemData(name);
            }
            return null;
        }

        /// <summary>
        /// Ignored when the creator list does not exist. Duplicates are not checked, so the same
        /// creator can be added twice.
        /// </summary>
        public void AddBlockCreator(IBlockCreator creator)
        {
            if (this._blockElementFactory != null)
            {
                this._blockElementFactory.Add(creator);
            }
        }

        /// <summary>
        /// List.Remove takes out only the first matching entry.
        /// </summary>
        public void RemoveBlockCreator(IBlockCreator creator)
        {
            if (this._blockElementFactory != null && this._blockElementFactory.Contains(creator))
            {
                this._blockElementFactory.Remove(creator);
            }
        }

        /// <summary>
        /// The element goes into the named group of the block model. Repeated calls are handled by
        /// BlockModel.
        /// </summary>
        public void AddDynamicBlockElement(BlockElement element, string groupname)
        {
            this._blockModel.AddDynamicBlockElement(element, groupname);
        }

        /// <summary>
        /// Graph blocks of this element are removed before the element leaves the block model, so
        /// no graph node is left whose element definition is gone.
        /// </summary>
        public void RemoveDynamicBlockElement(BlockElement element)
        {
            this._blockGraph.RemoveBlocksOfType(element);
            this._blockModel.RemoveDynamicBlockElement(element);
        }

        public void AddDynamicBlockGroup(bool sorted, string name, string label, string description, string groupname)
        {
            this._blockModel.AddDynamicBlockGroup(sorted, name, label, description, groupname);
        }

        public void RemoveDynamicBlockGroup(string name)
        {
            this._blockModel.RemoveDynamicBlockGroup(name);
        }

        /// <summary>
        /// An unknown group name is ignored.
        /// </summary>
        public void UpdateOutlinerGroup(string name)
        {
            BlockGroup group = this._blockModel.GetBlockGroup(name);
            if (group != null)
            {
                group.UpdateOutlinerTreeNode();
            }
        }

        /// <summary>
        /// The Find methods return null for a null name or a missing model. Otherwise the result
        /// comes from the owning model.
        /// </summary>
        public BlockElement FindBlockElement(string name)
        {
            if (name != null && this._blockModel != null)
            {
                return this._blockModel.GetBlockElement(name);
            }
            return null;
        }

        public BlockPadType FindPadType(string name)
        {
            if (name != null && this._blockModel != null)
            {
                return this._blockModel.GetPadType(name);
            }
            return null;
        }

        public GraphNode FindGraphNode(string name)
        {
            if (name != null && this._blockGraph != null)
            {
                return this._blockGraph.GetNode(name);
            }
            return null;
        }

        public IElementData FindGraphNodeData(string name)
        {
            if (name != null && this._blockGraph != null)
            {
                return this._blockGraph.GetNodeData(name);
            }
            return null;
        }

        /// <summary>
        /// Asks the graph to re-check its nodes' errors. Does nothing before a graph exists.
        /// </summary>
        public void CheckGraphNodeErrors()
        {
            if (this._blockGraph != null)
            {
                this._blockGraph.CheckNodeErrors();
            }
        }

        /// <summary>
        /// Element data keyed by Name. The SortedDictionary gives ordinal-independent sorted key
        /// order, which is the order Build passes to ProjectBuild.
        /// </summary>
        private SortedDictionary<string, IElementData> _data;
        /// <summary>
        /// Returns true when no data entry uses this label. Example: labels "A" and "B" stored, "C"
        /// gives true and "A" gives false.
        /// </summary>
        public bool IsNotAssignedDataLabel(string label)
        {
            // Returns false with no store at all, but true for an empty store.
            if (this._data == null) return false;
            foreach (IElementData data in this._data.Values)
            {
                if (data.Label == label) return false;
            }
            return true;
        }

        /// <summary>
        /// Adds by Name. A second entry with the same name is not stored: the first one stays and
        /// the duplicate is only logged at debug level.
        /// </summary>
        public void AddData(IElementData data)
        {
            //Ajoute une donnee au model
            if (data != null)
            {
                // Needs initializeModel to have created _data. This method has no null check for
                // it.
                if (!this._data.ContainsKey(data.Name))
                {
                    this._data.Add(data.Name, data);
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.LOG_DEBUG, LogFacility.FACILITY_PROJECT, String.Format(Properties.Resources.FormatDebugDuplicateDefinition, data.Name));
                }
            }
        }

        /// <summary>
        /// Null name, no store, or unknown name all give null.
        /// </summary>
        public IElementData GetData(string name)
        {
            if (name != null && this._data != null && this._data.ContainsKey(name))
            {
                return this._data[name];
            }
            return null;
        }

        /// <summary>
        /// Removes a stored data entry and every reference that contains it. An unknown name is
        /// only logged.
        /// </summary>
        public void RemoveData(IElementData data)
        {
            if (data != null)
            {
                if (this._data.ContainsKey(data.Name))
                {
                    //Remove references for this data
                    if (this._dataRefs != null)
                    {
                        // Looping over a copy keeps the loop valid if a reference's Remove changes
                        // _dataRefs.
                        ElementDataReference[] arr = new ElementDataReference[this._dataRefs.Count];
                        this._dataRefs.CopyTo(arr, 0);
                        foreach (ElementDataReference reference in arr)
                        {
                            if (reference.Contains(data)) reference.Remove();
                        }
                    }
                    // The data is dropped from the store without calling its own Remove.
                    this._data.Remove(data.Name);
                }
                else
                {
                    LogHelper.Message.AddItem(LogLevel.LOG_DEBUG, LogFacility.FACILITY_PROJECT, String.Format(Properties.Resources.FormatLUnknownElementMessage, data.Name));
                }
            }
        }

        /// <summary>
        /// References between element data. Names are unique, as enforced by AddReference, and
        /// readFromXML replaces the whole list.
        /// </summary>
        private List<ElementDataReference> _dataRefs;
        /// <summary>
        /// A reference whose name is already present is logged and discarded, so the first one with
        /// that name stays.
        /// </summary>
        public void AddReference(ElementDataReference reference)
        {
            //Ajoute une reference d'une donnee
            if (this._dataRefs != null && reference != null)
            {
                foreach (ElementDataReference item in this._dataRefs)
                {
                    if (item.Name == reference.Name)
                    {
                        LogHelper.Message.AddItem(LogLevel.LOG_DEBUG, LogFacility.FACILITY_PROJECT, String.Format(Properties.Resources.FormatDuplicateElementMessage, item.Name));
                        return;
                    }
                }
                // Ignored while the list is null, which is before initializeModel and after
                // Remove.
                this._dataRefs.Add(reference);
            }
        }

        public void RemoveReference(ElementDataReference reference)
        {
            if (this._dataRefs != null && reference != null)
            {
                this._dataRefs.Remove(reference);
            }
        }

        /// <summary>
        /// Returns a copy, so callers may add or remove references while iterating it. Returns
        /// null, not an empty array, when there are none.
        /// </summary>
        public ElementDataReference[] GetReferences()
        {
            if (this._dataRefs != null && this._dataRefs.Count > 0)
            {
                ElementDataReference[] arr = new ElementDataReference[this._dataRefs.Count];
                this._dataRefs.CopyTo(arr, 0);
                return arr;
            }
            return null;
        }

        /// <summary>
        /// Delegates to the admin model. Both URL helpers return "UNDEF" without admin settings.
        /// </summary>
        public string GetFtpUploadRepositoryUrl(string filename)
        {
            if (this._adminSettings != null)
            {
                return this._adminSettings.GetFtpUploadRepositoryUrl(filename);
            }
            return "UNDEF";
        }

        public string GetFtpDownloadRepositoryUrl(string filename)
        {
            if (this._adminSettings != null)
            {
                return this._adminSettings.GetFtpDownloadRepositoryUrl(filename);
            }
            return "UNDEF";
        }

        //DOCUMENT GRAPHES - XML
        private void removeModel()
        {
            // Tears down the same parts as Remove, in the same order, but only while a target is
            // loaded. It leaves the header, target, graph event flag and block instance counters
            // untouched.
            if (this._targetWrapper != null)
            {
                if (this._settings != null)
                {
                    this._settings.Remove();
                    this._settings = null;
                }
                if (this._xvarsSettings != null)
                {
                    this._xvarsSettings.Remove();
                    this._xvarsSettings = null;
                }
                if (this._adminSettings != null)
                {
                    this._adminSettings.Remove();
                    this._adminSettings = null;
                }
                if (this._applicationSettings != null)
                {
                    this._applicationSettings.Remove();
                    this._applicationSettings = null;
                }
                if (this._varSettings != null)
                {
                    this._varSettings.Remove();
                    this._varSettings = null;
                }
                if (this._blockGraph != null)
                {
                    this._blockGraph.Remove();
                    this._blockGraph = null;
                }
                if (this._shelfModel != null)
                {
                    this._shelfModel.Remove();
                    this._shelfModel = null;
                }
                if (this._shelfElementFactory != null)
                {
                    foreach (IShelfCreator creator in this._shelfElementFactory)
                    {
                        creator.Remove();
                    }
                    this._shelfElementFactory.Clear();
                    this._shelfElementFactory = null;
                }
                if (this._blockModel != null)
                {
                    this._blockModel.Remove();
                    this._blockModel = null;
                }
                if (this._blockElementFactory != null)
                {
                    foreach (IBlockCreator creator in this._blockElementFactory)
                    {
                        creator.Remove();
                    }
                    this._blockElementFactory.Clear();
                    this._blockElementFactory = null;
                }
                if (this._dataRefs != null)
                {
                    if (this._dataRefs.Count > 0)
                    {
                        foreach (ElementDataReference reference in this._dataRefs)
                        {
                            reference.Remove();
                        }
                    }
                    this._dataRefs.Clear();
                    this._dataRefs = null;
                }
                if (this._data != null)
                {
                    if (this._data.Count > 0)
                    {
                        foreach (IElementData data in this._data.Values)
                        {
                            data.Remove();
                        }
                    }
                    this._data.Clear();
                    this._data = null;
                }
            }
        }

        /// <summary>
        /// Creates every container that readFromXML and the data methods need. It must run before
        /// the Graph is constructed and before any XML is read.
        /// </summary>
        private void initializeModel()
        {
            // Without a target nothing is created, leaving all model fields null.
            if (this._targetWrapper != null)
            {
                this._settings = new ProjectSettings(this);
                this._varSettings = new VariablesModel(this);
                this._adminSettings = new AdminModel(this);
                this._applicationSettings = new ApplicationModel(this);
                // The data store and reference list are created empty here, before
                // InitializeDocument, so the target can add data and references during its setup.
                this._data = new SortedDictionary<string, IElementData>();
                this._dataRefs = new List<ElementDataReference>();
                this._shelfModel = new ShelfModel(this);
                this._shelfElementFactory = new List<IShelfCreator>();                
                this._blockModel = new BlockModel(this);
                this._blockElementFactory = new List<IBlockCreator>();
                // Runs last, after every container exists. The target wrapper sets the document up
                // here and may register creators, data, or radio and extended-variable models.
                this._targetWrapper.InitializeDocument(this);
                // Puts the trigger-control limit back to its creator constant after target
                // initialisation, the same value the field was constructed with.
                this.BlockTriggerControlInstance.MaxCount = BlockTriggerControlCreator.MAX_INSTANCE_COUNT;
            }
        }

        /// <summary>
        /// Only data entries with parameters are initialised. Fast commands are set up afterwards,
        /// when all data is ready.
        /// </summary>
        private void initializeData()
        {
            if (this._data != null)
            {
                foreach (IElementData data in this._data.Values)
                {
                    if (data != null && data.Params != null) data.Init();
                }
                if (this._applicationSettings != null) this._applicationSettings.InitializeFastCommands();
            }
        }

        /// <summary>
        /// Calls Clear on every stored data entry but keeps the entries themselves in the store.
        /// </summary>
        private void clearData()
        {
            if (this._data != null)
            {
                foreach (IElementData data in this._data.Values)
                {
                    data.Clear();
                }
            }
        }

        /// <summary>
        /// Reads the sections in a fixed order: settings, admin, application, points, radio, master
        /// Modbus, shelf, graph, then references. The references come last, after every section
        /// that can add data. A missing section or model is skipped, leaving the defaults from
        /// initializeModel.
        /// </summary>
        private void readFromXML(XmlDocument xdoc)
        {
            if (xdoc != null)
            {
                //SETTINGS
                XmlNodeList xnodes;
                // GetElementsByTagName searches the whole document, and only the first match in
                // document order is used. When nothing matches, the list's indexer returns null
                // and the section is skipped.
                if (this._settings != null)
                {
                    xnodes = xdoc.GetElementsByTagName("SETTINGS");
                    if (xnodes != null && xnodes[0] != null)
                    {
                        this._settings.ReadFromXml(xnodes[0]);
                    }
                }
                if (this._adminSettings != null)
                {
                    xnodes = xdoc.GetElementsByTagName("ADMIN");
                    if (xnodes != null && xnodes[0] != null)
                    {
                        this._adminSettings.ReadFromXml(xnodes[0]);
                    }
                }
                if (this._applicationSettings != null)
                {
                    xnodes = xdoc.GetElementsByTagName("APPLICATION");
                    if (xnodes != null && xnodes[0] != null)
                    {
                        this._applicationSettings.ReadFromXml(xnodes[0]);
                    }
                }
                if (this._varSettings != null)
                {
                    xnodes = xdoc.GetElementsByTagName("POINTS");
                    if (xnodes != null && xnodes[0] != null)
                    {
                        this._varSettings.ReadFromXml(xnodes[0]);
                    }
                }                
                // RADIO and MASTERMODBUS are read only if the matching models were created
                // beforehand through CreateRadioSettings or CreateModbusMasterSettings.
                if (this._radioSettings != null)
                {
                    xnodes = xdoc.GetElementsByTagName("RADIO");
                    if (xnodes != null && xnodes[0] != null)
                    {
                        this._radioSettings.ReadFromXml(xnodes[0]);
                    }
                }
                if (this._xvarsSettings != null)
                {
                    xnodes = xdoc.GetElementsByTagName("MASTERMODBUS");
                    if (xnodes != null && xnodes[0] != null)
                    {
                        this._xvarsSettings.ReadFromXml(xnodes[0]);
                    }
                }
                //Shelfs
                if (this._shelfModel != null)
                {
                    xnodes = xdoc.GetElementsByTagName("SHELF");
                    if (xnodes != null && xnodes[0] != null)
                    {
                        this._shelfModel.ReadFromXml(xnodes[0]);
                    }
                }                
                //Graphs => Blocks
                if (this._blockGraph != null)
                {
                    // The graph must come after the shelf and settings sections, because it is the
                    // last content section before the references.
                    xnodes = xdoc.GetElementsByTagName("GRAPH");
                    if (xnodes != null && xnodes[0] != null)
                    {
                        this._blockGraph.ReadFromXml(xnodes[0]);
                    }
                }
                // Replaces the reference list without calling Remove on earlier entries, so the
                // references come only from this XML.
                this._dataRefs = new List<ElementDataReference>();
                xnodes = xdoc.GetElementsByTagName("XREFS");
                if (xnodes != null && xnodes[0] != null)
                {
                    // Only XREF elements inside the first XREFS element are used.
                    XmlNodeList references = (xnodes[0] as XmlElement).GetElementsByTagName("XREF");
                    if (references != null)
                    {
                        foreach (XmlNode node in references)
                        {
                            ElementDataReference reference = new ElementDataReference(this, node);
                            // Each reference is built against this document. Only assigned ones
                            // are kept, going through AddReference's duplicate-name check.
                            if (reference.IsAssigned)
                            {
                                this.AddReference(reference);
                            }
                            else
                            {
                                LogHelper.Message.AddItem(LogLevel.LOG_DEBUG, LogFacility.FACILITY_PROJECT, node.ToString());
                                // An unassigned reference is logged with the node's type name and
                                // then removed.
                                reference.Remove();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the document into an XmlDocument that must be empty, because a second declaration
        /// or root element cannot be appended. With iscontext true, header attributes and SETTINGS
        /// are left out, giving the undo-context form.
        /// </summary>
        private void writeToXML(XmlDocument xdoc, bool iscontext)
        {
            //EXPORT CONTEXT DOCUMENT
            if (xdoc != null && this._header != null)
            {
                // The declaration names UTF-8, using its web name "utf-8".
                XmlDeclaration decl = xdoc.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null);
                xdoc.AppendChild(decl);
                // Every section below hangs off the single SEAL root, using the same tag names
                // that readFromXML looks for.
                XmlElement root = xdoc.CreateElement("SEAL");
                //Header information
                if (!iscontext) this._header.WriteAttributesToXml(root);
                xdoc.AppendChild(root);
                //Settings information
                if (!iscontext && this._settings != null)
                {
                    // SETTINGS is written only for files. The context constructors therefore keep
                    // default settings.
                    XmlNode xnode = xdoc.CreateElement("SETTINGS");
                    this._settings.WriteToXml(xnode);
                    root.AppendChild(xnode);
                }
                if (this._adminSettings != null)
                {
                    XmlNode xnode = xdoc.CreateElement("ADMIN");
                    this._adminSettings.WriteToXml(xnode);
                    root.AppendChild(xnode);
                }
                if (this._applicationSettings != null)
                {
                    XmlNode xnode = xdoc.CreateElement("APPLICATION");
                    this._applicationSettings.WriteToXml(xnode);
                    root.AppendChild(xnode);
                }
                if (this._varSettings != null)
                {
                    XmlNode xnode = xdoc.CreateElement("POINTS");
                    this._varSettings.WriteToXml(xnode);
                    root.AppendChild(xnode);
                }
                // Optional models only get a section while they exist, matching the null checks in
                // readFromXML.
                if (this._radioSettings != null)
                {
                    XmlNode xnode = xdoc.CreateElement("RADIO");
                    this._radioSettings.WriteToXml(xnode);
                    root.AppendChild(xnode);
                }
                if (this._xvarsSettings != null)
                {
                    XmlNode xnode = xdoc.CreateElement("MASTERMODBUS");
                    this._xvarsSettings.WriteToXml(xnode);
                    root.AppendChild(xnode);
                }
                //Shelfs information
                if (this._shelfModel != null)
                {
                    XmlNode xnode = xdoc.CreateElement("SHELF");
                    this._shelfModel.WriteToXml(xnode);
                    root.AppendChild(xnode);
                }
                //Graphs information => Blocks information
                if (this._blockGraph != null)
                {
                    XmlNode xnode = xdoc.CreateElement("GRAPH");
                    this._blockGraph.WriteToXml(xnode);
                    root.AppendChild(xnode);
                }
                //References
                if (this._dataRefs != null && this._dataRefs.Count > 0)
                {
                    // The XREFS element is written only when there are references. Each reference
                    // writes its own XREF child into it.
                    XmlNode xnode = xdoc.CreateElement("XREFS");
                    foreach (ElementDataReference reference in this._dataRefs)
                    {
                        reference.WriteToXml(xnode);
                    }
                    root.AppendChild(xnode);
                }
            }
        }
    }
}
