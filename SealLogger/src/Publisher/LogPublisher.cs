namespace Seal.Logger.Publisher
{
	/// <summary>
	/// Log publisher
	/// </summary>
	public class LogPublisher
	{
		/// <summary>
		/// Handlers are called on the publishing thread; a handler that throws stops later handlers
		/// and propagates to the caller.
		/// </summary>
		public event LogEventHandler Subscribe;

		public LogPublisher()
		{
		}
		protected virtual void OnPublish(LogEventArgs e)
		{
			// Copying the delegate first keeps the null check and the call consistent if a handler
			// unsubscribes between them.
			LogEventHandler handler = Subscribe;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		/// <summary>
		/// Write a debug message (low level debug)
		/// </summary>
		/// <param name="line">Message</param>
		public void AddDebugLine(string line)
		{
			// Debug port lines always carry the data name "DEBUG_COM" and never show a message
			// box.
			this.OnPublish(new LogEventArgs(false, LogLevel.Debug, LogFacility.DebugPort, null, line, "DEBUG_COM"));
		}

		/// <summary>
		/// Write a debug message
		/// </summary>
		/// <param name="show">Show the message in a message box</param>
		/// <param name="lvl">log level</param>
		/// <param name="fcy">log facility</param>
		/// <param name="caption">message box caption</param>
		/// <param name="msg">Message</param>
		public void AddItem(bool show, LogLevel lvl, LogFacility fcy, string caption, string msg)
		{
			// Does not attach a data name; use the four-argument overload for that.
			this.OnPublish(new LogEventArgs(show, lvl, fcy, caption, msg, null));
		}
		/// <summary>
		/// Write a debug message
		/// </summary>
		/// <param name="lvl">log level</param>
		/// <param name="fcy">log facility</param>
		/// <param name="msg">Message</param>
		public void AddItem(LogLevel lvl, LogFacility fcy, string msg)
		{
			this.OnPublish(new LogEventArgs(false, lvl, fcy, null, msg, null));
		}
		/// <summary>
		/// Write a debug message
		/// </summary>
		/// <param name="lvl">log level</param>
		/// <param name="fcy">log facility</param>
		/// <param name="msg">Message</param>
		/// <param name="dataname">Attached data name for extract</param>
		public void AddItem(LogLevel lvl, LogFacility fcy, string msg, string dataname)
		{
			this.OnPublish(new LogEventArgs(false, lvl, fcy, null, msg, dataname));
		}

		/// <summary>
		/// Write a debug message
		/// </summary>
		/// <param name="msg">Message</param>
		public void AddDebug(string msg)
		{
			this.OnPublish(new LogEventArgs(false, LogLevel.Debug, LogFacility.System, null, msg, null));
		}
		/// <summary>
		/// Write a debug message
		/// </summary>
		/// <param name="fcy">Facility</param>
		/// <param name="msg">Message</param>
		public void AddDebug(LogFacility fcy, string msg)
		{
			this.OnPublish(new LogEventArgs(false, LogLevel.Debug, fcy, null, msg, null));
		}
		/// <summary>
		/// Write an Error message
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="show">Show Message in Box!</param>
		public void AddError(string msg, bool show = false)
		{
			// Add* helpers default to no message box and always use the Application facility.
			this.OnPublish(new LogEventArgs(show, LogLevel.Error, LogFacility.Application, null, msg, null));
		}

		/// <summary>
		/// Write a Warning message
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="show">Show Message in Box!</param>
		public void AddWarning(string msg, bool show = false)
		{
			this.OnPublish(new LogEventArgs(show, LogLevel.Warning, LogFacility.Application, null, msg, null));
		}

		/// <summary>
		/// Write an Info message
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="show">Show Message in Box!</param>
		public void AddInfo(string msg, bool show = false)
		{
			this.OnPublish(new LogEventArgs(show, LogLevel.Info, LogFacility.Application, null, msg, null));
		}

		/// <summary>
		/// Write a message and show it in a message box
		/// </summary>
		/// <param name="lvl">log level</param>
		/// <param name="fcy">log facility</param>
		/// <param name="caption">message box caption</param>
		/// <param name="msg">Message</param>
		public void ShowItem(LogLevel lvl, LogFacility fcy, string msg, string caption = null)
		{
			// Argument order is message then caption, unlike AddItem which takes caption before
			// message.
			this.OnPublish(new LogEventArgs(true, lvl, fcy, caption, msg, null));
		}

		/// <summary>
		/// Write an Error message and show it in a message box
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="caption">message box caption</param>
		public void ShowError(string msg, string caption = null)
		{
			// Show* helpers always request a message box; whether one appears depends on the
			// subscribers.
			this.OnPublish(new LogEventArgs(true, LogLevel.Error, LogFacility.Application, caption, msg, null));
		}

		/// <summary>
		/// Write an Warning message and show it in a message box
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="caption">message box caption</param>
		public void ShowWarning(string msg, string caption = null)
		{
			this.OnPublish(new LogEventArgs(true, LogLevel.Warning, LogFacility.Application, caption, msg, null));
		}

		/// <summary>
		/// Write an Info message and showIt in a message box
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="caption">message box caption</param>
		public void ShowInfo(string msg, string caption = null)
		{
			this.OnPublish(new LogEventArgs(true, LogLevel.Info, LogFacility.Application, caption, msg, null));
		}
	}
}
