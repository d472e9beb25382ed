/*
 * Two priorities, and Normal is 0, so it is the default.
 */
namespace CALBEREL.Atlas.ExternalProcess
{
    public enum WcfConnectionTaskPriority
    {
        Normal,
        High
    }
}
