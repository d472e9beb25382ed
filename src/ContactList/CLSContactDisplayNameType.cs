namespace CALBEREL.Atlas.ContactList
{
	/// <summary>
	/// How the contacts of a team group are named.
	/// </summary>
	public enum CLSContactDisplayNameType
	{
		/// <summary>By their display name</summary>
		DisplayName = 0,
		/// <summary>First name, then name</summary>
		FirstNameName = 1,
		/// <summary>Name, then first name</summary>
		NameFirstName = 2
	}
}
