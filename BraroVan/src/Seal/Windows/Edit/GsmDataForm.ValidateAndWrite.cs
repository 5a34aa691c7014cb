/*
 * Checks and saves the GSM settings dialog, and keeps its operator-dependent fields in step.
 * validateForm checks the form's entries only when GSM is ticked. Each check either shows an error
 * next to its field and switches to the tab that holds it, or clears that field's error. writeData
 * copies the control states into the document's Gsm, Net, Cloud and Gnss admin settings, with many
 * sections gated by the target's OPTION_ flags. writeData does no checking of its own. Choosing a
 * country repopulates the operator list and selects its first entry, which fills CSCA, APN and
 * credit fields from that operator's defaults.
 */
using System;
using System.Windows.Forms;
using Seal;
using Seal.Workspace.PhoneOperators;
using Seal.Windows.Edit;
using System.IO.Ports;
using IxvaBex;
using SealLogger;
using Seal.Document.Admin;
using Seal.Workspace.ManagedDns;

namespace Seal.Windows.Edit
{
    public partial class GsmDataForm : Form
    {
        #region validatation

        /// <summary>
        /// Returns true when every applicable check passes, or when GSM is unticked. In that case
        /// no field is examined and any error marks set earlier are left as they were. Each failing
        /// check sets the tab index, so the last failure in order decides the visible tab. For
        /// example, a bad PIN (tab 0) together with a bad APN (tab 2) leaves tab 2 showing.
        /// </summary>
        private bool validateForm()
        {
            // The result is accumulated instead of returning at the first failure, so every
            // field's error mark is refreshed in a single pass.
            bool isOk = true;
            if (checkBoxEnableGSM.Checked)
            {
                // The country prefix is checked whenever GSM is on, whatever the other options
                // are.
                if (!DataHelper.IsValidCountryPrefixNumber(textBoxCountryPrefix.Text))
                {
                    // Tab 0 is the page holding the prefix and PIN fields, so the user lands on
                    // the bad entry.
                    tabControlOptions.SelectedIndex = 0;
                    errorProviderValidate.SetError(textBoxCountryPrefix, Seal.Properties.Resources.InvalidPhoneNumber);
                    isOk = false;
                }
                else
                {
                    // Passing empty text clears the error icon left by an earlier failed attempt.
                    errorProviderValidate.SetError(textBoxCountryPrefix, string.Empty);
                }

                // The PIN is checked only when the PIN option is ticked. With it unticked, the
                // else branch clears any old PIN error, because the PIN will not be used.
                if (checkBoxEnablePIN.Checked && !DataHelper.IsValidPIN(textBoxPINCode.Text))
                {
                    tabControlOptions.SelectedIndex = 0;
                    errorProviderValidate.SetError(textBoxPINCode, Seal.Properties.Resources.InvalidPIN);
                    isOk = false;
                }
                else
                {
                    errorProviderValidate.SetError(textBoxPINCode, string.Empty);
                }

                // The service centre number is checked only when its checkbox is ticked. Otherwise
                // any leftover error on it is cleared.
                if (checkBoxCSCA.Checked && !DataHelper.IsValidPhoneNumber(textBoxCSCA.Text))
                {
                    tabControlOptions.SelectedIndex = 1;
                    errorProviderValidate.SetError(textBoxCSCA, Seal.Properties.Resources.InvalidPhoneNumber);
                    isOk = false;
                }
                else
                {
                    errorProviderValidate.SetError(textBoxCSCA, string.Empty);
                }
                // With credit requests disabled, neither credit field is used, so both error marks
                // are cleared.
                if (radioButtonCreditDisabled.Checked)
                {
                    errorProviderValidate.SetError(textBoxCreditRequestNumber, string.Empty);
                    errorProviderValidate.SetError(textBoxCreditRequestMessage, string.Empty);

                }
                // Ring mode needs only a valid number. The message field is unused in this mode,
                // so its error is cleared at the end of the block.
                if (radioButtonCreditRing.Checked)
                {
                    if (!DataHelper.IsValidPhoneNumber(textBoxCreditRequestNumber.Text))
                    {
                        tabControlOptions.SelectedIndex = 1;
                        errorProviderValidate.SetError(textBoxCreditRequestNumber, Seal.Properties.Resources.InvalidPhoneNumber);
                        isOk = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(textBoxCreditRequestNumber, string.Empty);
                    }
                    errorProviderValidate.SetError(textBoxCreditRequestMessage, string.Empty);

                }
                // SMS mode needs both a valid number and a message that passes the XML-safety
                // check. Each field gets its own error mark.
                if (radioButtonCreditSms.Checked)
                {
                    if (!DataHelper.IsValidPhoneNumber(textBoxCreditRequestNumber.Text))
                    {
                        tabControlOptions.SelectedIndex = 1;
                        errorProviderValidate.SetError(textBoxCreditRequestNumber, Seal.Properties.Resources.InvalidPhoneNumber);
                        isOk = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(textBoxCreditRequestNumber, string.Empty);
                    }
                    if (!DataHelper.IsSafeXMLString(textBoxCreditRequestMessage.Text))
                    {
                        tabControlOptions.SelectedIndex = 1;
                        errorProviderValidate.SetError(textBoxCreditRequestMessage, Seal.Properties.Resources.InvalidFormatError);
                        isOk = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(textBoxCreditRequestMessage, string.Empty);
                    }
                }
                // With GPRS ticked, the APN must pass the server-name check, called with false as
                // its second argument. The user name and password are checked only when APN
                // authentication is ticked.
                if (checkBoxEnableGPRS.Checked)
                {
                    if (!DataHelper.IsValidServerName(textBoxAPN.Text, false))
                    {
                        tabControlOptions.SelectedIndex = 2;
                        errorProviderValidate.SetError(textBoxAPN, Seal.Properties.Resources.InvalidURLAddress);
                        isOk = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(textBoxAPN, string.Empty);
                    }

                    // User name and password are checked separately, so both can be marked in the
                    // same pass.
                    if (checkBoxAPNAuthEnable.Checked && !DataHelper.IsSafeXMLString(textBoxAPNUserName.Text))
                    {
                        tabControlOptions.SelectedIndex = 2;
                        errorProviderValidate.SetError(textBoxAPNUserName, Seal.Properties.Resources.InvalidFormatError);
                        isOk = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(textBoxAPNUserName, string.Empty);
                    }

                    if (checkBoxAPNAuthEnable.Checked && !DataHelper.IsSafeXMLString(textBoxAPNPassword.Text))
                    {
                        tabControlOptions.SelectedIndex = 2;
                        errorProviderValidate.SetError(textBoxAPNPassword, Seal.Properties.Resources.InvalidFormatError);
                        isOk = false;
                    }
                    else
                    {
                        errorProviderValidate.SetError(textBoxAPNPassword, string.Empty);
                    }

                }
                else
                {
                    // With GPRS off, none of the APN fields are used, so all three error marks are
                    // cleared.
                    errorProviderValidate.SetError(textBoxAPN, string.Empty);
                    errorProviderValidate.SetError(textBoxAPNUserName, string.Empty);
                    errorProviderValidate.SetError(textBoxAPNPassword, string.Empty);
                }

                //validate ntp addresses
                if (_document.Target.OPTION_GSM_NTP_SYNC && checkBoxSync.Checked && !DataHelper.IsValidIpAddress(textBoxNtpAddress1.Text))
                {
                    // NTP addresses are checked only when the target supports GSM NTP sync and the
                    // sync box is ticked. Each address is checked on its own, so either or both
                    // can be flagged. Tab 3 holds these fields.
                    tabControlOptions.SelectedIndex = 3;
                    errorProviderValidate.SetError(textBoxNtpAddress1, Seal.Properties.Resources.InvalidIpAddress);
                    isOk = false;
                }
                else
                {
                    errorProviderValidate.SetError(textBoxNtpAddress1, string.Empty);
                }

                if (_document.Target.OPTION_GSM_NTP_SYNC && checkBoxSync.Checked && !DataHelper.IsValidIpAddress(textBoxNtpAddress2.Text))
                {
                    tabControlOptions.SelectedIndex = 3;
                    errorProviderValidate.SetError(textBoxNtpAddress2, Seal.Properties.Resources.InvalidIpAddress);
                    isOk = false;
                }
                else
                {
                    errorProviderValidate.SetError(textBoxNtpAddress2, string.Empty);
                }

            }

            // False means at least one field now carries an error mark.
            return isOk;
        }

