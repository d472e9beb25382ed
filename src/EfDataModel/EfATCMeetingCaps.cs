/*
 * Bit set of meeting capabilities, one power of two per action, from CanRemoveMeeting 1 to
 * CanCloseRoom 131072.
 */
using System;

namespace CALBEREL.Atlas.EfDataModel
{
    [Flags]
    public enum EfATCMeetingCaps
    {
        /// <summary>
        /// Rights combine by bitwise or, so CanSetSubject with CanAddMember is 2|4 = 6, and Empty 0
        /// means none.
        /// </summary>
        Empty = 0,
        CanRemoveMeeting = 1,
        CanSetSubject = 2,
        CanAddMember = 4,
        CanRemoveMember = 8,
        CanSetRole = 16,
        CanSetAppointment = 32,
        CanRemoveAppointment = 64,
        CanAddMedia = 128,
        CanRemoveMedia = 256,
        CanAttachDetachMember = 512,
        CanSetSignalsSupported = 1024,
        CanSetSettings = 2048,
        CanSetModeratorAudioMute = 4096,
        CanShareScreen = 8192,
        CanSetMemberAudioMute = 16384,
        /// <summary>
        /// This is its own bit, 32768, and not CanSetModeratorAudioMute 4096 combined with another
        /// flag.
        /// </summary>
        CanSetModeratorAudioMuteAndLock = 32768,
        CanSetContactInformation = 65536,
        CanCloseRoom = 131072,
    }
}
