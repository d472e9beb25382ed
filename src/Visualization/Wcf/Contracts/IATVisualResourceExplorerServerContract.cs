using System.ServiceModel;

namespace CALBEREL.Atlas.Visualization.Wcf.Contracts
{
    /// <summary>
    /// What the console asks about the server.
    /// </summary>
    [ServiceContract]
    public interface IATVisualResourceExplorerServerContract
    {
        /// <summary>
        /// True once the server has started.
        /// </summary>
        [OperationContract]
        bool IsServerStartComplete();
    }
}
