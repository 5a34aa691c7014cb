/*
 * Edits one event-control block through a fixed simple layout of one to four inputs, AND/OR logic
 * and two output pads. The constructor fills the combo boxes and then calls readData, which loads
 * the block's stored parameters into the controls. Apply calls writeData, which writes the shared
 * flags, then writeInputs, then writeLogic_AND or writeLogic_OR; these expand the logic choice
 * into the block's event-operator table through writeOperator. The form subscribes to profile
 * updates in the constructor, and Apply, Cancel and FormClosed unsubscribe and drop their
 * references.
 */
using System;
using System.Windows.Forms;
using Jalvonex.Document;
using Jalvonex.Document.Data;
using System.Data;
using Jalvonex.Elements;
using Jalvonex.Document.Admin;
using Jalvonex.Configuration;
using Jalvonex.Workspace;

namespace Jalvonex.Windows.Edit
{
    public partial class EventSimpleDataForm : Form
    {
        /// <summary>
        /// Order matters: the logic items and both combo lists must be filled before readData,
        /// because readData sets SelectedIndex and SelectedItem on them. A stored IN.PADS outside
        /// the spin box range of 1 to 4 makes NumericUpDown throw.
        /// </summary>
        public EventSimpleDataForm(ProjectDocument doc, BlockEventControlData data)
        {
            InitializeComponent();
            _document= doc;
            _data = data;
            // May be null when the toolbar has no such item; readData and writeData both check for
            // null before reading the log settings.
            _logdata = (ShelfLogData)_document.Toolbar.GetItemData("LOG");
            comboBoxInputLogic.Items.Add("AND");
            comboBoxInputLogic.Items.Add("OR");
            _document.Target.PopulateEventNotificationComboBox(comboBoxNotification, _document.GetEventNotificationMask());
            // Paired with the removals in buttonApply_Click, buttonCancel_Click and
            // SimpleEventDataForm_FormClosed.
            _document.AdminSettings.ProfilesUpdateEvent += new UserProfileUpdateEventHandler(profiles_UpdateEvent);
            _document.AdminSettings.PopulateProfilesComboBox(comboBoxNotificationProfile);
            readData();
        }

        private ProjectDocument _document;
        private BlockEventControlData _data;
        private ShelfLogData _logdata;
        /// <summary>
        /// Profile referenced by the block when the form opened; writeData compares the selection
        /// against it so that an unchanged choice leaves the existing reference alone.
        /// </summary>
        private UserProfile _profile;

        /// <summary>
        /// Keeps the profile list current while the dialog is open. The selection is captured first
        /// because Items.Clear drops it, and it is reassigned after refilling.
        /// </summary>
        void profiles_UpdateEvent(object sender, EventArgs e)
        {
            object selected = comboBoxNotificationProfile.SelectedItem;
            comboBoxNotificationProfile.Items.Clear();
            _document.AdminSettings.PopulateProfilesComboBox(comboBoxNotificationProfile);
            comboBoxNotificationProfile.SelectedItem = selected;
        }

