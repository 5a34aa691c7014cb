/*
 * Mirrors a register's bits onto a ListView: each item whose Tag holds a UInt32 mask is checked
 * when any bit of that mask is set in the register value. Unlike the label monitors, the
 * constructor sets only IsToUpdate and does not flag the register for monitoring, but Remove still
 * clears IsToMonitor.
 */
using System;
using System.Windows.Forms;
using BraroVan.RtuModel;

namespace BraroVan.Panels {


    public class TestDebugMonitor : ITestMonitor {
        RtuModbusRegister _reg;
        ListView _ctrl;

        public TestDebugMonitor(RtuModbusRegister reg, ListView ctrl) {
            _reg = reg;
            _ctrl = ctrl;

            if (_reg != null) {
                _reg.IsToUpdate = true;
                _reg.UpdateEvent += new RtuModbusRegisterUpdateEventHandler(reg_UpdateEvent);
            }
        }

        public void StartMonitor() {
            if ( _reg != null) {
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
                UInt32 data = (UInt32)_reg.GetRegDouble(0);
                UInt32 Part;
                foreach(ListViewItem Item in _ctrl.Items){
                    // Items with no Tag keep their state, and a Tag must be a boxed UInt32 for the
                    // unboxing cast to work. For data 0x05, an item with mask 0x04 is checked and
                    // one with 0x02 is unchecked.
                    if (Item.Tag != null) {
                        Part = (UInt32)Item.Tag;
                        Item.Checked = ( ( data & Part) != 0);
                    }
                }
             }
        }
    }
}
