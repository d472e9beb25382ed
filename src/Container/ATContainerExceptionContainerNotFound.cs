using System;
using CALBEREL.Atlas.Resource;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// ATContainerExceptionContainerNotFound
    /// </summary>
    [Serializable]
    public class ATContainerExceptionContainerNotFound : ATContainerException
    {
        /// <summary>
        /// container not found exception constructor
        /// </summary>
        /// <param name="a_descr"></param>
        public ATContainerExceptionContainerNotFound(ATResourceString a_descr) : base(a_descr)
        { } // ATContainerExceptionContainerNotFound

        /// <summary>
        /// deserialise_exception_constructor
        /// </summary>
        /// <param name="a_info">object serialisation information</param>
        /// <param name="a_context">stream context</param>
        protected ATContainerExceptionContainerNotFound(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
        } // ATContainerExceptionContainerNotFound

    } // ATContainerExceptionContainerNotFound
}
