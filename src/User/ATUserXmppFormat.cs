using System;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// Form of the XMPP addresses the user manager gives its users.
	/// </summary>
	[Serializable]
	public enum ATUserXmppFormat
	{
		/// <summary>
		/// account@xmppdomain
		/// </summary>
		AccountName = 0,

		/// <summary>
		/// The constant address built from the user's guid (see ATUserCltServices).
		/// </summary>
		UserConst = 1,
	}
}
