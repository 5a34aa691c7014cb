/*
 * Edits the GSM section of a project's admin model in a dialog. The constructor loads the stored
 * values into the controls through readData. Checkbox and radio handlers enable or disable the
 * dependent controls, and picking an operator fills the SMS, credit and APN fields from that
 * operator's defaults. Apply runs validateForm, then marks the project modified, issues a command,
 * copies the controls back through writeData and refreshes menu state before closing; Cancel
 * closes without writing anything. Two ignore flags, set by readData, let the first selection
 * change of each combo pass without resetting the loaded values.
 */
using System;
using BraroVan.PhoneOperatorModel;
using System.Windows.Forms;
using System.ComponentModel;
using BraroVan.Properties;

namespace BraroVan.ProjectModel.DataForms
{
	public partial class GsmDataForm : Form
    {
		/// <summary>
		/// Project being edited; it supplies the admin model read and written here, the operator
		/// lists, the window manager and the help path, and it is set to null when the form closes.
		/// </summary>
		ProjectManager _project;

		/// <summary>
		/// Set by readData so that the next country SelectedIndexChanged returns at once instead of
		/// clearing and refilling the operator list; the handler resets it to false the first time
		/// it runs.
		/// </summary>
		bool _ignorePhoneOperatorCountryChange;
		/// <summary>
		/// Country index last chosen or loaded; -1 until readData runs.
		/// </summary>
		int _phoneOperatorCountryIdx = -1; 

		/// <summary>
		/// Same one-shot suppression for the operator combo, so that loading a saved operator does
		/// not copy that operator's defaults over the stored CSCA, APN and credit values.
		/// </summary>
		bool _ignorePhoneOperatorChange;
		int _phoneOperatorIdx = -1; 
	

		#region Constructor 
		/// <summary>
		/// Without a project or an admin model, readData is skipped and the controls keep their
		/// designer defaults, with GSM unchecked and the tabs disabled.
		/// </summary>
		public GsmDataForm(ProjectManager project)
		{
			InitializeComponent();
            _project = project;
            if (_project != null && _project.AdminModel != null) { 
			    readData();
            }
		}
		#endregion

        #region Helper Function for buttons’ events 

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Nothing is written unless every check in validateForm passes; on failure the dialog
		/// stays open with error marks set. The command is issued before writeData, while the model
		/// still holds the old values, and its text is the EditConfiguration resource joined by a
		/// space to the GSM label.
		/// </summary>
		private void buttonApply_Click(object sender, EventArgs e)
		{
			if (validateForm()) {
                if (_project != null)
                {
                    _project.IsModified = true;
                    _project.DoCommand(Resources.EditConfiguration + " " + _project.AdminModel.Gsm.Data.Label);
				    writeData();
                    _project.WindowManager.UpdateMenuState(); 
                }
                Close();
			}
		}
		#endregion
		
