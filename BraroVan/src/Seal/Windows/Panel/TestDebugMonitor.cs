using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Seal.Rtu;
using Seal.Forms;

namespace Seal.Windows.Panel
{
    /// <summary>
    /// Shows debug flags as check marks. Each list item whose Tag holds a uint bit mask is ticked
    /// when any of its bits is set in the register.
    /// </summary>
    public class TestDebugMonitor : ITestMonitor
    {
        #region Private variables

        RtuModbusRequest _request;
        ListView _ctrl;

        #endregion

        #region Constructor and destructors

        /// <summary>
        /// Constructor for the monitor based on the Request and the Control
        /// </summary>
        /// <param name="request">Modbus Request to monitor</param>
        /// <param name="ctrl">Control that will change to display the monitored value</param>
        public TestDebugMonitor(RtuModbusRequest request, ListView ctrl)
        {
            _request = request;
            _ctrl = ctrl;
            if (_request != null)
            {
                //Force update
                _request.IsToUpdate = true;
                //Set events
                _request.Subscribe += request_UpdateEvent;
            }
        }

        /// <summary>
        /// Start monitoring
        /// </summary>
        public void StartMonitor()
        {
            if (_request != null)
            {
                _request.IsToUpdate = true;
            }
        }

        /// <summary>
        /// Monitoring is finished: remove references to free memory
        /// </summary>
        public void Remove()
        {
            if (_request != null)
            {
                //Request to stop monitor
                _request.IsToMonitor = false;
                //Force update
                _request.IsToUpdate = true;
                //Remove events
                _request.Subscribe -= request_UpdateEvent;
            }
            _request = null;
            _ctrl = null;
        }

        #endregion

        #region Events

        void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            {
                uint value = (uint)_request.GetRegU32(0);

                foreach (ListViewItem item in _ctrl.Items)
                {
                    // Items without a Tag keep whatever check state they have.
                    if (item.Tag != null)
                    {
                        // Tag must hold a boxed uint. Unboxing any other type, even a boxed int,
                        // throws InvalidCastException.
                        uint v = (uint)item.Tag;
                        // For example, value 0x05 ticks items tagged 0x01 and 0x04 and clears one
                        // tagged 0x02. A multi-bit mask is ticked if any one of its bits matches.
                        item.Checked = ((value & v) != 0);
                    }
                }
            }
        }

        #endregion
    }
}
