/*
 * Gives license failures their own exception type, derived from the shared Atlas exception.
 * Outside code can only build it from a resource string; the other constructors are protected, for
 * subclasses and serialization.
 */
namespace CALBEREL.Atlas.License
{
    using CALBEREL.Atlas.Resource;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class ATLicenseException : CALBEREL.Atlas.ATException
    {
        protected ATLicenseException() : base() { }

        public ATLicenseException(ATResourceString a_message) : base(a_message) { }

        protected ATLicenseException(ATResourceString a_message, Exception a_innerException) : base(a_message, a_innerException) { }

        protected ATLicenseException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context) { }
    }
}
