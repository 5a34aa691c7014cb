/*
 * Exposes application settings to the Easy editor by passing reads and writes straight to the
 * project manager's models; it keeps no state of its own. The device name lives in the admin
 * model's cloud section, and the project name is the APP.NAME parameter of the config shelf's
 * CFG.APP item.
 */
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Data;

namespace BraroVan.Easy.Project.Data
{
    // ======================================================================================
    // DATA WRAP CLASS : APPLICATION SETTINGS
    // ======================================================================================
    public class EasyDataApp : EasyDataWrap
    {
        /// <summary>
        /// Runs after the base constructor has stored the project manager, so a null or empty
        /// device name becomes NONAME before any caller reads it; a later set through DeviceName is
        /// not checked again.
        /// </summary>
        public EasyDataApp(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument)
        {
            // Force default name
            if (_ProjectManager.AdminModel.Cloud.DeviceName == "" || _ProjectManager.AdminModel.Cloud.DeviceName==null)
                _ProjectManager.AdminModel.Cloud.DeviceName = "NONAME";
        }

        #region Public Properties

        public string DeviceName {
            get { return _ProjectManager.AdminModel.Cloud.DeviceName; }
            set { _ProjectManager.AdminModel.Cloud.DeviceName = value; }
        }

        public string ProjectName
        {
            get
            {
                // The shelf item is looked up on every get and set, so the value always follows
                // the current config; an item under CFG.APP of another type makes the cast throw.
                ShelfConfigApplicationData configApp = (ShelfConfigApplicationData)this._ProjectManager.ConfigShelfModel.GetItemData("CFG.APP");
                return configApp.Params.GetValue("APP.NAME");
            }
            set
            {
                ShelfConfigApplicationData configApp = (ShelfConfigApplicationData)this._ProjectManager.ConfigShelfModel.GetItemData("CFG.APP");
                configApp.Params.SetValue("APP.NAME", value);
            }
        }

        #endregion

        #region Public Methods
        #endregion

        #region Private Methods
        #endregion

    }
}
