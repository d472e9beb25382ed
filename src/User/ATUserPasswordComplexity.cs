using System;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// Complexity a user's password has or must have.
	/// </summary>
	[Serializable]
	public enum ATUserPasswordComplexity
	{
		/// <summary>
		/// No requirement.
		/// </summary>
		None = 0,
	}
}
