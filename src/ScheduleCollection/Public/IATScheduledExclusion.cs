using System;

namespace CALBEREL.Atlas.ScheduleCollection.Public
{
	/// <summary>
	/// An exclusion of a scheduled week (a time outside the regular schedule, e.g. a holiday).
	/// </summary>
	public interface IATScheduledExclusion
	{
		/// <summary>
		/// The exclusion's ID.
		/// </summary>
		Guid ID { get; }
	}
}
