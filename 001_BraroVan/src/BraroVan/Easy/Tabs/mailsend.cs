using System;
using System.Windows.Forms;
using System.Xml;
using BraroVan.Easy.Builder;


namespace BraroVan.Easy.Tabs
{
    /// <summary>
    /// Email send section: switches mail sending on or off and shows the SMTP settings, which the cloud editor changes on its mail page.
    /// </summary>
    public partial class mailsend : TModule, IModule
    {
        public mailsend()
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
        /// Reloads on every focus, since Ethernet or GSM may have been switched on or off in another editor.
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

        private bool _loading = false;

        /// <summary>
        /// Switching on enables mail only on the interfaces that are on, so with both off the box
        /// goes back to unchecked when the content is reloaded.
        /// </summary>
        private void checkBoxMailEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_loading) return;
            Document.MailSend.Enabled = checkBoxMailEnabled.Checked;
            UpdateContent();
        }

        private void buttonEditMail_Click(object sender, EventArgs e)
        {
            // Refreshes right after the settings editor so the labels show any values changed in
            // it.
            Document.MailSend.ShowEdit();
            UpdateContent();
        }

        public void UpdateContent()
        {
            _loading = true;
            checkBoxMailEnabled.Checked = Document.MailSend.Enabled;
            _loading = false;
            Document.MailSend.Settings(labelMailEnabled, labelGSMMailAdditional, labelETHMailAdditional, labelSenderAdditional);
        }
    }
}
