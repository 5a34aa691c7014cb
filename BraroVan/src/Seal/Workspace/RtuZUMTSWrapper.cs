/*
 * Target RTU wrapper that sets OPTION_HIDE_VBAT and asserts the same class list as the ZGPRS3
 * wrapper, in the same order.
 */
using System.Windows.Forms;

namespace Seal.Workspace
{
    public class RtuZUMTSWrapper : TargetRtuWrapper
    {
        public RtuZUMTSWrapper(TargetMachineModel target)
            : base(target)
        {
            OPTION_HIDE_VBAT = true;
            assertClass("SYS");
            assertClass("RTC");
            // GSM is asserted only when OPTION_LSB is below 2; a value of 1 includes it, and 2
            // skips it.
            if (RtuModel.Header.Info.OPTION_LSB < 2)
            {
                assertClass("GSM");
            }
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
