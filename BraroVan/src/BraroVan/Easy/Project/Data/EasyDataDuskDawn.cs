using System.Windows.Forms;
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

        /// <summary>
        /// Time reads e.g. "Time zone W. Europe, DST, sync Daily"; the dawn/dusk text gives the
        /// offsets in minutes and, when calculated, the position.
        /// </summary>
        public void Settings(Label labelTimeAdditional, Label labelDaylightEnabled, Label labelDaylightAdditional)
        {
            ProjectModel.Admins.RealTimeClockOptions rtc = _ProjectManager.AdminModel.Rtc;
            labelTimeAdditional.Text = "Time zone " + rtc.TimeZoneId + (rtc.IsDaylightSavingTimeEnabled ? ", DST" : "") + ", sync " + rtc.SyncMode.ToString();
            if (isServiceEnabled(labelDaylightEnabled, rtc.IsDaylightEnabled, labelDaylightAdditional))
            {
                labelDaylightAdditional.Text = "SUNRISE " + rtc.SunriseOffset + " min, SUNSET " + rtc.SunsetOffset + " min" +
                    (rtc.IsDaylightCalculated ? ", LAT " + rtc.Latitude + " LON " + rtc.Longitude : "");
            }
        }

        public void ShowEdit() { _ProjectManager.AdminModel.Rtc.Data.ShowEditForm(); }

        #endregion
    }
}
