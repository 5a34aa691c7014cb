/*
 * Output action functions for setting state, timed pulses and PWM duty, and the output states,
 * NONE being zero.
 */
using System.Windows.Forms;

namespace BraroVan.RtuModel
{
    public enum RtuActionOutFunction { SET_STATE, PULSE1_OFF_TIMED, PULSE1_ON_TIMED, PULSE2_OFF_TIMED, PULSE2_ON_TIMED, SET_PWM1_DUTY, SET_PWM2_DUTY }
    public enum RtuActionOutState { NONE, RESET, SET, TOGGLE, PULSE_RESET, PULSE_SET, PULSE_TOGGLE }
}
