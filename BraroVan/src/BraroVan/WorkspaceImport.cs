/*
 * Imports projects from a selected workspace file into the build archive in two background passes.
 * Picking a file resets the counters and runs Worker, which asks the ProjectManager to prepare the
 * import. When that completes, each folder in the build temp directory becomes a grid row whose
 * Tag records how its project timestamp compares with the archived copy. Start hands the rows to
 * ProcessWorker, which copies the ticked categories, updates row status and shared counters, then
 * deletes the temp directory. Both phases lock the controls through EnableUI, and the form will
 * not close while either worker runs.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using BraroVan.Properties;

namespace BraroVan
{
    public partial class WorkspaceImport : Form
    {
        /// <summary>
        /// _total counts listed rows; the others are filled by ProcessWorker_DoWork, where _done
        /// includes _new and _skipped includes _invalid.
        /// </summary>
        private int _total = 0;
        private int _skipped = 0;
        private int _done = 0;
        private int _new = 0;
        private int _invalid = 0;
        /// <summary>
        /// Set when a file is picked and cleared once Start launches processing or preparation
        /// fails; while false, Start only shows a message.
        /// </summary>
        private bool _selected = false;

        ProjectManager _ProjectManager;

        public WorkspaceImport(ProjectManager ProjectManager)
        {
            InitializeComponent();
            _ProjectManager = ProjectManager;
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            var f = new OpenFileDialog();
            f.InitialDirectory = Settings.Default.LastProjectDirectoryPath;
            f.Filter = "All files (*.*)|*.*|SeAL Workspace (*.sealwks)|*.sealwks";
            f.ShowReadOnly = true;
            f.ReadOnlyChecked = true;
            // The filter list puts the workspace pattern second, and FilterIndex is 1-based, so
            // that pattern starts selected.
            f.FilterIndex = 2;
            f.RestoreDirectory = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    _total = 0;
                    _skipped = 0;
                    _done = 0;
                    _new = 0;
                    _invalid = 0;
                    _selected = true;
                    EnableUI(false);
                    labelFileSelected.Text = f.FileName;
                    // The chosen path reaches the worker only through labelFileSelected.Text,
                    // which Worker_DoWork reads.
                    Worker.RunWorkerAsync();
                }
                catch(Exception ex)
                {
                    // Reached if starting the worker throws; the UI returns to idle and the
                    // selection is dropped.
                    _selected = false;
                    EnableUI(true);
                    MessageBox.Show(string.Format(Resources.WorkspaceImportSelectError, ex.Message));
                }
            }
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception here arrives as e.Error in Worker_RunWorkerCompleted, which reports
            // it.
            _ProjectManager.PrepareImportWorkspace(labelFileSelected.Text);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The grid is rebuilt on every preparation, so rows from an earlier selection never
            // carry into a new run.
            dataGrid.Rows.Clear();

            if (e.Error != null)
            {
                _selected = false;
                EnableUI(true);
                MessageBox.Show(string.Format(Resources.WorkspaceImportSelectError, e.Error.Message));
                return;
            }

            // Folder names are appended straight to the directory getters' results with no
            // separator added here. Tag codes: 0 no temp timestamp, 1 not archived, 2 newer, 3
            // older, 4 identical, 100 timestamps that fail to parse.
            foreach (string s in Directory.GetDirectories(_ProjectManager.GetBuildTempDirectory()))
            {
                var id = dataGrid.Rows.Add();
                var di = new DirectoryInfo(s);
                var tsTemp = _ProjectManager.ReadProkjectTimeStamp(s + "\\project.seal");
                var tsImport = _ProjectManager.ReadProkjectTimeStamp(_ProjectManager.GetBuildArchiveDirectory() + di.Name + "\\project.seal");

                dataGrid.Rows[id].Cells[0].Value = di.Name;
                dataGrid.Rows[id].Cells[1].Value = tsTemp;

                _total++;
                // An empty timestamp marks a missing or unreadable project file; the temp check
                // comes first, so a row lacking both timestamps counts as invalid, not new.
                if (tsTemp == "")
                {
                    dataGrid.Rows[id].Tag = 0;
                    dataGrid.Rows[id].Cells[2].Value = Resources.WorkspaceImportInvalid;                    
                }
                else if (tsImport == "")
                {
                    dataGrid.Rows[id].Tag = 1;
                    dataGrid.Rows[id].Cells[2].Value = Resources.WorkspaceImportNewFile;
                }
                else
                {
                    try
                    {
                        // Convert.ToDateTime parses with the current culture; a FormatException
                        // lands in the catch and its message becomes the row status.
                        var dtTemp = Convert.ToDateTime(tsTemp);
                        var dtImport = Convert.ToDateTime(tsImport);
                        if (dtTemp > dtImport)
                        {
                            dataGrid.Rows[id].Tag = 2;
                            dataGrid.Rows[id].Cells[2].Value = Resources.WorkspaceImportNewer;
                        }
                        else if (dtTemp < dtImport)
                        {
                            dataGrid.Rows[id].Tag = 3;
                            dataGrid.Rows[id].Cells[2].Value = Resources.WorkspaceImportOlder;
                        }
                        else
                        {
                            dataGrid.Rows[id].Tag = 4;
                            dataGrid.Rows[id].Cells[2].Value = Resources.WorkspaceImportIdentical;
                        }
                    }
                    catch(Exception ex)
                    {
                        dataGrid.Rows[id].Tag = 100;
                        dataGrid.Rows[id].Cells[2].Value = ex.Message;
                    }
                }
            }
            EnableUI(true, string.Format(Resources.WorkspaceImportProjectsTotal, _total));
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (_selected)
            {
                EnableUI(false);
                // The rows are copied into a separate list, so the worker walks that list rather
                // than the grid's live collection.
                List<DataGridViewRow> l = new List<DataGridViewRow>();
                
                foreach (DataGridViewRow r in dataGrid.Rows)
                    l.Add(r);

                 ProcessWorker.RunWorkerAsync(l);
                // Cleared so a second Start without a new selection only shows the message.
                _selected = false;
            }
            else
            {
                MessageBox.Show(Resources.WorkspaceImportProjectsNoValidFiles);
            }

        }

        /// <summary>
        /// status true means idle, with controls enabled and the bar in Blocks at 0; false means
        /// busy, with controls disabled and a Marquee bar. An empty label selects the Done or
        /// Running text.
        /// </summary>
        private void EnableUI(bool status, string label = "")
        {
            labelStatus.Text = label == "" ? (status ? Resources.WorkspaceImportDone : Resources.WorkspaceImportRunning) : label;
            Progress.Style = (status ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee);
            Progress.Value = status ? 0 : 100;
            buttonClose.Enabled = status;
            buttonSelect.Enabled = status;
            buttonStart.Enabled = status;
            ImportNew.Enabled = status;
            ImportNewer.Enabled = status;
            ImportOlder.Enabled = status;
            ImportIdentical.Enabled = status;
        }

        private void WorkspaceImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refusing to close while either worker runs keeps the controls alive for the
            // completion handlers.
            e.Cancel = Worker.IsBusy || this.ProcessWorker.IsBusy;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ProcessWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            else
                MessageBox.Show(Resources.WorkspaceImportProcessDone);
            // Arguments are new, updated (_done - _new), invalid, and skipped by choice (_skipped
            // - _invalid); two new copied, one newer copied, one older left unticked and one
            // invalid give 2, 1, 1, 1.
            EnableUI(true, string.Format(Resources.WorkspaceImportProcessStats, _new, _done - _new, _invalid, _skipped - _invalid));
        }

        /// <summary>
        /// Copies the top-level files of the named temp folder into the same-named archive folder,
        /// creating it on the first file and overwriting existing files. Subfolders are not copied
        /// and an empty folder creates nothing. Runs on the worker thread and returns the row-done
        /// text.
        /// </summary>
        string CopyTo(string Name)
        {
            foreach (string s in Directory.GetFiles(_ProjectManager.GetBuildTempDirectory() + Name))
            {
                FileInfo fi = new FileInfo(s);
                if (!Directory.Exists(_ProjectManager.GetBuildArchiveDirectory() + Name))
                    Directory.CreateDirectory(_ProjectManager.GetBuildArchiveDirectory() + Name);

                fi.CopyTo(_ProjectManager.GetBuildArchiveDirectory() + Name + "\\" + fi.Name, true);
            }
            return Resources.WorkspaceImportRowDone;
        }

        /// <summary>
        /// The counters are reset only when a file is selected, and Start clears the selection, so
        /// each run's totals are its own.
        /// </summary>
        private void ProcessWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<DataGridViewRow> l = (List<DataGridViewRow>)e.Argument;

            foreach (DataGridViewRow r in l)
            {
                // Tags are the codes set in Worker_RunWorkerCompleted; any code outside 1 to 4,
                // such as 0 or 100, falls to default.
                var tag = (int)r.Tag;
                string res = Resources.WorkspaceImportRowSkipped;
                // Cell values and checkbox states are read through Invoke so the access runs on
                // the UI thread.
                string nm = (string)Invoke(new Func<string>(() => r.Cells[0].Value.ToString()));

                switch(tag)
                {
                    case 1:
                        if ((bool)Invoke(new Func<bool>(() => ImportNew.Checked)))
                        {
                            res = CopyTo(nm);
                            _done++;
                            _new++;
                        }
                        else
                        {
                            _skipped++;
                        }
                        break;
                    case 2:
                        if ((bool)Invoke(new Func<bool>(() => ImportNewer.Checked)))
                        {
                            res = CopyTo(nm);
                            _done++;
                        }
                        else
                        {
                            _skipped++;
                        }
                        break;
                    case 3:
                        if ((bool)Invoke(new Func<bool>(() => ImportOlder.Checked)))
                        {
                            res = CopyTo(nm);
                            _done++;
                        }
                        else
                        {
                            _skipped++;
                        }
                        break;
                    case 4:
                        if ((bool)Invoke(new Func<bool>(() => ImportIdentical.Checked)))
                        {
                            res = CopyTo(nm);
                            _done++;
                        }
                        else
                        {
                            _skipped++;
                        }
                        break;
                    default:
                        // Invalid rows count both as skipped and as invalid, which the completion
                        // stats subtract back out.
                        _skipped++;
                        _invalid++;
                        break;
                }
                // Rows not copied keep the default skipped text as their status.
                Invoke((MethodInvoker)(() => r.Cells[2].Value = res));
            }

            // The whole temp directory is removed after the loop, so Start needs the file selected
            // again.
            Directory.Delete(_ProjectManager.GetBuildTempDirectory(), true);
        }
    }
}
