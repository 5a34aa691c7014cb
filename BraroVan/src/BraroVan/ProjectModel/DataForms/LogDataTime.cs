/*
 * A WinForms control that edits the logging and report-schedule settings of the ShelfConfigLogData
 * object held in _Data. ReadData copies its named parameters into the controls, turning stored
 * seconds into minute fields and day/hour/minute/second boxes. WriteData turns the controls back
 * into those parameters. Almost every control's change event ends in WriteData, and the _loading
 * flag stops the values that ReadData sets from being written back half-built. The report-mode
 * handler enables only the selected mode's offset fields and snaps the sample time to fit a day or
 * the report period before saving.
 */
using System;
using System.Windows.Forms;

using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms {
    public partial class LogDataTime : DataSnippet, IDataSnippet {
        /// <summary>
        /// Starts true, so no change event can write to _Data until ReadData has filled the
        /// controls and cleared it.
        /// </summary>
        private bool _loading = true;
        /// <summary>
        /// In Periodic mode, holds how many sample slots make up one report period.
        /// updatePeriodicTime multiplies it by the sample minutes to snap the period.
        /// </summary>
        private uint _slots;

        /// <summary>
        /// Raised only by the Enable checkbox handler, even while ReadData is running, because that
        /// handler does not check _loading.
        /// </summary>
        public EventHandler OnChange;

        public LogDataTime() {
            InitializeComponent();
        }        

        /// <summary>
        /// Setting this raises the checkbox's CheckedChanged only when the value actually changes.
        /// That event enables or disables both groups, writes the data and raises OnChange.
        /// </summary>
        public bool IsEnabled {
            get { return checkBoxEnableLOG.Checked; }
            set { checkBoxEnableLOG.Checked = value; }
        }

        /// <summary>
        /// Fills every control from the parameters. Every Checked or Value assignment below fires a
        /// handler, and each of those handlers reaches WriteData, which returns at once while
        /// _loading is true.
        /// </summary>
        public void ReadData() {
            // Set first, before any control changes, so the handlers triggered below do not save a
            // mix of old and new values.
            _loading = true;
            ShelfConfigLogData LogData = (ShelfConfigLogData)_Data;
            uint Slot = 0;
            uint Mins = 0;
            uint Slots = 0;
            uint Offset = 0;

            checkBoxEnableLOG.Checked = LogData.Params.GetValueBoolean("LOG.FLG.ENABLE");
            checkBoxLogSms.Checked = LogData.Params.GetValueBoolean("LOG.FLG.DATA.LOG.SMS");
            checkBoxLogEmail.Checked = LogData.Params.GetValueBoolean("LOG.FLG.DATA.LOG.EMAIL");
            checkBoxLogCloud.Checked = LogData.Params.GetValueBoolean("LOG.FLG.DATA.LOG.POST");

            checkBoxReportSms.Checked = LogData.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SMS");
            checkBoxReportEmail.Checked = LogData.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL");
            checkBoxReportFtp.Checked = LogData.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.FTP");
            checkBoxReportSd.Checked = LogData.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SD");
            
            // Set directly because CheckedChanged does not fire when the stored flag equals the
            // checkbox's current state, so its handler would not run.
            groupBoxLogTime.Enabled = checkBoxEnableLOG.Checked;
            groupBoxReport.Enabled = checkBoxEnableLOG.Checked;

            // The first true flag wins, in the order day, weekday 0 to 6, monthly, yearly. If none
            // is set, whichever button was already checked stays checked, which is Periodic on a
            // fresh control.
            if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.DAY")) {
                radioButtonReportDaily.Checked = true;
            } else if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.WDAY0")) {
                radioButtonReportWeekly0.Checked = true;
            } else if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.WDAY1")) {
                radioButtonReportWeekly1.Checked = true;
            } else if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.WDAY2")) {
                radioButtonReportWeekly2.Checked = true;
            } else if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.WDAY3")) {
                radioButtonReportWeekly3.Checked = true;
            } else if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.WDAY4")) {
                radioButtonReportWeekly4.Checked = true;
            } else if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.WDAY5")) {
                radioButtonReportWeekly5.Checked = true;
            } else if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.WDAY6")) {
                radioButtonReportWeekly6.Checked = true;
            } else if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.MONTHLY")) {
                radioButtonReportMonthly.Checked = true;
            } else if (LogData.Params.GetValueBoolean("RTC.TRG.FLG.YEARLY")) {
                radioButtonReportYearly.Checked = true;
            }

            Slot = LogData.Params.GetValueU32("RTC.TRG.SLOT.TIME");
            Slots = LogData.Params.GetValueU32("RTC.TRG.SLOTS");
            Offset = LogData.Params.GetValueU32("RTC.TRG.OFFSET");
            // Despite its name, this is a length in seconds: slot seconds times slot count.
            // Example: a 600 s slot and 6 slots give 3600.
            Mins = Slots * Slot;

            if (radioButtonReportPeriod.Checked) {
                _slots = Slots;
                // The Maximum is raised before Value is assigned, because NumericUpDown throws
                // ArgumentOutOfRangeException for a value above Maximum.
                if (Mins > numericUpDownPeriodicOffsetSeconds.Maximum) numericUpDownPeriodicOffsetSeconds.Maximum = Mins;
                numericUpDownPeriodicOffsetSeconds.Value = Offset;
                if (Slot != 0) {
                    // Integer division into whole minutes, for example 600 s gives 10. The
                    // Increment makes the period box step in multiples of the sample time.
                    numericUpDownSlotMinutes.Value = Slot / 60;
                    numericUpDownPeriodicMinutes.Increment = numericUpDownSlotMinutes.Value;
                }
                if (Mins != 0) {
                    // Example: 3600 s shows as a 60-minute period. The offset limit is then set to
                    // exactly one period in seconds, which may be below the default of 86400.
                    numericUpDownPeriodicMinutes.Value = (Mins / 60);
                    numericUpDownPeriodicOffsetSeconds.Maximum = Mins;
                }
            } else if (radioButtonReportDaily.Checked) {
                // Only this branch and the Periodic one restore _slots. The weekly, monthly and
                // yearly branches leave its previous value.
                _slots = Slots;
                if (Slot != 0) {
                    // A slot that divides 86400 stays unchanged: 600 s gives 600, shown as 10
                    // minutes. A 420 s slot gives 420 - 300 = 120, shown as 2 minutes.
                    Slot = Slot - (86400 % Slot);
                    numericUpDownSlotMinutes.Value = Slot / 60;
                }
                // Splits the offset into a time of day. The hours are not reduced modulo 24, so
                // the offset must be under 86400 s to fit the hours box, whose limit is 23.
                numericUpDownDailySeconds.Value = Offset % 60;
                numericUpDownDailyMinutes.Value = (Offset / 60) % 60;
                numericUpDownDailyHours.Value = (Offset / 3600);
            } else if (radioButtonReportWeekly0.Checked || radioButtonReportWeekly1.Checked ||
                       radioButtonReportWeekly2.Checked || radioButtonReportWeekly3.Checked ||
                       radioButtonReportWeekly4.Checked || radioButtonReportWeekly5.Checked || radioButtonReportWeekly6.Checked) {
                if (Slot != 0) {
                    Slot = Slot - (86400 % Slot);
                    numericUpDownSlotMinutes.Value = Slot / 60;
                }
                numericUpDownWeeklySeconds.Value = Offset % 60;
                numericUpDownWeeklyMinutes.Value = (Offset / 60) % 60;
                numericUpDownWeeklyHours.Value = (Offset / 3600);
            } else if (radioButtonReportMonthly.Checked) {
                if (Slot != 0) {
                    Slot = Slot - (86400 % Slot);
                    numericUpDownSlotMinutes.Value = Slot / 60;
                }
                // Example: an offset of 90061 s shows as 1 day, 1 hour, 1 minute, 1 second. The
                // days box accepts up to 31.
                numericUpDownMonthlySeconds.Value = Offset % 60;
                numericUpDownMonthlyMinutes.Value = (Offset / 60) % 60;
                numericUpDownMonthlyHours.Value = (Offset / 3600) % 24;
                numericUpDownMonthlyDays.Value = (Offset / 86400);
            } else if (radioButtonReportYearly.Checked) {
                if (Slot != 0) {
                    Slot = Slot - (86400 % Slot);
                    numericUpDownSlotMinutes.Value = Slot / 60;
                }
                // Same split as monthly, but the days box accepts up to 366.
                numericUpDownYearlySeconds.Value = Offset % 60;
                numericUpDownYearlyMinutes.Value = (Offset / 60) % 60;
                numericUpDownYearlyHours.Value = (Offset / 3600) % 24;
                numericUpDownYearlyDays.Value = (Offset / 86400);
            }
            // Cleared last, so the handlers that fire after this point save their changes.
            _loading = false;
        }

        /// <summary>
        /// Rebuilds every log parameter from the controls. It is called after almost any edit, so
        /// it always writes the full set instead of the single field that changed.
        /// </summary>
        public void WriteData() {
            // Skips writing while ReadData is filling the controls.
            if (_loading) return;
            
            ShelfConfigLogData LogData = (ShelfConfigLogData)_Data;
            // The sample time is stored in seconds: 10 minutes becomes 600.
            uint Slot = (uint)numericUpDownSlotMinutes.Value * 60;
            uint Mins = 0;
            uint Offset = 0;
            
            LogData.Params.SetValueBoolean("LOG.FLG.ENABLE", checkBoxEnableLOG.Checked);
            // Both enable flags mirror the same checkbox.
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.ENABLE", checkBoxEnableLOG.Checked);
            // A sample time of zero turns off data sampling.
            LogData.Params.SetValueBoolean("LOG.FLG.DATA.ENABLE", (Slot != 0));
            LogData.Params.SetValueBoolean("LOG.FLG.DATA.LOG.SMS", checkBoxLogSms.Checked);
            LogData.Params.SetValueBoolean("LOG.FLG.DATA.LOG.EMAIL", checkBoxLogEmail.Checked);
            LogData.Params.SetValueBoolean("LOG.FLG.DATA.LOG.POST", checkBoxLogCloud.Checked);

            LogData.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.SMS", checkBoxReportSms.Checked);
            LogData.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL", checkBoxReportEmail.Checked);
            LogData.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.FTP", checkBoxReportFtp.Checked);
            LogData.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.SD", checkBoxReportSd.Checked);

            // All report buttons sit in groupBoxReport and auto-check, so at most one of these
            // flags is written true.
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.DAY", radioButtonReportDaily.Checked);
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.WDAY0", radioButtonReportWeekly0.Checked);
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.WDAY1", radioButtonReportWeekly1.Checked);
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.WDAY2", radioButtonReportWeekly2.Checked);
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.WDAY3", radioButtonReportWeekly3.Checked);
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.WDAY4", radioButtonReportWeekly4.Checked);
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.WDAY5", radioButtonReportWeekly5.Checked);
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.WDAY6", radioButtonReportWeekly6.Checked);
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.MONTHLY", radioButtonReportMonthly.Checked);
            LogData.Params.SetValueBoolean("RTC.TRG.FLG.YEARLY", radioButtonReportYearly.Checked);

            if (radioButtonReportPeriod.Checked) {
                // The report period in seconds, for example 60 minutes becomes 3600.
                uint PMins = (uint)numericUpDownPeriodicMinutes.Value * 60;

                // If either the slot or the period is zero, the slot count and offset are both
                // written as 0.
                if (Slot != 0 && PMins != 0) {
                    if (PMins > Slot) {
                        // Rounds to the nearest whole number of slots: a 600 s slot and a 3600 s
                        // period give (3600 + 300) / 600 = 6. A 3900 s period gives 7.
                        Mins = (PMins + (Slot / 2)) / Slot;
                    } else {
                        // A period no longer than one slot still counts as one slot.
                        Mins = 1;
                    }
                    Offset = (uint)numericUpDownPeriodicOffsetSeconds.Value;
                }
            } else if (radioButtonReportDaily.Checked) {
                if (Slot != 0) {
                    // Uses the same adjustment as ReadData. Example: 600 s stays 600, giving 86400
                    // / 600 = 144 slots per day.
                    Slot = Slot - (86400 % Slot);
                    Mins = 86400 / Slot;
                }
                Offset = ((uint)numericUpDownDailyHours.Value * 3600) +
                         ((uint)numericUpDownDailyMinutes.Value * 60) +
                         (uint)numericUpDownDailySeconds.Value;
            } else if (radioButtonReportWeekly0.Checked || radioButtonReportWeekly1.Checked ||
                       radioButtonReportWeekly2.Checked || radioButtonReportWeekly3.Checked ||
                       radioButtonReportWeekly4.Checked || radioButtonReportWeekly5.Checked || radioButtonReportWeekly6.Checked) {
                // Only the slot length is adjusted here. The slot count stays 0 for weekly,
                // monthly and yearly reports.
                if (Slot != 0) {
                    Slot = Slot - (86400 % Slot);
                }
                Offset = ((uint)numericUpDownWeeklyHours.Value * 3600) +
                         ((uint)numericUpDownWeeklyMinutes.Value * 60) +
                         (uint)numericUpDownWeeklySeconds.Value;
            } else if (radioButtonReportMonthly.Checked) {
                if (Slot != 0) {
                    Slot = Slot - (86400 % Slot);
                }
                // Example: 1 day 01:01:01 gives 86400 + 3600 + 60 + 1 = 90061 s.
                Offset = ((uint)numericUpDownMonthlyDays.Value * 86400) +
                         ((uint)numericUpDownMonthlyHours.Value * 3600) +
                         ((uint)numericUpDownMonthlyMinutes.Value * 60) +
                         (uint)numericUpDownMonthlySeconds.Value;
            } else if (radioButtonReportYearly.Checked) {
                if (Slot != 0) {
                    Slot = Slot - (86400 % Slot);
                }
                Offset = ((uint)numericUpDownYearlyDays.Value * 86400) +
                         ((uint)numericUpDownYearlyHours.Value * 3600) +
                         ((uint)numericUpDownYearlyMinutes.Value * 60) +
                         (uint)numericUpDownYearlySeconds.Value;
            }
            
            // Written after the mode flags, with the slot length as adjusted by the branch above.
            LogData.Params.SetValueU32("RTC.TRG.SLOT.TIME", Slot);
            LogData.Params.SetValueU32("RTC.TRG.SLOTS", Mins);
            LogData.Params.SetValueU32("RTC.TRG.OFFSET", Offset);
        }

        /// <summary>
        /// Wired to the Periodic, Daily, Monthly and Yearly buttons. It reads every button's state
        /// rather than the sender, so it applies to whichever mode is checked at that moment. It
        /// may therefore run twice per switch, once for the button being unchecked and once for the
        /// one being checked.
        /// </summary>
        private void radioButtonReportPeriod_CheckedChanged(object sender, EventArgs e) {
            // Each branch enables only the selected mode's fields and disables the fields of every
            // other mode.
            if (radioButtonReportPeriod.Checked) {
                labelReportPeriodic.Enabled = true;                
                labelPeriodicUnit.Enabled = true;
                labelReportPeriodicOffset.Enabled = true;
                labelReportPeriodicOffsetSeconds.Enabled = true;
                numericUpDownPeriodicMinutes.Enabled = true;
                numericUpDownPeriodicOffsetSeconds.Enabled = true;

                labelReportDailyOffset.Enabled = false;
                labelReportDailyOffsetTime.Enabled = false;
                numericUpDownDailyHours.Enabled = false;
                numericUpDownDailyMinutes.Enabled = false;
                numericUpDownDailySeconds.Enabled = false;

                labelReportWeeklyOffset.Enabled = false;
                labelReportWeeklyOffsetTime.Enabled = false;
                numericUpDownWeeklyHours.Enabled = false;
                numericUpDownWeeklyMinutes.Enabled = false;
                numericUpDownWeeklySeconds.Enabled = false;

                labelReportMonthlyOffset.Enabled = false;
                labelReportMonthlyOffsetDay.Enabled = false;
                labelReportMonthlyOffsetTime.Enabled = false;
                numericUpDownMonthlyHours.Enabled = false;
                numericUpDownMonthlyMinutes.Enabled = false;
                numericUpDownMonthlySeconds.Enabled = false;
                numericUpDownMonthlyDays.Enabled = false;

                labelReportYearlyOffset.Enabled = false;
                labelReportYearlyOffsetDay.Enabled = false;
                labelReportYearlyOffsetTime.Enabled = false;
                numericUpDownYearlyHours.Enabled = false;
                numericUpDownYearlyMinutes.Enabled = false;
                numericUpDownYearlySeconds.Enabled = false;
                numericUpDownYearlyDays.Enabled = false;

                // updateSlots must run before updatePeriodicTime, because the period is rebuilt
                // from the freshly computed _slots.
                updateSlots();
                updatePeriodicTime();
            } else if (radioButtonReportDaily.Checked) {                
                labelReportPeriodic.Enabled = false;
                labelPeriodicUnit.Enabled = false;
                labelReportPeriodicOffset.Enabled = false;
                labelReportPeriodicOffsetSeconds.Enabled = false;
                numericUpDownPeriodicMinutes.Enabled = false;
                numericUpDownPeriodicOffsetSeconds.Enabled = false;
                
                labelReportDailyOffset.Enabled = true;
                labelReportDailyOffsetTime.Enabled = true;
                numericUpDownDailyHours.Enabled = true;
                numericUpDownDailyMinutes.Enabled = true;
                numericUpDownDailySeconds.Enabled = true;

                labelReportWeeklyOffset.Enabled = false;
                labelReportWeeklyOffsetTime.Enabled = false;
                numericUpDownWeeklyHours.Enabled = false;
                numericUpDownWeeklyMinutes.Enabled = false;
                numericUpDownWeeklySeconds.Enabled = false;

                labelReportMonthlyOffset.Enabled = false;
                labelReportMonthlyOffsetDay.Enabled = false;
                labelReportMonthlyOffsetTime.Enabled = false;
                numericUpDownMonthlyHours.Enabled = false;
                numericUpDownMonthlyMinutes.Enabled = false;
                numericUpDownMonthlySeconds.Enabled = false;
                numericUpDownMonthlyDays.Enabled = false;

                labelReportYearlyOffset.Enabled = false;
                labelReportYearlyOffsetDay.Enabled = false;
                labelReportYearlyOffsetTime.Enabled = false;
                numericUpDownYearlyHours.Enabled = false;
                numericUpDownYearlyMinutes.Enabled = false;
                numericUpDownYearlySeconds.Enabled = false;
                numericUpDownYearlyDays.Enabled = false;

                // In day-based modes, the sample time is checked to divide a day evenly.
                updateSlotTime();
            } else if (radioButtonReportWeekly0.Checked || radioButtonReportWeekly1.Checked ||
                       radioButtonReportWeekly2.Checked || radioButtonReportWeekly3.Checked ||
                       radioButtonReportWeekly4.Checked || radioButtonReportWeekly5.Checked || radioButtonReportWeekly6.Checked) {                
                // The weekday buttons are not wired to this handler. This branch is reached when a
                // Periodic, Daily, Monthly or Yearly button raises the event while a weekday is
                // checked.
                labelReportPeriodic.Enabled = false;
                labelPeriodicUnit.Enabled = false;
                labelReportPeriodicOffset.Enabled = false;
                labelReportPeriodicOffsetSeconds.Enabled = false;
                numericUpDownPeriodicMinutes.Enabled = false;
                numericUpDownPeriodicOffsetSeconds.Enabled = false;

                labelReportDailyOffset.Enabled = false;
                labelReportDailyOffsetTime.Enabled = false;
                numericUpDownDailyHours.Enabled = false;
                numericUpDownDailyMinutes.Enabled = false;
                numericUpDownDailySeconds.Enabled = false;

                labelReportWeeklyOffset.Enabled = true;
                labelReportWeeklyOffsetTime.Enabled = true;
                numericUpDownWeeklyHours.Enabled = true;
                numericUpDownWeeklyMinutes.Enabled = true;
                numericUpDownWeeklySeconds.Enabled = true;

                labelReportMonthlyOffset.Enabled = false;
                labelReportMonthlyOffsetDay.Enabled = false;
                labelReportMonthlyOffsetTime.Enabled = false;
                numericUpDownMonthlyHours.Enabled = false;
                numericUpDownMonthlyMinutes.Enabled = false;
                numericUpDownMonthlySeconds.Enabled = false;
                numericUpDownMonthlyDays.Enabled = false;

                labelReportYearlyOffset.Enabled = false;
                labelReportYearlyOffsetDay.Enabled = false;
                labelReportYearlyOffsetTime.Enabled = false;
                numericUpDownYearlyHours.Enabled = false;
                numericUpDownYearlyMinutes.Enabled = false;
                numericUpDownYearlySeconds.Enabled = false;
                numericUpDownYearlyDays.Enabled = false;

                updateSlotTime();
            } else if (radioButtonReportMonthly.Checked) {                
                labelReportPeriodic.Enabled = false;
                labelPeriodicUnit.Enabled = false;
                labelReportPeriodicOffset.Enabled = false;
                labelReportPeriodicOffsetSeconds.Enabled = false;
                numericUpDownPeriodicMinutes.Enabled = false;
                numericUpDownPeriodicOffsetSeconds.Enabled = false;

                labelReportDailyOffset.Enabled = false;
                labelReportDailyOffsetTime.Enabled = false;
                numericUpDownDailyHours.Enabled = false;
                numericUpDownDailyMinutes.Enabled = false;
                numericUpDownDailySeconds.Enabled = false;

                labelReportWeeklyOffset.Enabled = false;
                labelReportWeeklyOffsetTime.Enabled = false;
                numericUpDownWeeklyHours.Enabled = false;
                numericUpDownWeeklyMinutes.Enabled = false;
                numericUpDownWeeklySeconds.Enabled = false;

                labelReportMonthlyOffset.Enabled = true;
                labelReportMonthlyOffsetDay.Enabled = true;
                labelReportMonthlyOffsetTime.Enabled = true;
                numericUpDownMonthlyHours.Enabled = true;
                numericUpDownMonthlyMinutes.Enabled = true;
                numericUpDownMonthlySeconds.Enabled = true;
                numericUpDownMonthlyDays.Enabled = true;

                labelReportYearlyOffset.Enabled = false;
                labelReportYearlyOffsetDay.Enabled = false;
                labelReportYearlyOffsetTime.Enabled = false;
                numericUpDownYearlyHours.Enabled = false;
                numericUpDownYearlyMinutes.Enabled = false;
                numericUpDownYearlySeconds.Enabled = false;
                numericUpDownYearlyDays.Enabled = false;

                updateSlotTime();
            } else if (radioButtonReportYearly.Checked) {                
                labelReportPeriodic.Enabled = false;
                labelPeriodicUnit.Enabled = false;
                labelReportPeriodicOffset.Enabled = false;
                labelReportPeriodicOffsetSeconds.Enabled = false;
                numericUpDownPeriodicMinutes.Enabled = false;
                numericUpDownPeriodicOffsetSeconds.Enabled = false;

                labelReportDailyOffset.Enabled = false;
                labelReportDailyOffsetTime.Enabled = false;
                numericUpDownDailyHours.Enabled = false;
                numericUpDownDailyMinutes.Enabled = false;
                numericUpDownDailySeconds.Enabled = false;

                labelReportWeeklyOffset.Enabled = false;
                labelReportWeeklyOffsetTime.Enabled = false;
                numericUpDownWeeklyHours.Enabled = false;
                numericUpDownWeeklyMinutes.Enabled = false;
                numericUpDownWeeklySeconds.Enabled = false;

                labelReportMonthlyOffset.Enabled = false;
                labelReportMonthlyOffsetDay.Enabled = false;
                labelReportMonthlyOffsetTime.Enabled = false;
                numericUpDownMonthlyHours.Enabled = false;
                numericUpDownMonthlyMinutes.Enabled = false;
                numericUpDownMonthlySeconds.Enabled = false;
                numericUpDownMonthlyDays.Enabled = false;

                labelReportYearlyOffset.Enabled = true;
                labelReportYearlyOffsetDay.Enabled = true;
                labelReportYearlyOffsetTime.Enabled = true;
                numericUpDownYearlyHours.Enabled = true;
                numericUpDownYearlyMinutes.Enabled = true;
                numericUpDownYearlySeconds.Enabled = true;
                numericUpDownYearlyDays.Enabled = true;

                updateSlotTime();
            }

            // Saves the final state. While ReadData runs, this returns early because of _loading.
            WriteData();
        }

        /// <summary>
        /// Works in minutes. Outside Periodic mode it warns when the sample time does not divide
        /// 1440, the number of minutes in a day, and shrinks it. In Periodic mode it recomputes
        /// _slots in the same way as updateSlots.
        /// </summary>
        private void updateSlotTime() {
            uint ST = (uint)numericUpDownSlotMinutes.Value;
            uint PT = (uint)numericUpDownPeriodicMinutes.Value;

            if (!radioButtonReportPeriod.Checked) {
                if ((ST != 0) && ((1440 % ST) != 0)) {                    
                    MessageBox.Show(Properties.Resources.ReportDayError, _ProjectManager.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Example: 7 minutes leaves 1440 % 7 = 5, so the value becomes 2. Setting
                    // Value raises ValueChanged, which calls WriteData again.
                    ST = ST - (1440 % ST);
                    numericUpDownSlotMinutes.Value = ST;
                    return;
                }
            } else {
                // Rounds to the nearest slot count, with a minimum of 1.
                if (radioButtonReportPeriod.Checked && (ST != 0) && (PT != 0)) {
                    if (PT > ST) {
                        _slots = (PT + (ST / 2)) / ST;
                    } else {
                        _slots = 1;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Sets _slots to the period divided by the sample time, rounded to the nearest whole
        /// number. It becomes 0 outside Periodic mode or when either value is zero.
        /// </summary>
        private void updateSlots() {
            uint ST = (uint)numericUpDownSlotMinutes.Value;
            uint PT = (uint)numericUpDownPeriodicMinutes.Value;
            
            // Example: a 10-minute slot and a 65-minute period give (65 + 5) / 10 = 7.
            if (radioButtonReportPeriod.Checked && (ST != 0) && (PT != 0)) {
                if (PT > ST) {
                    _slots = (PT + (ST / 2)) / ST;
                } else {
                    _slots = 1;
                }
            } else {
                _slots = 0;
            }
        }

        /// <summary>
        /// Snaps the period to a whole number of sample slots, using the _slots computed just
        /// before.
        /// </summary>
        private void updatePeriodicTime() {
            if (radioButtonReportPeriod.Checked) {
                // Example: a 10-minute slot with _slots = 7 gives 70. A zero slot or period gives
                // 0.
                decimal PT = numericUpDownSlotMinutes.Value * _slots;

                // A mismatch shows a warning and replaces the period. Setting Value raises
                // ValueChanged, which then writes the data.
                if (PT != numericUpDownPeriodicMinutes.Value) {
                    MessageBox.Show(Properties.Resources.ReportTimeError, _ProjectManager.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numericUpDownPeriodicMinutes.Value = PT;
                }
                // Makes the spin buttons step by whole slots.
                numericUpDownPeriodicMinutes.Increment = numericUpDownSlotMinutes.Value;
                if (numericUpDownPeriodicMinutes.Value != 0) {
                    // Limits the offset to one period in seconds, for example 70 minutes gives
                    // 4200. A zero period leaves the previous limit in place.
                    numericUpDownPeriodicOffsetSeconds.Maximum = numericUpDownPeriodicMinutes.Value * 60;
                }
            }
        }

        /// <summary>
        /// Shared change handler for the sample time, the offset fields, the notification
        /// checkboxes and the weekday buttons.
        /// </summary>
        private void numericUpDownSlotMinutes_ValueChanged(object sender, EventArgs e) {
            // Saving to the SD card is refused while the admin model's Ethernet FTP server is
            // enabled.
            if(checkBoxReportSd.Checked && _ProjectManager.AdminModel.Eth.IsFTPServerEnabled) {
                MessageBox.Show("This cannot be active with the embed FTP server enabled!", _ProjectManager.DocumentName);
                // Unchecking raises CheckedChanged, which re-enters this handler. Since the
                // checkbox is now unchecked, that nested call only writes the data, so WriteData
                // runs twice.
                checkBoxReportSd.Checked = false;
            }
            WriteData();
        }

        /// <summary>
        /// Enables or disables the editing groups and the SD warning together with logging, then
        /// saves.
        /// </summary>
        private void checkBoxEnableLOG_CheckedChanged(object sender, EventArgs e) {
            groupBoxLogTime.Enabled = checkBoxEnableLOG.Checked;
            groupBoxReport.Enabled = checkBoxEnableLOG.Checked;
            labelSDWarning.Enabled = checkBoxEnableLOG.Checked;
            WriteData();
            // OnChange is optional. When no handler is attached, nothing is raised.
            if (OnChange != null) OnChange(this, null);
        }
    }
}
