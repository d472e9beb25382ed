using System;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// Relationship of a user to a contact; one value for each relationship role holder of the
	/// user (see the ATUserServices.PropertyNameRoleHolder* attributes).
	/// </summary>
	[Serializable]
	public enum ATUserRelationshipType
	{
		UnknownPerson = 0,
		BlockedPerson,
		ExternalPerson,
		Coworker,
		TeamMember,
		Assistant,
		Friend,
	}
}
