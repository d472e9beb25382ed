using System.ServiceModel;

namespace CALBEREL.Atlas.Visualization.Wcf.Contracts
{
    /// <summary>
    /// The console's entry to the administration actions of the modules: each call names the
    /// module and the action manager that the loader hands out. The values typed as interfaces or
    /// object are of the known types below; under Mono, endpoints of the service and of its clients
    /// add CALBEREL.Atlas.Connection.ATKnownTypesEndpointBehavior for them.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(ATVisualActionInfo))]
    [ServiceKnownType(typeof(ATVisualParamObject))]
    [ServiceKnownType(typeof(ATVisualParamObjectError))]
    [ServiceKnownType(typeof(ATVisualParamGeneric))]
    [ServiceKnownType(typeof(ATVisualActionResultError))]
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
