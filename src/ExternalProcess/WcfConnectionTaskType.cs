/*
 * Connection task kinds. Udef is 0, so an unset field reads as Udef.
 */
namespace CALBEREL.Atlas.ExternalProcess
{
    public enum WcfConnectionTaskType
    {
        Udef,
        OpenConnection,
        CloseConnection,
        UpdateLogging,
        User // benutzerspezifische Anzahl wird definiert
    }
}
