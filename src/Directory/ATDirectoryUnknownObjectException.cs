using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>Exception for an unknown directory object</summary>
	[Serializable ()]public class ATDirectoryUnknownObjectException : ATDirectoryException
	{
		
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ATDirectoryUnknownObjectException(string a_guid) : base (GetMessage (a_guid)) {}


		/// <summary>
		/// Constructor
		/// </summary>
		public ATDirectoryUnknownObjectException(string a_guid, System.Exception a_innerException) : base (GetMessage (a_guid), a_innerException) {}


		/// <summary>
		/// Deserialization Constructor
		/// </summary>
		protected ATDirectoryUnknownObjectException(SerializationInfo a_info, StreamingContext a_context) : base (a_info, a_context) {}

		#endregion

		#region Properties

		/// <summary>Property Guid</summary>
		public string Guid { get { return ((object[])m_rs.Params)[0].ToString(); } }

		#endregion

		#region Protected Methods

		/// <summary>Method GetMessage</summary>
		protected static ATResourceString GetMessage(System.String a_guid)
			{ return ResX.Ids_Ex_ATDirectoryUnknownObjectExceptionObj (a_guid); }

		#endregion
	}
}
