/*
 * Edits one application configuration record together with project-wide GSM, cloud-name,
 * fast-command, state-command, run-group and status-flag settings. The constructor fills the
 * controls through readData. APPLY calls validateForm, then marks the project modified, calls
 * DoCommand, and copies values back with writeData before closing. Fast-command and run-group
 * edits are made directly on the project's ApplicationModel while the form is open, and two flags
 * record that this happened. writeData clears those flags after committing with the Apply methods.
 * FormClosed runs on every close, so any flag still set there means the changes are rolled back
 * through the Cancel methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BraroVan.ProjectModel.Application;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.DataForms
{
    public partial class ApplicationDataForm : Form
    {
        private ProjectManager _project;
        private ShelfConfigApplicationData _data;
        /// <summary>
        /// Last fast-command row the user clicked; after the grid is rebuilt,
        /// fastCommands_UpdateEvent uses it to select that row again.
        /// </summary>
        private ApplicationCommand _selectCommand;
        /// <summary>
        /// Set by a drop that moves a runnable into another run group; it decides whether writeData
        /// applies the run-group changes or FormClosed cancels them.
        /// </summary>
        private bool _isRunGroupListChanged;
        /// <summary>
        /// Set by move-up, move-down, disable or a successful enable in the fast-command grid; it
        /// works the same way as the run-group flag.
        /// </summary>
        private bool _isFastCommandListChanged;

        //-------------------------------------------------------------------------
        public ApplicationDataForm(ProjectManager project, ShelfConfigApplicationData data)
        {
            // Must run first, because every later step reads or fills designer-created controls.
            InitializeComponent();

            _project = project;
            _data = data;

            //APPLY PRESET ON DEBUG PROP
            Easy.helper.DebugPresets.Presets(comboPreset);

            // The image list is empty after InitializeComponent, so this icon becomes its only
            // image, at index 0.
            this.imageListRunGroupItemState.Images.Add(Properties.Resources.ElementSelectedIcon);

            // With null data the controls keep their designer defaults and no model events are
            // subscribed, and APPLY then only closes the form.
            if (_data != null)
            {
                this.readData();
            }
        }

        //-------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //-------------------------------------------------------------------------
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //-------------------------------------------------------------------------
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // If either reference is null nothing is written and the form just closes.
            if (_data != null && _project != null)
            {
                if (!this.validateForm())
                {
                    // Returning keeps the form open with the error icons shown, and neither the
                    // project state nor the data is touched.
                    return;
                }

                _project.IsModified = true;
                _project.DoCommand(Properties.Resources.EditConfiguration + " " + _data.Label);

                this.writeData();
            }

            this.Close();
        }

        //-------------------------------------------------------------------------
        private void readData()
        {
            this.textBoxLabel.Text = _data.Label;
            this.Text = _data.Label + " " + _data.ShortDescription;

            // The device name belongs to the project's cloud settings, not to this record, so
            // editing it here affects the whole project.
            this.textBoxDeviceName.Text = _project.AdminModel.Cloud.DeviceName;
            this.textBoxApplicationName.Text = _data.Params.GetValue("APP.NAME");

            this.checkBoxNotifyTimestamp.Checked = _data.Params.GetValueBoolean("APP.CFG.FLG.NTFY.TIMESTAMP");
            this.checkNotifyDeviceName.Checked = _data.Params.GetValueBoolean("APP.CFG.FLG.NTFY.NAME");

            byte[] bytes = new byte[1];
            char[] charArray;

            // Each separator is stored as a number. Its low byte is decoded as one ASCII
            // character, so a stored 59 shows as ";" and a byte above 127 decodes to "?". A
            // missing key leaves the designer default in the box.
            if (_data.Params.ContainsValue("APP.CSV.SEPARATOR"))
            {
                bytes[0] = (byte)_data.Params.GetValueU32("APP.CSV.SEPARATOR");
                charArray = System.Text.Encoding.ASCII.GetChars(bytes);

                this.textBoxCsvSeparator.Text = charArray[0].ToString();
            }

            if (_data.Params.ContainsValue("APP.DECIMAL.SEPARATOR"))
            {
                bytes[0] = (byte)_data.Params.GetValueU32("APP.DECIMAL.SEPARATOR");
                charArray = System.Text.Encoding.ASCII.GetChars(bytes);

                this.textBoxDecimalSeparator.Text = charArray[0].ToString();
            }

            if (_data.Params.ContainsValue("APP.DATE.SEPARATOR"))
            {
                bytes[0] = (byte)_data.Params.GetValueU32("APP.DATE.SEPARATOR");
                charArray = System.Text.Encoding.ASCII.GetChars(bytes);

                this.textBoxDateSeparator.Text = charArray[0].ToString();
            }

            if (_data.Params.ContainsValue("APP.TIME.SEPARATOR"))
            {
                bytes[0] = (byte)_data.Params.GetValueU32("APP.TIME.SEPARATOR");
                charArray = System.Text.Encoding.ASCII.GetChars(bytes);

                this.textBoxTimeSeparator.Text = charArray[0].ToString();
            }

            // Passing null builds the grid with no row to reselect.
            _project.ApplicationModel.PopulateFastCommandsGridView(this.dataGridViewFastCommands, null);
            // From here on the model can rebuild the grid through fastCommands_UpdateEvent;
            // FormClosed removes this handler.
            _project.ApplicationModel.FastCommandUpdateEvent += this.fastCommands_UpdateEvent;

            // Fixed indices 0 to 3 require the model to hold at least four state commands. The
            // same holds for the four custom status commands below.
            this.applicationStateCommandControl1.SetCommand(_project.DataIcons,
                                                            _project.ApplicationModel.StateCommands[0]);

            this.applicationStateCommandControl2.SetCommand(_project.DataIcons,
                                                            _project.ApplicationModel.StateCommands[1]);

            this.applicationStateCommandControl3.SetCommand(_project.DataIcons,
                                                            _project.ApplicationModel.StateCommands[2]);

            this.applicationStateCommandControl4.SetCommand(_project.DataIcons,
                                                            _project.ApplicationModel.StateCommands[3]);


            _project.RtuModel.PopulateNotifyStatusFlagsListView(listViewCustom1,
                _project.ApplicationModel.CustomStatusCommands[0].GetFlags());

            _project.RtuModel.PopulateNotifyStatusFlagsListView(listViewCustom2,
                _project.ApplicationModel.CustomStatusCommands[1].GetFlags());

            _project.RtuModel.PopulateNotifyStatusFlagsListView(listViewCustom3,
                _project.ApplicationModel.CustomStatusCommands[2].GetFlags());

            _project.RtuModel.PopulateNotifyStatusFlagsListView(listViewCustom4,
                _project.ApplicationModel.CustomStatusCommands[3].GetFlags());

            if (_project.AdminModel.Gsm.IsEnabled)
            {
                this.groupBoxCommand.Enabled = true;
                // The enum value is used directly as the combo index, so the item order Disabled,
                // Ring, SMS must match the GsmAckResponse values. writeData casts the index back
                // the same way.
                this.comboBoxSmsAck.SelectedIndex = (int)_project.AdminModel.Gsm.SMSAck;
            }
            else
            {
                // SMS ack is left unselected (index -1) here, so an APPLY later stores Disabled
                // for it.
                this.groupBoxCommand.Enabled = false;
            }

            // Ring actions are editable only when GSM is enabled, the GSM is not in SIM-data mode,
            // and the model has exactly two ring slots. Otherwise the combos stay empty and
            // writeData clears both slots.
            if (_project.AdminModel.Gsm.IsEnabled && !_project.AdminModel.Gsm.IsSimData
                && _project.ApplicationModel.RingCommand != null
                && _project.ApplicationModel.RingCommand.Count == 2)
            {
                _project.ApplicationModel.PopulateCommandsCombo(this.comboBoxRingAction1);
                _project.ApplicationModel.PopulateCommandsCombo(this.comboBoxRingAction2);
                this.groupBoxRing.Enabled = true;
                this.comboBoxRingAck.SelectedIndex = (int)_project.AdminModel.Gsm.RingAck;

                if (_project.ApplicationModel.RingCommand[0] != null)
                {
                    this.comboBoxRingAction1.SelectedItem = _project.ApplicationModel.RingCommand[0];
                }
                else
                {
                    // Index 0 is the entry that writeData maps back to a null ring command.
                    this.comboBoxRingAction1.SelectedIndex = 0;
                }

                if (_project.ApplicationModel.RingCommand[1] != null)
                {
                    this.comboBoxRingAction2.SelectedItem = _project.ApplicationModel.RingCommand[1];
                }
                else
                {
                    this.comboBoxRingAction2.SelectedIndex = 0;
                }
            }
            else
            {
                this.groupBoxRing.Enabled = false;
            }

            _project.ApplicationModel.PopulateRunGroupListView(this.listViewRunGroups);
            // Drops and other model changes rebuild the list through this handler until FormClosed
            // unsubscribes it.
            _project.ApplicationModel.RunGroupUpdateEvent += this.runGroups_UpdateEvent;

            this.listViewRunGroups.ShowGroups = true;
            this.listViewRunGroups.View = View.SmallIcon;

            // The debug list is only disabled outside debug builds; it is still filled here, and
            // writeData still saves its checked flags.
            this.labelDebugMessages.Enabled = this._project.Settings.IsBuildDebug;
            this.listViewDebug.Enabled = this._project.Settings.IsBuildDebug;

            _project.RtuModel.PopulateDebugFlagsListView(this.listViewDebug, _data.Params.GetValueU32("DEBUG.FLAGS"));
        }

        //-------------------------------------------------------------------------
        private bool validateForm()
        {
            // Both fields are always checked, with no early exit, so every error icon appears at
            // once.
            bool valid = true;

            if (!DataHelper.IsValidDeviceName(this.textBoxDeviceName.Text))
            {
                errorProviderValidate.SetError(this.textBoxDeviceName,
                                               Properties.Resources.StringXmlSafeError);

                valid = false;
            }
            else
            {
                // Setting an empty message removes an error icon left by an earlier failed APPLY.
                errorProviderValidate.SetError(this.textBoxDeviceName, string.Empty);
            }

            //-------
            if (!DataHelper.IsSafeXMLString(this.textBoxApplicationName.Text))
            {
                errorProviderValidate.SetError(this.textBoxApplicationName,
                                               Properties.Resources.StringXmlSafeError);

                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(this.textBoxApplicationName, string.Empty);
            }

            //-------
            return valid;
        }

        //-------------------------------------------------------------------------
        private void writeData()
        {
            // Written before the name flag below, which reads this property back.
            _project.AdminModel.Cloud.DeviceName = this.textBoxDeviceName.Text;
            _data.Params.SetValue("APP.NAME", this.textBoxApplicationName.Text);

            _data.Params.SetValueBoolean("APP.CFG.FLG.NTFY.TIMESTAMP", this.checkBoxNotifyTimestamp.Checked);
            // The name flag is stored true only if the device name is non-empty and the box is
            // checked. An empty name stores false even when the box is ticked.
            _data.Params.SetValueBoolean("APP.CFG.FLG.NTFY.NAME", !string.IsNullOrEmpty(_project.AdminModel.Cloud.DeviceName)
                && this.checkNotifyDeviceName.Checked);

            // Each box has MaxLength 1, so its first byte is the whole character. A non-ASCII
            // character encodes to "?" (63), and an empty box leaves the stored value as it was.
            if (this.textBoxCsvSeparator.Text != null && this.textBoxCsvSeparator.Text != string.Empty)
            {
                var bytes = System.Text.Encoding.ASCII.GetBytes(this.textBoxCsvSeparator.Text);
                _data.Params.SetValueU8Hex("APP.CSV.SEPARATOR", bytes[0]);
            }

            if (this.textBoxDecimalSeparator.Text != null && this.textBoxDecimalSeparator.Text != string.Empty)
            {
                var bytes = System.Text.Encoding.ASCII.GetBytes(this.textBoxDecimalSeparator.Text);
                _data.Params.SetValueU8Hex("APP.DECIMAL.SEPARATOR", bytes[0]);
            }

            if (this.textBoxDateSeparator.Text != null && this.textBoxDateSeparator.Text != string.Empty)
            {
                var bytes = System.Text.Encoding.ASCII.GetBytes(this.textBoxDateSeparator.Text);
                _data.Params.SetValueU8Hex("APP.DATE.SEPARATOR", bytes[0]);
            }

            if (this.textBoxTimeSeparator.Text != null && this.textBoxTimeSeparator.Text != string.Empty)
            {
                var bytes = System.Text.Encoding.ASCII.GetBytes(this.textBoxTimeSeparator.Text);
                _data.Params.SetValueU8Hex("APP.TIME.SEPARATOR", bytes[0]);
            }

            // Index -1, for example when GSM was off and readData selected nothing, is stored as
            // Disabled.
            if (this.comboBoxSmsAck.SelectedIndex >= 0)
            {
                _project.AdminModel.Gsm.SMSAck = (ProjectModel.Admins.GsmAckResponse)this.comboBoxSmsAck.SelectedIndex;
            }
            else
            {
                _project.AdminModel.Gsm.SMSAck = ProjectModel.Admins.GsmAckResponse.Disabled;
            }

            // Index 0, or no selection at all, clears the slot. Only a real command from the
            // populated list is kept.
            if (this.comboBoxRingAction1.SelectedIndex > 0 && this.comboBoxRingAction1.SelectedItem != null)
            {
                var cmd = (ApplicationCommand)this.comboBoxRingAction1.SelectedItem;
                _project.ApplicationModel.SetRingCommand(0, cmd);
            }
            else
            {
                _project.ApplicationModel.SetRingCommand(0, null);
            }

            if (this.comboBoxRingAction2.SelectedIndex > 0 && this.comboBoxRingAction2.SelectedItem != null)
            {
                var cmd = (ApplicationCommand)this.comboBoxRingAction2.SelectedItem;
                _project.ApplicationModel.SetRingCommand(1, cmd);
            }
            else
            {
                _project.ApplicationModel.SetRingCommand(1, null);
            }

            if (this.comboBoxRingAck.SelectedIndex >= 0)
            {
                _project.AdminModel.Gsm.RingAck = (ProjectModel.Admins.GsmAckResponse)this.comboBoxRingAck.SelectedIndex;
            }
            else
            {
                _project.AdminModel.Gsm.RingAck = ProjectModel.Admins.GsmAckResponse.Disabled;
            }

            // Each list's checked items are reduced to one bit mask and stored on the matching
            // custom status command.
            _project.ApplicationModel.CustomStatusCommands[0].SetFlags(
                getCustomStatusFlags(this.listViewCustom1));

            _project.ApplicationModel.CustomStatusCommands[1].SetFlags(
                getCustomStatusFlags(this.listViewCustom2));

            _project.ApplicationModel.CustomStatusCommands[2].SetFlags(
                getCustomStatusFlags(this.listViewCustom3));

            _project.ApplicationModel.CustomStatusCommands[3].SetFlags(
                getCustomStatusFlags(this.listViewCustom4));

            if (_isFastCommandListChanged)
            {
                // The flag is cleared before the model commits, so the FormClosed that follows
                // APPLY does not cancel what was just applied.
                _isFastCommandListChanged = false;
                _project.ApplicationModel.ApplyFastCommandsChanges();
            }

            // Runs on every APPLY, whether or not any list was edited.
            _data.Manager.WriteProgramStateParams();

            if (_isRunGroupListChanged)
            {
                _isRunGroupListChanged = false;
                _project.ApplicationModel.ApplyRunGroupsChanges();
            }

            // The same OR-of-tags helper turns the debug list into the DEBUG.FLAGS mask.
            _data.Params.SetValueU32Hex("DEBUG.FLAGS", this.getCustomStatusFlags(this.listViewDebug));
        }

        //-------------------------------------------------------------------------
        private uint getCustomStatusFlags(ListView ctrl)
        {
            // Builds the result by OR-ing the Tag of each checked item. For example, checked tags
            // 0x1 and 0x4 give 0x5; a null list or no checked items gives 0.
            uint mask = 0;

            if (ctrl != null)
            {
                foreach (ListViewItem item in ctrl.Items)
                {
                    if (item.Tag != null && item.Checked)
                    {
                        // This is an unboxing cast, so each tag must hold a boxed uint; any other
                        // tag type throws.
                        var val = (uint)item.Tag;
                        mask |= val;
                    }
                }
            }

            return mask;
        }

        //-------------------------------------------------------------------------
        private void ApplicationDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after both CANCEL and APPLY, because buttonApply_Click also ends in Close.
            this.listViewRunGroups.Groups.Clear();
            this.listViewRunGroups.Items.Clear();

            this.comboBoxRingAction1.Items.Clear();

            this.applicationStateCommandControl1.Remove();

            // A flag still set here means the user closed without a successful APPLY, so the live
            // edits to the model are rolled back.
            if (_isRunGroupListChanged)
            {
                _isRunGroupListChanged = false;
                _project.ApplicationModel.CancelRunGroupsChanges();
            }

            if (_isFastCommandListChanged)
            {
                _isFastCommandListChanged = false;
                _project.ApplicationModel.CancelFastCommandsChanges();
            }

            _selectCommand = null;

            if (_project != null)
            {
                // Unsubscribing stops the model from rebuilding controls of a closed form.
                // Removing a handler that was never added, as in the null-data case, has no
                // effect.
                _project.ApplicationModel.RunGroupUpdateEvent -= this.runGroups_UpdateEvent;
                _project.ApplicationModel.FastCommandUpdateEvent -= this.fastCommands_UpdateEvent;
            }

            _project = null;
            _data = null;
        }

        //-------------------------------------------------------------------------
        private void runGroups_UpdateEvent(object sender, EventArgs e)
        {
            // Rebuilds the whole list from the model, so drag and drop never edits list items in
            // place.
            _project.ApplicationModel.PopulateRunGroupListView(this.listViewRunGroups);
        }

        //-------------------------------------------------------------------------
        private void listViewRunGroups_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged ListViewItem itself is the drag payload; listViewRunGroups_DragDrop
            // reads it back by that type.
            this.listViewRunGroups.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        //-------------------------------------------------------------------------
        private void listViewRunGroups_DragDrop(object sender, DragEventArgs e)
        {
            // Drag coordinates are in screen space, so they are converted to client space before
            // the hit test.
            ListViewHitTestInfo info = this.listViewRunGroups.HitTest(this.listViewRunGroups.PointToClient(new Point(e.X, e.Y)));

            // A drop counts only on an item that belongs to a group. The target group is taken
            // from that item, so dropping on empty space does nothing.
            if (info.Item != null && info.Item.Group != null)
            {
                ListViewGroup lvGroup = info.Item.Group;
                var lvItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));

                // Dropping into the item's own group changes nothing and leaves the flag clear.
                if (lvItem.Group != lvGroup)
                {
                    _isRunGroupListChanged = true;

                    // Item tags hold the runnable and group tags hold the run group; both are set
                    // when the model fills the list.
                    var runData = (IProjectDataRunnable)lvItem.Tag;
                    var runGroup = (ApplicationRunGroup)lvGroup.Tag;

                    // A runnable with no group is simply added. One in another group is removed
                    // from its old group first, so it is listed in only one group at a time.
                    if (runData.RunGroup == null)
                    {
                        runData.RunGroup = runGroup;
                        runData.RunGroup.AddRunData(runData);
                    }
                    else if (runData.RunGroup != runGroup)
                    {
                        runData.RunGroup.RemoveRunData(runData);
                        runData.RunGroup = runGroup;
                        runData.RunGroup.AddRunData(runData);
                    }

                    // Rebuilds the list so the moved item appears under its new group.
                    _project.ApplicationModel.PopulateRunGroupListView(this.listViewRunGroups);
                }
            }
        }

        //-------------------------------------------------------------------------
        private void listViewRunGroups_DragEnter(object sender, DragEventArgs e)
        {
            ListViewHitTestInfo info = this.listViewRunGroups.HitTest(this.listViewRunGroups.PointToClient(new Point(e.X, e.Y)));

            // A move is offered only over an item, which matches the only case the drop handler
            // acts on.
            if (info.Item != null)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        //-------------------------------------------------------------------------
        private void listViewRunGroups_DragOver(object sender, DragEventArgs e)
        {
            ListViewHitTestInfo info = this.listViewRunGroups.HitTest(this.listViewRunGroups.PointToClient(new Point(e.X, e.Y)));

            // Re-checked as the cursor moves, so the cursor shape follows whether an item lies
            // under it.
            if (info.Item != null)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        //-------------------------------------------------------------------------
        private void fastCommands_UpdateEvent(object sender, EventArgs e)
        {
            // The model returns the row index of _selectCommand after the rebuild, or -1 when it
            // is null or not found, and then no row is selected.
            int selectedIndex = _project.ApplicationModel.PopulateFastCommandsGridView(this.dataGridViewFastCommands,
                                                                                       _selectCommand);
            if (selectedIndex != -1)
            {
                this.dataGridViewFastCommands.Rows[selectedIndex].Selected = true;
            }
        }

        //-------------------------------------------------------------------------
        private void dataGridViewFastCommands_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var grid = (DataGridView)sender;

            // Clicks on the header row arrive with index -1 and are ignored here.
            if (e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
            {
                DataGridViewRow row = grid.Rows[e.RowIndex];

                if (row != null && row.Tag != null)
                {
                    // Stored before acting, so the rebuild raised by the model can select the same
                    // command again. Clicks in columns 0 and 3 only update this selection.
                    _selectCommand = (ApplicationCommand)row.Tag;

                    // Column 1 is the plus button (move up), column 2 the minus button (move
                    // down), and column 4 the enable/disable toggle.
                    if (e.ColumnIndex == 1)
                    {
                        _project.ApplicationModel.FastCommandMoveUp(_selectCommand);
                        _isFastCommandListChanged = true;
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        _project.ApplicationModel.FastCommandMoveDown(_selectCommand);
                        _isFastCommandListChanged = true;
                    }
                    else if (e.ColumnIndex == 4)
                    {
                        if (_selectCommand.IsEnabledForFast)
                        {
                            _project.ApplicationModel.FastCommandDisable(_selectCommand);
                            _isFastCommandListChanged = true;
                        }
                        else
                        {
                            // FastCommandEnable returns false when the command cannot be enabled;
                            // an error box is then shown and the changed flag stays as it was.
                            if (!_project.ApplicationModel.FastCommandEnable(_selectCommand))
                            {
                                MessageBox.Show(Properties.Resources.FastCommandOverflow, _project.DocumentName,
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                _isFastCommandListChanged = true;
                            }
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------------------
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // With no help path set, the button does nothing.
            if (_project.HelpFilePath != null)
            {
                Help.ShowHelp(this,
                              _project.HelpFilePath,
                              HelpNavigator.TopicId,
                              "1205");
            }
        }

        //-------------------------------------------------------------------------
        private void comboPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a preset changes the check marks in the debug list; they are saved only on
            // APPLY.
            Easy.helper.DebugPresets.Apply(comboPreset, listViewDebug);
        }
    }
}
