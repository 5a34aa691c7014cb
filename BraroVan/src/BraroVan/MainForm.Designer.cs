namespace BraroVan
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuMainStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRtuConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportRtuConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.workspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.userListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userProfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userGroupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtuConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtuTestMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtuFirmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtuImportConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtuProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phonebookConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.createFTPFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phonebookFtpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateSendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAndCloudUploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateFtpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showOutputLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusMainStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarBackground = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusResources = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageListData = new System.Windows.Forms.ImageList(this.components);
            this.UpdaterWorker = new System.ComponentModel.BackgroundWorker();
            this.menuMainStrip.SuspendLayout();
            this.statusMainStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMainStrip
            // 
            this.menuMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.rtuToolStripMenuItem,
            this.buildToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuMainStrip.Location = new System.Drawing.Point(0, 0);
            this.menuMainStrip.Name = "menuMainStrip";
            this.menuMainStrip.Size = new System.Drawing.Size(1125, 24);
            this.menuMainStrip.TabIndex = 14;
            this.menuMainStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNewToolStripMenuItem,
            this.fileLoadToolStripMenuItem,
            this.fileSaveToolStripMenuItem,
            this.fileSaveAsToolStripMenuItem,
            this.toolStripSeparator8,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator6,
            this.workspaceToolStripMenuItem,
            this.toolStripMenuItem1,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // fileNewToolStripMenuItem
            // 
            this.fileNewToolStripMenuItem.Image = global::BraroVan.Properties.Resources.NewProjectIcon;
            this.fileNewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.fileNewToolStripMenuItem.Name = "fileNewToolStripMenuItem";
            this.fileNewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.fileNewToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.fileNewToolStripMenuItem.Text = "New";
            this.fileNewToolStripMenuItem.Click += new System.EventHandler(this.fileNew_Click);
            // 
            // fileLoadToolStripMenuItem
            // 
            this.fileLoadToolStripMenuItem.Image = global::BraroVan.Properties.Resources.LoadProjectIcon;
            this.fileLoadToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.fileLoadToolStripMenuItem.Name = "fileLoadToolStripMenuItem";
            this.fileLoadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.fileLoadToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.fileLoadToolStripMenuItem.Text = "Load";
            this.fileLoadToolStripMenuItem.Click += new System.EventHandler(this.fileLoad_Click);
            // 
            // fileSaveToolStripMenuItem
            // 
            this.fileSaveToolStripMenuItem.Image = global::BraroVan.Properties.Resources.SaveProjectIcon;
            this.fileSaveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.fileSaveToolStripMenuItem.Name = "fileSaveToolStripMenuItem";
            this.fileSaveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.fileSaveToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.fileSaveToolStripMenuItem.Text = "Save";
            this.fileSaveToolStripMenuItem.Click += new System.EventHandler(this.fileSave_Click);
            // 
            // fileSaveAsToolStripMenuItem
            // 
            this.fileSaveAsToolStripMenuItem.Name = "fileSaveAsToolStripMenuItem";
            this.fileSaveAsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.fileSaveAsToolStripMenuItem.Text = "Save as";
            this.fileSaveAsToolStripMenuItem.Click += new System.EventHandler(this.fileSaveAs_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(147, 6);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importRtuConfigsToolStripMenuItem,
            this.importApplicationToolStripMenuItem,
            this.importProgramToolStripMenuItem});
            this.importToolStripMenuItem.Enabled = false;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.importToolStripMenuItem.Text = "Import";
            // 
            // importRtuConfigsToolStripMenuItem
            // 
            this.importRtuConfigsToolStripMenuItem.Name = "importRtuConfigsToolStripMenuItem";
            this.importRtuConfigsToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.importRtuConfigsToolStripMenuItem.Text = "RTU Configs";
            // 
            // importApplicationToolStripMenuItem
            // 
            this.importApplicationToolStripMenuItem.Name = "importApplicationToolStripMenuItem";
            this.importApplicationToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.importApplicationToolStripMenuItem.Text = "Application";
            // 
            // importProgramToolStripMenuItem
            // 
            this.importProgramToolStripMenuItem.Name = "importProgramToolStripMenuItem";
            this.importProgramToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.importProgramToolStripMenuItem.Text = "Program";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportRtuConfigsToolStripMenuItem,
            this.exportApplicationToolStripMenuItem,
            this.exportProgramToolStripMenuItem});
            this.exportToolStripMenuItem.Enabled = false;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // exportRtuConfigsToolStripMenuItem
            // 
            this.exportRtuConfigsToolStripMenuItem.Name = "exportRtuConfigsToolStripMenuItem";
            this.exportRtuConfigsToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.exportRtuConfigsToolStripMenuItem.Text = "RTU Configs";
            // 
            // exportApplicationToolStripMenuItem
            // 
            this.exportApplicationToolStripMenuItem.Name = "exportApplicationToolStripMenuItem";
            this.exportApplicationToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.exportApplicationToolStripMenuItem.Text = "Application";
            // 
            // exportProgramToolStripMenuItem
            // 
            this.exportProgramToolStripMenuItem.Name = "exportProgramToolStripMenuItem";
            this.exportProgramToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.exportProgramToolStripMenuItem.Text = "Program";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(147, 6);
            // 
            // workspaceToolStripMenuItem
            // 
            this.workspaceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem1,
            this.importToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.openToolStripMenuItem});
            this.workspaceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("workspaceToolStripMenuItem.Image")));
            this.workspaceToolStripMenuItem.Name = "workspaceToolStripMenuItem";
            this.workspaceToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.workspaceToolStripMenuItem.Text = "Workspace...";
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem1.Image")));
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            this.exportToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.exportToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            this.exportToolStripMenuItem1.Text = "Export";
            this.exportToolStripMenuItem1.Click += new System.EventHandler(this.exportToolStripMenuItem1_Click);
            // 
            // importToolStripMenuItem1
            // 
            this.importToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("importToolStripMenuItem1.Image")));
            this.importToolStripMenuItem1.Name = "importToolStripMenuItem1";
            this.importToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.W)));
            this.importToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            this.importToolStripMenuItem1.Text = "Import";
            this.importToolStripMenuItem1.Click += new System.EventHandler(this.importToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(190, 6);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.openToolStripMenuItem.Text = "Open folder ...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(147, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quit_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Image = global::BraroVan.Properties.Resources.UndoIcon;
            this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Image = global::BraroVan.Properties.Resources.RedoIcon;
            this.redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.toolStripSeparator7,
            this.userListToolStripMenuItem,
            this.userProfilesToolStripMenuItem,
            this.userGroupsToolStripMenuItem});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.projectToolStripMenuItem.Text = "Project";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = global::BraroVan.Properties.Resources.SettingsIcon;
            this.settingsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settings_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(202, 6);
            // 
            // userListToolStripMenuItem
            // 
            this.userListToolStripMenuItem.Image = global::BraroVan.Properties.Resources.ShelfUsersIcon;
            this.userListToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.userListToolStripMenuItem.Name = "userListToolStripMenuItem";
            this.userListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.U)));
            this.userListToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.userListToolStripMenuItem.Text = "Users";
            this.userListToolStripMenuItem.Click += new System.EventHandler(this.userListToolStripMenuItem_Click);
            // 
            // userProfilesToolStripMenuItem
            // 
            this.userProfilesToolStripMenuItem.Image = global::BraroVan.Properties.Resources.UserProfileIcon;
            this.userProfilesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.userProfilesToolStripMenuItem.Name = "userProfilesToolStripMenuItem";
            this.userProfilesToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.userProfilesToolStripMenuItem.Text = "User Profiles";
            this.userProfilesToolStripMenuItem.Click += new System.EventHandler(this.userProfilesToolStripMenuItem_Click);
            // 
            // userGroupsToolStripMenuItem
            // 
            this.userGroupsToolStripMenuItem.Image = global::BraroVan.Properties.Resources.UserGroupIcon;
            this.userGroupsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.userGroupsToolStripMenuItem.Name = "userGroupsToolStripMenuItem";
            this.userGroupsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.userGroupsToolStripMenuItem.Text = "User Groups";
            this.userGroupsToolStripMenuItem.Click += new System.EventHandler(this.userGroupsToolStripMenuItem_Click);
            // 
            // rtuToolStripMenuItem
            // 
            this.rtuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rtuConnectToolStripMenuItem,
            this.rtuTestMonitorToolStripMenuItem,
            this.debugAppToolStripMenuItem,
            this.rtuFirmwareUpdateToolStripMenuItem,
            this.rtuImportConfigsToolStripMenuItem,
            this.rtuProjectToolStripMenuItem,
            this.phonebookConvertToolStripMenuItem,
            this.toolStripMenuItem2,
            this.createFTPFoldersToolStripMenuItem,
            this.phonebookFtpToolStripMenuItem});
            this.rtuToolStripMenuItem.Name = "rtuToolStripMenuItem";
            this.rtuToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.rtuToolStripMenuItem.Text = "RTU";
            // 
            // rtuConnectToolStripMenuItem
            // 
            this.rtuConnectToolStripMenuItem.Image = global::BraroVan.Properties.Resources.UsbIcon;
            this.rtuConnectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.rtuConnectToolStripMenuItem.Name = "rtuConnectToolStripMenuItem";
            this.rtuConnectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.rtuConnectToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.rtuConnectToolStripMenuItem.Text = "Connect";
            this.rtuConnectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // rtuTestMonitorToolStripMenuItem
            // 
            this.rtuTestMonitorToolStripMenuItem.Enabled = false;
            this.rtuTestMonitorToolStripMenuItem.Image = global::BraroVan.Properties.Resources.TestIcon;
            this.rtuTestMonitorToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.rtuTestMonitorToolStripMenuItem.Name = "rtuTestMonitorToolStripMenuItem";
            this.rtuTestMonitorToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.rtuTestMonitorToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.rtuTestMonitorToolStripMenuItem.Text = "Test Monitor";
            this.rtuTestMonitorToolStripMenuItem.Click += new System.EventHandler(this.rtuTestMonitorToolStripMenuItem_Click);
            // 
            // debugAppToolStripMenuItem
            // 
            this.debugAppToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("debugAppToolStripMenuItem.Image")));
            this.debugAppToolStripMenuItem.Name = "debugAppToolStripMenuItem";
            this.debugAppToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.debugAppToolStripMenuItem.Text = "Debug flags";
            this.debugAppToolStripMenuItem.Visible = false;
            this.debugAppToolStripMenuItem.Click += new System.EventHandler(this.debugAppToolStripMenuItem_Click);
            // 
            // rtuFirmwareUpdateToolStripMenuItem
            // 
            this.rtuFirmwareUpdateToolStripMenuItem.Enabled = false;
            this.rtuFirmwareUpdateToolStripMenuItem.Image = global::BraroVan.Properties.Resources.FirmwareIcon;
            this.rtuFirmwareUpdateToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.rtuFirmwareUpdateToolStripMenuItem.Name = "rtuFirmwareUpdateToolStripMenuItem";
            this.rtuFirmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.rtuFirmwareUpdateToolStripMenuItem.Text = "FW Update";
            this.rtuFirmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.rtuFirmwareUpdateToolStripMenuItem_Click);
            // 
            // rtuImportConfigsToolStripMenuItem
            // 
            this.rtuImportConfigsToolStripMenuItem.Image = global::BraroVan.Properties.Resources.RtuImportIcon;
            this.rtuImportConfigsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.rtuImportConfigsToolStripMenuItem.Name = "rtuImportConfigsToolStripMenuItem";
            this.rtuImportConfigsToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.rtuImportConfigsToolStripMenuItem.Text = "Import RTU Configs";
            this.rtuImportConfigsToolStripMenuItem.Visible = false;
            this.rtuImportConfigsToolStripMenuItem.Click += new System.EventHandler(this.rtuImportConfigs_Click);
            // 
            // rtuProjectToolStripMenuItem
            // 
            this.rtuProjectToolStripMenuItem.Enabled = false;
            this.rtuProjectToolStripMenuItem.Image = global::BraroVan.Properties.Resources.LoadProjectIcon;
            this.rtuProjectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.rtuProjectToolStripMenuItem.Name = "rtuProjectToolStripMenuItem";
            this.rtuProjectToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.rtuProjectToolStripMenuItem.Text = "Open Project from RTU";
            this.rtuProjectToolStripMenuItem.Click += new System.EventHandler(this.rtuProjectToolStripMenuItem_Click);
            // 
            // phonebookConvertToolStripMenuItem
            // 
            this.phonebookConvertToolStripMenuItem.Image = global::BraroVan.Properties.Resources.ImportPhonebook;
            this.phonebookConvertToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.phonebookConvertToolStripMenuItem.Name = "phonebookConvertToolStripMenuItem";
            this.phonebookConvertToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.phonebookConvertToolStripMenuItem.Text = "Convert Phonebook CSV";
            this.phonebookConvertToolStripMenuItem.Click += new System.EventHandler(this.convertPhonebookToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(323, 6);
            this.toolStripMenuItem2.Visible = false;
            // 
            // createFTPFoldersToolStripMenuItem
            // 
            this.createFTPFoldersToolStripMenuItem.Image = global::BraroVan.Properties.Resources.ShelfCloudIcon;
            this.createFTPFoldersToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.createFTPFoldersToolStripMenuItem.Name = "createFTPFoldersToolStripMenuItem";
            this.createFTPFoldersToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.createFTPFoldersToolStripMenuItem.Text = "Create Cloud FTP Folders";
            this.createFTPFoldersToolStripMenuItem.Click += new System.EventHandler(this.createFTPFoldersToolStripMenuItem_Click);
            // 
            // phonebookFtpToolStripMenuItem
            // 
            this.phonebookFtpToolStripMenuItem.Image = global::BraroVan.Properties.Resources.ShelfCloudIcon;
            this.phonebookFtpToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.phonebookFtpToolStripMenuItem.Name = "phonebookFtpToolStripMenuItem";
            this.phonebookFtpToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.phonebookFtpToolStripMenuItem.Text = "Convert Phonebook CSV and Cloud FTP Upload";
            this.phonebookFtpToolStripMenuItem.Click += new System.EventHandler(this.phonebookFtpToolStripMenuItem_Click);
            // 
            // buildToolStripMenuItem
            // 
            this.buildToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateToolStripMenuItem,
            this.generateSendToolStripMenuItem,
            this.generateAndCloudUploadToolStripMenuItem,
            this.generateFtpToolStripMenuItem});
            this.buildToolStripMenuItem.Name = "buildToolStripMenuItem";
            this.buildToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.buildToolStripMenuItem.Text = "Build";
            // 
            // generateToolStripMenuItem
            // 
            this.generateToolStripMenuItem.Image = global::BraroVan.Properties.Resources.BuildIcon;
            this.generateToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.generateToolStripMenuItem.Name = "generateToolStripMenuItem";
            this.generateToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.generateToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.generateToolStripMenuItem.Text = "Generate";
            this.generateToolStripMenuItem.Click += new System.EventHandler(this.buildAll_Click);
            // 
            // generateSendToolStripMenuItem
            // 
            this.generateSendToolStripMenuItem.Enabled = false;
            this.generateSendToolStripMenuItem.Image = global::BraroVan.Properties.Resources.GenerateIcon;
            this.generateSendToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.generateSendToolStripMenuItem.Name = "generateSendToolStripMenuItem";
            this.generateSendToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.generateSendToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.generateSendToolStripMenuItem.Text = "Generate and Send to RTU";
            this.generateSendToolStripMenuItem.Click += new System.EventHandler(this.buildAndSend_Click);
            // 
            // generateAndCloudUploadToolStripMenuItem
            // 
            this.generateAndCloudUploadToolStripMenuItem.Enabled = false;
            this.generateAndCloudUploadToolStripMenuItem.Image = global::BraroVan.Properties.Resources.ShelfCloudIcon;
            this.generateAndCloudUploadToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.generateAndCloudUploadToolStripMenuItem.Name = "generateAndCloudUploadToolStripMenuItem";
            this.generateAndCloudUploadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F6)));
            this.generateAndCloudUploadToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.generateAndCloudUploadToolStripMenuItem.Text = "Generate and Cloud Upload";
            this.generateAndCloudUploadToolStripMenuItem.Visible = false;
            this.generateAndCloudUploadToolStripMenuItem.Click += new System.EventHandler(this.generateAndCloudUploadToolStripMenuItem_Click);
            // 
            // generateFtpToolStripMenuItem
            // 
            this.generateFtpToolStripMenuItem.Image = global::BraroVan.Properties.Resources.ShelfCloudIcon;
            this.generateFtpToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.generateFtpToolStripMenuItem.Name = "generateFtpToolStripMenuItem";
            this.generateFtpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.F6)));
            this.generateFtpToolStripMenuItem.Size = new System.Drawing.Size(343, 22);
            this.generateFtpToolStripMenuItem.Text = "Generate and Cloud FTP Upload";
            this.generateFtpToolStripMenuItem.Click += new System.EventHandler(this.buildAndFTPRepositoryUpdateToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showOutputLogsToolStripMenuItem,
            this.showLogsToolStripMenuItem,
            this.showEditToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "Window";
            // 
            // showOutputLogsToolStripMenuItem
            // 
            this.showOutputLogsToolStripMenuItem.Image = global::BraroVan.Properties.Resources.BuildIcon;
            this.showOutputLogsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.showOutputLogsToolStripMenuItem.Name = "showOutputLogsToolStripMenuItem";
            this.showOutputLogsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.B)));
            this.showOutputLogsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.showOutputLogsToolStripMenuItem.Text = "Build Output";
            this.showOutputLogsToolStripMenuItem.Click += new System.EventHandler(this.showOutputLogsToolStripMenuItem_Click);
            // 
            // showLogsToolStripMenuItem
            // 
            this.showLogsToolStripMenuItem.Image = global::BraroVan.Properties.Resources.MessageIcon;
            this.showLogsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.showLogsToolStripMenuItem.Name = "showLogsToolStripMenuItem";
            this.showLogsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.showLogsToolStripMenuItem.Text = "Logs";
            this.showLogsToolStripMenuItem.Click += new System.EventHandler(this.showLogsToolStripMenuItem_Click);
            // 
            // showEditToolStripMenuItem
            // 
            this.showEditToolStripMenuItem.Enabled = false;
            this.showEditToolStripMenuItem.Image = global::BraroVan.Properties.Resources.InfoIcon;
            this.showEditToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showEditToolStripMenuItem.Name = "showEditToolStripMenuItem";
            this.showEditToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.showEditToolStripMenuItem.Text = "Edit Form";
            this.showEditToolStripMenuItem.Click += new System.EventHandler(this.showEditToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkUpdatesToolStripMenuItem,
            this.helpToolStripMenuItem1,
            this.infoToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // checkUpdatesToolStripMenuItem
            // 
            this.checkUpdatesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("checkUpdatesToolStripMenuItem.Image")));
            this.checkUpdatesToolStripMenuItem.Name = "checkUpdatesToolStripMenuItem";
            this.checkUpdatesToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.checkUpdatesToolStripMenuItem.Text = "Check Updates";
            this.checkUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkUpdatesToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem1.Image")));
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("infoToolStripMenuItem.Image")));
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // statusMainStrip
            // 
            this.statusMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusMessage,
            this.toolStripProgressBarBackground,
            this.toolStripStatusResources});
            this.statusMainStrip.Location = new System.Drawing.Point(0, 627);
            this.statusMainStrip.Name = "statusMainStrip";
            this.statusMainStrip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.statusMainStrip.Size = new System.Drawing.Size(1125, 22);
            this.statusMainStrip.TabIndex = 15;
            this.statusMainStrip.Text = "xxx";
            // 
            // toolStripStatusMessage
            // 
            this.toolStripStatusMessage.Name = "toolStripStatusMessage";
            this.toolStripStatusMessage.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusMessage.Text = "Ready";
            // 
            // toolStripProgressBarBackground
            // 
            this.toolStripProgressBarBackground.Name = "toolStripProgressBarBackground";
            this.toolStripProgressBarBackground.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBarBackground.Visible = false;
            // 
            // toolStripStatusResources
            // 
            this.toolStripStatusResources.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusResources.Image")));
            this.toolStripStatusResources.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripStatusResources.Name = "toolStripStatusResources";
            this.toolStripStatusResources.Size = new System.Drawing.Size(42, 17);
            this.toolStripStatusResources.Text = "RES";
            this.toolStripStatusResources.ToolTipText = "Click to display resources details";
            this.toolStripStatusResources.Click += new System.EventHandler(this.toolStripStatusResources_Click);
            // 
            // imageListData
            // 
            this.imageListData.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListData.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListData.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UpdaterWorker
            // 
            this.UpdaterWorker.WorkerReportsProgress = true;
            this.UpdaterWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UpdaterWorker_DoWork);
            this.UpdaterWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.UpdaterWorker_ProgressChanged);
            this.UpdaterWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UpdaterWorker_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1125, 649);
            this.Controls.Add(this.statusMainStrip);
            this.Controls.Add(this.menuMainStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuMainStrip.ResumeLayout(false);
            this.menuMainStrip.PerformLayout();
            this.statusMainStrip.ResumeLayout(false);
            this.statusMainStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMainStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileLoadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileSaveToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusMainStrip;
        private System.Windows.Forms.ToolStripMenuItem buildToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showOutputLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileSaveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLogsToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListData;
        private System.Windows.Forms.ToolStripMenuItem generateSendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userProfilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userGroupsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusMessage;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarBackground;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importRtuConfigsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importProgramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportRtuConfigsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportProgramToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem rtuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rtuConnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rtuTestMonitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rtuImportConfigsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem rtuFirmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateFtpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateAndCloudUploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem phonebookConvertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rtuProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem phonebookFtpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createFTPFoldersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem workspaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem1;
        private System.ComponentModel.BackgroundWorker UpdaterWorker;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem checkUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusResources;
        private System.Windows.Forms.ToolStripMenuItem debugAppToolStripMenuItem;
    }
}
