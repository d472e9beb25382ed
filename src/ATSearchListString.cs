using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// List of strings that is searched with Contains, e.g. the rights of a role.
	/// </summary>
	[Serializable]
	public class ATSearchListString : List<string>
	{
	}
}
