using System;
using CALBEREL.Atlas.Resource;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// ATContainerExceptionDeletePredefinedContainer
    /// </summary>
    [Serializable]
    public class ATContainerExceptionDeletePredefinedContainer : ATContainerException
    {
        /// <summary>
        /// delete_predefined_container_exception_constructor
        /// </summary>
        /// <param name="a_descr"></param>
        public ATContainerExceptionDeletePredefinedContainer(ATResourceString a_descr) : base(a_descr)
        { } // ATContainerExceptionDeletePredefinedContainer

        /// <summary>
        /// deserialise_exception_constructor
        /// </summary>
        /// <param name="a_info">object serialisation information</param>
        /// <param name="a_context">stream context</param>
        protected ATContainerExceptionDeletePredefinedContainer(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
        } // ATContainerExceptionDeletePredefinedContainer

    } // ATContainerExceptionDeletePredefinedContainer
}
