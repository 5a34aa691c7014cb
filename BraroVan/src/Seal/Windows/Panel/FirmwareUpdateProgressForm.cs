/*
 * Shows the progress of a firmware update that outside code reports through UpdateProgress, which
 * records the state and sets the bar, status text and button caption to match. The button and
 * closing handlers both read that recorded state. While it is Start, Running or Error, the button
 * asks the project's communication object to abort, and every attempt to close the window is
 * cancelled. The window can therefore only close after a caller reports Completed or Abort.
 * Reaching Completed also calls UpdateConnection on the project's RTU communication object.
 */
using System;
using System.Windows.Forms;

namespace BraroVan.Panels
{
    public partial class FirmwareUpdateProgressForm : Form
    {
        /// <summary>
        /// Holds the last state passed to UpdateProgress, or Start before the first call.
        /// </summary>
        private UpgradeProgressFormState _state;
        private ProjectManager _project;

        public FirmwareUpdateProgressForm(ProjectManager project)
        {
            InitializeComponent();
            _project = project;
            _state = UpgradeProgressFormState.Start;
            progressBarUpgrade.Value = 0;
            buttonCancel.Text = Properties.Resources.Cancel;
            labelProgress.Text = Properties.Resources.RtuModbusUpdating;
        }// public FirmwareUpdateProgressForm()  

        public void UpdateProgress(UpgradeProgressFormState state, int progress)
        {
            _state = state;
                        
            switch(_state)
            {
                case UpgradeProgressFormState.Start:
                    {
                        progressBarUpgrade.Value = 0;
                        labelProgress.Text = Properties.Resources.RtuModbusUpdating;
                        break;
                    }
                case UpgradeProgressFormState.Running:
                    {
                        // The bar's range is the WinForms default of 0 to 100, since the designer
                        // sets no Minimum or Maximum. A progress value outside that range makes
                        // ProgressBar throw ArgumentOutOfRangeException.
                        progressBarUpgrade.Value = progress;
                        labelProgress.Text = Properties.Resources.RtuModbusUpdating;
                        break;
                    }
                case UpgradeProgressFormState.Completed:
                    {
                        // Forces a full bar whatever the last reported value was, so a run last
                        // reported at 97 still ends at 100.
                        progressBarUpgrade.Value = progressBarUpgrade.Maximum;
                        labelProgress.Text = Properties.Resources.RtuModbusUpdateOk;
                        buttonCancel.Text = Properties.Resources.OK;
                        buttonCancel.Enabled = true;
                        //recall SerialComm.UpdateConnection to reset RTU settings
                        _project.RtuModel.Comm.UpdateConnection();
                        break;
                    }
                case UpgradeProgressFormState.Error:
                    {
                        // Error and Abort leave the bar where the last call put it.
                        labelProgress.Text = Properties.Resources.RtuModbusSendingError;
                        buttonCancel.Text = Properties.Resources.Close;
                        buttonCancel.Enabled = true;
                        break;
                    }
                case UpgradeProgressFormState.Abort:
                    {
                        labelProgress.Text = Properties.Resources.RtuModbusUpdateAborted;
                        buttonCancel.Text = Properties.Resources.Close;
                        buttonCancel.Enabled = true;
                        break;
                    }
            }// switch(_state)

        }// public void UpdateProgress(UpgradeProgressFormState state, int progress)

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The state is not changed here. In Start, Running and Error the Close call below is
            // cancelled by FirmwareUpgradeProgressForm_FormClosing, and the window stays open
            // until a caller reports Completed or Abort. In those two states no abort is requested
            // and the form closes.
            switch(_state)
            {
                case UpgradeProgressFormState.Error:
                case UpgradeProgressFormState.Running:
                case UpgradeProgressFormState.Start:
                    {
                        labelProgress.Text = Properties.Resources.RtuModbusUpdateAbort;
                        // Stays disabled until a later UpdateProgress reports Completed, Error or
                        // Abort, so a second click cannot send another abort request.
                        buttonCancel.Enabled = false;
                        _project.RtuModel.Comm.AbortBackgroundWork();
                        break;
                    }
            }// switch(_state)
            Close();
        }// private void buttonCancel_Click(object sender, EventArgs e)

        private void FirmwareUpgradeProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close in these states, including one from the title bar. Completed and
            // Abort fall through and allow the close.
            switch(_state)
            {
                case UpgradeProgressFormState.Running:
                case UpgradeProgressFormState.Start:
                case UpgradeProgressFormState.Error:
                    {
                        e.Cancel = true;
                        break;
                    }
            }// switch(_state)
        }// private void FirmwareUpgradeProgressForm_FormClosing(object sender, FormClosingEventArgs e)
    }// public partial class FirmwareUpdateProgressForm : Form

}// namespace BraroVan.Panels
