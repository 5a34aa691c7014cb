/*
 * Shows the state of the Ethernet web, FTP and Modbus services held in Document.ETH and lets the
 * user open their editor. Init and onFocus both refresh through UpdateContent, which enables the
 * edit button only when Document.ETH.Enabled and passes the six status labels to
 * Document.ETH.SettingsServices. The tab keeps no data of its own: LoadFromXML, SaveShelf and
 * AppendChain do nothing, SaveToXML returns null and MemoryUsed reports zero.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using BraroVan.Easy.Builder;


namespace BraroVan.Easy.Tabs
{
    public partial class ethernet : TModule, IModule
    {
        public ethernet()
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

        private void buttonEditETH_Click(object sender, EventArgs e)
        {
           Document.ETH.ShowWebServerEdit();
           // Refreshes straight after the editor call so the labels and button reflect any changed
           // settings.
           UpdateContent();
        } 

        public void UpdateContent()
        {
            this.buttonEditETH.Enabled = Document.ETH.Enabled;
            Document.ETH.SettingsServices (labelWEBServerEnabled, labelFTPServerEnabled,
                labelModbusServerEnabled, labelWEBServerAdditional, labelFTPServerAdditional, labelModbusServerAdditional);
        }
    }
}
