/*
 * Shows a Modbus settings dialog for a ProjectDocument and copies values between its controls and
 * the document's AdminSettings.Net and ExtendedVariables. The constructor calls readData to fill
 * the controls. The Apply button runs validateForm and, only if that passes, writeData, which
 * stores the control values back. The RS-485 channels 0 and 1 are cached in _bridge1/_bridge2,
 * together with their own UID spans. Every bridge-related event handler shares the
 * _bridgeIgnoreChanges flag, which silences them while values are loaded or changed by code. Each
 * handler ends in updateModbusBridgeWarnings, which recomputes the red warning label and the
 * remapped-address text.
 */
using System;
using System.Windows.Forms;
using Seal.Document;
using IxvaBex;
using Seal.Workspace;
using System.Drawing.Design;
using System.Drawing.Imaging;
using Seal.Document.ExtendedVariables;

namespace Seal.Windows.Panel
{
    public partial class XVarsSettingsForm : Form
    {
        /// <summary>
        /// Owned by the caller and only referenced here; it is set to null when the form closes so
        /// the dialog keeps nothing alive.
        /// </summary>
        private ProjectDocument _document;
        /// <summary>
        /// RS-485 channel 0, fetched in readData; stays null when the bridge option or the Modbus
        /// server is off, and is written back only if it is enabled and not in slave mode.
        /// </summary>
        private XVarChannel _bridge1;
        /// <summary>
        /// UID span reported by the channel itself through GetUIDMax/GetUIDMin, not the user's
        /// selection. It stays 0 when the channel is not eligible, and the range checks in
        /// updateModbusBridgeWarnings skip a channel whose cached bounds are 0.
        /// </summary>
        int _bridgeMax1 = 0;
        int _bridgeMin1 = 0;

        /// <summary>
        /// Same role as _bridge1 and its cached span, for RS-485 channel 1 and the second set of
        /// bridge controls.
        /// </summary>
        private XVarChannel _bridge2;
        int _bridgeMax2 = 0;
        int _bridgeMin2 = 0;

