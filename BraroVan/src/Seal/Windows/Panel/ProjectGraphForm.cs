/*
 * Hosts one bound ProjectDocument: a graph viewer, an element outliner tree that supplies blocks
 * by drag and drop, a graph explorer tree mirroring the graph, and a toolbar of project commands.
 * Undo and redo keep two lists of ProjectUndoContext snapshots, and each undo or redo rebuilds a
 * fresh ProjectDocument from a snapshot and passes it to BindToDocument, which removes the old
 * one. Builds go through buildProject, which saves, archives the outputs under a new build GUID,
 * then sends over the serial link or uploads by FTP. Analytics payloads are queued on the UI
 * thread and posted by a background worker.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Net;
using System.Text;

using Seal.Workspace;
using Seal.Elements;
using Seal.Elements.Block;
using Seal.Elements.Device;

using Seal.GraphModel;
using Seal.GraphViewer;
using Seal.Document;

using Seal.Properties;
using Seal.Logger;
using ICSharpCode.SharpZipLib.BZip2;
using System.Net.Sockets;
using Seal.GraphModel.Link;

#pragma warning disable 1591
namespace Seal.Windows.Panel
{
    public partial class ProjectGraphForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Initial capacity of both history lists and the trim threshold. After each Add, a count
        /// of 50 or more drops the oldest entry, so at most 49 undo entries remain: 49 entries, add
        /// one to make 50, RemoveAt(0) leaves 49.
        /// </summary>
        int MAX_COMMAND_STACK_SIZE = 50;

        /// <summary>
        /// Null until the first BindToDocument and again after FormClosed; most public methods
        /// check it first.
        /// </summary>
        private ProjectDocument _document = null;
        public ProjectDocument Document { get { return _document; } }

        /// <summary>
        /// Undo history with the oldest snapshot at index 0 and the newest at the end; both lists
        /// are set to null in FormClosed.
        /// </summary>
        private List<ProjectUndoContext> _undoStack;
        /// <summary>
        /// Redo history, filled only by UndoContext and emptied whenever a new snapshot is saved.
        /// </summary>
        private List<ProjectUndoContext> _redoStack;
        /// <summary>
        /// Snapshot the current document was last rebuilt from by undo or redo; null while the
        /// document holds edits not yet captured. UndoContext and RedoContext use it to know what
        /// the screen state is when moving it onto the other list.
        /// </summary>
        private ProjectUndoContext _lastContext;
        /// <summary>
        /// Pending snapshot taken before a drag; it is either committed to the undo list or
        /// removed, and at most one is held at a time.
        /// </summary>
        private ProjectUndoContext _temporaryContext;
        /// <summary>
        /// Filled by buildProject on the UI thread and drained by backgroundWorkerAnalytics_DoWork
        /// on the worker thread; set to null when the form closes.
        /// </summary>
        private Queue<string> _analyticsMessageQueue = new Queue<string>();

        public bool IsDocked = true;

        /// <summary>
        /// Sets up the history lists, connects the viewer to its scroll panel and events, and loads
        /// the icon lists whose order the tree handlers depend on.
        /// </summary>
        public ProjectGraphForm()
        {
            // initialize form
            InitializeComponent();

            // build stack
            _undoStack = new List<ProjectUndoContext>(MAX_COMMAND_STACK_SIZE);
            _redoStack = new List<ProjectUndoContext>(MAX_COMMAND_STACK_SIZE);

            // inject into viewer
            viewerGraphControlPanel.SetScrollPanel(viewerGraphScollControl);
            // Both viewer events end in updateGraphExplorerLayout, so any layout or selection
            // change rebuilds the explorer tree.
            viewerGraphControlPanel.LayoutUpdateEvent += new ViewerGraphLayoutUpdateEventHandler(graph_LayoutUpdateEvent);
            viewerGraphControlPanel.SelectUpdateEvent += new ViewerGraphSelectUpdateEventHandler(graph_SelectUpdateEvent);

            // initialize icons in treeviews
            imageListTreeView.Images.Add(global::Seal.Properties.Resources.IconGraph);
            imageListTreeView.Images.Add(global::Seal.Properties.Resources.IconFolderClose);
            imageListTreeView.Images.Add(global::Seal.Properties.Resources.IconFolderOpen);
            imageListTreeView.Images.Add(global::Seal.Properties.Resources.IconElement);
            imageListTreeView.Images.Add(global::Seal.Properties.Resources.IconElementSelected);
            imageListTreeView.Images.Add(global::Seal.Properties.Resources.IconNode);

            // Order fixes the outliner indices: 0 closed folder, 1 open folder, 2 element, 3
            // disabled element, 4 node; the outliner expand and collapse handlers assign 1 and 0.
            imageListTreeViewOutliner.Images.Add(global::Seal.Properties.Resources.IconFolderClose);
            imageListTreeViewOutliner.Images.Add(global::Seal.Properties.Resources.IconFolderOpen);
            imageListTreeViewOutliner.Images.Add(global::Seal.Properties.Resources.IconElementAdd);
            imageListTreeViewOutliner.Images.Add(global::Seal.Properties.Resources.IconElementDisabled);
            imageListTreeViewOutliner.Images.Add(global::Seal.Properties.Resources.IconNode);

            // Icons for majors
            imageListShelf.Images.Add("SYS", global::Seal.Properties.Resources.IconShelfSys);
            imageListShelf.Images.Add("HVAC", global::Seal.Properties.Resources.IconShelfHvac);
            imageListShelf.Images.Add("AIN1", global::Seal.Properties.Resources.IconShelfAin);
            imageListShelf.Images.Add("AIN2", global::Seal.Properties.Resources.IconShelfAin);
            imageListShelf.Images.Add("DIN1", global::Seal.Properties.Resources.IconShelfDin);
            imageListShelf.Images.Add("DIN2", global::Seal.Properties.Resources.IconShelfDin);
            imageListShelf.Images.Add("DIN3", global::Seal.Properties.Resources.IconShelfDin);
            imageListShelf.Images.Add("DIN4", global::Seal.Properties.Resources.IconShelfDin);
            imageListShelf.Images.Add("DOUT1", global::Seal.Properties.Resources.IconShelfDout);
            imageListShelf.Images.Add("DOUT2", global::Seal.Properties.Resources.IconShelfDout);
            imageListShelf.Images.Add("LOG", global::Seal.Properties.Resources.IconShelfLog);
            imageListShelf.Images.Add("RADIO", global::Seal.Properties.Resources.IconShelfRadio);
            imageListShelf.Images.Add("COM", global::Seal.Properties.Resources.IconShelfXVar);
            imageListShelf.Images.Add("APP", global::Seal.Properties.Resources.IconShelfApplication);
            imageListShelf.Images.Add("AIN",  global::Seal.Properties.Resources.IconShelfAinGroup);
            imageListShelf.Images.Add("DIN",  global::Seal.Properties.Resources.IconShelfDinGroup);
            imageListShelf.Images.Add("DOUT",  global::Seal.Properties.Resources.IconShelfDoutGroup);
        }

        /// <summary>
        /// Replaces any pending snapshot with one of the current document state; with no document
        /// nothing happens and the old pending snapshot is kept.
        /// </summary>
        public void SetTemporaryContext(string msg)
        {
            if (_document != null)
            {
                // An uncommitted earlier snapshot is not in any list, so it is removed here before
                // being replaced.
                if (_temporaryContext != null) _temporaryContext.Remove();
                _temporaryContext = _document.GetUndoContext(msg);
            }
        }

        /// <summary>
        /// Drops the pending snapshot without recording history, used when a drag ends without a
        /// copy.
        /// </summary>
        public void ClearTemporaryContext()
        {
            if (_temporaryContext != null)
            {
                _temporaryContext.Remove();
                _temporaryContext = null;
            }
        }

        /// <summary>
        /// Commits the pending snapshot as the newest undo entry, with the same side effects as
        /// SaveContext: modified flag set, redo emptied, oldest entry trimmed.
        /// </summary>
        public void SaveTemporaryContext()
        {
            if (_document != null && _temporaryContext != null)
            {
                // Set before the list check, so the document is flagged modified even if the lists
                // were already released.
                _document.IsModified = true;
                // save context
                if (_undoStack != null && _redoStack != null)
                {
                    _undoStack.Add(_temporaryContext);
                    // The committed snapshot now belongs to the undo list, so the next
                    // SetTemporaryContext must not remove it.
                    _temporaryContext = null;
                    _lastContext = null;

                    // clear redo
                    if (_redoStack.Count > 0) _redoStack.Clear();
                    if (_undoStack.Count >= MAX_COMMAND_STACK_SIZE)
                    {
                        _undoStack.RemoveAt(0);
                    }
                }
            }
        }

        /// <summary>
        /// Captures the document's current state under the given label as a new undo entry and
        /// marks the document modified.
        /// </summary>
        public void SaveContext(string msg)
        {
            if (_document != null)
            {
                _document.IsModified = true;
                // save context
                if (_undoStack != null && _redoStack != null)
                {
                    ProjectUndoContext ctx = _document.GetUndoContext(msg);
                    _undoStack.Add(ctx);
                    // A fresh snapshot means the screen no longer matches any restored context, so
                    // the next undo must capture the current state again.
                    _lastContext = null;

                    // clear redo
                    if (_redoStack.Count > 0) _redoStack.Clear();
                    if (_undoStack.Count >= MAX_COMMAND_STACK_SIZE)
                    {
                        _undoStack.RemoveAt(0);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the newest undo entry, asking first when it is flagged for confirmation.
        /// Example with undo [A, B] and no last context: ctx is B, a snapshot C of the current
        /// state goes to redo, B becomes the last context and the document is rebuilt from B.
        /// Undoing again takes A, pushes B to redo, leaving redo [C, B].
        /// </summary>
        public void UndoContext()
        {
            if (_document != null && _undoStack != null && _redoStack != null && _undoStack.Count > 0)
            {
                bool doIt = true;
                ProjectUndoContext ctx = _undoStack[_undoStack.Count - 1];
                // A No answer leaves both lists and the document unchanged.
                if ((ctx.IsToConfirmUndo))
                {
                    doIt = MessageBox.Show(String.Format(Seal.Properties.Resources.FormatUndoAsk, ctx.ConfirmLabel), _document.ProjectName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                }

                if (doIt)
                {
                    // create redo context with the same label
                    if (_lastContext == null)
                    {
                        // Only needed on the first undo after edits, because those edits exist
                        // only in the live document; the new entry is labelled with the formatted
                        // undo prompt text.
                        ProjectUndoContext newctx = _document.GetUndoContext(String.Format(Seal.Properties.Resources.FormatUndoAsk, ctx.ConfirmLabel));
                        _redoStack.Add(newctx);
                        _lastContext = ctx;
                    }
                    else
                    {
                        // After an earlier undo or redo, the screen state is exactly the last
                        // context, so it moves to redo instead of taking a new snapshot.
                        _redoStack.Add(_lastContext);
                        _lastContext = ctx;
                    }
                    _undoStack.RemoveAt(_undoStack.Count - 1);

                    //recreate document
                    BindToDocument(new ProjectDocument(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper,_document.DetachHeader(), _lastContext));
                }
            }
        }

        /// <summary>
        /// Moves the newest redo entry back onto the screen. Continuing the undo example with undo
        /// [A], redo [C, B] and last A: A returns to the undo list, B is popped from redo and
        /// becomes the last context, and the document is rebuilt from B.
        /// </summary>
        public void RedoContext()
        {
            if (_document != null && _undoStack != null && _redoStack != null && _redoStack.Count > 0)
            {
                bool doIt = true;
                // Confirmation depends on the flag of the context currently shown, not of the
                // entry being restored.
                if (_lastContext != null && (_lastContext.IsToConfirmRedo))
                {
                    doIt = MessageBox.Show(String.Format(Seal.Properties.Resources.FormatRedoAsk, _lastContext.ConfirmLabel), _document.ProjectName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                }

                if (doIt)
                {
                    if (_lastContext != null)
                    {
                        _undoStack.Add(_lastContext);
                    }
                    _lastContext = _redoStack[_redoStack.Count - 1];
                    _redoStack.RemoveAt(_redoStack.Count - 1);

                    //recreate document
                    BindToDocument(new ProjectDocument(WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper, _document.DetachHeader(), _lastContext));
                }
            }
        }

        /// <summary>
        /// Empties both histories; any pending temporary snapshot is left as it is.
        /// </summary>
        public void ResetContext()
        {
            if (_undoStack != null && _undoStack.Count > 0) _undoStack.Clear();
            if (_redoStack != null && _redoStack.Count > 0) _redoStack.Clear();
            _lastContext = null;
        }

        /// <summary>
        /// Makes doc the form's document: the previous one is removed, the viewer is sized and
        /// bound to its graphs, and the outliner and shelf toolbar are rebuilt. A null doc is
        /// ignored.
        /// </summary>
        public void BindToDocument(ProjectDocument doc)
        {
            if (doc != null)
            {

                // Close Document File and all Tabs
                if (_document != null)
                {
                    // Rebinding the same instance returns early, since removing it first would
                    // tear down the document about to be used.
                    if (doc == _document) return;
                    _document.Remove();
                }

                _document = doc;

                // Bind viewer
                viewerGraphControlPanel.Size = new Size(_document.Settings.Width, _document.Settings.Height);
                viewerGraphControlPanel.BindToGraph(_document.Graphs);
                // Compared after BindToGraph, so a viewer that ended up a different size than
                // requested has its real size written back into the settings, with a warning to
                // the user.
                if (_document.Settings.Width != viewerGraphControlPanel.Width || _document.Settings.Height != viewerGraphControlPanel.Height)
                {
                    _document.Settings.Width = viewerGraphControlPanel.Width;
                    _document.Settings.Height = viewerGraphControlPanel.Height;
                    MessageBox.Show(Seal.Properties.Resources.DocumentResizeWarning, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Data is initialized before the outliner and shelf are populated from it.
                _document.InitializeData();
                _document.PopulateOutlinerTreeView(treeViewElementOutliner);
                _document.PopulateShelfToolbar(toolStripProjectShelf,imageListShelf);

                // Update titles
                WorkspaceManager.Windows.UpdateTitles();
                WorkspaceManager.Windows.HideWorkProgress();
            }
        }

        /// <summary>
        /// Re-applies the document's stored width and height to the viewer, for example after the
        /// settings change.
        /// </summary>
        public void UpdatePanelSize()
        {
            if (_document != null)
            {
                 // Bind viewer
                viewerGraphControlPanel.Size = new Size(_document.Settings.Width, _document.Settings.Height);
            }
        }

        /// <summary>
        /// Syncs toolbar visibility, enabled state and labels with the workspace flags. Labels are
        /// read from _document.AdminSettings, so a document must be bound before this runs.
        /// </summary>
        public void UpdateMenuState()
        {
            //Project/Users
            toolStripSeparator5.Visible = WorkspaceManager.Windows.IsProjectUsersVisible;
            toolStripButtonUsers.Visible = WorkspaceManager.Windows.IsProjectUsersVisible;
            toolStripButtonUserProfiles.Visible = WorkspaceManager.Windows.IsProjectUsersVisible;
            toolStripButtonUserGroups.Visible = WorkspaceManager.Windows.IsProjectUsersVisible;

            //Project/RTC
            toolStripButtonRtc.Visible = WorkspaceManager.Windows.IsProjectRtcVisible;

            //Project/GPS
            toolStripButtonGps.Visible = WorkspaceManager.Windows.IsProjectGpsVisible;
            if (WorkspaceManager.Windows.IsProjectGpsVisible)
            {
                toolStripButtonGps.Text = _document.AdminSettings.Gps.Data.Label;
                toolStripButtonGps.ToolTipText = _document.AdminSettings.Gps.Data.ShortDescription;
            }
            else
            {
                // Hidden buttons get null text and tooltip instead of the settings labels.
                toolStripButtonGps.Text = null;
                toolStripButtonGps.ToolTipText = null;
            }

            //Project/GSM
            toolStripButtonGsm.Visible = WorkspaceManager.Windows.IsProjectGsmVisible;
            if (WorkspaceManager.Windows.IsProjectGsmVisible)
            {
                toolStripButtonGsm.Text = _document.AdminSettings.Gsm.Data.Label;
                toolStripButtonGsm.ToolTipText = _document.AdminSettings.Gsm.Data.ShortDescription;
            }
            else
            {
                toolStripButtonGsm.Text = null;
                toolStripButtonGsm.ToolTipText = null;
            }

            //Project/Net
            toolStripButtonEth.Visible = WorkspaceManager.Windows.IsProjectNetVisible;
            if (WorkspaceManager.Windows.IsProjectNetVisible)
            {
                toolStripButtonEth.Text = _document.AdminSettings.Net.Data.Label;
                toolStripButtonEth.ToolTipText = _document.AdminSettings.Net.Data.ShortDescription;
            }
            else
            {
                toolStripButtonEth.Text = null;
                toolStripButtonEth.ToolTipText = null;
            }

            //Project/RTC
            toolStripButtonRtc.Text = _document.AdminSettings.Rtc.Data.Label;
            toolStripButtonRtc.ToolTipText = _document.AdminSettings.Rtc.Data.ShortDescription;

            //Project/Cloud
            toolStripButtonCloud.Visible = WorkspaceManager.Windows.IsProjectCloudVisible;
            toolStripButtonCloud.Enabled = WorkspaceManager.Windows.IsProjectCloudEnabled;
            toolStripButtonCloud.Text = _document.AdminSettings.Cloud.Data.Label;
            toolStripButtonCloud.ToolTipText = _document.AdminSettings.Cloud.Data.ShortDescription;

            //Build & Send
            toolStripButtonGenerateSend.Enabled = WorkspaceManager.Windows.IsLocalSetupEnabled;
            toolStripButtonTest.Enabled = WorkspaceManager.Windows.IsLocalSetupEnabled;

            //MQTT gateway
            toolStripButtonMqttGateway.Visible = WorkspaceManager.Windows.IsProjectMqttGatewayVisible;
            toolStripButtonMqttGateway.Enabled = WorkspaceManager.Windows.IsProjectMqttGatewayEnabled;

            //Modbus gateway
            toolStripButtonModbusGateway.Visible = WorkspaceManager.Windows.IsProjectModbusGatewayVisible;
        }

        /// <summary>
        /// Subset of UpdateMenuState for when only the target changes; it touches just the two
        /// local-setup buttons.
        /// </summary>
        public void UpdateTargetState()
        {
            //Build & Send
            toolStripButtonGenerateSend.Enabled = WorkspaceManager.Windows.IsLocalSetupEnabled;
            toolStripButtonTest.Enabled = WorkspaceManager.Windows.IsLocalSetupEnabled;
        }

        /// <summary>
        /// Runs only when the document has a target with OPTION_AUDIO set.
        /// </summary>
        public void UpdateAudioMessages()
        {
            if (_document != null && _document.Target != null && _document.Target.OPTION_AUDIO)
            {
                _document.UpdateAudioMessages();
            }
        }

        /// <summary>
        /// Nodes without a viewer control are skipped.
        /// </summary>
        public void SelectGraphNode(GraphNode node)
        {
            if (node != null && node.ViewerControl != null)
            {
                viewerGraphControlPanel.SelectElement(node.ViewerControl, false);
            }
        }

        public void ShowEditForm()
        {
            viewerGraphControlPanel.ShowEditForm();
        }

        /// <summary>
        /// Returns whether closing may go on. Cancel returns false, No returns true without saving,
        /// and Yes saves and returns true, or false if the save dialog is cancelled.
        /// </summary>
        public bool ConfirmExit()
        {
            if (_document != null && _document.IsModified)
            {
                DialogResult res = MessageBox.Show(Seal.Properties.Resources.SaveChangesAsk, _document.ProjectName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (res == DialogResult.Yes)
                {
                    //save
                    if (_document.IsNew || _document.SourceFilePath == null)
                    {
                        if (!saveProjectDocumentDialog()) return false;
                    }
                    else
                    {
                        // saveProjectDocument shows its own errors and returns nothing, so this
                        // branch returns true however the write ends.
                        saveProjectDocument();
                    }
                    return true;
                }
                else
                {
                    return res != DialogResult.Cancel;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds and archives only; nothing is sent or uploaded.
        /// </summary>
        public void BuildAll()
        {
            if (_document != null)
            {
                buildProject(BuildOutputOption.None);
            }
        }

        /// <summary>
        /// When no device is connected the connection form is offered, and the build runs only if a
        /// device is connected after that form returns.
        /// </summary>
        public void BuildAndSend()
        {
            if (_document != null)
            {
                if (!WorkspaceManager.SerialComm.IsDeviceConnected) WorkspaceManager.Windows.ShowConnectionForm();
                if (WorkspaceManager.SerialComm.IsDeviceConnected)
                {
                    buildProject(BuildOutputOption.LocalCommSend);
                }
            }
        }

        /// <summary>
        /// The FTP step inside buildProject also requires IsFtpClientDownloadEnabled.
        /// </summary>
        public void BuildAndFtpUpload()
        {
            if (_document != null)
            {
                buildProject(BuildOutputOption.RemoteFtpUpload);
            }
        }

        public void SaveAs()
        {
            if (_document != null)
            {
                saveProjectDocumentDialog();
            }
        }

        public void Save()
        {
            if (_document != null)
            {
                // New or pathless documents are saved through the dialog and the direct save is
                // skipped.
                if (_document.IsNew || _document.SourceFilePath == null)
                {
                    saveProjectDocumentDialog();
                    return;
                }
            }
            saveProjectDocument();
        }

        /// <summary>
        /// Creates the remote folders named by the RTU FTP flags, with create set so an existing
        /// folder is announced. When upload is enabled the download folder is tried only after the
        /// upload folder exists or was created.
        /// </summary>
        public void CreateRemoteFtpFolders()
        {
            if(_document != null)
            {
                if (_document.IsRtuFtpUploadEnabled)
                {
                    if (createUploadFtpDirectory(true))
                    {
                        if (_document.IsRtuFtpDownloadEnabled)
                        {
                            createDownloadFTPDirectory(true);
                        }
                    }
                }
                else if (_document.IsRtuFtpDownloadEnabled)
                {
                    createDownloadFTPDirectory(true);
                }
            } 
        }
        /// <summary>
        /// Gated by the FTP client upload flag rather than the RTU flag used by
        /// CreateRemoteFtpFolders.
        /// </summary>
        public void CreateRemoteUploadFtpFolder(bool create)
        {
            if (_document != null && _document.IsFtpClientUploadEnabled)
            {
                createUploadFtpDirectory(create);
            }
        }

        public void CreateRemoteDownloadFtpFolder(bool create)
        {
            if (_document != null && _document.IsFtpClientDownloadEnabled)
            {
                createDownloadFTPDirectory(create);
            }
        }

        /// <summary>
        /// Uploads srcdir/filename to the download repository; null arguments or no document make
        /// it do nothing.
        /// </summary>
        public void UploadFileToDownloadFTP(string srcdir,string filename)
        {
            uploadToDownloadFTP(srcdir, filename);
        }

        /// <summary>
        /// Unlike ConfirmExit, asks even when nothing changed and returns true only on Yes; No and
        /// Cancel both return false. The save dialog result is not checked, so a cancelled dialog
        /// still returns true.
        /// </summary>
        public bool exitProjectDocument()
        {
            if (MessageBox.Show(Seal.Properties.Resources.SaveChangesAsk, _document.ProjectName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                //save
                if (_document.IsNew || _document.SourceFilePath == null)
                {
                    saveProjectDocumentDialog();
                }
                else
                {
                    saveProjectDocument();
                }
                return true;
            }
            return false;
        }

        #region Tools
        /// <summary>
        /// Copies the existing project file to the backup path, overwriting any earlier backup,
        /// then writes the document to its source path. Both steps share the outer catch, so a
        /// failed backup copy skips the write and only a message is shown.
        /// </summary>
        private void saveProjectDocument()
        {
            //backup
            try
            {
                if (File.Exists(_document.SourceFilePath))
                {
                    if (!Directory.Exists(WorkspaceManager.DefaultBackupPath))
                    {
                        try
                        {
                            Directory.CreateDirectory(WorkspaceManager.DefaultBackupPath);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    File.Copy(_document.SourceFilePath, WorkspaceManager.GetBackupFilePath(_document.ProjectName), true);
                }

                _document.SaveXML(_document.SourceFilePath, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Asks for a target path, starting from the last project directory with the project name
        /// filled in; only OK saves. FilterIndex is 1-based, so 2 preselects the .seal filter.
        /// Exceptions from SaveXML are not caught here.
        /// </summary>
        private bool saveProjectDocumentDialog()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = WorkspaceManager.LastProjectDirectoryPath;
            dialog.FileName = _document.ProjectName;
            dialog.Filter = "All files (*.*)|*.*|SeAL files (*.seal)|*.seal";
            dialog.FilterIndex = 2;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _document.SaveXML(dialog.FileName, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds under a new build GUID, then on success or warning saves, archives the outputs
        /// and, if the user accepts, sends them over the serial link or by FTP and queues
        /// analytics. An Error result shows the output panel and archives nothing.
        /// </summary>
        private void buildProject(BuildOutputOption option)
        {
            if (_document.IsNew || _document.SourceFilePath == null)
            {
                // Cancelling the save dialog for a new document aborts the build before anything
                // is generated.
                if (!saveProjectDocumentDialog()) return;
            }
           
            Guid buildGUID = WorkspaceManager.SearchNextBuildGUID();
            GABuildHit analyticsHit = new GABuildHit();

            //Build and copy to directory archive
            BuildResult result = _document.Build(buildGUID, analyticsHit);
            if (result == BuildResult.Error)
            {
                MessageBox.Show(Seal.Properties.Resources.BuildError, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WorkspaceManager.Windows.ShowOutputPanelForm(Seal.Document.BuildOutputOption.None, result);
            }
            else
            {
                // Stays OK unless the debug output dialog is shown and returns something else,
                // which skips sending, uploading and analytics.
                DialogResult dialogResult = DialogResult.OK;
                string archivedir = WorkspaceManager.GetBuildArchiveDirectoryPath(buildGUID); 

                saveProjectDocument();
                copyBuildOutputsToArchive(archivedir);

                if (result == BuildResult.Ok) MessageBox.Show(Seal.Properties.Resources.BuildComplete, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // A warning shows the output panel without asking, so sending still goes ahead;
                // the debug dialog is only shown when there is no warning.
                if (result == BuildResult.Warning)
                {
                    MessageBox.Show(Seal.Properties.Resources.BuildWarning, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    WorkspaceManager.Windows.ShowOutputPanelForm(Seal.Document.BuildOutputOption.None, result);
                }
                else if (_document.Settings.IsBuildDebug) dialogResult = WorkspaceManager.Windows.ShowOutputPanelDialog(option, result);

                if(dialogResult == DialogResult.OK)
                {
                    if (option == BuildOutputOption.LocalCommSend)
                    {
                        bool erasefs = false;
                        // The erase question is asked only when the whole document is published
                        // and the selected target has the data-logger option; otherwise erasefs
                        // stays false.
                        if (_document.Settings.PublishOption.Document == ProjectBuildDocumentType.All && WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper != null && WorkspaceManager.CurrentWorkspace.SelectedTargetWrapper.OPTION_DATA_LOG) erasefs = MessageBox.Show(Seal.Properties.Resources.AskEraseDataLogger, _document.ProjectName, MessageBoxButtons.YesNo) == DialogResult.Yes;
                        WorkspaceManager.SerialComm.StartConfigUpload(erasefs);
                    }

                    else if (option == BuildOutputOption.RemoteFtpUpload && _document.IsFtpClientDownloadEnabled)
                    {
                        // Called with create false so an existing folder is not announced; its
                        // result is ignored and the uploads are attempted anyway.
                        createDownloadFTPDirectory(false);
                        if (_document.Settings.PublishOption.Document == ProjectBuildDocumentType.All || _document.Settings.PublishOption.Document == ProjectBuildDocumentType.Config)
                        {
                            // Files are taken from the archive folder, so the uploaded names are
                            // the tag names the archive copy used.
                            uploadToDownloadFTP(archivedir, WorkspaceManager.FWUPDT_TAG_FILENAME);
                        }

                        if (_document.Settings.PublishOption.Document == ProjectBuildDocumentType.All || _document.Settings.PublishOption.Document == ProjectBuildDocumentType.Program)
                        {
                            uploadToDownloadFTP(archivedir, WorkspaceManager.SETUP_TAG_FILENAME);
                        }
                    }

                    // Analytics run only when both the allowed and enabled settings are true.
                    if (_analyticsMessageQueue != null && analyticsHit != null && Settings.Default.IsDebugCollectorAllowed && Settings.Default.IsDebugCollectorEnabled)
                    {
                        if (WorkspaceManager.SerialComm.IsDeviceConnected)
                        {
                            analyticsHit.DeviceIMEI = WorkspaceManager.SerialComm.Device.IMEI_ID;
                            analyticsHit.DeviceMAC = WorkspaceManager.SerialComm.Device.MAC_ID;
                        }

                        string payload = analyticsHit.GetPayload();
                        if (payload != null)
                        {
                            _analyticsMessageQueue.Enqueue(payload);
                        }
                        if (_analyticsMessageQueue.Count > 0 && !backgroundWorkerAnalytics.IsBusy)
                        {
                            // A running worker is not restarted; the new entry waits in the queue
                            // for its loop or for a later start.
                            backgroundWorkerAnalytics.RunWorkerAsync(true);
                        }
                    }
                }
            }
            // Reached on every path after the hit is created, including the Error path.
            if (analyticsHit != null)
            {
                analyticsHit.Remove();
                analyticsHit = null;
            }
        }

        /// <summary>
        /// Copies the build outputs into the per-build archive folder: the project as XML, the
        /// output file under one or both tag names depending on the publish option, and the debug
        /// file when present. A folder that already exists is reported as a GUID collision but is
        /// still used, and its files are overwritten.
        /// </summary>
        private void copyBuildOutputsToArchive(string archivedir)
        {
            if (!Directory.Exists(archivedir))
            {
                try
                {
                    Directory.CreateDirectory(archivedir);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, archivedir, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(Seal.Properties.Resources.BuildGuidCollision, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // If the folder could not be created the XML copy is skipped, while the file copies
            // below fail one by one with their own messages.
            if (Directory.Exists(archivedir))
            {
                //Save seal file
                _document.SaveXML(Path.Combine(archivedir, WorkspaceManager.ARCHIVE_SEAL_FILENAME), false) ;
            }

            if (File.Exists(_document.OutputFilePath))
            {
                // The same output file is copied under the config tag name for All or Config and
                // under the setup tag name for All or Program.
                if (_document.Settings.PublishOption.Document == ProjectBuildDocumentType.All || _document.Settings.PublishOption.Document == ProjectBuildDocumentType.Config)
                {
                    string destpath = Path.Combine(archivedir, WorkspaceManager.FWUPDT_TAG_FILENAME);
                    try
                    {
                        File.Copy(_document.OutputFilePath, destpath, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, destpath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (_document.Settings.PublishOption.Document == ProjectBuildDocumentType.All || _document.Settings.PublishOption.Document == ProjectBuildDocumentType.Program)
                {
                    string destpath = Path.Combine(archivedir, WorkspaceManager.SETUP_TAG_FILENAME);
                    try
                    {
                        File.Copy(_document.OutputFilePath, destpath, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }

            if (File.Exists(_document.DebugFilePath))
            {
                string destpath = Path.Combine(archivedir, WorkspaceManager.ARCHIVE_DEBUG_FILENAME);
                try
                {
                    File.Copy(_document.DebugFilePath, destpath, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, destpath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Rebuilds the explorer from scratch on each call, so expansion state is not kept.
        /// BeginUpdate and EndUpdate suppress redraw during the rebuild, and ExpandAll afterwards
        /// raises AfterExpand, which switches folder icons to open.
        /// </summary>
        private void updateGraphExplorerLayout()
        {
            treeViewGraphExplorer.BeginUpdate();
            treeViewGraphExplorer.Nodes.Clear();
            TreeNode node = _document.Graphs.GetExplorerTreeNode();
            if (node != null) treeViewGraphExplorer.Nodes.Add(node);
            treeViewGraphExplorer.Sort();
            treeViewGraphExplorer.EndUpdate();
            treeViewGraphExplorer.ExpandAll();
        }

        /// <summary>
        /// Sends an FTP directory listing to url and treats an OpeningData reply as proof that the
        /// directory exists. Any exception, including the server rejecting an unknown path, is
        /// swallowed and gives false. With create set, an existing folder is reported to the user.
        /// </summary>
        private bool checkFtpDirectory(string url,bool create)
        {
            bool result = false;
            WorkspaceManager.Windows.ShowWorkProgress(Seal.Properties.Resources.FtpWaitRequest);
            WorkspaceManager.Windows.UpdateWorkProgress(0);

            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                if (_document.IsFtpClientAuthEnabled)
                {
                    request.Credentials = new NetworkCredential(_document.FtpClientAuthUser, _document.FtpClientAuthPass);
                }

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                if (response.StatusCode == FtpStatusCode.OpeningData)
                {
                    if (create)
                    {
                        MessageBox.Show(String.Format("Remote Directory Already Exists\n{0}", url), _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    result = true;
                }
                response.Close();
            }
            catch (Exception)
            {
            }

            WorkspaceManager.Windows.HideWorkProgress();
            return result;
        }

        /// <summary>
        /// Creates the upload repository folder unless the check finds it, returning true when it
        /// already exists or the server replies PathnameCreated. The create flag only controls the
        /// already-exists message; the MakeDirectory request is sent whenever the check fails.
        /// Errors are logged and shown.
        /// </summary>
        private bool createUploadFtpDirectory(bool create)
        {
            bool result = false;
            string url = _document.GetFtpUploadRepositoryUrl(null);

            if (checkFtpDirectory(url , create))
            {
                // checkFtpDirectory has already hidden its own progress display, so returning here
                // leaves nothing open.
                return true;
            }

            WorkspaceManager.Windows.ShowWorkProgress(Seal.Properties.Resources.FtpWaitRequest);
            WorkspaceManager.Windows.UpdateWorkProgress(0);

            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                if (_document.IsFtpClientAuthEnabled)
                {
                    request.Credentials = new NetworkCredential(_document.FtpClientAuthUser, _document.FtpClientAuthPass);
                }

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                if (response.StatusCode == FtpStatusCode.PathnameCreated)
                {
                    MessageBox.Show(String.Format("{0}\n{1}", response.StatusCode , url), _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Message.AddItem(LogLevel.Error , LogFacility.Communication , ex.Message);
                MessageBox.Show(ex.Message, url, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            WorkspaceManager.Windows.HideWorkProgress();
            return result;
        }

        /// <summary>
        /// Same flow as createUploadFtpDirectory, against the download repository URL.
        /// </summary>
        private bool createDownloadFTPDirectory(bool create)
        {
            bool result = false;
            string url = _document.GetFtpDownloadRepositoryUrl(null);

            if (checkFtpDirectory(url, create))
            {
                return true;
            }

            WorkspaceManager.Windows.ShowWorkProgress(Seal.Properties.Resources.FtpWaitRequest);
            WorkspaceManager.Windows.UpdateWorkProgress(0);

            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                if (_document.IsFtpClientAuthEnabled)
                {
                    request.Credentials = new NetworkCredential(_document.FtpClientAuthUser, _document.FtpClientAuthPass);
                }

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                if (response.StatusCode == FtpStatusCode.PathnameCreated)
                {
                    MessageBox.Show(String.Format("{0}\n{1}", response.StatusCode , url), _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Communication, ex.Message);
                MessageBox.Show(ex.Message, url, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            WorkspaceManager.Windows.HideWorkProgress();
            return result;
        }

        /// <summary>
        /// Streams srcdir/filename to the download repository with an FTP STOR in binary mode, with
        /// passive mode taken from the document and no proxy. A success message appears only when
        /// the final response was received.
        /// </summary>
        private void uploadToDownloadFTP(string srcdir , string filename)
        {
            if (_document != null && srcdir!=null && filename!=null)
            {
                int status = 0;
                string url = null;
                string result = null;
                string filepath = Path.Combine(srcdir, filename); 
                
                url = _document.GetFtpDownloadRepositoryUrl(filename);
                WorkspaceManager.Windows.ShowWorkProgress(Seal.Properties.Resources.FtpWaitRequest);
                WorkspaceManager.Windows.UpdateWorkProgress(0);

                try
                {
                    FileInfo file = new FileInfo(filepath);
                    var request = (FtpWebRequest)WebRequest.Create(url);
                    if (_document.IsFtpClientAuthEnabled)
                    {
                        request.Credentials = new NetworkCredential(_document.FtpClientAuthUser, _document.FtpClientAuthPass);
                    }
                    request.Proxy = null;
                    request.UseBinary = true;
                    request.UsePassive = _document.IsFtpClientPassiveModeEnabled;
                    request.KeepAlive = true;
                    request.Method = "STOR";

                    var reqStream = request.GetRequestStream();
                    var fileStream = file.OpenRead();
                    
                    // Progress is computed before the current chunk is counted. For a 5000-byte
                    // file the chunks are 2048, 2048 and 904 and the shown values are 0, 40 and
                    // 81. An empty file never enters the loop, so its zero length is never a
                    // divisor.
                    int buffLength = 2048;
                    byte[] buff = new byte[buffLength];
                    int l = fileStream.Read(buff, 0, buffLength);
                    long nb = 0;
                    try
                    {
                        WorkspaceManager.Windows.ShowWorkProgress(Seal.Properties.Resources.FtpUpload + " " + url);
                        while (l != 0)
                        {
                            WorkspaceManager.Windows.UpdateWorkProgress((int)(nb*100/file.Length));

                            nb += l;
                            reqStream.Write(buff, 0, l);
                            l = fileStream.Read(buff, 0, buffLength);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(String.Format("{0}\n{1}", url , ex.Message), _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    fileStream.Close();
                    reqStream.Close();

                    WorkspaceManager.Windows.ShowWorkProgress(Seal.Properties.Resources.FtpWaitResponse);
                    var response = (FtpWebResponse)request.GetResponse();

                    // Set only after GetResponse returns; any exception before that leaves 0 and
                    // no success message.
                    status = 1;
                    result = response.StatusDescription;
                    response.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("{0}\n{1}", url , ex.Message), filename, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                WorkspaceManager.Windows.HideWorkProgress();
                if (status == 1)
                {
                    if (result!=null)
                    {
                        MessageBox.Show(String.Format("{0}\n{1} {2}", url, Seal.Properties.Resources.FtpUploadCompleted, result), _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(String.Format("{0}\n{1}", url,Seal.Properties.Resources.FtpUploadCompleted), _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread: logs the payload, then POSTs it form-encoded as ASCII to the
        /// configured URL. Returns true only when a response was read; failures go to the console
        /// only, and the caller ignores the result.
        /// </summary>
        private bool postToGoogleAnalytics(string payload)
        {
            bool result = false;
            if (Settings.Default.GoogleAnalyticsURL != null && payload != null)
            {

                LogHelper.Message.AddItem(LogLevel.Info, LogFacility.Analytics, payload); 
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Settings.Default.GoogleAnalyticsURL);

                byte[] bytesPayload = Encoding.ASCII.GetBytes(payload);
                httpWebRequest.Method = "POST";
                httpWebRequest.UserAgent = "SeAL Http Client";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.ContentLength = bytesPayload.Length;
                Console.WriteLine(payload);

                try
                {
                    using (Stream stream = httpWebRequest.GetRequestStream()) { stream.Write(bytesPayload, 0, bytesPayload.Length); }

                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    string responsePayload = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    Console.WriteLine(httpResponse.StatusCode.ToString());
                    Console.WriteLine(responsePayload);

                    result = true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            return result;
        }
        #endregion

        #region Graph events
        /// <summary>
        /// Selection changes rebuild the whole explorer tree.
        /// </summary>
        void graph_SelectUpdateEvent(object sender, EventArgs e)
        {
            updateGraphExplorerLayout();
        }

        /// <summary>
        /// Layout changes rebuild the whole explorer tree too.
        /// </summary>
        void graph_LayoutUpdateEvent(object sender, EventArgs e)
        {
            updateGraphExplorerLayout();
        }
        #endregion

        #region EventHandlers

        #region Toolstrip
        private void toolStripButtonNewProject_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.NewProject(null);
        }

        private void toolStripButtonLoadProject_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ProjectLoadDialog();
        }

        private void toolStripButtonUsers_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowUserListForm();
        }

        private void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            UndoContext();
        }

        private void toolStripButtonRedo_Click(object sender, EventArgs e)
        {
            RedoContext();
        }

        private void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowMonitorForm();
        }

        private void toolStripButtonUserProfiles_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowUserProfileListForm();
        }

        private void toolStripButtonUserGroups_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowUserGroupListForm();
        }

        /// <summary>
        /// The edit-form buttons call straight into _document, so they rely on a bound document.
        /// </summary>
        private void toolStripButtonGps_Click(object sender, EventArgs e)
        {
            _document.ShowGpsEditForm();
        }

        private void toolStripButtonGsm_Click(object sender, EventArgs e)
        {
            _document.ShowGsmEditForm();
        }

        private void toolStripButtonEth_Click(object sender, EventArgs e)
        {
            _document.ShowEthEditForm();
        }

        private void toolStripButtonRtc_Click(object sender, EventArgs e)
        {
            _document.ShowRtcEditForm();
        }

        private void toolStripButtonMqttGateway_Click(object sender, EventArgs e)
        {
            _document.ShowMqttGatewayForm();
        }

        private void toolStripButtonModbusGateway_Click(object sender, EventArgs e)
        {
            _document.ShowModbusGatewayForm();
        }

        private void toolStripButtonCloud_Click(object sender, EventArgs e)
        {
            _document.ShowCloudEditForm();
        }

        private void toolStripButtonConnect_Click(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.ShowConnectionForm();
        }

        private void toolStripButtonGenerateSend_Click(object sender, EventArgs e)
        {
            BuildAndSend();
        }

        private void toolStripButtonSaveProject_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void toolStripHelp_Click(object sender, EventArgs e)
        {
            WorkspaceManager.ShowHelp(this, "1006");
        }

        #endregion
        #region Explorers events
        /// <summary>
        /// Nodes with a Tag stand for graph nodes; folder nodes have none and are ignored. Ctrl
        /// alone toggles the node in the viewer's selection; with Ctrl+Shift, or with no modifier,
        /// the node is activated instead.
        /// </summary>
        private void treeViewGraphExplorer_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            if (e.Node != null)
            {
                if (e.Node.Tag != null)
                {
                    GraphNode node = (GraphNode)e.Node.Tag;
                    if (node != null)
                    {
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            viewerGraphControlPanel.ToggleElementSelection(node.ViewerControl, true);
                        }
                        else
                        {
                            viewerGraphControlPanel.ActivateElement(node.ViewerControl, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only untagged folder nodes with an image index above 0 switch to the open icon, so the
        /// graph root keeps its index 0 icon.
        /// </summary>
        private void treeViewGraphExplorer_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag == null && e.Node.SelectedImageIndex > 0)
            {
                e.Node.SelectedImageIndex = 2;
                e.Node.ImageIndex = 2;
            }
        }

        /// <summary>
        /// Mirror of the expand handler, back to the closed-folder icon.
        /// </summary>
        private void treeViewGraphExplorer_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag == null && e.Node.SelectedImageIndex > 0)
            {
                e.Node.SelectedImageIndex = 1;
                e.Node.ImageIndex = 1;
            }
        }

        /// <summary>
        /// Dragging an enabled block takes a snapshot first, so undo after a drop returns to the
        /// state before the drop. DoDragDrop blocks until the drag ends; a Copy result commits the
        /// snapshot and any other result discards it.
        /// </summary>
        private void treeViewElementOutliner_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeNode node = (TreeNode)e.Item;
                if (node.Tag != null)
                {
                    BlockElement block = (BlockElement)node.Tag;
                    if (block.IsIstantiationEnabled)
                    {
                        WorkspaceManager.Windows.SetTemporaryContext(null);
                        if (DoDragDrop(block, DragDropEffects.Copy) == DragDropEffects.Copy)
                        {
                            WorkspaceManager.Windows.SaveTemporaryContext();
                        }
                        else
                        {
                            WorkspaceManager.Windows.ClearTemporaryContext();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Outliner folders switch to open icon index 1; tagged block nodes keep their own icons.
        /// </summary>
        private void treeViewElementOutliner_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag == null)
            {
                e.Node.SelectedImageIndex = 1;
                e.Node.ImageIndex = 1;
            }
        }

        private void treeViewElementOutliner_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag == null)
            {
                e.Node.SelectedImageIndex = 0;
                e.Node.ImageIndex = 0;
            }
        }

        /// <summary>
        /// Disabled blocks cannot be selected; untagged folder nodes are always selectable.
        /// </summary>
        private void treeViewElementOutliner_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node != null && e.Node.Tag != null)
            {
                if (!((BlockElement)e.Node.Tag).IsIstantiationEnabled)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion
        #region Form events

        /// <summary>
        /// Hidden unless the form is maximized (see the Resize handler); clicking it restores
        /// normal size.
        /// </summary>
        private void buttonMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }

        private void ProjectGraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void ProjectGraphForm_Resize(object sender, EventArgs e)
        {
            buttonMinimize.Visible = this.WindowState == FormWindowState.Maximized;
        }

        /// <summary>
        /// Keyboard shortcuts for the viewer: Delete removes the selection, arrow keys move it 10
        /// pixels, Ctrl+A selects every graph element. KeyPreview lets the form see these keys
        /// before its child controls do.
        /// </summary>
        private void ProjectGraphForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    viewerGraphControlPanel.RemoveSelection();
                    break;
                case Keys.Down:
                    viewerGraphControlPanel.MoveSelection(0, 10);
                    break;
                case Keys.Left:
                    viewerGraphControlPanel.MoveSelection(-10, 0);
                    break;
                case Keys.Right:
                    viewerGraphControlPanel.MoveSelection(10, 0);
                    break;
                case Keys.Up:
                    viewerGraphControlPanel.MoveSelection(0, -10);
                    break;
                case Keys.A:
                    if (e.Control)
                    {
                        _document.Graphs.SelectAll();
                    }
                    break;
            }
        }

        private void ProjectGraphForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Empty for the moment
        }

        /// <summary>
        /// Tears down after close: clears both trees, removes the document and releases the queue
        /// and history lists. Null-checking members then treat the form as unbound.
        /// </summary>
        private void ProjectGraphForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Hide();
            treeViewElementOutliner.Nodes.Clear();
            treeViewGraphExplorer.Nodes.Clear();
            viewerGraphScollControl.SuspendLayout();

            if (_analyticsMessageQueue != null)
            {
                _analyticsMessageQueue.Clear();
                _analyticsMessageQueue = null;
            }

            if (_document != null)
            {
                _document.Remove();
                _document = null;
            }

            if (_undoStack != null)
            {
                _undoStack.Clear();
                _undoStack = null;
            }

            if (_redoStack != null)
            {
                _redoStack.Clear();
                _redoStack = null;
            }

            _lastContext = null;
        }

        /// <summary>
        /// Toolbar state is synced once the form is first shown.
        /// </summary>
        private void ProjectGraphForm_Shown(object sender, EventArgs e)
        {
            WorkspaceManager.Windows.UpdateMenuState();
        }
        #endregion
        /// <summary>
        /// Runs on a worker thread and posts queued payloads one at a time until the queue is
        /// empty. Each payload is dequeued before its post, so a failed post is not retried.
        /// </summary>
        private void backgroundWorkerAnalytics_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_analyticsMessageQueue != null)
            {
                while (_analyticsMessageQueue.Count > 0)
                {
                    postToGoogleAnalytics(_analyticsMessageQueue.Dequeue());
                }
            }
        }


        #endregion
    }
}
