using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// Capabilities a queue may use (flags).
	/// </summary>
	[Serializable]
	[Flags]
	public enum ATCallCenterQueueCaps
	{
		None = 0,
		PostProcessingTime = 1 << 0,
		PosponedAllowed = 1 << 1,
		TierRules = 1 << 2,
		SwitchInstanceId = 1 << 3,
		EnableMassiveRecording = 1 << 4,
		CallSubscriptions = 1 << 5,
		Schedule = 1 << 6,
	}
}
