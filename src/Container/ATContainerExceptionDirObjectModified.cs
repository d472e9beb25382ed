using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// ATContainerExceptionDirObjectModified
    /// </summary>
    [Serializable]
    public class ATContainerExceptionDirObjectModified : ATContainerException
    {
        /// <summary>
        /// modify object exception constructor
        /// </summary>
        /// <param name="a_descr"></param>
        public ATContainerExceptionDirObjectModified(ATResourceString a_descr) : base(a_descr)
        { } // ATContainerExceptionDirObjectModified

        /// <summary>
        /// deserialise_exception_constructor
        /// </summary>
        /// <param name="a_info">object serialisation information</param>
        /// <param name="a_context">stream context</param>
        protected ATContainerExceptionDirObjectModified(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        { } // ATContainerExceptionDirObjectModified
        
    } // ATContainerExceptionDirObjectModified
}
