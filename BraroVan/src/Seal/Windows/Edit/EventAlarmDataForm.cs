/*
 * Edits one alarm event control block through a fixed dialog. The constructor fills the combo
 * boxes from the document's target and admin settings, then readData copies the block's parameters
 * into the controls. Apply runs writeData, which writes the controls back into the parameters and
 * rebuilds the whole operator table through writeInputs, writeLogic_AND or writeLogic_OR, and
 * writeOperator. Cancel, Apply and FormClosed each detach the profile update handler and drop the
 * shared references, so no method may touch _document or _data after the form has closed.
 */
using System;
using System.Windows.Forms;
using Seal.Elements;
using Seal.Document;
using Seal.Document.Data;
using Seal.Document.Admin;
using Seal.Workspace;
using Seal.Properties;

namespace Seal.Windows.Edit
{
   public partial class EventAlarmDataForm : Form
   {
      ProjectDocument _document;
      BlockEventControlData _data;
      ShelfLogData _logdata;
      /// <summary>
      /// The profile the block referenced when the form opened; writeData compares the chosen
      /// profile against it to decide whether to replace the reference.
      /// </summary>
      UserProfile _profile;


      public EventAlarmDataForm(ProjectDocument doc, BlockEventControlData data)
      {
         InitializeComponent();
         _document = doc;
         _data = data;

         // This can be null, so readData and writeData check it before reading its version or
         // flags.
         _logdata = (ShelfLogData)_document.Toolbar.GetItemData("LOG");

         // The combo boxes must be filled before readData runs, because readData selects items
         // that are already in them.
         _document.Target.PopulateAlarmEventFilterComboBox(comboBoxFilter);

         // Index 0 is AND and index 1 is OR; writeData stores the index as FUN and treats only 1
         // as OR.
         comboBoxInputLogic.Items.Add("AND");
         comboBoxInputLogic.Items.Add("OR");

         _document.Target.PopulateEventNotificationComboBox(comboBoxNotification, _document.GetEventNotificationMask());

         // This subscription stays active until Apply, Cancel or FormClosed removes it.
         _document.AdminSettings.ProfilesUpdateEvent += profiles_UpdateEvent;
         _document.AdminSettings.PopulateProfilesComboBox(comboBoxNotificationProfile);

         readData();
      }

      /// <summary>
      /// Refills the profile list when profiles change, then puts back the item that was selected
      /// before the list was cleared.
      /// </summary>
      void profiles_UpdateEvent(object sender, EventArgs e)
      {
         object selected = comboBoxNotificationProfile.SelectedItem;
         comboBoxNotificationProfile.Items.Clear();
         _document.AdminSettings.PopulateProfilesComboBox(comboBoxNotificationProfile);
         comboBoxNotificationProfile.SelectedItem = selected;
      }

