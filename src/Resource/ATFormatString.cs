using System;
using System.Text;

namespace CALBEREL.Atlas.Resource
{
	/// <summary>
	/// A format string with its arguments, formatted only when it is read, so a log entry that is
	/// not written costs no formatting.
	/// </summary>
	[Serializable]
	public class ATFormatString
	{
		private readonly string m_format;
		private readonly object[] m_args;

		private ATFormatString(string a_format, object[] a_args)
		{
			m_format = a_format ?? string.Empty;
			m_args = a_args ?? new object[0];
		}

		/// <summary>
		/// Format string a_format with the arguments a_args, for a log entry.
		/// </summary>
		public static ATFormatString CreateForLogging(string a_format, params object[] a_args)
		{
			return new ATFormatString(a_format, a_args);
		}

		/// <summary>
		/// An empty text, for entries that carry only their source and type.
		/// </summary>
		public static ATFormatString CreateForLogging()
		{
			return new ATFormatString(string.Empty, null);
		}

		/// <summary>
		/// The text of a_format for a log entry. Exceptions among the arguments are written with
		/// their inner exceptions and stack traces when a_debug is true, and as type and message
		/// otherwise. A format string that does not fit its arguments is written as it is,
		/// followed by the arguments.
		/// </summary>
		public static string GetValueForLogging(ATFormatString a_format, bool a_debug)
		{
			if (a_format == null)
				return string.Empty;

			object[] args = new object[a_format.m_args.Length];
			for (int i = 0; i < args.Length; i++)
			{
				Exception ex = a_format.m_args[i] as Exception;
				args[i] = ex == null ? a_format.m_args[i] : (object)FormatException(ex, a_debug);
			}

			if (args.Length == 0)
				return a_format.m_format;

			try
			{
				return string.Format(a_format.m_format, args);
			}
			catch (FormatException)
			{
				StringBuilder text = new StringBuilder(a_format.m_format);
				foreach (object arg in args)
					text.Append(' ').Append(arg);
				return text.ToString();
			}
		}

		private static string FormatException(Exception a_ex, bool a_debug)
		{
			if (a_debug)
				return a_ex.ToString();
			return a_ex.GetType().Name + ": " + a_ex.Message;
		}

		/// <summary>
		/// The text for a log entry, exceptions written as type and message.
		/// </summary>
		public override string ToString()
		{
			return GetValueForLogging(this, false);
		}
	}
}
