/*
 * Flag set of message kinds, with foreground types in the low bits and background types at bits 16
 * and 17.
 */
using System;

namespace CALBEREL.Atlas.EfDataModel
{
    [Flags]
    public enum EfPNMessageTypes
    {
        Unknown = 0,
        Call = 1,
        Fax = 2,
        IM = 4,
        Voicemail = 8,
        Meeting = 16,
        Reminder = 32,
        /// <summary>
        /// All is 63, so it leaves out the 64 bit that follows.
        /// </summary>
        All = Call | Fax | IM | Voicemail | Meeting | Reminder,
        TeamDesk = 64,
        CallAnnouncement = 1 << 16,
        CallSignalling = 1 << 17,
        /// <summary>
        /// AllBackground is 65536|131072 = 196608, which lies outside All.
        /// </summary>
        AllBackground = CallAnnouncement | CallSignalling
    }
}
