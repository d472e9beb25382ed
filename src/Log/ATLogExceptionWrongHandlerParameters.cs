using CALBEREL.Atlas.Resource;
using System;

namespace CALBEREL.Atlas.Log
{
	#region Exception for wrong handler parameters
	#region Implementation
	/// <summary> Exception for wrong handler parameters. </summary>
	[Serializable()]
	public class ATLogExceptionWrongHandlerParameters : ATLogException
	{
		#region Implementation

		/// <summary>
		/// initialize exception instance
		/// </summary>
		/// <param name="a_message">error message that explains the reason of the exception.
		///					</param>
		internal ATLogExceptionWrongHandlerParameters(ATResourceString a_message)
			: base(a_message)
		{
		}

		#endregion

		#region Implement serialization by implementing a constructor and GetObjectData

		/// <summary>
		/// Initializes a new instance of the ATLogExceptionWrongHandlerParameters class with serialized data.
		/// </summary>
		/// <param name="a_info">The object that holds the serialized object data.</param>
		/// <param name="a_context">The contextual information about the source or destination.</param>
		/// <exception cref="ArgumentNullException">The info parameter is null.</exception>
		/// <exception cref="System.Runtime.Serialization.SerializationException">The class name is null or HResult is zero (0).</exception>
		protected ATLogExceptionWrongHandlerParameters(System.Runtime.Serialization.SerializationInfo a_info,
			System.Runtime.Serialization.StreamingContext a_context)
			: base(a_info, a_context)
		{
		}
		#endregion
	}
	#endregion

	#endregion
}
