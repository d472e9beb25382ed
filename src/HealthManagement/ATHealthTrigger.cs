/*
 * Passed to a health client's CleanUp: Scheduled 0 or Unscheduled 1.
 */
namespace CALBEREL.Atlas.HealthManagement
{
    public enum ATHealthTrigger
    {
        Scheduled,
        Unscheduled
    }
}
