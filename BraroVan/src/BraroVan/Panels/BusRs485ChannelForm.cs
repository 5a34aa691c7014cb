/*
 * Edits the serial settings of one bus master channel in a dialog. The constructor fills the
 * parity and stop-bit lists from the channel's manager and the baud-rate list through the channel,
 * then selects the channel's current values. Apply validates the three combos, marks the project
 * modified, records a command, writes every control value back to the channel, refreshes its
 * outliner node and closes. Cancel and FormClosed both null the project and channel fields, and
 * the help button reads the help file path from the project.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BraroVan.ProjectModel.BusMaster;

namespace BraroVan.Panels {
	/// <summary>
	/// BusRS485ChannelForm is an edit dialog for a bus master modbus channel
	/// hosted within a device.
	/// </summary>
	public class BusRs485ChannelForm : System.Windows.Forms.Form {

		/// <summary>
		/// Set only in the constructor and read by Apply and the help button; cleared to null when
		/// the form closes.
		/// </summary>
		private ProjectManager _project = null;
		private BusMasterChannel _channel = null;
		
		/// <summary>
		/// Apply is enabled for any given channel. A null channel leaves every
		/// control at its designer value with Apply disabled.
		/// </summary>
		public BusRs485ChannelForm(ProjectManager project, BusMasterChannel channel) {
			InitializeComponent();

			_project = project;
			_channel = channel;

			// Disables apply button
			buttonApply.Enabled = false;

			if (_channel != null) {

				if (_channel.Label != null) {
					Text = _channel.Label;

					// Enables buttons
					buttonApply.Enabled = true;
				}
				else {
					// A channel with no label is treated as new: the title comes from resources,
					// and Cancel is disabled while Apply stays enabled.
					Text = Properties.Resources.NewConfiguration;
					buttonCancel.Enabled = false;
					buttonApply.Enabled = true;
				}
				
				// update parity combo box
				foreach (UartParity parity in _channel.Manager.UartParities) {
					comboBoxParity.Items.Add(parity);
				}

				// update stop bits combo box
				foreach (RtuModel.UartStopBits stopBits in _channel.Manager.UartStopBits) {
					comboBoxStopBits.Items.Add(stopBits);
				}

				// update baud rate combo box
				_channel.PopulateBaudRateCombo (comboBoxBaudRate);

				// CheckedChanged fires only when this differs from the designer default of
				// checked, and that handler is what disables the delay and timeout fields.
				checkBoxEnable.Checked = _channel.IsEnabled;
									
				// Setting SelectedItem to a value the list does not hold leaves SelectedIndex at
				// -1, which validateForm reports when Apply is pressed.
				comboBoxBaudRate.SelectedItem = _channel.SelectedBaudRate;

				comboBoxParity.SelectedItem = _channel.SelectedParity;

				comboBoxStopBits.SelectedItem = _channel.SelectedStopBits;

				// NumericUpDown throws when Value is outside Minimum..Maximum: timeout accepts 0
				// to 6000.0 and delay 0.1 to 6000.0, in steps of 0.1.
				numericUpDownBusTimeout.Value = _channel.SelectedTimeout;

				numericUpDownBusDelay.Value = _channel.SelectedDelay;
			}
		}

		void buttonCancel_Click(object sender, EventArgs e) {
			// FormClosed clears the same two fields again, so these lines duplicate that work
			// before Close runs.
			_project = null;
			_channel = null;
			Close ();
		}

		/// <summary>
		/// Only the three combos are validated; the numeric fields are held in range by their
		/// controls.
		/// </summary>
		void buttonApply_Click(object sender, EventArgs e) {
			if (validateForm()) {

				// The project is marked modified and the command is recorded before any channel
				// field changes. A null Label concatenates as an empty string, so a new channel
				// yields the resource text followed by a trailing space.
				_project.IsModified = true;
				_project.DoCommand(Properties.Resources.EditConfiguration + " " + _channel.Label);

				// IsNew is cleared on every successful Apply, including on a channel that was
				// already not new.
				_channel.IsNew = false;
				_channel.IsEnabled = checkBoxEnable.Checked;
				// validateForm has ensured each combo has a selection, so these casts see an item
				// from the manager lists.
				_channel.SelectedBaudRate = (UartBaudRate)comboBoxBaudRate.SelectedItem;
				_channel.SelectedParity = (UartParity)comboBoxParity.SelectedItem;
				_channel.SelectedStopBits = (RtuModel.UartStopBits)comboBoxStopBits.SelectedItem;
				_channel.SelectedTimeout = numericUpDownBusTimeout.Value;
				_channel.SelectedDelay = numericUpDownBusDelay.Value;
				// Runs only after all seven channel fields are written, so it sees the full set of
				// new values.
				_channel.UpdateOutlinerTreeNode ();
				Close ();
			}
		}

		/// <summary>
		/// Every combo is checked so that all errors show at once; setting an empty string clears a
		/// previous error mark.
		/// </summary>
		bool validateForm() {
			// Starts true and is only ever set to false, so one failed combo is enough to block
			// Apply.
			bool isValid = true;
			if (comboBoxBaudRate.SelectedIndex == -1) {
				errorProviderValidate.SetError(comboBoxBaudRate, Properties.Resources.SelectBaudRateError);
				isValid = false;
			}
			else {
				errorProviderValidate.SetError(comboBoxBaudRate, String.Empty);
			}

			if (comboBoxParity.SelectedIndex == -1) {
				errorProviderValidate.SetError(comboBoxParity, Properties.Resources.SelectParityError);
				isValid = false;
			}
			else {
				errorProviderValidate.SetError(comboBoxParity, String.Empty);
			}

			if (comboBoxStopBits.SelectedIndex == -1) {
				errorProviderValidate.SetError(comboBoxStopBits, Properties.Resources.SelectStopBitsError);
				isValid = false;
			}
			else {
				errorProviderValidate.SetError(comboBoxStopBits, String.Empty);
			}
			return isValid;
		}

		/// <summary>
		/// Both references are dropped on close, whichever button closed the form.
		/// </summary>
		private void BusRS485ChannelForm_FormClosed(object sender, FormClosedEventArgs e) {
			_channel = null;
			_project = null;
		}
		
		/// <summary>
		/// The two labels and the two numeric fields change together. The unit labels keep their
		/// state. For example, a channel with IsEnabled false unchecks the box in the constructor,
		/// and this handler then disables the four controls.
		/// </summary>
		private void checkBoxEnable_CheckedChanged (object sender, EventArgs e) {
			CheckBox cb = (CheckBox)sender;
			if (cb.Checked) {
				labelBusDelay.Enabled = true;
				numericUpDownBusDelay.Enabled = true;
				labelBusTimeout.Enabled = true;
				numericUpDownBusTimeout.Enabled = true;
			}
			else {
				labelBusDelay.Enabled = false;
				numericUpDownBusDelay.Enabled = false;
				labelBusTimeout.Enabled = false;
				numericUpDownBusTimeout.Enabled = false;
			}
		}

		void buttonShowHelp_Click(object sender, EventArgs e) {
			// Nothing happens when no help file path is set.
			if (_project.HelpFilePath != null) {
				// The topic id is passed as a string together with HelpNavigator.TopicId.
				string target = "1110";

				Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, target);
			}
		}


	
		#region Windows Forms Designer generated code

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// When called with disposing false, only the base class cleanup runs.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusRs485ChannelForm));
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupBoxOptions = new System.Windows.Forms.GroupBox();
			this.labelBusDelayUnit = new System.Windows.Forms.Label();
			this.labelBusTimeoutUnit = new System.Windows.Forms.Label();
			this.checkBoxEnable = new System.Windows.Forms.CheckBox();
			this.labelBusTimeout = new System.Windows.Forms.Label();
			this.numericUpDownBusDelay = new System.Windows.Forms.NumericUpDown();
			this.labelBusDelay = new System.Windows.Forms.Label();
			this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
			this.numericUpDownBusTimeout = new System.Windows.Forms.NumericUpDown();
			this.labelBusStop = new System.Windows.Forms.Label();
			this.comboBoxParity = new System.Windows.Forms.ComboBox();
			this.labelBusParity = new System.Windows.Forms.Label();
			this.labelBaudRate = new System.Windows.Forms.Label();
			this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
			this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBoxOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBusDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBusTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
			this.buttonShowHelp.Location = new System.Drawing.Point(12, 227);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
			this.buttonShowHelp.TabIndex = 181;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(332, 227);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 23);
			this.buttonCancel.TabIndex = 183;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApply.Location = new System.Drawing.Point(226, 227);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(100, 23);
			this.buttonApply.TabIndex = 182;
			this.buttonApply.Text = "APPLY";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// groupBoxOptions
			// 
			this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.groupBoxOptions.Controls.Add(this.labelBusDelayUnit);
			this.groupBoxOptions.Controls.Add(this.labelBusTimeoutUnit);
			this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
			this.groupBoxOptions.Controls.Add(this.labelBusTimeout);
			this.groupBoxOptions.Controls.Add(this.numericUpDownBusDelay);
			this.groupBoxOptions.Controls.Add(this.labelBusDelay);
			this.groupBoxOptions.Controls.Add(this.comboBoxStopBits);
			this.groupBoxOptions.Controls.Add(this.numericUpDownBusTimeout);
			this.groupBoxOptions.Controls.Add(this.labelBusStop);
			this.groupBoxOptions.Controls.Add(this.comboBoxParity);
			this.groupBoxOptions.Controls.Add(this.labelBusParity);
			this.groupBoxOptions.Controls.Add(this.labelBaudRate);
			this.groupBoxOptions.Controls.Add(this.comboBoxBaudRate);
			this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
			this.groupBoxOptions.Name = "groupBoxOptions";
			this.groupBoxOptions.Size = new System.Drawing.Size(420, 208);
			this.groupBoxOptions.TabIndex = 189;
			this.groupBoxOptions.TabStop = false;
			this.groupBoxOptions.Text = "Serial RS485/RS232 Bus";
			// 
			// labelBusDelayUnit
			// 
			this.labelBusDelayUnit.AutoSize = true;
			this.labelBusDelayUnit.Location = new System.Drawing.Point(339, 146);
			this.labelBusDelayUnit.Name = "labelBusDelayUnit";
			this.labelBusDelayUnit.Size = new System.Drawing.Size(49, 13);
			this.labelBusDelayUnit.TabIndex = 203;
			this.labelBusDelayUnit.Text = "Seconds";
			// 
			// labelBusTimeoutUnit
			// 
			this.labelBusTimeoutUnit.AutoSize = true;
			this.labelBusTimeoutUnit.Location = new System.Drawing.Point(339, 172);
			this.labelBusTimeoutUnit.Name = "labelBusTimeoutUnit";
			this.labelBusTimeoutUnit.Size = new System.Drawing.Size(49, 13);
			this.labelBusTimeoutUnit.TabIndex = 204;
			this.labelBusTimeoutUnit.Text = "Seconds";
			// 
			// checkBoxEnable
			// 
			this.checkBoxEnable.AutoSize = true;
			this.checkBoxEnable.Checked = true;
			this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEnable.Location = new System.Drawing.Point(6, 111);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(171, 17);
			this.checkBoxEnable.TabIndex = 202;
			this.checkBoxEnable.Text = "Enable Modbus Master Control";
			this.checkBoxEnable.UseVisualStyleBackColor = true;
			this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
			// 
			// labelBusTimeout
			// 
			this.labelBusTimeout.AutoSize = true;
			this.labelBusTimeout.Location = new System.Drawing.Point(25, 172);
			this.labelBusTimeout.Name = "labelBusTimeout";
			this.labelBusTimeout.Size = new System.Drawing.Size(88, 13);
			this.labelBusTimeout.TabIndex = 200;
			this.labelBusTimeout.Text = "Request Timeout";
			// 
			// numericUpDownBusDelay
			// 
			this.numericUpDownBusDelay.DecimalPlaces = 1;
			this.numericUpDownBusDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownBusDelay.Location = new System.Drawing.Point(224, 144);
			this.numericUpDownBusDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
			this.numericUpDownBusDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownBusDelay.Name = "numericUpDownBusDelay";
			this.numericUpDownBusDelay.Size = new System.Drawing.Size(109, 20);
			this.numericUpDownBusDelay.TabIndex = 198;
			this.numericUpDownBusDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownBusDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			// 
			// labelBusDelay
			// 
			this.labelBusDelay.AutoSize = true;
			this.labelBusDelay.Location = new System.Drawing.Point(25, 146);
			this.labelBusDelay.Name = "labelBusDelay";
			this.labelBusDelay.Size = new System.Drawing.Size(127, 13);
			this.labelBusDelay.TabIndex = 197;
			this.labelBusDelay.Text = "Delay Between Requests";
			// 
			// comboBoxStopBits
			// 
			this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStopBits.FormattingEnabled = true;
			this.comboBoxStopBits.Location = new System.Drawing.Point(224, 77);
			this.comboBoxStopBits.Name = "comboBoxStopBits";
			this.comboBoxStopBits.Size = new System.Drawing.Size(109, 21);
			this.comboBoxStopBits.TabIndex = 194;
			// 
			// numericUpDownBusTimeout
			// 
			this.numericUpDownBusTimeout.DecimalPlaces = 1;
			this.numericUpDownBusTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownBusTimeout.Location = new System.Drawing.Point(224, 170);
			this.numericUpDownBusTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
			this.numericUpDownBusTimeout.Name = "numericUpDownBusTimeout";
			this.numericUpDownBusTimeout.Size = new System.Drawing.Size(109, 20);
			this.numericUpDownBusTimeout.TabIndex = 196;
			this.numericUpDownBusTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownBusTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			// 
			// labelBusStop
			// 
			this.labelBusStop.AutoSize = true;
			this.labelBusStop.Location = new System.Drawing.Point(25, 80);
			this.labelBusStop.Name = "labelBusStop";
			this.labelBusStop.Size = new System.Drawing.Size(49, 13);
			this.labelBusStop.TabIndex = 195;
			this.labelBusStop.Text = "Stop Bits";
			// 
			// comboBoxParity
			// 
			this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxParity.FormattingEnabled = true;
			this.comboBoxParity.Location = new System.Drawing.Point(224, 50);
			this.comboBoxParity.Name = "comboBoxParity";
			this.comboBoxParity.Size = new System.Drawing.Size(109, 21);
			this.comboBoxParity.TabIndex = 192;
			// 
			// labelBusParity
			// 
			this.labelBusParity.AutoSize = true;
			this.labelBusParity.Location = new System.Drawing.Point(25, 53);
			this.labelBusParity.Name = "labelBusParity";
			this.labelBusParity.Size = new System.Drawing.Size(33, 13);
			this.labelBusParity.TabIndex = 193;
			this.labelBusParity.Text = "Parity";
			// 
			// labelBaudRate
			// 
			this.labelBaudRate.AutoSize = true;
			this.labelBaudRate.Location = new System.Drawing.Point(25, 26);
			this.labelBaudRate.Name = "labelBaudRate";
			this.labelBaudRate.Size = new System.Drawing.Size(55, 13);
			this.labelBaudRate.TabIndex = 191;
			this.labelBaudRate.Text = "BaudRate";
			// 
			// comboBoxBaudRate
			// 
			this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBaudRate.FormattingEnabled = true;
			this.comboBoxBaudRate.Location = new System.Drawing.Point(224, 23);
			this.comboBoxBaudRate.Name = "comboBoxBaudRate";
			this.comboBoxBaudRate.Size = new System.Drawing.Size(109, 21);
			this.comboBoxBaudRate.TabIndex = 189;
			// 
			// errorProviderValidate
			// 
			this.errorProviderValidate.ContainerControl = this;
			// 
			// BusRs485ChannelForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 262);
			this.Controls.Add(this.groupBoxOptions);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonShowHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BusRs485ChannelForm";
			this.Text = "Bus RS485/RS232";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusRS485ChannelForm_FormClosed);
			this.groupBoxOptions.ResumeLayout(false);
			this.groupBoxOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBusDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBusTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Holds the ErrorProvider, which the designer creates with this container, so
		/// Dispose(true) releases it along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button buttonShowHelp;
		private Button buttonCancel;
		private Button buttonApply;
		private GroupBox groupBoxOptions;
		private ComboBox comboBoxBaudRate;
		private ErrorProvider errorProviderValidate;
		private Label labelBaudRate;
		private Label labelBusTimeout;
		private NumericUpDown numericUpDownBusDelay;
		private Label labelBusDelay;
		private ComboBox comboBoxStopBits;
		private NumericUpDown numericUpDownBusTimeout;
		private Label labelBusStop;
		private ComboBox comboBoxParity;
		private Label labelBusParity;
		private CheckBox checkBoxEnable;
		private Label labelBusDelayUnit;
		private Label labelBusTimeoutUnit;
		#endregion
	}

}
