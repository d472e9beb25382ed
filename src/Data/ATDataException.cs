using System;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// This is the base exception for all data access exceptions.
    /// </summary>
    [Serializable]
    public class ATDataException : ATException
    {
        /// <summary>
        /// This is the default constructor.
        /// </summary>
        public ATDataException()
        {
        }

        /// <summary>
        /// This is the constructor taking the message.
        /// </summary>
        public ATDataException(ATResourceString a_message) : base(a_message)
        {
        }

        /// <summary>
        /// This is the constructor taking the message and the inner exception.
        /// </summary>
        public ATDataException(ATResourceString a_message, Exception a_innerException) : base(a_message, a_innerException)
        {
        }

        /// <summary>
        /// This is the serialization constructor.
        /// </summary>
        protected ATDataException(System.Runtime.Serialization.SerializationInfo a_info,
            System.Runtime.Serialization.StreamingContext a_context) : base(a_info, a_context)
        {
        }
    }
}
