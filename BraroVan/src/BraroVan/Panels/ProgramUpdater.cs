/*
 * Modal updater window: the constructor starts a download through the static Updater, and its
 * progress and completion events drive the label and the bar. A successful download starts
 * UnzipWorker, which extracts an executable into the temp folder. _status tracks the stage and
 * decides what the single button does, and the form drops its Updater handlers when it closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace BraroVan.Panels {
    public partial class ProgramUpdater : Form {
        public ProgramUpdater() {
            InitializeComponent();
            // Stays Cancel unless the user confirms a successful update.
            this.DialogResult = DialogResult.Cancel;

            labelStatus.Text = Properties.Resources.UpdaterDownloading;
            Updater.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
            Updater.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged);
            Updater.Launch();

        }

        /// <summary>
        /// Stage code: 1 downloading, 0 download cancelled or failed, 2 unzipping, 3 ready, 4 unzip
        /// failed.
        /// </summary>
        private int _status = 1;

        private void ProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e) {
            labelStatus.Text = string.Format(Properties.Resources.UpdaterDownloadingProgress, Updater.NewVersion, e.ProgressPercentage);
            progressBarStatus.Value = e.ProgressPercentage;
        }

        private void Completed(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            if (e.Cancelled) {
                _status = 0;
                labelStatus.Text = Properties.Resources.UpdaterDownloadingCancelled;
                progressBarStatus.Value = 100;
            } else if (e.Error != null) {
                _status = 0;
                labelStatus.Text = string.Format(Properties.Resources.UpdaterDownloadingUploadError, e.Error.Message);
                progressBarStatus.Value = 100;
            } else {
                _status = 2;
                labelStatus.Text = Properties.Resources.UpdaterDownloadingUnzipping;
                UnzipWorker.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Acts on the current stage and then always closes the form. At 3 it returns OK and opens
        /// the extracted file; at 1 or 4 it cancels the download; at 2 it cancels the unzipping; at
        /// 0 it only closes. Any exception turns the result back to Cancel and is shown to the
        /// user.
        /// </summary>
        private void buttonResult_Click(object sender, EventArgs e) {
            try {
                switch (_status) {
                    case 3:
                        this.DialogResult = DialogResult.OK;
                        ProcessStarter.Open(this._ExeToLaounch);

                        break;
                    case 2: //Cancel unzip
                        UnzipWorker.CancelAsync();
                        break;
                    case 1: //cancel download
                        Updater.CancelDownload();
                        break;
                    case 4:
                        Updater.CancelDownload();
                        break;
                }
            } catch (Exception ex) {
                this.DialogResult = DialogResult.Cancel;
                MessageBox.Show(string.Format(Properties.Resources.UpdaterDownloadingUploadError, ex.Message));

            }
            this.Close();


        }

        /// <summary>
        /// Written by the background worker and read by the button after the worker has completed.
        /// </summary>
        string _ExeToLaounch = "";
        /// <summary>
        /// Runs on the worker thread; every failure, including a missing downloaded file, is
        /// reported only as Result 0.
        /// </summary>
        private void UnzipWorker_DoWork(object sender, DoWorkEventArgs e) {
            try {
                e.Result = 1;
                if (File.Exists(Updater.ExeFileName())) {
                    Zipper _unZip = new Zipper(Updater.ExeFileName());
                    _ExeToLaounch = _unZip.UnzipExe(Path.GetTempPath());
                } else {
                    throw new Exception(string.Format("FILE {0} NOT EXISTS!", Updater.ExeFileName()));
                }
            } catch (Exception) {
                e.Result = 0;
            }
        }

        private void UnzipWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {

            if ((int)e.Result == 0) {
                _status = 4; // Unzip fail
                MessageBox.Show(Properties.Resources.UpdaterDownloadingUploadCompletedKOUnzip);
                this.Close();
            } else {
                _status = 3; //OK
                labelStatus.Text = Properties.Resources.UpdaterDownloadingUploadCompletedOK;
                buttonResult.Text = "OK";
            }
        }

        /// <summary>
        /// Removes this form's handlers from the static Updater events; delegate equality on target
        /// and method lets a new delegate remove the one added in the constructor.
        /// </summary>
        private void ProgramUpdater_FormClosing(object sender, FormClosingEventArgs e) {
            Updater.DownloadFileCompleted -= new System.ComponentModel.AsyncCompletedEventHandler(Completed);
            Updater.DownloadProgressChanged -= new System.Net.DownloadProgressChangedEventHandler(ProgressChanged);
        }



    }
}
