using System;
using System.Runtime.Serialization;

using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Security
{
	/// <summary>
	/// Base of the security exceptions: thrown when an access check denies a right.
	/// </summary>
	[Serializable]
	public class ATSecurityException : ATException
	{
		/// <summary>
		/// Creates the exception with the resource text a_message.
		/// </summary>
		public ATSecurityException(ATResourceString a_message)
			: base(a_message)
		{
		}

		/// <summary>
		/// Constructor for the deserialisation.
		/// </summary>
		protected ATSecurityException(SerializationInfo a_info, StreamingContext a_context)
			: base(a_info, a_context)
		{
		}
	}
}
