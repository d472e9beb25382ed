using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using System.Threading;

namespace CALBEREL.Atlas.Log
{
    /// <summary>
    /// Informationen für die GUI-Anzeige und Logfile-Format.
    /// </summary>
    [Serializable]
    public class ATLogEntryData : ICloneable
    {
        /// <summary>
        /// Message
        /// </summary>
        private string m_message;
        /// <summary>
        /// Description
        /// </summary>
        private string m_description;
        /// <summary>
        /// Username
        /// </summary>
        private string m_userName;
        /// <summary>
        /// Level
        /// </summary>
        private Int32 m_level;
        /// <summary>
        /// EventType
        /// </summary>
        private ATLogEventType m_eventType;
        /// <summary>
        /// Module
        /// </summary>
        private string m_module;
        /// <summary>
        /// Category
        /// </summary>
        private string m_category;
        /// <summary>
        /// Popup
        /// </summary>
        private bool m_popup;
        /// <summary>
        /// Exception
        /// </summary>
        private Exception m_exception;
        /// <summary>
        /// LogSource
        /// </summary>
        private string m_logSource;

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set
            {
                if (value != null)
                    m_description = value;
            }
        }

        /// <summary>
        /// Popup
        /// </summary>
        public bool Popup
        {
            get { return m_popup; }
            set { m_popup = value; }
        }

        /// <summary>
        /// LogSource
        /// </summary>
        public string LogSource
        {
            get { return m_logSource; }
            set
            {
                if (value != null)
                    m_logSource = value;
            }
        }

