/*
 * Shows the progress of an RTU setup upload and is driven from outside through UpdateProgress,
 * which records the current DownloadProgressFormState and sets the bar, label and button text to
 * match. The stored state also governs the button and closing. While the upload is Idle, Start or
 * Running, the button asks the communication layer to abort and the window refuses to close. Only
 * a final state (Completed, Error or Abort) lets the window close.
 */
using System;
using System.Windows.Forms;

using BraroVan.RtuModel;
using BraroVan.Properties;

namespace BraroVan.Panels
{
    public partial class SetupUploadProgressForm : Form
    {
        private ProjectManager              _project;
        private DownloadProgressFormState   _state;

        public SetupUploadProgressForm(ProjectManager project)
        {
            InitializeComponent();
            _project = project;
            _state = DownloadProgressFormState.Start;
            progressBarDownload.Value = 0;
            buttonCancel.Text = Resources.Cancel;
            labelProgress.Text = Resources.RtuSetupUpload;
        }

        /// <summary>
        /// progress must lie within the bar's range, 0 to 100 here since the designer sets no
        /// Maximum, or ProgressBar throws. Error and Abort leave the bar where it was.
        /// </summary>
        public void UpdateProgress(DownloadProgressFormState state, int progress)
        {
            _state = state;
            switch (state)
            {
                case DownloadProgressFormState.Start:
                    progressBarDownload.Value = 0;
                    labelProgress.Text = Resources.RtuSetupUpload;
                    break;
                case DownloadProgressFormState.Running:
                    progressBarDownload.Value = progress;
                    labelProgress.Text = Resources.RtuSetupUpload;
                    break;
                case DownloadProgressFormState.ErasingLogs:
                    progressBarDownload.Value = progress;
                    labelProgress.Text = Resources.RtuSetupUploadErasingLogs;
                    break;
                case DownloadProgressFormState.Completed:
                    progressBarDownload.Value = progressBarDownload.Maximum;
                    labelProgress.Text = Resources.RtuSetupUploadOk;
                    buttonCancel.Text = Resources.OK;
                    buttonCancel.Enabled = true;
                    break;
                case DownloadProgressFormState.Error:
                    labelProgress.Text = Resources.RtuModbusSendingError;
                    buttonCancel.Text = Resources.Close;
                    buttonCancel.Enabled = true;
                    break;
                case DownloadProgressFormState.Abort:
                    labelProgress.Text = Resources.RtuSetupUploadAborted;
                    buttonCancel.Text = Resources.Close;
                    buttonCancel.Enabled = true;
                    break;
            }
            // Repaints at once so the new text and bar show even while the calling thread is busy
            // with the upload.
            Update();
        }

        /// <summary>
        /// In Idle, Start or Running, the Close call below is cancelled by the FormClosing handler.
        /// So after an abort request the window stays open, with the button disabled, until the
        /// caller reports a final state.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            switch (_state)
            {
                case DownloadProgressFormState.Idle:
                case DownloadProgressFormState.Start:
                case DownloadProgressFormState.Running:
                    labelProgress.Text = Resources.RtuSetupUploadAbort;
                    buttonCancel.Enabled = false;
                    _project.RtuModel.Comm.AbortBackgroundWork();
                    break;
            }
            Close();
        }

        /// <summary>
        /// Cancelling here blocks every way of closing the window, including its close box, during
        /// an active upload.
        /// </summary>
        private void DownloadProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (_state)
            {
                case DownloadProgressFormState.Idle:
                case DownloadProgressFormState.Start:
                case DownloadProgressFormState.Running:
                    e.Cancel = true;
                    break;
            }
        }
    }
}
