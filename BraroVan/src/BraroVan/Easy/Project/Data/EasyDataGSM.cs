/*
 * Presents the GSM and GPRS part of the admin model to the Easy editor as read-only flags and as
 * text for four status labels. Settings asks isServiceEnabled about each service in turn and
 * writes a one-line summary only for the services that are on. Editing is handed to the admin
 * model's GSM edit form.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;

namespace BraroVan.Easy.Project.Data
{
    // ======================================================================================
    // DATA WRAP CLASS : GSM / GPRS SETTINGS
    // ======================================================================================
    public class EasyDataGSM : EasyDataWrap
    {
        public EasyDataGSM(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument)
        { }

        #region Public Properties

        public bool Enabled { get { return _ProjectManager.AdminModel.Gsm.IsEnabled;} }
        /// <summary>
        /// GPRS counts only when both the APN flag and the modem itself are on; an APN left enabled
        /// with the modem off gives false.
        /// </summary>
        public bool HasGPRS { get { return _ProjectManager.AdminModel.Gsm.IsAPNEnabled && _ProjectManager.AdminModel.Gsm.IsEnabled; } }

        public string Prefix { get { return _ProjectManager.AdminModel.Gsm.PhoneOperatorCountryPrefix; } }

        public bool IsEmailConfigured
        {
            get
            {
                // True only when the mobile SMTP client is switched on and its server address is
                // not the empty string.
                return _ProjectManager.AdminModel.Cloud.IsSMTPClientMobileEnabled && _ProjectManager.AdminModel.Cloud.SMTPClientMobileServerAddress != "";
            }
        }

        #endregion

        #region Public Methods

        public void Settings(Label labelGSMEnabled, Label labelGPRSEnabled, Label labelGSMAdditional, Label labelGPRSAdditional)
        {
            if (isServiceEnabled(labelGSMEnabled, _ProjectManager.AdminModel.Gsm.IsEnabled, labelGSMAdditional))
            {
                PhoneOperatorModel.PhoneOperatorCountry GSMCountry = _ProjectManager.GsmModel.CountryNameByPrefix(_ProjectManager.AdminModel.Gsm.PhoneOperatorCountryPrefix);
                int GSMOperatorId = _ProjectManager.AdminModel.Gsm.PhoneOperatorId;

                // Create dummy combobox and link it to our country
                ComboBox combo = new ComboBox();
                // The operator name is found by filling a throwaway ComboBox from the country and
                // then using the stored operator id as a list position, so combo.Text gives that
                // entry's display text.
                GSMCountry.PopulateOperatorsComboBox(combo);
                combo.SelectedIndex = GSMOperatorId;

                // Example: prefix 39, a data SIM and PIN on give "Prefix 39, Data SIM, PIN, "
                // followed by the country label, a comma and the operator text.
                labelGSMAdditional.Text = "Prefix " + _ProjectManager.AdminModel.Gsm.PhoneOperatorCountryPrefix + ((_ProjectManager.AdminModel.Gsm.IsSimData) ? ", Data SIM" : ", Voice SIM") + ((_ProjectManager.AdminModel.Gsm.IsPINEnabled) ? ", PIN" : ", no PIN") + ", " + GSMCountry.Label + ", " + combo.Text;
            }
            if(isServiceEnabled(labelGPRSEnabled, _ProjectManager.AdminModel.Gsm.IsAPNEnabled && _ProjectManager.AdminModel.Gsm.IsEnabled, labelGPRSAdditional))
            {
                // The APN is followed by a space before the first comma, e.g. "APN web , AUTH ON,
                // SYNC OFF".
                labelGPRSAdditional.Text = "APN " + _ProjectManager.AdminModel.Gsm.APN + " " + ((_ProjectManager.AdminModel.Gsm.IsAPNAuthEnabled) ? ", AUTH ON" : ", AUTH OFF") + ((_ProjectManager.AdminModel.Gsm.IsAPNSyncEnabled) ? ", SYNC ON" : ", SYNC OFF");
            }
        }

        public void ShowEdit() { _ProjectManager.AdminModel.Gsm.Data.ShowEditForm(); }
        #endregion

        #region Private Methods

        internal void Defaults()
        {
        }
        #endregion

    }
}