        private void readData()
        {
            textBoxLabel.Text = _data.Label;

            Text = _data.ShortDescription;

            if (_data.Params.ContainsValue("INFO1")) textBoxLabelLine1.Text = _data.Params.GetValue("INFO1");
            else textBoxLabelLine1.Text = null;

            if (_data.Params.ContainsValue("INFO2")) textBoxLabelLine2.Text = _data.Params.GetValue("INFO2");
            else textBoxLabelLine2.Text = null;

            // Setting the value raises ValueChanged and so updateInputs, which may reset the logic
            // combo to index 0; FUN is therefore applied afterwards so that it is not overwritten.
            numericUpDownInputs.Value = _data.Params.GetValueS32("IN.PADS");

            comboBoxInputLogic.SelectedIndex = _data.Params.GetValueS32("FUN");

            _data.RunGroup = null;  //Force the run group since it will be always AND/OR based on the logical choice

            // Uses the combined EV.CTRL.NTFY mask when it is present; otherwise builds one from
            // the separate channel flags. For example, SMS and EMAIL both set gives 1 | 2 = 3. No
            // flag here sets bit 8.
            uint notMask = 0;
            if (_data.Params.ContainsValue("EV.CTRL.NTFY"))
            {
                notMask = _data.Params.GetValueU32("EV.CTRL.NTFY");
            }
            else
            {
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.SMS")) notMask |= 1u;
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.EMAIL")) notMask |= 2u;
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.AUDIO")) notMask |= 4u;
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.HTTP")) notMask |= 16u;
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.PUBLISH")) notMask |= 32u;
            }

            comboBoxNotification.SelectedItem = _document.Target.GetEventNotificationComboItem(notMask);

            // Restores the referenced profile into the combo and remembers it in _profile for the
            // comparison in writeData.
            if (_data.References.ContainsRefId("XREF_PROFILE"))
            {
                ReferenceUserProfileData profileData = (ReferenceUserProfileData)_data.References.GetRefIdDataSource("XREF_PROFILE");
                if (profileData != null)
                {
                    UserProfile profile = profileData.Profile;
                    if (profile != null)
                    {
                        _profile = profile;
                        comboBoxNotificationProfile.SelectedItem = profile;
                    }
                }
            }

            // Both log checkboxes sit at the same position, so exactly one is made visible. The
            // info-log box is shown only with the event queue option and a log shelf above version
            // 1 that has both log flags enabled. With the queue option, either INFO or SD ticks
            // the visible box; without it, only SD does.
            if (_document.Target.OPTION_EC_EVQUEUE)
            {
                if (_logdata != null && _logdata.Rtu.Version > 1 && _logdata.Params.GetValueBoolean("LOG.FLG.ENABLE") && _logdata.Params.GetValueBoolean("LOG.FLG.EVENT.ENABLE"))
                {
                    checkBoxLogEvent.Visible = true;
                    checkBoxSysLog.Visible = false;
                    checkBoxLogEvent.Checked = (_data.Params.GetValueBoolean("EV.CTRL.FLG.INFO") || _data.Params.GetValueBoolean("EV.CTRL.FLG.SD"));
                }
                else
                {
                    checkBoxLogEvent.Visible = false;
                    checkBoxSysLog.Visible = true;
                    checkBoxSysLog.Checked = (_data.Params.GetValueBoolean("EV.CTRL.FLG.INFO") || _data.Params.GetValueBoolean("EV.CTRL.FLG.SD"));
                }
            }
            else
            {
                checkBoxLogEvent.Visible = false;
                checkBoxSysLog.Visible = true;
                checkBoxSysLog.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.SD");
            }

            checkBoxAck.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.ACK");
        }

