using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.ScheduleCollection.Public
{
	/// <summary>
	/// The schedule data of a week with its exclusions.
	/// </summary>
	[Serializable]
	public class ATScheduledWeek : IATScheduledWeekConfig
	{
		private readonly List<IATScheduledExclusion> m_exclusions;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="a_exclusions">The exclusions of the week (null: none)</param>
		public ATScheduledWeek(IEnumerable<IATScheduledExclusion> a_exclusions)
		{
			m_exclusions = a_exclusions == null ? new List<IATScheduledExclusion>() : new List<IATScheduledExclusion>(a_exclusions);
		}

		/// <summary>
		/// The exclusions of the week.
		/// </summary>
		public IReadOnlyList<IATScheduledExclusion> GetExclusions()
		{
			return m_exclusions.AsReadOnly();
		}
	}
}
