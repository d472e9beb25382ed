namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// What the console shows of an action for an object.
    /// </summary>
    public interface IATVisualActionInfo
    {
        string ActionID { get; }

        string DisplayName { get; }

        /// <summary>
        /// Whether the action can be run on the object.
        /// </summary>
        bool Enabled { get; }

        int DisplayOrder { get; set; }

        bool UpdateActionInfoBeforeDisplay { get; set; }
    }
}
