/*
 * Edits a calendar block's settings in a dialog. The constructor loads the seven day bars into a
 * list, stores the project and the block's data, and calls readData to fill the controls. Apply
 * marks the project modified, records a command, and then calls writeData to copy the controls
 * back into the data. Cancel only drops the references. When the form closes, the day bars are
 * released.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.DataForms.DataControls;
using BraroVan.Properties;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class RtcCalendarDataForm : Form
    {
        public RtcCalendarDataForm(ProjectManager project, GraphNodeCalendarControlData data)
        {
            InitializeComponent();

            // The order of this list maps index w to a bar. readData and writeData pair
            // _daybars[w] with _data.WeekDays[w] and the invariant day names, where index 0 is
            // Sunday, so weekDayBarControl1 shows Sunday.
            _daybars = new List<WeekDayBarControl>();
            _daybars.Add(weekDayBarControl1);
            _daybars.Add(weekDayBarControl2);
            _daybars.Add(weekDayBarControl3);
            _daybars.Add(weekDayBarControl4);
            _daybars.Add(weekDayBarControl5);
            _daybars.Add(weekDayBarControl6);
            _daybars.Add(weekDayBarControl7);

            _tooltip = new ToolTip();
            // Each tooltip is the invariant full day name followed by the resource text. For
            // example, index 0 gives "Sunday" plus Resources.CalendarDayProgram.
            _tooltip.SetToolTip(weekDayBarControl1, DateTimeFormatInfo.InvariantInfo.DayNames[0] + Resources.CalendarDayProgram);
            _tooltip.SetToolTip(weekDayBarControl2, DateTimeFormatInfo.InvariantInfo.DayNames[1] + Resources.CalendarDayProgram);
            _tooltip.SetToolTip(weekDayBarControl3, DateTimeFormatInfo.InvariantInfo.DayNames[2] + Resources.CalendarDayProgram);
            _tooltip.SetToolTip(weekDayBarControl4, DateTimeFormatInfo.InvariantInfo.DayNames[3] + Resources.CalendarDayProgram);
            _tooltip.SetToolTip(weekDayBarControl5, DateTimeFormatInfo.InvariantInfo.DayNames[4] + Resources.CalendarDayProgram);
            _tooltip.SetToolTip(weekDayBarControl6, DateTimeFormatInfo.InvariantInfo.DayNames[5] + Resources.CalendarDayProgram);
            _tooltip.SetToolTip(weekDayBarControl7, DateTimeFormatInfo.InvariantInfo.DayNames[6] + Resources.CalendarDayProgram);

            _project = project;
            _data = data;

            // With null data the controls keep their designer defaults, and Apply later skips
            // writing because _data is null.
            if (_data != null)
            {
                readData();
            }
        }

        #region Events

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The references are cleared without calling writeData, so closing discards every
            // edit.
            _data = null;
            _project = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null && _project != null)
            {
                #region Command

                // The project is marked modified and a command named after the block label is
                // issued before writeData changes the data.
                _project.IsModified = true;
                _project.DoCommand(Resources.EditConfiguration + " " + _data.Label);

                #endregion

                writeData();

                // Clearing both fields means any later Apply on this instance would only close the
                // form.
                _data = null;
                _project = null;
            }

            Close();
        }

        #endregion

        #region Private

        private ProjectManager _project = null;
        private GraphNodeCalendarControlData _data = null;

        private ToolTip _tooltip = null;

        private List<WeekDayBarControl> _daybars = null;

        private void readData()
        {
            textBoxLabel.Text = _data.Label;
            Text = _data.Label + " " + _data.ShortDescription;

            // INFO1 fills the first line only when Params reports it; otherwise the box is
            // cleared.
            if (_data.Params.ContainsValue("INFO1"))
            {
                textBoxLabelLine1.Text = _data.Params.GetValue("INFO1");
            }
            else
            {
                textBoxLabelLine1.Text = null;
            }


            if (_data.Params.ContainsValue("INFO2"))
            {
                textBoxLabelLine2.Text = _data.Params.GetValue("INFO2");
            }
            else
            {
                textBoxLabelLine2.Text = null;
            }

            // The schedule loads only when both timestamps are positive and stop is later than
            // start. For example, start 1000 and stop 2000 load. A stop of 0 leaves the pickers at
            // their defaults and the box unchecked. Setting Checked raises CheckedChanged, which
            // enables the pickers.
            int ss = _data.Params.GetValueS32("SCHEDULE.START");
            int se = _data.Params.GetValueS32("SCHEDULE.STOP");

            if (ss > 0 && se > 0 && se > ss)
            {
                dateTimePickerStartSchedule.Value = DataHelper.CovertTimestampToDatetime(ss);
                dateTimePickerStopSchedule.Value = DataHelper.CovertTimestampToDatetime(se);
                checkBoxEnableSchedule.Checked = true;
            }

            for (int w = 0; w < 7; w++)
            {
                string daylabel = DateTimeFormatInfo.InvariantInfo.AbbreviatedDayNames[w].ToUpper();
                string daydesc = DateTimeFormatInfo.InvariantInfo.DayNames[w];

                List<WeekDayPeriodSetup> setups = new List<WeekDayPeriodSetup>();

                // Each day gets one setup per calendar set, up to the RTU model's
                // MaxRtcCalendarSets, read from the indexed .START and .STOP params. The bar label
                // is the upper-case abbreviated day name, such as "SUN".
                for (int i = 0; i < _project.RtuModel.MaxRtcCalendarSets; i++)
                {
                    int start = _data.WeekDays[w].GetParamS32(".START", i);
                    int stop = _data.WeekDays[w].GetParamS32(".STOP", i);

                    setups.Add(new WeekDayPeriodSetup(start, stop));
                }

                _daybars[w].SetPeriods(daylabel, daydesc, setups);
            }

        }

        private void writeData()
        {
            _data.SetViewerControl(2,
                                4,
                                textBoxLabel.Text,
                                textBoxLabelLine1.Text,
                                textBoxLabelLine2.Text);

            // The same validity rule as readData applies here, plus the checkbox. Any failing case
            // writes 0 and 0, which readData treats as no schedule.
            int ss = (int)DataHelper.CovertDatetimeToTimestamp(dateTimePickerStartSchedule.Value);
            int se = (int)DataHelper.CovertDatetimeToTimestamp(dateTimePickerStopSchedule.Value);

            if (checkBoxEnableSchedule.Checked && ss > 0 && se > 0 && se > ss)
            {
                _data.Params.SetValueS32("SCHEDULE.START", ss);
                _data.Params.SetValueS32("SCHEDULE.STOP", se);
            }
            else
            {
                _data.Params.SetValueS32("SCHEDULE.START", 0);
                _data.Params.SetValueS32("SCHEDULE.STOP", 0);
            }

            // The enable flag becomes true if at least one period on any day is enabled. Disabled
            // periods are stored as 0 and 0.
            bool enable = false;

            for (int w = 0; w < 7; w++)
            {
                for (int i = 0; i < _project.RtuModel.MaxRtcCalendarSets; i++)
                {
                    int start = 0;
                    int stop = 0;

                    // This indexing relies on each bar holding at least MaxRtcCalendarSets setups,
                    // as passed to SetPeriods in readData.
                    if (_daybars[w].Setups[i].IsEnabled == true)
                    {
                        enable = true;

                        start = _daybars[w].Setups[i].StartMinute;
                        stop = _daybars[w].Setups[i].StopMinute;
                    }

                    _data.WeekDays[w].SetParamS32(".START", i, start);
                    _data.WeekDays[w].SetParamS32(".STOP", i, stop);
                }
            }

            _data.Params.SetValueBoolean("RTC.CAL.FLG.ENABLE", enable);
        }

        private string[] _dayOfWeek = { "MON", "TUE", "WED", "THU", "FRI", "SAT", "SUN" };

        private void RtcCalendarDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every bar's Remove is called before the list is cleared and set to null, so _daybars
            // is no longer usable after closing.
            foreach (WeekDayBarControl dbc in _daybars)
            {
                dbc.Remove();
            }

            _daybars.Clear();
            _daybars = null;

            _tooltip = null;
        }

        #endregion

        private void checkBoxEnableSchedule_CheckedChanged(object sender, EventArgs e)
        {
            // The four schedule controls are enabled or disabled together to follow the checkbox.
            CheckBox c = (CheckBox) sender;

            if (c.Checked)
            {
                labelStartSchedule.Enabled = true;
                dateTimePickerStartSchedule.Enabled = true;
                labelStopSchedule.Enabled = true;
                dateTimePickerStopSchedule.Enabled = true;
            }
            else
            {
                labelStartSchedule.Enabled = false;
                dateTimePickerStartSchedule.Enabled = false;
                labelStopSchedule.Enabled = false;
                dateTimePickerStopSchedule.Enabled = false;
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help opens only when the project has a help file path, at topic id "1302".
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1302");
            }
        }
    }
}