        /// <summary>
        /// Writes every control value back into _data.Params. A logic index of -1 (no selection) is
        /// clamped to 0, which selects the AND expansion. The output pad count is always 2.
        /// </summary>
        private void writeData()
        {
            int inputs = (int)numericUpDownInputs.Value;
            int logic = comboBoxInputLogic.SelectedIndex;
            if (logic < 0) logic = 0;

            _data.Params.SetValueBoolean("EV.CTRL.EASY", true);
            _data.SetViewerControl(1, inputs, 2, textBoxLabel.Text, textBoxLabelLine1.Text, textBoxLabelLine2.Text);

            _data.Params.SetValueBoolean("EV.CTRL.FLG.ENABLE", true);
            _data.Params.SetValueS32("IN.PADS", inputs);
            _data.Params.SetValueS32("OUT.PADS", 2);
            _data.Params.SetValue("INFO1", textBoxLabelLine1.Text);
            _data.Params.SetValue("INFO2", textBoxLabelLine2.Text);
            _data.Params.SetValueU32("EV.CTRL.TIME", 0);
            _data.Params.SetValueS32("FUN", logic);
            _data.Params.SetValueS32("FLT", 0);

            // A missing selection stores a mask of 0.
            if (comboBoxNotification.SelectedItem != null)
            {
                ComboU32Item item = (ComboU32Item)comboBoxNotification.SelectedItem;
                _data.Params.SetValueU32("EV.CTRL.NTFY", item.Value);
            }
            else _data.Params.SetValueU32("EV.CTRL.NTFY", 0);

            // The reference is rebuilt only when a different profile is chosen. Clearing the
            // selection removes the reference only if one was loaded, so a block that never had a
            // profile is left untouched.
            if (comboBoxNotificationProfile.SelectedItem != null)
            {
                UserProfile profile = (UserProfile)comboBoxNotificationProfile.SelectedItem;
                if (profile != null && profile != _profile)
                {
                    _data.References.RemoveRefId("XREF_PROFILE");
                    ElementDataReference profileRef = new ElementDataReference(_document, "XREF_PROFILE", profile.Data, _data);
                    _document.AddReference(profileRef);
                }
            }
            else if (_profile != null)
            {
                _data.References.RemoveRefId("XREF_PROFILE");
            }
            bool ack = checkBoxAck.Checked;

            _data.Params.SetValueBoolean("EV.CTRL.FLG.ACK", ack);

            // The same condition as in readData decides which checkbox is read, so the value
            // stored is the one from the box the user saw. With the event queue option, SD is
            // always cleared and the choice goes to INFO.
            if (_document.Target.OPTION_EC_EVQUEUE)
            {
                _data.Params.SetValueBoolean("EV.CTRL.FLG.SD", false);
                if (_logdata != null && _logdata.Rtu.Version > 1 && _logdata.Params.GetValueBoolean("LOG.FLG.ENABLE") && _logdata.Params.GetValueBoolean("LOG.FLG.EVENT.ENABLE"))
                {
                    _data.Params.SetValueBoolean("EV.CTRL.FLG.INFO", checkBoxLogEvent.Checked);
                }
                else
                {
                    _data.Params.SetValueBoolean("EV.CTRL.FLG.INFO", checkBoxSysLog.Checked);
                }
            }
            else
            {
                _data.Params.SetValueBoolean("EV.CTRL.FLG.SD", checkBoxSysLog.Checked);
            }

            _data.Params.SetValueS32("EV.CTRL.START.STATE", 1);

            //Reset all the inputs flags
            writeInputs(inputs);

            if (logic == 1) writeLogic_OR(inputs, ack);
            else writeLogic_AND(inputs, ack);
        }

        /// <summary>
        /// Enables flag n when n &lt; inputs. For example, inputs = 2 sets flags 0 and 1 true and
        /// flags 2 and 3 false. Four flags match the spin box maximum.
        /// </summary>
        private void writeInputs(int inputs)
        {
            if (inputs > 0) _data.Params.SetValueBoolean("EV.CTRL.FLG.0.ENABLE", true);
            else _data.Params.SetValueBoolean("EV.CTRL.FLG.0.ENABLE", false);
            if (inputs > 1) _data.Params.SetValueBoolean("EV.CTRL.FLG.1.ENABLE", true);
            else _data.Params.SetValueBoolean("EV.CTRL.FLG.1.ENABLE", false);
            if (inputs > 2) _data.Params.SetValueBoolean("EV.CTRL.FLG.2.ENABLE", true);
            else _data.Params.SetValueBoolean("EV.CTRL.FLG.2.ENABLE", false);
            if (inputs > 3) _data.Params.SetValueBoolean("EV.CTRL.FLG.3.ENABLE", true);
            else _data.Params.SetValueBoolean("EV.CTRL.FLG.3.ENABLE", false);
        }

