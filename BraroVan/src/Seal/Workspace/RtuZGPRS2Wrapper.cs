/*
 * Sets up the target wrapper for one RTU model: it hides the VBAT option and asserts a fixed list
 * of classes. GSM is asserted only when the header's OPTION_LSB is below 2.
 */
using Seal.Document;


namespace Seal.Workspace
{
    public class RtuZGPRS2Wrapper : TargetRtuWrapper
    {
        public RtuZGPRS2Wrapper(TargetMachineModel target)
            : base(target)
        {
            OPTION_HIDE_VBAT = true;
            assertClass("SYS");
            assertClass("RTC");
            if (RtuModel.Header.Info.OPTION_LSB < 2) assertClass("GSM");
            assertClass("NET");
            assertClass("CLOUD");
            assertClass("USR");
            assertClass("AIN");
            assertClass("DIN");
            assertClass("DOUT");
            assertClass("LOG");
            assertClass("PRG");
            assertClass("APP");
        }
    }
}
