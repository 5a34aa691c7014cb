/*
 * Six named labels, implicitly numbered 0 through 5 in declaration order.
 */
using System;

namespace Seal.Workspace
{
    public enum FirmwarwUpgradeNote
    {
        /// <summary>
        /// Being zero, this is any unassigned field's default.
        /// </summary>
        ForceUpdate,
        Stable,
        Obsolete,
        Testing,
        Unstable,
        Bugged
    }
}
