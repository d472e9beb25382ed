using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>Exception for not supported types</summary>
	[Serializable ()]public class ATDirectoryTypeNotSupportedException : ATDirectoryException
	{
		#region Data Members

		/// <summary>Subject Type</summary>
		protected Type m_type;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for ATDirectoryTypeNotSupportedException.
		/// </summary>
		public ATDirectoryTypeNotSupportedException(Type a_type) : base (GetMessage (a_type))
		{
			// Kept so the Type property and serialization can report which type was refused.
			m_type	= a_type;
		}

		/// <summary>
		/// Constructor for ATDirectoryTypeNotSupportedException.
		/// </summary>
		public ATDirectoryTypeNotSupportedException(Type a_type, Exception a_innerException) : base (GetMessage (a_type), a_innerException)
		{
			m_type	= a_type;
		}

		/// <summary>
		/// Deserialization Constructor
		/// </summary>
		protected ATDirectoryTypeNotSupportedException(SerializationInfo a_info, StreamingContext a_context) : base (a_info, a_context)
		{
			// Name "m_type" must match the key written in GetObjectData or deserialization fails.
			m_type		   = a_info.GetValue ("m_type", typeof (Type)) as Type;
		}

		#endregion

		#region Overrides (System.Runtime.Serialization.Info)

		/// <summary>
		/// Gets the object data for the serialization system
		/// </summary>
		public override void GetObjectData(SerializationInfo a_info, StreamingContext a_context)
		{
            // Base data is written first so the base deserialization constructor finds its own
            // entries.
            base.GetObjectData (a_info, a_context);

			//Data that should be serialized.
			a_info.AddValue ("m_type",  m_type, typeof (Type));
		}

		#endregion

		#region Public Properties

		/// <summary>Returns the type.</summary>
		public System.Type Type { get { return m_type; } }

		#endregion

		#region Protected Static Internals

		/// <summary>Gets the formatted string.</summary>
		protected static ATResourceString GetMessage (Type a_type)
		{
			// a_type must not be null; FullName is read before the constructor body runs.
			return ResX.Ids_Ex_ATDirectoryTypeNotSupportedExceptionObj (a_type.FullName);
		}

		#endregion
	}
}
