namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// Definitions shared by the administration actions and the console.
    /// </summary>
    public static class ATVisualServices
    {
        /// <summary>
        /// How an action ended.
        /// </summary>
        public enum EnActionResult
        {
            /// <summary>
            /// The action ran.
            /// </summary>
            ResultOk,

            /// <summary>
            /// The action ran and its result holds changes.
            /// </summary>
            ResultChangesContained,

            /// <summary>
            /// The action failed or was refused.
            /// </summary>
            ResultError,
        }
    }
}
