/*
 * Signals a failed database access. The public constructors pass the caller's text through
 * GetMessage and hand it, with an optional inner exception, to the base class; the protected
 * constructor restores the exception from serialized data.
 */
using System;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Data
{
	/// <summary>
	/// Summary description for ATDataDBAccessException.
	/// </summary>
	[Serializable]
	
	public class ATDataDBAccessException : ATDataException
	{   
        #region Construction       
        
        public ATDataDBAccessException(string a_message) :  base(GetMessage(a_message))
		{
		}

		public ATDataDBAccessException(string a_message, Exception a_innerException) : base(GetMessage(a_message), a_innerException)
		{
		}

        protected ATDataDBAccessException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
        }

        #endregion // Construction
        
        #region Helper

        /// <summary>
        /// Being static, it can be called from the constructor initializers before the base
        /// constructor runs.
        /// </summary>
        protected static ATResourceString GetMessage(string a_message)
        {
            return ResX.Ids_ATDataDBAccessExceptionObj(a_message);
        }

        #endregion //Helper
    }

}