        /// <summary>
        /// Username
        /// </summary>
        public string UserName
        {
            get { return m_userName; }
            set
            {
                if (value != null)
                    m_userName = value;
            }
        }

        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }

        /// <summary>
        /// Level
        /// </summary>
        public ATLogLevel Level
        {
            // Level stays stored as an int so LevelFmt can print the raw number, for example "L4".
            get { return (ATLogLevel)m_level; }
            set
            {
                // The check tests the current level, not the new value, so any level may be
                // assigned while the stored one is non-negative.
                if (m_level >= 0)
                    m_level = (int)value;
            }
        }

        /// <summary>
        /// LevelFmt
        /// </summary>
        public string LevelFmt
        {
            // Formats the stored integer, so LogLevel9 prints "L9".
            get { return "L" + m_level; }
        }

        /// <summary>
        /// EventType
        /// </summary>
        public ATLogEventType EventType
        {
            get { return m_eventType; }
            set { m_eventType = value; }
        }

        /// <summary>
        /// Evtyoefmt
        /// </summary>
        public string EventTypeFmt
        {
            get
            {
                switch (m_eventType)
                {
                    case ATLogEventType.Information:
                        return "INF";
                    case ATLogEventType.Warning:
                        return "WRN";
                    case ATLogEventType.Error:
                        return "ERR";
                    default:
                        return "UNK";
                }
            }
        }

        /// <summary>
        /// Module
        /// </summary>
        public string Module
        {
            get { return m_module; }
            set
            {
                // Null is ignored in most setters here so the field keeps its default; Module
                // starts as an empty string.
                if (value != null)
                    m_module = value;
            }
        }

        /// <summary>
        /// Category
        /// </summary>
        public string Category
        {
            get { return m_category; }
            set
            {
                if (value != null)
                    m_category = value;
            }
        }

        /// <summary>
        /// Exception
        /// </summary>
        public Exception Exception
        {
            get { return m_exception; }
            set
            {
                // Exception can be set but not cleared, because null is ignored.
                if (value != null)
                    m_exception = value;
            }
        }

        /// <summary>
        /// Time
        /// </summary>
        public DateTime UtcTime { get; }

        /// <summary>
        /// ManagedThreadID
        /// </summary>
        public int ManagedThreadId { get; }

        /// <summary>
        /// The short constructors default to LogLevel2, which maps to an Error event type below.
        /// </summary>
        public ATLogEntryData(string a_message)
        : this(ATLogLevel.LogLevel2, "", a_message, "", ATLogEventType.None, "")
        {
        }

        /// <summary>
        /// LogEntry
        /// </summary>
        /// <param name="a_category"></param>
        /// <param name="a_message"></param>
        public ATLogEntryData(string a_category, string a_message)
        : this(ATLogLevel.LogLevel2, a_category, a_message, "", ATLogEventType.None, "")
        {
        }

        /// <summary>
        /// Level
        /// </summary>
        /// <param name="a_level"></param>
        /// <param name="a_category"></param>
        /// <param name="a_message"></param>
        /// <param name="a_logSource"></param>
        public ATLogEntryData(ATLogLevel a_level, string a_category, string a_message, string a_logSource)
        : this(a_level, a_category, a_message, "", ATLogEventType.None, a_logSource)
        {
        }

        /// <summary>
        /// ATLogEntryData
        /// </summary>
        /// <param name="a_level"></param>
        /// <param name="a_category"></param>
        /// <param name="a_message"></param>
        public ATLogEntryData(ATLogLevel a_level, string a_category, string a_message)
        : this(a_level, a_category, a_message, "", ATLogEventType.None, "")
        {
        }

        /// <summary>
        /// ATLogEntryData
        /// </summary>
        /// <param name="a_level"></param>
        /// <param name="a_category"></param>
        /// <param name="a_message"></param>
        /// <param name="a_eventType"></param>
        public ATLogEntryData(ATLogLevel a_level, string a_category, string a_message, ATLogEventType a_eventType)
        : this(a_level, a_category, a_message, "", a_eventType, "")
        {
        }

        /// <summary>
        /// ATLogEntryData
        /// </summary>
        /// <param name="a_level"></param>
        /// <param name="a_category"></param>
        /// <param name="a_message"></param>
        /// <param name="a_ex"></param>
        public ATLogEntryData(ATLogLevel a_level, string a_category, string a_message, string a_logSource, Exception a_ex)
        : this(a_level, a_category, a_message, "", ATLogEventType.None, a_logSource)
        {
            // Assigned after chaining so the base constructor's defaults are kept and only the
            // exception is added.
            m_exception = a_ex;
        }

        /// <summary>
        /// ATLogEntryData
        /// </summary>
        /// <param name="a_level"></param>
        /// <param name="a_category"></param>
        /// <param name="a_message"></param>
        /// <param name="a_description"></param>
        /// <param name="a_eventType"></param>
        /// <param name="a_logSource"></param>
        public ATLogEntryData(ATLogLevel a_level, string a_category, string a_message, string a_description, ATLogEventType a_eventType, string a_logSource)
        {
            // Timestamp and thread are taken at construction, not when the entry is written.
            UtcTime = DateTime.UtcNow;
            ManagedThreadId = Thread.CurrentThread.ManagedThreadId;

            m_level = (int)a_level;
            m_eventType = a_eventType;
            m_message = a_message;
            // "none" is the default user until the UserName setter is called.
            m_userName = "none";
            m_category = a_category;
            m_description = a_description;
            m_logSource = a_logSource;
            m_popup = false;
            m_module = "";

            // Costum Log LogLevel and Category, NOT default setting!
            // if eventType is not set the setting it by the LogLevel!
            if (m_eventType == ATLogEventType.None)
            {
                switch (a_level)
                {
                    //
                    // Kritischer Fehler, wird vom Trace im Error schwerwiegender Fehler
                    //
                    case ATLogLevel.LogLevel1:
                        m_eventType = ATLogEventType.Error;
                        break;

                    // 
                    // Fehler
                    //
                    case ATLogLevel.LogLevel2:
                        m_eventType = ATLogEventType.Error;
                        break;

                    //
                    // Warning, wird vom Trace im Error Attention
                    //
                    case ATLogLevel.LogLevel3:
                        m_eventType = ATLogEventType.Warning;
                        break;

                    //
                    // Important
                    //
                    case ATLogLevel.LogLevel4:
                        m_eventType = ATLogEventType.Information;
                        break;

                    //
                    // Internal Info
                    //
                    case ATLogLevel.LogLevel8:
                        m_eventType = ATLogEventType.Information;
                        break;

                    //
                    // Developer Info
                    // SolidStandard muss LogLevel 9 mit EventType Information als Entwicklerlog ausgeben
                    // Neuer Log-Level ATLogLevel.LogLevel9 erscheint nicht im Log
                    // Der Loglevel Debug (LogLevel9) muss immer richtig eingestellt werden.
                    case ATLogLevel.LogLevel9:
                        m_eventType = ATLogEventType.Information;
                        break;

                    //
                    // Default Info
                    //
                    default:
                        m_eventType = ATLogEventType.Information;
                        break;
                }
            }
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();

            try
            {
                // The source line is printed first, followed by a line such as "ERR L2 Connection
                // lost".
                if (!string.IsNullOrWhiteSpace(LogSource))
                {
                    text.AppendLine(LogSource);
                }
                
                text.AppendFormat("{0} {1} {2}", EventTypeFmt, LevelFmt, Message);
            }
            catch
            {
            }
            return text.ToString();
        }

        /// <summary>
        /// ATLogEntryData
        /// </summary>
        /// <returns></returns>
        public ATLogEntryData Clone()
        {
            // Shallow copy: the exception object is shared between original and clone.
            return (ATLogEntryData)MemberwiseClone();
        }

        /// <summary>
        /// ATLogEntryData
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
