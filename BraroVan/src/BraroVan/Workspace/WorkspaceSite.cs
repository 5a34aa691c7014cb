/*
 * Declares an empty class with a parameterless constructor and no state.
 */
using BraroVan.Easy.Menu;

namespace BraroVan.Workspace
{
    public class WorkspaceSite
    {
        public WorkspaceSite()
        {
        }
    }
}
