using System.Windows.Forms;
namespace BraroVan.ProjectModel.DataForms
{
    partial class DinDataForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BraroVan.ProjectModel.DataForms.DinDataForm));
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxNPN = new System.Windows.Forms.GroupBox();
            this.radioButtonPNP = new System.Windows.Forms.RadioButton();
            this.radioButtonNPN = new System.Windows.Forms.RadioButton();
            this.labelInputType = new System.Windows.Forms.Label();
            this.groupBoxPulseWeight = new System.Windows.Forms.GroupBox();
            this.labelCounterRange = new System.Windows.Forms.Label();
            this.labelCounterRangeMessage = new System.Windows.Forms.Label();
            this.labelDecimalPlaces = new System.Windows.Forms.Label();
            this.numericUpDownDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.checkBoxEnableUT = new System.Windows.Forms.CheckBox();
            this.labelPulseUnit = new System.Windows.Forms.Label();
            this.numericUpDownPulseWeight = new System.Windows.Forms.NumericUpDown();
            this.labelPulseWeight = new System.Windows.Forms.Label();
            this.groupBoxLogica = new System.Windows.Forms.GroupBox();
            this.radioButtonNC = new System.Windows.Forms.RadioButton();
            this.radioButtonNO = new System.Windows.Forms.RadioButton();
            this.labelInputLogic = new System.Windows.Forms.Label();
            this.tabPageAlerts = new System.Windows.Forms.TabPage();
            this.groupBoxCounterAlerts = new System.Windows.Forms.GroupBox();
            this.checkBoxCounterAlertStartCondition = new System.Windows.Forms.CheckBox();
            this.labelPartialUnit = new System.Windows.Forms.Label();
            this.labelTotalUnit = new System.Windows.Forms.Label();
            this.numericUpDownPartialThreshold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTotalThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelCntSoglia = new System.Windows.Forms.Label();
            this.labelTotThreshold = new System.Windows.Forms.Label();
            this.groupBoxInputAlert = new System.Windows.Forms.GroupBox();
            this.comboBoxStartCondition = new System.Windows.Forms.ComboBox();
            this.labelStartCondition = new System.Windows.Forms.Label();
            this.labelAlertSeconds = new System.Windows.Forms.Label();
            this.numericUpDownAlarmDelay = new System.Windows.Forms.NumericUpDown();
            this.labelFilter = new System.Windows.Forms.Label();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.groupBoxHourCounter = new System.Windows.Forms.GroupBox();
            this.radioButtonWorkNone = new System.Windows.Forms.RadioButton();
            this.labelReportMonthlyOffsetDay = new System.Windows.Forms.Label();
            this.labelReportMonthlyOffsetTime = new System.Windows.Forms.Label();
            this.numericUpDownWorkDays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWorkSeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWorkMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWorkHours = new System.Windows.Forms.NumericUpDown();
            this.labelWorkCondition = new System.Windows.Forms.Label();
            this.radioButtonWorkCounter = new System.Windows.Forms.RadioButton();
            this.radioButtonWorkTimeout = new System.Windows.Forms.RadioButton();
            this.labelWorkCounterThreshold = new System.Windows.Forms.Label();
            this.groupBoxDelta = new System.Windows.Forms.GroupBox();
            this.radioButtonDeltaNone = new System.Windows.Forms.RadioButton();
            this.checkBoxDeltaCondition = new System.Windows.Forms.CheckBox();
            this.labelDeltaLogic = new System.Windows.Forms.Label();
            this.radioButtonDeltaLeak = new System.Windows.Forms.RadioButton();
            this.radioButtonDeltaGreater = new System.Windows.Forms.RadioButton();
            this.radioButtonDeltaLesser = new System.Windows.Forms.RadioButton();
            this.labelDeltaUnit = new System.Windows.Forms.Label();
            this.labelLogReport = new System.Windows.Forms.Label();
            this.labelDeltaCondition = new System.Windows.Forms.Label();
            this.numericUpDownDeltaThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelDeltaThreshold = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxNPN.SuspendLayout();
            this.groupBoxPulseWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWeight)).BeginInit();
            this.groupBoxLogica.SuspendLayout();
            this.tabPageAlerts.SuspendLayout();
            this.groupBoxCounterAlerts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPartialThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalThreshold)).BeginInit();
            this.groupBoxInputAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmDelay)).BeginInit();
            this.tabPageAdvanced.SuspendLayout();
            this.groupBoxHourCounter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).BeginInit();
            this.groupBoxDelta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeltaThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageAlerts);
            this.tabControlOptions.Controls.Add(this.tabPageAdvanced);
            this.tabControlOptions.ItemSize = new System.Drawing.Size(49, 21);
            this.tabControlOptions.Location = new System.Drawing.Point(13, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(420, 278);
            this.tabControlOptions.TabIndex = 26;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxNPN);
            this.tabPageGeneral.Controls.Add(this.groupBoxPulseWeight);
            this.tabPageGeneral.Controls.Add(this.groupBoxLogica);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(412, 249);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxNPN
            // 
            this.groupBoxNPN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNPN.Controls.Add(this.radioButtonPNP);
            this.groupBoxNPN.Controls.Add(this.radioButtonNPN);
            this.groupBoxNPN.Controls.Add(this.labelInputType);
            this.groupBoxNPN.Location = new System.Drawing.Point(6, 12);
            this.groupBoxNPN.Name = "groupBoxNPN";
            this.groupBoxNPN.Size = new System.Drawing.Size(400, 53);
            this.groupBoxNPN.TabIndex = 18;
            this.groupBoxNPN.TabStop = false;
            this.groupBoxNPN.Text = "Inputs Type - Common For Every Digital Input";
            // 
            // radioButtonPNP
            // 
            this.radioButtonPNP.AutoSize = true;
            this.radioButtonPNP.Checked = true;
            this.radioButtonPNP.Location = new System.Drawing.Point(169, 24);
            this.radioButtonPNP.Name = "radioButtonPNP";
            this.radioButtonPNP.Size = new System.Drawing.Size(47, 17);
            this.radioButtonPNP.TabIndex = 16;
            this.radioButtonPNP.TabStop = true;
            this.radioButtonPNP.Text = "PNP";
            this.radioButtonPNP.UseVisualStyleBackColor = true;
            // 
            // radioButtonNPN
            // 
            this.radioButtonNPN.AutoSize = true;
            this.radioButtonNPN.Location = new System.Drawing.Point(283, 24);
            this.radioButtonNPN.Name = "radioButtonNPN";
            this.radioButtonNPN.Size = new System.Drawing.Size(48, 17);
            this.radioButtonNPN.TabIndex = 15;
            this.radioButtonNPN.Text = "NPN";
            this.radioButtonNPN.UseVisualStyleBackColor = true;
            // 
            // labelInputType
            // 
            this.labelInputType.AutoSize = true;
            this.labelInputType.Location = new System.Drawing.Point(18, 26);
            this.labelInputType.Name = "labelInputType";
            this.labelInputType.Size = new System.Drawing.Size(58, 13);
            this.labelInputType.TabIndex = 12;
            this.labelInputType.Text = "Input Type";
            // 
            // groupBoxPulseWeight
            // 
            this.groupBoxPulseWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPulseWeight.Controls.Add(this.labelCounterRange);
            this.groupBoxPulseWeight.Controls.Add(this.labelCounterRangeMessage);
            this.groupBoxPulseWeight.Controls.Add(this.labelDecimalPlaces);
            this.groupBoxPulseWeight.Controls.Add(this.numericUpDownDecimalPlaces);
            this.groupBoxPulseWeight.Controls.Add(this.textBoxUnit);
            this.groupBoxPulseWeight.Controls.Add(this.checkBoxEnableUT);
            this.groupBoxPulseWeight.Controls.Add(this.labelPulseUnit);
            this.groupBoxPulseWeight.Controls.Add(this.numericUpDownPulseWeight);
            this.groupBoxPulseWeight.Controls.Add(this.labelPulseWeight);
            this.groupBoxPulseWeight.Location = new System.Drawing.Point(6, 133);
            this.groupBoxPulseWeight.Name = "groupBoxPulseWeight";
            this.groupBoxPulseWeight.Size = new System.Drawing.Size(400, 110);
            this.groupBoxPulseWeight.TabIndex = 17;
            this.groupBoxPulseWeight.TabStop = false;
            this.groupBoxPulseWeight.Text = "Pulse Weight";
            // 
            // labelCounterRange
            // 
            this.labelCounterRange.AutoSize = true;
            this.labelCounterRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCounterRange.Location = new System.Drawing.Point(18, 87);
            this.labelCounterRange.Name = "labelCounterRange";
            this.labelCounterRange.Size = new System.Drawing.Size(79, 13);
            this.labelCounterRange.TabIndex = 189;
            this.labelCounterRange.Text = "Counter Range";
            // 
            // labelCounterRangeMessage
            // 
            this.labelCounterRangeMessage.BackColor = System.Drawing.SystemColors.Control;
            this.labelCounterRangeMessage.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelCounterRangeMessage.Location = new System.Drawing.Point(152, 83);
            this.labelCounterRangeMessage.Name = "labelCounterRangeMessage";
            this.labelCounterRangeMessage.Size = new System.Drawing.Size(176, 20);
            this.labelCounterRangeMessage.TabIndex = 188;
            this.labelCounterRangeMessage.Text = "1 - 999999999";
            this.labelCounterRangeMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDecimalPlaces
            // 
            this.labelDecimalPlaces.AutoSize = true;
            this.labelDecimalPlaces.Enabled = false;
            this.labelDecimalPlaces.Location = new System.Drawing.Point(268, 29);
            this.labelDecimalPlaces.Name = "labelDecimalPlaces";
            this.labelDecimalPlaces.Size = new System.Drawing.Size(80, 13);
            this.labelDecimalPlaces.TabIndex = 158;
            this.labelDecimalPlaces.Text = "Decimal Places";
            // 
            // numericUpDownDecimalPlaces
            // 
            this.numericUpDownDecimalPlaces.Enabled = false;
            this.numericUpDownDecimalPlaces.Location = new System.Drawing.Point(353, 27);
            this.numericUpDownDecimalPlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownDecimalPlaces.Name = "numericUpDownDecimalPlaces";
            this.numericUpDownDecimalPlaces.Size = new System.Drawing.Size(33, 20);
            this.numericUpDownDecimalPlaces.TabIndex = 159;
            this.numericUpDownDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDecimalPlaces.ValueChanged += new System.EventHandler(this.numericUpDownDecimalPlaces_ValueChanged);
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.Enabled = false;
            this.textBoxUnit.Location = new System.Drawing.Point(152, 26);
            this.textBoxUnit.MaxLength = 7;
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new System.Drawing.Size(100, 20);
            this.textBoxUnit.TabIndex = 157;
            this.textBoxUnit.Text = "Unit";
            this.textBoxUnit.Leave += new System.EventHandler(this.textBoxUnit_Leave);
            // 
            // checkBoxEnableUT
            // 
            this.checkBoxEnableUT.AutoSize = true;
            this.checkBoxEnableUT.Location = new System.Drawing.Point(21, 28);
            this.checkBoxEnableUT.Name = "checkBoxEnableUT";
            this.checkBoxEnableUT.Size = new System.Drawing.Size(108, 17);
            this.checkBoxEnableUT.TabIndex = 156;
            this.checkBoxEnableUT.Text = "Convert Pulse To";
            this.checkBoxEnableUT.UseVisualStyleBackColor = true;
            this.checkBoxEnableUT.CheckedChanged += new System.EventHandler(this.checkBoxPulseWeight_CheckedChanged);
            // 
            // labelPulseUnit
            // 
            this.labelPulseUnit.AutoSize = true;
            this.labelPulseUnit.Enabled = false;
            this.labelPulseUnit.Location = new System.Drawing.Point(334, 62);
            this.labelPulseUnit.Name = "labelPulseUnit";
            this.labelPulseUnit.Size = new System.Drawing.Size(26, 13);
            this.labelPulseUnit.TabIndex = 155;
            this.labelPulseUnit.Text = "Unit";
            // 
            // numericUpDownPulseWeight
            // 
            this.numericUpDownPulseWeight.DecimalPlaces = 4;
            this.numericUpDownPulseWeight.Enabled = false;
            this.numericUpDownPulseWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numericUpDownPulseWeight.Location = new System.Drawing.Point(208, 60);
            this.numericUpDownPulseWeight.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            262144});
            this.numericUpDownPulseWeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numericUpDownPulseWeight.Name = "numericUpDownPulseWeight";
            this.numericUpDownPulseWeight.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPulseWeight.TabIndex = 6;
            this.numericUpDownPulseWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPulseWeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPulseWeight.ValueChanged += new System.EventHandler(this.numericUpDownPulseWeight_ValueChanged);
            // 
            // labelPulseWeight
            // 
            this.labelPulseWeight.AutoSize = true;
            this.labelPulseWeight.Enabled = false;
            this.labelPulseWeight.Location = new System.Drawing.Point(18, 62);
            this.labelPulseWeight.Name = "labelPulseWeight";
            this.labelPulseWeight.Size = new System.Drawing.Size(70, 13);
            this.labelPulseWeight.TabIndex = 7;
            this.labelPulseWeight.Text = "Pulse Weight";
            // 
            // groupBoxLogica
            // 
            this.groupBoxLogica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLogica.Controls.Add(this.radioButtonNC);
            this.groupBoxLogica.Controls.Add(this.radioButtonNO);
            this.groupBoxLogica.Controls.Add(this.labelInputLogic);
            this.groupBoxLogica.Location = new System.Drawing.Point(6, 74);
            this.groupBoxLogica.Name = "groupBoxLogica";
            this.groupBoxLogica.Size = new System.Drawing.Size(400, 53);
            this.groupBoxLogica.TabIndex = 16;
            this.groupBoxLogica.TabStop = false;
            this.groupBoxLogica.Text = "Input Logic";
            // 
            // radioButtonNC
            // 
            this.radioButtonNC.AutoSize = true;
            this.radioButtonNC.Location = new System.Drawing.Point(283, 22);
            this.radioButtonNC.Name = "radioButtonNC";
            this.radioButtonNC.Size = new System.Drawing.Size(103, 17);
            this.radioButtonNC.TabIndex = 14;
            this.radioButtonNC.Text = "Normally CLOSE";
            this.radioButtonNC.UseVisualStyleBackColor = true;
            // 
            // radioButtonNO
            // 
            this.radioButtonNO.AutoSize = true;
            this.radioButtonNO.Checked = true;
            this.radioButtonNO.Location = new System.Drawing.Point(169, 22);
            this.radioButtonNO.Name = "radioButtonNO";
            this.radioButtonNO.Size = new System.Drawing.Size(98, 17);
            this.radioButtonNO.TabIndex = 13;
            this.radioButtonNO.TabStop = true;
            this.radioButtonNO.Text = "Normally OPEN";
            this.radioButtonNO.UseVisualStyleBackColor = true;
            // 
            // labelInputLogic
            // 
            this.labelInputLogic.AutoSize = true;
            this.labelInputLogic.Location = new System.Drawing.Point(18, 24);
            this.labelInputLogic.Name = "labelInputLogic";
            this.labelInputLogic.Size = new System.Drawing.Size(61, 13);
            this.labelInputLogic.TabIndex = 12;
            this.labelInputLogic.Text = "Pulse State";
            // 
            // tabPageAlerts
            // 
            this.tabPageAlerts.Controls.Add(this.groupBoxCounterAlerts);
            this.tabPageAlerts.Controls.Add(this.groupBoxInputAlert);
            this.tabPageAlerts.Location = new System.Drawing.Point(4, 25);
            this.tabPageAlerts.Name = "tabPageAlerts";
            this.tabPageAlerts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlerts.Size = new System.Drawing.Size(412, 249);
            this.tabPageAlerts.TabIndex = 2;
            this.tabPageAlerts.Text = "Alerts";
            this.tabPageAlerts.UseVisualStyleBackColor = true;
            // 
            // groupBoxCounterAlerts
            // 
            this.groupBoxCounterAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCounterAlerts.Controls.Add(this.checkBoxCounterAlertStartCondition);
            this.groupBoxCounterAlerts.Controls.Add(this.labelPartialUnit);
            this.groupBoxCounterAlerts.Controls.Add(this.labelTotalUnit);
            this.groupBoxCounterAlerts.Controls.Add(this.numericUpDownPartialThreshold);
            this.groupBoxCounterAlerts.Controls.Add(this.numericUpDownTotalThreshold);
            this.groupBoxCounterAlerts.Controls.Add(this.labelCntSoglia);
            this.groupBoxCounterAlerts.Controls.Add(this.labelTotThreshold);
            this.groupBoxCounterAlerts.Location = new System.Drawing.Point(6, 107);
            this.groupBoxCounterAlerts.Name = "groupBoxCounterAlerts";
            this.groupBoxCounterAlerts.Size = new System.Drawing.Size(400, 136);
            this.groupBoxCounterAlerts.TabIndex = 106;
            this.groupBoxCounterAlerts.TabStop = false;
            this.groupBoxCounterAlerts.Text = "Counter Alerts";
            // 
            // checkBoxCounterAlertStartCondition
            // 
            this.checkBoxCounterAlertStartCondition.AutoSize = true;
            this.checkBoxCounterAlertStartCondition.Location = new System.Drawing.Point(21, 35);
            this.checkBoxCounterAlertStartCondition.Name = "checkBoxCounterAlertStartCondition";
            this.checkBoxCounterAlertStartCondition.Size = new System.Drawing.Size(154, 17);
            this.checkBoxCounterAlertStartCondition.TabIndex = 156;
            this.checkBoxCounterAlertStartCondition.Text = "Notify Alerts Start Condition";
            this.checkBoxCounterAlertStartCondition.UseVisualStyleBackColor = true;
            // 
            // labelPartialUnit
            // 
            this.labelPartialUnit.AutoSize = true;
            this.labelPartialUnit.Location = new System.Drawing.Point(335, 86);
            this.labelPartialUnit.Name = "labelPartialUnit";
            this.labelPartialUnit.Size = new System.Drawing.Size(26, 13);
            this.labelPartialUnit.TabIndex = 155;
            this.labelPartialUnit.Text = "Unit";
            // 
            // labelTotalUnit
            // 
            this.labelTotalUnit.AutoSize = true;
            this.labelTotalUnit.Location = new System.Drawing.Point(334, 62);
            this.labelTotalUnit.Name = "labelTotalUnit";
            this.labelTotalUnit.Size = new System.Drawing.Size(26, 13);
            this.labelTotalUnit.TabIndex = 154;
            this.labelTotalUnit.Text = "Unit";
            // 
            // numericUpDownPartialThreshold
            // 
            this.numericUpDownPartialThreshold.Location = new System.Drawing.Point(239, 84);
            this.numericUpDownPartialThreshold.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownPartialThreshold.Name = "numericUpDownPartialThreshold";
            this.numericUpDownPartialThreshold.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownPartialThreshold.TabIndex = 6;
            this.numericUpDownPartialThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownTotalThreshold
            // 
            this.numericUpDownTotalThreshold.Location = new System.Drawing.Point(238, 58);
            this.numericUpDownTotalThreshold.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownTotalThreshold.Name = "numericUpDownTotalThreshold";
            this.numericUpDownTotalThreshold.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownTotalThreshold.TabIndex = 6;
            this.numericUpDownTotalThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelCntSoglia
            // 
            this.labelCntSoglia.AutoSize = true;
            this.labelCntSoglia.Location = new System.Drawing.Point(18, 86);
            this.labelCntSoglia.Name = "labelCntSoglia";
            this.labelCntSoglia.Size = new System.Drawing.Size(168, 13);
            this.labelCntSoglia.TabIndex = 7;
            this.labelCntSoglia.Text = "Partial Counter Alert Threshold(>=)";
            // 
            // labelTotThreshold
            // 
            this.labelTotThreshold.AutoSize = true;
            this.labelTotThreshold.Location = new System.Drawing.Point(18, 62);
            this.labelTotThreshold.Name = "labelTotThreshold";
            this.labelTotThreshold.Size = new System.Drawing.Size(166, 13);
            this.labelTotThreshold.TabIndex = 7;
            this.labelTotThreshold.Text = "Total Counter Alert Threshold (>=)";
            // 
            // groupBoxInputAlert
            // 
            this.groupBoxInputAlert.Controls.Add(this.comboBoxStartCondition);
            this.groupBoxInputAlert.Controls.Add(this.labelStartCondition);
            this.groupBoxInputAlert.Controls.Add(this.labelAlertSeconds);
            this.groupBoxInputAlert.Controls.Add(this.numericUpDownAlarmDelay);
            this.groupBoxInputAlert.Controls.Add(this.labelFilter);
            this.groupBoxInputAlert.Location = new System.Drawing.Point(6, 12);
            this.groupBoxInputAlert.Name = "groupBoxInputAlert";
            this.groupBoxInputAlert.Size = new System.Drawing.Size(400, 89);
            this.groupBoxInputAlert.TabIndex = 105;
            this.groupBoxInputAlert.TabStop = false;
            this.groupBoxInputAlert.Text = "Input Alert";
            // 
            // comboBoxStartCondition
            // 
            this.comboBoxStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartCondition.FormattingEnabled = true;
            this.comboBoxStartCondition.Location = new System.Drawing.Point(238, 23);
            this.comboBoxStartCondition.Name = "comboBoxStartCondition";
            this.comboBoxStartCondition.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStartCondition.TabIndex = 158;
            // 
            // labelStartCondition
            // 
            this.labelStartCondition.AutoSize = true;
            this.labelStartCondition.Location = new System.Drawing.Point(18, 26);
            this.labelStartCondition.Name = "labelStartCondition";
            this.labelStartCondition.Size = new System.Drawing.Size(76, 13);
            this.labelStartCondition.TabIndex = 157;
            this.labelStartCondition.Text = "Start Condition";
            // 
            // labelAlertSeconds
            // 
            this.labelAlertSeconds.AutoSize = true;
            this.labelAlertSeconds.Location = new System.Drawing.Point(335, 52);
            this.labelAlertSeconds.Name = "labelAlertSeconds";
            this.labelAlertSeconds.Size = new System.Drawing.Size(49, 13);
            this.labelAlertSeconds.TabIndex = 156;
            this.labelAlertSeconds.Text = "Seconds";
            // 
            // numericUpDownAlarmDelay
            // 
            this.numericUpDownAlarmDelay.DecimalPlaces = 1;
            this.numericUpDownAlarmDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAlarmDelay.Location = new System.Drawing.Point(239, 50);
            this.numericUpDownAlarmDelay.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numericUpDownAlarmDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAlarmDelay.Name = "numericUpDownAlarmDelay";
            this.numericUpDownAlarmDelay.Size = new System.Drawing.Size(87, 20);
            this.numericUpDownAlarmDelay.TabIndex = 104;
            this.numericUpDownAlarmDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAlarmDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Location = new System.Drawing.Point(19, 50);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(83, 13);
            this.labelFilter.TabIndex = 103;
            this.labelFilter.Text = "Alert Filter Delay";
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.groupBoxHourCounter);
            this.tabPageAdvanced.Controls.Add(this.groupBoxDelta);
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 25);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvanced.Size = new System.Drawing.Size(412, 249);
            this.tabPageAdvanced.TabIndex = 4;
            this.tabPageAdvanced.Text = "Flow & Work Time";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // groupBoxHourCounter
            // 
            this.groupBoxHourCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxHourCounter.Controls.Add(this.radioButtonWorkNone);
            this.groupBoxHourCounter.Controls.Add(this.labelReportMonthlyOffsetDay);
            this.groupBoxHourCounter.Controls.Add(this.labelReportMonthlyOffsetTime);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownWorkDays);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownWorkSeconds);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownWorkMinutes);
            this.groupBoxHourCounter.Controls.Add(this.numericUpDownWorkHours);
            this.groupBoxHourCounter.Controls.Add(this.labelWorkCondition);
            this.groupBoxHourCounter.Controls.Add(this.radioButtonWorkCounter);
            this.groupBoxHourCounter.Controls.Add(this.radioButtonWorkTimeout);
            this.groupBoxHourCounter.Controls.Add(this.labelWorkCounterThreshold);
            this.groupBoxHourCounter.Location = new System.Drawing.Point(6, 154);
            this.groupBoxHourCounter.Name = "groupBoxHourCounter";
            this.groupBoxHourCounter.Size = new System.Drawing.Size(400, 92);
            this.groupBoxHourCounter.TabIndex = 108;
            this.groupBoxHourCounter.TabStop = false;
            this.groupBoxHourCounter.Text = "Work Time Counter";
            // 
            // radioButtonWorkNone
            // 
            this.radioButtonWorkNone.AutoSize = true;
            this.radioButtonWorkNone.Checked = true;
            this.radioButtonWorkNone.Location = new System.Drawing.Point(157, 26);
            this.radioButtonWorkNone.Name = "radioButtonWorkNone";
            this.radioButtonWorkNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonWorkNone.TabIndex = 221;
            this.radioButtonWorkNone.TabStop = true;
            this.radioButtonWorkNone.Text = "None";
            this.radioButtonWorkNone.UseVisualStyleBackColor = true;
            this.radioButtonWorkNone.CheckedChanged += new System.EventHandler(this.radioButtonWork_CheckedChanged);
            // 
            // labelReportMonthlyOffsetDay
            // 
            this.labelReportMonthlyOffsetDay.AutoSize = true;
            this.labelReportMonthlyOffsetDay.Enabled = false;
            this.labelReportMonthlyOffsetDay.Location = new System.Drawing.Point(177, 58);
            this.labelReportMonthlyOffsetDay.Name = "labelReportMonthlyOffsetDay";
            this.labelReportMonthlyOffsetDay.Size = new System.Drawing.Size(31, 13);
            this.labelReportMonthlyOffsetDay.TabIndex = 220;
            this.labelReportMonthlyOffsetDay.Text = "Days";
            // 
            // labelReportMonthlyOffsetTime
            // 
            this.labelReportMonthlyOffsetTime.AutoSize = true;
            this.labelReportMonthlyOffsetTime.Enabled = false;
            this.labelReportMonthlyOffsetTime.Location = new System.Drawing.Point(352, 58);
            this.labelReportMonthlyOffsetTime.Name = "labelReportMonthlyOffsetTime";
            this.labelReportMonthlyOffsetTime.Size = new System.Drawing.Size(30, 13);
            this.labelReportMonthlyOffsetTime.TabIndex = 219;
            this.labelReportMonthlyOffsetTime.Text = "Time";
            // 
            // numericUpDownWorkDays
            // 
            this.numericUpDownWorkDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkDays.Enabled = false;
            this.numericUpDownWorkDays.Location = new System.Drawing.Point(122, 56);
            this.numericUpDownWorkDays.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
            this.numericUpDownWorkDays.Name = "numericUpDownWorkDays";
            this.numericUpDownWorkDays.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownWorkDays.TabIndex = 218;
            this.numericUpDownWorkDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownWorkSeconds
            // 
            this.numericUpDownWorkSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkSeconds.Enabled = false;
            this.numericUpDownWorkSeconds.Location = new System.Drawing.Point(306, 56);
            this.numericUpDownWorkSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWorkSeconds.Name = "numericUpDownWorkSeconds";
            this.numericUpDownWorkSeconds.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWorkSeconds.TabIndex = 217;
            this.numericUpDownWorkSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownWorkMinutes
            // 
            this.numericUpDownWorkMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkMinutes.Enabled = false;
            this.numericUpDownWorkMinutes.Location = new System.Drawing.Point(260, 56);
            this.numericUpDownWorkMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWorkMinutes.Name = "numericUpDownWorkMinutes";
            this.numericUpDownWorkMinutes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWorkMinutes.TabIndex = 216;
            this.numericUpDownWorkMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownWorkHours
            // 
            this.numericUpDownWorkHours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownWorkHours.Enabled = false;
            this.numericUpDownWorkHours.Location = new System.Drawing.Point(214, 56);
            this.numericUpDownWorkHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownWorkHours.Name = "numericUpDownWorkHours";
            this.numericUpDownWorkHours.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWorkHours.TabIndex = 215;
            this.numericUpDownWorkHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelWorkCondition
            // 
            this.labelWorkCondition.AutoSize = true;
            this.labelWorkCondition.Location = new System.Drawing.Point(18, 28);
            this.labelWorkCondition.Name = "labelWorkCondition";
            this.labelWorkCondition.Size = new System.Drawing.Size(71, 13);
            this.labelWorkCondition.TabIndex = 161;
            this.labelWorkCondition.Text = "Counter Type";
            // 
            // radioButtonWorkCounter
            // 
            this.radioButtonWorkCounter.AutoSize = true;
            this.radioButtonWorkCounter.Location = new System.Drawing.Point(219, 26);
            this.radioButtonWorkCounter.Name = "radioButtonWorkCounter";
            this.radioButtonWorkCounter.Size = new System.Drawing.Size(77, 17);
            this.radioButtonWorkCounter.TabIndex = 160;
            this.radioButtonWorkCounter.Text = "Work Time";
            this.radioButtonWorkCounter.UseVisualStyleBackColor = true;
            this.radioButtonWorkCounter.CheckedChanged += new System.EventHandler(this.radioButtonWork_CheckedChanged);
            // 
            // radioButtonWorkTimeout
            // 
            this.radioButtonWorkTimeout.AutoSize = true;
            this.radioButtonWorkTimeout.Location = new System.Drawing.Point(309, 26);
            this.radioButtonWorkTimeout.Name = "radioButtonWorkTimeout";
            this.radioButtonWorkTimeout.Size = new System.Drawing.Size(63, 17);
            this.radioButtonWorkTimeout.TabIndex = 159;
            this.radioButtonWorkTimeout.Text = "Timeout";
            this.radioButtonWorkTimeout.UseVisualStyleBackColor = true;
            this.radioButtonWorkTimeout.CheckedChanged += new System.EventHandler(this.radioButtonWork_CheckedChanged);
            // 
            // labelWorkCounterThreshold
            // 
            this.labelWorkCounterThreshold.AutoSize = true;
            this.labelWorkCounterThreshold.Enabled = false;
            this.labelWorkCounterThreshold.Location = new System.Drawing.Point(18, 58);
            this.labelWorkCounterThreshold.Name = "labelWorkCounterThreshold";
            this.labelWorkCounterThreshold.Size = new System.Drawing.Size(83, 13);
            this.labelWorkCounterThreshold.TabIndex = 12;
            this.labelWorkCounterThreshold.Text = "Alarm Threshold";
            // 
            // groupBoxDelta
            // 
            this.groupBoxDelta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDelta.Controls.Add(this.radioButtonDeltaNone);
            this.groupBoxDelta.Controls.Add(this.checkBoxDeltaCondition);
            this.groupBoxDelta.Controls.Add(this.labelDeltaLogic);
            this.groupBoxDelta.Controls.Add(this.radioButtonDeltaLeak);
            this.groupBoxDelta.Controls.Add(this.radioButtonDeltaGreater);
            this.groupBoxDelta.Controls.Add(this.radioButtonDeltaLesser);
            this.groupBoxDelta.Controls.Add(this.labelDeltaUnit);
            this.groupBoxDelta.Controls.Add(this.labelLogReport);
            this.groupBoxDelta.Controls.Add(this.labelDeltaCondition);
            this.groupBoxDelta.Controls.Add(this.numericUpDownDeltaThreshold);
            this.groupBoxDelta.Controls.Add(this.labelDeltaThreshold);
            this.groupBoxDelta.Location = new System.Drawing.Point(6, 12);
            this.groupBoxDelta.Name = "groupBoxDelta";
            this.groupBoxDelta.Size = new System.Drawing.Size(400, 136);
            this.groupBoxDelta.TabIndex = 107;
            this.groupBoxDelta.TabStop = false;
            this.groupBoxDelta.Text = "Flow Alert (Delta Counter)";
            // 
            // radioButtonDeltaNone
            // 
            this.radioButtonDeltaNone.AutoSize = true;
            this.radioButtonDeltaNone.Checked = true;
            this.radioButtonDeltaNone.Enabled = false;
            this.radioButtonDeltaNone.Location = new System.Drawing.Point(122, 47);
            this.radioButtonDeltaNone.Name = "radioButtonDeltaNone";
            this.radioButtonDeltaNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonDeltaNone.TabIndex = 164;
            this.radioButtonDeltaNone.TabStop = true;
            this.radioButtonDeltaNone.Text = "None";
            this.radioButtonDeltaNone.UseVisualStyleBackColor = true;
            this.radioButtonDeltaNone.CheckedChanged += new System.EventHandler(this.radioButtonDelta_CheckedChanged);
            // 
            // checkBoxDeltaCondition
            // 
            this.checkBoxDeltaCondition.AutoSize = true;
            this.checkBoxDeltaCondition.Checked = true;
            this.checkBoxDeltaCondition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDeltaCondition.Enabled = false;
            this.checkBoxDeltaCondition.Location = new System.Drawing.Point(208, 104);
            this.checkBoxDeltaCondition.Name = "checkBoxDeltaCondition";
            this.checkBoxDeltaCondition.Size = new System.Drawing.Size(150, 17);
            this.checkBoxDeltaCondition.TabIndex = 163;
            this.checkBoxDeltaCondition.Text = "Notify State Changes Only";
            this.checkBoxDeltaCondition.UseVisualStyleBackColor = true;
            // 
            // labelDeltaLogic
            // 
            this.labelDeltaLogic.AutoSize = true;
            this.labelDeltaLogic.Enabled = false;
            this.labelDeltaLogic.Location = new System.Drawing.Point(103, 80);
            this.labelDeltaLogic.Name = "labelDeltaLogic";
            this.labelDeltaLogic.Size = new System.Drawing.Size(44, 13);
            this.labelDeltaLogic.TabIndex = 162;
            this.labelDeltaLogic.Text = "UNDEF";
            // 
            // radioButtonDeltaLeak
            // 
            this.radioButtonDeltaLeak.AutoSize = true;
            this.radioButtonDeltaLeak.Enabled = false;
            this.radioButtonDeltaLeak.Location = new System.Drawing.Point(309, 47);
            this.radioButtonDeltaLeak.Name = "radioButtonDeltaLeak";
            this.radioButtonDeltaLeak.Size = new System.Drawing.Size(85, 17);
            this.radioButtonDeltaLeak.TabIndex = 158;
            this.radioButtonDeltaLeak.Text = "Leak Control";
            this.radioButtonDeltaLeak.UseVisualStyleBackColor = true;
            this.radioButtonDeltaLeak.CheckedChanged += new System.EventHandler(this.radioButtonDelta_CheckedChanged);
            // 
            // radioButtonDeltaGreater
            // 
            this.radioButtonDeltaGreater.AutoSize = true;
            this.radioButtonDeltaGreater.Enabled = false;
            this.radioButtonDeltaGreater.Location = new System.Drawing.Point(243, 47);
            this.radioButtonDeltaGreater.Name = "radioButtonDeltaGreater";
            this.radioButtonDeltaGreater.Size = new System.Drawing.Size(60, 17);
            this.radioButtonDeltaGreater.TabIndex = 157;
            this.radioButtonDeltaGreater.Text = "Greater";
            this.radioButtonDeltaGreater.UseVisualStyleBackColor = true;
            this.radioButtonDeltaGreater.CheckedChanged += new System.EventHandler(this.radioButtonDelta_CheckedChanged);
            // 
            // radioButtonDeltaLesser
            // 
            this.radioButtonDeltaLesser.AutoSize = true;
            this.radioButtonDeltaLesser.Enabled = false;
            this.radioButtonDeltaLesser.Location = new System.Drawing.Point(178, 47);
            this.radioButtonDeltaLesser.Name = "radioButtonDeltaLesser";
            this.radioButtonDeltaLesser.Size = new System.Drawing.Size(56, 17);
            this.radioButtonDeltaLesser.TabIndex = 156;
            this.radioButtonDeltaLesser.Text = "Lesser";
            this.radioButtonDeltaLesser.UseVisualStyleBackColor = true;
            this.radioButtonDeltaLesser.CheckedChanged += new System.EventHandler(this.radioButtonDelta_CheckedChanged);
            // 
            // labelDeltaUnit
            // 
            this.labelDeltaUnit.AutoSize = true;
            this.labelDeltaUnit.Enabled = false;
            this.labelDeltaUnit.Location = new System.Drawing.Point(334, 80);
            this.labelDeltaUnit.Name = "labelDeltaUnit";
            this.labelDeltaUnit.Size = new System.Drawing.Size(26, 13);
            this.labelDeltaUnit.TabIndex = 155;
            this.labelDeltaUnit.Text = "Unit";
            // 
            // labelLogReport
            // 
            this.labelLogReport.AutoSize = true;
            this.labelLogReport.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelLogReport.Location = new System.Drawing.Point(18, 25);
            this.labelLogReport.Name = "labelLogReport";
            this.labelLogReport.Size = new System.Drawing.Size(38, 13);
            this.labelLogReport.TabIndex = 112;
            this.labelLogReport.Text = "Wait...";
            // 
            // labelDeltaCondition
            // 
            this.labelDeltaCondition.AutoSize = true;
            this.labelDeltaCondition.Enabled = false;
            this.labelDeltaCondition.Location = new System.Drawing.Point(18, 49);
            this.labelDeltaCondition.Name = "labelDeltaCondition";
            this.labelDeltaCondition.Size = new System.Drawing.Size(75, 13);
            this.labelDeltaCondition.TabIndex = 111;
            this.labelDeltaCondition.Text = "Alert Condition";
            // 
            // numericUpDownDeltaThreshold
            // 
            this.numericUpDownDeltaThreshold.Enabled = false;
            this.numericUpDownDeltaThreshold.Location = new System.Drawing.Point(208, 78);
            this.numericUpDownDeltaThreshold.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownDeltaThreshold.Name = "numericUpDownDeltaThreshold";
            this.numericUpDownDeltaThreshold.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownDeltaThreshold.TabIndex = 110;
            this.numericUpDownDeltaThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDeltaThreshold
            // 
            this.labelDeltaThreshold.AutoSize = true;
            this.labelDeltaThreshold.Enabled = false;
            this.labelDeltaThreshold.Location = new System.Drawing.Point(18, 80);
            this.labelDeltaThreshold.Name = "labelDeltaThreshold";
            this.labelDeltaThreshold.Size = new System.Drawing.Size(83, 13);
            this.labelDeltaThreshold.TabIndex = 12;
            this.labelDeltaThreshold.Text = "Alarm Threshold";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(332, 337);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 137;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(226, 337);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 136;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(13, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 146;
            this.textBoxLabel.Text = "DIN";
            this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 337);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 179;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(313, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(116, 13);
            this.labelDescription.TabIndex = 187;
            this.labelDescription.Text = "Configure Digital Inputs";
            // 
            // DinDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 372);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DinDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DinDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxNPN.ResumeLayout(false);
            this.groupBoxNPN.PerformLayout();
            this.groupBoxPulseWeight.ResumeLayout(false);
            this.groupBoxPulseWeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDecimalPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWeight)).EndInit();
            this.groupBoxLogica.ResumeLayout(false);
            this.groupBoxLogica.PerformLayout();
            this.tabPageAlerts.ResumeLayout(false);
            this.groupBoxCounterAlerts.ResumeLayout(false);
            this.groupBoxCounterAlerts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPartialThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalThreshold)).EndInit();
            this.groupBoxInputAlert.ResumeLayout(false);
            this.groupBoxInputAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmDelay)).EndInit();
            this.tabPageAdvanced.ResumeLayout(false);
            this.groupBoxHourCounter.ResumeLayout(false);
            this.groupBoxHourCounter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWorkHours)).EndInit();
            this.groupBoxDelta.ResumeLayout(false);
            this.groupBoxDelta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeltaThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxPulseWeight;
        private System.Windows.Forms.NumericUpDown numericUpDownPulseWeight;
        private System.Windows.Forms.Label labelPulseWeight;
        private System.Windows.Forms.GroupBox groupBoxLogica;
        private System.Windows.Forms.Label labelInputLogic;
        private System.Windows.Forms.TabPage tabPageAlerts;
        private System.Windows.Forms.GroupBox groupBoxInputAlert;
        private System.Windows.Forms.NumericUpDown numericUpDownAlarmDelay;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.Label labelLogReport;
        private System.Windows.Forms.GroupBox groupBoxDelta;
        private System.Windows.Forms.Label labelDeltaCondition;
        private System.Windows.Forms.NumericUpDown numericUpDownDeltaThreshold;
        private System.Windows.Forms.Label labelDeltaThreshold;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelPulseUnit;
        private System.Windows.Forms.Label labelAlertSeconds;
        private System.Windows.Forms.Label labelDeltaUnit;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.GroupBox groupBoxNPN;
        private System.Windows.Forms.Label labelInputType;
        private System.Windows.Forms.RadioButton radioButtonPNP;
        private System.Windows.Forms.RadioButton radioButtonNPN;
        private System.Windows.Forms.CheckBox checkBoxEnableUT;
        private System.Windows.Forms.RadioButton radioButtonNC;
        private System.Windows.Forms.RadioButton radioButtonNO;
        private System.Windows.Forms.TextBox textBoxUnit;
        private System.Windows.Forms.Label labelDecimalPlaces;
        private System.Windows.Forms.NumericUpDown numericUpDownDecimalPlaces;
        private System.Windows.Forms.Label labelPartialUnit;
        private System.Windows.Forms.NumericUpDown numericUpDownPartialThreshold;
        private System.Windows.Forms.Label labelCntSoglia;
        private System.Windows.Forms.GroupBox groupBoxCounterAlerts;
        private System.Windows.Forms.Label labelTotalUnit;
        private System.Windows.Forms.NumericUpDown numericUpDownTotalThreshold;
        private System.Windows.Forms.Label labelTotThreshold;
        private System.Windows.Forms.GroupBox groupBoxHourCounter;
        private System.Windows.Forms.Label labelWorkCounterThreshold;
        private System.Windows.Forms.RadioButton radioButtonWorkCounter;
        private System.Windows.Forms.RadioButton radioButtonWorkTimeout;
        private System.Windows.Forms.RadioButton radioButtonDeltaLeak;
        private System.Windows.Forms.RadioButton radioButtonDeltaGreater;
        private System.Windows.Forms.RadioButton radioButtonDeltaLesser;
        private System.Windows.Forms.Label labelWorkCondition;
        private System.Windows.Forms.Label labelDeltaLogic;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ComboBox comboBoxStartCondition;
        private System.Windows.Forms.Label labelStartCondition;
        private System.Windows.Forms.CheckBox checkBoxCounterAlertStartCondition;
        private System.Windows.Forms.Label labelReportMonthlyOffsetDay;
        private System.Windows.Forms.Label labelReportMonthlyOffsetTime;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkDays;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownWorkHours;
        private System.Windows.Forms.CheckBox checkBoxDeltaCondition;
        private System.Windows.Forms.Label labelCounterRange;
        private System.Windows.Forms.Label labelCounterRangeMessage;
        private System.Windows.Forms.RadioButton radioButtonDeltaNone;
        private System.Windows.Forms.RadioButton radioButtonWorkNone;
    }
}
