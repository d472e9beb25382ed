using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Serialisable collection of strings, e.g. the search values of a user search.
	/// </summary>
	[Serializable]
	public class ATStringCollection : List<string>
	{
	}
}
