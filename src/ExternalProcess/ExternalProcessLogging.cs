using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.ExternalProcess
{
	/// <summary>
	/// A process-wide logger, created the first time it is used.
	/// </summary>
	public class ExternalProcessLogging
	{
		/// <summary>
		/// Singleton access to the log-interface for the process
		/// </summary>
		public static IATLoggingEx Instance
		{
			get
			{
				// Double-checked creation: the check outside the lock skips locking once the
				// logger exists, and the check inside stops a second instance.
				if (m_logProcess == null)
				{
					lock (m_csProcess)
					{
						if (m_logProcess == null)
						{
							m_logProcess = new ATLoggingEx("Atlas", "Atlas.LogCategory.Common");
						}
					}
				}
				return m_logProcess;
			}
		}

		/// <summary>
		/// The persistent singleton for logging within the process including threads.
		/// </summary>
		private static ATLoggingEx m_logProcess = null;
		/// <summary>
		/// Synchronize access of log category and interface object
		/// </summary>
		static private object m_csProcess = (int)1;
	}
}
