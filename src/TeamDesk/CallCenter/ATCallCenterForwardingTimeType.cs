using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// When a forwarding applies (see CCConfigurationQueue.ForwardingOutsideBusinessActive and
	/// ForwardingInsideBusinessActive).
	/// </summary>
	[Serializable]
	public enum ATCallCenterForwardingTimeType
	{
		OutsideBusiness = 0,
		InsideBusiness = 1,
	}
}
