/*
 * Declares two classes that hold no state and define only empty constructors.
 */
namespace Seal.Workspace.Archive
{
    public class ModbusServer
    {
        public ModbusServer()
        {
        }
    }

    public class BuildRelease
    {
        public BuildRelease()
        {
        }
    }
}
