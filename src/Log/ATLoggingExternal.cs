/*
 * Writes log entries for the IATLogging interface through one ATLogEventHandlerFile, which is
 * given its directory and file name when this object is constructed. Each interface method passes
 * its entries on with a fixed ATLogLevel to WriteToLogFile, which formats the message, attaches
 * the first Exception found among the arguments, derives an event type and hands the entry to the
 * handler. The level set through SetLogLevel is kept here for IsDebugEnabled and IsLogEnabled and
 * is also forwarded to the handler. Init may be called after construction to let the handler
 * initialise itself.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace CALBEREL.Atlas.Log
{
	public class ATLoggingExternal : IATLogging
	{
		/// <summary>
		/// The level is stored as the enum for the enabled checks here and passed to the handler as
		/// an int.
		/// </summary>
		public void SetLogLevel(ATLogLevel a_logLevel)
		{
			m_logLevel =a_logLevel;
			m_logHandel.SetLogLevel((int)a_logLevel);
		}
		public ATLogLevel GetLogLevel()
		{
			return m_logLevel;
		}
		

		/// <summary>
		/// Any exception from the handler's initialisation is swallowed, so Init never throws to
		/// its caller.
		/// </summary>
		public void Init()
		{
			try
			{
				m_logHandel.InitByGui();
			}
			catch{}

		}
		#region IATLogging Member
		bool IATLogging.IsDebugEnabled
		{
			get
			{
				// Only the two debug levels count as debug-enabled, whatever order the enum values
				// have.
				return (m_logLevel == ATLogLevel.Debug || m_logLevel == ATLogLevel.DebugHigh);
			}
		}

		/// <summary>
		/// True when the level set through SetLogLevel lets entries of a_logLevel through, the
		/// same test the file handler makes.
		/// </summary>
		bool IATLogging.IsLogEnabled(ATLogLevel a_logLevel)
		{
			return m_logLevel >= a_logLevel;
		}

		void IATLogging.Fail(string a_logSource, string a_msg)
		{
			WriteToLogFile(ATLogLevel.Fatal,a_logSource,a_msg);
		}

		void IATLogging.Fail(string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			WriteToLogFile(ATLogLevel.Fatal,a_logSource,a_msg,a_msgArgs);
		}

		/// <summary>
		/// Like ATLogging.Assert, this writes a Warning entry when the switch is false.
		/// </summary>
		void IATLogging.Assert(bool a_switch, string a_logSource)
		{
			if(!a_switch)
			{
				// No message text is given, so the entry's message is null, because WriteToLogFile
				// formats only when there are arguments.
				WriteToLogFile(ATLogLevel.Warning,a_logSource,null);
			}
		}

		void IATLogging.Assert(bool a_switch, string a_logSource, string a_msg)
		{
			if(!a_switch)
			{
				WriteToLogFile(ATLogLevel.Warning,a_logSource,a_msg);
			}
		}

		void IATLogging.Assert(bool a_switch, string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			if(!a_switch)
			{
				WriteToLogFile(ATLogLevel.Warning,a_logSource,a_msg,a_msgArgs);
			}
		}

		void IATLogging.WriteLine(string a_logSource, string a_msg)
		{
			WriteToLogFile(ATLogLevel.Debug,a_logSource,a_msg);
		}

		void IATLogging.WriteLine(string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			WriteToLogFile(ATLogLevel.Debug,a_logSource,a_msg,a_msgArgs);
		}

		void IATLogging.WriteLine(ATLogLevel a_logLevel, string a_logSource, string a_msg)
		{
			// Passing null as the argument array skips formatting, so braces in a_msg stay as
			// written.
			WriteToLogFile(a_logLevel,a_logSource,a_msg,null);
		}

		void IATLogging.WriteLine(ATLogLevel a_logLevel, string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			WriteToLogFile(a_logLevel,a_logSource,a_msg,a_msgArgs);
		}

		void IATLogging.WriteLineIf(bool a_condition, string a_logSource, string a_msg)
		{
			if(a_condition)
			{
				WriteToLogFile(ATLogLevel.Debug,a_logSource,a_msg);
			}
		}

		void IATLogging.WriteLineIf(bool a_condition, string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			if(a_condition)
			{
				WriteToLogFile(ATLogLevel.Warning,a_logSource,a_msg,a_msgArgs);
			}
		}

		void IATLogging.LOG_INFO(string a_source, string a_msg, params object[] a_msgArgs)
		{
			WriteToLogFile(ATLogLevel.Warning,a_source,a_msg,a_msgArgs);
		}

		void IATLogging.LOG_INFO(string a_source, string a_msg)
		{
			WriteToLogFile(ATLogLevel.Warning,a_source,a_msg);
		}

		void IATLogging.LOG_ERROR(string a_source, string a_msg, params object[] a_msgArgs)
		{
			WriteToLogFile(ATLogLevel.Fatal,a_source,a_msg,a_msgArgs);
		}

		void IATLogging.LOG_ERROR(string a_source, string a_msg)
		{
			WriteToLogFile(ATLogLevel.Fatal,a_source,a_msg);
		}

		void IATLogging.LOG_WARNING(string a_source, string a_msg, params object[] a_msgArgs)
		{
			WriteToLogFile(ATLogLevel.Error,a_source,a_msg,a_msgArgs);
		}

		void IATLogging.LOG_WARNING(string a_source, string a_msg)
		{
			WriteToLogFile(ATLogLevel.Error,a_source,a_msg);
		}

		void IATLogging.LOG_ALERT(string a_source, string a_msg, params object[] a_msgArgs)
		{
			WriteToLogFile(ATLogLevel.Warning,a_source,a_msg,a_msgArgs);
		}

		void IATLogging.LOG_ALERT(string a_source, string a_msg)
		{
			WriteToLogFile(ATLogLevel.Warning,a_source,a_msg);
		}

		void IATLogging.LOG_DEBUG(string a_source, string a_msg, params object[] a_msgArgs)
		{
			WriteToLogFile(ATLogLevel.Debug,a_source,a_msg,a_msgArgs);
		}

		void IATLogging.LOG_DEBUG(string a_source, string a_msg)
		{
			WriteToLogFile(ATLogLevel.Debug, a_source, a_msg);
		}

		void IATLogging.LOG_DEBUGHIGH(string a_source, string a_msg, params object[] a_msgArgs)
		{
			WriteToLogFile(ATLogLevel.DebugHigh, a_source, a_msg, a_msgArgs);
		}

		void IATLogging.LOG_DEBUGHIGH(string a_source, string a_msg)
		{
			WriteToLogFile(ATLogLevel.DebugHigh, a_source, a_msg);
		}
		#endregion

		/// <summary>
		/// Starts at Warning, so IsDebugEnabled is false until SetLogLevel chooses a debug level.
		/// </summary>
		private ATLogLevel m_logLevel = ATLogLevel.Warning;
		/// <summary>
		/// The single file handler that every entry of this instance goes through.
		/// </summary>
		private ATLogEventHandlerFile m_logHandel = new ATLogEventHandlerFile();

		/// <summary>
		/// Only the handler's directory and log-file parameters are set here; the level stays at
		/// its Warning default.
		/// </summary>
		public ATLoggingExternal(string a_path, string a_fileName)
		{
			m_logHandel.SetParameterValue("Verzeichnis", a_path);
			m_logHandel.SetParameterValue("LogDatei", a_fileName);
		}

		private void WriteToLogFile( ATLogLevel a_logLevel,string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			string msg = "";
			// Formatting happens only with a non-empty argument list: "Value {0}" with { 5 }
			// becomes "Value 5", while a message with no arguments passes through unchanged, even
			// if it holds braces.
			if(a_msgArgs != null && a_msgArgs.Length > 0)
			{
				msg = string.Format(a_msg, a_msgArgs);
			}
			else
			{
				msg = a_msg;
			}

			// The first argument that is an Exception is attached to the entry, for example ex in
			// { "x", ex }, and it is still used for formatting as well.
			object param0 = a_msgArgs != null ? a_msgArgs.FirstOrDefault(o => o is Exception) : null;

			ATLogEntryData logEntry;

			if (param0 != null && param0 is Exception)
			{
				Exception exception = (Exception)param0;
				logEntry = new ATLogEntryData(a_logLevel, string.Empty, msg, a_logSource, exception);
			}
			else
				logEntry = new ATLogEntryData(a_logLevel, string.Empty, msg, a_logSource);


			//Type
			switch(a_logLevel)
			{
				// Fatal becomes an Error event and Error becomes a Warning event; every other
				// level, including values not listed, becomes an Information event.
				case ATLogLevel.Fatal:
					logEntry.EventType = ATLogEventType.Error;
					break;
        case ATLogLevel.Error:
					logEntry.EventType = ATLogEventType.Warning;
					break;

				case ATLogLevel.Warning:
        case ATLogLevel.Debug:
        case ATLogLevel.DebugHigh:
        case ATLogLevel.Info:
        default:
					logEntry.EventType = ATLogEventType.Information;
					break;
			}
			// No level filtering is done in this class; every entry built here is handed to the
			// handler.
			m_logHandel.WriteLog(logEntry);
		}


	}
}
