namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// One administration action that an ATVisualActionManager runs.
    /// </summary>
    public interface IATVisualAction
    {
        string ActionID { get; }

        string DisplayName { get; }

        /// <summary>
        /// The manager copies it onto the action's info.
        /// </summary>
        int DisplayOrder { get; set; }

        /// <summary>
        /// The manager copies it onto the action's info.
        /// </summary>
        bool UpdateActionInfoBeforeDisplay { get; set; }

        IATVisualActionResult Execute(string containerID, string objectID, IATVisualParamObject param);

        ATVisualActionInfo GetActionInfo(string objectID, string objectType, object objectInfo);

        IATVisualParamObject GetParameter(string containerID, string objectID);

        ATVisualParamGeneric GetGenericParameter(string containerID, string objectID);
    }
}
