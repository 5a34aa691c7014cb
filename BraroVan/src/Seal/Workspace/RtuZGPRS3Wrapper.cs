/*
 * Target RTU wrapper that sets OPTION_HIDE_VBAT and then calls assertClass for a fixed list of
 * class names. GSM is included only for some header option values.
 */
using Seal.Elements;
using System.Windows.Forms;

namespace Seal.Workspace
{
    public class RtuZGPRS3Wrapper : TargetRtuWrapper
    {
        public RtuZGPRS3Wrapper(TargetMachineModel target)
            : base(target)
        {
            OPTION_HIDE_VBAT = true;
            assertClass("SYS");
            assertClass("RTC");
            // GSM is asserted only when OPTION_LSB is below 2; for example 0 or 1 includes it, and
            // 2 or more skips it.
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
