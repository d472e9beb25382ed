using System;
using System.Collections;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Xml;
using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// This class manages all different database services and its implementations.
    /// </summary>
    public class ATDataServices
    {
        /// <summary>
        /// This is the DB identifier used for connection the the main database for ATLAS
        /// </summary>
        public const string MainDBIdentifier = "Main";

        /// <summary>
        /// This is the DB identifier used for connection the the vitual directory database
        /// for ATLAS
        /// </summary>
        public const string VDirDBIdentifier = "VDir";

        /// <summary>
        /// This is the DB identifier used for connection the the statistics database for ATLAS
        /// </summary>
        public const string StatsDBIdentifier = "Stats";    

        /// <summary>
        /// This is the tag in the main.config determining databases.
        /// </summary>
        public const string DBConfigurationTag = "Databases";

        /// <summary>
        /// This is the attriute determining the database type for a
        /// virtual directory implementation.
        /// </summary>
        public const string DBConfigurationAttributeType = "type";

        /// <summary>
        /// Defines the first supported version of ATLAS
        /// </summary>
        public const int VersionIDFirst = 1;

        /// <summary>
        /// This constant defines The current version of the database.
        /// </summary>
        public const int VersionIDCurrent = 1;

        /// <summary>
        /// Per-identifier cache of parsed configuration; a hit skips rereading the config file, and
        /// Reset empties it.
        /// </summary>
        private static Hashtable m_dbconfigs = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Per-identifier cache of the "type" attribute. A null type is never cached, so such
        /// lookups fall back to the configuration each time.
        /// </summary>
        private static Hashtable m_dbIdentifierDBTypeLookup = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// A named mutex created through ATCreatePublicMutex, so the version table check is
        /// serialized across every caller using this name, not only across threads of this process.
        /// </summary>
        private static System.Threading.Mutex m_mutexVersionTableCreation = ATCreatePublicMutex.Create(false, "CALBEREL.Atlas.Data.ATDataServices.m_mutexVersionTableCreation");
        /// <summary>
        /// Set only after CheckAndCreateVersionTable succeeds, and cleared again on any failure, so
        /// the check is retried on the next call.
        /// </summary>
        private static Boolean m_versionTableCreated = false;
        /// <summary>
        /// Separate named mutex so server info table creation does not wait on version table
        /// creation.
        /// </summary>
        private static System.Threading.Mutex m_mutexServerInfoTableCreation = ATCreatePublicMutex.Create(false, "CALBEREL.Atlas.Data.ATDataServices.m_mutexServerInfoTableCreation");
        private static Boolean m_serverInfoTableCreated = false;
        public enum SchemaVersion
        {
            /// <summary>
            /// Returned when the schema cannot be determined, including for database types other
            /// than MSSQL.
            /// </summary>
            Unknown = 0,     // Connection failure
            Empty = 1,       // No ATLAS Tables
            HierarchyValue = 2, // with HierarchyValue
            TTM = 3          // with TTM
        }


        /// <summary>
        /// This is the constructor.
        /// </summary>
        public ATDataServices()
        {
        }

        /// <summary>
        /// Gets the DB configuration for the requested DB.
        /// </summary>
        /// <param name="a_dbIdentifier">This argument has to match with
        /// the xml tag DataServices: <DataServices>...</DataServices></param>
        /// <returns>Returns a string dictionary containing key value pairs of
        /// of all configuration attributes within the tag.</returns>
        /// <exception cref="ATDataConfigurationFailureException"></exception>
        public static StringDictionary GetDatabaseConfiguration(String a_dbIdentifier)
        {
            // The cache is read without a lock; two first callers may both parse the file and the
            // last write wins, with equal content.
            StringDictionary dicReturn = m_dbconfigs[a_dbIdentifier] as StringDictionary;

            if(dicReturn != null)
            {
                return dicReturn;
            }
            
          // The dictionary is filled before it is stored, so other threads never see a half-built
          // entry.
          dicReturn = new StringDictionary();
            XmlTextReader xmlReader = null;

            try
            {
                xmlReader = new XmlTextReader(ATLoaderServices.ConfigFilePath);
                // With no resolver, external DTDs and entities in the config file are not fetched.
                xmlReader.XmlResolver = null;

                while(xmlReader.Read())
                {
                    if(xmlReader.NodeType == XmlNodeType.Element &&
                        xmlReader.Name == ATDataServices.DBConfigurationTag)
                    {
                        // Only children of the Databases element are searched; the loop stops at
                        // its end tag so an element of the same name elsewhere is ignored.
                        while(xmlReader.Read())
                        {
                            if(xmlReader.NodeType == XmlNodeType.EndElement &&
                                xmlReader.Name == ATDataServices.DBConfigurationTag)
                            {
                                break;
                            }
                            else
                            if(xmlReader.NodeType == XmlNodeType.Element &&
                                xmlReader.Name == a_dbIdentifier)
                            {
                                // Every attribute of the matching element becomes one entry; a
                                // repeated key would make Add throw, which surfaces as a
                                // configuration failure.
                                while(xmlReader.MoveToNextAttribute())
                                {
                                    dicReturn.Add(xmlReader.Name, xmlReader.Value);
                                }

                                m_dbconfigs[a_dbIdentifier] = dicReturn;

                                // Only the first matching element is used; later ones with the
                                // same name are never read.
                                return dicReturn;
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Any read or parse error is wrapped so that callers only have to handle the
                // configuration failure type.
                throw new ATDataConfigurationFailureException(ATLoaderServices.ConfigFilePath, a_dbIdentifier, e);
            }
            finally
            {
                if(xmlReader != null)
                {
                    xmlReader.Close();
                }
            }

            // Reached when the file has no Databases element or no element named after the
            // identifier; nothing is cached in that case.
            throw new ATDataConfigurationFailureException(ATLoaderServices.ConfigFilePath, a_dbIdentifier);
        }

        /// <summary>
        /// Gets the database type as a string for the requested DB.
        /// </summary>
        /// <param name="a_dbIdentifier">This argument has to match with
        /// the xml tag DataServices: <DataServices>...</DataServices></param>
        /// <returns>Returns a string representing the type with the requested
        /// configuration.</returns>
        /// <exception cref="ATDataConfigurationFailureException"></exception>
        public static string GetDatabaseType(String a_dbIdentifier)
        {
            string type = (string)m_dbIdentifierDBTypeLookup[a_dbIdentifier];

            if(type != null)
            {
                return type;
            }

            StringDictionary conf = GetDatabaseConfiguration(a_dbIdentifier);

            // GetDatabaseConfiguration throws rather than returning null, so this branch only
            // guards against a changed contract.
            if(conf == null)
            {
                throw new ATDataConfigurationFailureException(ATLoaderServices.ConfigFilePath, a_dbIdentifier);
            }

            // A missing type attribute yields null, which the dispatching methods then report as
            // an unsupported type.
            type = conf[DBConfigurationAttributeType];

            m_dbIdentifierDBTypeLookup[a_dbIdentifier] = type;

            return type;
        }

        /// <summary>
        /// Gets the database name used for the corresponding system for
        /// the requested DB.
        /// </summary>
        /// <param name="a_dbIdentifier">This argument has to match with
        /// the xml tag DataServices: <DataServices>...</DataServices></param>
        /// <returns>Returns the database name used for the system.</returns>
        /// <exception cref="ATDataConfigurationFailureException"></exception>
        /// <exception cref="ATDataTypeNotSupportedException"></exception>
        public static string GetDatabaseName(String a_dbIdentifier)
        {
            string type = GetDatabaseType(a_dbIdentifier);

            // Only MSSQL is implemented; each dispatcher compares the type string exactly and
            // case-sensitively.
            if(type == "MSSQL") {
                return CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.GetDatabaseName(a_dbIdentifier);
            }
            
            // All other return types
            throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                a_dbIdentifier, type);
        }

        /// <summary>
        /// Returns the database connection. By calling ReleaseDBConnection, this connection
        /// should be returned to the connection pool.
        /// </summary>
        /// <param name="a_dbIdentifier">This argument has to match with
        /// the xml tag DataServices: <DataServices>...</DataServices></param>
        /// <returns>Returns the database connection.</returns>
        /// <exception cref="ATDataConfigurationFailureException"></exception>
        /// <exception cref="ATDataTypeNotSupportedException"></exception>
        public static ATDataConnection GetDBConnection(String a_dbIdentifier)
        {
            string type = GetDatabaseType(a_dbIdentifier);

            if(type == "MSSQL") {
                return CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.GetDBConnection(a_dbIdentifier);
            }
            
            // All other return types
            throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                a_dbIdentifier, type);
        }

        /// <summary>
        /// Resets the data api.
        /// </summary>
        /// <param name="a_dbIdentifier">This argument has to match with
        /// the xml tag DataServices: <DataServices>...</DataServices></param>
        /// <exception cref="ATDataConfigurationFailureException"></exception>
        /// <exception cref="ATDataTypeNotSupportedException"></exception>
        public static void Reset(string a_dbIdentifier)
        {
            // The type is read before the caches are cleared, so dispatch uses the old
            // configuration while later calls reread the file.
            string type = GetDatabaseType(a_dbIdentifier);

            // Reset the configuration retrievers (internal caches and so on)
            m_dbIdentifierDBTypeLookup.Clear();
            // Both caches are cleared for every identifier, not only the one passed in.
            m_dbconfigs.Clear();

            if(type == "MSSQL") {
                CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.Reset(a_dbIdentifier);
                return;
            }
            
            // All other return types
            throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                a_dbIdentifier, type);
        }

        /// <summary>
        /// Sets the ExceptionReset flag
        /// This either adds or removes the ExceptionReset flag on the process if it already exists.
        /// Only implemented for MSSQL database connections
        /// </summary>
        public static int SetExceptionResetFlag(int a_flag)
        {
            // Called without checking the configured type.
            return CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.SetExceptionResetFlag(a_flag);
        }

		/// <summary>
		/// Clears the connector Cycle Counter
		/// </summary>
		public static void ClearConnectorCycleCounter()
		{
			ATDataConnection dataConnection = null;

			// This returns a connection with the version table already ensured, and must happen
			// before the using block below that disposes it.
			dataConnection = ATDataServices.GetVersionTableConnection();

			string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

			if(type == "MSSQL") {
				// Disposing the SqlConnection returns the connection to the pool even when the
				// call below throws.
				using (System.Data.SqlClient.SqlConnection con = dataConnection.SqlConnection)
				{
					using (dataConnection.StartDataAccess(true))
					{
						// The type is checked after the connection is opened, so for a non-MSSQL
						// type the connection is not closed here before the exception.
						CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.ClearConnectorCycleCounter(con);
						return;
					}
				}
			}
			throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
				ATDataServices.MainDBIdentifier, type);
		}

        /// <summary>
        /// updates all ConnectorIdentifier for all users in List a_idList
        /// </summary>
        /// <param name="a_idList">List of stringtuples with the guid as item1 and connectorIdentifier as item2</param>
        /// <returns>Count of Modified Rows</returns>
        public static int UpdateConnectorIdentifier(System.Collections.Generic.List<(string, string)> a_idList)
        {
            ATDataConnection dataConnection = null;

            dataConnection = ATDataServices.GetVersionTableConnection();

            string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

            if(type == "MSSQL") {
                using (System.Data.SqlClient.SqlConnection con = dataConnection.SqlConnection)
                {
                    using (dataConnection.StartDataAccess(true)) 
                    {
                        // The returned count comes straight from the MSSQL implementation.
                        return CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.UpdateConnectorIdentifier(con, a_idList);
                    }
                }
            }
            throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                ATDataServices.MainDBIdentifier, type);
		}

        /// <summary>
        /// Assigns connector identifiers to manual users and, when asked, also writes their CSV,
        /// both on the same connection and data access scope.
        /// </summary>
        public static void CreateConnectorIdentifierForManualUsers(bool a_CreateCSV = false)
        {
            ATDataConnection dataConnection = null;

            dataConnection = ATDataServices.GetVersionTableConnection();

            string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

            if(type == "MSSQL") {
                using (System.Data.SqlClient.SqlConnection con = dataConnection.SqlConnection)
                {
                    using (dataConnection.StartDataAccess(true))
                    {
                        CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.CreateConnectorIdentifierForManualUsers(con);
                        // Runs only after identifiers are created, so the CSV reflects the new
                        // values.
                        if (a_CreateCSV) CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.CreateCSVforManualUsers(con);
                        return;
                    }
                }
            }
            throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                ATDataServices.MainDBIdentifier, type);
        }

        /// <summary>
        /// Writes the CSV for all users through the MSSQL implementation, using the version table
        /// connection.
        /// </summary>
        public static void CreateCSVforAllUsers()
        {
            ATDataConnection dataConnection = null;

            dataConnection = ATDataServices.GetVersionTableConnection();

            string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

            if(type == "MSSQL") {
                using (System.Data.SqlClient.SqlConnection con = dataConnection.SqlConnection)
                {
                    using (dataConnection.StartDataAccess(true))
                    {
                        CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.CreateCSVforAllUsers(con);
                        return;
                    }
                }
            }
            throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                ATDataServices.MainDBIdentifier, type);
        }

        /// <summary>
        /// Runs the connector-user relation maintenance through the MSSQL implementation on the
        /// main database.
        /// </summary>
        public static void ConnectorUserRelations()
        {
            ATDataConnection dataConnection = null;

            dataConnection = ATDataServices.GetVersionTableConnection();

            string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

            if(type == "MSSQL") {
                using (System.Data.SqlClient.SqlConnection con = dataConnection.SqlConnection)
                {
                    using (dataConnection.StartDataAccess(true))
                    {
                        CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.ConnectorUserRelations(con);
                        return;
                    }
                }
            }
            throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                ATDataServices.MainDBIdentifier, type);
        }

        /// <summary>
        /// This method retrieves a version specified with a_versionIdentifier.
        /// </summary>
        /// <param name="a_versionIdentifier">Specifies which component version should
        /// be retrieved.</param>
        /// <returns>Returns the version as an integer.</returns>
        public static Int32 GetVersion(String a_versionIdentifier)
        {
            ATDataConnection dataConnection = null;

            dataConnection = ATDataServices.GetVersionTableConnection();
                    
            string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

            if(type == "MSSQL") {
                using (System.Data.SqlClient.SqlConnection con = dataConnection.SqlConnection)
                {
                    using (dataConnection.StartDataAccess(true)) 
                    {
                        return CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.GetVersion(con, a_versionIdentifier);
                    }
                }
            }
            throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                ATDataServices.MainDBIdentifier, type);
        }

        /// <summary>
        /// This method annotates the database with the given version.
        /// </summary>
        public static void SetVersion(String a_versionIdentifier, Int32 a_version)
        {
            ATDataConnection dataConnection = null;

            dataConnection = ATDataServices.GetVersionTableConnection();
                    
            string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

            if(type == "MSSQL") {
                using (System.Data.SqlClient.SqlConnection con = dataConnection.SqlConnection)
                {
                    using (dataConnection.StartDataAccess(true)) 
                    {
                        CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.SetVersion(con, a_versionIdentifier, a_version);
                        return;
                    }
                }
            }
            throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                ATDataServices.MainDBIdentifier, type);
        }

        /// <summary>
        /// This method returns an ATDataConnection to the version table. There
        /// is no data access start on this, the caller has to use it to start
        /// data access.
        /// </summary>
        private static ATDataConnection GetVersionTableConnection()
        {
            // Held for the whole check-and-create so only one caller creates the table; every path
            // leaves through the finally that releases it.
            m_mutexVersionTableCreation.WaitOne();
            
            ATDataConnection dataConnection = null;
            
            try
            {
                dataConnection = ATDataServices.GetDBConnection(ATDataServices.MainDBIdentifier);

                // The flag is read under the mutex, so after the first success later callers skip
                // the existence check.
                if(m_versionTableCreated == false)
                {
                    string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

                    if(type == "MSSQL") {
                        using (dataConnection.StartDataAccess(true))
                        {
                            CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.CheckAndCreateVersionTable(dataConnection.SqlConnection);
                        }
                        // Set only after the using block ends without an exception.
                        m_versionTableCreated = true;
                    } else {
                        throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                            ATDataServices.MainDBIdentifier, type);
                    }
                }
            }
            catch(Exception) 
            {
                // The connection is closed here because the caller never receives it on this path.
                m_versionTableCreated = false; // we couldn't create it yet, retry later

                if(dataConnection != null) {
                  // ensure the database connection is returned to the pool
                  dataConnection.Connection.Close();
                }
                throw;
            }
            finally {
                m_mutexVersionTableCreation.ReleaseMutex();
            }
    
            // The caller owns the returned connection and must close it, and must start data
            // access on it itself.
            return dataConnection;
        }

        /// <summary>
        /// GetServerInfo - returns a ATServerInfo
        /// </summary>
        public static ATServerInfo GetServerInfo(Int32 a_version)
        {
            ATDataConnection dataConnection = null;

            try
            {
                dataConnection = ATDataServices.GetServerInfoTableConnection();
                
                string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

                if(type == "MSSQL") {
                    using (dataConnection.StartDataAccess(true))
                    {
                        return CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.GetServerInfo(dataConnection.SqlConnection, a_version);
                    }
                }
                throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                    ATDataServices.MainDBIdentifier, type);
            }
            catch
            {
                // Any failure, including an unsupported type or a missing table, yields null
                // instead of an exception.
                return null;
            }
            finally {
                // The finally runs after the return value is computed, so the connection is closed
                // in every case.
                if(dataConnection != null && dataConnection.Connection != null) 
                    dataConnection.Connection.Close();
            }
        }

        /// <summary>
        /// SetServerInfo - sets a server Infor
        /// </summary>
        public static void SetServerInfo(ATServerInfo a_info)
        {
            ATDataConnection dataConnection = null;

            try
            {
                // Unlike GetServerInfo, errors here are thrown to the caller; the connection is
                // still closed in the finally.
                dataConnection = ATDataServices.GetServerInfoTableConnection();
                
                string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

                if(type == "MSSQL") {
                    using (dataConnection.StartDataAccess(true))
                    {
                        CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.SetServerInfo(dataConnection.SqlConnection, a_info);
                    }
                }
                else
                    throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                        ATDataServices.MainDBIdentifier, type);
            }
            finally {
                if(dataConnection != null && dataConnection.Connection != null) 
                    dataConnection.Connection.Close();
            }
        }


        /// <summary>
        /// This method returns an ATDataConnection to the server info table. There
        /// is no data access start on this, the caller has to use it to start
        /// data access.
        /// </summary>
        private static ATDataConnection GetServerInfoTableConnection()
        {
            // Same pattern as GetVersionTableConnection, with its own mutex and flag.
            m_mutexServerInfoTableCreation.WaitOne();
            
            ATDataConnection dataConnection = null;
            
            try
            {
                dataConnection = ATDataServices.GetDBConnection(ATDataServices.MainDBIdentifier);

                if(m_serverInfoTableCreated == false)
                {
                    string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

                    if(type == "MSSQL") {
                        using (dataConnection.StartDataAccess(true))
                        {
                            CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.CheckAndCreateServerInfoTable(dataConnection.SqlConnection);
                        }
                        m_serverInfoTableCreated = true;
                    } else {
                        throw new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                            ATDataServices.MainDBIdentifier, type);
                    }
                }
            }
            catch(Exception) 
            {
                // Cleared so the next call tries the check and creation again.
                m_serverInfoTableCreated = false; // we couldn't create it yet, retry later

                if(dataConnection != null) {
                  // ensure the database connection is returned to the pool
                  dataConnection.Connection.Close();
                }
                throw;
            }
            finally {
                m_mutexServerInfoTableCreation.ReleaseMutex();
            }
    
            return dataConnection;
        }

        /// <summary>
        /// This method return the Version of the necessary Atlas Database tables
        /// </summary>
        public static SchemaVersion GetDBSchemaVersion(out System.Exception a_ex)
        {
            // The configuration errors of GetDatabaseType are thrown; only the outcome of the
            // schema check is passed through the out parameter.
            string type = ATDataServices.GetDatabaseType(ATDataServices.MainDBIdentifier);

            if (type == "MSSQL")
            {
                return CALBEREL.Atlas.Data.MSSQL.ATMSSQLDataServices.GetDBSchemaVersion(ATDataServices.MainDBIdentifier, out a_ex);
            }
            else
            {
                // For unsupported types the exception is returned through the out parameter, not
                // thrown.
                a_ex = new ATDataTypeNotSupportedException(ATLoaderServices.ConfigFilePath,
                    ATDataServices.MainDBIdentifier, type);
                return SchemaVersion.Unknown;
            }
        }

        /// <summary>
        /// Joins the message with at most two levels of inner exceptions, for example "Exception: A
        /// (B) (C)"; deeper levels are dropped. Null gives an empty string.
        /// </summary>
        public static string GetExceptionMessage(System.Exception a_ex)
        {
            if (a_ex == null)
            {
                return "";
            }
            else
            {
                string sMessage = "Exception: " + a_ex.Message;
                if (a_ex.InnerException != null)
                {
                    sMessage = sMessage + " (" + a_ex.InnerException.Message + ")";
                    if (a_ex.InnerException.InnerException != null)
                    {
                        sMessage = sMessage + " (" + a_ex.InnerException.InnerException.Message + ")";
                    }
                }
                return sMessage;
            }
        }
    }
}
