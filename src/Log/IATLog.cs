/*
 * Declares a logger with two families of calls: debug calls that take the source text explicitly,
 * and trace calls whose source the compiler fills from the caller's member name, file path and
 * line number through caller-info attributes. Each debug call has overloads for a format string
 * with arguments, a plain string and an exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CALBEREL.Atlas.Log.TraceListenerExtensions;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Logger with the debug methods (Fail, Assert, WriteLine) and the trace methods, whose source
	/// is the calling member, file and line.
	/// </summary>
	public interface IATLog
	{
		/// <summary>
		/// True when debug output is written.
		/// </summary>
		bool IsDebugEnabled { get; }

		/// <summary>
		/// True when entries of level a_logLevel are written.
		/// </summary>
		bool IsLogEnabled(ATLogLevel a_logLevel);

		void Fail(string a_source, string a_msg, params object[] a_msgArgs);
		void Fail(string a_source, string a_msg);
		void Fail(string a_source, Exception a_msg);

		/// <summary>
		/// Assert and WriteLineIf take their condition first; the remaining parameters mirror Fail
		/// and WriteLine.
		/// </summary>
		void Assert(bool a_switch, string a_source, string a_msg, params object[] a_msgArgs);
		void Assert(bool a_switch, string a_source, string a_msg);
		void Assert(bool a_switch, string a_source, Exception a_msg);
		void Assert(bool a_switch, string a_source);

		void WriteLineIf(bool a_condition, string a_source, string a_msg, params object[] a_msgArgs);
		void WriteLineIf(bool a_condition, string a_source, string a_msg);
		void WriteLineIf(bool a_condition, string a_source, Exception a_msg);

		void WriteLine(string a_source, string a_msg, params object[] a_msgArgs);
		void WriteLine(string a_source, string a_msg);
		void WriteLine(string a_source, Exception a_msg);

		/// <summary>
		/// Callers pass only the message and optional parameters and leave out the last three, so
		/// the compiler supplies the call site; passing them by hand replaces that source.
		/// </summary>
		void ERROR(object a_msg, IEnumerable<object> a_params = null, ATLogLevel a_level = ATLogLevel.ERROR,
			[CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);
		/// <summary>
		/// The message comes as a delegate, so building it can wait until the entry is known to be
		/// written.
		/// </summary>
		void ERROR(Func<object> a_msgFunc, ATLogLevel a_level = ATLogLevel.ERROR,
			[CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);

		void WARNING(object a_msg, IEnumerable<object> a_params = null, ATLogLevel a_level = ATLogLevel.WARNING,
			[CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);
		void WARNING(Func<object> a_msgFunc, ATLogLevel a_level = ATLogLevel.WARNING,
			[CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);

		void INFO(object a_msg, IEnumerable<object> a_params = null, ATLogLevel a_level = ATLogLevel.INFO,
			[CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);
		void INFO(Func<object> a_msgFunc, ATLogLevel a_level = ATLogLevel.INFO,
			[CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);

		/// <summary>
		/// TRACE defaults to type NONE and level DEBUG (8), so by the rule of ATLogLevel only
		/// handlers set to 8 or 9 write it unless a level is passed.
		/// </summary>
		void TRACE(object a_msg, IEnumerable<object> a_params = null, ATLogEventType a_type = ATLogEventType.NONE, ATLogLevel a_level = ATLogLevel.DEBUG,
			[CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);
		void TRACE(Func<object> a_msgFunc, ATLogEventType a_type = ATLogEventType.NONE, ATLogLevel a_level = ATLogLevel.DEBUG,
			[CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);

		/// <summary>
		/// The condition is nullable, so a call may leave it out entirely; the message and
		/// parameters follow the other trace calls.
		/// </summary>
		void ASSERT(object a_msg, IEnumerable<object> a_params = null, bool? a_condition = null,
			[CallerMemberName] string a_memberName = "", [CallerFilePath] string a_filePath = "", [CallerLineNumber] int a_lineNumber = 0);

		IATActivityTracer StartTraceActivity(string a_activityName, Guid? a_guid = null);
		IATActivityTracer UseTraceActivity(Guid a_guid);
	}
}
