using System.Windows.Forms;
using ControlliSealIO.DataStructs;
using ControlliSealIO.Ethernet;
using ControlliSealIO.Serial;
using ICSharpCode.SharpZipLib.Zip;
using BraroVan.Controllo;
using BraroVan.Graph;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.DataForms;
using BraroVan.Properties;
using BraroVan.RtuModel;

namespace BraroVan.Workspace
{
    /// <summary>
    /// Holds no state; its only constructor takes no arguments and does nothing.
    /// </summary>
    public class WorkspaceBuildRelease
    {
        public WorkspaceBuildRelease()
        {
        }
    }
}
