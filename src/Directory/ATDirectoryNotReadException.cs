using System;
using CALBEREL.Atlas.Resource;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>
	/// Becomes thrown if 
	/// * an attempt is made to insert an object with a GUID that already exists on device.
	/// * an attempt is made to read an object with a GUID not existing on device.
	/// * during Modify the object has been modified in the meantime (optimistic locking).
	/// </summary>
    [Serializable]
    public class ATDirectoryNotReadException : ATDirectoryException
    {
        /// <summary>
        /// Returns the first message parameter, which is the DN passed to the constructor.
        /// </summary>
        public string DN => ((object[])m_rs.Params)[0].ToString();

        public ATDirectoryNotReadException(string a_dn) : base(GetMessage(a_dn))
        {
        }

        public ATDirectoryNotReadException(string a_dn, Exception a_innerException)
        : base(GetMessage(a_dn), a_innerException)
        {
        }

        protected ATDirectoryNotReadException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
        }

        #region Protected methods

        /// <summary>
        /// Builds the message with the DN as its only parameter, which the DN property reads back.
        /// </summary>
        protected static ATResourceString GetMessage(string a_dn)
        => ResX.Ids_Ex_ATDirectoryNotReadExceptionObj(a_dn);

        #endregion
    }
}
