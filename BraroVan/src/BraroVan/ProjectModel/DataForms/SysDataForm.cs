/*
 * Edits three system parameters of a ShelfConfigSysData: two delays shown in seconds and a start
 * condition index. The constructor builds the controls and then readData copies the stored values
 * into them. Apply marks the project modified, issues a command, writes the control values back
 * through writeData and closes. Cancel closes without writing. Both buttons drop the project and
 * data references, so the form is used once.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms
{
    /// <summary>
    /// System Data Editor Form
    /// </summary>
    public class SysDataForm : Form
    {
        // Project Data
        private ProjectManager _project;
        /// <summary>
        /// When this is null, Apply writes nothing.
        /// </summary>
        private ShelfConfigSysData _data;

        // Form Controls
        private System.ComponentModel.IContainer components;
        private Button buttonShowHelp;
        private TextBox textBoxLabel;
        private Button buttonCancel;
        private Button buttonApply;
        private TabControl tabControlOptions;
        private TabPage tabPageBlackout;
        private GroupBox groupBoxHourCounter;
        private Label labelBlackoutTime1;
        private Label labelPowerBack;
        private NumericUpDown numericUpDownBlackoutTime;
        private Label labelBlackoutTime;
        private Label labelPowerBack1;
        private NumericUpDown numericUpDownPowerBack;
        private Label labelDescription;
        private ComboBox comboBoxStartCondition;
        private Label labelStartCondition;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="project"></param>
        /// <param name="data"></param>
        public SysDataForm(ProjectManager project, ShelfConfigSysData data)
        {
            // Must run before readData, which sets values on these controls.
            InitializeComponent();
            _project = project;
            _data = data;

            // With no data, the controls keep their designer defaults of 10.0 seconds.
            if (_data != null)
            {
                readData();
            }
        }

        /// <summary>
        /// Button EH - Show Section Help
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (_project.HelpFilePath != null)
            {
                // Opens the help topic by its id, and only when a help path is set.
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1206");
            }
        }

        /// <summary>
        /// Button EH - Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing both references means a later Apply click writes nothing.
            _data = null;
            _project = null;
            this.Close();
        }

        /// <summary>
        /// Button EH - Apply Changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null && _project != null)
            {
                _project.IsModified = true;
                // The command label joins resource text with the data label, and the command is
                // issued before writeData changes any values.
                _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);
                writeData();
                _data = null;
                _project = null;
            }

            this.Close();
        }

        /// <summary>
        /// Read data from project file into editor fields
        /// </summary>
        private void readData()
        {
            textBoxLabel.Text = _data.Label;
            this.Text = _data.Label + " " + _data.ShortDescription;

            // The combo has to be filled before SelectedIndex is set below, because an index
            // beyond the item count throws.
            _project.RtuModel.PopulateStartConditionCombo(comboBoxStartCondition);

            // Stored in tenths of a second, so 25 shows as 2.5. A value outside the 0.1 to 6000
            // range leaves the control at its current value.
            decimal dec = (decimal)_data.Params.GetValueU32("IO.POW.ALARM.DELAY") / 10;
            if (dec >= numericUpDownBlackoutTime.Minimum &&
                dec <= numericUpDownBlackoutTime.Maximum)
            {
                numericUpDownBlackoutTime.Value = dec;
            }

            // Same tenths scaling for the power-on filter; for example, a stored 100 shows as 10.0
            // seconds.
            dec = (decimal)_data.Params.GetValueU32("IO.POW.OK.DELAY") / 10;
            if (dec >= numericUpDownBlackoutTime.Minimum &&
                dec <= numericUpDownBlackoutTime.Maximum)
            {
                numericUpDownPowerBack.Value = dec;
            }

            if (_data.Params.ContainsValue("SYS.CONDITION"))
            {
                // The stored number is used directly as the combo position, so it must lie within
                // the populated items.
                comboBoxStartCondition.SelectedIndex = _data.Params.GetValueS32("SYS.CONDITION");
            }
            else
            {
                // Index 3 is used when no start condition is stored.
                comboBoxStartCondition.SelectedIndex = 3;
            }
        }

        /// <summary>
        /// Write data into project file form editor fields
        /// </summary>
        private void writeData()
        {
            // Write Data
            _data.Params.SetValueU32("IO.POW.ALARM.DELAY", (uint)(numericUpDownBlackoutTime.Value * 10));
            // The controls allow one decimal place, so multiplying by 10 gives a whole number; for
            // example, 2.5 is stored as 25.
            _data.Params.SetValueU32("IO.POW.OK.DELAY", (uint)(numericUpDownPowerBack.Value * 10));
            // SelectedIndex is -1 when no item is selected, and that value would be stored as it
            // stands.
            _data.Params.SetValueS32("SYS.CONDITION", comboBoxStartCondition.SelectedIndex);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only during explicit disposal;
            // base.Dispose handles the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form Layout
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysDataForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageBlackout = new System.Windows.Forms.TabPage();
            this.groupBoxHourCounter = new System.Windows.Forms.GroupBox();
            this.comboBoxStartCondition = new System.Windows.Forms.ComboBox();
            this.labelStartCondition = new System.Windows.Forms.Label();
            this.labelPowerBack1 = new System.Windows.Forms.Label();
            this.numericUpDownPowerBack = new System.Windows.Forms.NumericUpDown();
            this.labelBlackoutTime1 = new System.Windows.Forms.Label();
            this.labelPowerBack = new System.Windows.Forms.Label();
            this.numericUpDownBlackoutTime = new System.Windows.Forms.NumericUpDown();
            this.labelBlackoutTime = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageBlackout.SuspendLayout();
            this.groupBoxHourCounter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPowerBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBlackoutTime)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(7, 234);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 184;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(8, 7);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 183;
            this.textBoxLabel.Text = "SYS";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(327, 234);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 182;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(221, 234);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 181;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageBlackout);
            this.tabControlOptions.ItemSize = new System.Drawing.Size(49, 21);
            this.tabControlOptions.Location = new System.Drawing.Point(8, 48);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(420, 180);
            this.tabControlOptions.TabIndex = 180;
            // 
            // tabPageBlackout
            // 
            this.tabPageBlackout.Controls.Add(this.groupBoxHourCounter);
            this.tabPageBlackout.Location = new System.Drawing.Point(4, 25);
            this.tabPageBlackout.Name = "tabPageBlackout";
            this.tabPageBlackout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBlackout.Size = new System.Drawing.Size(412, 151);
            this.tabPageBlackout.TabIndex = 3;
            this.tabPageBlackout.Text = "Blackout";
            this.tabPageBlackout.UseVisualStyleBackColor = true;
            // 
            // groupBoxHourCounter
            // 
            this.groupBoxHourCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxHourCounter.Controls.Add(this.comboBoxStartCondition);
            this.groupBoxHourCounter.Controls.Add(this.labelStartCondition);
            this.groupBoxHourCounter.Controls.Add(this.labelPowerBack1);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownPowerBack);
            this.groupBoxHourCounter.Controls.Add(this.labelBlackoutTime1);
            this.groupBoxHourCounter.Controls.Add(this.labelPowerBack);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownBlackoutTime);
            this.groupBoxHourCounter.Controls.Add(this.labelBlackoutTime);
            this.groupBoxHourCounter.Location = new System.Drawing.Point(6, 12);
            this.groupBoxHourCounter.Name = "groupBoxHourCounter";
            this.groupBoxHourCounter.Size = new System.Drawing.Size(400, 134);
            this.groupBoxHourCounter.TabIndex = 107;
            this.groupBoxHourCounter.TabStop = false;
            this.groupBoxHourCounter.Text = "Network Power";
            // 
            // comboBoxStartCondition
            // 
            this.comboBoxStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartCondition.FormattingEnabled = true;
            this.comboBoxStartCondition.Location = new System.Drawing.Point(242, 89);
            this.comboBoxStartCondition.Name = "comboBoxStartCondition";
            this.comboBoxStartCondition.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStartCondition.TabIndex = 160;
            // 
            // labelStartCondition
            // 
            this.labelStartCondition.AutoSize = true;
            this.labelStartCondition.Location = new System.Drawing.Point(18, 89);
            this.labelStartCondition.Name = "labelStartCondition";
            this.labelStartCondition.Size = new System.Drawing.Size(76, 13);
            this.labelStartCondition.TabIndex = 159;
            this.labelStartCondition.Text = "Start Condition";
            // 
            // labelPowerBack1
            // 
            this.labelPowerBack1.AutoSize = true;
            this.labelPowerBack1.Location = new System.Drawing.Point(334, 60);
            this.labelPowerBack1.Name = "labelPowerBack1";
            this.labelPowerBack1.Size = new System.Drawing.Size(49, 13);
            this.labelPowerBack1.TabIndex = 157;
            this.labelPowerBack1.Text = "Seconds";
            // 
            // numericUpDownPowerBack
            // 
            this.numericUpDownPowerBack.DecimalPlaces = 1;
            this.numericUpDownPowerBack.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownPowerBack.Location = new System.Drawing.Point(243, 56);
            this.numericUpDownPowerBack.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numericUpDownPowerBack.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownPowerBack.Name = "numericUpDownPowerBack";
            this.numericUpDownPowerBack.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownPowerBack.TabIndex = 156;
            this.numericUpDownPowerBack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPowerBack.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            // 
            // labelBlackoutTime1
            // 
            this.labelBlackoutTime1.AutoSize = true;
            this.labelBlackoutTime1.Location = new System.Drawing.Point(334, 26);
            this.labelBlackoutTime1.Name = "labelBlackoutTime1";
            this.labelBlackoutTime1.Size = new System.Drawing.Size(49, 13);
            this.labelBlackoutTime1.TabIndex = 155;
            this.labelBlackoutTime1.Text = "Seconds";
            // 
            // labelPowerBack
            // 
            this.labelPowerBack.AutoSize = true;
            this.labelPowerBack.Location = new System.Drawing.Point(18, 60);
            this.labelPowerBack.Name = "labelPowerBack";
            this.labelPowerBack.Size = new System.Drawing.Size(112, 13);
            this.labelPowerBack.TabIndex = 109;
            this.labelPowerBack.Text = "Power-ON Event Filter";
            // 
            // numericUpDownBlackoutTime
            // 
            this.numericUpDownBlackoutTime.DecimalPlaces = 1;
            this.numericUpDownBlackoutTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownBlackoutTime.Location = new System.Drawing.Point(243, 22);
            this.numericUpDownBlackoutTime.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numericUpDownBlackoutTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownBlackoutTime.Name = "numericUpDownBlackoutTime";
            this.numericUpDownBlackoutTime.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownBlackoutTime.TabIndex = 13;
            this.numericUpDownBlackoutTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBlackoutTime.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            // 
            // labelBlackoutTime
            // 
            this.labelBlackoutTime.AutoSize = true;
            this.labelBlackoutTime.Location = new System.Drawing.Point(18, 26);
            this.labelBlackoutTime.Name = "labelBlackoutTime";
            this.labelBlackoutTime.Size = new System.Drawing.Size(98, 13);
            this.labelBlackoutTime.TabIndex = 12;
            this.labelBlackoutTime.Text = "Blackout Alert Filter";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(294, 19);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(128, 13);
            this.labelDescription.TabIndex = 185;
            this.labelDescription.Text = "Configure System Options";
            // 
            // SysDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 264);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SysDataForm";
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageBlackout.ResumeLayout(false);
            this.groupBoxHourCounter.ResumeLayout(false);
            this.groupBoxHourCounter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPowerBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBlackoutTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
