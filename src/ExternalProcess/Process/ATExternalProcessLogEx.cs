using System;

using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.ExternalProcess.Process
{
	/// <summary>
	/// Logging for external processes to Windows events, with a log-level that can be inherited from another logger
	/// </summary>
	public class ATExternalProcessLogEx : ATLoggingEx
	{
		/// <summary>
		/// Default severity level for Atlas user processes in case syslog is not active (if syslog is active, the log-level is acquired from syslog).
		/// </summary>
		public const ATLogLevel DefaultLogLevel = ATLogLevel.SYSWARNING;

		// -----------------------------------------------------------------------
		// --- construction -----------------------------------------------------
		// -----------------------------------------------------------------------
		#region Construction

		public ATExternalProcessLogEx(string a_logModule, string a_logCategory)
			: base(a_logModule, a_logCategory)
		{
		}

		#endregion Construction

		//





		// -----------------------------------------------------------------------
		// --- methods ----------------------------------------------------------
		// -----------------------------------------------------------------------
		#region Methods

		/// <summary>
		/// Set the log-level for this object, acquired from syslog presumably.
		/// </summary>
		public bool SetLogLevel(ATLogLevel a_level)
		{
			// Only an ATLogCategory with a handler can take a level. In any other case this
			// returns false and changes nothing.
			ATLogCategory category = this.LogCategory as ATLogCategory;
			if (category == null)
				return false;

			ATLogEventHandler eventHandler = category.LogHandler;
			if (eventHandler == null)
				return false;

			eventHandler.SetLogLevel(a_level);
			return true;
		}

		/// <summary>
		/// Inherit the log level from another log object, primarily to/from syslog
		/// </summary>
		public bool SetLogLevel(IATLoggingEx a_source)
		{
			return SetLogLevel(this, a_source);
		}

		/// <summary>
		/// Get the log-level for any logger - even with just a partial implementation.
		/// </summary>
		public static Tuple<bool, ATLogLevel> GetLogLevel(IATLoggingEx a_logger)
		{
			if (a_logger == null)
			{
				return new Tuple<bool, ATLogLevel>(false, DefaultLogLevel);
			}

			// Levels are probed from most to least verbose, so the first active one is returned. A
			// source with debug on reports SYSDEBUG even if other levels are also active.
			ATLogLevel level = ATLogLevel.SYSDEBUG;
			if (a_logger.IsActive(level))
			{
				return new Tuple<bool, ATLogLevel>(true, level);
			}
			level = ATLogLevel.SYSTRACE;
			if (a_logger.IsActive(level))
			{
				return new Tuple<bool, ATLogLevel>(true, level);
			}
			level = ATLogLevel.SYSINFO;
			if (a_logger.IsActive(level))
			{
				return new Tuple<bool, ATLogLevel>(true, level);
			}
			level = ATLogLevel.SYSWARNING;
			if (a_logger.IsActive(level))
			{
				return new Tuple<bool, ATLogLevel>(true, level);
			}

			// either this is an illegal logger, or no sys log is available
			return new Tuple<bool, ATLogLevel>(false, DefaultLogLevel);
		}

		/// <summary>
		/// Set the log level from two different instances of a Windows event logs
		/// </summary>
		public static bool SetLogLevel(IATLoggingEx a_target, IATLoggingEx a_source)
		{
			if (a_target == null)
				return false;
			if (a_source == null)
				return false;

			// Only an ATExternalProcessLogEx target can receive a level. Other loggers give false.
			ATExternalProcessLogEx target = a_target as ATExternalProcessLogEx;
			if (target == null)
				return false;

			Tuple<bool, ATLogLevel> level = GetLogLevel(a_source);

			ATLogLevel logLevel = DefaultLogLevel;
			if (level.Item1)
			{
				logLevel = level.Item2;
			}

			return target.SetLogLevel(logLevel);
		}

		/// <summary>
		/// Create the log-level dependent log for an Atlas user process or any Atlas application subcomponent using a log category
		/// that has been created externally.
		/// </summary>
		public static ATExternalProcessLogEx CreateFromLogCategoryEx(string a_moduleName, string a_categoryName, ATLogCategory a_logCategory)
		{
			ATExternalProcessLogEx logProcess = new ATExternalProcessLogEx(a_moduleName, a_categoryName);
			// Replaces the category made by the base constructor, so the passed category and its
			// handler decide where the output goes.
			logProcess.LogCategory = a_logCategory;
			return logProcess;
		}

		/// <summary>
		/// Create the log-level dependent log for an Atlas user process or any Atlas application subcomponent, logging to the Windows Event Log.
		/// Default module is the process name.
		/// Default category is "External Process".
		/// </summary>
		public static IATLoggingEx CreateProcessLog(string a_logModule, string a_logCategory, ATLogLevel a_level)
		{
			string moduleName = String.IsNullOrWhiteSpace(a_logModule) ? ATProcessInfo.ProcessName : a_logModule;
			// The source name is fixed, so every caller logs under the same event source in the
			// Application log.
			string eventSource = "XPhone Connect Server";
			string categoryName = (String.IsNullOrWhiteSpace(a_logCategory) ? "External Process" : a_logCategory);

			// EventSource is important for logging to Windows Event Log, the other values are ignorable, if category is set
			ATLogEventHandlerWinEvent logEvents = new ATLogEventHandlerWinEvent();
			logEvents.SetParameterValue("EventSource", eventSource);
			logEvents.SetParameterValue("LogName", "Application");

			// the category value uses the same definition as the log category name
			ATLogCategory logCategory = new ATLogCategory(categoryName, categoryName, logEvents);

			// log-level for the log events
			logEvents.SetLogLevel(a_level);

			ATExternalProcessLogEx logProcess = CreateFromLogCategoryEx(moduleName, categoryName, logCategory);

			return logProcess;
		}

		public static IATLoggingEx CreateProcessLog(string a_logModule, string a_logCategory)
		{
			// Defaults to SYSWARNING, the same value as DefaultLogLevel.
			return CreateProcessLog(a_logModule, a_logCategory, ATLogLevel.SYSWARNING);
		}

		public static IATLoggingEx CreateProcessLog(string a_logCategory)
		{
			return CreateProcessLog(ATProcessInfo.ProcessName, a_logCategory, ATLogLevel.SYSWARNING);
		}

		#endregion Methods
	}
}