        /// <summary>
        /// InitializeComponent must run first, because readData writes into the controls it
        /// creates. Designer-set values fire ValueChanged during that call, but
        /// _bridgeIgnoreChanges already holds true from its field initializer, so those handlers
        /// return at once.
        /// </summary>
        public XVarsSettingsForm(ProjectDocument doc)
        {
            InitializeComponent();
            _document = doc;

            // Without ExtendedVariables the controls keep their designer defaults, and
            // buttonApply_Click also skips writeData, so the document is left untouched.
            if (_document.ExtendedVariables != null)
            {
                readData();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Apply closes the dialog only when validation succeeds; otherwise the form stays open
        /// with the ErrorProvider icons set by validateForm.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (validateForm())
            {
                // Mirrors the constructor guard, because readData and writeData both dereference
                // ExtendedVariables without checking it.
                if (_document.ExtendedVariables != null)
                {
                    writeData();
                }
                this.Close();
            }
        }

        /// <summary>
        /// Loads the server UID, the bridge settings, the retry counts and the TCP timing values
        /// into the controls, then enables control groups according to the document's option flags.
        /// _bridgeIgnoreChanges is still true on entry, so setting Checked or Value here does not
        /// run the bridge handlers.
        /// </summary>
        void readData()
        {
            //Modbus
            numericUpDownUIDServer.Value = _document.AdminSettings.Net.ModbusServerUID;

            // The passthrough controls are filled only when the target offers the bridge option
            // and the Modbus server is enabled; otherwise they keep their designer state and
            // _bridgeIgnoreChanges stays true for the whole life of the form.
            if (_document.Target.OPTION_MODBUS_BRIDGE && _document.IsModbusServerEnabled)
            {
                bool slavesEnabled = false;
                groupBoxModbusBridge.Enabled = true;

                _bridge1 = _document.ExtendedVariables.GetRs485Channel(0);
                // A channel is eligible for passthrough only when it exists, is enabled and is not
                // itself a slave. Only then does its enable checkbox become usable, and
                // validateForm keys its bridge checks on that Enabled state.
                if (_bridge1 != null && _bridge1.IsEnabled && !_bridge1.IsSlaveEnabled)
                {
                    slavesEnabled = true;
                    checkBoxEnableBridge1.Enabled = true;
                    // The saved selection is restored only for a channel whose bridge is already
                    // on. The offset spinner is editable only when address remapping is on.
                    if (_bridge1.IsBridgeEnabled)
                    {
                        checkBoxEnableBridge1.Checked = true;
                        numericUpDownUIDMaxBridge1.Enabled = true;
                        numericUpDownUIDMaxBridge1.Value = _bridge1.SelectedBridgeUIDMax;
                        numericUpDownUIDMinBridge1.Enabled = true;
                        numericUpDownUIDMinBridge1.Value = _bridge1.SelectedBridgeUIDMin;
                        numericUpDownUIDOffsetBridge1.Enabled = _document.ExtendedVariables.IsModbusBridgeMapEnabled;
                        numericUpDownUIDOffsetBridge1.Value = _bridge1.SelectedBridgeUIDOffset;  
                    }
                    // The channel's own span is cached even when its bridge is off, so later range
                    // checks have a reference once the user ticks the box.
                    _bridgeMax1 = _bridge1.GetUIDMax();
                    _bridgeMin1 = _bridge1.GetUIDMin();
                }

                _bridge2 = _document.ExtendedVariables.GetRs485Channel(1);
                if (_bridge2 != null && _bridge2.IsEnabled && !_bridge2.IsSlaveEnabled)
                {
                    slavesEnabled = true;
                    checkBoxEnableBridge2.Enabled = true;
                    if (_bridge2.IsBridgeEnabled)
                    {
                        checkBoxEnableBridge2.Checked = true;
                        numericUpDownUIDMaxBridge2.Enabled = true;
                        numericUpDownUIDMaxBridge2.Value = _bridge2.SelectedBridgeUIDMax;
                        numericUpDownUIDMinBridge2.Enabled = true;
                        numericUpDownUIDMinBridge2.Value = _bridge2.SelectedBridgeUIDMin;
                        numericUpDownUIDOffsetBridge2.Enabled = _document.ExtendedVariables.IsModbusBridgeMapEnabled;
                        numericUpDownUIDOffsetBridge2.Value = _bridge2.SelectedBridgeUIDOffset;
                    }
                    _bridgeMax2 = _bridge2.GetUIDMax();
                    _bridgeMin2 = _bridge2.GetUIDMin();
                }

                // The remap checkbox is usable if at least one channel is eligible, and it is set
                // before the guard is lifted so its CheckedChanged handler does nothing here.
                checkBoxBridgeRemapAddress.Enabled = slavesEnabled;
                checkBoxBridgeRemapAddress.Checked = _document.ExtendedVariables.IsModbusBridgeMapEnabled;
                // From here on the bridge handlers respond to user edits. The warning state is
                // then computed once for the values just loaded.
                _bridgeIgnoreChanges = false;
                updateModbusBridgeWarnings();
            }

            // NumericUpDown.Value throws when given a value outside Minimum..Maximum, so each
            // stored setting is copied only when it fits the control's range. Out-of-range
            // settings leave the designer default, e.g. 50 retries for RTU.
            if (_document.ExtendedVariables.RtuNoAnswerRetries >= numericUpDownRtuNoAnswerRetries.Minimum && _document.ExtendedVariables.RtuNoAnswerRetries <= numericUpDownRtuNoAnswerRetries.Maximum)
            {
                numericUpDownRtuNoAnswerRetries.Value = _document.ExtendedVariables.RtuNoAnswerRetries;
            }

            if (_document.ExtendedVariables.TcpNoAnswerRetries >= numericUpDownTcpNoAnswerRetries.Minimum && _document.ExtendedVariables.TcpNoAnswerRetries <= numericUpDownTcpNoAnswerRetries.Maximum)
            {
                numericUpDownTcpNoAnswerRetries.Value = _document.ExtendedVariables.TcpNoAnswerRetries;
            }
            if (_document.AdminSettings.Net.ModbusClientStartDelay100ms >= numericUpDownTcpStartDelay.Minimum && _document.AdminSettings.Net.ModbusClientStartDelay100ms <= numericUpDownTcpStartDelay.Maximum)
            {
                numericUpDownTcpStartDelay.Value = _document.AdminSettings.Net.ModbusClientStartDelay100ms;
            }
            if (_document.AdminSettings.Net.ModbusClientDelay100ms >= numericUpDownTcpDelay.Minimum && _document.AdminSettings.Net.ModbusClientDelay100ms <= numericUpDownTcpDelay.Maximum)
            {
                numericUpDownTcpDelay.Value = _document.AdminSettings.Net.ModbusClientDelay100ms;
            }
            if (_document.AdminSettings.Net.ModbusClientConnectionTimeout100ms >= numericUpDownTcpConnectionTimeout.Minimum && _document.AdminSettings.Net.ModbusClientConnectionTimeout100ms <= numericUpDownTcpConnectionTimeout.Maximum)
            {
                numericUpDownTcpConnectionTimeout.Value = _document.AdminSettings.Net.ModbusClientConnectionTimeout100ms;
            }
            if (_document.AdminSettings.Net.ModbusClientRecvTimeout100ms >= numericUpDownTcpRecvTimeout.Minimum && _document.AdminSettings.Net.ModbusClientRecvTimeout100ms <= numericUpDownTcpRecvTimeout.Maximum)
            {
                numericUpDownTcpRecvTimeout.Value = _document.AdminSettings.Net.ModbusClientRecvTimeout100ms;
            }
            if (_document.AdminSettings.Net.ModbusClientSendTimeout100ms >= numericUpDownTcpSendTimeout.Minimum && _document.AdminSettings.Net.ModbusClientSendTimeout100ms <= numericUpDownTcpSendTimeout.Maximum)
            {
                numericUpDownTcpSendTimeout.Value = _document.AdminSettings.Net.ModbusClientSendTimeout100ms;
            }
            // This flag controls both whether these TCP controls can be edited and, in writeData,
            // whether their values are saved. The receive timeout and the request delay are
            // outside it and are always saved.
            if (_document.ExtendedVariables.OPTION_TCP_NOANSWER)
            {
                labelTcpNoAnswerRetries.Enabled = true;
                numericUpDownTcpNoAnswerRetries.Enabled = true;
                labelTcpStartDelay.Enabled = true;
                labelTcpStartDelayUnit.Enabled = true;
                numericUpDownTcpStartDelay.Enabled = true;
                labelTcpConnectionTimeout.Enabled = true;
                labelTcpConnectionTimeoutUnit.Enabled = true;
                numericUpDownTcpConnectionTimeout.Enabled = true;
                labelTcpSendTimeout.Enabled = true;
                labelTcpSendTimeoutUnit.Enabled = true;
                numericUpDownTcpSendTimeout.Enabled = true;
            }
            else
            {
                labelTcpNoAnswerRetries.Enabled = false;
                numericUpDownTcpNoAnswerRetries.Enabled = false;
                labelTcpStartDelay.Enabled = false;
                labelTcpStartDelayUnit.Enabled = false;
                numericUpDownTcpStartDelay.Enabled = false;
                labelTcpConnectionTimeout.Enabled = false;
                labelTcpConnectionTimeoutUnit.Enabled = false;
                numericUpDownTcpConnectionTimeout.Enabled = false;
                labelTcpSendTimeout.Enabled = false;
                labelTcpSendTimeoutUnit.Enabled = false;
                numericUpDownTcpSendTimeout.Enabled = false;
            }

            // There is no else branch, because the designer already creates these two controls
            // disabled.
            if (_document.ExtendedVariables.OPTION_PRC_NOANSWER)
            {
                labelProcessNoAnswer.Enabled = true;
                checkBoxProcessNoAnswer.Enabled = true;
                checkBoxProcessNoAnswer.Checked = _document.ExtendedVariables.IsProcessNoAnswerEnabled;
            }
        }
        
        /// <summary>
        /// Checks every field before returning, without stopping at the first failure, so each
        /// offending spinner gets its own ErrorProvider icon. An empty error string clears a marker
        /// left by an earlier attempt.
        /// </summary>
        private bool validateForm()
        {
            bool valid = true;

            // The server station address may not be the broadcast UID. Unlike the bridge fields,
            // it may equal BRIDGE_UID, which the enable handlers set it to on purpose.
            if (numericUpDownUIDServer.Value == ModbusHelper.BROADCAST_UID)
            {
                errorProviderValidate.SetError(numericUpDownUIDServer, Seal.Properties.Resources.SelectUIDError);
                valid = false;
            }
            else errorProviderValidate.SetError(numericUpDownUIDServer, "");

            // The test uses Enabled, which readData sets for eligible channels, not Checked. So an
            // eligible channel's fields are validated even while its passthrough is off, and they
            // must avoid both the broadcast and the bridge UID.
            if (checkBoxEnableBridge1.Enabled)
            {
                if (numericUpDownUIDMaxBridge1.Value == ModbusHelper.BROADCAST_UID || numericUpDownUIDMaxBridge1.Value == ModbusHelper.BRIDGE_UID)
                {
                    errorProviderValidate.SetError(numericUpDownUIDMaxBridge1, Seal.Properties.Resources.SelectUIDError);
                    valid = false;
                }
                else errorProviderValidate.SetError(numericUpDownUIDMaxBridge1, "");

                if (numericUpDownUIDMinBridge1.Value == ModbusHelper.BROADCAST_UID || numericUpDownUIDMinBridge1.Value == ModbusHelper.BRIDGE_UID)
                {
                    errorProviderValidate.SetError(numericUpDownUIDMinBridge1, Seal.Properties.Resources.SelectUIDError);
                    valid = false;
                }
                else errorProviderValidate.SetError(numericUpDownUIDMinBridge1, "");

                if (numericUpDownUIDOffsetBridge1.Value == ModbusHelper.BROADCAST_UID || numericUpDownUIDOffsetBridge1.Value == ModbusHelper.BRIDGE_UID)
                {
                    errorProviderValidate.SetError(numericUpDownUIDOffsetBridge1, Seal.Properties.Resources.SelectUIDError);
                    valid = false;
                }
                else errorProviderValidate.SetError(numericUpDownUIDOffsetBridge1, "");
            }

            if (checkBoxEnableBridge2.Enabled)
            {
                if (numericUpDownUIDMaxBridge2.Value == ModbusHelper.BROADCAST_UID || numericUpDownUIDMaxBridge2.Value == ModbusHelper.BRIDGE_UID)
                {
                    errorProviderValidate.SetError(numericUpDownUIDMaxBridge2, Seal.Properties.Resources.SelectUIDError);
                    valid = false;
                }
                else errorProviderValidate.SetError(numericUpDownUIDMaxBridge2, "");

                if (numericUpDownUIDMinBridge2.Value == ModbusHelper.BROADCAST_UID || numericUpDownUIDMinBridge2.Value == ModbusHelper.BRIDGE_UID)
                {
                    errorProviderValidate.SetError(numericUpDownUIDMinBridge2, Seal.Properties.Resources.SelectUIDError);
                    valid = false;
                }
                else errorProviderValidate.SetError(numericUpDownUIDMinBridge2, "");

                if (numericUpDownUIDOffsetBridge2.Value == ModbusHelper.BROADCAST_UID || numericUpDownUIDOffsetBridge2.Value == ModbusHelper.BRIDGE_UID)
                {
                    errorProviderValidate.SetError(numericUpDownUIDOffsetBridge2, Seal.Properties.Resources.SelectUIDError);
                    valid = false;
                }
                else errorProviderValidate.SetError(numericUpDownUIDOffsetBridge2, "");
            }

            return valid;
        }

        /// <summary>
        /// Writes the control values into the document. The order matters only in that the bridge
        /// fields are stored before the map flag; the cached channel objects are changed in place.
        /// </summary>
        private void writeData()
        {
            _document.AdminSettings.Net.ModbusServerUID = numericUpDownUIDServer.Value;

            // Uses the same condition as readData, so channel fields are written only for channels
            // whose controls were filled and made editable.
            if (_document.Target.OPTION_MODBUS_BRIDGE && _document.IsModbusServerEnabled)
            {
                if (_bridge1 != null && _bridge1.IsEnabled && !_bridge1.IsSlaveEnabled)
                {
                    _bridge1.IsBridgeEnabled = checkBoxEnableBridge1.Checked;
                    _bridge1.SelectedBridgeUIDMax = numericUpDownUIDMaxBridge1.Value;
                    _bridge1.SelectedBridgeUIDMin = numericUpDownUIDMinBridge1.Value;
                    _bridge1.SelectedBridgeUIDOffset = numericUpDownUIDOffsetBridge1.Value;
                }
                if (_bridge2 != null && _bridge2.IsEnabled && !_bridge2.IsSlaveEnabled)
                {
                    checkBoxEnableBridge2.Enabled = true;
                    _bridge2.IsBridgeEnabled = checkBoxEnableBridge2.Checked;
                    _bridge2.SelectedBridgeUIDMax = numericUpDownUIDMaxBridge2.Value;
                    _bridge2.SelectedBridgeUIDMin = numericUpDownUIDMinBridge2.Value;
                    _bridge2.SelectedBridgeUIDOffset = numericUpDownUIDOffsetBridge2.Value;
                }

                _document.ExtendedVariables.IsModbusBridgeMapEnabled = checkBoxBridgeRemapAddress.Checked;
            }
            else
            {
                // When the bridge feature is unavailable, any passthrough that was previously
                // enabled on a cached channel is switched off and remapping is cleared.
                if (_bridge1 != null) _bridge1.IsBridgeEnabled = false;
                if (_bridge2 != null) _bridge2.IsBridgeEnabled = false;
                _document.ExtendedVariables.IsModbusBridgeMapEnabled = false;
            }

            // Always saved: the RTU retry spinner is the only control in its group that the
            // designer leaves enabled.
            _document.ExtendedVariables.RtuNoAnswerRetries = (int)numericUpDownRtuNoAnswerRetries.Value;

            //TCP/IP
            _document.AdminSettings.Net.ModbusClientRecvTimeout100ms = numericUpDownTcpRecvTimeout.Value;
            _document.AdminSettings.Net.ModbusClientDelay100ms = numericUpDownTcpDelay.Value;
            // These four values are written only under OPTION_TCP_NOANSWER, the same flag that
            // made their controls editable in readData; otherwise the stored values are kept as
            // they were.
            if (_document.ExtendedVariables.OPTION_TCP_NOANSWER)
            {
                _document.ExtendedVariables.TcpNoAnswerRetries = (int)numericUpDownTcpNoAnswerRetries.Value;
                _document.AdminSettings.Net.ModbusClientConnectionTimeout100ms = numericUpDownTcpConnectionTimeout.Value;
                _document.AdminSettings.Net.ModbusClientSendTimeout100ms = numericUpDownTcpSendTimeout.Value;
                _document.AdminSettings.Net.ModbusClientStartDelay100ms = numericUpDownTcpStartDelay.Value;
            }

            // The process no-answer checkbox is stored only when its option exists, matching the
            // enabling in readData.
            if (_document.ExtendedVariables.OPTION_PRC_NOANSWER)
            {
                _document.ExtendedVariables.IsProcessNoAnswerEnabled = checkBoxProcessNoAnswer.Checked;
            }
        }

        /// <summary>
        /// Starts true so that designer initialization and readData cannot start the cascading
        /// bridge handlers. The value-change handlers also set it briefly while they change linked
        /// spinners themselves.
        /// </summary>
        bool _bridgeIgnoreChanges = true;

        /// <summary>
        /// Turning remapping on makes each offset spinner editable only for a bridge that is
        /// checked. Turning it off pins each checked bridge's offset to its minimum, so offset and
        /// minimum agree whenever remapping is off.
        /// </summary>
        private void checkBoxBridgeRemapAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;

            // Setting an offset Value here fires that spinner's ValueChanged, which refreshes the
            // warnings too. The explicit call at the end still covers the case where no value
            // changed.
            if (checkBoxBridgeRemapAddress.Checked)
            {
                labelRemapBridge1.Enabled = checkBoxEnableBridge1.Checked;
                numericUpDownUIDOffsetBridge1.Enabled = checkBoxEnableBridge1.Checked;
                labelRemapBridge2.Enabled = checkBoxEnableBridge2.Checked;
                numericUpDownUIDOffsetBridge2.Enabled = checkBoxEnableBridge2.Checked;
            }
            else
            {
                if (checkBoxEnableBridge1.Checked)
                {
                    numericUpDownUIDOffsetBridge1.Enabled = false;
                    numericUpDownUIDOffsetBridge1.Value = numericUpDownUIDMinBridge1.Value;
                }
                if (checkBoxEnableBridge2.Checked)
                {
                    numericUpDownUIDOffsetBridge2.Enabled = false;
                    numericUpDownUIDOffsetBridge2.Value = numericUpDownUIDMinBridge2.Value;
                }
            }

            updateModbusBridgeWarnings();
        }

