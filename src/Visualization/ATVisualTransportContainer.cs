using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Visualization
{
    /// <summary>
    /// Carries a list of objects to the console, with the paging state of the page it holds.
    /// ATVisualResourcePagingService caches whole lists and hands out pages as copies.
    /// </summary>
    [Serializable]
    public class ATVisualTransportContainer
    {
        private ATVisualResourceCollection m_resources = new ATVisualResourceCollection();

        /// <summary>
        /// A container holding a_resources.
        /// </summary>
        public ATVisualTransportContainer(IEnumerable<IATVisualObject> a_resources)
        {
            m_resources.AddRange(a_resources);
        }

        /// <summary>
        /// The number of pages of the list; 0 for an empty list.
        /// </summary>
        public int AvailablePages { get; set; }

        /// <summary>
        /// The page this container holds, from 1; -1 for none.
        /// </summary>
        public int SelectedPage { get; set; }

        /// <summary>
        /// The number of objects held.
        /// </summary>
        public int Count
        {
            get { return m_resources.Count; }
        }

        /// <summary>
        /// The objects held (not a copy).
        /// </summary>
        public ATVisualResourceCollection GetResources()
        {
            return m_resources;
        }

        /// <summary>
        /// Replaces the objects held by a_resources.
        /// </summary>
        public void SetResources(IATVisualObject[] a_resources)
        {
            ATVisualResourceCollection l_resources = new ATVisualResourceCollection();
            if (a_resources != null)
            {
                l_resources.AddRange(a_resources);
            }
            m_resources = l_resources;
        }

        /// <summary>
        /// A copy of this container, of its own type and with its values, holding no objects.
        /// </summary>
        public virtual object CloneWithoutResources()
        {
            ATVisualTransportContainer l_clone = (ATVisualTransportContainer)MemberwiseClone();
            l_clone.m_resources = new ATVisualResourceCollection();
            return l_clone;
        }
    }
}
