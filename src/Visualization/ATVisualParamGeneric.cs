using System;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// A generic action parameter; made with a message, the error that stands in for it when the
    /// action was refused. Generic parameters are never audit-logged.
    /// </summary>
    [Serializable]
    public class ATVisualParamGeneric : IATVisualParamObject
    {
        /// <summary>
        /// The error a_errorMessage.
        /// </summary>
        public ATVisualParamGeneric(string a_errorMessage)
        {
            ErrorMessage = a_errorMessage;
        }

        /// <summary>
        /// Why the action was refused.
        /// </summary>
        public string ErrorMessage { get; private set; }
    }
}
