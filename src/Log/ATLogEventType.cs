namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Type of a log entry as the event log shows it. NONE leaves the type to the entry's level;
	/// STATUS marks a failed check, which the trace methods log as a warning. The callers spell
	/// the types in several ways; names of one type share its value.
	/// </summary>
	public enum ATLogEventType
	{
		None = 0,
		NONE = None,

		Error = 1,
		ERROR = Error,

		Warning = 2,
		WARNING = Warning,

		Information = 4,
		Info = Information,
		INFO = Information,

		STATUS = 8,
	}
}
