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
		}

		public ATException(ATResourceString a_message, Exception a_innerException)
			: base(a_message == null ? null : a_message.ToString(), a_innerException)
		{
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
