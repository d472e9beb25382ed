namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// The actions of one module; the loader hands it out by module id and name.
    /// </summary>
    public interface IATVisualActionManager
    {
        string ModuleId { get; }

        string Name { get; }

        IATVisualActionResult ExecuteAction(string containerID, string objectID, string objectType, string actionID, IATVisualParamObject param);

        IATVisualActionInfo GetActionInfo(string objectID, string objectType, object objectInfo, string actionID);

        IATVisualActionInfoCollection GetActionInfos(string objectID, string objectType, object objectInfo);

        ATVisualParamGeneric GetActionGenericParameter(string containerID, string objectID, string actionID);

        IATVisualParamObject GetActionParameter(string containerID, string objectID, string actionID);
    }
}
