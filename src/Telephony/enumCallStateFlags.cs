using System;

namespace CALBEREL.Atlas.Telephony
{
    /// <summary>
    /// Flags of a call: its direction and partner, how it ended (EndStates) and why it was
    /// redirected (RedirectReason). Within each of the two masks one flag is set at most.
    /// </summary>
    [Flags]
    public enum enumCallStateFlags
    {
        /// <summary>No flag</summary>
        None = 0x0,
        /// <summary>The call came in</summary>
        IncomingCall = 0x1,
        /// <summary>The partner is local (has the same csi)</summary>
        PartnerIsLocal = 0x2,

        /// <summary>The call was interrupted while ringing</summary>
        CallInterrupted = 0x10,
        /// <summary>The ring time ran out (the call went to the voice mail)</summary>
        CallRingTimeout = 0x20,
        /// <summary>Another user picked the call up</summary>
        OtherUserPickup = 0x40,
        /// <summary>The call was forwarded because the line was busy</summary>
        ForwardOnBusy = 0x80,
        /// <summary>An outgoing call was given up after a time out</summary>
        InterruptTimeout = 0x100,
        /// <summary>Mask of the end states</summary>
        EndStates = CallInterrupted | CallRingTimeout | OtherUserPickup | ForwardOnBusy | InterruptTimeout,

        /// <summary>Redirected to a call center</summary>
        RedirectedToCallCenter = 0x1000,
        /// <summary>Redirected always</summary>
        RedirectUnconditional = 0x2000,
        /// <summary>Redirected because nobody answered</summary>
        RedirectOnNoReply = 0x4000,
        /// <summary>Redirected because the line was busy</summary>
        RedirectOnBusy = 0x8000,
        /// <summary>Mask of the redirect reasons</summary>
        RedirectReason = RedirectedToCallCenter | RedirectUnconditional | RedirectOnNoReply | RedirectOnBusy
    }
}
