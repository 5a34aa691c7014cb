/*
 * Lists the document's Modbus entries in a grid and edits the selected entry through the controls
 * below it: condition type, rearm, syslog flag, actions and notifications. Selecting a row copies
 * that entry's stored view state into the editors, with change events unhooked while it loads. A
 * later change event from actions, notifications or rearm runs Save, which writes every editor
 * value back into the selected entry and refreshes its Condition cell. Entries are read and
 * written as ALARM elements under a MODBUS node. In the Chains builder step, each entry becomes an
 * AlarmChain added to the document.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace BraroVan.Easy.Tabs
{
    public partial class modbus : TModule, IModule
    {
        public modbus()
        {
            InitializeComponent();
            
            // Lays out the editors from the designer width: with width 863 and rearm 222 wide,
            // notifications get 838, rearm.Left is 616 and actions get 611, so rearm sits to the
            // right of actions.
            notifications.Width = this.Width - 25;
            rearm.Left = this.Width - 25 - rearm.Width;
            actions.Width = this.Width - 30 - rearm.Width;
            
        }

        public void onFocus()
        {
            LoadModbusRows();
        }

        public bool searchText(string searchedText)
        {
            return findText(searchedText, this.Controls);
        }

        public int MemoryUsed()
        {
            // Begin memory calc:
            int AlarmBitCount = 0;
            // Each entry adds 1 only when Enabled, so three entries with two enabled give 2.
            foreach (Project.Data.RTUModbus al in Document.Modbus.Values)
            {
                AlarmBitCount += al.Enabled ? 1 : 0;
            }

            // End memory calc
            return AlarmBitCount;
        }

        public void LoadFromXML(XmlNode Element)
        {
            // Element must contain a MODBUS child, because UIElement is used without a null check.
            XmlNode UIElement = Element.SelectSingleNode("MODBUS");

            // alarms
            foreach (XmlNode TagAlarm in UIElement.SelectNodes("ALARM"))
            {
                // The TAG attribute is the key of the entry that reads its own settings from this
                // ALARM element.
                Document.Modbus[XMLHelper.LoadAttribute(TagAlarm, "TAG")].LoadFromXml(TagAlarm);
            }
            
            // populates
            UpdateContent();
        }

        public void SaveShelf()
        {
        }
        
        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            XmlElement UI = xDoc.CreateElement("MODBUS");
            // alarms element
            foreach (string TagId in Document.Modbus.Keys)
            {
                // Each entry produces its own element, which LoadFromXML later reads back by its
                // TAG attribute.
                UI.AppendChild(Document.Modbus[TagId].SaveToXml(xDoc));
            }
            return UI;
        }
        
        public void Init()
        {
            // Setting the index raises comboDataType_SelectedIndexChanged, which does nothing
            // while no row is selected.
            comboDataType.SelectedIndex = 0;
            actions.setEnv(Document, false, "", "");
            notifications.setEnv(Document, "", "", false);

            // Replaces the designer's AutoOnly value of false.
            rearm.AutoOnly = true;
            EnableComponentsEvents(true);
        }
        
        private void OnChangeAction(object sender, EventArgs e)
        {
            Save();
        }

        public void UpdateContent()
        {
            // An empty grid disables every editor and button, so the handlers that call
            // CurrentTag() only run while rows exist.
            buttonTag.Enabled = ModbusGrid.Rows.Count > 0;
            buttonCondition.Enabled = ModbusGrid.Rows.Count > 0;
            comboDataType.Enabled = ModbusGrid.Rows.Count > 0;
            actions.Enabled = ModbusGrid.Rows.Count > 0;
            notifications.Enabled = ModbusGrid.Rows.Count > 0;
            rearm.Enabled = ModbusGrid.Rows.Count > 0;
        }

        public void AppendChain(Builder.EASYBuilderStep Step)
        {
            if (Step != Builder.EASYBuilderStep.Chains)
                return;

            foreach (string TagId in Document.Modbus.Keys)
            {
                Project.Data.RTUModbus modbus = Document.Modbus[TagId];
                Project.Data.AlarmChain lnk = new Project.Data.AlarmChain();
                lnk.BuildType = 4;
                lnk.Modbus = modbus;

                lnk.Name        = modbus.Tag.Name;
                lnk.HRName      = modbus.Name;
                lnk.Condition   = "NONE";

                // Defaults taken from the entry fields; when ViewState has content, the values
                // decoded from it replace them.
                lnk.RearmAuto   = modbus.Rearm;
                lnk.RearmDelay  = modbus.Delay;
                lnk.SysLog      = modbus.Syslog;

                if (modbus.ViewState.Count != 0)
                {
                    // Controls that are never shown, used only to decode the stored view state the
                    // same way the visible editors do.
                    elements.actions acts = new elements.actions();
                    elements.rearm db = new elements.rearm();
                    elements.notification messages = new elements.notification();

                    acts.setEnv(Document, false, "", "");
                    messages.setEnv(Document, "", "", true);

                    acts.setViewState(modbus.ViewState);
                    db.setViewState(modbus.ViewState);
                    messages.setViewState(modbus.ViewState, "", "");

                    lnk.Action1 = acts.Action1;
                    lnk.Action2 = acts.Action2;
                    lnk.Action1Off = acts.Action1Off;
                    lnk.Action2Off = acts.Action2Off;
                    lnk.Other = acts.Other;
                    lnk.OtherOff = acts.OtherOff;
                    lnk.RearmAuto = db.Auto;
                    lnk.RearmDelay = db.Delay;
                    lnk.Messag_on = messages.MessageOn;
                    lnk.Messag_off = messages.MessageOff;
                    lnk.SendBySMS = messages.SMS;
                    lnk.SendByEmail = messages.EMAIL;
                    lnk.SendByHTTP = messages.HTTP;
                    lnk.RCPT = messages.GroupList;
                }

                Document.AppendAlarm(lnk);
            }
        }
        
        private void LoadModbusRows()
        {
            // The grid is filled first, because UpdateContent and focusItem both read its rows and
            // selection.
            Document.MODBUS.PopulateGrid(ModbusGrid);
            UpdateContent();
            focusItem();
        }

        private Project.Data.RTUModbus CurrentTag()
        {
            // The row's Tag holds the key into Document.Modbus; the method returns null when there
            // are no rows or no selection.
            if (ModbusGrid.Rows.Count == 0) return null;
            if (ModbusGrid.SelectedRows.Count == 0) return null;

            return Document.Modbus[(string)ModbusGrid.SelectedRows[0].Tag];
        }

        private void buttonModbus_Click(object sender, EventArgs e)
        {
            Document.MODBUS.ShowEdit();
            LoadModbusRows();
        }

        private void focusItem()
        {
            if (CurrentTag() != null)
            {
                // Handlers are detached during loading so that the setViewState calls do not run
                // Save with values only partly loaded.
                EnableComponentsEvents(false);
                comboDataType.SelectedIndex = CurrentTag().Condition;
                actions.setViewState(CurrentTag().ViewState);
                rearm.setViewState(CurrentTag().ViewState);
                sendToSysLog.Checked = CurrentTag().Syslog;
                notifications.setViewState(CurrentTag().ViewState, CurrentTag().Name + " ON", CurrentTag().Name + " RECOVERY");
                EnableComponentsEvents(true);
            }
        }

        private void EnableComponentsEvents(bool status)
        {
            if (status)
            {
                // Removing a fresh delegate works because delegates for the same method and target
                // compare equal; two calls with true in a row would attach each handler twice and
                // run Save twice per change.
                actions.OnChange += new EventHandler(OnChangeAction);
                notifications.OnChange += new EventHandler(OnChangeAction);
                rearm.OnChange += new EventHandler(OnChangeAction);
            }
            else
            {
                actions.OnChange -= new EventHandler(OnChangeAction);
                notifications.OnChange -= new EventHandler(OnChangeAction);
                rearm.OnChange -= new EventHandler(OnChangeAction);
            }
        }

        private void ModbusGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            focusItem();
        }

        private void ModbusGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            focusItem();
            Document.MODBUS.ShowVarEdit(CurrentTag().Tag);
        }

        private void buttonTag_Click(object sender, EventArgs e)
        {
            Document.MODBUS.ShowVarEdit(CurrentTag().Tag);
        }

        private void buttonCondition_Click(object sender, EventArgs e)
        {
            Document.MODBUS.ShowConditionEdit(CurrentTag());
        }

        private void comboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentTag() != null)
                CurrentTag().Condition = comboDataType.SelectedIndex;
        }

        private void Save()
        {
            // Unlike the combo handler, this method has no null check, so it relies on a selected
            // row.
            CurrentTag().Condition = comboDataType.SelectedIndex;
            CurrentTag().Rearm  = rearm.Auto;
            CurrentTag().Delay  = rearm.Delay;
            CurrentTag().Syslog = sendToSysLog.Checked;

            // The view state is chained: actions start from null, then rearm and notifications
            // each extend the previous result.
            CurrentTag().ViewState = actions.getViewState(null);
            CurrentTag().ViewState = rearm.getViewState(CurrentTag().ViewState);
            CurrentTag().ViewState = notifications.getViewState(CurrentTag().ViewState);
            // Enabled is true only when there is at least one action or message, and this flag is
            // the value MemoryUsed counts.
            CurrentTag().Enabled = actions.haveActions || notifications.hasMessages;

            // Column index 1 is the Condition column, refreshed from the entry's Description.
            ModbusGrid.SelectedRows[0].Cells[1].Value = CurrentTag().Description;
        }
    }
}
