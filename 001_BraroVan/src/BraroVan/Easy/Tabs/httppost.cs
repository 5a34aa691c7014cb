using System;
using System.Windows.Forms;
using System.Xml;
using BraroVan.Easy.Builder;


namespace BraroVan.Easy.Tabs
{
    /// <summary>
    /// HTTP send section: shows the HTTP post settings and opens the cloud editor on its HTTP page.
    /// </summary>
    public partial class httppost : TModule, IModule
    {
        public httppost()
        {
            InitializeComponent();
        }

        #region IModule Members

        /// <summary>
        /// This tab reserves no unit memory; its settings are kept by the project's admin model
        /// and saved with it, so SaveToXML returns null.
        /// </summary>
        public int MemoryUsed()
        {
            return 0;
        }

        public void AppendChain(EASYBuilderStep Step)
        {
        }

        public void Init()
        {
            UpdateContent();
        }

        /// <summary>
        /// Reloads on every focus, since Ethernet or GPRS may have been switched on or off on another tab.
        /// </summary>
        public void onFocus()
        {
            UpdateContent();
        }

        public bool searchText(string searchedText)
        {
            return findText(searchedText, this.Controls);
        }

        public void LoadFromXML(XmlNode Element)
        {
        }

        public void SaveShelf()
        {
        }

        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            return null;
        }
        #endregion

        private void buttonEditHTTP_Click(object sender, EventArgs e)
        {
            // Refreshes right after the settings editor so the labels show any values changed in
            // it.
            Document.HTTPSend.ShowEdit();
            UpdateContent();
        }

        public void UpdateContent()
        {
            Document.HTTPSend.Settings(labelCLOUDHTTPEnabled, labelCLOUDHTTPAdditional);
        }
    }
}