        #region Dialog Read and Save Function 
		/// <summary>
		/// Order matters here: both ignore flags are raised before the combos are filled and
		/// selected, and the stored text and check values are assigned afterwards, so they are what
		/// remains in the controls. Setting a checkbox fires its CheckedChanged handler only when
		/// the value actually changes, which is how the tab control and the APN group become
		/// enabled from stored state.
		/// </summary>
		private void readData() { 
			
            textBoxLabel.Text = _project.AdminModel.Gsm.Data.Label;
            this.Text = _project.AdminModel.Gsm.Data.ShortDescription;

            checkBoxEnableGSM.Checked = _project.AdminModel.Gsm.IsEnabled;
			
            _ignorePhoneOperatorCountryChange = true;
            _ignorePhoneOperatorChange = true;

			// Populate Phone Country List
            _project.GsmModel.PopulateCountriesComboBox(this.comboBoxOperatorCountry);
			// The stored country and operator ids are combo indexes, as writeData saves
			// SelectedIndex values.
			_phoneOperatorCountryIdx = _project.AdminModel.Gsm.PhoneOperatorCountryId;

			// A negative country id forces both indexes to 0, so the stored operator id is
			// read only when a country was saved.
			if(_phoneOperatorCountryIdx >= 0)
			{
				_phoneOperatorIdx = _project.AdminModel.Gsm.PhoneOperatorId;
			} else { 
				_phoneOperatorCountryIdx = 0;
				_phoneOperatorIdx = 0;
			}
			
			// Example: stored country 3 and operator 5 select item 3 here and operator item 5
			// below; a stored country of -1 selects item 0 in both combos.
			comboBoxOperatorCountry.SelectedIndex = _phoneOperatorCountryIdx; 	
			
			PhoneOperatorCountry country;
			country = (PhoneOperatorCountry) comboBoxOperatorCountry.SelectedItem;
			// With no country item selected, the operator list is taken from the custom country
			// instead.
			if(country != null)  {
				country.PopulateOperatorsComboBox(this.comboBoxPhoneOperator);
			} else {
				PhoneOperatorModelManager.CustomCountry.PopulateOperatorsComboBox(this.comboBoxPhoneOperator);			
			}

			comboBoxPhoneOperator.SelectedIndex   = _phoneOperatorIdx;
		
	    	// Re-read from the combos so that the fields hold the indexes the controls actually
	    	// show.
	    	_phoneOperatorCountryIdx = comboBoxOperatorCountry.SelectedIndex;
			_phoneOperatorIdx= comboBoxPhoneOperator.SelectedIndex; 
	    	
			textBoxCountryPrefix.Text = _project.AdminModel.Gsm.PhoneOperatorCountryPrefix;
		
			if (_project.AdminModel.Gsm.IsSimData) { 
                radioButtonSimData.Checked = true;
			} else { 
                radioButtonSimVoice.Checked = true;
			}
			
			checkBoxEnablePIN.Checked = _project.AdminModel.Gsm.IsPINEnabled;
			if (checkBoxEnablePIN.Checked) {
				textBoxPINCode.Text = _project.AdminModel.Gsm.PIN;
			} else { 
				// When PIN is off, the box is emptied even if a PIN is stored.
				textBoxPINCode.Text = null;
			}
		
			checkBoxCSCA.Checked = _project.AdminModel.Gsm.IsCSCAEnabled;
			textBoxCSCA.Text = _project.AdminModel.Gsm.CSCA;
			checkBoxSMSFoward.Checked = _project.AdminModel.Gsm.IsSMSForwardEnabled;
		
			textBoxCreditRequestNumber.Text = _project.AdminModel.Gsm.CreditPhoneNumber;
			textBoxCreditRequestMessage.Text = _project.AdminModel.Gsm.CreditMessage;
		
        	// Any value other than Disabled or Ring selects the SMS option.
        	switch(_project.AdminModel.Gsm.CreditRequest)
			{
				case PhoneOperatorCreditRequest.Disabled:
					radioButtonCreditDisabled.Checked = true;
					break;
				case PhoneOperatorCreditRequest.Ring:
					radioButtonCreditRing.Checked = true;
				    break;
				default:
					radioButtonCreditSms.Checked = true;
					break;
			}
			
			checkBoxEnableGPRS.Checked = _project.AdminModel.Gsm.IsAPNEnabled;
			checkBoxSync.Checked = _project.AdminModel.Gsm.IsAPNSyncEnabled;
			textBoxAPN.Text = _project.AdminModel.Gsm.APN;
			checkBoxAPNAuthEnable.Checked = _project.AdminModel.Gsm.IsAPNAuthEnabled;
			textBoxAPNUserName.Text = _project.AdminModel.Gsm.APNUser;
			textBoxAPNPassword.Text = _project.AdminModel.Gsm.APNPass;
		}