        #endregion

        #region update

        /// <summary>
        /// Copies the form into _document.AdminSettings, section by section. Order matters:
        /// IsAPNEnabled is computed from the GPRS box and APN text, then read again when choosing
        /// where NTP settings go and whether PPP is turned on. Sections whose target option is
        /// absent are either forced to a disabled value or left untouched, depending on the
        /// section.
        /// </summary>
        private void writeData()
        {
            // Only the master flag follows the GSM checkbox. The sections below are still written
            // when GSM is off, so the entered values are kept in the document.
            _document.AdminSettings.Gsm.IsEnabled = checkBoxEnableGSM.Checked;
            // Modbus values are written only for targets with the Modbus option. Otherwise the
            // document keeps whatever it already held.
            if (_document.Target.OPTION_GSM_MODBUS)
            {
                _document.AdminSettings.Gsm.IsModbusServerEnabled = checkBoxModbusServer.Checked;
                _document.AdminSettings.Gsm.IsModbusClientEnabled = checkBoxModbusClient.Checked;
                _document.AdminSettings.Gsm.ModbusServerPort = numericUpDownModbusServerPort.Value;
                _document.AdminSettings.Gsm.ModbusServerSessionTimeout100ms = numericUpDownModbusServerSessionTimeout.Value;
            }

            // Country and operator ids follow these rules. No selected country gives -1 for both
            // ids. A country with no selected operator gives operator -1. A country Id above 0
            // with an operator Id of 0 or more is saved and remembered in the application settings
            // as the last choice. Any other pair is stored as 0 and 0. Example: country 5 with
            // operator 2 is saved and remembered, while country 0 stores 0/0.
            OperatorCountry country = (OperatorCountry)comboBoxCountry.SelectedItem;
            if (country != null)
            {
                _document.AdminSettings.Gsm.PhoneOperatorCountryId = country.Id;
                // The time zone id is copied from the country before the operator is checked, so
                // it is kept even when the ids are later reset to 0.
                _document.AdminSettings.Gsm.PhoneOperatorCountryTimeZoneId = country.TimeZoneID;

                Operator op = (Operator)comboBoxCountryOperator.SelectedItem;
                if (op != null)
                {
                    _document.AdminSettings.Gsm.PhoneOperatorId = op.Id;
                    if (country.Id > 0 && op.Id >= 0)
                    {
                        // These application settings record the last real country/operator pair.
                        // Pairs that fail the id test are not remembered.
                        Seal.Properties.Settings.Default.LastGsmCountryId = country.Id;
                        Seal.Properties.Settings.Default.LastGsmCountryOperatorId = op.Id;
                    }
                    else
                    {
                        //No country defined
                        _document.AdminSettings.Gsm.PhoneOperatorCountryId = 0;
                        _document.AdminSettings.Gsm.PhoneOperatorId = 0;
                    }
                }
                else
                {
                    _document.AdminSettings.Gsm.PhoneOperatorId = -1;
                }
            }
            else
            {
                _document.AdminSettings.Gsm.PhoneOperatorCountryId = -1;
                _document.AdminSettings.Gsm.PhoneOperatorId = -1;
            }

            _document.AdminSettings.Gsm.PhoneOperatorCountryPrefix = textBoxCountryPrefix.Text;
            // The SIM data choice is taken from the radio button alone. An unticked radio stores
            // false.
            _document.AdminSettings.Gsm.IsSimData = radioButtonSimData.Checked;
            // Forced to false when the target lacks ICCID reading, so the document does not carry
            // a true value for a feature the target cannot use.
            if (_document.Target.OPTION_GSM_ICCID)
            {
                _document.AdminSettings.Gsm.IsSimICCIDToRead = checkBoxReadICCID.Checked;
            }
            else
            {
                _document.AdminSettings.Gsm.IsSimICCIDToRead = false;
            }

            // Automatic APN follows the same pattern: the checkbox only counts on targets with the
            // option.
            if (_document.Target.OPTION_GSM_AUTO_APN)
            {
                _document.AdminSettings.Gsm.IsAPNAutoEnabled = checkBoxAPNAutoEnable.Checked;
            }
            else
            {
                _document.AdminSettings.Gsm.IsAPNAutoEnabled = false;
            }

            // PIN use needs the box ticked and non-empty text. The PIN string itself is stored
            // whenever the box is ticked. Example: ticked with empty text stores IsPINEnabled
            // false with PIN "". Unticked stores null.
            _document.AdminSettings.Gsm.IsPINEnabled = checkBoxEnablePIN.Checked && textBoxPINCode.Text != null && textBoxPINCode.Text != string.Empty;
            if (checkBoxEnablePIN.Checked)
            {
                _document.AdminSettings.Gsm.PIN = textBoxPINCode.Text;
            }
            else
            {
                _document.AdminSettings.Gsm.PIN = null;
            }

            // The CSCA text is always stored, but the flag is set only when the box is ticked and
            // the text is not empty.
            _document.AdminSettings.Gsm.IsCSCAEnabled = checkBoxCSCA.Checked && textBoxCSCA.Text != null && textBoxCSCA.Text != string.Empty;
            _document.AdminSettings.Gsm.CSCA = textBoxCSCA.Text;
            _document.AdminSettings.Gsm.IsSMSForwardEnabled = checkBoxSMSFoward.Checked;
            // The GSM7 default flag is kept only on targets with the UTF8 option and is false
            // otherwise.
            if (_document.Target.OPTION_UTF8)
            {
                _document.AdminSettings.Gsm.IsSMSDefaultGSM7 = checkBoxSMSDefaultGSM7.Checked;
            }
            else
            {
                _document.AdminSettings.Gsm.IsSMSDefaultGSM7 = false;
            }
            // Credit number and message are stored whatever the mode. The mode comes from the
            // first checked radio button in the order disabled, ring, SMS. If none is checked,
            // CreditRequest keeps its previous value.
            _document.AdminSettings.Gsm.CreditPhoneNumber = textBoxCreditRequestNumber.Text;
            _document.AdminSettings.Gsm.CreditMessage = textBoxCreditRequestMessage.Text;
            if (radioButtonCreditDisabled.Checked)
            {
                _document.AdminSettings.Gsm.CreditRequest = PhoneOperatorCreditRequest.Disabled;
            }
            else if (radioButtonCreditRing.Checked)
            {
                _document.AdminSettings.Gsm.CreditRequest = PhoneOperatorCreditRequest.Ring;
            }
            else if (radioButtonCreditSms.Checked)
            {
                _document.AdminSettings.Gsm.CreditRequest = PhoneOperatorCreditRequest.SMS;
            }
            // The APN counts as enabled only with GPRS ticked and an APN entered. The NTP and PPP
            // branches below depend on this value.
            _document.AdminSettings.Gsm.IsAPNEnabled = checkBoxEnableGPRS.Checked && textBoxAPN.Text != null && textBoxAPN.Text != string.Empty;

            // The auth flag is copied directly. The PAP/CHAP choice is written only for targets
            // with the CHAP option and is otherwise left as stored.
            _document.AdminSettings.Gsm.IsAPNAuthEnabled = checkBoxAPNAuthEnable.Checked;
            if (_document.Target.OPTION_APN_CHAP)
            {
                _document.AdminSettings.Gsm.IsAPNAuthPAP = radioButtonAPN_PAP.Checked;
                _document.AdminSettings.Gsm.IsAPNAuthCHAP = radioButtonAPN_CHAP.Checked;
            }
            // APN text and credentials are stored even when GPRS is off, so they survive toggling
            // the checkbox.
            _document.AdminSettings.Gsm.APN = textBoxAPN.Text;
            _document.AdminSettings.Gsm.APNUser = textBoxAPNUserName.Text;
            _document.AdminSettings.Gsm.APNPass = textBoxAPNPassword.Text;
            // The NTP destination depends on whether PPP is active. Active PPP means the PPP
            // option, a Net section, the PPP box ticked and the APN enabled. Then the sync box
            // drives the Net NTP client and both server addresses go to Net. Otherwise sync is
            // recorded on the GSM APN. The addresses are written to Net only on targets with GSM
            // NTP sync, with a Net section, and only when sync is ticked.
            if (_document.Target.OPTION_PPP && _document.AdminSettings.Net != null && checkBoxPPP.Checked && _document.AdminSettings.Gsm.IsAPNEnabled)
            {
                _document.AdminSettings.Net.IsNTPClientEnabled = checkBoxSync.Checked;
                _document.AdminSettings.Net.NTPServer1IpAddress = textBoxNtpAddress1.Text;
                _document.AdminSettings.Net.NTPServer2IpAddress = textBoxNtpAddress2.Text;
            }
            else
            {
                _document.AdminSettings.Gsm.IsAPNSyncEnabled = checkBoxSync.Checked;
                if (_document.Target.OPTION_GSM_NTP_SYNC && _document.AdminSettings.Net != null && checkBoxSync.Checked)
                {
                    _document.AdminSettings.Net.NTPServer1IpAddress = textBoxNtpAddress1.Text;
                    _document.AdminSettings.Net.NTPServer2IpAddress = textBoxNtpAddress2.Text;
                }
            }
            // On PPP targets, PPP is switched on only when its box is ticked and the APN is
            // enabled. Otherwise the PPP settings are reset.
            if (_document.Target.OPTION_PPP)
            {
                if (checkBoxPPP.Checked && _document.AdminSettings.Gsm.IsAPNEnabled)
                {
                    // Active PPP also turns on CMUX and enables the Net section.
                    _document.AdminSettings.Gsm.IsCMUXEnabled = true;
                    _document.AdminSettings.Net.IsEnabled = true;
                    _document.AdminSettings.Net.IsPPPEnabled = true;
                    _document.AdminSettings.Net.IsPPPAuthEnabled = checkBoxPPPAuthEnable.Checked;
                    _document.AdminSettings.Net.PPPUser = textBoxPPPUserName.Text;
                    _document.AdminSettings.Net.PPPPass = textBoxPPPPassword.Text;
                    // The PAP radio decides the method. Any other state of the pair stores CHAP.
                    if (radioButtonPPP_PAP.Checked)
                    {
                        _document.AdminSettings.Net.IsPPPAuthPAP = true;
                        _document.AdminSettings.Net.IsPPPAuthCHAP = false;
                    }
                    else
                    {
                        _document.AdminSettings.Net.IsPPPAuthPAP = false;
                        _document.AdminSettings.Net.IsPPPAuthCHAP = true;
                    }

                    // Cloud dynamic DNS settings are written only when the target has the cloud
                    // DDNS option. A provider must be both ticked and selected, otherwise every
                    // DDNS field is reset.
                    if (_document.Target.OPTION_CLOUD_NET_DDNS)
                    {
                        if (checkBoxDDns.Checked && comboBoxDDns.SelectedItem != null)
                        {
                            ManagedDnsProvider provider = (ManagedDnsProvider)comboBoxDDns.SelectedItem;
                            _document.AdminSettings.Cloud.DDNSClientServerId = provider.Id;
                            _document.AdminSettings.Cloud.IsDDNSClientEnabled = true;
                            _document.AdminSettings.Cloud.IsDDNSClientInfoEnabled = checkBoxDDnsAddressNotify.Checked;
                            // An FTP_OPC provider uses the OPC path with no GET or auth. Any other
                            // request type uses GET with auth. SSL is stored off in both cases.
                            if (provider.RequestType == ManagedDnsRequestType.FTP_OPC)
                            {
                                _document.AdminSettings.Cloud.IsDDNSClientOpcEnabled = true;
                                _document.AdminSettings.Cloud.IsDDNSClientGetEnabled = false;
                                _document.AdminSettings.Cloud.IsDDNSClientSSLEnabled = false;
                                _document.AdminSettings.Cloud.IsDDNSClientAuthEnabled = false;
                            }
                            else
                            {
                                _document.AdminSettings.Cloud.IsDDNSClientOpcEnabled = false;
                                _document.AdminSettings.Cloud.IsDDNSClientGetEnabled = true;
                                _document.AdminSettings.Cloud.IsDDNSClientSSLEnabled = false;
                                _document.AdminSettings.Cloud.IsDDNSClientAuthEnabled = true;

                            }
                            // Host, server, port, query and credentials are copied straight from
                            // the form whichever request type was chosen.
                            _document.AdminSettings.Cloud.DDNSClientHostName = textBoxDDnsHostname.Text;
                            _document.AdminSettings.Cloud.DDNSClientRemoteServerName = textBoxDDnsServerName.Text;
                            _document.AdminSettings.Cloud.DDNSClientRemoteServerPort = numericUpDownDDnsPort.Value;
                            _document.AdminSettings.Cloud.DDNSClientQueryString = textBoxDDnsQueryString.Text;
                            _document.AdminSettings.Cloud.DDNSClientRemoteServerUser = textBoxDDnsUsername.Text;
                            _document.AdminSettings.Cloud.DDNSClientRemoteServerPass = textBoxDDnsPassword.Text;
                        }
                        else
                        {
                            // Reset values: server id -1, every flag off, text fields null and the
                            // port back to 80.
                            _document.AdminSettings.Cloud.DDNSClientServerId = -1;
                            _document.AdminSettings.Cloud.IsDDNSClientEnabled = false;
                            _document.AdminSettings.Cloud.IsDDNSClientInfoEnabled = false;
                            _document.AdminSettings.Cloud.IsDDNSClientOpcEnabled = false;
                            _document.AdminSettings.Cloud.IsDDNSClientGetEnabled = false;
                            _document.AdminSettings.Cloud.IsDDNSClientSSLEnabled = false;
                            _document.AdminSettings.Cloud.IsDDNSClientAuthEnabled = false;
                            _document.AdminSettings.Cloud.DDNSClientHostName = null;
                            _document.AdminSettings.Cloud.DDNSClientRemoteServerName = null;
                            _document.AdminSettings.Cloud.DDNSClientRemoteServerPort = 80;
                            _document.AdminSettings.Cloud.DDNSClientQueryString = null;
                            _document.AdminSettings.Cloud.DDNSClientRemoteServerUser = null;
                            _document.AdminSettings.Cloud.DDNSClientRemoteServerPass = null;
                        }
                    }
                    else if (_document.Target.OPTION_NET_OPC)
                    {
                        // Without cloud DDNS, address notification is stored on the Net section
                        // instead. OPC notification also needs FTP client upload enabled in the
                        // document and the OPC box ticked.
                        _document.AdminSettings.Net.IsPPPAddressNotifyEnabled = checkBoxDDnsAddressNotify.Checked;
                        _document.AdminSettings.Net.IsPPPAddressNotifyOpcEnabled = _document.Target.OPTION_NET_OPC && _document.IsFtpClientUploadEnabled && checkBoxDDnsOPC.Checked;
                    }
                }
                else
                {
                    // With PPP not in use, CMUX, PPP and its credentials are cleared, and the
                    // method pair is left as CHAP true, PAP false.
                    _document.AdminSettings.Gsm.IsCMUXEnabled = false;
                    _document.AdminSettings.Net.IsPPPEnabled = false;
                    _document.AdminSettings.Net.IsPPPAuthEnabled = false;
                    _document.AdminSettings.Net.PPPUser = null;
                    _document.AdminSettings.Net.PPPPass = null;
                    _document.AdminSettings.Net.IsPPPAuthPAP = false;
                    _document.AdminSettings.Net.IsPPPAuthCHAP = true;
                }
            }
            else
            {
                // Targets without PPP never keep PPP address notification flags.
                _document.AdminSettings.Net.IsPPPAddressNotifyEnabled = false;
                _document.AdminSettings.Net.IsPPPAddressNotifyOpcEnabled = false;
            }

            // Ping settings are written only for targets with the ping option and a Net section.
            // The client flag also requires at least one address text that is not null.
            if (_document.Target.OPTION_PING && _document.AdminSettings.Net != null)
            {
                _document.AdminSettings.Net.IsPingClientEnabled = checkBoxPingClient.Checked && (textBoxPingAddress1.Text != null || textBoxPingAddress2.Text != null);
                _document.AdminSettings.Net.IsPingOnFailEnabled = checkBoxPingOnFail.Checked;
                _document.AdminSettings.Net.PingServer1IpAddress = textBoxPingAddress1.Text;
                _document.AdminSettings.Net.PingServer2IpAddress = textBoxPingAddress2.Text;
            }
            // Jam detection needs both the GSM security and the jam-detect target options.
            // Otherwise it is forced off.
            if (_document.Target.OPTION_GSM_SECURITY && _document.Target.OPTION_GSM_JD)
            {
                _document.AdminSettings.Gsm.IsJamDetectEnabled = checkBoxEnableJD.Checked;
            }
            else
            {
                _document.AdminSettings.Gsm.IsJamDetectEnabled = false;
            }

            // GNSS is enabled only when both GSM and GNSS are ticked. Otherwise every GNSS value
            // returns to fixed values: 10 s refresh, 30 s alert and track delays, zero speed and
            // radius, and no tracking.
            if (_document.Target.OPTION_GSM_GNSS)
            {
                if (checkBoxEnableGSM.Checked && checkBoxEnableGNSS.Checked)
                {
                    _document.AdminSettings.Gnss.IsEnabled = true;
                    _document.AdminSettings.Gnss.RefreshDelaySeconds = numericUpDownGnssRefreshDelay.Value;
                    _document.AdminSettings.Gnss.IsLocked = checkBoxGnssLock.Checked;
                    _document.AdminSettings.Gnss.IsSecureEnabled = checkBoxGnssSecureEnable.Checked;
                    _document.AdminSettings.Gnss.IsAlertRadiusEnabled = checkBoxGnssAlertRadius.Checked;
                    _document.AdminSettings.Gnss.IsAlertSpeedEnabled = checkBoxGnssAlertSpeed.Checked;

                    // Alert timing is taken from the form only with secure mode on. An unticked
                    // speed or radius alert is stored as 0.
                    if (checkBoxGnssSecureEnable.Checked)
                    {
                        _document.AdminSettings.Gnss.AlertDelaySeconds = numericUpDownGnssAlertDelay.Value;
                        if (checkBoxGnssAlertSpeed.Checked)
                        {
                            _document.AdminSettings.Gnss.AlertSpeed = numericUpDownGnssAlertSpeed.Value;
                        }
                        else
                        {
                            _document.AdminSettings.Gnss.AlertSpeed = 0;
                        }
                        if (checkBoxGnssAlertRadius.Checked)
                        {
                            _document.AdminSettings.Gnss.AlertRadius = numericUpDownGnssAlertRadius.Value;
                        }
                        else
                        {
                            _document.AdminSettings.Gnss.AlertRadius = 0;
                        }
                    }
                    else
                    {
                        // Without secure mode, the alert values are reset to 30 s delay with speed
                        // and radius at 0.
                        _document.AdminSettings.Gnss.AlertDelaySeconds = 30;
                        _document.AdminSettings.Gnss.AlertSpeed = 0;
                        _document.AdminSettings.Gnss.AlertRadius = 0;
                    }

                    // Combo index 0 means no tracking. Any higher index is cast straight to
                    // GnssTrackMode, so the combo's item order must match the enum. For example,
                    // index 2 stores (GnssTrackMode)2.
                    if (comboBoxGnssTrack.SelectedIndex > 0)
                    {
                        _document.AdminSettings.Gnss.TrackDelaySeconds = numericUpDownGnssTrackDelay.Value;
                        _document.AdminSettings.Gnss.Track = (GnssTrackMode)comboBoxGnssTrack.SelectedIndex;
                        _document.AdminSettings.Gnss.IsTrackAlertEnabled = checkBoxGnssTrackAlert.Checked;
                    }
                    else
                    {
                        _document.AdminSettings.Gnss.TrackDelaySeconds = 30;
                        _document.AdminSettings.Gnss.Track = GnssTrackMode.None;
                        _document.AdminSettings.Gnss.IsTrackAlertEnabled = false;
                    }
                }
                else
                {
                    _document.AdminSettings.Gnss.IsEnabled = false;
                    _document.AdminSettings.Gnss.RefreshDelaySeconds = 10;
                    _document.AdminSettings.Gnss.IsLocked = false;
                    _document.AdminSettings.Gnss.IsSecureEnabled = false;
                    _document.AdminSettings.Gnss.AlertDelaySeconds = 30;
                    _document.AdminSettings.Gnss.AlertSpeed = 0;
                    _document.AdminSettings.Gnss.AlertRadius = 0;
                    _document.AdminSettings.Gnss.IsTrackAlertEnabled = false;
                    _document.AdminSettings.Gnss.TrackDelaySeconds = 30;
                    _document.AdminSettings.Gnss.Track = GnssTrackMode.None;
                }
            }

            // Each weekly counter stores 0 when unticked. The decimal spinner value is truncated
            // to int by the cast.
            if (checkBoxCallCounter.Checked)
            {
                _document.AdminSettings.Gsm.MaxWeeklyCalls = (int)numericUpDownCallCounter.Value;
            }
            else
            {
                _document.AdminSettings.Gsm.MaxWeeklyCalls = 0;

            }
            if (checkBoxSmsCounter.Checked)
            {
                _document.AdminSettings.Gsm.MaxWeeklySms = (int)numericUpDownSmsCounter.Value;
            }
            else
            {
                _document.AdminSettings.Gsm.MaxWeeklySms = 0;
            }
            if (checkBoxDataCounter.Checked)
            {
                _document.AdminSettings.Gsm.MaxWeeklyData = (int)numericUpDownDataCounter.Value;
            }
            else
            {
                _document.AdminSettings.Gsm.MaxWeeklyData = 0;
            }

            // The daily restart flag is written only for targets that have that option. Otherwise
            // it keeps its stored value.
            if (_document.Target.OPTION_GSM_DAILY_RESTART)
            {
                _document.AdminSettings.Gsm.IsDailyRestartDisabled = checkBoxDisableDailyRestart.Checked;
            }

            // Scan mode ids on LTE targets are: Auto 0 (disabled), 2G 1, 3G 2, 4G 3. Each fixed
            // mode sets exactly one of the 4G/3G/2G flags. Select mode stores the combo index
            // instead.
            if (_document.Target.OPTION_GSM_SCAN_MODE)
            {
                if (_document.Target.OPTION_GSM_LTE)
                {
                    if (radioButtonScanModeAuto.Checked)
                    {
                        _document.AdminSettings.Gsm.ScanModeId = 0;
                        _document.AdminSettings.Gsm.IsScanModeEnabled = false;
                        _document.AdminSettings.Gsm.IsScanModeSelect = false;
                        _document.AdminSettings.Gsm.IsScanMode4G = false;
                        _document.AdminSettings.Gsm.IsScanMode3G = false;
                        _document.AdminSettings.Gsm.IsScanMode2G = false;
                    }
                    else if (radioButtonScanModeSelect.Checked)
                    {
                        // In select mode, a combo index of 0 still stores the mode as enabled and
                        // selected, but with id 0.
                        if (comboBoxScanMode.SelectedIndex > 0)
                        {
                            _document.AdminSettings.Gsm.ScanModeId = comboBoxScanMode.SelectedIndex;
                            _document.AdminSettings.Gsm.IsScanModeEnabled = true;
                            _document.AdminSettings.Gsm.IsScanModeSelect = true;
                            _document.AdminSettings.Gsm.IsScanMode4G = false;
                            _document.AdminSettings.Gsm.IsScanMode3G = false;
                            _document.AdminSettings.Gsm.IsScanMode2G = false;
                        }
                        else
                        {
                            _document.AdminSettings.Gsm.ScanModeId = 0;
                            _document.AdminSettings.Gsm.IsScanModeEnabled = true;
                            _document.AdminSettings.Gsm.IsScanModeSelect = true;
                            _document.AdminSettings.Gsm.IsScanMode4G = false;
                            _document.AdminSettings.Gsm.IsScanMode3G = false;
                            _document.AdminSettings.Gsm.IsScanMode2G = false;
                        }
                    }
                    else if (radioButtonScanMode4G.Checked)
                    {
                        _document.AdminSettings.Gsm.ScanModeId = 3;
                        _document.AdminSettings.Gsm.IsScanModeEnabled = true;
                        _document.AdminSettings.Gsm.IsScanModeSelect = false;
                        _document.AdminSettings.Gsm.IsScanMode4G = true;
                        _document.AdminSettings.Gsm.IsScanMode3G = false;
                        _document.AdminSettings.Gsm.IsScanMode2G = false;
                    }
                    else if (radioButtonScanMode3G.Checked)
                    {
                        _document.AdminSettings.Gsm.ScanModeId = 2;
                        _document.AdminSettings.Gsm.IsScanModeEnabled = true;
                        _document.AdminSettings.Gsm.IsScanModeSelect = false;
                        _document.AdminSettings.Gsm.IsScanMode4G = false;
                        _document.AdminSettings.Gsm.IsScanMode3G = true;
                        _document.AdminSettings.Gsm.IsScanMode2G = false;
                    }
                    else if (radioButtonScanMode2G.Checked)
                    {
                        _document.AdminSettings.Gsm.ScanModeId = 1;
                        _document.AdminSettings.Gsm.IsScanModeEnabled = true;
                        _document.AdminSettings.Gsm.IsScanModeSelect = false;
                        _document.AdminSettings.Gsm.IsScanMode4G = false;
                        _document.AdminSettings.Gsm.IsScanMode3G = false;
                        _document.AdminSettings.Gsm.IsScanMode2G = true;
                    }
                    else
                    {
                        // If no scan radio is checked, the values match Auto.
                        _document.AdminSettings.Gsm.ScanModeId = 0;
                        _document.AdminSettings.Gsm.IsScanModeEnabled = false;
                        _document.AdminSettings.Gsm.IsScanModeSelect = false;
                        _document.AdminSettings.Gsm.IsScanMode4G = false;
                        _document.AdminSettings.Gsm.IsScanMode3G = false;
                        _document.AdminSettings.Gsm.IsScanMode2G = false;
                    }
                }
                else if (_document.Target.OPTION_GSM_UMTS)
                {
                    // UMTS targets have no select or 4G modes, so those flags are cleared up
                    // front. Only Auto (0), 3G (2) and 2G (1) are mapped.
                    _document.AdminSettings.Gsm.IsScanModeSelect = false;
                    _document.AdminSettings.Gsm.IsScanMode4G = false;

                    if (radioButtonScanModeAuto.Checked)
                    {
                        _document.AdminSettings.Gsm.ScanModeId = 0;
                        _document.AdminSettings.Gsm.IsScanModeEnabled = false;
                        _document.AdminSettings.Gsm.IsScanMode3G = false;
                        _document.AdminSettings.Gsm.IsScanMode2G = false;
                    }
                    else if (radioButtonScanMode3G.Checked)
                    {
                        _document.AdminSettings.Gsm.ScanModeId = 2;
                        _document.AdminSettings.Gsm.IsScanModeEnabled = true;
                        _document.AdminSettings.Gsm.IsScanMode3G = true;
                        _document.AdminSettings.Gsm.IsScanMode2G = false;
                    }
                    else if (radioButtonScanMode2G.Checked)
                    {
                        _document.AdminSettings.Gsm.ScanModeId = 1;
                        _document.AdminSettings.Gsm.IsScanModeEnabled = true;
                        _document.AdminSettings.Gsm.IsScanMode3G = false;
                        _document.AdminSettings.Gsm.IsScanMode2G = true;
                    }
                    else
                    {
                        _document.AdminSettings.Gsm.ScanModeId = 0;
                        _document.AdminSettings.Gsm.IsScanModeEnabled = false;
                        _document.AdminSettings.Gsm.IsScanMode3G = false;
                        _document.AdminSettings.Gsm.IsScanMode2G = false;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// When the PIN box loses focus, its text is replaced by DataHelper.SafeXMLString of the
        /// same text, before validateForm sees it.
        /// </summary>
        private void textBoxPINCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBoxBoxIp = (TextBox)sender;
            textBoxBoxIp.Text = DataHelper.SafeXMLString(textBoxBoxIp.Text);
        }

        /// <summary>
        /// Unticking the PIN option also empties the PIN text, so a hidden PIN is not kept.
        /// writeData then stores null for it.
        /// </summary>
        private void checkBoxEnablePIN_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;
            if (check.Checked)
            {
                labelPINCode.Enabled = true;
                textBoxPINCode.Enabled = true;
            }
            else
            {
                labelPINCode.Enabled = false;
                textBoxPINCode.Text = string.Empty;
                textBoxPINCode.Enabled = false;
            }
        }

        /// <summary>
        /// A set _ignorePhoneOperatorCountryChange flag swallows exactly one event and is cleared.
        /// Otherwise the operator list is rebuilt for the chosen country, or for the custom country
        /// when none is chosen, and the prefix is copied or cleared.
        /// </summary>
        private void comboBoxOperatorCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignorePhoneOperatorCountryChange)
            {
                _ignorePhoneOperatorCountryChange = false;
                return;
            }

            // Clearing the items makes the later SelectedIndex = 0 a real change, so the operator
            // handler runs and fills in that operator's defaults.
            comboBoxCountryOperator.Items.Clear();
            // The chosen country index is recorded in _selectPhoneOperatorCountryId.
            _selectPhoneOperatorCountryId = comboBoxCountry.SelectedIndex;

            OperatorCountry country = (OperatorCountry)comboBoxCountry.SelectedItem;
            if (country != null)
            {
                country.PopulateOperatorsComboBox(comboBoxCountryOperator, _operatorMask);
                textBoxCountryPrefix.Text = country.Prefix;
            }
            else
            {
                PhoneOperatorModel.CustomCountry.PopulateOperatorsComboBox(comboBoxCountryOperator, _operatorMask);
                textBoxCountryPrefix.Text = null;
            }

            comboBoxCountryOperator.SelectedIndex = 0;
        }

