/*
 * Target RTU wrapper whose constructor calls assertClass in a fixed order for ten class names
 * after the base TargetRtuWrapper constructor has run.
 */
using System.Windows.Forms;
using SealComm;

namespace Seal.Workspace
{
    public class RtuZ4000Wrapper : TargetRtuWrapper
    {
        public RtuZ4000Wrapper(TargetMachineModel target)
            : base(target)
        {
            assertClass("SYS");
            assertClass("RTC");
            assertClass("NET");
            assertClass("CLOUD");
            assertClass("USR");
            assertClass("AIN");
            assertClass("DIN");
            assertClass("DOUT");
            assertClass("PRG");
            assertClass("APP");
        }
    }
}