		/// <summary>
		/// Returns true without checking anything when GSM is unchecked, and leaves any earlier
		/// error marks in place. Every check sets or clears its own error mark, and each failure
		/// switches to the tab holding the field, so with several failures the last one decides the
		/// tab: a bad country prefix together with a bad APN ends on the GPRS tab.
		/// </summary>
		private bool validateForm() { 
            bool isValid = true;
			
            if(checkBoxEnableGSM.Checked) {
				// Validate Counter Country Calling Code	
				if (!DataHelper.IsValidCountryPrefixNumber(textBoxCountryPrefix.Text)) {
					tabControlOptions.SelectedIndex = 0;
					errorProviderValidate.SetError(textBoxCountryPrefix, Resources.InvalidPhoneNumber);
					isValid = false;
				} else { 
					errorProviderValidate.SetError(textBoxCountryPrefix, string.Empty);
				}

				if (checkBoxEnablePIN.Checked && !DataHelper.IsValidPIN(textBoxPINCode.Text)) {
					tabControlOptions.SelectedIndex = 0;
					errorProviderValidate.SetError(textBoxPINCode, Resources.InvalidPIN);
					isValid = false;
				} else { 
					errorProviderValidate.SetError(textBoxPINCode, string.Empty);
				}
			
				if (checkBoxCSCA.Checked && !DataHelper.IsValidE164PhoneNumber(textBoxCSCA.Text)) {
					tabControlOptions.SelectedIndex = 1;
					errorProviderValidate.SetError(textBoxCSCA, Resources.InvalidPhoneNumber);
					isValid = false;
				} else { 
					errorProviderValidate.SetError(textBoxCSCA, string.Empty);
                }
			
				// With credit requests off, neither credit field is checked, so only their old
				// marks are cleared.
				if (radioButtonCreditDisabled.Checked) {
					errorProviderValidate.SetError(textBoxCreditRequestNumber, string.Empty);        			
					errorProviderValidate.SetError(textBoxCreditRequestMessage, string.Empty);  
				}
				
				// Ring needs only a number; the message mark is cleared because that field is not
				// used.
				if (radioButtonCreditRing.Checked) {
					if (!DataHelper.IsValidPhoneNumber(textBoxCreditRequestNumber.Text)) { 
						tabControlOptions.SelectedIndex = 1;
						errorProviderValidate.SetError(textBoxCreditRequestNumber, Resources.InvalidPhoneNumber);
						isValid = false;
					} else { 
						errorProviderValidate.SetError(textBoxCreditRequestNumber, string.Empty);        			
					}
					
					errorProviderValidate.SetError(textBoxCreditRequestMessage, string.Empty);
				}
	
				if (radioButtonCreditSms.Checked) {
					if (!DataHelper.IsValidPhoneNumber(textBoxCreditRequestNumber.Text)) {
						tabControlOptions.SelectedIndex = 1;
						errorProviderValidate.SetError(textBoxCreditRequestNumber, Resources.InvalidPhoneNumber);
						isValid = false;
					} else { 
						errorProviderValidate.SetError(textBoxCreditRequestNumber, string.Empty);        			
					}
				
					// In SMS mode the message is checked only by IsSafeXMLString.
					if (!DataHelper.IsSafeXMLString(textBoxCreditRequestMessage.Text)) {
						tabControlOptions.SelectedIndex = 1;
						errorProviderValidate.SetError(textBoxCreditRequestMessage, Resources.StringXmlSafeError);
						isValid = false;
					} else { 
						errorProviderValidate.SetError(textBoxCreditRequestMessage, string.Empty);
					}
				}

				// The user name and password are checked only when authentication is ticked; when
				// GPRS is off, all three APN marks are cleared.
				if (checkBoxEnableGPRS.Checked) {

					if (!DataHelper.IsValidURL(textBoxAPN.Text,false)) { 
						tabControlOptions.SelectedIndex = 2;
						errorProviderValidate.SetError(textBoxAPN, Resources.InvalidURLAddress);
						isValid = false;
					} else { 
						errorProviderValidate.SetError(textBoxAPN, string.Empty);
					}

					if (checkBoxAPNAuthEnable.Checked && !DataHelper.IsSafeXMLString(textBoxAPNUserName.Text)) {
						tabControlOptions.SelectedIndex = 2;
						errorProviderValidate.SetError(textBoxAPNUserName, Resources.StringXmlSafeError);
						isValid = false;
					} else { 
				        errorProviderValidate.SetError(textBoxAPNUserName, string.Empty);
					}

					if (checkBoxAPNAuthEnable.Checked && !DataHelper.IsSafeXMLString(textBoxAPNPassword.Text)) {
						tabControlOptions.SelectedIndex = 2;
						errorProviderValidate.SetError(textBoxAPNPassword, Resources.StringXmlSafeError);
						isValid = false;
					} else { 
				        errorProviderValidate.SetError(textBoxAPNPassword, string.Empty);
					}
				} else {
			        errorProviderValidate.SetError(textBoxAPN, string.Empty);
			        errorProviderValidate.SetError(textBoxAPNUserName, string.Empty);
			        errorProviderValidate.SetError(textBoxAPNPassword, string.Empty);
			    }
            }
			return isValid;
		}
		
