using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>
	/// Becomes thrown if try is made to insert an object but this object already exists on the device.
	/// </summary>
    [Serializable]
    public class ATDirectoryDuplicateObjectException : ATDirectoryException
    {
        /// <summary>
        /// Returns the first message parameter, which is the guid passed to the constructor.
        /// </summary>
        public string Guid => ((object[])m_rs.Params)[0].ToString();

        public ATDirectoryDuplicateObjectException(string a_guid) : base(GetMessage(a_guid))
        {
        }

        public ATDirectoryDuplicateObjectException(string a_guid, Exception a_innerException)
        : base(GetMessage(a_guid), a_innerException)
        {
        }
        
        protected ATDirectoryDuplicateObjectException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
        }

        #region Protected methods

        /// <summary>
        /// Builds the message with the object guid as its only parameter; the Guid property depends
        /// on this.
        /// </summary>
        protected static ATResourceString GetMessage(string a_guid)
        => ResX.Ids_Ex_ATDirectoryDuplicateObjectExceptionObj(a_guid);

        #endregion
    }
}
