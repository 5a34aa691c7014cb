/*
 * Edits the work-time alarm of a data item cast to ShelfConfigDinData. ReadData copies its enable
 * flag, counter-or-timeout choice and threshold into the radio buttons and the day, hour, minute
 * and second boxes. Every control change then calls WriteData, which stores them back at once.
 * _loading keeps WriteData idle while ReadData runs, because ReadData's own assignments fire the
 * change handlers. The base Init must have set _Data and _ProjectManager first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class DinDataWorkTimeCounter : DataSnippet, IDataSnippet
    {
        IProjectData _dataLOG;
        bool _logEnabled;

        /// <summary>
        /// Starts true, so handlers fired while the designer builds the controls write nothing
        /// before the first ReadData.
        /// </summary>
        bool _loading = true;

        public DinDataWorkTimeCounter()
        {
            InitializeComponent();
        }

        public void ReadData()
        {
            _loading = true;

            ShelfConfigDinData data = (ShelfConfigDinData)_Data;

            _dataLOG = _ProjectManager.GetData("CFG.LOG");
            _logEnabled = _dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE");

            bool _deltaEnabled = data.Params.GetValueBoolean("DIN.DELTA.ENABLE");
            bool _workEnabled = data.Params.GetValueBoolean("DIN.WORK.ENABLE");

            if (_workEnabled)
            {
                if (data.Params.GetValueBoolean("DIN.FLG.TOUT"))
                {
                    radioButtonWorkTimeout.Checked = true;
                }
                else
                {
                    radioButtonWorkCounter.Checked = true;
                }

                // Splits the stored seconds into parts: 93784 gives 4 s, 1563 % 60 = 3 min, 26 %
                // 24 = 2 h and 1 day.
                int thresholdSeconds = data.Params.GetValueS32("DIN.WORK.TOUT");

                numericUpDownWorkSeconds.Value = thresholdSeconds % 60;
                numericUpDownWorkMinutes.Value = (thresholdSeconds / 60) % 60;
                numericUpDownWorkHours.Value = (thresholdSeconds / 3600) % 24;
                numericUpDownWorkDays.Value = thresholdSeconds / 86400;
            }
            else
            {
                // The boxes keep their current values here. Checking None disables them through
                // the shared radio handler, while _loading stops that handler from writing.
                radioButtonWorkNone.Checked = true;
            }

            _loading = false;
        }

        public void WriteData()
        {
            // Skips writing while ReadData is filling the controls, so partly loaded values are
            // never written back.
            if (_loading) return;

            ShelfConfigDinData data = (ShelfConfigDinData)_Data;

            _dataLOG = _ProjectManager.GetData("CFG.LOG");
            _logEnabled = _dataLOG.Params.GetValueBoolean("LOG.FLG.ENABLE");

            // Work
            if (radioButtonWorkNone.Checked)
            {
                // None clears the enable flag and zeroes the threshold, but leaves DIN.FLG.TOUT
                // unchanged.
                data.Params.SetValueBoolean("DIN.WORK.ENABLE", false);
                data.Params.SetValueS32("DIN.WORK.TOUT", 0);
            }
            else
            {
                data.Params.SetValueBoolean("DIN.WORK.ENABLE", true);
                data.Params.SetValueBoolean("DIN.FLG.TOUT", radioButtonWorkTimeout.Checked);
                // Rebuilds the seconds that ReadData split: 1 day 2 h 3 min 4 s gives 93784. At
                // the boxes' maximum values (366 days, 23:59:59) the total is 31708799, which fits
                // in an int.
                data.Params.SetValueS32(
                    "DIN.WORK.TOUT",
                    (int)numericUpDownWorkDays.Value * 86400 +
                    (int)numericUpDownWorkHours.Value * 3600 +
                    (int)numericUpDownWorkMinutes.Value * 60 +
                    (int)numericUpDownWorkSeconds.Value);
            }
        }

        /// <summary>
        /// Shared by all three radio buttons. CheckedChanged fires for the button being cleared as
        /// well as the one being set, so one switch may run this more than once. The threshold
        /// controls are enabled unless None is chosen.
        /// </summary>
        private void radioButtonWorkCounter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonWorkNone.Checked)
            {
                labelWorkCounterThreshold.Enabled = false;
                labelReportMonthlyOffsetTime.Enabled = false;
                numericUpDownWorkSeconds.Enabled = false;
                numericUpDownWorkMinutes.Enabled = false;
                numericUpDownWorkHours.Enabled = false;
                numericUpDownWorkDays.Enabled = false;
            }
            else
            {
                labelWorkCounterThreshold.Enabled = true;
                labelReportMonthlyOffsetTime.Enabled = true;
                numericUpDownWorkSeconds.Enabled = true;
                numericUpDownWorkMinutes.Enabled = true;
                numericUpDownWorkHours.Enabled = true;
                numericUpDownWorkDays.Enabled = true;
            }

            WriteData();
        }

        /// <summary>
        /// Each box writes the whole configuration on every change, not only its own part.
        /// </summary>
        private void numericUpDownWorkDays_ValueChanged(object sender, EventArgs e)
        {
            WriteData();
        }

        private void numericUpDownWorkHours_ValueChanged(object sender, EventArgs e)
        {
            WriteData();
        }

        private void numericUpDownWorkMinutes_ValueChanged(object sender, EventArgs e)
        {
            WriteData();
        }

        private void numericUpDownWorkSeconds_ValueChanged(object sender, EventArgs e)
        {
            WriteData();
        }
    }
}
