/*
 * Meeting settings as bit flags, from Empty 0 to EnableSetModeratorAudioMuteAndLock 256.
 */
using System;

namespace CALBEREL.Atlas.EfDataModel
{
    [Flags]
    public enum EfATCMeetingSettingsProperty
    {
        Empty = 0,
        EnterWaitingArea = 1,
        ReleaseWaitingAreaOnJoin = 2,
        DisableScreenSharingPresenter = 4,
        AudioMuteOnJoin = 8,
        /// <summary>
        /// A separate bit, 16, from AudioMuteOnJoin 8, so setting both is possible.
        /// </summary>
        AudioMuteAndLockOnJoin = 16,
        DisableAddMember = 32,
        DisableChatSend = 64,
        DisableSetModeratorAudioMute = 128,
        EnableSetModeratorAudioMuteAndLock = 256,
    }
}
