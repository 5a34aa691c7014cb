/*
 * Builds a LogEventArgs from a level, facility, message and optional data name, and raises the
 * Subscribe event with it so that every attached handler receives the entry. The shorter methods
 * fix the level to Info, Debug or Error and default the facility to System when none is given.
 */
namespace Seal.Log
{
    /// <summary>
    /// Manage Log event and dispatching to customers.
    /// </summary>
    public class LogPublisher
    {
        // Subscribe event
        public event LogEventHandler Subscribe;

        public LogPublisher()
        {
        }

        protected virtual void OnPublish(LogEventArgs e)
        {
            // With no handler attached, the entry is dropped without error.
            if (Subscribe != null)
                Subscribe(this, e);
        }

        public void AddItem(LogLevel lvl, LogFacility fcy, string msg)
        {
            // Entries logged without a data name carry null in its place.
            OnPublish(new LogEventArgs(lvl, fcy, msg, null));
        }

        public void AddItem(LogLevel lvl, LogFacility fcy, string msg, string dataname)
        {
            OnPublish(new LogEventArgs(lvl, fcy, msg, dataname));
        }

        public void AddInfo(string msg)
        {
            OnPublish(new LogEventArgs(LogLevel.Info, LogFacility.System, msg, null));
        }

        public void AddInfo(LogFacility fcy, string msg)
        {
            OnPublish(new LogEventArgs(LogLevel.Info, fcy, msg, null));
        }
        public void AddDebug(string msg)
        {
            OnPublish(new LogEventArgs(LogLevel.Debug, LogFacility.System, msg, null));
        }

        public void AddDebug(LogFacility fcy, string msg)
        {
            OnPublish(new LogEventArgs(LogLevel.Debug, fcy, msg, null));
        }
        public void AddError(string msg)
        {
            OnPublish(new LogEventArgs(LogLevel.Error, LogFacility.System, msg, null));
        }
    }
}
