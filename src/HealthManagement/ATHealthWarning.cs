namespace CALBEREL.Atlas.HealthManagement
{
    /// <summary>
    /// A warning the health manager found about a resource of the system.
    /// </summary>
    public class ATHealthWarning
    {
    }
}
