/*
 * A dialog that edits a project document's GPS settings in place. The constructor loads them into
 * the controls through readData, Apply writes them back through writeData and refreshes the
 * document, and Cancel closes without writing. Checkbox and combo handlers wired in the designer
 * enable or disable dependent controls, and several of them fire while readData sets values.
 * Sections the user leaves disabled are not saved as shown; writeData stores fixed defaults for
 * them instead.
 */
using System;
using System.Windows.Forms;
using Seal.Document;
using Seal.Workspace;
using Seal.Document.Admin;

namespace Seal.Windows.Edit
{
	public partial class GpsDataForm : Form
	{
		/// <summary>
		/// Set to null by Apply and Cancel; readData and writeData dereference it and its
		/// AdminSettings without checks.
		/// </summary>
		ProjectDocument _document = null;

		public GpsDataForm(ProjectDocument doc, GpsDataFormIndex index)
		{
			InitializeComponent();
			
			_document = doc;

			if (_document != null && _document.AdminSettings != null)
			{

				if (_document.AdminSettings.Gps.IsEnabled && index != GpsDataFormIndex.GENERAL)
				{
					// Index 1 is the Alerts page, the second tab added in the designer.
					tabControlOptions.SelectedIndex = 1;
				}
				// Without a document and settings the controls keep their designer defaults and
				// the track combo stays empty.
				readData();
			}
		}

