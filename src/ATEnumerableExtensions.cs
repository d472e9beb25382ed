using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Extension methods on sequences.
	/// </summary>
	public static class ATEnumerableExtensions
	{
		/// <summary>
		/// Runs a_action on every element of a_source, in order.
		/// </summary>
		public static void ForEach<T>(this IEnumerable<T> a_source, Action<T> a_action)
		{
			foreach (T item in a_source)
				a_action(item);
		}
	}
}
