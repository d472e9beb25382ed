using System;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// The result of an action that was refused: ResultError with the error parameter.
    /// </summary>
    [Serializable]
    public class ATVisualActionResultError : IATVisualActionResult
    {
        /// <summary>
        /// The result carrying a_error.
        /// </summary>
        public ATVisualActionResultError(ATVisualParamObjectError a_error)
        {
            Error = a_error;
        }

        public ATVisualServices.EnActionResult Result
        {
            get { return ATVisualServices.EnActionResult.ResultError; }
        }

        /// <summary>
        /// Why the action was refused.
        /// </summary>
        public ATVisualParamObjectError Error { get; private set; }
    }
}
