/*
 * A static logging facade that sends every call to one shared ATLogging instance, created on first
 * use for module "Atlas" and the registry log category. The static constructor sets the
 * configuration fields. The Instance property builds the logger lazily under a lock. Each public
 * member forwards to Instance. Assert and WriteLineIf check their condition locally first, so a
 * passing assertion or a false condition never reaches the logger and never causes it to be
 * created.
 */
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.Registry
{
    /// <summary>
    /// wrapper class of ATLogger-class (Log-class), refered to category CategoryRegistry
    /// </summary>
    #region RegistryLogServices
    public class RegistryLogServices
    {
        static string m_logModule;
        static string m_logCategory;
        static string m_resIdentifier;
        /// <summary>
        /// Lock object that guards the one-time creation of m_log. It holds a boxed integer
        /// assigned once in the static constructor, so every lock statement sees the same
        /// reference.
        /// </summary>
        static object m_cs;
        static CALBEREL.Atlas.Log.ATLogging m_log;


        /// <summary>
        /// Runs before the first use of any static member, so Instance always sees these defaults.
        /// </summary>
        static RegistryLogServices()
        {
            m_cs = 1;
            m_log = null;
            m_logModule = "Atlas";
            m_logCategory = "Atlas.LogCategory.CategoryRegistry";
            // With an empty identifier, Instance uses the two-argument ATLogging constructor.
            // Giving this field a non-empty value before the first log call selects the
            // three-argument constructor instead.
            m_resIdentifier = "";
        }

        public static IATLogging Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the logger exists.
                // The inner test at the next check stops a thread that waited on the lock from
                // creating a second logger.
                if (m_log == null)
                {
                    lock (m_cs)
                    {
                        if (m_log == null)
                        {
                            // Picks the constructor overload; the choice is made once, because
                            // later calls find m_log already set.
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
                // After the first successful creation, every call returns the same instance.
                return m_log;
            }
        }

        public static void Fail(string a_logSource, string a_msg) { Instance.Fail(a_logSource, a_msg); }
        public static void Fail(string a_logSource, string a_msg, params object[] a_msgArgs) { Instance.Fail(a_logSource, a_msg, a_msgArgs); }

        /// <summary>
        /// The three Assert overloads forward only when a_switch is false; Assert(true, ...) does
        /// nothing at all.
        /// </summary>
        public static void Assert(bool a_switch, string a_logSource) { if (!a_switch) { Instance.Assert(a_switch, a_logSource); } }
        public static void Assert(bool a_switch, string a_logSource, string a_msg) { if (!a_switch) { Instance.Assert(a_switch, a_logSource, a_msg); } }
        public static void Assert(bool a_switch, string a_logSource, string a_msg, params object[] a_msgArgs) { if (!a_switch) { Instance.Assert(a_switch, a_logSource, a_msg, a_msgArgs); } }

        public static void WriteLine(string a_logSource, string a_msg) { Instance.WriteLine(a_logSource, a_msg); }
        public static void WriteLine(string a_logSource, string a_msg, params object[] a_msgArgs) { Instance.WriteLine(a_logSource, a_msg, a_msgArgs); }

        /// <summary>
        /// Both WriteLineIf overloads test a_condition here, so the logger receives only calls
        /// whose condition is true.
        /// </summary>
        public static void WriteLineIf(bool a_condition, string a_logSource, string a_msg) { if (a_condition) { Instance.WriteLineIf(a_condition, a_logSource, a_msg); } }
        public static void WriteLineIf(bool a_condition, string a_logSource, string a_msg, params object[] a_msgArgs) { if (a_condition) { Instance.WriteLineIf(a_condition, a_logSource, a_msg, a_msgArgs); } }

        public static bool IsDebugEnabled
        {
            get
            {
                return Instance.IsDebugEnabled;
            }
        }

        /// <summary>
        /// Both this method and IsDebugEnabled force creation of the logger, because they read
        /// Instance.
        /// </summary>
        public static bool IsLogEnabled(CALBEREL.Atlas.Log.ATLogLevel a_logLevel)
        {
            return Instance.IsLogEnabled(a_logLevel);
        }

        public static void LOG_DEBUG(string a_source, string a_msg, params object[] a_msgArgs)
        {
            Instance.LOG_DEBUG(a_source, a_msg, a_msgArgs);
        }
        /// <summary>
        /// overroad function for parameterless LOG_DEBUG
        /// </summary>
        public static void LOG_DEBUG(string a_source, string a_msg)
        {
            // The parameterless LOG_DEBUG, LOG_INFO, LOG_ERROR, LOG_ALERT and LOG_WARNING
            // overloads pass null explicitly as the argument array.
            Instance.LOG_DEBUG(a_source, a_msg, null);
        }

        public static void LOG_INFO(string a_source, string a_msgResId, params object[] a_msgArgs)
        {
            Instance.LOG_INFO(a_source, a_msgResId, a_msgArgs);
        }
        /// <summary>
        /// overroad function for parameterless LOG_INFO
        /// </summary>
        public static void LOG_INFO(string a_source, string a_msgResId)
        {
            Instance.LOG_INFO(a_source, a_msgResId, null);
        }

        public static void LOG_DEBUGHIGH(string a_source, string a_msg, params object[] a_msgArgs)
        {
            Instance.LOG_DEBUGHIGH(a_source, a_msg, a_msgArgs);
        }
        /// <summary>
        /// overroad function for parameterless LOG_DEBUGHIGH
        /// </summary>
        public static void LOG_DEBUGHIGH(string a_source, string a_msg)
        {
            // Unlike the other parameterless overloads, this one calls the logger's two-argument
            // LOG_DEBUGHIGH rather than passing null arguments.
            Instance.LOG_DEBUGHIGH(a_source, a_msg);
        }

        public static void LOG_ERROR(string a_source, string a_msgResId, params object[] a_msgArgs)
        {
            Instance.LOG_ERROR(a_source, a_msgResId, a_msgArgs);
        }
        /// <summary>
        /// overroad function for parameterless LOG_ERROR
        /// </summary>
        public static void LOG_ERROR(string a_source, string a_msgResId)
        {
            Instance.LOG_ERROR(a_source, a_msgResId, null);
        }

        public static void LOG_ALERT(string a_source, string a_msgResId, params object[] a_msgArgs)
        {
            Instance.LOG_ALERT(a_source, a_msgResId, a_msgArgs);
        }

        public static void LOG_ALERT(string a_source, string a_msgResId)
        {
            Instance.LOG_ALERT(a_source, a_msgResId, null);
        }

        public static void LOG_WARNING(string a_source, string a_msgResId, params object[] a_msgArgs)
        {
            Instance.LOG_WARNING(a_source, a_msgResId, a_msgArgs);
        }

        public static void LOG_WARNING(string a_source, string a_msgResId)
        {
            Instance.LOG_WARNING(a_source, a_msgResId, null);
        }
    }
    #endregion
}
