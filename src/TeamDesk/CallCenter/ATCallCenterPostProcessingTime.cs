using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// Time after a call during which an agent gets no further call of the queue.
	/// </summary>
	[Serializable]
	public enum ATCallCenterPostProcessingTime
	{
		/// <summary>
		/// Calls are accepted immediately after a call has ended; the default.
		/// </summary>
		DoNotDelay = 0,
	}
}
