using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.ExternalProcess
{
	/// <summary>
	/// Holds the logger of the current process. Until one is assigned, it is the process-wide
	/// ExternalProcessLogging.Instance.
	/// </summary>
	public static class ATProcessLogHelper
	{
		private static readonly object m_lock = new object();

		private static IATLoggingEx m_log;

		/// <summary>
		/// The process logger.
		/// </summary>
		public static IATLoggingEx Log
		{
			get
			{
				lock (m_lock)
				{
					if (m_log == null)
					{
						m_log = ExternalProcessLogging.Instance;
					}
					return m_log;
				}
			}
			set
			{
				lock (m_lock)
				{
					m_log = value;
				}
			}
		}
	}
}
