using System;
namespace CALBEREL.Atlas.TeamDesk
{
	/// <summary>
	/// This is a single forwarding rule. ID and TimeType are fixed when it is created; the target
	/// fields are chosen by TargetType.
	/// </summary>
	[Serializable]
	public class CCConfigurationForwarding
	{
		/// <summary>
		/// Gets the ID of the queue configuration forwarding.
		/// </summary>
		public Guid ID { get; private set; }
		/// <summary>
		/// Gets or sets a value indicating whether the queue configuration forwarding is active.
		/// </summary>
		public bool IsActive { get; set; }
		/// <summary>
		/// Gets or sets the order of the queue configuration forwarding.
		/// </summary>
		public int Order { get; set; }
		/// <summary>
		/// Gets or sets the target type of the queue configuration forwarding.
		/// </summary>
		public ATCallCenterForwardingTargetType TargetType { get; set; }
		/// <summary>
		/// Gets the time type of the queue configuration forwarding.
		/// </summary>
		public ATCallCenterForwardingTimeType TimeType { get; private set; }
		/// <summary>
		/// Gets or sets the phone number or extension of the target phone.
		/// </summary>
		public string TargetNumber { get; set; }
		/// <summary>
		/// Gets or sets the id of the target queue.
		/// </summary>
		public Guid TargetQueue { get; set; }
		/// <summary>
		/// Gets or sets the id of the target asterisk gateway.
		/// </summary>
		public Guid TargetGateway { get; set; }
		/// <summary>
		/// Gets or sets the forwarding duration of the queue configuration forwarding.
		/// </summary>
		public int Duration { get; set; }
		/// <summary>
		/// Gets or sets the container id of the target user.
		/// </summary>
		public Guid TargetContainerID { get; set; }
		/// <summary>
		/// Gets or sets the behavior if two of the same entries will be let through.
		/// </summary>
		public ATCallCenterForwardingInvalid ForwardingInvalid { get; set; }
		
		/// <summary>
		/// Create a new instance of the <see cref="CCConfigurationForwarding"/> class for the give parameters.
		/// </summary>
		/// <param name="a_forwardingID">The id of the queue configuration forwarding.</param>
		/// <param name="a_timeType">The time type of the queue configuration forwarding.</param>
		public CCConfigurationForwarding(Guid a_forwardingID, ATCallCenterForwardingTimeType a_timeType)
		{
			this.ID = a_forwardingID;
			this.TimeType = a_timeType;
			// All target IDs start empty; Validate later empties TargetQueue again for any target
			// type other than ATQueue.
			this.TargetQueue = Guid.Empty;
			this.TargetGateway = Guid.Empty;
            this.TargetContainerID = Guid.Empty;
			this.ForwardingInvalid = ATCallCenterForwardingInvalid.ReplaceWithTimeout;
		}

		/// <summary>
		/// Validates the queue configuration forwarding.
		/// </summary>
		public void Validate()
		{
			Guid emptyId = System.Guid.Empty;
			if (emptyId.Equals(ID))
			{
				throw new ArgumentNullException("ID");
			}

            // A leftover queue target is cleared whenever the target is not a queue, so stale IDs
            // are not kept. Validate changes state as well as checking it.
            if (this.TargetType != ATCallCenterForwardingTargetType.ATQueue)
            {
                this.TargetQueue = System.Guid.Empty;
            }
		}
	}
}
