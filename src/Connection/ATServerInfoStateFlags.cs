using System;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// The server states reported to connected clients.
    /// </summary>
    [Flags]
    public enum ATServerInfoStateFlags
    {
        /// <summary>
        /// No state flag set.
        /// </summary>
        None = 0,

        /// <summary>
        /// The server has started (IConnectedClientsService.ServerStarted).
        /// </summary>
        ServerStarted = 1,

        /// <summary>
        /// The server is shutting down (IConnectedClientsService.ServerShutDown).
        /// </summary>
        ServerShutDown = 2,
    }
}
