using System;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// Which clients the server's WCF endpoints let in: clients on this machine, clients on
    /// other machines, or both. ATCheckClientAddressInstanceContextInitializer reads it for
    /// every new instance context.
    /// </summary>
    public static class ATServerAllowConnectionsConfig
    {
        private static volatile bool m_allowLocalConnections = true;
        private static volatile bool m_allowRemoteConnections = true;

        /// <summary>
        /// Whether clients on this machine may connect.
        /// </summary>
        public static bool AllowLocalConnections
        {
            get { return m_allowLocalConnections; }
            set { m_allowLocalConnections = value; }
        }

        /// <summary>
        /// Whether clients on other machines may connect.
        /// </summary>
        public static bool AllowRemoteConnections
        {
            get { return m_allowRemoteConnections; }
            set { m_allowRemoteConnections = value; }
        }
    }
}
