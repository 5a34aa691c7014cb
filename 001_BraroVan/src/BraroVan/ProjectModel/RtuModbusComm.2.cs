using System.Windows.Forms;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel
{
    /// <summary>
    /// Raised when a batch of Modbus communications completes.
    /// </summary>
    public delegate void RtuModbusCommBatchCompleteEventHandler(object sender, System.EventArgs e);
}
