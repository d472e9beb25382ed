using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>Exception for a rename that changes the RDN attribute</summary>
	[Serializable ()]public class ATDirectoryRenameChangedRDNAttributeException : ATDirectoryException
	{
		
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ATDirectoryRenameChangedRDNAttributeException(string a_guid, string a_oldRdn, string a_newRdn) : base (GetMessage (a_guid, a_oldRdn, a_newRdn)) {}


		/// <summary>
		/// Constructor
		/// </summary>
		public ATDirectoryRenameChangedRDNAttributeException(string a_guid, string a_oldRdn, string a_newRdn, System.Exception a_innerException) : base (GetMessage (a_guid, a_oldRdn, a_newRdn), a_innerException) {}


		/// <summary>
		/// Deserialization Constructor
		/// </summary>
		protected ATDirectoryRenameChangedRDNAttributeException(SerializationInfo a_info, StreamingContext a_context) : base (a_info, a_context) {}

		#endregion

		#region Properties

		/// <summary>Property ObjectGuid</summary>
		public string ObjectGuid { get { return ((object[])m_rs.Params)[0].ToString(); } }

		/// <summary>Property OldRdn</summary>
		public string OldRdn { get { return ((object[])m_rs.Params)[1].ToString(); } }		

		/// <summary>Property NewRdn</summary>
		public string NewRdn { get { return ((object[])m_rs.Params)[2].ToString(); } }		

		#endregion

		#region Protected Methods

		/// <summary>Method GetMessage</summary>
		protected static ATResourceString GetMessage(System.String a_guid, System.String a_oldRdn, System.String a_newRdn)
			{ return ResX.Ids_Ex_ATDirectoryRenameChangedRDNAttributeExceptionObj (a_guid, a_oldRdn, a_newRdn); }

		#endregion
	}
}
