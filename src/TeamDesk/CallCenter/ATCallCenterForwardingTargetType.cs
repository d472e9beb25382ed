using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// Where a forwarding sends its calls: to CCConfigurationForwarding.TargetNumber,
	/// TargetQueue or TargetGateway.
	/// </summary>
	[Serializable]
	public enum ATCallCenterForwardingTargetType
	{
		Number = 0,
		Queue = 1,
		Gateway = 2,
	}
}
