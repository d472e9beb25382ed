using System;
using CALBEREL.Atlas.Resource;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// container base exception
    /// </summary>
    [Serializable]
    public class ATContainerException : ATException
    {
        /// <summary>
        /// exception_constructor_1
        /// </summary>
        internal ATContainerException()
            : base()
        {
        }

        /// <summary>
        /// exception_constructor_2
        /// </summary>
        /// <param name="a_message">exception message</param>
        internal ATContainerException(ATResourceString a_message)
            : base(a_message)
        {
        }

        /// <summary>
        /// exception_constructor_3
        /// </summary>
        /// <param name="a_message">exception message</param>
        /// <param name="a_innerException">inner exception</param>
        internal ATContainerException(ATResourceString a_message, Exception a_innerException)
            : base(a_message, a_innerException)
        {
        }

        /// <summary>
        /// deserialise_exception_constructor
        /// </summary>
        /// <param name="a_info">object serialisation information</param>
        /// <param name="a_context">stream context</param>
        protected ATContainerException(SerializationInfo a_info, StreamingContext a_context)
            : base(a_info, a_context)
        {
        } // ATContainerException
    } // ATContainerException
}


namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// ATContainerExceptionContainerExists
    /// </summary>
    [Serializable]
    public class ATContainerExceptionContainerExists : ATContainerException
    {
        /// <summary>
        /// container exists exception constructor
        /// </summary>
        /// <param name="a_descr"></param>
        public ATContainerExceptionContainerExists(ATResourceString a_descr) : base(a_descr)
        {
        } // ATContainerExceptionContainerExists

        /// <summary>
        /// deserialise_exception_constructor
        /// </summary>
        /// <param name="a_info">object serialisation information</param>
        /// <param name="a_context">stream context</param>
        protected ATContainerExceptionContainerExists(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
        } // ATContainerExceptionContainerExists

    } // ATContainerExceptionContainerExists
}
