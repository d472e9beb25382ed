using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// What a queue writes to the journal (flags).
	/// </summary>
	[Serializable]
	[Flags]
	public enum ATCallCenterJournalDetails
	{
		None = 0,

		/// <summary>
		/// The waiting calls.
		/// </summary>
		CallWaiting = 1 << 0,

		/// <summary>
		/// The state changes of the agents.
		/// </summary>
		AgentStateChanged = 1 << 1,

		/// <summary>
		/// Default journal (CCConfigurationQueueJournalDetails.Default).
		/// </summary>
		JournalDefault = CallWaiting,

		/// <summary>
		/// Detailed journal (CCConfigurationQueueJournalDetails.Detailed).
		/// </summary>
		JournalExtended = CallWaiting | AgentStateChanged,
	}
}
