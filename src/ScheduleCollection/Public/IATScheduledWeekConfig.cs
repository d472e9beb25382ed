using System.Collections.Generic;

namespace CALBEREL.Atlas.ScheduleCollection.Public
{
	/// <summary>
	/// The schedule data of a week, e.g. of a call-centre queue.
	/// </summary>
	public interface IATScheduledWeekConfig
	{
		/// <summary>
		/// The exclusions of the week.
		/// </summary>
		IReadOnlyList<IATScheduledExclusion> GetExclusions();
	}
}
