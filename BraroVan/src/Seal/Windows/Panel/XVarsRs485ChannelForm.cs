/*
 * Edits the serial settings of one channel in a modal-style dialog. The constructor fills the
 * three combos from the channel's manager, checks the radio button for the saved mode, and copies
 * the saved values in. Each radio change runs updateForm, which enables only the fields that apply
 * to that mode. Apply runs validateForm, saves an undo context, writes every field back to the
 * channel and refreshes the outliner. While bus logging was on when the dialog opened, a delay
 * under 1.0 second shows a warning beside the delay label. Every way of closing drops the document
 * and channel references.
 */
using System;
using System.Windows.Forms;
using Seal.Document;
using Seal.Document.ExtendedVariables;
using Seal.Workspace;

namespace Seal.Windows.Panel
{
    /// <summary>
    /// Dialog that edits one serial Modbus channel of a project. Changes reach the channel only
    /// through Apply, and only after validateForm passes.
    /// </summary>
    public class XVarsRs485ChannelForm : Form
    {
        /// <summary>
        /// Supplies OPTION_SLAVE and the logging flag, and receives the outliner refresh after
        /// Apply.
        /// </summary>
        private ProjectDocument _document;
        /// <summary>
        /// With a null channel, Apply stays disabled, so buttonApply_Click never runs against a
        /// null channel opened that way.
        /// </summary>
        private XVarChannel _channel;

        /// <summary>
        /// Shared by the constructor and numericUpDownBusDelay_ValueChanged, so both test the same
        /// snapshot.
        /// </summary>
        private bool _isModbusSyslogEnabled;

        /// <summary>
        /// Owns errorProviderValidate and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.Label labelBusTimeout;
        private System.Windows.Forms.NumericUpDown numericUpDownBusDelay;
        private System.Windows.Forms.Label labelBusDelay;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.NumericUpDown numericUpDownBusTimeout;
        private System.Windows.Forms.Label labelBusStop;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.Label labelBusParity;
        private System.Windows.Forms.Label labelBusDelayUnit;
        private System.Windows.Forms.Label labelBusTimeoutUnit;
        private System.Windows.Forms.Button buttonEditSettings;
        private System.Windows.Forms.RadioButton radioButtonSlaveModbus;
        private System.Windows.Forms.RadioButton radioButtonMasterModbus;
        private System.Windows.Forms.RadioButton radioButtonDisabled;
        private System.Windows.Forms.Label labelSlaveUID;
        private System.Windows.Forms.NumericUpDown numericUpDownSlaveUID;

        public XVarsRs485ChannelForm(ProjectDocument doc, XVarChannel channel)
        {
            // Must run first: every control used below is created here, and checking a radio
            // button further down already calls updateForm.
            this.InitializeComponent();

            _document = doc;
            _channel = channel;

            // Read once here, so switching bus logging while the dialog is open does not update
            // the delay warning.
            _isModbusSyslogEnabled = _document.IsModbusSyslogEnabled; // used for warning labels

            buttonApply.Enabled = false;
            // With no channel, the combos stay empty and no mode is checked.
            if (_channel != null)
            {
                // A channel without a label counts as a new configuration. Apply starts disabled
                // and any given channel enables it here, and Cancel is disabled for a new
                // one.
                if (_channel.Label != null)
                {
                    this.Text = _channel.Label;
                    buttonApply.Enabled = true;
                }
                else
                {
                    this.Text = Properties.Resources.NewConfiguration;
                    // A new configuration can then be closed only through Apply or the window
                    // frame.
                    buttonCancel.Enabled = false;
                    buttonApply.Enabled = true;
                }

                // Populate parity
                foreach (UartParity item in _channel.Manager.UartParities)
                    comboBoxParity.Items.Add(item);


                // Populate StopBits
                foreach (Rtu.UartStopBits item in _channel.Manager.UartStopBits)
                    comboBoxStopBits.Items.Add(item);

                // Populate BaudRate
                _channel.PopulateBaudRateCombo(comboBoxBaudRate);

                // Populuate by saved Channel
                if (_document.ExtendedVariables.OPTION_SLAVE)
                {
                    // Setting Checked raises radioButtons_CheckedChanged, which runs updateForm,
                    // so the enabled controls match the saved mode.
                    if (!_channel.IsEnabled)
                    {
                        radioButtonDisabled.Checked = true;
                    }
                    else if (_channel.IsSlaveEnabled)
                    {
                        radioButtonSlaveModbus.Checked = true;
                        // A negative saved address keeps the designer default of 1. The control
                        // accepts 0 to 255.
                        if (_channel.SelectedSlaveUID >= 0)
                            numericUpDownSlaveUID.Value = _channel.SelectedSlaveUID;
                    }
                    else
                    {
                        radioButtonMasterModbus.Checked = true;
                    }

                }
                else
                {
                    // Without OPTION_SLAVE a saved slave channel is shown as master.
                    radioButtonSlaveModbus.Enabled = false;

                    // As above, setting Checked runs updateForm through the shared handler.
                    if (!_channel.IsEnabled)
                        radioButtonDisabled.Checked = true;
                    else
                        radioButtonMasterModbus.Checked = true;
                }

                // These run after the combos are filled. A saved value not in the list leaves
                // SelectedIndex at -1, and validateForm then blocks Apply.
                comboBoxBaudRate.SelectedItem = _channel.SelectedBaudRate;
                comboBoxParity.SelectedItem = _channel.SelectedParity;
                comboBoxStopBits.SelectedItem = _channel.SelectedStopBits;

                // NumericUpDown.Value throws if outside 0 to 6000.0 seconds (Maximum 60000 at
                // scale 1).
                numericUpDownBusTimeout.Value = _channel.SelectedTimeout;
                // The designer default is 0.1, so ValueChanged fires only when the saved delay
                // differs from it.
                numericUpDownBusDelay.Value = _channel.SelectedDelay;

                // Checked explicitly because ValueChanged does not fire when the saved delay
                // equals the designer default of 0.1.
                if ((_isModbusSyslogEnabled) && (numericUpDownBusDelay.Value < 1.0m))
                    errorProviderValidate.SetError(labelBusDelay, Properties.Resources.WarningModbusSyslog);
            }
        }

