using System;
using System.Collections;
using CALBEREL.Atlas.Config;

namespace CALBEREL.Atlas.Log
{
    #region ATConfigInfo

    /// <summary>
    /// Basis LogHandler
    /// </summary>
    [Serializable]
    public abstract class ATLogEventHandler : IATLogHandler
    {
        private bool m_init;
        /// <summary>
        /// m_targetName
        /// </summary>
        protected string m_targetName;

        /// <summary>
        /// m_logLevel
        /// </summary>
        protected int m_logLevel;

        /// <summary>
        /// Hashtable for all Handler Parameters
        /// </summary>
        protected Hashtable m_parameters;

        /// <summary>
        /// Validiert die Generischen Parameter.
        /// </summary>
        /// <param name="a_parameters"></param>
        public abstract void ValidateParameter(Hashtable a_parameters);

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return m_targetName; }
        }

        /// <summary>
        /// LogLevel
        /// </summary>
        /// <param name="a_level"></param>
        public void SetLogLevel(Int32 a_level)
        {
            m_logLevel = a_level;
        }

        /// <summary>
        /// LogLevel
        /// </summary>
        /// <param name="a_level"></param>
        public void SetLogLevel(ATLogLevel a_level)
        {
            m_logLevel = (int)a_level;
        }

        public int GetLogLevel()
        {
            return m_logLevel;
        }

        public int WriteLog(ATLogEntryData a_logData)
        {
            // Lazy init on first write calls Init(false), the non-GUI path.
            if (!IsInitialized())
                Init(false);

            // Written when the handler level is at least the entry level; for example handler 4
            // writes levels 1 to 4 and drops 8 and 9.
            if (m_logLevel >= (int)a_logData.Level)
                return PrivWriteLog(a_logData);
            else
                return 0;
        }

        /// <summary>
        /// For GUI starting
        /// </summary>
        public void InitByGui()
        {
            if (!IsInitialized())
                Init(true);
        }

        /// <summary>
        /// For normal starting
        /// </summary>
        /// <param name="a_bCallingByGui"></param>
        protected virtual void Init(bool a_bCallingByGui)
        {
            m_init = true;
        }

        /// <summary>
        /// If base parameter GenericParameterModul is "", get the correct modulename and categoryname
        /// </summary>
        /// <param name="a_logModule"></param>
        /// <param name="a_logCategory"></param>
        public virtual void InitParameter(string a_logModule, string a_logCategory)
        {
        }

        /// <summary>
        /// Liefert den Wert des Parameters a_name.
        /// </summary>
        /// <param name="a_name"></param>
        /// <returns></returns>
        public string GetParameter(string a_name)
        {
            if (m_parameters.ContainsKey(a_name))
            {
                // The cast assumes every stored value is a string; another type throws
                // InvalidCastException.
                return (string)m_parameters[a_name];
            }
            return "";
        }

        /// <summary>
        /// Liefert den Wert des Parameters a_name.
        /// </summary>
        /// <param name="a_hashtable"></param>
        /// <param name="a_name"></param>
        /// <returns></returns>
        public string GetParameter(Hashtable a_hashtable, string a_name)
        {
            if (a_hashtable.ContainsKey(a_name))
            {
                return (string)a_hashtable[a_name];
            }
            return "";
        }

        /// <summary>
        /// Neu Definierten Parameter hinzufuegen
        /// </summary>
        /// <param name="a_name"></param>
        /// <param name="a_value"></param>
        /// <returns></returns>
        protected int AddNewParameter(string a_name, string a_value)
        {
            // Returns 1 when added and -1 when the name exists; an existing value is never
            // overwritten.
            if (m_parameters.ContainsKey(a_name) == false)
            {
                m_parameters.Add(a_name, a_value);
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the Values of HandlerParameters.
        /// </summary>
        /// <returns></returns>
        public Hashtable GetParameters()
        {
            Hashtable tempHash = new Hashtable();
            // A shallow clone, so callers can change the table without touching the handler's own
            // parameters.
            tempHash = (Hashtable)m_parameters.Clone();
            return tempHash;
        }

        /// <summary>
        /// Setzt den Wert des Parameters a_name.
        /// </summary>
        /// <param name="a_name"></param>
        /// <param name="a_value"></param>
        /// <returns></returns>
        public int SetParameterValue(string a_name, string a_value)
        {
            // Unknown names are rejected with -1, so only parameters the handler already declares
            // can be set.
            if (m_parameters.ContainsKey(a_name))
            {
                m_parameters[a_name] = a_value;
                return 1;
            }
            return -1;
        }

        protected abstract int PrivWriteLog(ATLogEntryData a_logData);

        #region

        protected bool IsInitialized()
        {
            return m_init;
        }

        #endregion //IsInitialized


        /// <summary>
        /// LogEventHandler
        /// </summary>
        public ATLogEventHandler()
        {
            m_parameters = new Hashtable();
            // New handlers default to LogLevel4 until directory settings or a caller change it.
            m_logLevel = (int)ATLogLevel.LogLevel4;
            m_init = false;
        }
    }

    #endregion //ATConfigInfo
}
