using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// What happens to a call whose forwarding target is invalid.
	/// </summary>
	[Serializable]
	public enum ATCallCenterForwardingInvalid
	{
		/// <summary>
		/// The call is ended; the default.
		/// </summary>
		HangUp = 0,
	}
}
