namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// The kind of client program that connects to the server.
    /// </summary>
    public enum ATClientType
    {
        /// <summary>
        /// The client did not say.
        /// </summary>
        Unknown = 0,
    }
}
