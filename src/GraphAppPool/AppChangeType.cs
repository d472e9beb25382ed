using System.Runtime.Serialization;

namespace CALBEREL.Atlas.GraphAppPool
{
    /// <summary>
    /// Describes Changes to Apps in Pool
    /// </summary>
    [DataContract(Name = nameof(AppChangeType))]
    public enum AppChangeType
    {
        /// <summary>
        /// Describes if an given instance is a new instance.
        /// </summary>
        [EnumMember]
        Created = 0,

        /// <summary>
        /// Describes if an given instance is removed.
        /// </summary>
        [EnumMember]
        Deleted = 1,

        /// <summary>
        /// Describes if an given instance is updated.
        /// </summary>
        [EnumMember]
        Updated = 2,

        /// <summary>
        /// Describes if an given instance is got asked for.
        /// </summary>
        [EnumMember]
        Requested = 3,

        /// <summary>
        /// Describes that the app is available e.g. after throttling.
        /// </summary>
        [EnumMember]
        Released = 4,
    }
}
