using System;

namespace CALBEREL.Atlas.Telephony
{
    /// <summary>
    /// State changes a call went through, collected in its state history.
    /// </summary>
    [Flags]
    public enum ATCallStateFlags
    {
        /// <summary>
        /// No state change recorded
        /// </summary>
        None = 0x0,
        /// <summary>
        /// The call reached the talking state (the partners were connected)
        /// </summary>
        TalkingStateChanged = 0x1
    }
}
