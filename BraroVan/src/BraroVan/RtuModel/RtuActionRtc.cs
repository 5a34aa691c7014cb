/*
 * RTC action functions, including starting or rotating groups by count or by time, plus trigger,
 * timer and calendar states, where OFF and RESET are zero.
 */
using System.Windows.Forms;

namespace BraroVan.RtuModel
{
    public enum RtuActionRtcFunction { SET_ENABLE, SET_ACTIVE, SET_STATE, START_GROUP_BY_COUNT, START_GROUP_BY_TIME, ROTATE_GROUP_BY_COUNT, ROTATE_GROUP_BY_TIME }
    public enum RtuActionRtcTriggerState { OFF, ON }
    public enum RtuActionRtcTimerState { RESET, STOP, START, PAUSE }
    public enum RtuActionRtcCalendarState { OFF, ON }
}
