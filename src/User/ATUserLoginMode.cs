using System;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// Authentication package a user signs in with.
	/// </summary>
	[Serializable]
	public enum ATUserLoginMode
	{
		/// <summary>
		/// Login mode 0, the mode of a new user.
		/// </summary>
		Default = 0,
	}
}
