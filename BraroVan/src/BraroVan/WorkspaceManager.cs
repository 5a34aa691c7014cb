/*
 * Declares the public WorkspaceManager class, which has no members.
 */
namespace BraroVan
{
    public class WorkspaceManager
    {
    }
}