        /// <summary>
        /// Enables or disables the bridge-1 range controls to follow the checkbox and keeps the
        /// server UID out of the bridged block. The same logic applies to bridge 2 with the roles
        /// swapped.
        /// </summary>
        private void checkBoxEnableBridge1_CheckedChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;

            if (checkBoxEnableBridge1.Checked)
            {
                // The server address switches from DEFAULT_UID to BRIDGE_UID only when this is the
                // first bridge turned on and the user has not picked another address. Changing it
                // fires numericUpDownUIDServer_ValueChanged and refreshes the warnings.
                if (!checkBoxEnableBridge2.Checked && numericUpDownUIDServer.Value == ModbusHelper.DEFAULT_UID) numericUpDownUIDServer.Value = ModbusHelper.BRIDGE_UID;

                labelFromBridge1.Enabled = true;
                labelToBridge1.Enabled = true;

                numericUpDownUIDMaxBridge1.Enabled = true;
                numericUpDownUIDMinBridge1.Enabled = true;

                // With remapping off, the offset is forced to equal the minimum, so the slave
                // addresses shown and stored match the selected range one for one.
                if (checkBoxBridgeRemapAddress.Checked)
                {
                    labelRemapBridge1.Enabled = true;
                    numericUpDownUIDOffsetBridge1.Enabled = true;
                }
                else
                {
                    labelRemapBridge1.Enabled = false;
                    numericUpDownUIDOffsetBridge1.Enabled = false;
                    numericUpDownUIDOffsetBridge1.Value = numericUpDownUIDMinBridge1.Value;
                }
            }
            else
            {
                // When the last active bridge is turned off, a server address still at BRIDGE_UID
                // goes back to DEFAULT_UID; any other address the user chose is kept.
                if (!checkBoxEnableBridge2.Checked && numericUpDownUIDServer.Value == ModbusHelper.BRIDGE_UID) numericUpDownUIDServer.Value = ModbusHelper.DEFAULT_UID;

                labelFromBridge1.Enabled = false;
                labelToBridge1.Enabled = false;

                numericUpDownUIDMaxBridge1.Enabled = false;
                numericUpDownUIDMinBridge1.Enabled = false;

                labelRemapBridge1.Enabled = false;
                numericUpDownUIDOffsetBridge1.Enabled = false;
                numericUpDownUIDOffsetBridge1.Value = numericUpDownUIDMinBridge1.Value;
            }
            updateModbusBridgeWarnings();
        }

