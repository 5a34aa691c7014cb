/*
 * Links the e-mail sending settings screen to the cloud model that the project manager owns. The
 * enabled state is kept as two flags in that model, one for the remote SMTP client and one for the
 * mobile one, and the document's ETH and GSM interfaces decide which of them can be switched on.
 * Settings copies that state, the two server addresses and the sender onto labels supplied by the
 * caller. Each getter reads the cloud model again on every call, so the labels show whatever that
 * model holds at the moment Settings runs.
 */
namespace BraroVan.Easy.Project.Data
{
    using System.Windows.Forms;

    public class EasyDataMailSend : EasyDataWrap
    {
        public EasyDataMailSend(ProjectManager ProjectManager, EasyDocument EasyDocument) : base(ProjectManager, EasyDocument)
        {
           
        }

        public void ShowEdit()
        {
            base._ProjectManager.AdminModel.Cloud.Data.ShowEditForm(1);
        }

        /// <summary>
        /// Reads as true when either SMTP client is on. Setting true turns on only the clients
        /// whose interface is enabled in the document and leaves the other flag as it was. Example:
        /// ETH enabled and GSM disabled, so setting true sets only IsSMTPClientRemoteEnabled.
        /// Setting false always clears both flags.
        /// </summary>
        public bool Enabled {
            get
            {
                return base._ProjectManager.AdminModel.Cloud.IsSMTPClientRemoteEnabled || base._ProjectManager.AdminModel.Cloud.IsSMTPClientMobileEnabled;
            }
            set
            {
                if (value == true)
                {
                    if (_EasyDocument.ETH.Enabled) base._ProjectManager.AdminModel.Cloud.IsSMTPClientRemoteEnabled = value;
                    if (_EasyDocument.GSM.Enabled) base._ProjectManager.AdminModel.Cloud.IsSMTPClientMobileEnabled = value;
                }
                else
                {
                    base._ProjectManager.AdminModel.Cloud.IsSMTPClientRemoteEnabled = false;
                    base._ProjectManager.AdminModel.Cloud.IsSMTPClientMobileEnabled = false;
                }
            } 
        }

        /// <summary>
        /// The three texts are assigned after the base call, so any text that call puts on
        /// labelGSMMailAdditional is replaced by the GSM server address.
        /// </summary>
        public void Settings(Label labelMailEnabled, Label labelGSMMailAdditional, Label labelETHMailAdditional, Label labelSenderAdditional)
        {
            base.isServiceEnabled(labelMailEnabled, Enabled, labelGSMMailAdditional);
            labelGSMMailAdditional.Text = GSMSMTP;
            labelETHMailAdditional.Text = ETHSMTP;
            labelSenderAdditional.Text = Sender;
        }

        public string Sender
        {
            // Shows "None" when IsNullString reports the stored sender as empty.
            get { return base.IsNullString(_ProjectManager.AdminModel.Cloud.Sender) ? "None" : _ProjectManager.AdminModel.Cloud.Sender; }
        }

        public string GSMSMTP
        {
            // Shows "Disabled" rather than an address when no mobile SMTP server address is
            // stored. ETHSMTP below does the same for the remote server.
            get { return base.IsNullString(_ProjectManager.AdminModel.Cloud.SMTPClientMobileServerAddress) ? "Disabled" : _ProjectManager.AdminModel.Cloud.SMTPClientMobileServerAddress; }
        }

        public string ETHSMTP
        {
            get { return base.IsNullString(_ProjectManager.AdminModel.Cloud.SMTPClientRemoteServerAddress) ? "Disabled" : _ProjectManager.AdminModel.Cloud.SMTPClientRemoteServerAddress; }
        }

        public void Defaults()
        {
        }
    }
}
