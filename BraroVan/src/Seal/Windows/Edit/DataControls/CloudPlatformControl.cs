/*
 * Edits the cloud settings of a project document: an application name, a device name, and which
 * internet link (ETH only, GSM/GPRS only, GSM/GPRS backup, or PPP plus ETH) the client uses.
 * BindTo stores the document, and readData, validateData and writeData all read it through
 * _document, so binding has to come first. readData fills the boxes and picks the radio button
 * from AdminSettings. validateData checks both names and marks failures with the error provider.
 * writeData turns the chosen radio button into the Cloud OptionRemoteClient and OptionMobileClient
 * flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Seal.Helpers;
using Seal.Model;
using Seal.Windows.Edit;
using System.Resources;

namespace Seal.Windows.Edit.DataControls
{
	public class CloudPlatformControl : UserControl
	{
		private Seal.Document.ProjectDocument _document;

		private UIContext _ctx;

		/// <summary>
		/// Returned as is by GetOutlinerTreeNode.
		/// </summary>
		private System.Windows.Forms.TreeNode _outlinerNode;

		private bool _isEnabled;

		private IContainer components = null;

		private System.Windows.Forms.Label labelApplicationName;

		private System.Windows.Forms.TextBox textBoxApplicationName;

		private System.Windows.Forms.CheckBox checkBoxEnableMqtt;

		private System.Windows.Forms.RadioButton radioButtonPPP;

		private System.Windows.Forms.Label labelConnection;

		private System.Windows.Forms.RadioButton radioButtonBackup;

		private System.Windows.Forms.CheckBox checkBoxEnableFtpDownload;

		private System.Windows.Forms.CheckBox checkBoxEnableFtpUpload;

		private System.Windows.Forms.RadioButton radioButtonGSM;

		private System.Windows.Forms.Label labelRtuName;

		private System.Windows.Forms.TextBox textBoxDeviceName;

		private System.Windows.Forms.RadioButton radioButtonETH;

		private System.Windows.Forms.CheckBox checkBoxEnableHttp;

		private System.Windows.Forms.CheckBox checkBoxEnableEmail;

		private System.Windows.Forms.ErrorProvider errorProviderValidate;


		public bool IsEnabled
		{
			get { return _isEnabled; }
		}

		public CloudPlatformControl()
		{
			this.InitializeComponent();
		}


		public void BindTo(Seal.Document.ProjectDocument doc, UIContext ctx)
		{
			_document = doc;
			_ctx = ctx;
		}

		public TreeNode GetOutlinerTreeNode()
		{
			return _outlinerNode;
		}

		private void readData()
		{
			textBoxApplicationName.Text = _document.AdminSettings.Cloud.ApplicationName;
			textBoxDeviceName.Text = _document.AdminSettings.Cloud.DeviceName;
			
			// If neither GSM nor Net is enabled, no branch runs and the designer defaults stay:
			// Backup checked and every radio button enabled.
			if (_document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Net.IsEnabled)
			{
				// PPP is offered only when the target has OPTION_PPP and the network has PPP
				// enabled; the other three choices are then locked.
				if (_document.Target.OPTION_PPP == true && _document.AdminSettings.Net.IsPPPEnabled)
				{
					radioButtonPPP.Checked = true;
					radioButtonPPP.Enabled = true;
					radioButtonGSM.Enabled = false;
					radioButtonETH.Enabled = false;
					radioButtonBackup.Enabled = false;
				}
				else
				{
					// Decodes the flag pair that writeData stores: remote false gives GSM, remote
					// true with mobile false gives ETH, and both true gives Backup.
					if (!_document.AdminSettings.Cloud.OptionRemoteClient)
					{
						radioButtonGSM.Checked = true;
					}
					else if (!_document.AdminSettings.Cloud.OptionMobileClient)
					{
						radioButtonETH.Checked = true;
					}
					else
					{
						radioButtonBackup.Checked = true;
					}
					
					radioButtonPPP.Enabled = false;
				}
			}
            else if (_document.AdminSettings.Gsm.IsEnabled && !_document.AdminSettings.Net.IsEnabled )
            {
                radioButtonGSM.Checked = true;
                
                radioButtonETH.Enabled = false;
                radioButtonBackup.Enabled = false;
                radioButtonPPP.Enabled = false;
            }
            else if (!_document.AdminSettings.Gsm.IsEnabled && _document.AdminSettings.Net.IsEnabled)
            {
                radioButtonETH.Checked = true;
                radioButtonGSM.Enabled = false;
                radioButtonBackup.Enabled = false;
                radioButtonPPP.Enabled = false;
            }

            // Warns when there is no usable route to the cloud: GSM or its APN is off, and Net is
            // off as well.
            if (!_document.AdminSettings.IsGsmEnabled || !_document.AdminSettings.Gsm.IsAPNEnabled)
            {
                if (!_document.AdminSettings.IsNetEnabled)
                {
                    MessageBox.Show(Properties.Resources.NoCloudFound, _document.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
		}

		private bool validateData()
		{
			bool flag = true;

			// Setting String.Empty clears a marker left by an earlier failed check, so a corrected
			// field stops showing an error.
			if (!DataHelper.IsValidNameASCII(this.textBoxApplicationName.Text))
			{
				errorProviderValidate.SetError(this.textBoxApplicationName, Properties.Resources.InvalidFormatError);
				flag = false;
			}
			else
			{
				errorProviderValidate.SetError(this.textBoxApplicationName, String.Empty);
			}

			// Both branches require the device name to pass IsValidNameASCII; the HTTP branch also
			// rejects a null Text first.
			if (this.checkBoxEnableHttp.Checked == true)
			{
				if (this.textBoxDeviceName.Text == null || !DataHelper.IsValidNameASCII(this.textBoxDeviceName.Text))
				{ 
					errorProviderValidate.SetError(this.textBoxDeviceName, Properties.Resources.InvalidFormatError);
					flag = false;
				}
				else
				{
					errorProviderValidate.SetError(this.textBoxDeviceName, String.Empty);
				}
			}
			else
			{
				if (!DataHelper.IsValidNameASCII(this.textBoxDeviceName.Text))
				{
					errorProviderValidate.SetError(this.textBoxDeviceName, Properties.Resources.InvalidFormatError);
					flag = false;
				}
				else
				{
					errorProviderValidate.SetError(this.textBoxDeviceName, String.Empty);
				}
			}
			// Both fields are checked on every call, so all errors show at once; false if either
			// one failed.
			return flag;
		}

		private void writeData()
		{
			_document.AdminSettings.Cloud.ApplicationName = this.textBoxApplicationName.Text;
			_document.AdminSettings.Cloud.DeviceName = this.textBoxDeviceName.Text;

			// ETH and PPP store the same pair, remote true and mobile false; readData tells them
			// apart again through the target and network PPP settings.
			if (radioButtonETH.Checked || radioButtonPPP.Checked)
			{
				_document.AdminSettings.Cloud.OptionRemoteClient = true;
				_document.AdminSettings.Cloud.OptionMobileClient = false;
			}
			else if (radioButtonGSM.Checked)
			{
				_document.AdminSettings.Cloud.OptionRemoteClient = false;
				_document.AdminSettings.Cloud.OptionMobileClient = true;
			}
			else
			{
				_document.AdminSettings.Cloud.OptionRemoteClient = true;
				_document.AdminSettings.Cloud.OptionMobileClient = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				// components owns the error provider created in InitializeComponent.
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both name boxes limit input to 15 characters, and Backup starts checked until readData
		/// changes it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelApplicationName = new System.Windows.Forms.Label();
			this.textBoxApplicationName = new System.Windows.Forms.TextBox();
			this.checkBoxEnableMqtt = new System.Windows.Forms.CheckBox();
			this.radioButtonPPP = new System.Windows.Forms.RadioButton();
			this.labelConnection = new System.Windows.Forms.Label();
			this.radioButtonBackup = new System.Windows.Forms.RadioButton();
			this.checkBoxEnableFtpDownload = new System.Windows.Forms.CheckBox();
			this.checkBoxEnableFtpUpload = new System.Windows.Forms.CheckBox();
			this.radioButtonGSM = new System.Windows.Forms.RadioButton();
			this.labelRtuName = new System.Windows.Forms.Label();
			this.textBoxDeviceName = new System.Windows.Forms.TextBox();
			this.radioButtonETH = new System.Windows.Forms.RadioButton();
			this.checkBoxEnableHttp = new System.Windows.Forms.CheckBox();
			this.checkBoxEnableEmail = new System.Windows.Forms.CheckBox();
			this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
			this.SuspendLayout();
			// 
			// labelApplicationName
			// 
			this.labelApplicationName.AutoSize = true;
			this.labelApplicationName.Location = new System.Drawing.Point(12, 46);
			this.labelApplicationName.Name = "labelApplicationName";
			this.labelApplicationName.Size = new System.Drawing.Size(59, 13);
			this.labelApplicationName.TabIndex = 207;
			this.labelApplicationName.Text = "APP Name";
			// 
			// textBoxApplicationName
			// 
			this.textBoxApplicationName.Location = new System.Drawing.Point(167, 43);
			this.textBoxApplicationName.MaxLength = 15;
			this.textBoxApplicationName.Name = "textBoxApplicationName";
			this.textBoxApplicationName.Size = new System.Drawing.Size(283, 20);
			this.textBoxApplicationName.TabIndex = 208;
			// 
			// checkBoxEnableMqtt
			// 
			this.checkBoxEnableMqtt.AutoSize = true;
			this.checkBoxEnableMqtt.Enabled = false;
			this.checkBoxEnableMqtt.Location = new System.Drawing.Point(59, 235);
			this.checkBoxEnableMqtt.Name = "checkBoxEnableMqtt";
			this.checkBoxEnableMqtt.Size = new System.Drawing.Size(122, 17);
			this.checkBoxEnableMqtt.TabIndex = 206;
			this.checkBoxEnableMqtt.Text = "Enable MQTT Client";
			this.checkBoxEnableMqtt.UseVisualStyleBackColor = true;
			// 
			// radioButtonPPP
			// 
			this.radioButtonPPP.AutoSize = true;
			this.radioButtonPPP.Location = new System.Drawing.Point(375, 122);
			this.radioButtonPPP.Name = "radioButtonPPP";
			this.radioButtonPPP.Size = new System.Drawing.Size(80, 17);
			this.radioButtonPPP.TabIndex = 205;
			this.radioButtonPPP.Text = "PPP + ETH";
			this.radioButtonPPP.UseVisualStyleBackColor = true;
			// 
			// labelConnection
			// 
			this.labelConnection.AutoSize = true;
			this.labelConnection.Location = new System.Drawing.Point(12, 102);
			this.labelConnection.Name = "labelConnection";
			this.labelConnection.Size = new System.Drawing.Size(100, 13);
			this.labelConnection.TabIndex = 204;
			this.labelConnection.Text = "Internet Connection";
			// 
			// radioButtonBackup
			// 
			this.radioButtonBackup.AutoSize = true;
			this.radioButtonBackup.Checked = true;
			this.radioButtonBackup.Location = new System.Drawing.Point(241, 122);
			this.radioButtonBackup.Name = "radioButtonBackup";
			this.radioButtonBackup.Size = new System.Drawing.Size(124, 17);
			this.radioButtonBackup.TabIndex = 203;
			this.radioButtonBackup.TabStop = true;
			this.radioButtonBackup.Text = "GSM/GPRS Backup";
			this.radioButtonBackup.UseVisualStyleBackColor = true;
			// 
			// checkBoxEnableFtpDownload
			// 
			this.checkBoxEnableFtpDownload.AutoSize = true;
			this.checkBoxEnableFtpDownload.Location = new System.Drawing.Point(230, 181);
			this.checkBoxEnableFtpDownload.Name = "checkBoxEnableFtpDownload";
			this.checkBoxEnableFtpDownload.Size = new System.Drawing.Size(190, 17);
			this.checkBoxEnableFtpDownload.TabIndex = 200;
			this.checkBoxEnableFtpDownload.Text = "Enable FTP Download from Server";
			this.checkBoxEnableFtpDownload.UseVisualStyleBackColor = true;
			// 
			// checkBoxEnableFtpUpload
			// 
			this.checkBoxEnableFtpUpload.AutoSize = true;
			this.checkBoxEnableFtpUpload.Location = new System.Drawing.Point(59, 181);
			this.checkBoxEnableFtpUpload.Name = "checkBoxEnableFtpUpload";
			this.checkBoxEnableFtpUpload.Size = new System.Drawing.Size(165, 17);
			this.checkBoxEnableFtpUpload.TabIndex = 196;
			this.checkBoxEnableFtpUpload.Text = "Enable FTP Upload to Server";
			this.checkBoxEnableFtpUpload.UseVisualStyleBackColor = true;
			// 
			// radioButtonGSM
			// 
			this.radioButtonGSM.AutoSize = true;
			this.radioButtonGSM.Location = new System.Drawing.Point(113, 122);
			this.radioButtonGSM.Name = "radioButtonGSM";
			this.radioButtonGSM.Size = new System.Drawing.Size(108, 17);
			this.radioButtonGSM.TabIndex = 202;
			this.radioButtonGSM.Text = "GSM/GPRS Only";
			this.radioButtonGSM.UseVisualStyleBackColor = true;
			// 
			// labelRtuName
			// 
			this.labelRtuName.AutoSize = true;
			this.labelRtuName.Location = new System.Drawing.Point(12, 72);
			this.labelRtuName.Name = "labelRtuName";
			this.labelRtuName.Size = new System.Drawing.Size(61, 13);
			this.labelRtuName.TabIndex = 198;
			this.labelRtuName.Text = "RTU Name";
			// 
			// textBoxDeviceName
			// 
			this.textBoxDeviceName.Location = new System.Drawing.Point(167, 69);
			this.textBoxDeviceName.MaxLength = 15;
			this.textBoxDeviceName.Name = "textBoxDeviceName";
			this.textBoxDeviceName.Size = new System.Drawing.Size(283, 20);
			this.textBoxDeviceName.TabIndex = 199;
			// 
			// radioButtonETH
			// 
			this.radioButtonETH.AutoSize = true;
			this.radioButtonETH.Location = new System.Drawing.Point(15, 122);
			this.radioButtonETH.Name = "radioButtonETH";
			this.radioButtonETH.Size = new System.Drawing.Size(71, 17);
			this.radioButtonETH.TabIndex = 201;
			this.radioButtonETH.Text = "ETH Only";
			this.radioButtonETH.UseVisualStyleBackColor = true;
			// 
			// checkBoxEnableHttp
			// 
			this.checkBoxEnableHttp.AutoSize = true;
			this.checkBoxEnableHttp.Enabled = false;
			this.checkBoxEnableHttp.Location = new System.Drawing.Point(59, 209);
			this.checkBoxEnableHttp.Name = "checkBoxEnableHttp";
			this.checkBoxEnableHttp.Size = new System.Drawing.Size(120, 17);
			this.checkBoxEnableHttp.TabIndex = 197;
			this.checkBoxEnableHttp.Text = "Enable HTTP Client";
			this.checkBoxEnableHttp.UseVisualStyleBackColor = true;
			// 
			// checkBoxEnableEmail
			// 
			this.checkBoxEnableEmail.AutoSize = true;
			this.checkBoxEnableEmail.Location = new System.Drawing.Point(59, 154);
			this.checkBoxEnableEmail.Name = "checkBoxEnableEmail";
			this.checkBoxEnableEmail.Size = new System.Drawing.Size(186, 17);
			this.checkBoxEnableEmail.TabIndex = 195;
			this.checkBoxEnableEmail.Text = "Enable E-Mail Notification (SMTP)";
			this.checkBoxEnableEmail.UseVisualStyleBackColor = true;
			// 
			// errorProviderValidate
			// 
			this.errorProviderValidate.ContainerControl = this;
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelApplicationName);
			this.Controls.Add(this.textBoxApplicationName);
			this.Controls.Add(this.checkBoxEnableMqtt);
			this.Controls.Add(this.radioButtonPPP);
			this.Controls.Add(this.labelConnection);
			this.Controls.Add(this.radioButtonBackup);
			this.Controls.Add(this.checkBoxEnableFtpDownload);
			this.Controls.Add(this.checkBoxEnableFtpUpload);
			this.Controls.Add(this.radioButtonGSM);
			this.Controls.Add(this.labelRtuName);
			this.Controls.Add(this.textBoxDeviceName);
			this.Controls.Add(this.radioButtonETH);
			this.Controls.Add(this.checkBoxEnableHttp);
			this.Controls.Add(this.checkBoxEnableEmail);
			this.Name = "CloudPlatformControl";
			this.Size = new System.Drawing.Size(482, 289);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
