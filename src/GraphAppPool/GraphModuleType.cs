namespace CALBEREL.Atlas.GraphAppPool
{
    /// <summary>
    /// Indicates which module takes usage of Graph
    /// </summary>
    public enum GraphModuleType
    {
        /// <summary>
        /// VDir Sync for Exchange on-Premise
        /// </summary>
        Office365PrivateVDir,
        /// <summary>
        /// Calendar Sync with Cloud
        /// </summary>
        Office365CalendarSync
    }
}
