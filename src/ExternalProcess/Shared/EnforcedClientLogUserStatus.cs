using System;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.ExternalProcess.Shared
{
	/// <summary>
	/// The last recorded forced-logging state of a user and when it was recorded.
	/// </summary>
	[DataContract(Name = "EnforcedClientLogUserStatus")]
	public class EnforcedClientLogUserStatus
	{
		/// <summary>
		/// Holds a_state recorded at a_stateChanged.
		/// </summary>
		public EnforcedClientLogUserStatus(EnforcedClientLogUserState a_state, DateTime a_stateChanged)
		{
			State = a_state;
			StateChanged = a_stateChanged;
		}

		/// <summary>
		/// The recorded state.
		/// </summary>
		[DataMember]
		public EnforcedClientLogUserState State { get; private set; }

		/// <summary>
		/// When the state was recorded.
		/// </summary>
		[DataMember]
		public DateTime StateChanged { get; private set; }
	}
}
