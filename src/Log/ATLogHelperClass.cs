/*
 * Turns a handler description object back into the data object that is stored in the directory,
 * and maps a log entry's event type to an event-log type name. It has only static members and a
 * private constructor, so it is never created from outside.
 */
using CALBEREL.Atlas.Directory;


namespace CALBEREL.Atlas.Log
{
	public class ATLogHelperClass
	{
		private ATLogHelperClass()
		{
		}

		/// <summary>
		/// Liefer ein Datenobjekt des Log-Handlers.
		/// </summary>
		/// <param name="a_handlerInfo">LogHandlerInfo.</param>
		/// <returns>Datenobjekt.</returns>
		public static ATLogHandlerData GetHandlerData(ATLogHandlerInfo a_handlerInfo)
		{
			// The parameter Hashtable is handed over by reference, so later edits through either
			// object show in both; the level is copied on the next line because this constructor
			// takes none.
			ATLogHandlerData data = new ATLogHandlerData(a_handlerInfo.Key,
				a_handlerInfo.ClassName,a_handlerInfo.Description, a_handlerInfo.GetParameterCollection()); 
    	data.LogLevel = a_handlerInfo.LogLevel;
			return data;
		}

    /// <summary>
		/// Liefert den Typ des Evenlogs (Warning, Error, ...)
		/// </summary>
		/// <param name="a_event">LogEvent</param>
		/// <returns>winEventLogType</returns>
		private static string GetWinEventLogType(ATLogEntryData a_event)
		{
			// Any event type other than the three listed keeps this "Information" default.
			string winEventLogType = "Information";
			switch(a_event.EventType)
			{
				case ATLogEventType.Information:
					winEventLogType = "Information";
					break;
				case ATLogEventType.Warning:
					winEventLogType = "Warning";
					break;
				case ATLogEventType.Error:
					winEventLogType = "Error";
					break;
			}
			return winEventLogType;
		}
	}
}
