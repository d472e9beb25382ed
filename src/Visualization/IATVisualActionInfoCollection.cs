using System.Collections.Generic;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// The infos of the actions a manager offers for an object.
    /// </summary>
    public interface IATVisualActionInfoCollection : IList<IATVisualActionInfo>
    {
    }
}
