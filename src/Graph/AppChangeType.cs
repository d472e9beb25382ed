/*
 * Created, Deleted or Updated, serialized by data contract under the type's own name.
 */
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Graph
{
    [DataContract(Name = nameof(AppChangeType))]
    public enum AppChangeType
    {
        [EnumMember]
        Created,

        [EnumMember]
        Deleted,

        [EnumMember]
        Updated,
    }
}
