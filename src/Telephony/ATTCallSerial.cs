using System;

namespace CALBEREL.Atlas.Telephony
{
    /// <summary>
    /// The data of one call as the telephony reports it when the call has ended: the line, the
    /// times, the call flags and the history of the states the call went through. Times that
    /// were not reached are DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class ATTCallSerial
    {
        /// <summary>Number of the own line of the call</summary>
        public ATTCallNumber LineAddressNumber { get; set; }

        /// <summary>When the call started</summary>
        public DateTime TimeStarted { get; set; }

        /// <summary>When the call was connected, MinValue if never</summary>
        public DateTime TimeConnected { get; set; }

        /// <summary>When the call ended, MinValue if not yet</summary>
        public DateTime TimeFinished { get; set; }

        /// <summary>How long the call was connected</summary>
        public TimeSpan TimeSpanConnected { get; set; }

        /// <summary>Direction, partner, end state and redirect reason of the call</summary>
        public enumCallStateFlags Flags { get; set; }

        /// <summary>The state changes the call went through</summary>
        public ATCallStateFlags StateHistory { get; set; }
    }
}
