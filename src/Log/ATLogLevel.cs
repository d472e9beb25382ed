namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Level of a log entry. A higher number means more detail: a handler writes every entry
	/// whose level is at most its own. The callers spell the levels in several ways; names of one
	/// level share its value.
	/// </summary>
	public enum ATLogLevel
	{
		/// <summary>
		/// Nothing is written.
		/// </summary>
		LogLevel0 = 0,
		None = LogLevel0,

		/// <summary>
		/// Alerts and fatal errors.
		/// </summary>
		LogLevel1 = 1,
		Alert = LogLevel1,
		ALERT = LogLevel1,
		LEVEL_ALERT = LogLevel1,
		Fatal = LogLevel1,

		/// <summary>
		/// Errors.
		/// </summary>
		LogLevel2 = 2,
		Error = LogLevel2,
		ERROR = LogLevel2,
		LEVEL_ERROR = LogLevel2,

		/// <summary>
		/// Warnings.
		/// </summary>
		LogLevel3 = 3,
		Warning = LogLevel3,
		WARNING = LogLevel3,
		LEVEL_WARNING = LogLevel3,
		SYSWARNING = LogLevel3,
		OPTIONAL = LogLevel3,

		/// <summary>
		/// Information.
		/// </summary>
		LogLevel4 = 4,
		Information = LogLevel4,
		Info = LogLevel4,
		INFO = LogLevel4,
		LEVEL_INFO = LogLevel4,
		SYSINFO = LogLevel4,

		/// <summary>
		/// Debug output.
		/// </summary>
		LogLevel8 = 8,
		Debug = LogLevel8,
		DEBUG = LogLevel8,
		LEVEL_DEBUG = LogLevel8,
		SYSTRACE = LogLevel8,

		/// <summary>
		/// All output, including detailed debug output.
		/// </summary>
		LogLevel9 = 9,
		DebugHigh = LogLevel9,
		DEBUGHIGH = LogLevel9,
		LEVEL_ALL = LogLevel9,
		SYSDEBUG = LogLevel9,
	}
}
