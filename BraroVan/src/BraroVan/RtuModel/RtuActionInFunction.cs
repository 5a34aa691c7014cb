/*
 * Input action reset functions for counters, totalizers, work timers, or all of them at once.
 */
using System.Windows.Forms;

namespace BraroVan.RtuModel
{
    public enum RtuActionInFunction { RESET_COUNTER, RESET_COUNTER_NOTIFY, RESET_COUNTERS, RESET_COUNTERS_NOTIFY, RESET_TOTALIZER, RESET_TOTALIZERS, RESET_WORKTIMER, RESET_WORKTIMERS, RESET_ALL }
}
