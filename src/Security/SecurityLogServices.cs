using System;

namespace CALBEREL.Atlas.Security
{
    /// <summary>
    /// Static facade that forwards every call to one lazily created shared logger, so callers never
    /// hold a logger instance themselves.
    /// </summary>
    public class SecurityLogServices
    {
        private static string m_logModule;
        private static string m_logCategory;
        private static string m_resIdentifier;
        /// <summary>
        /// Lock object for the one-time creation of the logger; it holds a boxed integer and is
        /// used only as a monitor.
        /// </summary>
        private static Object m_cs = 1;

        private static Log.ATLogging m_log = null;

        /// <summary>
        /// The static constructor fixes module, category and resource identifier before Instance
        /// can first be read, so the creation branch below always sees non-null strings.
        /// </summary>
        static SecurityLogServices()
        {
            m_logModule = "Atlas"; 
            m_logCategory = "Atlas.LogCategory.Security";
            m_resIdentifier = "AtlasSrv";
        }


        public static Log.IATLogging Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the logger exists,
                // and the inner test stops two threads that both passed the outer test from
                // creating two loggers.
                if (m_log == null)
                {
                    lock (m_cs)
                    {
                        if (m_log == null)
                        {
                            // With a non-empty resource identifier the logger is built with it; an
                            // empty identifier falls back to the two-argument constructor.
                            if (m_resIdentifier.Length > 0)
                            {
                                m_log = new Log.ATLogging(m_logModule, m_logCategory, m_resIdentifier);
                            }
                            else                           
                            {
                                m_log = new Log.ATLogging(m_logModule, m_logCategory);
                            }
                        }
                    }
                }

