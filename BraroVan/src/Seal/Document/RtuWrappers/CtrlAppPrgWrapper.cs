using Seal.Document.Data;
using Seal.Document.Kits;
using Seal.Elements;
using Seal.Helpers;
using IxvaBex;
using Seal.Rtu;
using Seal.Scripting;
using Seal.Workspace;

namespace Seal.Document.RtuWrappers
{
    /// <summary>
    /// Application program
    /// </summary>
    public class CtrlAppPrgWrapper : BaseElementWrapper
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="target">Target element using this wrapper</param>
        /// <param name="obj">Corresponding device object in the current Xml structure</param>
        public CtrlAppPrgWrapper(TargetRtuWrapper target, RtuObject obj)
            : base(target, obj)
        {
        }
    }
}
