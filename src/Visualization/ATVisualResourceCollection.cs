using System;
using System.Collections.Generic;
using System.Linq;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// The objects of a transport container.
    /// </summary>
    [Serializable]
    public class ATVisualResourceCollection : List<IATVisualObject>
    {
        /// <summary>
        /// Sorts the objects in place by the attributes of a_sortingInfos, first key first; objects
        /// with equal keys keep their order. A missing value sorts before any other.
        /// </summary>
        public void SortByAttributes(ATVisualPagingColumnSortingInfos a_sortingInfos)
        {
            if (a_sortingInfos == null || a_sortingInfos.IsEmpty)
            {
                return;
            }

            IOrderedEnumerable<IATVisualObject> l_sorted = null;
            foreach (ATVisualPagingColumnSortingInfo l_info in a_sortingInfos)
            {
                string l_name = l_info.AttributeName;
                Func<IATVisualObject, object> l_key = r => r.GetAttribute(l_name);
                IComparer<object> l_comparer = Comparer<object>.Create(compareValues);
                if (l_sorted == null)
                {
                    l_sorted = l_info.Ascending ? this.OrderBy(l_key, l_comparer) : this.OrderByDescending(l_key, l_comparer);
                }
                else
                {
                    l_sorted = l_info.Ascending ? l_sorted.ThenBy(l_key, l_comparer) : l_sorted.ThenByDescending(l_key, l_comparer);
                }
            }

            IATVisualObject[] l_result = l_sorted.ToArray();
            Clear();
            AddRange(l_result);
        }

        /// <summary>
        /// Values of one type compare as that type does; others compare by their text.
        /// </summary>
        private static int compareValues(object a_left, object a_right)
        {
            if (a_left == null)
            {
                return a_right == null ? 0 : -1;
            }
            if (a_right == null)
            {
                return 1;
            }
            IComparable l_comparable = a_left as IComparable;
            if (l_comparable != null && a_left.GetType() == a_right.GetType())
            {
                return l_comparable.CompareTo(a_right);
            }
            return string.Compare(a_left.ToString(), a_right.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
