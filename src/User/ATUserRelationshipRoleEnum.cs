using System;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// Das Flag für den Vertriebskanal eines Benutzers. Stored in the directory as its integer value.
	/// </summary>
	[Serializable]
	public enum ATUserRelationshipRoleEnum
	{
		/// <summary>
		/// The role of a new user.
		/// </summary>
		Default = 0,
	}
}
