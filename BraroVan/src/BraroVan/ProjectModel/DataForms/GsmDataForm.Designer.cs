using System.ComponentModel;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.DataForms
{
	partial class GsmDataForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
		{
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GsmDataForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxPIN = new System.Windows.Forms.GroupBox();
            this.checkBoxEnablePIN = new System.Windows.Forms.CheckBox();
            this.labelPINCode = new System.Windows.Forms.Label();
            this.textBoxPINCode = new System.Windows.Forms.TextBox();
            this.groupBoxSimCard = new System.Windows.Forms.GroupBox();
            this.radioButtonSimData = new System.Windows.Forms.RadioButton();
            this.radioButtonSimVoice = new System.Windows.Forms.RadioButton();
            this.groupBoxSIMOperator = new System.Windows.Forms.GroupBox();
            this.textBoxCountryPrefix = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelPhoneOperator = new System.Windows.Forms.Label();
            this.comboBoxPhoneOperator = new System.Windows.Forms.ComboBox();
            this.labelSIMCountry = new System.Windows.Forms.Label();
            this.comboBoxOperatorCountry = new System.Windows.Forms.ComboBox();
            this.tabPageSMS = new System.Windows.Forms.TabPage();
            this.groupBoxSMS = new System.Windows.Forms.GroupBox();
            this.checkBoxCSCA = new System.Windows.Forms.CheckBox();
            this.checkBoxSMSFoward = new System.Windows.Forms.CheckBox();
            this.textBoxCSCA = new System.Windows.Forms.TextBox();
            this.groupBoxCredit = new System.Windows.Forms.GroupBox();
            this.radioButtonCreditSms = new System.Windows.Forms.RadioButton();
            this.radioButtonCreditRing = new System.Windows.Forms.RadioButton();
            this.radioButtonCreditDisabled = new System.Windows.Forms.RadioButton();
            this.textBoxCreditRequestNumber = new System.Windows.Forms.TextBox();
            this.textBoxCreditRequestMessage = new System.Windows.Forms.TextBox();
            this.labelCreditRequestNumber = new System.Windows.Forms.Label();
            this.labelCreditRequestBox = new System.Windows.Forms.Label();
            this.tabPageGPRS = new System.Windows.Forms.TabPage();
            this.checkBoxEnableGPRS = new System.Windows.Forms.CheckBox();
            this.groupBoxAPN = new System.Windows.Forms.GroupBox();
            this.checkBoxSync = new System.Windows.Forms.CheckBox();
            this.checkBoxAPNAuthEnable = new System.Windows.Forms.CheckBox();
            this.textBoxAPNPassword = new System.Windows.Forms.TextBox();
            this.labelAPNPassword = new System.Windows.Forms.Label();
            this.textBoxAPNUserName = new System.Windows.Forms.TextBox();
            this.labelAPNUserName = new System.Windows.Forms.Label();
            this.textBoxAPN = new System.Windows.Forms.TextBox();
            this.labelAPN = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.checkBoxEnableGSM = new System.Windows.Forms.CheckBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxPIN.SuspendLayout();
            this.groupBoxSimCard.SuspendLayout();
            this.groupBoxSIMOperator.SuspendLayout();
            this.tabPageSMS.SuspendLayout();
            this.groupBoxSMS.SuspendLayout();
            this.groupBoxCredit.SuspendLayout();
            this.tabPageGPRS.SuspendLayout();
            this.groupBoxAPN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(353, 346);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 32;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(261, 346);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 31;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageSMS);
            this.tabControlOptions.Controls.Add(this.tabPageGPRS);
            this.tabControlOptions.Enabled = false;
            this.tabControlOptions.ItemSize = new System.Drawing.Size(49, 21);
            this.tabControlOptions.Location = new System.Drawing.Point(12, 53);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(420, 287);
            this.tabControlOptions.TabIndex = 30;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxPIN);
            this.tabPageGeneral.Controls.Add(this.groupBoxSimCard);
            this.tabPageGeneral.Controls.Add(this.groupBoxSIMOperator);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(412, 258);
            this.tabPageGeneral.TabIndex = 1;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxPIN
            // 
            this.groupBoxPIN.Controls.Add(this.checkBoxEnablePIN);
            this.groupBoxPIN.Controls.Add(this.labelPINCode);
            this.groupBoxPIN.Controls.Add(this.textBoxPINCode);
            this.groupBoxPIN.Location = new System.Drawing.Point(6, 194);
            this.groupBoxPIN.Name = "groupBoxPIN";
            this.groupBoxPIN.Size = new System.Drawing.Size(400, 50);
            this.groupBoxPIN.TabIndex = 155;
            this.groupBoxPIN.TabStop = false;
            this.groupBoxPIN.Text = "PIN";
            // 
            // checkBoxEnablePIN
            // 
            this.checkBoxEnablePIN.AutoSize = true;
            this.checkBoxEnablePIN.Location = new System.Drawing.Point(12, 23);
            this.checkBoxEnablePIN.Name = "checkBoxEnablePIN";
            this.checkBoxEnablePIN.Size = new System.Drawing.Size(80, 17);
            this.checkBoxEnablePIN.TabIndex = 160;
            this.checkBoxEnablePIN.Text = "Enable PIN";
            this.checkBoxEnablePIN.UseVisualStyleBackColor = true;
            this.checkBoxEnablePIN.CheckedChanged += new System.EventHandler(this.checkBoxEnablePIN_CheckedChanged);
            // 
            // labelPINCode
            // 
            this.labelPINCode.AutoSize = true;
            this.labelPINCode.Enabled = false;
            this.labelPINCode.Location = new System.Drawing.Point(182, 24);
            this.labelPINCode.Name = "labelPINCode";
            this.labelPINCode.Size = new System.Drawing.Size(53, 13);
            this.labelPINCode.TabIndex = 128;
            this.labelPINCode.Text = "PIN Code";
            // 
            // textBoxPINCode
            // 
            this.textBoxPINCode.Enabled = false;
            this.textBoxPINCode.Location = new System.Drawing.Point(261, 21);
            this.textBoxPINCode.MaxLength = 11;
            this.textBoxPINCode.Name = "textBoxPINCode";
            this.textBoxPINCode.Size = new System.Drawing.Size(117, 20);
            this.textBoxPINCode.TabIndex = 143;
            this.textBoxPINCode.Tag = "";
            this.textBoxPINCode.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPINCode_Validating);
            // 
            // groupBoxSimCard
            // 
            this.groupBoxSimCard.Controls.Add(this.radioButtonSimData);
            this.groupBoxSimCard.Controls.Add(this.radioButtonSimVoice);
            this.groupBoxSimCard.Location = new System.Drawing.Point(6, 139);
            this.groupBoxSimCard.Name = "groupBoxSimCard";
            this.groupBoxSimCard.Size = new System.Drawing.Size(400, 50);
            this.groupBoxSimCard.TabIndex = 154;
            this.groupBoxSimCard.TabStop = false;
            this.groupBoxSimCard.Text = "SIM Type";
            // 
            // radioButtonSimData
            // 
            this.radioButtonSimData.AutoSize = true;
            this.radioButtonSimData.Location = new System.Drawing.Point(152, 16);
            this.radioButtonSimData.Name = "radioButtonSimData";
            this.radioButtonSimData.Size = new System.Drawing.Size(240, 17);
            this.radioButtonSimData.TabIndex = 1;
            this.radioButtonSimData.TabStop = true;
            this.radioButtonSimData.Text = "Data Only (NOT Sends/Receives Voice Call )";
            this.radioButtonSimData.UseVisualStyleBackColor = true;
            // 
            // radioButtonSimVoice
            // 
            this.radioButtonSimVoice.AutoSize = true;
            this.radioButtonSimVoice.Location = new System.Drawing.Point(71, 16);
            this.radioButtonSimVoice.Name = "radioButtonSimVoice";
            this.radioButtonSimVoice.Size = new System.Drawing.Size(52, 17);
            this.radioButtonSimVoice.TabIndex = 0;
            this.radioButtonSimVoice.TabStop = true;
            this.radioButtonSimVoice.Text = "Voice";
            this.radioButtonSimVoice.UseVisualStyleBackColor = true;
            // 
            // groupBoxSIMOperator
            // 
            this.groupBoxSIMOperator.Controls.Add(this.textBoxCountryPrefix);
            this.groupBoxSIMOperator.Controls.Add(this.label1);
            this.groupBoxSIMOperator.Controls.Add(this.labelPhoneOperator);
            this.groupBoxSIMOperator.Controls.Add(this.comboBoxPhoneOperator);
            this.groupBoxSIMOperator.Controls.Add(this.labelSIMCountry);
            this.groupBoxSIMOperator.Controls.Add(this.comboBoxOperatorCountry);
            this.groupBoxSIMOperator.Location = new System.Drawing.Point(6, 12);
            this.groupBoxSIMOperator.Name = "groupBoxSIMOperator";
            this.groupBoxSIMOperator.Size = new System.Drawing.Size(400, 121);
            this.groupBoxSIMOperator.TabIndex = 153;
            this.groupBoxSIMOperator.TabStop = false;
            this.groupBoxSIMOperator.Text = "SIM Operator";
            // 
            // textBoxCountryPrefix
            // 
            this.textBoxCountryPrefix.Location = new System.Drawing.Point(185, 82);
            this.textBoxCountryPrefix.MaxLength = 16;
            this.textBoxCountryPrefix.Name = "textBoxCountryPrefix";
            this.textBoxCountryPrefix.Size = new System.Drawing.Size(193, 20);
            this.textBoxCountryPrefix.TabIndex = 153;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 152;
            this.label1.Text = "Country Calling Code";
            // 
            // labelPhoneOperator
            // 
            this.labelPhoneOperator.AutoSize = true;
            this.labelPhoneOperator.Location = new System.Drawing.Point(12, 53);
            this.labelPhoneOperator.Name = "labelPhoneOperator";
            this.labelPhoneOperator.Size = new System.Drawing.Size(48, 13);
            this.labelPhoneOperator.TabIndex = 133;
            this.labelPhoneOperator.Text = "Operator";
            // 
            // comboBoxPhoneOperator
            // 
            this.comboBoxPhoneOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPhoneOperator.FormattingEnabled = true;
            this.comboBoxPhoneOperator.Location = new System.Drawing.Point(185, 50);
            this.comboBoxPhoneOperator.Name = "comboBoxPhoneOperator";
            this.comboBoxPhoneOperator.Size = new System.Drawing.Size(209, 21);
            this.comboBoxPhoneOperator.TabIndex = 132;
            this.comboBoxPhoneOperator.SelectedIndexChanged += new System.EventHandler(this.comboBoxPhoneOperator_SelectedIndexChanged);
            // 
            // labelSIMCountry
            // 
            this.labelSIMCountry.AutoSize = true;
            this.labelSIMCountry.Location = new System.Drawing.Point(12, 26);
            this.labelSIMCountry.Name = "labelSIMCountry";
            this.labelSIMCountry.Size = new System.Drawing.Size(43, 13);
            this.labelSIMCountry.TabIndex = 131;
            this.labelSIMCountry.Text = "Country";
            // 
            // comboBoxOperatorCountry
            // 
            this.comboBoxOperatorCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperatorCountry.FormattingEnabled = true;
            this.comboBoxOperatorCountry.Location = new System.Drawing.Point(185, 23);
            this.comboBoxOperatorCountry.Name = "comboBoxOperatorCountry";
            this.comboBoxOperatorCountry.Size = new System.Drawing.Size(209, 21);
            this.comboBoxOperatorCountry.TabIndex = 130;
            this.comboBoxOperatorCountry.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperatorCountry_SelectedIndexChanged);
            // 
            // tabPageSMS
            // 
            this.tabPageSMS.Controls.Add(this.groupBoxSMS);
            this.tabPageSMS.Controls.Add(this.groupBoxCredit);
            this.tabPageSMS.Location = new System.Drawing.Point(4, 25);
            this.tabPageSMS.Name = "tabPageSMS";
            this.tabPageSMS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSMS.Size = new System.Drawing.Size(412, 258);
            this.tabPageSMS.TabIndex = 3;
            this.tabPageSMS.Text = "SMS";
            this.tabPageSMS.UseVisualStyleBackColor = true;
            // 
            // groupBoxSMS
            // 
            this.groupBoxSMS.Controls.Add(this.checkBoxCSCA);
            this.groupBoxSMS.Controls.Add(this.checkBoxSMSFoward);
            this.groupBoxSMS.Controls.Add(this.textBoxCSCA);
            this.groupBoxSMS.Location = new System.Drawing.Point(6, 12);
            this.groupBoxSMS.Name = "groupBoxSMS";
            this.groupBoxSMS.Size = new System.Drawing.Size(400, 115);
            this.groupBoxSMS.TabIndex = 156;
            this.groupBoxSMS.TabStop = false;
            this.groupBoxSMS.Text = "SMS";
            // 
            // checkBoxCSCA
            // 
            this.checkBoxCSCA.AutoSize = true;
            this.checkBoxCSCA.Location = new System.Drawing.Point(15, 68);
            this.checkBoxCSCA.Name = "checkBoxCSCA";
            this.checkBoxCSCA.Size = new System.Drawing.Size(198, 17);
            this.checkBoxCSCA.TabIndex = 166;
            this.checkBoxCSCA.Text = "Enable SMS Service Center Number";
            this.checkBoxCSCA.UseVisualStyleBackColor = true;
            this.checkBoxCSCA.CheckedChanged += new System.EventHandler(this.checkBoxCSCA_CheckedChanged);
            // 
            // checkBoxSMSFoward
            // 
            this.checkBoxSMSFoward.AutoSize = true;
            this.checkBoxSMSFoward.Location = new System.Drawing.Point(15, 31);
            this.checkBoxSMSFoward.Name = "checkBoxSMSFoward";
            this.checkBoxSMSFoward.Size = new System.Drawing.Size(234, 17);
            this.checkBoxSMSFoward.TabIndex = 164;
            this.checkBoxSMSFoward.Text = "Forward Unrecognized SMS to Administrator";
            this.checkBoxSMSFoward.UseVisualStyleBackColor = true;
            // 
            // textBoxCSCA
            // 
            this.textBoxCSCA.Enabled = false;
            this.textBoxCSCA.Location = new System.Drawing.Point(219, 68);
            this.textBoxCSCA.MaxLength = 19;
            this.textBoxCSCA.Name = "textBoxCSCA";
            this.textBoxCSCA.Size = new System.Drawing.Size(159, 20);
            this.textBoxCSCA.TabIndex = 149;
            // 
            // groupBoxCredit
            // 
            this.groupBoxCredit.Controls.Add(this.radioButtonCreditSms);
            this.groupBoxCredit.Controls.Add(this.radioButtonCreditRing);
            this.groupBoxCredit.Controls.Add(this.radioButtonCreditDisabled);
            this.groupBoxCredit.Controls.Add(this.textBoxCreditRequestNumber);
            this.groupBoxCredit.Controls.Add(this.textBoxCreditRequestMessage);
            this.groupBoxCredit.Controls.Add(this.labelCreditRequestNumber);
            this.groupBoxCredit.Controls.Add(this.labelCreditRequestBox);
            this.groupBoxCredit.Location = new System.Drawing.Point(6, 133);
            this.groupBoxCredit.Name = "groupBoxCredit";
            this.groupBoxCredit.Size = new System.Drawing.Size(400, 118);
            this.groupBoxCredit.TabIndex = 155;
            this.groupBoxCredit.TabStop = false;
            this.groupBoxCredit.Text = "Credit Request";
            // 
            // radioButtonCreditSms
            // 
            this.radioButtonCreditSms.AutoSize = true;
            this.radioButtonCreditSms.Location = new System.Drawing.Point(288, 29);
            this.radioButtonCreditSms.Name = "radioButtonCreditSms";
            this.radioButtonCreditSms.Size = new System.Drawing.Size(76, 17);
            this.radioButtonCreditSms.TabIndex = 166;
            this.radioButtonCreditSms.TabStop = true;
            this.radioButtonCreditSms.Text = "Send SMS";
            this.radioButtonCreditSms.UseVisualStyleBackColor = true;
            this.radioButtonCreditSms.CheckedChanged += new System.EventHandler(this.radioButtonCreditSms_CheckedChanged);
            // 
            // radioButtonCreditRing
            // 
            this.radioButtonCreditRing.AutoSize = true;
            this.radioButtonCreditRing.Location = new System.Drawing.Point(162, 29);
            this.radioButtonCreditRing.Name = "radioButtonCreditRing";
            this.radioButtonCreditRing.Size = new System.Drawing.Size(82, 17);
            this.radioButtonCreditRing.TabIndex = 165;
            this.radioButtonCreditRing.TabStop = true;
            this.radioButtonCreditRing.Text = "Call Number";
            this.radioButtonCreditRing.UseVisualStyleBackColor = true;
            this.radioButtonCreditRing.CheckedChanged += new System.EventHandler(this.radioButtonCreditRing_CheckedChanged);
            // 
            // radioButtonCreditDisabled
            // 
            this.radioButtonCreditDisabled.AutoSize = true;
            this.radioButtonCreditDisabled.Location = new System.Drawing.Point(40, 29);
            this.radioButtonCreditDisabled.Name = "radioButtonCreditDisabled";
            this.radioButtonCreditDisabled.Size = new System.Drawing.Size(60, 17);
            this.radioButtonCreditDisabled.TabIndex = 164;
            this.radioButtonCreditDisabled.TabStop = true;
            this.radioButtonCreditDisabled.Text = "Disable";
            this.radioButtonCreditDisabled.UseVisualStyleBackColor = true;
            this.radioButtonCreditDisabled.CheckedChanged += new System.EventHandler(this.radioButtonCreditDisabled_CheckedChanged);
            // 
            // textBoxCreditRequestNumber
            // 
            this.textBoxCreditRequestNumber.Location = new System.Drawing.Point(219, 60);
            this.textBoxCreditRequestNumber.MaxLength = 19;
            this.textBoxCreditRequestNumber.Name = "textBoxCreditRequestNumber";
            this.textBoxCreditRequestNumber.Size = new System.Drawing.Size(159, 20);
            this.textBoxCreditRequestNumber.TabIndex = 160;
            // 
            // textBoxCreditRequestMessage
            // 
            this.textBoxCreditRequestMessage.Location = new System.Drawing.Point(219, 86);
            this.textBoxCreditRequestMessage.MaxLength = 19;
            this.textBoxCreditRequestMessage.Name = "textBoxCreditRequestMessage";
            this.textBoxCreditRequestMessage.Size = new System.Drawing.Size(159, 20);
            this.textBoxCreditRequestMessage.TabIndex = 163;
            // 
            // labelCreditRequestNumber
            // 
            this.labelCreditRequestNumber.AutoSize = true;
            this.labelCreditRequestNumber.Location = new System.Drawing.Point(12, 63);
            this.labelCreditRequestNumber.Name = "labelCreditRequestNumber";
            this.labelCreditRequestNumber.Size = new System.Drawing.Size(121, 13);
            this.labelCreditRequestNumber.TabIndex = 159;
            this.labelCreditRequestNumber.Text = "Request Phone Number";
            // 
            // labelCreditRequestBox
            // 
            this.labelCreditRequestBox.AutoSize = true;
            this.labelCreditRequestBox.Location = new System.Drawing.Point(12, 89);
            this.labelCreditRequestBox.Name = "labelCreditRequestBox";
            this.labelCreditRequestBox.Size = new System.Drawing.Size(76, 13);
            this.labelCreditRequestBox.TabIndex = 162;
            this.labelCreditRequestBox.Text = "SMS Message";
            // 
            // tabPageGPRS
            // 
            this.tabPageGPRS.Controls.Add(this.checkBoxEnableGPRS);
            this.tabPageGPRS.Controls.Add(this.groupBoxAPN);
            this.tabPageGPRS.Location = new System.Drawing.Point(4, 25);
            this.tabPageGPRS.Name = "tabPageGPRS";
            this.tabPageGPRS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGPRS.Size = new System.Drawing.Size(412, 258);
            this.tabPageGPRS.TabIndex = 2;
            this.tabPageGPRS.Text = "GPRS";
            this.tabPageGPRS.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableGPRS
            // 
            this.checkBoxEnableGPRS.AutoSize = true;
            this.checkBoxEnableGPRS.Location = new System.Drawing.Point(12, 20);
            this.checkBoxEnableGPRS.Name = "checkBoxEnableGPRS";
            this.checkBoxEnableGPRS.Size = new System.Drawing.Size(131, 17);
            this.checkBoxEnableGPRS.TabIndex = 157;
            this.checkBoxEnableGPRS.Text = "Enable GPRS Service";
            this.checkBoxEnableGPRS.UseVisualStyleBackColor = true;
            this.checkBoxEnableGPRS.CheckedChanged += new System.EventHandler(this.checkBoxEnableGPRS_CheckedChanged);
            // 
            // groupBoxAPN
            // 
            this.groupBoxAPN.Controls.Add(this.checkBoxSync);
            this.groupBoxAPN.Controls.Add(this.checkBoxAPNAuthEnable);
            this.groupBoxAPN.Controls.Add(this.textBoxAPNPassword);
            this.groupBoxAPN.Controls.Add(this.labelAPNPassword);
            this.groupBoxAPN.Controls.Add(this.textBoxAPNUserName);
            this.groupBoxAPN.Controls.Add(this.labelAPNUserName);
            this.groupBoxAPN.Controls.Add(this.textBoxAPN);
            this.groupBoxAPN.Controls.Add(this.labelAPN);
            this.groupBoxAPN.Enabled = false;
            this.groupBoxAPN.Location = new System.Drawing.Point(6, 48);
            this.groupBoxAPN.Name = "groupBoxAPN";
            this.groupBoxAPN.Size = new System.Drawing.Size(400, 204);
            this.groupBoxAPN.TabIndex = 156;
            this.groupBoxAPN.TabStop = false;
            this.groupBoxAPN.Text = "GPRS Access Point Name";
            // 
            // checkBoxSync
            // 
            this.checkBoxSync.AutoSize = true;
            this.checkBoxSync.Location = new System.Drawing.Point(21, 169);
            this.checkBoxSync.Name = "checkBoxSync";
            this.checkBoxSync.Size = new System.Drawing.Size(111, 17);
            this.checkBoxSync.TabIndex = 159;
            this.checkBoxSync.Text = "Enable RTC Sync";
            this.checkBoxSync.UseVisualStyleBackColor = true;
            // 
            // checkBoxAPNAuthEnable
            // 
            this.checkBoxAPNAuthEnable.AutoSize = true;
            this.checkBoxAPNAuthEnable.Location = new System.Drawing.Point(21, 73);
            this.checkBoxAPNAuthEnable.Name = "checkBoxAPNAuthEnable";
            this.checkBoxAPNAuthEnable.Size = new System.Drawing.Size(165, 17);
            this.checkBoxAPNAuthEnable.TabIndex = 158;
            this.checkBoxAPNAuthEnable.Text = "APN Authentication Required";
            this.checkBoxAPNAuthEnable.UseVisualStyleBackColor = true;
            this.checkBoxAPNAuthEnable.CheckedChanged += new System.EventHandler(this.checkBoxAPNAuthEnable_CheckedChanged);
            // 
            // textBoxAPNPassword
            // 
            this.textBoxAPNPassword.Enabled = false;
            this.textBoxAPNPassword.Location = new System.Drawing.Point(97, 127);
            this.textBoxAPNPassword.MaxLength = 47;
            this.textBoxAPNPassword.Name = "textBoxAPNPassword";
            this.textBoxAPNPassword.Size = new System.Drawing.Size(281, 20);
            this.textBoxAPNPassword.TabIndex = 150;
            // 
            // labelAPNPassword
            // 
            this.labelAPNPassword.AutoSize = true;
            this.labelAPNPassword.Enabled = false;
            this.labelAPNPassword.Location = new System.Drawing.Point(12, 130);
            this.labelAPNPassword.Name = "labelAPNPassword";
            this.labelAPNPassword.Size = new System.Drawing.Size(53, 13);
            this.labelAPNPassword.TabIndex = 149;
            this.labelAPNPassword.Text = "Password";
            // 
            // textBoxAPNUserName
            // 
            this.textBoxAPNUserName.Enabled = false;
            this.textBoxAPNUserName.Location = new System.Drawing.Point(97, 101);
            this.textBoxAPNUserName.MaxLength = 47;
            this.textBoxAPNUserName.Name = "textBoxAPNUserName";
            this.textBoxAPNUserName.Size = new System.Drawing.Size(281, 20);
            this.textBoxAPNUserName.TabIndex = 148;
            // 
            // labelAPNUserName
            // 
            this.labelAPNUserName.AutoSize = true;
            this.labelAPNUserName.Enabled = false;
            this.labelAPNUserName.Location = new System.Drawing.Point(12, 104);
            this.labelAPNUserName.Name = "labelAPNUserName";
            this.labelAPNUserName.Size = new System.Drawing.Size(60, 13);
            this.labelAPNUserName.TabIndex = 147;
            this.labelAPNUserName.Text = "User Name";
            // 
            // textBoxAPN
            // 
            this.textBoxAPN.Location = new System.Drawing.Point(97, 30);
            this.textBoxAPN.MaxLength = 47;
            this.textBoxAPN.Name = "textBoxAPN";
            this.textBoxAPN.Size = new System.Drawing.Size(281, 20);
            this.textBoxAPN.TabIndex = 144;
            // 
            // labelAPN
            // 
            this.labelAPN.AutoSize = true;
            this.labelAPN.Location = new System.Drawing.Point(12, 33);
            this.labelAPN.Name = "labelAPN";
            this.labelAPN.Size = new System.Drawing.Size(29, 13);
            this.labelAPN.TabIndex = 141;
            this.labelAPN.Text = "APN";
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
            this.textBoxLabel.TabIndex = 147;
            this.textBoxLabel.Text = "GSM";
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 344);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 180;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // checkBoxEnableGSM
            // 
            this.checkBoxEnableGSM.AutoSize = true;
            this.checkBoxEnableGSM.Location = new System.Drawing.Point(369, 23);
            this.checkBoxEnableGSM.Name = "checkBoxEnableGSM";
            this.checkBoxEnableGSM.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnableGSM.TabIndex = 158;
            this.checkBoxEnableGSM.Text = "Enable";
            this.checkBoxEnableGSM.UseVisualStyleBackColor = true;
            this.checkBoxEnableGSM.CheckedChanged += new System.EventHandler(this.checkBoxEnableGSM_CheckedChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(167, 23);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(196, 13);
            this.labelDescription.TabIndex = 186;
            this.labelDescription.Text = "Configure Modem GSM/GPRS Services";
            // 
            // GsmDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 379);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.checkBoxEnableGSM);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GsmDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GSMDataForm_FormClosed);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxPIN.ResumeLayout(false);
            this.groupBoxPIN.PerformLayout();
            this.groupBoxSimCard.ResumeLayout(false);
            this.groupBoxSimCard.PerformLayout();
            this.groupBoxSIMOperator.ResumeLayout(false);
            this.groupBoxSIMOperator.PerformLayout();
            this.tabPageSMS.ResumeLayout(false);
            this.groupBoxSMS.ResumeLayout(false);
            this.groupBoxSMS.PerformLayout();
            this.groupBoxCredit.ResumeLayout(false);
            this.groupBoxCredit.PerformLayout();
            this.tabPageGPRS.ResumeLayout(false);
            this.tabPageGPRS.PerformLayout();
            this.groupBoxAPN.ResumeLayout(false);
            this.groupBoxAPN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private Button buttonCancel;
		private Button buttonApply;
		private TabControl tabControlOptions;
		private TabPage tabPageGeneral;
		private GroupBox groupBoxSIMOperator;
		private TextBox textBoxPINCode;
		private Label labelPhoneOperator;
		private ComboBox comboBoxPhoneOperator;
		private Label labelSIMCountry;
		private ComboBox comboBoxOperatorCountry;
		private Label labelPINCode;
		private TabPage tabPageGPRS;
		private GroupBox groupBoxAPN;
		private TextBox textBoxAPNPassword;
		private Label labelAPNPassword;
		private TextBox textBoxAPNUserName;
		private Label labelAPNUserName;
		private TextBox textBoxAPN;
		private Label labelAPN;
		private TabPage tabPageSMS;
		private TextBox textBoxLabel;
        private Button buttonShowHelp; 
        private CheckBox checkBoxEnableGPRS;
        private CheckBox checkBoxEnableGSM;

		private CheckBox checkBoxAPNAuthEnable;
        private ErrorProvider errorProviderValidate;
        
		private GroupBox groupBoxSimCard;
		private CheckBox checkBoxEnablePIN;
		private RadioButton radioButtonSimData;
		private RadioButton radioButtonSimVoice;
		private GroupBox groupBoxCredit;
		private RadioButton radioButtonCreditSms;
		private RadioButton radioButtonCreditRing;
		private TextBox textBoxCreditRequestNumber;
		private TextBox textBoxCreditRequestMessage;
		private Label labelCreditRequestNumber;
		private Label labelCreditRequestBox;
		private GroupBox groupBoxPIN;
        private GroupBox groupBoxSMS;
        private TextBox textBoxCSCA;
		private TextBox textBoxCountryPrefix;
        private Label label1;
		private CheckBox checkBoxSMSFoward;
		private CheckBox checkBoxCSCA;
		private RadioButton radioButtonCreditDisabled;
		private CheckBox checkBoxSync;
        private Label labelDescription;
	}
}
