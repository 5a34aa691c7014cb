/*
 * Dialog that edits one Modbus RS485/RS232 bus master host of a project. The constructor fills the
 * controls from the host and selects its module in the combo box, and picking another module
 * copies that module's label and description into the text boxes. Apply validates the input, calls
 * DoCommand on the project, writes the fields back to the host and refreshes its outliner node.
 * Cancel and closing drop the project and host references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BraroVan.Properties;
using BraroVan.DratefenDeviceModel;
using BraroVan.ProjectModel.BusMaster;

namespace BraroVan.Panels
{
	public class BusRs485HostForm : System.Windows.Forms.Form
	{
		ProjectManager _project;
		BusMasterHost _host;

		/// <summary>
		/// Index of the last handled combo selection. The change handler acts only when the index
		/// differs from it, so re-selecting the same entry keeps typed text.
		/// </summary>
		int _lastHostTypeIndex = -1;
		/// <summary>
		/// Set just before the constructor picks a combo entry in code, so the next
		/// SelectedIndexChanged is skipped once instead of overwriting the stored label and
		/// description with module defaults.
		/// </summary>
		bool _ignoreHostTypeChange = false;

		#region Create/Init/Dispose
		public BusRs485HostForm(ProjectManager project, BusMasterHost host)
		{
			InitializeComponent();
			_project = project;
			_host = host;

			buttonApply.Enabled = false;
			// EditHost
			if (_host != null)
			{
				// A labelled, saved host can be applied at once. A new host keeps Apply disabled
				// until a module is chosen, and Cancel stays disabled.
				if (_host.Label != null && !_host.IsNew)
				{
					this.Text = _host.Label;
					checkBoxEnable.Checked = _host.IsEnabled;
					buttonApply.Enabled = true;
				}
				else
				{
					this.Text = Resources.NewConfiguration;
					buttonCancel.Enabled = false;
				}

				_host.BusChannel.PopulateHostTypeCombo(comboBoxHostType);

				textBoxLabel.Text = _host.Label;
				textBoxDescription.Text = _host.Description;
				// A negative SelectedUID means none was chosen, and the designer default of 1
				// stays.
				if (host.SelectedUID >= 0)
				{
					numericUpDownUID.Value = _host.SelectedUID;
				}
				// link the RS485 combobox to the correct value
				if (_host.DeviceReference == null)
				{
					// Index 0 is the entry treated as custom here, in Apply and in the change
					// handler.
					if (_host.IsCustom)
					{
						_ignoreHostTypeChange = true;
						comboBoxHostType.SelectedIndex = 0;
					}
					else
					{
						comboBoxHostType.SelectedIndex = -1;    // not yet set
					}
				}
				else
				{
					_ignoreHostTypeChange = true;
					comboBoxHostType.SelectedItem = _host.DeviceReference;
					// A linked host's module cannot be changed.
					if (_host.IsLinked)
					{
						comboBoxHostType.Enabled = false;
					}
				}
				// Baseline for the change handler's comparison.
				_lastHostTypeIndex = comboBoxHostType.SelectedIndex;
			}
		}


		#endregion

		#region User interface event handling

		#region Buttons

		void buttonCancel_Click(object sender, System.EventArgs e)
		{
			_project = null;
			_host = null;
			this.Close();
		}

		void buttonApply_Click(object sender, System.EventArgs e)
		{
			if (validateForm())
			{
				// With an empty label nothing is saved, the dialog stays open, and no error is
				// shown.
				if (textBoxLabel.Text != null && textBoxLabel.Text != String.Empty)
				{
					_project.IsModified = true;
					// Called before any field changes, so the text uses the host's old label.
					_project.DoCommand(Resources.EditConfiguration + " " + _host.Label);
					_host.IsNew = false;
					_host.IsEnabled = checkBoxEnable.Checked;
					_host.SelectedUID = numericUpDownUID.Value;
					_host.Label = DataHelper.SafeXMLString(textBoxLabel.Text);
					// An empty description leaves the host's previous description unchanged.
					if (textBoxDescription.Text != null && textBoxDescription.Text != String.Empty)
					{
						_host.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
					}
					// Index 0 (custom) and -1 (nothing chosen) both mark the host custom. A real
					// module sets DeviceReference but leaves IsCustom as it was.
					if (comboBoxHostType.SelectedIndex > 0)
					{
						_host.DeviceReference = (DratefenDevice)comboBoxHostType.SelectedItem;
					}
					else
					{
						_host.IsCustom = true;
					}
					_host.UpdateOutlinerTreeNode();
					this.Close();
				}
			}
		}
		#endregion

		#region Graphic interface interaction

		bool validateForm()
		{
			bool isValidForm = true;
			// With the range 0..255, this leaves 1..254 valid. Each check sets or clears its own
			// error marker, so stale markers disappear once a field is corrected.
			if (numericUpDownUID.Value == 0 || numericUpDownUID.Value == 255)
			{
				errorProviderValidate.SetError(numericUpDownUID, Resources.SelectUIDError);
				isValidForm = false;
			}
			else
			{
				errorProviderValidate.SetError(numericUpDownUID, String.Empty);
			}
			if (!DataHelper.IsSafeXMLString(textBoxLabel.Text))
			{
				errorProviderValidate.SetError(textBoxLabel, Resources.StringXmlSafeError);
				isValidForm = false;
			}
			else
			{
				errorProviderValidate.SetError(textBoxLabel, String.Empty);
			}
			if (!DataHelper.IsSafeXMLString(textBoxDescription.Text))
			{
				errorProviderValidate.SetError(textBoxDescription, Resources.StringXmlSafeError);
				isValidForm = false;
			}
			else
			{
				errorProviderValidate.SetError(textBoxDescription, String.Empty);
			}
			return isValidForm;
		}
		#endregion

		void BusRS485HostForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			_host = null;
			_project = null;
		}

		private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox cb = (CheckBox)sender;
			// The station address can be edited only while master control is enabled.
			numericUpDownUID.Enabled = cb.Checked;
		}

		private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_ignoreHostTypeChange)  // avoids change type event when the last device type is restored
			{
				_ignoreHostTypeChange = false;
				return;
			}
			if (comboBoxHostType.SelectedIndex != _lastHostTypeIndex)
			{
				_lastHostTypeIndex = comboBoxHostType.SelectedIndex;
				// keep apply only if the device type is really changed
				buttonApply.Enabled = true;

				ComboBox hostTypeCombo = (ComboBox)sender;
				// Choosing custom or no module clears the text, unless the host is already custom,
				// so a custom host keeps its own label and description.
				if (hostTypeCombo.SelectedIndex == -1 || hostTypeCombo.SelectedIndex == 0)
				{
					if (!_host.IsCustom)
					{
						textBoxLabel.Text = null;
						textBoxDescription.Text = null;
					}
				}
				else
				{
					DratefenDevice module = (DratefenDevice)hostTypeCombo.SelectedItem;
					textBoxLabel.Text = module.Label;
					textBoxDescription.Text = module.Description;
				}
			}
		}

		private void buttonShowHelp_Click(object sender, EventArgs e)
		{
			// Does nothing when the project has no help file path.
			if (_project.HelpFilePath != null)
			{
				Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1111");
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the ErrorProvider created in InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


				/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusRs485HostForm));
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupBoxOptions = new System.Windows.Forms.GroupBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDeviceDescription = new System.Windows.Forms.Label();
			this.textBoxLabel = new System.Windows.Forms.TextBox();
			this.labelDevID = new System.Windows.Forms.Label();
			this.labelDeviceLabel = new System.Windows.Forms.Label();
			this.numericUpDownUID = new System.Windows.Forms.NumericUpDown();
			this.checkBoxEnable = new System.Windows.Forms.CheckBox();
			this.labelHostType = new System.Windows.Forms.Label();
			this.comboBoxHostType = new System.Windows.Forms.ComboBox();
			this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBoxOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).BeginInit();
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
			this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxOptions.Controls.Add(this.textBoxDescription);
			this.groupBoxOptions.Controls.Add(this.labelDeviceDescription);
			this.groupBoxOptions.Controls.Add(this.textBoxLabel);
			this.groupBoxOptions.Controls.Add(this.labelDevID);
			this.groupBoxOptions.Controls.Add(this.labelDeviceLabel);
			this.groupBoxOptions.Controls.Add(this.numericUpDownUID);
			this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
			this.groupBoxOptions.Controls.Add(this.labelHostType);
			this.groupBoxOptions.Controls.Add(this.comboBoxHostType);
			this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
			this.groupBoxOptions.Name = "groupBoxOptions";
			this.groupBoxOptions.Size = new System.Drawing.Size(420, 208);
			this.groupBoxOptions.TabIndex = 189;
			this.groupBoxOptions.TabStop = false;
			this.groupBoxOptions.Text = "Modbus RS485/RS232 Module";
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
			this.labelDevID.Size = new System.Drawing.Size(81, 13);
			this.labelDevID.TabIndex = 204;
			this.labelDevID.Text = "Station Address";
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
			this.checkBoxEnable.Location = new System.Drawing.Point(16, 26);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(171, 17);
			this.checkBoxEnable.TabIndex = 202;
			this.checkBoxEnable.Text = "Enable Modbus Master Control";
			this.checkBoxEnable.UseVisualStyleBackColor = true;
			this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
			// 
			// labelHostType
			// 
			this.labelHostType.AutoSize = true;
			this.labelHostType.Location = new System.Drawing.Point(35, 95);
			this.labelHostType.Name = "labelHostType";
			this.labelHostType.Size = new System.Drawing.Size(42, 13);
			this.labelHostType.TabIndex = 191;
			this.labelHostType.Text = "Module";
			// 
			// comboBoxHostType
			// 
			this.comboBoxHostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHostType.FormattingEnabled = true;
			this.comboBoxHostType.Location = new System.Drawing.Point(157, 92);
			this.comboBoxHostType.Name = "comboBoxHostType";
			this.comboBoxHostType.Size = new System.Drawing.Size(232, 21);
			this.comboBoxHostType.TabIndex = 189;
			this.comboBoxHostType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
			// 
			// errorProviderValidate
			// 
			this.errorProviderValidate.ContainerControl = this;
			// 
			// BusRs485HostForm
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
			this.Name = "BusRs485HostForm";
			this.Text = "RS485/RS232 Modbus Module";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusRS485HostForm_FormClosed);
			this.groupBoxOptions.ResumeLayout(false);
			this.groupBoxOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
			this.ResumeLayout(false);

		}

		private IContainer components;
		private Button buttonShowHelp;
		private Button buttonCancel;
		private Button buttonApply;
		private GroupBox groupBoxOptions;
		private ComboBox comboBoxHostType;
		private ErrorProvider errorProviderValidate;
		private Label labelHostType;
		private CheckBox checkBoxEnable;
		private Label labelDevID;
		private NumericUpDown numericUpDownUID;
		private TextBox textBoxLabel;
		private Label labelDeviceLabel;
		private TextBox textBoxDescription;
		private Label labelDeviceDescription;

		#endregion
	}
}
