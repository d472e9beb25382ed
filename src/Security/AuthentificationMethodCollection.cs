#region Using Directives

using System;
using System.Collections;

#endregion

namespace CALBEREL.Atlas.Security
{
    /// <summary>
    /// Typed wrapper over CollectionBase; all members go through the untyped List, which also
    /// accepts null entries.
    /// </summary>
    public class AuthentificationMethodCollection : CollectionBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AuthentificationMethodCollection() { }

        /// <summary>
        /// Copy-Constructor
        /// </summary>
        /// <param name="IN_SourceCollection">AuthentificationMethodCollection</param>
        public AuthentificationMethodCollection(AuthentificationMethodCollection IN_SourceCollection)
        {
            // A null source throws NullReferenceException because Count is read directly. Items
            // are copied as references, not cloned.
            AddRange(IN_SourceCollection);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="IN_SourceArray">Array of IATAuthentificationMethod</param>
        public AuthentificationMethodCollection(IATAuthentificationMethod[] IN_SourceArray)
        {
            // A null array throws on Length; elements are added in array order, and null elements
            // are added as they are.
            AddRange(IN_SourceArray);
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public IATAuthentificationMethod this[int IN_Index]
        {
            get
            {
                return (IATAuthentificationMethod)List[IN_Index];
            }
            set
            {
                List[IN_Index] = value;
            }
        }

        /// <summary>
        /// Add
        /// </summary>
        public int Add(IATAuthentificationMethod IN_ItemToAdd)
        {
            return List.Add(IN_ItemToAdd);
        }

        /// <summary>
        /// AddRange
        /// </summary>
        /// <param name="IN_SourceArray">Array of IATAuthentificationMethod</param>
        public void AddRange(IATAuthentificationMethod[] IN_SourceArray)
        {
            for (int i = 0; i < IN_SourceArray.Length; i++)
                Add(IN_SourceArray[i]);
        }

        /// <summary>
        /// AddRange
        /// </summary>
        /// <param name="IN_SourceCollection">AuthentificationMethodCollection</param>
        public void AddRange(AuthentificationMethodCollection IN_SourceCollection)
        {
            // Passing this collection as its own source grows Count on every Add, so the loop
            // never ends.
            for (int i = 0; i < IN_SourceCollection.Count; i++)
                Add(IN_SourceCollection[i]);
        }

        /// <summary>
        /// Contains
        /// </summary>
        /// <param name="IN_ItemToCheck">An IATAuthentificationMethod</param>
        public bool Contains(IATAuthentificationMethod IN_ItemToCheck)
        {
            return List.Contains(IN_ItemToCheck);
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="IN_DestinationArray">Array of IATAuthentificationMethod</param>
        /// <param name="IN_Index">Destination index</param>
        public void CopyTo(IATAuthentificationMethod[] IN_DestinationArray, int IN_Index)
        {
            List.CopyTo(IN_DestinationArray, IN_Index);
        }

        /// <summary>
        /// Cast collection to array of IATAuthentificationMethod
        /// </summary>
        public IATAuthentificationMethod[] ToArray()
        {
            // An empty collection gives a zero-length array, not null.
            IATAuthentificationMethod[] ReportParameterArray = new IATAuthentificationMethod[Count];
            CopyTo(ReportParameterArray, 0);
            return ReportParameterArray;
        }

        /// <summary>
        /// IndexOf
        /// </summary>
        /// <param name="IN_ItemToLocate">An IATAuthentificationMethod</param>
        public int IndexOf(IATAuthentificationMethod IN_ItemToLocate)
        {
            return List.IndexOf(IN_ItemToLocate);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="IN_Index">Insert index</param>
        /// <param name="IN_ItemToInsert">An IATAuthentificationMethod</param>
        public void Insert(int IN_Index, IATAuthentificationMethod IN_ItemToInsert)
        {
            List.Insert(IN_Index, IN_ItemToInsert);
        }

        /// <summary>
        /// GetEnumerator
        /// </summary>
        public AuthentificationMethodCollection.Enumerator GetEnumerator()
        {
            // Returning the typed Enumerator lets foreach yield IATAuthentificationMethod without
            // a cast; the base enumerator fails if the list changes during iteration.
            return new AuthentificationMethodCollection.Enumerator(base.GetEnumerator());
        }

        /// <summary>
        /// Remove an IATAuthentificationMethod from the list
        /// </summary>
        public void Remove(IATAuthentificationMethod IN_ItemToRemove)
        {
            // Only the first equal item is removed; an absent item is ignored.
            List.Remove(IN_ItemToRemove);
        }

        /// <summary>
        /// This class is required for foreach iteration.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            /// <summary>
            /// Stored BaseEnumerator
            /// </summary>
            private IEnumerator M_BaseEnumerator;

            /// <summary>
            /// Constructor for Enumerator
            /// </summary>
            public Enumerator(IEnumerator IN_BaseEnumerator)
            {
                M_BaseEnumerator = IN_BaseEnumerator;
            }

            /// <summary>
            /// Return Current item of Enumeration
            /// </summary>
            public IATAuthentificationMethod Current
            {
                // The cast throws if an item that is not an IATAuthentificationMethod was added
                // through the untyped IList interface.
                get { return (IATAuthentificationMethod)M_BaseEnumerator.Current; }
            }

            /// <summary>
            /// Return Current item of Enumeration
            /// </summary>
            object IEnumerator.Current
            {
                get { return M_BaseEnumerator.Current; }
            }

            /// <summary>
            /// Move current item forward
            /// </summary>
            public bool MoveNext()
            {
                return M_BaseEnumerator.MoveNext();
            }

            /// <summary>
            /// Reposition Enumerator to start
            /// </summary>
            public void Reset()
            {
                M_BaseEnumerator.Reset();
            }
        }
    }
}
