using System;
using System.Text;

namespace CALBEREL.Atlas.Data.XmppMigration {
	/// <summary>
	/// Immutable outcome of one step or update: a success flag, message, details and optional
	/// exception. Message and Details are never null.
	/// </summary>
	public sealed class ATDataXmppResult {
		/// <summary>Static succeeded result with no further details</summary>
		public static readonly ATDataXmppResult SUCCEEDED = new ATDataXmppResult(true);

		/// <summary>Static failed result with no further details</summary>
		public static readonly ATDataXmppResult FAILED = new ATDataXmppResult(false);

		private string m_toString;

		/// <summary>Result success indicator</summary>
		public bool Success { get; private set; }

		/// <summary>Short message</summary>
		public string Message { get; private set; }

		/// <summary>Additional details (e.g.) execution time</summary>
		public string Details { get; private set; }

		/// <summary>Optional error (optional)</summary>
		public Exception Error { get; private set; }

		/// <summary>Create result object</summary>
		/// <param name="a_success">Result success indicator</param>
		/// <param name="a_message">Short message</param>
		/// <param name="a_details">Additional details (e.g.) execution time</param>
		/// <param name="a_error">Optional error</param>
		public ATDataXmppResult(bool a_success, string a_message = null, string a_details = null, Exception a_error = null) {
			Success = a_success;
			Message = a_message ?? string.Empty;
			Details = a_details ?? string.Empty;
			Error   = a_error;
		}

		/// <summary>Create error result object</summary>
		/// <param name="a_error">Optional error</param>
		/// <param name="a_message">Short message (optional if exception exists)</param>
		/// <param name="a_details">Additional details (e.g.) execution time</param>
		public ATDataXmppResult(Exception a_error, string a_message = null, string a_details = null) {
			Success = false;
			Message = a_message ?? string.Empty;
			Details = a_details ?? string.Empty;
			Error   = a_error;
		}

		/// <summary>
		/// Text is built once and cached. This is valid because every property has a private setter
		/// that is only set in the constructors.
		/// </summary>
		public override string ToString() {
			// Copying to a local reads the field once. Concurrent callers may both build the same
			// string, which is harmless.
			string toString = m_toString;
			if (toString != null) {
				return toString;
			}

			StringBuilder builder = new StringBuilder();
			builder.Append(Success ? "SUCCESS" : "FAILED");
			if (!string.IsNullOrEmpty(Message)) {
				builder.Append(": ");
				builder.Append(Message);
			}
			if (!string.IsNullOrEmpty(Details)) {
				// Details and the exception each go on their own line, e.g. "FAILED: msg" then
				// "->5 lines parsed".
				builder.AppendLine();
				builder.Append("->");
				builder.Append(Details);
			}
			if (Error != null) {
				builder.AppendLine();
				builder.Append("Exception: ");
				builder.Append(Error);
			}

			m_toString = builder.ToString();
			return m_toString;
		}
	}
}
