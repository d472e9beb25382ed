using System;
using System.Collections;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Untyped list, as the licence clients fill a collection from it.
	/// </summary>
	[Serializable]
	public class ATArrayList : ArrayList
	{
	}
}
