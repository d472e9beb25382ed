using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Registry
{
	/// <summary>
	/// Base class of the atlas registry exceptions.
	/// </summary>
	[Serializable]
	public class ATRegistryException : ATException
	{
		/// <summary>
		/// The default constructor.
		/// </summary>
		public ATRegistryException() : base() {}

		/// <summary>
		/// Constructor which creates a message.
		/// </summary>
		/// <param name="a_message">The message to be displayed.</param>
		public ATRegistryException(ATResourceString a_message) : base(a_message) {}

		/// <summary>
		/// Constructor which creates a message and refers to an inner exception.
		/// </summary>
		/// <param name="a_message">The message to be displayed.</param>
		/// <param name="a_innerException">The inner exception.</param>
		public ATRegistryException(ATResourceString a_message, Exception a_innerException) : base(a_message, a_innerException) {}

		/// <summary>
		/// Special constructor for serialization.
		/// </summary>
		/// <param name="a_info">The serialization information.</param>
		/// <param name="a_context">The streaming context.</param>
		public ATRegistryException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context) { }
	}
}
