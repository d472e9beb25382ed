using System;
using System.Security;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// Zusammenfassung für ATDataDatabaseConnectionException.
    /// </summary>
    [Serializable]
    public class ATDataDatabaseConnectionException : ATDataException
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
        protected string m_databaseType;
        protected string m_dbInfo;
        protected string m_databaseIdentifier;
        /// <summary>
        /// The connection string is passed into the message text but has no public property.
        /// </summary>
        protected string m_connectionString;

        #endregion

        #region Properties
        public string DBInfo
        {
            get { return m_dbInfo; }
        }

        public string DatabaseIdentifier
        {
            get { return m_databaseIdentifier; }
        }

        public string DatabaseType
        {
            get { return m_databaseType; }
        }

        #endregion

        #region Helper

        static private ATResourceString GenerateMessage(string a_dbInfo, string a_dbIdentifier, string a_databaseType, string a_connectionString)
        {
            // Arguments are passed in the order info, type, identifier, connection string, which
            // differs from the parameter order.
            return ResX.Ids_ATDataDatabaseConnectionExceptionObj(a_dbInfo, a_databaseType, a_dbIdentifier, a_connectionString);
        }

        #endregion

        #region Constructors and Serialization

        public ATDataDatabaseConnectionException(string a_dbInfo, string a_dbIdentifier, string a_databaseType, string a_connectionString) : 
            base(GenerateMessage(a_dbInfo, a_dbIdentifier, a_databaseType, a_connectionString))
        {
            m_dbInfo = a_dbInfo;
            m_databaseIdentifier = a_dbIdentifier;
            m_databaseType = a_databaseType;
            m_connectionString = a_connectionString;
        }

        public ATDataDatabaseConnectionException(string a_dbInfo, string a_dbIdentifier, string a_databaseType, string a_connectionString,
            Exception a_innerException)
            :   base(GenerateMessage(a_dbInfo, a_dbIdentifier, a_databaseType, a_connectionString), a_innerException)
        {
            m_dbInfo = a_dbInfo;
            m_databaseIdentifier = a_dbIdentifier;
            m_databaseType = a_databaseType;
            m_connectionString = a_connectionString;
        }


        /// <summary>
        /// Only base data is deserialized; DBInfo, DatabaseIdentifier and DatabaseType come back
        /// null.
        /// </summary>
        protected ATDataDatabaseConnectionException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
        }

        #endregion // Constructors

    }
}
