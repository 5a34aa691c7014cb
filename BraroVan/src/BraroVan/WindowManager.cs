/*
 * Coordinates the application's windows. It holds the main MDI form, an optional easy-mode MDI
 * child and the graph editor MDI child, and keeps most dialogs in one private field each. A Show
 * method builds its dialog on first use, sets owner, border and start position through
 * SetDialogEnv, hooks a FormClosed handler and displays the dialog. Most of those handlers later
 * detach themselves and clear the field, so the Update, Add and Remove forwarders skip closed
 * dialogs and the next Show call builds a new instance. The single _editForm slot holds the open
 * data form, and the admin dialogs refuse to open while it is set. The graph form is docked to
 * fill the main workspace until the user moves or resizes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BraroVan.GraphModel;
using BraroVan.GraphViewer;

using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Admins;

using BraroVan.Panels;
using BraroVan.Easy;
using BraroVan.Easy.Panels;

using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.DataForms;
using BraroVan.ProjectModel.Points;

using BraroVan.Properties;


namespace BraroVan
{
    /// <summary>
    /// One instance is built around the main form. ShowGraphPanelForm must run before
    /// PopulateShelf, UpdateMenuRTUState, UpdateMenuCloudState or CustomPanelLayout, because these
    /// dereference the graph form without a null check.
    /// </summary>
    public class WindowManager
    {
        /// <summary>
        /// Parent of every MDI child here and the target of menu, resource bar and work-progress
        /// updates. It is set once, in the constructor.
        /// </summary>
        private MainForm       _mainForm;
        /// <summary>
        /// Null unless easy mode is active. While set it owns new dialogs (see SetDialogEnv) and is
        /// what DialogOwner returns.
        /// </summary>
        private EasyMain       _easyForm;

        /// <summary>
        /// Graph editor MDI child. ShowGraphPanelForm creates it once and nothing here sets it back
        /// to null, because its FormClosed handler is empty.
        /// </summary>
        private ProjectSealForm     _graphForm;

        /// <summary>
        /// The admin dialog fields are set only while their dialog is open. Each FormClosed handler
        /// clears its field, which the Add, Remove and Update forwarders rely on to skip closed
        /// dialogs.
        /// </summary>
        private UserListForm        _userListForm;
        private UserProfileListForm _userProfileListForm;
        private UserGroupListForm   _userGroupListForm;

        private UserForm            _userForm;
        private UserProfileForm     _userProfileForm;
        private UserGroupForm       _userGroupForm;

        // BusMaster forms
        private BusMasterFilterForm     _busFilterForm;
        /// <summary>
        /// Bus dialog fields follow the same rule: set while open, cleared by their FormClosed
        /// handler.
        /// </summary>
        private BusRs485ChannelForm     _busRs485Form;
        private BusRs485HostForm        _hostRs485Form;
        private BusEthBridgeForm        _bridgeETHForm;
        private BusEthServerForm        _serverETHForm;
        private BusModbusRegisterForm   _modbusRegisterForm;

        private SettingsForm        _settingsForm;
        private AboutForm           _aboutForm;
        private OutputPanelForm     _outputForm;
        private LogPanelForm        _logForm;
        /// <summary>
        /// Modeless progress window for sending the setup, fed through UpdateSendConfigForm.
        /// </summary>
        private SetupUploadProgressForm   _uploadConfigForm;
        /// <summary>
        /// Modal progress window for a firmware update, fed through UpdateUpgradeProgressForm.
        /// </summary>
        private FirmwareUpdateProgressForm   _upgradeProgramForm;
        /// <summary>
        /// Unlike the other dialog fields, this one keeps its form after close, and
        /// ShowConnectionForm checks IsDisposed before reusing it.
        /// </summary>
        private ConnectionForm  _connectionForm;
        private TestMonitorForm _testForm;

        /// <summary>
        /// Single slot for the open data or edit form. While it is set, the admin Show methods only
        /// show a notice and raise this form, and ShowEditForm(Form) ignores any other form passed
        /// in.
        /// </summary>
        private Form            _editForm;

        
        /// <summary>
        /// Hooks main-form resizing so that a docked graph form keeps filling the workspace. The
        /// FormClosed hook goes to an empty handler.
        /// </summary>
        public WindowManager(MainForm form)
        {
            _mainForm = form;
            _mainForm.Resize += new EventHandler(mainForm_Resize);
            _mainForm.FormClosed += new FormClosedEventHandler(mainForm_FormClosed);
        }

        /// <summary>
        /// Returns the easy-mode form while it exists, otherwise the main form.
        /// </summary>
        public Form DialogOwner
        {
            get
            {
                if(_easyForm!= null)
                    return _easyForm;
                return _mainForm;
            }
        }

        public EasyMain EasyMain
        {
            get
            {
                return _easyForm;
            }
        }

        public MainForm MainForm
        {
            get
            {
                return _mainForm;
            }
        }

        /// <summary>
        /// Forwards without a null check; the two menu-state methods below do the same.
        /// </summary>
        public void PopulateShelf()
        {
            _graphForm.PopulateShelf();
        }

        public void UpdateMenuRTUState(bool status)
        {
            _graphForm.UpdateMenuRTUState(status);
        }
        public void UpdateMenuCloudState(bool status)
        {
            _graphForm.UpdateMenuCloudState(status);
        }

        /// <summary>
        /// Example: name "Plant1" and title "Editor" give the caption "Plant1 - Editor".
        /// </summary>
        public void SetProjectName(string name, string title)
        {
            _mainForm.Text = name + " - " + title;
        }

        /// <summary>
        /// Closes each listed dialog that is open, and most of their FormClosed handlers then clear
        /// the field. The settings, about, output and log handlers also dispose their form. The
        /// graph form and the easy form stay open.
        /// </summary>
        public void CloseAllForms()
        {
            if (_editForm != null)
                _editForm.Close();
            if (_userListForm != null)
                _userListForm.Close();
            if (_userProfileListForm != null)
                _userProfileListForm.Close();
            if (_userGroupListForm != null)
                _userGroupListForm.Close();

            if (_userProfileForm != null)
                _userProfileForm.Close();
            if (_userGroupForm != null)
                _userGroupForm.Close();

            if (_busFilterForm != null)
                _busFilterForm.Close();
            if (_busRs485Form != null)
                _busRs485Form.Close();
            if (_hostRs485Form != null)
                _hostRs485Form.Close();
            if (_bridgeETHForm != null)
                _bridgeETHForm.Close();
            if (_serverETHForm != null)
                _serverETHForm.Close();
            if (_modbusRegisterForm != null)
                _modbusRegisterForm.Close();

            if (_settingsForm != null)
                _settingsForm.Close();
            if (_aboutForm != null)
                _aboutForm.Close();
            if (_outputForm != null)
                _outputForm.Close();
            if (_logForm != null)
                _logForm.Close();
            if (_testForm != null)
                _testForm.Close();
            if (_connectionForm != null)
                _connectionForm.Close();
            if (_upgradeProgramForm != null)
                _upgradeProgramForm.Close();
            if (_uploadConfigForm != null)
                _uploadConfigForm.Close();
        }

        /// <summary>
        /// This forwarder and the graph forwarders that follow it, down to SelectGraphNode, do
        /// nothing until ShowGraphPanelForm has built the graph form.
        /// </summary>
        public void BindToGraph(Graph graph)
        {
            if (_graphForm != null)
            {
                _graphForm.BindToGraph(graph);
            }
        }

        public void UpdateGraph()
        {
            if (_graphForm != null)
            {
                _graphForm.UpdateGraph();
            }
        }

        public void UpdateGraphExplorerLayout()
        {
            if (_graphForm != null)
            {
                _graphForm.UpdateGraphExplorerLayout();
            }
        }

        public void LookAtGraphNode(GraphNode node)
        {
            if (_graphForm != null)
            {
                _graphForm.LookAtGraphNode(node);
            }
        }

        public void SelectGraphNode(GraphNode node)
        {
            if (_graphForm != null)
            {
                _graphForm.SelectGraphNode(node);
            }
        }

        public void EnableMenuItemShowEditForm(bool enable)
        {
            _mainForm.EnableMenuItemShowEditForm(enable);
        }
        public void UpdateMenuState()
        {
            _mainForm.UpdateMenuState();
        }
        /// <summary>
        /// The menu is refreshed after the connection state is passed on, so menu items are
        /// computed from the new state.
        /// </summary>
        public void UpdateRtuConnectionState(bool connect)
        {
            _mainForm.UpdateRtuConnectionState(connect);
            _mainForm.UpdateMenuState();
        }
        #region Easy Implementation
        /// <summary>
        /// Builds a new easy-mode MDI child fitted to the main workspace and maximized. From then
        /// on DialogOwner returns it and SetDialogEnv makes it the owner of new dialogs.
        /// </summary>
        public void UpdateEasyEnv(ProjectManager Project, WindowManager WindowManager)
        {
            _easyForm = new EasyMain(Project,WindowManager);
            _easyForm.MdiParent = _mainForm;
            // Location and Size are set before maximizing, so restoring the window later returns
            // it to the full workspace rectangle.
            _easyForm.Location = new Point(0, 0);
            _easyForm.Size = new Size(_mainForm.WorkspaceWidth, _mainForm.WorkspaceHeight);
            _easyForm.WindowState = FormWindowState.Maximized;
            
            _easyForm.Show();   
        }

        /// <summary>
        /// Requires easy mode to be active. CanClose is set before Close, and clearing the field
        /// afterwards makes dialog ownership fall back to the graph form and DialogOwner fall back
        /// to the main form.
        /// </summary>
        public void closeEasy()
        {
            _easyForm.CanClose = true;
            _easyForm.Close();
            _easyForm = null;
        }

        #endregion

        /// <summary>
        /// With show true the graph form is shown. With show false it is hidden, unless
        /// ProjectManager.IsTestMode() returns true. Either way nothing happens before the graph
        /// form exists.
        /// </summary>
        public void ShowGraphEditor(ProjectManager project, bool show=true)
        {
            if (show == true)
            {
                if (_graphForm != null)
                {
                    _graphForm.Show();
                }
            }
            else
            {
                if ((_graphForm != null) && !ProjectManager.IsTestMode())
                {
                    _graphForm.Hide();
                }
            }
        }

        /// <summary>
        /// Builds a new debug dialog on every call and shows it modally, centered on the owner that
        /// SetDialogEnv picks.
        /// </summary>
        public void ShowDebugFlags(ProjectManager project)
        {
            DebugApp Debug = new DebugApp(project);
            SetDialogEnv(Debug, FormBorderStyle.FixedToolWindow, false);
            Debug.ShowDialog();
        }

        /// <summary>
        /// Only refits the easy form to the workspace and does not show it. It does nothing outside
        /// easy mode.
        /// </summary>
        public void ShowEasyEditor()
        {
            if(_easyForm != null)
            {
                _easyForm.Location = new Point(0, 0);
                _easyForm.Size = new Size(_mainForm.WorkspaceWidth, _mainForm.WorkspaceHeight);
            }
        }

        /// <summary>
        /// Re-docks the graph form. IsDocked is set before the layout, so the Location and Size
        /// changes made there leave it docked and later main-form resizes keep refitting it. The
        /// open edit form is then raised above it.
        /// </summary>
        public void CustomPanelLayout()
        {
            _graphForm.IsDocked = true;
            UpdateGraphFormLayout();
            if (_editForm != null) {
                _editForm.BringToFront();
            }
        }

        /// <summary>
        /// Same re-docking as the overload above, but the edit form is raised only when show is
        /// true.
        /// </summary>
        public void CustomPanelLayout(bool show = true)
        {
            _graphForm.IsDocked = true;
            UpdateGraphFormLayout();
            if (_editForm != null)
            {
                if(show == true)
                    _editForm.BringToFront();
            }
        }

        /// <summary>
        /// Creates the graph form once and hooks its docking, selection and layout events. On every
        /// call it puts the form back at the workspace origin at full workspace size before showing
        /// it; for example a 1200 x 800 workspace gives a 1200 x 800 form at (0, 0).
        /// </summary>
        public void ShowGraphPanelForm(ProjectManager project)
        {
            if(_graphForm == null)
            {
                _graphForm = new ProjectSealForm(project);
                _graphForm.MdiParent = _mainForm;
                _graphForm.LocationChanged += new EventHandler(graph_LocationChanged);
                _graphForm.Resize += new EventHandler(graph_Resize);
                _graphForm.FormClosing += new FormClosingEventHandler(graph_FormClosing);
                _graphForm.FormClosed += new FormClosedEventHandler(graph_FormClosed);
                _graphForm.AddLayoutUpdateHandler(new ViewerGraphLayoutUpdateEventHandler(graph_LayoutUpdateEvent));  
                _graphForm.AddSelectUpdateHandler(new ViewerGraphSelectUpdateEventHandler(graph_SelectUpdateEvent)); 
            }
            // Manual start position makes Windows Forms use the Location set below instead of its
            // default placement.
            _graphForm.StartPosition = FormStartPosition.Manual;
            _graphForm.Location = new Point(0, 0);
            _graphForm.Size = new Size(_mainForm.WorkspaceWidth, _mainForm.WorkspaceHeight);
            _graphForm.Show();
        }

        #region config Form
        /// <summary>
        /// Lazy-create pattern shared by most Show methods. The form is built and configured on the
        /// first call, ShowDialog blocks until it closes, and the FormClosed handler disposes it
        /// and clears the field, so the next call builds a fresh form.
        /// </summary>
        public void ShowSettingsForm(ProjectManager project)
        {
            if(_settingsForm == null)
            {
                _settingsForm = new SettingsForm(project);
                SetDialogEnv(_settingsForm, FormBorderStyle.FixedToolWindow, false);
                _settingsForm.FormClosed += new FormClosedEventHandler(settingsForm_FormClosed);
            }
            _settingsForm.ShowDialog();
        }

        public void ShowAboutForm(ProjectManager project)
        {
            if(_aboutForm == null)
            {
                _aboutForm = new AboutForm(project);
                SetDialogEnv(_aboutForm, FormBorderStyle.FixedToolWindow, false);
                _aboutForm.FormClosed += new FormClosedEventHandler(aboutForm_FormClosed);
            }
            _aboutForm.ShowDialog();
        }


        /// <summary>
        /// error_present only reaches a newly built form. Because the handler clears the field on
        /// close, that is normally every call.
        /// </summary>
        public void ShowOutputPanelForm(ProjectManager project, bool error_present = false)
        {
            if (_outputForm == null)
            {
                _outputForm = new OutputPanelForm(project, error_present);
                SetDialogEnv(_outputForm, FormBorderStyle.SizableToolWindow, false);
                _outputForm.FormClosed += new FormClosedEventHandler(outputForm_FormClosed);
            }
            _outputForm.ShowDialog();
        }

        public void ShowLogPanelForm(ProjectManager project)
        {
            if (_logForm == null)
            {
                _logForm = new LogPanelForm(project);
                SetDialogEnv(_logForm, FormBorderStyle.SizableToolWindow, false);
                _logForm.FormClosed += new FormClosedEventHandler(logForm_FormClosed);
            }
            _logForm.ShowDialog();
        }

        /// <summary>
        /// Builds the connection dialog on first use and shows it modally.
        /// </summary>
        public void ShowConnectionForm(ProjectManager project)
        {


            if (_connectionForm == null)
            {
                _connectionForm = new ConnectionForm(project);
                SetDialogEnv(_connectionForm, FormBorderStyle.FixedToolWindow, false);
                _connectionForm.FormClosed += new FormClosedEventHandler(connectionForm_FormClosed);
            }
            
            // A disposed form cannot be shown again, so a disposed cached instance is replaced
            // with a newly configured one. Otherwise the kept instance is shown again.
            if (_connectionForm.IsDisposed == true)
            {
                _connectionForm = new ConnectionForm(project);
                SetDialogEnv(_connectionForm, FormBorderStyle.FixedToolWindow, false);
                _connectionForm.FormClosed += new FormClosedEventHandler(connectionForm_FormClosed);
            }
            
            _connectionForm.ShowDialog();
            // A Retry result from the dialog chains straight into the firmware file picker and
            // update.
            if (_connectionForm.DialogResult == DialogResult.Retry)
                ShowFirmwareUpdate(project);
        }

        /// <summary>
        /// Does nothing until the graph form exists.
        /// </summary>
        public void UpdateResourcesStat()
        {
            if(_graphForm != null)
            {
                _graphForm.ResourceStatUpdate();
            }
        }

        /// <summary>
        /// Asks the communication layer whether an update is allowed. If it is not, an error box is
        /// shown. If it is, the user picks a file and the update starts with that file's full path.
        /// </summary>
        public void ShowFirmwareUpdate(ProjectManager project)
        {
            if (project.RtuModel.Comm.IsDeviceFirmwareUpdateAllowed() == true)
            {
                OpenFileDialog dlg = new OpenFileDialog();

                // With no remembered folder the dialog starts in a per-version devices folder
                // under Documents, built from the assembly's major and minor numbers. For example,
                // version 3.7 gives ...\Dratefen\SeAL\Devices\3_7\.
                if ((Settings.Default.LastFwUpdatePath == null) || (Settings.Default.LastFwUpdatePath == String.Empty))
                {
                    System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Dratefen\\SeAL\\Devices\\" + String.Format("{0}",version.Major) + "_" + String.Format("{0}", version.Minor) + "\\";
                }
                else
                {
                    dlg.InitialDirectory = Settings.Default.LastFwUpdatePath;
                }
                dlg.Filter = "All files (*.*)|*.*|Firmware Update files (*.bin)|*.bin";
                dlg.ShowReadOnly = true;
                dlg.ReadOnlyChecked = true;
                // FilterIndex is 1-based, so 2 preselects the .bin entry of the filter string.
                dlg.FilterIndex = 2;
                // Restores the process's current directory after the dialog closes, whatever
                // folder the user browsed to.
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.LastFwUpdatePath = System.IO.Path.GetDirectoryName(dlg.FileName);
                    
                    project.RtuModel.Comm.StartFirmwareUpdate(dlg.FileName);
                }
            }
            else
            {
                MessageBox.Show(Resources.RtuFirmwareUpdateSealError, Resources.RtuFirmwareUpdate, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region data form
        /// <summary>
        /// An open edit form is restored and raised instead of opening another. Otherwise the graph
        /// form is asked to open one, and with neither form present nothing happens.
        /// </summary>
        public void ShowEditForm(ProjectManager project)
        {
            if(_editForm != null)
            {
                _editForm.Show();
                _editForm.WindowState = FormWindowState.Normal;
                _editForm.BringToFront();
                return;
            }
            if(_graphForm != null)
            {
                _graphForm.ShowEditForm();
            }

        }

        /// <summary>
        /// Returns false when no edit form is open. Otherwise it shows, restores and raises the
        /// edit form and returns true.
        /// </summary>
        public bool IsLockedEditForm()
        {

            if (_editForm == null)
                return false;

            _editForm.Show();
            _editForm.WindowState = FormWindowState.Normal;
            _editForm.BringToFront();
            return true;
        }

        /// <summary>
        /// Adopts the given form only when the slot is empty; otherwise the argument is dropped and
        /// the existing edit form is shown again. Bus data forms get a sizable border and others a
        /// fixed one. The reopen menu item stays enabled until dataForm_FormClosed disables it.
        /// </summary>
        public void ShowEditForm(Form form)
        {
            if(_editForm == null)
            {
                _editForm = form;
                if (form is BusDataForm)
                    SetDialogEnv(_editForm, FormBorderStyle.SizableToolWindow,false);
                else
                    SetDialogEnv(_editForm, FormBorderStyle.FixedToolWindow,false);

                _editForm.FormClosed += new FormClosedEventHandler(dataForm_FormClosed);
                _mainForm.EnableMenuItemShowEditForm(true);
            }
            // ShowDialog blocks until the form closes. By the time it returns, dataForm_FormClosed
            // has already cleared the slot.
            _editForm.ShowDialog();
        }

        /// <summary>
        /// With an edit form open it shows a notice and raises that form, then still goes on to
        /// open the test monitor modally.
        /// </summary>
        public void ShowTestForm(ProjectManager project)
        {
            if(_editForm != null)
            {
                MessageBox.Show(Resources.CloseDataFormMessage, project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _editForm.WindowState = FormWindowState.Normal;
                _editForm.BringToFront();
            }
            if(_testForm == null)
            {
                _testForm = new TestMonitorForm(project);
                SetDialogEnv(_testForm, FormBorderStyle.FixedToolWindow, false);
                _testForm.FormClosed += new FormClosedEventHandler(testForm_FormClosed);
            }
            _testForm.ShowDialog();
        }

        /// <summary>
        /// Delivers the error only when the test monitor exists, then shows, restores and raises
        /// it. Otherwise the message is dropped.
        /// </summary>
        public void MonitorError(string error)
        {
            if (_testForm != null)
            {
                _testForm.MonitorError(error);
                _testForm.Show();
                _testForm.WindowState = FormWindowState.Normal;
                _testForm.BringToFront();
            }
        }

        #region admin forms
        /// <summary>
        /// All six admin Show methods share this guard. With an edit form open they show
        /// CloseDataFormMessage under the project's document name, raise the edit form and return
        /// without opening anything.
        /// </summary>
        public void ShowUserListForm(ProjectManager project)
        {
            if (_editForm != null)
            {
                MessageBox.Show(Resources.CloseDataFormMessage, project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _editForm.WindowState = FormWindowState.Normal;
                _editForm.BringToFront();
                return;
            }
            if (_userListForm == null)
            {
                _userListForm = new UserListForm(project);
                SetDialogEnv(_userListForm, FormBorderStyle.FixedToolWindow, false);
                _userListForm.FormClosed += new FormClosedEventHandler(userListForm_FormClosed);
            }
            _userListForm.ShowDialog();
        }

        /// <summary>
        /// The Add, Remove and Update forwarders keep an open list dialog in step with the model.
        /// They do nothing while that dialog is closed.
        /// </summary>
        public void AddUser(User user)
        {
            if(_userListForm != null)
            {
                _userListForm.AddUser(user);
            }
        }

        public void RemoveUser(User user)
        {
            if(_userListForm != null)
            {
                _userListForm.RemoveUser(user);
            }
        }

        public void UpdateUser(User user)
        {
            if(_userListForm != null)
            {
                _userListForm.UpdateUser(user);
            }
        }

        /// <summary>
        /// user and isnew are passed only to a newly built form; a UserForm still held in the field
        /// keeps the values it was built with.
        /// </summary>
        public void ShowUserForm(ProjectManager project, User user, bool isnew)
        {
            if (_editForm != null)
            {
                MessageBox.Show(Resources.CloseDataFormMessage, project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _editForm.WindowState = FormWindowState.Normal;
                _editForm.BringToFront();
                return;
            }
            if(_userForm == null)
            {
                _userForm = new UserForm(project, user, isnew);
                SetDialogEnv(_userForm, FormBorderStyle.FixedToolWindow, false);
                _userForm.FormClosed += new FormClosedEventHandler(userForm_FormClosed);
            }
            _userForm.ShowDialog();
        }

        public void ShowUserProfileListForm(ProjectManager project)
        {
            if (_editForm != null)
            {
                MessageBox.Show(Resources.CloseDataFormMessage, project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _editForm.WindowState = FormWindowState.Normal;
                _editForm.BringToFront();
                return;
            }
            if (_userProfileListForm == null)
            {
                _userProfileListForm = new UserProfileListForm(project);
                SetDialogEnv(_userProfileListForm, FormBorderStyle.FixedToolWindow, false);
                _userProfileListForm.FormClosed += new FormClosedEventHandler(userProfileListForm_FormClosed);
            }
            _userProfileListForm.ShowDialog();
        }

        public void AddUserProfile(UserProfile profile)
        {
            if(_userProfileListForm != null)
            {
                _userProfileListForm.AddProfile(profile);
            }
        }

        public void RemoveUserProfile(UserProfile profile)
        {
            if(_userProfileListForm != null)
            {
                _userProfileListForm.DeleteProfile(profile);
            }
        }

        public void UpdateUserProfile(UserProfile profile)
        {
            if(_userProfileListForm != null)
            {
                _userProfileListForm.UpdateProfile(profile);
            }
        }

        /// <summary>
        /// profile and isnew reach only a newly built form, as in ShowUserForm.
        /// </summary>
        public void ShowUserProfileForm(ProjectManager project, UserProfile profile, bool isnew)
        {
            if (_editForm != null)
            {
                MessageBox.Show(Resources.CloseDataFormMessage, project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _editForm.WindowState = FormWindowState.Normal;
                _editForm.BringToFront();
                return;
            }
            if(_userProfileForm == null)
            {
                _userProfileForm = new UserProfileForm(project, profile, isnew);
                SetDialogEnv(_userProfileForm, FormBorderStyle.FixedToolWindow,false);
                _userProfileForm.FormClosed += new FormClosedEventHandler(userProfileForm_FormClosed);
            }
            _userProfileForm.ShowDialog();
        }
        
        public void ShowUserGroupListForm(ProjectManager project)
        {
            if (_editForm != null)
            {
                MessageBox.Show(Resources.CloseDataFormMessage, project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _editForm.WindowState = FormWindowState.Normal;
                _editForm.BringToFront();
                return;
            }
            if (_userGroupListForm == null)
            {
                _userGroupListForm = new UserGroupListForm(project);
                SetDialogEnv(_userGroupListForm, FormBorderStyle.FixedToolWindow, false);
                _userGroupListForm.FormClosed += new FormClosedEventHandler(userGroupListForm_FormClosed);
            }
            _userGroupListForm.ShowDialog();
        }

        public void AddUserGroup(UserGroup group)
        {
            if(_userGroupListForm != null)
            {
                _userGroupListForm.AddGroup(group);
            }
        }

        /// <summary>
        /// A group change also refreshes the whole profile list, so an open profile list reflects
        /// the changed group. The group list then receives the specific removal.
        /// </summary>
        public void RemoveUserGroup(UserGroup group)
        {
            if(_userProfileListForm != null)
            {
                _userProfileListForm.UpdateProfiles();
            }
            if(_userGroupListForm != null)
            {
                _userGroupListForm.DeleteGroup(group);
            }
        }

        /// <summary>
        /// Same order as RemoveUserGroup: the profiles are refreshed first, then the single group
        /// is updated in the group list.
        /// </summary>
        public void UpdateUserGroup(UserGroup group)
        {
            if (_userProfileListForm != null)
            {
                _userProfileListForm.UpdateProfiles();
            }
            if(_userGroupListForm != null)
            {
                _userGroupListForm.UpdateGroup(group);
            }
        }

        /// <summary>
        /// group and isnew reach only a newly built form.
        /// </summary>
        public void ShowUserGroupForm(ProjectManager project, UserGroup group, bool isnew)
        {
            if (_editForm != null)
            {
                MessageBox.Show(Resources.CloseDataFormMessage, project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _editForm.WindowState = FormWindowState.Normal;
                _editForm.BringToFront();
                return;
            }
            if(_userGroupForm == null)
            {
                _userGroupForm = new UserGroupForm(project, group, isnew);
                SetDialogEnv(_userGroupForm, FormBorderStyle.FixedToolWindow, false);
                _userGroupForm.FormClosed += new FormClosedEventHandler(userGroupForm_FormClosed);
            }
            _userGroupForm.ShowDialog();
        }
        #endregion

        #region BusMaster forms
        /// <summary>
        /// Bus dialogs use the lazy-create, modal pattern. Their FormClosed handlers clear the
        /// field but do not dispose the form.
        /// </summary>
        public void ShowBusFilterForm(ProjectManager project, BusMasterInputFilter filter, PointDataType datatyp)
        {
            if(_busFilterForm == null)
            {
                _busFilterForm = new BusMasterFilterForm(project, filter, datatyp);

                SetDialogEnv(_busFilterForm, FormBorderStyle.FixedToolWindow, false);

                _busFilterForm.FormClosed += new FormClosedEventHandler(busFilterForm_FormClosed);
            }
            _busFilterForm.ShowDialog();
        }

        public void ShowBusRS485ChannelForm(ProjectManager project, BusMasterChannel channel)
        {
            if(_busRs485Form == null)
            {
                _busRs485Form = new BusRs485ChannelForm(project, channel);
                SetDialogEnv(_busRs485Form, FormBorderStyle.FixedToolWindow, false);

                _busRs485Form.FormClosed += new FormClosedEventHandler(busRs485Form_FormClosed);
            }
            _busRs485Form.ShowDialog();
        }
        public void ShowBusRS485HostForm(ProjectManager project, BusMasterHost host)
        {
            if (_hostRs485Form == null)
            {
                _hostRs485Form = new BusRs485HostForm(project, host);
                SetDialogEnv(_hostRs485Form, FormBorderStyle.FixedToolWindow, false);

                _hostRs485Form.FormClosed += new FormClosedEventHandler(hostRs485Form_FormClosed);
            }
            _hostRs485Form.ShowDialog();
        }
        public void ShowBusETHBridgeForm(ProjectManager project, BusMasterChannel channel)
        {
            if (_bridgeETHForm == null)
            {
                _bridgeETHForm = new BusEthBridgeForm(project, channel);

                SetDialogEnv(_bridgeETHForm, FormBorderStyle.FixedToolWindow, false);

                _bridgeETHForm.FormClosed += new FormClosedEventHandler(busETHForm_FormClosed);
            }
            _bridgeETHForm.ShowDialog();
        }
        public void ShowBusETHServerForm(ProjectManager project, BusMasterChannel channel)
        {
            if (_serverETHForm == null)
            {
                _serverETHForm = new BusEthServerForm(project, channel);
                SetDialogEnv(_serverETHForm, FormBorderStyle.FixedToolWindow, false);

                _serverETHForm.FormClosed += new FormClosedEventHandler(hostETHForm_FormClosed);
            }
            _serverETHForm.ShowDialog();
        }
        /// <summary>
        /// Pushes a filter into the open register dialog and calls Show on it. It has no effect
        /// while that dialog is closed.
        /// </summary>
        public void UpdateModbusRegisterFormSelectedFilter(BusMasterInputFilter filter)
        {
            if(_modbusRegisterForm != null)
            {
                _modbusRegisterForm.UpdateSelectedFilter(filter);
                _modbusRegisterForm.Show();
            }
        }

        /// <summary>
        /// tag reaches only a newly built form.
        /// </summary>
        public void ShowModbusRegisterForm(ProjectManager project, BusMasterTag tag)
        {
            if (_modbusRegisterForm == null)
            {
                _modbusRegisterForm = new BusModbusRegisterForm(project, tag);
                SetDialogEnv(_modbusRegisterForm, FormBorderStyle.FixedToolWindow, false);

                _modbusRegisterForm.FormClosed += new FormClosedEventHandler(modbusRegisterForm_FormClosed);
            }
            _modbusRegisterForm.ShowDialog();
        }
        #endregion

        #endregion

        /// <summary>
        /// Acts on the updater's result code. For 1 it asks, with Updater.NewVersion in the prompt,
        /// whether to update, and closes the main form if the updater dialog ends with OK. For 2
        /// and 0 it shows a message only when Updater.Interactive is true, and any other value does
        /// nothing.
        /// </summary>
        public void CheckSoftwareVersioneOnline(int Latresult)
        {
            ProgramUpdater updateform;

            switch (Latresult)
            {
                case 1:
                    if (MessageBox.Show(String.Format(Resources.ApplicationUpdateReadyWarning, Updater.NewVersion), Resources.ApplicationUpdateTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        updateform = new ProgramUpdater();
                        SetDialogEnv(updateform, FormBorderStyle.FixedToolWindow, false);
                        if (updateform.ShowDialog() == DialogResult.OK)
                        {
                            // Closing the main form ends the main window once the updater dialog
                            // reports OK.
                            _mainForm.Close();
                        }
                    }
                    break;
                case 2:
                    if (Updater.Interactive == true)
                    {
                        MessageBox.Show(Resources.ApplciationUpdateError, Resources.ApplicationUpdateTitle);
                    }
                    break;
                case 0:
                    if (Updater.Interactive == true)
                    {
                        MessageBox.Show(Resources.ApplciationUpdateNotFound, Resources.ApplicationUpdateTitle);
                    }
                    break;
            }
        }

        /// <summary>
        /// Shown modeless and centered on the screen, so the caller keeps running and reports
        /// progress through UpdateSendConfigForm. A repeat call while the window is open reuses it.
        /// </summary>
        public void ShowSendConfigForm(ProjectManager project)
        {
            if(_uploadConfigForm == null)
            {
                _uploadConfigForm = new SetupUploadProgressForm(project);
                SetDialogEnv(_uploadConfigForm, FormBorderStyle.FixedToolWindow, true);
                _uploadConfigForm.FormClosed += new FormClosedEventHandler(uploadConfigForm_FormClosed);
            }
            _uploadConfigForm.Show();
        }

        /// <summary>
        /// Silently ignored once the window has closed and its handler has cleared the field.
        /// </summary>
        public void UpdateSendConfigForm(DownloadProgressFormState state, int progress)
        {
            if (_uploadConfigForm != null)
                _uploadConfigForm.UpdateProgress(state, progress);
        }

        /// <summary>
        /// Unlike the send-config window this one is modal, so ShowDialog blocks the calling code
        /// until it closes. It is centered on the screen.
        /// </summary>
        public void ShowUpdateProgressForm(ProjectManager project)
        {
            if (_upgradeProgramForm == null)
            {
                _upgradeProgramForm = new FirmwareUpdateProgressForm(project);
                SetDialogEnv(_upgradeProgramForm, FormBorderStyle.FixedToolWindow, true);
                _upgradeProgramForm.FormClosed += new FormClosedEventHandler(upgradeProgressForm_FormClosed);
            }
            _upgradeProgramForm.ShowDialog();
        }

        /// <summary>
        /// Ignored once the progress window has closed and its field is cleared.
        /// </summary>
        public void UpdateUpgradeProgressForm(UpgradeProgressFormState state, int progress)
        {
            if (_upgradeProgramForm != null)
                _upgradeProgramForm.UpdateProgress(state, progress);
        }

        public void UpdateResourceBar(string ResourceStatus, string ResourceMessage)
        {
            _mainForm.UpdateResourceBar(ResourceStatus, ResourceMessage);
        }

        /// <summary>
        /// The work-progress methods forward to the main form's progress display and skip when no
        /// main form is set.
        /// </summary>
        public void ShowWorkProgress(string message)
        {
            if (_mainForm != null)
            {
                _mainForm.ShowWorkProgress(message);
            }
        }

        public void UpdateWorkProgress(int progress)
        {
            if (_mainForm != null)
            {
                _mainForm.UpdateWorkProgress(progress);
            }
        }

        public void UpdateWorkProgress(int progress, string message)
        {
            if (_mainForm != null)
            {
                _mainForm.UpdateWorkProgress(progress, message);
            }
        }

        public void HideWorkProgress()
        {
            if (_mainForm != null)
            {
                _mainForm.HideWorkProgress();
            }
        }

        /// <summary>
        /// Built fresh on every call and never cached. It is owned directly by the main form
        /// instead of going through SetDialogEnv, so it centers on the main form even in easy mode.
        /// </summary>
        public void ShowPhoneBookSDConverter()
        {
            PhoneBookConverter pForm = new Panels.PhoneBookConverter();
            
            pForm.StartPosition = FormStartPosition.CenterParent;
            pForm.Owner = _mainForm;
            pForm.ShowDialog();
        }

        #region window panels layout support
        /// <summary>
        /// Fills the main workspace from its origin. CustomPanelLayout and mainForm_Resize call it
        /// to keep the graph form docked.
        /// </summary>
        private void UpdateGraphFormLayout()
        {
            _graphForm.Location = new Point(0, 0);
            _graphForm.Size = new Size(_mainForm.WorkspaceWidth, _mainForm.WorkspaceHeight);
        }

        private void outliner_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void outliner_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void explorer_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void explorer_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Any move off the origin, for example to (10, 0), clears IsDocked. Later main-form
        /// resizes then stop refitting the graph form until CustomPanelLayout docks it again.
        /// </summary>
        private void graph_LocationChanged(object sender, EventArgs e)
        {
            if ((_graphForm.Top != 0) || (_graphForm.Left != 0))
            {
                _graphForm.IsDocked = false;
            }
        }
        /// <summary>
        /// Example: with a 1200 x 800 workspace, resizing the graph form to 1000 x 800 undocks it.
        /// A size of exactly 1200 x 800 leaves IsDocked as it was.
        /// </summary>
        private void graph_Resize(object sender, EventArgs e)
        {
            if ((_graphForm.Width != _mainForm.WorkspaceWidth) || (_graphForm.Height != _mainForm.WorkspaceHeight))
            {
                _graphForm.IsDocked = false;
            }
        }
        private void graph_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void graph_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Mirrors the graph's selected node into the explorer tree. With no selected node the tree
        /// selection is cleared by passing null.
        /// </summary>
        private void graph_SelectUpdateEvent(object sender, EventArgs e)
        {
            if (_graphForm != null)
            {
                GraphNode node = _graphForm.GetSelectedGraphNode();
                if(node != null)
                {
                    _graphForm.SelectElement(node.ExplorerTreeNode);
                }
                else
                {
                    _graphForm.SelectElement(null);
                }
            }
        }

        /// <summary>
        /// Re-lays out the explorer, then selects the graph's selected node again so the tree still
        /// shows it. With no selection the tree is left as laid out.
        /// </summary>
        private void graph_LayoutUpdateEvent(object sender, EventArgs e)
        {
            if (_graphForm != null)
            {
                _graphForm.UpdateGraphExplorerLayout();
                GraphNode node = _graphForm.GetSelectedGraphNode();
                if (node != null)
                {
                    _graphForm.SelectElement(node.ExplorerTreeNode);
                }
            }
        }
        #endregion

        #region util form support
        /// <summary>
        /// The four utility handlers detach, dispose and clear their field. Disposing is needed
        /// because Windows Forms hides a form closed after ShowDialog rather than disposing it.
        /// </summary>
        private void settingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_settingsForm != null)
            {
                _settingsForm.FormClosed -= new FormClosedEventHandler(settingsForm_FormClosed);
                _settingsForm.Dispose();
                _settingsForm = null;
            }
        }

        private void aboutForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_aboutForm != null)
            {
                _aboutForm.FormClosed -= new FormClosedEventHandler(aboutForm_FormClosed);
                _aboutForm.Dispose();
                _aboutForm = null;
            }
        }
        private void logForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_logForm != null)
            {
                _logForm.FormClosed -= new FormClosedEventHandler(logForm_FormClosed);
                _logForm.Dispose();
                _logForm = null;
            }
        }
        private void outputForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_outputForm != null)
            {
                _outputForm.FormClosed -= new FormClosedEventHandler(outputForm_FormClosed);
                _outputForm.Dispose();
                _outputForm = null;
            }
        }
        #endregion
        #region admin form support
        /// <summary>
        /// The admin handlers detach and clear the field without disposing, so the next Show call
        /// builds a new form.
        /// </summary>
        private void userListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_userListForm != null)
            {
                _userListForm.FormClosed -= new FormClosedEventHandler(userListForm_FormClosed);
                _userListForm = null;
            }
        }

        private void userForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_userForm != null)
            {
                _userForm.FormClosed -= new FormClosedEventHandler(userForm_FormClosed);
                _userForm = null;
            }
        }

        private void userProfileListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_userProfileListForm != null)
            {
                _userProfileListForm.FormClosed -= new FormClosedEventHandler(userProfileListForm_FormClosed);
                _userProfileListForm = null;
            }
        }

        private void userProfileForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_userProfileForm != null)
            {
                _userProfileForm.FormClosed -= new FormClosedEventHandler(userProfileForm_FormClosed);
                _userProfileForm = null;
            }
        }

        private void userGroupListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_userGroupListForm != null)
            {
                _userGroupListForm.FormClosed -= new FormClosedEventHandler(userGroupListForm_FormClosed);
                _userGroupListForm = null;
            }
        }

        private void userGroupForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_userGroupForm != null)
            {
                _userGroupForm.FormClosed -= new FormClosedEventHandler(userGroupForm_FormClosed);
                _userGroupForm = null;
            }
        }

        /// <summary>
        /// Only detaches the handler. The field keeps the closed form, which ShowConnectionForm
        /// reuses unless it reports IsDisposed.
        /// </summary>
        private void connectionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_connectionForm != null)
            {
                _connectionForm.FormClosed -= new FormClosedEventHandler(connectionForm_FormClosed);
            }
        }

        /// <summary>
        /// Clearing the field makes UpdateSendConfigForm a no-op and lets the next
        /// ShowSendConfigForm build a new window.
        /// </summary>
        private void uploadConfigForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_uploadConfigForm != null)
            {
                _uploadConfigForm.FormClosed -= new FormClosedEventHandler(uploadConfigForm_FormClosed);
                _uploadConfigForm = null;
            }
        }

        /// <summary>
        /// Clearing the field makes UpdateUpgradeProgressForm a no-op after the window closes.
        /// </summary>
        private void upgradeProgressForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_upgradeProgramForm != null)
            {
                _upgradeProgramForm.FormClosed -= new FormClosedEventHandler(upgradeProgressForm_FormClosed);
                _upgradeProgramForm = null;
            }
        }
        #endregion
        #region busMaster forms support
        private void busFilterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_busFilterForm != null)
            {
                _busFilterForm.FormClosed -= new FormClosedEventHandler(busFilterForm_FormClosed);
                _busFilterForm = null;
            }
        }

        private void busRs485Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_busRs485Form != null)
            {
                _busRs485Form.FormClosed -= new FormClosedEventHandler(busRs485Form_FormClosed);
                _busRs485Form = null;
            }
        }
        private void hostRs485Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_hostRs485Form != null)
            {
                _hostRs485Form.FormClosed -= new FormClosedEventHandler(hostRs485Form_FormClosed);
                _hostRs485Form = null;
            }
        }
        private void busETHForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_bridgeETHForm != null)
            {
                _bridgeETHForm.FormClosed -= new FormClosedEventHandler(busETHForm_FormClosed);
                _bridgeETHForm = null;
            }
        }
        private void hostETHForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_serverETHForm != null)
            {
                _serverETHForm.FormClosed -= new FormClosedEventHandler(hostETHForm_FormClosed);
                _serverETHForm = null;
            }
        }

        private void modbusRegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_modbusRegisterForm != null)
            {
                _modbusRegisterForm.FormClosed -= new FormClosedEventHandler(modbusRegisterForm_FormClosed);
                _modbusRegisterForm = null;
            }
        }
        #endregion

        /// <summary>
        /// Clearing the field makes MonitorError drop messages until the test monitor is opened
        /// again.
        /// </summary>
        private void testForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_testForm != null)
            {
                _testForm.FormClosed -= new FormClosedEventHandler(testForm_FormClosed);
                _testForm = null;
            }
        }

        /// <summary>
        /// Frees the edit-form slot and disables the reopen menu item. This lifts the block on the
        /// admin dialogs and lets ShowEditForm(Form) accept a new form.
        /// </summary>
        private void dataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_editForm != null)
            {
                _mainForm.EnableMenuItemShowEditForm(false);
                _editForm.FormClosed -= new FormClosedEventHandler(dataForm_FormClosed);
                _editForm = null;
            }
        }

        #region mainform handlers
        /// <summary>
        /// Restores each open dialog from a minimized or maximized state and raises it. Later ones
        /// in the sequence end up above earlier ones, so the upload progress window, when open,
        /// ends on top.
        /// </summary>
        private void bringToFrontForms()
        {
            if(_editForm != null)
            {
                _editForm.WindowState = FormWindowState.Normal;
                _editForm.BringToFront();
            }
            if (_userListForm != null)
            {
                _userListForm.WindowState = FormWindowState.Normal;
                _userListForm.BringToFront();
            }
            if (_userProfileListForm != null)
            {
                _userProfileListForm.WindowState = FormWindowState.Normal;
                _userProfileListForm.BringToFront();
            }
            if (_userGroupListForm != null)
            {
                _userGroupListForm.WindowState = FormWindowState.Normal;
                _userGroupListForm.BringToFront();
            }

            if (_userProfileForm != null)
            {
                _userProfileForm.WindowState = FormWindowState.Normal;
                _userProfileForm.BringToFront();
            }
            if (_userGroupForm != null)
            {
                _userGroupForm.WindowState = FormWindowState.Normal;
                _userGroupForm.BringToFront();
            }

            if (_busFilterForm != null)
            {
                _busFilterForm.WindowState = FormWindowState.Normal;
                _busFilterForm.BringToFront();
            }
            if (_busRs485Form != null)
            {
                _busRs485Form.WindowState = FormWindowState.Normal;
                _busRs485Form.BringToFront();
            }
            if (_hostRs485Form != null)
            {
                _hostRs485Form.WindowState = FormWindowState.Normal;
                _hostRs485Form.BringToFront();
            }
            if (_bridgeETHForm != null)
            {
                _bridgeETHForm.WindowState = FormWindowState.Normal;
                _bridgeETHForm.BringToFront();
            }
            if (_serverETHForm != null)
            {
                _serverETHForm.WindowState = FormWindowState.Normal;
                _serverETHForm.BringToFront();
            }
            if (_modbusRegisterForm != null)
            {
                _modbusRegisterForm.WindowState = FormWindowState.Normal;
                _modbusRegisterForm.BringToFront();
            }

            if (_settingsForm != null)
            {
                _settingsForm.WindowState = FormWindowState.Normal;
                _settingsForm.BringToFront();
            }
            if (_outputForm != null)
            {
                _outputForm.WindowState = FormWindowState.Normal;
                _outputForm.BringToFront();
            }
            if (_logForm != null)
            {
                _logForm.WindowState = FormWindowState.Normal;
                _logForm.BringToFront();
            }

            if (_testForm != null)
            {
                _testForm.WindowState = FormWindowState.Normal;
                _testForm.BringToFront();
            }
            if (_connectionForm != null)
            {
                _connectionForm.WindowState = FormWindowState.Normal;
                _connectionForm.BringToFront();
            }
            if (_upgradeProgramForm != null)
            {
                _upgradeProgramForm.WindowState = FormWindowState.Normal;
                _upgradeProgramForm.BringToFront();
            }
            if (_uploadConfigForm != null)
            {
                _uploadConfigForm.WindowState = FormWindowState.Normal;
                _uploadConfigForm.BringToFront();
            }
        }

        /// <summary>
        /// Skipped while minimized. Otherwise a docked graph form is refitted to the new workspace
        /// size; an undocked one keeps its bounds.
        /// </summary>
        private void mainForm_Resize(object sender, EventArgs e)
        {
            if(_mainForm.WindowState != FormWindowState.Minimized)
            {
                if(_graphForm.IsDocked)
                {
                    UpdateGraphFormLayout();
                }
            }
        }

        private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Owner is the easy form when present, otherwise the graph form, and null if neither
        /// exists. Dialogs are kept off the taskbar and not topmost, with a control box and no
        /// maximize box. CenterScreen true centers the dialog on the screen, false centers it on
        /// its owner.
        /// </summary>
        private void SetDialogEnv(Form form, FormBorderStyle Style= FormBorderStyle.FixedToolWindow, bool CenterScreen = false)
        {
            Form Owner;

            Owner = this._easyForm;
            if (Owner == null)
                Owner = _graphForm;

            form.Owner = Owner;
            form.TopMost = false;
            form.ShowInTaskbar = false;

            form.FormBorderStyle = Style;
            form.MaximizeBox = false;
            form.MaximizeBox = false;
            form.ControlBox = true;
            form.ShowInTaskbar = false;
            if (CenterScreen == false)
                form.StartPosition = FormStartPosition.CenterParent;
            else
                form.StartPosition = FormStartPosition.CenterScreen;

        }
        #endregion
    }
}
