using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Seal.Rtu;
using Seal.Forms;

namespace Seal.Windows.Panel
{
    /// <summary>
    /// Shows a device network address, held in one 32-bit register, as text in a label.
    /// </summary>
    public class TestIpAddressMonitor : ITestMonitor
    {
        #region Private variables

        RtuModbusRequest _request;
        Label _ctrl;

        #endregion

        #region Constructor and destructors

        /// <summary>
        /// Constructor for the monitor based on the Request and the Control
        /// </summary>
        /// <param name="request">Modbus Request to monitor</param>
        /// <param name="ctrl">Control that will change to display the monitored value</param>
        public TestIpAddressMonitor(RtuModbusRequest request, Label ctrl)
        {
            // A null request is accepted. The monitor then never subscribes, so the label is never
            // written.
            _request = request;
            _ctrl = ctrl;
            if (_request != null)
            {
                //Ask the poll to register
                _request.IsToMonitor = true;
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
            // Cleared after unsubscribing. The null check in the handler then keeps it away from
            // the released label.
            _request = null;
            _ctrl = null;
        }

        #endregion

        #region Events

        void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            {
                // The register is passed on as read; the text form comes entirely from DataHelper.
                _ctrl.Text = DataHelper.CovertU32ToIpAddress((uint)_request.GetRegU32(0));
            }
        }

        #endregion
    }
}
