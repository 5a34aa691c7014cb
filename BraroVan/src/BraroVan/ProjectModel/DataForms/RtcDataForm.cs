/*
 * Edits the real-time clock settings of a ProjectManager's AdminModel: time zone and extra offset,
 * periodic sync mode, sunrise/sunset events and daylight saving. The constructor fills the
 * controls from the model through readData, and APPLY copies them back through writeData, so the
 * two methods must stay mirror images of each other. Between these two steps, the CheckedChanged
 * handlers enable and disable related controls and warn when the GSM or Ethernet services a choice
 * depends on are off. The SYNC button bypasses the model and, when the RTU link is connected,
 * sends a date and time straight to the device.
 */
#region USING DIRECTIVES

using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Admins;

#endregion

namespace BraroVan.ProjectModel.DataForms
{
    public partial class RtcDataForm : Form
    {
        #region MEMBERS

		/// <summary>
		/// Set by the constructor and cleared in RtcDataForm_FormClosed; every handler reads it, so
		/// it is only valid while the form is open.
		/// </summary>
		ProjectManager _project;

        #endregion

        #region INITIALIZE

        /// <summary>
        /// Disposes the designer's component container along with the form when called with
        /// disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{ components.Dispose(); }

			base.Dispose(disposing);
		}

		#endregion
        
        #region CONSTRUCTORS

        /// <summary>
        /// When idx is zero or more, the form opens on the Sunrise/Sunset tab instead of General.
        /// </summary>
        public RtcDataForm(ProjectManager project, int idx)
		{
			// Must run first, because every control used below is created here.
			InitializeComponent();

			_project = project;

            // With no project or admin model, the controls keep their designer defaults and
            // nothing is read.
            if (_project != null && _project.AdminModel != null)
            {
                if (idx >= 0)
                {
                    tabControlOptions.SelectedIndex = 2; // go directly to day lights tab                    
                }

                // No daylight radio is checked in the designer, so checking Disabled here fires
                // its handler once and gives the daylight controls a known layout before readData
                // picks the stored mode.
                radioButtonDaylightDisabled.Checked = true;

                // Manual sync can only be used while the RTU communication link is connected when
                // the form opens; the state is not updated later.
                groupBoxManualSync.Enabled = _project.RtuModel.Comm.IsConnected;
			    readData();    
            }
		}

        #endregion

        #region BUTTONS HANDLING

        private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			// The project is marked modified and the command is issued before writeData changes
			// the model; the command text combines the EditConfiguration resource with the RTC
			// label.
			_project.IsModified = true;
			_project.DoCommand(Properties.Resources.EditConfiguration + " " + _project.AdminModel.Rtc.Data.Label);

            if (_project != null && _project.AdminModel != null)
            {
			    writeData();    
            }

