/*
 * Download progress form states, which add ErasingLogs to the upgrade states, plus interfaces to
 * start or remove a test monitor and send a Modbus command.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.BusMaster;

namespace BraroVan.Panels
{
    public enum DownloadProgressFormState
    {
        Idle, Start, Running, ErasingLogs, Completed, Abort, Error
    }

    public interface ITestMonitor { void StartMonitor(); void Remove(); }
    public interface ITestSendCommand { bool SendCommand(BraroVan.ProjectModel.RtuModbusComm comm); }
}