		/// <summary>
		/// Copies the controls into the GSM model; it is called only after validateForm has passed.
		/// </summary>
		private void writeData() { 
		
			_project.AdminModel.Gsm.IsEnabled = checkBoxEnableGSM.Checked;
			
			// The time zone id is updated only when a country item is selected; otherwise the
			// stored one is kept.
			PhoneOperatorCountry country = (PhoneOperatorCountry) comboBoxOperatorCountry.SelectedItem;
			if (country != null) { 
				_project.AdminModel.Gsm.PhoneOperatorCountryTimeZoneId = country.TimeZoneID;
			} 
			
			// Indexes are stored as ids, and readData restores them from these same ids.
			_project.AdminModel.Gsm.PhoneOperatorCountryId = comboBoxOperatorCountry.SelectedIndex;
            _project.AdminModel.Gsm.PhoneOperatorId = comboBoxPhoneOperator.SelectedIndex;
			_project.AdminModel.Gsm.PhoneOperatorCountryPrefix = textBoxCountryPrefix.Text;
		
            _project.AdminModel.Gsm.IsSimData = radioButtonSimData.Checked;
	    	// The flag is true only when the box is ticked and the text is non-empty. Example:
	    	// ticked with an empty box gives IsPINEnabled false while PIN is stored as an empty
	    	// string.
	    	_project.AdminModel.Gsm.IsPINEnabled = checkBoxEnablePIN.Checked && (textBoxPINCode.Text != null && textBoxPINCode.Text != string.Empty);
			if (checkBoxEnablePIN.Checked) { 
    			_project.AdminModel.Gsm.PIN = textBoxPINCode.Text;
			} else { 
				_project.AdminModel.Gsm.PIN = null;
			}
			
			// As with the PIN, the CSCA flag also needs non-empty text, while the number itself is
			// saved whether or not the flag is set.
			_project.AdminModel.Gsm.IsCSCAEnabled = checkBoxCSCA.Checked && (textBoxCSCA.Text != null && textBoxCSCA.Text != string.Empty);    			
		    _project.AdminModel.Gsm.CSCA = textBoxCSCA.Text;
		
    		_project.AdminModel.Gsm.IsSMSForwardEnabled = checkBoxSMSFoward.Checked;
			
			_project.AdminModel.Gsm.CreditPhoneNumber = textBoxCreditRequestNumber.Text;
			_project.AdminModel.Gsm.CreditMessage = textBoxCreditRequestMessage.Text;
			
		    // The branches run in the same order as the radio buttons; if none is checked,
		    // CreditRequest keeps its previous value.
		    if (radioButtonCreditDisabled.Checked) { 
		    	_project.AdminModel.Gsm.CreditRequest = PhoneOperatorCreditRequest.Disabled;
		    } else if (radioButtonCreditRing.Checked) { 
		        _project.AdminModel.Gsm.CreditRequest = PhoneOperatorCreditRequest.Ring;
            } else if (radioButtonCreditSms.Checked) { 
                _project.AdminModel.Gsm.CreditRequest = PhoneOperatorCreditRequest.SMS;
            }

            // GPRS counts as enabled only with a non-empty APN; the sync and authentication flags
            // are saved exactly as ticked.
            _project.AdminModel.Gsm.IsAPNEnabled = checkBoxEnableGPRS.Checked && (textBoxAPN.Text != null && textBoxAPN.Text != string.Empty);
   			_project.AdminModel.Gsm.IsAPNSyncEnabled = checkBoxSync.Checked;
	    	_project.AdminModel.Gsm.IsAPNAuthEnabled = checkBoxAPNAuthEnable.Checked;
			
			_project.AdminModel.Gsm.APN = textBoxAPN.Text;
			_project.AdminModel.Gsm.APNUser = textBoxAPNUserName.Text;
			_project.AdminModel.Gsm.APNPass = textBoxAPNPassword.Text;
		}
		#endregion 

        #region Events
		/// <summary>
		/// Runs when focus leaves the PIN box and replaces its text with the result of
		/// DataHelper.SafeXMLString.
		/// </summary>
		private void textBoxPINCode_Validating(object sender, CancelEventArgs e) {
			TextBox t = (TextBox) sender;
			t.Text = DataHelper.SafeXMLString(t.Text);
		}

