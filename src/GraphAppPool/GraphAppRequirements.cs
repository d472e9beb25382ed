using System.Runtime.Serialization;

namespace CALBEREL.Atlas.GraphAppPool
{
    /// <summary>
    /// What a caller needs from an app in the pool: a permissions scope and the domain it works in.
    /// </summary>
    [DataContract]
    public class GraphAppRequirements : IAppRequirements
    {
        /// <summary>
        /// Both values are stored as given, without null checks or copying.
        /// </summary>
        public GraphAppRequirements(GraphAppPermissionsScope a_permissions, string a_domain)
        {
            Permissions = a_permissions;
            Domain = a_domain;
        }

        /// <summary>
        /// OAuth2 Permissions required by the app
        /// </summary>
        [DataMember]
        public GraphAppPermissionsScope Permissions { get; set; }

        /// <summary>
        /// The orginazation / domain the operation is performed in
        /// </summary>
        [DataMember]
        public string Domain { get; set; }
    }
}
