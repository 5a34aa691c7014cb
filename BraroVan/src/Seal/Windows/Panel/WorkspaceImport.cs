/*
 * Lets the user pick a workspace archive, extracts it on a background worker into
 * WorkspaceManager.DefaultTemporaryPath, and lists each extracted project folder with a status.
 * The status comes from comparing the folder's project document date with the copy under
 * DefaultBuildPath. A second worker copies the files of each project whose status box is ticked
 * into the build path, writes DONE or SKIPPED back into its row, then deletes the temporary
 * folder. Selection fills the grid and the row Tags, and Start hands those rows to the copy.
 * updateForm locks and unlocks the controls around each run, and the form will not close while
 * either worker is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Seal;
using Seal.Workspace;
using ICSharpCode.SharpZipLib.Zip;
using System.Diagnostics;
using System.IO;

namespace Seal.Windows.Panel
{
    /// <summary>
    /// Dialog that extracts a workspace archive to the temporary path and lists each project with
    /// its state against the build path. It then copies the projects whose state the user ticked.
    /// </summary>
    public class WorkspaceImport : Form
    {
        /// <summary>
        /// The counters feed the status texts. _done and _skipped are only incremented by
        /// ProcessWorker_DoWork.
        /// </summary>
        int _total;
        int _skipped;
        int _done;
        /// <summary>
        /// Set once a file has been chosen and extraction started. Start refuses to run while it is
        /// false.
        /// </summary>
        bool _selected;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ProgressBar Progress;
        private System.Windows.Forms.Label labelZipPath;
        private System.Windows.Forms.Button buttonSelect;
        /// <summary>
        /// Worker does the extraction and ProcessWorker does the copy; these are the two workers
        /// that FormClosing checks.
        /// </summary>
        private System.ComponentModel.BackgroundWorker Worker;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Each Import box governs one Tag code in ProcessWorker_DoWork: ImportNew 1, ImportNewer
        /// 2, ImportOlder 3, ImportIdentical 4. InitializeComponent ticks only ImportNew and
        /// ImportNewer.
        /// </summary>
        private System.Windows.Forms.CheckBox ImportOlder;
        private System.Windows.Forms.CheckBox ImportNewer;
        private System.Windows.Forms.CheckBox ImportIdentical;
        private System.Windows.Forms.CheckBox ImportNew;
        private System.ComponentModel.BackgroundWorker ProcessWorker;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The columns are added in this order, so cell 0 is the build ID, cell 1 the timestamp and
        /// cell 2 the status; the code indexes cells by position.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTimestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLevel;

        public WorkspaceImport()
        {
            InitializeComponent();
        }

        #region Selection and exture

        void buttonSelect_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = WorkspaceManager.LastImportDirectoryPath;
            dlg.Filter = "All files (*.*)|*.*|SeAL Workspace (*.sealwks)|*.sealwks";
            dlg.ShowReadOnly = true;
            dlg.ReadOnlyChecked = true;
            // FilterIndex is 1-based, so 2 preselects the .sealwks filter rather than all files.
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;

            // Cancelling the dialog leaves the form, the grid and _selected as they were.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //unzip the workspace and show the different projects with status
                    _total = 0;
                    _skipped = 0;
                    _done = 0;
                    // Set before starting the worker. If the start throws, the catch clears it and
                    // unlocks the form.
                    _selected = true;
                    updateForm(false);
                    // The label doubles as the archive path, because Worker_DoWork reads it back.
                    labelZipPath.Text = dlg.FileName;
                    // RunWorkerAsync throws if Worker is still busy, which lands in the catch
                    // below and unlocks the form.
                    Worker.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    _selected = false;
                    updateForm(true);
                    MessageBox.Show(ex.Message, dlg.FileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. Worker_RunWorkerCompleted then treats every subfolder of
        /// DefaultTemporaryPath as one project.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            //unzip the project files
            WorkspaceManager.CurrentWorkspace.ExtractToTemporaryDirectory(labelZipPath.Text);
        }

        /// <summary>
        /// Runs on the UI thread once extraction ends, so it may update the grid directly.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clears rows from an earlier selection so the two listings never mix.
            dataGrid.Rows.Clear();
            // After a failed extraction the grid stays empty and Start is blocked, since _selected
            // is false.
            if (e.Error != null)
            {
                _selected = false;
                updateForm(true);
                MessageBox.Show(e.Error.Message, labelZipPath.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // GetDirectories returns only immediate subfolders, so loose files at the top of the
            // temporary path get no row.
            foreach (string folder in Directory.GetDirectories(WorkspaceManager.DefaultTemporaryPath))
            {
                int index = dataGrid.Rows.Add();

                DirectoryInfo dInfo = new DirectoryInfo(folder);
                // The folder name is the build ID and is looked up under DefaultBuildPath to find
                // the installed copy.
                DateTime source = WorkspaceManager.ReadProjectDocumentCreationDateTime(Path.Combine(folder, WorkspaceManager.ARCHIVE_SEAL_FILENAME));
                // Both dates are compared against DataHelper.EpochZeroDateTime below, which the
                // code treats as no usable date for that copy.
                DateTime destination = WorkspaceManager.ReadProjectDocumentCreationDateTime(Path.Combine(WorkspaceManager.DefaultBuildPath, dInfo.Name, WorkspaceManager.ARCHIVE_SEAL_FILENAME));

                dataGrid.Rows[index].Cells[0].Value = dInfo.Name; //id
                dataGrid.Rows[index].Cells[1].Value = source; //timestamp
                // Every listed folder counts toward _total, INVALID ones included.
                _total++;
                // An archive copy without a valid date is INVALID whatever the build copy holds.
                // It is tested first, so such a project never counts as NEW.
                if (source == DataHelper.EpochZeroDateTime)
                {
                    // These Tag codes are read by the switch in ProcessWorker_DoWork: 0 invalid, 1
                    // new, 2 newer, 3 older, 4 identical. Both places must change together.
                    dataGrid.Rows[index].Tag = 0; //Invalid
                    dataGrid.Rows[index].Cells[2].Value = "INVALID"; //status
                }
                else if (destination == DataHelper.EpochZeroDateTime)
                {
                    dataGrid.Rows[index].Tag = 1; //Doesnt exist
                    dataGrid.Rows[index].Cells[2].Value = "NEW FILE"; //status
                }
                else if (source > destination)
                {
                    dataGrid.Rows[index].Tag = 2; //Newer
                    dataGrid.Rows[index].Cells[2].Value = "NEWER"; //status
                }
                else if (source < destination)
                {
                    dataGrid.Rows[index].Tag = 3; //Older
                    dataGrid.Rows[index].Cells[2].Value = "OLDER"; //status
                }
                else
                {
                    dataGrid.Rows[index].Tag = 4; //Identical
                    dataGrid.Rows[index].Cells[2].Value = "IDENTICAL"; //status
                }
            }
            // Three extracted folders give the text "Found 3 projects total".
            updateForm(true, string.Format("Found {0} projects total", _total));
        }

        #endregion

        #region Project process

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // updateForm(true) also enables Start after a failed selection, so this flag is what
            // blocks a run then.
            if (_selected)
            {
                // The counters were zeroed by buttonSelect_Click; because a run needs a fresh
                // selection, each final summary covers one run.
                updateForm(false);
                // The rows are handed to the worker as its argument, each carrying its Tag code.
                List<DataGridViewRow> projects = new List<DataGridViewRow>();
                // Every row is queued, not just the highlighted one; the check boxes decide what
                // is copied.
                foreach (DataGridViewRow row in dataGrid.Rows)
                {
                    projects.Add(row);
                }
                ProcessWorker.RunWorkerAsync(projects);
                // Clearing the flag allows one run per selection, which matches
                // ProcessWorker_DoWork deleting the temporary folder at its end.
                _selected = false;
            }
            else MessageBox.Show("No valid file selected.");
        }

        private void updateForm(bool status, string label = "")
        {
            // An empty label picks the default text from status: "Done" when idle, "Running..."
            // when busy.
            labelStatus.Text = (label == "") ? ((status) ? "Done" : "Running...") : label;

            // A marquee bar animates without regard to Value; in Blocks style, Value 0 shows an
            // empty bar.
            Progress.Style = (status) ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            // True means idle, with every input enabled and the bar cleared. False means busy,
            // with inputs locked and a marquee shown.
            Progress.Value = (status) ? 0 : 100;

            buttonClose.Enabled = status;
            buttonSelect.Enabled = status;
            buttonStart.Enabled = status;

            ImportNew.Enabled = status;
            ImportNewer.Enabled = status;
            ImportOlder.Enabled = status;
            ImportIdentical.Enabled = status;
        }

        /// <summary>
        /// This also covers the title-bar close button, which updateForm does not disable.
        /// </summary>
        private void WorkspaceImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while either worker is running.
            e.Cancel = Worker.IsBusy || ProcessWorker.IsBusy;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// On error, rows handled before the exception keep their new status, and the temporary
        /// folder is left in place because DoWork exited before its delete step.
        /// </summary>
        private void ProcessWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) MessageBox.Show(e.Error.Message, "Import Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else MessageBox.Show("Import Process done.");
            // For example, "3 done, 1 skipped of 4 total".
            updateForm(true, string.Format("{0} done, {1} skipped of {2} total", _done, _skipped, _total));
        }

        /// <summary>
        /// folder is the build ID, used as the same relative name under the temporary and build
        /// paths. An exception from CopyTo ends ProcessWorker and surfaces as its Error.
        /// </summary>
        private string CopyTemporaryFolderFiles(string folder)
        {
            // Only files directly in the project folder are copied, and existing files at the
            // destination are overwritten.
            foreach (string file in Directory.GetFiles(Path.Combine(WorkspaceManager.DefaultTemporaryPath, folder)))
            {
                FileInfo fInfo = new FileInfo(file);
                // The destination is the same for each file of the project.
                string destination = Path.Combine(WorkspaceManager.DefaultBuildPath, folder);
                // The destination folder is only created when the project holds at least one file.
                if (!Directory.Exists(destination)) Directory.CreateDirectory(destination);
                fInfo.CopyTo(Path.Combine(destination, fInfo.Name), true);
            }
            // The return value becomes the row's status text.
            return "DONE";
        }

        /// <summary>
        /// Runs on the worker thread and walks the rows in grid order. Only after the loop ends is
        /// the whole temporary path deleted recursively, so no listing can be processed twice.
        /// </summary>
        private void ProcessWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the row list built by buttonStart_Click.
            List<DataGridViewRow> projects = (List<DataGridViewRow>)e.Argument;
            //Copy to the build path
            foreach (DataGridViewRow row in projects)
            {
                // A boxed int set by Worker_RunWorkerCompleted.
                int tag = (int)row.Tag;
                string status = "SKIPPED";
                // Cell 0 holds the folder name written by Worker_RunWorkerCompleted.
                string folder = row.Cells[0].Value.ToString();
                switch (tag)
                {
                    case 1: //new file
                        if (ImportNew.Checked) {status = CopyTemporaryFolderFiles(folder); _done++; }
                        else _skipped++;
                        break;
                    case 2: //Newer
                        if (ImportNewer.Checked) { status = CopyTemporaryFolderFiles(folder); _done++; }
                        else _skipped++;
                        break;
                    case 3: //Older
                        if (ImportOlder.Checked) { status = CopyTemporaryFolderFiles(folder); _done++; }
                        else _skipped++;
                        break;
                    case 4: //identical
                        if (ImportIdentical.Checked) { status = CopyTemporaryFolderFiles(folder); _done++; }
                        else _skipped++;
                        break;
                    // INVALID (0) and any unknown code are always skipped, whatever the check
                    // boxes say.
                    default:
                        _skipped++;
                        break;
                }
                // Invoke runs the cell update on the grid's UI thread and waits for it, since grid
                // cells must not be set from this worker thread.
                dataGrid.Invoke((MethodInvoker)delegate { row.Cells[2].Value = status; }); //status
            }
            //delete the temporary folder
            Directory.Delete(WorkspaceManager.DefaultTemporaryPath, true);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only
            // base.Dispose does the work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls, wires the select, start and close clicks, both workers'
        /// DoWork and RunWorkerCompleted events and FormClosing. Start begins disabled until the
        /// first updateForm(true).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspaceImport));
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.Progress = new System.Windows.Forms.ProgressBar();
            this.labelZipPath = new System.Windows.Forms.Label();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.Worker = new System.ComponentModel.BackgroundWorker();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.BuildID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTimestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonStart = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ImportNewer = new System.Windows.Forms.CheckBox();
            this.ImportIdentical = new System.Windows.Forms.CheckBox();
            this.ImportNew = new System.Windows.Forms.CheckBox();
            this.ImportOlder = new System.Windows.Forms.CheckBox();
            this.ProcessWorker = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(6, 341);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(38, 13);
            this.labelStatus.TabIndex = 185;
            this.labelStatus.Text = "Ready";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(597, 444);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 184;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Progress
            // 
            this.Progress.Location = new System.Drawing.Point(9, 357);
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(480, 23);
            this.Progress.TabIndex = 183;
            // 
            // labelZipPath
            // 
            this.labelZipPath.BackColor = System.Drawing.SystemColors.Window;
            this.labelZipPath.Location = new System.Drawing.Point(9, 31);
            this.labelZipPath.Name = "labelFileSelected";
            this.labelZipPath.Size = new System.Drawing.Size(537, 20);
            this.labelZipPath.TabIndex = 182;
            this.labelZipPath.Text = "No file selected";
            this.labelZipPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelect.Image")));
            this.buttonSelect.Location = new System.Drawing.Point(553, 30);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(29, 23);
            this.buttonSelect.TabIndex = 181;
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // Worker
            // 
            this.Worker.WorkerReportsProgress = true;
            this.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BuildID,
            this.ColumnTimestamp,
            this.ColumnLevel});
            this.dataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGrid.Location = new System.Drawing.Point(9, 146);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.Size = new System.Drawing.Size(573, 178);
            this.dataGrid.TabIndex = 186;
            // 
            // BuildID
            // 
            this.BuildID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BuildID.HeaderText = "Build ID";
            this.BuildID.Name = "BuildID";
            this.BuildID.ReadOnly = true;
            // 
            // ColumnTimestamp
            // 
            this.ColumnTimestamp.HeaderText = "Timestamp";
            this.ColumnTimestamp.Name = "ColumnTimestamp";
            this.ColumnTimestamp.ReadOnly = true;
            this.ColumnTimestamp.Width = 180;
            // 
            // ColumnLevel
            // 
            this.ColumnLevel.FillWeight = 150F;
            this.ColumnLevel.HeaderText = "Status";
            this.ColumnLevel.Name = "ColumnLevel";
            this.ColumnLevel.ReadOnly = true;
            this.ColumnLevel.Width = 80;
            // 
            // buttonStart
            // 
            this.buttonStart.Enabled = false;
            this.buttonStart.Location = new System.Drawing.Point(507, 357);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 187;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ImportNewer);
            this.groupBox1.Controls.Add(this.ImportIdentical);
            this.groupBox1.Controls.Add(this.ImportNew);
            this.groupBox1.Controls.Add(this.ImportOlder);
            this.groupBox1.Location = new System.Drawing.Point(9, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(573, 64);
            this.groupBox1.TabIndex = 188;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import Configuration";
            // 
            // ImportNewer
            // 
            this.ImportNewer.AutoSize = true;
            this.ImportNewer.Checked = true;
            this.ImportNewer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ImportNewer.Location = new System.Drawing.Point(179, 32);
            this.ImportNewer.Name = "ImportNewer";
            this.ImportNewer.Size = new System.Drawing.Size(142, 17);
            this.ImportNewer.TabIndex = 3;
            this.ImportNewer.Text = "Import if source is Newer";
            this.ImportNewer.UseVisualStyleBackColor = true;
            // 
            // ImportIdentical
            // 
            this.ImportIdentical.AutoSize = true;
            this.ImportIdentical.Location = new System.Drawing.Point(469, 32);
            this.ImportIdentical.Name = "ImportIdentical";
            this.ImportIdentical.Size = new System.Drawing.Size(98, 17);
            this.ImportIdentical.TabIndex = 2;
            this.ImportIdentical.Text = "Import Identical";
            this.ImportIdentical.UseVisualStyleBackColor = true;
            // 
            // ImportNew
            // 
            this.ImportNew.AutoSize = true;
            this.ImportNew.Checked = true;
            this.ImportNew.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ImportNew.Location = new System.Drawing.Point(19, 32);
            this.ImportNew.Name = "ImportNew";
            this.ImportNew.Size = new System.Drawing.Size(154, 17);
            this.ImportNew.TabIndex = 1;
            this.ImportNew.Text = "Import if not present (NEW)";
            this.ImportNew.UseVisualStyleBackColor = true;
            // 
            // ImportOlder
            // 
            this.ImportOlder.AutoSize = true;
            this.ImportOlder.Location = new System.Drawing.Point(327, 32);
            this.ImportOlder.Name = "ImportOlder";
            this.ImportOlder.Size = new System.Drawing.Size(136, 17);
            this.ImportOlder.TabIndex = 0;
            this.ImportOlder.Text = "Import if source is Older";
            this.ImportOlder.UseVisualStyleBackColor = true;
            // 
            // ProcessWorker
            // 
            this.ProcessWorker.WorkerReportsProgress = true;
            this.ProcessWorker.WorkerSupportsCancellation = true;
            this.ProcessWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ProcessWorker_DoWork);
            this.ProcessWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ProcessWorker_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 189;
            this.label1.Text = "File to import";
            // 
            // WorkspaceImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 392);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.labelZipPath);
            this.Controls.Add(this.buttonSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkspaceImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Workspace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkspaceImport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
