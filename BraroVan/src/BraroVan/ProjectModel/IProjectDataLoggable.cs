/*
 * Project data that exposes the point variable it refers to.
 */
using System.Windows.Forms;
using BraroVan.ProjectModel.Points;

namespace BraroVan.ProjectModel
{
    public interface IProjectDataLoggable
    {
        PointVariable VariableReference { get; }
    }
}
