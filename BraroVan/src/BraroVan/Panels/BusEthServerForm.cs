/*
 * Edits the TCP-IP server settings of one bus master channel: the enable flag, UID, label,
 * description, port and IP address. The constructor copies the channel's values into the controls,
 * and Apply copies them back only after validateForm accepts the label and description text.
 * Before writing, Apply marks the project modified and calls DoCommand. It then refreshes the
 * channel's outliner node and closes the form. Cancel and the FormClosed handler both set the
 * project and channel references to null, so the form holds neither once it is closed.
 */
using System;
using System.Windows.Forms;
using BraroVan.Properties;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.DratefenDeviceModel;

namespace BraroVan.Panels{
	/// <summary>
	/// Dialog for one Modbus TCP-IP server channel. Nothing in the channel changes until Apply
	/// passes validation and the label is not empty.
	/// </summary>
	public class BusEthServerForm : Form
	{
		/// <summary>
		/// Both references come from the constructor and are set to null by Cancel and on
		/// FormClosed. Apply and the help button read them, which only works while the form is
		/// still open.
		/// </summary>
		private ProjectManager _project;
		private BusMasterChannel _channel;
		
		private System.ComponentModel.IContainer components;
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
		private Label labelIPAddress;
		private TextBox textBoxIpAddress;
		
		/// <summary>
		/// InitializeComponent must run first, because it creates the controls with their designer
		/// defaults, which the channel values below then overwrite.
		/// </summary>
		public BusEthServerForm(ProjectManager project, BusMasterChannel channel){
			InitializeComponent();
			_project = project;
			_channel = channel;
			
			// With no channel or no server reference, the controls keep their designer defaults:
			// enabled, UID 255, port 502, IP 0.0.0.0.
			if(_channel != null && _channel.TcpIpServerReference != null) {
				// A new or unlabelled channel disables Cancel, so the dialog can only be left
				// through Apply.
				if(_channel.Label != null && _channel.IsNew == false) {
					Text = _channel.Label;
				}
				else {
					Text = Resources.NewConfiguration;
					buttonCancel.Enabled = false;
				}
				// A negative UID keeps the default 255. Other values must lie in 0..255, or
				// setting Value throws.
				if(_channel.TcpIpServerReference.SelectedUID >= 0){
					numericUpDownUID.Value = _channel.TcpIpServerReference.SelectedUID;
				}
				
				// The checkbox is read from the channel's own flag, not from the server
				// reference's flag, while Apply writes both.
				checkBoxEnable.Checked       = _channel.IsEnabled;
				// Label and description come from the server reference, while the window title
				// above uses the channel's Label.
				textBoxLabel.Text            = _channel.TcpIpServerReference.Label;
				textBoxDescription.Text      = _channel.TcpIpServerReference.Description;
				// The port must lie in 0..65535, or setting Value throws.
				numericUpDownPort.Value      = _channel.SelectedPort;
				textBoxIpAddress.Text        = _channel.SelectedIpAddress;
			}
		}
		
		/// <summary>
		/// Close also raises FormClosed, which clears the same two fields again, and the channel is
		/// left unchanged.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e){
			_project = null;
			_channel = null;
			Close();
		}
		
		private void buttonApply_Click(object sender, EventArgs e){
			if(validateForm() == true) {
				// With an empty label, Apply does nothing and shows no error.
				if(textBoxLabel.Text != null && textBoxLabel.Text != string.Empty && _channel.TcpIpServerReference != null) {
					// set project as modified
					_project.IsModified = true;
					
					// executes the command
					_project.DoCommand(Resources.EditConfiguration + " " + _channel.TcpIpServerReference.Label);

					// update information for edit
					_channel.TcpIpServerReference.Label  = DataHelper.SafeXMLString(textBoxLabel.Text);
					// An empty description keeps the previous description.
					if(textBoxDescription.Text != null && textBoxDescription.Text != string.Empty)
						_channel.TcpIpServerReference.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
					
					// save device date
					_channel.IsNew = false;
					// DoCommand has already run above with the old label in its text, before any
					// field changes.
					_channel.TcpIpServerReference.SelectedUID = numericUpDownUID.Value;
					_channel.IsEnabled                = checkBoxEnable.Checked;
					// The flag is kept equal on the channel and on its server reference.
					_channel.TcpIpServerReference.IsEnabled = checkBoxEnable.Checked;
					_channel.SelectedPort             = numericUpDownPort.Value;
					// The IP text is stored exactly as typed, since validateForm checks only the
					// label and description.
					_channel.SelectedIpAddress        = textBoxIpAddress.Text;
					
					// edits the tree
					_channel.UpdateOutlinerTreeNode();
					
					// closes window
					Close();
				}
			}
		}
		
