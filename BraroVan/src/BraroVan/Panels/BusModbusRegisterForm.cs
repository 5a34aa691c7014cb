/*
 * Edits one Modbus bus-master tag in a dialog. The constructor copies the tag's register, data
 * type, access table, control action, filter, byte order, poll time and unit into the controls,
 * change handlers keep dependent controls consistent while the user edits, and Apply validates
 * everything before writing the values back into the same tag object. The address drives the
 * access table, a chosen register fills in label, address and type defaults, and the data type
 * together with the control action decides whether an input filter or fast commands are offered.
 * The handlers share _tag, _project, one-shot ignore flags and last-index guards, and they also
 * fire during loading, so the order of assignments in the constructor decides the final state.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.Properties;



using BraroVan.DratefenDeviceModel;
using BraroVan.ProjectModel.BusMaster;
using BraroVan.ProjectModel.Points;

#endregion

namespace BraroVan.Panels {
    /// <summary>
    /// Handlers that read _tag or _project assume the form is still open, because both cancel and
    /// close set these references to null.
    /// </summary>
    public class BusModbusRegisterForm : System.Windows.Forms.Form {

        #region Form Controls Variables

        private IContainer components;
        private Button buttonShowHelp;
        private Button buttonCancel;
        private Button buttonApply;
        private GroupBox groupBoxOptions;
        /// <summary>
        /// Register picker filled by the tag's host. Index 0 is treated as the custom entry
        /// throughout this form.
        /// </summary>
        private ComboBox comboBoxTagType;
        private ErrorProvider errorProviderValidate;
        private Label labelTagType;
        private Label labelSampleTimeUnit;
        private CheckBox checkBoxEnable;
        private Label labelSampleTime;
        private NumericUpDown numericUpDownSampleTime;
        private TextBox textBoxDescription;
        private Label labelDeviceDescription;
        private Label labelAddress;
        private NumericUpDown numericUpDownAddress;

        #endregion
        private Label labelDataType;
        private ComboBox comboBoxDataType;
        private Label labelRegisterTable;
        /// <summary>
        /// validateForm reads the position of the selected item, not the item itself: 0–1 versus 2
        /// and above for the type check, and 1 or 3 for the control-action check.
        /// </summary>
        private ComboBox comboBoxRegisterTable;
        private Label labelMasterControl;
        private ComboBox comboBoxMasterControl;
        /// <summary>
        /// This box maps straight to IsMSWfirst, while checkBoxLSBfirst holds the inverse of
        /// IsMSBfirst.
        /// </summary>
        private CheckBox checkBoxMSWfirst;
        private CheckBox checkBoxLSBfirst;

        private ProjectManager _project;
        /// <summary>
        /// The tag is edited in place. Apply writes each field directly into it, and the form keeps
        /// no copy of the old values apart from the undo step recorded through DoCommand.
        /// </summary>
        private BusMasterTag _tag;
        private Label labelDecimalPlaces;
        private NumericUpDown numericUpDownDecimalPlaces;
        private TextBox textBoxUnit;
        private TextBox textBoxLabel;
        private Label labelRegisterLabel;
        private Label labelLogUnit;
        /// <summary>
        /// Set just before the constructor selects a register, so that the register handler skips
        /// filling in defaults one time; that handler then clears it.
        /// </summary>
        private bool _ignoreTagTypeChange = false;
        private bool _ignoreRegisterTableChange = false;
        private bool _ignoreDataTypeChange = false;
        private bool _ignoreMasterControlChange = false;
        private Label label1;
        /// <summary>
        /// Filled per data type by the bus manager, and emptied whenever the type or control action
        /// rules out a filter.
        /// </summary>
        private ComboBox comboBoxFilter;
        private Button buttonEditFilter;
        private Label labelPduAddress;
        private CheckBox checkBoxFastCommand;

        /// <summary>
        /// components owns the error provider. The controls are children of the form and are
        /// disposed through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every change handler is wired here, so each one can already fire when
        /// the constructor assigns values after this call.
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BraroVan.Panels.BusModbusRegisterForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.labelPduAddress = new System.Windows.Forms.Label();
            this.buttonEditFilter = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxFilter = new System.Windows.Forms.ComboBox();
            this.labelLogUnit = new System.Windows.Forms.Label();
            this.labelDecimalPlaces = new System.Windows.Forms.Label();
            this.numericUpDownDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.checkBoxMSWfirst = new System.Windows.Forms.CheckBox();
            this.checkBoxLSBfirst = new System.Windows.Forms.CheckBox();
            this.labelMasterControl = new System.Windows.Forms.Label();
            this.comboBoxMasterControl = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelRegisterTable = new System.Windows.Forms.Label();
            this.comboBoxRegisterTable = new System.Windows.Forms.ComboBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.numericUpDownAddress = new System.Windows.Forms.NumericUpDown();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDeviceDescription = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelSampleTime = new System.Windows.Forms.Label();
            this.labelRegisterLabel = new System.Windows.Forms.Label();
            this.numericUpDownSampleTime = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelSampleTimeUnit = new System.Windows.Forms.Label();
            this.labelTagType = new System.Windows.Forms.Label();
            this.comboBoxTagType = new System.Windows.Forms.ComboBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.checkBoxFastCommand = new System.Windows.Forms.CheckBox();
            this.groupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSampleTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 460);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(332, 460);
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
            this.buttonApply.Location = new System.Drawing.Point(226, 460);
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
            this.groupBoxOptions.Controls.Add(this.checkBoxFastCommand);
            this.groupBoxOptions.Controls.Add(this.labelPduAddress);
            this.groupBoxOptions.Controls.Add(this.buttonEditFilter);
            this.groupBoxOptions.Controls.Add(this.label1);
            this.groupBoxOptions.Controls.Add(this.comboBoxFilter);
            this.groupBoxOptions.Controls.Add(this.labelLogUnit);
            this.groupBoxOptions.Controls.Add(this.labelDecimalPlaces);
            this.groupBoxOptions.Controls.Add(this.numericUpDownDecimalPlaces);
            this.groupBoxOptions.Controls.Add(this.textBoxUnit);
            this.groupBoxOptions.Controls.Add(this.checkBoxMSWfirst);
            this.groupBoxOptions.Controls.Add(this.checkBoxLSBfirst);
            this.groupBoxOptions.Controls.Add(this.labelMasterControl);
            this.groupBoxOptions.Controls.Add(this.comboBoxMasterControl);
            this.groupBoxOptions.Controls.Add(this.labelDataType);
            this.groupBoxOptions.Controls.Add(this.comboBoxDataType);
            this.groupBoxOptions.Controls.Add(this.labelRegisterTable);
            this.groupBoxOptions.Controls.Add(this.comboBoxRegisterTable);
            this.groupBoxOptions.Controls.Add(this.labelAddress);
            this.groupBoxOptions.Controls.Add(this.numericUpDownAddress);
            this.groupBoxOptions.Controls.Add(this.textBoxDescription);
            this.groupBoxOptions.Controls.Add(this.labelDeviceDescription);
            this.groupBoxOptions.Controls.Add(this.textBoxLabel);
            this.groupBoxOptions.Controls.Add(this.labelSampleTime);
            this.groupBoxOptions.Controls.Add(this.labelRegisterLabel);
            this.groupBoxOptions.Controls.Add(this.numericUpDownSampleTime);
            this.groupBoxOptions.Controls.Add(this.checkBoxEnable);
            this.groupBoxOptions.Controls.Add(this.labelSampleTimeUnit);
            this.groupBoxOptions.Controls.Add(this.labelTagType);
            this.groupBoxOptions.Controls.Add(this.comboBoxTagType);
            this.groupBoxOptions.Location = new System.Drawing.Point(12, 13);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(420, 441);
            this.groupBoxOptions.TabIndex = 189;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Modbus Register";
            // 
            // labelPduAddress
            // 
            this.labelPduAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPduAddress.Location = new System.Drawing.Point(320, 174);
            this.labelPduAddress.Name = "labelPduAddress";
            this.labelPduAddress.Size = new System.Drawing.Size(52, 20);
            this.labelPduAddress.TabIndex = 254;
            this.labelPduAddress.Text = "---";
            this.labelPduAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonEditFilter
            // 
            this.buttonEditFilter.Enabled = false;
            this.buttonEditFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditFilter.Image = global::BraroVan.Properties.Resources.ButtonShortcut;
            this.buttonEditFilter.Location = new System.Drawing.Point(381, 372);
            this.buttonEditFilter.Name = "buttonEditFilter";
            this.buttonEditFilter.Size = new System.Drawing.Size(22, 22);
            this.buttonEditFilter.TabIndex = 253;
            this.buttonEditFilter.UseVisualStyleBackColor = true;
            this.buttonEditFilter.Click += new System.EventHandler(this.buttonEditFilter_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 375);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 224;
            this.label1.Text = "Apply Filter";
            // 
            // comboBoxFilter
            // 
            this.comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter.Enabled = false;
            this.comboBoxFilter.FormattingEnabled = true;
            this.comboBoxFilter.Location = new System.Drawing.Point(157, 372);
            this.comboBoxFilter.Name = "comboBoxFilter";
            this.comboBoxFilter.Size = new System.Drawing.Size(218, 21);
            this.comboBoxFilter.TabIndex = 223;
            this.comboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter_SelectedIndexChanged);
            // 
            // labelLogUnit
            // 
            this.labelLogUnit.AutoSize = true;
            this.labelLogUnit.Location = new System.Drawing.Point(35, 291);
            this.labelLogUnit.Name = "labelLogUnit";
            this.labelLogUnit.Size = new System.Drawing.Size(52, 13);
            this.labelLogUnit.TabIndex = 222;
            this.labelLogUnit.Text = "Log Units";
            // 
            // labelDecimalPlaces
            // 
            this.labelDecimalPlaces.AutoSize = true;
            this.labelDecimalPlaces.Enabled = false;
            this.labelDecimalPlaces.Location = new System.Drawing.Point(257, 291);
            this.labelDecimalPlaces.Name = "labelDecimalPlaces";
            this.labelDecimalPlaces.Size = new System.Drawing.Size(80, 13);
            this.labelDecimalPlaces.TabIndex = 220;
            this.labelDecimalPlaces.Text = "Decimal Places";
            // 
            // numericUpDownDecimalPlaces
            // 
            this.numericUpDownDecimalPlaces.Enabled = false;
            this.numericUpDownDecimalPlaces.Location = new System.Drawing.Point(342, 289);
            this.numericUpDownDecimalPlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownDecimalPlaces.Name = "numericUpDownDecimalPlaces";
            this.numericUpDownDecimalPlaces.Size = new System.Drawing.Size(33, 20);
            this.numericUpDownDecimalPlaces.TabIndex = 221;
            this.numericUpDownDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.Location = new System.Drawing.Point(157, 288);
            this.textBoxUnit.MaxLength = 7;
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new System.Drawing.Size(94, 20);
            this.textBoxUnit.TabIndex = 219;
            // 
            // checkBoxMSWfirst
            // 
            this.checkBoxMSWfirst.AutoSize = true;
            this.checkBoxMSWfirst.Location = new System.Drawing.Point(157, 238);
            this.checkBoxMSWfirst.Name = "checkBoxMSWfirst";
            this.checkBoxMSWfirst.Size = new System.Drawing.Size(160, 17);
            this.checkBoxMSWfirst.TabIndex = 218;
            this.checkBoxMSWfirst.Text = "Most Significative Word First";
            this.checkBoxMSWfirst.UseVisualStyleBackColor = true;
            // 
            // checkBoxLSBfirst
            // 
            this.checkBoxLSBfirst.AutoSize = true;
            this.checkBoxLSBfirst.Location = new System.Drawing.Point(157, 259);
            this.checkBoxLSBfirst.Name = "checkBoxLSBfirst";
            this.checkBoxLSBfirst.Size = new System.Drawing.Size(165, 17);
            this.checkBoxLSBfirst.TabIndex = 217;
            this.checkBoxLSBfirst.Text = "Swap Modbus Register Bytes";
            this.checkBoxLSBfirst.UseVisualStyleBackColor = true;
            // 
            // labelMasterControl
            // 
            this.labelMasterControl.AutoSize = true;
            this.labelMasterControl.Location = new System.Drawing.Point(35, 348);
            this.labelMasterControl.Name = "labelMasterControl";
            this.labelMasterControl.Size = new System.Drawing.Size(73, 13);
            this.labelMasterControl.TabIndex = 216;
            this.labelMasterControl.Text = "Control Action";
            // 
            // comboBoxMasterControl
            // 
            this.comboBoxMasterControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMasterControl.FormattingEnabled = true;
            this.comboBoxMasterControl.Location = new System.Drawing.Point(157, 345);
            this.comboBoxMasterControl.Name = "comboBoxMasterControl";
            this.comboBoxMasterControl.Size = new System.Drawing.Size(218, 21);
            this.comboBoxMasterControl.TabIndex = 215;
            this.comboBoxMasterControl.SelectedIndexChanged += new System.EventHandler(this.comboBoxMasterControl_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(35, 212);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(57, 13);
            this.labelDataType.TabIndex = 214;
            this.labelDataType.Text = "Data Type";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new System.Drawing.Point(157, 209);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(218, 21);
            this.comboBoxDataType.TabIndex = 213;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // labelRegisterTable
            // 
            this.labelRegisterTable.AutoSize = true;
            this.labelRegisterTable.Location = new System.Drawing.Point(35, 142);
            this.labelRegisterTable.Name = "labelRegisterTable";
            this.labelRegisterTable.Size = new System.Drawing.Size(83, 13);
            this.labelRegisterTable.TabIndex = 212;
            this.labelRegisterTable.Text = "Modbus Access";
            // 
            // comboBoxRegisterTable
            // 
            this.comboBoxRegisterTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegisterTable.FormattingEnabled = true;
            this.comboBoxRegisterTable.Location = new System.Drawing.Point(157, 139);
            this.comboBoxRegisterTable.Name = "comboBoxRegisterTable";
            this.comboBoxRegisterTable.Size = new System.Drawing.Size(218, 21);
            this.comboBoxRegisterTable.TabIndex = 211;
            this.comboBoxRegisterTable.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegisterTable_SelectedIndexChanged);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(35, 176);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(87, 13);
            this.labelAddress.TabIndex = 210;
            this.labelAddress.Text = "Register Address";
            // 
            // numericUpDownAddress
            // 
            this.numericUpDownAddress.Location = new System.Drawing.Point(220, 174);
            this.numericUpDownAddress.Maximum = new decimal(new int[] {
            105536,
            0,
            0,
            0});
            this.numericUpDownAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAddress.Name = "numericUpDownAddress";
            this.numericUpDownAddress.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownAddress.TabIndex = 209;
            this.numericUpDownAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAddress.ValueChanged += new System.EventHandler(this.numericUpDownAddress_ValueChanged);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(157, 113);
            this.textBoxDescription.MaxLength = 16;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(218, 20);
            this.textBoxDescription.TabIndex = 208;
            // 
            // labelDeviceDescription
            // 
            this.labelDeviceDescription.AutoSize = true;
            this.labelDeviceDescription.Location = new System.Drawing.Point(35, 116);
            this.labelDeviceDescription.Name = "labelDeviceDescription";
            this.labelDeviceDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDeviceDescription.TabIndex = 207;
            this.labelDeviceDescription.Text = "Description";
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.Location = new System.Drawing.Point(157, 87);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(218, 20);
            this.textBoxLabel.TabIndex = 206;
            // 
            // labelSampleTime
            // 
            this.labelSampleTime.AutoSize = true;
            this.labelSampleTime.Location = new System.Drawing.Point(35, 406);
            this.labelSampleTime.Name = "labelSampleTime";
            this.labelSampleTime.Size = new System.Drawing.Size(50, 13);
            this.labelSampleTime.TabIndex = 204;
            this.labelSampleTime.Text = "Poll Time";
            // 
            // labelRegisterLabel
            // 
            this.labelRegisterLabel.AutoSize = true;
            this.labelRegisterLabel.Location = new System.Drawing.Point(35, 90);
            this.labelRegisterLabel.Name = "labelRegisterLabel";
            this.labelRegisterLabel.Size = new System.Drawing.Size(33, 13);
            this.labelRegisterLabel.TabIndex = 205;
            this.labelRegisterLabel.Text = "Label";
            // 
            // numericUpDownSampleTime
            // 
            this.numericUpDownSampleTime.DecimalPlaces = 1;
            this.numericUpDownSampleTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSampleTime.Location = new System.Drawing.Point(220, 404);
            this.numericUpDownSampleTime.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownSampleTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSampleTime.Name = "numericUpDownSampleTime";
            this.numericUpDownSampleTime.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownSampleTime.TabIndex = 203;
            this.numericUpDownSampleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSampleTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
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
            // labelSampleTimeUnit
            // 
            this.labelSampleTimeUnit.AutoSize = true;
            this.labelSampleTimeUnit.Location = new System.Drawing.Point(326, 406);
            this.labelSampleTimeUnit.Name = "labelSampleTimeUnit";
            this.labelSampleTimeUnit.Size = new System.Drawing.Size(49, 13);
            this.labelSampleTimeUnit.TabIndex = 199;
            this.labelSampleTimeUnit.Text = "Seconds";
            // 
            // labelTagType
            // 
            this.labelTagType.AutoSize = true;
            this.labelTagType.Location = new System.Drawing.Point(35, 63);
            this.labelTagType.Name = "labelTagType";
            this.labelTagType.Size = new System.Drawing.Size(46, 13);
            this.labelTagType.TabIndex = 191;
            this.labelTagType.Text = "Register";
            // 
            // comboBoxTagType
            // 
            this.comboBoxTagType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTagType.FormattingEnabled = true;
            this.comboBoxTagType.Location = new System.Drawing.Point(157, 60);
            this.comboBoxTagType.Name = "comboBoxTagType";
            this.comboBoxTagType.Size = new System.Drawing.Size(218, 21);
            this.comboBoxTagType.TabIndex = 189;
            this.comboBoxTagType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // checkBoxFastCommand
            // 
            this.checkBoxFastCommand.AutoSize = true;
            this.checkBoxFastCommand.Location = new System.Drawing.Point(157, 322);
            this.checkBoxFastCommand.Name = "checkBoxFastCommand";
            this.checkBoxFastCommand.Size = new System.Drawing.Size(132, 17);
            this.checkBoxFastCommand.TabIndex = 255;
            this.checkBoxFastCommand.Text = "Enable Fast Command";
            this.checkBoxFastCommand.UseVisualStyleBackColor = true;
            // 
            // BusModbusRegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 495);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BusModbusRegisterForm";
            this.Text = "Modbus Register";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BusModbusRegisterForm_FormClosed);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSampleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);

        }   
        
        #region Form Constructors

        /// <summary>
        /// Starts at -1, so the first event with a real selection always passes the duplicate
        /// guard, while an event reporting index -1 is skipped until a real index has been seen.
        /// </summary>
        private int _lastDataTypeIndex = -1;
        /// <summary>
        /// Same guard for the control-action combo, with the same -1 starting behaviour.
        /// </summary>
        private int _lastMasterControlIndex = -1;

        /// <summary>
        /// project must be non-null because IsEasyProject is read unconditionally at the end. tag
        /// may be null or lack a variable; the controls then keep their designer defaults.
        /// </summary>
        public BusModbusRegisterForm(ProjectManager project, BusMasterTag tag) {
            // 
            // Form Object
            // 
            InitializeComponent();

            // Stored before any control is set, because the handlers raised by the assignments
            // below dereference _tag.
            _project = project;
            _tag = tag;

            // Apply stays disabled until an existing tag is loaded or the user picks a register.
            buttonApply.Enabled = false;

            // Controls are filled only when the tag has a variable. Without one, the combo boxes
            // stay empty and Apply stays disabled.
            if( _tag != null && _tag.VariableReference != null ) //editing
            {
                // A tag that has a label and has been applied before is loaded as an edit: the
                // title shows its label and Apply is usable at once.
                if( (_tag.Label != null) && !_tag.IsNew ) {
                    this.Text = _tag.Label;
                    buttonApply.Enabled = true;
                } else {
                    // A new or unlabelled tag gets a generic title, and Apply waits until the
                    // register handler enables it.
                    this.Text = Resources.NewConfiguration;

                    // A new tag cannot be cancelled, so it always leaves the dialog through Apply.
                    buttonCancel.Enabled = false;
                }

                // All four combos are filled before any selection is made, since the SelectedItem
                // assignments below can only match items already in the lists.
                _tag.Host.PopulateRegisterTypeCombo(this.comboBoxTagType);
                _project.PointModel.PopulateDataTypeCombo(this.comboBoxDataType);
                ModbusHelper.PopulateModbusRegisterTableCombo(this.comboBoxRegisterTable);
                ModbusHelper.PopulateModbusControlModeCombo(this.comboBoxMasterControl);

                // Label and description are loaded before the register is selected, so the ignore
                // flag decides whether the register's defaults overwrite them.
                textBoxLabel.Text = _tag.Label;
                textBoxDescription.Text = _tag.Description;

                checkBoxEnable.Checked = _tag.IsEnabled;

                // Setting the register combo raises its change handler, which would otherwise
                // overwrite label, description and address with register defaults. The ignore flag
                // makes that handler skip its update once. The custom-host branch sets no flag, so
                // defaults are filled in there.
                if( _tag.RegisterReference == null ) {
                    // Index 0 is the custom entry. With the flag set, the stored label and
                    // description survive the selection.
                    if( _tag.IsCustom ) {
                        this._ignoreTagTypeChange = true;
                        this.comboBoxTagType.SelectedIndex = 0;
                    } else if( _tag.Host.IsCustom ) {
                        // No flag is set here, so the handler runs fully: it enables Apply and
                        // replaces the label with "CUSTOM" and the description with "New Custom
                        // Register".
                        this.comboBoxTagType.SelectedIndex = 0;
                    } else {
                        // Tags on hosts without a custom entry start with no register preselected.
                        this.comboBoxTagType.SelectedIndex = -1;
                    }
                } else {
                    this._ignoreTagTypeChange = true;
                    this.comboBoxTagType.SelectedItem = _tag.RegisterReference;
                }

                if( _tag.VariableReference.DataType != null ) {
                    // Raises the data-type handler while no control action is selected yet. That
                    // handler disables fast commands and, for scalar types, enables and fills the
                    // filter combo.
                    this.comboBoxDataType.SelectedItem = _tag.VariableReference.DataType;
                    // The filter list is filled for the stored type here so that SelectedFilter
                    // below has items it can match.
                    _tag.Host.BusChannel.Manager.PopulateFilterCombo(comboBoxFilter, _tag.VariableReference.DataType);
                }

                // Raises the control-action handler once the data type is set. A non-zero action
                // clears the filter items and offers fast commands, while action 0 does the
                // reverse.
                comboBoxMasterControl.SelectedItem = _tag.SelectedMasterControl;
                comboBoxRegisterTable.SelectedItem = _tag.SelectedTable;
                // This only matches while the filter combo still holds items. After a non-zero
                // control action has just emptied it, no filter ends up selected.
                comboBoxFilter.SelectedItem = _tag.SelectedFilter;

                // Zero or negative stored values keep the designer defaults. This matters because
                // assigning a value below the control's minimum would throw.
                if( _tag.SelectedAddress > 0 ) {
                    // Raises the address handler, which reselects the table from the address. If
                    // the stored table disagrees with the address, it is replaced here. Values
                    // above the control's maximum would also throw.
                    this.numericUpDownAddress.Value = _tag.SelectedAddress;
                }

                // The designer range is 0.1 to 6000.0 seconds in steps of 0.1, so a stored time
                // must lie inside it.
                if( _tag.SelectedSampleTime > 0 ) {
                    this.numericUpDownSampleTime.Value = _tag.SelectedSampleTime;
                }

                // The checkbox stores the inverse of IsMSBfirst. It is inverted back when applied.
                checkBoxLSBfirst.Checked = !_tag.IsMSBfirst;
                checkBoxMSWfirst.Checked = _tag.IsMSWfirst;
                checkBoxFastCommand.Checked = _tag.IsFastCommandEnabled;

                // A null unit shows as an empty box. Apply turns an empty box back into null, so
                // the value round-trips.
                textBoxUnit.Text = _tag.VariableReference.ValueUnit;

                // Computed once more after address and table are final, because if neither differs
                // from its default, no change event refreshed the label.
                updatePduAddress();

            }


            // These controls are disabled after loading, so in easy projects the values already on
            // the tag are still applied unchanged.
            if(project.IsEasyProject) {
                checkBoxFastCommand.Enabled = false;
                comboBoxMasterControl.Enabled = false;
            }
        }

        #endregion

        #region Public Member Functions

        /// <summary>
        /// Called back when a filter is edited elsewhere. It refills the combo for the current data
        /// type and reselects the given filter. Nothing happens when no data type is selected.
        /// </summary>
        public void UpdateSelectedFilter(BusMasterInputFilter filter) {
            if(comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null) {
                PointDataType datatyp = (PointDataType)comboBoxDataType.SelectedItem;

                _tag.Host.BusChannel.Manager.PopulateFilterCombo(comboBoxFilter, datatyp);

                // Refilling the combo drops the previous selection, so the filter is reselected by
                // reference afterwards.
                comboBoxFilter.SelectedItem = filter;
            }
        }

        #endregion

        #region Form Control Events

        /// <summary>
        /// Clearing the references means no handler can change the tag after cancel.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e) {
            _project = null;
            _tag = null;

            // Close also raises FormClosed, which clears the same two fields.
            this.Close();
        }

        private void buttonApply_Click(object sender, System.EventArgs e) {
            // The label must be non-empty in addition to passing validation. When this check
            // fails, the dialog stays open and shows no error marker for it.
            if( validateForm() && textBoxLabel.Text != null && textBoxLabel.Text != string.Empty ) {
                // Set as soon as validation passes. No exit below skips Close, so any successful
                // Apply marks the project modified.
                _project.IsModified = true;

                // Records the undo step before any tag field changes. It uses the tag's old label,
                // not the one being applied.
                _project.DoCommand(Resources.EditConfiguration + " " + _tag.Label);

                _tag.IsEnabled = checkBoxEnable.Checked;

                // Stored as the control's decimal value, which the designer limits to between 1
                // and 105536.
                _tag.SelectedAddress = numericUpDownAddress.Value;
                // Validation has already required IsSafeXMLString for the label. SafeXMLString is
                // still applied before storing.
                _tag.Label = DataHelper.SafeXMLString(textBoxLabel.Text);

                // An empty description leaves the tag's previous description in place, unlike the
                // unit, which is reset to null.
                if( textBoxDescription.Text != null && textBoxDescription.Text != string.Empty ) {
                    _tag.Description = DataHelper.SafeXMLString(textBoxDescription.Text);
                }

                if( _tag.VariableReference != null ) {
                    // Validation required a selected data type, so this cast always gets an item.
                    _tag.VariableReference.DataType = (PointDataType)comboBoxDataType.SelectedItem;

                    if( textBoxUnit.Text != null && textBoxUnit.Text != string.Empty ) {
                        _tag.VariableReference.ValueUnit = textBoxUnit.Text;
                    } else {
                        _tag.VariableReference.ValueUnit = null;
                    }
                }

                // Index 0 of the register combo is the custom entry. Choosing it marks the tag
                // custom but leaves any earlier RegisterReference in place.
                if( comboBoxTagType.SelectedIndex > 0 ) {
                    _tag.RegisterReference = (DratefenDeviceRegister)comboBoxTagType.SelectedItem;
                } else {
                    _tag.IsCustom = true;
                }

                // Index 0 of the filter combo counts as "no filter", the same as no selection. The
                // tag must stay registered with at most one filter. Switching filters removes it
                // from the old one before adding it to the new one. Keeping the same filter only
                // refreshes it.
                if( comboBoxDataType.SelectedIndex != -1 && comboBoxFilter.SelectedIndex > 0 ) {
                    if( _tag.SelectedFilter != null ) {
                        if( _tag.SelectedFilter == (BusMasterInputFilter)comboBoxFilter.SelectedItem ) {
                            _tag.SelectedFilter.UpdateTags();
                        } else {
                            _tag.SelectedFilter.RemoveTag(_tag);

                            BusMasterInputFilter filter = (BusMasterInputFilter) comboBoxFilter.SelectedItem;
                            filter.AddTag(_tag);
                        }
                    } else {
                        BusMasterInputFilter filter = (BusMasterInputFilter) comboBoxFilter.SelectedItem;
                        filter.AddTag(_tag);
                    }

                } else if( _tag.SelectedFilter != null ) {
                    _tag.SelectedFilter.RemoveTag(_tag);
                }

                // This is the only place IsNew is cleared. A tag stays new, and keeps Cancel
                // disabled on reopening, until it has been applied once.
                _tag.IsNew = false;

                // Validation required both a control action and a table, so both casts read
                // selected items.
                _tag.SelectedMasterControl = (ModbusControlMode)comboBoxMasterControl.SelectedItem;
                _tag.SelectedTable = (ModbusRegisterTable)comboBoxRegisterTable.SelectedItem;
                _tag.SelectedSampleTime = numericUpDownSampleTime.Value;

                _tag.IsMSBfirst = !checkBoxLSBfirst.Checked;
                _tag.IsMSWfirst = checkBoxMSWfirst.Checked;

                // Commands are marked in pairs, two per data bit: indices 2i and 2i+1 follow bit
                // i. For example, a 16-bit type marks commands 0 to 31 and clears commands 32 to
                // 63. Commands past index 63 are never touched here. The bounds checks let the
                // command list be shorter than 64.
                if(checkBoxFastCommand.Checked && _tag.VariableReference != null) {
                    _tag.IsFastCommandEnabled = true;
                    // The bit count is the cutoff. For a 32-bit type every pair passes, so all 64
                    // slots are marked; for an 8-bit type only commands 0 to 15 are marked.
                    int maxbit = _tag.VariableReference.DataType.GetBits();
                    int index = 0;

                    for(int i = 0; i < 32; i++) {
                        if(index < _tag.ReferenceData.Commands.Count)
                            _tag.ReferenceData.Commands[index].IsAssignedToFast = (i < maxbit);
                        index++;

                        if(index < _tag.ReferenceData.Commands.Count)
                            _tag.ReferenceData.Commands[index].IsAssignedToFast = (i < maxbit);
                        index++;
                    }
                } else {
                    _tag.IsFastCommandEnabled = false;
                    // With fast commands off, every command is unmarked, including commands beyond
                    // index 63.
                    for(int i = 0; i < _tag.ReferenceData.Commands.Count; i++) {
                        _tag.ReferenceData.Commands[i].IsAssignedToFast = false;
                    }
                }

                // Called only after every tag field has been written.
                _tag.UpdateOutlinerTreeNode();

                this.Close();
            }
        }

        #endregion

        #region Support Functions

        /// <summary>
        /// Checks every field and sets or clears each field's error marker, so stale markers from
        /// an earlier attempt disappear. Every check runs even after one fails, so all problems
        /// show at once. Returns true only if none failed.
        /// </summary>
        private bool validateForm() {
            // Starts true, and each failing check sets it to false without returning early.
            bool returnValue = true;

            //ADDRESS
            if( numericUpDownAddress.Value == 0 ) {
                errorProviderValidate.SetError(numericUpDownAddress, Resources.SelectUIDError);

                returnValue = false;
            } else {
                errorProviderValidate.SetError(numericUpDownAddress, string.Empty);
            }

            //TAG LABEL
            if( !DataHelper.IsSafeXMLString(textBoxLabel.Text) ) {
                errorProviderValidate.SetError(textBoxLabel, Resources.StringXmlSafeError);

                returnValue = false;
            } else {
                errorProviderValidate.SetError(textBoxLabel, string.Empty);
            }

            //TAG DESCRIPTION
            if( !DataHelper.IsSafeXMLString(textBoxDescription.Text) ) {
                errorProviderValidate.SetError(textBoxDescription, Resources.StringXmlSafeError);

                returnValue = false;
            } else {
                errorProviderValidate.SetError(textBoxDescription, string.Empty);
            }

            //DATA TYPE
            if( this.comboBoxDataType.SelectedIndex == -1 ) {
                errorProviderValidate.SetError(comboBoxDataType, Resources.SelectDataType);

                returnValue = false;
            } else {
                errorProviderValidate.SetError(comboBoxDataType, string.Empty);
            }

            //REGISTER TABLE
            if( this.comboBoxRegisterTable.SelectedIndex == -1 ) {
                errorProviderValidate.SetError(comboBoxRegisterTable, Resources.SelectRegisterTable);

                returnValue = false;
            } else if( this.comboBoxDataType.SelectedIndex != -1 && this.comboBoxDataType.SelectedItem != null ) {
                // The table is compared by its position in the combo, so this depends on the order
                // ModbusHelper uses to fill it. Indices 0 and 1 reject bitfield and boolean types.
                // Indices 2 and above reject scalar types.
                int regtyp = this.comboBoxRegisterTable.SelectedIndex;
                PointDataType datatyp = (PointDataType)this.comboBoxDataType.SelectedItem;

                if( regtyp < 2 ) {
                    if( datatyp.IsBitfield || datatyp.IsBoolean ) {
                        errorProviderValidate.SetError(comboBoxRegisterTable, Resources.ModbusWordAccessError);

                        returnValue = false;
                    } else {
                        errorProviderValidate.SetError(comboBoxRegisterTable, string.Empty);
                    }
                } else {
                    if( datatyp.IsScalar ) {
                        errorProviderValidate.SetError(comboBoxRegisterTable, Resources.ModbusBitAccessError);

                        returnValue = false;
                    } else {
                        errorProviderValidate.SetError(comboBoxRegisterTable, string.Empty);
                    }
                }
            }

            //MASTER CONTROL
            if( this.comboBoxMasterControl.SelectedIndex == -1 ) {
                errorProviderValidate.SetError(comboBoxMasterControl, Resources.SelectMasterControl);

                returnValue = false;
            } else if( this.comboBoxMasterControl.SelectedIndex != 0 ) {
                if( this.comboBoxRegisterTable.SelectedIndex != -1 ) {
                    int regtyp = this.comboBoxRegisterTable.SelectedIndex;
                    
                    // Table positions 1 and 3 reject any control action other than index 0. For
                    // example, table index 3 with action index 2 sets ModbusReadOnlyError.
                    if( regtyp == 1 || regtyp == 3 ) {
                        errorProviderValidate.SetError(comboBoxMasterControl, Resources.ModbusReadOnlyError);

                        returnValue = false;
                    } else {
                        errorProviderValidate.SetError(comboBoxMasterControl, string.Empty);
                    }

                } else {
                    errorProviderValidate.SetError(comboBoxMasterControl, string.Empty);
                }
            }

            //MODBUS ADDRESS
            int addr = (int)this.numericUpDownAddress.Value;

            // This check runs last and writes the address field's marker again, so its result
            // replaces the zero-address result set above. The selected table index must equal the
            // table that ModbusHelper derives from the address. Because of this, the address alone
            // decides which table is valid.
            if( this.comboBoxRegisterTable.SelectedIndex != (int)ModbusHelper.GetTableByAddress(addr) ) {
                errorProviderValidate.SetError(numericUpDownAddress, Resources.ModbusAddressError);

                returnValue = false;
            } else {
                errorProviderValidate.SetError(numericUpDownAddress, string.Empty);
            }

            return returnValue;
        }

        #endregion

        /// <summary>
        /// Runs on every close, whether after Apply, Cancel or the window frame, and drops both
        /// references.
        /// </summary>
        private void BusModbusRegisterForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            _tag = null;
            _project = null;
        }

        private void checkBoxEnable_CheckedChanged(object sender, System.EventArgs e) {
            CheckBox chk = (CheckBox)sender;
        }

        /// <summary>
        /// The ignore flag is consumed by exactly one event and then cleared. The PDU label is
        /// refreshed even when the event is ignored.
        /// </summary>
        private void comboBoxDeviceType_SelectedIndexChanged(object sender, System.EventArgs e) {
            if( _ignoreTagTypeChange ) {
                _ignoreTagTypeChange = false;
            } else {
                this.buttonApply.Enabled = true;

                ComboBox combo = (ComboBox)sender;

                // Both no selection and index 0 count as custom and overwrite the label and
                // description with fixed texts.
                if( combo.SelectedIndex == -1 || combo.SelectedIndex == 0 ) {
                    textBoxLabel.Text = "CUSTOM";
                    textBoxDescription.Text = "New Custom Register";
                } else {
                    DratefenDeviceRegister reg = (DratefenDeviceRegister)combo.SelectedItem;

                    // A register with address 0 or less fills in nothing, and the fields keep what
                    // the user typed.
                    if( reg.Address > 0 ) {
                        // This assignment raises the address change handler, which reselects the
                        // table to match the address. The register's own table is then set right
                        // after, so it wins if the two differ.
                        numericUpDownAddress.Value = (decimal)reg.Address;
                        textBoxLabel.Text = reg.Label;
                        textBoxDescription.Text = reg.Description;
                        // The register's byte order is stored inverted in the checkbox, the same
                        // way as when a tag is loaded.
                        checkBoxLSBfirst.Checked = !reg.IsMSBfirst;
                        checkBoxMSWfirst.Checked = reg.IsMSWfirst;

                        comboBoxRegisterTable.SelectedItem = reg.Table;

                        if( reg.DataType != null ) {
                            // Raises the data-type handler, which updates the filter and
                            // fast-command controls for the register's type.
                            comboBoxDataType.SelectedItem = reg.DataType;
                        } else {
                            // A register without a type clears the selection, so validation will
                            // then ask for one.
                            comboBoxDataType.SelectedIndex = -1;
                        }
                    }
                }
            }
            updatePduAddress();
        }

        private void comboBoxRegisterTable_SelectedIndexChanged(object sender, EventArgs e) {
            if(_ignoreRegisterTableChange) {
                _ignoreRegisterTableChange = false;
            }
            // The table is part of the request-address computation, so the label is recomputed on
            // every change.
            updatePduAddress();
        }

        /// <summary>
        /// The last-index guard skips repeated events for the same selection. This stops filter and
        /// fast-command state from being rebuilt, and the filter combo from being refilled, on a
        /// no-op change.
        /// </summary>
        private void comboBoxDataType_SelectedIndexChanged(object sender, System.EventArgs e) {

          
            if( _ignoreDataTypeChange ) {
                _ignoreDataTypeChange = false;
                return;
            }
            ComboBox combo = (ComboBox)sender;

            if( _lastDataTypeIndex == combo.SelectedIndex ) {
                return;
            }

            _lastDataTypeIndex = combo.SelectedIndex;

            if( combo.SelectedIndex != -1 && combo.SelectedItem != null ) {
                PointDataType datatyp = (PointDataType)combo.SelectedItem;

                // Word order only matters for long types, and byte swapping only for scalar types.
                checkBoxMSWfirst.Enabled = datatyp.IsLong;
                checkBoxLSBfirst.Enabled = datatyp.IsScalar;

                enableFilter(datatyp);

                // Fast commands depend on a non-zero control action. Index 0 disables them.
                if(this.comboBoxMasterControl.SelectedIndex > 0) {
                    enableFastCommands(datatyp);
                } else {
                    disableFastCommands();
                }
            } else {
                // Without a data type, neither a filter nor fast commands are offered.
                disableFilter();
                disableFastCommands();
            }
        }

        private void numericUpDownAddress_ValueChanged(object sender, System.EventArgs e) {
            NumericUpDown nuddev = (NumericUpDown)sender;

            // The decimal value is truncated to an integer address, and the table is chosen from
            // that integer.
            int uidaddr = (int)nuddev.Value;
            
            // Zero never occurs here because the control's minimum is 1. The guard keeps
            // GetTableByAddress from being called with a non-positive address.
            if(uidaddr > 0)
                comboBoxRegisterTable.SelectedItem = ModbusHelper.GetTableByAddress(uidaddr);
            
            updatePduAddress();            
        }

        /// <summary>
        /// The label shows the request address computed from the table and address. With no table
        /// selected, it is computed as if the table were Coil.
        /// </summary>
        void updatePduAddress() {
            int address = 0;
            
            if(comboBoxRegisterTable.SelectedItem != null) {
                address = ModbusHelper.GetRequestAddressByTable((ModbusRegisterTable)comboBoxRegisterTable.SelectedItem, (int)numericUpDownAddress.Value);
            } else {
                address = ModbusHelper.GetRequestAddressByTable(ModbusRegisterTable.Coil, (int)numericUpDownAddress.Value);
            }

            labelPduAddress.Text = address.ToString();
        }

        /// <summary>
        /// Control action and input filter exclude each other. Index 0 allows the filter and turns
        /// fast commands off. Any other action clears the filter and offers fast commands.
        /// </summary>
        private void comboBoxMasterControl_SelectedIndexChanged(object sender, EventArgs e) {
            if(_ignoreMasterControlChange) {
                _ignoreMasterControlChange = false;
                return;
            }

            // Same duplicate-event guard as the data-type handler. Its -1 start lets the first
            // real selection through.
            if(_lastMasterControlIndex == this.comboBoxMasterControl.SelectedIndex) {
                return;
            }
            _lastMasterControlIndex = this.comboBoxMasterControl.SelectedIndex;

            if(this.comboBoxMasterControl.SelectedIndex == 0 && this.comboBoxDataType.SelectedIndex != -1 && this.comboBoxDataType.SelectedItem != null) {
                PointDataType datatyp = (PointDataType)comboBoxDataType.SelectedItem;
                enableFilter(datatyp);
                disableFastCommands();
            } else {
                // Clearing the filter means Apply finds no filter selected and removes the tag
                // from any filter it was registered with.
                disableFilter();

                if(comboBoxDataType.SelectedIndex != -1 && comboBoxDataType.SelectedItem != null) {
                    PointDataType datatyp = (PointDataType)comboBoxDataType.SelectedItem;
                    enableFastCommands(datatyp);
                } else {
                    disableFastCommands();
                }
            }
        }

        private void buttonEditFilter_Click(object sender, EventArgs e) {
            // Index 0 is the "no filter" entry, so it has nothing to edit.
            if(this.comboBoxFilter.SelectedIndex > 0 && this.comboBoxDataType.SelectedIndex != -1 && this.comboBoxDataType.SelectedItem != null) {
                PointDataType datatyp = (PointDataType)this.comboBoxDataType.SelectedItem;
                BusMasterInputFilter filter = (BusMasterInputFilter)comboBoxFilter.SelectedItem;

                // The filter editor receives the project reached through the tag's host chain
                // rather than _project.
                if(datatyp != null && filter != null)
                    _tag.Host.BusChannel.Manager.Project.WindowManager.ShowBusFilterForm(_tag.Host.BusChannel.Manager.Project, filter, datatyp);
            }
          
        }

        private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e) {
           
        }

        /// <summary>
        /// Fast commands are offered only for types that can be turned into a 16- or 32-bit
        /// bitfield. Otherwise the box is also unchecked, so a hidden checked state cannot be
        /// applied.
        /// </summary>
        void enableFastCommands(PointDataType datatyp) {
            if(datatyp.IsConvertibleToU16Bitfield() || datatyp.IsConvertibleToU32Bitfield() ) {
                checkBoxFastCommand.Enabled = true;
            } else {
                checkBoxFastCommand.Checked = false;
                checkBoxFastCommand.Enabled = false;
            }
        }

        /// <summary>
        /// Used when the type or control action rules out fast commands. The box is unchecked as
        /// well as disabled, so Apply reads false.
        /// </summary>
        void disableFastCommands() {
            checkBoxFastCommand.Checked = false;
            checkBoxFastCommand.Enabled = false;
        }

        /// <summary>
        /// Only scalar types take an input filter. Other types clear both the selection and the
        /// items, so Apply sees index -1 and removes the tag from its filter.
        /// </summary>
        void enableFilter(PointDataType datatyp) {
            // Enable Filter if is analog type
            if(datatyp.IsScalar) {
                comboBoxFilter.Enabled = true;
                buttonEditFilter.Enabled = true;
                _tag.Host.BusChannel.Manager.PopulateFilterCombo(comboBoxFilter, datatyp);
            } else {
                comboBoxFilter.Enabled = false;
                buttonEditFilter.Enabled = false;
                // The selection is cleared before the items.
                comboBoxFilter.SelectedIndex = -1;
                comboBoxFilter.Items.Clear();
            }
        }

        /// <summary>
        /// Same clearing as the non-scalar branch of enableFilter, but needs no data type, so it
        /// also covers the case where none is selected.
        /// </summary>
        void disableFilter() {
            comboBoxFilter.Enabled = false;
            buttonEditFilter.Enabled = false;
            comboBoxFilter.SelectedIndex = -1;
            comboBoxFilter.Items.Clear();
        }

        void checkAccess() {
            if(this.comboBoxRegisterTable.SelectedIndex != -1 && this.comboBoxDataType.SelectedIndex != -1 && this.comboBoxDataType.SelectedItem != null) {
                int regtyp = this.comboBoxRegisterTable.SelectedIndex;
                PointDataType datatyp = (PointDataType)this.comboBoxDataType.SelectedItem;

                if(regtyp < 2) {
                    if(!datatyp.IsBitfield && datatyp.IsBoolean)
                        return;
                } else {
                    if(datatyp.IsScalar)
                        return;
                }
            }
        }

        private void buttonShowHelp_Click(object sender, System.EventArgs e) {
            // Nothing is shown when the project has no help file path.
            if(_project.HelpFilePath != null)
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1112");
        }
    }
}
