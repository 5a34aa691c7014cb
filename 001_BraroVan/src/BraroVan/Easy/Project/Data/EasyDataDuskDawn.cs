using BraroVan.ProjectModel;

namespace BraroVan.Easy.Project.Data
{
    // ======================================================================================
    // DATA WRAP CLASS : DATE / TIME, DAWN / DUSK
    // ======================================================================================
    public class EasyDataDuskDawn : EasyDataWrap
    {
        public EasyDataDuskDawn(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument)
        { }

        #region Public Properties

        /// <summary>
        /// Dawn and dusk events exist only while the clock's daylight calculation is on.
        /// </summary>
        public bool IsDaylightEnabled { get { return _ProjectManager.AdminModel.Rtc.IsDaylightEnabled; } }

        #endregion

        #region Public Methods

        public void ShowEdit() { _ProjectManager.AdminModel.Rtc.Data.ShowEditForm(); }

        #endregion
    }
}
