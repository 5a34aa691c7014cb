/*
 * Edits the settings of one timer node in a dialog. The constructor keeps the project and node
 * data and, when data is given, loads its parameters into the controls. Apply marks the project
 * modified, calls DoCommand with the node label, writes the controls back to the parameters and
 * drops both references. Cancel drops the references without writing anything. The mode list turns
 * the ON and OFF settings groups on or off, and each timeout is kept as a total of seconds that
 * the form splits into days, hours, minutes and seconds.
 */
namespace BraroVan.ProjectModel.DataForms {
	using System;
	using System.Windows.Forms;
	using BraroVan.ProjectModel.Data;


	public partial class RtcTimerDataForm : Form {

		/// <summary>
		/// Set to null after Apply, Cancel or closing, so a later Apply only closes the form.
		/// </summary>
		private ProjectManager					_project;
		private GraphNodeTimerControlData		_data;

		public RtcTimerDataForm(ProjectManager project, GraphNodeTimerControlData data) {
			this.InitializeComponent();
			_project	= project;
			_data		= data;
			// With null data the controls keep their designer defaults and nothing is written on
			// Apply.
			if(_data != null) {
				readData();
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			_data		= null;
			_project	= null;
			this.Close();
		}

		private void buttonApply_Click(object sender, EventArgs e) {
			// Both references must still be set; otherwise the form just closes without touching
			// the project.
			if((_data != null) && (_project != null)) {
				_project.IsModified	= true;
				_project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);
				writeData();
				_data		= null;
				_project	= null;
			}
			this.Close();
		}

		private void readData() {
			this.textBoxLabel.Text	= _data.Label;
			this.Text				= _data.Label + " " + _data.ShortDescription;
			// A missing INFO key clears the line instead of leaving earlier text.
			if(_data.Params.ContainsValue("INFO1")) {
				this.textBoxLabelLine1.Text	= _data.Params.GetValue("INFO1");
			} else {
				this.textBoxLabelLine1.Text	= null;
			}
			if(_data.Params.ContainsValue("INFO2")) {
				this.textBoxLabelLine2.Text	= _data.Params.GetValue("INFO2");
			} else {
				this.textBoxLabelLine2.Text	= null;
			}
			// Setting the index raises the SelectedIndexChanged handler, which enables the
			// matching groups; if the key is missing, nothing is selected and both groups stay
			// disabled as the designer left them.
			if(_data.Params.ContainsValue("RTC.TMR.MODE")) {
				this.comboBoxTimerMode.SelectedIndex	= _data.Params.GetValueS32("RTC.TMR.MODE");
			}
			this.checkBoxRetentivity.Checked			= _data.Params.GetValueBoolean("RTC.TMR.RETENTIVITY");
			if(_data.Params.ContainsValue("RTC.TMR.OFF.CONDITION")) {
				this.comboBoxOffStartCondition.SelectedIndex	= _data.Params.GetValueS32("RTC.TMR.OFF.CONDITION");
			} else {
				// A missing key selects item 1, "FALSE".
				this.comboBoxOffStartCondition.SelectedIndex	= 1;
			}
			if(_data.Params.ContainsValue("RTC.TMR.ON.CONDITION")) {
				this.comboBoxOnStartCondition.SelectedIndex	= _data.Params.GetValueS32("RTC.TMR.ON.CONDITION");
			} else {
				this.comboBoxOnStartCondition.SelectedIndex	= 1;
			}
            // Splits a total of seconds; for example 90061 gives 1 second, 1501 % 60 = 1 minute,
            // 25 % 24 = 1 hour and 1 day.
            int offTmout = _data.Params.GetValueS32("RTC.TMR.OFF.TOUT");
            this.numericUpDownOffSeconds.Value = offTmout % 60;
            this.numericUpDownOffMinutes.Value = (offTmout / 60) % 60;
            this.numericUpDownOffHours.Value = (offTmout / 3600) % 24;
            this.numericUpDownOffDays.Value = (offTmout / 86400);
            int onTmout = _data.Params.GetValueS32("RTC.TMR.ON.TOUT");
            this.numericUpDownOnSeconds.Value = onTmout % 60;
            this.numericUpDownOnMinutes.Value = (onTmout / 60) % 60;
            this.numericUpDownOnHours.Value = (onTmout / 3600) % 24;
            this.numericUpDownOnDays.Value = (onTmout / 86400);
		}

