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

		/// <summary>
		/// Creates the exception with the default message.
		/// </summary>
		public ATException()
		{
		}

		/// <summary>
		/// Creates the exception with the plain text a_message.
		/// </summary>
		public ATException(string a_message)
			: base(a_message)
		{
		}

		/// <summary>
		/// Creates the exception with the resource text a_message.
		/// </summary>
		public ATException(ATResourceString a_message)
			: base(a_message == null ? null : a_message.ToString())
		{
			m_rs = a_message;
		}

		/// <summary>
		/// Creates the exception with the resource text a_message, caused by a_innerException.
		/// </summary>
		public ATException(ATResourceString a_message, Exception a_innerException)
			: base(a_message == null ? null : a_message.ToString(), a_innerException)
		{
			m_rs = a_message;
		}

		/// <summary>
		/// Constructor for the deserialisation.
		/// </summary>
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
