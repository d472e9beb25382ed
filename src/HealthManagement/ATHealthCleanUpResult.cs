/*
 * Clean-up outcome for each resource, one per entry in a health client's CleanUp result.
 */
namespace CALBEREL.Atlas.HealthManagement
{
    public enum ATHealthCleanUpResult
    {
        ResourcesReleased,
        ResourcesCouldNotBeReleased
    }
}
