using System;
using System.Text;

namespace Seal.Logger
{
	/// <summary>
	/// LogEventArgs defines the event arguments for seal logger connected client event trap
	/// </summary>
	public class LogEventArgs : EventArgs
	{	
		/// <summary>
		/// Show an error in the MessageBox
		/// </summary>
		public bool ShowMessageBox { get; set; }

		/// <summary>
		/// Log level
		/// </summary>
		public LogLevel Level { get; set; }

		/// <summary>
		/// Log facility
		/// </summary>
		public LogFacility Facility { get; set; }

		/// <summary>
		/// The MessageBox caption if any.
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// The log event message
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Name of the data attached to the log.
		/// NULL if not used.
		/// </summary>
		public string DataName { get; set; }
		
		/// <summary>
		/// Construct a LogEventArgs with default values
		/// </summary>
		public LogEventArgs()
		{
			// Defaults here must match Remove(), which resets to the same values; change both
			// together.
			this.ShowMessageBox = false;
			this.Level = LogLevel.Debug;
			this.Facility = LogFacility.System;
			this.Caption = null;
			this.Message = null;
			this.DataName = null;
		}
		/// <summary>
		/// Creates a LogEventArgs with the indicated values.
		/// </summary>
		/// <param name="show">Show the log message in a message box</param>
		/// <param name="lvl">The log level</param>
		/// <param name="fcy">The log facility</param>
		/// <param name="caption">Log caption</param>
		/// <param name="msg">Log message string</param>
		/// <param name="dataname">Associated data name</param>
		public LogEventArgs(bool show, LogLevel lvl, LogFacility fcy, string caption, string msg, string dataname)
		{
			this.ShowMessageBox = show;
			this.Level = lvl;
			this.Facility = fcy;
			this.Caption = caption;
			this.Message = msg;
			this.DataName = dataname;
		}

		/// <summary>
		/// Produces "Log " then level and facility, each left-aligned and padded to 14 characters,
		/// so columns line up for names up to 14 characters; longer names push later fields right.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
            sb.Append("Log ");
			sb.AppendFormat("{0,-14}", Level.ToString());
			sb.AppendFormat("{0,-14}", Facility.ToString());

			// Each optional part is appended only when non-null, so an empty string still adds its
			// separator while null adds nothing.
			if (this.Caption != null)
			{
				sb.Append(" - ");
				sb.Append(this.Caption);
			}
			if (this.Message != null)
			{
				// The message separator has no trailing space, e.g. caption "Init" and message
				// "done" give " - Init :done".
				sb.Append(" :");
				sb.Append(this.Message);
			}
			if (this.DataName != null)
			{
				sb.Append(" - ");
				sb.Append(this.DataName);
			}
			return sb.ToString();
		}
		/// <summary>
		/// Reset all informations to their default values
		/// </summary>
		public void Remove()
		{
			// Restores the same defaults as the parameterless constructor so an instance can be
			// reused.
			this.ShowMessageBox = false;
			this.Level = LogLevel.Debug;
			this.Facility = LogFacility.System;
			this.Caption = null;
			this.Message = null;
			this.DataName = null;
		}

	}
}
