/*
 * A static facade that sends the data layer's log, assert and fail calls to one shared ATLogging
 * instance, which is created lazily with a fixed module name, category and resource identifier.
 * The Instance property creates the instance with double-checked locking, and every other member
 * goes through it. As a result, the logger is built on the first call that reaches Instance.
 * Assert and WriteLineIf test their flag before touching Instance, so a passing assert or a false
 * condition neither creates the logger nor calls it.
 */
using System;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// Kapselung der Logging-Komponenten-Funktionen
    /// </summary>
    internal class DataLogServices
    {
        ///////////////////
        // private members
        ///////////////////
        private static String m_logModule;
        private static String m_logCategory;
        private static String m_resIdentifier;
        /// <summary>
        /// Lock object guarding creation of m_log; it is assigned once in the static constructor
        /// and never replaced, so every thread locks the same object.
        /// </summary>
        private static Object m_cs;
        /// <summary>
        /// Cached logger; stays null until the first read of Instance, then holds the one instance
        /// all calls share.
        /// </summary>
        private static CALBEREL.Atlas.Log.ATLogging m_log;
        
        /// <summary>
        /// Statische Initialisierung.
        /// </summary>
        static DataLogServices()
        {
            // statische Zustaende initialisieren
            m_cs = 1;
            m_log = null;

            // These three values are passed to the ATLogging constructor in Instance, so they must
            // be set here before any logging call runs.
            m_logModule = "Atlas";
            m_logCategory = "Atlas.LogCategory.Data";
            m_resIdentifier = "AtlasSrv";
        }

        /// <summary>
        /// Singleton auf die Logging-Instanz. 
        /// Erzeuge Logging-Instanz bei Erstzugriff.
        /// </summary>
        /// <remarks>
        /// Diese Funktion ist reentrant.
        /// </remarks>
        public static CALBEREL.Atlas.Log.IATLogging Instance
        {
            get
            {
                // This check outside the lock lets calls after the first skip locking entirely
                // once the logger exists.
                if (m_log == null)
                {
                    lock (m_cs)
                    {
                        // Re-checked under the lock because two threads can both pass the outer
                        // check; only the first to enter creates the logger.
                        if (m_log == null)
                        {
                            // With the value set in the static constructor, the length is 8, so
                            // the three-argument constructor is the one used; the two-argument
                            // branch runs only for an empty identifier.
                            if (m_resIdentifier.Length > 0)
                            {
                                m_log = new CALBEREL.Atlas.Log.ATLogging(m_logModule, m_logCategory, m_resIdentifier);
                            }
                            else
                            {
                                m_log = new CALBEREL.Atlas.Log.ATLogging(m_logModule, m_logCategory);
                            }
                        }
                    }
                }
                return m_log;
            }
        }

        /// <summary>
        /// Fail
        /// </summary>
        public static void Fail(String a_logSource, String a_msg)
        {
            // Forwards unconditionally, so the first Fail call also creates the logger.
            Instance.Fail(a_logSource, a_msg);
        }

        /// <summary>
        /// Fail
        /// </summary>
        public static void Fail(String a_logSource, String a_msg, params Object[] a_msgArgs)
        {
            Instance.Fail(a_logSource, a_msg, a_msgArgs);
        }

        /// <summary>
        /// Assert
        /// </summary>
        public static void Assert(Boolean a_switch, String a_logSource)
        {
            // Forwards only when the assertion fails, so a true switch costs no logger creation or
            // call; the callee then always receives false.
            if (!a_switch)
            {
                Instance.Assert(a_switch, a_logSource);
            }
        }

        /// <summary>
        /// Assert
        /// </summary>
        public static void Assert(Boolean a_switch, String a_logSource, String a_msg)
        {
            if (!a_switch)
            {
                Instance.Assert(a_switch, a_logSource, a_msg);
            }
        }

        /// <summary>
        /// Assert
        /// </summary>
        public static void Assert(Boolean a_switch, String a_logSource, String a_msg, params Object[] a_msgArgs)
        {
            if (!a_switch)
            {
                Instance.Assert(a_switch, a_logSource, a_msg, a_msgArgs);
            }
        }

        /// <summary>
        /// Write to log.
        /// </summary>
        public static void WriteLine(String a_logSource, String a_msg)
        {
            Instance.WriteLine(a_logSource, a_msg);
        }

        /// <summary>
        /// Write to log.
        /// </summary>
        public static void WriteLine(String a_logSource, String a_msg, params Object[] a_msgArgs)
        {
            Instance.WriteLine(a_logSource, a_msg, a_msgArgs);
        }

        /// <summary>
        /// Write to log.
        /// </summary>
        public static void WriteLineIf(Boolean a_condition, String a_logSource, String a_msg)
        {
            // Same guard as Assert: a false condition returns before Instance is read, so the
            // callee only ever sees true.
            if (a_condition)
            {
                Instance.WriteLineIf(a_condition, a_logSource, a_msg);
            }
        }

        /// <summary>
        /// Write to log.
        /// </summary>
        public static void WriteLineIf(Boolean a_condition, String a_logSource, String a_msg, params Object[] a_msgArgs)
        {
            if (a_condition)
            {
                Instance.WriteLineIf(a_condition, a_logSource, a_msg, a_msgArgs);
            }
        }

        /// <summary>
        /// Gibt zurueck, ob Debug-Log eingeschaltet ist.
        /// </summary>
        public static Boolean IsDebugEnabled
        {
            get
            {
                // Reading this flag creates the logger if it does not exist yet.
                return Instance.IsDebugEnabled;
            }
        }

        /// <summary>
        /// Gibt zurueck, ob a_logLevel eingeschaltet ist.
        /// </summary>
        public static Boolean IsLogEnabled(CALBEREL.Atlas.Log.ATLogLevel a_logLevel)
        {
            return Instance.IsLogEnabled(a_logLevel);
        }

        /// <summary>
        /// Debug
        /// </summary>
        public static void LOG_DEBUG(String a_source, String a_msg, params Object[] a_msgArgs)
        {
            Instance.LOG_DEBUG(a_source, a_msg, a_msgArgs);
        }

        /// <summary>
        /// Debug
        /// </summary>
        public static void LOG_DEBUG(String a_source, String a_msg)
        {
            // Passes null as the argument array instead of forwarding an empty params array;
            // LOG_INFO, LOG_ERROR, LOG_ALERT and LOG_WARNING do the same.
            Instance.LOG_DEBUG(a_source, a_msg, null);
        }

        /// <summary>
        /// Info
        /// </summary>
        public static void LOG_INFO(String a_source, String a_msgResId, params Object[] a_msgArgs)
        {
            Instance.LOG_INFO(a_source, a_msgResId, a_msgArgs);
        }

        /// <summary>
        /// Info
        /// </summary>
        public static void LOG_INFO(String a_source, String a_msgResId)
        {
            Instance.LOG_INFO(a_source, a_msgResId, null);
        }

        /// <summary>
        /// DebugHigh
        /// </summary>
        public static void LOG_DEBUGHIGH(String a_source, String a_msg, params Object[] a_msgArgs)
        {
            Instance.LOG_DEBUGHIGH(a_source, a_msg, a_msgArgs);
        }

        /// <summary>
        /// DebugHigh
        /// </summary>
        public static void LOG_DEBUGHIGH(String a_source, String a_msg)
        {
            // Unlike the other message-only overloads, this one calls the callee's two-argument
            // LOG_DEBUGHIGH rather than passing null arguments.
            Instance.LOG_DEBUGHIGH(a_source, a_msg);
        }

        /// <summary>
        /// Error
        /// </summary>
        public static void LOG_ERROR(String a_source, String a_msgResId, params Object[] a_msgArgs)
        {
            Instance.LOG_ERROR(a_source, a_msgResId, a_msgArgs);
        }

        /// <summary>
        /// Error
        /// </summary>
        public static void LOG_ERROR(String a_source, String a_msgResId)
        {
            Instance.LOG_ERROR(a_source, a_msgResId, null);
        }

        /// <summary>
        /// Alert
        /// </summary>
        public static void LOG_ALERT(String a_source, String a_msgResId, params Object[] a_msgArgs)
        {
            Instance.LOG_ALERT(a_source, a_msgResId, a_msgArgs);
        }

        /// <summary>
        /// Alert
        /// </summary>
        public static void LOG_ALERT(String a_source, String a_msgResId)
        {
            Instance.LOG_ALERT(a_source, a_msgResId, null);
        }

        /// <summary>
        /// Warning
        /// </summary>
        public static void LOG_WARNING(String a_source, String a_msgResId, params Object[] a_msgArgs)
        {
            Instance.LOG_WARNING(a_source, a_msgResId, a_msgArgs);
        }

        /// <summary>
        /// Warning
        /// </summary>
        public static void LOG_WARNING(String a_source, String a_msgResId)
        {
            Instance.LOG_WARNING(a_source, a_msgResId, null);
        }

    } // end class
}
