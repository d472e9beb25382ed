/*
 * Base for directory exceptions; every constructor forwards unchanged to ATException, including
 * the serialization constructor that derived types call.
 */
using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>
	/// Summary description for ATDirectoryException.
	/// </summary>
	[Serializable]
    public class ATDirectoryException : ATException
    {
        public ATDirectoryException() : base() { }

        public ATDirectoryException(ATResourceString a_message) : base(a_message) { }

        public ATDirectoryException(ATResourceString a_message, Exception a_innerException) : base(a_message, a_innerException) { }

        protected ATDirectoryException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context) { }
    }
}
