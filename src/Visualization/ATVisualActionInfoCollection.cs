using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// The infos of the actions a manager offers for an object, in the order of the actions.
    /// </summary>
    [Serializable]
    public class ATVisualActionInfoCollection : List<IATVisualActionInfo>, IATVisualActionInfoCollection
    {
    }
}
