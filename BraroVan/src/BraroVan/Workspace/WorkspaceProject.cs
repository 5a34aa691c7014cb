/*
 * Declares an empty workspace project class with only a default constructor.
 */
namespace BraroVan.Workspace
{
    public class WorkspaceProject
    {
        public WorkspaceProject()
        {
        }
    }
}
