using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Seal.Rtu;
using Seal.Forms;

namespace Seal.Windows.Panel
{
    /// <summary>
    /// Shows the device running time in a label as "D days HH:MM:SS". The register value is taken
    /// as a count of seconds.
    /// </summary>
    public class TestWorkTimerMonitor : ITestMonitor
    {
        #region Public variables

        /// <summary>
        /// Kept as long so the seconds-to-ticks product cannot overflow: the largest uint,
        /// 4,294,967,295 s, times 10,000,000 is about 4.3e16, well inside long.
        /// </summary>
        long _last_value;

        /// <summary>
        /// True until a first value has been received from the Request
        /// </summary>
        public bool IsUndefined { get { return _undef; } }

        /// <summary>
        /// Last value for the data get from the Request
        /// </summary>
        public uint LastValue { get { return (uint)_last_value; } }

        /// <summary>
        /// The monitored Modbus Request
        /// </summary>
        public RtuModbusRequest Request { get { return _request; } }

        bool _undef = true;

        #endregion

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
        public TestWorkTimerMonitor(RtuModbusRequest request, Label ctrl)
        {
            // A null request is accepted. The monitor then never subscribes and never changes the
            // label.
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
            // The handler checks _request before touching _ctrl, so clearing both leaves it with
            // nothing to do.
            _request = null;
            _ctrl = null;
        }

        #endregion

        #region Events

        void request_UpdateEvent(object sender, EventArgs e)
        {
            if (_request != null)
            {
                _last_value = _request.GetRegU32(0);
                _undef = false;
                //decompose
                TimeSpan ts = new TimeSpan(_last_value * 10000000);
                // Days is not padded, the rest always has two digits. For example, 90061 s shows
                // "1 days 01:01:01".
                _ctrl.Text = ts.Days.ToString() + " days " + ts.Hours.ToString("D2") + ":" + ts.Minutes.ToString("D2") + ":" + ts.Seconds.ToString("D2");
            }
        }

        #endregion

    }
}
