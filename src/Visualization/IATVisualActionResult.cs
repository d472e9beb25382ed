namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// What an action's Execute returns.
    /// </summary>
    public interface IATVisualActionResult
    {
        /// <summary>
        /// How the action ended; only ResultOk and ResultChangesContained are written to the audit log.
        /// </summary>
        ATVisualServices.EnActionResult Result { get; }
    }
}
