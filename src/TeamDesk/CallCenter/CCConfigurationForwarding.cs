/*
 * Holds one call forwarding rule for a call center queue: its identity and time type fixed at
 * construction, and a target that can be a number, queue, gateway or container. Validate enforces
 * a non-empty ID and clears the queue target when the rule does not forward to a queue.
 */
using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
    #region CCConfigurationForwarding

    [Serializable]
    public class CCConfigurationForwarding
    {
        #region Fields & Properties

        public Guid ID { get; private set; }

        public bool IsActive { get; set; }

        public int Order { get; set; }

        public ATCallCenterForwardingTargetType TargetType { get; set; }

        public ATCallCenterForwardingTimeType TimeType { get; private set; }

        public string TargetNumber { get; set; }

        public Guid TargetQueue { get; set; }

        public Guid TargetGateway { get; set; }

        public int Duration { get; set; }

        public Guid TargetContainerID { get; set; }

        public ATCallCenterForwardingInvalid ForwardingInvalid { get; set; }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_forwardingID">The unique forwarding identifier.</param>
        /// <param name="a_timeType">The forwarding time type.</param>
        public CCConfigurationForwarding(Guid a_forwardingID, ATCallCenterForwardingTimeType a_timeType)
        {
            ID = a_forwardingID;
            TimeType = a_timeType;

            // Empty GUIDs mark that no queue, gateway or container target has been chosen.
            TargetQueue = Guid.Empty;
            TargetGateway = Guid.Empty;
            TargetContainerID = Guid.Empty;

            // A new rule hangs up by default when forwarding is invalid.
            ForwardingInvalid = ATCallCenterForwardingInvalid.HangUp;
        }

        /// <summary>
        /// Changes state as well as checking it: an empty ID throws ArgumentNullException, and
        /// TargetQueue is reset to empty for any TargetType other than Queue.
        /// </summary>
        public void Validate()
        {
            if (Guid.Empty.Equals(ID))
            {
                throw new ArgumentNullException(nameof(ID));
            }

            if (TargetType != ATCallCenterForwardingTargetType.Queue)
            {
                TargetQueue = Guid.Empty;
            }
        }
    }

    #endregion
}
