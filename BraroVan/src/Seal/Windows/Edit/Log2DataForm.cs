/*
 * Edits the event-logger and data-logger settings of one ShelfLogData through named parameters in
 * _data.Params. Boolean keys are LOG.FLG.* and TLG.FLG.*, and timer values are TLG.* counts of
 * seconds. readData runs from the constructor and copies those parameters into the controls, while
 * the CheckedChanged and Leave handlers keep the controls consistent as the user edits. Apply
 * calls writeData, which converts the controls back to parameters, and then calls _data.Update().
 * An output channel checkbox can be enabled only when the project document enables the matching
 * service. _dataReportTriggers ties the trigger-time spinner to the report-time spinner, and both
 * spinners show minutes.
 */
using System;
using System.Windows.Forms;
using Seal.Document;
using Seal.Document.Data;
using Seal.Workspace;

namespace Seal.Windows.Edit
{
    public partial class Log2DataForm : Form
    {
        /// <summary>
        /// Project whose service switches (GSM, SMTP, FTP upload, HTTP, MQTT, web server) decide
        /// which output checkboxes may be enabled, and whose Variables fill the grid and give the
        /// label and unit limits. Set to null when the form closes.
        /// </summary>
        private ProjectDocument _document;
        /// <summary>
        /// Logger being edited. Its Params hold every flag and timer by string key, and Rtu.Version
        /// gates the "TRG Only" and report-on-stop options. Only writeData changes it, so closing
        /// without Apply leaves it exactly as loaded.
        /// </summary>
        private ShelfLogData _data;
        /// <summary>
        /// Number of trigger periods in one periodic data report. readTimerData loads it,
        /// updateDataTriggerTime and updateDataReportTriggers recompute it from the two minute
        /// spinners, and updateDataReportTime multiplies it back to snap the report time. In
        /// periodic mode this keeps the report time a whole multiple of the trigger time.
        /// </summary>
        private uint _dataReportTriggers;

        /// <summary>
        /// Builds the controls, then loads values only when the document, its Variables and the
        /// logger are all present. Otherwise the form keeps its designer defaults, and the options
        /// tab control stays disabled because the master Enable box is never checked.
        /// </summary>
        public Log2DataForm(ProjectDocument doc, ShelfLogData data)
        {
            InitializeComponent();

            _document = doc;
            _data = data;

            if (_document != null && _document.Variables != null && _data != null)
            {
                //read current data
                readData();
            }
        }

        /// <summary>
        /// Copies the logger's parameters into the controls. Order matters because each Checked
        /// assignment raises that box's CheckedChanged handler. Checking checkBoxEnable enables the
        /// tab control. The first change of checkBoxEventEnable is swallowed through
        /// _ignorecheckBoxEventEnableChange. The checkBoxDataEnable handler enables the data
        /// controls before the service checks further down disable the channels the project lacks.
        /// Timer modes are read last.
        /// </summary>
        private void readData()
        {
            //variables
            _document.Variables.PopulateDataLoggerGridView(dataGridViewVariables);

            //logger
            textBoxLabel.Text = _data.Label;

            //caption
            this.Text = _data.ShortDescription;

            //option

            if (_document.IsMqttClientEnabled)
            {
                // With an MQTT client enabled, both post checkboxes are relabelled as publish
                // options. The same LOG.FLG.*.LOG.POST keys store either choice.
                checkBoxEventLogPost.Text = Properties.Resources.CaptionPublishMqtt;
                checkBoxDataLogPost.Text = Properties.Resources.CaptionPublishMqtt;
            }
            else
            {
                checkBoxEventLogPost.Text = Properties.Resources.CaptionPostHttp;
                checkBoxDataLogPost.Text = Properties.Resources.CaptionPostHttp;
            }

            if (_document.IsWebServerEnabled)
            {
                // With the web server on, diagnostic logging is forced on and locked whatever the
                // stored flag says, so writeData will save it as true.
                checkBoxEventDiagnostic.Checked = true;
                checkBoxEventDiagnostic.Enabled = false;
            }
            else
            {
                // Without the web server, the stored diagnostic flag is loaded even when the
                // master flag below is clear.
                checkBoxEventDiagnostic.Checked = _data.Params.GetValueBoolean("LOG.FLG.DIAG.ENABLE");
            }

            // Master flag. Per-channel values load only when it is set. With it clear, every
            // sub-option keeps its designer default and the tab control stays disabled, though
            // both timer sections are still loaded below.
            bool enable = _data.Params.GetValueBoolean("LOG.FLG.ENABLE");
            checkBoxEnable.Checked = enable;
            if(enable)
            {
                // This assignment raises checkBoxEventEnable_CheckedChanged while the guard is
                // still true. The handler therefore returns without forcing diagnostic and info
                // on, and the report group is enabled here from the loaded value instead.
                checkBoxEventEnable.Checked = enable && _data.Params.GetValueBoolean("LOG.FLG.EVENT.ENABLE");
                groupBoxEventReport.Enabled = checkBoxEventEnable.Checked;

                checkBoxEventInfo.Checked = _data.Params.GetValueBoolean("LOG.FLG.INFO.ENABLE");
                checkBoxEventReportSd.Checked = _data.Params.GetValueBoolean("LOG.FLG.EVENT.REPORT.SD");

                // Each channel follows one pattern. If the project has the service, the stored
                // flag is loaded; otherwise the box is cleared and disabled, so writeData later
                // stores false for that key.
                if (_document.IsGsmEnabled)
                {
                    checkBoxEventLogSms.Checked = _data.Params.GetValueBoolean("LOG.FLG.EVENT.LOG.SMS");
                }
                else
                {
                    checkBoxEventLogSms.Checked = false;
                    checkBoxEventLogSms.Enabled = false;
                }

                if (_document.IsSmtpClientEnabled)
                {
                    checkBoxEventLogEmail.Checked = _data.Params.GetValueBoolean("LOG.FLG.EVENT.LOG.EMAIL");
                    checkBoxEventReportEmail.Checked = _data.Params.GetValueBoolean("LOG.FLG.EVENT.REPORT.EMAIL");
                }
                else
                {
                    checkBoxEventLogEmail.Checked = false;
                    checkBoxEventLogEmail.Enabled = false;

                    checkBoxEventReportEmail.Checked = false;
                    checkBoxEventReportEmail.Enabled = false;
                }

                if (_document.IsFtpClientUploadEnabled)
                {
                    checkBoxEventReportFtp.Checked = _data.Params.GetValueBoolean("LOG.FLG.EVENT.REPORT.FTP");
                }
                else
                {
                    checkBoxEventReportFtp.Checked = false;
                    checkBoxEventReportFtp.Enabled = false;
                }

                // Post is offered with either an HTTP or an MQTT client, matching the caption
                // choice above.
                if (_document.IsHttpClientEnabled || _document.IsMqttClientEnabled)
                {
                    checkBoxEventLogPost.Checked = _data.Params.GetValueBoolean("LOG.FLG.EVENT.LOG.POST");
                }
                else
                {
                    checkBoxEventLogPost.Checked = false;
                    checkBoxEventLogPost.Enabled = false;
                }

                // "TRG Only" exists only for RTU versions above 3. On older versions it stays
                // disabled and unchecked as in the designer, and writeData does not touch its key.
                if (_data.Rtu.Version > 3)
                {
                    checkBoxAsync.Enabled = true;
                    checkBoxAsync.Checked = enable && _data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.ASYNC");
                }

                // Setting this raises checkBoxDataEnable_CheckedChanged. That handler enables the
                // data channel boxes for the available services, the trigger spinner and the
                // report group, then refreshes the enable caption.
                checkBoxDataEnable.Checked = enable && _data.Params.GetValueBoolean("LOG.FLG.DATA.ENABLE");
                checkBoxDataReportSd.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SD");

                if (_document.IsGsmEnabled)
                {
                    checkBoxDataLogSms.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.SMS");
                    checkBoxDataReportSms.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.SMS");
                }
                else
                {
                    checkBoxDataLogSms.Checked = false;
                    checkBoxDataLogSms.Enabled = false;
                    checkBoxDataReportSms.Checked = false;
                    checkBoxDataReportSms.Enabled = false;
                }

                if (_document.IsSmtpClientEnabled)
                {
                    checkBoxDataLogEmail.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.EMAIL");
                    checkBoxDataReportEmail.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL");
                }
                else
                {
                    checkBoxDataLogEmail.Checked = false;
                    checkBoxDataLogEmail.Enabled = false;
                    checkBoxDataReportEmail.Checked = false;
                    checkBoxDataReportEmail.Enabled = false;
                }

                if (_document.IsFtpClientUploadEnabled)
                {
                    checkBoxDataReportFtp.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.FTP");
                }
                else
                {
                    checkBoxDataReportFtp.Checked = false;
                    checkBoxDataReportFtp.Enabled = false;
                }

                if (_document.IsHttpClientEnabled || _document.IsMqttClientEnabled)
                {
                    checkBoxDataLogPost.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.LOG.POST");
                }
                else
                {
                    checkBoxDataLogPost.Checked = false;
                    checkBoxDataLogPost.Enabled = false;
                }

                // Report-on-stop needs an RTU version above 0. On version 0 it is cleared and
                // disabled, and writeData leaves its key untouched.
                if (_data.Rtu.Version > 0)
                {
                    checkBoxDataReportSync.Enabled = true;
                    checkBoxDataReportSync.Checked = _data.Params.GetValueBoolean("LOG.FLG.DATA.REPORT.STOP");
                }
                else
                {
                    checkBoxDataReportSync.Enabled = false;
                    checkBoxDataReportSync.Checked = false;
                }
            }

            // Clears the guard even when the event enable box never changed above (master off or
            // stored false). From here on, every user toggle runs the full handler.
            _ignorecheckBoxEventEnableChange = false;

            // Event timers are read before data timers. Each method checks a radio button and
            // fills spinners, and the radio handlers then adjust which rows are enabled.
            readTimerEvent();
            readTimerData();
        }

