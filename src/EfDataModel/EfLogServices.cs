/*
 * A static front end routes the data-model layer's diagnostic and leveled log calls to one shared
 * ATLogging instance, which is created lazily. Every Fail, Assert, WriteLine, WriteLineIf and
 * LOG_* method first reads the shared Suspended flag and returns before touching the logger when
 * it is set. IsDebugEnabled and IsLogEnabled skip that check, so they create the instance even
 * while suspended. Assert overloads forward only a false condition and WriteLineIf only a true
 * one, so the logger sees just the calls that would produce output.
 */
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfLogServices
    {
        private static string m_logModule = "Atlas";
        private static string m_logCategory = "Atlas.LogCategory.EfDataModel";
        private static string m_resIdentifier = "AtlasSrv"; // damit Fehlermeldungen aus 'DataModel.dll' angezeigt werden können
        /// <summary>
        /// A boxed object that serves only as the monitor for building the logger. It is assigned
        /// once, so every lock call in Instance takes the same box.
        /// </summary>
        private static object m_cs = 1;
        /// <summary>
        /// Stays null until the first read of Instance, which then holds it for the rest of the
        /// process.
        /// </summary>
        private static ATLogging m_log = null;
        /// <summary>
        /// This flag is shared by all callers. While it is true, every output method returns early,
        /// and the logger stays uncreated unless IsDebugEnabled, IsLogEnabled or Instance is read.
        /// </summary>
        private static bool m_bSuspended = false;

        public static bool Suspended
        { 
            get 
            { 
                return m_bSuspended; 
            } 
            set 
            { 
                m_bSuspended = value; 
            } 
        }

        public static IATLogging Instance
        {
            get
            {
                // The outer test avoids locking once the logger exists. The inner test makes sure
                // only one thread constructs it when several pass the outer test before the first
                // one finishes.
                if (m_log == null)
                {
                    lock (m_cs)
                    {
                        if (m_log == null)
                        {
                            // A non-empty identifier selects the three-argument constructor; the
                            // current value "AtlasSrv" has length 8, so that branch runs. An empty
                            // identifier would fall back to the constructor that takes only module
                            // and category.
                            if (m_resIdentifier.Length > 0)
                            {
                                m_log = new ATLogging(m_logModule, m_logCategory, m_resIdentifier);
                            }
                            else
                            {
                                m_log = new ATLogging(m_logModule, m_logCategory);
                            }
                        }
                    }
                }

                return m_log;
            }
        }
        
        public static void Fail(string a_logSource, string a_msg)
        {
            if (Suspended)
                return;

            Instance.Fail(a_logSource, a_msg);
        }

        public static void Fail(string a_logSource, string a_msg, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            Instance.Fail(a_logSource, a_msg, a_msgArgs);
        }

        public static void Assert(bool a_switch, string a_logSource)
        {
            if (Suspended)
                return;

            // The condition is tested locally, so a passing assert never builds or reaches the
            // logger; on failure the instance still receives the false value.
            if (!a_switch)
            {
                Instance.Assert(a_switch, a_logSource);
            }
        }

        public static void Assert(bool a_switch, string a_logSource, string a_msg)
        {
            if (Suspended)
                return;

            if (!a_switch)
            {
                Instance.Assert(a_switch, a_logSource, a_msg);
            }
        }

        public static void Assert(bool a_switch, string a_logSource, string a_msg, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            if (!a_switch)
            {
                Instance.Assert(a_switch, a_logSource, a_msg, a_msgArgs);
            }
        }

        public static void WriteLine(string a_logSource, string a_msg)
        {
            if (Suspended)
                return;

            Instance.WriteLine(a_logSource, a_msg);
        }

        public static void WriteLine(string a_logSource, string a_msg, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            Instance.WriteLine(a_logSource, a_msg, a_msgArgs);
        }

        public static void WriteLineIf(bool a_condition, string a_logSource, string a_msg)
        {
            if (Suspended)
                return;

            // The caller's condition is filtered here, so the instance only ever receives true
            // from these overloads.
            if (a_condition)
            {
                Instance.WriteLineIf(a_condition, a_logSource, a_msg);
            }
        }

        public static void WriteLineIf(bool a_condition, string a_logSource, string a_msg, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            if (a_condition)
            {
                Instance.WriteLineIf(a_condition, a_logSource, a_msg, a_msgArgs);
            }
        }


        public static bool IsDebugEnabled
        { 
            get
            {
                // There is no Suspended check, so reading this property creates the logger on
                // first use regardless of suspension.
                return Instance.IsDebugEnabled;
            }
        }

        public static bool IsLogEnabled(ATLogLevel a_logLevel)
        {
            return Instance.IsLogEnabled(a_logLevel);
        }


        public static void LOG_DEBUG(string a_source, string a_msg, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            Instance.LOG_DEBUG(a_source, a_msg, a_msgArgs);
        }

        public static void LOG_DEBUG(string a_source, string a_msg)
        {
            if (Suspended)
                return;

            // The short overload passes null as the argument array. LOG_INFO, LOG_ERROR, LOG_ALERT
            // and LOG_WARNING do the same, so the instance receives the params form with no
            // arguments.
            Instance.LOG_DEBUG(a_source, a_msg, null);
        }

        public static void LOG_INFO(string a_source, string a_msgResId, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            Instance.LOG_INFO(a_source, a_msgResId, a_msgArgs);
        }

        public static void LOG_INFO(string a_source, string a_msgResId)
        {
            if (Suspended)
                return;

            Instance.LOG_INFO(a_source, a_msgResId, null);
        }

        public static void LOG_DEBUGHIGH(string a_source, string a_msg, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            Instance.LOG_DEBUGHIGH(a_source, a_msg, a_msgArgs);
        }

        public static void LOG_DEBUGHIGH(string a_source, string a_msg)
        {
            if (Suspended)
                return;

            // This overload calls the instance's two-argument LOG_DEBUGHIGH directly. Every other
            // short overload passes an explicit null argument array instead.
            Instance.LOG_DEBUGHIGH(a_source, a_msg);
        }

        public static void LOG_ERROR(string a_source, string a_msgResId, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            Instance.LOG_ERROR(a_source, a_msgResId, a_msgArgs);
        }

        public static void LOG_ERROR(string a_source, string a_msgResId)
        {
            if (Suspended)
                return;

            Instance.LOG_ERROR(a_source, a_msgResId, null);
        }

        public static void LOG_ALERT(string a_source, string a_msgResId, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            Instance.LOG_ALERT(a_source, a_msgResId, a_msgArgs);
        }

        public static void LOG_ALERT(string a_source, string a_msgResId)
        {
            if (Suspended)
                return;

            Instance.LOG_ALERT(a_source, a_msgResId, null);
        }

        public static void LOG_WARNING(string a_source, string a_msgResId, params object[] a_msgArgs)
        {
            if (Suspended)
                return;

            Instance.LOG_WARNING(a_source, a_msgResId, a_msgArgs);
        }

        public static void LOG_WARNING(string a_source, string a_msgResId)
        {
            if (Suspended)
                return;

            Instance.LOG_WARNING(a_source, a_msgResId, null);
        }
    }
}
