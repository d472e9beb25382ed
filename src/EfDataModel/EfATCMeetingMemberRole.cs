/*
 * Nested role bits: Moderator is 2|4 = 6 and Organizer 2|6|8 = 14, so both include Internal 2.
 */
using System;

namespace CALBEREL.Atlas.EfDataModel
{
    [Flags]
    public enum EfATCMeetingMemberRole
    {
        None = 0,
        External = 1,
        Internal = 2,
        Moderator = Internal | 4,
        Organizer = Internal | Moderator | 8,
    }
}
