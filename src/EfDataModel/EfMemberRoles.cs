/*
 * Independent role bits, Organizer 1, Moderator 2, Creator 4, and Default 0.
 */
using System;

namespace CALBEREL.Atlas.EfDataModel
{
    [Flags]
    public enum EfMemberRoles
    {
        Default = 0,
        Organizer = 1,
        Moderator = 2,
        Creator = 4
    }
}
