/*
 * Shows a register holding a count of seconds as elapsed days and time on a Label, with the same
 * cycle as the other test monitors: subscribe on construction, StartMonitor to ask for an update,
 * and Remove to unsubscribe and clear both references.
 */
using System;
using System.Windows.Forms;
using BraroVan.RtuModel;

namespace BraroVan.Panels {


    public class TestWorkTimerMonitor : ITestMonitor {
        RtuModbusRegister _reg;
        Label _ctrl;

        public TestWorkTimerMonitor(RtuModbusRegister reg, Label ctrl) {
            _reg = reg;
            _ctrl = ctrl;

            if (_reg != null) {
                _reg.IsToMonitor = true;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent += new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
        }
        public void StartMonitor() {
            if (_reg != null) {
                _reg.IsToUpdate = true;
            }
        }

        public void Remove() {
            if (_reg != null) {
                _reg.IsToMonitor = false;
                _reg.IsToUpdate = true;
                _reg.UpdateEvent -= new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
            _reg = null;
            _ctrl = null;
        }

        void reg_UpdateEvent(object sender, EventArgs e) {
            if (_reg != null) {
                // Seconds are multiplied by 10,000,000 ticks per second. For example, 90061 s
                // becomes 1 day, 1 hour, 1 minute and 1 second, shown as "1 days 01:01:01" because
                // hours, minutes and seconds are zero-padded to two digits.
                TimeSpan _t = new TimeSpan(_reg.GetRegDouble(0)*10000000L);
                _ctrl.Text =
                       _t.Days + " days " +
                       _t.Hours.ToString("D2") + ":" +
                       _t.Minutes.ToString("D2") + ":" +
                       _t.Seconds.ToString("D2");
            }
        }
    }
}
