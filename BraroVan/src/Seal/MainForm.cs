/*
 * Hosts the Seal application's main MDI window: a designer-built menu bar and status bar, with
 * nearly every menu command forwarded as a single call to the WindowManager held in
 * WorkspaceManager.Windows. The constructor wires things in a fixed order: controls, button icons,
 * the WindowManager, a default workspace, an optional project from the command line, and then the
 * first-run disclaimer and the two settings toggles. UpdateMenuState turns the manager's project,
 * connection and feature flags into menu visibility and enabled states. The progress methods let
 * long-running work on the UI thread repaint the status bar while it runs. Settings.Default is the
 * state shared by the toggle handlers, the help handlers and the background version check. It is
 * saved when the form closes, and if the exit goes ahead, audio data is then saved and the
 * workspace removed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Seal.Properties;
using Seal.Document;
using Seal.Windows;
using Seal.Workspace;
using System.Threading;

/// <summary>
/// Represent the main Seal application.
/// </summary>
namespace Seal
{
   /// <summary>
   /// An MDI container whose client area, minus the two strips, is offered to child forms through
   /// the ChildForm* properties. Most menu commands are one-line calls into
   /// WorkspaceManager.Windows, so their behavior lives there. This class itself owns menu
   /// visibility, the status bar text, the debug-report and update-manager toggles and the update
   /// worker.
   /// </summary>
   public class MainForm : Form
   {
#region Form Designer Members

        /// <summary>
        /// Owns the ImageList created with it in InitializeComponent, so disposing this container
        /// also disposes the button images.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The only visible menu. Its height is subtracted by ChildFormTop and ChildFormHeight, so
        /// changing its size moves and shrinks child forms.
        /// </summary>
        private MenuStrip menuMainStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem fileLoadToolStripMenuItem;
        private ToolStripMenuItem fileSaveToolStripMenuItem;
        /// <summary>
        /// Its height is subtracted by ChildFormHeight, next to the menu strip's height.
        /// </summary>
        private StatusStrip statusMainStrip;
        private ToolStripMenuItem buildToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem showOutputLogsToolStripMenuItem;
        private ToolStripMenuItem fileSaveAsToolStripMenuItem;
        private ToolStripMenuItem showLogsToolStripMenuItem;
        /// <summary>
        /// Starts empty; the constructor fills it with keyed button images and hands it to
        /// WindowManager.ButtonIcons.
        /// </summary>
        private ImageList imageListDataButtons;
        private ToolStripMenuItem generateAndSendToolStripMenuItem;
        private ToolStripMenuItem fileNewToolStripMenuItem;
        private ToolStripMenuItem projectToolStripMenuItem;
        private ToolStripMenuItem userListToolStripMenuItem;
        private ToolStripMenuItem userProfilesToolStripMenuItem;
        private ToolStripMenuItem userGroupsToolStripMenuItem;
        private ToolStripMenuItem quitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripMenuItem showEditToolStripMenuItem;
        private ToolStripMenuItem generateToolStripMenuItem;
        /// <summary>
        /// Shows either the text passed to the progress methods or, once HideWorkProgress runs, the
        /// stored _statusMessage.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusMessage;
        /// <summary>
        /// Hidden by the designer and shown only between ShowWorkProgress and HideWorkProgress.
        /// </summary>
        private ToolStripProgressBar toolStripProgressBarBackground;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem targetToolStripMenuItem;
        private ToolStripMenuItem targetConnectToolStripMenuItem;
        private ToolStripMenuItem targetTestMonitorToolStripMenuItem;
        private ToolStripMenuItem targetImportSetupToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem targetFirmwareUpdateToolStripMenuItem;
        private ToolStripMenuItem generateAndFtpUploadToolStripMenuItem;
        private ToolStripMenuItem generateAndCloudUploadToolStripMenuItem;
        private ToolStripMenuItem phonebookConvertToolStripMenuItem;
        private ToolStripMenuItem targetOpenProjectToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem workspaceToolStripMenuItem;
        private ToolStripMenuItem workspaceExportToolStripMenuItem;
        private ToolStripMenuItem workspaceImportToolStripMenuItem;
        /// <summary>
        /// Runs the online version check off the UI thread. It is started once from the constructor
        /// when the update manager is enabled, and again by each Check Updates click that finds it
        /// idle.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerUpdater;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem checkUpdatesToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem createFtpFoldersToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem importAudioPackageToolStripMenuItem;
        private ToolStripMenuItem exportAudioPackageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem resetAudioPackageToDefaultToolStripMenuItem;
        private ToolStripMenuItem convertAudioMessagesToPCMToolStripMenuItem;
        private ToolStripMenuItem openAudioEditorToolStripMenuItem;
        private ToolStripMenuItem fileConvertToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem importRtuConfigsToolStripMenuItem;
        private ToolStripMenuItem importApplicationToolStripMenuItem;
        private ToolStripMenuItem importProgramToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem exportRtuConfigsToolStripMenuItem;
        private ToolStripMenuItem exportApplicationToolStripMenuItem;
        private ToolStripMenuItem exportProgramToolStripMenuItem;
        /// <summary>
        /// Shown while the update manager is off. Clicking it turns the setting on and swaps it for
        /// the Disable item.
        /// </summary>
        private ToolStripMenuItem enableUpdaterToolStripMenuItem;
        private ToolStripMenuItem disableUpdaterToolStripMenuItem;
        private ToolStripMenuItem helpOnLineToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        /// <summary>
        /// The handler opens the connection form and then changes the key over the serial link only
        /// if a device ends up connected.
        /// </summary>
        private ToolStripMenuItem changeCurrentKeyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem generateCertificateToolStripMenuItem;
        /// <summary>
        /// Paired with the next item, it tracks Settings.Default.IsDebugCollectorAllowed, with the
        /// visible one offering the opposite of the stored value.
        /// </summary>
        private ToolStripMenuItem enableDebugReportsToolStripMenuItem;
        private ToolStripMenuItem disableDebugReportsToolStripMenuItem;
        /// <summary>
        /// Hidden by the designer, and no code in this class makes it visible.
        /// </summary>
        private ToolStripMenuItem unitTestBatchBuildToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                // Disposes the ImageList and any other component registered with the container.
                components.Dispose();
            }
            // The base call disposes the form's controls, including both strips and their items.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every menu and status item, assigns shortcut keys and icons, and binds each Click
        /// to a handler below. Several items start hidden or disabled here; UpdateMenuState later
        /// recomputes some of them, while the rest keep these designer values for the life of the
        /// form. The Suspend/ResumeLayout pairs keep the strips from laying out once per added
        /// item.
        /// </summary>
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
            this.fileConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.workspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workspaceExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workspaceImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitTestBatchBuildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRtuConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportRtuConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.userListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userProfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userGroupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAndSendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAndCloudUploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createFtpFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAndFtpUploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetTestMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetFirmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetImportSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetOpenProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.phonebookConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.resetAudioPackageToDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importAudioPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAudioPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.convertAudioMessagesToPCMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openAudioEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.generateCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showOutputLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableDebugReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableDebugReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableUpdaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableUpdaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpOnLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusMainStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarBackground = new System.Windows.Forms.ToolStripProgressBar();
            this.imageListDataButtons = new System.Windows.Forms.ImageList(this.components);
            this.backgroundWorkerUpdater = new System.ComponentModel.BackgroundWorker();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.changeCurrentKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.buildToolStripMenuItem,
            this.targetToolStripMenuItem,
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
            this.fileConvertToolStripMenuItem,
            this.toolStripSeparator6,
            this.workspaceToolStripMenuItem,
            this.toolStripMenuItem1,
            this.quitToolStripMenuItem,
            this.unitTestBatchBuildToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // fileNewToolStripMenuItem
            // 
            this.fileNewToolStripMenuItem.Image = Seal.Properties.Resources.IconNewProject;
            this.fileNewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.fileNewToolStripMenuItem.Name = "fileNewToolStripMenuItem";
            this.fileNewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.fileNewToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.fileNewToolStripMenuItem.Text = "New";
            this.fileNewToolStripMenuItem.Click += new System.EventHandler(this.fileNew_Click);
            // 
            // fileLoadToolStripMenuItem
            // 
            this.fileLoadToolStripMenuItem.Image = Seal.Properties.Resources.IconLoadProject;
            this.fileLoadToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.fileLoadToolStripMenuItem.Name = "fileLoadToolStripMenuItem";
            this.fileLoadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.fileLoadToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.fileLoadToolStripMenuItem.Text = "Load";
            this.fileLoadToolStripMenuItem.Click += new System.EventHandler(this.fileLoad_Click);
            // 
            // fileSaveToolStripMenuItem
            // 
            this.fileSaveToolStripMenuItem.Image = Seal.Properties.Resources.IconSaveProject;
            this.fileSaveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.fileSaveToolStripMenuItem.Name = "fileSaveToolStripMenuItem";
            this.fileSaveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.fileSaveToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.fileSaveToolStripMenuItem.Text = "Save";
            this.fileSaveToolStripMenuItem.Click += new System.EventHandler(this.fileSave_Click);
            // 
            // fileSaveAsToolStripMenuItem
            // 
            this.fileSaveAsToolStripMenuItem.Name = "fileSaveAsToolStripMenuItem";
            this.fileSaveAsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.fileSaveAsToolStripMenuItem.Text = "Save as";
            this.fileSaveAsToolStripMenuItem.Click += new System.EventHandler(this.fileSaveAs_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(156, 6);
            // 
            // fileConvertToolStripMenuItem
            // 
            this.fileConvertToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.fileConvertToolStripMenuItem.Name = "fileConvertToolStripMenuItem";
            this.fileConvertToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.fileConvertToolStripMenuItem.Text = "Import Project...";
            this.fileConvertToolStripMenuItem.Click += new System.EventHandler(this.fileConvertToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(156, 6);
            // 
            // workspaceToolStripMenuItem
            // 
            this.workspaceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workspaceExportToolStripMenuItem,
            this.workspaceImportToolStripMenuItem});
            this.workspaceToolStripMenuItem.Image = Seal.Properties.Resources.IconWorkspace;
            this.workspaceToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.workspaceToolStripMenuItem.Name = "workspaceToolStripMenuItem";
            this.workspaceToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.workspaceToolStripMenuItem.Text = "Workspace...";
            // 
            // workspaceExportToolStripMenuItem
            // 
            this.workspaceExportToolStripMenuItem.Image = Seal.Properties.Resources.IconExport;
            this.workspaceExportToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.workspaceExportToolStripMenuItem.Name = "workspaceExportToolStripMenuItem";
            this.workspaceExportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.workspaceExportToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.workspaceExportToolStripMenuItem.Text = "Export";
            this.workspaceExportToolStripMenuItem.Click += new System.EventHandler(this.workspaceExportToolStripMenuItem_Click);
            // 
            // workspaceImportToolStripMenuItem
            // 
            this.workspaceImportToolStripMenuItem.Image = Seal.Properties.Resources.IconImport;
            this.workspaceImportToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.workspaceImportToolStripMenuItem.Name = "workspaceImportToolStripMenuItem";
            this.workspaceImportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.W)));
            this.workspaceImportToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.workspaceImportToolStripMenuItem.Text = "Import";
            this.workspaceImportToolStripMenuItem.Click += new System.EventHandler(this.workspaceImportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(156, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quit_Click);
            // 
            // unitTestBatchBuildToolStripMenuItem
            // 
            this.unitTestBatchBuildToolStripMenuItem.Name = "unitTestBatchBuildToolStripMenuItem";
            this.unitTestBatchBuildToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.unitTestBatchBuildToolStripMenuItem.Text = "Unit Test";
            this.unitTestBatchBuildToolStripMenuItem.Visible = false;
            this.unitTestBatchBuildToolStripMenuItem.Click += new System.EventHandler(this.unitTestBatchBuildToolStripMenuItem_Click);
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
            this.undoToolStripMenuItem.Image = Seal.Properties.Resources.IconUndo;
            this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Image = Seal.Properties.Resources.IconRedo;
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
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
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
            this.settingsToolStripMenuItem.Image = Seal.Properties.Resources.IconSettings;
            this.settingsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settings_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importRtuConfigsToolStripMenuItem,
            this.importApplicationToolStripMenuItem,
            this.importProgramToolStripMenuItem});
            this.importToolStripMenuItem.Enabled = false;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Visible = false;
            // 
            // importRtuConfigsToolStripMenuItem
            // 
            this.importRtuConfigsToolStripMenuItem.Name = "importRtuConfigsToolStripMenuItem";
            this.importRtuConfigsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.importRtuConfigsToolStripMenuItem.Text = "RTU Configs";
            // 
            // importApplicationToolStripMenuItem
            // 
            this.importApplicationToolStripMenuItem.Name = "importApplicationToolStripMenuItem";
            this.importApplicationToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.importApplicationToolStripMenuItem.Text = "Application";
            // 
            // importProgramToolStripMenuItem
            // 
            this.importProgramToolStripMenuItem.Name = "importProgramToolStripMenuItem";
            this.importProgramToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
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
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Visible = false;
            // 
            // exportRtuConfigsToolStripMenuItem
            // 
            this.exportRtuConfigsToolStripMenuItem.Name = "exportRtuConfigsToolStripMenuItem";
            this.exportRtuConfigsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exportRtuConfigsToolStripMenuItem.Text = "RTU Configs";
            // 
            // exportApplicationToolStripMenuItem
            // 
            this.exportApplicationToolStripMenuItem.Name = "exportApplicationToolStripMenuItem";
            this.exportApplicationToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exportApplicationToolStripMenuItem.Text = "Application";
            // 
            // exportProgramToolStripMenuItem
            // 
            this.exportProgramToolStripMenuItem.Name = "exportProgramToolStripMenuItem";
            this.exportProgramToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exportProgramToolStripMenuItem.Text = "Program";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(202, 6);
            // 
            // userListToolStripMenuItem
            // 
            this.userListToolStripMenuItem.Image = Seal.Properties.Resources.IconShelfUsers;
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
            this.userProfilesToolStripMenuItem.Image = Seal.Properties.Resources.IconUserProfile;
            this.userProfilesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.userProfilesToolStripMenuItem.Name = "userProfilesToolStripMenuItem";
            this.userProfilesToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.userProfilesToolStripMenuItem.Text = "User Profiles";
            this.userProfilesToolStripMenuItem.Click += new System.EventHandler(this.userProfilesToolStripMenuItem_Click);
            // 
            // userGroupsToolStripMenuItem
            // 
            this.userGroupsToolStripMenuItem.Image = Seal.Properties.Resources.IconUserGroup;
            this.userGroupsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.userGroupsToolStripMenuItem.Name = "userGroupsToolStripMenuItem";
            this.userGroupsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.userGroupsToolStripMenuItem.Text = "User Groups";
            this.userGroupsToolStripMenuItem.Click += new System.EventHandler(this.userGroupsToolStripMenuItem_Click);
            // 
            // buildToolStripMenuItem
            // 
            this.buildToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateToolStripMenuItem,
            this.generateAndSendToolStripMenuItem,
            this.generateAndCloudUploadToolStripMenuItem,
            this.createFtpFoldersToolStripMenuItem,
            this.generateAndFtpUploadToolStripMenuItem});
            this.buildToolStripMenuItem.Name = "buildToolStripMenuItem";
            this.buildToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.buildToolStripMenuItem.Text = "Build";
            // 
            // generateToolStripMenuItem
            // 
            this.generateToolStripMenuItem.Image = Seal.Properties.Resources.IconBuild;
            this.generateToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.generateToolStripMenuItem.Name = "generateToolStripMenuItem";
            this.generateToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.generateToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
            this.generateToolStripMenuItem.Text = "Generate";
            this.generateToolStripMenuItem.Click += new System.EventHandler(this.generateToolStripMenuItem_Click);
            // 
            // generateAndSendToolStripMenuItem
            // 
            this.generateAndSendToolStripMenuItem.Image = Seal.Properties.Resources.IconGenerate;
            this.generateAndSendToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.generateAndSendToolStripMenuItem.Name = "generateAndSendToolStripMenuItem";
            this.generateAndSendToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.generateAndSendToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
            this.generateAndSendToolStripMenuItem.Text = "Generate and Send to RTU";
            this.generateAndSendToolStripMenuItem.Click += new System.EventHandler(this.generateAndSendToolStripMenuItem_Click);
            // 
            // generateAndCloudUploadToolStripMenuItem
            // 
            this.generateAndCloudUploadToolStripMenuItem.Image = Seal.Properties.Resources.IconShelfCloud;
            this.generateAndCloudUploadToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.generateAndCloudUploadToolStripMenuItem.Name = "generateAndCloudUploadToolStripMenuItem";
            this.generateAndCloudUploadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F6)));
            this.generateAndCloudUploadToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
            this.generateAndCloudUploadToolStripMenuItem.Text = "Generate and Cloud Upload";
            this.generateAndCloudUploadToolStripMenuItem.Visible = false;
            this.generateAndCloudUploadToolStripMenuItem.Click += new System.EventHandler(this.generateAndCloudUploadToolStripMenuItem_Click);
            // 
            // createFtpFoldersToolStripMenuItem
            // 
            this.createFtpFoldersToolStripMenuItem.Image = Seal.Properties.Resources.IconShelfCloud;
            this.createFtpFoldersToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.createFtpFoldersToolStripMenuItem.Name = "createFtpFoldersToolStripMenuItem";
            this.createFtpFoldersToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
            this.createFtpFoldersToolStripMenuItem.Text = "Create Cloud FTP Folders";
            this.createFtpFoldersToolStripMenuItem.Click += new System.EventHandler(this.createFtpFoldersToolStripMenuItem_Click);
            // 
            // generateAndFtpUploadToolStripMenuItem
            // 
            this.generateAndFtpUploadToolStripMenuItem.Image = Seal.Properties.Resources.IconShelfCloud;
            this.generateAndFtpUploadToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.generateAndFtpUploadToolStripMenuItem.Name = "generateAndFtpUploadToolStripMenuItem";
            this.generateAndFtpUploadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.F6)));
            this.generateAndFtpUploadToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
            this.generateAndFtpUploadToolStripMenuItem.Text = "Generate and Cloud FTP Upload";
            this.generateAndFtpUploadToolStripMenuItem.Visible = false;
            this.generateAndFtpUploadToolStripMenuItem.Click += new System.EventHandler(this.generateAndFtpUploadToolStripMenuItem_Click);
            // 
            // targetToolStripMenuItem
            // 
            this.targetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.targetConnectToolStripMenuItem,
            this.targetTestMonitorToolStripMenuItem,
            this.targetFirmwareUpdateToolStripMenuItem,
            this.targetImportSetupToolStripMenuItem,
            this.targetOpenProjectToolStripMenuItem,
            this.toolStripMenuItem2,
            this.phonebookConvertToolStripMenuItem,
            this.toolStripSeparator1,
            this.resetAudioPackageToDefaultToolStripMenuItem,
            this.importAudioPackageToolStripMenuItem,
            this.exportAudioPackageToolStripMenuItem,
            this.toolStripSeparator2,
            this.convertAudioMessagesToPCMToolStripMenuItem,
            this.openAudioEditorToolStripMenuItem,
            this.toolStripSeparator3,
            this.generateCertificateToolStripMenuItem,
            this.changeCurrentKeyToolStripMenuItem});
            this.targetToolStripMenuItem.Name = "targetToolStripMenuItem";
            this.targetToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.targetToolStripMenuItem.Text = "Target";
            // 
            // targetConnectToolStripMenuItem
            // 
            this.targetConnectToolStripMenuItem.Image = Seal.Properties.Resources.IconUsb;
            this.targetConnectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.targetConnectToolStripMenuItem.Name = "targetConnectToolStripMenuItem";
            this.targetConnectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.targetConnectToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.targetConnectToolStripMenuItem.Text = "Connect";
            this.targetConnectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // targetTestMonitorToolStripMenuItem
            // 
            this.targetTestMonitorToolStripMenuItem.Image = Seal.Properties.Resources.IconTest;
            this.targetTestMonitorToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.targetTestMonitorToolStripMenuItem.Name = "targetTestMonitorToolStripMenuItem";
            this.targetTestMonitorToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.targetTestMonitorToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.targetTestMonitorToolStripMenuItem.Text = "Test Monitor";
            this.targetTestMonitorToolStripMenuItem.Click += new System.EventHandler(this.targetTestMonitorToolStripMenuItem_Click);
            // 
            // targetFirmwareUpdateToolStripMenuItem
            // 
            this.targetFirmwareUpdateToolStripMenuItem.Image = Seal.Properties.Resources.IconFirmware;
            this.targetFirmwareUpdateToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.targetFirmwareUpdateToolStripMenuItem.Name = "targetFirmwareUpdateToolStripMenuItem";
            this.targetFirmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.targetFirmwareUpdateToolStripMenuItem.Text = "FW Update";
            this.targetFirmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.rtuFirmwareUpdateToolStripMenuItem_Click);
            // 
            // targetImportSetupToolStripMenuItem
            // 
            this.targetImportSetupToolStripMenuItem.Enabled = false;
            this.targetImportSetupToolStripMenuItem.Image = Seal.Properties.Resources.IconRtuImport;
            this.targetImportSetupToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.targetImportSetupToolStripMenuItem.Name = "targetImportSetupToolStripMenuItem";
            this.targetImportSetupToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.targetImportSetupToolStripMenuItem.Text = "Import RTU Setup";
            this.targetImportSetupToolStripMenuItem.Visible = false;
            this.targetImportSetupToolStripMenuItem.Click += new System.EventHandler(this.targetImportSetupToolStripMenuItem_Click);
            // 
            // targetOpenProjectToolStripMenuItem
            // 
            this.targetOpenProjectToolStripMenuItem.Image = Seal.Properties.Resources.IconLoadProject;
            this.targetOpenProjectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.targetOpenProjectToolStripMenuItem.Name = "targetOpenProjectToolStripMenuItem";
            this.targetOpenProjectToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.targetOpenProjectToolStripMenuItem.Text = "Search Project from RTU";
            this.targetOpenProjectToolStripMenuItem.Click += new System.EventHandler(this.targetOpenProjectToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(258, 6);
            this.toolStripMenuItem2.Visible = false;
            // 
            // phonebookConvertToolStripMenuItem
            // 
            this.phonebookConvertToolStripMenuItem.Image = Seal.Properties.Resources.IconExport;
            this.phonebookConvertToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.phonebookConvertToolStripMenuItem.Name = "phonebookConvertToolStripMenuItem";
            this.phonebookConvertToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.phonebookConvertToolStripMenuItem.Text = "Convert Phonebook CSV";
            this.phonebookConvertToolStripMenuItem.Click += new System.EventHandler(this.phonebookConvertToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(258, 6);
            // 
            // resetAudioPackageToDefaultToolStripMenuItem
            // 
            this.resetAudioPackageToDefaultToolStripMenuItem.Image = Seal.Properties.Resources.IconDefault;
            this.resetAudioPackageToDefaultToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetAudioPackageToDefaultToolStripMenuItem.Name = "resetAudioPackageToDefaultToolStripMenuItem";
            this.resetAudioPackageToDefaultToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.resetAudioPackageToDefaultToolStripMenuItem.Text = "Default Audio Package";
            this.resetAudioPackageToDefaultToolStripMenuItem.Visible = false;
            this.resetAudioPackageToDefaultToolStripMenuItem.Click += new System.EventHandler(this.resetAudioPackageToDefaultToolStripMenuItem_Click);
            // 
            // importAudioPackageToolStripMenuItem
            // 
            this.importAudioPackageToolStripMenuItem.Image = Seal.Properties.Resources.IconImport;
            this.importAudioPackageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importAudioPackageToolStripMenuItem.Name = "importAudioPackageToolStripMenuItem";
            this.importAudioPackageToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.importAudioPackageToolStripMenuItem.Text = "Import Audio Package";
            this.importAudioPackageToolStripMenuItem.Visible = false;
            this.importAudioPackageToolStripMenuItem.Click += new System.EventHandler(this.importAudioPackageToolStripMenuItem_Click);
            // 
            // exportAudioPackageToolStripMenuItem
            // 
            this.exportAudioPackageToolStripMenuItem.Enabled = false;
            this.exportAudioPackageToolStripMenuItem.Image = Seal.Properties.Resources.IconExport;
            this.exportAudioPackageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportAudioPackageToolStripMenuItem.Name = "exportAudioPackageToolStripMenuItem";
            this.exportAudioPackageToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.exportAudioPackageToolStripMenuItem.Text = "Export Audio Package";
            this.exportAudioPackageToolStripMenuItem.Visible = false;
            this.exportAudioPackageToolStripMenuItem.Click += new System.EventHandler(this.exportAudioPackageToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(258, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // convertAudioMessagesToPCMToolStripMenuItem
            // 
            this.convertAudioMessagesToPCMToolStripMenuItem.Enabled = false;
            this.convertAudioMessagesToPCMToolStripMenuItem.Image = Seal.Properties.Resources.IconShelfAudio;
            this.convertAudioMessagesToPCMToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.convertAudioMessagesToPCMToolStripMenuItem.Name = "convertAudioMessagesToPCMToolStripMenuItem";
            this.convertAudioMessagesToPCMToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.convertAudioMessagesToPCMToolStripMenuItem.Text = "Convert Audio Messages to PCM";
            this.convertAudioMessagesToPCMToolStripMenuItem.Visible = false;
            this.convertAudioMessagesToPCMToolStripMenuItem.Click += new System.EventHandler(this.convertAudioMessagesToPCMToolStripMenuItem_Click);
            // 
            // openAudioEditorToolStripMenuItem
            // 
            this.openAudioEditorToolStripMenuItem.Enabled = false;
            this.openAudioEditorToolStripMenuItem.Image = Seal.Properties.Resources.IconAudioRecord;
            this.openAudioEditorToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openAudioEditorToolStripMenuItem.Name = "openAudioEditorToolStripMenuItem";
            this.openAudioEditorToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.openAudioEditorToolStripMenuItem.Text = "Open Audio Editor";
            this.openAudioEditorToolStripMenuItem.Click += new System.EventHandler(this.openAudioEditorToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(258, 6);
            // 
            // generateCertificateToolStripMenuItem
            // 
            this.generateCertificateToolStripMenuItem.Image = Seal.Properties.Resources.IconExport;
            this.generateCertificateToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.generateCertificateToolStripMenuItem.Name = "generateCertificateToolStripMenuItem";
            this.generateCertificateToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.generateCertificateToolStripMenuItem.Text = "Generate X.509 Certificates Package";
            this.generateCertificateToolStripMenuItem.Click += new System.EventHandler(this.generateCertificateToolStripMenuItem_Click);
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
            this.showOutputLogsToolStripMenuItem.Image = Seal.Properties.Resources.IconBuild;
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
            this.showLogsToolStripMenuItem.Image = Seal.Properties.Resources.IconMessage;
            this.showLogsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.showLogsToolStripMenuItem.Name = "showLogsToolStripMenuItem";
            this.showLogsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.showLogsToolStripMenuItem.Text = "Logs";
            this.showLogsToolStripMenuItem.Click += new System.EventHandler(this.showLogsToolStripMenuItem_Click);
            // 
            // showEditToolStripMenuItem
            // 
            this.showEditToolStripMenuItem.Image = Seal.Properties.Resources.IconInfo;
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
            this.enableDebugReportsToolStripMenuItem,
            this.disableDebugReportsToolStripMenuItem,
            this.enableUpdaterToolStripMenuItem,
            this.disableUpdaterToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.helpOnLineToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // checkUpdatesToolStripMenuItem
            // 
            this.checkUpdatesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("checkUpdatesToolStripMenuItem.Image")));
            this.checkUpdatesToolStripMenuItem.Name = "checkUpdatesToolStripMenuItem";
            this.checkUpdatesToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.checkUpdatesToolStripMenuItem.Text = "Check Updates";
            this.checkUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkUpdatesToolStripMenuItem_Click);
            // 
            // enableDebugReportsToolStripMenuItem
            // 
            this.enableDebugReportsToolStripMenuItem.Image = Seal.Properties.Resources.IconSettings;
            this.enableDebugReportsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.enableDebugReportsToolStripMenuItem.Name = "enableDebugReportsToolStripMenuItem";
            this.enableDebugReportsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.enableDebugReportsToolStripMenuItem.Text = "Enable Debug Reports";
            this.enableDebugReportsToolStripMenuItem.Click += new System.EventHandler(this.enableDebugReportsToolStripMenuItem_Click);
            // 
            // disableDebugReportsToolStripMenuItem
            // 
            this.disableDebugReportsToolStripMenuItem.Image = Seal.Properties.Resources.IconSettings;
            this.disableDebugReportsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.disableDebugReportsToolStripMenuItem.Name = "disableDebugReportsToolStripMenuItem";
            this.disableDebugReportsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.disableDebugReportsToolStripMenuItem.Text = "Disable Debug Reports";
            this.disableDebugReportsToolStripMenuItem.Click += new System.EventHandler(this.disableDebugReportsToolStripMenuItem_Click);
            // 
            // enableUpdaterToolStripMenuItem
            // 
            this.enableUpdaterToolStripMenuItem.Image = Seal.Properties.Resources.IconSettings;
            this.enableUpdaterToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.enableUpdaterToolStripMenuItem.Name = "enableUpdaterToolStripMenuItem";
            this.enableUpdaterToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.enableUpdaterToolStripMenuItem.Text = "Enable Update Manager";
            this.enableUpdaterToolStripMenuItem.Click += new System.EventHandler(this.enableUpdaterToolStripMenuItem_Click);
            // 
            // disableUpdaterToolStripMenuItem
            // 
            this.disableUpdaterToolStripMenuItem.Image = Seal.Properties.Resources.IconSettings;
            this.disableUpdaterToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.disableUpdaterToolStripMenuItem.Name = "disableUpdaterToolStripMenuItem";
            this.disableUpdaterToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.disableUpdaterToolStripMenuItem.Text = "Disable Update Manager";
            this.disableUpdaterToolStripMenuItem.Click += new System.EventHandler(this.disableUpdaterToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpToolStripMenuItem.Image = Seal.Properties.Resources.IconHelp;
            this.helpToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Visible = false;
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // helpOnLineToolStripMenuItem
            // 
            this.helpOnLineToolStripMenuItem.Image = Seal.Properties.Resources.IconHelpOnLine;
            this.helpOnLineToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpOnLineToolStripMenuItem.Name = "helpOnLineToolStripMenuItem";
            this.helpOnLineToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.helpOnLineToolStripMenuItem.Text = "Help On-Line";
            this.helpOnLineToolStripMenuItem.Click += new System.EventHandler(this.helpOnLineToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("infoToolStripMenuItem.Image")));
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // statusMainStrip
            // 
            this.statusMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusMessage,
            this.toolStripProgressBarBackground});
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
            // imageListDataButtons
            // 
            this.imageListDataButtons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListDataButtons.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDataButtons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // backgroundWorkerUpdater
            // 
            this.backgroundWorkerUpdater.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerUpdater_DoWork);
            this.backgroundWorkerUpdater.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerUpdater_RunWorkerCompleted);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(32, 19);
            // 
            // changeCurrentKeyToolStripMenuItem
            // 
            this.changeCurrentKeyToolStripMenuItem.Name = "changeCurrentKeyToolStripMenuItem";
            this.changeCurrentKeyToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.changeCurrentKeyToolStripMenuItem.Text = "Change current Key...";
            this.changeCurrentKeyToolStripMenuItem.Click += new System.EventHandler(this.changeCurrentKeyToolStripMenuItem_Click_1);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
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
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.menuMainStrip.ResumeLayout(false);
            this.menuMainStrip.PerformLayout();
            this.statusMainStrip.ResumeLayout(false);
            this.statusMainStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
      
#endregion

#region Properties
        /// <summary>
        /// Top position of a child form
        /// </summary>
        public int ChildFormTop
      {
         // ClientRectangle always starts at 0, so with the designer menu height of 24 this returns
         // 24.
         get
         {
            // Child forms start just below the main menu strip.
            return (this.ClientRectangle.Top + menuMainStrip.Height);
         }
      }

      /// <summary>
      /// Left position of a child form
      /// </summary>
      public int ChildFormLeft
      {
          get
          {
              // A form's client rectangle starts at 0, so this is 0: child forms sit flush with
              // the left edge.
              return (this.ClientRectangle.Left);
          }
      }

      /// <summary>
      /// Width of a child form
      /// </summary>
      public int ChildFormWidth
      {
          // Read on each call, so the value follows later resizes of the main window.
          get
          {
              // With the designer client width of 1125, this gives 1121.
              return (ClientSize.Width - 4);
          }
      }

      /// <summary>
      /// Height of a child form
      /// </summary>
      public int ChildFormHeight
      {
          // Like the width, this is recomputed on each read, so a resize changes the result for
          // the next child form that is placed.
          get
          {
              // The client height minus both strips and a 4-pixel margin. With the designer sizes
              // (649 client, 24 menu, 22 status) this is 649 - 24 - 22 - 4 = 599.
              return (ClientSize.Height - menuMainStrip.Height - statusMainStrip.Height - 4);
          }
      }

     #endregion

#region Methods

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="args">parameters passed to the application. May contad a Seal project file name to load at starup</param>
      public MainForm(string[] args)
      {
         // Must run first, because every later line uses a control that it creates.
         InitializeComponent();
         // In an MDI container, child form menus merge into the form's MainMenuStrip. Pointing it
         // at a separate hidden strip keeps child menus out of menuMainStrip, which stays as the
         // only visible menu.
         this.MainMenuStrip = new MenuStrip();
         this.MainMenuStrip.Visible = false;

         //Init button icons
         imageListDataButtons.Images.Add("BACK", Seal.Properties.Resources.ImageButtonBack);
         // Each image also gets an index in order of addition (BACK is 0 and HELP is 13), so
         // inserting a new image in the middle shifts the index of every image after it.
         imageListDataButtons.Images.Add("NEXT", Seal.Properties.Resources.ImageButtonNext);
         imageListDataButtons.Images.Add("PREV", Seal.Properties.Resources.ImageButtonPrev);
         imageListDataButtons.Images.Add("OPEN", Seal.Properties.Resources.ImageButtonOpen);
         imageListDataButtons.Images.Add("FALSE", Seal.Properties.Resources.ImageButtonFalse);
         imageListDataButtons.Images.Add("TRUE", Seal.Properties.Resources.ImageButtonTrue);
         imageListDataButtons.Images.Add("OUT", Seal.Properties.Resources.ImageButtonOut);
         imageListDataButtons.Images.Add("IGNORE", Seal.Properties.Resources.ImageButtonIgnore);
         imageListDataButtons.Images.Add("CHECK", Seal.Properties.Resources.ImageButtonCheck);
         imageListDataButtons.Images.Add("MINUS", Seal.Properties.Resources.ImageButtonMinus);
         imageListDataButtons.Images.Add("PLUS", Seal.Properties.Resources.ImageButtonPlus);
         imageListDataButtons.Images.Add("ENABLE", Seal.Properties.Resources.ImageButtonEnable);
         imageListDataButtons.Images.Add("DISABLE", Seal.Properties.Resources.ImageButtonDisable);
         imageListDataButtons.Images.Add("HELP", Seal.Properties.Resources.ImageButtonHelp);
         // ButtonIcons must be assigned before the WindowManager is built. The string keys above
         // are the names the images are looked up by, so renaming one breaks any lookup that uses
         // the old key.
         WindowManager.ButtonIcons = imageListDataButtons;
         // Every menu handler and the closing handler reach the manager through this static
         // reference. It is assigned here, before the form can be shown or clicked.
         WorkspaceManager.Windows = new WindowManager(this);

         //Default current workspace
         WorkspaceManager.CurrentWorkspace = new WorkspaceManager(0);
         // Sets the first menu state while the default workspace has no project loaded.
         WorkspaceManager.Windows.UpdateMenuState();

         // Only the first argument is used, as a project path; any further arguments are ignored.
         if (args != null && args.Length > 0 && args[0] != null)
         {
            // This is the same entry point used by drag-drop with a file path and by File New with
            // null.
            WorkspaceManager.Windows.NewProject(args[0]);
         }
         // Titles are refreshed after the optional load, so they reflect a project opened from the
         // command line.
         WorkspaceManager.Windows.UpdateTitles();
         // Runs after the optional project load, so the status text is set last.
         WorkspaceManager.Windows.SetStatusMessage(Resources.StatusReady);

         // ShowDisclaimer is cleared before the question is asked, so the prompt appears once per
         // settings file. Both values are saved by Settings.Default.Save() in
         // MainForm_FormClosing. The dialog reads CurrentWorkspace.Title, so the workspace must be
         // created before this point.
         if (Settings.Default.ShowDisclaimer)
         {
            Settings.Default.ShowDisclaimer = false;
            //Ask permission to send anonymous data for error repport
            Settings.Default.IsDebugCollectorAllowed = (MessageBox.Show(Resources.AskDisclaimer,WorkspaceManager.CurrentWorkspace.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes);
         }

         // Exactly one item of each enable/disable pair is visible at a time, mirroring the stored
         // flag. The click handlers and the update worker keep the same rule.
         if (Settings.Default.IsDebugCollectorAllowed)
         {
            disableDebugReportsToolStripMenuItem.Visible = true;
            enableDebugReportsToolStripMenuItem.Visible = false;
         }
         else
         {
            disableDebugReportsToolStripMenuItem.Visible = false;
            enableDebugReportsToolStripMenuItem.Visible = true;
         }

         // The start-up check depends on the stored flag at launch only. Turning the manager on
         // later from the menu does not start a check until the next launch or a Check Updates
         // click.
         if (Settings.Default.IsUpdateManagerEnabled)
         {
            // Called without an argument, so backgroundWorkerUpdater_DoWork sees a null Argument
            // and runs its start-up branch.
            backgroundWorkerUpdater.RunWorkerAsync();
            // Visible items follow the stored flag, but the worker can still flip them back to the
            // Enable item if the check fails.
            disableUpdaterToolStripMenuItem.Visible = true;
            enableUpdaterToolStripMenuItem.Visible = false;
         }
         else
         {
            disableUpdaterToolStripMenuItem.Visible = false;
            enableUpdaterToolStripMenuItem.Visible = true;
         }
      }

      /// <summary>
      /// Set the message displayed in the status bar
      /// </summary>
      /// <param name="message">message to display</param>
      public void SetStatusMessage(string message)
      {
         // Only stores the text. It reaches the status bar the next time HideWorkProgress runs,
         // not immediately.
         _statusMessage = message;
      }

      /// <summary>
      /// Message displayed in the status bar
      /// </summary>
      private string _statusMessage = string.Empty;
      /// <summary>
      /// Display the progress bar to show a work is in progress
      /// </summary>
      /// <param name="message"></param>
      public void ShowWorkProgress(string message)
      {
          // The bar's Value is not reset here, so it shows the last value set until
          // UpdateWorkProgress is called.
          toolStripProgressBarBackground.Visible = true;
          // This text replaces the stored status message only on screen. _statusMessage is
          // untouched, and HideWorkProgress restores it.
          toolStripStatusMessage.Text = message;
          // Update() repaints at once, so the bar and message appear even while the caller keeps
          // the UI thread busy with the work itself.
          this.Update();
      }

      /// <summary>
      /// Update the work progress bar value
      /// </summary>
      /// <param name="progress">value between 1 and 100</param>
      public void UpdateWorkProgress(int progress)
      {
          // The bar keeps its default 0..100 range. A value outside it makes the Value setter
          // throw ArgumentOutOfRangeException.
          toolStripProgressBarBackground.Value = progress;
          // Repaints at once for the same reason as in ShowWorkProgress: the caller is usually
          // still busy on the UI thread.
          this.Update();
      }

      /// <summary>
      /// Update the work progress bar and message
      /// </summary>
      /// <param name="progress">value between 1 and 100</param>
      public void UpdateWorkProgress(int progress, string message)
      {
          // The same 0..100 rule applies. The value is set before the text, so an out-of-range
          // value throws before the message changes.
          toolStripProgressBarBackground.Value = progress;
          toolStripStatusMessage.Text = message;
          this.Update();
      }

      /// <summary>
      /// Hide the work progress bar
      /// </summary>
      public void HideWorkProgress()
      {
          // Hiding the bar does not reset its Value. The next ShowWorkProgress starts from the old
          // position until a progress update arrives.
          toolStripProgressBarBackground.Visible = false;
          // Restores the last message passed to SetStatusMessage, replacing the progress text.
          toolStripStatusMessage.Text = _statusMessage;
          this.Update();
      }

     /// <summary>
     /// Display/hide the form Design menu and  views 
     /// </summary>
     /// <param name="enable"></param>
      public void SetShowEditForm(bool enable)
      {
          // Only the enabled state is set here. Visibility is set separately by UpdateMenuState
          // from IsProjectVisible, so an item enabled here stays hidden while no project is
          // visible.
          showEditToolStripMenuItem.Enabled = enable;
      }

      /// <summary>
      /// Update menu state looking the current repository
      /// </summary>
     public void UpdateMenuState()
     {
         // Every flag is read fresh from the WindowManager on each call, and nothing here listens
         // for changes, so this must be called again whenever project or connection state changes.
         // Example: with a project open and no RTU connected, Save, Undo and Test Monitor are
         // shown, Test Monitor is disabled, and FW Update is hidden.
         fileSaveToolStripMenuItem.Enabled = WorkspaceManager.Windows.IsProjectVisible;
         fileSaveAsToolStripMenuItem.Enabled = WorkspaceManager.Windows.IsProjectVisible;
         undoToolStripMenuItem.Enabled = WorkspaceManager.Windows.IsProjectVisible;
         redoToolStripMenuItem.Enabled = WorkspaceManager.Windows.IsProjectVisible;
         // Test Monitor and Search Project from RTU become visible with an open project, but stay
         // disabled until a local RTU is connected.
         targetTestMonitorToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectVisible || WorkspaceManager.Windows.IsLocalRtuConnected;
         targetTestMonitorToolStripMenuItem.Enabled = WorkspaceManager.Windows.IsLocalRtuConnected;
         targetOpenProjectToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectVisible || WorkspaceManager.Windows.IsLocalRtuConnected;
         targetOpenProjectToolStripMenuItem.Enabled = WorkspaceManager.Windows.IsLocalRtuConnected;
         // Import RTU Setup is always hidden here, whatever the project state.
         targetImportSetupToolStripMenuItem.Visible = false; 
         // Depends only on the RTU connection, so this item can be shown even with no project
         // open.
         targetFirmwareUpdateToolStripMenuItem.Visible = WorkspaceManager.Windows.IsLocalRtuConnected;
         // The certificate and audio editor items keep their designer visibility; only their
         // enabled state follows these flags.
         generateCertificateToolStripMenuItem.Enabled = WorkspaceManager.Windows.IsCertificateManagerEnabled;
         openAudioEditorToolStripMenuItem.Enabled = WorkspaceManager.Windows.IsAudioEditorEnabled;
         // Hiding the Project menu hides Settings and the user items together. The user items also
         // have their own flag below, so they can be hidden inside a visible Project menu.
         projectToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectVisible;
         toolStripSeparator7.Visible = WorkspaceManager.Windows.IsProjectUsersVisible;
         userListToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectUsersVisible;
         userProfilesToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectUsersVisible;
         userGroupsToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectUsersVisible;
         // Generate (F5) has no enabled-state rule here, so it is usable whenever the Build menu
         // is shown.
         buildToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectBuildVisible;
         // F6 reaches its handler only while this item is enabled, because a disabled menu item
         // does not respond to its shortcut.
         generateAndSendToolStripMenuItem.Enabled = WorkspaceManager.Windows.IsLocalSetupEnabled;
         // Generate and Cloud Upload is not touched here, so it keeps the hidden state set by the
         // designer.
         generateAndFtpUploadToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectRtuFtpDownloadEnabled;
         // The folder command is shown when either FTP upload or FTP download is enabled. The
         // build-and-upload command shown just above is tied to the download flag only.
         createFtpFoldersToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectRtuFtpUploadEnabled || WorkspaceManager.Windows.IsProjectRtuFtpDownloadEnabled;
         // Both window items share the project flag. Edit Form's enabled state is set separately
         // through SetShowEditForm.
         showOutputLogsToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectVisible;
         showEditToolStripMenuItem.Visible = WorkspaceManager.Windows.IsProjectVisible;
     }

#endregion

#region Events
      /// <summary>
      /// File New event
      /// </summary>
      private void fileNew_Click(object sender, System.EventArgs e)
      {
          // A null path starts an empty project; the constructor and drag-drop pass a file path
          // instead.
          WorkspaceManager.Windows.NewProject(null);
      }

      /// <summary>
      /// Display the load project dialog
      /// </summary>
      private void fileLoad_Click(object sender, System.EventArgs e)
      {
          // Ctrl+L opens the dialog whatever the project state, since no rule here disables the
          // Load item.
          WorkspaceManager.Windows.ProjectLoadDialog();
      }

      /// <summary>
      /// Save the current project
      /// </summary>
      private void fileSave_Click(object sender, System.EventArgs e)
      {
          // Ctrl+S reaches this only while the item is enabled, which UpdateMenuState ties to
          // IsProjectVisible.
          WorkspaceManager.Windows.ProjectSave();
      }

      /// <summary>
      /// Save as the current project
      /// </summary>
      private void fileSaveAs_Click(object sender, System.EventArgs e)
      {
          // Same enabled rule as Save, and no shortcut key is assigned.
          WorkspaceManager.Windows.ProjectSaveAs();
      }

      /// <summary>
      /// Convert the current project
      /// </summary>
      private void fileConvertToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
          // Bound to the File menu item labeled "Import Project...".
          WorkspaceManager.Windows.ProjectConvertDialog();

      }

      /// <summary>
      /// Export Workspace
      /// </summary>
      private void workspaceExportToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Ctrl+W; the Import item below uses Ctrl+Alt+W.
          WorkspaceManager.Windows.ShowWorkspaceExportForm();
      }

      /// <summary>
      /// Import a workspace from a Zip file
      /// </summary>
      private void workspaceImportToolStripMenuItem_Click(object sender, EventArgs e)
      {
          WorkspaceManager.Windows.ShowWorkspaceImportForm();
      }

      /// <summary>
      /// Quit event
      /// </summary>
      private void quit_Click(object sender, System.EventArgs e)
      {
          // Close raises FormClosing, so Quit and Ctrl+Q go through the same save and confirmation
          // steps as the window's close box.
          Close();
      }

      /// <summary>
      /// Undo changes on the current object being edited
      /// </summary>
      private void undoToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
          // Ctrl+Z; enabled only while a project is visible.
          WorkspaceManager.Windows.UndoContext();
      }

      /// <summary>
      /// Redo undone changes on the current object being edited
      /// </summary>
      private void redoToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
          // Ctrl+Y; it has the same enabled rule as Undo.
          WorkspaceManager.Windows.RedoContext();
      }

      /// <summary>
      /// Display the settings dialog
      /// </summary>
      private void settings_Click(object sender, System.EventArgs e)
      {
          // Settings is the one Project menu item that is not hidden by the users flag.
          WorkspaceManager.Windows.ShowSettingsForm();
      }

      /// <summary>
      /// Display the Repository Users form
      /// </summary>
      private void userListToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Ctrl+Shift+U; shown only while IsProjectUsersVisible is true.
          WorkspaceManager.Windows.ShowUserListForm();
      }

      /// <summary>
      /// Display the Repository User Profiles form
      /// </summary>
      private void userProfilesToolStripMenuItem_Click(object sender, EventArgs e)
      {
          WorkspaceManager.Windows.ShowUserProfileListForm();
      }

      /// <summary>
      /// Display the Repository User profile groups form
      /// </summary>
      private void userGroupsToolStripMenuItem_Click(object sender, EventArgs e)
      {
          WorkspaceManager.Windows.ShowUserGroupListForm();
      }

      /// <summary>
      /// Generate all files for the current project
      /// </summary>
      private void generateToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // F5.
          WorkspaceManager.Windows.ProjectBuildAll();
      }

      /// <summary>
      /// Generate all files for the current project and send it to the RTU
      /// </summary>
      private void generateAndSendToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // F6.
          WorkspaceManager.Windows.ProjectBuildAndSend();
      }

      private void generateAndCloudUploadToolStripMenuItem_Click(object sender, EventArgs e)
      {
      }

      private void createFtpFoldersToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // The item is shown when either FTP flag is set, so this can run when only upload is
          // enabled.
          WorkspaceManager.Windows.ProjectCreateRemoteFtpFolders();
      }

  
      /// <summary>
      /// Generate all files for the current project and ftp upload it to a remote shared folder
      /// </summary>
      private void generateAndFtpUploadToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Shift+Alt+F6; the item is visible only when IsProjectRtuFtpDownloadEnabled is true.
          WorkspaceManager.Windows.ProjectBuildAndFtpUpload();
      }

      /// <summary>
      /// Display the connection dialog
      /// </summary>
      private void connectToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // F4. The change-key handler at the end of this class opens the same form before it
          // touches the serial link.
          WorkspaceManager.Windows.ShowConnectionForm();
      }

      /// <summary>
      /// Execute test for the current project in the RTU
      /// </summary>
      private void targetTestMonitorToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // F12; enabled only while a local RTU is connected.
         WorkspaceManager.Windows.ShowMonitorForm();
      }

      /// <summary>
      /// Import the RTU setup
      /// </summary>
      private void targetImportSetupToolStripMenuItem_Click(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Load a Seal project from the RTU
      /// </summary>
      private void targetOpenProjectToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Visible with a project or a connection, but enabled only while a local RTU is
          // connected.
          WorkspaceManager.Windows.ProjectLoadTargetRtu();
      }

      /// <summary>
      /// Update the RTU Firmware 
      /// </summary>
      private void rtuFirmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Reachable only while the item is visible, which requires a connected local RTU.
          WorkspaceManager.Windows.FirmwareUpdateDialog(false);
      }

      /// <summary>
      /// Convert a phonebook CSV file to a JSON phonebook file
      /// </summary>
      private void phonebookConvertToolStripMenuItem_Click(object sender, EventArgs e)
      {
          WorkspaceManager.Windows.PhonebookConvertDialog();
      }

      /// <summary>
      /// Generate Certificate
      /// </summary>
      private void generateCertificateToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Enabled only while IsCertificateManagerEnabled is true.
          WorkspaceManager.Windows.CertificateManagerDialog();
      }

      /// <summary>
      /// Reset the audio package to default
      /// </summary>
      private void resetAudioPackageToDefaultToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // The three audio package items are hidden by the designer, and UpdateMenuState does not
         // change their visibility.
         WorkspaceManager.Windows.AudioResetDialog();
      }

      /// <summary>
      /// Import an audio package
      /// </summary>
      private void importAudioPackageToolStripMenuItem_Click(object sender, EventArgs e)
      {
         WorkspaceManager.Windows.AudioImportDialog();
      }

      /// <summary>
      /// Export to an audio package
      /// </summary>
      private void exportAudioPackageToolStripMenuItem_Click(object sender, EventArgs e)
      {
         WorkspaceManager.Windows.AudioExportDialog();
      }
     
      /// <summary>
      /// Convert the audio messages to PCM
      /// </summary>
      private void convertAudioMessagesToPCMToolStripMenuItem_Click(object sender, EventArgs e)
      {
          WorkspaceManager.Windows.AudioConvertDialog();
      }

      /// <summary>
      /// Open the audio editor window
      /// </summary>
      private void openAudioEditorToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Enabled only while IsAudioEditorEnabled is true.
          WorkspaceManager.Windows.ShowAudioEditorForm();
      }
      
      /// <summary>
      /// Display the build output window
      /// </summary>
      private void showOutputLogsToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Opens the output panel with no build result attached.
          WorkspaceManager.Windows.ShowOutputPanelForm(BuildOutputOption.None, BuildResult.Nothing);
      }

      /// <summary>
      /// Display the logs window
      /// </summary>
      private void showLogsToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Unlike Build Output and Edit Form, the Logs item has no visibility rule here.
          WorkspaceManager.Windows.ShowLogPanelForm();
      }

      /// <summary>
      /// Display the edit window
      /// </summary>
      private void showEditToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // The Edit Form item is enabled or disabled through SetShowEditForm and shown only with
          // a visible project.
          WorkspaceManager.Windows.ShowEditForm();
      }

      /// <summary>
      /// Display the about window
      /// </summary>
      private void infoToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
          // Bound to About > Info.
          WorkspaceManager.Windows.ShowAboutForm();
      }

      /// <summary>
      /// Open the Seal help document
      /// </summary>
      private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
         // The two help handlers differ only in the flag they set before calling ShowHelp. This
         // one forces the flag off; the on-line handler forces it on.
         if (Settings.Default.IsHelpOnLineEnabled)
         {
            // The change lives in Settings.Default and is persisted by the Save call in
            // MainForm_FormClosing, so it also affects later help requests.
            Settings.Default.IsHelpOnLineEnabled = false;
         }
          WorkspaceManager.ShowHelp(this, null);
      }

      /// <summary>
      /// Open the Seal help document
      /// </summary>
      private void helpOnLineToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
         if (!Settings.Default.IsHelpOnLineEnabled)
         {
            // Persisted the same way as the flag cleared by the offline help handler.
            Settings.Default.IsHelpOnLineEnabled = true;
         }
         WorkspaceManager.ShowHelp(this, null);
      }

      /// <summary>
      /// Check the current version against the official one
      /// </summary>
      private void checkUpdatesToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
          // RunWorkerAsync throws InvalidOperationException while the worker is still running, for
          // example during the start-up check. A busy worker therefore gets a message instead of a
          // second run.
          if (!backgroundWorkerUpdater.IsBusy)
         {
            // The boxed true reaches DoWork as e.Argument, and the else branch there casts it back
            // to bool.
            backgroundWorkerUpdater.RunWorkerAsync(true);
         }
         else
         {
            // Shown only when a check is already in progress; no second check is queued.
            MessageBox.Show(Resources.ApplicationUpdateError, Resources.ApplicationUpdateTitle);
         }
      }

      private void enableDebugReportsToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // The guard leaves the setting and the menu items unchanged when reports are already
         // allowed. The other three toggle handlers follow the same pattern.
         if (!Settings.Default.IsDebugCollectorAllowed)
         {
            Settings.Default.IsDebugCollectorAllowed = true;
            disableDebugReportsToolStripMenuItem.Visible = true;
            enableDebugReportsToolStripMenuItem.Visible = false;
         }
      }

      /// <summary>
      /// The mirror of the enable handler: it clears the flag and shows the Enable item again.
      /// </summary>
      private void disableDebugReportsToolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (Settings.Default.IsDebugCollectorAllowed)
         {
            Settings.Default.IsDebugCollectorAllowed = false;
            disableDebugReportsToolStripMenuItem.Visible = false;
            enableDebugReportsToolStripMenuItem.Visible = true;
         }
      }

      /// <summary>
      /// Enabling only stores the flag and swaps the items. No version check starts until the next
      /// launch or a Check Updates click.
      /// </summary>
      private void enableUpdaterToolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (!Settings.Default.IsUpdateManagerEnabled)
         {
            Settings.Default.IsUpdateManagerEnabled = true;
            disableUpdaterToolStripMenuItem.Visible = true;
            enableUpdaterToolStripMenuItem.Visible = false;
         }
      }

      private void disableUpdaterToolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (Settings.Default.IsUpdateManagerEnabled)
         {
            // A check that is already running is not cancelled. If that check fails, its completed
            // handler writes these same values again.
            Settings.Default.IsUpdateManagerEnabled = false;
            disableUpdaterToolStripMenuItem.Visible = false;
            enableUpdaterToolStripMenuItem.Visible = true;
         }
      }

      /// <summary>
      /// Manage the drag over
      /// </summary>
      private void MainForm_DragEnter(object sender, DragEventArgs e)
      {
          // Any file drop is accepted here; the .seal filter is applied only in MainForm_DragDrop.
          if (e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop))
              e.Effect = DragDropEffects.Copy;
          else
              e.Effect = DragDropEffects.None;
      }

      /// <summary>
      /// Open a dropped existing Seal file
      /// </summary>
      private void MainForm_DragDrop(object sender, DragEventArgs e)
      {
          // For FileDrop data, the returned object is an array of full file paths.
          string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
          // Exactly one file is accepted. The extension test is case-sensitive, so "x.SEAL" is
          // ignored, and so are multi-file drops.
          if (files.Length == 1 && files[0] != null && Path.GetExtension(files[0]) == ".seal")
          {
              // Opens the dropped file through the same call used for a command-line project path.
              WorkspaceManager.Windows.NewProject(files[0]);
          }
      }

      /// <summary>
      /// Operations before closing the application
      /// </summary>
      private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
      {
         // Settings are saved before the exit confirmation, so they are persisted even when
         // closing is cancelled. Settings changed after this point, in the same closing, are not
         // saved by this call.
         Settings.Default.Save();

         // When the user declines to exit, nothing is saved or removed. Audio data is saved, and
         // temporary workspace files removed, only when the exit goes ahead.
         if (!WorkspaceManager.Windows.ProjectConfirmExit())
         {
            // Cancelling keeps the form open with all windows as they were. The settings file has
            // already been written above.
            e.Cancel = true;
         }
         else
         {
            //save the audio data
            if (WorkspaceManager.Audio != null)
            {
               // Audio is saved before the workspace's temporary files are removed.
               WorkspaceManager.Audio.Save();
            }

            //Remove temporary files
            if (WorkspaceManager.CurrentWorkspace != null)
            {
               // This is the last closing step. Once the handler returns without cancelling, the
               // form closes.
               WorkspaceManager.CurrentWorkspace.Remove();
            }
         }
      }

      /// <summary>
      /// Check the SW version online.
      /// </summary>
      private void backgroundWorkerUpdater_DoWork(object sender, DoWorkEventArgs e)
      {
          // Runs on the worker thread. A null argument means the start-up run from the
          // constructor, which calls RunWorkerAsync() with no argument and checks with false. The
          // menu command always passes true.
          if (e.Argument == null)
          {
              // The start-up run checks with false, while the menu path below passes its argument
              // through.
              if (!WorkspaceManager.Windows.CheckSoftwareVersioneOnline(false))
              {
                  // A failed check is reported through the result; the completed handler, on the
                  // UI thread, turns the update manager off and swaps the enable/disable menu
                  // items, just as the disable command does. The setting is only persisted by the
                  // Settings.Default.Save() call on closing.
                  e.Result = true;
              }
          }
          else
          {
              // Only the menu command supplies an argument, and it is always true, so the cast
              // succeeds.
              if (!WorkspaceManager.Windows.CheckSoftwareVersioneOnline((bool)e.Argument))
              {
                  // A successful check leaves e.Result null, which the completed handler treats as
                  // nothing to change.
                  e.Result = true;
              }
          }

      }

      /// <summary>
      /// Apply the outcome of the version check on the UI thread.
      /// </summary>
      private void backgroundWorkerUpdater_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
          // An exception thrown in DoWork arrives as e.Error, and a successful check leaves Result
          // null; in both cases the setting stays on. Only a failed check, reported as Result
          // true, disables the update manager.
          if (e.Error == null && !e.Cancelled && e.Result is bool && (bool)e.Result)
          {
              // This runs on the UI thread, so the menu items can be changed directly. The flag is
              // written only to Settings.Default and persisted on close.
              Settings.Default.IsUpdateManagerEnabled = false;
              disableUpdaterToolStripMenuItem.Visible = false;
              enableUpdaterToolStripMenuItem.Visible = true;
          }
      }

      private void unitTestBatchBuildToolStripMenuItem_Click(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Bound to Target &gt; "Change current Key...".
      /// </summary>
      private void changeCurrentKeyToolStripMenuItem_Click_1(object sender, EventArgs e)
      {
         // The key change is attempted only if the connection form leaves a device connected. The
         // connection is opened, used and closed within this handler.
         WorkspaceManager.Windows.ShowConnectionForm();
         if(WorkspaceManager.SerialComm.IsDeviceConnected)
         {
             // The connection is opened only after the connected check passes, so no serial
             // traffic happens when the form closes without a device.
             WorkspaceManager.SerialComm.OpenConnection(true);
             WorkspaceManager.SerialComm.changeCurrentAesKey();
             WorkspaceManager.SerialComm.CloseConnection();
             
         }
         

      }

#endregion
    }

}