		/// <summary>
		/// Turning PIN off also empties the box, so the old PIN is not kept once it is unticked.
		/// </summary>
		private void checkBoxEnablePIN_CheckedChanged(object sender, EventArgs e) {
			CheckBox c = (CheckBox) sender;
			if(c.Checked){
				labelPINCode.Enabled = true;
				textBoxPINCode.Enabled = true;
			} else { 
				labelPINCode.Enabled = false;
				textBoxPINCode.Text = string.Empty;			    
			    textBoxPINCode.Enabled = false;
			}
		}

		/// <summary>
		/// After the suppressed first call, a country change empties the operator list and refills
		/// it from the chosen country, or from the custom country when nothing is selected.
		/// Selecting item 0 then fires the operator handler, which fills the fields with that
		/// operator's defaults.
		/// </summary>
		private void comboBoxOperatorCountry_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(_ignorePhoneOperatorCountryChange) { 
				_ignorePhoneOperatorCountryChange = false;
				return;
			} 

			comboBoxPhoneOperator.Items.Clear();
			_phoneOperatorCountryIdx       = comboBoxOperatorCountry.SelectedIndex;			
			
			PhoneOperatorCountry country = (PhoneOperatorCountry) comboBoxOperatorCountry.SelectedItem;
			if(country != null)  {
				country.PopulateOperatorsComboBox(this.comboBoxPhoneOperator);
			} else {
				PhoneOperatorModelManager.CustomCountry.PopulateOperatorsComboBox(this.comboBoxPhoneOperator);			
			}

			comboBoxPhoneOperator.SelectedIndex = 0;
		}

		/// <summary>
		/// Copies the selected operator's defaults over the CSCA, APN, credential, authentication,
		/// prefix and credit controls, replacing whatever the user had typed. Ticking
		/// authentication here also runs its handler, which enables or disables the credential
		/// boxes.
		/// </summary>
		private void comboBoxPhoneOperator_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(_ignorePhoneOperatorChange) { 
				_ignorePhoneOperatorChange = false;
				return;
			}

			_phoneOperatorIdx = comboBoxPhoneOperator.SelectedIndex;
			
