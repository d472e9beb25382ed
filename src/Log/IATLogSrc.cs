/*
 * Declares logging at six levels, from DEBUGHIGH to ALERT. Each level takes the source of the
 * entry and a message in one of three forms: a prepared ATFormatString, an Exception, or a string
 * with optional format arguments. Every form can be given an ATLogEventType, and most can also be
 * called without one. An implementer routes each overload to its own level, and IATLoggingEx
 * combines this interface with IATLog.
 */
using System;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Logger with one LOG_ method per level, each taking the source of the entry, an optional
	/// event type and the message as format string, exception or text.
	/// </summary>
	public interface IATLogSrc
	{
		/// <summary>
		/// A plain string argument binds to the string overloads rather than to this one, because
		/// an exact type match beats a conversion. Only an ATFormatString value reaches this
		/// overload.
		/// </summary>
		void LOG_DEBUGHIGH(ATLogEventType a_type, string a_source, ATFormatString a_msg);
		void LOG_DEBUGHIGH(string a_source, ATFormatString a_msg);
		void LOG_DEBUGHIGH(ATLogEventType a_type, string a_source, Exception a_msg);
		void LOG_DEBUGHIGH(string a_source, Exception a_msg);
		void LOG_DEBUGHIGH(ATLogEventType a_type, string a_source, string a_msg);
		void LOG_DEBUGHIGH(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs);
		/// <summary>
		/// A call without format arguments binds here, not to the params overload, because C#
		/// prefers the normal form of a method to its expanded params form.
		/// </summary>
		void LOG_DEBUGHIGH(string a_source, string a_msg);
		void LOG_DEBUGHIGH(string a_source, string a_msg, params object[] a_msgArgs);

		void LOG_DEBUG(ATLogEventType a_type, string a_source, ATFormatString a_msg);
		void LOG_DEBUG(string a_source, ATFormatString a_msg);
		void LOG_DEBUG(ATLogEventType a_type, string a_source, Exception a_msg);
		void LOG_DEBUG(string a_source, Exception a_msg);
		void LOG_DEBUG(ATLogEventType a_type, string a_source, string a_msg);
		void LOG_DEBUG(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs);
		void LOG_DEBUG(string a_source, string a_msg, params object[] a_msgArgs);
		void LOG_DEBUG(string a_source, string a_msg);

		void LOG_INFO(ATLogEventType a_type, string a_source, ATFormatString a_msg);
		void LOG_INFO(string a_source, ATFormatString a_msg);
		void LOG_INFO(ATLogEventType a_type, string a_source, Exception a_msg);
		void LOG_INFO(string a_source, Exception a_msg);
		/// <summary>
		/// Unlike the debug levels, INFO, ERROR, WARNING and ALERT accept a string message here
		/// only together with an event type; there is no string overload without one.
		/// </summary>
		void LOG_INFO(ATLogEventType a_type, string a_source, string a_msg);
		void LOG_INFO(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs);

		void LOG_ERROR(ATLogEventType a_type, string a_source, ATFormatString a_msg);
		void LOG_ERROR(string a_source, ATFormatString a_msg);
		void LOG_ERROR(ATLogEventType a_type, string a_source, Exception a_msg);
		void LOG_ERROR(string a_source, Exception a_msg);
		void LOG_ERROR(ATLogEventType a_type, string a_source, string a_msg);
		void LOG_ERROR(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs);

		void LOG_WARNING(ATLogEventType a_type, string a_source, ATFormatString a_msg);
		void LOG_WARNING(string a_source, ATFormatString a_msg);
		void LOG_WARNING(ATLogEventType a_type, string a_source, Exception a_msg);
		void LOG_WARNING(string a_source, Exception a_msg);
		void LOG_WARNING(ATLogEventType a_type, string a_source, string a_msg);
		void LOG_WARNING(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs);

		void LOG_ALERT(ATLogEventType a_type, string a_source, ATFormatString a_msg);
		void LOG_ALERT(string a_source, ATFormatString a_msg);
		void LOG_ALERT(ATLogEventType a_type, string a_source, Exception a_msg);
		void LOG_ALERT(string a_source, Exception a_msg);
		void LOG_ALERT(ATLogEventType a_type, string a_source, string a_msg);
		void LOG_ALERT(ATLogEventType a_type, string a_source, string a_msg, params object[] a_msgArgs);
	}
}
