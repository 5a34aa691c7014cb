/*
 * Edits one Modbus TCP-IP bridge channel of a project document in a fixed-size dialog. The
 * constructor copies the channel's enabled flag, label, description, port and IP address into the
 * controls. Apply checks that the label and description are XML-safe, saves an undo context,
 * writes the values back to the channel, refreshes the channel's outline node and one outline
 * group of the document, and then closes. The form holds the document and the channel only while
 * it is open, and both Cancel and the close handler drop those references.
 */
using Seal.Document;
using Seal.Document.ModbusMaster;
using Seal.Properties;
using Seal.Workspace;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Seal.Windows.Panel
{
    public class ModbusEthBridgeForm : Form
    {
        /// <summary>
        /// Set by the constructor and cleared on Cancel or close; Apply reads both fields while the
        /// form is open.
        /// </summary>
        private ProjectDocument _document;
        private ModbusChannel _channel;

        private IContainer components;
        private Button buttonShowHelp;
        private Button buttonCancel;
        private Button buttonApply;
        private GroupBox groupBoxOptions;
        private ErrorProvider errorProviderValidate;
        private CheckBox checkBoxEnable;
        private TextBox textBoxLabel;
        private Label labelDeviceLabel;
        private TextBox textBoxDescription;
        private Label labelDeviceDescription;
        private NumericUpDown numericUpDownPort;
        private Label labelFtpPort;
        private Label labelIPAddress;
        private TextBox textBoxIpAddress;
        private Label labelDevID;
        private NumericUpDown numericUpDownUID;
        private Label labelModuleType;
        private ComboBox comboBoxModuleType;

        public ModbusEthBridgeForm(ProjectDocument doc, ModbusChannel channel)
        {
            // The controls must exist before the channel values are copied in, or the designer
            // defaults would overwrite them.
            InitializeComponent();
            _document = doc;
            _channel = channel;

            // With a null channel the designer defaults stay: enabled, port 502, IP 0.0.0.0.
            if (_channel != null)
            {
                // Only an existing channel with a label titles the window by that label; a new or
                // unlabelled one gets the generic caption.
                if ((_channel.Label != null) && (!_channel.IsNew))
                {
                    Text = _channel.Label;
                }
                else
                {
                    Text = Resources.NewConfiguration;
                    // Cancel is disabled here, so such a channel is left through Apply or the
                    // window's close box.
                    buttonCancel.Enabled = false;
                }

                checkBoxEnable.Checked = _channel.IsEnabled;

                //device basic info.
                textBoxLabel.Text = _channel.Label;
                textBoxDescription.Text = _channel.Description;

                //MODBUS TCP-IP device settings.
                numericUpDownPort.Value = _channel.SelectedPort;
                // A SelectedPort outside the spinner's range of 0 to 65535 makes this assignment
                // throw ArgumentOutOfRangeException.
                textBoxIpAddress.Text = _channel.SelectedIpAddress;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Both references are cleared here before Close, and the FormClosed handler clears
            // them again.
            _document = null;
            _channel = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // If validation fails, the form stays open and an error marker is shown beside each
            // failing field.
            if ((validateForm()))
            {
                // A valid but empty label makes Apply do nothing, and the form stays open.
                if ((textBoxLabel.Text != null) && (textBoxLabel.Text != string.Empty) && (_channel != null))
                {
                    //Modify item.
                    WorkspaceManager.Windows.SaveContext(string.Format(Resources.FormatCaptionEditConfiguration, _channel.Label)); //Save context for undo.

                    // The undo point is saved before any field changes, so its caption names the
                    // old label.
                    _channel.Label = DataHelper.SafeXMLString(textBoxLabel.Text);

                    // An empty description keeps the channel's previous description.
                    if ((textBoxDescription.Text != null) && (textBoxDescription.Text != string.Empty))
                    {
                        _channel.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
                    }

                    _channel.IsNew = false;
                    _channel.IsEnabled = checkBoxEnable.Checked;
                    // The spinner bounds the port to 0 through 65535.
                    _channel.SelectedPort = numericUpDownPort.Value;
                    // validateForm checks only the label and description, so the address text is
                    // stored exactly as typed.
                    _channel.SelectedIpAddress = Convert.ToString(textBoxIpAddress.Text);

                    // The outline is refreshed only after every field is written.
                    _channel.UpdateOutlinerTreeNode();

                    // The group key is a fixed string, so the same outline group is refreshed
                    // whichever channel is edited here.
                    _document.UpdateOutlinerGroup("BLK.VAR.GRP");

                    Close();
                }
            }
        }

        private bool validateForm()
        {
            // The method returns true only when both fields pass IsSafeXMLString; for example, a
            // safe label with an unsafe description marks only the description and returns false.
            bool isFormValid = true;

            // Both fields are always checked, so each error marker is set or cleared on every
            // Apply.
            if ((DataHelper.IsSafeXMLString(textBoxLabel.Text)) == false)
            {
                errorProviderValidate.SetError(textBoxLabel, Resources.StringXmlSafeError);
                isFormValid = false;
            }
            else
            {
                // Setting an empty string clears any marker left by an earlier failed Apply.
                errorProviderValidate.SetError(textBoxLabel, string.Empty);
            }

            if ((DataHelper.IsSafeXMLString(textBoxDescription.Text)) == false)
            {
                errorProviderValidate.SetError(textBoxDescription, Resources.StringXmlSafeError);
                isFormValid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxDescription, string.Empty);
            }

            return isFormValid;
        }

        private void BusEthHostForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the form closes, so both references are dropped on every path.
            _channel = null;
            _document = null;
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;
            bool enable = check.Checked;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                // In assert mode the expected help ID name is printed to the console.
                Console.WriteLine("IDH_" + Name.ToUpper());
            }

            // Help opens only when a help file path is set, and it jumps to a fixed topic ID.
            if (WorkspaceManager.HELP_FILE_PATH != null)
            {
                Help.ShowHelp(this, WorkspaceManager.HELP_FILE_PATH, HelpNavigator.TopicId, "1108");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the ErrorProvider, so the provider is disposed
            // together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Click, CheckedChanged and FormClosed handlers. The label
        /// accepts at most 16 characters and the description at most 64. The UID spinner (1 to 255)
        /// and the module list are created disabled.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModbusEthBridgeForm));
            buttonShowHelp = new Button();
            buttonCancel = new Button();
            buttonApply = new Button();
            groupBoxOptions = new GroupBox();
            labelDevID = new Label();
            numericUpDownUID = new NumericUpDown();
            labelModuleType = new Label();
            comboBoxModuleType = new ComboBox();
            labelIPAddress = new Label();
            textBoxIpAddress = new TextBox();
            numericUpDownPort = new NumericUpDown();
            labelFtpPort = new Label();
            textBoxDescription = new TextBox();
            labelDeviceDescription = new Label();
            textBoxLabel = new TextBox();
            labelDeviceLabel = new Label();
            checkBoxEnable = new CheckBox();
            errorProviderValidate = new ErrorProvider(components);
            groupBoxOptions.SuspendLayout();
            ((ISupportInitialize)(numericUpDownUID)).BeginInit();
            ((ISupportInitialize)(numericUpDownPort)).BeginInit();
            ((ISupportInitialize)(errorProviderValidate)).BeginInit();
            SuspendLayout();
            // 
            // buttonShowHelp
            // 
            buttonShowHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonShowHelp.Image = Resources.ImageButtonHelp;
            buttonShowHelp.Location = new Point(12, 282);
            buttonShowHelp.Name = "buttonShowHelp";
            buttonShowHelp.Size = new Size(32, 23);
            buttonShowHelp.TabIndex = 181;
            buttonShowHelp.UseVisualStyleBackColor = true;
            buttonShowHelp.Click += new EventHandler(buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new Point(332, 282);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 23);
            buttonCancel.TabIndex = 183;
            buttonCancel.Text = "CANCEL";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // buttonApply
            // 
            buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonApply.Location = new Point(226, 282);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(100, 23);
            buttonApply.TabIndex = 182;
            buttonApply.Text = "APPLY";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += new EventHandler(buttonApply_Click);
            // 
            // groupBoxOptions
            // 
            groupBoxOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxOptions.Controls.Add(labelDevID);
            groupBoxOptions.Controls.Add(numericUpDownUID);
            groupBoxOptions.Controls.Add(labelModuleType);
            groupBoxOptions.Controls.Add(comboBoxModuleType);
            groupBoxOptions.Controls.Add(labelIPAddress);
            groupBoxOptions.Controls.Add(textBoxIpAddress);
            groupBoxOptions.Controls.Add(numericUpDownPort);
            groupBoxOptions.Controls.Add(labelFtpPort);
            groupBoxOptions.Controls.Add(textBoxDescription);
            groupBoxOptions.Controls.Add(labelDeviceDescription);
            groupBoxOptions.Controls.Add(textBoxLabel);
            groupBoxOptions.Controls.Add(labelDeviceLabel);
            groupBoxOptions.Controls.Add(checkBoxEnable);
            groupBoxOptions.Location = new Point(12, 13);
            groupBoxOptions.Name = "groupBoxOptions";
            groupBoxOptions.Size = new Size(420, 263);
            groupBoxOptions.TabIndex = 189;
            groupBoxOptions.TabStop = false;
            groupBoxOptions.Text = "Modbus TCP-IP Bridge";
            // 
            // labelDevID
            // 
            labelDevID.AutoSize = true;
            labelDevID.Enabled = false;
            labelDevID.Location = new Point(35, 63);
            labelDevID.Name = "labelDevID";
            labelDevID.Size = new Size(26, 13);
            labelDevID.TabIndex = 220;
            labelDevID.Text = "UID";
            // 
            // numericUpDownUID
            // 
            numericUpDownUID.Enabled = false;
            numericUpDownUID.Location = new Point(157, 61);
            numericUpDownUID.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDownUID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownUID.Name = "numericUpDownUID";
            numericUpDownUID.Size = new Size(58, 20);
            numericUpDownUID.TabIndex = 219;
            numericUpDownUID.TextAlign = HorizontalAlignment.Right;
            numericUpDownUID.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // labelModuleType
            // 
            labelModuleType.AutoSize = true;
            labelModuleType.Enabled = false;
            labelModuleType.Location = new Point(35, 95);
            labelModuleType.Name = "labelModuleType";
            labelModuleType.Size = new Size(42, 13);
            labelModuleType.TabIndex = 218;
            labelModuleType.Text = "Module";
            // 
            // comboBoxModuleType
            // 
            comboBoxModuleType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxModuleType.Enabled = false;
            comboBoxModuleType.FormattingEnabled = true;
            comboBoxModuleType.Location = new Point(157, 92);
            comboBoxModuleType.Name = "comboBoxModuleType";
            comboBoxModuleType.Size = new Size(232, 21);
            comboBoxModuleType.TabIndex = 217;
            // 
            // labelIPAddress
            // 
            labelIPAddress.AutoSize = true;
            labelIPAddress.Location = new Point(35, 223);
            labelIPAddress.Name = "labelIPAddress";
            labelIPAddress.Size = new Size(57, 13);
            labelIPAddress.TabIndex = 215;
            labelIPAddress.Text = "IP address";
            // 
            // textBoxIpAddress
            // 
            textBoxIpAddress.Location = new Point(157, 220);
            textBoxIpAddress.Name = "textBoxIpAddress";
            textBoxIpAddress.Size = new Size(121, 20);
            textBoxIpAddress.TabIndex = 216;
            textBoxIpAddress.Text = "0.0.0.0";
            // 
            // numericUpDownPort
            // 
            numericUpDownPort.BackColor = SystemColors.Window;
            numericUpDownPort.Location = new Point(157, 195);
            numericUpDownPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericUpDownPort.Name = "numericUpDownPort";
            numericUpDownPort.Size = new Size(121, 20);
            numericUpDownPort.TabIndex = 214;
            numericUpDownPort.TextAlign = HorizontalAlignment.Right;
            numericUpDownPort.Value = new decimal(new int[] { 502, 0, 0, 0 });
            // 
            // labelFtpPort
            // 
            labelFtpPort.AutoSize = true;
            labelFtpPort.Location = new Point(35, 197);
            labelFtpPort.Name = "labelFtpPort";
            labelFtpPort.Size = new Size(26, 13);
            labelFtpPort.TabIndex = 213;
            labelFtpPort.Text = "Port";
            // 
            // textBoxDescription
            // 
            textBoxDescription.Location = new Point(157, 152);
            textBoxDescription.MaxLength = 64;
            textBoxDescription.Name = "textBoxDescription";
            textBoxDescription.Size = new Size(232, 20);
            textBoxDescription.TabIndex = 208;
            // 
            // labelDeviceDescription
            // 
            labelDeviceDescription.AutoSize = true;
            labelDeviceDescription.Location = new Point(35, 155);
            labelDeviceDescription.Name = "labelDeviceDescription";
            labelDeviceDescription.Size = new Size(60, 13);
            labelDeviceDescription.TabIndex = 207;
            labelDeviceDescription.Text = "Description";
            // 
            // textBoxLabel
            // 
            textBoxLabel.Location = new Point(157, 126);
            textBoxLabel.MaxLength = 16;
            textBoxLabel.Name = "textBoxLabel";
            textBoxLabel.Size = new Size(232, 20);
            textBoxLabel.TabIndex = 206;
            // 
            // labelDeviceLabel
            // 
            labelDeviceLabel.AutoSize = true;
            labelDeviceLabel.Location = new Point(35, 129);
            labelDeviceLabel.Name = "labelDeviceLabel";
            labelDeviceLabel.Size = new Size(33, 13);
            labelDeviceLabel.TabIndex = 205;
            labelDeviceLabel.Text = "Label";
            // 
            // checkBoxEnable
            // 
            checkBoxEnable.AutoSize = true;
            checkBoxEnable.Checked = true;
            checkBoxEnable.CheckState = CheckState.Checked;
            checkBoxEnable.Location = new Point(16, 26);
            checkBoxEnable.Name = "checkBoxEnable";
            checkBoxEnable.Size = new Size(171, 17);
            checkBoxEnable.TabIndex = 202;
            checkBoxEnable.Text = "Enable Modbus Master Control";
            checkBoxEnable.UseVisualStyleBackColor = true;
            checkBoxEnable.CheckedChanged += new EventHandler(checkBoxEnable_CheckedChanged);
            // 
            // errorProviderValidate
            // 
            errorProviderValidate.ContainerControl = this;
            // 
            // ModbusEthBridgeForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(444, 317);
            Controls.Add(groupBoxOptions);
            Controls.Add(buttonCancel);
            Controls.Add(buttonApply);
            Controls.Add(buttonShowHelp);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "ModbusEthBridgeForm";
            Text = "Modbus TCP-IP Bridge";
            FormClosed += new FormClosedEventHandler(BusEthHostForm_FormClosed);
            groupBoxOptions.ResumeLayout(false);
            groupBoxOptions.PerformLayout();
            ((ISupportInitialize)(numericUpDownUID)).EndInit();
            ((ISupportInitialize)(numericUpDownPort)).EndInit();
            ((ISupportInitialize)(errorProviderValidate)).EndInit();
            ResumeLayout(false);
        }
    }
}
