/*
 * GSM acknowledgement response modes and real-time clock sync intervals, None being zero and
 * Yearly the longest.
 */
using System.Windows.Forms;

namespace BraroVan.ProjectModel.Admins
{
    public enum GsmAckResponse
    {
        Disabled,
        Ring,
        SMS,
    };

    public enum RealTimeClockSync
    {
        None,
        Daily,
        Weekly,
        Monthly,
        Yearly,
    };
}
