/*
 * Shows a register as an IP address on a Label, with the shared cycle: construction flags the
 * register and subscribes, StartMonitor asks for an update, and Remove unsubscribes and clears
 * both references so late events do nothing.
 */
using System;
using System.Windows.Forms;
using BraroVan.RtuModel;

namespace BraroVan.Panels {


    public class TestIpAddressMonitor : ITestMonitor {
        RtuModbusRegister _reg;
        Label _ctrl;

        public TestIpAddressMonitor(RtuModbusRegister reg, Label ctrl) {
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
                // The value from GetRegDouble(0) is taken as an unsigned 32-bit number and turned
                // into text by DataHelper.
                _ctrl.Text = BraroVan.DataHelper.CovertU32ToIpAddress((UInt32)_reg.GetRegDouble(0));
            }
        }
    }
}
