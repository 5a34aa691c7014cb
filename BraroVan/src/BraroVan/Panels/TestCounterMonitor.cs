/*
 * Shows a Modbus counter as a fixed-point number on a Label, with the same cycle as the other test
 * monitors: construction flags the register and subscribes, StartMonitor asks for an update, and
 * Remove unsubscribes and clears both references so later events do nothing.
 */
using System;
using System.Windows.Forms;
using BraroVan.RtuModel;

namespace BraroVan.Panels {


    public class TestCounterMonitor : ITestMonitor {
        int _decimalPlaces;
        RtuModbusRegister _reg;
        Label _ctrl;

        public TestCounterMonitor(RtuModbusRegister reg, Label ctrl, int places) {
            _decimalPlaces = places;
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
                // The value from GetRegDouble(0) is cast to a signed 32-bit integer before it is
                // formatted with the configured decimal places.
                Int32 A = (Int32 )_reg.GetRegDouble(0);
                _ctrl.Text = BraroVan.DataHelper.ParamDecimalFixed(A, _decimalPlaces);
            }
        }
    }
}