        /// <summary>
        /// Nothing is written to the channel. Close also raises FormClosed, which clears the same
        /// two fields.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _document = null;
            _channel = null;
            Close();
        }

        /// <summary>
        /// Order matters: validate, then save the undo context, then write fields, then refresh the
        /// tree node and the group.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (!validateForm())
                return;

            // Called before any channel field below is changed.
            WorkspaceManager.Windows.SaveContext(string.Format(Properties.Resources.FormatCaptionEditConfiguration, _channel.Label));

            // Save informations
            _channel.IsNew = false;
            // Master and slave both count as enabled, and only the Disabled button clears the
            // flag.
            _channel.IsEnabled = !radioButtonDisabled.Checked;
            // validateForm guarantees each combo has a selection, so these casts never see a null
            // item.
            _channel.SelectedBaudRate = (UartBaudRate)comboBoxBaudRate.SelectedItem;
            _channel.SelectedParity = (UartParity)comboBoxParity.SelectedItem;
            _channel.SelectedStopBits = (Rtu.UartStopBits)comboBoxStopBits.SelectedItem;
            // Timeout and delay are written in every mode. In slave or disabled mode their
            // controls are disabled and still hold the loaded values.
            _channel.SelectedTimeout = numericUpDownBusTimeout.Value;
            _channel.SelectedDelay = numericUpDownBusDelay.Value;

            // Without OPTION_SLAVE the slave flag and address on the channel are left untouched.
            if (_document.ExtendedVariables.OPTION_SLAVE)
            {
                _channel.IsSlaveEnabled = radioButtonSlaveModbus.Checked;
                // The control holds a whole decimal from 0 to 255.
                _channel.SelectedSlaveUID = numericUpDownSlaveUID.Value;
                // Called only after the flag and the address above are written, so it sees the
                // values just chosen.
                _channel.ClearIfSlaveModbus();
            }

            // The node refresh comes before the group refresh, so the group sees the updated
            // channel.
            _channel.UpdateOutlinerTreeNode();

            // Maj TreeView
            _document.UpdateOutlinerGroup("BLK.VAR.GRP");

