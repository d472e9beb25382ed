/*
 * Independent state bits of a meeting member, Deleted 1 to RemovedFromRoom 64, combined by bitwise
 * or.
 */
using System;

namespace CALBEREL.Atlas.EfDataModel
{
    [Flags]
    public enum EfATCMeetingMemberFlags
    {
        Empty = 0,
        Deleted = 1,
        Temporary = 2,
        CreatedMeeting = 4,
        AddedAudioVideo = 8,
        ClosedRoom = 16,
        Prospective = 32,
        RemovedFromRoom = 64,
    }
}
