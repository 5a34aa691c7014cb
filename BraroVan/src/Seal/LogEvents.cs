using Seal.Log;

namespace Seal
{
    /// <summary>
    /// Log level for logging events
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Declared from most to least severe, so a lower numeric value means a more severe level.
        /// </summary>
        Alert,
        Error,
        Warning,
        Notice,
        Info,
        Debug,
    };

    /// <summary>
    /// Source area of a log message, carried in LogEventArgs next to the level.
    /// </summary>
    public enum LogFacility
    {
        Application,
        Project,
        Build,
        Import,
        Export,
        Element,
        Modbus,
        System,
    }

    /***************************************************************** 
     * Log model uses the publisher subscriber pattern
     * to ensure the full decoupling between loggers and the log interface.
     *****************************************************************/

    /// <summary>
    /// Define delegate for LogEvent
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void LogEventHandler(object sender, LogEventArgs e);
}
