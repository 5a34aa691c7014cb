/*
 * Project data that can be removed; declares only Remove.
 */
using System.Windows.Forms;

namespace BraroVan.ProjectModel
{
    public interface IProjectDataRemovable
    {
        void Remove();
    }
}
