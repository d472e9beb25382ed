namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// Why a client connection was torn down.
    /// </summary>
    public enum ATClientDisconnectReason
    {
        /// <summary>
        /// The client closed the connection itself.
        /// </summary>
        ClientDisconnect = 0,

        /// <summary>
        /// The server disconnected the client (IATConnectionClientControl.Disconnect).
        /// </summary>
        ServerDisconnect,

        /// <summary>
        /// The server shut down.
        /// </summary>
        ServerShutDown,
    }
}
