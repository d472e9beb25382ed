using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Formats the messages, sources and exceptions of the trace methods of ATLoggingEx.
	/// </summary>
	public static class ATLogHelper
	{
		/// <summary>
		/// True when the message or one of its parameters is an exception.
		/// </summary>
		public static bool HasException(object a_msg, IEnumerable<object> a_params)
		{
			if (a_msg is Exception)
				return true;
			return a_params != null && a_params.Any(p => p is Exception);
		}

		/// <summary>
		/// The text of a message: a string with parameters is a format string; other messages
		/// are written as their text followed by the parameters. Exceptions are written in full
		/// when a_debug is true, and as type and message otherwise.
		/// </summary>
		public static string FormatMessage(object a_msg, IEnumerable<object> a_params, bool a_debug)
		{
			object[] args = a_params == null ? new object[0] : a_params.Select(p => FormatValue(p, a_debug)).ToArray();
			string msg = Convert.ToString(FormatValue(a_msg, a_debug));
			if (args.Length == 0)
				return msg;

			if (a_msg is string)
			{
				try
				{
					return string.Format(msg, args);
				}
				catch (FormatException)
				{
					// No format string for these parameters: they are appended below.
				}
			}
			StringBuilder text = new StringBuilder(msg);
			foreach (object arg in args)
				text.Append(' ').Append(arg);
			return text.ToString();
		}

		/// <summary>
		/// The source of a trace entry: "file(line): member", the file without its folder.
		/// </summary>
		public static string FormatSource(string a_memberName, string a_filePath, int a_lineNumber)
		{
			string file = string.IsNullOrEmpty(a_filePath) ? string.Empty : Path.GetFileName(a_filePath.Replace('\\', '/'));
			return string.Format("{0}({1}): {2}", file, a_lineNumber, a_memberName);
		}

		/// <summary>
		/// The exception with every inner exception, each with its type, message and stack trace.
		/// </summary>
		public static string CreateFullExceptionText(Exception a_ex)
		{
			if (a_ex == null)
				return string.Empty;
			return a_ex.ToString();
		}

		private static object FormatValue(object a_value, bool a_debug)
		{
			Exception ex = a_value as Exception;
			if (ex == null)
				return a_value;
			return a_debug ? CreateFullExceptionText(ex) : ex.GetType().Name + ": " + ex.Message;
		}
	}
}
