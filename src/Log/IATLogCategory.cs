/*
 * A named log category with a level. IsActive answers per ATLogLevel, WriteLog takes an entry, and
 * LogHandlerChanged signals a handler change.
 */
using System;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Summary description for IATLogCategory.
	/// </summary>
	public interface IATLogCategory
	{
		int WriteLog (ATLogEntryData a_logData);
		bool IsActive (ATLogLevel a_logLevel);
		ATLogLevel LogLevel { get; }
		string Name { get; }
		void InitLogHandlerParameter(string a_logModule, string a_logCategory);

		event System.EventHandler LogHandlerChanged;
	}
}
