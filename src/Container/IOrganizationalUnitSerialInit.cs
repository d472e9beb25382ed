namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// Organizational unit initializer; the generic container carries no data beyond the base
    /// initializer.
    /// </summary>
    public interface IOrganizationalUnitSerialInit : IContainerBaseSerialInit
    {
    }
}
