/*
 * How a member joined a meeting. EnumMember marks each value for data contract serialization.
 */
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.EfDataModel
{
    public enum EfATCMeetingMemberOrigin
    {
        [EnumMember]
        System = 0,
        [EnumMember]
        Appointment,

        [EnumMember]
        User
    }
}
