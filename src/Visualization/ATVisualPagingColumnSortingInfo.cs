using System;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// One sort key of a list: an attribute and its direction.
    /// </summary>
    [Serializable]
    public class ATVisualPagingColumnSortingInfo
    {
        /// <summary>
        /// Sorts by a_attributeName, ascending or not.
        /// </summary>
        public ATVisualPagingColumnSortingInfo(string a_attributeName, bool a_ascending)
        {
            AttributeName = a_attributeName;
            Ascending = a_ascending;
        }

        public string AttributeName { get; private set; }

        public bool Ascending { get; private set; }
    }
}
