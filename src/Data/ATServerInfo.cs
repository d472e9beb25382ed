using System;

namespace CALBEREL.Atlas.Data
{
    /// <summary>
    /// What the server table of the main database holds for one version: the server that wrote
    /// it, its product version and when it was written.
    /// </summary>
    [Serializable]
    public class ATServerInfo
    {
        private Int32 m_version;
        private string m_serverName;
        private string m_productVersion;
        private DateTime m_modified;

        /// <summary>
        /// Server info of a version.
        /// </summary>
        public ATServerInfo(Int32 a_version, string a_serverName, string a_productVersion, DateTime a_modified)
        {
            m_version = a_version;
            m_serverName = a_serverName;
            m_productVersion = a_productVersion;
            m_modified = a_modified;
        }

        /// <summary>The version the info is stored under</summary>
        public Int32 Version { get { return m_version; } }

        /// <summary>Name of the server that wrote the info</summary>
        public string ServerName { get { return m_serverName; } }

        /// <summary>Product version of that server</summary>
        public string ProductVersion { get { return m_productVersion; } }

        /// <summary>When the info was written</summary>
        public DateTime Modified { get { return m_modified; } }
    }
}
