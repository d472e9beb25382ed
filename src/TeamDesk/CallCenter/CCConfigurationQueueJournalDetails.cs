using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// Journal detailing of a queue as the configuration offers it (see
	/// CCConfigurationQueue.SetJournalDetailing and GetJournalDetailing).
	/// </summary>
	[Serializable]
	public enum CCConfigurationQueueJournalDetails
	{
		Default = 0,
		Detailed = 1,
	}
}
