using System.ServiceModel;

namespace CALBEREL.Atlas.Visualization.Wcf.Contracts
{
    /// <summary>
    /// What the console asks about the signed-in user.
    /// </summary>
    [ServiceContract]
    public interface IATVisualResourceExplorerUserContract
    {
        /// <summary>
        /// The user's language.
        /// </summary>
        [OperationContract]
        string GetUserLanguage();

        /// <summary>
        /// Whether the user is an administrator.
        /// </summary>
        [OperationContract]
        bool IsAdmin();
    }
}