                return m_log;
            }
        }

        /// <summary>
        /// Write the current call stack to the trace listeners and terminate the current process.
        /// </summary>
        /// <param name="a_logSource">Source of the assertation</param>
        /// <param name="a_msg">message printed with call stack</param>
        public static void Fail(string a_logSource, string a_msg)
        {
            Instance.Fail(a_logSource, a_msg);
        }

        /// <summary>
        /// Write the current call stack to the trace listeners and terminate the current process.
        /// </summary>
        /// <param name="a_logSource">Source of the assertation</param>
        /// <param name="a_msg">message printed with call stack</param>
        /// <param name="a_msgArgs">Arguments that are subsituted into a_msg</param>
        public static void Fail(string a_logSource, string a_msg, params object[] a_msgArgs)
        {
            Instance.Fail(a_logSource, a_msg, a_msgArgs);
        }

        /// <summary>
        /// Checks for a true condition. If the condition is false, outputs a stack trace and shows a message box that shows the stack trace.
        /// </summary>
        /// <param name="a_switch">condition that has to be true</param>
        /// <param name="a_logSource">Source of the assertation</param>
        public static void Assert(bool a_switch, string a_logSource)
        {
            // The condition is tested here as well, so a true condition never touches Instance and
            // never forces the logger to be created.
            if (!a_switch)
            {
                Instance.Assert(a_switch, a_logSource);
            }
        }

        /// <summary>
        /// Checks for a true condition. If the condition is true, the specified message is output to the listeners in the collection.
        /// </summary>
        /// <param name="a_switch">condition</param>
        /// <param name="a_logSource">Source of the assertation</param>
        /// <param name="a_msg">message that is printed when condition is not met</param>
        public static void Assert(bool a_switch, string a_logSource, string a_msg)
        {
            if (!a_switch)
            {
                Instance.Assert(a_switch, a_logSource, a_msg);
            }
        }

        /// <summary>
        /// Checks for a true condition. If the condition is false, displays two message boxes, one that displays the call stack
        /// and one that displays the message.
        /// </summary>
        /// <param name="a_switch">condition that has to be true</param>
        /// <param name="a_logSource">Source of the assertation</param>
        /// <param name="a_msg">message that is printed when condition is not met</param>
        /// <param name="a_msgArgs">Arguments that are subsituted into a_msg</param>
        public static void Assert(bool a_switch, string a_logSource, string a_msg, params object[] a_msgArgs)
        {
            if (!a_switch)
            {
                Instance.Assert(a_switch, a_logSource, a_msg, a_msgArgs);
            }
        }

        /// <summary>
        /// Writes a message and aline terminator for the current trace listeners.
        /// </summary>
        /// <param name="a_logSource">Source of the trace message</param>
        /// <param name="a_msg">Message</param>
        public static void WriteLine(string a_logSource, string a_msg)
        {
            Instance.WriteLine(a_logSource, a_msg);
        }

        /// <summary>
        /// Writes a formatted message and an aline terminator for the current trace listeners.
        /// </summary>
        /// <param name="a_logSource">Source of the trace message</param>
        /// <param name="a_msg">message, that is printed</param>
        /// <param name="a_msgArgs">arguments for message</param>
        public static void WriteLine(string a_logSource, string a_msg, params object[] a_msgArgs)
        {
            Instance.WriteLine(a_logSource, a_msg, a_msgArgs);
        }

        /// <summary>
        /// Writes a message and an aline terminator to the current trace listeners if a condition is true.
        /// </summary>
        /// <param name="a_condition">condition to be checked</param>
        /// <param name="a_logSource">Source of the assertation</param>
        /// <param name="a_msg">message, that is printed is printed</param>
        public static void WriteLineIf(bool a_condition, string a_logSource, string a_msg)
        {
            // As with Assert, a false condition returns before Instance is read, so a disabled
            // trace line costs only this test.
            if (a_condition)
            {
                Instance.WriteLineIf(a_condition, a_logSource, a_msg);
            }
        }

        /// <summary>
        /// Writes a formatted message and aline terminator for the current trace listeners if a condition is true.
        /// </summary>
        /// <param name="a_condition">condition to be checked</param>
        /// <param name="a_logSource">Source of the assertation</param>
        /// <param name="a_msg">message, that is printed</param>
        /// <param name="a_msgArgs">arguments for message</param> 
        public static void WriteLineIf(bool a_condition, string a_logSource, string a_msg, params object[] a_msgArgs)
        {
            if (a_condition)
            {
                Instance.WriteLineIf(a_condition, a_logSource, a_msg, a_msgArgs);
            }
        }

        /// <summary>
        /// returns true if and only if the log-level is set to DEBUG
        /// </summary>
        public static bool IsDebugEnabled
        {
            get { return Instance.IsDebugEnabled; }
        }


        // Log with level ...

        /// <summary>
        /// returns true if and only if the log-level >= log-level Level
        /// </summary>
        /// <param name="a_logLevel"></param>
        public static bool IsLogEnabled(Log.ATLogLevel a_logLevel)
        {
            return Instance.IsLogEnabled(a_logLevel);
        }

        /// <summary>
        /// output a debug message with format arguments
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msg">The message containing format specifications.</param>
        /// <param name="a_msgArgs"></param>
        public static void LOG_DEBUG(string a_source, string a_msg, params Object[] a_msgArgs)
        {
            Instance.LOG_DEBUG(a_source, a_msg, a_msgArgs);
        }

        /// <summary>
        /// Output a debug message
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msg">The message containing format specifications.</param>
        public static void LOG_DEBUG(string a_source, string a_msg)
        {
            // The explicit cast passes a null argument array rather than an array holding one
            // null, which makes this overload take the same path as a call with no format
            // arguments.
            Instance.LOG_DEBUG(a_source, a_msg, (Object[])null);
        }

        /// <summary>
        /// Output an info message with format arguments
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msgResId">The resource ID to load the message string from.</param>
        /// <param name="a_msgArgs">Format arguments that are applied to the string with the message id a_msgId</param>
        public static void LOG_INFO(string a_source, string a_msgResId, params Object[] a_msgArgs)
        {
            Instance.LOG_INFO(a_source, a_msgResId, a_msgArgs);
        }

        /// <summary>
        /// Output an info message with format arguments
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msgResId">The resource ID to load the message string from.</param>
        public static void LOG_INFO(string a_source, string a_msgResId)
        {
            Instance.LOG_INFO(a_source, a_msgResId, (Object[])null);
        }

        /// <summary>
        /// output a debughigh message with format arguments
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msg">The message containing format specifications.</param>
        /// <param name="a_msgArgs"></param>
        public static void LOG_DEBUGHIGH(string a_source, string a_msg, params Object[] a_msgArgs)
        {
            Instance.LOG_DEBUGHIGH(a_source, a_msg, a_msgArgs);
        }

        /// <summary>
        /// output a debughigh message with format arguments
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msg">The message containing format specifications.</param>
        public static void LOG_DEBUGHIGH(string a_source, string a_msg)
        {
            // Unlike the other no-argument overloads, this one forwards without a null argument
            // array, so it calls a different overload on the logger.
            Instance.LOG_DEBUGHIGH(a_source, a_msg);
        }

        /// <summary>
        /// output an error-level messages with format arguments from the string resource id
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msgResId">The resource ID to load the message string from.</param>
        /// <param name="a_msgArgs">Format arguments that are applied to the string with the message id a_msgId</param>        
        public static void LOG_ERROR(string a_source, string a_msgResId, params Object[] a_msgArgs)
        {
            Instance.LOG_ERROR(a_source, a_msgResId, a_msgArgs);
        }

        /// <summary>
        /// output an error-level messages from the string resource id
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msgResId">The resource ID to load the message string from.</param>
        public static void LOG_ERROR(string a_source, string a_msgResId)
        {
            Instance.LOG_ERROR(a_source, a_msgResId, (Object[])null);
        }

        /// <summary>
        /// output an alert message with format arguments from the string resource id
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msgResId">The resource ID to load the message string from.</param>
        /// <param name="a_msgArgs">Format arguments that are applied to the string with the message id a_msgId</param>                
        public static void LOG_ALERT(string a_source, string a_msgResId, params Object[] a_msgArgs)
        {
            Instance.LOG_ALERT(a_source, a_msgResId, a_msgArgs);
        }

        /// <summary>
        /// output an alert message from the string resource id
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msgResId">The resource ID to load the message string from.</param>
        public static void LOG_ALERT(string a_source, string a_msgResId)
        {
            Instance.LOG_ALERT(a_source, a_msgResId, (Object[])null);
        }

        /// <summary>
        /// output a warning message with format arguments from the string resource id
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msgResId">The resource ID to load the message string from.</param>
        /// <param name="a_msgArgs">Format arguments that are applied to the string with the message id a_msgId</param>                        
        public static void LOG_WARNING(string a_source, string a_msgResId, params Object[] a_msgArgs)
        {
            Instance.LOG_WARNING(a_source, a_msgResId, a_msgArgs);
        }

        /// <summary>
        /// output a warning message from the string resource id
        /// </summary>
        /// <param name="a_source">The name of the program module calling this method</param>
        /// <param name="a_msgResId">The resource ID to load the message string from.</param>
        public static void LOG_WARNING(string a_source, string a_msgResId)
        {
            Instance.LOG_WARNING(a_source, a_msgResId, (Object[])null);
        }

    }
}
