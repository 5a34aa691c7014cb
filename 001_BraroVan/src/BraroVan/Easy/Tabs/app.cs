using System;
using System.Windows.Forms;
using System.Xml;
using BraroVan.Easy.Builder;


namespace BraroVan.Easy.Tabs
{
    /// <summary>
    /// Device name section: the unit's name (cloud device name) and the application name
    /// (APP.NAME of CFG.APP). Both are written to the project as they are typed and saved with it,
    /// so SaveToXML returns null.
    /// </summary>
    public partial class app : TModule, IModule
    {
        private bool _loading = false;

        public app()
        {
            InitializeComponent();
        }

        #region IModule Members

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

        public void UpdateContent()
        {
            _loading = true;
            textBoxDeviceName.Text = Document.App.DeviceName;
            textBoxProjectName.Text = Document.App.ProjectName;
            _loading = false;
        }

        private void textBoxDeviceName_TextChanged(object sender, EventArgs e)
        {
            if (_loading) return;
            Document.App.DeviceName = textBoxDeviceName.Text;
        }

        private void textBoxProjectName_TextChanged(object sender, EventArgs e)
        {
            if (_loading) return;
            Document.App.ProjectName = textBoxProjectName.Text;
        }
    }
}