		private void writeData() {
			// user interface data:
			this._data.SetViewerControl(4, 6, this.textBoxLabel.Text, this.textBoxLabelLine1.Text, this.textBoxLabelLine2.Text);
			// controller data:
			this._data.Params.SetValueS32("RTC.TMR.MODE", this.comboBoxTimerMode.SelectedIndex);
			this._data.Params.SetValueS32("RTC.TMR.OFF.CONDITION",	this.comboBoxOffStartCondition.SelectedIndex);
			this._data.Params.SetValueS32("RTC.TMR.ON.CONDITION",	this.comboBoxOnStartCondition.SelectedIndex);
            // Rebuilds the totals that readData splits; the control maximums give at most
            // 366*86400 + 23*3600 + 59*60 + 59 = 31708799 seconds, well within an int.
            this._data.Params.SetValueS32("RTC.TMR.OFF.TOUT", ((int)this.numericUpDownOffDays.Value * 86400) + ((int)this.numericUpDownOffHours.Value * 3600) + ((int)this.numericUpDownOffMinutes.Value * 60) + (int)this.numericUpDownOffSeconds.Value);
            this._data.Params.SetValueS32("RTC.TMR.ON.TOUT", ((int)this.numericUpDownOnDays.Value * 86400) + ((int)this.numericUpDownOnHours.Value * 3600) + ((int)this.numericUpDownOnMinutes.Value * 60) + (int)this.numericUpDownOnSeconds.Value);
		}

		/// <summary>
		/// Indices 0 and 3 enable only the ON group, 1 and 4 only the OFF group, and 2 and 5 both;
		/// any other index, such as -1 with no selection, disables both.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
			ComboBox me	= ((ComboBox)sender);
			// 0	ON Timeout
			// 1	OFF Timeout
			// 2	ON/OFF Timeout
			// 3	ON Work Time
			// 4	OFF Work Time
			// 5	ON/OFF Work Time
			switch(me.SelectedIndex) {
			case 0:		// ON Timeout
				this.groupBoxOffCounter.Enabled		= false;
				this.groupBoxOnCounter.Enabled		= true;
				break;
			case 3:		// ON Work Time
				this.groupBoxOffCounter.Enabled		= false;
				this.groupBoxOnCounter.Enabled		= true;
				break;
			case 1:		// OFF Timeout
				this.groupBoxOffCounter.Enabled		= true;
				this.groupBoxOnCounter.Enabled		= false;
				break;
			case 4:		// OFF Work Time
				this.groupBoxOffCounter.Enabled		= true;
				this.groupBoxOnCounter.Enabled		= false;
				break;
			case 2:		// ON/OFF Timeout
				this.groupBoxOffCounter.Enabled		= true;
				this.groupBoxOnCounter.Enabled		= true;
				break;
			case 5:		// ON/OFF Work Time
				this.groupBoxOffCounter.Enabled		= true;
				this.groupBoxOnCounter.Enabled		= true;
				break;
			default:
				this.groupBoxOffCounter.Enabled		= false;
				this.groupBoxOnCounter.Enabled		= false;
				break;
			}
		}

		/// <summary>
		/// Runs on every way of closing, including the title bar close box, which skips the Cancel
		/// handler.
		/// </summary>
		private void RtcTimerDataForm_FormClosed(object sender, FormClosedEventArgs e) {
			if(_project != null) {
				_project	= null;
			}
			_data		= null;
		}

		private void buttonShowHelp_Click(object sender, EventArgs e) {
			if(_project.HelpFilePath != null) {
				Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1304");
			}
		}
	}
}
