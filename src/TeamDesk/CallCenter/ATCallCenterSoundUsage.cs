using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// What a call-centre sound is played for.
	/// </summary>
	[Serializable]
	public enum ATCallCenterSoundUsage
	{
		/// <summary>
		/// Not assigned to a use yet; the default of a new sound.
		/// </summary>
		None = 0,
	}
}
