/*
 * Keeps the GSM data settings dialog consistent by turning groups of controls on or off, and
 * sometimes resetting their values, whenever a check box, radio button or combo box changes. Which
 * controls are offered depends both on the user's choices and on the OPTION_ flags of
 * _document.Target, so the same click can enable different controls on different targets. Setting
 * Checked or SelectedIndex in code raises that control's change event, so handlers attached to it
 * run as well. The shared helpers updateSync and updatePing recompute the time-sync and ping
 * controls from the GPRS, PPP and Modbus server boxes. Two one-shot flags, _ignoreDDnsChange and
 * _ignoreScanModeChange, each let one DDNS or scan-mode event pass unhandled, and lockOperator and
 * unlockOperator switch the operator-related fields between read-only and editable.
 */
namespace Seal.Windows.Edit
{
    using Seal.Document;
    using Seal.Exceptions;
    using Seal.Helpers;
    using Seal.Properties;
    using Seal.Types;
    using Seal.Workspace;
    using Seal.Workspace.ManagedDns;
    using System;
    using System.ComponentModel;
    using System.IO.Ports;
    using System.Resources;
    using System.Windows.Forms;

    public partial class GsmDataForm : Form
    {
        /// <summary>
        /// Shows the APN user name and password fields only while APN authentication is ticked.
        /// Their text is not cleared when they are disabled, so it reappears unchanged if the box
        /// is ticked again.
        /// </summary>
        private void checkBoxAPNAuthEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.labelAPNUserName.Enabled = true;
                this.labelAPNPassword.Enabled = true;
                this.textBoxAPNUserName.Enabled = true;
                this.textBoxAPNPassword.Enabled = true;
            }
            else
            {
                this.labelAPNUserName.Enabled = false;
                this.labelAPNPassword.Enabled = false;
                this.textBoxAPNUserName.Enabled = false;
                this.textBoxAPNPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Recomputes the time-sync check box and the NTP address fields from the target's sync
        /// options and the current GPRS and PPP boxes. The three options are tested in order and
        /// only the first one set on the target applies. A target with none of them gets sync
        /// unticked and disabled. Unticking checkBoxSync raises its CheckedChanged event when the
        /// value actually changes, and that event is what disables the NTP fields in the branches
        /// that do not touch them directly.
        /// </summary>
        private void updateSync()
        {
            if (this._document.Target.OPTION_GSM_NWK_SYNC)
            {
                // With network sync, sync is offered only while PPP is off. This branch never
                // changes the NTP address fields.
                if (!this.checkBoxPPP.Checked)
                {
                    this.checkBoxSync.Enabled = true;
                }
                else
                {
                    this.checkBoxSync.Enabled = false;
                    this.checkBoxSync.Checked = false;
                }
            }
            else if (this._document.Target.OPTION_GSM_NTP_SYNC)
            {
                // NTP sync needs GPRS, and the NTP address fields follow the sync box. Example:
                // with GPRS ticked, sync ticked and PPP off, the NTP fields are enabled here, but
                // the same clicks under OPTION_GSM_GPRS_SYNC leave them disabled.
                if (this.checkBoxEnableGPRS.Checked)
                {
                    this.checkBoxSync.Enabled = true;
                    if (this.checkBoxSync.Checked)
                    {
                        this.labelNTP1.Enabled = true;
                        this.labelNTP2.Enabled = true;
                        this.textBoxNtpAddress1.Enabled = true;
                        this.textBoxNtpAddress2.Enabled = true;
                    }
                    else
                    {
                        this.labelNTP1.Enabled = false;
                        this.labelNTP2.Enabled = false;
                        this.textBoxNtpAddress1.Enabled = false;
                        this.textBoxNtpAddress2.Enabled = false;
                    }
                }
                else
                {
                    this.checkBoxSync.Enabled = false;
                    this.checkBoxSync.Checked = false;
                }
            }
            else if (this._document.Target.OPTION_GSM_GPRS_SYNC)
            {
                if (this.checkBoxEnableGPRS.Checked)
                {
                    this.checkBoxSync.Enabled = true;
                    // Under GPRS sync the NTP addresses are editable only when PPP is on as well.
                    // With sync ticked but PPP off they stay disabled.
                    if (this.checkBoxSync.Checked && this.checkBoxPPP.Checked)
                    {
                        this.labelNTP1.Enabled = true;
                        this.labelNTP2.Enabled = true;
                        this.textBoxNtpAddress1.Enabled = true;
                        this.textBoxNtpAddress2.Enabled = true;
                    }
                    else
                    {
                        this.labelNTP1.Enabled = false;
                        this.labelNTP2.Enabled = false;
                        this.textBoxNtpAddress1.Enabled = false;
                        this.textBoxNtpAddress2.Enabled = false;
                    }
                }
                else
                {
                    this.checkBoxSync.Enabled = false;
                    this.checkBoxSync.Checked = false;
                }
            }
            else
            {
                this.checkBoxSync.Enabled = false;
                this.checkBoxSync.Checked = false;
            }
        }

        /// <summary>
        /// Ping settings are offered only on targets with OPTION_PING, and then only while either
        /// the Modbus server is ticked (on targets with OPTION_GSM_MODBUS) or PPP is ticked.
        /// Example: with the PING option set, the Modbus server ticked and PPP off, flag becomes
        /// true. With the PING option clear, flag stays false whatever is ticked.
        /// </summary>
        private void updatePing()
        {
            bool flag = false;
            if (this._document.Target.OPTION_PING)
            {
                if (this._document.Target.OPTION_GSM_MODBUS && this.checkBoxModbusServer.Checked)
                {
                    flag = true;
                }
                if (this.checkBoxPPP.Checked)
                {
                    flag = true;
                }
            }
            // Disabling the group does not untick checkBoxPingClient, so its value survives until
            // ping becomes available again.
            this.groupBoxPING.Enabled = flag;
            this.checkBoxPingClient.Enabled = flag;
        }

        /// <summary>
        /// Switches the GPRS-dependent controls. Turning GPRS on enables PPP and the APN auth
        /// radios only when the target supports them, and both APN radios follow the same
        /// OPTION_APN_CHAP flag.
        /// </summary>
        private void checkBoxEnableGPRS_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.groupBoxAPN.Enabled = true;
                this.checkBoxPPP.Enabled = this._document.Target.OPTION_PPP;
                this.radioButtonAPN_PAP.Enabled = this._document.Target.OPTION_APN_CHAP;
                this.radioButtonAPN_CHAP.Enabled = this._document.Target.OPTION_APN_CHAP;
                if (this._document.Target.OPTION_GSM_MODBUS)
                {
                    this.groupBoxModbus.Enabled = true;
                }
            }
            else
            {
                // Turning GPRS off unticks PPP and the Modbus server. This raises their change
                // events, so the PPP-dependent and ping controls are reset before updateSync runs
                // below.
                this.groupBoxAPN.Enabled = false;
                this.checkBoxPPP.Checked = false;
                this.checkBoxPPP.Enabled = false;
                if (this._document.Target.OPTION_GSM_MODBUS)
                {
                    this.checkBoxModbusServer.Checked = false;
                    this.groupBoxModbus.Enabled = false;
                }
            }
            // Runs last so that sync sees the final GPRS and PPP states, including PPP having just
            // been unticked.
            this.updateSync();
        }

        /// <summary>
        /// Enables the PPP settings while PPP is ticked. The DDNS group is handled only on targets
        /// with OPTION_CLOUD_NET_DDNS or, failing that, OPTION_NET_OPC. When both are set, the
        /// cloud DDNS branch is taken.
        /// </summary>
        private void checkBoxPPP_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.groupBoxPPP.Enabled = true;
                this.checkBoxPPPAuthEnable.Enabled = true;
                this.radioButtonPPP_PAP.Enabled = true;
                this.radioButtonPPP_CHAP.Enabled = true;
                if (this._document.Target.OPTION_CLOUD_NET_DDNS)
                {
                    this.groupBoxDDNS.Enabled = true;
                    // Address notification needs both DDNS ticked and a provider chosen, the same
                    // rule that comboBoxDDns_SelectedIndexChanged applies when a provider is
                    // picked.
                    this.checkBoxDDnsAddressNotify.Enabled = this.checkBoxDDns.Checked && (this.comboBoxDDns.SelectedItem != null);
                }
                else if (this._document.Target.OPTION_NET_OPC)
                {
                    this.groupBoxDDNS.Enabled = true;
                    // The OPC box is offered only while the document has FTP client upload
                    // enabled.
                    this.checkBoxDDnsOPC.Enabled = this._document.IsFtpClientUploadEnabled;
                    this.checkBoxDDnsAddressNotify.Enabled = this.checkBoxDDns.Checked && (this.comboBoxDDns.SelectedItem != null);
                }
            }
            else
            {
                this.groupBoxPPP.Enabled = false;
                this.checkBoxPPPAuthEnable.Enabled = false;
                // Unticking raises the auth box's change event, which disables the PPP user name
                // and password fields. PAP is then re-selected, so the auth type returns to the
                // same value every time PPP is turned off.
                this.checkBoxPPPAuthEnable.Checked = false;
                this.radioButtonPPP_PAP.Enabled = false;
                this.radioButtonPPP_PAP.Checked = true;
                this.radioButtonPPP_CHAP.Enabled = false;
                if (this._document.Target.OPTION_CLOUD_NET_DDNS)
                {
                    this.groupBoxDDNS.Enabled = false;
                    this.checkBoxDDnsAddressNotify.Enabled = false;
                }
                else if (this._document.Target.OPTION_NET_OPC)
                {
                    this.checkBoxDDnsOPC.Enabled = false;
                    this.checkBoxDDnsAddressNotify.Enabled = false;
                }
            }
            // Both helpers depend on PPP, so they are recomputed after every change to it, in
            // either direction.
            this.updateSync();
            this.updatePing();
        }

        private void checkBoxPPPAuthEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.labelPPPUserName.Enabled = true;
                this.labelPPPPassword.Enabled = true;
                this.textBoxPPPUserName.Enabled = true;
                this.textBoxPPPPassword.Enabled = true;
            }
            else
            {
                this.labelPPPUserName.Enabled = false;
                this.labelPPPPassword.Enabled = false;
                this.textBoxPPPUserName.Enabled = false;
                this.textBoxPPPPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Ping on failure is offered only when the target has OPTION_PING_ONFAIL, even while the
        /// ping client is ticked.
        /// </summary>
        private void checkBoxPingClient_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.labelPING1.Enabled = true;
                this.labelPING2.Enabled = true;
                this.checkBoxPingOnFail.Enabled = this._document.Target.OPTION_PING_ONFAIL;
                this.textBoxPingAddress1.Enabled = true;
                this.textBoxPingAddress2.Enabled = true;
            }
            else
            {
                this.labelPING1.Enabled = false;
                this.labelPING2.Enabled = false;
                this.checkBoxPingOnFail.Enabled = false;
                // Ping on failure is also unticked, so it cannot stay active without the ping
                // client.
                this.checkBoxPingOnFail.Checked = false;
                this.textBoxPingAddress1.Enabled = false;
                this.textBoxPingAddress1.Text = "0.0.0.0";
                this.textBoxPingAddress2.Enabled = false;
                this.textBoxPingAddress2.Text = "0.0.0.0";
            }
        }

        private void checkBoxCSCA_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.textBoxCSCA.Enabled = true;
            }
            else
            {
                this.textBoxCSCA.Enabled = false;
            }
        }

        /// <summary>
        /// Turning GSM off disables the whole options tab control.
        /// </summary>
        private void checkBoxEnableGSM_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.tabControlOptions.Enabled = true;
            }
            else
            {
                this.tabControlOptions.Enabled = false;
                // Jumps back to the first tab so the user is not left viewing a disabled page.
                this.tabControlOptions.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Unticking a counter limit resets its value to DEFAULT_MAX_CALLS, so a disabled limit
        /// holds the default rather than the last value typed. The SMS and data counters below
        /// follow the same rule.
        /// </summary>
        private void checkBoxCallCounter_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.labelCallCounterUnit.Enabled = true;
                this.numericUpDownCallCounter.Enabled = true;
            }
            else
            {
                this.labelCallCounterUnit.Enabled = false;
                this.numericUpDownCallCounter.Enabled = false;
                this.numericUpDownCallCounter.Value = DEFAULT_MAX_CALLS;
            }
        }

        private void checkBoxSmsCounter_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.labelSmsCounterUnit.Enabled = true;
                this.numericUpDownSmsCounter.Enabled = true;
            }
            else
            {
                this.labelSmsCounterUnit.Enabled = false;
                this.numericUpDownSmsCounter.Enabled = false;
                // Resets to DEFAULT_MAX_SMS on unticking, mirroring the call counter.
                this.numericUpDownSmsCounter.Value = DEFAULT_MAX_SMS;
            }
        }

        private void checkBoxDataCounter_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.labelDataCounterUnit.Enabled = true;
                this.numericUpDownDataCounter.Enabled = true;
            }
            else
            {
                this.labelDataCounterUnit.Enabled = false;
                this.numericUpDownDataCounter.Enabled = false;
                // Resets to DEFAULT_MAX_DATA on unticking, mirroring the call counter.
                this.numericUpDownDataCounter.Value = DEFAULT_MAX_DATA;
            }
        }

        /// <summary>
        /// Acts only when this radio becomes checked. With credit requests disabled, neither the
        /// request number nor the message can be edited.
        /// </summary>
        private void radioButtonCreditDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton) sender).Checked)
            {
                this.labelCreditRequestNumber.Enabled = false;
                this.labelCreditRequestBox.Enabled = false;
                this.textBoxCreditRequestNumber.Enabled = false;
                this.textBoxCreditRequestMessage.Enabled = false;
            }
        }

        /// <summary>
        /// Ring requests use a number but no message text.
        /// </summary>
        private void radioButtonCreditRing_CheckedChanged(object sender, EventArgs e)
        {
            this.labelCreditRequestNumber.Enabled = true;
            this.labelCreditRequestBox.Enabled = false;
            this.textBoxCreditRequestNumber.Enabled = true;
            this.textBoxCreditRequestMessage.Enabled = false;
        }

        /// <summary>
        /// SMS requests use both the number and the message text.
        /// </summary>
        private void radioButtonCreditSms_CheckedChanged(object sender, EventArgs e)
        {
            this.labelCreditRequestNumber.Enabled = true;
            this.labelCreditRequestBox.Enabled = true;
            this.textBoxCreditRequestNumber.Enabled = true;
            this.textBoxCreditRequestMessage.Enabled = true;
        }

        /// <summary>
        /// While DDNS is ticked the provider list can be used.
        /// </summary>
        private void checkBoxDDns_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.comboBoxDDns.Enabled = true;
            }
            else
            {
                // Clearing the selection to -1 raises SelectedIndexChanged with no item selected,
                // which disables and empties all DDNS server fields. This happens before the combo
                // itself is disabled.
                this.comboBoxDDns.SelectedIndex = -1;
                this.comboBoxDDns.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the DDNS server fields from the chosen ManagedDnsProvider according to its
        /// RequestType. _ignoreDDnsChange lets exactly one event through unhandled and is then
        /// cleared. Code that sets it must therefore expect a single SelectedIndexChanged to
        /// follow.
        /// </summary>
        private void comboBoxDDns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._ignoreDDnsChange)
            {
                this._ignoreDDnsChange = false;
            }
            else
            {
                // Remembers the last index handled here, including -1 when the selection is
                // cleared.
                this._selectDDnsIdx = this.comboBoxDDns.SelectedIndex;
                ManagedDnsProvider selectedItem = (ManagedDnsProvider) this.comboBoxDDns.SelectedItem;
                if (selectedItem != null)
                {
                    this.checkBoxDDnsAddressNotify.Enabled = this.checkBoxDDns.Checked;
                    // FTP/OPC providers need no server details. SSL is turned off, the port takes
                    // the provider's value even though it stays uneditable, and every text field
                    // is emptied and disabled.
                    if (selectedItem.RequestType == ManagedDnsRequestType.FTP_OPC)
                    {
                        this.checkBoxEnableDDnsSSL.Checked = false;
                        this.checkBoxEnableDDnsSSL.Enabled = false;
                        this.labelDDnsPort.Enabled = false;
                        this.numericUpDownDDnsPort.Enabled = false;
                        this.numericUpDownDDnsPort.Value = selectedItem.Port;
                        this.labelDDnsServerName.Enabled = false;
                        this.textBoxDDnsServerName.Enabled = false;
                        this.textBoxDDnsServerName.Text = null;
                        this.labelDDnsQueryString.Enabled = false;
                        this.textBoxDDnsQueryString.Enabled = false;
                        this.textBoxDDnsQueryString.Text = null;
                        this.labelDDnsHostname.Enabled = false;
                        this.textBoxDDnsHostname.Enabled = false;
                        this.textBoxDDnsHostname.Text = null;
                        this.labelDDnsUserName.Enabled = false;
                        this.textBoxDDnsUsername.Enabled = false;
                        this.textBoxDDnsUsername.Text = null;
                        this.labelDDnsPassword.Enabled = false;
                        this.textBoxDDnsPassword.Enabled = false;
                        this.textBoxDDnsPassword.Text = null;
                    }
                    else if (selectedItem.RequestType == ManagedDnsRequestType.HTTPS_GET)
                    {
                        this.checkBoxEnableDDnsSSL.Enabled = true;
                        this.checkBoxEnableDDnsSSL.Checked = true;
                        this.labelDDnsPort.Enabled = true;
                        this.numericUpDownDDnsPort.Enabled = true;
                        this.numericUpDownDDnsPort.Value = selectedItem.Port;
                        this.labelDDnsServerName.Enabled = true;
                        this.textBoxDDnsServerName.Enabled = true;
                        this.textBoxDDnsServerName.Text = selectedItem.ServerName;
                        this.labelDDnsQueryString.Enabled = true;
                        this.textBoxDDnsQueryString.Enabled = true;
                        this.textBoxDDnsQueryString.Text = selectedItem.QueryString;
                        this.labelDDnsHostname.Enabled = true;
                        this.textBoxDDnsHostname.Enabled = true;
                        this.labelDDnsUserName.Enabled = true;
                        this.labelDDnsPassword.Enabled = true;
                        this.textBoxDDnsUsername.Enabled = true;
                        this.textBoxDDnsPassword.Enabled = true;
                    }
                    else if (selectedItem.RequestType == ManagedDnsRequestType.HTTP_GET)
                    {
                        this.checkBoxEnableDDnsSSL.Enabled = false;
                        this.checkBoxEnableDDnsSSL.Checked = false;
                        this.labelDDnsPort.Enabled = true;
                        this.numericUpDownDDnsPort.Enabled = true;
                        this.numericUpDownDDnsPort.Value = selectedItem.Port;
                        this.labelDDnsServerName.Enabled = true;
                        this.textBoxDDnsServerName.Enabled = true;
                        this.textBoxDDnsServerName.Text = selectedItem.ServerName;
                        this.labelDDnsQueryString.Enabled = true;
                        this.textBoxDDnsQueryString.Enabled = true;
                        this.textBoxDDnsQueryString.Text = selectedItem.QueryString;
                        this.labelDDnsHostname.Enabled = true;
                        this.textBoxDDnsHostname.Enabled = true;
                        this.labelDDnsUserName.Enabled = true;
                        this.textBoxDDnsUsername.Enabled = true;
                        this.labelDDnsPassword.Enabled = true;
                        this.textBoxDDnsPassword.Enabled = true;
                    }
                    else
                    {
                        this.checkBoxEnableDDnsSSL.Enabled = true;
                        this.checkBoxEnableDDnsSSL.Checked = false;
                        this.labelDDnsPort.Enabled = true;
                        this.numericUpDownDDnsPort.Enabled = true;
                        this.numericUpDownDDnsPort.Value = 80M;
                        this.labelDDnsServerName.Enabled = true;
                        this.textBoxDDnsServerName.Enabled = true;
                        this.textBoxDDnsServerName.Text = null;
                        this.labelDDnsQueryString.Enabled = true;
                        this.textBoxDDnsQueryString.Enabled = true;
                        this.textBoxDDnsQueryString.Text = null;
                        this.labelDDnsHostname.Enabled = true;
                        this.textBoxDDnsHostname.Enabled = true;
                        this.textBoxDDnsHostname.Text = null;
                        this.labelDDnsUserName.Enabled = true;
                        this.textBoxDDnsUsername.Enabled = true;
                        this.textBoxDDnsUsername.Text = null;
                        this.labelDDnsPassword.Enabled = true;
                        this.textBoxDDnsPassword.Enabled = true;
                        this.textBoxDDnsPassword.Text = null;
                    }
                }
                else
                {
                    this.checkBoxEnableDDnsSSL.Enabled = false;
                    this.checkBoxEnableDDnsSSL.Checked = false;
                    this.labelDDnsPort.Enabled = false;
                    this.numericUpDownDDnsPort.Enabled = false;
                    this.numericUpDownDDnsPort.Value = 80M;
                    this.labelDDnsServerName.Enabled = false;
                    this.textBoxDDnsServerName.Enabled = false;
                    this.textBoxDDnsServerName.Text = null;
                    this.labelDDnsQueryString.Enabled = false;
                    this.textBoxDDnsQueryString.Enabled = false;
                    this.textBoxDDnsQueryString.Text = null;
                    this.labelDDnsHostname.Enabled = false;
                    this.textBoxDDnsHostname.Enabled = false;
                    this.textBoxDDnsHostname.Text = null;
                    this.labelDDnsUserName.Enabled = false;
                    this.textBoxDDnsUsername.Enabled = false;
                    this.textBoxDDnsUsername.Text = null;
                    this.labelDDnsPassword.Enabled = false;
                    this.textBoxDDnsPassword.Enabled = false;
                    this.textBoxDDnsPassword.Text = null;
                }
            }
        }

        /// <summary>
        /// Reads all the scan-mode radios rather than the sender, so whichever radio raises the
        /// event gives the same result. A click that unchecks one radio and checks another can run
        /// this twice, and the second run repeats the first. Manual selection unlocks the combo. A
        /// fixed 4G, 3G or 2G radio locks it to the matching SCAN_MODE index, and anything else
        /// falls to SCAN_MODE_AUTO_INDEX. Only targets with OPTION_GSM_LTE are handled, and
        /// _ignoreScanModeChange swallows one event and then clears itself.
        /// </summary>
        private void radioButtonScanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this._ignoreScanModeChange)
            {
                this._ignoreScanModeChange = false;
            }
            else if (this._document.Target.OPTION_GSM_LTE)
            {
                if (this.radioButtonScanModeSelect.Checked)
                {
                    this.comboBoxScanMode.Enabled = true;
                }
                else
                {
                    this.comboBoxScanMode.Enabled = false;
                    if (this.radioButtonScanMode4G.Checked)
                    {
                        this.comboBoxScanMode.SelectedIndex = SCAN_MODE_ZLTE_4G_INDEX;
                    }
                    else if (this.radioButtonScanMode3G.Checked)
                    {
                        this.comboBoxScanMode.SelectedIndex = SCAN_MODE_ZLTE_3G_INDEX;
                    }
                    else if (this.radioButtonScanMode2G.Checked)
                    {
                        this.comboBoxScanMode.SelectedIndex = SCAN_MODE_ZLTE_2G_INDEX;
                    }
                    else
                    {
                        this.comboBoxScanMode.SelectedIndex = SCAN_MODE_AUTO_INDEX;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the operator-specific fields uneditable. Text boxes become read-only, so their
        /// values stay visible and selectable, while the credit radios and the APN auth box are
        /// disabled. The text boxes' Enabled states are left alone, so this combines with the
        /// enable rules of the handlers above instead of replacing them.
        /// </summary>
        private void lockOperator()
        {
            this.textBoxCountryPrefix.ReadOnly = true;
            this.radioButtonCreditDisabled.Enabled = false;
            this.radioButtonCreditRing.Enabled = false;
            this.radioButtonCreditSms.Enabled = false;
            this.textBoxCreditRequestMessage.ReadOnly = true;
            this.textBoxCreditRequestNumber.ReadOnly = true;
            this.checkBoxAPNAuthEnable.Enabled = false;
            this.textBoxAPN.ReadOnly = true;
            this.textBoxAPNUserName.ReadOnly = true;
            this.textBoxAPNPassword.ReadOnly = true;
        }

        /// <summary>
        /// Restores each property that lockOperator changed, and nothing else.
        /// </summary>
        private void unlockOperator()
        {
            this.textBoxCountryPrefix.ReadOnly = false;
            this.radioButtonCreditDisabled.Enabled = true;
            this.radioButtonCreditRing.Enabled = true;
            this.radioButtonCreditSms.Enabled = true;
            this.textBoxCreditRequestMessage.ReadOnly = false;
            this.textBoxCreditRequestNumber.ReadOnly = false;
            this.checkBoxAPNAuthEnable.Enabled = true;
            this.textBoxAPN.ReadOnly = false;
            this.textBoxAPNUserName.ReadOnly = false;
            this.textBoxAPNPassword.ReadOnly = false;
        }

        /// <summary>
        /// Turning GNSS on enables the secure option. The track alert needs a track selection (any
        /// index from 0 up), and lock follows the secure box.
        /// </summary>
        private void checkBoxEnableGNSS_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.groupBoxGNSS.Enabled = true;
                this.checkBoxGnssSecureEnable.Enabled = true;
                this.checkBoxGnssTrackAlert.Enabled = this.comboBoxGnssTrack.SelectedIndex >= 0;
                this.checkBoxGnssLock.Enabled = this.checkBoxGnssSecureEnable.Checked;
            }
            else
            {
                this.groupBoxGNSS.Enabled = false;
                this.checkBoxGnssSecureEnable.Enabled = false;
                this.checkBoxGnssTrackAlert.Enabled = false;
                this.checkBoxGnssLock.Enabled = false;
            }
        }

        /// <summary>
        /// With secure mode on, each alert value is editable only while its own check box is
        /// ticked. Those check boxes are not unticked when secure mode goes off, so the user's
        /// choices return when it is turned back on.
        /// </summary>
        private void checkBoxGnssSecureEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.checkBoxGnssTrackAlert.Enabled = this.comboBoxGnssTrack.SelectedIndex >= 0;
                this.checkBoxGnssLock.Enabled = this.checkBoxGnssSecureEnable.Checked;
                this.checkBoxGnssAlertRadius.Enabled = true;
                this.numericUpDownGnssAlertRadius.Enabled = this.checkBoxGnssAlertRadius.Checked;
                this.labelGnssAlertRadiusUnit.Enabled = this.checkBoxGnssAlertRadius.Checked;
                this.checkBoxGnssAlertSpeed.Enabled = true;
                this.numericUpDownGnssAlertSpeed.Enabled = this.checkBoxGnssAlertSpeed.Checked;
                this.labelGnssAlertSpeedUnit.Enabled = this.checkBoxGnssAlertSpeed.Checked;
                this.labelGnssAlertDelay.Enabled = true;
                this.numericUpDownGnssAlertDelay.Enabled = true;
                this.labelGnssAlertDelayUnit.Enabled = true;
            }
            else
            {
                // Turning secure mode off unticks the track alert and lock, and disables every
                // alert control.
                this.checkBoxGnssTrackAlert.Enabled = false;
                this.checkBoxGnssTrackAlert.Checked = false;
                this.checkBoxGnssLock.Enabled = false;
                this.checkBoxGnssLock.Checked = false;
                this.checkBoxGnssAlertRadius.Enabled = false;
                this.numericUpDownGnssAlertRadius.Enabled = false;
                this.labelGnssAlertRadiusUnit.Enabled = false;
                this.checkBoxGnssAlertSpeed.Enabled = false;
                this.numericUpDownGnssAlertSpeed.Enabled = false;
                this.labelGnssAlertSpeedUnit.Enabled = false;
                this.labelGnssAlertDelay.Enabled = false;
                this.numericUpDownGnssAlertDelay.Enabled = false;
                this.labelGnssAlertDelayUnit.Enabled = false;
                // The radius default is applied only within the control's range, because assigning
                // NumericUpDown.Value outside Minimum..Maximum throws ArgumentOutOfRangeException.
                // Example: with Minimum 1 and Maximum 10, the radius becomes 1 rather than 0.5.
                if ((0.5M >= this.numericUpDownGnssAlertRadius.Minimum) && (0.5M <= this.numericUpDownGnssAlertRadius.Maximum))
                {
                    this.numericUpDownGnssAlertRadius.Value = 0.5M;
                }
                else
                {
                    this.numericUpDownGnssAlertRadius.Value = this.numericUpDownGnssAlertRadius.Minimum;
                }
                // Applies the same range check to the speed default. Example: with Minimum 60, the
                // speed becomes 60.
                if ((50M >= this.numericUpDownGnssAlertSpeed.Minimum) && (50M <= this.numericUpDownGnssAlertSpeed.Maximum))
                {
                    this.numericUpDownGnssAlertSpeed.Value = 50M;
                }
                else
                {
                    this.numericUpDownGnssAlertSpeed.Value = this.numericUpDownGnssAlertSpeed.Minimum;
                }
            }
        }

        private void checkBoxGnssTrackAlert_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxGnssLock_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The radius value and its unit label follow this box, and the value is kept when the box
        /// is unticked.
        /// </summary>
        private void checkBoxGnssAlertRadius_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.numericUpDownGnssAlertRadius.Enabled = true;
                this.labelGnssAlertRadiusUnit.Enabled = true;
            }
            else
            {
                this.numericUpDownGnssAlertRadius.Enabled = false;
                this.labelGnssAlertRadiusUnit.Enabled = false;
            }
        }

        /// <summary>
        /// The speed value and its unit label follow this box, and the value is kept when the box
        /// is unticked.
        /// </summary>
        private void checkBoxGnssAlertSpeed_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.numericUpDownGnssAlertSpeed.Enabled = true;
                this.labelGnssAlertSpeedUnit.Enabled = true;
            }
            else
            {
                this.numericUpDownGnssAlertSpeed.Enabled = false;
                this.labelGnssAlertSpeedUnit.Enabled = false;
            }
        }

        /// <summary>
        /// Only an index above 0 enables the track delay and, in secure mode, the track alert. Both
        /// index 0 and no selection (-1) disable them.
        /// </summary>
        private void comboBoxGnssTrack_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxGnssTrack.SelectedIndex > 0)
            {
                if (this.checkBoxGnssSecureEnable.Checked)
                {
                    this.checkBoxGnssTrackAlert.Enabled = true;
                }
                this.numericUpDownGnssTrackDelay.Enabled = true;
            }
            else
            {
                this.checkBoxGnssTrackAlert.Enabled = false;
                this.numericUpDownGnssTrackDelay.Enabled = false;
            }
        }

        /// <summary>
        /// NTP addresses become editable only if sync is ticked and either the target uses NTP sync
        /// or PPP is on. Otherwise control falls through to disabling them. Example: ticking sync
        /// on a GPRS-sync target with PPP off leaves them disabled.
        /// </summary>
        private void checkBoxSync_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                if (this._document.Target.OPTION_GSM_NTP_SYNC || this.checkBoxPPP.Checked)
                {
                    this.labelNTP1.Enabled = true;
                    this.labelNTP2.Enabled = true;
                    this.textBoxNtpAddress1.Enabled = true;
                    this.textBoxNtpAddress2.Enabled = true;
                    return;
                }
            }
            this.labelNTP1.Enabled = false;
            this.labelNTP2.Enabled = false;
            this.textBoxNtpAddress1.Enabled = false;
            this.textBoxNtpAddress2.Enabled = false;
        }

        /// <summary>
        /// The port and session timeout are editable only while the Modbus server is ticked.
        /// </summary>
        private void checkBoxModbusServer_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                this.labelModbusServerPort.Enabled = true;
                this.numericUpDownModbusServerPort.Enabled = true;
                this.labelModbusServerSessionTimeout.Enabled = true;
                this.labelModbusServerSessionTimeoutUnit.Enabled = true;
                this.numericUpDownModbusServerSessionTimeout.Enabled = true;
            }
            else
            {
                this.labelModbusServerPort.Enabled = false;
                this.numericUpDownModbusServerPort.Enabled = false;
                // Unticking resets the port to 502 but leaves the session timeout value as it was.
                this.numericUpDownModbusServerPort.Value = 502M;
                this.labelModbusServerSessionTimeout.Enabled = false;
                this.labelModbusServerSessionTimeoutUnit.Enabled = false;
                this.numericUpDownModbusServerSessionTimeout.Enabled = false;
            }
            // The Modbus server is one of the conditions that make ping available, so ping is
            // recomputed after every change.
            this.updatePing();
        }

        /// <summary>
        /// Releases the form's reference to the document once the form has closed.
        /// </summary>
        private void GSMDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this._document = null;
        }

        /// <summary>
        /// In assert mode, prints the help key built from the form name to the console. Example: a
        /// form named GsmDataForm prints IDH_GSMDATAFORM. The help that is shown is always topic
        /// 1200.
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + base.Name.ToUpper());
            }
            WorkspaceManager.ShowHelp(this, "1200");
        }

        /// <summary>
        /// Follows the designer pattern: components are disposed only on an explicit Dispose, not
        /// from the finalizer, and then the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