      /// <summary>
      /// Copies the block's parameters into the controls; a missing INFO1 or INFO2 leaves its text
      /// box empty.
      /// </summary>
      void readData()
      {
         textBoxLabel.Text = _data.Label;
         Text = _data.ShortDescription;

         if (_data.Params.ContainsValue("INFO1"))
         {
            textBoxLabelLine1.Text = _data.Params.GetValue("INFO1");
         }
         else
         {
            textBoxLabelLine1.Text = null;
         }
         if (_data.Params.ContainsValue("INFO2"))
         {
            textBoxLabelLine2.Text = _data.Params.GetValue("INFO2");
         }
         else
         {
            textBoxLabelLine2.Text = null;
         }

         // The value must lie between 1 and 4, the range the designer sets, or NumericUpDown
         // throws; a change here runs updateInputs before FUN is selected on the next line.
         numericUpDownInputs.Value = _data.Params.GetValueS32("IN.PADS");
         comboBoxInputLogic.SelectedIndex = _data.Params.GetValueS32("FUN");

         // Values above the 65535 maximum make NumericUpDown throw.
         numericUpDownHoldoffTime.Value = (decimal)_data.Params.GetValueU32("EV.CTRL.TIME");
         uint filter = _data.Params.GetValueU32("FLT");
         // Setting the filter runs comboBoxFilter_SelectedIndexChanged, which enables the holdoff
         // time only when bit value 2 is set; a filter with no matching item falls back to the
         // first entry.
         comboBoxFilter.SelectedItem = _document.Target.GetEventFilterComboItem(filter);
         if (comboBoxFilter.SelectedIndex==-1)
         {
            comboBoxFilter.SelectedIndex = 0;
         }

         // Notification: SMS, Email
         uint notification = 0;
         
         // New settings
         if (_data.Params.ContainsValue("EV.CTRL.NTFY")) { notification = _data.Params.GetValueU32("EV.CTRL.NTFY");}
         else //backward compatibility ...
         {
            // Older blocks kept one flag per channel; these are merged into one mask, e.g. SMS
            // plus Email gives 1 | 2 = 3.
            if (_data.Params.GetValueBoolean("EV.CTRL.FLG.SMS")) notification |= 1u;
            if (_data.Params.GetValueBoolean("EV.CTRL.FLG.EMAIL")) notification |= 2u;
            if (_data.Params.GetValueBoolean("EV.CTRL.FLG.AUDIO")) notification |= 4u;
            if (_data.Params.GetValueBoolean("EV.CTRL.FLG.HTTP")) notification |= 16u;
            if (_data.Params.GetValueBoolean("EV.CTRL.FLG.PUBLISH")) notification |= 32u;
         }
         // This selection runs comboBoxNotification_SelectedIndexChanged, which may default to the
         // last profile; the referenced profile chosen below then overrides that default.
         comboBoxNotification.SelectedItem = _document.Target.GetEventNotificationComboItem(notification);
         
         if (_data.References.ContainsRefId("XREF_PROFILE"))
         {
            // _profile is only set when the reference resolves to a profile.
            ReferenceUserProfileData xref = (ReferenceUserProfileData)_data.References.GetRefIdDataSource("XREF_PROFILE");
            if (xref != null && xref.Profile != null)
            {
               _profile = xref.Profile;
               comboBoxNotificationProfile.SelectedItem = _profile;
            }
         }

         // Event Log
         if (_document.Target.OPTION_EC_EVQUEUE)
         {
            // Event log
            if (_logdata!=null 
               && _logdata.Rtu.Version > 1 
               && _logdata.Params.GetValueBoolean("LOG.FLG.ENABLE")
               && _logdata.Params.GetValueBoolean("LOG.FLG.EVENT.ENABLE"))
            {
               // Both check boxes sit at the same spot, so exactly one is shown. When the log
               // block's event log is on, the info-log box takes either the INFO or the SD flag.
               checkBoxLogEvent.Visible = true;
               checkBoxSysLog.Visible = false;
               //default = log in event
               checkBoxLogEvent.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.INFO") || _data.Params.GetValueBoolean("EV.CTRL.FLG.SD");
            }
            else
            {
               // If the event log is unavailable, the same INFO-or-SD state goes to the SD-card
               // box, and writeData saves it under INFO.
               checkBoxLogEvent.Visible = false;
               checkBoxSysLog.Visible = true;
               //log in event is not available so we log in sd-ard
               checkBoxSysLog.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.INFO") || _data.Params.GetValueBoolean("EV.CTRL.FLG.SD");
            }
         }
         else
         {
            // Without the event queue option, only the SD flag is read and written.
            checkBoxLogEvent.Visible = false;
            checkBoxSysLog.Visible = true;
            checkBoxSysLog.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.SD");
         }

         // Wait for notification status
         checkBoxAck.Checked = _data.Params.GetValueBoolean("EV.CTRL.FLG.ACK");
      }

