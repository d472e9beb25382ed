using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// The sort keys of a list, first key first.
    /// </summary>
    [Serializable]
    public class ATVisualPagingColumnSortingInfos : List<ATVisualPagingColumnSortingInfo>
    {
        /// <summary>
        /// True without sort keys.
        /// </summary>
        public bool IsEmpty
        {
            get { return Count == 0; }
        }
    }
}
