/*
 * Exception for a failed directory access, carrying the affected GUID as the first parameter of
 * its resource message.
 */
using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>
	/// Summary description for ATDirectoryDBAccessException.
	/// </summary>
    [Serializable]
    public class ATDirectoryDBAccessException : ATDirectoryException
    {
        /// <summary>
        /// Reads back the first element of m_rs.Params, where GetMessage placed the GUID.
        /// </summary>
        public string Guid => ((object[])m_rs.Params)[0].ToString();

        public ATDirectoryDBAccessException(string a_guid) : base(GetMessage(a_guid))
        {
        }

        public ATDirectoryDBAccessException(string a_guid, Exception a_innerException)
        : base(GetMessage(a_guid), a_innerException)
        {
        }

        protected ATDirectoryDBAccessException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
        }

        #region Protected methods

        protected static ATResourceString GetMessage(string a_guid)
        => ResX.Ids_Ex_ATDirectoryDBAccessExceptionObj(a_guid);

        #endregion
    }
}
