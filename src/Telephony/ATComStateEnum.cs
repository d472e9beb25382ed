namespace CALBEREL.Atlas.Telephony
{
    /// <summary>
    /// State of a communication in the journal: accepted or missed, the way it ended, and the
    /// redirect it took, each redirect with its variant with and without connection.
    /// </summary>
    public enum ATComStateEnum
    {
        /// <summary>State not known</summary>
        ComplStateUnknown = 0,
        /// <summary>Incoming call that was accepted</summary>
        IncomingCall,
        /// <summary>Incoming call that was not accepted</summary>
        MissedCall,
        /// <summary>Outgoing call that was connected</summary>
        OutgoingCall,
        /// <summary>Outgoing call that was not connected</summary>
        OutgoingNoConnectionCall,
        /// <summary>Outgoing call nobody answered in time</summary>
        NoResponce,
        /// <summary>Interrupted while ringing</summary>
        InterruptedWhenRinging,
        /// <summary>To the voice mail after a connection</summary>
        ToVoiceMailWasConnected,
        /// <summary>To the voice mail without connection</summary>
        ToVoiceMailNoConnection,
        /// <summary>Picked up by another user after a connection</summary>
        OtherUserPickupWasConnected,
        /// <summary>Picked up by another user without connection</summary>
        OtherUserPickupNoConnection,
        /// <summary>Forwarded on busy after a connection</summary>
        ForwardOnBusyWasConnected,
        /// <summary>Forwarded on busy without connection</summary>
        ForwardOnBusyNoConnection,
        /// <summary>Redirected to a call center</summary>
        ToCallCenter,
        /// <summary>Redirected and connected</summary>
        Redirected,
        /// <summary>Redirected without connection</summary>
        RedirectedNoConnection,
        /// <summary>Redirected on no reply and connected</summary>
        RedirectOnNoReplyWasConnected,
        /// <summary>Redirected on no reply without connection</summary>
        RedirectOnNoReplyNoConnection,
        /// <summary>Redirected on busy and connected</summary>
        RedirectOnBusyy,
        /// <summary>Redirected on busy without connection</summary>
        RedirectOnBusyyNoConnection
    }
}
