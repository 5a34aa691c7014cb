/*
 * Log opens the Windows Application event log and disposes it when the using block ends.
 */
using System.Diagnostics;
using System.Windows.Forms;
using BraroVan.RtuModel;

namespace BraroVan {
    class TraceLog {
        public static void Log(string data) {
            using (EventLog logs = new EventLog("Application")) {
            }
        }
    }
}
