using System;
using System.Text;

namespace Seal.Logger.Publisher
{
	/// <summary>
	/// A single Log Item
	/// </summary>
	public class LogItem
	{
		/// <summary>
		/// Marker for NULL element
		/// </summary>
		public static string NULL_ITEM = "<NULL>";

		/// <summary>
		/// Timestamps as DateTime item
		/// </summary>
		public DateTime Timestamp;

		/// <summary>
		/// Debug level
		/// </summary>
		public LogLevel Level;

		/// <summary>
		/// Debug facility
		/// </summary>
		public LogFacility Facility;

        /// <summary>
        /// Debug Message
        /// </summary>
        public string Message;
		/// <summary>
        /// Optional attached data
		/// </summary>
		public object Data;
		
		/// <summary>
		/// logevent construction
		/// </summary>
		/// <param name="e">Event that generates the log</param>
		public LogItem(LogEventArgs e)
		{
            // Local time at construction, not the moment the event was raised.
            Timestamp = DateTime.Now;
            Level = e.Level;
            Facility = e.Facility;
            // Only the data name string is stored, not the data itself.
            Data = e.DataName;
            // A null message yields the marker even when a caption is set, so the caption is
            // dropped.
            if (e.Message == null)
            {
                Message = NULL_ITEM;
            }
            else if (e.Caption != null)
            {
                // Caption and message are joined with a colon and no space, e.g. "Init:done".
                Message = string.Format("{0}:{1}", e.Caption, e.Message);
            }
            else
            {
                Message = e.Message;
            }
		}

		/// <summary>
		/// Timestamp padded to 22 characters, then level and facility padded to 14 each, then the
		/// message.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("{0,-22}", this.Timestamp.ToString());
            sb.AppendFormat("{0,-14}", this.Level.ToString());
            sb.AppendFormat("{0,-14}", this.Facility.ToString());
            sb.Append(this.Message);
			return sb.ToString();
		}

		/// <summary>
		/// Remove all informations except Timestamp
		/// </summary>
		public void Remove()
		{
			// Timestamp, level and facility stay as they were; only the text and data are cleared.
			this.Message = null;
			this.Data = null;
		}
	}
}
