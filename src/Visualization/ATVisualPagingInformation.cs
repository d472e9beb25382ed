using System;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// How the console wants a cached list paged and sorted.
    /// </summary>
    [Serializable]
    public class ATVisualPagingInformation
    {
        /// <summary>
        /// Sorts by a_pagingSortingInfo.
        /// </summary>
        public ATVisualPagingInformation(ATVisualPagingColumnSortingInfos a_pagingSortingInfo)
        {
            PagingSortingInfo = a_pagingSortingInfo;
        }

        /// <summary>
        /// The sort keys, or null.
        /// </summary>
        public ATVisualPagingColumnSortingInfos PagingSortingInfo { get; private set; }
    }
}
