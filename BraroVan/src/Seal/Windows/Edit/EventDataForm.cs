/*
 * Edits one event-control block through a dialog with six operator pages, up to four input pads
 * and up to six output pads. The constructor puts the designer's controls into lists, fills the
 * combos from the document and calls readData to copy the block's parameters into the controls. It
 * then selects the first operator page. While the dialog is open, edits change the per-operator
 * OperatorConnectionControl state. The shared selection fields tie the pad buttons on the left and
 * right to whichever tab is current. Apply runs validateForm, then writeData and writeOperator
 * write everything back into _data.Params, and finally the form unsubscribes from profile updates
 * and drops its references.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Seal.Document;
using Seal.Document.Data;
using Seal.Document.Admin;
using Seal.Document.Application;
using Seal.Elements;
using Seal.Workspace;
using Seal.Properties;
using Seal.Windows.Edit.DataControls;

namespace Seal.Windows.Edit
{
    public partial class EventDataForm : Form
    {
        /// <summary>
        /// Project the block belongs to; it supplies target options, combo contents, references and
        /// the profile update event. It is set to null on Apply, Cancel or close.
        /// </summary>
        ProjectDocument _document = null;
        /// <summary>
        /// Block being edited; it is only written in writeData, so Cancel and the context-menu
        /// switches leave its parameters as they were.
        /// </summary>
        BlockEventControlData _data = null;
        /// <summary>
        /// Toolbar item data under the "LOG" key, or null. readData and writeData both test its
        /// version and flags to choose between the info-log checkbox and the SD-card checkbox.
        /// </summary>
        ShelfLogData _logdata = null;
        /// <summary>
        /// Profile that the block referenced when the form opened. writeData compares the current
        /// selection against it, so the profile reference is only rebuilt when the selection
        /// actually changed.
        /// </summary>
        UserProfile _profile = null;

        /// <summary>
        /// Four input pad buttons in pad order; list index i is the pad index passed to
        /// SetInputState and GetInputState, and bit i of the MSK/EQU masks.
        /// </summary>
        List<Button> _inputCtrls = null;
        /// <summary>
        /// Six output pad buttons in pad order; list index i is the pad number stored as an
        /// operator's OUT.PAD.
        /// </summary>
        List<Button> _outputCtrls = null;
        /// <summary>
        /// One entry per operator tab, in tab order, so a tab index is also an operator index in
        /// the EV.OP parameters.
        /// </summary>
        List<OperatorGroup> _operatorGroups = null;

        /// <summary>
        /// Top of the vertical band, in pixels inside groupBoxOperator, over which
        /// changeConnections spreads the visible pad group boxes; PANEL_H is the height of that
        /// band.
        /// </summary>
        int PANEL_Y = 78;
        int PANEL_H = 216;

        /// <summary>
        /// Heights of one pad group box, used to centre each box on its computed slot position.
        /// </summary>
        int INPUT_CTRL_H = 34;
        int OUTPUT_CTRL_H = 34;
        /// <summary>
        /// Number of visible input and output pads. The add/remove buttons keep these between 1 and
        /// the size of the button lists, and readData loads them from IN.PADS and OUT.PADS.
        /// </summary>
        int _inputs = 1;
        int _outputs = 1;

        /// <summary>
        /// Output pad of the selected operator that is shown highlighted, or -1 for none.
        /// </summary>
        int _selectOutputIdx = -1;
        /// <summary>
        /// Connection control and index of the operator tab that is currently selected. The pad
        /// buttons and the enable/start-state handlers act only on this operator.
        /// </summary>
        OperatorConnectionControl _selectOperatorCtrl = null;
        int _selectOperatorIdx = -1;

        /// <summary>
        /// Operator index marked as the start state, or -1. It is toggled by double-clicking an
        /// operator label and written as EV.CTRL.START.STATE.
        /// </summary>
        int _startOperatorIdx = -1;

        /// <summary>
        /// Operator indices chosen as alarm state and disabled state, or -1. changeAlarmState and
        /// changeDisableState keep at most one operator checked for each.
        /// </summary>
        int _selectAlarmOperatorIdx=-1;
        int _selectDisableOperatorIdx = -1;

        /// <summary>
        /// Text shown in labelOperator for the selected page; _ops gives the tab caption of an
        /// enabled operator, and a disabled one shows "X".
        /// </summary>
        string[] _labels = new string[] { "S1", "S2", "S3", "S4", "S5", "S6" };
        string[] _ops = new string[] { "1", "2", "3", "4", "5", "6" };

        public EventDataForm(ProjectDocument doc, BlockEventControlData data)
        {
            // The designer controls must exist before any of the lists below can reference them.
            InitializeComponent();

            //image buttons
            buttonInput1.ImageList = WindowManager.ButtonIcons;
            // Every pad button starts on the "IGNORE" image; updateInputButtons and
            // updateOutputButtons later switch the image key to show the selected operator's
            // state.
            buttonInput1.ImageKey = "IGNORE";
            buttonInput2.ImageList = WindowManager.ButtonIcons;
            buttonInput2.ImageKey = "IGNORE";
            buttonInput3.ImageList = WindowManager.ButtonIcons;
            buttonInput3.ImageKey = "IGNORE";
            buttonInput4.ImageList = WindowManager.ButtonIcons;
            buttonInput4.ImageKey = "IGNORE";

            buttonOutput1.ImageList = WindowManager.ButtonIcons;
            buttonOutput1.ImageKey = "IGNORE";
            buttonOutput2.ImageList = WindowManager.ButtonIcons;
            buttonOutput2.ImageKey = "IGNORE";
            buttonOutput3.ImageList = WindowManager.ButtonIcons;
            buttonOutput3.ImageKey = "IGNORE";
            buttonOutput4.ImageList = WindowManager.ButtonIcons;
            buttonOutput4.ImageKey = "IGNORE";
            buttonOutput5.ImageList = WindowManager.ButtonIcons;
            buttonOutput5.ImageKey = "IGNORE";
            buttonOutput6.ImageList = WindowManager.ButtonIcons;
            buttonOutput6.ImageKey = "IGNORE";

	        buttonAddInput.ImageList = WindowManager.ButtonIcons;
            buttonAddInput.ImageKey = "PLUS";
	        buttonRemoveInput.ImageList = WindowManager.ButtonIcons;
            buttonRemoveInput.ImageKey = "MINUS";
	        buttonAddOutput.ImageList = WindowManager.ButtonIcons;
            buttonAddOutput.ImageKey = "PLUS";
	        buttonRemoveOutput.ImageList = WindowManager.ButtonIcons;
            buttonRemoveOutput.ImageKey = "MINUS";

            buttonNextPage.ImageList = WindowManager.ButtonIcons;
            buttonNextPage.ImageKey = "NEXT";
            buttonPrevPage.ImageList = WindowManager.ButtonIcons;
            buttonPrevPage.ImageKey = "PREV";

            // Enable toggles start as "DISABLE"; readOperator and changeEnable swap the key to
            // "ENABLE" when an operator is switched on.
            checkBoxEnable1.ImageList = WindowManager.ButtonIcons;
            checkBoxEnable1.ImageKey = "DISABLE";
            checkBoxEnable2.ImageList = WindowManager.ButtonIcons;
            checkBoxEnable2.ImageKey = "DISABLE";
            checkBoxEnable3.ImageList = WindowManager.ButtonIcons;
            checkBoxEnable3.ImageKey = "DISABLE";
            checkBoxEnable4.ImageList = WindowManager.ButtonIcons;
            checkBoxEnable4.ImageKey = "DISABLE";
            checkBoxEnable5.ImageList = WindowManager.ButtonIcons;
            checkBoxEnable5.ImageKey = "DISABLE";
            checkBoxEnable6.ImageList = WindowManager.ButtonIcons;
            checkBoxEnable6.ImageKey = "DISABLE";

            // The button lists are built before readData runs, because changeConnections and
            // readOperator skip their pad work when these lists are null.
            _inputCtrls = new List<Button>(); ;
            _inputCtrls.Add(buttonInput1);
            _inputCtrls.Add(buttonInput2);
            _inputCtrls.Add(buttonInput3);
            _inputCtrls.Add(buttonInput4);

            _outputCtrls = new List<Button>();
            _outputCtrls.Add(buttonOutput1);
            _outputCtrls.Add(buttonOutput2);
            _outputCtrls.Add(buttonOutput3);
            _outputCtrls.Add(buttonOutput4);
            _outputCtrls.Add(buttonOutput5);
            _outputCtrls.Add(buttonOutput6);

            // Each group bundles one tab's connection control, filter combo, enable toggle,
            // alarm-state and disabled-state checkboxes, so handlers can reach them by operator
            // index.
            _operatorGroups = new List<OperatorGroup>();
            _operatorGroups.Add(new OperatorGroup(this.operatorConnectionControl1, this.comboBoxFilter1, this.checkBoxEnable1, this.checkBoxAlarmState1, this.checkBoxDisableState1));
            _operatorGroups.Add(new OperatorGroup(this.operatorConnectionControl2, this.comboBoxFilter2, this.checkBoxEnable2, this.checkBoxAlarmState2, this.checkBoxDisableState2));
            _operatorGroups.Add(new OperatorGroup(this.operatorConnectionControl3, this.comboBoxFilter3, this.checkBoxEnable3, this.checkBoxAlarmState3, this.checkBoxDisableState3));
            _operatorGroups.Add(new OperatorGroup(this.operatorConnectionControl4, this.comboBoxFilter4, this.checkBoxEnable4, this.checkBoxAlarmState4, this.checkBoxDisableState4));
            _operatorGroups.Add(new OperatorGroup(this.operatorConnectionControl5, this.comboBoxFilter5, this.checkBoxEnable5, this.checkBoxAlarmState5, this.checkBoxDisableState5));
            _operatorGroups.Add(new OperatorGroup(this.operatorConnectionControl6, this.comboBoxFilter6, this.checkBoxEnable6, this.checkBoxAlarmState6, this.checkBoxDisableState6));

            _document = doc;

            _data = data;
            // May be null when the toolbar has no LOG item; every use below tests it first.
            _logdata = (ShelfLogData)_document.Toolbar.GetItemData("LOG");

            // All combos are filled before readData, which selects items in them by object or by
            // index.
            _document.ApplicationSettings.PopulateRunGroupCombo(this.comboBoxRunGroup);
            _document.Target.PopulateNotifyLogLevelComboBox(this.comboBoxLogLevel);
            _document.Target.PopulateEventFilterComboBox(comboBoxFilter1);
            _document.Target.PopulateEventFilterComboBox(comboBoxFilter2);
            _document.Target.PopulateEventFilterComboBox(comboBoxFilter3);
            _document.Target.PopulateEventFilterComboBox(comboBoxFilter4);
            _document.Target.PopulateEventFilterComboBox(comboBoxFilter5);
            _document.Target.PopulateEventFilterComboBox(comboBoxFilter6);
            // The notification choices are limited by the document's event notification mask.
            _document.Target.PopulateEventNotificationComboBox(this.comboBoxNotification, _document.GetEventNotificationMask());

            // Keeps the profile combo in step while the dialog is open. The subscription is
            // removed on Apply, Cancel and FormClosed so the document no longer holds this form.
            _document.AdminSettings.ProfilesUpdateEvent += new UserProfileUpdateEventHandler(profiles_UpdateEvent);
            _document.AdminSettings.PopulateProfilesComboBox(comboBoxNotificationProfile);

            // _selectOperatorIdx is still -1 here, so the enable checkboxes that readOperator
            // ticks do not run changeEnable's enable/disable logic. readOperator sets up each
            // operator itself.
            readData();

            // Matches the first tab, which the designer leaves selected, so changePage shows
            // operator 1's pads.
            _selectOperatorCtrl = this.operatorConnectionControl1;
            _selectOperatorIdx = 0;
            changePage();
        }

        /// <summary>
        /// Repopulates the profile combo after a profile change and tries to reselect the
        /// previously selected object; the list is cleared first so the populate call does not
        /// append duplicates.
        /// </summary>
        void profiles_UpdateEvent(object sender, EventArgs e)
        {
            object selected = comboBoxNotificationProfile.SelectedItem;
            comboBoxNotificationProfile.Items.Clear();
            _document.AdminSettings.PopulateProfilesComboBox(comboBoxNotificationProfile);
            comboBoxNotificationProfile.SelectedItem = selected;
        }

        /// <summary>
        /// Copies the block's parameters into the controls. It must run after the combos are filled
        /// and before any page is selected.
        /// </summary>
        void readData()
        {
            this.textBoxLabel.Text = _data.Label;
            this.Text = _data.ShortDescription;
            // Missing info lines become null text instead of keeping the designer's default.
            if (_data.Params.ContainsValue("INFO1")) textBoxLabelLine1.Text = _data.Params.GetValue("INFO1");
            else textBoxLabelLine1.Text = null;

            if (_data.Params.ContainsValue("INFO2")) textBoxLabelLine2.Text = _data.Params.GetValue("INFO2");
            else textBoxLabelLine2.Text = null;

            // Pad counts are read before changeConnections, which lays out the pad boxes and
            // passes the counts to every connection control.
            _inputs =  _data.Params.GetValueS32("IN.PADS");
            _outputs = _data.Params.GetValueS32("OUT.PADS");

            changeConnections();

            // The hold-off time is stored unsigned; the spin box allows 0 to 65535.
            this.numericUpDownHoldoffTime.Value = (decimal)_data.Params.GetValueU32("EV.CTRL.TIME");

            // Notification settings are one bit mask under EV.CTRL.NTFY. Blocks without that key
            // have their separate boolean flags folded into bits: SMS 1, EMAIL 2, AUDIO 4, HTTP
            // 16, PUBLISH 32. For example, SMS and EMAIL set gives 3.
            uint notify = 0;
            if (_data.Params.ContainsValue("EV.CTRL.NTFY"))
            {
                notify = _data.Params.GetValueU32("EV.CTRL.NTFY");
            }
            else
            {
                //migrate old flags
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.SMS")) notify |= 1;
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.EMAIL")) notify |= 2;
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.AUDIO")) notify |= 4;
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.HTTP")) notify |= 16;
                if (_data.Params.GetValueBoolean("EV.CTRL.FLG.PUBLISH")) notify |= 32;
            }
            // The combo shows the item the target maps to this mask; writeData saves that item's
            // Value, so a migrated block is saved in mask form.
            comboBoxNotification.SelectedItem = _document.Target.GetEventNotificationComboItem(notify);

            //Profile
            if (_data.References.ContainsRefId("XREF_PROFILE"))
            {
                // The profile is taken from the block's XREF_PROFILE reference. Each step is
                // null-checked, and the result is remembered in _profile for the comparison in
                // writeData.
                ReferenceUserProfileData refData = (ReferenceUserProfileData)_data.References.GetRefIdDataSource("XREF_PROFILE");
                if (refData != null)
                {
                    UserProfile profile = refData.Profile;
                    if (profile != null)
                    {
                        _profile = profile;
                        this.comboBoxNotificationProfile.SelectedItem = profile;
                    }
                }
            }

            // With the event queue option, one logging checkbox is shown. The info-log box appears
            // when the log item's version is above 1 and both its logging and event-logging flags
            // are on. Otherwise the SD-card box appears. In both cases it is checked if either
            // EV.CTRL.FLG.INFO or EV.CTRL.FLG.SD was set.
            if (_document.Target.OPTION_EC_EVQUEUE)
            {
                if (_logdata != null && _logdata.Rtu.Version > 1 && _logdata.Params.GetValueBoolean("LOG.FLG.ENABLE") && _logdata.Params.GetValueBoolean("LOG.FLG.EVENT.ENABLE"))
                {
                    checkBoxLogEvent.Visible = true;
                    checkBoxSysLog.Visible = false;
                    checkBoxLogEvent.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.INFO") || _data.Params.GetValueBoolean("EV.CTRL.FLG.SD");
                }
                else
                {
                    checkBoxLogEvent.Visible = false;
                    checkBoxSysLog.Visible = true;
                    checkBoxSysLog.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.INFO") || _data.Params.GetValueBoolean("EV.CTRL.FLG.SD");        
                }
            }
            else
            {
                // Without the event queue option only the SD-card flag is used.
                checkBoxLogEvent.Visible = false;
                checkBoxSysLog.Visible = true;
                checkBoxSysLog.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.SD");
            }

            // Publishing states is only editable when the target has the alarm option; otherwise
            // the box stays disabled and its stored value is not loaded.
            if (_document.Target.OPTION_EC_ALM)
            {
                checkBoxPublishState.Enabled = true;
                checkBoxPublishState.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.PUB.STS");
            }
            else
            {
                checkBoxPublishState.Enabled = false;
            }

            this.checkBoxAck.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.ACK");
            this.checkBoxRetentivity.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.REC");

            // The log level is stored as a combo index, so it depends on the order
            // PopulateNotifyLogLevelComboBox uses.
            if (_data.Params.ContainsValue("LOG.LEVEL"))
            {
                this.comboBoxLogLevel.SelectedIndex = _data.Params.GetValueS32("LOG.LEVEL");
            }

            // Run group is matched by object; when it is null no item is selected and writeData
            // falls back to the first group.
            comboBoxRunGroup.SelectedItem=_data.RunGroup;

            // The On Enable and On Disable tabs are only filled and enabled with the alarm option.
            // The message combos store a list index, while the action combos store a command id
            // that is resolved through GetCommand.
            if (_document.Target.OPTION_EC_ALM)
            {
                //On Enable
                this.checkBoxSendEnableMessage.Enabled = true;
                this.comboBoxEnableAction.Enabled = true;

                _document.ApplicationSettings.PopulateNotifyMessagesCombo(this.comboBoxEnableMessage);
                _document.ApplicationSettings.PopulateCommandsCombo(this.comboBoxEnableAction);

                if (_data.Params.ContainsValue("EV.CTRL.ENABLE.MSGID"))
                {
                    comboBoxEnableMessage.SelectedIndex = _data.Params.GetValueS32("EV.CTRL.ENABLE.MSGID");
                }

                if (_data.Params.ContainsValue("EV.CTRL.ENABLE.ACTID"))
                {
                    comboBoxEnableAction.SelectedItem = _document.ApplicationSettings.GetCommand(_data.Params.GetValueS32("EV.CTRL.ENABLE.ACTID"));
                }
        
                // Setting this fires checkBoxSendEnableMessage_CheckedChanged. When unchecked,
                // that handler clears the message selection made above.
                checkBoxSendEnableMessage.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.NTFY.ENABLE");

                //On Disable
                this.checkBoxSendDisableMessage.Enabled = true;
                this.comboBoxDisableAction.Enabled = true;

                _document.ApplicationSettings.PopulateNotifyMessagesCombo(this.comboBoxDisableMessage);
                _document.ApplicationSettings.PopulateCommandsCombo(this.comboBoxDisableAction);

                if (_data.Params.ContainsValue("EV.CTRL.DISABLE.MSGID"))
                {
                    comboBoxDisableMessage.SelectedIndex = _data.Params.GetValueS32("EV.CTRL.DISABLE.MSGID");
                }
                if (_data.Params.ContainsValue("EV.CTRL.DISABLE.ACTID"))
                {
                    comboBoxDisableAction.SelectedItem = _document.ApplicationSettings.GetCommand(_data.Params.GetValueS32("EV.CTRL.DISABLE.ACTID"));
                }

                // Same as for the enable message: an unchecked box clears comboBoxDisableMessage's
                // selection.
                checkBoxSendDisableMessage.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.NTFY.DISABLE");
            }

            // Operators are loaded after checkBoxAck was set from the block flag; readOperator
            // overwrites it with each enabled operator's FLG.ACK, so the last enabled operator's
            // value is what shows.
            for (int i = 0; i < _operatorGroups.Count; i++) readOperator(i);

            // Only an in-range start index relabels a page; other values are still kept in
            // _startOperatorIdx and written back unchanged.
            if (_data.Params.ContainsValue("EV.CTRL.START.STATE"))
            {
                _startOperatorIdx = _data.Params.GetValueS32("EV.CTRL.START.STATE");
                Label[] startLabels = new Label[] { labelFilterType1, labelFilterType2, labelFilterType3, labelFilterType4, labelFilterType5, labelFilterType6 };
                if (_startOperatorIdx >= 0 && _startOperatorIdx < startLabels.Length) startLabels[_startOperatorIdx].Text = Resources.EventControlStartState;
            }

            // Alarm and disabled states are only restored onto operators that readOperator left
            // enabled. Checking a box runs changeAlarmState/changeDisableState, which set the same
            // index.
            if (_document.Target.OPTION_EC_ALM)
            {
                if (_data.Params.ContainsValue("EV.CTRL.DIS.STATE"))
                {
                    int idx = _data.Params.GetValueS32("EV.CTRL.DIS.STATE");
                    if (idx >= 0 && idx < _operatorGroups.Count && _operatorGroups[idx].EnableControl.Checked)
                    {
                        _selectDisableOperatorIdx = idx;
                        _operatorGroups[idx].DisableStateControl.Checked = true;
                    }
                }

                if (_data.Params.ContainsValue("EV.CTRL.ALM.STATE"))
                {
                    int idx = _data.Params.GetValueS32("EV.CTRL.ALM.STATE");
                    if (idx >= 0 && idx < _operatorGroups.Count  && _operatorGroups[idx].EnableControl.Checked )
                    {
                        _selectAlarmOperatorIdx = idx;
                        _operatorGroups[idx].AlarmStateControl.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Loads operator idx from the EV.OP parameters into its group. Enabled operators get their
        /// filter, caption, logic function, output pad and input states. Disabled ones are reset to
        /// an "X" tab with no filter.
        /// </summary>
        void readOperator(int idx)
        {
            OperatorGroup control = _operatorGroups[idx];
            if (_data.Params.GetValueBoolean("EV.OP", idx, "FLG.ENABLE"))
            {
                // The logic function is only read with the NOT option; otherwise it stays 0, which
                // picks the non-inverted input decoding below.
                uint fun = 0;
                if (_document.Target.OPTION_EC_NOT)
                {
                    fun = _data.Params.GetValueU32("EV.OP", idx, "FUN");
                }
                uint flt = _data.Params.GetValueU32("EV.OP", idx, "FLT");

                control.FilterControl.SelectedItem = _document.Target.GetEventFilterComboItem(flt);
                this.tabControlOperators.TabPages[idx].Text = _ops[idx];
                // This fires changeEnable, which does nothing here because the form has no
                // selected operator yet; the lines below do the enabling instead.
                control.EnableControl.Checked = true;
                control.EnableControl.ImageKey = "ENABLE";
                control.OperatorControl.SetEnable(true, fun);
                control.AlarmStateControl.Enabled = _document.Target.OPTION_EC_ALM;
                control.DisableStateControl.Enabled = _document.Target.OPTION_EC_ALM;

                this.checkBoxAck.Checked = _data.Params.GetValueBoolean("EV.OP", idx, "FLG.ACK");

                // A missing OUT.PAD becomes -1, meaning no output selected.
                if (_outputCtrls != null)
                {
                    int pad = -1;
                    if (_data.Params.ContainsValue("EV.OP", idx, "OUT.PAD")) pad = _data.Params.GetValueS32("EV.OP", idx, "OUT.PAD");
                    control.OperatorControl.SelectOutputConnection(pad);
                }

                if (_inputCtrls != null)
                {
                    // Bit i of MSK says input i takes part and bit i of EQU gives the required
                    // level. States shown on the buttons are 0 ignore, 1 FALSE, 2 TRUE. For
                    // functions 2 and 3 the EQU bit maps the other way round. For example, MSK 3
                    // and EQU 1 give input states 2,1 for function 0, but 1,2 for function 2.
                    uint mask = _data.Params.GetValueU32("EV.OP", idx, "MSK");
                    uint equal = _data.Params.GetValueU32("EV.OP", idx, "EQU");
                    uint flag = 1;

                    int i = 0;
                    foreach (Button input in _inputCtrls)
                    {
                        if (fun == 2 || fun == 3)
                        {
                            if ((mask & flag) != 0)
                            {
                                if ((equal & flag) != 0) control.OperatorControl.SetInputState(i, 1);
                                else control.OperatorControl.SetInputState(i, 2);
                            }
                            else
                            {
                                control.OperatorControl.SetInputState(i, 0);
                            }
                            // flag walks bits 1, 2, 4, 8 in step with the four input buttons,
                            // including pads that are currently hidden.
                            flag <<= 1;
                        }
                        else
                        {
                            if ((mask & flag) != 0)
                            {
                                if ((equal & flag) != 0) control.OperatorControl.SetInputState(i, 2);
                                else control.OperatorControl.SetInputState(i, 1);
                            }
                            else
                            {
                                control.OperatorControl.SetInputState(i, 0);
                            }
                            flag <<= 1;
                        }
                        i++;
                    }
                }
            }
            else
            {
                // Unchecking fires changeEnable, which is ignored while no operator is selected,
                // so the reset is done here directly.
                control.EnableControl.Checked = false;
                control.EnableControl.ImageKey = "DISABLE";
                control.OperatorControl.SetEnable(false, 0);
                this.tabControlOperators.TabPages[idx].Text = "X";
                control.FilterControl.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Blocks Apply while any enabled operator reports IsAssigned false. It switches to that
        /// operator's tab before showing the error so the user sees which one it is.
        /// </summary>
        bool validateForm()
        {
            if (_data != null && _operatorGroups != null)
            {
                for (int i = 0; i < _operatorGroups.Count; i++ )
                {
                    if (_operatorGroups[i].OperatorControl.IsEnabled && (!_operatorGroups[i].OperatorControl.IsAssigned))
                    {
                        this.tabControlOperators.SelectedIndex = i;
                        MessageBox.Show(Resources.EventUnassignedOperatorError, _data.Label, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes every control back into _data. Block-wide values are written first, then each
        /// operator through writeOperator, and finally the alarm and disabled state indices, which
        /// depend on the operators being enabled.
        /// </summary>
        void writeData()
        {
            _data.Params.SetValue("EV.CTRL.EASY", null);
            // The viewer gets the current pad counts and label lines, so the block's drawing
            // follows the edited IN/OUT counts.
            _data.SetViewerControl(0, _inputs, _outputs, textBoxLabel.Text, textBoxLabelLine1.Text, textBoxLabelLine2.Text);
            _data.Params.SetValueBoolean("EV.CTRL.FLG.ENABLE", true);
            _data.Params.SetValueS32("IN.PADS", _inputs);
            _data.Params.SetValueS32("OUT.PADS", _outputs);
            _data.Params.SetValue("INFO1", textBoxLabelLine1.Text);
            _data.Params.SetValue("INFO2", textBoxLabelLine2.Text);

            //remove FUN/FLT
            _data.Params.SetValueS32("FUN", -1);
            // Block-level FUN and FLT are reset because these values live per operator under
            // EV.OP.
            _data.Params.SetValueU32("FLT", 0);

            _data.Params.SetValueU32("EV.CTRL.TIME", (uint)this.numericUpDownHoldoffTime.Value);

            //Notifications
            if (comboBoxNotification.SelectedItem != null)
            {
                // The combo items carry the notification mask, so the saved value uses the same
                // bit layout readData decodes.
                ComboU32Item itemNotification = (ComboU32Item)comboBoxNotification.SelectedItem;
                _data.Params.SetValueU32("EV.CTRL.NTFY", itemNotification.Value);
            }
            else _data.Params.SetValueU32("EV.CTRL.NTFY", 0);

            // A profile reference is only rebuilt when the selected profile differs from the one
            // loaded. Choosing none removes an existing reference, and leaving the selection
            // unchanged touches nothing.
            if (comboBoxNotificationProfile.SelectedItem != null)
            {
                UserProfile profile = (UserProfile)comboBoxNotificationProfile.SelectedItem;
                if (profile != null && profile!=_profile)
                {
                    _data.References.RemoveRefId("XREF_PROFILE");
                    ElementDataReference dataRef = new ElementDataReference(_document, "XREF_PROFILE", profile.Data, _data);
                    _document.AddReference(dataRef);
                }
            }
            else if (_profile != null)
            {
                _data.References.RemoveRefId("XREF_PROFILE");
            }

            // Without the alarm option the stored publish flag is left as it was, matching
            // readData, which never loaded it.
            if (_document.Target.OPTION_EC_ALM)
            {
                _data.Params.SetValueBoolean("EV.CTRL.FLG.PUB.STS",this.checkBoxPublishState.Checked);
            }
            _data.Params.SetValueBoolean("EV.CTRL.FLG.ACK", this.checkBoxAck.Checked);
            _data.Params.SetValueBoolean("EV.CTRL.FLG.REC", this.checkBoxRetentivity.Checked);

            //Run Options
            if (_document.Target.OPTION_EC_EVQUEUE)
            {
                _data.Params.SetValueBoolean("EV.CTRL.FLG.SD", false);
                if (_logdata != null && _logdata.Rtu.Version > 1 && _logdata.Params.GetValueBoolean("LOG.FLG.ENABLE") && _logdata.Params.GetValueBoolean("LOG.FLG.EVENT.ENABLE"))
                {
                    _data.Params.SetValueBoolean("EV.CTRL.FLG.INFO", this.checkBoxLogEvent.Checked);
                }
                else
                {
                    _data.Params.SetValueBoolean("EV.CTRL.FLG.INFO", this.checkBoxSysLog.Checked);
                }
            }
            else
            {
                _data.Params.SetValueBoolean("EV.CTRL.FLG.SD", this.checkBoxSysLog.Checked);
            }

            // No selection removes LOG.LEVEL, so readData leaves the combo unselected next time.
            if (this.comboBoxLogLevel.SelectedIndex != -1)
            {
                _data.Params.SetValueS32("LOG.LEVEL", comboBoxLogLevel.SelectedIndex);
            }
            else
            {
                _data.Params.SetValue("LOG.LEVEL",  null);
            }

            // Changing the group moves the block: it is removed from the old group's list, added
            // to the new one, and the index is stored in RUN.GROUP. Picking the same group does
            // nothing.
            if (comboBoxRunGroup.SelectedIndex != -1)
            {
                ProgramRunGroup runGroup = (ProgramRunGroup)comboBoxRunGroup.SelectedItem;
                if (_data.RunGroup == null)
                {
                    _data.RunGroup = runGroup;
                    _data.RunGroup.AddData(_data);
                    _data.Params.SetValueS32("RUN.GROUP", _data.RunGroup.Index);
                }
                else if (_data.RunGroup != runGroup)
                {
                    _data.RunGroup.RemoveData(_data);
                    _data.RunGroup = runGroup;
                    _data.RunGroup.AddData(_data);
                    _data.Params.SetValueS32("RUN.GROUP", _data.RunGroup.Index);
                }
            }
            else
            {
                // A block with no group and no selection is placed in the first listed run group.
                if (_data.RunGroup == null)
                {
                    ProgramRunGroup runGroup = (ProgramRunGroup)this.comboBoxRunGroup.Items[0];
                    if (runGroup != null)
                    {
                        _data.RunGroup = runGroup;
                        _data.RunGroup.AddData(_data);
                        _data.Params.SetValueS32("RUN.GROUP", _data.RunGroup.Index);
                    }
                }
            }

            if (_document.Target.OPTION_EC_ALM)
            {
                //Enable
                _data.Params.SetValueBoolean("EV.CTRL.FLG.NTFY.ENABLE", checkBoxSendEnableMessage.Checked);
                // A message id is only kept when sending is checked and a message is chosen;
                // otherwise the key is removed.
                if (checkBoxSendEnableMessage.Checked && comboBoxEnableMessage.SelectedIndex!=-1)
                {
                    _data.Params.SetValueS32("EV.CTRL.ENABLE.MSGID", comboBoxEnableMessage.SelectedIndex);
                }
                else
                {
                    _data.Params.SetValue("EV.CTRL.ENABLE.MSGID", null);
                }

                // Action index 0 is treated like no selection, so the id and action code are both
                // removed.
                if (comboBoxEnableAction.SelectedIndex > 0 && comboBoxEnableAction.SelectedItem != null)
                {
                    ControlCommand cmd = (ControlCommand)comboBoxEnableAction.SelectedItem;
                    _data.Params.SetValueS32("EV.CTRL.ENABLE.ACTID", cmd.Id);
                    _data.Params.SetValue("EV.CTRL.ENABLE.ACTION", cmd.GetCodeValue());
                }
                else
                {
                    _data.Params.SetValue("EV.CTRL.ENABLE.ACTID",  null);
                    _data.Params.SetValue("EV.CTRL.ENABLE.ACTION",  null);
                }

                //Disable
                _data.Params.SetValueBoolean("EV.CTRL.FLG.NTFY.DISABLE", checkBoxSendDisableMessage.Checked);
                if (checkBoxSendDisableMessage.Checked && comboBoxDisableMessage.SelectedIndex != -1)
                {
                    _data.Params.SetValueS32("EV.CTRL.DISABLE.MSGID", comboBoxDisableMessage.SelectedIndex);
                }
                else
                {
                    _data.Params.SetValue("EV.CTRL.DISABLE.MSGID", null);
                }
                if (comboBoxDisableAction.SelectedIndex > 0 && comboBoxDisableAction.SelectedItem != null)
                {
                    ControlCommand cmd = (ControlCommand)comboBoxDisableAction.SelectedItem;
                    _data.Params.SetValueS32("EV.CTRL.DISABLE.ACTID", cmd.Id);
                    _data.Params.SetValue("EV.CTRL.DISABLE.ACTION", cmd.GetCodeValue());
                }
                else
                {
                    _data.Params.SetValue("EV.CTRL.DISABLE.ACTID", null);
                    _data.Params.SetValue("EV.CTRL.DISABLE.ACTION", null);
                }
            }

            // One flag per input pad; for example, _inputs 2 enables flags 0 and 1 and disables 2
            // and 3.
            _data.Params.SetValueBoolean("EV.CTRL.FLG.0.ENABLE", (_inputs >= 1));
            _data.Params.SetValueBoolean("EV.CTRL.FLG.1.ENABLE", (_inputs >= 2));
            _data.Params.SetValueBoolean("EV.CTRL.FLG.2.ENABLE", (_inputs >= 3));
            _data.Params.SetValueBoolean("EV.CTRL.FLG.3.ENABLE", (_inputs >= 4));
            // Written even when -1, so clearing the start state is stored explicitly.
            _data.Params.SetValueS32("EV.CTRL.START.STATE", _startOperatorIdx);

            for (int i = 0; i < _operatorGroups.Count; i++) writeOperator(i);

            // An unselected alarm or disabled state removes its key rather than storing -1.
            if (_document.Target.OPTION_EC_ALM)
            {
                if (_selectDisableOperatorIdx == -1) _data.Params.SetValue("EV.CTRL.DIS.STATE", null);
                else _data.Params.SetValueS32("EV.CTRL.DIS.STATE", _selectDisableOperatorIdx);

                if (_selectAlarmOperatorIdx == -1) _data.Params.SetValue("EV.CTRL.ALM.STATE", null);
                else _data.Params.SetValueS32("EV.CTRL.ALM.STATE", _selectAlarmOperatorIdx);
            }
        }

        /// <summary>
        /// Saves operator idx. It is saved only if it is enabled and reports IsAssigned; anything
        /// else is written as fully cleared, with no filter, no output pad and empty masks.
        /// </summary>
        void writeOperator(int idx)
        {
            OperatorGroup control = _operatorGroups[idx];
            if (_outputCtrls != null && control.OperatorControl.IsEnabled && control.OperatorControl.IsAssigned)
            {
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.ENABLE", true);

                int pad = control.OperatorControl.GetOutputConnection();
                _data.Params.SetValueS32("EV.OP", idx, "OUT.PAD", pad);

                // Without the NOT option the function is always saved as 0, matching the decoding
                // in readOperator.
                uint fun = 0;
                if (_document.Target.OPTION_EC_NOT)
                {
                    fun = control.OperatorControl.GetLogicFunction();
                }
                _data.Params.SetValueU32("EV.OP", idx, "FUN", fun);

                uint flt = 0;
                if (control.FilterControl.SelectedItem != null) flt = ((ComboU32Item)control.FilterControl.SelectedItem).Value;
                _data.Params.SetValueU32("EV.OP", idx, "FLT", flt);
                // The dialog-wide acknowledge checkbox is copied into every enabled operator.
                if (checkBoxAck.Checked) _data.Params.SetValueBoolean("EV.OP", idx, "FLG.ACK", true);
                else _data.Params.SetValueBoolean("EV.OP", idx, "FLG.ACK", false);

                if (_inputCtrls != null)
                {
                    // This is the inverse of readOperator's decoding. For function 0 with input
                    // states 2,1,0,0 it gives MSK 3 and EQU 1, and for function 2 it gives MSK 3
                    // and EQU 2. Only four bits are ever set, so the value fits the U8 hex format.
                    uint mask = 0;
                    uint equal = 0;
                    uint flag = 1;
                    int i = 0;
                    foreach (Button input in _inputCtrls)
                    {
                        int state = control.OperatorControl.GetInputState(i);

                        if (fun == 2 || fun == 3)
                        {
                            if (state == 1)
                            {
                                mask |= flag;
                                equal |= flag;
                            }
                            else if (state == 2)
                            {
                                mask |= flag;
                            }
                            flag <<= 1;
                        }
                        else
                        {
                            if (state == 2)
                            {
                                mask |= flag;
                                equal |= flag;
                            }
                            else if (state == 1)
                            {
                                mask |= flag;
                            }
                            flag <<= 1;
                        }
                        i++;
                    }
                    _data.Params.SetValueU8Hex("EV.OP", idx, "MSK", mask);
                    _data.Params.SetValueU8Hex("EV.OP", idx, "EQU", equal);
                }
            }
            else
            {
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.ENABLE", false);
                _data.Params.SetValueU32("EV.OP", idx, "FLT", 0);
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.ACK", false);
                // The manual, timer and auto flags are only ever cleared here; this form never
                // sets them.
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.MAN", false);
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.TMR", false);
                _data.Params.SetValueBoolean("EV.OP", idx, "FLG.AUTO", false);
                _data.Params.SetValueS32("EV.OP", idx, "OUT.PAD", -1);
                _data.Params.SetValueU8Hex("EV.OP", idx, "MSK", 0);
                _data.Params.SetValueU8Hex("EV.OP", idx, "EQU", 0);
            }
        }

        /// <summary>
        /// Refreshes the shared pad buttons and labelOperator for the selected operator. Its combos
        /// and labels are enabled or disabled to match its enable state, while checkboxes are left
        /// alone so the enable toggle stays clickable.
        /// </summary>
        void changePage()
        {
            if (_selectOperatorCtrl != null)
            {
                this.labelOperator.Text = _labels[_selectOperatorIdx];

                if (_selectOperatorCtrl.IsEnabled)
                {
                    // The highlighted output comes from the operator itself, so switching tabs
                    // shows each operator's own pad.
                    _selectOutputIdx = _selectOperatorCtrl.GetOutputConnection();
                    updateInputButtons(true);
                    updateOutputButtons();
                    foreach (Control ctrl in this.tabControlOperators.TabPages[this.tabControlOperators.SelectedIndex].Controls)
                    {
                        if (ctrl is ComboBox || ctrl is Label) ctrl.Enabled = true;
                    }
                }
                else
                {
                    _selectOutputIdx = -1;
                    updateInputButtons(false);
                    updateOutputButtons();
                    foreach (Control ctrl in this.tabControlOperators.TabPages[this.tabControlOperators.SelectedIndex].Controls)
                    {
                        if (ctrl is ComboBox || ctrl is Label) ctrl.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the highlighted output again clears it to -1; any other pad becomes the
        /// selection. The operator is switched on first if needed.
        /// </summary>
        void changeOutput(int idx)
        {
            if (_selectOperatorCtrl != null)
            {
                if (_selectOutputIdx != idx)
                {
                    _selectOutputIdx = idx;
                }
                else
                {
                    _selectOutputIdx = -1;
                }
                // Ticking the enable box runs changeEnable and enableOperator, because this
                // operator is the selected one.
                if (!_selectOperatorCtrl.IsEnabled) _operatorGroups[_selectOperatorIdx].EnableControl.Checked = true;
                _selectOperatorCtrl.SelectOutputConnection(_selectOutputIdx);
                updateOutputButtons();
            }
        }

        /// <summary>
        /// Passes the pad counts to every operator and lays out the visible pad boxes in equal
        /// slots across PANEL_H. Each slot height is PANEL_H divided by count+1, rounded. For 2
        /// inputs the slot is 217/3 = 72, giving tops 78+72-17 = 133 and then 205. Hidden pads get
        /// their image reset.
        /// </summary>
        void changeConnections()
        {
            //operator
            if (_operatorGroups != null)
            {
                foreach (OperatorGroup control in _operatorGroups)
                {
                    control.OperatorControl.SetConnections(_inputs, _outputs);
                }
            }

            if (_inputCtrls != null)
            {
                int i = 0;
                // Adding half the divisor before dividing rounds to the nearest pixel; for one
                // pad, (216+1)/2 = 108.
                int H = (PANEL_H + ((_inputs + 1) / 2)) / (_inputs + 1);
                // Subtracting half a box height centres each box on its slot line instead of
                // hanging from it.
                int Y = PANEL_Y + H - (INPUT_CTRL_H + 1) / 2;
                foreach (Button input in _inputCtrls)
                {
                    if (i < _inputs)
                    {
                        input.Parent.Top = Y;
                        input.Parent.Visible = true;
                        Y += H;
                    }
                    else
                    {
                        input.Parent.Visible = false;
                        input.ImageKey = "IGNORE";
                    }
                    i++;
                }
            }
            if (_outputCtrls != null)
            {
                int i = 0;
                int H = (PANEL_H + ((_outputs + 1) / 2)) / (_outputs + 1);
                int Y = PANEL_Y + H - (OUTPUT_CTRL_H + 1) / 2;
                foreach (Button output in _outputCtrls)
                {
                    if (i < _outputs)
                    {
                        output.Parent.Top = Y;
                        output.Parent.Visible = true;
                        Y += H;
                    }
                    else
                    {
                        output.Parent.Visible = false;
                        output.ImageKey = "IGNORE";
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Cycles the clicked input of the selected operator through FALSE (state 1), TRUE (state
        /// 2) and IGNORE (state 0). Any other key, such as the initial IGNORE, goes to FALSE next.
        /// Clicks on pads beyond _inputs are ignored.
        /// </summary>
        void changeInputButton(int idx, Button button)
        {
            if (_selectOperatorCtrl != null && idx < _inputs)
            {
                if (!_selectOperatorCtrl.IsEnabled) _operatorGroups[_selectOperatorIdx].EnableControl.Checked = true;

                if (button.ImageKey == "FALSE")
                {
                    button.ImageKey = "TRUE";
                    _selectOperatorCtrl.SetInputState(idx, 2);
                }
                else if (button.ImageKey == "TRUE")
                {
                    button.ImageKey = "IGNORE";
                    _selectOperatorCtrl.SetInputState(idx, 0);
                }
                else
                {
                    button.ImageKey = "FALSE";
                    _selectOperatorCtrl.SetInputState(idx, 1);
                }
            }
        }

        /// <summary>
        /// Shows the selected operator's input states on the four buttons, or all IGNORE when
        /// enable is false. State 1 shows FALSE and state 2 shows TRUE, the same mapping
        /// changeInputButton uses.
        /// </summary>
        void updateInputButtons(bool enable)
        {
            if (_inputCtrls != null && _selectOperatorCtrl != null)
            {
                int i = 0;
                foreach (Button input in _inputCtrls)
                {
                    if (enable)
                    {
                        int state = _selectOperatorCtrl.GetInputState(i);
                        if (state == 1) input.ImageKey = "FALSE";
                        else if (state == 2) input.ImageKey = "TRUE";
                        else input.ImageKey = "IGNORE";
                    }
                    else
                    {
                        input.ImageKey = "IGNORE";
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Marks only the output at _selectOutputIdx with "OUT"; with -1 every output shows IGNORE.
        /// </summary>
        void updateOutputButtons()
        {
            if (_outputCtrls != null)
            {
                int i = 0;
                foreach (Button output in _outputCtrls)
                {
                    if (_selectOutputIdx != i)
                    {
                        output.ImageKey = "IGNORE";
                    }
                    else
                    {
                        output.ImageKey = "OUT";
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Switches the selected operator on. It picks the first filter as a default and enables
        /// the alarm and disabled state boxes only if the target has the alarm option. When the
        /// operator was off, it also restores the tab caption and enables the page's combos and
        /// labels.
        /// </summary>
        void enableOperator()
        {
            //Default
            _operatorGroups[_selectOperatorIdx].FilterControl.SelectedIndex=0;

            _operatorGroups[_selectOperatorIdx].AlarmStateControl.Enabled = _document.Target.OPTION_EC_ALM;
            _operatorGroups[_selectOperatorIdx].DisableStateControl.Enabled = _document.Target.OPTION_EC_ALM;

            if (_selectOperatorCtrl != null)
            {
                if (!_selectOperatorCtrl.IsEnabled)
                {
                    this.tabControlOperators.TabPages[_selectOperatorIdx].Text = _ops[_selectOperatorIdx];
                    foreach (Control ctrl in this.tabControlOperators.TabPages[this.tabControlOperators.SelectedIndex].Controls)
                    {
                        if (ctrl is ComboBox || ctrl is Label) ctrl.Enabled = true;
                    }
                    // Called with one argument, unlike readOperator, which also passes the stored
                    // logic function.
                    _selectOperatorCtrl.SetEnable(true);
                }
            }
        }

        /// <summary>
        /// Switches the selected operator off. It clears its filter, and its alarm and disabled
        /// states, through their checkboxes. Unchecking those boxes runs
        /// changeAlarmState/changeDisableState, which release the form-wide indices if this
        /// operator held them.
        /// </summary>
        void disableOperator()
        {
            _operatorGroups[_selectOperatorIdx].FilterControl.SelectedIndex = -1;

            _operatorGroups[_selectOperatorIdx].AlarmStateControl.Enabled = false;
            _operatorGroups[_selectOperatorIdx].AlarmStateControl.Checked = false;

            _operatorGroups[_selectOperatorIdx].DisableStateControl.Enabled = false;
            _operatorGroups[_selectOperatorIdx].DisableStateControl.Checked = false;

            if (_selectOperatorCtrl != null)
            {
                if (_selectOperatorCtrl.IsEnabled)
                {
                    _selectOutputIdx = -1;
                    this.tabControlOperators.TabPages[_selectOperatorIdx].Text = "X";
                    foreach (Control ctrl in this.tabControlOperators.TabPages[this.tabControlOperators.SelectedIndex].Controls)
                    {
                        if (ctrl is ComboBox || ctrl is Label) ctrl.Enabled = false;
                    }

                    // All pad buttons return to IGNORE because the shared buttons were showing
                    // this operator's state.
                    foreach (Button input in _inputCtrls)
                    {
                        input.ImageKey = "IGNORE";
                    }
                    foreach (Button output in _outputCtrls)
                    {
                        output.ImageKey = "IGNORE";
                    }

                    _selectOperatorCtrl.SetEnable(false);
                }
            }
        }

        /// <summary>
        /// Pad counts stay within 1 and the number of pad buttons (4 inputs, 6 outputs); each
        /// change redoes the layout and the connection counts.
        /// </summary>
        private void buttonAddInput_Click(object sender, EventArgs e)
        {
            if (_inputs < _inputCtrls.Count) 
            {
                _inputs++;
                changeConnections();
            }
        }

        private void buttonRemoveInput_Click(object sender, EventArgs e)
        {
            if (_inputs > 1) 
            {
                _inputs--;
                changeConnections();
            }
        }

        private void buttonAddOutput_Click(object sender, EventArgs e)
        {
            if (_outputs < _outputCtrls.Count) 
            {
                _outputs++;
                changeConnections();
            }
        }

        private void buttonRemoveOutput_Click(object sender, EventArgs e)
        {
            if (_outputs > 1) 
            {
                _outputs--;
                changeConnections();
            }
        }

        /// <summary>
        /// Each input handler passes its fixed pad index and the clicked button to the shared cycle
        /// logic.
        /// </summary>
        private void buttonInput1_Click(object sender, EventArgs e)
        {
            changeInputButton(0, (Button)sender);
        }

        private void buttonInput2_Click(object sender, EventArgs e)
        {
            changeInputButton(1, (Button)sender);
        }

        private void buttonInput3_Click(object sender, EventArgs e)
        {
            changeInputButton(2, (Button)sender);
        }

        private void buttonInput4_Click(object sender, EventArgs e)
        {
            changeInputButton(3, (Button)sender);
        }

        /// <summary>
        /// Each output handler passes its fixed pad index to changeOutput.
        /// </summary>
        private void buttonOutput1_Click(object sender, EventArgs e)
        {
            changeOutput(0);
        }

        private void buttonOutput2_Click(object sender, EventArgs e)
        {
            changeOutput(1);
        }

        private void buttonOutput3_Click(object sender, EventArgs e)
        {
            changeOutput(2);
        }

        private void buttonOutput4_Click(object sender, EventArgs e)
        {
            changeOutput(3);
        }

        private void buttonOutput5_Click(object sender, EventArgs e)
        {
            changeOutput(4);
        }

        private void buttonOutput6_Click(object sender, EventArgs e)
        {
            changeOutput(5);
        }

        /// <summary>
        /// Only indices that have an operator group become the selection, and changePage then
        /// redraws the pads for it.
        /// </summary>
        private void tabControlOperators_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tab = (TabControl)sender;
            if (_operatorGroups != null && tab.SelectedIndex > -1 && tab.SelectedIndex < _operatorGroups.Count)
            {
                _selectOperatorIdx = tab.SelectedIndex;
                _selectOperatorCtrl = _operatorGroups[_selectOperatorIdx].OperatorControl;
                changePage();
            }
        }

        /// <summary>
        /// Acts only for the selected operator's checkbox, which is why changes made while loading,
        /// with no selection yet, are ignored. The image key follows the checked state.
        /// </summary>
        void changeEnable(int idx, CheckBox ctrl)
        {
            if (_selectOperatorIdx == idx)
            {
                if (ctrl.Checked)
                {
                    ctrl.ImageKey = "ENABLE";
                    enableOperator();
                }
                else
                {
                    ctrl.ImageKey = "DISABLE";
                    disableOperator();
                }
            }
        }

        private void checkBoxEnable1_CheckedChanged(object sender, EventArgs e)
        {
            changeEnable(0, (CheckBox)sender);
        }

        private void checkBoxEnable2_CheckedChanged(object sender, EventArgs e)
        {
            changeEnable(1, (CheckBox)sender);
        }

        private void checkBoxEnable3_CheckedChanged(object sender, EventArgs e)
        {
            changeEnable(2, (CheckBox)sender);
        }

        private void checkBoxEnable4_CheckedChanged(object sender, EventArgs e)
        {
            changeEnable(3, (CheckBox)sender);
        }

        private void checkBoxEnable5_CheckedChanged(object sender, EventArgs e)
        {
            changeEnable(4, (CheckBox)sender);
        }

        private void checkBoxEnable6_CheckedChanged(object sender, EventArgs e)
        {
            changeEnable(5, (CheckBox)sender);
        }

        /// <summary>
        /// Toggles operator idx as the start state, but only when it is the selected page. Every
        /// label is then rewritten, so at most one shows the start-state text and the others show
        /// the transition text.
        /// </summary>
        void changeStartState(int idx)
        {
            if (_selectOperatorIdx == idx)
            {
                if (_startOperatorIdx == idx) _startOperatorIdx = -1;
                else _startOperatorIdx = idx;

                if (_startOperatorIdx == 0) labelFilterType1.Text = Resources.EventControlStartState;
                else labelFilterType1.Text=Resources.EventControlStateTansition;

                if (_startOperatorIdx == 1) labelFilterType2.Text = Resources.EventControlStartState;
                else labelFilterType2.Text = Resources.EventControlStateTansition;

                if (_startOperatorIdx == 2) labelFilterType3.Text = Resources.EventControlStartState;
                else labelFilterType3.Text = Resources.EventControlStateTansition;

                if (_startOperatorIdx == 3) labelFilterType4.Text = Resources.EventControlStartState;
                else labelFilterType4.Text = Resources.EventControlStateTansition;

                if (_startOperatorIdx == 4) labelFilterType5.Text = Resources.EventControlStartState;
                else labelFilterType5.Text = Resources.EventControlStateTansition;

                if (_startOperatorIdx == 5) labelFilterType6.Text = Resources.EventControlStartState;
                else labelFilterType6.Text = Resources.EventControlStateTansition;
            }
        }

        private void labelFilterType1_DoubleClick(object sender, EventArgs e)
        {
            changeStartState(0);
        }

        private void labelFilterType2_DoubleClick(object sender, EventArgs e)
        {
            changeStartState(1);
        }

        private void labelFilterType3_DoubleClick(object sender, EventArgs e)
        {
            changeStartState(2);
        }

        private void labelFilterType4_DoubleClick(object sender, EventArgs e)
        {
            changeStartState(3);
        }

        private void labelFilterType5_DoubleClick(object sender, EventArgs e)
        {
            changeStartState(4);
        }

        private void labelFilterType6_DoubleClick(object sender, EventArgs e)
        {
            changeStartState(5);
        }

        /// <summary>
        /// Keeps at most one operator as the disabled state. The new index is stored before the old
        /// checkbox is unchecked, so the nested call for the old index sees a different index and
        /// does not reset it to -1.
        /// </summary>
        void changeDisableState(int idx, bool state)
        {
            if (state)
            {
                if (_selectDisableOperatorIdx == -1)
                {
                    _selectDisableOperatorIdx = idx;
                }
                else if (_selectDisableOperatorIdx != idx)
                {
                    int old = _selectDisableOperatorIdx;
                    _selectDisableOperatorIdx = idx;
                    _operatorGroups[old].DisableStateControl.Checked = false;
                }
            }
            else
            {
                if (_selectDisableOperatorIdx == idx) _selectDisableOperatorIdx = -1;
            }
        }

        private void checkBoxDisableState1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeDisableState(0, cb.Checked);
        }

        private void checkBoxDisableState2_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeDisableState(1, cb.Checked);
        }

        private void checkBoxDisableState3_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeDisableState(2, cb.Checked);
        }

        private void checkBoxDisableState4_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeDisableState(3, cb.Checked);
        }

        private void checkBoxDisableState5_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeDisableState(4, cb.Checked);
        }

        private void checkBoxDisableState6_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeDisableState(5, cb.Checked);
        }

        /// <summary>
        /// Same single-selection rule as changeDisableState, applied to the alarm state checkboxes.
        /// </summary>
        void changeAlarmState(int idx, bool state)
        {
            if (state)
            {
                if (_selectAlarmOperatorIdx == -1)
                {
                    _selectAlarmOperatorIdx = idx;
                }
                else if (_selectAlarmOperatorIdx != idx)
                {
                    int old = _selectAlarmOperatorIdx;
                    _selectAlarmOperatorIdx = idx;
                    _operatorGroups[old].AlarmStateControl.Checked = false;
                }
            }
            else
            {
                if (_selectAlarmOperatorIdx == idx) _selectAlarmOperatorIdx = -1;
            }
        }

        private void checkBoxAlarmState1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeAlarmState(0, cb.Checked);
        }

        private void checkBoxAlarmState2_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeAlarmState(1, cb.Checked);
        }

        private void checkBoxAlarmState3_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeAlarmState(2, cb.Checked);
        }

        private void checkBoxAlarmState4_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeAlarmState(3, cb.Checked);
        }

        private void checkBoxAlarmState5_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeAlarmState(4, cb.Checked);
        }

        private void checkBoxAlarmState6_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            changeAlarmState(5, cb.Checked);
        }

        /// <summary>
        /// Next and previous only change the tab selection;
        /// tabControlOperators_SelectedIndexChanged does the rest. Both stop at the first and last
        /// page.
        /// </summary>
        private void buttonNextPage_Click(object sender, EventArgs e)
        {
            int idx = _selectOperatorIdx + 1;
            if (idx < this.tabControlOperators.TabPages.Count)
            {
                this.tabControlOperators.SelectedIndex = idx;
            }
        }

        private void buttonPrevPage_Click(object sender, EventArgs e)
        {
            int idx = _selectOperatorIdx -1;
            if (idx>=0)
            {
                this.tabControlOperators.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// Nothing is saved unless every enabled operator is assigned. SaveContext is called before
        /// writeData so the previous configuration is captured first.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (validateForm())
            {
                if (_data != null && _document != null)
                {
                    WorkspaceManager.Windows.SaveContext(String.Format(Resources.FormatCaptionEditConfiguration, _data.Label));
                    writeData();

                    // The form is detached from the document before closing, so FormClosed finds
                    // _document null and skips its own unsubscribe.
                    _document.AdminSettings.ProfilesUpdateEvent -= new UserProfileUpdateEventHandler(profiles_UpdateEvent);
                    _data = null;
                    _logdata = null;
                    _document = null;
                }
                this.Close();
            }
        }

        /// <summary>
        /// Closes without writing; the block keeps its parameters as they were when the form
        /// opened.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _document.AdminSettings.ProfilesUpdateEvent -= new UserProfileUpdateEventHandler(profiles_UpdateEvent);
            _data = null;
            _logdata = null;
            _document = null;
            this.Close();
        }

        /// <summary>
        /// The double-click is wired to the tab control and to every connection control. It rotates
        /// the selected operator's logic function, but only when the target has the NOT option.
        /// </summary>
        private void operatorConnectionControl_DoubleClick(object sender, EventArgs e)
        {
            if (_document.Target.OPTION_EC_NOT && _selectOperatorCtrl != null)
            {
                _selectOperatorCtrl.RotateLogicFunction();
            }
        }

        /// <summary>
        /// Index 0 means no notification. It disables and clears the acknowledge box and the
        /// profile. Any other choice enables them and picks the last profile when none is selected.
        /// </summary>
        private void comboBoxNotification_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.SelectedIndex > 0)
            {
                this.checkBoxAck.Enabled = true;
                this.comboBoxNotificationProfile.Enabled = true;

                if (this.comboBoxNotificationProfile.SelectedIndex == -1)
                {
                    this.comboBoxNotificationProfile.SelectedIndex = this.comboBoxNotificationProfile.Items.Count - 1;
                }
            }
            else
            {
                checkBoxAck.Checked = false;
                this.checkBoxAck.Enabled = false;
                this.comboBoxNotificationProfile.SelectedItem = null;
                this.comboBoxNotificationProfile.Enabled = false;
            }
        }

        /// <summary>
        /// Cleans the label text with SafeXMLString. If the document's IsNotAssignedDataLabel check
        /// returns false for the cleaned text, the block's current label is put back.
        /// </summary>
        private void textBoxLabel_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string text = DataHelper.SafeXMLString(tb.Text);
            if (!_document.IsNotAssignedDataLabel(text))
            {
                tb.Text = _data.Label;
            }
            else
            {
                tb.Text = text;
            }
        }

        /// <summary>
        /// Empty info lines are left as they are; other text is replaced by its SafeXMLString form.
        /// </summary>
        private void textBoxLabelLine_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb.Text != null && tb.Text != String.Empty)
            {
                tb.Text = DataHelper.SafeXMLString(tb.Text);
            }
        }

        private void comboBoxRunGroup_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxNotificationProfile_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unchecking clears the chosen message, so writeData removes EV.CTRL.ENABLE.MSGID.
        /// </summary>
        private void checkBoxSendEnableMessage_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                comboBoxEnableMessage.Enabled = true;
                buttonEditEnableMessage.Enabled = true;
            }
            else
            {
                comboBoxEnableMessage.SelectedIndex = -1;
                comboBoxEnableMessage.Enabled = false;
                buttonEditEnableMessage.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the message editor for the chosen message, then repopulates the combo and restores
        /// the same index so edited text shows.
        /// </summary>
        private void buttonEditEnableMessage_Click(object sender, EventArgs e)
        {
            if (checkBoxSendEnableMessage.Checked && comboBoxEnableMessage.SelectedIndex != -1 && comboBoxEnableMessage.SelectedItem != null
                && comboBoxEnableMessage.SelectedItem is NotifyMessage)
            {
                NotifyMessage message = (NotifyMessage)comboBoxEnableMessage.SelectedItem;

                EventMessageDataForm form = new EventMessageDataForm(_document, message);
                WorkspaceManager.Windows.ShowDialogSubEditForm(form, false);
                message.UpdateOutlinerTreeNode();

                int idx = comboBoxEnableMessage.SelectedIndex;
                _document.ApplicationSettings.PopulateNotifyMessagesCombo(this.comboBoxEnableMessage);
                comboBoxEnableMessage.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// Same behaviour as the enable message checkbox, for the disable message.
        /// </summary>
        private void checkBoxSendDisableMessage_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                comboBoxDisableMessage.Enabled = true;
                buttonEditDisableMessage.Enabled = true;
            }
            else
            {
                comboBoxDisableMessage.SelectedIndex = -1;
                comboBoxDisableMessage.Enabled = false;
                buttonEditDisableMessage.Enabled = false;
            }
        }

        /// <summary>
        /// Same flow as buttonEditEnableMessage_Click, for the disable message.
        /// </summary>
        private void buttonEditDisableMessage_Click(object sender, EventArgs e)
        {
            if (checkBoxSendDisableMessage.Checked && comboBoxDisableMessage.SelectedIndex != -1 && comboBoxDisableMessage.SelectedItem != null
                && comboBoxDisableMessage.SelectedItem is NotifyMessage)
            {
                NotifyMessage message = (NotifyMessage)comboBoxDisableMessage.SelectedItem;

                EventMessageDataForm form = new EventMessageDataForm(_document, message);
                WorkspaceManager.Windows.ShowDialogSubEditForm(form, false);
                message.UpdateOutlinerTreeNode();

                int idx = comboBoxDisableMessage.SelectedIndex;
                _document.ApplicationSettings.PopulateNotifyMessagesCombo(this.comboBoxDisableMessage);
                comboBoxDisableMessage.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// Switches the block to another form option and closes without writeData, so edits made in
        /// this dialog are not saved.
        /// </summary>
        private void simpleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _data.ChangeFormOption(1);
            this.Close();
        }

        private void alarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _data.ChangeFormOption(2);
            this.Close();
        }

        /// <summary>
        /// Right-clicking the form background opens the menu for switching to the simple or alarm
        /// form.
        /// </summary>
        private void EventDataForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) contextMenuOption.Show(Cursor.Position);
        }

        /// <summary>
        /// Covers closing by any path; after Apply or Cancel _document is already null and only the
        /// remaining references are cleared.
        /// </summary>
        private void EventDataForm_FormClosed(object sender, FormClosedEventArgs e)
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

        /// <summary>
        /// In assert mode the help id derived from the form name is printed to the console; the
        /// help shown is always topic "1300".
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.DEF_ASSERT_MODE)
            {
                Console.WriteLine("IDH_" + this.Name.ToUpper());
            }
            WorkspaceManager.ShowHelp(this, "1300");
        }
    }
}
