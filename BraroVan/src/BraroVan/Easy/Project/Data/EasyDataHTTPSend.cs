/*
 * Summarises the cloud HTTP post channel for the Easy editor and opens the cloud edit form. A
 * transport counts as available when Ethernet or the GSM APN is enabled. Settings fills the detail
 * label only when a transport is available and HTTP posting is switched on.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;

namespace BraroVan.Easy.Project.Data
{
    // ======================================================================================
    // DATA WRAP CLASS : HTTP SEND
    // ======================================================================================
    public class EasyDataHTTPSend : EasyDataWrap
    {
        public EasyDataHTTPSend(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument)
        { }

        #region Public Properties

        public bool Enabled { get { return (_ProjectManager.AdminModel.Eth.IsEnabled || _ProjectManager.AdminModel.Gsm.IsAPNEnabled); } }

        #endregion

        #region Public Methods

        public void ShowEdit() { _ProjectManager.AdminModel.Cloud.Data.ShowEditForm(3); }

        public void Settings(Label labelCLOUDHTTPEnabled, Label labelCLOUDHTTPAdditional)
        {
            if (isServiceEnabled(labelCLOUDHTTPEnabled, (Enabled && _ProjectManager.AdminModel.Cloud.IsHTTPClientPostEnabled), labelCLOUDHTTPAdditional))
            {
                labelCLOUDHTTPAdditional.Text = (_ProjectManager.AdminModel.Cloud.HTTPClientRemoteServerAddress != "" && _ProjectManager.AdminModel.Cloud.HTTPClientRemoteServerAddress != null) ?
                    _ProjectManager.AdminModel.Cloud.HTTPClientRemoteServerAddress + ":" + _ProjectManager.AdminModel.Cloud.HTTPClientRemoteServerPort : "<<DRATEFEN CLOUD>>";
            }
        }
        #endregion

        #region Private Methods
        #endregion

    }
}
