using System;

namespace CALBEREL.Atlas.ScheduleCollection.Public
{
	/// <summary>
	/// An exclusion of a scheduled week.
	/// </summary>
	[Serializable]
	public class ATScheduledExclusion : IATScheduledExclusion
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="a_ID">The exclusion's ID</param>
		public ATScheduledExclusion(Guid a_ID)
		{
			ID = a_ID;
		}

		/// <summary>
		/// The exclusion's ID.
		/// </summary>
		public Guid ID { get; private set; }
	}
}