        /// <summary>
        /// Picks the event report mode from the first set flag, tested in this order: day, WDAY0 to
        /// WDAY6 (SUN to SAT), monthly, yearly. If no flag is set, the designer's Daily stays
        /// selected. It then splits the stored offset in seconds into the spinners of the selected
        /// mode only. The other modes keep their zero defaults.
        /// </summary>
        private void readTimerEvent()
        {
            uint timerPeriod = 0;
            uint reportTime = _data.Params.GetValueU32("TLG.EVENT.REPORT.TIME");
            // Despite its name, timerPeriod holds the offset in seconds from here on.
            timerPeriod = _data.Params.GetValueU32("TLG.EVENT.OFFSET");

            if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.DAY")) radioButtonEventReportDaily.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.WDAY0")) radioButtonEventReportWeekly0.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.WDAY1")) radioButtonEventReportWeekly1.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.WDAY2")) radioButtonEventReportWeekly2.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.WDAY3")) radioButtonEventReportWeekly3.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.WDAY4")) radioButtonEventReportWeekly4.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.WDAY5")) radioButtonEventReportWeekly5.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.WDAY6")) radioButtonEventReportWeekly6.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.MONTHLY")) radioButtonEventReportMonthly.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.EVENT.YEARLY")) radioButtonEventReportYearly.Checked = true;

            if (radioButtonEventReportDaily.Checked)
            {
                // Daily and weekly offsets fit inside one day. For 3723 s: 3723 % 60 = 3 s, (3723
                // / 60) % 60 = 2 min and 3723 / 3600 = 1 h, which shows as 01:02:03. The hours
                // spinners accept 0 to 23, so the offset is expected to stay below 86400 s here.
                numericUpDownEventDailySeconds.Value = timerPeriod % 60;
                numericUpDownEventDailyMinutes.Value = (timerPeriod / 60) % 60;
                numericUpDownEventDailyHours.Value = timerPeriod / 3600;
            }
            else if (radioButtonEventReportWeekly0.Checked || radioButtonEventReportWeekly1.Checked || radioButtonEventReportWeekly2.Checked || radioButtonEventReportWeekly3.Checked || radioButtonEventReportWeekly4.Checked || radioButtonEventReportWeekly5.Checked || radioButtonEventReportWeekly6.Checked)
            {
                numericUpDownEventWeeklySeconds.Value = timerPeriod % 60;
                numericUpDownEventWeeklyMinutes.Value = (timerPeriod / 60) % 60;
                numericUpDownEventWeeklyHours.Value = timerPeriod / 3600;
            }
            else if (radioButtonEventReportMonthly.Checked)
            {
                // Monthly and yearly offsets also carry whole days. For 90061 s: 1 s, 1 min,
                // (90061 / 3600) % 24 = 1 h and 90061 / 86400 = 1 day. The day spinners cap at 31
                // (monthly) and 366 (yearly).
                numericUpDownEventMonthlySeconds.Value = timerPeriod % 60;
                numericUpDownEventMonthlyMinutes.Value = (timerPeriod / 60) % 60;
                numericUpDownEventMonthlyHours.Value = (timerPeriod / 3600) % 24;
                numericUpDownEventMonthlyDays.Value = timerPeriod / 86400;
            }
            else if (radioButtonEventReportYearly.Checked)
            {
                numericUpDownEventYearlySeconds.Value = timerPeriod % 60;
                numericUpDownEventYearlyMinutes.Value = (timerPeriod / 60) % 60;
                numericUpDownEventYearlyHours.Value = (timerPeriod / 3600) % 24;
                numericUpDownEventYearlyDays.Value = timerPeriod / 86400;
            }
        }

        /// <summary>
        /// Reads the trigger period, the triggers per report and the offset, all stored in seconds.
        /// It selects the data report mode like readTimerEvent, with Periodic staying selected when
        /// no flag is set. It then fills that mode's controls, and the trigger and report spinners
        /// show minutes, so seconds are divided by 60.
        /// </summary>
        private void readTimerData()
        {
            uint timerPeriod = 0;
            uint timerReportPeriod = 0;
            uint timerReportTriggers = 0;
            uint timerOffsetPeriod = 0;

            timerPeriod = _data.Params.GetValueU32("TLG.DATA.TRIGGER.TIME");
            timerReportTriggers = _data.Params.GetValueU32("TLG.DATA.REPORT.TRIGGERS");
            timerOffsetPeriod = _data.Params.GetValueU32("TLG.DATA.OFFSET");

            // Report length in seconds. For example, 600 s triggers with 6 triggers per report
            // give 3600 s.
            timerReportPeriod = timerReportTriggers * timerPeriod;

            if (_data.Params.GetValueBoolean("TLG.FLG.DATA.DAY")) radioButtonDataReportDaily.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.DATA.WDAY0")) radioButtonDataReportWeekly0.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.DATA.WDAY1")) radioButtonDataReportWeekly1.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.DATA.WDAY2")) radioButtonDataReportWeekly2.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.DATA.WDAY3")) radioButtonDataReportWeekly3.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.DATA.WDAY4")) radioButtonDataReportWeekly4.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.DATA.WDAY5")) radioButtonDataReportWeekly5.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.DATA.WDAY6")) radioButtonDataReportWeekly6.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.DATA.MONTHLY")) radioButtonDataReportMonthly.Checked = true;
            else if (_data.Params.GetValueBoolean("TLG.FLG.DATA.YEARLY")) radioButtonDataReportYearly.Checked = true;

            if (radioButtonDataReportPeriod.Checked)
            {
                // With 600 s and 6 triggers, the trigger spinner shows 10 min, the report spinner
                // shows 60 min and steps by 10, and the offset maximum becomes 3600 s, one report
                // period. A zero period leaves the designer values of 10 and 60 min.
                _dataReportTriggers = timerReportTriggers;
                numericUpDownDataTriggerOffset.Value = timerOffsetPeriod;
                if (timerPeriod != 0)
                {
                    numericUpDownDataTriggerTime.Value = timerPeriod / 60;
                    numericUpDownDataReportTime.Increment = numericUpDownDataTriggerTime.Value;
                }
                if (timerReportPeriod != 0)
                {
                    numericUpDownDataReportTime.Value = timerReportPeriod / 60;
                    numericUpDownDataTriggerOffset.Maximum = timerReportPeriod;
                }
            }
            else if (radioButtonDataReportDaily.Checked)
            {
                // Daily keeps the stored trigger count. The weekly, monthly and yearly branches
                // leave _dataReportTriggers at its current value.
                _dataReportTriggers = timerReportTriggers;
                if (timerPeriod != 0)
                {
                    // In calendar modes the stored trigger period is reduced by 86400 % period
                    // before display, the same step writeTimerData applies. 600 s is unchanged
                    // because 86400 % 600 = 0. 420 s becomes 420 - 300 = 120 s and shows as 2 min.
                    timerPeriod -= 86400 % timerPeriod;
                    numericUpDownDataTriggerTime.Value = timerPeriod / 60;
                }
                numericUpDownDataDailySeconds.Value = timerOffsetPeriod % 60;
                numericUpDownDataDailyMinutes.Value = (timerOffsetPeriod / 60) % 60;
                numericUpDownDataDailyHours.Value = timerOffsetPeriod / 3600;
            }
            else if (radioButtonDataReportWeekly0.Checked || radioButtonDataReportWeekly1.Checked || radioButtonDataReportWeekly2.Checked || radioButtonDataReportWeekly3.Checked || radioButtonDataReportWeekly4.Checked || radioButtonDataReportWeekly5.Checked || radioButtonDataReportWeekly6.Checked)
            {
                if (timerPeriod != 0)
                {
                    timerPeriod -= 86400 % timerPeriod;
                    numericUpDownDataTriggerTime.Value = timerPeriod / 60;
                }
                numericUpDownDataWeeklySeconds.Value = timerOffsetPeriod % 60;
                numericUpDownDataWeeklyMinutes.Value = (timerOffsetPeriod / 60) % 60;
                numericUpDownDataWeeklyHours.Value = timerOffsetPeriod / 3600;
            }
            else if (radioButtonDataReportMonthly.Checked)
            {
                if (timerPeriod != 0)
                {
                    timerPeriod -= 86400 % timerPeriod;
                    numericUpDownDataTriggerTime.Value = timerPeriod / 60;
                }
                numericUpDownDataMonthlySeconds.Value = timerOffsetPeriod % 60;
                numericUpDownDataMonthlyMinutes.Value = (timerOffsetPeriod / 60) % 60;
                numericUpDownDataMonthlyHours.Value = (timerOffsetPeriod / 3600) % 24;
                numericUpDownDataMonthlyDays.Value = timerOffsetPeriod / 86400;
            }
            else if (radioButtonDataReportYearly.Checked)
            {
                if (timerPeriod != 0)
                {
                    timerPeriod -= 86400 % timerPeriod;
                    numericUpDownDataTriggerTime.Value = timerPeriod / 60;
                }
                numericUpDownDataYearlySeconds.Value = timerOffsetPeriod % 60;
                numericUpDownDataYearlyMinutes.Value = (timerOffsetPeriod / 60) % 60;
                numericUpDownDataYearlyHours.Value = (timerOffsetPeriod / 3600) % 24;
                numericUpDownDataYearlyDays.Value = timerOffsetPeriod / 86400;
            }
        }

        /// <summary>
        /// Writes every control back into _data.Params, including disabled boxes, which readData
        /// cleared and which therefore save as false. Event enable and data enable each go to both
        /// a LOG.FLG and a TLG.FLG key. The timer keys follow through writeTimerEvent and
        /// writeTimerData. Last, each grid row is handed to the VariableReference stored in its
        /// Tag.
        /// </summary>
        private void writeData()
        {
            //checkboxes - event

            _data.Params.SetValueBoolean("LOG.FLG.ENABLE", checkBoxEnable.Checked);

            _data.Params.SetValueBoolean("LOG.FLG.EVENT.ENABLE", checkBoxEventEnable.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.ENABLE", checkBoxEventEnable.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DIAG.ENABLE", checkBoxEventDiagnostic.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.INFO.ENABLE", checkBoxEventInfo.Checked);

            _data.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.SMS", checkBoxEventLogSms.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.EMAIL", checkBoxEventLogEmail.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.EVENT.LOG.POST", checkBoxEventLogPost.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.EVENT.REPORT.EMAIL", checkBoxEventReportEmail.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.EVENT.REPORT.FTP", checkBoxEventReportFtp.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.EVENT.REPORT.SD", checkBoxEventReportSd.Checked);

            // Same version gate as readData, so on RTU versions up to 3 the stored async key keeps
            // its previous value.
            if (_data.Rtu.Version > 3)
            {
                _data.Params.SetValueBoolean("LOG.FLG.DATA.LOG.ASYNC", checkBoxAsync.Checked);
            }

            _data.Params.SetValueBoolean("LOG.FLG.DATA.ENABLE", checkBoxDataEnable.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.ENABLE", checkBoxDataEnable.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.LOG.SMS", checkBoxDataLogSms.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.LOG.EMAIL", checkBoxDataLogEmail.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.LOG.POST", checkBoxDataLogPost.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.SMS", checkBoxDataReportSms.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.EMAIL", checkBoxDataReportEmail.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.FTP", checkBoxDataReportFtp.Checked);
            _data.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.SD", checkBoxDataReportSd.Checked);

            // Report-on-stop is saved only for versions above 0, matching the gate in readData.
            if (_data.Rtu.Version > 0)
            {
                _data.Params.SetValueBoolean("LOG.FLG.DATA.REPORT.STOP", checkBoxDataReportSync.Checked);
            }

            writeTimerEvent();
            writeTimerData();

            //update variables
            foreach (DataGridViewRow row in dataGridViewVariables.Rows)
            {
                // Rows whose Tag is null are skipped. Any other Tag must be a
                // Variables.VariableReference, or the cast throws.
                if (row.Tag != null)
                {
                    Variables.VariableReference vr = (Variables.VariableReference)row.Tag;
                    if (vr != null)
                    {
                        vr.UpdateFromDataLoggerGridView(row);
                    }
                }
            }

        }

        /// <summary>
        /// Saves one flag per event mode. All ten radio buttons sit in one group box, so exactly
        /// one flag is written true. The report period is 86400 s for daily and 0 for every other
        /// mode. The offset is rebuilt from the selected mode's spinners only.
        /// </summary>
        private void writeTimerEvent()
        {
            uint timerPeriod = 0;
            uint timerOffsetPeriod = 0;

            _data.Params.SetValueBoolean("TLG.FLG.EVENT.DAY", radioButtonEventReportDaily.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.WDAY0", radioButtonEventReportWeekly0.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.WDAY1", radioButtonEventReportWeekly1.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.WDAY2", radioButtonEventReportWeekly2.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.WDAY3", radioButtonEventReportWeekly3.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.WDAY4", radioButtonEventReportWeekly4.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.WDAY5", radioButtonEventReportWeekly5.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.WDAY6", radioButtonEventReportWeekly6.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.MONTHLY", radioButtonEventReportMonthly.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.EVENT.YEARLY", radioButtonEventReportYearly.Checked);

            if (radioButtonEventReportDaily.Checked)
            {
                timerPeriod = 86400;
                // For 01:02:03 this gives 1*3600 + 2*60 + 3 = 3723 s, the value readTimerEvent
                // splits back into the same spinners.
                timerOffsetPeriod = (uint)numericUpDownEventDailyHours.Value * 3600+ (uint)numericUpDownEventDailyMinutes.Value * 60 + (uint)numericUpDownEventDailySeconds.Value;
            }
            else if (radioButtonEventReportWeekly0.Checked || radioButtonEventReportWeekly1.Checked || radioButtonEventReportWeekly2.Checked || radioButtonEventReportWeekly3.Checked || radioButtonEventReportWeekly4.Checked || radioButtonEventReportWeekly5.Checked || radioButtonEventReportWeekly6.Checked)
            {
                timerOffsetPeriod = (uint)numericUpDownEventWeeklyHours.Value * 3600 + (uint)numericUpDownEventWeeklyMinutes.Value * 60 + (uint)numericUpDownEventWeeklySeconds.Value;
            }
            else if (radioButtonEventReportMonthly.Checked)
            {
                // One day at 01:01:01 gives 86400 + 3600 + 60 + 1 = 90061 s.
                timerOffsetPeriod = (uint)numericUpDownEventMonthlyDays.Value*86400 + (uint)numericUpDownEventMonthlyHours.Value * 3600 + (uint)numericUpDownEventMonthlyMinutes.Value * 60 + (uint)numericUpDownEventMonthlySeconds.Value;
            }
            else if (radioButtonEventReportYearly.Checked)
            {
                timerOffsetPeriod = (uint)numericUpDownEventYearlyDays.Value * 86400 + (uint)numericUpDownEventYearlyHours.Value * 3600 + (uint)numericUpDownEventYearlyMinutes.Value * 60 + (uint)numericUpDownEventYearlySeconds.Value;
            }

            _data.Params.SetValueU32("TLG.EVENT.REPORT.TIME", timerPeriod);
            _data.Params.SetValueU32("TLG.EVENT.OFFSET", timerOffsetPeriod);
        }

        private void writeTimerData()
        {
            // Trigger minutes become seconds. The spinner's minimum is 1, so timerPeriod is at
            // least 60 here.
            uint timerPeriod = (uint)numericUpDownDataTriggerTime.Value * 60;
            uint timerReportTriggers = 0;
            uint timerOffsetPeriod = 0;

            _data.Params.SetValueBoolean("TLG.FLG.DATA.DAY", radioButtonDataReportDaily.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.WDAY0", radioButtonDataReportWeekly0.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.WDAY1", radioButtonDataReportWeekly1.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.WDAY2", radioButtonDataReportWeekly2.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.WDAY3", radioButtonDataReportWeekly3.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.WDAY4", radioButtonDataReportWeekly4.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.WDAY5", radioButtonDataReportWeekly5.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.WDAY6", radioButtonDataReportWeekly6.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.MONTHLY", radioButtonDataReportMonthly.Checked);
            _data.Params.SetValueBoolean("TLG.FLG.DATA.YEARLY", radioButtonDataReportYearly.Checked);

            if (radioButtonDataReportPeriod.Checked)
            {
                uint reportPeriod = (uint)numericUpDownDataReportTime.Value * 60;
                if (timerPeriod != 0 && reportPeriod != 0)
                {
                    if (reportPeriod > timerPeriod)
                    {
                        // Rounded division. A 65 min report (3900 s) with 10 min triggers (600 s)
                        // gives (3900 + 300) / 600 = 7 triggers. A report no longer than one
                        // trigger counts as 1.
                        timerReportTriggers = (reportPeriod + timerPeriod / 2) / timerPeriod;
                    }
                    else
                    {
                        timerReportTriggers = 1;
                    }
                    // The offset is saved only in periodic mode when both periods are nonzero;
                    // otherwise it stays 0.
                    timerOffsetPeriod = (uint)numericUpDownDataTriggerOffset.Value;
                }
            }
            else if (radioButtonDataReportDaily.Checked)
            {
                if (timerPeriod != 0)
                {
                    // Daily reduces the period the same way readTimerData does, then counts
                    // triggers per day. 10 min is 600 s, and 86400 / 600 gives 144 triggers per
                    // report.
                    timerPeriod -= 86400 % timerPeriod;
                    timerReportTriggers = 86400 / timerPeriod;
                }
                timerOffsetPeriod = (uint)numericUpDownDataDailyHours.Value * 3600 + (uint)numericUpDownDataDailyMinutes.Value * 60 + (uint)numericUpDownDataDailySeconds.Value;
            }
            else if (radioButtonDataReportWeekly0.Checked || radioButtonDataReportWeekly1.Checked || radioButtonDataReportWeekly2.Checked || radioButtonDataReportWeekly3.Checked || radioButtonDataReportWeekly4.Checked || radioButtonDataReportWeekly5.Checked || radioButtonDataReportWeekly6.Checked)
            {
                // Weekly, monthly and yearly save a trigger count of 0. Only the reduced trigger
                // period and the offset are written for them.
                if (timerPeriod != 0)
                {
                    timerPeriod -= 86400 % timerPeriod;
                }
                timerOffsetPeriod = (uint)numericUpDownDataWeeklyHours.Value * 3600 + (uint)numericUpDownDataWeeklyMinutes.Value * 60 + (uint)numericUpDownDataWeeklySeconds.Value;
            }
            else if (radioButtonDataReportMonthly.Checked)
            {
                if (timerPeriod != 0)
                {
                    timerPeriod -= 86400 % timerPeriod;
                }
                timerOffsetPeriod = (uint)numericUpDownDataMonthlyDays.Value * 86400 + (uint)numericUpDownDataMonthlyHours.Value * 3600 + (uint)numericUpDownDataMonthlyMinutes.Value * 60 + (uint)numericUpDownDataMonthlySeconds.Value;
            }
            else if (radioButtonDataReportYearly.Checked)
            {
                if (timerPeriod != 0)
                {
                    timerPeriod -= 86400 % timerPeriod;
                }
                timerOffsetPeriod = (uint)numericUpDownDataYearlyDays.Value * 86400 + (uint)numericUpDownDataYearlyHours.Value * 3600 + (uint)numericUpDownDataYearlyMinutes.Value * 60 + (uint)numericUpDownDataYearlySeconds.Value;
            }

            _data.Params.SetValueU32("TLG.DATA.TRIGGER.TIME", timerPeriod);
            _data.Params.SetValueU32("TLG.DATA.REPORT.TRIGGERS", timerReportTriggers);
            _data.Params.SetValueU32("TLG.DATA.OFFSET", timerOffsetPeriod);
        }



        /// <summary>
        /// Chooses the caption of the data enable box. saveMemory stays true only when no checked
        /// box sends data out: log SMS with GSM, log or report email with SMTP, log post with HTTP,
        /// report FTP with FTP upload, or report SD. When it is true, or "TRG Only" is checked on a
        /// version above 3, the "process" caption is used; otherwise the "log" caption is used.
        /// </summary>
        private void updateDataLogText()
        {
            bool saveMemory = true;
            if (_document.IsGsmEnabled && checkBoxDataLogSms.Checked) saveMemory = false;
            if (_document.IsSmtpClientEnabled)
            {
                if (checkBoxDataLogEmail.Checked) saveMemory = false;
                if (checkBoxDataReportEmail.Checked) saveMemory = false;
            }
            if (_document.IsHttpClientEnabled && checkBoxDataLogPost.Checked) saveMemory = false;
            if (_document.IsFtpClientUploadEnabled && checkBoxDataReportFtp.Checked) saveMemory = false;
            if (checkBoxDataReportSd.Checked) saveMemory = false;

            if (saveMemory || (_data.Rtu.Version > 3 && checkBoxAsync.Checked))
            {
                checkBoxDataEnable.Text = Properties.Resources.CaptionEnableDataProcessEvery;
            }
            else
            {
                checkBoxDataEnable.Text = Properties.Resources.CaptionEnableDataLogEvery;
            }
        }

        /// <summary>
        /// Enables the event log notification boxes while any of diagnostic, info or event logging
        /// is checked, but only for services the project has. With none checked, all three are
        /// disabled. Their Checked values are not changed, so a disabled box keeps its value and
        /// writeData still saves it.
        /// </summary>
        private void updateEventLog()
        {
            if (checkBoxEventDiagnostic.Checked || checkBoxEventInfo.Checked || checkBoxEventEnable.Checked)
            {
                if (_document.IsGsmEnabled) checkBoxEventLogSms.Enabled = true;
                if (_document.IsSmtpClientEnabled) checkBoxEventLogEmail.Enabled = true;
                if (_document.IsHttpClientEnabled || _document.IsMqttClientEnabled) checkBoxEventLogPost.Enabled = true;
            }
            else
            {
                checkBoxEventLogSms.Enabled = false;
                checkBoxEventLogEmail.Enabled = false;
                checkBoxEventLogPost.Enabled = false;
            }
        }

        #region logic conditions

        /// <summary>
        /// In calendar modes, trigger minutes must divide 1440, the minutes in a day. Otherwise the
        /// user is warned and the value is lowered until it divides. In periodic mode, the triggers
        /// per report are recomputed from the two spinners instead.
        /// </summary>
        private void updateDataTriggerTime()
        {
            uint triggerPeriod = (uint)numericUpDownDataTriggerTime.Value;
            uint reportPeriod = (uint)numericUpDownDataReportTime.Value;

            if (!radioButtonDataReportPeriod.Checked)
            {
                //Check 24 hours is divisible by the period
                if (triggerPeriod != 0 && (1440 % triggerPeriod) != 0)
                {
                    MessageBox.Show(Properties.Resources.ReportDayError, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    while ((1440 % triggerPeriod) != 0) triggerPeriod -= 1440 % triggerPeriod;
                    numericUpDownDataTriggerTime.Value = triggerPeriod;
                }
            }
            else if (triggerPeriod != 0 && reportPeriod != 0)
            {
                if (reportPeriod > triggerPeriod)
                {
                    // Same rounding as writeTimerData but in minutes. A 65 min report with 10 min
                    // triggers gives (65 + 5) / 10 = 7.
                    _dataReportTriggers = (reportPeriod + triggerPeriod / 2) / triggerPeriod;
                }
                else
                {
                    _dataReportTriggers = 1;
                }
            }
        }

        /// <summary>
        /// Same rounding as updateDataTriggerTime, but it resets the count to 0 outside periodic
        /// mode or when either spinner reads 0. updateDataReportTime then works from a fresh count
        /// after the report spinner changes.
        /// </summary>
        private void updateDataReportTriggers()
        {
            uint triggerPeriod = (uint)numericUpDownDataTriggerTime.Value;
            uint reportPeriod = (uint)numericUpDownDataReportTime.Value;
            if (radioButtonDataReportPeriod.Checked && triggerPeriod != 0 && reportPeriod != 0)
            {
                if (reportPeriod > triggerPeriod)
                {
                    _dataReportTriggers = (reportPeriod + triggerPeriod / 2) / triggerPeriod;
                }
                else
                {
                    _dataReportTriggers = 1;
                }
            }
            else
            {
                _dataReportTriggers = 0;
            }
        }

        /// <summary>
        /// Periodic mode only. The report time must equal trigger minutes times
        /// _dataReportTriggers; a differing value is announced and replaced. With a 10 min trigger
        /// and 7 triggers the product is 70, so a typed 65 becomes 70. The increment is then set so
        /// the arrows step by one trigger, and the offset maximum becomes report minutes × 60, for
        /// example 4200 s for 70 min.
        /// </summary>
        private void updateDataReportTime()
        {
            //Compute ReportTime
            if (radioButtonDataReportPeriod.Checked)
            {
                decimal reportPeriod = numericUpDownDataTriggerTime.Value * _dataReportTriggers;
                if (reportPeriod != numericUpDownDataReportTime.Value)
                {
                    MessageBox.Show(Properties.Resources.ReportTimeError, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    numericUpDownDataReportTime.Value = reportPeriod;
                }
                numericUpDownDataReportTime.Increment = numericUpDownDataTriggerTime.Value;
                if (numericUpDownDataReportTime.Value != 0) numericUpDownDataTriggerOffset.Maximum = numericUpDownDataReportTime.Value * 60;
            }
        }
        #endregion





        #region handlers

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without writeData, so _data keeps the values it had when the form opened.
            Close();
        }

        /// <summary>
        /// Does nothing but close when the form was built without a document or logger. Otherwise
        /// SaveContext receives a caption naming the logger label before writeData changes any
        /// parameter, and _data.Update() runs only after every key is written.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null && _document != null)
            {
                WorkspaceManager.Windows.SaveContext(string.Format(Properties.Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                _data.Update();
            }
            Close();
        }

        /// <summary>
        /// Enables or disables the whole tab control and returns to the first tab, Event Logger, in
        /// both cases. Child values are not cleared, so writeData still saves them alongside
        /// LOG.FLG.ENABLE false.
        /// </summary>
        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                tabControlOptions.Enabled = true;
                tabControlOptions.SelectedIndex = 0;
            }
            else
            {
                tabControlOptions.Enabled = false;
                tabControlOptions.SelectedIndex = 0;
            }
        }

        private void checkBoxEventLogEmail_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxEventLogSms_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True until readData finishes. The first CheckedChanged raised by loading only clears the
        /// guard and returns, so the loaded diagnostic and info values stay as stored.
        /// </summary>
        private bool _ignorecheckBoxEventEnableChange = true;
        private void checkBoxEventEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_ignorecheckBoxEventEnableChange)
            {
                _ignorecheckBoxEventEnableChange = false;
                return;
            }
            // Checking forces diagnostic and info on. Their handlers call updateEventLog only if a
            // value actually changes. The channel and report boxes are then enabled for available
            // services. Post is enabled here for HTTP alone, while updateEventLog, when it runs,
            // also enables it for MQTT.
            if (((CheckBox)sender).Checked)
            {
                checkBoxEventDiagnostic.Checked = true;
                checkBoxEventInfo.Checked = true;

                if (_document.IsGsmEnabled) checkBoxEventLogSms.Enabled = true;
                if (_document.IsSmtpClientEnabled)
                {
                    checkBoxEventLogEmail.Enabled = true;
                    checkBoxEventReportEmail.Enabled = true;
                }
                if (_document.IsHttpClientEnabled) checkBoxEventLogPost.Enabled = true;
                if (_document.IsFtpClientUploadEnabled) checkBoxEventReportFtp.Enabled = true;
                checkBoxEventReportSd.Enabled = true;
                
                groupBoxEventReport.Enabled = true;
            }
            else
            {
                // Turning events off clears both sources, except diagnostic while the web server
                // is enabled, so updateEventLog disables the log channels when both are clear.
                if (!_document.IsWebServerEnabled) checkBoxEventDiagnostic.Checked = false;
                checkBoxEventInfo.Checked = false;
                // Unchecking disables the report outputs and their group but keeps each box's
                // Checked value, which writeData still saves.
                checkBoxEventReportEmail.Enabled = false;
                checkBoxEventReportFtp.Enabled = false;
                checkBoxEventReportSd.Enabled = false;
                groupBoxEventReport.Enabled = false;
            }
        }

        private void checkBoxEventDiagnostic_CheckedChanged(object sender, EventArgs e)
        {
            updateEventLog();
        }

        private void checkBoxEventInfo_CheckedChanged(object sender, EventArgs e)
        {
            updateEventLog();
        }


        /// <summary>
        /// Report FTP and report email exclude each other: checking one clears the other. Clearing
        /// raises no further change, because only the checked case acts.
        /// </summary>
        private void checkBoxEventReportFtp_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                checkBoxEventReportEmail.Checked = false;
            }
        }

        private void checkBoxEventReportEmail_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                checkBoxEventReportFtp.Checked = false;
            }
        }


        /// <summary>
        /// Shared by all ten event mode buttons. It runs once for the button losing the check and
        /// once for the one gaining it. It reads only the current state, so both runs reach the
        /// same result. Only the selected mode's offset row is enabled; one weekly row serves all
        /// seven days.
        /// </summary>
        private void radioButtonEventReport_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonEventReportDaily.Checked)
            {
                labelEventReportDailyOffset.Enabled = true;
                labelEventReportDailyOffsetTime.Enabled = true;
                numericUpDownEventDailyHours.Enabled = true;
                numericUpDownEventDailyMinutes.Enabled = true;
                numericUpDownEventDailySeconds.Enabled = true;

                labelEventReportWeeklyOffset.Enabled = false;
                labelEventReportWeeklyOffsetTime.Enabled = false;
                numericUpDownEventWeeklyHours.Enabled = false;
                numericUpDownEventWeeklyMinutes.Enabled = false;
                numericUpDownEventWeeklySeconds.Enabled = false;


                labelEventReportMonthlyOffset.Enabled = false;
                labelEventReportMonthlyOffsetDay.Enabled = false;
                labelEventReportMonthlyOffsetTime.Enabled = false;
                numericUpDownEventMonthlyHours.Enabled = false;
                numericUpDownEventMonthlyMinutes.Enabled = false;
                numericUpDownEventMonthlySeconds.Enabled = false;
                numericUpDownEventMonthlyDays.Enabled = false;

                labelEventReportYearlyOffset.Enabled = false;
                labelEventReportYearlyOffsetDay.Enabled = false;
                labelEventReportYearlyOffsetTime.Enabled = false;
                numericUpDownEventYearlyHours.Enabled = false;
                numericUpDownEventYearlyMinutes.Enabled = false;
                numericUpDownEventYearlySeconds.Enabled = false;
                numericUpDownEventYearlyDays.Enabled = false;
            }
            else if (radioButtonEventReportWeekly0.Checked || radioButtonEventReportWeekly1.Checked || radioButtonEventReportWeekly2.Checked || radioButtonEventReportWeekly3.Checked || radioButtonEventReportWeekly4.Checked || radioButtonEventReportWeekly5.Checked || radioButtonEventReportWeekly6.Checked)
            {
                labelEventReportDailyOffset.Enabled = false;
                labelEventReportDailyOffsetTime.Enabled = false;
                numericUpDownEventDailyHours.Enabled = false;
                numericUpDownEventDailyMinutes.Enabled = false;
                numericUpDownEventDailySeconds.Enabled = false;

                labelEventReportWeeklyOffset.Enabled = true;
                labelEventReportWeeklyOffsetTime.Enabled = true;
                numericUpDownEventWeeklyHours.Enabled = true;
                numericUpDownEventWeeklyMinutes.Enabled = true;
                numericUpDownEventWeeklySeconds.Enabled = true;

                labelEventReportMonthlyOffset.Enabled = false;
                labelEventReportMonthlyOffsetDay.Enabled = false;
                labelEventReportMonthlyOffsetTime.Enabled = false;
                numericUpDownEventMonthlyHours.Enabled = false;
                numericUpDownEventMonthlyMinutes.Enabled = false;
                numericUpDownEventMonthlySeconds.Enabled = false;
                numericUpDownEventMonthlyDays.Enabled = false;

                labelEventReportYearlyOffset.Enabled = false;
                labelEventReportYearlyOffsetDay.Enabled = false;
                labelEventReportYearlyOffsetTime.Enabled = false;
                numericUpDownEventYearlyHours.Enabled = false;
                numericUpDownEventYearlyMinutes.Enabled = false;
                numericUpDownEventYearlySeconds.Enabled = false;
                numericUpDownEventYearlyDays.Enabled = false;
            }
            else if (radioButtonEventReportMonthly.Checked)
            {
                labelEventReportDailyOffset.Enabled = false;
                labelEventReportDailyOffsetTime.Enabled = false;
                numericUpDownEventDailyHours.Enabled = false;
                numericUpDownEventDailyMinutes.Enabled = false;
                numericUpDownEventDailySeconds.Enabled = false;

                labelEventReportWeeklyOffset.Enabled = false;
                labelEventReportWeeklyOffsetTime.Enabled = false;
                numericUpDownEventWeeklyHours.Enabled = false;
                numericUpDownEventWeeklyMinutes.Enabled = false;
                numericUpDownEventWeeklySeconds.Enabled = false;

                labelEventReportMonthlyOffset.Enabled = true;
                labelEventReportMonthlyOffsetDay.Enabled = true;
                labelEventReportMonthlyOffsetTime.Enabled = true;
                numericUpDownEventMonthlyHours.Enabled = true;
                numericUpDownEventMonthlyMinutes.Enabled = true;
                numericUpDownEventMonthlySeconds.Enabled = true;
                numericUpDownEventMonthlyDays.Enabled = true;

                labelEventReportYearlyOffset.Enabled = false;
                labelEventReportYearlyOffsetDay.Enabled = false;
                labelEventReportYearlyOffsetTime.Enabled = false;
                numericUpDownEventYearlyHours.Enabled = false;
                numericUpDownEventYearlyMinutes.Enabled = false;
                numericUpDownEventYearlySeconds.Enabled = false;
                numericUpDownEventYearlyDays.Enabled = false;
            }
            else if (radioButtonEventReportYearly.Checked)
            {
                labelEventReportDailyOffset.Enabled = false;
                labelEventReportDailyOffsetTime.Enabled = false;
                numericUpDownEventDailyHours.Enabled = false;
                numericUpDownEventDailyMinutes.Enabled = false;
                numericUpDownEventDailySeconds.Enabled = false;

                labelEventReportWeeklyOffset.Enabled = false;
                labelEventReportWeeklyOffsetTime.Enabled = false;
                numericUpDownEventWeeklyHours.Enabled = false;
                numericUpDownEventWeeklyMinutes.Enabled = false;
                numericUpDownEventWeeklySeconds.Enabled = false;

                labelEventReportMonthlyOffset.Enabled = false;
                labelEventReportMonthlyOffsetDay.Enabled = false;
                labelEventReportMonthlyOffsetTime.Enabled = false;
                numericUpDownEventMonthlyHours.Enabled = false;
                numericUpDownEventMonthlyMinutes.Enabled = false;
                numericUpDownEventMonthlySeconds.Enabled = false;
                numericUpDownEventMonthlyDays.Enabled = false;

                labelEventReportYearlyOffset.Enabled = true;
                labelEventReportYearlyOffsetDay.Enabled = true;
                labelEventReportYearlyOffsetTime.Enabled = true;
                numericUpDownEventYearlyHours.Enabled = true;
                numericUpDownEventYearlyMinutes.Enabled = true;
                numericUpDownEventYearlySeconds.Enabled = true;
                numericUpDownEventYearlyDays.Enabled = true;
            }
        }


        /// <summary>
        /// Every data output channel change re-evaluates the enable caption through
        /// updateDataLogText.
        /// </summary>
        private void checkBoxDataLogEmail_CheckedChanged(object sender, EventArgs e)
        {
            updateDataLogText();
        }

        private void checkBoxDataLogSms_CheckedChanged(object sender, EventArgs e)
        {
            updateDataLogText();
        }

        private void checkBoxDataLogPost_CheckedChanged(object sender, EventArgs e)
        {
            updateDataLogText();
        }

        private void checkBoxAsync_CheckedChanged(object sender, EventArgs e)
        {
            updateDataLogText();
        }

        private void checkBoxDataReportSd_CheckedChanged(object sender, EventArgs e)
        {
            updateDataLogText();
        }

        private void checkBoxDataReportSms_CheckedChanged(object sender, EventArgs e)
        {
            updateDataLogText();
        }

        /// <summary>
        /// Checking enables the data log channels for available services, the trigger time spinner,
        /// the report group, the report-on-stop box and, on versions above 3, "TRG Only", then
        /// refreshes the caption. Unchecking disables them all without changing any Checked value.
        /// </summary>
        private void checkBoxDataEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                if (_document.IsGsmEnabled) checkBoxDataLogSms.Enabled = true;
                if (_document.IsSmtpClientEnabled)
                {
                    checkBoxDataLogEmail.Enabled = true;
                    checkBoxDataReportEmail.Enabled = true;
                }
                if (_document.IsHttpClientEnabled || _document.IsMqttClientEnabled)
                {
                    checkBoxDataLogPost.Enabled = true;
                }
                if (_document.IsFtpClientUploadEnabled)
                {
                    checkBoxDataReportFtp.Enabled = true;
                }

                labelDataLogNotify.Enabled = true;
                labelDataTriggerTimeUnit.Enabled = true;
                numericUpDownDataTriggerTime.Enabled = true;
                groupBoxDataReport.Enabled = true;
                checkBoxDataReportSync.Enabled = true;

                checkBoxAsync.Enabled =_data.Rtu.Version > 3;
                updateDataLogText();
            }
            else
            {
                checkBoxAsync.Enabled = false;

                labelDataLogNotify.Enabled = false;
                checkBoxDataLogPost.Enabled = false;
                checkBoxDataLogEmail.Enabled = false;
                checkBoxDataLogSms.Enabled = false;
                labelDataTriggerTimeUnit.Enabled = false;
                numericUpDownDataTriggerTime.Enabled = false;
                groupBoxDataReport.Enabled = false;
                checkBoxDataReportSync.Enabled = false;
            }
        }

        /// <summary>
        /// Same exclusion as the event report pair. The caption is also refreshed, because both
        /// boxes count as outputs in updateDataLogText.
        /// </summary>
        private void checkBoxDataReportFtp_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                checkBoxDataReportEmail.Checked = false;
            }
            updateDataLogText();
        }

        private void checkBoxDataReportEmail_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                checkBoxDataReportFtp.Checked = false;
            }
            updateDataLogText();
        }

        /// <summary>
        /// Shared by all eleven data mode buttons; like the event handler it enables only the
        /// selected mode's row. It also recomputes values: Periodic rebuilds the trigger count and
        /// snaps the report time, and each calendar mode checks that the trigger time divides a
        /// day.
        /// </summary>
        private void radioButtonDataReport_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDataReportPeriod.Checked)
            {
                labelDataReportPeriodic.Enabled = true;
                labelDataPeriodicUnit.Enabled = true;
                labelDataReportPeriodicOffset.Enabled = true;
                labelDataReportPeriodicOffsetSeconds.Enabled = true;
                numericUpDownDataReportTime.Enabled = true;
                numericUpDownDataTriggerOffset.Enabled = true;

                labelDataReportDailyOffset.Enabled = false;
                labelDataReportDailyOffsetTime.Enabled = false;
                numericUpDownDataDailyHours.Enabled = false;
                numericUpDownDataDailyMinutes.Enabled = false;
                numericUpDownDataDailySeconds.Enabled = false;

                labelDataReportWeeklyOffset.Enabled = false;
                labelDataReportWeeklyOffsetTime.Enabled = false;
                numericUpDownDataWeeklyHours.Enabled = false;
                numericUpDownDataWeeklyMinutes.Enabled = false;
                numericUpDownDataWeeklySeconds.Enabled = false;

                labelDataReportMonthlyOffset.Enabled = false;
                labelDataReportMonthlyOffsetDay.Enabled = false;
                labelDataReportMonthlyOffsetTime.Enabled = false;
                numericUpDownDataMonthlyHours.Enabled = false;
                numericUpDownDataMonthlyMinutes.Enabled = false;
                numericUpDownDataMonthlySeconds.Enabled = false;
                numericUpDownDataMonthlyDays.Enabled = false;

                labelDataReportYearlyOffset.Enabled = false;
                labelDataReportYearlyOffsetDay.Enabled = false;
                labelDataReportYearlyOffsetTime.Enabled = false;
                numericUpDownDataYearlyHours.Enabled = false;
                numericUpDownDataYearlyMinutes.Enabled = false;
                numericUpDownDataYearlySeconds.Enabled = false;
                numericUpDownDataYearlyDays.Enabled = false;

                // The count is rebuilt before the report time is checked, so the snap uses the
                // current spinners rather than a count left over from another mode.
                updateDataReportTriggers();
                updateDataReportTime();
            }
            else if (radioButtonDataReportDaily.Checked)
            {
                labelDataReportPeriodic.Enabled = false;
                labelDataPeriodicUnit.Enabled = false;
                labelDataReportPeriodicOffset.Enabled = false;
                labelDataReportPeriodicOffsetSeconds.Enabled = false;
                numericUpDownDataReportTime.Enabled = false;
                numericUpDownDataTriggerOffset.Enabled = false;

                labelDataReportDailyOffset.Enabled = true;
                labelDataReportDailyOffsetTime.Enabled = true;
                numericUpDownDataDailyHours.Enabled = true;
                numericUpDownDataDailyMinutes.Enabled = true;
                numericUpDownDataDailySeconds.Enabled = true;

                labelDataReportWeeklyOffset.Enabled = false;
                labelDataReportWeeklyOffsetTime.Enabled = false;
                numericUpDownDataWeeklyHours.Enabled = false;
                numericUpDownDataWeeklyMinutes.Enabled = false;
                numericUpDownDataWeeklySeconds.Enabled = false;

                labelDataReportMonthlyOffset.Enabled = false;
                labelDataReportMonthlyOffsetDay.Enabled = false;
                labelDataReportMonthlyOffsetTime.Enabled = false;
                numericUpDownDataMonthlyHours.Enabled = false;
                numericUpDownDataMonthlyMinutes.Enabled = false;
                numericUpDownDataMonthlySeconds.Enabled = false;
                numericUpDownDataMonthlyDays.Enabled = false;

                labelDataReportYearlyOffset.Enabled = false;
                labelDataReportYearlyOffsetDay.Enabled = false;
                labelDataReportYearlyOffsetTime.Enabled = false;
                numericUpDownDataYearlyHours.Enabled = false;
                numericUpDownDataYearlyMinutes.Enabled = false;
                numericUpDownDataYearlySeconds.Enabled = false;
                numericUpDownDataYearlyDays.Enabled = false;

                // Switching to a calendar mode can lower the trigger time to a divisor of 1440,
                // with a warning.
                updateDataTriggerTime();
            }
            else if (radioButtonDataReportWeekly0.Checked || radioButtonDataReportWeekly1.Checked || radioButtonDataReportWeekly2.Checked || radioButtonDataReportWeekly3.Checked || radioButtonDataReportWeekly4.Checked || radioButtonDataReportWeekly5.Checked || radioButtonDataReportWeekly6.Checked)
            {
                labelDataReportPeriodic.Enabled = false;
                labelDataPeriodicUnit.Enabled = false;
                labelDataReportPeriodicOffset.Enabled = false;
                labelDataReportPeriodicOffsetSeconds.Enabled = false;
                numericUpDownDataReportTime.Enabled = false;
                numericUpDownDataTriggerOffset.Enabled = false;

                labelDataReportDailyOffset.Enabled = false;
                labelDataReportDailyOffsetTime.Enabled = false;
                numericUpDownDataDailyHours.Enabled = false;
                numericUpDownDataDailyMinutes.Enabled = false;
                numericUpDownDataDailySeconds.Enabled = false;

                labelDataReportWeeklyOffset.Enabled = true;
                labelDataReportWeeklyOffsetTime.Enabled = true;
                numericUpDownDataWeeklyHours.Enabled = true;
                numericUpDownDataWeeklyMinutes.Enabled = true;
                numericUpDownDataWeeklySeconds.Enabled = true;

                labelDataReportMonthlyOffset.Enabled = false;
                labelDataReportMonthlyOffsetDay.Enabled = false;
                labelDataReportMonthlyOffsetTime.Enabled = false;
                numericUpDownDataMonthlyHours.Enabled = false;
                numericUpDownDataMonthlyMinutes.Enabled = false;
                numericUpDownDataMonthlySeconds.Enabled = false;
                numericUpDownDataMonthlyDays.Enabled = false;

                labelDataReportYearlyOffset.Enabled = false;
                labelDataReportYearlyOffsetDay.Enabled = false;
                labelDataReportYearlyOffsetTime.Enabled = false;
                numericUpDownDataYearlyHours.Enabled = false;
                numericUpDownDataYearlyMinutes.Enabled = false;
                numericUpDownDataYearlySeconds.Enabled = false;
                numericUpDownDataYearlyDays.Enabled = false;

                updateDataTriggerTime();
            }
            else if (radioButtonDataReportMonthly.Checked)
            {
                labelDataReportPeriodic.Enabled = false;
                labelDataPeriodicUnit.Enabled = false;
                labelDataReportPeriodicOffset.Enabled = false;
                labelDataReportPeriodicOffsetSeconds.Enabled = false;
                numericUpDownDataReportTime.Enabled = false;
                numericUpDownDataTriggerOffset.Enabled = false;

                labelDataReportDailyOffset.Enabled = false;
                labelDataReportDailyOffsetTime.Enabled = false;
                numericUpDownDataDailyHours.Enabled = false;
                numericUpDownDataDailyMinutes.Enabled = false;
                numericUpDownDataDailySeconds.Enabled = false;

                labelDataReportWeeklyOffset.Enabled = false;
                labelDataReportWeeklyOffsetTime.Enabled = false;
                numericUpDownDataWeeklyHours.Enabled = false;
                numericUpDownDataWeeklyMinutes.Enabled = false;
                numericUpDownDataWeeklySeconds.Enabled = false;

                labelDataReportMonthlyOffset.Enabled = true;
                labelDataReportMonthlyOffsetDay.Enabled = true;
                labelDataReportMonthlyOffsetTime.Enabled = true;
                numericUpDownDataMonthlyHours.Enabled = true;
                numericUpDownDataMonthlyMinutes.Enabled = true;
                numericUpDownDataMonthlySeconds.Enabled = true;
                numericUpDownDataMonthlyDays.Enabled = true;

                labelDataReportYearlyOffset.Enabled = false;
                labelDataReportYearlyOffsetDay.Enabled = false;
                labelDataReportYearlyOffsetTime.Enabled = false;
                numericUpDownDataYearlyHours.Enabled = false;
                numericUpDownDataYearlyMinutes.Enabled = false;
                numericUpDownDataYearlySeconds.Enabled = false;
                numericUpDownDataYearlyDays.Enabled = false;

                updateDataTriggerTime();
            }
            else if (radioButtonDataReportYearly.Checked)
            {
                labelDataReportPeriodic.Enabled = false;
                labelDataPeriodicUnit.Enabled = false;
                labelDataReportPeriodicOffset.Enabled = false;
                labelDataReportPeriodicOffsetSeconds.Enabled = false;
                numericUpDownDataReportTime.Enabled = false;
                numericUpDownDataTriggerOffset.Enabled = false;

                labelDataReportDailyOffset.Enabled = false;
                labelDataReportDailyOffsetTime.Enabled = false;
                numericUpDownDataDailyHours.Enabled = false;
                numericUpDownDataDailyMinutes.Enabled = false;
                numericUpDownDataDailySeconds.Enabled = false;

                labelDataReportWeeklyOffset.Enabled = false;
                labelDataReportWeeklyOffsetTime.Enabled = false;
                numericUpDownDataWeeklyHours.Enabled = false;
                numericUpDownDataWeeklyMinutes.Enabled = false;
                numericUpDownDataWeeklySeconds.Enabled = false;

                labelDataReportMonthlyOffset.Enabled = false;
                labelDataReportMonthlyOffsetDay.Enabled = false;
                labelDataReportMonthlyOffsetTime.Enabled = false;
                numericUpDownDataMonthlyHours.Enabled = false;
                numericUpDownDataMonthlyMinutes.Enabled = false;
                numericUpDownDataMonthlySeconds.Enabled = false;
                numericUpDownDataMonthlyDays.Enabled = false;

                labelDataReportYearlyOffset.Enabled = true;
                labelDataReportYearlyOffsetDay.Enabled = true;
                labelDataReportYearlyOffsetTime.Enabled = true;
                numericUpDownDataYearlyHours.Enabled = true;
                numericUpDownDataYearlyMinutes.Enabled = true;
                numericUpDownDataYearlySeconds.Enabled = true;
                numericUpDownDataYearlyDays.Enabled = true;

                updateDataTriggerTime();
            }
        }

        /// <summary>
        /// Runs when focus leaves the trigger spinner, not on each value change. In periodic mode
        /// the count is recomputed from the new trigger and the old report, then the report is
        /// snapped. For example, a 60 min report with the trigger changed to 25 gives (60 + 12) /
        /// 25 = 2 triggers, so the report becomes 50 and the offset maximum becomes 3000 s.
        /// </summary>
        private void numericUpDownDataTriggerTime_Leave(object sender, EventArgs e)
        {
            updateDataTriggerTime();
            updateDataReportTime();
        }

        /// <summary>
        /// Runs when focus leaves the report spinner. The count is rebuilt first, then the report
        /// is snapped to a whole multiple. For example, 65 with a 10 min trigger becomes 70.
        /// </summary>
        private void numericUpDownDataReportTime_Leave(object sender, EventArgs e)
        {
            updateDataReportTriggers();
            updateDataReportTime();
        }

        /// <summary>
        /// Column indexes follow the designer order: VID, Variable, Type, Log Label, Unit, Log.
        /// Only Log Label (3) and Unit (4) are post-processed. The edited text passes through
        /// DataHelper.ParamUTF8Label with the document's label or unit length limit, and the result
        /// is written back into the cell.
        /// </summary>
        private void dataGridViewVariables_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.RowIndex >= 0 && e.RowIndex < dgv.Rows.Count)
            {
                if(e.ColumnIndex == 3)
                {
                    dgv.Rows[e.RowIndex].Cells[3].Value = DataHelper.ParamUTF8Label((string)dgv.Rows[e.RowIndex].Cells[3].Value, _document.Variables.MAX_LABEL_LENGTH);
                }
                else if (e.ColumnIndex == 4)
                {
                    dgv.Rows[e.RowIndex].Cells[4].Value = DataHelper.ParamUTF8Label((string)dgv.Rows[e.RowIndex].Cells[4].Value, _document.Variables.MAX_UNIT_LENGTH);
                }
            }
        }

        private void buttonLogAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridViewVariables.Rows.Count; i++)
            {
                // Column 5 is the Log checkbox column. Rows cannot be added by the user, so each
                // row is one variable. These values reach the variables only when Apply runs
                // writeData.
                DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)dataGridViewVariables.Rows[i].Cells[5];
                if (check != null) check.Value = true;
            }
        }

        private void buttonLogNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridViewVariables.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)dataGridViewVariables.Rows[i].Cells[5];
                if (check != null) check.Value = false;
            }
        }

        private void Log2DataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the grid rows and both references after closing, so no handler can reach the
            // document or logger afterwards.
            dataGridViewVariables.Rows.Clear();
            _document = null;
            _data = null;
        }


        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, prints a help identifier built from the upper-cased form name, then
            // opens help for this form with its fixed topic id.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1212");
        }

        #endregion

    }

}
