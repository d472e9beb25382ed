/*
 * Connection state: Udef is the default 0, then Opened 1 and Closed 2.
 */
namespace CALBEREL.Atlas.ExternalProcess.Server
{
    public enum ATWcfConnectionState
    {
        Udef,
        Opened,
        Closed
    }
}
