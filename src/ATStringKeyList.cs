using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Serialisable list of names.
	/// </summary>
	[Serializable]
	public class ATStringKeyList : List<string>
	{
		/// <summary>
		/// Creates an empty list.
		/// </summary>
		public ATStringKeyList()
		{
		}

		/// <summary>
		/// Creates a copy of a_other.
		/// </summary>
		protected ATStringKeyList(ATStringKeyList a_other)
			: base(a_other)
		{
		}
	}
}
