namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Logger of a module and category, written to with a source and a message or the resource id
	/// of a message.
	/// </summary>
	public interface IATLogging
	{
		/// <summary>
		/// True when debug output is written.
		/// </summary>
		bool IsDebugEnabled { get; }

		/// <summary>
		/// True when entries of level a_logLevel are written.
		/// </summary>
		bool IsLogEnabled(ATLogLevel a_logLevel);

		void Fail(string a_logSource, string a_msg);
		void Fail(string a_logSource, string a_msg, params object[] a_msgArgs);

		void Assert(bool a_switch, string a_logSource);
		void Assert(bool a_switch, string a_logSource, string a_msg);
		void Assert(bool a_switch, string a_logSource, string a_msg, params object[] a_msgArgs);

		void WriteLine(string a_logSource, string a_msg);
		void WriteLine(string a_logSource, string a_msg, params object[] a_msgArgs);
		void WriteLine(ATLogLevel a_logLevel, string a_logSource, string a_msg);
		void WriteLine(ATLogLevel a_logLevel, string a_logSource, string a_msg, params object[] a_msgArgs);

		void WriteLineIf(bool a_condition, string a_logSource, string a_msg);
		void WriteLineIf(bool a_condition, string a_logSource, string a_msg, params object[] a_msgArgs);

		void LOG_INFO(string a_source, string a_msgResId, params object[] a_msgArgs);
		void LOG_INFO(string a_source, string a_msgResId);

		void LOG_ERROR(string a_source, string a_msgResId, params object[] a_msgArgs);
		void LOG_ERROR(string a_source, string a_msgResId);

		void LOG_WARNING(string a_source, string a_msgResId, params object[] a_msgArgs);
		void LOG_WARNING(string a_source, string a_msgResId);

		void LOG_ALERT(string a_source, string a_msgResId, params object[] a_msgArgs);
		void LOG_ALERT(string a_source, string a_msgResId);

		void LOG_DEBUG(string a_source, string a_msg, params object[] a_msgArgs);
		void LOG_DEBUG(string a_source, string a_msg);

		void LOG_DEBUGHIGH(string a_source, string a_msg, params object[] a_msgArgs);
		void LOG_DEBUGHIGH(string a_source, string a_msg);
	}
}
