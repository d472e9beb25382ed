using System;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// The parameter that stands in for an action's parameter when the action was refused.
    /// </summary>
    [Serializable]
    public class ATVisualParamObjectError : ATVisualParamObject
    {
        /// <summary>
        /// Carries the message a_errorMessage.
        /// </summary>
        public ATVisualParamObjectError(string a_errorMessage)
        {
            ErrorMessage = a_errorMessage;
        }

        /// <summary>
        /// Why the action was refused.
        /// </summary>
        public string ErrorMessage { get; private set; }

        public override string ToString()
        {
            return ErrorMessage;
        }
    }
}
