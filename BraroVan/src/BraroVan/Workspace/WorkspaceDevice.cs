/*
 * Declares an empty class with a parameterless constructor and no state.
 */
namespace BraroVan.Workspace
{
    public class WorkspaceDevice
    {
        public WorkspaceDevice()
        {
        }
    }
}
