using System;

namespace CALBEREL.Atlas.ContactList
{
	/// <summary>
	/// Which missing data the contacts of a team group show.
	/// </summary>
	[Flags]
	public enum CLSDisplayOptions
	{
		/// <summary>Nothing</summary>
		None = 0x0,
		/// <summary>Missing telephone numbers</summary>
		MissingTelephoneNumbers = 0x1,
		/// <summary>Missing XMPP accounts</summary>
		MissingXmppAccounts = 0x2
	}
}