			Close();
		}
 
        #endregion
        
        #region FORM READ / WRITE DATA  HANDLING

        /// <summary>
        /// Runs once, from the constructor; it appends every system time zone to the combo on each
        /// call.
        /// </summary>
        private void readData()
        {
			textBoxLabel.Text = _project.AdminModel.Rtc.Data.Label;
			this.Text = _project.AdminModel.Rtc.Data.Label + " " + _project.AdminModel.Rtc.Data.ShortDescription;

            // The combo holds the TimeZoneInfo objects themselves, which is why SelectedItem can
            // be cast back to TimeZoneInfo here and in writeData.
            ReadOnlyCollection<TimeZoneInfo> timeZones = TimeZoneInfo.GetSystemTimeZones();
            foreach(TimeZoneInfo timeZone in timeZones)
			{
                comboBoxTimeZone.Items.Add(timeZone);
			}

            // A stored zone id wins over the GSM operator's country zone, and that zone in turn
            // wins over no zone at all.
            if (_project.AdminModel.Rtc.TimeZoneId != null)
            {
                checkBoxIgnoreTimezone.Checked = false;

                // Get the equivalent to AdminModel.Rtc.TimeZoneId
                selectComboBoxTimeZone(_project.AdminModel.Rtc.TimeZoneId);

                // AdminModel.Rtc.TimeZoneOffset holds the zone base offset plus the added offset, in quarter hours
                TimeZoneInfo zone = (TimeZoneInfo)comboBoxTimeZone.SelectedItem;
                if (zone != null)
                {
                    // The base offset is converted to quarter hours and subtracted, leaving only
                    // the extra offset. For example, a +05:30 zone gives 5*4 + 30/15 = 22, so a
                    // stored 24 shows as 2. Negative zones keep their sign in both parts: -03:30
                    // gives -12 + -2 = -14. The result must fall within the spinner's -47..48
                    // range.
                    numericUpDownGMTOffset.Value = _project.AdminModel.Rtc.TimeZoneOffset - (
                        zone.BaseUtcOffset.Hours * 4 +
                        zone.BaseUtcOffset.Minutes / 15);
                }
                else
                {
                    // The stored id matched no system zone, so there is no base offset to
                    // subtract.
                    numericUpDownGMTOffset.Value = 0;
                }               
            }
            else if (_project.AdminModel.Gsm.PhoneOperatorCountryTimeZoneId != null)
            {
                // Checking Ignore fires checkBoxGMTOffset_CheckedChanged, which disables the zone
                // and offset controls. The operator's zone is then selected only for display,
                // because writeData saves no zone while Ignore is checked.
                checkBoxIgnoreTimezone.Checked = true;
                selectComboBoxTimeZone(_project.AdminModel.Gsm.PhoneOperatorCountryTimeZoneId);

                // We are ignoring the Rtc.TimeZoneOffset in favor of the time zone gotten 
                // from the mobile operator country code
                numericUpDownGMTOffset.Value = 0;
            }
            else
            {
                checkBoxIgnoreTimezone.Checked = true;
                numericUpDownGMTOffset.Value = 0;
            }

            
			// Checking Daily, Weekly or Monthly here fires its handler, so a stored periodic mode
			// with neither GSM APN nor Ethernet NTP enabled shows its warning before the form
			// appears. If SyncMode matches none of the four values, no radio ends up checked, and
			// writeData then saves None.
			radioButtonSyncNone.Checked		= (_project.AdminModel.Rtc.SyncMode == RealTimeClockSync.None);
            radioButtonSyncDaily.Checked = (_project.AdminModel.Rtc.SyncMode == RealTimeClockSync.Daily);
            radioButtonSyncWeekly.Checked = (_project.AdminModel.Rtc.SyncMode == RealTimeClockSync.Weekly);
            radioButtonSyncMonthly.Checked = (_project.AdminModel.Rtc.SyncMode == RealTimeClockSync.Monthly);
            


            if (_project.AdminModel.Rtc.IsDaylightEnabled)
            {
                if (_project.AdminModel.Rtc.IsDaylightCalculated)
                {
                    // The checkbox is set before the radio so that
                    // radioButtonDaylightCalculate_CheckedChanged finds it equal to the model's
                    // IsAPNLocateEnabled. Checking it runs the GPRS handler, which can refuse with
                    // a message and clear it again.
                    checkBoxGSMLocate.Checked = _project.AdminModel.Gsm.IsAPNLocateEnabled;

                    radioButtonDaylightCalculate.Checked = true;
                    // The stored coordinates are loaded only in calculated mode; in the other
                    // modes the fields show zero.
                    numericUpDownLatitude.Value = _project.AdminModel.Rtc.Latitude;
                    numericUpDownLongitude.Value = _project.AdminModel.Rtc.Longitude;

                }
                else
                {
                    checkBoxGSMLocate.Checked = false;

                    radioButtonDaylightManual.Checked = true;
                    numericUpDownLatitude.Value = 0;
                    numericUpDownLongitude.Value = 0;
                }

                // Minutes from midnight in fixed mode, or an offset to the calculated event; the
                // spinners accept -1440..1440.
                numericUpDownSunriseOffset.Value = _project.AdminModel.Rtc.SunriseOffset;
                numericUpDownSunsetOffset.Value = _project.AdminModel.Rtc.SunsetOffset;
            }
            else
            {
                checkBoxGSMLocate.Checked = false;

                // This radio is already checked by the constructor, so its handler does not fire
                // again here.
                radioButtonDaylightDisabled.Checked = true;
                numericUpDownLatitude.Value = 0;
                numericUpDownLongitude.Value = 0;
                numericUpDownSunriseOffset.Value = 0;
                numericUpDownSunsetOffset.Value = 0;
            }

            // The checkbox is only ever set, never cleared, so it relies on the designer default
            // of unchecked.
            if (_project.AdminModel.Rtc.IsDaylightSavingTimeEnabled)
            {
                checkBoxDST.Checked = true;
               
            }
		}

		/// <summary>
		/// Copies the controls into the model. An ignored or unselected zone saves a null id with
		/// an offset of zero.
		/// </summary>
		private void writeData()
		{
            if (checkBoxIgnoreTimezone.Checked ||
                comboBoxTimeZone.SelectedIndex == -1 ||
                comboBoxTimeZone.SelectedItem == null)
            {
                _project.AdminModel.Rtc.TimeZoneId = null;
                _project.AdminModel.Rtc.TimeZoneOffset = 0;
            }
            else
            {
                TimeZoneInfo zone = (TimeZoneInfo)comboBoxTimeZone.SelectedItem;

                _project.AdminModel.Rtc.TimeZoneId = zone.Id;
                // The saved offset is the zone's base offset in quarter hours plus the spinner
                // value. For example, a +01:00 zone with a spinner value of 4 saves 4 + 4 = 8.
                _project.AdminModel.Rtc.TimeZoneOffset = zone.BaseUtcOffset.Hours * 4 +
                    zone.BaseUtcOffset.Minutes / 15 + numericUpDownGMTOffset.Value;

            }

            if (radioButtonSyncDaily.Checked)
            {
                _project.AdminModel.Rtc.SyncMode = RealTimeClockSync.Daily;

                // Set default synchronization (GSM or ETH)
                if (_project.AdminModel.Eth.IsEnabled == false || _project.AdminModel.Eth.IsNTPClientEnabled == false)
                {
                    _project.AdminModel.Gsm.IsAPNSyncEnabled = true;
                }
            }
            else if (radioButtonSyncWeekly.Checked)
            {
                _project.AdminModel.Rtc.SyncMode = RealTimeClockSync.Weekly;

                // Set default synchronization (GSM or ETH)
                if (_project.AdminModel.Eth.IsEnabled == false || _project.AdminModel.Eth.IsNTPClientEnabled == false)
                {
                    _project.AdminModel.Gsm.IsAPNSyncEnabled = true;
                }
            }
            else if (radioButtonSyncMonthly.Checked)
            {
                _project.AdminModel.Rtc.SyncMode = RealTimeClockSync.Monthly;

                // Set default synchronization (GSM or ETH)
                if (_project.AdminModel.Eth.IsEnabled == false || _project.AdminModel.Eth.IsNTPClientEnabled == false)
                {
                    _project.AdminModel.Gsm.IsAPNSyncEnabled = true;
                }
            }
            else 
            {
                _project.AdminModel.Rtc.SyncMode = RealTimeClockSync.None;
            }
            

			// Disabled clears both daylight flags, both offsets and GPRS locate, but it does not
			// write latitude or longitude, so the stored coordinates stay unchanged.
			if (radioButtonDaylightDisabled.Checked == true)
			{
				_project.AdminModel.Rtc.IsDaylightEnabled = false;
				_project.AdminModel.Rtc.IsDaylightCalculated = false;

				_project.AdminModel.Rtc.SunriseOffset = 0;
				_project.AdminModel.Rtc.SunsetOffset = 0;

                _project.AdminModel.Gsm.IsAPNLocateEnabled = false;
			}
			else
			{
				if (radioButtonDaylightCalculate.Checked == true)
				{
					_project.AdminModel.Rtc.IsDaylightEnabled = true;
					_project.AdminModel.Rtc.IsDaylightCalculated = true;

                    _project.AdminModel.Gsm.IsAPNLocateEnabled = checkBoxGSMLocate.Checked;

				}
				else if (radioButtonDaylightManual.Checked == true)
				{
					_project.AdminModel.Rtc.IsDaylightEnabled = true;
					_project.AdminModel.Rtc.IsDaylightCalculated = false;

                    _project.AdminModel.Gsm.IsAPNLocateEnabled = false;
				}

				// Both fixed and calculated modes write the coordinates shown on screen; after a
				// fixed-mode load these are the zeros set by readData.
				_project.AdminModel.Rtc.Latitude = numericUpDownLatitude.Value;
				_project.AdminModel.Rtc.Longitude = numericUpDownLongitude.Value;

				_project.AdminModel.Rtc.SunriseOffset = numericUpDownSunriseOffset.Value;
				_project.AdminModel.Rtc.SunsetOffset = numericUpDownSunsetOffset.Value;
			}

            // Unlike the other settings, daylight saving is always written, whichever tab was
            // used.
            _project.AdminModel.Rtc.IsDaylightSavingTimeEnabled = checkBoxDST.Checked;
		}

		#endregion

		#region OTHER CONTROL HANDLING

		/// <summary>
		/// Ignoring the time zone also resets the extra offset to zero. The combo keeps its
		/// selection, but it is disabled and writeData does not use it.
		/// </summary>
		private void checkBoxGMTOffset_CheckedChanged(object sender, EventArgs e)
		{
			var checkbox = (CheckBox)sender;
			if (checkbox.Checked == true)
			{
				labelTimezone.Enabled = false;
				labelGMTOffsetUnit.Enabled = false;
				numericUpDownGMTOffset.Enabled = false;
                numericUpDownGMTOffset.Value = 0;
                comboBoxTimeZone.Enabled = false;
			}
			else
			{
				labelTimezone.Enabled = true;
				labelGMTOffsetUnit.Enabled = true;
				numericUpDownGMTOffset.Enabled = true;
                comboBoxTimeZone.Enabled = true;
			}
		}

        private void checkBoxGSMLocate_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = (CheckBox)sender;
            // The checkbox can only be turned on when both GSM and its APN are enabled. Otherwise
            // the user is warned and the check is undone, and undoing it re-enters this handler
            // through the else branch, which re-enables the coordinate fields.
            if (checkbox.Checked == true)
            {
                bool apnenabled = false;
                if (_project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Gsm.IsAPNEnabled)
                {
                    apnenabled = true;
                }

                if (!apnenabled)
                {
                    MessageBox.Show(Properties.Resources.NoGprsFound,
                        _project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					checkbox.Checked = false;
					return;
                }

                // With GPRS locating, the position comes from the modem, so the manual coordinate
                // fields are locked.
                labelLatitude.Enabled = false;
				labelLongitude.Enabled = false;
                labelLatUnit.Enabled = false;
                labelLonUnit.Enabled = false;
                numericUpDownLatitude.Enabled = false;
                numericUpDownLongitude.Enabled = false;
            }
            else
            {
                labelLatitude.Enabled = true;
                labelLongitude.Enabled = true;
                labelLatUnit.Enabled = true;
                labelLonUnit.Enabled = true;
                numericUpDownLatitude.Enabled = true;
                numericUpDownLongitude.Enabled = true;
            }
        }       

        /// <summary>
        /// CheckedChanged fires when the radio is cleared as well as when it is checked, and this
        /// handler does not test Checked, so it runs in both cases.
        /// </summary>
        private void radioButtonDaylightDisabled_CheckedChanged(object sender, EventArgs e)
		{
            // When GPRS locate is on, clearing it hands the coordinate controls to that checkbox's
            // handler; otherwise they are disabled here directly.
            if (checkBoxGSMLocate.Checked)
            {
                checkBoxGSMLocate.Checked = false;
            }
            else
            {
	            labelLatitude.Enabled = false;
				labelLongitude.Enabled = false;
                labelLatUnit.Enabled = false;
                labelLonUnit.Enabled = false;
				numericUpDownLatitude.Enabled = false;
				numericUpDownLongitude.Enabled = false;
            }
                checkBoxGSMLocate.Enabled = false;
                labelSunrise.Enabled = false;
                labelSunriseUnit.Enabled = false;
                labelSunset.Enabled = false;
                labelSunsetUnit.Enabled = false;
                numericUpDownSunriseOffset.Enabled = false;
                numericUpDownSunsetOffset.Enabled = false;
        }

        /// <summary>
        /// Like the Disabled handler, this runs both when the radio is checked and when it is
        /// cleared. Fixed mode hides the coordinates and GPRS locate but opens the two event
        /// offsets.
        /// </summary>
        private void radioButtonDaylightManual_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxGSMLocate.Checked)
            {
                checkBoxGSMLocate.Checked = false;
            }
            else
            {
                labelLatitude.Enabled = false;
                labelLongitude.Enabled = false;
                labelLatUnit.Enabled = false;
                labelLonUnit.Enabled = false;
                numericUpDownLatitude.Enabled = false;
                numericUpDownLongitude.Enabled = false;
            }
            checkBoxGSMLocate.Enabled = false;              
            labelSunrise.Enabled = true;
            labelSunriseUnit.Enabled = true;
            labelSunset.Enabled = true;
            labelSunsetUnit.Enabled = true;
            numericUpDownSunriseOffset.Enabled = true;
            numericUpDownSunsetOffset.Enabled = true;
        }

        private void radioButtonDaylightCalculate_CheckedChanged(object sender, EventArgs e)
		{
            // GPRS locate can be chosen only in calculated mode.
            checkBoxGSMLocate.Enabled = true;

            // The checkbox is brought back to the model's value. If that changes it, its own
            // handler sets the coordinate fields and can refuse; if nothing changes, the fields
            // are enabled here.
            if (checkBoxGSMLocate.Checked != _project.AdminModel.Gsm.IsAPNLocateEnabled)
            {
                checkBoxGSMLocate.Checked = _project.AdminModel.Gsm.IsAPNLocateEnabled;
            }
            else
            {
                labelLatitude.Enabled = true;
                labelLongitude.Enabled = true;
                labelLatUnit.Enabled = true;
                labelLonUnit.Enabled = true;
                numericUpDownLatitude.Enabled = true;
                numericUpDownLongitude.Enabled = true;
            }

			labelSunrise.Enabled = true;
            labelSunriseUnit.Enabled = true;
			labelSunset.Enabled = true;
            labelSunsetUnit.Enabled = true;
			numericUpDownSunriseOffset.Enabled = true;
			numericUpDownSunsetOffset.Enabled = true;
		}

        private void radioButtonSyncDaily_CheckedChanged(object sender, EventArgs e)
        {
            var radio = (RadioButton)sender;
            // Runs only for the radio that becomes checked, so clearing the previous mode shows no
            // second warning.
            if (radio.Checked)
            {
                checkSyncServices();
            }
        }

        private void radioButtonSyncWeekly_CheckedChanged(object sender, EventArgs e)
        {
            var radio = (RadioButton)sender;
            if (radio.Checked)
            {
                checkSyncServices();
            }
        }

        private void radioButtonSyncMonthly_CheckedChanged(object sender, EventArgs e)
        {
            var radio = (RadioButton)sender;
            if (radio.Checked)
            {
                checkSyncServices();
            }
        }

        /// <summary>
        /// The warning is advisory only: the chosen mode stays selected, and writeData may then
        /// switch on GSM APN sync anyway.
        /// </summary>
        private void checkSyncServices()
        {
            if (!radioButtonSyncNone.Checked)
            {
                bool syncenabled = false;

                // Either GSM with APN or Ethernet with the NTP client counts as a usable sync
                // source.
                if (_project.AdminModel.Gsm.IsEnabled && _project.AdminModel.Gsm.IsAPNEnabled)
                {
                    syncenabled = true;
                }

                if (_project.AdminModel.Eth.IsEnabled && _project.AdminModel.Eth.IsNTPClientEnabled)
                {
                    syncenabled = true;
                }

                if (!syncenabled)
                {
                    MessageBox.Show(Properties.Resources.NoClkSyncFound,
                        _project.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
		}

		/// <summary>
		/// The clock can be set only while connected. When disconnected, the button just loads the
		/// PC's local time, zone and daylight saving support into the controls without sending
		/// anything.
		/// </summary>
		private void buttonSyncClock_Click(object sender, EventArgs e)
		{
            if (_project.RtuModel.Comm.IsConnected)
            {
                if (radioButtonSyncPC.Checked)
                {                   
                    // The PC's local time is sent as is, and the form then shows the PC's zone and
                    // daylight saving support. Selecting the zone does not clear Ignore Time Zone,
                    // so writeData still drops it while Ignore is checked.
                    _project.RtuModel.Comm.SendDateTime(DateTime.Now);
                    dateTimePickerRtc.Value = DateTime.Now;
                    selectComboBoxTimeZone(TimeZoneInfo.Local.Id);
                    checkBoxDST.Checked = TimeZoneInfo.Local.SupportsDaylightSavingTime;
                    if (checkBoxDST.Checked)
                    {
                        labelRtuDst.Enabled = true;

                        // The label reports whether the PC's zone is in daylight saving time at
                        // the moment just sent.
                        if (TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now))
                        {
                            labelRtuDst.Text = Properties.Resources.RtuDstOn;
                        }
                        else
                        {
                            labelRtuDst.Text = Properties.Resources.RtuDstOff;
                        }
                    }                    
                }
                else
                {
                    // The picker value is sent unchanged and is limited to 2000..2100 by the
                    // designer. Its daylight saving state is judged against the PC's local zone,
                    // not the zone chosen in the combo.
                    _project.RtuModel.Comm.SendDateTime(dateTimePickerRtc.Value);
                    if (checkBoxDST.Checked)
                    {
                        labelRtuDst.Enabled = true;

                        if (TimeZoneInfo.Local.IsDaylightSavingTime(dateTimePickerRtc.Value))
                        {
                            labelRtuDst.Text = Properties.Resources.RtuDstOn;
                        }
                        else
                        {
                            labelRtuDst.Text = Properties.Resources.RtuDstOff;
                        }
                    }
                }
            }
            else
            {
                selectComboBoxTimeZone(TimeZoneInfo.Local.Id);
                dateTimePickerRtc.Value = DateTime.Now;
                checkBoxDST.Checked = TimeZoneInfo.Local.SupportsDaylightSavingTime;
            }
		}

		#endregion

        #region COMBOBOXES

        private void comboBoxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #region AUXILIAR

        /// <summary>
        /// Searches the combo items in order and selects the first whose Id matches. A null, empty
        /// or unknown id leaves the current selection as it was.
        /// </summary>
        private void selectComboBoxTimeZone(string id)
        {
            if (id != null && id != string.Empty)
            {
                foreach (TimeZoneInfo timeZone in comboBoxTimeZone.Items)
                {
                    if (timeZone.Id == id)
                    {
                        comboBoxTimeZone.SelectedItem = timeZone;
                        break;
                    }
                }   
            }
        }

        #endregion

        #endregion

        #region FORM HANDLING

        private void RtcDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the project reference once the form is closed; handlers must not run after
            // this.
            _project = null;
        }

        #endregion

        #region RADIO BUTTONS HANDLING

        private void radioButtonSyncPC_CheckedChanged(object sender, EventArgs e)
        {
            var radio = (RadioButton)sender;
            // The picker is editable only when syncing to a chosen date and time instead of the PC
            // clock.
            if (radio.Checked)
            {
                dateTimePickerRtc.Enabled = false;
            }
            else
            {
                dateTimePickerRtc.Enabled = true;
            }
        }

        #endregion

        #region HELP HANDLING

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Opens help topic id 1202 only when the project has a help file path set.
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1202");
            }
        }

        #endregion
	}
}
