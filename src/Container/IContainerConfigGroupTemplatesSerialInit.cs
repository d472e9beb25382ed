namespace CALBEREL.Atlas.Container
{
    /// <summary>
    /// Config group template container initializer; the container carries no data beyond the base
    /// initializer.
    /// </summary>
    public interface IContainerConfigGroupTemplatesSerialInit : IContainerBaseSerialInit
    {
    }
}
