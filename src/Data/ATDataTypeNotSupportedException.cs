using System;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// This exception is thrown when this type of data is requested and
    /// the type of data accesss is not supported.
    /// </summary>
    [Serializable]
    public class ATDataTypeNotSupportedException : ATDataException
    {
        /// <summary>
        /// This is the database type that initiated the exception
        /// </summary>
        protected String m_databaseType;

        /// <summary>
        /// This is the configuration file where the database access
        /// has been configured.
        /// </summary>
        protected String m_configFile;

        /// <summary>
        /// This is the database identifier used for the implementation 
        /// identification.
        /// </summary>
        protected String m_databaseIdentifier;

        /// <summary>
        /// Constructs an exception telling the caller that the type of
        /// database type that has been configured for access is unknown
        /// or not supported. 
        /// </summary>
        /// <param name="a_configFile">The configuration file that is unknown.</param>
        /// <param name="a_dbIdentifier">The database implementation identified with
        /// this identifier in the config file.</param>
        /// <param name="a_databaseType">The type of database that is not supported.</param>
        public ATDataTypeNotSupportedException(String a_configFile,
            String a_dbIdentifier, String a_databaseType) : base(ATDataTypeNotSupportedException.GenerateMessage(a_dbIdentifier, a_databaseType))
        {
            // The type may be null if the config element has no type attribute; it is stored as it
            // is.
            m_configFile = a_configFile;
            m_databaseIdentifier = a_dbIdentifier;
            m_databaseType = a_databaseType;
        }

        /// <summary>
        /// Constructs an exception telling the caller that the type of
        /// database type that has been configured for access is unknown
        /// or not supported. 
        /// </summary>
        /// <param name="a_configFile">The configuration file that is unknown.</param>
        /// <param name="a_dbIdentifier">The database implementation identified with
        /// this identifier in the config file.</param>
        /// <param name="a_databaseType">The type of database that is not supported.</param>
        /// <param name="a_innerException">The inner exception that has caused
        /// this exception.</param>
        public ATDataTypeNotSupportedException(String a_configFile,
            String a_dbIdentifier, String a_databaseType, Exception a_innerException) : base(ATDataTypeNotSupportedException.GenerateMessage(a_dbIdentifier, a_databaseType), a_innerException)
        {
            m_configFile = a_configFile;
            m_databaseIdentifier = a_dbIdentifier;
            m_databaseType = a_databaseType;
        }

        /// <summary>
        /// This is the serialization contructor.
        /// </summary>
        protected ATDataTypeNotSupportedException(System.Runtime.Serialization.SerializationInfo a_info,
            System.Runtime.Serialization.StreamingContext a_context) : base(a_info, a_context)
        {
        }

        /// <summary>
        /// Returns the configuration file that was used to retrieve the types
        /// </summary>
        public String ConfigurationFileName
        {
            get
            {
                // Not restored by the serialization constructor, so it is null after
                // deserialization.
                return m_configFile;
            }
        }

        /// <summary>
        /// Returns the database identifier used for the implementation selection.
        /// </summary>
        public String DatabaseIdentifier
        {
            get
            {
                // Like the other fields, null after deserialization.
                return m_databaseIdentifier;
            }
        }

        /// <summary>
        /// Returns the database type that has been wrongly configured.
        /// </summary>
        public String DatabaseType
        {
            get
            {
                // Null when the type attribute was missing, and also after deserialization.
                return m_databaseType;
            }
        }

        /// <summary>
        /// This method generates the message for this exception.
        /// </summary>
        private static ATResourceString GenerateMessage(String a_dbIdentifier, String a_databaseType)
        {
            // The message is built from the identifier and type only; the config file path is not
            // included in it.
            return ResX.Ids_ATDataTypeNotSupportedExceptionObj(a_dbIdentifier, a_databaseType);
        }
    }
}
