using System;

namespace CALBEREL.Atlas.TeamDesk.CallCenter
{
	/// <summary>
	/// Language of a call-centre sound.
	/// </summary>
	[Serializable]
	public enum ATCallCenterSoundLanguage
	{
		/// <summary>
		/// The sound is usable regardless of a call's language; the default.
		/// </summary>
		None = 0,
	}
}