      /// <summary>
      /// Writes every control back into the block's parameters, then regenerates the input flags
      /// and the operator table from the input count, logic, ack flag and filter.
      /// </summary>
      void writeData()
      {
         int inputs = (int)numericUpDownInputs.Value;
         int logic = comboBoxInputLogic.SelectedIndex;
         // No selection is treated as AND.
         if (logic < 0) logic = 0;

         _data.Params.SetValueBoolean("EV.CTRL.EASY", true);
         // RunGroup is cleared only on Apply, so a cancelled dialog leaves it as it was.
         _data.RunGroup = null;

         //viewer
         _data.SetViewerControl(2, inputs, 2, textBoxLabel.Text, textBoxLabelLine1.Text, textBoxLabelLine2.Text);

         //Control
         _data.Params.SetValueBoolean("EV.CTRL.FLG.ENABLE", true);
         _data.Params.SetValueS32("IN.PADS", inputs);
         _data.Params.SetValueS32("OUT.PADS", 2);
         _data.Params.SetValue("INFO1", textBoxLabelLine1.Text);
         _data.Params.SetValue("INFO2", textBoxLabelLine2.Text);
         _data.Params.SetValueS32("FUN", logic);

         uint filter = 0;
         // With no filter selected, 0 is stored.
         if (comboBoxFilter.SelectedItem != null) filter = ((ComboU32Item)comboBoxFilter.SelectedItem).Value;
         _data.Params.SetValueU32("FLT", filter);
         // The decimal value lies between 0 and 65535, so the cast to uint cannot overflow.
         _data.Params.SetValueU32("EV.CTRL.TIME", (uint)numericUpDownHoldoffTime.Value);

         //notification
         if (comboBoxNotification.SelectedItem != null)
         {
            ComboU32Item item = (ComboU32Item)comboBoxNotification.SelectedItem;
            _data.Params.SetValueU32("EV.CTRL.NTFY", item.Value);
         }
         else
         {
            // With no notification selected, 0 is stored, so the legacy per-channel flags are no
            // longer consulted on the next read.
            _data.Params.SetValueU32("EV.CTRL.NTFY", 0);
         }

         //profile
         if (comboBoxNotificationProfile.SelectedItem != null)
         {
            UserProfile profile = (UserProfile)comboBoxNotificationProfile.SelectedItem;
            // Choosing the same profile as before keeps the existing reference untouched; a
            // different one replaces it.
            if (profile != null && profile != _profile)
            {
               _data.References.RemoveRefId("XREF_PROFILE");
               ElementDataReference xref = new ElementDataReference(_document, "XREF_PROFILE", profile.Data, _data);
               _document.AddReference(xref);
            }
         }
         else if (_profile!=null)
         {
            // An empty profile selection drops a reference that existed when the form opened.
            _data.References.RemoveRefId("XREF_PROFILE");
         }

         //ack
         bool ack = checkBoxAck.Checked;
         _data.Params.SetValueBoolean("EV.CTRL.FLG.ACK", ack);

         // Event log
         if (_document.Target.OPTION_EC_EVQUEUE)
         {
            // With the event queue, SD is always cleared and the log choice from whichever box is
            // visible goes to INFO.
            _data.Params.SetValueBoolean("EV.CTRL.FLG.SD", false);
            if (_logdata != null
               && _logdata.Rtu.Version > 1
               && _logdata.Params.GetValueBoolean("LOG.FLG.ENABLE")
               && _logdata.Params.GetValueBoolean("LOG.FLG.EVENT.ENABLE"))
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

         //Logic
         writeInputs(inputs);
         // writeInputs runs first so the enable flags match the input count the logic methods use.
         if (logic == 1) writeLogic_OR(inputs, ack, filter);
         else writeLogic_AND(inputs, ack, filter);
      }

      /// <summary>
      /// Enables input flags 0 through inputs-1 and disables the rest; e.g. 3 inputs set flags 0, 1
      /// and 2 and clear flag 3.
      /// </summary>
      void writeInputs(int inputs)
      {
         //Input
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
      /// fullMask has one bit per input, e.g. 3 inputs give (1 &lt;&lt; 3) - 1 = 7. ALM.STATE and
      /// DIS.STATE record the index of the first operator in each group, and every slot up to
      /// EVENT_OP_LENGTH is written.
      /// </summary>
      void writeLogic_AND(int inputs, bool ack, uint flt)
      {
         int op = 0;
         uint fullMask = ((uint)1 << inputs) - 1;

         if (_document.Target.OPTION_EC_NOT)
         {
            //alert: not in input state
            _data.Params.SetValueS32("EV.CTRL.ALM.STATE", op);
            // With the NOT option, operator 0 raises the alarm on output pad 1 when all inputs
            // match (mask and EQU both full) and operator 1 clears it.
            writeOperator(op++, true, ack, 0, flt, fullMask, fullMask, 1);

            //disable
            _data.Params.SetValueS32("EV.CTRL.DIS.STATE", op);
            writeOperator(op++, true, ack, 1, 0, fullMask, fullMask, 0);

            for (; op <  _document.Target.EVENT_OP_LENGTH; op++) writeOperator(op, false, false, 0, 0, 0, 0, 0);
         }
         else
         {
            //disable: all useful input state
            uint mask = 1;
            // Without NOT, each input gets a clearing operator that matches only its own bit; for
            // 3 inputs, operators 0, 1 and 2 use EQU 1, 2 and 4.
            _data.Params.SetValueS32("EV.CTRL.DIS.STATE", op);
            for (; op < inputs; op++)
            {
               writeOperator(op, true, ack, 0, 0, fullMask, mask, 0);
               mask <<= 1;
            }

            //alert: in input state
            _data.Params.SetValueS32("EV.CTRL.ALM.STATE", op);
            // The alarm follows at index inputs, e.g. operator 3 for 3 inputs, with EQU equal to
            // the full mask.
            writeOperator(op++, true, ack, 0, flt, fullMask, fullMask, 1);

            for (; op <  _document.Target.EVENT_OP_LENGTH; op++) writeOperator(op, false, false, 0, 0, 0, 0, 0);
         }
      }

      /// <summary>
      /// Mirrors writeLogic_AND for OR. With NOT, two operators use FUN 2 and 3 with EQU 0;
      /// otherwise each input gets its own alarm operator on pad 1, followed by one clearing
      /// operator.
      /// </summary>
      void writeLogic_OR(int inputs, bool ack, uint flt)
      {
         int op = 0;
         uint fullMask = ((uint)1 << inputs) - 1;

         if (_document.Target.OPTION_EC_NOT)
         {
            //alert: not true
            _data.Params.SetValueS32("EV.CTRL.ALM.STATE", op);
            writeOperator(op++, true, ack, 2, flt, fullMask, 0, 1);

            //disable
            _data.Params.SetValueS32("EV.CTRL.DIS.STATE", op);
            writeOperator(op++, true, ack, 3, 0, fullMask, 0, 0);

            for (; op <  _document.Target.EVENT_OP_LENGTH; op++) writeOperator(op, false, false, 0, 0, 0, 0, 0);
         }
         else
         {
            //alert: any inputs
            _data.Params.SetValueS32("EV.CTRL.ALM.STATE", op);
            // For 2 inputs, operators 0 and 1 raise the alarm with EQU 1 and 2, operator 2 clears
            // it with EQU 0, ALM.STATE is 0 and DIS.STATE is 2.
            uint mask = 1;
            for (; op < inputs; op++)
            {
               writeOperator(op, true, ack, 0, flt, fullMask, mask, 1);
               mask <<= 1;
            }

            //disable: none
            _data.Params.SetValueS32("EV.CTRL.DIS.STATE", op);
            writeOperator(op++, true, ack, 0, 0, fullMask, 0, 0);

            for (; op <  _document.Target.EVENT_OP_LENGTH; op++) writeOperator(op, false, false, 0, 0, 0, 0, 0);
         }
      }

      /// <summary>
      /// A negative index writes nothing. Disabled slots get every field reset, including the MAN,
      /// TMR and AUTO flags, and OUT.PAD -1. MSK and EQU go out as 8-bit hex, and 4 inputs give at
      /// most 15.
      /// </summary>
      void writeOperator(int idx, bool enable, bool ack, uint fun, uint flt, uint msk, uint equ, int outpad)
      {
         if (idx >= 0)
         {
            _data.Params.SetValueBoolean("EV.OP", idx, "FLG.ENABLE", enable);
            if (enable)
            {
               _data.Params.SetValueU32("EV.OP", idx, "FLT", flt);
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
      }

      /// <summary>
      /// With a single input, the logic is forced to AND (index 0) and locked.
      /// </summary>
      void updateInputs()
      {
         if (numericUpDownInputs.Value > 1)
         {
            comboBoxInputLogic.Enabled = true;
         }
         else
         {
            comboBoxInputLogic.SelectedIndex=0;
            comboBoxInputLogic.Enabled = false;
         }
      }

      private void buttonApply_Click(object sender, EventArgs e)
      {
         if (_data != null && _document != null)
         {
            // This is called before writeData, with a caption that names the block label.
            WorkspaceManager.Windows.SaveContext(String.Format(Resources.FormatCaptionEditConfiguration, _data.Label));
            writeData();
            _document.AdminSettings.ProfilesUpdateEvent -= profiles_UpdateEvent;
            // Clearing _document here makes FormClosed skip its own unsubscribe.
            _data = null;
            _logdata = null;
            _document = null;
         }
         Close();
      }

      private void buttonCancel_Click(object sender, EventArgs e)
      {
         // Nothing is written back, so the block keeps the parameters it had when the form opened.
         _document.AdminSettings.ProfilesUpdateEvent -= profiles_UpdateEvent;
         _data = null;
         _logdata = null;
         _document = null;
         
         Close();
      }

      private void numericUpDownInputs_ValueChanged(object sender, EventArgs e)
      {
         updateInputs();
      }

      private void comboBoxNotification_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Any notification other than index 0 enables the ack box and the profile list and picks
         // the last profile when none is selected. Index 0 clears both, so writeData then removes
         // an existing profile reference.
         if (((ComboBox)sender).SelectedIndex > 0) //send sms or email or both ... => enable the profile
         {
            checkBoxAck.Enabled = true;
            comboBoxNotificationProfile.Enabled = true;
            if (comboBoxNotificationProfile.SelectedIndex == -1)
            {
               comboBoxNotificationProfile.SelectedIndex = comboBoxNotificationProfile.Items.Count - 1;//last profile by default
            }
         }
         else
         {
            checkBoxAck.Checked = false;
            checkBoxAck.Enabled = false;
            comboBoxNotificationProfile.SelectedItem = null;
            comboBoxNotificationProfile.Enabled = false;
         }
      }

      private void textBoxLabel_Leave(object sender, EventArgs e)
      {
         TextBox b = (TextBox)sender;
         // The label is sanitized first; if the document rejects it, the block's current label
         // comes back.
         string label = DataHelper.SafeXMLString(b.Text);
         if (!_document.IsNotAssignedDataLabel(label))
         {
            b.Text = _data.Label; //back to old label do not modify
         }
         else  
         {
            b.Text = label;
         }
      }

      private void textBoxLabelLine_Leave(object sender, EventArgs e)
      {
         TextBox b = (TextBox)sender;
         // Empty text is left as it is.
         if (b.Text != null && b.Text != String.Empty)
         {
            b.Text = DataHelper.SafeXMLString(b.Text);
         }
      }

      private void simpleToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // This is called while _data is still set, since FormClosed clears it; the form closes
         // without writing the controls, and option 0 does the same below.
         _data.ChangeFormOption(1);
         Close();
      }

      private void advancedToolStripMenuItem_Click(object sender, EventArgs e)
      {
         _data.ChangeFormOption(0);
         Close();
      }

      private void AlarmEventDataForm_MouseDown(object sender, MouseEventArgs e)
      {
         // This fires only for right clicks on the form's own surface, not on its child controls.
         if (e.Button == MouseButtons.Right)
         {
            contextMenuOption.Show(Cursor.Position);
         }
      }

      /// <summary>
      /// This runs on every close path, including the title-bar button, so the handler is detached
      /// even when neither Apply nor Cancel was pressed.
      /// </summary>
      private void AlarmEventDataForm_FormClosed(object sender, FormClosedEventArgs e)
      {
         if (_document != null)
         {
            _document.AdminSettings.ProfilesUpdateEvent -= profiles_UpdateEvent;
            _document = null;
         }
         _data = null;
         _logdata = null;
         _profile = null;
      }

      private void buttonShowHelp_Click(object sender, EventArgs e)
      {
         // In assert mode, the help identifier built from the form name is printed to the console.
         if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
         WorkspaceManager.ShowHelp(this, "1307");
      }

      private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (comboBoxFilter.SelectedItem != null)
         {
            uint filter = ((ComboU32Item)comboBoxFilter.SelectedItem).Value;
            // The holdoff time applies only to filters with bit value 2 set; with no selection,
            // its enabled state is left as it is.
            if ((filter & 2u) != 0)
            {
               numericUpDownHoldoffTime.Enabled = true;
            }
            else
            {
               numericUpDownHoldoffTime.Enabled = false;
            }
         }
      }
   }
}
