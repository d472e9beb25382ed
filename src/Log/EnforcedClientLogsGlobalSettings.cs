using System;
using System.IO;

namespace CALBEREL.Atlas.Log
{
    /// <summary>
    /// A struct representing the enforced client log settings.
    /// </summary>
    public struct EnforcedClientLogSettings
    {
        /// <summary>
        /// True, if it enforces editing client log settings locally, false otherwise.
        /// </summary>
        public bool AllowEditLogSettings;
        /// <summary>
        /// True, if it enforces saving client logs, false otherwise.
        /// </summary>
        public bool EnforceClientLogCommon;
        /// <summary>
        /// True, if it enforces saving client-server logs, false otherwise.
        /// </summary>
        public bool EnforceClientLogClientServerCommunication;

        /// <summary>
        /// Initializes a new instance of <see cref="EnforcedClientLogSettings"/> class.
        /// </summary>
        /// <param name="a_allowEditLogSettings">True, if it enforces editing client log settings locally, false otherwise.</param>
        /// <param name="a_enforceClientLogCommon">True, if it enforces saving client logs, false otherwise.</param>
        /// <param name="a_enforceClientLogClientServerCommunication">True, if it enforces saving client-server logs, false otherwise.</param>
        public EnforcedClientLogSettings(bool a_allowEditLogSettings, bool a_enforceClientLogCommon, bool a_enforceClientLogClientServerCommunication)
        {
            AllowEditLogSettings = a_allowEditLogSettings;
            EnforceClientLogCommon = a_enforceClientLogCommon;
            EnforceClientLogClientServerCommunication = a_enforceClientLogClientServerCommunication;
        }
    }
    ///<summary>
    /// A class representing the global enforced client logs settings.
    ///</summary>
	public class EnforcedClientLogsGlobalSettings
    {
        /// <summary>
        /// The default log directory path.
        /// </summary>
        public static string DefaultLogDirectoryPath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClientLogs"); } }

        /// <summary>
        /// Gets or sets the path of the directory where logs are saved.
        /// </summary>
        public string LogDirectoryPath { get; set; } = DefaultLogDirectoryPath;
    }
}
