using System.ServiceModel;

namespace CALBEREL.Atlas.Visualization.Wcf.Contracts
{
    /// <summary>
    /// The console's entry to the administration actions of the modules: each call names the
    /// module and the action manager that the loader hands out.
    /// </summary>
    [ServiceContract]
    public interface IATVisualActionManagerContract
    {
        [OperationContract]
        IATVisualActionResult ExecuteAction(string actionManagerModuleID, string actionManagerName, string containerID, string objectID, string objectType, string actionID, IATVisualParamObject param);

        [OperationContract]
        ATVisualParamGeneric GetActionGenericParameter(string actionManagerModuleID, string actionManagerName, string containerID, string objectID, string actionID);

        [OperationContract]
        IATVisualActionInfo GetActionInfo(string actionManagerModuleID, string actionManagerName, string objectID, string objectType, object objectInfo, string actionID);

        [OperationContract]
        IATVisualParamObject GetActionParameter(string actionManagerModuleID, string actionManagerName, string containerID, string objectID, string actionID);
    }
}
