/*
 * Hosts the application's main MDI window: it builds the project and window managers during
 * start-up and then routes each menu command to them or to its own build, upload and conversion
 * routines. Start-up either loads at once or waits on a splash/selector thread for the user to
 * pick a mode, and then runs LazyLoading. A background update check is always started at the end
 * of loading. The status bar's message label and progress bar act as one shared progress display:
 * ShowWorkProgress, UpdateWorkProgress and HideWorkProgress must be called in that order around
 * each long operation. The phonebook and FTP helpers build a fixed-size binary data file and send
 * files to the configured repositories.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Resources;
using System.Threading;
using BraroVan.Easy.helper;

namespace BraroVan
{
    /// <summary>
    /// Finestra principale che gestisce l'applicazione di editing
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Created in LazyLoading and passed to the project manager, so any handler that runs
        /// before LazyLoading would find it null.
        /// </summary>
        private WindowManager _winMngr;
        /// <summary>
        /// Holds the open project, its models and the build, save and RTU operations that most menu
        /// handlers delegate to; it is also created in LazyLoading.
        /// </summary>
        private ProjectManager _projectMngr;
        /// <summary>
        /// Text that HideWorkProgress puts back in the status label when a progress display ends.
        /// </summary>
        private string _status = "Ready";
        
        /// <summary>
        /// Costruttore
        /// </summary>
        public MainForm(string[] args, bool Easy=false, bool selector=false)
        {
            // The designer controls must exist before LazyLoading, because it fills imageListData
            // and reads the menu and status strips.
            InitializeComponent();

            // Without the selector, the mode comes from the Easy argument; with it, the mode comes
            // from the user's choice on the splash thread.
            if (!(selector))
            {
                LazyLoading(args, Easy);
            }
            else
            {
                // The form stays hidden while the selector runs, so only the splash window is
                // visible.
                this.Hide();

                    // The splash runs on its own thread so that this thread can poll it; as a
                    // background thread it will not keep the process alive on exit.
                    Thread threadsplashscreen = new Thread(new ThreadStart(SelectorThread.ShowSplashScreen));
                    threadsplashscreen.IsBackground = true;
                    threadsplashscreen.Start();

                    // Polls every 50 ms until the user has picked a mode.
                    while (!SelectorThread.Selected())
                    {
                       System.Threading.Thread.Sleep(50);

                        // If the splash is closed without a choice, the whole process ends here
                        // and the form is never shown.
                        if (SelectorThread.Closed()) 
                        { 
                            Application.ExitThread(); 
                            Application.Exit();
                            Environment.Exit(0);
                            return; 
                        }
                    }

                    // The mode the user picked on the splash thread replaces the Easy argument.
                    LazyLoading(args,SelectorThread.Easy());
                
            }
            // Runs on both paths, so the splash closes whether or not the selector was used.
            SelectorThread.CloseSplashScreen();
            // Set only after loading has finished and just before the window is first shown.
            ProjectManager.BOOTED = true;
            
            base.Show();
            // Mono shows an MDI child hidden before its parent was first shown along with the
            // parent, so the Easy mode hides the graph editor again once the window is up.
            if (_projectMngr.IsEasyProject) _projectMngr.ShowSealIDE(false);
            // Brings the window to the foreground once it is visible.
            Activate();
        }

        /// <summary>
        /// Performs the slow start-up work in order and reports each phase to the splash screen.
        /// The images and settings are prepared before the managers are created, the shelf and
        /// menus are set up after them, and any project given on the command line is loaded before
        /// the update check and the Easy defaults.
        /// </summary>
        public void LazyLoading(string[] args, bool Easy)
        {
            SelectorThread.UdpateStatusText("Reading models...");

            // The form's MainMenuStrip is set to a separate hidden strip. WinForms merges MDI
            // child menus into MainMenuStrip, so child menus go to this strip and not to
            // menuMainStrip.
            MainMenuStrip = new MenuStrip();
            MainMenuStrip.Visible = false;

            //get images for program
            imageListData.Images.Add("BACK", Properties.Resources.ButtonBackIcon);
            // These keys are registered before imageListData is handed to ProjectManager, so the
            // images are already there when the manager is built.
            imageListData.Images.Add("NEXT", Properties.Resources.ButtonNextIcon);
            imageListData.Images.Add("PREV", Properties.Resources.ButtonPrevIcon);
            imageListData.Images.Add("OPEN", Properties.Resources.ButtonOpenIcon);
            imageListData.Images.Add("FALSE", Properties.Resources.ButtonFalseIcon);
            imageListData.Images.Add("TRUE", Properties.Resources.ButtonTrueIcon);
            imageListData.Images.Add("OUT", Properties.Resources.ButtonOutIcon);
            imageListData.Images.Add("IGNORE", Properties.Resources.ButtonIgnoreIcon);
            imageListData.Images.Add("MINUS", Properties.Resources.ButtonMinusIcon);
            imageListData.Images.Add("PLUS", Properties.Resources.ButtonPlusIcon);
            imageListData.Images.Add("ENABLE", Properties.Resources.ButtonEnableIcon);
            imageListData.Images.Add("DISABLE", Properties.Resources.ButtonDisableIcon);
            imageListData.Images.Add("HELP", Properties.Resources.ButtonHelpIcon);

            // An empty or null stored path falls back to a fixed subfolder of the user's documents
            // folder, so later open dialogs always get a starting directory.
            if (Properties.Settings.Default.LastProjectDirectoryPath == null || Properties.Settings.Default.LastProjectDirectoryPath == string.Empty)
            {
                Properties.Settings.Default.LastProjectDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dratefen\\SeAL";
            }

            // The template path gets the same kind of fallback, one folder deeper.
            if (Properties.Settings.Default.LastTemplatePath == null || Properties.Settings.Default.LastTemplatePath == string.Empty)
            {
                Properties.Settings.Default.LastTemplatePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dratefen\\SeAL\\Templates";
            }

            SelectorThread.UdpateStatusText("Creating window manager...");
            _winMngr = new WindowManager(this);
            SelectorThread.UdpateStatusText("Creating progect...");
            // The project manager gets the window manager and the image list, and the Easy flag
            // picks the kind of project it starts with.
            _projectMngr = new ProjectManager(_winMngr, imageListData, Easy);

            // The shelf is filled only when the project manager produced a shelf model.
            if (_projectMngr.ConfigShelfModel != null)
            {
                SelectorThread.UdpateStatusText("Creating shelf...");
                _winMngr.PopulateShelf();
            }

            // Cloud and FTP menu items are enabled from the admin model right after the project
            // exists.
            UpdateMenuState();
            toolStripStatusMessage.Text = _status;

            // Only the first command-line argument is used, and only when it is not null; it is
            // opened as a project file.
            if (args != null && args.Length > 0 && args[0] != null)
            {
                loadProjectDocument(args[0], false);
            }

            // With false, StartUpdates clears the IsNew and IsModified flags instead of saving,
            // then starts the background update check.
            StartUpdates(false);

            SelectorThread.UdpateStatusText("Menu...");
            ConfigureMenu(Easy);

            // Easy defaults are loaded after the flags are cleared, unless a project was opened
            // from the command line. IsNew is then set again so that the first save asks for a path.
            if (_projectMngr.IsEasyProject && !(args != null && args.Length > 0 && args[0] != null))
            {
                SelectorThread.UdpateStatusText("Defaults...");
                _projectMngr.LoadEasyDefaults();
                _projectMngr.IsNew = true;
            }

            SelectorThread.UdpateStatusText("Launching...");
        }

        #region Workspace display

        /// <summary>
        /// Determina la coordinata Y del workspace
        /// </summary>
        public int WorkspaceTop { get { return ClientRectangle.Top + menuMainStrip.Height; } }

        /// <summary>
        /// Determina la coordinata X del workspace
        /// </summary>
        public int WorkspaceLeft { get { return ClientRectangle.Left; } }

        /// <summary>
        /// Determina la larghezza del workspace
        /// </summary>
        public int WorkspaceWidth { get { return ClientSize.Width - 4; } }

        /// <summary>
        /// Determina l'altezza del workspace
        /// </summary>
        public int WorkspaceHeight { get { return ClientSize.Height - menuMainStrip.Height - statusMainStrip.Height - 4; } }

        #endregion

        #region GUI Effects

        /// <summary>
        /// Aggiorna l'indicatore di stato delle risorse nella barra di stato
        /// </summary>
        /// <param name="ResourceStatus">Testo da visualizzare, vuoto per nascondere l'indicatore</param>
        /// <param name="ResourceMessage">Dettaglio mostrato al click sull'indicatore</param>
        public void UpdateResourceBar(string ResourceStatus, string ResourceMessage)
        {
            // An empty ResourceStatus hides the indicator; any other text shows it.
            toolStripStatusResources.Visible = ResourceStatus != "";
            toolStripStatusResources.Text = ResourceStatus;
            // The detail text is kept in Tag so that the click handler can show it without any
            // other field.
            toolStripStatusResources.Tag = ResourceMessage;
        }

        private void toolStripStatusResources_Click(object sender, EventArgs e)
        {
            // Shows whatever detail was last stored by UpdateResourceBar, with the window title as
            // caption.
            MessageBox.Show((string)toolStripStatusResources.Tag, Text);
        }

        /// <summary>
        /// Imposta lo stato di messa a punto della barra di stato
        /// </summary>
        /// <param name="message">Messaggio da visualizzare</param>
        public void ShowWorkProgress(string message)
        {
            // The bar keeps its last Value, so callers follow this with UpdateWorkProgress(0) to
            // restart it.
            toolStripProgressBarBackground.Visible = true;
            toolStripStatusMessage.Text = message;
            // Update repaints at once, because these calls come from long work running on the UI
            // thread that would otherwise block painting.
            Update();
        }

        /// <summary>
        /// Aggiorna lo stato di messa a punto della barra di stato
        /// </summary>
        /// <param name="progress">Valore percentuale di stato dell'operazione</param>
        public void UpdateWorkProgress(int progress)
        {
            // The bar keeps its default 0 to 100 range here, so a value outside it makes the
            // progress bar throw.
            toolStripProgressBarBackground.Value = progress;
            Update();
        }

        /// <summary>
        /// Aggiorna lo stato di messa a punto della barra di stato
        /// </summary>
        /// <param name="progress">Valore percentuale di stato dell'operazione</param>
        /// <param name="message">Messaggio da visualizzare</param>
        public void UpdateWorkProgress(int progress, string message)
        {
            toolStripProgressBarBackground.Value = progress;
            toolStripStatusMessage.Text = message;
            Update();
        }

        /// <summary>
        /// Ripristina lo stato della barra di stato
        /// </summary>
        public void HideWorkProgress()
        {
            // Hides the bar and puts the stored status text back, which ends a Show/Update
            // sequence.
            toolStripProgressBarBackground.Visible = false;
            toolStripStatusMessage.Text = _status;
            Update();
        }

        #endregion

        #region Menu management

        /// <summary>
        /// Aggiorna lo stato della lista di menu
        /// </summary>
        /// <param name="connect">True se il dispositivo RTU risulta connesso</param>
        public void UpdateRtuConnectionState(bool connect)
        {
            // Called with the connection result; all four RTU-dependent items follow it.
            if (connect)
            {
                // Generate-and-send, test monitor and open-from-RTU need a connected device whose
                // firmware is compatible with the RTU model.
                if (_projectMngr.RtuModel.Comm.Device != null && _projectMngr.RtuModel.Comm.Device.IsRtuModelCompatible)
                {
                    _winMngr.UpdateMenuRTUState(true);
                    generateSendToolStripMenuItem.Enabled = true;
                    rtuTestMonitorToolStripMenuItem.Enabled = true;
                    rtuProjectToolStripMenuItem.Enabled = true;
                }
                else
                {
                    // An incompatible device gets an error box, and the items that need a
                    // compatible device stay off.
                    MessageBox.Show(Properties.Resources.RtuFirmwareMustUpdate, Properties.Resources.RtuFirmwareUpdate, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _winMngr.UpdateMenuRTUState(false);
                    generateSendToolStripMenuItem.Enabled = false;
                    rtuTestMonitorToolStripMenuItem.Enabled = false;
                    rtuProjectToolStripMenuItem.Enabled = false;
                }
                // Firmware update stays on for any connected device, including an incompatible
                // one, so its firmware can be upgraded.
                rtuFirmwareUpdateToolStripMenuItem.Enabled = true;
            }
            else
            {
                // On disconnect every RTU item is switched off, firmware update included.
                _winMngr.UpdateMenuRTUState(false);
                generateSendToolStripMenuItem.Enabled = false;
                rtuTestMonitorToolStripMenuItem.Enabled = false;
                rtuProjectToolStripMenuItem.Enabled = false;
                rtuFirmwareUpdateToolStripMenuItem.Enabled = false;
            }
        }

        public void EnableMenuItemShowEditForm(bool enable)
        {
            // Lets other windows switch the Window > Edit Form item, which the designer creates
            // disabled.
            showEditToolStripMenuItem.Enabled = enable;
        }

        #endregion

        #region Project commands

        /// <summary>
        /// Reads the admin model each time it runs, so it must be called again after the cloud or
        /// FTP settings change.
        /// </summary>
        public void UpdateMenuState()
        {
            _winMngr.UpdateMenuCloudState(_projectMngr.AdminModel.IsCloudEnabled());
            // Generate-and-FTP uploads to the download repository, so it depends only on download
            // being on.
            generateFtpToolStripMenuItem.Enabled = _projectMngr.AdminModel.IsFtpDownloadEnabled();
            // Folder creation is offered when either repository is on, since the handler creates
            // whichever are enabled.
            createFTPFoldersToolStripMenuItem.Enabled = _projectMngr.AdminModel.IsFtpUploadEnabled() || _projectMngr.AdminModel.IsFtpDownloadEnabled();
            // The phonebook upload uses the download repository, but the menu item and the dialog
            // check the upload flag.
            phonebookFtpToolStripMenuItem.Enabled = _projectMngr.AdminModel.IsFtpUploadEnabled();
        }

        #endregion

        #region Actions

        /// <summary>
        /// Crea un nuovo progetto, proponendo prima il salvataggio di quello modificato
        /// </summary>
        public void fileNew()
        {
            // Offers a save only when there are unsaved changes; the new project is created
            // whatever the dialog returns.
            if (_projectMngr.IsModified)
            {
                _projectMngr.saveProjectDocumentDialog();
            }

            _projectMngr.New();
            // An attached Easy project is reset as well, so both parts start empty together.
            if (_projectMngr.EasyProject != null)
            {
                _projectMngr.EasyProject.New();
            }

        }

        /// <summary>
        /// Salva il progetto, chiedendo il percorso se non ancora definito
        /// </summary>
        public void fileSave()
        {
            // A project with no path yet, or one still marked new, goes through the save-as
            // dialog.
            if (_projectMngr.IsNew || _projectMngr.DocumentFilePath == null)
            {
                _projectMngr.saveProjectDocumentDialog();
            }
            else
            {
                _projectMngr.saveProjectDocument();
            }
        }

        /// <summary>
        /// Apre un file di progetto selezionato dall'utente
        /// </summary>
        public void fileLoad()
        {
            DialogResult dr;
            // The user is asked only when there are unsaved changes; Yes saves and the other
            // answers skip saving, and in every case the file dialog opens next.
            if (_projectMngr.IsModified)
            {
                dr = MessageBox.Show(Properties.Resources.SaveChangesMessage, _projectMngr.DocumentName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                {
                    if (_projectMngr.IsNew || _projectMngr.DocumentFilePath == null)
                    {
                        _projectMngr.saveProjectDocumentDialog();
                    }
                    else
                    {
                        _projectMngr.saveProjectDocument();
                    }
                }
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Properties.Settings.Default.LastProjectDirectoryPath;
            // The filter depends on the project kind, so Easy and standard project files are
            // offered separately.
            openFileDialog.Filter = _projectMngr.IsEasyProject ? Properties.Resources.EasyExtensionFilter : Properties.Resources.SEALExtensionFilter;
            openFileDialog.ShowReadOnly = true;
            openFileDialog.ReadOnlyChecked = true;
            // FilterIndex is 1-based, so this selects the second entry of the chosen filter
            // string.
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream fileStream = openFileDialog.OpenFile();
                if (fileStream != null)
                {
                    // The last directory and file name are stored only when loading succeeds, so a
                    // failed load leaves the previous values.
                    if (_projectMngr.LoadXML(fileStream, openFileDialog.FileName, false))
                    {
                        Properties.Settings.Default.LastProjectDirectoryPath = Path.GetDirectoryName(openFileDialog.FileName);
                        Properties.Settings.Default.LastProjectFilename = Path.GetFileName(openFileDialog.FileName);
                    }
                }
                fileStream.Close();
            }
        }

        /// <summary>
        /// Salva il progetto, lo compila e ne copia i risultati in una cartella di archivio
        /// </summary>
        public bool Play()
        {
            // A project without a path must first be saved through the dialog; cancelling it stops
            // the build and returns false.
            if (_projectMngr.IsNew || _projectMngr.DocumentFilePath == null)
            {
                if (!_projectMngr.saveProjectDocumentDialog())
                {
                    return false;
                }
            }
            // Chooses the archive identifier before building, since the archive path used after a
            // successful build depends on it.
            _projectMngr.searchNextArchiveGUID();

            //compile easy project first
            bool easy_comp = true;
            // The Easy part is built first and its failure opens the output panel, but the main
            // project is still built after it.
            if (_projectMngr.EasyProject != null)
            {
                easy_comp = _projectMngr.EasyProject.Build();
                if (!easy_comp) { _winMngr.ShowOutputPanelForm(_projectMngr, false); }
            }

            //compile main project after
            if (_projectMngr.BuildAll())
            {
                if (easy_comp)
                {
                    MessageBox.Show(Properties.Resources.BuildComplete, _projectMngr.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The document is saved before the build outputs are copied to the archive
                    // path, so the archived build matches the saved project.
                    _projectMngr.saveProjectDocument();
                    string targetPath = _projectMngr.GetBuildArchivePath();
                    _projectMngr.copyBuildOutputsToArchive(targetPath);
                    // In debug builds of non-Easy projects the output panel opens even on success;
                    // its second argument is true when an Easy project is attached.
                    if (_projectMngr.Settings.IsBuildDebug && !_projectMngr.IsEasyProject)
                    {
                        _winMngr.ShowOutputPanelForm(_projectMngr, !(_projectMngr.EasyProject == null));
                    }

                    _projectMngr.WindowManager.UpdateMenuState();

                    return true;
                }

            }
            // Reached when either build failed: the error is shown and the output panel opens with
            // the build messages.
            MessageBox.Show(Properties.Resources.BuildError, _projectMngr.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            _winMngr.ShowOutputPanelForm(_projectMngr, false);

            return false;

            
        }

        /// <summary>
        /// Compila il progetto ed esegue la procedura di copia nell'RTU
        /// </summary>
        public void BuildAndSendRTU()
        {
            // Refuses to build at all when the connected device reports that it needs a firmware
            // upgrade.
            if (_projectMngr.RtuModel.Comm.Device.NeedUpgrade)
            {
                MessageBox.Show("Upgrade firmware before!");
                return;
            }

            if (_projectMngr.IsNew || _projectMngr.DocumentFilePath == null)
            {
                if (!_projectMngr.saveProjectDocumentDialog())
                {
                    return;
                }
            }
            // Same order as in Play: archive identifier, then generate and send, then save and
            // archive only on success.
            _projectMngr.searchNextArchiveGUID();
            if (_projectMngr.GenerateSend())
            {
                _projectMngr.saveProjectDocument();
                string targetPath = _projectMngr.GetBuildArchivePath();
                _projectMngr.copyBuildOutputsToArchive(targetPath);
                if (_projectMngr.Settings.IsBuildDebug && !_projectMngr.IsEasyProject)
                {
                    _winMngr.ShowOutputPanelForm(_projectMngr, false);
                }
            }
            else
            {
                // On failure nothing is saved or archived, and the output panel opens for the
                // messages.
                MessageBox.Show(Properties.Resources.BuildError, _projectMngr.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _winMngr.ShowOutputPanelForm(_projectMngr, false);
            }
        }

        /// <summary>
        /// Apre il processing di "questo_progetto.seal" scaricato dalla periferica
        /// </summary>
        public void OpenFromRTU()
        {
            // Does nothing unless the connection to the device can be refreshed.
            if (_projectMngr.RtuModel.Comm.UpdateConnection())
            {
                string rtuArchivePath = _projectMngr.GetRtuArchivePath();

                // A null archive path means no local build archive matches the device, so loading
                // stops with an error.
                if (rtuArchivePath == null)
                {
                    MessageBox.Show(Properties.Resources.BuildNotFoundError, _projectMngr.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DialogResult dr;
                // Unsaved changes are offered for saving before the current project is replaced,
                // as in fileLoad.
                if (_projectMngr.IsModified)
                {
                    dr = MessageBox.Show(Properties.Resources.SaveChangesMessage, _projectMngr.DocumentName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                    {
                        if (_projectMngr.IsNew || _projectMngr.DocumentFilePath == null)
                        {
                            _projectMngr.saveProjectDocumentDialog();
                        }
                        else
                        {
                            _projectMngr.saveProjectDocument();
                        }
                    }
                }

                // The project file is looked up under a fixed file name inside the matched archive
                // folder.
                string filename = rtuArchivePath + "\\" + ProjectManager.PROJECT_SEAL_FILENAME;

                if (System.IO.File.Exists(filename))
                {
                    try
                    {
                        System.IO.FileStream fis = System.IO.File.Open(filename, System.IO.FileMode.Open);
                        if (fis != null)
                        {
                            // The true third argument differs from the plain file load; the
                            // confirmation box shows only when loading succeeds.
                            if (_projectMngr.LoadXML(fis, filename, true))
                            {

                                MessageBox.Show(Properties.Resources.RtuProjectFound, _projectMngr.RtuModel.Comm.Device.GetNameLabel(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            fis.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any open or parse exception is shown with the device label as caption,
                        // and the current project stays as it was.
                        MessageBox.Show(ex.Message, _projectMngr.RtuModel.Comm.Device.GetNameLabel(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.RtuProjectNotFound, _projectMngr.RtuModel.Comm.Device.GetNameLabel(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Menu Event Handlers

        public void ConfigureMenu(bool Easy)
        {
            // Easy mode hides the Edit, Edit Form and Project menus and shows the Debug flags
            // item, which is hidden in the standard mode.
            editToolStripMenuItem.Visible = !Easy;
            showEditToolStripMenuItem.Visible = !Easy;
            projectToolStripMenuItem.Visible = !Easy;
            debugAppToolStripMenuItem.Visible = Easy;
        }

        private void userListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _winMngr.ShowUserListForm(_projectMngr);
        }

        private void userProfilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _winMngr.ShowUserProfileListForm(_projectMngr);
        }

        private void userGroupsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _winMngr.ShowUserGroupListForm(_projectMngr);
        }

        private void showEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _winMngr.ShowEditForm(_projectMngr);
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _projectMngr.UndoCommand();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _projectMngr.RedoCommand();
        }

        #region Generator

        private void buildAndSend_Click(object sender, EventArgs e)
        {
            // The same firmware guard as BuildAndSendRTU runs here before the project manager's
            // own build-and-send.
            if (_projectMngr.RtuModel.Comm.Device.NeedUpgrade)
            {
                MessageBox.Show("Upgrade firmware before!");
                return;
            }

            _projectMngr.BuildAndSend();
        }

        private void buildAndFTPRepositoryUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The device name prefixes the uploaded file names: with a device name of Pump1, a
            // setup file is uploaded as Pump1_ followed by its file name; an empty or null name
            // adds no prefix.
            string prefix = _projectMngr.AdminModel.Cloud.DeviceName == "" || _projectMngr.AdminModel.Cloud.DeviceName == null ? "" : _projectMngr.AdminModel.Cloud.DeviceName + "_";

            // A project without a path must be saved through the dialog first; cancelling stops
            // here.
            if (_projectMngr.IsNew || _projectMngr.DocumentFilePath == null)
            {
                if (!_projectMngr.saveProjectDocumentDialog())
                {
                    return;
                }
            }

            _projectMngr.searchNextArchiveGUID();
            // The archive identifier is chosen first, then only a successful build is saved,
            // archived and uploaded.
            if (_projectMngr.BuildAll())
            {
                _projectMngr.saveProjectDocument();
                string targetPath = _projectMngr.GetBuildArchivePath();
                _projectMngr.copyBuildOutputsToArchive(targetPath);

                // The remote folder is created first; its errors are swallowed, so a folder that
                // already exists does not stop the uploads.
                createDownloadFTPDirectory();
                // Each of the two setup files is uploaded only if the build produced it in the
                // archive and download FTP is enabled.
                if (System.IO.File.Exists(targetPath + "\\" + ProjectManager.FWSETUP_FILENAME) && _projectMngr.AdminModel.IsFtpDownloadEnabled())
                {
                    uploadToDownloadFTP(targetPath + "\\" + ProjectManager.FWSETUP_FILENAME, prefix + ProjectManager.FWSETUP_FILENAME);
                }
                if (System.IO.File.Exists(targetPath + "\\" + ProjectManager.SETUP_FILENAME) && _projectMngr.AdminModel.IsFtpDownloadEnabled())
                {
                    uploadToDownloadFTP(targetPath + "\\" + ProjectManager.SETUP_FILENAME, prefix + ProjectManager.SETUP_FILENAME);
                }

                // As in Play, the output panel opens on success only for debug, non-Easy builds.
                if (_projectMngr.Settings.IsBuildDebug && !_projectMngr.IsEasyProject)
                {
                    _winMngr.ShowOutputPanelForm(_projectMngr, false);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.BuildError, _projectMngr.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _winMngr.ShowOutputPanelForm(_projectMngr, false);
            }

        }

        private void buildAll_Click(object sender, EventArgs e)
        {
            // Generate delegates the whole build to the project manager; Play in this form is a
            // separate path.
            _projectMngr.Build();
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _projectMngr.OpenConnectionToDevice();
        }

        #endregion

        #region File menu handlers

        private void fileNew_Click(object sender, EventArgs e)
        {
            // The File menu items call the project manager's own new, load and save methods, not
            // the fileNew, fileLoad and fileSave methods above.
            _projectMngr.NewProject();
        }

        private void fileLoad_Click(object sender, EventArgs e)
        {
            _projectMngr.LoadProject();
        }

        private void fileSave_Click(object sender, EventArgs e)
        {
            _projectMngr.Save();
        }

        private void fileSaveAs_Click(object sender, EventArgs e)
        {
            _projectMngr.SaveAs();
        }

        private void quit_Click(object sender, EventArgs e)
        {
            // Closing goes through MainForm_FormClosing, which can cancel the exit.
            Close();
        }

        #endregion

        #region Window menu handlers

        private void showOutputLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _winMngr.ShowOutputPanelForm(_projectMngr, false);
        }

        private void showLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _winMngr.ShowLogPanelForm(_projectMngr);
        }

        #endregion

        #region Device menu handlers

        private void rtuImportConfigs_Click(object sender, EventArgs e)
        {
          
        }

        #endregion

        /// <summary>
        /// Apre la window delle impostazoni
        /// </summary>
        private void settings_Click(object sender, EventArgs e)
        {
            _winMngr.ShowSettingsForm(_projectMngr);
        }

        private void rtuFirmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _winMngr.ShowFirmwareUpdate(_projectMngr);
        }

        private void convertPhonebookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _winMngr.ShowPhoneBookSDConverter();
        }

        private void phonebookFtpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The argument true offers an FTP upload once the data file has been written.
            convertPhonebookDialog(true);
        }

        private void generateAndCloudUploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void createFTPFoldersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each repository folder is created only if that repository is enabled; both can run
            // in one click.
            if (_projectMngr.AdminModel.IsFtpUploadEnabled())
            {
                createUploadFTPDirectory();
            }
            if (_projectMngr.AdminModel.IsFtpDownloadEnabled())
            {
                createDownloadFTPDirectory();
            }
        }

        /// <summary>
        /// Opens a project file given by path, as LazyLoading does for the first command-line
        /// argument; a null or missing path does nothing, with no message.
        /// </summary>
        private void loadProjectDocument(string path, bool tonewdocument)
        {
            if (path != null)
            {
                if (System.IO.File.Exists(path))
                {
                    try
                    {
                        System.IO.FileStream fis = System.IO.File.Open(path, System.IO.FileMode.Open);
                        if (fis != null)
                        {
                            // On success the stored last directory is set from DocumentFilePath
                            // and the last file name from DocumentName.
                            if (_projectMngr.LoadXML(fis, path, tonewdocument))
                            {
                                Properties.Settings.Default.LastProjectDirectoryPath = _projectMngr.DocumentFilePath;
                                Properties.Settings.Default.LastProjectFilename = _projectMngr.DocumentName;
                            }
                            fis.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Open and load errors are shown with the path as caption, and start-up
                        // goes on.
                        MessageBox.Show(ex.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a CSV phonebook into a binary data file next to the CSV and can then upload it. It
        /// returns true only after the file has been written and the summary shown, and only that
        /// true value allows the upload offer.
        /// </summary>
        private bool convertPhonebookDialog(bool upload)
        {
            bool error = false;
            string filename = null;
            string filepath = null;
            string outPath = null;
            
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Starts in the folder last used for this dialog; the chosen folder is saved back to
            // LastFilePath.
            openFileDialog.InitialDirectory = Properties.Settings.Default.LastFilePath;
            openFileDialog.Filter = "All files (*.*)|*.*|CSV files (*.csv)|*.csv";
            openFileDialog.ShowReadOnly = true;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                filepath = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                filename = System.IO.Path.GetFileName(openFileDialog.FileName);
                Properties.Settings.Default.LastFilePath = filepath;
                
                try
                {
                    Stream fileStream;
                    // The output file always has the fixed data file name and sits in the same
                    // folder as the chosen CSV.
                    outPath = filepath + "\\" + ProjectManager.DATA_FILENAME;
                    if ((fileStream = openFileDialog.OpenFile()) != null)
                    {
                        // Each parsed row is an array of fields: field 0 is the number and field 1
                        // the optional rights value.
                        List<string[]> contacts = DataHelper.ParseCSV(fileStream);
                        int count = 0;
                        if (contacts != null)
                        {
                            uint check=0;
                            // Every slot is 24 bytes: 4 rights bytes, 1 length byte and 19 number
                            // bytes; emptyrecord stays all zero for unused slots.
                            byte[] emptyrecord = new byte[24];
                            byte[] record = new byte[24];
                            record[0] = 1;
                            ShowWorkProgress(Properties.Resources.PhonebookCreating);
                            UpdateWorkProgress(0);
                            // FileMode.Create replaces any earlier data file with the same name.
                            System.IO.FileStream fos = new System.IO.FileStream(outPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                            System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(fos);
                            // Exactly 1000 slots are always written, so the file is 1000 × 24 + 4
                            // = 24004 bytes; rows after the thousandth are ignored.
                            for(int i=0;i<1000;i++)
                            {
                                if (i < contacts.Count)
                                {
                                    string[] contact = contacts[i];
                                    // A row with an empty or missing number writes an empty slot,
                                    // so each contact keeps its row index as its slot.
                                    if ((contact.Length > 0) && contact[0] != null && contact[0] != string.Empty)
                                    {
                                        // Rights default to 1 when the second field is missing or
                                        // is not an integer.
                                        int rights = 1;
                                        int j = 0; 
                                        int k;
                                        if ((contact.Length > 1) && contact[1] != null && contact[1] != string.Empty)
                                        {
                                            if (int.TryParse(contact[1], out k))
                                            {
                                                rights = k;
                                            }
                                        }

                                        // Rights are stored little-endian: a rights value of 258
                                        // gives the bytes 2, 1, 0, 0.
                                        record[j++] = (byte)(rights & 0xFF);
                                        record[j++] = (byte)((rights >> 8) & 0xFF);
                                        record[j++] = (byte)((rights >> 16) & 0xFF);
                                        record[j++] = (byte)((rights >> 24) & 0xFF);

                                        byte[] number = System.Text.Encoding.ASCII.GetBytes(contact[0]);

                                        // The length byte is capped at 19, the size of the number
                                        // field: a 25-character number stores 19 and its first 19
                                        // characters.
                                        if (number.Length < 20)
                                        {
                                            record[j++] = (byte)number.Length;
                                        }
                                        else
                                        {
                                            record[j++] = 19;
                                        }
                                        // All 19 bytes are written each time, so with the 4 rights
                                        // bytes and the length byte every byte of the reused
                                        // record buffer is overwritten and nothing from an earlier
                                        // contact remains.
                                        for (int numberIndex = 0; numberIndex < 19; numberIndex++)
                                        {
                                            if (numberIndex < number.Length)
                                            {
                                                // Only '+' and the digits 0–9 are kept; any other
                                                // character becomes a space, so "+1 (2)" is stored
                                                // as "+1  2 " with its length byte still 6.
                                                if(number[numberIndex] == '+' || (number[numberIndex] != ' ' && number[numberIndex] >= '0' && number[numberIndex] <= '9'))
                                                {
                                                    record[j++] = number[numberIndex];
                                                }
                                                else
                                                {
                                                    record[j++] = 0x20;
                                                }
                                            }
                                            else
                                            {
                                                // Positions after the end of the number are filled
                                                // with zero bytes.
                                                record[j++] = 0;
                                            }
                                        }
                                        // The checksum is the 32-bit unsigned sum of every byte of
                                        // each written contact slot; empty slots add nothing, and
                                        // the sum wraps on overflow.
                                        foreach (byte b in record)
                                        {
                                            check += b;
                                        }
                                        // count includes only slots filled from a contact and is
                                        // shown in the summary.
                                        count++;
                                        binaryWriter.Write(record);
                                    }
                                    else
                                    {
                                        binaryWriter.Write(emptyrecord);
                                    }
                                }
                                else
                                {
                                    binaryWriter.Write(emptyrecord);
                                }
                                // Progress is updated every 20 slots as i/10, so it goes 0, 2, 4 …
                                // up to 98 and stays within the bar's range.
                                if (i % 20 == 0)
                                {
                                    UpdateWorkProgress(i / 10);
                                }
                            }
                            // The checksum comes last as a 4-byte little-endian uint after the
                            // 1000 slots.
                            binaryWriter.Write(check);
                            binaryWriter.Close();
                            HideWorkProgress();
                        }
                        fileStream.Close();
                        error=true;
                        MessageBox.Show(string.Format(Properties.Resources.PhonebookCreationCompleted, count)+"\n"+outPath, filename, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, filename, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The upload is offered only for the upload variant, only when FTP upload is
                // enabled, and only after a successful write with the output file present.
                if(upload && _projectMngr.AdminModel.IsFtpUploadEnabled())
                {
                    if (error && filename!=null && outPath!=null && System.IO.File.Exists(outPath))
                    {
                        DialogResult ans = MessageBox.Show(Properties.Resources.PhonebookUploadAsk, filename, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (ans == DialogResult.Yes)
                        {
                            // The phonebook goes to the download repository, whose folder is
                            // created first; the uploaded name has no device prefix.
                            createDownloadFTPDirectory();
                            uploadToDownloadFTP(outPath, ProjectManager.DATA_FILENAME);
                        }
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Sends an FTP make-directory request to the upload repository root, shown in the status
        /// bar for its duration.
        /// </summary>
        private void createUploadFTPDirectory()
        {
            string ftpurl = _projectMngr.AdminModel.GetFtpUploadRepositoryUrl(null);
            ShowWorkProgress(Properties.Resources.FtpWaitRequest);
            UpdateWorkProgress(0);
            try
            {
                System.Net.FtpWebRequest ftpRequest = (System.Net.FtpWebRequest)System.Net.FtpWebRequest.Create(ftpurl);
                ftpRequest.Method = System.Net.WebRequestMethods.Ftp.MakeDirectory;
                // Credentials are attached only when client authentication is enabled in the cloud
                // settings; otherwise the request uses the FtpWebRequest defaults.
                if (_projectMngr.AdminModel.Cloud.IsFTPClientAuthEnabled)
                {
                    ftpRequest.Credentials = new System.Net.NetworkCredential(_projectMngr.AdminModel.Cloud.FTPClientRemoteServerUser, _projectMngr.AdminModel.Cloud.FTPClientRemoteServerPass);
                }

                System.Net.FtpWebResponse response = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                // A message appears only when the server reports the folder as created; any other
                // status shows nothing.
                if (response.StatusCode == System.Net.FtpStatusCode.PathnameCreated)
                {
                    MessageBox.Show(response.StatusCode.ToString(), ftpurl, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
            }
            // The status bar is restored whether or not the request succeeded.
            HideWorkProgress();

        }

        /// <summary>
        /// The same make-directory request as createUploadFTPDirectory, sent to the download
        /// repository root instead.
        /// </summary>
        private void createDownloadFTPDirectory()
        {
            string ftpurl = _projectMngr.AdminModel.GetFtpDownloadRepositoryUrl(null);
            ShowWorkProgress(Properties.Resources.FtpWaitRequest);
            UpdateWorkProgress(0);
            try
            {
                System.Net.FtpWebRequest ftpRequest = (System.Net.FtpWebRequest)System.Net.FtpWebRequest.Create(ftpurl);
                ftpRequest.Method = System.Net.WebRequestMethods.Ftp.MakeDirectory;
                if (_projectMngr.AdminModel.Cloud.IsFTPClientAuthEnabled)
                {
                    ftpRequest.Credentials = new System.Net.NetworkCredential(_projectMngr.AdminModel.Cloud.FTPClientRemoteServerUser, _projectMngr.AdminModel.Cloud.FTPClientRemoteServerPass);
                }

                System.Net.FtpWebResponse response = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                if (response.StatusCode == System.Net.FtpStatusCode.PathnameCreated)
                {
                    MessageBox.Show(response.StatusCode.ToString(), ftpurl, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
            }
            HideWorkProgress();

        }

        /// <summary>
        /// Uploads one local file to the download repository under the given remote name, showing
        /// byte progress in the status bar; a null name does nothing.
        /// </summary>
        private void uploadToDownloadFTP(string localpath, string filename)
        {
            if (filename != null)
            {
                int result = 0;
                // The remote name is part of the repository URL, so the same local file can be
                // stored under a prefixed name.
                string ftpurl = _projectMngr.AdminModel.GetFtpDownloadRepositoryUrl(filename);
                string statusDescription = null;
                ShowWorkProgress(Properties.Resources.FtpWaitRequest);
                UpdateWorkProgress(0);
                try
                {
                    System.IO.FileInfo fileInf = new System.IO.FileInfo(localpath);
                    System.Net.FtpWebRequest reqFTP;
                    reqFTP = (System.Net.FtpWebRequest)System.Net.FtpWebRequest.Create(ftpurl);
                    if (_projectMngr.AdminModel.Cloud.IsFTPClientAuthEnabled)
                    {
                        reqFTP.Credentials = new System.Net.NetworkCredential(_projectMngr.AdminModel.Cloud.FTPClientRemoteServerUser, _projectMngr.AdminModel.Cloud.FTPClientRemoteServerPass);
                    }
                    // No proxy, binary mode and passive data connections are used for the
                    // transfer.
                    reqFTP.Proxy = null;
                    reqFTP.UseBinary = true;
                    reqFTP.UsePassive = true;
                    reqFTP.KeepAlive = true;
                    reqFTP.Method = System.Net.WebRequestMethods.Ftp.UploadFile;

                    System.IO.Stream ftpStream = reqFTP.GetRequestStream();
                    System.IO.FileStream localFileStream = fileInf.OpenRead();

                    byte[] buffer = new byte[2048];
                    int readcount;

                    // The file is sent in 2048-byte chunks; an empty file sends nothing and so
                    // never reaches the division by its length.
                    readcount = localFileStream.Read(buffer, 0, 2048);
                    long filecursor = 0;
                    try
                    {
                        ShowWorkProgress(Properties.Resources.FtpUpload+" "+ftpurl);
                        
                        while (readcount != 0)
                        {
                            // The percentage is taken before the current chunk is counted: a
                            // 5000-byte file shows 0, 40 and 81 for its three chunks of 2048, 2048
                            // and 904 bytes.
                            UpdateWorkProgress((int)((filecursor * 100) / fileInf.Length));
                            filecursor += readcount;
                            ftpStream.Write(buffer, 0, readcount);
                            readcount = localFileStream.Read(buffer, 0, 2048);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(filename + "\n" + ex.Message, _projectMngr.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    localFileStream.Close();
                    ftpStream.Close();

                    ShowWorkProgress(Properties.Resources.FtpWaitResponse);
                    // The upload is final only after the server response; result becomes 1 only
                    // when that response arrives without an exception.
                    System.Net.FtpWebResponse response = (System.Net.FtpWebResponse)reqFTP.GetResponse();
                    result = 1;
                    statusDescription = response.StatusDescription;
                    response.Close();                    
                }
                catch (Exception ex)
                {
                    // Failures when opening the request, the local file or the response are shown
                    // with the file name as caption.
                    MessageBox.Show(filename + "\n" + ex.Message, filename, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                HideWorkProgress();
                // The completion box includes the server's status description when there is one.
                if (result == 1)
                {
                    if (statusDescription != null)
                    {
                        MessageBox.Show(filename + "\n" + Properties.Resources.FtpUploadCompleted + " " + statusDescription, _projectMngr.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(filename + "\n" + Properties.Resources.FtpUploadCompleted, _projectMngr.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        #endregion

        private void rtuProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _projectMngr.OpenProjectFromRTU();
        }

        #region Main Form Event Handlers

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved before the exit check, so they are kept even when the close is
            // cancelled.
            Properties.Settings.Default.Save();
            // The project manager decides whether the window may close, for example after handling
            // unsaved changes; false cancels the close.
            if (!_projectMngr.ConfirmExit())
            {
                e.Cancel = true;
            }
        }

        #endregion

        private void exportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The workspace export and import dialogs are modal and owned by this form, so they
            // stay above it.
            WorkspaceExport we = new WorkspaceExport(_projectMngr);
            we.Owner = this;
            we.ShowDialog();
        }

        private void importToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            WorkspaceImport wi = new WorkspaceImport(_projectMngr);
            wi.Owner = this;
            wi.ShowDialog();
        }

        private void UpdaterWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread; a null argument counts as a passive check, and the worker
            // is passed in so the check can report progress.
            if (e.Argument == null)
            {
                e.Result = Updater.CheckUpdate(false, UpdaterWorker);
            }
            else
            {
                e.Result = Updater.CheckUpdate((bool)e.Argument, UpdaterWorker);
            }
        }

        private void UpdaterWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The integer result from the update check goes to the window manager, which acts
                // on the online version result.
                _winMngr.CheckSoftwareVersioneOnline((int)e.Result);
                toolStripStatusMessage.Text = "Ready";
                toolStripProgressBarBackground.Visible = false;
            }
            catch { }
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _winMngr.ShowAboutForm(_projectMngr);
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Help opens only when the project manager has a help file path, at its table of
            // contents.
            if (_projectMngr.HelpFilePath != null)
            {
                Help.ShowHelp(this, _projectMngr.HelpFilePath, HelpNavigator.TableOfContents, null);
            }
        }

        private void StartUpdates(bool active)
        {
            // A manual check saves the project first; the start-up check instead clears the new
            // and modified flags without saving.
            if (active)
            {
                _projectMngr.Save();
            }
            else
            {
                _projectMngr.IsNew = false;
                _projectMngr.IsModified = false;
            }
            // RunWorkerAsync throws if the worker is already running, which is why the menu
            // handler checks IsBusy first.
            UpdaterWorker.RunWorkerAsync(active);
        }

        private void checkUpdatesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A second check while one is running gets a message instead of a new run.
            if (!UpdaterWorker.IsBusy)
            {
                StartUpdates(true);
            }
            else
            {
                MessageBox.Show(Properties.Resources.ApplciationUpdateError, Properties.Resources.ApplicationUpdateTitle);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessStarter.Open(ProjectManager.GetSealDocuments());
            
        }

        private void rtuTestMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _projectMngr.WindowManager.ShowTestForm(_projectMngr);
        }

        private void debugAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _projectMngr.WindowManager.ShowDebugFlags(_projectMngr);
        }

        private void UpdaterWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Only reports that carry a message change the status bar; the percentage must be
            // between 0 and 100 for the bar.
            if (e.UserState != null)
            {
                toolStripStatusMessage.Text = (string)e.UserState;
                toolStripProgressBarBackground.Visible = true;
                toolStripProgressBarBackground.Value = e.ProgressPercentage;
            }
        }
    }
}
