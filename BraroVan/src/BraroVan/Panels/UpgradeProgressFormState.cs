/*
 * Upgrade progress form states, the download states without ErasingLogs.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel.BusMaster;

namespace BraroVan.Panels
{
    public enum UpgradeProgressFormState
    {
        Idle, Start, Running, Completed, Abort, Error
    }
}
