using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// The way a queue distributes its calls among the available agents.
	/// </summary>
	[Serializable]
	public enum ATCallCenterQueueStrategy
	{
		/// <summary>
		/// By the agents' time based score (see CCConfigurationQueue.TimeBaseScore); the default.
		/// </summary>
		TimeBase = 0,
	}
}
