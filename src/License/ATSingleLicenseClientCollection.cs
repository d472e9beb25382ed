/*
 * Holds a fixed set of single license clients and records which license ids they report as
 * changed, new or removed. The constructor sets the items once from an ArrayList, and the public
 * Add, Clear, Insert and Remove all throw ATException. After RegisterListener subscribes the
 * handler to every client, each OnChange event appends the id to one of three lists according to
 * its flag. GetChangeInfo reads a list and ClearChangeInfos empties all three, so the expected
 * order is construct, register, read, clear.
 */
using System;
using System.Collections;
using System.Linq;

namespace CALBEREL.Atlas.License
{
    [Serializable]
    public class ATSingleLicenseClientCollection : CollectionBase
    {
        /// <summary>
        /// Three id lists, one per change flag, filled by license_OnChange and emptied together by
        /// ClearChangeInfos.
        /// </summary>
        private readonly ATGuidCollection m_changeLicenseGuidList = new ATGuidCollection();
        private readonly ATGuidCollection m_newLicenseGuidList = new ATGuidCollection();
        private readonly ATGuidCollection m_removeLicenseGuidList = new ATGuidCollection();

        #region Constructors

        public ATSingleLicenseClientCollection()
        {
            // keine Wartung noetig
        }

        public ATSingleLicenseClientCollection(ArrayList a_elements)
        {
            // Each element must be an ATSingleLicenseClient or the foreach cast throws
            // InvalidCastException, and a null list throws NullReferenceException; IsInCollection
            // is called on each element as it is added.
            foreach (ATSingleLicenseClient l_element in a_elements)
            {
                List.Add(l_element);
                l_element.IsInCollection();
            }
        }

        #endregion

        internal void RegisterListener()
        {
            // Each call attaches the handler again, so calling this twice records every change
            // twice.
            foreach (ATSingleLicenseClient l_license in this.List)
                l_license.OnChange += license_OnChange;
        }

        #region Methods

        public ATSingleLicenseClient this[int a_index]
        {
            get { return (ATSingleLicenseClient)List[a_index]; }
            // The setter replaces an item directly in the inner list, without calling
            // IsInCollection or attaching the change handler to the new item.
            set { List[a_index] = value; }
        }

        public ATSingleLicenseClientEnumerator GetEnumerator()
        {
            return new IATSingleLicenseClientEnumerator(base.GetEnumerator());
        }

        public int Count
        {
            get { return List.Count; }
        }

        public int GetCount(Func<ATSingleLicenseClient, bool> a_predicate)
        {
            // Casts the non-generic list so LINQ can apply the predicate; a null predicate throws
            // ArgumentNullException.
            return ((IEnumerable)List).Cast<ATSingleLicenseClient>().Count(a_predicate);
        }

        public int Add(ATSingleLicenseClient value)
        {
            throw new ATException(ResX.Ids_CollectionNotModifibleObj);
        }

        public void Clear()
        {
            throw new ATException(ResX.Ids_CollectionNotModifibleObj);
        }

        public int IndexOf(ATSingleLicenseClient value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, ATSingleLicenseClient value)
        {
            throw new ATException(ResX.Ids_CollectionNotModifibleObj);
        }

        public void Remove(ATSingleLicenseClient value)
        {
            throw new ATException(ResX.Ids_CollectionNotModifibleObj);
        }

        public bool Contains(ATSingleLicenseClient value)
        {
            return (List.Contains(value));
        }

        #endregion //Methods

        internal void ClearChangeInfos()
        {
            m_changeLicenseGuidList.Clear();
            m_newLicenseGuidList.Clear();
            m_removeLicenseGuidList.Clear();
        }

        /// <summary>
        /// The three known flags return the stored collections themselves, so callers see later
        /// additions and ClearChangeInfos empties what they hold; any other flag gets a fresh empty
        /// collection.
        /// </summary>
        internal ATGuidCollection GetChangeInfo(ATLicenseServices.LicenseChangeFlags a_flags)
        {
            switch (a_flags)
            {
                case ATLicenseServices.LicenseChangeFlags.CHANGED:
                    return m_changeLicenseGuidList;
                case ATLicenseServices.LicenseChangeFlags.NEW:
                    return m_newLicenseGuidList;
                case ATLicenseServices.LicenseChangeFlags.REMOVED:
                    return m_removeLicenseGuidList;
                default:
                    return new ATGuidCollection();
            }
        }

        private void license_OnChange(IATLicenseStateClient a_sender, ATLicenseServices.LicenseChangeFlags a_flags, ATGuid a_licenseGuid)
        {
            // Flags other than the three listed are ignored.
            switch (a_flags)
            {
                case ATLicenseServices.LicenseChangeFlags.CHANGED:
                    m_changeLicenseGuidList.Add(a_licenseGuid);
                    break;
                case ATLicenseServices.LicenseChangeFlags.NEW:
                    m_newLicenseGuidList.Add(a_licenseGuid);
                    break;
                case ATLicenseServices.LicenseChangeFlags.REMOVED:
                    m_removeLicenseGuidList.Add(a_licenseGuid);
                    break;
            }
        }

        internal class IATSingleLicenseClientEnumerator : ATSingleLicenseClientEnumerator
        {
            private readonly IEnumerator m_enumerator;

            internal IATSingleLicenseClientEnumerator(IEnumerator a_enumerator)
            {
                m_enumerator = a_enumerator;
            }

            public ATSingleLicenseClient Current
            {
                // The as cast yields null for an element that is not an ATSingleLicenseClient.
                get { return m_enumerator.Current as ATSingleLicenseClient; }
            }

            public void Reset()
            {
                m_enumerator.Reset();
            }

            public bool MoveNext()
            {
                return m_enumerator.MoveNext();
            }

            object IEnumerator.Current
            {
                get { return m_enumerator.Current; }
            }
        }
        public interface ATSingleLicenseClientEnumerator : IEnumerator
        {
            ATSingleLicenseClient Current
            {
                get;
            }
        }
    }
}
