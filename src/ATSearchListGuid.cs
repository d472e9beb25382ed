using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// List of guids that is searched with Contains, e.g. the holders of a role.
	/// </summary>
	[Serializable]
	public class ATSearchListGuid : List<ATGuid>
	{
		/// <summary>
		/// Adds each guid of a_other that the list does not hold yet.
		/// </summary>
		public void Add(ATSearchListGuid a_other)
		{
			if (a_other == null)
			{
				return;
			}
			foreach (ATGuid l_guid in a_other)
			{
				if (!Contains(l_guid))
				{
					Add(l_guid);
				}
			}
		}
	}
}
