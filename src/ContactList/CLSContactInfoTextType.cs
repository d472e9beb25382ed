namespace CALBEREL.Atlas.ContactList
{
	/// <summary>
	/// What the second line of a contact of a team group shows.
	/// </summary>
	public enum CLSContactInfoTextType
	{
		/// <summary>Nothing</summary>
		None = 0,
		/// <summary>The job position</summary>
		Position = 1,
		/// <summary>The department</summary>
		Department = 2,
		/// <summary>Job position and department</summary>
		PositionAndDepartment = 3
	}
}
