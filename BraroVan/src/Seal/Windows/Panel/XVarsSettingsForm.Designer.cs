namespace Seal.Windows.Panel
{
    partial class XVarsSettingsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxModbusMaster;
        private System.Windows.Forms.GroupBox groupBoxModbusClient;
        private System.Windows.Forms.Label labelRtuNoAnswerRetries;
        private System.Windows.Forms.NumericUpDown numericUpDownRtuNoAnswerRetries;
        private System.Windows.Forms.Label labelTcpNoAnswerRetries;
        private System.Windows.Forms.NumericUpDown numericUpDownTcpNoAnswerRetries;
        private System.Windows.Forms.Label labelRtuStartDelayUnit;
        private System.Windows.Forms.NumericUpDown numericUpDownRtuStartDelay;
        private System.Windows.Forms.Label labelRtuStartDelay;
        private System.Windows.Forms.Label labelTcpDelayUnit;
        private System.Windows.Forms.Label labelTcpRecvTimeoutUnit;
        private System.Windows.Forms.Label labelTcpRecvTimeout;
        private System.Windows.Forms.NumericUpDown numericUpDownTcpDelay;
        private System.Windows.Forms.Label labelTcpDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownTcpRecvTimeout;
        private System.Windows.Forms.Label labelTcpStartDelayUnit;
        private System.Windows.Forms.NumericUpDown numericUpDownTcpStartDelay;
        private System.Windows.Forms.Label labelTcpStartDelay;
        private System.Windows.Forms.Label labelTcpConnectionTimeoutUnit;
        private System.Windows.Forms.Label labelTcpConnectionTimeout;
        private System.Windows.Forms.NumericUpDown numericUpDownTcpConnectionTimeout;
        private System.Windows.Forms.Label labelTcpSendTimeoutUnit;
        private System.Windows.Forms.Label labelTcpSendTimeout;
        private System.Windows.Forms.NumericUpDown numericUpDownTcpSendTimeout;
        private System.Windows.Forms.GroupBox groupBoxModbusBridge;
        private System.Windows.Forms.Label labelUIDServer;
        private System.Windows.Forms.NumericUpDown numericUpDownUIDMaxBridge1;
        private System.Windows.Forms.Label labelAssigneUIDBridge1;
        private System.Windows.Forms.CheckBox checkBoxEnableBridge1;
        private System.Windows.Forms.NumericUpDown numericUpDownUIDOffsetBridge1;
        private System.Windows.Forms.NumericUpDown numericUpDownUIDMinBridge1;
        private System.Windows.Forms.CheckBox checkBoxBridgeRemapAddress;
        private System.Windows.Forms.NumericUpDown numericUpDownUIDOffsetBridge2;
        private System.Windows.Forms.NumericUpDown numericUpDownUIDMinBridge2;
        private System.Windows.Forms.CheckBox checkBoxEnableBridge2;
        private System.Windows.Forms.Label labelAssigneUIDBridge2;
        private System.Windows.Forms.NumericUpDown numericUpDownUIDMaxBridge2;
        private System.Windows.Forms.NumericUpDown numericUpDownUIDServer;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelBridgeWarning;
        private System.Windows.Forms.Label labelToBridge2;
        private System.Windows.Forms.Label labelToBridge1;
        private System.Windows.Forms.Label labelFromBridge1;
        private System.Windows.Forms.Label labelFromBridge2;
        private System.Windows.Forms.Label labelRemapBridge2;
        private System.Windows.Forms.Label labelRemapBridge1;
        private System.Windows.Forms.Label labelProcessNoAnswer;
        private System.Windows.Forms.CheckBox checkBoxProcessNoAnswer;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XVarsSettingsForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxModbusMaster = new System.Windows.Forms.GroupBox();
            this.labelProcessNoAnswer = new System.Windows.Forms.Label();
            this.checkBoxProcessNoAnswer = new System.Windows.Forms.CheckBox();
            this.labelRtuStartDelayUnit = new System.Windows.Forms.Label();
            this.numericUpDownRtuStartDelay = new System.Windows.Forms.NumericUpDown();
            this.labelRtuStartDelay = new System.Windows.Forms.Label();
            this.labelRtuNoAnswerRetries = new System.Windows.Forms.Label();
            this.numericUpDownRtuNoAnswerRetries = new System.Windows.Forms.NumericUpDown();
            this.groupBoxModbusClient = new System.Windows.Forms.GroupBox();
            this.labelTcpConnectionTimeoutUnit = new System.Windows.Forms.Label();
            this.labelTcpConnectionTimeout = new System.Windows.Forms.Label();
            this.numericUpDownTcpConnectionTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelTcpSendTimeoutUnit = new System.Windows.Forms.Label();
            this.labelTcpSendTimeout = new System.Windows.Forms.Label();
            this.numericUpDownTcpSendTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelTcpStartDelayUnit = new System.Windows.Forms.Label();
            this.labelTcpDelayUnit = new System.Windows.Forms.Label();
            this.numericUpDownTcpStartDelay = new System.Windows.Forms.NumericUpDown();
            this.labelTcpStartDelay = new System.Windows.Forms.Label();
            this.labelTcpRecvTimeoutUnit = new System.Windows.Forms.Label();
            this.labelTcpRecvTimeout = new System.Windows.Forms.Label();
            this.numericUpDownTcpDelay = new System.Windows.Forms.NumericUpDown();
            this.labelTcpDelay = new System.Windows.Forms.Label();
            this.numericUpDownTcpRecvTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelTcpNoAnswerRetries = new System.Windows.Forms.Label();
            this.numericUpDownTcpNoAnswerRetries = new System.Windows.Forms.NumericUpDown();
            this.groupBoxModbusBridge = new System.Windows.Forms.GroupBox();
            this.labelToBridge2 = new System.Windows.Forms.Label();
            this.labelToBridge1 = new System.Windows.Forms.Label();
            this.labelFromBridge1 = new System.Windows.Forms.Label();
            this.labelFromBridge2 = new System.Windows.Forms.Label();
            this.labelRemapBridge2 = new System.Windows.Forms.Label();
            this.labelRemapBridge1 = new System.Windows.Forms.Label();
            this.labelBridgeWarning = new System.Windows.Forms.Label();
            this.numericUpDownUIDServer = new System.Windows.Forms.NumericUpDown();
            this.checkBoxBridgeRemapAddress = new System.Windows.Forms.CheckBox();
            this.numericUpDownUIDOffsetBridge2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownUIDMinBridge2 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnableBridge2 = new System.Windows.Forms.CheckBox();
            this.labelAssigneUIDBridge2 = new System.Windows.Forms.Label();
            this.numericUpDownUIDMaxBridge2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownUIDOffsetBridge1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownUIDMinBridge1 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnableBridge1 = new System.Windows.Forms.CheckBox();
            this.labelAssigneUIDBridge1 = new System.Windows.Forms.Label();
            this.labelUIDServer = new System.Windows.Forms.Label();
            this.numericUpDownUIDMaxBridge1 = new System.Windows.Forms.NumericUpDown();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxModbusMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRtuStartDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRtuNoAnswerRetries)).BeginInit();
            this.groupBoxModbusClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpConnectionTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpSendTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpStartDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpRecvTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpNoAnswerRetries)).BeginInit();
            this.groupBoxModbusBridge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDOffsetBridge2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDMinBridge2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDMaxBridge2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDOffsetBridge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDMinBridge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDMaxBridge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 582);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.Location = new System.Drawing.Point(402, 582);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 183;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonApply.Location = new System.Drawing.Point(296, 582);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 182;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxModbusMaster
            // 
            this.groupBoxModbusMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxModbusMaster.Controls.Add(this.labelProcessNoAnswer);
            this.groupBoxModbusMaster.Controls.Add(this.checkBoxProcessNoAnswer);
            this.groupBoxModbusMaster.Controls.Add(this.labelRtuStartDelayUnit);
            this.groupBoxModbusMaster.Controls.Add(this.numericUpDownRtuStartDelay);
            this.groupBoxModbusMaster.Controls.Add(this.labelRtuStartDelay);
            this.groupBoxModbusMaster.Controls.Add(this.labelRtuNoAnswerRetries);
            this.groupBoxModbusMaster.Controls.Add(this.numericUpDownRtuNoAnswerRetries);
            this.groupBoxModbusMaster.Location = new System.Drawing.Point(12, 260);
            this.groupBoxModbusMaster.Name = "groupBoxModbusMaster";
            this.groupBoxModbusMaster.Size = new System.Drawing.Size(490, 113);
            this.groupBoxModbusMaster.TabIndex = 189;
            this.groupBoxModbusMaster.TabStop = false;
            this.groupBoxModbusMaster.Text = "RTU Modbus Master";
            // 
            // labelProcessNoAnswer
            // 
            this.labelProcessNoAnswer.AutoSize = true;
            this.labelProcessNoAnswer.Enabled = false;
            this.labelProcessNoAnswer.Location = new System.Drawing.Point(7, 58);
            this.labelProcessNoAnswer.Name = "labelProcessNoAnswer";
            this.labelProcessNoAnswer.Size = new System.Drawing.Size(119, 13);
            this.labelProcessNoAnswer.TabIndex = 242;
            this.labelProcessNoAnswer.Text = "No-Answer Propagation";
            // 
            // checkBoxProcessNoAnswer
            // 
            this.checkBoxProcessNoAnswer.AutoSize = true;
            this.checkBoxProcessNoAnswer.Enabled = false;
            this.checkBoxProcessNoAnswer.Location = new System.Drawing.Point(222, 57);
            this.checkBoxProcessNoAnswer.Name = "checkBoxProcessNoAnswer";
            this.checkBoxProcessNoAnswer.Size = new System.Drawing.Size(171, 17);
            this.checkBoxProcessNoAnswer.TabIndex = 241;
            this.checkBoxProcessNoAnswer.Text = "Propagate in Process Function";
            this.checkBoxProcessNoAnswer.UseVisualStyleBackColor = true;
            // 
            // labelRtuStartDelayUnit
            // 
            this.labelRtuStartDelayUnit.AutoSize = true;
            this.labelRtuStartDelayUnit.Enabled = false;
            this.labelRtuStartDelayUnit.Location = new System.Drawing.Point(337, 82);
            this.labelRtuStartDelayUnit.Name = "labelRtuStartDelayUnit";
            this.labelRtuStartDelayUnit.Size = new System.Drawing.Size(49, 13);
            this.labelRtuStartDelayUnit.TabIndex = 240;
            this.labelRtuStartDelayUnit.Text = "Seconds";
            // 
            // numericUpDownRtuStartDelay
            // 
            this.numericUpDownRtuStartDelay.DecimalPlaces = 1;
            this.numericUpDownRtuStartDelay.Enabled = false;
            this.numericUpDownRtuStartDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRtuStartDelay.Location = new System.Drawing.Point(222, 80);
            this.numericUpDownRtuStartDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownRtuStartDelay.Name = "numericUpDownRtuStartDelay";
            this.numericUpDownRtuStartDelay.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownRtuStartDelay.TabIndex = 239;
            this.numericUpDownRtuStartDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelRtuStartDelay
            // 
            this.labelRtuStartDelay.AutoSize = true;
            this.labelRtuStartDelay.Enabled = false;
            this.labelRtuStartDelay.Location = new System.Drawing.Point(7, 82);
            this.labelRtuStartDelay.Name = "labelRtuStartDelay";
            this.labelRtuStartDelay.Size = new System.Drawing.Size(59, 13);
            this.labelRtuStartDelay.TabIndex = 238;
            this.labelRtuStartDelay.Text = "Start Delay";
            // 
            // labelRtuNoAnswerRetries
            // 
            this.labelRtuNoAnswerRetries.AutoSize = true;
            this.labelRtuNoAnswerRetries.Location = new System.Drawing.Point(7, 30);
            this.labelRtuNoAnswerRetries.Name = "labelRtuNoAnswerRetries";
            this.labelRtuNoAnswerRetries.Size = new System.Drawing.Size(95, 13);
            this.labelRtuNoAnswerRetries.TabIndex = 224;
            this.labelRtuNoAnswerRetries.Text = "No-Answer Retries";
            // 
            // numericUpDownRtuNoAnswerRetries
            // 
            this.numericUpDownRtuNoAnswerRetries.Location = new System.Drawing.Point(222, 28);
            this.numericUpDownRtuNoAnswerRetries.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownRtuNoAnswerRetries.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRtuNoAnswerRetries.Name = "numericUpDownRtuNoAnswerRetries";
            this.numericUpDownRtuNoAnswerRetries.Size = new System.Drawing.Size(46, 20);
            this.numericUpDownRtuNoAnswerRetries.TabIndex = 223;
            this.numericUpDownRtuNoAnswerRetries.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRtuNoAnswerRetries.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // groupBoxModbusClient
            // 
            this.groupBoxModbusClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxModbusClient.Controls.Add(this.labelTcpConnectionTimeoutUnit);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpConnectionTimeout);
            this.groupBoxModbusClient.Controls.Add(this.numericUpDownTcpConnectionTimeout);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpSendTimeoutUnit);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpSendTimeout);
            this.groupBoxModbusClient.Controls.Add(this.numericUpDownTcpSendTimeout);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpStartDelayUnit);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpDelayUnit);
            this.groupBoxModbusClient.Controls.Add(this.numericUpDownTcpStartDelay);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpStartDelay);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpRecvTimeoutUnit);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpRecvTimeout);
            this.groupBoxModbusClient.Controls.Add(this.numericUpDownTcpDelay);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpDelay);
            this.groupBoxModbusClient.Controls.Add(this.numericUpDownTcpRecvTimeout);
            this.groupBoxModbusClient.Controls.Add(this.labelTcpNoAnswerRetries);
            this.groupBoxModbusClient.Controls.Add(this.numericUpDownTcpNoAnswerRetries);
            this.groupBoxModbusClient.Location = new System.Drawing.Point(12, 379);
            this.groupBoxModbusClient.Name = "groupBoxModbusClient";
            this.groupBoxModbusClient.Size = new System.Drawing.Size(490, 194);
            this.groupBoxModbusClient.TabIndex = 190;
            this.groupBoxModbusClient.TabStop = false;
            this.groupBoxModbusClient.Text = "TCP-IP Modbus Client";
            // 
            // labelTcpConnectionTimeoutUnit
            // 
            this.labelTcpConnectionTimeoutUnit.AutoSize = true;
            this.labelTcpConnectionTimeoutUnit.Enabled = false;
            this.labelTcpConnectionTimeoutUnit.Location = new System.Drawing.Point(337, 108);
            this.labelTcpConnectionTimeoutUnit.Name = "labelTcpConnectionTimeoutUnit";
            this.labelTcpConnectionTimeoutUnit.Size = new System.Drawing.Size(49, 13);
            this.labelTcpConnectionTimeoutUnit.TabIndex = 249;
            this.labelTcpConnectionTimeoutUnit.Text = "Seconds";
            // 
            // labelTcpConnectionTimeout
            // 
            this.labelTcpConnectionTimeout.AutoSize = true;
            this.labelTcpConnectionTimeout.Enabled = false;
            this.labelTcpConnectionTimeout.Location = new System.Drawing.Point(7, 108);
            this.labelTcpConnectionTimeout.Name = "labelTcpConnectionTimeout";
            this.labelTcpConnectionTimeout.Size = new System.Drawing.Size(102, 13);
            this.labelTcpConnectionTimeout.TabIndex = 248;
            this.labelTcpConnectionTimeout.Text = "Connection Timeout";
            // 
            // numericUpDownTcpConnectionTimeout
            // 
            this.numericUpDownTcpConnectionTimeout.DecimalPlaces = 1;
            this.numericUpDownTcpConnectionTimeout.Enabled = false;
            this.numericUpDownTcpConnectionTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownTcpConnectionTimeout.Location = new System.Drawing.Point(222, 106);
            this.numericUpDownTcpConnectionTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownTcpConnectionTimeout.Name = "numericUpDownTcpConnectionTimeout";
            this.numericUpDownTcpConnectionTimeout.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownTcpConnectionTimeout.TabIndex = 247;
            this.numericUpDownTcpConnectionTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownTcpConnectionTimeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // labelTcpSendTimeoutUnit
            // 
            this.labelTcpSendTimeoutUnit.AutoSize = true;
            this.labelTcpSendTimeoutUnit.Enabled = false;
            this.labelTcpSendTimeoutUnit.Location = new System.Drawing.Point(337, 160);
            this.labelTcpSendTimeoutUnit.Name = "labelTcpSendTimeoutUnit";
            this.labelTcpSendTimeoutUnit.Size = new System.Drawing.Size(49, 13);
            this.labelTcpSendTimeoutUnit.TabIndex = 246;
            this.labelTcpSendTimeoutUnit.Text = "Seconds";
            // 
            // labelTcpSendTimeout
            // 
            this.labelTcpSendTimeout.AutoSize = true;
            this.labelTcpSendTimeout.Enabled = false;
            this.labelTcpSendTimeout.Location = new System.Drawing.Point(7, 160);
            this.labelTcpSendTimeout.Name = "labelTcpSendTimeout";
            this.labelTcpSendTimeout.Size = new System.Drawing.Size(73, 13);
            this.labelTcpSendTimeout.TabIndex = 245;
            this.labelTcpSendTimeout.Text = "Send Timeout";
            // 
            // numericUpDownTcpSendTimeout
            // 
            this.numericUpDownTcpSendTimeout.DecimalPlaces = 1;
            this.numericUpDownTcpSendTimeout.Enabled = false;
            this.numericUpDownTcpSendTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownTcpSendTimeout.Location = new System.Drawing.Point(222, 158);
            this.numericUpDownTcpSendTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownTcpSendTimeout.Name = "numericUpDownTcpSendTimeout";
            this.numericUpDownTcpSendTimeout.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownTcpSendTimeout.TabIndex = 244;
            this.numericUpDownTcpSendTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownTcpSendTimeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // labelTcpStartDelayUnit
            // 
            this.labelTcpStartDelayUnit.AutoSize = true;
            this.labelTcpStartDelayUnit.Enabled = false;
            this.labelTcpStartDelayUnit.Location = new System.Drawing.Point(337, 56);
            this.labelTcpStartDelayUnit.Name = "labelTcpStartDelayUnit";
            this.labelTcpStartDelayUnit.Size = new System.Drawing.Size(49, 13);
            this.labelTcpStartDelayUnit.TabIndex = 243;
            this.labelTcpStartDelayUnit.Text = "Seconds";
            // 
            // labelTcpDelayUnit
            // 
            this.labelTcpDelayUnit.AutoSize = true;
            this.labelTcpDelayUnit.Location = new System.Drawing.Point(337, 82);
            this.labelTcpDelayUnit.Name = "labelTcpDelayUnit";
            this.labelTcpDelayUnit.Size = new System.Drawing.Size(49, 13);
            this.labelTcpDelayUnit.TabIndex = 237;
            this.labelTcpDelayUnit.Text = "Seconds";
            // 
            // numericUpDownTcpStartDelay
            // 
            this.numericUpDownTcpStartDelay.DecimalPlaces = 1;
            this.numericUpDownTcpStartDelay.Enabled = false;
            this.numericUpDownTcpStartDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownTcpStartDelay.Location = new System.Drawing.Point(222, 54);
            this.numericUpDownTcpStartDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownTcpStartDelay.Name = "numericUpDownTcpStartDelay";
            this.numericUpDownTcpStartDelay.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownTcpStartDelay.TabIndex = 242;
            this.numericUpDownTcpStartDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTcpStartDelay
            // 
            this.labelTcpStartDelay.AutoSize = true;
            this.labelTcpStartDelay.Enabled = false;
            this.labelTcpStartDelay.Location = new System.Drawing.Point(7, 56);
            this.labelTcpStartDelay.Name = "labelTcpStartDelay";
            this.labelTcpStartDelay.Size = new System.Drawing.Size(59, 13);
            this.labelTcpStartDelay.TabIndex = 241;
            this.labelTcpStartDelay.Text = "Start Delay";
            // 
            // labelTcpRecvTimeoutUnit
            // 
            this.labelTcpRecvTimeoutUnit.AutoSize = true;
            this.labelTcpRecvTimeoutUnit.Enabled = false;
            this.labelTcpRecvTimeoutUnit.Location = new System.Drawing.Point(337, 134);
            this.labelTcpRecvTimeoutUnit.Name = "labelTcpRecvTimeoutUnit";
            this.labelTcpRecvTimeoutUnit.Size = new System.Drawing.Size(49, 13);
            this.labelTcpRecvTimeoutUnit.TabIndex = 238;
            this.labelTcpRecvTimeoutUnit.Text = "Seconds";
            // 
            // labelTcpRecvTimeout
            // 
            this.labelTcpRecvTimeout.AutoSize = true;
            this.labelTcpRecvTimeout.Enabled = false;
            this.labelTcpRecvTimeout.Location = new System.Drawing.Point(7, 134);
            this.labelTcpRecvTimeout.Name = "labelTcpRecvTimeout";
            this.labelTcpRecvTimeout.Size = new System.Drawing.Size(88, 13);
            this.labelTcpRecvTimeout.TabIndex = 236;
            this.labelTcpRecvTimeout.Text = "Receive Timeout";
            // 
            // numericUpDownTcpDelay
            // 
            this.numericUpDownTcpDelay.DecimalPlaces = 1;
            this.numericUpDownTcpDelay.Enabled = false;
            this.numericUpDownTcpDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownTcpDelay.Location = new System.Drawing.Point(222, 80);
            this.numericUpDownTcpDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownTcpDelay.Name = "numericUpDownTcpDelay";
            this.numericUpDownTcpDelay.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownTcpDelay.TabIndex = 235;
            this.numericUpDownTcpDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownTcpDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // labelTcpDelay
            // 
            this.labelTcpDelay.AutoSize = true;
            this.labelTcpDelay.Location = new System.Drawing.Point(7, 82);
            this.labelTcpDelay.Name = "labelTcpDelay";
            this.labelTcpDelay.Size = new System.Drawing.Size(127, 13);
            this.labelTcpDelay.TabIndex = 234;
            this.labelTcpDelay.Text = "Delay Between Requests";
            // 
            // numericUpDownTcpRecvTimeout
            // 
            this.numericUpDownTcpRecvTimeout.DecimalPlaces = 1;
            this.numericUpDownTcpRecvTimeout.Enabled = false;
            this.numericUpDownTcpRecvTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownTcpRecvTimeout.Location = new System.Drawing.Point(222, 132);
            this.numericUpDownTcpRecvTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            65536});
            this.numericUpDownTcpRecvTimeout.Name = "numericUpDownTcpRecvTimeout";
            this.numericUpDownTcpRecvTimeout.Size = new System.Drawing.Size(109, 20);
            this.numericUpDownTcpRecvTimeout.TabIndex = 233;
            this.numericUpDownTcpRecvTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownTcpRecvTimeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // labelTcpNoAnswerRetries
            // 
            this.labelTcpNoAnswerRetries.AutoSize = true;
            this.labelTcpNoAnswerRetries.Enabled = false;
            this.labelTcpNoAnswerRetries.Location = new System.Drawing.Point(7, 30);
            this.labelTcpNoAnswerRetries.Name = "labelTcpNoAnswerRetries";
            this.labelTcpNoAnswerRetries.Size = new System.Drawing.Size(95, 13);
            this.labelTcpNoAnswerRetries.TabIndex = 226;
            this.labelTcpNoAnswerRetries.Text = "No-Answer Retries";
            // 
            // numericUpDownTcpNoAnswerRetries
            // 
            this.numericUpDownTcpNoAnswerRetries.Enabled = false;
            this.numericUpDownTcpNoAnswerRetries.Location = new System.Drawing.Point(222, 28);
            this.numericUpDownTcpNoAnswerRetries.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownTcpNoAnswerRetries.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTcpNoAnswerRetries.Name = "numericUpDownTcpNoAnswerRetries";
            this.numericUpDownTcpNoAnswerRetries.Size = new System.Drawing.Size(46, 20);
            this.numericUpDownTcpNoAnswerRetries.TabIndex = 225;
            this.numericUpDownTcpNoAnswerRetries.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownTcpNoAnswerRetries.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // groupBoxModbusBridge
            // 
            this.groupBoxModbusBridge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxModbusBridge.Controls.Add(this.labelToBridge2);
            this.groupBoxModbusBridge.Controls.Add(this.labelToBridge1);
            this.groupBoxModbusBridge.Controls.Add(this.labelFromBridge1);
            this.groupBoxModbusBridge.Controls.Add(this.labelFromBridge2);
            this.groupBoxModbusBridge.Controls.Add(this.labelRemapBridge2);
            this.groupBoxModbusBridge.Controls.Add(this.labelRemapBridge1);
            this.groupBoxModbusBridge.Controls.Add(this.labelBridgeWarning);
            this.groupBoxModbusBridge.Controls.Add(this.numericUpDownUIDServer);
            this.groupBoxModbusBridge.Controls.Add(this.checkBoxBridgeRemapAddress);
            this.groupBoxModbusBridge.Controls.Add(this.numericUpDownUIDOffsetBridge2);
            this.groupBoxModbusBridge.Controls.Add(this.numericUpDownUIDMinBridge2);
            this.groupBoxModbusBridge.Controls.Add(this.checkBoxEnableBridge2);
            this.groupBoxModbusBridge.Controls.Add(this.labelAssigneUIDBridge2);
            this.groupBoxModbusBridge.Controls.Add(this.numericUpDownUIDMaxBridge2);
            this.groupBoxModbusBridge.Controls.Add(this.numericUpDownUIDOffsetBridge1);
            this.groupBoxModbusBridge.Controls.Add(this.numericUpDownUIDMinBridge1);
            this.groupBoxModbusBridge.Controls.Add(this.checkBoxEnableBridge1);
            this.groupBoxModbusBridge.Controls.Add(this.labelAssigneUIDBridge1);
            this.groupBoxModbusBridge.Controls.Add(this.labelUIDServer);
            this.groupBoxModbusBridge.Controls.Add(this.numericUpDownUIDMaxBridge1);
            this.groupBoxModbusBridge.Location = new System.Drawing.Point(12, 12);
            this.groupBoxModbusBridge.Name = "groupBoxModbusBridge";
            this.groupBoxModbusBridge.Size = new System.Drawing.Size(490, 242);
            this.groupBoxModbusBridge.TabIndex = 241;
            this.groupBoxModbusBridge.TabStop = false;
            this.groupBoxModbusBridge.Text = " Modbus Passthrough";
            // 
            // labelToBridge2
            // 
            this.labelToBridge2.AutoSize = true;
            this.labelToBridge2.Location = new System.Drawing.Point(289, 185);
            this.labelToBridge2.Name = "labelToBridge2";
            this.labelToBridge2.Size = new System.Drawing.Size(16, 13);
            this.labelToBridge2.TabIndex = 267;
            this.labelToBridge2.Text = "to";
            // 
            // labelToBridge1
            // 
            this.labelToBridge1.AutoSize = true;
            this.labelToBridge1.Location = new System.Drawing.Point(289, 104);
            this.labelToBridge1.Name = "labelToBridge1";
            this.labelToBridge1.Size = new System.Drawing.Size(16, 13);
            this.labelToBridge1.TabIndex = 266;
            this.labelToBridge1.Text = "to";
            // 
            // labelFromBridge1
            // 
            this.labelFromBridge1.AutoSize = true;
            this.labelFromBridge1.Location = new System.Drawing.Point(77, 104);
            this.labelFromBridge1.Name = "labelFromBridge1";
            this.labelFromBridge1.Size = new System.Drawing.Size(104, 13);
            this.labelFromBridge1.TabIndex = 265;
            this.labelFromBridge1.Text = "Rules: Address From";
            // 
            // labelFromBridge2
            // 
            this.labelFromBridge2.AutoSize = true;
            this.labelFromBridge2.Location = new System.Drawing.Point(74, 185);
            this.labelFromBridge2.Name = "labelFromBridge2";
            this.labelFromBridge2.Size = new System.Drawing.Size(104, 13);
            this.labelFromBridge2.TabIndex = 264;
            this.labelFromBridge2.Text = "Rules: Address From";
            // 
            // labelRemapBridge2
            // 
            this.labelRemapBridge2.AutoSize = true;
            this.labelRemapBridge2.Location = new System.Drawing.Point(74, 211);
            this.labelRemapBridge2.Name = "labelRemapBridge2";
            this.labelRemapBridge2.Size = new System.Drawing.Size(104, 13);
            this.labelRemapBridge2.TabIndex = 263;
            this.labelRemapBridge2.Text = "First Remap Address";
            // 
            // labelRemapBridge1
            // 
            this.labelRemapBridge1.AutoSize = true;
            this.labelRemapBridge1.Location = new System.Drawing.Point(77, 130);
            this.labelRemapBridge1.Name = "labelRemapBridge1";
            this.labelRemapBridge1.Size = new System.Drawing.Size(104, 13);
            this.labelRemapBridge1.TabIndex = 262;
            this.labelRemapBridge1.Text = "First Remap Address";
            // 
            // labelBridgeWarning
            // 
            this.labelBridgeWarning.AutoSize = true;
            this.labelBridgeWarning.ForeColor = System.Drawing.Color.Red;
            this.labelBridgeWarning.Location = new System.Drawing.Point(286, 30);
            this.labelBridgeWarning.Name = "labelBridgeWarning";
            this.labelBridgeWarning.Size = new System.Drawing.Size(47, 13);
            this.labelBridgeWarning.TabIndex = 261;
            this.labelBridgeWarning.Text = "Warning";
            this.labelBridgeWarning.Visible = false;
            // 
            // numericUpDownUIDServer
            // 
            this.numericUpDownUIDServer.Location = new System.Drawing.Point(222, 28);
            this.numericUpDownUIDServer.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownUIDServer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownUIDServer.Name = "numericUpDownUIDServer";
            this.numericUpDownUIDServer.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUIDServer.TabIndex = 259;
            this.numericUpDownUIDServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownUIDServer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownUIDServer.ValueChanged += new System.EventHandler(this.numericUpDownUIDServer_ValueChanged);
            // 
            // checkBoxBridgeRemapAddress
            // 
            this.checkBoxBridgeRemapAddress.AutoSize = true;
            this.checkBoxBridgeRemapAddress.Enabled = false;
            this.checkBoxBridgeRemapAddress.Location = new System.Drawing.Point(222, 59);
            this.checkBoxBridgeRemapAddress.Name = "checkBoxBridgeRemapAddress";
            this.checkBoxBridgeRemapAddress.Size = new System.Drawing.Size(101, 17);
            this.checkBoxBridgeRemapAddress.TabIndex = 216;
            this.checkBoxBridgeRemapAddress.Text = "Remap Address";
            this.checkBoxBridgeRemapAddress.UseVisualStyleBackColor = true;
            this.checkBoxBridgeRemapAddress.CheckedChanged += new System.EventHandler(this.checkBoxBridgeRemapAddress_CheckedChanged);
            // 
            // numericUpDownUIDOffsetBridge2
            // 
            this.numericUpDownUIDOffsetBridge2.Enabled = false;
            this.numericUpDownUIDOffsetBridge2.Location = new System.Drawing.Point(222, 209);
            this.numericUpDownUIDOffsetBridge2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownUIDOffsetBridge2.Name = "numericUpDownUIDOffsetBridge2";
            this.numericUpDownUIDOffsetBridge2.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUIDOffsetBridge2.TabIndex = 215;
            this.numericUpDownUIDOffsetBridge2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownUIDOffsetBridge2.Value = new decimal(new int[] {
            124,
            0,
            0,
            0});
            this.numericUpDownUIDOffsetBridge2.ValueChanged += new System.EventHandler(this.numericUpDownUIDOffsetBridge2_ValueChanged);
            // 
            // numericUpDownUIDMinBridge2
            // 
            this.numericUpDownUIDMinBridge2.Enabled = false;
            this.numericUpDownUIDMinBridge2.Location = new System.Drawing.Point(222, 183);
            this.numericUpDownUIDMinBridge2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownUIDMinBridge2.Name = "numericUpDownUIDMinBridge2";
            this.numericUpDownUIDMinBridge2.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUIDMinBridge2.TabIndex = 214;
            this.numericUpDownUIDMinBridge2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownUIDMinBridge2.Value = new decimal(new int[] {
            124,
            0,
            0,
            0});
            this.numericUpDownUIDMinBridge2.ValueChanged += new System.EventHandler(this.numericUpDownUIDMinBridge2_ValueChanged);
            // 
            // checkBoxEnableBridge2
            // 
            this.checkBoxEnableBridge2.AutoSize = true;
            this.checkBoxEnableBridge2.Enabled = false;
            this.checkBoxEnableBridge2.Location = new System.Drawing.Point(17, 162);
            this.checkBoxEnableBridge2.Name = "checkBoxEnableBridge2";
            this.checkBoxEnableBridge2.Size = new System.Drawing.Size(164, 17);
            this.checkBoxEnableBridge2.TabIndex = 213;
            this.checkBoxEnableBridge2.Text = "Enable Passthrough to PRT2";
            this.checkBoxEnableBridge2.UseVisualStyleBackColor = true;
            this.checkBoxEnableBridge2.CheckedChanged += new System.EventHandler(this.checkBoxEnableBridge2_CheckedChanged);
            // 
            // labelAssigneUIDBridge2
            // 
            this.labelAssigneUIDBridge2.AutoSize = true;
            this.labelAssigneUIDBridge2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelAssigneUIDBridge2.Location = new System.Drawing.Point(286, 211);
            this.labelAssigneUIDBridge2.Name = "labelAssigneUIDBridge2";
            this.labelAssigneUIDBridge2.Size = new System.Drawing.Size(60, 13);
            this.labelAssigneUIDBridge2.TabIndex = 212;
            this.labelAssigneUIDBridge2.Text = "DISABLED";
            // 
            // numericUpDownUIDMaxBridge2
            // 
            this.numericUpDownUIDMaxBridge2.Enabled = false;
            this.numericUpDownUIDMaxBridge2.Location = new System.Drawing.Point(311, 183);
            this.numericUpDownUIDMaxBridge2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownUIDMaxBridge2.Name = "numericUpDownUIDMaxBridge2";
            this.numericUpDownUIDMaxBridge2.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUIDMaxBridge2.TabIndex = 211;
            this.numericUpDownUIDMaxBridge2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownUIDMaxBridge2.Value = new decimal(new int[] {
            246,
            0,
            0,
            0});
            this.numericUpDownUIDMaxBridge2.ValueChanged += new System.EventHandler(this.numericUpDownUIDMaxBridge2_ValueChanged);
            // 
            // numericUpDownUIDOffsetBridge1
            // 
            this.numericUpDownUIDOffsetBridge1.Enabled = false;
            this.numericUpDownUIDOffsetBridge1.Location = new System.Drawing.Point(222, 128);
            this.numericUpDownUIDOffsetBridge1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownUIDOffsetBridge1.Name = "numericUpDownUIDOffsetBridge1";
            this.numericUpDownUIDOffsetBridge1.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUIDOffsetBridge1.TabIndex = 210;
            this.numericUpDownUIDOffsetBridge1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownUIDOffsetBridge1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownUIDOffsetBridge1.ValueChanged += new System.EventHandler(this.numericUpDownUIDOffsetBridge1_ValueChanged);
            // 
            // numericUpDownUIDMinBridge1
            // 
            this.numericUpDownUIDMinBridge1.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownUIDMinBridge1.Enabled = false;
            this.numericUpDownUIDMinBridge1.Location = new System.Drawing.Point(222, 102);
            this.numericUpDownUIDMinBridge1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownUIDMinBridge1.Name = "numericUpDownUIDMinBridge1";
            this.numericUpDownUIDMinBridge1.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUIDMinBridge1.TabIndex = 209;
            this.numericUpDownUIDMinBridge1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownUIDMinBridge1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownUIDMinBridge1.ValueChanged += new System.EventHandler(this.numericUpDownUIDMinBridge1_ValueChanged);
            // 
            // checkBoxEnableBridge1
            // 
            this.checkBoxEnableBridge1.AutoSize = true;
            this.checkBoxEnableBridge1.Enabled = false;
            this.checkBoxEnableBridge1.Location = new System.Drawing.Point(17, 81);
            this.checkBoxEnableBridge1.Name = "checkBoxEnableBridge1";
            this.checkBoxEnableBridge1.Size = new System.Drawing.Size(164, 17);
            this.checkBoxEnableBridge1.TabIndex = 208;
            this.checkBoxEnableBridge1.Text = "Enable Passthrough to PRT1";
            this.checkBoxEnableBridge1.UseVisualStyleBackColor = true;
            this.checkBoxEnableBridge1.CheckedChanged += new System.EventHandler(this.checkBoxEnableBridge1_CheckedChanged);
            // 
            // labelAssigneUIDBridge1
            // 
            this.labelAssigneUIDBridge1.AutoSize = true;
            this.labelAssigneUIDBridge1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelAssigneUIDBridge1.Location = new System.Drawing.Point(281, 130);
            this.labelAssigneUIDBridge1.Name = "labelAssigneUIDBridge1";
            this.labelAssigneUIDBridge1.Size = new System.Drawing.Size(60, 13);
            this.labelAssigneUIDBridge1.TabIndex = 207;
            this.labelAssigneUIDBridge1.Text = "DISABLED";
            // 
            // labelUIDServer
            // 
            this.labelUIDServer.AutoSize = true;
            this.labelUIDServer.Location = new System.Drawing.Point(14, 29);
            this.labelUIDServer.Name = "labelUIDServer";
            this.labelUIDServer.Size = new System.Drawing.Size(193, 13);
            this.labelUIDServer.TabIndex = 206;
            this.labelUIDServer.Text = "Modbus TCP-IP Server Station Address";
            // 
            // numericUpDownUIDMaxBridge1
            // 
            this.numericUpDownUIDMaxBridge1.Enabled = false;
            this.numericUpDownUIDMaxBridge1.Location = new System.Drawing.Point(311, 102);
            this.numericUpDownUIDMaxBridge1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownUIDMaxBridge1.Name = "numericUpDownUIDMaxBridge1";
            this.numericUpDownUIDMaxBridge1.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUIDMaxBridge1.TabIndex = 205;
            this.numericUpDownUIDMaxBridge1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownUIDMaxBridge1.Value = new decimal(new int[] {
            123,
            0,
            0,
            0});
            this.numericUpDownUIDMaxBridge1.ValueChanged += new System.EventHandler(this.numericUpDownUIDMaxBridge1_ValueChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // XVarsSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 617);
            this.Controls.Add(this.groupBoxModbusBridge);
            this.Controls.Add(this.groupBoxModbusClient);
            this.Controls.Add(this.groupBoxModbusMaster);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XVarsSettingsForm";
            this.Text = "Modbus Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XVarsSettingsForm_FormClosed);
            this.groupBoxModbusMaster.ResumeLayout(false);
            this.groupBoxModbusMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRtuStartDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRtuNoAnswerRetries)).EndInit();
            this.groupBoxModbusClient.ResumeLayout(false);
            this.groupBoxModbusClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpConnectionTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpSendTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpStartDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpRecvTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpNoAnswerRetries)).EndInit();
            this.groupBoxModbusBridge.ResumeLayout(false);
            this.groupBoxModbusBridge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDOffsetBridge2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDMinBridge2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDMaxBridge2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDOffsetBridge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDMinBridge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUIDMaxBridge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
