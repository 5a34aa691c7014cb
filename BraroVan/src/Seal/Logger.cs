/*
 * Carries log records and offers static logging helpers. LogEventArgs holds a level, a facility, a
 * message and an optional data name, and formats them as one line. Logger exposes one shared
 * publisher through Message, turns strings into LogFacility or LogLevel values with fallbacks, and
 * offers Assert and AssertEquals checks. These checks write to the console only while
 * WorkspaceManager.DEF_ASSERT_MODE is true.
 */
using System.Linq;

namespace Seal
{
    public class LogEventArgs : System.EventArgs
    {
        public LogLevel Level { get; set; }
        public LogFacility Facility { get; set; }
        public System.String Message { get; set; }
        public System.String DataName { get; set; }

        /// <summary>
        /// Defaults are Debug level, System facility and null text; ToString then appends nothing
        /// for the null Message and skips the data-name suffix.
        /// </summary>
        public LogEventArgs()
        {
            Level = LogLevel.Debug;
            Facility = LogFacility.System;
            Message = null;
            DataName = null;
        }

        public LogEventArgs(LogLevel lvl, LogFacility fcy, System.String msg, System.String dataname)
        {
            Level = lvl;
            Facility = fcy;
            Message = msg;
            DataName = dataname;
        }

        /// <summary>
        /// Level and facility are each left-aligned and padded to 14 characters, so Debug becomes
        /// "Debug" plus nine spaces; this keeps messages in a column.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Log ");
            sb.AppendFormat("{0,-14}", Level.ToString());
            sb.AppendFormat("{0,-14}", Facility.ToString());
            sb.Append(Message);
            if (DataName != null)
            {
                sb.Append(" :");
                sb.Append(DataName);
            }

            return sb.ToString();
        }
    }

    public sealed class Logger {
        /// <summary>
        /// Created once when the type initializes; every caller of Message gets this same instance.
        /// </summary>
        static readonly Log.LogPublisher _publisher = new Log.LogPublisher();

        public static Log.LogPublisher Message { get { return _publisher; } }

        public static LogFacility ParseSealLogSource(System.String value)
        {
            // Checking GetNames first needs an exact, case-sensitive name match, so "system" or a
            // numeric string falls back to System instead of reaching Enum.Parse.
            if (value != null && value != System.String.Empty && System.Enum.GetNames(typeof(LogFacility)).Contains(value))
            {
                return ((LogFacility)System.Enum.Parse(typeof(LogFacility), value));
            }
            else
            {
                return LogFacility.System;
            }
        }

        public static LogLevel ParseSealLogLevel(System.String value)
        {
            // Same rule as the facility parser; anything that is not an exact LogLevel name yields
            // Debug.
            if (value != null && value != System.String.Empty && System.Enum.GetNames(typeof(LogLevel)).Contains(value))
            {
                return ((LogLevel)System.Enum.Parse(typeof(LogLevel), value));
            }
            else
            {
                return LogLevel.Debug;
            }
        }

        public static void Assert(string caption, string message)
        {
            // None of the asserts throws; a failed check only prints a line, and with
            // DEF_ASSERT_MODE off nothing is checked at all.
            if (Seal.Workspace.WorkspaceManager.DEF_ASSERT_MODE)
            {
                System.Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
        }

        public static void Assert(string caption, string message, object obj)
        {
            if (Seal.Workspace.WorkspaceManager.DEF_ASSERT_MODE && obj == null)
            {
                System.Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
        }

        public static void Assert(string caption, string message, uint value)
        {
            // Zero counts as failure here, so any nonzero value passes.
            if (Seal.Workspace.WorkspaceManager.DEF_ASSERT_MODE && value == 0)
            {
                System.Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
        }

        public static void Assert(string caption, string message, bool value)
        {
            if (Seal.Workspace.WorkspaceManager.DEF_ASSERT_MODE && !value)
            {
                System.Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
        }

        public static void AssertEquals(string caption, string message, int value1, int value2)
        {
            if (Seal.Workspace.WorkspaceManager.DEF_ASSERT_MODE && value1 != value2)
            {
                System.Console.WriteLine("*** ASSERT: {0} {1} {2} != {3} Error", caption, message, value1.ToString(), value2.ToString());
            }
        }

        public static void AssertEquals(string caption, string message, string value1, string value2)
        {
            if (Seal.Workspace.WorkspaceManager.DEF_ASSERT_MODE)
            {
                // Swapping null for "<NULL>" lets two nulls compare equal and prints something
                // readable, but a real "<NULL>" string also matches a null.
                if (value1 == null) value1 = "<NULL>";
                if (value2 == null) value2 = "<NULL>";
                if (value1 != value2)
                {
                    System.Console.WriteLine("*** ASSERT: {0} {1} {2} != {3} Error", caption, message, value1, value2);
                }
            }
        }
    }
}
