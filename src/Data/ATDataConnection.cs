using System;
using System.Linq;
using CALBEREL.Atlas.HealthManagement;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// Wraps an IDbConnection with an identifier and hands out scopes that count pending database
    /// calls.
    /// </summary>
    public class ATDataConnection : IDisposable
    {

        #region Nested types

        /// <summary>
        /// This helper class is to be used for a using pattern to indicate that the connection
        /// is currently running, potentially creating pending database calls that should be 
        /// checked by the actual health manager. You can Dispose or Stop
        /// explicitly, but you do not need to if the life of this instance is completely
        /// contained within the life of the current object. The instance also will Dispose
        /// upon finalization.
        /// </summary>
        public class ATDataRunningAccess : IDisposable
        {
            /// <summary>
            /// Stored but not read anywhere in this class.
            /// </summary>
            private string m_identifier;
            private bool m_running;

            IATHealthManager m_healthManager;

            /// <summary>
            /// Counts immediately unless a_startRunning is false; the count is decremented only
            /// once, through Stop or Dispose.
            /// </summary>
            internal ATDataRunningAccess(string a_identifier, bool a_startRunning = true)
            {
                m_identifier = a_identifier;
                m_running = a_startRunning;
                m_healthManager = ATHealthManagementServices.GetHealthManager();
                if (m_running) IncrementCounter();
            }
            
            /// <summary>
            /// Safety net so an abandoned running instance still releases its count when it is
            /// garbage collected.
            /// </summary>
            ~ATDataRunningAccess()
            {
                Dispose();
            }

            #region IDisposable Members

            /// <summary>
            /// Idempotent: only a running instance decrements, so Dispose after Stop, or a second
            /// Dispose, does nothing. The finalizer is not suppressed.
            /// </summary>
            public void Dispose()
            {
                if (m_running)
                {
                    DecrementCounter();
                    m_running = false;
                }
            }

            #endregion

            /// <summary>
            /// Start the running state. Has no effect if already running.
            /// </summary>
            public void Start()
            {
                if (!m_running)
                {
                    m_running = true;
                    IncrementCounter();
                }
            }

            /// <summary>
            /// Stop the running state. Has no effect if not running.
            /// </summary>
            public void Stop()
            {
                if (m_running)
                {
                    m_running = false;
                    DecrementCounter();
                }
            }

            /// <summary>
            /// Protect any exceptions from the health manager.
            /// </summary>
            private void IncrementCounter()
            {
                try
                {
                    // The health manager may be null. Health counting failures are swallowed so
                    // they never break a database call.
                    if (m_healthManager != null)
                    {
                        m_healthManager.IncrementPendingDataBaseCalls();
                    }
                }
                catch
                {
                }
            }
            
            /// <summary>
            /// Protect any exceptions from the health manager.
            /// </summary>
            private void DecrementCounter()
            {
                try
                {
                    if (m_healthManager != null)
                    {
                        m_healthManager.DecrementPendingDataBaseCalls();
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        private System.Data.IDbConnection m_connection;
        private string m_identifier;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_connection">mandatory IDbConnection object</param>
        /// <param name="a_identifier">free form identifier</param>
        internal ATDataConnection(System.Data.IDbConnection a_connection, string a_identifier)
        {
            m_connection = a_connection;
            m_identifier = a_identifier;
        }

        // internal constructor for compatibility
        internal ATDataConnection(System.Data.IDbConnection a_connection)
        {
            m_connection = a_connection;
            m_identifier = "unspecified";
        }

        /// <summary>
        /// The value of the Connection property can never be null, unless all ATDataConnection
        /// class instances have been constructed with null.
        /// </summary>
        public System.Data.IDbConnection Connection
        {
            get
            {
                return m_connection;
            }
        }

        /// <summary>
        /// The value of the SqlConnection property can be null in case all ATDataConnection
        /// class instances have been constructed with null.
        /// </summary>
        public System.Data.SqlClient.SqlConnection SqlConnection
        {
            get
            {
                // Null for any non-SQL Server connection, not only a null one.
                return m_connection as System.Data.SqlClient.SqlConnection;
            }
        }

        /// <summary>
        /// If the previous ('old') SqlConnection 'information unit'
        /// is used, this property will be true. Otherwise it will be false.
        /// </summary>
        public bool IsSqlConnection
        {
            get
            {
                return m_connection != null && m_connection is System.Data.SqlClient.SqlConnection;
            }
        }


        /// <summary>
        /// This method should be used when the connection is used to access objects of the
        /// database. It will help the health manager keep track of pending calls.
        /// 
        /// For this code snippet to be effective the result of this method
        /// call must be used in a using statement to make sure the instance
        /// will be correctly disposed and thus the pending call count is
        /// decremented.
        /// </summary>
        /// <param name="a_startImmediate">specifies if Start shall be called or not</param>
        public ATDataRunningAccess StartDataAccess(bool a_startImmediate = true)
        {
            // Returns a new, independent counter scope on each call. Every started scope adds one
            // pending call until it is disposed.
            return new ATDataRunningAccess(m_identifier, a_startImmediate);
        }

        /// <summary>
        /// Disposes the wrapped connection, which closes it and returns it to the pool.
        /// </summary>
        public void Dispose()
        {
            if (m_connection != null)
            {
                m_connection.Dispose();
            }
        }
    }
}
