using System.Collections.Generic;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Hands out loggers that several classes share under one name.
	/// </summary>
	public static class ATLogFactory
	{
		private static readonly Dictionary<string, IATLog> m_sharedLogs = new Dictionary<string, IATLog>();

		/// <summary>
		/// The logger shared under a_sharedName; the first call creates it for module a_logModule
		/// and category a_logCategory.
		/// </summary>
		public static IATLog GetOrCreateSharedLog(string a_logModule, string a_logCategory, string a_sharedName)
		{
			lock (m_sharedLogs)
			{
				IATLog log;
				if (!m_sharedLogs.TryGetValue(a_sharedName, out log))
				{
					log = new ATLoggingEx(a_logModule, a_logCategory);
					m_sharedLogs.Add(a_sharedName, log);
				}
				return log;
			}
		}
	}
}
