using System;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// How a user's relationships grant access to the user's own objects.
	/// </summary>
	[Serializable]
	public enum ATUserRelationshipMode
	{
		/// <summary>
		/// The relationships grant their rights.
		/// </summary>
		Default = 0,

		/// <summary>
		/// The owner is protected: contacts get no rights from the relationship.
		/// </summary>
		Protected = 1,
	}
}
