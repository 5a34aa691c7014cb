/*
 * Edits one extended local variable tag of a project document in a modal-style form. The
 * constructor copies the tag and its VariableReference into the controls, and turns on the MQTT
 * and retentivity boxes only when the document has those features on. Changing the data type combo
 * rebuilds the starting value range and decides whether bit commands can be chosen. Apply
 * validates the fields, saves an undo context, writes the controls back into the tag and its
 * reference, refreshes the outliner and closes. Cancel and FormClosed drop the document and tag
 * references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Seal.Document;
using Seal.Document.ExtendedVariables;
using Seal.Helpers;
using Seal.Rtu;
using Seal.Workspace;

namespace Seal.Windows.Panel {
    /// <summary>
    /// The edited tag and its document live in _document and _tag from construction until Cancel or
    /// FormClosed nulls them, and every handler reaches the model only through them.
    /// </summary>
    public class XVarsTagLocalForm : Form {
		private IContainer components;
		private Button buttonShowHelp;
		private Button buttonCancel;
		private Button buttonApply;
		private GroupBox groupBoxOptions;
		/// <summary>
		/// Shared by validateForm, which marks the label, description and data type controls, and
		/// by the MQTT topic warning, which marks the publish and subscribe boxes, so clearing one
		/// set never clears the other.
		/// </summary>
		private ErrorProvider errorProviderValidate;
		private CheckBox checkBoxEnable;
		private TextBox textBoxDescription;
		private Label labelDeviceDescription;
		private Label labelDataType;
		private ComboBox comboBoxDataType;
		private TextBox textBoxLabel;
		private Label labelRegisterLabel;
		private CheckBox checkBoxBitCommands;
		private CheckBox checkBoxIgnoreSort;
		/// <summary>
		/// Its Minimum, Maximum and DecimalPlaces are set by the designer first and then rewritten
		/// by updateInitValueType whenever the selected data type changes.
		/// </summary>
		private NumericUpDown numericUpDownInitValue;
		private CheckBox checkBoxInitValue;
		private Label labelLogUnit;
		private Label labelDecimalPlaces;
		private NumericUpDown numericUpDownDecimalPlaces;
		private TextBox textBoxUnit;
		private CheckBox checkBoxLogEnable;
		private CheckBox checkBoxMqttSubscribe;
		private CheckBox checkBoxMqttPublish;
		private CheckBox checkBoxMqttMasterTopic;
		private CheckBox checkBoxMqttApplicationNamespace;
		private CheckBox checkBoxMqttGetSetSuffix;
		private CheckBox checkBoxRetentivity;
        /// <summary>
        /// Apply stays disabled until the tag has a label or the user leaves the label box with
        /// text in it.
        /// </summary>
        public XVarsTagLocalForm(ProjectDocument doc, XVarTag tag)
        {
            // Every control is created here, so this call has to come before any line below
            // touches a control.
            InitializeComponent();
            _document = doc;
            _tag = tag;
            //initialize
            buttonApply.Enabled = false;

            // When the tag or its VariableReference is null, every control keeps its designer
            // default and Apply stays off until the label box is left with text.
            if (_tag != null && _tag.VariableReference != null)
            {
                if (_tag.ValueLabel != null)
                {
                    this.Text = _tag.ValueLabel;
                    buttonApply.Enabled = true;
                }
                // This runs after the label check, so a new tag always gets the new-configuration
                // title. Cancel is disabled, so the dialog can only close through Apply.
                if (_tag.IsNew)
                {
                    this.Text = Properties.Resources.NewConfiguration;
                    buttonCancel.Enabled = false;
                    // A new tag opens with the starting value box checked. Apply then stores this
                    // flag from the check box state.
                    _tag.IsVariableInitialized = true;
                }
                // The combo must hold its items before SelectedItem is set further down, or the
                // selection cannot match the tag's data type.
                _document.Variables.PopulateDataTypeCombo(comboBoxDataType);
                textBoxLabel.Text = _tag.ValueLabel;
                textBoxDescription.Text = _tag.Description;
                checkBoxEnable.Checked = _tag.IsEnabled;
                checkBoxBitCommands.Checked = _tag.IsVariableBitCommandEnabled;

                // Ignore Sort shows as checked only for unmapped tags not sorted by address. For
                // mapped tags the box is locked unchecked.
                checkBoxIgnoreSort.Checked = !_tag.IsSortedByAddress && !_tag.IsMapped;
                checkBoxIgnoreSort.Enabled = !_tag.IsMapped;

                // Logging is read from the VariableReference, not from the tag. Apply writes it
                // back to the same place.
                checkBoxLogEnable.Checked = _tag.VariableReference.IsLogEnabled;

                // Setting these Checked values raises checkBoxMqttTopic_CheckedChanged, so a
                // stored publish-plus-subscribe combination without the suffix shows its warning
                // as soon as the form opens.
                checkBoxMqttPublish.Checked = _tag.IsVariablePublishEnabled;
                checkBoxMqttSubscribe.Checked = _tag.IsVariableSubscribeEnabled;
                checkBoxMqttApplicationNamespace.Checked = _tag.IsVariableApplicatioNamespace;
                checkBoxMqttMasterTopic.Checked = _tag.IsVariableMasterTopic;
                checkBoxMqttGetSetSuffix.Checked = _tag.IsVariableGetSetSuffix;
                // The MQTT boxes start disabled in the designer and are enabled only while the
                // document has the MQTT client on.
                if (_document.IsMqttClientEnabled)
                {
                    checkBoxMqttPublish.Enabled = true;
                    checkBoxMqttSubscribe.Enabled = true;
                    checkBoxMqttApplicationNamespace.Enabled = true;
                    checkBoxMqttMasterTopic.Enabled = true;
                    checkBoxMqttGetSetSuffix.Enabled = true;
                }

                // Retentivity stays disabled and unchecked unless OPTION_RETAIN is set. Apply
                // writes it back under the same condition.
                if (_document.ExtendedVariables.OPTION_RETAIN)
                {
                    checkBoxRetentivity.Enabled = true;
                    checkBoxRetentivity.Checked = _tag.IsRetainEnabled;
                }

                // Setting SelectedItem raises SelectedIndexChanged, which resets the starting
                // value range to this data type's MinValue..MaxValue. updateInitValue runs
                // afterwards, so the stored value is clamped to that range and not to the
                // designer's ±999999999.
                if (_tag.VariableReference.DataType != null)
                {
                    // Sets the bit command box from the stored type before the selection event,
                    // which makes the same call again only if the index differs from
                    // _lastDataTypeIndex.
                    enableBitCommands(_tag.VariableReference.DataType);
                    comboBoxDataType.SelectedItem = _tag.VariableReference.DataType;

                    // Checking the box raises checkBoxInitValue_CheckedChanged, which enables the
                    // numeric control. The value is loaded only for an initialized tag, so other
                    // tags show the value left after the range reset.
                    checkBoxInitValue.Checked = _tag.IsVariableInitialized;
                    if (_tag.IsVariableInitialized)
                    {
                        updateInitValue(_tag.VariableInitValue);
                    }
                }
                else
                {
                    // With no data type the combo stays at index -1, so validateForm blocks Apply
                    // until the user picks one.
                    disableBitCommands();
                }
                textBoxUnit.Text = _tag.VariableReference.ValueUnit;
            }
        }

        /// <summary>
        /// Nothing is written to the tag here. For a new tag this button is disabled by the
        /// constructor, so this path is not reachable.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _document = null;
            _tag = null;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // When validation fails, the error marks stay on the controls and the form remains
            // open with the tag unchanged.
            if (validateForm())
            {
                // With an empty label nothing is written, no undo point is saved, and the form
                // stays open.
                if (textBoxLabel.Text != null && textBoxLabel.Text != string.Empty)
                {
                    // The undo point is saved before any field of the tag is written, so it holds
                    // the earlier state. Its caption uses the label from before the edit.
                    WorkspaceManager.Windows.SaveContext(string.Format(Seal.Properties.Resources.FormatCaptionEditConfiguration, _tag.ValueLabel));

                    _tag.IsEnabled = checkBoxEnable.Checked;
                    // The label is sanitized again here, because the user can press Apply without
                    // leaving the label box.
                    _tag.ValueLabel = DataHelper.SafeXMLString(textBoxLabel.Text);

                    _tag.IsVariableInitialized = checkBoxInitValue.Checked;

                    // When the MQTT client is off, the tag's stored MQTT flags are left as they
                    // were, even though the unchecked boxes show their loaded state.
                    if (_document.IsMqttClientEnabled)
                    {
                        _tag.IsVariablePublishEnabled = checkBoxMqttPublish.Checked;
                        _tag.IsVariableSubscribeEnabled = checkBoxMqttSubscribe.Checked;
                        _tag.IsVariableApplicatioNamespace = checkBoxMqttApplicationNamespace.Checked;
                        _tag.IsVariableMasterTopic = checkBoxMqttMasterTopic.Checked;
                        _tag.IsVariableGetSetSuffix = checkBoxMqttGetSetSuffix.Checked;
                    }
                    
                    if (_document.ExtendedVariables.OPTION_RETAIN) 
                    {
                        _tag.IsRetainEnabled = checkBoxRetentivity.Checked;
                    }

                    // Without a starting value, 0 is stored.
                    if (checkBoxInitValue.Checked)
                    {
                        // The control's Value is a decimal that is already kept inside the current
                        // data type's range, so no further check is needed.
                        _tag.VariableInitValue = numericUpDownInitValue.Value;
                    }
                    else
                    {
                        _tag.VariableInitValue = 0;
                    }

                    // An empty description is stored as null, not as an empty string. The unit
                    // below follows the same rule.
                    if (textBoxDescription.Text != null && textBoxDescription.Text != string.Empty)
                    {
                        _tag.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
                    }
                    else
                    {
                        _tag.Description = null;
                    }

                    // The constructor fills the controls only when VariableReference is set. These
                    // reference fields are skipped otherwise.
                    if (_tag.VariableReference != null)
                    {
                        _tag.VariableReference.IsLogEnabled = checkBoxLogEnable.Checked;
                        if (_document.IsMqttClientEnabled)
                        {
                            // The MQTT flags are copied to both the tag and its reference, and in
                            // both places only while the client is on.
                            _tag.VariableReference.IsPublishEnabled = checkBoxMqttPublish.Checked;
                            _tag.VariableReference.IsSubscribeEnabled = checkBoxMqttSubscribe.Checked;
                            _tag.VariableReference.IsApplicationNamespace = checkBoxMqttApplicationNamespace.Checked;
                            _tag.VariableReference.IsMasterTopic = checkBoxMqttMasterTopic.Checked;
                            _tag.VariableReference.IsGetSetSuffix = checkBoxMqttGetSetSuffix.Checked;
                        }
                        // validateForm has already rejected SelectedIndex -1, so a data type is
                        // selected here.
                        _tag.VariableReference.DataType = (PointDataType)comboBoxDataType.SelectedItem;

                        if (textBoxUnit.Text != null && textBoxUnit.Text != string.Empty)
                        {
                            // The unit text is limited to 7 characters by the designer's
                            // MaxLength.
                            _tag.VariableReference.ValueUnit = textBoxUnit.Text;
                        }
                        else
                        {
                            _tag.VariableReference.ValueUnit = null;
                        }
                    }
                    // Once IsNew is cleared, reopening the tag shows its label as the title and
                    // leaves Cancel usable.
                    _tag.IsNew = false;
                    // Bit commands and address sorting are kept only when the tag has a
                    // VariableReference.
                    _tag.IsVariableBitCommandEnabled = checkBoxBitCommands.Checked && _tag.VariableReference != null;
                    _tag.IsSortedByAddress = !checkBoxIgnoreSort.Checked && _tag.VariableReference != null;

                    // The outliner is refreshed only after every field is written, so it shows the
                    // final label and options.
                    _tag.UpdateOutlinerTreeNode();

                    // Refreshes the outliner group whose key is passed as this string, so the
                    // group as well as the tag's own node reflects the edit.
                    _document.UpdateOutlinerGroup("BLK.VAR.GRP");

                    Close();
                }
            }
        }

        /// <summary>
        /// Every field is checked on each call, so all errors show at once. A field that passes has
        /// its earlier error cleared.
        /// </summary>
        private bool validateForm()
        {
            // Starts true, and any failing check sets it false without returning early.
            bool ret=true;
            if (!DataHelper.IsSafeXMLString(textBoxLabel.Text))
            {
                errorProviderValidate.SetError(textBoxLabel, Properties.Resources.InvalidFormatError);
                ret = false;
            }
            else
            {
                // An empty string removes the error icon that an earlier failed call left on the
                // control.
                errorProviderValidate.SetError(textBoxLabel, string.Empty);
            }
            if (!DataHelper.IsSafeXMLString(textBoxDescription.Text))
            {
                errorProviderValidate.SetError(textBoxDescription, Properties.Resources.InvalidFormatError);
                ret = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxDescription, string.Empty);
            }
            // SelectedIndex -1 means no data type is chosen. This is the state the constructor
            // leaves when the tag has none.
            if (comboBoxDataType.SelectedIndex == -1)
            {
                errorProviderValidate.SetError(comboBoxDataType, Properties.Resources.SelectDataType);
                ret = false;
            }
            else
            {
                errorProviderValidate.SetError(comboBoxDataType, string.Empty);
            }
            return ret;
        }


        /// <summary>
        /// Bit commands need a type that converts to a 16- or 32-bit bitfield. For any other type
        /// the box is also unchecked, so Apply cannot save a hidden checked value.
        /// </summary>
        private void enableBitCommands(PointDataType datatype)
        {
            // On the supported branch the Checked state is left alone, so a value loaded from the
            // tag survives a change between two supported types.
            if (datatype.IsConvertibleToU16Bitfield || datatype.IsConvertibleToU32Bitfield)
            {
                checkBoxBitCommands.Enabled = true;
            }
            else
            {
                checkBoxBitCommands.Checked = false;
                checkBoxBitCommands.Enabled = false;
            }
        }

        /// <summary>
        /// Used when there is no data type at all. It clears and locks the box in the same way as
        /// the unsupported branch of enableBitCommands.
        /// </summary>
        private void disableBitCommands()
        {
            checkBoxBitCommands.Checked = false;
            checkBoxBitCommands.Enabled = false;

        }

        /// <summary>
        /// References are dropped on close, so the form keeps neither the document nor the tag
        /// alive.
        /// </summary>
        private void BusModbusRegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _tag = null;
            _document = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // With the form's Name this prints IDH_XVARSTAGLOCALFORM, and then the help topic
            // given as a string is opened.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_"+this.Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1114");
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            bool check = cb.Checked;
        }

        /// <summary>
        /// Starts at -1, so the first selection of a real item always passes the comparison and
        /// rebuilds the range.
        /// </summary>
        private int _lastDataTypeIndex = -1;
        /// <summary>
        /// _lastDataTypeIndex filters out events that repeat the same index, so the starting value
        /// range is not rebuilt when nothing changed. _ignoreDataTypeChange skips exactly one event
        /// and then clears itself.
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreDataTypeChange)
            {
                _ignoreDataTypeChange = false;
                return;
            }
            ComboBox cb = sender as ComboBox;
            if (_lastDataTypeIndex != cb.SelectedIndex)
            {
                _lastDataTypeIndex = cb.SelectedIndex;
                // A cleared selection, with index -1 or no item, goes to disableBitCommands and
                // leaves the starting value range as it was.
                if (cb.SelectedIndex != -1 && cb.SelectedItem != null)
                {
                    PointDataType datatype = (PointDataType)cb.SelectedItem;
                    updateInitValueType(datatype);
                    enableBitCommands(datatype);

                }
                else
                {
                    disableBitCommands();
                }
            }
        }

        /// <summary>
        /// The label is cleaned when the box loses focus. Leaving it with text enables Apply.
        /// Leaving it empty does not disable Apply again.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb.Text != null && tb.Text != string.Empty)
            {
                string s = DataHelper.SafeXMLString(tb.Text);
                // Writing the sanitized text back means the box shows exactly what Apply will
                // store.
                tb.Text = s;
                buttonApply.Enabled = true;
            }
        }

        private void checkBoxInitValue_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            // Unchecking only disables the control and keeps its value. Apply still stores 0 for
            // the tag in that case.
            if (cb.Checked)
            {
                numericUpDownInitValue.Enabled = true;
            }
            else
            {
                numericUpDownInitValue.Enabled = false;
            }
        }

        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
        /// Minimum..Maximum, so the stored value is clamped first.
        /// </summary>
        private void updateInitValue(decimal value)
        {
            // Example: with Maximum 255 a stored 300 becomes 255, and with Minimum 0 a stored -4
            // becomes 0.
            if (value > numericUpDownInitValue.Maximum)
            {
                numericUpDownInitValue.Value = numericUpDownInitValue.Maximum;
            }
            else if (value < numericUpDownInitValue.Minimum)
            {
                numericUpDownInitValue.Value = numericUpDownInitValue.Minimum;
            }
            else
            {
                numericUpDownInitValue.Value = value;
            }
 
        }

        /// <summary>
        /// Fits the starting value control to a data type. The old value is read first and then
        /// clamped into the new range. For example, 300.5 under a floating type becomes 255 after a
        /// switch to a type whose MaxValue is 255.
        /// </summary>
        private void updateInitValueType(PointDataType datatype)
        {
            decimal lastValue = numericUpDownInitValue.Value;

            // The value is zeroed before Maximum and Minimum change, and the old value is put back
            // only after the range is set.
            numericUpDownInitValue.Value = 0;
            // The step is reset to 1 for every type, so the arrows move by whole units even when 5
            // decimals are shown.
            numericUpDownInitValue.Increment = 1;
            // Floating types allow 5 decimal places. All other types take whole numbers only.
            if (datatype.IsFloating)
            {
                numericUpDownInitValue.DecimalPlaces = 5;
            }
            else
            {
                numericUpDownInitValue.DecimalPlaces = 0;
            }
            numericUpDownInitValue.Maximum = datatype.MaxValue;
            numericUpDownInitValue.Minimum = datatype.MinValue;

            // The old value is compared with the data type's limits, which match the Maximum and
            // Minimum just set. Example: -5 read before a switch to a type with MinValue 0 becomes
            // 0.
            if (lastValue > datatype.MaxValue)
            {
                numericUpDownInitValue.Value = datatype.MaxValue;
            }
            else if (lastValue < datatype.MinValue)
            {
                numericUpDownInitValue.Value = datatype.MinValue;
            }
            else
            {
                numericUpDownInitValue.Value = lastValue;
            }

        }

        /// <summary>
        /// The warning appears when both publish and subscribe are on without the /get /set suffix.
        /// It is only an ErrorProvider mark and does not block Apply.
        /// </summary>
        private void checkBoxMqttTopic_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to the publish, subscribe and suffix boxes, so the warning is rechecked
            // whenever any of the three changes. Example: publish and subscribe on with the suffix
            // off turns the warning on, and then ticking the suffix turns it off.
            if (checkBoxMqttSubscribe.Checked && checkBoxMqttPublish.Checked)
            {
                updateMqttTopicWarning(!checkBoxMqttGetSetSuffix.Checked);
            }
            else
            {
                updateMqttTopicWarning(false);
            }
        }

        /// <summary>
        /// Only the publish and subscribe boxes are marked. Passing null clears the mark in the
        /// same way as an empty string does.
        /// </summary>
        private void updateMqttTopicWarning(bool on)
        {
            if (on)
            {
                errorProviderValidate.SetError(checkBoxMqttPublish, Properties.Resources.WarningMqttTopic);
                errorProviderValidate.SetError(checkBoxMqttSubscribe, Properties.Resources.WarningMqttTopic);
            }
            else
            {
                errorProviderValidate.SetError(checkBoxMqttPublish, null);
                errorProviderValidate.SetError(checkBoxMqttSubscribe, null);
            }
        }


		/// <summary>
		/// The container holds errorProviderValidate, which was created with it, so disposing it
		/// also releases the error provider.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout and wires the handlers: button clicks, the data type selection, the
		/// label Leave, the three MQTT topic boxes and FormClosed. It sets the starting states the
		/// constructor relies on: the MQTT, retentivity and starting value controls are disabled,
		/// the starting value runs from -999999999 to 999999999 with 5 decimals, and the label,
		/// description and unit boxes accept at most 15, 16 and 7 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XVarsTagLocalForm));
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupBoxOptions = new System.Windows.Forms.GroupBox();
			this.checkBoxRetentivity = new System.Windows.Forms.CheckBox();
			this.checkBoxMqttGetSetSuffix = new System.Windows.Forms.CheckBox();
			this.checkBoxMqttMasterTopic = new System.Windows.Forms.CheckBox();
			this.checkBoxMqttApplicationNamespace = new System.Windows.Forms.CheckBox();
			this.checkBoxMqttSubscribe = new System.Windows.Forms.CheckBox();
			this.checkBoxMqttPublish = new System.Windows.Forms.CheckBox();
			this.checkBoxLogEnable = new System.Windows.Forms.CheckBox();
			this.numericUpDownInitValue = new System.Windows.Forms.NumericUpDown();
			this.checkBoxInitValue = new System.Windows.Forms.CheckBox();
			this.labelLogUnit = new System.Windows.Forms.Label();
			this.labelDecimalPlaces = new System.Windows.Forms.Label();
			this.numericUpDownDecimalPlaces = new System.Windows.Forms.NumericUpDown();
			this.textBoxUnit = new System.Windows.Forms.TextBox();
			this.checkBoxIgnoreSort = new System.Windows.Forms.CheckBox();
			this.checkBoxBitCommands = new System.Windows.Forms.CheckBox();
			this.labelDataType = new System.Windows.Forms.Label();
			this.comboBoxDataType = new System.Windows.Forms.ComboBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDeviceDescription = new System.Windows.Forms.Label();
			this.textBoxLabel = new System.Windows.Forms.TextBox();
			this.labelRegisterLabel = new System.Windows.Forms.Label();
			this.checkBoxEnable = new System.Windows.Forms.CheckBox();
			this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBoxOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
			this.buttonShowHelp.Location = new System.Drawing.Point(12, 353);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
			this.buttonShowHelp.TabIndex = 181;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(332, 353);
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
			this.buttonApply.Location = new System.Drawing.Point(226, 353);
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
			this.groupBoxOptions.Controls.Add(this.checkBoxRetentivity);
			this.groupBoxOptions.Controls.Add(this.checkBoxMqttGetSetSuffix);
			this.groupBoxOptions.Controls.Add(this.checkBoxMqttMasterTopic);
			this.groupBoxOptions.Controls.Add(this.checkBoxMqttApplicationNamespace);
			this.groupBoxOptions.Controls.Add(this.checkBoxMqttSubscribe);
			this.groupBoxOptions.Controls.Add(this.checkBoxMqttPublish);
			this.groupBoxOptions.Controls.Add(this.checkBoxLogEnable);
			this.groupBoxOptions.Controls.Add(this.numericUpDownInitValue);
			this.groupBoxOptions.Controls.Add(this.checkBoxInitValue);
			this.groupBoxOptions.Controls.Add(this.labelLogUnit);
			this.groupBoxOptions.Controls.Add(this.labelDecimalPlaces);
			this.groupBoxOptions.Controls.Add(this.numericUpDownDecimalPlaces);
			this.groupBoxOptions.Controls.Add(this.textBoxUnit);
			this.groupBoxOptions.Controls.Add(this.checkBoxIgnoreSort);
			this.groupBoxOptions.Controls.Add(this.checkBoxBitCommands);
			this.groupBoxOptions.Controls.Add(this.labelDataType);
			this.groupBoxOptions.Controls.Add(this.comboBoxDataType);
			this.groupBoxOptions.Controls.Add(this.textBoxDescription);
			this.groupBoxOptions.Controls.Add(this.labelDeviceDescription);
			this.groupBoxOptions.Controls.Add(this.textBoxLabel);
			this.groupBoxOptions.Controls.Add(this.labelRegisterLabel);
			this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
			this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
			this.groupBoxOptions.Name = "groupBoxOptions";
			this.groupBoxOptions.Size = new System.Drawing.Size(420, 334);
			this.groupBoxOptions.TabIndex = 189;
			this.groupBoxOptions.TabStop = false;
			this.groupBoxOptions.Text = "Local Variable";
			// 
			// checkBoxRetentivity
			// 
			this.checkBoxRetentivity.AutoSize = true;
			this.checkBoxRetentivity.Enabled = false;
			this.checkBoxRetentivity.Location = new System.Drawing.Point(38, 208);
			this.checkBoxRetentivity.Name = "checkBoxRetentivity";
			this.checkBoxRetentivity.Size = new System.Drawing.Size(112, 17);
			this.checkBoxRetentivity.TabIndex = 280;
			this.checkBoxRetentivity.Text = "Enable Retentivity";
			this.checkBoxRetentivity.UseVisualStyleBackColor = true;
			// 
			// checkBoxMqttGetSetSuffix
			// 
			this.checkBoxMqttGetSetSuffix.AutoSize = true;
			this.checkBoxMqttGetSetSuffix.Enabled = false;
			this.checkBoxMqttGetSetSuffix.Location = new System.Drawing.Point(268, 300);
			this.checkBoxMqttGetSetSuffix.Name = "checkBoxMqttGetSetSuffix";
			this.checkBoxMqttGetSetSuffix.Size = new System.Drawing.Size(97, 17);
			this.checkBoxMqttGetSetSuffix.TabIndex = 279;
			this.checkBoxMqttGetSetSuffix.Text = "Suffix /get /set";
			this.checkBoxMqttGetSetSuffix.UseVisualStyleBackColor = true;
			this.checkBoxMqttGetSetSuffix.CheckedChanged += new System.EventHandler(this.checkBoxMqttTopic_CheckedChanged);
			// 
			// checkBoxMqttMasterTopic
			// 
			this.checkBoxMqttMasterTopic.AutoSize = true;
			this.checkBoxMqttMasterTopic.Enabled = false;
			this.checkBoxMqttMasterTopic.Location = new System.Drawing.Point(157, 300);
			this.checkBoxMqttMasterTopic.Name = "checkBoxMqttMasterTopic";
			this.checkBoxMqttMasterTopic.Size = new System.Drawing.Size(88, 17);
			this.checkBoxMqttMasterTopic.TabIndex = 278;
			this.checkBoxMqttMasterTopic.Text = "Master Topic";
			this.checkBoxMqttMasterTopic.UseVisualStyleBackColor = true;
			// 
			// checkBoxMqttApplicationNamespace
			// 
			this.checkBoxMqttApplicationNamespace.AutoSize = true;
			this.checkBoxMqttApplicationNamespace.Enabled = false;
			this.checkBoxMqttApplicationNamespace.Location = new System.Drawing.Point(157, 277);
			this.checkBoxMqttApplicationNamespace.Name = "checkBoxMqttApplicationNamespace";
			this.checkBoxMqttApplicationNamespace.Size = new System.Drawing.Size(138, 17);
			this.checkBoxMqttApplicationNamespace.TabIndex = 277;
			this.checkBoxMqttApplicationNamespace.Text = "Application Namespace";
			this.checkBoxMqttApplicationNamespace.UseVisualStyleBackColor = true;
			// 
			// checkBoxMqttSubscribe
			// 
			this.checkBoxMqttSubscribe.AutoSize = true;
			this.checkBoxMqttSubscribe.Enabled = false;
			this.checkBoxMqttSubscribe.Location = new System.Drawing.Point(268, 254);
			this.checkBoxMqttSubscribe.Name = "checkBoxMqttSubscribe";
			this.checkBoxMqttSubscribe.Size = new System.Drawing.Size(70, 17);
			this.checkBoxMqttSubscribe.TabIndex = 276;
			this.checkBoxMqttSubscribe.Text = "Subscibe";
			this.checkBoxMqttSubscribe.UseVisualStyleBackColor = true;
			this.checkBoxMqttSubscribe.CheckedChanged += new System.EventHandler(this.checkBoxMqttTopic_CheckedChanged);
			// 
			// checkBoxMqttPublish
			// 
			this.checkBoxMqttPublish.AutoSize = true;
			this.checkBoxMqttPublish.Enabled = false;
			this.checkBoxMqttPublish.Location = new System.Drawing.Point(157, 254);
			this.checkBoxMqttPublish.Name = "checkBoxMqttPublish";
			this.checkBoxMqttPublish.Size = new System.Drawing.Size(60, 17);
			this.checkBoxMqttPublish.TabIndex = 275;
			this.checkBoxMqttPublish.Text = "Publish";
			this.checkBoxMqttPublish.UseVisualStyleBackColor = true;
			this.checkBoxMqttPublish.CheckedChanged += new System.EventHandler(this.checkBoxMqttTopic_CheckedChanged);
			// 
			// checkBoxLogEnable
			// 
			this.checkBoxLogEnable.AutoSize = true;
			this.checkBoxLogEnable.Location = new System.Drawing.Point(157, 231);
			this.checkBoxLogEnable.Name = "checkBoxLogEnable";
			this.checkBoxLogEnable.Size = new System.Drawing.Size(80, 17);
			this.checkBoxLogEnable.TabIndex = 271;
			this.checkBoxLogEnable.Text = "Log Enable";
			this.checkBoxLogEnable.UseVisualStyleBackColor = true;
			// 
			// numericUpDownInitValue
			// 
			this.numericUpDownInitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownInitValue.DecimalPlaces = 5;
			this.numericUpDownInitValue.Enabled = false;
			this.numericUpDownInitValue.Location = new System.Drawing.Point(157, 149);
			this.numericUpDownInitValue.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numericUpDownInitValue.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
			this.numericUpDownInitValue.Name = "numericUpDownInitValue";
			this.numericUpDownInitValue.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownInitValue.TabIndex = 270;
			this.numericUpDownInitValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// checkBoxInitValue
			// 
			this.checkBoxInitValue.AutoSize = true;
			this.checkBoxInitValue.Location = new System.Drawing.Point(38, 152);
			this.checkBoxInitValue.Name = "checkBoxInitValue";
			this.checkBoxInitValue.Size = new System.Drawing.Size(92, 17);
			this.checkBoxInitValue.TabIndex = 269;
			this.checkBoxInitValue.Text = "Starting Value";
			this.checkBoxInitValue.UseVisualStyleBackColor = true;
			this.checkBoxInitValue.CheckedChanged += new System.EventHandler(this.checkBoxInitValue_CheckedChanged);
			// 
			// labelLogUnit
			// 
			this.labelLogUnit.AutoSize = true;
			this.labelLogUnit.Location = new System.Drawing.Point(35, 179);
			this.labelLogUnit.Name = "labelLogUnit";
			this.labelLogUnit.Size = new System.Drawing.Size(61, 13);
			this.labelLogUnit.TabIndex = 268;
			this.labelLogUnit.Text = "Value Units";
			// 
			// labelDecimalPlaces
			// 
			this.labelDecimalPlaces.AutoSize = true;
			this.labelDecimalPlaces.Enabled = false;
			this.labelDecimalPlaces.Location = new System.Drawing.Point(257, 179);
			this.labelDecimalPlaces.Name = "labelDecimalPlaces";
			this.labelDecimalPlaces.Size = new System.Drawing.Size(80, 13);
			this.labelDecimalPlaces.TabIndex = 266;
			this.labelDecimalPlaces.Text = "Decimal Places";
			// 
			// numericUpDownDecimalPlaces
			// 
			this.numericUpDownDecimalPlaces.Enabled = false;
			this.numericUpDownDecimalPlaces.Location = new System.Drawing.Point(342, 177);
			this.numericUpDownDecimalPlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDownDecimalPlaces.Name = "numericUpDownDecimalPlaces";
			this.numericUpDownDecimalPlaces.Size = new System.Drawing.Size(33, 20);
			this.numericUpDownDecimalPlaces.TabIndex = 267;
			this.numericUpDownDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxUnit
			// 
			this.textBoxUnit.Location = new System.Drawing.Point(157, 176);
			this.textBoxUnit.MaxLength = 7;
			this.textBoxUnit.Name = "textBoxUnit";
			this.textBoxUnit.Size = new System.Drawing.Size(94, 20);
			this.textBoxUnit.TabIndex = 265;
			// 
			// checkBoxIgnoreSort
			// 
			this.checkBoxIgnoreSort.Location = new System.Drawing.Point(268, 231);
			this.checkBoxIgnoreSort.Name = "checkBoxIgnoreSort";
			this.checkBoxIgnoreSort.Size = new System.Drawing.Size(149, 17);
			this.checkBoxIgnoreSort.TabIndex = 259;
			this.checkBoxIgnoreSort.Text = "Ignore Sort";
			this.checkBoxIgnoreSort.UseVisualStyleBackColor = true;
			// 
			// checkBoxBitCommands
			// 
			this.checkBoxBitCommands.AutoSize = true;
			this.checkBoxBitCommands.Location = new System.Drawing.Point(157, 208);
			this.checkBoxBitCommands.Name = "checkBoxBitCommands";
			this.checkBoxBitCommands.Size = new System.Drawing.Size(203, 17);
			this.checkBoxBitCommands.TabIndex = 257;
			this.checkBoxBitCommands.Text = "Add Bit Functions To Fast Commands";
			this.checkBoxBitCommands.UseVisualStyleBackColor = true;
			// 
			// labelDataType
			// 
			this.labelDataType.AutoSize = true;
			this.labelDataType.Location = new System.Drawing.Point(35, 115);
			this.labelDataType.Name = "labelDataType";
			this.labelDataType.Size = new System.Drawing.Size(57, 13);
			this.labelDataType.TabIndex = 214;
			this.labelDataType.Text = "Data Type";
			// 
			// comboBoxDataType
			// 
			this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDataType.FormattingEnabled = true;
			this.comboBoxDataType.Location = new System.Drawing.Point(157, 112);
			this.comboBoxDataType.Name = "comboBoxDataType";
			this.comboBoxDataType.Size = new System.Drawing.Size(218, 21);
			this.comboBoxDataType.TabIndex = 213;
			this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(157, 86);
			this.textBoxDescription.MaxLength = 16;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(218, 20);
			this.textBoxDescription.TabIndex = 208;
			// 
			// labelDeviceDescription
			// 
			this.labelDeviceDescription.AutoSize = true;
			this.labelDeviceDescription.Location = new System.Drawing.Point(35, 89);
			this.labelDeviceDescription.Name = "labelDeviceDescription";
			this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
			this.labelDeviceDescription.TabIndex = 207;
			this.labelDeviceDescription.Text = "Description";
			// 
			// textBoxLabel
			// 
			this.textBoxLabel.Location = new System.Drawing.Point(157, 60);
			this.textBoxLabel.MaxLength = 15;
			this.textBoxLabel.Name = "textBoxLabel";
			this.textBoxLabel.Size = new System.Drawing.Size(218, 20);
			this.textBoxLabel.TabIndex = 206;
			this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
			// 
			// labelRegisterLabel
			// 
			this.labelRegisterLabel.AutoSize = true;
			this.labelRegisterLabel.Location = new System.Drawing.Point(35, 63);
			this.labelRegisterLabel.Name = "labelRegisterLabel";
			this.labelRegisterLabel.Size = new System.Drawing.Size(33, 13);
			this.labelRegisterLabel.TabIndex = 205;
			this.labelRegisterLabel.Text = "Label";
			// 
			// checkBoxEnable
			// 
			this.checkBoxEnable.AutoSize = true;
			this.checkBoxEnable.Checked = true;
			this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEnable.Location = new System.Drawing.Point(16, 26);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(100, 17);
			this.checkBoxEnable.TabIndex = 202;
			this.checkBoxEnable.Text = "Enable Variable";
			this.checkBoxEnable.UseVisualStyleBackColor = true;
			this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
			// 
			// errorProviderValidate
			// 
			this.errorProviderValidate.ContainerControl = this;
			// 
			// XVarsTagLocalForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 388);
			this.Controls.Add(this.groupBoxOptions);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonShowHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "XVarsTagLocalForm";
			this.Text = "Extended Local Variable";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusModbusRegisterForm_FormClosed);
			this.groupBoxOptions.ResumeLayout(false);
			this.groupBoxOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
			this.ResumeLayout(false);
		}

        /// <summary>
        /// Set by the constructor and set back to null by Cancel and FormClosed. No handler checks
        /// it for null, so nothing may use it after the form closes.
        /// </summary>
        private ProjectDocument _document = null;
        private XVarTag _tag;

        private bool _ignoreTagTypeChange = false,
                    _ignoreRegisterTableChange = false,
                    _ignoreDataTypeChange = false,
                    _ignoreMasterControlChange = false;
        private int _lastMasterControlIndex = -1;

    }
}
