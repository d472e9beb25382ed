/*
 * A named log category that owns at most one ATLogEventHandler and routes entries to it. WriteLog
 * first honours the global ATLogManager switch and then prefers the manager's generic handler.
 * Only when no generic handler exists does it fall back to the category's own handler, filtered by
 * that handler's level. IsActive and LogLevel read the level from the handler, so a category
 * without one reports ATLogLevel.None and is never active.
 */
namespace CALBEREL.Atlas.Log
{
    using System;
    using System.Security.Permissions;

    /// <summary>
    /// A generic log category.
    /// </summary>
    [Serializable]
    public class ATLogCategory : IATLogCategory
    {
        /// <summary>
        /// LogHandler
        /// </summary>
        private ATLogEventHandler m_logHandler;

        private string m_Name;

        private string m_Description;

        /// <summary>
        /// The backing field is NonSerialized, so subscribers are not carried along when the
        /// category is serialized; only the LogHandler setter raises it.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler LogHandlerChanged;

        /// <summary>
        /// Fuellt alle LogHandler Parameter mit den Laufzeitwerten
        /// </summary>
        public void InitLogHandlerParameter(string a_logModule, string a_logCategory)
        {
            // Requires a handler to be set; categories built with the one- or two-argument
            // constructors have none.
            m_logHandler.InitParameter(a_logModule, a_logCategory);
        }

        /// <summary>
        /// Describing
        /// <see cref="ATLogCategory"/>WriteLog method.
        /// </summary>
        /// <param name="a_logData"></param>
        /// <returns></returns>
        public int WriteLog(ATLogEntryData a_logData)
        {
            if (!ATLogManager.Enabled)
                return 0;

            ATLogManager mgr = ATLogManager.Instance;
            // With a generic handler present, the entry goes to the manager regardless of this
            // category's own handler or its level.
            if (mgr?.HasGenericLogHandler() == true)
                return mgr.WriteToLog(a_logData);

            //
            // Legacy
            //
            if (!IsActive((int)a_logData.Level))
                return 0;

            // Legacy path example: a handler at level 4 and an entry whose level casts to 8 fail
            // IsActive (4 < 8), so 0 is returned; an entry at 2 passes and the handler's own
            // WriteLog result is returned.
            return m_logHandler != null ? m_logHandler.WriteLog(a_logData) : -1;
        }

        /// <summary>
        /// Describing
        /// <see cref="ATLogCategory"/>LogHandler property.
        /// </summary>
        public ATLogEventHandler LogHandler
        {
            get { return m_logHandler; }
            set
            {
                // Null and the same instance are ignored, so LogHandlerChanged fires only on a
                // real change and a handler can never be cleared through this setter.
                if (value != null && (Object)m_logHandler != (Object)value)
                {
                    m_logHandler = value;
                    ATCSServices.SaveInvoke(LogHandlerChanged, this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Describing
        /// <see cref="ATLogCategory"/>IsActive method.
        /// </summary>
        /// <param name="a_logLevel"></param>
        /// <returns></returns>
        private bool IsActive(int a_logLevel)
        {
            // Higher handler levels admit more entries: an entry passes when its numeric level is
            // at or below the handler's.
            return (LogHandler != null)
                && (LogHandler.GetLogLevel() >= a_logLevel);
        }

        /// <summary>
        /// Describing
        /// <see cref="ATLogCategory"/>IsActive method.
        /// </summary>
        /// <param name="a_logLevel"></param>
        /// <returns></returns>
        public bool IsActive(ATLogLevel a_logLevel)
        {
            return (LogHandler != null)
                && (LogHandler.GetLogLevel() >= (int)a_logLevel);
        }

        /// <summary>
        /// LogLevel
        /// </summary>
        public ATLogLevel LogLevel
        {
            get
            {
                if (LogHandler != null)
                    return (ATLogLevel)LogHandler.GetLogLevel();
                else
                    return ATLogLevel.None;
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set
            {
                if (value != null)
                    m_Description = value;
            }
        }

        public ATProductCALBEREL ProductMembership
        {
            get;
            set;
        }

        public ATServerFunctions ServerFunctionsMembership
        {
            get; set;
        }

        public ATLogCategory(string a_Name)
            : this(a_Name, "")
        {
        }

        public ATLogCategory(string a_Name, string a_Description)
            : this(a_Name, a_Description, null)
        {
        }

        public ATLogCategory(string a_Name, string a_Description, ATLogEventHandler a_LogHandler)
        {
            m_Name = a_Name;
            Description = a_Description;
            // Goes through the property setter, so a null a_LogHandler leaves the handler unset.
            LogHandler = a_LogHandler;
            ProductMembership = ATProductCALBEREL.None;
            ServerFunctionsMembership = ATServerFunctions.None;
        }
    }
}
