using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>Exception for a directory object that is not unique</summary>
	[Serializable ()]public class ATDirectoryNotUniqueException : ATDirectoryException
	{
		
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ATDirectoryNotUniqueException(string a_parentGuid, string a_relativePath) : base (GetMessage (a_parentGuid, a_relativePath)) {}


		/// <summary>
		/// Constructor
		/// </summary>
		public ATDirectoryNotUniqueException(string a_parentGuid, string a_relativePath, System.Exception a_innerException) : base (GetMessage (a_parentGuid, a_relativePath), a_innerException) {}


		/// <summary>
		/// Deserialization Constructor
		/// </summary>
		protected ATDirectoryNotUniqueException(SerializationInfo a_info, StreamingContext a_context) : base (a_info, a_context) {}

		#endregion

		#region Properties

		/// <summary>Property ParentGuid</summary>
		public string ParentGuid { get { return ((object[])m_rs.Params)[0].ToString(); } }

		/// <summary>Property RelativePath</summary>
		public string RelativePath { get { return ((object[])m_rs.Params)[1].ToString(); } }		

		#endregion

		#region Protected Methods

		/// <summary>Method GetMessage</summary>
		protected static ATResourceString GetMessage(System.String a_parentGuid, System.String a_relativePath)
			{ return ResX.Ids_Ex_ATDirectoryNotUniqueExceptionObj (a_parentGuid, a_relativePath); }

		#endregion
	}
}
