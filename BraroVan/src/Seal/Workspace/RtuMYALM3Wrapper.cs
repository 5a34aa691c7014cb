/*
 * Target RTU wrapper that adds nothing to TargetRtuWrapper beyond its constructor.
 */
using Seal.Elements;
using System.Windows.Forms;

namespace Seal.Workspace
{
    public class RtuMYALM3Wrapper : TargetRtuWrapper
    {
        public RtuMYALM3Wrapper(TargetMachineModel target)
            : base(target)
        {
        }

    }
}
