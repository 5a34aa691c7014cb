/*
 * Project data that exposes the RTU object it refers to.
 */
using System.Windows.Forms;
using BraroVan.RtuModel;

namespace BraroVan.ProjectModel
{
    public interface IProjectRtuObject
    {
        RtuObject ObjectReference { get; }
    }
}
