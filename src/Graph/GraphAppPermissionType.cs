/*
 * Contract form of the permission kind, with the same names and values 0 to 2 as
 * EfGraphAppPermissionType.
 */
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Graph
{
    [DataContract(Name = nameof(GraphAppPermissionType))]
    public enum GraphAppPermissionType
    {
        [EnumMember]
        Undefined,

        [EnumMember]
        Delegated,

        [EnumMember]
        Application,
    }
}