        /// <summary>
        /// Same as checkBoxEnableBridge1_CheckedChanged for the second channel; the server UID
        /// switch here looks at bridge 1's checkbox instead.
        /// </summary>
        private void checkBoxEnableBridge2_CheckedChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;

            if (checkBoxEnableBridge2.Checked)
            {
                if (!checkBoxEnableBridge1.Checked && numericUpDownUIDServer.Value == ModbusHelper.DEFAULT_UID) numericUpDownUIDServer.Value = ModbusHelper.BRIDGE_UID;

                labelFromBridge2.Enabled = true;
                labelToBridge2.Enabled = true;

                numericUpDownUIDMaxBridge2.Enabled = true;
                numericUpDownUIDMinBridge2.Enabled = true;

                if (checkBoxBridgeRemapAddress.Checked)
                {
                    labelRemapBridge2.Enabled = true;
                    numericUpDownUIDOffsetBridge2.Enabled = true;
                }
                else
                {
                    labelRemapBridge2.Enabled = false;
                    numericUpDownUIDOffsetBridge2.Enabled = false;
                    numericUpDownUIDOffsetBridge2.Value = numericUpDownUIDMinBridge2.Value;
                }
            }
            else
            {
                if (!checkBoxEnableBridge1.Checked && numericUpDownUIDServer.Value == ModbusHelper.BRIDGE_UID) numericUpDownUIDServer.Value = ModbusHelper.DEFAULT_UID;

                labelFromBridge2.Enabled = false;
                labelToBridge2.Enabled = false;

                numericUpDownUIDMaxBridge2.Enabled = false;
                numericUpDownUIDMinBridge2.Enabled = false;

                labelRemapBridge2.Enabled = false;
                numericUpDownUIDOffsetBridge2.Enabled = false;
                numericUpDownUIDOffsetBridge2.Value = numericUpDownUIDMinBridge2.Value;
            }
            updateModbusBridgeWarnings();
        }

        /// <summary>
        /// Keeps min &lt;= max for bridge 1 by raising max when min passes it. Without remapping
        /// the offset follows min. For example, with max 123, setting min to 150 raises max to 150
        /// and, when not remapping, sets the offset to 150.
        /// </summary>
        private void numericUpDownUIDMinBridge1_ValueChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;
            // Raising the guard makes the max and offset handlers, which fire because of the
            // assignments below, return at once. That prevents them from pushing values back and
            // from computing warnings on a half-updated state.
            _bridgeIgnoreChanges = true;
            if (numericUpDownUIDMinBridge1.Value > numericUpDownUIDMaxBridge1.Value) numericUpDownUIDMaxBridge1.Value = numericUpDownUIDMinBridge1.Value;
            if (!checkBoxBridgeRemapAddress.Checked) numericUpDownUIDOffsetBridge1.Value = numericUpDownUIDMinBridge1.Value;
            _bridgeIgnoreChanges = false;
            updateModbusBridgeWarnings();
        }

        /// <summary>
        /// The mirror of the min handler: lowering max below min pulls min down to it, and without
        /// remapping the offset follows the new min.
        /// </summary>
        private void numericUpDownUIDMaxBridge1_ValueChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;
            _bridgeIgnoreChanges = true;
            if (numericUpDownUIDMaxBridge1.Value < numericUpDownUIDMinBridge1.Value) 
            {
                numericUpDownUIDMinBridge1.Value = numericUpDownUIDMaxBridge1.Value;
                if (!checkBoxBridgeRemapAddress.Checked) numericUpDownUIDOffsetBridge1.Value = numericUpDownUIDMinBridge1.Value;
            }
            _bridgeIgnoreChanges = false;
            updateModbusBridgeWarnings();
        }

        /// <summary>
        /// The offset only affects the warnings and the remapped-address text, so no other control
        /// is adjusted.
        /// </summary>
        private void numericUpDownUIDOffsetBridge1_ValueChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;
            updateModbusBridgeWarnings();
        }

        /// <summary>
        /// Bridge-2 copy of numericUpDownUIDMinBridge1_ValueChanged, using the same guard flag.
        /// </summary>
        private void numericUpDownUIDMinBridge2_ValueChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;
            _bridgeIgnoreChanges = true;
            if (numericUpDownUIDMinBridge2.Value > numericUpDownUIDMaxBridge2.Value) numericUpDownUIDMaxBridge2.Value = numericUpDownUIDMinBridge2.Value;
            if (!checkBoxBridgeRemapAddress.Checked) numericUpDownUIDOffsetBridge2.Value = numericUpDownUIDMinBridge2.Value;
            _bridgeIgnoreChanges = false;
            updateModbusBridgeWarnings();
        }

        private void numericUpDownUIDMaxBridge2_ValueChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;
            _bridgeIgnoreChanges = true;
            if (numericUpDownUIDMaxBridge2.Value < numericUpDownUIDMinBridge2.Value)
            {
                numericUpDownUIDMinBridge2.Value = numericUpDownUIDMaxBridge2.Value;
                if (!checkBoxBridgeRemapAddress.Checked) numericUpDownUIDOffsetBridge2.Value = numericUpDownUIDMinBridge2.Value;
            }
            _bridgeIgnoreChanges = false;
            updateModbusBridgeWarnings();
        }

        private void numericUpDownUIDOffsetBridge2_ValueChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;
            updateModbusBridgeWarnings();
        }

        /// <summary>
        /// Only the warnings depend on the server UID, through the check that it must not fall
        /// inside a bridged range.
        /// </summary>
        private void numericUpDownUIDServer_ValueChanged(object sender, EventArgs e)
        {
            if (_bridgeIgnoreChanges) return;
            updateModbusBridgeWarnings();
        }

        /// <summary>
        /// Sets error to 0, 1 or 2 in three stages, where each later stage runs only while error is
        /// still 0; 2 shows the map warning, 1 the range warning and 0 hides the label. Afterwards
        /// it always rewrites the remapped-address text for each bridge. It reads only control
        /// values and the cached channel spans, so it can be called from any handler.
        /// </summary>
        private void updateModbusBridgeWarnings()
        {
            // 0 => no error, 1 => warning, 2 => invalid

            int error = 0;

            //Check map
            if (error == 0)
            {
                // With remapping, the selected range must be at least as wide as the channel's own
                // span, and the offset cannot exceed the channel's minimum. For example, a channel
                // span 10..20 (width 10) with selection 5..30 (width 25) passes the width test,
                // and offset 8 passes the offset test.
                if (checkBoxBridgeRemapAddress.Checked)
                {
                    if (checkBoxEnableBridge1.Checked && _bridgeMax1 != 0 && _bridgeMin1 != 0)
                    {
                        int max, min, offset, range;
                        max = (int)numericUpDownUIDMaxBridge1.Value;
                        min = (int)numericUpDownUIDMinBridge1.Value;
                        if (max != 0 && min != 0)
                        {
                            // A selected max or min of 0 also counts as invalid, through the else
                            // branch. When both cached span values are 0, the whole block is
                            // skipped instead.
                            if (max - min < _bridgeMax1 - _bridgeMin1)
                            {
                                error = 2;
                            }
                            else
                            {
                                offset = (int)numericUpDownUIDOffsetBridge1.Value;
                                range = max - min;

                                // Then, continuing the example with offset 8: it is invalid if 8 +
                                // 10 exceeds ModbusHelper.MAX_UID; if only 8 + 25 does, the result
                                // is merely a warning.
                                if (offset > _bridgeMin1)
                                {
                                    error = 2;
                                }
                                else if ((offset + (_bridgeMax1 - _bridgeMin1) > ModbusHelper.MAX_UID))
                                {
                                    error = 2;
                                }
                                else if (offset + range > ModbusHelper.MAX_UID)
                                {
                                    error = 1;
                                }
                            }
                        }
                        else error = 2;
                    }

                    if (checkBoxEnableBridge2.Checked && _bridgeMax2 != 0 && _bridgeMin2 != 0)
                    {
                        int max, min, offset, range;
                        max = (int)numericUpDownUIDMaxBridge2.Value;
                        min = (int)numericUpDownUIDMinBridge2.Value;
                        if (max != 0 && min != 0)
                        {
                            if (max - min < _bridgeMax2 - _bridgeMin2)
                            {
                                error = 2;
                            }
                            else
                            {
                                offset = (int)numericUpDownUIDOffsetBridge2.Value;
                                range = max - min;

                                if (offset > _bridgeMin2)
                                {
                                    error = 2;
                                }
                                else if ((offset + (_bridgeMax2 - _bridgeMin2) > ModbusHelper.MAX_UID))
                                {
                                    error = 2;
                                }
                                else if (offset + range > ModbusHelper.MAX_UID)
                                {
                                    error = 1;
                                }
                            }
                        }
                        else error = 2;
                    }
                }
                else
                {
                    //overlapping range
                    if (checkBoxEnableBridge1.Checked && _bridgeMax1 != 0 && _bridgeMin1 != 0)
                    {
                        int max, min;
                        max = (int)numericUpDownUIDMaxBridge1.Value;
                        min = (int)numericUpDownUIDMinBridge1.Value;

                        if (max != 0 && min != 0)
                        {
                            // Without remapping, the selected range must fully contain the
                            // channel's own span. For example, a span 10..20 with selection 12..30
                            // fails because 12 > 10, and selection 5..30 passes.
                            if (max < _bridgeMax1 || min > _bridgeMin1) error = 2;
                        }
                        else error = 2;
                    }

                    if (checkBoxEnableBridge2.Checked && _bridgeMax2 != 0 && _bridgeMin2 != 0)
                    {
                        int max, min;
                        max = (int)numericUpDownUIDMaxBridge2.Value;
                        min = (int)numericUpDownUIDMinBridge2.Value;
                        if (max != 0 && min != 0)
                        {
                            if (max < _bridgeMax2 || min > _bridgeMin2) error = 2;
                        }
                        else error = 2;
                    }
                }
            }

            //Check bridged servers
            if (error == 0)
            {
                //check self ranges
                int server = (int)numericUpDownUIDServer.Value;
                // The server address must not fall inside any enabled bridge's selected range. For
                // example, server 1 with bridge range 1..123 gives a warning, not an invalid
                // state.
                if (checkBoxEnableBridge1.Checked)
                {
                    int max, min;
                    max = (int)numericUpDownUIDMaxBridge1.Value;
                    min = (int)numericUpDownUIDMinBridge1.Value;
                    if (server >= min && server <= max)
                    {
                        error = 1;
                    }
                }
                if (checkBoxEnableBridge2.Checked)
                {
                    int max, min;
                    max = (int)numericUpDownUIDMaxBridge2.Value;
                    min = (int)numericUpDownUIDMinBridge2.Value;
                    if (server >= min && server <= max)
                    {
                        error = 1;
                    }
                }
            }

            //overlapping ranges
            if (error == 0 && checkBoxEnableBridge1.Checked && checkBoxEnableBridge2.Checked)
            {
                int max1, min1, max2, min2;
                max1 = (int)numericUpDownUIDMaxBridge1.Value;
                min1 = (int)numericUpDownUIDMinBridge1.Value;
                max2 = (int)numericUpDownUIDMaxBridge2.Value;
                min2 = (int)numericUpDownUIDMinBridge2.Value;
                // The standard interval-intersection test. The designer defaults 1..123 and
                // 124..246 do not overlap, because 123 >= 124 is false. Ranges 1..130 and 124..246
                // do overlap and give a warning.
                if (max1 >= min2 && max2 >= min1) error = 1;
            }

            // Only one message can be shown, and the map warning for level 2 takes precedence over
            // the range warning.
            if (error == 2)
            {
                labelBridgeWarning.Text = Seal.Properties.Resources.ModbusBridgeMapWarning;
                labelBridgeWarning.Visible = true;
            }
            else if (error == 1)
            {
                labelBridgeWarning.Text = Seal.Properties.Resources.ModbusBridgeRangeWarning;
                labelBridgeWarning.Visible = true;
            }
            else labelBridgeWarning.Visible = false;

            //Info
            if (checkBoxEnableBridge1.Checked && checkBoxBridgeRemapAddress.Checked)
            {
                // Shows the remapped span as offset through offset + (max - min); for example,
                // offset 1 with range 1..123 reads "from 1 to 123". Without remapping or with the
                // bridge off, the text is cleared.
                labelAssigneUIDBridge1.Text = string.Format("PRT1 Slave Address from {0} to {1}", numericUpDownUIDOffsetBridge1.Value, numericUpDownUIDOffsetBridge1.Value + numericUpDownUIDMaxBridge1.Value - numericUpDownUIDMinBridge1.Value);
            }
            else
            {
                labelAssigneUIDBridge1.Text = string.Empty;
            }
            if (checkBoxEnableBridge2.Checked && checkBoxBridgeRemapAddress.Checked)
            {
                labelAssigneUIDBridge2.Text = string.Format("PRT2 Slave Address from {0} to {1}", numericUpDownUIDOffsetBridge2.Value, numericUpDownUIDOffsetBridge2.Value + numericUpDownUIDMaxBridge2.Value - numericUpDownUIDMinBridge2.Value);
            }
            else
            {
                labelAssigneUIDBridge2.Text = string.Empty;
            }
        }

        /// <summary>
        /// Packs the bridged channels into consecutive UID blocks starting at 2 and writes
        /// BridgeUIDMin/Max/Offset on each channel. It returns true if at least one channel got a
        /// block. A channel that fails the checks has all three values reset to 0, and the next
        /// channel then starts where the failed one would have.
        /// </summary>
        private bool setModbusBridgeAddress()
        {
            bool bridgeSet = false;
            // The next free bridge UID, advanced past each assigned block. For example, bridge 1
            // with span 10..20 gets 2..12, and then bridge 2 with span 5..8 gets 13..16.
            int bridgeUIDMin = 2;

            if (_bridge1 != null)
            {
                // The block width equals the channel's own span width, so the remapped addresses
                // match the slave addresses one for one.
                int bridgeUIDMax = bridgeUIDMin + _bridgeMax1 - _bridgeMin1;

                // Every bound must lie between 1 and 247 inclusive, and the block must not be
                // reversed. The channel must have its bridge enabled and must not be a slave.
                if (_bridge1.IsBridgeEnabled && _bridgeMin1 > 0 && _bridgeMin1 < 248 && bridgeUIDMin > 0 && bridgeUIDMin < 248 && bridgeUIDMax > 0 && bridgeUIDMax < 248 && bridgeUIDMax >= bridgeUIDMin && !_bridge1.IsSlaveEnabled)
                {
                    bridgeSet = true;
                    _bridge1.BridgeUIDMin = bridgeUIDMin;
                    _bridge1.BridgeUIDMax = bridgeUIDMax;
                    bridgeUIDMin = bridgeUIDMax + 1;

                    // The offset stored on the channel is its lowest real slave address, which
                    // pairs with BridgeUIDMin as the start of the remapped block.
                    _bridge1.BridgeUIDOffset = _bridgeMin1;
                }
                else
                {
                    _bridge1.BridgeUIDMin = 0;
                    _bridge1.BridgeUIDMax = 0;
                    _bridge1.BridgeUIDOffset = 0;
                }
            }

            if (_bridge2 != null)
            {
                // For channel 2 the span is read fresh from the channel instead of from the cached
                // _bridgeMin2/_bridgeMax2.
                int uidMin = _bridge2.GetUIDMin();
                int uidMax = _bridge2.GetUIDMax();

                int bridgeUIDMax = bridgeUIDMin + uidMax - uidMin;

                if (_bridge2.IsBridgeEnabled && uidMin > 0 && uidMin < 248 && bridgeUIDMin > 0 && bridgeUIDMin < 248 && bridgeUIDMax > 0 && bridgeUIDMax < 248 && bridgeUIDMax >= bridgeUIDMin && !_bridge2.IsSlaveEnabled)
                {
                    bridgeSet = true;
                    _bridge2.BridgeUIDMin = bridgeUIDMin;
                    _bridge2.BridgeUIDMax = bridgeUIDMax;
                    bridgeUIDMin = bridgeUIDMax + 1;

                    _bridge2.BridgeUIDOffset = uidMin;
                }
                else
                {
                    _bridge2.BridgeUIDMin = 0;
                    _bridge2.BridgeUIDMax = 0;
                    _bridge2.BridgeUIDOffset = 0;
                }
            }
            return bridgeSet;
        }

        /// <summary>
        /// Drops the references to the document and the channels once the dialog is closed. Any
        /// changes already made by writeData stay on those objects.
        /// </summary>
        private void XVarsSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _document = null;
            _bridge1 = null;
            _bridge2 = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, writes the help-ID name built from the form's Name to the console,
            // then opens the fixed help topic for this dialog.
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            }
            WorkspaceManager.ShowHelp(this, "1115");
        }
    }
}