        private void comboBoxPhoneOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Like the country handler, a set _ignorePhoneOperatorChange flag skips one event and
            // is cleared, leaving the fields as they are.
            if (_ignorePhoneOperatorChange)
            {
                _ignorePhoneOperatorChange = false;
                return;
            }

            // The chosen operator index is recorded, then that operator's defaults are copied into
            // the form.
            _selectPhoneOperatorId = comboBoxCountryOperator.SelectedIndex;

            updateOperator((Operator)comboBoxCountryOperator.SelectedItem);
        }

        /// <summary>
        /// Update form with op properties
        /// </summary>
        private void updateOperator(Operator op)
        {
            // A null operator leaves every field untouched. Otherwise CSCA, APN, credentials and
            // prefix are overwritten, discarding any manual edits.
            if (op != null)
            {
                textBoxCSCA.Text = op.CSCA;
                textBoxAPN.Text = op.APN;
                textBoxAPNUserName.Text = op.APNUser;
                textBoxAPNPassword.Text = op.APNPass;
                // The auth checkbox follows IsAPNAuthEnabled() on the operator rather than being
                // copied from a field.
                checkBoxAPNAuthEnable.Checked = op.IsAPNAuthEnabled();

                // An operator without a country gets an empty prefix.
                if (op.Country != null)
                {
                    textBoxCountryPrefix.Text = op.Country.Prefix;
                }
                else
                {
                    textBoxCountryPrefix.Text = string.Empty;
                }

                // The operator's credit mode picks the radio button. Ring keeps only the number,
                // SMS keeps both number and message, and any other mode clears both fields.
                if (op.CreditRequest == PhoneOperatorCreditRequest.Ring)
                {
                    radioButtonCreditRing.Checked = true;
                    textBoxCreditRequestMessage.Text = null;
                    textBoxCreditRequestNumber.Text = op.CreditPhoneNumber;

                }
                else if (op.CreditRequest == PhoneOperatorCreditRequest.SMS)
                {
                    radioButtonCreditSms.Checked = true;
                    textBoxCreditRequestMessage.Text = op.CreditMessage;
                    textBoxCreditRequestNumber.Text = op.CreditPhoneNumber;

                }
                else
                {
                    radioButtonCreditDisabled.Checked = true;
                    textBoxCreditRequestMessage.Text = null;
                    textBoxCreditRequestNumber.Text = null;
                }
            }
        }

    }
}