        /// <summary>
        /// fullMask has one bit per input; for example, 3 inputs gives 2^3 - 1 = 7. With
        /// OPTION_EC_NOT, two operators both test MSK = EQU = fullMask, using FUN 0 to pad 1 and
        /// FUN 1 to pad 0. Otherwise, with 2 inputs: op0 has MSK 3, EQU 1, pad 0; op1 has MSK 3,
        /// EQU 2, pad 0; op2 has MSK 3, EQU 3, pad 1. All remaining slots up to EVENT_OP_LENGTH are
        /// written disabled.
        /// </summary>
        private void writeLogic_AND(int inputs, bool ack)
        {
            int ev = 0;
            uint fullMask = (uint)(Math.Pow(2, inputs)) - 1;
            if (_document.Target.OPTION_EC_NOT)
            {
                writeOperator(ev++, true, ack, 0, 0, fullMask, fullMask, 1);
                writeOperator(ev++, true, ack, 1, 0, fullMask, fullMask, 0);

                for (; ev < _document.Target.EVENT_OP_LENGTH; ev++) writeOperator(ev, false, false, 0, 0, 0, 0, 0);
            }
            else
            {
                uint bit = 1;
                for (; ev < inputs; ev++)
                {
                    writeOperator(ev, true, ack, 0, 0, fullMask, bit, 0);
                    bit *= 2;
                }
                writeOperator(ev++, true, ack, 0, 0, fullMask, fullMask, 1);

                for (; ev < _document.Target.EVENT_OP_LENGTH; ev++) writeOperator(ev, false, false, 0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Mirrors the AND layout with the pads swapped. With OPTION_EC_NOT it writes FUN 2 to pad
        /// 1 and FUN 3 to pad 0, both with EQU 0. Otherwise, with 3 inputs: ops 0 to 2 have MSK 7
        /// and EQU 1, 2 and 4 on pad 1; op3 has MSK 7 and EQU 0 on pad 0. The rest are disabled.
        /// </summary>
        private void writeLogic_OR(int inputs, bool ack)
        {
            int ev = 0;
            uint fullMask = (uint)(Math.Pow(2, inputs)) - 1;
            if (_document.Target.OPTION_EC_NOT)
            {
                writeOperator(ev++, true, ack, 2, 0, fullMask, 0, 1);
                writeOperator(ev++, true, ack, 3, 0, fullMask, 0, 0);

                for (; ev < _document.Target.EVENT_OP_LENGTH; ev++) writeOperator(ev, false, false, 0, 0, 0, 0, 0);
            }
            else
            {
                uint bit = 1;
                for (; ev < inputs; ev++)
                {
                    writeOperator(ev, true, ack, 0, 0, fullMask, bit, 1);
                    bit *= 2;
                }
                writeOperator(ev++, true, ack, 0, 0, fullMask, 0, 0);

                for (; ev < _document.Target.EVENT_OP_LENGTH; ev++) writeOperator(ev, false, false, 0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Writes one operator entry under the EV.OP index idx, and a negative index writes
        /// nothing. Enabled entries leave the MAN, TMR and AUTO flags as they were. Disabled
        /// entries clear them and reset every other field, setting OUT.PAD to -1.
        /// </summary>
        private void writeOperator(int idx, bool enable, bool ack, uint fun, uint filter, uint msk, uint equ, int outpad)
        {
            if (idx < 0) return;
            _data.Params.SetValueBoolean("EV.OP", idx, "FLG.ENABLE", enable);
            if (enable)
            {
                _data.Params.SetValueU32("EV.OP", idx, "FLT", filter);
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.ACK", ack);
                _data.Params.SetValueS32("EV.OP", idx, "OUT.PAD", outpad);
                _data.Params.SetValueU32("EV.OP", idx, "FUN", fun);
                _data.Params.SetValueU8Hex("EV.OP", idx, "MSK", msk);
                _data.Params.SetValueU8Hex("EV.OP", idx, "EQU", equ);
            }
            else
            {
                _data.Params.SetValueU32("EV.OP", idx, "FLT", 0);
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.ACK", false);
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.MAN", false);
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.TMR", false);
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.AUTO", false);
                _data.Params.SetValueS32("EV.OP", idx, "OUT.PAD", -1);
                _data.Params.SetValueU32("EV.OP", idx, "FUN", 0);
                _data.Params.SetValueU8Hex("EV.OP", idx, "MSK", 0);
                _data.Params.SetValueU8Hex("EV.OP", idx, "EQU", 0);
            }
        }

        /// <summary>
        /// Logic only matters with two or more inputs; with one input the choice is forced to index
        /// 0 and locked.
        /// </summary>
        private void updateInputs()
        {
            if (numericUpDownInputs.Value > 1)
            {
                comboBoxInputLogic.Enabled = true;
            }
            else
            {
                comboBoxInputLogic.SelectedIndex = 0;
                comboBoxInputLogic.Enabled = false;
            }
        }

        /// <summary>
        /// SaveContext is called before writeData changes the block. The fields are nulled
        /// afterwards, so SimpleEventDataForm_FormClosed skips a second unsubscribe. Removing
        /// through a new delegate works because delegates compare equal by target and method.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (_data != null && _document != null)
            {
                WorkspaceManager.Windows.SaveContext(String.Format(Properties.Resources.FormatCaptionEditConfiguration, _data.Label));
                writeData();
                _document.AdminSettings.ProfilesUpdateEvent -= new UserProfileUpdateEventHandler(profiles_UpdateEvent);
                _data = null;
                _logdata = null;
                _document= null;
            }
            Close();
        }

        /// <summary>
        /// Drops the edits without writing anything to the block.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _document.AdminSettings.ProfilesUpdateEvent -= new UserProfileUpdateEventHandler(profiles_UpdateEvent);
            _data = null;
            _logdata = null;
            _document = null;
            Close();
        }

        private void numericUpDownInputs_ValueChanged(object sender, EventArgs e)
        {
            updateInputs();
        }

        /// <summary>
        /// Index 0 is treated as no notification: acknowledge is unticked and disabled, and the
        /// profile is cleared and disabled. Choosing any other entry with no profile selected picks
        /// the last profile in the list.
        /// </summary>
        private void comboBoxNotification_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex > 0)
            {
                checkBoxAck.Enabled = true;
                comboBoxNotificationProfile.Enabled = true;
                if (comboBoxNotificationProfile.SelectedIndex == -1) comboBoxNotificationProfile.SelectedIndex = comboBoxNotificationProfile.Items.Count - 1;
            }
            else
            {
                checkBoxAck.Checked = false;
                checkBoxAck.Enabled = false;
                comboBoxNotificationProfile.SelectedItem = null;
                comboBoxNotificationProfile.Enabled = false;
            }
        }

        /// <summary>
        /// The sanitized label is kept only when the document reports it as not assigned; otherwise
        /// the block's current label is restored.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string label = DataHelper.SafeXMLString(textBox.Text);
            if (!_document.IsNotAssignedDataLabel(label)) textBox.Text = _data.Label; //keep old label
            else textBox.Text = label;
        }

        /// <summary>
        /// Empty text is left as is; anything else is replaced by its sanitized form.
        /// </summary>
        private void textBoxLabelLine_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox.Text != null && textBox.Text != String.Empty) textBox.Text = DataHelper.SafeXMLString(textBox.Text);
        }

        /// <summary>
        /// Switches the block to form option 2 and closes without writing the edits; FormClosed
        /// performs the cleanup.
        /// </summary>
        private void alarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _data.ChangeFormOption(2);
            Close();
        }

        private void advancedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _data.ChangeFormOption(0);
            Close();
        }

        /// <summary>
        /// A right click on the form surface opens the option menu at the cursor's screen position.
        /// </summary>
        private void SimpleEventDataForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)  contextMenuOption.Show(Cursor.Position);
        }

        /// <summary>
        /// Runs after every close path. _document is already null after Apply or Cancel, so the
        /// unsubscribe happens only once.
        /// </summary>
        private void SimpleEventDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_document != null)
            {
                _document.AdminSettings.ProfilesUpdateEvent -= new UserProfileUpdateEventHandler(profiles_UpdateEvent);
                _document = null;
            }
            _data = null;
            _logdata = null;
            _profile = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, prints a help identifier built from the form's Name before opening
            // the fixed help topic.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1306");
        }

    }
}
