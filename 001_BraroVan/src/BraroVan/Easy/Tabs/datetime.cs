using System;
using System.Windows.Forms;
using System.Xml;
using BraroVan.Easy.Builder;


namespace BraroVan.Easy.Tabs
{
    /// <summary>
    /// Date/time section: shows the clock and dawn/dusk settings and opens the clock editor.
    /// </summary>
    public partial class datetime : TModule, IModule
    {
        public datetime()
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
        /// Reloads on every focus, since the dawn/dusk alarms depend on these settings.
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

        private void buttonEditRTC_Click(object sender, EventArgs e)
        {
            // Refreshes right after the settings editor so the labels show any values changed in
            // it.
            Document.DateTimeDuskDawn.ShowEdit();
            UpdateContent();
        }

        public void UpdateContent()
        {
            Document.DateTimeDuskDawn.Settings(labelTimeAdditional, labelDaylightEnabled, labelDaylightAdditional);
        }
    }
}
