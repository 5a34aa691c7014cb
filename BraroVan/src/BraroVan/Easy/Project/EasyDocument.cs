/*
 * Acts as the editing model behind the easy-mode UI. It builds one helper per configuration area
 * (GSM, Ethernet, cloud, Modbus, timers, I/O and more) and gives each the project manager and this
 * document, so helpers can call back into it. The document exposes these helpers through read-only
 * properties and passes combo-box filling on to the manager's RTU and admin models. It also
 * locates UI modules through SectionsConfig.TREE_SECTIONS and reads or writes properties of their
 * child controls by reflection. OpenIOUI uses this to pick a page of the io module before showing
 * that tab.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Configs;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel.DataForms;
using BraroVan.Easy.Project.Data;
using BraroVan.Easy;
using BraroVan.Easy.Project;
using BraroVan.Easy.Tabs;
using BraroVan.ProjectModel.BusMaster;

namespace BraroVan.Easy.Project
{
    public class EasyDocument : EasyRTUModel, IDisposable
    {
        private EasyDataGSM _EasyDataGSM;
        private EasyDataETH _EasyDataETH;
        private EasyDataCLOUD _EasyDataCLOUD;
        private EasyDataDuskDawn _EasyDataDuskDawn;
        private EasyDataApp _EasyDataApp;
        private EasyDataMailSend _EasyDataMailSend;
        private EasyDataFTPSend _EasyDataFTPSend;
        private EasyDataHTTPSend _EasyDataHTTPSend;
        private EasyDataAddressBook _EasyDataAddressBook;
        private EasyDataChannel _EasyDataChannel;
        private EasyDataModbus _EasyDataModbus;
        private EasyDataTimers _EasyDataTimers;
        private EasyDataBlackout _EasyDataBlackout;
        private AinData _AinData;
        private EasyDataLogger _EasyDataLogger;
        private EasyDataFastCommands _EasyDataFastCommands;
        private EasyDataDout _EasyDataDout;
        private EasyDataDin _EasyDataDin;

        /// <summary>
        /// Order matters: fast commands are filled and both cloud link flags are cleared before any
        /// helper is built, so a helper constructor that reads them sees the populated list and
        /// false flags.
        /// </summary>
        public EasyDocument(ProjectManager ProjectManager)
            : base(ProjectManager)
		{
            PopulateFastCommands();

            _ProjectManager.AdminModel.Cloud.IsEthEnabled = false;
            _ProjectManager.AdminModel.Cloud.IsGsmEnabled = false;
            _EasyDataGSM = new EasyDataGSM(_ProjectManager, this);
            _EasyDataETH = new EasyDataETH(_ProjectManager, this);
            _EasyDataCLOUD = new EasyDataCLOUD(_ProjectManager, this);
            _EasyDataDuskDawn = new EasyDataDuskDawn(_ProjectManager, this);
            _EasyDataApp = new EasyDataApp(_ProjectManager, this);
            _EasyDataMailSend = new EasyDataMailSend(_ProjectManager, this);
            _EasyDataFTPSend = new EasyDataFTPSend(_ProjectManager, this);
            _EasyDataHTTPSend = new EasyDataHTTPSend(_ProjectManager, this);
            _EasyDataAddressBook = new EasyDataAddressBook(_ProjectManager, this);
            _EasyDataChannel = new EasyDataChannel(_ProjectManager, this);
            _EasyDataModbus = new EasyDataModbus(_ProjectManager, this);
            _EasyDataTimers = new EasyDataTimers(_ProjectManager, this);
            _EasyDataBlackout = new EasyDataBlackout(_ProjectManager, this);
            _AinData = new AinData(_ProjectManager, this);
            _EasyDataLogger = new EasyDataLogger(_ProjectManager, this);
            _EasyDataFastCommands = new EasyDataFastCommands(_ProjectManager, this);
            _EasyDataDout = new EasyDataDout(_ProjectManager, this);
            _EasyDataDin = new EasyDataDin(_ProjectManager, this);

		}		

        /// <summary>
        /// Forwards to the RTU model, which fills the combo.
        /// </summary>
        public void PopulateEventNotificationCombo(ComboBox ctrl)
        {
            _ProjectManager.RtuModel.PopulateEventNotificationCombo(ctrl);
        }

        public void PopulateProfilesComboBox(ComboBox ctrl)
        {
            _ProjectManager.AdminModel.PopulateProfilesComboBox(ctrl);
        }

        // Alarms
        public void PopulateActions(ComboBox ctrl)
        {
            // Clearing first keeps repeated calls from duplicating entries; Label is shown and
            // Code is the value of each EasyAction.
            ctrl.Items.Clear();
            ctrl.DisplayMember = "Label";
            ctrl.ValueMember = "Code";

            foreach (EasyAction Action in ActionList.Values)
            {
                ctrl.Items.Add(Action);
            }

            // Selects the first action only when ActionList had any, so an empty list leaves the
            // combo unselected.
            if (ctrl.Items.Count > 0)
            {
                ctrl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Unlike PopulateActions this does not clear the combo, so each call appends another "Not
        /// implemented" entry. After the add the count is at least 1, so index 0 is always
        /// selected.
        /// </summary>
        public void PopulateOtherActions(ComboBox ctrl)
        {
            ctrl.DisplayMember = "Label";
            ctrl.ValueMember = "Code";

            ctrl.Items.Add(new EasyAction() { Code = "N", Label = "Not implemented" });

            if (ctrl.Items.Count > 0)
            {
                ctrl.SelectedIndex = 0;
            }
        }

        public IProjectData GetShelfData(string Key)
        {
            return _ProjectManager.ConfigShelfModel.GetItemData(Key);
        }
        public ShelfItem GetShelfItem(string name)
        {
            return _ProjectManager.ConfigShelfModel.GetItem(name);
        }

        /// <summary>
        /// Null alarms are ignored; the rest are appended to the inherited alarmsChains list in
        /// call order.
        /// </summary>
        public void AppendAlarm(AlarmChain Alarm)
        {
            if (Alarm != null)
            {
                alarmsChains.Add(Alarm);
            }
        }

        /// <summary>
        /// Each of these properties returns the helper built in the constructor; none is replaced
        /// afterwards in this class.
        /// </summary>
        public EasyDataGSM GSM
        {
            get { return _EasyDataGSM; }
        }

        public EasyDataETH ETH
        {
            get { return _EasyDataETH; }
        }

        public EasyDataCLOUD CLOUD
        {
            get { return _EasyDataCLOUD; }
        }

        public EasyDataDuskDawn DateTimeDuskDawn
        {
            get { return _EasyDataDuskDawn; }
        }

        public EasyDataApp App
        {
            get { return _EasyDataApp; }
        }

        public EasyDataMailSend MailSend
        {
            get { return _EasyDataMailSend; }
        }

        public EasyDataFTPSend FTPSend
        {
            get { return _EasyDataFTPSend; }
        }

        public EasyDataHTTPSend HTTPSend
        {
            get { return _EasyDataHTTPSend; }
        }

        public EasyDataAddressBook AddressBook
        {
            get { return _EasyDataAddressBook; }
        }

        public EasyDataChannel Channel
        {
            get { return _EasyDataChannel; }
        }

        public EasyDataModbus MODBUS
        {
            get { return _EasyDataModbus; }
        }
        public EasyDataTimers TIMERS
        {
            get { return _EasyDataTimers; }
        }

        public EasyDataBlackout BlackOut
        {
            get { return _EasyDataBlackout; }
        }

        public AinData AIN
        {
            get { return _AinData; }
        }

        public EasyDataLogger Datalogger
        {
            get { return _EasyDataLogger; }
        }
        public EasyDataFastCommands SMSCommands
        {
            get { return _EasyDataFastCommands; }
        }

        public EasyDataDout DOUT
        {
            get { return _EasyDataDout; }
        }

        public EasyDataDin DIN
        {
            get { return _EasyDataDin; }
        }

        // General
        public void SnippetInit(Object Snippet, string Symbol)
        {
            ((DataSnippet)Snippet).Init(_ProjectManager, Symbol);
            SnippetRead((IDataSnippet)Snippet);
        }

        public void SnippetRead(Object Snippet)
        {
            ((IDataSnippet)Snippet).ReadData();
        }

        /// <summary>
        /// Pushes the snippet's current value back into the project data; a cast failure throws
        /// InvalidCastException.
        /// </summary>
        public void SnippetWrite(Object Snippet)
        {
            ((IDataSnippet)Snippet).WriteData();
        }

        public void Dispose()
        {
            // Disposing only calls the inherited Clear.
            Clear();
        }

        /// <summary>
        /// Finds the module by section name, searches its control tree recursively for ObjectName
        /// and sets PropertyName on the first match. Value is converted with Convert.ChangeType to
        /// the property's type, e.g. boxed int 1 to an int SelectedIndex. An unknown module name
        /// does nothing.
        /// </summary>
        public void UpdateModulePropery(string ModuleName, string ObjectName, string PropertyName, object Value)
        {
            TModule Module = FindModuleByName(ModuleName);
            if (Module != null)
            {
                Control[] Elements = Module.Controls.Find(ObjectName, true);
                if (Elements != null)
                {
                    PropertyInfo prop = Elements[0].GetType().GetProperty(PropertyName);
                    prop.SetValue(Elements[0], Convert.ChangeType(Value, prop.PropertyType), null);
                }
            }
        }

        /// <summary>
        /// Mirrors UpdateModulePropery: reads the property from the first matching control. Returns
        /// null when no module has that section name.
        /// </summary>
        public Object GetModulePropery(string ModuleName, string ObjectName, string PropertyName)
        {
            TModule Module = FindModuleByName(ModuleName);
            if (Module != null)
            {
                Control[] Elements = Module.Controls.Find(ObjectName, true);
                if (Elements != null)
                {
                    PropertyInfo prop = Elements[0].GetType().GetProperty(PropertyName);
                    return prop.GetValue(Elements[0], null);       
                }
            }
            return null;
        }

        public void OpenTab(string Name)
        {
            _ProjectManager.WindowManager.EasyMain.Tree.ShowTab(Name);
        }

        /// <summary>
        /// Linear search of the configured tree sections; the first section whose name matches
        /// wins, and its TabRef is cast to TModule.
        /// </summary>
        private TModule FindModuleByName(String Name)
        {
            foreach (Menu.TabElement Tab in SectionsConfig.TREE_SECTIONS)
            {
                if (Tab.Section == Name)
                {
                    return (TModule)Tab.TabRef;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps an input reference to a page index of the io module's TabSections control. For
        /// example "CFG.AIN.2" sets SelectedIndex to 7, then the io tab is shown. An unknown
        /// reference changes no page but the io tab still opens.
        /// </summary>
        public void OpenIOUI(string Ref)
        {
            switch (Ref)
            {
                case "CFG.DIN.1":
                    UpdateModulePropery("io", "TabSections", "SelectedIndex", 1);
                    break;
                case "CFG.DIN.2":
                    UpdateModulePropery("io", "TabSections", "SelectedIndex", 2);
                    break;
                case "CFG.DIN.3":
                    UpdateModulePropery("io", "TabSections", "SelectedIndex", 3);
                    break;
                case "CFG.DIN.4":
                    UpdateModulePropery("io", "TabSections", "SelectedIndex", 4);
                    break;
                case "CFG.AIN.1":
                    UpdateModulePropery("io", "TabSections", "SelectedIndex", 6);
                    break;
                case "CFG.AIN.2":
                    UpdateModulePropery("io", "TabSections", "SelectedIndex", 7);
                    break;

            }

            // Runs after the page is chosen, so the tab shows the selected page as it opens.
            OpenTab("io");
        }

    }
}
