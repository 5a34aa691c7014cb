/*
 * A GPS settings panel where the Enabled checkbox turns all other controls on or off; the
 * constructor and every change of that checkbox call EnableUI to apply it.
 */
using System;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class GpsData : DataSnippet, IDataSnippet
    {
        #region INIT

        public GpsData()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist; checkEnabled starts unchecked,
            // so the panel opens disabled.
            EnableUI();
        }

        /// <summary>
        /// Starts true and is cleared only by ReadData; WriteData returns early while it is set.
        /// </summary>
        private bool _loading = true;

        #endregion

        #region METHODS

        public void ReadData()
        {
            _loading = true;
            _loading = false;
        }

        public void WriteData()
        {
            if (_loading)
                return;
        }

        #endregion

        #region EVENT

        private void checkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            EnableUI();
        }

        #endregion

        private void EnableUI()
        {
            // Disabling the group box also disables every control inside it.
            groupTracker.Enabled = checkEnabled.Checked;

            checkExternaleGPS.Enabled = checkEnabled.Checked;
            checkGPSNoSim.Enabled = checkEnabled.Checked;
            checkLockGPS.Enabled = checkEnabled.Checked;
            labelGPSPosition.Enabled = checkEnabled.Checked;
            GpsRefresh.Enabled = checkEnabled.Checked;
            checkEnableTrackerRefresh.Enabled = checkEnabled.Checked;
        }
    }
}
