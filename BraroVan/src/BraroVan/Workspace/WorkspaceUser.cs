/*
 * An empty workspace user type with only a parameterless constructor and no state.
 */
namespace BraroVan.Workspace
{
    public class WorkspaceUser
    {
        public WorkspaceUser()
        {
        }
    }
}
