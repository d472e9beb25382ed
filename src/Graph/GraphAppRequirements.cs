/*
 * A serializable data contract that pairs the permissions an app needs with a domain. Both members
 * are set by the constructor and remain writable.
 */
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Graph
{
    [DataContract]
    public class GraphAppRequirements : IAppRequirements
    {
        [DataMember]
        public GraphAppPermissions Permissions { get; set; }
        [DataMember]
        public string Domain { get; set; }

        public GraphAppRequirements(GraphAppPermissions permissions, string domain)
        {
            Permissions = permissions;
            Domain = domain;
        }
    }
}
