/*
 * Dialog that edits one channel's Modbus TCP-IP server settings. The constructor copies the
 * channel and its server reference into the controls, Apply validates the texts and writes every
 * control back, then refreshes the outliner and closes. The document and channel are kept in two
 * fields that Cancel and the FormClosed handler both set to null, so the form cannot write after
 * it closes. Help and the settings shortcut hand off to the workspace window manager.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using Seal;
using Seal.Helpers;
using Seal.Forms;

using Seal.Workspace;
using Seal.Outliner;

using Seal.Workspace.DratefenDevices;

using Seal.Document;
using Seal.Document.ExtendedVariables;

namespace Seal.Windows.Panel
{
	public class XVarsServerForm : Form
	{
		#region Fields
		
		/// <summary>
		/// Owns the error provider, so disposing the form also releases it.
		/// </summary>
		private IContainer components = null;
		private Button buttonShowHelp;
		private Button buttonCancel;
		private Button buttonApply;
		private GroupBox groupBoxOptions;
		private ComboBox comboBoxModuleType;
		private ErrorProvider errorProviderValidate;
		private Label labelModuleType;
		private CheckBox checkBoxEnable;
		private Label labelDevID;
		private NumericUpDown numericUpDownUID;
		private TextBox textBoxLabel;
		private Label labelDeviceLabel;
		private TextBox textBoxDescription;
		private Label labelDeviceDescription;
		private NumericUpDown numericUpDownPort;
		private Label labelFtpPort;
		private Label labelIpAddress;
		private TextBox textBoxServerName;
		private Button buttonEditFilter;
		private Label labelMaxRegisters;
		private NumericUpDown numericUpDownMaxRegisters;
		private Label labelServerName;
		/// <summary>
		/// Read in the constructor for the name-or-address option and used by Apply for the
		/// outliner refresh.
		/// </summary>
		private ProjectDocument _document;
		/// <summary>
		/// Apply reads this and its server reference with no null check, so Apply needs both to
		/// have been present at construction.
		/// </summary>
		private XVarChannel _channel;
	
		#endregion

		#region Constructor
		public XVarsServerForm(ProjectDocument doc, XVarChannel channel)
		{
			// Must run first, because every following line writes into controls that it creates.
			InitializeComponent();

			_document = doc;
			_channel = channel;
			// Without a channel or server reference, every field keeps its designer default, for
			// example port 502.
			if (_channel != null && _channel.TcpIpServerReference != null)
			{
				// The stored label becomes the title only once the channel has been applied at
				// least once.
				if (_channel.Label != null && !_channel.IsNew)
					Text = _channel.Label;
				else
				{
					Text = Properties.Resources.NewConfiguration;
					// A new configuration can only leave through Apply or the window's close box.
					buttonCancel.Enabled = false;
				}

				// A negative stored UID leaves the designer default of 1.
				if (_channel.TcpIpServerReference.SelectedUID >= 0)
					numericUpDownUID.Value = _channel.TcpIpServerReference.SelectedUID;

				checkBoxEnable.Checked = _channel.IsEnabled;
				textBoxLabel.Text = _channel.TcpIpServerReference.Label;
				textBoxDescription.Text = _channel.TcpIpServerReference.Description;

				numericUpDownPort.Value = _channel.SelectedPort;
				// Both captions sit at the same spot beside the one text box, so exactly one is
				// shown.
				if (_document.ExtendedVariables.OPTION_MODBUS_CLIENT_SRV_NAME)
				{
					labelServerName.Visible = true;
					labelIpAddress.Visible = false;
				}
				else
				{
					labelServerName.Visible = false;
					labelIpAddress.Visible = true;
				}

				// The one text box holds either a server name or an IP address, depending on which
				// caption the option above selected.
				textBoxServerName.Text= _channel.SelectedServerName;

				// Setting Value outside Minimum..Maximum (1..123) throws, so an out-of-range
				// stored count keeps the designer default of 123.
				if (_channel.TcpIpServerReference.SelectedMaxRegisters >= numericUpDownMaxRegisters.Minimum && _channel.TcpIpServerReference.SelectedMaxRegisters <= numericUpDownMaxRegisters.Maximum)
					numericUpDownMaxRegisters.Value = _channel.TcpIpServerReference.SelectedMaxRegisters;
			}
		}

		#endregion

		#region Event handlers

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// FormClosed clears these fields as well, so this only drops the references before
			// Close runs.
			_document = null;
			_channel = null;
			Close();
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			// Nothing is written and the dialog stays open unless both texts pass validation and
			// the label is non-empty.
			if (validateForm() && textBoxLabel.Text != null && textBoxLabel.Text != string.Empty)
			{
				// The context is saved before any field is written, so it is captioned with the
				// label as it was before this edit.
				WorkspaceManager.Windows.SaveContext(string.Format(Properties.Resources.FormatCaptionEditConfiguration, _channel.TcpIpServerReference.Label));
				// Both texts have already passed validateForm, and they are converted again before
				// being stored.
				_channel.TcpIpServerReference.Label = DataHelper.SafeXMLString(textBoxLabel.Text);
				// An empty description is stored as null, not as an empty string.
				if (textBoxDescription.Text != null && textBoxDescription.Text != string.Empty)
					_channel.TcpIpServerReference.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
				else
					_channel.TcpIpServerReference.Description = null;

				// Cleared so that reopening the dialog shows the label as the title and keeps
				// Cancel enabled.
				_channel.IsNew = false;
				_channel.IsEnabled = checkBoxEnable.Checked;
				// The same checkbox drives both the channel's flag and the server reference's
				// flag, so the two always match after Apply.
				_channel.TcpIpServerReference.IsEnabled = checkBoxEnable.Checked;
				_channel.TcpIpServerReference.SelectedUID = numericUpDownUID.Value;
				_channel.TcpIpServerReference.SelectedMaxRegisters = numericUpDownMaxRegisters.Value;

				_channel.SelectedPort = numericUpDownPort.Value;
				_channel.SelectedServerName = textBoxServerName.Text;

				// Runs after every field is written, so the tree node and the group reflect the
				// new label and settings.
				_channel.UpdateOutlinerTreeNode();
				_document.UpdateOutlinerGroup("BLK.VAR.GRP");
				
				Close();
			}
		}

		/// <summary>
		/// Both boxes are always checked so each gets its own error mark, and a valid box has any
		/// earlier mark cleared.
		/// </summary>
		private bool validateForm()
		{
			// Starts true and each failing box sets it false.
			bool valid = true;
			if (!DataHelper.IsSafeXMLString(textBoxLabel.Text))
			{
				errorProviderValidate.SetError(textBoxLabel, Properties.Resources.InvalidFormatError);
				valid = false;
			}
			else
				errorProviderValidate.SetError(textBoxLabel, string.Empty);

			if (!DataHelper.IsSafeXMLString(textBoxDescription.Text))
			{
				errorProviderValidate.SetError(textBoxDescription, Properties.Resources.InvalidFormatError);
				valid = false;
			}
			else
				errorProviderValidate.SetError(textBoxDescription, string.Empty);

			return valid;
		}

		private void BusEthHostForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Fires on every way out of the dialog, Apply included, since Apply also ends with
			// Close.
			_channel = null;
			_document = null;
		}

		private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = ((CheckBox)sender).Checked;
		}

		private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox box = (ComboBox)sender;
			// Index 0 is treated like no selection and clears the label and description.
			if (box.SelectedIndex == -1 || box.SelectedIndex == 0)
			{
				textBoxLabel.Text = null;
				textBoxDescription.Text = null;
				return;
			}

			// Any item past index 0 must be a ModbusDevice, or this cast throws.
			ModbusDevice device = (ModbusDevice)box.SelectedItem;
			textBoxLabel.Text = device.Label;
			textBoxDescription.Text = device.Description;
			// An out-of-range device count is clamped to the maximum instead of being assigned,
			// which would throw.
			if ((decimal)device.MaxRegisters >= numericUpDownMaxRegisters.Minimum && (decimal)device.MaxRegisters <= numericUpDownMaxRegisters.Maximum)
				numericUpDownMaxRegisters.Value = (decimal)device.MaxRegisters;
			else
				numericUpDownMaxRegisters.Value = numericUpDownMaxRegisters.Maximum;
		}

		private void buttonEditFilter_Click(object sender, EventArgs e)
		{
			// Opens the settings for the whole document, not for this channel.
			WorkspaceManager.Windows.ShowXVarsSettingsForm(_document);
		}

		private void buttonShowHelp_Click(object sender, EventArgs e)
		{
			// The topic name comes from the form's Name, which the designer sets to
			// XVarsServerForm, so assert mode prints IDH_XVARSSERVERFORM; the topic actually
			// opened is the fixed id "1109".
			if (WorkspaceManager.DEF_ASSERT_MODE)  Console.WriteLine("IDH_" + Name.ToUpper());
			WorkspaceManager.ShowHelp(this, "1109");
		}

		#endregion

		#region Methods

		/// <summary>
		/// Called by the framework on dispose or close; releases the components container, then the
		/// base form.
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
		/// Creates and lays out the controls. BeginInit and EndInit around the numeric boxes let
		/// Maximum, Minimum and Value be set in any order. The module combo box and its label start
		/// disabled, and the enable checkbox starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XVarsServerForm));
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupBoxOptions = new System.Windows.Forms.GroupBox();
			this.labelServerName = new System.Windows.Forms.Label();
			this.labelMaxRegisters = new System.Windows.Forms.Label();
			this.numericUpDownMaxRegisters = new System.Windows.Forms.NumericUpDown();
			this.buttonEditFilter = new System.Windows.Forms.Button();
			this.labelIpAddress = new System.Windows.Forms.Label();
			this.textBoxServerName = new System.Windows.Forms.TextBox();
			this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
			this.labelFtpPort = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDeviceDescription = new System.Windows.Forms.Label();
			this.textBoxLabel = new System.Windows.Forms.TextBox();
			this.labelDevID = new System.Windows.Forms.Label();
			this.labelDeviceLabel = new System.Windows.Forms.Label();
			this.numericUpDownUID = new System.Windows.Forms.NumericUpDown();
			this.checkBoxEnable = new System.Windows.Forms.CheckBox();
			this.labelModuleType = new System.Windows.Forms.Label();
			this.comboBoxModuleType = new System.Windows.Forms.ComboBox();
			this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBoxOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRegisters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
			this.buttonShowHelp.Location = new System.Drawing.Point(12, 271);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
			this.buttonShowHelp.TabIndex = 181;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(337, 271);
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
			this.buttonApply.Location = new System.Drawing.Point(231, 271);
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
			this.groupBoxOptions.Controls.Add(this.labelServerName);
			this.groupBoxOptions.Controls.Add(this.labelMaxRegisters);
			this.groupBoxOptions.Controls.Add(this.numericUpDownMaxRegisters);
			this.groupBoxOptions.Controls.Add(this.buttonEditFilter);
			this.groupBoxOptions.Controls.Add(this.labelIpAddress);
			this.groupBoxOptions.Controls.Add(this.textBoxServerName);
			this.groupBoxOptions.Controls.Add(this.numericUpDownPort);
			this.groupBoxOptions.Controls.Add(this.labelFtpPort);
			this.groupBoxOptions.Controls.Add(this.textBoxDescription);
			this.groupBoxOptions.Controls.Add(this.labelDeviceDescription);
			this.groupBoxOptions.Controls.Add(this.textBoxLabel);
			this.groupBoxOptions.Controls.Add(this.labelDevID);
			this.groupBoxOptions.Controls.Add(this.labelDeviceLabel);
			this.groupBoxOptions.Controls.Add(this.numericUpDownUID);
			this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
			this.groupBoxOptions.Controls.Add(this.labelModuleType);
			this.groupBoxOptions.Controls.Add(this.comboBoxModuleType);
			this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
			this.groupBoxOptions.Name = "groupBoxOptions";
			this.groupBoxOptions.Size = new System.Drawing.Size(425, 252);
			this.groupBoxOptions.TabIndex = 189;
			this.groupBoxOptions.TabStop = false;
			this.groupBoxOptions.Text = "Modbus TCP-IP Server";
			// 
			// labelServerName
			// 
			this.labelServerName.AutoSize = true;
			this.labelServerName.Location = new System.Drawing.Point(25, 221);
			this.labelServerName.Name = "labelServerName";
			this.labelServerName.Size = new System.Drawing.Size(69, 13);
			this.labelServerName.TabIndex = 257;
			this.labelServerName.Text = "Server Name";
			// 
			// labelMaxRegisters
			// 
			this.labelMaxRegisters.AutoSize = true;
			this.labelMaxRegisters.Location = new System.Drawing.Point(221, 68);
			this.labelMaxRegisters.Name = "labelMaxRegisters";
			this.labelMaxRegisters.Size = new System.Drawing.Size(117, 13);
			this.labelMaxRegisters.TabIndex = 256;
			this.labelMaxRegisters.Text = "Request Max Registers";
			// 
			// numericUpDownMaxRegisters
			// 
			this.numericUpDownMaxRegisters.Location = new System.Drawing.Point(344, 66);
			this.numericUpDownMaxRegisters.Maximum = new decimal(new int[] {
            123,
            0,
            0,
            0});
			this.numericUpDownMaxRegisters.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownMaxRegisters.Name = "numericUpDownMaxRegisters";
			this.numericUpDownMaxRegisters.Size = new System.Drawing.Size(58, 20);
			this.numericUpDownMaxRegisters.TabIndex = 255;
			this.numericUpDownMaxRegisters.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownMaxRegisters.Value = new decimal(new int[] {
            123,
            0,
            0,
            0});
			// 
			// buttonEditFilter
			// 
			this.buttonEditFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonEditFilter.Image = global::Seal.Properties.Resources.ImageButtonShortcut;
			this.buttonEditFilter.Location = new System.Drawing.Point(380, 25);
			this.buttonEditFilter.Name = "buttonEditFilter";
			this.buttonEditFilter.Size = new System.Drawing.Size(22, 22);
			this.buttonEditFilter.TabIndex = 254;
			this.buttonEditFilter.UseVisualStyleBackColor = true;
			this.buttonEditFilter.Click += new System.EventHandler(this.buttonEditFilter_Click);
			// 
			// labelIpAddress
			// 
			this.labelIpAddress.AutoSize = true;
			this.labelIpAddress.Location = new System.Drawing.Point(28, 221);
			this.labelIpAddress.Name = "labelIpAddress";
			this.labelIpAddress.Size = new System.Drawing.Size(57, 13);
			this.labelIpAddress.TabIndex = 215;
			this.labelIpAddress.Text = "IP address";
			// 
			// textBoxServerName
			// 
			this.textBoxServerName.Location = new System.Drawing.Point(157, 218);
			this.textBoxServerName.Name = "textBoxServerName";
			this.textBoxServerName.Size = new System.Drawing.Size(245, 20);
			this.textBoxServerName.TabIndex = 216;
			// 
			// numericUpDownPort
			// 
			this.numericUpDownPort.BackColor = System.Drawing.SystemColors.Window;
			this.numericUpDownPort.Location = new System.Drawing.Point(157, 192);
			this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numericUpDownPort.Name = "numericUpDownPort";
			this.numericUpDownPort.Size = new System.Drawing.Size(58, 20);
			this.numericUpDownPort.TabIndex = 214;
			this.numericUpDownPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownPort.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
			// 
			// labelFtpPort
			// 
			this.labelFtpPort.AutoSize = true;
			this.labelFtpPort.Location = new System.Drawing.Point(25, 194);
			this.labelFtpPort.Name = "labelFtpPort";
			this.labelFtpPort.Size = new System.Drawing.Size(26, 13);
			this.labelFtpPort.TabIndex = 213;
			this.labelFtpPort.Text = "Port";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(157, 157);
			this.textBoxDescription.MaxLength = 64;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(245, 20);
			this.textBoxDescription.TabIndex = 208;
			// 
			// labelDeviceDescription
			// 
			this.labelDeviceDescription.AutoSize = true;
			this.labelDeviceDescription.Location = new System.Drawing.Point(25, 160);
			this.labelDeviceDescription.Name = "labelDeviceDescription";
			this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
			this.labelDeviceDescription.TabIndex = 207;
			this.labelDeviceDescription.Text = "Description";
			// 
			// textBoxLabel
			// 
			this.textBoxLabel.Location = new System.Drawing.Point(157, 131);
			this.textBoxLabel.MaxLength = 16;
			this.textBoxLabel.Name = "textBoxLabel";
			this.textBoxLabel.Size = new System.Drawing.Size(245, 20);
			this.textBoxLabel.TabIndex = 206;
			// 
			// labelDevID
			// 
			this.labelDevID.AutoSize = true;
			this.labelDevID.Location = new System.Drawing.Point(25, 68);
			this.labelDevID.Name = "labelDevID";
			this.labelDevID.Size = new System.Drawing.Size(81, 13);
			this.labelDevID.TabIndex = 204;
			this.labelDevID.Text = "Station Address";
			// 
			// labelDeviceLabel
			// 
			this.labelDeviceLabel.AutoSize = true;
			this.labelDeviceLabel.Location = new System.Drawing.Point(25, 133);
			this.labelDeviceLabel.Name = "labelDeviceLabel";
			this.labelDeviceLabel.Size = new System.Drawing.Size(33, 13);
			this.labelDeviceLabel.TabIndex = 205;
			this.labelDeviceLabel.Text = "Label";
			// 
			// numericUpDownUID
			// 
			this.numericUpDownUID.Location = new System.Drawing.Point(157, 66);
			this.numericUpDownUID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDownUID.Name = "numericUpDownUID";
			this.numericUpDownUID.Size = new System.Drawing.Size(58, 20);
			this.numericUpDownUID.TabIndex = 203;
			this.numericUpDownUID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownUID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// checkBoxEnable
			// 
			this.checkBoxEnable.AutoSize = true;
			this.checkBoxEnable.Checked = true;
			this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEnable.Location = new System.Drawing.Point(28, 30);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(180, 17);
			this.checkBoxEnable.TabIndex = 202;
			this.checkBoxEnable.Text = "Add to the Modbus Client Queue";
			this.checkBoxEnable.UseVisualStyleBackColor = true;
			this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
			// 
			// labelModuleType
			// 
			this.labelModuleType.AutoSize = true;
			this.labelModuleType.Enabled = false;
			this.labelModuleType.Location = new System.Drawing.Point(25, 100);
			this.labelModuleType.Name = "labelModuleType";
			this.labelModuleType.Size = new System.Drawing.Size(42, 13);
			this.labelModuleType.TabIndex = 191;
			this.labelModuleType.Text = "Module";
			// 
			// comboBoxModuleType
			// 
			this.comboBoxModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxModuleType.Enabled = false;
			this.comboBoxModuleType.FormattingEnabled = true;
			this.comboBoxModuleType.Location = new System.Drawing.Point(157, 97);
			this.comboBoxModuleType.Name = "comboBoxModuleType";
			this.comboBoxModuleType.Size = new System.Drawing.Size(245, 21);
			this.comboBoxModuleType.TabIndex = 189;
			this.comboBoxModuleType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
			// 
			// errorProviderValidate
			// 
			this.errorProviderValidate.ContainerControl = this;
			// 
			// XVarsServerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(449, 306);
			this.Controls.Add(this.groupBoxOptions);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonShowHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "XVarsServerForm";
			this.Text = "Modbus TCP-IP Server";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusEthHostForm_FormClosed);
			this.groupBoxOptions.ResumeLayout(false);
			this.groupBoxOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRegisters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
