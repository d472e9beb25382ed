namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// The parameter of an action, which the console fills and hands to Execute.
    /// </summary>
    public interface IATVisualParamObject
    {
    }
}
