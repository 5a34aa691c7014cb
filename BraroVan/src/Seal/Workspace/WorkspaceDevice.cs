namespace Seal.Workspace
{
    /// <summary>
    /// Parameters of a Workspace Device
    /// </summary>
    public class WorkspaceDevice
    {
        /// <summary>
        /// Holds no state yet; the constructor only exists so the type can be created with no
        /// arguments.
        /// </summary>
        public WorkspaceDevice()
        {
        }
    }
}
