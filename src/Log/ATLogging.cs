using System;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Log
{
	#region ATLogging (IATLogging)
	/// <summary>
	/// simple implementation to log on a specific module and category.
	/// </summary>
	public class ATLogging : IATLogging
	{
		#region Implementation
		/// <summary>
		/// Cached category handle, filled lazily by IsActive and reused by every write method,
		/// which call m_log.WriteLog only after IsActive returned true.
		/// </summary>
		private IATLogCategory m_log = null;
		/// <summary>
		/// True while m_log is a stand-alone category built on the default handler because no log
		/// manager existed yet; it makes IsActive swap in the manager's category once one appears.
		/// </summary>
		private bool m_logUninitialized;
		private string m_logCategory;
		private string m_logModule;
		/// <summary>
		/// The two-argument constructor overwrites this with "AtlasSrv", so the empty default is
		/// never used by any shown constructor.
		/// </summary>
		private string m_resIdentifier = "";

		/// <summary>
		/// creates a new log instance.
		/// </summary>
		/// <param name="a_logModule">name of module.</param>
		/// <param name="a_logCategory">name of category</param>
		public ATLogging(string a_logModule, string a_logCategory)
		{
			m_logModule = a_logModule;
			m_logCategory = a_logCategory;
			m_resIdentifier = "AtlasSrv";
		}

		/// <summary>
		/// creates a new log instance.
		/// </summary>
		/// <param name="a_logModule">name of module.</param>
		/// <param name="a_logCategory">name of category</param>
		/// <param name="a_resIdentifier">Identifier for error text Resource</param>
		public ATLogging(string a_logModule, string a_logCategory, string a_resIdentifier)
		{
			m_logModule = a_logModule;
			m_logCategory = a_logCategory;
			m_resIdentifier = a_resIdentifier;
		}

		/// <summary>
		/// Create log entry.
		/// </summary>
		/// <param name="a_logLevel">log level.</param>
		/// <param name="a_logSource">file name and line number.</param>
		/// <param name="a_msg">message</param>
		/// <returns>data that can be written as a log entry.</returns>
		private ATLogEntryData GetLogEntry(ATLogLevel a_logLevel, string a_logSource, string a_msg)
		{
			ATLogEntryData data = new ATLogEntryData(a_logLevel, m_logCategory, a_msg, a_logSource);
			data.Module = m_logModule;
			return data;
		}

		/// <summary>
		/// Checks, if the log level is enabled.
		/// </summary>
		/// <param name="a_logLevel">log level.</param>
		public bool IsActive(ATLogLevel a_logLevel)
		{
			// Any failure while resolving the category or querying the level counts as "not
			// active", so logging never throws into the caller.
			try
			{
				ATLogManager mgr = ATLogManager.Instance;
				if (mgr == null)
				{
					// Without a manager the fallback category is built only once and kept; later
					// calls reuse it until a manager becomes available.
					if (m_log == null)
					{
						m_log = new ATLogCategory(m_logCategory, "", ATLogManager.GetDefaultLogHandler());
						// The handler needs module and category before it can write, since the
						// fallback is not set up by a manager.
						m_log.InitLogHandlerParameter(m_logModule, m_logCategory);
						m_logUninitialized = true;
					}
				}
				else if ((m_log == null) || (m_logUninitialized))
				{
					m_log = mgr.GetLogCategory(m_logModule, m_logCategory);
					m_logUninitialized = false;
				}
				// The manager may return no category for this module and category; then nothing is
				// logged.
				if (m_log == null)
				{
					return false;
				}
				return m_log.IsActive(a_logLevel);
			}
			catch (Exception)
			{
			}
			return false;
		}

		#region Access log resource-method

		/// <summary>
		/// Called if a log entry is written.
		/// </summary>
		/// <param name="a_logLevel">log level.</param>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msgResId">message</param>
		/// <param name="a_msgArgs">arguments</param>
		private void Log(ATLogLevel a_logLevel, string a_source, string a_msgResId, params object[] a_msgArgs)
		{
			// Lookup, formatting and writing failures are all swallowed; a caller gets no signal
			// that an entry was dropped.
			try
			{
				// The level is checked before the resource lookup and formatting, so disabled
				// levels cost no string work.
				if (IsActive(a_logLevel))
				{
					// The message is looked up by resource id in the resource set named at
					// construction, e.g. "AtlasSrv" for the two-argument constructor.
					string pattern = ATResourceServices.GetString(m_resIdentifier, a_msgResId);
					string msg;
					// A null argument array means the resource text is used as is; with arguments
					// the resource services render the text with its arguments.
					if (a_msgArgs == null)
					{
						msg = pattern;
					}
					else
					{
						msg = ATResourceServices.Format(m_resIdentifier, a_msgResId, a_msgArgs);
					}
					// Log resource string
					ATLogEntryData data = GetLogEntry(a_logLevel, a_source, msg);
					m_log.WriteLog(data);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes a literal message, not a resource id, at the given level; the a_debug flag does
		/// not change what is written.
		/// </summary>
		private void LogDebug(ATLogLevel a_logLevel, string a_source, string a_msg, bool a_debug,
							  params object[] a_msgArgs)
		{
			try
			{
				ATLogEntryData data = null;
				if (IsActive(a_logLevel))
				{
					if (data == null)
					{
						string msg;
						// Same rule as for resource texts: null arguments leave the message
						// untouched, otherwise it is a composite format string, e.g. "{0} of {1}"
						// with 3 and 5 gives "3 of 5".
						if (a_msgArgs == null)
						{
							msg = a_msg;
						}
						else
						{
							msg = string.Format(a_msg, a_msgArgs);
						}
						data = GetLogEntry(a_logLevel, a_source, msg);
					}
					m_log.WriteLog(data);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes at Fatal, the highest priority, and marks the entry as a pop-up, so failed
		/// assertions show up as pop-up entries at every level but None.
		/// </summary>
		private void LogFail(string a_source, string a_msg, params object[] a_msgArgs)
		{
			try
			{
				ATLogEntryData data = null;
				if (IsActive(ATLogLevel.Fatal))
				{
					if (data == null)
					{
						string msg;
						if (a_msgArgs == null)
						{
							msg = a_msg;
						}
						else
						{
							msg = string.Format(a_msg, a_msgArgs);
						}
						data = GetLogEntry(ATLogLevel.Fatal, a_source, msg);
						// Pop-up is set only here; no other write path produces pop-up entries.
						data.Popup = true;
					}
					m_log.WriteLog(data);
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion
		#endregion

		#region Implementation of Debugging-Interface

		/// <summary>
		/// Returns if at least debug trace is enabled
		/// </summary>
		public bool IsDebugEnabled
		{
			get
			{
				return (IsActive(ATLogLevel.LEVEL_DEBUG));
			}
		}

		/// <summary>
		/// Traces a debug message that is always output with a high log priority - regardless
		/// if debug or trace priority is selected
		/// </summary>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a debug message</param>
		public void Fail(string a_logSource, string a_msg)
		{
			// The explicit null makes LogFail receive a null argument array, so the message is
			// written verbatim even if it contains braces.
			this.LogFail(a_logSource, a_msg, null);
		}

		/// <summary>
		/// Traces a debug message that is always output with a high log priority - regardless
		/// if debug or trace priority is selected
		/// </summary>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a debug message</param>
		/// <param name="a_msgArgs">array of objects to write as values of format placeholders</param>
		public void Fail(string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			this.LogFail(a_logSource, a_msg, a_msgArgs);
		}

		/// <summary>
		/// Writes an asserting message to the log. If assertion is false assert is always written
		/// to the log, regardless which trace level is selected.
		/// </summary>
		/// <param name="a_switch">the asserted condition</param>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		public void Assert(bool a_switch, string a_logSource)
		{
			// A passing assertion writes nothing; a failing one without a message writes an
			// empty-text pop-up entry.
			if (a_switch == false)
				this.LogFail(a_logSource, "", null);
		}

		/// <summary>
		/// Writes an asserting message to the log. If assertion is false, assert is always written
		/// to the log, regardless which trace level is selected.
		/// </summary>
		/// <param name="a_switch">the asserted condition</param>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a assert message</param>

		public void Assert(bool a_switch, String a_logSource, String a_msg)
		{
			if (a_switch == false)
				this.LogFail(a_logSource, a_msg, null);
		}

		/// <summary>
		/// Writes an asserting message to the log. If assertion is false, assert is always written
		/// to the log, regardless which trace level is selected.
		/// </summary>
		/// <param name="a_switch">the asserted condition</param>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a assert message</param>
		/// <param name="a_msgArgs">array of objects to write as values of format placeholders</param>
		public void Assert(bool a_switch, String a_logSource, String a_msg, params Object[] a_msgArgs)
		{
			if (a_switch == false)
				this.LogFail(a_logSource, a_msg, a_msgArgs);
		}


		/// <summary>
		/// Writes a message to the log if the trace priority is at least debugging or trace 
		/// </summary>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a debugging message</param>
		public void WriteLine(String a_logSource, String a_msg)
		{
			// The cast keeps null as the argument array itself rather than an array holding one
			// null, so the message is not run through string.Format.
			this.LogDebug(ATLogLevel.LEVEL_ALL, a_logSource, a_msg, true, (Object[])null);
		}

		/// <summary>
		/// Writes a message to the log if the trace priority is at least debugging or trace
		/// </summary>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a debug message</param>
		/// <param name="a_msgArgs">array of objects to write as values of format placeholders</param>
		public void WriteLine(String a_logSource, String a_msg, params Object[] a_msgArgs)
		{
			// Calling this overload with no extra arguments passes an empty array, not null, so
			// the message is still formatted and literal braces must be doubled.
			this.LogDebug(ATLogLevel.LEVEL_ALL, a_logSource, a_msg, true, a_msgArgs);
		}

		/// <summary>
		/// Writes a message to the log if the trace priority is at least debugging or trace 
		/// </summary>
		/// <param name="a_logLevel">trace level</param>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a debugging message</param>
		public void WriteLine(ATLogLevel a_logLevel, String a_logSource, String a_msg)
		{
			this.LogDebug(a_logLevel, a_logSource, a_msg, true, (Object[])null);
		}

		/// <summary>
		/// Writes a message to the log if the trace priority is at least debugging or trace
		/// </summary>
		/// <param name="a_logLevel">trace level</param>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a debug message</param>
		/// <param name="a_msgArgs">array of objects to write as values of format placeholders</param>
		public void WriteLine(ATLogLevel a_logLevel, String a_logSource, String a_msg, params Object[] a_msgArgs)
		{
			this.LogDebug(a_logLevel, a_logSource, a_msg, true, a_msgArgs);
		}

		/// <summary>
		/// Write a debug message to log.
		/// If the test condition is true the log message is logged
		/// If the trace priority is at least debugging or trace 
		/// </summary>
		/// <param name="a_condition">if set to True and the debug log level is enabled, the message is logged</param>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a debugging message</param>
		public void WriteLineIf(Boolean a_condition, String a_logSource, String a_msg)
		{
			// The condition is tested before any level check, so a false condition skips even the
			// category lookup.
			if (a_condition)
				this.LogDebug(ATLogLevel.LEVEL_ALL, a_logSource, a_msg, true, (Object[])null);
		}

		/// <summary>
		/// Write a debug message to log.
		/// If the test condition is true the log message is logged
		/// If the trace priority is at least debugging or trace 
		/// </summary>
		/// <param name="a_condition">if set to True and the debug log level is enabled, the message is logged</param>
		/// <param name="a_logSource">filename and linenumber where log has been invoked</param>
		/// <param name="a_msg">a debug message</param>
		/// <param name="a_msgArgs">array of objects to write as values of format placeholders</param>
		public void WriteLineIf(Boolean a_condition, String a_logSource, String a_msg, params Object[] a_msgArgs)
		{
			if (a_condition)
				this.LogDebug(ATLogLevel.LEVEL_ALL, a_logSource, a_msg, true, a_msgArgs);
		}

		#endregion

		#region Access extension-methods

		/// <summary>
		/// Is logging enabled for this log level.
		/// </summary>
		/// <param name="a_logLevel">log level.</param>
		/// <returns>True if logging is enabled for this log level.</returns>
		public bool IsLogEnabled(ATLogLevel a_logLevel)
		{
			// Same result as IsActive, including the lazy creation or swap of the category.
			return IsActive(a_logLevel);
		}
		/// <summary>
		/// Called if a log entry is written.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msgResId">message ResId</param>
		/// <param name="a_msgArgs">args for message</param>
		public void LOG_INFO(string a_source, string a_msgResId, params object[] a_msgArgs)
		{
			// a_msgResId is a resource id, not the message text; see Log for how it is resolved.
			Log(ATLogLevel.LEVEL_INFO, a_source, a_msgResId, a_msgArgs);
		}

		/// <summary>
		/// Called if a log info entry is written.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msgResId">message ResId</param>
		public void LOG_INFO(string a_source, string a_msgResId)
		{
			// Passing null leaves the resource text unformatted.
			Log(ATLogLevel.LEVEL_INFO, a_source, a_msgResId, null);
		}

		/// <summary>
		/// Called if a log entry is written.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msgResId">message ResId</param>
		/// <param name="a_msgArgs">args for message</param>
		public void LOG_ERROR(string a_source, string a_msgResId, params object[] a_msgArgs)
		{
			Log(ATLogLevel.LEVEL_ERROR, a_source, a_msgResId, a_msgArgs);
		}

		/// <summary>
		/// Called if a log error entry is written.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msgResId">message ResId</param>
		public void LOG_ERROR(string a_source, string a_msgResId)
		{
			Log(ATLogLevel.LEVEL_ERROR, a_source, a_msgResId, null);
		}


		/// <summary>
		/// Called if a log entry is written.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msgResId">message ResId</param>
		/// <param name="a_msgArgs">args for message</param>
		public void LOG_WARNING(string a_source, string a_msgResId, params object[] a_msgArgs)
		{
			Log(ATLogLevel.LEVEL_WARNING, a_source, a_msgResId, a_msgArgs);
		}

		/// <summary>
		/// Called if a log warning entry is written.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msgResId">message ResId</param>
		public void LOG_WARNING(string a_source, string a_msgResId)
		{
			Log(ATLogLevel.LEVEL_WARNING, a_source, a_msgResId, null);
		}

		/// <summary>
		/// Called if a log entry is written.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msgResId">message ResId</param>
		/// <param name="a_msgArgs">args for message</param>
		/// 
		public void LOG_ALERT(string a_source, string a_msgResId, params object[] a_msgArgs)
		{
			Log(ATLogLevel.LEVEL_ALERT, a_source, a_msgResId, a_msgArgs);
		}

		/// <summary>
		/// Called if a log alert entry is written.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msgResId">message ResId</param>
		public void LOG_ALERT(string a_source, string a_msgResId)
		{
			Log(ATLogLevel.LEVEL_ALERT, a_source, a_msgResId, null);
		}

		/// <summary>
		/// Called to write a debug message from log configuration.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msg">message string</param>
		/// <param name="a_msgArgs">args for message</param>
		public void LOG_DEBUG(string a_source, string a_msg, params object[] a_msgArgs)
		{
			// Unlike the LOG_INFO family, debug methods take the message text directly instead of
			// a resource id.
			LogDebug(ATLogLevel.LEVEL_DEBUG, a_source, a_msg, false, a_msgArgs);
		}

		/// <summary>
		/// Called to write a debug message from log configuration.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msg">message string</param>
		public void LOG_DEBUG(string a_source, string a_msg)
		{
			LogDebug(ATLogLevel.LEVEL_DEBUG, a_source, a_msg, false, null);
		}

		/// <summary>
		/// Called to write a debug message from log configuration.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msg">message string</param>
		/// <param name="a_msgArgs">args for message</param>
		public void LOG_DEBUGHIGH(string a_source, string a_msg, params object[] a_msgArgs)
		{
			// Written at LEVEL_ALL rather than LEVEL_DEBUG, the same level WriteLine uses when no
			// level is given.
			LogDebug(ATLogLevel.LEVEL_ALL, a_source, a_msg, false, a_msgArgs);
		}

		/// <summary>
		/// Called to write a debug message from log configuration.
		/// </summary>
		/// <param name="a_source">file name and line number.</param>
		/// <param name="a_msg">message string</param>
		public void LOG_DEBUGHIGH(string a_source, string a_msg)
		{
			LogDebug(ATLogLevel.LEVEL_ALL, a_source, a_msg, false, null);
		}
		#endregion
	}
	#endregion
}
