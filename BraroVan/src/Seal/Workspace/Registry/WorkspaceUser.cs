namespace Seal.Workspace.Registry
{
    /// <summary>
    /// Parameters of a Workspace User
    /// </summary>
    public class WorkspaceUser
    {
        /// <summary>
        /// Holds no state yet; the constructor only exists so the type can be created with no
        /// arguments.
        /// </summary>
        public WorkspaceUser()
        {
        }
    }
}
