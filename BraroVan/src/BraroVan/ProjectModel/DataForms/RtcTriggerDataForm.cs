/*
 * Edits the real-time-clock trigger settings of one graph node in a dialog. readData copies the
 * stored flags, slot time, slot count, offset and schedule into the controls, and writeData
 * converts the controls back into those parameters when Apply is pressed. The cycle radio buttons
 * (Periodic, Daily, seven weekdays, Monthly, Yearly) share one CheckedChanged handler, which
 * enables only the selected row's fields. In Periodic mode the cycle is kept as a whole number of
 * slots, held in _slots; leaving the slot or cycle field recomputes that count and snaps the cycle
 * to slot time × slots. Outside Periodic mode the slot time is pulled toward a divisor of 86400
 * seconds. Cancel and closing drop the references without writing anything.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Resources;
using ProjectModel = BraroVan.ProjectModel;
using ProjectModelData = BraroVan.ProjectModel.Data;
using BraroVan.Properties;
#endregion

namespace BraroVan.ProjectModel.DataForms {
    public partial class RtcTriggerDataForm : Form
    {
        #region Variables
        /// <summary>
        /// Supplies the document name for warning boxes, the help file path and the command call
        /// made on Apply. It is set to null after Apply and on close.
        /// </summary>
        private ProjectManager _project;
        /// <summary>
        /// The node data being edited. It is null after Cancel, Apply or close, and writeData must
        /// only run while it is set.
        /// </summary>
        private ProjectModelData.GraphNodeTriggerControlData _data;
        /// <summary>
        /// Number of slot periods in one Periodic cycle. updateSlotTime and updateSlots write it,
        /// and updatePeriodicTime multiplies it by the slot time. updateSlots sets it to 0 when
        /// Periodic is not selected.
        /// </summary>
        private uint _slots;
        #endregion
        #region Constructors
        public RtcTriggerDataForm(ProjectManager project, ProjectModelData.GraphNodeTriggerControlData data, bool enableSchedule = true)
        {
            // The controls must exist before readData fills them, so this call comes first.
            InitializeComponent();

            _project = project;
            _data = data;

            // With null data the controls keep their designer defaults: Periodic selected, all
            // numbers 0, schedule off.
            if(_data != null) {
                readData();
            }

            // Turning off the whole group box also blocks the checkbox, so no schedule can be
            // entered or changed.
            groupBoxSchedule.Enabled = enableSchedule;
        }
        #endregion
        #region Private Functions

        /// <summary>
        /// Runs when the slot field loses focus and when a non-Periodic cycle row is selected.
        /// Outside Periodic mode it only adjusts the slot time and returns. In Periodic mode it
        /// recomputes _slots the same way updateSlots does.
        /// </summary>
        private void updateSlotTime()
        {
            uint slotTime;
            uint triggerCycle;
            uint delta;

            slotTime = (uint)numericUpDownSlotSeconds.Value;
            triggerCycle = (uint)numericUpDownCycleSeconds.Value;

            if(radioButtonTriggerPeriod.Checked == false) {
                if(slotTime != 0) {
                    // Outside Periodic mode the slot time is checked against the 86400 seconds of
                    // a day. A remainder triggers a warning and reduces the slot by that
                    // remainder until it divides the day. For example, 7000 leaves 2400, so the
                    // slot becomes 4600, then 1000 and then 600.
                    if((86400 % slotTime) != 0) {
                        MessageBox.Show(Resources.ReportDayError, _project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        while((delta = 86400 % slotTime) != 0) {
                            slotTime =  slotTime - delta;
                        }
                        numericUpDownSlotSeconds.Value = slotTime;
                    }
                }
                return;
            }

            if(radioButtonTriggerPeriod.Checked == true) {
                // The cycle-to-slot ratio is rounded to the nearest whole number by adding half a
                // slot before dividing. For example, cycle 270 with slot 60 gives (270 + 30) / 60
                // = 5. A cycle no longer than the slot counts as one slot. If either value is 0,
                // _slots keeps its previous value.
                if((slotTime != 0) && (triggerCycle != 0)) {
                    if(triggerCycle > slotTime) {
                        _slots = (triggerCycle + (slotTime / 2)) / slotTime;
                    }
                    else {
                        _slots = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Called when the cycle field loses focus and when Periodic is selected. It derives _slots
        /// from the current slot and cycle values and does not change either field.
        /// </summary>
        private void updateSlots()
        {
            uint slotTime;
            uint triggerCycle;

            slotTime = (uint)numericUpDownSlotSeconds.Value;
            triggerCycle = (uint)numericUpDownCycleSeconds.Value;

            if(radioButtonTriggerPeriod.Checked == true) {
                if((slotTime != 0) && (triggerCycle != 0)) {
                    if(triggerCycle > slotTime) {
                        _slots = (triggerCycle + (slotTime / 2)) / slotTime;
                    }
                    else {
                        _slots = 1;
                    }
                }
            }
            else {
                // A count of 0 makes any later updatePeriodicTime product 0, but that method only
                // acts in Periodic mode.
                _slots = 0;
            }
        }

        /// <summary>
        /// Rewrites the cycle so that it is an exact multiple of the slot time, then sets the cycle
        /// step and the offset limit from the result. Callers run updateSlotTime or updateSlots
        /// first so that _slots matches the current fields.
        /// </summary>
        private void updatePeriodicTime()
        {
            decimal newSlotTime;

            if(radioButtonTriggerPeriod.Checked == true) {
                // For example, slot 60 with _slots 4 gives 240. If the cycle field holds 250, the
                // user is warned and the field becomes 240. If _slots is 0, the cycle is set to 0.
                newSlotTime =  numericUpDownSlotSeconds.Value * ((decimal)_slots);

                if( newSlotTime != numericUpDownCycleSeconds.Value) {
                    MessageBox.Show(Resources.ReportTimeError, _project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numericUpDownCycleSeconds.Value = newSlotTime;
                }

                // The spinner arrows then move the cycle in whole slots, which keeps it a multiple
                // after arrow edits.
                numericUpDownCycleSeconds.Increment = numericUpDownSlotSeconds.Value;


                // A zero cycle leaves the offset limit unchanged. Otherwise the offset can be at
                // most one cycle, and NumericUpDown pulls a larger offset down to the new maximum.
                if(numericUpDownCycleSeconds.Value != (new decimal(0))) { 
                    numericUpDownPeriodicOffsetSeconds.Maximum = numericUpDownCycleSeconds.Value;

                }
            }

           
            

        }

        /// <summary>
        /// Fills the controls from _data. The stored flags choose the cycle row, and the row then
        /// decides how the offset is split into the fields. Setting a radio button's Checked raises
        /// the shared handler while the slot field may still hold its designer value.
        /// </summary>
        private void readData()
        {
            uint slotTime = 0;
            uint triggerCycle = 0;
            uint slots = 0;
            uint offset = 0;

            textBoxLabel.Text = _data.Label;
            // The window title shows the label followed by the short description.
            Text = _data.Label + " " + _data.ShortDescription;
            // Each info line is copied into its text box when the check passes and cleared
            // otherwise.
            if(_data.Params.ContainsValue("INFO1")) {
                textBoxLabelLine1.Text = _data.Params.GetValue("INFO1");
            }
            else {
                textBoxLabelLine1.Text = null;
            }
            if(_data.Params.ContainsValue("INFO2")) {
                textBoxLabelLine2.Text = _data.Params.GetValue("INFO2");
            }
            else {
                textBoxLabelLine2.Text = null;
            }

            // All these buttons sit in one group box, so they are mutually exclusive: setting one
            // true unchecks the others, and setting false does nothing to an unchecked button.
            // Periodic has no flag of its own. It stays selected, as in the designer, when every
            // flag reads false.
            radioButtonTriggerDaily.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.DAY");

            radioButtonTriggerWeekly0.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY0");
            radioButtonTriggerWeekly1.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY1");
            radioButtonTriggerWeekly2.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY2");
            radioButtonTriggerWeekly3.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY3");
            radioButtonTriggerWeekly4.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY4");
            radioButtonTriggerWeekly5.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY5");
            radioButtonTriggerWeekly6.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.WDAY6");

            radioButtonTriggerMonthly.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.MONTHLY");

            radioButtonTriggerYearly.Checked = _data.Params.GetValueBoolean("RTC.TRG.FLG.YEARLY");

            // The three numbers are read for every mode, but each branch below uses them
            // differently.
            slotTime = _data.Params.GetValueU32("RTC.TRG.SLOT.TIME");

            slots = _data.Params.GetValueU32("RTC.TRG.SLOTS");

            offset = _data.Params.GetValueU32("RTC.TRG.OFFSET");



            // The full Periodic cycle is the slot count times the slot time. For example, 5 slots
            // of 60 seconds give 300.
            triggerCycle = slots * slotTime;



            if(radioButtonTriggerPeriod.Checked) {
                _slots = slots;
                // A cycle longer than the designer's 86400 raises the maximum first, so its offset fits.
                if(triggerCycle > numericUpDownPeriodicOffsetSeconds.Maximum) numericUpDownPeriodicOffsetSeconds.Maximum = (Decimal)triggerCycle;
                numericUpDownPeriodicOffsetSeconds.Value = (Decimal)offset;

                // A stored slot time of 0 leaves the field at its current value rather than
                // writing 0 into it.
                if(slotTime != 0) {
                    numericUpDownSlotSeconds.Value = (Decimal)slotTime;
                    numericUpDownCycleSeconds.Increment = numericUpDownSlotSeconds.Value;
                }

                if(triggerCycle != 0) {
                    numericUpDownCycleSeconds.Value = (Decimal)triggerCycle;
                    // Now that the cycle is known, the offset limit shrinks or grows to exactly
                    // one cycle, clamping the offset set above if needed.
                    numericUpDownPeriodicOffsetSeconds.Maximum = (Decimal)triggerCycle;
                }
            }

            else if(radioButtonTriggerDaily.Checked) {
                // _slots is kept as stored, although updateSlots would set it to 0 outside
                // Periodic mode.
                _slots = slots;
                if(slotTime != 0) {
                    numericUpDownSlotSeconds.Value = (Decimal)slotTime;
                }
                triggerCycle = slotTime;
           
                // The offset is seconds after midnight. For example, 3725 is split into 1 hour, 2
                // minutes and 5 seconds.
                numericUpDownDailySeconds.Value = (Decimal)(offset %  60);
                numericUpDownDailyMinutes.Value = (Decimal)((offset / 60) % 60);
                numericUpDownDailyHours.Value = (Decimal)(offset / 3600);

            }
            else if(radioButtonTriggerWeekly0.Checked ||
                    radioButtonTriggerWeekly1.Checked ||
                    radioButtonTriggerWeekly2.Checked ||
                    radioButtonTriggerWeekly3.Checked ||
                    radioButtonTriggerWeekly4.Checked ||
                    radioButtonTriggerWeekly5.Checked ||
                    radioButtonTriggerWeekly6.Checked) {


                // Unlike the loop in updateSlotTime, this subtracts the remainder of 86400 once.
                // For example, 5000 leaves 1400, which gives 3600.
                if(slotTime != 0) {
                    slotTime = slotTime - (86400 % slotTime);
                }
               
                numericUpDownWeeklySeconds.Value = (Decimal)(offset % 60);
                numericUpDownWeeklyMinutes.Value = (Decimal)((offset/60) % 60);
                numericUpDownWeeklyHours.Value = (Decimal)(offset / 3600);
                if(slotTime != 0) {
                    numericUpDownSlotSeconds.Value = (Decimal)slotTime;
                }
            }
            else if(radioButtonTriggerMonthly.Checked) {

                if(slotTime != 0) {
                    slotTime = slotTime - (86400 % slotTime);
                }

                // The offset counts whole days plus time of day. For example, 90061 is split into
                // 1 day, 1 hour, 1 minute and 1 second. The hours come from the remainder within a
                // day, so they stay within 0–23.
                numericUpDownMonthlySeconds.Value = (Decimal)(offset % 60);
                numericUpDownMonthlyMinutes.Value = (Decimal)((offset / 60) % 60);
                numericUpDownMonthlyHours.Value = (Decimal)((offset % (3600 * 24)) / 3600);
                
                numericUpDownMonthlyDays.Value = (Decimal)(offset / (3600 *24));
                if(slotTime != 0) {
                    numericUpDownSlotSeconds.Value = (Decimal)slotTime;
                }



            }
            else if(radioButtonTriggerYearly.Checked) {

                if(slotTime != 0) {
                    slotTime = slotTime - (86400 % slotTime);
                }

                numericUpDownYearlySeconds.Value = (Decimal)(offset % 60);
                numericUpDownYearlyMinutes.Value = (Decimal)((offset / 60) % 60);
                numericUpDownYearlyHours.Value = (Decimal)((offset % (3600 * 24)) / 3600);
                numericUpDownYearlyDays.Value = (Decimal)(offset / (3600 * 24));
                if(slotTime != 0) {
                    numericUpDownSlotSeconds.Value = (Decimal)slotTime;
                }

            }
     
            Int32 dateTimeStart;
            Int32 dateTimeStop;

            // Schedule bounds are stored as signed second timestamps and converted with
            // DataHelper. A value of 0 means no schedule.
            dateTimeStart = _data.Params.GetValueS32("SCHEDULE.START");
            dateTimeStop = _data.Params.GetValueS32("SCHEDULE.STOP");

            // The checkbox is only ticked for a positive start with a later stop. Otherwise the
            // pickers and checkbox keep their designer state, and the change handler leaves them
            // disabled.
            if(dateTimeStart > 0 && dateTimeStart > 0 && dateTimeStop > dateTimeStart) {
                dateTimePickerStartSchedule.Value = BraroVan.DataHelper.CovertTimestampToDatetime(dateTimeStart);
                dateTimePickerStopSchedule.Value = BraroVan.DataHelper.CovertTimestampToDatetime(dateTimeStop);
                checkBoxEnableSchedule.Checked = true;
            }

               
        }

        /// <summary>
        /// Converts the controls back into _data's parameters. Flags come straight from the radio
        /// buttons, and slot time, slots and offset are derived per mode. Any mode that sets no
        /// value writes 0.
        /// </summary>
        private void writeData()
        {
            // Stores the block label and the two info lines together with fixed values for the
            // node's display.
            _data.SetViewerControl(2, 4,
               textBoxLabel.Text, textBoxLabelLine1.Text,
               textBoxLabelLine2.Text);

            uint slotTime;

            uint slots = 0;
            uint offset = 0;

            // Read once here. ENABLE below is based on this unadjusted value, before any
            // day-divisor reduction.
            slotTime = (uint)numericUpDownSlotSeconds.Value;

            // Exactly one of these flags can be true, because the buttons are exclusive. All false
            // means Periodic.
            _data.Params.SetValueBoolean("RTC.TRG.FLG.DAY", radioButtonTriggerDaily.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY0", radioButtonTriggerWeekly0.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY1", radioButtonTriggerWeekly1.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY2", radioButtonTriggerWeekly2.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY3", radioButtonTriggerWeekly3.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY4", radioButtonTriggerWeekly4.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY5", radioButtonTriggerWeekly5.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.WDAY6", radioButtonTriggerWeekly6.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.MONTHLY", radioButtonTriggerMonthly.Checked);
            _data.Params.SetValueBoolean("RTC.TRG.FLG.YEARLY", radioButtonTriggerYearly.Checked);


            // A slot time of 0 stores the trigger as disabled, whatever the mode.
            if(slotTime == 0) {
                _data.Params.SetValueBoolean("RTC.TRG.FLG.ENABLE", false);
            }
            else {
                _data.Params.SetValueBoolean("RTC.TRG.FLG.ENABLE", true);
            }
                

            if(radioButtonTriggerPeriod.Checked) {
                uint triggerCycle;
                triggerCycle = (uint)numericUpDownCycleSeconds.Value;
                
                if((slotTime != 0) && (triggerCycle != 0)) {

                    if(triggerCycle > slotTime) {
                        // Same rounding as updateSlots. For example, cycle 250 with slot 60 gives
                        // (250 + 30) / 60 = 4.
                        slots = (triggerCycle + (slotTime / 2)) / slotTime;
                    }
                    else {
                        slots = 1;
                    }
                    // The offset is only stored when both the slot time and the cycle are nonzero.
                    // Otherwise it is written as 0.
                    offset = (uint)numericUpDownPeriodicOffsetSeconds.Value;
                }
            }
            else if(radioButtonTriggerDaily.Checked) {
                // The slot is reduced by its remainder against a day, and the slot count is how
                // many of them fill a day. For example, 5000 becomes 3600, giving 24 slots.
                if(slotTime != 0) {
                    slotTime = slotTime - (86400 % slotTime);
                    slots = 86400 / slotTime;
                }
                // For example, 1 h 2 m 5 s gives 3725, the same form that readData splits again.
                offset = (uint)numericUpDownDailyHours.Value * 3600 +
                          (uint)numericUpDownDailyMinutes.Value * 60 +
                          (uint)numericUpDownDailySeconds.Value;
            }
            else if(radioButtonTriggerWeekly0.Checked ||
                    radioButtonTriggerWeekly1.Checked ||
                    radioButtonTriggerWeekly2.Checked ||
                    radioButtonTriggerWeekly3.Checked ||
                    radioButtonTriggerWeekly4.Checked ||
                    radioButtonTriggerWeekly5.Checked ||
                    radioButtonTriggerWeekly6.Checked) {


                // Weekly, Monthly and Yearly write the reduced slot time and an offset, but slots
                // stays at its initial 0.
                if(slotTime != 0) {
                    slotTime = slotTime - (86400 % slotTime);
                }

                offset = (uint)numericUpDownWeeklyHours.Value * 3600 +
                         (uint)numericUpDownWeeklyMinutes.Value * 60 +
                         (uint)numericUpDownWeeklySeconds.Value;


            }
            else if(radioButtonTriggerMonthly.Checked) {

                if(slotTime != 0) {
                    slotTime = slotTime - (86400 % slotTime);
                }

                uint monthDays;
                uint monthHours;
                uint monthMinutes;
                uint monthSeconds;


                monthDays = (uint)numericUpDownMonthlyDays.Value;
                monthHours = (uint)numericUpDownMonthlyHours.Value;
                monthMinutes = (uint)numericUpDownMonthlyMinutes.Value;
                monthSeconds = (uint)numericUpDownMonthlySeconds.Value;

                // For example, 1 day, 1 hour, 1 minute and 1 second gives 90061 seconds, matching
                // readData's split.
                offset = (monthDays * 86400) + (monthHours * 3600) + (monthMinutes * 60) + monthSeconds;
                
            }
            else if(radioButtonTriggerYearly.Checked) {

                if(slotTime != 0) {
                    slotTime = slotTime - (86400 % slotTime);
                }
                uint yearlyDays;
                uint yearlyHours;
                uint yearlyMinutes;
                uint yearlySeconds;


                yearlyDays = (uint)numericUpDownYearlyDays.Value;
                yearlyHours = (uint)numericUpDownYearlyHours.Value;
                yearlyMinutes = (uint)numericUpDownYearlyMinutes.Value;
                yearlySeconds = (uint)numericUpDownYearlySeconds.Value;

                // Same formula as Monthly. The day field goes up to 366, so the largest offset is
                // 366 × 86400 plus the time of day.
                offset = (yearlyDays * 86400) + (yearlyHours * 3600) + (yearlyMinutes * 60) + yearlySeconds;
            }

            // These three are always written, so switching modes overwrites the previous mode's
            // values.
            _data.Params.SetValueU32("RTC.TRG.SLOT.TIME", slotTime);
            _data.Params.SetValueU32("RTC.TRG.SLOTS", slots);
            _data.Params.SetValueU32("RTC.TRG.OFFSET", offset);

            Int32 dateTimeStart;
            Int32 dateTimeStop;

            // Both pickers are converted even when the schedule is off. The pickers only allow
            // dates from 1970 to 2100.
            dateTimeStart = (Int32)BraroVan.DataHelper.CovertDatetimeToTimestamp(dateTimePickerStartSchedule.Value);
            dateTimeStop = (Int32)BraroVan.DataHelper.CovertDatetimeToTimestamp(dateTimePickerStopSchedule.Value);

            // A schedule is saved only when it is enabled and positive with stop after start. In
            // every other case both bounds are stored as 0, which readData treats as no schedule.
            if(checkBoxEnableSchedule.Checked && (dateTimeStart > 0) && (dateTimeStop > 0) && (dateTimeStop > dateTimeStart)) {


                _data.Params.SetValueS32("SCHEDULE.START", dateTimeStart);
                _data.Params.SetValueS32("SCHEDULE.STOP", dateTimeStop);
            }
            else {
                _data.Params.SetValueS32("SCHEDULE.START", 0);
                _data.Params.SetValueS32("SCHEDULE.STOP", 0);
            }


        }
        #endregion
        #region Form Functions
        /// <summary>
        /// Dropping _data before closing means nothing is written back.
        /// </summary>
        private void buttonCancel_Click(Object sender, EventArgs e)
        {
            _data = null;
            Close();
        }

        /// <summary>
        /// The edit is only applied once: the references are cleared afterwards, so a later call
        /// with null data just closes the form.
        /// </summary>
        private void buttonApply_Click(Object sender, EventArgs e)
        {
            if(_data != null) {
                _project.IsModified = true;
                // The project is marked modified and receives the command text, label included,
                // before writeData changes the parameters.
                _project.DoCommand(Resources.EditConfiguration + " " + _data.Label);
                writeData();
                _data = null;
                _project = null;
            }

            Close();
        }
        #endregion
        #region Form Dispose Functions
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region MY EVENT FUNCTIONS

        /// <summary>
        /// The pickers and their labels follow the checkbox. readData ticking the box also enables
        /// them through this handler.
        /// </summary>
        private void checkBoxEnableSchedule_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox localCheckBox;

            localCheckBox = (CheckBox)sender;

            if(localCheckBox.Checked == true) {
              
                labelStartSchedule.Enabled = true;
                dateTimePickerStartSchedule.Enabled = true;
                labelStopSchedule.Enabled = true;
                dateTimePickerStopSchedule.Enabled = true;
            }
            else {
               
                labelStartSchedule.Enabled = false;
                dateTimePickerStartSchedule.Enabled = false;
                labelStopSchedule.Enabled = false;
                dateTimePickerStopSchedule.Enabled = false;
            }
        }

        /// <summary>
        /// Leaving the slot field first adjusts the slot or the slot count, then snaps the cycle to
        /// match. For example, cycle 240 with a new slot of 100 gives (240 + 50) / 100 = 2 slots,
        /// so the cycle becomes 200 with a warning.
        /// </summary>
        private void numericUpDownSlotMinutes_Leave(object sender, EventArgs e)
        {
            updateSlotTime();
            updatePeriodicTime();
        }

        /// <summary>
        /// Leaving the cycle field rounds it to the nearest whole number of slots through
        /// updateSlots and updatePeriodicTime.
        /// </summary>
        private void numericUpDownPeriodicMinutes_Leave(object sender, EventArgs e)
        {
            updateSlots();
            updatePeriodicTime();
        }
        /// <summary>
        /// Every cycle radio button uses this handler, so a switch raises it for both the button
        /// being cleared and the one being set. The branch always follows the currently checked
        /// button, so both runs do the same work. Each branch enables only its own row's labels and
        /// fields and disables the others.
        /// </summary>
        private void radioButtonTriggerPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if( radioButtonTriggerPeriod.Checked == true) {


                labelTriggerPeriodic.Enabled = true;
                labelPeriodicUnit.Enabled = true;
                labelTriggerPeriodicOffset.Enabled = true;
                labelTriggerPeriodicOffsetSeconds.Enabled = true;

                numericUpDownCycleSeconds.Enabled = true;
                numericUpDownPeriodicOffsetSeconds.Enabled = true;

                labelTriggerDailyOffset.Enabled = false;
                labelTriggerDailyOffsetTime.Enabled = false;

                numericUpDownDailyHours.Enabled = false;
                numericUpDownDailyMinutes.Enabled = false;
                numericUpDownDailySeconds.Enabled = false;
                

                labelTriggerWeeklyOffset.Enabled = false;
                labelTriggerWeeklyOffsetTime.Enabled = false;

                numericUpDownWeeklyHours.Enabled = false;
                numericUpDownWeeklyMinutes.Enabled = false;
                numericUpDownWeeklySeconds.Enabled = false;

                labelTriggerMonthlyOffset.Enabled = false;
                labelTriggerMonthlyOffsetDay.Enabled = false;
                labelTriggerMonthlyOffsetTime.Enabled = false;

                numericUpDownMonthlyHours.Enabled = false;
                numericUpDownMonthlyMinutes.Enabled = false;
                numericUpDownMonthlySeconds.Enabled = false;
                numericUpDownMonthlyDays.Enabled = false;

                labelTriggerYearlyOffset.Enabled = false;
                labelTriggerYearlyOffsetDay.Enabled = false;
                labelTriggerYearlyOffsetTime.Enabled = false;

                numericUpDownYearlyHours.Enabled = false;
                numericUpDownYearlyMinutes.Enabled = false;
                numericUpDownYearlySeconds.Enabled = false;
                numericUpDownYearlyDays.Enabled = false;
   

                // Entering Periodic recomputes the slot count from the current fields and snaps
                // the cycle to a multiple of the slot.
                updateSlots();
                updatePeriodicTime();
            }
                

            else if( radioButtonTriggerDaily.Checked == true) {


                labelTriggerPeriodic.Enabled = false;
                labelPeriodicUnit.Enabled = false;
                labelTriggerPeriodicOffset.Enabled = false;
                labelTriggerPeriodicOffsetSeconds.Enabled = false;

                numericUpDownCycleSeconds.Enabled = false;
                numericUpDownPeriodicOffsetSeconds.Enabled = false;

                labelTriggerDailyOffset.Enabled = true;
                labelTriggerDailyOffsetTime.Enabled = true;

                numericUpDownDailyHours.Enabled = true;
                numericUpDownDailyMinutes.Enabled = true;
                numericUpDownDailySeconds.Enabled = true;


                labelTriggerWeeklyOffset.Enabled = false;
                labelTriggerWeeklyOffsetTime.Enabled = false;

                numericUpDownWeeklyHours.Enabled = false;
                numericUpDownWeeklyMinutes.Enabled = false;
                numericUpDownWeeklySeconds.Enabled = false;

                labelTriggerMonthlyOffset.Enabled = false;
                labelTriggerMonthlyOffsetDay.Enabled = false;
                labelTriggerMonthlyOffsetTime.Enabled = false;

                numericUpDownMonthlyHours.Enabled = false;
                numericUpDownMonthlyMinutes.Enabled = false;
                numericUpDownMonthlySeconds.Enabled = false;
                numericUpDownMonthlyDays.Enabled = false;

                labelTriggerYearlyOffset.Enabled = false;
                labelTriggerYearlyOffsetDay.Enabled = false;
                labelTriggerYearlyOffsetTime.Enabled = false;

                numericUpDownYearlyHours.Enabled = false;
                numericUpDownYearlyMinutes.Enabled = false;
                numericUpDownYearlySeconds.Enabled = false;
                numericUpDownYearlyDays.Enabled = false;

                // Daily, Weekly, Monthly and Yearly each end by fitting the slot time into a day,
                // with a warning if it had to change.
                updateSlotTime();
            }

            

        



            else if( radioButtonTriggerWeekly0.Checked ||
                     radioButtonTriggerWeekly1.Checked ||
                     radioButtonTriggerWeekly2.Checked ||
                     radioButtonTriggerWeekly3.Checked ||
                     radioButtonTriggerWeekly4.Checked ||
                     radioButtonTriggerWeekly5.Checked ||
                     radioButtonTriggerWeekly6.Checked){


                labelTriggerPeriodic.Enabled = false;
                labelPeriodicUnit.Enabled = false;
                labelTriggerPeriodicOffset.Enabled = false;
                labelTriggerPeriodicOffsetSeconds.Enabled = false;

                numericUpDownCycleSeconds.Enabled = false;
                numericUpDownPeriodicOffsetSeconds.Enabled = false;

                labelTriggerDailyOffset.Enabled = false;
                labelTriggerDailyOffsetTime.Enabled = false;

                numericUpDownDailyHours.Enabled = false;
                numericUpDownDailyMinutes.Enabled = false;
                numericUpDownDailySeconds.Enabled = false;


                labelTriggerWeeklyOffset.Enabled = true;
                labelTriggerWeeklyOffsetTime.Enabled = true;

                numericUpDownWeeklyHours.Enabled = true;
                numericUpDownWeeklyMinutes.Enabled = true;
                numericUpDownWeeklySeconds.Enabled = true;

                labelTriggerMonthlyOffset.Enabled = false;
                labelTriggerMonthlyOffsetDay.Enabled = false;
                labelTriggerMonthlyOffsetTime.Enabled = false;

                numericUpDownMonthlyHours.Enabled = false;
                numericUpDownMonthlyMinutes.Enabled = false;
                numericUpDownMonthlySeconds.Enabled = false;
                numericUpDownMonthlyDays.Enabled = false;

                labelTriggerYearlyOffset.Enabled = false;
                labelTriggerYearlyOffsetDay.Enabled = false;
                labelTriggerYearlyOffsetTime.Enabled = false;

                numericUpDownYearlyHours.Enabled = false;
                numericUpDownYearlyMinutes.Enabled = false;
                numericUpDownYearlySeconds.Enabled = false;
                numericUpDownYearlyDays.Enabled = false;


                updateSlotTime();

            }
                
            else if( radioButtonTriggerMonthly.Checked == true) {


                labelTriggerPeriodic.Enabled = false;
                labelPeriodicUnit.Enabled = false;
                labelTriggerPeriodicOffset.Enabled = false;
                labelTriggerPeriodicOffsetSeconds.Enabled = false;

                numericUpDownCycleSeconds.Enabled = false;
                numericUpDownPeriodicOffsetSeconds.Enabled = false;

                labelTriggerDailyOffset.Enabled = false;
                labelTriggerDailyOffsetTime.Enabled = false;

                numericUpDownDailyHours.Enabled = false;
                numericUpDownDailyMinutes.Enabled = false;
                numericUpDownDailySeconds.Enabled = false;


                labelTriggerWeeklyOffset.Enabled = false;
                labelTriggerWeeklyOffsetTime.Enabled = false;

                numericUpDownWeeklyHours.Enabled = false;
                numericUpDownWeeklyMinutes.Enabled = false;
                numericUpDownWeeklySeconds.Enabled = false;

                labelTriggerMonthlyOffset.Enabled = true;
                labelTriggerMonthlyOffsetDay.Enabled = true;
                labelTriggerMonthlyOffsetTime.Enabled = true;

                numericUpDownMonthlyHours.Enabled = true;
                numericUpDownMonthlyMinutes.Enabled = true;
                numericUpDownMonthlySeconds.Enabled = true;
                numericUpDownMonthlyDays.Enabled = true;

                labelTriggerYearlyOffset.Enabled = false;
                labelTriggerYearlyOffsetDay.Enabled = false;
                labelTriggerYearlyOffsetTime.Enabled = false;

                numericUpDownYearlyHours.Enabled = false;
                numericUpDownYearlyMinutes.Enabled = false;
                numericUpDownYearlySeconds.Enabled = false;
                numericUpDownYearlyDays.Enabled = false;

                updateSlotTime();
            }

           

            else if(radioButtonTriggerYearly.Checked == true) {





                labelTriggerPeriodic.Enabled = false;
                labelPeriodicUnit.Enabled = false;
                labelTriggerPeriodicOffset.Enabled = false;
                labelTriggerPeriodicOffsetSeconds.Enabled = false;

                numericUpDownCycleSeconds.Enabled = false;
                numericUpDownPeriodicOffsetSeconds.Enabled = false;

                labelTriggerDailyOffset.Enabled = false;
                labelTriggerDailyOffsetTime.Enabled = false;

                numericUpDownDailyHours.Enabled = false;
                numericUpDownDailyMinutes.Enabled = false;
                numericUpDownDailySeconds.Enabled = false;


                labelTriggerWeeklyOffset.Enabled = false;
                labelTriggerWeeklyOffsetTime.Enabled = false;

                numericUpDownWeeklyHours.Enabled = false;
                numericUpDownWeeklyMinutes.Enabled = false;
                numericUpDownWeeklySeconds.Enabled = false;

                labelTriggerMonthlyOffset.Enabled = false;
                labelTriggerMonthlyOffsetDay.Enabled = false;
                labelTriggerMonthlyOffsetTime.Enabled = false;

                numericUpDownMonthlyHours.Enabled = false;
                numericUpDownMonthlyMinutes.Enabled = false;
                numericUpDownMonthlySeconds.Enabled = false;
                numericUpDownMonthlyDays.Enabled = false;

                labelTriggerYearlyOffset.Enabled = true;
                labelTriggerYearlyOffsetDay.Enabled = true;
                labelTriggerYearlyOffsetTime.Enabled = true;

                numericUpDownYearlyHours.Enabled = true;
                numericUpDownYearlyMinutes.Enabled = true;
                numericUpDownYearlySeconds.Enabled = true;
                numericUpDownYearlyDays.Enabled = true;

        

                updateSlotTime();
            }
        }
        #endregion

        /// <summary>
        /// Clears both references so that no handler can use them after closing, whichever button
        /// closed the form.
        /// </summary>
        private void RtcTriggerDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_project != null) {
               _project = null;
            }
            _data = null;
           
        }

        /// <summary>
        /// Opens the fixed help topic when the project has a help file path. It reads _project,
        /// which Apply and closing set to null.
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if(_project.HelpFilePath != null) {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1303");
            }
        }

    }
}
