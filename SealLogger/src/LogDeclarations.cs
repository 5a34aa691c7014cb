namespace Seal.Logger
{
	/// <summary>
	/// Log event handler
	/// </summary>
	public delegate void LogEventHandler(object sender, LogEventArgs e);

	/// <summary>
	/// Syslog Level
	/// </summary>
	public enum LogLevel
	{
		/// <summary>
		/// Declaration order sets the numeric values, from Alert at 0 to Debug at 5; inserting or
		/// reordering members changes stored or compared numbers.
		/// </summary>
		Alert,
		Error,
		Warning,
		Notice,
		Info,
		Debug
	}
	/// <summary>
	/// Syslog Facility
	/// </summary>
	public enum LogFacility
	{
		/// <summary>
		/// Names here are what ParseSealLogSource accepts; renaming a member breaks parsing of
		/// saved names.
		/// </summary>
		Application,
		Workspace,
		Project,
		SealEncoder,
		SealDecoder,
		SealElement,
		Import,
		Export,
		Target,
		ModemGsm,
		Modbus,
		ModbusMaster,
		ModbusClient,
		Network,
		Cloud,
		DataBase,
		DebugPort,
		DebugTool,
		Analytics,
		System,
		ModbusProtocol
	}
}
