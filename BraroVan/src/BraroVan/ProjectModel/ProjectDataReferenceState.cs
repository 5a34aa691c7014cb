/*
 * Project data reference states; None is zero and so the default.
 */
using System.Windows.Forms;

namespace BraroVan.ProjectModel
{
    public enum ProjectDataReferenceState { None, Undef, Assigned }
}
