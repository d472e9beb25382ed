namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Makes sure a class that takes an optional logger has one.
	/// </summary>
	public static class ATLogVerifier
	{
		/// <summary>
		/// a_log, or the shared common logger of the Atlas module where a_log is null.
		/// </summary>
		public static IATLog Verify(IATLog a_log)
		{
			return a_log ?? ATLogFactory.GetOrCreateSharedLog("Atlas", "Atlas.LogCategory.Common", "Atlas.LogCategory.Common");
		}
	}
}
