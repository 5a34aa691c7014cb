using System;
using System.Linq;
using Seal.Logger.Publisher;


namespace Seal.Logger
{
	/// <summary>
	/// Log helper
	/// </summary>
	public sealed class LogHelper
	{
		/// <summary>
		/// When false, every Assert and AssertEquals overload writes nothing.
		/// </summary>
		public static bool DEF_ASSERT_MODE = true;
		#region Publisher Management

		/// <summary>
		/// Log publisher
		/// </summary>
		private static readonly LogPublisher _publisher = new LogPublisher();
		/// <summary>
		/// Shared log publisher
		/// </summary>
		public static Seal.Logger.Publisher.LogPublisher Message
		{
			// All callers share this single publisher, so handlers subscribed here receive events
			// from every part of the program.
			get { return _publisher; }
		}
		/// <summary>
		/// Is Trace mode enable
		/// </summary>
		public static bool IsTraceEnabled = true;

		/// <summary>
		/// Parse log source value
		/// </summary>
		/// <param name="value">Source name value</param>
		/// <returns>Source ID value</returns>
		public static LogFacility ParseSealLogSource(string value)
		{
			// The name must match an enum member exactly, case included; null, empty or unknown
			// names fall back to System instead of throwing.
			if (!string.IsNullOrEmpty(value) && Enum.GetNames(typeof(LogFacility)).Contains(value))
			{
				return (LogFacility)Enum.Parse(typeof(LogFacility), value);
			}
			return LogFacility.System;
		}
		/// <summary>
		/// Parse log level value
		/// </summary>
		/// <param name="value">Level name value</param>
		/// <returns>Level ID value</returns>
		public static LogLevel ParseSealLogLevel(string value)
		{
			// Same exact-name check as for the source; null, empty or unknown names fall back to
			// Debug.
			if (!string.IsNullOrEmpty(value) && Enum.GetNames(typeof(LogLevel)).Contains(value))
			{
				return (LogLevel)Enum.Parse(typeof(LogLevel), value);
			}
			return LogLevel.Debug;
		}

		#endregion

		#region Test

		/// <summary>
		/// Test (always reports an error)
		/// </summary>
		public static void Assert(string caption, string message)
		{
            // Reports unconditionally whenever assertions are enabled, for code paths that should
            // never be reached.
            if (DEF_ASSERT_MODE)
            {
                System.Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
		}

		/// <summary>
		/// Test (error if obj value is null)
		/// </summary>
		public static void Assert(string caption, string message, object obj)
		{
            if (DEF_ASSERT_MODE && (obj == null))
            {
                System.Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
		}

		/// <summary>
		/// Test (error if Integer  value =0)
		/// </summary>
		public static void Assert(string caption, string message, uint value)
		{
            // Only zero is reported; any non-zero unsigned value passes.
            if (DEF_ASSERT_MODE && (value == 0))
            {
                System.Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
		}

		/// <summary>
		/// Test (error if 	boolean value = false)
		/// </summary>
		public static void Assert(string caption, string message, bool value)
		{
            if (DEF_ASSERT_MODE && (!value))
            {
                System.Console.WriteLine("*** ASSERT: {0} {1} Error", caption, message);
            }
		}

		/// <summary>
		/// Test (error if 	integer value1 != value2)
		/// </summary>
		public static void AssertEquals(string caption, string message, int value1, int value2)
		{
            if (DEF_ASSERT_MODE && (value1 != value2))
            {
                // Both values are printed so the mismatch can be read from the console line.
                System.Console.WriteLine("*** ASSERT: {0} {1} {2} != {3} Error", caption, message, value1.ToString(), value2.ToString());
            }
		}

		/// <summary>
		/// Test (error if 	string value1 != value2)
		/// </summary>
		public static void AssertEquals(string caption, string message, string value1, string value2)
		{
            if (DEF_ASSERT_MODE)
            {
                // Nulls are replaced by the marker before comparing, so two nulls are equal, and a
                // null also equals a real "<NULL>" string.
                if (value1 == null)
                {
                    value1 = LogItem.NULL_ITEM;
                }
                if (value2 == null)
                {
                    value2 = LogItem.NULL_ITEM;
                }
                // Ordinal string comparison: case and whitespace differences are reported.
                if (value1 != value2)
                {
                    System.Console.WriteLine("*** ASSERT: {0} {1} {2} != {3} Error", caption, message, value1, value2);
                }
            }
		}

		#endregion
	}
}