		/// <summary>
		/// Item order must match GpsTrackMode, because readData casts the mode to a SelectedIndex
		/// and writeData casts the index back; index 0 means no tracking.
		/// </summary>
		private void populateTrackCombo(ComboBox ctrl)
		{
			ctrl.Items.Add(Properties.Resources.NotifyNothing);
			ctrl.Items.Add(Properties.Resources.NotifySms);
			ctrl.Items.Add(Properties.Resources.NotifyEmail);
			ctrl.Items.Add(Properties.Resources.NotifySd);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Only Apply calls writeData, so the document's settings stay as they were.
			_document = null;
			Close();
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{

			if (_document != null)
			{
				// Runs before writeData, so the settings still hold their old values at this
				// point.
				WorkspaceManager.Windows.SaveContext(string.Format(Properties.Resources.FormatCaptionEditConfiguration, _document.AdminSettings.Gps.Data.Label));

				writeData();

				//Force the node refresh
				_document.UpdateOutlinerGroup("BLK.CND.GRP");
				_document.UpdateOutlinerGroup("BLK.VAR.GRP");
				_document.UpdateOutlinerGroup("BLK.ACT.GRP");
				_document.CheckGraphNodeErrors();
				_document = null;
			}

			Close();
		}

		private void readData()
		{
			textBoxLabel.Text = _document.AdminSettings.Gps.Data.Label;
			Text = _document.AdminSettings.Gps.Data.ShortDescription;

			populateTrackCombo(comboBoxTrack);

			checkBoxEnableGPS.Checked = _document.AdminSettings.Gps.IsEnabled;
			
			if (_document.AdminSettings.Gps.IsEnabled)
			{

				// NumericUpDown throws ArgumentOutOfRangeException for a Value outside
				// Minimum..Maximum. A stored 700 against the 600 maximum is skipped and leaves the
				// designer default.
				if (_document.AdminSettings.Gps.RefreshDelaySeconds >= numericUpDownRefreshDelay.Minimum && _document.AdminSettings.Gps.RefreshDelaySeconds <= numericUpDownRefreshDelay.Maximum)
				{
					numericUpDownRefreshDelay.Value = _document.AdminSettings.Gps.RefreshDelaySeconds;
				}

				if (_document.AdminSettings.Gps.TrackDelaySeconds >= numericUpDownTrackDelay.Minimum && _document.AdminSettings.Gps.TrackDelaySeconds <= numericUpDownTrackDelay.Maximum)
				{
					numericUpDownTrackDelay.Value = _document.AdminSettings.Gps.TrackDelaySeconds;
				}
				if (_document.AdminSettings.Gps.AlertDelaySeconds >= numericUpDownAlertDelay.Minimum && _document.AdminSettings.Gps.AlertDelaySeconds <= numericUpDownAlertDelay.Maximum)
				{
					numericUpDownAlertDelay.Value = _document.AdminSettings.Gps.AlertDelaySeconds;
				}

				if (_document.AdminSettings.Gps.AlertRadius >= numericUpDownAlertRadius.Minimum && _document.AdminSettings.Gps.AlertRadius <= numericUpDownAlertRadius.Maximum)
				{
					numericUpDownAlertRadius.Value = _document.AdminSettings.Gps.AlertRadius;
				}

				if (_document.AdminSettings.Gps.AlertSpeed >= numericUpDownAlertSpeed.Minimum && _document.AdminSettings.Gps.AlertSpeed <= numericUpDownAlertSpeed.Maximum)
				{
					numericUpDownAlertSpeed.Value = _document.AdminSettings.Gps.AlertSpeed;
				}
				
			    checkBoxExternalAntenna.Checked = _document.AdminSettings.Gps.IsExternalAntennaEnabled;
				checkBoxLock.Checked = _document.AdminSettings.Gps.IsLocked;
				checkBoxTrackAlert.Checked = _document.AdminSettings.Gps.IsTrackAlertEnabled;

				checkBoxEnableGPS.Checked = true;
				// Changing this to true fires checkBoxEnableAlert_CheckedChanged, which enables
				// the alerts group and the lock box. It cannot yet enable the track-alert box,
				// because the combo still has no selection (index -1).
				checkBoxSecureEnable.Checked = _document.AdminSettings.Gps.IsSecureEnabled;
				
				
				// Set after the alerts box, so comboBoxTrack_SelectedIndexChanged sees alerts on
				// and enables track-alert for a mode above 0. The mode must fall within the four
				// combo items.
				comboBoxTrack.SelectedIndex = (int)_document.AdminSettings.Gps.Track;

				checkBoxAlertRadius.Checked = _document.AdminSettings.Gps.IsAlertRadiusEnabled;
				checkBoxAlertSpeed.Checked = _document.AdminSettings.Gps.IsAlertSpeedEnabled;

			}

		}

		private void writeData()
		{

			// Disabled parts get fixed defaults rather than the values still shown in their
			// controls.
			if (checkBoxEnableGPS.Checked)
			{

				_document.AdminSettings.Gps.IsEnabled = true;
				_document.AdminSettings.Gps.RefreshDelaySeconds = numericUpDownRefreshDelay.Value;
				_document.AdminSettings.Gps.IsExternalAntennaEnabled = checkBoxExternalAntenna.Checked;
				_document.AdminSettings.Gps.IsLocked = checkBoxLock.Checked;

				_document.AdminSettings.Gps.IsSecureEnabled = checkBoxSecureEnable.Checked;
				_document.AdminSettings.Gps.IsAlertRadiusEnabled = checkBoxAlertRadius.Checked;
				_document.AdminSettings.Gps.IsAlertSpeedEnabled = checkBoxAlertSpeed.Checked;

				if (checkBoxSecureEnable.Checked)
				{
					_document.AdminSettings.Gps.AlertDelaySeconds = numericUpDownAlertDelay.Value;

					// Example: with alerts on, speed unchecked and radius checked at 2.5,
					// AlertSpeed is stored as 0 and AlertRadius as 2.5.
					if (checkBoxAlertSpeed.Checked) {
						_document.AdminSettings.Gps.AlertSpeed = numericUpDownAlertSpeed.Value;
					}
					else {
						_document.AdminSettings.Gps.AlertSpeed = 0;
					}
					if (checkBoxAlertRadius.Checked)
					{
						_document.AdminSettings.Gps.AlertRadius = numericUpDownAlertRadius.Value;
					}
					else {
						_document.AdminSettings.Gps.AlertRadius = 0;
					}

				}
				else
				{
					_document.AdminSettings.Gps.AlertDelaySeconds = 30;
					_document.AdminSettings.Gps.AlertSpeed = 0;
					_document.AdminSettings.Gps.AlertRadius = 0;
				}


				// An index of 0 or -1 (no selection) gets the defaults; a positive index is cast
				// straight to GpsTrackMode.
				if (comboBoxTrack.SelectedIndex > 0)
				{
					_document.AdminSettings.Gps.TrackDelaySeconds = numericUpDownTrackDelay.Value;
					_document.AdminSettings.Gps.Track = (GpsTrackMode)comboBoxTrack.SelectedIndex;
					_document.AdminSettings.Gps.IsTrackAlertEnabled = checkBoxTrackAlert.Checked;
				}
				else
				{
					_document.AdminSettings.Gps.TrackDelaySeconds = 30;
					_document.AdminSettings.Gps.Track = GpsTrackMode.None;
					_document.AdminSettings.Gps.IsTrackAlertEnabled = false;
				}

			}
			else
			{
				_document.AdminSettings.Gps.IsEnabled = false;
				_document.AdminSettings.Gps.RefreshDelaySeconds = 10;
				_document.AdminSettings.Gps.IsExternalAntennaEnabled = false;
				_document.AdminSettings.Gps.IsLocked = false;
				_document.AdminSettings.Gps.IsSecureEnabled = false;
				_document.AdminSettings.Gps.AlertDelaySeconds = 30;
				_document.AdminSettings.Gps.AlertSpeed = 0;
				_document.AdminSettings.Gps.AlertRadius = 0;
				_document.AdminSettings.Gps.IsTrackAlertEnabled = false;
				_document.AdminSettings.Gps.TrackDelaySeconds = 30;
				_document.AdminSettings.Gps.Track = GpsTrackMode.None;
			}
		}

		private void checkBoxEnableGPS_CheckedChanged(object sender, EventArgs e)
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

		private void checkBoxEnableAlert_CheckedChanged(object sender, EventArgs e)
		{
			if (((CheckBox)sender).Checked)
			{
				groupBoxAlerts.Enabled = true;
				checkBoxLock.Enabled = true;
				// Track-alert is enabled only when alerts are on and a track mode above 0 is
				// chosen; the combo handler checks the same pair of conditions from the other
				// side.
				if (comboBoxTrack.SelectedIndex > 0)
				{
					checkBoxTrackAlert.Enabled = true;
				}
			}
			else
			{
				groupBoxAlerts.Enabled = false;
				checkBoxLock.Enabled = false;
				checkBoxLock.Checked = false;
				checkBoxTrackAlert.Enabled = false;
				checkBoxTrackAlert.Checked = false;
				// These reset thresholds reappear when alerts are turned back on. Each is
				// range-checked and falls back to Minimum if out of range.
				if (0.5M >= numericUpDownAlertRadius.Minimum && 0.5M <= numericUpDownAlertRadius.Maximum)
				{
					numericUpDownAlertRadius.Value = 0.5M;
				}
				else {
					numericUpDownAlertRadius.Value = numericUpDownAlertRadius.Minimum;
				}

				if (50 >= numericUpDownAlertSpeed.Minimum && 50 <= numericUpDownAlertSpeed.Maximum)
				{
					numericUpDownAlertSpeed.Value = 50;
				}
				else
				{
					numericUpDownAlertSpeed.Value = numericUpDownAlertSpeed.Minimum;
				}
			}
		}

		private void checkBoxAlertRadius_CheckedChanged(object sender, EventArgs e)
		{
			if (((CheckBox)sender).Checked)
			{
				numericUpDownAlertRadius.Enabled = true;
				labelAlertRadiusUnit.Enabled = true;
			}
			else {
				// writeData stores 0 for the radius whenever this box is unchecked.
				numericUpDownAlertRadius.Enabled = false;
				labelAlertRadiusUnit.Enabled = false;
			}
		}

		private void checkBoxAlertSpeed_CheckedChanged(object sender, EventArgs e)
		{
			if (((CheckBox)sender).Checked)
			{
				numericUpDownAlertSpeed.Enabled = true;
				labelAlertSpeedUnit.Enabled = true;
			}
			else {
				numericUpDownAlertSpeed.Enabled = false;
				labelAlertSpeedUnit.Enabled = false;
			}
		}


		private void comboBoxTrack_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxTrack.SelectedIndex > 0)
			{
				if (checkBoxSecureEnable.Checked)
				{
					checkBoxTrackAlert.Enabled = true;
				}
				numericUpDownTrackDelay.Enabled = true;
			}
			else
			{
				checkBoxTrackAlert.Enabled = false;
				numericUpDownTrackDelay.Enabled = false;
			}
		}

		/// <summary>
		/// Wired in the designer; the checkbox state is only read back in writeData.
		/// </summary>
		private void checkBoxTrackAlert_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void buttonShowHelp_Click(object sender, EventArgs e)
		{
			// In assert mode, prints an identifier built from the form name before opening help
			// topic "1211".
			if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
			WorkspaceManager.ShowHelp(this, "1211");
		}
	}
}
