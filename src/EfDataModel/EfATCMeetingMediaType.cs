/*
 * Flag set of meeting media types.
 */
using System;

namespace CALBEREL.Atlas.EfDataModel
{
    [Flags]
    public enum EfATCMeetingMediaType
    {
        Empty = 0,
        Audio = 1,
        Video = 2,
        ScreenSharing = 4,
        Chat = 8,
        /// <summary>
        /// All is 1|2|4|8 = 15.
        /// </summary>
        All = Audio | Video | ScreenSharing | Chat,
    }
}
