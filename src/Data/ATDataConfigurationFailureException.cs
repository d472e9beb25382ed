using System;
using System.Security;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// Zusammenfassung für ATDataConfigurationFailureException.
    /// </summary>
    [Serializable]
    public class ATDataConfigurationFailureException : ATDataException
    {
        #region Member Data

        //
        //  If you define additional data in the exception then populate this string
        //  to output the data.
        //
        //  Note that this version of the exception does not write member data.
        //  You should implement a version that writes member data if the
        //  data you define is important to use
        //
        protected string m_configFile;
        /// <summary>
        /// Exposed through DatabaseIdentifier. The serialization constructor does not restore it.
        /// </summary>
        protected string m_databaseIdentifier;

        #endregion

        #region Properties

        public string ConfigurationFileName
        {
            get { return m_configFile; }
        }

        public string DatabaseIdentifier
        {
            get { return m_databaseIdentifier; }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Static so it can run in the base constructor call, before the fields are set.
        /// </summary>
        static private ATResourceString GenerateMessage(string a_configFile, string a_dbIdentifier)
        {
            return ResX.Ids_ATDataConfigurationFailureExceptionObj(a_configFile, a_dbIdentifier);
        }

        #endregion

        #region Constructors and Serialization

        public ATDataConfigurationFailureException(string a_configFile, string a_dbIdentifier) : base(GenerateMessage(a_configFile, a_dbIdentifier))
        {
            m_configFile = a_configFile;
            m_databaseIdentifier = a_dbIdentifier;
        }

        public ATDataConfigurationFailureException(string a_configFile, string a_dbIdentifier, Exception a_innerException)  :  
            base(GenerateMessage(a_configFile, a_dbIdentifier), a_innerException)
        {
            m_configFile = a_configFile;
            m_databaseIdentifier = a_dbIdentifier;
        }

        /// <summary>
        /// Only base data is deserialized; ConfigurationFileName and DatabaseIdentifier come back
        /// null.
        /// </summary>
        protected ATDataConfigurationFailureException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
        }

        #endregion

    }
}
