namespace CALBEREL.Atlas.Log
{
    using System;
    using System.Net.NetworkInformation;
    using System.Security.Permissions;

    /// <summary>
	/// Excetion if a LogHandler not found.
	/// </summary>
	[Serializable]
    public class ATExceptionLogHandlerNotFound : ATLogException
    {
        /// <summary>
        /// ATExceptionLogHandlerNotFound
        /// </summary>
        /// <param name="a_message"></param>
        internal ATExceptionLogHandlerNotFound(Resource.ATResourceString a_message)
            : base(a_message)
        {
        }

        /// <summary>
        /// ATExceptionLogHandlerNotFound
        /// </summary>
        /// <param name="a_info"></param>
        /// <param name="a_context"></param>
        protected ATExceptionLogHandlerNotFound(System.Runtime.Serialization.SerializationInfo a_info, System.Runtime.Serialization.StreamingContext a_context)
            : base(a_info, a_context)
        {
        }
    }
}
