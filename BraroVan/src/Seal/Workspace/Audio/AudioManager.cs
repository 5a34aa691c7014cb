/*
 * Runs the voice package batch jobs (reset from the startup package, WAV-to-PCM conversion, import
 * and export) on one shared BackgroundWorker, and passes combo, label and message queries through
 * to the edit package. A Start method returns without doing anything if the worker is busy, so
 * only one batch runs at a time. Otherwise it shows the progress window, attaches that job's
 * DoWork, ProgressChanged and RunWorkerCompleted handlers, and starts the worker. The DoWork
 * handler calls package methods on the worker thread, and AudioPackage.IncrementProgress feeds
 * percentages back through ReportProgress. The matching completed handler logs any error, raises
 * BatchCompleteEvent, detaches the handlers and hides the progress window.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using Seal.Workspace;
using Seal.Helpers;
using Seal.Audio;
using Seal.Logger;
using Seal.Properties;

namespace Seal.Workspace.Audio
{
    //This is the voice audio manager
    public class AudioManager
    {
        static public int MESSAGES_COUNT = 64;
        static public int FASTCMDS_COUNT = 16;
        static public string AUDIO_FOLDER = "AUDIO";

        //Current packages
        AudioPackage _defaultPackage;
        /// <summary>
        /// The package under edit, rooted at WorkspaceManager.EditAudioPath; every query,
        /// conversion, import and export acts on it, while the default package is only a copy
        /// source for a reset.
        /// </summary>
        AudioPackage _editPackage;

        //Background worker
        BackgroundWorker _bw;
        
        //import/export path
        string _importPath;
        /// <summary>
        /// Import and export paths are stored in fields because the DoWork handlers read them on
        /// the worker thread; each is set before RunWorkerAsync starts the job that uses it.
        /// </summary>
        string _exportPath;

        /// <summary>
        /// Raised once at the end of every batch, whether it succeeded or failed, after any error
        /// has been logged.
        /// </summary>
        public event AudioManagerBatchCompleteEventHandler BatchCompleteEvent;

        //the package has to exist
        public bool ExistsDefaultPackage
        {
            // Exists only reflects the last Update, Convert or copy call on the package, so this
            // can be stale until one of those runs.
            get { return (_defaultPackage != null && _defaultPackage.Exists); }
        }

        //the package has to exist
        public bool ExistsEditPackage
        {
            get { return (_editPackage != null && _editPackage.Exists); }
        }

        //Label of the voice package
        public string Label
        {
            // Falls back to "UNDEF" when there is no edit package, and the setter silently does
            // nothing in that case.
            get { return _editPackage != null ? _editPackage.Label : "UNDEF"; }
            set { if (_editPackage != null) _editPackage.Label = value; }
        }

        bool _isrunning = true;

        //Constructor
        public AudioManager()
        {
            // The flags set here are set again in every Start method before RunWorkerAsync.
            _bw = new BackgroundWorker() {WorkerSupportsCancellation = false, WorkerReportsProgress = true};

            // The startup package gets a fixed label from resources, while the edit package takes
            // its label from its own XML file or from a later copy.
            _defaultPackage = new AudioPackage(this, WorkspaceManager.StartupAudioPath, Resources.AudioPackageDefault);
            _editPackage = new AudioPackage(this, WorkspaceManager.EditAudioPath, null);

            // Refreshes the default package without progress reporting, because no worker is
            // running yet.
            _defaultPackage.Update(false);
            if (!Directory.Exists(WorkspaceManager.EditAudioPath))
            {
                // A missing edit folder triggers a full reset from the default package. The reset
                // worker calls Update itself, so the synchronous Update below is skipped by
                // returning.
                StartReset();
                return;
            }
            _editPackage.Update(false);

        }

        protected virtual void OnBatchComplete(EventArgs e)
        {
            if (BatchCompleteEvent != null) BatchCompleteEvent(this, e);
        }

        /// <summary>
        /// Progress is forwarded only while a batch is running; outside a batch the call is
        /// dropped, so package code can call IncrementProgress at any time.
        /// </summary>
        public void ReportProgress(int progress)
        {
            if (_isrunning && _bw.IsBusy) _bw.ReportProgress(progress);
        }

        //Reset the current package on start
        public void StartReset()
        {
            // Needs both packages, because a reset copies the default package into the edit
            // package.
            if (_defaultPackage != null && _editPackage != null && !_bw.IsBusy)
            {
                WorkspaceManager.Windows.ShowWorkProgress(Resources.AudioPackageInitMessage);

                //Worker
                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = false;
                // The handlers are added per job and removed again in the completed handler.
                // Without that removal the next job would also run this DoWork on the shared
                // worker.
                _bw.DoWork += new DoWorkEventHandler(background_DoReset);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_ProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_ResetCompleted);
                // BackgroundWorker raises ProgressChanged and RunWorkerCompleted on the
                // synchronization context that was current when RunWorkerAsync was called, so the
                // progress window is updated from that thread.
                _bw.RunWorkerAsync();
            }
        }

        //Convert all wave files into the package
        public void StartConvert()
        {
            if (_editPackage != null && !_bw.IsBusy)
            {
                WorkspaceManager.Windows.ShowWorkProgress(Resources.AudioPackageConvertMessage);

                //Worker
                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = false;
                _bw.DoWork += new DoWorkEventHandler(background_DoConvert);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_ProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_ConvertCompleted);
                _bw.RunWorkerAsync();
            }
        }

        //Import from the path
        public void StartImport(string path)
        {
            if (_editPackage != null && path != null && !_bw.IsBusy)
            {
                // Every language folder must pass the source check before any file is copied;
                // otherwise an error box names the path and no job starts.
                if (_editPackage.CheckCopyFromPath(path))
                {
                    _importPath = path;

                    WorkspaceManager.Windows.ShowWorkProgress(Resources.AudioPackageImportMessage);

                    //Worker
                    _bw.WorkerReportsProgress = true;
                    _bw.WorkerSupportsCancellation = false;
                    _bw.DoWork += new DoWorkEventHandler(background_DoImport);
                    _bw.ProgressChanged += new ProgressChangedEventHandler(background_ProgressChanged);
                    _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_ImportCompleted);
                    _bw.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show(string.Format(Resources.FormatAudioPackageImportError, path), Resources.AudioPackageImportMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //Export to the path
        public void StartExport(string path)
        {
            if (_editPackage != null && path != null && !_bw.IsBusy)
            {
                // Unlike import, export has no pre-check; CopyToPath creates the target folder if
                // it is missing.
                _exportPath = path;

                WorkspaceManager.Windows.ShowWorkProgress(Resources.AudioPackageExportMessage);

                //Worker
                _bw.WorkerReportsProgress = true;
                _bw.WorkerSupportsCancellation = false;
                _bw.DoWork += new DoWorkEventHandler(background_DoExport);
                _bw.ProgressChanged += new ProgressChangedEventHandler(background_ProgressChanged);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_ExportCompleted);
                _bw.RunWorkerAsync();
            }
        }

        public void PopulateFoldersCombo(ComboBox ctrl)
        {
            ctrl.Items.Clear();
            if (_editPackage != null)
            {
                _editPackage.PopulateFoldersCombo(ctrl);
            }
            // Selects the first folder when there is one; PopulateMessagesCombo below leaves the
            // selection unset.
            if (ctrl.Items.Count > 0) ctrl.SelectedIndex = 0;
        }

        public void PopulateMessagesCombo(ComboBox ctrl, ApplicationLanguage lang)
        {
            ctrl.Items.Clear();
            if (_editPackage != null)
            {
                _editPackage.PopulateMessagesCombo(ctrl, lang);
            }
        }

        public string GetFolderLabel(ApplicationLanguage lang)
        {
            return _editPackage != null ? _editPackage.GetFolderLabel(lang) : null;
        }

        public AudioMessage GetAudioMessage(ApplicationLanguage lang, int idx)
        {
            return _editPackage != null ? _editPackage.GetAudioMessage(lang, idx) : null;
        }

        //Load the current Edit package
        public void Load()
        {
            if (_editPackage != null)
            {
                _editPackage.Load();
            }
        }

        //Save the Edit and the Default packages
        public void Save()
        {
            // The default package is saved first, then the edit package, each to the XML file in
            // its own root path.
            if (_defaultPackage != null)
            {
                _defaultPackage.Save();
            }

            if (_editPackage != null)
            {
                _editPackage.Save();
            }
        }

        //Remove and free the package
        public void Remove()
        {
            // Cancellation is turned off at construction, so CancelAsync is never reached. A
            // running batch keeps going and the field stays set until a later Remove.
            if (_bw != null)
            {
                //Cancel background worker
                if (_bw.WorkerSupportsCancellation && _bw.IsBusy) _bw.CancelAsync();
                // The worker reference is dropped only when no batch is running, so a running job
                // can still reach its completed handler through _bw.
                if (!_bw.IsBusy) _bw = null;
            }

            // Both packages are cleared even while a batch is running; the DoWork handlers check
            // for null only when they start.
            if (_editPackage != null)
            {
                _editPackage.Remove();
                _editPackage = null;
            }
            if (_defaultPackage != null)
            {
                _defaultPackage.Remove();
                _defaultPackage = null;
            }
        }

        void background_DoReset(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (_defaultPackage != null && _editPackage != null)
            {
                // Each step is bracketed by 0 and 100. Update and CopyFrom each reset the package
                // counter, so the bar restarts from zero for the second step.
                worker.ReportProgress(0);
                _editPackage.CopyFrom(true, _defaultPackage);
                worker.ReportProgress(100);

                //Rebuild end update
                worker.ReportProgress(0);
                // The Update call after the copy, with reporting on, refreshes the file flags of
                // every folder from disk.
                _editPackage.Update(true);
                worker.ReportProgress(100);
            }
        }

        void background_ResetCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exceptions thrown in DoWork arrive here through e.Error instead of being rethrown,
            // so a failed batch is only logged.
            if (e.Error!=null) LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Runtime, e.Error.Message);
            OnBatchComplete(EventArgs.Empty);
            // Removing a new delegate works because delegates compare equal on the same target and
            // method, so this detaches the instance added in StartReset.
            _bw.DoWork -= new DoWorkEventHandler(background_DoReset);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_ProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_ResetCompleted);
            WorkspaceManager.Windows.HideWorkProgress();
        }

        void background_DoConvert(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (_editPackage != null)
            {
                worker.ReportProgress(0);
                _editPackage.Convert(true);
                worker.ReportProgress(100);
            }
        }

        void background_ConvertCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Runtime, e.Error.Message);
            OnBatchComplete(EventArgs.Empty);
            _bw.DoWork -= new DoWorkEventHandler(background_DoConvert);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_ProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_ConvertCompleted);
            WorkspaceManager.Windows.HideWorkProgress();
        }

        void background_DoImport(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (_editPackage != null && _importPath != null)
            {
                worker.ReportProgress(0);
                // The XML is read from the source before the files are copied, so labels and texts
                // come from the imported package.
                _editPackage.ImportXml(_importPath);
                _editPackage.CopyFromPath(true, _importPath);
                worker.ReportProgress(100);
            }
        }

        void background_ImportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Runtime, e.Error.Message);
            OnBatchComplete(EventArgs.Empty);
            _bw.DoWork -= new DoWorkEventHandler(background_DoImport);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_ProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_ImportCompleted);
            WorkspaceManager.Windows.HideWorkProgress();
        }

        void background_DoExport(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (_editPackage != null && _exportPath != null)
            {
                worker.ReportProgress(0);
                // Files are copied first because CopyToPath creates the target folder that
                // ExportXml then writes into.
                _editPackage.CopyToPath(true, _exportPath);
                _editPackage.ExportXml(_exportPath);
                worker.ReportProgress(100);
            }
        }

        void background_ExportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Runtime, e.Error.Message);
            OnBatchComplete(EventArgs.Empty);
            _bw.DoWork -= new DoWorkEventHandler(background_DoExport);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(background_ProgressChanged);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_ExportCompleted);
            WorkspaceManager.Windows.HideWorkProgress();
        }

        void background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the thread that started the worker, so the window can be updated directly.
            WorkspaceManager.Windows.UpdateWorkProgress(e.ProgressPercentage);
        }
    }


}
