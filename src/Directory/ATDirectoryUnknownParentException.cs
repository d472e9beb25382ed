using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>Exception for an unknown parent object</summary>
	[Serializable ()]public class ATDirectoryUnknownParentException : ATDirectoryException
	{
		
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ATDirectoryUnknownParentException(string a_parentGuid) : base (GetMessage (a_parentGuid)) {}


		/// <summary>
		/// Constructor
		/// </summary>
		public ATDirectoryUnknownParentException(string a_parentGuid, System.Exception a_innerException) : base (GetMessage (a_parentGuid), a_innerException) {}


		/// <summary>
		/// Deserialization Constructor
		/// </summary>
		protected ATDirectoryUnknownParentException(SerializationInfo a_info, StreamingContext a_context) : base (a_info, a_context) {}

		#endregion

		#region Properties

		/// <summary>Property ParentGuid</summary>
		public string ParentGuid { get { return ((object[])m_rs.Params)[0].ToString(); } }

		#endregion

		#region Protected Methods

		/// <summary>Method GetMessage</summary>
		protected static ATResourceString GetMessage(System.String a_guid)
			{ return ResX.Ids_Ex_ATDirectoryUnknownParentExceptionObj (a_guid); }

		#endregion
	}
}
