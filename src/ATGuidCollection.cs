using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Ordered list of guids, e.g. a container and its parents.
	/// </summary>
	[Serializable]
	public class ATGuidCollection : List<ATGuid>
	{
	}
}