		/// <summary>
		/// Both fields are always checked, so each error icon is set or cleared on every Apply.
		/// </summary>
		private bool validateForm(){
			bool valid = true;
			
			if(DataHelper.IsSafeXMLString(textBoxLabel.Text) == false){
				errorProviderValidate.SetError(textBoxLabel, Resources.StringXmlSafeError);
				valid = false;
			}
			else
				errorProviderValidate.SetError(textBoxLabel, string.Empty);
			
			if(DataHelper.IsSafeXMLString(textBoxDescription.Text) == false){
				errorProviderValidate.SetError(textBoxDescription, Resources.StringXmlSafeError);
				valid = false;
			}
			else
				errorProviderValidate.SetError(textBoxDescription, string.Empty);
			
			return valid;
		}

		
		/// <summary>
		/// This runs on every close, including the Close at the end of Apply, so the references are
		/// cleared only after Apply has written the channel.
		/// </summary>
		private void BusEthHostForm_FormClosed(object sender, FormClosedEventArgs e){
			_channel = null;
			_project = null;
		}
		
		
		private void checkBoxEnable_CheckedChanged(object sender, EventArgs e){
			CheckBox cbx = (CheckBox)sender;
		}
		
		/// <summary>
		/// Index -1 or 0 clears the label and description. Any other item must be an DratefenDevice,
		/// or the cast throws.
		/// </summary>
		private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e){
			ComboBox ctrl = (ComboBox)sender;
			if(ctrl.SelectedIndex == -1 || ctrl.SelectedIndex == 0){
				textBoxLabel.Text = null;
				textBoxDescription.Text = null;
				return;
			}
			DratefenDevice device = (DratefenDevice)ctrl.SelectedItem;
			textBoxLabel.Text        = device.Label;
			textBoxDescription.Text  = device.Description;
		}
		
		/// <summary>
		/// Does nothing when the project has no help file path.
		/// </summary>
		private void buttonShowHelp_Click(object sender, EventArgs e){
			// The help file opens with this form as its parent, at the topic id passed as a
			// string.
			if(_project.HelpFilePath != null)
				Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1109");
		}
		
		/// <summary>
		/// components owns errorProviderValidate, so the error provider is disposed together with
		/// the form.
		/// </summary>
		protected override void Dispose(bool disposing){
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Sets the fixed layout and the input limits: UID 0..255, port up to 65535, and label and
		/// description capped at 16 characters. The module combo box and its label start disabled,
		/// and the combo box gets no items here.
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusEthServerForm));
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupBoxOptions = new System.Windows.Forms.GroupBox();
			this.labelIPAddress = new System.Windows.Forms.Label();
			this.textBoxIpAddress = new System.Windows.Forms.TextBox();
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
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = BraroVan.Properties.Resources.ButtonHelpIcon;
			this.buttonShowHelp.Location = new System.Drawing.Point(12, 282);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
			this.buttonShowHelp.TabIndex = 181;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(332, 282);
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
			this.buttonApply.Location = new System.Drawing.Point(226, 282);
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
			this.groupBoxOptions.Controls.Add(this.labelIPAddress);
			this.groupBoxOptions.Controls.Add(this.textBoxIpAddress);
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
			this.groupBoxOptions.Size = new System.Drawing.Size(420, 263);
			this.groupBoxOptions.TabIndex = 189;
			this.groupBoxOptions.TabStop = false;
			this.groupBoxOptions.Text = "Modbus TCP-IP Server";
			// 
			// labelIPAddress
			// 
			this.labelIPAddress.AutoSize = true;
			this.labelIPAddress.Location = new System.Drawing.Point(35, 223);
			this.labelIPAddress.Name = "labelIPAddress";
			this.labelIPAddress.Size = new System.Drawing.Size(57, 13);
			this.labelIPAddress.TabIndex = 215;
			this.labelIPAddress.Text = "IP address";
			// 
			// textBoxIpAddress
			// 
			this.textBoxIpAddress.Location = new System.Drawing.Point(157, 220);
			this.textBoxIpAddress.Name = "textBoxIpAddress";
			this.textBoxIpAddress.Size = new System.Drawing.Size(121, 20);
			this.textBoxIpAddress.TabIndex = 216;
			this.textBoxIpAddress.Text = "0.0.0.0";
			// 
			// numericUpDownPort
			// 
			this.numericUpDownPort.BackColor = System.Drawing.SystemColors.Window;
			this.numericUpDownPort.Location = new System.Drawing.Point(157, 194);
			this.numericUpDownPort.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.numericUpDownPort.Name = "numericUpDownPort";
			this.numericUpDownPort.Size = new System.Drawing.Size(121, 20);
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
			this.labelFtpPort.Location = new System.Drawing.Point(35, 197);
			this.labelFtpPort.Name = "labelFtpPort";
			this.labelFtpPort.Size = new System.Drawing.Size(26, 13);
			this.labelFtpPort.TabIndex = 213;
			this.labelFtpPort.Text = "Port";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(157, 152);
			this.textBoxDescription.MaxLength = 16;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(232, 20);
			this.textBoxDescription.TabIndex = 208;
			// 
			// labelDeviceDescription
			// 
			this.labelDeviceDescription.AutoSize = true;
			this.labelDeviceDescription.Location = new System.Drawing.Point(35, 155);
			this.labelDeviceDescription.Name = "labelDeviceDescription";
			this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
			this.labelDeviceDescription.TabIndex = 207;
			this.labelDeviceDescription.Text = "Description";
			// 
			// textBoxLabel
			// 
			this.textBoxLabel.Location = new System.Drawing.Point(157, 126);
			this.textBoxLabel.MaxLength = 16;
			this.textBoxLabel.Name = "textBoxLabel";
			this.textBoxLabel.Size = new System.Drawing.Size(232, 20);
			this.textBoxLabel.TabIndex = 206;
			// 
			// labelDevID
			// 
			this.labelDevID.AutoSize = true;
			this.labelDevID.Location = new System.Drawing.Point(35, 63);
			this.labelDevID.Name = "labelDevID";
			this.labelDevID.Size = new System.Drawing.Size(26, 13);
			this.labelDevID.TabIndex = 204;
			this.labelDevID.Text = "UID";
			// 
			// labelDeviceLabel
			// 
			this.labelDeviceLabel.AutoSize = true;
			this.labelDeviceLabel.Location = new System.Drawing.Point(35, 129);
			this.labelDeviceLabel.Name = "labelDeviceLabel";
			this.labelDeviceLabel.Size = new System.Drawing.Size(33, 13);
			this.labelDeviceLabel.TabIndex = 205;
			this.labelDeviceLabel.Text = "Label";
			// 
			// numericUpDownUID
			// 
			this.numericUpDownUID.Location = new System.Drawing.Point(157, 61);
			this.numericUpDownUID.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDownUID.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.numericUpDownUID.Name = "numericUpDownUID";
			this.numericUpDownUID.Size = new System.Drawing.Size(58, 20);
			this.numericUpDownUID.TabIndex = 203;
			this.numericUpDownUID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownUID.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// 
			// checkBoxEnable
			// 
			this.checkBoxEnable.AutoSize = true;
			this.checkBoxEnable.Checked = true;
			this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEnable.Location = new System.Drawing.Point(16, 26);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(171, 17);
			this.checkBoxEnable.TabIndex = 202;
			this.checkBoxEnable.Text = "Enable Modbus Master Control";
			this.checkBoxEnable.UseVisualStyleBackColor = true;
			this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
			// 
			// labelModuleType
			// 
			this.labelModuleType.AutoSize = true;
			this.labelModuleType.Enabled = false;
			this.labelModuleType.Location = new System.Drawing.Point(35, 95);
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
			this.comboBoxModuleType.Location = new System.Drawing.Point(157, 92);
			this.comboBoxModuleType.Name = "comboBoxModuleType";
			this.comboBoxModuleType.Size = new System.Drawing.Size(232, 21);
			this.comboBoxModuleType.TabIndex = 189;
			this.comboBoxModuleType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
			// 
			// errorProviderValidate
			// 
			this.errorProviderValidate.ContainerControl = this;
			// 
			// BusEthServerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 317);
			this.Controls.Add(this.groupBoxOptions);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonShowHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BusEthServerForm";
			this.Text = "Modbus TCP-IP Server";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusEthHostForm_FormClosed);
			this.groupBoxOptions.ResumeLayout(false);
			this.groupBoxOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
