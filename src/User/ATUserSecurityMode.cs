using System;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// Sicherheitsmodus eines Anwenders. Stored in the directory as its integer value.
	/// </summary>
	[Serializable]
	public enum ATUserSecurityMode
	{
		/// <summary>
		/// The user signs in with the account and password held by Atlas; a new user starts so.
		/// </summary>
		LocalUser = 0,
	}
}
