/*
 * Graph permissions as a data contract enum: read and write for calendars and contacts, shared
 * variants of both, mailbox settings and all users. The values are implicit, 0 to 11. Data
 * contract serialization writes the member names, so renaming a member breaks the other side.
 */
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Graph
{
    [DataContract(Name = nameof(GraphPermission))]
    public enum GraphPermission
    {
        [EnumMember]
        CalendarsRead,

        [EnumMember]
        CalendarsWrite,

        [EnumMember]
        ContactsRead,

        [EnumMember]
        ContactsWrite,

        [EnumMember]
        CalendarsReadShared,

        [EnumMember]
        CalendarsWriteShared,

        [EnumMember]
        ContactsReadShared,

        [EnumMember]
        ContactsWriteShared,

        [EnumMember]
        MailboxSettingsRead,

        [EnumMember]
        MailboxSettingsWrite,

        [EnumMember]
        UserReadAll,

        [EnumMember]
        UserWriteAll,
    }
}
