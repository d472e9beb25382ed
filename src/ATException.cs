using System;
using System.Runtime.Serialization;

using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Base of the Atlas exceptions: its message is a resource text.
	/// </summary>
	[Serializable]
	public class ATException : Exception
	{
		/// <summary>
		/// The resource text of the message, null where the message is a plain string.
		/// </summary>
		protected ATResourceString m_rs;

		public ATException()
		{
		}

		public ATException(string a_message)
			: base(a_message)
		{
		}

		public ATException(string a_message, Exception a_innerException)
			: base(a_message, a_innerException)
		{
		}

		public ATException(ATResourceString a_message)
			: base(a_message == null ? null : a_message.ToString())
		{
			m_rs = a_message;
		}

		public ATException(ATResourceString a_message, Exception a_innerException)
			: base(a_message == null ? null : a_message.ToString(), a_innerException)
		{
			m_rs = a_message;
		}

		protected ATException(SerializationInfo a_info, StreamingContext a_context)
			: base(a_info, a_context)
		{
		}

		/// <summary>
		/// The text shown to the user; derived exceptions give their own.
		/// </summary>
		public virtual string GetExceptionMessage()
		{
			return Message;
		}
	}
}
