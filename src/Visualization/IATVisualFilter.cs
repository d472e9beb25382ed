namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// A console filter over a list, with its paging information.
    /// </summary>
    public interface IATVisualFilter
    {
        ATVisualPagingInformation PagingInformation { get; }
    }
}
