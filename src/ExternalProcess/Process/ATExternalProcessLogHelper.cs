/*
 * Lazily builds and caches two process loggers that write to the Windows Application event log
 * under an external-process event source. All getters and setters share one lock, so concurrent
 * first reads create each logger at most once. Setting Log also hands the same logger to
 * ATProcessLogHelper, while Log2 is kept only here.
 */
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.ExternalProcess.Process
{
    public static class ATExternalProcessLogHelper
    {

        private static readonly object m_lock = new object();

        private static IATLoggingEx s_log;

        private static IATLoggingEx s_log2;


        /// <summary>
        /// Returns the assigned logger or creates one on first read; assigning null makes the next
        /// read create a fresh one.
        /// </summary>
        public static IATLoggingEx Log
        {
            get
            {
                lock (m_lock)
                {
                    if (s_log == null)
                    {
                        s_log = CreateProcessLog();
                    }
                    return s_log;
                }
            }
            set
            {
                lock (m_lock)
                {
                    s_log = value;
                    ATProcessLogHelper.Log = value;
                }
            }
        }

        public static IATLoggingEx Log2
        {
            get
            {
                lock (m_lock)
                {
                    if (s_log2 == null)
                    {
                        s_log2 = CreateProcessLog();
                    }
                    return s_log2;
                }
            }
            set
            {
                lock (m_lock)
                {
                    s_log2 = value;
                }
            }
        }

        /// <summary>
        /// Builds a Windows event log handler for the Application log, wraps it in a category, sets
        /// its level to OPTIONAL and creates a logger named after the current process. Each call
        /// returns a new logger, so Log and Log2 hold separate instances unless set explicitly.
        /// </summary>
        private static IATLoggingEx CreateProcessLog()
        {
            string processName = ATProcessInfo.ProcessName;

            string eventSource = "XPhone Connect server / External process";
            string logCategory = "External Process";

            ATLogEventHandlerWinEvent eventHandler = new ATLogEventHandlerWinEvent();

            eventHandler.SetParameterValue("EventSource", eventSource);
            eventHandler.SetParameterValue("LogName", "Application");
            ATLogCategory category = new ATLogCategory(logCategory, logCategory, eventHandler);
            eventHandler.SetLogLevel(ATLogLevel.OPTIONAL);
            ATLoggingEx log = ATLoggingEx.CreateFromLogCategory(processName, logCategory, category);
            return log;
        }

    }
}
