/*
 * Project data with a settable application run group and a list view item for it, plus its label,
 * references and parameters.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel.Application;

namespace BraroVan.ProjectModel
{
    public interface IProjectDataRunnable
    {
        ApplicationRunGroup RunGroup { get; set; }
        string Label { get; }
        ProjectDataReferenceList References { get; }
        ProjectDataParamList Params { get; }
        ListViewItem GetRunGroupListViewItem();
    }
}
