using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.Easy.Tabs;

namespace BraroVan.Easy.Menu
{
    /// <summary>
    /// The section tree of EasyMain: the EasyMenu filled with SectionsConfig.TREE_SECTIONS as the
    /// target device shows them. Each section key names its tab class in SectionsConfig.ASSEMBLY
    /// ("din" is BraroVan.Easy.Tabs.din); the tabs live in EasyMain.tabContainer and the menu
    /// buttons show them.
    /// </summary>
    public class Tree : EasyMenu
    {
        private EasyMain _easyMain;
        private List<TModule> _tabs = new List<TModule>();

        public Tree()
        {
            // The memory label of the device status follows the sections on every change of tab.
            OnChangeFocus += new EventHandler(TreeChangeFocus);
        }

        public bool enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        /// <summary>
        /// Must run before loadTabs: the tabs go into the form's tab container and take the
        /// document of its project.
        /// </summary>
        public void setEnv(EasyMain easyMain)
        {
            _easyMain = easyMain;
        }

        /// <summary>
        /// Shows the sections the target device (SectionsConfig.Device) lists and hides the others;
        /// a header stays visible only while one of its sections is.
        /// </summary>
        public void ApplyTarget()
        {
            if (SectionsConfig.Device == null) SectionsConfig.DefaultDevice();
            List<string> keys = new List<string>(SectionsConfig.Device.Sections.Split(','));

            TabElement header = null;
            foreach (TabElement element in SectionsConfig.TREE_SECTIONS)
            {
                if (element.IsContainer)
                {
                    header = element;
                    header.Visible = false;
                }
                else
                {
                    element.Visible = element.Section != "" && keys.Contains(element.Section);
                    if (element.Visible && header != null) header.Visible = true;
                }
            }
        }

        /// <summary>
        /// Creates one tab for each visible section that has a class, binds it to the current
        /// Easy document, initializes it and builds the menu; the first section is shown.
        /// </summary>
        public void loadTabs()
        {
            ApplyTarget();
            _tabs.Clear();

            foreach (TabElement element in SectionsConfig.TREE_SECTIONS)
            {
                element.TabRef = null;
                if (element.IsContainer || !element.Visible) continue;

                Type type = Type.GetType(SectionsConfig.ASSEMBLY + "." + element.Section);
                if (type == null) continue;

                TModule tab = (TModule)Activator.CreateInstance(type);
                tab.Document = _easyMain.ProjectManager.EasyProject.CurrentDocument;
                tab.Dock = DockStyle.Fill;
                tab.Visible = false;
                _easyMain.tabContainer.Controls.Add(tab);
                ((IModule)tab).Init();

                element.TabRef = tab;
                _tabs.Add(tab);
            }

            InitMenu(SectionsConfig.TREE_SECTIONS);

            // InitMenu selects the first visible section; its tab is the one shown.
            foreach (TabElement element in SectionsConfig.TREE_SECTIONS)
            {
                if (!element.IsContainer && element.Visible)
                {
                    if (element.TabRef != null) ((TModule)element.TabRef).Visible = true;
                    break;
                }
            }
        }

        /// <summary>
        /// The scenario list does not change the tree: the target device decides the sections.
        /// </summary>
        public void loadAsset(string Asset)
        {
            ChangeAsset(Asset);
        }

        /// <summary>
        /// The loaded tabs in menu order.
        /// </summary>
        public List<TModule> sections()
        {
            return new List<TModule>(_tabs);
        }

        /// <summary>
        /// Shows the tab of the given section key, e.g. "io".
        /// </summary>
        public void ShowTab(string Name)
        {
            Show(Name);
        }

        /// <summary>
        /// Empties the menu and removes the tabs from the form; loadTabs builds them again.
        /// </summary>
        public void Clear()
        {
            Clear(SectionsConfig.TREE_SECTIONS);
            foreach (TModule tab in _tabs)
            {
                _easyMain.tabContainer.Controls.Remove(tab);
                tab.Dispose();
            }
            _tabs.Clear();
        }

        public void UpdateContent()
        {
            foreach (TModule tab in _tabs)
            {
                ((IModule)tab).UpdateContent();
            }
            RefreshStatus();
        }

        private void TreeChangeFocus(object sender, EventArgs e)
        {
            if (_easyMain != null)
            {
                _easyMain.DeviceStatus.setMemory(_easyMain.ProjectManager.EasyProject.memory(_tabs));
            }
        }
    }
}
