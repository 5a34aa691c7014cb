/*
 * Declares a public class with only an empty parameterless constructor, holding no state.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.DataForms;
using BraroVan.Properties;
using BraroVan.RtuModel;

namespace BraroVan.Workspace
{
    public class WorkspaceBuildRelease
    {
        public WorkspaceBuildRelease()
        {
        }
    }
}