            Close();
        }

        /// <summary>
        /// Runs every check instead of stopping at the first, so all missing choices are flagged at
        /// once. A valid combo clears its earlier error.
        /// </summary>
        private bool validateForm()
        {
            // The combos are DropDownList style and cannot take typed text, so SelectedIndex is -1
            // only when no listed item is selected.
            bool retVal = true;

            // Validate BaudRate
            if (comboBoxBaudRate.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxBaudRate, Properties.Resources.SelectBaudRateError);
                retVal = false;
            }
            else
                errorProviderValidate.SetError(comboBoxBaudRate, string.Empty);

            // Validate Parity
            if (comboBoxParity.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxParity, Properties.Resources.SelectParityError);
                retVal = false;
            }
            else
                errorProviderValidate.SetError(comboBoxParity, string.Empty);

            // Validate StopBits
            if (comboBoxStopBits.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxStopBits, Properties.Resources.SelectStopBitsError);
                retVal = false;
            }
            else
                errorProviderValidate.SetError(comboBoxStopBits, string.Empty);

            // Example: a baud rate is chosen, parity is -1 and a stop bit value is chosen. Parity
            // gets its error, the other two have theirs cleared, and the result is false.
            return retVal;
        }

        /// <summary>
        /// Delay and timeout apply only to master mode, and the slave address only to slave mode.
        /// The settings button stays enabled in every mode.
        /// </summary>
        private void updateForm()
        {
            // Runs only from radioButtons_CheckedChanged. With no channel no radio button is
            // checked, so the controls keep their designer state.
            if (radioButtonMasterModbus.Checked)
            {
                labelSlaveUID.Enabled = false;
                numericUpDownSlaveUID.Enabled = false;
                labelBusDelay.Enabled = true;
                numericUpDownBusDelay.Enabled = true;
                labelBusTimeout.Enabled = true;
                numericUpDownBusTimeout.Enabled = true;
                buttonEditSettings.Enabled = true;
            }
            else if (radioButtonSlaveModbus.Checked)
            {
                labelSlaveUID.Enabled = true;
                numericUpDownSlaveUID.Enabled = true;
                labelBusDelay.Enabled = false;
                numericUpDownBusDelay.Enabled = false;
                labelBusTimeout.Enabled = false;
                numericUpDownBusTimeout.Enabled = false;
                buttonEditSettings.Enabled = true;
            }
            else
            {
                // In disabled mode the three combos stay enabled, and their values are still saved
                // by Apply.
                labelSlaveUID.Enabled = false;
                numericUpDownSlaveUID.Enabled = false;
                labelBusDelay.Enabled = false;
                numericUpDownBusDelay.Enabled = false;
                labelBusTimeout.Enabled = false;
                numericUpDownBusTimeout.Enabled = false;
                buttonEditSettings.Enabled = true;
            }
        }

        /// <summary>
        /// References are dropped on every close, whether by Apply, Cancel or the window frame.
        /// </summary>
        private void BusRS485ChannelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form holds no reference to the document or channel after closing, even if the
            // caller keeps the form.
            _channel = null;
            _document = null;
        }

        private void buttonEditSettings_Click(object sender, EventArgs e)
        {
            // Opens the settings form for the same document. This dialog reads nothing back from
            // it afterwards.
            WorkspaceManager.Windows.ShowXVarsSettingsForm(_document);
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Example: with Name set to XVarsRs485ChannelForm, this prints
            // IDH_XVARSRS485CHANNELFORM.
            if (WorkspaceManager.DEF_ASSERT_MODE)
                Console.WriteLine("IDH_" + this.Name.ToUpper());

            WorkspaceManager.ShowHelp(this, "1110");
        }

        /// <summary>
        /// All three radio buttons share this handler and sit in the same group box, so checking
        /// one clears the others.
        /// </summary>
        private void radioButtons_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being cleared and for the one being set. Only
            // the set one runs updateForm, once per switch.
            if (((RadioButton)sender).Checked)
                updateForm();
        }

        /// <summary>
        /// Example: with logging on, stepping the delay from 0.9 to 1.0 clears the warning, and
        /// stepping back to 0.9 shows it again.
        /// </summary>
        private void numericUpDownBusDelay_ValueChanged(object sender, EventArgs e)
        {
            // Passing null clears the warning once the delay reaches 1.0 second or logging is off.
            if ((_isModbusSyslogEnabled) && (numericUpDownBusDelay.Value < 1.0m))
                errorProviderValidate.SetError(labelBusDelay, Properties.Resources.WarningModbusSyslog);
            else
                errorProviderValidate.SetError(labelBusDelay, null);
        }

        /// <summary>
        /// components holds the error provider. The base call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Delay and timeout run from 0.0 to 6000.0 in steps of 0.1, with
        /// defaults 0.1 and 1.0. The slave address runs from 0 to 255 with a default of 1. The only
        /// events wired are the four buttons, the radio buttons, the delay ValueChanged and
        /// FormClosed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XVarsRs485ChannelForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.labelSlaveUID = new System.Windows.Forms.Label();
            this.numericUpDownSlaveUID = new System.Windows.Forms.NumericUpDown();
            this.radioButtonDisabled = new System.Windows.Forms.RadioButton();
            this.radioButtonSlaveModbus = new System.Windows.Forms.RadioButton();
            this.radioButtonMasterModbus = new System.Windows.Forms.RadioButton();
            this.buttonEditSettings = new System.Windows.Forms.Button();
            this.labelBusDelayUnit = new System.Windows.Forms.Label();
            this.labelBusTimeoutUnit = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveUID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBusDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBusTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 257);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(332, 257);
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
            this.buttonApply.Location = new System.Drawing.Point(226, 257);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 182;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOptions.Controls.Add(this.labelSlaveUID);
            this.groupBoxOptions.Controls.Add(this.numericUpDownSlaveUID);
            this.groupBoxOptions.Controls.Add(this.radioButtonDisabled);
            this.groupBoxOptions.Controls.Add(this.radioButtonSlaveModbus);
            this.groupBoxOptions.Controls.Add(this.radioButtonMasterModbus);
            this.groupBoxOptions.Controls.Add(this.buttonEditSettings);
            this.groupBoxOptions.Controls.Add(this.labelBusDelayUnit);
            this.groupBoxOptions.Controls.Add(this.labelBusTimeoutUnit);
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
            this.groupBoxOptions.Size = new System.Drawing.Size(420, 238);
            this.groupBoxOptions.TabIndex = 189;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Serial RS485/RS232 Bus";
            // 
            // labelSlaveUID
            // 
            this.labelSlaveUID.AutoSize = true;
            this.labelSlaveUID.Location = new System.Drawing.Point(25, 152);
            this.labelSlaveUID.Name = "labelSlaveUID";
            this.labelSlaveUID.Size = new System.Drawing.Size(75, 13);
            this.labelSlaveUID.TabIndex = 260;
            this.labelSlaveUID.Text = "Slave Address";
            // 
            // numericUpDownSlaveUID
            // 
            this.numericUpDownSlaveUID.Location = new System.Drawing.Point(275, 150);
            this.numericUpDownSlaveUID.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownSlaveUID.Name = "numericUpDownSlaveUID";
            this.numericUpDownSlaveUID.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownSlaveUID.TabIndex = 259;
            this.numericUpDownSlaveUID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSlaveUID.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // radioButtonDisabled
            // 
            this.radioButtonDisabled.AutoSize = true;
            this.radioButtonDisabled.Location = new System.Drawing.Point(28, 29);
            this.radioButtonDisabled.Name = "radioButtonDisabled";
            this.radioButtonDisabled.Size = new System.Drawing.Size(66, 17);
            this.radioButtonDisabled.TabIndex = 258;
            this.radioButtonDisabled.Text = "Disabled";
            this.radioButtonDisabled.UseVisualStyleBackColor = true;
            this.radioButtonDisabled.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // radioButtonSlaveModbus
            // 
            this.radioButtonSlaveModbus.AutoSize = true;
            this.radioButtonSlaveModbus.Location = new System.Drawing.Point(240, 29);
            this.radioButtonSlaveModbus.Name = "radioButtonSlaveModbus";
            this.radioButtonSlaveModbus.Size = new System.Drawing.Size(93, 17);
            this.radioButtonSlaveModbus.TabIndex = 257;
            this.radioButtonSlaveModbus.Text = "Slave Modbus";
            this.radioButtonSlaveModbus.UseVisualStyleBackColor = true;
            this.radioButtonSlaveModbus.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // radioButtonMasterModbus
            // 
            this.radioButtonMasterModbus.AutoSize = true;
            this.radioButtonMasterModbus.Location = new System.Drawing.Point(120, 29);
            this.radioButtonMasterModbus.Name = "radioButtonMasterModbus";
            this.radioButtonMasterModbus.Size = new System.Drawing.Size(98, 17);
            this.radioButtonMasterModbus.TabIndex = 256;
            this.radioButtonMasterModbus.Text = "Master Modbus";
            this.radioButtonMasterModbus.UseVisualStyleBackColor = true;
            this.radioButtonMasterModbus.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // buttonEditSettings
            // 
            this.buttonEditSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditSettings.Image = Properties.Resources.ImageButtonShortcut;
            this.buttonEditSettings.Location = new System.Drawing.Point(380, 25);
            this.buttonEditSettings.Name = "buttonEditSettings";
            this.buttonEditSettings.Size = new System.Drawing.Size(22, 22);
            this.buttonEditSettings.TabIndex = 255;
            this.buttonEditSettings.UseVisualStyleBackColor = true;
            this.buttonEditSettings.Click += new System.EventHandler(this.buttonEditSettings_Click);
            // 
            // labelBusDelayUnit
            // 
            this.labelBusDelayUnit.AutoSize = true;
            this.labelBusDelayUnit.Location = new System.Drawing.Point(339, 178);
            this.labelBusDelayUnit.Name = "labelBusDelayUnit";
            this.labelBusDelayUnit.Size = new System.Drawing.Size(49, 13);
            this.labelBusDelayUnit.TabIndex = 203;
            this.labelBusDelayUnit.Text = "Seconds";
            // 
            // labelBusTimeoutUnit
            // 
            this.labelBusTimeoutUnit.AutoSize = true;
            this.labelBusTimeoutUnit.Location = new System.Drawing.Point(339, 204);
            this.labelBusTimeoutUnit.Name = "labelBusTimeoutUnit";
            this.labelBusTimeoutUnit.Size = new System.Drawing.Size(49, 13);
            this.labelBusTimeoutUnit.TabIndex = 204;
            this.labelBusTimeoutUnit.Text = "Seconds";
            // 
            // labelBusTimeout
            // 
            this.labelBusTimeout.AutoSize = true;
            this.labelBusTimeout.Location = new System.Drawing.Point(25, 204);
            this.labelBusTimeout.Name = "labelBusTimeout";
            this.labelBusTimeout.Size = new System.Drawing.Size(88, 13);
            this.labelBusTimeout.TabIndex = 200;
            this.labelBusTimeout.Text = "Request Timeout";
            // 
            // numericUpDownBusDelay
            // 
            this.numericUpDownBusDelay.DecimalPlaces = 1;
            this.numericUpDownBusDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownBusDelay.Location = new System.Drawing.Point(224, 176);
            this.numericUpDownBusDelay.Maximum = new decimal(new int[] { 60000, 0, 0, 65536 });
            this.numericUpDownBusDelay.Name = "numericUpDownBusDelay";
            this.numericUpDownBusDelay.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownBusDelay.TabIndex = 198;
            this.numericUpDownBusDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBusDelay.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownBusDelay.ValueChanged += new System.EventHandler(this.numericUpDownBusDelay_ValueChanged);
            // 
            // labelBusDelay
            // 
            this.labelBusDelay.AutoSize = true;
            this.labelBusDelay.Location = new System.Drawing.Point(25, 178);
            this.labelBusDelay.Name = "labelBusDelay";
            this.labelBusDelay.Size = new System.Drawing.Size(127, 13);
            this.labelBusDelay.TabIndex = 197;
            this.labelBusDelay.Text = "Delay Between Requests";
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Location = new System.Drawing.Point(224, 114);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(109, 21);
            this.comboBoxStopBits.TabIndex = 194;
            // 
            // numericUpDownBusTimeout
            // 
            this.numericUpDownBusTimeout.DecimalPlaces = 1;
            this.numericUpDownBusTimeout.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownBusTimeout.Location = new System.Drawing.Point(224, 202);
            this.numericUpDownBusTimeout.Maximum = new decimal(new int[] { 60000, 0, 0, 65536 });
            this.numericUpDownBusTimeout.Name = "numericUpDownBusTimeout";
            this.numericUpDownBusTimeout.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownBusTimeout.TabIndex = 196;
            this.numericUpDownBusTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBusTimeout.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            // 
            // labelBusStop
            // 
            this.labelBusStop.AutoSize = true;
            this.labelBusStop.Location = new System.Drawing.Point(25, 117);
            this.labelBusStop.Name = "labelBusStop";
            this.labelBusStop.Size = new System.Drawing.Size(49, 13);
            this.labelBusStop.TabIndex = 195;
            this.labelBusStop.Text = "Stop Bits";
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Location = new System.Drawing.Point(224, 87);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(109, 21);
            this.comboBoxParity.TabIndex = 192;
            // 
            // labelBusParity
            // 
            this.labelBusParity.AutoSize = true;
            this.labelBusParity.Location = new System.Drawing.Point(25, 90);
            this.labelBusParity.Name = "labelBusParity";
            this.labelBusParity.Size = new System.Drawing.Size(33, 13);
            this.labelBusParity.TabIndex = 193;
            this.labelBusParity.Text = "Parity";
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.Location = new System.Drawing.Point(25, 63);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(55, 13);
            this.labelBaudRate.TabIndex = 191;
            this.labelBaudRate.Text = "BaudRate";
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Location = new System.Drawing.Point(224, 60);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(109, 21);
            this.comboBoxBaudRate.TabIndex = 189;
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // XVarsRs485ChannelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 292);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XVarsRs485ChannelForm";
            this.Text = "Bus RS485/RS232";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusRS485ChannelForm_FormClosed);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveUID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBusDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBusTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
