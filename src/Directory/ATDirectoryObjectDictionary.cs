/*
 * Maps object GUIDs to ATDirectoryObject instances in a Hashtable. Enumeration yields the objects
 * themselves rather than key/value pairs, in no defined order.
 */
using System;
using System.Collections;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>ItemCollection with strongly typed access to object properties</summary>
	[Serializable ()]
	public class ATDirectoryObjectDictionary : IEnumerable
	{
		#region Private Data Members

		/// <summary>Internal Collection</summary>
		protected Hashtable m_table = new Hashtable();

		#endregion

		#region Constructors
		/// <summary>default constructor</summary>
		public ATDirectoryObjectDictionary() {}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Returns an IEnumerator for this ATDirectoryObjectDictionary.
		/// </summary>
		public IEnumerator GetEnumerator ()
		{
			return new ATDirectoryObjectDictionaryEnumerator (m_table.GetEnumerator ());
		}

		#endregion

		#region Public Methods

		/// <summary>Indexer</summary> 
		public ATDirectoryObject this[ATGuid a_objectGuid]
		{
			// An unknown GUID returns null instead of throwing.
			get { return m_table[a_objectGuid] as ATDirectoryObject; }
		}

		/// <summary>Add ITEMOBJECT</summary>
		public void Add(ATDirectoryObject a_obj)
		{
			// The key is read from ObjectGuid at add time, which may trigger its lazy parse. A
			// GUID already present makes Hashtable.Add throw. If the object's GUID changes later,
			// the entry stays under the old key, and Remove(object) will no longer find it.
			m_table.Add (a_obj.ObjectGuid, a_obj);
		}

		public void Remove (ATGuid a_objectGuid)
		{
			// Removing an absent GUID does nothing.
			m_table.Remove (a_objectGuid);
		}

		public void Remove (ATDirectoryObject a_obj)
		{
			Remove (a_obj.ObjectGuid);
		}

		/// <summary>Remove all ATDirectoryObject from Collection</summary>
		public void Clear()
		{
			m_table.Clear ();
		}

		public ATGuid[]	ObjectGuids
		{
			get
			{
				ICollection		keys = m_table.Keys;
				// Snapshot of the keys; later changes to the dictionary do not affect the returned
				// array.
				ATGuid[]	guids = new ATGuid[keys.Count];

				keys.CopyTo (guids, 0);

				return guids;
			}
		}

		public int Count
		{
			get { return m_table.Count; }
		}

		/// <summary>
		/// Adds the same object instances into the target. A GUID already in the target throws
		/// partway through, leaving the earlier entries already added.
		/// </summary>
		public void CopyTo (ATDirectoryObjectDictionary a_dictionary)
		{
			IEnumerator	enu = m_table.GetEnumerator ();

			while (enu.MoveNext ())
			{
				DictionaryEntry	di = (DictionaryEntry) enu.Current;
				a_dictionary.Add (di.Value as ATDirectoryObject);
			}
		}
		#endregion

		#region Private ATDirectoryObjectDictionaryEnumerator

		/// <summary>
		/// Enumerator for ATDirectoryObjectDictionary.
		/// </summary>
		public class ATDirectoryObjectDictionaryEnumerator : IEnumerator
		{
			IEnumerator m_enumerator;

			/// <summary>
			/// Only GetEnumerator creates this, wrapping the Hashtable's own enumerator.
			/// </summary>
			internal ATDirectoryObjectDictionaryEnumerator (IEnumerator a_enumerator)
			{
				m_enumerator = a_enumerator;
			}

			#region IEnumerator Members

			public object Current
			{
				get
				{
					// Unwraps the DictionaryEntry so foreach receives the ATDirectoryObject value
					// directly.
					DictionaryEntry	dict = (DictionaryEntry) m_enumerator.Current;
					return dict.Value;
				}
			}

			public bool MoveNext ()
			{
				return m_enumerator.MoveNext ();
			}

			public void Reset ()
			{
				m_enumerator.Reset ();
			}

			#endregion
		}

		#endregion
	}
}
