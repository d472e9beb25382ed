namespace CALBEREL.Atlas.ContactList
{
	/// <summary>
	/// How the contacts of a team group are sorted.
	/// </summary>
	public enum CLSContactSortOrder
	{
		/// <summary>By display name</summary>
		DisplayName = 0,
		/// <summary>By job position and department</summary>
		PositionAndDepartment = 1
	}
}