			PhoneOperator op = (PhoneOperator) comboBoxPhoneOperator.SelectedItem; 
			if(op != null)
			{
				textBoxCSCA.Text = op.CSCA;
				textBoxAPN.Text = op.APN;
				textBoxAPNUserName.Text = op.APNUser;
				textBoxAPNPassword.Text = op.APNPass; 
				checkBoxAPNAuthEnable.Checked = op.IsAPNAuthEnabled();

				if (op.Country != null) { 
					textBoxCountryPrefix.Text = op.Country.Prefix;
				} else { 
					textBoxCountryPrefix.Text = null;
				}
				
				// Fields that the chosen mode does not use are set to null: Ring clears the
				// message, and Disabled clears both the number and the message.
				if(op.CreditRequest == PhoneOperatorCreditRequest.Ring)
				{
					radioButtonCreditRing.Checked = true;
					textBoxCreditRequestMessage.Text = null;
					textBoxCreditRequestNumber.Text = op.CreditPhoneNumber;
				} else if(op.CreditRequest == PhoneOperatorCreditRequest.SMS)
				{
					radioButtonCreditSms.Checked = true;
					textBoxCreditRequestMessage.Text = op.CreditMessage;
					textBoxCreditRequestNumber.Text = op.CreditPhoneNumber;
				} else {
					radioButtonCreditDisabled.Checked = true;
					textBoxCreditRequestMessage.Text = null;
					textBoxCreditRequestNumber.Text = null;
				}
			}
		}

		/// <summary>
		/// User name and password, with their labels, are usable only while authentication is
		/// ticked.
		/// </summary>
		private void checkBoxAPNAuthEnable_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox eb = (CheckBox) sender;
			if(eb.Checked)
			{
				labelAPNUserName.Enabled = true;
				labelAPNPassword.Enabled = true;
				textBoxAPNUserName.Enabled = true;
				textBoxAPNPassword.Enabled = true;
			} else { 
				labelAPNUserName.Enabled = false;
				labelAPNPassword.Enabled = false;			
				textBoxAPNUserName.Enabled = false;
				textBoxAPNPassword.Enabled = false;				
			}
		}

		/// <summary>
		/// Enabling or disabling the group also enables or disables every control inside it.
		/// </summary>
		private void checkBoxEnableGPRS_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox c = (CheckBox) sender;
			if (c.Checked) { 
				groupBoxAPN.Enabled = true;
			} else { 
				groupBoxAPN.Enabled = false;
			}
		}

        private void checkBoxCSCA_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            if (c.Checked)
            {
                textBoxCSCA.Enabled = true;
            }
            else
            { 
                textBoxCSCA.Enabled = false;
            }
        }

        /// <summary>
        /// Both branches go back to the General tab, so toggling GSM always shows the first page.
        /// </summary>
        private void checkBoxEnableGSM_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            if (c.Checked)
            {
                tabControlOptions.Enabled = true;
                tabControlOptions.SelectedIndex = 0;
            }
            else
            { 
                tabControlOptions.Enabled = false;
                tabControlOptions.SelectedIndex = 0;
            }
        }

		/// <summary>
		/// Acts only when this button becomes checked, and then disables both credit fields and
		/// their labels.
		/// </summary>
		private void radioButtonCreditDisabled_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton r = (RadioButton) sender; 
			if(r.Checked)
			{
				labelCreditRequestNumber.Enabled = false;
				labelCreditRequestBox.Enabled    = false;

				textBoxCreditRequestNumber.Enabled = false;
				textBoxCreditRequestMessage.Enabled  = false;
			}
		}

		/// <summary>
		/// Ring uses only the phone number, so the message box and its label are disabled.
		/// </summary>
		private void radioButtonCreditRing_CheckedChanged(object sender, EventArgs e)
		{
            labelCreditRequestNumber.Enabled = true;
			labelCreditRequestBox.Enabled    = false;

			textBoxCreditRequestNumber.Enabled = true;
			textBoxCreditRequestMessage.Enabled  = false;
		}

		/// <summary>
		/// SMS uses both the number and the message.
		/// </summary>
		private void radioButtonCreditSms_CheckedChanged(object sender, EventArgs e)
		{
			labelCreditRequestNumber.Enabled = true;
			labelCreditRequestBox.Enabled    = true;

			textBoxCreditRequestNumber.Enabled = true;
			textBoxCreditRequestMessage.Enabled  = true;
		}

		/// <summary>
		/// Freezes the fields that operator selection fills: text boxes become read-only and the
		/// credit radios and authentication checkbox are disabled.
		/// </summary>
		private void lockOperator() {
            // Lock Operator
		    textBoxCountryPrefix.ReadOnly = true;
            radioButtonCreditDisabled.Enabled = false;
            radioButtonCreditRing.Enabled = false;
            radioButtonCreditSms.Enabled  = false;
            textBoxCreditRequestMessage.ReadOnly = true;
            textBoxCreditRequestNumber.ReadOnly = true;
            checkBoxAPNAuthEnable.Enabled = false;
            textBoxAPN.ReadOnly = true;
            textBoxAPNUserName.ReadOnly = true;
            textBoxAPNPassword.ReadOnly = true;
		}

		/// <summary>
		/// Reverses lockOperator for exactly the same controls.
		/// </summary>
		private void unlockOperator() { 
            // Unlock Operator
            textBoxCountryPrefix.ReadOnly = false;
            radioButtonCreditDisabled.Enabled = true;
            radioButtonCreditRing.Enabled = true;
            radioButtonCreditSms.Enabled = true;
            textBoxCreditRequestMessage.ReadOnly = false;
            textBoxCreditRequestNumber.ReadOnly = false;
            checkBoxAPNAuthEnable.Enabled = true;
            textBoxAPN.ReadOnly = false;
            textBoxAPNUserName.ReadOnly = false;
            textBoxAPNPassword.ReadOnly = false;
        }

		/// <summary>
		/// Drops the project reference once the form closes, so a later handler call has no project
		/// to use.
		/// </summary>
		private void GSMDataForm_FormClosed(object sender, FormClosedEventArgs e) {
			_project = null;
		}
        #endregion 
         
        /// <summary>
        /// Opens the project's help file at a fixed topic id, and only when a help path is set.
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1200");
            }
        }
    }
}
